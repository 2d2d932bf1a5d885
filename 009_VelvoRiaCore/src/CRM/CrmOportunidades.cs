/*
 * Holds one CRM opportunity as a serializable business object. Its identity is the pair
 * IdOportunidad and IdOportunidadVersion, and it also carries scalar fields, lookup display text
 * and ten child containers. Every setter backed by a field in the Atributos region, except
 * TieneRelacion, TipoRelacion and ImagenTipoRelacion, stores a value only when it differs and then
 * calls the inherited ChangePersistenceState with Modified and the property name; the two key
 * setters also set IsKeyChanged. Equals and GetHashCode look only at the key pair, and Copy pulls
 * scalar values from another instance through the same tracking setters. The getNext methods
 * derive the next free child number by scanning the in-memory Garantias, Notas or Archivos
 * containers.
 */
using EvilAttributes;
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write each instance once and refer back to
    /// it by an id, so the graph may contain cycles, such as an opportunity reached again through
    /// another opportunity's Asociadas container. Name and Namespace fix the contract name on the
    /// wire apart from the C# class name: renaming the class keeps serialized data compatible, but
    /// changing these two strings does not. Only members marked DataMember are serialized, so
    /// ImagenTipoRelacion and ImagenSituacion are left out.
    /// </summary>
    [DataContract(IsReference = true, Name = "CRMOpportunities", Namespace = "Core")]
    public class CrmOportunidades : BusinessObject
    {
        #region Atributos
        /// <summary>
        /// First half of the identity used by Equals and GetHashCode; changing it through its
        /// property also sets IsKeyChanged.
        /// </summary>
        private long idOportunidad;
        /// <summary>
        /// Second half of the identity: two instances with the same IdOportunidad but different
        /// versions are not Equal and usually hash differently.
        /// </summary>
        private long idOportunidadVersion;
        /// <summary>
        /// Refers to another opportunity by number only; unlike the two key fields, changing it
        /// does not set IsKeyChanged.
        /// </summary>
        private long idOportunidadAsociada;
        private string nombre;
        /// <summary>
        /// The three dates are compared by tick count in their setters, and DateTime equality
        /// ignores Kind, so relabelling a value from Local to Utc with the same ticks is not seen
        /// as a change.
        /// </summary>
        private DateTime fechaCreacion;
        private DateTime fechaEntrega;
        private DateTime fechaEstimadaCierre;
        /// <summary>
        /// Amounts are decimal, so setter comparisons are numeric: assigning 10.00m over a stored
        /// 10m counts as equal and nothing is marked Modified, although the scale of the stored
        /// value stays 10.
        /// </summary>
        private decimal importeOferta;
        /// <summary>
        /// Currency of the offer kept as a text code; its property's validation attribute carries a
        /// limit of 5 characters.
        /// </summary>
        private string idMonedaOferta;
        private decimal costoReferencia;
        private decimal calculoBaja;
        /// <summary>
        /// Stored as a plain int; nothing in this class limits its range.
        /// </summary>
        private int probabilidad;
        /// <summary>
        /// A numeric state code; setting it leaves estado_Nombre and estado_NombreCompuesto as they
        /// were, since no code here derives one from the other.
        /// </summary>
        private long estado;
        private string clasificacion;
        private string responsable;
        private string descripcion;
        private string referencia1;
        private string referencia2;
        private string referencia3;
        private string referencia4;
        private string producto;
        /// <summary>
        /// Five pairs of class and sub-class codes, each with its own tracked setter, and all ten
        /// are transferred by Copy and the long constructor; nothing here checks that a sub-class
        /// value belongs to its class.
        /// </summary>
        private string idOportunidadClase1;
        private string idOportunidadClase1Sub;
        private string idOportunidadClase2;
        private string idOportunidadClase2Sub;
        private string idOportunidadClase3;
        private string idOportunidadClase3Sub;
        private string idOportunidadClase4;
        private string idOportunidadClase4Sub;
        private string idOportunidadClase5;
        private string idOportunidadClase5Sub;
        private long idOrigenDato;
        private string asignada;
        private string usuario;
        /// <summary>
        /// True from the parameterless constructor; the long constructor takes it as a parameter
        /// instead.
        /// </summary>
        private bool activo;
        private DateTime fechaAlta;
        /// <summary>
        /// A bool despite its Id prefix. The parameterless constructor sets it to true, but the
        /// long constructor never assigns it, so there it keeps the default false, and Copy does
        /// not transfer it.
        /// </summary>
        private bool idOportunidadVersionActiva;
        private string idCuentaTipo;
        /// <summary>
        /// These display-oriented fields, from estado_NombreCompuesto through estado_Nombre, are
        /// filled by no constructor: the strings start as null and cliente_IdCuenta as 0 until
        /// their setters are called.
        /// </summary>
        private string estado_NombreCompuesto;
        private string moneda_NombreCompuesto;
        private string nombre_CodigoNombre;
        private long cliente_IdCuenta;
        private string cliente_DescCuenta;
        private string estado_Nombre;
        /// <summary>
        /// References to full account and contact objects; both constructors leave them null and
        /// Copy does not transfer them.
        /// </summary>
        private CrmCuentas cuenta;
        private CrmContacto contacto;
        /// <summary>
        /// tipoRelacion, tieneRelacion and imagenTipoRelacion only raise OnPropertyChanged when set
        /// and never touch the persistence state.
        /// </summary>
        private string tipoRelacion;
        /// <summary>
        /// Three-letter codes exposed for callers; no method in this class compares TipoRelacion
        /// with them, so its setter accepts any string.
        /// </summary>
        public const string TIPO_RELACION_HERMANO = "HER";
        public const string TIPO_RELACION_HIJO = "HIJ";
        private bool tieneRelacion;
        /// <summary>
        /// Raw bytes compared by reference in the setter: assigning a new array with identical
        /// contents still counts as a change, while editing bytes inside the current array is not
        /// seen at all.
        /// </summary>
        private byte[] imagenPorDefecto;
        private string imagenTipoRelacion;

        #endregion
        /// <summary>
        /// Child containers that both constructors create empty, so callers and the getNext methods
        /// can enumerate them at once. Their property setters replace the container with no
        /// notification and no persistence state change, and a null stored there makes the matching
        /// foreach throw NullReferenceException.
        /// </summary>
        private BusinessContainer<CrmOportunidadesArchivos> imagenes;
        /// <summary>
        /// Same element type as imagenes but a separate container; getNextArchivoCod scans only
        /// this one.
        /// </summary>
        private BusinessContainer<CrmOportunidadesArchivos> archivos;
        private BusinessContainer<CrmOportunidadesClientes> clientes;
        private BusinessContainer<CrmOportunidadesCompetidores> competidores;
        private BusinessContainer<CrmOportunidadesSocios> socios;
        private BusinessContainer<CrmOportunidadesContactos> contactos;
        private BusinessContainer<CrmOportunidadesGarantias> garantias;
        private BusinessContainer<CrmOportunidadesNotas> notas;
        /// <summary>
        /// Holds instances of this same class; the IsReference setting on the data contract lets an
        /// opportunity that reaches itself through here serialize without endless recursion.
        /// </summary>
        private BusinessContainer<CrmOportunidades> asociadas;
        private BusinessContainer<CRMActividad> actividades;
        #region Constructores
        /// <summary>
        /// Constructor para la clase CrmOportunidades
        /// </summary>
        /// 
        public CrmOportunidades()
        {
            // Every number starts at 0 and every text field at an empty string rather than null.
            // Fields are assigned directly, not through the setters, so building an object records
            // no ChangePersistenceState call and no IsKeyChanged.
            idOportunidad = 0;
            idOportunidadVersion = 0;
            idOportunidadAsociada = 0;
            nombre = string.Empty;
            // DateTime.Now is read once per field, so the three dates and fechaAlta can differ by
            // a few ticks; they are local time, not UTC.
            fechaCreacion = DateTime.Now;
            fechaEntrega = DateTime.Now;
            fechaEstimadaCierre = DateTime.Now;
            importeOferta = 0;
            idMonedaOferta = string.Empty;
            costoReferencia = 0;
            calculoBaja = 0;
            probabilidad = 0;
            estado = 0;
            clasificacion = string.Empty;
            responsable = string.Empty;
            descripcion = string.Empty;
            referencia1 = string.Empty;
            referencia2 = string.Empty;
            referencia3 = string.Empty;
            referencia4 = string.Empty;
            producto = string.Empty;
            idOportunidadClase1 = string.Empty;
            idOportunidadClase1Sub = string.Empty;
            idOportunidadClase2 = string.Empty;
            idOportunidadClase2Sub = string.Empty;
            idOportunidadClase3 = string.Empty;
            idOportunidadClase3Sub = string.Empty;
            idOportunidadClase4 = string.Empty;
            idOportunidadClase4Sub = string.Empty;
            idOportunidadClase5 = string.Empty;
            idOportunidadClase5Sub = string.Empty;
            idOrigenDato = 0;
            asignada = string.Empty;
            usuario = string.Empty;
            // A new opportunity starts active, and its version starts flagged true just below.
            activo = true;
            fechaAlta = DateTime.Now;
            idOportunidadVersionActiva = true;
            idCuentaTipo = string.Empty;
            // The ten containers are created here so a freshly built object never exposes a null
            // child list.
            imagenes = new BusinessContainer<CrmOportunidadesArchivos>();
            archivos = new BusinessContainer<CrmOportunidadesArchivos>();
            clientes = new BusinessContainer<CrmOportunidadesClientes>();
            competidores = new BusinessContainer<CrmOportunidadesCompetidores>();
            socios = new BusinessContainer<CrmOportunidadesSocios>();
            contactos = new BusinessContainer<CrmOportunidadesContactos>();
            garantias = new BusinessContainer<CrmOportunidadesGarantias>();
            notas = new BusinessContainer<CrmOportunidadesNotas>();
            asociadas = new BusinessContainer<CrmOportunidades>();
            actividades = new BusinessContainer<CRMActividad>();
        }

        /// <summary>
        /// Constructor para la clase CrmOportunidades
        /// </summary>
        /// <param name ="idOportunidad">Llave</param>
        /// <param name ="idOportunidadVersion">Llave</param>
        /// <param name ="idOportunidadAsociada"></param>
        /// <param name ="nombre"></param>
        /// <param name ="fechaCreacion"></param>
        /// <param name ="fechaEntrega"></param>
        /// <param name ="fechaEstimadaCierre"></param>
        /// <param name ="importeOferta"></param>
        /// <param name ="idMonedaOferta"></param>
        /// <param name ="costoReferencia"></param>
        /// <param name ="calculoBaja"></param>
        /// <param name ="probabilidad"></param>
        /// <param name ="estado"></param>
        /// <param name ="clasificacion"></param>
        /// <param name ="responsable"></param>
        /// <param name ="descripcion"></param>
        /// <param name ="referencia1"></param>
        /// <param name ="referencia2"></param>
        /// <param name ="referencia3"></param>
        /// <param name ="referencia4"></param>
        /// <param name ="producto"></param>
        /// <param name ="idOportunidadClase1"></param>
        /// <param name ="idOportunidadClase1Sub"></param>
        /// <param name ="idOportunidadClase2"></param>
        /// <param name ="idOportunidadClase2Sub"></param>
        /// <param name ="idOportunidadClase3"></param>
        /// <param name ="idOportunidadClase3Sub"></param>
        /// <param name ="idOportunidadClase4"></param>
        /// <param name ="idOportunidadClase4Sub"></param>
        /// <param name ="idOportunidadClase5"></param>
        /// <param name ="idOportunidadClase5Sub"></param>
        /// <param name ="idOrigenDato"></param>
        /// <param name ="asignada"></param>
        /// <param name ="usuario"></param>
        /// <param name ="activo"></param>
        /// <param name ="fechaAlta"></param>
        /// <param name ="idCuentaTipo"></param>
        public CrmOportunidades(long idOportunidad, long idOportunidadVersion, long idOportunidadAsociada, string nombre, DateTime fechaCreacion, DateTime fechaEntrega, DateTime fechaEstimadaCierre, decimal importeOferta, string idMonedaOferta, decimal costoReferencia, decimal calculoBaja, int probabilidad, long estado, string clasificacion, string responsable, string descripcion, string referencia1, string referencia2, string referencia3, string referencia4, string producto, string idOportunidadClase1, string idOportunidadClase1Sub, string idOportunidadClase2, string idOportunidadClase2Sub, string idOportunidadClase3, string idOportunidadClase3Sub, string idOportunidadClase4, string idOportunidadClase4Sub, string idOportunidadClase5, string idOportunidadClase5Sub, long idOrigenDato, string asignada, string usuario, bool activo, DateTime fechaAlta, string idCuentaTipo)
        {
            // Parameters go straight into the fields, bypassing the setters, so no persistence
            // state change or IsKeyChanged is recorded for these initial values. A null string
            // passed in is stored as null, unlike the empty strings of the parameterless
            // constructor.
            this.idOportunidad = idOportunidad;
            this.idOportunidadVersion = idOportunidadVersion;
            this.idOportunidadAsociada = idOportunidadAsociada;
            this.nombre = nombre;
            this.fechaCreacion = fechaCreacion;
            this.fechaEntrega = fechaEntrega;
            this.fechaEstimadaCierre = fechaEstimadaCierre;
            this.importeOferta = importeOferta;
            this.idMonedaOferta = idMonedaOferta;
            this.costoReferencia = costoReferencia;
            this.calculoBaja = calculoBaja;
            this.probabilidad = probabilidad;
            this.estado = estado;
            this.clasificacion = clasificacion;
            this.responsable = responsable;
            this.descripcion = descripcion;
            this.referencia1 = referencia1;
            this.referencia2 = referencia2;
            this.referencia3 = referencia3;
            this.referencia4 = referencia4;
            this.producto = producto;
            this.idOportunidadClase1 = idOportunidadClase1;
            this.idOportunidadClase1Sub = idOportunidadClase1Sub;
            this.idOportunidadClase2 = idOportunidadClase2;
            this.idOportunidadClase2Sub = idOportunidadClase2Sub;
            this.idOportunidadClase3 = idOportunidadClase3;
            this.idOportunidadClase3Sub = idOportunidadClase3Sub;
            this.idOportunidadClase4 = idOportunidadClase4;
            this.idOportunidadClase4Sub = idOportunidadClase4Sub;
            this.idOportunidadClase5 = idOportunidadClase5;
            this.idOportunidadClase5Sub = idOportunidadClase5Sub;
            this.idOrigenDato = idOrigenDato;
            this.asignada = asignada;
            this.usuario = usuario;
            this.activo = activo;
            this.fechaAlta = fechaAlta;
            // idCuentaTipo is the last parameter; there is none for idOportunidadVersionActiva,
            // the display fields, cuenta or contacto, so they keep their defaults of false or
            // null.
            this.idCuentaTipo = idCuentaTipo;
            // Containers are created exactly as in the parameterless constructor, so both ways of
            // building the object give the same empty child lists.
            imagenes = new BusinessContainer<CrmOportunidadesArchivos>();
            archivos = new BusinessContainer<CrmOportunidadesArchivos>();
            clientes = new BusinessContainer<CrmOportunidadesClientes>();
            competidores = new BusinessContainer<CrmOportunidadesCompetidores>();
            socios = new BusinessContainer<CrmOportunidadesSocios>();
            contactos = new BusinessContainer<CrmOportunidadesContactos>();
            garantias = new BusinessContainer<CrmOportunidadesGarantias>();
            notas = new BusinessContainer<CrmOportunidadesNotas>();
            asociadas = new BusinessContainer<CrmOportunidades>();
            actividades = new BusinessContainer<CRMActividad>();
        }

        #endregion

        #region Propiedades
        /// <summary>
        /// Propiedad IdOportunidad de la clase CrmOportunidades
        /// </summary>
        [ValidateRequired("El campo IdOportunidad es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo IdOportunidad no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public long IdOportunidad
        {
            get { return idOportunidad; }
            set
            {
                // Only a real change goes further: assigning the current value leaves IsKeyChanged
                // and the persistence state untouched, so copying from an object with the same key
                // marks nothing.
                if (idOportunidad != value)
                {

                    idOportunidad = value;
                    // IsKeyChanged is set before ChangePersistenceState runs, and nothing in this
                    // class ever resets it to false.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidad");
                }
            }
        }
        /// <summary>
        /// Propiedad Version de Oportunidad de la clase CrmOportunidades
        /// </summary>
        [ValidateRequired("El campo Version de Oportunidad es obligatorio.")]
        [ValidateMaxLength(10, "El largo del campo Version de Oportunidad no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public long IdOportunidadVersion
        {
            get { return idOportunidadVersion; }
            set
            {
                // Changing the version changes the results of Equals and GetHashCode, so an
                // instance stored as a key in a dictionary or hash set can no longer be found
                // there after this setter runs.
                if (idOportunidadVersion != value)
                {

                    idOportunidadVersion = value;
                    // The version is part of the key, so it sets IsKeyChanged just as
                    // IdOportunidad does.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadVersion");
                }
            }
        }
        /// <summary>
        /// Propiedad Oportunidad Asociada de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo Oportunidad Asociada no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public long IdOportunidadAsociada
        {
            get { return idOportunidadAsociada; }
            set
            {
                // Not part of the key, so only the persistence state is changed here.
                if (idOportunidadAsociada != value)
                {

                    idOportunidadAsociada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadAsociada");
                }
            }
        }
        /// <summary>
        /// Propiedad Nombre de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(100, "El largo del campo Nombre no puede superar 100 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                // String != is an ordinal value comparison: changing "abc" to "ABC" counts as a
                // change, and null and empty string are different values, so replacing the
                // constructor's empty string with null marks the object Modified.
                if (nombre != value)
                {

                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }
        /// <summary>
        /// Propiedad FechaCreacion de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaCreacion
        {
            get { return fechaCreacion; }
            set
            {
                // Values with equal ticks are treated as unchanged, whatever their Kind.
                if (fechaCreacion != value)
                {

                    fechaCreacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaCreacion");
                }
            }
        }
        /// <summary>
        /// Propiedad FechaEntrega de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaEntrega
        {
            get { return fechaEntrega; }
            set
            {
                // Delivery date uses the same tick comparison; no check ties it to FechaCreacion
                // or FechaEstimadaCierre.
                if (fechaEntrega != value)
                {

                    fechaEntrega = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaEntrega");
                }
            }
        }
        /// <summary>
        /// Propiedad FechaEstimadaCierre de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaEstimadaCierre
        {
            get { return fechaEstimadaCierre; }
            set
            {
                // No ordering between the dates is enforced; a closing estimate before the
                // creation date is accepted.
                if (fechaEstimadaCierre != value)
                {

                    fechaEstimadaCierre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaEstimadaCierre");
                }
            }
        }
        /// <summary>
        /// Propiedad Importe de Oferta de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(14, "El largo del campo Importe de Oferta no puede superar 14 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public decimal ImporteOferta
        {
            get { return importeOferta; }
            set
            {
                // Numeric decimal comparison: 1500m and 1500.00m are equal, so reassigning the
                // same amount with another scale marks nothing.
                if (importeOferta != value)
                {

                    importeOferta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteOferta");
                }
            }
        }
        /// <summary>
        /// Propiedad Moneda de Oferta de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(5, "El largo del campo Moneda de Oferta no puede superar 5 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string IdMonedaOferta
        {
            get { return idMonedaOferta; }
            set
            {
                // Changing the currency code does not touch moneda_NombreCompuesto, which keeps
                // its previous display text until set on its own.
                if (idMonedaOferta != value)
                {

                    idMonedaOferta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdMonedaOferta");
                }
            }
        }
        /// <summary>
        /// Propiedad Costo de Referencia de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(14, "El largo del campo Costo de Referencia no puede superar 14 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public decimal CostoReferencia
        {
            get { return costoReferencia; }
            set
            {
                // Reference cost and CalculoBaja are plain stored decimals; this class never
                // computes one from the other or from ImporteOferta.
                if (costoReferencia != value)
                {

                    costoReferencia = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CostoReferencia");
                }
            }
        }
        /// <summary>
        /// Propiedad Calculo de Baja de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(14, "El largo del campo Calculo de Baja no puede superar 14 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public decimal CalculoBaja
        {
            get { return calculoBaja; }
            set
            {
                if (calculoBaja != value)
                {

                    calculoBaja = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CalculoBaja");
                }
            }
        }
        /// <summary>
        /// Propiedad Probabilidad de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(6, "El largo del campo Probabilidad no puede superar 6 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public int Probabilidad
        {
            get { return probabilidad; }
            set
            {
                // Any int is accepted, including negative values.
                if (probabilidad != value)
                {

                    probabilidad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Probabilidad");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadEstado de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo de campo IdOportunidadEstado no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public long Estado
        {
            get { return estado; }
            set
            {
                // Only the numeric code is tracked here; the state's display strings have their
                // own setters.
                if (estado != value)
                {

                    estado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }
        /// <summary>
        /// Propiedad Clasificacion de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(5, "El largo del campo Clasificacion no puede superar 5 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Clasificacion
        {
            get { return clasificacion; }
            set
            {
                // Same ordinal comparison as the other text setters; the length limit lives only
                // in the attribute, so this setter stores longer text as given.
                if (clasificacion != value)
                {

                    clasificacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Clasificacion");
                }
            }
        }
        /// <summary>
        /// Propiedad Responsable de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(100, "El largo del campo Responsable no puede superar 100 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Responsable
        {
            get { return responsable; }
            set
            {
                if (responsable != value)
                {

                    responsable = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Responsable");
                }
            }
        }
        /// <summary>
        /// Propiedad Descripcion de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(1000, "El largo del campo Descripcion no puede superar 1000 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                // The 1000-character limit is declared on the attribute only; the setter itself
                // stores any length.
                if (descripcion != value)
                {

                    descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                }
            }
        }
        /// <summary>
        /// Propiedad Referencia 1 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(20, "El largo del campo Referencia 1 no puede superar 20 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Referencia1
        {
            get { return referencia1; }
            set
            {
                // The four Referencia fields are independent free-text slots, each tracked under
                // its own property name.
                if (referencia1 != value)
                {

                    referencia1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Referencia1");
                }
            }
        }
        /// <summary>
        /// Propiedad Referencia 2 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(20, "El largo del campo Referencia 2 no puede superar 20 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Referencia2
        {
            get { return referencia2; }
            set
            {
                if (referencia2 != value)
                {

                    referencia2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Referencia2");
                }
            }
        }
        /// <summary>
        /// Propiedad Referencia 3 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(20, "El largo dl campo Referencia 3 no puede superar 20 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Referencia3
        {
            get { return referencia3; }
            set
            {
                if (referencia3 != value)
                {

                    referencia3 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Referencia3");
                }
            }
        }
        /// <summary>
        /// Propiedad Referencia 4 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(20, "El largo del campo Referencia 4 no puede superar 20 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Referencia4
        {
            get { return referencia4; }
            set
            {
                if (referencia4 != value)
                {

                    referencia4 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Referencia4");
                }
            }
        }
        /// <summary>
        /// Propiedad Producto de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(50, "El largo del campo Producto no puede superar 50 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Producto
        {
            get { return producto; }
            set
            {
                // Product is stored as text, not as a reference to another object.
                if (producto != value)
                {

                    producto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Producto");
                }
            }
        }

        /// <summary>
        /// Propiedad IdCuentaTipo de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdCuentaTipo no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdCuentaTipo
        {
            get { return idCuentaTipo; }
            set
            {
                // Tracked like the other text fields and transferred by Copy, although it sits
                // last in the long constructor's parameter list.
                if (idCuentaTipo != value)
                {

                    idCuentaTipo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuentaTipo");
                }
            }
        }

        /// <summary>
        /// Propiedad IdOportunidadClase1 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase1 no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase1
        {
            get { return idOportunidadClase1; }
            set
            {
                // Each class and sub-class setter passes its own property name, so a change to
                // Clase1Sub is reported separately from Clase1.
                if (idOportunidadClase1 != value)
                {

                    idOportunidadClase1 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase1");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase1Sub de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase1Sub no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase1Sub
        {
            get { return idOportunidadClase1Sub; }
            set
            {
                // Setting a sub-class leaves its class code unchanged, and the reverse holds too;
                // callers must keep the pair consistent.
                if (idOportunidadClase1Sub != value)
                {

                    idOportunidadClase1Sub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase1Sub");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase2 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase2 no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase2
        {
            get { return idOportunidadClase2; }
            set
            {
                if (idOportunidadClase2 != value)
                {

                    idOportunidadClase2 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase2");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase2Sub de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase2Sub no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase2Sub
        {
            get { return idOportunidadClase2Sub; }
            set
            {
                if (idOportunidadClase2Sub != value)
                {

                    idOportunidadClase2Sub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase2Sub");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase3 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase3 no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase3
        {
            get { return idOportunidadClase3; }
            set
            {
                if (idOportunidadClase3 != value)
                {

                    idOportunidadClase3 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase3");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase3Sub de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase3Sub no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase3Sub
        {
            get { return idOportunidadClase3Sub; }
            set
            {
                if (idOportunidadClase3Sub != value)
                {

                    idOportunidadClase3Sub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase3Sub");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase4 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase4 no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase4
        {
            get { return idOportunidadClase4; }
            set
            {
                if (idOportunidadClase4 != value)
                {

                    idOportunidadClase4 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase4");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase4Sub de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase4Sub no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase4Sub
        {
            get { return idOportunidadClase4Sub; }
            set
            {
                if (idOportunidadClase4Sub != value)
                {

                    idOportunidadClase4Sub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase4Sub");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase5 de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase5 no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase5
        {
            get { return idOportunidadClase5; }
            set
            {
                if (idOportunidadClase5 != value)
                {

                    idOportunidadClase5 = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase5");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOportunidadClase5Sub de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOportunidadClase5Sub no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public string IdOportunidadClase5Sub
        {
            get { return idOportunidadClase5Sub; }
            set
            {
                if (idOportunidadClase5Sub != value)
                {

                    idOportunidadClase5Sub = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadClase5Sub");
                }
            }
        }
        /// <summary>
        /// Propiedad IdOrigenDato de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(10, "El largo del campo IdOrigenDato no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember]
        public long IdOrigenDato
        {
            get { return idOrigenDato; }
            set
            {
                // A numeric origin code with the same change check; no lookup is done here.
                if (idOrigenDato != value)
                {

                    idOrigenDato = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOrigenDato");
                }
            }
        }
        /// <summary>
        /// Propiedad Asignada de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(255, "El largo del campo Asignada no puede superar 255 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Asignada
        {
            get { return asignada; }
            set
            {
                // Asignada and Usuario are free text of up to 255 characters per their attributes;
                // the setters do not check them against any list.
                if (asignada != value)
                {

                    asignada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Asignada");
                }
            }
        }
        /// <summary>
        /// Propiedad Usuario de la clase CrmOportunidades
        /// </summary>
        [ValidateMaxLength(255, "El largo del campo Usuario no puede superar 255 caracteres.")]
        [System.Runtime.Serialization.DataMember]
        public string Usuario
        {
            get { return usuario; }
            set
            {
                if (usuario != value)
                {

                    usuario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }
        /// <summary>
        /// Propiedad Activo de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Activo
        {
            get { return activo; }
            set
            {
                // This class keeps no original value, so flipping Activo to false and back to true
                // calls ChangePersistenceState twice even though the final value matches the
                // starting one.
                if (activo != value)
                {

                    activo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }

        /// <summary>
        /// Propiedad idOportunidadVersionActiva de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool IdOportunidadVersionActiva
        {
            get { return idOportunidadVersionActiva; }
            set
            {
                // Tracked like the stored fields even though neither constructor path treats it as
                // part of the key.
                if (idOportunidadVersionActiva != value)
                {
                    idOportunidadVersionActiva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidadVersionActiva");
                }
            }
        }


        /// <summary>
        /// Propiedad FechaAlta de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaAlta
        {
            get { return fechaAlta; }
            set
            {
                // Changing the creation stamp marks the object Modified like any other field; the
                // constructor's DateTime.Now value is only an initial default.
                if (fechaAlta != value)
                {

                    fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }
        /// <summary>
        /// Propiedad ContenedorImagenes de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesArchivos> Imagenes
        {
            get { return imagenes; }
            // Replaces the whole container without notification; a caller holding the old
            // container keeps a detached list.
            set { imagenes = value; }
        }
        /// <summary>
        /// Propiedad ContenedorArchivos de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesArchivos> Archivos
        {
            get { return archivos; }
            set { archivos = value; }
        }
        /// <summary>
        /// Propiedad ContenedorClientes de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesClientes> Clientes
        {
            get { return clientes; }
            // Clientes, Competidores and Socios containers are independent of the CantidadCuentas,
            // CantidadCompetidores and CantidadSocios auto-properties, which this class never
            // updates from them.
            set { clientes = value; }
        }
        /// <summary>
        /// Propiedad ContenedorCompetidores de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesCompetidores> Competidores
        {
            get { return competidores; }
            set { competidores = value; }
        }
        /// <summary>
        /// Propiedad ContenedorSocios de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesSocios> Socios
        {
            get { return socios; }
            set { socios = value; }
        }
        /// <summary>
        /// Propiedad ContenedorContactos de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesContactos> Contactos
        {
            get { return contactos; }
            set { contactos = value; }
        }
        /// <summary>
        /// Propiedad ContenedorGarantias de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesGarantias> Garantias
        {
            get { return garantias; }
            // Garantias is the container getNextIdGarantia scans; swapping it here changes the
            // numbers that method returns.
            set { garantias = value; }
        }
        /// <summary>
        /// Propiedad ContenedorNotas de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidadesNotas> Notas
        {
            get { return notas; }
            // Notas is the container getNextIdNota scans.
            set { notas = value; }
        }
        /// <summary>
        /// Propiedad ContenedorAsociadas de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CrmOportunidades> Asociadas
        {
            get { return asociadas; }
            // Asociadas holds full opportunity objects, unlike IdOportunidadAsociada, which holds
            // only a number; nothing here keeps the two in step.
            set { asociadas = value; }
        }
        /// <summary>
        /// Propiedad ContenedorActividades de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public BusinessContainer<CRMActividad> Actividades
        {
            get { return actividades; }
            // Activities have no getNext helper in this class.
            set { actividades = value; }
        }
        /// <summary>
        /// Propiedad TieneRelacion de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool TieneRelacion
        {
            get { return tieneRelacion; }
            set
            {
                // Unlike the tracked properties, there is no change check and no
                // ChangePersistenceState call: every assignment, even of the same value, raises
                // OnPropertyChanged and leaves the persistence state unaffected.
                tieneRelacion = value;
                OnPropertyChanged("TieneRelacion");
            }
        }
        /// <summary>
        /// Propiedad TipoRelacion de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string TipoRelacion
        {
            get { return tipoRelacion; }
            set
            {
                // Any string is accepted, including values other than TIPO_RELACION_HERMANO and
                // TIPO_RELACION_HIJO, and the same value assigned twice raises OnPropertyChanged
                // twice.
                tipoRelacion = value;
                OnPropertyChanged("TipoRelacion");
            }
        }
        /// <summary>
        /// Propiedad ImagenTipoRelacion de la clase CrmOportunidades
        /// </summary>
        public string ImagenTipoRelacion
        {
            // Not marked DataMember, so after a DataContractSerializer round trip this value comes
            // back null, because deserialization does not run either constructor.
            get { return imagenTipoRelacion; }
            set
            {
                imagenTipoRelacion = value;
                OnPropertyChanged("ImagenTipoRelacion");
            }
        }

        /// <summary>
        /// Propiedad ImagenPorDefecto de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public byte[] ImagenPorDefecto
        {
            get { return imagenPorDefecto; }
            set
            {
                // Array != compares references only, as noted on the field, so re-reading the same
                // image into a new array marks the object Modified.
                if (imagenPorDefecto != value)
                {

                    imagenPorDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
                }
            }
        }

        /// <summary>
        /// Propiedad Moneda_NombreCompuesto de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Moneda_NombreCompuesto
        {
            get { return moneda_NombreCompuesto; }
            set
            {
                // Display text for the currency, tracked like stored fields although neither
                // constructor fills it.
                if (moneda_NombreCompuesto != value)
                {

                    moneda_NombreCompuesto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda_NombreCompuesto");
                }
            }
        }

        /// <summary>
        /// Propiedad Estado_NombreCompuesto de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Estado_NombreCompuesto
        {
            get { return estado_NombreCompuesto; }
            set
            {
                // Set independently of Estado; updating the code alone leaves this text stale
                // until a caller sets it.
                if (estado_NombreCompuesto != value)
                {

                    estado_NombreCompuesto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Estado_NombreCompuesto");
                }
            }
        }

        /// <summary>
        /// Propiedad estado_Nombre de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Estado_Nombre
        {
            get { return estado_Nombre; }
            set
            {
                if (estado_Nombre != value)
                {
                    estado_Nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "estado_Nombre");
                }
            }
        }

        /// <summary>
        /// Propiedad Cuenta de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public CrmCuentas Cuenta
        {
            get { return cuenta; }
            set
            {
                // Uses the != operator of CrmCuentas, which compares references unless that type
                // overloads it; a different instance describing the same account still counts as a
                // change.
                if (cuenta != value)
                {
                    cuenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cuenta");
                }
            }
        }
        /// <summary>
        /// Propiedad Contacto de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public CrmContacto Contacto
        {
            get { return contacto; }
            set
            {
                // Same reference-based comparison as Cuenta, for the contact object.
                if (contacto != value)
                {
                    contacto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Contacto");
                }
            }
        }
        /// <summary>
        /// Propiedad Nombre_CodigoNombre de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Nombre_CodigoNombre
        {
            get { return nombre_CodigoNombre; }
            set
            {
                if (nombre_CodigoNombre != value)
                {

                    nombre_CodigoNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre_CodigoNombre");
                }
            }
        }
        /// <summary>
        /// Propiedad Cliente_IdCuenta de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public long Cliente_IdCuenta
        {
            get { return cliente_IdCuenta; }
            set
            {
                // A numeric client account id kept beside Cuenta; assigning Cuenta does not update
                // it, nor the reverse.
                if (cliente_IdCuenta != value)
                {

                    cliente_IdCuenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cliente_IdCuenta");
                }
            }
        }
        /// <summary>
        /// Propiedad Cliente_DescCuenta de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Cliente_DescCuenta
        {
            get { return cliente_DescCuenta; }
            set
            {
                // notifyChanges raises PropertyChanged for this property without going through
                // this setter.
                if (cliente_DescCuenta != value)
                {

                    cliente_DescCuenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Cliente_DescCuenta");
                }
            }
        }

        /// <summary>
        /// Propiedad CantidadCuentas de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CantidadCuentas { get; set; }

        /// <summary>
        /// Propiedad CantidadCompetidores de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CantidadCompetidores { get; set; }

        /// <summary>
        /// Propiedad CantidadSocios de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CantidadSocios { get; set; }

        /// <summary>
        /// Propiedad PaisCuentaPrincipal de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string PaisCuentaPrincipal { get; set; }

        /// <summary>
        /// Propiedad ProvinciaCuentaPrincipal de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ProvinciaCuentaPrincipal { get; set; }

        /// <summary>
        /// Propiedad PoblacionCuentaPrincipal de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string PoblacionCuentaPrincipal { get; set; }

        /// <summary>
        /// Propiedad CodigoPostalCuentaPrincipal de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CodigoPostalCuentaPrincipal { get; set; }

        /// <summary>
        /// Propiedad Nombre_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Nombre_Competidor { get; set; }

        /// <summary>
        /// Propiedad IdCuenta_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public long IdCuenta_Competidor { get; set; }

        /// <summary>
        /// Propiedad Moneda_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Moneda_Competidor { get; set; }

        /// <summary>
        /// Propiedad Importe_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Importe_Competidor { get; set; }

        /// <summary>
        /// Propiedad ImporteReal_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal ImporteReal_Competidor { get; set; }

        /// <summary>
        /// Propiedad MargenTeorico_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal MargenTeorico_Competidor { get; set; }

        /// <summary>
        /// Propiedad CalculoBaja_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal CalculoBaja_Competidor { get; set; }

        /// <summary>
        /// Propiedad BajaTemeraria_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal BajaTemeraria_Competidor { get; set; }

        /// <summary>
        /// Propiedad Puntuacion1_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Puntuacion1_Competidor { get; set; }

        /// <summary>
        /// Propiedad Puntuacion2_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Puntuacion2_Competidor { get; set; }

        /// <summary>
        /// Propiedad Puntuacion3_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Puntuacion3_Competidor { get; set; }

        /// <summary>
        /// Propiedad PuntuacionTotal_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal PuntuacionTotal_Competidor { get; set; }

        /// <summary>
        /// Propiedad Adjudicado_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Adjudicado_Competidor { get; set; }

        /// <summary>
        /// Propiedad Comentario_Competidor de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Comentario_Competidor { get; set; }

        /// <summary>
        /// Propiedad Importe_Garantia de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal Importe_Garantia { get; set; }

        /// <summary>
        /// Propiedad Moneda_Garantia de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Moneda_Garantia { get; set; }

        /// <summary>
        /// Propiedad FehaInicio_Garantia de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime FehaInicio_Garantia { get; set; }

        /// <summary>
        /// Propiedad FechaFin_Garantia de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime FechaFin_Garantia { get; set; }

        /// <summary>
        /// Propiedad Recuperada_Garantia de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Recuperada_Garantia { get; set; }

        /// <summary>
        /// Propiedad Referencia_Garantia de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Referencia_Garantia { get; set; }

        /// <summary>
        /// Propiedad Comentario_Garantia de la clase CrmOportunidades
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Comentario_Garantia { get; set; }


        /// <summary>
        /// Propiedad ImagenSituacion de la clase CrmOportunidades
        /// </summary>
        private string imagensituacion;
        /// <summary>
        /// Not marked DataMember, so it is not serialized; the setter has no change check and
        /// raises OnPropertyChanged on every assignment without touching the persistence state.
        /// </summary>
        public string ImagenSituacion
        {
            get { return imagensituacion; }
            set
            {

                imagensituacion = value;
                OnPropertyChanged("ImagenSituacion");
            }
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Opportunities are equal exactly when both key values match, whatever their other fields
        /// hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is test is false for null and for other types, so Equals(null) returns false
            // without throwing. Only the key pair counts: two objects with IdOportunidad 5 and
            // version 2 are equal even if every other field differs, and a subclass instance with
            // the same pair is equal too.
            return obj is CrmOportunidades
                && idOportunidad.Equals(((CrmOportunidades)obj).IdOportunidad)
                && idOportunidadVersion.Equals(((CrmOportunidades)obj).IdOportunidadVersion);
        }

        public override int GetHashCode()
        {
            // Hashes the decimal text of each key and adds the two results, so equal keys always
            // give equal hashes, as Equals requires. The int sum wraps on overflow in the default
            // unchecked context, and pairs such as (5, 2) and (2, 5) give the same hash while
            // Equals still tells them apart. String hash codes are not guaranteed stable across
            // processes, so this value should not be stored.
            return idOportunidad.ToString().GetHashCode() +
                idOportunidadVersion.ToString().GetHashCode();
        }
        public CrmOportunidades Clone()
        {
            // Casts whatever the inherited GetClone returns; an object of any other type would
            // raise InvalidCastException here.
            return (CrmOportunidades)GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // A null argument passes the cast and fails on the first property read with
            // NullReferenceException; an argument of another BusinessObject type throws
            // InvalidCastException before any field of this object changes.
            CrmOportunidades objeto = (CrmOportunidades)objBO;

            // Values go through the public setters, not the fields, so each differing value calls
            // ChangePersistenceState, and a differing IdOportunidad or IdOportunidadVersion also
            // sets IsKeyChanged; identical values mark nothing.
            this.IdOportunidad = objeto.IdOportunidad;
            this.IdOportunidadVersion = objeto.IdOportunidadVersion;
            this.IdOportunidadAsociada = objeto.IdOportunidadAsociada;
            this.Nombre = objeto.Nombre;
            this.FechaCreacion = objeto.FechaCreacion;
            this.FechaEntrega = objeto.FechaEntrega;
            this.FechaEstimadaCierre = objeto.FechaEstimadaCierre;
            this.ImporteOferta = objeto.ImporteOferta;
            this.IdMonedaOferta = objeto.IdMonedaOferta;
            this.CostoReferencia = objeto.CostoReferencia;
            this.CalculoBaja = objeto.CalculoBaja;
            // The order of assignments has no effect, because each setter checks and stores only
            // its own field.
            this.IdCuentaTipo = objeto.IdCuentaTipo;
            this.Probabilidad = objeto.Probabilidad;
            this.Estado = objeto.Estado;
            this.Clasificacion = objeto.Clasificacion;
            this.Responsable = objeto.Responsable;
            this.Descripcion = objeto.Descripcion;
            this.Referencia1 = objeto.Referencia1;
            this.Referencia2 = objeto.Referencia2;
            this.Referencia3 = objeto.Referencia3;
            this.Referencia4 = objeto.Referencia4;
            this.Producto = objeto.Producto;
            this.IdOportunidadClase1 = objeto.IdOportunidadClase1;
            this.IdOportunidadClase1Sub = objeto.IdOportunidadClase1Sub;
            this.IdOportunidadClase2 = objeto.IdOportunidadClase2;
            this.IdOportunidadClase2Sub = objeto.IdOportunidadClase2Sub;
            this.IdOportunidadClase3 = objeto.IdOportunidadClase3;
            this.IdOportunidadClase3Sub = objeto.IdOportunidadClase3Sub;
            this.IdOportunidadClase4 = objeto.IdOportunidadClase4;
            this.IdOportunidadClase4Sub = objeto.IdOportunidadClase4Sub;
            this.IdOportunidadClase5 = objeto.IdOportunidadClase5;
            this.IdOportunidadClase5Sub = objeto.IdOportunidadClase5Sub;
            this.IdOrigenDato = objeto.IdOrigenDato;
            this.Asignada = objeto.Asignada;
            this.Usuario = objeto.Usuario;
            this.Activo = objeto.Activo;
            // This is the last assignment. IdOportunidadVersionActiva, ImagenPorDefecto, Cuenta,
            // Contacto, the display strings, the relation fields, the auto-properties and all ten
            // containers keep this object's own values.
            this.FechaAlta = objeto.FechaAlta;
        }

        /// <summary>
        /// Fuerza la notificacion de los cambios en propiedades de lectura
        /// </summary>
        public void notifyChanges()
        {
            // Raises PropertyChanged for these two names without changing their values and without
            // calling ChangePersistenceState, so bound views re-read them while the persistence
            // state stays as it is.
            OnPropertyChanged("Cliente_DescCuenta");
            OnPropertyChanged("Nombre_CodigoNombre");
        }

        /// <summary>
        /// Retorna el proximo ID para una garantia de la oportunidad
        /// </summary>
        public long getNextIdGarantia()
        {
            // Starts at 1, so an empty container yields 1.
            long nextIdGarantia = 1;

            // Only the in-memory container is scanned; calling this twice without adding a
            // guarantee in between returns the same number both times.
            foreach (CrmOportunidadesGarantias garantia in this.Garantias)
            {
                // With >= an id equal to the running candidate pushes it one higher. Example: ids
                // 3, 7 and 5 give 4, then 8, and 5 leaves it at 8, so the result is 8. Ids of 0 or
                // below never raise the candidate.
                if (garantia.IdGarantia >= nextIdGarantia)
                    nextIdGarantia = garantia.IdGarantia + 1;
            }

            // The result is the highest IdGarantia plus one, or 1 when no id is positive; gaps
            // left by removed items are not reused.
            return nextIdGarantia;
        }

        /// <summary>
        /// Retorna el proximo ID para una nota de la oportunidad
        /// </summary>
        public long getNextIdNota()
        {
            // Same max-plus-one rule as getNextIdGarantia, applied to IdNota in Notas: notes 1, 2
            // and 4 yield 5, and an empty Notas yields 1.
            long nextIdNota = 1;

            foreach (CrmOportunidadesNotas nota in this.Notas)
            {
                // Duplicate note ids do no harm here; the candidate only tracks the largest value
                // seen.
                if (nota.IdNota >= nextIdNota)
                    nextIdNota = nota.IdNota + 1;
            }

            return nextIdNota;
        }

        /// <summary>
        /// Next IdArchivo for the Archivos container. Imagenes holds the same element type but is
        /// not scanned, so an image with IdArchivo 9 does not affect the result.
        /// </summary>
        public long getNextArchivoCod()
        {
            long nextIdArchivo = 1;

            // Files 2 and 6 yield 7. An item holding long.MaxValue would make the addition wrap to
            // long.MinValue in the default unchecked context.
            foreach (CrmOportunidadesArchivos archivo in this.Archivos)
            {
                if (archivo.IdArchivo >= nextIdArchivo)
                    nextIdArchivo = archivo.IdArchivo + 1;
            }

            // Returns max plus one, or 1 when Archivos is empty or has no positive id.
            return nextIdArchivo;
        }

        #endregion
    }
}
