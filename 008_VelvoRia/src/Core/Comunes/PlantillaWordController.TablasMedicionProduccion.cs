/*
 * Builds System.Data.DataTable objects from production measurement nodes: a table of chapters with
 * their rounded total cost, a table of work units with executed, projected and pending quantities,
 * an empty table laid out for measurement lines, and the measurement lines of a single work unit.
 * The esBC flag only switches the column names from Spanish to English; the values and their order
 * are the same in both cases. Every value is stored as text already formatted with the destination
 * culture. Nodes of another type are skipped, so an empty or unrelated collection gives a table
 * with columns and no rows.
 */
using System;

using VelvoRia.Core.Util;

using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using Aspose.Words;
using os = System.Web.HttpContext;


namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Controlador para la obtención de datos de Word
    /// </summary>
    internal partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Genera una tabla con los costes de capítulos a partir de una colección de nodosMedicion
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="nodosMedicion"></param>
        /// <param name="cultureDestino"></param>
        /// <returns>Tabla de datos de los capítulos</returns>
        private System.Data.DataTable getCapitulosAsDataTable(string sTableName,
                                                              BusinessContainer<NodoMedicionProduccion> nodosMedicion,
                                                              System.Globalization.CultureInfo cultureDestino,
                                                              bool esBC)
        {
            // The columns are created without an explicit type, so they default to string, which
            // matches the formatted text put into the rows.
            System.Data.DataTable dt = new System.Data.DataTable(sTableName);
            // Both branches add four columns in the same order, so the row array built below lines
            // up with either naming set.
            if (esBC)
            {
                dt.Columns.Add(new System.Data.DataColumn("ChapterParent"));
                dt.Columns.Add(new System.Data.DataColumn("ChapterCode"));
                dt.Columns.Add(new System.Data.DataColumn("ChapterDescription"));
                dt.Columns.Add(new System.Data.DataColumn("ChapterAmount"));
            }
            else
            {
                dt.Columns.Add(new System.Data.DataColumn("CapituloCodigoPadre"));
                dt.Columns.Add(new System.Data.DataColumn("CapituloCodigo"));
                dt.Columns.Add(new System.Data.DataColumn("CapituloDescripcion"));
                dt.Columns.Add(new System.Data.DataColumn("CapituloImporte"));
            }
            // This is only another name for cultureDestino; the thread culture is not changed, and
            // each ToString call receives the culture explicitly.
            System.Globalization.CultureInfo originalCulture = cultureDestino;
            string cadFormat;
            // Only chapter nodes produce rows; the parent's code is read directly, so every
            // chapter node must have a non-null Padre.
            foreach (NodoMedicionProduccion nodo in nodosMedicion)
                if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.Capitulo)
                {

                    // The format precision comes from each node's own element. For example, with
                    // DigitosTotalCosto = 2, "N2" turns 1234.5 into "1,234.50" under en-US or
                    // "1.234,50" under es-ES.
                    cadFormat = "N" + nodo.ElementoPresupuesto.DigitosTotalCosto;

                    // Math.Round uses its default midpoint-to-even rule before formatting, so a
                    // cost of 0.125 at 2 digits becomes 0.12, not 0.13.
                    dt.Rows.Add(new object[]{nodo.Padre.Codigo, nodo.Codigo, nodo.Descripcion, 
                                    Math.Round(nodo.CostoTotal,(nodo.ElementoPresupuesto.DigitosTotalCosto)).ToString(cadFormat, originalCulture)});
                }

            return dt;
        }


        /// <summary>
        /// Genera un datatable de las Ud Obra a partir de una colección de estas
        /// </summary>
        /// <param name="sTableName"></param>
        /// <param name="nodosMedicion"></param>
        /// <param name="grado">Grado del informe</param>
        /// <param name="cultureDestino"></param>
        /// <returns>Tabla con contenido de las Uds Obra de la colección</returns>
        private System.Data.DataTable getUnidadesObraAsDataTable(string sTableName,
                                                                 BusinessContainer<NodoMedicionProduccion> nodosMedicion,
                                                                 int grado,
                                                                 System.Globalization.CultureInfo cultureDestino,
                                                                 bool esBC)
        {
            // Unlike the chapter table, the column types here are given explicitly as string.
            System.Data.DataTable dt = new System.Data.DataTable(sTableName);
            if (esBC)
            {
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitParent", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitCode", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitContractCode", typeof(string))); //contratacion
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitDescription", typeof(string)));
                // The long description column exists only for grado 2 or 4. The row loop below
                // tests the same condition, and both tests must stay in step, because a row array
                // longer than the column list makes Rows.Add throw.
                if (grado == 2 || grado == 4) dt.Columns.Add(new System.Data.DataColumn("WorkUnitLongDescription", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitMeasurementUnit", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitExecutionPercentage", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitProduction", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitProject", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("PendingWorkUnit", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("WorkUnitTotalCost", typeof(string)));
            }
            else
            {
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraCodigoPadre", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraCodigo", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraCodigoContrato", typeof(string))); //contratacion
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraDescripcion", typeof(string)));
                if (grado == 2 || grado == 4) dt.Columns.Add(new System.Data.DataColumn("UnidadObraDescLarga", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraUnidadMedida", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraPorcentaje", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraProduccion", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraProyecto", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraPendiente", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("UnidadObraCostoTotal", typeof(string)));
            }
            System.Globalization.CultureInfo originalCulture = cultureDestino;
            // cadFormat formats quantities and cadFormat2 formats the cost, because each uses its
            // own digit count.
            string cadFormat, cadFormat2, x;
            if (grado == 2 || grado == 4)
            {
                foreach (NodoMedicionProduccion nodo in nodosMedicion)
                    if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.UnidadObra)
                    {
                        // For example, with DigitosCantidad = 3 the quantities are shown with
                        // three decimals ("N3"), while the cost uses DigitosTotalCosto.
                        cadFormat = "N" + nodo.ElementoPresupuesto.DigitosCantidad;
                        cadFormat2 = "N" + nodo.ElementoPresupuesto.DigitosTotalCosto;

                        // The element of a work unit node is cast to Descompuesto to reach its
                        // long description, so any other element type raises an
                        // InvalidCastException here.
                        x = ((Descompuesto)nodo.ElementoPresupuesto.Elemento).DescripcionLarga;

                        // Only the Spanish-named output passes the long description through
                        // LimpiarDescripcionLarga; the English-named output keeps it unchanged.
                        if (!esBC)
                            x = LimpiarDescripcionLarga(x);

                        // The code column joins the node code and the parent code with no
                        // separator, for example "01" and "C1" give "01C1". The contract column
                        // adds a space between code and contract. Percentage uses plain "N", so
                        // its decimal count is the culture's default.
                        dt.Rows.Add(new object[]{nodo.Padre.Codigo, 
                                        nodo.Codigo + nodo.Padre.Codigo, 
                                        nodo.Codigo + " " + nodo.Contrato, 
                                        nodo.Descripcion,
                                        x,
                                        nodo.UnidadMedida,
                                        nodo.MedidasPorcentaje.ToString("N", originalCulture),
                                        nodo.MedidasProducidas.ToString(cadFormat, originalCulture),
                                        nodo.MedidasProyectadas.ToString(cadFormat, originalCulture),
                                        nodo.MedidasPorEjecutar.ToString(cadFormat, originalCulture),
                            Math.Round(nodo.CostoTotal, (nodo.ElementoPresupuesto.DigitosTotalCosto)).ToString(cadFormat2, originalCulture)});
                    }
            }
            else
            {
                // The same row without the long description value, matching the column set built
                // when grado is neither 2 nor 4.
                foreach (NodoMedicionProduccion nodo in nodosMedicion)
                    if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.UnidadObra)
                    {
                        // The formats are rebuilt for each node, because digit counts can differ
                        // from one budget element to the next.
                        cadFormat = "N" + nodo.ElementoPresupuesto.DigitosCantidad;
                        cadFormat2 = "N" + nodo.ElementoPresupuesto.DigitosTotalCosto;

                        dt.Rows.Add(new object[]{nodo.Padre.Codigo,
                                        nodo.Codigo + nodo.Padre.Codigo, 
                                        nodo.Codigo + " " + nodo.Contrato, 
                                        nodo.Descripcion, 
                                        nodo.UnidadMedida,
                                        nodo.MedidasPorcentaje.ToString("N", originalCulture),
                                        nodo.MedidasProducidas.ToString(cadFormat, originalCulture),
                                        nodo.MedidasProyectadas.ToString(cadFormat, originalCulture),
                                        nodo.MedidasPorEjecutar.ToString(cadFormat, originalCulture),
                                        Math.Round(nodo.CostoTotal, nodo.ElementoPresupuesto.DigitosTotalCosto).ToString(cadFormat2, originalCulture)});
                    }            
            }

            return dt;
        }

        /// <summary>
        /// Genera un DT de las lineas de medicion a partir de una coleccion de lineas
        /// </summary>
        /// <param name="sTableName"></param>
        /// <returns>Tabla con las lineas de medicion</returns>
        private System.Data.DataTable getDataTableLineasMedicion(string sTableName, bool esBC)
        {
            // Only the columns are defined and no rows are added. The eight columns follow the
            // order code, description, units, longitude, latitude, height, quantity, subtotal, and
            // whoever fills the table must add values in that same order.
            System.Data.DataTable dt = new System.Data.DataTable(sTableName);

            // As in the other builders, esBC changes only the names; the column count and order
            // stay the same.
            if (esBC)
            {
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineCode", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineDescription", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineUnits", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineLongitude", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineLatitude", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineHeight", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineQuantity", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("MeasurementLineSubtotal", typeof(string)));
            }
            else
            {
                //cod, desc, uds, longitud, latitud, altura, cantidad, subtotal
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionCodigo", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionDescripcion", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionUnidades", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionLongitud", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionLatitud", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionAltura", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionCantidad", typeof(string)));
                dt.Columns.Add(new System.Data.DataColumn("LineaMedicionSubTotal", typeof(string)));
            }

            // The table is returned empty, ready for rows to be added.
            return dt;
        }

        /// <summary>
        /// Returns the measurement lines of one node. A node that is not a work unit gets an empty
        /// container rather than null, so callers can iterate the result without checking.
        /// </summary>
        private BusinessContainer<LineaMedicionProduccion> getLineasMedicion(NodoMedicionProduccion nodo)
        {
            // This empty container is what is returned whenever the node type check below fails.
            BusinessContainer<LineaMedicionProduccion> colLineasMed = new BusinessContainer<LineaMedicionProduccion>();
            if (nodo.ElementoPresupuesto.TipoNodo == TipoNodoPres.UnidadObra)
            {
                // The lines are looked up by the work, budget, date and line number held in the
                // node's production measurement, so that element must be present on every work
                // unit node.
                MedicionProduccion med = nodo.ElementoMedicionProduccion;
                // The container returned by readLineasMedicionProduccion replaces the empty one
                // built above.
                colLineasMed = getInstance().readLineasMedicionProduccion(med.Obra, med.Presupuesto, med.Fecha, med.LineaNumero);
            }
            return colLineasMed;
        }
    }
}
