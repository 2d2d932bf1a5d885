/*
 * Holds one promotion record as a flat set of private fields, each exposed through a property
 * whose setter writes the field and then reports the edit through the inherited
 * ChangePersistenceState, but only when the new value differs from the stored one. Identity rests
 * on codigo alone: Equals and GetHashCode compare and hash that string, and setting Codigo also
 * raises IsKeyChanged. The parameterless constructor fills every field with an empty string, zero
 * or DateUtil.MinValue. The full constructor and Copy write fields directly, so neither reports a
 * modification. Length and required rules are declared as attributes on the properties; the
 * setters do not check them.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Utils;

using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
	#region Promocion EntityBase

	/// <summary>
	/// IsReference = true makes DataContractSerializer write each Promocion once per graph and
	/// point back to it by id after that, so an instance reached from several places, or through a
	/// cycle, comes back from deserialization as a single shared object.
	/// </summary>
	[DataContract(IsReference = true)]
	public class Promocion: BusinessObject
	{
		#region Atributos

		/// <summary>
		/// Business key. Equals and GetHashCode read only this field and call methods on it, so it
		/// must be non-null whenever either runs. The parameterless constructor sets it to
		/// string.Empty, while the full constructor and Copy store whatever value they receive,
		/// null included.
		/// </summary>
		private string codigo;
		/// <summary>
		/// Stored as int, whose largest value, 2,147,483,647, has ten digits, so any value within
		/// the nine-digit limit declared on NroCliente fits without overflow. The setter accepts
		/// negative numbers as well.
		/// </summary>
		private int nroCliente;
		private string denominacion;
		/// <summary>
		/// The constructor company name and address are plain strings. The setters accept any
		/// length; the 60-character limits exist only as attributes on NomConstructora and
		/// DirConstructora.
		/// </summary>
		private string nomConstructora;
		private string dirConstructora;
		private string nomNotarioEscrPublica;
		/// <summary>
		/// Postal codes are kept as long, so leading zeros are lost: a code typed as "08001" is
		/// stored and read back as 8001, and anything that prints it must pad it again. The same
		/// holds for codPostal and codPostalNotaria.
		/// </summary>
		private long codPostalNotarioEscrPublica;
		/// <summary>
		/// A DateTime is a value type and cannot be null, so a date that was never assigned reads
		/// back as DateUtil.MinValue, the value every date field gets from the parameterless
		/// constructor.
		/// </summary>
		private DateTime fechaEscrPublica;
		private string nroProtocoloEscrPublica;
		private string poblacionJudicial;
		/// <summary>
		/// This class never changes the value on its own. It moves only through the
		/// NroLinDatosConstruct setter, the full constructor or Copy, so it stays at whatever was
		/// last written there.
		/// </summary>
		private int nroLinDatosConstruct;
		private string parcela;
		private string sistema;
		private string pertenencia1;
		private string pertenencia2;
		private string logotipo;
		private string codEmpresa;
		private string direccion;
		private long codPostal;
		private string telefono;
		private string codZona;
		private string codFase;
		private DateTime fechaInicio;
		private string codBanco;
		private string codAgencia;
		private string nroPrestamo;
		/// <summary>
		/// Held as decimal, which keeps the scale it was given: 4.5m and 4.50m compare equal but
		/// print differently. Because the setter treats them as the same value, the scale stored
		/// first is the one that stays.
		/// </summary>
		private decimal tipoInteres;
		private string ciaAseguradora;
		private string nroPoliza;
		private DateTime fechaEntrega;
		/// <summary>
		/// A short string code, at most three characters by its attribute. The class attaches no
		/// list of allowed values, so any string is stored.
		/// </summary>
		private string tipoPromocion;
		/// <summary>
		/// Both statistical prices are decimals with a declared limit of 17 digits. Nothing in this
		/// class derives them from, or checks them against, the garage or storage surfaces further
		/// down.
		/// </summary>
		private decimal precioEstadisticoGaraje;
		private decimal precioEstadisticoTrastero;
		private DateTime fechaLicenciaObras;
		private DateTime fechaCalifProvisional;
		private string numExpCalProvisional;
		private DateTime fechaFinObras;
		private string datosRegistralesYObraNueva;
		/// <summary>
		/// A one-character string by its attribute that starts as string.Empty, so code that reads
		/// it must allow for an empty value as well as any single character; the same applies to
		/// llega80 and contabilizado80.
		/// </summary>
		private string promPluAn;
		/// <summary>
		/// Separate from codigo: it shares the four-character limit but takes no part in Equals,
		/// GetHashCode or IsKeyChanged, so changing it never alters the object's identity.
		/// </summary>
		private string codMaestro;
		/// <summary>
		/// The notary fields from here on are independent of nomNotarioEscrPublica and
		/// codPostalNotarioEscrPublica. No code in this class copies one set into the other.
		/// </summary>
		private string nomNotario;
		private string personaContactoNotaria;
		private string dirNotaria;
		private long codPostalNotaria;
		private string telNotaria;
		private string domNotaria;
		/// <summary>
		/// Twenty surface figures, grouped by floor level and use. Each one is stored on its own:
		/// superficiePSotano and superficiePBaja are not computed from, or checked against, the
		/// per-use values for the same level, so any relation between them is up to the code that
		/// sets them.
		/// </summary>
		private decimal superficiePSotano;
		private decimal superficiePBaja;
		private decimal superficieOficinaPSotano;
		private decimal superficieGarajePSotano;
		private decimal superficieTrasteroPSotano;
		private decimal superficieViviendaPBaja;
		private decimal superficieLocalPBaja;
		private decimal superficieOficinaPBaja;
		private decimal superficieGarajePBaja;
		private decimal superficieTrasteroPBaja;
		private decimal superficieViviendasPElevada;
		private decimal superficieLocalPElevada;
		private decimal superficieOficinaPElevada;
		private decimal superficieGarajePElevada;
		private decimal superficieTrasteroPElevada;
		private decimal superficieViviendaPCubierta;
		private decimal superficieLocalPCubierta;
		private decimal superficieOficinaPCubierta;
		private decimal superficieGarajePCubierta;
		private decimal superficieTrasteroPCubierta;
		/// <summary>
		/// An int counter that the class never increments. It changes only when ContUltLinea is
		/// assigned, when the full constructor runs or when Copy runs.
		/// </summary>
		private int contUltLinea;
		/// <summary>
		/// Both flags are one-character strings by their attributes and start as string.Empty. They
		/// are stored and reported independently, with no code here tying one to the other.
		/// </summary>
		private string llega80;
		private string contabilizado80;
		/// <summary>
		/// Like the other dates, it starts as DateUtil.MinValue and has no setter check apart from
		/// the change test.
		/// </summary>
		private DateTime promFecCRE;
		/// <summary>
		/// The three selection codes are ints that start at 0, so a fresh instance already holds
		/// code 0 for district, neighbourhood and capital-gains area.
		/// </summary>
		private int comboDistritoCodigo;
		private int comboBarrioCodigo;
		private int comboPlusvaliaCodigo;

        #endregion Atributos

		#region Constructores

		/// <summary>
		/// Builds a blank record: every string field becomes string.Empty, every number 0 and every
		/// date DateUtil.MinValue. The fields are written directly rather than through the
		/// properties, so construction neither calls ChangePersistenceState nor sets IsKeyChanged.
		/// </summary>
		public Promocion()
		{
			// Starting codigo at string.Empty rather than null lets Equals and GetHashCode run on
			// a freshly built instance. Two new blank instances are equal to each other, because
			// both keys are empty.
			codigo = string.Empty;
			nroCliente = 0;
			denominacion = string.Empty;
			nomConstructora = string.Empty;
			dirConstructora = string.Empty;
			nomNotarioEscrPublica = string.Empty;
			codPostalNotarioEscrPublica = 0;
			// Every date field starts from the same DateUtil.MinValue, so comparing a date
			// property with it separates an untouched date from an assigned one, unless that exact
			// value was assigned.
			fechaEscrPublica = DateUtil.MinValue;
			nroProtocoloEscrPublica = string.Empty;
			poblacionJudicial = string.Empty;
			nroLinDatosConstruct = 0;
			parcela = string.Empty;
			sistema = string.Empty;
			pertenencia1 = string.Empty;
			pertenencia2 = string.Empty;
			logotipo = string.Empty;
			codEmpresa = string.Empty;
			direccion = string.Empty;
			codPostal = 0;
			telefono = string.Empty;
			codZona = string.Empty;
			codFase = string.Empty;
			fechaInicio = DateUtil.MinValue;
			codBanco = string.Empty;
			codAgencia = string.Empty;
			nroPrestamo = string.Empty;
			tipoInteres = 0;
			ciaAseguradora = string.Empty;
			nroPoliza = string.Empty;
			fechaEntrega = DateUtil.MinValue;
			tipoPromocion = string.Empty;
			precioEstadisticoGaraje = 0;
			precioEstadisticoTrastero = 0;
			fechaLicenciaObras = DateUtil.MinValue;
			fechaCalifProvisional = DateUtil.MinValue;
			numExpCalProvisional = string.Empty;
			fechaFinObras = DateUtil.MinValue;
			datosRegistralesYObraNueva = string.Empty;
			promPluAn = string.Empty;
			codMaestro = string.Empty;
			nomNotario = string.Empty;
			personaContactoNotaria = string.Empty;
			dirNotaria = string.Empty;
			codPostalNotaria = 0;
			telNotaria = string.Empty;
			domNotaria = string.Empty;
			superficiePSotano = 0;
			superficiePBaja = 0;
			superficieOficinaPSotano = 0;
			superficieGarajePSotano = 0;
			superficieTrasteroPSotano = 0;
			superficieViviendaPBaja = 0;
			superficieLocalPBaja = 0;
			superficieOficinaPBaja = 0;
			superficieGarajePBaja = 0;
			superficieTrasteroPBaja = 0;
			superficieViviendasPElevada = 0;
			superficieLocalPElevada = 0;
			superficieOficinaPElevada = 0;
			superficieGarajePElevada = 0;
			superficieTrasteroPElevada = 0;
			superficieViviendaPCubierta = 0;
			superficieLocalPCubierta = 0;
			superficieOficinaPCubierta = 0;
			superficieGarajePCubierta = 0;
			superficieTrasteroPCubierta = 0;
			contUltLinea = 0;
			llega80 = string.Empty;
			contabilizado80 = string.Empty;
			promFecCRE = DateUtil.MinValue;
			comboDistritoCodigo = 0;
			comboBarrioCodigo = 0;
			comboPlusvaliaCodigo = 0;
		}

		/// <summary>
		/// Fills every field in one call, with one parameter per field in declaration order.
		/// Arguments are positional and many share a type, so swapping two strings, two decimals or
		/// two dates compiles without complaint and stores the values in the wrong fields.
		/// </summary>
		public Promocion(
			string codigo, int nroCliente, string denominacion, 
			string nomConstructora, string dirConstructora, 
			string nomNotarioEscrPublica, long codPostalNotarioEscrPublica, 
			DateTime fechaEscrPublica, string nroProtocoloEscrPublica, 
			string poblacionJudicial, int nroLinDatosConstruct, 
			string parcela, string sistema, string pertenencia1, 
			string pertenencia2, string logotipo, string codEmpresa, 
			string direccion, long codPostal, string telefono, 
			string codZona, string codFase, DateTime fechaInicio, 
			string codBanco, string codAgencia, string nroPrestamo, 
			decimal tipoInteres, string ciaAseguradora, string nroPoliza, 
			DateTime fechaEntrega, string tipoPromocion, 
			decimal precioEstadisticoGaraje, decimal precioEstadisticoTrastero, 
			DateTime fechaLicenciaObras, DateTime fechaCalifProvisional, 
			string numExpCalProvisional, DateTime fechaFinObras, 
			string datosRegistralesYObraNueva, string promPluAn, 
			string codMaestro, string nomNotario, 
			string personaContactoNotaria, string dirNotaria, 
			long codPostalNotaria, string telNotaria, string domNotaria, 
			decimal superficiePSotano, decimal superficiePBaja, 
			decimal superficieOficinaPSotano, decimal superficieGarajePSotano, 
			decimal superficieTrasteroPSotano, decimal superficieViviendaPBaja, 
			decimal superficieLocalPBaja, decimal superficieOficinaPBaja, 
			decimal superficieGarajePBaja, decimal superficieTrasteroPBaja, 
			decimal superficieViviendasPElevada, decimal superficieLocalPElevada, 
			decimal superficieOficinaPElevada, decimal superficieGarajePElevada, 
			decimal superficieTrasteroPElevada, decimal superficieViviendaPCubierta, 
			decimal superficieLocalPCubierta, decimal superficieOficinaPCubierta, 
			decimal superficieGarajePCubierta, decimal superficieTrasteroPCubierta, 
			int contUltLinea, string llega80, string contabilizado80, 
			DateTime promFecCRE, int comboDistritoCodigo, 
			int comboBarrioCodigo, int comboPlusvaliaCodigo)
		{
			// The assignments go straight to the fields and skip the setters. An object built here
			// therefore starts with no ChangePersistenceState call and no IsKeyChanged flag, and
			// null strings are stored as given; a null codigo makes Equals and GetHashCode throw
			// NullReferenceException later.
			this.codigo = codigo;
			this.nroCliente = nroCliente;
			this.denominacion = denominacion;
			this.nomConstructora = nomConstructora;
			this.dirConstructora = dirConstructora;
			this.nomNotarioEscrPublica = nomNotarioEscrPublica;
			this.codPostalNotarioEscrPublica = codPostalNotarioEscrPublica;
			this.fechaEscrPublica = fechaEscrPublica;
			this.nroProtocoloEscrPublica = nroProtocoloEscrPublica;
			this.poblacionJudicial = poblacionJudicial;
			this.nroLinDatosConstruct = nroLinDatosConstruct;
			this.parcela = parcela;
			this.sistema = sistema;
			this.pertenencia1 = pertenencia1;
			this.pertenencia2 = pertenencia2;
			this.logotipo = logotipo;
			this.codEmpresa = codEmpresa;
			this.direccion = direccion;
			this.codPostal = codPostal;
			this.telefono = telefono;
			this.codZona = codZona;
			this.codFase = codFase;
			this.fechaInicio = fechaInicio;
			this.codBanco = codBanco;
			this.codAgencia = codAgencia;
			this.nroPrestamo = nroPrestamo;
			this.tipoInteres = tipoInteres;
			this.ciaAseguradora = ciaAseguradora;
			this.nroPoliza = nroPoliza;
			this.fechaEntrega = fechaEntrega;
			this.tipoPromocion = tipoPromocion;
			this.precioEstadisticoGaraje = precioEstadisticoGaraje;
			this.precioEstadisticoTrastero = precioEstadisticoTrastero;
			this.fechaLicenciaObras = fechaLicenciaObras;
			this.fechaCalifProvisional = fechaCalifProvisional;
			this.numExpCalProvisional = numExpCalProvisional;
			this.fechaFinObras = fechaFinObras;
			this.datosRegistralesYObraNueva = datosRegistralesYObraNueva;
			this.promPluAn = promPluAn;
			this.codMaestro = codMaestro;
			this.nomNotario = nomNotario;
			this.personaContactoNotaria = personaContactoNotaria;
			this.dirNotaria = dirNotaria;
			this.codPostalNotaria = codPostalNotaria;
			this.telNotaria = telNotaria;
			this.domNotaria = domNotaria;
			// The surfaces are copied exactly as passed. superficiePSotano and superficiePBaja are
			// not derived from the per-use values that follow them.
			this.superficiePSotano = superficiePSotano;
			this.superficiePBaja = superficiePBaja;
			this.superficieOficinaPSotano = superficieOficinaPSotano;
			this.superficieGarajePSotano = superficieGarajePSotano;
			this.superficieTrasteroPSotano = superficieTrasteroPSotano;
			this.superficieViviendaPBaja = superficieViviendaPBaja;
			this.superficieLocalPBaja = superficieLocalPBaja;
			this.superficieOficinaPBaja = superficieOficinaPBaja;
			this.superficieGarajePBaja = superficieGarajePBaja;
			this.superficieTrasteroPBaja = superficieTrasteroPBaja;
			this.superficieViviendasPElevada = superficieViviendasPElevada;
			this.superficieLocalPElevada = superficieLocalPElevada;
			this.superficieOficinaPElevada = superficieOficinaPElevada;
			this.superficieGarajePElevada = superficieGarajePElevada;
			this.superficieTrasteroPElevada = superficieTrasteroPElevada;
			this.superficieViviendaPCubierta = superficieViviendaPCubierta;
			this.superficieLocalPCubierta = superficieLocalPCubierta;
			this.superficieOficinaPCubierta = superficieOficinaPCubierta;
			this.superficieGarajePCubierta = superficieGarajePCubierta;
			this.superficieTrasteroPCubierta = superficieTrasteroPCubierta;
			this.contUltLinea = contUltLinea;
			this.llega80 = llega80;
			this.contabilizado80 = contabilizado80;
			this.promFecCRE = promFecCRE;
			this.comboDistritoCodigo = comboDistritoCodigo;
			this.comboBarrioCodigo = comboBarrioCodigo;
			this.comboPlusvaliaCodigo = comboPlusvaliaCodigo;
		}

		#endregion

		#region Propiedades

		/// <summary>
		/// Código/Clave de Promoción
		/// </summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        public string Codigo
		{
			// Returns the key that Equals and GetHashCode rely on. The attributes mark it as
			// required, not blank and at most four characters, but the setter below enforces none
			// of these itself.
			get
			{
				return codigo;
			}
			// Changing the key takes three steps in this order: store the new value, raise
			// IsKeyChanged, then report the change through ChangePersistenceState under the
			// property name.
			set
			{
				// String != is an ordinal, case-sensitive comparison that also handles null. Going
				// from "A01" to "a01" counts as a change, and so does going from null to
				// string.Empty, while assigning the same text again does nothing.
				if (codigo != value)
                {
                    codigo = value;
                    // The Codigo setter is the only code in this class that sets IsKeyChanged, and
                    // nothing here clears it. After the key changes, GetHashCode returns a
                    // different value, so an instance held in a hash-based collection under its
                    // old key is no longer found there.
                    IsKeyChanged = true;
                    // The name argument is a literal that matches the property name. If the
                    // property is renamed without updating this string, the change is still
                    // reported under the old name.
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Codigo");
                }
			}
		}

		/// <summary>
		/// Nro de Cliente de Promoción
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public int NroCliente
		{
			get
			{
				return nroCliente;
			}
			set
			{
                // A plain integer comparison. Setting 0 on a fresh instance, where nroCliente is
                // already 0, does not count as a modification.
                if (nroCliente!=value)
                {
                    nroCliente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NroCliente");
                }
			}
		}

		/// <summary>
		/// Denominación de Promoción
		/// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Denominacion
		{
			get
			{
				return denominacion;
			}
			set
			{
                // Writing back the text that is already stored leaves the persistence state
                // untouched, so only real edits are reported.
                if (denominacion!=value)
                {
                    denominacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Denominacion");
                }
			}
		}

		/// <summary>
		/// Nombre de la Constructora de Promoción
		/// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string NomConstructora
		{
			get
			{
				return nomConstructora;
			}
			set
			{
                if (nomConstructora!=value)
                {
                    nomConstructora = value;
                    // The 60-character limit declared on this property is not checked here. A
                    // longer name is stored and reported as modified like any other value.
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NomConstructora");
                }
			}
		}

		/// <summary>
		/// Dirección de la Constructora de Promoción
		/// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string DirConstructora
		{
			get
			{
				return dirConstructora;
			}
			set
			{
                if (dirConstructora!=value)
                {
                    dirConstructora = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"DirConstructora");
                }
			}
		}

		/// <summary>
		/// Nombre del Notario de la Escr.Pública de Promoción
		/// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string NomNotarioEscrPublica
		{
			get
			{
				return nomNotarioEscrPublica;
			}
			set
			{
                if (nomNotarioEscrPublica!=value)
                {
                    nomNotarioEscrPublica = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NomNotarioEscrPublica");
                }
			}
		}

		/// <summary>
		/// Código Postal del Notario de la Escr.Pública de Promoción
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public long CodPostalNotarioEscrPublica
		{
			get
			{
				return codPostalNotarioEscrPublica;
			}
			set
			{
                // A long comparison, so the change test sees only the numeric value; "08001" and
                // "8001" both arrive as 8001 and count as the same code.
                if (codPostalNotarioEscrPublica!=value)
                {
                    codPostalNotarioEscrPublica = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodPostalNotarioEscrPublica");
                }
			}
		}

		/// <summary>
		/// Fecha de la Escr.Pública de Promoción
		/// </summary>
        public DateTime FechaEscrPublica
		{
			get
			{
				return fechaEscrPublica;
			}
			set
			{
                // DateTime equality compares ticks only and ignores Kind. Assigning the same
                // instant marked Utc instead of Local, or the reverse, counts as no change, and
                // the stored Kind stays as it was.
                if (fechaEscrPublica!=value)
                {
                    fechaEscrPublica = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"FechaEscrPublica");
                }
			}
		}

		/// <summary>
		/// Nro de Protocolo de la Escr.Pública de Promoción
		/// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string NroProtocoloEscrPublica
		{
			// Kept as a string of up to 10 characters, so a protocol value keeps leading zeros and
			// letters and compares as text, not as a number.
			get
			{
				return nroProtocoloEscrPublica;
			}
			set
			{
                if (nroProtocoloEscrPublica!=value)
                {
                    nroProtocoloEscrPublica = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NroProtocoloEscrPublica");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromPobJudicial Población del Juzgado de la promoción
		/// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string PoblacionJudicial
		{
			get
			{
				return poblacionJudicial;
			}
			set
			{
                if (poblacionJudicial!=value)
                {
                    poblacionJudicial = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"PoblacionJudicial");
                }
			}
		}

		/// <summary>
		/// Nro. de Líneas de Datos de Construcción de la Promoción
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int NroLinDatosConstruct
		{
			get
			{
				return nroLinDatosConstruct;
			}
			set
			{
                if (nroLinDatosConstruct!=value)
                {
                    nroLinDatosConstruct = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NroLinDatosConstruct");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromParcela Parcela de la promoción
		/// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Parcela
		{
			get
			{
				return parcela;
			}
			set
			{
                if (parcela!=value)
                {
                    parcela = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Parcela");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromSistema Sistema Constructivo de la promoción
		/// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Sistema
		{
			get
			{
				return sistema;
			}
			set
			{
                if (sistema!=value)
                {
                    sistema = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Sistema");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromPertenencia1 Datos catastrales de la promoción
		/// </summary>
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public string Pertenencia1
		{
			get
			{
				return pertenencia1;
			}
			set
			{
                if (pertenencia1!=value)
                {
                    pertenencia1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Pertenencia1");
                }
			}
		}
	
		/// <summary>
		/// IAlsatia.PromPertenencia2 Plano de Parcela de la promoción
		/// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Pertenencia2
		{
			get
			{
				return pertenencia2;
			}
			set
			{
                if (pertenencia2!=value)
                {
                    pertenencia2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Pertenencia2");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromLogotipo Logotipo de la promoción
		/// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Logotipo
		{
			get
			{
				return logotipo;
			}
			set
			{
                if (logotipo!=value)
                {
                    logotipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Logotipo");
                }
			}
		}

        /// <summary>
        /// IAlsatia.CFACodEmpresa Código de Empresa
		/// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodEmpresa
		{
			get
			{
				return codEmpresa;
			}
			set
			{
                if (codEmpresa!=value)
                {
                    codEmpresa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodEmpresa");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromDireccion Dirección de la promoción
		/// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string Direccion
		{
			get
			{
				return direccion;
			}
			set
			{
                if (direccion!=value)
                {
                    direccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Direccion");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromCodPostal Código Postal de la promoción
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public long CodPostal
		{
			get
			{
				return codPostal;
			}
			set
			{
                // A code entered once as "08001" and later as "8001" becomes 8001 both times once
                // parsed into a long, so the second assignment is treated as unchanged and reports
                // nothing.
                if (codPostal!=value)
                {
                    codPostal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodPostal");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromTelefono Teléfono de la promoción
		/// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string Telefono
		{
			get
			{
				return telefono;
			}
			set
			{
                if (telefono!=value)
                {
                    telefono = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Telefono");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromZona Zona de la promoción
		/// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodZona
		{
			get
			{
				return codZona;
			}
			set
			{
                if (codZona!=value)
                {
                    codZona = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodZona");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromFase Fase de la promoción
		/// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodFase
		{
			get
			{
				return codFase;
			}
			set
			{
                if (codFase!=value)
                {
                    codFase = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodFase");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromFecIni Fecha de Comienzo de la promoción
		/// </summary>
        public DateTime FechaInicio
		{
			get
			{
				return fechaInicio;
			}
			set
			{
                // The class never compares dates with one another. A start date later than
                // FechaEntrega or FechaFinObras is stored without complaint.
                if (fechaInicio!=value)
                {
                    fechaInicio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"FechaInicio");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromCodBanco Código de Banco de la promoción
		/// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CodBanco
		{
			get
			{
				return codBanco;
			}
			set
			{
                if (codBanco!=value)
                {
                    codBanco = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodBanco");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromSucBanco Código de Agencia de la promoción
		/// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CodAgencia
		{
			get
			{
				return codAgencia;
			}
			set
			{
                if (codAgencia!=value)
                {
                    codAgencia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodAgencia");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromCodPrestamo Nro de Prestamo de la promoción
		/// </summary>
        [ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
        public string NroPrestamo
		{
			get
			{
				return nroPrestamo;
			}
			set
			{
                // The loan number is text of up to 20 characters, so "007" and "7" are different
                // values to this comparison and each assignment between them is reported.
                if (nroPrestamo!=value)
                {
                    nroPrestamo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NroPrestamo");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromInteres Tipo de interés de la promoción
		/// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal TipoInteres
		{
			get
			{
				return tipoInteres;
			}
			set
			{
                // Decimal comparison ignores trailing zeros, so replacing 3.5m with 3.50m is no
                // change: the field keeps 3.5m and no state change is reported.
                if (tipoInteres!=value)
                {
                    tipoInteres = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"TipoInteres");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromCiaAseg Compañía de Seguros de la promoción
		/// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string CiaAseguradora
		{
			get
			{
				return ciaAseguradora;
			}
			set
			{
                if (ciaAseguradora!=value)
                {
                    ciaAseguradora = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CiaAseguradora");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromNroPoliza Nro de Póliza de la promoción
		/// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string NroPoliza
		{
			get
			{
				return nroPoliza;
			}
			set
			{
                if (nroPoliza!=value)
                {
                    nroPoliza = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NroPoliza");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromFecEntrega Fecha de Entrega de la promoción
		/// </summary>
        public DateTime FechaEntrega
		{
			get
			{
				return fechaEntrega;
			}
			set
			{
                if (fechaEntrega!=value)
                {
                    fechaEntrega = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"FechaEntrega");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromTipo Tipo de Promoción
		/// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string TipoPromocion
		{
			get
			{
				return tipoPromocion;
			}
			set
			{
                if (tipoPromocion!=value)
                {
                    tipoPromocion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"TipoPromocion");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromPrecEstadisticoGaraje Precio Estadístico de Garaje de la promoción
		/// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioEstadisticoGaraje
		{
			get
			{
				return precioEstadisticoGaraje;
			}
			set
			{
                // The same scale rule applies to prices: replacing 1200.0m with 1200.00m is not a
                // change, so the stored value keeps one decimal place and the persistence state is
                // left alone.
                if (precioEstadisticoGaraje != value)
                {
                    precioEstadisticoGaraje = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioEstadisticoGaraje");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromPrecEstadisticoTrastero Precio Estadístico de Trastero de la promoción
		/// </summary>
        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        public decimal PrecioEstadisticoTrastero
		{
			get
			{
				return precioEstadisticoTrastero;
			}
			set
			{
                if (precioEstadisticoTrastero != value)
                {
                    precioEstadisticoTrastero = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PrecioEstadisticoTrastero");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromFecLicence Fecha de Licencia de Obras de la promoción
		/// </summary>
        public DateTime FechaLicenciaObras
		{
			get
			{
				return fechaLicenciaObras;
			}
			set
			{
                if (fechaLicenciaObras!=value)
                {
                    fechaLicenciaObras = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"FechaLicenciaObras");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromFecCalifProv Fecha de Calificación Provisional de la promoción
		/// </summary>
        public DateTime FechaCalifProvisional
		{
			get
			{
				return fechaCalifProvisional;
			}
			set
			{
                if (fechaCalifProvisional!=value)
                {
                    fechaCalifProvisional = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"FechaCalifProvisional");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromNroExpCalifProv Nro. de Expediente de Calificación Provisional de la promoción
		/// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string NumExpCalProvisional
		{
			get
			{
				return numExpCalProvisional;
			}
			set
			{
                if (numExpCalProvisional!=value)
                {
                    numExpCalProvisional = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NumExpCalProvisional");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromFecFinObras Fecha de Fin de Obras de la promoción
		/// </summary>
        public DateTime FechaFinObras
		{
			get
			{
				return fechaFinObras;
			}
			set
			{
                if (fechaFinObras != value)
                {
                    fechaFinObras = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFinObras");
                }
			}
		}

        /// <summary>
        /// IAlsatia.PromDatRegisObraN Datos Registrales de Obra Nueva de la promoción
		/// </summary>
        [ValidateMaxLength(250, "El largo no puede superar 250 caracteres.")]
        public string DatosRegistralesYObraNueva
		{
			get
			{
				return datosRegistralesYObraNueva;
			}
			set
			{
                // Up to 250 characters by its attribute, the longest text field here. Like the
                // others, the setter compares the whole string, so a change in one character
                // anywhere counts as a modification.
                if (datosRegistralesYObraNueva!=value)
                {
                    datosRegistralesYObraNueva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"DatosRegistralesYObraNueva");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromPluAn PLUSVALIA ENVIADA POR PRIMERA VEZ A AEAT
		/// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string PromPluAn
		{
			get
			{
				return promPluAn;
			}
			set
			{
                if (promPluAn!=value)
                {
                    promPluAn = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"PromPluAn");
                }
			}
		}

		/// <summary>
		/// IAlsatia.CodMaestroPromocion Código de maestro de promoción
		/// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CodMaestro
		{
			get
			{
				return codMaestro;
			}
			set
			{
                // Changing CodMaestro reports a modification but does not touch IsKeyChanged,
                // unlike Codigo. Only codigo is treated as the key.
                if (codMaestro!=value)
                {
                    codMaestro = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodMaestro");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_Notario Nombre del notario a notificar
		/// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string NomNotario
		{
			get
			{
				return nomNotario;
			}
			set
			{
                if (nomNotario!=value)
                {
                    nomNotario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"NomNotario");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_PersonaContacto Persona de contacto en notaría
		/// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string PersonaContactoNotaria
		{
			get
			{
				return personaContactoNotaria;
			}
			set
			{
                if (personaContactoNotaria!=value)
                {
                    personaContactoNotaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"PersonaContactoNotaria");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_DirNotaria Dirección de la notaría
		/// </summary>
        [ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string DirNotaria
		{
			get
			{
				return dirNotaria;
			}
			set
			{
                if (dirNotaria!=value)
                {
                    dirNotaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"DirNotaria");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_PostalNotaria Código postal de la notaría
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public long CodPostalNotaria
		{
			get
			{
				return codPostalNotaria;
			}
			set
			{
                if (codPostalNotaria!=value)
                {
                    codPostalNotaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"CodPostalNotaria");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_TelNotaria Teléfono de Notaría
		/// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string TelNotaria
		{
			get
			{
				return telNotaria;
			}
			set
			{
                if (telNotaria!=value)
                {
                    telNotaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"TelNotaria");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_DomNotaria Dom notaria para elab de facturas
		/// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string DomNotaria
		{
			get
			{
				return domNotaria;
			}
			set
			{
                // The attribute allows at most two characters. The setter stores any length,
                // including string.Empty, and reports it when it differs.
                if (domNotaria!=value)
                {
                    domNotaria = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"DomNotaria");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficiePSotano Incluido en calificación provisional como Plantas de Sótano en Metros Cuadrados
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficiePSotano
		{
			get
			{
				return superficiePSotano;
			}
			set
			{
                // Negative and zero areas are accepted. The only test is whether the new value
                // differs from the stored one, using decimal equality.
                if (superficiePSotano!=value)
                {
                    superficiePSotano = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficiePSotano");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficiePBaja Incluido en calificación provisional como Planta Baja en Metros Cuadrados
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficiePBaja
		{
			get
			{
				return superficiePBaja;
			}
			set
			{
                if (superficiePBaja!=value)
                {
                    superficiePBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficiePBaja");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieOficinaPSotano Superficie Oficinas Sótano
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieOficinaPSotano
		{
			get
			{
				return superficieOficinaPSotano;
			}
			set
			{
                if (superficieOficinaPSotano!=value)
                {
                    superficieOficinaPSotano = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieOficinaPSotano");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieGarajePSotano Superficie Garaje Sótano
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieGarajePSotano
		{
			get
			{
				return superficieGarajePSotano;
			}
			set
			{
                if (superficieGarajePSotano!=value)
                {
                    superficieGarajePSotano = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieGarajePSotano");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieTrasteroPSotano Superficie Trastero Sótano
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieTrasteroPSotano
		{
			get
			{
				return superficieTrasteroPSotano;
			}
			set
			{
                if (superficieTrasteroPSotano!=value)
                {
                    superficieTrasteroPSotano = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieTrasteroPSotano");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieViviendaPBaja Superficie Vivienda P.Baja
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieViviendaPBaja
		{
			get
			{
				return superficieViviendaPBaja;
			}
			set
			{
                if (superficieViviendaPBaja!=value)
                {
                    superficieViviendaPBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieViviendaPBaja");
                }
			}
		}

        /// <summary>
        /// IAlsatia.MotificacionesPromoc_SuperficieLocalPBaja Superficie de Local P.Baja
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieLocalPBaja
		{
			get
			{
				return superficieLocalPBaja;
			}
			set
			{
                if (superficieLocalPBaja != value)
                {
                    superficieLocalPBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SuperficieLocalPBaja");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieOficinaPBaja Superficie Oficinas P.Baja
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieOficinaPBaja
		{
			get
			{
				return superficieOficinaPBaja;
			}
			set
			{
                if (superficieOficinaPBaja!=value)
                {
                    superficieOficinaPBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieOficinaPBaja");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieGarajePBaja Superficie Garaje P.Baja
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieGarajePBaja
		{
			get
			{
				return superficieGarajePBaja;
			}
			set
			{
                if (superficieGarajePBaja!=value)
                {
                    superficieGarajePBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieGarajePBaja");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieTrasteroPBaja Superficie Trastero P.Baja
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieTrasteroPBaja
		{
			get
			{
				return superficieTrasteroPBaja;
			}
			set
			{
                if (superficieTrasteroPBaja!=value)
                {
                    superficieTrasteroPBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieTrasteroPBaja");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieViviendasPElevada Superficie Viviendas P.Elevada
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieViviendasPElevada
		{
			get
			{
				return superficieViviendasPElevada;
			}
			set
			{
                if (superficieViviendasPElevada!=value)
                {
                    superficieViviendasPElevada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieViviendasPElevada");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieLocalPElevada Superficie de Locales P.Elevada
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieLocalPElevada
		{
			get
			{
				return superficieLocalPElevada;
			}
			set
			{
                if (superficieLocalPElevada != value)
                {
                    superficieLocalPElevada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SuperficieLocalPElevada");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieOficinaPElevada Superficie Oficinas P.Elevada
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieOficinaPElevada
		{
			get
			{
				return superficieOficinaPElevada;
			}
			set
			{
                if (superficieOficinaPElevada!=value)
                {
                    superficieOficinaPElevada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieOficinaPElevada");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieGarajePElevada Superficie Garaje P.Elevada
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieGarajePElevada
		{
			get
			{
				return superficieGarajePElevada;
			}
			set
			{
                if (superficieGarajePElevada!=value)
                {
                    superficieGarajePElevada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieGarajePElevada");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieTrasteroPElevada Superficie Trastero P.Elevada
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieTrasteroPElevada
		{
			get
			{
				return superficieTrasteroPElevada;
			}
			set
			{
                if (superficieTrasteroPElevada!=value)
                {
                    superficieTrasteroPElevada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieTrasteroPElevada");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieViviendaPCubierta Superficie Vivienda Cubierta
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieViviendaPCubierta
		{
			get
			{
				return superficieViviendaPCubierta;
			}
			set
			{
                if (superficieViviendaPCubierta!=value)
                {
                    superficieViviendaPCubierta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieViviendaPCubierta");
                }
			}
		}

        /// <summary>
        /// IAlsatia.MotificacionesPromoc_SuperficieLocalPCubierta Superficie de Local P.Cubierta
        /// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieLocalPCubierta
		{
			get
			{
				return superficieLocalPCubierta;
			}
			set
			{
                if (superficieLocalPCubierta != value)
                {
                    superficieLocalPCubierta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SuperficieLocalPCubierta");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieOficinaPCubierta Superficie Oficinas Cubierta
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieOficinaPCubierta
		{
			get
			{
				return superficieOficinaPCubierta;
			}
			set
			{
                if (superficieOficinaPCubierta!=value)
                {
                    superficieOficinaPCubierta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieOficinaPCubierta");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieGarajePCubierta Superficie Garaje Cubierta
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieGarajePCubierta
		{
			get
			{
				return superficieGarajePCubierta;
			}
			set
			{
                if (superficieGarajePCubierta!=value)
                {
                    superficieGarajePCubierta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieGarajePCubierta");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_SuperficieTrasteroPCubierta Superficie Trastero Cubierta
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public decimal SuperficieTrasteroPCubierta
		{
			get
			{
				return superficieTrasteroPCubierta;
			}
			set
			{
                if (superficieTrasteroPCubierta!=value)
                {
                    superficieTrasteroPCubierta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"SuperficieTrasteroPCubierta");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_ContUltLinea Contador última línea
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int ContUltLinea
		{
			get
			{
				return contUltLinea;
			}
			set
			{
                // An int comparison. The counter can be set lower or higher freely, and any
                // difference is reported as a modification.
                if (contUltLinea != value)
                {
                    contUltLinea = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ContUltLinea");
                }
			}
		}
	
		/// <summary>
		/// IAlsatia.MotificacionesPromoc_Llega80 Motif.Promoc ha llegado a estado 80
		/// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Llega80
		{
			get
			{
				return llega80;
			}
			set
			{
                // The value is a string, so nothing limits it to a fixed set of characters. The
                // one-character limit exists only in the attribute, and setting it back to
                // string.Empty is reported as a change like any other.
                if (llega80!=value)
                {
                    llega80 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Llega80");
                }
			}
		}

		/// <summary>
		/// IAlsatia.MotificacionesPromoc_Contabilizado80 Motif.Promoc ha llegado a estado 80 y ya se ha contabilizado
		/// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Contabilizado80
		{
			get
			{
				return contabilizado80;
			}
			set
			{
                // Setting this flag does not touch llega80 or any other field. The two flags are
                // changed and reported independently.
                if (contabilizado80!=value)
                {
                    contabilizado80 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"Contabilizado80");
                }
			}
		}

        /// <summary>
        /// IAlsatia.MotificacionesPromoc_PromFecCRE Fecha de Creación para enviar a SAP
		/// </summary>
        public DateTime PromFecCRE
		{
			get
			{
				return promFecCRE;
			}
			set
			{
                // Assigning DateUtil.MinValue over a stored date differs in ticks, so clearing a
                // date this way is reported as a modification.
                if (promFecCRE!=value)
                {
                    promFecCRE = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified,"PromFecCRE");
                }
			}
		}
	
		/// <summary>
		/// IAlsatia.PromDistrito Ids. de las capas de Distrito
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int ComboDistritoCodigo 
		{
			get
			{
				return comboDistritoCodigo;
			}
			set 
			{
                // Zero is the starting value, so choosing code 0 on a new instance produces no
                // state change, while any other code is reported.
                if (comboDistritoCodigo != value)
                {
                    comboDistritoCodigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ComboDistritoCodigo");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromBarrio Ids. de las capas de Barrio
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int ComboBarrioCodigo 
		{
			get
			{
				return comboBarrioCodigo;
			}
			set 
			{
                if (comboBarrioCodigo != value)
                {
                    comboBarrioCodigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ComboBarrioCodigo");
                }
			}
		}

		/// <summary>
		/// IAlsatia.PromPlusvalia Ids. de las capas de Plusvalía
		/// </summary>
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int ComboPlusvaliaCodigo 
		{
			get
			{
				return comboPlusvaliaCodigo;
			}
			set 
			{
                if (comboPlusvaliaCodigo != value)
                {
                    comboPlusvaliaCodigo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ComboPlusvaliaCodigo");
                }
			}
		}

		#endregion Propiedades

		#region Métodos

	    #region overridden object members

		/// <summary>
		/// Two promotions are equal when both are Promocion instances, subclasses included, and
		/// their codigo strings match ordinally; every other field is ignored. A null argument
		/// fails the is test and yields false, while a null codigo on this instance throws
		/// NullReferenceException.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The is test runs first and && short-circuits, so obj as Promocion is never null by
			// the time codigo.Equals reads its key.
			return obj is Promocion && codigo.Equals((obj as Promocion).codigo);
		}

		/// <summary>
		/// Hashes only codigo, matching Equals, so equal objects always share a hash. Because
		/// Codigo can be changed, the hash changes whenever the key does.
		/// </summary>
		public override int GetHashCode()
		{
			return codigo.GetHashCode();
		}
		#endregion

	    #region Public Methods

		/// <summary>
		/// Returns a typed copy by delegating to the inherited GetClone and casting the result. The
		/// cast expects the clone to be a Promocion and throws InvalidCastException otherwise.
		/// </summary>
		public Promocion Clone()
        {
            return (Promocion)this.GetClone();
        }
        
		#endregion

        #region Protected Methods

	    /// <summary>
		/// Copia la instancia recibida en this.
		/// </summary>
		/// <param name="objBO">Instancia a copiar.</param>
		public override void Copy(BusinessObject objBO)
		{
			// The cast throws InvalidCastException when objBO is some other BusinessObject. A null
			// objBO passes the cast and then throws NullReferenceException at the first field
			// read.
			Promocion copy = (Promocion)objBO;

			// Copying codigo along with the rest makes this instance equal to the source and gives
			// it the same hash code. Any hash-based collection holding this instance under its old
			// key loses track of it.
			this.codigo = copy.codigo;	
			// Fields are written directly, so unlike the setters no ChangePersistenceState call is
			// made. IsKeyChanged is left as it was, even when codigo takes a new value.
			this.nroCliente = copy.nroCliente;	
			this.denominacion = copy.denominacion;	
			this.nomConstructora = copy.nomConstructora;	
			this.dirConstructora = copy.dirConstructora;	
			this.nomNotarioEscrPublica = copy.nomNotarioEscrPublica;	
			this.codPostalNotarioEscrPublica = copy.codPostalNotarioEscrPublica;	
			this.fechaEscrPublica = copy.fechaEscrPublica;	
			this.nroProtocoloEscrPublica = copy.nroProtocoloEscrPublica;	
			this.poblacionJudicial = copy.poblacionJudicial;	
			this.nroLinDatosConstruct = copy.nroLinDatosConstruct;	
			this.parcela = copy.parcela;	
			this.sistema = copy.sistema;	
			this.pertenencia1 = copy.pertenencia1;	
			this.pertenencia2 = copy.pertenencia2;	
			this.logotipo = copy.logotipo;	
			this.codEmpresa = copy.codEmpresa;	
			this.direccion = copy.direccion;	
			this.codPostal = copy.codPostal;	
			this.telefono = copy.telefono;	
			this.codZona = copy.codZona;	
			this.codFase = copy.codFase;	
			this.fechaInicio = copy.fechaInicio;	
			this.codBanco = copy.codBanco;	
			this.codAgencia = copy.codAgencia;	
			this.nroPrestamo = copy.nroPrestamo;	
			this.tipoInteres = copy.tipoInteres;	
			this.ciaAseguradora = copy.ciaAseguradora;	
			this.nroPoliza = copy.nroPoliza;	
			this.fechaEntrega = copy.fechaEntrega;	
			this.tipoPromocion = copy.tipoPromocion;	
		    // The fields are either strings, which cannot be modified in place, or value types
		    // copied by value. Later edits to either object therefore never show up in the other.
		    this.precioEstadisticoGaraje = copy.precioEstadisticoGaraje;
			this.precioEstadisticoTrastero = copy.precioEstadisticoTrastero;
			this.fechaLicenciaObras = copy.fechaLicenciaObras;	
			this.fechaCalifProvisional = copy.fechaCalifProvisional;	
			this.numExpCalProvisional = copy.numExpCalProvisional;	
			this.fechaFinObras = copy.fechaFinObras;	
			this.datosRegistralesYObraNueva = copy.datosRegistralesYObraNueva;	
			this.promPluAn = copy.promPluAn;	
			this.codMaestro = copy.codMaestro;	
			this.nomNotario = copy.nomNotario;	
			this.personaContactoNotaria = copy.personaContactoNotaria;	
			this.dirNotaria = copy.dirNotaria;	
			this.codPostalNotaria = copy.codPostalNotaria;	
			this.telNotaria = copy.telNotaria;	
			this.domNotaria = copy.domNotaria;	
			// The copy is field by field and explicit. A field added to the class but left out of
			// this list keeps its previous value in the target after Copy.
			this.superficiePSotano = copy.superficiePSotano;
			this.superficiePBaja = copy.superficiePBaja;
			this.superficieOficinaPSotano = copy.superficieOficinaPSotano;
			this.superficieGarajePSotano = copy.superficieGarajePSotano;
			this.superficieTrasteroPSotano = copy.superficieTrasteroPSotano;
			this.superficieViviendaPBaja = copy.superficieViviendaPBaja;
			this.superficieLocalPBaja = copy.superficieLocalPBaja;
			this.superficieOficinaPBaja = copy.superficieOficinaPBaja;
			this.superficieGarajePBaja = copy.superficieGarajePBaja;
			this.superficieTrasteroPBaja = copy.superficieTrasteroPBaja;
			this.superficieViviendasPElevada = copy.superficieViviendasPElevada;
			this.superficieLocalPElevada = copy.superficieLocalPElevada;
			this.superficieOficinaPElevada = copy.superficieOficinaPElevada;
			this.superficieGarajePElevada = copy.superficieGarajePElevada;
			this.superficieTrasteroPElevada = copy.superficieTrasteroPElevada;
			this.superficieViviendaPCubierta = copy.superficieViviendaPCubierta;
			this.superficieLocalPCubierta = copy.superficieLocalPCubierta;
		    this.superficieOficinaPCubierta = copy.superficieOficinaPCubierta;
			this.superficieGarajePCubierta = copy.superficieGarajePCubierta;
			this.superficieTrasteroPCubierta = copy.superficieTrasteroPCubierta;
			// Counters, flags, the creation date and the selection codes are copied last. The
			// order has no effect, because no assignment reads a field of this instance.
			this.contUltLinea = copy.contUltLinea;	
			this.llega80 = copy.llega80;	
			this.contabilizado80 = copy.contabilizado80;	
			this.promFecCRE = copy.promFecCRE;	
			this.comboDistritoCodigo = copy.comboDistritoCodigo;	
			this.comboBarrioCodigo = copy.comboBarrioCodigo;	
			this.comboPlusvaliaCodigo = copy.comboPlusvaliaCodigo;	
		}

		#endregion

		#endregion
	} // end of BUSINESSOBJECT Promocion
	#endregion
} // end of namespace
