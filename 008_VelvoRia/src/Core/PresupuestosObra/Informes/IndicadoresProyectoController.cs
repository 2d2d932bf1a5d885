/*
 * Assembles one project's key indicators from several reads made through getInstance(): the
 * project, its cost and certification budgets, the company's legal currency, the budget lines, a
 * cost analysis and the certification measurements. readIndicadoresProyecto fills the identifying
 * data and a date range from the smallest DateTime to today. It then runs three loaders that all
 * write into the same NodoIndicadoresProyecto. The order matters, because the analysis loader sets
 * CertificacionPrevistaOrigen, which the certification loader subtracts from, so it must run
 * first.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;
using System.Data;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    internal class IndicadoresProyectoController : BaseController
    {
        public IndicadoresProyectoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }

        /// <summary>
        /// Builds a fresh result on each call. Because FechaHasta is the current date, the figures
        /// shift with the day the report runs.
        /// </summary>
        public NodoIndicadoresProyecto readIndicadoresProyecto(string idProyecto)
        {
            NodoIndicadoresProyecto result = new NodoIndicadoresProyecto();

            #region Cargo Datos Iniciales
            PresupuestosObra.Obras.ObraBCtl proyectoActual = getInstance().readObraBCtl(idProyecto);

            result.IdProyecto = idProyecto;
            result.CodigoProyecto = proyectoActual.ObrCodM;
            result.DescripcionProyecto = proyectoActual.Descripcion;

            // Two budgets are read. The cost budget code drives the line totals, the cost analysis
            // and the measurements. The sale budget code is used only to compare codes when
            // loading real certification.
            Presupuestos.Presupuesto presupuestoCosto = getInstance().readObraPres(idProyecto);
            result.CodigoPresupuestoACosto = presupuestoCosto.TPreCod;

            Presupuestos.Presupuesto presupuestoVenta = getInstance().readObraPresCertificacion(idProyecto);
            result.CodigoPresupuestoAVenta = presupuestoVenta.TPreCod;

            // The currency comes from the project's company, not from the project itself.
            Comunes.EmpresaBCtl empresaProyectoActual = getInstance().readEmpresaBCtl(proyectoActual.Empresa);
            result.MonedaProyecto = empresaProyectoActual.MonedaLegal;

            // Starting the range at 1 January of year 1, the smallest DateTime, puts the start of
            // the analysis before any real record date.
            result.FechaDesde = new DateTime(1,1,1);
            result.FechaHasta = DateTime.Today;
            
            #endregion

            // Budget totals need CodigoPresupuestoACosto, and the analysis needs the date range,
            // so both are set above before these calls.
            cargarTotalesDelPresupuesto(result);
            cargarDatosAnalisisDeCostos(result, proyectoActual);
            cargarTotalCertificacionReal(result);

            return result;
        }

        /// <summary>
        /// Adds TotalCosto and TotalVenta over every line of the cost budget. A null list adds
        /// nothing. Because it uses +=, the sums are added onto whatever the node already held.
        /// </summary>
        private void cargarTotalesDelPresupuesto(NodoIndicadoresProyecto nodoIndicadoresProyectoActual)
        {
            BusinessContainer<Presupuestos.NodoPresupuesto> lstNodosPresupuesto = getInstance().readNodosPresupuesto(nodoIndicadoresProyectoActual.IdProyecto, nodoIndicadoresProyectoActual.CodigoPresupuestoACosto);

            if (lstNodosPresupuesto != null)
            {
                foreach (Presupuestos.NodoPresupuesto nodoPresupuestoActual in lstNodosPresupuesto)
                {
                    nodoIndicadoresProyectoActual.TotalCostePrevisto += nodoPresupuestoActual.TotalCosto;
                    nodoIndicadoresProyectoActual.TotalVentaPrevista += nodoPresupuestoActual.TotalVenta;
                }
            }
        }
          
        /// <summary>
        /// Runs the cost analysis for a one-project list over FechaDesde to FechaHasta. Every
        /// returned node overwrites the project-level figures, so if more than one came back the
        /// last one's figures would remain. All nodes' nature details are appended.
        /// </summary>
        private void cargarDatosAnalisisDeCostos(NodoIndicadoresProyecto nodoIndicadoresProyectoActual, PresupuestosObra.Obras.ObraBCtl proyectoActual)
        {
            BusinessContainer<PresupuestosObra.Obras.ObraBCtl> lstProyectos = new BusinessContainer<PresupuestosObra.Obras.ObraBCtl>();
            lstProyectos.Add(proyectoActual);

            BusinessContainer<NodoAnalisisCostos> lstNodosAnalisisCostos = getInstance().getNodoAnalisisCosto(lstProyectos, nodoIndicadoresProyectoActual.FechaDesde, nodoIndicadoresProyectoActual.FechaHasta);

            foreach (NodoAnalisisCostos nodoAnalisisCostosActual in lstNodosAnalisisCostos)
            {
                #region Nivo Proyecto
                nodoIndicadoresProyectoActual.CostePrevistoOrigen = nodoAnalisisCostosActual.CostoPrevistoOri;
                // Project real cost is assigned here, before the nature loop below, because that
                // loop divides each nature's cost by it.
                nodoIndicadoresProyectoActual.CosteRealOrigen = nodoAnalisisCostosActual.CostoRealOri;
                nodoIndicadoresProyectoActual.DesviacionCosteOrigen = nodoAnalisisCostosActual.DesviacionOri;

                nodoIndicadoresProyectoActual.CostePrevistoPeriodo = nodoAnalisisCostosActual.CostoPrevistoPer;
                nodoIndicadoresProyectoActual.CosteRealPeriodo = nodoAnalisisCostosActual.CostoRealPer;
                nodoIndicadoresProyectoActual.DesviacionCostePeriodo = nodoAnalisisCostosActual.DesviacionPer;

                // Planned certification comes from the analysis's sale value, not from the budget
                // sale totals loaded earlier.
                nodoIndicadoresProyectoActual.CertificacionPrevistaOrigen = nodoAnalisisCostosActual.ValorVentaOri;
                nodoIndicadoresProyectoActual.CertificacionPrevistaPeriodo = nodoAnalisisCostosActual.ValorVentaPer;

                #region Cargo los totales de cada naturaleza
                decimal TOT = 0;
                decimal MAO = 0;
                decimal MAQ = 0;
                decimal MAT = 0;
                decimal GGE = 0;

                // A two-column table carries the planned totals per nature back from the helper,
                // and the loop below unpacks them into the locals. An unknown code is ignored, and
                // a missing one leaves its local at 0.
                DataTable costosPrevistosDT = new DataTable();
                costosPrevistosDT.Columns.Add("Naturaleza", typeof(System.String));
                costosPrevistosDT.Columns.Add("Importe", typeof(System.Decimal));

                calculaTotalCostoPrevistoPresupuestoPorNaturaleza(nodoIndicadoresProyectoActual, costosPrevistosDT);

                foreach (DataRow row in costosPrevistosDT.Rows)
                {
                    switch (row["Naturaleza"].ToString())
                    {
                        case "TOT":
                            TOT = (decimal)row["Importe"];
                            break;

                        case "MAO":
                            MAO = (decimal)row["Importe"];
                            break;

                        case "MAQ":
                            MAQ = (decimal)row["Importe"];
                            break;

                        case "MAT":
                            MAT = (decimal)row["Importe"];
                            break;

                        case "GGE":
                            GGE = (decimal)row["Importe"];
                            break;

                        default: break;
                    }
                }
                #endregion

                #endregion

                #region Nivel Naturaleza

                BusinessContainer<NodoAnalisisCostosDetalle> lstNodosDetalleAC = nodoAnalisisCostosActual.NodosDetalleAnalisisCostos;
                foreach (NodoAnalisisCostosDetalle nodoDetalleACActual in lstNodosDetalleAC)
                {
                    NodoIndicadoresProyectoNaturaleza nodoIndicadoresProyectoNaturalezaActual = new NodoIndicadoresProyectoNaturaleza();
                    nodoIndicadoresProyectoNaturalezaActual.Naturaleza = nodoDetalleACActual.Tipo;

                    nodoIndicadoresProyectoNaturalezaActual.CostePrevistoOrigen = nodoDetalleACActual.CostoPrevistoOri;
                    nodoIndicadoresProyectoNaturalezaActual.CosteRealOrigen = nodoDetalleACActual.CostoRealOri;
                    nodoIndicadoresProyectoNaturalezaActual.DesviacionCosteOrigen = nodoDetalleACActual.DesviacionOri;

                    nodoIndicadoresProyectoNaturalezaActual.CostePrevistoPeriodo = nodoDetalleACActual.CostoPrevistoPer;
                    nodoIndicadoresProyectoNaturalezaActual.CosteRealPeriodo = nodoDetalleACActual.CostoRealPer;
                    nodoIndicadoresProyectoNaturalezaActual.DesviacionCostePeriodo = nodoDetalleACActual.DesviacionPer;

                    // An incidence is the nature's share of the project amount as a percentage. It
                    // is skipped when the project amount is zero so as not to divide by zero. For
                    // example, 30 of 120 gives 25.00.
                    if (nodoIndicadoresProyectoActual.CosteRealOrigen != 0)
                    {
                        nodoIndicadoresProyectoNaturalezaActual.IncidenciaCosteRealOrigen = Math.Round((nodoIndicadoresProyectoNaturalezaActual.CosteRealOrigen / nodoIndicadoresProyectoActual.CosteRealOrigen) * 100, 2);
                    }
                    if (nodoIndicadoresProyectoActual.CosteRealPeriodo != 0)
                    {
                        nodoIndicadoresProyectoNaturalezaActual.IncidenciaCosteRealPeriodo = Math.Round((nodoIndicadoresProyectoNaturalezaActual.CosteRealPeriodo / nodoIndicadoresProyectoActual.CosteRealPeriodo) * 100, 2);
                    }

                    // The planned total and its incidence are set only for the four grouped
                    // natures, and other types keep their defaults. For example, MAO 50 of TOT 200
                    // gives 25.00.
                    switch (nodoDetalleACActual.Tipo)
                    {
                        case "MAO":
                            nodoIndicadoresProyectoNaturalezaActual.TotalCostePrevisto = MAO;
                            if (TOT != 0)
                            {
                                nodoIndicadoresProyectoNaturalezaActual.IncidenciaTotalCostePrevisto = Math.Round((MAO / TOT) * 100, 2);
                            }
                            break;

                        case "MAQ":
                            nodoIndicadoresProyectoNaturalezaActual.TotalCostePrevisto = MAQ;
                            if (TOT != 0)
                            {
                                nodoIndicadoresProyectoNaturalezaActual.IncidenciaTotalCostePrevisto = Math.Round((MAQ / TOT) * 100, 2);
                            }
                            break;

                        case "MAT":
                            nodoIndicadoresProyectoNaturalezaActual.TotalCostePrevisto = MAT;
                            if (TOT != 0)
                            {
                                nodoIndicadoresProyectoNaturalezaActual.IncidenciaTotalCostePrevisto = Math.Round((MAT / TOT) * 100, 2);
                            }
                            break;

                        case "GGE":
                            nodoIndicadoresProyectoNaturalezaActual.TotalCostePrevisto = GGE;
                            if (TOT != 0)
                            {
                                nodoIndicadoresProyectoNaturalezaActual.IncidenciaTotalCostePrevisto = Math.Round((GGE / TOT) * 100, 2);
                            }
                            break;

                        default: break;
                    }

                    // SUB details are left out of the list. Every other type is added, including
                    // types that got no planned total.
                    if (nodoDetalleACActual.Tipo != "SUB")
                    {
                        nodoIndicadoresProyectoActual.NodosIndicadoresNaturaleza.Add(nodoIndicadoresProyectoNaturalezaActual);
                    }
                }
                #endregion
            }
        }
        
        /// <summary>
        /// Sets real certification only when the sale and cost budget codes are equal; otherwise
        /// the certification and its deviations are left as they were. Among the cost budget's
        /// measurements, it picks the one whose date is the fewest whole days from FechaHasta,
        /// before or after.
        /// </summary>
        private void cargarTotalCertificacionReal(NodoIndicadoresProyecto nodoIndicadoresProyectoActual)
        {
            //Pivoto la certificacio en la mas cercana en fecha con la fecha de corte ingresada
            bool pivotarCertificacion = true;

            string presupuestoACosto = nodoIndicadoresProyectoActual.CodigoPresupuestoACosto;
            string presupuestoAVenta = nodoIndicadoresProyectoActual.CodigoPresupuestoAVenta;

            if (presupuestoAVenta != presupuestoACosto)
            {
                pivotarCertificacion = false;
            }

            if (pivotarCertificacion)
            {
                BusinessContainer<Mediciones.MedicionCertificacion> lstMedicionesCertificacion = getInstance().readMedicionesCertificacion(nodoIndicadoresProyectoActual.IdProyecto, nodoIndicadoresProyectoActual.CodigoPresupuestoACosto);

                if (lstMedicionesCertificacion != null)
                {
                    int nroDiasActual = 0;
                    int codigoCertificacion = 0;
                    bool entrePrimeraCertificacion = true;
                    // The first measurement seeds the search, and later ones replace it only when
                    // strictly closer, so on a tie the earlier one in the list wins. For example,
                    // with a cut-off on day 10, measurements on day 3 (7 days away) and day 12 (2
                    // days away) pick day 12.
                    foreach (Mediciones.MedicionCertificacion medicionCertificacionActual in lstMedicionesCertificacion)
                    {                
                        if (entrePrimeraCertificacion)
                        {
                            nroDiasActual = Math.Abs(medicionCertificacionActual.Fecha.Subtract(nodoIndicadoresProyectoActual.FechaHasta).Days);
                            codigoCertificacion = medicionCertificacionActual.Codigo;
                            entrePrimeraCertificacion = false;
                        }
                        else
                        {
                            if (Math.Abs(medicionCertificacionActual.Fecha.Subtract(nodoIndicadoresProyectoActual.FechaHasta).Days) < nroDiasActual)
                            {
                                nroDiasActual = Math.Abs(medicionCertificacionActual.Fecha.Subtract(nodoIndicadoresProyectoActual.FechaHasta).Days);
                                codigoCertificacion = medicionCertificacionActual.Codigo;
                            }
                        }
                    }

                    // An empty but non-null list leaves codigoCertificacion at 0, and that code is
                    // still passed here. The chosen total serves as both the origin and the period
                    // figure.
                    nodoIndicadoresProyectoActual.CertificacionRealOrigen = getInstance().getTotalCostoMedicion(nodoIndicadoresProyectoActual.IdProyecto, nodoIndicadoresProyectoActual.CodigoPresupuestoACosto, codigoCertificacion);
                    nodoIndicadoresProyectoActual.CertificacionRealPeriodo = nodoIndicadoresProyectoActual.CertificacionRealOrigen;

                    // A deviation is real minus planned. For example, 1500 certified against 1400
                    // planned gives +100.
                    nodoIndicadoresProyectoActual.DesviacionCertificacionOrigen = nodoIndicadoresProyectoActual.CertificacionRealOrigen - nodoIndicadoresProyectoActual.CertificacionPrevistaOrigen;
                    nodoIndicadoresProyectoActual.DesviacionCertificacionPeriodo = nodoIndicadoresProyectoActual.CertificacionRealPeriodo - nodoIndicadoresProyectoActual.CertificacionPrevistaPeriodo;
                }
            }
        }

        /// <summary>
        /// Groups the totals of the cost budget's global needs summary by unit type and always
        /// writes all five rows, zeros included. PAR amounts are counted as MAT. Other types are
        /// left out of TOT too, so TOT equals MAO + MAQ + MAT + GGE.
        /// </summary>
        private void calculaTotalCostoPrevistoPresupuestoPorNaturaleza(NodoIndicadoresProyecto nodoIndicadoresProyectoActual, DataTable costosPrevistosDT)
        {
            decimal TOT = 0;
            decimal MAO = 0;
            decimal MAQ = 0;
            decimal MAT = 0;
            decimal GGE = 0;

            BusinessContainer<AcopiodeNecesidades> lstResumenAcopioNecesidades = getInstance().getAcopioNecesidadesGlobal(nodoIndicadoresProyectoActual.IdProyecto, nodoIndicadoresProyectoActual.CodigoPresupuestoACosto, true);

            foreach (AcopiodeNecesidades acopioNecesidadesActual in lstResumenAcopioNecesidades)
            {
                switch (acopioNecesidadesActual.AnTipUni)
                {
                    case "MAO":
                        MAO = MAO + acopioNecesidadesActual.Total;
                        TOT = TOT + acopioNecesidadesActual.Total;
                        break;

                    case "MAQ":
                        MAQ = MAQ + acopioNecesidadesActual.Total;
                        TOT = TOT + acopioNecesidadesActual.Total;
                        break;

                    case "MAT":
                        MAT = MAT + acopioNecesidadesActual.Total;
                        TOT = TOT + acopioNecesidadesActual.Total;
                        break;

                    case "PAR":
                        MAT = MAT + acopioNecesidadesActual.Total;
                        TOT = TOT + acopioNecesidadesActual.Total;
                        break;

                    case "GGE":
                        GGE = GGE + acopioNecesidadesActual.Total;
                        TOT = TOT + acopioNecesidadesActual.Total;
                        break;

                    default: break;
                }
            }

            // Rows are added in a fixed order, but the caller matches them by code, so the order
            // does not affect the values read back.
            costosPrevistosDT.Rows.Add("TOT", TOT);
            costosPrevistosDT.Rows.Add("MAO", MAO);
            costosPrevistosDT.Rows.Add("MAQ", MAQ);
            costosPrevistosDT.Rows.Add("MAT", MAT);
            costosPrevistosDT.Rows.Add("GGE", GGE);
        }
    }
}
