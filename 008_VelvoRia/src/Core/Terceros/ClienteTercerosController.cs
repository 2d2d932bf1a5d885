/*
 * Loads, validates, inserts and updates a third-party client header together with its child
 * collections, then optionally pushes the saved client to a CRM service. Reads combine one
 * TeCliDataBase row with per-collection readers. Saves validate first, store the postal code, then
 * write the header and children between beginTransaction and commitTransaction on getInstance().
 * Each child's PersistenceState decides whether it is deleted, updated, inserted or skipped. After
 * commit, states are set to PersistenceCompleted. The public update and write methods run the
 * local save first and the CRM push second, while the WithoutCRMCall variants stop after the local
 * save, and failures are rolled back and rethrown as OrathorException.
 */
using System;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Comunes;
using VelvoRia.Service;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;

using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.Terceros;

using BrariTor;
using VelvoRia.Core.API;
using Zalvovex.WcfBusinessLogicClientAccess;

namespace VelvoRia.Core.Terceros
{
    partial class ClienteTercerosController : BaseController
    {
        #region Constantes
        private const int CTACLIENTELENGTH = 11;
        #endregion

        #region Constructores
        public ClienteTercerosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {

        }
        #endregion

        #region Metodos publicos
        /// <summary>
        /// Returns a blank client; its Codigo is only assigned later, when
        /// writeClienteTercerosOrathorWithoutCRMCall takes the next value from the counter.
        /// </summary>
        public ClienteTercerosOrathor createClienteTercerosOrathor() {
            return new ClienteTercerosOrathor();
        }

        /// <summary>
        /// Only the Codigo of the passed object is used for the lookup; every other field is
        /// ignored.
        /// </summary>
        public bool existsClienteTercerosOrathor(ClienteTercerosOrathor objClienteTerceros) {
            return existsClienteTerceros(objClienteTerceros.Codigo);
        }

        public bool existsClienteTercerosOrathor(int codigo) {
            return existsClienteTerceros(codigo);
        }

        /// <summary>
        /// Passes both the code and the DNI string to existsClienteTercerosByDni, which decides how
        /// the two are matched.
        /// </summary>
        public bool existsClienteTercerosOrathorByDni(int codigo,string dni)
        {
            return existsClienteTercerosByDni(codigo, dni);
        }

        /// <summary>
        /// Returns a fresh instance loaded by the passed object's Codigo. The argument itself is
        /// not filled in, and null comes back when no row has that code.
        /// </summary>
        public ClienteTercerosOrathor readClienteTercerosOrathor(ClienteTercerosOrathor objClienteTerceros) {
            return readClienteTercerosOrathor(objClienteTerceros.Codigo);
        }

