/*
 * Persists workflow instances and a history log of them, converting between domain objects and row
 * objects that all work through the shared dataBaseAccess. Each instance is stored as one header
 * row plus its byte vector, which is encoded as Base64 text and split into rows of at most
 * PACKAGE_SIZE characters, each with a sequence number. The getDataFromByte and getBytes pairs do
 * the splitting and rejoining. Creating, updating and deleting an instance each also write a log
 * snapshot with its own counter id and its own chunked data, inside the same transaction.
 * Transactions are begun, committed and rolled back here only when commonAttributes reports that
 * the caller is not handling them, and every failure is rethrown as OrathorException.
 */
using System;
using VelvoRia.Core.Instances;
using VelvoRia.Core.SysConfiguration.Numerador;
using VelvoRia.Core.WorkFlow.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.WorkFlow.Instances;
using VelvoRia.Utils;

namespace VelvoRia.Core.Util.Workflow
{
    /// <summary>
    /// dataBaseAccess, commonAttributes and getInstance, which supplies the counters for new ids,
    /// are inherited from BaseController.
    /// </summary>
    internal class WorkflowInstanceController : BaseController
    {
        public WorkflowInstanceController( DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes ) : base( dataBaseAccess, commonAtributes )
        {
        }

        /// <summary>
        /// Maximum number of Base64 characters per data row, used by both getDataFromByte
        /// overloads. The getBytes overloads rejoin the rows without it, so any length works as
        /// long as the rows come back in sequence order.
        /// </summary>
        private int PACKAGE_SIZE = 4000;

        public WorkflowInstance createWorkflowInstance()
        {
            return new WorkflowInstance();
        }

        public WorkflowInstanceContainer createWorkflowInstanceContainer()
        {
            return new WorkflowInstanceContainer();
        }

