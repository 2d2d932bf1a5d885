/*
 * Gives the facade its bank (Banco) and branch (Agencia) operations by forwarding every call, with
 * arguments unchanged, to one BancoController. getBancoController builds that controller on first
 * use and caches it in the facade's controllersInstances table, so bank and branch calls made
 * through one facade all reach the same controller, and with it the same dataBaseAccess and
 * commonAttributes. Nothing here validates input or catches exceptions; return values and errors
 * come straight from the controller.
 */
using System;

using VelvoRia.Core.Comunes;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region Tablas de referencias

        #region Banco

        /// <summary>
        /// Returns the facade's cached BancoController, creating it on the first call; later calls
        /// only do the table lookup and the cast.
        /// </summary>
        public BancoController getBancoController()
        {
            // The lookup key must stay identical to the one passed to Add below: if they differed,
            // the lookup would never hit, and the second call would throw from Hashtable.Add on
            // the duplicate key.
            if (this.controllersInstances.Contains("BancoController"))
                return (BancoController)this.controllersInstances["BancoController"];

            // The controller is given the facade's own dataBaseAccess and commonAttributes, the
            // same ones that beginTransaction, commitTransaction and rollbackTransaction work on.
            BancoController controller = new BancoController(this.dataBaseAccess, this.commonAttributes);

            // controllersInstances is an instance field, so each LocalCoreFacade keeps its own
            // controllers.
            this.controllersInstances.Add("BancoController", controller);

            return controller;
        }

        public Banco createBanco()
        {
            return getBancoController().createBanco();
        }

        public bool existsBanco(string codBanco)
        {
            return getBancoController().existsBanco(codBanco);
        }

        public Banco readBanco(string codBanco)
        {
            return getBancoController().readBanco(codBanco);
        }

        public string[][] getKeysBanco()
        {
            return getBancoController().getKeysBanco();
        }
        public string[][] getBancoByDesc(string searchText, int rows)
        {
            return getBancoController().getBancoByDesc(searchText, rows);
        }

        public void updateBanco(Banco banco)
        {
            getBancoController().updateBanco(banco);
        }

        public void writeBanco(Banco banco)
        {
            getBancoController().writeBanco(banco);
        }

        public void deleteBanco(string codBanco)
        {
            getBancoController().deleteBanco(codBanco);
        }

        public void deleteBanco(Banco banco)
        {
            getBancoController().deleteBanco(banco);
        }

        public LockingResult lockBanco(Banco banco, bool bUpdate)
        {
            return getBancoController().lockBanco(banco, bUpdate);
        }

        public BusinessContainer<Banco> readBancos(string searchText, int rows)
        {
            return getBancoController().readBancos(searchText, rows);
        }
        #endregion

        #region Agencia

        /// <summary>
        /// Branch operations go through the bank controller too; there is no separate branch
        /// controller.
        /// </summary>
        public Agencia createAgencia()
        {
            return getBancoController().createAgencia();
        }

        /// <summary>
        /// A branch is identified by bancod and agecod, passed to the controller in that order.
        /// </summary>
        public bool existsAgencia(string bancod, string agecod)
        {
            return getBancoController().existsAgencia(bancod, agecod);
        }

        public Agencia readAgencia(string bancod, string agecod)
        {
            return getBancoController().readAgencia(bancod, agecod);
        }

        public void updateAgencia(Agencia agencia)
        {
            getBancoController().updateAgencia(agencia);
        }

        public void writeAgencia(Agencia agencia)
        {
            getBancoController().writeAgencia(agencia);
        }

        public void deleteAgencia(string bancod, string agecod)
        {
            getBancoController().deleteAgencia(bancod, agecod);
        }

        public void deleteAgencia(Agencia agencia)
        {
            getBancoController().deleteAgencia(agencia);
        }

        public LockingResult lockAgencia(Agencia agencia, bool bUpdate)
        {
            return getBancoController().lockAgencia(agencia, bUpdate);
        }

        public BusinessContainer<Agencia> readAgencias(string searchText, int rows)
        {
            return getBancoController().readAgencias(searchText, rows);
        }

        /// <summary>
        /// Returns the branches of the single bank sBancod, with no text filter and no row-count
        /// argument.
        /// </summary>
        public BusinessContainer<Agencia> readAgenciasByBanco(string sBancod)
        {
            return getBancoController().readAgenciasByBanco(sBancod);
        }

        public string[][] getAgenciaBancoByDesc(string sBancod, string searchText, int rows)
        {
            return getBancoController().getAgenciaBancoByDesc(sBancod, searchText, rows);
        }

        #endregion

        #endregion
    }
}
