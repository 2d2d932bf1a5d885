/*
 * Converts document range records between RangosDocumentos and its persistence row
 * NetRangosDocumentosDataBase, and offers existence checks, reads, searches, inserts, updates,
 * deletes and locking over them. A record is identified by six values together: Codigo,
 * CodigoDomiciliacion, TipoDocumento, NumeroDesde, NumeroHasta and CodigoIdentificacion. Serie and
 * UltimoNumero travel only as data. Insert, update, delete and lock run inside a transaction from
 * getInstance() and roll back on failure, while reads do not. In the insert and delete paths, a
 * persistence error flagged PropagateToUI becomes an OrathorException with
 * ActionOnCatch.DISPLAY_MESSAGE, and the insert and object-based delete also put its message on
 * the object's "Codigo" field.
 */
using System;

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
    ///  Controlador de Rangos Documentos para las clases Rangos documentos que no esta dentro de los POJOS (para getter y los setter)//
    /// </summary>

    class RangosDocumentosController : BaseController
    {

        #region constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dataBaseAccess">Objeto de acceso a la base de datos</param>
        public RangosDocumentosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }
        #endregion constructor

        #region public methods
        /// <summary>
        /// Función que desvuelve una instancia vacía de la clase RangosDocumentos
        /// </summary>
        /// <returns>Instancia de RangosDocumentos</returns>
        public RangosDocumentos createRangosDocumentos()
        {
            // Builds a plain new object and reads or stores nothing.
            return new RangosDocumentos();
        }

        /// <summary>
        /// Funcion para ver si existe un RangosDocumentos
        /// </summary>
        /// <param name="codigo">Codigo del RangosDocumentos</param>
        /// <param name="codigoDomiciliacion">CodigoDomiciliacion del RangosDocumentos</param>
        /// <param name="tipoDocumento">TipoDocumento del RangosDocumentos</param>
        /// <param name="numeroDesde">NumeroDesde del RangosDocumentos</param>
        /// <param name="numeroHasta">NumeroHasta del RangosDocumentos</param>
        /// <param name="codigoIdentificacion">CodigoIdentificacion del RangosDocumentos</param>
        /// <returns></returns>
        public bool existsRangosDocumentos(long codigo, string codigoDomiciliacion, string tipoDocumento, long numeroDesde, long numeroHasta, int codigoIdentificacion)
        {
            // All six key values are set on the lookup object, so a record that differs in any of
            // them, such as another NumeroHasta for the same Codigo, is a different record for
            // exists().
            try
            {
                NetRangosDocumentosDataBase netrangosdocumentosdatabase = new NetRangosDocumentosDataBase(dataBaseAccess);
                netrangosdocumentosdatabase.setCodigo(codigo);
                netrangosdocumentosdatabase.setCodigoDomiciliacion(codigoDomiciliacion);
                netrangosdocumentosdatabase.setTipoDocumento(tipoDocumento);
                netrangosdocumentosdatabase.setNumeroDesde(numeroDesde);
                netrangosdocumentosdatabase.setNumeroHasta(numeroHasta);
                netrangosdocumentosdatabase.setCodigoIdentificacion(codigoIdentificacion);
                return netrangosdocumentosdatabase.exists();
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
        /// Funcion que devuelve la última secuencia de un RangosDocumentos
        /// </summary>
        /// <returns></returns>
        public int getRangosDocumentosSec()
        {
            try
            {
                NetRangosDocumentosDataBaseContainer netrangosdocumentosdatabasecontainer = new NetRangosDocumentosDataBaseContainer(dataBaseAccess);
                return netrangosdocumentosdatabasecontainer.getRangosDocumentosSec();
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
        /// Funcion que devuelve un RangosDocumentos en función de sus claves primarias
        /// </summary>
        /// <param name="codigo">Codigo del RangosDocumentos</param>
        /// <param name="codigoDomiciliacion">CodigoDomiciliacion del RangosDocumentos</param>
        /// <param name="tipoDocumento">TipoDocumento del RangosDocumentos</param>
        /// <param name="numeroDesde">NumeroDesde del RangosDocumentos</param>
        /// <param name="numeroHasta">NumeroHasta del RangosDocumentos</param>
        /// <param name="codigoIdentificacion">CodigoIdentificacion del RangosDocumentos</param>
        /// <returns>Objeto RangosDocumentos</returns>
        public RangosDocumentos readRangosDocumentos(long codigo, string codigoDomiciliacion, string tipoDocumento, long numeroDesde, long numeroHasta, int codigoIdentificacion)
        {
            try
            {
                NetRangosDocumentosDataBase netrangosdocumentosdatabase = new NetRangosDocumentosDataBase(dataBaseAccess);
                netrangosdocumentosdatabase.setCodigo(codigo);
                netrangosdocumentosdatabase.setCodigoDomiciliacion(codigoDomiciliacion);
                netrangosdocumentosdatabase.setTipoDocumento(tipoDocumento);
                netrangosdocumentosdatabase.setNumeroDesde(numeroDesde);
                netrangosdocumentosdatabase.setNumeroHasta(numeroHasta);
                netrangosdocumentosdatabase.setCodigoIdentificacion(codigoIdentificacion);
                // A read() result of false gives null rather than an exception, so callers must
                // check for null.
                if (netrangosdocumentosdatabase.read() == false) return null;
                RangosDocumentos rangosdocumentos = objectDataBaseToObject(netrangosdocumentosdatabase);
                return rangosdocumentos;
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
        /// Funcion para comprobar que RangosDocumentos es valido
        /// </summary>
        /// <param name="rangosDocumentos">Objeto RangosDocumentos</param>
        /// <returns>True si es valido. False si no</returns>
        public bool isValidRangosDocumentos(RangosDocumentos rangosDocumentos)
        {
            // Unlike the province controller, earlier external errors are not cleared before
            // validation, so they stay on the object.
            return rangosDocumentos.IsValid();
        }
        /// <summary>
        /// Funcion para actualizar un RangosDocumentos
        /// </summary>
        /// <param name="rangosDocumentos">Objeto a modificar</param>
        public void updateRangosDocumentos(RangosDocumentos rangosDocumentos)
        {
            // When IsValid is false the method returns without touching the database and without
            // raising an error; the object's own validation state is the only trace.
            if (isValidRangosDocumentos(rangosDocumentos))
            {
                try
                {
                    getInstance().beginTransaction();
                    NetRangosDocumentosDataBase netrangosdocumentosdatabase = objectToObjectDataBase(rangosDocumentos);
                    netrangosdocumentosdatabase.update();
                    getInstance().commitTransaction();
                    // NotNew is set only after the commit succeeds.
                    rangosDocumentos.PersistenceState = PersistenceStateEnum.NotNew;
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
        /// Funcion para dar de alta un RangosDocumentos
        /// </summary>
        /// <param name="rangosDocumentos">Objeto a dar de alta</param>
        public void writeRangosDocumentos(RangosDocumentos rangosDocumentos)
        {
            if (isValidRangosDocumentos(rangosDocumentos))
            {
                try
                {
                    getInstance().beginTransaction();
                    // The full row, including the Codigo the caller set, is inserted as given; no
                    // sequence value is drawn here.
                    NetRangosDocumentosDataBase netrangosdocumentosdatabase = objectToObjectDataBase(rangosDocumentos);
                    netrangosdocumentosdatabase.write();
                    getInstance().commitTransaction();
                    rangosDocumentos.PersistenceState = PersistenceStateEnum.NotNew;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    // PropagateToUI decides how the caller should react. True gives
                    // DISPLAY_MESSAGE and also copies the message onto the object's "Codigo"
                    // field. False gives THROW and leaves the object without an error.
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.DISPLAY_MESSAGE : ActionOnCatch.THROW;
                    if (e.PropagateToUI)
                        rangosDocumentos.AddExternalError("Codigo", e.Message);

                    // The chosen action travels on the exception, where
                    // deleteRangosDocumentos(RangosDocumentos) reads it back as e.Action; the
                    // original exception stays as inner exception.
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    // Non-persistence errors always get the default OrathorException, with no
                    // action argument and no error on the object.
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        /// <summary>
        /// Funcion para borrar un RangosDocumentos
        /// </summary>
        /// <param name="codigo">Codigo del RangosDocumentos</param>
        /// <param name="codigoDomiciliacion">CodigoDomiciliacion del RangosDocumentos</param>
        /// <param name="tipoDocumento">TipoDocumento del RangosDocumentos</param>
        /// <param name="numeroDesde">NumeroDesde del RangosDocumentos</param>
        /// <param name="numeroHasta">NumeroHasta del RangosDocumentos</param>
        /// <param name="codigoIdentificacion">CodigoIdentificacion del RangosDocumentos</param>
        public void deleteRangosDocumentos(long codigo, string codigoDomiciliacion, string tipoDocumento, long numeroDesde, long numeroHasta, int codigoIdentificacion)
        {
            try
            {
                getInstance().beginTransaction();
                NetRangosDocumentosDataBase netrangosdocumentosdatabase = new NetRangosDocumentosDataBase(dataBaseAccess);
                netrangosdocumentosdatabase.setCodigo(codigo);
                netrangosdocumentosdatabase.setCodigoDomiciliacion(codigoDomiciliacion);
                netrangosdocumentosdatabase.setTipoDocumento(tipoDocumento);
                netrangosdocumentosdatabase.setNumeroDesde(numeroDesde);
                netrangosdocumentosdatabase.setNumeroHasta(numeroHasta);
                netrangosdocumentosdatabase.setCodigoIdentificacion(codigoIdentificacion);
                netrangosdocumentosdatabase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // The action is chosen the same way as in writeRangosDocumentos, but no external
                // error is added, because only key values are known here; the object overload adds
                // it.
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.DISPLAY_MESSAGE : ActionOnCatch.THROW;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Funcion para borrar un RangosDocumentos
        /// </summary>
        /// <param name="rangosDocumentos">Objeto borrar</param>
        public void deleteRangosDocumentos(RangosDocumentos rangosDocumentos)
        {
            try
            {
                deleteRangosDocumentos(rangosDocumentos.Codigo, rangosDocumentos.CodigoDomiciliacion, rangosDocumentos.TipoDocumento, rangosDocumentos.NumeroDesde, rangosDocumentos.NumeroHasta, rangosDocumentos.CodigoIdentificacion);
                rangosDocumentos.setDeleted();
            }
            catch (OrathorException e)
            {
                // Only errors marked DISPLAY_MESSAGE are copied onto the object, and setDeleted is
                // skipped because the delete did not complete; the exception passes on either way.
                if (e.Action == ActionOnCatch.DISPLAY_MESSAGE)
                    rangosDocumentos.AddExternalError("Codigo", e.Message);

                throw e;
            }

        }
        /// <summary>
        /// Follows the same locking protocol as ProvinciaController. It returns OK when Lock
        /// succeeds, and the transaction is then left open. It returns DELETED when the lock fails
        /// and the six-key record is gone. It returns WAIT when the record still exists, or when an
        /// OrathorException message contains ORA-00054. Other errors are wrapped and thrown.
        /// </summary>
        public LockingResult lockRangosDocumentos(RangosDocumentos rangosDocumentos, bool bUpdate)
        {
            LockingResult result = LockingResult.LOCKING_RESULT_ERROR;
            try
            {
                getInstance().beginTransaction();
                // Lock is handed a row built from the whole object, Serie and UltimoNumero
                // included, not only the six key values.
                NetRangosDocumentosDataBase netrangosdocumentosdb = objectToObjectDataBase(rangosDocumentos);
                if (!netrangosdocumentosdb.Lock())
                {
                    // The rollback comes before the existence check, so that check runs as a plain
                    // read outside the failed transaction.
                    getInstance().rollbackTransaction();
                    if (!existsRangosDocumentos(rangosDocumentos.Codigo, rangosDocumentos.CodigoDomiciliacion, rangosDocumentos.TipoDocumento, rangosDocumentos.NumeroDesde, rangosDocumentos.NumeroHasta, rangosDocumentos.CodigoIdentificacion))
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
        /// Searches by description text and turns each row, Serie and UltimoNumero included, into a
        /// RangosDocumentos marked NotNew.
        /// </summary>
        public BusinessContainer<RangosDocumentos> readRangosDocumentos(string searchText, int rows)
        {
            try
            {
                NetRangosDocumentosDataBaseContainer netrangosdocumentosdatabasecontainer = new NetRangosDocumentosDataBaseContainer(dataBaseAccess);
                netrangosdocumentosdatabasecontainer.readByDesc(searchText, rows);
                BusinessContainer<RangosDocumentos> rangosdocumentoscontainerreturn = new BusinessContainer<RangosDocumentos>();

                foreach (NetRangosDocumentosDataBase netrangosdocumentosdatabase in netrangosdocumentosdatabasecontainer)
                {
                    rangosdocumentoscontainerreturn.Add(objectDataBaseToObject(netrangosdocumentosdatabase));
                }
                return rangosdocumentoscontainerreturn;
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
        /// Builds one text row per record holding the six key columns in the order Codigo,
        /// CodigoDomiciliacion, TipoDocumento, NumeroDesde, NumeroHasta, CodigoIdentificacion. It
        /// reads them through readByDesc with an empty search text and a rows argument of 0, and
        /// leaves out Serie and UltimoNumero.
        /// </summary>
        public string[][] getKeysRangosDocumentos()
        {
            try
            {
                NetRangosDocumentosDataBaseContainer netrangosdocumentosdatabasecontainer = new NetRangosDocumentosDataBaseContainer(dataBaseAccess);
                netrangosdocumentosdatabasecontainer.readByDesc(String.Empty, 0);
                // The array is sized from Count before the loop fills it, so an empty result gives
                // an empty array, and the loop relies on exactly Count rows being enumerated.
                string[][] result = new string[netrangosdocumentosdatabasecontainer.Count][];
                int i = 0;
                foreach (NetRangosDocumentosDataBase netrangosdocumentosdb in netrangosdocumentosdatabasecontainer)
                {
                    result[i] = new string[6];
                    result[i][0] = netrangosdocumentosdb.getCodigo().ToString();
                    result[i][1] = netrangosdocumentosdb.getCodigoDomiciliacion();
                    result[i][2] = netrangosdocumentosdb.getTipoDocumento();
                    result[i][3] = netrangosdocumentosdb.getNumeroDesde().ToString();
                    result[i][4] = netrangosdocumentosdb.getNumeroHasta().ToString();
                    result[i][5] = netrangosdocumentosdb.getCodigoIdentificacion().ToString();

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
        /// Método que convierte un objeto de NetRangosDocumentosDataBase en un objeto de RangosDocumentos
        /// </summary>
        /// <param name="netrangosdocumentosDataBase">Objeto de NetRangosDocumentosDataBase</param>
        /// <returns>Objeto de RangosDocumentos</returns>
        private RangosDocumentos objectDataBaseToObject(NetRangosDocumentosDataBase netrangosdocumentosDataBase)
        {
            // Copies all eight fields, the six key values plus Serie and UltimoNumero, and marks
            // the result NotNew because it comes from a stored row.
            RangosDocumentos rangosdocumentos = new RangosDocumentos();
            rangosdocumentos.Codigo = netrangosdocumentosDataBase.getCodigo();
            rangosdocumentos.CodigoDomiciliacion = netrangosdocumentosDataBase.getCodigoDomiciliacion();
            rangosdocumentos.TipoDocumento = netrangosdocumentosDataBase.getTipoDocumento();
            rangosdocumentos.Serie = netrangosdocumentosDataBase.getSerie();
            rangosdocumentos.NumeroDesde = netrangosdocumentosDataBase.getNumeroDesde();
            rangosdocumentos.NumeroHasta = netrangosdocumentosDataBase.getNumeroHasta();
            rangosdocumentos.UltimoNumero = netrangosdocumentosDataBase.getUltimoNumero();
            rangosdocumentos.CodigoIdentificacion = netrangosdocumentosDataBase.getCodigoIdentificacion();
            rangosdocumentos.PersistenceState = PersistenceStateEnum.NotNew;
            return rangosdocumentos;
        }
        /// <summary>
        /// Método que devuelve un objeto de NetRangosDocumentosDataBase a partir de un objeto de RangosDocumentos
        /// </summary>
        /// <param name="rangosdocumentos">Objeto de RangosDocumentos</param>
        /// <returns>Objeto de NetRangosDocumentosDataBase</returns>
        private NetRangosDocumentosDataBase objectToObjectDataBase(RangosDocumentos rangosdocumentos)
        {
            // Mirrors objectDataBaseToObject field for field, so update, insert and lock send the
            // full row, UltimoNumero included, from the object's current values.
            NetRangosDocumentosDataBase netrangosdocumentosdatabase = new NetRangosDocumentosDataBase(dataBaseAccess);
            netrangosdocumentosdatabase.setCodigo(rangosdocumentos.Codigo);
            netrangosdocumentosdatabase.setCodigoDomiciliacion(rangosdocumentos.CodigoDomiciliacion);
            netrangosdocumentosdatabase.setTipoDocumento(rangosdocumentos.TipoDocumento);
            netrangosdocumentosdatabase.setSerie(rangosdocumentos.Serie);
            netrangosdocumentosdatabase.setNumeroDesde(rangosdocumentos.NumeroDesde);
            netrangosdocumentosdatabase.setNumeroHasta(rangosdocumentos.NumeroHasta);
            netrangosdocumentosdatabase.setUltimoNumero(rangosdocumentos.UltimoNumero);
            netrangosdocumentosdatabase.setCodigoIdentificacion(rangosdocumentos.CodigoIdentificacion);
            return netrangosdocumentosdatabase;
        }

        #endregion private methods
    }
}
