/*
 * Shows an editable Infragistics grid of RangosDocumentos records, each with a document type,
 * series, number range, last number, identification code and domiciliation code. The constructor
 * builds the controls and the grid manager. The Load handler then reads the records through the
 * core into a business container, and InitializeGrid declares the columns and starts the manager
 * on that container. Insert, refresh, the cell-button search and row initialization all use the
 * same lazily created core, and refresh replaces the container field. Closing saves pending
 * changes through the grid manager and cancels the close if the save reports a data error;
 * otherwise it disposes the core and releases the form from the menu loader.
 */
namespace ORATHOR.ModuloComunes.Ficheros.Domiciliaciones.RangosDocumentos
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using WelriTor;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Comunes;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.WinForms.MenuPrincipal.Loaders;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Searchs.Generic;
    using Zalvovex.WinForms.Searchs.Implementations.Domiciliaciones;
    using Zalvovex.WinForms.Util;

    #endregion

    /// <summary> 
    /// RangosDocumentos bound form.
    /// </summary> 
    public class RangosDocumentosBoundForm : Form, IScreenId
    {
        #region Instance Variables

        /// <summary>
        /// Core.
        /// </summary>
        private ICore objCore;        
       
        /// <summary>
        /// Gestor de grids.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;

        /// <summary>
        /// Container para RangosDocumentos.
        /// </summary>
        private BusinessContainer<RangosDocumentos> objRangosDocumentosContainer;

        /// <summary>
        /// RangosDocumentos.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridRangosDocumentos;

        /// <summary>
        /// ZalvovexButtonInsertar.
        /// </summary>
        private ZalvovexButton objZalvovexButtonInsertar;

        /// <summary>
        /// ZalvovexButtonRefrescar.
        /// </summary>
        private ZalvovexButton objZalvovexButtonRefrescar;

        /// <summary> 
        /// error Provider RangosDocumentos.
        /// </summary> 
        private ErrorProvider errorProviderRangosDocumentos;
        
        /// <summary> 
        /// contenedor de componentes.
        /// </summary> 
        private IContainer components;

        #endregion

        /// <summary>
        /// Initializes a new instance of the RangosDocumentosBoundForm class.
        /// </summary>
        public RangosDocumentosBoundForm()
        {
            // This must run first, because every field used below, including the grid handed to
            // the grid manager, is created here.
            this.InitializeComponent();

            // Passes the whole form, the screen code "0200093" and the user's language to
            // Regionalizar.recorrerControles.
            Regionalizar.recorrerControles(this, "0200093", DatosUser.Idioma);
            // The screen id is appended after regionalization, so the suffix goes after whatever
            // title that step left.
            this.setScreenId(); 

            // The grid manager wraps the grid control, so it can only be built after
            // InitializeComponent has created objZalvovexWinGridRangosDocumentos.
            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridRangosDocumentos);
            // Subscribes the lock-conflict handler, so a record already being edited elsewhere
            // produces the warning built in objUltraGridManager_ObjectAlreadyBlocked.
            this.objUltraGridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(this.objUltraGridManager_ObjectAlreadyBlocked);
        }

        #region Initialize Methods

        /// <summary>
        /// Initializes the Grid.
        /// </summary>
        private void InitializeGrid()
        {          
            // Aseable un error provider por el grid, como por defecto
            // los error provider no permiten colocar iconos al lado
            // del Grid, hay que hacerlo de esta forma.
            this.errorProviderRangosDocumentos.SetIconAlignment(this.objZalvovexWinGridRangosDocumentos, ErrorIconAlignment.TopRight);
            // Leaves a 2-pixel gap between the grid and its error icon at the top-right.
            this.errorProviderRangosDocumentos.SetIconPadding(this.objZalvovexWinGridRangosDocumentos, 2);

            // Create a ColumnInfo structure for each column
            ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            // The same column-info variable is reused for every column, so any field not
            // reassigned keeps the value set for the previous column. BandName and the filtering,
            // grouping and summary settings apply to all seven columns, and ReadOnly false and
            // ExternalColumn false apply to the first six.
            objColumnInfo.BandName = "RangosDocumentos";

            // TipoDocumento.
            objColumnInfo.ColHAlignment = ColHAlignment.Default;
            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = false;
            objColumnInfo.AllowSummary = AllowRowSummaries.False;            
            objColumnInfo.ColumnName = "TipoDocumento";
            objColumnInfo.ColumnCaption = "Tipo Documento";
            // The column takes one character, and its allowed values come from the document-type
            // value list set below.
            objColumnInfo.MaxLength = 1;
            objColumnInfo.MinWidth = 100;
            // The starting width of 170 lies between the 100 minimum and the 200 maximum; every
            // later column keeps that same min, width, max ordering.
            objColumnInfo.Width = 170;
            objColumnInfo.MaxWidth = 200;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.ExternalColumn = false;
            objColumnInfo.ValueList = Combos.cargarComboTiposDocumentos();

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // Serie.
            objColumnInfo.ColumnName = "Serie";
            objColumnInfo.ColumnCaption = "Serie";
            objColumnInfo.MaxLength = 5;
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 80;
            objColumnInfo.MaxWidth = 150;
            // Cleared so the type list set for TipoDocumento does not carry over to Serie and the
            // columns after it.
            objColumnInfo.ValueList = null;
            // Right alignment set here carries through the numeric columns that follow, up to
            // CodigoIdentificacion.
            objColumnInfo.ColHAlignment = ColHAlignment.Right;

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // NumeroDesde.
            objColumnInfo.ColumnName = "NumeroDesde";
            objColumnInfo.ColumnCaption = "Número Desde";
            // NumeroDesde, NumeroHasta and UltimoNumero each accept up to 10 characters.
            objColumnInfo.MaxLength = 10;
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 140;
            objColumnInfo.MaxWidth = 150;            
            objColumnInfo.ColHAlignment = ColHAlignment.Right;

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // NumeroHasta.
            objColumnInfo.ColumnName = "NumeroHasta";
            objColumnInfo.ColumnCaption = "Número Hasta";
            objColumnInfo.MaxLength = 10;
            objColumnInfo.MinWidth = 100;
            objColumnInfo.Width = 140;
            objColumnInfo.MaxWidth = 150;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // UltimoNumero.
            objColumnInfo.ColumnName = "UltimoNumero";
            objColumnInfo.ColumnCaption = "Ultimo Número";
            objColumnInfo.MaxLength = 10;
            objColumnInfo.MinWidth = 100;
            objColumnInfo.Width = 140;
            objColumnInfo.MaxWidth = 150;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // CodigoIdentificacion.
            objColumnInfo.ColumnName = "CodigoIdentificacion";
            objColumnInfo.ColumnCaption = "Código Identificación";
            objColumnInfo.MaxLength = 4;
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 180;
            objColumnInfo.MaxWidth = 200;
            objColumnInfo.ColHAlignment = ColHAlignment.Right;

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);

            // CodigoDomiciliacion
            objColumnInfo.ColumnName = "CodigoDomiciliacion";
            objColumnInfo.ColumnCaption = "Código Domiciliación";
            objColumnInfo.MaxLength = 2;
            objColumnInfo.MinWidth = 30;
            objColumnInfo.Width = 80;
            objColumnInfo.MaxWidth = 150;
            // Only this column gets an edit button; clicking it opens the domiciliation search in
            // objZalvovexWinGridRangosDocumentos_ClickCellButton.
            objColumnInfo.EditButton = true;
            objColumnInfo.ColHAlignment = ColHAlignment.Left;

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);            

            // Descripcion
            objColumnInfo.ColumnName = "Descripcion";
            objColumnInfo.ColumnCaption = "Domiciliación";
            // Reset so the description column does not inherit the edit button from
            // CodigoDomiciliacion; it still inherits MaxLength 2 and left alignment.
            objColumnInfo.EditButton = false;
            objColumnInfo.MinWidth = 100;
            objColumnInfo.Width = 100;
            objColumnInfo.MaxWidth = 120;
            // Marked external and read-only. Its text is filled from the domiciliation record by
            // InitializeRow and by the cell-button search, not typed by the user.
            objColumnInfo.ExternalColumn = true;
            objColumnInfo.ReadOnly = true;

            this.objUltraGridManager.AddVisibleColumn(objColumnInfo);
            

            // Gestor de grids
            this.objUltraGridManager.CoreAccess = this.GetCore();
            // This requires objRangosDocumentosContainer to have been read already, which the Load
            // handler does before calling this method.
            this.objUltraGridManager.SetSource(this.objRangosDocumentosContainer);
            // Start comes after the columns, the core and the source are set; the refresh handler
            // repeats SetSource and Start the same way.
            this.objUltraGridManager.Start();
        }

        #endregion Initialize Methods

        #region Core

        /// <summary>
        /// Gets the Core
        /// </summary>
        /// <returns> ICore </returns>
        private ICore GetCore()
        {
            // Creates the core on first use and returns the same instance afterwards, so every
            // handler on the form shares one core.
            if (this.objCore == null)
            {
                this.objCore = CoreFactory.createCore();
            }

            return this.objCore;
        }        

        /// <summary>
        /// Disposes the Core
        /// </summary>
        private void DisposeCore()
        {
            // Does nothing when no handler ever requested the core.
            if (this.objCore != null)
            {
                this.objCore.Dispose();
            }
        }

        #endregion Core

        #region IScreenId Members

        /// <summary>
        /// This function concat the screen Id at the end.
        /// </summary>
        public void setScreenId()
        {
            // Built from the module code "02" and the screen code "0200093", the same screen code
            // the constructor passes to Regionalizar.
            ScreenId zalvovexScreenId = new ScreenId("02", "0200093");
            // Concatenating the object appends its string form to the current title.
            this.Text += zalvovexScreenId;
        }

        #endregion IScreenId Members

        #region Handle Events

        #region RangosDocumentosBoundForm_Load

        /// <summary>
        /// Evento RangosDocumentosBoundForm_Load.
        /// </summary>
        /// <param name="sender"> objeto. </param>
        /// <param name="e"> EventArgs. </param>
        private void RangosDocumentosBoundForm_Load(object sender, EventArgs e)
        {
            // Reads the records into a new business container. InitializeGrid binds to this
            // container, so the read must come first.
            this.objRangosDocumentosContainer = GetCore().readRangosDocumentos(string.Empty, -1);

            // With duplicate-key checking on, the container checks rows for duplicated keys; this
            // flag is set on each container read, at load and on refresh.
            this.objRangosDocumentosContainer.CheckDuplicatedKeys = true;

            // Columns are built here rather than in the constructor because they bind to the
            // container just read.
            this.InitializeGrid();
        }

        #endregion RangosDocumentosBoundForm_Load

        #region RangosDocumentosBoundForm_FormClosing

        /// <summary>
        /// Evento RangosDocumentosBoundForm_FormClosing.
        /// </summary>
        /// <param name="sender"> objeto. </param>
        /// <param name="e"> FormClosingEventArgs. </param>
        private void RangosDocumentosBoundForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This flag stays false unless the save fails, and it decides whether the core is
            // disposed and the form released.
            bool blnCerrarFormulario = false;

            // preguntamos si hay algún dato pendiente de guardar
            if (this.objUltraGridManager.HasModifiedData)
            {
                // salimos del modo edición antes de guardar
                this.objUltraGridManager.Grid.PerformAction(UltraGridAction.ExitEditMode);
                // The answer is fixed to Yes, so pending changes are saved without asking the
                // user.
                DialogResult YorNo = DialogResult.Yes;

                if (YorNo == DialogResult.Yes)
                {
                    // Ejectuamos el metodo guardar
                    this.objUltraGridManager.SaveToDataBase();

                    // Si hay error previenimos el cierre
                    if (this.objUltraGridManager.HasDataError)
                    {
                        // Cancelling the close keeps the form open with its rows.
                        e.Cancel = true;
                        // Setting the flag skips the disposal and release below, so the core stays
                        // usable while the form remains open.
                        blnCerrarFormulario = true;
                    }
                }
            }           

            // cerramos el formulario, siempre y cuando no se haya producido ningun error
            if (blnCerrarFormulario == false)
            {
                // Reached when nothing was modified or the save succeeded; the core is disposed
                // before the form is handed back to the menu loader.
                DisposeCore();

                // dessasignamos la venta del menu
                Loader.liberarForm(this);
            }
        }

        #endregion RangosDocumentosBoundForm_FormClosing        

        #region zalvovexButtonConfirmar_Click

        /// <summary>
        /// Evento zalvovexButtonConfirmar_Click.
        /// </summary>
        /// <param name="sender"> objeto. </param>
        /// <param name="e"> EventArgs. </param>
        private void zalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            this.objUltraGridManager.SaveToDataBase();
            this.errorProviderRangosDocumentos.SetError(this.objZalvovexWinGridRangosDocumentos, string.Empty);
        }

        #endregion zalvovexButtonConfirmar_Click

        #region ObjZalvovexWinGrid_ObjectAlreadyBlocked       

        /// <summary>
        /// Evento objUltraGridManager_ObjectAlreadyBlocked
        /// </summary>
        /// <param name="e"> ObjectAlreadyBlockedEventArgs. </param>
        private void objUltraGridManager_ObjectAlreadyBlocked(ObjectAlreadyBlockedEventArgs e)
        {
            // obtiene el objeto involucrado
            RangosDocumentos objRangosDocumentosAlreadyBlocked = (RangosDocumentos)e.AlreadyBlockedObject;

            //Msg
            string strMsg = "Otro usuario está editando el registro correspondiente a este Rango Documento: " + objRangosDocumentosAlreadyBlocked.CodigoDomiciliacion + " Rango Desde: " + objRangosDocumentosAlreadyBlocked.NumeroDesde.ToString() + " Hasta : " + objRangosDocumentosAlreadyBlocked.NumeroHasta.ToString();
            
            // The message names the domiciliation code and the From and To numbers of the locked
            // range. It only informs the user and changes no data.
            ZalvovexMessageBox.Show(strMsg, "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);            
        }

        #endregion ObjZalvovexWinGrid_ObjectAlreadyBlocked       

        #region objZalvovexButtonInsertar_Click

        /// <summary>
        /// Evento objZalvovexButtonInsertar_Click.
        /// </summary>
        /// <param name="sender"> objeto. </param>
        /// <param name="e"> EventArgs. </param>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                // The new record gets its key from the core's sequence before it is added, so it
                // enters the container already holding a Codigo.
                RangosDocumentos objRangosDocumentos = this.GetCore().createRangosDocumentos();
                objRangosDocumentos.Codigo = (long)this.GetCore().getRangosDocumentosSec();
                // If creation or the sequence read throws, control reaches the catch before this
                // Add, so nothing is added to the container.
                this.objRangosDocumentosContainer.Add(objRangosDocumentos);
                // Redraws the grid so the row appended to the bound container shows up.
                this.objZalvovexWinGridRangosDocumentos.Refresh();
            }
            catch (Exception objException)
            {
                // Any failure is reported with its message as a warning, and the container is left
                // as it was.
                ZalvovexMessageBox.Show(objException.Message, "Aviso", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
        }

        #endregion objZalvovexButtonInsertar_Click

        #region objZalvovexButtonRefrescar_Click

        /// <summary>
        /// Evento objZalvovexButtonRefrescar_Click.
        /// </summary>
        /// <param name="sender"> objeto. </param>
        /// <param name="e"> EventArgs. </param>
        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            // Leemos de nuevo los datos e inicializamos el grido     
            this.objRangosDocumentosContainer = GetCore().readRangosDocumentos(string.Empty, -1);
            // Duplicate-key checking has to be set again because the read returns a new container.
            this.objRangosDocumentosContainer.CheckDuplicatedKeys = true;
            // Rebinds the grid manager to the newly read container before it is restarted.
            this.objUltraGridManager.SetSource(this.objRangosDocumentosContainer);
            this.objUltraGridManager.CoreAccess = GetCore();
            this.objUltraGridManager.Start();
            // Clears any error icon left on the grid from the previous data.
            this.errorProviderRangosDocumentos.SetError(this.objZalvovexWinGridRangosDocumentos, string.Empty);
            
        }

        #endregion objZalvovexButtonRefrescar_Click

        #region objZalvovexWinGridRangosDocumentos_InitializeRow

        /// <summary>
        /// Runs for each row the grid initializes. It fills the description column and gives rows
        /// that are not yet persisted a key from the sequence.
        /// </summary>
        private void objZalvovexWinGridRangosDocumentos_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {

                // The cast expects the cell to hold a string or null; any exception is shown by
                // the catch below.
                string strCodigoDomiciliacion = (string)(e.Row.Cells["CodigoDomiciliacion"].Value);

                Domiciliacion objDomiciliacion = GetCore().readDomiciliacion(strCodigoDomiciliacion);

                // When no domiciliation matches the code, Descripcion is left as it was.
                if (objDomiciliacion != null)
                {
                    e.Row.Cells["Descripcion"].Value = objDomiciliacion.Denominacion;
                }

                RangosDocumentos objRangosDocumentos = (RangosDocumentos)e.Row.ListObject;



                // Only rows in the New persistence state get a sequence value; loaded rows keep
                // their stored Codigo.
                if (objRangosDocumentos.PersistenceState == PersistenceStateEnum.New)
                {
                    objRangosDocumentos.Codigo = (long)GetCore().getRangosDocumentosSec();                    

                }

            }
            catch (Exception ex)
            {
                // Errors from the lookup or the sequence read are shown in the general exception
                // form, and the row stays in the grid.
                FormException zalvovexScreenGeneralException = new FormException(ex);
                zalvovexScreenGeneralException.Show();
            }
        }

        #endregion objZalvovexWinGridRangosDocumentos_InitializeRow

        #region objZalvovexWinGridRangosDocumentos_ClickCellButton

        /// <summary>
        /// Handles the edit button of the domiciliation code column, letting the user pick the code
        /// from a search dialog.
        /// </summary>
        private void objZalvovexWinGridRangosDocumentos_ClickCellButton(object sender, CellEventArgs e)
        {
            // The key check stops buttons in other columns from opening this search.
            if (e.Cell != null && e.Cell.Column.Key.Equals("CodigoDomiciliacion"))
            {
                // The using block disposes the search form once the modal dialog has closed.
                using (DomiciliacionesSearchForm objDomiciliacionesSearchForm = new DomiciliacionesSearchForm())
                {
                    DialogResult dlgResultado = objDomiciliacionesSearchForm.ShowDialog();

                    // Cancelling the dialog leaves the code and description cells unchanged.
                    if (dlgResultado == DialogResult.OK)
                    {
                        //Rellenamos la descripción de la columna que queremos para mostrar como descripción
                        e.Cell.Value = objDomiciliacionesSearchForm.getSelectedRow()[0];
                        // The code comes from column 0 of the selected search row, set just above;
                        // column 1 of that row becomes the description.
                        e.Cell.Row.Cells["Descripcion"].Value = objDomiciliacionesSearchForm.getSelectedRow()[1];
                        // Pushes the cell values into the bound container, so the chosen code
                        // reaches the RangosDocumentos object before the grid is redrawn.
                        this.objUltraGridManager.SaveToDataSource();
                        this.objZalvovexWinGridRangosDocumentos.Refresh();
                    }
                }
            }
        }

        #endregion objZalvovexWinGridRangosDocumentos_ClickCellButton

        #endregion Handle Events

        #region Cabeza del componente generado por el diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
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
            this.errorProviderRangosDocumentos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridRangosDocumentos = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRangosDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRangosDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderRangosDocumentos
            // 
            this.errorProviderRangosDocumentos.ContainerControl = this;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(108, 12);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(2, 12);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridRangosDocumentos
            // 
            this.objZalvovexWinGridRangosDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGridRangosDocumentos.Clave = false;
            this.objZalvovexWinGridRangosDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridRangosDocumentos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridRangosDocumentos.Location = new System.Drawing.Point(2, 41);
            this.objZalvovexWinGridRangosDocumentos.ModificableDiseño = true;
            this.objZalvovexWinGridRangosDocumentos.ModificableHabilitado = true;
            this.objZalvovexWinGridRangosDocumentos.ModificableVisible = true;
            this.objZalvovexWinGridRangosDocumentos.Name = "objZalvovexWinGridRangosDocumentos";
            this.objZalvovexWinGridRangosDocumentos.ZalvovexVisible = true;
            this.objZalvovexWinGridRangosDocumentos.Size = new System.Drawing.Size(414, 272);
            this.objZalvovexWinGridRangosDocumentos.SoloLectura = false;
            this.objZalvovexWinGridRangosDocumentos.TabIndex = 0;
            this.objZalvovexWinGridRangosDocumentos.Text = "objZalvovexWinGridRangosDocumentos";
            this.objZalvovexWinGridRangosDocumentos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridRangosDocumentos_ClickCellButton);
            this.objZalvovexWinGridRangosDocumentos.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridRangosDocumentos_InitializeRow);
            // 
            // RangosDocumentosBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 314);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridRangosDocumentos);
            this.Name = "RangosDocumentosBoundForm";
            this.Text = "RangosDocumentos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RangosDocumentosBoundForm_FormClosing);
            this.Load += new System.EventHandler(this.RangosDocumentosBoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRangosDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRangosDocumentos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
