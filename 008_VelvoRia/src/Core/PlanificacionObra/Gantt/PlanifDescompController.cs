/*
 * Wraps the database access for PlanifDescomp records behind one controller, where each record is
 * identified by six key values: CodObra, CodPresupuesto, IdVersion, CodCapitulo, CodDescomp and
 * CodContrato. Reads fill a PLANDESCOMPDataBase with the key, run exists, read or a container
 * query, and map rows into PlanifDescomp objects or into string arrays for display. Writes,
 * updates, deletes and locks run inside a transaction from getInstance() that is committed on
 * success and rolled back on failure. Every PersistenceException or other exception leaves the
 * controller as an OrathorException, sometimes carrying an ActionOnCatch that tells callers
 * whether to show the error.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.PlanificacionObra.Gantt;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// A (non public) Controller for Access to DataBase about PlanifDescomp.
    /// </summary>
    internal class PlanifDescompController : BaseController
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="dataBaseAccess">The (previously created) data base acces instance.</param>
        /// <param name="commonAtributes">The common elements to all classes. Is based on developed login.</param>
        public PlanifDescompController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) :
                base(dataBaseAccess, commonAtributes)
        { }
        /// <summary>
        /// This method creates a new PlanifDescomp's instance.
        /// </summary>
        /// <returns>A new PlanifDescomp's instance.</returns>
        public PlanifDescomp createPlanifDescomp()
        {
            // Builds an empty business object without touching the database; unlike
            // objectDataBaseToObject, it sets no PersistenceState, so the object keeps whatever
            // default the PlanifDescomp class gives it.
            PlanifDescomp newPlanifDescomp = new PlanifDescomp();

            return newPlanifDescomp;
        }
        /// <summary>
        /// This method return if a planifDescomp exists
        /// </summary>
        /// <param name="codObra"></param>  
        /// <param name="codPresupuesto"></param>  
        /// <param name="idVersion"></param>  
        /// <param name="codCapitulo"></param>  
        /// <param name="codDescomp"></param>  
        /// <param name="codContrato"></param>
        /// <returns>True, the planifDescomp exists, false elsewhere.</returns>
        public bool existsPlanifDescomp(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato)
        {
            try
            {
                // Existence check only: no transaction is opened, and the record object is used
                // just to carry the six-part key into exists().
                PLANDESCOMPDataBase planifDescomp;

                planifDescomp = new PLANDESCOMPDataBase(dataBaseAccess);
                planifDescomp.setCodObra(codObra);
                planifDescomp.setCodPresupuesto(codPresupuesto);
                planifDescomp.setIdVersion(idVersion);
                planifDescomp.setCodCapitulo(codCapitulo);
                planifDescomp.setCodDescomp(codDescomp);
                // The setter is spelled setCodCotrato in the persistence class; all six key parts
                // must be set before exists, read or delete, because together they identify the
                // row.
                planifDescomp.setCodCotrato(codContrato);
                return planifDescomp.exists();
            }
            catch (PersistenceException pe)
            {
                // Persistence failures are rethrown as OrathorException with the original as inner
                // exception and no ActionOnCatch, so callers cannot tell this from the generic
                // branch below except through the inner exception.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                // Any other failure, such as one thrown by a setter, is wrapped the same way.
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// This method return the planifDescomp searched.
        /// </summary>
        /// <param name="codObra"></param>  
        /// <param name="codPresupuesto"></param>  
        /// <param name="idVersion"></param>  
        /// <param name="codCapitulo"></param>  
        /// <param name="codDescomp"></param>  
        /// <param name="codContrato"></param>
        /// <returns>The planifDescomp instance, null elsewhere.</returns>
        public PlanifDescomp readPlanifDescomp(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato)
        {
            try
            {
                // Single-row lookup by the full six-part key, again without a transaction.
                PLANDESCOMPDataBase planifDescomp = new PLANDESCOMPDataBase(dataBaseAccess);
                planifDescomp.setCodObra(codObra);
                planifDescomp.setCodPresupuesto(codPresupuesto);
                planifDescomp.setIdVersion(idVersion);
                planifDescomp.setCodCapitulo(codCapitulo);
                planifDescomp.setCodDescomp(codDescomp);
                planifDescomp.setCodCotrato(codContrato);
                // When read() finds no row the method returns null rather than throwing, so
                // callers must test the result before using it.
                if (!planifDescomp.read())
                {
                    return null;
                }
                //Object mapping
                PlanifDescomp currPlanifDescomp = objectDataBaseToObject(planifDescomp);
                // The mapped object comes back marked PersistenceStateEnum.Both by
                // objectDataBaseToObject.
                return currPlanifDescomp;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// This method check whether a PlanifDescomp is valid to be persisted into the database.
        /// </summary>
        /// <param name="planifDescomp">The PlanifDescomp instance to be validated.</param>
        /// <returns>True if it can be persisted, false elsewhere.</returns>
        public bool isValidPlanifDescomp(PlanifDescomp planifDescomp)
        {
            // Validation is delegated entirely to PlanifDescomp.IsValid(); updatePlanifDescomp and
            // writePlanifDescomp both call this method, so a rule added here applies to both.
            bool bValid = planifDescomp.IsValid();
            //Other validations will be located here if needed.
            return bValid;
        }
        /// <summary>
        /// This method update a PlanifDescomp type instance based on its ID.
        /// </summary>
        /// <param name="planifDescomp">The PlanifDescomp's instance to be updated.</param>
        public void updatePlanifDescomp(PlanifDescomp planifDescomp)
        {
            // If validation fails, nothing is written, no exception is thrown and PersistenceState
            // is left unchanged; the caller has to inspect the object to learn why.
            if (isValidPlanifDescomp(planifDescomp))
            {
                try
                {
                    // The transaction starts before the mapping, so a failure inside
                    // objectToObjectDataBase also reaches the rollback in the catch blocks.
                    getInstance().beginTransaction();
                    PLANDESCOMPDataBase currPlanifDescomp = objectToObjectDataBase(planifDescomp);
                    // update() sends every field copied by objectToObjectDataBase, key included,
                    // so the key values on the object select which row changes.
                    currPlanifDescomp.update();
                    getInstance().commitTransaction();
                    // The state is set to Both only after the commit succeeds; if anything throws,
                    // the object keeps its previous state.
                    planifDescomp.PersistenceState = PersistenceStateEnum.Both;
                }
                catch (PersistenceException pe)
                {
                    // Rollback comes before the rethrow so the shared transaction from
                    // getInstance() is not left open for the next caller.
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
        /// This method writes a PlanifDescomp type instance into the database.
        /// </summary>
        /// <param name="planifDescomp">The PlanifDescomp's instance to be written.</param>
        public void writePlanifDescomp(PlanifDescomp planifDescomp)
        {
            // Insert path, built the same way as updatePlanifDescomp: validate, open a
            // transaction, map, write, commit, then mark the object as Both.
            if (isValidPlanifDescomp(planifDescomp))
            {
                try
                {
                    getInstance().beginTransaction();
                    PLANDESCOMPDataBase currPlanifDescomp = objectToObjectDataBase(planifDescomp);
                    // write() differs from update() only in the persistence call; the mapping and
                    // the transaction handling are the same.
                    currPlanifDescomp.write();
                    getInstance().commitTransaction();
                    planifDescomp.PersistenceState = PersistenceStateEnum.Both;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    // PropagateToUI decides the ActionOnCatch: true gives ShowError and false
                    // gives Continue, and that action is carried on the thrown OrathorException.
                    ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.ShowError : ActionOnCatch.Continue;
                    // For errors meant for the user, the message is also attached to the object
                    // under the "CodDescomp" field name, so a form can show it next to that field.
                    if (pe.PropagateToUI)
                    {
                        //External controlled error from application: we must add to the propagation error list.
                        planifDescomp.AddExternalError("CodDescomp", pe.Message);
                    }
                    // Unlike the update path, this rethrow passes the action along, so callers can
                    // tell a user-facing error from one to ignore.
                    throw new OrathorException(pe.Message, pe, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    // Non-persistence failures carry no action and are not added to the object's
                    // external errors.
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        /// <summary>
        /// This method deletes a PlanifDescomp type instance based on primary indexes.
        /// </summary>
        /// <param name="codObra"></param>  
        /// <param name="codPresupuesto"></param>  
        /// <param name="idVersion"></param>  
        /// <param name="codCapitulo"></param>  
        /// <param name="codDescomp"></param>  
        /// <param name="codContrato"></param>
        public void deletePlanifDescomp(string codObra, string codPresupuesto, int idVersion, string codCapitulo, string codDescomp, int codContrato)
        {
            try
            {
                // The transaction opens first, so a failure while building the key or deleting is
                // rolled back by the catch blocks.
                getInstance().beginTransaction();
                PLANDESCOMPDataBase planifDescomp = new PLANDESCOMPDataBase(dataBaseAccess);
                planifDescomp.setCodObra(codObra);
                planifDescomp.setCodPresupuesto(codPresupuesto);
                planifDescomp.setIdVersion(idVersion);
                planifDescomp.setCodCapitulo(codCapitulo);
                planifDescomp.setCodDescomp(codDescomp);
                planifDescomp.setCodCotrato(codContrato);
                // Only the six key fields are set before delete(); no other column is needed to
                // remove the row.
                planifDescomp.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                // The same PropagateToUI-to-ActionOnCatch mapping as writePlanifDescomp, but no
                // external error is added here because this overload has no business object; the
                // object overload below adds it from the returned action.
                ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.ShowError : ActionOnCatch.Continue;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// This method deletes a PlanifDescomp type instance based on primary indexes.
        /// </summary>
        /// <param name="planifDescomp"></param>
        public void deletePlanifDescomp(PlanifDescomp planifDescomp)
        {
            try
            {
                // Object overload: it passes the object's key properties to the key-based
                // overload, which owns the transaction and the rollback.
                deletePlanifDescomp(planifDescomp.CodObra, planifDescomp.CodPresupuesto, planifDescomp.IdVersion,
                                  planifDescomp.CodCapitulo, planifDescomp.CodDescomp, planifDescomp.CodContrato);
                // setDeleted() is reached only when the delete committed without throwing, so a
                // failed delete never marks the object as deleted.
                planifDescomp.setDeleted();
            }
            catch (OrathorException oe)
            {
                // ShowError is set only for a PersistenceException with PropagateToUI, so only
                // those errors are attached to the object under "CodDescomp"; Continue and
                // action-less errors are just rethrown.
                if (oe.Action == ActionOnCatch.ShowError)
                {
                    planifDescomp.AddExternalError("CodDescomp", oe.Message);
                }
                // The same exception is rethrown, so callers still receive the ActionOnCatch
                // chosen in the key-based overload.
                throw oe;
            }
        }
        /// <summary>
        /// Locks this planifDescomp for further operations in database
        /// </summary>
        /// <param name="planifDescomp">Actual PlanifDescomp instance.</param>
        /// <param name="bUpdate">Create or Update locking flag.</param>
        /// <returns>The locking result.</returns>
        public LockingResult lockPlanifDescomp(PlanifDescomp planifDescomp, bool bUpdate)
        {
            // Starts as EXISTANT; every path that returns normally sets the result again, so this
            // value is only a fallback.
            LockingResult result = LockingResult.EXISTANT;
            try
            {
                // Opens a transaction and tries to lock the row matching the object's key; bUpdate
                // is not read anywhere in this method.
                getInstance().beginTransaction();
                PLANDESCOMPDataBase DataBaseplanifDescomp = objectToObjectDataBase(planifDescomp);
                // Lock() returning false means the row could not be locked; the code then rolls
                // back and asks whether the row exists to choose between two results.
                if (!DataBaseplanifDescomp.Lock())
                {
                    // The rollback comes before existsPlanifDescomp, so the existence check runs
                    // outside any transaction opened here.
                    getInstance().rollbackTransaction();
                    if (!existsPlanifDescomp(planifDescomp.CodObra, planifDescomp.CodPresupuesto, planifDescomp.IdVersion, planifDescomp.CodCapitulo, planifDescomp.CodDescomp, planifDescomp.CodContrato))
                    {
                        // A key with no matching row gives INTEGRITY_ERROR; for example, locking a
                        // record whose CodDescomp was deleted by another session ends here.
                        result = LockingResult.INTEGRITY_ERROR;
                    }
                    else
                    {
                        // The row exists but could not be locked, which is reported as EXISTANT.
                        result = LockingResult.EXISTANT;
                    }
                }
                else
                {
                    // On success the transaction begun above is neither committed nor rolled back
                    // in this method, so it stays open after the method returns.
                    result = LockingResult.SUCCESS;
                }
            }
            catch (PersistenceException pe)
            {
                // Persistence failures while mapping or locking are rolled back and wrapped
                // without an ActionOnCatch.
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                // An OrathorException can come from existsPlanifDescomp, which wraps its own
                // failures, so this branch also sees errors raised during the existence check.
                getInstance().rollbackTransaction();
                // A message containing the text "ORA-00054" is not treated as a failure: the
                // method swallows it and returns EXISTANT, and any other OrathorException is
                // wrapped once more and rethrown.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }
                else
                {
                    result = LockingResult.EXISTANT;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            // Returns SUCCESS, EXISTANT or INTEGRITY_ERROR; all other outcomes leave through an
            // exception.
            return result;
        }
        /// <summary>
        /// Reads all PlanifDescomp in the persistent level.
        /// </summary>
        /// <param name="searchText">The starting search text.</param>
        /// <param name="rows">The number of rows to show in the search page.</param>
        /// <returns>An BusinessContainer<PlanifDescomp> of read PlanifDescomp.</returns>
        public BusinessContainer<PlanifDescomp> readPlanifDescomp(string searchText, int rows)
        {
            try
            {
                // Search by description: the container runs readByDesc with the caller's text and
                // row count, and the filtering and paging are done by that query.
                PLANDESCOMPDataBaseContainer listPlanifDescomp = new PLANDESCOMPDataBaseContainer(dataBaseAccess);
                listPlanifDescomp.readByDesc(searchText, rows);
                //Object Mapping
                BusinessContainer<PlanifDescomp> listOfplanifDescomps = new BusinessContainer<PlanifDescomp>();
                // Each row is mapped with objectDataBaseToObject, so every object in the result is
                // marked Both; when nothing matches, an empty container is returned, not null.
                foreach (PLANDESCOMPDataBase currPlanifDescomp in listPlanifDescomp)
                {
                    listOfplanifDescomps.Add(objectDataBaseToObject(currPlanifDescomp));
                }
                return listOfplanifDescomps;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Reads all PlanifDescomp in the persistent level.
        /// </summary>
        /// <param name="searchText">The starting search text.</param>
        /// <param name="rows">The number of rows to show in the search page.</param>
        /// <returns>An array of data of read PlanifDescomp.</returns>
        public string[][] getPlanifDescompByDesc(string searchText, int rows)
        {
            try
            {
                // Same query as the BusinessContainer overload above, but the rows come back as
                // string arrays for display instead of business objects.
                PLANDESCOMPDataBaseContainer listPlanifDescomp = new PLANDESCOMPDataBaseContainer(dataBaseAccess);
                listPlanifDescomp.readByDesc(searchText, rows);
                //Object Mapping
                string[][] dataArray = new string[listPlanifDescomp.Count][];
                int i = 0;
                foreach (PLANDESCOMPDataBase currPlanifDescomp in listPlanifDescomp)
                {
                    // Each row has 22 columns: indexes 0 to 5 are the six key parts in key order
                    // (obra, presupuesto, version, capitulo, descomp, contrato), followed by
                    // description, dates, duration, predecessor data, quantities and delimitation
                    // fields.
                    string[] dataRow = new string[22];
                    dataRow[0] = currPlanifDescomp.getCodObra();
                    dataRow[1] = currPlanifDescomp.getCodPresupuesto();
                    dataRow[2] = currPlanifDescomp.getIdVersion().ToString();
                    dataRow[3] = currPlanifDescomp.getCodCapitulo();
                    dataRow[4] = currPlanifDescomp.getCodDescomp();
                    dataRow[5] = currPlanifDescomp.getCodCotrato().ToString();
                    dataRow[6] = currPlanifDescomp.getDescDescomp();
                    // Non-string values are turned into text with ToString(), so dates and numbers
                    // follow whatever formatting their types and the current culture give them.
                    dataRow[7] = currPlanifDescomp.getFechaIniPrevista().ToString();
                    dataRow[8] = currPlanifDescomp.getFechaFinPrevista().ToString();
                    dataRow[9] = currPlanifDescomp.getDuracion().ToString();
                    dataRow[10] = currPlanifDescomp.getPredecesora();
                    dataRow[11] = currPlanifDescomp.getTipoRelacionPred().ToString();
                    // getDemora() and getPredecesora() are stored without conversion, so they
                    // already return strings.
                    dataRow[12] = currPlanifDescomp.getDemora();
                    dataRow[13] = currPlanifDescomp.getUnidades().ToString();
                    dataRow[14] = currPlanifDescomp.getMedida();
                    dataRow[15] = currPlanifDescomp.getPorcentaje().ToString();
                    dataRow[16] = currPlanifDescomp.getCosto().ToString();
                    dataRow[17] = currPlanifDescomp.getTrabajo().ToString();
                    dataRow[18] = currPlanifDescomp.getFechaDelim().ToString();
                    dataRow[19] = currPlanifDescomp.getFechaLimite().ToString();
                    dataRow[20] = currPlanifDescomp.getTipoDelim().ToString();
                    dataRow[21] = currPlanifDescomp.getTipoFechas().ToString();
                    dataArray[i] = dataRow;
                    i++;
                }
                return dataArray;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Reads all PlanifDescomp of a chapter in the persistent level.
        /// </summary>
        /// <param name="codObra">The obra id.</param>
        /// <param name="codPresupuesto">The presupuesto id.</param>
        /// <param name="codCapitulo">The capitulo id.</param>
        /// <param name="codVersion">The version id.</param>
        /// <returns>An array of data of read PlanifDescomp.</returns>
        public string[][] getPlanifDescompObraCapitulo(string codObra, string codPresupuesto, string codCapitulo, int codVersion)
        {
            try
            {
                PLANDESCOMPDataBaseContainer listPlanifDescomp = new PLANDESCOMPDataBaseContainer(dataBaseAccess);
                // Filters by obra, presupuesto, capitulo and version through the container's own
                // query rather than by description text.
                listPlanifDescomp.getPlanifDescomObraCapitulo(codObra, codPresupuesto, codCapitulo, codVersion);
                //Object Mapping
                string[][] dataArray = new string[listPlanifDescomp.Count][];
                int i = 0;
                foreach (PLANDESCOMPDataBase currPlanifDescomp in listPlanifDescomp)
                {
                    // These rows have 21 columns in a different order from getPlanifDescompByDesc:
                    // IdVersion is left out, and contrato comes before descomp.
                    string[] dataRow = new string[21];
                    dataRow[0] = currPlanifDescomp.getCodObra();
                    dataRow[1] = currPlanifDescomp.getCodPresupuesto();
                    // Index 2 is CodCapitulo here, while in getPlanifDescompByDesc index 2 is
                    // IdVersion; code that reads either array has to use the layout of the method
                    // that built it.
                    dataRow[2] = currPlanifDescomp.getCodCapitulo();
                    dataRow[3] = currPlanifDescomp.getCodCotrato().ToString();
                    dataRow[4] = currPlanifDescomp.getCodDescomp();
                    dataRow[5] = currPlanifDescomp.getDescDescomp();
                    dataRow[6] = currPlanifDescomp.getFechaIniPrevista().ToString();
                    dataRow[7] = currPlanifDescomp.getFechaFinPrevista().ToString();
                    // Units and measure come right after the dates here, before duration, and
                    // index 15 is Trabajo while 16 is Costo, the opposite of the 22-column layout.
                    dataRow[8] = currPlanifDescomp.getUnidades().ToString();
                    dataRow[9] = currPlanifDescomp.getMedida();
                    dataRow[10] = currPlanifDescomp.getDuracion().ToString();
                    dataRow[11] = currPlanifDescomp.getPredecesora();
                    dataRow[12] = currPlanifDescomp.getTipoRelacionPred().ToString();
                    dataRow[13] = currPlanifDescomp.getDemora();
                    dataRow[14] = currPlanifDescomp.getPorcentaje().ToString();
                    dataRow[15] = currPlanifDescomp.getTrabajo().ToString();
                    dataRow[16] = currPlanifDescomp.getCosto().ToString();
                    // FechaLimite comes before FechaDelim at indexes 17 and 18, again the reverse
                    // of getPlanifDescompByDesc.
                    dataRow[17] = currPlanifDescomp.getFechaLimite().ToString();
                    dataRow[18] = currPlanifDescomp.getFechaDelim().ToString();
                    dataRow[19] = currPlanifDescomp.getTipoDelim().ToString();
                    dataRow[20] = currPlanifDescomp.getTipoFechas().ToString();
                    dataArray[i] = dataRow;
                    i++;
                }
                return dataArray;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Reads all PlanifDescomp keys for refreshing visible data.
        /// </summary>
        /// <returns>An array of keys for refreshing visible data.</returns>
        public string[][] getKeysPlanifDescomp()
        {
            try
            {
                PLANDESCOMPDataBaseContainer listPlanifDescomp = new PLANDESCOMPDataBaseContainer(dataBaseAccess);
                // Reuses readByDesc with an empty search text and a row count of zero instead of a
                // separate query, so which rows come back depends on how that container handles
                // these two values.
                listPlanifDescomp.readByDesc(string.Empty, 0);
                //Object Mapping
                string[][] dataArray = new string[listPlanifDescomp.Count][];
                int i = 0;
                foreach (PLANDESCOMPDataBase currPlanifDescomp in listPlanifDescomp)
                {
                    // Six key columns in the same order as the first six columns of
                    // getPlanifDescompByDesc, so a key row can be matched against those rows by
                    // index.
                    string[] dataRow = new string[6];
                    dataRow[0] = currPlanifDescomp.getCodObra();
                    dataRow[1] = currPlanifDescomp.getCodPresupuesto();
                    dataRow[2] = currPlanifDescomp.getIdVersion().ToString();
                    dataRow[3] = currPlanifDescomp.getCodCapitulo();
                    dataRow[4] = currPlanifDescomp.getCodDescomp();
                    dataRow[5] = currPlanifDescomp.getCodCotrato().ToString();
                    dataArray[i] = dataRow;
                    i++;
                }
                return dataArray;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// This method converts a PLANDESCOMPDataBase instance to a PlanifDescomp instance.
        /// </summary>
        /// <param name="planifDescomp">The given PLANDESCOMPDataBase to convert.</param>
        /// <returns>A new instance of PlanifDescomp.</returns>
        private PlanifDescomp objectDataBaseToObject(PLANDESCOMPDataBase planifDescomp)
        {
            //Object Mapping
            PlanifDescomp newPlanifDescomp = new PlanifDescomp();
            // Copies the key fields first and then every data column; each of the 22 columns read
            // from the persistence object is assigned exactly once.
            newPlanifDescomp.CodObra = planifDescomp.getCodObra();
            newPlanifDescomp.CodPresupuesto = planifDescomp.getCodPresupuesto();
            newPlanifDescomp.IdVersion = planifDescomp.getIdVersion();
            newPlanifDescomp.CodCapitulo = planifDescomp.getCodCapitulo();
            newPlanifDescomp.CodDescomp = planifDescomp.getCodDescomp();
            newPlanifDescomp.CodContrato = planifDescomp.getCodCotrato();
            newPlanifDescomp.DescDescomp = planifDescomp.getDescDescomp();
            // Property and getter names differ in several pairs: FechaIni/FechaIniPrevista,
            // FechaFin/FechaFinPrevista, TipoRelPred/TipoRelacionPred, Lag/Demora,
            // FechaDelimitacion/FechaDelim and TipoDelimitacion/TipoDelim; objectToObjectDataBase
            // uses the same pairs in reverse.
            newPlanifDescomp.FechaIni = planifDescomp.getFechaIniPrevista();
            newPlanifDescomp.FechaFin = planifDescomp.getFechaFinPrevista();
            newPlanifDescomp.Duracion = planifDescomp.getDuracion();
            newPlanifDescomp.Predecesora = planifDescomp.getPredecesora();
            newPlanifDescomp.TipoRelPred = planifDescomp.getTipoRelacionPred();
            newPlanifDescomp.Lag = planifDescomp.getDemora();
            newPlanifDescomp.Unidades = planifDescomp.getUnidades();
            newPlanifDescomp.Medida = planifDescomp.getMedida();
            newPlanifDescomp.Porcentaje = planifDescomp.getPorcentaje();
            newPlanifDescomp.Costo = planifDescomp.getCosto();
            newPlanifDescomp.Trabajo = planifDescomp.getTrabajo();
            newPlanifDescomp.FechaDelimitacion = planifDescomp.getFechaDelim();
            newPlanifDescomp.FechaLimite = planifDescomp.getFechaLimite();
            newPlanifDescomp.TipoDelimitacion = planifDescomp.getTipoDelim();
            newPlanifDescomp.TipoFechas = planifDescomp.getTipoFechas();
            // Objects built from a database row are marked Both, the same state the write and
            // update paths set after a successful commit.
            newPlanifDescomp.PersistenceState = PersistenceStateEnum.Both;
            return newPlanifDescomp;
        }
        /// <summary>
        /// This method converts a PlanifDescomp instance to a PLANDESCOMPDataBase instance.
        /// </summary>
        /// <param name="planifDescomp">The given PlanifDescomp instance to convert.</param>
        /// <returns>A new instance of PLANDESCOMPDataBase.</returns>
        private PLANDESCOMPDataBase objectToObjectDataBase(PlanifDescomp planifDescomp)
        {
            //Object Mapping
            PLANDESCOMPDataBase newcurrPlanifDescomp = new PLANDESCOMPDataBase(dataBaseAccess);
            // Reverse mapping for write, update and lock: every field, key included, is copied
            // onto a new persistence object bound to this controller's dataBaseAccess.
            newcurrPlanifDescomp.setCodObra(planifDescomp.CodObra);
            newcurrPlanifDescomp.setCodPresupuesto(planifDescomp.CodPresupuesto);
            newcurrPlanifDescomp.setIdVersion(planifDescomp.IdVersion);
            newcurrPlanifDescomp.setCodCapitulo(planifDescomp.CodCapitulo);
            newcurrPlanifDescomp.setCodDescomp(planifDescomp.CodDescomp);
            // CodContrato goes through setCodCotrato, the persistence class's spelling, and is
            // used in the key just like the other five parts.
            newcurrPlanifDescomp.setCodCotrato(planifDescomp.CodContrato);
            newcurrPlanifDescomp.setDescDescomp(planifDescomp.DescDescomp);
            newcurrPlanifDescomp.setFechaIniPrevista(planifDescomp.FechaIni);
            newcurrPlanifDescomp.setFechaFinPrevista(planifDescomp.FechaFin);
            newcurrPlanifDescomp.setDuracion(planifDescomp.Duracion);
            newcurrPlanifDescomp.setPredecesora(planifDescomp.Predecesora);
            newcurrPlanifDescomp.setTipoRelacionPred(planifDescomp.TipoRelPred);
            newcurrPlanifDescomp.setDemora(planifDescomp.Lag);
            newcurrPlanifDescomp.setUnidades(planifDescomp.Unidades);
            newcurrPlanifDescomp.setMedida(planifDescomp.Medida);
            newcurrPlanifDescomp.setPorcentaje(planifDescomp.Porcentaje);
            newcurrPlanifDescomp.setCosto(planifDescomp.Costo);
            newcurrPlanifDescomp.setTrabajo(planifDescomp.Trabajo);
            newcurrPlanifDescomp.setFechaDelim(planifDescomp.FechaDelimitacion);
            newcurrPlanifDescomp.setFechaLimite(planifDescomp.FechaLimite);
            newcurrPlanifDescomp.setTipoDelim(planifDescomp.TipoDelimitacion);
            newcurrPlanifDescomp.setTipoFechas(planifDescomp.TipoFechas);
            // PersistenceState is not read here; the returned object carries only data and the
            // database access, and each caller decides which persistence operation to run.
            return newcurrPlanifDescomp;
        }
    }   //PlanifDescompController
}       //VelvoRia.Core.PlanificacionObra.Gantt
