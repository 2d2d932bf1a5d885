/*
 * Records one period of an employee's work at a company, keyed by employee code and start date,
 * with an end date, a company code, two hour counts and two sets of four decimal amounts for
 * normal, extra, night and holiday hours, one set named costo and one named nomina. Each setter
 * writes only on change and calls ChangePersistenceState with the property name; the two key
 * setters also set IsKeyChanged. Only the keys, end date, company and the four costo amounts carry
 * DataMember, so the hour counts and nomina amounts stay out of the serialized contract. Equals
 * and GetHashCode use the two keys, and Copy replays all values through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    [DataContract(IsReference = true, Name = "CompanyHistory", Namespace = "Core")]
    public class HistorialEmpresa : BusinessObject
    {
        private int codTrabajador;
        private DateTime fechaAlta;
        private DateTime fechaBaja;
        private string empresa;
        private decimal horas;
        private decimal horasSabado;
        private decimal costoHorasNormales;
        private decimal costoHorasExtras;
        private decimal costoHorasNocturnas;
        private decimal costoHorasFestivas;
        private decimal nominaHorasNormales;
        private decimal nominaHorasExtras;
        private decimal nominaHorasNocturnas;
        private decimal nominaHorasFestivas;

        public HistorialEmpresa ()
        {
            codTrabajador = 0;
            // The start date defaults to today's local date with no time part, so the start-date
            // key holds no time of day; the end date starts at DateTime.MinValue.
            fechaAlta = DateTime.Today;
            fechaBaja = DateTime.MinValue;
            empresa = string.Empty;
            horas = 0;
            horasSabado = 0;
            costoHorasNormales = 0;
            costoHorasExtras = 0;
            costoHorasNocturnas = 0;
            costoHorasFestivas = 0;
            nominaHorasNormales = 0;
            nominaHorasExtras = 0;
            nominaHorasNocturnas = 0;
            nominaHorasFestivas = 0;
        }

        /// <summary>
        /// Parameters map by position: the four after horasSabado fill the costo fields in the
        /// order normal, extra, night, holiday, and the four with a T fill the nomina fields in the
        /// same order. Fields are assigned directly, so no persistence state changes here.
        /// </summary>
        public HistorialEmpresa(int codTrabajdor, DateTime fechaAlta, DateTime fechaBaja, string empresaTrab, decimal horas, decimal horasSabado, decimal impHorasNormales, decimal horasExtrasNormales, decimal horasNocturnas, decimal impHorasFestivas, decimal impTHorasNormales, decimal horasTExtrasNormales, decimal horasTNocturnas, decimal impTHorasFestivas)
        {
            this.codTrabajador = codTrabajdor;
            this.fechaAlta = fechaAlta;
            this.fechaBaja = fechaBaja;
            this.empresa = empresaTrab;
            this.horas = horas;
            this.horasSabado = horasSabado;
            this.costoHorasNormales = impHorasNormales;
            this.costoHorasExtras = horasExtrasNormales;
            this.costoHorasNocturnas = horasNocturnas;
            this.costoHorasFestivas = impHorasFestivas;
            this.nominaHorasNormales = impTHorasNormales;
            this.nominaHorasExtras = horasTExtrasNormales;
            this.nominaHorasNocturnas = horasTNocturnas;
            this.nominaHorasFestivas = impTHorasFestivas;

        }
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Order = 10, Name = "EmployeeId")]
        public int CodTrabajador
        {
            get { return codTrabajador; }
            set
            {
                if (codTrabajador != value)
                {
                    codTrabajador = value;
                    // Employee code is half of the key, so a change here also changes Equals and
                    // GetHashCode results.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");
                }
            }
        }
        [ValidateDateTimeNullValue("StartDate", "Debe ingresar una fecha de alta válida")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Order = 20, Name = "StartDate")]
        public DateTime FechaAlta
        {
            get { return fechaAlta; }
            set
            {
                // FechaAlta is the other half of the key. DateTime inequality compares ticks only,
                // so a value with the same moment but a different Kind does not count as a change
                // and is not stored.
                if (fechaAlta != value)
                {
                    fechaAlta = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        [DataMember(Order = 30, Name = "EndDate")]
        public DateTime FechaBaja
        {
            get { return fechaBaja; }
            set
            {
                if (fechaBaja != value)
                {
                    fechaBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaBaja");
                }
            }
        }
        /// <summary>
        /// The company code is limited to 10 characters and is serialized as CompanyId.
        /// </summary>
        [ValidateNotBlankString("La empresa no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Order = 40, Name = "CompanyId")]
        public string Empresa
        {
            get { return empresa; }
            set
            {
                if (empresa != value)
                {
                    empresa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }
        /// <summary>
        /// Horas and HorasSabado carry no DataMember, so they are not serialized; their setters
        /// still record changes locally.
        /// </summary>
        [ValidateMaxValue(99999.99, "El valor máximo es number(5.2)")]
        public decimal Horas
        {
            get { return horas; }
            set
            {
                if (horas != value)
                {
                    horas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Horas");
                }
            }
        }
        [ValidateMaxValue(99999.99, "El valor máximo es number(5.2)")]
        public decimal HorasSabado
        {
            get { return horasSabado; }
            set
            {
                if (horasSabado != value)
                {
                    horasSabado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "HorasSabado");
                }
            }
        }
        /// <summary>
        /// The four costo amounts are serialized under names ending in WorkHours, which form part
        /// of the wire contract seen by other parties; they hold the amounts passed as the first
        /// four rate arguments of the constructor.
        /// </summary>
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        [DataMember(Order = 70, Name = "StandardWorkHours")]
        public decimal CostoHorasNormales
        {
            get { return costoHorasNormales; }
            set
            {
                if (costoHorasNormales != value)
                {
                    costoHorasNormales = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoHorasNormales");
                }
            }
        }
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        [DataMember(Order = 80, Name = "OvertimeWorkHours")]
        public decimal CostoHorasExtras
        {
            get { return costoHorasExtras; }
            set
            {
                if (costoHorasExtras != value)
                {
                    costoHorasExtras = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoHorasExtras");
                }
            }
        }
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        [DataMember(Order = 90, Name = "NightWorkHours")]
        public decimal CostoHorasNocturnas
        {
            get { return costoHorasNocturnas; }
            set
            {
                if (costoHorasNocturnas != value)
                {
                    costoHorasNocturnas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoHorasNocturnas");
                }
            }
        }
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        [DataMember(Order = 100, Name = "HolidayWorkHours")]
        public decimal CostoHorasFestivas
        {
            get { return costoHorasFestivas; }
            set
            {
                if (costoHorasFestivas != value)
                {
                    costoHorasFestivas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoHorasFestivas");
                }
            }
        }
        /// <summary>
        /// The four nomina amounts have no DataMember and are not serialized.
        /// </summary>
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        public decimal NominaHorasNormales
        {
            get { return nominaHorasNormales; }
            set
            {
                if (nominaHorasNormales != value)
                {
                    nominaHorasNormales = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NominaHorasNormales");
                }
            }
        }
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        public decimal NominaHorasExtras
        {
            get { return nominaHorasExtras; }
            set
            {
                if (nominaHorasExtras != value)
                {
                    nominaHorasExtras = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NominaHorasExtras");
                }
            }
        }
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        public decimal NominaHorasNocturnas
        {
            get { return nominaHorasNocturnas; }
            set
            {
                if (nominaHorasNocturnas != value)
                {
                    nominaHorasNocturnas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NominaHorasNocturnas");
                }
            }
        }
        [ValidateMaxValue(99999999999999999, "El valor máximo es number(17.2)")]
        public decimal NominaHorasFestivas
        {
            get { return nominaHorasFestivas; }
            set
            {
                if (nominaHorasFestivas != value)
                {
                    nominaHorasFestivas = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NominaHorasFestivas");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Two periods with the same employee and start date compare equal whatever their
            // amounts, hours or end dates.
            return obj is HistorialEmpresa && codTrabajador.Equals(((HistorialEmpresa)obj).CodTrabajador)
                                           && fechaAlta.Equals(((HistorialEmpresa)obj).FechaAlta);
        }

        public override int GetHashCode()
        {
            // Adds the string hashes of both keys. DateTime.ToString follows the current culture,
            // but equal dates format the same way under one culture, so equal objects still hash
            // equally there.
            return (codTrabajador.ToString()).GetHashCode() + (fechaAlta.ToString()).GetHashCode();
        }

        public HistorialEmpresa Clone()
        {
            return (HistorialEmpresa)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for other types. All fourteen values pass
            // through their setters, so differing keys set IsKeyChanged and each differing field
            // is recorded as Modified.
            var copy = (HistorialEmpresa)objBO;
            CodTrabajador = copy.CodTrabajador;
            FechaAlta = copy.FechaAlta;
            FechaBaja = copy.FechaBaja;
            Empresa = copy.Empresa;
            Horas = copy.Horas;
            HorasSabado = copy.HorasSabado;
            CostoHorasNormales = copy.CostoHorasNormales;
            CostoHorasExtras = copy.CostoHorasExtras;
            CostoHorasNocturnas = copy.CostoHorasNocturnas;
            CostoHorasFestivas = copy.CostoHorasFestivas;
            NominaHorasNormales = copy.NominaHorasNormales;
            NominaHorasExtras = copy.NominaHorasExtras;
            NominaHorasNocturnas = copy.NominaHorasNocturnas;
            NominaHorasFestivas = copy.NominaHorasFestivas;
        }
    }
}
