/*
 * Lets the user attach, edit and open the files linked to a purchase invoice or a delivery note,
 * showing only the files whose Tipo equals the requested document kind. On Load the files are read
 * through the core, filtered into a business container and bound to an Infragistics grid through
 * ZalvovexUltraGridManager, after the column layout and the file-type value list are built. Insert
 * (F4) validates the bound rows and appends a new row prefilled from the parent document. Confirm
 * (F2) checks expiry dates and names, then updates or writes each row and reloads. Refresh (F5)
 * replaces the container with a fresh read. The pantalla field decides at every step which entity
 * type, container and core calls are used, while tiposArchivos decides which rows need an expiry
 * date.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc; 

using WelriTor;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using Zalvovex.WinForms.Util;
using IxraRex;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Core.Comunes;
using VelvoRia.WinForms.Util;


namespace VelvoRia.WinForms.ModuloImputacionCostos.Facturas
{
    public partial class CargarDocumentoFacturaBoundForm : FormKey, IScreenId
    {
        #region Miembros Privados

        /// <summary>
        /// Core access object, created on first use by getCore and disposed by releaseCore when the
        /// form closes.
        /// </summary>
        ICore objCore;
        /// <summary>
        /// Stays null until setConfiguracionGrid runs in Load, so InitializeGrid, F4, F5 and the
        /// closing handler must not run before that.
        /// </summary>
        ZalvovexUltraGridManager objUltraGridManager = null;
        /// <summary>
        /// Set only by the invoice constructor; it stays null when the form is built from a
        /// delivery note.
        /// </summary>
        private FacturaDeCompra objFactura;
        /// <summary>
        /// Set only by the delivery-note constructor; it stays null when the form is built from an
        /// invoice.
        /// </summary>
        private AlbaranesDeCompra objAlbaran;
        /// <summary>
        /// Document kind used to filter the loaded files and stamped on every row; the value
        /// "Imagen" also turns on the preview column, the PorDefecto column, 50-pixel rows and an
        /// image-only file filter.
        /// </summary>
        private string tipoDoc;
        /// <summary>
        /// Compared with PANTALLA_FACTURA everywhere; "F" selects the invoice entities and calls,
        /// and any other value selects the delivery-note ones.
        /// </summary>
        private string pantalla;
        /// <summary>
        /// Invoice files bound to the grid; F5 replaces this instance, so code must not keep its
        /// own reference to an older container.
        /// </summary>
        private BusinessContainer<ArchivoFacturas> objDocumentosF = new BusinessContainer<ArchivoFacturas>();
        /// <summary>
        /// Delivery-note files bound to the grid; like objDocumentosF, F5 replaces this instance on
        /// every reload.
        /// </summary>
        private BusinessContainer<ArchivoFacturasAlbaranes> objDocumentosA = new BusinessContainer<ArchivoFacturasAlbaranes>();
        /// <summary>
        /// File types refilled by CargarComboTipoArchivo; expiry checks match rows to these entries
        /// by the Descripcion text the grid shows.
        /// </summary>
        private BusinessContainer<TipoArchivo> tiposArchivos = new BusinessContainer<TipoArchivo>();
        /// <summary>
        /// Holds the full path of the last file chosen in the Nombre cell dialog, so the
        /// IOException message can name it.
        /// </summary>
        private String sRutaTotalFichero;
        private const string PANTALLA_AlBARAN = "A";
        private const string PANTALLA_FACTURA = "F";

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the dialog for an invoice; every branch with pantalla other than "F" reads
        /// objAlbaran, which this constructor leaves null.
        /// </summary>
        public CargarDocumentoFacturaBoundForm(FacturaDeCompra factura, string sTipo, string sPantalla)
        {
            this.objFactura = factura;
            this.tipoDoc = sTipo;
            this.pantalla = sPantalla;
            // Runs after the fields are set, because setScreenId inside InitializeForm already
            // reads tipoDoc.
            this.InitializeForm();
        }

        /// <summary>
        /// Builds the dialog for a delivery note; every branch with pantalla "F" reads objFactura,
        /// which this constructor leaves null.
        /// </summary>
        public CargarDocumentoFacturaBoundForm(AlbaranesDeCompra albaran, string sTipo, string sPantalla)
        {
            this.objAlbaran = albaran;
            this.tipoDoc = sTipo;
            this.pantalla = sPantalla;
            this.InitializeForm();
        }

        #endregion

        #region Inicializadores

        private void InitializeForm()
        {
            // Creates the controls first, so the title, translations and button images below have
            // controls to act on.
            InitializeComponent();

            setScreenId();

            this.objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
        }

        /// <summary>
        /// Rebuilds every column from scratch, so the grid can be reconfigured again after the file
        /// types change; it uses objUltraGridManager and therefore needs setConfiguracionGrid to
        /// have run.
        /// </summary>
        private void InitializeGrid()
        {
            this.objUltraGridManager.ClearColumns();

            // One column description is reused for all columns, and any setting not reassigned in
            // a later block carries over into the next column.
            ZalvovexUltraGridManager.StructColumnInfo formatoColumn = new ZalvovexUltraGridManager.StructColumnInfo();

            // The band name matches the entity type bound to the grid, so the columns attach to
            // the right band.
            if (pantalla == PANTALLA_FACTURA)
            {
                formatoColumn.BandName = "ArchivoFacturas";
            }
            else
            {
                formatoColumn.BandName = "ArchivoFacturasAlbaranes";
            }
            formatoColumn.ColHAlignment = ColHAlignment.Left;
            formatoColumn.AllowFiltering = true;
            formatoColumn.AllowGrouping = true;
            formatoColumn.AllowSummary = AllowRowSummaries.False;
            formatoColumn.ColumnName = "Nombre";
            formatoColumn.ColumnCaption = "Nombre Documento";
            formatoColumn.MaxLength = 100;
            formatoColumn.MinWidth = 100;
            formatoColumn.Width = 170;
            formatoColumn.MaxWidth = 200;
            // The edit button on the Nombre cell raises ManagedClickCellButton, which opens the
            // file chooser.
            formatoColumn.EditButton = true;
            formatoColumn.RaiseManagedClickCellButton = true;
            this.objUltraGridManager.AddVisibleColumn(formatoColumn);

            if (tipoDoc.Equals("Imagen"))
            {
                formatoColumn.ColumnName = "Imagen";
                formatoColumn.ColumnCaption = "Vista\nPrevia";
                // Marks the column as an image column; Grid_InitializeRow fills the bound Imagen
                // property that it shows.
                formatoColumn.Image = true;
                formatoColumn.EditButton = false;
                formatoColumn.MinWidth = 60;
                formatoColumn.Width = 80;
                formatoColumn.MaxWidth = 130;
                formatoColumn.RaiseManagedClickCellButton = false;


                this.objUltraGridManager.AddVisibleColumn(formatoColumn);
            }

            formatoColumn.ColumnName = "Descripcion";
            formatoColumn.ColumnCaption = "Descripción";
            formatoColumn.MaxLength = 100;
            formatoColumn.MinWidth = 100;
            formatoColumn.Width = 170;
            formatoColumn.MaxWidth = 200;
            formatoColumn.EditButton = false;
            // Undoes the Image flag carried over from the preview column when tipoDoc is "Imagen".
            formatoColumn.Image = false;
            formatoColumn.RaiseManagedClickCellButton = false;
            this.objUltraGridManager.AddVisibleColumn(formatoColumn);

            formatoColumn.ColumnName = "IdTipoArchivo";
            formatoColumn.ColumnCaption = "Tipo Archivo";
            formatoColumn.MaxLength = 50;
            formatoColumn.MinWidth = 100;
            formatoColumn.Width = 170;
            formatoColumn.MaxWidth = 200;
            // Also refreshes tiposArchivos as a side effect; the combo stores IdTipoArchivo and
            // displays Descripcion, which is why the other methods compare cell Text with
            // Descripcion.
            formatoColumn.ValueList = this.CargarComboTipoArchivo();
            this.objUltraGridManager.AddVisibleColumn(formatoColumn);


            formatoColumn.ColumnName = "FechaVencimiento";
            formatoColumn.ColumnCaption = "Fecha\nVencimiento";
            // Clears the value list carried over from the IdTipoArchivo column so the date column
            // does not show the type combo.
            formatoColumn.ValueList = null;
            formatoColumn.Date = true;
            formatoColumn.MinWidth = 50;
            formatoColumn.Width = 100;
            formatoColumn.MaxWidth = 150;
            formatoColumn.MaxLength = 20;
            formatoColumn.EditButton = false;
            formatoColumn.ColHAlignment = ColHAlignment.Right;
            formatoColumn.RaiseManagedClickCellButton = false;

            this.objUltraGridManager.AddVisibleColumn(formatoColumn);

            if (tipoDoc.Equals("Imagen"))
            {
                // Only the name, caption and widths are set here; the Date flag, right alignment
                // and MaxLength of the FechaVencimiento column carry over.
                formatoColumn.ColumnName = "PorDefecto";
                formatoColumn.ColumnCaption = "Por\nDefecto";
                formatoColumn.MinWidth = 60;
                formatoColumn.Width = 80;
                formatoColumn.MaxWidth = 130;
                this.objUltraGridManager.AddVisibleColumn(formatoColumn);
            }

            // With Autosave off, grid edits stay in the container until F2 writes them through the
            // core.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
            this.objUltraGridManager.CoreAccess = this.getCore();

            //Se le indica el origen de los datos
            if (pantalla == PANTALLA_FACTURA)
            {
                this.objUltraGridManager.SetSource(objDocumentosF);
            }
            else
            {
                this.objUltraGridManager.SetSource(objDocumentosA);
            }
            // Start is called last, after the columns, the core access and the source are all in
            // place.
            this.objUltraGridManager.Start();
        }

        #endregion

        /// <summary>
        /// Disables or enables each row's expiry date cell according to its file type; rows whose
        /// type text matches no entry keep their current activation. It needs both the rows and
        /// tiposArchivos loaded.
        /// </summary>
        private void verificarFechaVencimiento()
        { 
            foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
            {
                foreach (TipoArchivo archivo in tiposArchivos)
                {
                    if (row.Cells["IdTipoArchivo"].Text == archivo.Descripcion)
                    {
                        if (!archivo.TipoVencimiento)
                        {
                            row.Cells["FechaVencimiento"].Activation = Activation.Disabled;
                        }
                        else
                        {
                            row.Cells["FechaVencimiento"].Activation = Activation.AllowEdit;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For image documents, sets each row's height and fills the bound Imagen property with a
        /// preview picked by the extension of Nombre; other document kinds leave rows unchanged.
        /// </summary>
        private void Grid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            ArchivoFacturas row1 = null;
            ArchivoFacturasAlbaranes row2 = null;

            if (tipoDoc.Equals("Imagen"))
            {
                e.Row.Height = 50;

                if (pantalla == PANTALLA_FACTURA)
                {
                    row1 = (ArchivoFacturas)e.Row.ListObject;
                }
                else
                {
                    row2 = (ArchivoFacturasAlbaranes)e.Row.ListObject;
                }


                // Rows with a DBNull Nombre get no preview.
                if (e.Row.Cells["Nombre"].Value != System.DBNull.Value)
                {
                    string Extension = (string) e.Row.Cells["Nombre"].Value;
                    // Takes the text after the last dot, e.g. "scan.v2.jpg" has its last dot at
                    // index 7, so the substring starts at 8 with length 11 - 7 - 1 = 3, giving
                    // "jpg"; a name with no dot yields the whole name.
                    string extensionArchivo = Extension.Substring(Extension.LastIndexOf(".") + 1, Extension.Length - Extension.LastIndexOf(".") - 1);
                    // The comparison ignores case and trailing spaces, so "JPG", "jpg" and "Jpeg "
                    // all take the decoded-image path.
                    if (extensionArchivo.TrimEnd().ToUpper().Equals("GIF") || extensionArchivo.TrimEnd().ToUpper().Equals("BMP") || extensionArchivo.TrimEnd().ToUpper().Equals("JPG") || extensionArchivo.TrimEnd().ToUpper().Equals("JPEG"))
                    {
                        byte[] result = null;

                        if (pantalla == PANTALLA_FACTURA)
                        {
                            result = row1.Archivo;
                        }
                        else
                        {
                            result = row2.Archivo;
                        }

                        MemoryStream stream1 = new MemoryStream(result);
                        stream1.Read(result, 0, result.Length);
                        // Rewinds the stream, since the Read call above moved its position to the
                        // end and Image.FromStream reads from the current position.
                        stream1.Position = 0;
                        System.Drawing.Image img = System.Drawing.Image.FromStream(stream1);
                        if (pantalla == PANTALLA_FACTURA)
                        {
                            row1.Imagen = img;
                        }
                        else
                        {
                            row2.Imagen = img;
                        }
                        stream1.Close();
                    }
                    else if (extensionArchivo.TrimEnd().ToUpper().Equals("PDF"))
                    {
                        if (pantalla == PANTALLA_FACTURA)
                        {
                            row1.Imagen = IxraRex.Imagenes.GetImagenPDF();
                        }
                        else
                        {
                            row2.Imagen = IxraRex.Imagenes.GetImagenPDF();
                        }
                    }
                    else if (extensionArchivo.TrimEnd().ToUpper().Equals("DOC"))
                    {
                        if (pantalla == PANTALLA_FACTURA)
                        {
                            row1.Imagen = IxraRex.Imagenes.GetImagenWord();
                        }
                        else
                        {
                            row2.Imagen = IxraRex.Imagenes.GetImagenWord();
                        }
                    }
                    else if (extensionArchivo.TrimEnd().ToUpper().Equals("XLS"))
                    {
                        if (pantalla == PANTALLA_FACTURA)
                        {
                            row1.Imagen = IxraRex.Imagenes.GetBotonExcel();
                        }
                        else
                        {
                            row2.Imagen = IxraRex.Imagenes.GetBotonExcel();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the PorDefecto flag and the expiry date cell consistent after the user edits a
        /// cell.
        /// </summary>
        private void Grid_CellChange(object sender, CellEventArgs e)
        {
            //Comprueba que celda se ha modificado y en caso de ser el campo "Por Defecto" verifica si hay otro objeto con el campo "Por Defecto" a "True",
            //en caso afirmativo establece este a "False" ya que solo puede estar un archivo a " Por Defecto" por Tipo de Archivo .
            if (e.Cell.Column.Key.Equals("PorDefecto") && e.Cell.Text.Equals("True"))
            {
                int indiceregistro = e.Cell.Row.Index;
                foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
                {
                    // Example: rows 0, 1 and 2 with types "Factura", "Contrato", "Factura";
                    // ticking row 2 clears PorDefecto on row 0 only, since row 1 has another type
                    // text.
                    if (row.Index != indiceregistro && row.Cells["IdTipoArchivo"].Text == e.Cell.Row.Cells["IdTipoArchivo"].Text)
                    {
                        row.Cells["PorDefecto"].Value = false;
                    }
                }
            } 
            else if (e.Cell.Column.Key.Equals("IdTipoArchivo"))
            {
                foreach (TipoArchivo archivo in tiposArchivos)
                {
                    if (e.Cell.Text == archivo.Descripcion)
                    {
                        if (archivo.TipoVencimiento)
                        {
                            // A type that needs an expiry starts the row at the current date, so
                            // it passes the DateTime.MinValue check in ArchivosValidos until the
                            // user changes it.
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.Now;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Activation.AllowEdit;
                        }
                        else
                        {
                            // DateTime.MinValue marks a row with no expiry date; ArchivosValidos
                            // treats that value as missing only when the type requires an expiry.
                            e.Cell.Row.Cells["FechaVencimiento"].Value = DateTime.MinValue;
                            e.Cell.Row.Cells["FechaVencimiento"].Activation = Activation.Disabled;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reloads the file types through the core and returns them as a combo list keyed by
        /// IdTipoArchivo and shown by Descripcion.
        /// </summary>
        private ValueList CargarComboTipoArchivo()
        {
            // Replaces the shared tiposArchivos, so later expiry checks use the types read here.
            tiposArchivos= getCore().readTipoArchivo(string.Empty, -1);
            ValueList ValoresFormas = new ValueList();

            foreach (TipoArchivo archivo in tiposArchivos)
            {
                ValoresFormas.ValueListItems.Add(archivo.IdTipoArchivo, archivo.Descripcion);
            }

            return ValoresFormas;
        }

        /// <summary>
        /// Checks every row, without stopping at the first failure, so each invalid row is marked;
        /// it returns false if any row's type needs an expiry date that is still MinValue or any
        /// visible row has an empty Nombre.
        /// </summary>
        private bool ArchivosValidos()
        {
            ArchivoFacturas row1 = null;
            ArchivoFacturasAlbaranes row2 = null;
            bool resultado = true;

            foreach (UltraGridRow row in objZalvovexWinGridDocumentos.Rows)
            {
                // Obtenemos la linea correspondiente en función de si es una factura o un albarán
                if (pantalla == PANTALLA_FACTURA)
                {
                    row1 = (ArchivoFacturas) row.ListObject;
                }
                else
                {
                    row2 = (ArchivoFacturasAlbaranes) row.ListObject;
                }

                // Verificamos el archivo en función del mismo
                foreach (TipoArchivo archivo in tiposArchivos)
                {
                    if (pantalla == PANTALLA_FACTURA)
                    {
                        if (row.Cells["IdTipoArchivo"].Text == archivo.Descripcion)
                        {
                            if (archivo.TipoVencimiento)
                            {
                                // Comparing short date strings ignores the time part, so only the
                                // calendar date of MinValue counts as missing.
                                if (row1.FechaVencimiento.ToShortDateString() == DateTime.MinValue.ToShortDateString())
                                {
                                    // Earlier external errors on the row are cleared first, so
                                    // only this message is attached to it.
                                    row1.CleanExternalErrors();
                                    row1.AddExternalError("FechaVencimiento", "Fecha Vencimiento invalido");
                                    // Redraws the grid so the error attached to the row is shown
                                    // at once.
                                    objUltraGridManager.Grid.Refresh();

                                    resultado = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (row.Cells["IdTipoArchivo"].Text == archivo.Descripcion)
                        {
                            if (archivo.TipoVencimiento)
                            {
                                if (row2.FechaVencimiento.ToShortDateString() == DateTime.MinValue.ToShortDateString())
                                {
                                    row2.CleanExternalErrors();
                                    row2.AddExternalError("FechaVencimiento", "Fecha Vencimiento invalido");
                                    objUltraGridManager.Grid.Refresh();

                                    resultado = false;
                                }
                            }
                        }
                    }
                }
                // Hidden rows are skipped, and one error on the whole grid covers all rows with a
                // blank name.
                if ((!row.Hidden) && (row.Cells["Nombre"].Text.Trim().Equals(string.Empty)))
                {
                    errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Debe indicar un archivo existente");
                    resultado = false;
                }
            }

            return resultado;
        }

        #region Metodos

        /// <summary>
        /// Translates the controls for screen "0300005" in the user's language and sets the title;
        /// it is called from InitializeForm and reads tipoDoc, so tipoDoc must already be set.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("03", "0300005");

            Regionalizar.recorrerControles(this, "0300005", DatosUser.Idioma);


            if (tipoDoc.Equals("Imagen"))
            {
                // Image mode replaces the designer title; any other kind appends the screen id to
                // it.
                this.Text = "Imágenes  " + screenId.ToString();
            }
            else
            {
                this.Text = this.Text + screenId.ToString();
            }
        }

            /// <summary>
            /// Creates the core lazily on first call and returns the same instance afterwards.
            /// </summary>
            private ICore getCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Disposes the core when one was created; nothing is done if getCore never ran.
        /// </summary>
        private void releaseCore()
        {
            if (objCore != null)
            {
                objCore.Dispose();
            }
        }

        #endregion

        #region Eventos del formulario

        /// <summary>
        /// Loads the parent's files, keeps those whose Tipo equals tipoDoc, then builds the grid;
        /// the manager must exist before InitializeGrid, and InitializeGrid loads tiposArchivos and
        /// the rows that verificarFechaVencimiento then reads.
        /// </summary>
        private void PlantillasWordBoundForm_Load(object sender, EventArgs e)
        {
            if (pantalla == PANTALLA_FACTURA)
            {
                // The parent document keeps every file read from the core, while the grid
                // container holds only the filtered subset.
                objFactura.ArchivosFactura = getCore().readArchivoFacturas(objFactura.Empresa, objFactura.TipoDocumento, objFactura.CodProveedor, objFactura.NroFactura, objFactura.FechaFactura);
                foreach (ArchivoFacturas item in objFactura.ArchivosFactura)
                {
                    if (item.Tipo.Equals(tipoDoc))
                    {
                        objDocumentosF.Add(item);
                    }
                }
            } 
            else 
            {
                objAlbaran.ArchivosAlbaran = getCore().readArchivoFacturasAlbaranes(objAlbaran.CodEmpresa, objAlbaran.TipoDocumento, objAlbaran.CodProveedor, objAlbaran.NroFactura, objAlbaran.FechaFactura);
                foreach (ArchivoFacturasAlbaranes item in objAlbaran.ArchivosAlbaran)
                {
                    if (item.Tipo.Equals(tipoDoc))
                    {
                        objDocumentosA.Add(item);
                    }
                }
            }

            setConfiguracionGrid();
            InitializeGrid();
            verificarFechaVencimiento();
        }

        /// <summary>
        /// When the grid has modified data and the manager also reports a data error, closing is
        /// cancelled and the core is kept for further use; in every other case the core is
        /// disposed.
        /// </summary>
        private void PlantillasWordBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool abandonarFormulario = false;

            if (objUltraGridManager.HasModifiedData)
            {
                // Leaves edit mode first so a value still being typed is committed before the
                // error check.
                objUltraGridManager.Grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

                if (DialogResult.Yes == DialogResult.Yes)
                {
                	if (objUltraGridManager.HasDataError)
                    {
                        e.Cancel = true;
                        abandonarFormulario = true;
                    }
                }
            }
            if (!abandonarFormulario)
            {
            	releaseCore();
            }
        }

        #endregion

        /// <summary>
        /// Creates the grid manager around the designer grid and wires its events; the grid events
        /// added here run alongside the InitializeRow handler the designer already wires.
        /// </summary>
        private void setConfiguracionGrid()
        {
            errorProviderPlantillasWord.SetIconAlignment(this.objZalvovexWinGridDocumentos, ErrorIconAlignment.TopRight);
            errorProviderPlantillasWord.SetIconPadding(this.objZalvovexWinGridDocumentos, 2);

            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridDocumentos);

            this.objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            this.objUltraGridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objUltraGridManager_ManagedClickCellButton);
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            this.objUltraGridManager.Grid.CellChange += new CellEventHandler(Grid_CellChange);
            this.objUltraGridManager.UserDeletedObjects += new GridUserDeletedObjectsEventHandler(objUltraGridManager_UserDeletedObjects);
            // Two header lines let the captions containing "\n", such as "Vista\nPrevia", show on
            // two rows.
            this.objUltraGridManager.HeaderLines = 2;

            objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }

        /// <summary>
        /// Tells the user that another user is editing the file's record, naming it by its
        /// description.
        /// </summary>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // The blocked object is cast to the file type of the document this dialog works on.
            string descripcion = (pantalla == PANTALLA_FACTURA) ? ((ArchivoFacturas)e.AlreadyBlockedObject).Descripcion : ((ArchivoFacturasAlbaranes)e.AlreadyBlockedObject).Descripcion;
            ZalvovexMessageBox.Show("Otro usuario está editando el registro correspondiente a este archivo : " + descripcion, "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
        }

        #region Métodos para los eventos de los componentes

        /// <summary>
        /// Confirm button; runs the same F2 handler named in its caption.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            F2();
        }

        /// <summary>
        /// Insert button; runs the same F4 handler named in its caption.
        /// </summary>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            F4();
        }

        /// <summary>
        /// Refresh button; runs the same F5 handler named in its caption.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            F5();
        }

        /// <summary>
        /// Opens the file type maintenance dialog modally, then reloads the types and rebuilds the
        /// grid columns so the combo and the expiry checks see any changes.
        /// </summary>
        private void objZalvovexButtonTiposArchivo_Click(object sender, EventArgs e)
        {
            try
            {
                ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo.TipoDeArchivoBoundForm tipoArchivoColeccion = new ORATHOR.ModuloComunes.Ficheros.TiposDeArchivo.TipoDeArchivoBoundForm();

                tipoArchivoColeccion.ShowDialog();

                this.CargarComboTipoArchivo();
                InitializeGrid();
            }
            catch (Exception ex)
            {
                // Any failure here is shown in a modal exception form instead of escaping the
                // click handler.
                FormException FormError = new FormException(ex);

                FormError.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Handles the edit button of the Nombre cell: choosing a file loads its bytes and name
        /// into the row, while cancelling clears both and rebinds the grid.
        /// </summary>
        private void objUltraGridManager_ManagedClickCellButton(object sender, GridManagedClickCellButonEventArgs e)
        {
            ArchivoFacturas row1 = null;
            ArchivoFacturasAlbaranes row2 =null;

            //El UltraGridManager se encarga de crear manejadores de evento que se disparan al clicar sobre
            //la celda del boton de un objeto grid, este método se ejecutará cuando la columna sea del tipo
            //boton
            if ((e.BaseEvent.Cell != null) && (e.BaseEvent.Cell.Column.Key.Equals("Nombre")))
            {
                OpenFileDialog nombreFichero = new OpenFileDialog();
                if ((tipoDoc.Equals("Imagen")))
                {
                    // Image mode only offers BMP, JPG and GIF files.
                    nombreFichero.Filter = "Archivos de imagen(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF";
                }
                else
                {
                    nombreFichero.Filter = "Ficheros | *.*";
                }

                DialogResult result = nombreFichero.ShowDialog();
                // The row object is taken before checking the result, since both the load and the
                // clear paths need it.
                if (pantalla == PANTALLA_FACTURA)
                {
                    row1 = (ArchivoFacturas)e.BaseEvent.Cell.Row.ListObject;
                }
                else
                {
                    row2 = (ArchivoFacturasAlbaranes)e.BaseEvent.Cell.Row.ListObject;
                }
                if (result == DialogResult.OK)
                {
                    try
                    {
                        FileInfo archivoInfo = new FileInfo(nombreFichero.FileName);
                        sRutaTotalFichero = archivoInfo.FullName;
                        // FileShare.ReadWrite lets a file still open in another program be read;
                        // an IOException from opening or reading falls into the message below.
                        FileStream fs = new FileStream(sRutaTotalFichero, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        byte[] buffer = new byte[(int) fs.Length];
                        // The whole file is read into one buffer sized from the stream length and
                        // stored on the row, so the bytes are saved with it on F2.
                        fs.Read(buffer, 0, (int) fs.Length);
                        fs.Close();
                        if (pantalla == PANTALLA_FACTURA)
                        {
                            row1.Archivo = buffer;
                            row1.Nombre = archivoInfo.Name;
                        }
                        else
                        {
                            row2.Archivo = buffer;
                            row2.Nombre = archivoInfo.Name;
                        }

                        UltraGridRow row = e.BaseEvent.Cell.Row;
                        // Writes the name through the grid cell as well, so the display updates
                        // without a rebind.
                        row.Cells["Nombre"].Value = archivoInfo.Name;
                    }
                    catch (IOException)
                    {
                        ZalvovexMessageBox.Show("Otro usuario está editando el archivo " + sRutaTotalFichero, "Información:", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
                    }
                    catch (Exception ex)
                    {
                        FormException FormError = new FormException(ex);

                        FormError.ShowDialog();
                    }
                }
                else
                {
                    // On cancel the row loses its name and bytes, and the source is rebound and
                    // the manager restarted so the grid shows the cleared row.
                    UltraGridRow row = e.BaseEvent.Cell.Row;
                    row.Cells["Nombre"].Value = string.Empty;
                    if (pantalla == PANTALLA_FACTURA)
                    {
                        row1.Archivo = null;
                        objUltraGridManager.SetSource(objDocumentosF);
                    }
                    else
                    {
                        row2.Archivo = null;
                        objUltraGridManager.SetSource(objDocumentosA);
                    }
                    objUltraGridManager.CoreAccess = getCore();
                    objUltraGridManager.Start();
                    // Clears any earlier grid error, such as the one for an empty name.
                    errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
                }
            }
        }
        /// <summary>
        /// Runs as each row is initialized, including new rows, and stamps tipoDoc on the row
        /// object so saved files keep the kind the dialog was opened for.
        /// </summary>
        private void objZalvovexWinGridPlantillasWord_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (pantalla == PANTALLA_FACTURA)
            {
                ArchivoFacturas row = (ArchivoFacturas)e.Row.ListObject;
                row.Tipo = this.tipoDoc;
            }
            else
            {
                ArchivoFacturasAlbaranes row = (ArchivoFacturasAlbaranes)e.Row.ListObject;
                row.Tipo = this.tipoDoc;
            }
        }

        /// <summary>
        /// After the user deletes rows, the grid is reloaded from the core through F5; failures are
        /// shown in a non-modal exception form.
        /// </summary>
        private void objUltraGridManager_UserDeletedObjects(object sender, GridUserDeletedObjectsEventArgs objects)
        {
            try
            {
                this.F5();

            }
            catch (Exception ex)
            {
                FormException FormError = new FormException(ex);

                FormError.Show();
            }
        }

        /// <summary>
        /// Rereads the parent's files into a new container, rebinds and restarts the grid,
        /// reapplies the expiry cell rules and clears the grid error; unsaved edits are discarded.
        /// </summary>
        protected override bool F5()
        {
            if (pantalla == PANTALLA_FACTURA)
            {
                objFactura.ArchivosFactura = getCore().readArchivoFacturas(objFactura.Empresa, objFactura.TipoDocumento, objFactura.CodProveedor, objFactura.NroFactura, objFactura.FechaFactura);
                // A new container is used so items from the previous load are not kept.
                objDocumentosF = new BusinessContainer<ArchivoFacturas>();
                foreach (ArchivoFacturas item in objFactura.ArchivosFactura)
                {
                    if (item.Tipo.Equals(tipoDoc))
                    {
                        objDocumentosF.Add(item);
                    }
                }
                objUltraGridManager.SetSource(objDocumentosF);
                objUltraGridManager.CoreAccess = getCore();
                objUltraGridManager.Start();
                verificarFechaVencimiento();
                errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
            }
            else
            {
                objAlbaran.ArchivosAlbaran = getCore().readArchivoFacturasAlbaranes(objAlbaran.CodEmpresa, objAlbaran.TipoDocumento, objAlbaran.CodProveedor, objAlbaran.NroFactura, objAlbaran.FechaFactura);
                objDocumentosA = new BusinessContainer<ArchivoFacturasAlbaranes>();
                foreach (ArchivoFacturasAlbaranes item in objAlbaran.ArchivosAlbaran)
                {
                    if (item.Tipo.Equals(tipoDoc))
                    {
                        objDocumentosA.Add(item);
                    }
                }
                objUltraGridManager.SetSource(objDocumentosA);
                objUltraGridManager.CoreAccess = getCore();
                objUltraGridManager.Start();
                verificarFechaVencimiento();
                errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
            }
            return true;
        }

        /// <summary>
        /// Validates every bound row; if all pass, it appends a new row prefilled with the parent's
        /// key fields, otherwise it shows their errors on the grid.
        /// </summary>
        protected override bool F4()
        {
            try
            {
                string errores = string.Empty;
                bool totalmenteValido = true;

                if (pantalla == PANTALLA_FACTURA)
                {
                    // Pushes pending grid edits into the container before the rows are validated.
                    objDocumentosF.UpdateObjectContainer();
                    foreach (ArchivoFacturas item in objDocumentosF)
                    {
                        if (!item.IsValid())
                        {
                            totalmenteValido = false;
                            // Errors are joined with three spaces, e.g. two invalid rows with
                            // errors "A" and "B" give "Error de datos: A   B   ".
                            errores = errores + item.Error + "   ";
                        }
                    }

                    if (totalmenteValido)
                    {
                        ArchivoFacturas objNuevo = getCore().createArchivoFacturas();

                        objNuevo.Empresa = objFactura.Empresa;
                        objNuevo.TipoDocumento = objFactura.TipoDocumento;
                        objNuevo.Proveedor = objFactura.CodProveedor;
                        objNuevo.NroFactura = objFactura.NroFactura;
                        objNuevo.Fecha = objFactura.FechaFactura;
                        // A new row starts with type id 1 and the dialog's document kind.
                        objNuevo.IdTipoArchivo = 1;
                        objNuevo.Tipo = this.tipoDoc;

                        objDocumentosF.Add(objNuevo);
                    }
                    else
                    {
                        errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Error de datos: " + errores);
                    }
                    objZalvovexWinGridDocumentos.Refresh();
                }
                else
                {
                    objDocumentosA.UpdateObjectContainer();
                    foreach (ArchivoFacturasAlbaranes item in objDocumentosA)
                    {
                        if (!item.IsValid())
                        {
                            totalmenteValido = false;
                            errores = errores + item.Error + "   ";
                        }
                    }

                    if (totalmenteValido)
                    {
                        ArchivoFacturasAlbaranes objNuevo = getCore().createArchivoFacturasAlbaranes();

                        objNuevo.Empresa = objAlbaran.CodEmpresa;
                        objNuevo.TipoDocumento = objAlbaran.TipoDocumento;
                        objNuevo.Proveedor = objAlbaran.CodProveedor;
                        objNuevo.NroFactura = objAlbaran.NroFactura;
                        objNuevo.Fecha = objAlbaran.FechaFactura;
                        objNuevo.IdTipoArchivo = 1;
                        objNuevo.Tipo = this.tipoDoc;

                        objDocumentosA.Add(objNuevo);
                    }
                    else
                    {
                        errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "Error de datos: " + errores);
                    }
                    objZalvovexWinGridDocumentos.Refresh();
                }
                // Applies the expiry cell rule to every row again, including the one just added.
                verificarFechaVencimiento();
            }

            catch (Exception ex)
            {

                // Failures are shown as a message and the method still reports the key as handled.
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
            }
            return true;
        }

        /// <summary>
        /// Clears the grid error, then saves only when ArchivosValidos passes: each row is updated
        /// if the core reports it exists and written otherwise, and F5 reloads the saved state.
        /// </summary>
        protected override bool F2()
        {
            errorProviderPlantillasWord.SetError(objZalvovexWinGridDocumentos, "");
            try
            {
                if (ArchivosValidos())
                {
                    if (pantalla == PANTALLA_FACTURA)
                    {
                        if (objFactura != null)
                        {
                            // The parent document takes the grid container as its file list before
                            // the rows are saved.
                            objFactura.ArchivosFactura = objDocumentosF;

                            foreach (ArchivoFacturas row in objFactura.ArchivosFactura)
                            {
                                // The key arguments for this existence check start with Codigo,
                                // while the delivery-note check below passes Codigo last.
                                if (getCore().existsArchivoFacturas(row.Codigo, row.Empresa, row.TipoDocumento, row.Proveedor, row.NroFactura, row.Fecha, row.Tipo))
                                {
                                    getCore().updateArchivoFacturas(row);
                                }
                                else
                                {
                                    getCore().writeArchivoFacturas(row);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (objAlbaran != null)
                        {
                            objAlbaran.ArchivosAlbaran = objDocumentosA;

                            foreach (ArchivoFacturasAlbaranes row in objAlbaran.ArchivosAlbaran)
                            {
                                if (getCore().existsArchivoFacturasAlbaranes(row.Empresa, row.TipoDocumento, row.Proveedor, row.NroFactura, row.Fecha, row.Codigo))
                                {
                                    getCore().updateArchivoFacturasAlbaranes(row);
                                }
                                else
                                {
                                    getCore().writeArchivoFacturasAlbaranes(row);
                                }
                            }
                        }
                    }

                    // Reloading after saving replaces the container with the stored rows.
                    F5();
                }
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(ex.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Informacion);
            }
            return true;
        }

        /// <summary>
        /// Opens an invoice file by writing its bytes to FicherosTemporales under the user's
        /// application data folder and starting it with the program registered for its extension.
        /// </summary>
        private void ImprimirFacturas(ArchivoFacturas archivo)
        {
            if (archivo != null)
            {
                // Path.GetFileName drops any folder part, e.g. Nombre "docs\\fac.pdf" gives
                // "...\\FicherosTemporales\\fac.pdf".
                string nombreFichero = Application.UserAppDataPath + "\\FicherosTemporales\\" + Path.GetFileName(archivo.Nombre);

                if (!Directory.Exists(Application.UserAppDataPath + "\\FicherosTemporales\\"))
                {
                    Directory.CreateDirectory(Application.UserAppDataPath + "\\FicherosTemporales\\");
                }

                bool mismoFichero = false;
                try
                {
                    if (File.Exists(nombreFichero))
                    {
                        // An older copy is deleted first; if deleting fails, for example because
                        // the file is open, the document is not opened and a message is shown
                        // instead.
                        File.Delete(nombreFichero);
                    }
                }
                catch
                {
                    mismoFichero = true;
                }

                if (!mismoFichero)
                {
                    // The file is written fresh, since any older copy at this path was deleted
                    // above.
                    FileStream fs1 = System.IO.File.OpenWrite(nombreFichero);
                    fs1.Write(archivo.Archivo, 0, archivo.Archivo.Length);
                    fs1.Close();
                    System.Diagnostics.Process.Start(nombreFichero);
                }

                if (mismoFichero)
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                }

            }
        }


        /// <summary>
        /// Does the same as ImprimirFacturas for a delivery-note file: it writes the bytes to the
        /// temporary folder and opens them.
        /// </summary>
        private void ImprimirFacturasAlbaranes(ArchivoFacturasAlbaranes archivo)
        {
            if (archivo != null)
            {
                string nombreFichero = Application.UserAppDataPath + "\\FicherosTemporales\\" + Path.GetFileName(archivo.Nombre);

                if (!Directory.Exists(Application.UserAppDataPath + "\\FicherosTemporales\\"))
                {
                    Directory.CreateDirectory(Application.UserAppDataPath + "\\FicherosTemporales\\");
                }

                bool mismoFichero = false;
                try
                {
                    if (File.Exists(nombreFichero))
                    {
                        File.Delete(nombreFichero);
                    }
                }
                catch
                {
                    mismoFichero = true;
                }

                if (!mismoFichero)
                {
                    FileStream fs1 = System.IO.File.OpenWrite(nombreFichero);
                    fs1.Write(archivo.Archivo, 0, archivo.Archivo.Length);
                    fs1.Close();
                    System.Diagnostics.Process.Start(nombreFichero);
                }

                if (mismoFichero)
                {
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                }

            }
        }
        /// <summary>
        /// Double-clicking a row opens its stored file through the method that matches pantalla;
        /// failures are shown in a non-modal exception form.
        /// </summary>
        private void objZalvovexWinGridDocumentos_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (pantalla == PANTALLA_FACTURA)
                {
                    ArchivoFacturas archivo = (ArchivoFacturas)e.Row.ListObject;
                    ImprimirFacturas(archivo);
                }
                else
                {
                    ArchivoFacturasAlbaranes archivo = (ArchivoFacturasAlbaranes)e.Row.ListObject;
                    ImprimirFacturasAlbaranes(archivo);
                }
            }
            catch (Exception ex)
            {
                FormException form = new FormException(ex);
                form.Show();
            }
        }
    }
}
