/*
 * Maps budget-type records between the business object TipoPresupuesto and its row object
 * TipoPresDataBase, and offers reads, writes, deletes, locking and a batch save over them. Each
 * single-record or list operation builds a fresh row or row-container object on the inherited
 * dataBaseAccess. The two private mappers near the end convert in each direction, turning the
 * three boolean flags into "S"/"N" strings and back. Writes, updates, deletes and locks run inside
 * a transaction from getInstance() and are rolled back on failure, while plain reads open none.
 * Persistence failures are rewrapped as OrathorException, and SaveTiposPresupuesto drives the
 * single-item methods in batch according to each item's PersistenceState.
 */
namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    using System;
    using VelvoRia.Utils.Enums;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Core.Instances;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.PresupuestosObra.Presupuestos;

    /// <summary>
    /// Relies on dataBaseAccess and getInstance() from BaseController and declares no fields of its
    /// own, so every call goes straight through to the database.
    /// </summary>
    class TipoPresupuestoController : BaseController
    {
        public TipoPresupuestoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        #region Basic Methods
        /// <summary>
        /// Builds a fresh object without touching the database; its PersistenceState is whatever
        /// the TipoPresupuesto constructor sets, unlike the ALREADY_EXISTS objects the mapper
        /// returns.
        /// </summary>
        public TipoPresupuesto createTipoPresupuesto()
        {
            return new TipoPresupuesto();
        }

        /// <summary>
        /// Checks by code alone and wraps any failure, so callers such as lockTipoPresupuesto
        /// receive an OrathorException rather than a persistence error.
        /// </summary>
        public bool existsTipoPresupuesto(string codigo)
        {
            try
            {
                TipoPresDataBase pdb = new TipoPresDataBase(this.dataBaseAccess);
                pdb.setTPreCod(codigo);
                return pdb.exists();
            }
            catch (PersistenceException e)
            {
                // Both catches produce the same wrapper; the original error stays reachable as the
                // inner exception.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Returns null when no row matches the code, rather than throwing; a found row comes back
        /// through the mapper marked ALREADY_EXISTS.
        /// </summary>
        public TipoPresupuesto readTipoPresupuesto(string codigo)
        {
            try
            {
                TipoPresDataBase pdb = new TipoPresDataBase(dataBaseAccess);
                pdb.setTPreCod(codigo);

                if (!pdb.read())
                    return null;

                TipoPresupuesto tipoPresupuesto = objectDataBaseToObject(pdb);

                return tipoPresupuesto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// An item whose IsValid() is false is skipped silently, with no transaction, no exception
        /// and no state change. The item is marked ALREADY_EXISTS only after the commit, so a
        /// failed update leaves its previous state in place.
        /// </summary>
        public void updateTipoPresupuesto(TipoPresupuesto tipoPresupuesto)
        {
            if (tipoPresupuesto.IsValid())
            {
                try
                {
                    getInstance().beginTransaction();

                    TipoPresDataBase ppdb = objectToObjectDataBase(tipoPresupuesto);

                    ppdb.update();

                    getInstance().commitTransaction();

                    tipoPresupuesto.PersistenceState = PersistenceStateEnum.ALREADY_EXISTS;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Same flow as updateTipoPresupuesto but inserts. A persistence error flagged
        /// PropagateToUI is also recorded on the item against the Codigo field, and the rethrown
        /// exception carries PROPAGATE; otherwise it carries DO_NOTHING and the item gets no error.
        /// </summary>
        public void writeTipoPresupuesto(TipoPresupuesto tipoPresupuesto)
        {
            if (tipoPresupuesto.IsValid())
            {
                try
                {
                    getInstance().beginTransaction();

                    TipoPresDataBase ppdb = objectToObjectDataBase(tipoPresupuesto);

                    ppdb.write();

                    getInstance().commitTransaction();

                    tipoPresupuesto.PersistenceState = PersistenceStateEnum.ALREADY_EXISTS;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();

                    ActionOnCatch action = (e.PropagateToUI) ? ActionOnCatch.PROPAGATE : ActionOnCatch.DO_NOTHING;

                    if (e.PropagateToUI)
                        tipoPresupuesto.AddExternalError("Codigo", e.Message);

                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        
        /// <summary>
        /// Deletes by code in its own transaction. Only a PersistenceException gets an
        /// ActionOnCatch chosen from PropagateToUI; any other failure is rewrapped with the default
        /// action.
        /// </summary>
        public void deleteTipoPresupuesto(string codigo)
        {
            try
            {
                getInstance().beginTransaction();

                TipoPresDataBase ppdb = new TipoPresDataBase(dataBaseAccess);
                ppdb.setTPreCod(codigo);
                ppdb.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();

                ActionOnCatch action = (e.PropagateToUI) ? ActionOnCatch.PROPAGATE : ActionOnCatch.DO_NOTHING;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Marks the item deleted only after the by-code delete succeeds. When the inner exception
        /// carries PROPAGATE, its message is attached to the item's Codigo field before the same
        /// exception is rethrown.
        /// </summary>
        public void deleteTipoPresupuesto(TipoPresupuesto tipoPresupuesto)
        {
            try
            {
                deleteTipoPresupuesto(tipoPresupuesto.Codigo);
                tipoPresupuesto.setDeleted();
            }
            catch (OrathorException e)
            {
                if (e.Action == ActionOnCatch.PROPAGATE)
                    tipoPresupuesto.AddExternalError("Codigo", e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Tries to lock the row for the item's code in a new transaction. On success that
        /// transaction is neither committed nor rolled back here, so ending it falls to later
        /// calls. When the lock is refused, it rolls back and checks existence to tell a missing
        /// row (NO_SUCH_OBJECT) from an existing row that could not be locked (PROCESS_LOCKED).
        /// </summary>
        public LockingResult lockTipoPresupuesto(TipoPresupuesto tipoPresupuesto, bool bUpdate)
        {
            // ERROR is only the starting value; every path that reaches the return overwrites it.
            LockingResult result = LockingResult.ERROR;
            try
            {
                getInstance().beginTransaction();

                TipoPresDataBase ppdb = objectToObjectDataBase(tipoPresupuesto);

                if (!ppdb.Lock())
                {
                    getInstance().rollbackTransaction();
                    // The existence check runs after the rollback, and a failure there arrives as
                    // an OrathorException that falls into the second catch below.
                    if (!existsTipoPresupuesto(tipoPresupuesto.Codigo))
                        result = LockingResult.NO_SUCH_OBJECT;
                    else
                        result = LockingResult.PROCESS_LOCKED;
                }
                else
                    result = LockingResult.SUCCESSFUL;
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // Only a message containing ORA-00054 becomes PROCESS_LOCKED; any other
                // OrathorException is rewrapped and thrown.
                if (!e.Message.Contains("ORA-00054"))
                    throw new OrathorException(e.Message, e);
                else
                    result = LockingResult.PROCESS_LOCKED;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return result;
        }
        #endregion

        #region Particular Methods
        /// <summary>
        /// This overload of readTipoPresupuesto searches by description text and passes rows to the
        /// container unchanged; each match is mapped and returned in container order.
        /// </summary>
        public BusinessContainer<TipoPresupuesto> readTipoPresupuesto(string searchText, int rows)
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                tpDBC.readByDesc(searchText, rows);
                BusinessContainer<TipoPresupuesto> results = new BusinessContainer<TipoPresupuesto>();
                foreach (TipoPresDataBase tpPDB in tpDBC)
                    results.Add(objectDataBaseToObject(tpPDB));
                return results;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Looks up by code and description together; returns null when readByCodeDesc finds
        /// nothing.
        /// </summary>
        public TipoPresupuesto readTipoPresupuestoByCodeDesc(string sCodigo, string sDesc)
        {
            try
            {
                TipoPresDataBase pdb = new TipoPresDataBase(dataBaseAccess);
                pdb.setTPreCod(sCodigo);
                pdb.setTPreDes(sDesc);
                if (!pdb.readByCodeDesc())
                    return null;

                return objectDataBaseToObject(pdb);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the container's countByDesc result for the text without loading or mapping any
        /// items.
        /// </summary>
        public int countTipoPresupuestoByFilter(string searchText)
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                return tpDBC.countByDesc(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Passes begin and end straight to readByDescPagination, which defines their meaning as
        /// bounds.
        /// </summary>
        public BusinessContainer<TipoPresupuesto> readTipoPresupuestoByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                tpDBC.readByDescPagination(searchText, begin, end);
                BusinessContainer<TipoPresupuesto> results = new BusinessContainer<TipoPresupuesto>();
                foreach (TipoPresDataBase tpPDB in tpDBC)
                {
                    TipoPresupuesto tipo = objectDataBaseToObject(tpPDB);
                    tipo.PersistenceState = PersistenceStateEnum.ALREADY_EXISTS;
                    results.Add(tipo);
                }
                return results;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns plain string rows rather than business objects, each row being {code,
        /// description}. The outer array is sized from Count after the read, so three matches give
        /// a 3-by-2 array filled in container order.
        /// </summary>
        public string[][] getTipoPresupuestoByDesc(string searchText, int rows)
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                tpDBC.readByDesc(searchText, rows);
                string[][] results = new string[tpDBC.Count][];
                int pos = 0;
                foreach (TipoPresDataBase tpPDB in tpDBC)
                {
                    string[] result = new string[2];
                    result[0] = tpPDB.getTPreCod();
                    result[1] = tpPDB.getTPreDes();
                    results[pos++] = result;
                }
                return results;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds one-element rows holding just the code, from a description search with empty text
        /// and a row argument of 0.
        /// </summary>
        public string[][] getKeysTipoPresupuesto()
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                tpDBC.readByDesc(string.Empty, 0);
                string[][] results = new string[tpDBC.Count][];
                int pos = 0;
                foreach (TipoPresDataBase tpPDB in tpDBC)
                {
                    string[] result = new string[1];
                    result[0] = tpPDB.getTPreCod();
                    results[pos++] = result;
                }
                return results;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region Access to DataBase Tools

        /// <summary>
        /// Flags map to true only for the exact string "S"; "N" or any other value gives false, and
        /// a null getter result would make Equals throw. The result is always marked ALREADY_EXISTS
        /// because it came from a stored row.
        /// </summary>
        TipoPresupuesto objectDataBaseToObject(TipoPresDataBase objTipoPresDB)
        {
            TipoPresupuesto tipoPresupuesto = new TipoPresupuesto();
            tipoPresupuesto.Codigo = objTipoPresDB.getTPreCod();
            tipoPresupuesto.Descripcion = objTipoPresDB.getTPreDes();
            tipoPresupuesto.PorDefecto = objTipoPresDB.getPorDefecto().Equals("S");
            tipoPresupuesto.ControlCosto = objTipoPresDB.getControlCosto().Equals("S");
            tipoPresupuesto.Certificacion = objTipoPresDB.getCertificacion().Equals("S");
            tipoPresupuesto.PersistenceState = PersistenceStateEnum.ALREADY_EXISTS;
            return tipoPresupuesto;
        }

        /// <summary>
        /// Inverse of the mapper above: each boolean becomes "S" or "N". PersistenceState is not
        /// carried over to the row object.
        /// </summary>
        TipoPresDataBase objectToObjectDataBase(TipoPresupuesto tipoPresupuesto)
        {
            TipoPresDataBase objTipoDataPres = new TipoPresDataBase(dataBaseAccess);
            objTipoDataPres.setTPreCod(tipoPresupuesto.Codigo);
            objTipoDataPres.setTPreDes(tipoPresupuesto.Descripcion);
            objTipoDataPres.setPorDefecto(tipoPresupuesto.PorDefecto ? "S" : "N");
            objTipoDataPres.setControlCosto(tipoPresupuesto.ControlCosto ? "S" : "N");
            objTipoDataPres.setCertificacion(tipoPresupuesto.Certificacion ? "S" : "N");
            return objTipoDataPres;
        }
        #endregion

        #region Service Methods
        /// <summary>
        /// Works in two passes over the container. The first recomputes the flags: ControlCosto and
        /// Certificacion are reset on every item, then items whose code matches a given code get
        /// PorDefecto plus the matching flag. The second pass clears each item's errors and
        /// dispatches on PersistenceState, catching every failure so that one bad item does not
        /// stop the rest.
        /// </summary>
        public BusinessContainer<TipoPresupuesto> SaveTiposPresupuesto(BusinessContainer<TipoPresupuesto> tipospresupuesto, string codigoTipoPresupuestoCosto, string codigoTipoPresupuestoCertificacion)
        {
            PersistenceStateEnum iPersistenceState;

            foreach (TipoPresupuesto tipo in tipospresupuesto)
            {
                iPersistenceState = tipo.PersistenceState;

                tipo.ControlCosto = false;
                tipo.Certificacion = false;

                // With cost code "A" and certification code "B", item A ends with ControlCosto
                // true and item B with Certificacion true; passing the same code twice gives one
                // item both flags. The == comparison on strings is ordinal equality.
                if (tipo.Codigo == codigoTipoPresupuestoCosto)
                {
                    tipospresupuesto[tipospresupuesto.IndexOf(tipo)].PorDefecto = true;
                    tipospresupuesto[tipospresupuesto.IndexOf(tipo)].ControlCosto = true;
                }

                if (tipo.Codigo == codigoTipoPresupuestoCertificacion)
                {
                    tipospresupuesto[tipospresupuesto.IndexOf(tipo)].PorDefecto = true;
                    tipospresupuesto[tipospresupuesto.IndexOf(tipo)].Certificacion = true;
                }

                // Types ordered or marked to delete keep that state. New types stay NOT_PERSISTENT so they
                // are written. Every other type becomes TO_BE_UPDATED, even if unchanged, because
                // its flags may have just been reset.
                if (iPersistenceState == PersistenceStateEnum.ORDERED_TO_DELETE || iPersistenceState == PersistenceStateEnum.TO_DELETE)
                {
                    tipo.PersistenceState = iPersistenceState;
                }
                else
                    if (iPersistenceState != PersistenceStateEnum.NOT_PERSISTENT)
                    {
                        tipo.PersistenceState = PersistenceStateEnum.TO_BE_UPDATED;
                    }
            }

            // errorTipos is the container this method returns; the deletion branches add an item
            // only when its update or delete throws.
            BusinessContainer<TipoPresupuesto> errorTipos = new BusinessContainer<TipoPresupuesto>();
            foreach (TipoPresupuesto ef in tipospresupuesto)
            {
                // Errors left from earlier attempts are cleared first, so each item's error lists
                // reflect only this save.
                ef.CleanBrokenrules();
                ef.CleanExternalErrors();
                ef.CleanInternalErrors();
                switch (ef.PersistenceState)
                {
                    // Updates before deleting, each in its own transaction, so the reset flags are
                    // committed even if the delete then fails. An invalid item skips the update
                    // silently and still goes on to delete. Any failure, whatever its cause, is
                    // reported with the same fixed message about associated objects.
                    case PersistenceStateEnum.TO_DELETE:
                        try
                        {
                            updateTipoPresupuesto(ef);
                            deleteTipoPresupuesto(ef);
                        }
                        catch
                        {
                            ef.AddExternalError("TipoPresupuesto", "No se pudo borrar, tiene otros objetos asociados");
                            errorTipos.Add(ef);
                        }
                        break;

                    // Handled exactly like TO_DELETE.
                    case PersistenceStateEnum.ORDERED_TO_DELETE:
                        try
                        {
                            updateTipoPresupuesto(ef);
                            deleteTipoPresupuesto(ef);
                        }
                        catch
                        {
                            ef.AddExternalError("TipoPresupuesto", "No se pudo borrar, tiene otros objetos asociados");
                            errorTipos.Add(ef);
                        }
                        break;

                    // A failure's own message is recorded on the item under the TipoPresupuesto
                    // key, instead of the fixed deletion text.
                    case PersistenceStateEnum.TO_BE_UPDATED:
                        try
                        {
                            updateTipoPresupuesto(ef);
                        }
                        catch (Exception e)
                        {
                            ef.AddExternalError("TipoPresupuesto", e.Message);
                        }
                        errorTipos.Add(ef);
                        break;

                    // New items are inserted through writeTipoPresupuesto, which may also record a
                    // Codigo error on the item when the failure is flagged for the UI, in addition
                    // to the error added here.
                    case PersistenceStateEnum.NOT_PERSISTENT:
                        try
                        {
                            writeTipoPresupuesto(ef);
                        }
                        catch (Exception e)
                        {
                            ef.AddExternalError("TipoPresupuesto", e.Message);
                        }
                        errorTipos.Add(ef);
                        break;
                }
            }

            return errorTipos;
        }

        /// <summary>
        /// Reads the rows chosen by readPorDefecto and maps each one; no transaction is opened.
        /// </summary>
        public BusinessContainer<TipoPresupuesto> ReadTiposPresupuestoPorDefecto()
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                tpDBC.readPorDefecto();
                BusinessContainer<TipoPresupuesto> results = new BusinessContainer<TipoPresupuesto>();
                foreach (TipoPresDataBase tpPDB in tpDBC)
                {
                    TipoPresupuesto tipo = objectDataBaseToObject(tpPDB);
                    results.Add(tipo);
                }
                return results;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reads the rows the container's read() returns and maps each one in container order.
        /// </summary>
        public BusinessContainer<TipoPresupuesto> ReadTiposPresupuesto()
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                tpDBC.read();
                BusinessContainer<TipoPresupuesto> results = new BusinessContainer<TipoPresupuesto>();
                foreach (TipoPresDataBase tpPDB in tpDBC)
                {
                    TipoPresupuesto tipo = objectDataBaseToObject(tpPDB);
                    results.Add(tipo);
                }
                return results;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Runs the same description search as the limited read, with the row argument fixed at 0.
        /// </summary>
        public BusinessContainer<TipoPresupuesto> ReadTiposPresupuestoByFilter(string searchText)
        {
            try
            {
                TipoPresDataBaseContainer tpDBC = new TipoPresDataBaseContainer(dataBaseAccess);
                tpDBC.readByDesc(searchText, 0);
                BusinessContainer<TipoPresupuesto> results = new BusinessContainer<TipoPresupuesto>();
                foreach (TipoPresDataBase tpPDB in tpDBC)
                {
                    TipoPresupuesto tipo = objectDataBaseToObject(tpPDB);
                    results.Add(tipo);
                }
                return results;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion
    }
}
