/*
 * Shows the documents attached to one work (ObraOrathor) that match a given document kind, lets
 * the user attach files to grid rows, pick a file type and an expiry date, and saves the rows
 * through the core. The constructor stores the work and the kind. Load reads the work's files from
 * the core, keeps those whose Tipo matches the kind, creates the grid manager and then builds the
 * columns. F4 appends a new row once the existing rows pass validation, F2 validates and writes or
 * updates each row and then reloads with F5, and closing disposes the lazily created core. The
 * kind "Imagen" adds a preview column, a PorDefecto column and thumbnails, and limits the file
 * dialog to image files.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using GarlaVan;
using ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo;
using VelvoRia.Core;

using Imagenes = IxraRex;
namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Formulario para gestionar los documentos de una obra.
    /// </summary>
    public class CargarDocumentoBoundForm : FormKey, IScreenId
    {
        #region Atributos

        /// <summary>
        /// Created on first use by getCore and disposed by releaseCore when the form closes; every
        /// core call in this form goes through getCore.
        /// </summary>
        private VelvoRia.Core.ICore objCore;
        /// <summary>
        /// Created in setConfiguracionGrid during Load, so InitializeGrid, F5 and the grid handlers
        /// depend on Load having run first.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDocumentos;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private ErrorProvider errorProviderPlantillasWord;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The container bound to the grid. F5 replaces it with a new instance, and F2 hands it to
        /// objObra.Archivos before saving.
        /// </summary>
        private BusinessContainer<ArchivoObra> objDocumentos = new BusinessContainer<ArchivoObra>();
        private ObraOrathor objObra;
        /// <summary>
        /// Assigned only in the constructor, always to "ObraOrathor", so the loading branches in
        /// Load and F5 run whenever they are reached.
        /// </summary>
        private string tipo;
        private string codObra;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        /// <summary>
        /// File types read by CargarComboTipoArchivo. Rows are matched to a type by comparing the
        /// cell's shown text with Descripcion, not with the id.
        /// </summary>
        private BusinessContainer<TipoArchivo> tiposArchivos = new BusinessContainer<TipoArchivo>();
        private WelriTor.ZalvovexButton objZalvovexButtonTiposArchivo;
        /// <summary>
        /// Document kind that filters which files are shown and is stamped on new rows; the value
        /// "Imagen" switches on the image behaviour.
        /// </summary>
        private string tipoDoc;
        /// <summary>
        /// Full path of the last file chosen in the dialog, kept so the IOException message can
        /// name it.
        /// </summary>
        private string sRutaTotalFichero;
        #endregion

        #region constructores
        /// <summary>
        /// obra must not be null because its Codigo is read here. tipoDoc has to be assigned before
        /// InitializeForm, since setScreenId reads it to build the title.
        /// </summary>
        public CargarDocumentoBoundForm(ObraOrathor obra, string sTipo)
        {
            this.tipo = "ObraOrathor";
            this.objObra = obra;
            this.codObra = obra.Codigo;
            this.tipoDoc = sTipo;
            this.InitializeForm();
        }
        #endregion

        #region metodos privados

        /// <summary>
        /// Metodo que verifica si se tiene que deshabilitar o no el campo Fecha Vencimiento.
        /// Habilita la columna si el tipoarchivo requiere fecha vecimiento, de lo contrario
        /// deshabilita la columna
        /// </summary>
        private void verificarFechaVencimiento()
        {
            // Sets, for every row, whether the expiry cell can be edited, based on the row's file
            // type. A row whose type text matches no loaded type keeps its current activation, and
            // if two types share a Descripcion the last one in the list decides.
            foreach (UltraGridRow gridRow in objZalvovexWinGridDocumentos.Rows)
            {
                foreach (TipoArchivo tipo in tiposArchivos)
                {
                    // The cell's Text is the display text of the ValueList, which
                    // CargarComboTipoArchivo fills with Descripcion, so the comparison is made
                    // against Descripcion.
                    if (gridRow.Cells["IdTipoArchivo"].Text == tipo.Descripcion)
                    {
                        //si el tipo de archivo seleccionado no tiene fecha de vencimiento
                        //deshabilito la columna fecha de vencimiento,de lo contrario se habilita
                        if (!tipo.TipoVencimiento)
                        {
                            gridRow.Cells["FechaVencimiento"].Activation = Activation.Disabled;
                        }
                        else
                        {
                            gridRow.Cells["FechaVencimiento"].Activation = Activation.AllowEdit;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que verifica que los archivos sean validos  sino Mensaje Avisando
        /// </summary>
        /// <returns>indica si estan bien los archivos o no</returns>
        private bool ArchivosValidos()
        {
            // Checks every row without stopping at the first failure, so all rows with a missing
            // expiry date get marked in a single pass. Rows are checked for the expiry date
            // whether or not they are hidden, while the empty-name check skips hidden rows.
            ArchivoObra archivoObra = null;
            bool valido = true;

            foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
            {
                archivoObra = (ArchivoObra)row.ListObject;
                foreach (TipoArchivo tipo in tiposArchivos)
                {
                    if (row.Cells["IdTipoArchivo"].Text == tipo.Descripcion &&
                        tipo.TipoVencimiento)
                    {
                        // DateTime.MinValue is the "no date" value that Grid_CellChange writes for
                        // types without expiry. Comparing only the date part means any time of day
                        // on that date also counts as missing.
                        if (archivoObra.FechaVencimiento.ToShortDateString() == DateTime.MinValue.ToShortDateString())
                        {
                            // The object's external errors are cleared first, so it ends up
                            // showing only this message on FechaVencimiento.
                            archivoObra.CleanExternalErrors();
                            archivoObra.AddExternalError("FechaVencimiento", "Fecha Vencimiento invalido");
                            objUltraGridManager.Grid.Refresh();
                            valido = false;
                        }
                    }
                }
                if (!row.Hidden && row.Cells["Nombre"].Text.Trim().Equals(string.Empty))
                {
                    // The message is attached to the whole grid, not to the row, so it does not
                    // say which row has no file.
                    errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Debe indicar un archivo existente");
                    valido = false;
                }
            }

            return valido;
        }
        /// <summary>
        /// InitializeComponent must run first: setScreenId translates and retitles the controls it
        /// creates, and the button images are set on those same buttons.
        /// </summary>
        private void InitializeForm()
        {
            this.InitializeComponent();
            this.setScreenId();
            this.objZalvovexButtonConfirmar.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = Imagenes.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonInsertar.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
        }
        /// <summary>
        /// Rebuilds every column from scratch using a single StructColumnInfo that is reused. Each
        /// column inherits whatever the previous column set unless it overwrites it, so reordering
        /// these blocks changes the settings each column ends up with.
        /// </summary>
        private void InitializeGrid()
        {
            this.objUltraGridManager.ClearColumns();
            ZalvovexUltraGridManager.StructColumnInfo visibleColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            visibleColumnInfo.BandName = "ArchivoObra";
            visibleColumnInfo.ColHAlignment = ColHAlignment.Left;
            visibleColumnInfo.AllowFiltering = true;
            visibleColumnInfo.AllowGrouping = true;
            visibleColumnInfo.AllowSummary = AllowRowSummaries.False;

            visibleColumnInfo.ColumnName = "Nombre";
            visibleColumnInfo.ColumnCaption = "Nombre Documento";
            visibleColumnInfo.MaxLength = 100;
            visibleColumnInfo.MinWidth = 100;
            visibleColumnInfo.Width = 170;
            visibleColumnInfo.MaxWidth = 200;
            visibleColumnInfo.EditButton = true;
            visibleColumnInfo.RaiseManagedClickCellButton = true;
            
            this.objUltraGridManager.AddVisibleColumn(visibleColumnInfo);

            // For images, a preview column bound to the Imagen property is placed right after the
            // name; Grid_InitializeRow fills that property.
            if (this.tipoDoc.Equals("Imagen"))
            {
                visibleColumnInfo.ColumnName = "Imagen";
                visibleColumnInfo.ColumnCaption = "Vista\nPrevia";
                visibleColumnInfo.Image = true;
                visibleColumnInfo.EditButton = false;
                visibleColumnInfo.MinWidth = 60;
                visibleColumnInfo.Width = 80;
                visibleColumnInfo.MaxWidth = 130;
                visibleColumnInfo.RaiseManagedClickCellButton = false;
                
                this.objUltraGridManager.AddVisibleColumn(visibleColumnInfo);
            }

            visibleColumnInfo.ColumnName = "Descripcion";
            visibleColumnInfo.ColumnCaption = "Descripción";
            visibleColumnInfo.MaxLength = 100;
            visibleColumnInfo.MinWidth = 100;
            visibleColumnInfo.Width = 170;
            visibleColumnInfo.MaxWidth = 200;
            visibleColumnInfo.EditButton = false;
            // Image is reset here because the preview column may have set it to true; without this
            // line the description column would also render as an image.
            visibleColumnInfo.Image = false;
            visibleColumnInfo.RaiseManagedClickCellButton = false;
            
            this.objUltraGridManager.AddVisibleColumn(visibleColumnInfo);
                      
            visibleColumnInfo.ColumnName = "IdTipoArchivo";
            visibleColumnInfo.ColumnCaption = "Tipo Archivo";
            visibleColumnInfo.MaxLength = 50;
            visibleColumnInfo.MinWidth = 100;
            visibleColumnInfo.Width = 170;
            visibleColumnInfo.MaxWidth = 200;
            // Besides building the drop-down, this call reloads tiposArchivos from the core. Its
            // values are type ids and its shown texts are descriptions.
            visibleColumnInfo.ValueList = CargarComboTipoArchivo();
           
            this.objUltraGridManager.AddVisibleColumn(visibleColumnInfo);

            visibleColumnInfo.ColumnName = "FechaVencimiento";
            visibleColumnInfo.ColumnCaption = "Fecha\nVencimiento";
            // Cleared so the date column, and the PorDefecto column that follows it, do not
            // inherit the file-type drop-down.
            visibleColumnInfo.ValueList = null;
            visibleColumnInfo.Date = true;
            visibleColumnInfo.MinWidth = 50;
            visibleColumnInfo.Width = 100;
            visibleColumnInfo.MaxWidth = 150;
            visibleColumnInfo.MaxLength = 20;
            visibleColumnInfo.EditButton = false;
            visibleColumnInfo.ColHAlignment = ColHAlignment.Right;
            visibleColumnInfo.RaiseManagedClickCellButton = false;
            
            this.objUltraGridManager.AddVisibleColumn(visibleColumnInfo);

            if (this.tipoDoc.Equals("Imagen"))
            {
                // PorDefecto keeps the ValueList setting left by FechaVencimiento, since it is
                // not set again.
                visibleColumnInfo.ColumnName = "PorDefecto";
                visibleColumnInfo.Date = false;
                visibleColumnInfo.ColHAlignment = ColHAlignment.Left;
                visibleColumnInfo.ColumnCaption = "Por\nDefecto";
                visibleColumnInfo.MinWidth = 60;
                visibleColumnInfo.Width = 80;
                visibleColumnInfo.MaxWidth = 130;

                this.objUltraGridManager.AddVisibleColumn(visibleColumnInfo);
            }

            // With Autosave off, rows reach the core only through the explicit writes in F2.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
            // The core and the source are set before Start. F5 and the cancelled file dialog
            // repeat the same SetSource, CoreAccess and Start sequence to rebind the grid.
            this.objUltraGridManager.CoreAccess = getCore();
            this.objUltraGridManager.SetSource(objDocumentos);
            this.objUltraGridManager.Start();

        }

        /// <summary>
        /// Runs for every row the grid initializes, but only does work for the image kind: it makes
        /// the row taller and fills the row object's Imagen with a thumbnail or a fixed icon chosen
        /// by extension.
        /// </summary>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (this.tipoDoc.Equals("Imagen"))
            {
                e.Row.Height = 50; 
                ArchivoObra fila = (ArchivoObra)e.Row.ListObject;
                if ((e.Row.Cells["Nombre"].Value) != DBNull.Value)
                {
                    string nombre = (string)e.Row.Cells["Nombre"].Value;
                    // The extension is the text after the last dot. For example, "plano.final.JPG"
                    // has its last dot at index 11 and length 15, so Substring(12, 3) gives "JPG".
                    // A name with no dot yields the whole name.
                    string extension = nombre.Substring(nombre.LastIndexOf(".")+1,nombre.Length - nombre.LastIndexOf(".")-1);                 
                    
                    // The comparison is case-insensitive because of ToUpper. Extensions other than
                    // the ones listed here and below leave Imagen unchanged.
                    if (extension.TrimEnd().ToUpper().Equals("GIF") ||
                        extension.TrimEnd().ToUpper().Equals("BMP") ||
                        extension.TrimEnd().ToUpper().Equals("JPG") ||
                        extension.TrimEnd().ToUpper().Equals("JPEG"))
                    {
                        byte[] ba = fila.Archivo;
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(ba);                        
                        ms.Read(ba, 0, ba.Length);
                        // Position goes back to 0 because the Read just before moved it to the
                        // end, and FromStream decodes from the current position.
                        ms.Position = 0;
                        // Copying the decoded image into a new Bitmap lets the thumbnail outlive
                        // the stream that is closed two lines below; GDI+ images made with
                        // FromStream need their stream to stay open.
                        Image i = new Bitmap(Image.FromStream(ms));
                        fila.Imagen = i;
                        ms.Close();
                    }
                    else
                    {
                        if (extension.TrimEnd().ToUpper().Equals("PDF"))
                        {
                            fila.Imagen = IxraRex.Imagenes.GetImagenPDF();
                        }
                        else if (extension.TrimEnd().ToUpper().Equals("DOC"))
                        {
                            fila.Imagen = IxraRex.Imagenes.GetImagenWord();
                        }
                        else if (extension.TrimEnd().ToUpper().Equals("XLS"))
                        {
                            fila.Imagen = IxraRex.Imagenes.GetBotonExcel();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Evento que se captura cuando se produce un cambio en la celda del grid para verificar
        /// si se trata de la columna PorDefecto y marcar el resto en false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_CellChange(object sender, CellEventArgs e)
        {
            // Makes PorDefecto exclusive: checking it on one row clears it on every other row.
            // Unchecking it changes nothing else.
            if (e.Cell.Column.Key.Equals("PorDefecto") && e.Cell.Text.Equals("True"))
            {
                int rowIndex = e.Cell.Row.Index;

                //Se recorren las filas del GRID y se ponen falso  
                //a los demas, menos a la que se marca para ser por defecto
                foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
                {
                    if (row.Index != rowIndex)
                    {
                        row.Cells["PorDefecto"].Value = false;
                    }
                }
            }
            else if (e.Cell.Column.Key.Equals("IdTipoArchivo"))
            {
                // When the type changes, the expiry cell is reset: types that need an expiry get
                // today's date and become editable; the others get DateTime.MinValue, the marker
                // ArchivosValidos treats as empty, and are locked.
                foreach (TipoArchivo tipo in tiposArchivos)
                {
                    if (e.Cell.Text == tipo.Descripcion)
                    {
                        //si el tipo de archivo seleccionado no tiene fecha de vencimiento
                        //deshabilito la columna fecha de vencimiento,de lo contrario se habilita
                        if (tipo.TipoVencimiento)
                        {
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.Now;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.MinValue;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Activation.Disabled;
                        }
                    }
                }
            }
        }
        private Infragistics.Win.ValueList CargarComboTipoArchivo()
        {
            // Replaces the field, so verificarFechaVencimiento, ArchivosValidos and
            // Grid_CellChange match rows against the freshly read list.
            this.tiposArchivos = this.getCore().readTipoArchivo(string.Empty, -1);
            Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();

            foreach (TipoArchivo log in this.tiposArchivos)
            {
                valueList.ValueListItems.Add(log.IdTipoArchivo, log.Descripcion);
            }
            return valueList;
        }
        #endregion

        #region implementacion IScreenId
        /// <summary>
        /// Translates the form's controls for screen "12" in the user's language and then sets the
        /// title. The image kind gets a fixed title, while other kinds append the screen id to the
        /// current, translated title.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId idPantalla = new ScreenId("12", "1200180");

            //Metodo que traduce los controles del formulario
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "12", DatosUser.Idioma);

            if (this.tipoDoc.Equals("Imagen"))
            {                
                this.Text = "Imágenes  " + idPantalla;
            }
            else
            {
                this.Text = this.Text + idPantalla;
            }
        }
        #endregion

        #region propiedades privadas

        /// <summary>
        /// Creates the core once and reuses it for the life of the form.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// Disposes the core only if one was ever created.
        /// </summary>
        private void releaseCore()
        {
            if (this.objCore != null)
            {
                this.objCore.Dispose();
            }
        }
        #endregion  

        #region Eventos
        /// <summary>
        /// Loads the work's files into the bound container, keeping only those whose Tipo is
        /// exactly equal to tipoDoc (case-sensitive). setConfiguracionGrid has to run before
        /// InitializeGrid because it creates the manager that InitializeGrid configures, and the
        /// expiry check runs last so that the rows already exist.
        /// </summary>
        private void PlantillasWordBoundForm_Load(object sender, EventArgs e)
        {
            if (this.tipo.Equals("ObraOrathor"))
            {
                this.objObra.Archivos = this.getCore().readArchivosObra(this.objObra.Codigo);

                // se cargan en el grid solo los del mismo tipo que el tipodoc
                foreach (ArchivoObra objArchivoObra in this.objObra.Archivos)
                {
                    if (objArchivoObra.Tipo.Equals(this.tipoDoc))
                    {
                        this.objDocumentos.Add(objArchivoObra);
                    }
                }
            }
            this.setConfiguracionGrid();
            this.InitializeGrid();

            //metodo que verifica si se tiene que deshabilitar o no el campo Fecha Vencimiento
            verificarFechaVencimiento();
        }

        /// <summary>
        /// If there are unsaved changes, the active cell edit is committed first so HasDataError
        /// reflects it. A data error cancels the close and keeps the core alive; otherwise the core
        /// is disposed.
        /// </summary>
        private void PlantillasWordBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool esperarCierre = false;
            if (this.objUltraGridManager.HasModifiedData == true)
            {
                this.objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                DialogResult result = DialogResult.Yes;
                switch (result)
                {
                    case DialogResult.Yes:
                        if (this.objUltraGridManager.HasDataError == true)
                        {
                            e.Cancel = true;
                            esperarCierre = true;
                        }
                        break;
                }
            }

            if (!esperarCierre)
            {
                this.releaseCore();
            }
        }

        /// <summary>
        /// Creates the grid manager around the grid control and subscribes the form's handlers to
        /// it, so this must run once before any method that uses objUltraGridManager.
        /// </summary>
        private void setConfiguracionGrid()
        {
            errorProviderPlantillasWord.SetIconAlignment(this.objZalvovexWinGridDocumentos, ErrorIconAlignment.TopRight);
            errorProviderPlantillasWord.SetIconPadding(this.objZalvovexWinGridDocumentos, 2);
            
            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridDocumentos);
            this.objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(this.objUltraGridManager_ObjectAlreadyBlocked);
            this.objUltraGridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(this.objUltraGridManager_ManagedClickCellButton);

            // This handler runs in addition to the InitializeRow handler wired in
            // InitializeComponent, so both run for each row.
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            this.objUltraGridManager.Grid.CellChange += new CellEventHandler(Grid_CellChange);
           
            this.objUltraGridManager.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);

            // Two header lines are needed because the Vista, Fecha and Por captions contain a line
            // break.
            this.objUltraGridManager.HeaderLines = 2;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }

        /// <summary>
        /// Shown when the manager reports that another user holds the row; the message names the
        /// file by its description.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            ArchivoObra archivoObra = (ArchivoObra)e.AlreadyBlockedObject;

            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este archivo : " + archivoObra.Descripcion,
                                                                                    "Información:",
                                                                                    ZalvovexMessageBox.ZalvovexButtons.OK,
                                                                                    ZalvovexMessageBox.ZalvovexIcon.Information);
        }

        /// <summary>
        /// Handles the edit button of the Nombre column. Choosing a file loads all of its bytes
        /// into the row object and shows the file name. Cancelling the dialog clears any file
        /// already attached to that row, rebinds the grid and clears the grid's error icon.
        /// </summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            if (e.BaseEvent.Cell != null)
            {
                if (e.BaseEvent.Cell.Column.Key.Equals("Nombre"))
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    if (this.tipoDoc.Equals("Imagen"))
                    {
                        openFileDialog.Filter = "Archivos de imagen(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
                    }
                    else
                    {
                        openFileDialog.Filter = "Ficheros | *.*";
                    }

                    DialogResult result = openFileDialog.ShowDialog();
                    ArchivoObra archivo = (ArchivoObra)e.BaseEvent.Cell.Row.ListObject;
                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            try
                            {
                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(openFileDialog.FileName);
                                this.sRutaTotalFichero = fileInfo.FullName;
                                // FileShare.ReadWrite lets the file be read even while another
                                // process has it open for writing. If it still cannot be opened,
                                // the IOException branch below shows the path.
                                System.IO.FileStream fileStream = new System.IO.FileStream(this.sRutaTotalFichero, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                                // The whole file is held in memory as one array sized from the
                                // file length.
                                byte[] binary = new byte[(int)fileStream.Length];
                                fileStream.Read(binary, 0, (int)fileStream.Length);
                                fileStream.Close();
                                archivo.Archivo = binary;
                                archivo.Nombre = fileInfo.Name;
                                UltraGridRow row = e.BaseEvent.Cell.Row;
                                // The cell is set as well as the object, so the grid shows the new
                                // name straight away.
                                row.Cells["Nombre"].Value = fileInfo.Name;
                            }
                            catch (System.IO.IOException)
                            {
                                ZalvovexMessageBox.Show("Otro usuario está editando el archivo " + this.sRutaTotalFichero,
                                                                                        "Información:",
                                                                                        ZalvovexMessageBox.ZalvovexButtons.OK,
                                                                                        ZalvovexMessageBox.ZalvovexIcon.Information);
                            }
                            catch (Exception ex)
                            {
                                FormException formEx = new FormException(ex);
                                formEx.ShowDialog();
                            }
                        }
                        catch (BrariTorException ex)
                        {
                            FormException formEx = new FormException(ex);
                            formEx.ShowDialog();
                        }                        
                    }
                    else
                    {
                        UltraGridRow row = e.BaseEvent.Cell.Row;
                        row.Cells["Nombre"].Value = string.Empty;
                        archivo.Archivo = null;
                        this.objUltraGridManager.SetSource(objDocumentos);
                        this.objUltraGridManager.CoreAccess = getCore();
                        this.objUltraGridManager.Start();
                        this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
                    }
                }                
            }
        }

        /// <summary>
        /// The three buttons call the same handlers as their F2, F4 and F5 captions.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            this.F4();
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            this.F5();
        }

        /// <summary>
        /// Opens the file-type maintenance dialog modally and then reloads the types and rebuilds
        /// the columns, so types added or renamed there appear in the drop-down.
        /// </summary>
        private void objZalvovexButtonTiposArchivo_Click(object sender, EventArgs e)
        {
            try
            {
                TipoDeArchivoBoundForm plantillaArchivo = new TipoDeArchivoBoundForm();
                plantillaArchivo.ShowDialog();

                this.CargarComboTipoArchivo();
                this.InitializeGrid();
            }
            catch (Exception ex)
            {
                FormException formEx = new FormException(ex);
                formEx.ShowDialog();
            }
        }

        /// <summary>
        /// Wired in InitializeComponent. It stamps every row object with the form's document kind,
        /// so rows added through F4 or by the grid carry the same Tipo that Load and F5 filter on.
        /// </summary>
        private void objZalvovexWinGridPlantillasWord_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            ArchivoObra ao = (ArchivoObra)e.Row.ListObject;
            ao.Tipo = this.tipoDoc;

        }
        /// <summary>
        /// After the user deletes rows, the grid is reloaded from the core; errors go to a
        /// non-modal exception form.
        /// </summary>
        private void objUltraGridManager_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            try
            {
                F5();
            }
            catch (Exception ex)
            {
                FormException formEx = new FormException(ex);
                formEx.Show();
            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Discards the bound objects and reads the work's files again by codObra, so any edits
        /// that have not been saved are lost. It then rebinds, reapplies the expiry activation and
        /// clears the grid error. It always returns true.
        /// </summary>
        protected override bool F5()
        {
            if (this.tipo.Equals("ObraOrathor"))
            {
                this.objObra.Archivos = this.getCore().readArchivosObra(this.codObra);
                this.objDocumentos = new BusinessContainer<ArchivoObra>();

                // se cargan en el grid solo los del mismo tipo que el tipodoc
                foreach (ArchivoObra objArchivoObra in this.objObra.Archivos)
                {
                    if (objArchivoObra.Tipo.Equals(this.tipoDoc))
                    {
                        this.objDocumentos.Add(objArchivoObra);
                    }
                }
            }
            this.objUltraGridManager.SetSource(this.objDocumentos);
            this.objUltraGridManager.CoreAccess = this.getCore();
            this.objUltraGridManager.Start();
            this.verificarFechaVencimiento();

            this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
            return true;
        }

        /// <summary>
        /// Adds a new row only if every existing row passes IsValid; otherwise it joins the errors
        /// into the grid's error icon. For example, errors "A" and "B" produce "Error de datos: A
        /// B   ". It always returns true, and exceptions are shown as a message.
        /// </summary>
        protected override bool F4()
        {
            try
            {
                string sError = string.Empty;
                bool valido = true;
                // Pending grid edits are pushed into the objects first so that IsValid checks the
                // current values.
                this.objDocumentos.UpdateObjectContainer();

                foreach (ArchivoObra objArchivoObra in this.objDocumentos)
                {
                    if (!objArchivoObra.IsValid())
                    {
                        valido = false;
                        sError = sError + objArchivoObra.Error + "   ";
                    }
                }

                if (valido )
                {
                    ArchivoObra ao;
                    // The new object comes from the core and starts with type id 1.
                    // verificarFechaVencimiento below then sets its expiry cell according to
                    // whichever type has that id.
                    ao = this.getCore().createArchivoObra();
                    ao.CodObra = this.codObra;
                    ao.IdTipoArchivo = 1;
                    ao.Tipo = tipoDoc;                    
                    this.objDocumentos.Add(ao);
                }
                else
                {
                    this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Error de datos: " + sError);
                }
                this.objZalvovexWinGridDocumentos.Refresh();
                this.verificarFechaVencimiento();
            }
            catch (Exception e)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(e.Message, "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }

            return true;
        }

        /// <summary>
        /// Clears the previous error and saves only when ArchivosValidos passes; then F5 reloads so
        /// the grid shows what the core now holds. It always returns true.
        /// </summary>
        protected override bool F2()
        {
            this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
            
            try
            {
                //metodo que verifica si los archivos se encuentran cargados correctamente
                if (this.ArchivosValidos())
                {
                    // almacenar los documentos del grid si hay cargados
                    if (this.objObra != null)
                    {
                        this.objObra.Archivos = this.objDocumentos;
                        foreach (ArchivoObra objArchivoObra in this.objObra.Archivos)
                        {
                            // Each object is matched in the core by CodObra and IdArchivo: an
                            // existing one is updated and a new one is written. A failure stops
                            // the loop, so earlier objects are already saved, later ones are not,
                            // and F5 is skipped.
                            if (this.getCore().existsArchivoObra(objArchivoObra.CodObra, objArchivoObra.IdArchivo))
                            {
                                this.getCore().updateArchivoObra(objArchivoObra);
                            }
                            else
                            {
                                this.getCore().writeArchivoObra(objArchivoObra);
                            }
                        }
                    }

                    F5();
                }
            }
            catch (Exception e)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(e.Message, "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }

            return true;
        }
        #endregion

        #region Eventos de Controles

        /// <summary>
        /// Writes the file's bytes to a FicherosTemporales folder under the user's application
        /// data, using the stored name, and opens it with the program associated with its
        /// extension. If an older copy cannot be deleted because it is still in use, an error
        /// message is shown instead.
        /// </summary>
        private void Imprimir(ArchivoObra archivo)
        {
            if (archivo != null)
            {
                string path = Application.UserAppDataPath + "\\FicherosTemporales\\" + archivo.Nombre;

                if (!System.IO.Directory.Exists(Application.UserAppDataPath + "\\FicherosTemporales\\"))
                {
                    System.IO.Directory.CreateDirectory(Application.UserAppDataPath + "\\FicherosTemporales\\");
                }

                bool archivoEnUso = false;

                try
                {
                    if (System.IO.File.Exists(path))
                    {
                        // The old copy is deleted first because File.OpenWrite does not truncate,
                        // and a shorter file written over a longer one would otherwise keep the
                        // old trailing bytes.
                        System.IO.File.Delete(path);
                    }

                }
                catch 
                {
                    archivoEnUso = true;
                }

                if (!archivoEnUso)
                {
                    System.IO.FileStream fs = System.IO.File.OpenWrite(path);
                    // If the row has no bytes, this throws and the double-click handler shows the
                    // exception.
                    fs.Write(archivo.Archivo, 0, archivo.Archivo.Length);
                    fs.Close();


                    System.Diagnostics.Process.Start(path);
                }
                if (archivoEnUso)
                {
                    ZalvovexMessageBox.Show(this,Regionalizar.traducirTexto("El documento ya se encuentra en uso!"),Regionalizar.traducirTexto("Error"),ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Error);
                }
                
            }
        }

        /// <summary>
        /// Double-clicking a row opens its stored file through Imprimir; any exception goes to a
        /// non-modal exception form.
        /// </summary>
        private void objZalvovexWinGridDocumentos_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                ArchivoObra archivo = (ArchivoObra)e.Row.ListObject;
                Imprimir(archivo);
            }
            catch (Exception ex)
            {
                FormException formEx = new FormException(ex);
                formEx.Show();
            }
        }

        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: three action buttons across the top, the type-maintenance button on the
        /// right and the grid filling the rest. It also wires Load, FormClosing, the grid's
        /// InitializeRow and DoubleClickRow, and the button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.errorProviderPlantillasWord = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDocumentos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonTiposArchivo = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderPlantillasWord
            // 
            this.errorProviderPlantillasWord.ContainerControl = this;
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(258, 9);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 3;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(135, 9);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(12, 9);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar [F4]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridDocumentos
            // 
            this.objZalvovexWinGridDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDocumentos.Clave = false;
            this.objZalvovexWinGridDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridDocumentos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Prompt = "Arrastre una columna aquí";
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellAppearance = appearance10;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowAppearance = appearance13;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDocumentos.EventCounter = 0;
            this.objZalvovexWinGridDocumentos.Location = new System.Drawing.Point(9, 44);
            this.objZalvovexWinGridDocumentos.ModificableDiseño = true;
            this.objZalvovexWinGridDocumentos.ModificableHabilitado = true;
            this.objZalvovexWinGridDocumentos.ModificableVisible = true;
            this.objZalvovexWinGridDocumentos.Name = "objZalvovexWinGridDocumentos";
            this.objZalvovexWinGridDocumentos.ZalvovexVisible = true;
            this.objZalvovexWinGridDocumentos.Size = new System.Drawing.Size(850, 384);
            this.objZalvovexWinGridDocumentos.SoloLectura = false;
            this.objZalvovexWinGridDocumentos.TabIndex = 0;
            this.objZalvovexWinGridDocumentos.Text = "objZalvovexWinGridPlantillasWord";
            this.objZalvovexWinGridDocumentos.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridPlantillasWord_InitializeRow);
            this.objZalvovexWinGridDocumentos.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridDocumentos_DoubleClickRow);
            // 
            // objZalvovexButtonTiposArchivo
            // 
            this.objZalvovexButtonTiposArchivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonTiposArchivo.Clave = false;
            this.objZalvovexButtonTiposArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonTiposArchivo.Location = new System.Drawing.Point(744, 7);
            this.objZalvovexButtonTiposArchivo.ModificableDiseño = true;
            this.objZalvovexButtonTiposArchivo.ModificableHabilitado = true;
            this.objZalvovexButtonTiposArchivo.ModificableVisible = true;
            this.objZalvovexButtonTiposArchivo.Name = "objZalvovexButtonTiposArchivo";
            this.objZalvovexButtonTiposArchivo.ZalvovexVisible = true;
            this.objZalvovexButtonTiposArchivo.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonTiposArchivo.SoloLectura = false;
            this.objZalvovexButtonTiposArchivo.TabIndex = 5;
            this.objZalvovexButtonTiposArchivo.Text = "Tipos de Archivo";
            this.objZalvovexButtonTiposArchivo.Click += new System.EventHandler(this.objZalvovexButtonTiposArchivo_Click);
            // 
            // CargarDocumentoBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 430);
            this.Controls.Add(this.objZalvovexButtonTiposArchivo);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridDocumentos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CargarDocumentoBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Documentos";
            this.Load += new System.EventHandler(this.PlantillasWordBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlantillasWordBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