        /// <summary>
        /// Sets the guid and context id on a fresh row object and returns only whether its read()
        /// finds a matching row.
        /// </summary>
        public bool existsWorkflowInstance( String guid, String contextId )
        {
            try
            {
                WorkflowInstancesDataBase workflowInstancesDataBase = new WorkflowInstancesDataBase( dataBaseAccess );
                workflowInstancesDataBase.setWFI_ContextId( contextId );
                workflowInstancesDataBase.setWFI_Guid( guid );

                return workflowInstancesDataBase.read();
            }
            catch ( PersistenceException exception )
            {
                // PersistenceException and every other exception are wrapped the same way, keeping
                // the original message and passing the original as the inner exception.
                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Returns null when no header row matches the guid and context. Otherwise it maps the
        /// header and attaches the vector rebuilt from that instance's data rows.
        /// </summary>
        public WorkflowInstance readWorkflowInstanceByGuid( String guid, String contextId )
        {
            try
            {
                WorkflowInstancesDataBase workflowInstanceDataBase = new WorkflowInstancesDataBase( dataBaseAccess );
                workflowInstanceDataBase.setWFI_ContextId( contextId );
                workflowInstanceDataBase.setWFI_Guid( guid );
                if ( !workflowInstanceDataBase.readByGuid() )
                    return null;

                // The mapped object carries no vector yet, so the data rows are read and decoded
                // separately below.
                WorkflowInstance workflowInstance = objectDataBaseToObject( workflowInstanceDataBase );
                
                WorkflowInstancesDataDataBaseContainer workflowInstanceDataDataBaseContainer = new WorkflowInstancesDataDataBaseContainer( dataBaseAccess );
                workflowInstanceDataDataBaseContainer.readByInstance( guid, contextId );
                // If the instance has no data rows, getBytes returns null, so the vector is null
                // rather than an empty array.
                workflowInstance.setVectorData( getBytes( workflowInstanceDataDataBaseContainer ) );
                return workflowInstance;
            }
            catch ( PersistenceException exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Returns one six-element string array per header found by readByDesc, in the order guid,
        /// context id, description, name, status and type. If nothing matches, the outer array is
        /// empty rather than null.
        /// </summary>
        public String[][] getWorkflowInstanceByDesc( String searchText, int rows )
        {
            try
            {
                WorkflowInstancesDataBaseContainer workflowInstanceDataBaseContainer = new WorkflowInstancesDataBaseContainer( dataBaseAccess );
                workflowInstanceDataBaseContainer.readByDesc( searchText, rows );
                // The array is sized from Count before the loop, so the counter i fills each slot
                // exactly once.
                String[][] values = new String[ workflowInstanceDataBaseContainer.Count ][];

                int i = 0;
                foreach ( WorkflowInstancesDataBase workflowInstancesDataBase in workflowInstanceDataBaseContainer )
                {
                    String[] value = new String[ 6 ];
                    value[ 0 ] = workflowInstancesDataBase.getWFI_Guid();
                    value[ 1 ] = workflowInstancesDataBase.getWFI_ContextId();
                    value[ 2 ] = workflowInstancesDataBase.getWFI_Description();
                    value[ 3 ] = workflowInstancesDataBase.getWFI_Name();
                    value[ 4 ] = workflowInstancesDataBase.getWFI_Status();
                    value[ 5 ] = workflowInstancesDataBase.getWFI_Type();

                    values[ i ] = value;
                    i++;
                }

                return values;
            }
            catch ( PersistenceException exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Rewrites an existing instance. The header is updated, every data row for its id is
        /// deleted, the current vector is split and written again, and then a log snapshot is
        /// added. The object must carry the id it was read with, because the data-row delete keys
        /// on getId().
        /// </summary>
        public void updateWorkflowInstance( WorkflowInstance workflowInstance )
        {
            try
            {
                // When the caller handles the transaction, nothing here begins, commits or rolls
                // back, so the caller's transaction decides the outcome.
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.beginTransaction();

                WorkflowInstancesDataBase workflowInstanceDataBase = objectToObjectDataBase( workflowInstance );
                workflowInstanceDataBase.update();

                WorkflowInstancesDataDataBaseContainer workflowInstanceDataDataBaseContainer = new WorkflowInstancesDataDataBaseContainer( dataBaseAccess );
                // Old chunks are deleted before the new ones are written. Otherwise a shorter
                // vector would leave stale rows with higher sequence numbers, for example three
                // old rows replaced by one, and those would be concatenated back in on the next
                // read.
                workflowInstanceDataDataBaseContainer.deleteById( workflowInstance.getId() );

                // The new rows reuse the instance's existing id, guid and context, so they attach
                // to the same header.
                workflowInstanceDataDataBaseContainer = getDataFromByte( workflowInstance.getVectorData(), workflowInstance.getId(), workflowInstance.getGuid(), workflowInstance.getContextId() );
                foreach ( WorkflowInstancesDataDataBase workflowInstanceDataDataBase in workflowInstanceDataDataBaseContainer )
                    workflowInstanceDataDataBase.write();



                // The log is written inside the same transaction, so if logging fails, the
                // instance change is rolled back too whenever this method owns the transaction.
                writeWorkflowInstancesLog( workflowInstance );
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.commitTransaction();
            }
            catch ( PersistenceException exception )
            {
                // When this method owns the transaction, the header and chunk writes of this call
                // are undone before the error is wrapped.
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.rollbackTransaction();

                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.rollbackTransaction();

                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Inserts a new instance. A fresh id from the WF_INSTANCE_ID counter keys the header and
        /// all of its data rows, and then a log snapshot is written. The id is set only on the row
        /// object, so the caller's WorkflowInstance keeps whatever id it already had.
        /// </summary>
        public void writeWorkflowInstance( WorkflowInstance workflowInstance )
        {
            try
            {
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.beginTransaction();

                Numerador numerador = getInstance().getNextNumeradorInternal("WF_INSTANCE_ID");

                WorkflowInstancesDataBase workflowInstanceDataBase = objectToObjectDataBase( workflowInstance );
                workflowInstanceDataBase.setWFI_Id( numerador.Valor );
                // The counter value was set on the row just above, so the header is written with
                // the new id rather than workflowInstance.getId().
                workflowInstanceDataBase.write();

                // The chunks are given the same counter value, which ties them to the header that
                // was just inserted.
                WorkflowInstancesDataDataBaseContainer workflowInstanceDataDataBaseContainer = getDataFromByte( workflowInstance.getVectorData(), numerador.Valor, workflowInstance.getGuid(), workflowInstance.getContextId() );
                foreach ( WorkflowInstancesDataDataBase workflowInstanceDataDataBase in workflowInstanceDataDataBaseContainer )
                    workflowInstanceDataDataBase.write();

                writeWorkflowInstancesLog( workflowInstance );
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.commitTransaction();
            }
            catch ( PersistenceException exception )
            {
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.rollbackTransaction();

                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.rollbackTransaction();

                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Loads the full instance first, because once its rows are deleted the log snapshot still
        /// needs its fields and vector. The data rows are removed before the header, and the
        /// snapshot is logged with status Constants.WF_COMPLETO.
        /// </summary>
        public void deleteWorkflowInstance( String guid, String contextId )
        {
            try
            {
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.beginTransaction();

                WorkflowInstancesDataBase workflowInstanceDataBase = new WorkflowInstancesDataBase( dataBaseAccess );
                WorkflowInstance workflowInstance = readWorkflowInstanceByGuid(guid, contextId); 

                WorkflowInstancesDataDataBaseContainer workflowInstanceDataDataBaseContainer = new WorkflowInstancesDataDataBaseContainer( dataBaseAccess );
                // Data rows are deleted by guid and context, the same keys
                // readWorkflowInstanceByGuid used to load them.
                workflowInstanceDataDataBaseContainer.deleteByInstance( guid, contextId );

                workflowInstanceDataBase.setWFI_ContextId( contextId );
                workflowInstanceDataBase.setWFI_Guid( guid );
                workflowInstanceDataBase.deleteByGuid();

                // Only the in-memory copy used for the log gets the new status; the deleted header
                // is not rewritten.
                workflowInstance.setStatus(Constants.WF_COMPLETO);
                writeWorkflowInstancesLog( workflowInstance );
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.commitTransaction();
            }
            catch ( PersistenceException exception )
            {
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.rollbackTransaction();

                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                if ( !commonAttributes.IsUserHandledTransaction )
                    dataBaseAccess.rollbackTransaction();

                throw new OrathorException( exception.Message, exception );
            }
        }

        #region Private methods - WorkflowInstance

        /// <summary>
        /// Copies every header column, id and date included, into a new domain object; the vector
        /// is attached separately by the caller.
        /// </summary>
        private WorkflowInstance objectDataBaseToObject( WorkflowInstancesDataBase workflowInstanceDataBase )
        {
            WorkflowInstance workflowInstance = new WorkflowInstance();
            workflowInstance.setId( workflowInstanceDataBase.getWFI_Id() );
            workflowInstance.setGuid( workflowInstanceDataBase.getWFI_Guid() );
            workflowInstance.setContextId( workflowInstanceDataBase.getWFI_ContextId() );
            workflowInstance.setDescription( workflowInstanceDataBase.getWFI_Description() );
            workflowInstance.setName( workflowInstanceDataBase.getWFI_Name() );
            workflowInstance.setStatus( workflowInstanceDataBase.getWFI_Status() );
            workflowInstance.setType( workflowInstanceDataBase.getWFI_Type() );
            workflowInstance.setDate( workflowInstanceDataBase.getWFI_Date() );
            return workflowInstance;
        }

        /// <summary>
        /// Reverse mapping onto a new row object bound to the shared dataBaseAccess, ready for
        /// update() or write().
        /// </summary>
        private WorkflowInstancesDataBase objectToObjectDataBase( WorkflowInstance workflowInstance )
        {
            WorkflowInstancesDataBase workflowInstanceDataBase = new WorkflowInstancesDataBase( dataBaseAccess );
            workflowInstanceDataBase.setWFI_Id( workflowInstance.getId() );
            workflowInstanceDataBase.setWFI_Guid( workflowInstance.getGuid() );
            workflowInstanceDataBase.setWFI_ContextId( workflowInstance.getContextId() );
            workflowInstanceDataBase.setWFI_Description( workflowInstance.getDescription() );
            workflowInstanceDataBase.setWFI_Name( workflowInstance.getName() );
            workflowInstanceDataBase.setWFI_Status( workflowInstance.getStatus() );
            workflowInstanceDataBase.setWFI_Type( workflowInstance.getType() );
            workflowInstanceDataBase.setWFI_Date( workflowInstance.getDate() );
            return workflowInstanceDataBase;
        }

        /// <summary>
        /// Joins the chunk text in the order the container yields it and decodes it as Base64. That
        /// order must match the split sequence, or decoding produces different bytes or throws
        /// FormatException. With no chunks this overload returns null, whereas the log overload
        /// returns an empty array.
        /// </summary>
        private byte[] getBytes( WorkflowInstancesDataDataBaseContainer workflowInstanceDataDataBaseContainer )
        {
            String xmlString = String.Empty;
            foreach ( WorkflowInstancesDataDataBase workflowInstancesDataDataBase in workflowInstanceDataDataBaseContainer )
                xmlString = xmlString + workflowInstancesDataDataBase.getWFI_Data();

            if ( xmlString.Length == 0 )
                return null;

            byte[] bytes = Convert.FromBase64String( xmlString );
            return bytes;
        }

        /// <summary>
        /// Encodes the vector as Base64 and cuts it into rows of PACKAGE_SIZE characters, each
        /// tagged with id, guid, context and a sequence number starting at 0. For example, 7000
        /// bytes encode to 9336 characters, giving chunks of 4000, 4000 and 1336 with sequences 0,
        /// 1 and 2. An empty vector encodes to an empty string, so no rows are produced.
        /// </summary>
        private WorkflowInstancesDataDataBaseContainer getDataFromByte( byte[] wfVector, int id, String guid, String contextId )
        {
            WorkflowInstancesDataDataBaseContainer workflowInstanceDataDataBaseContainer = new WorkflowInstancesDataDataBaseContainer( dataBaseAccess );
            String xmlString = Convert.ToBase64String( wfVector, 0, wfVector.Length );
            int sec = 0;

            while ( xmlString.Length > 0 )
            {
                WorkflowInstancesDataDataBase workflowInstanceDataDataBase = new WorkflowInstancesDataDataBase( dataBaseAccess );
                workflowInstanceDataDataBase.setWFI_Id( id );
                workflowInstanceDataDataBase.setWFI_Guid( guid );
                workflowInstanceDataDataBase.setWFI_ContextId( contextId );
                workflowInstanceDataDataBase.setWFI_Seq( sec );

                // A remainder of exactly PACKAGE_SIZE characters takes this branch and leaves an
                // empty string, which ends the loop without an empty trailing row.
                if ( xmlString.Length >= PACKAGE_SIZE )
                {
                    workflowInstanceDataDataBase.setWFI_Data( xmlString.Substring( 0, PACKAGE_SIZE ) );
                    xmlString = xmlString.Substring( PACKAGE_SIZE, xmlString.Length - PACKAGE_SIZE );
                }
                else
                {
                    workflowInstanceDataDataBase.setWFI_Data( xmlString );
                    xmlString = String.Empty;
                }

                workflowInstanceDataDataBaseContainer.Add( workflowInstanceDataDataBase );
                sec = sec + 1;
            }
            return workflowInstanceDataDataBaseContainer;
        }

        #endregion

        #region Public Methods - WorkflowInstancesLog

        public WorkflowInstancesLog createWorkflowInstancesLog()
        {
            return new WorkflowInstancesLog();
        }

        public WorkflowInstancesLogContainer createWorkflowInstancesLogContainer()
        {
            return new WorkflowInstancesLogContainer();
        }

        /// <summary>
        /// Sets the log id on a row object and returns the result of its exists() check.
        /// </summary>
        private bool existsWorkflowInstancesLog( int id )
        {
            try
            {
                WorkflowInstancesLogDataBase workflowInstancesDataBase = new WorkflowInstancesLogDataBase( dataBaseAccess );
                workflowInstancesDataBase.setWFIL_Id( id );

                return workflowInstancesDataBase.exists();
            }
            catch ( PersistenceException exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Returns null when no log header has this id. Otherwise it maps the header and attaches
        /// the vector rebuilt from its data rows, which is an empty array rather than null when
        /// there are none.
        /// </summary>
        public WorkflowInstancesLog readWorkflowInstancesLog( int id )
        {
            try
            {
                WorkflowInstancesLogDataBase workflowInstanceDataBase = new WorkflowInstancesLogDataBase( dataBaseAccess );
                workflowInstanceDataBase.setWFIL_Id( id );
                if ( !workflowInstanceDataBase.read() )
                    return null;

                WorkflowInstancesLog workflowInstance = objectDataBaseToObject( workflowInstanceDataBase );
                WorkflowInstancesLogDataDataBaseContainer workflowInstanceDataDataBaseContainer = new WorkflowInstancesLogDataDataBaseContainer( dataBaseAccess );
                workflowInstanceDataDataBaseContainer.readByInstance( id );
                workflowInstance.setVectorData( getBytes( workflowInstanceDataDataBaseContainer ) );
                return workflowInstance;
            }
            catch ( PersistenceException exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Returns one eight-element string array per log entry found: id, guid, context id,
        /// description, name, status, type and date, with the id and date converted through
        /// ToString.
        /// </summary>
        public String[][] getWorkflowInstancesLogByDesc( String searchText, int rows )
        {
            try
            {
                WorkflowInstancesLogDataBaseContainer workflowInstancesLogDataBaseContainer = new WorkflowInstancesLogDataBaseContainer( dataBaseAccess );
                workflowInstancesLogDataBaseContainer.readByDesc( searchText, rows );
                String[][] values = new String[ workflowInstancesLogDataBaseContainer.Count ][];

                int i = 0;
                foreach ( WorkflowInstancesLogDataBase workflowInstancesDataBase in workflowInstancesLogDataBaseContainer )
                {
                    String[] value = new String[ 8 ];
                    value[ 0 ] = workflowInstancesDataBase.getWFIL_Id().ToString();
                    value[ 1 ] = workflowInstancesDataBase.getWFIL_Guid();
                    value[ 2 ] = workflowInstancesDataBase.getWFIL_ContextId();
                    value[ 3 ] = workflowInstancesDataBase.getWFIL_Description();
                    value[ 4 ] = workflowInstancesDataBase.getWFIL_Name();
                    value[ 5 ] = workflowInstancesDataBase.getWFIL_Status();
                    value[ 6 ] = workflowInstancesDataBase.getWFIL_Type();
                    value[ 7 ] = workflowInstancesDataBase.getWFIL_Date().ToString();

                    values[ i ] = value;
                    i++;
                }

                return values;
            }
            catch ( PersistenceException exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// Appends one snapshot of the instance, with a new id from the WF_INSTANCE_LOG counter
        /// keying both the log header and its chunks. It opens no transaction of its own, so it
        /// runs in the caller's. Its errors come back as OrathorException, which the caller's
        /// generic catch wraps again.
        /// </summary>
        private void writeWorkflowInstancesLog( WorkflowInstance workflowInstance )
        {
            try
            {
                Numerador numerador = getInstance().getNextNumeradorInternal("WF_INSTANCE_LOG");

                WorkflowInstancesLog workflowInstanceLog = workFlowInstanceToInstanceLog( workflowInstance );
                // The mapping copies the log object's id, which is still unset, so the counter
                // value is applied on the next line before writing.
                WorkflowInstancesLogDataBase workflowInstanceDataDataBase = objectToObjectDataBase( workflowInstanceLog );
                workflowInstanceDataDataBase.setWFIL_Id( numerador.Valor );
                workflowInstanceDataDataBase.write();

                // Log chunks are keyed only by log id and sequence, so every snapshot stores its
                // own full copy of the vector.
                WorkflowInstancesLogDataDataBaseContainer workflowInstancesLogDataDataBaseContainer = getDataFromByte( workflowInstance.getVectorData(), numerador.Valor );
                foreach ( WorkflowInstancesLogDataDataBase workflowInstanceLogDataDataBase in workflowInstancesLogDataDataBaseContainer )
                    workflowInstanceLogDataDataBase.write();
            }
            catch ( PersistenceException exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
            catch ( Exception exception )
            {
                throw new OrathorException( exception.Message, exception );
            }
        }

        /// <summary>
        /// The log date is the local time at which the snapshot is written, not the instance's own
        /// date. The id is left unset for the caller to fill from the counter.
        /// </summary>
        private WorkflowInstancesLog workFlowInstanceToInstanceLog( WorkflowInstance workflowInstance )
        {
            WorkflowInstancesLog workflowInstanceLog = new WorkflowInstancesLog();
            workflowInstanceLog.setGuid( workflowInstance.getGuid() );
            workflowInstanceLog.setContextId( workflowInstance.getContextId() );
            workflowInstanceLog.setDescription( workflowInstance.getDescription() );
            workflowInstanceLog.setName( workflowInstance.getName() );
            workflowInstanceLog.setStatus( workflowInstance.getStatus() );
            workflowInstanceLog.setType( workflowInstance.getType() );
            workflowInstanceLog.setDate( DateTime.Now );
            return workflowInstanceLog;
        }

        #endregion

        #region Private methods - WorkflowInstancesLog

        /// <summary>
        /// Copies every log header column into a new domain object; readWorkflowInstancesLog
        /// attaches the vector afterwards.
        /// </summary>
        private WorkflowInstancesLog objectDataBaseToObject( WorkflowInstancesLogDataBase workflowInstancesLogDataBase )
        {
            WorkflowInstancesLog workflowInstancesLog = new WorkflowInstancesLog();
            workflowInstancesLog.setId( workflowInstancesLogDataBase.getWFIL_Id() );
            workflowInstancesLog.setGuid( workflowInstancesLogDataBase.getWFIL_Guid() );
            workflowInstancesLog.setContextId( workflowInstancesLogDataBase.getWFIL_ContextId() );
            workflowInstancesLog.setDescription( workflowInstancesLogDataBase.getWFIL_Description() );
            workflowInstancesLog.setName( workflowInstancesLogDataBase.getWFIL_Name() );
            workflowInstancesLog.setStatus( workflowInstancesLogDataBase.getWFIL_Status() );
            workflowInstancesLog.setType( workflowInstancesLogDataBase.getWFIL_Type() );
            workflowInstancesLog.setDate( workflowInstancesLogDataBase.getWFIL_Date() );
            return workflowInstancesLog;
        }

        /// <summary>
        /// Reverse mapping onto a new log row object bound to the shared dataBaseAccess.
        /// </summary>
        private WorkflowInstancesLogDataBase objectToObjectDataBase( WorkflowInstancesLog workflowInstancesLog )
        {
            WorkflowInstancesLogDataBase workflowInstancesLogDataBase = new WorkflowInstancesLogDataBase( dataBaseAccess );
            workflowInstancesLogDataBase.setWFIL_Id( workflowInstancesLog.getId() );
            workflowInstancesLogDataBase.setWFIL_Guid( workflowInstancesLog.getGuid() );
            workflowInstancesLogDataBase.setWFIL_ContextId( workflowInstancesLog.getContextId() );
            workflowInstancesLogDataBase.setWFIL_Description( workflowInstancesLog.getDescription() );
            workflowInstancesLogDataBase.setWFIL_Name( workflowInstancesLog.getName() );
            workflowInstancesLogDataBase.setWFIL_Status( workflowInstancesLog.getStatus() );
            workflowInstancesLogDataBase.setWFIL_Type( workflowInstancesLog.getType() );
            workflowInstancesLogDataBase.setWFIL_Date( workflowInstancesLog.getDate() );
            return workflowInstancesLogDataBase;
        }

        /// <summary>
        /// Copies the header fields into a new object; the vector data is not copied.
        /// </summary>
        public WorkflowInstancesLog cloneWorkflowInstancesLog( WorkflowInstancesLog workflowInstancesLog )
        {
            WorkflowInstancesLog workflowInstancesLogClone = new WorkflowInstancesLog();
            workflowInstancesLogClone.setId( workflowInstancesLog.getId() );
            workflowInstancesLogClone.setGuid( workflowInstancesLog.getGuid() ); 
            workflowInstancesLogClone.setContextId( workflowInstancesLog.getContextId() );
            workflowInstancesLogClone.setDescription( workflowInstancesLog.getDescription() );
            workflowInstancesLogClone.setName( workflowInstancesLog.getName() );
            workflowInstancesLogClone.setStatus( workflowInstancesLog.getStatus() );
            workflowInstancesLogClone.setType( workflowInstancesLog.getType() );
            workflowInstancesLogClone.setDate( workflowInstancesLog.getDate() );
            return workflowInstancesLogClone;
        }

        /// <summary>
        /// Performs the same join-and-decode as the instance overload, except that no chunks give
        /// an empty array instead of null.
        /// </summary>
        private byte[] getBytes( WorkflowInstancesLogDataDataBaseContainer workflowInstancesLogDataDataBaseContainer )
        {
            String xmlString = String.Empty;
            foreach ( WorkflowInstancesLogDataDataBase workflowInstancesDataDataBase in workflowInstancesLogDataDataBaseContainer )
                xmlString = xmlString + workflowInstancesDataDataBase.getWFILD_Data();

            if ( xmlString.Length == 0 )
                return new Byte[0];

            byte[] bytes = Convert.FromBase64String( xmlString );
            return bytes;
        }

        /// <summary>
        /// Splits the vector the same way as the instance overload, but each row carries only the
        /// log id and sequence. For example, a 3000-byte vector becomes exactly 4000 Base64
        /// characters and therefore one full row.
        /// </summary>
        private WorkflowInstancesLogDataDataBaseContainer getDataFromByte( byte[] wfVector, int id )
        {
            WorkflowInstancesLogDataDataBaseContainer workflowInstanceDataDataBaseContainer = new WorkflowInstancesLogDataDataBaseContainer( dataBaseAccess );
            String xmlString = Convert.ToBase64String( wfVector, 0, wfVector.Length );
            int sec = 0;

            while ( xmlString.Length > 0 )
            {
                WorkflowInstancesLogDataDataBase workflowInstanceDataDataBase = new WorkflowInstancesLogDataDataBase( dataBaseAccess );
                workflowInstanceDataDataBase.setWFILD_Id( id );
                workflowInstanceDataDataBase.setWFILD_Seq( sec );

                if ( xmlString.Length >= PACKAGE_SIZE )
                {
                    workflowInstanceDataDataBase.setWFILD_Data( xmlString.Substring( 0, PACKAGE_SIZE ) );
                    xmlString = xmlString.Substring( PACKAGE_SIZE, xmlString.Length - PACKAGE_SIZE );
                }
                else
                {
                    workflowInstanceDataDataBase.setWFILD_Data( xmlString );
                    xmlString = String.Empty;
                }

                workflowInstanceDataDataBaseContainer.Add( workflowInstanceDataDataBase );
                sec = sec + 1;
            }
            return workflowInstanceDataDataBaseContainer;
        }

        #endregion

        #region AUX PERObjectTO

        /// <summary>
        /// Returns the status of the row that readLastLogByGuid loads, looking it up by guid alone
        /// with no context id. It reads the log history rather than the live instance table, so
        /// after deleteWorkflowInstance the last log written carries Constants.WF_COMPLETO.
        /// </summary>
        public String getWorkflowStatusByGuid(String guid)
        {
            try
            {
                WorkflowInstancesLogDataBase workflowInstancesLogDataBase = new WorkflowInstancesLogDataBase(dataBaseAccess);
                workflowInstancesLogDataBase.readLastLogByGuid(guid); 
                return workflowInstancesLogDataBase.getWFIL_Status();  
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }
        #endregion

    }
}
