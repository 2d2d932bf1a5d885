/*
 * Lists the cost-estimate configuration versions of one work in a grid and lets the user create,
 * modify or delete a version from a toolbar. The constructor stores the work code and description,
 * builds and localizes the controls, and wraps the grid in a grid manager. The Load handler then
 * fills the header boxes and calls InitializeGrid, which reads the versions for Codigo through a
 * core that is created on first use. Toolbar clicks are routed by tool key. Creating or modifying
 * opens another form modally and then closes this one, while deleting reloads and rebinds the grid
 * in place.
 */
namespace ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme
{
	public class ConfiguracionCalculoCostoVersionesBoundForm: System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Business-layer core, created on the first call to GetCore and released in Dispose.
		/// Reads, deletes and the grid manager's CoreAccess all go through it.
		/// </summary>
		private VelvoRia.Core.ICore objCore;
		/// <summary>
		/// Wraps objZalvovexWinGridObras and is built in each constructor after
		/// InitializeComponent. InitializeGrid and EliminarVersion configure, bind and restart it.
		/// </summary>
		private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objUltraGridManager;
		/// <summary>
		/// Versions read for Codigo and used as the grid's source. It is replaced by a fresh read
		/// after each delete.
		/// </summary>
		private VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.ConfCostoEstimadoObra> objConfCostoEstimadoObraContainer;
		/// <summary>
		/// Work code given to the constructor. It is shown in the header and is the key for reading
		/// versions; the parameterless constructor leaves it null.
		/// </summary>
		private string codigo;
		private string descripcion;
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private System.Windows.Forms.ErrorProvider objErrorProviderComboObras;
		private System.Windows.Forms.ErrorProvider objErrorProviderComboBox;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBox2;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridObras;
		private System.Windows.Forms.GroupBox groupBox1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private System.ComponentModel.IContainer components;

		public string Codigo
		{
			get
			{
				return codigo;
			}
			set
			{
				codigo = value;
			}
		}

		public string Descripcion
		{
			get
			{
				return descripcion;
			}
			set
			{
				descripcion = value;
			}
		}

		private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

