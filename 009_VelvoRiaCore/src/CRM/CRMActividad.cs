/*
 * Holds one activity record as a serializable business object with code constants, change-tracked
 * scalar fields, four child containers and derived display strings. Each scalar setter compares
 * the new value with the stored one and calls ChangePersistenceState only on a real change, so
 * assigning an equal value leaves the object's modified state alone. Setters that feed a composed
 * string (Asunto, AsuntoRelacion) also report a change under that composed name. The icon and
 * tooltip properties raise OnPropertyChanged instead, so they notify listeners without being
 * recorded as modified data. Copy rebuilds an instance from another through these same setters, so
 * a copy shows as modified wherever values differed.
 */
namespace VelvoRia.Core.CRM
{
    using System;
    using System.Runtime.Serialization;
    using EvilAttributes;
    using Utils;

    /// <summary>
    /// IsReference = true makes the serializer keep object identity, so an activity reached twice
    /// in one graph is written once and later referenced. Members with an explicit Name keep their
    /// contract name if the C# property is renamed; members marked with a bare DataMember use the
    /// property name, so renaming those changes the contract.
    /// </summary>
    [DataContract(Name = "CRMActivity", Namespace = "Core", IsReference = true)]
    public class CRMActividad : BusinessObject
    {
        #region Constantes
        /// <summary>
        /// Each activity type has a short code and a matching display text. The codes are three
        /// characters long, which fits the three-character limit on TipoActividad.
        /// </summary>
        public const string TIPO_TAREA         = "TAR";
        public const string TIPO_LLAMADO       = "LLA";
        public const string TIPO_EVENTO        = "EVE";
        public const string TIPO_TAREA_DESC    = "Tarea";
        public const string TIPO_LLAMADO_DESC  = "Llamado";
        public const string TIPO_EVENTO_DESC   = "Evento";

        /// <summary>
        /// These codes are compared in AsuntoRelacion: only the account code selects CodigoCuenta,
        /// and any other value, including empty, selects IdOportunidad.
        /// </summary>
        public const string TIPO_RELACION_CUENTA = "CUE";
        public const string TIPO_RELACION_OPORTUNIDAD = "OPO";
        public const string TIPO_RELACION_CUENTA_DESC = "Cuenta";
        public const string TIPO_RELACION_OPORTUNIDAD_DESC = "Oportunidad";

        /// <summary>
        /// The state codes are four characters long, within the five-character limit declared on
        /// Estado.
        /// </summary>
        public const string ESTADO_NOINICIADA      = "NOIN";
        public const string ESTADO_ENPROCESO       = "PROC";
        public const string ESTADO_COMPLETADA      = "COMP";
        public const string ESTADO_NOINICIADA_DESC = "No Iniciada";
        public const string ESTADO_ENPROCESO_DESC  = "En proceso";
        public const string ESTADO_COMPLETADA_DESC = "Completada";

        /// <summary>
        /// The priority codes are two-digit strings. In ordinal string order ALTA ("00") sorts
        /// before MEDIA ("30"), which sorts before BAJA ("60").
        /// </summary>
        public const string PRIORIDAD_BAJA      = "60";
        public const string PRIORIDAD_MEDIA     = "30";
        public const string PRIORIDAD_ALTA      = "00";
        public const string PRIORIDAD_BAJA_DESC  = "Prioridad Baja";
        public const string PRIORIDAD_MEDIA_DESC = "Prioridad Media";
        public const string PRIORIDAD_ALTA_DESC  = "Prioridad Alta";

        /// <summary>
        /// These texts and TODAS have no short code paired with them and are not read by any member
        /// of this class.
        /// </summary>
        public const string ACTIVAS_VIGENTES = "Activas vigentes";
        public const string ACTIVAS_A_FUTURO = "Activas a futuro";
        public const string ACTIVAS_HISTORICO = "Histórico";

