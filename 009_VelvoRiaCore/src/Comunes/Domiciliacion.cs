/*
 * Holds a configuration record keyed by a short Codigo, with a denomination, a suffix and several
 * integer codes and counts, and tracks edits through BusinessObject. Each mapped setter writes
 * only when the value differs and then reports Modified with a property name. Codigo also sets
 * IsKeyChanged, because Equals and GetHashCode depend on it alone. A second group of plain string
 * properties (Banco, Agencia, DC, Cuenta, CuentaCon) sits outside that tracking and outside Copy.
 * The public string constants are only exposed to callers as codes to compare against; nothing in
 * the class reads them.
 */
using System;
using EvilAttributes;
using System.Runtime.Serialization;


namespace VelvoRia.Core.Comunes
{
	/// <summary>
	/// Descripción breve de Domiciliacion.
	/// </summary>
	[DataContract(IsReference = true)]
	public class Domiciliacion : BusinessObject
	{
        public const string TipoCuaderno68 = "D";
        public const string TipoCajaMadrid = "G";
        public const string MedioDePagoCheque = "C" ;
        public const string MedioDePagoTransfer = "T";

        //Códigos con los que indico un error asociado con la domiciliación
        //que logró exportar.
        //Numero i18n (GEN0600-)
        public const string CUAD68_NO_COD_POS = "C68_NO_CP";
        public const string CUAD68_NO_EMPRE = "C68_NO_EMPRE";
        public const string CUAD68_LARGO_FACTURA_INVALIDO = "C68_LARGO_FACTURA_INVALIDO";

        #region Variables miembro
        private string			codigo;
        private string			denominacion;
        private int             bancoTercero;
        private int             nroDomiciliacion;
        private int             nroEspaciosBlancos;
        private int             codPagareBanco;
        private int             codCartaPagare;
        private int             codCartaTalon;
        private string          sufijo;
        private int             archivoControl;
        
        #endregion

        #region Variables no mapeadas
        /// <summary>
        /// These accessors bypass ChangePersistenceState and carry no validation attributes, so
        /// setting them leaves the persistence state untouched, and Copy does not carry them
        /// across.
        /// </summary>
        public string Banco { get { return banco; } set { banco = value; } }
        private string banco;
        public string Agencia { get { return agencia; } set { agencia = value; } }
        private string agencia;
        public string DC { get { return dc; } set { dc = value; } }
        private string dc;
        public string Cuenta { get { return cuenta; } set { cuenta = value; } }
        private string cuenta;
        public string CuentaCon { get { return cuentacon; } set { cuentacon = value; } }
        private string cuentacon;
        #endregion
        #region Constructores
		/// <summary>
		/// Starts with empty strings and zeros, so Codigo is non-null and Equals and GetHashCode
		/// can run on a fresh instance.
		/// </summary>
		public Domiciliacion(): base()
		{
            this.codigo = string.Empty;
            this.denominacion = string.Empty;
            this.bancoTercero = 0;
            this.nroDomiciliacion = 0;
            this.nroEspaciosBlancos = 0;
            this.codPagareBanco = 0;
            this.codCartaPagare = 0;
            this.codCartaTalon = 0;
            this.sufijo = string.Empty;
            this.archivoControl = 0;
		}

        /// <summary>
        /// Internal, so only code in the same assembly can build a fully populated instance; fields
        /// are set directly, so no Modified state or IsKeyChanged results, and a null codigo makes
        /// Equals and GetHashCode throw.
        /// </summary>
        internal Domiciliacion(string codigo, string denominacion, int bancoTercero, int nroDomiciliacion,
            int nroEspaciosBlancos, int codPagareBanco, int codCartaPagare, 
            int codCartaTalon, string sufijo, int archivoControl)  
			: base()
		{
			this.codigo = codigo;
            this.denominacion = denominacion;
            this.bancoTercero = bancoTercero;
            this.nroDomiciliacion = nroDomiciliacion;
            this.nroEspaciosBlancos = nroEspaciosBlancos;
            this.codPagareBanco = codPagareBanco;
            this.codCartaPagare = codCartaPagare;
            this.codCartaTalon = codCartaTalon;
            this.sufijo = sufijo;
            this.archivoControl = archivoControl;
		}
		#endregion

