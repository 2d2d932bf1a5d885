using System;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Promotora;
using VelvoRia.Persistence.ImputacionCostos;
using VelvoRia.Core.Promotora;
using VelvoRia.Utils.Enums;



namespace VelvoRia.Core.Promotora {
    /**  
    * Class PromotoraController. Clase manejadora de la proxima entidad
    */  
    partial class PromotoraController : BaseController {
        #region Presupuesto Obra

        /// <summary>
        /// Records billing data in a single transaction: product groups, then product prices, then
        /// cost lines. Any exception rolls back all three steps and is rethrown as a
        /// OrathorException, so nothing is half-saved.
        /// </summary>
        public void GenenerarDatosFacturacion(string[][] sDatosProd, string[][] sDatosGastos, DateTime dFecha)
        {
            try
            {
                getInstance().beginTransaction();

                IbisDataBaseContainer ibisIbisDataBaseContainer = new IbisDataBaseContainer(base.dataBaseAccess);
                string sIndmas = "";
                string sIncdab = "";
                string sInclav = "";
                decimal dPrecio = 0;

                // Each row of sDatosProd is read as [0] development code, [1] product group, [2]
                // product code, [3] price. The first loop uses only the first two columns.
                foreach (string[] fila in sDatosProd)
                {
                    
                    // A group is checked only when the group value differs from the previous row's
                    // value. Rows should therefore arrive grouped by fila[1]. A value that comes
                    // back after another one is checked again, and the count test stops it being
                    // written twice.
                    if (sIndmas != fila[1])
                    {
                        sIncdab = fila[0];
                        sIndmas = fila[1];
                        // A group row is written only when the count for this code/group pair is
                        // 0. Existing groups are left untouched.
                        if (ibisIbisDataBaseContainer.getConjuntoProductos(sIncdab, sIndmas) == 0)
                        {
                            IbisDataBase ibisIbisDataBase = new IbisDataBase(base.dataBaseAccess);
                            ibisIbisDataBase.setIBIPROM(sIncdab);
                            ibisIbisDataBase.setIBICOM("COM");
                            ibisIbisDataBase.setIBITIPPROD(sIndmas);
                            ibisIbisDataBase.write();
                        }
                    }
                }



                Ibis1DataBaseContainer ibis1DataContainer = new Ibis1DataBaseContainer(base.dataBaseAccess);

                // Second pass over the same rows. It runs after every group exists, so each price
                // row is written under a group created above or already present.
                foreach (string[] fila in sDatosProd)
                {
                    Ibis1DataBase ibis1DataBase = new Ibis1DataBase(base.dataBaseAccess);

                    sIncdab = fila[0];
                    sIndmas = fila[1];
                    sInclav = fila[2];
                    // Convert.ToDecimal parses with the current culture. For example, "1234,50"
                    // gives 1234.50 under a comma-decimal culture but fails or misreads under
                    // others. Any parse failure rolls back the whole billing run.
                    dPrecio = Convert.ToDecimal(fila[3]);
                    // A new price row starts with previous price 0 and the given price as current.
                    // An existing row has its current price moved into the previous slot before
                    // the new one is set. Example: current 100, new 120 becomes previous 100,
                    // current 120.
                    if (ibis1DataContainer.getConjuntoProductosDetalle(sIncdab, sInclav, sIndmas) == 0)
                    {
                        ibis1DataBase.setIBIPROM(sIncdab);
                        ibis1DataBase.setIBICOM("COM") ;
                        ibis1DataBase.setIBITIPPROD(sIndmas);
                        ibis1DataBase.setIBIPROD(sInclav);
                        ibis1DataBase.setIBIFECCAM(dFecha);
                        ibis1DataBase.setIBIPREANT(0);
                        ibis1DataBase.setIBIPREACT(dPrecio);
                        ibis1DataBase.setIBIPERCOB("M");
                        // This date is parsed from a fixed string on each write. Both the insert
                        // and the update branch set the same value.
                        ibis1DataBase.setIBIFECIP(DateTime.Parse("01/01/0001"));
                        ibis1DataBase.write();
                    }
                    else
                    {
                        ibis1DataBase.setIBIPROM(sIncdab);
                        ibis1DataBase.setIBICOM("COM");
                        ibis1DataBase.setIBITIPPROD(sIndmas);
                        ibis1DataBase.setIBIPROD(sInclav);
                        // If the row was counted but cannot be read by its key, it is skipped
                        // without error. Its price is not changed.
                        if (ibis1DataBase.read())
                        {
                            ibis1DataBase.setIBIFECCAM(dFecha);
                            // This must run before setIBIPREACT, or the old current price would be
                            // lost and the previous price would equal the new one.
                            ibis1DataBase.setIBIPREANT(ibis1DataBase.getIBIPREACT());
                            ibis1DataBase.setIBIPREACT(dPrecio);
                            ibis1DataBase.setIBIPERCOB("M");
                            ibis1DataBase.setIBIFECIP(DateTime.Parse("01/01/0001"));
                            ibis1DataBase.update();
                        }

                    }
                }

                string sEMIBCOD = string.Empty;
                string sFCGALBFAC = string.Empty;
                int nPRRCOD = 0;
                string sFCGNRO = string.Empty;
                DateTime dFCGFEC = DateTime.MinValue;
                int nFCGLCON = 0;
                // Each row of sDatosGastos is read as [0] EMIBCOD, [1] FCGALBFAC, [2] PRRCOD
                // (integer), [3] FCGNRO, [4] FCGFEC (date), [5] FCGLCON (integer). These six
                // values form the lookup key for the cost line.
                foreach (string[] fila in sDatosGastos)
                {
                    sEMIBCOD = fila[0];
                    sFCGALBFAC = fila[1];
                    nPRRCOD = Convert.ToInt32(fila[2]);
                    sFCGNRO = fila[3];
                    // Convert.ToDateTime and Convert.ToInt32 follow the current culture. A bad
                    // value throws and rolls back the prices and groups already written in this
                    // call.
                    dFCGFEC = Convert.ToDateTime(fila[4]);
                    nFCGLCON = Convert.ToInt32(fila[5]);

                    CosfaolDataBase cosfaolDataBase = new CosfaolDataBase(base.dataBaseAccess);
                    cosfaolDataBase.setEMIBCOD(sEMIBCOD);
                    cosfaolDataBase.setFCGALBFAC(sFCGALBFAC);
                    cosfaolDataBase.setPRRCOD(nPRRCOD);
                    cosfaolDataBase.setFCGNRO(sFCGNRO);
                    cosfaolDataBase.setFCGFEC(dFCGFEC);
                    cosfaolDataBase.setFCGLCON(nFCGLCON);

                    // Only cost lines that already exist are flagged with "S". Keys that match no
                    // row are ignored without error.
                    if (cosfaolDataBase.read())
                    {
                        cosfaolDataBase.setFCGLFACT("S");
                        cosfaolDataBase.update();
                    }
                }
                
                // The commit happens only after all three loops have finished. If both arrays are
                // empty, the transaction commits with no changes.
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion

        #region Product - Fechadas o Abiertas - Obra Nueva 
        /// <summary>
        /// Unlike most methods here, the three reserve-price getters do not wrap exceptions.
        /// Persistence errors reach the caller unchanged.
        /// </summary>
        public decimal getPrecioVentaReserva(string codProducto)
        {
            decimal nPrecio = 0;

            // I try to read the Prduct.
            ProductoDataBase productoDataBase = new ProductoDataBase(base.dataBaseAccess);
            nPrecio = productoDataBase.getPrecioVentaReserva(codProducto);

            return nPrecio;
        }

        public decimal getPrecioBaseReserva(string codProducto)
        {
            decimal nPrecio = 0;

            // I try to read the Prduct.
            ProductoDataBase productoDataBase = new ProductoDataBase(base.dataBaseAccess);
            nPrecio = productoDataBase.getPrecioBaseReserva(codProducto);

            return nPrecio;
        }

        public decimal getHipotecaReserva(string codProducto)
        {
            decimal nPrecio = 0;

            // I try to read the Prduct.
            ProductoDataBase productoDataBase = new ProductoDataBase(base.dataBaseAccess);
            nPrecio = productoDataBase.getHipotecaReserva(codProducto);

            return nPrecio;
        }

        #endregion 

        #region ArchivoProducto

        /// <summary>
        /// Create Method for ArchivoProducto
        /// </summary>
        /// <returns>ArchivoProducto</returns>
        public ArchivoProducto createArchivoProducto()
        {
            return new ArchivoProducto();
        }

        public bool existsArchivoProducto(long idArchivo, string codProducto, string tipoArchivo)
        {
            bool bExists;
            try
            {
                // Get the Data Access component of the current Data Base flavor.
                Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = new Net08ProductosArchivosDataBase(base.dataBaseAccess);
                net08ProductosArchivosDataBase.setPRODUCTOARCHIVOCODIGO(idArchivo);
                net08ProductosArchivosDataBase.setPRODCOD(codProducto);
                net08ProductosArchivosDataBase.setTIPOFICHERO(tipoArchivo);

                bExists = net08ProductosArchivosDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return bExists;
        }

        public ArchivoProducto readArchivoProducto(long idArchivo, string codProducto, string tipoArchivo)
        {
            try
            {
                Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = new Net08ProductosArchivosDataBase(base.dataBaseAccess);
                net08ProductosArchivosDataBase.setPRODUCTOARCHIVOCODIGO(idArchivo);
                net08ProductosArchivosDataBase.setPRODCOD(codProducto);
                net08ProductosArchivosDataBase.setTIPOFICHERO(tipoArchivo);

                // Returns null, not an exception, when no row matches the three-part key.
                if (!net08ProductosArchivosDataBase.read())
                {
                    return null;
                }

                ArchivoProducto archivoProducto = objectDataBaseToObject(net08ProductosArchivosDataBase);

                return archivoProducto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public ArchivoProducto readArchivoProducto(string codProducto, string tipoArchivo, string nombreArchivo)
        {
            try
            {
                Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = new Net08ProductosArchivosDataBase(base.dataBaseAccess);

                // Looks the file up by product, file type and file name instead of by id. Returns
                // null when nothing matches.
                if (!net08ProductosArchivosDataBase.readByCotizacion(codProducto, tipoArchivo, nombreArchivo))
                {
                    return null;
                }

                ArchivoProducto archivoProducto = objectDataBaseToObject(net08ProductosArchivosDataBase);

                return archivoProducto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public int countArchivoProductoByFilter(String searchText)
        {
            try
            {
                // Get the Data Access component of the current Data Base flavor.
                Net08ProductosArchivosDataBaseContainer net08ProductosArchivosDataBaseContainer = new Net08ProductosArchivosDataBaseContainer(base.dataBaseAccess);
                return net08ProductosArchivosDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public BusinessContainer<ArchivoProducto> readArchivoProductoByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                // Get the Data Access component of the current Data Base flavor.
                Net08ProductosArchivosDataBaseContainer net08ProductosArchivosDataBaseContainer = new Net08ProductosArchivosDataBaseContainer(base.dataBaseAccess);

                net08ProductosArchivosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<ArchivoProducto> archivoProductoContainer = new BusinessContainer<ArchivoProducto>();
                foreach (Net08ProductosArchivosDataBase  net08ProductosArchivosDataBase in net08ProductosArchivosDataBaseContainer)
                {
                    archivoProductoContainer.Add(objectDataBaseToObject(net08ProductosArchivosDataBase));
                }

                return archivoProductoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates a archivoProducto
        /// </summary>
        /// <param name="archivoProducto">archivoProducto, the updated archivoProducto</param>
        public void updateArchivoProducto(ArchivoProducto archivoProducto)
        {
            // An invalid object is ignored without error. Nothing is written and PersistenceState
            // keeps its previous value.
            if (isValidArchivoProducto(archivoProducto))
            {
                try
                {
                    // I start a transaction
                    base.getInstance().beginTransaction();
                    // "I convert the business object to database object.
                    Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = objectToObjectDataBase(archivoProducto);

                    //I update the data object to the database.
                    net08ProductosArchivosDataBase.update();

                    //If all is OK is because it has commited correctly.
                    // I commit the transaction.
                    base.getInstance().commitTransaction();

                    //As now the object is stored in the database now the object PersistenceState is Synchronized.
                    archivoProducto.PersistenceState = PersistenceStateEnum.Synchronized;
                }
                catch (PersistenceException e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    // And I propagate the exception to the developer
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts a archivoProducto
        /// </summary>
        /// <param name="archivoProducto">archivoProducto, the inserted archivoProducto</param>
        public void writeArchivoProducto(ArchivoProducto archivoProducto)
        {
            // Same as update: writing happens only when IsValid() passes. Otherwise the call
            // returns without doing anything.
            if (isValidArchivoProducto(archivoProducto))
            {
                try
                {
                    // I start a transaction
                    base.getInstance().beginTransaction();
                    // "I convert the business object to database object.
                    Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = objectToObjectDataBase(archivoProducto);
                    //I update the data object to the database.
                    net08ProductosArchivosDataBase.write();

                    //If all is OK is because it has commited correctly.
                    // I commit the transaction.
                    base.getInstance().commitTransaction();

                    //As now the object is stored in the database now the object PersistenceState is Synchronized.
                    archivoProducto.PersistenceState = PersistenceStateEnum.Synchronized;
                }
                catch (PersistenceException e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    // And I propagate the exception to the developer
                    throw new OrathorException(e.Message, e);
                }
                catch (System.Exception e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Validates a archivoProducto
        /// </summary>
        /// <param name="archivoProducto">archivoProducto, the checked archivoProducto</param>
        public Boolean isValidArchivoProducto(ArchivoProducto archivoProducto)
        {
            return archivoProducto.IsValid();
        }

        /// <summary>
        /// Removes a archivoProducto
        /// </summary>
        public void deleteArchivoProducto(long idArchivo, string codProducto, string tipoArchivo)
        {
            try
            {
                // I start a transaction                
                base.getInstance().beginTransaction();

                // Delete the Product Archive.
                Net08ProductosArchivosDataBase net08ProductosArchivos = new Net08ProductosArchivosDataBase(base.dataBaseAccess);
                net08ProductosArchivos.setPRODUCTOARCHIVOCODIGO(idArchivo);
                net08ProductosArchivos.setPRODCOD(codProducto);
                net08ProductosArchivos.setTIPOFICHERO(tipoArchivo);
                net08ProductosArchivos.delete();

                //If all is OK is because it has commited correctly.
                // I commit the transaction.
                base.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                // And I propagate the exception to the developer
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Removes a archivoProducto
        /// </summary>
        /// <param name="archivoProducto">archivoProducto, the removed archivoProducto</param>
        public void deleteArchivoProducto(ArchivoProducto archivoProducto)
        {
            deleteArchivoProducto(archivoProducto.IdArchivo, archivoProducto.CodProducto, archivoProducto.TipoArchivo);
            // Runs only after the delete has committed. If the delete fails, the exception skips
            // this line and the object keeps its state.
            archivoProducto.setDeleted();
        }

        /// <summary>
        /// Locks a archivoProducto
        /// </summary>
        /// <param name="archivoProducto">archivoProducto, the archivoProducto to lock</param>
        public LockingResult lockArchivoProducto(ArchivoProducto archivoProducto, bool bUpdate)
        {
            LockingResult lockResult = LockingResult.Other;
            try
            {
                // I start a transaction                
                base.getInstance().beginTransaction();

                // "I convert the business object to database object.
                Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = objectToObjectDataBase(archivoProducto);

                //I try to acquire the lock.
                if (!net08ProductosArchivosDataBase.Lock())
                {
                    //I somehow fail to obtain the lock to the record so I rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    //Depeding onthe situation determine the error to return
                    if (!existsArchivoProducto(archivoProducto.IdArchivo, archivoProducto.CodProducto, archivoProducto.TipoArchivo))
                    {
                        lockResult = LockingResult.DataBaseRowDoesNotExist;
                    }
                    else
                    {
                        lockResult = LockingResult.AlreadyLocked;
                    }
                }
                else
                {
                    //I have locked the record so the result is 0.
                    lockResult = LockingResult.Ok;

                }

            }
            catch (PersistenceException e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                // And I propagate the exception to the developer
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {

                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's "resource busy" error for a lock requested with NOWAIT. It
                // is turned into AlreadyLocked instead of an exception. Any other message is
                // rethrown.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    lockResult = LockingResult.AlreadyLocked;
                }
            }

            catch (System.Exception e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockResult;

        }

        /// <summary>
        /// Method that has an  filter and a components to maximum
        /// returns. Is like a white window.
        /// </summary>
        /// <param name="searchText">searchText. Is the filter of the
        /// search</param>
        /// <param name="rows">rows. Is the maximum nummber of elements
        /// returned.</param>
        /// <returns>a list of archivoProducto</returns>
        public BusinessContainer<ArchivoProducto> readArchivoProducto(string searchText, int rows)
        {
            try
            {
                // Get the Data Access component of the current Data Base flavor.
                Net08ProductosArchivosDataBaseContainer net08ProductosArchivosDataBaseContainer = new Net08ProductosArchivosDataBaseContainer(dataBaseAccess);

                net08ProductosArchivosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<ArchivoProducto> archivoProductoContainer = new BusinessContainer<ArchivoProducto>();
                foreach (Net08ProductosArchivosDataBase net08ProductosArchivosDataBase in net08ProductosArchivosDataBaseContainer)
                {
                    archivoProductoContainer.Add(objectDataBaseToObject(net08ProductosArchivosDataBase));
                }

                return archivoProductoContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Method that has an  filter and a components to maximum
        /// returns. Is like a white window.
        /// </summary>
        /// <param name="searchText">searchText. Is the filter of the
        /// search</param>
        /// <param name="rows">rows. Is the maximum nummber of elements
        /// returned.</param>
        /// <returns>a list of archivoProducto</returns>
        public string[][] getArchivoProductoByDesc(string searchText, int rows)
        {
            try
            {
                Net08ProductosArchivosDataBaseContainer net08ProductosArchivosDataBaseContainer = new Net08ProductosArchivosDataBaseContainer(dataBaseAccess);
                net08ProductosArchivosDataBaseContainer.readByDesc(searchText, rows);

                // The array is sized from the container count and filled in enumeration order.
                // Each row holds id, product, file type, name, description, and FICHERO as text.
                string[][] sItemsCombos = new string[net08ProductosArchivosDataBaseContainer.Count][];
                int count = 0;
                foreach (Net08ProductosArchivosDataBase net08ProductosArchivosDataBase in net08ProductosArchivosDataBaseContainer)
                {
                    // The FICHERO value is turned into text with ToString(), so the cell holds
                    // that string form, not the file contents.
                    string[] row = { net08ProductosArchivosDataBase.getPRODUCTOARCHIVOCODIGO().ToString(), net08ProductosArchivosDataBase.getPRODCOD(), net08ProductosArchivosDataBase.getTIPOFICHERO(), net08ProductosArchivosDataBase.getNOMBREFICHERO(), net08ProductosArchivosDataBase.getDESCRIPCION(), net08ProductosArchivosDataBase.getFICHERO().ToString() };
                    sItemsCombos[count] = row;
                    count++;
                }
                return sItemsCombos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Method that get a keys.
        /// returns. Is like a white window.
        /// </summary>
        public string[][] getKeysArchivoProducto()
        {
            try
            {
                Net08ProductosArchivosDataBaseContainer net08ProductosArchivosDataBaseContainer = new Net08ProductosArchivosDataBaseContainer(dataBaseAccess);
                net08ProductosArchivosDataBaseContainer.readByDesc(string.Empty, 0);

                // Each row holds only the three key columns (id, product code, file type), in the
                // same order as the lookup parameters.
                string[][] sItemsCombos = new string[net08ProductosArchivosDataBaseContainer.Count][];
                int count = 0;
                foreach (Net08ProductosArchivosDataBase net08ProductosArchivosDataBase in net08ProductosArchivosDataBaseContainer)
                {
                    string[] row = { net08ProductosArchivosDataBase.getPRODUCTOARCHIVOCODIGO().ToString(), net08ProductosArchivosDataBase.getPRODCOD(), net08ProductosArchivosDataBase.getTIPOFICHERO() };
                    sItemsCombos[count] = row;
                    count++;
                }
                return sItemsCombos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        private ArchivoProducto objectDataBaseToObject(Net08ProductosArchivosDataBase net08ProductosArchivosDataBase)
        {
            ArchivoProducto archivoProducto = new ArchivoProducto();
            archivoProducto.IdArchivo = net08ProductosArchivosDataBase.getPRODUCTOARCHIVOCODIGO();
            archivoProducto.CodProducto = net08ProductosArchivosDataBase.getPRODCOD();
            archivoProducto.TipoArchivo = net08ProductosArchivosDataBase.getTIPOFICHERO();
            archivoProducto.NombreArchivo = net08ProductosArchivosDataBase.getNOMBREFICHERO();
            archivoProducto.DescripcionArchivo = net08ProductosArchivosDataBase.getDESCRIPCION();
            archivoProducto.Archivo = net08ProductosArchivosDataBase.getFICHERO(); ;


            // These objects were just loaded from the database, so they start Synchronized.
            // Callers can tell unchanged objects from new ones by this state.
            archivoProducto.PersistenceState = PersistenceStateEnum.Synchronized;

            return archivoProducto;
        }

        /// <summary>
        /// store a database object in a data base object propierties
        /// </summary>
        private Net08ProductosArchivosDataBase objectToObjectDataBase(ArchivoProducto archivoProducto)
        {
            // A new data object holding only this object's values. The key fields set here pick
            // the row that update, write, Lock or delete act on.
            Net08ProductosArchivosDataBase net08ProductosArchivosDataBase = new Net08ProductosArchivosDataBase(dataBaseAccess);

            net08ProductosArchivosDataBase.setPRODUCTOARCHIVOCODIGO(archivoProducto.IdArchivo);
            net08ProductosArchivosDataBase.setPRODCOD(archivoProducto.CodProducto);
            net08ProductosArchivosDataBase.setTIPOFICHERO(archivoProducto.TipoArchivo);
            net08ProductosArchivosDataBase.setNOMBREFICHERO(archivoProducto.NombreArchivo);
            net08ProductosArchivosDataBase.setDESCRIPCION(archivoProducto.DescripcionArchivo);
            net08ProductosArchivosDataBase.setFICHERO(archivoProducto.Archivo);

            return net08ProductosArchivosDataBase;
        }
        #endregion

        #region ProductosCoeficientes
        /// <summary>
        /// Create Method for ProductosCoeficientes
        /// </summary>
        /// <returns>ProductosCoeficientes</returns>
        public ProductosCoeficientes createProductosCoeficientes()
        {
            return new ProductosCoeficientes();
        }

        /// <summary>
        /// Checks if exists the data in the Data Base.
        /// </summary>
        /// <param name="pROMCOD">pROMCOD, the filter code.</param>
        ///<param name="pRODCOD">pRODCOD, the filter code.</param>
        public bool existsProductosCoeficientes(string pROMCOD, string pRODCOD)
        {
            bool bExists;
            try
            {
                //I get the Data Base access.
                Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase = new Net08ProductosCoeficientesDataBase(base.dataBaseAccess);
                // Set the values in the Data Base Object.
                net08ProductosCoeficientesDataBase.setPROMCOD(pROMCOD);
                net08ProductosCoeficientesDataBase.setPRODCOD(pRODCOD);

                bExists = net08ProductosCoeficientesDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return bExists;
        }

        /// <summary>
        /// Read a object in the data base and return. If there is no element in the Data Base returns null.
        /// </summary>
        /// <param name="pROMCOD">pROMCOD, the filter code of the data.</param>
        ///<param name="pRODCOD">pRODCOD, the filter code.</param>
        public ProductosCoeficientes readProductosCoeficientes(string pROMCOD, string pRODCOD)
        {
            try
            {
                //I get the Data Access component.
                Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase = new Net08ProductosCoeficientesDataBase(base.dataBaseAccess);
                // Set the values in the Data Base Object.
                net08ProductosCoeficientesDataBase.setPROMCOD(pROMCOD);
                net08ProductosCoeficientesDataBase.setPRODCOD(pRODCOD);

                // I read the element.
                if (!net08ProductosCoeficientesDataBase.read())
                {
                    return null;
                }

                ProductosCoeficientes productosCoeficientes = objectDataBaseToObject(net08ProductosCoeficientesDataBase);

                return productosCoeficientes;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Checks if the object is valid.
        /// </summary>
        /// <param name="productosCoeficientes">productosCoeficientes, the checked productosCoeficientes</param>
        public Boolean isValidProductosCoeficientes(ProductosCoeficientes productosCoeficientes)
        {
            Boolean valid = productosCoeficientes.IsValid();
            return valid;
        }


        /// <summary>
        /// Updates the data in database with the data in the object
        /// </summary>
        /// <param name="productosCoeficientes">productosCoeficientes. Is the Object with the new data to be updated.</param>
        public void updateProductosCoeficientes(ProductosCoeficientes productosCoeficientes)
        {
            // An invalid object causes no database access and no exception.
            if (isValidProductosCoeficientes(productosCoeficientes))
            {
                try
                {
                    // I start a transaction
                    base.getInstance().beginTransaction();
                    // "I convert the business object to database object.
                    Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase = objectToObjectDataBase(productosCoeficientes);

                    //I update the data object to the database.
                    net08ProductosCoeficientesDataBase.update();

                    //If all is OK is because it has commited correctly.
                    // I commit the transaction.
                    base.getInstance().commitTransaction();

                    //As now the object is stored in the database now the object PersistenceState is Synchronized.
                    productosCoeficientes.PersistenceState = PersistenceStateEnum.Synchronized;



                }
                catch (PersistenceException e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    // And I propagate the exception to the developer
                    throw new OrathorException(e.Message, e);

                }
                catch (System.Exception e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Writes the data in the object to the Data Base.
        /// </summary>
        /// <param name="productosCoeficientes">productosCoeficientes. The object with the data to insert.</param>
        public void writeProductosCoeficientes(ProductosCoeficientes productosCoeficientes)
        {
            // As with update, an invalid object is skipped without any error.
            if (isValidProductosCoeficientes(productosCoeficientes))
            {
                try
                {
                    // I start a transaction
                    base.getInstance().beginTransaction();
                    // "I convert the business object to database object.
                    Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase = objectToObjectDataBase(productosCoeficientes);

                    //I update the data object to the database.
                    net08ProductosCoeficientesDataBase.write();

                    //If all is OK is because it has commited correctly.
                    // I commit the transaction.
                    base.getInstance().commitTransaction();

                    //As now the object is stored in the database now the object PersistenceState is Synchronized.
                    productosCoeficientes.PersistenceState = PersistenceStateEnum.Synchronized;


                }
                catch (PersistenceException e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();

                    // When the error is meant for the UI, it is attached to the PROMCOD field and
                    // the action is None, so the caller does not show it a second time as a
                    // general error.
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.None : ActionOnCatch.ShowAsError;
                    if (e.PropagateToUI)
                    {
                        productosCoeficientes.AddExternalError("PROMCOD", e.Message); 
                    }

                    // And I propagate the exception to the developer
                    throw new OrathorException(e.Message, e, action);

                }
                catch (System.Exception e)
                {
                    // If there has been something wrong I must rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Delete the productosCoeficientes from the data base.
        /// </summary>
        /// <param name="pROMCOD">string. Object PROMCOD</param>
        ///<param name="pRODCOD">string. Object PRODCOD</param>
        public void deleteProductosCoeficientes(string pROMCOD, string pRODCOD)
        {
            try
            {
                // I start a transaction
                base.getInstance().beginTransaction();

                // I get the Data Access component.
                Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase = new Net08ProductosCoeficientesDataBase(base.dataBaseAccess);
                net08ProductosCoeficientesDataBase.setPROMCOD(pROMCOD);
                net08ProductosCoeficientesDataBase.setPRODCOD(pRODCOD);
                // I delete the data base element.
                net08ProductosCoeficientesDataBase.delete();
                // I commit the transaction.
                base.getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();

                // The action tells deleteProductosCoeficientes(object) whether to attach the
                // message to the object's PROMCOD field.
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.None : ActionOnCatch.ShowAsError;
                // And I propagate the exception to the developer
                throw new OrathorException(e.Message, e, action);
            }
            catch (System.Exception e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Removes the object from the data base.
        /// </summary>
        /// <param name="productosCoeficientes">productosCoeficientes. The object to remove.</param>
        public void deleteProductosCoeficientes(ProductosCoeficientes productosCoeficientes)
        {
            try
            {
                deleteProductosCoeficientes(productosCoeficientes.PROMCOD, productosCoeficientes.PRODCOD);
                // Reached only if the delete did not throw, so the object is marked deleted only
                // after a committed delete.
                productosCoeficientes.setDeleted();
            }
            catch (OrathorException e)
            {
                // The message goes on the object only for errors flagged for the UI (Action None).
                // Either way the exception is rethrown.
                if (e.Action == ActionOnCatch.None)
                {
                    productosCoeficientes.AddExternalError("PROMCOD", e.Message);
                }
                throw e;
            }            
        }

        /// <summary>
        /// Tries to locks the data in the data base with the values in the object.
        /// </summary>
        /// <param name="productosCoeficientes">productosCoeficientes. The object where is the data to be locked in the data base.</param>
        public LockingResult lockProductosCoeficientes(ProductosCoeficientes productosCoeficientes, bool bUpdate)
        {
            LockingResult lockResult = LockingResult.Other;
            try
            {
                // I start a transaction
                base.getInstance().beginTransaction();
                // "I convert the business object to database object.
                Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase = objectToObjectDataBase(productosCoeficientes);

                //I try to acquire the lock.
                if (!net08ProductosCoeficientesDataBase.Lock())
                {
                    //I somehow fail to obtain the lock to the record so I rollback the transaction.
                    base.getInstance().rollbackTransaction();
                    //Depeding onthe situation determine the error to return
                    if (!existsProductosCoeficientes(productosCoeficientes.PROMCOD, productosCoeficientes.PRODCOD))
                    {
                        lockResult = LockingResult.DataBaseRowDoesNotExist;
                    }
                    else
                    {
                        lockResult = LockingResult.AlreadyLocked;
                    }
                }
                else
                {
                    //I have locked the record so the result is 0.
                    lockResult = LockingResult.Ok;

                }

            }
            catch (PersistenceException e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                // And I propagate the exception to the developer
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {

                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();

                // Oracle's "resource busy" error means another session holds the row. It is
                // reported as AlreadyLocked instead of being thrown.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    lockResult = LockingResult.AlreadyLocked;
                }
            }

            catch (System.Exception e)
            {
                // If there has been something wrong I must rollback the transaction.
                base.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockResult;
        }

        /// <summary>
        /// This method is addressed to the combo search methods. 
        /// </summary>
        /// <param name="searchText">searchText. Text to find in the productos coeficientes description</param>
        /// <param name="rows">rows. Max number of productos coeficientes to return</param>
        /// <returns>a list of productosCoeficientes</returns>
        public BusinessContainer<ProductosCoeficientes> readProductosCoeficientes(string searchText, int rows)
        {
            try
            {
                // Get the Data Access component of the current Data Base flavor.
                Net08ProductosCoeficientesDataBaseContainer net08ProductosCoeficientesDataBaseContainer = new Net08ProductosCoeficientesDataBaseContainer(base.dataBaseAccess);

                net08ProductosCoeficientesDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<ProductosCoeficientes> productosCoeficientesContainer = new BusinessContainer<ProductosCoeficientes>();
                foreach (Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase in net08ProductosCoeficientesDataBaseContainer)
                {
                    productosCoeficientesContainer.Add(objectDataBaseToObject(net08ProductosCoeficientesDataBase));
                }

                return productosCoeficientesContainer;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// This method is addressed to the combo search methods. 
        /// </summary>
        public string[][] getKeysProductosCoeficientes()
        {
            try
            {
                // Get the Data Access component of the current Data Base flavor.
                Net08ProductosCoeficientesDataBaseContainer net08ProductosCoeficientesDataBaseContainer = new Net08ProductosCoeficientesDataBaseContainer(base.dataBaseAccess);

                net08ProductosCoeficientesDataBaseContainer.readByDesc(string.Empty, 0);

                // Each row is the two-part key [PROMCOD, PRODCOD], in the order
                // existsProductosCoeficientes and readProductosCoeficientes expect.
                string[][] sItemsCombos = new string[net08ProductosCoeficientesDataBaseContainer.Count][];
                int count = 0;
                foreach (Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase in net08ProductosCoeficientesDataBaseContainer)
                {
                    string[] row = { net08ProductosCoeficientesDataBase.getPROMCOD(), net08ProductosCoeficientesDataBase.getPRODCOD() };
                    sItemsCombos[count] = row;
                    count++;
                }
                return sItemsCombos;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        private ProductosCoeficientes objectDataBaseToObject(Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase)
        {
            ProductosCoeficientes productosCoeficientes = new ProductosCoeficientes();
            productosCoeficientes.PROMCOD = net08ProductosCoeficientesDataBase.getPROMCOD();
            productosCoeficientes.PRODCOD = net08ProductosCoeficientesDataBase.getPRODCOD();
            productosCoeficientes.COEFICIENTE = net08ProductosCoeficientesDataBase.getCOEFICIENTE();

            // Objects loaded from a row are marked Synchronized to match the stored data.
            productosCoeficientes.PersistenceState = PersistenceStateEnum.Synchronized;

            return productosCoeficientes;
        }

        /// <summary>
        /// store a business object in a data base object propierties
        /// </summary>
        private Net08ProductosCoeficientesDataBase objectToObjectDataBase(ProductosCoeficientes productosCoeficientes)
        {
            // PROMCOD and PRODCOD set here form the row key used by update, write, Lock and
            // delete.
            Net08ProductosCoeficientesDataBase net08ProductosCoeficientesDataBase = new Net08ProductosCoeficientesDataBase(dataBaseAccess);

            net08ProductosCoeficientesDataBase.setPROMCOD(productosCoeficientes.PROMCOD);
            net08ProductosCoeficientesDataBase.setPRODCOD(productosCoeficientes.PRODCOD);
            net08ProductosCoeficientesDataBase.setCOEFICIENTE(productosCoeficientes.COEFICIENTE);

            return net08ProductosCoeficientesDataBase;
        }
        #endregion

        #region Promocion
        /// <summary>
        /// Create Method for Promocion
        /// </summary>
        /// <returns>Promocion</returns>
        public Promocion createPromocion()
        {
            return new Promocion();
        }

        /// <summary>
        /// Method
        /// </summary>
        /// <param name="codigo">string, the searching code</param>
        public bool existsPromocion(string codigo)
        {
            bool bExists;
            try
            {
                PromocioDataBase promocioDataBase = new PromocioDataBase(base.dataBaseAccess);
                promocioDataBase.setPromCod(codigo);
                // Any failure during the check is rethrown as a OrathorException. A missing
                // development simply returns false.
                bExists = promocioDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return bExists;
        }

        #endregion
    }
}
