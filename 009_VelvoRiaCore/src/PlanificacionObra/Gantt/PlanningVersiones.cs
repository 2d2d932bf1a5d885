/*
 * Holds one planning version, keyed by project code, budget code and version number, along with
 * its calendar, date range, status flags, audit fields and the task collections that belong to it.
 * Each scalar setter writes its field only when the new value differs and then reports the change
 * by name through ChangePersistenceState. The three key setters also raise IsKeyChanged. The
 * constructors assign fields directly, so building an object reports no change. Equals and
 * GetHashCode rest on the same three key fields, and Copy pushes another instance's scalar values
 * through the setters so that change tracking runs for each value that differs.
 */
using EvilAttributes;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    #region Proxy

    /// <summary>
    /// IsReference = true makes the serializer write each object once and refer to it by id
    /// afterwards. A graph where the same instance appears twice, as can happen through Versiones
    /// (which holds objects of this same type), therefore keeps its shared references when
    /// serialized. Clients see the contract as PlanningVersions in namespace Core, not as the class
    /// name.
    /// </summary>
    [DataContract(Name = "PlanningVersions", Namespace = "Core", IsReference = true)]
    public class PlanningVersiones : BusinessObject
    {
        #region Constructor

        ///<summary>
        ///Constructor por defecto de la Clase PlanningVersiones.
        ///</summary>
        public PlanningVersiones()
        {
            // Fields are set directly rather than through the properties, so no
            // ChangePersistenceState call or IsKeyChanged flag is raised here.
            // usuarioModificacionNombre is not assigned and stays null, and cantidadDecimales
            // stays 0.
            this.obrCod = string.Empty;
            this.tPreCod = string.Empty;
            this.idVersion = 0;
            this.idCalendario = 0;
            // Both planned dates start at DateUtil.NullValueGenexus, so an unset start or end is
            // recognised by comparing against that value.
            this.fechaInicio = DateUtil.NullValueGenexus;
            this.fechaFin = DateUtil.NullValueGenexus;
            this.lineaBase = false;
            this.bloqueada = false;
            this.activa = false;
            this.actualizarAvance = false;
            this.actualizarFechaInicio = false;
            // FechaAlta and FechaModificacion each read DateTime.Now separately, in local time, so
            // on a new object the two can differ by a few ticks.
            this.fechaAlta = DateTime.Now;
            this.usuarioAlta = string.Empty;
            this.fechaModificacion = DateTime.Now;
            this.usuarioModificacion = string.Empty;
            // Every collection starts empty rather than null, so callers can add to it straight
            // away.
            this.tareas = new BusinessContainer<PlanningTareas>();
            this.tareasDivision = new BusinessContainer<PlanningTareasDivision>();
            this.tareasPredecesoras = new BusinessContainer<PlanningTareasPredecesoras>();
            this.versiones = new BusinessContainer<PlanningVersiones>();
            this.arbolTareas = new List<PlanningTareas>();
        }

        ///<summary>
        ///Constructor completo de la Clase PlanningVersiones.
        ///</summary>
        public PlanningVersiones(string obrCod, string tPreCod, long idVersion, long idCalendario, DateTime fechaInicio, DateTime fechaFin, bool lineaBase, bool bloqueada, bool activa, bool actualizarAvance, bool actualizarFechaInicio, DateTime fechaAlta, string usuarioAlta, DateTime fechaModificacion, string usuarioModificacion)
        {
            // Stores the fifteen scalar values exactly as given, with no validation and no change
            // notification.
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.idVersion = idVersion;
            this.idCalendario = idCalendario;
            this.fechaInicio = fechaInicio;
            this.fechaFin = fechaFin;
            this.lineaBase = lineaBase;
            this.bloqueada = bloqueada;
            this.activa = activa;
            this.actualizarAvance = actualizarAvance;
            this.actualizarFechaInicio = actualizarFechaInicio;
            this.fechaAlta = fechaAlta;
            this.usuarioAlta = usuarioAlta;
            this.fechaModificacion = fechaModificacion;
            this.usuarioModificacion = usuarioModificacion;
            // The collections are not parameters; each is created empty. usuarioModificacionNombre
            // and cantidadDecimales keep their defaults of null and 0.
            this.tareas = new BusinessContainer<PlanningTareas>();
            this.tareasDivision = new BusinessContainer<PlanningTareasDivision>();
            this.tareasPredecesoras = new BusinessContainer<PlanningTareasPredecesoras>();
            this.versiones = new BusinessContainer<PlanningVersiones>();
            this.arbolTareas = new List<PlanningTareas>();
        }

        #endregion

        #region Propiedades

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Código"
        ///</summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember(Order = 10, Name = "ProjectId")]
        public string ObrCod
        {
            get { return this.obrCod; }
            // ObrCod, TPreCod and IdVersion form the identity used by Equals and GetHashCode,
            // which is why their setters also raise IsKeyChanged. String != is ordinal and
            // case-sensitive, so changing "ab001" to "AB001" counts as a change, while assigning
            // the same text again does nothing.
            set { if (obrCod != value) { obrCod = value; this.IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Código"
        ///</summary>
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember(Order = 20, Name = "BudgetId")]
        public string TPreCod
        {
            get { return this.tPreCod; }
            set { if (tPreCod != value) { tPreCod = value; this.IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Código"
        ///</summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Order = 30, Name = "VersionId")]
        public long IdVersion
        {
            get { return this.idVersion; }
            // A key part like ObrCod: a change sets IsKeyChanged before the modification is
            // reported.
            set { if (idVersion != value) { idVersion = value; this.IsKeyChanged = true; ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "CalendarioId"
        ///</summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [DataMember(Order = 40, Name = "CalendarId")]
        public long IdCalendario
        {
            get { return this.idCalendario; }
            // Not part of the key, so a change only reports the modification and leaves
            // IsKeyChanged untouched.
            set { if (idCalendario != value) { idCalendario = value; ChangePersistenceState(PersistenceStateEnum.Modified, "IdCalendario"); } }
        }


        ///<summary>
        ///Gets or sets Fecha de la Propiedad "Fecha Inicio"
        ///</summary>

        [DataMember(Order = 50, Name = "StartDate")]
        public DateTime FechaInicio
        {
            get { return this.fechaInicio; }
            // DateTime.Compare looks only at ticks and ignores Kind. A value with the same ticks
            // but a different Kind is therefore not treated as a change, and nothing is reported.
            set { if (DateTime.Compare(fechaInicio, value) != 0) { fechaInicio = value; ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicio"); } }
        }


        ///<summary>
        ///Gets or sets Fecha de la Propiedad "Fecha Fin"
        ///</summary>

        [DataMember(Order = 60, Name = "EndDate")]
        public DateTime FechaFin
        {
            get { return this.fechaFin; }
            // Same comparison as FechaInicio; nothing here requires FechaFin to fall on or after
            // FechaInicio.
            set { if (DateTime.Compare(fechaFin, value) != 0) { fechaFin = value; ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFin"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Línea Base"
        ///</summary>
        [DataMember(Order = 70, Name = "Baseline")]
        public bool LineaBase
        {
            get { return this.lineaBase; }
            set { if (lineaBase != value) { lineaBase = value; ChangePersistenceState(PersistenceStateEnum.Modified, "LineaBase"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Bloqueada"
        ///</summary>
        [DataMember(Order = 80, Name = "Locked")]
        public bool Bloqueada
        {
            get { return this.bloqueada; }
            set { if (bloqueada != value) { bloqueada = value; ChangePersistenceState(PersistenceStateEnum.Modified, "Bloqueada"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Activa"
        ///</summary>
        [DataMember(Order = 90, Name = "Active")]
        public bool Activa
        {
            get { return this.activa; }
            set { if (activa != value) { activa = value; ChangePersistenceState(PersistenceStateEnum.Modified, "Activa"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Actualizar Avance"
        ///</summary>
        [DataMember(Order = 90, Name = "ProgressUpdate")]
        public bool ActualizarAvance
        {
            // Shares Order 90 with Activa and ActualizarFechaInicio. Members with equal Order are
            // written alphabetically by contract name, so the wire order is Active,
            // ProgressUpdate, UpdateStartDate.
            get { return this.actualizarAvance; }
            set { if (actualizarAvance != value) { actualizarAvance = value; ChangePersistenceState(PersistenceStateEnum.Modified, "ActualizarAvance"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Actualizar Fecha Inicio"
        ///</summary>
        [DataMember(Order = 90, Name = "UpdateStartDate")]
        public bool ActualizarFechaInicio
        {
            get { return this.actualizarFechaInicio; }
            set { if (actualizarFechaInicio != value) { actualizarFechaInicio = value; ChangePersistenceState(PersistenceStateEnum.Modified, "ActualizarFechaInicio"); } }
        }





        ///<summary>
        ///Gets or sets Fecha de la Propiedad "Fecha Alta"
        ///</summary>

        [DataMember(Order = 100, Name = "DateAdded")]
        public DateTime FechaAlta
        {
            get { return this.fechaAlta; }
            // The default constructor fills this from DateTime.Now, but it can be overwritten
            // freely; the setter uses the same tick comparison as the other dates.
            set { if (DateTime.Compare(fechaAlta, value) != 0) { fechaAlta = value; ChangePersistenceState(PersistenceStateEnum.Modified, "FechaAlta"); } }
        }


        ///<summary>
        ///Gets or sets Usuario de la Propiedad "Usuario"
        ///</summary>
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        [DataMember(Order = 110, Name = "UserAdded")]
        public string UsuarioAlta
        {
            get { return this.usuarioAlta; }
            // Compared with != like the other strings, so null and an empty string count as
            // different values, and moving from one to the other reports a change.
            set { if (usuarioAlta != value) { usuarioAlta = value; ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioAlta"); } }
        }


        ///<summary>
        ///Gets or sets Fecha de la Propiedad "Fecha Modificación"
        ///</summary>

        [DataMember(Order = 120, Name = "ModificationDate")]
        public DateTime FechaModificacion
        {
            get { return this.fechaModificacion; }
            set { if (DateTime.Compare(fechaModificacion, value) != 0) { fechaModificacion = value; ChangePersistenceState(PersistenceStateEnum.Modified, "FechaModificacion"); } }
        }


        ///<summary>
        ///Gets or sets Usuario de la Propiedad "Usuario Modificación"
        ///</summary>
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        [DataMember(Order = 130, Name = "UserModification")]
        public string UsuarioModificacion
        {
            get { return this.usuarioModificacion; }
            set { if (usuarioModificacion != value) { usuarioModificacion = value; ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioModificacion"); } }
        }

        ///<summary>
        ///Gets or sets Tareas			
        ///</summary>
        [DataMember(Order = 140, Name = "Tasks")]
        public BusinessContainer<PlanningTareas> Tareas
        {
            // The collection setters replace the reference without calling ChangePersistenceState,
            // so swapping a whole container is not recorded as a modification; null is also
            // accepted.
            get { return this.tareas; }
            set { this.tareas = value; }
        }

        ///<summary>
        ///Gets or sets Tareas Division
        ///</summary>
        [DataMember(Order = 150, Name = "DivisionTasks")]
        public BusinessContainer<PlanningTareasDivision> TareasDivision
        {
            get { return this.tareasDivision; }
            set { this.tareasDivision = value; }
        }


        ///<summary>
        ///Gets or sets Tareas Predecesoras
        ///</summary>
        [DataMember(Order = 160, Name = "PredecessorTasks")]
        public BusinessContainer<PlanningTareasPredecesoras> TareasPredecesoras
        {
            get { return this.tareasPredecesoras; }
            set { this.tareasPredecesoras = value; }
        }

        /// <summary>
        /// Holds further PlanningVersiones objects inside a version. Equals and GetHashCode ignore
        /// this container, so two versions with the same key are equal whatever it contains.
        /// </summary>
        [DataMember(Order = 180, Name = "Versions")]
        public BusinessContainer<PlanningVersiones> Versiones
        {
            get { return this.versiones; }
            set { this.versiones = value; }
        }

        /// <summary>
        /// A plain List rather than a BusinessContainer. Like the other collections, Equals does
        /// not compare it and Copy does not copy it.
        /// </summary>
        [DataMember(Order = 190, Name = "TreeTasks")]
        public List<PlanningTareas> ArbolTareas
        {
            get { return this.arbolTareas; }
            set { this.arbolTareas = value; }
        }

        ///<summary>
        ///Gets or sets Usuario Modificacion Nombre de la Propiedad "Usuario Modificacion Nombre"
        ///</summary>
        [DataMember(Order = 170, Name = "UserModificationName")]
        public string UsuarioModificacionNombre
        {
            // Its Order of 170 puts it on the wire after PredecessorTasks (160) and before
            // Versions (180), whatever its position in the source.
            get { return this.usuarioModificacionNombre; }
            set { if (usuarioModificacionNombre != value) { usuarioModificacionNombre = value; ChangePersistenceState(PersistenceStateEnum.Modified, "UsuarioModificacionNombre"); } }
        }

        ///<summary>
        ///Gets or sets Codigo de la Propiedad "Cantidad Decimales"
        ///</summary>
        [DataMember(Order = 200, Name = "DecimalQuantity")]
        public int CantidadDecimales
        {
            // Left at 0 by both constructors and not copied by Copy.
            get { return this.cantidadDecimales; }
            set { if (cantidadDecimales != value) { cantidadDecimales = value; ChangePersistenceState(PersistenceStateEnum.Modified, "DecimalQuantity"); } }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Two objects are equal when ObrCod, TPreCod and IdVersion match, with the strings
        /// compared ordinally and case-sensitively. An argument of another type, or null, fails the
        /// is test and gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is PlanningVersiones)) return false;
            else return (this.obrCod.Equals(((PlanningVersiones)obj).ObrCod) && this.tPreCod.Equals(((PlanningVersiones)obj).TPreCod) && this.idVersion.Equals(((PlanningVersiones)obj).IdVersion));
        }

        public override int GetHashCode()
        {
            // Sums the hash of each key part, hashing IdVersion through its text, so equal objects
            // always get the same hash; in the default unchecked context the sum wraps silently on
            // overflow. Because the key parts are settable, they must not change while the object
            // sits in a hash-based collection.
            return obrCod.GetHashCode() + tPreCod.GetHashCode() + idVersion.ToString().GetHashCode();
        }
        #endregion

        #region Methods

        new private PlanningVersiones Clone()
        {
            return (PlanningVersiones)base.GetClone();
        }

        /// <summary>
        /// Copies the fifteen scalar values through the public setters, so each differing value
        /// reports its change and a differing key part sets IsKeyChanged. The collections,
        /// UsuarioModificacionNombre and CantidadDecimales are not copied and keep this object's
        /// values. The cast throws InvalidCastException when objBO is not a PlanningVersiones.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            PlanningVersiones c = (PlanningVersiones)objBO;
            this.ObrCod = c.ObrCod;
            this.TPreCod = c.TPreCod;
            this.IdVersion = c.IdVersion;
            this.IdCalendario = c.IdCalendario;
            this.FechaInicio = c.FechaInicio;
            this.FechaFin = c.FechaFin;
            this.LineaBase = c.LineaBase;
            this.Bloqueada = c.Bloqueada;
            this.Activa = c.Activa;
            this.ActualizarAvance = c.ActualizarAvance;
            this.ActualizarFechaInicio = c.ActualizarFechaInicio;
            this.FechaAlta = c.FechaAlta;
            this.UsuarioAlta = c.UsuarioAlta;
            this.FechaModificacion = c.FechaModificacion;
            this.UsuarioModificacion = c.UsuarioModificacion;
        }
        #endregion

        #region Members

        /// <summary>
        /// Only the properties carry DataMember, so the contract uses their names and orders rather
        /// than these field names.
        /// </summary>
        private string obrCod;
        private string tPreCod;
        private long idVersion;
        private long idCalendario;
        private DateTime fechaInicio;
        private DateTime fechaFin;
        private bool lineaBase;
        private bool bloqueada;
        private bool activa;
        private bool actualizarAvance;
        private bool actualizarFechaInicio;
        private DateTime fechaAlta;
        private string usuarioAlta;
        private DateTime fechaModificacion;
        private string usuarioModificacion;
        private string usuarioModificacionNombre;
        private int cantidadDecimales;
        private BusinessContainer<PlanningTareas> tareas;
        private BusinessContainer<PlanningTareasDivision> tareasDivision;
        private BusinessContainer<PlanningTareasPredecesoras> tareasPredecesoras;
        private BusinessContainer<PlanningVersiones> versiones;
        private List<PlanningTareas> arbolTareas;
        #endregion

    }
    #endregion



}
