/*
 * Reads and stores administrative task headers, converting the row object WFTareasAdminCabDataBase
 * into the business object TareasAdministrativas and back. Each header is identified by a single
 * Codigo and carries a short and a long text. Single lookups go by Codigo or by a workflow and
 * task number, and listings go through the container's readByDesc; none of these opens a
 * transaction. Update, write, delete and lock each begin a transaction through getInstance(), roll
 * it back on failure and rethrow errors as OrathorException. Unlike the file entries, the key is
 * supplied by the caller on write rather than generated.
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
    /// Keeps no fields of its own; row objects and containers are created on each call over the
    /// inherited dataBaseAccess.
    /// </summary>
    internal class TareasAdministrativasController : BaseController
    {
        /// <summary>
        /// Passes the database access and common attributes to BaseController, which provides
        /// dataBaseAccess and the getInstance() used for transactions.
        /// </summary>
        public TareasAdministrativasController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns an empty header that has not been saved; it reaches the database only through
        /// writeTareasAdministrativas or updateTareasAdministrativas.
        /// </summary>
        public TareasAdministrativas createTareasAdministrativas()
        {
            TareasAdministrativas tareasAdministrativas = new TareasAdministrativas();
            return tareasAdministrativas;
        }

        /// <summary>
        /// Looks up the header by Codigo without a transaction. False means there is no row, while
        /// a database failure is thrown as OrathorException rather than answered with false.
        /// </summary>
        public bool existsTareasAdministrativas(string codigo)
        {
            try
            {
                WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = new WFTareasAdminCabDataBase(dataBaseAccess);

                wFTareasAdministrativasDataBase.setWFA_Codigo(codigo);
                return wFTareasAdministrativasDataBase.exists();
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
        /// Reads one header by Codigo and maps it, already marked PersistentUnmodified; a missing
        /// row yields null.
        /// </summary>
        public TareasAdministrativas readTareasAdministrativas(string codigo)
        {
            try
            {
                WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = new WFTareasAdminCabDataBase(dataBaseAccess);

                wFTareasAdministrativasDataBase.setWFA_Codigo(codigo);
                if (!wFTareasAdministrativasDataBase.read())
                {
                    return null;
                }
                TareasAdministrativas tareasAdministrativas = objectDataBaseToObject(wFTareasAdministrativasDataBase);
                return tareasAdministrativas;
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
        /// Unlike readTareasAdministrativas, no key is set on the row object before the read:
        /// readByActivity selects the row from the workflow and task number alone, and a false
        /// result gives null.
        /// </summary>
        public TareasAdministrativas readTareaAdministrativaByActivity(string workflow, int nroTarea)
        {
            try
            {
                WFTareasAdminCabDataBase tareaAdmin = new WFTareasAdminCabDataBase(dataBaseAccess);

                if (!tareaAdmin.readByActivity(workflow, nroTarea))
                {
                    return null;
                }
                TareasAdministrativas tareasAdministrativas = objectDataBaseToObject(tareaAdmin);
                return tareasAdministrativas;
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
        /// Delegates to the object's IsValid; update and write use it to decide whether to touch
        /// the database at all.
        /// </summary>
        public bool isValidTareasAdministrativas(TareasAdministrativas tareasAdministrativas)
        {
            return tareasAdministrativas.IsValid();
        }

        /// <summary>
        /// Updates the header in its own transaction. If the object is invalid, the method returns
        /// without writing or throwing, and the object's persistence state stays unchanged.
        /// </summary>
        public void updateTareasAdministrativas(TareasAdministrativas tareasAdministrativas)
        {
            if (isValidTareasAdministrativas(tareasAdministrativas))
            {
                try
                {
                    getInstance().beginTransaction();
                    WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = objectToObjectDataBase(tareasAdministrativas);

                    wFTareasAdministrativasDataBase.update();
                    getInstance().commitTransaction();
                    // Set after the commit, so a failed update leaves the object's state as it
                    // was.
                    tareasAdministrativas.PersistenceState = PersistenceStateEnum.PersistentUnmodified;
                }
                catch (VelvoRia.Persistence.PersistenceException ex)
                {
                    // Rolled back before wrapping, so a failed update leaves no open transaction
                    // behind.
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
        /// Inserts the header exactly as given, including the caller's Codigo; no key is generated
        /// here. Invalid objects are skipped without an exception.
        /// </summary>
        public void writeTareasAdministrativas(TareasAdministrativas tareasAdministrativas)
        {
            if (isValidTareasAdministrativas(tareasAdministrativas))
            {
                try
                {
                    getInstance().beginTransaction();
                    WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = objectToObjectDataBase(tareasAdministrativas);

                    wFTareasAdministrativasDataBase.write();
                    getInstance().commitTransaction();
                    tareasAdministrativas.PersistenceState = PersistenceStateEnum.PersistentUnmodified;
                }
                catch (VelvoRia.Persistence.PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    // With PropagateToUI set, the action is GenerateError and the message is added
                    // to the object under "Codigo". Otherwise the action is ThrowException and the
                    // object is left untouched.
                    ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.GenerateError : ActionOnCatch.ThrowException;
                    if(ex.PropagateToUI)
                    {
                        tareasAdministrativas.AddExternalError("Codigo", ex.Message);
                    }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes by Codigo in its own transaction. Having no object to annotate, it only encodes
        /// PropagateToUI as the exception's action, for the overload below to act on.
        /// </summary>
        public void deleteTareasAdministrativas(String codigo)
        {
            try
            {
                getInstance().beginTransaction();

                WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = new WFTareasAdminCabDataBase(dataBaseAccess);

                wFTareasAdministrativasDataBase.setWFA_Codigo(codigo);
                wFTareasAdministrativasDataBase.delete();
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
        /// Deletes through the Codigo overload and marks the object deleted only if that call
        /// returned normally.
        /// </summary>
        public void deleteTareasAdministrativas(TareasAdministrativas tareasAdministrativas)
        {
            try
            {
                deleteTareasAdministrativas(tareasAdministrativas.Codigo);
                tareasAdministrativas.setDeleted();
            }
            catch (OrathorException ex)
            {
                // A GenerateError action means the PersistenceException had PropagateToUI set. The
                // message is stored on the object under "Codigo", and the exception is rethrown.
                if (ex.Action == ActionOnCatch.GenerateError)
                {
                    tareasAdministrativas.AddExternalError("Codigo", ex.Message);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Attempts a lock inside a new transaction and returns Success, NotExists or AlreadyLocked
        /// instead of throwing for these outcomes; other failures are thrown as OrathorException.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockTareasAdministrativas(TareasAdministrativas tareasAdministrativas, Boolean bUpdate)
        {
            VelvoRia.Utils.Enums.LockingResult result = VelvoRia.Utils.Enums.LockingResult.Error;

            try
            {
                getInstance().beginTransaction();
                WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = objectToObjectDataBase(tareasAdministrativas);

                // When Lock fails, the transaction is rolled back and existence decides the
                // answer: a Codigo with no row gives NotExists, and one whose row is still there
                // gives AlreadyLocked.
                if (!wFTareasAdministrativasDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsTareasAdministrativas(tareasAdministrativas.Codigo))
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
                    // The transaction stays open after a successful lock; this method neither
                    // commits nor rolls it back.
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
                // Reached when the existence check throws. A message containing ORA-00054 is
                // reported as AlreadyLocked instead of an error; anything else is wrapped once
                // more and thrown.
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
        /// Maps every row that readByDesc finds for the text and row count into a
        /// TareasAdministrativas, keeping enumeration order. No matches give an empty container,
        /// not null.
        /// </summary>
        public BusinessContainer<TareasAdministrativas> readTareasAdministrativas(string searchText, int rows)
        {
            try
            {
                WFTareasAdminCabDataBaseContainer wFTareasAdministrativasDataBaseContainer = new WFTareasAdminCabDataBaseContainer(dataBaseAccess);

                wFTareasAdministrativasDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<TareasAdministrativas> tareasAdministrativasContainer = new BusinessContainer<TareasAdministrativas>();
                IEnumerator enumerator = wFTareasAdministrativasDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = (WFTareasAdminCabDataBase)enumerator.Current;
                    tareasAdministrativasContainer.Add(objectDataBaseToObject(wFTareasAdministrativasDataBase));
                }
                return tareasAdministrativasContainer;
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
        /// Returns one row per header as {Codigo, TextoCorto, TextoLargo} without building business
        /// objects. The outer length is the container's Count, and rows are filled in enumeration
        /// order through iPos.
        /// </summary>
        public string[][] getTareasAdministrativasByDesc(string searchText, int rows)
        {
            try
            {
                WFTareasAdminCabDataBaseContainer wFTareasAdministrativasDataBaseContainer = new WFTareasAdminCabDataBaseContainer(dataBaseAccess);

                wFTareasAdministrativasDataBaseContainer.readByDesc(searchText, rows);
                string[][] tareasAdministrativas = new string[wFTareasAdministrativasDataBaseContainer.Count][];
                int iPos = 0;
                IEnumerator enumerator = wFTareasAdministrativasDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = (WFTareasAdminCabDataBase)enumerator.Current;
                    string[] fila = { wFTareasAdministrativasDataBase.getWFA_Codigo(), wFTareasAdministrativasDataBase.getWFA_TextoCorto(), wFTareasAdministrativasDataBase.getWFA_TextoLargo() };
                    tareasAdministrativas[iPos] = fila;
                    iPos++;
                }

                return tareasAdministrativas;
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
        /// Lists only the codes, each in a one-element array; for example, a header with Codigo
        /// "A1" gives {"A1"}. It runs readByDesc with an empty text and 0 rows, the same call used
        /// by getKeysFicheroTareasAdmin.
        /// </summary>
        public string[][] getKeysTareasAdministrativas()
        {
            try
            {
                WFTareasAdminCabDataBaseContainer wFTareasAdministrativasDataBaseContainer = new WFTareasAdminCabDataBaseContainer(dataBaseAccess);

                wFTareasAdministrativasDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] tareasAdministrativas = new string[wFTareasAdministrativasDataBaseContainer.Count][];
                int iPos = 0;
                IEnumerator enumerator = wFTareasAdministrativasDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = (WFTareasAdminCabDataBase)enumerator.Current;
                    string[] fila = { wFTareasAdministrativasDataBase.getWFA_Codigo() };
                    tareasAdministrativas[iPos] = fila;
                    iPos++;
                }

                return tareasAdministrativas;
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
        /// Builds a business object from a row, copying the code and both texts, and marks it
        /// PersistentUnmodified since it matches what was read.
        /// </summary>
        private TareasAdministrativas objectDataBaseToObject(WFTareasAdminCabDataBase wFTareasAdministrativasDataBase)
        {
            TareasAdministrativas tareasAdministrativas = new TareasAdministrativas();

            tareasAdministrativas.Codigo = wFTareasAdministrativasDataBase.getWFA_Codigo();
            tareasAdministrativas.TextoCorto = wFTareasAdministrativasDataBase.getWFA_TextoCorto();
            tareasAdministrativas.TextoLargo = wFTareasAdministrativasDataBase.getWFA_TextoLargo();
            tareasAdministrativas.PersistenceState = PersistenceStateEnum.PersistentUnmodified;
            return tareasAdministrativas;
        }

        /// <summary>
        /// Only Codigo, TextoCorto and TextoLargo are set; this row object is what update, write
        /// and lock hand to the data layer.
        /// </summary>
        private WFTareasAdminCabDataBase objectToObjectDataBase(TareasAdministrativas tareasAdministrativas)
        {
            WFTareasAdminCabDataBase wFTareasAdministrativasDataBase = new WFTareasAdminCabDataBase(dataBaseAccess);

            wFTareasAdministrativasDataBase.setWFA_Codigo(tareasAdministrativas.Codigo);
            wFTareasAdministrativasDataBase.setWFA_TextoCorto(tareasAdministrativas.TextoCorto);
            wFTareasAdministrativasDataBase.setWFA_TextoLargo(tareasAdministrativas.TextoLargo);
            return wFTareasAdministrativasDataBase;
        }
    }
}
