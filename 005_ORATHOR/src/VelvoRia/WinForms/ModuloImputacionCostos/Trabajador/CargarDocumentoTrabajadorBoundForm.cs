/*
 * Lists the files stored for one worker that belong to a single document kind, in an editable grid
 * where the user can attach files from disk, set a type and an expiry date, and save the rows
 * through the core. On Load the worker's files are read and kept only where TipoArchivo matches
 * the kind given to the constructor. The grid manager and columns are then built, and expiry cells
 * are locked or unlocked per type. F4 adds a row once the existing rows validate, F2 validates and
 * writes or updates each row and then reloads through F5. One lazily created core serves all these
 * steps and is released when the form actually closes.
 */
namespace VelvoRia.WinForms.ModuloImputacionCostos.Trabajador
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;

    using WelriTor;
    using GarlaVan;
    using IxraRex;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Comunes;
    using VelvoRia.Core.ImputacionCostos.Ficheros;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Util;

    using ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo;

    /// <summary>
    /// F2, F4 and F5 are FormKey overrides; the Confirmar, Insertar and Refrescar buttons call them
    /// directly.
    /// </summary>
    public class CargarDocumentoTrabajadorBoundForm : FormKey, IScreenId
    {
        #region Atributos
        /// <summary>
        /// Null until getCore first runs; after that the same instance serves every data call until
        /// releaseCore disposes it.
        /// </summary>
        private ICore objCore;

        /// <summary>
        /// Only created in setConfiguracionGrid during Load, so InitializeGrid, F5 and the grid
        /// handlers that use it depend on Load having run first.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;

        /// <summary>
        /// Rows bound to the grid: only the worker's files whose TipoArchivo equals tipoDoc. F5
        /// swaps in a new container and rebinds, so any reference held to the old one goes stale.
        /// </summary>
        private BusinessContainer<ArchivoTrabajador> objDocumentos = new BusinessContainer<ArchivoTrabajador>();

        /// <summary>
        /// Filled by CargarComboTipoArchivo while the columns are built; until then it is empty and
        /// the expiry checks change nothing.
        /// </summary>
        private BusinessContainer<TipoArchivo> tiposArchivos = new BusinessContainer<TipoArchivo>();

        private TrabajadorOrathor objTrabajador;

        /// <summary>
        /// The constructor always sets "TrabajadorOrathor", and Load and F5 read files only when it
        /// holds that value.
        /// </summary>
        private string tipo; /// Permite diferenciar entre Trabajador, VehiculoOrathor,MaquinaOrathor

        /// <summary>
        /// The worker's Orden, copied at construction; F5 reloads by it and F4 stamps it on new
        /// rows.
        /// </summary>
        private int codTrabajador;

        /// <summary>
        /// Document kind used as the row filter. The value "Imagen" adds preview and default
        /// columns, taller rows, an image-only file filter and a different title.
        /// </summary>
        private string tipoDoc;

        /// <summary>
        /// Kept in a field so the IOException message can name the path that failed to open.
        /// </summary>
        private string sRutaTotalFichero;

        private ZalvovexWinGrid objZalvovexWinGridDocumentos;

        private ZalvovexButton objZalvovexButtonInsertar;

        private ZalvovexButton objZalvovexButtonRefrescar;

        /// <summary>
        /// Shows messages for the grid as a whole, not per row; F2, F5 and a cancelled file pick
        /// clear it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderPlantillasWord;

        private System.ComponentModel.IContainer components;

        private ZalvovexButton objZalvovexButtonConfirmar;

        private ZalvovexButton objZalvovexButtonTiposArchivo;

        #endregion Atributos

        #region Constructores

        /// <summary>
        /// Only stores the inputs and builds the controls; data is read later, in Load. trabajador
        /// must not be null, since its Orden is read here.
        /// </summary>
        public CargarDocumentoTrabajadorBoundForm(TrabajadorOrathor trabajador, string sTipo)
        {
            this.tipo = "TrabajadorOrathor";
            this.objTrabajador = trabajador;
            this.codTrabajador = trabajador.Orden;
            this.tipoDoc = sTipo;
            this.InitializeForm();
        }

        #endregion Constructores

        #region Metodos Privados
        /// <summary>
        /// Compares each row's type cell text with each type's Descripcion, because the cell
        /// displays the description from the value list rather than the id. Types without expiry
        /// get a disabled FechaVencimiento cell and types with expiry an editable one. A row whose
        /// text matches no type keeps its current activation.
        /// </summary>
        private void verificarFechaVencimiento()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
            {
                foreach (Core.Comunes.TipoArchivo item in tiposArchivos)
                {
                    if (row.Cells["IdTipoArchivo"].Text == item.Descripcion)
                    {
                        if (item.TipoVencimiento == false)
                        {
                            row.Cells["FechaVencimiento"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        }
                        else
                        {
                            row.Cells["FechaVencimiento"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks every row instead of stopping at the first failure, so every bad row gets its
        /// marker. Returns false when a type that needs expiry still has DateTime.MinValue's date,
        /// or when a visible row has a blank file name.
        /// </summary>
        private bool ArchivosValidos()
        {
            ArchivoTrabajador archivo = null;
            //Comprobamos que tengan el campo fecha Vencimiento rellenado
            bool archivosValidos = true;
            foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
            {
                archivo = (ArchivoTrabajador)row.ListObject;
                foreach (Core.Comunes.TipoArchivo item in tiposArchivos)
                {
                    if (row.Cells["IdTipoArchivo"].Text == item.Descripcion)
                    {
                        if (item.TipoVencimiento == true)
                        {
                            // Comparing short date strings means any time of day on
                            // DateTime.MinValue's date counts as an unset expiry.
                            if (archivo.FechaVencimiento.ToShortDateString() == DateTime.MinValue.ToShortDateString())
                            {
                                // Clearing first leaves this one message as the object's only
                                // external error.
                                archivo.CleanExternalErrors();
                                archivo.AddExternalError("FechaVencimiento", "Fecha Vencimiento invalido");
                                objUltraGridManager.Grid.Refresh();
                                archivosValidos = false;
                            }
                        }
                    }
                }

                // Hidden rows skip only this file-name check; the expiry check above still applies
                // to them.
                if (row.Hidden == false && row.Cells["NombreArchivo"].Text.Trim().Equals(string.Empty))
                {
                    this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Debe indicar un archivo existente");
                    archivosValidos = false;
                }
            }

            return archivosValidos;
        }

        /// <summary>
        /// setScreenId reads tipoDoc, so the constructor has to assign tipoDoc before calling this.
        /// </summary>
        private void InitializeForm()
        {
            InitializeComponent();

            setScreenId();

            this.objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
        }

        /// <summary>
        /// Rebuilds every column and rebinds objDocumentos; it runs on Load and again after the
        /// file-type editor closes. A single StructColumnInfo is reused, so each property set for
        /// an earlier column carries over unless it is set again.
        /// </summary>
        private void InitializeGrid()
        {
            objUltraGridManager.ClearColumns();

            ZalvovexUltraGridManager.StructColumnInfo structColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            structColumnInfo.BandName = "ArchivoTrabajador";
            structColumnInfo.ColHAlignment = ColHAlignment.Left;
            structColumnInfo.AllowFiltering = true;
            structColumnInfo.AllowGrouping = true;
            structColumnInfo.AllowSummary = AllowRowSummaries.True;
            structColumnInfo.ColumnName = "NombreArchivo";
            structColumnInfo.ColumnCaption = "Nombre Documento";
            structColumnInfo.MaxLength = 100;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 170;
            structColumnInfo.MaxWidth = 200;
            structColumnInfo.EditButton = true;
            structColumnInfo.RaiseManagedClickCellButton = true;

            this.objUltraGridManager.AddVisibleColumn(structColumnInfo);
            
            // In image mode a preview column goes between the file name and the description.
            if (tipoDoc.Equals("Imagen"))
            {
                structColumnInfo.ColumnName = "Imagen";
                structColumnInfo.ColumnCaption = "Vista\nPrevia";
                structColumnInfo.Image = true;
                structColumnInfo.EditButton = false;
                structColumnInfo.MinWidth = 60;
                structColumnInfo.Width = 80;
                structColumnInfo.MaxWidth = 130;
                structColumnInfo.RaiseManagedClickCellButton = false;
                
                this.objUltraGridManager.AddVisibleColumn(structColumnInfo);
            }
            structColumnInfo.ColumnName = "DescripcionArchivo";
            structColumnInfo.ColumnCaption = "Descripción";
            structColumnInfo.MaxLength = 100;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 170;
            structColumnInfo.MaxWidth = 200;
            structColumnInfo.EditButton = false;
            // Reset so the preview column's image setting does not carry over to the description.
            structColumnInfo.Image = false;
            structColumnInfo.RaiseManagedClickCellButton = false;

            this.objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "IdTipoArchivo";
            structColumnInfo.ColumnCaption = "Tipo Archivo";
            structColumnInfo.MaxLength = 50;
            structColumnInfo.MinWidth = 100;
            structColumnInfo.Width = 170;
            structColumnInfo.MaxWidth = 200;
            // Also reloads tiposArchivos, which verificarFechaVencimiento, CellChange and
            // ArchivosValidos depend on.
            structColumnInfo.ValueList = CargarComboTipoArchivo();
            this.objUltraGridManager.AddVisibleColumn(structColumnInfo);

            structColumnInfo.ColumnName = "FechaVencimiento";
            structColumnInfo.ColumnCaption = "Fecha\nVencimiento";
            // Cleared so the type list assigned just above is not attached to the date column.
            structColumnInfo.ValueList = null;
            structColumnInfo.Date = true;
            structColumnInfo.MinWidth = 50;
            structColumnInfo.Width = 100;
            structColumnInfo.MaxWidth = 150;
            structColumnInfo.MaxLength = 20;
            structColumnInfo.EditButton = false;
            structColumnInfo.ColHAlignment = ColHAlignment.Center;
            structColumnInfo.RaiseManagedClickCellButton = false;
            
            this.objUltraGridManager.AddVisibleColumn(structColumnInfo);

            if(tipoDoc.Equals("Imagen"))
            {
                structColumnInfo.ColumnName = "PorDefecto";
                structColumnInfo.ColumnCaption = "Por\nDefecto";
                structColumnInfo.MinWidth = 60;
                structColumnInfo.Width = 80;
                structColumnInfo.MaxWidth = 130;
                
                this.objUltraGridManager.AddVisibleColumn(structColumnInfo);
            }

            // Saving is left to F2, which writes each row through the core.
            objUltraGridManager.Autosave = false;
            objUltraGridManager.UseFixedAddRowFeature = false;
            objUltraGridManager.CoreAccess = this.getCore();
            objUltraGridManager.SetSource(objDocumentos);
            // Source and core are set before Start; F5 and the cancel branch of the file picker
            // repeat the same three steps.
            objUltraGridManager.Start();
        }

        /// <summary>
        /// In image mode, sets each row object's Imagen from the file extension. GIF, BMP, JPG and
        /// JPEG are decoded from the stored bytes; PDF, DOC and XLS get fixed icons; any other
        /// extension leaves Imagen as it was.
        /// </summary>
        private void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            /// Para dar a las imagenes un tamaño prudencial
            if(tipoDoc.Equals("Imagen"))
            {
                e.Row.Height = 50;

                ArchivoTrabajador archivo = (ArchivoTrabajador)e.Row.ListObject;

                /// Conseguimos la imagen en caso de tener
                if(e.Row.Cells["NombreArchivo"].Value != System.DBNull.Value)
                {
                    string sNombreArchivo = (string)e.Row.Cells["NombreArchivo"].Value;
                    // Takes the text after the last dot, e.g. "foto.final.JPG" gives "JPG". With
                    // no dot LastIndexOf returns -1, and the whole name is taken.
                    string sExtension = sNombreArchivo.Substring(sNombreArchivo.LastIndexOf(".") + 1, sNombreArchivo.Length - sNombreArchivo.LastIndexOf(".") - 1);

                    // Upper-cased before comparing, so "jpg" and "JPG" both match.
                    if(sExtension.TrimEnd().ToUpper().Equals("GIF") ||
                        sExtension.TrimEnd().ToUpper().Equals("BMP") ||
                        sExtension.TrimEnd().ToUpper().Equals("JPG") ||
                        sExtension.TrimEnd().ToUpper().Equals("JPEG"))
                    {
                        // Creamos un stream a partir del array de bytes
                        byte[] bytImage = archivo.Archivo;
                        MemoryStream mstream = new MemoryStream(bytImage);
                        mstream.Read(bytImage, 0, bytImage.Length);
                        // The Read above moves the position to the end, so the stream is rewound
                        // for FromStream to decode from the first byte.
                        mstream.Position = 0;
                        // Creamos la imagen a partir del stream y lo devolvemos
                        Image dyImage = Image.FromStream(mstream);
                        archivo.Imagen = dyImage;

                        mstream.Close();
                    }
                    else if(sExtension.TrimEnd().ToUpper().Equals("PDF"))
                    {
                        archivo.Imagen = Imagenes.GetImagenPDF();
                    }
                    else if(sExtension.TrimEnd().ToUpper().Equals("DOC"))
                    {
                        archivo.Imagen = Imagenes.GetImagenWord();
                    }
                    else if(sExtension.TrimEnd().ToUpper().Equals("XLS"))
                    {
                        archivo.Imagen = Imagenes.GetBotonExcel();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps PorDefecto on a single row and resets the expiry when the type changes. A type
        /// with expiry gets today's date and an editable cell. A type without expiry gets
        /// DateTime.MinValue and a locked cell, which ArchivosValidos only rejects for types that
        /// need expiry.
        /// </summary>
        private void Grid_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The text is compared with Boolean.TrueString ("True"), so checking a box clears the
            // others but unchecking one changes nothing.
            if (e.Cell.Column.Key.Equals("PorDefecto") && e.Cell.Text.Equals(System.Boolean.TrueString))
            {
                int rowIndex = e.Cell.Row.Index;

                foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
                {
                    if (row.Index != rowIndex)
                    {
                        row.Cells["PorDefecto"].Value = false;
                    }
                }
            }
            if (e.Cell.Column.Key.Equals("IdTipoArchivo"))
            {
                foreach (Core.Comunes.TipoArchivo item in tiposArchivos)
                {
                    // The cell text is the displayed description, so the match is on Descripcion
                    // and not on the id.
                    if (e.Cell.Text == item.Descripcion)
                    {
                        if (item.TipoVencimiento == true)
                        {
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.Now;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        }
                        else
                        {
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.MinValue;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces tiposArchivos with what the core returns for an empty string and -1. It builds
        /// a value list that stores IdTipoArchivo and displays Descripcion.
        /// </summary>
        private Infragistics.Win.ValueList CargarComboTipoArchivo()
        {
            tiposArchivos = getCore().readTipoArchivo(string.Empty, -1);
            Infragistics.Win.ValueList dataList = new Infragistics.Win.ValueList();
            foreach (VelvoRia.Core.Comunes.TipoArchivo archivo in tiposArchivos)
            {
                dataList.ValueListItems.Add(archivo.IdTipoArchivo, archivo.Descripcion);
            }
            return dataList;
        }

        #endregion Metodos Privados

        #region IScreenId Members

        /// <summary>
        /// Translates the form's controls first, then sets the title. Image mode replaces the title
        /// with "Imágenes" plus the screen id; other modes append the id to the translated title.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("12", "1200180");

            Regionalizar.recorrerControles(this, "12", DatosUser.Idioma);

            if(tipoDoc.Equals("Imagen"))
            {
                this.Text = "Imágenes  " + screenId;
            }
            else
            {
                this.Text = this.Text + screenId;
            }
        }

        #endregion

        #region Core access

        /// <summary>
        /// Creates the core on first call and returns the same instance afterwards, so all reads
        /// and writes in the form share one core.
        /// </summary>
        private ICore getCore()
        {
            if (this.objCore == null) this.objCore = CoreFactory.createCore();
            return this.objCore;
        }

        /// <summary>
        /// Disposes only when getCore has run at least once.
        /// </summary>
        private void releaseCore()
        {
            if (this.objCore != null)
            {
                objCore.Dispose();
                // NOTA IMPORTANTE: siempre se comprobará si el objeto del core no ha sido creado
                // cuando se libere, ya que puede darse el caso de que el core no se haya usado
                // en la pantalla, por lo cual no se podrá liberar así mismo, ya que en el getCore
                // se crea la primera vez que se usa en vez de al principio, para así optimizar
            }
        }

        #endregion Core access

        /// <summary>
        /// Order matters here. Files are filtered into objDocumentos first, setConfiguracionGrid
        /// then creates the manager that InitializeGrid uses, and the expiry check runs last
        /// because tiposArchivos is filled only while the columns are built.
        /// </summary>
        private void PlantillasWordBoundForm_Load(object sender, System.EventArgs e)
        {
            if (this.tipo.Equals("TrabajadorOrathor"))
            {
                this.objTrabajador.Archivos = getCore().readArchivoTrabajador(this.objTrabajador.Orden);

                foreach(ArchivoTrabajador arch in this.objTrabajador.Archivos)
                {
                    // Files of any other kind are left out, e.g. an "Imagen" form shows none of
                    // the worker's non-image files.
                    if(arch.TipoArchivo.Equals(this.tipoDoc))
                    {
                        objDocumentos.Add(arch);
                    }
                }
            }

            this.setConfiguracionGrid();
            this.InitializeGrid();

            verificarFechaVencimiento();
        }

        /// <summary>
        /// Commits any open cell edit, then cancels the close while the manager reports a data
        /// error. result is fixed to Yes, so no prompt appears. The core is released only when the
        /// close goes ahead.
        /// </summary>
        private void PlantillasWordBoundForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            bool cancel = false;
            if (this.objUltraGridManager.HasModifiedData)
            {
                this.objUltraGridManager.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

                DialogResult result = System.Windows.Forms.DialogResult.Yes;

                if ((result == DialogResult.Yes) && this.objUltraGridManager.HasDataError)
                {
                    // como se indica cancelar el cerrado del formulario, el objeto core, por lo tanto
                    // se tiene que liberar la comunicacion a mano, o se usara el cliente ligero cuando
                    // no corresponde en Remoting
                    e.Cancel = true;
                    cancel = true;
                }
            }
            if (!cancel)
            {
                this.releaseCore();
            }
        }

        /// <summary>
        /// Creates the grid manager and hooks its events along with the grid's InitializeRow and
        /// CellChange. Calling it a second time would create another manager and attach the grid
        /// handlers again.
        /// </summary>
        private void setConfiguracionGrid()
        {
            this.errorProviderPlantillasWord.SetIconAlignment(this.objZalvovexWinGridDocumentos, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.errorProviderPlantillasWord.SetIconPadding(this.objZalvovexWinGridDocumentos, 2);

            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridDocumentos);
            this.objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            this.objUltraGridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            this.objUltraGridManager.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_InitializeRow);
            this.objUltraGridManager.Grid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.Grid_CellChange);
            this.objUltraGridManager.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);
            // Two header lines let captions containing \n, such as "Fecha\nVencimiento", show on
            // two lines.
            this.objUltraGridManager.HeaderLines = 2;

            // Sobreescribimos las variables seteadas en el constructor de la clase
            this.objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }

        /// <summary>
        /// Tells the user the record for this file is being edited elsewhere, naming it by
        /// DescripcionArchivo.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            ArchivoTrabajador archivo = (ArchivoTrabajador)e.AlreadyBlockedObject;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este archivo : " +
                archivo.DescripcionArchivo, "Información:", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
        }

        /// <summary>
        /// Handles the button in the file-name cell. The chosen file's bytes go into the row object
        /// and its name goes into the cell. Cancelling the picker clears the name and the bytes and
        /// then rebinds the grid.
        /// </summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            if ((e.BaseEvent.Cell != null)
                && (e.BaseEvent.Cell.Column.Key.Equals("NombreArchivo")))
            {
                OpenFileDialog dlg = new OpenFileDialog();

                if(tipoDoc.Equals("Imagen"))
                {
                    // Image mode restricts the picker to BMP, JPG and GIF; other modes allow any
                    // file.
                    dlg.Filter = "Archivos de imagen(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
                }
                else
                {
                    dlg.Filter = "Ficheros | *.*";
                }

                DialogResult result = dlg.ShowDialog();

                /// añadimos los campos necesarios del archivo
                ArchivoTrabajador archivo = (ArchivoTrabajador)e.BaseEvent.Cell.Row.ListObject;
                if (result == DialogResult.OK)
                {
                    try
                    {
                        try
                        {
                            FileInfo fileInfo = new FileInfo(dlg.FileName);
                            this.sRutaTotalFichero = fileInfo.FullName;

                            // Almacenamos el archivo
                            FileStream fileStream = new FileStream(this.sRutaTotalFichero, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            byte[] bytes = new byte[fileStream.Length];
                            fileStream.Read(bytes, 0, (int)fileStream.Length);
                            fileStream.Close();

                            archivo.Archivo = bytes;
                            // The object and the cell both get the bare name, e.g. "C:\docs\a.pdf"
                            // becomes "a.pdf".
                            archivo.NombreArchivo = fileInfo.Name;

                            UltraGridRow gridRow = e.BaseEvent.Cell.Row;
                            gridRow.Cells["NombreArchivo"].Value = fileInfo.Name;
                        }
                        catch (System.IO.IOException)
                        {
                            ZalvovexMessageBox.Show("Otro usuario está editando el archivo " + this.sRutaTotalFichero, "Información:", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
                        }
                        catch (Exception except)
                        {
                            FormException frmExcepcion = new FormException(except);
                            frmExcepcion.ShowDialog();
                        }
                    }
                    catch (BrariTorException generalException)
                    {
                        FormException frmExcepcionGeneral = new FormException(generalException);
                        frmExcepcionGeneral.ShowDialog();
                    }
                }
                else
                {
                    UltraGridRow gridRow = e.BaseEvent.Cell.Row;
                    gridRow.Cells["NombreArchivo"].Value = string.Empty;
                    archivo.Archivo = null;

                    // Rebinding to the same container redraws the cleared row, and the grid's
                    // error text is then cleared.
                    objUltraGridManager.SetSource(objDocumentos);
                    objUltraGridManager.CoreAccess = getCore();
                    objUltraGridManager.Start();
                    this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
                }
            }
        }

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
        /// Opens the file-type editor modally, then reloads the types and rebuilds the columns so
        /// new or renamed types appear in the Tipo Archivo list. CargarComboTipoArchivo therefore
        /// runs twice: here and again inside InitializeGrid.
        /// </summary>
        private void objZalvovexButtonTiposArchivo_Click(object sender, System.EventArgs e)
        {

            try
            {
                ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo.TipoDeArchivoBoundForm tipoArchivo = new ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo.TipoDeArchivoBoundForm();
                tipoArchivo.ShowDialog();
                CargarComboTipoArchivo();
                InitializeGrid();
            }
            catch (Exception exception)
            {
                FormException frmExcepcion = new FormException(exception);
                frmExcepcion.ShowDialog();
            }
        }

        /// <summary>
        /// Stamps each row's object with tipoDoc as the row is initialized, so both reloaded and
        /// newly added rows carry the form's kind. InitializeComponent wires this handler, apart
        /// from Grid_InitializeRow.
        /// </summary>
        private void objZalvovexWinGridPlantillasWord_InitializeRow(
            object sender,
            Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            ArchivoTrabajador archivo = (ArchivoTrabajador)e.Row.ListObject;
            archivo.TipoArchivo = this.tipoDoc;
        }

        /// <summary>
        /// After rows are deleted, F5 rebuilds the grid from what the core returns; errors open a
        /// non-modal exception form.
        /// </summary>
        private void objUltraGridManager_UserDeletedObjects(
            object sender,
            GridUserDeletedObjectsEventArgs objects)
        {
            try
            {
                this.F5();
            }
            catch (Exception ex)
            {
                FormException frmExcepcion = new FormException(ex);
                frmExcepcion.Show();
            }
        }

        /// <summary>
        /// Reads the worker's files again, filters them into a new container by tipoDoc, rebinds
        /// the grid and reapplies expiry locking. Unsaved edits and unsaved new rows are dropped.
        /// Always returns true.
        /// </summary>
        protected override bool F5()
        {
            if(this.tipo.Equals("TrabajadorOrathor"))
            {
                this.objTrabajador.Archivos = getCore().readArchivoTrabajador(this.codTrabajador);
                this.objDocumentos = new BusinessContainer<ArchivoTrabajador>();

                foreach(ArchivoTrabajador arch in this.objTrabajador.Archivos)
                {
                    if(arch.TipoArchivo.Equals(this.tipoDoc))
                    {
                        objDocumentos.Add(arch);
                    }
                }
            }
            objUltraGridManager.SetSource(objDocumentos);
            objUltraGridManager.CoreAccess = getCore();
            objUltraGridManager.Start();

            this.verificarFechaVencimiento();

            this.errorProviderPlantillasWord.SetError(this.objZalvovexWinGridDocumentos, "");

            return true;
        }

        /// <summary>
        /// Adds a blank row only when every existing row passes IsValid. Otherwise nothing is
        /// added, and the collected errors appear on the grid, each followed by three spaces: two
        /// bad rows give "Error de datos: E1   E2   ".
        /// </summary>
        protected override bool F4()
        {
            //Al insertar chequear que las columnas obligatorias tebngan valores
            try
            {
                string error = string.Empty;

                bool fineData = true;

                this.objDocumentos.UpdateObjectContainer();

                foreach (ArchivoTrabajador arch in this.objDocumentos)
                {
                    if (!arch.IsValid())
                    {
                        fineData = false;
                        error = error + arch.Error + "   ";
                    }
                }

                if(fineData)
                {
                    ArchivoTrabajador doc = getCore().createArchivoTrabajador();
                    doc.CodTrabajador = this.codTrabajador;
                    // A new row starts with type id 1, this form's worker code and tipoDoc as its
                    // kind.
                    doc.IdTipoArchivo = 1;
                    doc.TipoArchivo = tipoDoc;
                    objDocumentos.Add(doc);
                }
                else
                {
                    this.errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Error de datos: " + error);
                }

                this.objZalvovexWinGridDocumentos.Refresh();

                // Run again so the added row's expiry cell is locked or unlocked to match its
                // type.
                this.verificarFechaVencimiento();
            }
            catch (Exception exception)
            {
                ZalvovexMessageBox.Show(exception.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
            }

            return true;
        }

        /// <summary>
        /// Clears old grid errors and then, if ArchivosValidos passes, saves each row. A row is
        /// updated when the core reports that its worker and file codes exist, and written
        /// otherwise; F5 then reloads. An exception stops the loop: earlier rows stay saved, later
        /// ones do not, and the grid is not reloaded. Always returns true.
        /// </summary>
        protected override bool F2()
        {
            this.errorProviderPlantillasWord.SetError(this.objZalvovexWinGridDocumentos, "");

            try
            {
                if(ArchivosValidos())
                {
                if (objTrabajador != null)
                {
                    // The worker object is left holding only this kind's files until F5 assigns
                    // the full list again.
                    objTrabajador.Archivos = objDocumentos;
                    foreach(ArchivoTrabajador archTrab in objTrabajador.Archivos)
                    {
                        if(getCore().existsArchivoTrabajador(archTrab.CodTrabajador, archTrab.CodArchivo))
                        {
                            getCore().updateArchivoTrabajador(archTrab);
                        }
                        else
                        {
                            getCore().writeArchivoTrabajador(archTrab);
                        }
                    }
                }

                this.F5();
                }
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Information);
            }

            return true;
        }

        /// <summary>
        /// Opens a stored file with its associated program. The bytes are written to a
        /// FicherosTemporales folder under the user's app data path, and that copy is started. If
        /// an old copy with the same name cannot be deleted, e.g. because it is still open, nothing
        /// is written and an "in use" message is shown.
        /// </summary>
        private void Imprimir(ArchivoTrabajador archivo)
        {
            if(archivo != null)
            {
                string sUserAppDataPath = Application.UserAppDataPath;
                // Only the bare name is kept, so each name has one temp copy, which the next open
                // of that name replaces.
                string sPath = sUserAppDataPath + @"\FicherosTemporales\" + Path.GetFileName(archivo.NombreArchivo);
                bool noTieneLibre = false;
                if (!Directory.Exists(sUserAppDataPath+@"\FicherosTemporales\"))
                {
                    Directory.CreateDirectory(sUserAppDataPath + @"\FicherosTemporales\");
                }

                try
                {
                    if (File.Exists(sPath))
                        File.Delete(sPath);
                }
                catch
                {
                    noTieneLibre = true;
                }

                if (!noTieneLibre)
                {
                    // A row with no bytes loaded throws a NullReferenceException on Archivo.Length
                    // below, which the double-click handler reports.
                    FileStream fsWrite = File.OpenWrite(sPath);
                    fsWrite.Write(archivo.Archivo, 0, archivo.Archivo.Length);
                    fsWrite.Close();
                    System.Diagnostics.Process.Start(sPath);
                }

                if (noTieneLibre)
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the double-clicked row's file through Imprimir; any error goes to a non-modal
        /// exception form.
        /// </summary>
        private void objZalvovexWinGridDocumentos_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            try
            {
                ArchivoTrabajador archivo = (ArchivoTrabajador)e.Row.ListObject;
                Imprimir(archivo);
            }
            catch (Exception ex)
            {
                FormException frmExcepcion = new FormException(ex);
                frmExcepcion.Show();
            }
        }

        /// <summary>
        /// Creates and lays out the buttons, the grid and the error provider, and wires the button
        /// clicks, the grid's InitializeRow and DoubleClickRow, and the form's Load and FormClosing
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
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
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Appearance = appearance11;
            this.objZalvovexWinGridDocumentos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Prompt = "Arrastre una columna aquí";
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellAppearance = appearance18;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowAppearance = appearance21;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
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
            // CargarDocumentoTrabajadorBoundForm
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
            this.Name = "CargarDocumentoTrabajadorBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Documentos";
            this.Load += new System.EventHandler(this.PlantillasWordBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlantillasWordBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
