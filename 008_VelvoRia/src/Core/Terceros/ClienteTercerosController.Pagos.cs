using System;

using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Terceros;


namespace VelvoRia.Core.Terceros
{
    /// <summary>
    /// ClienteTercerosController that manage ClientePago is ClienteTercerosController.cs
    /// </summary>
    partial class ClienteTercerosController : BaseController
    {
        // Internal version that runs inside the current transaction
        private void updateClientePagoInternal(ClientePago clientePago)
        {
            // Runs inside the caller's transaction and neither commits nor rolls back; the caller
            // owns both.
            try
            {
                TeCliDiaDataBase teCliDiaDataBase = objectToObjectDataBase(clientePago);

                // Update
                teCliDiaDataBase.update();
            }
            catch (PersistenceException persistenceException)
            {
                throw new VelvoRia.Core.OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new VelvoRia.Core.OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Write a ClientePago in the BD.
        /// </summary>
        /// <param name="clientePago">the ClientePago</param>
        public void writeClientePago(ClientePago clientePago)
        {
            // An invalid ClientePago is skipped without an error and without opening a
            // transaction.
            if (isValidClientePago(clientePago))
            {
                try
                {
                    // The transaction is opened only after validation passes, so an invalid entity
                    // leaves no transaction to close.
                    this.getInstance().beginTransaction();
                    TeCliDiaDataBase teCliDiaDataBase = objectToObjectDataBase(clientePago);
                    teCliDiaDataBase.write();
                    this.getInstance().commitTransaction();
                    // The state becomes Persitent only after a successful commit, so a failed
                    // write never marks the entity as stored.
                    clientePago.PersistenceState = PersistenceStateEnum.Persitent;
                }
                catch (PersistenceException persistenceExc)
                {
                    // Rollback comes first so no half-written row survives the error that is
                    // thrown next.
                    this.getInstance().rollbackTransaction();
                    // si se propaga el código a la IU, 
                    // no saltar a View ni a Update.
                    ActionOnCatch actionOnCatch;
                    // When the persistence error is meant for the user interface, the message is
                    // attached to the Codigo field and the UI stays where it is (GOTO_Nothing);
                    // otherwise it is sent back to the view.
                    if (persistenceExc.PropagateToUI)
                    {
                        actionOnCatch = ActionOnCatch.GOTO_Nothing;
                        clientePago.AddExternalError("Codigo", persistenceExc.Message);
                    }
                    else
                    {
                        actionOnCatch = ActionOnCatch.GOTO_View;
                    }
                    throw new VelvoRia.Core.OrathorException(persistenceExc.Message, persistenceExc, actionOnCatch);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new VelvoRia.Core.OrathorException(exc.Message, exc);
                }
            }
        }

        /// <summary>
        /// Write a ClientePago inside the current transaction.
        /// </summary>
        /// <param name="clientePago">the ClientePago</param>
        private void writeClientePagoInternal(ClientePago clientePago)
        {
            // Unlike writeClientePago, this neither validates nor handles the transaction; the
            // caller must do both.
            try
            {
                TeCliDiaDataBase teCliDiaDataBase = objectToObjectDataBase(clientePago);

                teCliDiaDataBase.write();
            }
            catch (PersistenceException persistenceExc)
            {
                // si se propaga el código a la IU, 
                // no saltar a View ni a Update.
                ActionOnCatch actionOnCatch;
                // Same UI rule as writeClientePago: a message for the interface is attached to the
                // Codigo field and the UI does not move.
                if (persistenceExc.PropagateToUI)
                {
                    actionOnCatch = ActionOnCatch.GOTO_Nothing;
                    clientePago.AddExternalError("Codigo", persistenceExc.Message);
                }
                else
                {
                    actionOnCatch = ActionOnCatch.GOTO_View;
                }
                throw new VelvoRia.Core.OrathorException(persistenceExc.Message, persistenceExc, actionOnCatch);
            }
            catch (Exception exc)
            {
                throw new VelvoRia.Core.OrathorException(exc.Message, exc);
            }
        }

        private void deleteClientePagoInternal(int codigo, int diaPago)
        {
            try
            {
                // Only the key fields are set, because the delete needs only the key.
                TeCliDiaDataBase teCliDiaDataBase = new TeCliDiaDataBase(dataBaseAccess);
                // primary key
                teCliDiaDataBase.setcltCod(codigo);
                // The key is the pair of customer code and payment day; both must be set for the
                // delete to reach the intended row.
                teCliDiaDataBase.setclrDPag(diaPago);

                teCliDiaDataBase.delete();
            }
            catch (PersistenceException persistenceExc)
            {
                // si se propaga el código a la IU, 
                // no saltar a View ni a Update.
                ActionOnCatch actionOnCatch;
                // Unlike the write path, no error is added to an entity here; deleteClientePago
                // does that from the Action of the thrown exception.
                if (persistenceExc.PropagateToUI)
                {
                    actionOnCatch = ActionOnCatch.GOTO_Nothing;
                }
                else
                {
                    actionOnCatch = ActionOnCatch.GOTO_View;
                }
                throw new VelvoRia.Core.OrathorException(persistenceExc.Message, persistenceExc, actionOnCatch);
            }
            catch (Exception exc)
            {
                throw new VelvoRia.Core.OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Delete a ClientePago in the BD by PK
        /// </summary>
        /// <param name="clientePago">the ClientePago to delete</param>
        public void deleteClientePago(ClientePago clientePago)
        {
            try
            {
                this.getInstance().beginTransaction();
                // The internal delete throws only OrathorException, which is why only that type is
                // caught here.
                deleteClientePagoInternal(clientePago.Codigo, clientePago.DiaPago);
                this.getInstance().commitTransaction();
                // The entity is marked deleted only after the commit succeeds; a failure leaves
                // its state as it was.
                clientePago.setDeleted();
            }
            catch (OrathorException orathorExc)
            {
                this.getInstance().rollbackTransaction();
                // GOTO_Nothing marks an error whose message goes to the user interface, so it is
                // attached to the Codigo field before the exception is rethrown unchanged.
                if (orathorExc.Action == ActionOnCatch.GOTO_Nothing)
                {
                    clientePago.AddExternalError("Codigo", orathorExc.Message);
                }
                throw orathorExc;
            }
        }

        /// <summary>
        /// Lock a ClientePago on an edition process
        /// </summary>
        /// <param name="ClientePago">the ClientePago to lock</param>
        /// <returns>Enums.LockingResult</returns>
        public VelvoRia.Utils.Enums.LockingResult lockClientePago(ClientePago clientePago, bool bUpdate)
        {
            // ERROR is the starting value, but every exception path either rethrows or sets
            // NOLOCKED, so this method never returns ERROR itself.
            VelvoRia.Utils.Enums.LockingResult locked = VelvoRia.Utils.Enums.LockingResult.ERROR;

            try
            {
                this.getInstance().beginTransaction();
                TeCliDiaDataBase tecliDiaDataBase = objectToObjectDataBase(clientePago);
                if (!tecliDiaDataBase.Lock())
                {
                    // The transaction is rolled back before the existence check, so that read runs
                    // outside the failed lock attempt.
                    this.getInstance().rollbackTransaction();
                    // A failed lock is told apart by a second read: if the row with this Codigo
                    // and DiaPago no longer exists the result is DELETED, otherwise the row is
                    // there but held elsewhere and the result is NOLOCKED.
                    if (!this.existsClientePago(clientePago.Codigo, clientePago.DiaPago))
                    {
                        locked = VelvoRia.Utils.Enums.LockingResult.DELETED;
                    }
                    else
                    {
                        locked = VelvoRia.Utils.Enums.LockingResult.NOLOCKED;
                    }
                    // there was not lock.
                }
                else
                {
                    // On success the transaction is left open, so the row lock stays held until
                    // the caller commits or rolls back.
                    locked = VelvoRia.Utils.Enums.LockingResult.LOCKED;
                }
            }
            catch (PersistenceException persistenceExc)
            {
                this.getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (OrathorException orathorExc)
            {
                this.getInstance().rollbackTransaction();
                // An OrathorException whose message carries ORA-00054 is not rethrown; it is
                // reported as NOLOCKED, the same result as a row held by another session, so the
                // caller sees "busy" rather than an error.
                if (!orathorExc.Message.Contains("ORA-00054"))
                {
                    throw new VelvoRia.Core.OrathorException(orathorExc.Message, orathorExc);
                }
                else
                {
                    locked = VelvoRia.Utils.Enums.LockingResult.NOLOCKED;
                }
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new VelvoRia.Core.OrathorException(exc.Message, exc);
            }
            return locked;
        }

        /// <summary>
        /// Get an ClientePago container (like an especific-entity dataset) from BD
        /// </summary>
        /// <param name="searchText">The structure with the search parameters to filter searches</param>
        /// <param name="rows">The number of rows to be readed in BD</param>
        /// <returns>ReadResult container with the items took</returns>
        public BusinessContainer<ClientePago> readClientePago(String searchText, int rows)
        {
            try
            {
                TeCliDiaDataBaseContainer teCliDiaDataBaseContainer = new TeCliDiaDataBaseContainer(dataBaseAccess);
                // Read Container
                teCliDiaDataBaseContainer.readByDesc(searchText, rows);
                // Copy to the BusinessContainer
                BusinessContainer<ClientePago> businessContainer = new BusinessContainer<ClientePago>();
                // Each record becomes a new ClientePago marked Persitent, since it comes from the
                // database.
                foreach (TeCliDiaDataBase teCliDiaDataBase in teCliDiaDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(teCliDiaDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persistenceExc)
            {
                throw new VelvoRia.Core.OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (Exception exc)
            {
                throw new VelvoRia.Core.OrathorException(exc.Message, exc);
            }
        }

        public BusinessContainer<ClientePago> readPagosByCliente(int codCliente)
        {
            try
            {
                TeCliDiaDataBaseContainer teCliDiaDataBaseContainer = new TeCliDiaDataBaseContainer(dataBaseAccess);
                // Read Container
                teCliDiaDataBaseContainer.readByCliente(codCliente);
                // Copy to the BusinessContainer
                BusinessContainer<ClientePago> businessContainer = new BusinessContainer<ClientePago>();
                foreach (TeCliDiaDataBase teCliDiaDataBase in teCliDiaDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(teCliDiaDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persistenceExc)
            {
                throw new VelvoRia.Core.OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (Exception exc)
            {
                throw new VelvoRia.Core.OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Read an structure (TeCliDiaDataBase) and conver it to a structure to use in the View
        /// </summary>
        /// <param name="teCliDiaDataBase">The structure with the ClientePago to convert</param>
        /// <returns>The converted ClientePago</returns>
        private ClientePago objectDataBaseToObject(TeCliDiaDataBase teCliDiaDataBase) 
        {
            ClientePago clientePago = new ClientePago();
            
            clientePago.Codigo = teCliDiaDataBase.getcltCod();
            clientePago.DiaPago = teCliDiaDataBase.getclrDPag();
            // Objects built from database rows are marked as already stored, so later saves go
            // through the update path, not a new write.
            clientePago.PersistenceState = PersistenceStateEnum.Persitent;

            return clientePago;
        }

        /// <summary>
        /// Convert an ClientePago (data object for the View) to a structure (TeCliDiaDataBase) to the persistence usage
        /// </summary>
        /// <param name="clientePago">The ClientePago structure to convert</param>
        /// <returns>The converted structure</returns>
        private TeCliDiaDataBase objectToObjectDataBase(ClientePago clientePago)
        {
            // Each call builds a fresh database object tied to the shared dataBaseAccess; only the
            // key fields are copied.
            TeCliDiaDataBase teCliDiaDataBase = new TeCliDiaDataBase(dataBaseAccess);

            teCliDiaDataBase.setcltCod(clientePago.Codigo);
            teCliDiaDataBase.setclrDPag(clientePago.DiaPago);

            return teCliDiaDataBase;
        }

        private delegate string DType(string input);

        private delegate void DelegateApi(ClienteTercerosOrathor clienteTerceros);

    }
}
