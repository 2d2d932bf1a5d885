/*
 * Lets the user choose an obra, either by typing its code or through a search dialog, and then
 * lists the files linked to it in two grids: files attached to the obra directly, and files
 * reached through invoices and delivery notes. The code check and the search both set the bObraOK
 * flag, and dataOK reads that flag before F5 loads data. Load must run first, because it creates
 * the two grid managers that every later grid call uses. Double-clicking a row writes that file
 * into a temporary folder and opens it, and the print button prints every visible row of the
 * active tab. One core is created on first use, shared by all reads, and disposed when the form
 * closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Zalvovex.WinForms.Searchs.Implementations.PresupuestosObra.Obra;


namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class DocumentosAsociadosObraBoundForm : FormKey, IScreenId
    {
		//----------------------------------------------------------------
		// CONSTANTES
		//----------------------------------------------------------------
        const string COD_OBRA_NO_VACIO = "El código de Obra no puede estar vacio.";
        /// <summary>
        /// Shown when readObraOrathor returns no obra but reports that the user has access. Every
        /// message here goes through traducir before it is shown.
        /// </summary>
        const string COD_OBRA_INEXISTENTE = "Código de Obra inexistente.";
        /// <summary>
        /// Shown when readObraOrathor returns no obra and the out flag permisoAcceso comes back
        /// false.
        /// </summary>
        const string NO_TIENE_PERMISO = "No tiene acceso a la obra.";


        //----------------------------------------------------------------
        // VARIABLES
        //----------------------------------------------------------------
        private ICore core;
        /// <summary>
        /// Holds whether the obra code on screen has been accepted. The search dialog and a
        /// successful lookup set it to true. A failed lookup or an empty code sets it to false.
        /// dataOK returns it, so F5 loads nothing while it is false.
        /// </summary>
        private bool bObraOK;
        /// <summary>
        /// Both managers are created in Load, and iniciarGridArchivosObra,
        /// iniciarGridArchivosFacturaAlbaram and F5 all use them, so none of those may run before
        /// the form has loaded.
        /// </summary>
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerObras;
        private ZalvovexUltraGridManager objZalvovexUltraGridManagerFacturas;
    
    
        //----------------------------------------------------------------
        // CONSTRUCTOR
        //----------------------------------------------------------------
        public DocumentosAsociadosObraBoundForm()
        {
            // The controls must exist before Regionalizar walks them to translate their captions.
            this.InitializeComponent();

            // Translates the captions of all controls for screen code "1200268" into the user's
            // language. setScreenId uses the same screen code.
            Regionalizar.recorrerControles(this, "1200268", DatosUser.Idioma);
            
            //iniciar id de pantalla
            setScreenId();
        }

        #region EVENTOS FORMULARIO

        //---------------------------------------------------------------
        // Evento: CLICK de Buscar Obra
        //---------------------------------------------------------------
        private void objZalvovexButton_searchObra_Click(object sender, EventArgs e)
        {           
            // Any failure while showing or reading the dialog is reported in a FormException
            // window instead of reaching the caller.
            try
            {
                using (ObraSearchForm frm = new ObraSearchForm())
                {
                    // Only an OK result copies values. Cancel leaves the code, the description and
                    // bObraOK as they were.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Column 0 of the selected row is taken as the obra code and column 1 as
                        // its description.
                        objZalvovexTextEditor_codigoObra.Text = frm.getSelectedRow()[0];
                        objZalvovexTextEditor_descObra.Text = frm.getSelectedRow()[1];
                        // The dialog's choice is accepted as valid without a second
                        // readObraOrathor lookup, so the error icon is cleared and the flag is set
                        // directly.
                        objErrorProvider.SetError(objZalvovexTextEditor_descObra, string.Empty);
                        this.bObraOK = true;
                    }
                }
            }
            catch (Exception ex)
            {
                new FormException(ex).Show();
            }
        }
        /// <summary>
        /// The button and the F5 key both end in F5(). The button goes through refrescar so that
        /// the busy animation is shown around the load.
        /// </summary>
        private void objZalvovexButtonCargar_Click(object sender, EventArgs e)
        {
            this.refrescar();
        }

        /// <summary>
        /// Checks the typed code each time the code editor leaves edit mode, and shows either the
        /// obra description or an error icon.
        /// </summary>
        private void objZalvovexTextEditor_codigoObra_AfterExitEditMode(object sender, EventArgs e)
        {
            ObraOrathor objObra;
            bool permisoAcceso;

            string codigo = this.objZalvovexTextEditor_codigoObra.Text;

            // An empty code does nothing here and leaves bObraOK and the description unchanged.
            // dataOK handles the empty case when loading.
            if (codigo != string.Empty)
            {
                try
                {
                    // Returns the obra, or null. The out flag permisoAcceso tells the two null
                    // cases apart: the obra does not exist, or the user named in
                    // DatosUserGeneral.Nombre has no access to it.
                    objObra = this.getCore().readObraOrathor(codigo, DatosUserGeneral.Nombre, out permisoAcceso);
                    // A null result clears the flag, so F5 will not load until a valid code is
                    // entered or picked.
                    bObraOK = objObra != null;

                    if (bObraOK)
                    {
                        objZalvovexTextEditor_descObra.Text = objObra.Descripcion;
                        // Error icons are always placed on the description box, not on the code
                        // box. Clearing them here removes any earlier message.
                        objErrorProvider.SetError(objZalvovexTextEditor_descObra, string.Empty);
                    }
                    else
                    {
                        string msgError;
                        // For example, a null obra with permisoAcceso true gives "Código de Obra
                        // inexistente.", and a null obra with false gives "No tiene acceso a la
                        // obra."
                        if (permisoAcceso)
                        {
                            msgError = COD_OBRA_INEXISTENTE;
                        }
                        else
                        {
                            msgError = NO_TIENE_PERMISO;
                        }

                        objErrorProvider.SetError(objZalvovexTextEditor_descObra, this.traducir(msgError));
                    }
                }
                catch (Exception ex)
                {
                    new FormException(ex).Show();
                }
            }
        }

        //---------------------------------------------------------------
        // Evento: LOAD del formulario
        //---------------------------------------------------------------
        private void DocumentosAsociadosObraBoundForm_Load(object sender, EventArgs e)
        {
            // Puts images on the refresh, print and search buttons.
            iniciarApariencia();
            // Takes the tab control out of the tab order, so the Tab key moves between the filter
            // editors.
            objZalvovexTabControl.TabStop = false;
            // Focus starts in the code editor, ready for typing.
            objZalvovexTextEditor_codigoObra.Focus();

            //inizializo los gridmanager
            objZalvovexUltraGridManagerObras = new ZalvovexUltraGridManager(this.objZalvovexWinGridObras);
            // Each manager wraps one grid. They must exist before the init methods below call
            // ClearColumns and the other manager methods on them.
            objZalvovexUltraGridManagerFacturas = new ZalvovexUltraGridManager(this.objZalvovexWinGridFacturas);

            // Both grids get their columns and an empty container at load, so their headers show
            // before any search. F5 rebuilds them again each time.
            this.iniciarGridArchivosObra();
            this.iniciarGridArchivosFacturaAlbaram();
        }

        //---------------------------------------------------------------
        // Evento: FORMCLOSING del formulario
        //---------------------------------------------------------------
        private void DocumentosAsociadosObraBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A core exists only if getCore was called at least once. If it was, it is disposed
            // here along with the form.
            if (this.core != null)
            {
                this.core.Dispose();
            }
        }

        /// <summary>
        /// Double-clicking an obra row opens that file with the program Windows associates with it
        /// (click = true).
        /// </summary>
        private void objZalvovexWinGridObras_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            try
            {
                // The bound object of an obra row is an ArchivoObra, and it already holds the file
                // bytes. A cast failure ends up in the catch below.
                ArchivoObra archivo = (ArchivoObra)e.Row.ListObject;
                this.ImprimirObras(archivo, true);
            }
            catch (Exception ex)
            {
                new FormException(ex).Show();
            }
        }

        /// <summary>
        /// Double-clicking an invoice row also opens the file. ImprimirFacturas reads the file
        /// bytes from the core again, based on the row's origin.
        /// </summary>
        private void objZalvovexWinGridFacturas_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            try
            {
                NodoArchivoFacturas archivo = (NodoArchivoFacturas)e.Row.ListObject;
                // Passing true opens the file instead of printing it.
                this.ImprimirFacturas(archivo, true);
            }
            catch (Exception ex)
            {
                new FormException(ex).Show();
            }
        }

        /// <summary>
        /// Runs for each row as it is bound. It sets the row height and fills Imagen, which the
        /// picture column "Imagen" shows as a preview.
        /// </summary>
        private void GridObras_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            //fila a 50 de altura
            {
                ArchivoObra archivo = null;

                // A 50-pixel row is tall enough for the thumbnail in the preview column.
                e.Row.Height = 50;
                archivo = (ArchivoObra)e.Row.ListObject;

                //Aqui se trata la imagen de la miniatura en el grid
                if (e.Row.Cells["Nombre"].Value != DBNull.Value)
                {
                    //comprobamos si el archivoimagen es un documento en vez de una imagen
                    string text = (string)e.Row.Cells["Nombre"].Value;
                    // Takes the extension as the text after the last dot. For "plano.JPG",
                    // LastIndexOf gives 5, so Substring(6, 9 - 5 - 1 = 3) returns "JPG". A name
                    // with no dot gives -1, so the whole name is taken.
                    string documento = text.Substring(text.LastIndexOf(".") + 1, text.Length - text.LastIndexOf(".") - 1);
                    // The extension is trimmed and uppercased before the check, so "jpg " matches
                    // too. GIF, BMP, JPG and JPEG are decoded from the file bytes. PDF, DOC/DOCX
                    // and XLS/XLSX get fixed icons. Any other extension leaves Imagen as it was.
                    if (documento.TrimEnd().ToUpper().Equals("GIF") || documento.TrimEnd().ToUpper().Equals("BMP") || documento.TrimEnd().ToUpper().Equals("JPG") || documento.TrimEnd().ToUpper().Equals("JPEG"))
                    {
                        byte[] valoresArchivo = null;
                        valoresArchivo = archivo.Archivo;
                        // Wraps the file bytes that the bound ArchivoObra already holds, so no
                        // core call is needed for an obra thumbnail.
                        MemoryStream flujoData = new MemoryStream(valoresArchivo);
                        flujoData.Read(valoresArchivo, 0, valoresArchivo.Length);
                        // Read leaves the position at the end of the stream, so it is set back to
                        // 0. Otherwise Image.FromStream would start at the end and find no data.
                        flujoData.Position = 0;
                        System.Drawing.Image imagenArchivo = System.Drawing.Image.FromStream(flujoData);
                        archivo.Imagen = imagenArchivo;
                        flujoData.Close();
                    }
                    else if (documento.TrimEnd().ToUpper().Equals("PDF"))
                    {
                        archivo.Imagen = IxraRex.Imagenes.GetImagenPDF();
                    }
                    else if (documento.TrimEnd().ToUpper().Equals("DOC") || documento.TrimEnd().ToUpper().Equals("DOCX"))
                    {
                        archivo.Imagen = IxraRex.Imagenes.GetImagenWord();
                    }
                    else if (documento.TrimEnd().ToUpper().Equals("XLS") || documento.TrimEnd().ToUpper().Equals("XLSX"))
                    {
                        // Excel files get the Excel button image as their preview icon.
                        archivo.Imagen = IxraRex.Imagenes.GetBotonExcel();
                    }
                }
            }
        }

        /// <summary>
        /// The invoice version of the thumbnail handler. The bound node does not carry file bytes,
        /// so each image row costs one core read during binding.
        /// </summary>
        private void GridFacturas_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            //fila a 50 de altura
            {
                ArchivoFacturas archivoF = null;
                ArchivoFacturasAlbaranes archivoFA = null;
                NodoArchivoFacturas archivo = null;

                e.Row.Height = 50;
                // The bound object is a NodoArchivoFacturas. A null object skips the whole row
                // except for its height.
                archivo = (NodoArchivoFacturas)e.Row.ListObject;

                if (archivo != null)
                {  
                    // Facturas/Albaranes
                    if (archivo.TipoOrigen.Equals("FACTURA") ||
                        archivo.TipoOrigen.Equals("ALBARAN"))
                    {
                        string tipoDocumentoDoc = string.Empty;
                        // TipoArchivo "DOCUMENTO" maps to "Otros" and any other value maps to
                        // "Imagen". That string is the last argument of readArchivoFacturas.
                        // ImprimirFacturas uses the same mapping.
                        if (archivo.TipoArchivo.Equals("DOCUMENTO"))
                        {
                            tipoDocumentoDoc = "Otros";
                        }
                        else
                        {
                            tipoDocumentoDoc = "Imagen";
                        }

                        // Finds the stored file by line, company, type, supplier, invoice number,
                        // date and the mapped document type.
                        archivoF = this.getCore().readArchivoFacturas(archivo.Linea, archivo.CodEmpresa, archivo.Tipo, archivo.CodProveedor, archivo.NumFactura, archivo.Fecha, tipoDocumentoDoc);
                    }
                    //Facturas>Albaranes
                    else if (archivo.TipoOrigen.Equals("FACTURA>ALBARAN"))
                    {
                        // The lookup for "FACTURA>ALBARAN" takes the same keys in a different
                        // order, with the line last, and has no document type argument.
                        archivoFA = this.getCore().readArchivoFacturasAlbaranes(archivo.CodEmpresa, archivo.Tipo, archivo.CodProveedor, archivo.NumFactura,
                                                                                        archivo.Fecha, archivo.Linea);
                    }

                    if (e.Row.Cells["Nombre"].Value != DBNull.Value)
                    {
                        //comprobamos si el archivoimagen es un documento en vez de una imagen
                        string text = (string)e.Row.Cells["Nombre"].Value;
                        // Takes the extension the same way as in GridObras_InitializeRow, with the
                        // same result when there is no dot.
                        string documento = text.Substring(text.LastIndexOf(".") + 1, text.Length - text.LastIndexOf(".") - 1);
                        if (documento.TrimEnd().ToUpper().Equals("GIF") || documento.TrimEnd().ToUpper().Equals("BMP") || documento.TrimEnd().ToUpper().Equals("JPG") || documento.TrimEnd().ToUpper().Equals("JPEG"))
                        {
                            byte[] valoresArchivo = null;
                            // archivoF is set only for "FACTURA" or "ALBARAN" origins and
                            // archivoFA only for "FACTURA>ALBARAN"; any other origin, or a lookup
                            // that returns null, leaves both null and no thumbnail is made.
                            if (archivoF != null)
                            {
                                valoresArchivo = archivoF.Archivo;
                            }
                            else if (archivoFA != null)
                            {
                                valoresArchivo = archivoFA.Archivo;
                            }
                            // When neither lookup gave bytes, the row gets no thumbnail and
                            // binding carries on.
                            if (valoresArchivo != null)
                            {
                                MemoryStream flujoData = new MemoryStream(valoresArchivo);
                                flujoData.Read(valoresArchivo, 0, valoresArchivo.Length);
                                // Sets the position back to 0 after Read moved it to the end, so
                                // FromStream decodes from the first byte.
                                flujoData.Position = 0;
                                System.Drawing.Image imagenArchivo = System.Drawing.Image.FromStream(flujoData);
                                archivo.Imagen = imagenArchivo;
                                flujoData.Close();
                            }
                        }
                        else if (documento.TrimEnd().ToUpper().Equals("PDF"))
                        {
                            // Document types get fixed icons, so their bytes are not needed for
                            // the preview.
                            archivo.Imagen = IxraRex.Imagenes.GetImagenPDF();
                        }
                        else if (documento.TrimEnd().ToUpper().Equals("DOC") || documento.TrimEnd().ToUpper().Equals("DOCX"))
                        {
                            archivo.Imagen = IxraRex.Imagenes.GetImagenWord();
                        }
                        else if (documento.TrimEnd().ToUpper().Equals("XLS") || documento.TrimEnd().ToUpper().Equals("XLSX"))
                        {
                            archivo.Imagen = IxraRex.Imagenes.GetBotonExcel();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints every row that is not hidden by a filter on the active tab. The tab key "OBRA"
        /// picks the obras grid, and any other key picks the invoices grid.
        /// </summary>
        private void objZalvovexButtonImprimir_Click(object sender, EventArgs e)
        {
            if (objZalvovexTabControl.SelectedTab.Key == "OBRA")
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGridObras.Rows)
                {
                    // Rows hidden by the grid's filters are skipped, so what gets printed matches
                    // what the user sees.
                    if (row.IsFilteredOut == false)
                    {
                        ArchivoObra archivo = (ArchivoObra)row.ListObject;
                        // Passing false sends the file through Imprimir. Files print one after
                        // another, and each can wait up to 10 seconds.
                        this.ImprimirObras(archivo, false);
                    }
                }
            }
            else
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGridFacturas.Rows)
                {
                    if (row.IsFilteredOut == false)
                    {
                        NodoArchivoFacturas archivo = (NodoArchivoFacturas)row.ListObject;
                        // Each invoice row reads its bytes from the core again before it is
                        // printed.
                        this.ImprimirFacturas(archivo, false);
                    }
                }
            }
        }     

        #endregion

        #region METODOS

        /// <summary>
        /// Builds the obras grid: it clears the columns, hooks the thumbnail handler, defines five
        /// read-only columns and binds an empty container. It runs at load and again at the start
        /// of every F5.
        /// </summary>
        private void iniciarGridArchivosObra()
        {
            //Objetos core necesarios para esta pantalla.
            BusinessContainer<ArchivoObra> contCore = this.getCore().createContainer<ArchivoObra>();

            //Iniciamos el grid
            this.objZalvovexUltraGridManagerObras.ClearColumns();
            // Removing the handler before adding it keeps exactly one subscription, even though
            // this method runs on every F5. Without it, each row would build its thumbnail once
            // per earlier call.
            this.objZalvovexUltraGridManagerObras.Grid.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridObras_InitializeRow);
            this.objZalvovexUltraGridManagerObras.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridObras_InitializeRow);
            // Two header lines let the captions that contain "\n" show on two rows.
            this.objZalvovexUltraGridManagerObras.HeaderLines = 2;
            objZalvovexUltraGridManagerObras.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            
            // One column description is reused for every column. Only the fields that change are
            // set between AddVisibleColumn calls, so grouping, filtering, ReadOnly and alignment
            // carry over to every later column.
            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo p;
            p = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            // The band name is the name of the bound type, ArchivoObra, so the columns attach to
            // the band of those objects.
            p.BandName = typeof(ArchivoObra).Name;

            //Columnas del Grid

            p.ColHAlignment = ColHAlignment.Default;
            p.AllowGrouping = true;
            p.AllowFiltering = true;
            p.ReadOnly = true;

            // Each ColumnName must match a property of the bound type for the column to show data.
            p.ColumnName = "TIPODOCUMENTO";
            p.ColumnCaption = "Tipo Documento";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 120;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerObras.AddVisibleColumn(p);

            p.ColumnName = "Tipo";
            p.ColumnCaption = "Tipo Archivo";
            p.MinWidth = 70;
            p.Width = 100;
            p.MaxWidth = 120;
            this.objZalvovexUltraGridManagerObras.AddVisibleColumn(p);

            //----------------------------------
            //columa imagenes
            //----------------------------------

            p.ColumnName = "Imagen";
            p.ColumnCaption = "Vista\nPrevia";
            // Image = true draws the Imagen property, which GridObras_InitializeRow fills, as a
            // picture.
            p.Image = true;
            p.EditButton = false;
            p.MinWidth = 60;
            p.Width = 80;
            p.MaxWidth = 130;
            p.RaiseManagedClickCellButton = false;
            this.objZalvovexUltraGridManagerObras.AddVisibleColumn(p);

            p.ColumnName = "Nombre";
            p.ColumnCaption = "Nombre Documento";
            // Image is set back to false here. Otherwise "Nombre", "Descripcion" and every later
            // column would inherit picture rendering from the struct.
            p.Image = false;
            p.MinWidth = 100;
            p.Width = 200;
            p.MaxWidth = 300;
            this.objZalvovexUltraGridManagerObras.AddVisibleColumn(p);

            p.ColumnName = "Descripcion";
            p.ColumnCaption = "Descripción Documento";
            p.MinWidth = 100;
            p.Width = 200;
            p.MaxWidth = 300;
            this.objZalvovexUltraGridManagerObras.AddVisibleColumn(p);

          
            // The manager uses the same lazily created core as the rest of the form.
            objZalvovexUltraGridManagerObras.CoreAccess = this.getCore();
            // No locking, no autosave and no fixed add row are used, which fits a grid whose
            // columns are all read-only.
            objZalvovexUltraGridManagerObras.UseLocking = false;
            objZalvovexUltraGridManagerObras.Autosave = false;
            objZalvovexUltraGridManagerObras.UseFixedAddRowFeature = false;
            objZalvovexUltraGridManagerObras.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsOnly;
            // The empty container from createContainer gives the grid its band and columns before
            // any data exists. F5 later swaps in the real data.
            objZalvovexUltraGridManagerObras.SetSource(contCore);
            // Start is called only after the columns and the source are set.
            objZalvovexUltraGridManagerObras.Start();
        }

        /// <summary>
        /// Builds the invoices grid in the same way as iniciarGridArchivosObra, with eleven
        /// read-only columns over NodoArchivoFacturas.
        /// </summary>
        private void iniciarGridArchivosFacturaAlbaram()
        {
            //Objetos core necesarios para esta pantalla.
            BusinessContainer<NodoArchivoFacturas> contCore = this.getCore().createContainer<NodoArchivoFacturas>();

            //Iniciamos el grid
            this.objZalvovexUltraGridManagerFacturas.ClearColumns();
            // Remove-then-add keeps a single thumbnail handler across the repeated calls from F5.
            this.objZalvovexUltraGridManagerFacturas.Grid.InitializeRow -= new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFacturas_InitializeRow);
            this.objZalvovexUltraGridManagerFacturas.Grid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridFacturas_InitializeRow);
            this.objZalvovexUltraGridManagerFacturas.HeaderLines = 2;
            objZalvovexUltraGridManagerFacturas.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            
            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo p;
            p = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            // The band name must be the bound type's name, NodoArchivoFacturas.
            p.BandName = typeof(NodoArchivoFacturas).Name;

            //Columnas del Grid

            p.ColHAlignment = ColHAlignment.Default;
            p.AllowGrouping = true;
            p.AllowFiltering = true;
            p.ReadOnly = true;

            p.ColumnName = "TipoDocumento";
            p.ColumnCaption = "Tipo Documento";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 120;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "TipoArchivo";
            p.ColumnCaption = "Tipo\nArchivo";
            p.MinWidth = 70;
            p.Width = 100;
            p.MaxWidth = 120;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            //----------------------------------
            //columa imagenes
            //----------------------------------

            p.ColumnName = "Imagen";
            p.ColumnCaption = "Vista\nPrevia";
            // The preview column shows the Imagen that GridFacturas_InitializeRow sets on each
            // node.
            p.Image = true;
            p.EditButton = false;
            p.MinWidth = 60;
            p.Width = 80;
            p.MaxWidth = 130;
            p.RaiseManagedClickCellButton = false;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "Nombre";
            p.ColumnCaption = "Nombre Documento";
            // Resets the picture flag so the remaining columns show text.
            p.Image = false;
            p.MinWidth = 100;
            p.Width = 200;
            p.MaxWidth = 300;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "Descripcion";
            p.ColumnCaption = "Descripción\nDocumento";
            p.MinWidth = 100;
            p.Width = 200;
            p.MaxWidth = 300;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            // TipoOrigen holds the value that decides which core lookup builds the thumbnail and
            // the printable file: "FACTURA", "ALBARAN" or "FACTURA>ALBARAN".
            p.ColumnName = "TipoOrigen";
            p.ColumnCaption = "Tipo\nOrigen";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 120;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "CodEmpresa";
            p.ColumnCaption = "Código\nEmpresa";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 90;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "NombreEmpresa";
            p.ColumnCaption = "Nombre\nEmpresa";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 200;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "CodProveedor";
            p.ColumnCaption = "Código\nProveedor";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 90;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "NombreProveedor";
            p.ColumnCaption = "Nombre\nProveedor";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 200;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            p.ColumnName = "NumFactura";
            p.ColumnCaption = "Número";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 100;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            // Dates are left-aligned like the other text columns, because the alignment set above
            // carries over.
            p.ColumnName = "Fecha";
            p.ColumnCaption = "Fecha";
            p.ColHAlignment = ColHAlignment.Left;
            p.MinWidth = 75;
            p.Width = 80;
            p.MaxWidth = 140;
            this.objZalvovexUltraGridManagerFacturas.AddVisibleColumn(p);

            this.objZalvovexUltraGridManagerFacturas.CoreAccess = this.getCore();
            this.objZalvovexUltraGridManagerFacturas.UseLocking = false;
            this.objZalvovexUltraGridManagerFacturas.Autosave = false;
            this.objZalvovexUltraGridManagerFacturas.UseFixedAddRowFeature = false;
            this.objZalvovexUltraGridManagerFacturas.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsOnly;
            // An empty container is bound first. F5 replaces it with the rows for the chosen obra.
            this.objZalvovexUltraGridManagerFacturas.SetSource(contCore);
            this.objZalvovexUltraGridManagerFacturas.Start();
        }

        private void refrescar()
        {
            // Uses the active animation object of the main menu form. It starts before F5 and
            // stops after, so it covers the core reads.
            Zalvovex.Interfaces.Animacion objAnimacion = new Zalvovex.Interfaces.Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo()); 
            objAnimacion.IniciarAnimacion();  
            // F5 catches its own exceptions, so DetenerAnimacion still runs when loading fails.
            this.F5();
            this.Cursor = Cursors.Default;
            objAnimacion.DetenerAnimacion();
        }

        /// <summary>
        /// Overrides FormKey's F5 and also serves the Cargar button. It returns true in every path,
        /// including invalid input and failed reads.
        /// </summary>
        protected override bool F5()
        {
            try
            {
                //tabla a seleccionar
                if (this.dataOK())
                {
                    // The code and the image flag are read before the grids are rebuilt, and both
                    // reads below use them.
                    string obra = this.objZalvovexTextEditor_codigoObra.Text;
                    bool imagenes = this.objZalvovexCheckEditorImagenes.Checked;

                    // Rebuilding both grids first removes the previous obra's rows before the new
                    // data is bound.
                    iniciarGridArchivosObra();
                    iniciarGridArchivosFacturaAlbaram();

                    // The image flag goes to both reads. The invoice read also receives the user
                    // name, alongside the obra.
                    BusinessContainer<ArchivoObra> archivosObra = this.getCore().readArchivosObraByTipo(obra, imagenes);
                    BusinessContainer<NodoArchivoFacturas> src = this.getCore().readNodoArchivoFacturas(obra, DatosUserGeneral.Nombre, imagenes);

                    // Binding the new containers fires the InitializeRow handlers once per row,
                    // which builds the thumbnails.
                    this.objZalvovexUltraGridManagerObras.SetSource(archivosObra);
                    this.objZalvovexUltraGridManagerFacturas.SetSource(src);
                }
            }
            catch (Exception e)
            {
                new FormException(e).Show();
            }

            return true;
        }

        private void iniciarApariencia()
        {
            objZalvovexButtonCargar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButtonImprimir.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();
            objZalvovexButton_searchObra.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
        }

        /// <summary>
        /// Clears the only error icon the form uses, the one on the description box.
        /// </summary>
        private void clearErrors()
        {
            objErrorProvider.SetError(objZalvovexTextEditor_descObra, string.Empty);
        }

        /// <summary>
        /// An empty code shows "El código de Obra no puede estar vacio." and returns false.
        /// Otherwise it returns bObraOK as it stands, without looking the code up again.
        /// </summary>
        private bool dataOK()
        {            
            if (objZalvovexTextEditor_codigoObra.Text == string.Empty)
            {
                objErrorProvider.SetError(objZalvovexTextEditor_descObra, this.traducir(COD_OBRA_NO_VACIO));
                bObraOK = false;
                return bObraOK;
            }

            return bObraOK;
        }

        /// <summary>
        /// Translates a message through Regionalizar into the user's language.
        /// </summary>
        private string traducir(string text)
        {
            return Regionalizar.traducirTexto(text);
        }    
        
        /// <summary>
        /// Writes the bytes held by the ArchivoObra into the temporary folder. It then opens the
        /// file (click = true) or prints it (click = false). A null row does nothing.
        /// </summary>
        private void ImprimirObras(ArchivoObra archivo, bool click)
        {
            if (archivo != null)
            {
                // Only the file-name part of Nombre is kept. For example, "C:\x\plano.pdf" becomes
                // FicherosTemporales\plano.pdf under UserAppDataPath, so two files with the same
                // name share one temporary path.
                string nombreFichero = this.rutaFicheroTemporal(archivo.Nombre);
                
                // The temporary folder is created the first time it is needed.
                if (!Directory.Exists(Application.UserAppDataPath + "\\FicherosTemporales\\"))
                {
                    Directory.CreateDirectory(Application.UserAppDataPath + "\\FicherosTemporales\\"); 
                }

                bool archivoBloqueado = false;

                // Any earlier copy is deleted first. If the delete fails, the file is treated as
                // in use (for example, still open in a viewer), the write is skipped and a warning
                // is shown.
                try
                {
                    if (File.Exists(nombreFichero))
                        File.Delete(nombreFichero);
                }
                catch
                {
                    archivoBloqueado = true;
                }

                if (archivoBloqueado == false)
                {
                    // Create the file.
                    FileStream fs = File.OpenWrite(nombreFichero);

                    // OpenWrite does not shorten an existing file. The delete above makes sure the
                    // write starts from an empty file, so no tail of a longer old copy is left.
                    fs.Write(archivo.Archivo, 0, archivo.Archivo.Length);
                    fs.Close();

                    if (click)
                    {
                        //Abrimos el archivo
                        System.Diagnostics.Process.Start(nombreFichero);
                    }
                    else
                    {
                        this.Imprimir(nombreFichero);
                    }
                }

                // The in-use warning is shown instead of opening or printing the file.
                if (archivoBloqueado)
                    ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }

        /// <summary>
        /// Unlike ImprimirObras, this reads the file bytes from the core according to TipoOrigen.
        /// An origin other than the three known values, or a lookup that returns null, does nothing
        /// and shows no message.
        /// </summary>
        private void ImprimirFacturas(NodoArchivoFacturas archivo, bool click)
        {
            if (archivo != null)
            {
                //Facturas/Albaranes
                if (archivo.TipoOrigen.Equals("FACTURA") ||
                    archivo.TipoOrigen.Equals("ALBARAN"))
                {
                    string tipoDocumentoDoc = string.Empty;
                    // Uses the same DOCUMENTO → "Otros" / else → "Imagen" mapping as
                    // GridFacturas_InitializeRow, so the same file is found.
                    if (archivo.TipoArchivo.Equals("DOCUMENTO"))
                    {
                        tipoDocumentoDoc = "Otros";
                    }
                    else
                    {
                        tipoDocumentoDoc = "Imagen";
                    }

                    ArchivoFacturas archivoF = this.getCore().readArchivoFacturas(archivo.Linea, archivo.CodEmpresa, archivo.Tipo, archivo.CodProveedor, archivo.NumFactura, archivo.Fecha, tipoDocumentoDoc);
                    

                    if (archivoF != null)
                    {
                        // The temporary file name comes from the node's Nombre, not from the
                        // stored record.
                        string nombreFichero = this.rutaFicheroTemporal(archivo.Nombre);
                        
                        if (!Directory.Exists(Application.UserAppDataPath + "\\FicherosTemporales\\"))
                        {
                            Directory.CreateDirectory(Application.UserAppDataPath + "\\FicherosTemporales\\"); 
                        }

                        bool archivoBloqueado = false;

                        try
                        {
                            // Deleting first lets the file be written fresh. A failed delete marks
                            // it as in use.
                            if (File.Exists(nombreFichero))
                                File.Delete(nombreFichero);
                        }
                        catch
                        {
                            archivoBloqueado = true;
                        }

                        if (archivoBloqueado == false)
                        {
                            // Create the file.
                            FileStream fs = File.OpenWrite(nombreFichero);

                            fs.Write(archivoF.Archivo, 0, archivoF.Archivo.Length);
                            fs.Close();

                            if (click)
                            {
                                //Abrimos el archivo
                                System.Diagnostics.Process.Start(nombreFichero);
                            }
                            else
                            {
                                this.Imprimir(nombreFichero);
                            }
                        }

                        if (archivoBloqueado)
                            ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
                //Facturas>Albaranes
                else if (archivo.TipoOrigen.Equals("FACTURA>ALBARAN"))
                {
                    // The "FACTURA>ALBARAN" path repeats the write-then-open-or-print steps with
                    // the bytes from readArchivoFacturasAlbaranes.
                    ArchivoFacturasAlbaranes archivoFA = this.getCore().readArchivoFacturasAlbaranes(archivo.CodEmpresa, archivo.Tipo, archivo.CodProveedor, archivo.NumFactura,
                                                                        archivo.Fecha, archivo.Linea);
                    if (archivoFA != null)
                    {
                        string nombreFichero = this.rutaFicheroTemporal(archivo.Nombre);
                        
                        if (!Directory.Exists(Application.UserAppDataPath + "\\FicherosTemporales\\"))
                        {
                            Directory.CreateDirectory(Application.UserAppDataPath + "\\FicherosTemporales\\"); 
                        }
                        
                        bool archivoBloqueado = false;
                        
                        try
                        {
                            // Same delete-first step as above. A failure here shows the in-use
                            // warning.
                            if (File.Exists(nombreFichero))
                                File.Delete(nombreFichero);
                        }
                        catch
                        {
                            archivoBloqueado = true;
                        }

                        if (archivoBloqueado == false)
                        {
                            // Create the file.
                            FileStream fs = File.OpenWrite(nombreFichero);

                            fs.Write(archivoFA.Archivo, 0, archivoFA.Archivo.Length);
                            fs.Close();

                            if (click)
                            {
                                //Abrimos el archivo
                                System.Diagnostics.Process.Start(nombreFichero);
                            }
                            else
                            {
                                this.Imprimir(nombreFichero);
                            }
                        }

                        if (archivoBloqueado)
                            ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("El documento ya se encuentra en uso!"), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    }
                }
            }
        }

        private string rutaFicheroTemporal(string nombre)
        {
            // Path.GetFileName drops any folders in the stored name, so the file always lands
            // directly in FicherosTemporales.
            return Path.Combine(Application.UserAppDataPath + "\\FicherosTemporales\\", Path.GetFileName(nombre));
        }

        /// <summary>
        /// Starts the shell "print" verb on the file, which runs the print action of the program
        /// associated with it. Errors, such as having no such program, are shown as a translated
        /// warning.
        /// </summary>
        private void Imprimir(string sFichero)
        {
            try
            {
                System.Diagnostics.Process pProcess = new System.Diagnostics.Process();
                pProcess.StartInfo.Verb = "print";
                pProcess.StartInfo.CreateNoWindow = true;
                pProcess.StartInfo.FileName = sFichero;
                pProcess.Start();
                // Waits at most 10000 ms (10 s) for the printing program. It then asks its main
                // window to close and releases the process handle.
                pProcess.WaitForExit(10000);
                pProcess.CloseMainWindow();
                pProcess.Close();
            }
            catch (Exception ex)
            {
                ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto(ex.Message), Regionalizar.traducirTexto("Error"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }

        #endregion

        #region IScreenId

        /// <summary>
        /// Appends the screen id built from "12" and "1200268" to the title. The constructor calls
        /// it once, and each further call would append the id again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("12", "1200268");
            this.Text += screenId;
        }
        #endregion

        /// <summary>
        /// Creates the core on first use. Every later call, including the grid managers'
        /// CoreAccess, gets the same instance until FormClosing disposes it.
        /// </summary>
        private ICore getCore()
        {
            if (core == null)
            {
                this.core = CoreFactory.createCore();
            }

            return core;
        }

        /// <summary>
        /// Disposes the core if one was created, the same step FormClosing takes.
        /// </summary>
        private void releaseCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }      

     
    }
}
