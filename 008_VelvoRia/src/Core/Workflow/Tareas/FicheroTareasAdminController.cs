/*
 * Moves file entries of administrative tasks between the business object FicheroTareasAdmin and
 * the row object WFFicherosTareaAdminDataBase, where each entry is identified by an instance code,
 * a task code and an item number. Lookups and listings run without a transaction. Update, write,
 * delete and lock each begin one through getInstance() and roll it back when a step fails. Errors
 * surface as OrathorException; on write and on delete by object, a PersistenceException flagged
 * PropagateToUI is also attached to the object as an error under "Codigo". The two private mappers
 * at the end convert in both directions and store the Publico flag as "S" or "N".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core;
using VelvoRia.Persistence.Workflow.Tareas;
using VelvoRia.Persistence;

namespace VelvoRia.Core.Workflow.Tareas
{
    /// <summary>
    /// Declares no fields of its own: each method builds fresh row or container objects over the
    /// inherited dataBaseAccess, so no state passes from one call to the next except what the base
    /// class keeps.
    /// </summary>
    internal class FicheroTareasAdminController : BaseController
    {
        /// <summary>
        /// Hands the database access and the common attributes to BaseController, which supplies
        /// the dataBaseAccess and getInstance() used by every method below.
        /// </summary>
        public FicheroTareasAdminController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns a new, unsaved FicheroTareasAdmin without reading or writing anything; it
        /// reaches the database only through writeFicheroTareasAdmin or updateFicheroTareasAdmin.
        /// </summary>
        public FicheroTareasAdmin createFicheroTareasAdmin()
        {
            FicheroTareasAdmin ficheroTareasAdmin = new FicheroTareasAdmin();
            return ficheroTareasAdmin;
        }

        /// <summary>
        /// Checks for a row with the full three-part key without opening a transaction. A missing
        /// row gives false, while any failure is thrown as OrathorException rather than answered
        /// with false.
        /// </summary>
        public bool existsFicheroTareasAdmin(string codigo, string codigoTarea, int nroItem)
        {
            try
            {
                WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = new WFFicherosTareaAdminDataBase(dataBaseAccess);

                // All three key parts are set, so a row for the same instance and task but with
                // another item number does not count as a match.
                wFFicherosTareaAdminDataBase.setWFD_CodigoInstanciaWF(codigo);
                wFFicherosTareaAdminDataBase.setWFD_CodigoTareaAdmin(codigoTarea);
                wFFicherosTareaAdminDataBase.setWFD_NroItem(nroItem);
                return wFFicherosTareaAdminDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one entry by its three-part key and maps it with objectDataBaseToObject, so the
        /// result comes back marked PersistentUnmodified. When no row matches, it returns null
        /// instead of throwing.
        /// </summary>
        public FicheroTareasAdmin readFicheroTareasAdmin(string codigo, string codigoTarea, int nroItem)
        {
            try
            {
                WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = new WFFicherosTareaAdminDataBase(dataBaseAccess);

                wFFicherosTareaAdminDataBase.setWFD_CodigoInstanciaWF(codigo);
                wFFicherosTareaAdminDataBase.setWFD_CodigoTareaAdmin(codigoTarea);
                wFFicherosTareaAdminDataBase.setWFD_NroItem(nroItem);
                if (!wFFicherosTareaAdminDataBase.read())
                {
                    return null;
                }
                FicheroTareasAdmin ficheroTareasAdmin = objectDataBaseToObject(wFFicherosTareaAdminDataBase);
                return ficheroTareasAdmin;
            }
            catch (VelvoRia.Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Validity is decided entirely by the object's own IsValid; update and write both check it
        /// before they touch the database.
        /// </summary>
        public bool isValidFicheroTareasAdmin(FicheroTareasAdmin ficheroTareasAdmin)
        {
            return ficheroTareasAdmin.IsValid();
        }

        /// <summary>
        /// Saves changes to an existing entry inside its own transaction. If the object fails
        /// validation, nothing is written, no exception is raised, and the object's persistence
        /// state stays as it was.
        /// </summary>
        public void updateFicheroTareasAdmin(FicheroTareasAdmin ficheroTareasAdmin)
        {
            if (isValidFicheroTareasAdmin(ficheroTareasAdmin))
            {
                try
                {
                    getInstance().beginTransaction();
                    // The row object carries every mapped field of the object along with its key.
                    WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = objectToObjectDataBase(ficheroTareasAdmin);

                    wFFicherosTareaAdminDataBase.update();
                    getInstance().commitTransaction();
                    // Reset only after the commit has succeeded; if any earlier step throws, the
                    // object keeps its previous state.
                    ficheroTareasAdmin.PersistenceState = PersistenceStateEnum.PersistentUnmodified;
                }
                catch (VelvoRia.Persistence.PersistenceException ex)
                {
                    // The rollback runs before the error is wrapped, so the transaction begun
                    // above is not left open while the exception propagates.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a new entry inside its own transaction, numbering it with the value
        /// getNextNroItem returns for its instance and task. An object that fails validation is
        /// skipped without an exception, as in update.
        /// </summary>
        public void writeFicheroTareasAdmin(FicheroTareasAdmin ficheroTareasAdmin)
        {
            if (isValidFicheroTareasAdmin(ficheroTareasAdmin))
            {
                try
                {
                    getInstance().beginTransaction();
                    WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = objectToObjectDataBase(ficheroTareasAdmin);

                    // The item number is taken inside the same transaction as the insert. Any
                    // NroItem the caller set is replaced, on the written row and on the object.
                    wFFicherosTareaAdminDataBase.setWFD_NroItem(wFFicherosTareaAdminDataBase.getNextNroItem(ficheroTareasAdmin.Codigo, ficheroTareasAdmin.CodigoTarea));
                    wFFicherosTareaAdminDataBase.write();
                    getInstance().commitTransaction();
                    // Copied back only after the commit, so the object learns the number its row
                    // was stored under; after a failure the object keeps whatever NroItem it had.
                    ficheroTareasAdmin.NroItem = wFFicherosTareaAdminDataBase.getWFD_NroItem();
                    ficheroTareasAdmin.PersistenceState = PersistenceStateEnum.PersistentUnmodified;
                }
                catch (VelvoRia.Persistence.PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    // A PersistenceException flagged PropagateToUI yields the action GenerateError
                    // and is also recorded on the object under "Codigo". Without the flag the
                    // action is ThrowException and the object gets no error.
                    ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.GenerateError : ActionOnCatch.ThrowException;
                    if (ex.PropagateToUI)
                    {
                        ficheroTareasAdmin.AddExternalError("Codigo", ex.Message);
                    }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    // Other exceptions are wrapped with the two-argument constructor, which
                    // chooses no action and leaves the object's errors untouched.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes by the three-part key inside its own transaction. With no object at hand, a
        /// PropagateToUI error only sets the action to GenerateError; the overload that takes an
        /// object reads that action and records the message.
        /// </summary>
        public void deleteFicheroTareasAdmin(String codigo, string codigoTarea, int nroItem)
        {
            try
            {
                getInstance().beginTransaction();

                WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = new WFFicherosTareaAdminDataBase(dataBaseAccess);

                wFFicherosTareaAdminDataBase.setWFD_CodigoInstanciaWF(codigo);
                wFFicherosTareaAdminDataBase.setWFD_CodigoTareaAdmin(codigoTarea);
                wFFicherosTareaAdminDataBase.setWFD_NroItem(nroItem);
                wFFicherosTareaAdminDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.GenerateError : ActionOnCatch.ThrowException;
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes through the key overload using the object's Codigo, CodigoTarea and NroItem,
        /// then marks the object deleted.
        /// </summary>
        public void deleteFicheroTareasAdmin(FicheroTareasAdmin ficheroTareasAdmin)
        {
            try
            {
                deleteFicheroTareasAdmin(ficheroTareasAdmin.Codigo, ficheroTareasAdmin.CodigoTarea, ficheroTareasAdmin.NroItem);
                // Reached only when the delete committed, so after a failure the object is not
                // marked deleted.
                ficheroTareasAdmin.setDeleted();
            }
            catch (OrathorException ex)
            {
                // GenerateError comes from the key overload when the PersistenceException had
                // PropagateToUI set. The message is then attached under "Codigo", and the same
                // exception is rethrown to the caller.
                if (ex.Action == ActionOnCatch.GenerateError)
                {
                    ficheroTareasAdmin.AddExternalError("Codigo", ex.Message);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Tries to lock the entry inside a new transaction and reports the ordinary outcomes as a
        /// LockingResult rather than throwing: Success, NotExists when no row has the key, or
        /// AlreadyLocked when the row exists but the lock was refused.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockFicheroTareasAdmin(FicheroTareasAdmin ficheroTareasAdmin, Boolean bUpdate)
        {
            VelvoRia.Utils.Enums.LockingResult result = VelvoRia.Utils.Enums.LockingResult.Error;

            try
            {
                getInstance().beginTransaction();
                WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = objectToObjectDataBase(ficheroTareasAdmin);

                // A false result is resolved by checking existence. For example, a key whose row
                // has been deleted gives NotExists, while a row that is still present gives
                // AlreadyLocked.
                if (!wFFicherosTareaAdminDataBase.Lock())
                {
                    // The transaction is rolled back first, so the existence check that follows
                    // runs outside it.
                    getInstance().rollbackTransaction();

                    if (!existsFicheroTareasAdmin(ficheroTareasAdmin.Codigo, ficheroTareasAdmin.CodigoTarea, ficheroTareasAdmin.NroItem))
                    {
                        result = VelvoRia.Utils.Enums.LockingResult.NotExists;
                    }
                    else
                    {
                        result = VelvoRia.Utils.Enums.LockingResult.AlreadyLocked;
                    }
                }
                else
                {
                    // On success, the transaction begun above is neither committed nor rolled back
                    // here; ending it is left to the caller.
                    result = VelvoRia.Utils.Enums.LockingResult.Success;
                }
            }
            catch (VelvoRia.Persistence.PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                // An OrathorException can come from the existence check above, which wraps its own
                // failures that way. When the message contains ORA-00054, the result is
                // AlreadyLocked and the method returns normally; any other message is wrapped
                // again and thrown.
                getInstance().rollbackTransaction();
                if (!ex.Message.Contains(@"ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                else
                {
                    result = VelvoRia.Utils.Enums.LockingResult.AlreadyLocked;
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Lists the entries found by readByDesc for the given text and row count, mapping each row
        /// object to a FicheroTareasAdmin in the order the container enumerates them. When nothing
        /// matches, the container comes back empty rather than null.
        /// </summary>
        public BusinessContainer<FicheroTareasAdmin> readFicheroTareasAdmin(string searchText, int rows)
        {
            try
            {
                WFFicherosTareaAdminDataBaseContainer wFFicherosTareaAdminDataBaseContainer = new WFFicherosTareaAdminDataBaseContainer(dataBaseAccess);

                wFFicherosTareaAdminDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<FicheroTareasAdmin> ficherosTareaAdminContainer = new BusinessContainer<FicheroTareasAdmin>();
                IEnumerator enumerator = wFFicherosTareaAdminDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // The container enumerates untyped items, so each one is cast back to the row
                    // type; an item of another type would raise InvalidCastException, which is
                    // wrapped like any other failure.
                    WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = (WFFicherosTareaAdminDataBase)enumerator.Current;
                    ficherosTareaAdminContainer.Add(objectDataBaseToObject(wFFicherosTareaAdminDataBase));
                }
                return ficherosTareaAdminContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Uses the same mapping as the text search, but the rows are the ones the container's
        /// readByInstancePublic selects for the instance code sInstance.
        /// </summary>
        public BusinessContainer<FicheroTareasAdmin> readFicheroTareasAdminInstance(string sInstance)
        {
            try
            {
                WFFicherosTareaAdminDataBaseContainer wFFicherosTareaAdminDataBaseContainer = new WFFicherosTareaAdminDataBaseContainer(dataBaseAccess);

                wFFicherosTareaAdminDataBaseContainer.readByInstancePublic(sInstance);
                BusinessContainer<FicheroTareasAdmin> ficherosTareaAdminContainer = new BusinessContainer<FicheroTareasAdmin>();
                IEnumerator enumerator = wFFicherosTareaAdminDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = (WFFicherosTareaAdminDataBase)enumerator.Current;
                    ficherosTareaAdminContainer.Add(objectDataBaseToObject(wFFicherosTareaAdminDataBase));
                }
                return ficherosTareaAdminContainer;
            }
            catch (VelvoRia.Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns one string array per entry holding the three key parts, with the item number as
        /// text. For example, instance "I1", task "T2" and item 3 give {"I1", "T2", "3"}.
        /// </summary>
        public string[][] getKeysFicheroTareasAdmin()
        {
            try
            {
                WFFicherosTareaAdminDataBaseContainer wFFicherosTareaAdminDataBaseContainer = new WFFicherosTareaAdminDataBaseContainer(dataBaseAccess);

                wFFicherosTareaAdminDataBaseContainer.readByDesc(string.Empty, 0);
                // The outer array is sized from Count before enumeration and filled in enumeration
                // order through iPos, so its length equals the number of rows the container
                // reports.
                string[][] ficherosTareaAdmin = new string[wFFicherosTareaAdminDataBaseContainer.Count][];
                int iPos = 0;
                IEnumerator enumerator = wFFicherosTareaAdminDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = (WFFicherosTareaAdminDataBase)enumerator.Current;
                    string[] fila = {wFFicherosTareaAdminDataBase.getWFD_CodigoInstanciaWF(), wFFicherosTareaAdminDataBase.getWFD_CodigoTareaAdmin(), wFFicherosTareaAdminDataBase.getWFD_NroItem().ToString()};
                    ficherosTareaAdmin[iPos] = fila;
                    iPos++;
                }

                return ficherosTareaAdmin;
            }
            catch (VelvoRia.Persistence.PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a business object from a row and marks it PersistentUnmodified, since it matches
        /// what was just read.
        /// </summary>
        private FicheroTareasAdmin objectDataBaseToObject(WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase)
        {
            FicheroTareasAdmin ficheroTareasAdmin = new FicheroTareasAdmin();

            ficheroTareasAdmin.Codigo = wFFicherosTareaAdminDataBase.getWFD_CodigoInstanciaWF();
            ficheroTareasAdmin.CodigoTarea = wFFicherosTareaAdminDataBase.getWFD_CodigoTareaAdmin();
            ficheroTareasAdmin.NroItem = wFFicherosTareaAdminDataBase.getWFD_NroItem();
            ficheroTareasAdmin.Fichero = wFFicherosTareaAdminDataBase.getWFD_Fichero();
            // Only the exact value "S" reads as true; "N", a null column or any other text, such
            // as a lowercase "s", reads as false.
            ficheroTareasAdmin.Publico = wFFicherosTareaAdminDataBase.getWFD_Publico() == "S" ? true : false;
            ficheroTareasAdmin.Comentario = wFFicherosTareaAdminDataBase.getWFD_Comentario();
            ficheroTareasAdmin.NombreFichero = wFFicherosTareaAdminDataBase.getWFD_NombreFichero();
            ficheroTareasAdmin.PersistenceState = PersistenceStateEnum.PersistentUnmodified;
            return ficheroTareasAdmin;
        }

        /// <summary>
        /// Builds the row object used by update, write and lock. It sets every mapped field,
        /// including NroItem, which writeFicheroTareasAdmin then replaces.
        /// </summary>
        private WFFicherosTareaAdminDataBase objectToObjectDataBase(FicheroTareasAdmin ficheroTareasAdmin)
        {
            WFFicherosTareaAdminDataBase wFFicherosTareaAdminDataBase = new WFFicherosTareaAdminDataBase(dataBaseAccess);

            wFFicherosTareaAdminDataBase.setWFD_CodigoInstanciaWF(ficheroTareasAdmin.Codigo);
            wFFicherosTareaAdminDataBase.setWFD_CodigoTareaAdmin(ficheroTareasAdmin.CodigoTarea);
            wFFicherosTareaAdminDataBase.setWFD_NroItem(ficheroTareasAdmin.NroItem);
            wFFicherosTareaAdminDataBase.setWFD_Fichero(ficheroTareasAdmin.Fichero);
            // Only "S" or "N" is ever written, so a stored value other than "S", having been read
            // as false, goes back as "N".
            wFFicherosTareaAdminDataBase.setWFD_Publico(ficheroTareasAdmin.Publico ? "S" : "N");
            wFFicherosTareaAdminDataBase.setWFD_Comentario(ficheroTareasAdmin.Comentario);
            wFFicherosTareaAdminDataBase.setWFD_NombreFichero(ficheroTareasAdmin.NombreFichero);
            return wFFicherosTareaAdminDataBase;
        }
    }
}
