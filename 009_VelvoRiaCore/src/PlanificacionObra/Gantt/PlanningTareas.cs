using System;
using System.Collections.Generic;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// Scheduling task keyed by ObrCod, TPreCod, IdVersion and IdTarea; equality, hashing and
    /// IsKeyChanged all follow those four fields only, so two objects with the same key but
    /// different dates or progress compare equal.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "Core", Name = "PlanningTasks", IsReference = true)]
    public class PlanningTareas : BusinessObject
    {

        #region Const

        /// <summary>
        /// Task kind codes are three characters, matching the three character limit on TipoTarea.
        /// </summary>
        public const string TIPO_TAREA_PROYECTO = "PRO";
        public const string TIPO_TAREA_CAPITULO = "CAP";
        public const string TIPO_TAREA_UNIDAD = "UOB";

        /// <summary>
        /// Duration unit codes, also three characters to fit the limit on DuracionTipo.
        /// </summary>
        public const string TIPO_UNIDAD_HORA    = "HOR";
        public const string TIPO_UNIDAD_DIA     = "DIA";
        public const string TIPO_UNIDAD_SEMANA  = "SEM";
        public const string TIPO_UNIDAD_MES     = "MES";

        #endregion

        #region Private

        private string obrCod;
        private string tPreCod;
        private Int64 idVersion;
        private Int64 idTarea;
        private Boolean modoManual;
        private string tipoTarea;
        private string capCod;
        private Int64 parDesCon;
        private string parDesCod;
        private string parDesCodH;
        private Int64 idCalendario;
        private string codigoEdt;
        private decimal unidades;
        private DateTime fechaInicio;
        private DateTime fechaFin;
        private DateTime fechaLimite;
        private decimal duracion;
        private string duracionTipo;
        private bool estimada;
        private Int64 prioridad;
        private bool activa;
        private bool hito;
        private decimal completado;
        private string nombreTarea;
        /// <summary>
        /// completadoAux and fechaInicioAux are not set by either constructor, so they start at
        /// zero and the default DateTime rather than the null date the other dates get.
        /// </summary>
        private decimal completadoAux;
        private DateTime fechaInicioAux;

        /// <summary>
        /// The child task, resource and predecessor lists are kept outside the change tracking:
        /// replacing them raises no persistence change and Copy leaves them untouched.
        /// </summary>
        private List<PlanningTareas> hijos;
        private List<GanttTree> recursos;
        private List<PlanningTareasPredecesoras> predecesoras;

        #endregion

        #region Constructors

        // CONSTRUCTOR 
        public PlanningTareas()
        {
            this.obrCod = string.Empty;
            this.tPreCod = string.Empty;
            this.idVersion = 0;
            this.idTarea = 0;
            this.modoManual = false;
            this.tipoTarea = string.Empty;
            this.capCod = string.Empty;
            this.parDesCon = 0;
            this.parDesCod = string.Empty;
            this.parDesCodH = string.Empty;
            this.idCalendario = 0;
            this.codigoEdt = string.Empty;
            this.unidades = 0;
            // Unset dates start at DateUtil.NullValueGenexus, not DateTime.MinValue; code checking
            // for "no date" on this class has to test against that value.
            this.fechaInicio = DateUtil.NullValueGenexus;
            this.fechaFin = DateUtil.NullValueGenexus;
            this.fechaLimite = DateUtil.NullValueGenexus;
            this.duracion = 0;
            this.duracionTipo = string.Empty;
            this.estimada = false;
            this.prioridad = 0;
            this.activa = false;
            this.hito = false;
            this.completado = 0;

            // Lists are created empty in both constructors so callers can add to them without a
            // null check, unless a setter later assigns null.
            this.hijos         = new List<PlanningTareas>();  
            recursos           = new List<GanttTree>();  
            this.predecesoras  = new List<PlanningTareasPredecesoras>();
        }

        // CONSTRUCTOR (que recibe todas las propiedades)
        public PlanningTareas(string obrCod, string tPreCod, Int64 idVersion, Int64 idTarea, Boolean modoManual, string tipoTarea, string capCod, Int64 parDesCon, string parDesCod, string parDesCodH, Int64 idCalendario, string codigoEdt, decimal unidades, DateTime fechaInicio, DateTime fechaFin, DateTime fechaLimite, decimal duracion, string duracionTipo, Boolean estimada, Int64 prioridad, bool activa, bool hito, decimal completado)
        {
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.idVersion = idVersion;
            this.idTarea = idTarea;
            this.modoManual = modoManual;
            this.tipoTarea = tipoTarea;
            this.capCod = capCod;
            this.parDesCon = parDesCon;
            this.parDesCod = parDesCod;
            this.parDesCodH = parDesCodH;
            this.idCalendario = idCalendario;
            this.codigoEdt = codigoEdt;
            this.unidades = unidades;
            this.fechaInicio = fechaInicio;
            this.fechaFin = fechaFin;
            this.fechaLimite = fechaLimite;
            this.duracion = duracion;
            this.duracionTipo = duracionTipo;
            this.estimada = estimada;
            this.prioridad = prioridad;
            this.activa = activa;
            this.hito = hito;
            this.completado = completado;

            this.hijos         = new List<PlanningTareas>();  
            recursos           = new List<GanttTree>();  
            this.predecesoras  = new List<PlanningTareasPredecesoras>();
        }

        #endregion


        #region BO properties

        [System.Runtime.Serialization.DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        public string ObrCod
        {
            get
            {
                return this.obrCod; // Regresa el valor de la variable local
            }
            set
            {
                // Assigning the same value is a no-op, so the object is not marked Modified by a
                // repeated write.
                if (this.obrCod != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.obrCod = value;
                    // ObrCod is part of the key; flagging IsKeyChanged lets the persistence layer
                    // tell a key change from an ordinary edit.
                    this.IsKeyChanged = true;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        public string TPreCod
        {
            get
            {
                return this.tPreCod; // Regresa el valor de la variable local
            }
            set
            {
                if (this.tPreCod != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.tPreCod = value;
                    this.IsKeyChanged = true;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TPreCod");
                }
            }
        }

        /// <summary>
        /// For numeric fields the max length counts digits, so IdVersion is limited to ten digits
        /// even though Int64 holds more.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public Int64 IdVersion
        {
            get
            {
                return this.idVersion; // Regresa el valor de la variable local
            }
            set
            {
                if (this.idVersion != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.idVersion = value;
                    this.IsKeyChanged = true;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdVersion");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public Int64 IdTarea
        {
            get
            {
                return this.idTarea; // Regresa el valor de la variable local
            }
            set
            {
                if (this.idTarea != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.idTarea = value;
                    this.IsKeyChanged = true;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdTarea");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public Boolean ModoManual
        {
            get
            {
                return this.modoManual; // Regresa el valor de la variable local
            }
            set
            {
                if (this.modoManual != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.modoManual = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ModoManual");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string TipoTarea
        {
            get
            {
                return this.tipoTarea; // Regresa el valor de la variable local
            }
            set
            {
                if (this.tipoTarea != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.tipoTarea = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoTarea");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(68, "El largo no puede superar 68 caracteres.")]
        public string CapCod
        {
            get
            {
                return this.capCod; // Regresa el valor de la variable local
            }
            set
            {
                if (this.capCod != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.capCod = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CapCod");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public Int64 ParDesCon
        {
            get
            {
                return this.parDesCon; // Regresa el valor de la variable local
            }
            set
            {
                if (this.parDesCon != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.parDesCon = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCon");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string ParDesCod
        {
            get
            {
                return this.parDesCod; // Regresa el valor de la variable local
            }
            set
            {
                if (this.parDesCod != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.parDesCod = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCod");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string ParDesCodH
        {
            get
            {
                return this.parDesCodH; // Regresa el valor de la variable local
            }
            set
            {
                if (this.parDesCodH != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.parDesCodH = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ParDesCodH");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public Int64 IdCalendario
        {
            get
            {
                return this.idCalendario; // Regresa el valor de la variable local
            }
            set
            {
                if (this.idCalendario != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.idCalendario = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdCalendario");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
        public string CodigoEdt
        {
            get
            {
                return this.codigoEdt; // Regresa el valor de la variable local
            }
            set
            {
                if (this.codigoEdt != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.codigoEdt = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoEdt");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(14, "El largo no puede superar 14 dígitos.")]
        public decimal Unidades
        {
            get
            {
                return this.unidades; // Regresa el valor de la variable local
            }
            set
            {
                if (this.unidades != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.unidades = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Unidades");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public DateTime FechaInicio
        {
            get
            {
                return this.fechaInicio; // Regresa el valor de la variable local
            }
            set
            {
                if (this.fechaInicio != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.fechaInicio = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicio");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public DateTime FechaFin
        {
            get
            {
                return this.fechaFin; // Regresa el valor de la variable local
            }
            set
            {
                if (this.fechaFin != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.fechaFin = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFin");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public DateTime FechaLimite
        {
            get
            {
                return this.fechaLimite; // Regresa el valor de la variable local
            }
            set
            {
                if (this.fechaLimite != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.fechaLimite = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaLimite");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(8, "El largo no puede superar 8 dígitos.")]
        public decimal Duracion
        {
            get
            {
                return this.duracion; // Regresa el valor de la variable local
            }
            set
            {
                if (this.duracion != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.duracion = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Duracion");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string DuracionTipo
        {
            get
            {
                return this.duracionTipo; // Regresa el valor de la variable local
            }
            set
            {
                if (this.duracionTipo != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.duracionTipo = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DuracionTipo");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public Boolean Estimada
        {
            get
            {
                return this.estimada; // Regresa el valor de la variable local
            }
            set
            {
                if (this.estimada != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.estimada = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Estimada");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        public Int64 Prioridad
        {
            get
            {
                return this.prioridad; // Regresa el valor de la variable local
            }
            set
            {
                if (this.prioridad != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.prioridad = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Prioridad");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public bool Activa
        {
            get
            {
                return this.activa; // Regresa el valor de la variable local
            }
            set
            {
                if (this.activa != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.activa = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Activa");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public bool Hito
        {
            get
            {
                return this.hito; // Regresa el valor de la variable local
            }
            set
            {
                if (this.hito != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.hito = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Hito");
                }
            }
        }


        /// <summary>
        /// Limited to five digits, e.g. 100.00 for a fully completed task if progress is held as a
        /// percentage with two decimals.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal Completado
        {
            get
            {
                return this.completado; // Regresa el valor de la variable local
            }
            set
            {
                if (this.completado != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.completado = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Completado");
                }
            }
        }



        /// <summary>
        /// NombreTarea carries no validation and is left null by both constructors, unlike the
        /// other string fields which start empty.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string NombreTarea
        {
            get
            {
                return this.nombreTarea; // Regresa el valor de la variable local
            }
            set
            {
                if (this.nombreTarea != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.nombreTarea = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NombreTarea");
                }
            }
        }




        [System.Runtime.Serialization.DataMember]
        public decimal CompletadoAux
        {
            get
            {
                return this.completadoAux; // Regresa el valor de la variable local
            }
            set
            {
                if (this.completadoAux != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.completadoAux = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CompletadoAux");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        public DateTime FechaInicioAux
        {
            get
            {
                return this.fechaInicioAux; // Regresa el valor de la variable local
            }
            set
            {
                if (this.fechaInicioAux != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.fechaInicioAux = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaInicioAux");
                }
            }
        }



        /// <summary>
        /// Setter replaces the list reference without raising a change of persistence state.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<PlanningTareas> Hijos
        {
            get
            {
                return this.hijos; // Regresa el valor de la variable local
            }
            set
            {
                this.hijos = value;
            }
        }


        [System.Runtime.Serialization.DataMember]
        public List<GanttTree> Recursos
        {
            get
            {
                return this.recursos; // Regresa el valor de la variable local
            }
            set
            {
                this.recursos = value;
            }
        }


        [System.Runtime.Serialization.DataMember]
        public List<PlanningTareasPredecesoras> Predecesoras
        {
            get
            {
                return this.predecesoras; // Regresa el valor de la variable local
            }
            set
            {
                this.predecesoras = value;
            }
        }


        #endregion

        #region Clone

        /// <summary>
        /// Compares only the four key fields; this.obrCod and this.tPreCod must be non-null or
        /// Equals throws.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is PlanningTareas &&
                ((this.obrCod.Equals(((PlanningTareas)obj).ObrCod))
                && (this.tPreCod.Equals(((PlanningTareas)obj).TPreCod))
                && (this.idVersion.Equals(((PlanningTareas)obj).IdVersion))
                && (this.idTarea.Equals(((PlanningTareas)obj).IdTarea))
                );
        }

        /// <summary>
        /// Sums the hash codes of the same key fields used by Equals, so equal keys give equal
        /// hashes; numeric ids are hashed through their string form.
        /// </summary>
        public override int GetHashCode()
        {
            return this.obrCod.GetHashCode()
                + this.tPreCod.GetHashCode()
                +  this.idVersion.ToString().GetHashCode()
                +  this.idTarea.ToString().GetHashCode()
                ;
        }

        /// <summary>
        /// Delegates to the base GetClone and casts the result to this type.
        /// </summary>
        public PlanningTareas Clone()
        {
            return (PlanningTareas)base.GetClone();
        }

        /// <summary>
        /// Copies through the public setters, so every differing field marks this object Modified
        /// and any differing key field sets IsKeyChanged. Throws InvalidCastException if objBO is
        /// another BusinessObject type.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            PlanningTareas objPlanningTareas = (PlanningTareas)objBO;


            this.ObrCod = objPlanningTareas.ObrCod;
            this.TPreCod = objPlanningTareas.TPreCod;
            this.IdVersion = objPlanningTareas.IdVersion;
            this.IdTarea = objPlanningTareas.IdTarea;
            this.ModoManual = objPlanningTareas.ModoManual;
            this.TipoTarea = objPlanningTareas.TipoTarea;
            this.CapCod = objPlanningTareas.CapCod;
            this.ParDesCon = objPlanningTareas.ParDesCon;
            this.ParDesCod = objPlanningTareas.ParDesCod;
            this.ParDesCodH = objPlanningTareas.ParDesCodH;
            this.IdCalendario = objPlanningTareas.IdCalendario;
            this.CodigoEdt = objPlanningTareas.CodigoEdt;
            this.Unidades = objPlanningTareas.Unidades;
            this.FechaInicio = objPlanningTareas.FechaInicio;
            this.FechaFin = objPlanningTareas.FechaFin;
            this.FechaLimite = objPlanningTareas.FechaLimite;
            this.Duracion = objPlanningTareas.Duracion;
            this.DuracionTipo = objPlanningTareas.DuracionTipo;
            this.Estimada = objPlanningTareas.Estimada;
            this.Prioridad = objPlanningTareas.Prioridad;
            this.Activa = objPlanningTareas.Activa;
            this.Hito = objPlanningTareas.Hito;
            // Child tasks, resources, predecessors, NombreTarea and the Aux fields are not copied.
            this.Completado = objPlanningTareas.Completado;
             

        }
        #endregion


    }
}
