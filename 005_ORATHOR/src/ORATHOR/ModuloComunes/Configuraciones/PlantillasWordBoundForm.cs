/*
 * A two-level editor for Word template records. The groups grid is filled from the core when the
 * form opens. Double-clicking a group loads that group's templates into a second grid, shown in
 * the same place, and adds a breadcrumb button for it to the levels toolbar. At the template level
 * the three command buttons add a row, save, or reload the grid. Cell buttons load a file's bytes
 * into a record or open a form listing the template's fields, and a double-click writes the stored
 * bytes to a temporary file and opens it. The core, the selected group, the template container and
 * the template grid manager are shared by these steps; each is set when a group is opened and
 * reused until the next one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using IxraRex;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using GarlaVan;
using Infragistics.Win;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos;

namespace ORATHOR.ModuloComunes.Configuraciones
{
    /// <summary>
    /// Summary description for PlantillasWordBoundForm.
    /// </summary>
    public class PlantillasWordBoundForm : Form, IScreenId
    {
        #region Atributos
        /// <summary>
        /// Created on first use by getCore and disposed when the form closes; every grid and data
        /// call shares this one instance.
        /// </summary>
        private ICore objCore;
        /// <summary>
        /// Manager of the groups grid (level zero), built once in the constructor.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerG;
        /// <summary>
        /// Manager of the templates grid; stays null until a group is first opened, and a new one
        /// is built each time a group is opened or refreshed.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerP;
        /// <summary>
        /// Group opened last by double-click; Refrescar and the fields form read it, so it must be
        /// set before the template commands are enabled.
        /// </summary>
        private GrupoPlantilla objGrupo;
        /// <summary>
        /// Holds the templates of the open group; getPlantillas replaces the instance, so the grid
        /// must be rebound after every reload.
        /// </summary>
        private BusinessContainer<PlantillaWord> objPlantillaWordContainer = 
            new BusinessContainer<PlantillaWord>();

        /// <summary>
        /// Full path of the file chosen last through the NombreDocumento cell button.
        /// </summary>
        private string sRutaTotalFichero;

        #endregion
        #region Controles
        private ErrorProvider errorProviderPlantillasWord;
        private System.ComponentModel.IContainer components;
        private VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlPresupuesto objUserControl;
        private ZalvovexWinGrid objZalvovexWinGridPlantillas;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public PlantillasWordBoundForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The templates grid sits over the groups area and stays hidden until a group is
            // opened.
            objZalvovexWinGridPlantillas.Visible = false;

            //Carga de la cabecera
            objUserControl.TextTitulo.Text = "Grupos de plantillas";

            //Text de los botones !!!
            objUserControl.ToolBarComandos.Tools["Abrir"].SharedProps.Caption =   "Insertar";
            // The tool keys keep their old names while their captions change: "Abrir" inserts,
            // "Refrescar" confirms and "HojaFinal" refreshes, as dispatched in
            // toolBarsManagerComandos_ToolClick.
            objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.Caption = "Confirmar";
            objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.Caption = "Refrescar";

            //Imagenes del tollbar de comandos
            objUserControl.ToolBarComandos.Tools["Abrir"].SharedProps.AppearancesSmall.Appearance.Image = 
                Imagenes.GetBotonInsertarLinea();
            objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.AppearancesSmall.Appearance.Image =
                Imagenes.GetBotonConfirmar();
            objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.AppearancesSmall.Appearance.Image =
                Imagenes.GetBotonRefrescar();

            //Eliminar herramientas del toolbar de comandos
            objUserControl.ToolBarComandos.Tools["Imprimir"].SharedProps.Visible   = false;
            objUserControl.ToolBarComandos.Tools["Exportar"].SharedProps.Visible   = false;
            objUserControl.ToolBarComandos.Tools["Importar"].SharedProps.Visible   = false;
            objUserControl.ToolBarComandos.Tools["RECALCULAR_TOT"].SharedProps.Visible = false;
            objUserControl.ToolBarComandos.Tools["OPCIONES"].SharedProps.Visible   = false;

            //Inicializo la toolbar de niveles (nivel cero)
            ButtonTool herramienta = new ButtonTool("0");
            // The key "0" is the level index that ToolBarsNiveles_ToolClick parses, so every level
            // button key must be a number string.
            herramienta.SharedProps.Caption = "Nivel Cero";
            herramienta.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            objUserControl.ToolBarsNiveles.Tools.Add(herramienta);

            ((UltraToolbar)objUserControl.ToolBarsNiveles.Toolbars["objToolbar"]).Tools.AddTool("0");

            // One handler serves every level button, including those added later for groups.
            objUserControl.ToolBarsNiveles.ToolClick +=
                new ToolClickEventHandler(this.ToolBarsNiveles_ToolClick);

            objUserControl.ToolBarComandos.ToolClick += toolBarsManagerComandos_ToolClick;

            Regionalizar.recorrerControles(this, "0200084", DatosUser.Idioma);

            // Appends the screen id to the title set by InitializeComponent; a second call would
            // append it again.
            setScreenId();

            // Runs last so that the three commands are disabled and the groups are loaded once the
            // toolbar is configured.
            InitializeGridPrimerNivel();
        }
        #endregion
        #region Eventos
        #region ToolBars

        /// <summary>
        /// Click de los botones de niveles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolBarsNiveles_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The sender is the toolbars manager, so the removals below apply to its Tools
            // collection.
            var ultraToolbar = (UltraToolbarsManager) sender;

            //Elimino hacia adelante
            var indiceHastaDondeQuiero = int.Parse(e.Tool.Key);

            // Walks backwards so that each RemoveAt leaves the lower indexes unchanged. Example:
            // with buttons "0" and "1" (count 2), clicking "0" gives i = 1, which removes the
            // group button and leaves only "Nivel Cero".
            for (var i = ultraToolbar.Tools.Count - 1; i > indiceHastaDondeQuiero; i--)
            {
                ultraToolbar.Tools.RemoveAt(i);
            }

            // Only level zero has a view to restore. The templates manager and container are kept
            // and are rebuilt on the next group double-click.
            if (indiceHastaDondeQuiero == 0)
            {               
                objZalvovexWinGridPlantillas.Visible = false;
                // Visualizar la Grid de Grupos de plantillas
                objUserControl.Grid.Visible = true;
                // Carga de la cabecera
                objUserControl.TextTitulo.Text = "Grupos de plantillas";

                // Disabled here because objGrupo and the templates manager belong to the group
                // just left.
                objUserControl.ToolBarComandos.Tools["Abrir"].SharedProps.Enabled = false;
                objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.Enabled = false;
                objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.Enabled = false;
            }
        }    
    
        /// <summary>
        /// Evento del toolbar de comandos de la parte superior de la ventana
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolBarsManagerComandos_ToolClick(Object sender, ToolClickEventArgs e)
        {
            // Keys not listed, such as the hidden tools, fall through and do nothing.
            switch (e.Tool.Key)
            {
                case "Abrir":
                    Insertar();
                    break;
                case "Refrescar":
                    Confirmar();
                    break;
                case "HojaFinal":
                    Refrescar();
                    break;
            }
        }

        #endregion
        #endregion
        #region Métodos
        #region Generales
        /// <summary>
        /// Método que elimina el core del UserControl.
        /// </summary>
        private void disposeCore()
        {
            // The core exists only if getCore was called. The field is not reset, so a second call
            // would dispose the same instance again.
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }
        /// <summary>
        /// Método que es invocado cuando la ventana va a desaparecer, 
        /// Comprueba si los cambios se pueden guardar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlantillasWordBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Records whether closing was cancelled, so that the core is kept alive for a later
            // retry.
            bool cancel = false;
            // Only the templates grid can hold edits; the groups grid is read-only, and this
            // manager is null if no group was opened.
            if (objUltraGridManagerP != null && objUltraGridManagerP.HasModifiedData)
            {
                // Leaves edit mode first so that the value in the active cell is committed and
                // included in the save.
                objUltraGridManagerP.Grid.PerformAction(UltraGridAction.ExitEditMode);
                // The answer is fixed to Yes, so modified templates are saved without a prompt;
                // the switch has no other case.
                DialogResult respuesta = DialogResult.Yes;

                switch (respuesta)
                {
                    case DialogResult.Yes:
                        objUltraGridManagerP.SaveToDataBase();
                        if (objUltraGridManagerP.HasDataError)
                        {
                            // A failed save keeps the form open with its data so the user can
                            // correct it.
                            e.Cancel = true;
                            cancel = true;
                        }
                        break;
                }
            }
            if(!cancel)
            {
                // Runs on every close that was not cancelled, whether or not a group was ever
                // opened.
                this.disposeCore();
                Loader.liberarForm(this);
            }
        }
        /// <summary>
        /// Incialización de la grid de primer nivel
        /// </summary>
        private void InitializeGridPrimerNivel()
        {
            // At level zero no group is selected, so the template commands stay disabled until a
            // double-click enables them.
            objUserControl.ToolBarComandos.Tools["Abrir"].SharedProps.Enabled = false;
            objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.Enabled = false;
            objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.Enabled = false;
            // Rows of this grid are GrupoPlantilla objects; the double-click handler below casts
            // ListObject to that type.
            objUltraGridManagerG = new ZalvovexUltraGridManager(objUserControl.Grid);
            objUltraGridManagerG.Grid.DoubleClickRow +=
                objUltraGridManagerInicio_DoubleClickRow;
            var infoColumna = new ZalvovexUltraGridManager.StructColumnInfo();
            infoColumna.BandName = "GrupoPlantilla";
            infoColumna.ColHAlignment = ColHAlignment.Left;
            infoColumna.AllowFiltering = true;
            infoColumna.AllowGrouping = false;
            infoColumna.AllowSummary = AllowRowSummaries.True;
            infoColumna.ColumnName = "Descripcion";
            infoColumna.ColumnCaption = "Descripción";
            infoColumna.MaxLength = 255;
            infoColumna.MinWidth = 100;
            infoColumna.Width = 210;
            infoColumna.MaxWidth = 250;
            // Groups are browse-only: the single column is read-only, there is no add row and
            // Autosave is off.
            infoColumna.ReadOnly = true;
            objUltraGridManagerG.AddVisibleColumn(infoColumna);
            objUltraGridManagerG.UseFixedAddRowFeature = false;
            objUltraGridManagerG.Autosave = false;
            // Core access is set before SetSource and Start, so the manager is configured before
            // the grid is filled.
            objUltraGridManagerG.CoreAccess = getCore();
            objUltraGridManagerG.SetSource(getCore().getGruposPlantillas());
            objUltraGridManagerG.Start();
        }

        /// <summary>
        /// Eventos del ultragridManager de la Inicialización de las gridExpanders 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objUltraGridManagerInicio_DoubleClickRow(Object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // Throws if there is no active row or it is not a group; the catch below shows the
                // error instead.
                objGrupo = (GrupoPlantilla) objUserControl.Grid.ActiveRow.ListObject;

                // Must precede InicializarGrid, because SetSource binds whatever container the
                // field holds at that moment.
                getPlantillas(objGrupo.Codigo);

                // Key "1" makes this the second level; clicking "Nivel Cero" later removes it
                // through the index loop.
                ButtonTool herramienta = new ButtonTool("1");
                herramienta.SharedProps.Caption = objGrupo.Descripcion;
                herramienta.SharedProps.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
                objUserControl.ToolBarsNiveles.Tools.Add(herramienta);

                ((UltraToolbar)objUserControl.ToolBarsNiveles.Toolbars["objToolbar"]).Tools.AddTool("1");

                // The groups grid is hidden and the templates grid is shown in its place once the
                // grid is built.
                objUserControl.Grid.Visible = false;

                objUserControl.TextTitulo.Text = objGrupo.Descripcion;

                objUserControl.ToolBarComandos.Tools["Abrir"].SharedProps.Enabled = true;
                objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.Enabled = true;
                objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.Enabled = true;

                // Rebuilds the manager and columns on every opening, because the type list depends
                // on the group code.
                InicializarGrid(objGrupo);
                objZalvovexWinGridPlantillas.Visible = true;
            }
            catch (Exception excepcion)
            {
                var handlerExcepcion = new FormException(excepcion);
                handlerExcepcion.Show();
            }
        }

        /// <summary>
        /// Método que inicializa la grid
        /// </summary>
        /// <param name="grupo">Grupo Plantilla</param>
        private void InicializarGrid(GrupoPlantilla grupo)
        {
            // A new manager is built over the same grid control each time, and the blocked-record
            // alert is attached to it.
            objUltraGridManagerP = new ZalvovexUltraGridManager(objZalvovexWinGridPlantillas);
            objUltraGridManagerP.ObjectAlreadyBlocked +=
                objUltraGridManager_ObjectAlreadyBlocked;
            // One column-info variable is reused. Fields not reassigned keep the value from the
            // previous column: ReadOnly false set for Tipo also applies to Descripcion,
            // NombreDocumento and Campos, and EditButton carries into Campos.
            var infoColumna = new ZalvovexUltraGridManager.StructColumnInfo();
            infoColumna.BandName = "PlantillaWord";
            infoColumna.ColHAlignment = ColHAlignment.Left;
            infoColumna.AllowFiltering = true;
            infoColumna.AllowGrouping = false;
            infoColumna.AllowSummary = AllowRowSummaries.False;
            infoColumna.ColumnName = "Codigo";
            infoColumna.ColumnCaption = "Código";
            // The code is generated in Insertar from the core sequence, so it is read-only.
            infoColumna.MaxLength = 3;
            infoColumna.MinWidth = 30;
            infoColumna.Width = 45;
            infoColumna.MaxWidth = 150;
            infoColumna.ReadOnly = true;
            objUltraGridManagerP.AddVisibleColumn(infoColumna);

            infoColumna.ColumnName = "Tipo";
            infoColumna.ColumnCaption = "Tipo";
            infoColumna.MaxLength = 100;
            infoColumna.MinWidth = 100;
            infoColumna.Width = 132;
            infoColumna.MaxWidth = 200;
            infoColumna.ReadOnly = false;
            // The drop-down list comes from the core for this group only.
            infoColumna.ValueList = getTiposPlantilla(grupo.Codigo);
            objUltraGridManagerP.AddVisibleColumn(infoColumna);

            infoColumna.ColumnName = "Descripcion";
            infoColumna.ColumnCaption = "Descripción";
            infoColumna.MaxLength = 255;
            infoColumna.MinWidth = 100;
            infoColumna.Width = 260;
            infoColumna.MaxWidth = 350;
            // Cleared so that Descripcion does not inherit the Tipo drop-down list.
            infoColumna.ValueList = null;
            objUltraGridManagerP.AddVisibleColumn(infoColumna);

            infoColumna.ColumnName = "NombreDocumento";
            infoColumna.ColumnCaption = "Nombre Documento";
            infoColumna.MaxLength = 255;
            infoColumna.MinWidth = 100;
            infoColumna.Width = 150;
            infoColumna.MaxWidth = 200;
            // Shows the cell button handled in ClickCellButton, which chooses a file.
            infoColumna.EditButton = true;
            objUltraGridManagerP.AddVisibleColumn(infoColumna);

            infoColumna.ColumnName = "Campos";
            infoColumna.ColumnCaption = "Campos";
            infoColumna.Button = true;
            infoColumna.MinWidth = 75;
            infoColumna.Width = 75;
            infoColumna.MaxWidth = 75;
            // Campos gets its "Ver Campos" text in InitializeRow, and its button opens the fields
            // form.
            infoColumna.ExternalColumn = true;
            objUltraGridManagerP.AddVisibleColumn(infoColumna);

            objUltraGridManagerP.UseFixedAddRowFeature = false;
            objUltraGridManagerP.AvoidEditingKeys = true;
            objUltraGridManagerP.CoreAccess = getCore();
            // Binds the container loaded by getPlantillas; a later reload needs this method to run
            // again.
            objUltraGridManagerP.SetSource(objPlantillaWordContainer);
            objUltraGridManagerP.Start();
        }

        /// <summary>
        /// Alerta de bloqueo en edición
        /// </summary>
        /// <param name="e"></param>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The alert names the template by its description only.
            var plantilla = (PlantillaWord)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a esta Plantilla : " 
                + plantilla.Descripcion,
                "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);	
        }

        /// <summary>
        /// Método que rellena el objeto ValueList con todos los Tipos de Plantilla
        /// </summary>
        private ValueList getTiposPlantilla(string codGrupo)
        {
            // Stays empty when the core returns no types, which leaves the Tipo drop-down with no
            // choices.
            var objValueList = new ValueList();
            
            var tiposPlantilla = getCore().getTiposPlantilla(codGrupo);

            foreach (var entry in tiposPlantilla)
            {
                // Each entry key becomes the stored cell value and its value becomes the text
                // shown.
                objValueList.ValueListItems.Add(entry.Key,entry.Value);
            }

            return objValueList;
        }

        /// <summary>
        /// Método que rellena los objeto con las plantillas
        /// </summary>
        /// <param name="codGrupo">Código del Grupo CORE</param>
        private void getPlantillas(string codGrupo)
        {
            // Empties the old container before the field is replaced, so a manager still bound to
            // it shows no rows until InicializarGrid binds the new one.
            objPlantillaWordContainer.Clear();
            objPlantillaWordContainer = getCore().readPlantillaWordByGrupo(codGrupo);
        }
               
        /// <summary>
        /// Método que inicializa el core
        /// </summary>
        private ICore getCore()
        {
            // Lazy creation lets every caller share one core, which is then released in
            // disposeCore.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        #endregion

        #region Modificar el ScreenId de la ventana.

        /// <summary>
        ///  Añade el identificador de pantalla al título de la ventana
        /// </summary>
        public void setScreenId()
        {
            // The two codes are passed as given; the title receives the object's string form.
            ScreenId screen = new ScreenId("02", "0200084");
            this.Text += screen;
        }

        #endregion

        #region Sobre Datos
        /// <summary>
        /// Metodo asociado al boton Confirmar
        /// </summary>        
        private void Confirmar()
        {            
            // Runs only at the template level, where the button is enabled, so the templates
            // manager already exists.
            objUltraGridManagerP.SaveToDataBase();
            // An empty message clears any error icon the error provider shows on the grid.
            errorProviderPlantillasWord.SetError(objZalvovexWinGridPlantillas, "");         
        }

        /// <summary>
        /// Método Asociado al botón insertar
        /// </summary>
        private void Insertar()
        {
           try
           {
                // Stays true only if every template in the container passes IsValid.
                bool isValid = true;
                //Actualizar el objeto PlantillaWord correspondiente a la linea de la Grid para realizar la validación
                objPlantillaWordContainer.UpdateObjectContainer();
                //Validación de la existencia de otra línea pendiente en edición
                foreach (PlantillaWord objPlantilla in objPlantillaWordContainer)
                {
                    // One invalid template blocks the insertion, but the loop goes on so that new
                    // templates are still saved.
                    if(!objPlantilla.IsValid())
                    {
                        isValid = false;
                    }

                    // SaveToDataBase runs once for each template still in the New state, so two
                    // unsaved rows mean two save calls.
                    if(objPlantilla.PersistenceState == PersistenceStateEnum.New)
                    {
                        objUltraGridManagerP.SaveToDataBase();
                    }
                }                

                // Example: one saved row plus one new valid row saves the new row and then appends
                // a blank one; an invalid row stops the append and shows the message.
                if (isValid)
                {
                    PlantillaWord objPlantilla = getCore().createPlantillaWord();
                    // The code comes from the core sequence, not from the rows already in the
                    // grid.
                    objPlantilla.Codigo = getCore().getPlantillaWordSec();
                    // Empty strings rather than null, so that the Trim checks on Tipo do not
                    // throw.
                    objPlantilla.Tipo = String.Empty;
                    objPlantilla.Descripcion = String.Empty;
                    objPlantillaWordContainer.Add(objPlantilla);
                }
                else
                {
                    ZalvovexMessageBox.Show("Existe un registro pendiente en grabar", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);	
                } 
                
                // Redraws the grid so the appended row appears.
                this.objZalvovexWinGridPlantillas.Refresh();
            }
            catch (Exception exception)
            {
                // Any failure in validation, saving or creation is shown as a plain message, and
                // the container keeps its state.
                ZalvovexMessageBox.Show(exception.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);	
            }
        }

        /// <summary>
        /// Metodo asociado al botón refrescar
        /// </summary>
        private void Refrescar()
        {
            // Reloads the container and rebuilds the grid for the same group, so unsaved edits in
            // the old container are dropped.
            getPlantillas(objGrupo.Codigo);
            InicializarGrid(objGrupo);
            // Clears the error icon, as Confirmar does.
            errorProviderPlantillasWord.SetError(objZalvovexWinGridPlantillas, "");
        }

        /// <summary>
        /// Método que abre un documento
        /// </summary>
        /// <param name="plantillaSel">Linea que contiene el documento</param>
        private void AbrirPlantilla(PlantillaWord plantillaSel)
        {
            try
            {
                // Stays empty when there is no template or no document bytes, in which case
                // nothing is written or opened.
                string rutaArchivo = String.Empty;

                if(plantillaSel != null && plantillaSel.Documento != null)
                {
                    var directorioEnCurso = new DirectoryInfo(System.Environment.GetFolderPath(
                        System.Environment.SpecialFolder.ApplicationData));
                    // The copy is written under the parent of the user's application data folder,
                    // in ZALVOVEX\Temp, and keeps the stored file name. FileMode.Create overwrites an
                    // earlier copy. If that copy is still open in Word, the write throws an
                    // IOException, which is reported as an open copy.
                    rutaArchivo = directorioEnCurso.Parent.FullName + "\\ZALVOVEX\\Temp\\"
                    + plantillaSel.NombreDocumento;
                    // Closed before Process.Start so the file is released before the associated
                    // program opens it.
                    var archivo = new FileStream(rutaArchivo,FileMode.Create);
                    archivo.Write(plantillaSel.Documento, 0, plantillaSel.Documento.Length);
                    archivo.Close();
                    // Opens the file with the program Windows associates with its extension.
                    System.Diagnostics.Process.Start(rutaArchivo);
                }
            }
            catch (IOException)
            {
                ZalvovexMessageBox.Show("Existe una copia abierta de " + plantillaSel.NombreDocumento +
                ".\nCiérrelo e inténtelo nuevamente",
                    "No es posible abrir el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            catch (Exception exception)
            {
                // Errors other than I/O are shown modally in the exception form.
                var handlerExcepcion = new FormException(exception);
                handlerExcepcion.ShowDialog();
            }
        }
        #endregion
        #endregion

        #region Eventos de la RESTO de Grids - zalvovexWinGridPlantillas
        /// <summary>
        /// Evento de pulsación del botón de la grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridPlantillas_ClickCellButton(object sender, CellEventArgs e)
        {
            // The cell button in NombreDocumento picks a file; the one in Campos opens the fields
            // view.
            if (e.Cell != null && e.Cell.Column.Key.Equals("NombreDocumento"))
            {
                var ofdlg = new OpenFileDialog();
                // The dialog accepts .docx, .doc and .rtf files.
                ofdlg.Filter = "Archivos Word (*.docx, *.doc, *.rtf) | *docx; *.doc; *.rtf";
                var dialogResult = ofdlg.ShowDialog();
                // Read before the result is checked, but used only when the user confirms.
                var plantillaSel = (PlantillaWord)e.Cell.Row.ListObject;

                if (dialogResult == DialogResult.OK)
                {
                    try
                    {
                        try
                        {
                            //Lee el contenido del documento
                            var objFileInfo = new FileInfo(ofdlg.FileName);
                            sRutaTotalFichero = objFileInfo.FullName;

                            // FileShare.ReadWrite lets a file that another program has open still
                            // be read.
                            var objFileStream = new FileStream(sRutaTotalFichero, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            // The buffer matches the file length and is filled by a single read.
                            var byteArray = new byte[objFileStream.Length];
                            objFileStream.Read(byteArray, 0, (int)objFileStream.Length);
                            objFileStream.Close();
                            // The bytes and name are stored on the record, and the cell value is
                            // updated so the grid shows the new name.
                            plantillaSel.Documento = byteArray;
                            plantillaSel.NombreDocumento = objFileInfo.Name;
                            UltraGridRow actualRow = e.Cell.Row;
                            actualRow.Cells["NombreDocumento"].Value = objFileInfo.Name;
                        }
                        catch (IOException)
                        {
                            // Wrapped in the application exception so that the outer catch shows
                            // it; other errors are shown here and do not reach that catch.
                            throw new BrariTorException(27);
                        }
                        catch (Exception exception)
                        {
                            var handlerExcepcion = new FormException(exception);
                            handlerExcepcion.ShowDialog();
                        }
                    }
                    catch (BrariTorException generalException)
                    {
                        var handlerGeneral = new FormException(generalException);
                        handlerGeneral.ShowDialog();
                    }
                }
            }
            else if (e.Cell != null && e.Cell.Column.Key.Equals("Campos"))
            {
                var plantilla = (PlantillaWord)e.Cell.Row.ListObject;
                // Tipo is never null here, because InitializeRow and Insertar replace null with an
                // empty string.
                if (!plantilla.Tipo.Trim().Equals(String.Empty))
                {
                    // Opens without a modal dialog and with the current group, then joins the same
                    // MDI parent as this form.
                    var formVerCmpoPlnWd = new FormVerCamposPlantillasWord(plantilla, objGrupo);
                    formVerCmpoPlnWd.Show();
                    formVerCmpoPlnWd.MdiParent = this.MdiParent;
                }
                else
                {
                    // The fields view requires a template type to be chosen first.
                    ZalvovexMessageBox.Show("Debe indicar el tipo de plantilla.", "Atención:",ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
        }

        /// <summary>
        /// Evento de inicialización de línea
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridPlantillas_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var objPlantilla = (PlantillaWord)e.Row.ListObject;

            // Null texts become empty strings so that later Trim calls on Tipo do not throw.
            if (objPlantilla.Tipo == null)
                objPlantilla.Tipo = String.Empty;

            if (objPlantilla.Descripcion == null)
                objPlantilla.Descripcion = String.Empty;

            // Fills the external Campos column, which has no bound value, with its button text.
            e.Row.Cells["Campos"].Value = "Ver Campos";
        }

        /// <summary>
        /// Evento doble click para abrir el documento de plantillas.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexWinGridPlantillas_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Uses the active row, not the row in the event arguments.
            var planilla = (PlantillaWord)objZalvovexWinGridPlantillas.ActiveRow.ListObject;
            var estadoPrevio = planilla.PersistenceState;
            // Unmodified rows always fetch their bytes from the core. Modified rows keep bytes in
            // memory, so a file just chosen opens before it is saved.
            if (estadoPrevio == PersistenceStateEnum.Unmodified || planilla.Documento == null)
            {
                planilla.Documento = getCore().getPlantillaWordDocumento(planilla.Codigo);
                // The previous state is restored so that assigning the fetched bytes is not taken
                // as a user edit to be saved later.
                planilla.PersistenceState = estadoPrevio;
            }

            // A null or empty document shows the same message.
            if (planilla.Documento != null)
            {
                if (planilla.Documento.Length>0)
                {
                    // Even with bytes, nothing opens if the code is 0 or no type is chosen, and no
                    // message is shown in that case.
                    if (planilla != null && planilla.Codigo != 0 &&
                        !planilla.Tipo.Trim().Equals(String.Empty))
                    {
                        AbrirPlantilla(planilla);
                    }
                }                
                else
                {
                    ZalvovexMessageBox.Show("No existe documento asignado", "Mensaje",
                        ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
            else
            {
                // Reached when the core also returns no document for this code.
                ZalvovexMessageBox.Show("No existe documento asignado", "Mensaje",
                    ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
        }

        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.errorProviderPlantillasWord = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexWinGridPlantillas = new WelriTor.ZalvovexWinGrid();
            this.objUserControl = new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlPresupuesto();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPlantillas)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderPlantillasWord
            // 
            this.errorProviderPlantillasWord.ContainerControl = this;
            // 
            // objZalvovexWinGridPlantillas
            // 
            this.objZalvovexWinGridPlantillas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridPlantillas.Clave = false;
            this.objZalvovexWinGridPlantillas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridPlantillas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridPlantillas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridPlantillas.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridPlantillas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridPlantillas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridPlantillas.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridPlantillas.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridPlantillas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridPlantillas.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridPlantillas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridPlantillas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridPlantillas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridPlantillas.EventCounter = 0;
            this.objZalvovexWinGridPlantillas.Location = new System.Drawing.Point(6, 94);
            this.objZalvovexWinGridPlantillas.ModificableDiseño = true;
            this.objZalvovexWinGridPlantillas.ModificableHabilitado = true;
            this.objZalvovexWinGridPlantillas.ModificableVisible = true;
            this.objZalvovexWinGridPlantillas.Name = "objZalvovexWinGridPlantillas";
            this.objZalvovexWinGridPlantillas.ZalvovexVisible = true;
            this.objZalvovexWinGridPlantillas.Size = new System.Drawing.Size(643, 301);
            this.objZalvovexWinGridPlantillas.SoloLectura = false;
            this.objZalvovexWinGridPlantillas.TabIndex = 1;
            this.objZalvovexWinGridPlantillas.Text = "zalvovexWinGrid1";
            this.objZalvovexWinGridPlantillas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridPlantillas_InitializeRow);
            this.objZalvovexWinGridPlantillas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridPlantillas_ClickCellButton);
            this.objZalvovexWinGridPlantillas.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridPlantillas_DoubleClickRow);
            // 
            // objUserControl
            // 
            this.objUserControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objUserControl.Indice = 0;
            this.objUserControl.Location = new System.Drawing.Point(0, 0);
            this.objUserControl.Name = "objUserControl";
            this.objUserControl.Size = new System.Drawing.Size(661, 407);
            this.objUserControl.TabIndex = 0;
            // 
            // PlantillasWordBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 407);
            this.Controls.Add(this.objZalvovexWinGridPlantillas);
            this.Controls.Add(this.objUserControl);
            this.Name = "PlantillasWordBoundForm";
            this.Text = "Plantillas de documentos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlantillasWordBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPlantillas)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }    
}
