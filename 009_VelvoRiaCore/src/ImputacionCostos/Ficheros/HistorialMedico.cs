/*
 * Holds one medical examination line for an employee, keyed by employee code and line number, with
 * a provider code, a results text and a next-review date. Each setter writes only on change and
 * then calls ChangePersistenceState with the property name; the two key setters also set
 * IsKeyChanged. Equals and GetHashCode use the same two keys, and Copy replays another instance's
 * values through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    [DataContract(IsReference = true, Name = "MedicalExamination", Namespace = "Core")]
    public class HistorialMedico : BusinessObject
    {
        private int codTrabajador;
        private int nroLinea;
        private DateTime fechaReconocimiento;
        private int codProveedor;
        private string resulRevision;
        private DateTime fechaProxRevision;

        public HistorialMedico()
        {
            codTrabajador = 0;
            nroLinea = 0;
            // The examination date defaults to the current UTC moment with its time; the
            // next-review date starts at DateTime.MinValue.
            fechaReconocimiento = DateTime.UtcNow;
            codProveedor = 0;
            resulRevision = string.Empty;
            fechaProxRevision = DateTime.MinValue;
        }

        /// <summary>
        /// Direct field assignment, so no persistence state is changed by construction.
        /// </summary>
        public HistorialMedico(int codTrabajador, int linea, DateTime fechaReconocimiento, int codProveedor, string resulRevision, DateTime fechaProxRevision)
        {
            this.codTrabajador = codTrabajador;
            nroLinea = linea;
            this.fechaReconocimiento = fechaReconocimiento;
            this.codProveedor = codProveedor;
            this.resulRevision = resulRevision;
            this.fechaProxRevision = fechaProxRevision;
        }
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        [DataMember(Order = 10, Name = "EmployeeId")]
        public int CodTrabajador
        {
            get { return codTrabajador; }
            set
            {
                // Editing either key changes the hash code, so an instance held in a hash-based
                // collection should be taken out before its key is edited.
                if (codTrabajador != value)
                {
                    codTrabajador = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodTrabajador");
                }
            }
        }

        [DataMember(Order = 20, Name = "LineId")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int NroLinea
        {
            get { return nroLinea; }
            set
            {
                if (nroLinea != value)
                {
                    nroLinea = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroLinea");
                }
            }
        }
        [ValidateDateTimeNullValue("ExaminationDate", "Debe ingresar una fecha de reconocimiento válida")]
        [DataMember(Order = 30, Name = "ExaminationDate")]
        public DateTime FechaReconocimiento
        {
            get { return fechaReconocimiento; }
            set
            {
                // The check compares the stored value with the full new value, including its time,
                // which is what gets stored.
                if (fechaReconocimiento != value)
                {
                    fechaReconocimiento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaReconocimiento");
                }
            }
        }

        [DataMember(Order = 40, Name = "SupplierId")]
        [ValidatePositiveNumber(false, "Debe ingresar un codigo para el proveedor")]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        
        public int CodProveedor
        {
            get { return codProveedor; }
            set
            {
                if (codProveedor != value)
                {
                    codProveedor = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        [DataMember(Order = 50, Name = "ExaminationResults")]
        [ValidateMaxLength(250, "El largo no puede superar 250 caracteres.")]
        public string ResulRevision
        {
            get { return resulRevision; }
            set
            {
                if (resulRevision != value)
                {
                    resulRevision = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ResulRevision");
                }
            }
        }
        [DataMember(Order = 60, Name = "NextExaminationDate")]
        public DateTime FechaProxRevision
        {
            get { return fechaProxRevision; }
            set
            {
                if (fechaProxRevision != value)
                {
                    fechaProxRevision = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaProxRevision");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Two examinations with the same employee and line compare equal whatever their dates,
            // provider or results.
            return obj is HistorialMedico && codTrabajador.Equals(((HistorialMedico)obj).CodTrabajador)
                                         && nroLinea.Equals(((HistorialMedico)obj).NroLinea);
        }

        public override int GetHashCode()
        {
            return (codTrabajador.ToString()).GetHashCode() + (nroLinea.ToString()).GetHashCode();
        }

        public HistorialMedico Clone()
        {
            return (HistorialMedico)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for other types. Assignments use the setters,
            // so only differing values mark the object Modified, and differing keys set
            // IsKeyChanged.
            var copy = (HistorialMedico)objBO;
            CodTrabajador = copy.CodTrabajador;
            NroLinea = copy.NroLinea;
            FechaReconocimiento = copy.FechaReconocimiento;
            CodProveedor = copy.CodProveedor;
            ResulRevision = copy.ResulRevision;
            FechaProxRevision = copy.FechaProxRevision;
        }
    }
}