		/// <summary>
		/// Codigo and Descripcion are stored first but only read later, in the Load handler.
		/// Control texts are localized for screen "1200245" in the user's language, and the screen
		/// id is appended to the title.
		/// </summary>
		public ConfiguracionCalculoCostoVersionesBoundForm(string Codigo, string Descripcion)
		{
			this.Codigo = Codigo;
			this.Descripcion = Descripcion;
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"1200245",
				VelvoRia.LogicaNegocio.DatosUser.Idioma);
			// The grid manager wraps objZalvovexWinGridObras, so it can only be built after
			// InitializeComponent has created that grid.
			this.objUltraGridManager = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(this.objZalvovexWinGridObras);
			setScreenId();
		}

		/// <summary>
		/// Leaves Codigo and Descripcion null, so Load shows empty header boxes and reads versions
		/// with a null code.
		/// </summary>
		public ConfiguracionCalculoCostoVersionesBoundForm()
		{
			InitializeComponent();
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"1200245",
				VelvoRia.LogicaNegocio.DatosUser.Idioma);
			this.objUltraGridManager = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(this.objZalvovexWinGridObras);
			setScreenId();
		}

		/// <summary>
		/// Declares four visible columns in order (IdVersion, Activa, Fecha, Descripcion) by
		/// reusing one objStructColumnInfo. Any property not reset carries into later columns. For
		/// example, ReadOnly = true set for IdVersion is still true for the other three, and
		/// AllowFiltering stays true for all four.
		/// </summary>
		private void InitializeGrid()
		{
			this.objConfCostoEstimadoObraContainer =
				this.GetCore().readConfCostoEstimadoObra(Codigo, false);
			Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo objStructColumnInfo;
			objStructColumnInfo = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
			objStructColumnInfo.BandName = "ConfCostoEstimadoObra";
			objStructColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Default;
			objStructColumnInfo.AllowFiltering = true;
			objStructColumnInfo.AllowGrouping = false;
			objStructColumnInfo.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			objStructColumnInfo.ColumnName = "IdVersion";
			objStructColumnInfo.ColumnCaption = "Versión";
			objStructColumnInfo.ReadOnly = true;
			objStructColumnInfo.MinWidth = 30;
			objStructColumnInfo.Width = 80;
			objStructColumnInfo.MaxWidth = 100;
			objStructColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Right;
			this.objUltraGridManager.AddVisibleColumn(objStructColumnInfo);
			objStructColumnInfo.ColumnName = "Activa";
			objStructColumnInfo.ColumnCaption = "Activa";
			objStructColumnInfo.MinWidth = 40;
			//CONTROL DE TIPO DROPDOWNLIST: SE VINCULA A UNA LISTA DE VALORES FIJA
			objStructColumnInfo.ValueList = VelvoRia.LogicaNegocio.Combos.
				CargarComboActivada();
			objStructColumnInfo.Width = 80;
			objStructColumnInfo.MaxWidth = 100;
			objStructColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Center;
			this.objUltraGridManager.AddVisibleColumn(objStructColumnInfo);
			objStructColumnInfo.ColumnName = "Fecha";
			objStructColumnInfo.ColumnCaption = "Fecha";
			objStructColumnInfo.MinWidth = 30;
			objStructColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Left;
			// Cleared so that Fecha and Descripcion do not inherit the Activa dropdown value list.
			objStructColumnInfo.ValueList = null;
			objStructColumnInfo.Width = 80;
			objStructColumnInfo.MaxWidth = 100;
			this.objUltraGridManager.AddVisibleColumn(objStructColumnInfo);
			objStructColumnInfo.ColumnName = "Descripcion";
			objStructColumnInfo.ColumnCaption = "Descripción";
			objStructColumnInfo.MinWidth = 30;
			objStructColumnInfo.Width = 130;
			objStructColumnInfo.MaxWidth = 200;
			objStructColumnInfo.Currency = true;
			objStructColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Center;
			this.objUltraGridManager.AddVisibleColumn(objStructColumnInfo);
			//Configuración del comportamiento de la rejilla
			this.objUltraGridManager.Autosave = false;
			this.objUltraGridManager.AvoidEditingKeys = true;
			this.objUltraGridManager.UseFixedAddRowFeature = false;
			//Acceso a objetos de negocio
			this.objUltraGridManager.CoreAccess = this.GetCore();
			//Establecer el origen de información de la rejilla
			this.objUltraGridManager.SetSource(objConfCostoEstimadoObraContainer);
			this.objUltraGridManager.Start();
		}

		//Función para obtener la referencia a la capa lógica
		private VelvoRia.Core.ICore GetCore()
		{
			// The first caller creates the core through CoreFactory, and later calls reuse the
			// same instance for the life of the form.
			if (this.objCore == null)
			{
				this.objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return this.objCore;
		}

		//Función para liberar la referencia a la capa lógica
		private void DisposeCore()
		{
			// Runs only from Dispose(true). If no method ever requested a core, nothing is created
			// or disposed.
			if (this.objCore != null)
				this.objCore.Dispose();
		}

		/// <summary>
		/// Concatenation appends the ScreenId's string form to the title set in
		/// InitializeComponent. It is called once by each constructor.
		/// </summary>
		public void setScreenId()
		{
			VelvoRia.WinForms.Util.ScreenId id =
				new VelvoRia.WinForms.Util.ScreenId("12","1200245");
			this.Text = this.Text + id;
		}

		/// <summary>
		/// The keys Nuevo, Modificar and Eliminar match the button tools created in
		/// InitializeComponent. Any other key is ignored.
		/// </summary>
		private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			if(e.Tool.Key=="Nuevo")
			{
				NuevaVersion();
			}
			else
			{
				if(e.Tool.Key=="Modificar"){
					ModificarVersion();
				}
				else
				{
					if(e.Tool.Key=="Eliminar"){
					    EliminarVersion();
					}
				}
			}
		}

		/// <summary>
		/// Opens the creation form modally with this work's code and description. After the dialog
		/// returns, this form closes itself instead of refreshing the list.
		/// </summary>
		private void NuevaVersion()
		{
			CrearVersionCalculoCostoBoundForm frmNuevaVersion = new CrearVersionCalculoCostoBoundForm(this.Codigo, this.Descripcion);
			frmNuevaVersion.ShowDialog();
			frmNuevaVersion.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
			this.Close();
		}

		/// <summary>
		/// Data is read here rather than in the constructor, so the grid is filled only when the
		/// form loads.
		/// </summary>
		private void ConfiguracionCalculoCostoVersionesBoundForm_Load(object sender, System.EventArgs e)
		{
			objZalvovexTextEditorCodigoObra.Text = Codigo;
			objZalvovexTextEditorDescripcionObra.Text = Descripcion;
			InitializeGrid();
		}

		/// <summary>
		/// First requires at least one selected row, then reads the bound object of the active row.
		/// A version id whose text is empty or "0" counts as no selection: IdVersion 0 gives "0",
		/// so the message is shown and the method returns. Otherwise it opens the version form
		/// modally with the row's work code, description and version id, and then closes this form.
		/// </summary>
		private void ModificarVersion()
		{
			if(ObjetoSeleccionado()==true){
				VelvoRia.Core.PresupuestosObra.ConfCostoEstimadoObra objConfConfCostoEstimadoObra =
					(VelvoRia.Core.PresupuestosObra.ConfCostoEstimadoObra)objZalvovexWinGridObras.ActiveRow.ListObject;
				if(objConfConfCostoEstimadoObra.IdVersion.ToString().Equals(string.Empty)||
					objConfConfCostoEstimadoObra.IdVersion.ToString().Equals("0")){
					//NO HAY DATOS SELECCIONADOS
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Debe seleccionar una versión","Sistemas",
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, 
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);
					return;
				}
				else
				{
					ConfiguracionVersionBoundForm frmModificarVersion = new ConfiguracionVersionBoundForm(objConfConfCostoEstimadoObra.ObrCod, 
						objConfConfCostoEstimadoObra.Descripcion, objConfConfCostoEstimadoObra.IdVersion);
					frmModificarVersion.ShowDialog();
					this.Close();
					frmModificarVersion.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
				}
			}
		}

		/// <summary>
		/// Uses the same selection and version-id checks as ModificarVersion, then asks for
		/// confirmation with OK/Cancel. After a delete it re-reads the versions for Codigo and
		/// rebinds the grid, so the removed row disappears without reopening the form.
		/// </summary>
		private void EliminarVersion()
		{
			if(ObjetoSeleccionado()){
				VelvoRia.Core.PresupuestosObra.ConfCostoEstimadoObra objConfConfCostoEstimadoObra =
					(VelvoRia.Core.PresupuestosObra.ConfCostoEstimadoObra)objZalvovexWinGridObras.ActiveRow.ListObject;
				System.Windows.Forms.DialogResult respuesta; 
				if(objConfConfCostoEstimadoObra.IdVersion.ToString().Equals(string.Empty)||
					objConfConfCostoEstimadoObra.IdVersion.ToString().Equals("0")){
					//NO HAY DATOS SELECCIONADOS
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Debe seleccionar una versión","Sistemas",
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, 
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);	
					return;
				}
				else
				{
					respuesta = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Se borrará la versión "+objConfConfCostoEstimadoObra.IdVersion+" y toda la información asociada. ¿confirma?",
						"Sistemas", 
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OKCancel,
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
					// Any result other than Cancel is taken as confirmation.
					if(respuesta!=System.Windows.Forms.DialogResult.Cancel)
					{
						GetCore().deleteConfCostoEstimadoObra(objConfConfCostoEstimadoObra);
						//REFRESCAR GRID
						objConfCostoEstimadoObraContainer =
							this.GetCore().readConfCostoEstimadoObra(Codigo, false);
						//Acceso a objetos de negocio
						this.objUltraGridManager.CoreAccess = this.GetCore();
						//Establecer el origen de información de la rejilla
						this.objUltraGridManager.SetSource(objConfCostoEstimadoObraContainer);
						this.objUltraGridManager.Start();
					}
				}
			}
		}

		/// <summary>
		/// Counts the rows in the grid manager's Selected collection. With zero rows it shows the
		/// message and returns false; otherwise it returns true. Callers then act on ActiveRow, not
		/// on the selected rows.
		/// </summary>
		private bool ObjetoSeleccionado()
		{
			bool objSelecRow=true;
			if(this.objUltraGridManager.Grid.Selected.Rows.Count==0)
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Debe seleccionar una versión","Sistemas",
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, 
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Exclamation);
				objSelecRow=false;
				return objSelecRow;
			}
			return objSelecRow;
		}

		/// <summary>
		/// When disposing is true, the core is released before the container components, and the
		/// base form is disposed in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeCore();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a header group with read-only code and description boxes (code
		/// MaxLength 5) and a versions group holding the grid. On the toolbar, three button tools
		/// keyed Nuevo, Modificar and Eliminar are placed on the main bar, and a second set with
		/// the same keys is added to the manager's Tools with captions, tooltips and shortcuts (F1
		/// for new, F4 for modify). ToolClick and Load are wired to this form's handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nuevo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modificar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Eliminar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nuevo");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modificar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Eliminar");
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.objZalvovexWinGridObras = new WelriTor.ZalvovexWinGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// objErrorProviderComboObras
			// 
			this.objErrorProviderComboObras.ContainerControl = this;
			this.objErrorProviderComboBox.ContainerControl = this;
			// 
			// _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left
			// 
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.Name = "_FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left";
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 349);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right
			// 
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(490, 26);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.Name = "_FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right";
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 349);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top
			// 
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.Name = "_FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top";
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(490, 26);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom
			// 
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 375);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.Name = "_FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom";
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(490, 0);
			this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.objZalvovexWinGridObras);
			this.groupBox2.Location = new System.Drawing.Point(10, 90);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(474, 278);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Versiones";
			// 
			// objZalvovexWinGridObras
			// 
			this.objZalvovexWinGridObras.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.objZalvovexWinGridObras.Clave = false;
			this.objZalvovexWinGridObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridObras.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridObras.Location = new System.Drawing.Point(10, 20);
			this.objZalvovexWinGridObras.ModificableDiseño = true;
			this.objZalvovexWinGridObras.ModificableHabilitado = true;
			this.objZalvovexWinGridObras.ModificableVisible = false;
			this.objZalvovexWinGridObras.Name = "objZalvovexWinGridObras";
			this.objZalvovexWinGridObras.ZalvovexVisible = true;
			this.objZalvovexWinGridObras.Size = new System.Drawing.Size(456, 248);
			this.objZalvovexWinGridObras.SoloLectura = false;
			this.objZalvovexWinGridObras.TabIndex = 0;
			this.objZalvovexWinGridObras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.groupBox1.Controls.Add(this.zalvovexLabel1);
			this.groupBox1.Location = new System.Drawing.Point(10, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(474, 52);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Obra";
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(140, 19);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(320, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 2;
			this.objZalvovexTextEditorDescripcionObra.TabStop = false;
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(60, 19);
			this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.ReadOnly = true;
			this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = true;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(14, 22);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(55, 14);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 0;
			this.zalvovexLabel1.Text = "Obra";
			// 
			// objultraToolbarsManager
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
			this.objultraToolbarsManager.Appearance = appearance1;
			this.objultraToolbarsManager.DesignerFlags = 1;
			this.objultraToolbarsManager.DockWithinContainer = this;
			this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
			this.objultraToolbarsManager.ShowFullMenusDelay = 500;
			this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.FloatingLocation = new System.Drawing.Point(191, 317);
			ultraToolbar1.FloatingSize = new System.Drawing.Size(335, 46);
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										  buttonTool9,
																										  buttonTool10,
																										  buttonTool11});
			ultraToolbar1.Text = "objUltraToolbar";
			this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																													ultraToolbar1});
			buttonTool12.SharedProps.Caption = "Nueva Versión";
			buttonTool12.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool12.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F1;
			buttonTool12.SharedProps.ToolTipText = "Obtener Nueva Versión";
			buttonTool13.SharedProps.Caption = "Modificar Versión";
			buttonTool13.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool13.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
			buttonTool13.SharedProps.ToolTipText = "Modificar Versión";
			buttonTool14.SharedProps.Caption = "Eliminar Versión";
			buttonTool14.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool14.SharedProps.ToolTipText = "Eliminar Versión";
			this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																											 buttonTool12,
																											 buttonTool13,
																											 buttonTool14});
			this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
			// 
			// ConfiguracionCalculoCostoVersionesBoundForm
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.ClientSize = new System.Drawing.Size(490, 375);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "ConfiguracionCalculoCostoVersionesBoundForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuración de Cálculo de Costo - Versiones";
			this.Load += new System.EventHandler(this.ConfiguracionCalculoCostoVersionesBoundForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
