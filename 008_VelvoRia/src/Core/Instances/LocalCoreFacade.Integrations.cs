/*
 * Gives the facade two client-save entry points, each backed by its own controller:
 * IntegrationsController for ClientSave and IntegrationsEconomicController for ClientSaveEconomic.
 * Both controllers are created on first use, cached in controllersInstances under separate keys,
 * and built on the facade's dataBaseAccess and commonAttributes.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Integrations;
using VelvoRia.Core.Terceros;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;


namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region CoreServices
        #region Integrations
        public IntegrationsController getIntegrationsController()
        {
            if (this.controllersInstances.Contains("IntegrationsController"))
                return (IntegrationsController)this.controllersInstances["IntegrationsController"];

            IntegrationsController controller = new IntegrationsController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("IntegrationsController", controller);

            return controller;
        }

        public void ClientSave(ClienteTercerosBCtl cliente)
        {
            getIntegrationsController().ClientSave(cliente);
        }

        #endregion
        #region Integrations Economic
        /// <summary>
        /// Uses a key separate from IntegrationsController's, so the two controllers are cached
        /// side by side in one facade.
        /// </summary>
        public IntegrationsEconomicController getIntegrationsEconomicController()
        {
            if (this.controllersInstances.Contains("IntegrationsEconomicController"))
                return (IntegrationsEconomicController)this.controllersInstances["IntegrationsEconomicController"];

            IntegrationsEconomicController controller = new IntegrationsEconomicController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("IntegrationsEconomicController", controller);

            return controller;
        }

        /// <summary>
        /// Unlike ClientSave, this takes a dataConnection dictionary of string pairs alongside the
        /// client, and forwards it without reading it here.
        /// </summary>
        public void ClientSaveEconomic(Dictionary<string, string> dataConnection, ClienteTercerosBCtl cliente)
        {
            getIntegrationsEconomicController().ClientSaveEconomic(dataConnection, cliente);
        }

        #endregion

		#endregion
    }
}
