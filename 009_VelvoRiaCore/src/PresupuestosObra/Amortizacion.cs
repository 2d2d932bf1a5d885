/*
 * Models one amortization line as a serializable business object keyed by CodInmovilizado,
 * CodLineas and CodAmortizacion. Every property setter stores a value only when it differs from
 * the current one, then calls ChangePersistenceState with the property name. The three key setters
 * also set IsKeyChanged. Equals and GetHashCode use only those three key fields. Copy transfers
 * all nine fields through the setters, so the receiving object records each difference as a
 * modification.
 */
using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// IsReference=true makes the data contract serializer write a shared instance once and
    /// reference it afterwards.
    /// </summary>
    [DataContract(IsReference=true)]
    public class Amortizacion : BusinessObject
    {
        #region Members
        private string codInmovilizado;
        private int codLineas;
        private int codAmortizacion;
        private DateTime fechaDesde;
        private DateTime fechaHasta;
        private decimal importe;
        private string estado;
        private decimal unidades;
        private int numAmortizacion;
        #endregion

        #region Constructor
        /// <summary>
        /// The code string starts empty rather than null, so Equals and GetHashCode can run on a
        /// new instance; both dates start at DateUtil.MinValue and all numbers at zero.
        /// </summary>
        public Amortizacion()
        {
            this.codInmovilizado = string.Empty;
            this.codLineas = 0;
            this.codAmortizacion = 0;
            this.fechaDesde = DateUtil.MinValue;
            this.fechaHasta = DateUtil.MinValue;
            this.importe = 0;
            this.estado = string.Empty;
            this.unidades = 0;
            this.numAmortizacion = 0;
        }
        /// <summary>
        /// Arguments are assigned directly to the fields, so no ChangePersistenceState call happens
        /// and IsKeyChanged is not set during construction.
        /// </summary>
        public Amortizacion(string codInmovilizado, int codLineas, int codAmortizacion, DateTime fechaDesde, DateTime fechaHasta,
            decimal importe, string estado, decimal unidades, int numAmortizacion)
        {
            this.codInmovilizado = codInmovilizado;
            this.codLineas = codLineas;
            this.codAmortizacion = codAmortizacion;
            this.fechaDesde = fechaDesde;
            this.fechaHasta = fechaHasta;
            this.importe = importe;
            this.estado = estado;
            this.unidades = unidades;
            this.numAmortizacion = numAmortizacion;
        }
        #endregion Constructor

        #region Properties

        /// <summary>
        /// Código del Inmovilizado que forma parte de la clave principal de la tabla AMORTIZACION
        /// </summary>
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public string CodInmovilizado
        {
            get { return this.codInmovilizado; }
            set
            {
                // A change to any of the three key fields sets IsKeyChanged because Equals and
                // GetHashCode are built from them; assigning the current value again changes
                // nothing.
                if (this.codInmovilizado != value)
                {
                    this.codInmovilizado = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodInmovilizado");
                }
            }
        }

        /// <summary>
        /// Línea que forma parte de la clave principal de la tabla AMORTIZACION
        /// </summary>
        [EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public int CodLineas
        {
            get { return this.codLineas; }
            set
            {
                // An int is compared by value, so only a different line number reaches the
                // tracking calls.
                if (this.codLineas != value)
                {
                    this.codLineas = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodLineas");
                }
            }
        }

        /// <summary>
        /// Porción del código de la Amortización que forma parte del código de la clave principal de AMORTIZACION
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        public int CodAmortizacion
        {
            get { return this.codAmortizacion; }
            set
            {
                if (this.codAmortizacion != value)
                {
                    this.codAmortizacion = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodAmortizacion");
                }
            }
        }

        /// <summary>
        /// Fecha desde la que comienza la linea de amortización
        /// </summary>
        public DateTime FechaDesde
        {
            get { return this.fechaDesde; }
            set
            {
                // DateTime inequality compares ticks only, so a date that differs from the stored
                // one only in Kind counts as unchanged and is not stored.
                if (this.fechaDesde != value)
                {
                    this.fechaDesde = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaDesde");
                }
            }
        }

        /// <summary>
        /// Fecha de finalización de la línea de amortizaciòn
        /// </summary>
        public DateTime FechaHasta
        {
            get { return this.fechaHasta; }
            set
            {
                if (this.fechaHasta != value)
                {
                    this.fechaHasta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaHasta");
                }
            }
        }

        /// <summary>
        /// Importe de amortización 
        /// </summary>
        [EvilAttributes.ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
        public decimal Importe
        {
            get { return this.importe; }
            set
            {
                // Decimal comparison ignores scale, so assigning 1.00 over a stored 1.0 counts as
                // no change and the stored scale stays as it was.
                if (this.importe != value)
                {
                    this.importe = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Importe");
                }
            }
        }

        /// <summary>
        /// Estado de la línea de amortización
        /// </summary>
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Estado
        {
            get { return this.estado; }
            set
            {
                if (this.estado != value)
                {
                    this.estado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }

        /// <summary>
        /// Unidades en que se ramificará el inmovilizado para la amortización de la línea
        /// </summary>
        [EvilAttributes.ValidateMaxLength(12, "El largo no puede superar 12 dígitos.")]
        public decimal Unidades
        {
            get { return this.unidades; }
            set
            {
                // The same scale-insensitive comparison applies here: a change to the number of
                // trailing zeros alone is not stored or tracked.
                if (this.unidades != value)
                {
                    this.unidades = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }

        /// <summary>
        /// Número de líneas de la linea de la amortización
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int NumAmortizacion
        {
            get { return this.numAmortizacion; }
            set
            {
                if (this.numAmortizacion != value)
                {
                    this.numAmortizacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NumAmortizacion");
                }
            }
        }
        #endregion

        #region Overwrite
        /// <summary>
        /// Si son iguales o no
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override Boolean Equals(Object obj)
        {
            // Matches only another Amortizacion whose three key fields are equal; the code string
            // is compared ordinally, and dates, amount, state and units are ignored.
            return obj is Amortizacion &&
            (codInmovilizado.Equals(((Amortizacion)obj).CodInmovilizado) &&
            codLineas.Equals(((Amortizacion)obj).CodLineas) &&
            codAmortizacion.Equals(((Amortizacion)obj).CodAmortizacion));
        }

        public override int GetHashCode()
        {
            // Sums the hash codes of the code string and of the two ints' decimal text. In the
            // default unchecked context the addition wraps instead of throwing. Because addition
            // is commutative, swapping the values of CodLineas and CodAmortizacion gives the same
            // hash, and Equals then tells such objects apart.
            return this.codInmovilizado.GetHashCode()
                    + this.codLineas.ToString().GetHashCode()
                    + this.codAmortizacion.ToString().GetHashCode();
        }

        /// <summary>
        /// Clona el objeto
        /// </summary>
        /// <returns></returns>
        public Amortizacion Clone()
        {
            // The cast requires GetClone to return an Amortizacion; otherwise it throws
            // InvalidCastException.
            return (Amortizacion)GetClone();
        }

        /// <summary>
        /// Copia objeto
        /// </summary>
        /// <param name="objBO"></param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for another BusinessObject type. Each differing
            // value goes through its setter, so the target is marked Modified per property, and
            // copied key changes also set IsKeyChanged.
            Amortizacion amortizacion = (Amortizacion)objBO;
            this.CodInmovilizado = amortizacion.CodInmovilizado;
            this.CodLineas = amortizacion.CodLineas;
            this.CodAmortizacion = amortizacion.CodAmortizacion;
            this.FechaDesde = amortizacion.FechaDesde;
            this.FechaHasta = amortizacion.FechaHasta;
            this.Importe = amortizacion.Importe;
            this.Estado = amortizacion.Estado;
            this.Unidades = amortizacion.Unidades;
            this.NumAmortizacion = amortizacion.NumAmortizacion;
        }
        #endregion Overwrite
    }
}
