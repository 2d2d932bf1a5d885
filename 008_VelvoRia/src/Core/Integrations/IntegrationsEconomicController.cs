/*
 * Pushes a local client or supplier to e-conomic as a debtor or creditor. Each public save method
 * puts a new EconomicHelper in the shared economic field, logs in with the Agreement, User,
 * Password and ClientAgreement entries, and logs out in finally. A blank CodigoExterno means there
 * is no e-conomic record yet, so one is created, read back by name, and its number stored in
 * CodigoExterno. Otherwise the record found by that number has its fields overwritten. The private
 * data builders read the economic field, so they only work after a save method has logged in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using Economic.Api.Data;
using Economic.Api;

namespace VelvoRia.Core.Integrations
{
    class IntegrationsEconomicController : BaseController
    {
        /// <summary>
        /// Replaced at the start of every save call and read by the private builders, so a builder
        /// sees whichever session the current save opened.
        /// </summary>
        EconomicHelper economic;

        public IntegrationsEconomicController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        public void ClientSaveEconomic(Dictionary<string, string> dataConnection, ClienteTercerosBCtl clienteTercerosBCtl)
        {
            economic = new EconomicHelper();
            try
            {
                // A missing key throws KeyNotFoundException, and a non-numeric Agreement or
                // ClientAgreement throws FormatException; logout in finally still runs in either
                // case.
                economic.login(int.Parse(dataConnection["Agreement"]), dataConnection["User"], dataConnection["Password"], int.Parse(dataConnection["ClientAgreement"]));
                IDebtor debtor;
                // CodigoExterno must be non-null; whitespace-only counts as empty, so "  " also
                // creates a new debtor.
                if(clienteTercerosBCtl.CodigoExterno.Trim().Equals(string.Empty)){
                    debtor = economic.session.Debtor.CreateFromData(GetCreateDebtorData(clienteTercerosBCtl));
                    if (debtor == null)
                    {
                        throw new Exception("New Debtor not created!");
                    }
                    // The created debtor is read back by its name to get its assigned number; if
                    // several debtors share that name, the first one returned is used, and an
                    // empty result throws at the index before the null check.
                    string nombre = debtor.Name;
                    debtor = null;
                    debtor = economic.session.Debtor.FindByName(nombre)[0];
                    if (debtor == null)
                    {
                        throw new Exception("New Debtor not found!");
                    }
                    // Only the in-memory client object gets the new number; nothing is saved
                    // locally here.
                    clienteTercerosBCtl.CodigoExterno = debtor.Number;
                }else{
                    // A number with no matching debtor is skipped without error, so no update
                    // happens and no exception is raised.
                    debtor = economic.session.Debtor.FindByNumber(clienteTercerosBCtl.CodigoExterno);
                    if (debtor != null)
                    {
                        // The found debtor must also implement IDebtorData for the cast to
                        // succeed; its fields are overwritten in place and then sent back.
                        economic.session.Debtor.UpdateFromData(GetUpdateDebtorData((IDebtorData)debtor, clienteTercerosBCtl));
                    }
                }
            }
            finally
            {
                economic.logout();
            }
        }

        public void ClientDeleteEconomic()
        {

        }

        /// <summary>
        /// Builds data for a new debtor: the next free number as text, the first debtor group, the
        /// client's full name and the HomeCountry VAT zone, followed by address and contact fields.
        /// </summary>
        private IDebtorData GetCreateDebtorData(ClienteTercerosBCtl cliente)
        {
            int number = economic.session.Debtor.GetNextAvailableNumber();
            // With no groups, indexing [0] throws before the null check is reached.
            IDebtorGroup debtorGroup = economic.session.DebtorGroup.GetAll()[0];
            if (debtorGroup == null)
            {
                throw new Exception("No debtorgroup found.");
            }
            IDebtorData debtorData = economic.session.DebtorData.Create(number.ToString(), debtorGroup, cliente.NombreCompleto, VatZone.HomeCountry);
            debtorData.Address = cliente.Direccion;
            debtorData.Email = cliente.Mail;
            debtorData.City = cliente.Poblacion;
            debtorData.Country = cliente.Pais;
            debtorData.CINumber = cliente.DNI;
            debtorData.PostalCode = cliente.CodigoPostal;
            // Currency and term of payment are set only when the client's code or name matches;
            // otherwise the e-conomic defaults remain.
            ICurrency currency = economic.session.Currency.FindByCode(cliente.MonedaLegal);
            if (currency != null)
            {
                debtorData.Currency = currency;
            }
            // Only the first term whose name matches CodFP is used.
            ITermOfPayment[] payment = economic.session.TermOfPayment.FindByName(cliente.CodFP);
            if (payment.Count() > 0)
            {
                debtorData.TermOfPayment = payment[0];
            }
            return debtorData;
        }

        /// <summary>
        /// Changes the passed object itself and returns it; name, number, group and VAT zone stay
        /// as they were.
        /// </summary>
        private IDebtorData GetUpdateDebtorData(IDebtorData debtor, ClienteTercerosBCtl cliente)
        {
            debtor.Address = cliente.Direccion;
            debtor.Email = cliente.Mail;
            debtor.City = cliente.Poblacion;
            debtor.Country = cliente.Pais;
            debtor.CINumber = cliente.DNI;
            debtor.PostalCode = cliente.CodigoPostal;
            ICurrency currency = economic.session.Currency.FindByCode(cliente.MonedaLegal);
            if (currency != null)
            {
                debtor.Currency = currency;
            }
            ITermOfPayment[] payment = economic.session.TermOfPayment.FindByName(cliente.CodFP);
            if (payment.Count() > 0)
            {
                debtor.TermOfPayment = payment[0];
            }
            return debtor;
        }

        /// <summary>
        /// Same create-or-update flow as ClientSaveEconomic, for creditors, and it writes the new
        /// creditor number back to the supplier's CodigoExterno.
        /// </summary>
        public void SuppliersSaveEconomic(Dictionary<string, string> dataConnection, ProveedorBCtl proveedorBCtl)
        {
            economic = new EconomicHelper();
            try
            {
                economic.login(int.Parse(dataConnection["Agreement"]), dataConnection["User"], dataConnection["Password"], int.Parse(dataConnection["ClientAgreement"]));
                ICreditor creditor ;
                if (proveedorBCtl.CodigoExterno.Trim().Equals(string.Empty))
                {
                    creditor = economic.session.Creditor.CreateFromData(GetCreateCreditorData(proveedorBCtl));
                    if (creditor == null)
                    {
                        throw new Exception("New Creditor not created!");
                    }
                    string nombre = creditor.Name;
                    creditor = null;
                    // As with debtors, the first creditor with the new name supplies the number.
                    creditor = economic.session.Creditor.FindByName(nombre)[0];
                    if (creditor == null)
                    {
                        throw new Exception("New Creditor not found!");
                    }
                    proveedorBCtl.CodigoExterno = creditor.Number;
                }else{
                    creditor = economic.session.Creditor.FindByNumber(proveedorBCtl.CodigoExterno);
                    if (creditor != null)
                    {
                        // The found creditor must also implement ICreditorData for the cast to
                        // succeed.
                        economic.session.Creditor.UpdateFromData(GetUpdateCreditorData((ICreditorData)creditor, proveedorBCtl));
                    }
                }
            }
            finally
            {
                economic.logout();
            }
        }

        public void SuppliersDeleteEconomic()
        {

        }

        /// <summary>
        /// Mirrors GetCreateDebtorData, using supplier fields Email, Dni and FpDefecto in place of
        /// the client's Mail, DNI and CodFP.
        /// </summary>
        private ICreditorData GetCreateCreditorData(ProveedorBCtl proveedor)
        {
            int number = economic.session.Creditor.GetNextAvailableNumber();
            ICreditorGroup creditorGroup = economic.session.CreditorGroup.GetAll()[0];
            if (creditorGroup == null)
            {
                throw new Exception("No creditorgroup found.");
            }
            ICreditorData creditorData = economic.session.CreditorData.Create(number.ToString(), creditorGroup, proveedor.NombreCompleto, VatZone.HomeCountry);
            creditorData.Address = proveedor.Direccion;
            creditorData.Email = proveedor.Email;
            creditorData.City = proveedor.Poblacion;
            creditorData.Country = proveedor.Pais;
            creditorData.CINumber = proveedor.Dni;
            creditorData.PostalCode = proveedor.CodigoPostal;
            ICurrency currency = economic.session.Currency.FindByCode(proveedor.MonedaLegal);
            if (currency != null)
            {
                creditorData.Currency = currency;
            }
            ITermOfPayment[] payment = economic.session.TermOfPayment.FindByName(proveedor.FpDefecto);
            if (payment.Count() > 0)
            {
                creditorData.TermOfPayment = payment[0];
            }
            return creditorData;
        }

        /// <summary>
        /// Mirrors GetUpdateDebtorData: it overwrites address, contact, currency and term of
        /// payment on the passed creditor and returns it.
        /// </summary>
        private ICreditorData GetUpdateCreditorData(ICreditorData creditor, ProveedorBCtl proveedor)
        {
            creditor.Address = proveedor.Direccion;
            creditor.Email = proveedor.Email;
            creditor.City = proveedor.Poblacion;
            creditor.Country = proveedor.Pais;
            creditor.CINumber = proveedor.Dni;
            creditor.PostalCode = proveedor.CodigoPostal;
            ICurrency currency = economic.session.Currency.FindByCode(proveedor.MonedaLegal);
            if (currency != null)
            {
                creditor.Currency = currency;
            }
            ITermOfPayment[] payment = economic.session.TermOfPayment.FindByName(proveedor.FpDefecto);
            if (payment.Count() > 0)
            {
                creditor.TermOfPayment = payment[0];
            }
            return creditor;
        }

        public void PurchaseInvoicesSaveEconomic()
        {

        }

        public void PurchaseInvoicesDeleteEconomic()
        {

        }

        public void SalesInvoicesSaveEconomic()
        {

        }

        public void SalesInvoicesDeleteEconomic()
        {

        }
    }
}
