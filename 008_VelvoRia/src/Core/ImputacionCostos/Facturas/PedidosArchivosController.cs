/*
 * Reads, writes, updates, deletes and locks order attachment records held in
 * Net07PedidosArchivosDataBase, whose key is company code, order number and file number.
 * Single-record methods set those three key fields on a fresh persistence object and call its
 * exists, read or delete; update, write and lock first copy the whole PedidosArchivos onto one
 * through objectToObjectDataBase. Changing operations run inside a transaction taken from the
 * shared instance, commit on success and roll back before rethrowing any failure as
 * OrathorException. update and write first check IsValid and quietly do nothing when it fails.
 * lockPedidosArchivos reports its outcome as a LockingResult and leaves the transaction open when
 * the lock succeeds.
 */
using System;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;

using VelvoRia.Persistence.ImputacionCostos.Facturas;

namespace VelvoRia.Core.ImputacionCostos.Facturas
{
    internal class PedidosArchivosController: BaseController
    {
        /// <summary>
        /// dataBaseAccess goes to BaseController and is then handed to every persistence object
        /// created in this class.
        /// </summary>
        public PedidosArchivosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }

        public PedidosArchivos createPedidosArchivos()
        {
            return new PedidosArchivos();
        }

        /// <summary>
        /// Reads without a transaction, so it can also be used after lockPedidosArchivos has rolled
        /// back.
        /// </summary>
        public bool existsPedidosArchivos(string codEmpresa, long codPedido, long codFichero)
        {
            try
            {
                Net07PedidosArchivosDataBase net07PedidosArchivosDataBase = new Net07PedidosArchivosDataBase(dataBaseAccess);
                net07PedidosArchivosDataBase.setPEEMP(codEmpresa);
                net07PedidosArchivosDataBase.setPECONT(codPedido);
                net07PedidosArchivosDataBase.setPEARCHNRO(codFichero);

                return net07PedidosArchivosDataBase.exists();

            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null instead of throwing when no row matches the three key values; callers must
        /// check for it.
        /// </summary>
        public PedidosArchivos readPedidosArchivos(string codEmpresa, long codPedido, long codFichero)
        {
            try
            {
                Net07PedidosArchivosDataBase net07PedidosArchivosDataBase = new Net07PedidosArchivosDataBase(dataBaseAccess);
                net07PedidosArchivosDataBase.setPEEMP(codEmpresa);
                net07PedidosArchivosDataBase.setPECONT(codPedido);
                net07PedidosArchivosDataBase.setPEARCHNRO(codFichero);

                if (!net07PedidosArchivosDataBase.read())
                    return null;

                PedidosArchivos pedidosArchivos = this.objectDataBaseToObject(net07PedidosArchivosDataBase);

                return pedidosArchivos;

            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Validation is left entirely to the object's own IsValid rules.
        /// </summary>
        public bool isValidPedidosArchivos(PedidosArchivos pedidosArchivos)
        {
            return pedidosArchivos.IsValid();
        }

        /// <summary>
        /// An invalid object is skipped with no exception, so a caller sees no failure and must
        /// check validity or the object's errors.
        /// </summary>
        public void updatePedidosArchivos(PedidosArchivos pedidosArchivos)
        {
            if (this.isValidPedidosArchivos(pedidosArchivos))
            {
                try
                {
                    this.getInstance().beginTransaction();


                    Net07PedidosArchivosDataBase net07PedidosArchivosDataBase = this.objectToObjectDataBase(pedidosArchivos);

                    net07PedidosArchivosDataBase.update();

                    this.getInstance().commitTransaction();

                    // State is reset only after the commit succeeds; on failure the object keeps
                    // its modified state, so it can be saved again.
                    pedidosArchivos.PersistenceState = PersistenceStateEnum.Original;
                }
                catch (PersistenceException persistenceException)
                {
                    this.getInstance().rollbackTransaction();

                    throw new OrathorException(persistenceException.Message, persistenceException);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();

                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Same order as the update path, but inserts the row through write.
        /// </summary>
        public void writePedidosArchivos(PedidosArchivos pedidosArchivos)
        {
            if (this.isValidPedidosArchivos(pedidosArchivos))
            {
                try
                {
                    this.getInstance().beginTransaction();


                    Net07PedidosArchivosDataBase net07PedidosArchivosDataBase = this.objectToObjectDataBase(pedidosArchivos);

                    net07PedidosArchivosDataBase.write();

                    this.getInstance().commitTransaction();

                    pedidosArchivos.PersistenceState = PersistenceStateEnum.Original;
                }
                catch (PersistenceException persistenceException)
                {
                    this.getInstance().rollbackTransaction();

                    // When the persistence error is flagged for the UI, the action becomes None
                    // and the message is attached to the object under CodPedido; otherwise
                    // RethrowParent tells the catcher to pass it upward. For example, a
                    // duplicate-key message flagged for the UI appears as a field error instead of
                    // a bare exception.
                    ActionOnCatch actionOnCatch = persistenceException.PropagateToUI ? ActionOnCatch.None : ActionOnCatch.RethrowParent;
                    if (persistenceException.PropagateToUI)
                        pedidosArchivos.AddExternalError("CodPedido", persistenceException.Message);

                    throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();

                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes by key alone, inside its own transaction; nothing checks that the row existed
        /// beforehand.
        /// </summary>
        public void deletePedidosArchivos(string codEmpresa, long codPedido, long codFichero)
        {
            try
            {
                this.getInstance().beginTransaction();

                Net07PedidosArchivosDataBase net07PedidosArchivosDataBase = new Net07PedidosArchivosDataBase(dataBaseAccess);
                net07PedidosArchivosDataBase.setPEEMP(codEmpresa);
                net07PedidosArchivosDataBase.setPECONT(codPedido);
                net07PedidosArchivosDataBase.setPEARCHNRO(codFichero);

                net07PedidosArchivosDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException persistenceException)
            {
                this.getInstance().rollbackTransaction();

                // The action is chosen here, but only the overload taking a PedidosArchivos uses
                // it to attach the message to the object.
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI ? ActionOnCatch.None : ActionOnCatch.RethrowParent;

                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The key overload wraps every failure in OrathorException, so this catch sees all of
        /// them; setDeleted runs only when the delete has committed.
        /// </summary>
        public void deletePedidosArchivos(PedidosArchivos pedidosArchivos)
        {
            try
            {
                this.deletePedidosArchivos(pedidosArchivos.CodEmpresa, pedidosArchivos.CodPedido, pedidosArchivos.CodFichero);

                pedidosArchivos.setDeleted();
            }
            catch (OrathorException orathorException)
            {
                // Only errors meant for the UI are attached to the object under CodPedido; the
                // exception is rethrown in both cases.
                if (orathorException.Action == ActionOnCatch.None)
                    pedidosArchivos.AddExternalError("CodPedido", orathorException.Message);

                throw orathorException;
            }
        }

        /// <summary>
        /// On LockingResultOK the transaction begun here stays open, so the lock lasts until a
        /// later commit or rollback through the shared instance.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockPedidosArchivos(PedidosArchivos pedidosArchivos, bool bUpdate)
        {
            VelvoRia.Utils.Enums.LockingResult lockingResult = VelvoRia.Utils.Enums.LockingResult.LockingResultDBError;

            try
            {
                this.getInstance().beginTransaction();

                Net07PedidosArchivosDataBase net07PedidosArchivosDataBase = this.objectToObjectDataBase(pedidosArchivos);

                // A failed lock is followed by an existence check to tell a missing row
                // (LockingResultNotExists) from one held elsewhere (LockingResultLockedByOther).
                if (!net07PedidosArchivosDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();
                    // existsPedidosArchivos runs after the rollback and wraps its own failures in
                    // OrathorException, which the OrathorException handler below receives.
                    if (!this.existsPedidosArchivos(pedidosArchivos.CodEmpresa, pedidosArchivos.CodPedido, pedidosArchivos.CodFichero))
                        lockingResult = VelvoRia.Utils.Enums.LockingResult.LockingResultNotExists;
                    else
                        lockingResult = VelvoRia.Utils.Enums.LockingResult.LockingResultLockedByOther;
                }
                else
                    lockingResult = VelvoRia.Utils.Enums.LockingResult.LockingResultOK;
            }
            catch (PersistenceException persistenceException)
            {
                this.getInstance().rollbackTransaction();

                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (OrathorException orathorException)
            {
                this.getInstance().rollbackTransaction();

                // An OrathorException whose message contains ORA-00054 is turned into
                // LockingResultLockedByOther and returned; any other message is wrapped again and
                // thrown.
                if (!orathorException.Message.Contains("ORA-00054"))
                    throw new OrathorException(orathorException.Message, orathorException);
                
                lockingResult = VelvoRia.Utils.Enums.LockingResult.LockingResultLockedByOther;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /// <summary>
        /// Text search; searchText and rows are passed to readByDesc unchanged, and it decides how
        /// they filter and limit.
        /// </summary>
        public BusinessContainer<PedidosArchivos> readPedidosArchivos(string searchText, int rows)
        {
            try
            {
                Net07PedidosArchivosDataBaseContainer net07PedidosArchivosDataBaseContainer = new Net07PedidosArchivosDataBaseContainer(dataBaseAccess);

                net07PedidosArchivosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<PedidosArchivos> pedidosArchivosContainerClass = new BusinessContainer<PedidosArchivos>();

                foreach (Net07PedidosArchivosDataBase net07PedidosArchivosDataBase in net07PedidosArchivosDataBaseContainer)
                {
                    pedidosArchivosContainerClass.Add(this.objectDataBaseToObject(net07PedidosArchivosDataBase));
                }

                return pedidosArchivosContainerClass;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Each entry holds the three key values as strings in order company, order, file; a row
        /// with company "01", order 1234 and file 2 gives {"01", "1234", "2"}.
        /// </summary>
        public string[][] getKeysPedidosArchivos()
        {
            try
            {
                Net07PedidosArchivosDataBaseContainer net07PedidosArchivosDataBaseContainer = new Net07PedidosArchivosDataBaseContainer(dataBaseAccess);
                // Reads with empty search text and a zero row count; readByDesc decides which rows
                // these values select.
                net07PedidosArchivosDataBaseContainer.readByDesc(string.Empty, 0);

                // The array is sized from Count before the loop, so index stays inside it as long
                // as the container yields exactly Count rows.
                string[][] keys = new string[net07PedidosArchivosDataBaseContainer.Count][];
                int index = 0;
                foreach (Net07PedidosArchivosDataBase net07PedidosArchivosDataBase in net07PedidosArchivosDataBaseContainer)
                {
                    string[] key = new string[3];
                    key[0] = net07PedidosArchivosDataBase.getPEEMP();
                    key[1] = net07PedidosArchivosDataBase.getPECONT().ToString();
                    key[2] = net07PedidosArchivosDataBase.getPEARCHNRO().ToString();
                    keys[index] = key;
                    index++;
                }

                return keys;

            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies the key columns and file data onto a new business object and marks it Original as
        /// freshly loaded.
        /// </summary>
        private PedidosArchivos objectDataBaseToObject(Net07PedidosArchivosDataBase net07PedidosArchivosDataBase)
        {
            PedidosArchivos pedidosArchivos = new PedidosArchivos();

            pedidosArchivos.CodEmpresa = net07PedidosArchivosDataBase.getPEEMP();

            pedidosArchivos.CodPedido = net07PedidosArchivosDataBase.getPECONT();

            pedidosArchivos.CodFichero = net07PedidosArchivosDataBase.getPEARCHNRO();

            pedidosArchivos.TipoFichero = net07PedidosArchivosDataBase.getTIPOFICHERO();

            pedidosArchivos.NombreFichero = net07PedidosArchivosDataBase.getPEARCHNOM();

            pedidosArchivos.Descripcion = net07PedidosArchivosDataBase.getPEARCHDES();

            pedidosArchivos.Fichero = net07PedidosArchivosDataBase.getPEARCHIVO();

            pedidosArchivos.PersistenceState = PersistenceStateEnum.Original;

            return pedidosArchivos;
        }

        /// <summary>
        /// Copies every field, including the file content, onto a new persistence object; the
        /// object's PersistenceState is not transferred.
        /// </summary>
        private Net07PedidosArchivosDataBase objectToObjectDataBase(PedidosArchivos pedidosArchivos)
        {
            Net07PedidosArchivosDataBase net07PedidosArchivosDataBase = new Net07PedidosArchivosDataBase(dataBaseAccess);

            net07PedidosArchivosDataBase.setPEEMP(pedidosArchivos.CodEmpresa);

            net07PedidosArchivosDataBase.setPECONT(pedidosArchivos.CodPedido);

            net07PedidosArchivosDataBase.setPEARCHNRO(pedidosArchivos.CodFichero);

            net07PedidosArchivosDataBase.setTIPOFICHERO(pedidosArchivos.TipoFichero);

            net07PedidosArchivosDataBase.setPEARCHNOM(pedidosArchivos.NombreFichero);

            net07PedidosArchivosDataBase.setPEARCHDES(pedidosArchivos.Descripcion);

            net07PedidosArchivosDataBase.setPEARCHIVO(pedidosArchivos.Fichero);

            return net07PedidosArchivosDataBase;
        }

        /// <summary>
        /// Sets only company, order and file type, not the file number, so the lookup covers an
        /// order's attachments of that type; what the returned string holds is decided by sqlread.
        /// </summary>
        public string SelectGetFicherosAdjuntos(string codEmpresa, long codPedido, string tipoFichero)
        {
            try
            {
                Net07PedidosArchivosDataBase archivoFacturaDataBase = new Net07PedidosArchivosDataBase(dataBaseAccess);
                archivoFacturaDataBase.setPEEMP(codEmpresa);
                archivoFacturaDataBase.setPECONT(codPedido);
                archivoFacturaDataBase.setTIPOFICHERO(tipoFichero);

                return archivoFacturaDataBase.sqlread();
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
