using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Reflection;

using System.Windows.Forms;
using System.Runtime.InteropServices;

using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;

namespace EvvaLix
{
    public class OfficeCodeBehind
    {
        /**
         * Atributos de la clase:
         */
        private Word.Application thisApplication = null; // manejador del propio Word
        private Word.Document thisDocument = null; // documento del que se está usando la notificación de fin de carga

        private bool toggleActiveXControls = false;
        private DataSet objDataSetTotal; // contenedor de las tablas con los datos a introducir en el documento
        private DataTable objDataTableParametrosGenerales; // tabla de parámetros generales (está dentro de objDataSetTotal)
        private DataTable objDataTableEtiquetasSustitucion; // tabla con las etiquetas a reemplazar (está dentro de objDataSetTotal)

        private bool bAplicarCambios; // indica si los cambios definidos se han de aplicar o no
        private bool bMostrarAplicacionWord; // indica si se ha de mostrar la aplicación Word o no
        /// <summary>
        /// A value of 0 means no printing.
        /// </summary>
        private int iNumCopiasImpresas; // indica el número de copias impresas a generar del documento o 0 en caso de no imprimir nada

        private Word.DocumentEvents2_OpenEventHandler openEvent;
        private Word.DocumentEvents2_CloseEventHandler closeEvent;

        /// <summary>
        /// Type.Missing lets optional COM arguments take Word's defaults.
        /// </summary>
        private object oObjetoNulo = System.Type.Missing;
        private bool designModeClose = false;

        public OfficeCodeBehind()
        {
            objDataTableEtiquetasSustitucion = null;
            bAplicarCambios = false;
            bMostrarAplicacionWord = true;
            iNumCopiasImpresas = 0;
        }

        internal Word.Application ThisApplication
        {
            get { return thisApplication; }
        }
        internal Word.Document ThisDocument
        {
            get { return thisDocument; }
        }
        /// <summary>
        /// Word calls this when it loads the document's code-behind: keeps the host and the document and hooks
        /// the Open and Close handlers to the document's events.
        /// </summary>
        public void _Startup(object application, object document)
        {
            thisApplication = application as Word.Application;
            thisDocument = document as Word.Document;

            openEvent = new Word.DocumentEvents2_OpenEventHandler(ThisDocument_Open);
            ((Word.DocumentEvents2_Event)thisDocument).Open += openEvent;
            closeEvent = new Word.DocumentEvents2_CloseEventHandler(ThisDocument_Close);
            ((Word.DocumentEvents2_Event)thisDocument).Close += closeEvent;
        }
        public void _Shutdown()
        {
            // The close handler runs only when designModeClose is set. After that, both Word
            // references are dropped.
            if (designModeClose) ThisDocument_Close();

            // liberar objetos
            thisApplication = null;
            thisDocument = null;
        }

        private Object FindControl(string name)
        {
            return FindControl(name, ThisDocument);
        }
        private Object FindControl(string name, Word.Document document)
        {
            // Inline controls are searched first, then floating shapes. Any exception ends the
            // search with null.
            try
            {
                {
                    Word.InlineShapes shapes = document.InlineShapes;
                    foreach (Word.InlineShape shape in shapes)
                    {
                        if (shape.Type == Word.WdInlineShapeType.wdInlineShapeOLEControlObject)
                        {
                            Object oleFormat = shape.OLEFormat.Object;
                            Type oleType = oleFormat.GetType();
                            // The name is read by late binding from a property called "Nombre". It
                            // is compared with the name case-insensitively and without regard to
                            // culture.
                            string oleName = (string)oleType.InvokeMember(
                                "Nombre", BindingFlags.GetProperty, null, oleFormat, null);
                            if (String.Compare(oleName, name, true,
                                System.Globalization.CultureInfo.InvariantCulture) == 0)
                                return oleFormat;
                        }
                    }
                }

                {
                    Word.Shapes shapes = document.Shapes;
                    foreach (Word.Shape shape in shapes)
                    {
                        if (shape.Type == Microsoft.Office.Core.
                            MsoShapeType.msoOLEControlObject)
                        {
                            Object oleFormat = shape.OLEFormat.Object;
                            Type oleType = oleFormat.GetType();
                            string oleName = (string)oleType.InvokeMember(
                                "Nombre", BindingFlags.GetProperty, null, oleFormat, null);
                            if (String.Compare(oleName, name, true,
                                System.Globalization.CultureInfo.InvariantCulture) == 0)
                                return oleFormat;
                        }
                    }
                }
            }
            catch
            {
                // Recuperar toda excepción producida en este método y devolver null
            }
            return null;
        }

