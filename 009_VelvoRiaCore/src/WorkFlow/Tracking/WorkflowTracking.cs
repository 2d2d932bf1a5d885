using System;
using VelvoRia.Utils;


namespace VelvoRia.Core.WorkFlow.Tracking
{
	/// <summary>
    /// Business Object que representa un tracking de workflow.
	/// </summary>
	public class WorkflowTracking : BusinessObject
	{
		private int id;
		private string wfFullName;
		private string wfAssemblyQualifiedName;
		private string wfGuid;
		private string wfTrackingEvent;
		private string activityQualifiedName;
		private string activityName;
		private string activityExecutionStatus;
		private DateTime  eventDate;
       
        /// <summary>
        ///  Constructor por defecto..
        /// </summary>
		public WorkflowTracking()
		{
            this.id = 0;
			this.wfFullName = "";
			this.wfAssemblyQualifiedName = "";
			this.wfGuid = "";
			this.wfTrackingEvent = "";
			this.activityQualifiedName = "";
			this.activityName = "";
			this.activityExecutionStatus = "";
			// DateUtil.MinValue means there is no event date.
			this.eventDate = DateUtil.MinValue;	
		}
        
        public WorkflowTracking(int id, string wfFullName, string wfAssemblyQualifiedName, string wfGuid, string wfTrackingEvent,
			string activityQualifiedName, string activityName, string activityExecutionStatus, DateTime eventDate)
		{
            this.id = id;
			this.wfFullName = wfFullName;
			this.wfAssemblyQualifiedName = wfAssemblyQualifiedName;
			this.wfGuid = wfGuid;
			this.wfTrackingEvent = wfTrackingEvent;
			this.activityQualifiedName = activityQualifiedName;
			this.activityName = activityName;
			this.activityExecutionStatus = activityExecutionStatus;
			this.eventDate = eventDate;
		}

        /// <summary>
        /// Setea el id de un workflow tracking.
        /// </summary>
        public void setId(int id)
        {
            this.id = id;
        }

		/// <summary>
		/// Setea el nombre completo de los workflows.
		/// </summary>
		/// <param name="wfFullName">Nombre del workflow.</param>
		public void setWfFullName(string wfFullName)
		{
			this.wfFullName = wfFullName;
		}
		
		/// <summary>
		/// Setea el nombre calificado del assemply de la actividad de workflow.
		/// </summary>
		/// <param name="wfAssemblyQualifiedName">Nombre calificado del assembly.</param>
		public void setWfAssemblyQualifiedName(string wfAssemblyQualifiedName)
		{
			this.wfAssemblyQualifiedName = wfAssemblyQualifiedName;
		}
		
		/// <summary>
		/// Setea el guid del proceso de workflow.
		/// </summary>
		/// <param name="wfGuid">Guid del workflow.</param>
		public void setWfGuid(string wfGuid)
		{
			this.wfGuid = wfGuid;
		}
		
		/// <summary>
		/// Setea el estado del evento de workflow.
		/// </summary>
		/// <param name="wfTrackingEvent">Estado del evento.</param>
		public void setWfTrackingEvent(string wfTrackingEvent)
		{
			this.wfTrackingEvent = wfTrackingEvent;
		}
		
		/// <summary>
		/// Setea el nombre calificado de la actividad.
		/// </summary>
		/// <param name="activityQualifiedName">Nombre calificado de la actividad.</param>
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
		/// Setea el estado de la actividad de workflow.
		/// </summary>
		/// <param name="activityExecutionStatus">Estado de la actividad.</param>
		public void setActivityExecutionStatus(string activityExecutionStatus)
		{
			this.activityExecutionStatus = activityExecutionStatus;
		}
		
		/// <summary>
		/// Setea la fecha del evento de workflow.
		/// </summary>
		/// <param name="eventDate">Fecha del evento.</param>
		public void setEventDate(DateTime eventDate)
		{
			this.eventDate = eventDate;
		}

		/// <summary>
		/// Obtiene el id del workflow tracking.
		/// </summary>
		/// <returns>Id del tracking.</returns>
		public int getId()
		{
			return this.id;
		}
		
		/// <summary>
		/// Obtiene el nombre completo del workflow.
		/// </summary>
		/// <returns>Nombre del workflow.</returns>
		public string getWfFullName()
		{
			return this.wfFullName;
		}
		
		/// <summary>
		/// Obtiene el nombre calificado del assembly del worflow.
		/// </summary>
		/// <returns>Nombre calificado del assembly.</returns>
		public string getWfAssemblyQualifiedName()
		{
			return this.wfAssemblyQualifiedName;
		}
		
		/// <summary>
		/// Obtiene el guid del workflow.
		/// </summary>
		/// <returns>Guid del worfklow.</returns>
		public string getWfGuid()
		{
			return this.wfGuid;
		}
		
		/// <summary>
		/// Obtiene el estado del evento de workflow.
		/// </summary>
		/// <returns>Estado del evento.</returns>
		public string getWfTrackingEvent()
		{
			return this.wfTrackingEvent;
		}
		
		/// <summary>
		/// Obtiene el nombre calificado de la actividad de workflow.
		/// </summary>
		/// <returns>Nombre calificado de la actividad.</returns>
		public string getActivityQualifiedName()
		{
			return this.activityQualifiedName;
		}
		
		/// <summary>
		/// Obtiene el nombre de la actividad.
		/// </summary>
		/// <returns>Nombre de la actividad de workflow.</returns>
		public string getActivityName()
		{
			return this.activityName;
		}
		
		/// <summary>
		/// Obtiene el estado de la actividad.
		/// </summary>
		/// <returns>Estado de la actividad.</returns>
		public string getActivityExecutionStatus()
		{
			return this.activityExecutionStatus;
		}
		
		/// <summary>
		/// Obtiene la fecha del evento.
		/// </summary>
		/// <returns>Fecha del evento.</returns>
		public DateTime getEventDate()
		{
			return this.eventDate;
		}
        
        /// <summary>
        /// Compara workflow tracking.
        /// </summary>
        /// <param name="obj">WorkflowTracking que se desea comparar.</param>
        /// <returns>True si son igauels, false en otro caso.</returns>
        public override bool Equals(object obj)
        {     
            return (obj is WorkflowTracking && this.id.Equals(((WorkflowTracking)obj).getId()));
        }
        
        /// <summary>
        /// Obtiene el hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash depends on id, like Equals.
            return this.id.GetHashCode();
        }

        /// <summary>
        /// Clona el WorkflowTracking.
        /// </summary>
        /// <returns>Clon de WorkflowTracking.</returns>
        public WorkflowTracking Clone()
        {
            return (WorkflowTracking)base.GetClone();
        }

        /// <summary>
        /// Copy is empty.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
           
        }
	}
}
