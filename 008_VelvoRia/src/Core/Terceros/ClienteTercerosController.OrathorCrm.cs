/*
 * Keeps local third-party customer records and their accounts in an external CRM service in step,
 * reads customer records in two shapes, and handles locking and deletion. saveCuentaCrm pushes a
 * local customer to the CRM. saveClienteTercerosOrathorFromAccount pulls a CRM account into the
 * local store. Each side's CodigoExterno holds the other side's code, which is how the two records
 * stay linked. Deletes first refuse when the chart of accounts or invoicing still refers to the
 * customer, then remove child rows and the main row in one transaction. The read methods map a
 * TeCliDataBase row to a business object, and some also load contacts, addresses and files.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.Facturacion;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.CRM;
using VelvoRia.Core.API;
using Zalvovex.WcfBusinessLogicClientAccess;

namespace VelvoRia.Core.Terceros
{
    partial class ClienteTercerosController : BaseController
    {
        #region saveClienteTercerosCrm
        /// <summary>
        /// Sends the local customer to the CRM as an account, creating one when the customer has no
        /// linked account. It returns IsSuccess = false without calling the CRM when the linked
        /// account already matches every compared field. Otherwise it returns whatever AccountsSave
        /// returns. CodigoExterno must be non-null, since it is trimmed before the check.
        /// </summary>
        private BusinessResult saveCuentaCrm(ClienteTercerosOrathor clienteTerceros)
        {
            try
            {
                // Starts as an empty result so the blank-code branch can mark it failed and fall
                // through to the "new account" path.
                BusinessReadResult<CrmCuentas> crmResultCuentasRead = new BusinessReadResult<CrmCuentas>();
                CrmCuentas crmCuenta;
                ApiObjectsController apiObjControl = new ApiObjectsController(dataBaseAccess, commonAttributes);
                // A blank or whitespace-only external code means no CRM account is linked, so the
                // lookup is skipped.
                if (clienteTerceros.CodigoExterno.Trim() != "")
                {
                    // Looks up the CRM account by the local customer's external code; a successful
                    // result is assumed to carry at least one object.
                    crmResultCuentasRead = ServiceAccess.BrickControlService(apiObjControl.getUrlApiBrickControl()).AccountsGet(clienteTerceros.CodigoExterno, apiObjControl.getApiKey());
                }
                else
                {
                    crmResultCuentasRead.IsSuccess = false;
                }
                if (crmResultCuentasRead.IsSuccess)
                {
                    // External attributes are refreshed only on the update path, before the field
                    // comparison below.
                    ReadExternalAttributes(clienteTerceros);
                    // Only the first returned account is used.
                    crmCuenta = crmResultCuentasRead.Objects[0];
                    // Trimmed comparison of the eleven fields this method writes; the CRM Web
                    // field is matched against the local Telex field. If every one matches,
                    // nothing is sent. Province and country codes are not compared, so a change
                    // only to those codes is not pushed.
                    if (crmCuenta.Nombre.Trim() == clienteTerceros.NombreCompleto.Trim() &&
                        crmCuenta.IdFiscal.Trim() == clienteTerceros.DNI.Trim() &&
                        crmCuenta.DireccionFactura.Trim() == clienteTerceros.Direccion.Trim() &&
                        crmCuenta.FacturaCodigoPostalReal.Trim() == clienteTerceros.CodigoPostal.Trim() &&
                        crmCuenta.FacturaPoblacion.Trim() == clienteTerceros.Poblacion.Trim() &&
                        crmCuenta.FacturaNombreProvincia.Trim() == clienteTerceros.Provincia.Trim() &&
                        crmCuenta.FacturaNombrePais.Trim() == clienteTerceros.Pais.Trim() &&
                        crmCuenta.Telefono.Trim() == clienteTerceros.Telefono.Trim() &&
                        crmCuenta.Fax.Trim() == clienteTerceros.Fax.Trim() &&
                        crmCuenta.Mail.Trim() == clienteTerceros.Mail.Trim() &&
                        crmCuenta.Web.Trim() == clienteTerceros.Telex.Trim())
                    {
                        // Signals "nothing changed" rather than an error; callers cannot tell the
                        // two apart from IsSuccess alone.
                        return new BusinessResult
                        {
                            IsSuccess = false
                        };
                    }
                }
                else
                {
                    // Path for a new CRM account: used when the external code is blank or the
                    // lookup failed.
                    crmCuenta = new CrmCuentas();
                    // The account-type parameter is a '|'-separated list and only its first entry
                    // is used. For example "12|15" gives TipoCuenta 12.
                    String[] tiposCuenta = new ApiObjectsController(dataBaseAccess, commonAttributes).getApiObjectsParameters("Account", "AccountType-ClientsID").Split('|');
                    long lTipoCuenta;
                    // If the entry does not parse, lTipoCuenta stays 0. That 0 is still assigned
                    // when the entry is non-empty, for example "abc" gives TipoCuenta 0.
                    long.TryParse(tiposCuenta[0], out lTipoCuenta);
                    // An empty first entry leaves TipoCuenta at the new object's default.
                    if (tiposCuenta[0] != "")
                    {
                        crmCuenta.TipoCuenta = lTipoCuenta;
                    }
                    // Stores the local customer code in the CRM account. This is the reverse half
                    // of the link that saveClienteTercerosOrathorFromAccount reads back.
                    crmCuenta.CodigoExterno = Convert.ToString(clienteTerceros.Codigo);
                }
                // Copies the same fields on both paths, so an existing account is overwritten with
                // local values.
                crmCuenta.Nombre = clienteTerceros.NombreCompleto;
                crmCuenta.IdFiscal = clienteTerceros.DNI;
                crmCuenta.DireccionFactura = clienteTerceros.Direccion;
                crmCuenta.FacturaCodigoPostalReal = clienteTerceros.CodigoPostal;
                crmCuenta.FacturaPoblacion = clienteTerceros.Poblacion;
                crmCuenta.FacturaCodigoProvincia = clienteTerceros.CodigoProvincia;
                crmCuenta.FacturaNombreProvincia = clienteTerceros.Provincia;
                crmCuenta.FacturaCodigoPais = clienteTerceros.CodigoPais;
                crmCuenta.FacturaNombrePais = clienteTerceros.Pais;
                crmCuenta.Telefono = clienteTerceros.Telefono;
                crmCuenta.Fax = clienteTerceros.Fax;
                crmCuenta.Mail = clienteTerceros.Mail;
                // Web and Telex are paired in both sync directions.
                crmCuenta.Web = clienteTerceros.Telex;
                // The numeric postal code is always zeroed; the text postal code in
                // FacturaCodigoPostalReal carries the value.
                crmCuenta.CodPostalFactura = 0;
                // The result of the CRM save is returned to the caller as is.
                return ServiceAccess.BrickControlService(apiObjControl.getUrlApiBrickControl()).AccountsSave(crmCuenta, new ApiObjectsController(dataBaseAccess, commonAttributes).getApiKey());
            }
            catch (Exception e) { throw e; }
        }
        #endregion


        #region save/deleteClienteTercerosOrathorFromAccount
        /// <summary>
        /// Vuelca una cuenta contra Orathor si hay diferencias
        /// </summary>
        /// <param name="crmCuenta"></param>
        public void saveClienteTercerosOrathorFromAccount(CrmCuentas crmCuenta)
        {
            // Exceptions are rethrown unchanged, so failures from the local store or the CRM reach
            // the caller directly.
            try
            {
                ClienteTercerosOrathor clienteTerceros;
                // Stays false when the account has no usable external code, which sends the flow
                // down the "create local customer" path.
                Boolean exists = false;
                // Only "" and a single space are treated as blank. Any other non-numeric value
                // makes Convert.ToInt32 throw, and that exception is rethrown.
                if (crmCuenta.CodigoExterno != "" && crmCuenta.CodigoExterno != " ")
                {
                    exists = existsClienteTercerosOrathor(Convert.ToInt32(crmCuenta.CodigoExterno));
                }
                if (exists)
                {
                    clienteTerceros = readClienteTercerosOrathor(Convert.ToInt32(crmCuenta.CodigoExterno));
                }
                else
                {
                    // New local customer: it points back to the CRM account through CodigoExterno
                    // and gets the IVA value configured under the "Account"/"Tax" parameter.
                    clienteTerceros = new ClienteTercerosOrathor();
                    clienteTerceros.CodigoExterno = Convert.ToString(crmCuenta.Codigo);
                    clienteTerceros.IVA = new ApiObjectsController(dataBaseAccess, commonAttributes).getApiObjectsParameters("Account", "Tax");
                }
                // When the CRM has no fiscal id but the local one starts with "SINCIF", the local
                // value is copied into the CRM account first. That way the comparison below does
                // not see a difference and the local value is not overwritten with a blank.
                if (crmCuenta.IdFiscal.Trim().Equals("") && clienteTerceros.DNI.StartsWith("SINCIF")) crmCuenta.IdFiscal = clienteTerceros.DNI;

                // A null postal code is normalised so the Trim in the comparison does not throw.
                if (clienteTerceros.CodigoPostal == null)
                {
                    clienteTerceros.CodigoPostal = "";
                }
                // Any trimmed difference in these eleven fields triggers a write; when all match,
                // nothing is saved on either side.
                if (clienteTerceros.DNI.Trim() != crmCuenta.IdFiscal.Trim() ||
                clienteTerceros.Direccion.Trim() != crmCuenta.DireccionFactura.Trim() ||
                clienteTerceros.CodigoPostal.Trim() != crmCuenta.FacturaCodigoPostalReal.Trim() ||
                clienteTerceros.Poblacion.Trim() != crmCuenta.FacturaPoblacion.Trim() ||
                clienteTerceros.Provincia.Trim() != crmCuenta.FacturaNombreProvincia.Trim() ||
                clienteTerceros.Pais.Trim() != crmCuenta.FacturaNombrePais.Trim() ||
                clienteTerceros.Telefono.Trim() != crmCuenta.Telefono.Trim() ||
                clienteTerceros.Fax.Trim() != crmCuenta.Fax.Trim() ||
                clienteTerceros.Mail.Trim() != crmCuenta.Mail.Trim() ||
                clienteTerceros.Telex.Trim() != crmCuenta.Web.Trim() ||
                clienteTerceros.NombreCompleto.Trim() != crmCuenta.Nombre.Trim())
                {
                    // The CRM account name becomes the company name, and the personal name parts
                    // are cleared so the customer is held as a company.
                    clienteTerceros.Empresa = crmCuenta.Nombre;
                    clienteTerceros.Nombre = "";
                    clienteTerceros.Apellido1 = "";
                    clienteTerceros.Apellido2 = "";
                    clienteTerceros.DNI = crmCuenta.IdFiscal;
                    clienteTerceros.Direccion = crmCuenta.DireccionFactura;
                    clienteTerceros.CodigoPostal = crmCuenta.FacturaCodigoPostalReal;
                    clienteTerceros.Poblacion = crmCuenta.FacturaPoblacion;
                    clienteTerceros.CodigoProvincia = crmCuenta.FacturaCodigoProvincia;
                    clienteTerceros.Provincia = crmCuenta.FacturaNombreProvincia;
                    clienteTerceros.CodigoPais = crmCuenta.FacturaCodigoPais;
                    clienteTerceros.Pais = crmCuenta.FacturaNombrePais;
                    clienteTerceros.Telefono = crmCuenta.Telefono;
                    clienteTerceros.Fax = crmCuenta.Fax;
                    clienteTerceros.Mail = crmCuenta.Mail;
                    clienteTerceros.Telex = crmCuenta.Web;
                    // Numeric postal code zeroed, matching what saveCuentaCrm sends in the other
                    // direction.
                    clienteTerceros.CodPostal = 0;
                    //Guardado de los datos
                    if (exists)
                    {
                        // Uses the WithoutCRMCall variants so that saving data that came from the
                        // CRM does not trigger another CRM update.
                        updateClienteTercerosOrathorWithoutCRMCall(clienteTerceros);
                    }
                    else
                    {
                        writeClienteTercerosOrathorWithoutCRMCall(clienteTerceros);
                        // Only a valid new customer is linked back. The local code read after the
                        // write is stored in the account's CodigoExterno and the account is saved
                        // to the CRM again.
                        if (isValidClienteTercerosOrathor(clienteTerceros))
                        {
                            crmCuenta.CodigoExterno = Convert.ToString(clienteTerceros.Codigo);
                            ApiObjectsController apiObjControl = new ApiObjectsController(dataBaseAccess, commonAttributes);
                            ServiceAccess.BrickControlService(apiObjControl.getUrlApiBrickControl()).AccountsSave(crmCuenta, apiObjControl.getApiKey());
                        }
                    }
                }
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Elimina un cliente del sistema si no lo utiliza ninguna otra aplicacion
        /// </summary>
        /// <param name="crmCuenta"></param>
        public void deleteClienteTercerosOrathorFromAccount(CrmCuentas crmCuenta)
        {
            // Unlinks and then tries to remove the local customer behind a CRM account that is
            // being removed.
            try
            {
                int code;
                // If the code does not parse, the account was never linked locally and nothing is
                // done.
                if (!int.TryParse(crmCuenta.CodigoExterno, out code)) return;
                if (existsClienteTercerosOrathor(code))
                {
                    // The external code is cleared and saved before the delete is tried. If the
                    // delete is refused because of accounts or invoices, the local customer
                    // survives but is no longer linked to the CRM account.
                    ClienteTercerosOrathor clienteTerceros = readClienteTercerosOrathor(code);
                    clienteTerceros.CodigoExterno = "";
                    updateClienteTercerosOrathorWithoutCRMCall(clienteTerceros);
                    // Refusals are recorded as errors on clienteTerceros and not thrown, so this
                    // method returns normally in that case.
                    deleteClienteTercerosOrathorWithoutCRMCall(clienteTerceros);
                }
            }
            catch (Exception e) { throw e; }
        }
        #endregion

        #region deleteClienteTercerosOrathor/WithoutCRMCall
        /// <summary>
        /// Removes a customer locally and then notifies the external API. Refusals are reported
        /// through AddExternalError on the object rather than by an exception, so callers must
        /// inspect the object's errors.
        /// </summary>
        public void deleteClienteTercerosOrathor(ClienteTercerosOrathor clienteTerceros)
        {
            try
            {
                PlanCtasDataBase planComprobacion = new PlanCtasDataBase(dataBaseAccess);
                // The account-plan lookup needs the customer code set before exists is called.
                planComprobacion.setCtaTCli(clienteTerceros.Codigo);

                // Order of checks: chart of accounts first, then invoicing; the first hit decides
                // which error message is recorded.
                if (!planComprobacion.exists(clienteTerceros.Codigo))
                {
                    ImfraDataBase facturacionComprobacion = new ImfraDataBase(dataBaseAccess);
                    if (!facturacionComprobacion.exists(clienteTerceros.Codigo))
                    {
                        // The inner method repeats both checks and runs its own transaction.
                        deleteClienteTercerosOrathorWithoutCRMCall(clienteTerceros);

                        DelegateApi delegado = new DelegateApi(ApiExecuteClientOrathorDelete);
                        // Calls the API notification asynchronously through BeginInvoke; this
                        // method does not wait for it or see its outcome.
                        delegado.BeginInvoke(clienteTerceros, null, null);
                    }
                    else
                    {
                        clienteTerceros.AddExternalError("Codigo", "El cliente tiene facturas asociadas.\nNo se puede eliminar");
                    }
                }
                else
                {
                    clienteTerceros.AddExternalError("Codigo", "El cliente existe en el plan de cuentas.\nNo se puede eliminar");
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // A PersistenceException marked PropagateToUI is rethrown with the PROPAGATE
                // action; any other exception gets the default action.
                ActionOnCatch actionOnCatch = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.DEFAULT;
                throw new OrathorException(e.Message, e, actionOnCatch);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Hace la misma función que deleteClienteTercerosOrathor, salvo que no llama al metodo de ApiExecute...
        /// Debe usarse tan solo en el caso de que el objeto es eliminado desde el programa de la api
        /// </summary>
        /// <param name="clienteTerceros"></param>
        public void deleteClienteTercerosOrathorWithoutCRMCall(ClienteTercerosOrathor clienteTerceros)
        {
            // Same guard checks as deleteClienteTercerosOrathor; everything after them runs in one
            // transaction that commits only when every delete succeeds.
            try
            {
                PlanCtasDataBase planComprobacion = new PlanCtasDataBase(dataBaseAccess);
                planComprobacion.setCtaTCli(clienteTerceros.Codigo);
                if (!planComprobacion.exists(clienteTerceros.Codigo))
                {
                    ImfraDataBase facturacionComprobacion = new ImfraDataBase(dataBaseAccess);
                    if (!facturacionComprobacion.exists(clienteTerceros.Codigo))
                    {
                        // The transaction is opened only after both checks pass, so a refusal
                        // leaves no transaction open.
                        getInstance().beginTransaction();

                        // Delegaciones
                        foreach (ClienteDelegacion objClienteDelegacion in clienteTerceros.ClienteDelegaciones)
                        {
                            deleteClienteDelegacionInternal(objClienteDelegacion.Codigo, objClienteDelegacion.Empresa, objClienteDelegacion.CodDelegacion);
                        }

                        // Representantes
                        foreach (ClienteRepresentante objClienteRepr in clienteTerceros.ClienteRepresentantes)
                        {
                            deleteClienteRepresentanteInternal(objClienteRepr.Codigo, objClienteRepr.Empresa, objClienteRepr.CodRepres);
                        }

                        // Tarifas
                        foreach (ClienteTarifas objClienteTarifa in clienteTerceros.ClienteTarifas)
                        {
                            deleteClienteTarifasInternal(objClienteTarifa.Codigo, objClienteTarifa.Empresa, objClienteTarifa.CodTarifa);
                        }

                        // Ofertas
                        foreach (ClienteOfertas objClienteOferta in clienteTerceros.ClienteOfertas)
                        {
                            deleteClienteOfertasInternal(objClienteOferta.Codigo, objClienteOferta.Empresa, objClienteOferta.CodArticulo);
                        }

                        // Direccion de Entrega
                        foreach (ClienteDireccionEntrega objClienteDireccionEntrega in clienteTerceros.ClienteDirecciones)
                        {
                            deleteClienteDireccionEntregaInternal(objClienteDireccionEntrega.Codigo, objClienteDireccionEntrega.CodDireccion);
                        }

                        // Removes the remaining child collections handled by that helper before
                        // the main row.
                        deleteClienteTercerosColeccionesHijas(clienteTerceros);

                        TeCliDataBase objTeCliDataBase = new TeCliDataBase(dataBaseAccess);
                        objTeCliDataBase.setcltCod(clienteTerceros.Codigo);
                        // The main customer row is deleted last, keyed only by its code.
                        objTeCliDataBase.delete();

                        getInstance().commitTransaction();
                    }
                    else
                    {
                        clienteTerceros.AddExternalError("Codigo", "El cliente tiene facturas asociadas.\nNo se puede eliminar");
                    }
                }
                else
                {
                    clienteTerceros.AddExternalError("Codigo", "El cliente existe en el plan de cuentas.\nNo se puede eliminar");
                }
            }
            catch (PersistenceException e)
            {
                // Any failure inside the transaction rolls back all deletes done so far.
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = e.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.DEFAULT;
                throw new OrathorException(e.Message, e, actionOnCatch);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region lock/unlockClienteTercerosOrathor
        /// <summary>
        /// Tries to take a row lock on the customer inside a new transaction. It returns OK, LOCKED
        /// or NOT_EXISTS. When the lock is taken, the transaction is left open, so the caller has
        /// to end it to release the lock.
        /// </summary>
        public LockingResult lockClienteTercerosOrathor(ClienteTercerosOrathor clienteTerceros, bool bUpdate)
        {
            LockingResult retorno = LockingResult.KO;
            try
            {
                getInstance().beginTransaction();
                // Builds the database row from the business object; objectToObjectDataBase can
                // also fetch an automatic fiscal id when DNI is blank.
                TeCliDataBase objClientesTercerosDataBase = objectToObjectDataBase(clienteTerceros);
                if (!objClientesTercerosDataBase.Lock())
                {
                    // A failed lock rolls back first, then an existence check tells a missing
                    // customer apart from one held by someone else.
                    getInstance().rollbackTransaction();
                    if (!existsClienteTercerosOrathor(clienteTerceros.Codigo))
                    {
                        retorno = LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        retorno = LockingResult.LOCKED;
                    }
                }
                else
                {
                    retorno = LockingResult.OK;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains "ORA-00054" is returned as LOCKED
                // instead of being thrown. Any other OrathorException is wrapped and rethrown.
                if (e.Message.Contains("ORA-00054"))
                {
                    retorno = LockingResult.LOCKED;
                }
                else
                {
                    throw new OrathorException(e.Message, e);
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return retorno;
        }
        #endregion

        #region ClienteTercerosOrathor
        #region readClienteTercerosOrathor
        /// <summary>
        /// Lists customers as ClienteTercerosOrathor objects. An empty searchText together with
        /// rows == -1 reads every customer. Any other combination filters by description, for
        /// example ("", 50) calls readByDesc("", 50).
        /// </summary>
        public BusinessContainer<ClienteTercerosOrathor> readClienteTercerosOrathor(string searchText, int rows)
        {
            try
            {
                TeCliDataBaseContainer objTeCliDataBaseContainer = new TeCliDataBaseContainer(dataBaseAccess);
                if (!searchText.Equals(string.Empty) || rows != -1)
                {
                    objTeCliDataBaseContainer.readByDesc(searchText, rows);
                }
                else
                {
                    objTeCliDataBaseContainer.readAll();
                }
                BusinessContainer<ClienteTercerosOrathor> objClienteTercerosOrathor = new BusinessContainer<ClienteTercerosOrathor>();
                // Each row is mapped, then enriched with its external attributes, before being
                // added in the order the container returns them.
                foreach (TeCliDataBase objTeCliDataBase in objTeCliDataBaseContainer)
                {
                    ClienteTercerosOrathor ctlObject = objectDataBaseToObject(objTeCliDataBase);
                    ReadExternalAttributes(ctlObject);
                    objClienteTercerosOrathor.Add(ctlObject);
                }
                return objClienteTercerosOrathor;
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
        #endregion

        #region Copiar datos entre objetos
        /// <summary>
        /// Copies the customer-specific fields from a database row into a new business object;
        /// shared fields go through readCommonAttributesFromObjectDataBase. It must stay symmetric
        /// with objectToObjectDataBase, or a read-then-write cycle would lose values.
        /// </summary>
        private ClienteTercerosOrathor objectDataBaseToObject(TeCliDataBase teCliDataBase)
        {
            ClienteTercerosOrathor ctlObject = new ClienteTercerosOrathor();
            ctlObject.Inicio = teCliDataBase.getcltIDef();
            ctlObject.Retencion = teCliDataBase.getcltIRet();
            ctlObject.CodRetencion = teCliDataBase.getcltReteCod();
            ctlObject.CodProvincia = teCliDataBase.getcltRetePro();
            ctlObject.RetencionIRPF = teCliDataBase.getcltRetF();
            ctlObject.TipoIdentificador = teCliDataBase.getcltDocTi();
            ctlObject.TipoIVA = teCliDataBase.getcltTipIva();
            ctlObject.CodFP = teCliDataBase.getcltIFPC();
            ctlObject.TipoDto = teCliDataBase.getcltGDto();
            ctlObject.CodZona = teCliDataBase.getzonCod();
            ctlObject.CodMoneda = teCliDataBase.getmonCod();
            ctlObject.GIVA = teCliDataBase.getcltGIva();
            ctlObject.GRecargo = teCliDataBase.getcltGRec();
            ctlObject.GAceptacion = teCliDataBase.getcltGAce();
            ctlObject.Riesgo = teCliDataBase.getcltGRCon();
            ctlObject.SeguroVenta = teCliDataBase.getcltGRSVta();
            ctlObject.FactSinDirec = teCliDataBase.getcltGDEnt();
            readCommonAttributesFromObjectDataBase(ctlObject, teCliDataBase);
            return ctlObject;
        }

        /// <summary>
        /// Builds a database row from the business object; the inverse of objectDataBaseToObject,
        /// with shared fields written by writeCommonAttributesToObjectDataBase.
        /// </summary>
        private TeCliDataBase objectToObjectDataBase(ClienteTercerosOrathor objClientesTerceros)
        {
            TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
            teCliDataBase.setcltIDef(objClientesTerceros.Inicio);
            teCliDataBase.setcltIRet(objClientesTerceros.Retencion);
            teCliDataBase.setcltReteCod(objClientesTerceros.CodRetencion);
            teCliDataBase.setcltRetePro(objClientesTerceros.CodProvincia);
            teCliDataBase.setcltRetF(objClientesTerceros.RetencionIRPF);
            teCliDataBase.setcltDocTi(objClientesTerceros.TipoIdentificador);
            teCliDataBase.setcltTipIva(objClientesTerceros.TipoIVA);
            teCliDataBase.setcltIFPC(objClientesTerceros.CodFP);
            teCliDataBase.setcltGDto(objClientesTerceros.TipoDto);
            teCliDataBase.setzonCod(objClientesTerceros.CodZona);
            teCliDataBase.setmonCod(objClientesTerceros.CodMoneda);
            teCliDataBase.setcltGIva(objClientesTerceros.GIVA);
            teCliDataBase.setcltGRec(objClientesTerceros.GRecargo);
            teCliDataBase.setcltGAce(objClientesTerceros.GAceptacion);
            teCliDataBase.setcltGRCon(objClientesTerceros.Riesgo);
            teCliDataBase.setcltGRSVta(objClientesTerceros.SeguroVenta);
            teCliDataBase.setcltGDEnt(objClientesTerceros.FactSinDirec);
            writeCommonAttributesToObjectDataBase(objClientesTerceros, teCliDataBase);

            //Caso especial para el DNI. Si no se pone ningun DNI, la BBDD pondrá un valor por defecto (SINCIFAUTOX)
            // Es importante que el DNI en blanco se determine antes de grabar en la BBDD
            if (objClientesTerceros.DNI.Trim().Equals(""))
            {
                // Only the database row receives the generated value; the DNI on
                // objClientesTerceros stays blank.
                teCliDataBase.setcltDni(teCliDataBase.getNextCifAuto());
            }
            return teCliDataBase;
        }
        #endregion
        #endregion

        #region ClienteTercerosBCtl
        #region ReadClienteTercerosBCtl/ByNewCode/ConCodigosADescripciones/ConDatosDireccionEntrega/ConImagenPorDefecto/ByFilter
        /// <summary>
        /// Wraps ReadClienteTercerosBCtl in a BusinessReadResult and never lets an exception from
        /// it escape. A found customer gives Count 1, one object and IsSuccess true. A missing one
        /// leaves the result at its defaults. An exception becomes a translated error result.
        /// </summary>
        public BusinessReadResult<ClienteTercerosBCtl> processReadClienteTercerosBCtl(int clientId)
        {
            BusinessReadResult<ClienteTercerosBCtl> result;
            try
            {
                ClienteTercerosBCtl client = ReadClienteTercerosBCtl(clientId);
                result = new BusinessReadResult<ClienteTercerosBCtl>();
                if (client != null)
                {
                    result.Count = 1;
                    result.Objects.Add(client);
                    result.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessReadResult(commonAttributes.Translator.Translate("El cliente no ha podido leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return result;
        }

        /// <summary>
        /// Full read of a customer with contacts, delivery addresses, images ("Imagen") and other
        /// files ("Otros"). Returns null when the code does not exist.
        /// </summary>
        public ClienteTercerosBCtl ReadClienteTercerosBCtl(int codCliente)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                teCliDataBase.setcltCod(codCliente);
                if (!teCliDataBase.read())
                {
                    return null;
                }
                ClienteTercerosBCtl ctlObject = objectDataBaseToObjectBCtl(teCliDataBase);
                ctlObject.ClienteContactos = readContactosByCliente(teCliDataBase.getcltCod());
                ctlObject.ClienteDireccionesEntrega = readDireccionesEntregaByCliente(teCliDataBase.getcltCod());
                ctlObject.ClienteImagenes = getInstance().ReadClienteArchivoByCodigoAndTipo(teCliDataBase.getcltCod(), "Imagen");
                ctlObject.ClienteArchivos = getInstance().ReadClienteArchivoByCodigoAndTipo(teCliDataBase.getcltCod(), "Otros");
                // GenericoEditable ends up true only when all three checks pass: no generic
                // customer exists for this code, it has no invoices and it has no works budgets.
                ctlObject.GenericoEditable = false;
                if (!teCliDataBase.ExisteGenerico(ctlObject.Codigo))
                {
                    //ventas
                    ImfraDataBase facturacionComprobacion = new ImfraDataBase(dataBaseAccess);
                    if (!facturacionComprobacion.exists(ctlObject.Codigo))
                    {
                        //presupuestos de obra
                        VelvoRia.Persistence.PresupuestosObra.Obras.ObrasDataBase presupuestosObraComprobacion = new VelvoRia.Persistence.PresupuestosObra.Obras.ObrasDataBase(dataBaseAccess);
                        if (!presupuestosObraComprobacion.exists(ctlObject.Codigo))
                        {
                            ctlObject.GenericoEditable = true;
                        }
                    }
                }
                // External attributes are read last, after the child collections and the editable
                // flag.
                ReadExternalAttributes(ctlObject);
                return ctlObject;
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
        /// Reads a customer by its alternate code, header fields only. It has no try/catch, so
        /// persistence exceptions reach the caller unwrapped.
        /// </summary>
        public ClienteTercerosBCtl readClienteTercerosBCtlByNewCode(string newCodCliente)
        {
            TeCliDataBase objTeClientesTercerosDataBase = new TeCliDataBase(dataBaseAccess);
            objTeClientesTercerosDataBase.setcltCodM(newCodCliente);
            if (!objTeClientesTercerosDataBase.readByNewCode())
            {
                return null;
            }
            ClienteTercerosBCtl ctlObject = objectDataBaseToObjectBCtl(objTeClientesTercerosDataBase);
            ReadExternalAttributes(ctlObject);
            return ctlObject;
        }
        #endregion

        /// <summary>
        /// Same load as ReadClienteTercerosBCtl plus the default image. When no default image
        /// exists, ImagenPorDefecto keeps the new object's default.
        /// </summary>
        public ClienteTercerosBCtl ReadClienteTercerosBCtlConImagenPorDefecto(int codCliente)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                teCliDataBase.setcltCod(codCliente);
                if (!teCliDataBase.read())
                {
                    return null;
                }
                ClienteTercerosBCtl ctlObject = objectDataBaseToObjectBCtl(teCliDataBase);
                ctlObject.ClienteContactos = readContactosByCliente(teCliDataBase.getcltCod());
                ctlObject.ClienteDireccionesEntrega = readDireccionesEntregaByCliente(teCliDataBase.getcltCod());
                ctlObject.ClienteImagenes = getInstance().ReadClienteArchivoByCodigoAndTipo(teCliDataBase.getcltCod(), "Imagen");
                ctlObject.ClienteArchivos = getInstance().ReadClienteArchivoByCodigoAndTipo(teCliDataBase.getcltCod(), "Otros");
                ArchivoTercero objArchivoTercero = getInstance().readImagenClientePorDefecto(teCliDataBase.getcltCod());
                if (objArchivoTercero != null)
                {
                    ctlObject.ImagenPorDefecto = objArchivoTercero.Archivo;
                }
                ctlObject.GenericoEditable = false;
                if (!teCliDataBase.ExisteGenerico(ctlObject.Codigo))
                {
                    //ventas
                    ImfraDataBase facturacionComprobacion = new ImfraDataBase(dataBaseAccess);
                    if (!facturacionComprobacion.exists(ctlObject.Codigo))
                    {
                        //presupuestos de obra
                        VelvoRia.Persistence.PresupuestosObra.Obras.ObrasDataBase presupuestosObraComprobacion = new VelvoRia.Persistence.PresupuestosObra.Obras.ObrasDataBase(dataBaseAccess);
                        if (!presupuestosObraComprobacion.exists(ctlObject.Codigo))
                        {
                            ctlObject.GenericoEditable = true;
                        }
                    }
                }
                ReadExternalAttributes(ctlObject);
                return ctlObject;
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
        /// Returns one customer from the row that readByFilter leaves loaded for the given DNI,
        /// company and name, or null when it reports no match. No child collections are loaded.
        /// </summary>
        public ClienteTercerosBCtl readClienteTercerosBCtlByFilter(string sDni, string sEmpresa, string sNombre)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                if (!teCliDataBase.readByFilter(sDni, sEmpresa, sNombre))
                {
                    return null;
                }
                ClienteTercerosBCtl ctlObject = objectDataBaseToObjectBCtl(teCliDataBase);
                ReadExternalAttributes(ctlObject);
                return ctlObject;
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
        #endregion

        public ClienteTercerosBCtl createClienteTercerosBCtl()
        {
            return new ClienteTercerosBCtl();
        }

        public bool existsClienteTercerosBCtl(int codigo)
        {
            return existsClienteTerceros(codigo);
        }

        /// <summary>
        /// Delegates both the candidate alternate code and the customer code to the persistence
        /// check and returns its answer; exceptions are wrapped in OrathorException.
        /// </summary>
        public bool existsNewCodeCliente(string newCode, int code)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                if (teCliDataBase.existsNewCodeCliente(newCode, code))
                {
                    return true;
                }
                return false;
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
        /// Delegates the fiscal-id check, passing the customer code along with the identifier, and
        /// wraps exceptions in OrathorException.
        /// </summary>
        public bool existsIdentificadorFiscalCliente(string identificadorfiscal, int codigocliente)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                if (teCliDataBase.ExisteDNI(identificadorfiscal, codigocliente))
                {
                    return true;
                }
                return false;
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
        /// Asks the persistence layer about the generic customer with code 0.
        /// </summary>
        public bool ExistsClienteGenerico()
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                return teCliDataBase.ExisteGenerico(0);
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
        /// Only the Codigo of the passed object is used; the result is a new object from a full
        /// read, or null.
        /// </summary>
        public ClienteTercerosBCtl readClienteTercerosBCtl(ClienteTercerosBCtl objClienteTercerosBCtl)
        {
            return ReadClienteTercerosBCtl(objClienteTercerosBCtl.Codigo);
        }

        /// <summary>
        /// Header-only read: mapped fields and external attributes, without contacts, addresses,
        /// files or the editable check. Returns null when the code is missing.
        /// </summary>
        public ClienteTercerosBCtl ReadClienteTercerosBCtlHeader(int codCliente)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                teCliDataBase.setcltCod(codCliente);
                if (!teCliDataBase.read())
                {
                    return null;
                }
                ClienteTercerosBCtl ctlObject = objectDataBaseToObjectBCtl(teCliDataBase);
                ReadExternalAttributes(ctlObject);
                return ctlObject;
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