        protected void ThisDocument_Open()
        {
            try
            {
                // Recuperamos los parámetros necesarios
                CargarParametros();

                // Hiding happens before any changes are made, so a hidden run never shows the
                // edits.
                if(!bMostrarAplicacionWord) ThisApplication.Visible = false; // "ocultamos" la aplicación Word

                // Text tags are replaced before tables, so tags inside template cells are already
                // replaced when the cells are copied.
                if (bAplicarCambios) // debemos aplicar los cambios necesarios
                {
                    ReemplazarTextos();
                    ReemplazarTablas();
                }

                // imprimimos el documento si ha sido indicado
                if (iNumCopiasImpresas > 0) Imprimir();

                // Terminamos por aquí
                if(!bMostrarAplicacionWord) ThisApplication.Quit(Word.WdSaveOptions.wdDoNotSaveChanges);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\n\nPila de ejecución:\n" + exc.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Word is closed without saving after any error, even when it was visible.
                ThisApplication.Quit(Word.WdSaveOptions.wdDoNotSaveChanges);
            }
        }
        protected void ThisDocument_Close()
        {
            designModeClose = false;
        }
        private void CargarParametros()
        {
            objDataSetTotal = new DataSet();
            DirectoryInfo objDirectoryInfo = new System.IO.DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
            // The file is read from the parent of the roaming application data folder, under
            // ZALVOVEX\temp\ParametrosWord.xml. If it is missing, ReadXml throws and
            // ThisDocument_Open shows the error and closes Word.
            string sFicheroXML = objDirectoryInfo.Parent.FullName + "\\" + ("ZALVOVEX") + "\\" + ("temp") + "\\" + ("ParametrosWord.xml");
            objDataSetTotal.ReadXml(sFicheroXML, XmlReadMode.ReadSchema);

            // Without this table nothing can be configured, so loading stops here.
            if (!objDataSetTotal.Tables.Contains("ParametrosGenerales")) throw new Exception("No existe la tabla de parámetros generales");
            objDataTableParametrosGenerales = objDataSetTotal.Tables["ParametrosGenerales"];

            if (objDataTableParametrosGenerales.Columns.Contains("AplicarCambios"))
            {
                // Only the first row is read. If the table has no rows, this throws and the
                // document is closed without saving.
                bAplicarCambios = Convert.ToBoolean(objDataTableParametrosGenerales.Rows[0]["AplicarCambios"]);
            }
            if (objDataTableParametrosGenerales.Columns.Contains("MostrarAplicacionWord"))
            {
                bMostrarAplicacionWord = Convert.ToBoolean(objDataTableParametrosGenerales.Rows[0]["MostrarAplicacionWord"]);
            }
            if (objDataTableParametrosGenerales.Columns.Contains("NumCopiasImpresas"))
            {
                // A value of 0 or less means nothing is printed.
                iNumCopiasImpresas = Convert.ToInt32(objDataTableParametrosGenerales.Rows[0]["NumCopiasImpresas"]);
            }

            // If this table is absent, text replacement is skipped quietly.
            if (objDataSetTotal.Tables.Contains("EtiquetasSustitucion")) objDataTableEtiquetasSustitucion = objDataSetTotal.Tables["EtiquetasSustitucion"];
        }
        /// <summary>
        /// Método que efectúa el reemplazo de etiquetas textuales
        /// </summary>
        private void ReemplazarTextos()
        {
            if (objDataTableEtiquetasSustitucion != null)
            {
                Object oStart = 0;
                Object oEnd;
                Word.Range wordRange;
                Word.Find wordFind;
                string sEtiqueta = "";
                string sValor = "";

                foreach (DataRow dr in objDataTableEtiquetasSustitucion.Rows)
                {
                    try
                    {
                        sEtiqueta = Convert.ToString(dr["Etiqueta"]);
                        sValor = Convert.ToString(dr["Valor"]);

                        // The range spans the whole document each time, and every occurrence of
                        // the tag is replaced.
                        oEnd = thisDocument.Characters.Count;
                        wordRange = thisDocument.Range(ref oStart, ref oEnd);

                        wordFind = wordRange.Find;
                        wordFind.ClearFormatting();
                        wordFind.Text = sEtiqueta;
                        wordFind.Replacement.Text = sValor;
                        wordFind.Replacement.ClearFormatting();

                        ExecuteReplace(wordFind);
                    }
                    catch(Exception)
                    {
                        // Answering No stops all remaining tag replacements. Yes goes on to the
                        // next row of the tag table.
                        if (MessageBox.Show("No se pudo sustituir la etiqueta " + sEtiqueta + "\n¿Desea continuar?", "Atención", MessageBoxButtons.YesNo,
                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
                    }
                }
            }
        }

        private bool ExecuteReplace(Word.Find find)
        {
            return ExecuteReplace(find, Word.WdReplace.wdReplaceAll);
        }
        private bool ExecuteReplace(Word.Find find, Object replaceOption)
        {
            // Word's Find.Execute takes 15 positional arguments. The eleventh is Replace, and
            // Type.Missing leaves each of the others at its default.
            return find.Execute(
                oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo,
                oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo,
                replaceOption, oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo);
        }

        /// <summary>
        /// Método que recupera la etiqueta id. de una tabla buscando las etiquetas ##IDTBL_XXXX en el
        /// comienzo de una tabla. Es un método que oculta la complejidad de operar con los objetos Range
        /// </summary>
        /// <param name="objRangeTabla">objeto Word.range en el que está la tabla que se quiere identificar</param>
        /// <returns>El identificador en caso de localizarlo o DESCONOCIDA si no se reconoce</returns>
        private string RecuperarIdentificadorTabla(Word.Range objRangeTabla)
        {
            try
            {
                Object oStart = 0; // identificador del inicio

                // comprobamos que el parrafo al principio de la tabla comience con ##IDTBL_, en tal caso
                // cambiaremos el nombre de la tabla por lo que se encuentra tras ##IDTBL_
                Object oEnd = objRangeTabla.Start;

                // This range runs from the start of the document to the start of the table, so the
                // tag search only looks at text before the table.
                Word.Range rangeTeorico = thisDocument.Range(ref oStart, ref oEnd);
                Word.Find findIdSustitucion = rangeTeorico.Find;

                findIdSustitucion.Text = "##IDTBL";

                // The third argument is MatchWholeWord set to false. If the tag is found, the
                // range shrinks to the match. If not, the table has no tag.
                bool bEncontrado = findIdSustitucion.Execute(oObjetoNulo, oObjetoNulo, false, oObjetoNulo, oObjetoNulo, oObjetoNulo,
                    oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo, oObjetoNulo,
                    oObjetoNulo, oObjetoNulo);
                if (!bEncontrado)
                {
                    return "DESCONOCIDA";
                }

                object unit = Word.WdUnits.wdSentence;
                object count = 1;
                // The range is extended by one sentence so it holds the whole tag, for example
                // "##IDTBL_Ventas\r". LimpiarEtiquetaTabla later turns this into "Ventas".
                rangeTeorico.MoveEnd(ref unit, ref count);
                string sEtiquetaTabla = rangeTeorico.Text;
                string sLimpia = EliminarBlancos(sEtiquetaTabla);


                if (sLimpia.StartsWith("##"))
                {
                    // Removing the tag text shifts the table inside the document. That is why
                    // ReemplazarTablas reads the table range again after this call.
                    rangeTeorico.Text = ""; // eliminamos la etiqueta de la tabla
                    return sEtiquetaTabla;
                }
                else // falso positivo, no cambiamos el nombre
                {
                    return "DESCONOCIDA";
                }
            }
            catch (Exception)
            {
                return "DESCONOCIDA";
            }
        }
        private void ReemplazarTablas()
        {
            try
            {
                DataTable objDataTable = null; // Tabla del dataset con los datos correspondientes a la tabla actual.
                // se ha declarado aquí para evitar crearla e inicializarla en cada paso del for

                int iNumTablas = thisDocument.Tables.Count; // guardo el número de tablas del documento para evitar bucle infinito

                // The count is re-read on every pass because each handled table adds a new copy
                // after itself and deletes the original. The copy then sits at index iTabla, so
                // iTabla++ moves past it to the next template table instead of handling the copy
                // again.
                for (int iTabla = 1; iTabla <= iNumTablas; iTabla++, iNumTablas = thisDocument.Tables.Count)
                {
                    //Obtenemos la tabla del documento
                    Word.Table objWordTable = thisDocument.Tables[iTabla];

                    // Obtenemos el range de la tabla
                    Word.Range objRangeWordTable = objWordTable.Range;
                    // obtenemos el final del range de la tabla
                    Object oEnd = objRangeWordTable.End;

                    string sIdTabla = RecuperarIdentificadorTabla(objRangeWordTable);
                    sIdTabla = LimpiarEtiquetaTabla(sIdTabla);

                    // A table is filled only when its cleaned tag equals the name of a table in
                    // the data set. Untagged tables come back as "DESCONOCIDA" and are skipped
                    // unless a table has that name.
                    if (!objDataSetTotal.Tables.Contains(sIdTabla))
                    {
                        // La tabla con este IDTBL no está definida, la ignoramos
                        continue;
                    }
                    objDataTable = objDataSetTotal.Tables[sIdTabla];


                    // Recuperamos el número de columnas de la tabla actual
                    int iNumColumnas = objWordTable.Columns.Count;
                    // Volvemos a obtener el range de la tabla (porque lo hemos modificado antes al buscar el identificador)
                    objRangeWordTable = objWordTable.Range;
                    // obtenemos el final del range de la tabla
                    oEnd = objRangeWordTable.End;

                    // Ahora añadimos la nueva tabla al final de la vieja para copiar el formato allí y luego borramos la vieja.
                    // Para esto, añadimos una nueva tabla al final de la actual, al final de la anterior, primero
                    // creamos un range en el final de la anterior que apunte al final del documento
                    Word.Range newWordRange = thisDocument.Range(ref oEnd, ref oEnd);
                    // añadimos la tabla y la guardamos en la variable newWordTable
                    Word.Table newWordTable = objRangeWordTable.Tables.Add(newWordRange // range donde pondremos la tabla
                        , objDataTable.Rows.Count + 1 // número de filas de la nueva tabla, +1 por la cabecera
                        , iNumColumnas // numero de columnas
                        , ref oObjetoNulo, ref oObjetoNulo);

                    ArrayList arrColumnas = new ArrayList(iNumColumnas);
                    // Recuperamos los datos de las columnas de la tabla y formateamos
                    for (int iColumna = 1; iColumna <= iNumColumnas; iColumna++)
                    {
                        Word.Range FormatRange = objWordTable.Cell(1, iColumna).Range;
                        Word.Range FormatRangeNew = newWordTable.Cell(1, iColumna).Range;
                        FormatRangeNew.ParagraphFormat = FormatRange.ParagraphFormat;
                        FormatRangeNew.Font = FormatRange.Font;
                        FormatRangeNew.HighlightColorIndex = FormatRange.HighlightColorIndex;

                        // The header cell of the template names the data column, for example
                        // "##IDCOL_Importe" becomes "Importe". This order of names decides which
                        // value goes into each column.
                        string tmpColumnName = LimpiarEtiquetaColumna(FormatRange.Text);
                        arrColumnas.Add(tmpColumnName);

                        string sColumnName = GetNombreDescriptivoColumna(objDataTable, tmpColumnName);

                        // If there is no descriptive name, the header keeps the raw template text,
                        // including the cell mark.
                        FormatRangeNew.Text = sColumnName != "" ? sColumnName : FormatRange.Text;
                    }

                    // Añadimos una nueva fila si la tabla sólo tiene la cabecera
                    if (objWordTable.Rows.Count < 2)
                    {
                        object oAfter = objWordTable.Rows[1];
                        objWordTable.Rows.Add(ref oAfter);
                    }
                    // Rellenamos la nueva tabla con los datos obtenidos desde el DataSet
                    string sColumna = "";
                    for (int iFila = 0; iFila < objDataTable.Rows.Count; iFila++)
                    {
                        for (int iColumna = 0; iColumna < arrColumnas.Count; iColumna++)
                        {
                            try
                            {
                                // Recuperamos los datos del datatable
                                sColumna = (string)arrColumnas[iColumna];
                                // Los insertamos en la nueva fila:
                                newWordTable.Cell(iFila + 2, iColumna + 1).Range.Text = Convert.ToString(objDataTable.Rows[iFila][sColumna]);
                                // formateamos la nueva celda
                                newWordTable.Cell(iFila + 2, iColumna + 1).Range.ParagraphFormat = objWordTable.Cell(2, iColumna + 1).Range.ParagraphFormat;
                                newWordTable.Cell(iFila + 2, iColumna + 1).Range.Font = objWordTable.Cell(2, iColumna + 1).Range.Font;
                            }
                            catch (Exception)
                            {
                                // Answering No leaves this method. Any remaining tables are not
                                // processed.
                                if (MessageBox.Show("No se pudo sustituir el identificador " + sColumna + " en la fila " + iFila + "\n¿Desea continuar?", "Atención", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
                            }
                        }
                    }
                    // En este punto deberíamos estar teniendo una tabla "limpia" y rellena, a continuación formateamos los bordes de la nueva antes de
                    // borrar la vieja
                    newWordTable.Borders = objWordTable.Borders;
                    // Borramos la tabla vieja
                    objWordTable.Delete();
                    // Actualizamos la cuenta de tablas nuevas (sólo si no me he cargado todas las tablas previamente...
                    iNumTablas = thisDocument.Tables.Count;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }
        private string LimpiarIdentificador(string sEtiqueta)
        {
            string sLimpia = EliminarBlancos(sEtiqueta);
            sLimpia = sLimpia.Replace("#", "");

            int iIndice = sLimpia.IndexOf("_");

            // If there is no underscore, IndexOf gives -1 and nothing is removed. For example,
            // "##IDTBL_Ventas" becomes "Ventas".
            sLimpia = sLimpia.Remove(0, iIndice + 1);

            return sLimpia;
        }
        /// <summary>
        /// Método que trata las columnas del documento que sustituyen identificadores IDCOL_IDCOL_XXXX por los nombres descriptivos correspondients en el XML
        /// </summary>
        /// <param name="objDataTable">tabla a la que hay que recuperar las columnas</param>
        /// <param name="sID">identificador de la columna de la que hay que recuperar el nombre descriptivo</param>
        /// <returns>Nombre descriptivo de la columna con identificador sID</returns>
        private string GetNombreDescriptivoColumna(DataTable objDataTable, string sID)
        {
            try
            {
                string sNombreTabla = objDataTable.TableName;

                // Rows.Find needs a primary key on the "<table>Desc" table, and that key comes
                // from the schema read with XmlReadMode.ReadSchema. If the table is missing, has
                // no key, or the id is not found, an exception lands in the catch.
                DataRow drColumnaReferencia = objDataSetTotal.Tables[sNombreTabla + "Desc"].Rows.Find(sID);

                return Convert.ToString(drColumnaReferencia["NombreDescriptivoCol"]);
            }
            catch (Exception)
            {
                // An empty result makes the caller keep the header text from the original cell.
                return ""; // en caso de error, devolvemos cadena en blanco
            }

        }

        private string EliminarBlancos(string sTexto)
        {
            return sTexto.Trim(new char[] { '\r', '\n', '\t', '\u0007' });
        }
        private string LimpiarEtiquetaTabla(string sEtiqueta)
        {
            string sLimpia = EliminarBlancos(sEtiqueta);

            // "##" is removed before "IDTBL_", so "##IDTBL_Ventas\r" becomes "Ventas".
            sLimpia = sLimpia.Replace("##", "");
            sLimpia = sLimpia.Replace("IDTBL_", "");

            return sLimpia;
        }
        private string LimpiarEtiquetaColumna(string sEtiqueta)
        {
            string sLimpia = EliminarBlancos(sEtiqueta);

            sLimpia = sLimpia.Replace("##", "");
            sLimpia = sLimpia.Replace("IDCOL_", "");

            return sLimpia;
        }
        private void Imprimir()
        {
            // imprimimos tantas copias hayan sido especificadas
            ThisDocument.PrintOut(
                false, // background
                oObjetoNulo, // append
                oObjetoNulo, // range
                oObjetoNulo, // outputFileName
                oObjetoNulo, // from
                oObjetoNulo, // to
                oObjetoNulo, // item
                iNumCopiasImpresas, // copies
                oObjetoNulo, // pages
                oObjetoNulo, // pageType
                oObjetoNulo, // printToFile
                oObjetoNulo, // collate
                oObjetoNulo, // activePrinterMacGX - Mac only
                oObjetoNulo, // manualDuplexPrint - Windows only
                oObjetoNulo, // printZoomColumn - Word 2007 only
                oObjetoNulo, // printZoomRow - Word 2007 only
                oObjetoNulo, // printZoomPaperWidth - Word 2007 only
                oObjetoNulo  // printZoomPaperHeight - Word 2007 only
                );

        }
    } // fin clase
} // fin namespace
