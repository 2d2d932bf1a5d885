/*
 * Stores an imported third-party client with its contacts and delivery addresses, either as a new
 * record under a freshly drawn client code or as an update that sends each child to insert, update
 * or delete according to its PersistenceState. Both import paths turn the business object into a
 * TeCliDataBase record with objectToObjectDataBase. They write or update that record, copy the
 * parent Codigo into each child and then store the children, so the parent row always goes first.
 * After a successful pass the in-memory objects are flagged Stored. A second group of routines
 * reads a client with its child collections, checks whether a client exists, draws the client
 * sequence, validates the whole client with its children and applies pending changes to all seven
 * child collections; a BCtl variant differs only in how files and images are written. The wrapped
 * methods rethrow database failures as OrathorException, keeping the original message and the
 * original exception as inner exception.
 */
using System;
using VelvoRia.Core.Terceros;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence;
using VelvoRia.Core.Util;
using VelvoRia.Core;

namespace VelvoRia.Core.Terceros
{
    partial class ClienteTercerosController : BaseController
    {
         

        /// <summary>
        /// Inserts an imported client. The code comes from getNextCltCod and is stored twice, as
        /// the int Codigo and as its decimal string in CltCodM (for example 1042 and "1042"). This
        /// happens before validation, so the object keeps the new code even when
        /// isValidClienteTercerosBCtl rejects it and nothing is written; in that case the method
        /// returns without an exception.
        /// </summary>
        private void writeClienteTercerosBCtlImport(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            // This instance is used only to ask for the next code. The record that is actually
            // written comes from objectToObjectDataBase below and replaces it.
            TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
            int cltCod = teCliDataBase.getNextCltCod();
            clienteTercerosBCtl.Codigo = cltCod;
            clienteTercerosBCtl.CltCodM = cltCod.ToString();

            if (isValidClienteTercerosBCtl(clienteTercerosBCtl))
            {
                teCliDataBase = objectToObjectDataBase(clienteTercerosBCtl);
                teCliDataBase.write();
                // Children are written after the parent.
                // writeClientesTercerosBCtlImportColeccionesHijas copies the parent's new code
                // into each child first, so the child rows are stored under this client.
                writeClientesTercerosBCtlImportColeccionesHijas(clienteTercerosBCtl);
                clienteTercerosBCtl.PersistenceState = PersistenceStateEnum.Stored;
                // Only children still in New are flagged Stored, and a child in any other state
                // keeps its flag. The write step above still passed every contact and address to
                // the insert routines, whatever its state.
                if (clienteTercerosBCtl.ClienteContactos != null)
                {
                    foreach (ClienteContacto clienteContacto in clienteTercerosBCtl.ClienteContactos)
                    {
                        if (clienteContacto.PersistenceState == PersistenceStateEnum.New)
                        {
                            clienteContacto.PersistenceState = PersistenceStateEnum.Stored;
                        }
                    }
                }
                if (clienteTercerosBCtl.ClienteDireccionesEntrega != null)
                {
                    foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTercerosBCtl.ClienteDireccionesEntrega)
                    {
                        if (clienteDireccionEntrega.PersistenceState == PersistenceStateEnum.New)
                        {
                            clienteDireccionEntrega.PersistenceState = PersistenceStateEnum.Stored;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the parent Codigo into every contact and delivery address and inserts each one,
        /// contacts first. No state is checked here, so every child in the lists is treated as new.
        /// A null list is skipped and an empty list does nothing.
        /// </summary>
        private void writeClientesTercerosBCtlImportColeccionesHijas(ClienteTerceros clienteTerceros)
        {
            if (clienteTerceros.ClienteContactos != null)
            {
                foreach (ClienteContacto clienteContacto in clienteTerceros.ClienteContactos)
                {
                    // The code must be copied before the insert, because the contact routine uses
                    // it to pick the next line number for this client.
                    clienteContacto.Codigo = clienteTerceros.Codigo;
                    writeClienteContactoImportInternal(clienteContacto);
                }
            }
            if (clienteTerceros.ClienteDireccionesEntrega != null)
            {
                foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTerceros.ClienteDireccionesEntrega)
                {
                    // Address rows are stored under the same client code together with the
                    // CodDireccion the address already carries.
                    clienteDireccionEntrega.Codigo = clienteTerceros.Codigo;
                    writeClienteDireccionEntregaImportInternal(clienteDireccionEntrega);
                }
            }
        }


        /// <summary>
        /// Maps an address and inserts it as it is. There is no validation and no exception
        /// wrapping, so a PersistenceException reaches the caller unchanged.
        /// </summary>
        private void writeClienteDireccionEntregaImportInternal(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            TeCliDirDataBase teCliDirDataBase = objectToObjectDataBase(clienteDireccionEntrega);
            teCliDirDataBase.write();
        }

        /// <summary>
        /// Inserts a contact under the next line number for its client. Codigo must already hold
        /// the parent code, because getClienteContactoSec uses it to pick the sequence. Linea is
        /// overwritten before validation, so a rejected contact still gets the new number, but it
        /// is not written and no error is raised.
        /// </summary>
        private void writeClienteContactoImportInternal(ClienteContacto clienteContacto)
        {
            try
            {
                clienteContacto.Linea = getClienteContactoSec(clienteContacto.Codigo);
                if (isValidClienteContacto(clienteContacto))
                {
                    CliContaDataBase cliContaDataBase = objectToObjectDataBase(clienteContacto);
                    cliContaDataBase.write();
                }
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Updates an imported client that already has its code. The children receive the parent
        /// Codigo before validation and before the update, so the child-collection step writes and
        /// deletes rows under this client.
        /// </summary>
        private void updateClienteTercerosBCtlImport(ClienteTercerosBCtl clienteTercerosBCtl)
        {
            // This instance is replaced by the record from objectToObjectDataBase before it is
            // ever used, so it has no effect on the update.
            TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
            if (clienteTercerosBCtl.ClienteContactos != null)
            {
                foreach (ClienteContacto clienteContacto in clienteTercerosBCtl.ClienteContactos)
                {
                    clienteContacto.Codigo = clienteTercerosBCtl.Codigo;
                }
            }
            if (clienteTercerosBCtl.ClienteDireccionesEntrega != null)
            {
                foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTercerosBCtl.ClienteDireccionesEntrega)
                {
                    clienteDireccionEntrega.Codigo = clienteTercerosBCtl.Codigo;
                }
            }
            // When validation fails the method returns quietly: nothing is updated and no
            // PersistenceState flag changes.
            if (isValidClienteTercerosBCtl(clienteTercerosBCtl))
            {
                teCliDataBase = objectToObjectDataBase(clienteTercerosBCtl);
                teCliDataBase.update();
                updateClientesTercerosBCtlImportColeccionesHijas(clienteTercerosBCtl);
                clienteTercerosBCtl.PersistenceState = PersistenceStateEnum.Stored;
                // Unlike the insert path, every contact and address is flagged Stored whatever its
                // earlier state, including children that were just deleted.
                if (clienteTercerosBCtl.ClienteContactos != null)
                {
                    foreach (ClienteContacto clienteContacto in clienteTercerosBCtl.ClienteContactos)
                    {
                        clienteContacto.PersistenceState = PersistenceStateEnum.Stored;
                    }
                }
                if (clienteTercerosBCtl.ClienteDireccionesEntrega != null)
                {
                    foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTercerosBCtl.ClienteDireccionesEntrega)
                    {
                        clienteDireccionEntrega.PersistenceState = PersistenceStateEnum.Stored;
                    }
                }
                // Images and files are flagged Stored too, although the child-collection step
                // called above handles only contacts and addresses.
                if (clienteTercerosBCtl.ClienteImagenes != null)
                {
                    foreach (ArchivoTercero clienteImagen in clienteTercerosBCtl.ClienteImagenes)
                    {
                        clienteImagen.PersistenceState = PersistenceStateEnum.Stored;
                    }
                }
                if (clienteTercerosBCtl.ClienteArchivos != null)
                {
                    foreach (ArchivoTercero clienteImagen in clienteTercerosBCtl.ClienteArchivos)
                    {
                        clienteImagen.PersistenceState = PersistenceStateEnum.Stored;
                    }
                }

            }

        }

        /// <summary>
        /// Sends each contact and address by its PersistenceState: Deleted and ToBeDeleted both
        /// delete, Modified updates, and New inserts. Stored or any other state falls through the
        /// switch untouched. Contacts are keyed by (Codigo, Linea) and addresses by (Codigo,
        /// CodDireccion), so the parent code is copied in first to make those keys point at this
        /// client.
        /// </summary>
        private void updateClientesTercerosBCtlImportColeccionesHijas(ClienteTerceros clienteTerceros)
        {
            if (clienteTerceros.ClienteContactos != null)
            {
                foreach (ClienteContacto clienteContacto in clienteTerceros.ClienteContactos)
                {
                    clienteContacto.Codigo = clienteTerceros.Codigo;
                    switch (clienteContacto.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteContactoImportInternal(clienteContacto.Codigo, clienteContacto.Linea);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteContactoImportInternal(clienteContacto.Codigo, clienteContacto.Linea);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteContactoImportInternal(clienteContacto);
                            break;
                        // A new contact goes through the import insert routine, which gives it a
                        // fresh Linea and validates it before writing.
                        case PersistenceStateEnum.New: writeClienteContactoImportInternal(clienteContacto);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClienteDireccionesEntrega != null)
            {
                foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTerceros.ClienteDireccionesEntrega)
                {
                    clienteDireccionEntrega.Codigo = clienteTerceros.Codigo;
                    switch (clienteDireccionEntrega.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteDireccionEntregaImportInternal(clienteDireccionEntrega.Codigo, clienteDireccionEntrega.CodDireccion);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteDireccionEntregaImportInternal(clienteDireccionEntrega.Codigo, clienteDireccionEntrega.CodDireccion);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteDireccionEntregaImportInternal(clienteDireccionEntrega);
                            break;
                        case PersistenceStateEnum.New: writeClienteDireccionEntregaImportInternal(clienteDireccionEntrega);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the contact and updates its row under its existing Codigo and Linea. There is no
        /// validation and no exception wrapping here.
        /// </summary>
        private void updateClienteContactoImportInternal(ClienteContacto clienteContacto)
        {
            CliContaDataBase cliContaDataBase = objectToObjectDataBase(clienteContacto);
            cliContaDataBase.update();
        }
        /// <summary>
        /// Builds an empty record that holds only the key fields, client code and line, and deletes
        /// by that key. No other field of the contact is needed.
        /// </summary>
        private void deleteClienteContactoImportInternal(int codigo, int linea)
        {
            CliContaDataBase cliContaDataBase = new CliContaDataBase(dataBaseAccess);
            cliContaDataBase.setcltCod(codigo);
            cliContaDataBase.setclrLin(linea);
            cliContaDataBase.delete();
        }

        private void updateClienteDireccionEntregaImportInternal(ClienteDireccionEntrega clienteDireccionEntrega)
        {
            TeCliDirDataBase teCliDirDataBase = objectToObjectDataBase(clienteDireccionEntrega);
            teCliDirDataBase.update();
        }
        /// <summary>
        /// Deletes the address identified by client code and address code, using a key-only record
        /// in the same way as the contact delete.
        /// </summary>
        private void deleteClienteDireccionEntregaImportInternal(int codigo, string codDireccion)
        {
            TeCliDirDataBase teCliDirDataBase = new TeCliDirDataBase(dataBaseAccess);
            teCliDirDataBase.setcltCod(codigo);
            teCliDirDataBase.setcltDiCod(codDireccion);
            teCliDirDataBase.delete();
        }
        #region metodos antiguos
        /// <summary>
        /// Returns whether a client record exists for the given code. Any failure comes back as
        /// OrathorException.
        /// </summary>
        private bool existsClienteTerceros(int codigo)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                teCliDataBase.setcltCod(codigo); 
                return teCliDataBase.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Sets both the client code and the DNI on the record before calling exists2, so the
        /// result depends on how exists2 combines those two fields.
        /// </summary>
        private bool existsClienteTercerosByDni(int codigo, string dni)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                teCliDataBase.setcltCod(codigo); 
                teCliDataBase.setcltDni(dni);
                return teCliDataBase.exists2();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reads a client by code and returns null when no record is found. On success it loads
        /// contacts and files through the instance from getInstance(), and accounts, financial data
        /// and payments through this controller. It then copies the shared fields from the record
        /// with readCommonAttributesFromObjectDataBase. Delivery addresses and images are not
        /// loaded here, so those lists keep whatever a new ClienteTerceros starts with.
        /// </summary>
        private ClienteTerceros readClienteTerceros(int codigo)
        {
            try
            {
                TeCliDataBase teCliDataBase = new TeCliDataBase(dataBaseAccess);
                teCliDataBase.setcltCod(codigo); 
                // When the read returns false, no child query runs and no attributes are copied.
                if (!teCliDataBase.read())
                {
                    return null;
                }
                ClienteTerceros clienteTerceros = new ClienteTerceros();
                clienteTerceros.ClienteContactos = getInstance().readContactosByCliente(codigo);
                clienteTerceros.ClienteCuentas = readCuentasByCliente(codigo);
                clienteTerceros.ClienteFinancieros = readFinancieroByCliente(codigo);
                clienteTerceros.ClientePagos = readPagosByCliente(codigo);
                clienteTerceros.ClienteArchivos = getInstance().readClienteArchivoByCliente(codigo);
                readCommonAttributesFromObjectDataBase(clienteTerceros, teCliDataBase);

                return clienteTerceros;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Returns the client sequence value given by the record container's getClienteTerceroSec;
        /// any failure is rethrown as OrathorException.
        /// </summary>
        private int getClienteTercerosSec()
        {
            try
            {
                TeCliDataBaseContainer teCliDataBaseContainer = new TeCliDataBaseContainer(dataBaseAccess);
                return teCliDataBaseContainer.getClienteTerceroSec();

            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (System.Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Validates a client together with its child collections. objValidos is the starting
        /// result and can only be turned to false, so passing false makes the method return false
        /// whatever the data. Children in Deleted or Stored are skipped, and contacts also skip
        /// ToBeDeleted, while addresses, accounts, financial data and payments in ToBeDeleted are
        /// still validated. The loops do not stop at the first failure, so every child validator
        /// runs.
        /// </summary>
        private bool isValidClienteTercero(ClienteTerceros clienteTerceros, bool objValidos)
        {
            if (clienteTerceros.ClienteContactos != null)
            {
                foreach (ClienteContacto clienteContacto in clienteTerceros.ClienteContactos)
                {
                    if ((clienteContacto.PersistenceState != PersistenceStateEnum.Deleted)
                         && (clienteContacto.PersistenceState != PersistenceStateEnum.ToBeDeleted)
                             && (clienteContacto.PersistenceState != PersistenceStateEnum.Stored))
                    {
                        if (!isValidClienteContacto(clienteContacto))
                        {
                            objValidos = false;
                        }
                    }
                }
            }
            if (clienteTerceros.ClienteDireccionesEntrega != null)
            {
                foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTerceros.ClienteDireccionesEntrega)
                {
                    if ((clienteDireccionEntrega.PersistenceState != PersistenceStateEnum.Deleted)
                         && (clienteDireccionEntrega.PersistenceState != PersistenceStateEnum.Stored))
                    {
                        if (!isValidClienteDireccionEntrega(clienteDireccionEntrega))
                        {
                            objValidos = false;
                        }
                    }
                }
            }
            if (clienteTerceros.ClienteCuentas != null)
            {
                foreach (ClienteCuenta clienteCuenta in clienteTerceros.ClienteCuentas)
                {
                    if ((clienteCuenta.PersistenceState != PersistenceStateEnum.Deleted)
                         && (clienteCuenta.PersistenceState != PersistenceStateEnum.Stored))
                    {
                        if (!isValidClienteCuenta(clienteCuenta))
                        {
                            objValidos = false;
                        }
                    }
                }
            }
            if (clienteTerceros.ClienteFinancieros != null)
            {
                foreach (ClienteFinanciero clienteFinanciero in clienteTerceros.ClienteFinancieros)
                {
                    if ((clienteFinanciero.PersistenceState != PersistenceStateEnum.Deleted)
                         && (clienteFinanciero.PersistenceState != PersistenceStateEnum.Stored))
                    {
                        if (!this.isValidClienteFinanciero(clienteFinanciero))
                        {
                            objValidos = false;
                        }
                    }
                }
            }
            if (clienteTerceros.ClientePagos != null)
            {
                foreach (ClientePago clientePago in clienteTerceros.ClientePagos)
                {
                    if ((clientePago.PersistenceState != PersistenceStateEnum.Deleted)
                         && (clientePago.PersistenceState != PersistenceStateEnum.Stored))
                    {
                        if (!isValidClientePago(clientePago))
                        {
                            objValidos = false;
                        }
                    }
                }
            }

            // The parent's own IsValid check comes last and can only turn the result to false.
            // Example: objValidos true, one invalid payment and a valid parent give false; all
            // children valid with IsValid false also give false.
            if (clienteTerceros.IsValid())
            {
                return objValidos;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Applies pending changes to all seven child collections of a client, in this order:
        /// contacts, addresses, accounts, financial data, payments, images, files. Each child is
        /// handled by its PersistenceState: Deleted and ToBeDeleted delete, Modified updates, New
        /// inserts, and any other state is skipped. No PersistenceState flag is changed here, so
        /// the caller must reset the flags after a successful pass.
        /// </summary>
        private void updateClienteTercerosColeccionesHijas(ClienteTerceros clienteTerceros)
        {
            if (clienteTerceros.ClienteContactos != null)
            {
                foreach (ClienteContacto clienteContacto in clienteTerceros.ClienteContactos)
                {
                    clienteContacto.Codigo = clienteTerceros.Codigo;
                    switch (clienteContacto.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteContactoInternal(clienteContacto.Codigo, clienteContacto.Linea);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteContactoInternal(clienteContacto.Codigo, clienteContacto.Linea);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteContactoInternal(clienteContacto);
                            break;
                        case PersistenceStateEnum.New: writeClienteContactoInternal(clienteContacto);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClienteDireccionesEntrega != null)
            {
                foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTerceros.ClienteDireccionesEntrega)
                {
                    clienteDireccionEntrega.Codigo = clienteTerceros.Codigo;
                    switch (clienteDireccionEntrega.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteDireccionEntregaInternal(clienteDireccionEntrega.Codigo, clienteDireccionEntrega.CodDireccion);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteDireccionEntregaInternal(clienteDireccionEntrega.Codigo, clienteDireccionEntrega.CodDireccion);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteDireccionEntregaInternal(clienteDireccionEntrega);
                            break;
                        case PersistenceStateEnum.New: writeClienteDireccionEntregaInternal(clienteDireccionEntrega);
                            break;
                    }
                }
            }
            // Accounts, financial data and payments are not given the parent code here, so their
            // own Codigo must already be set. Accounts and financial data are deleted by that code
            // with Empresa, and payments by that code with DiaPago.
            if (clienteTerceros.ClienteCuentas != null)
            {
                foreach (ClienteCuenta clienteCuenta in clienteTerceros.ClienteCuentas)
                {
                    switch (clienteCuenta.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteCuentaInternal(clienteCuenta.Codigo, clienteCuenta.Empresa);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteCuentaInternal(clienteCuenta.Codigo, clienteCuenta.Empresa);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteCuentaInternal(clienteCuenta);
                            break;
                        case PersistenceStateEnum.New: writeClienteCuentaInternal(clienteCuenta);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClienteFinancieros != null)
            {
                foreach (ClienteFinanciero clienteFinanciero in clienteTerceros.ClienteFinancieros)
                {
                    switch (clienteFinanciero.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteFinancieroInternal(clienteFinanciero.Codigo, clienteFinanciero.Empresa);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteFinancieroInternal(clienteFinanciero.Codigo, clienteFinanciero.Empresa);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteFinancieroInternal(clienteFinanciero);
                            break;
                        case PersistenceStateEnum.New: writeClienteFinancieroInternal(clienteFinanciero);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClientePagos != null)
            {
                foreach (ClientePago clientePago in clienteTerceros.ClientePagos)
                {
                    switch (clientePago.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClientePagoInternal(clientePago.Codigo, clientePago.DiaPago);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClientePagoInternal(clientePago.Codigo, clientePago.DiaPago);
                            break;
                        case PersistenceStateEnum.Modified: updateClientePagoInternal(clientePago);
                            break;
                        case PersistenceStateEnum.New: writeClientePagoInternal(clientePago);
                            break;
                    }
                }
            }
            // Images and files are handled one ArchivoTercero at a time by the same three routines
            // on the instance from getInstance(), whichever list they come from.
            if (clienteTerceros.ClienteImagenes != null)
            {
                foreach (ArchivoTercero clienteImagen in clienteTerceros.ClienteImagenes)
                {
                    switch (clienteImagen.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.Modified: getInstance().updateClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.New: getInstance().writeClienteArchivo(clienteImagen);
                            break;
                    }
                }
            }

            if (clienteTerceros.ClienteArchivos != null)
            {
                foreach (ArchivoTercero clienteImagen in clienteTerceros.ClienteArchivos)
                {
                    switch (clienteImagen.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.Modified: getInstance().updateClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.New: getInstance().writeClienteArchivo(clienteImagen);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Works the same way as updateClienteTercerosColeccionesHijas, except that modified and
        /// new images and files go through updateClienteArchivoBCtl and writeClienteArchivoBCtl.
        /// Deletes use the shared deleteClienteArchivo in both variants.
        /// </summary>
        private void updateClienteTercerosColeccionesHijasBCtl(ClienteTerceros clienteTerceros)
        {
            if (clienteTerceros.ClienteContactos != null)
            {
                foreach (ClienteContacto clienteContacto in clienteTerceros.ClienteContactos)
                {
                    clienteContacto.Codigo = clienteTerceros.Codigo;
                    switch (clienteContacto.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteContactoInternal(clienteContacto.Codigo, clienteContacto.Linea);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteContactoInternal(clienteContacto.Codigo, clienteContacto.Linea);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteContactoInternal(clienteContacto);
                            break;
                        case PersistenceStateEnum.New: writeClienteContactoInternal(clienteContacto);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClienteDireccionesEntrega != null)
            {
                foreach (ClienteDireccionEntrega clienteDireccionEntrega in clienteTerceros.ClienteDireccionesEntrega)
                {
                    clienteDireccionEntrega.Codigo = clienteTerceros.Codigo;
                    switch (clienteDireccionEntrega.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteDireccionEntregaInternal(clienteDireccionEntrega.Codigo, clienteDireccionEntrega.CodDireccion);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteDireccionEntregaInternal(clienteDireccionEntrega.Codigo, clienteDireccionEntrega.CodDireccion);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteDireccionEntregaInternal(clienteDireccionEntrega);
                            break;
                        case PersistenceStateEnum.New: writeClienteDireccionEntregaInternal(clienteDireccionEntrega);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClienteCuentas != null)
            {
                foreach (ClienteCuenta clienteCuenta in clienteTerceros.ClienteCuentas)
                {
                    switch (clienteCuenta.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteCuentaInternal(clienteCuenta.Codigo, clienteCuenta.Empresa);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteCuentaInternal(clienteCuenta.Codigo, clienteCuenta.Empresa);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteCuentaInternal(clienteCuenta);
                            break;
                        case PersistenceStateEnum.New: writeClienteCuentaInternal(clienteCuenta);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClienteFinancieros != null)
            {
                foreach (ClienteFinanciero clienteFinanciero in clienteTerceros.ClienteFinancieros)
                {
                    switch (clienteFinanciero.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClienteFinancieroInternal(clienteFinanciero.Codigo, clienteFinanciero.Empresa);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClienteFinancieroInternal(clienteFinanciero.Codigo, clienteFinanciero.Empresa);
                            break;
                        case PersistenceStateEnum.Modified: updateClienteFinancieroInternal(clienteFinanciero);
                            break;
                        case PersistenceStateEnum.New: writeClienteFinancieroInternal(clienteFinanciero);
                            break;
                    }
                }
            }
            if (clienteTerceros.ClientePagos != null)
            {
                foreach (ClientePago clientePago in clienteTerceros.ClientePagos)
                {
                    switch (clientePago.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: deleteClientePagoInternal(clientePago.Codigo, clientePago.DiaPago);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: deleteClientePagoInternal(clientePago.Codigo, clientePago.DiaPago);
                            break;
                        case PersistenceStateEnum.Modified: updateClientePagoInternal(clientePago);
                            break;
                        case PersistenceStateEnum.New: writeClientePagoInternal(clientePago);
                            break;
                    }
                }
            }
            // Only this images step and the files step below differ from the non-BCtl version;
            // contacts, addresses, accounts, financial data and payments go through the same
            // internal routines.
            if (clienteTerceros.ClienteImagenes != null)
            {
                foreach (ArchivoTercero clienteImagen in clienteTerceros.ClienteImagenes)
                {
                    switch (clienteImagen.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.Modified: getInstance().updateClienteArchivoBCtl(clienteImagen);
                            break;
                        case PersistenceStateEnum.New: getInstance().writeClienteArchivoBCtl(clienteImagen);
                            break;
                    }
                }
            }

            if (clienteTerceros.ClienteArchivos != null)
            {
                foreach (ArchivoTercero clienteImagen in clienteTerceros.ClienteArchivos)
                {
                    switch (clienteImagen.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.ToBeDeleted: getInstance().deleteClienteArchivo(clienteImagen);
                            break;
                        case PersistenceStateEnum.Modified: getInstance().updateClienteArchivoBCtl(clienteImagen);
                            break;
                        case PersistenceStateEnum.New: getInstance().writeClienteArchivoBCtl(clienteImagen);
                            break;
                    }
                }
            }
        }
        #endregion
       
    }
}
