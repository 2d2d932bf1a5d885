/*
 * Turns budget nodes and their measurement lines into DataTables in which every column is a
 * preformatted string. The column names are English when esBC is set and Spanish otherwise.
 * getLineasMedicion fetches the measurement lines of one Partida node through
 * getInstance().readUnidades. getLineasMedicionAsDataTable formats those lines with their budget's
 * quantity decimals and keeps a running total per item. getUnidadesObraAsDataTable writes one row
 * per Partida node and, for non-BC tables, reduces each long description from HTML to plain words
 * with LimpiarDescripcionLarga, which uses Aspose.Words.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Clase controladora de las plantillas Word
    /// </summary>
    partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Método que carga las líneas de medición
        /// </summary>
        /// <param name="sTableName">Nombre de la tabla</param>
        /// <param name="lineasMedicion">Líneas de medición</param>
        /// <returns>Datatable con las líneas de medición</returns>
        /// <param name="cultureDestino">Cultura en la que se devuelven los datos en el datatable</param>
        /// <param name="esBC">Indica si la columna se debe de generar en BC</param>
        private DataTable getLineasMedicionAsDataTable(string sTableName, BusinessContainer<Unidad> lineasMedicion, System.Globalization.CultureInfo cultureDestino, bool esBC)
        {
            // Rows are added by position further down, so the order of these columns must match
            // the order of the values passed to Rows.Add; the BC and non-BC sets differ only in
            // their names.
            DataTable dt = new DataTable(sTableName);
            if (esBC)
            {
                dt.Columns.Add(new DataColumn("MeasurementLineCode", typeof(string)));
                dt.Columns.Add(new DataColumn("MeasurementLineDescription", typeof(string)));
                dt.Columns.Add(new DataColumn("MeasurementLineUnits", typeof(string)));
                dt.Columns.Add(new DataColumn("MeasurementLineLongitude", typeof(string)));
                dt.Columns.Add(new DataColumn("MeasurementLineLatitude", typeof(string)));
                dt.Columns.Add(new DataColumn("MeasurementLineHeight", typeof(string)));
                dt.Columns.Add(new DataColumn("MeasurementLineQuantity", typeof(string)));
                dt.Columns.Add(new DataColumn("MeasurementLineSubtotal", typeof(string)));
            }
            else
            {
                dt.Columns.Add(new DataColumn("LineaMedicionCodigo", typeof(string)));
                dt.Columns.Add(new DataColumn("LineaMedicionDescripcion", typeof(string)));
                dt.Columns.Add(new DataColumn("LineaMedicionUnidades", typeof(string)));
                dt.Columns.Add(new DataColumn("LineaMedicionLongitud", typeof(string)));
                dt.Columns.Add(new DataColumn("LineaMedicionLatitud", typeof(string)));
                dt.Columns.Add(new DataColumn("LineaMedicionAltura", typeof(string)));
                dt.Columns.Add(new DataColumn("LineaMedicionCantidad", typeof(string)));
                dt.Columns.Add(new DataColumn("LineaMedicionSubTotal", typeof(string)));
            }

            // With no lines the table keeps its columns and has no rows, and the budget's decimal
            // setting is never looked up.
            if (lineasMedicion.Count > 0)
            {
                System.Globalization.CultureInfo cultura = cultureDestino;

                // The number of decimals comes from the first line's work and budget codes only,
                // so all lines passed in are expected to belong to the same budget.
                int decimalesCantidad = getInstance().getDecimalesCantidadPresupuesto(
                    lineasMedicion[0].ObrCod, lineasMedicion[0].TPreCod);

                // Builds a standard numeric format such as "N2", which adds group separators in
                // the target culture; with es-ES, 1234.5 becomes "1.234,50".
                string formatCantidad = "N" + decimalesCantidad.ToString();

                // The running quantity is keyed on ParDesCod + CapCod and is reset whenever that
                // key changes between consecutive lines, so lines of one item must arrive together
                // to be summed.
                string sCapituloActual = string.Empty;
                decimal dArrastreCantidad = 0;
                foreach (Unidad unid in lineasMedicion)
                {
                    // The current line's quantity is added before its row is written, so the
                    // running total includes it; e.g. quantities 2 and 3 under the same key give
                    // running totals 2 and 5.
                    if (sCapituloActual.Equals(unid.ParDesCod + unid.CapCod))
                    {
                        dArrastreCantidad += unid.Cantidad;
                    }
                    else
                    {
                        sCapituloActual = unid.ParDesCod + unid.CapCod;
                        dArrastreCantidad = unid.Cantidad;
                    }
                    // Lines whose description is exactly "#+" or "#++" show the running total in
                    // the subtotal column instead of their own SubTotal; every other line shows
                    // SubTotal.
                    if (unid.MedDes.Equals("#+") || unid.MedDes.Equals("#++"))
                    {
                        dt.Rows.Add(
                            unid.ParDesCod + unid.CapCod,
                            unid.MedDes,
                            unid.MedUni.ToString(formatCantidad, cultura),
                            unid.MedLon.ToString(formatCantidad, cultura),
                            unid.MedLat.ToString(formatCantidad, cultura),
                            unid.MedAlt.ToString(formatCantidad, cultura),
                            unid.Cantidad.ToString(formatCantidad, cultura),
                            dArrastreCantidad.ToString(formatCantidad, cultura));
                    }
                    else
                    {
                        dt.Rows.Add(
                            unid.ParDesCod + unid.CapCod,
                            unid.MedDes,
                            unid.MedUni.ToString(formatCantidad, cultura),
                            unid.MedLon.ToString(formatCantidad, cultura),
                            unid.MedLat.ToString(formatCantidad, cultura),
                            unid.MedAlt.ToString(formatCantidad, cultura),
                            unid.Cantidad.ToString(formatCantidad, cultura),
                            unid.SubTotal.ToString(formatCantidad, cultura));
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Método que obtiene las unidades de obra
        /// </summary>
        /// <param name="sTableName">Nombre de la tabla</param>
        /// <param name="nodosPresupuesto">Nodos del presupuesto</param>
        /// <param name="grado">Grado de letra del informe seleccionado</param>
        /// <param name="ImprPos">Indica si hay que imprimir las posiciones de precios como tal o con el formato Código.Posición.......</param>
        /// <param name="cultureDestino">Cultura en la que se devuelven los datos en el datatable</param>
        /// <param name="esBC">Indica si la columna se debe de generar en BC</param>
        /// <returns>Datatable con las unidades de obra</returns>
        private DataTable getUnidadesObraAsDataTable(string sTableName, BusinessContainer<NodoPresupuesto> nodosPresupuesto,
            int grado, bool ImprPos, System.Globalization.CultureInfo cultureDestino, bool esBC)
        {
            // The long description column exists only for grades 2 and 4, and the two loops below
            // pass eight or nine values to match.
            DataTable dtUnidadesObra = new DataTable(sTableName);
            if (esBC)
            {
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitParent", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitCode", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitShow", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitDescription", typeof(string)));
                if (grado == 2 || grado == 4)
                {
                    dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitLongDescription", typeof(string)));
                }
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitMeasurementUnit", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitTotalUnits", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitPrice", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("WorkUnitAmount", typeof(string)));
            }
            else
            {
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraCodigoPadre", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraCodigo", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraCodigoShow", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraDescripcion", typeof(string)));
                if (grado == 2 || grado == 4)
                {
                    dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraDescLarga", typeof(string)));
                }
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraUnidadMedida", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraUnidades", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraPrecio", typeof(string)));
                dtUnidadesObra.Columns.Add(new DataColumn("UnidadObraImporte", typeof(string)));
            }

            System.Globalization.CultureInfo cultura = cultureDestino;

            // Any failure while building rows, such as a null Padre or an Elemento that is not a
            // Descompuesto, is rethrown as OrathorException with the same message and the original
            // as inner exception.
            try
            {
                if (grado == 2 || grado == 4)
                {
                    foreach (NodoPresupuesto hijo in nodosPresupuesto)
                    {
                        // Only Partida nodes produce rows; nodes of every other type are skipped.
                        if (hijo.TipoNodo == TipoNodoPres.Partida)
                        {
                            // Each node carries its own digit counts, so quantity, unit price and
                            // amount may have different decimals from one row to the next.
                            string formatCantidad = "N" + hijo.DigitosCantidad.ToString();
                            string formatPrecioUd = "N" + hijo.DigitosPVenta.ToString();
                            string formatVenta = "N" + hijo.DigitosTotalVenta.ToString();

                            string CodigoShow = hijo.Codigo;
                            if (ImprPos)
                            {
                                CodigoShow = hijo.Padre.Codigo + "." +
                                    (hijo.Elemento as Descompuesto).CodigoDeLinea.ToString().PadLeft(3, '0');
                            }
                            // Elemento is cast to Descompuesto, so a Partida node whose element is
                            // another type yields null here and fails when its long description is
                            // read.
                            string DescripcionLarga = (hijo.Elemento as Descompuesto).DescripcionLarga;
                            if (!esBC)
                            {
                                // Non-BC tables get the long description reduced to plain words;
                                // BC tables receive it unchanged.
                                DescripcionLarga = LimpiarDescripcionLarga(DescripcionLarga);
                            }

                            // The second value joins the child code and then the parent code, so
                            // an item that appears under two parents gets two different keys.
                            dtUnidadesObra.Rows.Add(
                                hijo.Padre.Codigo,
                                hijo.Codigo + hijo.Padre.Codigo,
                                CodigoShow,
                                hijo.Descripcion,
                                DescripcionLarga,
                                hijo.UnidadMedida,
                                Math.Round(hijo.Unidades, hijo.DigitosCantidad).ToString(formatCantidad, cultura),
                                Math.Round(hijo.PrecioVenta, hijo.DigitosPVenta).ToString(formatPrecioUd, cultura),
                                Math.Round(hijo.TotalVenta, hijo.DigitosTotalVenta).ToString(formatVenta, cultura));
                        }
                    }
                }
                else
                {
                    foreach (NodoPresupuesto hijo in nodosPresupuesto)
                    {
                        if (hijo.TipoNodo == TipoNodoPres.Partida)
                        {
                            string formatCantidad = "N" + hijo.DigitosCantidad.ToString();
                            string formatPrecioUd = "N" + hijo.DigitosPVenta.ToString();
                            string formatVenta = "N" + hijo.DigitosTotalVenta.ToString();

                            string CodigoShow = hijo.Codigo;
                            if (ImprPos)
                            {
                                CodigoShow = hijo.Padre.Codigo + "." +
                                    (hijo.Elemento as Descompuesto).CodigoDeLinea.ToString().PadLeft(3, '0');
                            }

                            dtUnidadesObra.Rows.Add(
                                hijo.Padre.Codigo,
                                hijo.Codigo + hijo.Padre.Codigo,
                                CodigoShow,
                                hijo.Descripcion,
                                hijo.UnidadMedida,
                                Math.Round(hijo.Unidades, hijo.DigitosCantidad).ToString(formatCantidad, cultura),
                                Math.Round(hijo.PrecioVenta, hijo.DigitosPVenta).ToString(formatPrecioUd, cultura),
                                Math.Round(hijo.TotalVenta, hijo.DigitosTotalVenta).ToString(formatVenta, cultura));
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                throw new OrathorException(oEx.Message, oEx);
            }
            return dtUnidadesObra;
        }

        /// <summary>
        /// Método que carga las líneas de medición
        /// </summary>
        /// <param name="nodo">Nodo el cual se va a obtener las líneas de medición</param>
        /// <returns>Un BC con las líneas de medición</returns>
        private BusinessContainer<Unidad> getLineasMedicion(NodoPresupuesto nodo)
        {
            // Nodes that are not Partida get an empty container rather than null, so callers can
            // always read Count.
            BusinessContainer<Unidad> lineasMedicion = new BusinessContainer<Unidad>();
            if (nodo.TipoNodo == TipoNodoPres.Partida)
            {
                Descompuesto part = nodo.Elemento as Descompuesto;
                String sObra = part.Obra;
                String sPresupuesto = part.Presupuesto;
                String sCapitulo = part.Capitulo;
                String sCodigo = part.Codigo;
                int iContrato = part.Contrato;
                // The lines are read by work, budget, chapter, contract and item code taken from
                // the node's Descompuesto element.
                lineasMedicion = getInstance().readUnidades(sObra, sPresupuesto, sCapitulo, iContrato, sCodigo);
            }
            return lineasMedicion;
        }

        /// <summary>
        /// Reduces an HTML long description to one line of words separated by single spaces, each
        /// followed by a space. It strips the tags itself to collect the words that contain certain
        /// accented or special characters, then converts the text with Aspose.Words and puts those
        /// collected words back, in order, where the converted text has a "?". Empty or whitespace
        /// input gives an empty string. An unsupported format returns the input unchanged. A null
        /// input throws from Trim, because only the Aspose format exception is caught.
        /// </summary>
        private string LimpiarDescripcionLarga(string descLarga)
        {
            string result = string.Empty;
            // Runs before any Aspose.Words object is created in this method.
            setLicense();
            
            try
            {
                if (descLarga.Trim().Length > 0)
                {
                    string descripcion = string.Empty;
    
                    // Self-closing breaks written exactly as "<br/>" become a space before tag
                    // stripping; other spellings are handled by the tag regex below.
                    string descLarga_ = descLarga.Replace("<br/>", " ");
    
                    bool escribe = true;
                    // This is a simple tag stripper. Everything from '<' to the next '>' is
                    // dropped, and the brackets themselves are never copied. A block or line tag
                    // (paragraph, division, list item, table row or cell, heading, break) leaves one
                    // space, so the words of two blocks stay apart; a tag inside a word leaves none.
                    for (int i = 0; i < descLarga_.Length; i++)
                    {
                        if (descLarga_.Substring(i, 1).Equals("<") || descLarga_.Substring(i, 1).Equals(">"))
                        {
                            if (descLarga_.Substring(i, 1).Equals("<"))
                            {
                                escribe = false;
                                // The pattern is anchored at the current "<" and matches an
                                // opening or closing p, div, li, tr, td, h1–h6 or br tag; \b keeps
                                // names like "table" or "pre" from matching.
                                if (System.Text.RegularExpressions.Regex.IsMatch(descLarga_.Substring(i), @"^</?(p|div|li|tr|td|h\d|br)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                                {
                                    descripcion += " ";
                                }
                            }
                            if (descLarga_.Substring(i, 1).Equals(">"))
                            {
                                escribe = true;
                            }
                        }
                        else
                        {
                            if (escribe)
                            {
                                descripcion += descLarga_.Substring(i, 1);
                            }
                        }
                    }

                    // The literal "&edsp;" is turned into a space before the text is split into
                    // words.
                    descripcion = descripcion.Replace("&edsp;", " ");
    
                    List<string> vcontenedor = new List<string>();
                    // Splitting on space, CR and LF leaves empty entries for repeated separators;
                    // they never match the character test below and are not collected.
                    string[] Pals = descripcion.Split(new char[] { ' ', '\r', '\n' });
                    
                    foreach (string p in Pals)
                    {
                        // Only words holding one of the listed characters are kept, in text order;
                        // they are later used, one by one, for the words that come back with a "?"
                        // after conversion.
                        if (p.Contains("á") || p.Contains("é") || p.Contains("í") || p.Contains("ó") || p.Contains("ú") || p.Contains("Á") || p.Contains("É") || p.Contains("Í") || p.Contains("Ó") || p.Contains("Ú") || p.Contains("ñ") || p.Contains("Ñ") || p.Contains("º") || p.Contains("ª") || p.Contains("Ø") || p.Contains("ü") || p.Contains("²") || p.Contains("³"))
                        {                        
                            vcontenedor.Add(p);
                        }
                    }
                    
                    // Encoding.ASCII replaces every non-ASCII character with "?", which is why
                    // accented words reappear with "?" in the converted text. The original HTML is
                    // loaded, not the stripped text from above.
                    byte[] data = System.Text.Encoding.ASCII.GetBytes(descLarga);
                    System.IO.MemoryStream docStream = new System.IO.MemoryStream(data);
    
                    // Loading as HTML and saving as plain text lets Aspose.Words produce the
                    // layout of the words; an input it cannot read as HTML raises
                    // UnsupportedFileFormatException, which the catch turns into returning the
                    // original text.
                    Aspose.Words.Document doc = new Aspose.Words.Document(docStream, "", Aspose.Words.LoadFormat.Html, "");
                    
                    docStream.Close();
    
                    System.IO.MemoryStream destino = new System.IO.MemoryStream();
                    
                    doc.Save(destino, Aspose.Words.SaveFormat.Text);
                    // The stream must be rewound after Save, or the reader would start at its end
                    // and read nothing.
                    destino.Position = 0;
    
                    System.IO.StreamReader d = new System.IO.StreamReader(destino);
                    String sDescripcionLarga = d.ReadToEnd();
                    // Adding a space before each vertical tab lets the split separate the word
                    // that precedes it.
                    sDescripcionLarga = sDescripcionLarga.Replace("&edsp;", " ").Replace("\v", " \v");
                    string[] descripcionPals = sDescripcionLarga.Split(new char[] { ' ', '\r', '\n' });
    
                    // cont is the index into descripcionPals and moves once per word; cont2 is the
                    // index into the collected words and moves only when one is used.
                    int cont = 0;
                    int cont2 = 0;
                    foreach(string pi in descripcionPals)
                    {
                        // Any converted word containing "?" is replaced by the next collected
                        // word. For example, if the list is ["Ñandú"] and the converted word is
                        // "?and?", it becomes "Ñandú". Once the list is used up, the remaining "?"
                        // words are kept as they are.
                        if (pi.Contains("?") && vcontenedor.Count > 0)
                        {
                            if (cont2 == vcontenedor.Count ||  cont==descripcionPals.Length)
                            {
                                descripcionPals[cont] = pi;
                            }
                            else
                            {
                                descripcionPals[cont] = vcontenedor[cont2];
                                cont2 = cont2 + 1;
                            }
                          
                        }
                       
                        cont = cont + 1;
                    }

                    foreach (string pals in descripcionPals)
                    {
                        // Blank entries are dropped, so any run of separators in the converted
                        // text collapses into one space in the result.
                        if (pals.Trim().Length > 0)
                        {
                            result += pals + " ";
                        }
                    }
                }
            }
            catch (Aspose.Words.UnsupportedFileFormatException)
            {
                return descLarga;
            }

            return result;
        }
    }
}
