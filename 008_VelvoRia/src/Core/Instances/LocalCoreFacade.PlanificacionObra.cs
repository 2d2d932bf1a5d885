/*
 * Gives the facade its planning operations, forwarded to a PlanningProyectController created on
 * first use and cached in controllersInstances. Most methods take idObra and idPresupuesto, and
 * version-specific ones add a long idVersion. Results come in four shapes: a GanttTree list or a
 * PlanningVersiones read directly, a bool from isSincronizarPlanning, BusinessReadResult wrappers
 * from the process read and count methods, and BusinessResult from writes, copies, syncs, updates
 * and deletes.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.PlanificacionObra;
using VelvoRia.Core.PlanificacionObra.Gantt;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using System.Web.UI.WebControls;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region CoreServices

        #region Planning MS Project
        /// <summary>
        /// Uses the same per-facade cache pattern; the key string in Contains and in Add must
        /// match.
        /// </summary>
        public PlanningProyectController getPlanningProyectController()
        {
            if (this.controllersInstances.Contains("PlanningProyectController"))
                return (PlanningProyectController)this.controllersInstances["PlanningProyectController"];

            PlanningProyectController controller = new PlanningProyectController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("PlanningProyectController", controller);

            return controller;
        }
        /// <summary>
        /// Returns the GanttTree list for idObra and idPresupuesto directly, with no result
        /// wrapper.
        /// </summary>
        public List<GanttTree> getArbolPlanning(string idObra, string idPresupuesto)
        {
            return getPlanningProyectController().getArbolPlanning(idObra, idPresupuesto);
        }
        /// <summary>
        /// Two ways to create a version: this one calls processWritePrimeraVersionPlanning, and the
        /// next calls processCopiarVersionPlanning; both take a PlanningVersiones and return a
        /// BusinessResult.
        /// </summary>
        public BusinessResult processWritePrimeraVersionPlanning(PlanningVersiones planning)
        {
            return getPlanningProyectController().processWritePrimeraVersionPlanning(planning);
        }
        public BusinessResult processCopiarVersionPlanning(PlanningVersiones planning)
        {
            return getPlanningProyectController().processCopiarVersionPlanning(planning);
        }
        /// <summary>
        /// processSincronizarPlanning and isSincronizarPlanning take the same three values; the
        /// first returns a BusinessResult, the second only a bool.
        /// </summary>
        public BusinessResult processSincronizarPlanning(string idObra, string idPresupuesto, long idVersion)
        {
            return getPlanningProyectController().processSincronizarPlanning(idObra, idPresupuesto, idVersion);
        }

        public bool isSincronizarPlanning(string idObra, string idPresupuesto, long idVersion)
        {
            return getPlanningProyectController().isSincronizarPlanning(idObra, idPresupuesto, idVersion);
        }

        public BusinessReadResult<PlanningVersiones> processCountPlanningVersionesByObra(string idObra, string idPresupuesto)
        {
            return getPlanningProyectController().processCountPlanningVersionesByObra(idObra, idPresupuesto);
        }
        public BusinessReadResult<PlanningVersiones> processReadPlanningVersiones(string idObra, string idPresupuesto, long idVersion)
        {
            return getPlanningProyectController().processReadPlanningVersiones(idObra, idPresupuesto, idVersion);
        }

        /// <summary>
        /// readPlanningVersionesActiva and readPlanningVersionesBaseActiva return the
        /// PlanningVersiones itself, while processReadPlanningVersionesActiva, with the same
        /// arguments, returns a BusinessReadResult.
        /// </summary>
        public PlanningVersiones readPlanningVersionesActiva(string idObra, string idPresupuesto)
        {
            return getPlanningProyectController().readPlanningVersionesActiva(idObra, idPresupuesto);
        }
        
        public PlanningVersiones readPlanningVersionesBaseActiva(string idObra, string idPresupuesto)
        {
            return getPlanningProyectController().readPlanningVersionesBaseActiva(idObra, idPresupuesto);
        }

        public BusinessReadResult<PlanningVersiones> processReadPlanningVersionesActiva(string idObra, string idPresupuesto)
        {
            return getPlanningProyectController().processReadPlanningVersionesActiva(idObra, idPresupuesto);
        }

        public BusinessResult processDeletePlanningVersiones(string idObra, string idPresupuesto, long idVersion)
        {
            return getPlanningProyectController().processDeletePlanningVersiones(idObra, idPresupuesto, idVersion);
        }
        public BusinessResult processUpdatePlanningVersiones(PlanningVersiones planning)
        {
            return getPlanningProyectController().processUpdatePlanningVersiones(planning);
        }
        public BusinessReadResult<PlanningVersiones> processReadPlanningVersionesByObra(string idObra, string idPresupuesto)
        {
            return getPlanningProyectController().processReadPlanningVersionesByObra(idObra, idPresupuesto);
        }
        /// <summary>
        /// Unlike the other methods here, calendars are searched by searchText and rows rather than
        /// by idObra and idPresupuesto.
        /// </summary>
        public BusinessReadResult<PlanningCalendarios> processReadPlanningCalendarios(string searchText, int rows)
        {
            return getPlanningProyectController().processReadPlanningCalendarios(searchText, rows);
        }
        #endregion
        #endregion
    }
}
