/*
 * Moves invoice and delivery-note file records between the business object
 * ArchivoFacturasAlbaranes and the persistence record Net07FacturasAlbaranesArchivosDataBase,
 * which is identified by six key values: empresa, tipo factura, proveedor, número de factura,
 * fecha and código. Reads fill a persistence record or container and turn each row into a new
 * business object through objectDataBaseToObject. Writes, updates and deletes go the other way
 * through objectToObjectDataBase inside a transaction taken from getInstance(), committing on
 * success and rolling back when an exception is caught. Most failures are rethrown as
 * OrathorException, with the persistence exception kept as the inner exception. Locking opens a
 * transaction that it leaves open when the lock succeeds.
 */
using System;
using System.Linq;

using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.ImputacionCostos.Facturas;


namespace VelvoRia.Core.ImputacionCostos.Facturas
{
    /// <summary>
    /// Holds no state of its own; every method builds fresh persistence records on the inherited
    /// base.dataBaseAccess and works through the base class's getInstance() for transactions.
    /// </summary>
    class ArchivoFacturasAlbaranesController: BaseController
    {
        /// <summary>
        /// The access object handed to the base is the one every persistence record and container
        /// in this class is built on.
        /// </summary>
        public ArchivoFacturasAlbaranesController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Only builds an empty business object in memory; nothing is read or written, so its
        /// persistence state is whatever the ArchivoFacturasAlbaranes constructor gives it.
        /// </summary>
        public ArchivoFacturasAlbaranes createArchivoFacturasAlbaranes()
        {
            ArchivoFacturasAlbaranes archivoFacturasAlbaranes = new ArchivoFacturasAlbaranes();
            return archivoFacturasAlbaranes;
        }

