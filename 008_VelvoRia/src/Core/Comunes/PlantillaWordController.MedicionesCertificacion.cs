/*
 * Builds a measurement-certification report from a stored Word template. It loads the template,
 * walks the certified measurement tree of a work and budget type several levels deep, turns the
 * nodes that hold measured lines into linked DataTables, and runs an Aspose mail merge over them.
 * The walk fills a kept-node container for each depth and a line table for each depth in one pass.
 * A node stays at its depth only when something below it was kept or, for a unit, when it produced
 * lines, so empty branches drop out of the report. DataRelations join each depth's chapter table
 * to the next depth's chapter and unit tables, and join unit tables to line tables when the
 * template type asks for lines. Header values go through a plain merge and the nested tables
 * through a region merge, and any failure is rethrown as OrathorException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Comunes;
using Aspose.Words;
using System.IO;
using System.Data.OleDb;

namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Returns null when the template or its stored document cannot be read, and otherwise the
        /// merged document as DocumentToArray builds it for the given format, action and file name.
        /// fecha and iCodCertif together select which certified measurements are read, and a
        /// default fecha leaves the header date blank.
        /// </summary>
        public PlantillaWordReportDTO EjecutarPlantillaMedicionesCertificacion(String sCodigoObra, String sCodTipoPres,int iCodPlantilla, int iCodCertif, DateTime fecha,ConvertFileFormat format,ActionOnReturnReport action,String fileName)
        {
            // Stays null unless the whole merge runs, so a missing template gives a null result
            // rather than an exception.
            PlantillaWordReportDTO result = null;
            // Running sums shared by every line loop below: cantPresAnt restarts after each "#+"
            // line, and totalPresAnt runs over a whole unit. Both are reset before each unit's
            // lines are read.
            decimal cantPresAnt = 0;
            decimal totalPresAnt = 0;
            DataTable dt;
            NodoMedicionCertificacion medicion;
            BusinessContainer<NodoMedicionCertificacion> mediciones;
            PlantillaWord plnt;
            try
            {
                // The document bytes are loaded apart from the template record, by its Codigo, and
                // only when the record exists.
                plnt = readPlantillaWord(iCodPlantilla);
                if (plnt != null)
                    plnt.Documento = getPlantillaWordDocumento(plnt.Codigo);
                // Both the record and its bytes are needed; without either, nothing below runs and
                // the method returns null.
                if (plnt != null && plnt.Documento != null)
                {
                    // Header data for the plain merge. Only its first row is written to, and when
                    // it has no rows the date, number and general total are not written at all.
                    dt = getDataTableEncabezadoOrathor(sCodigoObra, sCodTipoPres);
                    if (dt.Rows.Count > 0)
                    {
                        // The column is created here, so a header table that already had a
                        // FechaMedicion column would make Add throw on the duplicate name.
                        dt.Columns.Add(new DataColumn("FechaMedicion", typeof(System.String)));
                        // new DateTime(1, 1, 1) is the default DateTime and is treated as "no
                        // date": it prints as an empty string, and any other date prints in the
                        // current culture's short date form.
                        dt.Rows[0]["FechaMedicion"] = fecha.Equals(new DateTime(1, 1, 1)) ? String.Empty : fecha.ToShortDateString();
                        dt.Columns.Add(new DataColumn("NroMedicion", typeof(System.String)));
                        dt.Rows[0]["NroMedicion"] = iCodCertif.ToString();
                    }
                    medicion = null;
                    // A node used only to carry the budget root element, which becomes the parent
                    // of every top-level node's element.
                    medicion = getInstance().createNodoMedicionCertificacion();
                    medicion.ElementoPresupuesto = getInstance().createNodoPresupuestoRaiz(sCodigoObra, sCodTipoPres);
                    // Top-level nodes of the certification, read with fecha. This list feeds both
                    // the walk and the Capitulos0 table, so top-level units that the walk skips
                    // still reach that table.
                    mediciones = getInstance().readNodosMedicionesCertificacion(sCodigoObra, sCodTipoPres, iCodCertif, fecha);
                    foreach (NodoMedicionCertificacion n in mediciones)
                    {
                        // Gives each top-level node's budget element the root element as its
                        // parent before any table is built from these nodes.
                        n.ElementoPresupuesto.Padre = medicion.ElementoPresupuesto;
                    }

                    // Kept-node containers, one per depth: clonMediciones gets level-one nodes,
                    // clonMediciones1 level two, clonMediciones2 level three, clonMediciones3
                    // level four, and unidadesO the units read under level-four chapters. Each
                    // ends with the kept nodes of its depth in walk order.
                    BusinessContainer<NodoMedicionCertificacion> clonMediciones = new BusinessContainer<NodoMedicionCertificacion>();
                    BusinessContainer<NodoMedicionCertificacion> clonMediciones1 = new BusinessContainer<NodoMedicionCertificacion>();
                    BusinessContainer<NodoMedicionCertificacion> clonMediciones2 = new BusinessContainer<NodoMedicionCertificacion>();
                    BusinessContainer<NodoMedicionCertificacion> clonMediciones3 = new BusinessContainer<NodoMedicionCertificacion>();
                    BusinessContainer<NodoMedicionCertificacion> unidadesO = new BusinessContainer<NodoMedicionCertificacion>();
                    // One line table per depth, in step with the unit tables built later: the
                    // lines of a unit found at depth N go into LineasMedicionN.
                    DataTable dtLineasMedicion1 = getDataTableLineasMedicion("LineasMedicion1", false);
                    DataTable dtLineasMedicion2 = getDataTableLineasMedicion("LineasMedicion2", false);
                    DataTable dtLineasMedicion3 = getDataTableLineasMedicion("LineasMedicion3", false);
                    DataTable dtLineasMedicion4 = getDataTableLineasMedicion("LineasMedicion4", false);
                    DataTable dtLineasMedicion5 = getDataTableLineasMedicion("LineasMedicion5", false);
                    // Scratch lists reused for each node at the matching depth. After a node is
                    // handled, its list is non-empty only when that node was a unit with at least
                    // one non-zero line, and the keep test reads that.
                    BusinessContainer<LineaMedicionCertificacion> lineasPlantilla1 = new BusinessContainer<LineaMedicionCertificacion>();
                    BusinessContainer<LineaMedicionCertificacion> lineasPlantilla2 = new BusinessContainer<LineaMedicionCertificacion>();
                    BusinessContainer<LineaMedicionCertificacion> lineasPlantilla3 = new BusinessContainer<LineaMedicionCertificacion>();
                    BusinessContainer<LineaMedicionCertificacion> lineasPlantilla4 = new BusinessContainer<LineaMedicionCertificacion>();
                    BusinessContainer<LineaMedicionCertificacion> lineasPlantilla5 = new BusinessContainer<LineaMedicionCertificacion>();
                    BusinessContainer<NodoMedicionCertificacion> mediciones0;
                    BusinessContainer<NodoMedicionCertificacion> mediciones1;
                    BusinessContainer<NodoMedicionCertificacion> mediciones2;
                    BusinessContainer<NodoMedicionCertificacion> mediciones3;
                    System.Globalization.CultureInfo cultura = System.Globalization.CultureInfo.CurrentCulture;
                    // Number format from the budget's quantity decimals. With 3 decimals this is
                    // "N3", so 1234.5 prints as "1,234.500" in an English culture and with the
                    // culture's own separators elsewhere.
                    String sDecimales = "N" + getInstance().getDecimalesCantidadPresupuesto(sCodigoObra, sCodTipoPres).ToString();
                    // Sum of TotalAOrigen over top-level chapters only.
                    decimal totalGeneral = 0;

                    foreach (NodoMedicionCertificacion n in mediciones)
                    {
                        // Top-level units are not walked: they add nothing to the general total
                        // and write no line rows.
                        if (n.ElementoPresupuesto.TipoNodo == TipoNodoPres.Unidad_de_obra_de_medicion ||
                            n.ElementoPresupuesto.TipoNodo == TipoNodoPres.Unidad_de_obra_de_medicion_fija)
                            continue;

                        // Two top-level chapters with 1000.50 and 250 give 1250.50, which is
                        // printed later with the cost-decimals format.
                        totalGeneral += n.TotalAOrigen;
                        // Children of a top-level chapter. A null result skips the chapter, which
                        // then adds nothing to clonMediciones.
                        mediciones0 = getInstance().readNodosMedicionesCertificacion(n);
                        if (mediciones0 == null)
                            continue;

                        foreach (NodoMedicionCertificacion nodo0 in mediciones0)
                        {
                            // Size of the next depth's container before this node, so the keep
                            // test below counts only children kept inside this node's own subtree.
                            // If clonMediciones1 held 4 before this nodo0 and holds 6 after it,
                            // two children were kept and nodo0 is kept too.
                            int clonMediciones1Previas = clonMediciones1.Count;
                            // Cleared at the start of each node, not only in the unit branch, so a
                            // chapter's keep test is not fooled by lines left over from an earlier
                            // sibling unit.
                            lineasPlantilla1.Clear();
                            if (nodo0.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion &&
                                nodo0.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion_fija)
                            {
                                // Same pattern one depth down: chapters go into their children and
                                // units write their lines.
                                mediciones1 = getInstance().readNodosMedicionesCertificacion(nodo0);
                                if (mediciones1 != null)
                                {
                                    foreach (NodoMedicionCertificacion nodo1 in mediciones1)
                                    {
                                        int clonMediciones2Previas = clonMediciones2.Count;
                                        lineasPlantilla2.Clear();
                                        if (nodo1.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion &&
                                            nodo1.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion_fija)
                                        {
                                            // A null child list leaves clonMediciones2 unchanged,
                                            // so this nodo1 chapter is dropped unless something
                                            // else was kept under it.
                                            mediciones2 = getInstance().readNodosMedicionesCertificacion(nodo1);
                                            if (mediciones2 != null)
                                            {
                                                foreach (NodoMedicionCertificacion nodo2 in mediciones2)
                                                {
                                                    int clonMediciones3Previas = clonMediciones3.Count;
                                                    lineasPlantilla3.Clear();
                                                    if (nodo2.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion &&
                                                        nodo2.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion_fija)
                                                    {
                                                        // A null result adds nothing to clonMediciones3, so
                                                        // this nodo2 chapter is dropped.
                                                        mediciones3 = getInstance().readNodosMedicionesCertificacion(nodo2);
                                                        if (mediciones3 != null)
                                                        {
                                                            foreach (NodoMedicionCertificacion nodo3 in mediciones3)
                                                            {
                                                                // Depth four differs from the others. A chapter here
                                                                // does not go deeper but hands all of its children
                                                                // to unidadesO at once, unfiltered, and their lines
                                                                // are written after the walk.
                                                                int unidadesOPrevias = unidadesO.Count;
                                                                lineasPlantilla4.Clear();
                                                                if (nodo3.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion &&
                                                                    nodo3.ElementoPresupuesto.TipoNodo != TipoNodoPres.Unidad_de_obra_de_medicion_fija)
                                                                {
                                                                    // Every child read here counts as kept, so a
                                                                    // level-four chapter with any children is kept even
                                                                    // when none of them has a non-zero line.
                                                                    BusinessContainer<NodoMedicionCertificacion> unidadesObraCertificadas = getInstance().readNodosMedicionesCertificacion(nodo3);
                                                                    unidadesO.AddRange(unidadesObraCertificadas);
                                                                }
                                                                else
                                                                {
                                                                    //unidad de obra de medicion: las filas de sus medcerts
                                                                    cantPresAnt = 0;
                                                                    totalPresAnt = 0;
                                                                    lineasPlantilla4.Clear();
                                                                    // A unit's lines are written only when at least one
                                                                    // has a non-zero Cantidad. When all are zero,
                                                                    // nothing is written, lineasPlantilla4 stays empty
                                                                    // and the unit is dropped.
                                                                    BusinessContainer<LineaMedicionCertificacion> lineasMedicion = getLineasMedicion(nodo3);
                                                                    if (lineasMedicion.Any(l => l.Cantidad != 0))
                                                                    {
                                                                        // The lines are copied into the depth's scratch
                                                                        // list, which both drives the loop and tells the
                                                                        // keep test that rows were written.
                                                                        lineasPlantilla4.AddRange(lineasMedicion);
                                                                        foreach (LineaMedicionCertificacion lm in lineasPlantilla4)
                                                                        {
                                                                            // At this depth only, each quantity is rounded to
                                                                            // the budget element's DigitosCantidad before it
                                                                            // enters the sums. Math.Round rounds half to even,
                                                                            // so 2.345 with 2 digits adds 2.34, while the
                                                                            // Cantidad column still shows the unrounded value.
                                                                            decimal dRoundCant = Math.Round(lm.Cantidad, nodo3.ElementoPresupuesto.DigitosCantidad);
                                                                            cantPresAnt += dRoundCant;
                                                                            totalPresAnt += dRoundCant;
                                                                            // Descripcion also serves as a marker: "#+" closes a
                                                                            // partial subtotal, "#++" shows the unit's running
                                                                            // total, and any other text is an ordinary line that
                                                                            // shows its own SubTotal.
                                                                            switch (lm.Descripcion)
                                                                            {
                                                                                // The marker line's own Cantidad is added before the
                                                                                // row is written. With lines of 2 and 3 and then a
                                                                                // "#+" line of 0, this row shows 5.
                                                                                case "#+":
                                                                                    // The first value joins the unit's Codigo with its
                                                                                    // parent's Codigo, so the same unit code under two
                                                                                    // chapters gives its lines distinct keys.
                                                                                    dtLineasMedicion4.Rows.Add(nodo3.Codigo + nodo3.Padre.Codigo, lm.Descripcion,
                                                                                        lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                                        lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                                        lm.Cantidad.ToString(sDecimales, cultura), cantPresAnt.ToString(sDecimales, cultura));
                                                                                    // Resetting after the row is written starts the next
                                                                                    // partial subtotal at zero while totalPresAnt keeps
                                                                                    // counting.
                                                                                    cantPresAnt = 0;
                                                                                    break;
                                                                                // Continuing the example, a following line of 4 and
                                                                                // then a "#++" line print 9, since totalPresAnt is
                                                                                // not reset inside the unit.
                                                                                case "#++":
                                                                                    dtLineasMedicion4.Rows.Add(nodo3.Codigo + nodo3.Padre.Codigo, lm.Descripcion,
                                                                                        lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                                        lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                                        lm.Cantidad.ToString(sDecimales, cultura), totalPresAnt.ToString(sDecimales, cultura));
                                                                                    break;
                                                                                // Ordinary lines print the SubTotal carried by the
                                                                                // line itself, not a sum computed here.
                                                                                default:
                                                                                    dtLineasMedicion4.Rows.Add(nodo3.Codigo + nodo3.Padre.Codigo, lm.Descripcion,
                                                                                        lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                                        lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                                        lm.Cantidad.ToString(sDecimales, cultura), lm.SubTotal.ToString(sDecimales, cultura));
                                                                                    break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // unidadesO and the clonMediciones containers are
                                                                // never cleared while the walk runs, so each node
                                                                // compares them with their size before it.
                                                                if (unidadesO.Count > unidadesOPrevias || lineasPlantilla4.Count > 0)
                                                                {
                                                                    // A level-four chapter is kept when it passed units
                                                                    // on to unidadesO, and a level-four unit when it
                                                                    // wrote lines.
                                                                    clonMediciones3.Add(nodo3);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //unidad de obra de medicion: las filas de sus medcerts
                                                        cantPresAnt = 0;
                                                        totalPresAnt = 0;
                                                        lineasPlantilla3.Clear();
                                                        // Same line handling as depth four, but the rows go
                                                        // to LineasMedicion3.
                                                        BusinessContainer<LineaMedicionCertificacion> lineasMedicion = getLineasMedicion(nodo2);
                                                        if (lineasMedicion.Any(l => l.Cantidad != 0))
                                                        {
                                                            // The copy into lineasPlantilla3 is what the keep
                                                            // test for nodo2 reads below.
                                                            lineasPlantilla3.AddRange(lineasMedicion);
                                                            foreach (LineaMedicionCertificacion lm in lineasPlantilla3)
                                                            {
                                                                // From this depth up to the top, quantities enter
                                                                // the sums unrounded, unlike depth four.
                                                                decimal cantidad = lm.Cantidad;
                                                                cantPresAnt += cantidad;
                                                                totalPresAnt += cantidad;
                                                                switch (lm.Descripcion)
                                                                {
                                                                    case "#+":
                                                                        dtLineasMedicion3.Rows.Add(nodo2.Codigo + nodo2.Padre.Codigo, lm.Descripcion,
                                                                            lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                            lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                            cantidad.ToString(sDecimales, cultura), cantPresAnt.ToString(sDecimales, cultura));
                                                                        // The partial sum restarts and totalPresAnt keeps
                                                                        // running, as at the other depths.
                                                                        cantPresAnt = 0;
                                                                        break;
                                                                    case "#++":
                                                                        dtLineasMedicion3.Rows.Add(nodo2.Codigo + nodo2.Padre.Codigo, lm.Descripcion,
                                                                            lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                            lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                            cantidad.ToString(sDecimales, cultura), totalPresAnt.ToString(sDecimales, cultura));
                                                                        break;
                                                                    default:
                                                                        dtLineasMedicion3.Rows.Add(nodo2.Codigo + nodo2.Padre.Codigo, lm.Descripcion,
                                                                            lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                            lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                            cantidad.ToString(sDecimales, cultura), lm.SubTotal.ToString(sDecimales, cultura));
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // clonMediciones3 holds the deeper chapters collected
                                                    // under this nodo2 beyond its size before it.
                                                    if (clonMediciones3.Count > clonMediciones3Previas || lineasPlantilla3.Count > 0)
                                                    {
                                                        // Keeping nodo2 here raises clonMediciones2, which
                                                        // is the growth the enclosing nodo1 compares
                                                        // against.
                                                        clonMediciones2.Add(nodo2);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //unidad de obra de medicion: las filas de sus medcerts
                                            cantPresAnt = 0;
                                            totalPresAnt = 0;
                                            lineasPlantilla2.Clear();
                                            // Lines of a unit sitting directly under a nodo0
                                            // chapter go to LineasMedicion2, the table linked to
                                            // UnidadesObra2.
                                            BusinessContainer<LineaMedicionCertificacion> lineasMedicion = getLineasMedicion(nodo1);
                                            if (lineasMedicion.Any(l => l.Cantidad != 0))
                                            {
                                                lineasPlantilla2.AddRange(lineasMedicion);
                                                foreach (LineaMedicionCertificacion lm in lineasPlantilla2)
                                                {
                                                    decimal cantidad = lm.Cantidad;
                                                    cantPresAnt += cantidad;
                                                    totalPresAnt += cantidad;
                                                    switch (lm.Descripcion)
                                                    {
                                                        case "#+":
                                                            dtLineasMedicion2.Rows.Add(nodo1.Codigo + nodo1.Padre.Codigo, lm.Descripcion,
                                                                lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                cantidad.ToString(sDecimales, cultura), cantPresAnt.ToString(sDecimales, cultura));
                                                            cantPresAnt = 0;
                                                            break;
                                                        case "#++":
                                                            dtLineasMedicion2.Rows.Add(nodo1.Codigo + nodo1.Padre.Codigo, lm.Descripcion,
                                                                lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                cantidad.ToString(sDecimales, cultura), totalPresAnt.ToString(sDecimales, cultura));
                                                            break;
                                                        default:
                                                            dtLineasMedicion2.Rows.Add(nodo1.Codigo + nodo1.Padre.Codigo, lm.Descripcion,
                                                                lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                                lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                                cantidad.ToString(sDecimales, cultura), lm.SubTotal.ToString(sDecimales, cultura));
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // A nodo1 chapter is kept as a chapter with content when
                                        // deeper chapters were collected under it. A nodo1 unit is
                                        // kept when it produced lines.
                                        if (clonMediciones2.Count > clonMediciones2Previas || lineasPlantilla2.Count > 0)
                                        {
                                            // Adding to clonMediciones1 raises the count that the
                                            // enclosing nodo0 compares against.
                                            clonMediciones1.Add(nodo1);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //unidad de obra de medicion: las filas de sus medcerts
                                cantPresAnt = 0;
                                totalPresAnt = 0;
                                lineasPlantilla1.Clear();
                                // Lines of a unit sitting directly under a top-level chapter go to
                                // LineasMedicion1, the table linked to UnidadesObra1.
                                BusinessContainer<LineaMedicionCertificacion> lineasMedicion = getLineasMedicion(nodo0);
                                if (lineasMedicion.Any(l => l.Cantidad != 0))
                                {
                                    lineasPlantilla1.AddRange(lineasMedicion);
                                    foreach (LineaMedicionCertificacion lm in lineasPlantilla1)
                                    {
                                        decimal cantidad = lm.Cantidad;
                                        cantPresAnt += cantidad;
                                        totalPresAnt += cantidad;
                                        switch (lm.Descripcion)
                                        {
                                            case "#+":
                                                dtLineasMedicion1.Rows.Add(nodo0.Codigo + nodo0.Padre.Codigo, lm.Descripcion,
                                                    lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                    lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                    cantidad.ToString(sDecimales, cultura), cantPresAnt.ToString(sDecimales, cultura));
                                                cantPresAnt = 0;
                                                break;
                                            case "#++":
                                                dtLineasMedicion1.Rows.Add(nodo0.Codigo + nodo0.Padre.Codigo, lm.Descripcion,
                                                    lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                    lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                    cantidad.ToString(sDecimales, cultura), totalPresAnt.ToString(sDecimales, cultura));
                                                break;
                                            default:
                                                dtLineasMedicion1.Rows.Add(nodo0.Codigo + nodo0.Padre.Codigo, lm.Descripcion,
                                                    lm.Unidades.ToString(sDecimales, cultura), lm.Longitud.ToString(sDecimales, cultura),
                                                    lm.Latitud.ToString(sDecimales, cultura), lm.Altura.ToString(sDecimales, cultura),
                                                    cantidad.ToString(sDecimales, cultura), lm.SubTotal.ToString(sDecimales, cultura));
                                                break;
                                        }
                                    }
                                }
                            }
                            // The top of the chain: a nodo0 kept here reaches Capitulos1 and
                            // UnidadesObra1.
                            if (clonMediciones1.Count > clonMediciones1Previas || lineasPlantilla1.Count > 0)
                            {
                                clonMediciones.Add(nodo0);
                            }
                        }
                    }

                    //construccion del total general
                    String sDecimalesCosto = "N" + getInstance().getDecimalesCalculoCostoPresupuesto(sCodigoObra, sCodTipoPres).ToString();
                    // TotalGeneral is not created by this method, so the header table must already
                    // have that column whenever it has a row.
                    if (dt.Rows.Count > 0)
                        dt.Rows[0]["TotalGeneral"] = totalGeneral.ToString(sDecimalesCosto, cultura);
                    // Writes the lines of the units collected at depth four, after the walk ends;
                    // each unit restarts both sums.
                    foreach (NodoMedicionCertificacion unidad in unidadesO)
                    {
                        cantPresAnt = 0;
                        totalPresAnt = 0;
                        lineasPlantilla5.Clear();
                        BusinessContainer<LineaMedicionCertificacion> lm1 = getLineasMedicion(unidad);
                        // Only this loop checks the line list for null. A unit whose lines are all
                        // zero writes nothing here but stays in unidadesO, so it still reaches
                        // UnidadesObra5.
                        if (lm1 != null && lm1.Any(l => l.Cantidad != 0))
                        {
                            lineasPlantilla5.AddRange(lm1);
                            foreach (LineaMedicionCertificacion lm in lineasPlantilla5)
                            {
                                decimal cantidad = lm.Cantidad;
                                cantPresAnt += cantidad;
                                totalPresAnt += cantidad;
                                switch (lm.Descripcion)
                                {
                                    case "#+":
                                        // These rows use plain "N", which takes the current
                                        // culture's default decimals rather than sDecimales, so
                                        // this depth can show a different number of decimals from
                                        // the others.
                                        dtLineasMedicion5.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, lm.Descripcion,
                                            lm.Unidades.ToString("N"), lm.Longitud.ToString("N"),
                                            lm.Latitud.ToString("N"), lm.Altura.ToString("N"),
                                            cantidad.ToString("N"), cantPresAnt.ToString("N"));
                                        cantPresAnt = 0;
                                        break;
                                    case "#++":
                                        dtLineasMedicion5.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, lm.Descripcion,
                                            lm.Unidades.ToString("N"), lm.Longitud.ToString("N"),
                                            lm.Latitud.ToString("N"), lm.Altura.ToString("N"),
                                            cantidad.ToString("N"), totalPresAnt.ToString("N"));
                                        break;
                                    default:
                                        dtLineasMedicion5.Rows.Add(unidad.Codigo + unidad.Padre.Codigo, lm.Descripcion,
                                            lm.Unidades.ToString("N"), lm.Longitud.ToString("N"),
                                            lm.Latitud.ToString("N"), lm.Altura.ToString("N"),
                                            cantidad.ToString("N"), lm.SubTotal.ToString("N"));
                                        break;
                                }
                            }
                        }
                    }
                    // The license is set before the Aspose document is created.
                    setLicense();

                    //las entradas en mc solo estan activas si en la obra lo estan
                    bool EdMc = false;
                    Obra obra = getInstance().readObraBCtlBase(sCodigoObra);
                    // EdMc follows the obra's EntradaMedicCertific flag and is false when the obra
                    // cannot be read; it is passed to every unit table.
                    if (obra != null && obra.EntradaMedicCertific)
                    {
                        EdMc = true;
                    }

                    // Capitulos0 comes from the unfiltered top-level list. Each deeper depth
                    // passes one kept-node container to both its chapter helper and its unit
                    // helper.
                    DataTable dtCapitulos0 = getCapitulosAsDataTable("Capitulos0", mediciones, cultura, false);
                    DataTable dtCapitulos1 = getCapitulosAsDataTable("Capitulos1", clonMediciones, cultura, false);
                    // Each unit table also receives the template's Tipo along with EdMc.
                    DataTable dtUnidades1 = getUnidadesObraAsDataTable("UnidadesObra1", clonMediciones, plnt.Tipo, EdMc, cultura, false);
                    DataTable dtCapitulos2 = getCapitulosAsDataTable("Capitulos2", clonMediciones1, cultura, false);
                    DataTable dtUnidades2 = getUnidadesObraAsDataTable("UnidadesObra2", clonMediciones1, plnt.Tipo, EdMc, cultura, false);
                    DataTable dtCapitulos3 = getCapitulosAsDataTable("Capitulos3", clonMediciones2, cultura, false);
                    DataTable dtUnidades3 = getUnidadesObraAsDataTable("UnidadesObra3", clonMediciones2, plnt.Tipo, EdMc, cultura, false);
                    DataTable dtCapitulos4 = getCapitulosAsDataTable("Capitulos4", clonMediciones3, cultura, false);
                    DataTable dtUnidades4 = getUnidadesObraAsDataTable("UnidadesObra4", clonMediciones3, plnt.Tipo, EdMc, cultura, false);
                    // UnidadesObra5 has no chapter table at its own depth; its parent rows are
                    // those of Capitulos4.
                    DataTable dtUnidades5 = getUnidadesObraAsDataTable("UnidadesObra5", unidadesO, plnt.Tipo, EdMc, cultura, false);
                    // Every table must be in the DataSet before a relation that names it is added,
                    // or Relations.Add throws.
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dtCapitulos0);
                    ds.Tables.Add(dtCapitulos1);
                    ds.Tables.Add(dtCapitulos2);
                    ds.Tables.Add(dtCapitulos3);
                    ds.Tables.Add(dtCapitulos4);
                    ds.Tables.Add(dtUnidades1);
                    ds.Tables.Add(dtUnidades2);
                    ds.Tables.Add(dtUnidades3);
                    ds.Tables.Add(dtUnidades4);
                    ds.Tables.Add(dtUnidades5);
                    // Only these two template types get line tables. The line relations below
                    // check the same flag, because a relation to a table outside the DataSet
                    // cannot be added.
                    bool conLineas = plnt.Tipo.Equals("MCConLineasDeMedicion") || plnt.Tipo.Equals("MCCompleta");
                    if (conLineas)
                    {
                        ds.Tables.Add(dtLineasMedicion1);
                        ds.Tables.Add(dtLineasMedicion2);
                        ds.Tables.Add(dtLineasMedicion3);
                        ds.Tables.Add(dtLineasMedicion4);
                        ds.Tables.Add(dtLineasMedicion5);
                    }
                    // Each relation joins a parent's code column to the child's parent-code
                    // column, which is how the region merge nests child rows under their parent.
                    // createConstraints is false, so no unique or foreign-key constraint is
                    // created, and duplicate codes or child rows without a matching parent do not
                    // throw.
                    ds.Relations.Add("C0_U1", dtCapitulos0.Columns["CapituloCodigo"],
                        dtUnidades1.Columns["UnidadObraCodigoPadre"], false);
                    // Unit-to-line relations join UnidadObraCodigo to LineaMedicionCodigo.
                    if (conLineas)
                        ds.Relations.Add("U1_L1", dtUnidades1.Columns["UnidadObraCodigo"],
                        dtLineasMedicion1.Columns["LineaMedicionCodigo"], false);
                    ds.Relations.Add("C0_C1", dtCapitulos0.Columns["CapituloCodigo"],
                        dtCapitulos1.Columns["CapituloCodigoPadre"], false);
                    ds.Relations.Add("C1_U2", dtCapitulos1.Columns["CapituloCodigo"],
                        dtUnidades2.Columns["UnidadObraCodigoPadre"], false);
                    if (conLineas)
                        ds.Relations.Add("U2_L2", dtUnidades2.Columns["UnidadObraCodigo"],
                        dtLineasMedicion2.Columns["LineaMedicionCodigo"], false);
                    ds.Relations.Add("C1_C2", dtCapitulos1.Columns["CapituloCodigo"],
                        dtCapitulos2.Columns["CapituloCodigoPadre"], false);
                    ds.Relations.Add("C2_U3", dtCapitulos2.Columns["CapituloCodigo"],
                        dtUnidades3.Columns["UnidadObraCodigoPadre"], false);
                    if (conLineas)
                        ds.Relations.Add("U3_L3", dtUnidades3.Columns["UnidadObraCodigo"],
                        dtLineasMedicion3.Columns["LineaMedicionCodigo"], false);
                    ds.Relations.Add("C2_C3", dtCapitulos2.Columns["CapituloCodigo"],
                        dtCapitulos3.Columns["CapituloCodigoPadre"], false);
                    ds.Relations.Add("C3_U4", dtCapitulos3.Columns["CapituloCodigo"],
                        dtUnidades4.Columns["UnidadObraCodigoPadre"], false);
                    if (conLineas)
                        ds.Relations.Add("U4_L4", dtUnidades4.Columns["UnidadObraCodigo"],
                        dtLineasMedicion4.Columns["LineaMedicionCodigo"], false);
                    ds.Relations.Add("C3_C4", dtCapitulos3.Columns["CapituloCodigo"],
                        dtCapitulos4.Columns["CapituloCodigoPadre"], false);
                    ds.Relations.Add("C4_U5", dtCapitulos4.Columns["CapituloCodigo"],
                        dtUnidades5.Columns["UnidadObraCodigoPadre"], false);
                    if (conLineas)
                        ds.Relations.Add("U5_L5", dtUnidades5.Columns["UnidadObraCodigo"],
                        dtLineasMedicion5.Columns["LineaMedicionCodigo"], false);

                    // The template is opened from a copy of its bytes in memory, so the stored
                    // template is not changed by the merge.
                    Aspose.Words.Document aw = new Aspose.Words.Document(new MemoryStream(plnt.Documento));
                    if (aw != null)
                    {
                        // The header table fills the merge fields outside regions, including
                        // FechaMedicion, NroMedicion and TotalGeneral.
                        aw.MailMerge.Execute(dt);
                        // Regions are matched to tables by name, so names such as Capitulos0 or
                        // LineasMedicion3 given when the tables were built must match the
                        // template's regions, which are nested through the relations above.
                        aw.MailMerge.ExecuteWithRegions(ds);
                        // The output form and what is done with it depend on format, action and
                        // fileName, which are passed on unchanged.
                        result = DocumentToArray(aw, format, action, fileName);
                    }
                }
            }
            catch (PersistenceException p)
            {
                // Both handlers wrap the error in OrathorException with its original message; the
                // separate PersistenceException handler changes only which branch runs.
                throw new OrathorException(p.Message, p);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            // Null when the template or its document was missing.
            return result;
        }
    }
}
