/*
 * Stores and loads FamiliaDescompuesto and SubFamiliaDescompuesto records through two parallel
 * sets of methods that differ mainly in key width: a family is keyed by FamDesCod alone, a
 * sub-family by FamDesCod plus FamSDesCod. Reads set the key on a DescomfaDataBase or
 * Descomf1DataBase, or run a container query. Each row then goes through the private
 * objectDataBaseToObject overloads, which mark it PersistenceState_UPDATED. Writes, deletes and
 * locks go the other way through objectToObjectDataBase inside a transaction from getInstance(),
 * which is rolled back when an exception is caught. Failures caught in the try blocks are rethrown
 * as OrathorException. On write and delete that exception carries an ActionOnCatch saying whether
 * the message is to be attached to the object.
 */
using System;

using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Presupuestos.Excepciones;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    class FamiliaDescompuestoController : BaseController
    {
        /// <summary>
        /// Hands the database access and shared attributes to BaseController; the dataBaseAccess
        /// member that every row object below is built with is not declared in this class.
        /// </summary>
        public FamiliaDescompuestoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) :
            base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Returns a new business object; nothing is read from or written to the database.
        /// </summary>
        public FamiliaDescompuesto createFamiliaDescompuesto()
        {
            return new FamiliaDescompuesto();
        }


        /// <summary>
        /// Sets only the key on a row object and asks it whether the row exists; no transaction is
        /// opened, and persistence and any other exceptions both come back as OrathorException with
        /// the original as inner exception.
        /// </summary>
        public bool existsFamiliaDescompuesto(string famDesCod)
        {
            try
            {
                DescomfaDataBase descomfaDataBase = new DescomfaDataBase(dataBaseAccess);
                descomfaDataBase.setFamDesCod(famDesCod);
                return descomfaDataBase.exists();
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
        /// Loads one family by code and maps it to a business object already marked
        /// PersistenceState_UPDATED.
        /// </summary>
        public FamiliaDescompuesto readFamiliaDescompuesto(string famDesCod)
        {
            try
            {
                DescomfaDataBase descomfaDataBase = new DescomfaDataBase(dataBaseAccess);
                descomfaDataBase.setFamDesCod(famDesCod);
                // A false read means no row for this code; returning null lets callers tell a
                // missing family from a failed read, which throws instead.
                if (!descomfaDataBase.read()) return null;
                FamiliaDescompuesto FamiliaDescompuesto = objectDataBaseToObject(descomfaDataBase);
                return FamiliaDescompuesto;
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

        public bool isValidFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto)
        {
            return familiaDescompuesto.IsValid();
        }

        /// <summary>
        /// Saves changes to an existing family. An invalid object makes the method return silently
        /// with nothing written and no error, so callers that need feedback must check
        /// isValidFamiliaDescompuesto themselves. The state becomes PersistenceState_UPDATED only
        /// after the commit succeeds; on failure the transaction is rolled back and the state is
        /// not touched.
        /// </summary>
        public void updateFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto)
        {
            if (!isValidFamiliaDescompuesto(familiaDescompuesto)) return;
            try
            {
                getInstance().beginTransaction();
                DescomfaDataBase descomfaDataBase = objectToObjectDataBase(familiaDescompuesto);
                descomfaDataBase.update();
                getInstance().commitTransaction();
                familiaDescompuesto.PersistenceState = PersistenceStateEnum.PersistenceState_UPDATED;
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
        /// Inserts a family through write instead of update, with the same silent return on an
        /// invalid object and the same state change after the commit.
        /// </summary>
        public void writeFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto)
        {
            if (!isValidFamiliaDescompuesto(familiaDescompuesto)) return;
            try
            {
                getInstance().beginTransaction();
                DescomfaDataBase descomfaDataBase = objectToObjectDataBase(familiaDescompuesto);
                descomfaDataBase.write();
                getInstance().commitTransaction();
                familiaDescompuesto.PersistenceState = PersistenceStateEnum.PersistenceState_UPDATED;
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                // When the persistence layer flags the error for the user, the action becomes
                // ACTION_ON_CATCH_RETURN and the message is also recorded on the object under the
                // FamDesCod field name; otherwise the action is ACTION_ON_CATCH_CONTINUE and the
                // object gets no error.
                ActionOnCatch actionOnCatch = ex.PropagateToUI ? ActionOnCatch.ACTION_ON_CATCH_RETURN :
                                                                   ActionOnCatch.ACTION_ON_CATCH_CONTINUE;
                if (ex.PropagateToUI) familiaDescompuesto.AddExternalError("FamDesCod", ex.Message);
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by code in its own transaction. It maps PropagateToUI to an ActionOnCatch the
        /// same way as the write path, but adds no field error because it only has the key; the
        /// object overload below does that.
        /// </summary>
        public void deleteFamiliaDescompuesto(string famDesCod)
        {
            try
            {
                getInstance().beginTransaction();
                DescomfaDataBase descomfaDataBase = new DescomfaDataBase(dataBaseAccess);
                descomfaDataBase.setFamDesCod(famDesCod);
                descomfaDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = ex.PropagateToUI ? ActionOnCatch.ACTION_ON_CATCH_RETURN :
                                                                   ActionOnCatch.ACTION_ON_CATCH_CONTINUE;
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Deletes through the key overload and calls setDeleted only if that returned without
        /// throwing. When the caught OrathorException carries ACTION_ON_CATCH_RETURN, the message
        /// is recorded under FamDesCod before the exception is passed on, so the caller still sees
        /// the failure.
        /// </summary>
        public void deleteFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto)
        {
            try
            {
                deleteFamiliaDescompuesto(familiaDescompuesto.FamDesCod);
                familiaDescompuesto.setDeleted();
            }
            catch (OrathorException ex)
            {
                if (ex.Action == ActionOnCatch.ACTION_ON_CATCH_RETURN)
                    familiaDescompuesto.AddExternalError("FamDesCod", ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Tries to lock the family's row and reports why it could not. On success the transaction
        /// begun here is neither committed nor rolled back in this method, so it stays open after
        /// the call. If Lock returns false the transaction is rolled back. An exists check then
        /// separates a missing row (LOCKING_RESULT_NOT_EXISTS) from a row that exists but was not
        /// locked (LOCKING_RESULT_NOT_LOCKED).
        /// </summary>
        public LockingResult lockFamiliaDescompuesto(FamiliaDescompuesto familiaDescompuesto, bool bUpdate)
        {
            LockingResult lockResult = LockingResult.LOCKING_RESULT_ERROR;
            try
            {
                getInstance().beginTransaction();
                // The row object is built from the business object's current key and description,
                // not read from the database first.
                DescomfaDataBase descomfaDataBase = objectToObjectDataBase(familiaDescompuesto);
                if (!descomfaDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // This check runs after the rollback. If it throws, its OrathorException is
                    // handled by the OrathorException catch below, not passed straight out.
                    if (!existsFamiliaDescompuesto(familiaDescompuesto.FamDesCod))
                        lockResult = LockingResult.LOCKING_RESULT_NOT_EXISTS;
                    else
                        lockResult = LockingResult.LOCKING_RESULT_NOT_LOCKED;
                }
                else
                {
                    lockResult = LockingResult.LOCKING_RESULT_OK;
                }
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                // A message containing ORA-00054 is turned into LOCKING_RESULT_NOT_LOCKED and
                // returned instead of thrown; any other OrathorException, such as one from
                // existsFamiliaDescompuesto, is wrapped again and rethrown.
                if (!ex.Message.Contains("ORA-00054"))
                    throw new OrathorException(ex.Message, ex);
                else
                    lockResult = LockingResult.LOCKING_RESULT_NOT_LOCKED;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lockResult;
        }

        #region Metodos de la vista FamiliaDescompuesto

         /// <summary>
         /// Searches families by description text, passing the search text and row count straight
         /// to readByDesc. Results come back as business objects in the container's order, each
         /// marked PersistenceState_UPDATED; no matches give an empty container.
         /// </summary>
         public BusinessContainer<FamiliaDescompuesto> readFamiliaDescompuesto(string searchText, int rows)
        {
            try
            {
                DescomfaDataBaseContainer descomfaDataBaseContainer = new DescomfaDataBaseContainer(dataBaseAccess);
                descomfaDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<FamiliaDescompuesto> familiaDescompuestoContainer = new BusinessContainer<FamiliaDescompuesto>();
                foreach (DescomfaDataBase descomfaDataBase in descomfaDataBaseContainer)
                    familiaDescompuestoContainer.Add(objectDataBaseToObject(descomfaDataBase));
                return familiaDescompuestoContainer;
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
        /// Same search as the overload above, but it returns plain strings for list display: one
        /// inner array per row holding code then description. The outer array is sized from Count
        /// before the loop, so three matches give keys.Length == 3 with keys[0] = {code,
        /// description}. No matches give an empty array rather than null.
        /// </summary>
        public String[][] getFamiliaDescompuestoByDesc(String searchText, int rows)
        {
            try
            {
                DescomfaDataBaseContainer descomfaDataBaseContainer = new DescomfaDataBaseContainer(dataBaseAccess);
                descomfaDataBaseContainer.readByDesc(searchText, rows);
                String[][] keys = new String[descomfaDataBaseContainer.Count][];
                int cont = 0;
                foreach (DescomfaDataBase descomfaDataBase in descomfaDataBaseContainer)
                {
                    String[] key = new String[2];
                    key[0] = descomfaDataBase.getFamDesCod();
                    key[1] = descomfaDataBase.getFamDesDes();
                    keys[cont] = key;
                    cont++;
                }
                return keys;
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
        /// Returns one single-element array per row, holding only the family code, from readByDesc
        /// called with an empty search text and a row count of 0.
        /// </summary>
        public String[][] getKeysFamiliaDescompuesto()
        {
            try
            {
                DescomfaDataBaseContainer descomfaDataBaseContainer = new DescomfaDataBaseContainer(dataBaseAccess);
                descomfaDataBaseContainer.readByDesc(String.Empty, 0);
                String[][] keys = new String[descomfaDataBaseContainer.Count][];
                int cont = 0;
                foreach (DescomfaDataBase descomfaDataBase in descomfaDataBaseContainer)
                {
                    String[] key = new String[1];
                    key[0] = descomfaDataBase.getFamDesCod();

                    keys[cont] = key;
                    cont++;
                }
                return keys;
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
      
        #endregion

        #region metodos privados
        /// <summary>
        /// Builds a business object from a row that was just read, so it is marked
        /// PersistenceState_UPDATED to show it already matches the database.
        /// </summary>
        private FamiliaDescompuesto objectDataBaseToObject(DescomfaDataBase descomfaDataBase)
        {
            FamiliaDescompuesto familiaDescompuesto = new FamiliaDescompuesto();
            familiaDescompuesto.FamDesCod = descomfaDataBase.getFamDesCod();
            familiaDescompuesto.FamDesDes = descomfaDataBase.getFamDesDes();
            familiaDescompuesto.PersistenceState = PersistenceStateEnum.PersistenceState_UPDATED;
            return familiaDescompuesto;
        }

       /// <summary>
       /// Copies key and description into a new row object bound to dataBaseAccess without any
       /// read, so update, write and lock act on exactly these values.
       /// </summary>
       private DescomfaDataBase objectToObjectDataBase(FamiliaDescompuesto familiaDescompuesto)
       {
           DescomfaDataBase descomfaDataBase = new DescomfaDataBase(dataBaseAccess);
           descomfaDataBase.setFamDesCod(familiaDescompuesto.FamDesCod);
           descomfaDataBase.setFamDesDes(familiaDescompuesto.FamDesDes);
           return descomfaDataBase;
       }
        #endregion

        /// <summary>
        /// Returns a new sub-family object; nothing touches the database.
        /// </summary>
        public SubFamiliaDescompuesto createSubFamiliaDescompuesto()
        {
            return new SubFamiliaDescompuesto();
        }


        /// <summary>
        /// Both parts of the composite key, family code then sub-family code, are set before asking
        /// whether the row exists; exceptions are wrapped as in the family version.
        /// </summary>
        public bool existsSubFamiliaDescompuesto(string famDesCod, string famSDesCod)
        {
            try
            {
                Descomf1DataBase descomf1DataBase = new Descomf1DataBase(dataBaseAccess);
                descomf1DataBase.setFamDesCod(famDesCod);
                descomf1DataBase.setFamSDesCod(famSDesCod);
                return descomf1DataBase.exists();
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
        /// Returns null when no row matches the pair of codes; otherwise the mapped sub-family is
        /// marked PersistenceState_UPDATED.
        /// </summary>
        public SubFamiliaDescompuesto readSubFamiliaDescompuesto(string famDesCod, string famSDesCod)
        {
            try
            {
                Descomf1DataBase descomf1DataBase = new Descomf1DataBase(dataBaseAccess);
                descomf1DataBase.setFamDesCod(famDesCod);
                descomf1DataBase.setFamSDesCod(famSDesCod);
                if (!descomf1DataBase.read()) return null;
                SubFamiliaDescompuesto subFamiliaDescompuesto = objectDataBaseToObject(descomf1DataBase);
                return subFamiliaDescompuesto;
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

        public bool isValidSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            return subFamiliaDescompuesto.IsValid();
        }

        /// <summary>
        /// An invalid sub-family is skipped without error. The state changes to
        /// PersistenceState_UPDATED only after the commit, and failures roll back.
        /// </summary>
        public void updateSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            if (!isValidSubFamiliaDescompuesto(subFamiliaDescompuesto)) return;
            try
            {
                getInstance().beginTransaction();
                Descomf1DataBase descomf1DataBase = objectToObjectDataBase(subFamiliaDescompuesto);
                descomf1DataBase.update();
                getInstance().commitTransaction();
                subFamiliaDescompuesto.PersistenceState = PersistenceStateEnum.PersistenceState_UPDATED;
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
        /// Inserts a sub-family through write, with the same validation short-circuit and
        /// transaction handling as the update path.
        /// </summary>
        public void writeSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            if (!isValidSubFamiliaDescompuesto(subFamiliaDescompuesto)) return;
            try
            {
                getInstance().beginTransaction();
                Descomf1DataBase descomf1DataBase = objectToObjectDataBase(subFamiliaDescompuesto);
                descomf1DataBase.write();
                getInstance().commitTransaction();
                subFamiliaDescompuesto.PersistenceState = PersistenceStateEnum.PersistenceState_UPDATED;
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = ex.PropagateToUI ? ActionOnCatch.ACTION_ON_CATCH_RETURN :
                                                                   ActionOnCatch.ACTION_ON_CATCH_CONTINUE;
                // A flagged error is recorded under the FamDesCod field name here as well, not
                // under FamSDesCod.
                if (ex.PropagateToUI) subFamiliaDescompuesto.AddExternalError("FamDesCod", ex.Message);
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by both codes in its own transaction; PropagateToUI is mapped to ActionOnCatch
        /// as in the family delete, with no field error added.
        /// </summary>
        public void deleteSubFamiliaDescompuesto(string famDesCod, string famSDesCod)
        {
            try
            {
                getInstance().beginTransaction();
                Descomf1DataBase descomf1DataBase = new Descomf1DataBase(dataBaseAccess);
                descomf1DataBase.setFamDesCod(famDesCod);
                descomf1DataBase.setFamSDesCod(famSDesCod);
                descomf1DataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = ex.PropagateToUI ? ActionOnCatch.ACTION_ON_CATCH_RETURN :
                                                                   ActionOnCatch.ACTION_ON_CATCH_CONTINUE;
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Calls setDeleted only after the key delete returns without throwing. It records an
        /// ACTION_ON_CATCH_RETURN error under FamDesCod before rethrowing.
        /// </summary>
        public void deleteSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            try
            {
                deleteSubFamiliaDescompuesto(subFamiliaDescompuesto.FamDesCod, subFamiliaDescompuesto.FamSDesCod);
                subFamiliaDescompuesto.setDeleted();
            }
            catch (OrathorException ex)
            {
                if (ex.Action == ActionOnCatch.ACTION_ON_CATCH_RETURN)
                    subFamiliaDescompuesto.AddExternalError("FamDesCod", ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same locking steps as lockFamiliaDescompuesto: the transaction stays open on
        /// success, and a false Lock leads to a rollback and then an exists check on both codes. A
        /// message containing ORA-00054 becomes LOCKING_RESULT_NOT_LOCKED.
        /// </summary>
        public LockingResult lockSubFamiliaDescompuesto(SubFamiliaDescompuesto subFamiliaDescompuesto, bool bUpdate)
        {
            LockingResult lockResult = LockingResult.LOCKING_RESULT_ERROR;
            try
            {
                getInstance().beginTransaction();
                Descomf1DataBase descomf1DataBase = objectToObjectDataBase(subFamiliaDescompuesto);
                if (!descomf1DataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsSubFamiliaDescompuesto(subFamiliaDescompuesto.FamDesCod, subFamiliaDescompuesto.FamSDesCod))
                        lockResult = LockingResult.LOCKING_RESULT_NOT_EXISTS;
                    else
                        lockResult = LockingResult.LOCKING_RESULT_NOT_LOCKED;
                }
                else
                {
                    lockResult = LockingResult.LOCKING_RESULT_OK;
                }
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                if (!ex.Message.Contains("ORA-00054"))
                    throw new OrathorException(ex.Message, ex);
                else
                    lockResult = LockingResult.LOCKING_RESULT_NOT_LOCKED;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lockResult;
        }

        #region Metodos de la vista SubFamiliaDescompuesto

        /// <summary>
        /// Searches sub-families by description through readByDesc, with no family code parameter,
        /// and returns each row mapped and marked PersistenceState_UPDATED.
        /// </summary>
        public BusinessContainer<SubFamiliaDescompuesto> readSubFamiliaDescompuesto(string searchText, int rows)
        {
            try
            {
                Descomf1DataBaseContainer descomf1DataBaseContainer = new Descomf1DataBaseContainer(dataBaseAccess);
                descomf1DataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<SubFamiliaDescompuesto> subFamiliaDescompuestoContainer = new BusinessContainer<SubFamiliaDescompuesto>();
                foreach (Descomf1DataBase descomf1DataBase in descomf1DataBaseContainer)
                    subFamiliaDescompuestoContainer.Add(objectDataBaseToObject(descomf1DataBase));
                return subFamiliaDescompuestoContainer;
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
        /// Narrows the search with a family code, passed to readBySearchForm together with the text
        /// and row count; results are mapped the same way as above.
        /// </summary>
        public BusinessContainer<SubFamiliaDescompuesto> readSubFamiliaDescompuesto(string sFamDesCod, string searchText, int rows)
        {
            try
            {
                Descomf1DataBaseContainer descomf1DataBaseContainer = new Descomf1DataBaseContainer(dataBaseAccess);
                descomf1DataBaseContainer.readBySearchForm(sFamDesCod, searchText, rows);
                BusinessContainer<SubFamiliaDescompuesto> subFamiliaDescompuestoContainer = new BusinessContainer<SubFamiliaDescompuesto>();
                foreach (Descomf1DataBase descomf1DataBase in descomf1DataBaseContainer)
                    subFamiliaDescompuestoContainer.Add(objectDataBaseToObject(descomf1DataBase));
                return subFamiliaDescompuestoContainer;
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
        /// Runs the same readBySearchForm query as the three-argument readSubFamiliaDescompuesto,
        /// but returns one three-element array per row: family code, sub-family code, description.
        /// The outer array length equals the container's Count, and no matches give an empty array.
        /// </summary>
        public String[][] getSubFamiliaDescompuestoByDesc(string sFamDesCod, String searchText, int rows)
        {
            try
            {
                Descomf1DataBaseContainer descomf1DataBaseContainer = new Descomf1DataBaseContainer(dataBaseAccess);
                descomf1DataBaseContainer.readBySearchForm(sFamDesCod, searchText, rows);
                String[][] keys = new String[descomf1DataBaseContainer.Count][];
                int cont = 0;
                foreach (Descomf1DataBase descomf1DataBase in descomf1DataBaseContainer)
                {
                    String[] key = new String[3];
                    key[0] = descomf1DataBase.getFamDesCod();
                    key[1] = descomf1DataBase.getFamSDesCod();
                    key[2] = descomf1DataBase.getFamSDesDes();
                    keys[cont] = key;
                    cont++;
                }
                return keys;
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
        /// Returns each sub-family's composite key as a two-element array, family code first, from
        /// readByDesc with an empty search text and a row count of 0.
        /// </summary>
        public String[][] getKeysSubFamiliaDescompuesto()
        {
            try
            {
                Descomf1DataBaseContainer descomf1DataBaseContainer = new Descomf1DataBaseContainer(dataBaseAccess);
                descomf1DataBaseContainer.readByDesc(string.Empty, 0);
                String[][] keys = new String[descomf1DataBaseContainer.Count][];
                int cont = 0;
                foreach (Descomf1DataBase descomf1DataBase in descomf1DataBaseContainer)
                {
                    String[] key = new String[2];
                    key[0] = descomf1DataBase.getFamDesCod();
                    key[1] = descomf1DataBase.getFamSDesCod();
                    keys[cont] = key;
                    cont++;
                }
                return keys;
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

        #endregion

        #region metodos privados
        /// <summary>
        /// Overload chosen by the Descomf1DataBase parameter type; copies both key parts and the
        /// description and marks the result PersistenceState_UPDATED.
        /// </summary>
        private SubFamiliaDescompuesto objectDataBaseToObject(Descomf1DataBase descomf1DataBase)
        {
            SubFamiliaDescompuesto subFamiliaDescompuesto = new SubFamiliaDescompuesto();
            subFamiliaDescompuesto.FamDesCod = descomf1DataBase.getFamDesCod();
            subFamiliaDescompuesto.FamSDesCod = descomf1DataBase.getFamSDesCod();
            subFamiliaDescompuesto.FamSDesDes = descomf1DataBase.getFamSDesDes();
            subFamiliaDescompuesto.PersistenceState = PersistenceStateEnum.PersistenceState_UPDATED;
            return subFamiliaDescompuesto;
        }

        /// <summary>
        /// Puts both key parts and the description into a new Descomf1DataBase without reading, so
        /// later row calls use these values as given.
        /// </summary>
        private Descomf1DataBase objectToObjectDataBase(SubFamiliaDescompuesto subFamiliaDescompuesto)
        {
            Descomf1DataBase descomf1DataBase = new Descomf1DataBase(dataBaseAccess);
            descomf1DataBase.setFamDesCod(subFamiliaDescompuesto.FamDesCod);
            descomf1DataBase.setFamSDesCod(subFamiliaDescompuesto.FamSDesCod);
            descomf1DataBase.setFamSDesDes(subFamiliaDescompuesto.FamSDesDes);
            return descomf1DataBase;
        }
        #endregion
    }
}
