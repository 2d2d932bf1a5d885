/*
 * Provides create, lookup, paged search, save, delete and row-lock operations for districts,
 * neighbourhoods and prospective clients. All three follow the same pattern over their own
 * persistence class and container. Saves and deletes run inside a transaction from getInstance():
 * begin, act, commit, then set the business object's state. Any error causes a rollback and an
 * OrathorException. Reads build persistence objects or containers over the shared dataBaseAccess,
 * and each row is turned into a new business object by an objectDataBaseToObject overload. A
 * successful lock leaves its transaction open, so the caller must commit or roll back afterwards.
 */
using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Promotora;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using System;

namespace VelvoRia.Core.Promotora
{
    internal partial class PromotoraController : BaseController
    {
        /// <summary>
        /// Maps the product type's code and description onto a new persistence object. No other
        /// field is copied.
        /// </summary>
        private Net08ComboTiposProductoDataBase objectToObjectDataBase(TiposProducto tiposProducto)
        {
            // Every persistence object and container in this class is built over the same
            // dataBaseAccess field, so all conversions and queries go through that one access
            // object.
            Net08ComboTiposProductoDataBase net08ComboTiposProductoDataBase = new Net08ComboTiposProductoDataBase(dataBaseAccess);
            net08ComboTiposProductoDataBase.setCODIGO(tiposProducto.Codigo);

            net08ComboTiposProductoDataBase.setDESCRIPCION(tiposProducto.Descripcion);

            return net08ComboTiposProductoDataBase;
        }

        /// <summary>
        /// Nothing is read or written here. The new district exists only in memory until
        /// writeDistritos saves it, and its starting PersistenceState is whatever the Distritos
        /// constructor sets.
        /// </summary>
        public Distritos createDistritos()
        {
            return new Distritos();
        }

