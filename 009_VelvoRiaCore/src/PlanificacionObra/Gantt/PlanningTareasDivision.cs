using System;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// One split period of a task, keyed by the task key plus IdTareaDiVision. Unlike
    /// PlanningTareas, its properties carry no DataMember attribute, so with the DataContract on
    /// the class they are not serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "Core", Name = "PlanningTasksDivision", IsReference = true)]
    public class PlanningTareasDivision : BusinessObject
    {
        #region Private

        private string obrCod;
        private string tPreCod;
        private Int64 idVersion;
        private Int64 idTarea;
        private Int64 idTareaDiVision;
        private DateTime fechaInicio;
        private DateTime fechaFin;
        private decimal duracion;
        private string duracionTipo;
        /// <summary>
        /// Estimada here is a one character string, not the bool used on PlanningTareas.
        /// </summary>
        private string estimada;

        #endregion

        #region Constructors

        // CONSTURCTOR
        public PlanningTareasDivision()
        {
            this.obrCod = string.Empty;
            this.tPreCod = string.Empty;
            this.idVersion = 0;
            this.idTarea = 0;
            this.idTareaDiVision = 0;
            // Unset dates start at DateUtil.MinValue, not the null value PlanningTareas uses, so
            // the two classes need different "no date" checks.
            this.fechaInicio = DateUtil.MinValue;
            this.fechaFin = DateUtil.MinValue;
            this.duracion = 0;
            this.duracionTipo = string.Empty;
            this.estimada = string.Empty;
        }

        // CONSTRUCTOR (que recibe todas las propiedades)
        public PlanningTareasDivision(string obrCod, string tPreCod, Int64 idVersion, Int64 idTarea, Int64 idTareaDiVision, DateTime fechaInicio, DateTime fechaFin, decimal duracion, string duracionTipo, string estimada)
        {
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.idVersion = idVersion;
            this.idTarea = idTarea;
            this.idTareaDiVision = idTareaDiVision;
            this.fechaInicio = fechaInicio;
            this.fechaFin = fechaFin;
            this.duracion = duracion;
            this.duracionTipo = duracionTipo;
            this.estimada = estimada;
        }
        #endregion


        #region BO properties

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
                if (this.obrCod != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.obrCod = value;
                    this.IsKeyChanged = true;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObrCod");
                }
            }
        }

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

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public Int64 IdTareaDiVision
        {
            get
            {
                return this.idTareaDiVision; // Regresa el valor de la variable local
            }
            set
            {
                if (this.idTareaDiVision != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.idTareaDiVision = value;
                    // IdTareaDiVision is the fifth key field, so changing it flags a key change
                    // like the four task key fields.
                    this.IsKeyChanged = true;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdTareaDiVision");
                }
            }
        }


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


        /// <summary>
        /// Limited to a single character.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string Estimada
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


        #endregion

        #region Clone

        /// <summary>
        /// Equality covers the five key fields; the dates, duration and Estimada do not take part.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is PlanningTareasDivision &&
                ((this.obrCod.Equals(((PlanningTareasDivision)obj).ObrCod))
                && (this.tPreCod.Equals(((PlanningTareasDivision)obj).TPreCod))
                && (this.idVersion.Equals(((PlanningTareasDivision)obj).IdVersion))
                && (this.idTarea.Equals(((PlanningTareasDivision)obj).IdTarea))
                && (this.idTareaDiVision.Equals(((PlanningTareasDivision)obj).IdTareaDiVision))
                );
        }

        /// <summary>
        /// Same five fields as Equals, summed, so equal keys always hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return this.obrCod.GetHashCode()
                + this.tPreCod.GetHashCode()
                +  this.idVersion.ToString().GetHashCode()
                +  this.idTarea.ToString().GetHashCode()
                +  this.idTareaDiVision.ToString().GetHashCode()
                ;
        }

        public PlanningTareasDivision Clone()
        {
            return (PlanningTareasDivision)base.GetClone();
        }

        /// <summary>
        /// Goes through the setters, so differences mark the object Modified and key differences
        /// set IsKeyChanged; the cast throws if objBO is not a PlanningTareasDivision.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            PlanningTareasDivision objPlanningTareasDivision = (PlanningTareasDivision)objBO;


            this.ObrCod = objPlanningTareasDivision.ObrCod;
            this.TPreCod = objPlanningTareasDivision.TPreCod;
            this.IdVersion = objPlanningTareasDivision.IdVersion;
            this.IdTarea = objPlanningTareasDivision.IdTarea;
            this.IdTareaDiVision = objPlanningTareasDivision.IdTareaDiVision;
            this.FechaInicio = objPlanningTareasDivision.FechaInicio;
            this.FechaFin = objPlanningTareasDivision.FechaFin;
            this.Duracion = objPlanningTareasDivision.Duracion;
            this.DuracionTipo = objPlanningTareasDivision.DuracionTipo;
            this.Estimada = objPlanningTareasDivision.Estimada;

        }
        #endregion


    }
}
