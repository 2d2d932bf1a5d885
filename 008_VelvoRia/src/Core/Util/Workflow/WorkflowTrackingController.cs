/*
 * Reads, creates, updates, deletes and queries workflow tracking records, converting between the
 * WorkflowTrackingDataBase persistence object and the WorkflowTracking domain object with two
 * private mappers. Methods that change data open, commit and roll back a transaction themselves
 * only when commonAttributes.IsUserHandledTransaction is false; otherwise they run inside the
 * caller's transaction and leave it open. Each public method that touches the database rethrows
 * PersistenceException or any other exception as OrathorException, keeping the message and passing
 * the original as the inner exception. siguienteTarea also drives the assigned-task states of a
 * workflow instance, closing one task and opening the tasks on the next level.
 */
using System;
using System.Collections;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.WorkFlow.Tracking;
using VelvoRia.Core.WorkFlow.Tracking;
using VelvoRia.Core.Instances;
using VelvoRia.Core.SysConfiguration.Numerador;
using VelvoRia.Utils;

namespace VelvoRia.Core.Util.Workflow
{
    class WorkflowTrackingController : BaseController
    {
        /// <summary>
        /// dataBaseAccess and commonAttributes, used by every method below, are not declared here;
        /// both are passed to BaseController.
        /// </summary>
        public WorkflowTrackingController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Returns a new, empty object that is not linked to the database; nothing is read or
        /// stored until it is passed to writeWorkflowTracking or updateWorkflowTracking.
        /// </summary>
        public WorkflowTracking createWorkflowTracking()
        {
            return new WorkflowTracking();
        }

        public WorkflowTrackingContainer createWorkflowTrackingContainer()
        {
            return new WorkflowTrackingContainer();
        }

