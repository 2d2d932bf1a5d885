/*
 * Converts between CRM opportunity classification business objects and their database row objects
 * for three entity kinds: Clase4Sub rows keyed by a Clase4 and SubClase4 pair, Clase5 rows
 * addressed by id and, in several methods, name, and Clase5Sub rows that this part only counts and
 * lists. Most public operations build a fresh row object on dataBaseAccess, set its key fields,
 * call one persistence method or container query, and map the results through the private
 * objectDataBaseToObject and objectToObjectDataBase overloads. Writes, updates and deletes run
 * inside a transaction driven through getInstance(), committed on success and rolled back on
 * exception. The lock methods also begin a transaction, but they leave it open when the lock
 * succeeds. Errors raised inside the try blocks are rethrown as OrathorException with the original
 * as inner exception, except for the lock methods' ORA-00054 case.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.CRM;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.CRM
{
    internal partial class CrmOportunidadesController : BaseController
    {
        /// <summary>
        /// Reports whether a row exists for the given Clase4 and SubClase4 pair. It sets only these
        /// two key fields on a new row object and calls exists(), so the check depends on the
        /// composite key alone. lockCrmOportunidadesClase4Sub calls this after a failed Lock() to
        /// tell a deleted row from a changed one.
        /// </summary>
        public bool existsCrmOportunidadesClase4Sub(long clase4, long subClase4)
        {
            try
            {
                CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = new CrmOportunidadesClase4SubDataBase(dataBaseAccess);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4(clase4);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4SUB(subClase4);
                return crmOportunidadesClase4SubDataBase.exists();
            }
            catch (PersistenceException pe)
            {
                // Persistence errors and all other exceptions are both rethrown as
                // OrathorException, with the message passed along and the original kept as inner
                // exception, so callers catch a single type. The PersistenceException clause has
                // to stay before the general Exception clause, because C# rejects a catch for a
                // subtype placed after a catch for its base type.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Loads one Clase4Sub by its composite key. When read() returns false there is no matching
        /// row, and the method returns null instead of throwing, so callers must test for null. A
        /// found row is mapped by objectDataBaseToObject, which also marks the result Registered.
        /// </summary>
        public CrmOportunidadesClase4Sub readCrmOportunidadesClase4Sub(long clase4, long subClase4)
        {
            try
            {
                CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = new CrmOportunidadesClase4SubDataBase(dataBaseAccess);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4(clase4);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4SUB(subClase4);
                if (!crmOportunidadesClase4SubDataBase.read())
                    return null;
                CrmOportunidadesClase4Sub oportunidadesClase4Sub = objectDataBaseToObject(crmOportunidadesClase4SubDataBase);
                return oportunidadesClase4Sub;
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
        /// Counts the Clase4Sub rows matching searchText through the container's countByFilter
        /// without loading them. It takes the same text argument as
        /// readCrmOportunidadesClase4SubByFilterPagination.
        /// </summary>
        public int countCrmOportunidadesClase4SubByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase4SubDataBaseContainer crmOportunidadesClase4SubDataBaseContainer = new CrmOportunidadesClase4SubDataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase4SubDataBaseContainer.countByFilter(searchText);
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
        /// Fills a row container with the rows matching searchText for the begin and end bounds,
        /// then maps every row to a business object in the container's enumeration order. When
        /// nothing matches, the result is an empty BusinessContainer, not null.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4Sub> readCrmOportunidadesClase4SubByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase4SubDataBaseContainer crmOportunidadesClase4SubDataBaseContainer = new CrmOportunidadesClase4SubDataBaseContainer(dataBaseAccess);
                // The container is enumerated only after this call has populated it; how begin and
                // end limit the rows is decided inside readByFilterAndPagination.
                crmOportunidadesClase4SubDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<CrmOportunidadesClase4Sub> oportunidadesClase4SubContainer = new BusinessContainer<CrmOportunidadesClase4Sub>();
                foreach (CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase in crmOportunidadesClase4SubDataBaseContainer)
                {
                    oportunidadesClase4SubContainer.Add(objectDataBaseToObject(crmOportunidadesClase4SubDataBase));
                }

                return oportunidadesClase4SubContainer;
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
        /// Saves changes to an existing Clase4Sub. The validity check runs before the try block, so
        /// an invalid object makes the method return without touching the database or raising
        /// anything. Any exception from IsValid, including a null argument, escapes without being
        /// wrapped.
        /// </summary>
        public void updateCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub)
        {
            if (isValidCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub))
            {
                try
                {
                    // The transaction opens before the conversion, so an error while building the
                    // row object still goes through the rollback path below.
                    getInstance().beginTransaction();
                    CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = objectToObjectDataBase(crmOportunidadesClase4Sub);
                    crmOportunidadesClase4SubDataBase.update();
                    getInstance().commitTransaction();
                    // The state is set only after the commit succeeds; if update or commit throws,
                    // the object keeps its previous PersistenceState.
                    crmOportunidadesClase4Sub.PersistenceState = PersistenceStateEnum.Registered;
                }
                catch (PersistenceException pe)
                {
                    // Rollback happens before the exception is wrapped, so the transaction is
                    // closed before the error leaves the controller.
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
        /// Inserts a new Clase4Sub using the keys already on the object. Unlike
        /// writeCrmOportunidadesClase5, no key is generated here, so both Clase4 and SubClase4 must
        /// be set by the caller. Validation follows the same silent-skip rule as the update method.
        /// </summary>
        public void writeCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub)
        {
            if (isValidCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = objectToObjectDataBase(crmOportunidadesClase4Sub);
                    crmOportunidadesClase4SubDataBase.write();
                    getInstance().commitTransaction();
                    crmOportunidadesClase4Sub.PersistenceState = PersistenceStateEnum.Registered;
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
        /// Delegates entirely to the object's IsValid. A null argument throws
        /// NullReferenceException here, and because update and write call this outside their try
        /// blocks, that exception is not wrapped.
        /// </summary>
        public bool isValidCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub)
        {
            return crmOportunidadesClase4Sub.IsValid();
        }

        /// <summary>
        /// Deletes by composite key in its own transaction. The row is not read first, and the
        /// method returns nothing about how many rows were affected.
        /// </summary>
        public void deleteCrmOportunidadesClase4Sub(long clase4, long subClase4)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = new CrmOportunidadesClase4SubDataBase(dataBaseAccess);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4(clase4);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4SUB(subClase4);
                crmOportunidadesClase4SubDataBase.delete();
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
        /// Deletes using the object's keys, then marks the object deleted. If the delete throws,
        /// setDeleted is never reached and the object's state is left as it was. A null argument
        /// fails at the property access outside any try, so that error is not wrapped.
        /// </summary>
        public void deleteCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub)
        {
            deleteCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub.Clase4, crmOportunidadesClase4Sub.SubClase4);
            crmOportunidadesClase4Sub.setDeleted();
        }

        /// <summary>
        /// Tries to lock the stored row that matches the object and reports the outcome as a
        /// LockingResult, instead of throwing, for the deleted, modified and busy cases.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.ExceptionError;
            try
            {
                getInstance().beginTransaction();
                // The whole object is converted, including Nombre and the Activo flag, so Lock()
                // receives every mapped field and not only the key.
                CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = objectToObjectDataBase(crmOportunidadesClase4Sub);
                if (!crmOportunidadesClase4SubDataBase.Lock())
                {
                    // When Lock() returns false, the transaction is rolled back first. A separate
                    // exists query on the same composite key then decides the outcome: no row
                    // gives ObjectDeleted, and a row that is still present gives ObjectModified.
                    getInstance().rollbackTransaction();
                    // existsCrmOportunidadesClase4Sub rethrows its failures as OrathorException,
                    // so an error here lands in the OrathorException catch below. That catch calls
                    // rollbackTransaction again and applies the ORA-00054 message test.
                    if (!existsCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub.Clase4, crmOportunidadesClase4Sub.SubClase4))
                        lockingResult = LockingResult.ObjectDeleted;
                    else
                        lockingResult = LockingResult.ObjectModified;
                }
                else
                {
                    // En Oracle el commit de un Lock no tiene ninguna funcion ya que requiere un Commit de la transacci¾n completa
                    // y la transacci¾n completa no se puede hacer ya que podrĒa haber mß objetos a medias
                    lockingResult = LockingResult.Ok;
                }
            }
            catch (PersistenceException pe)
            {
                // A persistence failure while locking is not treated as a conflict: the
                // transaction is rolled back and the error is rethrown wrapped.
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();

                // Only an OrathorException whose message contains the Oracle code ORA-00054
                // becomes ObjectModified. Any other message is wrapped again and rethrown, so
                // callers see this one case as a result value and every other case as an
                // exception.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }
                else
                {
                    lockingResult = LockingResult.ObjectModified;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            // Reached with Ok, ObjectDeleted or ObjectModified. On Ok, the transaction begun at
            // the top of the method is still open when this returns.
            return lockingResult;
        }

        /// <summary>
        /// Lists Clase4Sub rows through the container's readByDesc query, passing searchText and
        /// rows unchanged, and maps each row into a new BusinessContainer. It overloads the
        /// single-row readCrmOportunidadesClase4Sub by parameter types.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4Sub> readCrmOportunidadesClase4Sub(string searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase4SubDataBaseContainer crmOportunidadesClase4SubDataBaseContainer = new CrmOportunidadesClase4SubDataBaseContainer(dataBaseAccess);
                crmOportunidadesClase4SubDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<CrmOportunidadesClase4Sub> oportunidadesClase4Sub = new BusinessContainer<CrmOportunidadesClase4Sub>();
                foreach (CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase in crmOportunidadesClase4SubDataBaseContainer)
                {
                    oportunidadesClase4Sub.Add(objectDataBaseToObject(crmOportunidadesClase4SubDataBase));
                }

                return oportunidadesClase4Sub;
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

        // Conversi¾n 
        private CrmOportunidadesClase4Sub objectDataBaseToObject(CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase)
        {
            // Copies the keys, name and flag from a row object into a new business object and
            // marks it Registered, since every caller passes a row that read() or a container
            // query has just filled.
            CrmOportunidadesClase4Sub oportunidadesClase4Sub = new CrmOportunidadesClase4Sub();
            oportunidadesClase4Sub.Clase4 = crmOportunidadesClase4SubDataBase.getIDOPORTUNIDADCLASE4();
            oportunidadesClase4Sub.SubClase4 = crmOportunidadesClase4SubDataBase.getIDOPORTUNIDADCLASE4SUB();
            oportunidadesClase4Sub.Nombre = crmOportunidadesClase4SubDataBase.getNOMBRE();
            // Any ACTIVO value other than exactly "N" becomes true. For example, "S" gives true,
            // "N" gives false, and an unexpected "X" or lowercase "n" also reads as active. If the
            // value were null, Equals would throw inside the calling method's try and reach the
            // caller as OrathorException.
            oportunidadesClase4Sub.Activo = crmOportunidadesClase4SubDataBase.getACTIVO().Equals("N") ? false : true;

            oportunidadesClase4Sub.PersistenceState = PersistenceStateEnum.Registered;
            return oportunidadesClase4Sub;
        }

        // Conversi¾n 
        private CrmOportunidadesClase4SubDataBase objectToObjectDataBase(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub)
        {
            // Each call creates a fresh row object on dataBaseAccess, so nothing read earlier is
            // reused. Write, update and lock all start from this snapshot of the business object's
            // current values.
            CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = new CrmOportunidadesClase4SubDataBase(dataBaseAccess);
            crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4(crmOportunidadesClase4Sub.Clase4);
            crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4SUB(crmOportunidadesClase4Sub.SubClase4);
            crmOportunidadesClase4SubDataBase.setNOMBRE(crmOportunidadesClase4Sub.Nombre);
            // true is stored as "S" and false as "N", the inverse of the read mapping. A stored
            // "X", which reads as active, is therefore written back as "S".
            crmOportunidadesClase4SubDataBase.setACTIVO(crmOportunidadesClase4Sub.Activo ? "S" : "N");
            return crmOportunidadesClase4SubDataBase;
        }

        #region Oportunidades Clase5

        /// <summary>
        /// Counts Clase5 rows that match searchText and the active flag through
        /// countClase5byFiltroAndEstado. It takes the same searchText and activo pair as
        /// ReadCrmOportunidadesClase5Pagination.
        /// </summary>
        public int CountOportunidadesClase5ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                var crmOportunidadesClase5DataBaseContainer = new CrmOportunidadesClase5DataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase5DataBaseContainer.countClase5byFiltroAndEstado(searchText, activo);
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
        /// Returns the Clase5 rows filtered by text and active state for the begin and end bounds,
        /// which are passed to the container unchanged. Each row is mapped into a Registered
        /// business object.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5> ReadCrmOportunidadesClase5Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                var crmOportunidadesClase5DataBaseContainer = new CrmOportunidadesClase5DataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5DataBaseContainer.readClase5byFiltroAndEstadoPagination(searchText, activo, begin, end);

                var oportunidadesClase5Container = new BusinessContainer<CrmOportunidadesClase5>();
                foreach (CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase in crmOportunidadesClase5DataBaseContainer)
                {
                    CrmOportunidadesClase5 oportunidadesClase5 = objectDataBaseToObject(crmOportunidadesClase5DataBase);
                    oportunidadesClase5Container.Add(oportunidadesClase5);
                }

                return oportunidadesClase5Container;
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
        /// Lists active Clase5 rows by reusing the filtered query with an empty search text, activo
        /// set to true, and the fixed bounds 0 and -1 instead of values from the caller.
        /// ReadCrmOportunidadesClase5SubActivos passes the same fixed arguments to its own query.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5> ReadCrmOportunidadesClase5Activos()
        {
            try
            {
                var crmOportunidadesClase5DataBaseContainer = new CrmOportunidadesClase5DataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5DataBaseContainer.readClase5byFiltroAndEstadoPagination(String.Empty, true, 0, -1);

                var oportunidadesClase5Container = new BusinessContainer<CrmOportunidadesClase5>();
                foreach (CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase in crmOportunidadesClase5DataBaseContainer)
                {
                    CrmOportunidadesClase5 oportunidadesClase5 = objectDataBaseToObject(crmOportunidadesClase5DataBase);
                    oportunidadesClase5Container.Add(oportunidadesClase5);
                }

                return oportunidadesClase5Container;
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
        /// Reads a Clase5 by id alone: only IDOPORTUNIDADCLASE5 is set before read(). The lowercase
        /// readCrmOportunidadesClase5(long, string) overload also sets the name. Returns null when
        /// no row is found.
        /// </summary>
        public CrmOportunidadesClase5 ReadCrmOportunidadesClase5(long codigo)
        {
            try
            {
                CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = new CrmOportunidadesClase5DataBase(dataBaseAccess);
                crmOportunidadesClase5DataBase.setIDOPORTUNIDADCLASE5(codigo);
                if (!crmOportunidadesClase5DataBase.read())
                    return null;
                CrmOportunidadesClase5 oportunidadesClase5 = objectDataBaseToObject(crmOportunidadesClase5DataBase);
                return oportunidadesClase5;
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
        /// Looks up a Clase5 through readByCodeDesc, using an id parsed from text together with the
        /// given name. Returns null when nothing matches.
        /// </summary>
        public CrmOportunidadesClase5 ReadCrmOportunidadesClase5ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = new CrmOportunidadesClase5DataBase(dataBaseAccess);
                // Int64.Parse runs inside the try. "42" becomes 42, while "4a", a null codigo, or
                // a number beyond the long range throws, and the error reaches the caller as
                // OrathorException.
                crmOportunidadesClase5DataBase.setIDOPORTUNIDADCLASE5(Int64.Parse(codigo));
                crmOportunidadesClase5DataBase.setNOMBRE(descripcion);
                if (!crmOportunidadesClase5DataBase.readByCodeDesc())
                    return null;
                CrmOportunidadesClase5 oportunidadesClase5 = objectDataBaseToObject(crmOportunidadesClase5DataBase);
                return oportunidadesClase5;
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
        /// Returns a new, unsaved Clase5 without touching the database. Its PersistenceState is
        /// whatever the constructor sets, not the Registered state given to loaded rows.
        /// </summary>
        public CrmOportunidadesClase5 createCrmOportunidadesClase5()
        {
            return new CrmOportunidadesClase5();
        }

        /// <summary>
        /// Existence test with both id and name set on the row object. lockCrmOportunidadesClase5
        /// calls it with the object's current values after a failed Lock().
        /// </summary>
        public bool existsCrmOportunidadesClase5(long idOportunidadClase5, string nombre)
        {
            try
            {
                CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = new CrmOportunidadesClase5DataBase(dataBaseAccess);
                crmOportunidadesClase5DataBase.setIDOPORTUNIDADCLASE5(idOportunidadClase5);
                crmOportunidadesClase5DataBase.setNOMBRE(nombre);
                return crmOportunidadesClase5DataBase.exists();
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
        /// Works like the id-only ReadCrmOportunidadesClase5, except that the name is also set on
        /// the row object before read(). Returns null when read() finds nothing.
        /// </summary>
        public CrmOportunidadesClase5 readCrmOportunidadesClase5(long idOportunidadClase5, string nombre)
        {
            try
            {
                CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = new CrmOportunidadesClase5DataBase(dataBaseAccess);
                crmOportunidadesClase5DataBase.setIDOPORTUNIDADCLASE5(idOportunidadClase5);
                crmOportunidadesClase5DataBase.setNOMBRE(nombre);
                if (!crmOportunidadesClase5DataBase.read())
                    return null;
                CrmOportunidadesClase5 oportunidadesClase5 = objectDataBaseToObject(crmOportunidadesClase5DataBase);
                return oportunidadesClase5;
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
        /// Counts Clase5 rows that match searchText only, without the active-state argument taken
        /// by CountOportunidadesClase5ByFiltroAndEstado.
        /// </summary>
        public int countCrmOportunidadesClase5ByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase5DataBaseContainer crmOportunidadesClase5DataBaseContainer = new CrmOportunidadesClase5DataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase5DataBaseContainer.countByFilter(searchText);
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
        /// Text-only counterpart of countCrmOportunidadesClase5ByFilter for reading rows. Unlike
        /// ReadCrmOportunidadesClase5Pagination, it passes no active flag to the container.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5> readCrmOportunidadesClase5ByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase5DataBaseContainer crmOportunidadesClase5DataBaseContainer = new CrmOportunidadesClase5DataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5DataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<CrmOportunidadesClase5> oportunidadesClase5Container = new BusinessContainer<CrmOportunidadesClase5>();
                foreach (CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase in crmOportunidadesClase5DataBaseContainer)
                {
                    oportunidadesClase5Container.Add(objectDataBaseToObject(crmOportunidadesClase5DataBase));
                }

                return oportunidadesClase5Container;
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
        /// Updates an existing Clase5 under the same rules as the Clase4Sub update. An invalid
        /// object is skipped silently, the validity check runs outside the try, and the object
        /// becomes Registered only after the commit.
        /// </summary>
        public void updateCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5)
        {
            if (isValidCrmOportunidadesClase5(crmOportunidadesClase5))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = objectToObjectDataBase(crmOportunidadesClase5);
                    crmOportunidadesClase5DataBase.update();
                    getInstance().commitTransaction();
                    crmOportunidadesClase5.PersistenceState = PersistenceStateEnum.Registered;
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
        /// Creates a new row with a generated key. After a successful commit the business object's
        /// IdOportunidadClase5 is updated with the generated value.
        /// </summary>
        public void writeCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5)
        {
            if (isValidCrmOportunidadesClase5(crmOportunidadesClase5))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = objectToObjectDataBase(crmOportunidadesClase5);
                    // getNextCod() replaces the id that objectToObjectDataBase copied from the
                    // business object, so any IdOportunidadClase5 the caller set is ignored on
                    // insert. The new value is fetched inside the open transaction, before
                    // write().
                    crmOportunidadesClase5DataBase.setIDOPORTUNIDADCLASE5(crmOportunidadesClase5DataBase.getNextCod());
                    crmOportunidadesClase5DataBase.write();
                    getInstance().commitTransaction();
                    // If write or commit throws, this line is skipped and the catch runs instead,
                    // so the business object keeps its old id even though getNextCod has already
                    // been called.
                    crmOportunidadesClase5.IdOportunidadClase5 = crmOportunidadesClase5DataBase.getIDOPORTUNIDADCLASE5();
                    crmOportunidadesClase5.PersistenceState = PersistenceStateEnum.Registered;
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
        /// Same delegation as isValidCrmOportunidadesClase4Sub: the result is just the object's
        /// IsValid(), and a null argument throws outside any wrapping try.
        /// </summary>
        public bool isValidCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5)
        {
            return crmOportunidadesClase5.IsValid();
        }

        /// <summary>
        /// Deletes in its own transaction, with both id and name set on the row object. This is the
        /// same pair the exists and two-argument read methods use.
        /// </summary>
        public void deleteCrmOportunidadesClase5(long idOportunidadClase5, string nombre)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = new CrmOportunidadesClase5DataBase(dataBaseAccess);
                crmOportunidadesClase5DataBase.setIDOPORTUNIDADCLASE5(idOportunidadClase5);
                crmOportunidadesClase5DataBase.setNOMBRE(nombre);
                crmOportunidadesClase5DataBase.delete();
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
        /// Passes the object's id and Nombre to the key-based delete, and marks the object deleted
        /// only if that call returns without throwing.
        /// </summary>
        public void deleteCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5)
        {
            deleteCrmOportunidadesClase5(crmOportunidadesClase5.IdOportunidadClase5, crmOportunidadesClase5.Nombre);
            crmOportunidadesClase5.setDeleted();
        }

        /// <summary>
        /// Follows the same locking steps as lockCrmOportunidadesClase4Sub. When Lock() fails, it
        /// rolls back and runs an exists check on id and Nombre. An ORA-00054 message gives
        /// ObjectModified. When the lock succeeds, the transaction is left open.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.ExceptionError;
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = objectToObjectDataBase(crmOportunidadesClase5);
                if (!crmOportunidadesClase5DataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // The exists call wraps its own failures as OrathorException, so they fall
                    // into the OrathorException catch below rather than the general one.
                    if (!existsCrmOportunidadesClase5(crmOportunidadesClase5.IdOportunidadClase5, crmOportunidadesClase5.Nombre))
                        lockingResult = LockingResult.ObjectDeleted;
                    else
                        lockingResult = LockingResult.ObjectModified;
                }
                else
                {
                    // En Oracle el commit de un Lock no tiene ninguna funcion ya que requiere un Commit de la transacci¾n completa
                    // y la transacci¾n completa no se puede hacer ya que podrĒa haber mß objetos a medias
                    lockingResult = LockingResult.Ok;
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

                // The test looks only at the message text. Any OrathorException without ORA-00054
                // is wrapped once more and rethrown.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }
                else
                {
                    lockingResult = LockingResult.ObjectModified;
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
        /// Clase5 search matching the Clase4Sub version: searchText and rows go to readByDesc
        /// unchanged, and every returned row is mapped.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5> readCrmOportunidadesClase5(string searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase5DataBaseContainer crmOportunidadesClase5DataBaseContainer = new CrmOportunidadesClase5DataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5DataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<CrmOportunidadesClase5> oportunidadesClase5 = new BusinessContainer<CrmOportunidadesClase5>();
                foreach (CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase in crmOportunidadesClase5DataBaseContainer)
                {
                    oportunidadesClase5.Add(objectDataBaseToObject(crmOportunidadesClase5DataBase));
                }

                return oportunidadesClase5;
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

        // Conversi¾n 
        private CrmOportunidadesClase5 objectDataBaseToObject(CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase)
        {
            CrmOportunidadesClase5 oportunidadesClase5 = new CrmOportunidadesClase5();
            oportunidadesClase5.IdOportunidadClase5 = crmOportunidadesClase5DataBase.getIDOPORTUNIDADCLASE5();
            oportunidadesClase5.Nombre = crmOportunidadesClase5DataBase.getNOMBRE();
            // Same flag rule as the Clase4Sub mapping: only an exact "N" gives false, and every
            // other value reads as active.
            oportunidadesClase5.Activo = crmOportunidadesClase5DataBase.getACTIVO().Equals("N") ? false : true;

            oportunidadesClase5.PersistenceState = PersistenceStateEnum.Registered;
            return oportunidadesClase5;
        }

        // Conversi¾n 
        private CrmOportunidadesClase5DataBase objectToObjectDataBase(CrmOportunidadesClase5 crmOportunidadesClase5)
        {
            // Sets the id, name and flag from the business object. Its callers are update, lock,
            // and write, where the id is afterwards replaced by getNextCod.
            CrmOportunidadesClase5DataBase crmOportunidadesClase5DataBase = new CrmOportunidadesClase5DataBase(dataBaseAccess);
            crmOportunidadesClase5DataBase.setIDOPORTUNIDADCLASE5(crmOportunidadesClase5.IdOportunidadClase5);
            crmOportunidadesClase5DataBase.setNOMBRE(crmOportunidadesClase5.Nombre);
            crmOportunidadesClase5DataBase.setACTIVO(crmOportunidadesClase5.Activo ? "S" : "N");
            return crmOportunidadesClase5DataBase;
        }
        #endregion

        #region Oportunidades Clase 5 Sub
        /// <summary>
        /// Counts the Clase5Sub rows of one parent clase, filtered by text and active state,
        /// through countClase5SubFiltroAndEstado.
        /// </summary>
        public int CountOportunidadesClase5SubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            try
            {
                var crmOportunidadesClase5SubDataBaseContainer = new CrmOportunidadesClase5SubDataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase5SubDataBaseContainer.countClase5SubFiltroAndEstado(searchText, clase, activo);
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
        /// Returns Clase5Sub rows for the given clase, text and active flag, passing begin and end
        /// to readClase5SubPagination unchanged. Each row is mapped through the
        /// objectDataBaseToObject overload that accepts a Clase5Sub row object.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5Sub> ReadCrmOportunidadesClase5SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            try
            {
                var crmOportunidadesClase5SubDataBaseContainer = new CrmOportunidadesClase5SubDataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5SubDataBaseContainer.readClase5SubPagination(searchText, clase, activo, begin, end);

                var oportunidadesClase5SubContainer = new BusinessContainer<CrmOportunidadesClase5Sub>();
                foreach (CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase in crmOportunidadesClase5SubDataBaseContainer)
                {
                    CrmOportunidadesClase5Sub oportunidadesClase5 = objectDataBaseToObject(crmOportunidadesClase5SubDataBase);
                    oportunidadesClase5SubContainer.Add(oportunidadesClase5);
                }

                return oportunidadesClase5SubContainer;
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
        /// Lists the active Clase5Sub rows of one clase, using an empty search text and the fixed
        /// bounds 0 and -1. These are the same fixed arguments that
        /// ReadCrmOportunidadesClase5Activos uses for the parent level.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5Sub> ReadCrmOportunidadesClase5SubActivos(long clase)
        {
            try
            {
                var crmOportunidadesClase5SubDataBaseContainer = new CrmOportunidadesClase5SubDataBaseContainer(dataBaseAccess);
                crmOportunidadesClase5SubDataBaseContainer.readClase5SubPagination(String.Empty, clase, true, 0, -1);

                var oportunidadesClase5SubContainer = new BusinessContainer<CrmOportunidadesClase5Sub>();
                foreach (CrmOportunidadesClase5SubDataBase crmOportunidadesClase5SubDataBase in crmOportunidadesClase5SubDataBaseContainer)
                {
                    CrmOportunidadesClase5Sub oportunidadesClase5 = objectDataBaseToObject(crmOportunidadesClase5SubDataBase);
                    oportunidadesClase5SubContainer.Add(oportunidadesClase5);
                }

                return oportunidadesClase5SubContainer;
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
