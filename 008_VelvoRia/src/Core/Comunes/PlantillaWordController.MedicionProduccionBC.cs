/*
 * Builds the data for a priced production-measurement Word report for one work and budget type. It
 * walks the budget tree down from the root chapters, up to five levels deep, reading each level
 * with readNodosMedicionesProduccion. A node that is a work unit (UnidadObra or UnidadObraText)
 * ends the descent, and its measurement lines become formatted rows in the line table for its
 * depth. A chapter node is kept when something below it was kept. The level containers and scratch
 * line lists live for the whole call and are shared by every branch. After the walk, chapter,
 * work-unit and line tables are put into one DataSet, linked by relations and passed with the
 * header row to ImprimirBC.
 */
using System;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Globalization;
using System.Xml.Serialization;
using System.Security;
using VelvoRia.Core.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Seguridad;
using VelvoRia.Persistence;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using System.Data;
using Aspose.Words;
using VelvoRia.Core;


namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {
        #region ImprimirMedicionProduccionConPreciosBC

        /// <summary>
        /// Returns whatever ImprimirBC returns for the header table and the assembled DataSet.
        /// dtFecha equal to DateTime(1, 1, 1) prints an empty measurement date. culturaDestino sets
        /// the culture code and the separators and date pattern used for every formatted number and
        /// date. objPlantilla.Tipo decides whether measurement-line tables are included.
        /// </summary>
        public string ImprimirMedicionProduccionConPreciosBC(string sUsuario, string sOrigen, string sCodigoObra, string sCodTipoPres, DateTime dtFecha, PlantillaWord objPlantilla, CulturaInfo culturaDestino)
        {
            // Only three exception types are caught below, and each is wrapped in an
            // OrathorException. Any other exception, such as an unknown culture code, propagates
            // unchanged.
            try
            {
                // A CultureInfo made with the constructor is writable, which is why its separators
                // and short date pattern can be overridden on the next lines. The culture code
                // only supplies the base culture.
                CultureInfo ciCulturaDestino = new CultureInfo(culturaDestino.CodigoCultura);
                // With SeparadorDecimales "," and SeparadorMiles ".", a quantity 1234.5 under "N2"
                // becomes "1.234,50".
                ciCulturaDestino.NumberFormat.NumberDecimalSeparator = culturaDestino.SeparadorDecimales;
                ciCulturaDestino.NumberFormat.NumberGroupSeparator = culturaDestino.SeparadorMiles;
                // The "d" format used for the measurement date reads this ShortDatePattern, so the
                // date follows FormatoFecha rather than the base culture's pattern.
                ciCulturaDestino.DateTimeFormat.ShortDatePattern = culturaDestino.FormatoFecha;

                // Running sums reused by every work unit at every depth and reset before each one.
                // lTotalLinea is the sum since the last "#+" marker line, and lTotalTitulo is the
                // sum of all lines of the current work unit.
                decimal lTotalLinea = new decimal(0);
                decimal lTotalTitulo = new decimal(0);
                //Leemos la tabla encabezado:
                DataTable dtEncabezado = getDataTableEncabezadoBC(sCodigoObra, sCodTipoPres);
                //Creamos el dataset que contendrá en encabezado y los capítulos 
                DataSet dsEncabezado = new DataSet();
                //Averiguamos el nivel de la plantilla:
                int iNivelPlantilla = getNivelPlantilla(objPlantilla.Tipo);

                // The MeasurementDate column is only added when the header has a row to hold it.
                if (dtEncabezado.Rows.Count > 0)
                {
                    // MeasurementDate is added as a string column so it can hold either the
                    // formatted date or an empty string.
                    dtEncabezado.Columns.Add(new DataColumn("MeasurementDate", typeof(string)));
                    // DateTime(1, 1, 1) is the default DateTime value and is treated as "no date".
                    // For example, dtFecha 2 March with FormatoFecha "dd/MM/yyyy" prints "02/03/"
                    // followed by the year.
                    dtEncabezado.Rows[0]["MeasurementDate"] = dtFecha.Equals(new DateTime(1, 1, 1)) ? string.Empty : dtFecha.ToString("d", ciCulturaDestino);
                }

                NodoMedicionProduccion nodo = null;

                //Empezamos obteniendo los capítulos raiz y sumando los totales
                nodo = getInstance().createNodoMedicionProduccion();
                // The synthetic root budget element gives the top-level chapters a common parent.
                // This node is used for nothing else.
                nodo.ElementoPresupuesto = getInstance().createNodoPresupuestoRaiz(sCodigoObra, sCodTipoPres);
                // Only this top-level read takes dtFecha. Deeper levels are read from their parent
                // node alone.
                BusinessContainer<NodoMedicionProduccion> aCapitulosRaiz = getInstance().readNodosMedicionesProduccion(sCodigoObra, sCodTipoPres, dtFecha);
                foreach (NodoMedicionProduccion cap in aCapitulosRaiz)
                {
                    // Each root chapter's budget element is attached to the synthetic root before
                    // any table is built from these chapters.
                    cap.ElementoPresupuesto.Padre = nodo.ElementoPresupuesto;
                }

                // aNVTitulo2..aNVTitulo5 collect the kept nodes at depths 1 to 4 and are never
                // cleared, so they accumulate across all branches of the walk. They later feed the
                // Chapters1..4 and WorkUnits1..4 tables.
                BusinessContainer<NodoMedicionProduccion> aNVTitulo2 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> aNMInnerLineaLinea2 = null;
                BusinessContainer<NodoMedicionProduccion> aNVTitulo3 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> aNMInnerLineaLinea3 = null;
                BusinessContainer<NodoMedicionProduccion> aNVTitulo4 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> aNMInnerLineaLinea4 = null;
                BusinessContainer<NodoMedicionProduccion> aNVTitulo5 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> aNMInnerLineaLinea5 = null;
                // Collects every child of every depth-4 chapter, unfiltered. These nodes are
                // processed for lines after the walk and feed WorkUnits5.
                BusinessContainer<NodoMedicionProduccion> aNivelMedicionesTitulo5 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> aNMInnerLineaLinea1 = null;

                // The numbering is reversed. dtLineasTotalTitulo5 is the "MeasurementLines1" table
                // and receives the lines of depth-1 work units, while dtLineasTotalTitulo1 is
                // "MeasurementLines5" and receives depth-5 lines. The relations below follow the
                // table names, not the variable names.
                DataTable dtLineasTotalTitulo5 = getDataTableLineasMedicion("MeasurementLines1", true);
                DataTable dtLineasTotalTitulo4 = getDataTableLineasMedicion("MeasurementLines2", true);
                DataTable dtLineasTotalTitulo3 = getDataTableLineasMedicion("MeasurementLines3", true);
                DataTable dtLineasTotalTitulo2 = getDataTableLineasMedicion("MeasurementLines4", true);
                DataTable dtLineasTotalTitulo1 = getDataTableLineasMedicion("MeasurementLines5", true);

                // Scratch lists holding the lines of the last work unit processed at each depth.
                // Each is cleared only when a new work unit at that depth starts, and a list that
                // is not empty also makes the current parent-level node count as kept.
                aNMInnerLineaLinea2 = new BusinessContainer<LineaMedicionProduccion>();
                aNMInnerLineaLinea3 = new BusinessContainer<LineaMedicionProduccion>();
                aNMInnerLineaLinea4 = new BusinessContainer<LineaMedicionProduccion>();
                aNMInnerLineaLinea5 = new BusinessContainer<LineaMedicionProduccion>();
                aNMInnerLineaLinea1 = new BusinessContainer<LineaMedicionProduccion>();

                // These initial containers are replaced by the result of each read inside the
                // walk. Until a read happens they are only placeholders.
                BusinessContainer<NodoMedicionProduccion> aNivelMedicionesTitulo1 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<NodoMedicionProduccion> aNivelMedicionesTitulo2 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<NodoMedicionProduccion> aNivelMedicionesTitulo3 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<NodoMedicionProduccion> aNivelMedicionesTitulo4 = new BusinessContainer<NodoMedicionProduccion>();

                // This one budget-wide digit count formats every quantity column of every line
                // row. The sums are rounded separately with each node's own DigitosCantidad.
                int digitosCantPres = getInstance().getDecimalesCantidadPresupuesto(sCodigoObra, sCodTipoPres);
                // For example, 3 digits gives "N3", so 12.5 prints as "12.500" with the culture's
                // separators.
                string sFormatCantidad = "N" + digitosCantPres.ToString();
                //Obtenemos los resultados:
                decimal lTotalPresupuesto = new decimal(0);
                // Depth-first walk. Each level either descends into a chapter's children or, for a
                // work unit, writes that unit's lines into the line table of its depth. The same
                // pattern repeats for depths 1 to 4.
                foreach (NodoMedicionProduccion cap in aCapitulosRaiz)
                {
                    // Work units sitting directly under the root are skipped. They add nothing to
                    // the overall total and produce no line rows here, though they still go to
                    // Chapters0 below.
                    if (cap.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObra && cap.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObraText)
                    {
                        // OverallTotal is only the sum of CostoTotal over root chapters, not over
                        // deeper nodes. For example, root chapters costing 1000 and 250.5 give
                        // 1250.5.
                        lTotalPresupuesto += cap.CostoTotal;
                        // A null result from a read means no children, and the branch is skipped.
                        aNivelMedicionesTitulo1 = getInstance().readNodosMedicionesProduccion(cap);
                        if (aNivelMedicionesTitulo1 != null)
                        {
                            foreach (NodoMedicionProduccion tt1 in aNivelMedicionesTitulo1)
                            {
                                // A depth-1 chapter descends further. A depth-1 work unit goes to
                                // the else branch and writes into MeasurementLines1.
                                if (tt1.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObra && tt1.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObraText)
                                {
                                    aNivelMedicionesTitulo2 = getInstance().readNodosMedicionesProduccion(tt1);
                                    if (aNivelMedicionesTitulo2 != null)
                                    {
                                        foreach (NodoMedicionProduccion tt2 in aNivelMedicionesTitulo2)
                                        {
                                            // Same split at depth 2. Work units here write into
                                            // MeasurementLines2 (dtLineasTotalTitulo4).
                                            if (tt2.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObra && tt2.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObraText)
                                            {
                                                aNivelMedicionesTitulo3 = getInstance().readNodosMedicionesProduccion(tt2);
                                                if (aNivelMedicionesTitulo3 != null)
                                                {
                                                    foreach (NodoMedicionProduccion tt3 in aNivelMedicionesTitulo3)
                                                    {
                                                        // Same split at depth 3. Work units here write into
                                                        // MeasurementLines3 (dtLineasTotalTitulo3).
                                                        if (tt3.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObra && tt3.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObraText)
                                                        {
                                                            aNivelMedicionesTitulo4 = getInstance().readNodosMedicionesProduccion(tt3);
                                                            if (aNivelMedicionesTitulo4 != null)
                                                            {
                                                                foreach (NodoMedicionProduccion tt4 in aNivelMedicionesTitulo4)
                                                                {
                                                                    // At depth 4, a chapter's children are not walked
                                                                    // here. They are all gathered into
                                                                    // aNivelMedicionesTitulo5 and handled after the
                                                                    // walk. A depth-4 work unit writes into
                                                                    // MeasurementLines4 (dtLineasTotalTitulo2).
                                                                    if (tt4.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObra && tt4.ElementoPresupuesto.TipoNodo != TipoNodoPres.UnidadObraText)
                                                                    {
                                                                        BusinessContainer<NodoMedicionProduccion> aNivelMedicionesHijos5 = getInstance().readNodosMedicionesProduccion(tt4);
                                                                        if (aNivelMedicionesHijos5 != null)
                                                                        {
                                                                            // The children are added without checking their node
                                                                            // type, so chapters as well as work units reach the
                                                                            // depth-5 line pass and WorkUnits5.
                                                                            aNivelMedicionesTitulo5.AddRange(aNivelMedicionesHijos5);
                                                                        }
                                                                    }
                                                                    else
                                                                    {

                                                                        // Both running sums restart for this work unit, so
                                                                        // totals never carry over from a previous unit at
                                                                        // any depth.
                                                                        lTotalLinea = new decimal(0);
                                                                        lTotalTitulo = new decimal(0);
                                                                        // The list is cleared before this unit's lines are
                                                                        // considered, so it ends up holding this unit's
                                                                        // lines or nothing.
                                                                        aNMInnerLineaLinea5.Clear();
                                                                        bool lineaValida5 = false;
                                                                        // This loop finds whether any line has a non-zero
                                                                        // Cantidad. A unit whose lines are all zero, or that
                                                                        // has no lines, prints nothing and leaves the
                                                                        // scratch list empty.
                                                                        BusinessContainer<LineaMedicionProduccion> aNivelMedicionesLinea5 = getLineasMedicion(tt4);
                                                                        foreach (LineaMedicionProduccion medicion in aNivelMedicionesLinea5)
                                                                        {
                                                                            if (medicion.Cantidad != new decimal(0))
                                                                            {
                                                                                lineaValida5 = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                        if (lineaValida5)
                                                                        {
                                                                            // Once one line is non-zero, all of the unit's lines
                                                                            // are kept, zero lines and marker lines included, in
                                                                            // their original order.
                                                                            aNMInnerLineaLinea5.AddRange(aNivelMedicionesLinea5);

                                                                            foreach (LineaMedicionProduccion medicion in aNMInnerLineaLinea5)
                                                                            {
                                                                                // Math.Round on decimal uses banker's rounding. With
                                                                                // DigitosCantidad 2, 2.345 becomes 2.34 and 2.355
                                                                                // becomes 2.36. The rounded value is what goes into
                                                                                // both running sums, while the Cantidad column
                                                                                // prints the raw value with the budget-wide format.
                                                                                decimal cantidad5 = Math.Round(medicion.Cantidad, tt4.ElementoPresupuesto.DigitosCantidad);
                                                                                lTotalTitulo += cantidad5;
                                                                                lTotalLinea += cantidad5;
                                                                                // The description chooses what goes in the last
                                                                                // column. A "#+" line shows the partial sum, a "#++"
                                                                                // line shows the unit's running total, and any other
                                                                                // line shows its own SubTotal. The marker line's own
                                                                                // Cantidad has already been added above.
                                                                                switch (medicion.Descripcion)
                                                                                {
                                                                                    // Partial-sum marker. Suppose lines of 1.234 and 2
                                                                                    // are followed by a "#+" line with Cantidad 0, at 2
                                                                                    // digits. The sum is rounded to 1.23 + 2 + 0, so the
                                                                                    // row shows 3.23 and the partial sum restarts at 0.
                                                                                    case "#+":
                                                                                        // The row key is the node's Codigo followed by its
                                                                                        // parent's Codigo. The U4_L4 relation joins this
                                                                                        // MeasurementLineCode to WorkUnitCode in WorkUnits4.
                                                                                        // The eight values must match the column order of
                                                                                        // the table from getDataTableLineasMedicion.
                                                                                        dtLineasTotalTitulo2.Rows.Add(new object[] { tt4.Codigo + tt4.Padre.Codigo,
                                                                                                                                          medicion.Descripcion,
                                                                                                                                         medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                         medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                         medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                         medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                         medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                         lTotalLinea.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                                        // Resetting here makes the next "#+" line show only
                                                                                        // the quantities after this marker.
                                                                                        lTotalLinea = new decimal(0);
                                                                                        break;
                                                                                    // Running-total marker, never reset within the unit.
                                                                                    // Continuing the example, a further line of 4 and
                                                                                    // then a "#++" line of 0 show 3.23 + 4 = 7.23.
                                                                                    case "#++":
                                                                                        dtLineasTotalTitulo2.Rows.Add(new object[] { tt4.Codigo + tt4.Padre.Codigo,
                                                                                                                                          medicion.Descripcion,
                                                                                                                                         medicion.Unidades.ToString(sFormatCantidad , ciCulturaDestino)      ,
                                                                                                                                         medicion.Longitud.ToString(sFormatCantidad , ciCulturaDestino)      ,
                                                                                                                                         medicion.Latitud.ToString(sFormatCantidad , ciCulturaDestino)      ,
                                                                                                                                         medicion.Altura.ToString(sFormatCantidad , ciCulturaDestino)     ,
                                                                                                                                         medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino)        ,
                                                                                                                                         lTotalTitulo.ToString(sFormatCantidad , ciCulturaDestino) });
                                                                                        break;
                                                                                    // An ordinary measurement line shows its stored
                                                                                    // SubTotal rather than either running sum.
                                                                                    default:
                                                                                        dtLineasTotalTitulo2.Rows.Add(new object[] { tt4.Codigo + tt4.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                                                                                                         medicion.Unidades.ToString(sFormatCantidad , ciCulturaDestino)      ,
                                                                                                                                         medicion.Longitud.ToString(sFormatCantidad , ciCulturaDestino)      ,
                                                                                                                                         medicion.Latitud.ToString(sFormatCantidad , ciCulturaDestino)      ,
                                                                                                                                         medicion.Altura.ToString(sFormatCantidad , ciCulturaDestino)     ,
                                                                                                                                         medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino)         ,
                                                                                                                                         medicion.SubTotal.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                                        break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // aNivelMedicionesTitulo5 is never cleared and
                                                                    // aNMInnerLineaLinea5 holds the lines of the last
                                                                    // depth-4 work unit processed. Once either is
                                                                    // non-empty, this and every later depth-4 node is
                                                                    // kept in aNVTitulo5.
                                                                    if (aNivelMedicionesTitulo5.Count > 0 || aNMInnerLineaLinea5.Count > 0)
                                                                    {
                                                                        aNVTitulo5.Add(tt4);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Depth-3 work unit. The steps match the depth-4
                                                            // branch, but the rows go to MeasurementLines3
                                                            // (dtLineasTotalTitulo3) with tt3's code, parent
                                                            // code and DigitosCantidad.
                                                            lTotalLinea = new decimal(0);
                                                            lTotalTitulo = new decimal(0);
                                                            aNMInnerLineaLinea4.Clear();
                                                            bool lineaValida4 = false;
                                                            // Only this unit's lines are read. Nothing below a
                                                            // work unit is walked.
                                                            BusinessContainer<LineaMedicionProduccion> aNivelMedicionesLinea4 = getLineasMedicion(tt3);
                                                            foreach (LineaMedicionProduccion medicion in aNivelMedicionesLinea4)
                                                            {
                                                                if (medicion.Cantidad != new decimal(0))
                                                                {
                                                                    lineaValida4 = true;
                                                                    break;
                                                                }
                                                            }
                                                            // Units whose quantities are all zero are dropped,
                                                            // which also keeps aNMInnerLineaLinea4 empty for the
                                                            // keep test after this branch.
                                                            if (lineaValida4)
                                                            {
                                                                aNMInnerLineaLinea4.AddRange(aNivelMedicionesLinea4);

                                                                foreach (LineaMedicionProduccion medicion in aNMInnerLineaLinea4)
                                                                {
                                                                    // Rounded with tt3's own digit count, so sibling
                                                                    // units with different precision sum differently.
                                                                    decimal cantidad4 = Math.Round(medicion.Cantidad, tt3.ElementoPresupuesto.DigitosCantidad);
                                                                    lTotalTitulo += cantidad4;
                                                                    lTotalLinea += cantidad4;
                                                                    switch (medicion.Descripcion)
                                                                    {
                                                                        case "#+":
                                                                            // The key is tt3.Codigo plus tt3.Padre.Codigo, and
                                                                            // U3_L3 matches it against WorkUnitCode in
                                                                            // WorkUnits3.
                                                                            dtLineasTotalTitulo3.Rows.Add(new object[] { tt3.Codigo + tt3.Padre.Codigo,
                                                                                                                                          medicion.Descripcion,
                                                                                                                                      medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      lTotalLinea.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                            // Starts a fresh partial sum after this "#+" marker.
                                                                            lTotalLinea = new decimal(0);
                                                                            break;
                                                                        case "#++":
                                                                            // Shows the running total of every rounded quantity
                                                                            // of tt3 so far.
                                                                            dtLineasTotalTitulo3.Rows.Add(new object[] { tt3.Codigo + tt3.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                                                                                                      medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      lTotalTitulo.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                            break;
                                                                        default:
                                                                            dtLineasTotalTitulo3.Rows.Add(new object[] { tt3.Codigo + tt3.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                                                                                                      medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.SubTotal.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // The depth-3 node is kept when any depth-4 node has
                                                        // been kept anywhere so far, or when the last
                                                        // depth-3 work unit had lines.
                                                        if (aNVTitulo5.Count > 0 || aNMInnerLineaLinea4.Count > 0)
                                                        {
                                                            aNVTitulo4.Add(tt3);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Depth-2 work unit. Its rows go to
                                                // MeasurementLines2 (dtLineasTotalTitulo4) and join
                                                // WorkUnits2 through U2_L2.
                                                lTotalLinea = new decimal(0);
                                                lTotalTitulo = new decimal(0);
                                                aNMInnerLineaLinea3.Clear();
                                                bool lineaValida3 = false;
                                                BusinessContainer<LineaMedicionProduccion> aNivelMedicionesLinea3 = getLineasMedicion(tt2);
                                                foreach (LineaMedicionProduccion medicion in aNivelMedicionesLinea3)
                                                {
                                                    if (medicion.Cantidad != new decimal(0))
                                                    {
                                                        lineaValida3 = true;
                                                        break;
                                                    }
                                                }
                                                // Only units with at least one non-zero quantity
                                                // print lines.
                                                if (lineaValida3)
                                                {
                                                    aNMInnerLineaLinea3.AddRange(aNivelMedicionesLinea3);

                                                    foreach (LineaMedicionProduccion medicion in aNMInnerLineaLinea3)
                                                    {
                                                        // Rounded to tt2's DigitosCantidad before it is
                                                        // added to both sums.
                                                        decimal cantidad3 = Math.Round(medicion.Cantidad, tt2.ElementoPresupuesto.DigitosCantidad);
                                                        lTotalTitulo += cantidad3;
                                                        lTotalLinea += cantidad3;
                                                        switch (medicion.Descripcion)
                                                        {
                                                            case "#+":
                                                                // "#+" marker at depth 2. It shows the partial sum
                                                                // including its own quantity, and the reset follows.
                                                                dtLineasTotalTitulo4.Rows.Add(new object[] { tt2.Codigo + tt2.Padre.Codigo,
                                                                                                                                          medicion.Descripcion,
                                                                                                                                      medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      lTotalLinea.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                lTotalLinea = new decimal(0);
                                                                break;
                                                            case "#++":
                                                                // "#++" marker at depth 2. It shows the unit's total
                                                                // so far without resetting anything.
                                                                dtLineasTotalTitulo4.Rows.Add(new object[] { tt2.Codigo + tt2.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                                                                                                      medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                     lTotalTitulo.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                break;
                                                            default:
                                                                dtLineasTotalTitulo4.Rows.Add(new object[] { tt2.Codigo + tt2.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                                                                                                      medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                                                      medicion.SubTotal.ToString(sFormatCantidad, ciCulturaDestino)});
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            // The depth-2 node is kept when aNVTitulo4 already
                                            // holds any node or when the last depth-2 work unit
                                            // had lines. Both lists accumulate across branches.
                                            if (aNVTitulo4.Count > 0 || aNMInnerLineaLinea3.Count > 0)
                                            {
                                                aNVTitulo3.Add(tt2);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Depth-1 work unit. Its rows go to MeasurementLines1
                                    // (dtLineasTotalTitulo5) and join WorkUnits1 through U1_L1.
                                    lTotalLinea = new decimal(0);
                                    lTotalTitulo = new decimal(0);
                                    aNMInnerLineaLinea2.Clear();
                                    bool lineaValida2 = false;
                                    BusinessContainer<LineaMedicionProduccion> aNivelMedicionesLinea2 = getLineasMedicion(tt1);
                                    foreach (LineaMedicionProduccion medicion in aNivelMedicionesLinea2)
                                    {
                                        if (medicion.Cantidad != new decimal(0))
                                        {
                                            lineaValida2 = true;
                                            break;
                                        }
                                    }
                                    // A unit with no lines or only zero quantities leaves
                                    // aNMInnerLineaLinea2 empty.
                                    if (lineaValida2)
                                    {
                                        aNMInnerLineaLinea2.AddRange(aNivelMedicionesLinea2);

                                        foreach (LineaMedicionProduccion medicion in aNMInnerLineaLinea2)
                                        {
                                            // Rounded to tt1's DigitosCantidad before it is added
                                            // to both sums.
                                            decimal cantidad2 = Math.Round(medicion.Cantidad, tt1.ElementoPresupuesto.DigitosCantidad);
                                            lTotalTitulo += cantidad2;
                                            lTotalLinea += cantidad2;
                                            switch (medicion.Descripcion)
                                            {
                                                case "#+":
                                                    // The key is tt1.Codigo followed by
                                                    // tt1.Padre.Codigo, the same pattern as every other
                                                    // depth.
                                                    dtLineasTotalTitulo5.Rows.Add(new object[] { tt1.Codigo + tt1.Padre.Codigo,
                                                                                                                                          medicion.Descripcion,
                                                                                                   medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   lTotalLinea.ToString(sFormatCantidad, ciCulturaDestino)});
                                                    lTotalLinea = new decimal(0);
                                                    break;
                                                case "#++":
                                                    // "#++" marker showing the running total for tt1.
                                                    dtLineasTotalTitulo5.Rows.Add(new object[] { tt1.Codigo + tt1.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                                                                   medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   lTotalTitulo.ToString(sFormatCantidad, ciCulturaDestino)});
                                                    break;
                                                default:
                                                    dtLineasTotalTitulo5.Rows.Add(new object[] { tt1.Codigo + tt1.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                                                                   medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                                                                   medicion.SubTotal.ToString(sFormatCantidad, ciCulturaDestino)});
                                                    break;
                                            }
                                        }
                                    }
                                }
                                // The depth-1 node is added to aNVTitulo2, which feeds Chapters1
                                // and WorkUnits1.
                                if (aNVTitulo3.Count > 0 || aNMInnerLineaLinea2.Count > 0)
                                {
                                    aNVTitulo2.Add(tt1);
                                }
                            }
                        }
                    }
                }


                // Cost totals use their own digit count, separate from quantities. For example, 2
                // digits gives "N2", so 1250.5 prints as "1,250.50" with "," thousands and "."
                // decimals.
                string formatTotalCoste = "N" + getInstance().getDecimalesCalculoCostoPresupuesto(sCodigoObra, sCodTipoPres).ToString();
                // Writes the root-chapter cost sum into the first header row's OverallTotal
                // column.
                dtEncabezado.Rows[0]["OverallTotal"] = lTotalPresupuesto.ToString(formatTotalCoste, ciCulturaDestino);


                //Titulo 1
                foreach (NodoMedicionProduccion tt5 in aNivelMedicionesTitulo5)
                {
                    // Depth-5 pass over the nodes gathered under depth-4 chapters. The same zero
                    // test, rounding and marker rules apply, and the rows go to MeasurementLines5
                    // (dtLineasTotalTitulo1).
                    lTotalLinea = new decimal(0);
                    lTotalTitulo = new decimal(0);
                    aNMInnerLineaLinea1.Clear();
                    bool lineaValida = false;
                    // Lines are read for every gathered node, whatever its type. A node with no
                    // lines or only zero quantities adds no rows.
                    BusinessContainer<LineaMedicionProduccion> aNivelMedicionesLinea1 = getLineasMedicion(tt5);
                    foreach (LineaMedicionProduccion medicion in aNivelMedicionesLinea1)
                    {
                        if (medicion.Cantidad != new decimal(0))
                        {
                            lineaValida = true;
                            break;
                        }
                    }

                    if (lineaValida)
                    {
                        aNMInnerLineaLinea1.AddRange(aNivelMedicionesLinea1);

                        foreach (LineaMedicionProduccion medicion in aNMInnerLineaLinea1)
                        {
                            // Rounded to the depth-5 node's own DigitosCantidad.
                            decimal cantidad1 = Math.Round(medicion.Cantidad, tt5.ElementoPresupuesto.DigitosCantidad);
                            lTotalTitulo += cantidad1;
                            lTotalLinea += cantidad1;
                            switch (medicion.Descripcion)
                            {
                                case "#+":
                                    // The key is tt5.Codigo plus tt5.Padre.Codigo, and U5_L5
                                    // matches it against WorkUnitCode in WorkUnits5.
                                    dtLineasTotalTitulo1.Rows.Add(new object[] { tt5.Codigo + tt5.Padre.Codigo,
                                                                                                                                          medicion.Descripcion,
                                                               medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                               lTotalLinea.ToString(sFormatCantidad, ciCulturaDestino)});
                                    lTotalLinea = new decimal(0);
                                    break;
                                case "#++":
                                    // Running total of this depth-5 node's rounded quantities so
                                    // far.
                                    dtLineasTotalTitulo1.Rows.Add(new object[] { tt5.Codigo + tt5.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                               medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                               lTotalTitulo.ToString(sFormatCantidad, ciCulturaDestino)});
                                    break;
                                default:
                                    // Ordinary line showing its SubTotal.
                                    dtLineasTotalTitulo1.Rows.Add(new object[] { tt5.Codigo + tt5.Padre.Codigo,
                                                                                                                                         medicion.Descripcion,
                                                               medicion.Unidades.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Longitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Latitud.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Altura.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.Cantidad.ToString(sFormatCantidad, ciCulturaDestino),
                                                               medicion.SubTotal.ToString(sFormatCantidad, ciCulturaDestino)});
                                    break;
                            }
                        }
                    }
                }


                // Chapters0 takes every root node read, not only the ones that passed the
                // non-work-unit test during the walk.
                DataTable dtCapitulos0 = getCapitulosAsDataTable("Chapters0", aCapitulosRaiz, ciCulturaDestino, true);//No permitiremos capıtulos deshabilitados
                // The same kept container feeds both the ChaptersN table and the matching
                // WorkUnitsN table.
                DataTable dtCapitulos1 = getCapitulosAsDataTable("Chapters1", aNVTitulo2, ciCulturaDestino, true);
                DataTable dtUdObra1 = getUnidadesObraAsDataTable("WorkUnits1", aNVTitulo2, iNivelPlantilla, ciCulturaDestino, true);
                DataTable dtCapitulos2 = getCapitulosAsDataTable("Chapters2", aNVTitulo3, ciCulturaDestino, true);
                DataTable dtUdObra2 = getUnidadesObraAsDataTable("WorkUnits2", aNVTitulo3, iNivelPlantilla, ciCulturaDestino, true);
                DataTable dtCapitulos3 = getCapitulosAsDataTable("Chapters3", aNVTitulo4, ciCulturaDestino, true);
                DataTable dtUdObra3 = getUnidadesObraAsDataTable("WorkUnits3", aNVTitulo4, iNivelPlantilla, ciCulturaDestino, true);
                DataTable dtCapitulos4 = getCapitulosAsDataTable("Chapters4", aNVTitulo5, ciCulturaDestino, true);
                DataTable dtUdObra4 = getUnidadesObraAsDataTable("WorkUnits4", aNVTitulo5, iNivelPlantilla, ciCulturaDestino, true);
                // WorkUnits5 has no matching Chapters5 table. Its rows link only upward to
                // Chapters4 through C4_U5.
                DataTable dtUdObra5 = getUnidadesObraAsDataTable("WorkUnits5", aNivelMedicionesTitulo5, iNivelPlantilla, ciCulturaDestino, true);

                // Each table is added to the DataSet before any relation uses it, because a
                // relation can only join tables that belong to the same DataSet.
                dsEncabezado.Tables.Add(dtCapitulos0);
                dsEncabezado.Tables.Add(dtCapitulos1);
                dsEncabezado.Tables.Add(dtCapitulos2);
                dsEncabezado.Tables.Add(dtCapitulos3);
                dsEncabezado.Tables.Add(dtCapitulos4);
                dsEncabezado.Tables.Add(dtUdObra1);
                dsEncabezado.Tables.Add(dtUdObra2);
                dsEncabezado.Tables.Add(dtUdObra3);
                dsEncabezado.Tables.Add(dtUdObra4);
                dsEncabezado.Tables.Add(dtUdObra5);
                // The five line tables are always filled but only included when the template level
                // is above 2. Lower levels print chapters and work units without their measurement
                // lines.
                if (iNivelPlantilla > 2)
                {
                    dsEncabezado.Tables.Add(dtLineasTotalTitulo5);
                    dsEncabezado.Tables.Add(dtLineasTotalTitulo4);
                    dsEncabezado.Tables.Add(dtLineasTotalTitulo3);
                    dsEncabezado.Tables.Add(dtLineasTotalTitulo2);
                    dsEncabezado.Tables.Add(dtLineasTotalTitulo1);
                }

                // createConstraints is false, so no unique or foreign-key constraints are created.
                // Repeated codes or child rows without a parent do not throw.
                dsEncabezado.Relations.Add("C0_U1", dtCapitulos0.Columns["ChapterCode"], dtUdObra1.Columns["WorkUnitParent"], false);
                if (iNivelPlantilla > 2)
                {
                    // This must stay inside the same level test as the table additions. Otherwise
                    // the relation would reference a table missing from the DataSet.
                    dsEncabezado.Relations.Add("U1_L1", dtUdObra1.Columns["WorkUnitCode"], dtLineasTotalTitulo5.Columns["MeasurementLineCode"], false);
                }
                // Chapter tables chain from Chapters0 down to Chapters4 by ChapterCode and
                // ChapterParent. Each chapter level also owns the work-unit table one level below
                // it.
                dsEncabezado.Relations.Add("C0_C1", dtCapitulos0.Columns["ChapterCode"], dtCapitulos1.Columns["ChapterParent"], false);
                dsEncabezado.Relations.Add("C1_U2", dtCapitulos1.Columns["ChapterCode"], dtUdObra2.Columns["WorkUnitParent"], false);
                if (iNivelPlantilla > 2)
                {
                    dsEncabezado.Relations.Add("U2_L2", dtUdObra2.Columns["WorkUnitCode"], dtLineasTotalTitulo4.Columns["MeasurementLineCode"], false);
                }
                dsEncabezado.Relations.Add("C1_C2", dtCapitulos1.Columns["ChapterCode"], dtCapitulos2.Columns["ChapterParent"], false);
                dsEncabezado.Relations.Add("C2_U3", dtCapitulos2.Columns["ChapterCode"], dtUdObra3.Columns["WorkUnitParent"], false);
                if (iNivelPlantilla > 2)
                {
                    dsEncabezado.Relations.Add("U3_L3", dtUdObra3.Columns["WorkUnitCode"], dtLineasTotalTitulo3.Columns["MeasurementLineCode"], false);
                }
                dsEncabezado.Relations.Add("C2_C3", dtCapitulos2.Columns["ChapterCode"], dtCapitulos3.Columns["ChapterParent"], false);
                dsEncabezado.Relations.Add("C3_U4", dtCapitulos3.Columns["ChapterCode"], dtUdObra4.Columns["WorkUnitParent"], false);
                if (iNivelPlantilla > 2)
                {
                    dsEncabezado.Relations.Add("U4_L4", dtUdObra4.Columns["WorkUnitCode"], dtLineasTotalTitulo2.Columns["MeasurementLineCode"], false);
                }
                dsEncabezado.Relations.Add("C3_C4", dtCapitulos3.Columns["ChapterCode"], dtCapitulos4.Columns["ChapterParent"], false);
                // Final level. Depth-4 chapters own the depth-5 work units gathered after the
                // walk.
                dsEncabezado.Relations.Add("C4_U5", dtCapitulos4.Columns["ChapterCode"], dtUdObra5.Columns["WorkUnitParent"], false);
                if (iNivelPlantilla > 2)
                {
                    // Depth-5 lines join their work units by the code-plus-parent-code key built
                    // in the depth-5 pass.
                    dsEncabezado.Relations.Add("U5_L5", dtUdObra5.Columns["WorkUnitCode"], dtLineasTotalTitulo1.Columns["MeasurementLineCode"], false);
                }

                // The header table with MeasurementDate and OverallTotal, plus the related
                // DataSet, are handed to ImprimirBC, whose result is returned.
                return ImprimirBC(sUsuario, sOrigen, sCodigoObra, objPlantilla, dtEncabezado, dsEncabezado);
            }
            catch (Aspose.Words.UnsupportedFileFormatException ex)
            {
                // A template that Aspose.Words cannot open surfaces as an OrathorException with a
                // fixed template-format message and the original exception as inner exception.
                throw new OrathorException("Error en el formato de la plantilla", ex);
            }
            catch (PersistenceException ex)
            {
                // Data-layer failures keep their message, wrapped in OrathorException.
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                // An OrathorException from deeper calls is wrapped again with the same message, so
                // callers receive one OrathorException whose inner exception is the original.
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion
    }
}
