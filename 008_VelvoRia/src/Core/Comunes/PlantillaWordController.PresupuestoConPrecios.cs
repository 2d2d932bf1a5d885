/*
 * Builds the data for two Word budget reports from a work's budget tree and merges it into a
 * stored Word template with Aspose.Words. EjecutarPlantillaPresupuestoConPrecios walks the tree
 * five levels down from the top chapters. It fills one chapter table and one work-unit table per
 * level, plus optional measurement-line tables, and links them with DataSet relations so nested
 * merge regions can follow parent codes. HojaFinalPresupuestoConPrecios merges only the top
 * chapters with their share of the total, the tax figures and the final summary lines. Both share
 * the header table, the chapter table builders, the template loading and the DocumentToArray
 * hand-off.
 */
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {

        /// <summary>
        /// Produces the priced budget report. It collects kept nodes level by level into
        /// oPartidas1..5, turns them into named tables, links those tables with relations, and runs
        /// the header merge and then the region merge on the template. grado above 2 also adds
        /// measurement-line tables. The result is null when the template or its document bytes
        /// cannot be read.
        /// </summary>
        public PlantillaWordReportDTO EjecutarPlantillaPresupuestoConPrecios(string sCodigoObra, string sCodTipoPres, ConvertFileFormat format,
                                        ActionOnReturnReport action, Int32 grado, Int32 codPlantilla, string fileName)
        {

            PlantillaWordReportDTO response;

            try
            {
                // The culture is read once so that every chapter, unit and measurement table is
                // formatted the same way.
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;

                // The header comes back with Spanish column names, and TotalGeneral is later
                // written into its first row, so this table must hold at least one row.
                System.Data.DataTable dtEncabezado = getDataTableEncabezadoOrathor(sCodigoObra, sCodTipoPres);



                // Level 0 is the root nodes of the budget, without those whose code starts with
                // "#". A root code must be non-empty, because Substring(0, 1) throws on an empty
                // string.
                BusinessContainer<NodoPresupuesto> oCapitulos = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<NodoPresupuesto> oCapituloAux = getInstance().readNodosPresupuesto(sCodigoObra, sCodTipoPres);
                foreach (NodoPresupuesto oNodo in oCapituloAux)
                {
                    if (!oNodo.Codigo.Substring(0, 1).Equals("#"))
                    {
                        oCapitulos.Add(oNodo);
                    }
                }


                // oPartidasN holds the kept nodes found N levels below the level-0 chapters, in
                // visit order. A list may mix chapters and non-chapter nodes; each table builder
                // picks the rows it needs.
                BusinessContainer<NodoPresupuesto> oPartidas1 = new BusinessContainer<NodoPresupuesto>();

                // The measurement-line containers stay null unless grado is above 2. Every use of
                // them is therefore guarded by the same test.
                BusinessContainer<Unidad> oLineasMedicion1 = null;

                BusinessContainer<NodoPresupuesto> oPartidas2 = new BusinessContainer<NodoPresupuesto>();

                BusinessContainer<Unidad> oLineasMedicion2 = null;

                BusinessContainer<NodoPresupuesto> oPartidas3 = new BusinessContainer<NodoPresupuesto>();

                BusinessContainer<Unidad> oLineasMedicion3 = null;

                BusinessContainer<NodoPresupuesto> oPartidas4 = new BusinessContainer<NodoPresupuesto>();

                BusinessContainer<Unidad> oLineasMedicion4 = null;

                BusinessContainer<NodoPresupuesto> oPartidas5 = new BusinessContainer<NodoPresupuesto>();

                BusinessContainer<Unidad> oLineasMedicion5 = null;


                // These empty tables have no columns; they are replaced with filled tables only
                // when grado is above 2, and only then added to the DataSet or used in relations.
                System.Data.DataTable oLineasMedicionAsDataTable1 = new System.Data.DataTable();

                System.Data.DataTable oLineasMedicionAsDataTable2 = new System.Data.DataTable();
                System.Data.DataTable oLineasMedicionAsDataTable3 = new System.Data.DataTable();
                System.Data.DataTable oLineasMedicionAsDataTable4 = new System.Data.DataTable();

                System.Data.DataTable oLineasMedicionAsDataTable5 = new System.Data.DataTable();

                if (grado > 2)
                {
                    oLineasMedicion1 = new BusinessContainer<Unidad>();

                    oLineasMedicion2 = new BusinessContainer<Unidad>();

                    oLineasMedicion3 = new BusinessContainer<Unidad>();

                    oLineasMedicion4 = new BusinessContainer<Unidad>();

                    oLineasMedicion5 = new BusinessContainer<Unidad>();
                }

                BusinessContainer<NodoPresupuesto> oCaps;
                BusinessContainer<NodoPresupuesto> oCaps2;
                BusinessContainer<NodoPresupuesto> oCaps3;
                BusinessContainer<NodoPresupuesto> oCaps4;
                // Only level-0 chapters add to this total; deeper nodes are not summed here.
                decimal totalGeneral = 0;

                IEnumerator<NodoPresupuesto> enumeratorNode = oCapitulos.GetEnumerator();
                BusinessContainer<NodoPresupuesto> partidas;
                // Depth-first walk: each kept node is added to its level list before its children
                // are read. The lists therefore keep parent-before-child order within each branch.
                while (enumeratorNode.MoveNext())
                {
                    // Example: two root chapters with TotalVenta 1200.50 and 800 give totalGeneral
                    // 2000.50.
                    totalGeneral += enumeratorNode.Current.TotalVenta;
                    oCaps = getInstance().readNodosPresupuesto(enumeratorNode.Current);

                    // readNodosPresupuesto can return null for a node with no children, so each
                    // level checks before enumerating.
                    if (oCaps != null)
                    {
                        IEnumerator<NodoPresupuesto> enumeratorNode2 = oCaps.GetEnumerator();
                        while (enumeratorNode2.MoveNext())
                        {
                            // A node is kept unless it is a chapter whose code starts with "#". A
                            // non-chapter node with a "#" code is kept. Because the descent sits
                            // inside this test, a skipped "#" chapter drops its whole subtree.
                            if (!enumeratorNode2.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) ||
                                (enumeratorNode2.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) && !enumeratorNode2.Current.Codigo.Substring(0, 1).Equals("#")))
                            {
                                oPartidas1.Add(enumeratorNode2.Current);

                                if (grado > 2)
                                {
                                    // Measurement lines are gathered for every kept node of the
                                    // level, not only for work units; getLineasMedicion decides
                                    // what each node yields.
                                    oLineasMedicion1.AddRange(this.getLineasMedicion(enumeratorNode2.Current));
                                }


                                // Children are read for every kept node, chapter or not, so nodes
                                // under a work unit also reach the next level list.
                                partidas = getInstance().readNodosPresupuesto(enumeratorNode2.Current);
                                if (partidas != null)
                                {
                                    IEnumerator<NodoPresupuesto> enumeratorPartida = partidas.GetEnumerator();
                                    while (enumeratorPartida.MoveNext())
                                    {
                                        if (!enumeratorPartida.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) ||
                                            (enumeratorPartida.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) && !enumeratorPartida.Current.Codigo.Substring(0, 1).Equals("#")))
                                        {
                                            oPartidas2.Add(enumeratorPartida.Current);

                                            if (grado > 2)
                                            {
                                                oLineasMedicion2.AddRange(this.getLineasMedicion(enumeratorPartida.Current));
                                            }
                                            // Same pattern one level deeper: the children of this
                                            // level-2 node feed oPartidas3.
                                            oCaps2 = getInstance().readNodosPresupuesto(enumeratorPartida.Current);

                                            if (oCaps2 != null)
                                            {

                                                IEnumerator<NodoPresupuesto> enumeratorNode3 = oCaps2.GetEnumerator();
                                                while (enumeratorNode3.MoveNext())
                                                {
                                                    if (!enumeratorNode3.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) ||
                                                       (enumeratorNode3.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) && !enumeratorNode3.Current.Codigo.Substring(0, 1).Equals("#")))
                                                    {
                                                        oPartidas3.Add(enumeratorNode3.Current);

                                                        if (grado > 2)
                                                        {
                                                            oLineasMedicion3.AddRange(this.getLineasMedicion(enumeratorNode3.Current));
                                                        }



                                                        // The children of this level-3 node feed oPartidas4.
                                                        oCaps3 = getInstance().readNodosPresupuesto(enumeratorNode3.Current);

                                                        if (oCaps3 != null)
                                                        {

                                                            IEnumerator<NodoPresupuesto> enumeratorPart2 = oCaps3.GetEnumerator();
                                                            while (enumeratorPart2.MoveNext())
                                                            {
                                                                if (!enumeratorPart2.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) ||
                                                                   (enumeratorPart2.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) && !enumeratorPart2.Current.Codigo.Substring(0, 1).Equals("#")))
                                                                {

                                                                    oPartidas4.Add(enumeratorPart2.Current);

                                                                    if (grado > 2)
                                                                    {
                                                                        oLineasMedicion4.AddRange(this.getLineasMedicion(enumeratorPart2.Current));

                                                                    }

                                                                    // The children of this level-4 node feed oPartidas5.
                                                                    // Nodes at level 5 are not descended into, so
                                                                    // anything deeper is left out of the report.
                                                                    oCaps4 = getInstance().readNodosPresupuesto(enumeratorPart2.Current);

                                                                    if (oCaps4 != null)
                                                                    {

                                                                        IEnumerator<NodoPresupuesto> enumeratorPart3 = oCaps4.GetEnumerator();
                                                                        while (enumeratorPart3.MoveNext())
                                                                        {
                                                                            if (!enumeratorPart3.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) ||
                                                                               (enumeratorPart3.Current.TipoNodo.Equals(TipoNodoPres.Capitulo) && !enumeratorPart3.Current.Codigo.Substring(0, 1).Equals("#")))
                                                                            {

                                                                                // This adds only the current kept child of the
                                                                                // level-four node, so the fifth-level table takes
                                                                                // its rows one entry at a time.
                                                                                oPartidas5.Add(enumeratorPart3.Current);

                                                                                if (grado > 2)
                                                                                {
                                                                                    oLineasMedicion5.AddRange(this.getLineasMedicion(enumeratorPart3.Current));
                                                                                }
                                                                            }
                                                                        }

                                                                    }
                                                                }


                                                            }

                                                        }
                                                    }

                                                }

                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

                // The number of decimals comes from the budget's sales-calculation setting. For
                // example, 2 gives "N2", and 2000.5 prints as "2,000.50" under an en-US culture.
                string formatDecimales = "N" + this.getInstance().getDecimalesCalculoVentaPresupuesto(sCodigoObra, sCodTipoPres).ToString();


                // The header cell is overwritten as text in the current culture, the same culture
                // used for the other tables.
                dtEncabezado.Rows[0]["TotalGeneral"] =
                        totalGeneral.ToString(formatDecimales, System.Globalization.CultureInfo.CurrentCulture);

                // The license is set before any Aspose document is loaded from the template.
                setLicense();

                // esBC is true only when the work record exists and has EntradaMedicCertific set.
                // It is passed only to the work-unit table builder.
                bool esBC = false;
                VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl oBC = getInstance().readObraBCtlBase(sCodigoObra);
                if (oBC != null && oBC.EntradaMedicCertific)
                {
                    esBC = true;
                }

                // Chapter tables are always built with esBC false, so they carry the Spanish
                // column names CapituloCodigo and CapituloCodigoPadre that the relations below
                // refer to by name.
                System.Data.DataTable dtCapitulos0 = getCapitulosAsDataTable("Capitulos0", oCapitulos, culture, false);
                System.Data.DataTable dtCapitulos1 = getCapitulosAsDataTable("Capitulos1", oPartidas1, culture, false);
                // Each level's node list feeds both a chapter table and a work-unit table, and
                // each builder keeps its own kind of node.
                System.Data.DataTable dtUnidadesObra1 = getUnidadesObraAsDataTable("UnidadesObra1", oPartidas1, grado, esBC, culture, false);
                System.Data.DataTable dtCapitulos2 = getCapitulosAsDataTable("Capitulos2", oPartidas2, culture, false);
                System.Data.DataTable dtUnidadesObra2 = getUnidadesObraAsDataTable("UnidadesObra2", oPartidas2, grado, esBC, culture, false);
                System.Data.DataTable dtCapitulos3 = getCapitulosAsDataTable("Capitulos3", oPartidas3, culture, false);
                System.Data.DataTable dtUnidadesObra3 = getUnidadesObraAsDataTable("UnidadesObra3", oPartidas3, grado, esBC, culture, false);
                System.Data.DataTable dtCapitulos4 = getCapitulosAsDataTable("Capitulos4", oPartidas4, culture, false);
                System.Data.DataTable dtUnidadesObra4 = getUnidadesObraAsDataTable("UnidadesObra4", oPartidas4, grado, esBC, culture, false);
                // Level 5 gets only a work-unit table; with no Capitulos5 table, chapters found at
                // that depth produce no rows.
                System.Data.DataTable dtUnidadesObra5 = getUnidadesObraAsDataTable("UnidadesObra5", oPartidas5, grado, esBC, culture, false);

                // The filled measurement tables replace the empty placeholders only under the same
                // grado test that created their containers.
                if (grado > 2)
                {
                    oLineasMedicionAsDataTable1 = getLineasMedicionAsDataTable("LineasMedicion1", oLineasMedicion1, culture, false);
                    oLineasMedicionAsDataTable2 = getLineasMedicionAsDataTable("LineasMedicion2", oLineasMedicion2, culture, false);
                    oLineasMedicionAsDataTable3 = getLineasMedicionAsDataTable("LineasMedicion3", oLineasMedicion3, culture, false);
                    oLineasMedicionAsDataTable4 = getLineasMedicionAsDataTable("LineasMedicion4", oLineasMedicion4, culture, false);
                    oLineasMedicionAsDataTable5 = getLineasMedicionAsDataTable("LineasMedicion5", oLineasMedicion5, culture, false);
                }

                // The table names given above become the region names that ExecuteWithRegions
                // matches in the template.
                System.Data.DataSet dsPartidas = new System.Data.DataSet();

                dsPartidas.Tables.Add(dtCapitulos0);
                dsPartidas.Tables.Add(dtCapitulos1);
                dsPartidas.Tables.Add(dtCapitulos2);
                dsPartidas.Tables.Add(dtCapitulos3);
                dsPartidas.Tables.Add(dtCapitulos4);
                dsPartidas.Tables.Add(dtUnidadesObra1);
                dsPartidas.Tables.Add(dtUnidadesObra2);
                dsPartidas.Tables.Add(dtUnidadesObra3);
                dsPartidas.Tables.Add(dtUnidadesObra4);
                dsPartidas.Tables.Add(dtUnidadesObra5);

                // Measurement tables are added only when filled; adding the column-less
                // placeholders would make the relations below unable to find their columns.
                if (grado > 2)
                {
                    dsPartidas.Tables.Add(oLineasMedicionAsDataTable1);
                    dsPartidas.Tables.Add(oLineasMedicionAsDataTable2);
                    dsPartidas.Tables.Add(oLineasMedicionAsDataTable3);
                    dsPartidas.Tables.Add(oLineasMedicionAsDataTable4);
                    dsPartidas.Tables.Add(oLineasMedicionAsDataTable5);
                }

                // Each relation joins a level's chapter code to the parent code of the next
                // level's rows. The false argument stops ADO.NET from creating unique and
                // foreign-key constraints, so repeated codes and rows with no matching parent do
                // not throw.
                dsPartidas.Relations.Add("C0_U1", dtCapitulos0.Columns["CapituloCodigo"], dtUnidadesObra1.Columns["UnidadObraCodigoPadre"], false);
                // Units are linked to their measurement lines by unit code only when those tables
                // exist, mirroring the grado guard above.
                if (grado > 2)
                {
                    dsPartidas.Relations.Add("U1_L1", dtUnidadesObra1.Columns["UnidadObraCodigo"], oLineasMedicionAsDataTable1.Columns["LineaMedicionCodigo"], false);
                }
                // Chapter-to-chapter links let a chapter region nest the next level's chapter
                // region, alongside the unit region of the same level.
                dsPartidas.Relations.Add("C0_C1", dtCapitulos0.Columns["CapituloCodigo"], dtCapitulos1.Columns["CapituloCodigoPadre"], false);

                dsPartidas.Relations.Add("C1_U2", dtCapitulos1.Columns["CapituloCodigo"], dtUnidadesObra2.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dsPartidas.Relations.Add("U2_L2", dtUnidadesObra2.Columns["UnidadObraCodigo"], oLineasMedicionAsDataTable2.Columns["LineaMedicionCodigo"], false);
                }
                dsPartidas.Relations.Add("C1_C2", dtCapitulos1.Columns["CapituloCodigo"], dtCapitulos2.Columns["CapituloCodigoPadre"], false);

                dsPartidas.Relations.Add("C2_U3", dtCapitulos2.Columns["CapituloCodigo"], dtUnidadesObra3.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dsPartidas.Relations.Add("U3_L3", dtUnidadesObra3.Columns["UnidadObraCodigo"], oLineasMedicionAsDataTable3.Columns["LineaMedicionCodigo"], false);
                }
                dsPartidas.Relations.Add("C2_C3", dtCapitulos2.Columns["CapituloCodigo"], dtCapitulos3.Columns["CapituloCodigoPadre"], false);

                dsPartidas.Relations.Add("C3_U4", dtCapitulos3.Columns["CapituloCodigo"], dtUnidadesObra4.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dsPartidas.Relations.Add("U4_L4", dtUnidadesObra4.Columns["UnidadObraCodigo"], oLineasMedicionAsDataTable4.Columns["LineaMedicionCodigo"], false);
                }
                dsPartidas.Relations.Add("C3_C4", dtCapitulos3.Columns["CapituloCodigo"], dtCapitulos4.Columns["CapituloCodigoPadre"], false);

                dsPartidas.Relations.Add("C4_U5", dtCapitulos4.Columns["CapituloCodigo"], dtUnidadesObra5.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dsPartidas.Relations.Add("U5_L5", dtUnidadesObra5.Columns["UnidadObraCodigo"], oLineasMedicionAsDataTable5.Columns["LineaMedicionCodigo"], false);
                }

                Aspose.Words.Document doc = null;
                // The template record is read first; its document bytes are fetched in a separate
                // call and stored back on the record before use.
                PlantillaWord oPlantillaWord = this.readPlantillaWord(codPlantilla);
                if (oPlantillaWord != null)
                {
                    oPlantillaWord.Documento = this.getPlantillaWordDocumento(oPlantillaWord.Codigo);
                }
                // A missing record or missing bytes both leave doc null, which leads to a null
                // response rather than an exception.
                if (oPlantillaWord != null && oPlantillaWord.Documento != null)
                {
                    doc = new
                        Aspose.Words.Document(new MemoryStream(oPlantillaWord.Documento));
                }

                if (doc != null)
                {
                    // The header merge fills fields outside regions first; the region merge then
                    // expands the nested tables through the relations.
                    doc.MailMerge.Execute(dtEncabezado);
                    doc.MailMerge.ExecuteWithRegions(dsPartidas);
                    // DocumentToArray receives the merged document with the requested format,
                    // action and file name, and its result becomes the response.
                    response = this.DocumentToArray(doc, format, action, fileName);
                }
                else
                {
                    response = null;
                }
            }
            catch (Persistence.PersistenceException persEx)
            {
                // Persistence errors are rewrapped as OrathorException with the same message;
                // exceptions of other types leave this method unwrapped.
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException rsmEx)
            {
                // An OrathorException is wrapped again in a new OrathorException that keeps the
                // original as inner exception.
                throw new OrathorException(rsmEx.Message, rsmEx);
            }

            return response;
        }

        /// <summary>
        /// Produces the final budget sheet. Only root chapters are merged, each with its percentage
        /// of the total, together with the tax figures added to the header and a HojaFinal table
        /// built from the final-budget lines. Leftover merge fields are removed before output. Any
        /// exception is rethrown as OrathorException.
        /// </summary>
        public PlantillaWordReportDTO HojaFinalPresupuestoConPrecios(string sCodigoObra, string sCodTipoPres, ConvertFileFormat format,
                                       ActionOnReturnReport action, Int32 grado, Int32 codPlantilla, string fileName)
        {

            PlantillaWordReportDTO response;

            try
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;

                System.Data.DataTable dtEncabezado = getDataTableEncabezadoOrathor(sCodigoObra, sCodTipoPres);



                BusinessContainer<NodoPresupuesto> oCapitulos = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<NodoPresupuesto> oCapituloAux = getInstance().readNodosPresupuesto(sCodigoObra, sCodTipoPres);
                foreach (NodoPresupuesto oNodo in oCapituloAux)
                {
                    if (!oNodo.Codigo.Substring(0, 1).Equals("#"))
                    {
                        oCapitulos.Add(oNodo);
                    }
                }
                // The budget record provides the tax label, taxable base, tax code and tax amount
                // written into the header below.
                Presupuesto Presupuesto = getInstance().readObraPres(sCodigoObra, sCodTipoPres);

                // As in the priced report, the total is the sum of the root chapters' TotalVenta
                // after the "#" filter.
                decimal totalGeneral = 0;

                IEnumerator<NodoPresupuesto> enumeratorNode = oCapitulos.GetEnumerator();

                while (enumeratorNode.MoveNext())
                {
                    totalGeneral += enumeratorNode.Current.TotalVenta;
                    getInstance().readNodosPresupuesto(enumeratorNode.Current);
                }

                // Plain "N" uses the current culture's default number of decimals, not the
                // budget's decimal setting.
                dtEncabezado.Rows[0]["TotalGeneral"] = totalGeneral.ToString("N", System.Globalization.CultureInfo.CurrentCulture);

                // The tax columns are added after the header rows exist; existing rows get them
                // empty and are filled just below.
                dtEncabezado.Columns.Add(new System.Data.DataColumn("LiteralIva", typeof(string)));
                dtEncabezado.Columns.Add(new System.Data.DataColumn("BaseImponible", typeof(string)));
                dtEncabezado.Columns.Add(new System.Data.DataColumn("CodIva", typeof(string)));
                dtEncabezado.Columns.Add(new System.Data.DataColumn("ImporteIva", typeof(string)));
                dtEncabezado.Columns.Add(new System.Data.DataColumn("TotalPresup", typeof(string)));

                dtEncabezado.Rows[0]["LiteralIva"] = Presupuesto.FinIvaLit;
                dtEncabezado.Rows[0]["BaseImponible"] = Presupuesto.FinIvaBI.ToString("N");
                // The tax code is shown with a percent sign appended, for example "21%".
                dtEncabezado.Rows[0]["CodIva"] = Presupuesto.FinIvaCod + "%";
                dtEncabezado.Rows[0]["ImporteIva"] = Presupuesto.FinIvaTot.ToString("N");
                // The budget total is base plus tax. For example, 1000 + 210 = 1210, which prints
                // as "1,210.00" in en-US.
                decimal totalBItotIVa = Presupuesto.FinIvaBI + Presupuesto.FinIvaTot;
                dtEncabezado.Rows[0]["TotalPresup"] = totalBItotIVa.ToString("N");

                // The percentage column is added afterwards, because getCapitulosAsDataTable does
                // not create one.
                System.Data.DataTable dtCapitulos0 = getCapitulosAsDataTable("Capitulos0", oCapitulos, culture, false);



                dtCapitulos0.Columns.Add(new System.Data.DataColumn("CapituloPorcentaje"));

                // Percentages are computed only for a positive total; a zero or negative total
                // sets every row to 0 and avoids dividing by it.
                if (totalGeneral > 0)
                {
                    foreach (System.Data.DataRow row in dtCapitulos0.Rows)
                    {


                        if (row["CapituloImporte"] != null)
                        {
                            // The amount was written with the current culture, and
                            // Convert.ToDecimal parses with the current culture, so it reads back
                            // the same value. For example, a chapter of 2500 in a total of 10000
                            // gives 2500 / 10000 * 100 = 25, stored as "25.00".
                            row["CapituloPorcentaje"] = Math.Round((System.Convert.ToDecimal(row["CapituloImporte"]) / totalGeneral * 100), 2).ToString("N");
                        }
                        else
                        {
                            row["CapituloPorcentaje"] = 0;
                        }
                    }
                }
                else
                {
                    foreach (System.Data.DataRow row in dtCapitulos0.Rows)
                    {

                        row["CapituloPorcentaje"] = 0;
                    }
                }

                // Each final-budget line becomes one HojaFinal row in the order returned.
                BusinessContainer<PresupuestoFinal> MatrizFin = getInstance().readPresupuestoFinalDePresupuesto(sCodigoObra, sCodTipoPres);

                // The table name must match a HojaFinal region in the template for these rows to
                // be merged.
                System.Data.DataTable dtHojaFinal = new System.Data.DataTable("HojaFinal");
                dtHojaFinal.Columns.Add(new System.Data.DataColumn("Titulo"));
                dtHojaFinal.Columns.Add(new System.Data.DataColumn("Importe"));

                foreach (Core.PresupuestosObra.Presupuestos.PresupuestoFinal matfin in MatrizFin)
                {
                    // Titulo takes FinLit, and Importe takes FinTot rounded to two places and
                    // formatted with "N" in the current culture.
                    dtHojaFinal.Rows.Add(new object[]

                {

                    matfin.FinLit,
                    Math.Round(matfin.FinTot, 2).ToString("N")
                    });

                }

                // The DataSet has no relations, so Capitulos0 and HojaFinal are merged as separate
                // flat regions.
                System.Data.DataSet dsPartidas = new System.Data.DataSet();

                dsPartidas.Tables.Add(dtCapitulos0);
                dsPartidas.Tables.Add(dtHojaFinal);


                // The license is set before the template is loaded.
                setLicense();

                Aspose.Words.Document doc = null;
                PlantillaWord oPlantillaWord = this.readPlantillaWord(codPlantilla);
                if (oPlantillaWord != null)
                {
                    oPlantillaWord.Documento = this.getPlantillaWordDocumento(oPlantillaWord.Codigo);
                }
                if (oPlantillaWord != null && oPlantillaWord.Documento != null)
                {
                    // The stored bytes are cast to Byte[] and read from memory; no file is
                    // written.
                    doc = new
                        Aspose.Words.Document(new MemoryStream((Byte[])oPlantillaWord.Documento));
                }

                if (doc != null)
                {
                    doc.MailMerge.Execute(dtEncabezado);
                    doc.MailMerge.ExecuteWithRegions(dsPartidas);


                    // Merge fields left without data after both merges are removed, so they do not
                    // appear in the output.
                    doc.MailMerge.DeleteFields();

                    response = this.DocumentToArray(doc, format, action, fileName);
                }
                else
                {
                    response = null;
                }
            }
            catch (Persistence.PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                // Any remaining exception type is wrapped as OrathorException with the same
                // message and kept as inner exception.
                throw new OrathorException(ex.Message, ex);
            }

            return response;
        }

        /// <summary>
        /// Builds a header table with English column names and asks CargarEncabezado to fill it
        /// with its flag set to true. It is the English-named counterpart of
        /// getDataTableEncabezadoOrathor.
        /// </summary>
        private System.Data.DataTable getDataTableEncabezadoBC(string sCodigoObra, string sCodTipoPres)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("EstimateCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EstimateDescription", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyAddress", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyCity", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyZIPCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyState", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyCountry", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyPhoneNumber", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CompanyTaxID", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientName", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientID", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientAddress", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientZIPCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientCity", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientState", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientCountry", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ProjectCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ProjectDescription", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ProjectLongDescription", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CurrencyCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CurrencySymbol", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("CurrencyDescription", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("PresentationDate", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("OverallTotal", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("PaymentMethodCode", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("PaymentMethodDescription", typeof(string)));

            // The true flag passed here differs from the Spanish header; CargarEncabezado receives
            // the table whose columns it must fill.
            CargarEncabezado(sCodigoObra, sCodTipoPres, dt, true);

            return dt;
        }

        /// <summary>
        /// Builds the Spanish-named header used by both reports in this file, including the
        /// TotalGeneral column that they overwrite.
        /// </summary>
        private System.Data.DataTable getDataTableEncabezadoOrathor(string sCodigoObra, string sCodTipoPres)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("PresupuestoCodigo", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("PresupuestoDescripcion", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaNombre", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaDomicilio", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaPoblacion", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaCodigoPostal", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaProvincia", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaPais", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaTelefono", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("EmpresaCif", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClienteNombre", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClienteDNI", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClienteDomicilio", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClienteCodigoPostal", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientePoblacion", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClienteProvincia", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ClientePais", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ObraCodigo", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("ObraDescripcion", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("FechaPresentacion", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("TotalGeneral", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("FormaDePagoCodigo", typeof(string)));
            dt.Columns.Add(new System.Data.DataColumn("FormadePagoDescripcion", typeof(string)));

            // CargarEncabezado fills the table with its flag set to false. Callers then index
            // Rows[0], so at least one row must result.
            CargarEncabezado(sCodigoObra, sCodTipoPres, dt, false);

            return dt;
        }

        /// <summary>
        /// Builds a chapter table that also carries each chapter's percentage of the summed sales
        /// total. esBC chooses between English and Spanish column names. Only chapters with a
        /// non-zero TotalVenta produce rows.
        /// </summary>
        private System.Data.DataTable getCapitulosAsDataTableHojaFinal(string sTableName, BusinessContainer<NodoPresupuesto> nodosPresupuesto, System.Globalization.CultureInfo cultureDestino, bool esBC)
        {

            System.Data.DataTable capitulos = new System.Data.DataTable(sTableName);

            if (esBC)
            {
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterParent"));
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterCode"));
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterDescription"));
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterAmount"));
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterPercentage"));
            }
            else
            {
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloCodigoPadre"));
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloCodigo"));
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloDescripcion"));
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloImporte"));
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloPorcentaje"));
            }

            System.Globalization.CultureInfo culture = cultureDestino;
            decimal totalPresup = 0;

            // The total adds TotalVenta of every node in the list, chapter or not, so percentages
            // are relative to the whole list.
            foreach (NodoPresupuesto nodo in nodosPresupuesto)
            {
                totalPresup += nodo.TotalVenta;
            }
            foreach (NodoPresupuesto partida in nodosPresupuesto)
            {
                // Non-chapter nodes and zero-valued chapters are left out of the rows but still
                // count in totalPresup.
                if (partida.TipoNodo == TipoNodoPres.Capitulo && partida.TotalVenta != 0)
                {
                    string fmt = "N" + partida.DigitosTotalVenta.ToString();
                    // Padre must be set on each chapter in the list. For example, chapters of 300
                    // and 700 in a total of 1000 get "30.00" and "70.00".
                    capitulos.Rows.Add(new object[]
                    {
                    partida.Padre.Codigo,
                    partida.Codigo,
                    partida.Descripcion,
                    partida.TotalVenta.ToString(fmt, culture),
                    (partida.TotalVenta / totalPresup * 100).ToString("N2", culture)
                    });
                }
            }

            return capitulos;
        }

        /// <summary>
        /// Builds one chapter table from a node list and keeps only chapter nodes. Each row holds
        /// the parent code, the code, the description and the sales amount as culture-formatted
        /// text. The parent code lets the relations attach a row to its parent chapter.
        /// </summary>
        private System.Data.DataTable getCapitulosAsDataTable(string sTableName, BusinessContainer<NodoPresupuesto> nodosPresupuesto, System.Globalization.CultureInfo cultureDestino, bool esBC)
        {

            System.Data.DataTable capitulos = new System.Data.DataTable(sTableName);

            // esBC picks English column names; the priced report always passes false, because its
            // relations refer to the Spanish names.
            if (esBC)
            {
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterParent"));
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterCode"));
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterDescription"));
                capitulos.Columns.Add(new System.Data.DataColumn("ChapterAmount"));
            }
            else
            {
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloCodigoPadre"));
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloCodigo"));
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloDescripcion"));
                capitulos.Columns.Add(new System.Data.DataColumn("CapituloImporte"));
            }

            System.Globalization.CultureInfo culture = cultureDestino;

            foreach (NodoPresupuesto partida in nodosPresupuesto)
            {
                // Every chapter is kept, whatever its amount, and the same list may still feed the
                // work-unit table.
                if (partida.TipoNodo == TipoNodoPres.Capitulo)
                {
                    // Each chapter uses its own DigitosTotalVenta. For example, with 3 digits the
                    // format is "N3", so 12.5 becomes "12.500" in en-US. Padre must be set on each
                    // chapter.
                    string fmt = "N" + partida.DigitosTotalVenta.ToString();
                    capitulos.Rows.Add(new object[]
                    {
                    partida.Padre.Codigo,
                    partida.Codigo,
                    partida.Descripcion,
                    partida.TotalVenta.ToString(fmt, culture)
                    });
                }
            }

            return capitulos;
        }
    }



}