        /// <summary>
        /// The direction codes are three characters long, matching the three-character limit on
        /// Sentido.
        /// </summary>
        public const string TIPO_SENTIDO_SALIDA = "SAL";
        public const string TIPO_SENTIDO_ENTRADA = "ENT";
        public const string TIPO_SENTIDO_SALIDA_DESC = "Salida";
        public const string TIPO_SENTIDO_ENTRADA_DESC = "Entrada";
        #endregion

        public const string TODAS = "Todas";

        #region Atributos Privados
        /// <summary>
        /// Backing fields for the persisted members. The default constructor sets every string here
        /// to empty rather than null and every date to DateUtil.MinValue.
        /// </summary>
        private long idActividad;
        private string tipoActividad;
        private string asignada;
        private long idContacto;
        private string tipoRelacion;
        private long idCuenta;
        private long idOportunidad;
        private string descripcion;
        private DateTime fechaInicio;
        private string horaInicio;
        private string minutoInicio;
        private DateTime fechaFin;
        private string horaFin;
        private string minutoFin;
        private string horaDuracion;
        private string minutoDuracion;
        private string comentario;
        private string telefono;
        private string sentido;
        private string lugar;
        private string prioridad;
        private string estado;
        private string usuario;
        private DateTime fechaAlta;

        /// <summary>
        /// Child collections. Both constructors create them empty, so they are non-null until a
        /// caller assigns through the unchecked property setters.
        /// </summary>
        private BusinessContainer<CRMActividadNota> notas;
        private BusinessContainer<CRMActividadArchivo> archivos;
        private BusinessContainer<CRMActividadArchivo> imagenes;
        private BusinessContainer<CRMActividadContacto> contactos;

        /// <summary>
        /// Extra values shown with the record. UsuarioNombre and NombreRelacion are still
        /// change-tracked, but ImagenPorDefecto is not.
        /// </summary>
        private string usuarioNombre;
        private string nombreRelacion;
        private byte[] imagenPorDefecto;

        /// <summary>
        /// Display state for icons and tooltips. It is set only through properties that raise
        /// OnPropertyChanged, never ChangePersistenceState.
        /// </summary>
        private string imagenTipoActividad;
        private string tooltipTipoActividad;
        private string imagenEstado;
        private string tooltipEstado;
        private string imagenPrioridad;

        /// <summary>
        /// Caches for the composed-name getters. Each read rebuilds and overwrites the cache, so
        /// these initial values and anything assigned through the setters last only until the next
        /// get.
        /// </summary>
        private string nombreCompuestoContacto = "";
        private string nombreCompuestoRelacion = "";
        private string nombreCompuestoPais = "";
        #endregion

        #region Constructores
        /// <summary>
        /// Creates an empty activity with id 0. The contact, relation, country and note
        /// auto-properties are not set here, so they stay null.
        /// </summary>
        public CRMActividad()
        {
            this.idActividad        = 0;
            this.tipoActividad      = string.Empty;
            this.asignada           = string.Empty;
            this.idContacto         = 0;
            this.tipoRelacion       = string.Empty;
            this.idCuenta           = 0;
            this.idOportunidad      = 0;
            this.descripcion        = string.Empty;
            // DateUtil.MinValue marks a date that has not been set. Vencimiento tests FechaFin
            // against DateUtil's other null-date value, not against this one.
            this.fechaInicio        = DateUtil.MinValue;
            this.horaInicio         = string.Empty;
            this.minutoInicio       = string.Empty;
            this.fechaFin           = DateUtil.MinValue;
            this.horaFin            = string.Empty;
            this.minutoFin          = string.Empty;
            this.horaDuracion       = string.Empty;
            this.minutoDuracion     = string.Empty;
            this.comentario         = string.Empty;
            this.telefono           = string.Empty;
            this.sentido            = string.Empty;
            this.lugar              = string.Empty;
            this.prioridad          = string.Empty;
            this.estado             = string.Empty;
            this.usuario            = string.Empty;
            this.fechaAlta          = DateUtil.MinValue;

            this.notas = new BusinessContainer<CRMActividadNota>();
            this.archivos = new BusinessContainer<CRMActividadArchivo>();
            this.imagenes = new BusinessContainer<CRMActividadArchivo>();
            this.contactos = new BusinessContainer<CRMActividadContacto>();
        }

