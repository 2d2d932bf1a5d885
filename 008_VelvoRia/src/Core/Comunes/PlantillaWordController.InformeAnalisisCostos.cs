/*
 * Builds a construction project's cost analysis report as a PDF from a Word template and returns a
 * download URL for it. The first overload looks up the project and its cost-analysis node for a
 * date range, then passes the first node to the second overload, which does all the work. The
 * second overload turns the node's detail lines, budget nodes, production and certification
 * measurements and resource needs into DataTables. It merges them into a template stored in the
 * database using Aspose.Words mail merge and saves the result under the configured download
 * folder. It also assigns datosPeriodo, datosOrigen, datosInc, cPrevistos, vPrevista and monedaAC,
 * which are class members rather than locals and so stay on the controller instance after the
 * call. An empty string is returned when no project, analysis node, template or template document
 * is found.
 */
using System;
using System.Data;
using System.IO;
using Aspose.Words;
using Aspose.Words.Reporting;
using VelvoRia.Config;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Informes;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;

namespace VelvoRia.Core.Comunes
{
    partial class PlantillaWordController : BaseController
    {

        #region INFORMES

        #region INFORME ANALISIS DE COSTOS

        /// <summary>
        /// Método que imprime informe de Análisis de Costos
        /// </summary>
        public String ImprimirInformeAnalisisCostos(String sObra, DateTime fecInicio, DateTime fecFin, CulturaInfo cultura)
        {
            // Resolves the project code to a project, asks for its cost analysis between the two
            // dates, and delegates the printing to the overload that takes a NodoAnalisisCostos.
            try
            {
                // Stays empty and is returned unchanged when the project is not found or the
                // analysis for the range yields no nodes.
                String rutaDocumento = String.Empty;
                ObraBCtl obra = getInstance().readObraBCtlBase(sObra);
                if (obra != null)
                {
                    // The analysis query takes a container of projects, so the single project is
                    // wrapped in one. Only the first resulting node is printed; any further nodes
                    // are ignored.
                    BusinessContainer<ObraBCtl> obraSeleccionada = new BusinessContainer<ObraBCtl>();
                    obraSeleccionada.Add(obra);
                    BusinessContainer<NodoAnalisisCostos> analisisCostos = getInstance().getNodoAnalisisCosto(obraSeleccionada, fecInicio, fecFin);
                    if (analisisCostos.Count > 0)
                    {
                        return ImprimirInformeAnalisisCostos(analisisCostos[0], cultura);
                    }
                }
                return rutaDocumento;
            }
            catch (UnsupportedFileFormatException e)
            {
                throw new OrathorException("Error en el formato de la plantilla", e);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                // Errors from the second overload arrive here already wrapped as OrathorException
                // and are wrapped once more with the same message.
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Método que imprime informe de Análisis de Costos
        /// </summary>
        public String ImprimirInformeAnalisisCostos(NodoAnalisisCostos costos, CulturaInfo cultura)
        {
            // Steps run in this order: build the header and data tables, derive the planned,
            // executed and certified totals, compute the percentage mix, pick the template, merge,
            // then save. Every percentage depends on datosPeriodo and datosOrigen being filled by
            // the detail loop first.
            try
            {
                String rutaDocumento = String.Empty;

                System.Globalization.CultureInfo oContInf;

                // Starts from the culture code, then overrides the separators and short date
                // pattern with the user's settings. Every "N0" call below formats with oContInf.
                // For example, with SeparadorMiles set to "." a value of 1234567.4 is rounded to
                // 1234567 and printed as 1.234.567.
                oContInf = new System.Globalization.CultureInfo(cultura.CodigoCultura);

                oContInf.NumberFormat.NumberDecimalSeparator = cultura.SeparadorDecimales;
                oContInf.NumberFormat.NumberGroupSeparator = cultura.SeparadorMiles;
                oContInf.DateTimeFormat.ShortDatePattern = cultura.FormatoFecha;


                // A single-row table for the plain merge fields. It holds fixed captions for the
                // template's column headings plus the project, currency and period lines.
                DataTable headerTable = new DataTable("Header");
                headerTable.Columns.Add(new DataColumn("Title", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column1", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column2", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column3", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column4", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column5", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column6", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column7", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column8", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column9", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column10", typeof(String)));
                headerTable.Columns.Add(new DataColumn("Column11", typeof(String)));
                headerTable.Columns.Add(new DataColumn("ProjectDescription", typeof(String)));
                headerTable.Columns.Add(new DataColumn("CurrencyDescription", typeof(String)));
                headerTable.Columns.Add(new DataColumn("DateFrom", typeof(String)));
                headerTable.Columns.Add(new DataColumn("DateTo", typeof(String)));
                headerTable.Rows.Add(new Object[] { "Análisis de Costos", "Naturaleza", "Previsto", "Real", "Desviación", "Tipo", "Costo", "Real (Período)", "Real (Origen)", "Previsto (Total)", "Venta", "Moneda", "Proyecto: " + costos.CodigoDescripcion, "Moneda: " + costos.MonedaDescripcion, "Fecha Desde: " + costos.FechaDesde.ToShortDateString(), "Fecha Hasta: " + costos.FechaHasta.ToShortDateString() });
                // Kept on the instance with the analysis currency description; it is overwritten
                // on every call.
                monedaAC = costos.MonedaDescripcion;
                // Rows are addressed by index below: 0 is planned, 1 is real, 2 is deviation.
                // Adding or reordering rows would shift every later read, including the percentage
                // sums that read row 1. The zeros stay for any cost type with no detail node.
                datosPeriodo = new DataTable();
                datosPeriodo.Columns.Add("Naturaleza", typeof(String));
                datosPeriodo.Columns.Add("Mano de Obra", typeof(Decimal));
                datosPeriodo.Columns.Add("Maquinaria", typeof(Decimal));
                datosPeriodo.Columns.Add("Materiales", typeof(Decimal));
                datosPeriodo.Columns.Add("Gastos Generales", typeof(Decimal));
                datosPeriodo.Rows.Add(new Object[] { "Previsto", 0, 0, 0, 0 });
                datosPeriodo.Rows.Add(new Object[] { "Real", 0, 0, 0, 0 });
                datosPeriodo.Rows.Add(new Object[] { "Desviación", 0, 0, 0, 0 });
                // Same layout as datosPeriodo, but filled with the cumulative from-origin figures
                // instead of the period ones.
                datosOrigen = new DataTable();
                datosOrigen.Columns.Add("Naturaleza", typeof(String));
                datosOrigen.Columns.Add("Mano de Obra", typeof(Decimal));
                datosOrigen.Columns.Add("Maquinaria", typeof(Decimal));
                datosOrigen.Columns.Add("Materiales", typeof(Decimal));
                datosOrigen.Columns.Add("Gastos Generales", typeof(Decimal));
                datosOrigen.Rows.Add(new Object[] { "Previsto", 0, 0, 0, 0 });
                datosOrigen.Rows.Add(new Object[] { "Real", 0, 0, 0, 0 });
                datosOrigen.Rows.Add(new Object[] { "Desviación", 0, 0, 0, 0 });

                // Lines holds the period figures and Lines2 the cumulative ones, one text row per
                // detail node. The table names must match the region names in the template for
                // ExecuteWithRegions to fill them.
                DataTable linesTable = new DataTable("Lines");
                linesTable.Columns.Add(new DataColumn("Column1", typeof(String)));
                linesTable.Columns.Add(new DataColumn("Column2", typeof(String)));
                linesTable.Columns.Add(new DataColumn("Column3", typeof(String)));
                linesTable.Columns.Add(new DataColumn("Column4", typeof(String)));
                linesTable.Columns.Add(new DataColumn("Column5", typeof(String)));

                DataTable linesTable2 = new DataTable("Lines2");
                linesTable2.Columns.Add(new DataColumn("Column1", typeof(String)));
                linesTable2.Columns.Add(new DataColumn("Column2", typeof(String)));
                linesTable2.Columns.Add(new DataColumn("Column3", typeof(String)));
                linesTable2.Columns.Add(new DataColumn("Column4", typeof(String)));
                linesTable2.Columns.Add(new DataColumn("Column5", typeof(String)));
                foreach (NodoAnalisisCostosDetalle nodo in costos.NodosDetalleAnalisisCostos)
                {
                    // Nodes of type "SUB" are left out of both text tables and both chart tables.
                    if (!nodo.Tipo.Equals("SUB"))
                    {
                        // Each figure is rounded to a whole number before formatting. The currency
                        // column uses MonedaLegal, not the MonedaDescripcion shown in the header.
                        linesTable.Rows.Add(new Object[] { nodo.Descripcion, Math.Round(nodo.CostoPrevistoPer).ToString("N0",oContInf), Math.Round(nodo.CostoRealPer).ToString("N0",oContInf), Math.Round(nodo.DesviacionPer).ToString("N0",oContInf), costos.MonedaLegal });
                        linesTable2.Rows.Add(new Object[] { nodo.Descripcion, Math.Round(nodo.CostoPrevistoOri).ToString("N0",oContInf), Math.Round(nodo.CostoRealOri).ToString("N0",oContInf), Math.Round(nodo.DesviacionOri).ToString("N0",oContInf), costos.MonedaLegal });
                        // Chart cells are assigned, not added. If two detail nodes share a type,
                        // the later node replaces the earlier values. Types other than the four
                        // listed still appear in the text tables but not in the chart tables.
                        switch (nodo.Tipo)
                        {
                            case "MAO":
                                datosPeriodo.Rows[0]["Mano de Obra"] = Math.Round(nodo.CostoPrevistoPer);
                                datosPeriodo.Rows[1]["Mano de Obra"] = Math.Round(nodo.CostoRealPer);
                                datosPeriodo.Rows[2]["Mano de Obra"] = Math.Round(nodo.DesviacionPer);
                                datosOrigen.Rows[0]["Mano de Obra"] = Math.Round(nodo.CostoPrevistoOri);
                                datosOrigen.Rows[1]["Mano de Obra"] = Math.Round(nodo.CostoRealOri);
                                datosOrigen.Rows[2]["Mano de Obra"] = Math.Round(nodo.DesviacionOri);
                                break;
                            case "MAT":
                                datosPeriodo.Rows[0]["Materiales"] = Math.Round(nodo.CostoPrevistoPer);
                                datosPeriodo.Rows[1]["Materiales"] = Math.Round(nodo.CostoRealPer);
                                datosPeriodo.Rows[2]["Materiales"] = Math.Round(nodo.DesviacionPer);
                                datosOrigen.Rows[0]["Materiales"] = Math.Round(nodo.CostoPrevistoOri);
                                datosOrigen.Rows[1]["Materiales"] = Math.Round(nodo.CostoRealOri);
                                datosOrigen.Rows[2]["Materiales"] = Math.Round(nodo.DesviacionOri);
                                break;
                            case "MAQ":
                                datosPeriodo.Rows[0]["Maquinaria"] = Math.Round(nodo.CostoPrevistoPer);
                                datosPeriodo.Rows[1]["Maquinaria"] = Math.Round(nodo.CostoRealPer);
                                datosPeriodo.Rows[2]["Maquinaria"] = Math.Round(nodo.DesviacionPer);
                                datosOrigen.Rows[0]["Maquinaria"] = Math.Round(nodo.CostoPrevistoOri);
                                datosOrigen.Rows[1]["Maquinaria"] = Math.Round(nodo.CostoRealOri);
                                datosOrigen.Rows[2]["Maquinaria"] = Math.Round(nodo.DesviacionOri);
                                break;
                            case "GGE":
                                datosPeriodo.Rows[0]["Gastos Generales"] = Math.Round(nodo.CostoPrevistoPer);
                                datosPeriodo.Rows[1]["Gastos Generales"] = Math.Round(nodo.CostoRealPer);
                                datosPeriodo.Rows[2]["Gastos Generales"] = Math.Round(nodo.DesviacionPer);
                                datosOrigen.Rows[0]["Gastos Generales"] = Math.Round(nodo.CostoPrevistoOri);
                                datosOrigen.Rows[1]["Gastos Generales"] = Math.Round(nodo.CostoRealOri);
                                datosOrigen.Rows[2]["Gastos Generales"] = Math.Round(nodo.DesviacionOri);
                                break;
                            default:
                                break;
                        }
                    }
                }

                // The Total row takes the node-level totals from costos rather than summing the
                // detail rows. It therefore also covers "SUB" nodes or unknown types if the totals
                // include them.
                linesTable.Rows.Add(new Object[] { "Total", Math.Round(costos.CostoPrevistoPer).ToString("N0",oContInf), Math.Round(costos.CostoRealPer).ToString("N0",oContInf), Math.Round(costos.DesviacionPer).ToString("N0",oContInf), costos.MonedaLegal });
                linesTable2.Rows.Add(new Object[] { "Total", Math.Round(costos.CostoPrevistoOri).ToString("N0",oContInf), Math.Round(costos.CostoRealOri).ToString("N0",oContInf), Math.Round(costos.DesviacionOri).ToString("N0",oContInf), costos.MonedaLegal });

                // PPev and VPev are the planned cost and planned sale of the whole budget. PEjec
                // is the planned cost already executed, and VPC is the certified sale. All start
                // at zero, so a null container simply leaves its total at zero.
                Decimal PEjec = 0, PPev = 0, VPev = 0, VPC = 0;
                BusinessContainer<NodoPresupuesto> prec = getInstance().readNodosPresupuesto(costos.Obra, costos.Presupuesto);
                if (prec != null)
                {
                    foreach (NodoPresupuesto nodo in prec)
                    {
                        PPev = PPev + nodo.TotalCosto;
                        VPev = VPev + nodo.TotalVenta;
                    }
                }
                // Only production measurements up to the report's end date count toward the
                // executed cost.
                BusinessContainer<NodoMedicionProduccion> meds = getInstance().readNodosMedicionesProduccion(costos.Obra, costos.Presupuesto, costos.FechaHasta);
                if (meds != null)
                {
                    foreach (NodoMedicionProduccion nodo in meds)
                    {
                        PEjec = PEjec + nodo.CostoTotal;
                    }
                }

                // Certification figures are shown unless a certification budget exists and differs
                // from the analysed budget. They are also hidden when that budget matches but its
                // currency differs from the one readObraPres returns. With no certification
                // budget, pCert stays true.
                Boolean pCert = true;
                DataTable vPrevistaCert = null;
                Presupuesto prescert = this.getInstance().readObraPresCertificacion(costos.Obra);
                if (prescert != null)
                {
                    if (!prescert.TPreCod.Equals(costos.Presupuesto))
                    {
                        pCert = false;
                    }
                    else
                    {
                        Presupuesto pres = this.getInstance().readObraPres(costos.Obra);
                        if (pres != null)
                        {
                            if (!prescert.ObrMonPC.Equals(pres.ObrMonPC))
                            {
                                pCert = false;
                            }
                        }
                    }
                }
                if (pCert)
                {
                    BusinessContainer<MedicionCertificacion> meds2 = getInstance().readMedicionesCertificacion(costos.Obra, costos.Presupuesto);
                    if (meds2 != null)
                    {
                        // Picks the certification measurement whose date is closest to FechaHasta,
                        // counted in whole days in either direction. Because the test is strictly
                        // less than, ties keep the earlier one in iteration order. For example,
                        // measurements 6 days before and 6 days after keep whichever comes first.
                        Int32 diasdifant = 0;
                        Int32 codmed = 0;
                        Boolean prim = true;
                        foreach (MedicionCertificacion nodo in meds2)
                        {
                            if (prim)
                            {
                                diasdifant = Math.Abs(nodo.Fecha.Subtract(costos.FechaHasta).Days);
                                codmed = nodo.Codigo;
                                prim = false;
                            }
                            else
                            {
                                if (Math.Abs(nodo.Fecha.Subtract(costos.FechaHasta).Days) < diasdifant)
                                {
                                    diasdifant = Math.Abs(nodo.Fecha.Subtract(costos.FechaHasta).Days);
                                    codmed = nodo.Codigo;
                                }
                            }
                        }
                        // If meds2 is empty, codmed is still 0 when this call is made.
                        VPC = getInstance().getTotalCostoMedicion(costos.Obra, costos.Presupuesto, codmed);
                    }
                    // Text table for the template region Lines4. For example, VPev 500000 and VPC
                    // 320000 give 320.000 certified and 180.000 pending, using "." as the
                    // thousands separator.
                    vPrevistaCert = new DataTable();
                    vPrevistaCert.TableName = "Lines4";
                    vPrevistaCert.Columns.Add("Column1", typeof(String));
                    vPrevistaCert.Columns.Add("Column2", typeof(String));
                    vPrevistaCert.Columns.Add("Column3", typeof(String));
                    vPrevistaCert.Rows.Add(new Object[] { "Venta Prevista Certificada", Math.Round(VPC).ToString("N0",oContInf), costos.MonedaLegal });
                    vPrevistaCert.Rows.Add(new Object[] { "Venta Prevista Pendiente de Certificar", Math.Round(VPev - VPC).ToString("N0",oContInf), costos.MonedaLegal });

                    // Numeric copy of the same two figures, kept on the instance. It is assigned
                    // only inside this branch, so when pCert is false it keeps whatever value it
                    // held before.
                    vPrevista = new DataTable();
                    vPrevista.TableName = "Lines4";
                    vPrevista.Columns.Add("Column1", typeof(String));
                    vPrevista.Columns.Add("Column2", typeof(Decimal));
                    vPrevista.Rows.Add(new Object[] { "Venta Prevista Certificada",Math.Round(VPC)});
                    vPrevista.Rows.Add(new Object[] { "Venta Prevista Pendiente de Certificar", Math.Round(VPev - VPC) });
                }

                // Text table for region Lines3. For example, PPev 800000 and PEjec 300000 give
                // 300.000 executed and 500.000 pending.
                DataTable linesTable3 = new DataTable("Lines3");
                linesTable3.Columns.Add(new DataColumn("Column1", typeof(String)));
                linesTable3.Columns.Add(new DataColumn("Column2", typeof(String)));
                linesTable3.Columns.Add(new DataColumn("Column3", typeof(String)));
                linesTable3.Rows.Add(new Object[] { "Costo Previsto Ejecutado", Math.Round(PEjec).ToString("N0",oContInf), costos.MonedaLegal });
                linesTable3.Rows.Add(new Object[] { "Costo Previsto Pendiente de Ejecutar", Math.Round(PPev - PEjec).ToString("N0",oContInf), costos.MonedaLegal });

                // Numeric copy of the Lines3 figures, kept on the instance like vPrevista.
                cPrevistos = new DataTable();
                cPrevistos.TableName = "Lines3";
                cPrevistos.Columns.Add("Column1", typeof(String));
                cPrevistos.Columns.Add("Column2", typeof(Decimal));
                cPrevistos.Rows.Add(new Object[] { "Costo Previsto Ejecutado", Math.Round(PEjec) });
                cPrevistos.Rows.Add(new Object[] { "Costo Previsto Pendiente de Ejecutar", Math.Round(PPev - PEjec) });

                // Holds percentage shares per cost type. Row 0 is the real period, row 1 the real
                // from origin, and row 2 the planned total from resource needs. Its columns run in
                // a different order from datosPeriodo, so all access is by column name. A row
                // stays at zero when its base total is zero.
                datosInc = new DataTable();
                datosInc.Columns.Add("Naturaleza", typeof(String));
                datosInc.Columns.Add("Gastos Generales", typeof(Decimal));
                datosInc.Columns.Add("Materiales", typeof(Decimal));
                datosInc.Columns.Add("Maquinaria", typeof(Decimal));
                datosInc.Columns.Add("Mano de Obra", typeof(Decimal));
                datosInc.Rows.Add(new Object[] { "Real (Período)", 0, 0, 0, 0 });
                datosInc.Rows.Add(new Object[] { "Real (Origen)", 0, 0, 0, 0 });
                datosInc.Rows.Add(new Object[] { "Previsto (Total)", 0, 0, 0, 0 });

                decimal total = 0;
                decimal tot1 = 0;
                decimal tot2 = 0;
                decimal tot3 = 0;
                decimal tot4 = 0;
                // Sums the global resource needs per type. "PAR" is counted as materials, and
                // types outside the five listed are excluded from both the per-type sums and the
                // grand total.
                BusinessContainer<AcopiodeNecesidades> acnec = getInstance().getAcopioNecesidadesGlobal(costos.Obra, costos.Presupuesto, true);
                foreach (AcopiodeNecesidades acopio in acnec)
                {
                    switch (acopio.AnTipUni)
                    {
                        case "MAO":
                            tot1 = tot1 + acopio.Total;
                            total = total + acopio.Total;
                            break;
                        case "MAQ":
                            tot2 = tot2 + acopio.Total;
                            total = total + acopio.Total;
                            break;
                        case "MAT":
                            tot3 = tot3 + acopio.Total;
                            total = total + acopio.Total;
                            break;
                        case "PAR":
                            tot3 = tot3 + acopio.Total;
                            total = total + acopio.Total;
                            break;
                        case "GGE":
                            tot4 = tot4 + acopio.Total;
                            total = total + acopio.Total;
                            break;
                        default:
                            break;
                    }
                }
                Decimal totper = 0;
                // Starts at column 1 to skip the text Naturaleza column and sums the real row (row
                // 1).
                for (Int32 i = 1; i < datosPeriodo.Columns.Count; i++)
                {
                    totper = totper + Convert.ToDecimal(datosPeriodo.Rows[1][i]);
                }
                // Skipping a zero base avoids a division by zero. For example, real figures of 300
                // labour, 100 machinery, 500 materials and 100 overheads give totper 1000 and
                // shares of 30, 10, 50 and 10. Math.Round on decimal rounds half to even, so 12.5
                // becomes 12, and the four shares need not add up to exactly 100.
                if (Math.Abs(totper) > 0)
                {
                    datosInc.Rows[0]["Gastos Generales"] = Math.Round((Convert.ToDecimal(datosPeriodo.Rows[1]["Gastos Generales"]) * 100) / totper);
                    datosInc.Rows[0]["Materiales"] = Math.Round((Convert.ToDecimal(datosPeriodo.Rows[1]["Materiales"]) * 100) / totper);
                    datosInc.Rows[0]["Maquinaria"] = Math.Round((Convert.ToDecimal(datosPeriodo.Rows[1]["Maquinaria"]) * 100) / totper);
                    datosInc.Rows[0]["Mano de Obra"] = Math.Round((Convert.ToDecimal(datosPeriodo.Rows[1]["Mano de Obra"]) * 100) / totper);
                }
                Decimal totorig = 0;
                for (Int32 i = 1; i < datosOrigen.Columns.Count; i++)
                {
                    totorig = totorig + Convert.ToDecimal(datosOrigen.Rows[1][i]);
                }
                // Same calculation as the period row, but on the cumulative real figures.
                if (Math.Abs(totorig) > 0)
                {
                    datosInc.Rows[1]["Gastos Generales"] = Math.Round((Convert.ToDecimal(datosOrigen.Rows[1]["Gastos Generales"]) * 100) / totorig);
                    datosInc.Rows[1]["Materiales"] = Math.Round((Convert.ToDecimal(datosOrigen.Rows[1]["Materiales"]) * 100) / totorig);
                    datosInc.Rows[1]["Maquinaria"] = Math.Round((Convert.ToDecimal(datosOrigen.Rows[1]["Maquinaria"]) * 100) / totorig);
                    datosInc.Rows[1]["Mano de Obra"] = Math.Round((Convert.ToDecimal(datosOrigen.Rows[1]["Mano de Obra"]) * 100) / totorig);
                }
                // Uses the resource-need sums, where tot1 is labour, tot2 machinery, tot3
                // materials plus "PAR", and tot4 overheads.
                if (Math.Abs(total) > 0)
                {
                    datosInc.Rows[2]["Gastos Generales"] = Math.Round((tot4 * 100) / total);
                    datosInc.Rows[2]["Materiales"] = Math.Round((tot3 * 100) / total);
                    datosInc.Rows[2]["Maquinaria"] = Math.Round((tot2 * 100) / total);
                    datosInc.Rows[2]["Mano de Obra"] = Math.Round((tot1 * 100) / total);
                }

                // Text table for region Lines5 with one row per cost type and the three
                // percentages as strings. The columns are named Col1 to Col4, so the template
                // fields must use those names.
                DataTable linesTable5 = new DataTable("Lines5");
                linesTable5.Columns.Add(new DataColumn("Col1", typeof(String)));
                linesTable5.Columns.Add(new DataColumn("Col2", typeof(String)));
                linesTable5.Columns.Add(new DataColumn("Col3", typeof(String)));
                linesTable5.Columns.Add(new DataColumn("Col4", typeof(String)));
                linesTable5.Rows.Add(new Object[] { "Mano de Obra", datosInc.Rows[0]["Mano de Obra"].ToString() + " %", datosInc.Rows[1]["Mano de Obra"].ToString() + " %", datosInc.Rows[2]["Mano de Obra"].ToString() + " %" });
                linesTable5.Rows.Add(new Object[] { "Maquinaria", datosInc.Rows[0]["Maquinaria"].ToString() + " %", datosInc.Rows[1]["Maquinaria"].ToString() + " %", datosInc.Rows[2]["Maquinaria"].ToString() + " %" });
                linesTable5.Rows.Add(new Object[] { "Materiales", datosInc.Rows[0]["Materiales"].ToString() + " %", datosInc.Rows[1]["Materiales"].ToString() + " %", datosInc.Rows[2]["Materiales"].ToString() + " %" });
                linesTable5.Rows.Add(new Object[] { "Gastos Generales", datosInc.Rows[0]["Gastos Generales"].ToString() + " %", datosInc.Rows[1]["Gastos Generales"].ToString() + " %", datosInc.Rows[2]["Gastos Generales"].ToString() + " %" });

                // Each table's name becomes the region name that ExecuteWithRegions fills. Lines4
                // is added only when certification data was built.
                DataSet printData = new DataSet();
                printData.Tables.Add(linesTable);
                printData.Tables.Add(linesTable2);
                printData.Tables.Add(linesTable3);
                if (vPrevistaCert != null)
                {
                    printData.Tables.Add(vPrevistaCert);
                }
                printData.Tables.Add(linesTable5);

                PlantillaWord plantilla = null;
                BusinessContainer<PlantillaWord> consulta = new BusinessContainer<PlantillaWord>();
                // INFAC2 is chosen when the certification table exists and INFAC1 otherwise, so
                // each template only needs the regions its data supplies.
                if (vPrevistaCert != null)
                {
                    consulta = readPlantillaWord("INFAC2", String.Empty, 0);
                }
                else
                {
                    consulta = readPlantillaWord("INFAC1", String.Empty, 0);
                }
                if (consulta.Count > 0)
                {
                    plantilla = consulta[0];
                    // The license is set before the Document is created from the template bytes.
                    setLicense();
                    Document doc = null;
                    // The template body is loaded separately by its code and stored on plantilla.
                    // If no bytes come back, doc stays null and nothing is produced.
                    plantilla.Documento = getDocumentoBC(PERSONALIZADA, plantilla.Codigo);
                    if (plantilla.Documento != null)
                    {
                        doc = new Document(new MemoryStream(plantilla.Documento));
                    }
                    if (doc != null)
                    {
                        // Registered before both merge calls so that image fields met during
                        // either call go through MailMerge_MergeImageField.
                        doc.MailMerge.MergeImageField += new MergeImageFieldEventHandler(MailMerge_MergeImageField);

                        // Substitute infomation in fields for actual text //
                        doc.MailMerge.Execute(headerTable);

                        // The header table was merged just before this as plain fields, and the
                        // region tables are merged here. The header must go first because
                        // ExecuteWithRegions only fills fields inside regions.
                        doc.MailMerge.ExecuteWithRegions(printData);
                        // Save resulting document. 

                        #region CARGAR PATH SERVIDOR

                        // Obtenemos path aldonde enviar documento
                        String host = Configuration.PublicIPServer;

                        #endregion

                        #region NOMBRAR ARCHIVO Y GUARDAR EN DISCO

                        // The file name depends only on the template type, so reports of the same
                        // type are kept apart by the subfolder named with ObtenerCadenaAleatoria.
                        var documentName = "AC_" + plantilla.Tipo + ".pdf";
                        var path = Configuration.UrlDownload;
                        var sufix = "/" + this.ObtenerCadenaAleatoria();
                        path += sufix;

                        // Build full path
                        System.IO.Directory.CreateDirectory(path);
                        // sufix mirrors the on-disk path relative to UrlDownload, so the returned
                        // URL can point at the same file under "/download".
                        path = path + "/" + documentName;
                        sufix = sufix + "/" + documentName;

                        // Save the document in download directory
                        doc.Save(path, SaveFormat.Pdf);

                        // The path to reference
                        rutaDocumento = "http://" + host + "/download" + sufix;

                        #endregion
                    }
                }
                // Empty when no template was found or its document bytes were missing.
                return rutaDocumento;
            }
            catch (UnsupportedFileFormatException e)
            {
                // Aspose raises this when the stored template bytes are not a readable document
                // format.
                throw new OrathorException("Error en el formato de la plantilla", e);
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion

        #endregion
    }
}