        /// <summary>
        /// Builds the full client graph: the header row, the common attributes, ten child
        /// collections and the external attributes. A missing row gives null rather than an
        /// exception. Any failure while reading, including one from a child reader, is rethrown as
        /// OrathorException with the original as inner exception.
        /// </summary>
        public ClienteTercerosOrathor readClienteTercerosOrathor(int codigo) {
            try {
                TeCliDataBase teCliDatabase = new TeCliDataBase(this.dataBaseAccess);
                teCliDatabase.setcltCod(codigo);

                // A false result means no row exists for the code set above; callers such as the
                // CodigoExterno refill in the update path then receive null.
                if (!teCliDatabase.read()) {
                    return null;
                }

                ClienteTercerosOrathor objClienteTerceros = new ClienteTercerosOrathor();                
                objClienteTerceros.Retencion = teCliDatabase.getcltIRet();
                objClienteTerceros.CodRetencion = teCliDatabase.getcltReteCod();
                objClienteTerceros.CodProvincia = teCliDatabase.getcltRetePro();
                objClienteTerceros.RetencionIRPF = teCliDatabase.getcltRetF();
                objClienteTerceros.TipoIdentificador = teCliDatabase.getcltDocTi();
                objClienteTerceros.TipoIVA = teCliDatabase.getcltTipIva();
                objClienteTerceros.CodFP = teCliDatabase.getcltIFPC();
                objClienteTerceros.TipoDto = teCliDatabase.getcltGDto();
                objClienteTerceros.CodZona = teCliDatabase.getzonCod();
                objClienteTerceros.CodMoneda = teCliDatabase.getmonCod();
                objClienteTerceros.GIVA = teCliDatabase.getcltGIva();
                objClienteTerceros.GRecargo = teCliDatabase.getcltGRec();
                objClienteTerceros.GAceptacion = teCliDatabase.getcltGAce();
                objClienteTerceros.Riesgo = teCliDatabase.getcltGRCon();
                objClienteTerceros.SeguroVenta = teCliDatabase.getcltGRSVta();
                objClienteTerceros.FactSinDirec = teCliDatabase.getcltGDEnt();
                
                // Header fields are mapped first. The child lists are then loaded by the same
                // client code, so each list holds only this client's rows.
                readCommonAttributesFromObjectDataBase(objClienteTerceros, teCliDatabase);
                objClienteTerceros.ClienteDelegaciones = readDelegacionesByCliente(codigo);
                objClienteTerceros.ClienteRepresentantes = readRepresentantesByCliente(codigo);
                objClienteTerceros.ClienteTarifas = readTarifasByCliente(codigo);
                objClienteTerceros.ClienteOfertas = readOfertasByCliente(codigo);
                objClienteTerceros.ClienteDirecciones = readDireccionesEntregaByCliente(codigo);
                // Contacts and files are read through getInstance() rather than this controller,
                // keyed by the code the row itself reports.
                objClienteTerceros.ClienteContactos = getInstance().readContactosByCliente(teCliDatabase.getcltCod());
                objClienteTerceros.ClienteCuentas = readCuentasByCliente(teCliDatabase.getcltCod());
                objClienteTerceros.ClienteFinancieros = readFinancieroByCliente(teCliDatabase.getcltCod());
                objClienteTerceros.ClientePagos = readPagosByCliente(teCliDatabase.getcltCod());
                objClienteTerceros.ClienteArchivos = getInstance().readClienteArchivoByCliente(teCliDatabase.getcltCod());

                // Runs last, so the external attributes are loaded onto an object whose header and
                // children are already filled.
                this.ReadExternalAttributes(objClienteTerceros);

                return objClienteTerceros;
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
        /// Returns true only when every pending child and the header pass. Children flagged Deleted
        /// or PersistenceCompleted are not checked, so a child about to be removed or already saved
        /// cannot block a save. Each loop keeps going after a failure instead of stopping, so every
        /// pending child is validated in one pass.
        /// </summary>
        public bool isValidClienteTercerosOrathor(ClienteTercerosOrathor clienteTerceros) {
            bool valido = true;
            foreach (ClienteDelegacion dele in clienteTerceros.ClienteDelegaciones)
            {
                if (dele.PersistenceState != PersistenceStateEnum.Deleted && dele.PersistenceState != PersistenceStateEnum.PersistenceCompleted && !isValidClienteDelegacion(dele))
                {
                    valido = false;
                }
            }
            foreach (ClienteRepresentante repr in clienteTerceros.ClienteRepresentantes)
            {
                if (repr.PersistenceState != PersistenceStateEnum.Deleted && repr.PersistenceState != PersistenceStateEnum.PersistenceCompleted && !isValidClienteRepresentante(repr))
                {
                    valido = false;
                }
            }
            foreach (ClienteTarifas tarifa in clienteTerceros.ClienteTarifas)
            {
                if (tarifa.PersistenceState != PersistenceStateEnum.Deleted && tarifa.PersistenceState != PersistenceStateEnum.PersistenceCompleted && !isValidClienteTarifa(tarifa))
                {
                    valido = false;
                }
            }
            foreach (ClienteOfertas oferta in clienteTerceros.ClienteOfertas) {
                // Offers are the one child whose validator is told whether the item is New, so
                // inserts and edits can be checked differently.
                if (oferta.PersistenceState != PersistenceStateEnum.Deleted && oferta.PersistenceState != PersistenceStateEnum.PersistenceCompleted && !isValidClienteOferta(oferta, oferta.PersistenceState == PersistenceStateEnum.New)) {
                    valido = false;
                }
            }
            foreach (ClienteDireccionEntrega direccionEntrega in clienteTerceros.ClienteDirecciones) {
                if (direccionEntrega.PersistenceState != PersistenceStateEnum.Deleted && direccionEntrega.PersistenceState != PersistenceStateEnum.PersistenceCompleted && !isValidClienteDireccionEntrega(direccionEntrega)) {
                    valido = false;
                }
            }

            //SE HACEN LAS VALIDACIONES SOBRE LA PROPIA CLASE ClienteTercerosOrathor
            valido = this.isValidClienteTercero(clienteTerceros, valido);
            // The header check receives the children's result and its return value is the final
            // answer, so it decides how a child failure combines with its own checks.
            return valido;
        }

        /// <summary>
        /// Saves locally, then pushes to the CRM. When validation fails, nothing is saved and no
        /// exception is raised, so the caller has to look at the object to see why. The
        /// WithoutCRMCall method repeats the same validation on entry.
        /// </summary>
        public void updateClienteTercerosOrathor(ClienteTercerosOrathor clienteTerceros) {
            
            if (isValidClienteTercerosOrathor(clienteTerceros)) {
                try
                {
                    updateClienteTercerosOrathorWithoutCRMCall(clienteTerceros);
                    // The CRM push runs on the caller's thread, so this method returns after the
                    // CRM call ends. Errors inside the push are caught and emailed there and never
                    // reach this catch or the caller. It starts only after the local save has
                    // committed.
                    ApiExecuteClientOrathorSave(clienteTerceros);
                }
                catch (PersistenceException e)
                {
                    // Failures from the local save land here; the transaction is rolled back and
                    // the error rethrown wrapped in OrathorException.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Updates the header and its children in one transaction, driven by each child's
        /// PersistenceState. Deleted and DeleteWithConcurrency delete the row by its key, Modified
        /// updates it and New inserts it. Any other state is skipped. Nothing is written if
        /// validation fails.
        /// </summary>
        public void updateClienteTercerosOrathorWithoutCRMCall(ClienteTercerosOrathor clienteTerceros)
        {
            if (isValidClienteTercerosOrathor(clienteTerceros))
            {
                try
                {
                    //Si el CódigoExterno no ha sido indicado en el ClienteTerceros que se recibe, entonces debemos coger el de la base de datos para que no se machaque
                    if (clienteTerceros.CodigoExterno == "" || clienteTerceros.CodigoExterno == " ")
                    {
                        // Because the CRM push stores its key only on a copy and in the database,
                        // this re-read is how that stored key is carried into later updates whose
                        // object still holds a blank CodigoExterno. It happens before the
                        // transaction begins.
                        clienteTerceros.CodigoExterno = (readClienteTercerosOrathor(clienteTerceros.Codigo)).CodigoExterno;
                    }
                    // Runs before beginTransaction, so any postal code id it assigns is already on
                    // the object when the object is mapped to a row.
                    savePostalCode(clienteTerceros);

                    this.getInstance().beginTransaction();

                    TeCliDataBase teCliDatabase = this.objectToObjectDataBase(clienteTerceros);
                    teCliDatabase.update();
                    // Runs before the five per-state loops below and inside the same begin/commit
                    // pair.
                    updateClienteTercerosColeccionesHijas(clienteTerceros);
                    foreach (ClienteDelegacion delegacion in clienteTerceros.ClienteDelegaciones)
                    {
                        // Deleted and DeleteWithConcurrency take the same path: the row is removed
                        // by parent code, company and delegation code.
                        if (delegacion.PersistenceState == PersistenceStateEnum.Deleted)
                        {
                            deleteClienteDelegacionInternal(delegacion.Codigo, delegacion.Empresa, delegacion.CodDelegacion);
                        }
                        else if (delegacion.PersistenceState == PersistenceStateEnum.DeleteWithConcurrency)
                        {
                            deleteClienteDelegacionInternal(delegacion.Codigo, delegacion.Empresa, delegacion.CodDelegacion);
                        }
                        else if (delegacion.PersistenceState == PersistenceStateEnum.Modified)
                        {
                            updateClienteDelegacionInternal(delegacion);
                        }
                        else if (delegacion.PersistenceState == PersistenceStateEnum.New)
                        {
                            writeClienteDelegacionInternal(delegacion);
                        }
                    }
                    foreach (ClienteRepresentante representante in clienteTerceros.ClienteRepresentantes)
                    {
                        if (representante.PersistenceState == PersistenceStateEnum.Deleted)
                        {
                            // Same state rules as delegations; representatives are keyed by
                            // client, company and representative code.
                            deleteClienteRepresentanteInternal(representante.Codigo, representante.Empresa, representante.CodRepres);
                        }
                        else if (representante.PersistenceState == PersistenceStateEnum.DeleteWithConcurrency)
                        {
                            deleteClienteRepresentanteInternal(representante.Codigo, representante.Empresa, representante.CodRepres);
                        }
                        else if (representante.PersistenceState == PersistenceStateEnum.Modified)
                        {
                            updateClienteRepresentanteInternal(representante);
                        }
                        else if (representante.PersistenceState == PersistenceStateEnum.New)
                        {
                            writeClienteRepresentanteInternal(representante);
                        }
                    }
                    foreach (ClienteTarifas tarifa in clienteTerceros.ClienteTarifas)
                    {
                        if (tarifa.PersistenceState == PersistenceStateEnum.Deleted)
                        {
                            // Rates are keyed by client, company and rate code.
                            deleteClienteTarifasInternal(tarifa.Codigo, tarifa.Empresa, tarifa.CodTarifa);
                        }
                        else if (tarifa.PersistenceState == PersistenceStateEnum.DeleteWithConcurrency)
                        {
                            deleteClienteTarifasInternal(tarifa.Codigo, tarifa.Empresa, tarifa.CodTarifa);
                        }
                        else if (tarifa.PersistenceState == PersistenceStateEnum.Modified)
                        {
                            updateClienteTarifasInternal(tarifa);
                        }
                        else if (tarifa.PersistenceState == PersistenceStateEnum.New)
                        {
                            writeClienteTarifasInternal(tarifa);
                        }
                    }
                    foreach (ClienteOfertas oferta in clienteTerceros.ClienteOfertas)
                    {
                        if (oferta.PersistenceState == PersistenceStateEnum.Deleted)
                        {
                            // Offers are deleted by article code, so their key is client, company
                            // and article.
                            deleteClienteOfertasInternal(oferta.Codigo, oferta.Empresa, oferta.CodArticulo);
                        }
                        else if (oferta.PersistenceState == PersistenceStateEnum.DeleteWithConcurrency)
                        {
                            deleteClienteOfertasInternal(oferta.Codigo, oferta.Empresa, oferta.CodArticulo);
                        }
                        else if (oferta.PersistenceState == PersistenceStateEnum.Modified)
                        {
                            updateClienteOfertasInternal(oferta);
                        }
                        else if (oferta.PersistenceState == PersistenceStateEnum.New)
                        {
                            writeClienteOfertasInternal(oferta);
                        }
                    }
                    foreach (ClienteDireccionEntrega direccionEntrega in clienteTerceros.ClienteDirecciones)
                    {
                        if (direccionEntrega.PersistenceState == PersistenceStateEnum.Deleted)
                        {
                            // Delivery addresses are keyed by client code and address code only,
                            // without a company.
                            deleteClienteDireccionEntregaInternal(direccionEntrega.Codigo, direccionEntrega.CodDireccion);
                        }
                        else if (direccionEntrega.PersistenceState == PersistenceStateEnum.DeleteWithConcurrency)
                        {
                            deleteClienteDireccionEntregaInternal(direccionEntrega.Codigo, direccionEntrega.CodDireccion);
                        }
                        else if (direccionEntrega.PersistenceState == PersistenceStateEnum.Modified)
                        {
                            updateClienteDireccionEntregaInternal(direccionEntrega);
                        }
                        else if (direccionEntrega.PersistenceState == PersistenceStateEnum.New)
                        {
                            writeClienteDireccionEntregaInternal(direccionEntrega);
                        }
                    }
                    // No PersistenceState is changed before this commit, so a failure earlier
                    // leaves every child with its original state and the same save can be
                    // attempted again.
                    this.getInstance().commitTransaction();

                    // Every child in every collection is set to PersistenceCompleted, including
                    // those that were Deleted. They stay in their lists, but validation and the
                    // update loops skip that state, so a second update does not try to delete them
                    // again.
                    clienteTerceros.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    foreach (ClienteContacto contacto in clienteTerceros.ClienteContactos)
                    {
                        contacto.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClienteCuenta cuenta in clienteTerceros.ClienteCuentas)
                    {
                        cuenta.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClienteFinanciero financiero in clienteTerceros.ClienteFinancieros)
                    {
                        financiero.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClientePago pago in clienteTerceros.ClientePagos)
                    {
                        pago.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClienteDelegacion delegacion in clienteTerceros.ClienteDelegaciones)
                    {
                        delegacion.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClienteRepresentante representante in clienteTerceros.ClienteRepresentantes)
                    {
                        representante.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClienteTarifas tarifa in clienteTerceros.ClienteTarifas)
                    {
                        tarifa.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClienteOfertas oferta in clienteTerceros.ClienteOfertas)
                    {
                        oferta.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ClienteDireccionEntrega direccionEntrega in clienteTerceros.ClienteDirecciones)
                    {
                        direccionEntrega.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    foreach (ArchivoTercero clienteArchivo in clienteTerceros.ClienteArchivos) {
                        clienteArchivo.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    }
                    this.ReadExternalAttributes(clienteTerceros);
                }
                catch (PersistenceException e)
                {
                    // Rolls back and wraps the error; CodigoExterno and the postal code fields may
                    // already have been changed on the object by the steps before the transaction.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts locally, then pushes to the CRM. The local insert marks the header and New
        /// children PersistenceCompleted, so the second isValidClienteTercerosOrathor call skips
        /// those children. The push only runs if this second check passes.
        /// </summary>
        public void writeClienteTercerosOrathor(ClienteTercerosOrathor clienteTerceros) {
            writeClienteTercerosOrathorWithoutCRMCall(clienteTerceros);

            if (isValidClienteTercerosOrathor(clienteTerceros))
            {
                try
                {
                    // As with update, the push runs on the caller's thread and its errors are
                    // handled inside the push.
                    ApiExecuteClientOrathorSave(clienteTerceros);
                }
                catch (PersistenceException e)
                {
                    this.getInstance().rollbackTransaction();
                    // PropagateToUI picks how the wrapper is handled. With PropagateToUI, the
                    // message is also attached to the Codigo field as an external error and the
                    // action is Throw; otherwise it is Send.
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Send;
                    if (e.PropagateToUI)
                    {
                        clienteTerceros.AddExternalError("Codigo", e.Message);
                    }
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Takes the next code from the counter and validates. In one transaction it then inserts
        /// the header, advances the counter, and inserts only the New children; other child states
        /// are ignored on insert. Nothing is written if validation fails, but Codigo has already
        /// been overwritten by then.
        /// </summary>
        public void writeClienteTercerosOrathorWithoutCRMCall(ClienteTercerosOrathor clienteTerceros)
        {
            int aux = getClienteTercerosSec();
            // A counter value of 0 is treated as 1: 0 gives code 1, while 57 gives 57. The code is
            // set before validation so the checks see it.
            clienteTerceros.Codigo = (aux == 0 ? 1 : aux);
            if (isValidClienteTercerosOrathor(clienteTerceros))
            {
                try
                {
                    savePostalCode(clienteTerceros);

                    this.getInstance().beginTransaction();

                    TeCliDataBase teCliDatabase = this.objectToObjectDataBase(clienteTerceros);
                    teCliDatabase.write();
                    // Runs right after the header insert and between the same beginTransaction and
                    // commitTransaction.
                    updateContadorClienteTercerosInternal(clienteTerceros);
                    writeClientesTercerosColeccionesHijas(clienteTerceros);
                    foreach (ClienteDelegacion delegacion in clienteTerceros.ClienteDelegaciones)
                    {
                        if (delegacion.PersistenceState == PersistenceStateEnum.New)
                        {
                            // The parent's code is only fixed at the start of this method, so it
                            // is stamped on each New child just before that child is written,
                            // giving the child row its parent key.
                            delegacion.Codigo = clienteTerceros.Codigo;
                            writeClienteDelegacionInternal(delegacion);
                        }
                    }
                    foreach (ClienteRepresentante representante in clienteTerceros.ClienteRepresentantes)
                    {
                        if (representante.PersistenceState == PersistenceStateEnum.New)
                        {
                            representante.Codigo = clienteTerceros.Codigo;
                            writeClienteRepresentanteInternal(representante);
                        }
                    }
                    foreach (ClienteTarifas tarifa in clienteTerceros.ClienteTarifas)
                    {
                        if (tarifa.PersistenceState == PersistenceStateEnum.New)
                        {
                            tarifa.Codigo = clienteTerceros.Codigo;
                            writeClienteTarifasInternal(tarifa);
                        }
                    }
                    foreach (ClienteOfertas oferta in clienteTerceros.ClienteOfertas)
                    {
                        if (oferta.PersistenceState == PersistenceStateEnum.New)
                        {
                            oferta.Codigo = clienteTerceros.Codigo;
                            writeClienteOfertasInternal(oferta);
                        }
                    }
                    foreach (ClienteDireccionEntrega direccionEntrega in clienteTerceros.ClienteDirecciones)
                    {
                        if (direccionEntrega.PersistenceState == PersistenceStateEnum.New)
                        {
                            direccionEntrega.Codigo = clienteTerceros.Codigo;
                            writeClienteDireccionEntregaInternal(direccionEntrega);
                        }
                    }
                    this.getInstance().commitTransaction();

                    // Unlike the update path, only children that were New are switched to
                    // PersistenceCompleted; every other state is left as it was.
                    clienteTerceros.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                    foreach (ClienteContacto contacto in clienteTerceros.ClienteContactos)
                    {
                        if (contacto.PersistenceState == PersistenceStateEnum.New)
                        {
                            contacto.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClienteCuenta cuenta in clienteTerceros.ClienteCuentas)
                    {
                        if (cuenta.PersistenceState == PersistenceStateEnum.New)
                        {
                            cuenta.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClienteFinanciero financiero in clienteTerceros.ClienteFinancieros)
                    {
                        if (financiero.PersistenceState == PersistenceStateEnum.New)
                        {
                            financiero.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClientePago pago in clienteTerceros.ClientePagos)
                    {
                        if (pago.PersistenceState == PersistenceStateEnum.New)
                        {
                            pago.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClienteDelegacion delegacion in clienteTerceros.ClienteDelegaciones)
                    {
                        if (delegacion.PersistenceState == PersistenceStateEnum.New)
                        {
                            delegacion.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClienteRepresentante representante in clienteTerceros.ClienteRepresentantes)
                    {
                        if (representante.PersistenceState == PersistenceStateEnum.New)
                        {
                            representante.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClienteTarifas tarifa in clienteTerceros.ClienteTarifas)
                    {
                        if (tarifa.PersistenceState == PersistenceStateEnum.New)
                        {
                            tarifa.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClienteOfertas oferta in clienteTerceros.ClienteOfertas)
                    {
                        if (oferta.PersistenceState == PersistenceStateEnum.New)
                        {
                            oferta.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ClienteDireccionEntrega direccionEntrega in clienteTerceros.ClienteDirecciones)
                    {
                        if (direccionEntrega.PersistenceState == PersistenceStateEnum.New)
                        {
                            direccionEntrega.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    foreach (ArchivoTercero clienteArchivo in clienteTerceros.ClienteArchivos) {
                        if (clienteArchivo.PersistenceState == PersistenceStateEnum.New) {
                            clienteArchivo.PersistenceState = PersistenceStateEnum.PersistenceCompleted;
                        }
                    }
                    this.ReadExternalAttributes(clienteTerceros);
                }
                catch (PersistenceException e)
                {
                    // Same PropagateToUI handling as in writeClienteTercerosOrathor: the message
                    // goes to the Codigo field and the action is Throw, otherwise Send.
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.Throw : ActionOnCatch.Send;
                    if (e.PropagateToUI)
                    {
                        clienteTerceros.AddExternalError("Codigo", e.Message);
                    }
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        #endregion

        #region Metodos privados

        /// <summary>
        /// Ensures the client carries a postal code id. With a non-zero CodPostal it only refreshes
        /// the external attributes. With 0 it sends the typed code, country, province and town to
        /// saveDataCodigoPostal and copies the returned id and values back, so the typed values may
        /// be replaced by the stored ones.
        /// </summary>
        private void savePostalCode(ClienteTercerosOrathor clienteTerceros)
        {
            try
            {
                if (clienteTerceros.CodPostal != 0)
                {
                    this.ReadExternalAttributes(clienteTerceros);
                }
                else
                {
                    CodigoPostalInfo codigoPostalInfo = new CodigoPostalInfo();
                    codigoPostalInfo.CodigoPostal = clienteTerceros.CodigoPostal;
                    
                    codigoPostalInfo.CodPais = clienteTerceros.CodigoPais;
                    codigoPostalInfo.NomPais = clienteTerceros.Pais;

                    codigoPostalInfo.CodProvincia = clienteTerceros.CodigoProvincia;
                    codigoPostalInfo.NomProvincia = clienteTerceros.Provincia;

                    codigoPostalInfo.Poblacion = clienteTerceros.Poblacion;

                    codigoPostalInfo = this.getInstance().saveDataCodigoPostal(codigoPostalInfo);

                    // The same returned id is written to both CodPosApod and CodPostal.
                    clienteTerceros.CodPosApod = codigoPostalInfo.CodigoPostalId;
                  
                    clienteTerceros.CodPostal = codigoPostalInfo.CodigoPostalId;
                    clienteTerceros.CodigoPostal = codigoPostalInfo.CodigoPostal;
                    
                    clienteTerceros.CodigoPais = codigoPostalInfo.CodPais;
                    clienteTerceros.Pais = codigoPostalInfo.NomPais;

                    clienteTerceros.CodigoProvincia = codigoPostalInfo.CodProvincia;
                    clienteTerceros.Provincia = codigoPostalInfo.NomProvincia;
                    
                    clienteTerceros.Poblacion = codigoPostalInfo.Poblacion;
                }
            }
            catch (Exception e)
            {

                    // Exceptions go on to the calling save method, whose catch blocks roll back
                    // and wrap them.
                    throw e;
            }
        }
        /// <summary>
        /// Runs on the caller's thread after a save. It works on a separate instance filled by Copy and
        /// reloads its external attributes, so the caller's object is not the one being changed. If
        /// the CRM accepts the account, the returned key becomes CodigoExterno and the header row
        /// is updated on its own, outside any transaction. A result that is not a success changes
        /// nothing. Any exception ends in an error email naming the client.
        /// </summary>
        private void ApiExecuteClientOrathorSave(ClienteTercerosOrathor clienteTercerosOrathor)
        {          
             ClienteTercerosOrathor clienteTercerosOrathorAux= new ClienteTercerosOrathor();
            try
            {
                clienteTercerosOrathorAux.Copy(clienteTercerosOrathor);
                ReadExternalAttributes(clienteTercerosOrathorAux);

                // The CRM call happens only when the ClientOrathor API object has Save enabled;
                // otherwise nothing is sent and nothing changes.
                if (getInstance().isEnabledApiObjects("ClientOrathor", "Save"))
                {
                    BusinessResult businessResultcuentaCrm = saveCuentaCrm(clienteTercerosOrathorAux);

                    if (businessResultcuentaCrm.IsSuccess)
                    {
                        Log.LogFormateado(new[] { "ApiExecuteClientOrathorSave --> businessResultcuentaCrm is Success" });
                        // The first entry of PrimaryKey is taken as the CRM key.
                        clienteTercerosOrathorAux.CodigoExterno = businessResultcuentaCrm.PrimaryKey[0].Value;
                        // The whole copy is mapped back to a row and updated, not just
                        // CodigoExterno.
                        TeCliDataBase teCliDatabase = this.objectToObjectDataBase(clienteTercerosOrathorAux);
                        teCliDatabase.update();
                    }

                }
            }

            catch (Exception exc)
            {
                // The copy is declared before the try, so its NombreCompleto can go into the email
                // even when the failure happened during Copy or the CRM call.
                ApiObjectsController apiObjectsController = new ApiObjectsController(dataBaseAccess, commonAttributes);
                apiObjectsController.EnviarEmailErrorApi("SaveAccountFromClientOrathorUpdate: <br>Account has not been saved sucesfully. <br><br> Exception.Message: " + exc.Message + "<br>Client: " + clienteTercerosOrathorAux.NombreCompleto);
            }
        }

        /// <summary>
        /// Deletes the client's CRM account by its CodigoExterno when the ClientOrathor API object
        /// has Delete enabled. It works on a copy, calls the remote service with the API key, and
        /// reports any exception by error email instead of throwing.
        /// </summary>
        private void ApiExecuteClientOrathorDelete(ClienteTercerosOrathor clienteTercerosOrathor)
        {
            ClienteTercerosOrathor clienteTercerosOrathorAux = new ClienteTercerosOrathor();
            try
            {
                clienteTercerosOrathorAux.Copy(clienteTercerosOrathor);

                if (getInstance().isEnabledApiObjects("ClientOrathor", "Delete"))
                {                    
                    ApiObjectsController apiObjectsController = new ApiObjectsController(dataBaseAccess, commonAttributes);
                    // Two ApiObjectsController instances are built here: one supplies the service
                    // URL and the other the API key.
                    ServiceAccess.BrickControlService(apiObjectsController.getUrlApiBrickControl()).AccountsDelete(clienteTercerosOrathorAux.CodigoExterno, new ApiObjectsController(dataBaseAccess, commonAttributes).getApiKey());
                }
            }
            catch (Exception exc)
            {
                ApiObjectsController apiObjectsController = new ApiObjectsController(dataBaseAccess, commonAttributes);
                apiObjectsController.EnviarEmailErrorApi("DeleteAccountFromClientOrathor: <br>Account has not been deleted sucesfully. <br><br> Exception.Message: " + exc.Message + "<br>Client: " + clienteTercerosOrathorAux.NombreCompleto);
            }
        }
        #endregion
    }
}
