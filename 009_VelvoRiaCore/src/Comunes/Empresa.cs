/*
 * Holds one company record with its settings, counters, contact data and four child collections
 * (delegations, invoice series, documents and images), and tracks whether it needs saving. The
 * setters of the table-backed properties store a new value only when it differs and then report
 * the property name to the inherited ChangePersistenceState as Modified. The lookup descriptions
 * (postal code, province, country, currency names) are stored without touching that state. Copy,
 * IsValid, setAllUnchanged and hasChanged all walk the same child containers, which is why both
 * constructors create them up front. Display strings such as Titulo, PaisToString and
 * Pais_CodigoPais are rebuilt from fields on every read, and asignarDatosPorDefecto fills an empty
 * company with one series and one main delegation of type "D", the type existeDelegacionPrincipal
 * searches for.
 */
namespace VelvoRia.Core.Comunes
{
    using EvilAttributes;
    using System;
    using System.Runtime.Serialization;


    /// <summary>
    /// Este archivo ha sido generado por el asistente automático, no lo modifique.
    /// Cree un archivo derivado donde necesite modificar.
    /// Nombre de la tabla en la base de datos: GENERALCOMPANY
    /// Herencia: BusinessObject
    /// </summary>
    [DataContract(IsReference = true, Name = "generalCompany", Namespace = "Core")]
    public class Empresa : BusinessObject
    {
        #region Properties

        /// <summary>
        /// Identifying code of the company; its setter is the only one here that also raises
        /// IsKeyChanged, and Equals-style comparisons and the bracketed display strings (Titulo,
        /// NombreCompuesto) use it.
        /// </summary>
        protected string codEmpresa;
        /// <summary>
        /// The Int64 counters such as contadorGI and contReservas are plain stored numbers in this
        /// class; nothing here increments them, they only travel through setters, Copy and the
        /// query constructor.
        /// </summary>
        protected Int64 contadorGI;
        protected Int64 contReservas;
        protected string denominacion;
        protected Int32 nroLineasCabecera;
        protected string datosFiscalesFactura;
        protected Int32 nroCopias;
        protected string domicilio;
        protected Int64 codPostal;
        protected string cif;
        protected string telefono;
        protected string fax;
        protected string eMail;
        protected Int32 serialConfiguracionCta;
        protected Int32 serialConfiguracionCPagos;
        protected string notario;
        protected Int64 codPostalNotario;
        protected DateTime fechaConstitucion;
        protected string nroProtocolo;
        protected string registroMercantil;
        protected string ivaNormal;
        protected string ivaReducido;
        protected decimal cambioEuro;
        protected string promocionVentas;
        protected string apoderadoPorDefecto;
        protected string empresaApoderado;
        /// <summary>
        /// Colour components stored as int; the default constructor sets each to 255, and
        /// ColorEmpresa caps each at 255 when building the colour, so a new company reads as opaque
        /// white.
        /// </summary>
        protected int rojo;
        protected int verde;
        protected int azul;
        protected Int64 contAlbaranesVta;
        protected Int64 contAlbaranDeCompra;
        protected Int32 mesPetDeclRenta;
        protected Int32 mesesPreavisoFinContrato;
        protected Int32 mesesPreavisoActRenta;
        protected string ctaClienteAlquiler;
        protected Int64 contadorPedidos;
        protected string cuentaCliente;
        protected string contabilizacionEscrituras;
        protected string logotipoEnInformesSN;
        protected Int64 contVtaInmovilizado;
        protected string gastosDePersonal;
        protected string codigoArticulo;
        protected string paisDeEmpresa;
        protected string ultPrecioCompraArtProve;
        protected string emcGPse;
        protected string emdGPse;
        protected string emcGPsa;
        protected string emdGPsa;
        protected string calEfect;
        protected string cvEfect;
        protected string monedaLegal;
        /// <summary>
        /// Raw image bytes with no initial value, so this stays null until a setter or
        /// deserialization assigns it; its setter compares array references, not contents.
        /// </summary>
        protected byte[] imagenPorDefecto;

        // Hijos
        protected BusinessContainer<Delegacion> delegaciones;
        /// <summary>
        /// Child containers are created in both constructors and replaced wholesale by Copy;
        /// IsValid, hasChanged, setAllUnchanged and getNextDelegacCod iterate them with foreach, so
        /// a null container would throw a NullReferenceException when those run.
        /// </summary>
        protected BusinessContainer<Serie> series;
        protected BusinessContainer<ArchivoEmpresa> archivos;
        protected BusinessContainer<ArchivoEmpresa> imagenes;
        protected string descCodigoPostal;
        /// <summary>
        /// The lookup fields from codigoPostal to nomPaisEmpresa hold descriptive data exposed by
        /// setters that never call ChangePersistenceState, so filling them after a load does not
        /// make the company look modified; they feed Pais_CodigoPais, Provincia_CodigoProvincia and
        /// PaisToString.
        /// </summary>
        protected string codigoPostal;
        protected string nomPoblacionEmpresa;
        protected string codigoprovincia;
        protected string nomProvinciaEmpresa;
        protected string codigopais;
        protected string nomPaisEmpresa;
        /// <summary>
        /// Holds the last string built by Pais_CodigoPais; each get overwrites it, so a value put
        /// in through the setter lasts only until the next read.
        /// </summary>
        protected string _pais_codigopais;
        protected string _provincia_codigoprovincia;
        protected string monedaDesc;

        /// <summary>
        /// Empresa por defecto
        /// </summary>
        private bool porDefecto;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructora vacía
        /// </summary>
        public Empresa()
        {
            // Strings start as empty instead of null so that the inequality checks in the setters,
            // the Trim calls in Titulo and asignarDatosPorDefecto, and the bracketed display
            // strings work on a fresh object; fechaConstitucion is not assigned here and keeps
            // default(DateTime).
            this.codEmpresa = string.Empty;
            this.contadorGI = 0;
            this.contReservas = 0;
            this.denominacion = string.Empty;
            this.nroLineasCabecera = 0;
            this.datosFiscalesFactura = string.Empty;
            this.nroCopias = 0;
            this.domicilio = string.Empty;
            this.codPostal = 0;
            this.cif = string.Empty;
            this.telefono = string.Empty;
            this.fax = string.Empty;
            this.eMail = string.Empty;
            this.serialConfiguracionCta = 0;
            this.serialConfiguracionCPagos = 0;
            this.notario = string.Empty;
            this.codPostalNotario = 0;
            this.nroProtocolo = string.Empty;
            this.registroMercantil = string.Empty;
            this.ivaNormal = string.Empty;
            this.ivaReducido = string.Empty;
            this.cambioEuro = 0;
            this.promocionVentas = string.Empty;
            this.apoderadoPorDefecto = string.Empty;
            this.empresaApoderado = string.Empty;
            // Convert.ToInt32(255) yields plain 255; starting all three components at the top of
            // the byte range makes ColorEmpresa return white for a company that has never had a
            // colour set.
            this.rojo = Convert.ToInt32(255);
            this.verde = Convert.ToInt32(255);
            this.azul = Convert.ToInt32(255);
            this.contAlbaranesVta = 0;
            this.contAlbaranDeCompra = 0;
            this.mesPetDeclRenta = 0;
            this.mesesPreavisoFinContrato = 0;
            this.mesesPreavisoActRenta = 0;
            this.ctaClienteAlquiler = string.Empty;
            this.contadorPedidos = 0;
            this.cuentaCliente = string.Empty;
            this.contabilizacionEscrituras = string.Empty;
            this.logotipoEnInformesSN = string.Empty;
            this.contVtaInmovilizado = 0;
            this.gastosDePersonal = string.Empty;
            this.codigoArticulo = string.Empty;
            this.paisDeEmpresa = string.Empty;
            this.ultPrecioCompraArtProve = string.Empty;
            this.emcGPse = string.Empty;
            this.emdGPse = string.Empty;
            this.emcGPsa = string.Empty;
            this.emdGPsa = string.Empty;
            this.calEfect = string.Empty;
            this.cvEfect = string.Empty;
            this.monedaLegal = string.Empty;
            // Only nomPaisEmpresa among the lookup fields is given an empty string; codigopais,
            // codigoprovincia and nomProvinciaEmpresa stay null, which the combined getters treat
            // the same as empty.
            this.nomPaisEmpresa = string.Empty;


            // Inicializar hijos
            this.delegaciones = new BusinessContainer<Delegacion>();
            // Series, documents and images get fresh empty containers alongside delegaciones, so a
            // new company can be validated, copied or checked for changes without any child
            // loaded.
            this.series = new BusinessContainer<Serie>();
            this.archivos = new BusinessContainer<ArchivoEmpresa>();
            this.imagenes = new BusinessContainer<ArchivoEmpresa>();
        }

