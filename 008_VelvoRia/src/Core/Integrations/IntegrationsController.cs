/*
 * Sends a saved client to each configured accounting integration. ClientSave walks the keys of
 * commonAttributes.ApisIntegration and, for the e-conomic key, passes that key's connection
 * settings and the client to ClientSaveEconomic on the object returned by getInstance().
 */
using VelvoRia.Core.Instances;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using System.Net.Mail;

namespace VelvoRia.Core.Integrations
{
    class IntegrationsController : BaseController
    {

        /// <summary>
        /// Key for the e-conomic connection settings in ApisIntegration; keys are compared exactly,
        /// so spelling or case differences skip the integration.
        /// </summary>
        public const string API_ECONOMIC = "app-e-conomic";


        public IntegrationsController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        public void ClientSave(ClienteTercerosBCtl cliente)
        {
            // Keys with no matching case are ignored silently, and an empty dictionary makes this
            // a no-op.
            foreach (string key in commonAttributes.ApisIntegration.Keys)
            {
                switch (key)
                {
                    case API_ECONOMIC:
                        getInstance().ClientSaveEconomic(commonAttributes.ApisIntegration[API_ECONOMIC], cliente);
                        break;
                }
            }
        }

        public void ClientDelete()
        {

        }

        public void SuppliersSave()
        {
        }

        public void SuppliersDelete()
        {

        }

        public void PurchaseInvoicesSave()
        {
        }

        public void PurchaseInvoicesDelete()
        {

        }

        public void SalesInvoicesSave()
        {
        }

        public void SalesInvoicesDelete()
        {

        }
    }
}
