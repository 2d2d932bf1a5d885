/*
 * Connects two business entities, FamiliaUnitario and SubFamiliaUnitario, to their database
 * records, UnitfamDataBase and Unitfam1DataBase, with create, exists, read, write, update, delete,
 * lock and lookup operations for each. Every operation builds a new record object over the
 * inherited dataBaseAccess and sets its key fields, or copies the whole entity through the private
 * mapping overloads. It then calls one persistence method on that record. Write, update and delete
 * run inside a transaction on base.getInstance() and roll back when anything is thrown; reads and
 * existence checks open no transaction. Failures reach callers as OrathorException wrapping the
 * original exception, and successful saves mark the entity PERSISTENT.
 */
namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    using VelvoRia.Core;
    using VelvoRia.Core.Instances;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
    using VelvoRia.Utils.Enums;
    using System;
    using System.Collections;

    /// <summary>
    /// The class has no fields of its own and relies on dataBaseAccess and getInstance() from
    /// BaseController, so the base constructor must set both up before any method here runs. Each
    /// sub-family method mirrors a family method but adds a second key, FamSUniCod.
    /// </summary>
    internal class FamiliaUnitarioController : BaseController
    {
        /// <summary>
        /// Passes both arguments straight to BaseController and does no other setup.
        /// </summary>
        public FamiliaUnitarioController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns an entity with default values and makes no database call, so the result is not
        /// yet stored.
        /// </summary>
        public FamiliaUnitario createFamiliaUnitario()
        {
            return new FamiliaUnitario();
        }

        /// <summary>
        /// Only the key is set on the record before exists() is called, so the check depends on
        /// FamUniCod alone. Both catch blocks rethrow as OrathorException and keep the caught
        /// exception as the inner one, so the original cause stays available.
        /// </summary>
        public bool existsFamiliaUnitario(string famUniCod)
        {
            try
            {
                UnitfamDataBase base2 = new UnitfamDataBase(this.dataBaseAccess);
                base2.setFamUniCod(famUniCod);
                return base2.exists();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Returns null instead of throwing when read() reports no row, so callers must check for
        /// null. A found row comes back through objectDataBaseToObject already marked PERSISTENT.
        /// </summary>
        public FamiliaUnitario readFamiliaUnitario(string famUniCod)
        {
            try
            {
                UnitfamDataBase unitfamDataBase = new UnitfamDataBase(this.dataBaseAccess);
                unitfamDataBase.setFamUniCod(famUniCod);
                if (!unitfamDataBase.read())
                {
                    return null;
                }
                return this.objectDataBaseToObject(unitfamDataBase);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Forwards to the entity's own IsValid; a null argument throws before any database work.
        /// </summary>
        public bool isValidFamiliaUnitario(FamiliaUnitario familiaUnitario)
        {
            return familiaUnitario.IsValid();
        }

        /// <summary>
        /// When validation fails the method returns without touching the database or raising
        /// anything, so PersistenceState keeps its previous value.
        /// </summary>
        public void updateFamiliaUnitario(FamiliaUnitario familiaUnitario)
        {
            if (this.isValidFamiliaUnitario(familiaUnitario))
            {
                try
                {
                    // The transaction opens before the record is built so that update and commit
                    // share it. If either of them throws, the catch blocks roll it back.
                    base.getInstance().beginTransaction();
                    UnitfamDataBase base2 = this.objectToObjectDataBase(familiaUnitario);
                    base2.update();
                    base.getInstance().commitTransaction();
                    // The entity is marked PERSISTENT only after the commit succeeds, so a failed
                    // update leaves its previous state in place.
                    familiaUnitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException exception)
                {
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception2)
                {
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(exception2.Message, exception2);
                }
            }
        }

        /// <summary>
        /// Same flow as the update, but it calls write() on the record. The extra step is in the
        /// persistence catch, which can send the message back to the entity.
        /// </summary>
        public void writeFamiliaUnitario(FamiliaUnitario familiaUnitario)
        {
            if (familiaUnitario.IsValid())
            {
                try
                {
                    base.getInstance().beginTransaction();
                    UnitfamDataBase base2 = this.objectToObjectDataBase(familiaUnitario);
                    base2.write();
                    base.getInstance().commitTransaction();
                    familiaUnitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException exception)
                {
                    base.getInstance().rollbackTransaction();
                    // PropagateToUI sets both the wrapper's action and whether the entity gets an
                    // error, so the two always agree. True gives RETURN_TO_USER plus an error on
                    // the FamUniCod field; false gives NONE and leaves the entity untouched.
                    ActionOnCatch exceptionAction = exception.PropagateToUI ? ActionOnCatch.RETURN_TO_USER : ActionOnCatch.NONE;
                    if (exception.PropagateToUI)
                    {
                        familiaUnitario.AddExternalError("FamUniCod", exception.Message);
                    }
                    throw new OrathorException(exception.Message, exception, exceptionAction);
                }
                catch (Exception exception2)
                {
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(exception2.Message, exception2);
                }
            }
        }

        /// <summary>
        /// Deletes by key alone inside its own transaction and never touches an entity object; the
        /// entity overload below handles the entity.
        /// </summary>
        public void deleteFamiliaUnitario(string famUniCod)
        {
            try
            {
                base.getInstance().beginTransaction();
                UnitfamDataBase base2 = new UnitfamDataBase(this.dataBaseAccess);
                base2.setFamUniCod(famUniCod);
                base2.delete();
                base.getInstance().commitTransaction();
            }
            catch (PersistenceException exception)
            {
                base.getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                base.getInstance().rollbackTransaction();
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Calls the key overload and marks the entity deleted only if that call returns normally.
        /// </summary>
        public void deleteFamiliaUnitario(FamiliaUnitario familiaUnitario)
        {
            try
            {
                this.deleteFamiliaUnitario(familiaUnitario.FamUniCod);
                familiaUnitario.setDeleted();
            }
            catch (OrathorException exception)
            {
                // The message is attached to the FamUniCod field only when the caught exception
                // carries RETURN_TO_USER. In every case the same exception is rethrown.
                if (exception.Action == ActionOnCatch.RETURN_TO_USER)
                {
                    familiaUnitario.AddExternalError("FamUniCod", exception.Message);
                }
                throw exception;
            }
        }

        /// <summary>
        /// Turns a lock attempt into LOCK_OK, LOCKED or NOT_EXISTS, starting from NONE. This method
        /// never reads bUpdate.
        /// </summary>
        public LockingResult lockFamiliaUnitario(FamiliaUnitario familiaUnitario, bool bUpdate)
        {
            LockingResult none = LockingResult.NONE;
            try
            {
                // On LOCK_OK the transaction begun here is neither committed nor rolled back.
                // Whatever Lock() holds therefore stays with the open transaction until a later
                // commit or rollback on the same instance.
                base.getInstance().beginTransaction();
                UnitfamDataBase base2 = this.objectToObjectDataBase(familiaUnitario);
                if (!base2.Lock())
                {
                    // The transaction is rolled back before the existence check, so the check runs
                    // outside it. A failed lock then means NOT_EXISTS when the row is absent and
                    // LOCKED when it is present.
                    base.getInstance().rollbackTransaction();
                    if (!this.existsFamiliaUnitario(familiaUnitario.FamUniCod))
                    {
                        none = LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        none = LockingResult.LOCKED;
                    }
                }
                else
                {
                    none = LockingResult.LOCK_OK;
                }
            }
            catch (PersistenceException exception)
            {
                base.getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (OrathorException exception2)
            {
                base.getInstance().rollbackTransaction();
                if (exception2.Message.Contains("ORA-00054"))
                {
                    none = LockingResult.LOCKED;
                }
                else
                {
                    throw new OrathorException(exception2.Message, exception2);
                }
            }
            catch (Exception exception3)
            {
                base.getInstance().rollbackTransaction();
                throw new OrathorException(exception3.Message, exception3);
            }
            return none;
        }

        /// <summary>
        /// This overload is chosen by the int second argument. Each row from readByDesc goes
        /// through objectDataBaseToObject, so every entity in the container is marked PERSISTENT
        /// and appears in the order the record container enumerates them.
        /// </summary>
        public BusinessContainer<FamiliaUnitario> readFamiliaUnitario(string searchText, int rows)
        {
            try
            {
                UnitfamDataBaseContainer container = new UnitfamDataBaseContainer(this.dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<FamiliaUnitario> container2 = new BusinessContainer<FamiliaUnitario>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    UnitfamDataBase unitfam = (UnitfamDataBase)enumerator.Current;
                    container2.Add(this.objectDataBaseToObject(unitfam));
                }
                return container2;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// The outer array is sized from container.Count and filled by enumeration, one row per
        /// slot as [code, description]. For example, a row with code "01" and description
        /// "Ladrillo" becomes ["01", "Ladrillo"]. No rows gives an empty array, not null.
        /// </summary>
        public string[][] getFamiliaUnitarioByDesc(string searchText, int rows)
        {
            try
            {
                UnitfamDataBaseContainer container = new UnitfamDataBaseContainer(this.dataBaseAccess);
                container.readByDesc(searchText, rows);
                string[][] pkValues = new string[container.Count][];
                int index = 0;
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    UnitfamDataBase unitfam = (UnitfamDataBase)enumerator.Current;
                    string[] str = new string[2];
                    str[0] = unitfam.getFamUniCod();
                    str[1] = unitfam.getFamUniDes();
                    pkValues[index] = str;
                    index++;
                }
                return pkValues;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Uses the same description search as the lookups, with empty text and a row count of
        /// zero, and keeps only the key column. Each entry is a one-element array such as ["01"].
        /// </summary>
        public string[][] getKeysFamiliaUnitario()
        {
            try
            {
                UnitfamDataBaseContainer container = new UnitfamDataBaseContainer(this.dataBaseAccess);
                container.readByDesc(string.Empty, 0);
                string[][] pkValues = new string[container.Count][];
                int index = 0;
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    UnitfamDataBase unitfam = (UnitfamDataBase)enumerator.Current;
                    string[] str = new string[1];
                    str[0] = unitfam.getFamUniCod();
                    pkValues[index] = str;
                    index++;
                }
                return pkValues;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// The new entity is marked PERSISTENT because its values come straight from a stored row,
        /// so it can be passed on to update without a write first.
        /// </summary>
        private FamiliaUnitario objectDataBaseToObject(UnitfamDataBase unitfamDataBase)
        {
            FamiliaUnitario unitario = new FamiliaUnitario {
                FamUniCod = unitfamDataBase.getFamUniCod(),
                FamUniDes = unitfamDataBase.getFamUniDes(),
                PersistenceState = PersistenceStateEnum.PERSISTENT
            };
            return unitario;
        }

        /// <summary>
        /// Builds a new record on every call and copies the key and description into it. The record
        /// carries no persistence state; update, write and lock all use it.
        /// </summary>
        private UnitfamDataBase objectToObjectDataBase(FamiliaUnitario familiaUnitario)
        {
            UnitfamDataBase base2 = new UnitfamDataBase(this.dataBaseAccess);
            base2.setFamUniCod(familiaUnitario.FamUniCod);
            base2.setFamUniDes(familiaUnitario.FamUniDes);
            return base2;
        }

        /// <summary>
        /// Returns a default entity with no database call, like createFamiliaUnitario.
        /// </summary>
        public SubFamiliaUnitario createSubFamiliaUnitario()
        {
            return new SubFamiliaUnitario();
        }

        /// <summary>
        /// Both keys are set, so existence is checked for the pair. The same family code with a
        /// different FamSUniCod is a different row.
        /// </summary>
        public bool existsSubFamiliaUnitario(string famUniCod, string famSUniCod)
        {
            try
            {
                Unitfam1DataBase base2 = new Unitfam1DataBase(this.dataBaseAccess);
                base2.setFamUniCod(famUniCod);
                base2.setFamSUniCod(famSUniCod);
                return base2.exists();
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Overloads resolve by type: (string, string) reaches this method, while (string, int)
        /// reaches the container read further down. Returns null when no row matches the pair.
        /// </summary>
        public SubFamiliaUnitario readSubFamiliaUnitario(string famUniCod, string famSUniCod)
        {
            try
            {
                Unitfam1DataBase unitfam1DataBase = new Unitfam1DataBase(this.dataBaseAccess);
                unitfam1DataBase.setFamUniCod(famUniCod);
                unitfam1DataBase.setFamSUniCod(famSUniCod);
                if (!unitfam1DataBase.read())
                {
                    return null;
                }
                return this.objectDataBaseToObject(unitfam1DataBase);
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        public bool isValidSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario)
        {
            return subFamiliaUnitario.IsValid();
        }

        /// <summary>
        /// Same flow as updateFamiliaUnitario, using the two-key record from the sub-family
        /// mapping. An invalid entity is again skipped silently.
        /// </summary>
        public void updateSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario)
        {
            if (this.isValidSubFamiliaUnitario(subFamiliaUnitario))
            {
                try
                {
                    base.getInstance().beginTransaction();
                    Unitfam1DataBase base2 = this.objectToObjectDataBase(subFamiliaUnitario);
                    base2.update();
                    base.getInstance().commitTransaction();
                    subFamiliaUnitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException exception)
                {
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
                catch (Exception exception2)
                {
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(exception2.Message, exception2);
                }
            }
        }

        /// <summary>
        /// Validates through isValidSubFamiliaUnitario, which forwards to the same IsValid call
        /// that writeFamiliaUnitario makes directly.
        /// </summary>
        public void writeSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario)
        {
            if (this.isValidSubFamiliaUnitario(subFamiliaUnitario))
            {
                try
                {
                    base.getInstance().beginTransaction();
                    Unitfam1DataBase base2 = this.objectToObjectDataBase(subFamiliaUnitario);
                    base2.write();
                    base.getInstance().commitTransaction();
                    subFamiliaUnitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException exception)
                {
                    base.getInstance().rollbackTransaction();
                    ActionOnCatch exceptionAction = exception.PropagateToUI ? ActionOnCatch.RETURN_TO_USER : ActionOnCatch.NONE;
                    if (exception.PropagateToUI)
                    {
                        // For any persistence failure flagged for the UI, the error goes on the
                        // FamUniCod field, not on FamSUniCod.
                        subFamiliaUnitario.AddExternalError("FamUniCod", exception.Message);
                    }
                    throw new OrathorException(exception.Message, exception, exceptionAction);
                }
                catch (Exception exception2)
                {
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(exception2.Message, exception2);
                }
            }
        }

        public void deleteSubFamiliaUnitario(string famUniCod, string famSUniCod)
        {
            try
            {
                base.getInstance().beginTransaction();
                Unitfam1DataBase base2 = new Unitfam1DataBase(this.dataBaseAccess);
                base2.setFamUniCod(famUniCod);
                base2.setFamSUniCod(famSUniCod);
                base2.delete();
                base.getInstance().commitTransaction();
            }
            catch (PersistenceException exception)
            {
                base.getInstance().rollbackTransaction();
                // Unlike the family delete by key, this delete passes PropagateToUI on as the
                // action. That is what lets the entity overload below attach the message to the
                // sub-family.
                ActionOnCatch exceptionAction = exception.PropagateToUI ? ActionOnCatch.RETURN_TO_USER : ActionOnCatch.NONE;
                throw new OrathorException(exception.Message, exception, exceptionAction);
            }
            catch (Exception exception2)
            {
                base.getInstance().rollbackTransaction();
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Marks the entity deleted only after the key delete commits. On a RETURN_TO_USER failure
        /// the message goes on the FamUniCod field and the exception is rethrown.
        /// </summary>
        public void deleteSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario)
        {
            try
            {
                this.deleteSubFamiliaUnitario(subFamiliaUnitario.FamUniCod, subFamiliaUnitario.FamSUniCod);
                subFamiliaUnitario.setDeleted();
            }
            catch (OrathorException exception)
            {
                if (exception.Action == ActionOnCatch.RETURN_TO_USER)
                {
                    subFamiliaUnitario.AddExternalError("FamUniCod", exception.Message);
                }
                throw exception;
            }
        }

        /// <summary>
        /// Same outcome mapping as lockFamiliaUnitario, but the existence check after a failed lock
        /// uses both keys. bUpdate is again unread, and a successful lock again leaves the
        /// transaction open.
        /// </summary>
        public LockingResult lockSubFamiliaUnitario(SubFamiliaUnitario subFamiliaUnitario, bool bUpdate)
        {
            LockingResult none = LockingResult.NONE;
            try
            {
                base.getInstance().beginTransaction();
                Unitfam1DataBase base2 = this.objectToObjectDataBase(subFamiliaUnitario);
                if (!base2.Lock())
                {
                    base.getInstance().rollbackTransaction();
                    if (!this.existsSubFamiliaUnitario(subFamiliaUnitario.FamUniCod, subFamiliaUnitario.FamSUniCod))
                    {
                        none = LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        none = LockingResult.LOCKED;
                    }
                }
                else
                {
                    none = LockingResult.LOCK_OK;
                }
            }
            catch (PersistenceException exception)
            {
                base.getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
            catch (OrathorException exception2)
            {
                base.getInstance().rollbackTransaction();
                // As in the family lock, this message match turns a wrapped failure into a LOCKED
                // result; any other message is rethrown.
                if (exception2.Message.Contains("ORA-00054"))
                {
                    none = LockingResult.LOCKED;
                }
                else
                {
                    throw new OrathorException(exception2.Message, exception2);
                }
            }
            catch (Exception exception3)
            {
                base.getInstance().rollbackTransaction();
                throw new OrathorException(exception3.Message, exception3);
            }
            return none;
        }

        /// <summary>
        /// Reads sub-families through the description search; each row becomes a SubFamiliaUnitario
        /// marked PERSISTENT, in enumeration order.
        /// </summary>
        public BusinessContainer<SubFamiliaUnitario> readSubFamiliaUnitario(string searchText, int rows)
        {
            try
            {
                Unitfam1DataBaseContainer container = new Unitfam1DataBaseContainer(this.dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<SubFamiliaUnitario> container2 = new BusinessContainer<SubFamiliaUnitario>();
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Unitfam1DataBase unitfam1DataBase = (Unitfam1DataBase)enumerator.Current;
                    container2.Add(this.objectDataBaseToObject(unitfam1DataBase));
                }
                return container2;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Unlike the other lookups, this one calls readBySearchForm and passes sFamCod along with
        /// the search text. It returns three columns per row, [family code, sub-family code,
        /// sub-family description], for example ["01", "03", "Tabique"].
        /// </summary>
        public string[][] getSubFamiliaUnitarioByDesc(string sFamCod, string searchText, int rows)
        {
            try
            {
                Unitfam1DataBaseContainer container = new Unitfam1DataBaseContainer(this.dataBaseAccess);
                container.readBySearchForm(sFamCod, searchText, rows);
                string[][] pkValues = new string[container.Count][];
                int index = 0;
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Unitfam1DataBase unitfam1DataBase = (Unitfam1DataBase)enumerator.Current;
                    string[] str = new string[3];
                    str[0] = unitfam1DataBase.getFamUniCod();
                    str[1] = unitfam1DataBase.getFamSUniCod();
                    str[2] = unitfam1DataBase.getFamSUniDes();
                    pkValues[index] = str;
                    index++;
                }
                return pkValues;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Each entry holds the pair of keys, for example ["01", "03"], taken from the same
        /// empty-text, zero-row description search that getKeysFamiliaUnitario uses.
        /// </summary>
        public string[][] getKeysSubFamiliaUnitario()
        {
            try
            {
                Unitfam1DataBaseContainer container = new Unitfam1DataBaseContainer(this.dataBaseAccess);
                container.readByDesc(string.Empty, 0);
                string[][] pkValues = new string[container.Count][];
                int index = 0;
                IEnumerator enumerator = container.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Unitfam1DataBase unitfam1DataBase = (Unitfam1DataBase)enumerator.Current;
                    string[] str = new string[2];
                    str[0] = unitfam1DataBase.getFamUniCod();
                    str[1] = unitfam1DataBase.getFamSUniCod();
                    pkValues[index] = str;
                    index++;
                }
                return pkValues;
            }
            catch (PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (Exception exception2)
            {
                throw new OrathorException(exception2.Message, exception2);
            }
        }

        /// <summary>
        /// Copies both keys and the description and marks the result PERSISTENT. This overload is
        /// picked by its Unitfam1DataBase parameter type.
        /// </summary>
        private SubFamiliaUnitario objectDataBaseToObject(Unitfam1DataBase unitfam1DataBase)
        {
            SubFamiliaUnitario unitario = new SubFamiliaUnitario {
                FamUniCod = unitfam1DataBase.getFamUniCod(),
                FamSUniCod = unitfam1DataBase.getFamSUniCod(),
                FamSUniDes = unitfam1DataBase.getFamSUniDes(),
                PersistenceState = PersistenceStateEnum.PERSISTENT
            };
            return unitario;
        }

        /// <summary>
        /// Copies both keys and the description into a new record; update, write and lock rely on
        /// it to address the row by the key pair.
        /// </summary>
        private Unitfam1DataBase objectToObjectDataBase(SubFamiliaUnitario subFamiliaUnitario)
        {
            Unitfam1DataBase base2 = new Unitfam1DataBase(this.dataBaseAccess);
            base2.setFamUniCod(subFamiliaUnitario.FamUniCod);
            base2.setFamSUniCod(subFamiliaUnitario.FamSUniCod);
            base2.setFamSUniDes(subFamiliaUnitario.FamSUniDes);
            return base2;
        }
    }
}