        /// <summary>
        /// Constructora usada para generar objetos parciales a partir de sentencias SQL
        /// </summary>
        public Empresa(string codEmpresa, long contadorGI, long contReservas, string denominacion, int nroLineasCabecera, string datosFiscalesFactura, int nroCopias, string domicilio, long codPostal, string cif, string telefono, string fax, string eMail, int serialConfiguracionCta, int serialConfiguracionCPagos, string notario, long codPostalNotario, System.DateTime fechaConstitucion, string nroProtocolo, string registroMercantil, string ivaNormal, string ivaReducido, decimal cambioEuro, string promocionVentas, string apoderadoPorDefecto, string empresaApoderado, int rojo, int verde, int azul, long contAlbaranesVta, long contAlbaranDeCompra, int mesPetDeclRenta, int mesesPreavisoFinContrato, int mesesPreavisoActRenta, string ctaClienteAlquiler, long contadorPedidos, string cuentaCliente, string contabilizacionEscrituras, string logotipoEnInformesSN, long contVtaInmovilizado, string gastosDePersonal, string codigoArticulo, string paisDeEmpresa, string ultPrecioCompraArtProve, string emcGPse, string emdGPse, string emcGPsa, string emdGPsa, string calEfect, string cvEfect, string monedaLegal)
        {
            // Fields are written directly instead of through the properties, so building an object
            // from a query row makes no ChangePersistenceState calls and does not set
            // IsKeyChanged; the lookup fields, imagenPorDefecto and monedaDesc are left null by
            // this constructor.
            this.codEmpresa = codEmpresa;
            this.contadorGI = contadorGI;
            this.contReservas = contReservas;
            this.denominacion = denominacion;
            this.nroLineasCabecera = nroLineasCabecera;
            this.datosFiscalesFactura = datosFiscalesFactura;
            this.nroCopias = nroCopias;
            this.domicilio = domicilio;
            this.codPostal = codPostal;
            this.cif = cif;
            this.telefono = telefono;
            this.fax = fax;
            this.eMail = eMail;
            this.serialConfiguracionCta = serialConfiguracionCta;
            this.serialConfiguracionCPagos = serialConfiguracionCPagos;
            this.notario = notario;
            this.codPostalNotario = codPostalNotario;
            this.fechaConstitucion = fechaConstitucion;
            this.nroProtocolo = nroProtocolo;
            this.registroMercantil = registroMercantil;
            this.ivaNormal = ivaNormal;
            this.ivaReducido = ivaReducido;
            this.cambioEuro = cambioEuro;
            this.promocionVentas = promocionVentas;
            this.apoderadoPorDefecto = apoderadoPorDefecto;
            this.empresaApoderado = empresaApoderado;
            this.rojo = rojo;
            this.verde = verde;
            this.azul = azul;
            this.contAlbaranesVta = contAlbaranesVta;
            this.contAlbaranDeCompra = contAlbaranDeCompra;
            this.mesPetDeclRenta = mesPetDeclRenta;
            this.mesesPreavisoFinContrato = mesesPreavisoFinContrato;
            this.mesesPreavisoActRenta = mesesPreavisoActRenta;
            this.ctaClienteAlquiler = ctaClienteAlquiler;
            this.contadorPedidos = contadorPedidos;
            this.cuentaCliente = cuentaCliente;
            this.contabilizacionEscrituras = contabilizacionEscrituras;
            this.logotipoEnInformesSN = logotipoEnInformesSN;
            this.contVtaInmovilizado = contVtaInmovilizado;
            this.gastosDePersonal = gastosDePersonal;
            this.codigoArticulo = codigoArticulo;
            this.paisDeEmpresa = paisDeEmpresa;
            this.ultPrecioCompraArtProve = ultPrecioCompraArtProve;
            this.emcGPse = emcGPse;
            this.emdGPse = emdGPse;
            this.emcGPsa = emcGPsa;
            this.emdGPsa = emdGPsa;
            this.calEfect = calEfect;
            this.cvEfect = cvEfect;
            this.monedaLegal = monedaLegal;


            // Inicializar hijos
            this.delegaciones = new BusinessContainer<Delegacion>();
            // This constructor takes no child data, so all four containers start empty even when
            // every scalar comes from the query.
            this.series = new BusinessContainer<Serie>();
            this.archivos = new BusinessContainer<ArchivoEmpresa>();
            this.imagenes = new BusinessContainer<ArchivoEmpresa>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Propiedad: CODEMP
        /// Campo obligatorio.
        /// El Código no puede quedar en blanco.
        /// El largo no puede superar 10 caracteres.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember(Name = "CompanyCode", Order = 10)]
        public string CodEmpresa
        {
            get { return this.codEmpresa; }
            set
            {
                // String inequality compares by value, so assigning the same text again neither
                // sets IsKeyChanged nor marks Modified; only a real change of the code does both,
                // with IsKeyChanged set before the state change is reported.
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }

        /// <summary>
        /// Propiedad: Contador
        /// El valor máximo es 9999999999.
        /// </summary>
        [ValidateMaxValue(9999999999.0, "El valor máximo es 9999999999.")]
        public Int64 ContadorGI
        {
            get { return this.contadorGI; }
            set
            {
                // The setter stores any value without checking the ValidateMaxValue limit; for
                // example 12000000000 is accepted and marked Modified, and the 9999999999 ceiling
                // is left to the attribute.
                if (this.contadorGI != value)
                {
                    this.contadorGI = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContadorGI");
                }
            }
        }

        /// <summary>
        /// Propiedad: ContReservas
        /// El valor máximo es 9999999999.
        /// </summary>
        [ValidateMaxValue(9999999999.0, "El valor máximo es 9999999999.")]
        public Int64 ContReservas
        {
            get { return this.contReservas; }
            set
            {
                // ContadorGI and ContReservas carry no DataMember attribute, and because the class
                // uses DataContract only members marked DataMember are serialized, so these two
                // values do not travel with a serialized company.
                if (this.contReservas != value)
                {
                    this.contReservas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContReservas");
                }
            }
        }

        /// <summary>
        /// Propiedad: DENOMINAC
        /// El largo no puede superar 255 caracteres.
        /// </summary>
        [DataMember(Name = "Description", Order = 20)]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Denominacion
        {
            get { return this.denominacion; }
            set
            {
                if (this.denominacion != value)
                {
                    // Besides marking Modified, a change of name raises a change notice under the
                    // name EmpresaToString so listeners of that name re-read it; Titulo and
                    // NombreCompuesto also read Denominacion but get no notice of their own here.
                    this.denominacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Denominacion");
                    OnPropertyChanged("EmpresaToString");
                }
            }
        }

        /// <summary>
        /// Propiedad: NUMLINSCAB
        /// El valor máximo es 999.
        /// </summary>
        [ValidateMaxValue(999.0, "El valor máximo es 999.")]
        public Int32 NroLineasCabecera
        {
            get { return this.nroLineasCabecera; }
            set
            {
                // A count kept to three digits by the attribute; the setter itself accepts
                // negatives or values above 999 and marks them Modified.
                if (this.nroLineasCabecera != value)
                {
                    this.nroLineasCabecera = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLineasCabecera");
                }
            }
        }

        /// <summary>
        /// Propiedad: DATFISFAC
        /// El largo no puede superar 1 caracteres.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string DatosFiscalesFactura
        {
            get { return this.datosFiscalesFactura; }
            set
            {
                // The one-character limit is declared only by the attribute; a longer string such
                // as "SN" is still stored and reported as Modified by this setter.
                if (this.datosFiscalesFactura != value)
                {
                    this.datosFiscalesFactura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DatosFiscalesFactura");
                }
            }
        }

        /// <summary>
        /// Propiedad: NUMCOPIAS
        /// El valor máximo es 99.
        /// </summary>
        [ValidateMaxValue(99.0, "El valor máximo es 99.")]
        public Int32 NroCopias
        {
            get { return this.nroCopias; }
            set
            {
                if (this.nroCopias != value)
                {
                    this.nroCopias = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroCopias");
                }
            }
        }

        /// <summary>
        /// Propiedad: DOMICILIO
        /// El largo no puede superar 255 caracteres.
        /// </summary>
        [DataMember(Name = "Address", Order = 30)]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string Domicilio
        {
            get { return this.domicilio; }
            set
            {
                // Besides its own serialization as Address, this value is copied into the
                // Direccion of the main delegation that asignarDatosPorDefecto creates.
                if (this.domicilio != value)
                {
                    this.domicilio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Domicilio");
                }
            }
        }

        /// <summary>
        /// Propiedad: CODPOSTAL
        /// El valor máximo es 9999999999.
        /// </summary>
        [DataMember(Name = "PostalCodeId", Order = 40)]
        [ValidateMaxValue(9999999999.0, "El valor máximo es 9999999999.")]
        public Int64 CodPostal
        {
            get { return this.codPostal; }
            set
            {
                // Numeric postal code, separate from the string CodigoPostal lookup property;
                // asignarDatosPorDefecto copies this number into the main delegation's
                // CodigoPostal.
                if (this.codPostal != value)
                {
                    this.codPostal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
                }
            }
        }

        /// <summary>
        /// Propiedad: CIF
        /// El largo no puede superar 100 caracteres.
        /// </summary>
        [DataMember(Name = "CompanyId", Order = 50)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Cif
        {
            get { return this.cif; }
            set
            {
                // Serialized under the contract name CompanyId; the 100-character limit comes from
                // the attribute only.
                if (this.cif != value)
                {
                    this.cif = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Cif");
                }
            }
        }

        /// <summary>
        /// Propiedad: TELEFONO
        /// El largo no puede superar 50 caracteres.
        /// </summary>
        [DataMember(Name = "Telephone", Order = 60)]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Telefono
        {
            get { return this.telefono; }
            set
            {
                if (this.telefono != value)
                {
                    this.telefono = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }

        /// <summary>
        /// Propiedad: FAX
        /// El largo no puede superar 50 caracteres.
        /// </summary>
        [DataMember(Name = "Fax", Order = 70)]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Fax
        {
            get { return this.fax; }
            set
            {
                if (this.fax != value)
                {
                    this.fax = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fax");
                }
            }
        }

        /// <summary>
        /// Propiedad: EMAIL
        /// El largo no puede superar 50 caracteres.
        /// </summary>
        [DataMember(Name = "Email", Order = 80)]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string EMail
        {
            get { return this.eMail; }
            set
            {
                // Like the other contact fields, this setter does no format check on the address
                // text; only the 50-character attribute limit applies at validation.
                if (this.eMail != value)
                {
                    this.eMail = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EMail");
                }
            }
        }

        /// <summary>
        /// Propiedad: SERIALCNF_CTA
        /// El valor máximo es 99.
        /// </summary>
        [ValidateMaxValue(99.0, "El valor máximo es 99.")]
        public Int32 SerialConfiguracionCta
        {
            get { return this.serialConfiguracionCta; }
            set
            {
                // Both configuration serials share the two-digit ceiling of 99 declared by their
                // attributes; the setters store whatever they receive.
                if (this.serialConfiguracionCta != value)
                {
                    this.serialConfiguracionCta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerialConfiguracionCta");
                }
            }
        }

        /// <summary>
        /// Propiedad: SERIALCNF_CPAGOS
        /// El valor máximo es 99.
        /// </summary>
        [ValidateMaxValue(99.0, "El valor máximo es 99.")]
        public Int32 SerialConfiguracionCPagos
        {
            get { return this.serialConfiguracionCPagos; }
            set
            {
                if (this.serialConfiguracionCPagos != value)
                {
                    this.serialConfiguracionCPagos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SerialConfiguracionCPagos");
                }
            }
        }

        /// <summary>
        /// Propiedad: NOTARIO
        /// El largo no puede superar 60 caracteres.
        /// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string Notario
        {
            get { return this.notario; }
            set
            {
                if (this.notario != value)
                {
                    this.notario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Notario");
                }
            }
        }

        /// <summary>
        /// Propiedad: CP_NOTARIO
        /// El valor máximo es 9999999999.
        /// </summary>
        [ValidateMaxValue(9999999999.0, "El valor máximo es 9999999999.")]
        public Int64 CodPostalNotario
        {
            get { return this.codPostalNotario; }
            set
            {
                if (this.codPostalNotario != value)
                {
                    this.codPostalNotario = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostalNotario");
                }
            }
        }

        /// <summary>
        /// Propiedad: F_CONSTITUCION
        /// </summary>
        public DateTime FechaConstitucion
        {
            get { return this.fechaConstitucion; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind does not mark the company Modified.
                if (this.fechaConstitucion != value)
                {
                    this.fechaConstitucion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaConstitucion");
                }
            }
        }

        /// <summary>
        /// Propiedad: NUM_PROTOCOLO
        /// El largo no puede superar 10 caracteres.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string NroProtocolo
        {
            get { return this.nroProtocolo; }
            set
            {
                if (this.nroProtocolo != value)
                {
                    this.nroProtocolo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroProtocolo");
                }
            }
        }

        /// <summary>
        /// Propiedad: REG_MERCANTIL
        /// El largo no puede superar 1000 dígitos.
        /// </summary>
        [ValidateMaxLength(1000, "El largo no puede superar 1000 dígitos.")]
        public string RegistroMercantil
        {
            get { return this.registroMercantil; }
            set
            {
                if (this.registroMercantil != value)
                {
                    this.registroMercantil = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RegistroMercantil");
                }
            }
        }

        /// <summary>
        /// Propiedad: IVA_NORMAL
        /// El largo no puede superar 2 caracteres.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IvaNormal
        {
            get { return this.ivaNormal; }
            set
            {
                // The normal and reduced rate codes are each limited to two characters by their
                // attributes; they are stored as text, not as numeric rates.
                if (this.ivaNormal != value)
                {
                    this.ivaNormal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IvaNormal");
                }
            }
        }

        /// <summary>
        /// Propiedad: IVA_REDUC
        /// El largo no puede superar 2 caracteres.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string IvaReducido
        {
            get { return this.ivaReducido; }
            set
            {
                if (this.ivaReducido != value)
                {
                    this.ivaReducido = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IvaReducido");
                }
            }
        }

        /// <summary>
        /// Propiedad: CAMBIOEURO
        /// El valor máximo es number(17.3).
        /// </summary>
        [ValidateMaxValue(100000000000000000.0, "El valor máximo es number(17.3).")]
        public decimal CambioEuro
        {
            get { return this.cambioEuro; }
            set
            {
                // Decimal comparison is by value, so 1.0m and 1.000m count as equal and assigning
                // one over the other does not mark Modified.
                if (this.cambioEuro != value)
                {
                    this.cambioEuro = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CambioEuro");
                }
            }
        }

        /// <summary>
        /// Propiedad: PROMOCION_VTAS
        /// El largo no puede superar 4 caracteres.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string PromocionVentas
        {
            get { return this.promocionVentas; }
            set
            {
                if (this.promocionVentas != value)
                {
                    this.promocionVentas = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PromocionVentas");
                }
            }
        }

        /// <summary>
        /// Propiedad: APODERADO
        /// El largo no puede superar 15 caracteres.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string ApoderadoPorDefecto
        {
            get { return this.apoderadoPorDefecto; }
            set
            {
                if (this.apoderadoPorDefecto != value)
                {
                    // The default representative and its company code are kept as two independent
                    // strings; nothing in this class checks that they refer to each other.
                    this.apoderadoPorDefecto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ApoderadoPorDefecto");
                }
            }
        }

        /// <summary>
        /// Propiedad: empresa_APOD
        /// El largo no puede superar 10 caracteres.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string EmpresaApoderado
        {
            get { return this.empresaApoderado; }
            set
            {
                if (this.empresaApoderado != value)
                {
                    this.empresaApoderado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaApoderado");
                }
            }
        }

        /// <summary>
        /// Propiedad: ROJO
        /// El valor máximo es 999.
        /// </summary>
        [DataMember(Name = "Red", Order = 90)]
        [ValidateMaxValue(999.0, "El valor máximo es 999.")]
        public int Rojo
        {
            get { return this.rojo; }
            set
            {
                if (this.rojo != value)
                {
                    // The attribute allows up to 999, but ColorEmpresa caps each component at 255,
                    // so Rojo = 400 is stored and serialized as 400 yet draws as 255.
                    this.rojo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Rojo");
                }
            }
        }

        /// <summary>
        /// Propiedad: VERDE
        /// El valor máximo es 999.
        /// </summary>
        [DataMember(Name = "Green", Order = 100)]
        [ValidateMaxValue(999.0, "El valor máximo es 999.")]
        public int Verde
        {
            get { return this.verde; }
            set
            {
                if (this.verde != value)
                {
                    this.verde = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Verde");
                }
            }
        }

        /// <summary>
        /// Propiedad: AZUL
        /// El valor máximo es 999.
        /// </summary>
        [DataMember(Name = "Blue", Order = 110)]
        [ValidateMaxValue(999.0, "El valor máximo es 999.")]
        public int Azul
        {
            get { return this.azul; }
            set
            {
                if (this.azul != value)
                {
                    this.azul = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Azul");
                }
            }
        }

        /// <summary>
        /// Propiedad: CONT_ALBANES_VTA
        /// El valor máximo es number(18.0).
        /// </summary>
        [ValidateMaxValue(1000000000000000000.0, "El valor máximo es number(18.0).")]
        public Int64 ContAlbaranesVta
        {
            get { return this.contAlbaranesVta; }
            set
            {
                // The limit of 10^18 fits inside Int64, whose maximum is about 9.22 × 10^18, so
                // every value the attribute accepts can be held in the field.
                if (this.contAlbaranesVta != value)
                {
                    this.contAlbaranesVta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContAlbaranesVta");
                }
            }
        }

        /// <summary>
        /// Propiedad: CONT_ALBAN_COMPRA
        /// El valor máximo es number(18.0).
        /// </summary>
        [ValidateMaxValue(1000000000000000000.0, "El valor máximo es number(18.0).")]
        public Int64 ContAlbaranDeCompra
        {
            get { return this.contAlbaranDeCompra; }
            set
            {
                if (this.contAlbaranDeCompra != value)
                {
                    this.contAlbaranDeCompra = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContAlbaranDeCompra");
                }
            }
        }

        /// <summary>
        /// Propiedad: MES_PET_DECLRENTA
        /// El valor máximo es 99.
        /// </summary>
        [ValidateMaxValue(99.0, "El valor máximo es 99.")]
        public Int32 MesPetDeclRenta
        {
            get { return this.mesPetDeclRenta; }
            set
            {
                if (this.mesPetDeclRenta != value)
                {
                    this.mesPetDeclRenta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MesPetDeclRenta");
                }
            }
        }

        /// <summary>
        /// Propiedad: MESES_FIN_CONTRATO
        /// El valor máximo es 9.
        /// </summary>
        [ValidateMaxValue(9.0, "El valor máximo es 9.")]
        public Int32 MesesPreavisoFinContrato
        {
            get { return this.mesesPreavisoFinContrato; }
            set
            {
                if (this.mesesPreavisoFinContrato != value)
                {
                    // The single-digit ceiling of 9 months comes from the attribute; no minimum is
                    // declared, so a negative number would be stored and pass that maximum check.
                    this.mesesPreavisoFinContrato = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MesesPreavisoFinContrato");
                }
            }
        }

        /// <summary>
        /// Propiedad: MESES_ACT_RENTA
        /// El valor máximo es 9.
        /// </summary>
        [ValidateMaxValue(9.0, "El valor máximo es 9.")]
        public Int32 MesesPreavisoActRenta
        {
            get { return this.mesesPreavisoActRenta; }
            set
            {
                if (this.mesesPreavisoActRenta != value)
                {
                    this.mesesPreavisoActRenta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MesesPreavisoActRenta");
                }
            }
        }

        /// <summary>
        /// Propiedad: CTACLI_ALQUILER
        /// El largo no puede superar 4 caracteres.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CtaClienteAlquiler
        {
            get { return this.ctaClienteAlquiler; }
            set
            {
                if (this.ctaClienteAlquiler != value)
                {
                    this.ctaClienteAlquiler = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CtaClienteAlquiler");
                }
            }
        }

        /// <summary>
        /// Propiedad: CONTADOR_PEDIDOS
        /// El valor máximo es 9999999999.
        /// </summary>
        [ValidateMaxValue(9999999999.0, "El valor máximo es 9999999999.")]
        public Int64 ContadorPedidos
        {
            get { return this.contadorPedidos; }
            set
            {
                if (this.contadorPedidos != value)
                {
                    // Order counter kept to ten digits by its attribute; like the other counters
                    // it is not serialized because it has no DataMember.
                    this.contadorPedidos = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContadorPedidos");
                }
            }
        }

        /// <summary>
        /// Propiedad: CUENTA_CLIENTE
        /// El largo no puede superar 4 caracteres.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CuentaCliente
        {
            get { return this.cuentaCliente; }
            set
            {
                if (this.cuentaCliente != value)
                {
                    this.cuentaCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CuentaCliente");
                }
            }
        }

        /// <summary>
        /// Propiedad: CONTABILIZAC_ESCRITURAS
        /// El largo no puede superar 4 caracteres.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string ContabilizacionEscrituras
        {
            get { return this.contabilizacionEscrituras; }
            set
            {
                if (this.contabilizacionEscrituras != value)
                {
                    this.contabilizacionEscrituras = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContabilizacionEscrituras");
                }
            }
        }

        /// <summary>
        /// Propiedad: LOGOTIPOENINFORMESSN
        /// El largo no puede superar 4 caracteres.
        /// </summary>
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string LogotipoEnInformesSN
        {
            get { return this.logotipoEnInformesSN; }
            set
            {
                if (this.logotipoEnInformesSN != value)
                {
                    // A short text flag up to four characters; its content is not interpreted
                    // anywhere in this class.
                    this.logotipoEnInformesSN = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "LogotipoEnInformesSN");
                }
            }
        }

        /// <summary>
        /// Propiedad: CONT_VTA_INMOVILIZ
        /// El valor máximo es number(15.0).
        /// </summary>
        [ValidateMaxValue(10000000000000000.0, "El valor máximo es number(15.0).")]
        public Int64 ContVtaInmovilizado
        {
            get { return this.contVtaInmovilizado; }
            set
            {
                if (this.contVtaInmovilizado != value)
                {
                    this.contVtaInmovilizado = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContVtaInmovilizado");
                }
            }
        }

        /// <summary>
        /// Propiedad: GASTOS_DE_PERSONAL
        /// El largo no puede superar 1 caracteres.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string GastosDePersonal
        {
            get { return this.gastosDePersonal; }
            set
            {
                if (this.gastosDePersonal != value)
                {
                    this.gastosDePersonal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "GastosDePersonal");
                }
            }
        }

        /// <summary>
        /// Propiedad: CODIGOARTICULO
        /// El largo no puede superar 15 caracteres.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CodigoArticulo
        {
            get { return this.codigoArticulo; }
            set
            {
                if (this.codigoArticulo != value)
                {
                    this.codigoArticulo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoArticulo");
                }
            }
        }

        /// <summary>
        /// Propiedad: COUNTRY
        /// El largo no puede superar 10 caracteres.
        /// </summary>
        [DataMember(Name = "CompanyCountry", Order = 120)]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string PaisDeEmpresa
        {
            get { return this.paisDeEmpresa; }
            set
            {
                if (this.paisDeEmpresa != value)
                {
                    // A change of country code also raises the PaisToString notice, because that
                    // property is rebuilt from paisDeEmpresa on every read.
                    this.paisDeEmpresa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PaisDeEmpresa");
                    OnPropertyChanged("PaisToString");
                }
            }
        }

        /// <summary>
        /// Propiedad: ULTPRECIOCOMPRAARTPROVE
        /// El largo no puede superar 1 caracteres.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string UltPrecioCompraArtProve
        {
            get { return this.ultPrecioCompraArtProve; }
            set
            {
                if (this.ultPrecioCompraArtProve != value)
                {
                    this.ultPrecioCompraArtProve = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltPrecioCompraArtProve");
                }
            }
        }

        /// <summary>
        /// Propiedad: EMCGPSE
        /// El largo no puede superar 15 caracteres.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string EmcGPse
        {
            get { return this.emcGPse; }
            set
            {
                if (this.emcGPse != value)
                {
                    // The four EmcGPse/EmdGPse/EmcGPsa/EmdGPsa values are stored as independent
                    // strings with limits of 15 and 60 characters; this class never reads them
                    // besides Copy.
                    this.emcGPse = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmcGPse");
                }
            }
        }

        /// <summary>
        /// Propiedad: EMDGPSE
        /// El largo no puede superar 60 caracteres.
        /// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string EmdGPse
        {
            get { return this.emdGPse; }
            set
            {
                if (this.emdGPse != value)
                {
                    this.emdGPse = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmdGPse");
                }
            }
        }

        /// <summary>
        /// Propiedad: EMCGPSA
        /// El largo no puede superar 15 caracteres.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string EmcGPsa
        {
            get { return this.emcGPsa; }
            set
            {
                if (this.emcGPsa != value)
                {
                    this.emcGPsa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmcGPsa");
                }
            }
        }

        /// <summary>
        /// Propiedad: EMDGPSA
        /// El largo no puede superar 60 caracteres.
        /// </summary>
        [ValidateMaxLength(60, "El largo no puede superar 60 caracteres.")]
        public string EmdGPsa
        {
            get { return this.emdGPsa; }
            set
            {
                if (this.emdGPsa != value)
                {
                    this.emdGPsa = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmdGPsa");
                }
            }
        }

        /// <summary>
        /// Propiedad: CAL_EFECT
        /// El largo no puede superar 15 caracteres.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CalEfect
        {
            get { return this.calEfect; }
            set
            {
                if (this.calEfect != value)
                {
                    this.calEfect = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CalEfect");
                }
            }
        }

        /// <summary>
        /// Propiedad: CV_EFECT
        /// El largo no puede superar 15 caracteres.
        /// </summary>
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CvEfect
        {
            get { return this.cvEfect; }
            set
            {
                if (this.cvEfect != value)
                {
                    this.cvEfect = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CvEfect");
                }
            }
        }

        /// <summary>
        /// Propiedad: MONEDA_LEGAL
        /// El largo no puede superar 5 caracteres.
        /// </summary>
        [DataMember(Name = "LegalCurrency", Order = 130)]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string MonedaLegal
        {
            get { return this.monedaLegal; }
            set
            {
                if (this.monedaLegal != value)
                {
                    // A change of currency code raises the MonedaToString notice, since that
                    // string is built from monedaLegal together with monedaDesc.
                    this.monedaLegal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaLegal");
                    OnPropertyChanged("MonedaToString");
                }
            }
        }

        /// <summary>
        /// Backing store for Titulo; the getter recomputes and overwrites it on every read.
        /// </summary>
        private string _Titulo = string.Empty;

        /// <summary>
        /// Devuelve la Denominación de la Empresa seguida de su código, si ésta se encuentra en blanco devuelve '&lt;Nombre&gt;'
        /// </summary>
        public string Titulo{
            get
            {
                // Blank names after trimming give "<Nombre>"; otherwise the name is followed by
                // the code in brackets, so Denominacion "Norte" and CodEmpresa "E01" give "Norte
                // [E01]".
                if (string.IsNullOrEmpty(Denominacion.Trim()))
                    _Titulo = "<Nombre>";
                else
                    _Titulo = Denominacion + " [" + CodEmpresa + "]";
                return _Titulo;
            }
            set{ _Titulo = value; }
        }

        private string _NombreCompuesto = string.Empty;

        /// <summary>
        /// Always builds "name [code]" with no blank check, so an empty Denominacion with
        /// CodEmpresa "E01" yields " [E01]"; the backing field is overwritten on each read.
        /// </summary>
        public string NombreCompuesto
        {
            get
            {
                _NombreCompuesto = Denominacion + " [" + CodEmpresa + "]"; return _NombreCompuesto; 
            }
            set{ _NombreCompuesto = value; }
        }

        #endregion

        #region Access Child Properties

        /// <summary>
        /// The child setters swap the whole container without calling ChangePersistenceState;
        /// orders of 1000 and up place the children after every scalar member in the serialized
        /// contract.
        /// </summary>
        [DataMember(Name = "Locations", Order = 1000)]
        public BusinessContainer<Delegacion> Delegaciones
        {
            get { return delegaciones; }
            set { this.delegaciones = value; }
        }

        [DataMember(Name = "InvoiceSeries", Order = 1010)]
        public BusinessContainer<Serie> Series
        {
            get { return series; }
            set { this.series = value; }
        }

        [DataMember(Name = "Documents", Order = 1030)]
        public BusinessContainer<ArchivoEmpresa> Archivos
        {
            get { return archivos; }
            set { this.archivos = value; }
        }

        /// <summary>
        /// The contract orders Images at 1020 and Documents at 1030, so images are serialized
        /// before documents even though Archivos is declared first.
        /// </summary>
        [DataMember(Name = "Images", Order = 1020)]
        public BusinessContainer<ArchivoEmpresa> Imagenes
        {
            get { return imagenes; }
            set { this.imagenes = value; }
        }
        #endregion

        /// <summary>
        /// Valida la información de la entidad actual y sus hijos.
        /// </summary>
        /// <returns>true si no ha ocurrido ningún error.</returns>
        public override bool IsValid()
        {
            // Every Delegacion and Serie child runs its own IsValid with no early exit, so each
            // child is checked even after one has failed; Archivos and Imagenes take no part in
            // this check.
            bool ok = true;

            foreach (Delegacion child in this.Delegaciones)
                if (!child.IsValid())
                    ok = false;

            foreach (Serie child in this.Series)
                if (!child.IsValid())
                    ok = false;

            // The company's own validation runs last, after the children; the result is true only
            // when the base check and all checked children succeed.
            if (base.IsValid())
                return ok;
            else
                return false;
        }

        /// <summary>
        /// Comparador de objetos de negocio
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is EmpresaBCtl))
                return false;
            return this.CodEmpresa.Equals(((EmpresaBCtl)obj).CodEmpresa);
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException if objBO is not an Empresa; copying goes
            // through the properties, so each value that differs marks this object Modified, a
            // different code sets IsKeyChanged, and copying from an identical company changes no
            // state.
            Empresa data = (Empresa)objBO;
            this.CodEmpresa = data.CodEmpresa;
            this.ContadorGI = data.ContadorGI;
            this.ContReservas = data.ContReservas;
            this.Denominacion = data.Denominacion;
            this.NroLineasCabecera = data.NroLineasCabecera;
            this.DatosFiscalesFactura = data.DatosFiscalesFactura;
            this.NroCopias = data.NroCopias;
            this.Domicilio = data.Domicilio;
            this.CodPostal = data.CodPostal;
            this.Cif = data.Cif;
            this.Telefono = data.Telefono;
            this.Fax = data.Fax;
            this.EMail = data.EMail;
            this.SerialConfiguracionCta = data.SerialConfiguracionCta;
            this.SerialConfiguracionCPagos = data.SerialConfiguracionCPagos;
            this.Notario = data.Notario;
            this.CodPostalNotario = data.CodPostalNotario;
            this.FechaConstitucion = data.FechaConstitucion;
            this.NroProtocolo = data.NroProtocolo;
            this.RegistroMercantil = data.RegistroMercantil;
            this.IvaNormal = data.IvaNormal;
            this.IvaReducido = data.IvaReducido;
            this.CambioEuro = data.CambioEuro;
            this.PromocionVentas = data.PromocionVentas;
            // This line copies ApoderadoPorDefecto through the property, like every other scalar
            // line in this method.
            this.ApoderadoPorDefecto = data.ApoderadoPorDefecto;
            this.EmpresaApoderado = data.EmpresaApoderado;
            this.Rojo = data.Rojo;
            this.Verde = data.Verde;
            this.Azul = data.Azul;
            this.ContAlbaranesVta = data.ContAlbaranesVta;
            this.ContAlbaranDeCompra = data.ContAlbaranDeCompra;
            this.MesPetDeclRenta = data.MesPetDeclRenta;
            this.MesesPreavisoFinContrato = data.MesesPreavisoFinContrato;
            this.MesesPreavisoActRenta = data.MesesPreavisoActRenta;
            this.CtaClienteAlquiler = data.CtaClienteAlquiler;
            this.ContadorPedidos = data.ContadorPedidos;
            this.CuentaCliente = data.CuentaCliente;
            this.ContabilizacionEscrituras = data.ContabilizacionEscrituras;
            this.LogotipoEnInformesSN = data.LogotipoEnInformesSN;
            this.ContVtaInmovilizado = data.ContVtaInmovilizado;
            this.GastosDePersonal = data.GastosDePersonal;
            this.CodigoArticulo = data.CodigoArticulo;
            // PaisDeEmpresa is copied before NomPaisEmpresa, so the PaisToString notice it raises
            // fires while nomPaisEmpresa still holds this object's old name.
            this.PaisDeEmpresa = data.PaisDeEmpresa;
            this.UltPrecioCompraArtProve = data.UltPrecioCompraArtProve;
            this.EmcGPse = data.EmcGPse;
            this.EmdGPse = data.EmdGPse;
            this.EmcGPsa = data.EmcGPsa;
            this.EmdGPsa = data.EmdGPsa;
            this.CalEfect = data.CalEfect;
            this.CvEfect = data.CvEfect;
            this.MonedaLegal = data.MonedaLegal;
            // MonedaDesc and the name lookups are copied through setters that do not mark
            // Modified; since MonedaLegal was copied just before, its MonedaToString notice fired
            // with the old monedaDesc still in place.
            this.MonedaDesc = data.MonedaDesc;
            this.NomPaisEmpresa = data.NomPaisEmpresa;
            this.NomPoblacionEmpresa = data.NomPoblacionEmpresa;

            // Copiar hijos
            this.Series = new VelvoRia.Core.BusinessContainer<Serie>();
            // Children are deep copied: each source child goes into a new object through its own
            // Copy and is added to a fresh container that replaces the old one, so no child object
            // is shared with data and the previous containers keep their old items.
            Serie childSerie;
            foreach (Serie child in data.Series)
            {
                childSerie = new Serie();
                childSerie.Copy(child);
                this.Series.Add(childSerie);
            }
            // Delegations are rebuilt the same way; their codes come over as copied by
            // Delegacion.Copy, so getNextDelegacCod afterwards continues from the source's highest
            // code.
            this.Delegaciones = new VelvoRia.Core.BusinessContainer<Delegacion>();
            Delegacion childDelegacion;
            foreach (Delegacion child in data.Delegaciones)
            {
                childDelegacion = new Delegacion();
                childDelegacion.Copy(child);
                this.Delegaciones.Add(childDelegacion);
            }

            // Documents and images both hold ArchivoEmpresa objects and are copied into two
            // separate fresh containers, keeping the two lists apart.
            this.Archivos = new VelvoRia.Core.BusinessContainer<ArchivoEmpresa>();
            ArchivoEmpresa childArchivoEmpresa;
            foreach (ArchivoEmpresa child in data.Archivos)
            {
                childArchivoEmpresa = new ArchivoEmpresa();
                childArchivoEmpresa.Copy(child);
                this.Archivos.Add(childArchivoEmpresa);
            }
            this.Imagenes = new VelvoRia.Core.BusinessContainer<ArchivoEmpresa>();
            ArchivoEmpresa childImagene;
            foreach (ArchivoEmpresa child in data.Imagenes)
            {
                childImagene = new ArchivoEmpresa();
                childImagene.Copy(child);
                this.Imagenes.Add(childImagene);
            }

        }

