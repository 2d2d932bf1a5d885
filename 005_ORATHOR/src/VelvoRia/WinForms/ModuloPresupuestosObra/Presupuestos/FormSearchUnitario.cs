/*
 * Dialog for searching unitario records, either in a work's particular tree or in a price
 * database, which hands the chosen business object back to the caller. The constructor used sets
 * the mode: a database id fixes price-database mode, while work and budget codes allow both
 * sources. On load the grid manager is created, appearance and events are wired and an empty
 * Unitario grid is shown. F5 or the refresh button rebuilds the columns for the checked radio
 * button and fills them through a filtered core query. F2, the accept button or a double click
 * store the selected row and set DialogResult, and the core that getCore creates on first use is
 * disposed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    /// Key handling comes from FormKey: F2, F5 and Escape are overridden here and reached from the
    /// matching buttons too.
    /// </summary>
    public class FormSearchUnitario : Zalvovex.WinForms.Util.FormKey
    {
        /// <summary>
        /// Created on first use by getCore and shared by grid setup, queries and the grid manager's
        /// CoreAccess; disposed in FormClosing.
        /// </summary>
        private VelvoRia.Core.ICore core;
        /// <summary>
        /// Set by F2 or a row double click to the grid's selected object, and null when nothing was
        /// selected.
        /// </summary>
        private VelvoRia.Core.BusinessObject objSelected;
        /// <summary>
        /// Set only by the work/budget constructor; used for the particular query and stamped on a
        /// returned Unitario.
        /// </summary>
        private String sObrCod = String.Empty;
        private String sTPreCod = String.Empty;
        /// <summary>
        /// Set only by the database-id constructor and used only in that mode's price query.
        /// </summary>
        private String sIdBAseDatos = String.Empty;
        /// <summary>
        /// Filled on Load from getCodigoMaestroObra for the work code.
        /// </summary>
        private String sBaseMaestra = String.Empty;
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objZalvovexUltraGridManager;
        /// <summary>
        /// True only when the database-id constructor is used; it locks the radio buttons to the
        /// price source in iniciarApariencia.
        /// </summary>
        private bool bModoPrecios;
        /// <summary>
        /// Starts true to match the Unitario grid built on Load, and is updated on each refresh;
        /// Grid_ClickCellButton uses it to pick the row object's type for the cast.
        /// </summary>
        private bool bCargarParticulares = true;

        #region Consturctor/Init

        /// <summary>
        /// Price-database mode: the particular radio button is later disabled and the search is
        /// limited to this database id.
        /// </summary>
        public FormSearchUnitario(String idBaseDatos)
        {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

            sIdBAseDatos = idBaseDatos;
            bModoPrecios = true;
       }

        /// <summary>
        /// Work mode: bModoPrecios stays false, so both radio buttons stay usable and the price
        /// search is not limited to one database.
        /// </summary>
        public FormSearchUnitario(String sObrCod, String sTPreCod)
        {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this);

            this.sObrCod = sObrCod;
            this.sTPreCod = sTPreCod;
        }

        /// <summary>
        /// Creates the core on the first call and returns the same instance after that, so every
        /// query and the grid manager share it.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (core == null)
            {
                core = VelvoRia.Core.CoreFactory.createCore();
            }

            return core;
        }

        private void disposeCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }

        /// <summary>
        /// Must run after objZalvovexUltraGridManager exists and before the first grid setup,
        /// because it wires the row events the grid relies on.
        /// </summary>
        private void iniciarApariencia()
        {
            // The CellClickAction set here overrides the designer's EditAndSelectText, so a click
            // selects the whole row.
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Hidden = true;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            this.objZalvovexButton_Aceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButton_Cancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();
            this.objZalvovexButton_refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();

            this.objZalvovexComboEditor_tipo.SelectedIndex = 0;

            // Called only from here; a second call would subscribe the grid handlers twice.
            inicializarEventos();

            // In price mode the particular option is unchecked and disabled, so F5 always loads
            // UnitarioPrecios.
            this.objRadioButtonParticular.Enabled = !bModoPrecios;
            this.objRadioButtonParticular.Checked = !bModoPrecios;
            this.objRadioButtonPrecios.Checked = bModoPrecios;

            // The order of these adds fixes the indices Grid_InitializeRow uses: 0 MAO, 1 MAQ, 2
            // MAT, 3 GGE.
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMao());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMaq());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMateriales());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioGastos());
            objImageList.ImageSize = new Size(16, 16);
        }

        /// <summary>
        /// Builds the grid for particular Unitario rows; F5 calls it before refrescarThread swaps
        /// in the real data, and Load calls it to show an empty grid at start.
        /// </summary>
        private void iniciarGridUnitarios()
        {
            // An empty container that only serves as the source while the columns and manager are
            // set up.
            VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario> objUnitarios = getCore().createContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario>();
            objZalvovexUltraGridManager.ClearColumns();

            // One column descriptor is reused, so any field not set again carries over to later
            // columns: Left alignment set for IdBaseDatos applies to all, and EditButton must be
            // set back to false for Imagen.
            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo objCol = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            objCol.BandName = "Unitario";
            objCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Center;
            objCol.AllowFiltering = true;
            objCol.ReadOnly = true;

            objCol.ColumnName = "IdBaseDatos";
            objCol.ColumnCaption = "Base de Datos";
            objCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Left;
            objCol.MinWidth = 75;
            objCol.Width = 110;
            objCol.MaxWidth = 130;
            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            objCol.ColumnName = "Codigo";
            objCol.ColumnCaption = "Código";
            objCol.MinWidth = 70;
            objCol.Width = 90;
            objCol.MaxWidth = 110;
            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            objCol.ColumnName = "Descripcion";
            objCol.ColumnCaption = "Descripción";
            objCol.MinWidth = 100;
            objCol.Width = 300;
            objCol.MaxWidth = 350;
            objCol.EditButton = true;
            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            // Imagen is an external, image-only column with no bound property; Grid_InitializeRow
            // fills its picture from the row's Naturaleza.
            objCol.ColumnName = "Imagen";
            objCol.ColumnCaption = string.Empty;
            objCol.ExternalColumn = true;
            objCol.Image = true;
            objCol.MinWidth = 40;
            objCol.Width = 40;
            objCol.MaxWidth = 40;
            objCol.EditButton = false;

            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            // The manager settings are made before SetSource and Start, so they apply when the
            // grid starts.
            objZalvovexUltraGridManager.CoreAccess = getCore();
            objZalvovexUltraGridManager.UseLocking = false;
            objZalvovexUltraGridManager.Autosave = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
            objZalvovexUltraGridManager.SupportDataErrorInfo = SupportDataErrorInfo.None;
            objZalvovexUltraGridManager.SetSource(objUnitarios);
            objZalvovexUltraGridManager.Start();
        }

        /// <summary>
        /// Same layout as iniciarGridUnitarios but bound to the UnitarioPrecios band and type, used
        /// when the price-database radio button is checked.
        /// </summary>
        private void iniciarGridUnitarioPrecios()
        {
            VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> objUnitarioPrecios = getCore().createContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios>();
            objZalvovexUltraGridManager.ClearColumns();

            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo objCol = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            objCol.BandName = "UnitarioPrecios";
            objCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Center;
            objCol.AllowFiltering = true;
            objCol.ReadOnly = true;

            objCol.ColumnName = "IdBaseDatos";
            objCol.ColumnCaption = "Base de Datos";
            objCol.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Left;
            objCol.MinWidth = 75;
            objCol.Width = 110;
            objCol.MaxWidth = 130;
            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            objCol.ColumnName = "Codigo";
            objCol.ColumnCaption = "Código";
            objCol.MinWidth = 70;
            objCol.Width = 90;
            objCol.MaxWidth = 110;
            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            objCol.ColumnName = "Descripcion";
            objCol.ColumnCaption = "Descripción";
            objCol.MinWidth = 100;
            objCol.Width = 300;
            objCol.MaxWidth = 350;
            objCol.EditButton = true;
            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            objCol.ColumnName = "Imagen";
            objCol.ColumnCaption = string.Empty;
            objCol.ExternalColumn = true;
            objCol.Image = true;
            objCol.MinWidth = 40;
            objCol.Width = 40;
            objCol.MaxWidth = 40;
            objCol.EditButton = false;

            objZalvovexUltraGridManager.AddVisibleColumn(objCol);

            objZalvovexUltraGridManager.CoreAccess = getCore();
            objZalvovexUltraGridManager.UseLocking = false;
            objZalvovexUltraGridManager.Autosave = false;
            objZalvovexUltraGridManager.UseFixedAddRowFeature = false;
            objZalvovexUltraGridManager.SupportDataErrorInfo = SupportDataErrorInfo.None;
            objZalvovexUltraGridManager.SetSource(objUnitarioPrecios);
            objZalvovexUltraGridManager.Start();
        }

        /// <summary>
        /// Inicializará el comportamiento de la ventana 
        /// </summary>
        private void inicializarEventos()
        {
            this.objZalvovexWinGrid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            this.objZalvovexWinGrid.ClickCellButton += new CellEventHandler(Grid_ClickCellButton);
        }

        /// <summary>
        /// Runs for each row the grid initializes: adds a vertical green gradient, puts the comment
        /// icon on the Descripcion button and picks the Imagen picture.
        /// </summary>
        private void Grid_InitializeRow(Object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            
            row.Appearance.BackGradientStyle = GradientStyle.Vertical;
            row.Appearance.BackColor2 = Color.LightGreen;

            String naturaleza = row.Cells["Naturaleza"].Text;

            // This sets the image on the whole Descripcion column, so it is assigned again for
            // every row.
            row.Cells["Descripcion"].Column.CellButtonAppearance.Image = IxraRex.Imagenes.GetComentario();
            
            Image image = null;

            // Maps the nature code to the image list: "MAQ" gives Images[1]; a code not listed
            // leaves image null and the cell shows no picture.
            switch (naturaleza)
            {
                case "MAO":
                    image = objImageList.Images[0];
                    break;
                case "MAQ":
                    image = objImageList.Images[1];
                    break;
                case "MAT":
                    image = objImageList.Images[2];
                    break;
                case "GGE":
                    image = objImageList.Images[3];
                    break;
            }
            row.Cells["Imagen"].Appearance.ImageBackground = image;
        }

        /// <summary>
        /// Descripcion is the column set up with EditButton, so its button opens the row's long
        /// description in the rich-text editor as a modal window.
        /// </summary>
        private void Grid_ClickCellButton(object sender, CellEventArgs e)
        {
            WelriTor.TextObject objTextObject = new WelriTor.TextObject();
            // The cast follows the source chosen at the last refresh; F5 rebuilds the grid and
            // resets this flag together, so both match.
            if (bCargarParticulares)
	        {
		         objTextObject.FormattedText = ((VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario)e.Cell.Row.ListObject).DescripcionLarga;
	        }
            else
	        {
		         objTextObject.FormattedText = ((VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios)e.Cell.Row.ListObject).DescripcionLarga;
	        }
            
            using (Zalvovex.BusinessUtils.FormRichTextAndRibbon objFormEditor = new Zalvovex.BusinessUtils.FormRichTextAndRibbon("Descripción enriquecida de un Descompuesto",objTextObject))
            {
                objFormEditor.EditMode = true;
                objFormEditor.ShowDialog();
            }
        }

        #endregion Consturctor/Init

        #region Properties
        /// <summary>
        /// Devolverá el objeto seleccionado en el grid
        /// </summary>
        /// <returns></returns>
        public VelvoRia.Core.BusinessObject getSelectedObject()
        {
            // Only a Unitario gets the work and budget codes from the constructor; a
            // UnitarioPrecios or null is returned unchanged.
            if (objSelected != null && objSelected is VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario)
            {
                ((VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario)objSelected).Obra = this.sObrCod;
                ((VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario)objSelected).Presupuesto = this.sTPreCod;
            }
            return objSelected;
        }

        /// <summary>
        /// Reads the radio button as it is now, which may differ from the source loaded by the last
        /// refresh.
        /// </summary>
        public bool isSearchParticular()
        {
            return objRadioButtonParticular.Checked;
        }
        #endregion Properties

        #region Metodos

        /// <summary>
        /// Refrescara los datos
        /// </summary>
        private void refrescar()
        {
            // The refresh button and the F5 key share this path.
            this.F5();
        }

        /// <summary>
        /// Disables accept and cancel and shows the wait cursor; refrescarThread's finally block
        /// restores them. Always returns true.
        /// </summary>
        protected override bool F5()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.objZalvovexStatusBar.Text = "Cargando unitarios ...";
                this.objZalvovexButton_Aceptar.Enabled = false;
                this.objZalvovexButton_Cancelar.Enabled = false;

                // The grid is rebuilt first, so the band type matches the container that
                // refrescarThread binds next.
                if (objRadioButtonParticular.Checked)
                {
                    iniciarGridUnitarios();
                }
                else
                {
                    iniciarGridUnitarioPrecios();
                }
                
                refrescarThread();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objFormExcepcion = new Zalvovex.WinForms.Util.FormException(ex);
                objFormExcepcion.Show();
            }

            return true;
        }

        #region Thread

        /// <summary>
        /// Called directly from F5, so it runs on the caller's thread; control values are read and
        /// written through ThreadSafeInvoker.
        /// </summary>
        private void refrescarThread()
        {
            try
            {
                //Control Campo de Busqueda
                String sTipo=Zalvovex.Interfaces.ThreadSafeInvoker.GetControlValue(objZalvovexComboEditor_tipo).ToString();
                String sTexto= Zalvovex.Interfaces.ThreadSafeInvoker.GetControlText(this.objZalvovexTextEditor_busqueda);
                // The value of the "#Registros" numeric editor, passed to each query as its
                // numeric argument.
                int iNumRegistros = (int)Zalvovex.Interfaces.ThreadSafeInvoker.GetControlValue(objZalvovexNumericEditor_nro);
                bCargarParticulares = Zalvovex.Interfaces.ThreadSafeInvoker.GetRadioButtonChecked(this.objRadioButtonParticular);

                //Añadir las busquedas
                if (bCargarParticulares)
                {
                    //Nueva busqueda por filtros
                    VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario> objUnitarios = getCore().readUnitariosByFilter(this.sObrCod, this.sTPreCod,  sTexto, sTexto, sTexto, iNumRegistros);                
                    // Particular search, limited to this form's work and budget codes; the search
                    // text fills each text filter argument.
                    objZalvovexUltraGridManager.SetSource(objUnitarios);
                }
                else  if (!bModoPrecios)
                {
                    // Price search from a form built with work codes, not limited to one database.
                    VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> objUnitarioPrecios = getCore().readUnitarioPreciosByFilter( sTexto, sTexto, sTexto, sTexto, iNumRegistros);

                    objZalvovexUltraGridManager.SetSource(objUnitarioPrecios);
                }
                else
                {
                    // Price-mode search limited to the database id given to the constructor.
                    VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Precios.UnitarioPrecios> objUnitarioPrecios = getCore().readUnitarioPreciosByFilterByBD(this.sIdBAseDatos, sTexto, sTexto, sTexto, iNumRegistros);

                    objZalvovexUltraGridManager.SetSource(objUnitarioPrecios);
                }
            }
            catch (System.InvalidOperationException)
            {
                //La ventana ha sido cerrada
            }
            catch (Exception ex)
            {
                // Any other failure is shown in a FormException window; the finally block still
                // runs.
                Zalvovex.WinForms.Util.FormException objFormExcepcion = new Zalvovex.WinForms.Util.FormException(ex);
                objFormExcepcion.Show();
            }
            finally
            {
                // Runs on success, on failure and after the caught InvalidOperationException, so
                // the form never stays with its buttons disabled and the wait cursor after a
                // query.
                Zalvovex.Interfaces.ThreadSafeInvoker.SetControlEnable(this.objZalvovexButton_Aceptar, true);
                Zalvovex.Interfaces.ThreadSafeInvoker.SetControlEnable(this.objZalvovexButton_Cancelar, true);
                Zalvovex.Interfaces.ThreadSafeInvoker.SetControlText(this.objZalvovexStatusBar, "Terminado.");
                Zalvovex.Interfaces.ThreadSafeInvoker.SetControlCursor(this, Cursors.Default);
            }
        }
        #endregion Thread

        #endregion Metodos

        #region Eventos

        /// <summary>
        /// The grid manager must exist before iniciarApariencia and iniciarGridUnitarios use it;
        /// the grid stays empty until the first F5.
        /// </summary>
        private void FormSearchUnitario_Load(object sender, EventArgs e)
        {
            //Inicializar el gestor de grids
            objZalvovexUltraGridManager = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(this.objZalvovexWinGrid);

            iniciarApariencia();
            this.iniciarGridUnitarios();
            sBaseMaestra= getCore().getCodigoMaestroObra(sObrCod);
        }

        /// <summary>
        /// Frees the shared core when the form closes; the field still holds the disposed instance
        /// afterwards.
        /// </summary>
        private void FormSearchUnitario_FormClosing(object sender, FormClosingEventArgs e)
        {
            disposeCore();
        }


        private void objZalvovexButton_refrescar_Click(object sender, EventArgs e)
        {
            this.refrescar();
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it: OK with a selection,
        /// Cancel without one. Returns true.
        /// </summary>
        protected override bool F2()
        {
            objSelected = (VelvoRia.Core.BusinessObject)objZalvovexUltraGridManager.GetSelectedObject();

            this.DialogResult = objSelected != null ? DialogResult.OK : DialogResult.Cancel;

            return true;
        }

        private void objZalvovexButton_Aceptar_Click(object sender, EventArgs e)
        {
            this.F2();
        }

        /// <summary>
        /// Sets Cancel, which closes a modal form, and returns false.
        /// </summary>
        protected override bool Escape()
        {
            this.DialogResult = DialogResult.Cancel;
            return false;
        }

        private void objZalvovexButton_Cancelar_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        /// <summary>
        /// Same selection logic as F2, started by double-clicking a row.
        /// </summary>
        private void objZalvovexWinGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            objSelected = (VelvoRia.Core.BusinessObject)objZalvovexUltraGridManager.GetSelectedObject();
            this.DialogResult = objSelected != null ? DialogResult.OK : DialogResult.Cancel;
        }

        #endregion Eventos

        #region Codigo generado por el Diseñador de Windows Forms
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list; the core is disposed separately in FormClosing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_Cancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Aceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexStatusBar = new WelriTor.ZalvovexStatusBar();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditor_tipo = new WelriTor.ZalvovexComboEditor();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objRadioButtonPrecios = new System.Windows.Forms.RadioButton();
            this.objRadioButtonParticular = new System.Windows.Forms.RadioButton();
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditor_nro = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditor_busqueda = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_refrescar = new WelriTor.ZalvovexButton();
            this.objImageList = new System.Windows.Forms.ImageList(this.components);
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_tipo)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_nro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_busqueda)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexWinGrid);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(2, 112);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(623, 410);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Datos";
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGrid.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 19);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(617, 388);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 0;
            this.objZalvovexWinGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButton_Aceptar);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(2, 523);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(623, 41);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 2;
            this.zalvovexGroupBox3.TabStop = false;
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(502, 12);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 1;
            this.objZalvovexButton_Cancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButton_Cancelar_Click);
            // 
            // objZalvovexButton_Aceptar
            // 
            this.objZalvovexButton_Aceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_Aceptar.Clave = false;
            this.objZalvovexButton_Aceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Aceptar.Location = new System.Drawing.Point(396, 12);
            this.objZalvovexButton_Aceptar.ModificableDiseño = true;
            this.objZalvovexButton_Aceptar.ModificableHabilitado = true;
            this.objZalvovexButton_Aceptar.ModificableVisible = true;
            this.objZalvovexButton_Aceptar.Name = "objZalvovexButton_Aceptar";
            this.objZalvovexButton_Aceptar.ZalvovexVisible = true;
            this.objZalvovexButton_Aceptar.Size = new System.Drawing.Size(100, 23);
            this.objZalvovexButton_Aceptar.SoloLectura = false;
            this.objZalvovexButton_Aceptar.TabIndex = 0;
            this.objZalvovexButton_Aceptar.Text = "Aceptar [F2]";
            this.objZalvovexButton_Aceptar.Click += new System.EventHandler(this.objZalvovexButton_Aceptar_Click);
            // 
            // objZalvovexStatusBar
            // 
            this.objZalvovexStatusBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.MaterialRaised;
            this.objZalvovexStatusBar.Clave = false;
            this.objZalvovexStatusBar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexStatusBar.Location = new System.Drawing.Point(0, 569);
            this.objZalvovexStatusBar.ModificableDiseño = true;
            this.objZalvovexStatusBar.ModificableHabilitado = true;
            this.objZalvovexStatusBar.ModificableVisible = true;
            this.objZalvovexStatusBar.Name = "objZalvovexStatusBar";
            this.objZalvovexStatusBar.ZalvovexVisible = true;
            this.objZalvovexStatusBar.Size = new System.Drawing.Size(626, 23);
            this.objZalvovexStatusBar.SoloLectura = false;
            this.objZalvovexStatusBar.TabIndex = 3;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(438, 19);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(47, 18);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Tipo";
            this.zalvovexLabel3.Visible = false;
            // 
            // objZalvovexComboEditor_tipo
            // 
            this.objZalvovexComboEditor_tipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditor_tipo.Clave = false;
            this.objZalvovexComboEditor_tipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_tipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Todos";
            valueListItem2.DataValue = "MAT";
            valueListItem2.DisplayText = "Material";
            valueListItem3.DataValue = "MAO";
            valueListItem3.DisplayText = "Mano de obra";
            valueListItem4.DataValue = "MAQ";
            valueListItem4.DisplayText = "Maquinaria";
            valueListItem5.DataValue = "GGE";
            valueListItem5.DisplayText = "Gastos generales";
            this.objZalvovexComboEditor_tipo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.objZalvovexComboEditor_tipo.Location = new System.Drawing.Point(468, 15);
            this.objZalvovexComboEditor_tipo.ModificableDiseño = true;
            this.objZalvovexComboEditor_tipo.ModificableHabilitado = true;
            this.objZalvovexComboEditor_tipo.ModificableVisible = true;
            this.objZalvovexComboEditor_tipo.Name = "objZalvovexComboEditor_tipo";
            this.objZalvovexComboEditor_tipo.ZalvovexVisible = true;
            this.objZalvovexComboEditor_tipo.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditor_tipo.SoloLectura = false;
            this.objZalvovexComboEditor_tipo.TabIndex = 5;
            this.objZalvovexComboEditor_tipo.Visible = false;
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objRadioButtonPrecios);
            this.zalvovexGroupBox1.Controls.Add(this.objRadioButtonParticular);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditor_tipo);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(2, 6);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(623, 49);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 11;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Buscar en ...";
            // 
            // objRadioButtonPrecios
            // 
            this.objRadioButtonPrecios.AutoSize = true;
            this.objRadioButtonPrecios.Location = new System.Drawing.Point(166, 19);
            this.objRadioButtonPrecios.Name = "objRadioButtonPrecios";
            this.objRadioButtonPrecios.Size = new System.Drawing.Size(148, 17);
            this.objRadioButtonPrecios.TabIndex = 1;
            this.objRadioButtonPrecios.Text = "Base de Datos de Precios";
            this.objRadioButtonPrecios.UseVisualStyleBackColor = true;
            // 
            // objRadioButtonParticular
            // 
            this.objRadioButtonParticular.AutoSize = true;
            this.objRadioButtonParticular.Checked = true;
            this.objRadioButtonParticular.Location = new System.Drawing.Point(25, 19);
            this.objRadioButtonParticular.Name = "objRadioButtonParticular";
            this.objRadioButtonParticular.Size = new System.Drawing.Size(122, 17);
            this.objRadioButtonParticular.TabIndex = 0;
            this.objRadioButtonParticular.TabStop = true;
            this.objRadioButtonParticular.Text = "Árbol Particular Obra";
            this.objRadioButtonParticular.UseVisualStyleBackColor = true;
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexNumericEditor_nro);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexTextEditor_busqueda);
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexButton_refrescar);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(2, 58);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(623, 49);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 12;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Carga de Datos";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(308, 21);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(59, 19);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 13;
            this.zalvovexLabel1.Text = "#Registros";
            // 
            // objZalvovexNumericEditor_nro
            // 
            this.objZalvovexNumericEditor_nro.Clave = false;
            this.objZalvovexNumericEditor_nro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_nro.Location = new System.Drawing.Point(371, 18);
            this.objZalvovexNumericEditor_nro.MaskInput = "nnnnnnnnn";
            this.objZalvovexNumericEditor_nro.ModificableDiseño = true;
            this.objZalvovexNumericEditor_nro.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_nro.ModificableVisible = true;
            this.objZalvovexNumericEditor_nro.Name = "objZalvovexNumericEditor_nro";
            this.objZalvovexNumericEditor_nro.PromptChar = ' ';
            this.objZalvovexNumericEditor_nro.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_nro.Size = new System.Drawing.Size(58, 21);
            this.objZalvovexNumericEditor_nro.SoloLectura = false;
            this.objZalvovexNumericEditor_nro.TabIndex = 12;
            // 
            // objZalvovexTextEditor_busqueda
            // 
            this.objZalvovexTextEditor_busqueda.Clave = false;
            this.objZalvovexTextEditor_busqueda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_busqueda.Location = new System.Drawing.Point(25, 19);
            this.objZalvovexTextEditor_busqueda.ModificableDiseño = true;
            this.objZalvovexTextEditor_busqueda.ModificableHabilitado = true;
            this.objZalvovexTextEditor_busqueda.ModificableVisible = true;
            this.objZalvovexTextEditor_busqueda.Name = "objZalvovexTextEditor_busqueda";
            this.objZalvovexTextEditor_busqueda.ZalvovexVisible = true;
            this.objZalvovexTextEditor_busqueda.Size = new System.Drawing.Size(254, 21);
            this.objZalvovexTextEditor_busqueda.SoloLectura = false;
            this.objZalvovexTextEditor_busqueda.TabIndex = 10;
            // 
            // objZalvovexButton_refrescar
            // 
            this.objZalvovexButton_refrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_refrescar.Clave = false;
            this.objZalvovexButton_refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_refrescar.Location = new System.Drawing.Point(500, 17);
            this.objZalvovexButton_refrescar.ModificableDiseño = true;
            this.objZalvovexButton_refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_refrescar.ModificableVisible = true;
            this.objZalvovexButton_refrescar.Name = "objZalvovexButton_refrescar";
            this.objZalvovexButton_refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_refrescar.Size = new System.Drawing.Size(112, 23);
            this.objZalvovexButton_refrescar.SoloLectura = false;
            this.objZalvovexButton_refrescar.TabIndex = 9;
            this.objZalvovexButton_refrescar.Text = "Refrescar [F5]";
            this.objZalvovexButton_refrescar.Click += new System.EventHandler(this.objZalvovexButton_refrescar_Click);
            // 
            // objImageList
            // 
            this.objImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.objImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.objImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FormSearchUnitario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 592);
            this.Controls.Add(this.zalvovexGroupBox4);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexStatusBar);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchUnitario";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Consulta Maestro/Particular Unitario";
            this.Load += new System.EventHandler(this.FormSearchUnitario_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSearchUnitario_FormClosing);
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.zalvovexGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_tipo)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            this.zalvovexGroupBox4.ResumeLayout(false);
            this.zalvovexGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_nro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_busqueda)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexButton objZalvovexButton_Cancelar;
        private WelriTor.ZalvovexButton objZalvovexButton_Aceptar;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexStatusBar objZalvovexStatusBar;
        /// <summary>
        /// Hidden in the designer; iniciarApariencia sets it to its first item and refrescarThread
        /// reads its value.
        /// </summary>
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditor_tipo;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private System.Windows.Forms.RadioButton objRadioButtonPrecios;
        private System.Windows.Forms.RadioButton objRadioButtonParticular;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox4;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_nro;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_busqueda;
        private WelriTor.ZalvovexButton objZalvovexButton_refrescar;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created empty by the designer and filled in iniciarApariencia; Grid_InitializeRow relies
        /// on the order of its entries.
        /// </summary>
        private System.Windows.Forms.ImageList objImageList;

        #endregion
    }
}