        #region Properties

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo
		{
			get{ return this.codigo; }
			set
			{
                // Codigo is the only identity used by Equals and GetHashCode, so an actual change
                // also sets IsKeyChanged; assigning an equal value does nothing.
                if (this.codigo != value)
                {
                    this.codigo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");     
                }
			}
		}

        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Denominacion
        {
            get { return this.denominacion; }
            set
            {
                if (this.denominacion != value)
                {
                    this.denominacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Denominacion");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int BancoTercero
        {
            get { return this.bancoTercero; }
            set
            {
                // Like every int setter here, a plain value comparison decides whether to write
                // and mark Modified, so assigning the current number leaves the state as it was.
                if (this.bancoTercero != value)
                {
                    this.bancoTercero = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "BancoTercero");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public int NroDomiciliacion
        {
            get { return this.nroDomiciliacion; }
            set
            {
                if (this.nroDomiciliacion != value)
                {
                    this.nroDomiciliacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroDomiciliacion");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
        public int NroEspaciosBlancos
        {
            get { return this.nroEspaciosBlancos; }
            set
            {
                if (this.nroEspaciosBlancos != value)
                {
                    this.nroEspaciosBlancos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroEspaciosBlanco");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodPagareBanco
        {
            get { return this.codPagareBanco; }
            set
            {
                if (this.codPagareBanco != value)
                {
                    this.codPagareBanco = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPagareBanco");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodCartaPagare
        {
            get { return this.codCartaPagare; }
            set
            {
                if (this.codCartaPagare != value)
                {
                    this.codCartaPagare = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCartaPagare");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodCartaTalon
        {
            get { return this.codCartaTalon; }
            set
            {
                if (this.codCartaTalon != value)
                {
                    this.codCartaTalon = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodCartaTalon");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string Sufijo
        {
            get { return this.sufijo; }
            set
            {
                // String != compares content ordinally, so a change in letter case alone, e.g.
                // "abc" to "ABC", counts as a modification.
                if (this.sufijo != value)
                {
                    this.sufijo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Sufijo");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int ArchivoControl
        {
            get { return this.archivoControl; }
            set
            {
                if (this.archivoControl != value)
                {
                    this.archivoControl = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ArchivoControl");
                }
            }
        }
        #endregion

        #region Metodos públicos
		public override bool Equals(object obj) 
		{
			// Compares only Codigo, using ordinal case-sensitive string Equals; a null or
			// non-Domiciliacion obj yields false, while a null codigo on this instance throws
			// NullReferenceException.
			return (obj is Domiciliacion) && (this.codigo.Equals(((Domiciliacion)obj).Codigo));
		}

		public override int GetHashCode() 
		{
			// Hash from Codigo alone, matching Equals; an instance whose Codigo changes while it
			// sits in a hashed collection stays filed under the old hash.
			return this.codigo.GetHashCode() ;
		}		
		public Domiciliacion Clone()
		{
			// Casts the base GetClone result, so it throws InvalidCastException if that is not a
			// Domiciliacion.
			return (Domiciliacion)this.GetClone();
		}
		#endregion

        #region Metodos protegidos
        public override void Copy(BusinessObject objBO) 
		{
			// Throws InvalidCastException for another BusinessObject type, and
			// NullReferenceException on the next line when objBO is null.
			Domiciliacion auxDomiciliacion = (Domiciliacion)objBO;
			// Each assignment goes through its setter, so only differing values are flagged and a
			// changed Codigo sets IsKeyChanged; Banco, Agencia, DC, Cuenta and CuentaCon keep this
			// object's own values.
			this.Codigo = auxDomiciliacion.Codigo;
            this.Denominacion = auxDomiciliacion.Denominacion;
            this.BancoTercero = auxDomiciliacion.BancoTercero;
            this.NroDomiciliacion = auxDomiciliacion.NroDomiciliacion;
            this.NroEspaciosBlancos = auxDomiciliacion.NroEspaciosBlancos;
            this.CodPagareBanco = auxDomiciliacion.CodPagareBanco;
            this.CodCartaPagare = auxDomiciliacion.CodCartaPagare;
            this.CodCartaTalon = auxDomiciliacion.CodCartaTalon;
            this.Sufijo = auxDomiciliacion.Sufijo;
            this.ArchivoControl = auxDomiciliacion.ArchivoControl;
		}
		#endregion
	}
}
