/*
 * Handles three kinds of client-related rows: representatives, delivery addresses and tariffs.
 * Each is moved between a business object and a row object built on the controller's shared
 * dataBaseAccess. Public save, delete and lock methods begin a transaction through getInstance(),
 * call the row operation, commit, and only then update the object's persistence state. On failure
 * they roll back and rethrow as OrathorException, and sometimes attach the message to a field so
 * the UI can show it. The Internal variants do the same row work with no transaction handling, so
 * they must run inside a transaction the caller has begun. Read methods fill a BusinessContainer
 * by converting each row, and some look up names and postal data for each row.
 */
using System;

using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Terceros;

namespace VelvoRia.Core.Terceros
{
    partial class ClienteTercerosController : BaseController
    {

#region ClienteRepresentante methods

        /// <summary>deleteClienteRepresentanteInternal method:
        /// Delete Cliente Representante.
        /// </summary>
        /// <param name="codigo">Código del cliente</param>
        /// <param name="empresa">Identificador de la empresa</param>
        /// <param name="codRepres"> Código del Representante </param>
        private void deleteClienteRepresentanteInternal(int codigo, string empresa, int codRepres)
        {
            // This runs inside whatever transaction the caller has open and never begins, commits
            // or rolls back itself. A failure here leaves closing the transaction to the caller;
            // deleteClienteRepresentante rolls back when it catches the rethrown exception.
            try
            {
                TeCliRepDataBase teCliRepDataBase = new TeCliRepDataBase(this.dataBaseAccess);

                // The row is identified by client code, company and representative code together,
                // so all three parts of the key are set before delete runs.
                teCliRepDataBase.setcltCod(codigo);
                teCliRepDataBase.setclEmRep(empresa);
                teCliRepDataBase.setclCoRep(codRepres);
                teCliRepDataBase.delete();
            }
            catch (PersistenceException persistenceException)
            {
                // The persistence error's PropagateToUI flag is carried into the
                // OrathorException's Action. The public caller reads that Action to decide whether
                // to attach the message to a field.
                ActionOnCatch action;
                if (persistenceException.PropagateToUI)
                    action = ActionOnCatch.PropagateToUI;
                else
                    action = ActionOnCatch.None;

                throw new OrathorException(persistenceException.Message, persistenceException, action);
            }
            catch (Exception exception)
            {
                // Errors of any other type are wrapped without an action argument, so the public
                // caller attaches no field error for them.
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>deleteClienteRepresentante method:
        /// Delete Cliente Representante.
        /// </summary>
        /// <param name="clienteRepresentante">Cliente Representante</param>
        public void deleteClienteRepresentante(ClienteRepresentante clienteRepresentante)
        {
            try
            {
                // The internal delete relies on this transaction being open. It is rolled back in
                // the catch below if anything fails before the commit.
                getInstance().beginTransaction();

                // The internal method turns every failure into an OrathorException, which is the
                // only exception type this method catches.
                deleteClienteRepresentanteInternal(clienteRepresentante.Codigo, clienteRepresentante.Empresa, clienteRepresentante.CodRepres);

                getInstance().commitTransaction();
                // The object is marked deleted only after the commit succeeds. A failed delete
                // leaves its persistence state as it was.
                clienteRepresentante.setDeleted();
            }
            catch (OrathorException orathorException)
            {
                getInstance().rollbackTransaction();

                // The message is attached to the CodRepres field only when the data layer flagged
                // the error for UI propagation. The same exception object is rethrown either way.
                if (orathorException.Action == ActionOnCatch.PropagateToUI)
                    clienteRepresentante.AddExternalError("CodRepres", orathorException.Message);

                throw orathorException;
            }
        }

        //************************************************************************** > lockClienteRepresentante <

        /// <summary>lockClienteRepresentante method:
        /// Locks return:
        ///         Record locked = 0
        ///         Record locked by other program = 1
        ///         Record didn't exist = 2
        ///         Unexpected Error = 3
        ///  
        /// </summary>
        /// <param name="clienteRepresentante">Cliente Representante</param>
        /// <param name="bUpdate">True to lock then record with the possibility to edit t, false to lock it only to view t.</param>
        public LockingResult lockClienteRepresentante(ClienteRepresentante clienteRepresentante, bool bUpdate)
        {
            // UnexpectedError is only a starting default. Each path that reaches the return
            // statement replaces it with RecordLocked, RecordDoesNotExist or
            // RecordLockedByOtherProgram.
            LockingResult result = LockingResult.UnexpectedError;

            try
            {
                // The lock is taken inside this transaction. The failure paths roll it back, but a
                // successful lock leaves it open, so the lock's lifetime depends on when the
                // shared transaction is later committed or rolled back.
                getInstance().beginTransaction();

                // Only the three key fields are copied into the row object, which is all the
                // representative conversion sets.
                TeCliRepDataBase teCliRepDataBase = this.objectToObjectDataBase(clienteRepresentante);

                // A false result from Lock alone does not tell a missing row from a busy one.
                // After the rollback, the existence query decides: a missing row gives
                // RecordDoesNotExist and an existing row gives RecordLockedByOtherProgram.
                if (!teCliRepDataBase.Lock())
                {
                    // The rollback happens first, so the existence check below runs after the
                    // lock's transaction has been closed.
                    this.getInstance().rollbackTransaction();

                    if (!this.existsClienteRepresentante(clienteRepresentante.Codigo, clienteRepresentante.Empresa, clienteRepresentante.CodRepres))
                        result = LockingResult.RecordDoesNotExist;
                    else
                        result = LockingResult.RecordLockedByOtherProgram;
                }
                else
                    result = LockingResult.RecordLocked;
            }
            catch (PersistenceException persistenceException)
            {
                // A persistence error raised directly in the try is rolled back and wrapped
                // without checking for the busy code. Only OrathorException messages are examined
                // for it.
                getInstance().rollbackTransaction();

                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (OrathorException orathorException)
            {
                // This catch is reached when existsClienteRepresentante fails, since it wraps its
                // errors as OrathorException, or when any other call in the try throws one.
                getInstance().rollbackTransaction();

                // Checks the "resource busy with NOWAIT/WAIT option" error.
                if (orathorException.Message.Contains("ORA-00054"))
                {
                    // A message containing that error code means the row is busy, so the caller
                    // gets RecordLockedByOtherProgram as a normal result instead of an exception.
                    result = LockingResult.RecordLockedByOtherProgram;
                }
                else
                {
                    // Any other OrathorException is wrapped again, with the caught one kept as the
                    // inner exception.
                    throw new OrathorException(orathorException.Message, orathorException);
                }
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(exception.Message, exception);
            }

            // Reached only through the three outcomes set in the try block or the busy-row case of
            // the catch. Every other path throws.
            return result;
        }

        /// <summary>readClienteRepresentante method: Reads Cliente list from database, searching by Desc.
        /// 
        /// </summary>
        /// <param name="searchText">Filter</param>
        /// <param name="rows">Number of rows which will be read, 0 = ALL.</param>
        public BusinessContainer<ClienteRepresentante> readClienteRepresentante(string searchText, int rows)
        {
            try
            {
                TeCliRepDataBaseContainer teCliRepDataBaseContainer = new TeCliRepDataBaseContainer(this.dataBaseAccess);
                // rows caps how many rows readByDesc loads; according to the summary, 0 loads all
                // of them. searchText is passed through unchanged as the filter.
                teCliRepDataBaseContainer.readByDesc(searchText, rows);

                // When no rows match, an empty container is returned, never null.
                BusinessContainer<ClienteRepresentante> clienteRepresentanteContainer = new BusinessContainer<ClienteRepresentante>();

                // The row container is walked with a non-generic enumerator, so each Current item
                // is cast back to TeCliRepDataBase.
                System.Collections.IEnumerator teCliRepDataBaseEnumerator = teCliRepDataBaseContainer.GetEnumerator();
                while (teCliRepDataBaseEnumerator.MoveNext())
                {
                    TeCliRepDataBase teCliRepDataBase = (TeCliRepDataBase)teCliRepDataBaseEnumerator.Current;
                    // Each conversion also reads the representative to fill in its name, so this
                    // loop makes one extra lookup per row.
                    clienteRepresentanteContainer.Add(this.objectDataBaseToObject(teCliRepDataBase));
                }

                return clienteRepresentanteContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        //************************************************************************** > readRepresentantesByCliente <

        /// <summary>readRepresentantesByCliente method: Reads Representantes list from database, search by cliente.
        /// 13/07/2010: Representantes para vista facturas
        /// </summary>
        /// <param name="codCliente">Código Cliente.</param>
        public BusinessContainer<ClienteRepresentante> readRepresentantesByCliente(int codCliente)
        {
            try
            {
                TeCliRepDataBaseContainer teCliRepDataBaseContainer = new TeCliRepDataBaseContainer(this.dataBaseAccess);
                // This loads every representative row for the client code, with no row limit,
                // unlike the search by description.
                teCliRepDataBaseContainer.readByCliente(codCliente);

                BusinessContainer<ClienteRepresentante> clienteRepresentanteContainer = new BusinessContainer<ClienteRepresentante>();

                System.Collections.IEnumerator teCliRepDataBaseEnumerator = teCliRepDataBaseContainer.GetEnumerator();
                while (teCliRepDataBaseEnumerator.MoveNext())
                {
                    TeCliRepDataBase teCliRepDataBase = (TeCliRepDataBase)teCliRepDataBaseEnumerator.Current;
                    // The same per-row conversion as the description search, including the
                    // representative name lookup.
                    clienteRepresentanteContainer.Add(this.objectDataBaseToObject(teCliRepDataBase));
                }

                return clienteRepresentanteContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Converts a TeCliRepDataBase object in a ClienteRepresentante object.
        /// </summary>
        /// <param name="teCliRepDataBase">TeCliRepDataBase</param>
        /// <returns>A ClienteRepresentante</returns>
        private ClienteRepresentante objectDataBaseToObject(TeCliRepDataBase teCliRepDataBase)
        {
            // The object is built from the three key columns only; the name is the one value added
            // from outside the row.
            ClienteRepresentante clienteRepresentante = new ClienteRepresentante();

            clienteRepresentante.Codigo = teCliRepDataBase.getcltCod();
            clienteRepresentante.Empresa = teCliRepDataBase.getclEmRep();
            clienteRepresentante.CodRepres = teCliRepDataBase.getclCoRep();

            // The lookup uses company and representative code. When no representative is found,
            // NombreRepresentante keeps its default value.
            Core.Comunes.Representante representante = getInstance().readRepresentante(teCliRepDataBase.getclEmRep(), teCliRepDataBase.getclCoRep());

            if (representante != null)
                clienteRepresentante.NombreRepresentante = representante.Nombre;

            // The state is set after every field is filled, so the returned object starts out as
            // UnModified.
            clienteRepresentante.PersistenceState = PersistenceStateEnum.UnModified;

            return clienteRepresentante;
        }

        /// <summary>
        /// Converts a ClienteRepresentante in a TeCliRepDataBase object.
        /// </summary>
        /// <param name="clienteRepresentante">ClienteRepresentante</param>
        /// <returns>A TeCliRepDataBase</returns>
        private TeCliRepDataBase objectToObjectDataBase(ClienteRepresentante clienteRepresentante)
        {
            // The row object is attached to the controller's dataBaseAccess, so the operations
            // that follow run on the same connection as the transaction.
            TeCliRepDataBase teCliRepDataBase = new TeCliRepDataBase(this.dataBaseAccess);

            teCliRepDataBase.setcltCod(clienteRepresentante.Codigo);
            teCliRepDataBase.setclEmRep(clienteRepresentante.Empresa);
            teCliRepDataBase.setclCoRep(clienteRepresentante.CodRepres);

            return teCliRepDataBase;
        }

#endregion

#region ClienteDireccionEntrega methods

        //************************************************************************** > createClienteDireccionEntrega <

        /// <summary>createClienteDireccionEntrega method. Creates a new ClienteDireccionEntrega object.
        /// </summary>
        /// <returns>ClienteDireccionEntrega.</returns>
        public ClienteDireccionEntrega createClienteDireccionEntrega()
        {
            // The new object is not saved here; writeClienteDireccionEntrega stores it.
            ClienteDireccionEntrega clienteDireccionEntrega = new ClienteDireccionEntrega();

            return clienteDireccionEntrega;
        }


        //************************************************************************** > existsClienteDireccionEntrega <

        /// <summary>existsClienteDireccionEntrega method: Reads if exists in database
        /// </summary>
        /// <param name="codigo">Código del cliente.</param>
        /// <param name="codDireccion">Código de la Dirección.</param>
        public bool existsClienteDireccionEntrega(int codigo, string codDireccion)
        {
            try
            {
                // A delivery address is keyed by the client code plus a string address code. There
                // is no company part, unlike representatives and tariffs.
                TeCliDirDataBase teCliDirDataBase = new TeCliDirDataBase(this.dataBaseAccess);

                teCliDirDataBase.setcltCod(codigo);
                teCliDirDataBase.setcltDiCod(codDireccion);
                // Returns whether a row with this key exists and loads nothing into a business
                // object. The lock method uses it to tell a missing row from a busy one.
                return (teCliDirDataBase.exists());
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        //************************************************************************** > readClienteDireccionEntrega <

        /// <summary>readClienteDireccionEntrega method. Reads ClienteDireccionEntrega from database.
        /// </summary>
        /// <param name="codigo">Código del cliente.</param>
        /// <param name="codDireccion">Código de la Dirección.</param>
        /// <returns>ClienteDireccionEntrega. null if there is no rows.</returns>
        public ClienteDireccionEntrega readClienteDireccionEntrega(int codigo, string codDireccion)
        {
            try
            {
                TeCliDirDataBase teCliDirDataBase = new TeCliDirDataBase(this.dataBaseAccess);

                teCliDirDataBase.setcltCod(codigo);
                teCliDirDataBase.setcltDiCod(codDireccion);
                // A false result from read means no row was found. The method then returns null
                // instead of throwing, so callers must check for null.
                if (!teCliDirDataBase.read())
                    return null;

                // The conversion copies the stored columns only; postal, province and country
                // names are filled in only by readDireccionesEntregaByCliente.
                ClienteDireccionEntrega clienteDireccionEntrega = objectDataBaseToObject(teCliDirDataBase);

                return clienteDireccionEntrega;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        //**************************************************************************  > IsValidClienteDireccionEntrega <

        /// <summary>
        /// Testing if this ClienteDireccionEntrega is valid.
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega</param>
        /// <returns>Returns true if it is valid, false otherwise.</returns>
        public bool isValidClienteDireccionEntrega(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            // This only calls the object's own IsValid. Unlike isValidClienteTarifa, it makes no
            // database lookups.
            return clienteDireccionEntrega.IsValid();
        }

        //**************************************************************************  > updateClienteDireccionEntrega <

        /// <summary>updateClienteDireccionEntrega method:
        /// Updates a ClienteDireccionEntrega in the database.
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega.</param>
        public void updateClienteDireccionEntrega(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            // An invalid object is skipped silently. No transaction is begun, no exception is
            // raised and PersistenceState is not changed, so callers cannot tell this case from
            // success by outcome alone.
            if (isValidClienteDireccionEntrega(clienteDireccionEntrega))
            {
                try
                {
                    getInstance().beginTransaction();

                    TeCliDirDataBase teCliDirDataBase = this.objectToObjectDataBase(clienteDireccionEntrega);
                    // The update writes all five mapped columns, keyed by client code and address
                    // code.
                    teCliDirDataBase.update();

                    getInstance().commitTransaction();

                    // The state is reset only after the commit succeeds.
                    clienteDireccionEntrega.PersistenceState = PersistenceStateEnum.UnModified;
                }
                catch (PersistenceException persistenceException)
                {
                    // Update failures are wrapped without an action. Unlike the write path, no
                    // field error is attached here.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>updateClienteDireccionEntregaInternal method:
        /// Updates a clienteDireccionEntrega in the database.
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega</param>
        private void updateClienteDireccionEntregaInternal(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            try
            {
                // This performs the same row update as the public method but without validation or
                // a transaction; the caller is responsible for both.
                TeCliDirDataBase teCliDirDataBase = this.objectToObjectDataBase(clienteDireccionEntrega);
                teCliDirDataBase.update();
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>writeClienteDireccionEntrega method:
        /// Writes a clienteDireccionEntrega in the database.
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega</param>
        public void writeClienteDireccionEntrega(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            // Validation calls IsValid directly, which is the same check
            // isValidClienteDireccionEntrega makes. An invalid object is skipped silently, as in
            // the update.
            if (clienteDireccionEntrega.IsValid())
            {
                try
                {
                    getInstance().beginTransaction();

                    TeCliDirDataBase teCliDirDataBase = this.objectToObjectDataBase(clienteDireccionEntrega);
                    teCliDirDataBase.write();

                    getInstance().commitTransaction();

                    clienteDireccionEntrega.PersistenceState = PersistenceStateEnum.UnModified;
                }
                catch (PersistenceException persistenceException)
                {
                    // The rollback comes before the error is examined, so the object is never left
                    // with a half-finished transaction on the shared instance.
                    getInstance().rollbackTransaction();

                    ActionOnCatch action;
                    if (persistenceException.PropagateToUI)
                    {
                        // The message is attached to CodDireccion when the data layer flags it for
                        // the UI, and the exception then carries PropagateToUI.
                        clienteDireccionEntrega.AddExternalError("CodDireccion", persistenceException.Message);
                        action = ActionOnCatch.PropagateToUI;
                    }
                    else
                        action = ActionOnCatch.None;

                    // The persistence error is kept as the inner exception, and the action tells
                    // callers whether the message is meant for the user.
                    throw new OrathorException(persistenceException.Message, persistenceException, action);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>writeClienteDireccionEntregaInternal method:
        /// Writes a clienteDireccionEntrega in the database.
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega</param>
        private void writeClienteDireccionEntregaInternal(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            try
            {
                TeCliDirDataBase teCliDirDataBase = this.objectToObjectDataBase(clienteDireccionEntrega);
                // No validation happens before this write, unlike writeClienteDireccionEntrega, so
                // the caller must have validated the object.
                teCliDirDataBase.write();
            }
            catch (PersistenceException persistenceException)
            {
                ActionOnCatch action;
                if (persistenceException.PropagateToUI)
                {
                    // The field error is attached even though no rollback happens here. Rolling
                    // back the caller's transaction is left to the caller.
                    clienteDireccionEntrega.AddExternalError("CodDireccion", persistenceException.Message);
                    action = ActionOnCatch.PropagateToUI;
                }
                else
                    action = ActionOnCatch.None;

                throw new OrathorException(persistenceException.Message, persistenceException, action);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>deleteClienteDireccionEntregaInternal method:
        /// Delete a clienteDireccionEntrega.
        /// </summary>
        /// <param name="codigo">Código del cliente.</param>
        /// <param name="codDireccion">Código de la Dirección.</param>
        private void deleteClienteDireccionEntregaInternal(int codigo, string codDireccion)
        {
            try
            {
                TeCliDirDataBase teCliDirDataBase = new TeCliDirDataBase(this.dataBaseAccess);

                teCliDirDataBase.setcltCod(codigo);
                teCliDirDataBase.setcltDiCod(codDireccion);
                // This deletes by the key pair alone. The other columns play no part in finding
                // the row.
                teCliDirDataBase.delete();
            }
            catch (PersistenceException persistenceException)
            {
                // The UI-propagation flag is carried into the exception's Action, but no field
                // error is attached; that is left to the caller that owns the object.
                ActionOnCatch action;
                if (persistenceException.PropagateToUI)
                    action = ActionOnCatch.PropagateToUI;
                else
                    action = ActionOnCatch.None;

                throw new OrathorException(persistenceException.Message, persistenceException, action);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>deleteClienteDireccionEntrega method:
        /// Delete ClienteDireccionEntrega.
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega</param>
        public void deleteClienteDireccionEntrega(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            try
            {
                // This deletes directly instead of calling deleteClienteDireccionEntregaInternal.
                // Any failure, including a PersistenceException, reaches the single catch below
                // and is wrapped with no action, so no field error is attached.
                getInstance().beginTransaction();

                TeCliDirDataBase teCliDirDataBase = new TeCliDirDataBase(this.dataBaseAccess);

                teCliDirDataBase.setcltCod(clienteDireccionEntrega.Codigo);
                teCliDirDataBase.setcltDiCod(clienteDireccionEntrega.CodDireccion);
                teCliDirDataBase.delete();

                // No setDeleted call follows the commit here, so a successful delete does not
                // change the object's persistence state.
                getInstance().commitTransaction();
            }
            catch (Exception exception)
            {
                // Every exception type is rolled back and wrapped the same way, so callers only
                // ever see OrathorException from this method.
                getInstance().rollbackTransaction();

                throw new OrathorException(exception.Message, exception);
            }
        }

        //************************************************************************** > lockClienteDireccionEntrega <

        /// <summary>lockClienteDireccionEntrega method:
        /// Locks return:
        ///         Record locked = 0
        ///         Record locked by other program = 1
        ///         Record didn't exist = 2
        ///         Unexpected Error = 3
        ///  
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega</param>
        /// <param name="bUpdate">True to lock then record with the possibility to edit t, false to lock it only to view t.</param>
        public LockingResult lockClienteDireccionEntrega(ClienteDireccionEntrega clienteDireccionEntrega, bool bUpdate)
        {
            // The lock steps match the representative lock: begin a transaction, try the lock, and
            // on failure roll back and check existence.
            LockingResult result = LockingResult.UnexpectedError;

            try
            {
                getInstance().beginTransaction();

                // All five columns are copied into the row object, but the existence check that
                // follows uses only the client code and address code.
                TeCliDirDataBase teCliDirDataBase = this.objectToObjectDataBase(clienteDireccionEntrega);

                // On success the transaction begun above stays open and the result is
                // RecordLocked.
                if (!teCliDirDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    // This runs after the rollback. A missing row gives RecordDoesNotExist; an
                    // existing row that could not be locked gives RecordLockedByOtherProgram.
                    if (!this.existsClienteDireccionEntrega(clienteDireccionEntrega.Codigo, clienteDireccionEntrega.CodDireccion))
                        result = LockingResult.RecordDoesNotExist;
                    else
                        result = LockingResult.RecordLockedByOtherProgram;
                }
                else
                    result = LockingResult.RecordLocked;
            }
            catch (PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (OrathorException orathorException)
            {
                // This catch is reached when existsClienteDireccionEntrega fails, since it wraps
                // its own errors, or when any other call in the try throws an OrathorException.
                getInstance().rollbackTransaction();

                // Checks the "resource busy with NOWAIT/WAIT option" error.
                if (orathorException.Message.Contains("ORA-00054"))
                {
                    // The busy-row error code turns into an ordinary result, so the caller can
                    // report the row as in use without handling an exception.
                    result = LockingResult.RecordLockedByOtherProgram;
                }
                else
                {
                    throw new OrathorException(orathorException.Message, orathorException);
                }
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(exception.Message, exception);
            }

            // The method returns only after the try block or the busy-row catch has set a result.
            return result;
        }

        /// <summary>readClienteDireccionEntrega method: Reads Cliente list from database, searching by Desc.
        /// 
        /// </summary>
        /// <param name="searchText">Filter</param>
        /// <param name="rows">Number of rows which will be read, 0 = ALL.</param>
        public BusinessContainer<ClienteDireccionEntrega> readClienteDireccionEntrega(string searchText, int rows)
        {
            try
            {
                TeCliDirDataBaseContainer teCliDirDataBaseContainer = new TeCliDirDataBaseContainer(this.dataBaseAccess);
                // rows caps the load; according to the summary, 0 means all rows. The matching
                // rows come back with their stored columns only.
                teCliDirDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<ClienteDireccionEntrega> clienteDireccionEntregaContainer = new BusinessContainer<ClienteDireccionEntrega>();

                System.Collections.IEnumerator teCliDirDataBaseEnumerator = teCliDirDataBaseContainer.GetEnumerator();
                while (teCliDirDataBaseEnumerator.MoveNext())
                {
                    TeCliDirDataBase teCliDirDataBase = (TeCliDirDataBase)teCliDirDataBaseEnumerator.Current;
                    // This uses the plain conversion with no postal, province or country lookups,
                    // so those display fields stay unset in search results.
                    clienteDireccionEntregaContainer.Add(this.objectDataBaseToObject(teCliDirDataBase));
                }

                return clienteDireccionEntregaContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        //************************************************************************** > readDireccionesEntregaByCliente <

        /// <summary>readDireccionesEntregaByCliente method: Reads DireccionEntrega list from database, search by cliente.
        /// 13/07/2010: Direccion Alternativa FV
        ///             Informar CP, Población, Provincia y País, para Dire Alt en Ven y FV.
        /// </summary>
        /// <param name="codCliente">Código Cliente.</param>
        public BusinessContainer<ClienteDireccionEntrega> readDireccionesEntregaByCliente (int codCliente)
        {
            try
            {
                TeCliDirDataBaseContainer teCliDirDataBaseContainer = new TeCliDirDataBaseContainer(this.dataBaseAccess);
                // This loads every delivery address of the client, with no row limit.
                teCliDirDataBaseContainer.readByCliente (codCliente);

                BusinessContainer<ClienteDireccionEntrega> clienteDireccionEntregaContainer = new BusinessContainer<ClienteDireccionEntrega>();

                System.Collections.IEnumerator teCliDirDataBaseEnumerator = teCliDirDataBaseContainer.GetEnumerator();

                while (teCliDirDataBaseEnumerator.MoveNext())
                {
                    TeCliDirDataBase teCliDirDataBase = (TeCliDirDataBase)teCliDirDataBaseEnumerator.Current;

                    // The conversion supplies the stored columns. The lookups below add the postal
                    // data used for display.
                    ClienteDireccionEntrega objDir1 = objectDataBaseToObject (teCliDirDataBase);

                    // 13/07/2010: Cliente CP y Población
                    Core.Comunes.CodigoPostal objCP = getInstance ().readCodigoPostal (teCliDirDataBase.getcltDiCpC ());

                    // Each step runs only if the one before it found something: postal code, then
                    // province, then country. For example, a code with no postal record leaves
                    // CPostal, Poblacion, Provincia and Pais unset, and a missing province leaves
                    // Provincia and Pais unset.
                    if (objCP != null)
                    {
                        // CPostal and Poblacion come from the postal-code record, not from the
                        // row; the row's own code stays in CodPostal.
                        objDir1.CPostal = objCP.CodPos;
                        objDir1.Poblacion = objCP.Poblacion;

                        Core.Comunes.Provincia objProvincia = getInstance ().readProvincia (objCP.Provincia);
                        if (objProvincia != null)
                        {
                            // Provincia receives the province's REGIDEN value. The province itself
                            // is found by the postal record's Provincia value.
                            objDir1.Provincia = objProvincia.REGIDEN;


                            // The country is found by the province's PAISCOD, so a province
                            // without a matching country leaves Pais unset.
                            Core.Comunes.Pais objPais = getInstance ().readPais (objProvincia.PAISCOD);

                            if (objPais != null)
                            {
                                objDir1.Pais = objPais.Nombre;
                            }
                        }
                    }

                    // Información extraida de la tabla auxiliar CodigoPostal
                    objDir1.setUnchanged ();

                    // Each object is added in the order the row container returns the rows. A
                    // client with no addresses gives an empty container.
                    clienteDireccionEntregaContainer.Add (objDir1);
                }

                return clienteDireccionEntregaContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException (persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException (exception.Message, exception);
            }
        }

        /// <summary>
        /// Converts a TeCliDirDataBase object in a ClienteDireccionEntrega object.
        /// </summary>
        /// <param name="teCliDirDataBase">TeCliDirDataBase</param>
        /// <returns>A ClienteDireccionEntrega</returns>
        private ClienteDireccionEntrega objectDataBaseToObject(TeCliDirDataBase teCliDirDataBase)
        {
            ClienteDireccionEntrega clienteDireccionEntrega = new ClienteDireccionEntrega();

            // The object is built from the five stored columns, with the same names
            // objectToObjectDataBase writes back, so converting in both directions keeps these
            // fields.
            clienteDireccionEntrega.Codigo = teCliDirDataBase.getcltCod();
            clienteDireccionEntrega.CodDireccion = teCliDirDataBase.getcltDiCod();
            clienteDireccionEntrega.Descripcion = teCliDirDataBase.getcltDiDes();
            clienteDireccionEntrega.Direccion = teCliDirDataBase.getcltDiDir();
            clienteDireccionEntrega.CodPostal = teCliDirDataBase.getcltDiCpC();

            Core.Comunes.CodigoPostal codigoPostal = getInstance().readCodigoPostal(teCliDirDataBase.getcltDiCpC());

            // The state is set after all fields are filled, so the converted object starts as
            // UnModified.
            clienteDireccionEntrega.PersistenceState = PersistenceStateEnum.UnModified;

            return clienteDireccionEntrega;
        }

        /// <summary>
        /// Converts a ClienteDireccionEntrega in a TeCliDirDataBase object.
        /// </summary>
        /// <param name="clienteDireccionEntrega">ClienteDireccionEntrega</param>
        /// <returns>A TeCliDirDataBase</returns>
        private TeCliDirDataBase objectToObjectDataBase(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            // All five properties are copied. Update, write and lock all build their row objects
            // here, so every one of them carries the full set of columns.
            TeCliDirDataBase teCliDirDataBase = new TeCliDirDataBase(this.dataBaseAccess);

            teCliDirDataBase.setcltCod(clienteDireccionEntrega.Codigo);
            teCliDirDataBase.setcltDiCod(clienteDireccionEntrega.CodDireccion);
            teCliDirDataBase.setcltDiDes(clienteDireccionEntrega.Descripcion);
            teCliDirDataBase.setcltDiDir(clienteDireccionEntrega.Direccion);
            teCliDirDataBase.setcltDiCpC(clienteDireccionEntrega.CodPostal);

            return teCliDirDataBase;
        }

#endregion

#region ClienteTarifas methods

        //************************************************************************** > createClienteTarifas <

        /// <summary>createClienteTarifas method. Creates a new ClienteTarifas object.
        /// </summary>
        /// <returns>ClienteTarifas.</returns>
        public ClienteTarifas createClienteTarifas()
        {
            // The new object is not saved here; writeClienteTarifas validates it and stores it.
            ClienteTarifas clienteTarifas = new ClienteTarifas();

            return clienteTarifas;
        }


        //************************************************************************** > existsClienteTarifas <

        /// <summary>existsClienteTarifas method: Reads if exists in database
        /// </summary>
        /// <param name="codigo">Código del cliente.</param>
        /// <param name="empresa">Identificador de la empresa</param>
        /// <param name="codTarifa">Código de la Tarifa.</param>
        public bool existsClienteTarifas(int codigo, string empresa, int codTarifa)
        {
            try
            {
                TeCliTarDataBase teCliTarDataBase = new TeCliTarDataBase(this.dataBaseAccess);

                // A tariff row is keyed by client code, company and tariff code together; all
                // three must be set before exists runs.
                teCliTarDataBase.setcltCod(codigo);
                teCliTarDataBase.setcltTarEm(empresa);
                teCliTarDataBase.setcltTarCod(codTarifa);
                return (teCliTarDataBase.exists());
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        //************************************************************************** > readClienteTarifas <

        /// <summary>readClienteTarifas method. Reads ClienteTarifas from database.
        /// </summary>
        /// <param name="codigo">Código del cliente.</param>
        /// <param name="empresa">Identificador de la empresa</param>
        /// <param name="codTarifa">Código de la Tarifa.</param>
        /// <returns>ClienteTarifas. null if there is no rows.</returns>
        public ClienteTarifas readClienteTarifas(int codigo, string empresa, int codTarifa)
        {
            try
            {
                TeCliTarDataBase teCliTarDataBase = new TeCliTarDataBase(this.dataBaseAccess);

                teCliTarDataBase.setcltCod(codigo);
                teCliTarDataBase.setcltTarEm(empresa);
                teCliTarDataBase.setcltTarCod(codTarifa);
                // A false result from read means no row was found, and null is returned instead of
                // throwing.
                if (!teCliTarDataBase.read())
                    return null;

                ClienteTarifas clienteTarifas = objectDataBaseToObject(teCliTarDataBase);

                return clienteTarifas;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        //**************************************************************************  > IsValidClienteTarifa <

        /// <summary>
        /// Testing if this ClienteTarifa is valid.
        /// </summary>
        /// <param name="clienteTarifas">ClienteTarifas</param>
        /// <returns>Returns true if it is valid, false otherwise.</returns>
        public bool isValidClienteTarifa(ClienteTarifas clienteTarifas)
        {
            // Errors are collected instead of returning at the first failure, so one call can
            // attach both the Empresa error and the CodTarifa error.
            bool bValid = true;

            // Test if Empresa exists
            if ((clienteTarifas.Empresa.Trim() != string.Empty) &&
                (!getInstance().existsEmpresaOrathor(clienteTarifas.Empresa)))
            {
                clienteTarifas.AddExternalError("Empresa", "Código de empresa no existe");
                bValid = false;
            }

            // Test if Tarifa exists
            if ((clienteTarifas.CodTarifa != 0) &&
                (!getInstance().existsTarifa(clienteTarifas.Empresa, clienteTarifas.CodTarifa)))
            {
                clienteTarifas.AddExternalError("CodTarifa", "Código de tarifa no existe");
                bValid = false;
            }

            // The && short-circuits, so IsValid runs only when both lookups passed. For example,
            // with an unknown company the object's own validation errors are not gathered in that
            // call.
            return bValid && clienteTarifas.IsValid();
        }

        //**************************************************************************  > updateClienteTarifas <

        /// <summary>updateClienteTarifas method:
        /// Updates a ClienteTarifas in the database.
        /// </summary>
        /// <param name="clienteTarifas">ClienteTarifas.</param>
        public void updateClienteTarifas(ClienteTarifas clienteTarifas)
        {
            // Validation here includes the database lookups. An invalid object is skipped
            // silently, with no transaction and no exception.
            if (isValidClienteTarifa(clienteTarifas))
            {
                try
                {
                    getInstance().beginTransaction();

                    TeCliTarDataBase teCliTarDataBase = this.objectToObjectDataBase(clienteTarifas);
                    // The update writes the mapped columns for the row keyed by client, company
                    // and tariff code.
                    teCliTarDataBase.update();

                    getInstance().commitTransaction();

                    // The state is reset only after the commit succeeds.
                    clienteTarifas.PersistenceState = PersistenceStateEnum.UnModified;
                }
                catch (PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();
                    // Update failures are wrapped without an action, so no field error is
                    // attached, unlike the write path below.
                    throw new OrathorException(persistenceException.Message, persistenceException);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>updateClienteTarifasInternal method:
        /// Updates a clienteTarifas in the database.
        /// </summary>
        /// <param name="clienteTarifas">ClienteTarifas</param>
        private void updateClienteTarifasInternal(ClienteTarifas clienteTarifas)
        {
            try
            {
                // This updates the row without validation or a transaction; the caller must
                // provide both.
                TeCliTarDataBase teCliTarDataBase = this.objectToObjectDataBase(clienteTarifas);
                teCliTarDataBase.update();
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>writeClienteTarifas method:
        /// Writes a clienteTarifas in the database.
        /// </summary>
        /// <param name="clienteTarifas">ClienteTarifas</param>
        public void writeClienteTarifas(ClienteTarifas clienteTarifas)
        {
            // This uses the database-backed validation, unlike the address write, which calls
            // IsValid alone. Any errors it finds are attached to the object before the method
            // returns silently.
            if (isValidClienteTarifa(clienteTarifas))
            {
                try
                {
                    getInstance().beginTransaction();

                    TeCliTarDataBase teCliTarDataBase = this.objectToObjectDataBase(clienteTarifas);
                    teCliTarDataBase.write();

                    getInstance().commitTransaction();

                    clienteTarifas.PersistenceState = PersistenceStateEnum.UnModified;
                }
                catch (PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();

                    ActionOnCatch action;
                    if (persistenceException.PropagateToUI)
                    {
                        // A flagged persistence error is attached to the CodTarifa field, the same
                        // field the delete path uses.
                        clienteTarifas.AddExternalError("CodTarifa", persistenceException.Message);
                        action = ActionOnCatch.PropagateToUI;
                    }
                    else
                        action = ActionOnCatch.None;

                    throw new OrathorException(persistenceException.Message, persistenceException, action);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();

                    throw new OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>writeClienteTarifasInternal method:
        /// Writes a clienteTarifas in the database.
        /// </summary>
        /// <param name="clienteTarifas">ClienteTarifas</param>
        private void writeClienteTarifasInternal(ClienteTarifas clienteTarifas)
        {
            try
            {
                // Validation happens inside the try, so an exception from the existence lookups is
                // caught and wrapped here. An invalid object writes nothing and raises nothing.
                if (isValidClienteTarifa(clienteTarifas))
                {
                    TeCliTarDataBase teCliTarDataBase = this.objectToObjectDataBase(clienteTarifas);
                    teCliTarDataBase.write();
                }
            }
            catch (PersistenceException persistenceException)
            {
                ActionOnCatch action;
                if (persistenceException.PropagateToUI)
                {
                    // The field error is attached, but rolling back the caller's transaction is
                    // left to the caller.
                    clienteTarifas.AddExternalError("CodTarifa", persistenceException.Message);
                    action = ActionOnCatch.PropagateToUI;
                }
                else
                    action = ActionOnCatch.None;

                throw new OrathorException(persistenceException.Message, persistenceException, action);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>deleteClienteTarifasInternal method:
        /// Delete a clienteTarifas.
        /// </summary>
        /// <param name="codigo">Código del cliente.</param>
        /// <param name="empresa">Identificador de la empresa</param>
        /// <param name="codTarifa">Código de la Tarifa.</param>
        private void deleteClienteTarifasInternal(int codigo, string empresa, int codTarifa)
        {
            try
            {
                TeCliTarDataBase teCliTarDataBase = new TeCliTarDataBase(this.dataBaseAccess);

                teCliTarDataBase.setcltCod(codigo);
                teCliTarDataBase.setcltTarEm(empresa);
                teCliTarDataBase.setcltTarCod(codTarifa);
                // This deletes by the three-part key only.
                teCliTarDataBase.delete();
            }
            catch (PersistenceException persistenceException)
            {
                // The UI-propagation flag is passed on through Action, and the public
                // deleteClienteTarifas uses it to attach the message to CodTarifa.
                ActionOnCatch action;
                if (persistenceException.PropagateToUI)
                    action = ActionOnCatch.PropagateToUI;
                else
                    action = ActionOnCatch.None;

                throw new OrathorException(persistenceException.Message, persistenceException, action);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>deleteClienteTarifas method:
        /// Delete ClienteTarifas.
        /// </summary>
        /// <param name="clienteTarifas">ClienteTarifas</param>
        public void deleteClienteTarifas(ClienteTarifas clienteTarifas)
        {
            try
            {
                // The transaction must be open before the internal delete, which does not begin
                // one itself.
                getInstance().beginTransaction();

                deleteClienteTarifasInternal(clienteTarifas.Codigo, clienteTarifas.Empresa, clienteTarifas.CodTarifa);

                getInstance().commitTransaction();
                // The object is marked deleted only after the commit succeeds.
                clienteTarifas.setDeleted();
            }
            catch (OrathorException orathorException)
            {
                // Only OrathorException is caught, which is every failure the internal delete
                // raises. The rollback runs before the field error is attached.
                getInstance().rollbackTransaction();

                if (orathorException.Action == ActionOnCatch.PropagateToUI)
                    clienteTarifas.AddExternalError("CodTarifa", orathorException.Message);

                // The same exception object is rethrown, so its Action and inner exception reach
                // the caller unchanged.
                throw orathorException;
            }
        }

        //************************************************************************** > lockClienteTarifas <

        /// <summary>lockClienteTarifas method:
        /// Locks return:
        ///         Record locked = 0
        ///         Record locked by other program = 1
        ///         Record didn't exist = 2
        ///         Unexpected Error = 3
        ///  
        /// </summary>
        /// <param name="clienteTarifas">ClienteTarifas</param>
        /// <param name="bUpdate">True to lock then record with the possibility to edit t, false to lock it only to view t.</param>
        public LockingResult lockClienteTarifas(ClienteTarifas clienteTarifas, bool bUpdate)
        {
            // The same lock steps as the other two record types, keyed by client, company and
            // tariff code.
            LockingResult result = LockingResult.UnexpectedError;

            try
            {
                getInstance().beginTransaction();

                TeCliTarDataBase teCliTarDataBase = this.objectToObjectDataBase(clienteTarifas);

                // On success the transaction stays open and the result is RecordLocked. On failure
                // it is rolled back before the existence check.
                if (!teCliTarDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    // A missing row gives RecordDoesNotExist and an existing row gives
                    // RecordLockedByOtherProgram. If this check itself fails, the OrathorException
                    // catch below handles it.
                    if (!this.existsClienteTarifas(clienteTarifas.Codigo, clienteTarifas.Empresa, clienteTarifas.CodTarifa))
                        result = LockingResult.RecordDoesNotExist;
                    else
                        result = LockingResult.RecordLockedByOtherProgram;
                }
                else
                    result = LockingResult.RecordLocked;
            }
            catch (PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (OrathorException orathorException)
            {
                getInstance().rollbackTransaction();

                // Checks the "resource busy with NOWAIT/WAIT option" error.
                if (orathorException.Message.Contains("ORA-00054"))
                {
                    // The busy-row error code is reported as RecordLockedByOtherProgram instead of
                    // being rethrown.
                    result = LockingResult.RecordLockedByOtherProgram;
                }
                else
                {
                    throw new OrathorException(orathorException.Message, orathorException);
                }
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(exception.Message, exception);
            }

            // The method returns only after the try block or the busy-row catch has set a result.
            return result;
        }

        /// <summary>readClienteTarifas method: Reads Cliente list from database, searching by Desc.
        /// 
        /// </summary>
        /// <param name="searchText">Filter</param>
        /// <param name="rows">Number of rows which will be read, 0 = ALL.</param>
        public BusinessContainer<ClienteTarifas> readClienteTarifas(string searchText, int rows)
        {
            try
            {
                TeCliTarDataBaseContainer teCliTarDataBaseContainer = new TeCliTarDataBaseContainer(this.dataBaseAccess);
                // rows caps how many rows readByDesc loads; according to the summary, 0 loads all
                // of them.
                teCliTarDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<ClienteTarifas> clienteTarifasContainer = new BusinessContainer<ClienteTarifas>();

                System.Collections.IEnumerator teCliTarDataBaseEnumerator = teCliTarDataBaseContainer.GetEnumerator();
                while (teCliTarDataBaseEnumerator.MoveNext())
                {
                    TeCliTarDataBase teCliTarDataBase = (TeCliTarDataBase)teCliTarDataBaseEnumerator.Current;
                    // Each row is turned into a ClienteTarifas by the tariff-row overload of
                    // objectDataBaseToObject. Rows are added in the order the container returns
                    // them.
                    clienteTarifasContainer.Add(this.objectDataBaseToObject(teCliTarDataBase));
                }

                return clienteTarifasContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        //************************************************************************** > readTarifasByCliente <

        /// <summary>readTarifasByCliente method: Reads Tarifas list from database, search by cliente.
        /// 13/07/2010: Tarifas para vista facturas
        /// </summary>
        /// <param name="codCliente">Código Cliente.</param>
        public BusinessContainer<ClienteTarifas> readTarifasByCliente(int codCliente)
        {
            try
            {
                TeCliTarDataBaseContainer teCliTarDataBaseContainer = new TeCliTarDataBaseContainer(this.dataBaseAccess);
                // This loads every tariff row for the client code, with no row limit.
                teCliTarDataBaseContainer.readByCliente(codCliente);

                BusinessContainer<ClienteTarifas> clienteTarifasContainer = new BusinessContainer<ClienteTarifas>();

                System.Collections.IEnumerator teCliTarDataBaseEnumerator = teCliTarDataBaseContainer.GetEnumerator();
                while (teCliTarDataBaseEnumerator.MoveNext())
                {
                    TeCliTarDataBase teCliTarDataBase = (TeCliTarDataBase)teCliTarDataBaseEnumerator.Current;
                    clienteTarifasContainer.Add(this.objectDataBaseToObject(teCliTarDataBase));
                }

                // A client with no tariffs gives an empty container, never null.
                return clienteTarifasContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

#endregion
   }
}
