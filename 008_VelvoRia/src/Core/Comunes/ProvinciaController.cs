/*
 * Converts province records between the business type Provincia and its persistence row
 * ProvinciDataBase, and offers reads, searches, validation, inserts, updates, deletes and locking
 * over them. Each database call goes through a fresh ProvinciDataBase or ProvinciDataBaseContainer
 * built on the shared dataBaseAccess. Rows coming back are turned into Provincia objects by
 * objectDataBaseToObject, and writes go the other way through objectToObjectDataBase. Reads and
 * existence checks run without a transaction, while insert, update, delete and lock open one
 * through getInstance() and roll it back when something fails. Failures leave the class as
 * OrathorException carrying the original message and exception.
 */
using System;
using System.Collections.Generic;

using System.Data.OleDb;
using System.Data.SqlClient;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Core.Comunes;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// The dataBaseAccess handed to every persistence object and the getInstance() transaction
    /// owner are not declared here and are reached through BaseController, so all methods of one
    /// controller work through the same data access object and transaction owner.
    /// </summary>
    class ProvinciaController : BaseController
    {

        #region constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dataBaseAccess">Objeto de acceso a la base de datos</param>
        public ProvinciaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }
        #endregion constructor

        #region public methods
        /// <summary>
        /// Función que desvuelve una instancia vacía de la clase Provincia
        /// </summary>
        /// <returns>Instancia de Provincia</returns>
        public Provincia createProvincia()
        {
            // Builds a plain new Provincia and reads or writes nothing; its persistence state is
            // whatever the Provincia constructor sets.
            return new Provincia();
        }
        /// <summary>
        /// Funcion para ver si existe un Provincia
        /// </summary>
        /// <param name="provincia">Objeto Provincia sobre el que se realiza la búsqueda</param>
        /// <returns></returns>
        public bool existsProvincia(Provincia provincia)
        {
            // Only REGICOD is used for the check, and the other fields of the object play no part.
            // A null argument raises NullReferenceException here, outside any try block, so it is
            // not wrapped.
            return existsProvincia(provincia.REGICOD);
        }
        /// <summary>
        /// Funcion para ver si existe una provincia en un pais, dado el codigo de la provincia y del pais
        /// </summary>
        /// <returns>si exite o no</returns>
        public bool existsProvinciaEnPais(Provincia provincia)
        {
            // Checks by the pair PAISCOD and REGIACOD through existsEnPais, unlike
            // existsProvincia, which matches on the numeric REGICOD, and REGICOD is ignored here.
            try
            {
                ProvinciDataBase provincidatabase = new ProvinciDataBase(this.dataBaseAccess);
                provincidatabase.setPAISCOD(provincia.PAISCOD);
                provincidatabase.setREGIACOD(provincia.REGIACOD);
                return provincidatabase.existsEnPais();
            }
            catch (PersistenceException e)
            {
                // Persistence errors and any other exception are wrapped the same way, keeping the
                // original message and inner exception; the same pattern repeats in the methods
                // below.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Funcion para ver si existe un Provincia
        /// </summary>
        /// <param name="regicod">Codigo de la Provincia</param>
        /// <returns></returns>
        public bool existsProvincia(long regicod)
        {
            try
            {
                ProvinciDataBase provincidatabase = new ProvinciDataBase(dataBaseAccess);
                // REGICOD is the only value set on the lookup object, so exists() has nothing else
                // to match on.
                provincidatabase.setREGICOD(regicod);
                return provincidatabase.exists();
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
        /// Takes the same country code and search text as readProvinciaPagination, so a caller can
        /// get the total for those filters and then fetch one slice with begin and end.
        /// </summary>
        public int countProvincia(string codPais, string searchText)
        {
            try
            {
                ProvinciDataBaseContainer provincidatabasecontainer = new ProvinciDataBaseContainer(dataBaseAccess);
                return provincidatabasecontainer.count(codPais, searchText);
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

        public BusinessContainer<Provincia> readProvinciaPagination(string codPais, string searchText, int begin, int end)
        {
            try
            {
                ProvinciDataBaseContainer provincidatabasecontainer = new ProvinciDataBaseContainer(dataBaseAccess);
                // readPagination fills the container itself, and the container is then enumerated
                // like a collection of ProvinciDataBase rows.
                provincidatabasecontainer.readPagination(codPais, searchText, begin, end);
                BusinessContainer<Provincia> provinciacontainerreturn = new BusinessContainer<Provincia>();

                foreach (ProvinciDataBase provincidatabase in provincidatabasecontainer)
                {
                    // Each row becomes a new Provincia marked NotNew, so the returned objects are
                    // detached from the container.
                    provinciacontainerreturn.Add(objectDataBaseToObject(provincidatabase));
                }
                return provinciacontainerreturn;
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
        /// Funcion que devuelve la última secuencia de un Provincia
        /// </summary>
        /// <returns></returns>
        public int getProvinciaSec()
        {
            try
            {
                ProvinciDataBaseContainer provincidatabasecontainer = new ProvinciDataBaseContainer(dataBaseAccess);
                // writeProvincia uses this value as the new REGICOD and calls it inside its own
                // open transaction.
                return provincidatabasecontainer.getProvinciaSec();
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
        /// Funcion que devuelve un Provincia en función de sus claves primarias
        /// </summary>
        /// <param name="regicod">Codigo de la Provincia</param>
        /// <returns>Objeto Provincia</returns>
        public Provincia readProvincia(long regicod)
        {
            try
            {
                ProvinciDataBase provincidatabase = new ProvinciDataBase(dataBaseAccess);
                provincidatabase.setREGICOD(regicod);
                // A missing row gives null rather than an exception, so callers must check for
                // null.
                if (!provincidatabase.read()) return null;
                Provincia provincia = objectDataBaseToObject(provincidatabase);
                return provincia;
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
        /// Función que devuelve un Provincia en función del códgio
        /// </summary>
        /// <param name="regiacod">Código de la provincia</param>
        /// <returns>Objeto Provincia</returns>
        public Provincia readProvincia(string regiacod)
        {
            try
            {
                ProvinciDataBase provincidatabase = new ProvinciDataBase(dataBaseAccess);
                // Looks up by the text code REGIACOD through read2 instead of read; REGICOD stays
                // unset on the lookup object.
                provincidatabase.setREGIACOD(regiacod);
                if (!provincidatabase.read2()) return null;
                Provincia provincia = objectDataBaseToObject(provincidatabase);
                return provincia;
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
        /// Funcion para comprobar que Provincia es valido
        /// </summary>
        /// <param name="provincia">Objeto Provincia</param>
        /// <returns>True si es valido. False si no</returns>
        public bool isValidProvincia(Provincia provincia)
        {
            // External errors are cleared first, including the "Objeto inválido" error that
            // updateProvincia and writeProvincia add on a failed attempt, before the object
            // validates itself.
            provincia.CleanExternalErrors();
            return provincia.IsValid();
        }
        /// <summary>
        /// Funcion para actualizar un Provincia
        /// </summary>
        /// <param name="provincia">Objeto a modificar</param>
        public void updateProvincia(Provincia provincia)
        {
            // Validation runs before any transaction is opened, so an invalid object never reaches
            // the database.
            if (isValidProvincia(provincia))
            {
                try
                {
                    getInstance().beginTransaction();
                    // The whole row, REGICOD included, is taken from the object, so REGICOD must
                    // already identify the province to change.
                    ProvinciDataBase provincidatabase = objectToObjectDataBase(provincia);
                    provincidatabase.update();
                    getInstance().commitTransaction();
                    // The object is marked NotNew only after the commit succeeds; on failure it
                    // keeps its previous state.
                    provincia.PersistenceState = PersistenceStateEnum.NotNew;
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
                // An empty field name attaches the error to the object as a whole. The exception
                // thrown next has no message or inner exception, so the reason is read from the
                // object's errors.
                provincia.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }
        /// <summary>
        /// Funcion para dar de alta un Provincia
        /// </summary>
        /// <param name="provincia">Objeto a dar de alta</param>
        public void writeProvincia(Provincia provincia)
        {
            int secuencia = 0;
            if (isValidProvincia(provincia))
            {
                try
                {
                    getInstance().beginTransaction();
                    ProvinciDataBase provincidatabase = objectToObjectDataBase(provincia);
                    // A failure in getProvinciaSec arrives as OrathorException, which the general
                    // catch below rolls back and wraps again.
                    secuencia = getProvinciaSec();
                    // A sequence value of 0 becomes code 1, and any other value is used as is: 0
                    // gives REGICOD 1, 57 gives REGICOD 57. Only the stored row gets this code;
                    // the REGICOD of the passed Provincia is not changed.
                    provincidatabase.setREGICOD((secuencia == 0) ? 1 : secuencia);
                    provincidatabase.write();
                    getInstance().commitTransaction();
                    // As in updateProvincia, the state changes only once the commit has gone
                    // through.
                    provincia.PersistenceState = PersistenceStateEnum.NotNew;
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
                provincia.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }
        /// <summary>
        /// Funcion para borrar un Provincia
        /// </summary>
        /// <param name="regicod">Codigo de la Provincia</param>
        public void deleteProvincia(long regicod)
        {
            try
            {
                // The delete runs in its own transaction and matches on REGICOD alone; any error
                // rolls it back before being wrapped.
                getInstance().beginTransaction();
                ProvinciDataBase provincidatabase = new ProvinciDataBase(dataBaseAccess);
                provincidatabase.setREGICOD(regicod);
                provincidatabase.delete();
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
        /// Funcion para borrar un Provincia
        /// </summary>
        /// <param name="provincia">Objeto borrar</param>
        public void deleteProvincia(Provincia provincia)
        {
            try
            {
                // setDeleted is reached only when the delete committed. An OrathorException from
                // the delete passes on unchanged, and the object keeps its state.
                deleteProvincia(provincia.REGICOD);
                provincia.setDeleted();
            }
            catch (OrathorException e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Tries to lock the row described by provincias and reports the outcome as a LockingResult
        /// instead of throwing in the common cases: OK when Lock succeeds, DELETED when it fails
        /// and the REGICOD no longer exists, WAIT when it fails but the row is still there.
        /// </summary>
        public LockingResult lockProvincia(Provincia provincias, bool bUpdate)
        {
            LockingResult result = LockingResult.LOCKING_RESULT_ERROR;
            try
            {
                // On success the transaction begun here is not committed, so whatever Lock
                // acquired stays held until a later commit or rollback through getInstance().
                getInstance().beginTransaction();
                ProvinciDataBase provinciadb = objectToObjectDataBase(provincias);
                if (!provinciadb.Lock())
                {
                    // The rollback comes before the existence check, so that check runs as a plain
                    // read outside the failed transaction.
                    getInstance().rollbackTransaction();
                    if (!existsProvincia(provincias.REGICOD))
                        result = LockingResult.LOCKING_RESULT_DELETED;
                    else
                        result = LockingResult.LOCKING_RESULT_WAIT;

                }
                else
                    result = LockingResult.LOCKING_RESULT_OK;
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                if(!e.Message.Contains("ORA-00054"))
                    throw new OrathorException(e.Message, e);
                else
                    result = LockingResult.LOCKING_RESULT_WAIT;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return result;
        }

        /// <summary>
        /// Reads the provinces of one country filtered by searchText. row is passed straight to
        /// readByPais, which decides what it means.
        /// </summary>
        public BusinessContainer<Provincia> readProvinciaPais(string codigoPais, string searchText, int row)
        {
            try
            {
                ProvinciDataBaseContainer provincidatabasecontainer = new ProvinciDataBaseContainer(dataBaseAccess);
                provincidatabasecontainer.readByPais(codigoPais, searchText, row);
                BusinessContainer<Provincia> provinciacontainerreturn = new BusinessContainer<Provincia>();

                foreach (ProvinciDataBase provincidatabase in provincidatabasecontainer)
                {
                    provinciacontainerreturn.Add(objectDataBaseToObject(provincidatabase));
                }
                return provinciacontainerreturn;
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
        /// Same conversion loop as readProvinciaPagination, but it filters by description text only
        /// and passes rows on to readByDesc.
        /// </summary>
        public BusinessContainer<Provincia> readProvincia(string searchText, int rows)
        {
            try
            {
                ProvinciDataBaseContainer provincidatabasecontainer = new ProvinciDataBaseContainer(dataBaseAccess);
                provincidatabasecontainer.readByDesc(searchText, rows);
                BusinessContainer<Provincia> provinciacontainerreturn = new BusinessContainer<Provincia>();

                foreach (ProvinciDataBase provincidatabase in provincidatabasecontainer)
                {
                    provinciacontainerreturn.Add(objectDataBaseToObject(provincidatabase));
                }
                return provinciacontainerreturn;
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
        /// Runs the same search as readProvincia(string, int) but returns plain text rows instead
        /// of Provincia objects, each with five columns in the order REGICOD, REGIDEN, ZTCOD,
        /// REGIACOD, PAISCOD.
        /// </summary>
        public string[][] getProvinciaByDesc(string searchText, int rows)
        {
            try
            {
                ProvinciDataBaseContainer provincidatabasecontainer = new ProvinciDataBaseContainer(dataBaseAccess);
                provincidatabasecontainer.readByDesc(searchText, rows);
                // The outer array is sized from Count before the loop, so the loop relies on the
                // container yielding exactly Count rows. An empty result gives an empty array, not
                // null.
                string[][] result = new string[provincidatabasecontainer.Count][];
                int i = 0;
                foreach (ProvinciDataBase provinciadb in provincidatabasecontainer)
                {
                    result[i] = new string[5];
                    result[i][0] = provinciadb.getREGICOD().ToString();
                    result[i][1] = provinciadb.getREGIDEN();
                    result[i][2] = provinciadb.getZTCOD();
                    result[i][3] = provinciadb.getREGIACOD();
                    result[i][4] = provinciadb.getPAISCOD();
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
        /// Builds one single-column text row per province, holding REGICOD, from readByDesc with an
        /// empty search text and a rows argument of 0.
        /// </summary>
        public string[][] getKeysProvincia()
        {
            try
            {
                ProvinciDataBaseContainer provincidatabasecontainer = new ProvinciDataBaseContainer(dataBaseAccess);
                provincidatabasecontainer.readByDesc(String.Empty, 0);
                string[][] result = new string[provincidatabasecontainer.Count][];
                int i = 0;
                foreach (ProvinciDataBase provinciadb in provincidatabasecontainer)
                {
                    result[i] = new string[1];
                    result[i][0] = provinciadb.getREGICOD().ToString();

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

        #endregion public methods
        #region private methods

        /// <summary>
        /// Método que convierte un objeto de ProvinciDataBase en un objeto de Provincia
        /// </summary>
        /// <param name="provinciDataBase">Objeto de ProvinciDataBase</param>
        /// <returns>Objeto de Provincia</returns>
        private Provincia objectDataBaseToObject(ProvinciDataBase provinciDataBase)
        {
            Provincia provincia = new Provincia();
            provincia.REGICOD = provinciDataBase.getREGICOD();
            provincia.REGIDEN = provinciDataBase.getREGIDEN();
            provincia.ZTCOD = provinciDataBase.getZTCOD();
            provincia.REGIACOD = provinciDataBase.getREGIACOD();
            provincia.PAISCOD = provinciDataBase.getPAISCOD();
            // Only the exact string "S" maps to true; "N", null or any other value gives false.
            provincia.Automatico = (provinciDataBase.getAutomatico() == "S") ? true : false;

            // Every object built from a stored row is marked NotNew.
            provincia.PersistenceState = PersistenceStateEnum.NotNew;
            return provincia;
        }
        /// <summary>
        /// Método que devuelve un objeto de ProvinciDataBase a partir de un objeto de Provincia
        /// </summary>
        /// <param name="provincia">Objeto de Provincia</param>
        /// <returns>Objeto de ProvinciDataBase</returns>
        private ProvinciDataBase objectToObjectDataBase(Provincia provincia)
        {
            ProvinciDataBase provincidatabase = new ProvinciDataBase(dataBaseAccess);
            provincidatabase.setREGICOD(provincia.REGICOD);
            provincidatabase.setREGIDEN(provincia.REGIDEN);
            provincidatabase.setZTCOD(provincia.ZTCOD);
            provincidatabase.setREGIACOD(provincia.REGIACOD);
            provincidatabase.setPAISCOD(provincia.PAISCOD);
            // The flag is always stored as "S" or "N", which objectDataBaseToObject reads back as
            // true or false.
            provincidatabase.setAutomatico((provincia.Automatico) ? "S" : "N");
            return provincidatabase;
        }
        #endregion private methods
        #region Métodos añadidos a mano

        /// <summary>
        /// Método que devuelve un container con las nuevas Provincias del contenedor que recibe como parametro
        /// </summary>
        /// <param name="provincias">Comtainer con las Provincias para ver cuales ya existen como nuevas</param>
        /// <returns>Container con las Provincias que se pueden guardar</returns>
        public BusinessContainer<Provincia> getRegiCodProvinciasNuevas(BusinessContainer<Provincia> provincias)
        {
            try
            {
                if (provincias.Count > 0)
                {
                    List<string> listaProvincias = new List<string>();
                    foreach (Provincia proTemporal in provincias)
                        listaProvincias.Add(proTemporal.REGIACOD);
                    ProvinciDataBaseContainer provinciasBD = new ProvinciDataBaseContainer(dataBaseAccess);
                    provinciasBD.getRegiCodProvinciasNuevas(provincias[0].PAISCOD, listaProvincias);
                    BusinessContainer<Provincia> provinciasReturn = new BusinessContainer<Provincia>();
                    foreach (ProvinciDataBase provinciadb in provinciasBD)
                    {
                        provinciasReturn.Add(objectDataBaseToObject(provinciadb));
                    }
                    return provinciasReturn;
                }
                else
                {
                    // An empty input returns an empty container without any database access.
                    return new BusinessContainer<Provincia>();
                }

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion
    }
}
