/*
 * Gives the facade two project reports, graphic data and indicators, each from its own controller:
 * DatosGraficosProyectoController and IndicadoresProyectoController. Each controller is created on
 * first use, cached in controllersInstances under its own key and built on the facade's
 * dataBaseAccess and commonAttributes. Both read methods take a string idProyecto and return a
 * node object.
 */
using System;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.PresupuestosObra.Informes;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        #region CoreServices
        #region Datos Graficos Presupue

        public DatosGraficosProyectoController getDatosGraficosProyectoController()
        {
            if (this.controllersInstances.Contains("DatosGraficosProyectoController"))
                return (DatosGraficosProyectoController)this.controllersInstances["DatosGraficosProyectoController"];

            DatosGraficosProyectoController controller = new DatosGraficosProyectoController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("DatosGraficosProyectoController", controller);

            return controller;
        }

        /// <summary>
        /// Returns the NodoDatosGraficosProyecto for idProyecto as the controller produces it,
        /// without a result wrapper.
        /// </summary>
        public NodoDatosGraficosProyecto readDatosGraficosProyecto(string idProyecto)
        {
            return getDatosGraficosProyectoController().readDatosGraficosProyecto(idProyecto);           
        }

        #endregion
        #region Indicadores Presupue
        /// <summary>
        /// Cached separately from the graphics controller, so both can live in one facade.
        /// </summary>
        public IndicadoresProyectoController getIndicadoresProyectoController()
        {
            if (this.controllersInstances.Contains("IndicadoresProyectoController"))
                return (IndicadoresProyectoController)this.controllersInstances["IndicadoresProyectoController"];

            IndicadoresProyectoController controller = new IndicadoresProyectoController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("IndicadoresProyectoController", controller);

            return controller;
        }

        /// <summary>
        /// Has the same shape as readDatosGraficosProyecto but returns a NodoIndicadoresProyecto.
        /// </summary>
        public NodoIndicadoresProyecto readIndicadoresProyecto(string idProyecto)
        {
            return getIndicadoresProyectoController().readIndicadoresProyecto(idProyecto);           
        }
        #endregion
		#endregion
    }
}
