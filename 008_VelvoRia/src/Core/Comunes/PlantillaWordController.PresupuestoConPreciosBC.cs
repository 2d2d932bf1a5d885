/*
 * Builds the data behind a priced budget printout and merges it into a Word template. Both methods
 * read the budget tree through getInstance(), walking from the top-level chapters down a fixed
 * number of depths and collecting each depth's nodes and measurement lines into separate
 * containers. Most depths skip work units whose code starts with "#". Each depth becomes its own
 * DataTable, and the tables are linked in a DataSet by parent-code relations, with the header kept
 * in a separate table. ImprimirPresupuestoConPreciosBC formats with a culture built from the
 * caller's settings and hands everything to ImprimirBC, while
 * EjecutarPlantillaPresupuestoConPrecios uses the thread's culture and runs the Aspose.Words mail
 * merge itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelvoRia.Core;
using VelvoRia.Persistence;
using NGenerics.DataStructures.General;
using VelvoRia.Core.Util;
using System.Globalization;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using Aspose.Words;
using VelvoRia.Core.PresupuestosObra.Obras;

namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// imprime un presupuesto con precios, en el formato indicado por una plantilla, con parámetros de cultura destino
        /// </summary>
        public String ImprimirPresupuestoConPreciosBC(String sUsuario, String sOrigen, String sCodigoObra, String sCodTipoPres, PlantillaWord objPlantilla, CulturaInfo culturaDestino)
        {
            // Both branches below fill the same dataTableEncabezado and ds, which ImprimirBC
            // receives at the end; failures of the listed types thrown anywhere inside are
            // translated by the catch clauses.
            try
            {
                // A CultureInfo is created from the target culture code and its separators and
                // short date pattern are then overwritten with the caller's settings. Every later
                // ToString with culturaDestinoCI therefore follows those settings rather than the
                // culture's defaults. For example, with decimal separator "," and group separator
                // ".", 1234.5 formatted as N2 becomes 1.234,50.
                CultureInfo culturaDestinoCI = new CultureInfo(culturaDestino.CodigoCultura);
                culturaDestinoCI.NumberFormat.NumberDecimalSeparator = culturaDestino.SeparadorDecimales; //separador de decimales
                culturaDestinoCI.NumberFormat.NumberGroupSeparator = culturaDestino.SeparadorMiles; //separador de miles
                // The "d" format used for PresentationDate further down reads this short date
                // pattern, so FormatoFecha decides how that date is printed.
                culturaDestinoCI.DateTimeFormat.ShortDatePattern = culturaDestino.FormatoFecha;

                // Both branches write into Rows[0], so this table must come back with at least one
                // row; the else branch also expects it to already have OverallTotal and
                // PresentationDate columns.
                DataTable dataTableEncabezado = getDataTableEncabezadoBC(sCodigoObra, sCodTipoPres);
                DataSet ds = new DataSet();
                //obtenemos el nivel de la plantilla
                int nivel = getNivelPlantilla(objPlantilla.Tipo);
                // At level 5 the output is one chapter tree plus a tax footer and a final page,
                // instead of the per-depth chapter, unit and measurement tables built in the else
                // branch.
                if (nivel == 5)//sólo existirá un capítulo
                {
                    // Unlike the else branch, top-level nodes are not filtered by a leading "#"
                    // here; the whole collection goes to getCapitulosAsDataTableHojaFinal.
                    var nodosPresupuestoCol = getInstance().readNodosPresupuesto(sCodigoObra, sCodTipoPres);
                    // p supplies the tax figures written into the footer columns; they are taken
                    // as stored and not summed from the nodes.
                    Presupuesto p = getInstance().readObraPres(sCodigoObra, sCodTipoPres);
                    //////////////Añadimos a la tabla de encabezado una columna con los nombres de los valores que se van a imprimir en el pie del presupuesto con precios de venta
                    dataTableEncabezado.Columns.Add(new DataColumn("TaxConcept", typeof(System.String)));
                    dataTableEncabezado.Columns.Add(new DataColumn("TaxableBase", typeof(System.String)));
                    dataTableEncabezado.Columns.Add(new DataColumn("TaxCode", typeof(System.String)));
                    dataTableEncabezado.Columns.Add(new DataColumn("TaxAmount", typeof(System.String)));
                    dataTableEncabezado.Columns.Add(new DataColumn("EstimateTotal", typeof(System.String)));

                    // All footer values go into the first header row only, as text already
                    // formatted for the target culture.
                    dataTableEncabezado.Rows[0]["TaxConcept"] = p.FinIvaLit;
                    dataTableEncabezado.Rows[0]["TaxableBase"] = p.FinIvaBI.ToString("N2", culturaDestinoCI);
                    // A percent sign is appended to the value as it is, so 21 prints as "21%".
                    dataTableEncabezado.Rows[0]["TaxCode"] = p.FinIvaCod + "%";
                    dataTableEncabezado.Rows[0]["TaxAmount"] = p.FinIvaTot.ToString("N2", culturaDestinoCI);
                    // The estimate total is the taxable base plus the tax amount: a base of 1000
                    // with 210 of tax gives 1210, printed as 1.210,00 with the separators from the
                    // earlier example.
                    decimal total = p.FinIvaBI + p.FinIvaTot;
                    dataTableEncabezado.Rows[0]["EstimateTotal"] = total.ToString("N2", culturaDestinoCI);

                    ////////////////Añadimos el Capítulo principal con todos sus descendientes (capítulos y unidades))
                    DataTable dataTableCapitulos = getCapitulosAsDataTableHojaFinal("Chapters0", nodosPresupuestoCol, culturaDestinoCI, true);
                    ////////////////Añadimos el Presupuesto Final
                    BusinessContainer<PresupuestoFinal> presupuestoFinal = getInstance().readPresupuestoFinalDePresupuesto(sCodigoObra, sCodTipoPres);
                    // FinalPage gets one row per PresupuestoFinal entry, pairing its literal with
                    // its total at two decimals; an empty container leaves the table with columns
                    // but no rows.
                    DataTable dtblFinalPage = new DataTable("FinalPage");
                    dtblFinalPage.Columns.Add(new DataColumn("Concept"));
                    dtblFinalPage.Columns.Add(new DataColumn("Amount"));
                    foreach (PresupuestoFinal pfinal in presupuestoFinal)
                        dtblFinalPage.Rows.Add(new object[] { pfinal.FinLit, pfinal.FinTot.ToString("N2", culturaDestinoCI) });

                    // Only these two tables go into ds in this branch, and no relations are
                    // defined between them.
                    ds.Tables.Add(dataTableCapitulos);
                    ds.Tables.Add(dtblFinalPage);
                }
                else
                {
                    //buscamos los los capitulos principales y vamos añadiendo a la coleccion.
                    BusinessContainer<NodoPresupuesto> nodosPresupuestoCol = new BusinessContainer<NodoPresupuesto>();
                    // Only top-level nodes whose code does not start with "#" become root
                    // chapters; Substring(0, 1) needs every code to have at least one character.
                    var nodosPresupuestoCol2 = getInstance().readNodosPresupuesto(sCodigoObra, sCodTipoPres);
                    foreach (NodoPresupuesto nodo in nodosPresupuestoCol2)
                    {
                        if (!nodo.Codigo.Substring(0, 1).Equals("#"))
                        {
                            nodosPresupuestoCol.Add(nodo);
                        }
                    }
                    BusinessContainer<NodoPresupuesto> BCNodosPresupuesto = new BusinessContainer<NodoPresupuesto>();

                    //objetos que usamos para las líneas de medición -> sólo si el nivel es superior a 2
                    BusinessContainer<Unidad> BCLineasMedicion1 = null;
                    // The walk keeps one container per depth: nodosPresupuestoCol1 for children of
                    // the roots, then nodosPresupuestoCol2a, nodosPresupuestoCol3,
                    // nodosPresupuestoCol4, and BCCapitulos15 for the fifth depth. Each
                    // BCLineasMedicionN collects the measurement lines of the nodes kept at the
                    // same depth.
                    BusinessContainer<NodoPresupuesto> nodosPresupuestoCol1 = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<Unidad> BCLineasMedicion2 = null;
                    BusinessContainer<NodoPresupuesto> nodosPresupuestoCol2a = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<Unidad> BCLineasMedicion3 = null;
                    BusinessContainer<NodoPresupuesto> nodosPresupuestoCol3 = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<Unidad> BCLineasMedicion4 = null;
                    BusinessContainer<NodoPresupuesto> nodosPresupuestoCol4 = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<Unidad> BCLineasMedicion5 = null;
                    // Below level 3 the measurement-line containers stay null; every later use of
                    // them sits behind the same nivel > 2 test, so the tests have to change
                    // together.
                    if (nivel > 2)//si la salida es de nivel capítulos se hace innecesaria la línea de medición
                    {
                        BCLineasMedicion1 = new BusinessContainer<Unidad>();
                        BCLineasMedicion2 = new BusinessContainer<Unidad>();
                        BCLineasMedicion3 = new BusinessContainer<Unidad>();
                        BCLineasMedicion4 = new BusinessContainer<Unidad>();
                        BCLineasMedicion5 = new BusinessContainer<Unidad>();
                    }

                    //objetos que usamos para los capítulos
                    BusinessContainer<NodoPresupuesto> BCCapitulos11 = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<NodoPresupuesto> BCCapitulos12 = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<NodoPresupuesto> BCCapitulos13 = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<NodoPresupuesto> BCCapitulos14 = new BusinessContainer<NodoPresupuesto>();
                    BusinessContainer<NodoPresupuesto> BCCapitulos15 = new BusinessContainer<NodoPresupuesto>();

                    // total sums TotalVenta of the root chapters only, not of their descendants;
                    // roots worth 500 and 750 give 1250.
                    decimal total = new decimal();
                    foreach (NodoPresupuesto nodo in nodosPresupuestoCol)
                    {
                        total += nodo.TotalVenta;
                        // The container read for a node is treated as its children; a null result
                        // skips that whole subtree.
                        BCNodosPresupuesto = getInstance().readNodosPresupuesto(nodo);
                        if (BCNodosPresupuesto != null)
                        {
                            foreach (NodoPresupuesto np in BCNodosPresupuesto)
                            {
                                // Every node that is not a work unit passes, and a work unit
                                // passes only if its code does not start with "#". A chapter coded
                                // "#01" is kept and descended into, while a unit coded "#A1" is
                                // dropped along with anything below it. The same test is repeated
                                // at each depth.
                                if (!np.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np.Codigo.Substring(0, 1).Equals("#")))
                                {
                                    // Chapters and units at this depth share one container, and
                                    // that same container is later given to both
                                    // getCapitulosAsDataTable and getUnidadesObraAsDataTable.
                                    nodosPresupuestoCol1.Add(np);
                                    if (nivel > 2)
                                        BCLineasMedicion1.AddRange(getLineasMedicion(np));

                                    // BCCapitulos11 to BCCapitulos14 only hold the children of the
                                    // node being visited and are overwritten on every pass; only
                                    // BCCapitulos15 accumulates across the walk.
                                    BCCapitulos11 = getInstance().readNodosPresupuesto(np);
                                    if (BCCapitulos11 != null)
                                    {
                                        foreach (NodoPresupuesto np1 in BCCapitulos11)
                                        {
                                            if (!np1.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np1.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np1.Codigo.Substring(0, 1).Equals("#")))
                                            {
                                                nodosPresupuestoCol2a.Add(np1);
                                                if (nivel > 2)
                                                    BCLineasMedicion2.AddRange(getLineasMedicion(np1));

                                                BCCapitulos12 = getInstance().readNodosPresupuesto(np1);
                                                if (BCCapitulos12 != null)
                                                {
                                                    foreach (NodoPresupuesto np2 in BCCapitulos12)
                                                    {
                                                        if (!np2.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np2.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np2.Codigo.Substring(0, 1).Equals("#")))
                                                        {
                                                            nodosPresupuestoCol3.Add(np2);
                                                            if (nivel > 2)
                                                                BCLineasMedicion3.AddRange(getLineasMedicion(np2));

                                                            BCCapitulos13 = getInstance().readNodosPresupuesto(np2);
                                                            if (BCCapitulos13 != null)
                                                            {
                                                                foreach (NodoPresupuesto np3 in BCCapitulos13)
                                                                {
                                                                    if (!np3.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np3.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np3.Codigo.Substring(0, 1).Equals("#")))
                                                                    {
                                                                        nodosPresupuestoCol4.Add(np3);
                                                                        if (nivel > 2)
                                                                            BCLineasMedicion4.AddRange(getLineasMedicion(np3));

                                                                        BCCapitulos14 = getInstance().readNodosPresupuesto(np3);
                                                                        if (BCCapitulos14 != null)
                                                                        {
                                                                            // Nodes at this fifth depth are recorded but not
                                                                            // read further, so anything below them does not
                                                                            // appear in the printout.
                                                                            foreach (NodoPresupuesto np4 in BCCapitulos14)
                                                                            {
                                                                                if (!np4.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np4.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np4.Codigo.Substring(0, 1).Equals("#")))
                                                                                {
                                                                                    // Each child of this fourth-level node that passes
                                                                                    // the filter is added once, so WorkUnits5 holds
                                                                                    // one row per unit.
                                                                                    BCCapitulos15.Add(np4);
                                                                                    if (nivel > 2)
                                                                                        BCLineasMedicion5.AddRange(getLineasMedicion(np4));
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
                    // The overall total uses the number of decimals configured for the budget's
                    // sale calculation: if that setting is 3, vsPrecioFormat is "N3" and 1250
                    // prints as 1.250,000 with the example separators.
                    string vsPrecioFormat = String.Concat("N" + getInstance().getDecimalesCalculoVentaPresupuesto(sCodigoObra, sCodTipoPres));
                    //con la variable total obtenemos el valor total del presupuesto

                    dataTableEncabezado.Rows[0]["OverallTotal"] = total.ToString(vsPrecioFormat, culturaDestinoCI);
                    // The works record's planned end date is printed as the presentation date,
                    // using the "d" pattern set on culturaDestinoCI.
                    ObraBCtl obra = getInstance().readObraBCtlBase(sCodigoObra);
                    dataTableEncabezado.Rows[0]["PresentationDate"] = obra.FinPrevisto.ToString("d", culturaDestinoCI);

                    // SE CARGA LA VARIABLE QUE INDICA SI SE PREENTAN CERTIFICACIONES
                    bool vbEntradaMedicCertifica = false;
                    // The flag is true only when the works record exists and EntradaMedicCertific
                    // is true, and it is passed to every unit table builder below.
                    ObraBCtl ObraBCtlInstance = getInstance().readObraBCtlBase(sCodigoObra);
                    if (ObraBCtlInstance != null && ObraBCtlInstance.EntradaMedicCertific == true)
                        vbEntradaMedicCertifica = true;

                    // Names such as Chapters0 and WorkUnits1 are what the relations below and the
                    // template's regions refer to, so renaming a table means changing both.
                    DataTable dataTableCapitulos1 = getCapitulosAsDataTable("Chapters0", nodosPresupuestoCol, culturaDestinoCI, true);
                    DataTable dataTableCapitulos2 = getCapitulosAsDataTable("Chapters1", nodosPresupuestoCol1, culturaDestinoCI, true);
                    // The template level is passed on to the unit builder as received; at levels 1
                    // and 2 there are no measurement-line tables.
                    DataTable dataTableUnidades1 = getUnidadesObraAsDataTable("WorkUnits1", nodosPresupuestoCol1, nivel, vbEntradaMedicCertifica, culturaDestinoCI, true);
                    DataTable dataTableLineas1 = new DataTable();
                    DataTable dataTableCapitulos3 = getCapitulosAsDataTable("Chapters2", nodosPresupuestoCol2a, culturaDestinoCI, true);
                    DataTable dataTableUnidades2 = getUnidadesObraAsDataTable("WorkUnits2", nodosPresupuestoCol2a, nivel, vbEntradaMedicCertifica, culturaDestinoCI, true);
                    DataTable dataTableLineas2 = new DataTable();
                    DataTable dataTableCapitulos4 = getCapitulosAsDataTable("Chapters3", nodosPresupuestoCol3, culturaDestinoCI, true);
                    DataTable dataTableUnidades3 = getUnidadesObraAsDataTable("WorkUnits3", nodosPresupuestoCol3, nivel, vbEntradaMedicCertifica, culturaDestinoCI, true);
                    DataTable dataTableLineas3 = new DataTable();
                    DataTable dataTableCapitulos5 = getCapitulosAsDataTable("Chapters4", nodosPresupuestoCol4, culturaDestinoCI, true);
                    DataTable dataTableUnidades4 = getUnidadesObraAsDataTable("WorkUnits4", nodosPresupuestoCol4, nivel, vbEntradaMedicCertifica, culturaDestinoCI, true);
                    DataTable dataTableLineas4 = new DataTable();
                    // There is no chapter table for the fifth depth: WorkUnits5 is built from
                    // BCCapitulos15 and hangs from Chapters4 through the C4_U5 relation.
                    DataTable dataTableUnidades5 = getUnidadesObraAsDataTable("WorkUnits5", BCCapitulos15, nivel, vbEntradaMedicCertifica, culturaDestinoCI, true);
                    DataTable dataTableLineas5 = new DataTable();
                    // The measurement-line tables are built only when their containers exist;
                    // otherwise they stay empty DataTables without columns and are kept out of the
                    // DataSet.
                    if (nivel > 2)
                    {
                        dataTableLineas1 = getLineasMedicionAsDataTable("MeasurementLines1", BCLineasMedicion1, culturaDestinoCI, true);
                        dataTableLineas2 = getLineasMedicionAsDataTable("MeasurementLines2", BCLineasMedicion2, culturaDestinoCI, true);
                        dataTableLineas3 = getLineasMedicionAsDataTable("MeasurementLines3", BCLineasMedicion3, culturaDestinoCI, true);
                        dataTableLineas4 = getLineasMedicionAsDataTable("MeasurementLines4", BCLineasMedicion4, culturaDestinoCI, true);
                        dataTableLineas5 = getLineasMedicionAsDataTable("MeasurementLines5", BCLineasMedicion5, culturaDestinoCI, true);
                    }
                    // Relations.Add needs both tables inside the same DataSet, so every table is
                    // added before any relation is created.
                    ds.Tables.Add(dataTableCapitulos1);
                    ds.Tables.Add(dataTableCapitulos2);
                    ds.Tables.Add(dataTableCapitulos3);
                    ds.Tables.Add(dataTableCapitulos4);
                    ds.Tables.Add(dataTableCapitulos5);
                    ds.Tables.Add(dataTableUnidades1);
                    ds.Tables.Add(dataTableUnidades2);
                    ds.Tables.Add(dataTableUnidades3);
                    ds.Tables.Add(dataTableUnidades4);
                    ds.Tables.Add(dataTableUnidades5);
                    if (nivel > 2)
                    {
                        ds.Tables.Add(dataTableLineas1);
                        ds.Tables.Add(dataTableLineas2);
                        ds.Tables.Add(dataTableLineas3);
                        ds.Tables.Add(dataTableLineas4);
                        ds.Tables.Add(dataTableLineas5);
                    }
                    //añadimos las relaciones

                    ds.Relations.Add("C0_U1", dataTableCapitulos1.Columns["ChapterCode"], dataTableUnidades1.Columns["WorkUnitParent"], false);
                    // Each relation links a parent code column to a child's parent column with
                    // createConstraints false, so no unique or foreign key constraint is enforced
                    // and child rows without a matching parent are still accepted. The line
                    // relations are guarded because the empty line tables have no
                    // MeasurementLineCode column.
                    if (nivel > 2)
                        ds.Relations.Add("U1_L1", dataTableUnidades1.Columns["WorkUnitCode"], dataTableLineas1.Columns["MeasurementLineCode"], false);

                    // Relation names follow Cn_Cn+1 for chapter nesting, Cn_Un+1 for units under a
                    // chapter and Un_Ln for lines under a unit; each name must be unique within
                    // the DataSet.
                    ds.Relations.Add("C0_C1", dataTableCapitulos1.Columns["ChapterCode"], dataTableCapitulos2.Columns["ChapterParent"], false);
                    ds.Relations.Add("C1_U2", dataTableCapitulos2.Columns["ChapterCode"], dataTableUnidades2.Columns["WorkUnitParent"], false);
                    if (nivel > 2)
                        ds.Relations.Add("U2_L2", dataTableUnidades2.Columns["WorkUnitCode"], dataTableLineas2.Columns["MeasurementLineCode"], false);

                    ds.Relations.Add("C1_C2", dataTableCapitulos2.Columns["ChapterCode"], dataTableCapitulos3.Columns["ChapterParent"], false);
                    ds.Relations.Add("C2_U3", dataTableCapitulos3.Columns["ChapterCode"], dataTableUnidades3.Columns["WorkUnitParent"], false);
                    if (nivel > 2)
                        ds.Relations.Add("U3_L3", dataTableUnidades3.Columns["WorkUnitCode"], dataTableLineas3.Columns["MeasurementLineCode"], false);

                    ds.Relations.Add("C2_C3", dataTableCapitulos3.Columns["ChapterCode"], dataTableCapitulos4.Columns["ChapterParent"], false);
                    ds.Relations.Add("C3_U4", dataTableCapitulos4.Columns["ChapterCode"], dataTableUnidades4.Columns["WorkUnitParent"], false);
                    if (nivel > 2)
                        ds.Relations.Add("U4_L4", dataTableUnidades4.Columns["WorkUnitCode"], dataTableLineas4.Columns["MeasurementLineCode"], false);

                    ds.Relations.Add("C3_C4", dataTableCapitulos4.Columns["ChapterCode"], dataTableCapitulos5.Columns["ChapterParent"], false);
                    ds.Relations.Add("C4_U5", dataTableCapitulos5.Columns["ChapterCode"], dataTableUnidades5.Columns["WorkUnitParent"], false);
                    if (nivel > 2)
                        ds.Relations.Add("U5_L5", dataTableUnidades5.Columns["WorkUnitCode"], dataTableLineas5.Columns["MeasurementLineCode"], false);
                }
                // ImprimirBC receives the template, the header table and the related tables, and
                // its string result is returned unchanged.
                String respuesta = ImprimirBC(sUsuario, sOrigen, sCodigoObra, objPlantilla, dataTableEncabezado, ds);
                return respuesta;
            }
            catch (UnsupportedFileFormatException ex)
            {
                // Aspose.Words raises UnsupportedFileFormatException when the template cannot be
                // read as a supported document; it is reported with a fixed Spanish message and
                // the original as inner exception.
                throw new OrathorException("Error en el formato de la plantilla", ex);
            }
            catch (PersistenceException e)
            {
                // Persistence errors keep their message and are rethrown as OrathorException.
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                // OrathorException is wrapped again with the same message; any other exception
                // type leaves the method unchanged.
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Builds the same kind of per-depth tables as the else branch above, but with Spanish
        /// table and column names, four depths, and measurement lines at every depth. It then
        /// merges them into a stored template with Aspose.Words and returns the converted document.
        /// </summary>
        public PlantillaWordReportDTO EjecutarPlantillaPresupuestoConPrecios(String sCodigoObra, String sCodTipoPres, ConvertFileFormat format, ActionOnReturnReport action)
        {
            try
            {
                // Numbers and dates here are formatted with the calling thread's culture, not with
                // a configured target culture.
                CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                //variables para obtener los datos a exportar
                //cabecera
                DataTable dataTableEncabezado = getDataTableEncabezadoOrathor(sCodigoObra, sCodTipoPres);
                //desglose                
                BusinessContainer<NodoPresupuesto> nivelCapitulosPrincipales = new BusinessContainer<NodoPresupuesto>();
                // As in the BC method, top-level nodes starting with "#" are dropped, and each
                // Codigo must have at least one character.
                var nivelCapitulosPrincipales2 = getInstance().readNodosPresupuesto(sCodigoObra, sCodTipoPres);
                foreach (NodoPresupuesto nodo in nivelCapitulosPrincipales2)
                {
                    if (!nodo.Codigo.Substring(0, 1).Equals("#"))
                    {
                        nivelCapitulosPrincipales.Add(nodo);
                    }
                }

                // Here every measurement-line container is created up front and filled at every
                // depth, because this report's level is fixed.
                BusinessContainer<NodoPresupuesto> BCNodosPresupuesto = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<Unidad> BCLineasMedicion1 = new BusinessContainer<Unidad>();
                BusinessContainer<NodoPresupuesto> nivelCapitulosPadre1 = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<Unidad> BCLineasMedicion2 = new BusinessContainer<Unidad>();
                BusinessContainer<NodoPresupuesto> nivelCapitulosPadre2 = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<Unidad> BCLineasMedicion3 = new BusinessContainer<Unidad>();
                BusinessContainer<NodoPresupuesto> nivelCapitulosPadre3 = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<Unidad> BCLineasMedicion4 = new BusinessContainer<Unidad>();
                BusinessContainer<NodoPresupuesto> nivelUnidadesObra = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<NodoPresupuesto> BCCapitulos = new BusinessContainer<NodoPresupuesto>();
                BusinessContainer<NodoPresupuesto> baseNodosPresupuesto = new BusinessContainer<NodoPresupuesto>();
                foreach (NodoPresupuesto nodo in nivelCapitulosPrincipales)
                {
                    BCNodosPresupuesto = getInstance().readNodosPresupuesto(nodo);
                    if (BCNodosPresupuesto != null)
                    {
                        foreach (NodoPresupuesto np in BCNodosPresupuesto)
                        {
                            // The same test as before: chapters always pass, and work units pass
                            // only if their code does not start with "#".
                            if (!np.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np.Codigo.Substring(0, 1).Equals("#")))
                            {
                                nivelCapitulosPadre1.Add(np);
                                BCLineasMedicion1.AddRange(getLineasMedicion(np));

                                BCCapitulos = getInstance().readNodosPresupuesto(np);
                                if (BCCapitulos != null)
                                {
                                    foreach (NodoPresupuesto np1 in BCCapitulos)
                                    {
                                        if (!np1.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np1.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np1.Codigo.Substring(0, 1).Equals("#")))
                                        {
                                            nivelCapitulosPadre2.Add(np1);
                                            BCLineasMedicion2.AddRange(getLineasMedicion(np1));

                                            baseNodosPresupuesto = getInstance().readNodosPresupuesto(np1);
                                            if (baseNodosPresupuesto != null)
                                            {
                                                foreach (NodoPresupuesto np2 in baseNodosPresupuesto)
                                                {
                                                    if (!np2.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) || (np2.TipoNodo.Equals(TipoNodoPres.UNIDADOBRA) && !np2.Codigo.Substring(0, 1).Equals("#")))
                                                    {
                                                        nivelCapitulosPadre3.Add(np2);
                                                        BCLineasMedicion3.AddRange(getLineasMedicion(np2));

                                                        // At the fourth depth every child is added without
                                                        // the "#" test, so units whose code starts with "#"
                                                        // do reach UnidadesObra4.
                                                        BusinessContainer<NodoPresupuesto> coleccionDescendientes = getInstance().readNodosPresupuesto(np2);
                                                        if (coleccionDescendientes != null)
                                                        {
                                                            nivelUnidadesObra.AddRange(coleccionDescendientes);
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
                // Measurement lines for the deepest nodes are gathered after the walk, in the
                // order those nodes were added.
                foreach (NodoPresupuesto np in nivelUnidadesObra)
                {
                    BCLineasMedicion4.AddRange(getLineasMedicion(np));
                }
                // Every unit builder receives 4 as its level, where the BC method passes the
                // template level, and the flags are false where the BC method passes true.
                DataTable dataTableCapitulos1 = getCapitulosAsDataTable("Capitulos0", nivelCapitulosPrincipales, currentCulture, false);
                DataTable dataTableCapitulos2 = getCapitulosAsDataTable("Capitulos1", nivelCapitulosPadre1, currentCulture, false);
                DataTable dataTableUnidades1 = getUnidadesObraAsDataTable("UnidadesObra1", nivelCapitulosPadre1, 4, false, currentCulture, false);
                DataTable dataTableLineas1 = getLineasMedicionAsDataTable("LineasMedicion1", BCLineasMedicion1, currentCulture, false);
                DataTable dataTableCapitulos3 = getCapitulosAsDataTable("Capitulos2", nivelCapitulosPadre2, currentCulture, false);
                DataTable dataTableUnidades2 = getUnidadesObraAsDataTable("UnidadesObra2", nivelCapitulosPadre2, 4, false, currentCulture, false);
                DataTable dataTableLineas2 = getLineasMedicionAsDataTable("LineasMedicion2", BCLineasMedicion2, currentCulture, false);
                DataTable dataTableCapitulos4 = getCapitulosAsDataTable("Capitulos3", nivelCapitulosPadre3, currentCulture, false);
                DataTable dataTableUnidades3 = getUnidadesObraAsDataTable("UnidadesObra3", nivelCapitulosPadre3, 4, false, currentCulture, false);
                DataTable dataTableLineas3 = getLineasMedicionAsDataTable("LineasMedicion3", BCLineasMedicion3, currentCulture, false);
                DataTable dataTableUnidades4 = getUnidadesObraAsDataTable("UnidadesObra4", nivelUnidadesObra, 4, false, currentCulture, false);
                DataTable dataTableLineas4 = getLineasMedicionAsDataTable("LineasMedicion4", BCLineasMedicion4, currentCulture, false);

                // DataSet que contiene las tablas
                DataSet ds = new DataSet();
                // All twelve tables, four each of chapters, units and lines, must be in ds before
                // the relations are created.
                ds.Tables.Add(dataTableCapitulos1);
                ds.Tables.Add(dataTableCapitulos2);
                ds.Tables.Add(dataTableCapitulos3);
                ds.Tables.Add(dataTableCapitulos4);
                ds.Tables.Add(dataTableUnidades1);
                ds.Tables.Add(dataTableUnidades2);
                ds.Tables.Add(dataTableUnidades3);
                ds.Tables.Add(dataTableUnidades4);
                ds.Tables.Add(dataTableLineas1);
                ds.Tables.Add(dataTableLineas2);
                ds.Tables.Add(dataTableLineas3);
                ds.Tables.Add(dataTableLineas4);

                // Aniadiendo relaciones en el DataSet
                ds.Relations.Add("C0_U1", dataTableCapitulos1.Columns["CapituloCodigo"], dataTableUnidades1.Columns["UnidadObraCodigoPadre"], false);
                // These relations are added unconditionally, since every line table was built with
                // real columns; units link to lines from UnidadObraCodigo to
                // LineaMedicionCodigoPadre, with constraints off.
                ds.Relations.Add("U1_L1", dataTableUnidades1.Columns["UnidadObraCodigo"], dataTableLineas1.Columns["LineaMedicionCodigoPadre"], false);

                // The nesting follows the same Cn_Cn+1, Cn_Un+1 and Un_Ln naming as the BC method,
                // one level shallower.
                ds.Relations.Add("C0_C1", dataTableCapitulos1.Columns["CapituloCodigo"], dataTableCapitulos2.Columns["CapituloCodigoPadre"], false);
                ds.Relations.Add("C1_U2", dataTableCapitulos2.Columns["CapituloCodigo"], dataTableUnidades2.Columns["UnidadObraCodigoPadre"], false);
                ds.Relations.Add("U2_L2", dataTableUnidades2.Columns["UnidadObraCodigo"], dataTableLineas2.Columns["LineaMedicionCodigoPadre"], false);

                ds.Relations.Add("C1_C2", dataTableCapitulos2.Columns["CapituloCodigo"], dataTableCapitulos3.Columns["CapituloCodigoPadre"], false);
                ds.Relations.Add("C2_U3", dataTableCapitulos3.Columns["CapituloCodigo"], dataTableUnidades3.Columns["UnidadObraCodigoPadre"], false);
                ds.Relations.Add("U3_L3", dataTableUnidades3.Columns["UnidadObraCodigo"], dataTableLineas3.Columns["LineaMedicionCodigoPadre"], false);

                ds.Relations.Add("C2_C3", dataTableCapitulos3.Columns["CapituloCodigo"], dataTableCapitulos4.Columns["CapituloCodigoPadre"], false);
                ds.Relations.Add("C3_U4", dataTableCapitulos4.Columns["CapituloCodigo"], dataTableUnidades4.Columns["UnidadObraCodigoPadre"], false);
                ds.Relations.Add("U4_L4", dataTableUnidades4.Columns["UnidadObraCodigo"], dataTableLineas4.Columns["LineaMedicionCodigoPadre"], false);

                TipoPresupuesto tp = getInstance().readTipoPresupuesto(sCodTipoPres);
                string sTipoPresDescripcion = tp.Descripcion;

                // Carga de la plantilla de presupuesto con precios
                Document doc = null;
                // The template is read from the stream returned by extraerPlantilladeBDaStream(2);
                // a stream Aspose.Words cannot read surfaces as an exception caught below.
                doc = new Document(extraerPlantilladeBDaStream(2));

                if (doc != null)
                {
                    // The header table fills the plain merge fields first. ExecuteWithRegions then
                    // fills regions named after the DataSet's tables, using the relations to nest
                    // child regions inside their parents, so table names must match the template's
                    // region names.
                    doc.MailMerge.Execute(dataTableEncabezado);

                    doc.MailMerge.ExecuteWithRegions(ds);
                    // DocumentToArray converts the merged document to the requested format and
                    // applies the requested action, with an empty string as its last argument.
                    return DocumentToArray(doc, format, action, string.Empty);
                }
                else { return null; }
            }
            catch (PersistenceException pe)
            {
                // Persistence errors keep their message and are rethrown as OrathorException.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                // Every other failure, template format errors included, is rethrown as
                // OrathorException with the same message.
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
