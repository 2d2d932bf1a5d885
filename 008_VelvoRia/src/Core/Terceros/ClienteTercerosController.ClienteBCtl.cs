/*
 * Business operations for third-party customers: validation, insert, update, delete, row locking,
 * reads, counts, paginated queries and a batch import. Each public "process" method calls a worker
 * method and turns its exceptions into a BusinessResult with a "ClientId" key and a translated
 * message. The write workers open a transaction through getInstance(), validate, map the customer
 * to a TeCliDataBase row with objectToObjectDataBase, write the child collections, commit, then
 * read the customer back; failures roll back and come out as OrathorException. Reads go through
 * TeCliDataBaseContainer and map each row back with objectDataBaseToObjectBCtl.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VelvoRia.Core.Terceros
{
    using VelvoRia.Core.CRM;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Contabilidad;
    using VelvoRia.Persistence.Facturacion;
    using VelvoRia.Persistence.Terceros;
    using VelvoRia.Utils;
    using VelvoRia.Utils.Enums;

    internal partial class ClienteTercerosController : BaseController
    {
        #region validations

        /// <summary>
        /// Runs the shared customer checks, then the database checks for a duplicate fiscal
        /// identifier and a duplicate customer code. It does not stop at the first failure: every
        /// broken rule is added to the object as an external error so the caller can show them all,
        /// and the result is false if any check failed. Only the New and Modify states reach the
        /// database checks.
        /// </summary>
        public bool isValidClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            bool isValid = true;
            
            // The running result is passed in and the returned value replaces it, so a failure in
            // the shared checks is kept even when all later checks pass.
            isValid = this.isValidClienteTercero(clienteTercerosBCtl, isValid);

            TeCliDataBase teCliDataBase = new TeCliDataBase(this.dataBaseAccess);

            // For a new customer the second argument is 0. For a modified one it is the customer's
            // own Codigo. The code-duplicate checks below follow the same pattern.
            if (clienteTercerosBCtl.PersistenceState == PersistenceStateEnum.New && teCliDataBase.ExisteDNI(clienteTercerosBCtl.DNI, 0))
            {
                clienteTercerosBCtl.AddExternalError("DNI", "Identificador Fiscal duplicado");
                isValid = false;
            }

            if (clienteTercerosBCtl.PersistenceState == PersistenceStateEnum.Modify && teCliDataBase.ExisteDNI(clienteTercerosBCtl.DNI, clienteTercerosBCtl.Codigo))
            {
                clienteTercerosBCtl.AddExternalError("DNI", "Identificador Fiscal duplicado");
                isValid = false;
            }

            if (clienteTercerosBCtl.PersistenceState == PersistenceStateEnum.New
                && teCliDataBase.existsNewCodeCliente(clienteTercerosBCtl.CltCodM, 0))
            {
                // Two errors are added: the message under "ClientCode", and the rejected code
                // itself under "ClientCodeExist".
                clienteTercerosBCtl.AddExternalError("ClientCode", "El código ya existe en la base de datos");
                clienteTercerosBCtl.AddExternalError("ClientCodeExist", clienteTercerosBCtl.CltCodM);

                isValid = false;
            }

            if (clienteTercerosBCtl.PersistenceState == PersistenceStateEnum.Modify &&
                teCliDataBase.existsNewCodeCliente(clienteTercerosBCtl.CltCodM, clienteTercerosBCtl.Codigo))
            {
                clienteTercerosBCtl.AddExternalError("ClientCode", "El código ya existe en la base de datos");
                clienteTercerosBCtl.AddExternalError("ClientCodeExist", clienteTercerosBCtl.CltCodM);

                isValid = false;
            }

            return isValid;
        }
        #endregion validations


        #region CRUDPrecios BusinessProcess
        /// <summary>
        /// Inserts when no customer with this Codigo exists and updates otherwise. Both branches
        /// already return their own failure results. This catch mainly covers a failure of the
        /// existence check itself.
        /// </summary>
        public BusinessResult processSaveClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            try
            {
                if (this.existsClienteTercerosBCtl(clienteTercerosBCtl.Codigo))
                {
                    return this.processUpdateClienteTercerosBCtl(clienteTercerosBCtl);
                }
                else
                {
                    return this.processWriteClienteTercerosBCtl(clienteTercerosBCtl);
                }
            }
            catch (Exception ex)
            {
                return BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessResult(
                            new List<FieldValuePair>()
                            {
                            new FieldValuePair()
                            {
                                Name = "ClientId",
                                Value = clienteTercerosBCtl.Codigo.ToString()
                            }
                            }, this.commonAttributes.Translator.Translate("Cliente") + ": " + this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                             this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ex);
            }
        }

        /// <summary>
        /// Wraps updateClienteTercerosBCtl. On success, Other holds the customer as read back after
        /// commit. A validation failure reaches the first catch unwrapped, because the update
        /// worker rethrows InvalidObjectException as it is. Every other failure reaches the second
        /// catch.
        /// </summary>
        public BusinessResult processUpdateClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            BusinessResult result = null;

            try
            {
                result = new BusinessResult();
                // The stored customer is returned in Other, not the object that was passed in, so
                // the caller sees values as they now are in the database.
                result.Other = this.updateClienteTercerosBCtl(clienteTercerosBCtl);

                result.PrimaryKey.Add(new FieldValuePair()
                {
                    Name = "ClientId",
                    Value = clienteTercerosBCtl.Codigo.ToString()
                });

                result.IsSuccess = true;
            }
            catch (InvalidObjectException ex)
            {
                result = BusinessResultHelper<CrmCuentas>.GetBusinessResult(
                            new List<FieldValuePair>()
                            {
                    new FieldValuePair()
                    {
                        Name = "ClientId",
                        Value = clienteTercerosBCtl.Codigo.ToString()
                    }
                            }, this.commonAttributes.Translator.Translate("Cliente") + ": " + this.commonAttributes.Translator.Translate("El objeto no es valido"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ex);
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<CrmCuentas>.GetBusinessResult(
                            new List<FieldValuePair>()
                            {
                new FieldValuePair()
                {
                    Name = "ClientId",
                    Value = clienteTercerosBCtl.Codigo.ToString()
                }
                            }, this.commonAttributes.Translator.Translate("Cuenta") + ": " + this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ex);
            }

            return result;
        }

        /// <summary>
        /// Updates the customer and its child collections inside one transaction. Any exception
        /// rolls the transaction back and is rethrown wrapped as an OrathorException, except a
        /// failed validation, which is rethrown as InvalidObjectException with the broken rules.
        /// </summary>
        public ClienteTercerosBCtl updateClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            TeCliDataBase teCliDataBase;
            ClienteTercerosBCtl clienteTercerosBCtlResult;

            try
            {
                this.getInstance().beginTransaction();

                teCliDataBase = new TeCliDataBase(this.dataBaseAccess);
                
                // An empty visible code defaults to the numeric key. For example, Codigo 42 with
                // CltCodM "" is saved with CltCodM "42". This runs before validation, so the
                // code-duplicate check tests the defaulted value.
                if (string.IsNullOrEmpty(clienteTercerosBCtl.CltCodM)) {
                    clienteTercerosBCtl.CltCodM = clienteTercerosBCtl.Codigo.ToString();
                }
                
                //Actualizamos el cltCod en la lista de contactos

                if (clienteTercerosBCtl.ClienteContactos != null)
                {
                    foreach (ClienteContacto clienteContacto in clienteTercerosBCtl.ClienteContactos)
                    {
                        // Each contact is stamped with the parent's Codigo before the children are
                        // written, so every child row carries this customer's key.
                        clienteContacto.Codigo = clienteTercerosBCtl.Codigo;
                    }
                }

                //Actualizamos el cltCod en la lista de direcciones de entrega.

                if (clienteTercerosBCtl.ClienteDireccionesEntrega != null)
                {
                    foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTercerosBCtl.ClienteDireccionesEntrega)
                    {
                        clienteDireccionEntrega.Codigo = clienteTercerosBCtl.Codigo;
                    }
                }

                // When validation fails, nothing is written and InvalidObjectException is thrown
                // with the broken rules.
                if (this.isValidClienteTercerosBCtl(clienteTercerosBCtl))
                {
                    //Update del objeto BCtl
                    teCliDataBase = this.objectToObjectDataBase(clienteTercerosBCtl);
                    // Parent row first, then the child collections, all inside the one transaction
                    // opened above. The commit comes only after both succeed.
                    teCliDataBase.update();
                    //Update de los BCtl hijos
                    this.updateClienteTercerosColeccionesHijasBCtl(clienteTercerosBCtl);

                    this.getInstance().commitTransaction();

                    // Every child is marked OK after the commit, whatever state it had before. The
                    // insert path differs: it marks only children that were New.
                    clienteTercerosBCtl.PersistenceState = PersistenceStateEnum.OK;
                    if (clienteTercerosBCtl.ClienteContactos != null)
                    {
                        foreach (ClienteContacto clienteContacto in clienteTercerosBCtl.ClienteContactos)
                        {
                            clienteContacto.PersistenceState = PersistenceStateEnum.OK;
                        }
                    }

                    if (clienteTercerosBCtl.ClienteDireccionesEntrega != null)
                    {
                        foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTercerosBCtl.ClienteDireccionesEntrega)
                        {
                            clienteDireccionEntrega.PersistenceState = PersistenceStateEnum.OK;
                        }
                    }

                    if (clienteTercerosBCtl.ClienteImagenes != null)
                    {
                        foreach (ArchivoTercero archivoTercero in clienteTercerosBCtl.ClienteImagenes)
                        {
                            archivoTercero.PersistenceState = PersistenceStateEnum.OK;
                        }
                    }

                    if (clienteTercerosBCtl.ClienteArchivos != null)
                    {
                        foreach (ArchivoTercero archivoTercero in clienteTercerosBCtl.ClienteArchivos)
                        {
                            archivoTercero.PersistenceState = PersistenceStateEnum.OK;
                        }
                    }
                }
                else
                {
                    throw new InvalidObjectException(clienteTercerosBCtl.GetBrokenRules());
                }

                // The customer is read again from the database after the commit, with its default
                // image. That copy is returned.
                clienteTercerosBCtlResult = this.ReadClienteTercerosBCtlConImagenPorDefecto(clienteTercerosBCtl.Codigo);
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                // A validation failure keeps its own type, so processUpdateClienteTercerosBCtl can
                // report it as an invalid object and not as an internal error.
                if (e is InvalidObjectException)
                {
                    throw;
                }
                throw new OrathorException(e.Message, e);
            }

            return clienteTercerosBCtlResult;
        }

        /// <summary>
        /// Wraps writeClienteTercerosBCtl. The customer gets its key here, before the worker opens
        /// its transaction. Unlike update, failure results carry no primary key.
        /// </summary>
        public BusinessResult processWriteClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            BusinessResult result = null;

            try
            {
                result = new BusinessResult();
                TeCliDataBase oDb = new TeCliDataBase(this.dataBaseAccess);
                // The key comes from the database's next code and is assigned to the object before
                // validation and before the insert.
                int cltCod = oDb.getNextCltCod();
                clienteTercerosBCtl.Codigo = cltCod;
                // An empty visible code defaults to the new key. For example, a next code of 1001
                // with CltCodM "" becomes "1001".
                if (string.IsNullOrEmpty(clienteTercerosBCtl.CltCodM))
                {
                    clienteTercerosBCtl.CltCodM = cltCod.ToString();
                }

                result.Other = this.writeClienteTercerosBCtl(clienteTercerosBCtl);

                result.PrimaryKey.Add(new FieldValuePair()
                {
                    Name = "ClientId",
                    Value = clienteTercerosBCtl.Codigo.ToString()
                });

                result.IsSuccess = true;
            }
            catch (InvalidObjectException ex)
            {
                result = BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessResult(
                        null, this.commonAttributes.Translator.Translate("Cliente") + ": " + this.commonAttributes.Translator.Translate("El objeto no es valido"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ex);
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessResult(
                        null, this.commonAttributes.Translator.Translate("Cliente") + ": " + this.commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ex);
            }

            return result;
        }

        /// <summary>
        /// Inserts the customer and its child collections in one transaction. A failed validation
        /// raises InvalidObjectException, which the catch below wraps in an OrathorException.
        /// </summary>
        public ClienteTercerosBCtl writeClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            TeCliDataBase teCliDataBase;
            ClienteTercerosBCtl clienteTercerosBCtlResult;

            try
            {
                this.getInstance().beginTransaction();

                teCliDataBase = new TeCliDataBase(this.dataBaseAccess);

                if (this.isValidClienteTercerosBCtl(clienteTercerosBCtl))
                {
                    teCliDataBase = this.objectToObjectDataBase(clienteTercerosBCtl);
                    // Parent row, then child collections, then commit. If any step throws, the
                    // catch below rolls all of it back.
                    teCliDataBase.write();

                    this.writeClientesTercerosColeccionesHijas(clienteTercerosBCtl);

                    this.getInstance().commitTransaction();

                    clienteTercerosBCtl.PersistenceState = PersistenceStateEnum.OK;

                    if (clienteTercerosBCtl.ClienteContactos != null)
                    {
                        foreach (ClienteContacto clienteContacto in clienteTercerosBCtl.ClienteContactos)
                        {
                            // Only children that were New are marked OK. Children in other states
                            // keep theirs.
                            if (clienteContacto.PersistenceState == PersistenceStateEnum.New)
                            {
                                clienteContacto.PersistenceState = PersistenceStateEnum.OK;
                            }
                        }
                    }

                    if (clienteTercerosBCtl.ClienteDireccionesEntrega != null)
                    {
                        foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTercerosBCtl.ClienteDireccionesEntrega)
                        {
                            if (clienteDireccionEntrega.PersistenceState == PersistenceStateEnum.New)
                            {
                                clienteDireccionEntrega.PersistenceState = PersistenceStateEnum.OK;
                            }
                        }
                    }

                    // The inserted customer is read back by its new Codigo and returned.
                    clienteTercerosBCtlResult = this.ReadClienteTercerosBCtl(clienteTercerosBCtl.Codigo);
                }
                else
                {
                    throw new InvalidObjectException(clienteTercerosBCtl.GetBrokenRules());
                }
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();

                // An OrathorException is rethrown as it is, so it is not wrapped a second time.
                if (e is OrathorException)
                {
                    throw;
                }

                throw new OrathorException(e.Message, e);
            }

            return clienteTercerosBCtlResult;
        }
        #endregion CRUDPrecios BusinessProcess

        /// <summary>
        /// Loads the full customer first, so the delete worker can remove its child collections
        /// along with the row.
        /// </summary>
        public BusinessResult processDeleteClienteTercerosBCtl(int clientId)
        {
            var result = new BusinessResult();

            try
            {
                // A read failure, a check that refuses the delete, or a database error all land in
                // the catch below.
                this.deleteClienteTercerosBCtl(this.ReadClienteTercerosBCtl(clientId));

                result.PrimaryKey.Add(new FieldValuePair()
                {
                    Name = "ClientId",
                    Value = clientId.ToString()
                });

                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result.IsSuccess = false;

                result = BusinessResultHelper<CrmCuentas>.GetBusinessResult(
                            new List<FieldValuePair>()
                            {
                                new FieldValuePair()
                                {
                                    Name = "ClientId",
                                    Value = clientId.ToString()
                                }
                            },
                            this.commonAttributes.Translator.Translate("Cliente") + ": " + this.commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                                                        this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, this.commonAttributes.Translator, ex);
            }

            return result;
        }

        public void deleteClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            try
            {
                
                // Before anything is deleted, the customer code is looked up through
                // PlanCtasDataBase and then ImfraDataBase. If either reports a row, a
                // PersistenceException with a fixed code is thrown and no transaction is started.
                PlanCtasDataBase oDbPlan = new PlanCtasDataBase(this.dataBaseAccess);

                oDbPlan.setCtaTCli(clienteTercerosBCtl.Codigo);
                if (!oDbPlan.exists(clienteTercerosBCtl.Codigo))
                {
                    ImfraDataBase oImfraDb = new ImfraDataBase(this.dataBaseAccess);

                    if (!oImfraDb.exists(clienteTercerosBCtl.Codigo))
                    {
                        this.getInstance().beginTransaction();

                        // Children are deleted before the parent row, inside the same transaction.
                        this.deleteClienteTercerosColeccionesHijas(clienteTercerosBCtl);

                        TeCliDataBase oDb = new TeCliDataBase(this.dataBaseAccess);
                        oDb.setcltCod(clienteTercerosBCtl.Codigo);
                        oDb.delete();

                        this.getInstance().commitTransaction();
                    }
                    else
                    {
                        throw new PersistenceException("ORA-02292");
                    }
                }
                else
                {
                    throw new PersistenceException("ORA-02292");
                }
            }
            catch (PersistenceException pe)
            {
                this.getInstance().rollbackTransaction();

                // Whether the error should reach the UI is carried over from the
                // PersistenceException into the OrathorException.
                ActionOnCatch actionOnCatch = pe.PropagateToUI ? ActionOnCatch.PropagateToUI : ActionOnCatch.Continue;

                throw new OrathorException(pe.Message, pe, actionOnCatch);
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Tries to lock the customer's row inside a new transaction. On success the transaction
        /// stays open, and ending it is left to later calls. When the lock fails, the transaction
        /// is rolled back and an existence check separates a deleted customer (Delete) from one
        /// held elsewhere (AlreadyLocked).
        /// </summary>
        public LockingResult lockClienteTercerosBCtl(ClienteTercerosBCtl clienteTercerosBCtl, bool bUpdate)
        {
            LockingResult result = LockingResult.Unknow;

            try
            {
                this.getInstance().beginTransaction();

                TeCliDataBase teCliDataBase = this.objectToObjectDataBase(clienteTercerosBCtl);

                if (!teCliDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    // A failed lock alone cannot tell the two cases apart. If the row is gone the
                    // result is Delete; otherwise someone else holds it.
                    if (!this.existsClienteTercerosBCtl(clienteTercerosBCtl.Codigo))
                    {
                        result = LockingResult.Delete;
                    }
                    else
                    {
                        result = LockingResult.AlreadyLocked;
                    }
                }
                else
                {
                    result = LockingResult.OK;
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

                // An OrathorException whose message contains this code is reported as
                // AlreadyLocked, not thrown. Any other message is rethrown wrapped.
                if (!oe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oe.Message, oe);
                }

                result = LockingResult.AlreadyLocked;
            }
            catch (Exception e)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return result;
        }

        /// <summary>
        /// Reads rows matching the description text, up to the given row count, and maps each one
        /// without external attributes or delivery addresses.
        /// </summary>
        public BusinessContainer<ClienteTercerosBCtl> readClienteTercerosBCtl(string searchText, int rows)
        {
            try
            {
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(this.dataBaseAccess);
                teCliDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<ClienteTercerosBCtl> clientebContainer = new BusinessContainer<ClienteTercerosBCtl>();

                foreach (TeCliDataBase teCliDataBase in teCliDataBaseContainer)
                {
                    ClienteTercerosBCtl clienteBCtl = this.objectDataBaseToObjectBCtl(teCliDataBase);
                    clientebContainer.Add(clienteBCtl);
                }

                return clientebContainer;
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
        /// Returns the container's raw string rows unchanged, with no mapping to business objects.
        /// </summary>
        public string[][] readClienteTercerosBCtlDataByFilter(string searchText, int rows)
        {
            try
            {
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(this.dataBaseAccess);
                string[][] response = teCliDataBaseContainer.readByFilterCustomData(searchText, rows);

                return response;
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
        /// Reads with empty search text and a row argument of -1, and loads external attributes for
        /// each customer.
        /// </summary>
        public BusinessContainer<ClienteTercerosBCtl> readAllClienteTercerosBCtl(string searchText, int rows)
        {
            try
            {
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(this.dataBaseAccess);
                teCliDataBaseContainer.readByDesc(string.Empty, -1);
                BusinessContainer<ClienteTercerosBCtl> clientebContainer = new BusinessContainer<ClienteTercerosBCtl>();

                foreach (TeCliDataBase teCliDataBase in teCliDataBaseContainer)
                {
                    ClienteTercerosBCtl clienteBCtl = this.objectDataBaseToObjectBCtl(teCliDataBase);
                    this.ReadExternalAttributes(clienteBCtl);
                    clientebContainer.Add(clienteBCtl);
                }

                return clientebContainer;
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
        /// Returns only a count in a BusinessReadResult. No objects are added.
        /// </summary>
        public BusinessReadResult<ClienteTercerosBCtl> processCountClienteTercerosBCtl(string searchText, string estado)
        {
            BusinessReadResult<ClienteTercerosBCtl> result;

            try
            {
                int count = this.countClienteTercerosBCtl(searchText, estado);
                result = new BusinessReadResult<ClienteTercerosBCtl>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Los clientes no pudieron leerse, ocurrió un error interno"),
                                            this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, ex);
            }

            return result;
        }

        public int countClienteTercerosBCtl(string searchText, string estado)
        {
            try
            {
                TeCliDataBaseContainer clientebContainer = new TeCliDataBaseContainer(this.dataBaseAccess);
                return clientebContainer.count(searchText, estado);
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
        /// Count here is the number of customers on this page, not the total for the filter. That
        /// total comes from processCountClienteTercerosBCtl.
        /// </summary>
        public BusinessReadResult<ClienteTercerosBCtl> processReadClienteTercerosBCtlPagination(string searchText, int begin, int end, string estado)
        {
            BusinessReadResult<ClienteTercerosBCtl> result;

            try
            {
                BusinessContainer<ClienteTercerosBCtl> clienteTercerosBCtlContainer = this.readClienteTercerosBCtlPagination(searchText, begin, end, estado);
                result = new BusinessReadResult<ClienteTercerosBCtl>();
                result.Count = clienteTercerosBCtlContainer.Count;

                foreach (ClienteTercerosBCtl clienteTercerosBCtl in clienteTercerosBCtlContainer)
                {
                    result.Objects.Add(clienteTercerosBCtl);
                }

                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Los clientes no pudieron leerse, ocurrió un error interno"),
                                          this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, ex);
            }

            return result;
        }

        public BusinessContainer<ClienteTercerosBCtl> readClienteTercerosBCtlPagination(string searchText, int begin, int end, string estado)
        {
            try
            {
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(this.dataBaseAccess);
                teCliDataBaseContainer.readPagination(searchText, begin, end, estado);
                BusinessContainer<ClienteTercerosBCtl> clientebContainer = new BusinessContainer<ClienteTercerosBCtl>();

                foreach (TeCliDataBase teCliDataBase in teCliDataBaseContainer)
                {

                    ClienteTercerosBCtl clienteBCtl = this.objectDataBaseToObjectBCtl(teCliDataBase);
                    //set DireccionesEntrega

                    clienteBCtl.ClienteDireccionesEntrega = this.getInstance().readDireccionesEntregaByCliente(clienteBCtl.Codigo);
                    
                    this.ReadExternalAttributes(clienteBCtl);
                    clientebContainer.Add(clienteBCtl);
                }

                return clientebContainer;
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
        /// Takes the same filter arguments as readClientesBCtlByFiltroAndPagination, so the total
        /// and the pages agree.
        /// </summary>
        public int countClientesBCtlByFiltro(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado)
        {
            try
            {
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(this.dataBaseAccess);

                return teCliDataBaseContainer.countByFiltro(codPais, codProvincia, codPoblacion, codPostal, estado);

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

        public BusinessContainer<ClienteTercerosBCtl> readClientesBCtlByFiltroAndPagination(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado, int begin, int end)
        {
            try
            {
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(this.dataBaseAccess);
                teCliDataBaseContainer.readByFiltroAndPagination(codPais, codProvincia, codPoblacion, codPostal, estado, begin, end);
                BusinessContainer<ClienteTercerosBCtl> clientebContainer = new BusinessContainer<ClienteTercerosBCtl>();

                foreach (TeCliDataBase teCliDataBase in teCliDataBaseContainer)
                {
                    ClienteTercerosBCtl clienteBCtl = this.objectDataBaseToObjectBCtl(teCliDataBase);
                    this.ReadExternalAttributes(clienteBCtl);
                    clientebContainer.Add(clienteBCtl);
                }

                return clientebContainer;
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


        #region conversiones
        /// <summary>
        /// Activo is true only when the stored value equals "S" exactly, so "s" or "N" both give
        /// false. The rest of the fields are copied by readCommonAttributesFromObjectDataBase.
        /// </summary>
        private ClienteTercerosBCtl objectDataBaseToObjectBCtl(TeCliDataBase teCliDataBase)
        {
            ClienteTercerosBCtl clienteTercerosBCtl = new ClienteTercerosBCtl();
            clienteTercerosBCtl.CltCodM = teCliDataBase.getcltCodM();
            clienteTercerosBCtl.Activo = teCliDataBase.getACTIVO().Equals("S") ? true : false;
            
            this.readCommonAttributesFromObjectDataBase(clienteTercerosBCtl, teCliDataBase);
            
            return clienteTercerosBCtl;
        }

        /// <summary>
        /// Builds a new row object from the customer. Activo is written back as "S" or "N", the
        /// reverse of objectDataBaseToObjectBCtl.
        /// </summary>
        private TeCliDataBase objectToObjectDataBase(ClienteTercerosBCtl objCliente)
        {
            TeCliDataBase teCliDataBase = new TeCliDataBase(this.dataBaseAccess);
            teCliDataBase.setcltCodM(objCliente.CltCodM);
            teCliDataBase.setACTIVO(objCliente.Activo ? "S" : "N");
            this.writeCommonAttributesToObjectDataBase(objCliente, teCliDataBase);
            
            return teCliDataBase;
        }
        #endregion


        /// <summary>
        /// Imports a batch of customers inside one transaction that is committed once, after the
        /// loop. Each record is matched against existing customers and then updated or inserted. A
        /// failing record has its message appended to the builder, and the loop goes on with the
        /// next one.
        /// </summary>
        public void importClienteTercerosBCtl(BusinessContainer<ClienteTercerosBCtl> containerClientesTercerosBCtl)
        {
            StringBuilder result = new StringBuilder();
            ClienteTercerosBCtl oTercero = null;
            string nombre;

            this.getInstance().beginTransaction();
            foreach (ClienteTercerosBCtl tercero in containerClientesTercerosBCtl)
            {
                try
                {
                    nombre = string.Empty;

                    // The full name joins Nombre with whichever surnames are not blank. For
                    // example, Nombre "Ana", Apellido1 "" and Apellido2 "Ruiz" give "Ana Ruiz".
                    if (!tercero.Apellido1.Trim().Equals(string.Empty))
                    {
                        if (!tercero.Apellido2.Trim().Equals(string.Empty))
                        {
                            nombre = tercero.Nombre + " " + tercero.Apellido1 + " " + tercero.Apellido2;
                        }
                        else
                        {
                            nombre = tercero.Nombre + " " + tercero.Apellido1;
                        }
                    }
                    else if (!tercero.Apellido2.Trim().Equals(string.Empty))
                    {
                        nombre = tercero.Nombre + " " + tercero.Apellido2;
                    }
                    else
                    {
                        nombre = tercero.Nombre;
                    }

                    oTercero = null;
                    // The match key is the fiscal identifier first, then the company, then the
                    // full name. If all three are blank there is no lookup, and the record is
                    // inserted as new.
                    if (tercero.DNI.Trim().Length > 0)
                    {
                        oTercero = this.readClienteTercerosBCtlByFilter(tercero.DNI, string.Empty, string.Empty);
                    }
                    else if (tercero.Empresa.ToString().Trim().Length > 0)
                    {
                        oTercero = this.readClienteTercerosBCtlByFilter(string.Empty, tercero.Empresa, string.Empty);
                    }
                    else if (nombre.Trim().Length > 0)
                    {
                        oTercero = this.readClienteTercerosBCtlByFilter(string.Empty, string.Empty, nombre);
                    }

                    if (oTercero == null)
                    {
                        this.writeClienteTercerosBCtlImport(tercero);
                    }
                    else
                    {
                        // A match updates the existing customer: its Codigo is taken over and the
                        // state is set to Modify, so the duplicate checks leave out that
                        // customer's own row.
                        tercero.Codigo = oTercero.Codigo;
                        tercero.PersistenceState = PersistenceStateEnum.Modify;
                        this.updateClienteTercerosBCtlImport(tercero);
                    }
                }
                catch (PersistenceException pe)
                {
                    result.Append(pe.Message);
                }
                catch (Exception e)
                {
                    result.Append(e.Message);
                }
            }

            // One commit covers every record that did not throw, even when some records failed.
            this.getInstance().commitTransaction();
        }


    }
}
