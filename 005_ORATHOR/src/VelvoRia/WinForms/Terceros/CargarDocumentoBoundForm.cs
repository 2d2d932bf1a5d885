/*
 * Lets the user manage the files attached to one client or one supplier, filtered to a single
 * document kind, in an editable grid. Loading reads the entity's files through the core, keeps
 * those whose Tipo matches the requested kind, and binds them to the grid manager, whose columns
 * depend on whether the kind is "Imagen". Edits stay in the shared document container until
 * Confirmar (F2) validates every row and writes each file, then reloads (F5). F4 appends a blank
 * row, and a double click writes the stored bytes to a temp file and opens it. The core connection
 * is created lazily, shared by all handlers, and disposed when the form closes without data
 * errors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using WelriTor;
using Zalvovex.WinForms.Util;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Terceros;
using VelvoRia.Core;
using IxraRex;

namespace VelvoRia.WinForms.Terceros
{
    /// <summary>
    /// Form bound to one third party, either a client or a supplier, chosen by which constructor is
    /// used; the F2, F4 and F5 overrides carry the confirm, insert and refresh actions that the
    /// buttons also trigger.
    /// </summary>
    public class CargarDocumentoBoundForm : FormKey, IScreenId
    {
        #region STRUCTURES AND ENUMERATIONS

        #endregion

        #region ATTRIBUTES

        /// <summary>
        /// Core connection shared by every read and write on the form; reach it through getCore so
        /// it is created on first use.
        /// </summary>
        private VelvoRia.Core.ICore objCore;


        /// <summary>
        /// Built in setConfiguracionGrid during Load, so it is null until then and any grid code
        /// that runs earlier would fail.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;

        /// <summary>
        /// Only one of objCliente and objProveedor is set, and F2 uses whichever is non-null to
        /// decide where to save.
        /// </summary>
        private ClienteTerceros objCliente;
        private Proveedor objProveedor;
        /// <summary>
        /// Either "ClienteTercero" or "Proveedor"; Load and F5 compare against these exact strings
        /// to pick the read method, and every row's TipoObjeto is stamped with it.
        /// </summary>
        private string tipoTercero;
        /// <summary>
        /// Kept apart from the entity so F5 and F4 can reload and create rows without going back
        /// through objCliente or objProveedor.
        /// </summary>
        private int codTercero;
        /// <summary>
        /// Matched against ArchivoTercero.Tipo to filter rows; the value "Imagen" also adds the
        /// preview and default columns and enables thumbnail rendering.
        /// </summary>
        private string tipoDoc;
        /// <summary>
        /// Grid data source; F5 replaces it with a new container, so anything holding the old
        /// reference no longer sees the grid's rows.
        /// </summary>
        private BusinessContainer<ArchivoTercero> objDocumentos = new BusinessContainer<ArchivoTercero>();
        /// <summary>
        /// Cache filled by CargarComboTipoArchivo; the expiry checks look types up here by their
        /// description text.
        /// </summary>
        private BusinessContainer<TipoArchivo> tiposArchivos = new BusinessContainer<TipoArchivo>();
        /// <summary>
        /// Path of the last file picked, kept so the IOException message can name it.
        /// </summary>
        private string sRutaTotalFichero;

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDocumentos;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private System.Windows.Forms.ErrorProvider errorProviderPlantillasWord;
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonTiposArchivo;


        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Dereferences tercero.Codigo at once, so a null client throws before the form is built.
        /// </summary>
        public CargarDocumentoBoundForm(ClienteTerceros tercero, string tipo)
        {
            this.tipoTercero = "ClienteTercero";
            this.objCliente = tercero;
            this.codTercero = tercero.Codigo;
            this.tipoDoc = tipo;
            InitializeForm();
           
        }

        /// <summary>
        /// Same setup as the client constructor, but loads and saves through the supplier methods.
        /// </summary>
        public CargarDocumentoBoundForm(Proveedor tercero, string tipo)
        {
            this.tipoTercero = "Proveedor";
            this.objProveedor = tercero;
            this.codTercero = tercero.Codigo;
            this.tipoDoc = tipo;
            InitializeForm();
        }

        /// <summary>
        /// setScreenId needs the controls and the designer title from InitializeComponent, so the
        /// order here matters.
        /// </summary>
        private void InitializeForm()
        {
            InitializeComponent();
            this.setScreenId();


            this.objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

        }

        #endregion

        #region PRIVATE FUNCTIONS

        /// <summary>
        /// Rebuilds the column set from scratch on each call; it runs on Load and again after file
        /// types are edited. The single column variable is reused, so each AddVisibleColumn takes
        /// whatever was last assigned, including settings from earlier columns that are not
        /// reassigned.
        /// </summary>
        private void InitializeGrid()
        {

            this.objUltraGridManager.ClearColumns();
            ZalvovexUltraGridManager.StructColumnInfo column = new ZalvovexUltraGridManager.StructColumnInfo();
            column.BandName = "ArchivoTercero";

            column.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Left;
            column.AllowFiltering = true;
            column.AllowGrouping = true;
            column.AllowSummary = AllowRowSummaries.False;

            column.ColumnName = "Nombre";
            column.ColumnCaption = "Nombre Documento";
            column.MaxLength = 100;
            column.MinWidth = 100;
            column.Width = 170;
            column.MaxWidth = 200;
            // The edit button on the name cell raises ManagedClickCellButton, which opens the file
            // picker.
            column.EditButton = true;
            column.RaiseManagedClickCellButton = true;
            this.objUltraGridManager.AddVisibleColumn(column);

            // The preview column is only added for images; Grid_InitializeRow fills its Imagen
            // value.
            if (tipoDoc.Equals("Imagen"))
            {
                column.ColumnName = "Imagen";
                column.ColumnCaption = "Vista\nPrevia";
                column.Image = true;
                column.EditButton = false;
                column.MinWidth = 60;
                column.Width = 80;
                column.MaxWidth = 130;
                column.RaiseManagedClickCellButton = false;
                this.objUltraGridManager.AddVisibleColumn(column);
            }
            column.ColumnName = "Descripcion";
            column.ColumnCaption = "Descripción";
            column.MaxLength = 100;
            column.MinWidth = 100;
            column.Width = 170;
            column.MaxWidth = 200;
            column.EditButton = false;
            // Image must be reset here, otherwise in image mode this column would inherit the
            // preview column's image flag.
            column.Image = false;
            column.RaiseManagedClickCellButton = false;
            this.objUltraGridManager.AddVisibleColumn(column);

            column.ColumnName = "IdTipoArchivo";
            column.ColumnCaption = "Tipo Archivo";
            column.MaxLength = 50;
            column.MinWidth = 100;
            column.Width = 170;
            column.MaxWidth = 200;
            // Also refreshes the tiposArchivos cache as a side effect, which the expiry checks
            // depend on.
            column.ValueList = CargarComboTipoArchivo();
            this.objUltraGridManager.AddVisibleColumn(column);

            column.ColumnName = "FechaVencimiento";
            column.ColumnCaption = "Fecha\nVencimiento";
            // Cleared so the date column does not keep the type combo list from the previous
            // column.
            column.ValueList = null;
            column.Date = true;
            column.MinWidth = 50;
            column.Width = 100;
            column.MaxWidth = 150;
            column.MaxLength = 20;
            column.EditButton = false;
            column.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Center;
            column.RaiseManagedClickCellButton = false;
            this.objUltraGridManager.AddVisibleColumn(column);

            // The PorDefecto column exists only for images. It inherits the settings of the
            // previous column except for its widths and its date flag.
            if (tipoDoc.Equals("Imagen"))
            {
                column.ColumnName = "PorDefecto";
                column.ColumnCaption = "Por\nDefecto";
                column.Date = false;
                column.MinWidth = 60;
                column.Width = 80;
                column.MaxWidth = 130;
                this.objUltraGridManager.AddVisibleColumn(column);
            }
           


            // With autosave off, edits stay in objDocumentos until F2 writes them through the
            // core.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
            this.objUltraGridManager.CoreAccess = this.getCore();

            this.objUltraGridManager.SetSource(objDocumentos);
            objUltraGridManager.Start();
        }

        /// <summary>
        /// Locks or unlocks each row's expiry date according to its file type. The type cell's Text
        /// shows the value list's description, not the id, so rows are matched on Descripcion; rows
        /// with no matching type keep their current activation.
        /// </summary>
        private void verificarFechaVencimiento()
        {
            foreach (UltraGridRow R in this.objZalvovexWinGridDocumentos.Rows)
            {
                foreach (TipoArchivo tipo in tiposArchivos)
                {
                    if (R.Cells["IdTipoArchivo"].Text == tipo.Descripcion)
                    {
                        if (!tipo.TipoVencimiento)
                            R.Cells["FechaVencimiento"].Activation = Activation.Disabled;
                        else
                            R.Cells["FechaVencimiento"].Activation = Activation.AllowEdit;
                    }
                }
            }
        }

        /// <summary>
        /// Checks every row rather than stopping at the first failure, so all rows get flagged in
        /// one pass. A row whose type needs an expiry date fails when its date is the minimum
        /// DateTime (compared by short date string, so the time part is ignored). A visible row
        /// with an empty name puts one message on the whole grid.
        /// </summary>
        private bool ArchivosValidos()
        {
            ArchivoTercero archivo=null;
            bool valido=true;
            
            foreach (UltraGridRow R in this.objZalvovexWinGridDocumentos.Rows)
            {
                archivo= (ArchivoTercero)R.ListObject;
                foreach (TipoArchivo tipo in tiposArchivos)
                {
                    if (R.Cells["IdTipoArchivo"].Text == tipo.Descripcion && tipo.TipoVencimiento)
                    {
                        // DateTime.MinValue is what Grid_CellChange writes for types without
                        // expiry, so it serves as the "no date" marker here.
                        if (archivo.FechaVencimiento.ToShortDateString() == DateTime.MinValue.ToShortDateString())
                        {
                            // Clears errors from an earlier confirm before adding the new one, so
                            // repeated confirms do not pile up messages.
                            archivo.CleanExternalErrors();
                            archivo.AddExternalError("FechaVencimiento", "Fecha Vencimiento invalido");
                            // Refresh makes the grid show the external error just attached to the
                            // object.
                            this.objUltraGridManager.Grid.Refresh();
                            valido = false;
                        }
                    }
                }
                 // Comprobamos que el archivo como mínimo exista
                if (!R.Hidden && R.Cells["Nombre"].Text.Trim().Equals(String.Empty))
                {
                    this.errorProviderPlantillasWord.SetError(this.objZalvovexWinGridDocumentos, "Debe indicar un archivo existente");
                    valido = false;
                }
            }

            return valido;
        }


        #endregion

        #region EVENTS

        /// <summary>
        /// Runs per row in image mode: it sets a taller row and fills the object's Imagen property
        /// for the preview column from the file name's extension.
        /// </summary>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (this.tipoDoc.Equals("Imagen"))
            {
                e.Row.Height = 50;
                ArchivoTercero archivo = (ArchivoTercero)e.Row.ListObject;
                // A row with no name yet, such as one just inserted, has no file to preview and is
                // skipped.
                if (e.Row.Cells["Nombre"].Value != System.DBNull.Value)
                {
                    string archivoFinal = (string)e.Row.Cells["Nombre"].Value;
                    string extension;
                    // Takes the text after the last dot; for "foto.JPG" LastIndexOf gives 4, so
                    // Substring(5, 8-4-1=3) yields "JPG". With no dot, LastIndexOf is -1 and the
                    // whole name is returned.
                    extension = archivoFinal.Substring(archivoFinal.LastIndexOf(".") + 1, archivoFinal.Length - archivoFinal.LastIndexOf(".") - 1);
                    // Only these raster formats are decoded from the stored bytes; PDF, DOC and
                    // XLS get a fixed icon, and any other extension leaves Imagen unchanged.
                    if (extension.TrimEnd().ToUpper().Equals("GIF") || extension.TrimEnd().ToUpper().Equals("BMP") || extension.TrimEnd().ToUpper().Equals("JPG") || extension.TrimEnd().ToUpper().Equals("JPEG"))
                    {
                        byte[] imgByte = archivo.Archivo;
                        System.IO.MemoryStream mStream = new System.IO.MemoryStream(imgByte);
                        mStream.Read(imgByte, 0, imgByte.Length);
                        mStream.Position = 0;
                        System.Drawing.Image returnImage = System.Drawing.Image.FromStream(mStream);
                        // Copying into a new Bitmap separates the image from the stream, because
                        // GDI+ images loaded from a stream need that stream to stay open; this
                        // lets the stream be closed on the next line.
                        archivo.Imagen = new System.Drawing.Bitmap(returnImage);
                        mStream.Close();
                    }
                    else if(extension.TrimEnd().ToUpper().Equals("PDF"))
                    {
                        archivo.Imagen = IxraRex.Imagenes.GetImagenPDF();

                    }
                    else if (extension.TrimEnd().ToUpper().Equals("DOC"))
                    {
                        archivo.Imagen = IxraRex.Imagenes.GetImagenWord();

                    }
                    else if (extension.TrimEnd().ToUpper().Equals("XLS"))
                    {
                        archivo.Imagen = IxraRex.Imagenes.GetBotonExcel();

                    }
                }
            }
        }


        /// <summary>
        /// Keeps the default flag on at most one row and sets expiry editing when the file type
        /// changes.
        /// </summary>
        private void Grid_CellChange(object sender, CellEventArgs e)
        {
            // Only a change to True clears the other rows, so unchecking a row leaves no default
            // at all.
            if (e.Cell.Column.Key.Equals("PorDefecto") && e.Cell.Text.Equals("True"))
            {
                int index = e.Cell.Row.Index;
                foreach (UltraGridRow R in this.objZalvovexWinGridDocumentos.Rows)
                {
                    if (R.Index != index)
                    {
                        R.Cells["PorDefecto"].Value = false;
                    }
                }
            }
            else if (e.Cell.Column.Key.Equals("IdTipoArchivo"))
            {
                // Matched on description because the cell's Text is the value list's display text.
                foreach (TipoArchivo tipo in this.tiposArchivos)
                {
                    if (e.Cell.Text == tipo.Descripcion)
                    {
                        if (tipo.TipoVencimiento)
                        {
                            // Types with expiry get today's date as a starting value, so
                            // ArchivosValidos does not reject the row straight away.
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.Now;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            // Types without expiry get MinValue, the marker that ArchivosValidos
                            // treats as "no date", and the date cell is locked.
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.MinValue;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Activation.Disabled;
                        }
                    }
                }
            }
          
        }

        /// <summary>
        /// Reloads the file types from the core into the tiposArchivos field and builds the combo
        /// list with the id as value and the description as display text.
        /// </summary>
        private ValueList CargarComboTipoArchivo()
        {
            tiposArchivos = this.getCore().readTipoArchivo("", -1);
            ValueList compraVenta = new ValueList();
            foreach (TipoArchivo tipo in tiposArchivos)
            {
                compraVenta.ValueListItems.Add(tipo.IdTipoArchivo, tipo.Descripcion);
            }

            return compraVenta;

        }

        #endregion

        #region PUBLIC FUNCTIONS

        /// <summary>
        /// Called from InitializeForm, after the designer has set the default title.
        /// </summary>
        public void setScreenId()
        {

            VelvoRia.WinForms.Util.ScreenId sId = new VelvoRia.WinForms.Util.ScreenId("03", "0300005");
            // Passes the form, its screen code and the user's language so the controls' texts can
            // be localized.
            Regionalizar.recorrerControles(this, "0300005", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            if (this.tipoDoc.Equals("Imagen"))
            {
                // Image mode replaces the title; other kinds append the screen id to the existing
                // title.
                this.Text = "Imágenes  " + sId.ToString();
            }
            else
            {
                this.Text = this.Text + sId.ToString();
            }
        }

        #endregion

        #region PROTECTED FUNCTIONS

        /// <summary>
        /// Obtiene el acceso al core
        /// </summary>
        /// <returns></returns>
        private VelvoRia.Core.ICore getCore()
        {
            // Lazy creation: the first caller creates the core and later callers share the same
            // instance.
            if (objCore == null)
                objCore = VelvoRia.Core.CoreFactory.createCore();

            return objCore;
        }


        /// <summary>
        /// Libera el acceso a core
        /// </summary>
        private void releaseCore()
        {
            // Runs only when the form closes without blocking errors (see FormClosing).
            if (objCore != null)
                objCore.Dispose();
        }


        #endregion

        #region HANDLERS


        /// <summary>
        /// Reads the third party's files, keeps those of the current document kind, then builds the
        /// grid. setConfiguracionGrid must come before InitializeGrid because it creates the grid
        /// manager, and the expiry check runs last because it walks the grid rows.
        /// </summary>
        private void PlantillasWordBoundForm_Load(object sender, EventArgs e)
        {
            
            // Only the current kind is added to objDocumentos; files of other kinds stay on the
            // entity's list and are not shown.
            if(this.tipoTercero.Equals("ClienteTercero"))
            {
                objCliente.ClienteArchivos = this.getCore().readClienteArchivoByCliente(objCliente.Codigo);
                foreach(ArchivoTercero archivo in objCliente.ClienteArchivos)
                {
                    if(archivo.Tipo.Equals(tipoDoc))
                    {
                        objDocumentos.Add(archivo);
                    }
                }

            }
            if (this.tipoTercero.Equals("Proveedor"))
            {
                objProveedor.ProveedorArchivos = this.getCore().readProveedorArchivoByProveedor(objProveedor.Codigo);
                foreach (ArchivoTercero archivo in objProveedor.ProveedorArchivos)
                {
                    if (archivo.Tipo.Equals(tipoDoc))
                    {
                        objDocumentos.Add(archivo);
                    }
                }

            }

            this.setConfiguracionGrid();
            this.InitializeGrid();
            this.verificarFechaVencimiento();
        }

        /// <summary>
        /// Metodo con la configuració inical del grid de atributos
        /// </summary>
        private void setConfiguracionGrid()
        {
            // The error provider shows one icon for the whole grid, placed at its top-right
            // corner.
            this.errorProviderPlantillasWord.SetIconAlignment(this.objZalvovexWinGridDocumentos, ErrorIconAlignment.TopRight);
            this.errorProviderPlantillasWord.SetIconPadding(this.objZalvovexWinGridDocumentos, 2);
            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridDocumentos);
            this.objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(this.objUltraGridManager_ObjectAlreadyBlocked);
            objUltraGridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(this.objUltraGridManager_ManagedClickCellButton);
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(this.Grid_InitializeRow);
            this.objUltraGridManager.Grid.CellChange += new CellEventHandler(this.Grid_CellChange);
            this.objUltraGridManager.UserDeletedObjects += this.objUltraGridManager_UserDeletedObjects;
            this.objUltraGridManager.HeaderLines = 2;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;

        }

        /// <summary>
        /// Blocks closing while the grid holds modified data with errors; otherwise the core is
        /// released.
        /// </summary>
        private void PlantillasWordBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool BlockingError = false;
            #region Control HasModifiedData

            if (this.objUltraGridManager.HasModifiedData)
            {
                // Leaving edit mode commits the cell being edited, so HasDataError also covers
                // that pending value.
                this.objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);

                DialogResult iresult = DialogResult.Yes;

                switch (iresult)
                {
                    case DialogResult.Yes:
                    
                        if (this.objUltraGridManager.HasDataError)
                        {
                            // Cancelling keeps the form open and skips releaseCore, so the core
                            // stays usable.
                            e.Cancel = true;
                            BlockingError = true;
                        }

                        break;
                }
            }

            #endregion

            if (!BlockingError)
            {
                releaseCore();
            }
        }

        /// <summary>
        /// Handles the edit button in the name cell. OK loads the chosen file's bytes into the
        /// row's object; Cancel clears the row's file and rebinds the grid.
        /// </summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            if (e.BaseEvent.Cell != null && e.BaseEvent.Cell.Column.Key.Equals("Nombre"))
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (this.tipoDoc.Equals("Imagen"))
                {
                    // Image mode limits the picker to BMP, JPG and GIF, which Grid_InitializeRow
                    // can render as previews.
                    dialog.Filter = "Archivos de imagen(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
                }
                else
                {
                    dialog.Filter = "Ficheros | *.*";
                }
                DialogResult result = dialog.ShowDialog();
                // Read before the result check because both the OK and Cancel branches update this
                // object.
                ArchivoTercero archivoTercero = (ArchivoTercero)e.BaseEvent.Cell.Row.ListObject;
                if (result == DialogResult.OK)
                {
                    try
                    {
                        try
                        {

                            System.IO.FileInfo fileInfo = new System.IO.FileInfo(dialog.FileName);
                            // Stored before the stream is opened so the IOException message below
                            // can show the path.
                            sRutaTotalFichero = fileInfo.FullName;
                            // FileShare.ReadWrite lets the file be read while another process has
                            // it open for writing.
                            System.IO.FileStream fs = new System.IO.FileStream(sRutaTotalFichero, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                            // The whole file is held in memory; the length is cast to int, so the
                            // byte array is limited by int range.
                            byte[] Archivo = new byte[(int)fs.Length];
                            fs.Read(Archivo, 0, (int)fs.Length);
                            fs.Close();

                            archivoTercero.Archivo = Archivo;
                            archivoTercero.Nombre = fileInfo.Name;

                            UltraGridRow R = e.BaseEvent.Cell.Row;
                            // Setting the cell as well as the object lets the grid show the name
                            // and counts the row as edited.
                            R.Cells["Nombre"].Value = fileInfo.Name;
                        }
                        catch (System.IO.IOException)
                        {
                            // Any IOException, not only a locked file, shows this message.
                            ZalvovexMessageBox.Show("Otro usuario está editando el archivo " + this.sRutaTotalFichero, "Información:", ZalvovexMessageBox.ZalvovexButtons.RetryCancel, ZalvovexMessageBox.ZalvovexIcon.Information);

                        }
                        catch (Exception ex)
                        {
                            FormException frmError = new FormException(ex);
                            frmError.ShowDialog();
                        }
                    }
                    catch (BrariTorException ex)
                    {
                        FormException frmError = new FormException(ex);
                        frmError.ShowDialog();
                    }



                }
                else
                {
                    // Cancel empties the row's name and bytes, which ArchivosValidos will then
                    // reject at confirm time.
                    UltraGridRow R = e.BaseEvent.Cell.Row;
                    R.Cells["Nombre"].Value = string.Empty;
                    archivoTercero.Archivo = null;
                    // Rebinds the same container and restarts the manager so the grid shows the
                    // cleared row, and clears any grid error.
                    this.objUltraGridManager.SetSource(objDocumentos);
                    this.objUltraGridManager.CoreAccess = this.getCore();
                    objUltraGridManager.Start();
                    this.errorProviderPlantillasWord.SetError(this.objZalvovexWinGridDocumentos, "");
                    
                }


            }
            
        }


        /// <summary>
        /// Raised by the manager when the record is locked for editing elsewhere; it only informs
        /// the user through the file's description.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            ArchivoTercero original = (ArchivoTercero)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este archivo : " + original.Descripcion, "Información:", ZalvovexMessageBox.ZalvovexButtons.RetryCancel, ZalvovexMessageBox.ZalvovexIcon.Information);

        }

        /// <summary>
        /// Same action as pressing F2.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        /// <summary>
        /// Opens the file type editor modally, then rebuilds the grid so the type combo and the
        /// tiposArchivos cache show any change.
        /// </summary>
        private void objZalvovexButtonTiposArchivo_Click(object sender, EventArgs e)
        {
            try
            {
                ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo.TipoDeArchivoBoundForm frmEdit = new ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo.TipoDeArchivoBoundForm();
                frmEdit.ShowDialog();
                this.CargarComboTipoArchivo();
                this.InitializeGrid();
            }
            catch (System.Exception exception)
            {
                FormException frmError = new FormException(exception);
                frmError.ShowDialog();
            }
           
        }

        /// <summary>
        /// Same action as pressing F4.
        /// </summary>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            this.F4();
        }

        /// <summary>
        /// Same action as pressing F5.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            this.F5();
        }

        /// <summary>
        /// Wired by the designer. It stamps every row's object with the current kind and owner
        /// type, so inserted rows are saved with the right classification.
        /// </summary>
        private void objZalvovexWinGridPlantillasWord_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            ArchivoTercero atributo = (ArchivoTercero)e.Row.ListObject;
            atributo.Tipo = this.tipoDoc;
            atributo.TipoObjeto = this.tipoTercero;

        }

        /// <summary>
        /// Reloads from the core after the user deletes rows, so the grid shows the stored state;
        /// errors open a non-modal exception window.
        /// </summary>
        private void objUltraGridManager_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            try
            {
                this.F5();
            }
            catch (Exception ex)
            {
                FormException frmError = new FormException(ex);
                frmError.Show();

            } 
        }

        #endregion

        #region FORM RULES

        // FUNCIONES PROPIAS DEL FORMULARIO
        protected override bool F5()
        {
            // Same filtering as Load, but into a fresh container, which is why the manager's
            // source is set again below.
            if (this.tipoTercero.Equals("ClienteTercero"))
            {
                objCliente.ClienteArchivos = this.getCore().readClienteArchivoByCliente(codTercero);
                objDocumentos = new BusinessContainer<ArchivoTercero>();
                foreach (ArchivoTercero archivo in objCliente.ClienteArchivos)
                {
                    if (archivo.Tipo.Equals(tipoDoc))
                    {
                        objDocumentos.Add(archivo);
                    }
                }

            }
            if (tipoTercero.Equals("Proveedor"))
            {
                objProveedor.ProveedorArchivos = getCore().readProveedorArchivoByProveedor(codTercero);
                objDocumentos = new BusinessContainer<ArchivoTercero>();
                foreach (ArchivoTercero archivo in objProveedor.ProveedorArchivos)
                {
                    if (archivo.Tipo.Equals(tipoDoc))
                    {
                        objDocumentos.Add(archivo);
                    }
                }

            }

            // Rebinding, reattaching the core and restarting the manager are needed because
            // objDocumentos is now a different object.
            objUltraGridManager.SetSource(objDocumentos);
            this.objUltraGridManager.CoreAccess = this.getCore();
            objUltraGridManager.Start();
            // Locks take effect only after the grid has rows, so this runs after Start; the
            // grid-level error message is then cleared.
            this.verificarFechaVencimiento();
            this.errorProviderPlantillasWord.SetError(this.objZalvovexWinGridDocumentos, "");
            return true;
        }

        /// <summary>
        /// Adds a blank row only when every existing row is valid; otherwise the row errors are
        /// joined, separated by three spaces, into one grid-level message. It always returns true,
        /// including after an exception.
        /// </summary>
        protected override bool F4()
        {
            try
            {
                string error = string.Empty;
                bool valido = true;
                // Pushes pending grid edits into the container objects before IsValid checks them.
                objDocumentos.UpdateObjectContainer();
                foreach (ArchivoTercero comp in objDocumentos)
                {
                    if (!comp.IsValid())
                    {
                        valido = false;
                        error += comp.Error + "   ";
                    }
                }
                if (valido)
                {
                    // The new object is linked to this third party and stamped with the current
                    // kind and owner type, so it passes the Load and F5 filters once saved.
                    ArchivoTercero nuevaArch = this.getCore().createArchivoTercero();
                    nuevaArch.CodTercero = this.codTercero;
                    nuevaArch.IdTipoArchivo = 1;
                    nuevaArch.Tipo = tipoDoc;
                    nuevaArch.TipoObjeto = tipoTercero;

                    this.objDocumentos.Add(nuevaArch);
                }
                else
                {
                    this.errorProviderPlantillasWord.SetError(this.objZalvovexWinGridDocumentos, "Error de datos: " + error);
                }
                this.objZalvovexWinGridDocumentos.Refresh();
                // Applies the type-based date lock to the new row as well.
                this.verificarFechaVencimiento();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.RetryCancel,ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            return true;
        }

        /// <summary>
        /// Writes all rows after ArchivosValidos passes. For each file, an existence check on
        /// (third party code, file id) chooses update or insert, then F5 reloads. It always returns
        /// true, and any exception is only shown to the user.
        /// </summary>
        protected override bool F2()
        {
            this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");

            try
            {
                
                if (this.ArchivosValidos())
                {
                    if (this.objCliente != null)
                    {
                        // The entity's file list becomes the grid container, so files of other
                        // kinds read at Load are no longer on this list.
                        this.objCliente.ClienteArchivos = this.objDocumentos;
                        foreach (ArchivoTercero archivo in this.objCliente.ClienteArchivos)
                        {
                            if (getCore().existsClienteArchivo(archivo.CodTercero, archivo.IdArchivo))
                                this.getCore().updateClienteArchivo(archivo);
                            else
                                this.getCore().writeClienteArchivo(archivo);
                        }
                    }
                    if (this.objProveedor != null)
                    {
                        this.objProveedor.ProveedorArchivos = this.objDocumentos;
                        foreach (ArchivoTercero archivo in this.objProveedor.ProveedorArchivos)
                        {
                            if (getCore().existsProveedorArchivo(archivo.CodTercero, archivo.IdArchivo))
                                this.getCore().updateProveedorArchivo(archivo);
                            else
                                this.getCore().writeProveedorArchivo(archivo);
                        }
                    }
                    // Reloading after save brings back the stored state, including any values the
                    // core assigned on insert.
                    this.F5();
                }
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.RetryCancel, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            return true;
        }


        #region PRINT

        /// <summary>
        /// Writes the file's bytes into a temp folder under the user's application data and opens
        /// it with the program associated with its extension.
        /// </summary>
        private void Imprimir(ArchivoTercero archivo)
        {
            if (archivo != null)
            {
                string carpetaTemporal = System.IO.Path.GetFullPath(System.Windows.Forms.Application.UserAppDataPath + "\\FicherosTemporales\\");
                // GetFileName drops any folder part of the stored name, so "x\\a.pdf" becomes
                // "a.pdf" inside the temp folder.
                string rutaParaCrystal = System.IO.Path.GetFullPath(System.IO.Path.Combine(carpetaTemporal, System.IO.Path.GetFileName(archivo.Nombre)));
                // Rejects a name whose resolved path falls outside the temp folder or equals the
                // folder itself, for example an empty name.
                if (!rutaParaCrystal.StartsWith(carpetaTemporal, StringComparison.OrdinalIgnoreCase) || rutaParaCrystal.Length <= carpetaTemporal.Length)
                {
                    throw new ArgumentException("Nombre de archivo no válido: " + archivo.Nombre);
                }
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.UserAppDataPath + "\\FicherosTemporales\\"))
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.UserAppDataPath + "\\FicherosTemporales\\");
                }
                bool conError = false;
                try
                {
                    // A copy from an earlier open is deleted first; if that fails, for example
                    // because the file is still open, nothing is written and a warning is shown
                    // instead.
                    if (System.IO.File.Exists(rutaParaCrystal))
                    {
                        System.IO.File.Delete(rutaParaCrystal);
                    }
                }
                catch
                {
                    conError = true;
                }
                if (!conError)
                {
                    // Writing follows the delete, so OpenWrite starts a new file rather than
                    // overwriting only part of an old one.
                    System.IO.FileStream fic = System.IO.File.OpenWrite(rutaParaCrystal);
                    fic.Write(archivo.Archivo, 0, archivo.Archivo.Length);
                    fic.Close();
                    System.Diagnostics.Process.Start(rutaParaCrystal);
                }
                if (conError)
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.RetryCancel, ZalvovexMessageBox.ZalvovexIcon.WarningMessage);
                }

            }
        }

        /// <summary>
        /// Opens the double-clicked row's file; errors, including a rejected name from Imprimir,
        /// open a non-modal exception window.
        /// </summary>
        private void objZalvovexWinGridDocumentos_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            try
            {
                ArchivoTercero archivo = (ArchivoTercero)e.Row.ListObject;
               this.Imprimir(archivo);

            }
            catch (Exception exception)
            {
                FormException frmError = new FormException(exception);
                frmError.Show();

            }

        }

        #endregion
        #endregion

        #region FORM REGION

        #region Windows Forms Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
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
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(252, 9);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 3;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(132, 9);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(114, 23);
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
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar [F4]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridDocumentos
            // 
            this.objZalvovexWinGridDocumentos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridDocumentos.Clave = false;
            this.objZalvovexWinGridDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Appearance = appearance2;
            this.objZalvovexWinGridDocumentos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Prompt = "Arrastre una columna aquí";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellPadding = 0;

            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDocumentos.EventCounter = 0;
            this.objZalvovexWinGridDocumentos.Location = new System.Drawing.Point(7, 44);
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
            this.objZalvovexButtonTiposArchivo.Location = new System.Drawing.Point(733, 9);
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
            this.ClientSize = new System.Drawing.Size(876, 428);
            this.Controls.Add(this.objZalvovexButtonTiposArchivo);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridDocumentos);
            this.Name = "CargarDocumentoBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Documentos";
            this.Load += new System.EventHandler(this.PlantillasWordBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlantillasWordBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
