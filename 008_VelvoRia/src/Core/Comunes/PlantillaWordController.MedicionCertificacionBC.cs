/*
 * Builds the data behind a printed measurement certification with prices: a one-row header table
 * and a DataSet of detail tables. ImprimirMedicionCertificacionConPreciosBC passes both, with the
 * Word template, to ImprimirBC. Numbers and dates are turned into strings first, using a
 * CultureInfo built from the destination culture's separators and date pattern. Level-5 templates
 * get a flat summary with tax figures, chapter totals and a final-page concept list. Every other
 * template gets a walk over up to five levels of budget nodes; only branches that reach a work
 * unit with measured lines are kept. The walk fills per-level chapter, work-unit and
 * measurement-line tables and links them through DataSet relations named by level.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Globalization;

using VelvoRia.Core.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra;

using Aspose.Words;
using VelvoRia.Core.PresupuestosObra.Obras;

namespace VelvoRia.Core.Comunes
{
    partial class PlantillaWordController : BaseController
    { 


                #region ImprimirMedicionCertificacionConPreciosBC
                /// <summary>
                /// Returns whatever ImprimirBC returns for the filled header and dataset; sUsuario
                /// and sOrigen are only passed through to it. iCodigoCertificacion selects the
                /// certification, and dtFecha is passed to the node reads and printed as the
                /// measurement date. objPlantilla.Tipo decides the branch taken and, on the tree
                /// branch, whether measurement-line tables and their relations are included.
                /// </summary>
                public String ImprimirMedicionCertificacionConPreciosBC(string sUsuario, string sOrigen, string sCodigoObra, string sCodTipoPres,
                                     int iCodigoCertificacion, DateTime dtFecha, PlantillaWord objPlantilla, CulturaInfo culturaDestino)
                {
                    // Only UnsupportedFileFormatException, PersistenceException and
                    // OrathorException are caught and rewrapped below; any other exception raised
                    // while building the tables propagates unchanged to the caller.
                    try
                    {
                        // culturaOracle starts from the destination culture code and then has its
                        // decimal separator, group separator and short date pattern replaced. This
                        // works because a CultureInfo created with new is not read-only. Example:
                        // ',' as decimal and '.' as group separator turn 1234.5 under "N2" into
                        // "1.234,50".
                        CultureInfo culturaOracle = new CultureInfo(culturaDestino.CodigoCultura);
                        culturaOracle.NumberFormat.NumberDecimalSeparator = culturaDestino.SeparadorDecimales;
                        culturaOracle.NumberFormat.NumberGroupSeparator = culturaDestino.SeparadorMiles;
                        // This pattern is what the "d" format uses for MeasurementDate in both
                        // branches, so the printed date follows FormatoFecha rather than the
                        // culture code's own default.
                        culturaOracle.DateTimeFormat.ShortDatePattern = culturaDestino.FormatoFecha;


                        // Running quantity subtotals for the measurement-line tables, shared by
                        // all five depths. Each work unit resets both to zero before its lines, so
                        // one unit's lines must be processed in a single pass before the next unit
                        // starts.
                        decimal totalIntermedioCorteUnd = 0;
                        decimal totalIntermedioNoCorteUnd = 0;
                        // Header table for the template; its first row receives every single-value
                        // field set below. Both branches write Rows[0]["OverallTotal"] without
                        // adding that column, so it must already exist in the table this call
                        // returns.
                        DataTable dtEncabezado = this.getDataTableEncabezadoBC(sCodigoObra, sCodTipoPres);
                        DataSet dataset = new DataSet();
                        // getNivelPlantilla maps the template type to a level; only the value 5 is
                        // handled specially here, and every other value takes the tree branch.
                        int nivelPlantilla = getNivelPlantilla(objPlantilla.Tipo);


                        // Level 5: a summary print with tax figures, a chapter table and a final
                        // page. It has no per-depth breakdown and defines no relations.
                        if (nivelPlantilla == 5)
                        {
                            String formatoDecimalesNMPresupuesto;

                            // Format string such as "N2", built from the budget's sale-calculation
                            // decimals. Every money amount in this branch is formatted with it and
                            // culturaOracle.
                            formatoDecimalesNMPresupuesto = "N" + getInstance().getDecimalesCalculoVentaPresupuesto(sCodigoObra, sCodTipoPres).ToString();

                            // Only the MeasurementDate column is guarded by this check. The
                            // Rows[0] writes that follow are not, so this branch relies on
                            // getDataTableEncabezadoBC returning at least one row.
                            if (dtEncabezado.Rows.Count > 0)
                            {
                                dtEncabezado.Columns.Add(new DataColumn("MeasurementDate", typeof(String)));
                                // A date equal to new DateTime(1, 1, 1), which is the default
                                // DateTime value, prints as an empty string. Any other date is
                                // formatted with culturaOracle's short date pattern.
                                dtEncabezado.Rows[0]["MeasurementDate"] = dtFecha.Equals(new DateTime(1, 1, 1)) ? string.Empty : dtFecha.ToString("d", culturaOracle);
                            }
                            // The added header fields are String columns because every value
                            // stored in them below is already formatted text, except the codes,
                            // which DataTable converts on assignment.
                            dtEncabezado.Columns.Add(new DataColumn("MeasurementCode", typeof(String)));
                            dtEncabezado.Columns.Add(new DataColumn("PreviousMesurementNumber", typeof(String)));
                            dtEncabezado.Columns.Add(new DataColumn("TaxConcept", typeof(String)));
                            dtEncabezado.Columns.Add(new DataColumn("TaxableBase", typeof(String)));
                            dtEncabezado.Columns.Add(new DataColumn("TaxCode", typeof(String)));
                            dtEncabezado.Columns.Add(new DataColumn("TaxAmount", typeof(String)));
                            dtEncabezado.Columns.Add(new DataColumn("CertificationTotal", typeof(String)));

                            // Reads the certification's own header record. It supplies the code,
                            // tax concept, taxable base, tax percentage and tax amount placed in
                            // the header row.
                            MedicionCertificacion medCert = getInstance().readMedicionCertificacionCabecera(sCodigoObra, sCodTipoPres, iCodigoCertificacion);
                            // The previous certification is looked up from this certification's
                            // date and code. Its Codigo is read directly on the next writes, so
                            // the lookup must return an object even when no earlier certification
                            // exists.
                            MedicionCertificacion medCertAnterior = getInstance().getAnteriorMedicionCertificacion(sCodigoObra, sCodTipoPres, medCert.Fecha, iCodigoCertificacion);
                            dtEncabezado.Rows[0]["MeasurementCode"] = medCert.Codigo;
                            dtEncabezado.Rows[0]["PreviousMesurementNumber"] = medCertAnterior.Codigo;
                            // TaxConcept holds the IVA value of the certification header as it is;
                            // it is the only tax field not passed through a number format.
                            dtEncabezado.Rows[0]["TaxConcept"] = medCert.IVA;
                            // Taxable base and tax amount are both printed with the
                            // sale-calculation precision, so a base of 1000 with two decimals
                            // shows as "1.000,00" under ',' decimals and '.' grouping.
                            dtEncabezado.Rows[0]["TaxableBase"] = medCert.ImporteIVABase.ToString(formatoDecimalesNMPresupuesto, culturaOracle);
                            // The percentage is converted with the thread's current culture and no
                            // format string, not with culturaOracle, and then suffixed with "%".
                            dtEncabezado.Rows[0]["TaxCode"] = medCert.PorcentajeIVA.ToString() + "%";
                            dtEncabezado.Rows[0]["TaxAmount"] = medCert.IVATotal.ToString(formatoDecimalesNMPresupuesto, culturaOracle);

                            // Certification total is taxable base plus tax amount. Example: base
                            // 1000 and tax 210 give 1210, printed as "1.210,00" with "N2", ','
                            // decimals and '.' grouping.
                            decimal TotalMedicionCertificacionBase = medCert.ImporteIVABase + medCert.IVATotal;
                            dtEncabezado.Rows[0]["CertificationTotal"] = TotalMedicionCertificacionBase.ToString(formatoDecimalesNMPresupuesto, culturaOracle);


                            BusinessContainer<NodoMedicionCertificacion> nmpColl;
                            // Nodes of this certification on dtFecha. In this branch every
                            // returned node counts toward the totals; unlike the tree branch,
                            // there is no filter on node type.
                            nmpColl = getInstance().readNodosMedicionesCertificacion(sCodigoObra, sCodTipoPres, iCodigoCertificacion, dtFecha);
                            decimal totalCert = 0;
                            decimal totalCertAnt = 0;
                            // TotalAOrigen and TotalAOrigenAnterior are summed independently.
                            // Example: two nodes with 500 and 300 to origin, and 200 and 100
                            // previously, give OverallTotal 800 and PreviousCertificationTotal
                            // 300.
                            foreach (NodoMedicionCertificacion nmp in nmpColl)
                            {
                                totalCert += nmp.TotalAOrigen;
                                totalCertAnt += nmp.TotalAOrigenAnterior;
                            }
                            // Writes into the pre-existing OverallTotal column, while
                            // PreviousCertificationTotal is created just after, on the following
                            // line.
                            dtEncabezado.Rows[0]["OverallTotal"] = totalCert.ToString(formatoDecimalesNMPresupuesto, culturaOracle);
                            dtEncabezado.Columns.Add(new DataColumn("PreviousCertificationTotal", typeof(String)));
                            dtEncabezado.Rows[0]["PreviousCertificationTotal"] = totalCertAnt.ToString(formatoDecimalesNMPresupuesto, culturaOracle);



                            // Chapters0 is built by the final-page variant of the chapter helper
                            // from the same node collection that produced the totals.
                            DataTable dtCapitulos0 = this.getCapitulosAsDataTableHojaFinal("Chapters0", nmpColl, culturaOracle, true);
                            // Each final-page entry becomes one Concept/Amount row, in the order
                            // the container yields them, with the amount formatted like the other
                            // money fields.
                            BusinessContainer<HojaFinalCertificacion> hfcColl = this.getInstance().readHojaFinalCertificacion(sCodigoObra, sCodTipoPres, iCodigoCertificacion);
                            // The FinalPage columns are created without a type, which DataColumn
                            // treats as String by default.
                            DataTable dtHojaFinal = new DataTable("FinalPage");
                            dtHojaFinal.Columns.Add(new DataColumn("Concept"));
                            dtHojaFinal.Columns.Add(new DataColumn("Amount"));
                            foreach (HojaFinalCertificacion h in hfcColl)
                            {
                                dtHojaFinal.Rows.Add(new Object[] { h.Literal, h.Total.ToString(formatoDecimalesNMPresupuesto, culturaOracle) });
                            }
                            // Only these two tables go into the dataset for level 5, so a level-5
                            // template can draw only on the header, Chapters0 and FinalPage.
                            dataset.Tables.Add(dtCapitulos0);
                            dataset.Tables.Add(dtHojaFinal);
                        }
                        else
                        {
                            // Tree branch: the header gets the date and the requested
                            // certification number, both only when a header row exists.
                            if (dtEncabezado.Rows.Count > 0)
                            {
                                dtEncabezado.Columns.Add(new DataColumn("MeasurementDate", typeof(String)));
                                dtEncabezado.Rows[0]["MeasurementDate"] = dtFecha.Equals(new DateTime(1, 1, 1)) ? string.Empty : dtFecha.ToString("d", culturaOracle);
                                dtEncabezado.Columns.Add(new DataColumn("MeasurementCode", typeof(String)));
                                // Unlike the level-5 branch, MeasurementCode here is the requested
                                // certification number turned into text, not a code read from the
                                // certification header.
                                dtEncabezado.Rows[0]["MeasurementCode"] = iCodigoCertificacion.ToString();
                            }

                            // A fresh node whose budget element is the budget root for this work
                            // and budget type.
                            NodoMedicionCertificacion nmpPadre = null;
                            nmpPadre = this.getInstance().createNodoMedicionCertificacion();
                            nmpPadre.ElementoPresupuesto = this.getInstance().createNodoPresupuestoRaiz(sCodigoObra, sCodTipoPres);
                            BusinessContainer<NodoMedicionCertificacion> nmpColl = this.getInstance().readNodosMedicionesCertificacion(sCodigoObra, sCodTipoPres, iCodigoCertificacion, dtFecha);
                            // Every top-level node's budget element is given the root element as
                            // parent. This way all first-level nodes share one parent element
                            // before any table is built from them.
                            foreach (NodoMedicionCertificacion nmp in nmpColl)
                            {
                                nmp.ElementoPresupuesto.Padre = nmpPadre.ElementoPresupuesto;
                            }


                            // capitulosCollN collects the nodes kept at depth N: depth 1 is the
                            // children of the top-level nodes, and depth 5 the children of depth-4
                            // chapters. These collections only grow, and the count snapshots taken
                            // before each node rely on that.
                            BusinessContainer<NodoMedicionCertificacion> capitulosColl1 = new BusinessContainer<NodoMedicionCertificacion>();
                            // lineasCollN buffers the lines of the work unit just processed at
                            // depth N. A non-empty buffer is what marks that unit as worth
                            // keeping.
                            BusinessContainer<LineaMedicionCertificacion> lineasColl1 = null;
                            BusinessContainer<NodoMedicionCertificacion> capitulosColl2 = new BusinessContainer<NodoMedicionCertificacion>();
                            BusinessContainer<LineaMedicionCertificacion> lineasColl2 = null;
                            BusinessContainer<NodoMedicionCertificacion> capitulosColl3 = new BusinessContainer<NodoMedicionCertificacion>();
                            BusinessContainer<LineaMedicionCertificacion> lineasColl3 = null;
                            BusinessContainer<NodoMedicionCertificacion> capitulosColl4 = new BusinessContainer<NodoMedicionCertificacion>();
                            BusinessContainer<LineaMedicionCertificacion> lineasColl4 = null;
                            BusinessContainer<NodoMedicionCertificacion> capitulosColl5 = new BusinessContainer<NodoMedicionCertificacion>();
                            BusinessContainer<LineaMedicionCertificacion> lineasColl5 = null;
                            // nodosColl1CN holds the children read for the current node one level
                            // up, which are the depth-N nodes being iterated. Each read overwrites
                            // it.
                            BusinessContainer<NodoMedicionCertificacion> nodosColl1C1 = null;
                            BusinessContainer<NodoMedicionCertificacion> nodosColl1C2 = null;
                            BusinessContainer<NodoMedicionCertificacion> nodosColl1C3 = null;
                            BusinessContainer<NodoMedicionCertificacion> nodosColl1C4 = null;


                            // One measurement-line table per depth. All five are filled during the
                            // walk, but only the two line-bearing template types add them to the
                            // dataset. Rows are added positionally, so the eight values per row
                            // must follow the column order getDataTableLineasMedicion defines.
                            DataTable dtLineas1 = this.getDataTableLineasMedicion("MeasurementLines1", true);
                            DataTable dtLineas2 = this.getDataTableLineasMedicion("MeasurementLines2", true);
                            DataTable dtLineas3 = this.getDataTableLineasMedicion("MeasurementLines3", true);
                            DataTable dtLineas4 = this.getDataTableLineasMedicion("MeasurementLines4", true);
                            DataTable dtLineas5 = this.getDataTableLineasMedicion("MeasurementLines5", true);


                            // Every buffer is cleared at the start of each iteration at its depth,
                            // so one container per depth is reused for every node there.
                            lineasColl1 = new BusinessContainer<LineaMedicionCertificacion>();
                            lineasColl2 = new BusinessContainer<LineaMedicionCertificacion>();
                            lineasColl3 = new BusinessContainer<LineaMedicionCertificacion>();
                            lineasColl4 = new BusinessContainer<LineaMedicionCertificacion>();
                            lineasColl5 = new BusinessContainer<LineaMedicionCertificacion>();

                            // These starting containers are replaced by the result of
                            // readNodosMedicionesCertificacion before they are ever iterated.
                            nodosColl1C1 = new BusinessContainer<NodoMedicionCertificacion>();
                            nodosColl1C2 = new BusinessContainer<NodoMedicionCertificacion>();
                            nodosColl1C3 = new BusinessContainer<NodoMedicionCertificacion>();
                            nodosColl1C4 = new BusinessContainer<NodoMedicionCertificacion>();

                            // Quantity format for depths 1 to 4 of the line tables. Example: 3
                            // decimals give "N3", so 12.5 prints as "12,500" with a ',' decimal
                            // separator.
                            int NumDigitosCantidad = getInstance().getDecimalesCantidadPresupuesto(sCodigoObra, sCodTipoPres);
                            String formatoDecimalesCantidadPresupuesto = "N" + NumDigitosCantidad.ToString();

                            // Sum of TotalAOrigen over top-level chapter nodes only. Top-level
                            // nodes that are work units or contracted breakdowns add nothing here
                            // and are not walked.
                            decimal TotalCertificar = 0;
                            foreach (NodoMedicionCertificacion nmp in nmpColl)
                            {
                                // A node counts as a chapter when its type is neither
                                // Unidad_de_Obra nor DescomposicionContratada. The same test
                                // separates chapters from measurable units at every depth below.
                                if ((nmp.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_Obra) && nmp.ElementoPresupuesto.TipoNodo != TipoNodoPres.DescomposicionContratada)
                                {
                                    TotalCertificar += nmp.TotalAOrigen;
                                    // Children are read one node at a time. A null result is
                                    // skipped, so a chapter whose children cannot be read
                                    // contributes no kept nodes and is not itself kept.
                                    nodosColl1C1 = this.getInstance().readNodosMedicionesCertificacion(nmp);
                                    if (nodosColl1C1 != null)
                                    {
                                        foreach (NodoMedicionCertificacion nmpChapter1 in nodosColl1C1)
                                        {
                                            // Snapshot of the depth-2 count before this depth-1
                                            // node. Comparing it after the node's subtree tells
                                            // whether any descendant was kept. Example: 4 before
                                            // and 6 after means two depth-2 nodes were kept, so
                                            // this node is kept too.
                                            int numCapitulos2 = capitulosColl2.Count;
                                            // Cleared first so lines left from the previous
                                            // depth-1 unit cannot make this node look measured;
                                            // for a chapter it then stays empty.
                                            lineasColl1.Clear();
                                            if ((nmpChapter1.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_Obra) && nmpChapter1.ElementoPresupuesto.TipoNodo != TipoNodoPres.DescomposicionContratada)
                                            {
                                                // Depth 2 repeats the depth-1 pattern one level
                                                // down, with its own snapshot of the depth-3 count
                                                // and its own line buffer.
                                                nodosColl1C2 = this.getInstance().readNodosMedicionesCertificacion(nmpChapter1);
                                                if (nodosColl1C2 != null)
                                                {
                                                    foreach (NodoMedicionCertificacion nmpChapter2 in nodosColl1C2)
                                                    {
                                                        int numCapitulos3 = capitulosColl3.Count;
                                                        lineasColl2.Clear();
                                                        if ((nmpChapter2.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_Obra) && nmpChapter2.ElementoPresupuesto.TipoNodo != TipoNodoPres.DescomposicionContratada)
                                                        {
                                                            // Depth 3 follows the same pattern; its work units
                                                            // round each quantity before summing, unlike depths
                                                            // 1 and 2.
                                                            nodosColl1C3 = this.getInstance().readNodosMedicionesCertificacion(nmpChapter2);
                                                            if (nodosColl1C3 != null)
                                                            {
                                                                foreach (NodoMedicionCertificacion nmpChapter3 in nodosColl1C3)
                                                                {
                                                                    int numCapitulos4 = capitulosColl4.Count;
                                                                    lineasColl3.Clear();
                                                                    if ((nmpChapter3.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_Obra) && nmpChapter3.ElementoPresupuesto.TipoNodo != TipoNodoPres.DescomposicionContratada)
                                                                    {
                                                                        // Depth 4 is the deepest level examined node by
                                                                        // node; chapters found here only hand their children
                                                                        // on to capitulosColl5.
                                                                        nodosColl1C4 = this.getInstance().readNodosMedicionesCertificacion(nmpChapter3);
                                                                        if (nodosColl1C4 != null)
                                                                        {
                                                                            foreach (NodoMedicionCertificacion nmpChapter4 in nodosColl1C4)
                                                                            {
                                                                                int numCapitulos5 = capitulosColl5.Count;
                                                                                lineasColl4.Clear();

                                                                                // A depth-4 chapter adds all its children to
                                                                                // capitulosColl5, with no filter on type or measured
                                                                                // lines. Those children get their lines only in the
                                                                                // pass after the walk.
                                                                                if ((nmpChapter4.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_Obra) && nmpChapter4.ElementoPresupuesto.TipoNodo != TipoNodoPres.DescomposicionContratada)
                                                                                {
                                                                                    BusinessContainer<NodoMedicionCertificacion> nodosColl = getInstance().readNodosMedicionesCertificacion(nmpChapter4);
                                                                                    if (nodosColl != null)
                                                                                    {
                                                                                        // Any non-empty child list makes capitulosColl5
                                                                                        // grow, and that alone keeps this depth-4 chapter; a
                                                                                        // null or empty list leaves it out.
                                                                                        capitulosColl5.AddRange(nodosColl);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Depth-4 work unit: both subtotals restart at zero
                                                                                    // so amounts from another unit never carry into this
                                                                                    // unit's rows.
                                                                                    totalIntermedioCorteUnd = 0;
                                                                                    totalIntermedioNoCorteUnd = 0;
                                                                                    lineasColl4.Clear(); ;
                                                                                    // A unit's lines are printed only if at least one
                                                                                    // has a non-zero Cantidad. A unit with no lines, or
                                                                                    // only zero lines, leaves the buffer empty and is
                                                                                    // therefore not kept.
                                                                                    Boolean existenLineasConMedicion = false;

                                                                                    BusinessContainer<LineaMedicionCertificacion> lineasColl = getLineasMedicion(nmpChapter4);
                                                                                    foreach (LineaMedicionCertificacion lineaMedicion in lineasColl)
                                                                                    {
                                                                                        if (lineaMedicion.Cantidad != 0)
                                                                                        {
                                                                                            existenLineasConMedicion = true;
                                                                                            break;
                                                                                        }
                                                                                    }

                                                                                    if (existenLineasConMedicion)
                                                                                    {

                                                                                        // Once one line is non-zero, all lines are copied,
                                                                                        // zero-quantity ones included, and printed in the
                                                                                        // order the container yields them.
                                                                                        lineasColl4.AddRange(lineasColl);

                                                                                        foreach (LineaMedicionCertificacion lineaMedicion in lineasColl4)
                                                                                        {
                                                                                            // At depths 3 and 4 each quantity is rounded to the
                                                                                            // element's DigitosCantidad before it is added, with
                                                                                            // Math.Round's default half-to-even rule. Example:
                                                                                            // 1.005 with 2 digits adds 1.00; the printed
                                                                                            // Cantidad column is not rounded this way.
                                                                                            decimal valorRedondeado = Math.Round(lineaMedicion.Cantidad, nmpChapter4.ElementoPresupuesto.DigitosCantidad);
                                                                                            // Both subtotals include every line, marker lines
                                                                                            // too, before the switch decides what the row's last
                                                                                            // column shows.
                                                                                            totalIntermedioCorteUnd += valorRedondeado;
                                                                                            totalIntermedioNoCorteUnd += valorRedondeado;

                                                                                            // Descripcion acts as a marker. "#+" shows the
                                                                                            // subtotal since the last "#+" and restarts it;
                                                                                            // "#++" shows the running total of the whole unit;
                                                                                            // anything else shows the line's own SubTotal.
                                                                                            // Example: quantities 2, 3, a "#+" line with 0, 4,
                                                                                            // then a "#++" line with 0 print 5 and 9.
                                                                                            switch (lineaMedicion.Descripcion)
                                                                                            {
                                                                                                case "#+":
                                                                                                    // The first column is the node's code joined to its
                                                                                                    // parent's code. Relation U4_L4 matches it against
                                                                                                    // WorkUnitCode of WorkUnits4, so both must be built
                                                                                                    // the same way for lines to nest under their unit.
                                                                                                    dtLineas4.Rows.Add(new Object[] {nmpChapter4.Codigo + nmpChapter4.Padre.Codigo, lineaMedicion.Descripcion,
                                                                                                           lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           totalIntermedioCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                                                    // Only the partial subtotal restarts; the unit total
                                                                                                    // keeps growing for a later "#++" row.
                                                                                                    totalIntermedioCorteUnd = 0;
                                                                                                    break;
                                                                                                // The unit total is never reset inside a unit, so
                                                                                                // several "#++" rows show ever larger cumulative
                                                                                                // values.
                                                                                                case "#++":
                                                                                                    dtLineas4.Rows.Add(new Object[] {nmpChapter4.Codigo + nmpChapter4.Padre.Codigo,lineaMedicion.Descripcion,
                                                                                                    lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                    totalIntermedioNoCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                                                    break;
                                                                                                // Ordinary lines show the SubTotal stored on the
                                                                                                // line, not either running sum.
                                                                                                default:
                                                                                                    dtLineas4.Rows.Add(new Object[] {nmpChapter4.Codigo + nmpChapter4.Padre.Codigo,lineaMedicion.Descripcion,
                                                                                                           lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                                           lineaMedicion.SubTotal.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle) });
                                                                                                    break;
                                                                                            }
                                                                                        }

                                                                                    }
                                                                                }
                                                                                // A depth-4 node is kept if it added depth-5
                                                                                // children (chapter case) or has measured lines
                                                                                // (unit case). For chapters the line buffer is still
                                                                                // empty from the clear at the start of the
                                                                                // iteration.
                                                                                if (capitulosColl5.Count > numCapitulos5 || lineasColl4.Count > 0)
                                                                                {
                                                                                    capitulosColl4.Add(nmpChapter4);
                                                                                }

                                                                            }


                                                                        }


                                                                    }
                                                                    else
                                                                    {
                                                                        // Depth-3 work unit: the same line handling as at
                                                                        // depth 4, writing to dtLineas3 and using
                                                                        // lineasColl3 as the keep signal.
                                                                        totalIntermedioCorteUnd = 0;
                                                                        totalIntermedioNoCorteUnd = 0;
                                                                        lineasColl3.Clear(); ;
                                                                        Boolean existenLineasConMedicion = false;

                                                                        BusinessContainer<LineaMedicionCertificacion> lineasColl = getLineasMedicion(nmpChapter3);
                                                                        foreach (LineaMedicionCertificacion lineaMedicion in lineasColl)
                                                                        {
                                                                            if (lineaMedicion.Cantidad != 0)
                                                                            {
                                                                                existenLineasConMedicion = true;
                                                                                break;
                                                                            }
                                                                        }

                                                                        if (existenLineasConMedicion)
                                                                        {

                                                                            lineasColl3.AddRange(lineasColl);

                                                                            foreach (LineaMedicionCertificacion lineaMedicion in lineasColl3)
                                                                            {
                                                                                // Same rounding as at depth 4, using this depth-3
                                                                                // element's own DigitosCantidad.
                                                                                decimal valorRedondeado = Math.Round(lineaMedicion.Cantidad, nmpChapter3.ElementoPresupuesto.DigitosCantidad);
                                                                                totalIntermedioCorteUnd += valorRedondeado;
                                                                                totalIntermedioNoCorteUnd += valorRedondeado;

                                                                                switch (lineaMedicion.Descripcion)
                                                                                {
                                                                                    // The marker rules are identical at every depth;
                                                                                    // only the target table and the relation its key
                                                                                    // feeds (here U3_L3) differ.
                                                                                    case "#+":
                                                                                        dtLineas3.Rows.Add(new Object[] {nmpChapter3.Codigo + nmpChapter3.Padre.Codigo, lineaMedicion.Descripcion,
                                                                                               lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               totalIntermedioCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                                        totalIntermedioCorteUnd = 0;
                                                                                        break;
                                                                                    case "#++":
                                                                                        dtLineas3.Rows.Add(new Object[] {nmpChapter3.Codigo + nmpChapter3.Padre.Codigo,lineaMedicion.Descripcion,
                                                                                        lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                        totalIntermedioNoCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                                        break;
                                                                                    default:
                                                                                        dtLineas3.Rows.Add(new Object[] {nmpChapter3.Codigo + nmpChapter3.Padre.Codigo,lineaMedicion.Descripcion,
                                                                                               lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                               lineaMedicion.SubTotal.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle) });
                                                                                        break;
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                    // A depth-3 node is kept if depth-4 nodes were kept
                                                                    // under it or it has measured lines.
                                                                    if (capitulosColl4.Count > numCapitulos4 || lineasColl3.Count > 0)
                                                                    {
                                                                        capitulosColl3.Add(nmpChapter3);
                                                                    }

                                                                }




                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Depth-2 work unit; its lines go to dtLineas2 for
                                                            // relation U2_L2.
                                                            totalIntermedioCorteUnd = 0;
                                                            totalIntermedioNoCorteUnd = 0;
                                                            lineasColl2.Clear(); ;
                                                            Boolean existenLineasConMedicion = false;

                                                            BusinessContainer<LineaMedicionCertificacion> lineasColl = getLineasMedicion(nmpChapter2);
                                                            foreach (LineaMedicionCertificacion lineaMedicion in lineasColl)
                                                            {
                                                                if (lineaMedicion.Cantidad != 0)
                                                                {
                                                                    existenLineasConMedicion = true;
                                                                    break;
                                                                }
                                                            }

                                                            if (existenLineasConMedicion)
                                                            {

                                                                lineasColl2.AddRange(lineasColl);

                                                                foreach (LineaMedicionCertificacion lineaMedicion in lineasColl2)
                                                                {
                                                                    // Depths 1 and 2, and the depth-5 pass, add the
                                                                    // quantity as stored without rounding; 1.005 adds
                                                                    // 1.005 here.
                                                                    decimal valorRedondeado = lineaMedicion.Cantidad;
                                                                    totalIntermedioCorteUnd += valorRedondeado;
                                                                    totalIntermedioNoCorteUnd += valorRedondeado;

                                                                    switch (lineaMedicion.Descripcion)
                                                                    {
                                                                        case "#+":
                                                                            dtLineas2.Rows.Add(new Object[] {nmpChapter2.Codigo + nmpChapter2.Padre.Codigo, lineaMedicion.Descripcion,
                                                                                   lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   totalIntermedioCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                            totalIntermedioCorteUnd = 0;
                                                                            break;
                                                                        case "#++":
                                                                            dtLineas2.Rows.Add(new Object[] {nmpChapter2.Codigo + nmpChapter2.Padre.Codigo,lineaMedicion.Descripcion,
                                                                            lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                            totalIntermedioNoCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                            break;
                                                                        default:
                                                                            dtLineas2.Rows.Add(new Object[] {nmpChapter2.Codigo + nmpChapter2.Padre.Codigo,lineaMedicion.Descripcion,
                                                                                   lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                                   lineaMedicion.SubTotal.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle) });
                                                                            break;
                                                                    }
                                                                }

                                                            }
                                                        }
                                                        // A depth-2 node is kept when depth-3 nodes were
                                                        // kept under it or it has measured lines.
                                                        if (capitulosColl3.Count > numCapitulos3 || lineasColl2.Count > 0)
                                                        {
                                                            capitulosColl2.Add(nmpChapter2);
                                                        }

                                                    }




                                                }
                                            }
                                            else
                                            {
                                                // Depth-1 work unit; its lines go to dtLineas1 for
                                                // relation U1_L1.
                                                totalIntermedioCorteUnd = 0;
                                                totalIntermedioNoCorteUnd = 0;
                                                lineasColl1.Clear(); ;
                                                Boolean existenLineasConMedicion = false;

                                                BusinessContainer<LineaMedicionCertificacion> lineasColl = getLineasMedicion(nmpChapter1);
                                                foreach (LineaMedicionCertificacion lineaMedicion in lineasColl)
                                                {
                                                    if (lineaMedicion.Cantidad != 0)
                                                    {
                                                        existenLineasConMedicion = true;
                                                        break;
                                                    }
                                                }

                                                if (existenLineasConMedicion)
                                                {

                                                    lineasColl1.AddRange(lineasColl);

                                                    foreach (LineaMedicionCertificacion lineaMedicion in lineasColl1)
                                                    {
                                                        decimal valorRedondeado = lineaMedicion.Cantidad;
                                                        totalIntermedioCorteUnd += valorRedondeado;
                                                        totalIntermedioNoCorteUnd += valorRedondeado;

                                                        switch (lineaMedicion.Descripcion)
                                                        {
                                                            case "#+":
                                                                dtLineas1.Rows.Add(new Object[] {nmpChapter1.Codigo + nmpChapter1.Padre.Codigo, lineaMedicion.Descripcion,
                                                                       lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       totalIntermedioCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                totalIntermedioCorteUnd = 0;
                                                                break;
                                                            case "#++":
                                                                dtLineas1.Rows.Add(new Object[] {nmpChapter1.Codigo + nmpChapter1.Padre.Codigo,lineaMedicion.Descripcion,
                                                                       lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                totalIntermedioNoCorteUnd.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle)});
                                                                break;
                                                            default:
                                                                dtLineas1.Rows.Add(new Object[] {nmpChapter1.Codigo + nmpChapter1.Padre.Codigo,lineaMedicion.Descripcion,
                                                                       lineaMedicion.Unidades.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Longitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Latitud.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Altura.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.Cantidad.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle),
                                                                       lineaMedicion.SubTotal.ToString(formatoDecimalesCantidadPresupuesto, culturaOracle) });
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            // Kept depth-1 nodes end up in capitulosColl1, the
                                            // source of both Chapters1 and WorkUnits1.
                                            if (capitulosColl2.Count > numCapitulos2 || lineasColl1.Count > 0)
                                            {
                                                capitulosColl1.Add(nmpChapter1);
                                            }

                                        }
                                    }

                                
                                }
                            }

                            // OverallTotal uses the sale-calculation decimals, the same precision
                            // the level-5 branch uses for money, not the quantity decimals.
                            String formatoDecimalesCalculoPresupuesto;
                            formatoDecimalesCalculoPresupuesto = "N" + getInstance().getDecimalesCalculoVentaPresupuesto(sCodigoObra, sCodTipoPres).ToString();
                            // Written after the walk because TotalCertificar is complete only once
                            // every top-level chapter has been visited.
                            dtEncabezado.Rows[0]["OverallTotal"] = TotalCertificar.ToString(formatoDecimalesCalculoPresupuesto, culturaOracle);


                            // Depth-5 nodes are processed only now, in collection order, because
                            // capitulosColl5 is filled while walking depth 4. Every entry, chapter
                            // or unit, has its lines read, and only those with a non-zero quantity
                            // produce rows.
                            foreach (NodoMedicionCertificacion nmpChapter in capitulosColl5)
                            {
                                totalIntermedioCorteUnd = 0;
                                totalIntermedioNoCorteUnd = 0;
                                lineasColl5.Clear(); ;
                                Boolean existenLineasConMedicion = false;

                                BusinessContainer<LineaMedicionCertificacion> lineasColl = getLineasMedicion(nmpChapter);
                                foreach (LineaMedicionCertificacion lineaMedicion in lineasColl)
                                {
                                    if (lineaMedicion.Cantidad != 0)
                                    {
                                        existenLineasConMedicion = true;
                                        break;
                                    }
                                }

                                if (existenLineasConMedicion)
                                {

                                    lineasColl5.AddRange(lineasColl);

                                    foreach (LineaMedicionCertificacion lineaMedicion in lineasColl5)
                                    {
                                        // Unlike depths 3 and 4, the depth-5 sums use the stored
                                        // quantity without rounding to DigitosCantidad.
                                        decimal valorRedondeado = lineaMedicion.Cantidad;
                                        totalIntermedioCorteUnd += valorRedondeado;
                                        totalIntermedioNoCorteUnd += valorRedondeado;

                                        switch (lineaMedicion.Descripcion)
                                        {
                                            case "#+":
                                                // Depth-5 values use "N" with no precision and the
                                                // thread's current culture. Their decimals and
                                                // separators therefore come from that culture, not
                                                // from culturaOracle or the budget's quantity
                                                // decimals.
                                                dtLineas5.Rows.Add(new Object[] {nmpChapter.Codigo + nmpChapter.Padre.Codigo, lineaMedicion.Descripcion,
                                                       lineaMedicion.Unidades.ToString("N"),
                                                       lineaMedicion.Longitud.ToString("N"),
                                                       lineaMedicion.Latitud.ToString("N"),
                                                       lineaMedicion.Altura.ToString("N"),
                                                       lineaMedicion.Cantidad.ToString("N"),
                                                       totalIntermedioCorteUnd.ToString("N")});
                                                totalIntermedioCorteUnd = 0;
                                                break;
                                            case "#++":
                                                dtLineas5.Rows.Add(new Object[] {nmpChapter.Codigo + nmpChapter.Padre.Codigo,lineaMedicion.Descripcion,
                                                       lineaMedicion.Unidades.ToString("N"),
                                                       lineaMedicion.Longitud.ToString("N"),
                                                       lineaMedicion.Latitud.ToString("N"),
                                                       lineaMedicion.Altura.ToString("N"),
                                                       lineaMedicion.Cantidad.ToString("N"),
                                                totalIntermedioNoCorteUnd.ToString("N")});
                                                break;
                                            default:
                                                dtLineas5.Rows.Add(new Object[] {nmpChapter.Codigo + nmpChapter.Padre.Codigo,lineaMedicion.Descripcion,
                                                       lineaMedicion.Unidades.ToString("N"),
                                                       lineaMedicion.Longitud.ToString("N"),
                                                       lineaMedicion.Latitud.ToString("N"),
                                                       lineaMedicion.Altura.ToString("N"),
                                                       lineaMedicion.Cantidad.ToString("N"),
                                                       lineaMedicion.SubTotal.ToString("N") });
                                                break;
                                        }
                                    }
                                }
                            }



                            /*Entrada de Mediciones de Certificación */
                            Boolean certificacionConEntradaMedicion = false;
                            // Reads whether the work records measurement input per certification;
                            // a missing work record counts as false.
                            ObraBCtl obraBCtl = this.getInstance().readObraBCtlBase(sCodigoObra);

                            // The flag only changes how getUnidadesObraAsDataTable builds the
                            // work-unit tables below; chapter tables do not receive it.
                            if (obraBCtl != null && obraBCtl.EntradaMedicCertific)
                            {
                                certificacionConEntradaMedicion = true;
                            }

                            // Chapters0 comes from all top-level nodes, including ones that were
                            // not walked. The deeper chapter tables come from the kept
                            // collections, and there is no Chapters5 table.
                            DataTable dtCapitulos0 = this.getCapitulosAsDataTable("Chapters0", nmpColl, culturaOracle, true);
                            DataTable dtCapitulos1 = this.getCapitulosAsDataTable("Chapters1", capitulosColl1, culturaOracle, true);
                            // ChaptersN and WorkUnitsN both draw on capitulosCollN, which mixes
                            // kept chapters and kept units. Only the work-unit helper receives the
                            // template type and the measurement-input flag.
                            DataTable dtUnidadesObra1 = this.getUnidadesObraAsDataTable("WorkUnits1", capitulosColl1, objPlantilla.Tipo, certificacionConEntradaMedicion, culturaOracle, true);
                            DataTable dtCapitulos2 = this.getCapitulosAsDataTable("Chapters2", capitulosColl2, culturaOracle, true);
                            DataTable dtUnidadesObra2 = this.getUnidadesObraAsDataTable("WorkUnits2", capitulosColl2, objPlantilla.Tipo, certificacionConEntradaMedicion, culturaOracle, true);
                            DataTable dtCapitulos3 = this.getCapitulosAsDataTable("Chapters3", capitulosColl3, culturaOracle, true);
                            DataTable dtUnidadesObra3 = this.getUnidadesObraAsDataTable("WorkUnits3", capitulosColl3, objPlantilla.Tipo, certificacionConEntradaMedicion, culturaOracle, true);
                            DataTable dtCapitulos4 = this.getCapitulosAsDataTable("Chapters4", capitulosColl4, culturaOracle, true);
                            DataTable dtUnidadesObra4 = this.getUnidadesObraAsDataTable("WorkUnits4", capitulosColl4, objPlantilla.Tipo, certificacionConEntradaMedicion, culturaOracle, true);
                            // WorkUnits5 is built from the depth-5 collection, which holds every
                            // child of each kept depth-4 chapter.
                            DataTable dtUnidadesObra5 = this.getUnidadesObraAsDataTable("WorkUnits5", capitulosColl5, objPlantilla.Tipo, certificacionConEntradaMedicion, culturaOracle, true);
                            // Every table joins the dataset before any relation is added, because
                            // a relation can only link tables that already belong to the same
                            // DataSet.
                            dataset.Tables.Add(dtCapitulos0);
                            dataset.Tables.Add(dtCapitulos1);
                            dataset.Tables.Add(dtCapitulos2);
                            dataset.Tables.Add(dtCapitulos3);
                            dataset.Tables.Add(dtCapitulos4);
                            dataset.Tables.Add(dtUnidadesObra1);
                            dataset.Tables.Add(dtUnidadesObra2);
                            dataset.Tables.Add(dtUnidadesObra3);
                            dataset.Tables.Add(dtUnidadesObra4);
                            dataset.Tables.Add(dtUnidadesObra5);

                            // Only the two line-bearing template types get measurement-line
                            // tables; for other types the filled line tables are left out.
                            if (objPlantilla.Tipo.Equals("MCConLineasDeMedicion") || objPlantilla.Tipo.Equals("MCCompleta"))
                            {
                                dataset.Tables.Add(dtLineas1);
                                dataset.Tables.Add(dtLineas2);
                                dataset.Tables.Add(dtLineas3);
                                dataset.Tables.Add(dtLineas4);
                                dataset.Tables.Add(dtLineas5);
                            }



                            // The relations mirror the walk: chapters at depth N are parents of
                            // chapters and work units at depth N+1, and units at depth N of lines
                            // at depth N. Passing false creates no constraints, so parent codes
                            // need not be unique and child rows without a matching parent are
                            // allowed.
                            dataset.Relations.Add("C0_U1", dtCapitulos0.Columns["ChapterCode"], dtUnidadesObra1.Columns["WorkUnitParent"], false);
                            // Each line relation is guarded by the same type test as the
                            // line-table adds, since a relation to a table outside the dataset
                            // cannot be added.
                            if (objPlantilla.Tipo.Equals("MCConLineasDeMedicion") || objPlantilla.Tipo.Equals("MCCompleta"))
                            {
                                dataset.Relations.Add("U1_L1", dtUnidadesObra1.Columns["WorkUnitCode"], dtLineas1.Columns["MeasurementLineCode"], false);
                            }

                            // Relation names follow C{N}_C{N+1}, C{N}_U{N+1} and U{N}_L{N}; they
                            // are the only link between the per-depth tables in the dataset.
                            dataset.Relations.Add("C0_C1", dtCapitulos0.Columns["ChapterCode"], dtCapitulos1.Columns["ChapterParent"], false);
                            dataset.Relations.Add("C1_U2", dtCapitulos1.Columns["ChapterCode"], dtUnidadesObra2.Columns["WorkUnitParent"], false);
                            if (objPlantilla.Tipo.Equals("MCConLineasDeMedicion") || objPlantilla.Tipo.Equals("MCCompleta"))
                            {
                                dataset.Relations.Add("U2_L2", dtUnidadesObra2.Columns["WorkUnitCode"], dtLineas2.Columns["MeasurementLineCode"], false);
                            }

                            dataset.Relations.Add("C1_C2", dtCapitulos1.Columns["ChapterCode"], dtCapitulos2.Columns["ChapterParent"], false);
                            dataset.Relations.Add("C2_U3", dtCapitulos2.Columns["ChapterCode"], dtUnidadesObra3.Columns["WorkUnitParent"], false);
                            if (objPlantilla.Tipo.Equals("MCConLineasDeMedicion") || objPlantilla.Tipo.Equals("MCCompleta"))
                            {
                                dataset.Relations.Add("U3_L3", dtUnidadesObra3.Columns["WorkUnitCode"], dtLineas3.Columns["MeasurementLineCode"], false);
                            }

                            dataset.Relations.Add("C2_C3", dtCapitulos2.Columns["ChapterCode"], dtCapitulos3.Columns["ChapterParent"], false);
                            dataset.Relations.Add("C3_U4", dtCapitulos3.Columns["ChapterCode"], dtUnidadesObra4.Columns["WorkUnitParent"], false);
                            if (objPlantilla.Tipo.Equals("MCConLineasDeMedicion") || objPlantilla.Tipo.Equals("MCCompleta"))
                            {
                                dataset.Relations.Add("U4_L4", dtUnidadesObra4.Columns["WorkUnitCode"], dtLineas4.Columns["MeasurementLineCode"], false);
                            }

                            dataset.Relations.Add("C3_C4", dtCapitulos3.Columns["ChapterCode"], dtCapitulos4.Columns["ChapterParent"], false);
                            // C4_U5 links depth-4 chapters to WorkUnits5; there is no C4_C5
                            // because no Chapters5 table exists.
                            dataset.Relations.Add("C4_U5", dtCapitulos4.Columns["ChapterCode"], dtUnidadesObra5.Columns["WorkUnitParent"], false);
                            if (objPlantilla.Tipo.Equals("MCConLineasDeMedicion") || objPlantilla.Tipo.Equals("MCCompleta"))
                            {
                                dataset.Relations.Add("U5_L5", dtUnidadesObra5.Columns["WorkUnitCode"], dtLineas5.Columns["MeasurementLineCode"], false);
                            }
                        }
                        // Both branches end here. The header table and whichever tables the branch
                        // added go with the template to ImprimirBC, whose return value becomes the
                        // method's result.
                        return ImprimirBC(sUsuario, sOrigen, sCodigoObra, objPlantilla, dtEncabezado, dataset);
                    }
                    catch (UnsupportedFileFormatException sfe)
                    {
                        // Aspose.Words raises this exception for a template it cannot read. It is
                        // rewrapped with a fixed Spanish message, keeping the original as inner
                        // exception.
                        throw new OrathorException("Error en el formato de la plantilla", sfe);
                    }
                    catch (PersistenceException pe)
                    {
                        // Persistence failures keep their message but reach the caller as
                        // OrathorException, with the original kept as inner exception.
                        throw new OrathorException(pe.Message, pe);
                    }
                    catch (OrathorException e)
                    {
                        // An OrathorException thrown anywhere in the try block is wrapped again in
                        // a new one with the same message, adding one nesting level.
                        throw new OrathorException(e.Message, e);
                    }
                }
                #endregion
        }
}