        /// <summary>
        /// Propiedad: readonly_País_CodigoPais
        /// </summary>
        [DataMember(Name = "readonly_CountryAndCountryCode", Order = 140)]
        public string Pais_CodigoPais
        {

            get
            {
                // Null and empty both become "", so the result is always "name [code]":
                // nomPaisEmpresa "España" with codigopais "ES" gives "España [ES]", and with both
                // unset gives " []".
                string _codigoPaisTmp = "";
                if (codigopais == "" || codigopais == null)
                    _codigoPaisTmp = "";
                else
                    _codigoPaisTmp = codigopais.ToString();

                string _nomPaisEmpresaTmp = "";
                if (nomPaisEmpresa == "" || nomPaisEmpresa == null)
                    _nomPaisEmpresaTmp = "";
                else
                    _nomPaisEmpresaTmp = nomPaisEmpresa.ToString();

                // The result is stored in _pais_codigopais before being returned, which is the
                // same field the setter writes.
                _pais_codigopais = _nomPaisEmpresaTmp + " [" + _codigoPaisTmp + "]";
                return _pais_codigopais;
            }
            set
            {
                _pais_codigopais = value;
            }
        }

        /// <summary>
        /// Propiedad: readonly_Provincia_Código Provincia
        /// </summary>
        [DataMember(Name = "readonly_StateAndStateCode", Order = 150)]
        public string Provincia_CodigoProvincia
        {

            get
            {
                // Province name and code are combined like the country: "Madrid" with "28" gives
                // "Madrid [28]", a missing code gives "Madrid []", and both missing give " []".
                string _codigoProvinciaTmp = "";
                if (codigoprovincia == "" || codigoprovincia == null)
                    _codigoProvinciaTmp = "";
                else
                    _codigoProvinciaTmp = codigoprovincia.ToString();

                string _nomProvinciaEmpresaTmp = "";
                if (nomProvinciaEmpresa == "" || nomProvinciaEmpresa == null)
                    _nomProvinciaEmpresaTmp = "";
                else
                    _nomProvinciaEmpresaTmp = nomProvinciaEmpresa.ToString();

                _provincia_codigoprovincia = _nomProvinciaEmpresaTmp + " [" + _codigoProvinciaTmp + "]";
                return _provincia_codigoprovincia;
            }
            set
            {
                _provincia_codigoprovincia = value;
            }
        }

