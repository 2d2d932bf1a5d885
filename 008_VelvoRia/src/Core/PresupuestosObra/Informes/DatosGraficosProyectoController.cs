/*
 * Turns one project's indicators into chart-ready data. readDatosGraficosProyecto asks
 * getInstance() for the project indicators once and copies the identifying fields onto a new
 * NodoDatosGraficosProyecto. It then passes that result and the same indicators to five loaders in
 * turn. Four of the loaders append category/series/value points to a container held by the result,
 * and one sets a single percentage index. Each loader writes to its own member of the result and
 * none reads another's output, so none depends on another having run first. Every amount is
 * rounded to two decimals when it is stored.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    /// <summary>
    /// Keeps no fields of its own. Database access and common attributes reach it only through the
    /// BaseController constructor, so nothing carries over from one call to the next.
    /// </summary>
    internal class DatosGraficosProyectoController : BaseController
    {
        public DatosGraficosProyectoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
            
        }

        /// <summary>
        /// Creates a new result on every call, so all point lists start empty. Running a loader
        /// twice on the same result would append a second copy of its points, because the loaders
        /// only add and never clear.
        /// </summary>
        public NodoDatosGraficosProyecto readDatosGraficosProyecto(string idProyecto)
        {
            // The loaders below call Add on the result's containers without creating them, so
            // those containers must already exist on a newly built node.
            NodoDatosGraficosProyecto result = new NodoDatosGraficosProyecto();

            //Cargo los Indicadores
            NodoIndicadoresProyecto indicadoresProyectoActual = getInstance().readIndicadoresProyecto(idProyecto);

            result.IdProyecto = idProyecto;
            result.CodigoProyecto = indicadoresProyectoActual.CodigoProyecto;
            // The chart is labelled with the cost budget code. The indicators also carry a sale
            // budget code, which is not copied.
            result.CodigoPresupuesto = indicadoresProyectoActual.CodigoPresupuestoACosto;
            result.MonedaProyecto = indicadoresProyectoActual.MonedaProyecto;
            // The cut-off date is taken from the indicators rather than chosen here, so the charts
            // show the date those figures were computed up to.
            result.FechaHasta = indicadoresProyectoActual.FechaHasta;

            cargarDatosGraficoVentaCostoResultado(result, indicadoresProyectoActual);
            cargarDatosGraficoIndiceProduccionSobreCertificacion(result, indicadoresProyectoActual);
            cargarDatosGraficoEjecutadoVsPrevisto(result, indicadoresProyectoActual);
            cargarDatosGraficoComparativoIncidenciaCostoRealNaturaleza(result, indicadoresProyectoActual);
            cargarDatosGraficoDesviacionesCostoPorNaturaleza(result, indicadoresProyectoActual);

            return result;
        }

        /// <summary>
        /// Fills a three-by-three grid of nine points. The categories are Venta, Coste and
        /// Resultado, each with the series Real, Previsto and Desviación, added in that order.
        /// Venta and Coste copy indicator amounts directly. The three Resultado points are derived
        /// by subtraction from the same amounts.
        /// </summary>
        private void cargarDatosGraficoVentaCostoResultado(NodoDatosGraficosProyecto nodoDatosGraficosProyectoActual, NodoIndicadoresProyecto indicadoresProyectoActual)
        {
            // This is the container owned by the result, so each Add writes straight into the
            // object the caller receives.
            BusinessContainer<NodoDatosGraficoDosDimensiones> lstNodosDatosGrafico = nodoDatosGraficosProyectoActual.NodosGraficoVentaCostoResultado;
            NodoDatosGraficoDosDimensiones nodoDatosGraficoAux;

            #region Venta Real

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Venta";
            nodoDatosGraficoAux.Serie = "Real";
            // Math.Round with two digits rounds an exact midpoint to the even neighbour. For
            // example, 0.125 is shown as 0.12, not 0.13.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CertificacionRealOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Venta Prevista

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Venta";
            nodoDatosGraficoAux.Serie = "Previsto";
            // Planned sale to date is the certification the cost analysis expects by now. It is
            // not the budget's total sale, which is used only in the executed-versus-planned
            // chart.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CertificacionPrevistaOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Venta Desviacion

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Venta";
            nodoDatosGraficoAux.Serie = "Desviación";
            // The sale deviation is copied from the indicators as they hold it, not recomputed
            // from the two points above.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.DesviacionCertificacionOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Coste Real

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Coste";
            nodoDatosGraficoAux.Serie = "Real";
            // Real cost to date here is the same figure the production point and the index below
            // use, so those three stay consistent.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CosteRealOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Coste Previsto

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Coste";
            nodoDatosGraficoAux.Serie = "Previsto";
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CostePrevistoOrigen,2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Coste Desviacion

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Coste";
            nodoDatosGraficoAux.Serie = "Desviación";
            // The cost deviation is likewise taken as stored, not derived from the Real and
            // Previsto cost points.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.DesviacionCosteOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Resultado Real

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Resultado";
            nodoDatosGraficoAux.Serie = "Real";
            // The result is sale minus cost, rounded after subtracting. Certified 1200.004 and
            // cost 1000.006 give 199.998, shown as 200.00, while the Venta and Coste points show
            // 1200.00 and 1000.01. So the displayed points need not add up to the cent.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CertificacionRealOrigen - indicadoresProyectoActual.CosteRealOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Resultado Previsto

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Resultado";
            nodoDatosGraficoAux.Serie = "Previsto";
            // The planned result pairs planned certification to date with planned cost to date.
            // For example, 1100 minus 950 gives 150.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CertificacionPrevistaOrigen - indicadoresProyectoActual.CostePrevistoOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Resultado Desviacion

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Resultado";
            nodoDatosGraficoAux.Serie = "Desviación";
            // The result deviation is the certification deviation minus the cost deviation. With
            // deviations of 100 and 50 it shows 50.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.DesviacionCertificacionOrigen- indicadoresProyectoActual.DesviacionCosteOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion      
        }

        /// <summary>
        /// Computes real cost to date as a percentage of planned certification to date, kept
        /// between 0 and 200. The zero checks come before the division so it never divides by zero.
        /// Both values zero gives 0. Only planned certification zero gives the ceiling of 200. Only
        /// real cost zero gives 0.
        /// </summary>
        private void cargarDatosGraficoIndiceProduccionSobreCertificacion(NodoDatosGraficosProyecto nodoDatosGraficosProyectoActual, NodoIndicadoresProyecto indicadoresProyectoActual)
        {
            if (indicadoresProyectoActual.CertificacionPrevistaOrigen == 0 && indicadoresProyectoActual.CosteRealOrigen == 0)
            {
                nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion = 0;
                return;
            }
            if (indicadoresProyectoActual.CertificacionPrevistaOrigen == 0)
            {
                // Any real cost with nothing planned is shown at the maximum instead of an
                // undefined ratio.
                nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion = 200;
                return;
            }
            if (indicadoresProyectoActual.CosteRealOrigen == 0)
            {
                nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion = 0;
                return;
            }

            // For example, real cost 150 over planned 100 gives 150.00. Cost 300 over 100 gives
            // 300, which the next check clips to 200. Cost −50 over 100 gives −50, which is raised
            // to 0.
            nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion = Math.Round((indicadoresProyectoActual.CosteRealOrigen / indicadoresProyectoActual.CertificacionPrevistaOrigen) * 100, 2);

            // Clipping happens after rounding, and the early returns above only store 0 or 200. So
            // the stored index always lies between 0 and 200 inclusive.
            if (nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion>200)
            {
                nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion = 200;
            }

            if (nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion < 0)
            {
                nodoDatosGraficosProyectoActual.IndiceProduccionSobreCertificacion = 0;
            }
        }

        /// <summary>
        /// Builds two stacked pairs. Producción splits the total planned cost into what real cost
        /// has used and what remains. Certificación splits the total planned sale into real
        /// certification and the remainder. The totals come from the budget lines, and the executed
        /// parts from the figures to date.
        /// </summary>
        private void cargarDatosGraficoEjecutadoVsPrevisto(NodoDatosGraficosProyecto nodoDatosGraficosProyectoActual, NodoIndicadoresProyecto indicadoresProyectoActual)
        {           
            BusinessContainer<NodoDatosGraficoDosDimensiones> lstNodosDatosGrafico = nodoDatosGraficosProyectoActual.NodosGraficoEjecutadoVsPrevisto;
            NodoDatosGraficoDosDimensiones nodoDatosGraficoAux;

            #region Produccion Ejecutado
            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Producción";
            nodoDatosGraficoAux.Serie = "Ejecutado/Certificado";
            // Executed production is measured by real cost to date, so the two Producción points
            // add up to the total planned cost. For example, 400 plus 600 equals 1000.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CosteRealOrigen, 2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Produccion Pendiente

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Producción";
            nodoDatosGraficoAux.Serie = "Pendiente";
            // Pending is not clipped. With a total planned cost of 1000 and real cost of 400 it is
            // 600, but a real cost of 1200 would give −200.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.TotalCostePrevisto - indicadoresProyectoActual.CosteRealOrigen,2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion

            #region Certificación Ejecutado

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Certificación";
            nodoDatosGraficoAux.Serie = "Ejecutado/Certificado";
            // Certified to date is the real certification, which the indicators only fill when the
            // sale and cost budgets share a code.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.CertificacionRealOrigen,2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);
            #endregion
            
            #region Certificación Pendiente

            nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
            nodoDatosGraficoAux.Categoria = "Certificación";
            nodoDatosGraficoAux.Serie = "Pendiente";
            // Works the same way for sale. A total planned sale of 2000 with 1500 certified leaves
            // 500, and it turns negative if certification exceeds the plan.
            nodoDatosGraficoAux.Valor = Math.Round(indicadoresProyectoActual.TotalVentaPrevista - indicadoresProyectoActual.CertificacionRealOrigen,2);
            lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

            #endregion
        }
            
        /// <summary>
        /// Adds one Previsto and one Real point for each of the natures MAO, MAQ, MAT and GGE,
        /// using each nature's long name as the series. Any other nature code falls through the
        /// switch and adds nothing. The values are incidences, meaning percentages of a total, not
        /// amounts.
        /// </summary>
        private void cargarDatosGraficoComparativoIncidenciaCostoRealNaturaleza(NodoDatosGraficosProyecto nodoDatosGraficosProyectoActual, NodoIndicadoresProyecto indicadoresProyectoActual)
        {
            BusinessContainer<NodoDatosGraficoDosDimensiones> lstNodosDatosGrafico = nodoDatosGraficosProyectoActual.NodosGraficoComparativoIncidenciaCostoRealNaturaleza;
            BusinessContainer<NodoIndicadoresProyectoNaturaleza> lstNodosIndicadoresNaturaleza = indicadoresProyectoActual.NodosIndicadoresNaturaleza;
            NodoDatosGraficoDosDimensiones nodoDatosGraficoAux;

            // Points follow the order of the natures in the indicators, and a nature listed twice
            // would add its points twice.
            foreach (NodoIndicadoresProyectoNaturaleza naturalezaAux in lstNodosIndicadoresNaturaleza)
            {
                switch (naturalezaAux.Naturaleza)
                {
                    case "MAO":
                        #region MAO

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Mano de Obra";
                        // Previsto is the nature's share of the total planned cost. For example, a
                        // nature making up a quarter of it shows 25.00.
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaTotalCostePrevisto,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Mano de Obra";
                        // Real is the nature's share of the project's real cost to date. The
                        // indicators only compute this share when that cost is non-zero.
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaCosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        #endregion
                        break;

                    case "MAQ":
                        #region MAQ

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Maquinaria";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaTotalCostePrevisto,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Maquinaria";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaCosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        #endregion
                        break;

                    case "MAT":
                        #region MAT

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Materiales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaTotalCostePrevisto,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Materiales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaCosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        #endregion
                        break;

                    case "GGE":
                        #region GGE

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Gastos Generales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaTotalCostePrevisto,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Gastos Generales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.IncidenciaCosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        #endregion
                        break;
                }            
            }            
        }
      
        /// <summary>
        /// For the same four natures, adds Real, Previsto and Desviación points in absolute amounts
        /// to date, three per nature. Unknown nature codes add nothing. As in the incidence chart,
        /// the kind of figure is the category and the nature's long name is the series.
        /// </summary>
        private void cargarDatosGraficoDesviacionesCostoPorNaturaleza(NodoDatosGraficosProyecto nodoDatosGraficosProyectoActual, NodoIndicadoresProyecto indicadoresProyectoActual)
        {
            BusinessContainer<NodoDatosGraficoDosDimensiones> lstNodosDatosGrafico = nodoDatosGraficosProyectoActual.NodosGraficoDesviacionesCostoPorNaturaleza;
            BusinessContainer<NodoIndicadoresProyectoNaturaleza> lstNodosIndicadoresNaturaleza = indicadoresProyectoActual.NodosIndicadoresNaturaleza;
            NodoDatosGraficoDosDimensiones nodoDatosGraficoAux;

            // The iteration order and any repeated nature codes carry straight through to the
            // chart, as in the incidence chart.
            foreach (NodoIndicadoresProyectoNaturaleza naturalezaAux in lstNodosIndicadoresNaturaleza)
            {
                switch (naturalezaAux.Naturaleza)
                {
                    case "MAO":
                        #region MAO
                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Mano de Obra";
                        // These are amounts, not percentages, so natures of very different sizes
                        // can be compared side by side with their deviation.
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);                        
                                                
                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Mano de Obra";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CostePrevistoOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Desviación";
                        nodoDatosGraficoAux.Serie = "Mano de Obra";
                        // The deviation is copied from the cost analysis detail rather than
                        // computed from the two points above, so it is shown exactly as that
                        // analysis reports it.
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.DesviacionCosteOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        #endregion
                        break;

                    case "MAQ":
                        #region MAQ

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Maquinaria";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Maquinaria";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CostePrevistoOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Desviación";
                        nodoDatosGraficoAux.Serie = "Maquinaria";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.DesviacionCosteOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);
                        #endregion
                        break;

                    case "MAT":
                        #region MAT

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Materiales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Materiales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CostePrevistoOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Desviación";
                        nodoDatosGraficoAux.Serie = "Materiales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.DesviacionCosteOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        #endregion
                        break;

                    case "GGE":
                        #region GGE

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Real";
                        nodoDatosGraficoAux.Serie = "Gastos Generales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CosteRealOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Previsto";
                        nodoDatosGraficoAux.Serie = "Gastos Generales";
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.CostePrevistoOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        nodoDatosGraficoAux = new NodoDatosGraficoDosDimensiones();
                        nodoDatosGraficoAux.Categoria = "Desviación";
                        nodoDatosGraficoAux.Serie = "Gastos Generales";
                        // GGE closes the list of natures that are charted. Any further code the
                        // analysis returns is dropped here.
                        nodoDatosGraficoAux.Valor = Math.Round(naturalezaAux.DesviacionCosteOrigen,2);
                        lstNodosDatosGrafico.Add(nodoDatosGraficoAux);

                        #endregion
                        break;
                }            
            }
        }
        
    }
}
