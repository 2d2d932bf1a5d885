/*
 * Fills and prints a Word document from an XML parameter file when the document opens.
 * ThisDocument_Open first calls CargarParametros, which fills the DataSet and the flag fields that
 * every later step reads. Depending on those flags it then hides Word, replaces text tags,
 * rebuilds tagged tables from DataTables, prints copies, and quits Word without saving. Each
 * template table is rebuilt by adding a new table right after it, copying the header and row-2
 * formatting, filling one row per data row and then deleting the template. A failing tag or cell
 * asks the user whether to go on; other errors are shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Xml;

using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;
using System.Diagnostics;
using System.Collections;

namespace WordProject1
{
	public class OfficeCodeBehind
	{
        //Tablas para recuperar la informacion del fichero de configuracion
        private DataSet objDataSetTotal;
        private DataTable objDataTableParametrosGenerales;
        /// <summary>
        /// Stays null when the XML has no "EtiquetasSustitucion" table; ReemplazarTextos then does
        /// nothing.
        /// </summary>
        private DataTable objDataTableEtiquetasSustitucion;

        private bool bAplicarCambios;
        private bool bMostrarAplicacionWord;
        private int iNumCopiasImpresas;

        /// <summary>
        /// Type.Missing, passed by ref to every optional COM parameter that should keep Word's
        /// default.
        /// </summary>
        private object oObjetoNulo = System.Type.Missing;

        private Word.DocumentEvents2_OpenEventHandler openEvent;
        private Word.DocumentEvents2_CloseEventHandler closeEvent;

		/// <summary>
		/// With these defaults, a config that omits a column makes no changes, leaves Word visible
		/// and prints nothing.
		/// </summary>
		public OfficeCodeBehind()
        {
            objDataTableEtiquetasSustitucion = null;
            bAplicarCambios = false;
            bMostrarAplicacionWord = true;
            iNumCopiasImpresas = 0;
		}

		#region Eventos
		private Word.Application thisApplication = null;
        internal Word.Application ThisApplication
		{
			get { return thisApplication; }
		}

		private Word.Document thisDocument = null;
        internal Word.Document ThisDocument
		{
			get { return thisDocument; }
		}

		private bool toggleActiveXControls = false;
		private bool designModeClose = false;
        
        /// <summary>
        /// Runs ThisDocument_Close only when designModeClose is set, then drops both COM
        /// references.
        /// </summary>
        public void _Shutdown()
        {
            if (designModeClose == true)
            {
                ThisDocument_Close();
            }
            thisApplication = null;
            thisDocument = null;
        }

		/// <summary>
		/// Searches through the specified document for an ActiveX control by the specified name.
		/// </summary>
		/// <param name="name">The name of the ActiveX control for which to search.</param>
		/// <returns>A reference to the ActiveX control or null.</returns>
		private object FindControl(string name)
		{
            return this.FindControl(name, this.ThisDocument);
		}

        /// <summary>
        /// Searches inline shapes first, then floating shapes, and compares each OLE control's
        /// "Nombre" property case-insensitively. One try wraps both loops, so the first control
        /// that throws, for example one without that property, ends the whole search with null.
        /// </summary>
        private object FindControl(string name, Word.Document document)
        {
            try
            {
                foreach (Word.InlineShape inlineShape in document.InlineShapes)
                {
                    if (inlineShape.Type == Word.WdInlineShapeType.wdInlineShapeOLEControlObject)
                    {
                        object oleControl = inlineShape.OLEFormat.Object;
                        Type objType = oleControl.GetType();
                        // Late-bound property read, because the OLE object is only known as
                        // object.
                        string controlName = (string)objType.InvokeMember("Nombre", System.Reflection.BindingFlags.GetProperty, null, oleControl, null);
                        if (String.Compare(controlName, name, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            return oleControl;
                        }
                    }
                }

                foreach (Word.Shape shape in document.Shapes)
                {
                    if (shape.Type == Office.MsoShapeType.msoOLEControlObject)
                    {
                        object oleControl = shape.OLEFormat.Object;
                        Type objType = oleControl.GetType();
                        string controlName = (string)objType.InvokeMember("Nombre", System.Reflection.BindingFlags.GetProperty, null, oleControl, null);
                        if (String.Compare(controlName, name, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            return oleControl;
                        }
                    }
                }
            }
            catch
            {
					
            }
            return null;
        }

		/// <summary>
		/// Order matters: parameters must be loaded before anything reads the flags, and text and
		/// tables are filled before printing, so the printed copies show the data.
		/// </summary>
		protected void ThisDocument_Open()
        {
            try
            {
                this.CargarParametros();
                if (bMostrarAplicacionWord == false)
                {
                    ThisApplication.Visible = false;
                }

                if (bAplicarCambios == true)
                {
                    ReemplazarTextos();
                    ReemplazarTablas();
                }

                if (iNumCopiasImpresas > 0)
                {
                    Imprimir();
                }

                // A hidden run quits Word with wdDoNotSaveChanges, so the replacements never reach
                // the file on disk.
                if (bMostrarAplicacionWord == false)
                {
                    object oSaveDoc = Word.WdSaveOptions.wdDoNotSaveChanges;
                    ((Word._Application)ThisApplication).Quit(ref oSaveDoc, ref oObjetoNulo, ref oObjetoNulo);
                }
            }
            catch (Exception ex)
            {
                // Any error reaches the user with its stack trace, and Word is then closed without
                // saving, whether or not it was visible.
                MessageBox.Show(ex.Message + "\n\nPila de ejecución:\n" + ex.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                object oSaveDoc = Word.WdSaveOptions.wdDoNotSaveChanges;
                ((Word._Application)ThisApplication).Quit(ref oSaveDoc, ref oObjetoNulo, ref oObjetoNulo);
            }
        }

        protected void ThisDocument_Close()
        {
            this.designModeClose = false;
        }
		#endregion

        //Cargar las tablas con los parámetros generales de entrada
        private void CargarParametros()
        {
            // Builds a fresh DataSet on each call, so tables from an earlier load do not remain.
            objDataSetTotal = new DataSet();

            DirectoryInfo objDirectoryInfoAppData = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

            // The file sits under the parent of the user's application-data folder, not inside it.
            string strFichEntradaConfig = objDirectoryInfoAppData.Parent.FullName + @"\ZALVOVEX\temp\ParametrosWord.xml";

            XmlReaderSettings objXmlReaderSettings = new XmlReaderSettings();
            // Prohibiting DTDs and clearing the resolver means no DTD is processed and no external
            // resource is loaded while reading.
            objXmlReaderSettings.DtdProcessing = DtdProcessing.Prohibit;
            objXmlReaderSettings.XmlResolver = null;
            using (XmlReader objXmlReader = XmlReader.Create(strFichEntradaConfig, objXmlReaderSettings))
            {
                // ReadSchema applies the schema inline in the file, which gives the table and
                // column names and any primary keys; Rows.Find in GetNombreDescriptivoColumna
                // needs such a key.
                objDataSetTotal.ReadXml(objXmlReader, XmlReadMode.ReadSchema);
            }

            // Only this table is required; without it nothing else runs and ThisDocument_Open
            // reports the error.
            if (objDataSetTotal.Tables.Contains("ParametrosGenerales") == false)
            {
                throw new Exception("No existe la tabla de parámetros generales");
            }

            objDataTableParametrosGenerales = objDataSetTotal.Tables["ParametrosGenerales"];

            if (objDataTableParametrosGenerales.Columns.Contains("AplicarCambios") == true)
            {
                // Only the first row is read; an empty table or a value Convert cannot turn into a
                // bool throws, and ThisDocument_Open catches it.
                bAplicarCambios = Convert.ToBoolean(objDataTableParametrosGenerales.Rows[0]["AplicarCambios"]);
            }
            if (objDataTableParametrosGenerales.Columns.Contains("MostrarAplicacionWord") == true)
            {
                bMostrarAplicacionWord = Convert.ToBoolean(objDataTableParametrosGenerales.Rows[0]["MostrarAplicacionWord"]);
            }
            if (objDataTableParametrosGenerales.Columns.Contains("NumCopiasImpresas") == true)
            {
                iNumCopiasImpresas = Convert.ToInt32(objDataTableParametrosGenerales.Rows[0]["NumCopiasImpresas"]);
            }

            if (objDataSetTotal.Tables.Contains("EtiquetasSustitucion") == true)
            {
                objDataTableEtiquetasSustitucion = objDataSetTotal.Tables["EtiquetasSustitucion"];
            }
        }

        /// <summary>
        /// Runs a replace-all over the whole document for each tag row, using column "Etiqueta" as
        /// the search text and "Valor" as the replacement.
        /// </summary>
        private void ReemplazarTextos()
        {
            if (this.objDataTableEtiquetasSustitucion != null)
            {
                object oRangeStart = 0;
                object oRangeEnd;
                Word.Range objRangeTotal;
                Word.Find objFind;
                string sEtiquetaActual = "";
                string sValorActual = "";

                foreach (DataRow objDataRowEtiquetasSustitucion in this.objDataTableEtiquetasSustitucion.Rows)
                {
                    try
                    {
                        sEtiquetaActual = Convert.ToString(objDataRowEtiquetasSustitucion["Etiqueta"]);
                        sValorActual = Convert.ToString(objDataRowEtiquetasSustitucion["Valor"]);
                        // The end is re-read on every row because earlier replacements change the
                        // document length.
                        oRangeEnd = thisDocument.Characters.Count;
                        objRangeTotal = thisDocument.Range(ref oRangeStart, ref oRangeEnd);
                        objFind = objRangeTotal.Find;
                        objFind.ClearFormatting();
                        objFind.Text = sEtiquetaActual;
                        objFind.Replacement.Text = sValorActual;
                        objFind.Replacement.ClearFormatting();
                        this.ExecuteReplace(objFind);   
                    }
                    catch (Exception)
                    {
                        // Answering No stops all remaining tags; Yes goes on to the next row.
                        if (MessageBox.Show("No se pudo sustituir la etiqueta " + sEtiquetaActual + "\n¿Desea continuar?", "Atención",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) ==
                            DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Defaults to wdReplaceAll, so every match in the range is replaced.
        /// </summary>
        private bool ExecuteReplace(Word.Find find)
        {
            object oReplace = Word.WdReplace.wdReplaceAll;
            return this.ExecuteReplace(find, oReplace);
        }
        /// <summary>
        /// Only the Replace argument, the eleventh, is set; the other fourteen stay Missing, so
        /// Word uses the Find object's own Text and Replacement settings. Returns whether a match
        /// was found.
        /// </summary>
        private bool ExecuteReplace(Word.Find find, object replaceOption)
        {
            object replaceType = replaceOption;
            return find.Execute(ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo,
                ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo,
                ref oObjetoNulo, ref oObjetoNulo, ref replaceType,
                ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo);
        }

        /// <summary>
        /// Finds the "##IDTBL" marker in the text between the document start and the table. It
        /// returns the full marker sentence, or "DESCONOCIDA" when there is no marker or an error
        /// occurs.
        /// </summary>
        private string RecuperarIdentificadorTabla(Word.Range objRangeTabla)
        {                        
            try
	        {
                object rngStart = 0;
                object rngEnd = objRangeTabla.Start;
                Word.Range objNuevoRango = ThisDocument.Range(ref rngStart, ref rngEnd);

                // After a successful Execute, objNuevoRango shrinks to the match, so the range
                // operations below act on the marker rather than the whole prefix.
                Word.Find objFind = objNuevoRango.Find;
                objFind.Text = "##IDTBL";

                // MatchWholeWord is false, so the marker is found even when text such as
                // "_Pedidos" follows it directly.
                object oPalabraCompleta = false;

                bool bEncontrado = objFind.Execute(ref oObjetoNulo, ref oObjetoNulo, ref oPalabraCompleta, ref oObjetoNulo,
                    ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo,
                    ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo,
                    ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo, ref oObjetoNulo);
                if (bEncontrado == false)
                {
                    return "DESCONOCIDA";
                }

                // Extends the match to the end of its sentence, capturing for example
                // "##IDTBL_Pedidos" plus its paragraph mark.
                object oMover = Word.WdUnits.wdSentence;
                object oCantidad = 1;
                objNuevoRango.MoveEnd(ref oMover, ref oCantidad);

                string sIdentificadorTabla = objNuevoRango.Text;

                //Comprobar si se ha encontrado el identificador buscado
                if (sIdentificadorTabla.StartsWith("##"))
                {
                    // Erases the marker from the document, so a later table's search does not find
                    // it again.
                    objNuevoRango.Text = "";
                    return sIdentificadorTabla;
                }
                return "DESCONOCIDA";
	        }
	        catch (Exception)
	        {
		        return "DESCONOCIDA";
	        }
        }
        
        /// <summary>
        /// Rebuilds each Word table from the DataTable named by the marker before it; the header
        /// row's "##IDCOL_" tags give the DataTable column for each table column.
        /// </summary>
        private void ReemplazarTablas()
        {
            try
            {
                //Sustituir tablas
                DataTable objDataTableActual;
                int iContador = this.ThisDocument.Tables.Count;
                for (int iVueltas = 1; iVueltas <= iContador; iVueltas++)
                {
                    // Re-reads the count each pass. The new table is added just after the template
                    // and the template is then deleted, so the new table takes the template's
                    // index and the next pass reaches the following table.
                    iContador = this.ThisDocument.Tables.Count;
                    Word.Table objNuevaTabla;
                    Word.Table objTablaActual = this.ThisDocument.Tables[iVueltas];

                    Word.Range objRangeTabla = objTablaActual.Range;
                    object oRangeEnd = objRangeTabla.End;

                    string sIdentificadorTabla = RecuperarIdentificadorTabla(objRangeTabla);
                    // For example, "##IDTBL_Pedidos\r" becomes "Pedidos".
                    sIdentificadorTabla = LimpiarEtiquetaTabla(sIdentificadorTabla);

                    // The indexer gives null for an unknown name, including "DESCONOCIDA"; the
                    // following Rows.Count then throws, and the outer catch stops processing all
                    // remaining tables.
                    objDataTableActual = this.objDataSetTotal.Tables[sIdentificadorTabla];

                    int iNumColumnas = objTablaActual.Columns.Count;

                    //Inicializar los componentes de la tabla nueva
                    objRangeTabla = objTablaActual.Range;
                    oRangeEnd = objRangeTabla.End;
                    Word.Range objNuevoRangeTabla = this.ThisDocument.Range(ref oRangeEnd, ref oRangeEnd);
                    // One header row plus one row per data row, with the template's column count;
                    // for example, 3 data rows and 4 columns give a 4x4 table.
                    objNuevaTabla = this.ThisDocument.Tables.Add(objNuevoRangeTabla, objDataTableActual.Rows.Count + 1, iNumColumnas, ref oObjetoNulo, ref oObjetoNulo);
                    ArrayList vNombreColumn = new ArrayList(iNumColumnas);

                    //Inicializar la primera fila
                    Word.Range objTemporal;
                    Word.Range objTemporal2;
                    for (int iContColumnas = 1; iContColumnas <= iNumColumnas; iContColumnas++)
                    {
                        objNuevaTabla.Cell(1, iContColumnas).Width = objTablaActual.Cell(1, iContColumnas).Width;
                        
                        objTemporal = objTablaActual.Cell(1, iContColumnas).Range;
                        objTemporal2 = objNuevaTabla.Cell(1, iContColumnas).Range;
                        string sTemporal;
                        // A tag cell such as "##IDCOL_Importe" stores "Importe" as the column key
                        // and shows its descriptive name. Literal header text, which still carries
                        // Word's end-of-cell characters, is stored as the key unchanged, so such a
                        // column normally matches no DataColumn and stays empty.
                        if (objTemporal.Text.ToString().StartsWith("##") == true)
                        {
                            sTemporal = LimpiarEtiquetaColumna(objTemporal.Text);
                            vNombreColumn.Add(sTemporal);
                            string sTextoColumna = GetNombreDescriptivoColumna(objDataTableActual, sTemporal);
                            objTemporal2.Text = sTextoColumna;
                        }
                        else
                        {
                            vNombreColumn.Add(objTemporal.Text.ToString());
                            objTemporal2.Text = objTemporal.Text;
                        }
                        objTemporal2.Font.Bold = objTemporal.Font.Bold;
                        objTemporal2.Font.Italic = objTemporal.Font.Italic;
                        objTemporal2.Font.Name = objTemporal.Font.Name;
                        objTemporal2.Font.Color = objTemporal.Font.Color;
                        objTemporal2.ParagraphFormat = objTemporal.ParagraphFormat;
                                                
                    }
                    // Only the header row's shading is copied here; data rows take their fonts and
                    // widths from template row 2.
                    objNuevaTabla.Rows[1].Shading.ForegroundPatternColor = objTablaActual.Rows[1].Shading.ForegroundPatternColor;
                    
                    //En caso de que la tabla original no tenga la segunda fila => añadirla
                    if (objTablaActual.Rows.Count < 2)
                    {
                        object oNuevaFila = objTablaActual.Rows[1];
                        objTablaActual.Rows.Add(ref oNuevaFila);
                    }
                    
                    string sCabConsulta = "";
                    //Por cada resultado rellenar la tabla
                    for (int iContRows = 0; iContRows < objDataTableActual.Rows.Count; iContRows++)
                    {
                        //Por cada campo rellenar la columna
                        for (int iContColumnas = 0; iContColumnas < vNombreColumn.Count; iContColumnas++)
                        {
                            try
                            {
                                sCabConsulta = (string)vNombreColumn[iContColumnas];
                                objTemporal = objNuevaTabla.Cell(iContRows + 2, iContColumnas + 1).Range;
                                objNuevaTabla.Cell(iContRows + 2, iContColumnas + 1).Width = objTablaActual.Cell(2, iContColumnas + 1).Width;
                                // A key with no matching DataColumn leaves the cell text blank but
                                // still applies row-2 formatting.
                                if (objDataTableActual.Columns.Contains(sCabConsulta) == true)
                                {
                                    objTemporal.Text = Convert.ToString(objDataTableActual.Rows[iContRows][sCabConsulta]);
                                }
                                objTemporal.Font.Bold = objTablaActual.Cell(2, iContColumnas + 1).Range.Font.Bold;
                                objTemporal.Font.Italic = objTablaActual.Cell(2, iContColumnas + 1).Range.Font.Italic;
                                objTemporal.ParagraphFormat = objTablaActual.Cell(2, iContColumnas + 1).Range.ParagraphFormat;
                                objTemporal.Font.Name = objTablaActual.Cell(2, iContColumnas + 1).Range.Font.Name;
                                objTemporal.Font.Color = objTablaActual.Cell(2, iContColumnas + 1).Range.Font.Color;
                            }
                            catch (Exception)
                            {
                                // No returns from the whole method, leaving the template and the
                                // partly filled new table both in the document.
                                if (MessageBox.Show("No se pudo sustituir el identificador " + sCabConsulta + " en la fila " + iContRows +
                                                    "\n¿Desea continuar?", "Atención", MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                        }

                    }
                    // Borders are copied before the template is deleted, since the template is
                    // their only source.
                    objNuevaTabla.Borders = objTablaActual.Borders;
                    objTablaActual.Delete();
                }
            }
            catch (Exception ex)
            {
                // Shows only the message and ends table processing; ThisDocument_Open continues
                // with printing.
                MessageBox.Show(ex.Message);
            }
        }

        //Metodo para eliminar identificadores de una tabla
        private string LimpiarIdentificador(string sEtiqueta)
        {
            // Trims Word control characters and removes every '#'; for example, "##IDCOL_Nombre\r"
            // becomes "IDCOL_Nombre".
            string sNombreDes = this.EliminarBlancos(sEtiqueta);
            sNombreDes = sNombreDes.Replace("#", "");
            int index = sNombreDes.IndexOf("_");
            string sEliminar = sNombreDes.Remove(0, index + 1);
            return sNombreDes;
        }

        //Metodo que obtiene los nombres descriptivos de las columnas
        private string GetNombreDescriptivoColumna(DataTable objDataTable, string sID)
        {
            try
            {
                // Looks in the table "<name>Desc" for the row whose primary key is sID; for table
                // "Pedidos" and column "Importe", the row keyed "Importe" in "PedidosDesc". A
                // missing table, a missing key or no such row all end in "", leaving an empty
                // header.
                string sTabla = objDataTable.TableName;
                DataRow objDataRow = this.objDataSetTotal.Tables[sTabla + "Desc"].Rows.Find(sID);
                return Convert.ToString(objDataRow["NombreDescriptivoCol"]);
            }
            catch (Exception)
            {
                return "";
            }
        }

        //Eliminar caracteres en blanco de una cadena
        private string EliminarBlancos(string sTexto)
        {
            // Trims only paragraph, line-feed, tab and Word's end-of-cell character '\a' from both
            // ends; spaces are kept.
            return sTexto.Trim(new[] { '\r', '\n', '\t', '\a' });
        }

        private string LimpiarEtiquetaTabla(string sEtiqueta)
        {
            // Trimming comes first so that cell and paragraph marks do not survive; "##" and
            // "IDTBL_" are removed wherever they appear, not only at the start.
            string sEtiquetaEditada = this.EliminarBlancos(sEtiqueta);
            sEtiquetaEditada = sEtiquetaEditada.Replace("##", "");
            sEtiquetaEditada = sEtiquetaEditada.Replace("IDTBL_", "");
            return sEtiquetaEditada;
        }

        private string LimpiarEtiquetaColumna(string sEtiqueta)
        {
            // For example, "##IDCOL_Importe\r\a" becomes "Importe", the key used to read DataTable
            // columns and look up descriptive names.
            string sEtiquetaEditada = this.EliminarBlancos(sEtiqueta);
            sEtiquetaEditada = sEtiquetaEditada.Replace("##", "");
            sEtiquetaEditada = sEtiquetaEditada.Replace("IDCOL_", "");
            return sEtiquetaEditada;
        }

        private void Imprimir()
        {
            // Background false keeps Word printing in the foreground, so the Quit that
            // ThisDocument_Open runs afterwards does not start while the job is still printing.
            // The copy count is the eighth argument.
            object oBackground = false;
            object osObjectoNulo = oObjetoNulo;
            object oNumCopias = iNumCopiasImpresas;
            this.ThisDocument.PrintOut(ref oBackground, ref osObjectoNulo, ref osObjectoNulo, ref osObjectoNulo, ref osObjectoNulo,
                                       ref osObjectoNulo, ref osObjectoNulo, ref oNumCopias, ref osObjectoNulo,
                                       ref osObjectoNulo, ref osObjectoNulo, ref osObjectoNulo, ref osObjectoNulo, ref osObjectoNulo,
                                       ref osObjectoNulo, ref osObjectoNulo, ref osObjectoNulo, ref osObjectoNulo);
        }
	}
}