        /// <summary>
        /// Propiedad: Cod postal
        /// </summary>
        [DataMember(Name = "PostalCode", Order = 160)]
        public string CodigoPostal
        {
            get { return this.codigoPostal; }
            set
            {
                // Unlike the table-backed properties, this setter only stores the value and makes
                // no ChangePersistenceState call, so it never marks the company Modified.
                if (this.codigoPostal != value)
                {
                    this.codigoPostal = value;
                }
            }
        }

        /// <summary>
        /// Propiedad: Población
        /// </summary>
        [DataMember(Name = "City", Order = 170)]
        public string NomPoblacionEmpresa
        {
            get { return this.nomPoblacionEmpresa; }
            set
            {
                // City name is descriptive only; it is carried by Copy but changing it leaves the
                // persistence state untouched.
                if (this.nomPoblacionEmpresa != value)
                {
                    this.nomPoblacionEmpresa = value;
                }
            }
        }

        /// <summary>
        /// Propiedad: Código Provincia
        /// </summary>
        [DataMember(Name = "ProvinceCode", Order = 180)]
        public string CodigoProvincia
        {
            get { return this.codigoprovincia; }
            set
            {
                if (this.codigoprovincia != value)
                {
                    this.codigoprovincia = value;
                }
            }
        }

        /// <summary>
        /// Propiedad: Provincia
        /// </summary>
        [DataMember(Name = "ProvinceDescripcion", Order = 190)]
        public string NomProvinciaEmpresa
        {
            get { return this.nomProvinciaEmpresa; }
            set
            {
                if (this.nomProvinciaEmpresa != value)
                {
                    this.nomProvinciaEmpresa = value;
                }
            }
        }

