/*
 * Represents one row of workflowtracking, an event log of workflow instances keyed by WT_Id, with
 * load, write, update and delete built from concatenated SQL. It also answers questions about an
 * instance. It checks whether the CustomSequentialWorkflow activity reached Faulting or Closed,
 * and whether a custom activity's highest-numbered event is Executing. It also finds when a custom
 * activity closed, and can delete an instance's events after a given id. The two value-returning
 * queries open a reader through dataBaseAccess directly, close it in finally, and wrap any failure
 * in PersistenceException.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WorkFlow.Tracking
{
    public class WorkflowTrackingDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// WT_Id is the only key used by getWhereCondition. The constructor sets nothing, so the
        /// strings start null and WT_EventDate starts at DateTime.MinValue until setters or load
        /// fill them.
        /// </summary>
        private int WT_Id;
        private string WT_WFFullName;
        private string WT_WFAssemblyQualifiedName;
        private string WT_WFGuid;
        private string WT_WFTrackingEvent;
        private string WT_ActivityQualifiedName;
        private string WT_ActivityName;
        private string WT_ActivityExecutionStatus;
        private DateTime WT_EventDate;

        public WorkflowTrackingDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
        {
        }

        /// <summary>
        /// getWhereCondition returns no where keyword, so this select adds it before the condition.
        /// </summary>
        public bool read()
        {
            string readSentence = "select * from workflowtracking where " + getWhereCondition();
            return read(readSentence);
        }

        public bool exists()
        {
            string existsSentence = "select * from workflowtracking where " + getWhereCondition();
            return exists(existsSentence);
        }

        /// <summary>
        /// Uses only the guid argument, not the fields. It returns true when any
        /// CustomSequentialWorkflow row for that instance has status Faulting or Closed, the same
        /// test the task container uses to exclude finished instances.
        /// </summary>
        public bool isClosedWorkflow(string guid)
        {
            string existsSentence = "select * from workflowtracking where WT_WFGuid = '" + Converter.fixString(guid) + "' and WT_ActivityQualifiedName = 'CustomSequentialWorkflow' and WT_ActivityExecutionStatus in ('Faulting','Closed')";

            return exists(existsSentence);
        }

        /// <summary>
        /// Joins tracking rows to workflowcustomact through the activity name, for the given
        /// workflow code and execution order. Rows are sorted by WT_Id descending, so only the
        /// highest-numbered event is examined. Example: events 10 Executing and 11 Closed return
        /// false, because row 11 is read first. No matching rows also returns false.
        /// </summary>
        public bool isCustomActivityExecuting(string guid, string wfcode, int ordenEjecucion)
        {
            NotNullDataReader reader = null;

            try
            {
                string readSentence = "select WT_ActivityExecutionStatus from workflowtracking, workflowcustomact where WT_WFGuid = '" + Converter.fixString(guid) + "' and WCA_OrdenEjecucion = " + NumberUtil.toString(ordenEjecucion) + " and WT_ActivityQualifiedName = WCA_CustomActNom and WCA_CodigoWF = '" + Converter.fixString(wfcode) + "' order by WT_Id desc";
                reader = dataBaseAccess.executeQuery(readSentence);
                bool resultado = false;
                if (reader.Read())
                    resultado = reader.GetString("WT_ActivityExecutionStatus").Equals("Executing");

                return resultado;
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception, and the message is
                // prefixed with the class and method name.
                throw new PersistenceException("Error in class " + GetType().Name + "<isCustomActivityExecuting> : " + e.Message, e);
            }
            finally
            {
                // reader is still null when executeQuery throws, so this check stops the finally
                // block from failing on Close.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Returns the event date of a Closed tracking row for the custom activity at the given
        /// order, or DateTime.MinValue when there is none. The query has no order by, so if several
        /// Closed rows exist, which date comes back depends on the database's row order.
        /// </summary>
        public DateTime getFechaTareaFinalizada(string guid, string workflow, int ordenEjecucion)
        {
            NotNullDataReader reader = null;

            try
            {
                string readSentence = "select WT_EventDate from workflowtracking, workflowcustomact where WT_WFGuid = '" + Converter.fixString(guid) + "' and WCA_OrdenEjecucion = " + NumberUtil.toString(ordenEjecucion) + " and WT_ActivityQualifiedName = WCA_CustomActNom and WCA_CodigoWF = '" + Converter.fixString(workflow) + "' and WT_ActivityExecutionStatus = 'Closed'";

                reader = dataBaseAccess.executeQuery(readSentence);
                DateTime resultado = DateTime.MinValue;
                if (reader.Read())
                    resultado = reader.GetDateTime("WT_EventDate");

                return resultado;
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getFechaTareaFinalizada> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        internal override void load(NotNullDataReader reader)
        {
            WT_Id = reader.GetInt32("WT_Id");
            WT_WFFullName = reader.GetString("WT_WFFullName");
            WT_WFAssemblyQualifiedName = reader.GetString("WT_WFAssemblyQualifiedName");
            WT_WFGuid = reader.GetString("WT_WFGuid");
            WT_WFTrackingEvent = reader.GetString("WT_WFTrackingEvent");
            WT_ActivityQualifiedName = reader.GetString("WT_ActivityQualifiedName");
            WT_ActivityName = reader.GetString("WT_ActivityName");
            WT_ActivityExecutionStatus = reader.GetString("WT_ActivityExecutionStatus");
            WT_EventDate = reader.GetDateTime("WT_EventDate");
        }

        /// <summary>
        /// WT_Id is inserted explicitly, so the caller must assign it through setWT_Id first. The
        /// event date goes through DateUtil.getDateTimeStamp, unlike the task class, which uses
        /// getDateRepresentation.
        /// </summary>
        public override void write()
        {
            string writeSentence = "insert into workflowtracking(WT_Id,WT_WFFullName,WT_WFAssemblyQualifiedName,WT_WFGuid,WT_WFTrackingEvent,WT_ActivityQualifiedName,WT_ActivityName,WT_ActivityExecutionStatus,WT_EventDate) values (" + NumberUtil.toString(WT_Id) + ",'" + Converter.fixString(WT_WFFullName) + "','" + Converter.fixString(WT_WFAssemblyQualifiedName) + "','" + Converter.fixString(WT_WFGuid) + "','" + Converter.fixString(WT_WFTrackingEvent) + "','" + Converter.fixString(WT_ActivityQualifiedName) + "','" + Converter.fixString(WT_ActivityName) + "','" + Converter.fixString(WT_ActivityExecutionStatus) + "'," + DateUtil.getDateTimeStamp(WT_EventDate) + ")";
            write(writeSentence);
        }

        /// <summary>
        /// Rewrites every column except WT_Id, which only selects the row. Changing the id before
        /// calling update therefore addresses a different row.
        /// </summary>
        public override void update()
        {
            string updateSentence = "update workflowtracking set WT_WFFullName = '" + Converter.fixString(WT_WFFullName) + "', WT_WFAssemblyQualifiedName = '" + Converter.fixString(WT_WFAssemblyQualifiedName) + "', WT_WFGuid = '" + Converter.fixString(WT_WFGuid) + "', WT_WFTrackingEvent = '" + Converter.fixString(WT_WFTrackingEvent) + "', WT_ActivityQualifiedName = '" + Converter.fixString(WT_ActivityQualifiedName) + "', WT_ActivityName = '" + Converter.fixString(WT_ActivityName) + "', WT_ActivityExecutionStatus = '" + Converter.fixString(WT_ActivityExecutionStatus) + "', WT_EventDate = " + DateUtil.getDateTimeStamp(WT_EventDate) + " where " + getWhereCondition();
            update(updateSentence);
        }

        public override void delete()
        {
            string deleteSentence = "delete from workflowtracking where " + getWhereCondition();
            delete(deleteSentence);
        }

        /// <summary>
        /// Deletes the instance's events whose id is strictly greater than idTracking, and keeps
        /// idTracking itself. Example: with rows 4, 5, 6 and 7 and idTracking 5, rows 6 and 7 are
        /// removed.
        /// </summary>
        public void deleteLastStates(int idTracking, string guid)
        {
            string deleteSentence = "delete from workflowtracking where WT_Id > " + NumberUtil.toString(idTracking) + " and WT_WFGuid = '" + Converter.fixString(guid) + "'";
            delete(deleteSentence);
        }

        /// <summary>
        /// Public, and returns only the comparison on WT_Id without the where keyword. Every caller
        /// in this class adds where before it.
        /// </summary>
        public string getWhereCondition()
        {
            string whereCondition = "WT_Id = " + NumberUtil.toString(WT_Id);
            return whereCondition;
        }

        #region setters

        /// <summary>
        /// Setting WT_Id chooses which row the later read, exists, update and delete address.
        /// </summary>
        public void setWT_Id(int WT_Id)
        {
            this.WT_Id = WT_Id;
        }

        public void setWT_WFFullName(string WT_WFFullName)
        {
            this.WT_WFFullName = WT_WFFullName;
        }

        public void setWT_WFAssemblyQualifiedName(string WT_WFAssemblyQualifiedName)
        {
            this.WT_WFAssemblyQualifiedName = WT_WFAssemblyQualifiedName;
        }

        public void setWT_WFGuid(string WT_WFGuid)
        {
            this.WT_WFGuid = WT_WFGuid;
        }

        public void setWT_WFTrackingEvent(string WT_WFTrackingEvent)
        {
            this.WT_WFTrackingEvent = WT_WFTrackingEvent;
        }

        public void setWT_ActivityQualifiedName(string WT_ActivityQualifiedName)
        {
            this.WT_ActivityQualifiedName = WT_ActivityQualifiedName;
        }

        public void setWT_ActivityName(string WT_ActivityName)
        {
            this.WT_ActivityName = WT_ActivityName;
        }

        public void setWT_ActivityExecutionStatus(string WT_ActivityExecutionStatus)
        {
            this.WT_ActivityExecutionStatus = WT_ActivityExecutionStatus;
        }

        public void setWT_EventDate(DateTime WT_EventDate)
        {
            this.WT_EventDate = WT_EventDate;
        }
        #endregion

        #region getters

        public int getWT_Id()
        {
            return WT_Id;
        }

        public string getWT_WFFullName()
        {
            return WT_WFFullName;
        }

        public string getWT_WFAssemblyQualifiedName()
        {
            return WT_WFAssemblyQualifiedName;
        }

        public string getWT_WFGuid()
        {
            return WT_WFGuid;
        }

        public string getWT_WFTrackingEvent()
        {
            return WT_WFTrackingEvent;
        }

        public string getWT_ActivityQualifiedName()
        {
            return WT_ActivityQualifiedName;
        }

        public string getWT_ActivityName()
        {
            return WT_ActivityName;
        }

        public string getWT_ActivityExecutionStatus()
        {
            return WT_ActivityExecutionStatus;
        }

        public DateTime getWT_EventDate()
        {
            return WT_EventDate;
        }
        #endregion
    }
}
