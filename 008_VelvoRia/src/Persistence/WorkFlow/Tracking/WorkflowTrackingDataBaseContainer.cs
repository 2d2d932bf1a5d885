/*
 * Builds SQL text for the workflowtracking table and either hands it to the inherited read or
 * truncate, or runs it directly through dataBaseAccess. The read-style methods differ only in how
 * they assemble their WHERE and ORDER BY clauses, and each caller-supplied string passes through
 * Converter.fixString before it is placed between quotes. load turns each row of a reader into a
 * WorkflowTrackingDataBase that shares this container's dataBaseAccess, and adds it to the
 * container. The three methods that return an ArrayList open their own reader, wrap any failure in
 * PersistenceException and close the reader in finally.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections;

namespace VelvoRia.Persistence.WorkFlow.Tracking
{
    /// <summary>
    /// Container de datos correspondiente a la tabla 'workflowtracking'.
    /// Autogenerada por el Code Generator.
    /// </summary>
    public class WorkflowTrackingDataBaseContainer : GenericDataBaseContainer
    {
        public WorkflowTrackingDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }   
        
        /// <summary>
        /// read
        /// Realiza la query asociada a la clase.
        /// </summary>
        public override void read()
        {
            // No filter: this asks for every row of the table.
            string sql = "select * from workflowtracking";            
            read(sql);
        }

        /// <summary>
        /// readByDesc
        /// Realiza la query asociada a la clase.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from workflowtracking";
            // An empty searchText skips the filter entirely; a null one is not accepted, since
            // Length is read without a check.
            if (searchText.Length > 0)
            {
                // The same prefix is matched against seven columns joined with OR, so a row
                // qualifies when any one of them starts with the text; for example, searchText
                // "ab" yields LIKE 'ab%' on each column.
                sql = sql + " where WT_WFFullName like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or WT_WFAssemblyQualifiedName like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or WT_WFGuid like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or WT_WFTrackingEvent like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or WT_ActivityQualifiedName like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or WT_ActivityName like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or WT_ActivityExecutionStatus like '" + Converter.fixString(searchText) + "%'";
            }

            // A rows value of zero or less means no limit. A positive value makes
            // DBFormatter.selectTopRows rewrite the already filtered query, so the cap applies to
            // the filtered set.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="reader">Datos a cargar</param>
        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes its own WorkflowTrackingDataBase, built with this container's
            // dataBaseAccess, filled from the reader's current row and appended. An empty reader
            // adds nothing.
            while (reader.Read())
            {
                WorkflowTrackingDataBase tmp = new WorkflowTrackingDataBase(this.dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }        

        public ArrayList readByGuidForTracking(string guid)
        {
            // Declared outside the try so that finally can reach it; it stays null when
            // executeQuery throws, which the null check below allows for.
            NotNullDataReader dr = null;
            
            try
            {
                // Asks for the (qualified name, activity name) pairs of one workflow instance.
                // GROUP BY collapses repeats, rows in Canceling or Faulting status are dropped,
                // and only the listed activity types are kept.
                string sql = "select wt_ActivityQualifiedName, Wt_activityName from workflowtracking where WT_WFGuid ='" + Converter.fixString(guid) + "' and wt_activityExecutionstatus not in ('Canceling', 'Faulting') and wt_activityName in ('HandleExternalEventActivity','CallExternalMethodActivity','ListenActivity', 'TareaAdministrativaActivity', 'AplicacionExternaActivity', 'BusinessActivity') group by wt_ActivityQualifiedName, Wt_activityName ";
            
                ArrayList arraykeys = new ArrayList();

                dr = dataBaseAccess.executeQuery(sql);
                while (dr.Read())
                {
                    // Each list entry is a two-element string array, with index 0 the qualified
                    // name and index 1 the activity name, in the order of the select list.
                    string[] tupla = new string[2];
                    tupla[0] = dr.GetString(0);
                    tupla[1] = dr.GetString(1);

                    arraykeys.Add(tupla);
                }

                // finally still runs after this return, so the reader is closed before the caller
                // receives the list.
                return arraykeys;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // Database errors are rethrown as PersistenceException, with the class and method
                // name in the message and the original kept as the inner exception.
                throw new PersistenceException("Error en clase" + GetType().Name + " <readByGuidForTracking> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <readByGuidForTracking> : " + e.Message, e);
            }
            catch (Exception e)
            {
                // The general Exception catch has to stay last; placed before the specific ones,
                // the code would not compile.
                throw new PersistenceException("Error en clase" + GetType().Name + "<readByGuidForTracking> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        public ArrayList readTrackingEvents()
        {
            NotNullDataReader dr = null;

            try
            {
                // Asks for the distinct values of the tracking-event column, giving one plain
                // string per list entry in the order the database returns them.
                string sql = "select distinct WT_WFTrackingEvent from workflowtracking ";

                ArrayList arraykeys = new ArrayList();

                dr = dataBaseAccess.executeQuery(sql);
                while (dr.Read())
                {
                    string tupla = dr.GetString(0);                    

                    arraykeys.Add(tupla);
                }

                return arraykeys;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <readTrackingEvents> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <readTrackingEvents> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <readTrackingEvents> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        public ArrayList readTrackingStatus()
        {
            NotNullDataReader dr = null;

            try
            {
                // Same pattern as readTrackingEvents, over the execution-status column.
                string sql = "select distinct WT_ActivityExecutionStatus from workflowtracking ";

                ArrayList arraykeys = new ArrayList();

                dr = dataBaseAccess.executeQuery(sql);
                while (dr.Read())
                {
                    string tupla = dr.GetString(0);                    

                    arraykeys.Add(tupla);
                }

                return arraykeys;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <readTrackingStatus> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <readTrackingStatus> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <readTrackingStatus> : " + e.Message, e);
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        public void readTracking(string guid, string activityQualifiedName, string activityName)
        {             
            // Matches guid, qualified name and activity name exactly, and orders the rows newest
            // first by WT_Id.
            string sql = "select * from workflowtracking where WT_WFGuid ='" + Converter.fixString(guid) + "' and WT_ActivityQualifiedName  ='" + Converter.fixString(activityQualifiedName) + "' and WT_ActivityName ='" + Converter.fixString(activityName) + "'order by WT_Id desc";            
            read(sql);
        }

        public void readTracking2(string guid)
        {
            // Uses the same activity filter as readByGuidForTracking but also excludes Closed, and
            // returns whole rows newest first instead of grouped pairs.
            string sql = "select * from workflowtracking where WT_WFGuid ='" + Converter.fixString(guid) + "' and Wt_activityExecutionstatus not in ('Canceling', 'Faulting', 'Closed') and Wt_activityName in ('HandleExternalEventActivity','CallExternalMethodActivity','ListenActivity', 'TareaAdministrativaActivity', 'AplicacionExternaActivity', 'BusinessActivity') order by WT_Id desc";
            read(sql);
        }                       


        public void readTrackingByFilters(string evento, string guid, DateTime fecha, string status)
        {
            string sql = "select * from workflowtracking ";
            
            // Each non-empty argument adds one condition and an empty string skips it; a null
            // string throws at Equals.
            if (!evento.Equals(String.Empty))
            {
                sql = sql + "where WT_WFTrackingEvent = '" + Converter.fixString(evento) + "' ";
            }

            if (!status.Equals(String.Empty))
            {
                // The first condition opens the WHERE clause and later ones are joined with AND,
                // decided by searching the text built so far for "where". For example, with evento
                // empty, status "Closed" and guid "ab", status opens with where
                // WT_ActivityExecutionStatus = 'Closed' and guid adds and WT_WFGuid like 'ab%'.
                if (!sql.Contains("where"))
                {
                    sql = sql + "where ";
                }
                else
                {
                    sql = sql + "and ";
                }
                sql = sql + " WT_ActivityExecutionStatus = '" + Converter.fixString(status) + "' ";
            }

            if (!guid.Equals(String.Empty))
            {
                if (!sql.Contains("where"))
                {
                    sql = sql + "where ";
                }
                else
                {
                    sql = sql + "and ";
                }

                // The guid filter is a prefix match, unlike the exact matches on event and status.
                sql = sql + "WT_WFGuid  like '" + Converter.fixString(guid) + "%'";                
            }

            // DateTime.MinValue means no date filter. Any later date keeps only events strictly
            // after it, written in the form given by DateUtil.getDateRepresentation.
            if (fecha.CompareTo(DateTime.MinValue) > 0)
            {
                if (!sql.Contains("where"))
                {
                    sql = sql + "where ";
                }
                else
                {
                    sql = sql + "and ";
                }

                sql = sql + "WT_EventDate > " + DateUtil.getDateRepresentation(fecha);
            }
            
            // Ordering by WT_WFGuid keeps the rows of each workflow instance together.
            sql = sql + "order by WT_WFGuid";
            read(sql);
        }


        public void readByGuid(string guid, bool desc)
        {
            // The quote that closes the guid literal is added in both branches below, so each
            // branch has to keep its leading quote.
            string sql = "select * from workflowtracking where WT_WFGuid ='" + Converter.fixString(guid);

            // When desc is true, rows come newest first by WT_Id; when it is false, oldest first.
            if (desc)
            {
                sql = sql + "' order by WT_Id desc";
            }
            else
            {
                sql = sql + "' order by WT_Id";
            }

            read(sql);
        }

        /// <summary>
        /// truncate
        /// </summary>
        public override void truncate()
        {
            // Removes every row of the table through the inherited truncate.
            string sql = "truncate table workflowtracking";            
            truncate(sql);
        }
    }
}