        /// <summary>
        /// Propiedad: Código País
        /// </summary>
        [DataMember(Name = "CountryCode", Order = 200)]
        public string CodigoPais
        {
            get { return this.codigopais; }
            set
            {
                if (this.codigopais != value)
                {
                    this.codigopais = value;
                }
            }
        }

        /// <summary>
        /// Propiedad: Pais
        /// </summary>
        [DataMember(Name = "CountryName", Order = 210)]
        public string NomPaisEmpresa
        {
            get { return this.nomPaisEmpresa; }
            set
            {
                // Assigned without any equality check or notice, so setting the country name
                // neither marks Modified nor raises PaisToString.
                this.nomPaisEmpresa = value;
            }
        }

        /// <summary>
        /// Currency description that MonedaToString pairs with MonedaLegal; it is serialized as
        /// CurrencyDescription and does not affect persistence state.
        /// </summary>
        [DataMember(Name = "CurrencyDescription", Order = 220)]
        public string MonedaDesc
        {
            get { return this.monedaDesc; }
            set { this.monedaDesc = value; }
        }

        /// <summary>
        /// Propiedad: ImagenPorDefecto
        /// </summary>
        [DataMember(Name = "DefaultImage", Order = 230)]
        public Byte[] ImagenPorDefecto
        {
            get { return this.imagenPorDefecto; }
            set
            {
                // Array inequality compares references, so editing bytes inside the current array
                // does not mark Modified, while assigning a new array with the same bytes does.
                if (this.imagenPorDefecto != value)
                {
                    this.imagenPorDefecto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
                }
            }
        }

