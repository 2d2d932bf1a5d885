/*
 * Stores and reads each user's menu position per module, keyed by the pair of user and module. A
 * read returns an empty string when there is no row, and a save inserts or updates depending on
 * whether the row is already there. Failures are wrapped in OrathorException, and a failed save is
 * rolled back.
 */
using System;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.SysConfiguration;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.Util
{
    partial class MenuConfController : BaseController
    {
        public MenuConfController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        public String getPosicionMenu(String usuario, String modulo)
        {
            try
            {
                // Starts empty so that a missing row gives String.Empty instead of null.
                String posicion = String.Empty;
                SisMenuConfDataBase sisMenuConfDataBase = new SisMenuConfDataBase(dataBaseAccess);
                sisMenuConfDataBase.setSMC_Usuario(usuario);
                sisMenuConfDataBase.setSMC_Modulo(modulo);
                if (sisMenuConfDataBase.read())
                {
                    posicion = sisMenuConfDataBase.getSMC_Posicion();
                }
                return posicion;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Works as an upsert: one row per user and module, created on first save and overwritten
        /// after that.
        /// </summary>
        public void setPosicionMenu(String usuario, String modulo, String posicion)
        {
            try
            {
                getInstance().beginTransaction();
                SisMenuConfDataBase sisMenuConfDataBase = new SisMenuConfDataBase(dataBaseAccess);
                sisMenuConfDataBase.setSMC_Usuario(usuario);
                sisMenuConfDataBase.setSMC_Modulo(modulo);
                sisMenuConfDataBase.setSMC_Posicion(posicion);
                // The existence check runs inside the same transaction as the write, so the choice
                // between update and write and the write itself are committed together.
                if (sisMenuConfDataBase.exists())
                {
                    sisMenuConfDataBase.update();
                }
                else
                {
                    sisMenuConfDataBase.write();
                }
                getInstance().commitTransaction();
            }
            catch (PersistenceException pex)
            {
                // Rolls back first, so a failed insert or update leaves no open transaction
                // behind.
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
    }  
}
