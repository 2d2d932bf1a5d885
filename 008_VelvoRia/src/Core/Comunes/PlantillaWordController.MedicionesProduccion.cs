/*
 * Builds a production-measurement report for one work and budget type by filling a stored Word
 * template through Aspose.Words mail merge. The method walks the budget tree up to five levels
 * deep. It keeps a chapter only when something below it is kept, and a unit only when at least one
 * of its measurement lines has a non-zero quantity. Kept nodes and formatted measurement rows are
 * gathered per depth into separate containers and DataTables. These go into one DataSet, linked by
 * parent-code relations, so nested template regions can descend from chapter to subchapter to unit
 * to lines. Header fields are merged first, then the regions, and the document is returned through
 * DocumentToArray.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using System.Data;
using Aspose.Words;
using System.IO;
using VelvoRia.Persistence;
using System.Globalization;
using VelvoRia.Core.Util;
using Presupuestos = VelvoRia.Core.PresupuestosObra.Presupuestos;

namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Returns the converted document, or null when the template or its stored bytes cannot be
        /// found. A fecha equal to 1/1/0001 is treated as "no date", and the header shows an empty
        /// measurement date. Measurement-line tables and their relations are only added when grado
        /// is greater than 2. Every exception is rethrown as OrathorException.
        /// </summary>
        public PlantillaWordReportDTO EjecutarPlantillaMedicionesProduccion(string sCodigoObra, string sCodTipoPres, ConvertFileFormat format, ActionOnReturnReport action, int grado, int codPlantilla, string fileName, DateTime fecha)
        {
            // Shared running sums used by all five line-writing blocks. Each block resets both to
            // zero before it writes the lines of a new unit, so sums never carry over from one
            // unit to the next.
            decimal importeLinea = 0;
            decimal importeCapitulo = 0;
            // Every number in the report is formatted with the thread's current culture. For
            // example, "N2" formats 1234.5 as 1,234.50 under en-US and as 1.234,50 under es-ES.
            CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                // Header values for the plain (non-region) merge fields. Later the method also
                // writes the grand total into this table's first row.
                DataTable encabezado = getDataTableEncabezadoOrathor(sCodigoObra, sCodTipoPres);
                // The extra column is only added when a header row exists to hold its value.
                if (encabezado.Rows.Count > 0)
                {
                    encabezado.Columns.Add(new DataColumn("FechaMedicion", typeof(string)));
                    // Compares against midnight of 1/1/0001, the default DateTime value. Any other
                    // value is written with the current culture's short date pattern.
                    encabezado.Rows[0]["FechaMedicion"] = fecha.Equals(new DateTime(1, 1, 1)) ? string.Empty : fecha.ToShortDateString();
                }

                NodoMedicionProduccion nodoPadre = null;
                // Synthetic root node. Its budget element is the budget root for this work and
                // budget type.
                nodoPadre = getInstance().createNodoMedicionProduccion();
                nodoPadre.ElementoPresupuesto = getInstance().createNodoPresupuestoRaiz(sCodigoObra, sCodTipoPres);
                // Only this first-level read is filtered by fecha. Deeper reads take the parent
                // node instead.
                BusinessContainer<NodoMedicionProduccion> capitulos = getInstance().readNodosMedicionesProduccion(sCodigoObra, sCodTipoPres, fecha);
                foreach (NodoMedicionProduccion cap in capitulos)
                {
                    // Gives every top-level budget element the root element as its Padre, so
                    // first-level items have a parent element like the deeper ones.
                    cap.ElementoPresupuesto.Padre = nodoPadre.ElementoPresupuesto;
                }

                // Each capitulosN container gathers the kept nodes at depth N across the whole
                // tree, not per parent. The DataSet relations built later regroup them under their
                // parents by code.
                BusinessContainer<NodoMedicionProduccion> capitulos1 = new BusinessContainer<NodoMedicionProduccion>();
                // The lineasCapN containers are scratch lists. Each is cleared for every node at
                // its depth, and its count after processing tells the keep-test whether that node
                // produced any lines.
                BusinessContainer<LineaMedicionProduccion> lineasCap1 = null;
                BusinessContainer<NodoMedicionProduccion> capitulos2 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> lineasCap2 = null;
                BusinessContainer<NodoMedicionProduccion> capitulos3 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> lineasCap3 = null;
                BusinessContainer<NodoMedicionProduccion> capitulos4 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> lineasCap4 = null;
                // Collects fifth-level nodes. Their measurement lines are written after the walk
                // finishes, in the loop that follows the tree traversal.
                BusinessContainer<NodoMedicionProduccion> unidadesObra = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<LineaMedicionProduccion> lineasUni = null;
                // One line table per depth, from LineasMedicion1 to LineasMedicion5. They are
                // filled during the walk and only enter the DataSet when grado is greater than 2.
                DataTable lineasMedicion1 = getDataTableLineasMedicion("LineasMedicion1", false);
                DataTable lineasMedicion2 = getDataTableLineasMedicion("LineasMedicion2", false);
                DataTable lineasMedicion3 = getDataTableLineasMedicion("LineasMedicion3", false);
                DataTable lineasMedicion4 = getDataTableLineasMedicion("LineasMedicion4", false);
                DataTable lineasMedicion5 = getDataTableLineasMedicion("LineasMedicion5", false);
                lineasCap1 = new BusinessContainer<LineaMedicionProduccion>();
                lineasCap2 = new BusinessContainer<LineaMedicionProduccion>();
                lineasCap3 = new BusinessContainer<LineaMedicionProduccion>();
                lineasCap4 = new BusinessContainer<LineaMedicionProduccion>();
                lineasUni = new BusinessContainer<LineaMedicionProduccion>();
                // These child lists are placeholders. Each read below replaces them with the
                // children of the node being visited.
                BusinessContainer<NodoMedicionProduccion> childs1 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<NodoMedicionProduccion> childs2 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<NodoMedicionProduccion> childs3 = new BusinessContainer<NodoMedicionProduccion>();
                BusinessContainer<NodoMedicionProduccion> childs = new BusinessContainer<NodoMedicionProduccion>();
                // Decimal places for measurement quantities. For example, 3 digits gives the
                // format "N3", so 12.5 prints as 12.500 (with en-US separators).
                int digitos = getInstance().getDecimalesCantidadPresupuesto(sCodigoObra, sCodTipoPres);
                string decim = "N" + digitos.ToString();
                // Sum of CostoTotal over the top-level chapters. It is formatted with the cost
                // precision, not the quantity precision.
                decimal totalGeneral = 0;
                foreach (NodoMedicionProduccion capitulo in capitulos)
                {
                    // Top-level nodes of type Unidad or Mano are not walked or totalled here. They
                    // still reach the Capitulos0 table, because that table is built from the full
                    // capitulos list.
                    if (capitulo.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Unidad && capitulo.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Mano)
                    {
                        // Each top-level chapter's cost is added whether or not anything beneath
                        // it ends up kept.
                        totalGeneral += capitulo.CostoTotal;
                        childs1 = getInstance().readNodosMedicionesProduccion(capitulo);
                        if (childs1 != null)
                        {
                            foreach (NodoMedicionProduccion unidad1 in childs1)
                            {
                                // Snapshot of the depth-2 count before this node's subtree is
                                // processed. If capitulos2 has grown afterwards, some descendant
                                // was kept, which makes this node worth keeping too.
                                int capitulos2Previos = capitulos2.Count;
                                // Clearing here means a chapter node leaves lineasCap1 empty. The
                                // keep-test for a chapter then depends only on its descendants.
                                lineasCap1.Clear();
                                // Nodes that are neither Unidad nor Mano are treated as chapters
                                // and expanded. Unidad and Mano are leaves whose measurement lines
                                // are read instead.
                                if (unidad1.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Unidad && unidad1.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Mano)
                                {
                                    childs2 = getInstance().readNodosMedicionesProduccion(unidad1);
                                    if (childs2 != null)
                                    {
                                        foreach (NodoMedicionProduccion unidad2 in childs2)
                                        {
                                            // Same snapshot technique one level down. A depth-2
                                            // chapter is kept only if capitulos3 grows while its
                                            // children are processed.
                                            int capitulos3Previos = capitulos3.Count;
                                            lineasCap2.Clear();
                                            if (unidad2.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Unidad && unidad2.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Mano)
                                            {
                                                childs3 = getInstance().readNodosMedicionesProduccion(unidad2);
                                                if (childs3 != null)
                                                {
                                                    foreach (NodoMedicionProduccion unidad3 in childs3)
                                                    {
                                                        // Snapshot for depth 3. Growth of capitulos4 during
                                                        // this node's subtree makes unidad3 worth keeping.
                                                        int capitulos4Previos = capitulos4.Count;
                                                        lineasCap3.Clear();
                                                        if (unidad3.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Unidad && unidad3.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Mano)
                                                        {
                                                            childs = getInstance().readNodosMedicionesProduccion(unidad3);
                                                            if (childs != null)
                                                            {
                                                                foreach (NodoMedicionProduccion unidad in childs)
                                                                {
                                                                    // Snapshot for depth 4. Here the test looks at
                                                                    // unidadesObra, because depth-4 chapters pass their
                                                                    // children straight into that list.
                                                                    int unidadesObraPrevias = unidadesObra.Count;
                                                                    lineasCap4.Clear();
                                                                    // At the deepest chapter level there is no further
                                                                    // descent or line check. All children are queued as
                                                                    // fifth-level nodes.
                                                                    if (unidad.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Unidad && unidad.ElementoPresupuesto.TipoNodo != Presupuestos.TipoNodoPres.Mano)
                                                                    {
                                                                        BusinessContainer<NodoMedicionProduccion> sss;
                                                                        sss = getInstance().readNodosMedicionesProduccion(unidad);
                                                                        // Children are added without checking for non-zero
                                                                        // quantities. A depth-4 chapter with any child
                                                                        // therefore counts as kept, even if none of those
                                                                        // children has a measurement.
                                                                        unidadesObra.AddRange(sss);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Start of a depth-4 unit: both sums are reset so
                                                                        // the subtotals below cover only this unit's lines.
                                                                        importeLinea = 0;
                                                                        importeCapitulo = 0;
                                                                        lineasCap4.Clear();
                                                                        bool conLineas = false;
                                                                        BusinessContainer<LineaMedicionProduccion> lineasMedicion = getLineasMedicion(unidad);
                                                                        // Stops at the first non-zero quantity. A unit whose
                                                                        // lines all have zero quantity, or that has no
                                                                        // lines, writes no rows and leaves lineasCap4 empty,
                                                                        // so the test below drops it.
                                                                        foreach (LineaMedicionProduccion linMed in lineasMedicion)
                                                                        {
                                                                            if (linMed.Cantidad != 0)
                                                                            {
                                                                                conLineas = true;
                                                                                break;
                                                                            }
                                                                        }
                                                                        if (conLineas)
                                                                        {
                                                                            // Copying the lines into lineasCap4 makes its count
                                                                            // non-zero, which is what marks this unit as kept
                                                                            // further down.
                                                                            lineasCap4.AddRange(lineasMedicion);
                                                                            foreach (LineaMedicionProduccion linea in lineasCap4)
                                                                            {
                                                                                // The quantity is rounded to the unit's own digits
                                                                                // before it is summed. Math.Round on a decimal
                                                                                // rounds half to even, so 2.345 at 2 digits becomes
                                                                                // 2.34.
                                                                                decimal canti = Math.Round(linea.Cantidad, unidad.ElementoPresupuesto.DigitosCantidad);
                                                                                importeLinea += canti;
                                                                                importeCapitulo += canti;
                                                                                // Descripcion acts as a marker. "#+" prints the
                                                                                // partial sum since the previous "#+" and then
                                                                                // resets it. "#++" prints the running total for the
                                                                                // whole unit. Any other line prints its own
                                                                                // SubTotal. Example: quantities 2.5 and 3 give "#+"
                                                                                // = 5.5; a further 4 gives "#++" = 9.5. The markers'
                                                                                // own quantities are included in the sums.
                                                                                switch (linea.Descripcion)
                                                                                {
                                                                                    case "#+":
                                                                                        // The row key joins the unit's code and its parent's
                                                                                        // code. It has to equal the UnidadObraCodigo values
                                                                                        // of the matching UnidadesObra table, or the U4_L4
                                                                                        // relation will not attach these rows to their unit.
                                                                                        lineasMedicion4.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeLinea.ToString(decim, culture));
                                                                                        importeLinea = 0;
                                                                                        break;
                                                                                    // importeCapitulo is not reset here, so a later
                                                                                    // "#++" in the same unit still includes everything
                                                                                    // before it.
                                                                                    case "#++":
                                                                                        lineasMedicion4.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeCapitulo.ToString(decim, culture));
                                                                                        break;
                                                                                    default:
                                                                                        // Ordinary lines show the subtotal already stored on
                                                                                        // the line rather than the rounded sums.
                                                                                        lineasMedicion4.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), linea.SubTotal.ToString(decim, culture));
                                                                                        break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // A depth-4 node is kept when it queued fifth-level
                                                                    // children or wrote its own lines. For a chapter
                                                                    // node, lineasCap4 was cleared at the start of this
                                                                    // iteration, so only the first condition can apply
                                                                    // to it.
                                                                    if (unidadesObra.Count > unidadesObraPrevias || lineasCap4.Count > 0)
                                                                    {
                                                                        capitulos4.Add(unidad);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Depth-3 leaf: the same scan, running sums and
                                                            // marker handling as at depth 4, with rows written
                                                            // to lineasMedicion3.
                                                            importeLinea = 0;
                                                            importeCapitulo = 0;
                                                            lineasCap3.Clear();
                                                            bool conLineas = false;
                                                            BusinessContainer<LineaMedicionProduccion> lineasMedicion = getLineasMedicion(unidad3);
                                                            foreach (LineaMedicionProduccion linMed in lineasMedicion)
                                                            {
                                                                if (linMed.Cantidad != 0)
                                                                {
                                                                    conLineas = true;
                                                                    break;
                                                                }
                                                            }
                                                            if (conLineas)
                                                            {
                                                                // Once filled, lineasCap3 keeps its count until the
                                                                // next depth-3 node clears it, and that count is
                                                                // what the keep-test below reads.
                                                                lineasCap3.AddRange(lineasMedicion);
                                                                foreach (LineaMedicionProduccion linea in lineasCap3)
                                                                {
                                                                    decimal canti = Math.Round(linea.Cantidad, unidad3.ElementoPresupuesto.DigitosCantidad);
                                                                    importeLinea += canti;
                                                                    importeCapitulo += canti;
                                                                    switch (linea.Descripcion)
                                                                    {
                                                                        case "#+":
                                                                            // Same composite key rule: it must match
                                                                            // UnidadObraCodigo in UnidadesObra3 for the U3_L3
                                                                            // relation to link these rows.
                                                                            lineasMedicion3.Rows.Add(unidad3.Codigo + unidad3.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeLinea.ToString(decim, culture));
                                                                            importeLinea = 0;
                                                                            break;
                                                                        case "#++":
                                                                            lineasMedicion3.Rows.Add(unidad3.Codigo + unidad3.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeCapitulo.ToString(decim, culture));
                                                                            break;
                                                                        default:
                                                                            lineasMedicion3.Rows.Add(unidad3.Codigo + unidad3.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), linea.SubTotal.ToString(decim, culture));
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // unidad3 is kept if the capitulos4 list grew while
                                                        // its subtree was processed, or if it wrote lines
                                                        // itself.
                                                        if (capitulos4.Count > capitulos4Previos || lineasCap3.Count > 0)
                                                        {
                                                            capitulos3.Add(unidad3);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Depth-2 leaf: the sums are reset and the lines are
                                                // written to lineasMedicion2 under the same marker
                                                // rules.
                                                importeLinea = 0;
                                                importeCapitulo = 0;
                                                lineasCap2.Clear();
                                                bool conLineas = false;
                                                BusinessContainer<LineaMedicionProduccion> lineasMedicion = getLineasMedicion(unidad2);
                                                foreach (LineaMedicionProduccion linMed in lineasMedicion)
                                                {
                                                    if (linMed.Cantidad != 0)
                                                    {
                                                        conLineas = true;
                                                        break;
                                                    }
                                                }
                                                // With no non-zero quantity, lineasCap2 stays empty
                                                // and unidad2 is only kept if capitulos3 grew, which
                                                // cannot happen for a leaf.
                                                if (conLineas)
                                                {
                                                    lineasCap2.AddRange(lineasMedicion);
                                                    foreach (LineaMedicionProduccion linea in lineasCap2)
                                                    {
                                                        decimal canti = Math.Round(linea.Cantidad, unidad2.ElementoPresupuesto.DigitosCantidad);
                                                        importeLinea += canti;
                                                        importeCapitulo += canti;
                                                        switch (linea.Descripcion)
                                                        {
                                                            case "#+":
                                                                // The key must match UnidadObraCodigo in
                                                                // UnidadesObra2 for the U2_L2 relation.
                                                                lineasMedicion2.Rows.Add(unidad2.Codigo + unidad2.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeLinea.ToString(decim, culture));
                                                                importeLinea = 0;
                                                                break;
                                                            case "#++":
                                                                lineasMedicion2.Rows.Add(unidad2.Codigo + unidad2.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeCapitulo.ToString(decim, culture));
                                                                break;
                                                            default:
                                                                lineasMedicion2.Rows.Add(unidad2.Codigo + unidad2.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), linea.SubTotal.ToString(decim, culture));
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                            // Keep-test for depth 2. It works because capitulos3
                                            // only grows through descendants of unidad2 during
                                            // this iteration.
                                            if (capitulos3.Count > capitulos3Previos || lineasCap2.Count > 0)
                                            {
                                                capitulos2.Add(unidad2);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Depth-1 leaf: a unit directly under a top-level chapter. Its
                                    // lines go to lineasMedicion1.
                                    importeLinea = 0;
                                    importeCapitulo = 0;
                                    lineasCap1.Clear();
                                    bool conLineas = false;
                                    BusinessContainer<LineaMedicionProduccion> lineasMedicion = getLineasMedicion(unidad1);
                                    foreach (LineaMedicionProduccion linMed in lineasMedicion)
                                    {
                                        if (linMed.Cantidad != 0)
                                        {
                                            conLineas = true;
                                            break;
                                        }
                                    }
                                    if (conLineas)
                                    {
                                        lineasCap1.AddRange(lineasMedicion);
                                        foreach (LineaMedicionProduccion linea in lineasCap1)
                                        {
                                            decimal canti = Math.Round(linea.Cantidad, unidad1.ElementoPresupuesto.DigitosCantidad);
                                            importeLinea += canti;
                                            importeCapitulo += canti;
                                            switch (linea.Descripcion)
                                            {
                                                case "#+":
                                                    // The key must match UnidadObraCodigo in
                                                    // UnidadesObra1 for the U1_L1 relation.
                                                    lineasMedicion1.Rows.Add(unidad1.Codigo + unidad1.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeLinea.ToString(decim, culture));
                                                    importeLinea = 0;
                                                    break;
                                                case "#++":
                                                    lineasMedicion1.Rows.Add(unidad1.Codigo + unidad1.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeCapitulo.ToString(decim, culture));
                                                    break;
                                                default:
                                                    lineasMedicion1.Rows.Add(unidad1.Codigo + unidad1.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), linea.SubTotal.ToString(decim, culture));
                                                    break;
                                            }
                                        }
                                    }
                                }
                                // Keep-test for depth 1. Kept nodes of both kinds, chapters and
                                // units, go into the same capitulos1 list.
                                if (capitulos2.Count > capitulos2Previos || lineasCap1.Count > 0)
                                {
                                    capitulos1.Add(unidad1);
                                }
                            }
                        }
                    }
                }
                // Cost precision is read separately from quantity precision. For example, 4 digits
                // formats the total 10250.5 as 10,250.5000 (with en-US separators).
                string DecimBruto = "N" + getInstance().getDecimalesCalculoCostoPresupuesto(sCodigoObra, sCodTipoPres).ToString();
                // This writes into the first header row and into a TotalGeneral column that the
                // header query is expected to supply. The header therefore needs at least one row
                // at this point.
                encabezado.Rows[0]["TotalGeneral"] = totalGeneral.ToString(DecimBruto, culture);

                // Fifth-level nodes are processed after the walk, in the order they were queued.
                // The nodes are not type-checked, so lines are read for every queued node, and
                // rows go to lineasMedicion5 under the same marker rules.
                foreach (NodoMedicionProduccion unidad in unidadesObra)
                {
                    importeLinea = 0;
                    importeCapitulo = 0;
                    lineasUni.Clear();
                    bool conLineas = false;
                    // getLineasMedicion is called fresh for each node. The result is copied into
                    // the reused lineasUni container only when a non-zero quantity is present.
                    BusinessContainer<LineaMedicionProduccion> lineasMedicion = getLineasMedicion(unidad);
                    foreach (LineaMedicionProduccion linMed in lineasMedicion)
                    {
                        if (linMed.Cantidad != 0)
                        {
                            conLineas = true;
                            break;
                        }
                    }
                    if (conLineas)
                    {
                        lineasUni.AddRange(lineasMedicion);
                        foreach (LineaMedicionProduccion linea in lineasUni)
                        {
                            decimal canti = Math.Round(linea.Cantidad, unidad.ElementoPresupuesto.DigitosCantidad);
                            importeLinea += canti;
                            importeCapitulo += canti;
                            switch (linea.Descripcion)
                            {
                                case "#+":
                                    // The key must match UnidadObraCodigo in UnidadesObra5 for the
                                    // U5_L5 relation.
                                    lineasMedicion5.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeLinea.ToString(decim, culture));
                                    importeLinea = 0;
                                    break;
                                case "#++":
                                    lineasMedicion5.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), importeCapitulo.ToString(decim, culture));
                                    break;
                                default:
                                    lineasMedicion5.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, linea.Descripcion, linea.Unidades.ToString(decim, culture), linea.Longitud.ToString(decim, culture), linea.Latitud.ToString(decim, culture), linea.Altura.ToString(decim, culture), linea.Cantidad.ToString(decim, culture), linea.SubTotal.ToString(decim, culture));
                                    break;
                            }
                        }
                    }
                }
               
                // Called before any Aspose.Words Document is created from the template.
                setLicense();

                // Table names must match the region names used in the template. Capitulos0 is
                // built from the full top-level list, so it includes top-level units and chapters
                // with nothing kept beneath them.
                DataTable capitulos0 = getCapitulosAsDataTable("Capitulos0", capitulos, culture, false);
                // The variable suffixes are one lower than the table names: capitulos00 is table
                // Capitulos1, capitulos01 is Capitulos2, and so on.
                DataTable capitulos00 = getCapitulosAsDataTable("Capitulos1", capitulos1, culture, false);
                // The same capitulos1 container feeds both the Capitulos1 table and the
                // UnidadesObra1 table, with grado passed along to the unit builder.
                DataTable unidadesObra00 = getUnidadesObraAsDataTable("UnidadesObra1", capitulos1, grado, culture, false);
                DataTable capitulos01 = getCapitulosAsDataTable("Capitulos2", capitulos2, culture, false);
                DataTable unidadesObra01 = getUnidadesObraAsDataTable("UnidadesObra2", capitulos2, grado, culture, false);
                DataTable capitulos02 = getCapitulosAsDataTable("Capitulos3", capitulos3, culture, false);
                DataTable unidadesObra02 = getUnidadesObraAsDataTable("UnidadesObra3", capitulos3, grado, culture, false);
                DataTable capitulos03 = getCapitulosAsDataTable("Capitulos4", capitulos4, culture, false);
                DataTable unidadesObra03 = getUnidadesObraAsDataTable("UnidadesObra4", capitulos4, grado, culture, false);
                // UnidadesObra5 is built from the fifth-level nodes gathered through depth-4
                // chapters.
                DataTable unidadesObra04 = getUnidadesObraAsDataTable("UnidadesObra5", unidadesObra, grado, culture, false);
                
                // ExecuteWithRegions matches each table to a template region by its table name,
                // and uses the relations below to choose child rows for each parent row.
                DataSet dataSet1 = new DataSet();

                dataSet1.Tables.Add(capitulos0);
                dataSet1.Tables.Add(capitulos00);
                dataSet1.Tables.Add(capitulos01);
                dataSet1.Tables.Add(capitulos02);
                dataSet1.Tables.Add(capitulos03);
                dataSet1.Tables.Add(unidadesObra00);
                dataSet1.Tables.Add(unidadesObra01);
                dataSet1.Tables.Add(unidadesObra02);
                dataSet1.Tables.Add(unidadesObra03);
                dataSet1.Tables.Add(unidadesObra04);
                // The line tables have to be in the DataSet before the U*_L* relations can be
                // added, which is why those relations are gated on the same grado check.
                if (grado > 2)
                {
                    dataSet1.Tables.Add(lineasMedicion1);
                    dataSet1.Tables.Add(lineasMedicion2);
                    dataSet1.Tables.Add(lineasMedicion3);
                    dataSet1.Tables.Add(lineasMedicion4);
                    dataSet1.Tables.Add(lineasMedicion5);
                }
                
                // createConstraints is false, so no unique or foreign-key constraints are created.
                // Repeated parent codes, or child rows with no matching parent, do not throw;
                // unmatched rows are simply never reached through the relation.
                dataSet1.Relations.Add("C0_U1", capitulos0.Columns["CapituloCodigo"], unidadesObra00.Columns["UnidadObraCodigoPadre"],false);

                if (grado > 2)
                {
                    // Joins each unit row to the line rows whose composite key equals the unit's
                    // UnidadObraCodigo.
                    dataSet1.Relations.Add("U1_L1", unidadesObra00.Columns["UnidadObraCodigo"], lineasMedicion1.Columns["LineaMedicionCodigo"], false);
                }
                
                // Chapter chain: each CapitulosN table relates to CapitulosN+1 and UnidadesObraN+1
                // through CapituloCodigoPadre and UnidadObraCodigoPadre respectively.
                dataSet1.Relations.Add("C0_C1", capitulos0.Columns["CapituloCodigo"], capitulos00.Columns["CapituloCodigoPadre"], false);

                dataSet1.Relations.Add("C1_U2", capitulos00.Columns["CapituloCodigo"], unidadesObra01.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dataSet1.Relations.Add("U2_L2", unidadesObra01.Columns["UnidadObraCodigo"], lineasMedicion2.Columns["LineaMedicionCodigo"], false);
                }
                
                // Links depth-1 chapters to depth-2 chapters.
                dataSet1.Relations.Add("C1_C2", capitulos00.Columns["CapituloCodigo"], capitulos01.Columns["CapituloCodigoPadre"], false);

                dataSet1.Relations.Add("C2_U3", capitulos01.Columns["CapituloCodigo"], unidadesObra02.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dataSet1.Relations.Add("U3_L3", unidadesObra02.Columns["UnidadObraCodigo"], lineasMedicion3.Columns["LineaMedicionCodigo"], false);
                }
                
                // Links depth-2 chapters to depth-3 chapters.
                dataSet1.Relations.Add("C2_C3", capitulos01.Columns["CapituloCodigo"], capitulos02.Columns["CapituloCodigoPadre"], false);

                dataSet1.Relations.Add("C3_U4", capitulos02.Columns["CapituloCodigo"], unidadesObra03.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dataSet1.Relations.Add("U4_L4", unidadesObra03.Columns["UnidadObraCodigo"], lineasMedicion4.Columns["LineaMedicionCodigo"], false);
                }
                
                // Last chapter-to-chapter link. Below Capitulos4 only units, the fifth-level
                // nodes, are related.
                dataSet1.Relations.Add("C3_C4", capitulos02.Columns["CapituloCodigo"], capitulos03.Columns["CapituloCodigoPadre"], false);

                // Links depth-4 chapters to the fifth-level nodes, whose measurement lines hang
                // off U5_L5.
                dataSet1.Relations.Add("C4_U5", capitulos03.Columns["CapituloCodigo"], unidadesObra04.Columns["UnidadObraCodigoPadre"], false);
                if (grado > 2)
                {
                    dataSet1.Relations.Add("U5_L5", unidadesObra04.Columns["UnidadObraCodigo"], lineasMedicion5.Columns["LineaMedicionCodigo"], false);
                }

                Document wordDocument = null;
                // The template record and its document bytes are read separately. If either is
                // missing, wordDocument stays null and the method returns null.
                PlantillaWord plantilla = readPlantillaWord(codPlantilla);

                if (plantilla != null)
                    plantilla.Documento = getPlantillaWordDocumento(plantilla.Codigo);

                if (plantilla != null && plantilla.Documento != null)
                {
                    // Aspose.Words loads the template from the stored bytes through an in-memory
                    // stream.
                    wordDocument = new Document(new MemoryStream(plantilla.Documento));
                }

                if (wordDocument != null)
                {
                    // Header fields are merged first, so plain fields outside the regions are
                    // filled before the region merge runs.
                    wordDocument.MailMerge.Execute(encabezado);
                    // Fills every region from the DataSet, following the relations for the nested
                    // regions.
                    wordDocument.MailMerge.ExecuteWithRegions(dataSet1);
                    // Conversion to the requested format and the handling of the action and file
                    // name are done by DocumentToArray.
                    return DocumentToArray(wordDocument, format, action, fileName);
                }

                // Reached only when no template record exists or it has no stored document.
                return null;
            }
            catch (PersistenceException ex)
            {
                // Persistence errors are rewrapped with the same message, keeping the original as
                // the inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a missing column, an invalid relation or a merge
                // error, is wrapped the same way, so callers only ever see OrathorException.
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
