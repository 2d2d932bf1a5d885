/*
 * Lets a user browse, filter, edit, add and delete translated texts stored as regionalization
 * records, and exchange them with XML dictionary files. On load the form checks that at least one
 * language exists and builds one grid column per language. It then fills the grid from string
 * arrays of screen id, key, owner, language and text, merging consecutive arrays that share screen
 * id, key and owner into one grid line. Editing a language cell writes that single record through
 * the core, updating it when it exists and creating it otherwise. The flags bInsertandoLinea and
 * bNuevaLineaPrevia, together with detaching AfterCellUpdate, keep rows added by code from being
 * cancelled or saved as edits. Export writes XML per language from the full record list, and
 * import reads such a file and hands its rows to the core under the chosen owner.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using VelvoRia.Core.SysConfiguration;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace VelvoRia.WinForms.Comunes.Configuraciones
{
    /// <summary>
    /// Form inicial donde visualizan las regionalizaciones ingresadas en el sistema.
    /// Tambien se pueden exportar e importar ficheros de idioma..
    /// </summary>
    public class TraduccionesInitialForm : FormKey, IScreenId
    {
        #region Consteantes
        /// <summary>
        /// Length of each array built in importarDiccionario, in the order language, screen id,
        /// key, owner, text. This differs from the arrays read from the core, which are ordered
        /// screen id, key, owner, language, text.
        /// </summary>
        private const int NRO_CAMPOS_SIS_REGIONALIZACION = 5;  //CAMPOS DE LA TABLA SIS_REGIONALIZACION QUE SE IMPORTARAN
        /// <summary>
        /// Keys of the three fixed grid columns; loadColumns adds the language columns after them,
        /// keyed by language code.
        /// </summary>
        private const string SCREENID = "SCREENID";
        private const string CLAVE = "CLAVE";
        private const string PROPIETARIO = "PROPIETARIO";
        /// <summary>
        /// Owner values used in the owner drop-down, in row locking and by the export and import
        /// buttons; rows from the core are compared with them as exact strings.
        /// </summary>
        private const string PROPIETARIO_USR = "USR";
        private const string PROPIETARIO_ZALVOVEX = "ZALVOVEX";
        /// <summary>
        /// Dictionary names passed to ExportarRegionalizacionForm by the two export buttons.
        /// </summary>
        private const string NOMBRE_DICCIONARIO_XML = "Diccionario.xml";
        private const string NOMBRE_DICCIONARIO_XML_USR = "DiccionarioUsuario.xml";
        /// <summary>
        /// Attribute names of each traduccion element. crearXML writes these three and
        /// importarDiccionario reads the same three, so renaming one stops files written before the
        /// change from importing.
        /// </summary>
        private const string ATTRIB_SCREENID = "pantalla";
        private const string ATTRIB_CLAVE = "clave";
        private const string ATTRIB_TEXTO = "texto";
        #endregion

        #region Atributos
        /// <summary>
        /// Filled lazily by getCoreFactory; every data access in the form goes through that method
        /// rather than this field.
        /// </summary>
        private ICore coreFactory; 		//Factory para apuntar al core de aplicación.
        /// <summary>
        /// Set when insertarLineaGrid adds an empty row. Cleared by cargarGrid, by
        /// eliminarLineasGrid and by the first language cell saved in editarCelda. While it is set,
        /// a further insert is refused with a message.
        /// </summary>
        private bool bNuevaLineaPrevia;  //Indicador de linea insertada pero no ingresada. 
        /// <summary>
        /// Read by BeforeRowInsert: any row insert made while this is false is cancelled. Only
        /// loadRows and insertarLineaGrid raise it around their AddNew calls.
        /// </summary>
        private bool bInsertandoLinea;   //Bandera para CancelEvent cuando se trata de agregar una linea nueva en el WinGrid.
        /// <summary>
        /// Set once in the constructor. It decides whether ZALVOVEX lines can be edited, which
        /// owner a new line gets, and whether the ZALVOVEX dictionary buttons are shown.
        /// </summary>
        private bool bUsrDishm;           //saber si el dominio en el que se ejecuta es dishm
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_filtros;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_datos;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_filtro;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexButton objZalvovexButton_importarZalvovex;
        private WelriTor.ZalvovexButton objZalvovexButton_exportarZalvovex;
        private WelriTor.ZalvovexButton objZalvovexButton_importarUsr;
        private WelriTor.ZalvovexButton objZalvovexButton_exportarUsr;
        /// <summary>
        /// Bound as the grid DataSource in the Load handler; loadRows clears it before each reload.
        /// </summary>
        private DataTable dtTraducciones = new DataTable("Traducciones"); //Datatable a informar el grid.
        /// <summary>
        /// Maps language code to description and is filled by loadColumns. Its keys decide which
        /// columns editarCelda saves, which languages eliminarLineasGrid deletes and which XML
        /// language elements importarDiccionario accepts. Hashtable.Add throws on a duplicate code,
        /// so loadColumns can run only once per form.
        /// </summary>
        private Hashtable idiomasDic=new Hashtable();//Mantener los idiomas registrados en el sistema.
        #endregion

        #region Constructores
        /// <summary>
        /// Pantallas para trabajar con el esquema regionalizable.
        /// </summary>
        public TraduccionesInitialForm() : base()
        {
            InitializeComponent();
            // Translates the form's control texts into the user's language, using the same screen
            // code that setScreenId appends to the title.
            Regionalizar.recorrerControles(this, "0200133", DatosUser.Idioma);
            setScreenId();
            // Being logged in as "dishm" decides whether ZALVOVEX-owned texts can be edited,
            // created or exchanged as files. Otherwise only USR texts can be.
            bUsrDishm = BrariTor.DatosUserGeneral.Nombre == "dishm";
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Returns the single core instance for this form, creating it on first use; later calls
        /// reuse it.
        /// </summary>
        private ICore getCoreFactory()
        {
            if (coreFactory == null)
            {
                coreFactory = CoreFactory.createCore();
            }
            return coreFactory;
        }

        /// <summary>
        /// Inicializar la apariencia del grid de regionalizaciones.
        /// </summary>
        /// <param name="objWinGrid">Grid</param>
        /// <param name="caption">Titulo a mostrar en la parte superior del Grid.</param>
        private void inicializarAparienciaWinGrid(ZalvovexWinGrid objWinGrid, String caption)
        {
            // OutlookGroupBy turns grouping on, but the group-by box is hidden just below.
            objWinGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            objWinGrid.DisplayLayout.GroupByBox.Prompt = "arrastre una columna aquí";
            objWinGrid.DisplayLayout.GroupByBox.Hidden = true;
            objWinGrid.DisplayLayout.Override.RowSizing = RowSizing.Free;
            // TemplateOnBottom shows an add-new row, but BeforeRowInsert cancels any insert made
            // outside loadRows and insertarLineaGrid.
            objWinGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            objWinGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            objWinGrid.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.True;
            objWinGrid.DisplayLayout.UseFixedHeaders = true;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.Color.White;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.Color.White;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = System.Drawing.Color.Blue;
            objWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            objWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            // The caption text is still stored, although the caption bar is turned off just above.
            objWinGrid.Text = caption;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.DodgerBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackColor2 = System.Drawing.Color.AliceBlue;
            objWinGrid.DisplayLayout.Override.HeaderAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            objWinGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Appearance.BackColor2 = System.Drawing.Color.White;
            objWinGrid.DisplayLayout.Appearance.BackGradientStyle = GradientStyle.Vertical;

            objWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Infragistics.Win.Alpha.Opaque;

            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            objWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Infragistics.Win.Alpha.Opaque;

            objWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(239, 251, 252);

            objWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            objWinGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            // Attaches the right-click menu whose only entry exports the grid to Excel.
            objWinGrid.ContextMenuStrip = (crearContextMenuGrid());
        }

        /// <summary>
        /// Cargar el combo de Screen ids.
        /// </summary>
        private ValueList CargarComboScreenId()
        {
            // The drop-down starts with a todas entry, which insertarLineaGrid uses as the default
            // screen. Each pair from ScreenId then adds its first element as the value and its
            // second as the display text.
            ValueList vlscreenid = new ValueList();
            String[][] lista = (new ScreenId()).getListaScreenId();
            vlscreenid.ValueListItems.Add("todas", "todas");
            foreach (String[] scr in lista)
            {
                vlscreenid.ValueListItems.Add(scr[0], scr[1]);
            }
            return vlscreenid;
        }

        /// <summary>
        /// Cargar el combo de propietarios.
        /// </summary>
        private ValueList CargarComboRegionalizacionPropietario()
        {
            // Only the two known owners can be picked, and new lines allow the owner cell to be
            // edited only when bUsrDishm is set.
            ValueList vlpropietario = new ValueList();
            vlpropietario.ValueListItems.Add(PROPIETARIO_ZALVOVEX, PROPIETARIO_ZALVOVEX);
            vlpropietario.ValueListItems.Add(PROPIETARIO_USR, PROPIETARIO_USR);
            return vlpropietario;
        }

        /// <summary>
        /// Cargar las columnas del grid de regionalizaciones.
        /// </summary>
        private void loadColumns()
        {
            // The fixed columns come first. Each language then becomes a column keyed by its code,
            // and loadRows and editarCelda address cells by that key.
            objZalvovexWinGrid.addColumn(SCREENID, "ScreenId", HAlign.Left, "c", 80);
            objZalvovexWinGrid.addColumn(PROPIETARIO, "Propietario", HAlign.Left, "c", 100);
            objZalvovexWinGrid.addColumn(CLAVE, "Clave", HAlign.Left, "c", 200);
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[SCREENID].Style = ColumnStyle.DropDownList;
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[SCREENID].ValueList = CargarComboScreenId();
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[PROPIETARIO].Style = ColumnStyle.DropDownList;
            objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[PROPIETARIO].ValueList = CargarComboRegionalizacionPropietario();
            // Each entry is a code and description pair: the code becomes the column key and goes
            // into idiomasDic with its description.
            String[][] idiomas = getCoreFactory().getListaLenguajes();
            foreach (String[] lang in idiomas)
            {
                objZalvovexWinGrid.addColumn(lang[0], lang[1], HAlign.Left, "c",200);
                idiomasDic.Add(lang[0], lang[1]);
            }
            // Runs the same translation pass on the grid now that all of its columns exist.
            Regionalizar.recorrerControles(objZalvovexWinGrid, "0200133", DatosUser.Idioma);
        }

        /// <summary>
        /// Actualizamos el grid de regionalizaciones.
        /// </summary>
        private void loadRows(ZalvovexWinGrid objWinGrid, String[][] rows)
        {
            // Expects the rows ordered so that every language of one screen id, key and owner is
            // adjacent. For example, (A,k1,USR,ES,x), (A,k1,USR,EN,y), (A,k2,USR,ES,z) produce two
            // lines, the first with ES=x and EN=y and the second with ES=z. If the same key is not
            // adjacent, it appears on several lines.
            try
            {    
                // Lets the AddNew calls below pass BeforeRowInsert. The handler is detached so
                // that filling cells is not sent to editarCelda as user edits.
                bInsertandoLinea = true;              
                objZalvovexWinGrid.AfterCellUpdate -= objZalvovexWinGrid_AfterCellUpdate;
                this.Cursor = Cursors.WaitCursor;
                // Borrar el grid
                dtTraducciones.Clear();
                objWinGrid.BeginUpdate();
                int i = 0;
                // Deletes from the last row to the first so that removing a row does not shift the
                // indexes still to visit; false skips the confirmation prompt.
                for (int j = objWinGrid.DisplayLayout.Rows.Count - 1; j >= 0; j--)
                {
                    objWinGrid.DisplayLayout.Rows[j].Delete(false);
                }
                // Insertar filas en la grid
                while (i < rows.Length)
                {
                    String[] row = rows[i];
                    UltraGridRow linea = objZalvovexWinGrid.DisplayLayout.Bands[0].AddNew();
                    String screenid = row[0];
                    String clave = row[1];
                    String propietario = row[2];
                    //Carga los datos fijos de la tabla(Screenid, Clave y propietario.)
                    linea.Cells[SCREENID].Value = screenid;
                    linea.Cells[CLAVE].Value = clave;
                    linea.Cells[PROPIETARIO].Value = propietario;
                    //Carga los datos dinamicos(traducción de los idiomas por columna.
                    String idioma = row[3];
                    String texto = row[4];
                    // The language code read from the row has to match a column key created by
                    // loadColumns.
                    linea.Cells[idioma].Value = texto;
                    //Hasta que la clave de la traducción no cambie
                    //Toma los idiomas adicionales que tenga para cargar en las columnas de sus idiomas.
                    int j = 1;
                    // Takes the following rows while screen id, key and owner stay the same. j
                    // ends as the number of rows merged into this line, so i + j below jumps to
                    // the next group.
                    while ((i + j < rows.Length) && rows[i + j][0] == screenid && rows[i + j][1] == clave && rows[i + j][2] == propietario)
                    {
                        idioma = rows[i + j][3];
                        texto = rows[i + j][4];
                        linea.Cells[idioma].Value = texto;
                        j++;
                    }
                    //Desactivamos lineas
                    linea.Cells[SCREENID].Activation = Activation.NoEdit;
                    linea.Cells[CLAVE].Activation = Activation.NoEdit;
                    linea.Cells[PROPIETARIO].Activation = Activation.NoEdit;
                    i = i + j;
                    // Loaded ZALVOVEX lines are read-only unless bUsrDishm is set. USR lines keep
                    // their language cells editable, while their key cells are always locked.
                    if (!bUsrDishm && propietario.Equals(PROPIETARIO_ZALVOVEX))
                    {
                        linea.Activation = Activation.NoEdit;
                    }                    
                }
                objWinGrid.EndUpdate();
                this.Cursor = Cursors.Default;                
                bInsertandoLinea = false;
                // The handler is attached again here on the normal path, and in the catch below
                // when an exception is thrown.
                objZalvovexWinGrid.AfterCellUpdate += new CellEventHandler(objZalvovexWinGrid_AfterCellUpdate);
            }
            catch (Exception exp)
            {
                // Restores the same state as the normal path, then shows the error. Lines added
                // before the failure stay in the grid.
                bInsertandoLinea = false;
                objWinGrid.EndUpdate();
                this.Cursor = Cursors.Default;
                objZalvovexWinGrid.AfterCellUpdate += new CellEventHandler(objZalvovexWinGrid_AfterCellUpdate);
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }

        /// <summary>
        /// Actualizar el grid principal del form.
        /// </summary>
        private void cargarGrid()
        {
            // Passes the filter text and 0, while the exports call the same method with an empty
            // string and -1.
            try{
                //Caso cargar Grid resetear el flag.
                bNuevaLineaPrevia = false;
                //Obtener informacion con el filtro indicado.
                String[][] regs = getCoreFactory().getRegionalizacionByDesc(objZalvovexTextEditor_filtro.Text, 0);
                //Cargar los datos en el grid.
                loadRows(objZalvovexWinGrid,regs);
            }
            catch (Exception exp)
            {
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }

        /// <summary>
        /// Insertar una linea en el grid.
        /// </summary>
        private void insertarLineaGrid()
        {    
            // The flag is raised so BeforeRowInsert lets the AddNew through, and it is lowered
            // again on every path, including the catch.
            try
            {
                bInsertandoLinea = true;
                //Si tiene una linea insertada previamente y esta no ingresada, solicita ingresar nombre primero.
                if (bNuevaLineaPrevia)
                {
                    ZalvovexMessageBox.Show("Insertó una nueva linea previamente\ny dicha linea no tiene ninguna traducción.\nIngrese al menos una traducción", "Información",ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Information);
                    // Index 2 follows the order used in loadColumns, where the key column is added
                    // third. Focus returns to the key of the active row.
                    objZalvovexWinGrid.ActiveRow.Cells[2].Activate();
                    objZalvovexWinGrid.PerformAction(UltraGridAction.EnterEditMode);
                }
                else{
                    // Detached so that setting the default screen id and owner below does not
                    // reach editarCelda.
                    objZalvovexWinGrid.AfterCellUpdate -= new CellEventHandler(objZalvovexWinGrid_AfterCellUpdate);
                    bNuevaLineaPrevia = true;
                    UltraGridRow linea = objZalvovexWinGrid.DisplayLayout.Bands[0].AddNew();
                    //Bloquear columnas de Claves y screenid
                    linea.Cells[SCREENID].Activation = Activation.AllowEdit;
                    // Only with bUsrDishm can the owner be changed; every other user creates USR
                    // lines.
                    linea.Cells[PROPIETARIO].Activation = (!bUsrDishm) ? Activation.NoEdit : Activation.AllowEdit;
                    linea.Cells[CLAVE].Activation = Activation.AllowEdit;
                    linea.Cells[SCREENID].Value = "todas";
                    // New lines default to screen "todas", owned by ZALVOVEX for bUsrDishm and by
                    // USR for everyone else.
                    linea.Cells[PROPIETARIO].Value = (bUsrDishm) ? PROPIETARIO_ZALVOVEX : PROPIETARIO_USR;
                    // Focus goes to the key, the only fixed field given no default.
                    linea.Cells[CLAVE].Activate();
                    objZalvovexWinGrid.PerformAction(UltraGridAction.EnterEditMode);
                    objZalvovexWinGrid.AfterCellUpdate += new CellEventHandler(objZalvovexWinGrid_AfterCellUpdate);
                }
                bInsertandoLinea = false;
            }
            catch (Exception exp)
            {
                bInsertandoLinea = false;
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }

        /// <summary>
        /// Eliminar linea(s) desde el grid, si es nueva(claves vacias y vacios de idiomas) es eliminada en el grid, sino 
        /// es eliminada de la base de datos.
        /// </summary>
        private void eliminarLineasGrid()
        {
            try
            {
                //Caso eliminar resetear el flag.
                bNuevaLineaPrevia = false;
                //Validar que se encuentra seleccionado uno o muchos registros, para eliminarlos.
                if (objZalvovexWinGrid.Selected.Rows.Count == 0)
                    ZalvovexMessageBox.Show("Seleccione un registro!", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                else
                {
                    // For each selected row that has a key, each language code known to the grid
                    // is checked and deleted as a separate record under that row's screen id,
                    // owner and key.
                    foreach (UltraGridRow row in objZalvovexWinGrid.Selected.Rows.All)
                    {
                        // A row whose key cell is null touches no records and is only removed by
                        // DeleteSelectedRows below.
                        if (row.Cells[CLAVE].Value != null)
                        {
                            String screenid = row.Cells[SCREENID].Value.ToString();
                            String clave = row.Cells[CLAVE].Value.ToString();
                            String propietario = row.Cells[PROPIETARIO].Value.ToString();
                            foreach (String idioma in idiomasDic.Keys)
                            {
                                if (getCoreFactory().existsRegionalizacion(idioma, screenid, propietario, clave))
                                {
                                    getCoreFactory().deleteRegionalizacion(idioma, screenid, propietario, clave);
                                }
                            }
                            //Le indicamos que elimine tambien del recordset de la grilla
                            row.Delete(false);
                        }
                    }
                    //Remover linea de la grilla.
                    objZalvovexWinGrid.DeleteSelectedRows(false);
                } 
            }
            catch (Exception exp)
            {
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }

        /// <summary>
        /// Al editar una celda del grid, realizar inserción o update a la entidad SYS_Regionalizaciones.
        /// </summary>
        /// <param name="celda">Celda a trabajar.</param>
        private void editarCelda(UltraGridCell celda)
        {
            // Saves only when screen id, key and owner all hold values and the edited column is a
            // language. Edits to the fixed columns are not stored until a language cell on that
            // line is edited.
            try
            {
                //Nuevo registro
                if ((celda.Row.Cells[SCREENID].Value != DBNull.Value)
                    && (celda.Row.Cells[CLAVE].Value != DBNull.Value) && (celda.Row.Cells[CLAVE].Value != null) 
                    && (celda.Row.Cells[PROPIETARIO].Value != DBNull.Value))
                {
                    String screenid = celda.Row.Cells[SCREENID].Value.ToString();
                    String clave = celda.Row.Cells[CLAVE].Value.ToString();
                    String propietario = celda.Row.Cells[PROPIETARIO].Value.ToString();

                    if (idiomasDic.Contains(celda.Column.Key))
                    {
                        String nColumna = celda.Column.Key;

                        //Verificar si existe ese registro con el PK propuesto.
                        Regionalizacion erregion;
                        // Each language of a line is its own record keyed by language, screen id,
                        // owner and key. Editing the EN cell therefore updates or creates only the
                        // EN record.
                        if ((getCoreFactory().existsRegionalizacion(nColumna, screenid, propietario, clave)))
                        {
                            erregion = getCoreFactory().readRegionalizacion(nColumna, screenid, propietario, clave);                            
                            //Actualizar el nuevo texto al registro.
                            erregion.Texto = celda.Value.ToString();
                            getCoreFactory().updateRegionalizacion(erregion);
                        }
                        else{
                            erregion = getCoreFactory().createRegionalizacion();
                            erregion.Idioma = nColumna;
                            erregion.ScreenId = screenid;
                            erregion.Clave = clave;
                            erregion.Propietario = propietario;
                            erregion.Texto = celda.Value.ToString();

                            getCoreFactory().writeRegionalizacion(erregion);
                        }
                        //Desactivamos lineas de tecnicos..
                        celda.Row.Cells[SCREENID].Activation = Activation.NoEdit;
                        celda.Row.Cells[CLAVE].Activation = Activation.NoEdit;
                        celda.Row.Cells[PROPIETARIO].Activation = Activation.NoEdit;
                        bNuevaLineaPrevia = false;
                    }
                }
            }
            catch (Exception exp)
            {
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }

        /// <summary>
        /// Crear xml según la lista de los idiomas existentes en la lista de regionalizaciones.
        /// </summary>
        /// <param name="regionalizaciones">Lista de regionalizaciones.</param>
        /// <param name="sidioma">idioma a generar.</param> 
        /// <param name="sruta">ruta donde se quiere generar el xml indicado.</param>
        /// <param name="snombre">Nombre del diccionario.</param>
        /// <param name="spropietario">Propietario del diccionario.</param>
        private void crearXML(String[][] regionalizaciones, String sidioma, String sruta,String snombre,String spropietario)
        {
            String sIdioma = sidioma;
            String sPropietario = spropietario;
            // Maps a language code to its element under the root. Only the requested language is
            // added, so it holds at most one entry per call.
            Hashtable nodiodiomas = new Hashtable();
            //creamos un nuevo documento XML
            XmlDocument documento = new XmlDocument();
            XmlDeclaration xmldecl = documento.CreateXmlDeclaration("1.0", "utf-8", "");
            documento.InsertBefore(xmldecl, documento.DocumentElement);
            //Creamos el nodo diccionario y lo agregamos al documento
            XmlNode raiz = documento.CreateElement("diccionario");
            documento.AppendChild(raiz);

            foreach (String[] item in regionalizaciones)
            {
                // Input arrays are screen id, key, owner, language, text. A traduccion element is
                // built for every row of the owner but attached only when the language matches.
                // For example, a USR export for ES of (A,k1,USR,ES,x) yields diccionario, then ES,
                // then traduccion with pantalla A, clave k1, texto x.
                if (item[2] == sPropietario)
                {
                    XmlElement traduccion = documento.CreateElement("", "traduccion", "");
                    traduccion.Attributes.Append(documento.CreateAttribute(ATTRIB_SCREENID));
                    traduccion.Attributes.Append(documento.CreateAttribute(ATTRIB_CLAVE));
                    traduccion.Attributes.Append(documento.CreateAttribute(ATTRIB_TEXTO));
                    traduccion.Attributes[ATTRIB_SCREENID].InnerText = item[0];
                    traduccion.Attributes[ATTRIB_CLAVE].InnerText = item[1];
                    traduccion.Attributes[ATTRIB_TEXTO].InnerText = item[4];
                    if (item[3] == sIdioma)
                    {
                        if (!nodiodiomas.Contains(item[3]))
                        {
                            // The language code becomes the element name, so it has to be a valid
                            // XML name; importarDiccionario reads it back through LocalName.
                            XmlElement idioma = documento.CreateElement("", item[3], "");
                            raiz.AppendChild(idioma);
                            nodiodiomas.Add(item[3], idioma);
                            idioma.AppendChild(traduccion);
                        }
                        else
                        {
                            ((XmlElement)nodiodiomas[item[3]]).AppendChild(traduccion);
                        }
                    }
                }
            }
            // When no row matches, the file holds only the declaration and an empty diccionario
            // root.
            documento.Save(sruta);
        }

        /// <summary>
        /// Exportar el diccionario activo actual a xml;
        /// </summary>
        /// <param name="nombre">Nombre del fichero a exportar.</param>
        /// <param name="propietario">Propietario del diccionario</param>
        private void exportarDiccionario(String nombre,String propietario)
        {
            try
            {
                String spath = String.Empty;
                String sIdioma = String.Empty;
                String nombrearchivo = String.Empty;
                using (ExportarRegionalizacionForm ef = new ExportarRegionalizacionForm(nombre))
                {
                    if (ef.ShowDialog().Equals(DialogResult.OK))
                    {
                        spath = ef.getPath();
                        sIdioma = ef.getCodigoIdioma();
                       
                        // Reads every record once, then builds each file from this list.
                        String[][] regionalizaciones = getCoreFactory().getRegionalizacionByDesc(String.Empty, -1);
                        if (sIdioma.Equals("Todos"))
                        {
                            BusinessContainer<Idioma> idiomas = getCoreFactory().readIdioma("",-1);
                            foreach (Idioma idi in idiomas)
                            {
                                nombrearchivo = String.Empty;
                                // Adds a backslash only when the folder does not already end in
                                // one. For example, C:\dic with code ES gives C:\dic\es.xml, and
                                // C:\dic\ gives the same name.
                                if (spath.LastIndexOf("\\") != (spath.Length - 1))
                                {
                                    nombrearchivo = spath + "\\" + idi.Codigo.ToLower() + ".xml";
                                }
                                else
                                {
                                    nombrearchivo = spath + idi.Codigo.ToLower() + ".xml";
                                }
                                crearXML(regionalizaciones, idi.Codigo, nombrearchivo, nombre, propietario);
                            }
                        }
                        else
                        {
                            crearXML(regionalizaciones, sIdioma, spath,nombre,propietario);
                        }
                        ZalvovexMessageBox.Show("Diccionario exportado con exito.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                }
            }
            catch (Exception exp)
            {
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }

        /// <summary>
        /// Importar un diccionario xml a la base de datos.
        /// </summary>
        /// <param name="propietario">Propietario del diccionario.</param>
        private void importarDiccionario(String propietario)
        {
            try
            {
                Stream fs = null;
                ArrayList registros = new ArrayList();
                XmlDocument xmldoc = new XmlDocument();


                // Find and open a text file using stream reader.
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
                    openFileDialog.Title = "Busqueda de diccionario";
                    openFileDialog.InitialDirectory = @"C:\";
                    // Invokes the dialog  
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The file is expected in the shape crearXML writes: a root with one child
                        // per language code, each holding traduccion elements with pantalla, clave
                        // and texto attributes.
                        if ((fs = openFileDialog.OpenFile()) != null)
                        {
                            XmlTextReader xtr = new XmlTextReader(fs);
                            // A file containing a DTD makes Load throw, and the import stops in
                            // the catch.
                            xtr.DtdProcessing = DtdProcessing.Prohibit;
                            xmldoc.Load(xtr);
                            XmlElement root = xmldoc.DocumentElement;
                            foreach (XmlNode idi in root.ChildNodes)
                            {
                                String idioma = idi.LocalName;
                                // Language elements with no matching grid column are skipped. A
                                // traduccion missing any of the three attributes gets null from
                                // Attributes, so reading InnerText throws and the whole import
                                // stops before the core is called.
                                if (idiomasDic.Contains(idioma))
                                {
                                    foreach (XmlNode traduccion in idi.ChildNodes)
                                    {
                                        String[] registro = new String[NRO_CAMPOS_SIS_REGIONALIZACION];
                                        registro[0] = idioma;
                                        registro[1] = traduccion.Attributes[ATTRIB_SCREENID].InnerText;
                                        registro[2] = traduccion.Attributes[ATTRIB_CLAVE].InnerText;
                                        // The owner comes from the button that was pressed, not
                                        // from the file, so the same file can be imported as
                                        // ZALVOVEX or as USR.
                                        registro[3] = propietario;
                                        registro[4] = traduccion.Attributes[ATTRIB_TEXTO].InnerText;
                                        registros.Add(registro);
                                    }
                                }
                            }
                            fs.Close();
                        }
                        // All collected rows go to the core in one call with the owner, and the
                        // grid is then reloaded with the current filter.
                        String[][] traducciones = (String[][])registros.ToArray(typeof(String[]));
                        getCoreFactory().importarRegionalizacion(traducciones,propietario);
                        cargarGrid();
                        ZalvovexMessageBox.Show("Importación de diccionario exitosa.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                }
            }
            catch (Exception exp)
            {
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }

        /// <summary>
        /// Creamos un menú para cargarlo en la propiedad ContextMenuStrip del grid de resultados.
        /// </summary>
        /// <returns>Menú para cargar en el ContextMenuStrip de el grid de resultados.</returns>
        private ContextMenuStrip crearContextMenuGrid()
        {
            // The menu has a single item, which calls exportar.
            ContextMenuStrip ctm = new ContextMenuStrip
            {
                Items = {{"Exportar a Excel", IxraRex.Imagenes.GetBotonExcel(), new EventHandler(exportar)}}
            }; 
            return ctm;
        }

        /// <summary>
        /// Exporta el grid a excel
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs.</param>
        private void exportar(object sender, EventArgs e)
        {
            try
            {
                UltraGridExcelExporter excelexp = new UltraGridExcelExporter();
                SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
                SaveFileDialog1.Filter = "Ficheros de texto (xls)|*.xls";
                DialogResult dr = SaveFileDialog1.ShowDialog();
                // A cancelled dialog or a blank name does nothing. After a successful export the
                // file is opened through the shell with its associated program.
                if (dr == DialogResult.OK && SaveFileDialog1.FileName.Trim() != String.Empty)
                {
                    excelexp.Export(objZalvovexWinGrid, SaveFileDialog1.FileName);
                    excelexp.Dispose();
                    System.Diagnostics.Process.Start(SaveFileDialog1.FileName);
                }
            }
            catch (Exception exp)
            {
                Zalvovex.WinForms.Util.FormException f = new Zalvovex.WinForms.Util.FormException(exp);
                f.Show();
            }
        }
        #endregion

        #region Eventos del formulario
        private void TraduccionesInitialForm_Load(object sender, System.EventArgs e)
        {
            // At least one language is required: with none, a message is shown and the form is
            // closed.
            BusinessContainer<Idioma> bnidioma= getCoreFactory().readIdioma(String.Empty, -1);
            if (bnidioma.getSize() < 1)
            {
                ZalvovexMessageBox.Show("Para trabajar con este modulo, es necesario\nal menos insertar una definición de idioma en el sistema.\nEjecute primero Modulo Comunes -> Configuraciones -> Idioma.", "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                this.Close();
            }
            // The ZALVOVEX dictionary buttons start hidden in the designer and are shown only when
            // bUsrDishm is set.
            if (bUsrDishm)
            {
                objZalvovexButton_exportarZalvovex.Visible = true;
                objZalvovexButton_importarZalvovex.Visible = true;
            }
            // Order matters here: appearance, then the DataTable binding, then columns, then rows,
            // because loadRows addresses cells by the column keys that loadColumns creates.
            inicializarAparienciaWinGrid(objZalvovexWinGrid, "Traducciones");
            //el dataotable de la grilla.
            objZalvovexWinGrid.DataSource = dtTraducciones;
            loadColumns();
            cargarGrid();
        }

        private void objZalvovexButton_refrescar_Click(object sender, System.EventArgs e)
        {
            cargarGrid();
        }

        private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
        {
            insertarLineaGrid();
        }

        private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
        {
            this.Escape();
        }
      
        private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
        {
            eliminarLineasGrid();
        }

        /// <summary>
        /// Check del grid antes de actualizar una celda.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Parametros.</param>
        private void objZalvovexWinGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        { 
            
        }

        /// <summary>
        /// Eventor luego de cambiar alguna celda en el grid, sirve para actualizar o insertar los registros en baase de datos hacia la entidad
        /// de regionalizaciones.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments.</param>
        private void objZalvovexWinGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            //Comprobando que se ha tenido una modificación insertado o updateado.
            if (e.Cell != null)
                editarCelda(e.Cell);
        }

        /// <summary>
        /// Turns off the grid's own delete confirmation for deletes made by code and by the user.
        /// </summary>
        private void objZalvovexWinGrid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }
        #endregion

        #region "ExportarImportarRegionalización"
        /// <summary>
        /// The ZALVOVEX pair of buttons is visible only with bUsrDishm, while the USR pair is
        /// always shown.
        /// </summary>
        private void objZalvovexButton_exportarZalvovex_Click(object sender, EventArgs e)
        {
            exportarDiccionario(NOMBRE_DICCIONARIO_XML,PROPIETARIO_ZALVOVEX);
        }

        private void objZalvovexButton_importar_Click(object sender, EventArgs e)
        {
            importarDiccionario(PROPIETARIO_ZALVOVEX);
        }

        private void objZalvovexButton_exportarUsr_Click(object sender, EventArgs e)
        {
            exportarDiccionario(NOMBRE_DICCIONARIO_XML_USR,PROPIETARIO_USR);
        }

        private void objZalvovexButton_importarUsr_Click(object sender, EventArgs e)
        {
            importarDiccionario(PROPIETARIO_USR);
        }
        #endregion

        #region "Eventos"
        /// <summary>
        /// Evento que verifica el cancelar la opción de insertar filas en el grid de manera manual.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments</param>
        private void objZalvovexWinGrid_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
            // Cancels every insert made outside the flagged sections of loadRows and
            // insertarLineaGrid, including typing into the add-new template row.
            if (!bInsertandoLinea)
                e.Cancel = true;
        }
        #endregion

        #region "EventosTeclas"
        protected override bool F2()
        {
            return true;
        }

        /// <summary>
        /// F3, F5 and F11 do the same as the Insertar, Refrescar and Eliminar buttons, and F2 above
        /// returns true without acting.
        /// </summary>
        protected override bool F3()
        {
            insertarLineaGrid();
            return true;
        }

        protected override bool F5()
        {
            cargarGrid();
            return true;
        }

        protected override bool F11()
        {
            eliminarLineasGrid();
            return true;
        }
        #endregion

        #region "Interface IScrenId"
        /// <summary>
        /// Builds the screen id from its group and code and appends its string form to the title.
        /// The constructor calls it once, after translation.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("02","0200133");
            this.Text += screenId;
        }
        #endregion

        #region Clean up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
	        // Disposes the designer components only when disposing is true, then lets the base
	        // form release the rest.
	        if (disposing)
            {
		        if(components != null)
                {
			        components.Dispose();
		        }
	        }
	        base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Both ZALVOVEX dictionary buttons start hidden, and the grid's four
        /// event handlers are wired here, including the AfterCellUpdate handler that loadRows and
        /// insertarLineaGrid detach and attach again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraduccionesInitialForm));
            this.objZalvovexGroupBox_filtros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_filtro = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBox_datos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_exportarUsr = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_importarUsr = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_importarZalvovex = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_exportarZalvovex = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBox_filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_filtro)).BeginInit();
            this.objZalvovexGroupBox_datos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBox_filtros
            // 
            this.objZalvovexGroupBox_filtros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_filtros.Clave = false;
            this.objZalvovexGroupBox_filtros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_filtros.Controls.Add(this.objZalvovexButtonSalir);
            this.objZalvovexGroupBox_filtros.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexGroupBox_filtros.Controls.Add(this.objZalvovexTextEditor_filtro);
            this.objZalvovexGroupBox_filtros.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBox_filtros.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexGroupBox_filtros.ModificableDiseño = true;
            this.objZalvovexGroupBox_filtros.ModificableHabilitado = true;
            this.objZalvovexGroupBox_filtros.ModificableVisible = true;
            this.objZalvovexGroupBox_filtros.Name = "objZalvovexGroupBox_filtros";
            this.objZalvovexGroupBox_filtros.ZalvovexVisible = true;
            this.objZalvovexGroupBox_filtros.Size = new System.Drawing.Size(798, 57);
            this.objZalvovexGroupBox_filtros.SoloLectura = false;
            this.objZalvovexGroupBox_filtros.TabIndex = 0;
            this.objZalvovexGroupBox_filtros.TabStop = false;
            this.objZalvovexGroupBox_filtros.Text = "Acciones";
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(669, 19);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 5;
            this.objZalvovexButtonSalir.Text = "Salir [Esc]";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(476, 19);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 1;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButton_refrescar_Click);
            // 
            // objZalvovexTextEditor_filtro
            // 
            this.objZalvovexTextEditor_filtro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditor_filtro.Clave = false;
            this.objZalvovexTextEditor_filtro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_filtro.Location = new System.Drawing.Point(50, 19);
            this.objZalvovexTextEditor_filtro.ModificableDiseño = true;
            this.objZalvovexTextEditor_filtro.ModificableHabilitado = true;
            this.objZalvovexTextEditor_filtro.ModificableVisible = true;
            this.objZalvovexTextEditor_filtro.Name = "objZalvovexTextEditor_filtro";
            this.objZalvovexTextEditor_filtro.ZalvovexVisible = true;
            this.objZalvovexTextEditor_filtro.Size = new System.Drawing.Size(420, 21);
            this.objZalvovexTextEditor_filtro.SoloLectura = false;
            this.objZalvovexTextEditor_filtro.TabIndex = 0;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(18, 24);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(33, 15);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 6;
            this.zalvovexLabel1.Text = "Filtro";
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(669, 19);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 3;
            this.objZalvovexButtonEliminar.Text = "Eliminar[F11]";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(549, 19);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 2;
            this.objZalvovexButtonNuevaLinea.Text = "Insertar [F3]";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexGroupBox_datos
            // 
            this.objZalvovexGroupBox_datos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_datos.Clave = false;
            this.objZalvovexGroupBox_datos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_datos.Controls.Add(this.objZalvovexWinGrid);
            this.objZalvovexGroupBox_datos.Location = new System.Drawing.Point(12, 75);
            this.objZalvovexGroupBox_datos.ModificableDiseño = true;
            this.objZalvovexGroupBox_datos.ModificableHabilitado = true;
            this.objZalvovexGroupBox_datos.ModificableVisible = true;
            this.objZalvovexGroupBox_datos.Name = "objZalvovexGroupBox_datos";
            this.objZalvovexGroupBox_datos.ZalvovexVisible = true;
            this.objZalvovexGroupBox_datos.Size = new System.Drawing.Size(798, 344);
            this.objZalvovexGroupBox_datos.SoloLectura = false;
            this.objZalvovexGroupBox_datos.TabIndex = 1;
            this.objZalvovexGroupBox_datos.TabStop = false;
            this.objZalvovexGroupBox_datos.Text = "Traducciones";
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(792, 325);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 0;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.objZalvovexWinGrid_BeforeRowInsert);
            this.objZalvovexWinGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.objZalvovexWinGrid_BeforeCellUpdate);
            this.objZalvovexWinGrid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGrid_BeforeRowsDeleted);
            this.objZalvovexWinGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_AfterCellUpdate);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButton_exportarUsr);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButton_importarUsr);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButton_importarZalvovex);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButton_exportarZalvovex);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonEliminar);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 425);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(798, 58);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Acciones";
            // 
            // objZalvovexButton_exportarUsr
            // 
            this.objZalvovexButton_exportarUsr.Clave = false;
            this.objZalvovexButton_exportarUsr.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_exportarUsr.Location = new System.Drawing.Point(18, 19);
            this.objZalvovexButton_exportarUsr.ModificableDiseño = true;
            this.objZalvovexButton_exportarUsr.ModificableHabilitado = true;
            this.objZalvovexButton_exportarUsr.ModificableVisible = true;
            this.objZalvovexButton_exportarUsr.Name = "objZalvovexButton_exportarUsr";
            this.objZalvovexButton_exportarUsr.ZalvovexVisible = true;
            this.objZalvovexButton_exportarUsr.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButton_exportarUsr.SoloLectura = false;
            this.objZalvovexButton_exportarUsr.TabIndex = 7;
            this.objZalvovexButton_exportarUsr.Text = "Exportar Idioma";
            this.objZalvovexButton_exportarUsr.Click += new System.EventHandler(this.objZalvovexButton_exportarUsr_Click);
            // 
            // objZalvovexButton_importarUsr
            // 
            this.objZalvovexButton_importarUsr.Clave = false;
            this.objZalvovexButton_importarUsr.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_importarUsr.Location = new System.Drawing.Point(125, 19);
            this.objZalvovexButton_importarUsr.ModificableDiseño = true;
            this.objZalvovexButton_importarUsr.ModificableHabilitado = true;
            this.objZalvovexButton_importarUsr.ModificableVisible = true;
            this.objZalvovexButton_importarUsr.Name = "objZalvovexButton_importarUsr";
            this.objZalvovexButton_importarUsr.ZalvovexVisible = true;
            this.objZalvovexButton_importarUsr.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButton_importarUsr.SoloLectura = false;
            this.objZalvovexButton_importarUsr.TabIndex = 6;
            this.objZalvovexButton_importarUsr.Text = "Importar Idioma";
            this.objZalvovexButton_importarUsr.Click += new System.EventHandler(this.objZalvovexButton_importarUsr_Click);
            // 
            // objZalvovexButton_importarZalvovex
            // 
            this.objZalvovexButton_importarZalvovex.Clave = false;
            this.objZalvovexButton_importarZalvovex.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_importarZalvovex.Location = new System.Drawing.Point(366, 19);
            this.objZalvovexButton_importarZalvovex.ModificableDiseño = true;
            this.objZalvovexButton_importarZalvovex.ModificableHabilitado = true;
            this.objZalvovexButton_importarZalvovex.ModificableVisible = true;
            this.objZalvovexButton_importarZalvovex.Name = "objZalvovexButton_importarZalvovex";
            this.objZalvovexButton_importarZalvovex.ZalvovexVisible = true;
            this.objZalvovexButton_importarZalvovex.Size = new System.Drawing.Size(134, 23);
            this.objZalvovexButton_importarZalvovex.SoloLectura = false;
            this.objZalvovexButton_importarZalvovex.TabIndex = 5;
            this.objZalvovexButton_importarZalvovex.Text = "Importar Maestro Zalvovex";
            this.objZalvovexButton_importarZalvovex.Visible = false;
            this.objZalvovexButton_importarZalvovex.Click += new System.EventHandler(this.objZalvovexButton_importar_Click);
            // 
            // objZalvovexButton_exportarZalvovex
            // 
            this.objZalvovexButton_exportarZalvovex.Clave = false;
            this.objZalvovexButton_exportarZalvovex.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_exportarZalvovex.Location = new System.Drawing.Point(231, 19);
            this.objZalvovexButton_exportarZalvovex.ModificableDiseño = true;
            this.objZalvovexButton_exportarZalvovex.ModificableHabilitado = true;
            this.objZalvovexButton_exportarZalvovex.ModificableVisible = true;
            this.objZalvovexButton_exportarZalvovex.Name = "objZalvovexButton_exportarZalvovex";
            this.objZalvovexButton_exportarZalvovex.ZalvovexVisible = true;
            this.objZalvovexButton_exportarZalvovex.Size = new System.Drawing.Size(129, 23);
            this.objZalvovexButton_exportarZalvovex.SoloLectura = false;
            this.objZalvovexButton_exportarZalvovex.TabIndex = 4;
            this.objZalvovexButton_exportarZalvovex.Text = "Exportar Maestro Zalvovex";
            this.objZalvovexButton_exportarZalvovex.Visible = false;
            this.objZalvovexButton_exportarZalvovex.Click += new System.EventHandler(this.objZalvovexButton_exportarZalvovex_Click);
            // 
            // TraduccionesInitialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 495);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBox_datos);
            this.Controls.Add(this.objZalvovexGroupBox_filtros);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TraduccionesInitialForm";
            this.Text = "Regionalización";
            this.Load += new System.EventHandler(this.TraduccionesInitialForm_Load);
            this.objZalvovexGroupBox_filtros.ResumeLayout(false);
            this.objZalvovexGroupBox_filtros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_filtro)).EndInit();
            this.objZalvovexGroupBox_datos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
