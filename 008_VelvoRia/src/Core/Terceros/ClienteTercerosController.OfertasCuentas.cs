/*
 * Loads, validates and saves three kinds of client rows: tariffs per company, article offers and
 * accounts per company. Each operation builds a row object on the shared dataBaseAccess, sets its
 * key fields and calls exists, read, update, write, delete or Lock on it. The overloaded
 * objectDataBaseToObject and objectToObjectDataBase methods convert between rows and business
 * objects. Public saves validate first, then run between getInstance().beginTransaction() and
 * commitTransaction(), rolling back on failure, while the Internal variants leave the transaction
 * to their caller. Errors are rethrown as OrathorException, and crearCuentasAutomatico numbers and
 * inserts a client's missing accounts for every company in one transaction.
 */
using System;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Comunes;

namespace VelvoRia.Core.Terceros
{
    partial class ClienteTercerosController: BaseController
    {
        #region ClienteTarifas
        /// <summary>
        /// Returns every tariff row stored for the client and company, in the order the container
        /// yields them. When there are no rows the result is an empty container, not null. Each row
        /// costs one extra readTarifa lookup during mapping to fill the description.
        /// </summary>
        public BusinessContainer<ClienteTarifas> readTarifasByClienteEmpresa(int codCliente, string codEmpresa)
        {
            try
            {
                // The container reads through the same dataBaseAccess as every other method here,
                // so it runs inside whatever transaction is open at the time.
                TeCliTarDataBaseContainer container = new TeCliTarDataBaseContainer(dataBaseAccess);
                container.readByClienteEmpresa(codCliente, codEmpresa);
                BusinessContainer<ClienteTarifas> result = new BusinessContainer<ClienteTarifas>();
                foreach (TeCliTarDataBase teCliTarDataBase in container)
                {
                    result.Add(objectDataBaseToObject(teCliTarDataBase));
                }
                return result;

            }
            catch (PersistenceException ex)
            {
                // Read failures carry no ActionOnCatch, unlike the write and delete paths, so the
                // caller gets the exception's default action.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies the key and date columns, then looks up the tariff by company and tariff code to
        /// fill DescripcionTarifa. When that tariff is not found, the description is left unset.
        /// The object is marked Persistent because it came from the database.
        /// </summary>
        private ClienteTarifas objectDataBaseToObject(TeCliTarDataBase teCliTarDataBase)
        {
            ClienteTarifas result = new ClienteTarifas();
            result.Codigo = teCliTarDataBase.getcltCod();
            result.Empresa = teCliTarDataBase.getcltTarEm();
            result.CodTarifa = teCliTarDataBase.getcltTarCod();
            result.FechaInicio = teCliTarDataBase.getcltTarFIni();
            result.FechaFin = teCliTarDataBase.getcltTarFFin();
            Tarifa tarifa = getInstance().readTarifa(teCliTarDataBase.getcltTarEm(), teCliTarDataBase.getcltTarCod());
            if (tarifa != null)
            { 
                result.DescripcionTarifa = tarifa.Descripcion;
            }
            result.PersistenceState = PersistenceStateEnum.Persistent;
            return result;
        }

        /// <summary>
        /// Builds a fresh row carrying only the key and the two dates. DescripcionTarifa is not
        /// stored, because it is derived from the tariff table.
        /// </summary>
        private TeCliTarDataBase objectToObjectDataBase(ClienteTarifas clienteTarifas)
        {
            TeCliTarDataBase result = new TeCliTarDataBase(dataBaseAccess);
            result.setcltCod(clienteTarifas.Codigo);
            result.setcltTarEm(clienteTarifas.Empresa);
            result.setcltTarCod(clienteTarifas.CodTarifa);
            result.setcltTarFIni(clienteTarifas.FechaInicio);
            result.setcltTarFFin(clienteTarifas.FechaFin);
            return result;
        }

        #endregion

        #region ClienteOfertas

        public ClienteOfertas createClienteOfertas()
        {
            return new ClienteOfertas();
        }

        /// <summary>
        /// An offer is keyed by client code, article company and article code. All three must be
        /// set before exists() is called, or the lookup targets a different key.
        /// </summary>
        public bool existsClienteOfertas(int codigo, string empresa, string codArticulo)
        {
            try
            {
                TeCliTa1DataBase teCliTa1DataBase = new TeCliTa1DataBase(dataBaseAccess);
                teCliTa1DataBase.setcltCod(codigo);
                teCliTa1DataBase.setcltArtEm(empresa);
                teCliTa1DataBase.setcltArtCod(codArticulo);
                return teCliTa1DataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns null when no row matches the key, so callers must check for null instead of
        /// catching an exception.
        /// </summary>
        public ClienteOfertas readClienteOfertas(int codigo, string empresa, string codArticulo)
        {
            try
            {
                TeCliTa1DataBase teCliTa1DataBase = new TeCliTa1DataBase(dataBaseAccess);
                teCliTa1DataBase.setcltCod(codigo);
                teCliTa1DataBase.setcltArtEm(empresa);
                teCliTa1DataBase.setcltArtCod(codArticulo);
                if (!teCliTa1DataBase.read()) return null;
                ClienteOfertas result = objectDataBaseToObject(teCliTa1DataBase);
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
 
        /// <summary>
        /// Each check runs only when its field is non-blank and adds its own error to the object,
        /// so one call can report several fields. The article lookup is scoped to the offer's
        /// company. The duplicate-key check runs only for new offers, so an update never fails
        /// because its own row exists. Errors from earlier calls are not cleared here.
        /// </summary>
        private bool isValidClienteOferta(ClienteOfertas clienteOfertas, bool isNew)
        {
            bool result = true;
            if (clienteOfertas.Empresa.Trim() != string.Empty && 
                !getInstance().existsEmpresaOrathor(clienteOfertas.Empresa))
            {
                clienteOfertas.AddExternalError("Empresa", "Código de empresa no existe");
                result = false;
            }

            if (clienteOfertas.CodArticulo.Trim() != string.Empty &&
                !getInstance().existsArticulo(clienteOfertas.Empresa, clienteOfertas.CodArticulo))
            {
                clienteOfertas.AddExternalError("CodArticulo", "Código de artìculo no existe");
                result = false;
            }

            if (isNew && clienteOfertas.Empresa.Trim() != string.Empty && clienteOfertas.CodArticulo != string.Empty &&
                (getInstance().existsClienteOfertas(clienteOfertas.Codigo, clienteOfertas.Empresa, clienteOfertas.CodArticulo)))
            {
                clienteOfertas.AddExternalError("Codigo", "Código de oferta ya existe para el cliente");
                result = false;
            }

            // Because of &&, IsValid() is evaluated only when every external check passed. When a
            // foreign key failed, the object's own validation does not run on this call.
            return result && clienteOfertas.IsValid();
        }

        /// <summary>
        /// When validation fails, nothing is written and no exception is raised. The caller must
        /// read the errors attached to the object to learn why.
        /// </summary>
        public void updateClienteOfertas(ClienteOfertas clienteOfertas)
        {
            if (isValidClienteOferta(clienteOfertas, false))
            {
                try
                {
                    getInstance().beginTransaction();
                    TeCliTa1DataBase teCliTa1DataBase = objectToObjectDataBase(clienteOfertas);
                    teCliTa1DataBase.update();
                    getInstance().commitTransaction();
                    // The state changes only after the commit succeeds, so a failed save leaves
                    // the object in its previous state.
                    clienteOfertas.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    // The rollback comes before the wrap, so the open transaction is closed
                    // whatever the caller does with the exception.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Performs no validation and opens no transaction. The caller must already be inside one
        /// and is responsible for committing it.
        /// </summary>
        private void updateClienteOfertasInternal(ClienteOfertas clienteOfertas)
        {
            try
            {
                TeCliTa1DataBase teCliTa1DataBase = objectToObjectDataBase(clienteOfertas);
                teCliTa1DataBase.update();              
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
 
        /// <summary>
        /// Validates with isNew set to true, so an existing key is reported on Codigo before any
        /// insert is attempted.
        /// </summary>
        public void writeClienteOfertas(ClienteOfertas clienteOfertas)
        {
            if (isValidClienteOferta(clienteOfertas, true))
            {
                try
                {
                    getInstance().beginTransaction();
                    TeCliTa1DataBase teCliTa1DataBase = objectToObjectDataBase(clienteOfertas);
                    teCliTa1DataBase.write();
                    getInstance().commitTransaction();
                    clienteOfertas.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    // Errors flagged PropagateToUI become Throw and are also shown on the
                    // CodArticulo field. All other errors become Continue. The exception is
                    // rethrown in both cases, with the action telling the caller how to treat it.
                    ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Continue);
                    if (ex.PropagateToUI)
                    {
                        clienteOfertas.AddExternalError("CodArticulo", ex.Message);
                    }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Performs no validation and opens no transaction. UI-visible errors are still attached to
        /// CodArticulo, but the wrapped exception carries no ActionOnCatch.
        /// </summary>
        private void writeClienteOfertasInternal(ClienteOfertas clienteOfertas)
        {
            try
            {
                TeCliTa1DataBase teCliTa1DataBase = objectToObjectDataBase(clienteOfertas);
                teCliTa1DataBase.write();
            }
            catch (PersistenceException ex)
            {
                if (ex.PropagateToUI)
                {
                    clienteOfertas.AddExternalError("CodArticulo", ex.Message);
                }
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by key alone, without reading the row first. A persistence failure keeps its
        /// PropagateToUI meaning as the ActionOnCatch that deleteClienteOfertas checks.
        /// </summary>
        private void deleteClienteOfertasInternal(int codigo, string empresa, string codArticulo)
        {
            try
            {
                TeCliTa1DataBase teCliTa1DataBase = new TeCliTa1DataBase(dataBaseAccess);
                teCliTa1DataBase.setcltCod(codigo);
                teCliTa1DataBase.setcltArtEm(empresa);
                teCliTa1DataBase.setcltArtCod(codArticulo);
                teCliTa1DataBase.delete();
            }
            catch (PersistenceException ex)
            {
                ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Continue);
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
      
        /// <summary>
        /// Runs no validation. Persistence errors arrive already converted to OrathorException by
        /// deleteClienteOfertasInternal, which is why only that type is caught. setDeleted runs
        /// only after the commit succeeds.
        /// </summary>
        public void deleteClienteOfertas(ClienteOfertas clienteOfertas)
        {
            try
            {
                getInstance().beginTransaction();
                deleteClienteOfertasInternal(clienteOfertas.Codigo, clienteOfertas.Empresa,clienteOfertas.CodArticulo);

                getInstance().commitTransaction();
                clienteOfertas.setDeleted();
            }
            catch (OrathorException ex)
            {
                // Only errors whose action is Throw are shown on the CodArticulo field. The
                // exception is always rethrown either way. The transaction is rolled back first.
                getInstance().rollbackTransaction();
                if (ex.Action == ActionOnCatch.Throw)
                {
                    clienteOfertas.AddExternalError("CodArticulo", ex.Message);
                }
                throw ex;
            }
        }
        /// <summary>
        /// Opens a transaction and tries to lock the offer's row. On success it returns OK and
        /// leaves the transaction open, so the lock is held until the caller commits or rolls back.
        /// On failure it rolls back and reports whether the row is missing or held by another
        /// session.
        /// </summary>
        public LockingResult lockClienteOfertas(ClienteOfertas clienteOfertas, bool bUpdate)
        {
            LockingResult result = LockingResult.Error;
            try
            {
                getInstance().beginTransaction();
                TeCliTa1DataBase reposDataBase = objectToObjectDataBase(clienteOfertas);
                if (!reposDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // This check runs after the rollback, outside any transaction, so it sees the
                    // committed state of the row.
                    if (!existsClienteOfertas(clienteOfertas.Codigo,clienteOfertas.Empresa, clienteOfertas.CodArticulo))
                    {
                        result = LockingResult.NoExists;
                    }
                    else
                    {
                        result = LockingResult.OtherUserUpdate;
                    }
                }
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException ex)
            {
                // Por si se produce error en el acquire lock
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's "resource busy" error for a NOWAIT lock. When it appears
                // in the message, the row is reported as held by another user rather than
                // rethrown. Any other message is wrapped again and thrown.
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                result = LockingResult.OtherUserUpdate;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Delegates both the text search and the row limit to the container's readByDesc. Each row
        /// found costs one article lookup during mapping.
        /// </summary>
        public BusinessContainer<ClienteOfertas> readClienteOfertas(string searchText, int rows)
        {
            try
            {
                TeCliTa1DataBaseContainer container = new TeCliTa1DataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<ClienteOfertas> result = new BusinessContainer<ClienteOfertas>();
                foreach (TeCliTa1DataBase tcliOfertaDataBase in container)
                {
                    result.Add(objectDataBaseToObject(tcliOfertaDataBase));
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns all offers for one client. The result is an empty container when the client has
        /// none.
        /// </summary>
        public BusinessContainer<ClienteOfertas> readOfertasByCliente(int codCliente)
        {
            try
            {
                TeCliTa1DataBaseContainer container = new TeCliTa1DataBaseContainer(dataBaseAccess);
                container.readByCliente(codCliente);
                BusinessContainer<ClienteOfertas> result = new BusinessContainer<ClienteOfertas>();
                foreach (TeCliTa1DataBase tcliOfertaDataBase in container)
                {
                    result.Add(objectDataBaseToObject(tcliOfertaDataBase));
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Fills Descripcion from the article found by company and article code. It stays unset
        /// when that article does not exist. The object is marked Persistent because it came from
        /// the database.
        /// </summary>
        private ClienteOfertas objectDataBaseToObject(TeCliTa1DataBase teCliTa1DataBase)
        {
            ClienteOfertas result = new ClienteOfertas();
            result.Codigo = teCliTa1DataBase.getcltCod();
            result.Empresa = teCliTa1DataBase.getcltArtEm();
            result.CodArticulo = teCliTa1DataBase.getcltArtCod();
            
            result.InicioOferta = teCliTa1DataBase.getcltArtFIni();
            result.FinOferta = teCliTa1DataBase.getcltArtFFin();
            result.PVP = teCliTa1DataBase.getcltArtPVP();
            ImputacionCostos.Ficheros.Articulo articulo = getInstance().readArticulo(teCliTa1DataBase.getcltArtEm(), teCliTa1DataBase.getcltArtCod());
            if (articulo != null)
            {
                result.Descripcion = articulo.Descripcion;
            }
            result.PersistenceState = PersistenceStateEnum.Persistent;
            return result;
        }

        /// <summary>
        /// Descripcion is not stored, because it is always taken from the article when the offer is
        /// read back.
        /// </summary>
        private TeCliTa1DataBase objectToObjectDataBase(ClienteOfertas clienteOfertas)
        {
            TeCliTa1DataBase result = new TeCliTa1DataBase(dataBaseAccess);
            result.setcltCod(clienteOfertas.Codigo);
            result.setcltArtEm(clienteOfertas.Empresa);
            result.setcltArtCod(clienteOfertas.CodArticulo);
            result.setcltArtFIni(clienteOfertas.InicioOferta);
            result.setcltArtFFin(clienteOfertas.FinOferta);
            result.setcltArtPVP(clienteOfertas.PVP);
            return result;
        }
        #endregion

        #region ClienteCuenta

        public ClienteCuenta createClienteCuenta()
        {
            return new ClienteCuenta();
        }
        /// <summary>
        /// An account is keyed by client code and company, so a client holds at most one account
        /// row per company.
        /// </summary>
        public bool existsClienteCuenta(int codigo, string empresa)
        {
            try
            {
                TeCliCtaDataBase teCliCtaDataBase = new TeCliCtaDataBase(dataBaseAccess);
                teCliCtaDataBase.setcltCod(codigo);
                teCliCtaDataBase.setclrCiEm(empresa);
                return teCliCtaDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        public ClienteCuenta readClienteCuenta(int codigo, string empresa)
        {
            try
            {
                TeCliCtaDataBase teCliCtaDataBase = new TeCliCtaDataBase(dataBaseAccess);
                teCliCtaDataBase.setcltCod(codigo);
                teCliCtaDataBase.setclrCiEm(empresa);
                if (!teCliCtaDataBase.read()) return null;
                ClienteCuenta result = objectDataBaseToObject(teCliCtaDataBase);
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
  
        /// <summary>
        /// Clears earlier external errors first, so validating the same object twice does not pile
        /// up messages. Null codes are treated as blank, and a blank code skips its foreign-key
        /// check. Unlike the offer validation, IsValid() always runs here, so the object's own
        /// errors are computed even when a foreign key failed.
        /// </summary>
        public bool isValidClienteCuenta(ClienteCuenta clienteCuenta)
        {
            bool result = true;
            clienteCuenta.CleanExternalErrors();
            // comprobar claves ajenas
            string empresa = (clienteCuenta.Empresa == null ? string.Empty : clienteCuenta.Empresa.Trim());
            string sIVA = (clienteCuenta.IVA == null ? string.Empty : clienteCuenta.IVA.Trim());
            string sBanco = (clienteCuenta.Banco == null ? string.Empty : clienteCuenta.Banco.Trim());
            string sAgencia = (clienteCuenta.Agencia == null ? string.Empty : clienteCuenta.Agencia.Trim());
            if (!string.IsNullOrEmpty(empresa) && !getInstance().existsEmpresaOrathor(empresa))
            {
                clienteCuenta.AddExternalError("Empresa", "Código de empresa no existe");
                result = false;
            }
            if (!string.IsNullOrEmpty(sIVA) && !getInstance().existsTipoIva(sIVA))
            {
                clienteCuenta.AddExternalError("IVA", "Código de iva no existe");
                result = false;
            }

            if (!string.IsNullOrEmpty(sBanco) && !getInstance().existsBanco(sBanco))
            {
                clienteCuenta.AddExternalError("Banco", "Código de banco no existe");
                result = false;
            }
            // The agency is looked up under the trimmed bank code even when that bank was blank or
            // failed its own check.
            if (!string.IsNullOrEmpty(sAgencia) && !getInstance().existsAgencia(sBanco, sAgencia))
            {
                clienteCuenta.AddExternalError("Agencia", "Código de agencia no existe");
                result = false;
            }
            if (clienteCuenta.IsValid()) return result;
            return false;
        }

        /// <summary>
        /// When validation fails, nothing is written and no exception is raised. The reasons are
        /// left as errors on the object.
        /// </summary>
        public void updateClienteCuenta(ClienteCuenta clienteCuenta)
        {
            if (isValidClienteCuenta(clienteCuenta))
            {
                try
                {
                    getInstance().beginTransaction();
                    TeCliCtaDataBase teCliCtaDataBase = objectToObjectDataBase(clienteCuenta);
                    teCliCtaDataBase.update();
                    getInstance().commitTransaction();
                    clienteCuenta.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        private void updateClienteCuentaInternal(ClienteCuenta clienteCuenta)
        {
            try
            {
                TeCliCtaDataBase teCliCtaDataBase = objectToObjectDataBase(clienteCuenta);
                teCliCtaDataBase.update();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
 
        /// <summary>
        /// Inserts only when no row exists for the client and company. An existing row is left
        /// unchanged, yet the call still commits and marks the object Persistent without reporting
        /// anything.
        /// </summary>
        public void writeClienteCuenta(ClienteCuenta clienteCuenta)
        {
            if (isValidClienteCuenta(clienteCuenta))
            {
                try
                {
                    getInstance().beginTransaction();
                    TeCliCtaDataBase teCliCtaDataBase = objectToObjectDataBase(clienteCuenta);

                    // Si no existe en la tabla -> INSERT
                    if (!teCliCtaDataBase.exists())
                    {
                        teCliCtaDataBase.write();
                    }
                    
                    getInstance().commitTransaction();
                    clienteCuenta.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    // Follows the same action rule as writeClienteOfertas, except that UI-visible
                    // errors are shown on the Codigo field.
                    ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Continue);
                    if (ex.PropagateToUI)
                    {
                        clienteCuenta.AddExternalError("Codigo", ex.Message);
                    }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Unlike the other Internal methods, this one validates first. It still opens no
        /// transaction and skips the insert when the row already exists.
        /// </summary>
        private void writeClienteCuentaInternal(ClienteCuenta clienteCuenta)
        {
            if (isValidClienteCuenta(clienteCuenta))
            {
                try
                {
                    TeCliCtaDataBase teCliCtaDataBase = objectToObjectDataBase(clienteCuenta);
                    // Si no existe en la tabla -> INSERT
                    if (!teCliCtaDataBase.exists())
                    {
                        teCliCtaDataBase.write();
                    }
                }
                catch (PersistenceException ex)
                {
                    ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Continue);
                    if (ex.PropagateToUI)
                    {
                        clienteCuenta.AddExternalError("Codigo", ex.Message);
                    }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes by client and company without reading the row first. PropagateToUI is carried
        /// through as the ActionOnCatch.
        /// </summary>
        private void deleteClienteCuentaInternal(int codigo, string empresa)
        {
            try
            {
                TeCliCtaDataBase teCliCtaDataBase = new TeCliCtaDataBase(dataBaseAccess);
                teCliCtaDataBase.setcltCod(codigo);
                teCliCtaDataBase.setclrCiEm(empresa);
                teCliCtaDataBase.delete();
            }
            catch (PersistenceException ex)
            {
                ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Continue);
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    
        /// <summary>
        /// Errors are rethrown after rollback. Only those with action Throw are shown on the
        /// object, and setDeleted runs only after the commit succeeds.
        /// </summary>
        public void deleteClienteCuenta(ClienteCuenta clienteCuenta)
        {
            try
            {
                getInstance().beginTransaction();
                deleteClienteCuentaInternal(clienteCuenta.Codigo, clienteCuenta.Empresa);

                getInstance().commitTransaction();
                clienteCuenta.setDeleted();
            }
            catch (OrathorException ex)
            {
                // Only errors whose action is Throw are shown on the Codigo field. The exception
                // is always rethrown either way. The transaction is rolled back first.
                getInstance().rollbackTransaction();
                if (ex.Action == ActionOnCatch.Throw)
                {
                    clienteCuenta.AddExternalError("Codigo", ex.Message);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same locking protocol as lockClienteOfertas. On OK the transaction stays
        /// open holding the lock, and a failed lock is resolved as NoExists or OtherUserUpdate
        /// after the rollback.
        /// </summary>
        public LockingResult lockClienteCuenta(ClienteCuenta clienteCuenta, bool bUpdate)
        {
            LockingResult result = LockingResult.Error;
            try
            {
                getInstance().beginTransaction();
                TeCliCtaDataBase reposDataBase = objectToObjectDataBase(clienteCuenta);
                if (!reposDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsClienteCuenta(clienteCuenta.Codigo, clienteCuenta.Empresa))
                    {
                        result = LockingResult.NoExists;
                    }
                    else
                    {
                        result = LockingResult.OtherUserUpdate;
                    }
                }
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException ex)
            {
                // Por si se produce error en el acquire lock
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                result = LockingResult.OtherUserUpdate;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Delegates the text search and row limit to the container's readByDesc, then maps each
        /// row to an account object.
        /// </summary>
        public BusinessContainer<ClienteCuenta> readClienteCuenta(string searchText, int rows)
        {
            try
            {
                TeCliCtaDataBaseContainer container = new TeCliCtaDataBaseContainer(dataBaseAccess);
                container.readByDesc(searchText, rows);
                BusinessContainer<ClienteCuenta> result = new BusinessContainer<ClienteCuenta>();
                foreach (TeCliCtaDataBase tcliCuentaDataBase in container)
                {
                    result.Add(objectDataBaseToObject(tcliCuentaDataBase));
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns every account the client holds, one per company that has a row. The result is
        /// empty when there are none.
        /// </summary>
        public BusinessContainer<ClienteCuenta> readCuentasByCliente(int codCliente)
        {
            try
            {
                TeCliCtaDataBaseContainer container = new TeCliCtaDataBaseContainer(dataBaseAccess);
                container.readByCliente(codCliente);
                BusinessContainer<ClienteCuenta> result = new BusinessContainer<ClienteCuenta>();
                foreach (TeCliCtaDataBase tcliCuentaDataBase in container)
                {
                    result.Add(objectDataBaseToObject(tcliCuentaDataBase));
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        // Crear de manera automatica la o las cuentas de cliente
        public BusinessContainer<ClienteCuenta> crearCuentasAutomatico(int codCliente, long lInicio, string sIva)
        {
            // For each company returned by readByContadorClientes that has no account for this
            // client, inserts one with a generated number and the given IVA code. Everything runs
            // in a single transaction. The result holds only the accounts created by this call, so
            // it is empty when every company already had one.
            string cta = string.Empty;
            int iNum = 0;
            BusinessContainer<ClienteCuenta> result = new BusinessContainer<ClienteCuenta>();
            try
            {
                // The company list is read before the transaction begins. Both loops below iterate
                // this same list, so they see the same companies in the same order.
                EmpresasDataBaseContainer empresas = new EmpresasDataBaseContainer(dataBaseAccess);
                empresas.readByContadorClientes();

                getInstance().beginTransaction();

                // Miramos cuantas cuentas tiene el cliente
                TeCliCtaDataBaseContainer clientesCuenta = new TeCliCtaDataBaseContainer(dataBaseAccess);
                // True when the client already holds at least one account. This decides whether a
                // new sequence number is drawn from the counter or recovered from an existing
                // account.
                bool bCantCuentas = clientesCuenta.getCantCuentas(codCliente) > 0;

                if (!bCantCuentas)
                {
                    ContTerDataBase contadoresSerie = new ContTerDataBase(dataBaseAccess);
                    contadoresSerie.read();

                    // The counter is read, incremented and saved inside the transaction, so a
                    // rollback undoes the increment. Its new value becomes the client's sequence
                    // number.
                    contadoresSerie.setCONEMPCLI(contadoresSerie.getCONEMPCLI() + 1);
                    contadoresSerie.update();
                    iNum = contadoresSerie.getCONEMPCLI();
                }

                // When the client had accounts before this call, the number is recovered from the
                // first company that already has one, before any account is created, so every
                // company created uses it.
                if (bCantCuentas)
                {
                    foreach (EmpresasDataBase empresa in empresas)
                    {
                        TeCliCtaDataBase cuentaExistente = new TeCliCtaDataBase(dataBaseAccess);
                        cuentaExistente.setcltCod(codCliente);
                        cuentaExistente.setclrCiEm(empresa.getEMIBCOD());
                        if (cuentaExistente.read())
                        {
                            string sNum = cuentaExistente.getclrCiCo().ToString();
                            // A number is recovered only when its string is at least
                            // CTACLIENTELENGTH long and positions 4-6 read "000". For example,
                            // 4300000012 gives "012", which parses to 12. If the first account
                            // found does not match, iNum stays 0.
                            if (sNum.Length >= CTACLIENTELENGTH && sNum.Substring(4, 3).Equals("000"))
                            {
                                sNum = sNum.Substring(7, sNum.Length - 7);
                                iNum = int.Parse(sNum);
                            }
                            // Stops at the first company that has an account, whether or not its
                            // number matched. Later companies are never consulted.
                            break;
                        }
                    }
                }

                // Creamos las cuentas por empresa
                foreach (EmpresasDataBase empresa in empresas)
                {
                    TeCliCtaDataBase teCliCtaDataBase = new TeCliCtaDataBase(dataBaseAccess);
                    teCliCtaDataBase.setcltCod(codCliente);
                    teCliCtaDataBase.setclrCiEm(empresa.getEMIBCOD());
                    if (!teCliCtaDataBase.read())
                    {
                        // Counts the zeros needed between the prefix and the sequence number. If
                        // CTACLIENTELENGTH is 10, with lInicio 430 and iNum 12, then 10 - 3 - 2 =
                        // 5. If the count is negative, PadRight adds nothing and the number comes
                        // out longer.
                        int iAllDigits = CTACLIENTELENGTH - lInicio.ToString().Length - iNum.ToString().Length;

                        // Continuing the example, "430" padded to 8 characters gives "43000000",
                        // and appending "12" gives 4300000012. Convert.ToInt64 throws if the
                        // string exceeds the long range, and that exception rolls the transaction
                        // back.
                        cta = lInicio.ToString().PadRight((lInicio.ToString().Length + iAllDigits), '0') + iNum.ToString();
                        teCliCtaDataBase.setclrCiCo(System.Convert.ToInt64(cta));

                        // Only the account number and IVA code are set on the new row. Every other
                        // column keeps whatever default the row object has.
                        teCliCtaDataBase.setclrCiIvaC(sIva);

                        teCliCtaDataBase.write();

                        // Each result entry is mapped from the row just written, so it reflects
                        // the generated number and IVA code.
                        result.Add(objectDataBaseToObject(teCliCtaDataBase));
                    }
                }

                // A single commit covers the counter update and every inserted account, so either
                // all of them persist or none do.
                getInstance().commitTransaction();

                return result;
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                // A persistence failure rolls back the counter increment together with any
                // accounts already inserted. PropagateToUI is passed on as the ActionOnCatch.
                ActionOnCatch action = (ex.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Continue);
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion
    }
}
