/*
 * Shows a dialog for editing the estimated cost and comment of one unit line in a cost-estimate
 * version, and writes those two values back. The caller hands in the unit record; on Load,
 * CargarDatos fills read-only fields from it and from its parent version record. The "Guardar"
 * toolbar tool runs Guardar, which re-reads the unit row, sets the two values and updates it
 * inside a transaction. All data access goes through one lazily created ICore that Dispose
 * releases.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using WelriTor;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

//Fichero guardado con codificación UTF-8
namespace ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme
{
	/// <summary>
	/// Descripción breve de ConfiguracionCostoModificarCostoEstimadoBoundForm.
	/// </summary>
	public class ConfiguracionCostoModificarCostoEstimadoBoundForm : Form
	{
		#region Miembros de ConfiguracionCostoModificarCostoUnitariosBoundForm
		#region Propiedades de lectura/escritura
		#region Propiedad NombreVariableRelleno: Definicion de esta propiedad
		private string codigo;
		public string Codigo
		{
			get{ return codigo; }
			set{ codigo = value; } 
		} 
		#endregion
		#region Propiedad NombreVariableRelleno: Definicion de esta propiedad
		private string descripcion;
		public string Descripcion
		{
			get{ return descripcion; }
			set{ descripcion = value; } 
		} 
		#endregion
		#region Propiedad NombreVariableRelleno: Definicion de esta propiedad
		private int version;
		public int Version
		{
			get{ return version; }
			set{ version = value; } 
		} 
		#endregion
		#endregion //Fin de Propiedades de lectura/escritura 

		/// <summary>
		/// Created on first use by GetCore and shared by every later call, so the read, transaction
		/// and update in Guardar all run on the same core.
		/// </summary>
		private ICore objCore = null;
		
		/// <summary>
		/// Source record for the dialog; CargarDatos reads every field from it, and Guardar uses
		/// its ObrCod, IdVersion and IdUniPar as the key for the re-read.
		/// </summary>
		private ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios;
		#endregion //Fin de Miembros de ConfiguracionCostoModificarCostoUnitariosBoundForm

		#region Miembros Private
		private ErrorProvider objErrorProviderComboObras;
		private ErrorProvider objErrorProviderComboBox;
		private UltraToolbarsDockArea _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsManager objultraToolbarsManager;
		private ToolTip toolTip;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private GroupBox groupBox5;
		private GroupBox groupBox6;
		private GroupBox groupBox7;
		private GroupBox groupBox8;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
		private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
		private ZalvovexTextEditor objZalvovexTextEditorCreada;
		private ZalvovexTextEditor objZalvovexTextEditorVersion;
		private ZalvovexTextEditor objZalvovexTextEditorEstimado;
		private ZalvovexTextEditor objZalvovexTextEditorUltCompra;
		private ZalvovexTextEditor objZalvovexTextEditorContratado;
		private ZalvovexTextEditor objZalvovexTextEditorPrevisto;
		private ZalvovexTextEditor objZalvovexTextEditorTipoUnitario;
		private ZalvovexTextEditor objZalvovexTextEditorDescUnitario;
		private ZalvovexTextEditor objZalvovexTextEditorCodiUnitario;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcion;
		private ZalvovexLabel objZalvovexLabel1;
		private ZalvovexLabel objZalvovexLabel2;
		private ZalvovexLabel objZalvovexLabel3;
		private ZalvovexLabel objZalvovexLabel4;
		private ZalvovexLabel objZalvovexLabel5;
		private ZalvovexLabel objZalvovexLabel6;
		private ZalvovexCheckEditor objZalvovexCheckEditorActiva;
		private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
		private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
		private ZalvovexTextEditor objZalvovexTextEditorComentario;
		private System.ComponentModel.IContainer components;
		#endregion //Fin de Miembros Private
		#region Constructores de ConfiguracionCostoModificarCostoUnitariosBoundForm
		/// <summary>
		/// InitializeComponent must run first, because Regionalizar and setScreenId both work on
		/// controls and Text that it creates and sets.
		/// </summary>
		public ConfiguracionCostoModificarCostoEstimadoBoundForm()
		{
			InitializeComponent();
			
			Regionalizar.recorrerControles(this, "1200249", DatosUser.Idioma);

			setScreenId();			
		}

		/// <summary>
		/// The record is stored before InitializeComponent, so it is already in place when the Load
		/// event later calls CargarDatos.
		/// </summary>
		public ConfiguracionCostoModificarCostoEstimadoBoundForm(ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios)
		{
			this.objConfCostoEstimadoObraUnitarios = objConfCostoEstimadoObraUnitarios;

			InitializeComponent();
			
			Regionalizar.recorrerControles(this, "1200249", DatosUser.Idioma);

			setScreenId();			
		}
		#endregion //Fin de Constructores de ConfiguracionCostoModificarCostoUnitariosBoundForm
		#region Methods from ConfiguracionCostoModificarCostoUnitariosBoundForm
		
		/// <summary>
		/// Lazy creation: the first call builds the core through CoreFactory, and each later call
		/// returns that same instance.
		/// </summary>
		private ICore GetCore()
		{
			if(objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Disposes only a core that GetCore actually created; a dialog closed before any data
		/// access has nothing to release.
		/// </summary>
		private void DisposeCore()
		{
			if(objCore != null)
			{
				objCore.Dispose();
			}
		}

		/// <summary>
		/// Appends the screen id to the title, so it runs after the designer and Regionalizar have
		/// set Text; run earlier, the appended id would be overwritten.
		/// </summary>
		public void setScreenId()
		{	
			ScreenId objScreenId = new ScreenId("12","1200249");
			this.Text += objScreenId;
		}
		#endregion //Fin de Methods from ConfiguracionCostoModificarCostoUnitariosBoundForm

		#region Form Code
		
		private void ConfiguracionCostoModificarCostoEstimadoBoundForm_Load(object sender, System.EventArgs e)
		{
			CargarDatos();
		}

		/// <summary>
		/// Fills fields from the unit record, then looks up the parent version by work code and
		/// version number for the header fields.
		/// </summary>
		private void CargarDatos()
		{
			objZalvovexTextEditorCodigoObra.Text = objConfCostoEstimadoObraUnitarios.ObrCod;
			objZalvovexTextEditorVersion.Text	= objConfCostoEstimadoObraUnitarios.IdVersion.ToString();

			objZalvovexTextEditorCodiUnitario.Text = objConfCostoEstimadoObraUnitarios.IdUniPar;
			objZalvovexTextEditorDescUnitario.Text = objConfCostoEstimadoObraUnitarios.DescUniPar;
			objZalvovexTextEditorTipoUnitario.Text = objConfCostoEstimadoObraUnitarios.TipoUniPar;	

			// "N2" gives two decimals with group separators in the current culture, e.g. 1234.5
			// shows as "1,234.50" under en-US; these fields are read-only, so nothing parses them
			// back.
			objZalvovexTextEditorPrevisto.Text = objConfCostoEstimadoObraUnitarios.CostoPrevisto.ToString("N2");
			objZalvovexTextEditorContratado.Text = objConfCostoEstimadoObraUnitarios.CostoContratado.ToString("N2");
			objZalvovexTextEditorUltCompra.Text = objConfCostoEstimadoObraUnitarios.CostoUltimaCompra.ToString("N2");

			// Editable values start from the stored ones, in a form that Guardar parses back.
			objZalvovexTextEditorEstimado.Text = objConfCostoEstimadoObraUnitarios.CostoEstimado.ToString();
			objZalvovexTextEditorComentario.Text = objConfCostoEstimadoObraUnitarios.Comentario;

			// If no version record is found, the header fields keep their designer values,
			// including the designer date in the date editor.
			ConfCostoEstimadoObra objConfCostoEstimadoObra = GetCore().readConfCostoEstimadoObra(objConfCostoEstimadoObraUnitarios.ObrCod, objConfCostoEstimadoObraUnitarios.IdVersion);
			if(objConfCostoEstimadoObra != null)
			{
				objZalvovexTextEditorCreada.Text = objConfCostoEstimadoObra.CreadaPor;
				objZalvovexTextEditorDescripcionObra.Text = objConfCostoEstimadoObra.Descripcion;
				objZalvovexDateTimeEditorFecha.Value = objConfCostoEstimadoObra.Fecha;
				objZalvovexTextEditorDescripcion.Text = objConfCostoEstimadoObra.Descripcion;
				// The box is checked only when the stored flag is exactly "S"; any other value,
				// including null, leaves it unchecked.
				objZalvovexCheckEditorActiva.Checked = objConfCostoEstimadoObra.Activa == "S";
			}


		}

		/// <summary>
		/// The toolbar holds a single tool, keyed "Guardar", so this is the only action the dialog
		/// handles.
		/// </summary>
		private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			if(e.Tool.Key == "Guardar")
			{
				Guardar();
			}
		}

		private void Guardar()
		{
			try
			{
				// Saves to a freshly read copy of the row rather than the object passed in, so
				// only CostoEstimado and Comentario change in what is updated; if the row is
				// missing, nothing is written and the dialog stays open.
				ConfCostoEstimadoObraUnitarios objConfCostoEstimadoObraUnitarios2 = GetCore().readConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios.ObrCod, objConfCostoEstimadoObraUnitarios.IdVersion, objConfCostoEstimadoObraUnitarios.IdUniPar);

				if(objConfCostoEstimadoObraUnitarios2 != null)
				{
					GetCore().beginTransaction();
					
					// Empty text saves as 0; any other text is parsed with the current culture,
					// and text it can't read throws inside the open transaction and ends in the
					// catch.
					objConfCostoEstimadoObraUnitarios2.CostoEstimado = objZalvovexTextEditorEstimado.Text.Equals(string.Empty)?0:decimal.Parse(objZalvovexTextEditorEstimado.Text);
					objConfCostoEstimadoObraUnitarios2.Comentario = objZalvovexTextEditorComentario.Text;							
					GetCore().updateConfCostoEstimadoObraUnitarios(objConfCostoEstimadoObraUnitarios2);

					GetCore().commitTransaction();
				
					// Closing only after the commit keeps the dialog open whenever the save does
					// not complete.
					Close();
				}
			}
			catch 
			{
				// Any exception, from parsing, update or commit, rolls back and is swallowed,
				// leaving the dialog open with the user's input intact.
				GetCore().rollbackTransaction();
			}
		}
		#endregion //Fin de Form Code

		/// <summary>
		/// Releases the data core before the designer components, then lets the base form finish
		/// disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				DisposeCore();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Builds the controls and wires both the Load handler that triggers CargarDatos and the
		/// ToolClick handler that triggers Guardar.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance _appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
			Infragistics.Win.UltraWinToolbars.ButtonTool _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar_Tool0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Guardar");
			Infragistics.Win.UltraWinToolbars.ButtonTool _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar_Tool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Guardar");
			Infragistics.Win.Appearance _appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance _appearance6 = new Infragistics.Win.Appearance();
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.objZalvovexTextEditorComentario = new WelriTor.ZalvovexTextEditor();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.objZalvovexTextEditorEstimado = new WelriTor.ZalvovexTextEditor();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.objZalvovexTextEditorUltCompra = new WelriTor.ZalvovexTextEditor();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.objZalvovexTextEditorContratado = new WelriTor.ZalvovexTextEditor();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.objZalvovexTextEditorPrevisto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorTipoUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodiUnitario = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabel6 = new WelriTor.ZalvovexLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.objZalvovexCheckEditorActiva = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCreada = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorVersion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorComentario)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEstimado)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUltCompra)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContratado)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPrevisto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescUnitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodiUnitario)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
			this.SuspendLayout();
			// 
			// objErrorProviderComboObras
			// 
			this.objErrorProviderComboObras.ContainerControl = this;
			// 
			// objErrorProviderComboBox
			// 
			this.objErrorProviderComboBox.ContainerControl = this;
			// 
			// _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left
			// 
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.Name = "_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left";
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 415);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// objultraToolbarsManager
			// 
			_appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(222)), ((System.Byte)(248)));
			this.objultraToolbarsManager.Appearance = _appearance5;
			this.objultraToolbarsManager.DesignerFlags = 1;
			this.objultraToolbarsManager.DockWithinContainer = this;
			this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
			this.objultraToolbarsManager.ShowFullMenusDelay = 500;
			this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar.DockedColumn = 0;
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar.DockedRow = 0;
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar.IsMainMenuBar = true;
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																																								  _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar_Tool0});
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar.Text = "objUltraToolbar";
			this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																													_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar});
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar_Tool1.SharedProps.Caption = "Guardar";
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar_Tool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar_Tool1.SharedProps.ToolTipText = "Aceptar Configuración";
			this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																											 _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left_Toolbar_Tool1});
			this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
			// 
			// _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right
			// 
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(546, 26);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.Name = "_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right";
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 415);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top
			// 
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.Name = "_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top";
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(546, 26);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom
			// 
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 441);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.Name = "_FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom";
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(546, 0);
			this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// groupBox8
			// 
			this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox8.Controls.Add(this.objZalvovexTextEditorComentario);
			this.groupBox8.Location = new System.Drawing.Point(10, 300);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(530, 138);
			this.groupBox8.TabIndex = 2;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Comentario";
			// 
			// objZalvovexTextEditorComentario
			// 
			this.objZalvovexTextEditorComentario.AutoSize = false;
			this.objZalvovexTextEditorComentario.Clave = false;
			this.objZalvovexTextEditorComentario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorComentario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorComentario.Location = new System.Drawing.Point(14, 19);
			this.objZalvovexTextEditorComentario.MaxLength = 100;
			this.objZalvovexTextEditorComentario.ModificableDiseño = true;
			this.objZalvovexTextEditorComentario.ModificableHabilitado = true;
			this.objZalvovexTextEditorComentario.ModificableVisible = true;
			this.objZalvovexTextEditorComentario.Multiline = true;
			this.objZalvovexTextEditorComentario.Name = "objZalvovexTextEditorComentario";
			this.objZalvovexTextEditorComentario.ZalvovexVisible = true;
			this.objZalvovexTextEditorComentario.Size = new System.Drawing.Size(507, 110);
			this.objZalvovexTextEditorComentario.SoloLectura = false;
			this.objZalvovexTextEditorComentario.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.objZalvovexTextEditorTipoUnitario);
			this.groupBox2.Controls.Add(this.objZalvovexTextEditorDescUnitario);
			this.groupBox2.Controls.Add(this.objZalvovexTextEditorCodiUnitario);
			this.groupBox2.Controls.Add(this.objZalvovexLabel6);
			this.groupBox2.Location = new System.Drawing.Point(10, 144);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(530, 152);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Datos del Unitario";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox7);
			this.groupBox3.Controls.Add(this.groupBox6);
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.groupBox4);
			this.groupBox3.Location = new System.Drawing.Point(14, 63);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(507, 77);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Costos";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.objZalvovexTextEditorEstimado);
			this.groupBox7.Location = new System.Drawing.Point(386, 18);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(115, 50);
			this.groupBox7.TabIndex = 3;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Estimado";
			// 
			// objZalvovexTextEditorEstimado
			// 
			_appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			this.objZalvovexTextEditorEstimado.Appearance = _appearance1;
			this.objZalvovexTextEditorEstimado.Clave = false;
			this.objZalvovexTextEditorEstimado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorEstimado.Location = new System.Drawing.Point(22, 19);
			this.objZalvovexTextEditorEstimado.MaxLength = 9;
			this.objZalvovexTextEditorEstimado.ModificableDiseño = true;
			this.objZalvovexTextEditorEstimado.ModificableHabilitado = true;
			this.objZalvovexTextEditorEstimado.ModificableVisible = false;
			this.objZalvovexTextEditorEstimado.Name = "objZalvovexTextEditorEstimado";
			this.objZalvovexTextEditorEstimado.ZalvovexVisible = true;
			this.objZalvovexTextEditorEstimado.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorEstimado.SoloLectura = false;
			this.objZalvovexTextEditorEstimado.TabIndex = 0;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.objZalvovexTextEditorUltCompra);
			this.groupBox6.Location = new System.Drawing.Point(260, 18);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(115, 50);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Ultima Compra";
			// 
			// objZalvovexTextEditorUltCompra
			// 
			_appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			this.objZalvovexTextEditorUltCompra.Appearance = _appearance2;
			this.objZalvovexTextEditorUltCompra.Clave = false;
			this.objZalvovexTextEditorUltCompra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorUltCompra.Enabled = false;
			this.objZalvovexTextEditorUltCompra.Location = new System.Drawing.Point(22, 19);
			this.objZalvovexTextEditorUltCompra.MaxLength = 9;
			this.objZalvovexTextEditorUltCompra.ModificableDiseño = true;
			this.objZalvovexTextEditorUltCompra.ModificableHabilitado = true;
			this.objZalvovexTextEditorUltCompra.ModificableVisible = false;
			this.objZalvovexTextEditorUltCompra.Name = "objZalvovexTextEditorUltCompra";
			this.objZalvovexTextEditorUltCompra.ReadOnly = true;
			this.objZalvovexTextEditorUltCompra.ZalvovexVisible = true;
			this.objZalvovexTextEditorUltCompra.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorUltCompra.SoloLectura = true;
			this.objZalvovexTextEditorUltCompra.TabIndex = 0;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.objZalvovexTextEditorContratado);
			this.groupBox5.Location = new System.Drawing.Point(133, 18);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(115, 50);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Contratado";
			// 
			// objZalvovexTextEditorContratado
			// 
			_appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			this.objZalvovexTextEditorContratado.Appearance = _appearance3;
			this.objZalvovexTextEditorContratado.Clave = false;
			this.objZalvovexTextEditorContratado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorContratado.Enabled = false;
			this.objZalvovexTextEditorContratado.Location = new System.Drawing.Point(22, 19);
			this.objZalvovexTextEditorContratado.MaxLength = 9;
			this.objZalvovexTextEditorContratado.ModificableDiseño = true;
			this.objZalvovexTextEditorContratado.ModificableHabilitado = true;
			this.objZalvovexTextEditorContratado.ModificableVisible = false;
			this.objZalvovexTextEditorContratado.Name = "objZalvovexTextEditorContratado";
			this.objZalvovexTextEditorContratado.ReadOnly = true;
			this.objZalvovexTextEditorContratado.ZalvovexVisible = true;
			this.objZalvovexTextEditorContratado.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorContratado.SoloLectura = true;
			this.objZalvovexTextEditorContratado.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.objZalvovexTextEditorPrevisto);
			this.groupBox4.Location = new System.Drawing.Point(6, 18);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(115, 50);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Previsto";
			// 
			// objZalvovexTextEditorPrevisto
			// 
			_appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			this.objZalvovexTextEditorPrevisto.Appearance = _appearance4;
			this.objZalvovexTextEditorPrevisto.Clave = false;
			this.objZalvovexTextEditorPrevisto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPrevisto.Enabled = false;
			this.objZalvovexTextEditorPrevisto.Location = new System.Drawing.Point(22, 19);
			this.objZalvovexTextEditorPrevisto.MaxLength = 9;
			this.objZalvovexTextEditorPrevisto.ModificableDiseño = true;
			this.objZalvovexTextEditorPrevisto.ModificableHabilitado = true;
			this.objZalvovexTextEditorPrevisto.ModificableVisible = false;
			this.objZalvovexTextEditorPrevisto.Name = "objZalvovexTextEditorPrevisto";
			this.objZalvovexTextEditorPrevisto.ReadOnly = true;
			this.objZalvovexTextEditorPrevisto.ZalvovexVisible = true;
			this.objZalvovexTextEditorPrevisto.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorPrevisto.SoloLectura = true;
			this.objZalvovexTextEditorPrevisto.TabIndex = 0;
			// 
			// objZalvovexTextEditorTipoUnitario
			// 
			this.objZalvovexTextEditorTipoUnitario.Clave = false;
			this.objZalvovexTextEditorTipoUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorTipoUnitario.Enabled = false;
			this.objZalvovexTextEditorTipoUnitario.Location = new System.Drawing.Point(447, 19);
			this.objZalvovexTextEditorTipoUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorTipoUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorTipoUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorTipoUnitario.Name = "objZalvovexTextEditorTipoUnitario";
			this.objZalvovexTextEditorTipoUnitario.ReadOnly = true;
			this.objZalvovexTextEditorTipoUnitario.ZalvovexVisible = true;
			this.objZalvovexTextEditorTipoUnitario.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorTipoUnitario.SoloLectura = true;
			this.objZalvovexTextEditorTipoUnitario.TabIndex = 3;
			this.objZalvovexTextEditorTipoUnitario.TabStop = false;
			// 
			// objZalvovexTextEditorDescUnitario
			// 
			this.objZalvovexTextEditorDescUnitario.Clave = false;
			this.objZalvovexTextEditorDescUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescUnitario.Enabled = false;
			this.objZalvovexTextEditorDescUnitario.Location = new System.Drawing.Point(163, 19);
			this.objZalvovexTextEditorDescUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorDescUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorDescUnitario.Name = "objZalvovexTextEditorDescUnitario";
			this.objZalvovexTextEditorDescUnitario.ReadOnly = true;
			this.objZalvovexTextEditorDescUnitario.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescUnitario.Size = new System.Drawing.Size(278, 21);
			this.objZalvovexTextEditorDescUnitario.SoloLectura = true;
			this.objZalvovexTextEditorDescUnitario.TabIndex = 2;
			this.objZalvovexTextEditorDescUnitario.TabStop = false;
			// 
			// objZalvovexTextEditorCodiUnitario
			// 
			this.objZalvovexTextEditorCodiUnitario.Clave = false;
			this.objZalvovexTextEditorCodiUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodiUnitario.Enabled = false;
			this.objZalvovexTextEditorCodiUnitario.Location = new System.Drawing.Point(83, 19);
			this.objZalvovexTextEditorCodiUnitario.MaxLength = 5;
			this.objZalvovexTextEditorCodiUnitario.ModificableDiseño = true;
			this.objZalvovexTextEditorCodiUnitario.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodiUnitario.ModificableVisible = false;
			this.objZalvovexTextEditorCodiUnitario.Name = "objZalvovexTextEditorCodiUnitario";
			this.objZalvovexTextEditorCodiUnitario.ReadOnly = true;
			this.objZalvovexTextEditorCodiUnitario.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodiUnitario.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorCodiUnitario.SoloLectura = true;
			this.objZalvovexTextEditorCodiUnitario.TabIndex = 1;
			// 
			// objZalvovexLabel6
			// 
			this.objZalvovexLabel6.AutoSize = true;
			this.objZalvovexLabel6.Clave = false;
			this.objZalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.objZalvovexLabel6.Location = new System.Drawing.Point(14, 22);
			this.objZalvovexLabel6.ModificableDiseño = true;
			this.objZalvovexLabel6.ModificableHabilitado = true;
			this.objZalvovexLabel6.ModificableVisible = true;
			this.objZalvovexLabel6.Name = "objZalvovexLabel6";
			this.objZalvovexLabel6.ZalvovexVisible = true;
			this.objZalvovexLabel6.Size = new System.Drawing.Size(43, 14);
			this.objZalvovexLabel6.SoloLectura = false;
			this.objZalvovexLabel6.TabIndex = 0;
			this.objZalvovexLabel6.Text = "Unitario";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.objZalvovexCheckEditorActiva);
			this.groupBox1.Controls.Add(this.objZalvovexLabel3);
			this.groupBox1.Controls.Add(this.objZalvovexDateTimeEditorFecha);
			this.groupBox1.Controls.Add(this.objZalvovexLabel4);
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorCreada);
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorVersion);
			this.groupBox1.Controls.Add(this.objZalvovexLabel2);
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.groupBox1.Controls.Add(this.objZalvovexLabel1);
			this.groupBox1.Controls.Add(this.objZalvovexLabel5);
			this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcion);
			this.groupBox1.Location = new System.Drawing.Point(10, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(530, 108);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Datos de la Versión";
			// 
			// objZalvovexCheckEditorActiva
			// 
			this.objZalvovexCheckEditorActiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.objZalvovexCheckEditorActiva.Clave = false;
			this.objZalvovexCheckEditorActiva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorActiva.Location = new System.Drawing.Point(163, 46);
			this.objZalvovexCheckEditorActiva.ModificableDiseño = true;
			this.objZalvovexCheckEditorActiva.ModificableHabilitado = true;
			this.objZalvovexCheckEditorActiva.ModificableVisible = true;
			this.objZalvovexCheckEditorActiva.Name = "objZalvovexCheckEditorActiva";
			this.objZalvovexCheckEditorActiva.ZalvovexVisible = true;
			this.objZalvovexCheckEditorActiva.Size = new System.Drawing.Size(54, 20);
			this.objZalvovexCheckEditorActiva.SoloLectura = false;
			this.objZalvovexCheckEditorActiva.TabIndex = 5;
			this.objZalvovexCheckEditorActiva.Text = "Activa";
			// 
			// objZalvovexLabel3
			// 
			this.objZalvovexLabel3.AutoSize = true;
			this.objZalvovexLabel3.Clave = false;
			this.objZalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.objZalvovexLabel3.Location = new System.Drawing.Point(253, 49);
			this.objZalvovexLabel3.ModificableDiseño = true;
			this.objZalvovexLabel3.ModificableHabilitado = true;
			this.objZalvovexLabel3.ModificableVisible = true;
			this.objZalvovexLabel3.Name = "objZalvovexLabel3";
			this.objZalvovexLabel3.ZalvovexVisible = true;
			this.objZalvovexLabel3.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexLabel3.SoloLectura = false;
			this.objZalvovexLabel3.TabIndex = 6;
			this.objZalvovexLabel3.Text = "Fecha";
			// 
			// objZalvovexDateTimeEditorFecha
			// 
			this.objZalvovexDateTimeEditorFecha.Clave = false;
			this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(295, 46);
			this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
			this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
			this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
			this.objZalvovexDateTimeEditorFecha.TabIndex = 7;
			this.objZalvovexDateTimeEditorFecha.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
			// 
			// objZalvovexLabel4
			// 
			this.objZalvovexLabel4.AutoSize = true;
			this.objZalvovexLabel4.Clave = false;
			this.objZalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.objZalvovexLabel4.Location = new System.Drawing.Point(400, 49);
			this.objZalvovexLabel4.ModificableDiseño = true;
			this.objZalvovexLabel4.ModificableHabilitado = true;
			this.objZalvovexLabel4.ModificableVisible = true;
			this.objZalvovexLabel4.Name = "objZalvovexLabel4";
			this.objZalvovexLabel4.ZalvovexVisible = true;
			this.objZalvovexLabel4.Size = new System.Drawing.Size(41, 14);
			this.objZalvovexLabel4.SoloLectura = false;
			this.objZalvovexLabel4.TabIndex = 8;
			this.objZalvovexLabel4.Text = "Creada";
			// 
			// objZalvovexTextEditorCreada
			// 
			this.objZalvovexTextEditorCreada.Clave = false;
			this.objZalvovexTextEditorCreada.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCreada.Enabled = false;
			this.objZalvovexTextEditorCreada.Location = new System.Drawing.Point(447, 46);
			this.objZalvovexTextEditorCreada.ModificableDiseño = true;
			this.objZalvovexTextEditorCreada.ModificableHabilitado = true;
			this.objZalvovexTextEditorCreada.ModificableVisible = false;
			this.objZalvovexTextEditorCreada.Name = "objZalvovexTextEditorCreada";
			this.objZalvovexTextEditorCreada.ReadOnly = true;
			this.objZalvovexTextEditorCreada.ZalvovexVisible = true;
			this.objZalvovexTextEditorCreada.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorCreada.SoloLectura = true;
			this.objZalvovexTextEditorCreada.TabIndex = 9;
			this.objZalvovexTextEditorCreada.TabStop = false;
			// 
			// objZalvovexTextEditorVersion
			// 
			_appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
			this.objZalvovexTextEditorVersion.Appearance = _appearance6;
			this.objZalvovexTextEditorVersion.Clave = false;
			this.objZalvovexTextEditorVersion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorVersion.Enabled = false;
			this.objZalvovexTextEditorVersion.Location = new System.Drawing.Point(83, 46);
			this.objZalvovexTextEditorVersion.MaxLength = 5;
			this.objZalvovexTextEditorVersion.ModificableDiseño = true;
			this.objZalvovexTextEditorVersion.ModificableHabilitado = true;
			this.objZalvovexTextEditorVersion.ModificableVisible = false;
			this.objZalvovexTextEditorVersion.Name = "objZalvovexTextEditorVersion";
			this.objZalvovexTextEditorVersion.ReadOnly = true;
			this.objZalvovexTextEditorVersion.ZalvovexVisible = true;
			this.objZalvovexTextEditorVersion.Size = new System.Drawing.Size(74, 21);
			this.objZalvovexTextEditorVersion.SoloLectura = true;
			this.objZalvovexTextEditorVersion.TabIndex = 4;
			// 
			// objZalvovexLabel2
			// 
			this.objZalvovexLabel2.AutoSize = true;
			this.objZalvovexLabel2.Clave = false;
			this.objZalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.objZalvovexLabel2.Location = new System.Drawing.Point(14, 49);
			this.objZalvovexLabel2.ModificableDiseño = true;
			this.objZalvovexLabel2.ModificableHabilitado = true;
			this.objZalvovexLabel2.ModificableVisible = true;
			this.objZalvovexLabel2.Name = "objZalvovexLabel2";
			this.objZalvovexLabel2.ZalvovexVisible = true;
			this.objZalvovexLabel2.Size = new System.Drawing.Size(43, 14);
			this.objZalvovexLabel2.SoloLectura = false;
			this.objZalvovexLabel2.TabIndex = 3;
			this.objZalvovexLabel2.Text = "Versión";
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(163, 19);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(358, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 2;
			this.objZalvovexTextEditorDescripcionObra.TabStop = false;
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.Enabled = false;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(83, 19);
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
			// objZalvovexLabel1
			// 
			this.objZalvovexLabel1.AutoSize = true;
			this.objZalvovexLabel1.Clave = false;
			this.objZalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.objZalvovexLabel1.Location = new System.Drawing.Point(14, 22);
			this.objZalvovexLabel1.ModificableDiseño = true;
			this.objZalvovexLabel1.ModificableHabilitado = true;
			this.objZalvovexLabel1.ModificableVisible = true;
			this.objZalvovexLabel1.Name = "objZalvovexLabel1";
			this.objZalvovexLabel1.ZalvovexVisible = true;
			this.objZalvovexLabel1.Size = new System.Drawing.Size(29, 14);
			this.objZalvovexLabel1.SoloLectura = false;
			this.objZalvovexLabel1.TabIndex = 0;
			this.objZalvovexLabel1.Text = "Obra";
			// 
			// objZalvovexLabel5
			// 
			this.objZalvovexLabel5.AutoSize = true;
			this.objZalvovexLabel5.Clave = false;
			this.objZalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabel5.Location = new System.Drawing.Point(14, 73);
			this.objZalvovexLabel5.ModificableDiseño = true;
			this.objZalvovexLabel5.ModificableHabilitado = true;
			this.objZalvovexLabel5.ModificableVisible = true;
			this.objZalvovexLabel5.Name = "objZalvovexLabel5";
			this.objZalvovexLabel5.ZalvovexVisible = true;
			this.objZalvovexLabel5.Size = new System.Drawing.Size(63, 14);
			this.objZalvovexLabel5.SoloLectura = false;
			this.objZalvovexLabel5.TabIndex = 10;
			this.objZalvovexLabel5.Text = "Descripción";
			// 
			// objZalvovexTextEditorDescripcion
			// 
			this.objZalvovexTextEditorDescripcion.AutoSize = false;
			this.objZalvovexTextEditorDescripcion.Clave = false;
			this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(83, 73);
			this.objZalvovexTextEditorDescripcion.MaxLength = 100;
			this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcion.ModificableVisible = true;
			this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
			this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(438, 20);
			this.objZalvovexTextEditorDescripcion.SoloLectura = false;
			this.objZalvovexTextEditorDescripcion.TabIndex = 11;
			// 
			// ConfiguracionCostoModificarCostoEstimadoBoundForm
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(546, 441);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FormConfiguracionCostoModificarCostoEstimado_Toolbars_Dock_Area_Bottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "ConfiguracionCostoModificarCostoEstimadoBoundForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuración de Costo - Modificar Costo Estimado";
			this.Load += new System.EventHandler(this.ConfiguracionCostoModificarCostoEstimadoBoundForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorComentario)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEstimado)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUltCompra)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContratado)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPrevisto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescUnitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodiUnitario)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
