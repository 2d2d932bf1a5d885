/*
 * Represents one stored timesheet line: a worker's hours with a time-type code on a date and line
 * number, with cost centre, job codes, an hourly price and currency data. Each setter records a
 * real change with ChangePersistenceState. Fecha and CodLinea, the two parts of the GetHashCode
 * key, also raise IsKeyChanged. The setters keep two read-only amounts in step: ImpCentroCosto as
 * PrecioHoraEmp times Horas and ImpTrabajador as ImpMonedaOrigen times Horas. Name and description
 * fields filled after a query are outside persistence tracking and are left out of Copy.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// IsReference makes DataContractSerializer keep shared references to one instance.
    /// generalTimesheet, not the class name, is the contract name on the wire, and
    /// ParteTrabajadorBCtl derives from this class under its own contract name.
    /// </summary>
    [DataContract(IsReference = true, Name = "generalTimesheet", Namespace = "Core")]
    public class ParteTrabajador : BusinessObject
    {
        #region Propiedades de la tabla

        /// <summary>
        /// Fields are protected so ParteTrabajadorBCtl can read fecha and codLinea directly; any
        /// assignment made that way bypasses the setters and records no change.
        /// </summary>
        protected DateTime fecha;
        protected int codLinea;
        protected int codTrabajador;
        protected string comentario;
        protected string centroCosto;
        protected string codObra;
        protected string presupObra;
        protected string codCapitulo;
        protected string codDescompuesto;
        protected int codContrato;
        protected decimal precioHoraEmp;
        protected string centroCostoDes;
        /// <summary>
        /// Horas is the shared factor of both derived amounts, so setting it to 0 zeroes
        /// ImpCentroCosto and ImpTrabajador whatever the price or origin amount.
        /// </summary>
        protected decimal horas;
        protected string tipoHora;
        protected string tipoUnidad;
        protected string codUnitario;
        protected int gpTrabajador;
        protected string codMonedaOrigen;
        protected string codMonedaDestino;
        protected decimal impTipoCambio;
        protected DateTime fechaTipoCambio;
        protected decimal impMonedaOrigen;

        #endregion

        #region Campos postconsulta

        /// <summary>
        /// Inline initializers run only when a constructor runs. DataContractSerializer creates
        /// instances without calling one, so these strings stay null after deserialization when the
        /// data lacks them.
        /// </summary>
        private string nombrecompleto = string.Empty;
        private string nomGPTrabajador = string.Empty;
        /// <summary>
        /// Written only by the Horas, PrecioHoraEmp and ImpMonedaOrigen setters; both start at 0,
        /// which matches 0 hours times a 0 price.
        /// </summary>
        private decimal impTrabajador;
        private decimal impCentroCosto;
        private string tipoUnidadDes = string.Empty;

        #endregion

        #region Campos auxiliares

        private string tipoHoraDes = string.Empty;

        #endregion

        #region Constructor y destructor de la clase

        /// <summary>
        /// Constructor de esta clase.
        /// </summary>
        public ParteTrabajador()
        {
            // A date left at DateUtil.MinValue is what ParteTrabajadorBCtl shows as an empty date
            // string.
            this.fecha = DateUtil.MinValue;
            this.codLinea = 0;
            this.codTrabajador = 0;
            this.comentario = string.Empty;
            this.centroCosto = string.Empty;
            this.codObra = string.Empty;
            this.presupObra = string.Empty;
            this.codCapitulo = string.Empty;
            this.codDescompuesto = string.Empty;
            this.codContrato = 0;
            this.precioHoraEmp = 0;
            this.centroCostoDes = string.Empty;
            this.horas = 0;
            this.tipoHora = string.Empty;
            this.tipoUnidad = string.Empty;
            this.codUnitario = string.Empty;
            this.gpTrabajador = 0;
            this.codMonedaOrigen = string.Empty;
            this.codMonedaDestino = string.Empty;
            this.impTipoCambio = 0;
            this.fechaTipoCambio = new DateTime();
            this.impMonedaOrigen = 0;

        }
        #endregion

        /// <summary>
        /// Fecha.
        /// </summary>
        [DataMember(Name = "TimesheetDate", Order = 10), ValidateRequired("Campo obligatorio.")]
        public DateTime Fecha
        {
            get { return this.fecha; }
            set
            {
                // Only a real change runs this block. IsKeyChanged is raised because Fecha is half
                // of the hash key, and Fecha.ToString() there includes the time, so changing only
                // the time also changes the hash.
                if (this.fecha != value)
                {
                    this.fecha = value;
                    this.IsKeyChanged = true;
                    // Labels passed in this class are mostly short codes such as "PFech",
                    // "TraOrden" and "PObra". A few, such as CodLinea, CentroCosto and the
                    // currency fields, use the property name.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PFech");
                }
            }
        }

        /// <summary>
        /// Código de la linea.
        /// </summary>
        [DataMember(Name = "LineId", Order = 20), ValidateRequired("Campo obligatorio."), ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int CodLinea
        {
            get { return this.codLinea; }
            set
            {
                // CodLinea is the other half of the hash key, so it also raises IsKeyChanged; no
                // other setter in this class does.
                if (this.codLinea != value)
                {
                    this.codLinea = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodLinea");
                }
            }
        }

        /// <summary>
        /// Código de trabajador.
        /// </summary>
        [DataMember(Name = "EmployeeId", Order = 30), ValidateMaxLength(5, "El largo no puede superar 5 dígitos."),
        ValidateRequired("Campo obligatorio.")]
        [ValidateMinValue(1, "El código de trabajador no pueden ser negativo ni cero")]
        public int CodTrabajador
        {
            get { return this.codTrabajador; }
            set
            {
                // Unlike Fecha and CodLinea, a change here does not raise IsKeyChanged, since the
                // worker code is not part of this class's hash key.
                if (this.codTrabajador != value)
                {
                    this.codTrabajador = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TraOrden");
                }
            }
        }

        /// <summary>
        /// Comentario.
        /// </summary>
        [DataMember(Name = "Comment", Order = 40), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Comentario
        {
            get { return this.comentario; }
            set
            {
                if (this.comentario != value)
                {
                    this.comentario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PComen");
                }
            }
        }

        /// <summary>
        /// Centro de costos
        /// </summary>
        [DataMember(Name = "CostCenter", Order = 50), ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CentroCosto
        {
            get { return this.centroCosto; }
            set
            {
                // Unlike NodoParteTrabajador, nothing in this class gives a particular cost-centre
                // value such as "OB" any special meaning.
                if (this.centroCosto != value)
                {
                    this.centroCosto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCosto");
                }
            }
        }

        /// <summary>
        /// Código de Obra.
        /// </summary>
        [DataMember(Name = "ProjectId", Order = 60), ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodObra
        {
            get { return this.codObra; }
            set
            {
                if (this.codObra != value)
                {
                    // Job codes start as empty strings rather than null, and nothing in this class
                    // trims or compares them.
                    this.codObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PObra");
                }
            }
        }

        /// <summary>
        /// Número de Presupuesto de Obra.
        /// </summary>
        [DataMember(Name = "EstimateId", Order = 70), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PresupObra
        {
            get { return this.presupObra; }
            set
            {
                if (this.presupObra != value)
                {
                    this.presupObra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PPres");
                }
            }
        }
        
        /// <summary>
        /// Código de Capitulo.
        /// </summary>
        [DataMember(Name = "DivisionId", Order = 80), ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodCapitulo
        {
            get { return this.codCapitulo; }
            set
            {
                if (this.codCapitulo != value)
                {
                    this.codCapitulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PCap");
                }
            }
        }

        /// <summary>
        /// Código de Descompuesto.
        /// </summary>
        [DataMember(Name = "TaskId", Order = 90), ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodDescompuesto
        {
            get { return this.codDescompuesto; }
            set
            {
                if (this.codDescompuesto != value)
                {
                    this.codDescompuesto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PDes");
                }
            }
        }

        /// <summary>
        /// Número de contrato.
        /// </summary>
        [DataMember(Name = "ContractNum", Order = 100), ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int CodContrato
        {
            get { return this.codContrato; }
            set
            {
                if (this.codContrato != value)
                {
                    this.codContrato = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PCon");
                }
            }
        }

        /// <summary>
        /// Precio hora de empleado.
        /// </summary>
        [DataMember(Name = "HourlyRateEmployee", Order = 110), ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioHoraEmp
        {
            get { return this.precioHoraEmp; }
            set
            {
                if (this.precioHoraEmp != value)
                {
                    // Recomputes the cost-centre amount with the current hours: with 8 hours, a
                    // price of 12.50 gives ImpCentroCosto 100.00. Whichever of price and hours is
                    // set last, the product reflects both current values.
                    this.precioHoraEmp = value;
                    this.impCentroCosto = this.precioHoraEmp * this.horas;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PHorPrec");
                }
            }
        }

        /// <summary>
        /// Descripción del centro de costos.
        /// </summary>
        [DataMember(Name = "CostCenterDescription", Order = 120), ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string CentroCostoDes
        {
            get { return this.centroCostoDes; }
            set
            {
                if (this.centroCostoDes != value)
                {
                    this.centroCostoDes = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PCenDes");
                }
            }
        }

        /// <summary>
        /// Horas trabajadas.
        /// </summary>
        [DataMember(Name = "Hours", Order = 130), ValidateMaxValue(99999.99, "El valor máximo es number(5.2)")]
        public decimal Horas
        {
            get { return this.horas; }
            set
            {
                if (this.horas != value)
                {
                    this.horas = value;
                    // Both amounts are refreshed from the new hours: 8 hours with price 12.50 and
                    // origin amount 10 give ImpCentroCosto 100.00 and ImpTrabajador 80.
                    this.impCentroCosto = this.precioHoraEmp * this.horas;
                    this.impTrabajador = this.impMonedaOrigen * this.horas;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PHoras");
                }
            }
        }

        /// <summary>
        /// Tipo de hora.
        /// </summary>
        [DataMember(Name = "TimeType", Order = 140), ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string TipoHora
        {
            get { return this.tipoHora; }
            set
            {
                if (this.tipoHora != value)
                {
                    this.tipoHora = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PTipHor");
                }
            }
        }

        /// <summary>
        /// Tipo de unidad.
        /// </summary>
        [DataMember(Name = "UnitType", Order = 150), ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string TipoUnidad
        {
            get { return this.tipoUnidad; }
            set
            {
                if (this.tipoUnidad != value)
                {
                    this.tipoUnidad = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PTipUni");
                }
            }
        }

        /// <summary>
        /// Código de unitario de obra.
        /// </summary>
        [DataMember(Name = "ResourceId", Order = 160), ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodUnitario
        {
            get { return this.codUnitario; }
            set
            {
                if (this.codUnitario != value)
                {
                    this.codUnitario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PUniCod");
                }
            }
        }

        /// <summary>
        /// Código del trabajador.
        /// </summary>
        [DataMember(Name = "EmplooyeSE", Order = 170), ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int GPTrabajador
        {
            get { return this.gpTrabajador; }
            set
            {
                if (this.gpTrabajador != value)
                {
                    this.gpTrabajador = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PGpt");
                }
            }
        }

        /// <summary>
        /// Código de moneda origen.
        /// </summary>
        [DataMember(Name = "CurrencyCodeOri", Order = 180), ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodMonedaOrigen
        {
            get { return this.codMonedaOrigen; }
            set
            {
                // Currency codes, exchange rate and its date are stored as given; no setter here
                // checks that they agree with each other or with ImpMonedaOrigen.
                if (this.codMonedaOrigen != value)
                {
                    this.codMonedaOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodMonedaOrigen");
                }
            }
        }

        /// <summary>
        /// Código de moneda destino.
        /// </summary>
        [DataMember(Name = "CurrencyCodeDest", Order = 190), ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodMonedaDestino
        {
            get { return this.codMonedaDestino; }
            set
            {
                if (this.codMonedaDestino != value)
                {
                    this.codMonedaDestino = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodMonedaDestino");
                }
            }
        }

        /// <summary>
        /// Importe del tipo de cambio.
        /// </summary>
        [DataMember(Name = "ExchangeRate", Order = 200), ValidateMaxLength(22, "El largo no puede superar 22 dígitos.")]
        public decimal ImpTipoCambio
        {
            get { return this.impTipoCambio; }
            set
            {
                if (this.impTipoCambio != value)
                {
                    // The exchange rate is only stored; ImpTrabajador is computed from
                    // ImpMonedaOrigen and Horas without applying it.
                    this.impTipoCambio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImpTipoCambio");
                }
            }
        }

        /// <summary>
        /// Fecha del tipo de cambio.
        /// </summary>
        [DataMember(Name = "DateExchangeRate", Order = 210)]
        public DateTime FechaTipoCambio
        {
            get { return this.fechaTipoCambio; }
            set
            {
                if (this.fechaTipoCambio != value)
                {
                    this.fechaTipoCambio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaTipoCambio");
                }
            }
        }

        /// <summary>
        /// Importe de la moneda origen.
        /// </summary>
        [DataMember(Name = "PriceCurrencyOri", Order = 220), ValidateMaxLength(20, "El largo no puede superar 20 dígitos.")]
        public decimal ImpMonedaOrigen
        {
            get { return this.impMonedaOrigen; }
            set
            {
                if (this.impMonedaOrigen != value)
                {
                    this.impMonedaOrigen = value;
                    // Recomputes ImpTrabajador with the current hours, so with Horas at 0 the
                    // result stays 0 whatever the amount.
                    this.impTrabajador = this.impMonedaOrigen * this.horas;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImpMonedaOrigen");
                }
            }
        }

        /// <summary>
        /// Nombre del trabajador.
        /// </summary>
        [DataMember(Name = "readonly_FullName", Order = 230)]
        public string NombreCompleto
        {
            get { return this.nombrecompleto; }
            // Plain setters on the post-query and description fields record no persistence change,
            // so filling them after a load leaves the object's state as it was.
            set { this.nombrecompleto = value; }
        }

        /// <summary>
        /// Nombre del Trabajador sacado de Workspace.
        /// </summary>
        [DataMember(Name = "readonly_EmployeeNameSE", Order = 240)]
        public string NombreGPTrabajador
        {
            get { return this.nomGPTrabajador; }
            set { this.nomGPTrabajador = value; }
        }

        /// <summary>
        /// Importe del trabajador.
        /// </summary>
        [DataMember(Name = "readonly_AmountEmployee", Order = 250)]
        public decimal ImpTrabajador
        {
            get { return this.impTrabajador; }
            // The empty setter keeps the property writable for DataContractSerializer while
            // discarding every assigned value. A deserialized ImpTrabajador is thus replaced by
            // what the Horas and ImpMonedaOrigen setters computed.
            set { }
        }

        /// <summary>
        /// Importe del Centro de Costos.
        /// </summary>
        [DataMember(Name = "readonly_CostCenter", Order = 260)]
        public decimal ImpCentroCosto
        {
            get { return this.impCentroCosto; }
            // As with ImpTrabajador, assignments are dropped and the value comes from
            // PrecioHoraEmp times Horas.
            set { }
        }

        /// <summary>
        /// Tipo de unidad.
        /// </summary>
        [DataMember(Name = "readonly_UnitsTypeDesc", Order = 151)]
        public string TipoUnidadDes
        {
            // Order 151 places this description right after TipoUnidad (150) in serialized output,
            // as 141 does for TipoHoraDes after TipoHora (140).
            get { return this.tipoUnidadDes; }
            set { this.tipoUnidadDes = value; }
        }

        /// <summary>
        /// Descripcion de Tipo de Hora
        /// </summary>
        [DataMember(Name = "readonly_TimeTypeDesc", Order = 141)]
        public string TipoHoraDes
        {
            // Although grouped apart from the post-query fields, this one is handled the same way:
            // not tracked and not copied.
            get { return this.tipoHoraDes; }
            set { this.tipoHoraDes = value; }
        }

        /// <summary>
        /// Copies through setters, so changes mark the object Modified and key changes raise
        /// IsKeyChanged. PrecioHoraEmp is set before Horas, and after the Horas assignment
        /// ImpCentroCosto reflects both copied values. The currency fields are copied, so
        /// ImpTrabajador uses the copied ImpMonedaOrigen. The post-query fields are not copied.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is not a ParteTrabajador, and a null
            // objBO fails at the first property read.
            ParteTrabajador objetoCopia = (ParteTrabajador)objBO;
            // IsKeyChanged is raised here whenever the source's Fecha or CodLinea differs from
            // this object's.
            this.Fecha = objetoCopia.Fecha;
            this.CodLinea = objetoCopia.CodLinea;
            this.CodTrabajador = objetoCopia.CodTrabajador;
            this.Comentario = objetoCopia.Comentario;
            this.CentroCosto = objetoCopia.CentroCosto;
            this.CodObra = objetoCopia.CodObra;
            this.PresupObra = objetoCopia.PresupObra;
            this.CodCapitulo = objetoCopia.CodCapitulo;
            this.CodDescompuesto = objetoCopia.CodDescompuesto;
            this.CodContrato = objetoCopia.CodContrato;
            this.PrecioHoraEmp = objetoCopia.PrecioHoraEmp;
            this.CentroCostoDes = objetoCopia.CentroCostoDes;
            // If the source's Horas equals this object's, the Horas setter does nothing, but the
            // PrecioHoraEmp setter above has already recomputed ImpCentroCosto with those same
            // hours.
            this.Horas = objetoCopia.Horas;
            this.TipoHora = objetoCopia.TipoHora;
            this.TipoUnidad = objetoCopia.TipoUnidad;
            this.CodUnitario = objetoCopia.CodUnitario;
            this.GPTrabajador = objetoCopia.GPTrabajador;
            this.CodMonedaOrigen = objetoCopia.CodMonedaOrigen;
            this.CodMonedaDestino = objetoCopia.CodMonedaDestino;
            this.ImpTipoCambio = objetoCopia.ImpTipoCambio;
            this.FechaTipoCambio = objetoCopia.FechaTipoCambio;
            this.ImpMonedaOrigen = objetoCopia.ImpMonedaOrigen;
        }


        /// <summary>
        /// Devuelve un código con el que se identificará esta instancia en la colección a la que pertenezca.
        /// Se devolverá un código perteneciente a una cadena que está formada por la combinación de 
        /// fecha+codlinea
        /// </summary>
        public override int GetHashCode()
        {
            // Fecha.ToString() uses the current culture and includes the time, so the same line
            // gives a different key under another culture or after a time-only change; CodLinea is
            // appended with no separator.
            string key = this.Fecha.ToString() + this.CodLinea;
            return this.getSHA1(key).GetHashCode();
        }
    }
}
