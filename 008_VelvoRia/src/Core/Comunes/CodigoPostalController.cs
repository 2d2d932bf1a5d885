using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;

using VelvoRia.Persistence;


using VelvoRia.Persistence.Comunes;
using VelvoRia.Core.Instances;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Holds no fields of its own. Every method creates its persistence objects on the
    /// dataBaseAccess it gets from BaseController, and transactions are begun, committed and rolled
    /// back through getInstance(), so nested calls such as lockCodigoPostal calling
    /// existsCodigoPostal go through the same base members.
    /// </summary>
    internal class CodigoPostalController : BaseController
    {
        /// <summary>
        /// Passes both dependencies to BaseController. Every method below builds its row and
        /// container objects on the dataBaseAccess stored there, so all reads and writes go through
        /// that one access object.
        /// </summary>
        public CodigoPostalController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Método que crea un objeto tipo CodigoPostal
        /// </summary>
        /// <returns>CodigoPostal</returns>
        public CodigoPostal createCodigoPostal()
        {
            // Only constructs the object. Nothing is read or written, and the Id keeps whatever
            // default CodigoPostal gives it until writeCodigoPostal assigns one after a successful
            // commit.
            return new CodigoPostal();
        }

        /// <summary>
        /// Método que  comprueba la existencia de un objeto tipo CodigoPostal
        /// </summary>
        /// <param name="codigoPostal">CodigoPostal</param>
        /// <returns>True si el objeto existe</returns>
        public bool existsCodigoPostal(CodigoPostal codigoPostal)
        {
            // The check uses the Id alone, and the object's other fields play no part. A null
            // argument throws NullReferenceException here, outside any try, so that error is not
            // wrapped in OrathorException.
            return existsCodigoPostal(codigoPostal.Id);
        }

        /// <summary>
        /// Método que comprueba la existencia de un objeto en base a una clave
        /// </summary>
        /// <param name="id">Clave del objeto a comprobar</param>
        /// <returns>True si el objeto existe</returns>
        public bool existsCodigoPostal(long id)
        {
            try
            {
                // A fresh row object is used per call, and only the CPOSCOD key is set before
                // exists(), so the check is by numeric key alone.
                CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                cPostaleDataBase.setCPOSCOD(id);
                return cPostaleDataBase.exists();
            }
            catch (PersistenceException e)
            {
                // Both catch blocks wrap the error with the same message and keep the original as
                // inner exception, so anything thrown by the persistence calls reaches callers as
                // OrathorException.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Método que devuelve un objeto del tipo CodigoPostal
        /// </summary>
        /// <param name="id">Clave del objeto a devolver</param>
        /// <returns>CodigoPostal</returns>
        public CodigoPostal readCodigoPostal(long id)
        {
            try
            {
                // Looks the row up by the numeric key CPOSCOD. read() reports whether a row
                // matched and leaves its columns on the row object for mapping.
                CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                cPostaleDataBase.setCPOSCOD(id);

                // A missing row is not an error. For example, readCodigoPostal(99) with no row 99
                // returns null instead of throwing, so callers must test for null.
                if (!cPostaleDataBase.read())
                    return null;

                // The mapping marks the result Persistent, so it can be passed straight to
                // updateCodigoPostal or lockCodigoPostal.
                CodigoPostal codigoPostal = objectDataBaseToObject(cPostaleDataBase);

                return codigoPostal;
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
        /// Método que devuelve un objeto del tipo CodigoPostal
        /// </summary>
        /// <param name="cposacod">Código postal del objeto a devolver</param>
        /// <returns>CodigoPostal</returns>
        public CodigoPostal readCodigoPostal(string cposacod)
        {
            try
            {
                CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                // Same lookup pattern as the numeric overload, but keyed by the CPOSACOD text and
                // answered by read2(). Only that field is set before the read.
                cPostaleDataBase.setCPOSACOD(cposacod);



                // Again, no match gives null rather than an exception.
                if (!cPostaleDataBase.read2())
                    return null;

                CodigoPostal codigoPostal = objectDataBaseToObject(cPostaleDataBase);

                return codigoPostal;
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
        /// Método que comprueba la validez de un objeto
        /// </summary>
        /// <param name="codPostal">Objeto a comprobar</param>
        /// <returns>True si el objeto es válido</returns>
        public bool isValidCodigoPostal(CodigoPostal codPostal)
        {
            // CleanExternalErrors runs before IsValid on every call. updateCodigoPostal and
            // writeCodigoPostal both validate through here, so each of their checks starts from
            // that cleared state.
            codPostal.CleanExternalErrors();
            return codPostal.IsValid();
        }

        /// <summary>
        /// Método que actualiza un objeto
        /// </summary>
        /// <param name="codigoPostal">Objeto a actulizar</param>
        public void updateCodigoPostal(CodigoPostal codigoPostal)
        {
            // Validation happens before any transaction is opened, so an invalid object never
            // reaches the database and needs no rollback.
            if (isValidCodigoPostal(codigoPostal))
            {
                try
                {
                    // The transaction covers only this single update. The row object is rebuilt
                    // from all six mapped fields of the business object, including the key taken
                    // from Id.
                    getInstance().beginTransaction();

                    CPostaleDataBase cPostaleDataBase = objectToObjectDataBase(codigoPostal);
                    cPostaleDataBase.update();

                    getInstance().commitTransaction();
                    // Persistent is set only after commit. If the update or the commit throws, the
                    // object keeps its previous state.
                    codigoPostal.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException e)
                {
                    // The rollback comes before the rethrow, so the transaction begun above is not
                    // left open when the error reaches the caller.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
            {
                // Adds an external error with an empty field name and then throws OrathorException
                // with no message or inner exception. The reason travels on the object, not on the
                // exception.
                codigoPostal.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Método que graba un objeto
        /// </summary>
        /// <param name="codigoPostal">Objeto a grabar</param>
        public void writeCodigoPostal(CodigoPostal codigoPostal)
        {
            // Holds the value read from the sequence so that the same key can go to both the row
            // and the object after commit.
            int tempId = 0;

            if (isValidCodigoPostal(codigoPostal))
            {
                try
                {
                    getInstance().beginTransaction();

                    CPostaleDataBase cPostaleDataBase = objectToObjectDataBase(codigoPostal);
                    // The next key comes from getCodigoPostalSec, read inside the open
                    // transaction. It replaces whatever Id the object carried, which
                    // objectToObjectDataBase had just copied into the row.
                    tempId = getCodigoPostalSec();
                    // A sequence value of 0 becomes 1. For example, 0 gives key 1 and 57 gives 57.
                    // The same expression is repeated when copying the key back to the object, so
                    // the two places must change together.
                    cPostaleDataBase.setCPOSCOD(tempId == 0 ? 1 : tempId);
                    cPostaleDataBase.write();

                    getInstance().commitTransaction();
                    // Id and state are copied onto the object only after commit. If the write
                    // fails, the object keeps its old Id and state.
                    codigoPostal.Id = tempId == 0 ? 1 : tempId;
                    codigoPostal.PersistenceState = PersistenceStateEnum.Persistent;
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
            else
            {
                // Same invalid-object handling as the update path: an error on the object, then a
                // bare OrathorException.
                codigoPostal.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Método que borra un objeto de la base de datos en base a su clave
        /// </summary> 
        /// <param name="id">Clave del objeto a borrar</param>
        public void deleteCodigoPostal(long id)
        {
            try
            {
                // Deletes by key alone inside its own transaction, with no existence check first.
                // What a missing key does is left to delete().
                getInstance().beginTransaction();

                CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                cPostaleDataBase.setCPOSCOD(id);

                cPostaleDataBase.delete();

                getInstance().commitTransaction();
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

        /// <summary>
        /// Método que borra un objeto del sistema
        /// </summary>
        /// <param name="codigoPostal">Objeto a borrar</param>
        public void deleteCodigoPostal(CodigoPostal codigoPostal)
        {
            try
            {
                // setDeleted runs only when the delete did not throw, so a failed delete leaves
                // the object's persistence state as it was.
                deleteCodigoPostal(codigoPostal.Id);
                codigoPostal.setDeleted();
            }
            catch (OrathorException orathorException)
            {
                // Rethrows the exception it caught. deleteCodigoPostal(long) has already rolled
                // back and wrapped any failure before it gets here.
                throw orathorException;
            }
        }

        /// <summary>
        /// Método que devuelve la clave secuencial disponible
        /// </summary>
        /// <returns>Clave secuencial disponible</returns>
        public int getCodigoPostalSec()
        {
            try
            {
                // Delegates to the container's own getCodigoPostalSec and opens no transaction.
                // Within this class, writeCodigoPostal calls it while its transaction is open.
                CPostaleDataBaseContainer cPostaleDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                return cPostaleDataBaseContainer.getCodigoPostalSec();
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
        /// Método que cuenta los códigos postales de acuerdo con un código postal dado
        /// </summary>
        /// <param name="codigoApostal">Código postal</param>
        /// <returns>Número de códigos postales</returns>
        public int getCodigoPostalCount(string codigoApostal)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // Counts by postal code text through the container. The value comes back
                // unchanged, so 0 means no matching rows.
                return codigoPostalDataBaseContainer.getCodigoPostalCount(codigoApostal);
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
        /// Contar el número de registros con provincia y código postal
        /// </summary>
        public int countCodigoPostal(long provincia, string searchText)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // Passes provincia and searchText as given. These are the same two filters
                // readCodigoPostalPagination takes.
                return codigoPostalDataBaseContainer.count(provincia, searchText);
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
        /// Método que bloquea el registro de un código postal
        /// </summary>
        /// <param name="codigoPostal">Objeto a bloquear</param>
        /// <returns>LockingResult</returns>
        public LockingResult lockCodigoPostal(CodigoPostal codigoPostal, bool bUpdate)
        {
            // Initial value of the result. Each branch below either assigns a specific outcome or
            // throws.
            LockingResult lockResult = LockingResult.LOCK_RESULT_ERROR_LOCK;

            try
            {
                // The transaction is begun before Lock(). When the result is LOCK_RESULT_OK, this
                // method neither commits nor rolls it back, so it is still open when the method
                // returns.
                getInstance().beginTransaction();

                // The row object is built from every mapped field of the business object, not just
                // the key.
                CPostaleDataBase cPostaleDataBase = objectToObjectDataBase(codigoPostal);

                // When Lock() returns false, the transaction is rolled back first.
                // existsCodigoPostal then tells a row that is gone (OBJECT_NOT_EXISTS) from one
                // that exists but could not be locked (ALREADY_LOCK).
                if (!cPostaleDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsCodigoPostal(codigoPostal.Id))
                    {
                        lockResult = LockingResult.LOCK_RESULT_ERROR_OBJECT_NOT_EXISTS;
                    }
                    else
                    {
                        lockResult = LockingResult.LOCK_RESULT_ERROR_ALREADY_LOCK;
                    }
                }
                else
                {
                    lockResult = LockingResult.LOCK_RESULT_OK;
                }
               
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // Catches OrathorException, such as the one existsCodigoPostal throws. A message
                // containing the text ORA-00054 is turned into LOCK_RESULT_ERROR_ALREADY_LOCK
                // instead of being rethrown, and any other message is wrapped again.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    lockResult = LockingResult.LOCK_RESULT_ERROR_ALREADY_LOCK;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            // Reached only when nothing was rethrown. lockResult then holds whichever outcome was
            // assigned above.
            return lockResult;
        }

        /// <summary>
        /// Método que devuelve todos los objetos del tipo CodigoPostal que coinciden con los criterios de búsqueda 
        /// </summary>
        /// <param name="searchText">Texto de búsqueda</param>
        /// <para name="rows">Número de registros a devolver</para>
        /// <returns>CodigoPostalContainer</returns>
        public BusinessContainer<CodigoPostal> readCodigoPostal(string searchText, int rows)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // readByDesc fills the container in place with at most what it selects for
                // searchText and rows. The container is then enumerated as CPostaleDataBase rows.
                codigoPostalDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<CodigoPostal> codigoPostalContainer = new BusinessContainer<CodigoPostal>();

                // Each row becomes a new CodigoPostal marked Persistent. An empty result gives an
                // empty container, never null.
                foreach (CPostaleDataBase cPostaleDataBase in codigoPostalDataBaseContainer)
                {
                    codigoPostalContainer.Add(objectDataBaseToObject(cPostaleDataBase));
                }

                return codigoPostalContainer;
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
        /// Método que devuelve todos los objetos del tipo CodigoPostal de una provincia que coinciden con los criterios de búsqueda 
        /// </summary>
        /// <param name="provincia">Id de provincia</param>
        /// <param name="filter">Texto de búsqueda</param>
        /// <para name="rows">Número de registros a devolver</para>
        /// <returns>CodigoPostalContainer</returns>
        public BusinessContainer<CodigoPostal> readCodigoPostalProvincia(long provincia, string filter, int rows)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // Same pattern, with the province filter passed ahead of the text filter. How
                // filter and rows are applied is decided by readByProvincia.
                codigoPostalDataBaseContainer.readByProvincia(provincia, filter, rows);

                BusinessContainer<CodigoPostal> codigoPostalContainer = new BusinessContainer<CodigoPostal>();

                foreach (CPostaleDataBase cPostaleDataBase in codigoPostalDataBaseContainer)
                {
                    codigoPostalContainer.Add(objectDataBaseToObject(cPostaleDataBase));
                }

                return codigoPostalContainer;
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
        /// Método que devuelve todos los objetos del tipo CodigoPostal que coinciden con los criterios de búsqueda y están entre el rango de paginación
        /// </summary>
        /// <param name="provincia">Id de provincia</param>
        /// <param name="searchText">Texto de búsqueda</param>
        /// <param name="begin">Inicio del rango de datos a devolver</param>
        /// <param name="end">Final del rango de datos a devolver</param>
        /// <returns>CodigoPostalContainer</returns>
        public BusinessContainer<CodigoPostal> readCodigoPostalPagination(long provincia, string searchText, int begin, int end)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // begin and end are passed through unchanged. Whether they are inclusive, and
                // where counting starts, is decided by readPagination.
                codigoPostalDataBaseContainer.readPagination(provincia, searchText, begin, end);

                BusinessContainer<CodigoPostal> codigoPostalContainer = new BusinessContainer<CodigoPostal>();

                foreach (CPostaleDataBase cPostaleDataBase in codigoPostalDataBaseContainer)
                {
                    codigoPostalContainer.Add(objectDataBaseToObject(cPostaleDataBase));
                }

                return codigoPostalContainer;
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
        /// Método que devuelve lo códigos postales que coinciden con los criterios de búsqueda
        /// </summary>
        /// <param name="searchText">Texto de búsqueda</param>
        /// <para name="rows">Número de registros a devolver</para>
        /// <returns>string[][]</returns>
        public string[][] getCodigoPostalByFilter(string searchText, int rows)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // Selects the rows with readByFilter. The outer array is then sized from the
                // container's Count after that read.
                codigoPostalDataBaseContainer.readByFilter(searchText, rows);

                // One slot per row. i walks the slots in the order the container enumerates its
                // rows, so an empty read returns a zero-length array rather than null.
                string[][] result = new string[codigoPostalDataBaseContainer.Count][];
                int i = 0;

                foreach (CPostaleDataBase cPostaleDataBase in codigoPostalDataBaseContainer)
                {
                    // Five columns per row in a fixed order: 0 numeric key, 1 Poblacion, 2
                    // province key, 3 Region, 4 postal code text. Numeric keys are turned to text
                    // with ToString, and any consumer reading by position depends on this order.
                    string[] valores = new string[5];
                    valores[0] = cPostaleDataBase.getCPOSCOD().ToString();
                    valores[1] = cPostaleDataBase.getCPOSPOB();
                    valores[2] = cPostaleDataBase.getREGICOD().ToString();
                    valores[3] = cPostaleDataBase.getCPOSREG();
                    valores[4] = cPostaleDataBase.getCPOSACOD();
                    result[i] = valores;
                    i++;
                }
                return result;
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

        public string[][] getCodigoPostalByFilter(string scodpostal, string searchText, int rows)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // scodpostal is passed to readByFilter ahead of the search text. The returned rows
                // use the same five-column layout as the two-argument overload.
                codigoPostalDataBaseContainer.readByFilter(scodpostal, searchText, rows);

                string[][] result = new string[codigoPostalDataBaseContainer.Count][];
                int i = 0;

                foreach (CPostaleDataBase cPostaleDataBase in codigoPostalDataBaseContainer)
                {
                    string[] valores = new string[5];
                    valores[0] = cPostaleDataBase.getCPOSCOD().ToString();
                    valores[1] = cPostaleDataBase.getCPOSPOB();
                    valores[2] = cPostaleDataBase.getREGICOD().ToString();
                    valores[3] = cPostaleDataBase.getCPOSREG();
                    valores[4] = cPostaleDataBase.getCPOSACOD();
                    result[i] = valores;
                    i++;
                }
                return result;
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
        /// Método que devuelve todos los objetos del tipo CodigoPostal que coinciden con los criterios de búsqueda 
        /// </summary>
        /// <param name="searchText">Texto de búsqueda</param>
        /// <para name="rows">Número de registros a devolver</para>
        /// <returns>string[][]</returns>
        public string[][] getCodigoPostalByDesc(string searchText, int rows)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // Uses the same selection as readCodigoPostal(string, int) but returns the rows as
                // five-column string arrays instead of CodigoPostal objects.
                codigoPostalDataBaseContainer.readByDesc(searchText, rows);

                string[][] result = new string[codigoPostalDataBaseContainer.Count][];
                int i = 0;

                foreach (CPostaleDataBase cPostaleDataBase in codigoPostalDataBaseContainer)
                {
                    string[] valores = new string[5];
                    valores[0] = cPostaleDataBase.getCPOSCOD().ToString();
                    valores[1] = cPostaleDataBase.getCPOSPOB();
                    valores[2] = cPostaleDataBase.getREGICOD().ToString();
                    valores[3] = cPostaleDataBase.getCPOSREG();
                    valores[4] = cPostaleDataBase.getCPOSACOD();
                    result[i] = valores;
                    i++;
                }
                return result;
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
        /// Método que devuelve todas las claves de los CodigosPostales
        /// </summary> 
        /// <returns>string[][]</returns>
        public string[][] getKeysCodigoPostal()
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // Passes an empty search text and 0 rows to readByDesc. How many rows that yields
                // is decided by readByDesc.
                codigoPostalDataBaseContainer.readByDesc(string.Empty, 0);

                string[][] result = new string[codigoPostalDataBaseContainer.Count][];
                int i = 0;

                foreach (CPostaleDataBase cPostaleDataBase in codigoPostalDataBaseContainer)
                {
                    // Each row here carries a single element, the numeric key as text.
                    string[] valores = new string[1];
                    valores[0] = cPostaleDataBase.getCPOSCOD().ToString();
                    result[i] = valores;
                    i++;
                }
                return result;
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
        /// Método que convierter un objeto CPostaleDataBase en CodigoPostal
        /// </summary>
        /// <param name="cPostaleDataBase">Objeto a convertir</param>
        /// <returns>CodigoPostal</returns>
        CodigoPostal objectDataBaseToObject(CPostaleDataBase cPostaleDataBase)
        {
            // Builds a new business object from the row's current column values. The row must
            // already have been read or enumerated for these getters to carry data.
            CodigoPostal codigoPostal = new CodigoPostal();

            codigoPostal.Id = cPostaleDataBase.getCPOSCOD();
            codigoPostal.Poblacion = cPostaleDataBase.getCPOSPOB();
            codigoPostal.Provincia = cPostaleDataBase.getREGICOD();
            codigoPostal.Region = cPostaleDataBase.getCPOSREG();
            codigoPostal.CodPos = cPostaleDataBase.getCPOSACOD();
            // Only the exact string S gives true. N, any other text, or null gives false.
            codigoPostal.Automatico = cPostaleDataBase.getAutomatico() == "S";
            // Marked Persistent because the values came from a stored row.
            codigoPostal.PersistenceState = PersistenceStateEnum.Persistent;
            return codigoPostal;
        }

        /// <summary>
        /// Método que convierte un objeto CodigoPostal en CPostaleDataBase
        /// </summary>
        /// <param name="codigoPostal">Objeto a convertir</param>
        /// <returns>CPostaleDataBase</returns>
        CPostaleDataBase objectToObjectDataBase(CodigoPostal codigoPostal)
        {
            // Builds a new row object on the same dataBaseAccess. It is not read from the
            // database, so it holds only what the business object carries.
            CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);

            cPostaleDataBase.setCPOSCOD(codigoPostal.Id);
            cPostaleDataBase.setCPOSPOB(codigoPostal.Poblacion);
            cPostaleDataBase.setREGICOD(codigoPostal.Provincia);
            cPostaleDataBase.setCPOSREG(codigoPostal.Region);
            cPostaleDataBase.setCPOSACOD(codigoPostal.CodPos);
            // Writes S for true and N for false. A round trip through both mappers therefore keeps
            // the flag.
            cPostaleDataBase.setAutomatico(codigoPostal.Automatico ? "S" : "N");
            return cPostaleDataBase;
        }

        /// <summary>
        /// Método que obtiene (o crea) el codigo postal por defecto de un tipo gasto
        /// </summary>
        /// <param name="typeName">Tipo gasto</param>
        /// <returns>Codigo postal, 0 si no tiene</returns>
        public long getDefaultCodPostal(string typeName)
        {
            try
            {
                PaisDataBase paisDataBase = new PaisDataBase(this.dataBaseAccess);
                // The default country code for the type name drives everything that follows. A
                // null or empty code skips the rest and returns 0 without opening a transaction.
                string paisCod = paisDataBase.getDefaultPaisCod(typeName);
                if (!string.IsNullOrEmpty(paisCod))
                {
                    long regiCod = 0;
                    long cpostalCod = 0;
                    CPostaleDataBase cPostaleDataBase;

                    ProvinciDataBase provinciDataBase = new ProvinciDataBase(this.dataBaseAccess);
                    provinciDataBase.setPAISCOD(paisCod);
                    // Looks for an automatic province of that country, passing an empty name.
                    // REGICOD is read only when a row is found, so regiCod stays 0 otherwise.
                    if (provinciDataBase.readProvinciaAutomatica(string.Empty))
                    {
                        regiCod = provinciDataBase.getREGICOD();
                    }
                    // No automatic province was found. A new one is prepared with the next
                    // REGICOD, empty REGIDEN, ZTCOD and REGIACOD, the country code and Automatico
                    // S. It is written only later, inside the transaction.
                    if (regiCod == 0)
                    {
                        provinciDataBase = new ProvinciDataBase(this.dataBaseAccess);
                        regiCod = provinciDataBase.getNextRegiCod();
                        provinciDataBase.setREGICOD(regiCod);
                        provinciDataBase.setREGIDEN(string.Empty);
                        provinciDataBase.setZTCOD(string.Empty);
                        provinciDataBase.setREGIACOD(string.Empty);
                        provinciDataBase.setPAISCOD(paisCod);
                        provinciDataBase.setAutomatico("S");
                    }
                    else
                    {
                        // The province already exists, so nothing needs writing for it and the
                        // reference is cleared. The search moves on to an automatic postal code
                        // under that REGICOD.
                        provinciDataBase = null;
                        cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                        cPostaleDataBase.setREGICOD(regiCod);
                        if (cPostaleDataBase.readCPostalAutomatico())
                        {
                            cpostalCod = cPostaleDataBase.getCPOSCOD();
                        }
                    }
                    // cpostalCod is still 0 when the province was just prepared or has no
                    // automatic postal code. A new postal row is then built with the next CPOSCOD,
                    // empty population, Region and code text, the province key and Automatico S.
                    // For example, if province 7 exists with no automatic postal code and
                    // getNextCPosCod yields 120, then 120 is written and returned.
                    if (cpostalCod == 0)
                    {
                        cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                        cpostalCod = cPostaleDataBase.getNextCPosCod();
                        cPostaleDataBase.setCPOSCOD(cpostalCod);
                        cPostaleDataBase.setCPOSPOB(string.Empty);
                        cPostaleDataBase.setREGICOD(regiCod);
                        cPostaleDataBase.setCPOSREG(string.Empty);
                        cPostaleDataBase.setCPOSACOD(string.Empty);
                        cPostaleDataBase.setAutomatico("S");
                    }
                    else
                    {
                        // An automatic postal code was found, so no postal row is written.
                        cPostaleDataBase = null;
                    }

                    // Both next-key reads above run before this transaction begins, and only the
                    // writes are inside it. The province is written before the postal row that
                    // carries its REGICOD.
                    getInstance().beginTransaction();
                    if (provinciDataBase != null)
                    {
                        provinciDataBase.write();
                    }
                    if (cPostaleDataBase != null)
                    {
                        cPostaleDataBase.write();
                    }
                    getInstance().commitTransaction();
                    // Returns the found or newly written CPOSCOD.
                    return cpostalCod;
                }
                // No default country, so 0 tells the caller there is no default postal code.
                return 0;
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

        /// <summary>
        /// Método que obtiene la última fila del resultado de la consulta
        /// </summary>
        /// <param name="tipo">Tipo (código postal, poblacion, provincia o pais)</param>
        /// <param name="code">Valor</param>
        /// <returns>CodigoPostalInfo</returns>
        public CodigoPostalInfo readCodigoPostalInfo(string tipo, string code)
        {
            try
            {
                CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                // Stays null unless one of the cases below reads a row. A null value decides that
                // only Tipo is filled in the result.
                string[] readCodigoPostalInfo = null;
                long parseLong;

                switch (tipo)
                {
                    case "CodigoPostal":
                    case "":
                        // TryParse leaves parseLong at 0 for text that is not a number. A code
                        // like abc therefore skips the read, while 15 reads postal key 15. Values
                        // of zero or below are skipped the same way.
                        long.TryParse(code, out parseLong);
                        if(parseLong > 0)
                            readCodigoPostalInfo = cPostaleDataBase.readCodigoPostalInfoCP(parseLong);
                        break;
                    case "Poblacion":
                        readCodigoPostalInfo = cPostaleDataBase.readCodigoPostalInfoPob(code);
                        break;
                    case "Provincia":
                        // Same parse-and-skip rule, applied to the province key.
                        long.TryParse(code, out parseLong);
                        if (parseLong > 0) 
                            readCodigoPostalInfo = cPostaleDataBase.readCodigoPostalInfoProv(parseLong);
                        break;
                    case "Pais":
                        // The country is looked up by its code text, with no parsing.
                        readCodigoPostalInfo = cPostaleDataBase.readCodigoPostalInfoPais(code);
                        break;
                    // Any other tipo reads nothing and returns an info object that carries that
                    // tipo.
                    default:
                        break;
                }

                CodigoPostalInfo readCodigoPostal = new CodigoPostalInfo();
                // Normalises an empty tipo to CodigoPostal. Every other tipo, including unknown
                // ones, is kept as given.
                readCodigoPostal.Tipo = tipo != "" ? tipo : "CodigoPostal";
                // With no row, IsNew keeps its default and the other fields stay unset.
                if (readCodigoPostalInfo != null)
                {
                    // Row layout: 0 postal key, 1 postal code, 2 Poblacion, 3 province key, 4
                    // province code, 5 province name, 6 country code, 7 country name. Columns 0
                    // and 3 go through long.Parse, so a non-numeric value throws FormatException,
                    // which the general catch wraps.
                    readCodigoPostal.CodigoPostalId = long.Parse(readCodigoPostalInfo[0]);
                    // A text column that is null, empty, or made only of spaces becomes
                    // string.Empty; for example, three spaces gives empty. Other values are kept
                    // exactly as read, spaces included. Only the space character is removed for
                    // this test, so a tab-only value is kept.
                    readCodigoPostal.CodigoPostal = (!string.IsNullOrEmpty(readCodigoPostalInfo[1]) && (!readCodigoPostalInfo[1].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[1] : string.Empty);
                    readCodigoPostal.Poblacion = (!string.IsNullOrEmpty(readCodigoPostalInfo[2]) && (!readCodigoPostalInfo[2].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[2] : string.Empty);
                    readCodigoPostal.CodProvinciaId = long.Parse(readCodigoPostalInfo[3]);
                    readCodigoPostal.CodProvincia = (!string.IsNullOrEmpty(readCodigoPostalInfo[4]) && (!readCodigoPostalInfo[4].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[4] : string.Empty);
                    readCodigoPostal.NomProvincia = (!string.IsNullOrEmpty(readCodigoPostalInfo[5]) && (!readCodigoPostalInfo[5].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[5] : string.Empty);
                    readCodigoPostal.CodPais = (!string.IsNullOrEmpty(readCodigoPostalInfo[6]) && (!readCodigoPostalInfo[6].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[6] : string.Empty);
                    readCodigoPostal.NomPais = (!string.IsNullOrEmpty(readCodigoPostalInfo[7]) && (!readCodigoPostalInfo[7].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[7] : string.Empty);
                    readCodigoPostal.IsNew = false;
                }

                return readCodigoPostal;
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
        /// Método que obtiene la provincia y el país de un código de país
        /// </summary>
        /// <param name="code">Código de país</param>
        /// <returns>CodigoPostalInfo</returns>
        public CodigoPostalInfo readCodigoPostalInfoPais(string code)
        {
            try
            {
                CPostaleDataBase cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                // readCodigoPostalPaisSolo returns the single row for the country code, in the
                // same eight-column layout, or null.
                string[] readCodigoPostalInfo = cPostaleDataBase.readCodigoPostalPaisSolo(code);

                // Tipo is Pais whether or not a row is found. The assignment inside the if repeats
                // it.
                CodigoPostalInfo readCodigoPostal = new CodigoPostalInfo() { Tipo = "Pais"};
                if (readCodigoPostalInfo != null)
                {
                    readCodigoPostal.Tipo = "Pais";
                    // Same column mapping and blank-to-empty rule as readCodigoPostalInfo.
                    readCodigoPostal.CodigoPostalId = long.Parse(readCodigoPostalInfo[0]);
                    readCodigoPostal.CodigoPostal = (!string.IsNullOrEmpty(readCodigoPostalInfo[1]) && (!readCodigoPostalInfo[1].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[1] : string.Empty);
                    readCodigoPostal.Poblacion = (!string.IsNullOrEmpty(readCodigoPostalInfo[2]) && (!readCodigoPostalInfo[2].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[2] : string.Empty);
                    readCodigoPostal.CodProvinciaId = long.Parse(readCodigoPostalInfo[3]);
                    readCodigoPostal.CodProvincia = (!string.IsNullOrEmpty(readCodigoPostalInfo[4]) && (!readCodigoPostalInfo[4].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[4] : string.Empty);
                    readCodigoPostal.NomProvincia = (!string.IsNullOrEmpty(readCodigoPostalInfo[5]) && (!readCodigoPostalInfo[5].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[5] : string.Empty);
                    readCodigoPostal.CodPais = (!string.IsNullOrEmpty(readCodigoPostalInfo[6]) && (!readCodigoPostalInfo[6].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[6] : string.Empty);
                    readCodigoPostal.NomPais = (!string.IsNullOrEmpty(readCodigoPostalInfo[7]) && (!readCodigoPostalInfo[7].Replace(" ", "").Equals(string.Empty)) ? readCodigoPostalInfo[7] : string.Empty);
                    readCodigoPostal.IsNew = false;
                }

                return readCodigoPostal;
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
        /// Método que cuenta los códigos posales de acuerdo con un criterio
        /// </summary>
        /// <param name="searchText">Valor a buscar</param>
        /// <param name="tipo">Tipo de búsqueda</param>
        /// <param name="pais">código de país</param>
        /// <param name="provincia">Id de provincia</param>
        /// <returns>int</returns>
        public int CountCodigosPostalesInfoPaginacion(string tipo, string pais, long provincia, string searchText)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // The controller takes (tipo, pais, provincia, searchText), but the container call
                // takes searchText first. When changing either signature, keep the arguments in
                // the container's order.
                return codigoPostalDataBaseContainer.countCodigosPostalesInfoPaginacion(searchText, tipo, pais, provincia);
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
        /// Método que devuelve los códigos postales de acuerdo con un criterio
        /// </summary>
        /// <param name="searchText">Valor a buscar</param>
        /// <param name="tipo">Tipo de búsqueda</param>
        /// <param name="pais">código de país</param>
        /// <param name="provincia">Id de provincia</param>
        /// <param name="begin">Inicio del rango de datos a devolver</param>
        /// <param name="end">Final del rango de datos a devolver</param>
        /// <returns>BusinessContainer<CodigoPostalInfo></returns>
        public BusinessContainer<CodigoPostalInfo> ReadCodigosPostalesInfoPaginacion(string tipo, string pais, long provincia, string searchText, int begin, int end)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // Fetches a page of raw eight-column rows. Duplicates are removed below, so the
                // returned container can hold fewer entries than the rows fetched.
                List<string[]> readCodigosPostalInfo = codigoPostalDataBaseContainer.readCodigosPostalesInfoPaginacion(searchText, tipo, pais, provincia, begin, end);
                BusinessContainer<CodigoPostalInfo> codigosPostalesInfo = new BusinessContainer<CodigoPostalInfo>();
                foreach (string[] readCodigosPostal in readCodigosPostalInfo)
                {
                    CodigoPostalInfo codigoPostalInfo = new CodigoPostalInfo();
                    // Every entry carries the requested tipo, not one taken from the row.
                    codigoPostalInfo.Tipo = tipo;
                    codigoPostalInfo.CodigoPostalId = long.Parse(readCodigosPostal[0]);
                    codigoPostalInfo.CodigoPostal = (!string.IsNullOrEmpty(readCodigosPostal[1]) && (!readCodigosPostal[1].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[1] : string.Empty);
                    codigoPostalInfo.Poblacion = (!string.IsNullOrEmpty(readCodigosPostal[2]) && (!readCodigosPostal[2].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[2] : string.Empty);
                    codigoPostalInfo.CodProvinciaId = long.Parse(readCodigosPostal[3]);
                    codigoPostalInfo.CodProvincia = (!string.IsNullOrEmpty(readCodigosPostal[4]) && (!readCodigosPostal[4].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[4] : string.Empty);
                    codigoPostalInfo.NomProvincia = (!string.IsNullOrEmpty(readCodigosPostal[5]) && (!readCodigosPostal[5].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[5] : string.Empty);
                    codigoPostalInfo.CodPais = (!string.IsNullOrEmpty(readCodigosPostal[6]) && (!readCodigosPostal[6].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[6] : string.Empty);
                    codigoPostalInfo.NomPais = (!string.IsNullOrEmpty(readCodigosPostal[7]) && (!readCodigosPostal[7].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[7] : string.Empty);
                    codigoPostalInfo.IsNew = false;

                    // Each new row is compared with every entry already kept. The first match sets
                    // exists and stops the scan.
                    bool exists = false;
                    foreach (CodigoPostalInfo codigoPostalInfoSelect in codigosPostalesInfo)
                    {
                        switch (tipo)
                        {
                            // CodigoPostal: a row counts as a duplicate when it has the same
                            // postal key, and no Copy is made.
                            case "CodigoPostal":
                                exists = codigoPostalInfo.CodigoPostalId == codigoPostalInfoSelect.CodigoPostalId;
                                break;
                            // Poblacion: a duplicate has the same Poblacion text, province key and
                            // country code. When the new row has no postal code, Copy is called on
                            // the kept entry with the new row as its argument.
                            case "Poblacion":
                                if ((codigoPostalInfo.Poblacion == codigoPostalInfoSelect.Poblacion) &&
                                    (codigoPostalInfo.CodProvinciaId == codigoPostalInfoSelect.CodProvinciaId))
                                {
                                    exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                    if (exists)
                                    {
                                        if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal))
                                        {
                                            codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                        }
                                    }
                                }
                                break;
                            // Provincia: a duplicate has the same province key and country code.
                            // Copy runs only when the new row has neither a postal code nor a
                            // Poblacion.
                            case "Provincia":
                                if (codigoPostalInfo.CodProvinciaId == codigoPostalInfoSelect.CodProvinciaId)
                                {
                                    exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                    if (exists)
                                    {
                                        if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal) &&
                                            string.IsNullOrEmpty(codigoPostalInfo.Poblacion))
                                        {
                                            codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                        }
                                    }
                                }
                                break;
                            // Pais: a duplicate has the same country code. Copy runs only when the
                            // new row has no postal code, no Poblacion and no province name.
                            case "Pais":
                                exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                if (exists)
                                {
                                    if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal) &&
                                    string.IsNullOrEmpty(codigoPostalInfo.Poblacion) &&
                                    string.IsNullOrEmpty(codigoPostalInfo.NomProvincia))
                                    {
                                        codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                    }
                                }
                                break;
                            // Unknown tipo: the first comparison marks a duplicate. The list
                            // starts empty, so the first row is always added, and every later row
                            // then matches it; tipo X with three rows returns one entry.
                            default:
                                exists = true;
                                break;
                        }

                        if (exists)
                        {
                            break;
                        }
                    }
                    // A row that matched nothing is appended. Kept entries stay in the order the
                    // container returned them.
                    if (!exists)
                    {
                        codigosPostalesInfo.Add(codigoPostalInfo);
                    }
                }
                return codigosPostalesInfo;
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
        /// Método que devuelve los códigos postales de acuerdo con un criterio
        /// </summary>
        /// <param name="tipo">Tipo (código postal, poblacion, provincia o pais)</param>
        /// <param name="pais">código de país</param>
        /// <param name="provincia">Id de provincia</param>
        /// <param name="searchText">Valor a buscar</param>
        /// <param name="rows">Número de registros a devolver</param>
        /// <returns>BusinessContainer<CodigoPostalInfo></returns>
        public BusinessContainer<CodigoPostalInfo> readCodigosPostalesInfo(string tipo, string pais, long provincia, string searchText, int rows)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // The container takes searchText and rows first, then tipo, pais and provincia.
                // rows caps the raw fetch before deduplication.
                List<string[]> readCodigosPostalInfo = codigoPostalDataBaseContainer.readCodigosPostalesInfo(searchText, rows, tipo, pais, provincia);
                BusinessContainer<CodigoPostalInfo> codigosPostalesInfo = new BusinessContainer<CodigoPostalInfo>();
                foreach (string[] readCodigosPostal in readCodigosPostalInfo)
                {
                    CodigoPostalInfo codigoPostalInfo = new CodigoPostalInfo();
                    codigoPostalInfo.Tipo = tipo;
                    codigoPostalInfo.CodigoPostalId = long.Parse(readCodigosPostal[0]);
                    codigoPostalInfo.CodigoPostal = (!string.IsNullOrEmpty(readCodigosPostal[1]) && (!readCodigosPostal[1].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[1] : string.Empty);
                    codigoPostalInfo.Poblacion = (!string.IsNullOrEmpty(readCodigosPostal[2]) && (!readCodigosPostal[2].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[2] : string.Empty);
                    codigoPostalInfo.CodProvinciaId = long.Parse(readCodigosPostal[3]);
                    codigoPostalInfo.CodProvincia = (!string.IsNullOrEmpty(readCodigosPostal[4]) && (!readCodigosPostal[4].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[4] : string.Empty);
                    codigoPostalInfo.NomProvincia = (!string.IsNullOrEmpty(readCodigosPostal[5]) && (!readCodigosPostal[5].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[5] : string.Empty);
                    codigoPostalInfo.CodPais = (!string.IsNullOrEmpty(readCodigosPostal[6]) && (!readCodigosPostal[6].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[6] : string.Empty);
                    codigoPostalInfo.NomPais = (!string.IsNullOrEmpty(readCodigosPostal[7]) && (!readCodigosPostal[7].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[7] : string.Empty);
                    codigoPostalInfo.IsNew = false;

                    bool exists = false;
                    // Same duplicate rules as ReadCodigosPostalesInfoPaginacion, applied to a list
                    // capped by rows rather than to a page.
                    foreach (CodigoPostalInfo codigoPostalInfoSelect in codigosPostalesInfo)
                    {
                        switch (tipo)
                        {
                            case "CodigoPostal":
                                exists = codigoPostalInfo.CodigoPostalId == codigoPostalInfoSelect.CodigoPostalId;
                                break;
                            case "Poblacion":
                                if ((codigoPostalInfo.Poblacion == codigoPostalInfoSelect.Poblacion) &&
                                    (codigoPostalInfo.CodProvinciaId == codigoPostalInfoSelect.CodProvinciaId))
                                {
                                    exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                    if (exists)
                                    {
                                        if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal))
                                        {
                                            codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                        }
                                    }
                                }
                                break;
                            case "Provincia":
                                if (codigoPostalInfo.CodProvinciaId == codigoPostalInfoSelect.CodProvinciaId)
                                {
                                    exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                    if (exists)
                                    {
                                        if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal) &&
                                            string.IsNullOrEmpty(codigoPostalInfo.Poblacion))
                                        {
                                            codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                        }
                                    }
                                }
                                break;
                            case "Pais":
                                exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                if (exists)
                                {
                                    if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal) &&
                                    string.IsNullOrEmpty(codigoPostalInfo.Poblacion) &&
                                    string.IsNullOrEmpty(codigoPostalInfo.NomProvincia))
                                    {
                                        codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                    }
                                }
                                break;
                            default:
                                exists = true;
                                break;
                        }

                        if (exists)
                        {
                            break;
                        }
                    }
                    if (!exists)
                    {
                        codigosPostalesInfo.Add(codigoPostalInfo);
                    }
                }
                return codigosPostalesInfo;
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
        /// Método que devuelve los códigos postales de acuerdo con un criterio y un parámetro
        /// </summary>
        /// <param name="tipo">Tipo (código postal, poblacion, provincia o pais)</param>
        /// <param name="searchText">Valor a buscar</param>
        /// <param name="parameter">Parámetro de búsqueda</param>
        /// <param name="rows">Número de registros a devolver</param>
        /// <returns>BusinessContainer<CodigoPostalInfo></returns>
        public BusinessContainer<CodigoPostalInfo> readCodigosPostalesWithParameter(string tipo, string searchText, string parameter, int rows)
        {
            try
            {
                CPostaleDataBaseContainer codigoPostalDataBaseContainer = new CPostaleDataBaseContainer(this.dataBaseAccess);
                // parameter goes to the container next to searchText. How it narrows the query is
                // decided by readCodigosPostalesWithParameter.
                List<string[]> readCodigosPostalInfo = codigoPostalDataBaseContainer.readCodigosPostalesWithParameter(searchText, parameter, rows, tipo);
                BusinessContainer<CodigoPostalInfo> codigosPostalesInfo = new BusinessContainer<CodigoPostalInfo>();
                foreach (string[] readCodigosPostal in readCodigosPostalInfo)
                {
                    CodigoPostalInfo codigoPostalInfo = new CodigoPostalInfo();
                    codigoPostalInfo.Tipo = tipo;
                    codigoPostalInfo.CodigoPostalId = long.Parse(readCodigosPostal[0]);
                    codigoPostalInfo.CodigoPostal = (!string.IsNullOrEmpty(readCodigosPostal[1]) && (!readCodigosPostal[1].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[1] : string.Empty);
                    codigoPostalInfo.Poblacion = (!string.IsNullOrEmpty(readCodigosPostal[2]) && (!readCodigosPostal[2].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[2] : string.Empty);
                    codigoPostalInfo.CodProvinciaId = long.Parse(readCodigosPostal[3]);
                    codigoPostalInfo.CodProvincia = (!string.IsNullOrEmpty(readCodigosPostal[4]) && (!readCodigosPostal[4].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[4] : string.Empty);
                    codigoPostalInfo.NomProvincia = (!string.IsNullOrEmpty(readCodigosPostal[5]) && (!readCodigosPostal[5].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[5] : string.Empty);
                    codigoPostalInfo.CodPais = (!string.IsNullOrEmpty(readCodigosPostal[6]) && (!readCodigosPostal[6].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[6] : string.Empty);
                    codigoPostalInfo.NomPais = (!string.IsNullOrEmpty(readCodigosPostal[7]) && (!readCodigosPostal[7].Replace(" ", "").Equals(string.Empty)) ? readCodigosPostal[7] : string.Empty);
                    codigoPostalInfo.IsNew = false;

                    bool exists = false;
                    // Same duplicate rules again, so unknown tipo values keep only the first row
                    // here as well.
                    foreach (CodigoPostalInfo codigoPostalInfoSelect in codigosPostalesInfo)
                    {
                        switch (tipo)
                        {
                            case "CodigoPostal":
                                exists = codigoPostalInfo.CodigoPostalId == codigoPostalInfoSelect.CodigoPostalId;
                                break;
                            case "Poblacion":
                                if ((codigoPostalInfo.Poblacion == codigoPostalInfoSelect.Poblacion) &&
                                    (codigoPostalInfo.CodProvinciaId == codigoPostalInfoSelect.CodProvinciaId))
                                {
                                    exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                    if (exists)
                                    {
                                        if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal))
                                        {
                                            codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                        }
                                    }
                                }
                                break;
                            case "Provincia":
                                if (codigoPostalInfo.CodProvinciaId == codigoPostalInfoSelect.CodProvinciaId)
                                {
                                    exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                    if (exists)
                                    {
                                        if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal) &&
                                            string.IsNullOrEmpty(codigoPostalInfo.Poblacion))
                                        {
                                            codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                        }
                                    }
                                }
                                break;
                            case "Pais":
                                exists = codigoPostalInfo.CodPais == codigoPostalInfoSelect.CodPais;
                                if (exists)
                                {
                                    if (string.IsNullOrEmpty(codigoPostalInfo.CodigoPostal) &&
                                    string.IsNullOrEmpty(codigoPostalInfo.Poblacion) &&
                                    string.IsNullOrEmpty(codigoPostalInfo.NomProvincia))
                                    {
                                        codigoPostalInfoSelect.Copy(codigoPostalInfo);
                                    }
                                }
                                break;
                            default:
                                exists = true;
                                break;
                        }

                        if (exists)
                        {
                            break;
                        }
                    }
                    if (!exists)
                    {
                        codigosPostalesInfo.Add(codigoPostalInfo);
                    }
                }
                return codigosPostalesInfo;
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
        /// Resolves or creates the country, province and postal code described by the input, writes
        /// only the records it had to create or change, and returns a new CodigoPostalInfo with the
        /// resolved keys and Tipo CodigoPostal. It also fills keys and names back into the input
        /// object as it goes.
        /// </summary>
        public CodigoPostalInfo saveDataCodigoPostal(CodigoPostalInfo codigoPostalInfoCP)
        {
            try
            {
                // A null input skips everything and returns this empty object without opening a
                // transaction.
                CodigoPostalInfo codigoPostalRead = new CodigoPostalInfo();

                if (null != codigoPostalInfoCP)
                {
                    // Each of these three row objects ends up non-null only when it must be
                    // written at the end. A null reference means the record already exists or is
                    // left untouched.
                    PaisDataBase paisDataBase = null;
                    ProvinciDataBase provinciDataBase = null;
                    CPostaleDataBase cPostaleDataBase = null;
                    string wCPais = string.Empty;
                    string wCRegi = string.Empty;
                    long wRegi = 0;
                    long wCPos = 0;

                    // No country code was given, so the country is looked up by its name.
                    if (string.IsNullOrEmpty(codigoPostalInfoCP.CodPais))
                    {
                        //Si no tenemos código de país leemos por nombre país
                        paisDataBase = new PaisDataBase(dataBaseAccess);
                        if (paisDataBase.readByNomPais(codigoPostalInfoCP.NomPais))
                        {
                            // Found by name: the code is copied into both wCPais and the input,
                            // and nothing is written for the country.
                            wCPais = codigoPostalInfoCP.CodPais = paisDataBase.getPaisCod();
                            paisDataBase = null;
                        }
                        else
                        {
                            //Si no existe nos lo creamos
                            paisDataBase = new PaisDataBase(dataBaseAccess);
                            // Not found: a new country gets the next code and Automatico S. The
                            // input's CodPais stays empty on this path, which later makes the
                            // automatic province search skip.
                            wCPais = paisDataBase.getNextPaisCod();
                            paisDataBase.setPaisCod(wCPais);
                            paisDataBase.setPaisNom(codigoPostalInfoCP.NomPais);
                            paisDataBase.setPaisConNeg(string.Empty);
                            paisDataBase.setAutomatico("S");
                        }
                    }
                    else
                    {
                        //Si tenemos código de país leemos por código
                        paisDataBase = new PaisDataBase(dataBaseAccess);
                        // A code was given. If no stored country has it, the country is prepared
                        // with that code, the given name and Automatico N; otherwise the stored
                        // name wins.
                        paisDataBase.setPaisCod(codigoPostalInfoCP.CodPais);
                        if (!paisDataBase.read())
                        {
                            //Si no existe creamos con los datos
                            paisDataBase.setPaisNom(codigoPostalInfoCP.NomPais);
                            paisDataBase.setPaisConNeg(string.Empty);
                            paisDataBase.setAutomatico("N");
                        }
                        else
                        {
                            //Si existe utilizamos los datos que ya tenemos
                            codigoPostalInfoCP.NomPais = paisDataBase.getPaisNom();
                            paisDataBase = null;
                        }
                        wCPais = codigoPostalInfoCP.CodPais;
                    }
                    codigoPostalRead.CodPais = wCPais;
                    codigoPostalRead.NomPais = codigoPostalInfoCP.NomPais;

                    // CodProvinciaId below 1 means the province must be resolved. Otherwise the
                    // given key and code are used as they are, without reading the province.
                    if (codigoPostalInfoCP.CodProvinciaId < 1)
                    {
                        // Tests the input's CodPais, not wCPais. The automatic search therefore
                        // runs only when the country code was supplied or found by name.
                        if (!string.IsNullOrEmpty(codigoPostalInfoCP.CodPais))//Miro si hay una provincia automatica
                        {
                            provinciDataBase = new ProvinciDataBase(this.dataBaseAccess);
                            provinciDataBase.setPAISCOD(wCPais);
                            // An automatic province matching the name supplies only its REGICOD.
                            // wCRegi and the input's CodProvinciaId are left unchanged in that
                            // case.
                            if (provinciDataBase.readProvinciaAutomatica(codigoPostalInfoCP.NomProvincia))
                            {
                                wRegi = provinciDataBase.getREGICOD();
                            }
                        }

                        // Still no province key, so the province is looked up by country code and
                        // province name.
                        if (wRegi == 0)//Miro si hay la provincia por nombre
                        {
                            provinciDataBase = new ProvinciDataBase(this.dataBaseAccess);
                            if (provinciDataBase.readByCodPaisAndNomProv(wCPais, codigoPostalInfoCP.NomProvincia))
                            {
                                // Found by name: both the key and the code are copied into the
                                // locals and the input, and nothing is written for the province.
                                wRegi = codigoPostalInfoCP.CodProvinciaId = provinciDataBase.getREGICOD();
                                wCRegi = codigoPostalInfoCP.CodProvincia = provinciDataBase.getREGIACOD();
                                provinciDataBase = null;
                            }
                            else
                            {
                                //Si no existe nos lo creamos
                                provinciDataBase = new ProvinciDataBase(this.dataBaseAccess);
                                // Not found: a new province takes the next REGICOD. The next
                                // REGIACOD is drawn only when a name is given; an empty name
                                // leaves REGIACOD empty and produces only a new numeric key.
                                wRegi = provinciDataBase.getNextRegiCod();
                                wCRegi = !string.IsNullOrEmpty(codigoPostalInfoCP.NomProvincia) ? provinciDataBase.getNextRegiACod() : string.Empty;
                                provinciDataBase.setREGICOD(wRegi);
                                provinciDataBase.setREGIACOD(wCRegi);
                                provinciDataBase.setREGIDEN(codigoPostalInfoCP.NomProvincia);
                                provinciDataBase.setZTCOD(string.Empty);
                                provinciDataBase.setPAISCOD(wCPais);
                                provinciDataBase.setAutomatico("S");
                            }
                        }
                        else
                            provinciDataBase = null;
                    }
                    else
                    {
                        // A supplied province key and code are trusted as given. Neither is
                        // checked against the country resolved above.
                        wRegi = codigoPostalInfoCP.CodProvinciaId;
                        wCRegi = codigoPostalInfoCP.CodProvincia;
                    }
                    codigoPostalRead.CodProvinciaId = wRegi;
                    codigoPostalRead.CodProvincia = wCRegi;
                    codigoPostalRead.NomProvincia = codigoPostalInfoCP.NomProvincia;

                    // Decides between write and update at the end. It becomes true only for a
                    // postal row built here from scratch.
                    bool create = false;
                    // A postal code must be resolved when no postal key is given or when the
                    // resolved province differs from the input's. For example, a province found
                    // through the automatic search leaves the input's CodProvinciaId at 0 while
                    // wRegi is, say, 7, so this branch runs even if a postal key was passed.
                    if (codigoPostalInfoCP.CodigoPostalId < 1 || codigoPostalInfoCP.CodProvinciaId != wRegi)
                    {
                        // With a known province and no postal code text, an existing automatic
                        // record is tried first. Without a Poblacion, that is the province's
                        // automatic postal code; with one, it is an automatic record for that
                        // population.
                        if (wRegi > 0 && string.IsNullOrEmpty(codigoPostalInfoCP.CodigoPostal))
                        {
                            //Si no trae código Postal miro en datos si existe CP vacío
                            cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                            cPostaleDataBase.setREGICOD(wRegi);
                            if (string.IsNullOrEmpty(codigoPostalInfoCP.Poblacion))
                            {
                                if (cPostaleDataBase.readCPostalAutomatico())
                                {
                                    wCPos = cPostaleDataBase.getCPOSCOD();
                                }
                            }
                            else
                            {
                                cPostaleDataBase.setCPOSPOB(codigoPostalInfoCP.Poblacion);
                                if (cPostaleDataBase.readPoblacionAutomatica())
                                {
                                    wCPos = cPostaleDataBase.getCPOSCOD();
                                }
                            }
                        }
                        // Nothing found yet, so the exact pair of postal code text and Poblacion
                        // is looked up. This lookup does not pass wRegi.
                        if (wCPos == 0)
                        {
                            //Miro si existe la combinación cod.postal y nombre población
                            cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                            if (cPostaleDataBase.readByCPosACodAndPob(codigoPostalInfoCP.CodigoPostal, codigoPostalInfoCP.Poblacion))
                            {
                                // The existing record's key goes into wCPos and into the input,
                                // and nothing is written.
                                wCPos = codigoPostalInfoCP.CodigoPostalId = cPostaleDataBase.getCPOSCOD();
                                cPostaleDataBase = null;
                            }
                            else
                            {
                                //Si no existe lo creo
                                wCPos = cPostaleDataBase.getNextCPosCod();
                                cPostaleDataBase.setCPOSCOD(wCPos);
                                cPostaleDataBase.setCPOSPOB(codigoPostalInfoCP.Poblacion);
                                cPostaleDataBase.setREGICOD(wRegi);
                                cPostaleDataBase.setCPOSREG(string.Empty);
                                cPostaleDataBase.setCPOSACOD(codigoPostalInfoCP.CodigoPostal);
                                cPostaleDataBase.setAutomatico("S");
                                create = true;
                            }
                        }
                        else
                        {
                            // An automatic record was found, so no postal row is written.
                            cPostaleDataBase = null;
                        }
                    }
                    else if (!string.IsNullOrEmpty(codigoPostalInfoCP.Poblacion))
                    {
                        // A postal key was given and the province is unchanged, and a Poblacion
                        // was supplied. The stored row is read, only its Poblacion is replaced,
                        // and it is saved later with update(). wCPos is taken from the row object
                        // after read().
                        cPostaleDataBase = new CPostaleDataBase(this.dataBaseAccess);
                        cPostaleDataBase.setCPOSCOD(codigoPostalInfoCP.CodigoPostalId);
                        cPostaleDataBase.read();
                        wCPos = cPostaleDataBase.getCPOSCOD();
                        cPostaleDataBase.setCPOSPOB(codigoPostalInfoCP.Poblacion);
                    }
                    // If neither branch ran (key given, same province, no Poblacion), wCPos is
                    // still 0 and nothing is written for the postal code.
                    codigoPostalRead.CodigoPostalId = wCPos;
                    codigoPostalRead.CodigoPostal = codigoPostalInfoCP.CodigoPostal;
                    codigoPostalRead.Poblacion = codigoPostalInfoCP.Poblacion;
                    // The result always reports Tipo CodigoPostal, whatever the input's Tipo was.
                    codigoPostalRead.Tipo = "CodigoPostal";

                    // All next-code reads happened above, before the transaction. Inside it the
                    // pending records are written in the order country, province, postal code, so
                    // each is written after the one whose code it holds.
                    getInstance().beginTransaction();
                    if (paisDataBase != null)
                    {
                        paisDataBase.write();
                    }
                    if (provinciDataBase != null)
                    {
                        provinciDataBase.write();
                    }
                    if (cPostaleDataBase != null)
                    {
                        // create is true only for the freshly built row. The population-change
                        // path reuses a stored row and must therefore update it.
                        if (create)
                        {
                            cPostaleDataBase.write();
                        }
                        else
                        {
                            cPostaleDataBase.update();
                        }
                    }
                    getInstance().commitTransaction();
                }
                return codigoPostalRead;
            }
            catch (PersistenceException e)
            {
                // Rolls back the transaction begun above when a write fails, then wraps the error
                // like the other methods.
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
}