        /// <summary>
        /// Sets only the id on a fresh persistence object and asks it whether that row exists; no
        /// transaction is opened for this read.
        /// </summary>
        public bool existsWorkflowTracking(int id)
        {
            try
            {
                WorkflowTrackingDataBase workflowTrackingDataBase = new WorkflowTrackingDataBase(dataBaseAccess);
                workflowTrackingDataBase.setWT_Id(id);
                return workflowTrackingDataBase.exists();
            }
            catch (PersistenceException pe)
            {
                // The PersistenceException catch must stay before the general Exception catch,
                // since the more specific clause has to come first; both wrap the error the same
                // way.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public WorkflowTracking readWorkflowTracking(int id)
        {
            try
            {
                WorkflowTrackingDataBase workflowTrackingDataBase = new WorkflowTrackingDataBase(dataBaseAccess);
                workflowTrackingDataBase.setWT_Id(id);
                // A missing row gives null rather than an exception, so callers must check for
                // null before using the result.
                if (!workflowTrackingDataBase.read()) return null;
                WorkflowTracking workflowTracking = objectDataBaseToObject(workflowTrackingDataBase);
                return workflowTracking;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Each returned row holds nine strings in a fixed order: id, workflow full name, assembly
        /// qualified name, guid, tracking event, activity qualified name, activity name, execution
        /// status and event date; searchText and rows are passed unchanged to readByDesc.
        /// </summary>
        public string[][] getWorkflowTrackingByDesc(string searchText, int rows)
        {
            try
            {
                WorkflowTrackingDataBaseContainer container = new WorkflowTrackingDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                // The outer array is sized from container.Count before the loop, and i fills it in
                // the container's enumeration order; an empty result gives a zero-length array,
                // not null.
                string[][] resultado = new string[container.Count][];
                int i = 0;
                foreach (WorkflowTrackingDataBase obj in container)
                {
                    // The id and the event date are turned into text with ToString(), so the date
                    // string follows the current culture's format.
                    string[] cadena = { obj.getWT_Id().ToString(), obj.getWT_WFFullName(), obj.getWT_WFAssemblyQualifiedName(), obj.getWT_WFGuid(), obj.getWT_WFTrackingEvent(), obj.getWT_ActivityQualifiedName(), obj.getWT_ActivityName(), obj.getWT_ActivityExecutionStatus(), obj.getWT_EventDate().ToString() };
                    resultado[i] = cadena;
                    i++;
                }
                return resultado;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The whole object, id included, is copied onto a new persistence object, and update()
        /// works from that copy; fields left unset on the domain object are copied as they are.
        /// </summary>
        public void updateWorkflowTracking(WorkflowTracking worflowTracking)
        {
            try
            {
                // The same flag guards begin, commit and rollback, so a transaction owned by the
                // caller is neither committed nor rolled back here, on success or on failure.
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.beginTransaction();
                WorkflowTrackingDataBase worflowTrackingDataBase;
                worflowTrackingDataBase = objectToObjectDataBase(worflowTracking);
                worflowTrackingDataBase.update();
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.commitTransaction();
            }
            catch (PersistenceException pe)
            {
                // The rollback runs before the exception is wrapped, so a failed update leaves
                // nothing pending when this method owns the transaction.
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        public void writeWorkflowTracking(WorkflowTracking worflowTracking)
        {
            try
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.beginTransaction();
                WorkflowTrackingDataBase worflowTrackingDataBase;
                // The new id is drawn from the numerator named "WF_TRACKING_SERVICE" after the
                // transaction has begun and before the record is mapped.
                Numerador numerador = this.getInstance().getNextNumeradorInternal("WF_TRACKING_SERVICE");
                worflowTrackingDataBase = objectToObjectDataBase(worflowTracking);
                // This must follow the mapping, because objectToObjectDataBase copies the caller's
                // id and this line replaces it with the numerator value; the caller's
                // WorkflowTracking object is not changed and keeps its old id.
                worflowTrackingDataBase.setWT_Id(numerador.Valor);
                worflowTrackingDataBase.write();
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.commitTransaction();
            }
            catch (PersistenceException pe)
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The row to delete is picked by id alone; no other field is set on the persistence
        /// object.
        /// </summary>
        public void deleteWorkflowTracking(int id)
        {
            try
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.beginTransaction();
                WorkflowTrackingDataBase workflowTrackingDataBase = new WorkflowTrackingDataBase(dataBaseAccess);
                workflowTrackingDataBase.setWT_Id(id);
                workflowTrackingDataBase.delete();
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.commitTransaction();
            }
            catch (PersistenceException pe)
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies the nine tracking fields one to one; objectToObjectDataBase mirrors this list,
        /// and getWorkflowTrackingByDesc builds its string row from the same fields, so a new
        /// column needs all three places.
        /// </summary>
        private WorkflowTracking objectDataBaseToObject(WorkflowTrackingDataBase worflowTrackingDataBase)
        {
            WorkflowTracking worflowTracking = new WorkflowTracking();
            worflowTracking.setId(worflowTrackingDataBase.getWT_Id());
            worflowTracking.setWfFullName(worflowTrackingDataBase.getWT_WFFullName());
            worflowTracking.setWfAssemblyQualifiedName(worflowTrackingDataBase.getWT_WFAssemblyQualifiedName());
            worflowTracking.setWfGuid(worflowTrackingDataBase.getWT_WFGuid());
            worflowTracking.setWfTrackingEvent(worflowTrackingDataBase.getWT_WFTrackingEvent());
            worflowTracking.setActivityQualifiedName(worflowTrackingDataBase.getWT_ActivityQualifiedName());
            worflowTracking.setActivityName(worflowTrackingDataBase.getWT_ActivityName());
            worflowTracking.setActivityExecutionStatus(worflowTrackingDataBase.getWT_ActivityExecutionStatus());
            worflowTracking.setEventDate(worflowTrackingDataBase.getWT_EventDate());
            return worflowTracking;
        }

        /// <summary>
        /// The new persistence object is bound to this controller's dataBaseAccess, so its later
        /// update() or write() runs on the connection and transaction this controller uses.
        /// </summary>
        private WorkflowTrackingDataBase objectToObjectDataBase(WorkflowTracking worflowTracking)
        {
            WorkflowTrackingDataBase worflowTrackingDataBase = new WorkflowTrackingDataBase(dataBaseAccess);
            worflowTrackingDataBase.setWT_Id(worflowTracking.getId());
            worflowTrackingDataBase.setWT_WFFullName(worflowTracking.getWfFullName());
            worflowTrackingDataBase.setWT_WFAssemblyQualifiedName(worflowTracking.getWfAssemblyQualifiedName());
            worflowTrackingDataBase.setWT_WFGuid(worflowTracking.getWfGuid());
            worflowTrackingDataBase.setWT_WFTrackingEvent(worflowTracking.getWfTrackingEvent());
            worflowTrackingDataBase.setWT_ActivityQualifiedName(worflowTracking.getActivityQualifiedName());
            worflowTrackingDataBase.setWT_ActivityName(worflowTracking.getActivityName());
            worflowTrackingDataBase.setWT_ActivityExecutionStatus(worflowTracking.getActivityExecutionStatus());
            worflowTrackingDataBase.setWT_EventDate(worflowTracking.getEventDate());
            return worflowTrackingDataBase;
        }

        /// <summary>
        /// evento, guid, fecha and status are passed to readTrackingByFilters, and each row found
        /// is converted to a WorkflowTracking in container index order; no match gives an empty
        /// ArrayList.
        /// </summary>
        public ArrayList getAllWorkflowProcess(string nombre, string evento, string guid, DateTime fecha, string status)
        {
            try
            {
                WorkflowTrackingDataBaseContainer container = new WorkflowTrackingDataBaseContainer(dataBaseAccess);
                container.readTrackingByFilters(evento, guid, fecha, status);
                ArrayList trackings = new ArrayList();
                for (int i = 0; i < container.Count; i++)
                {
                    // The container's indexer is cast to WorkflowTrackingDataBase; if it held
                    // another type, the InvalidCastException would be wrapped by the general
                    // catch.
                    WorkflowTrackingDataBase trackingDB = (WorkflowTrackingDataBase)container[i];
                    trackings.Add(objectDataBaseToObject(trackingDB));
                }
                return trackings;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The list comes back exactly as readTrackingEvents builds it, with no conversion to
        /// domain objects.
        /// </summary>
        public ArrayList getTrakingEvents()
        {
            try
            {
                WorkflowTrackingDataBaseContainer container = new WorkflowTrackingDataBaseContainer(dataBaseAccess);
                return container.readTrackingEvents();

            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same as getTrakingEvents, but returns readTrackingStatus's list as it is.
        /// </summary>
        public ArrayList getTrakingStatus()
        {
            try
            {
                WorkflowTrackingDataBaseContainer container = new WorkflowTrackingDataBaseContainer(dataBaseAccess);
                return container.readTrackingStatus();

            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The check is done entirely by the persistence object, which needs no id set here; guid,
        /// wfcode and ordenEjecucion are passed through unchanged.
        /// </summary>
        public Boolean isCustomActivityExecuting(string guid, string wfcode, int ordenEjecucion)
        {
            try
            {
                WorkflowTrackingDataBase workflowTrackingDataBase = new WorkflowTrackingDataBase(dataBaseAccess);
                return workflowTrackingDataBase.isCustomActivityExecuting(guid, wfcode, ordenEjecucion);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Closes the task of instance guid at ordenEjecucion for usuario, closes its
        /// non-main-branch siblings that are still executing, and, if no main-branch sibling is
        /// executing, moves the next level's pending tasks to executing and closes the rest.
        /// Example: a level-2 task finishes, and its sibling in EJECUTAR has EsRamaPrincipal "N",
        /// so it is closed; on level 3, one PENDIENTE task becomes EJECUTAR and another is closed,
        /// and the method returns true.
        /// </summary>
        public Boolean siguienteTarea(string guid, int ordenEjecucion, string usuario)
        {
            try
            {
                // Stays false, so the method returns false, when the task is not found, or when
                // the next level has no pending task to open and no main-branch sibling is
                // executing.
                Boolean esFinRuta = false;
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.beginTransaction();
                Persistence.Workflow.Tareas.WfTareasAsignadasDataBaseContainer container;
                Persistence.Workflow.Tareas.WfTareasAsignadasDataBase tarea = new Persistence.Workflow.Tareas.WfTareasAsignadasDataBase(dataBaseAccess);
                // If no task matches the guid and execution order, this block is skipped, no
                // task is closed and the next level is not opened.
                Boolean tareaLeida = tarea.readByOrdenEjecucion(guid, ordenEjecucion);
                if (tareaLeida)
                {
                    // The closing user is recorded together with the finished state in the same
                    // update.
                    tarea.setWFT_IdPersona(usuario);
                    tarea.setWFT_Estado(Constants.TAREA_ASIGNADA_FINALIZADA);
                    tarea.update();
                    container = new Persistence.Workflow.Tareas.WfTareasAsignadasDataBaseContainer(dataBaseAccess);
                    container.readByNivel(guid, tarea.getWFT_Nivel());
                    foreach (Persistence.Workflow.Tareas.WfTareasAsignadasDataBase tareaDB in container)
                    {
                        // Only siblings still in TAREA_ASIGNADA_EJECUTAR are inspected; siblings
                        // in any other state are left untouched.
                        if (tareaDB.getWFT_Estado().Equals(Constants.TAREA_ASIGNADA_EJECUTAR))
                        {
                            Persistence.WorkFlow.Designer.WorkflowCustomActDataBase actividadOD = new Persistence.WorkFlow.Designer.WorkflowCustomActDataBase(dataBaseAccess);
                            actividadOD.setWCA_CodigoWf(tareaDB.getWFT_WCode());
                            actividadOD.setWCA_OrdenEjecucion(tareaDB.getWFT_NumeroTarea());
                            // The custom activity is found from the sibling's workflow code and
                            // task number, so the main-branch flag belongs to that sibling, not to
                            // the task being closed.
                            actividadOD.readByOrdenEjecucion();
                            // Equals is called on the returned value, so a null flag throws
                            // NullReferenceException, which is wrapped after a rollback when this
                            // method owns the transaction.
                            if (actividadOD.getWCA_EsRamaPrincipal().Equals("S"))
                            {
                                // A main-branch sibling is not closed, and this flag stops the
                                // next level from being opened below.
                                esFinRuta = true;
                            }
                            else
                            {
                                tareaDB.setWFT_IdPersona(usuario);
                                tareaDB.setWFT_Estado(Constants.TAREA_ASIGNADA_FINALIZADA);
                                tareaDB.update();
                            }
                        }
                    }
                }
                // The next level is opened only when the task was found and no main-branch sibling
                // is still executing.
                if (!esFinRuta && tareaLeida)
                {
                    container = new Persistence.Workflow.Tareas.WfTareasAsignadasDataBaseContainer(dataBaseAccess);
                    // The next level is the current task's level plus one; an empty next level
                    // opens nothing and leaves the return value false.
                    container.readByNivel(guid, tarea.getWFT_Nivel() + 1);
                    foreach (Persistence.Workflow.Tareas.WfTareasAsignadasDataBase tareaDB in container)
                    {
                        if (tareaDB.getWFT_Estado().Equals(Constants.TAREA_ASIGNADA_PENDIENTE))
                        {
                            tareaDB.setWFT_Estado(Constants.TAREA_ASIGNADA_EJECUTAR);
                            // Opening at least one task makes the method return true.
                            esFinRuta = true;
                        }
                        else
                        {
                            // Every next-level task that is not pending is closed, including one
                            // already in EJECUTAR.
                            tareaDB.setWFT_Estado(Constants.TAREA_ASIGNADA_FINALIZADA);
                        }
                        // Every task read for the next level is written back, whichever branch set
                        // its state.
                        tareaDB.update();
                    }
                }
                // The result is returned only after the commit, so a caller that owns the
                // transaction still has all these task changes uncommitted.
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.commitTransaction();
                return esFinRuta;
            }
            catch (PersistenceException pe)
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                if (!commonAttributes.IsUserHandledTransaction) dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The date is produced entirely by the persistence object from guid, workflow and
        /// ordenEjecucion; this method only wraps its exceptions.
        /// </summary>
        public DateTime getFechaTareaFinalizada(string guid, string workflow, int ordenEjecucion)
        {
            try
            {
                WorkflowTrackingDataBase workflowTrackingDataBase = new WorkflowTrackingDataBase(dataBaseAccess);
                return workflowTrackingDataBase.getFechaTareaFinalizada(guid, workflow, ordenEjecucion);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