        /// <summary>
        /// Assigns fields directly instead of going through the property setters. As a result,
        /// constructing an activity raises no ChangePersistenceState and leaves IsKeyChanged
        /// untouched, whatever the values passed in.
        /// </summary>
        public CRMActividad(long idActividad, string tipoActividad, string asignada, long idContacto, string tipoRelacion,
        long idCuenta, long idOportunidad, string descripcion, DateTime fechaInicio, string horaInicio,
        string minutoInicio, DateTime fechaFin, string horaFin, string minutoFin, string horaDuracion,
        string minutoDuracion, string comentario, string telefono, string sentido, string lugar,
        string prioridad, string estado, string usuario, DateTime fechaAlta)
        {
            this.idActividad        = idActividad;
            this.tipoActividad      = tipoActividad;
            this.asignada           = asignada;
            this.idContacto         = idContacto;
            this.tipoRelacion       = tipoRelacion;
            this.idCuenta           = idCuenta;
            this.idOportunidad      = idOportunidad;
            this.descripcion        = descripcion;
            this.fechaInicio        = fechaInicio;
            this.horaInicio         = horaInicio;
            this.minutoInicio       = minutoInicio;
            this.fechaFin           = fechaFin;
            this.horaFin            = horaFin;
            this.minutoFin          = minutoFin;
            this.horaDuracion       = horaDuracion;
            this.minutoDuracion     = minutoDuracion;
            this.comentario         = comentario;
            this.telefono           = telefono;
            this.sentido            = sentido;
            this.lugar              = lugar;
            this.prioridad          = prioridad;
            this.estado             = estado;
            this.usuario            = usuario;
            this.fechaAlta          = fechaAlta;

            this.notas = new BusinessContainer<CRMActividadNota>();
            this.archivos = new BusinessContainer<CRMActividadArchivo>();
            this.imagenes = new BusinessContainer<CRMActividadArchivo>();
            this.contactos = new BusinessContainer<CRMActividadContacto>();
        }
        #endregion

        #region BOProperties
        /// <summary>
        /// The getter and setter pattern below is repeated for every persisted scalar. A change is
        /// recorded only when the value actually differs, compared with != (ordinal value equality
        /// for strings).
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El identificador de actividad no debe ser mayor de 10 dígitos")]
        [DataMember(Name = "ActivityId", Order = 10)]
        public long IdActividad
        {
            get
            {
                return this.idActividad;
            }
            set
            {
                // Only this setter sets IsKeyChanged, because the id is the value Equals and
                // GetHashCode use. Changing it on an instance already stored in a hash-based
                // collection leaves it in the wrong bucket.
                if (this.idActividad != value)
                {
                    this.idActividad = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdActividad");
                    // Asunto embeds the id, so a change is reported for it too. For example,
                    // changing the id from 0 to 15 turns "---- [0]" into "---- [15]".
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Asunto");
                }
            }
        }

        [ValidateMaxLength(3, "Tipo de actividad no debe ser mayor de 3 caracteres")]
        [DataMember(Name = "ActivityType", Order = 20)]
        public string TipoActividad
        {
            get
            {
                return this.tipoActividad;
            }
            set
            {
                if (this.tipoActividad != value)
                {
                    this.tipoActividad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoActividad");
                }
            }
        }

        [ValidateMaxLength(255, "Usuario asignado no debe ser mayor de 255 caracteres")]
        [DataMember(Name = "Assigned", Order = 30)]
        public string Asignada
        {
            get
            {
                return this.asignada;
            }
            set
            {
                if (this.asignada != value)
                {
                    this.asignada = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Asignada");
                }
            }
        }

        [ValidateMaxLength(10, "El identificador de contacto no debe ser mayor de 10 dígitos")]
        [DataMember(Name = "ContactId", Order = 40)]
        public long IdContacto
        {
            get
            {
                return this.idContacto;
            }
            set
            {
                if (this.idContacto != value)
                {
                    this.idContacto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdContacto");
                }
            }
        }