        public string PaisToString
        {
            get
            {
                string toret = string.Empty;
                // Blank means empty or made only of spaces (only the space character is removed
                // before the test); "España" with "ES" gives "España [ES]", only "ES" gives
                // "[ES]", and a blank code gives "" even when a name is present.
                if (!string.IsNullOrEmpty(nomPaisEmpresa) && !nomPaisEmpresa.Replace(" ", "").Equals(string.Empty) &&
                    !string.IsNullOrEmpty(paisDeEmpresa) && !paisDeEmpresa.Replace(" ", "").Equals(string.Empty))
                    toret = nomPaisEmpresa + " [" + paisDeEmpresa + "]";
                else if (!string.IsNullOrEmpty(paisDeEmpresa) && !paisDeEmpresa.Replace(" ", "").Equals(string.Empty))
                    toret = "[" + paisDeEmpresa + "]";
                return toret;
            }
        }

        public string MonedaToString
        {
            get
            {
                string toret = string.Empty;
                // Same rules as PaisToString with currency fields: "Euro" with "EUR" gives "Euro
                // [EUR]", a blank description gives "[EUR]", and a blank monedaLegal gives ""
                // whatever the description holds.
                if (!string.IsNullOrEmpty(monedaDesc) && !monedaDesc.Replace(" ", "").Equals(string.Empty) &&
                    !string.IsNullOrEmpty(monedaLegal) && !monedaLegal.Replace(" ", "").Equals(string.Empty))
                    toret = monedaDesc + " [" + monedaLegal + "]";
                else if (!string.IsNullOrEmpty(monedaLegal) && !monedaLegal.Replace(" ", "").Equals(string.Empty))
                    toret = "[" + monedaLegal + "]";
                return toret;
            }
        }

