/*
 * Moves three kinds of CRM opportunity records (Clase2Sub, Clase3 and Clase3Sub) between business
 * objects and their database row objects, for this part of the controller. Each read builds a
 * DataBaseContainer or row object on the shared dataBaseAccess, runs one query, then converts each
 * row through an objectDataBaseToObject overload into an object marked PERSISTENT. Each write,
 * update, delete and lock opens a transaction through getInstance(), converts with
 * objectToObjectDataBase, and rolls back before rethrowing when anything fails. Every failure
 * inside a try block leaves the controller as an OrathorException that keeps the original message
 * and inner exception.
 */
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.CRM;
using VelvoRia.Utils.Enums;
using System;
using System.Collections;
using System.Collections.Generic;

namespace VelvoRia.Core.CRM
{
    partial class CrmOportunidadesController : BaseController
    {
        /// <summary>
        /// Returns one page of Clase2Sub records that match searchText. begin and end are passed to
        /// readByFilterAndPagination unchanged, so their meaning is set there. If no rows match,
        /// the result is an empty container, not null. Every item comes from
        /// objectDataBaseToObject, so each one is already marked PERSISTENT.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase2Sub> readCrmOportunidadesClase2SubByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase2SubDataBaseContainer containerDataBase = new CrmOportunidadesClase2SubDataBaseContainer(dataBaseAccess);
                containerDataBase.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<CrmOportunidadesClase2Sub> container = new BusinessContainer<CrmOportunidadesClase2Sub>();
                // The non-generic enumerator yields plain objects, so each row needs the cast
                // below. A row of any other type would throw InvalidCastException, which the
                // general catch wraps as OrathorException.
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = (CrmOportunidadesClase2SubDataBase)enumerator.Current;
                    container.Add(objectDataBaseToObject(crmOportunidadesClase2SubDataBase));
                }
                return container;
            }
            catch (PersistenceException pe)
            {
                // PersistenceException is caught before the general Exception because C# requires
                // the more specific catch first. Both branches wrap the error the same way,
                // keeping the message and the inner exception.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Saves changes to an existing Clase2Sub row. When IsValid returns false, the method
        /// returns quietly: no transaction is opened, nothing is written and no exception is
        /// raised. The validity check sits outside the try, so a null argument throws from IsValid
        /// without being wrapped or rolled back.
        /// </summary>
        public void updateCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
        {
            if (isValidCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub))
            {
                try
                {
                    // The transaction opens before the object is converted, so a failure during
                    // conversion is rolled back too.
                    getInstance().beginTransaction();
                    CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = objectToObjectDataBase(crmOportunidadesClase2Sub);
                    crmOportunidadesClase2SubDataBase.update();
                    getInstance().commitTransaction();
                    // The state becomes PERSISTENT only after the commit succeeds. If update or
                    // commit throws, the object keeps whatever state it had before.
                    crmOportunidadesClase2Sub.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
                    // Rolling back before rethrowing ends the transaction opened above, so a
                    // failed update leaves no open transaction behind.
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
        /// Inserts a new Clase2Sub row with the same validate, convert, transact and mark sequence
        /// as the update. Both key values come from the caller's object; nothing here generates a
        /// key. An invalid object is skipped without notice.
        /// </summary>
        public void writeCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
        {
            if (isValidCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = objectToObjectDataBase(crmOportunidadesClase2Sub);
                    crmOportunidadesClase2SubDataBase.write();
                    getInstance().commitTransaction();
                    crmOportunidadesClase2Sub.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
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
        /// Delegates to the object's own IsValid. Both write and update use it as the gate before
        /// any database work.
        /// </summary>
        public Boolean isValidCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
        {
            return crmOportunidadesClase2Sub.IsValid();
        }

        /// <summary>
        /// Deletes by the composite key alone. The row object is built fresh with only the two ids
        /// set, so Nombre and Activo are never assigned before delete() runs.
        /// </summary>
        public void deleteCrmOportunidadesClase2Sub(long clase2, long subClase2)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = new CrmOportunidadesClase2SubDataBase(dataBaseAccess);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2(clase2);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2SUB(subClase2);
                crmOportunidadesClase2SubDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// setDeleted runs only after the key-based delete returns. If that delete throws, the
        /// object's state is left as it was.
        /// </summary>
        public void deleteCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
        {
            deleteCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub.Clase2, crmOportunidadesClase2Sub.SubClase2);
            crmOportunidadesClase2Sub.setDeleted();
        }

        /// <summary>
        /// Tries to lock the row that matches the object and reports why the lock failed. If Lock()
        /// returns false, the row is checked again: a missing row gives ROW_DELETED and a present
        /// one gives ROW_MODIFIED. On LOCKED_OK the transaction opened here is left open; this
        /// method neither commits nor rolls it back.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase2Sub(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub, Boolean bUpdate)
        {
            // This is only the starting value. Each path below either replaces it or throws.
            LockingResult lockingResult = LockingResult.LOCKED_FAILED;
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = objectToObjectDataBase(crmOportunidadesClase2Sub);
                // The row object carries every field of the caller's object, not just the key.
                // Whatever Lock() compares against therefore comes from this object's current
                // values.
                if (crmOportunidadesClase2SubDataBase.Lock() == false)
                {
                    // The rollback comes first, so the existence check below runs outside the
                    // transaction that failed to lock. Example: if Lock() fails and
                    // existsCrmOportunidadesClase2Sub(5, 2) is false, the result is ROW_DELETED;
                    // if it is true, the result is ROW_MODIFIED.
                    getInstance().rollbackTransaction();
                    if (!existsCrmOportunidadesClase2Sub(crmOportunidadesClase2Sub.Clase2, crmOportunidadesClase2Sub.SubClase2))
                    {
                        lockingResult = LockingResult.ROW_DELETED;
                    }
                    else
                    {
                        lockingResult = LockingResult.ROW_MODIFIED;
                    }
                }
                else
                {
                    lockingResult = LockingResult.LOCKED_OK;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // A message containing "ORA-00054" is treated as a row held by someone else and
                // reported as ROW_MODIFIED instead of being rethrown. Any other OrathorException,
                // including one from the existence check inside this try, is wrapped again and
                // thrown.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }
                else
                {
                    lockingResult = LockingResult.ROW_MODIFIED;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return lockingResult;
        }

        /// <summary>
        /// Reads Clase2Sub rows through readByDesc, with searchText and rows passed through
        /// unchanged. Conversion and error wrapping follow the paginated read above.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase2Sub> readCrmOportunidadesClase2Sub(String searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase2SubDataBaseContainer containerDataBase = new CrmOportunidadesClase2SubDataBaseContainer(dataBaseAccess);
                containerDataBase.readByDesc(searchText, rows);
                BusinessContainer<CrmOportunidadesClase2Sub> container = new BusinessContainer<CrmOportunidadesClase2Sub>();
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = (CrmOportunidadesClase2SubDataBase)enumerator.Current;
                    container.Add(objectDataBaseToObject(crmOportunidadesClase2SubDataBase));
                }
                return container;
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
        /// Builds a business object from a loaded row and marks it PERSISTENT, since it came from
        /// the database.
        /// </summary>
        private CrmOportunidadesClase2Sub objectDataBaseToObject(CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase)
        {
            CrmOportunidadesClase2Sub crmOportunidadesClase2Sub = new CrmOportunidadesClase2Sub();
            crmOportunidadesClase2Sub.Clase2 = crmOportunidadesClase2SubDataBase.getIDOPORTUNIDADCLASE2();
            crmOportunidadesClase2Sub.SubClase2 = crmOportunidadesClase2SubDataBase.getIDOPORTUNIDADCLASE2SUB();
            crmOportunidadesClase2Sub.Nombre = crmOportunidadesClase2SubDataBase.getNOMBRE();
            // Only the exact string "N" maps to false. "S" maps to true, and so does any other
            // value such as "" or "n". If getACTIVO() returned null, calling Equals on it would
            // throw NullReferenceException, which the calling method wraps.
            crmOportunidadesClase2Sub.Activo = (crmOportunidadesClase2SubDataBase.getACTIVO().Equals("N") ? false : true);
            crmOportunidadesClase2Sub.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return crmOportunidadesClase2Sub;
        }

        /// <summary>
        /// Builds a row object on the shared dataBaseAccess from a business object. The write,
        /// update and lock methods all start from it. It copies both keys, the name and the flag,
        /// and reads nothing from the database.
        /// </summary>
        private CrmOportunidadesClase2SubDataBase objectToObjectDataBase(CrmOportunidadesClase2Sub crmOportunidadesClase2Sub)
        {
            CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = new CrmOportunidadesClase2SubDataBase(dataBaseAccess);
            crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2(crmOportunidadesClase2Sub.Clase2);
            crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2SUB(crmOportunidadesClase2Sub.SubClase2);
            crmOportunidadesClase2SubDataBase.setNOMBRE(crmOportunidadesClase2Sub.Nombre);
            // true is stored as "S" and false as "N". This matches the read mapping, so a value
            // saved and read back keeps the same flag.
            crmOportunidadesClase2SubDataBase.setACTIVO(crmOportunidadesClase2Sub.Activo ? "S" : "N");
            return crmOportunidadesClase2SubDataBase;
        }
        #region Métodos de clase 3
        /// <summary>
        /// Counts Clase3 rows for a text filter and an active flag. The same two values go to
        /// ReadCrmOportunidadesClase3Pagination, so the count and the pages describe the same set
        /// of rows.
        /// </summary>
        public int CountOportunidadesClase3ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                CrmOportunidadesClase3DataBaseContainer containerDataBase = new CrmOportunidadesClase3DataBaseContainer(dataBaseAccess);
                return containerDataBase.countClase3byFiltroAndEstado(searchText, activo);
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
        /// Returns one page of Clase3 rows filtered by text and by the activo flag. begin and end
        /// go to readClase3byFiltroAndEstadoPagination unchanged. An empty match gives an empty
        /// container.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase3> ReadCrmOportunidadesClase3Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase3DataBaseContainer containerDataBase = new CrmOportunidadesClase3DataBaseContainer(dataBaseAccess);
                containerDataBase.readClase3byFiltroAndEstadoPagination(searchText, activo, begin, end);
                BusinessContainer<CrmOportunidadesClase3> container = new BusinessContainer<CrmOportunidadesClase3>();
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = (CrmOportunidadesClase3DataBase)enumerator.Current;
                    CrmOportunidadesClase3 crmOportunidadesClase3 = objectDataBaseToObject(crmOportunidadesClase3DataBase);
                    container.Add(crmOportunidadesClase3);
                }
                return container;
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
        /// Reads Clase3 rows with fixed arguments: an empty filter, activo true, begin 0 and end
        /// -1. What the query does with those values is decided by
        /// readClase3byFiltroAndEstadoPagination.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase3> ReadCrmOportunidadesClase3Activos()
        {
            try
            {
                CrmOportunidadesClase3DataBaseContainer containerDataBase = new CrmOportunidadesClase3DataBaseContainer(dataBaseAccess);
                // These are the same arguments a caller could pass to
                // ReadCrmOportunidadesClase3Pagination as ("", true, 0, -1). Changing them here
                // changes only this method.
                containerDataBase.readClase3byFiltroAndEstadoPagination(string.Empty, true, 0, -1);
                BusinessContainer<CrmOportunidadesClase3> container = new BusinessContainer<CrmOportunidadesClase3>();
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = (CrmOportunidadesClase3DataBase)enumerator.Current;
                    CrmOportunidadesClase3 crmOportunidadesClase3 = objectDataBaseToObject(crmOportunidadesClase3DataBase);
                    container.Add(crmOportunidadesClase3);
                }
                return container;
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
        /// Looks up a Clase3 row by its numeric code. It returns null, rather than throwing, when
        /// read() reports no row. Only the id is set before reading, unlike the two-argument
        /// lowercase overload.
        /// </summary>
        public CrmOportunidadesClase3 ReadCrmOportunidadesClase3(long codigo)
        {
            try
            {
                CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = new CrmOportunidadesClase3DataBase(dataBaseAccess);
                crmOportunidadesClase3DataBase.setIDOPORTUNIDADCLASE3(codigo);
                if (!crmOportunidadesClase3DataBase.read())
                {
                    return null;
                }
                CrmOportunidadesClase3 crmOportunidadesClase3 = objectDataBaseToObject(crmOportunidadesClase3DataBase);
                return crmOportunidadesClase3;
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
        /// Looks up a Clase3 row by a code given as text together with a name. It returns null when
        /// readByCodeDesc finds nothing.
        /// </summary>
        public CrmOportunidadesClase3 ReadCrmOportunidadesClase3ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                CrmOportunidadesClase3DataBase objDataBase = new CrmOportunidadesClase3DataBase(dataBaseAccess);
                // Int64.Parse runs inside the try. Text such as "abc" raises FormatException, a
                // value beyond the long range raises OverflowException, and null raises
                // ArgumentNullException; the general catch wraps each one as OrathorException.
                // Example: "12" becomes 12 and goes on to the lookup.
                objDataBase.setIDOPORTUNIDADCLASE3(Int64.Parse(codigo));
                objDataBase.setNOMBRE(descripcion);
                if (!objDataBase.readByCodeDesc())
                {
                    return null;
                }
                CrmOportunidadesClase3 obj = objectDataBaseToObject(objDataBase);
                return obj;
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
        /// Returns a new, unsaved Clase3 object without touching the database.
        /// writeCrmOportunidadesClase3 later replaces its code with one from getNextCod.
        /// </summary>
        public CrmOportunidadesClase3 createCrmOportunidadesClase3()
        {
            CrmOportunidadesClase3 crmOportunidadesClase3 = new CrmOportunidadesClase3();
            return crmOportunidadesClase3;
        }

        /// <summary>
        /// Asks the row object whether a matching record exists. Both the id and the name are set
        /// before exists() runs, and the lock method relies on this through its call with the same
        /// two values.
        /// </summary>
        public Boolean existsCrmOportunidadesClase3(long idOportunidadClase3, string nombre)
        {
            try
            {
                CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = new CrmOportunidadesClase3DataBase(dataBaseAccess);
                crmOportunidadesClase3DataBase.setIDOPORTUNIDADCLASE3(idOportunidadClase3);
                crmOportunidadesClase3DataBase.setNOMBRE(nombre);
                return crmOportunidadesClase3DataBase.exists();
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
        /// Obtener el registro que concuerda con el código de la oportunidad
        /// </summary>
        /// <param name="idOportunidadClase3"></param>
        /// <returns></returns>
        public CrmOportunidadesClase3 readCrmOportunidadesClase3(long idOportunidadClase3, string nombre)
        {
            try
            {
                CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = new CrmOportunidadesClase3DataBase(dataBaseAccess);
                crmOportunidadesClase3DataBase.setIDOPORTUNIDADCLASE3(idOportunidadClase3);
                // Besides the code, the name is also set on the row object before read(). This is
                // unlike ReadCrmOportunidadesClase3(long), which sets only the id.
                crmOportunidadesClase3DataBase.setNOMBRE(nombre);
                if (!crmOportunidadesClase3DataBase.read())
                {
                    return null;
                }
                CrmOportunidadesClase3 crmOportunidadesClase3 = objectDataBaseToObject(crmOportunidadesClase3DataBase);
                return crmOportunidadesClase3;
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
        /// Counts Clase3 rows that match searchText only, with no activo flag. It pairs with
        /// readCrmOportunidadesClase3ByFilterPagination, which uses the same filter.
        /// </summary>
        public int countCrmOportunidadesClase3ByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase3DataBaseContainer containerDataBase = new CrmOportunidadesClase3DataBaseContainer(dataBaseAccess);
                return containerDataBase.countByFilter(searchText);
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
        /// Returns one page of Clase3 rows for a text filter, with begin and end passed to
        /// readByFilterAndPagination unchanged. Every returned object is marked PERSISTENT by the
        /// converter.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase3> readCrmOportunidadesClase3ByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase3DataBaseContainer containerDataBase = new CrmOportunidadesClase3DataBaseContainer(dataBaseAccess);
                containerDataBase.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<CrmOportunidadesClase3> container = new BusinessContainer<CrmOportunidadesClase3>();
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = (CrmOportunidadesClase3DataBase)enumerator.Current;
                    container.Add(objectDataBaseToObject(crmOportunidadesClase3DataBase));
                }
                return container;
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
        /// Updates an existing Clase3 row, keyed by the code the object already holds. An object
        /// that fails IsValid is skipped silently. A null argument throws outside the try block, so
        /// it is neither wrapped nor rolled back.
        /// </summary>
        public void updateCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3)
        {
            if (isValidCrmOportunidadesClase3(crmOportunidadesClase3))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = objectToObjectDataBase(crmOportunidadesClase3);
                    crmOportunidadesClase3DataBase.update();
                    getInstance().commitTransaction();
                    crmOportunidadesClase3.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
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
        /// Inserts a new Clase3 row. Unlike the Clase2Sub write, the code is assigned during the
        /// transaction, so the caller's code is ignored. An invalid object returns without any
        /// database work.
        /// </summary>
        public void writeCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3)
        {
            if (isValidCrmOportunidadesClase3(crmOportunidadesClase3))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase3DataBase objDataBase = objectToObjectDataBase(crmOportunidadesClase3);
                    // The code comes from getNextCod inside the same transaction and replaces
                    // whatever IdOportunidadClase3 the caller set. The new code is copied to the
                    // caller's object once the commit succeeds.
                    objDataBase.setIDOPORTUNIDADCLASE3(objDataBase.getNextCod());
                    objDataBase.write();
                    getInstance().commitTransaction();
                    // The id is copied back only after the commit. If getNextCod, write or commit
                    // throws, the caller's object keeps its old code and state.
                    crmOportunidadesClase3.IdOportunidadClase3 = objDataBase.getIDOPORTUNIDADCLASE3();
                    crmOportunidadesClase3.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException pe)
                {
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
        /// Delegates to the object's IsValid. The write and update methods call it before opening
        /// any transaction.
        /// </summary>
        public Boolean isValidCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3)
        {
            return crmOportunidadesClase3.IsValid();
        }

        /// <summary>
        /// Deletes a Clase3 row with both the code and the name set on a fresh row object. Activo
        /// is left unset. The delete runs inside its own transaction, which is rolled back if it
        /// fails.
        /// </summary>
        public void deleteCrmOportunidadesClase3(long idOportunidadClase3, string nombre)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = new CrmOportunidadesClase3DataBase(dataBaseAccess);
                crmOportunidadesClase3DataBase.setIDOPORTUNIDADCLASE3(idOportunidadClase3);
                crmOportunidadesClase3DataBase.setNOMBRE(nombre);
                crmOportunidadesClase3DataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes using the object's code and name, then marks the object deleted. If the delete
        /// throws, setDeleted is never reached.
        /// </summary>
        public void deleteCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3)
        {
            deleteCrmOportunidadesClase3(crmOportunidadesClase3.IdOportunidadClase3, crmOportunidadesClase3.Nombre);
            crmOportunidadesClase3.setDeleted();
        }

        /// <summary>
        /// Follows the same locking sequence as the Clase2Sub version. When the lock fails, the
        /// existence check here uses the code together with the name.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase3(CrmOportunidadesClase3 crmOportunidadesClase3, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.LOCKED_FAILED;
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = objectToObjectDataBase(crmOportunidadesClase3);
                if (crmOportunidadesClase3DataBase.Lock() == false)
                {
                    getInstance().rollbackTransaction();
                    // Example: if Lock() fails for code 7 named "X" and no row matches (7, "X"),
                    // the result is ROW_DELETED. If a row matches but could not be locked, the
                    // result is ROW_MODIFIED.
                    if (!existsCrmOportunidadesClase3(crmOportunidadesClase3.IdOportunidadClase3, crmOportunidadesClase3.Nombre))
                    {
                        lockingResult = LockingResult.ROW_DELETED;
                    }
                    else
                    {
                        lockingResult = LockingResult.ROW_MODIFIED;
                    }
                }
                else
                {
                    lockingResult = LockingResult.LOCKED_OK;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // As in the Clase2Sub lock, only a message containing "ORA-00054" becomes
                // ROW_MODIFIED. Any other OrathorException is wrapped and rethrown after the
                // rollback.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }
                else
                {
                    lockingResult = LockingResult.ROW_MODIFIED;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return lockingResult;
        }

        /// <summary>
        /// Reads Clase3 rows through readByDesc, passing searchText and rows unchanged. It shares
        /// its lowercase name with the single-record read and differs only in its parameters.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase3> readCrmOportunidadesClase3(string searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase3DataBaseContainer containerDataBase = new CrmOportunidadesClase3DataBaseContainer(dataBaseAccess);
                containerDataBase.readByDesc(searchText, rows);
                BusinessContainer<CrmOportunidadesClase3> container = new BusinessContainer<CrmOportunidadesClase3>();
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = (CrmOportunidadesClase3DataBase)enumerator.Current;
                    container.Add(objectDataBaseToObject(crmOportunidadesClase3DataBase));
                }
                return container;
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
        /// Builds a Clase3 business object from a loaded row and marks it PERSISTENT. Clase3 rows
        /// carry only a code, a name and the active flag.
        /// </summary>
        private CrmOportunidadesClase3 objectDataBaseToObject(CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase)
        {
            CrmOportunidadesClase3 crmOportunidadesClase3 = new CrmOportunidadesClase3();
            crmOportunidadesClase3.IdOportunidadClase3 = crmOportunidadesClase3DataBase.getIDOPORTUNIDADCLASE3();
            crmOportunidadesClase3.Nombre = crmOportunidadesClase3DataBase.getNOMBRE();
            // Any value other than exactly "N" reads as active, so "S" gives true and "N" gives
            // false. A null value would throw NullReferenceException from Equals, and the calling
            // method wraps it.
            crmOportunidadesClase3.Activo = (crmOportunidadesClase3DataBase.getACTIVO().Equals("N") ? false : true);
            crmOportunidadesClase3.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return crmOportunidadesClase3;
        }

        /// <summary>
        /// Builds a Clase3 row object from a business object for write, update and lock. The flag
        /// is stored as "S" or "N", matching the reverse mapping above.
        /// </summary>
        private CrmOportunidadesClase3DataBase objectToObjectDataBase(CrmOportunidadesClase3 crmOportunidadesClase3)
        {
            CrmOportunidadesClase3DataBase crmOportunidadesClase3DataBase = new CrmOportunidadesClase3DataBase(dataBaseAccess);
            crmOportunidadesClase3DataBase.setIDOPORTUNIDADCLASE3(crmOportunidadesClase3.IdOportunidadClase3);
            crmOportunidadesClase3DataBase.setNOMBRE(crmOportunidadesClase3.Nombre);
            crmOportunidadesClase3DataBase.setACTIVO(crmOportunidadesClase3.Activo ? "S" : "N");
            return crmOportunidadesClase3DataBase;
        }
        #endregion
        #region Métodos de CRMOPORTUNIDADESCLASE3SUB
        /// <summary>
        /// Obtener cantidad de registro en base al filtro
        /// </summary>
        public int CountOportunidadesClase3SubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            try
            {
                CrmOportunidadesClase3SubDataBaseContainer containerDataBase = new CrmOportunidadesClase3SubDataBaseContainer(dataBaseAccess);
                // The text filter, the clase code and the activo flag go to
                // countClase3SubFiltroAndEstado unchanged. Pass the same three values to
                // ReadCrmOportunidadesClase3SubPagination so the count matches the pages.
                return containerDataBase.countClase3SubFiltroAndEstado(searchText, clase, activo);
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
        /// Obtener registros en base a la paginado
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase3Sub> ReadCrmOportunidadesClase3SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase3SubDataBaseContainer containerDataBase = new CrmOportunidadesClase3SubDataBaseContainer(dataBaseAccess);
                // searchText, clase, activo, begin and end are handed to readClase3SubPagination
                // as they are. Each row is converted by the Clase3Sub overload of
                // objectDataBaseToObject, and an empty match yields an empty container.
                containerDataBase.readClase3SubPagination(searchText, clase, activo, begin, end);
                BusinessContainer<CrmOportunidadesClase3Sub> container = new BusinessContainer<CrmOportunidadesClase3Sub>();
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = (CrmOportunidadesClase3SubDataBase)enumerator.Current;
                    CrmOportunidadesClase3Sub crmOportunidadesClase3Sub = objectDataBaseToObject(crmOportunidadesClase3SubDataBase);
                    container.Add(crmOportunidadesClase3Sub);
                }
                return container;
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
        /// Reads Clase3Sub rows for one clase code with fixed extra arguments: an empty filter,
        /// activo true, begin 0 and end -1.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase3Sub> ReadCrmOportunidadesClase3SubActivos(long clase)
        {
            try
            {
                CrmOportunidadesClase3SubDataBaseContainer containerDataBase = new CrmOportunidadesClase3SubDataBaseContainer(dataBaseAccess);
                // These match a call to ReadCrmOportunidadesClase3SubPagination with ("", clase,
                // true, 0, -1). Only clase varies between calls.
                containerDataBase.readClase3SubPagination(string.Empty, clase, true, 0, -1);
                BusinessContainer<CrmOportunidadesClase3Sub> container = new BusinessContainer<CrmOportunidadesClase3Sub>();
                IEnumerator enumerator = containerDataBase.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = (CrmOportunidadesClase3SubDataBase)enumerator.Current;
                    CrmOportunidadesClase3Sub crmOportunidadesClase3Sub = objectDataBaseToObject(crmOportunidadesClase3SubDataBase);
                    container.Add(crmOportunidadesClase3Sub);
                }
                return container;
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
        /// Looks up a single Clase3Sub row by its two codes, codigoClase and codigo. It returns
        /// null when read() finds no row. Failures are wrapped as OrathorException like every other
        /// read.
        /// </summary>
        public CrmOportunidadesClase3Sub ReadCrmOportunidadesClase3Sub(long codigoClase, long codigo)
        {
            try
            {
                CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = new CrmOportunidadesClase3SubDataBase(dataBaseAccess);
                crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3(codigoClase);
                crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3SUB(codigo);
                if (!crmOportunidadesClase3SubDataBase.read())
                {
                    return null;
                }
                CrmOportunidadesClase3Sub crmOportunidadesClase3Sub = objectDataBaseToObject(crmOportunidadesClase3SubDataBase);
                return crmOportunidadesClase3Sub;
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
        /// Returns a new, unsaved Clase3Sub object. No database access takes place here.
        /// </summary>
        public CrmOportunidadesClase3Sub createCrmOportunidadesClase3Sub()
        {
            CrmOportunidadesClase3Sub crmOportunidadesClase3Sub = new CrmOportunidadesClase3Sub();
            return crmOportunidadesClase3Sub;
        }

        /// <summary>
        /// Checks by the composite key alone: both ids are set and no other field is assigned
        /// before exists() runs. Persistence errors come back as OrathorException.
        /// </summary>
        public Boolean existsCrmOportunidadesClase3Sub(long clase3, long subClase3)
        {
            try
            {
                CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = new CrmOportunidadesClase3SubDataBase(dataBaseAccess);
                crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3(clase3);
                crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3SUB(subClase3);
                return crmOportunidadesClase3SubDataBase.exists();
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
        #endregion
    }
}