        /// <summary>
        /// Only "CUE" and "OPO" are declared as codes, but any string of up to three characters
        /// passes the length rule.
        /// </summary>
        [DataMember(Name = "RelationType", Order = 50)]
        [ValidateMaxLength(3, "Tipo de relación es mayor de 3 caracteres")]
        public string TipoRelacion
        {
            get
            {
                return this.tipoRelacion;
            }
            set
            {
                if (this.tipoRelacion != value)
                {
                    this.tipoRelacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoRelacion");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Name = "AccountId", Order = 60)]
        public long IdCuenta
        {
            get
            {
                return this.idCuenta;
            }
            set
            {
                if (this.idCuenta != value)
                {
                    this.idCuenta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdCuenta");

                    // AsuntoRelacion is reported only when the new id is positive. Setting the id
                    // back to 0 or to a negative value records a change for IdCuenta alone.
                    if (this.idCuenta > 0)
                    {
                        ChangePersistenceState(PersistenceStateEnum.Modified, "AsuntoRelacion");
                    }
                }
            }
        }

        [DataMember(Name = "OpportunityId", Order = 70)]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long IdOportunidad
        {
            get
            {
                return this.idOportunidad;
            }
            set
            {
                if (this.idOportunidad != value)
                {
                    this.idOportunidad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdOportunidad");

                    // Follows the same rule as IdCuenta: a change to AsuntoRelacion is reported
                    // only for a positive new id. That string shows this id whenever TipoRelacion
                    // is not the account code.
                    if (this.idOportunidad > 0)
                    {
                        ChangePersistenceState(PersistenceStateEnum.Modified, "AsuntoRelacion");
                    }
                }
            }
        }

        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        [DataMember(Name = "Description", Order = 80)]
        public string Descripcion
        {
            get
            {
                return this.descripcion;
            }
            set
            {
                if (this.descripcion != value)
                {
                    this.descripcion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descripcion");
                    // Descripcion is the first part of Asunto, so the composed subject is reported
                    // as changed along with it.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Asunto");
                }
            }
        }

        [DataMember(Name = "StartDate", Order = 90)]
        public DateTime FechaInicio
        {
            get
            {
                return this.fechaInicio;
            }
            set
            {
                if (this.fechaInicio != value)
                {
                    this.fechaInicio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicio");
                }
            }
        }

        /// <summary>
        /// Times are kept as separate hour and minute strings of up to two characters each, next to
        /// the date-only FechaInicio and FechaFin values. Nothing in this class combines them into
        /// a DateTime.
        /// </summary>
        [DataMember(Name = "StartTime", Order = 100)]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string HoraInicio
        {
            get
            {
                return this.horaInicio;
            }
            set
            {
                if (this.horaInicio != value)
                {
                    this.horaInicio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "HoraInicio");
                }
            }
        }

        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [DataMember(Name = "StartMinute", Order = 110)]
        public string MinutoInicio
        {
            get
            {
                return this.minutoInicio;
            }
            set
            {
                if (this.minutoInicio != value)
                {
                    this.minutoInicio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MinutoInicio");
                }
            }
        }

        [DataMember(Name = "EndDate", Order = 120)]
        public DateTime FechaFin
        {
            get
            {
                return this.fechaFin;
            }
            set
            {
                if (this.fechaFin != value)
                {
                    this.fechaFin = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFin");
                }
            }
        }

        [DataMember(Name = "EndTime", Order = 130)]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string HoraFin
        {
            get
            {
                return this.horaFin;
            }
            set
            {
                if (this.horaFin != value)
                {
                    this.horaFin = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "HoraFin");
                }
            }
        }

        [DataMember(Name = "EndMinute", Order = 140)]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string MinutoFin
        {
            get
            {
                return this.minutoFin;
            }
            set
            {
                if (this.minutoFin != value)
                {
                    this.minutoFin = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MinutoFin");
                }
            }
        }

        /// <summary>
        /// The duration is stored as separate hour and minute strings. It is not derived from the
        /// start and end values anywhere in this class.
        /// </summary>
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        [DataMember(Name = "DurationHours", Order = 150)]
        public string HoraDuracion
        {
            get
            {
                return this.horaDuracion;
            }
            set
            {
                if (this.horaDuracion != value)
                {
                    this.horaDuracion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "HoraDuracion");
                }
            }
        }

