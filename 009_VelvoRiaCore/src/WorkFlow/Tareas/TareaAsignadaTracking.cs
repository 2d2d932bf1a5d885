using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.Workflow.Tareas
{
    /// <summary>
    /// Business Object que representa una tarea de traking de workflow.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TareaAsignadaTracking : BusinessObject
    {
        /// <summary>
        /// One tracking event of an assigned task. Its fields change only through the set methods,
        /// which record no persistence state.
        /// </summary>
        private string wfTrackingEvent;
        private string activityQualifiedName;
        private string activityName;
        private string status;
        private string guid;
        private DateTime date;

        /// <summary>
        ///  Constructor por defecto..
        /// </summary>
        public TareaAsignadaTracking()
        {
        	this.wfTrackingEvent = string.Empty;
        	this.activityQualifiedName = string.Empty;
        	this.activityName = string.Empty;
        	this.status = string.Empty;
        	this.guid = string.Empty;
            // DateUtil.MinValue marks an event with no date set.
            this.date = DateUtil.MinValue;
        }
        
        //Métodos set
        /// <summary>
        /// Setea el estado de un evento de trakincg de workflow.
        /// </summary>
        /// <param name="wfTrackingEvent">Estado de wf trakincg event.</param>
        public void setWfTrackingEvent(string wfTrackingEvent)
        {
        	this.wfTrackingEvent = wfTrackingEvent;
        }
        
        /// <summary>
        /// Setea el nombre de la actividad calificada con el nombre del proceso.
        /// </summary>
        /// <param name="activityQualifiedName">Nombre de la actividad.</param>
        public void setActivityQualifiedName(string activityQualifiedName)
        {
        	this.activityQualifiedName = activityQualifiedName;
        }
        
        /// <summary>
        /// Setea el nombre de la actividad.
        /// </summary>
        /// <param name="activityName">Nombre de la actividad.</param>
        public void setActivityName(string activityName)
        {
        	this.activityName = activityName; 
        }
        
        /// <summary>
        /// Setea el estado de la actividad de workflow. Indica si la actividad cerrada, abierta, fallida, etc.
        /// </summary>
        /// <param name="status">Estado de la actividad.</param>
        public void setStatus(string status)
        {
        	this.status = status;
        }
        
        /// <summary>
        /// Setea el guid de la actividad.
        /// </summary>
        /// <param name="guid">Guid de la actividad.</param>
        public void setGuid(string guid)
        {
        	this.guid = guid;
        }
        
        /// <summary>
        /// Setea la fecha en que el evento ocurrió.
        /// </summary>
        /// <param name="date">Fecha y hora del evento.</param>
        public void setDate(DateTime date)
        {
            this.date = date;
        }
        
        //Métodos get
        /// <summary>
        /// Obtiene el estado del evento de workflow.
        /// </summary>
        /// <returns>Estado del evento.</returns>
        public string getWfTrackingEvent()
        {
        	return this.wfTrackingEvent;
        }
        
        /// <summary>
        /// Obtiene el nombre de la actividad qualificada. Indica el nombre de la actividad y el proceso.
        /// </summary>
        /// <returns>Nombre de la actividad.</returns>
        public string getActivityQualifiedName()
        {
        	return this.activityQualifiedName;
        }
        
        /// <summary>
        /// Obtiene el nombre de la actividad.
        /// </summary>
        /// <returns>Nombre de la actividad.</returns>
        public string getActivityName()
        {
        	return this.activityName;
        }
        
        /// <summary>
        /// Obtiene el estado de la actividad del proceso.
        /// </summary>
        /// <returns>Estado de la actividad.</returns>
        public string getStatus()
        {
        	return this.status;
        }
        
        /// <summary>
        /// Obtiene el guid de la actividad.
        /// </summary>
        /// <returns>Guid de la actividad.</returns>
        public string getGuid()
        {
        	return this.guid;
        }
        
        /// <summary>
        /// Obtiene la fecha del evento.
        /// </summary>
        /// <returns>Fecha del evento.</returns>
        public DateTime getDate()
        {
            return this.date;
        }
        
        /// <summary>
        /// Obtiene el hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Equals is not overridden, so the base hash is used and the two stay consistent.
            return base.GetHashCode();
        }

        /// <summary>
        /// Clona el TareaAsignadaTracking.
        /// </summary>
        /// <returns>Clon de TareaAsignadaTracking.</returns>
        public TareaAsignadaTracking Clone()
        {
            // Returns a clone made by the base class, cast to this type.
            return (TareaAsignadaTracking)base.GetClone();
        }

        /// <summary>
        /// Copy is empty. Copying into this object has no effect.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {

        }
    }
}