        public System.Windows.Media.Color ColorEmpresa
        {
            get
            {
                // Alpha is fixed at 255 (fully opaque) and each component above 254 is capped to
                // 255; for Rojo 300, Verde 128 and Azul 255 the colour is A=255, R=255, G=128,
                // B=255.
                return System.Windows.Media.Color.FromArgb(255,
                    (byte)(Convert.ToByte(Rojo < 255 ? Rojo : 255)),
                    (byte)(Convert.ToByte(Verde < 255 ? Verde : 255)),
                    (byte)(Convert.ToByte(Azul < 255 ? Azul : 255)));
            }
        }

        public bool existeDelegacionPrincipal()
        {
            // Scans delegaciones until the first one whose Tipo is exactly "D", the value
            // asignarDatosPorDefecto gives the main delegation; the == comparison is ordinal and
            // case-sensitive, so "d" does not match, and an empty container gives false.
            bool toret = false;
            foreach (Delegacion item in this.delegaciones)
                if (item.Tipo == "D")
                {
                    toret = true;
                    break;
                }
            return toret;
        }

        /// <summary>
        /// Resetea todos los objetos de negocio
        /// </summary>
        public void setAllUnchanged()
        {
            // The company's state is assigned directly through PersistenceState rather than
            // ChangePersistenceState, so no property name is reported for this reset.
            this.PersistenceState = PersistenceStateEnum.Unchanged;
            foreach (Delegacion childDelegacion in this.Delegaciones)
            {
                // Delegations and series marked for deletion become Deleted instead of Unchanged
                // and stay in their containers; hasChanged does not count Deleted, so after this
                // call they no longer make the company look changed.
                if (childDelegacion.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                    childDelegacion.PersistenceState = PersistenceStateEnum.Unchanged;
                else
                    childDelegacion.PersistenceState = PersistenceStateEnum.Deleted;
            }
            foreach (Serie childSerie in this.Series)
            {
                if (childSerie.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                    childSerie.PersistenceState = PersistenceStateEnum.Unchanged;
                else
                    childSerie.PersistenceState = PersistenceStateEnum.Deleted;
            }

            // Unlike the two lists above, every document and image becomes Unchanged whatever its
            // previous state, including any that were marked for deletion.
            foreach (ArchivoEmpresa childArchivoEmpresa in this.Archivos)
            {
                childArchivoEmpresa.PersistenceState = PersistenceStateEnum.Unchanged;
            }
            foreach (ArchivoEmpresa childImagene in this.Imagenes)
            {
                childImagene.PersistenceState = PersistenceStateEnum.Unchanged;
            }
        }

        /// <summary>
        /// Siguiente código de delegación
        /// </summary>
        public int getNextDelegacCod()
        {
            // Returns one more than the highest delegation code, never below 1: codes 1, 4 and 2
            // give 5, an empty container gives 1, and codes that are all zero or negative also
            // give 1.
            int toret = 1;
            foreach (Delegacion child in Delegaciones)
            {
                if (child.Codigo >= toret)
                    toret = child.Codigo + 1;
            }
            return toret;
        }

        /// <summary>
        /// Asigna datos por defecto a la empresa
        /// </summary>
        public void asignarDatosPorDefecto()
        {
            // Defaults are added only to containers that exist and are empty, so a company that
            // already has series or delegations keeps them untouched and calling this twice adds
            // nothing more.
            if (this.Series != null && this.Series.Count == 0)
            {
                //Series por defecto
                Serie serieInicialNacional = new Serie();
                // The new series gets the company code, the fixed series "001", an invoice count
                // of 0 and type "I"; it is added with whatever persistence state Serie's
                // constructor gives it.
                serieInicialNacional.CodEmpresa = this.CodEmpresa;
                serieInicialNacional.SerieLibre = "001";
                serieInicialNacional.CantFacturas = 0;
                serieInicialNacional.TipoSerie = "I";

                this.Series.Add(serieInicialNacional);
            }
            if (this.Delegaciones != null && this.Delegaciones.Count == 0)
            {
                //Delegación por defecto
                Delegacion delegacionPrincipal = new Delegacion();
                delegacionPrincipal.CodigoEmpresa = this.CodEmpresa;
                // The container is still empty at this point, so getNextDelegacCod returns 1 for
                // the main delegation.
                delegacionPrincipal.Codigo = getNextDelegacCod();
                // The description is cut to 60 characters of the trimmed name: a 75-character name
                // keeps its first 60 characters after trimming, while a name of 60 or fewer
                // trimmed characters is copied untrimmed, surrounding spaces included.
                if (this.Denominacion.Trim().Length > 60)
                    delegacionPrincipal.Descripcion = this.Denominacion.Trim().Substring(0, 60);
                else
                    delegacionPrincipal.Descripcion = this.Denominacion;
                // The delegation takes the company's numeric postal code and address as they stand
                // when this runs; later edits to the company do not reach it.
                delegacionPrincipal.CodigoPostal = this.CodPostal;
                delegacionPrincipal.Direccion = this.Domicilio;
                // Type "D" is the marker existeDelegacionPrincipal looks for, so after this call
                // that method returns true.
                delegacionPrincipal.Tipo = "D"; //Delegación principal
                this.Delegaciones.Add(delegacionPrincipal);
            }
        }

        /// <summary>
        /// Indica si la empresa ha sido seleccionada para mostrarse en el dashboard por defecto
        /// </summary>
        public bool Sel
        {
            // Plain flag with no change tracking and no DataMember, so toggling it never marks the
            // company Modified and it is not part of the serialized contract.
            get
            {
                return this.porDefecto;
            }
            set
            {
                this.porDefecto = value;
            }
        }

        /// <summary>
        /// Comprueba si la Empresa ha variado o si alguno de sus datos hijos ha variado
        /// </summary>
        public bool hasChanged()
        {
            // The company itself counts as changed only when Modified or New; a company in
            // MarkedForDeletion or Deleted state falls through to the child checks.
            bool esImputacionesHijosConCambios = this.PersistenceState == PersistenceStateEnum.Modified ||
                this.PersistenceState == PersistenceStateEnum.New;
            if (!esImputacionesHijosConCambios)
            {
                foreach (Delegacion child in this.Delegaciones)
                {
                    // A child counts when it is Modified, New or MarkedForDeletion; Unchanged and
                    // Deleted children do not, and the loop stops at the first child that counts.
                    esImputacionesHijosConCambios = child.PersistenceState == PersistenceStateEnum.Modified ||
                        child.PersistenceState == PersistenceStateEnum.New ||
                        child.PersistenceState == PersistenceStateEnum.MarkedForDeletion;
                    if (esImputacionesHijosConCambios)
                        break;
                }
            }

            // Each later collection is scanned only while nothing has been found yet, so the
            // checks run in the order delegations, series, documents, images and stop at the first
            // hit.
            if (!esImputacionesHijosConCambios)
            {
                foreach (Serie child in this.Series)
                {
                    esImputacionesHijosConCambios = child.PersistenceState == PersistenceStateEnum.Modified ||
                        child.PersistenceState == PersistenceStateEnum.New ||
                        child.PersistenceState == PersistenceStateEnum.MarkedForDeletion;
                    if (esImputacionesHijosConCambios)
                        break;
                }
            }

            if (!esImputacionesHijosConCambios)
            {
                foreach (ArchivoEmpresa child in this.Archivos)
                {
                    esImputacionesHijosConCambios = child.PersistenceState == PersistenceStateEnum.Modified ||
                        child.PersistenceState == PersistenceStateEnum.New ||
                        child.PersistenceState == PersistenceStateEnum.MarkedForDeletion;
                    if (esImputacionesHijosConCambios)
                        break;
                }
            }

            if (!esImputacionesHijosConCambios)
            {
                foreach (ArchivoEmpresa child in this.Imagenes)
                {
                    esImputacionesHijosConCambios = child.PersistenceState == PersistenceStateEnum.Modified ||
                        child.PersistenceState == PersistenceStateEnum.New ||
                        child.PersistenceState == PersistenceStateEnum.MarkedForDeletion;
                    if (esImputacionesHijosConCambios)
                        break;
                }
            }
            // True as soon as any level has pending changes; an empty company with no changed
            // state and empty containers returns false.
            return esImputacionesHijosConCambios;
        }

    }
}
