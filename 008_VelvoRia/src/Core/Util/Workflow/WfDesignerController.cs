/*
 * Loads, saves, deletes and exports workflow designer definitions together with their custom
 * activities and the roles attached to each activity, translating between core domain objects and
 * persistence row objects through overloaded objectDataBaseToObject and objectToObjectDataBase
 * pairs. Reads build a tree of designer, then activities, then roles, issuing one activity query
 * per designer and one role query per activity. Writes, updates and deletes run inside a
 * transaction taken from getInstance() and roll it back before rethrowing. Every public database
 * method wraps failures in OrathorException. The DataSet methods move whole tables in a
 * list-of-arrays layout where row 0 holds column names, row 1 column types and later rows data, or
 * reflect over a workflow's persistence objects to export them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Persistence.Util;
using System.Data;
using System.Reflection;
using VelvoRia.Persistence.WorkFlow.Designer;
using VelvoRia.Persistence.Workflow.Tareas;

namespace VelvoRia.Core.Util.Workflow
{
    /// <summary>
    /// Controller built on BaseController; every persistence object it creates receives the
    /// inherited dataBaseAccess, and all transactions go through getInstance(), so the methods here
    /// share that connection and transaction state.
    /// </summary>
    class WfDesignerController : BaseController
    {
        /// <summary>
        /// Keeps no state of its own; both arguments are handed straight to the base class.
        /// </summary>
        public WfDesignerController(Persistence.Access.DataBaseAccess dataBaseAccess, Instances.CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns a new, empty designer; nothing is read from or written to the database.
        /// </summary>
        public Core.WorkFlow.Designer.WfDesigner createWfDesigner()
        {
            return new Core.WorkFlow.Designer.WfDesigner();
        }

        /// <summary>
        /// Only the code key is set before read(), so the result is just whether a row with that
        /// code was found; the row's contents are discarded.
        /// </summary>
        public bool existsWfDesigner(string code)
        {
            try
            {
                Persistence.WorkFlow.Designer.WfDesignerDataBase wfDesignerDataBase = new Persistence.WorkFlow.Designer.WfDesignerDataBase(dataBaseAccess);
                wfDesignerDataBase.setWFD_Code(code);
                return wfDesignerDataBase.read();
            }
            catch (Persistence.PersistenceException pe)
            {
                // Both catch blocks rethrow with the same message and keep the original as the
                // inner exception, so callers only ever see OrathorException.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when no designer row has this code; otherwise returns the designer with all
        /// its custom activities, each carrying its roles.
        /// </summary>
        public Core.WorkFlow.Designer.WfDesigner readWfDesigner(string code)
        {
            try
            {
                Persistence.WorkFlow.Designer.WfDesignerDataBase wfDesignerDataBase = new Persistence.WorkFlow.Designer.WfDesignerDataBase(dataBaseAccess);
                wfDesignerDataBase.setWFD_Code(code);
                if (wfDesignerDataBase.read())
                {
                    Core.WorkFlow.Designer.WfDesigner wfDesigner = objectDataBaseToObject(wfDesignerDataBase);

                    /* load workflow custom activities. */
                    WorkflowCustomActDataBaseContainer workflowCustomActDataBaseContainer
                        = new WorkflowCustomActDataBaseContainer(dataBaseAccess);
                    // Activities are looked up by the code passed in, not by the code read back
                    // from the row.
                    workflowCustomActDataBaseContainer.readByWfCode(code);

                    foreach (WorkflowCustomActDataBase customActDataBase in workflowCustomActDataBaseContainer)
                    {
                        Core.WorkFlow.Designer.WorkflowCustomAct customActivity = objectDataBaseToObject(customActDataBase);

                        /* load workflow custom activities rol. */
                        WorkflowCustomActRolDataBaseContainer workflowCustomActRolDataBaseContainer =
                            new WorkflowCustomActRolDataBaseContainer(dataBaseAccess);
                        // Roles are looked up by the pair of workflow code and activity name, one
                        // query per activity, so a designer with 4 activities costs 1 + 1 + 4 = 6
                        // reads.
                        workflowCustomActRolDataBaseContainer.readByWfCustomAct(code,
                            customActDataBase.getWCA_CustomActNom());

                        foreach (WorkflowCustomActRolDataBase customActRolDataBase in workflowCustomActRolDataBaseContainer)
                        {
                            Core.WorkFlow.Designer.WorkflowCustomActRol customActRol = objectDataBaseToObject(customActRolDataBase);
                            // Each role is added to its activity before the activity itself is
                            // attached to the designer below.
                            customActivity.addCustomActivityRol(customActRol);
                        }

                        wfDesigner.addCustomActivity(customActivity);
                    }

                    return wfDesigner;
                }
                else
                {
                    return null;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns one string row per matching designer with four columns: code, description, user
        /// and date; searchText, rolesAsignados and rows are passed unchanged to readByFilter. No
        /// matches gives a zero-length array, not null.
        /// </summary>
        public String[][] getWfDesignerByDesc(String searchText, bool rolesAsignados, int rows)
        {
            try
            {
                WfDesignerDataBaseContainer wfDesignerDataBaseContainer = new WfDesignerDataBaseContainer(dataBaseAccess);
                wfDesignerDataBaseContainer.readByFilter(searchText, rolesAsignados, rows);
                // The outer array is sized from Count before iterating, and i fills it in the
                // container's iteration order.
                String[][] records = new String[wfDesignerDataBaseContainer.Count][];
                
                int i = 0;
                foreach(WfDesignerDataBase wfDesignerDataBase in wfDesignerDataBaseContainer) {

                    // ToShortDateString formats the date with the current culture, so the text in
                    // column 3 varies with the thread's culture settings.
                    String[] currentRow = { wfDesignerDataBase.getWFD_Code(), wfDesignerDataBase.getWFD_Description(),
                        wfDesignerDataBase.getWFD_User(), wfDesignerDataBase.getWFD_DateTime().ToShortDateString()};
                    records[i] = currentRow;
                    i++;
                }

                return records;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds the same designer, activity and role tree as readWfDesigner for every designer
        /// row. The query count is 1 + D + A: for 3 designers with 2 activities each that is 1 + 3
        /// + 6 = 10 reads.
        /// </summary>
        public Core.WorkFlow.Designer.WfDesignerContainer getAllWorkflows()
        {
            try
            {
                WfDesignerDataBaseContainer wfDesignerDataBaseContainer = new WfDesignerDataBaseContainer(dataBaseAccess);
                wfDesignerDataBaseContainer.read();
                Core.WorkFlow.Designer.WfDesignerContainer wfDesignerContainer = new Core.WorkFlow.Designer.WfDesignerContainer();

                foreach (WfDesignerDataBase wfDesignerDataBase in wfDesignerDataBaseContainer)
                {
                    Core.WorkFlow.Designer.WfDesigner wfDesigner = objectDataBaseToObject(wfDesignerDataBase);

                    /* load workflow custom activities. */
                    WorkflowCustomActDataBaseContainer workflowCustomActDataBaseContainer
                        = new WorkflowCustomActDataBaseContainer(dataBaseAccess);
                    // The code comes from the designer just mapped from its row.
                    workflowCustomActDataBaseContainer.readByWfCode(wfDesigner.Codigo);

                    foreach (WorkflowCustomActDataBase customActDataBase in workflowCustomActDataBaseContainer)
                    {
                        Core.WorkFlow.Designer.WorkflowCustomAct customActivity = objectDataBaseToObject(customActDataBase);

                        /* load workflow custom activities rol. */
                        WorkflowCustomActRolDataBaseContainer workflowCustomActRolDataBaseContainer =
                            new WorkflowCustomActRolDataBaseContainer(dataBaseAccess);
                        // Unlike readWfDesigner, the role key is taken from the activity's own
                        // workflow code and name.
                        workflowCustomActRolDataBaseContainer.readByWfCustomAct(customActivity.getCodigoWf(),
                            customActivity.getCustomActNom());

                        foreach (WorkflowCustomActRolDataBase customActRolDataBase in workflowCustomActRolDataBaseContainer)
                        {
                            Core.WorkFlow.Designer.WorkflowCustomActRol customActRol = objectDataBaseToObject(customActRolDataBase);
                            customActivity.addCustomActivityRol(customActRol);
                        }

                        wfDesigner.addCustomActivity(customActivity);
                    }

                    wfDesignerContainer.Add(wfDesigner);
                }

                return wfDesignerContainer;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Delegates to the designer's own IsValid; no database access happens here.
        /// </summary>
        public bool isValidWfDesigner(Core.WorkFlow.Designer.WfDesigner wfDesigner)
        {
            return wfDesigner.IsValid();
        }


        /// <summary>
        /// Replaces the stored definition: the header row is updated, every role and activity
        /// stored for the code is deleted, and the object's current activities and roles are
        /// inserted again, all in one transaction. If the designer is not valid, the method returns
        /// without writing anything and without raising an exception.
        /// </summary>
        public void updateWfDesigner(Core.WorkFlow.Designer.WfDesigner wfDesigner)
        {
            if (isValidWfDesigner(wfDesigner))
            {
                try
                {
                    getInstance().beginTransaction();

                    WfDesignerDataBase wfDesignerDataBase = objectToObjectDataBase(wfDesigner);
                    wfDesignerDataBase.update();

                    /* removes all workflow custom activities roles and custom activities.*/
                    WorkflowCustomActRolDataBaseContainer workflowCustomActRolDataBaseContainer =
                        new WorkflowCustomActRolDataBaseContainer(dataBaseAccess);
                    // Roles are removed before activities, the same order deleteWfDesigner uses.
                    workflowCustomActRolDataBaseContainer.deleteByWfCode(wfDesigner.Codigo);

                    WorkflowCustomActDataBaseContainer workflowCustomActDataBaseContainer =
                        new WorkflowCustomActDataBaseContainer(dataBaseAccess);
                    workflowCustomActDataBaseContainer.deleteByWfCode(wfDesigner.Codigo);

                    /* save workflow custom activities and custom actvities roles. */
                    foreach (Core.WorkFlow.Designer.WorkflowCustomAct customActivity in wfDesigner.CustomActivities)
                    {
                        // Because all activities were deleted above, write() inserts each one
                        // fresh; an activity removed from the object simply is not written back.
                        WorkflowCustomActDataBase customActDataBase = objectToObjectDataBase(customActivity);
                        customActDataBase.write();

                        foreach (Core.WorkFlow.Designer.WorkflowCustomActRol customActivityRol in customActivity.getCustomActRolList())
                        {
                            WorkflowCustomActRolDataBase customActRolDataBase = objectToObjectDataBase(customActivityRol);
                            customActRolDataBase.write();
                        }
                    }

                    // The designer is marked Clean only after a successful commit; on any failure
                    // its state is left as it was.
                    getInstance().commitTransaction();
                    wfDesigner.PersistenceState = PersistenceStateEnum.Clean;
                }
   
                catch (Persistence.PersistenceException pe)
                {
                    // The rollback runs before the exception is wrapped, so none of the header
                    // update, deletes or inserts remain.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }


        /// <summary>
        /// Inserts a new designer: header row first, then each activity followed by its roles, in
        /// one transaction. An invalid designer causes no write and no exception.
        /// </summary>
        public void writeWfDesigner(Core.WorkFlow.Designer.WfDesigner wfDesigner)
        {
            if (isValidWfDesigner(wfDesigner))
            {
                try
                {
                    getInstance().beginTransaction();

                    WfDesignerDataBase wfDesignerDataBase = objectToObjectDataBase(wfDesigner);
                    wfDesignerDataBase.write();

                    foreach (Core.WorkFlow.Designer.WorkflowCustomAct customActivity in wfDesigner.CustomActivities)
                    {
                        WorkflowCustomActDataBase customActivityDataBase = objectToObjectDataBase(customActivity);
                        customActivityDataBase.write();

                        foreach (Core.WorkFlow.Designer.WorkflowCustomActRol customActivityRol in customActivity.getCustomActRolList())
                        {
                            WorkflowCustomActRolDataBase customActRolDataBase = objectToObjectDataBase(customActivityRol);
                            customActRolDataBase.write();
                        }
                    }

                    getInstance().commitTransaction();
                    wfDesigner.PersistenceState = PersistenceStateEnum.Clean;
                }

                catch (Persistence.PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    // PropagateToUI selects ActionOnCatch.Throw or Continue for the wrapped
                    // exception; when it is set, the message is also attached to the designer as
                    // an external error under the key Codigo.
                    ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.Throw
                        : ActionOnCatch.Continue;

                    if (pe.PropagateToUI)
                    {
                        wfDesigner.AddExternalError("Codigo", pe.Message);
                    }

                    // The exception is thrown in both cases; ActionOnCatch only travels with it
                    // for the caller to act on.
                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletes the roles of the custom activities, then the activities, before the designer row,
        /// all inside one transaction.
        /// </summary>
        public void deleteWfDesigner(String code)
        {
            try
            {
                // Roles, activities and the designer row are all keyed by the same code, so one
                // value drives all three deletes.
                getInstance().beginTransaction();

                WorkflowCustomActRolDataBaseContainer workflowCustomActRolDataBaseContainer =
                    new WorkflowCustomActRolDataBaseContainer(dataBaseAccess);
                workflowCustomActRolDataBaseContainer.deleteByWfCode(code);

                WorkflowCustomActDataBaseContainer workflowCustomActDataBaseContainer =
                    new WorkflowCustomActDataBaseContainer(dataBaseAccess);
                workflowCustomActDataBaseContainer.deleteByWfCode(code);

                WfDesignerDataBase wfDesignerDataBase = new WfDesignerDataBase(dataBaseAccess);
                wfDesignerDataBase.setWFD_Code(code);
                wfDesignerDataBase.delete();

                getInstance().commitTransaction();
            }

            catch (Persistence.PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                // Same PropagateToUI mapping as writeWfDesigner, but no error is attached to an
                // object because only the code was given.
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.Throw
                    : ActionOnCatch.Continue;

                throw new OrathorException(pe.Message, pe, actionOnCatch);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Copies the six plain fields one to one. Reversible is true only when the stored flag
        /// equals exactly "S"; "N", "s" or any other text gives false.
        /// </summary>
        private Core.WorkFlow.Designer.WfDesigner objectDataBaseToObject(WfDesignerDataBase wfDesignerDataBase)
        {
            Core.WorkFlow.Designer.WfDesigner wfDesigner = new Core.WorkFlow.Designer.WfDesigner();
            wfDesigner.Codigo = wfDesignerDataBase.getWFD_Code();
            wfDesigner.Descripcion = wfDesignerDataBase.getWFD_Description();
            wfDesigner.Fecha = wfDesignerDataBase.getWFD_DateTime();
            wfDesigner.Usuario = wfDesignerDataBase.getWFD_User();
            wfDesigner.Xoml = wfDesignerDataBase.getWFD_Xoml();
            wfDesigner.Rules = wfDesignerDataBase.getWFD_Rules();

            if (wfDesignerDataBase.getWFD_Reversible().Equals("S"))
            {
                wfDesigner.Reversible = true;
            }
            else
            {
                wfDesigner.Reversible = false;
            }

            return wfDesigner;
        }


        /// <summary>
        /// Reverse mapping: Reversible is written as "S" for true and "N" for false. A stored "X"
        /// therefore reads as false and is written back as "N", so only "S" and "N" survive a
        /// read-then-update round trip.
        /// </summary>
        private WfDesignerDataBase objectToObjectDataBase(Core.WorkFlow.Designer.WfDesigner wfDesigner)
        {
            WfDesignerDataBase wfDesignerDataBase = new WfDesignerDataBase(dataBaseAccess);
            wfDesignerDataBase.setWFD_Code(wfDesigner.Codigo);
            wfDesignerDataBase.setWFD_Description(wfDesigner.Descripcion);
            wfDesignerDataBase.setWFD_DateTime(wfDesigner.Fecha);
            wfDesignerDataBase.setWFD_User(wfDesigner.Usuario);
            wfDesignerDataBase.setWFD_Xoml(wfDesigner.Xoml);
            wfDesignerDataBase.setWFD_Rules(wfDesigner.Rules);

            if (wfDesigner.Reversible)
            {
                wfDesignerDataBase.setWFD_Reversible("S");
            }
            else
            {
                wfDesignerDataBase.setWFD_Reversible("N");
            }

            return wfDesignerDataBase;
        }


        /// <summary>
        /// Returns a new, empty activity with no database access.
        /// </summary>
        public Core.WorkFlow.Designer.WorkflowCustomAct createWorkflowCustomAct()
        {
            return new Core.WorkFlow.Designer.WorkflowCustomAct();
        }

        /// <summary>
        /// Returns a new, empty activity container with no database access.
        /// </summary>
        public Core.WorkFlow.Designer.WorkflowCustomActContainer createWorkflowCustomActContainer()
        {
            return new Core.WorkFlow.Designer.WorkflowCustomActContainer();
        }


        /// <summary>
        /// Copies all twelve activity fields from the row object; PersistenceState is left as the
        /// constructor sets it and the role list is not filled here.
        /// </summary>
        private Core.WorkFlow.Designer.WorkflowCustomAct
            objectDataBaseToObject(WorkflowCustomActDataBase workflowCustomActDataBase)
        {
            Core.WorkFlow.Designer.WorkflowCustomAct workflowCustomAct =
                new Core.WorkFlow.Designer.WorkflowCustomAct();

            workflowCustomAct.setCodigoWf(workflowCustomActDataBase.getWCA_CodigoWf());
            workflowCustomAct.setCustomActNom(workflowCustomActDataBase.getWCA_CustomActNom());
            workflowCustomAct.setCustomActTipo(workflowCustomActDataBase.getWCA_CustomActTipo());
            workflowCustomAct.setOrdenEjecucion(workflowCustomActDataBase.getWCA_OrdenEjecucion());
            workflowCustomAct.setDescripcion(workflowCustomActDataBase.getWCA_Descripcion());
            workflowCustomAct.setTareaAdministrativa(workflowCustomActDataBase.getWCA_TareaAdministrativa());
            workflowCustomAct.setAplicacionExterna(workflowCustomActDataBase.getWCA_AplicacionExterna());
            workflowCustomAct.setFormModulo(workflowCustomActDataBase.getWCA_FormModulo());
            workflowCustomAct.setFormScreenId(workflowCustomActDataBase.getWCA_FormScreenId());
            workflowCustomAct.setNivelEjecucion(workflowCustomActDataBase.getWCA_NivelEjecucion());
            workflowCustomAct.setBranchId(workflowCustomActDataBase.getWCA_BranchId());
            workflowCustomAct.setEsRamaPrincipal(workflowCustomActDataBase.getWCA_EsRamaPrincipal());

            return workflowCustomAct;
        }


        /// <summary>
        /// Mirror of the mapping above, copying the same twelve fields into a new row object bound
        /// to dataBaseAccess.
        /// </summary>
        private WorkflowCustomActDataBase objectToObjectDataBase(Core.WorkFlow.Designer.WorkflowCustomAct workflowCustomAct)
        {
            WorkflowCustomActDataBase workflowCustomActDataBase =
                new WorkflowCustomActDataBase(dataBaseAccess);

            workflowCustomActDataBase.setWCA_CodigoWf(workflowCustomAct.getCodigoWf());
            workflowCustomActDataBase.setWCA_CustomActNom(workflowCustomAct.getCustomActNom());
            workflowCustomActDataBase.setWCA_CustomActTipo(workflowCustomAct.getCustomActTipo());
            workflowCustomActDataBase.setWCA_OrdenEjecucion(workflowCustomAct.getOrdenEjecucion());
            workflowCustomActDataBase.setWCA_Descripcion(workflowCustomAct.getDescripcion());
            workflowCustomActDataBase.setWCA_TareaAdministrativa(workflowCustomAct.getTareaAdministrativa());
            workflowCustomActDataBase.setWCA_AplicacionExterna(workflowCustomAct.getAplicacionExterna());
            workflowCustomActDataBase.setWCA_FormModulo(workflowCustomAct.getFormModulo());
            workflowCustomActDataBase.setWCA_FormScreenId(workflowCustomAct.getFormScreenId());
            workflowCustomActDataBase.setWCA_NivelEjecucion(workflowCustomAct.getNivelEjecucion());
            workflowCustomActDataBase.setWCA_BranchId(workflowCustomAct.getBranchId());
            workflowCustomActDataBase.setWCA_EsRamaPrincipal(workflowCustomAct.getEsRamaPrincipal());

            return workflowCustomActDataBase;
        }


        /// <summary>
        /// Returns one string row per matching activity with five columns: workflow code, activity
        /// name, activity type, execution order and description; searchText and rows go unchanged
        /// to readByDesc.
        /// </summary>
        public String[][] getWorkflowCustomActByDesc(String searchText, int rows)
        {
            try
            {
                WorkflowCustomActDataBaseContainer workflowCustomActDataBaseContainer =
                    new WorkflowCustomActDataBaseContainer(dataBaseAccess);
                workflowCustomActDataBaseContainer.readByDesc(searchText, rows);
                String[][] records = new String[workflowCustomActDataBaseContainer.Count][];

                int i = 0;
                foreach (WorkflowCustomActDataBase wfCustomActDataBase in workflowCustomActDataBaseContainer)
                {
                    // The execution order is turned into text with ToString so it fits the string
                    // grid.
                    String[] currentRow = { wfCustomActDataBase.getWCA_CodigoWf(), 
                                              wfCustomActDataBase.getWCA_CustomActNom(), 
                                              wfCustomActDataBase.getWCA_CustomActTipo(),                                       
                                              wfCustomActDataBase.getWCA_OrdenEjecucion().ToString(), 
                                              wfCustomActDataBase.getWCA_Descripcion() };
                    
                    records[i] = currentRow;
                    i++;
                }

                return records;
            }

            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Looks up the activity at the given execution order of the workflow and returns its type,
        /// extended by the second dot-separated part of activityName when that name contains a dot.
        /// </summary>
        public String getActivityToExecute(String workflow, int ordenEjecucion, string activityName)
        {
            try
            {
                WorkflowCustomActDataBase workflowCustomActDataBase =
                    new WorkflowCustomActDataBase(dataBaseAccess);

                workflowCustomActDataBase.setWCA_CodigoWf(workflow);
                workflowCustomActDataBase.setWCA_OrdenEjecucion(ordenEjecucion);
                workflowCustomActDataBase.readByOrdenEjecucion();
                String activityToExecute = workflowCustomActDataBase.getWCA_CustomActTipo();

                // Example: type "Review" with activityName "Main.Step.X" splits into "Main",
                // "Step", "X", so the result is "Review.Step"; with activityName "Main" the result
                // is just "Review".
                if (activityName.Contains("."))
                {
                    activityToExecute = activityToExecute + "." + activityName.Split('.')[1];
                }

                return activityToExecute;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Returns the name of the activity at that execution order, or an empty string when none
        /// is found.
        /// </summary>
        public String getCustomActivityName(String workflow, int ordenEjecucion)
        {
            try
            {
                WorkflowCustomActDataBase workflowCustomActDataBase =
                    new WorkflowCustomActDataBase(dataBaseAccess);

                workflowCustomActDataBase.setWCA_CodigoWf(workflow);
                workflowCustomActDataBase.setWCA_OrdenEjecucion(ordenEjecucion);

                if (workflowCustomActDataBase.readByOrdenEjecucion())
                {
                    return workflowCustomActDataBase.getWCA_CustomActNom();
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Returns the activity at that execution order, or null when none is found; its role list
        /// is not loaded here, loadWorkflowCustomActRolContainer does that.
        /// </summary>
        public Core.WorkFlow.Designer.WorkflowCustomAct getCustomActivity(String workflow, int ordenEjecucion)
        {
            try
            {
                WorkflowCustomActDataBase workflowCustomActDataBase =
                    new WorkflowCustomActDataBase(dataBaseAccess);

                workflowCustomActDataBase.setWCA_CodigoWf(workflow);
                workflowCustomActDataBase.setWCA_OrdenEjecucion(ordenEjecucion);

                if (workflowCustomActDataBase.readByOrdenEjecucion())
                {
                    return objectDataBaseToObject(workflowCustomActDataBase);
                }
                else
                {
                    return null;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        public Core.WorkFlow.Designer.WorkflowCustomActRol createWorkflowCustomActRol()
        {
            return new Core.WorkFlow.Designer.WorkflowCustomActRol();
        }


        /// <summary>
        /// Refills the role list of every activity in the designer from the database. A null
        /// designer or a null activity collection makes the method do nothing.
        /// </summary>
        public void loadWorkflowCustomActRolContainer(Core.WorkFlow.Designer.WfDesigner wfDesigner)
        {
            try
            {
                if (wfDesigner != null && wfDesigner.CustomActivities != null)
                {
                    foreach (Core.WorkFlow.Designer.WorkflowCustomAct customAct in wfDesigner.CustomActivities)
                    {
                        WorkflowCustomActRolDataBaseContainer customActRolDataBaseContainer = 
                            new WorkflowCustomActRolDataBaseContainer(dataBaseAccess);
                        customActRolDataBaseContainer.readByWfCustomAct(customAct.getCodigoWf(), customAct.getCustomActNom());
                        // A fresh list replaces any roles already on the activity, so calling this
                        // twice yields the stored roles once rather than doubled.
                        customAct.setCustomActRolList(new List<Core.WorkFlow.Designer.WorkflowCustomActRol>());

                        foreach (WorkflowCustomActRolDataBase customActRolDataBase in customActRolDataBaseContainer)
                        {
                            Core.WorkFlow.Designer.WorkflowCustomActRol customActRol =
                                objectDataBaseToObject(customActRolDataBase);

                            customAct.addCustomActivityRol(customActRol);
                        }
                    }
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Roles are marked Clean on load because they match their stored rows.
        /// </summary>
        private Core.WorkFlow.Designer.WorkflowCustomActRol objectDataBaseToObject(WorkflowCustomActRolDataBase workflowCustomActRolDataBase)
        {
            Core.WorkFlow.Designer.WorkflowCustomActRol workflowCustomActRol =
                new Core.WorkFlow.Designer.WorkflowCustomActRol();

            workflowCustomActRol.CodigoWf = workflowCustomActRolDataBase.getWCR_CodigoWf();
            workflowCustomActRol.CustomActNom = workflowCustomActRolDataBase.getWCR_CustomActNom();
            workflowCustomActRol.IdRol = workflowCustomActRolDataBase.getWCR_IdRol();
            workflowCustomActRol.PersistenceState = PersistenceStateEnum.Clean;

            return workflowCustomActRol;
        }


        /// <summary>
        /// Only the three key fields are copied; the persistence state is not carried over.
        /// </summary>
        private WorkflowCustomActRolDataBase objectToObjectDataBase(Core.WorkFlow.Designer.WorkflowCustomActRol workflowCustomActRol)
        {
            WorkflowCustomActRolDataBase workflowCustomActRolDataBase = new WorkflowCustomActRolDataBase(
                dataBaseAccess);

            workflowCustomActRolDataBase.setWCR_CodigoWf(workflowCustomActRol.CodigoWf);
            workflowCustomActRolDataBase.setWCR_CustomActNom(workflowCustomActRol.CustomActNom);
            workflowCustomActRolDataBase.setWCR_IdRol(workflowCustomActRol.IdRol);

            return workflowCustomActRolDataBase;
        }

        /// <summary>
        /// Builds one DataTable per name from GenericQuerys.getRowsFromTable, whose row 0 holds
        /// column names, row 1 type names and later rows data. Example: rows "Id","Name" /
        /// "System.Int32","System.String" / 1,"a" / 2,"b" give a table with two typed columns and
        /// two data rows.
        /// </summary>
        public DataSet getDataSetFromTableNames(String[] tableNames)
        {
            DataSet workflowDataSet = new DataSet();

            try
            {
                foreach (String tableName in tableNames)
                {
                    List<object[]> rows = Persistence.Util.GenericQuerys.getRowsFromTable(tableName, dataBaseAccess);

                    DataTable dataTable = new DataTable(tableName);
                    for (int i = 0; i < rows[0].Length; i++)
                    {
                        // Type.GetType returns null for a name it cannot resolve, and the
                        // DataColumn constructor then throws, which surfaces as OrathorException;
                        // core types such as System.Int32 resolve by name alone.
                        DataColumn coluumn = new DataColumn(rows[0][i].ToString(), System.Type.GetType(rows[1][i].ToString()));
                        dataTable.Columns.Add(coluumn);
                    }

                    // Data starts at index 2 because indexes 0 and 1 are the name and type header
                    // rows.
                    for (int i = 2; i < rows.Count; i++)
                    {
                        DataRow row = dataTable.NewRow();
                        for (int j = 0; j < rows[i].Length; j++)
                        {
                            // Values are stored by the column name from row 0, in positional
                            // order.
                            row[rows[0][j].ToString()] = rows[i][j];
                        }

                        dataTable.Rows.Add(row);
                    }

                    workflowDataSet.Tables.Add(dataTable);
                }
            }

            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

            // Reached only when no exception was thrown; on failure nothing is returned.
            return workflowDataSet;
        }
        /// <summary>
        /// Converts each DataTable back into the list layout, names in row 0, types in row 1 and
        /// data after, and hands it with path to GenericQuerys.fillTable. Tables are processed one
        /// at a time and this method opens no transaction of its own.
        /// </summary>
        public void fillTablesFromDataSet(DataSet dataSet, String path)
        {
            try
            {
                foreach (DataTable dataTable in dataSet.Tables)
                {
                    List<object[]> rows = new List<object[]>();

                    object[] columnNames = new object[dataTable.Columns.Count];
                    object[] columnTypes = new object[dataTable.Columns.Count];

                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        columnNames[i] = dataTable.Columns[i].ColumnName;
                        // DataType is a Type object, whereas getDataSetFromTableNames reads type
                        // names as strings.
                        columnTypes[i] = dataTable.Columns[i].DataType;
                    }

                    rows.Add(columnNames);
                    rows.Add(columnTypes);

                    foreach (DataRow row in dataTable.Rows)
                    {
                        object[] objectRow = new object[dataTable.Columns.Count];
                        for (int i = 0; i < dataTable.Columns.Count; i++)
                        {
                            // Cells are copied by position; an empty cell arrives as DBNull.Value.
                            objectRow[i] = row[i];
                        }

                        rows.Add(objectRow);
                    }

                    Persistence.Util.GenericQuerys.fillTable(dataTable.TableName, rows, path, dataBaseAccess);
                }

            }

            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Exports one workflow as a DataSet named after its code, with a WfDesigner table, a
        /// WorkflowCustomAct table and, when the workflow has administrative task headers,
        /// WfTareasAdminCab and WfTareasAdminLin tables, so the result holds 2 or 4 tables.
        /// </summary>
        public DataSet getDataSetFromWfCode(String wfCode)
        {
            DataSet result = new DataSet(wfCode);

            try
            {
                WfDesignerDataBase wfDesignerDataBase = new WfDesignerDataBase(dataBaseAccess);
                wfDesignerDataBase.setWFD_Code(wfCode);
                // The element is added to the container below whether or not read() found a row.
                wfDesignerDataBase.read();

                WfDesignerDataBaseContainer wfDesignerDBCon = new WfDesignerDataBaseContainer(dataBaseAccess);
                // Wrapping the single designer in a container lets getDataTableFromDBTable handle
                // it like the other tables.
                wfDesignerDBCon.Add(wfDesignerDataBase);

                DataTable wfDesignerDataTable = getDataTableFromDBTable(wfDesignerDBCon, "WfDesigner");
                result.Tables.Add(wfDesignerDataTable);

                WorkflowCustomActDataBaseContainer wfCustomActDataBaseContainer = new WorkflowCustomActDataBaseContainer(dataBaseAccess);
                wfCustomActDataBaseContainer.readByWfCode(wfCode);

                // The same variable is reused for each table; every table is added to the DataSet
                // before it is reassigned.
                wfDesignerDataTable = getDataTableFromDBTable(wfCustomActDataBaseContainer, "WorkflowCustomAct");
                result.Tables.Add(wfDesignerDataTable);

                //Agregamos las tareas administrativas cabecera y linea en caso de existir
                WFTareasAdminCabDataBaseContainer wfTareasAdminCabDBCon = new WFTareasAdminCabDataBaseContainer(dataBaseAccess);
                wfTareasAdminCabDBCon.readByWfCode(wfCode);

                // With no headers both administrative tables are left out, while an empty
                // WorkflowCustomAct table is still added.
                if (wfTareasAdminCabDBCon.Count > 0)
                {
                    wfDesignerDataTable = getDataTableFromDBTable(wfTareasAdminCabDBCon, "WfTareasAdminCab");
                    result.Tables.Add(wfDesignerDataTable);

                    // All header codes are gathered first so the lines for every header are
                    // fetched in a single readByTareasAdmins call.
                    List<String> codigosWfTareasAdminCab = new List<String>(wfTareasAdminCabDBCon.Count);

                    foreach (WFTareasAdminCabDataBase wfTareasAdminCab in wfTareasAdminCabDBCon)
                    {
                        codigosWfTareasAdminCab.Add(wfTareasAdminCab.getWFA_Codigo());
                    }

                    WfTareasAdminLinDataBaseContainer wfTareasAdminLinDBCon = new WfTareasAdminLinDataBaseContainer(dataBaseAccess);
                    wfTareasAdminLinDBCon.readByTareasAdmins(codigosWfTareasAdminCab);

                    wfDesignerDataTable = getDataTableFromDBTable(wfTareasAdminLinDBCon, "WfTareasAdminLin");
                    result.Tables.Add(wfDesignerDataTable);
                }


            }

            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

            return result;
        }
        /// <summary>
        /// Builds a table by reflection on the first element's type: each private instance field
        /// declared on that type becomes a column with the field's name and type, and its value
        /// comes from the public method named "get" plus the field name, e.g. field WFD_Code is
        /// read through getWFD_Code. Every element is read with the first element's fields, and an
        /// empty container gives a named table with no columns or rows.
        /// </summary>
        private DataTable getDataTableFromDBTable(Persistence.Access.GenericDataBaseContainer container, String name)
        {
            DataTable result = new DataTable(name);

            if (container.Count > 0)
            {
                Type containerType = container[0].GetType();
                // DeclaredOnly leaves out fields inherited from base classes, and NonPublic
                // without Public leaves out public fields.
                FieldInfo[] containerTypeFields = containerType.GetFields(BindingFlags.Instance |
                    BindingFlags.NonPublic | BindingFlags.DeclaredOnly);

                foreach (FieldInfo containerTypeField in containerTypeFields)
                {
                    DataColumn coluumn = new DataColumn(containerTypeField.Name, containerTypeField.FieldType);
                    result.Columns.Add(coluumn);
                }

                foreach (Persistence.Access.GenericDataBaseElement element in container)
                {
                    DataRow row = result.NewRow();
                    foreach (FieldInfo containerTypeField in containerTypeFields)
                    {
                        // Every exported field needs a matching public getter; if GetMethod finds
                        // none it returns null and the Invoke call throws.
                        MethodInfo methodGet = containerType.GetMethod("get" + containerTypeField.Name);
                        row[containerTypeField.Name] = methodGet.Invoke(element, null);
                    }

                    result.Rows.Add(row);
                }
            }

            return result;
        }
    }
}