        /// <summary>
        /// Checks by key alone and begins no transaction of its own. That is why lockDistritos can
        /// call it right after rolling back a failed lock.
        /// </summary>
        public bool existsDistritos(
            int codigo)
        {
            try
            {
                Net08ComboDistritosDataBase net08ComboDistritosDataBase = new Net08ComboDistritosDataBase(dataBaseAccess);
                net08ComboDistritosDataBase.setCODIGO(codigo);

                return net08ComboDistritosDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                // The message is copied from the original and the original becomes the inner
                // exception. Callers see only OrathorException while the persistence detail stays
                // reachable.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // Any other exception from the try block is wrapped the same way. The two catch
                // clauses differ only in the type they match.
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up one district by its int code without beginning a transaction.
        /// </summary>
        public Distritos readDistritos(
            int codigo)
        {
            try
            {
                Net08ComboDistritosDataBase net08ComboDistritosDataBase = new Net08ComboDistritosDataBase(dataBaseAccess);
                net08ComboDistritosDataBase.setCODIGO(codigo);

                // A missing row yields null rather than an exception. Callers must check for it.
                if (!net08ComboDistritosDataBase.read())
                {
                    return null;
                }
                else
                {
                    // The caller gets a new Distritos built from the row, not the persistence
                    // object itself. Later changes to it reach the database only through
                    // updateDistritos or writeDistritos.
                    Distritos distritos = objectDataBaseToObject(net08ComboDistritosDataBase);
                    return distritos;
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pairs with readDistritosByFilterPagination: use the same searchText so the count matches
        /// the pages.
        /// </summary>
        public int countDistritosByFilter(string searchText)
        {
            try
            {
                // A fresh container is created on every call, so nothing is cached between this
                // count and a later page read. Rows changed in between can make the two disagree.
                Net08ComboDistritosDataBaseContainer net08ComboDistritosDataBaseContainer = new Net08ComboDistritosDataBaseContainer(dataBaseAccess);
                return net08ComboDistritosDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The meaning of begin and end is set by the container's readByFilterAndPagination. Rows
        /// come back in the container's order, with state UPDATED.
        /// </summary>
        public BusinessContainer<Distritos> readDistritosByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                // The same kind of container as in countDistritosByFilter, again created fresh, so
                // the count and the page come from two separate queries.
                Net08ComboDistritosDataBaseContainer net08ComboDistritosDataBaseContainer = new Net08ComboDistritosDataBaseContainer(dataBaseAccess);
                // The container holds rows only after this call. The loop below enumerates
                // whatever it loaded.
                net08ComboDistritosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                // Starts empty. If the query finds no rows, the method returns this empty
                // container, never null.
                BusinessContainer<Distritos> _container = new BusinessContainer<Distritos>();
                foreach (Net08ComboDistritosDataBase net08ComboDistritosDataBase in net08ComboDistritosDataBaseContainer)
                {
                    // Each row becomes its own new Distritos, added in the order the container
                    // enumerates them.
                    _container.Add(objectDataBaseToObject(net08ComboDistritosDataBase));
                }
                return _container;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Does nothing and throws nothing when IsValid() is false, so callers cannot tell a
        /// skipped update from a saved one.
        /// </summary>
        public void updateDistritos(Distritos distritos)
        {
            // The validity check runs before the try block. A null argument's exception is
            // therefore neither wrapped nor followed by a rollback, and no transaction is begun
            // for it.
            if (isValidDistritos(distritos))
            {
                try
                {
                    // The transaction starts before the persistence object is built, so an error
                    // in the conversion or in the update still reaches the rollback in the catch
                    // blocks.
                    getInstance().beginTransaction();

                    Net08ComboDistritosDataBase net08ComboDistritosDataBase = objectToObjectDataBase(distritos);
                    // This call is the only step that differs from writeDistritos, which calls
                    // write() on the same kind of object instead.
                    net08ComboDistritosDataBase.update();

                    // The state is set only after the commit. A failed save leaves the object's
                    // previous state untouched.
                    getInstance().commitTransaction();

                    distritos.PersistenceState = PersistenceStateEnum.UPDATED;
                }
                catch (PersistenceException ex)
                {
                    // Every failure is rolled back, then rethrown as OrathorException with the
                    // original as inner exception.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    // Same rollback and wrap as the branch above, for every other exception type.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Same rule as the update: an invalid district is silently not written. After a successful
        /// write the state is UPDATED, the same as after an update.
        /// </summary>
        public void writeDistritos(Distritos distritos)
        {
            // An invalid district opens no transaction and touches no row.
            if (isValidDistritos(distritos))
            {
                try
                {
                    // Begun before the conversion so that every later failure is rolled back.
                    getInstance().beginTransaction();

                    Net08ComboDistritosDataBase net08ComboDistritosDataBase = objectToObjectDataBase(distritos);
                    // write() is the one step that sets this method apart from updateDistritos.
                    // Everything around it is the same.
                    net08ComboDistritosDataBase.write();

                    getInstance().commitTransaction();

                    // Set after the commit, so if the commit throws, the object's state stays as
                    // it was.
                    distritos.PersistenceState = PersistenceStateEnum.UPDATED;
                }
                catch (PersistenceException ex)
                {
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
        /// Throws NullReferenceException on a null argument. Update and write call this first, so
        /// they share that rule.
        /// </summary>
        public bool isValidDistritos(Distritos distritos)
        {
            // The validity rules live in Distritos.IsValid(). This method adds no check of its own
            // and reads nothing from the database.
            return distritos.IsValid();
        }

        /// <summary>
        /// Delete by key in its own transaction. Any error rolls back and surfaces as
        /// OrathorException.
        /// </summary>
        public void deleteDistritos(
            int codigo)
        {
            try
            {
                getInstance().beginTransaction();

                // A bare persistence object with just the key is enough. The district is not read
                // first, and no existence check comes before the delete.
                Net08ComboDistritosDataBase net08ComboDistritosDataBase = new Net08ComboDistritosDataBase(dataBaseAccess);
                net08ComboDistritosDataBase.setCODIGO(codigo);

                net08ComboDistritosDataBase.delete();

                // The commit is reached only if delete() returned without throwing. Otherwise the
                // catch blocks roll back.
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Overload taking the business object. It deletes through the int overload using the
        /// object's Codigo, so the description and other fields play no part.
        /// </summary>
        public void deleteDistritos(
            Distritos distritos)
        {
            // setDeleted runs only if the database delete did not throw. On failure the object
            // keeps its state.
            deleteDistritos(distritos.Codigo);

            distritos.setDeleted();
        }

        /// <summary>
        /// Tries to lock the row of this district. Returns SUCCESS, LOCKED or NOT_EXIST. Throws
        /// OrathorException for any other database error. bUpdate is not read here.
        /// </summary>
        public LockingResult lockDistritos(
            Distritos distritos
            , bool bUpdate)
        {
            // Every path that returns normally assigns result again, so this starting value never
            // decides the outcome.
            LockingResult result = LockingResult.SUCCESS;

            try
            {
                // When the lock succeeds, the transaction is neither committed nor rolled back
                // here. It stays open so the row lock holds until the caller ends it.
                getInstance().beginTransaction();

                // The persistence object carries the key and description from the business object.
                // Lock() then works on it inside the transaction just begun.
                Net08ComboDistritosDataBase net08ComboDistritosDataBase = objectToObjectDataBase(distritos);
                // A false result is handled here. Exceptions go to the catch clauses below, where
                // an OrathorException carrying ORA-00054 also becomes LOCKED.
                if (!net08ComboDistritosDataBase.Lock())
                {
                    // Roll back before the existence check so that the check does not run inside
                    // the transaction whose lock attempt just failed.
                    getInstance().rollbackTransaction();

                    // A failed Lock() alone can't tell a missing row from one held elsewhere. A
                    // row that still exists is reported as LOCKED.
                    if (!existsDistritos(distritos.Codigo))
                    {
                        result = LockingResult.NOT_EXIST;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    // Only this outcome returns with the transaction still open. Every other path
                    // has rolled back first.
                    result = LockingResult.SUCCESS;
                }
            }
            catch (PersistenceException ex)
            {
                // A persistence error is rolled back and never turned into a LockingResult. It
                // always leaves as OrathorException.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();

                // ORA-00054 is the Oracle error raised when a row is already locked by another
                // session. Here it is reported as LOCKED, not as a failure; any other wrapped
                // error is rethrown after the rollback.
                if (ex.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.LOCKED;
                }
                else
                {
                    // A new OrathorException wraps the caught one, so the caller receives the same
                    // message with the original OrathorException as inner exception.
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Any exception that is neither a PersistenceException nor an OrathorException is
                // rolled back and wrapped without its message being checked.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            // Reached only with SUCCESS, NOT_EXIST or LOCKED. Every other outcome has thrown.
            return result;
        }
        #region Grid and Combobox functions

        /// <summary>
        /// Overload of readDistritos by parameter list. It searches by description through
        /// readByDesc instead of reading one key, and returns a container that may be empty but is
        /// not null.
        /// </summary>
        public BusinessContainer<Distritos> readDistritos(
            string searchText
            , int rows)
        {
            try
            {
                Net08ComboDistritosDataBaseContainer net08ComboDistritosDataBaseContainer = new Net08ComboDistritosDataBaseContainer(dataBaseAccess);
                // How searchText is matched and what rows limits are decided inside readByDesc.
                // The same call also feeds getDistritosByDesc.
                net08ComboDistritosDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<Distritos> _container = new BusinessContainer<Distritos>();
                foreach (Net08ComboDistritosDataBase net08ComboDistritosDataBase in net08ComboDistritosDataBaseContainer)
                {
                    _container.Add(objectDataBaseToObject(net08ComboDistritosDataBase));
                }
                return _container;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns one {code, description} pair per row for combo boxes. For example, 3 rows give a
        /// 3 by 2 jagged array. No rows give an empty array, not null.
        /// </summary>
        public string[][] getDistritosByDesc(string searchText, int rows)
        {
            try
            {
                Net08ComboDistritosDataBaseContainer net08ComboDistritosDataBaseContainer = new Net08ComboDistritosDataBaseContainer(dataBaseAccess);
                // Same query as readDistritos(string, int). Only the shape of the result differs.
                net08ComboDistritosDataBaseContainer.readByDesc(searchText, rows);
                // Sized from Count before enumeration, so the loop must visit exactly Count rows
                // to fill every slot.
                string[][] result = new string[net08ComboDistritosDataBaseContainer.Count][];

                // For two rows with codes 7 and 9, count goes from 0 to 1 and result ends as
                // {{"7", first description}, {"9", second description}}.
                int count = 0;
                foreach (Net08ComboDistritosDataBase net08ComboDistritosDataBase in net08ComboDistritosDataBaseContainer)
                {
                    string[] valueAndText = new string[2];

                    // The int code is turned into text so it fits the string array. Element 0 is
                    // the value and element 1 the text shown.
                    valueAndText[0] = net08ComboDistritosDataBase.getCODIGO().ToString();
                    valueAndText[1] = net08ComboDistritosDataBase.getDESCRIPCION();

                    result[count] = valueAndText;
                    count++;
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns only the codes, each in a one-element array. It uses an empty search text and a
        /// row value of 0.
        /// </summary>
        public string[][] getKeysDistritos()
        {
            try
            {
                Net08ComboDistritosDataBaseContainer net08ComboDistritosDataBaseContainer = new Net08ComboDistritosDataBaseContainer(dataBaseAccess);
                net08ComboDistritosDataBaseContainer.readByDesc(string.Empty, 0);
                string[][] result = new string[net08ComboDistritosDataBaseContainer.Count][];

                int count = 0;
                foreach (Net08ComboDistritosDataBase net08ComboDistritosDataBase in net08ComboDistritosDataBaseContainer)
                {
                    // Unlike getDistritosByDesc, each inner array holds a single element, the code
                    // as text, so result[i][1] does not exist here.
                    string[] valueAndText = new string[1];

                    valueAndText[0] = net08ComboDistritosDataBase.getCODIGO().ToString();

                    result[count] = valueAndText;
                    count++;
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion Grid and Combobox functions

        /// <summary>
        /// Rows loaded from the database are marked UPDATED, so they count as already persisted.
        /// </summary>
        private Distritos objectDataBaseToObject(Net08ComboDistritosDataBase net08ComboDistritosDataBase)
        {
            // A new business object for each row, so no two reads share an instance.
            Distritos distritos = new Distritos();

            // Code and description are the only two fields copied from the row.
            distritos.Codigo = net08ComboDistritosDataBase.getCODIGO();

            distritos.Descripcion = net08ComboDistritosDataBase.getDESCRIPCION();

            distritos.PersistenceState = PersistenceStateEnum.UPDATED;

            return distritos;
        }

        /// <summary>
        /// Builds a persistence object with only the key and description set, used for update,
        /// write and lock.
        /// </summary>
        private Net08ComboDistritosDataBase objectToObjectDataBase(Distritos distritos)
        {
            // Built fresh on each call. No earlier persistence object is reused.
            Net08ComboDistritosDataBase net08ComboDistritosDataBase = new Net08ComboDistritosDataBase(dataBaseAccess);
            net08ComboDistritosDataBase.setCODIGO(distritos.Codigo);

            net08ComboDistritosDataBase.setDESCRIPCION(distritos.Descripcion);

            return net08ComboDistritosDataBase;
        }

        /// <summary>
        /// Same as createDistritos: the neighbourhood exists only in memory until writeBarrios
        /// saves it.
        /// </summary>
        public Barrios createBarrios()
        {
            return new Barrios();
        }

        /// <summary>
        /// Key check by int code with no transaction of its own. lockBarrios calls it after rolling
        /// back a failed lock.
        /// </summary>
        public bool existsBarrios(
            int codigo)
        {
            try
            {
                Net08ComboBarriosDataBase net08ComboBarriosDataBase = new Net08ComboBarriosDataBase(dataBaseAccess);
                net08ComboBarriosDataBase.setCODIGO(codigo);

                return net08ComboBarriosDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                // Every exception becomes an OrathorException that carries the original message
                // and keeps the original as inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up one neighbourhood by its int code. When a row is found, the caller gets a new
        /// Barrios built from it.
        /// </summary>
        public Barrios readBarrios(
            int codigo)
        {
            try
            {
                Net08ComboBarriosDataBase net08ComboBarriosDataBase = new Net08ComboBarriosDataBase(dataBaseAccess);
                net08ComboBarriosDataBase.setCODIGO(codigo);

                // Returns null when no row has this code.
                if (!net08ComboBarriosDataBase.read())
                {
                    return null;
                }
                else
                {
                    // The conversion chosen here is the overload that takes a
                    // Net08ComboBarriosDataBase, selected by the argument type.
                    Barrios barrios = objectDataBaseToObject(net08ComboBarriosDataBase);
                    return barrios;
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pair with readBarriosByFilterPagination using the same searchText. Each call builds its
        /// own container, so the two results come from separate queries.
        /// </summary>
        public int countBarriosByFilter(string searchText)
        {
            try
            {
                Net08ComboBarriosDataBaseContainer net08ComboBarriosDataBaseContainer = new Net08ComboBarriosDataBaseContainer(dataBaseAccess);
                return net08ComboBarriosDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Begin and end are passed unchanged to readByFilterAndPagination, which decides their
        /// meaning. No rows give an empty container rather than null.
        /// </summary>
        public BusinessContainer<Barrios> readBarriosByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                Net08ComboBarriosDataBaseContainer net08ComboBarriosDataBaseContainer = new Net08ComboBarriosDataBaseContainer(dataBaseAccess);
                net08ComboBarriosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<Barrios> _container = new BusinessContainer<Barrios>();
                foreach (Net08ComboBarriosDataBase net08ComboBarriosDataBase in net08ComboBarriosDataBaseContainer)
                {
                    _container.Add(objectDataBaseToObject(net08ComboBarriosDataBase));
                }
                return _container;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Follows the same sequence as updateDistritos: validity check, begin, update(), commit,
        /// then state UPDATED.
        /// </summary>
        public void updateBarrios(Barrios barrios)
        {
            // An invalid neighbourhood is skipped without an exception.
            if (isValidBarrios(barrios))
            {
                try
                {
                    // Begun before the conversion so that any later failure reaches the rollback.
                    getInstance().beginTransaction();

                    Net08ComboBarriosDataBase net08ComboBarriosDataBase = objectToObjectDataBase(barrios);
                    // update() here, where writeBarrios calls write(). The rest of the two methods
                    // is the same.
                    net08ComboBarriosDataBase.update();

                    getInstance().commitTransaction();

                    // Set only after the commit returns. A failed commit leaves the state
                    // unchanged.
                    barrios.PersistenceState = PersistenceStateEnum.UPDATED;
                }
                catch (PersistenceException ex)
                {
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

        public void writeBarrios(Barrios barrios)
        {
            // An invalid neighbourhood is not written, and no error is reported.
            if (isValidBarrios(barrios))
            {
                try
                {
                    getInstance().beginTransaction();

                    Net08ComboBarriosDataBase net08ComboBarriosDataBase = objectToObjectDataBase(barrios);
                    net08ComboBarriosDataBase.write();

                    getInstance().commitTransaction();

                    // The state after a write is UPDATED, the same as after an update.
                    barrios.PersistenceState = PersistenceStateEnum.UPDATED;
                }
                catch (PersistenceException ex)
                {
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
        /// A null neighbourhood throws NullReferenceException here, before updateBarrios or
        /// writeBarrios begins a transaction.
        /// </summary>
        public bool isValidBarrios(Barrios barrios)
        {
            return barrios.IsValid();
        }

        /// <summary>
        /// Deletes by int key in its own transaction. The neighbourhood is not read or checked for
        /// existence first.
        /// </summary>
        public void deleteBarrios(
            int codigo)
        {
            try
            {
                getInstance().beginTransaction();

                Net08ComboBarriosDataBase net08ComboBarriosDataBase = new Net08ComboBarriosDataBase(dataBaseAccess);
                net08ComboBarriosDataBase.setCODIGO(codigo);

                net08ComboBarriosDataBase.delete();

                // Committed only when delete() returned without throwing. Otherwise the catch
                // blocks roll back.
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Only barrios.Codigo is used. The other fields play no part in the delete.
        /// </summary>
        public void deleteBarrios(
            Barrios barrios)
        {
            // The object is marked deleted only after the delete succeeded.
            deleteBarrios(barrios.Codigo);

            barrios.setDeleted();
        }

        /// <summary>
        /// Row lock for a neighbourhood, with the same SUCCESS, LOCKED and NOT_EXIST rules as
        /// lockDistritos.
        /// </summary>
        public LockingResult lockBarrios(
            Barrios barrios
            , bool bUpdate)
        {
            // Overwritten on every path that returns normally.
            LockingResult result = LockingResult.SUCCESS;

            try
            {
                // The transaction is left open on success so the row stays locked for the caller.
                getInstance().beginTransaction();

                Net08ComboBarriosDataBase net08ComboBarriosDataBase = objectToObjectDataBase(barrios);
                // A false Lock() leads to a rollback and an existence check. An exception goes to
                // the catch clauses instead.
                if (!net08ComboBarriosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    // Runs after the rollback, so the check is outside the failed lock
                    // transaction. Its own errors arrive as OrathorException.
                    if (!existsBarrios(barrios.Codigo))
                    {
                        result = LockingResult.NOT_EXIST;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    // The only outcome that returns with the transaction still open, so the caller
                    // must end it.
                    result = LockingResult.SUCCESS;
                }
            }
            catch (PersistenceException ex)
            {
                // Persistence errors are rolled back and always thrown, never mapped to a
                // LockingResult.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();

                // Same lock-conflict mapping as for districts: the Oracle row-lock error becomes
                // LOCKED and anything else is rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.LOCKED;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Other exception types skip the message check and are rethrown wrapped after the
                // rollback.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            // Reached only with SUCCESS, NOT_EXIST or LOCKED.
            return result;
        }
        #region Grid and Combobox functions

        /// <summary>
        /// Description search overload. It differs from readBarrios(int) by its parameters and
        /// returns every matching row as a new Barrios.
        /// </summary>
        public BusinessContainer<Barrios> readBarrios(
            string searchText
            , int rows)
        {
            try
            {
                Net08ComboBarriosDataBaseContainer net08ComboBarriosDataBaseContainer = new Net08ComboBarriosDataBaseContainer(dataBaseAccess);
                // searchText and rows are passed to readByDesc unchanged. Their meaning is set
                // there.
                net08ComboBarriosDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<Barrios> _container = new BusinessContainer<Barrios>();
                foreach (Net08ComboBarriosDataBase net08ComboBarriosDataBase in net08ComboBarriosDataBaseContainer)
                {
                    _container.Add(objectDataBaseToObject(net08ComboBarriosDataBase));
                }
                return _container;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Combo-box pairs for neighbourhoods, built the same way as getDistritosByDesc. No rows
        /// give an empty array.
        /// </summary>
        public string[][] getBarriosByDesc(string searchText, int rows)
        {
            try
            {
                Net08ComboBarriosDataBaseContainer net08ComboBarriosDataBaseContainer = new Net08ComboBarriosDataBaseContainer(dataBaseAccess);
                net08ComboBarriosDataBaseContainer.readByDesc(searchText, rows);
                // Array length comes from Count and each slot gets one {code, description} pair,
                // in enumeration order.
                string[][] result = new string[net08ComboBarriosDataBaseContainer.Count][];

                // Slot index. After the loop it equals the number of rows enumerated.
                int count = 0;
                foreach (Net08ComboBarriosDataBase net08ComboBarriosDataBase in net08ComboBarriosDataBaseContainer)
                {
                    string[] valueAndText = new string[2];

                    // Element 0 holds the code as text and element 1 the description.
                    valueAndText[0] = net08ComboBarriosDataBase.getCODIGO().ToString();
                    valueAndText[1] = net08ComboBarriosDataBase.getDESCRIPCION();

                    result[count] = valueAndText;
                    count++;
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Keys only: each inner array has one element, the code as text. With no rows the result
        /// is an empty array, not null.
        /// </summary>
        public string[][] getKeysBarrios()
        {
            try
            {
                Net08ComboBarriosDataBaseContainer net08ComboBarriosDataBaseContainer = new Net08ComboBarriosDataBaseContainer(dataBaseAccess);
                // Codes only, read with an empty search text and a row value of 0.
                net08ComboBarriosDataBaseContainer.readByDesc(string.Empty, 0);
                // Sized from Count before the loop fills it in enumeration order.
                string[][] result = new string[net08ComboBarriosDataBaseContainer.Count][];

                int count = 0;
                foreach (Net08ComboBarriosDataBase net08ComboBarriosDataBase in net08ComboBarriosDataBaseContainer)
                {
                    string[] valueAndText = new string[1];

                    valueAndText[0] = net08ComboBarriosDataBase.getCODIGO().ToString();

                    result[count] = valueAndText;
                    count++;
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion Grid and Combobox functions

        /// <summary>
        /// Loaded neighbourhoods are marked UPDATED.
        /// </summary>
        private Barrios objectDataBaseToObject(Net08ComboBarriosDataBase net08ComboBarriosDataBase)
        {
            // A new Barrios for each row.
            Barrios barrios = new Barrios();

            // Only code and description come from the row.
            barrios.Codigo = net08ComboBarriosDataBase.getCODIGO();

            barrios.Descripcion = net08ComboBarriosDataBase.getDESCRIPCION();

            barrios.PersistenceState = PersistenceStateEnum.UPDATED;

            return barrios;
        }

        /// <summary>
        /// Key and description only. Used by updateBarrios, writeBarrios and lockBarrios.
        /// </summary>
        private Net08ComboBarriosDataBase objectToObjectDataBase(Barrios barrios)
        {
            // A new persistence object on each call, over the shared dataBaseAccess.
            Net08ComboBarriosDataBase net08ComboBarriosDataBase = new Net08ComboBarriosDataBase(dataBaseAccess);
            net08ComboBarriosDataBase.setCODIGO(barrios.Codigo);

            net08ComboBarriosDataBase.setDESCRIPCION(barrios.Descripcion);

            return net08ComboBarriosDataBase;
        }

        /// <summary>
        /// Only creates the object in memory. Nothing reaches the database until
        /// writeClientePotencial saves it.
        /// </summary>
        public ClientePotencial createClientePotencial()
        {
            return new ClientePotencial();
        }

        /// <summary>
        /// The key here is long, unlike the int codes of districts and neighbourhoods.
        /// </summary>
        public bool existsClientePotencial(
            long codigo)
        {
            try
            {
                // The key is set through setCLICOD here, not setCODIGO as in the district and
                // neighbourhood methods.
                CliPotenDataBase cliPotenDataBase = new CliPotenDataBase(dataBaseAccess);
                cliPotenDataBase.setCLICOD(codigo);

                return cliPotenDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                // Wrapped as OrathorException like every other error in this class.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up one prospective client by its long code, without a transaction.
        /// </summary>
        public ClientePotencial readClientePotencial(
            long codigo)
        {
            try
            {
                CliPotenDataBase cliPotenDataBase = new CliPotenDataBase(dataBaseAccess);
                cliPotenDataBase.setCLICOD(codigo);

                // Returns null when no prospective client has this code.
                if (!cliPotenDataBase.read())
                {
                    return null;
                }
                else
                {
                    // Converted through the objectDataBaseToObject overload that takes a
                    // CliPotenDataBase, chosen by the argument type.
                    ClientePotencial clientePotencial = objectDataBaseToObject(cliPotenDataBase);
                    return clientePotencial;
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);

            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pair with readClientePotencialByFilterPagination using the same searchText so the total
        /// matches the pages. Each call queries separately.
        /// </summary>
        public int countClientePotencialByFilter(string searchText)
        {
            try
            {
                CliPotenDataBaseContainer cliPotenDataBaseContainer = new CliPotenDataBaseContainer(dataBaseAccess);
                return cliPotenDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pages of prospective clients. Begin and end go unchanged to readByFilterAndPagination,
        /// and no rows give an empty container.
        /// </summary>
        public BusinessContainer<ClientePotencial> readClientePotencialByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CliPotenDataBaseContainer cliPotenDataBaseContainer = new CliPotenDataBaseContainer(dataBaseAccess);
                cliPotenDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<ClientePotencial> _container = new BusinessContainer<ClientePotencial>();
                foreach (CliPotenDataBase cliPotenDataBase in cliPotenDataBaseContainer)
                {
                    _container.Add(objectDataBaseToObject(cliPotenDataBase));
                }
                return _container;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Follows the same sequence as updateDistritos: validity check, begin, update(), commit,
        /// then state UPDATED.
        /// </summary>
        public void updateClientePotencial(ClientePotencial clientePotencial)
        {
            // An invalid prospective client is skipped without an exception.
            if (isValidClientePotencial(clientePotencial))
            {
                try
                {
                    getInstance().beginTransaction();

                    // Converted through the objectToObjectDataBase overload for ClientePotencial,
                    // selected by the argument type.
                    CliPotenDataBase cliPotenDataBase = objectToObjectDataBase(clientePotencial);
                    cliPotenDataBase.update();

                    getInstance().commitTransaction();

                    // Set only after the commit returns, so a failed save leaves the previous
                    // state.
                    clientePotencial.PersistenceState = PersistenceStateEnum.UPDATED;
                }
                catch (PersistenceException ex)
                {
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
        /// Differs from updateClientePotencial only in calling write() instead of update().
        /// </summary>
        public void writeClientePotencial(ClientePotencial clientePotencial)
        {
            // An invalid prospective client is not written, and no error is reported.
            if (isValidClientePotencial(clientePotencial))
            {
                try
                {
                    getInstance().beginTransaction();

                    CliPotenDataBase cliPotenDataBase = objectToObjectDataBase(clientePotencial);
                    cliPotenDataBase.write();

                    getInstance().commitTransaction();

                    // After a successful write the state is UPDATED, the same as after an update.
                    clientePotencial.PersistenceState = PersistenceStateEnum.UPDATED;
                }
                catch (PersistenceException ex)
                {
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
        /// A null client throws NullReferenceException here, outside any transaction, because
        /// update and write call this first.
        /// </summary>
        public bool isValidClientePotencial(ClientePotencial clientePotencial)
        {
            return clientePotencial.IsValid();
        }

        /// <summary>
        /// Deletes by long key. No read or existence check comes first.
        /// </summary>
        public void deleteClientePotencial(
            long codigo)
        {
            try
            {
                getInstance().beginTransaction();

                CliPotenDataBase cliPotenDataBase = new CliPotenDataBase(dataBaseAccess);
                cliPotenDataBase.setCLICOD(codigo);

                cliPotenDataBase.delete();

                // Reached only when delete() did not throw.
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Only clientePotencial.Codigo is used for the delete. The object's other fields are
        /// ignored.
        /// </summary>
        public void deleteClientePotencial(
            ClientePotencial clientePotencial)
        {
            // The object is marked deleted only after the delete succeeded.
            deleteClientePotencial(clientePotencial.Codigo);

            clientePotencial.setDeleted();
        }

        /// <summary>
        /// Row lock for a prospective client, with the same SUCCESS, LOCKED and NOT_EXIST rules as
        /// lockDistritos.
        /// </summary>
        public LockingResult lockClientePotencial(
            ClientePotencial clientePotencial
            , bool bUpdate)
        {
            // Every normal return reassigns result.
            LockingResult result = LockingResult.SUCCESS;

            try
            {
                // The transaction is left open on success so the row stays locked for the caller.
                getInstance().beginTransaction();

                // The persistence object comes from the same conversion used for update and write.
                CliPotenDataBase cliPotenDataBase = objectToObjectDataBase(clientePotencial);
                if (!cliPotenDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    // Runs after the rollback. A failure here is a OrathorException and lands in
                    // the branch below.
                    if (!existsClientePotencial(clientePotencial.Codigo))
                    {
                        result = LockingResult.NOT_EXIST;
                    }
                    else
                    {
                        result = LockingResult.LOCKED;
                    }
                }
                else
                {
                    // Only this outcome returns with the transaction still open. The caller must
                    // commit or roll it back.
                    result = LockingResult.SUCCESS;
                }
            }
            catch (PersistenceException ex)
            {
                // Persistence errors are rolled back and thrown, never mapped to a LockingResult.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();

                // Same lock-conflict mapping as for districts: the Oracle row-lock error becomes
                // LOCKED and anything else is rethrown.
                if (ex.Message.Contains("ORA-00054"))
                {
                    result = LockingResult.LOCKED;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                // Other exceptions are rolled back and wrapped without their message being
                // checked.
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            // Reached only with SUCCESS, NOT_EXIST or LOCKED.
            return result;
        }
    }
}