        /// <summary>
        /// Sets just the six key fields on a new record and asks the record whether that row
        /// exists; no transaction is opened, so this can also be called from inside another
        /// operation, as lockArchivoFacturasAlbaranes does.
        /// </summary>
        public bool existsArchivoFacturasAlbaranes(string empresa, string tipoFactura, int proveedor, 
                                                   string nroFactura, DateTime fecha, long codigo)
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos = new Net07FacturasAlbaranesArchivosDataBase(base.dataBaseAccess);
                net07FacturasAlbaranesArchivos.setEMIBCOD(empresa);
                net07FacturasAlbaranesArchivos.setFCALBFAC(tipoFactura);
                net07FacturasAlbaranesArchivos.setPRRCOD(proveedor);
                net07FacturasAlbaranesArchivos.setFNRO(nroFactura);
                net07FacturasAlbaranesArchivos.setFFEC(fecha);
                net07FacturasAlbaranesArchivos.setFALBARCHNRO(codigo);
                bool exists = net07FacturasAlbaranesArchivos.exists();
                return exists;
            }
            catch (PersistenceException pe)
            {
                // The more specific PersistenceException catch has to come before the general
                // Exception catch; C# rejects the reverse order. Both branches rethrow with the
                // original exception kept as the inner exception.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Looks up a single row by its full six-part key and maps it to a business object marked
        /// Persistent.
        /// </summary>
        public ArchivoFacturasAlbaranes readArchivoFacturasAlbaranes(string empresa, string tipoFactura, int proveedor, 
                                                                     string nroFactura, DateTime fecha, long codigo)
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos = new Net07FacturasAlbaranesArchivosDataBase(base.dataBaseAccess);
                net07FacturasAlbaranesArchivos.setEMIBCOD(empresa);
                net07FacturasAlbaranesArchivos.setFCALBFAC(tipoFactura);
                net07FacturasAlbaranesArchivos.setPRRCOD(proveedor);
                net07FacturasAlbaranesArchivos.setFNRO(nroFactura);
                net07FacturasAlbaranesArchivos.setFFEC(fecha);
                net07FacturasAlbaranesArchivos.setFALBARCHNRO(codigo);
                // A missing row is reported by read() returning false, which becomes a null result
                // rather than an exception, so callers have to test for null.
                if (!net07FacturasAlbaranesArchivos.read())
                    return null;
                ArchivoFacturasAlbaranes archivoFacturasAlbaranes = objectDataBaseToObject(net07FacturasAlbaranesArchivos);

                return archivoFacturasAlbaranes;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message,e);
            }
        }

        /// <summary>
        /// The begin and end bounds go to the container's readPagination unchanged, so what they
        /// count and whether they are inclusive is decided there. Each returned row becomes a
        /// separate new business object.
        /// </summary>
        public BusinessContainer<ArchivoFacturasAlbaranes> readArchivoFacturasAlbaranesPagination(string searchText, int begin, int end)
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBaseContainer 
                    net07FacturasAlbaranesArchivosContainer = new Net07FacturasAlbaranesArchivosDataBaseContainer(base.dataBaseAccess);
                net07FacturasAlbaranesArchivosContainer.readPagination(searchText, begin, end);
                BusinessContainer<ArchivoFacturasAlbaranes> archivoFacturasAlbaranesesContainer = new BusinessContainer<ArchivoFacturasAlbaranes>();
                foreach (Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos in net07FacturasAlbaranesArchivosContainer)
                {
                    archivoFacturasAlbaranesesContainer.Add(objectDataBaseToObject(net07FacturasAlbaranesArchivos));
                }
                return archivoFacturasAlbaranesesContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message,pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message,e);
            }
        }

        public void updateArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            // An object that fails validation is skipped without an exception and without opening
            // a transaction; the only trace left is the object's own validation state.
            if (isValidArchivoFacturasAlbaranes(archivoFacturasAlbaranes))
            {
                try
                {
                    // The transaction is opened before the mapping step, so a failure while
                    // building the record is also rolled back by the catch branches.
                    this.getInstance().beginTransaction();
                    Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos = objectToObjectDataBase(archivoFacturasAlbaranes);
                    net07FacturasAlbaranesArchivos.update();
                    this.getInstance().commitTransaction();
                    // The state changes only after the commit succeeds, so an object whose update
                    // failed keeps the state it had before.
                    archivoFacturasAlbaranes.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as updateArchivoFacturasAlbaranes but calls write(). It adds
        /// extra handling when the persistence layer flags its error for the user interface.
        /// </summary>
        public void writeArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            if (isValidArchivoFacturasAlbaranes(archivoFacturasAlbaranes))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos = objectToObjectDataBase(archivoFacturasAlbaranes);
                    net07FacturasAlbaranesArchivos.write();
                    this.getInstance().commitTransaction();
                    archivoFacturasAlbaranes.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pe)
                {
                    this.getInstance().rollbackTransaction();
                    // Picks how the wrapping exception is handled: PropagateToUI set gives
                    // PropagateMessage, otherwise AnalyzeDisplayMessageInUI. Only this catch
                    // branch passes an action; the general Exception branch uses the default
                    // constructor.
                    ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PropagateMessage :
                                        ActionOnCatch.AnalyzeDisplayMessageInUI;
                    if (pe.PropagateToUI)
                    {
                        // The same message is attached to each of the six key properties, so an
                        // error such as a duplicate key shows up on every key field of the object
                        // rather than on a single one.
                        archivoFacturasAlbaranes.AddExternalError("Empresa", pe.Message);
                        archivoFacturasAlbaranes.AddExternalError("TipoFactura", pe.Message);
                        archivoFacturasAlbaranes.AddExternalError("Proveedor", pe.Message);
                        archivoFacturasAlbaranes.AddExternalError("NroFactura", pe.Message);
                        archivoFacturasAlbaranes.AddExternalError("Fecha", pe.Message);
                        archivoFacturasAlbaranes.AddExternalError("Codigo", pe.Message);
                    }
                    throw new OrathorException(pe.Message, pe, actionOnCatch);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Validation is entirely the business object's own IsValid(); update and write both depend
        /// on this check before they touch the database.
        /// </summary>
        public bool isValidArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            bool isValid = archivoFacturasAlbaranes.IsValid();
            return isValid;
        }

        /// <summary>
        /// Deletes by key alone: only the six key fields are set on the record, so the non-key
        /// columns play no part in selecting the row.
        /// </summary>
        public void deleteArchivoFacturasAlbaranes(string empresa, string tipoFactura, int proveedor, string nroFactura, 
                                                   DateTime fecha, long codigo)
        {
            try
            {
                this.getInstance().beginTransaction();
                Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos =
                                    new Net07FacturasAlbaranesArchivosDataBase(base.dataBaseAccess);
                net07FacturasAlbaranesArchivos.setEMIBCOD(empresa);
                net07FacturasAlbaranesArchivos.setFCALBFAC(tipoFactura);
                net07FacturasAlbaranesArchivos.setPRRCOD(proveedor);
                net07FacturasAlbaranesArchivos.setFNRO(nroFactura);
                net07FacturasAlbaranesArchivos.setFFEC(fecha);
                net07FacturasAlbaranesArchivos.setFALBARCHNRO(codigo);
                net07FacturasAlbaranesArchivos.delete();
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                // Uses the same PropagateToUI rule as writeArchivoFacturasAlbaranes, but there is
                // no business object here, so no field errors are added.
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PropagateMessage :
                                    ActionOnCatch.AnalyzeDisplayMessageInUI;

                throw new OrathorException(pe.Message, pe, actionOnCatch);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Pulls the six key values from the object, with TipoDocumento supplying the tipoFactura
        /// argument, and deletes through the key-based overload.
        /// </summary>
        public void deleteArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            string empresa = archivoFacturasAlbaranes.Empresa;
            string tipoFactura = archivoFacturasAlbaranes.TipoDocumento;
            int proveedor = archivoFacturasAlbaranes.Proveedor;
            string nroFactura = archivoFacturasAlbaranes.NroFactura;
            DateTime fecha = archivoFacturasAlbaranes.Fecha;
            long codigo = archivoFacturasAlbaranes.Codigo;

            deleteArchivoFacturasAlbaranes(empresa, tipoFactura, proveedor, nroFactura, fecha, codigo);
            // Runs only if the delete did not throw, so an object whose delete failed is not
            // marked as deleted.
            archivoFacturasAlbaranes.setDeleted();
        }

        /// <summary>
        /// Tries to lock the row for the given object and reports why if it cannot. On success it
        /// returns OK and leaves the transaction it began open, so ending that transaction is
        /// outside this method.
        /// </summary>
        public LockingResult lockArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes, bool bUpdate)
        {
            // Every path below either replaces this starting value or throws.
            LockingResult lockingResult = LockingResult.PROBLEM_IN_SYSTEM;
            try
            {
                this.getInstance().beginTransaction();
                Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos = objectToObjectDataBase(archivoFacturasAlbaranes);

                // The whole object is mapped to a record before Lock() is called, but the key
                // columns are what identify the row.
                if (!net07FacturasAlbaranesArchivos.Lock())
                {
                    // The failed lock's transaction is rolled back before the existence check. The
                    // check then tells apart a row that is gone (NOT_EXISTS) from one held by
                    // someone else (ALREADY_LOCKED).
                    this.getInstance().rollbackTransaction();
                    if (!existsArchivoFacturasAlbaranes(archivoFacturasAlbaranes.Empresa, archivoFacturasAlbaranes.TipoDocumento, 
                                        archivoFacturasAlbaranes.Proveedor, archivoFacturasAlbaranes.NroFactura, 
                                        archivoFacturasAlbaranes.Fecha, archivoFacturasAlbaranes.Codigo))
                    {
                        lockingResult = LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        lockingResult = LockingResult.ALREADY_LOCKED;
                    }
                }
                else
                {
                    lockingResult = LockingResult.OK;
                }
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                this.getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's "resource busy" error, raised when a row is requested with
                // NOWAIT while another session holds it. It is treated as a normal ALREADY_LOCKED
                // result instead of an error.
                if (oe.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.ALREADY_LOCKED;
                }
                else
                {
                    // Any other OrathorException is wrapped again, so the caller receives a new
                    // OrathorException whose inner exception is the original one.
                    throw new OrathorException(oe.Message, oe);
                }
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return lockingResult;
        }

        /// <summary>
        /// Searches through the container's readByDesc with the text and row count passed
        /// unchanged, and returns full business objects; getArchivoFacturasAlbaranesByDesc runs the
        /// same query but returns strings.
        /// </summary>
        public BusinessContainer<ArchivoFacturasAlbaranes> readArchivoFacturasAlbaranes(string searchText, int rows)
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBaseContainer 
                    net07FacturasAlbaranesArchivosContainer = new Net07FacturasAlbaranesArchivosDataBaseContainer(base.dataBaseAccess);
                net07FacturasAlbaranesArchivosContainer.readByDesc(searchText, rows);
                BusinessContainer<ArchivoFacturasAlbaranes> archivoFacturasAlbaranesesContainer = new BusinessContainer<ArchivoFacturasAlbaranes>();
                foreach (Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos in net07FacturasAlbaranesArchivosContainer)
                {
                    archivoFacturasAlbaranesesContainer.Add(objectDataBaseToObject(net07FacturasAlbaranesArchivos));
                }
                return archivoFacturasAlbaranesesContainer;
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
        /// Same name as the single-row read but without the código, so it returns every file row
        /// the container's readByAlbaran finds for one invoice key. No match gives an empty
        /// container, not null.
        /// </summary>
        public BusinessContainer<ArchivoFacturasAlbaranes> readArchivoFacturasAlbaranes(string empresa, string tipoFactura, int proveedor, 
                                                                     string nroFactura, DateTime fecha)
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBaseContainer 
                    net07FacturasAlbaranesArchivosContainer = new Net07FacturasAlbaranesArchivosDataBaseContainer(base.dataBaseAccess);
                net07FacturasAlbaranesArchivosContainer.readByAlbaran(empresa, tipoFactura, proveedor, nroFactura, fecha);
                BusinessContainer<ArchivoFacturasAlbaranes> archivoFacturasAlbaranesesContainer = new BusinessContainer<ArchivoFacturasAlbaranes>();
                foreach (Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos in net07FacturasAlbaranesArchivosContainer)
                {
                    archivoFacturasAlbaranesesContainer.Add(objectDataBaseToObject(net07FacturasAlbaranesArchivos));
                }
                return archivoFacturasAlbaranesesContainer;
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
        /// Returns one string array of thirteen columns per row in a fixed order: the six key
        /// values first, then file type, name, description, file, file type id, due date and the
        /// default flag. Callers read the columns by position, so reordering them here breaks those
        /// readers.
        /// </summary>
        public string[][] getArchivoFacturasAlbaranesByDesc(string searchText, int rows)
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBaseContainer 
                    net07FacturasAlbaranesArchivosContainer = new Net07FacturasAlbaranesArchivosDataBaseContainer(base.dataBaseAccess);
                net07FacturasAlbaranesArchivosContainer.readByDesc(searchText, rows);
                // The outer array is sized from the container's Count before the loop, and i
                // advances once per row, so every slot gets filled as long as enumeration yields
                // Count rows.
                string[][] keysArchivoFacturasAlbaranesArray = new string[net07FacturasAlbaranesArchivosContainer.Count][];

                int i = 0;
                foreach(Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos in net07FacturasAlbaranesArchivosContainer)
                {
                    keysArchivoFacturasAlbaranesArray[i] =
                        new string[] { net07FacturasAlbaranesArchivos.getEMIBCOD(), 
                                       net07FacturasAlbaranesArchivos.getFCALBFAC(), 
                                       net07FacturasAlbaranesArchivos.getPRRCOD().ToString(),
                                       net07FacturasAlbaranesArchivos.getFNRO(),
                                       net07FacturasAlbaranesArchivos.getFFEC().ToString(),            
                                       net07FacturasAlbaranesArchivos.getFALBARCHNRO().ToString(),
                                       net07FacturasAlbaranesArchivos.getTIPOFICHERO(),
                                       net07FacturasAlbaranesArchivos.getFALBARCHNOM(),
                                       net07FacturasAlbaranesArchivos.getFALBARCHDES(),
                                       net07FacturasAlbaranesArchivos.getFALBARCHIVO().ToString(),
                                       net07FacturasAlbaranesArchivos.getIDTIPOARCHIVO().ToString(),
                                       net07FacturasAlbaranesArchivos.getFECHAVENCIMIENTO().ToString(),
                                       net07FacturasAlbaranesArchivos.getPORDEFECTO()};
                    i++;
                }
                return keysArchivoFacturasAlbaranesArray;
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
        /// Calls readByDesc with an empty search text and zero rows; what those arguments select is
        /// decided by the container. Only the six key columns are returned, in the same order as
        /// the first six columns of getArchivoFacturasAlbaranesByDesc.
        /// </summary>
        public string[][] getKeysArchivoFacturasAlbaranes()
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBaseContainer 
                    net07FacturasAlbaranesArchivosContainer = new Net07FacturasAlbaranesArchivosDataBaseContainer(base.dataBaseAccess);
                net07FacturasAlbaranesArchivosContainer.readByDesc("", 0);
                string[][] keysArchivoFacturasAlbaranesArray = new string[net07FacturasAlbaranesArchivosContainer.Count][];

                int i = 0;
                foreach (Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos in net07FacturasAlbaranesArchivosContainer)
                {
                    keysArchivoFacturasAlbaranesArray[i] = new string[] { net07FacturasAlbaranesArchivos.getEMIBCOD(), 
                                                                          net07FacturasAlbaranesArchivos.getFCALBFAC(),
                                                                          net07FacturasAlbaranesArchivos.getPRRCOD().ToString(),
                                                                          net07FacturasAlbaranesArchivos.getFNRO(),
                                                                          net07FacturasAlbaranesArchivos.getFFEC().ToString(),
                                                                          net07FacturasAlbaranesArchivos.getFALBARCHNRO().ToString() };
                    i++;
                }
                return keysArchivoFacturasAlbaranesArray;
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
        /// Copies every column into a new business object. The record's FCALBFAC goes into
        /// TipoDocumento, and FALBARCHNRO into Codigo.
        /// </summary>
        private ArchivoFacturasAlbaranes objectDataBaseToObject(Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos)
        {
            ArchivoFacturasAlbaranes archivoFacturasAlbaranes = new ArchivoFacturasAlbaranes();
            archivoFacturasAlbaranes.Empresa = net07FacturasAlbaranesArchivos.getEMIBCOD();
            archivoFacturasAlbaranes.TipoDocumento = net07FacturasAlbaranesArchivos.getFCALBFAC();
            archivoFacturasAlbaranes.Proveedor = net07FacturasAlbaranesArchivos.getPRRCOD();
            archivoFacturasAlbaranes.NroFactura = net07FacturasAlbaranesArchivos.getFNRO();
            archivoFacturasAlbaranes.Fecha = net07FacturasAlbaranesArchivos.getFFEC();
            archivoFacturasAlbaranes.Codigo = net07FacturasAlbaranesArchivos.getFALBARCHNRO();
            archivoFacturasAlbaranes.Tipo = net07FacturasAlbaranesArchivos.getTIPOFICHERO();
            archivoFacturasAlbaranes.Nombre = net07FacturasAlbaranesArchivos.getFALBARCHNOM();
            archivoFacturasAlbaranes.Descripcion = net07FacturasAlbaranesArchivos.getFALBARCHDES();
            archivoFacturasAlbaranes.Archivo = net07FacturasAlbaranesArchivos.getFALBARCHIVO();
            archivoFacturasAlbaranes.IdTipoArchivo = net07FacturasAlbaranesArchivos.getIDTIPOARCHIVO();
            archivoFacturasAlbaranes.FechaVencimiento = net07FacturasAlbaranesArchivos.getFECHAVENCIMIENTO();
            // Only the exact string "S" becomes true; "N", "s" or any other text becomes false.
            archivoFacturasAlbaranes.PorDefecto = net07FacturasAlbaranesArchivos.getPORDEFECTO().Equals("S") ? true : false;

            // Marks the object Persistent because its values came straight from a stored row, so
            // later code treats it as existing, not new.
            archivoFacturasAlbaranes.PersistenceState = PersistenceStateEnum.Persistent;
            return archivoFacturasAlbaranes;
        }

        /// <summary>
        /// Builds a new record for each call and fills every column, so update and write send the
        /// object's full current values, not just the changed ones.
        /// </summary>
        private Net07FacturasAlbaranesArchivosDataBase objectToObjectDataBase(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos = new Net07FacturasAlbaranesArchivosDataBase(base.dataBaseAccess);
            net07FacturasAlbaranesArchivos.setEMIBCOD(archivoFacturasAlbaranes.Empresa);
            net07FacturasAlbaranesArchivos.setFCALBFAC(archivoFacturasAlbaranes.TipoDocumento);
            net07FacturasAlbaranesArchivos.setPRRCOD(archivoFacturasAlbaranes.Proveedor);
            net07FacturasAlbaranesArchivos.setFNRO(archivoFacturasAlbaranes.NroFactura);
            net07FacturasAlbaranesArchivos.setFFEC(archivoFacturasAlbaranes.Fecha);
            net07FacturasAlbaranesArchivos.setFALBARCHNRO(archivoFacturasAlbaranes.Codigo);
            net07FacturasAlbaranesArchivos.setTIPOFICHERO(archivoFacturasAlbaranes.Tipo);
            net07FacturasAlbaranesArchivos.setFALBARCHNOM(archivoFacturasAlbaranes.Nombre);
            net07FacturasAlbaranesArchivos.setFALBARCHDES(archivoFacturasAlbaranes.Descripcion);
            net07FacturasAlbaranesArchivos.setFALBARCHIVO(archivoFacturasAlbaranes.Archivo);
            net07FacturasAlbaranesArchivos.setIDTIPOARCHIVO(archivoFacturasAlbaranes.IdTipoArchivo);
            net07FacturasAlbaranesArchivos.setFECHAVENCIMIENTO(archivoFacturasAlbaranes.FechaVencimiento);
            // The reverse of the "S" check on reading: true is saved as "S", false as "N". A
            // stored value other than "S" reads as false and comes back as "N" when the object is
            // next saved.
            net07FacturasAlbaranesArchivos.setPORDEFECTO(archivoFacturasAlbaranes.PorDefecto ? "S" : "N");

            return net07FacturasAlbaranesArchivos;
        }

        /// <summary>
        /// Sets only IDTIPOARCHIVO on an otherwise empty record and asks whether any file row uses
        /// that file type. No key fields are involved and no transaction is opened.
        /// </summary>
        public bool existsTipoArchivoFacturasAlbaranes(int idTipoArchivo)
        {
            try
            {
                Net07FacturasAlbaranesArchivosDataBase net07FacturasAlbaranesArchivos = new Net07FacturasAlbaranesArchivosDataBase(base.dataBaseAccess);
                net07FacturasAlbaranesArchivos.setIDTIPOARCHIVO(idTipoArchivo);
                bool exists = net07FacturasAlbaranesArchivos.existsTipoArchivo();
                return exists;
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

    }
}
