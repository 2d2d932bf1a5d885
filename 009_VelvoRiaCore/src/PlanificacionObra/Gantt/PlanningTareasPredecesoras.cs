using System;
using EvilAttributes;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// Dependency link from IdTareaPredecesora to IdTarea within one work, budget and version; the
    /// key includes both task ids, so only one link of any type can exist per pair.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Namespace = "Core", Name = "PlanningTasksPredecessors", IsReference = true)]
    public class PlanningTareasPredecesoras : BusinessObject
    {

        #region Const

        // Nota:
        // FAF: Fin a Fin
        // FAC: Fin a Comienzo
        // CAF: Comienzo a Fin
        // CAC: Comienzo a Comienzo

        public const string TIPO_TAREA_FIN_FIN = "FAF";
        /// <summary>
        /// Link type codes are three characters to fit the limit on Tipo.
        /// </summary>
        public const string TIPO_TAREA_FIN_COMIENZO = "FAC";
        public const string TIPO_TAREA_COMIENZO_FIN = "CAF";
        public const string TIPO_TAREA_COMIENZO_COMIENZO = "CAC";

        #endregion

        #region Private

        private string obrCod;
        private string tPreCod;
        private Int64 idVersion;
        private Int64 idTarea;
        private Int64 idTareaPredecesora;
        private string tipo;
        /// <summary>
        /// postergar is the lag and postergarTipo its unit; the lag is a decimal of up to eight
        /// digits.
        /// </summary>
        private decimal postergar;
        private string postergarTipo;

        #endregion

        #region Constructors

        // CONSTRUCTOR
        public PlanningTareasPredecesoras()
        {
            this.obrCod = string.Empty;
            this.tPreCod = string.Empty;
            this.idVersion = 0;
            this.idTarea = 0;
            this.idTareaPredecesora = 0;
            this.tipo = string.Empty;
            // postergarTipo is not set here and stays null, unlike tipo which starts empty.
            this.postergar = 0;
        }

        // CONSTRUCTOR (que recibe todas las propiedades)
        public PlanningTareasPredecesoras(string obrCod, string tPreCod, Int64 idVersion, Int64 idTarea, Int64 idTareaPredecesora, string tipo, decimal postergar, string postergarTipo)
        {
            this.obrCod = obrCod;
            this.tPreCod = tPreCod;
            this.idVersion = idVersion;
            this.idTarea = idTarea;
            this.idTareaPredecesora = idTareaPredecesora;
            this.tipo = tipo;
            this.postergar = postergar;
            this.postergarTipo = postergarTipo;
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
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
        public Int64 IdTareaPredecesora
        {
            get
            {
                return this.idTareaPredecesora; // Regresa el valor de la variable local
            }
            set
            {
                if (this.idTareaPredecesora != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.idTareaPredecesora = value;
                    // IdTareaPredecesora is part of the key, so repointing a link to another
                    // predecessor counts as a key change.
                    this.IsKeyChanged = true;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdTareaPredecesora");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string Tipo
        {
            get
            {
                return this.tipo; // Regresa el valor de la variable local
            }
            set
            {
                if (this.tipo != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.tipo = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(8, "El largo no puede superar 8 dígitos.")]
        public decimal Postergar
        {
            get
            {
                return this.postergar; // Regresa el valor de la variable local
            }
            set
            {
                if (this.postergar != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.postergar = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Postergar");
                }
            }
        }


        [System.Runtime.Serialization.DataMember]
        [ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
        public string PostergarTipo
        {
            get
            {
                return this.postergarTipo; // Regresa el valor de la variable local
            }
            set
            {
                if (this.postergarTipo != value)
                {  // Verifica si el valor a asignar es igual al que actualmente tiene la variable local
                    // Si es distinto le asigna el valor a la variable local
                    this.postergarTipo = value;
                    //Cambia el estado de persistencia a "Modificado" (le cambio al auditoría Orathor)
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PostergarTipo");
                }
            }
        }


        #endregion

        #region Clone

        /// <summary>
        /// Link type and lag do not take part in equality; two links between the same tasks are
        /// equal whatever their type.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is PlanningTareasPredecesoras &&
                ((this.obrCod.Equals(((PlanningTareasPredecesoras)obj).ObrCod))
                && (this.tPreCod.Equals(((PlanningTareasPredecesoras)obj).TPreCod))
                && (this.idVersion.Equals(((PlanningTareasPredecesoras)obj).IdVersion))
                && (this.idTarea.Equals(((PlanningTareasPredecesoras)obj).IdTarea))
                && (this.idTareaPredecesora.Equals(((PlanningTareasPredecesoras)obj).IdTareaPredecesora))
                );
        }

        /// <summary>
        /// Summed hashes of the five key fields, in step with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this.obrCod.GetHashCode()
                + this.tPreCod.GetHashCode()
                +  this.idVersion.ToString().GetHashCode()
                +  this.idTarea.ToString().GetHashCode()
                +  this.idTareaPredecesora.ToString().GetHashCode()
                ;
        }

        public PlanningTareasPredecesoras Clone()
        {
            return (PlanningTareasPredecesoras)base.GetClone();
        }

        /// <summary>
        /// Copies via setters so each differing field is tracked; the cast throws if objBO is
        /// another type.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            PlanningTareasPredecesoras objPlanningTareasPredecesoras = (PlanningTareasPredecesoras)objBO;


            this.ObrCod = objPlanningTareasPredecesoras.ObrCod;
            this.TPreCod = objPlanningTareasPredecesoras.TPreCod;
            this.IdVersion = objPlanningTareasPredecesoras.IdVersion;
            this.IdTarea = objPlanningTareasPredecesoras.IdTarea;
            this.IdTareaPredecesora = objPlanningTareasPredecesoras.IdTareaPredecesora;
            this.Tipo = objPlanningTareasPredecesoras.Tipo;
            this.Postergar = objPlanningTareasPredecesoras.Postergar;
            this.PostergarTipo = objPlanningTareasPredecesoras.PostergarTipo;
        }
        #endregion


    }
}
