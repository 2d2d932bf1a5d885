/*
 * Moves invoice attachment records between the ArchivoFacturas business object and the
 * Net07FacturasArchivosDataBase record and its container. Reads build a fresh record or container
 * on dataBaseAccess, set the key or filter fields, run one query, and turn each row into an
 * ArchivoFacturas through objectDataBaseToObject. Writes, updates and deletes check the object,
 * open a transaction through getInstance(), convert with objectToObjectDataBase, run the
 * statement, then commit, or roll back on error. A single row is identified by seven fields: code,
 * company, invoice type, supplier, invoice number, date and file type. Failures caught here are
 * rethrown as OrathorException, carrying the original message and exception.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.ImputacionCostos.Facturas;

namespace VelvoRia.Core.ImputacionCostos.Facturas
{
    /// <summary>
    /// Controller for invoice attachment files, built on BaseController. It supplies the
    /// dataBaseAccess handed to every record and container, and the getInstance() calls that wrap
    /// each change in a transaction.
    /// </summary>
    class ArchivoFacturasController : BaseController
    {
        /// <summary>
        /// Passes both arguments to BaseController unchanged and adds no state of its own, so each
        /// call below builds its database objects from scratch.
        /// </summary>
        public ArchivoFacturasController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }


        /// <summary>
        /// Crea un nuevo objeto ArchivoFacturas.
        /// </summary>
        /// <returns></returns>
        public ArchivoFacturas createArchivoFacturas()
        {
            // Only builds the business object in memory; nothing is read from or written to the
            // database, and its persistence state is whatever the ArchivoFacturas constructor
            // sets.
            ArchivoFacturas archivoFacturas = new ArchivoFacturas();
            return archivoFacturas;
        }

        /// <summary>
        /// Comprueba la existencia de un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="codigo">Identificador ArchivoFacturas.</param>
        /// <returns>Existe un ArchivoFacturas en la BD con ese identificador.</returns>
        public bool existsArchivoFacturas(long codigo, String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha, String tipo)
        {
            // Looks up the row by the full seven-field key and opens no transaction, since it only
            // reads. Both catch blocks rethrow an OrathorException with the same message and the
            // caught exception as the inner one, so callers only need to handle OrathorException.
            try
            {
                // A new record is built on each call, so no key values carry over from earlier
                // calls on this controller.
                Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
                net07FacturasArchivosDataBase.setFACTURAARCHIVOCODIGO(codigo);
                net07FacturasArchivosDataBase.setEMIBCOD(empresa);
                net07FacturasArchivosDataBase.setFCGALBFAC(tipoFactura);
                net07FacturasArchivosDataBase.setPRRCOD(proveedor);
                net07FacturasArchivosDataBase.setFCGNRO(numFactura);
                net07FacturasArchivosDataBase.setFCGFEC(fecha);
                net07FacturasArchivosDataBase.setTIPOFICHERO(tipo);
                // Returns the record's own answer unchanged; a key that matches no row yields
                // false rather than an exception.
                return net07FacturasArchivosDataBase.exists();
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
        /// Lee un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="codigo">Identificador del ArchivoFacturas.</param>
        /// <returns>ArchivoFacturas.</returns>
        public ArchivoFacturas readArchivoFacturas(long codigo, String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha, String tipo)
        {
            // Reads one attachment by the same seven-field key used by existsArchivoFacturas and
            // deleteArchivoFacturas. A missing row gives null, not an exception, so callers must
            // check for null before using the result.
            try
            {
                Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
                net07FacturasArchivosDataBase.setFACTURAARCHIVOCODIGO(codigo);
                net07FacturasArchivosDataBase.setEMIBCOD(empresa);
                net07FacturasArchivosDataBase.setFCGALBFAC(tipoFactura);
                net07FacturasArchivosDataBase.setPRRCOD(proveedor);
                net07FacturasArchivosDataBase.setFCGNRO(numFactura);
                net07FacturasArchivosDataBase.setFCGFEC(fecha);
                net07FacturasArchivosDataBase.setTIPOFICHERO(tipo);
                // read() reports through its return value whether the key matched a row; only on
                // true do the record's getters hold loaded data worth converting.
                if (!net07FacturasArchivosDataBase.read())
                {
                    return null;
                }
                // The returned object comes back marked SAVED by objectDataBaseToObject, since it
                // mirrors a stored row.
                ArchivoFacturas archivoFacturas = objectDataBaseToObject(net07FacturasArchivosDataBase);
                return archivoFacturas;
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
        /// Lee un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="codigo">Identificador del ArchivoFacturas.</param>
        /// <returns>ArchivoFacturas.</returns>
        public ArchivoFacturas readArchivoFacturas(long codigo)
        {
            // Reads by the attachment code alone through readByCode. The other six key fields stay
            // at whatever the new record holds by default, so the lookup relies on the code by
            // itself. Returns null when nothing matches.
            try
            {
                Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
                net07FacturasArchivosDataBase.setFACTURAARCHIVOCODIGO(codigo);

                if (!net07FacturasArchivosDataBase.readByCode())
                {
                    return null;
                }
                ArchivoFacturas archivoFacturas = objectDataBaseToObject(net07FacturasArchivosDataBase);
                return archivoFacturas;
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
        /// Obtiene los objetos ArchivoFacturas con búsqueda paginada.
        /// La búsqueda de los objetos se realizará por los campos nombre y etiqueta.
        /// </summary>
        /// <param name="searchText">Texto de búsqueda.</param>
        /// <param name="begin">Índice del primer objeto a mostrar.</param>
        /// <param name="end">Índice del último objeto a mostrar.</param>
        /// <returns>Container de objetos ArchivoFacturas.</returns>
        public BusinessContainer<ArchivoFacturas> readArchivoFacturasPagination(String searchText, int begin, int end)
        {
            // Fills a container with the page chosen by searchText, begin and end, then converts
            // each row in the order the container yields it. An empty page gives an empty
            // BusinessContainer, not null.
            try
            {
                Net07FacturasArchivosDataBaseContainer net07FacturasArchivosDataBaseContainer = new
                    Net07FacturasArchivosDataBaseContainer(dataBaseAccess);
                // begin and end are passed straight through; how they bound the page and how
                // searchText is matched is decided inside readPagination.
                net07FacturasArchivosDataBaseContainer.readPagination(searchText, begin, end);
                BusinessContainer<ArchivoFacturas> archivoFacturasContainer = new BusinessContainer<ArchivoFacturas>();
                // Each row becomes its own ArchivoFacturas marked SAVED, so the returned objects
                // are independent of the database container.
                foreach (Net07FacturasArchivosDataBase i in net07FacturasArchivosDataBaseContainer)
                {
                    archivoFacturasContainer.Add(objectDataBaseToObject(i));
                }
                return archivoFacturasContainer;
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
        /// Actualiza un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        public void updateArchivoFacturas(ArchivoFacturas archivoFacturas)
        {
            // An object that fails IsValid is skipped silently: no exception, no transaction and
            // no change to its PersistenceState. A caller can only tell from the state it still
            // has, or from the object's own errors.
            if (isValidArchivoFacturas(archivoFacturas))
            {
                try
                {
                    // The transaction is opened before the conversion, so an error thrown while
                    // mapping fields is also caught below and rolled back.
                    getInstance().beginTransaction();
                    Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = objectToObjectDataBase(archivoFacturas);
                    net07FacturasArchivosDataBase.update();
                    getInstance().commitTransaction();
                    // The state turns SAVED only after a successful commit; on any failure the
                    // object keeps its earlier state.
                    archivoFacturas.PersistenceState = PersistenceStateEnum.SAVED;
                }
                catch (PersistenceException e)
                {
                    // The rollback comes before the rethrow, so no half-applied update stays open
                    // when the caller receives the OrathorException.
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
        /// Actualiza un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        public void updateArchivoFacturasBCtl(ArchivoFacturas archivoFacturas)
        {
            // Follows updateArchivoFacturas step for step, including the silent skip for invalid
            // objects, but the record runs updateBCtl instead of update.
            if (isValidArchivoFacturas(archivoFacturas))
            {
                try
                {
                    getInstance().beginTransaction();
                    Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = objectToObjectDataBase(archivoFacturas);
                    net07FacturasArchivosDataBase.updateBCtl();
                    getInstance().commitTransaction();
                    archivoFacturas.PersistenceState = PersistenceStateEnum.SAVED;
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
        /// Escribe un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        public void writeArchivoFacturas(ArchivoFacturas archivoFacturas)
        {
            // Inserts a new attachment through write() inside a transaction and marks the object
            // SAVED after commit. Unlike the update methods, a PersistenceException is also
            // reported on the object itself and tagged with a retry hint.
            if (isValidArchivoFacturas(archivoFacturas))
            {
                try
                {
                    getInstance().beginTransaction();
                    Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = objectToObjectDataBase(archivoFacturas);
                    net07FacturasArchivosDataBase.write();
                    getInstance().commitTransaction();
                    archivoFacturas.PersistenceState = PersistenceStateEnum.SAVED;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    // When the persistence layer says the error may reach the UI, the exception is
                    // tagged COULD_BE_PROPAGATED; otherwise it is tagged NO_RETRY.
                    ActionOnCatch actionOnCatch = (e.PropagateToUI ? ActionOnCatch.COULD_BE_PROPAGATED : ActionOnCatch.NO_RETRY);
                    // The same message is attached to each of the seven key fields, because the
                    // error is not tied to any one of them. A form bound to these names can then
                    // flag every key input.
                    if (e.PropagateToUI)
                    {
                        archivoFacturas.AddExternalError("Codigo", e.Message);
                        archivoFacturas.AddExternalError("Empresa", e.Message);
                        archivoFacturas.AddExternalError("TipoFactura", e.Message);
                        archivoFacturas.AddExternalError("Proveedor", e.Message);
                        archivoFacturas.AddExternalError("NroFactura", e.Message);
                        archivoFacturas.AddExternalError("Fecha", e.Message);
                        archivoFacturas.AddExternalError("Tipo", e.Message);
                    }
                    // This is the only rethrow in the method that carries actionOnCatch; the
                    // general Exception branch below throws without it.
                    throw new OrathorException(e.Message, e, actionOnCatch);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Escribe un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        public void writeArchivoFacturasBCtl(ArchivoFacturas archivoFacturas)
        {
            // Same flow as writeArchivoFacturas, with the same error tagging and per-field
            // messages, but the record runs writeBCtl instead of write.
            if (isValidArchivoFacturas(archivoFacturas))
            {
                try
                {
                    getInstance().beginTransaction();
                    Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = objectToObjectDataBase(archivoFacturas);
                    net07FacturasArchivosDataBase.writeBCtl();
                    getInstance().commitTransaction();
                    archivoFacturas.PersistenceState = PersistenceStateEnum.SAVED;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    ActionOnCatch actionOnCatch = (e.PropagateToUI ? ActionOnCatch.COULD_BE_PROPAGATED : ActionOnCatch.NO_RETRY);
                    if (e.PropagateToUI)
                    {
                        archivoFacturas.AddExternalError("Codigo", e.Message);
                        archivoFacturas.AddExternalError("Empresa", e.Message);
                        archivoFacturas.AddExternalError("TipoFactura", e.Message);
                        archivoFacturas.AddExternalError("Proveedor", e.Message);
                        archivoFacturas.AddExternalError("NroFactura", e.Message);
                        archivoFacturas.AddExternalError("Fecha", e.Message);
                        archivoFacturas.AddExternalError("Tipo", e.Message);                        
                    }
                    throw new OrathorException(e.Message, e, actionOnCatch);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }


        /// <summary>
        /// Comprueba si un objeto ArchivoFacturas es válido.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        /// <returns>Booleano indicando si ArchivoFacturas es válido.</returns>
        public bool isValidArchivoFacturas(ArchivoFacturas archivoFacturas)
        {
            // Delegates to the object's own IsValid. The argument must not be null, because the
            // call is made on it directly and would throw NullReferenceException.
            return archivoFacturas.IsValid();
        }


        /// <summary>
        /// Borra un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="codigo">Identificador del ArchivoFacturas.</param>
        public void deleteArchivoFacturas(long codigo, String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha, String tipo)
        {
            // Deletes the row matching the seven-field key inside its own transaction. It only
            // handles the database row; marking a business object deleted is left to the overload
            // that takes an ArchivoFacturas.
            try
            {
                getInstance().beginTransaction();
                Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
                net07FacturasArchivosDataBase.setFACTURAARCHIVOCODIGO(codigo);
                net07FacturasArchivosDataBase.setEMIBCOD(empresa);
                net07FacturasArchivosDataBase.setFCGALBFAC(tipoFactura);
                net07FacturasArchivosDataBase.setPRRCOD(proveedor);
                net07FacturasArchivosDataBase.setFCGNRO(numFactura);
                net07FacturasArchivosDataBase.setFCGFEC(fecha);
                net07FacturasArchivosDataBase.setTIPOFICHERO(tipo);
                // The record is only given key fields here, so delete works from the key alone and
                // needs no full object.
                net07FacturasArchivosDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // Same retry hint as the write methods, but no per-field errors, since there is no
                // business object here to attach them to.
                ActionOnCatch actionOnCatch = (e.PropagateToUI ? ActionOnCatch.COULD_BE_PROPAGATED : ActionOnCatch.NO_RETRY);
                throw new OrathorException(e.Message, e, actionOnCatch);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Borra un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        public void deleteArchivoFacturas(ArchivoFacturas archivoFacturas)
        {
            // The object's TipoDocumento is passed as the tipoFactura key field, matching how
            // objectToObjectDataBase fills FCGALBFAC.
            this.deleteArchivoFacturas(archivoFacturas.Codigo, archivoFacturas.Empresa, archivoFacturas.TipoDocumento, archivoFacturas.Proveedor, archivoFacturas.NroFactura, archivoFacturas.Fecha, archivoFacturas.Tipo);
            // Reached only when the delete above returned without throwing, so the object is never
            // marked deleted after a failed delete.
            archivoFacturas.setDeleted();
        }


        /// <summary>
        /// Bloquea un objeto ArchivoFacturas.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        /// <param name="bUpdate">Indica si hay que bloquear para actualizar o sólo para mostrar.</param>
        /// <returns>Resultado del bloqueo de ArchivoFacturas.</returns>
        public LockingResult lockArchivoFacturas(ArchivoFacturas archivoFacturas, Boolean bUpdate)
        {
            // Tries to lock the stored row for the given object and reports the outcome as a
            // LockingResult. Any other failure becomes an OrathorException. bUpdate is not read
            // anywhere in this method, so locks for update and for display follow the same path.
            LockingResult resultado = LockingResult.LOCKED;
            try
            {
                // The lock is taken inside a transaction begun here. On the LOCKED path that
                // transaction is neither committed nor rolled back in this method, so ending it is
                // left to a later call.
                getInstance().beginTransaction();
                Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = objectToObjectDataBase(archivoFacturas);
                // Lock() returning false does not say why, so the following steps tell a missing
                // row apart from one already held.
                if (!net07FacturasArchivosDataBase.Lock())
                {
                    // The transaction is rolled back before the existence check, so
                    // existsArchivoFacturas runs outside it.
                    getInstance().rollbackTransaction();
                    // Uses the same key mapping as the delete overload, with TipoDocumento as the
                    // invoice type.
                    if (!this.existsArchivoFacturas(archivoFacturas.Codigo, archivoFacturas.Empresa, archivoFacturas.TipoDocumento, archivoFacturas.Proveedor, archivoFacturas.NroFactura, archivoFacturas.Fecha, archivoFacturas.Tipo))
                    {
                        // The row no longer exists under this key, for example because it was
                        // deleted after the object was read, so the result is AT_DATA_BASE rather
                        // than a lock conflict.
                        resultado = LockingResult.AT_DATA_BASE;
                    }
                    else
                    {
                        // The row exists but could not be locked, so another holder is assumed and
                        // ALREADY_LOCKED is returned.
                        resultado = LockingResult.ALREADY_LOCKED;
                    }
                }
                else
                {
                    // Repeats the initial value; LOCKED is returned only when Lock() succeeded.
                    resultado = LockingResult.LOCKED;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                // Catches the OrathorException that existsArchivoFacturas throws when its own
                // query fails, since that method wraps every error it meets.
                getInstance().rollbackTransaction();
                // Only a message containing the ORA-00054 Oracle error text becomes a result; any
                // other message is wrapped and rethrown.
                if (!(e.Message.Contains("ORA-00054")))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    // In this case the method returns ALREADY_LOCKED instead of throwing, so the
                    // caller sees the same outcome as when Lock() returns false for an existing
                    // row.
                    resultado = LockingResult.ALREADY_LOCKED;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            // Every path that does not throw reaches this return with one of LOCKED,
            // ALREADY_LOCKED or AT_DATA_BASE.
            return resultado;
        }


        /// <summary>
        /// Obtiene los objetos ArchivoFacturas.
        /// La búsqueda de los objetos se realizará por los campos nombre y etiqueta.
        /// </summary>
        /// <param name="searchText">El campo de búsqueda.</param>
        /// <param name="rows">Máximo de elementos a buscar.</param>
        /// <returns>Container de objetos ArchivoFacturas.</returns>
        public BusinessContainer<ArchivoFacturas> readArchivoFacturas(String searchText, int rows)
        {
            // Runs readByDesc with the search text and row limit and converts every row returned.
            // An empty result gives an empty container, not null.
            try
            {
                Net07FacturasArchivosDataBaseContainer net07FacturasArchivosDataBaseContainer = new
                    Net07FacturasArchivosDataBaseContainer(dataBaseAccess);
                // How searchText is matched and how rows limits the result is decided inside
                // readByDesc.
                net07FacturasArchivosDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<ArchivoFacturas> archivoFacturasContainer = new BusinessContainer<ArchivoFacturas>();
                foreach (Net07FacturasArchivosDataBase i in net07FacturasArchivosDataBaseContainer)
                {
                    archivoFacturasContainer.Add(objectDataBaseToObject(i));
                }
                return archivoFacturasContainer;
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
        /// Obtiene los objetos ArchivoFacturas a nivel de Factura
        /// </summary>
        /// <param name="empresa">Empresa de la factura</param>
        /// <param name="tipoFactura">Tipo de factura de la factura</param>
        /// <param name="proveedor">Proveedor de la factura</param>
        /// <param name="numFactura">Nro de la factura</param>
        /// <param name="fecha">Fecha de la factura</param>
        /// <returns>BusinessContainer<ArchivoFacturas></returns>
        public BusinessContainer<ArchivoFacturas> readArchivoFacturas(String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha)
        {
            // Lists every attachment of one invoice, found by company, invoice type, supplier,
            // invoice number and date, with no filter on file type. No match gives an empty
            // container.
            try
            {
                Net07FacturasArchivosDataBaseContainer net07FacturasArchivosDataBaseContainer = new
                    Net07FacturasArchivosDataBaseContainer(dataBaseAccess);
                // Only these five invoice fields are passed, so attachments of all file types for
                // the invoice come back together.
                net07FacturasArchivosDataBaseContainer.readByFactura(empresa, tipoFactura, proveedor, numFactura, fecha);
                BusinessContainer<ArchivoFacturas> archivoFacturasContainer = new BusinessContainer<ArchivoFacturas>();
                foreach (Net07FacturasArchivosDataBase i in net07FacturasArchivosDataBaseContainer)
                {
                    archivoFacturasContainer.Add(objectDataBaseToObject(i));
                }
                return archivoFacturasContainer;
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
        /// Obtiene los objetos ArchivoFacturas de una factura de compra y un tipo de fichero
        /// </summary>
        /// <param name="objFacturaDeCompra">Factura de compra</param>
        /// <param name="tipo">Tipo de fichero</param>
        /// <returns>BusinessContainer<ArchivoFacturas></returns>
        public BusinessContainer<ArchivoFacturas> ReadFacturaCompraArchivoByCodigoAndTipo(FacturaDeCompra objFacturaDeCompra, string tipo)
        {
            // Unpacks the invoice: Empresa, TipoDocumento, CodProveedor, NroFactura and
            // FechaFactura become the five invoice key fields, and tipo is passed through.
            // objFacturaDeCompra must not be null, since its properties are read directly.
            return ReadFacturaCompraArchivoByCodigoAndTipo(objFacturaDeCompra.Empresa, objFacturaDeCompra.TipoDocumento, objFacturaDeCompra.CodProveedor,
                                                        objFacturaDeCompra.NroFactura, objFacturaDeCompra.FechaFactura, tipo);            
        }
        /// <summary>
        /// Obtiene los objetos ArchivoFacturas a nivel de Factura
        /// </summary>
        /// <param name="empresa">Empresa de la factura</param>
        /// <param name="tipoFactura">Tipo de factura de la factura</param>
        /// <param name="proveedor">Proveedor de la factura</param>
        /// <param name="numFactura">Nro de la factura</param>
        /// <param name="fecha">Fecha de la factura</param>
        /// <param name="tipo">Tipo de fichero</param>
        /// <returns>BusinessContainer<ArchivoFacturas></returns>
        public BusinessContainer<ArchivoFacturas> ReadFacturaCompraArchivoByCodigoAndTipo(String empresa, String tipoFactura, long proveedor, String numFactura, DateTime fecha, string tipo)
        {
            // Like the five-field invoice lookup, but also filters on file type, so only the
            // attachments of that type for the invoice are returned.
            try
            {
                Net07FacturasArchivosDataBaseContainer net07FacturasArchivosDataBaseContainer = new
                    Net07FacturasArchivosDataBaseContainer(dataBaseAccess);
                // The container method spelled readByFactuaAndTipo is the one that applies both
                // the invoice filter and the file-type filter.
                net07FacturasArchivosDataBaseContainer.readByFactuaAndTipo(empresa, tipoFactura, proveedor, numFactura, fecha, tipo);
                BusinessContainer<ArchivoFacturas> archivoFacturasContainer = new BusinessContainer<ArchivoFacturas>();
                foreach (Net07FacturasArchivosDataBase i in net07FacturasArchivosDataBaseContainer)
                {
                    archivoFacturasContainer.Add(objectDataBaseToObject(i));
                }
                return archivoFacturasContainer;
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
        /// Obtiene el archivo de la imagen por defecto relacionado con la factura de compra
        /// </summary>
        /// <param name="objFacturaDeCompra"></param>
        /// <param name="tipo"></param>
        /// <returns></returns>
        public ArchivoFacturas ReadImagenFacturaCompraPorDefecto(FacturaDeCompra objFacturaDeCompra, string tipo)
        {
            // Looks up the default attachment of a purchase invoice for one file type. Returns
            // null when none is found. Like the other FacturaDeCompra overload, objFacturaDeCompra
            // must not be null.
            try
            {
                // No attachment code is set, since the code of the wanted file is not known yet;
                // readImagenPorDefecto searches on the invoice fields and the file type.
                Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
                net07FacturasArchivosDataBase.setEMIBCOD(objFacturaDeCompra.Empresa);
                net07FacturasArchivosDataBase.setFCGALBFAC(objFacturaDeCompra.TipoDocumento);
                net07FacturasArchivosDataBase.setPRRCOD(objFacturaDeCompra.CodProveedor);
                net07FacturasArchivosDataBase.setFCGNRO(objFacturaDeCompra.NroFactura);
                net07FacturasArchivosDataBase.setFCGFEC(objFacturaDeCompra.FechaFactura);
                net07FacturasArchivosDataBase.setTIPOFICHERO(tipo);

                // A false result means no default attachment was found for this invoice and type,
                // and the caller gets null.
                if (!net07FacturasArchivosDataBase.readImagenPorDefecto())
                {
                    return null;
                }
                ArchivoFacturas archivoFacturas = objectDataBaseToObject(net07FacturasArchivosDataBase);
                return archivoFacturas;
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
        /// Obtiene el matriz de strings de objetos ArchivoFacturas.
        /// La búsqueda de los objetos se realizará por los campos nombre y etiqueta.
        /// </summary>
        /// <param name="searchText">Texto a buscar.</param>
        /// <param name="rows">Maximo de elementos a buscar.</param>
        /// <returns>Matriz de strings de objetos ArchivoFacturas.</returns>
        public string[][] getArchivoFacturasByDesc(String searchText, int rows)
        {
            // Returns readByDesc results as rows of text instead of business objects, one row of
            // twelve strings per record. No match gives an array of length zero.
            try
            {
                Net07FacturasArchivosDataBaseContainer net07FacturasArchivosDataBaseContainer = new
                    Net07FacturasArchivosDataBaseContainer(dataBaseAccess);
                net07FacturasArchivosDataBaseContainer.readByDesc(searchText, rows);
                // The outer array is sized from the container's Count before the loop, and i fills
                // it in iteration order; for example, three records give three rows, at indexes 0,
                // 1 and 2.
                String[][] knobsFacturaString = new String[net07FacturasArchivosDataBaseContainer.Count][];
                int i = 0;
                foreach (Net07FacturasArchivosDataBase net07FacturasArchivosDataBase in net07FacturasArchivosDataBaseContainer)
                {
                    // Column layout: 0 code, 1 company, 2 invoice type, 3 supplier, 4 date, 5 file
                    // type, 6 file name, 7 description, 8 file content as text, 9 file type id, 10
                    // expiry date, 11 default flag.
                    String[] columnasResulset = new String[12];
                    columnasResulset[0] = net07FacturasArchivosDataBase.getFACTURAARCHIVOCODIGO().ToString();
                    columnasResulset[1] = net07FacturasArchivosDataBase.getEMIBCOD();
                    columnasResulset[2] = net07FacturasArchivosDataBase.getFCGALBFAC();
                    columnasResulset[3] = net07FacturasArchivosDataBase.getPRRCOD().ToString();
                    columnasResulset[4] = net07FacturasArchivosDataBase.getFCGFEC().ToString();
                    columnasResulset[5] = net07FacturasArchivosDataBase.getTIPOFICHERO();
                    columnasResulset[6] = net07FacturasArchivosDataBase.getNOMBREFICHERO();
                    columnasResulset[7] = net07FacturasArchivosDataBase.getDESCRIPCION();
                    columnasResulset[8] = net07FacturasArchivosDataBase.getFICHERO().ToString();
                    columnasResulset[9] = net07FacturasArchivosDataBase.getIDTIPOARCHIVO().ToString();
                    columnasResulset[10] = net07FacturasArchivosDataBase.getFECHAVENCIMIENTO().ToString();
                    // The default flag stays as the raw stored string here, whereas
                    // objectDataBaseToObject turns it into a bool.
                    columnasResulset[11] = net07FacturasArchivosDataBase.getPORDEFECTO();

                    knobsFacturaString[i] = columnasResulset;
                    i++;
                }
                return knobsFacturaString;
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
        /// Obtiene el conjunto de claves de los objetos ArchivoFacturas.
        /// </summary>
        /// <returns>Matriz de strings de objetos ArchivoFacturas.</returns>
        public string[][] getKeysArchivoFacturas()
        {
            // Builds one row of six key strings per record found by readByDesc, in the same order
            // as the first six columns of getArchivoFacturasByDesc.
            try
            {
                Net07FacturasArchivosDataBaseContainer net07FacturasArchivosDataBaseContainer = new
                    Net07FacturasArchivosDataBaseContainer(dataBaseAccess);
                // Passes an empty search text and a row count of zero; which rows that selects is
                // decided inside readByDesc.
                net07FacturasArchivosDataBaseContainer.readByDesc(String.Empty, 0);
                String[][] knobsFacturaString = new String[net07FacturasArchivosDataBaseContainer.Count][];
                int i = 0;
                foreach (Net07FacturasArchivosDataBase net07FacturasArchivosDataBase in net07FacturasArchivosDataBaseContainer)
                {
                    // Columns are code, company, invoice type, supplier, date and file type.
                    String[] columnasResulset = new String[6];
                    columnasResulset[0] = net07FacturasArchivosDataBase.getFACTURAARCHIVOCODIGO().ToString();
                    columnasResulset[1] = net07FacturasArchivosDataBase.getEMIBCOD();
                    columnasResulset[2] = net07FacturasArchivosDataBase.getFCGALBFAC();
                    columnasResulset[3] = net07FacturasArchivosDataBase.getPRRCOD().ToString();
                    columnasResulset[4] = net07FacturasArchivosDataBase.getFCGFEC().ToString();
                    columnasResulset[5] = net07FacturasArchivosDataBase.getTIPOFICHERO();

                    knobsFacturaString[i] = columnasResulset;
                    i++;
                }
                return knobsFacturaString;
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
        /// Crea un nuevo objeto ArchivoFacturas dado uno de la BD.
        /// </summary>
        /// <param name="net07FacturasArchivosDataBase">ArchivoFacturasDataBase.</param>
        /// <returns>ArchivoFacturas.</returns>
        private ArchivoFacturas objectDataBaseToObject(Net07FacturasArchivosDataBase net07FacturasArchivosDataBase)
        {
            // Copies every field of the database record into a new ArchivoFacturas, the reverse of
            // objectToObjectDataBase, and is used by all the read methods that return business
            // objects.
            ArchivoFacturas archivoFacturas = new ArchivoFacturas();
            archivoFacturas.Codigo = net07FacturasArchivosDataBase.getFACTURAARCHIVOCODIGO();
            archivoFacturas.Empresa = net07FacturasArchivosDataBase.getEMIBCOD();
            archivoFacturas.TipoDocumento = net07FacturasArchivosDataBase.getFCGALBFAC();
            archivoFacturas.Proveedor = net07FacturasArchivosDataBase.getPRRCOD();
            archivoFacturas.NroFactura = net07FacturasArchivosDataBase.getFCGNRO();
            archivoFacturas.Fecha = net07FacturasArchivosDataBase.getFCGFEC();
            archivoFacturas.Tipo = net07FacturasArchivosDataBase.getTIPOFICHERO();
            archivoFacturas.Nombre = net07FacturasArchivosDataBase.getNOMBREFICHERO();
            archivoFacturas.Descripcion = net07FacturasArchivosDataBase.getDESCRIPCION();
            archivoFacturas.Archivo = net07FacturasArchivosDataBase.getFICHERO();
            archivoFacturas.IdTipoArchivo = net07FacturasArchivosDataBase.getIDTIPOARCHIVO();
            archivoFacturas.FechaVencimiento = net07FacturasArchivosDataBase.getFECHAVENCIMIENTO();
            // Only the exact string "S" gives true; "N", "s" or any other value gives false.
            // getPORDEFECTO must not return null, because Equals is called on it.
            archivoFacturas.PorDefecto = net07FacturasArchivosDataBase.getPORDEFECTO().Equals("S") ? true : false;
            archivoFacturas.Size_KB = net07FacturasArchivosDataBase.getSize_KB();
            // The object is marked SAVED because it mirrors a stored row, which lets later changes
            // on it be told apart from unsaved new objects.
            archivoFacturas.PersistenceState = PersistenceStateEnum.SAVED;
            return archivoFacturas;
        }


        /// <summary>
        /// Crea un nuevo objeto de la BD dado un ArchivoFacturas.
        /// </summary>
        /// <param name="archivoFacturas">ArchivoFacturas.</param>
        /// <returns>ArchivoFacturasDataBase.</returns>
        private Net07FacturasArchivosDataBase objectToObjectDataBase(ArchivoFacturas archivoFacturas)
        {
            // Builds a record for the write, update and lock calls from the object's fields, using
            // the same field pairs as objectDataBaseToObject in the opposite direction.
            Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
            net07FacturasArchivosDataBase.setFACTURAARCHIVOCODIGO(archivoFacturas.Codigo);
            net07FacturasArchivosDataBase.setEMIBCOD(archivoFacturas.Empresa);
            net07FacturasArchivosDataBase.setFCGALBFAC(archivoFacturas.TipoDocumento);
            net07FacturasArchivosDataBase.setPRRCOD(archivoFacturas.Proveedor);
            net07FacturasArchivosDataBase.setFCGNRO(archivoFacturas.NroFactura);
            net07FacturasArchivosDataBase.setFCGFEC(archivoFacturas.Fecha);
            net07FacturasArchivosDataBase.setTIPOFICHERO(archivoFacturas.Tipo);
            net07FacturasArchivosDataBase.setNOMBREFICHERO(archivoFacturas.Nombre);
            net07FacturasArchivosDataBase.setDESCRIPCION(archivoFacturas.Descripcion);
            net07FacturasArchivosDataBase.setFICHERO(archivoFacturas.Archivo);
            net07FacturasArchivosDataBase.setIDTIPOARCHIVO(archivoFacturas.IdTipoArchivo);
            net07FacturasArchivosDataBase.setFECHAVENCIMIENTO(archivoFacturas.FechaVencimiento);
            // The bool is stored as "S" or "N". A round trip true to "S" to true is exact, but a
            // row stored as "s" reads as false and would be written back as "N".
            net07FacturasArchivosDataBase.setPORDEFECTO(archivoFacturas.PorDefecto ? "S" : "N");
            net07FacturasArchivosDataBase.setSIZE_KB(archivoFacturas.Size_KB);
            return net07FacturasArchivosDataBase;
        }
        /// <summary>
        /// Verifica si el tipo a quitar está siendo utilizado por otros documentos
        /// </summary>
        /// <param name="idTipoArchivo">Identificador del tipo de archivo</param>
        /// <returns>Booleana que indica si está siendo utilizado</returns>
        public bool existsTipoArchivoFacturas(int idTipoArchivo)
        {
            // Only the file type id is set, and existsTipoArchivo reports whether any attachment
            // uses it. Errors come back as OrathorException, as in the other lookups.
            try
            {
                Net07FacturasArchivosDataBase net07FacturasArchivosDataBase = new Net07FacturasArchivosDataBase(dataBaseAccess);
                net07FacturasArchivosDataBase.setIDTIPOARCHIVO(idTipoArchivo);
                return net07FacturasArchivosDataBase.existsTipoArchivo();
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


    }
}