        [DataMember(Name = "DurationMinutes", Order = 160)]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string MinutoDuracion
        {
            get
            {
                return this.minutoDuracion;
            }
            set
            {
                if (this.minutoDuracion != value)
                {
                    this.minutoDuracion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MinutoDuracion");
                }
            }
        }

        [ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
        [DataMember(Name = "Comment", Order = 170)]
        public string Comentario
        {
            get
            {
                return this.comentario;
            }
            set
            {
                if (this.comentario != value)
                {
                    this.comentario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Comentario");
                }
            }
        }

        [DataMember(Name = "Telephone", Order = 180)]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Telefono
        {
            get
            {
                return this.telefono;
            }
            set
            {
                if (this.telefono != value)
                {
                    this.telefono = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Telefono");
                }
            }
        }

        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        [DataMember(Name = "Direction", Order = 190)]
        public string Sentido
        {
            get
            {
                return this.sentido;
            }
            set
            {
                if (this.sentido != value)
                {
                    this.sentido = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Sentido");
                }
            }
        }

        [DataMember(Name = "Place", Order = 200)]
        [ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
        public string Lugar
        {
            get
            {
                return this.lugar;
            }
            set
            {
                if (this.lugar != value)
                {
                    this.lugar = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Lugar");
                }
            }
        }

        /// <summary>
        /// The field accepts up to five characters, although the declared priority codes use only
        /// two.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember(Name = "Priority", Order = 210)]
        public string Prioridad
        {
            get
            {
                return this.prioridad;
            }
            set
            {
                if (this.prioridad != value)
                {
                    this.prioridad = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Prioridad");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember(Name = "State", Order = 220)]
        public string Estado
        {
            get
            {
                return this.estado;
            }
            set
            {
                if (this.estado != value)
                {
                    this.estado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Estado");
                }
            }
        }

        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        [DataMember(Name = "User", Order = 230)]
        public string Usuario
        {
            get
            {
                return this.usuario;
            }
            set
            {
                if (this.usuario != value)
                {
                    this.usuario = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Usuario");
                }
            }
        }

        [DataMember(Name = "CreationDate", Order = 240)]
        public DateTime FechaAlta
        {
            get
            {
                return this.fechaAlta;
            }
            set
            {
                if (this.fechaAlta != value)
                {
                    this.fechaAlta = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta");
                }
            }
        }

        /// <summary>
        /// The four collection setters replace the reference without comparing or tracking it.
        /// Assigning a new container, or null, records no persistence change.
        /// </summary>
        [DataMember(Name = "Notes", Order = 400)]
        public BusinessContainer<CRMActividadNota> Notas
        {
            get
            {
                return this.notas;
            }
            set
            {
                this.notas = value;
            }
        }

        [DataMember(Name = "Documents", Order = 410)]
        public BusinessContainer<CRMActividadArchivo> Archivos
        {
            get
            {
                return this.archivos;
            }
            set
            {
                this.archivos = value;
            }
        }

        [DataMember(Name = "Images", Order = 420)]
        public BusinessContainer<CRMActividadArchivo> Imagenes
        {
            get
            {
                return this.imagenes;
            }
            set
            {
                this.imagenes = value;
            }
        }

        [DataMember(Name = "Contacts", Order = 430)]
        public BusinessContainer<CRMActividadContacto> Contactos
        {
            get
            {
                return this.contactos;
            }
            set
            {
                this.contactos = value;
            }
        }

        /// <summary>
        /// The contact, relation, country and note auto-properties carry data that is serialized
        /// but not tracked, and they have no length validation. They default to null.
        /// </summary>
        [DataMember]
        public string CodigoContacto { get; set; }

        [DataMember]
        public string NombreContacto { get; set; }

        [DataMember]
        public string Apellido1Contacto { get; set; }

        [DataMember]
        public string Apellido2Contacto { get; set; }

        [DataMember]
        public string TelefonoFijoContacto { get; set; }

        [DataMember]
        public string TelefonoMovilContacto { get; set; }

        [DataMember]
        public string MailContacto { get; set; }

        /// <summary>
        /// The getter recomputes the name on every read from the surname, given-name and code
        /// auto-properties, ignoring any value stored earlier through the setter.
        /// </summary>
        [DataMember]
        public string NombreCompuestoContacto
        {
            get
            {
                string codigoContacto    = this.CodigoContacto;
                string nombreContacto    = this.NombreContacto;
                string apellido1Contacto = this.Apellido1Contacto;
                string apellido2Contacto = this.Apellido2Contacto;

                // Picks the format from which surnames are present, dropping empty ones so no
                // double spaces appear. For example, first surname "Perez", empty second surname,
                // name "Ana" and code "C1" give "Perez Ana [C1]".
                if (!string.IsNullOrEmpty(apellido1Contacto))
                {
                    if (!string.IsNullOrEmpty(apellido2Contacto))
                    {
                        this.nombreCompuestoContacto = apellido1Contacto + " " + apellido2Contacto + " " + nombreContacto + " [" + codigoContacto + "]";
                    }
                    else
                    {
                        this.nombreCompuestoContacto = apellido1Contacto + " " + nombreContacto + " [" + codigoContacto + "]";
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(apellido2Contacto))
                    {
                        this.nombreCompuestoContacto = apellido2Contacto + " " + nombreContacto + " [" + codigoContacto + "]";
                    }
                    else
                    {
                        // With no surnames the result is the name followed by the bracketed code.
                        // A null name or code concatenates as empty, so all-null contact data
                        // yields " []".
                        this.nombreCompuestoContacto = nombreContacto + " [" + codigoContacto + "]";
                    }
                }

                return this.nombreCompuestoContacto;
            }
            set
            {
                this.nombreCompuestoContacto = value;
            }
        }

        [DataMember]
        public string CodigoRelacion { get; set; }

        /// <summary>
        /// Built from NombreRelacion and CodigoRelacion on every read. For example, "Norte" with
        /// code "R7" gives "Norte [R7]", and both null give " []".
        /// </summary>
        [DataMember]
        public string NombreCompuestoRelacion
        {
            get
            {
                string codigoRelacion = this.CodigoRelacion;
                string nombreRelacion = this.NombreRelacion;
                this.nombreCompuestoRelacion = nombreRelacion + " [" + codigoRelacion + "]";
                return this.nombreCompuestoRelacion;
            }
            set
            {
                this.nombreCompuestoRelacion = value;
            }
        }

        [DataMember]
        public string Nota { get; set; }

        [DataMember]
        public DateTime FechaNota { get; set; }

        [DataMember]
        public string AutorNota { get; set; }

        [DataMember]
        public string IdIdioma { get; set; }

        [DataMember]
        public string IdPais { get; set; }

        [DataMember]
        public string NombrePais { get; set; }

        /// <summary>
        /// Rebuilt from NombrePais and IdPais on every read. For example, "Chile" with id "CL"
        /// gives "Chile [CL]".
        /// </summary>
        [DataMember]
        public string NombreCompuestoPais
        {
            get
            {
                string codigoPais = this.IdPais;
                string nombrePais = this.NombrePais;
                this.nombreCompuestoPais = nombrePais + " [" + codigoPais + "]";
                return this.nombreCompuestoPais;
            }
            set
            {
                this.nombreCompuestoPais = value;
            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Se reescribe el metodo Equals
        /// </summary>
        /// <param name="obj">Objeto CRMActividad</param>
        /// <returns>true o false</returns>
        public override bool Equals(object obj)
        {
            // Identity is the activity id alone, so two unsaved activities that both still have id
            // 0 compare equal. Any object that is not a CRMActividad, including null, gives false.
            return (obj is CRMActividad) && (this.idActividad.Equals(((CRMActividad)obj).IdActividad));
        }

        /// <summary>
        /// Retorna el hashcode a traves de un string
        /// </summary>
        /// <returns>Retorna hashcode a traves de un string</returns>
        public override int GetHashCode()
        {
            // Hashes the decimal string of the id, so equal ids give equal hashes as Equals
            // requires. For example, id 42 hashes the string "42".
            return this.idActividad.ToString().GetHashCode();
        }

        /// <summary>
        /// Retorna un clon de la instancia
        /// </summary>
        /// <returns>Nueva instancia de CRMActividad</returns>
        public CRMActividad Clone()
        {
            // The cast assumes GetClone returns an object of this same type.
            return ((CRMActividad)this.GetClone());
        }

        /// <summary>
        /// Copia los datos de la instancia del objeto CRMActividad para crear un duplicado.
        /// </summary>
        /// <param name="objBO">Objeto CRMActividad</param>
        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for any other BusinessObject type, and a null
            // argument fails when the first property is read. Every value goes through the public
            // setters, so each field that differs is recorded as modified, and a different id also
            // sets IsKeyChanged.
            CRMActividad act = (CRMActividad)objBO;
            this.IdActividad = act.IdActividad;
            this.TipoActividad = act.TipoActividad;
            this.Asignada = act.Asignada;
            this.IdContacto = act.IdContacto;
            this.TipoRelacion = act.TipoRelacion;
            this.IdCuenta = act.IdCuenta;
            this.IdOportunidad = act.IdOportunidad;
            this.Descripcion = act.Descripcion;
            this.FechaInicio = act.FechaInicio;
            this.HoraInicio = act.HoraInicio;
            this.MinutoInicio = act.MinutoInicio;
            this.FechaFin = act.FechaFin;
            this.HoraFin = act.HoraFin;
            this.MinutoFin = act.MinutoFin;
            this.HoraDuracion = act.HoraDuracion;
            this.MinutoDuracion = act.MinutoDuracion;
            this.Comentario = act.Comentario;
            this.Telefono = act.Telefono;
            this.Sentido = act.Sentido;
            this.Lugar = act.Lugar;
            this.Prioridad = act.Prioridad;
            this.Estado = act.Estado;
            this.Usuario = act.Usuario;
            this.FechaAlta = act.FechaAlta;
            // Copies NombreRelacion but not UsuarioNombre, ImagenPorDefecto, the icon and tooltip
            // strings, or any auto-property such as CodigoCuenta or the contact fields. Those keep
            // this instance's current values.
            this.NombreRelacion = act.NombreRelacion;

            // Only the notes are rebuilt: each note is copied into a new CRMActividadNota, so
            // editing a note on one activity does not change the other. Archivos, Imagenes and
            // Contactos are not touched and keep whatever this instance already held.
            this.Notas = new BusinessContainer<CRMActividadNota>();
            foreach (CRMActividadNota item in act.Notas)
            {
                CRMActividadNota nota = new CRMActividadNota();
                nota.Copy(item);
                this.Notas.Add(nota);
            }
        }
        #endregion

        #region Metodos sin Repositorio

        /// <summary>
        /// Sits in the region of members with no stored column of their own, yet it is still
        /// serialized and change-tracked like the persisted fields.
        /// </summary>
        [DataMember(Name = "userName", Order = 250)]
        public string UsuarioNombre
        {
            get
            {
                return this.usuarioNombre;
            }
            set
            {
                if (this.usuarioNombre != value)
                {
                    this.usuarioNombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioNombre");
                }
            }
        }

        [DataMember(Name = "relationName", Order = 260)]
        public string NombreRelacion
        {
            get
            {
                return this.nombreRelacion;
            }
            set
            {
                if (this.nombreRelacion != value)
                {
                    this.nombreRelacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NombreRelacion");
                    // AsuntoRelacion starts with this name, or "----" when it is empty, so a
                    // change to it is reported as well.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "AsuntoRelacion");
                }
            }
        }

        /// <summary>
        /// Stores the array reference it is given, so later changes to the caller's array show
        /// through. No change is recorded.
        /// </summary>
        [DataMember(Name = "defaultImage", Order = 270)]
        public byte[] ImagenPorDefecto
        {
            get
            {
                return this.imagenPorDefecto;
            }
            set
            {
                this.imagenPorDefecto = value;
            }
        }

        /// <summary>
        /// Read-only subject built on each get: Descripcion, or "----" when it is null or empty,
        /// followed by the id in brackets. For example, "Visita" with id 15 gives "Visita [15]".
        /// </summary>
        public string Asunto
        {
            get
            {
                return ((!string.IsNullOrEmpty(this.Descripcion)) ? this.Descripcion : "----")
                         + " [" + this.IdActividad + "]";
            }
        }

        [DataMember]
        public string CodigoCuenta { get; set; }

        /// <summary>
        /// Builds the relation text from NombreRelacion (or "----") and a bracketed code. When
        /// TipoRelacion is "CUE" the code is CodigoCuenta; otherwise it is IdOportunidad. For
        /// example, type "OPO", name "Renovación" and opportunity 88 give "Renovación [88]". Type
        /// "CUE" with CodigoCuenta null gives "Renovación []".
        /// </summary>
        public string AsuntoRelacion
        {
            get
            {
                return ((!string.IsNullOrEmpty(this.NombreRelacion)) ? this.NombreRelacion : "----")
                         + " [" + ((this.TipoRelacion == TIPO_RELACION_CUENTA) ?
                                        this.CodigoCuenta : this.IdOportunidad.ToString()) + "]";
            }
        }

        /// <summary>
        /// Formats the end date and time for display, with a placeholder for each missing part. For
        /// example, no end date, HoraFin "9" and a blank MinutoFin give "--/--/---- 9:--".
        /// </summary>
        public string Vencimiento
        {
            get
            {
                // ToShortDateString follows the current culture, so the date part's format changes
                // with the thread culture. Hour and minute count as missing when they are null or
                // contain only spaces.
                string fechaVencimiento = ((this.FechaFin != DateUtil.NullValueGenexus) ?
                                              this.FechaFin.ToShortDateString() : "--/--/----")
                                          + " " + ((this.HoraFin != null && this.HoraFin.Trim() != "") ?
                                              this.HoraFin : "--")
                                          + ":" + ((this.MinutoFin != null && this.MinutoFin.Trim() != "") ?
                                              this.MinutoFin : "--");
                return fechaVencimiento;
            }
        }

        /// <summary>
        /// The five display properties notify on every assignment, even when the value is
        /// unchanged, and record no persistence change.
        /// </summary>
        public string ImagenTipoActividad
        {
            get
            {
                return this.imagenTipoActividad;
            }
            set
            {
                this.imagenTipoActividad = value;
                OnPropertyChanged("ImagenTipoActividad");
            }
        }

        public string TooltipTipoActividad
        {
            get
            {
                return this.tooltipTipoActividad;
            }
            set
            {
                this.tooltipTipoActividad = value;
                OnPropertyChanged("TooltipTipoActividad");
            }
        }

        public string ImagenEstado
        {
            get
            {
                return this.imagenEstado;
            }
            set
            {
                this.imagenEstado = value;
                OnPropertyChanged("ImagenEstado");
            }
        }

        public string TooltipEstado
        {
            get
            {
                return this.tooltipEstado;
            }
            set
            {
                this.tooltipEstado = value;
                OnPropertyChanged("TooltipEstado");
            }
        }

        public string ImagenPrioridad
        {
            get
            {
                return this.imagenPrioridad;
            }
            set
            {
                this.imagenPrioridad = value;
                OnPropertyChanged("ImagenPrioridad");
            }
        }
        #endregion
    }
}
