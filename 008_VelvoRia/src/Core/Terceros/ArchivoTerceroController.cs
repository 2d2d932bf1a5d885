/*
 * Moves ArchivoTercero business objects to and from two parallel persistence row types, one keyed
 * by client code and one by provider code, each with the same fields. Every operation builds a row
 * object through a private converter or by setting the key columns, then calls that row's own
 * read, exists, write, update, delete or lock method. Single-row changes run inside a transaction
 * opened, committed and rolled back through the facade returned by getInstance. The Internal
 * variants skip that so a caller can group several changes in one transaction. Every failure
 * leaves as an OrathorException carrying the original message, and some carry an ActionOnCatch
 * derived from PersistenceException.PropagateToUI.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Terceros;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence;
using VelvoRia.Core;




namespace VelvoRia.Core.Terceros {
    /// <summary>
    /// Controller over ArchivoTercero records for both clients and providers. Its DataBaseAccess is
    /// inherited from BaseController and is handed to every row object it creates. It also exposes
    /// in one place the client and provider paths that differ only in the row type and key column
    /// (CLTCOD or PRRCOD).
    /// </summary>
    class ArchivoTerceroController : BaseController {


        /// <summary>
        /// Only forwards the access object and the common attributes to BaseController. The
        /// constructor adds no state of its own.
        /// </summary>
        public ArchivoTerceroController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) {
        }


        /// <summary>
        /// Returns a new, empty ArchivoTercero without touching the database. Any persistence state
        /// it has comes from the ArchivoTercero constructor, not from this controller.
        /// </summary>
        public ArchivoTercero createArchivoTercero() {
            ArchivoTercero archivoTercero = new ArchivoTercero();
            return archivoTercero;
        }


        #region Archivos clientes



        /// <summary>
        /// Builds a row object holding only the two key columns and asks it whether that row
        /// exists. No transaction is opened. The facade's lock methods also call this after a
        /// failed lock, to tell a missing row from one in use.
        /// </summary>
        public bool existsClienteArchivo(int codCliente, long idArchivo) {
            DataBaseAccess dataBaseAccess = this.dataBaseAccess;
            try {
                Net03ClientesArchivosDataBase provinciaDataBase = new Net03ClientesArchivosDataBase(dataBaseAccess);
                provinciaDataBase.setCLTCOD(codCliente);
                provinciaDataBase.setIDARCHIVO(idArchivo);
                bool bExist = provinciaDataBase.exists();
                return bExist;
            } catch (PersistenceException persistenceException) {
                // Persistence failures are wrapped with no ActionOnCatch argument, so the action
                // is whatever OrathorException defaults to. Only the write and delete paths below
                // choose the action explicitly.
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }

        /// <summary>
        /// Returns null when no row matches the key, rather than throwing. A found row is converted
        /// with objectDataBaseToObjectArchCliente, so the result is already marked
        /// PersistentObject.
        /// </summary>
        public ArchivoTercero readClienteArchivo(int codCliente, long idArchivo) {
            DataBaseAccess dataBaseAccess = this.dataBaseAccess;
            try {

                Net03ClientesArchivosDataBase provinciaDataBase = new Net03ClientesArchivosDataBase(dataBaseAccess);
                provinciaDataBase.setCLTCOD(codCliente);
                provinciaDataBase.setIDARCHIVO(idArchivo);

                if (!provinciaDataBase.read())
                    return null;

                ArchivoTercero clienteArchivo = this.objectDataBaseToObjectArchCliente(provinciaDataBase);
                return clienteArchivo;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }



        /// <summary>
        /// Sets only the client code. The row object's readImagenClientePorDefecto decides which of
        /// that client's rows is returned, and false from it becomes a null result.
        /// </summary>
        public ArchivoTercero readImagenClientePorDefecto(int codCliente) {
            try {

                Net03ClientesArchivosDataBase dataBase = new Net03ClientesArchivosDataBase(dataBaseAccess);
                dataBase.setCLTCOD(codCliente);

                if (!dataBase.readImagenClientePorDefecto())
                    return null;

                ArchivoTercero clienteArchivo = this.objectDataBaseToObjectArchCliente(dataBase);
                return clienteArchivo;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }


        /// <summary>
        /// Delegates to ArchivoTercero.IsValid. The write and update methods call this before any
        /// transaction, so a null argument fails there and never reaches beginTransaction.
        /// </summary>
        public bool isValidArchivoTercero(ArchivoTercero archivo) {
            return archivo.IsValid();
        }


        /// <summary>
        /// Does nothing when the object is not valid: no exception and no state change. A caller
        /// can only tell by checking PersistenceState, which stays as it was.
        /// </summary>
        public void updateClienteArchivo(ArchivoTercero clienteArchivo) {

            if (this.isValidArchivoTercero(clienteArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    // The transaction must be open before the row object's update runs, so that
                    // the commit or rollback below covers exactly this one update.
                    dataBaseAccess.beginTransaction();

                    Net03ClientesArchivosDataBase provinciaDataBase = objectArchClienteToObjectDataBase(clienteArchivo);

                    provinciaDataBase.update();

                    dataBaseAccess.commitTransaction();
                    // The state is changed only after a successful commit. If update or commit
                    // throws, the object keeps its previous state, for example
                    // NotPersistentUpdateObject, and can be saved again.
                    clienteArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    // Rollback runs before wrapping, so the transaction is closed before the
                    // exception reaches the caller. Unlike the write path, this catch attaches no
                    // field error and passes no ActionOnCatch.
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }

        }


        /// <summary>
        /// Follows the same validate, transaction and commit flow as updateClienteArchivo. The only
        /// difference is that it calls updateBCtl on the row object instead of update.
        /// </summary>
        public void updateClienteArchivoBCtl(ArchivoTercero clienteArchivo) {

            if (this.isValidArchivoTercero(clienteArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    dataBaseAccess.beginTransaction();

                    Net03ClientesArchivosDataBase provinciaDataBase = objectArchClienteToObjectDataBase(clienteArchivo);
                    provinciaDataBase.updateBCtl();

                    dataBaseAccess.commitTransaction();
                    clienteArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
        }


        // Utilizado cuando se ejecuta desde otro metodo para no abrir una nueva transaccion
        public void updateClienteArchivoInternal(ArchivoTercero clienteArchivo) {
            try {
                if (this.isValidArchivoTercero(clienteArchivo)) {
                    Net03ClientesArchivosDataBase provinciaDataBase = objectArchClienteToObjectDataBase(clienteArchivo);
                    provinciaDataBase.update();
                }

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }


        /// <summary>
        /// Inserts a new row for a valid object in its own transaction and marks the object
        /// PersistentObject after the commit. An invalid object is skipped silently.
        /// </summary>
        public void writeClienteArchivo(ArchivoTercero clienteArchivo) {
            if (this.isValidArchivoTercero(clienteArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    dataBaseAccess.beginTransaction();

                    Net03ClientesArchivosDataBase provinciaDataBase = objectArchClienteToObjectDataBase(clienteArchivo);
                    provinciaDataBase.write();

                    dataBaseAccess.commitTransaction();
                    clienteArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    dataBaseAccess.rollbackTransaction();
                    // PropagateToUI decides how the caller should react. True gives NoAction,
                    // meaning the message is meant for the user. False gives CloseApplication. For
                    // example, a failure with PropagateToUI = true yields an OrathorException
                    // whose Action is NoAction.
                    ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                    // Only user-facing failures are attached to the object's IdArchivo field, so a
                    // form bound to it can show the message next to that field.
                    if(persistenceException.PropagateToUI)
                        clienteArchivo.AddExternalError("IdArchivo", persistenceException.Message);
                    throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }

            }

        }


        /// <summary>
        /// Same flow as writeClienteArchivo, including the UI error handling, but it calls
        /// writeBCtl on the row object.
        /// </summary>
        public void writeClienteArchivoBCtl(ArchivoTercero clienteArchivo) {
            if (this.isValidArchivoTercero(clienteArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    dataBaseAccess.beginTransaction();

                    Net03ClientesArchivosDataBase provinciaDataBase = objectArchClienteToObjectDataBase(clienteArchivo);
                    provinciaDataBase.writeBCtl();

                    dataBaseAccess.commitTransaction();
                    clienteArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    dataBaseAccess.rollbackTransaction();
                    ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                    if(persistenceException.PropagateToUI)
                        clienteArchivo.AddExternalError("IdArchivo", persistenceException.Message);
                    throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }

            }

        }


        // Utilizado cuando se ejecuta desde otro metodo para no abrir una nueva transaccion
        public void writeClienteArchivoInternal(ArchivoTercero clienteArchivo) {
            try {
                if (this.isValidArchivoTercero(clienteArchivo)) {
                    Net03ClientesArchivosDataBase provinciaDataBase = objectArchClienteToObjectDataBase(clienteArchivo);
                    provinciaDataBase.write();
                }
            } catch (PersistenceException persistenceException) {
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                if(persistenceException.PropagateToUI)
                    clienteArchivo.AddExternalError("IdArchivo", persistenceException.Message);
                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }

        // Utilizado cuando se ejecuta desde otro metodo para no abrir una nueva transaccion
        public void deleteClienteArchivoInternal(int codCliente, long idArchivo) {
            try {
                Net03ClientesArchivosDataBase provinciaDataBase = new Net03ClientesArchivosDataBase(dataBaseAccess);
                provinciaDataBase.setCLTCOD(codCliente);
                provinciaDataBase.setIDARCHIVO(idArchivo);
                provinciaDataBase.delete();
            } catch (PersistenceException persistenceException) {
                // On failure it calls rollbackTransaction on the getInstance facade before
                // rethrowing. deleteProveedorArchivoInternal, by contrast, leaves any rollback to
                // its caller.
                this.getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            } catch (Exception exception) {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }

        }

        /// <summary>
        /// Deletes one row by key in its own transaction. The row object is created with the
        /// inherited dataBaseAccess field, while the transaction calls go through the facade held
        /// in the local variable of the same name.
        /// </summary>
        public void deleteClienteArchivo(int codCliente, long idArchivo) {
            LocalCoreFacade dataBaseAccess = this.getInstance();
            try {
                dataBaseAccess.beginTransaction();
                Net03ClientesArchivosDataBase provinciaDataBase = new Net03ClientesArchivosDataBase(this.dataBaseAccess);
                provinciaDataBase.setCLTCOD(codCliente);
                provinciaDataBase.setIDARCHIVO(idArchivo);
                provinciaDataBase.delete();
                dataBaseAccess.commitTransaction();
            } catch (PersistenceException persistenceException) {
                dataBaseAccess.rollbackTransaction();
                // The action is derived from PropagateToUI as in the write path. No field error is
                // attached here because this overload has no business object; the overload taking
                // an ArchivoTercero adds it.
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            } catch (Exception exception) {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }

        }


        /// <summary>
        /// On success it marks the object deleted. setDeleted runs only after the commit inside the
        /// called overload, so a failed delete leaves the object's state as it was.
        /// </summary>
        public void deleteClienteArchivo(ArchivoTercero clienteArchivo) {
            try {
                deleteClienteArchivo(clienteArchivo.CodTercero, clienteArchivo.IdArchivo);
                clienteArchivo.setDeleted();
            } catch (OrathorException orathorException) {
                // Only errors meant for the user, those with Action NoAction, are put on the
                // IdArchivo field. The same exception object is always rethrown, so the caller
                // still sees the failure.
                if (orathorException.Action == ActionOnCatch.NoAction)
                    //Si el mensaje es que el borrado ha producido un error lo mostramos en el campo IdArchivo
                    clienteArchivo.AddExternalError("IdArchivo", orathorException.Message);
                throw orathorException;
            }
        }


        /// <summary>
        /// Opens a transaction and tries to lock the row. On success it returns OptimisticLockingOK
        /// and leaves that transaction open, so the caller must later commit or roll it back
        /// through the facade. The bUpdate argument is not read.
        /// </summary>
        public LockingResult lockClienteArchivo(ArchivoTercero clienteArchivo, bool bUpdate) {

            LockingResult lockingResult = LockingResult.LockingError;
            LocalCoreFacade dataBaseAccess = this.getInstance();

            try {
                dataBaseAccess.beginTransaction();

                Net03ClientesArchivosDataBase provinciaDataBase = objectArchClienteToObjectDataBase(clienteArchivo);
                // When Lock returns false, the transaction is rolled back first. The existence
                // check that follows then runs outside any transaction: a missing row gives
                // NoExistsForUpdate, a present row gives RecordUsed.
                if (!provinciaDataBase.Lock()) {
                    dataBaseAccess.rollbackTransaction();
                    if (!this.existsClienteArchivo(clienteArchivo.CodTercero, clienteArchivo.IdArchivo))
                        lockingResult = LockingResult.NoExistsForUpdate;
                    else
                        lockingResult = LockingResult.RecordUsed;
                } else
                    lockingResult = LockingResult.OptimisticLockingOK;

            } catch (PersistenceException persistenceException) {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (OrathorException orathorException) {
                dataBaseAccess.rollbackTransaction();
                // An OrathorException whose message contains the text ORA-00054 is turned into a
                // RecordUsed result instead of an error. Any other message is wrapped again and
                // thrown.
                if (!orathorException.Message.Contains("ORA-00054"))
                    throw new OrathorException(orathorException.Message, orathorException);
                else
                    lockingResult = LockingResult.RecordUsed;
            } catch (Exception exception) {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }

            return lockingResult;
        }


        /// <summary>
        /// Overload that searches by text rather than by key. searchText and rows go unchanged to
        /// the container's readByDesc, which decides the matching and how rows is applied.
        /// </summary>
        public BusinessContainer<ArchivoTercero> readClienteArchivo(string searchText, int rows) {

            DataBaseAccess dataBaseAccess = this.dataBaseAccess;

            try {
                Net03ClientesArchivosDataBaseContainer clienteArchivoContainer = new Net03ClientesArchivosDataBaseContainer(dataBaseAccess);
                clienteArchivoContainer.readByDesc(searchText, rows);
                BusinessContainer<ArchivoTercero> clienteArchivoBusinessContainer = new BusinessContainer<ArchivoTercero>();

                // Each row is converted separately, so every returned item is PersistentObject. No
                // rows gives an empty container, not null.
                foreach (Net03ClientesArchivosDataBase net03ClientesArchivosDataBase in clienteArchivoContainer)
                    clienteArchivoBusinessContainer.Add(this.objectDataBaseToObjectArchCliente(net03ClientesArchivosDataBase));

                return clienteArchivoBusinessContainer;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }


        /// <summary>
        /// Loads every file row for one client code through the container's readByCodCliente.
        /// Converted items are added in the order the container enumerates them.
        /// </summary>
        public BusinessContainer<ArchivoTercero> readClienteArchivoByCliente(int codCliente) {

            DataBaseAccess dataBaseAccess = this.dataBaseAccess;

            try {
                Net03ClientesArchivosDataBaseContainer clienteArchivoContainer = new Net03ClientesArchivosDataBaseContainer(dataBaseAccess);
                clienteArchivoContainer.readByCodCliente(codCliente);
                BusinessContainer<ArchivoTercero> clienteArchivoBusinessContainer = new BusinessContainer<ArchivoTercero>();

                foreach (Net03ClientesArchivosDataBase net03ClientesArchivosDataBase in clienteArchivoContainer)
                    clienteArchivoBusinessContainer.Add(this.objectDataBaseToObjectArchCliente(net03ClientesArchivosDataBase));

                return clienteArchivoBusinessContainer;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }


        /// <summary>
        /// Filters by client code and by the tipo text together through readByCodClienteAndTipo.
        /// The result is an empty container when nothing matches.
        /// </summary>
        public BusinessContainer<ArchivoTercero> ReadClienteArchivoByCodigoAndTipo(int codigo, string tipo) {

            DataBaseAccess dataBaseAccess = this.dataBaseAccess;

            try {
                Net03ClientesArchivosDataBaseContainer clienteArchivoContainer = new Net03ClientesArchivosDataBaseContainer(dataBaseAccess);
                clienteArchivoContainer.readByCodClienteAndTipo(codigo, tipo);
                BusinessContainer<ArchivoTercero> clienteArchivoBusinessContainer = new BusinessContainer<ArchivoTercero>();

                foreach (Net03ClientesArchivosDataBase net03ClientesArchivosDataBase in clienteArchivoContainer)
                    clienteArchivoBusinessContainer.Add(this.objectDataBaseToObjectArchCliente(net03ClientesArchivosDataBase));

                return clienteArchivoBusinessContainer;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }

        /// <summary>
        /// Dispatches each item by its PersistenceState, and each call runs in its own transaction.
        /// If one item throws, the loop stops there: earlier items are already committed and later
        /// ones are not attempted. Items in any other state, such as PersistentObject, are skipped.
        /// </summary>
        public void SaveClienteArchivo(BusinessContainer<ArchivoTercero> archivoTercero) {

            foreach (ArchivoTercero ct in archivoTercero) {
                switch (ct.PersistenceState) {
                    // DeletedObject and DeletedObjectNoPersistent both issue a delete by key. For
                    // the second state this can hit no row, and the outcome is whatever the row
                    // object's delete does in that case.
                    case PersistenceStateEnum.DeletedObject:
                        this.deleteClienteArchivo(ct);
                        break;
                    case PersistenceStateEnum.DeletedObjectNoPersistent:
                        this.deleteClienteArchivo(ct);
                        break;
                    // NotPersistentUpdateObject maps to an update. The object becomes
                    // PersistentObject only if it is valid and the commit succeeds.
                    case PersistenceStateEnum.NotPersistentUpdateObject:
                        updateClienteArchivo(ct);
                        break;
                    // NotPersistentObject maps to an insert through writeClienteArchivo, which
                    // also attaches UI-facing errors to the item's IdArchivo field.
                    case PersistenceStateEnum.NotPersistentObject:
                        this.writeClienteArchivo(ct);
                        break;
                }
            }

        }


        /// <summary>
        /// Copies each column of a client row into a new ArchivoTercero. CLTCOD fills CodTercero,
        /// so client and provider files share one business type.
        /// </summary>
        private ArchivoTercero objectDataBaseToObjectArchCliente(Net03ClientesArchivosDataBase net03ClientesArchivosDataBase) {

            ArchivoTercero archivoTercero = new ArchivoTercero();

            archivoTercero.CodTercero = net03ClientesArchivosDataBase.getCLTCOD();
            archivoTercero.IdArchivo = net03ClientesArchivosDataBase.getIDARCHIVO();
            archivoTercero.Tipo = net03ClientesArchivosDataBase.getTIPO();
            archivoTercero.Nombre = net03ClientesArchivosDataBase.getNOMBRE();
            archivoTercero.Descripcion = net03ClientesArchivosDataBase.getDESCRIPCION();
            archivoTercero.IdTipoArchivo = net03ClientesArchivosDataBase.getIDTIPOARCHIVO();
            archivoTercero.FechaVencimiento = net03ClientesArchivosDataBase.getFECHAVENCIMIENTO();
            // Only the exact string "S" becomes true. For example, "N", "s" or an empty string all
            // give false. A null value throws, and the surrounding read method wraps that in an
            // OrathorException.
            archivoTercero.PorDefecto = net03ClientesArchivosDataBase.getPORDEFECTO().Equals("S") ? true : false;
            archivoTercero.Archivo = net03ClientesArchivosDataBase.getARCHIVO();
            archivoTercero.Size_KB = net03ClientesArchivosDataBase.getSIZE_KB();

            // Set last, after all the property assignments, so the object read from the database
            // ends marked as persistent.
            archivoTercero.PersistenceState = PersistenceStateEnum.PersistentObject;

            return archivoTercero;

        }


        /// <summary>
        /// Builds a row object from every field of the business object, keys included. The update,
        /// write and lock paths all send the full set of columns.
        /// </summary>
        private Net03ClientesArchivosDataBase objectArchClienteToObjectDataBase(ArchivoTercero archivo) {

            Net03ClientesArchivosDataBase net03ClientesArchivosDataBase = new Net03ClientesArchivosDataBase(this.dataBaseAccess);
            net03ClientesArchivosDataBase.setCLTCOD(archivo.CodTercero);
            net03ClientesArchivosDataBase.setIDARCHIVO(archivo.IdArchivo);
            net03ClientesArchivosDataBase.setTIPO(archivo.Tipo);
            net03ClientesArchivosDataBase.setNOMBRE(archivo.Nombre);
            net03ClientesArchivosDataBase.setDESCRIPCION(archivo.Descripcion);
            net03ClientesArchivosDataBase.setIDTIPOARCHIVO(archivo.IdTipoArchivo);
            net03ClientesArchivosDataBase.setFECHAVENCIMIENTO(archivo.FechaVencimiento);
            // Inverse of the read mapping: true becomes "S" and false becomes "N". For example, a
            // file saved with PorDefecto = false reads back as false because "N" differs from "S".
            net03ClientesArchivosDataBase.setPORDEFECTO(archivo.PorDefecto == true ? "S" : "N");
            net03ClientesArchivosDataBase.setARCHIVO(archivo.Archivo);
            net03ClientesArchivosDataBase.setSIZE_KB(archivo.Size_KB);

            return net03ClientesArchivosDataBase;

        }


        #endregion

        #region Archivos proveedores




        /// <summary>
        /// Provider counterpart of existsClienteArchivo, keyed by PRRCOD instead of CLTCOD.
        /// lockProveedorArchivo uses it to classify a failed lock.
        /// </summary>
        public bool existsProveedorArchivo(int codProveedor, long idArchivo) {
            DataBaseAccess dataBaseAccess = this.dataBaseAccess;
            try {
                Net03ProveedoresArchivosDataBase provinciaDataBase = new Net03ProveedoresArchivosDataBase(dataBaseAccess);
                provinciaDataBase.setPRRCOD(codProveedor);
                provinciaDataBase.setIDARCHIVO(idArchivo);
                bool bExist = provinciaDataBase.exists();
                return bExist;
            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }

        /// <summary>
        /// Returns null when no provider row has that key. Otherwise it converts the row through
        /// objectDataBaseToObjectArchProveedor.
        /// </summary>
        public ArchivoTercero readProveedorArchivo(int codProveedor, long idArchivo) {
            DataBaseAccess dataBaseAccess = this.dataBaseAccess;
            try {

                Net03ProveedoresArchivosDataBase provinciaDataBase = new Net03ProveedoresArchivosDataBase(dataBaseAccess);
                provinciaDataBase.setPRRCOD(codProveedor);
                provinciaDataBase.setIDARCHIVO(idArchivo);

                if (!provinciaDataBase.read())
                    return null;

                ArchivoTercero proveedorArchivo = this.objectDataBaseToObjectArchProveedor(provinciaDataBase);
                return proveedorArchivo;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }


        /// <summary>
        /// Same rules as updateClienteArchivo. An invalid object is skipped without an error, and
        /// the state changes only after the commit.
        /// </summary>
        public void updateProveedorArchivo(ArchivoTercero proveedorArchivo) {

            if (this.isValidArchivoTercero(proveedorArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    dataBaseAccess.beginTransaction();

                    Net03ProveedoresArchivosDataBase provinciaDataBase = objectArchProveedorToObjectDataBase(proveedorArchivo);

                    provinciaDataBase.update();

                    dataBaseAccess.commitTransaction();
                    proveedorArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }

        }


        /// <summary>
        /// Provider version of updateClienteArchivoBCtl; it calls updateBCtl inside its own
        /// transaction.
        /// </summary>
        public void updateProveedorArchivoBCtl(ArchivoTercero proveedorArchivo) {

            if (this.isValidArchivoTercero(proveedorArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    dataBaseAccess.beginTransaction();

                    Net03ProveedoresArchivosDataBase provinciaDataBase = objectArchProveedorToObjectDataBase(proveedorArchivo);
                    provinciaDataBase.updateBCtl();

                    dataBaseAccess.commitTransaction();
                    proveedorArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
        }


        // Utilizado cuando se ejecuta desde otro metodo para no abrir una nueva transaccion
        public void updateProveedorArchivoInternal(ArchivoTercero proveedorArchivo) {
            try {
                if (this.isValidArchivoTercero(proveedorArchivo)) {
                    Net03ProveedoresArchivosDataBase provinciaDataBase = objectArchProveedorToObjectDataBase(proveedorArchivo);
                    provinciaDataBase.update();
                }

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }


        /// <summary>
        /// Inserts a provider file in its own transaction, using the same PropagateToUI handling as
        /// the client write.
        /// </summary>
        public void writeProveedorArchivo(ArchivoTercero proveedorArchivo) {
            if (this.isValidArchivoTercero(proveedorArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    dataBaseAccess.beginTransaction();

                    Net03ProveedoresArchivosDataBase provinciaDataBase = objectArchProveedorToObjectDataBase(proveedorArchivo);
                    provinciaDataBase.write();

                    dataBaseAccess.commitTransaction();
                    proveedorArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    dataBaseAccess.rollbackTransaction();
                    // For example, PropagateToUI = false gives CloseApplication and no field
                    // error. True gives NoAction plus an error on IdArchivo.
                    ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                    if(persistenceException.PropagateToUI)
                        proveedorArchivo.AddExternalError("IdArchivo", persistenceException.Message);
                    throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }

            }

        }


        /// <summary>
        /// Provider version of writeClienteArchivoBCtl: the same transaction and UI error handling
        /// around writeBCtl.
        /// </summary>
        public void writeProveedorArchivoBCtl(ArchivoTercero proveedorArchivo) {
            if (this.isValidArchivoTercero(proveedorArchivo)) {
                LocalCoreFacade dataBaseAccess = this.getInstance();
                try {

                    dataBaseAccess.beginTransaction();

                    Net03ProveedoresArchivosDataBase provinciaDataBase = objectArchProveedorToObjectDataBase(proveedorArchivo);
                    provinciaDataBase.writeBCtl();

                    dataBaseAccess.commitTransaction();
                    proveedorArchivo.PersistenceState = PersistenceStateEnum.PersistentObject;

                } catch (PersistenceException persistenceException) {
                    dataBaseAccess.rollbackTransaction();
                    ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                    if(persistenceException.PropagateToUI)
                        proveedorArchivo.AddExternalError("IdArchivo", persistenceException.Message);
                    throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
                } catch (Exception exception) {
                    dataBaseAccess.rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }

            }

        }


        // Utilizado cuando se ejecuta desde otro metodo para no abrir una nueva transaccion
        public void writeProveedorArchivoInternal(ArchivoTercero proveedorArchivo) {
            try {
                if (this.isValidArchivoTercero(proveedorArchivo)) {
                    Net03ProveedoresArchivosDataBase provinciaDataBase = objectArchProveedorToObjectDataBase(proveedorArchivo);
                    provinciaDataBase.write();
                }
            } catch (PersistenceException persistenceException) {
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                if(persistenceException.PropagateToUI)
                    proveedorArchivo.AddExternalError("IdArchivo", persistenceException.Message);
                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }


        /// <summary>
        /// Deletes one provider row by key in its own transaction. Rollback runs before the
        /// exception is wrapped.
        /// </summary>
        public void deleteProveedorArchivo(int codProveedor, long idArchivo) {
            LocalCoreFacade dataBaseAccess = this.getInstance();
            try {
                dataBaseAccess.beginTransaction();
                Net03ProveedoresArchivosDataBase provinciaDataBase = new Net03ProveedoresArchivosDataBase(this.dataBaseAccess);
                provinciaDataBase.setPRRCOD(codProveedor);
                provinciaDataBase.setIDARCHIVO(idArchivo);
                provinciaDataBase.delete();
                dataBaseAccess.commitTransaction();
            } catch (PersistenceException persistenceException) {
                dataBaseAccess.rollbackTransaction();
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            } catch (Exception exception) {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }

        }


        
        // Utilizado cuando se ejecuta desde otro metodo para no abrir una nueva transaccion
        public void deleteProveedorArchivoInternal(int codProveedor, long idArchivo) {
            try {
                Net03ProveedoresArchivosDataBase provinciaDataBase = new Net03ProveedoresArchivosDataBase(dataBaseAccess);
                provinciaDataBase.setPRRCOD(codProveedor);
                provinciaDataBase.setIDARCHIVO(idArchivo);
                provinciaDataBase.delete();
            } catch (PersistenceException persistenceException) {
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI == true ? ActionOnCatch.NoAction : ActionOnCatch.CloseApplication;
                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }


        /// <summary>
        /// Marks the object deleted only after the keyed delete commits. A NoAction failure is also
        /// attached to IdArchivo before the same exception is rethrown.
        /// </summary>
        public void deleteProveedorArchivo(ArchivoTercero proveedorArchivo) {
            try {
                this.deleteProveedorArchivo(proveedorArchivo.CodTercero, proveedorArchivo.IdArchivo);
                proveedorArchivo.setDeleted();
            } catch (OrathorException orathorException) {
                if (orathorException.Action == ActionOnCatch.NoAction)
                    proveedorArchivo.AddExternalError("IdArchivo", orathorException.Message);
                throw orathorException;
            }
        }


        /// <summary>
        /// Same locking protocol as lockClienteArchivo. A successful lock leaves the transaction
        /// open for the caller, and bUpdate is not read.
        /// </summary>
        public LockingResult lockProveedorArchivo(ArchivoTercero proveedorArchivo, bool bUpdate) {

            LockingResult lockingResult = LockingResult.LockingError;
            LocalCoreFacade dataBaseAccess = this.getInstance();

            try {
                dataBaseAccess.beginTransaction();

                Net03ProveedoresArchivosDataBase provinciaDataBase = objectArchProveedorToObjectDataBase(proveedorArchivo);
                // A false result from Lock is followed by a rollback and then an existence check,
                // to choose between NoExistsForUpdate and RecordUsed.
                if (!provinciaDataBase.Lock()) {
                    dataBaseAccess.rollbackTransaction();
                    if (!this.existsProveedorArchivo(proveedorArchivo.CodTercero, proveedorArchivo.IdArchivo))
                        lockingResult = LockingResult.NoExistsForUpdate;
                    else
                        lockingResult = LockingResult.RecordUsed;
                } else
                    lockingResult = LockingResult.OptimisticLockingOK;

            } catch (PersistenceException persistenceException) {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (OrathorException orathorException) {
                dataBaseAccess.rollbackTransaction();
                // The same message test as the client lock: the text ORA-00054 gives RecordUsed,
                // and anything else is wrapped and thrown.
                if (!orathorException.Message.Contains("ORA-00054"))
                    throw new OrathorException(orathorException.Message, orathorException);
                else
                    lockingResult = LockingResult.RecordUsed;
            } catch (Exception exception) {
                dataBaseAccess.rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }

            return lockingResult;
        }


        /// <summary>
        /// Text search over provider files. searchText and rows pass unchanged to readByDesc, and
        /// an empty result gives an empty container.
        /// </summary>
        public BusinessContainer<ArchivoTercero> readProveedorArchivo(string searchText, int rows) {

            DataBaseAccess dataBaseAccess = this.dataBaseAccess;

            try {
                Net03ProveedoresArchivosDataBaseContainer proveedorArchivoContainer = new Net03ProveedoresArchivosDataBaseContainer(dataBaseAccess);
                proveedorArchivoContainer.readByDesc(searchText, rows);
                BusinessContainer<ArchivoTercero> proveedorArchivoBusinessContainer = new BusinessContainer<ArchivoTercero>();

                foreach (Net03ProveedoresArchivosDataBase net03ProveedoresArchivosDataBase in proveedorArchivoContainer)
                    proveedorArchivoBusinessContainer.Add(this.objectDataBaseToObjectArchProveedor(net03ProveedoresArchivosDataBase));

                return proveedorArchivoBusinessContainer;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }


        /// <summary>
        /// Loads all files of one provider code through readByCodProveedor, converting each row to
        /// a PersistentObject.
        /// </summary>
        public BusinessContainer<ArchivoTercero> readProveedorArchivoByProveedor(int codProveedor) {

            DataBaseAccess dataBaseAccess = this.dataBaseAccess;

            try {
                Net03ProveedoresArchivosDataBaseContainer proveedorArchivoContainer = new Net03ProveedoresArchivosDataBaseContainer(dataBaseAccess);
                proveedorArchivoContainer.readByCodProveedor(codProveedor);
                BusinessContainer<ArchivoTercero> proveedorArchivoBusinessContainer = new BusinessContainer<ArchivoTercero>();

                foreach (Net03ProveedoresArchivosDataBase net03ProveedoresArchivosDataBase in proveedorArchivoContainer)
                    proveedorArchivoBusinessContainer.Add(this.objectDataBaseToObjectArchProveedor(net03ProveedoresArchivosDataBase));

                return proveedorArchivoBusinessContainer;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }


        /// <summary>
        /// Filters provider files by code and tipo together through readByCodProveedorAndTipo.
        /// </summary>
        public BusinessContainer<ArchivoTercero> ReadProveedorArchivoByCodigoAndTipo(int codigo, string tipo) {

            DataBaseAccess dataBaseAccess = this.dataBaseAccess;

            try {
                Net03ProveedoresArchivosDataBaseContainer proveedorArchivoContainer = new Net03ProveedoresArchivosDataBaseContainer(dataBaseAccess);
                proveedorArchivoContainer.readByCodProveedorAndTipo(codigo, tipo);
                BusinessContainer<ArchivoTercero> proveedorArchivoBusinessContainer = new BusinessContainer<ArchivoTercero>();

                foreach (Net03ProveedoresArchivosDataBase net03ProveedoresArchivosDataBase in proveedorArchivoContainer)
                    proveedorArchivoBusinessContainer.Add(this.objectDataBaseToObjectArchProveedor(net03ProveedoresArchivosDataBase));

                return proveedorArchivoBusinessContainer;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }


        /// <summary>
        /// Mirror of the client converter: PRRCOD fills CodTercero, and PorDefecto is true only for
        /// the exact string "S".
        /// </summary>
        private ArchivoTercero objectDataBaseToObjectArchProveedor(Net03ProveedoresArchivosDataBase net03ProveedoresArchivosDataBase) {

            ArchivoTercero archivoTercero = new ArchivoTercero();

            archivoTercero.CodTercero = net03ProveedoresArchivosDataBase.getPRRCOD();
            archivoTercero.IdArchivo = net03ProveedoresArchivosDataBase.getIDARCHIVO();
            archivoTercero.Tipo = net03ProveedoresArchivosDataBase.getTIPO();
            archivoTercero.Nombre = net03ProveedoresArchivosDataBase.getNOMBRE();
            archivoTercero.Descripcion = net03ProveedoresArchivosDataBase.getDESCRIPCION();
            archivoTercero.IdTipoArchivo = net03ProveedoresArchivosDataBase.getIDTIPOARCHIVO();
            archivoTercero.FechaVencimiento = net03ProveedoresArchivosDataBase.getFECHAVENCIMIENTO();
            archivoTercero.PorDefecto = net03ProveedoresArchivosDataBase.getPORDEFECTO().Equals("S") ? true : false;
            archivoTercero.Archivo = net03ProveedoresArchivosDataBase.getARCHIVO();
            archivoTercero.Size_KB = net03ProveedoresArchivosDataBase.getSIZE_KB();

            archivoTercero.PersistenceState = PersistenceStateEnum.PersistentObject;

            return archivoTercero;

        }


        /// <summary>
        /// Fills every provider row column from the business object, with PorDefecto written as "S"
        /// or "N".
        /// </summary>
        private Net03ProveedoresArchivosDataBase objectArchProveedorToObjectDataBase(ArchivoTercero archivo) {

            Net03ProveedoresArchivosDataBase net03ArchivosDataBase = new Net03ProveedoresArchivosDataBase(this.dataBaseAccess);
            net03ArchivosDataBase.setPRRCOD(archivo.CodTercero);
            net03ArchivosDataBase.setIDARCHIVO(archivo.IdArchivo);
            net03ArchivosDataBase.setTIPO(archivo.Tipo);
            net03ArchivosDataBase.setNOMBRE(archivo.Nombre);
            net03ArchivosDataBase.setDESCRIPCION(archivo.Descripcion);
            net03ArchivosDataBase.setIDTIPOARCHIVO(archivo.IdTipoArchivo);
            net03ArchivosDataBase.setFECHAVENCIMIENTO(archivo.FechaVencimiento);
            net03ArchivosDataBase.setPORDEFECTO(archivo.PorDefecto == true ? "S" : "N");
            net03ArchivosDataBase.setARCHIVO(archivo.Archivo);
            net03ArchivosDataBase.setSIZE_KB(archivo.Size_KB);

            return net03ArchivosDataBase;

        }


        #endregion



        /// <summary>
        /// Chooses the table from TipoObjeto. Only the exact, case-sensitive string "Proveedor"
        /// goes to the provider delete; any other value, including null, goes to the client delete.
        /// Both run in their own transaction.
        /// </summary>
        public void deleteArchivoTercero(ArchivoTercero archivo) {
            try {
                if (archivo.TipoObjeto == "Proveedor")
                    deleteProveedorArchivo(archivo.CodTercero, archivo.IdArchivo);
                else
                    deleteClienteArchivo(archivo.CodTercero, archivo.IdArchivo);
                // Reached only when the chosen delete committed without throwing, so the object is
                // marked deleted only after the row is gone.
                archivo.setDeleted();
            } catch (OrathorException orathorException) {
                if (orathorException.Action == ActionOnCatch.NoAction)
                    //Si el mensaje es que el borrado ha producido un error lo mostramos en el campo IdArchivo
                    archivo.AddExternalError("IdArchivo", orathorException.Message);
                throw orathorException;
            }
        }


        /// <summary>
        /// Checks whether any file uses the given file type. It uses a client row object with only
        /// IDTIPOARCHIVO set and relies on its existsTipoArchivo method.
        /// </summary>
        public bool existsTipoArchivoTercero(int idTipoArchivo) {
            try {
                Net03ClientesArchivosDataBase tipoArchivoDataBase = new Net03ClientesArchivosDataBase(dataBaseAccess);
                tipoArchivoDataBase.setIDTIPOARCHIVO(idTipoArchivo);
                bool bExist = tipoArchivoDataBase.existsTipoArchivo();
                return bExist;
            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }

        }

        /// <summary>
        /// Visible only inside the assembly, unlike the public client counterpart. It returns null
        /// when the row object's readImagenProveedorPorDefecto finds nothing for the provider code.
        /// </summary>
        internal ArchivoTercero readImagenProveedorPorDefecto(int codProveedor) {
            try {

                Net03ProveedoresArchivosDataBase dataBase = new Net03ProveedoresArchivosDataBase(dataBaseAccess);
                dataBase.setPRRCOD(codProveedor);

                if (!dataBase.readImagenProveedorPorDefecto())
                    return null;

                ArchivoTercero net03ProveedoresArchivosDataBase = this.objectDataBaseToObjectArchProveedor(dataBase);
                return net03ProveedoresArchivosDataBase;

            } catch (PersistenceException persistenceException) {
                throw new OrathorException(persistenceException.Message, persistenceException);
            } catch (Exception exception) {
                throw new OrathorException(exception.Message, exception);
            }
        }
    }
}
