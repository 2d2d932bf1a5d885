using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;
using System.Resources;
using EvilAttributes;
using System.Security.AccessControl;

namespace VelvoRia.Core.WorkFlow.Instances
{
    /// <summary>
    ///Descripcion: WorkflowInstancesLog es entidad del negocio que representa
    ///la tabla CMN_AUT_WORKFLOWSINSTANCESL OG
    /// </summary> 
    [DataContract(IsReference = true)]
    public class WorkflowInstancesLog : BusinessObject
    {

        private int id;
        private string guid;
        private string contextId;
        private string description;
        private string name;
        private string status;
        private string type;
        private DateTime date;
        private byte[] vectorData;


        #region Constructor

        /// <summary>
        /// A new log entry starts with id 0 and the date DateUtil.MinValue rather than now.
        /// </summary>
        public WorkflowInstancesLog()
            : base()
        {
            this.id = 0;
            this.guid = "";
            this.contextId = "";
            this.description = "";
            this.name = "";
            this.status = "";
            this.type = "";
            this.date = DateUtil.MinValue;
            this.vectorData = new Byte[] { };

        }

        public WorkflowInstancesLog(int id, string guid, string contextId, string description, string name, string status, string type, DateTime date, Byte[] vectorData)
        {
            this.id = id;
            this.guid = guid;
            this.contextId = contextId;
            this.description = description;
            this.name = name;
            this.status = status;
            this.type = type;
            this.date = date;
            this.vectorData = vectorData;
        }
                

        #endregion

        #region getters y setters

        /// <summary>
        /// Set Id.
        /// </summary>
        /// <param name = "id">Id</param>
        public void setId(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Set Guid.
        /// </summary>
        /// <param name = "guid">guid</param>
        public void setGuid(string guid)
        {
            this.guid = guid;
        }

        /// <summary>
        /// Set ContextId.
        /// </summary>
        /// <param name = "contextId">contextId</param>
        public void setContextId(string contextId)
        {
            this.contextId = contextId;
        }

        /// <summary>
        /// Set Description.
        /// </summary>
        /// <param name = "description">Description</param>
        public void setDescription(string description)
        {
            this.description = description;
        }

        /// <summary>
        /// Set Name.
        /// </summary>
        /// <param name = "name">Name</param>
        public void setName(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Set Status.
        /// </summary>
        /// <param name = "status">status</param>
        public void setStatus(string status)
        {
            this.status = status;
        }

        /// <summary>
        /// Set type.
        /// </summary>
        /// <param name = "type">type</param>
        public void setType(string type)
        {
            this.type = type;
        }

        /// <summary>
        /// Set date.
        /// </summary>
        /// <param name = "date">date</param>
        public void setDate(DateTime date)
        {
            this.date = date;
        }

        /// <summary>
        /// Set vectorData.
        /// </summary>
        /// <param name = "vectorData">vectorData</param>
        public void setVectorData(byte[] vectorData)
        {
            this.vectorData = vectorData;
        }

        /// <summary>
        /// Get Id.
        /// </summary>
        /// <returns>Id</returns>
        public int getId()
        {
            return this.id;
        }

        /// <summary>
        /// Get Guid.
        /// </summary>
        /// <returns>Guid</returns>
        public string getGuid()
        {
            return this.guid;
        }

        /// <summary>
        /// Get ContextId.
        /// </summary>
        /// <returns>ContextId</returns>
        public string getContextId()
        {
            return this.contextId;
        }

        /// <summary>
        /// Get Description.
        /// </summary>
        /// <returns>Description</returns>
        public string getDescription()
        {
            return this.description;
        }

        /// <summary>
        /// Get Name.
        /// </summary>
        /// <returns>Name</returns>
        public string getName()
        {
            return this.name;
        }

        /// <summary>
        /// Get Status.
        /// </summary>
        /// <returns>Status</returns>
        public String getStatus()
        {
            return this.status;
        }

        /// <summary>
        /// Get Type.
        /// </summary>
        /// <returns>type</returns>
        public string getType()
        {
            return this.type;
        }

        /// <summary>
        /// Get Date.
        /// </summary>
        /// <returns>Date</returns>
        public DateTime getDate()
        {
            return this.date;
        }

        /// <summary>
        /// Get VectorData.
        /// </summary>
        /// <returns>VectorData</returns>
        public byte[] getVectorData()
        {
            return this.vectorData;
        }

        #endregion

        #region General

        public override Boolean Equals(Object obj)
        {
            // Log entries are equal only by their numeric id, so every new entry, which has id 0,
            // equals every other new entry.
            return obj is WorkflowInstancesLog && this.id.Equals(((WorkflowInstancesLog)obj).getId());
        }

        public override Int32 GetHashCode()
        {
            // The hash is derived from id, matching Equals.
            return this.id.GetHashCode();
        }

        public WorkflowInstancesLog Clone()
        {
            return (WorkflowInstancesLog)GetClone();
        }


        /// <summary>
        /// Copy is empty, so nothing is copied from objBO.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
        }

         

        #endregion

    } //Fin de la clase.
}//Fin del Namespace
