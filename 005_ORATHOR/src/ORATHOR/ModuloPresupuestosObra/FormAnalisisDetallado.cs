/*
 * Shows, for a work, chapter or decomposition chosen elsewhere, a grid of planned unit costs set
 * against the articles booked to them, with price, consumption and total deviations, and lets the
 * user drill into any row. A caller must pass thirteen parameters through Mensaje before the form
 * loads. Load then picks the date range, turns the cost type into MAO, MAT or MAQ, queries the
 * costs table, computes the extra columns in CargarDemasDatos, and binds and colours the grid.
 * Double-clicking a costs row fills two lower grids, the unit decomposition and the real-cost
 * lines, and rebuilds the real-cost layout for labour, machinery or materials through three flags
 * that are set and cleared in one pass. Pseudo-unit rows take a separate path through
 * CargarArticulosNoEnlazados. The toolbar exports any of the three datasets, and double-clicking a
 * real-cost line hands the parameters plus that row to the update form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Zalvovex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using WelriTor;
using ORATHOR.Comunicacion;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// The literal 1200155 recurs in the regionalisation call, the screen id, each grid's
	/// IdFormulario and Tag, and the role permission lookup, so all of these refer to the same form
	/// identifier.
	/// </summary>
	public class FormAnalisisDetallado: System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{	
		/// <summary>
		/// Holds a copy of the caller's first thirteen parameters, indices 0 to 12, made in
		/// Mensaje. Every later method reads it by position, and Load overwrites index 9 with a
		/// short cost-type code.
		/// </summary>
		ArrayList objArrayListParametrosFinal;

		//Para las grids
		DataSet objDataSetCostos = new DataSet();
		/// <summary>
		/// Unit-decomposition rows for the lower-left grid. Load seeds it with the empty Unitario
		/// table so that Tables[0] exists before the first drill-down.
		/// </summary>
		DataSet objDataSetUnitarios = new DataSet();
		/// <summary>
		/// Real-cost lines for the lower-right grid. It holds no table until the first costs
		/// double-click, so exporting CostosReales before then does nothing.
		/// </summary>
		DataSet objDataSetCostoReal = new DataSet();
		/// <summary>
		/// These wrappers are first created in the constructor with only a grid and a connection.
		/// The Inicializar methods later replace them with instances bound to the matching DataSet.
		/// </summary>
		Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassCostos;
		Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassUnitarios;
		Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassCostoReal;
		ZalvovexWinGrid objZalvovexWinGridCostos;
		ZalvovexWinGrid objZalvovexWinGridUnitarios;
		/// <summary>
		/// Starts as an empty named table, but Load replaces the reference with the query result,
		/// and that result is what CargarDemasDatos later finds as Tables["Costos"].
		/// </summary>
		DataTable objDataTableCostos = new DataTable("Costos");
		/// <summary>
		/// Empty placeholder that Load adds to objDataSetUnitarios. Each drill-down replaces the
		/// reference with the decomposition query result.
		/// </summary>
		DataTable objDataTableUnitario = new DataTable("Unitario");
		/// <summary>
		/// Reassigned by every real-cost query, both in the unit drill-down and in
		/// CargarArticulosNoEnlazados.
		/// </summary>
		DataTable objDataTableCostoReal=new DataTable("CostoReal");
		UltraToolbarsManager objultraToolbarsManager;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
		Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;
		ZalvovexLabel objZalvovexLabelColorPeriodo;
		ZalvovexLabel objZalvovexLabelArticulo;
		ZalvovexLabel objZalvovexLabelUnitario;
		ZalvovexLabel objZalvovexLabelColorOrigen;
		
		private System.ComponentModel.IContainer components;
		
		ZalvovexLabel objZalvovexLabelEstadoProceso;
		/// <summary>
		/// Range for real-cost queries. Load copies it from parameters 5 and 6, or from 7 and 8,
		/// depending on parameter 12.
		/// </summary>
		DateTime desde;
		DateTime hasta;
		/// <summary>
		/// Range passed to the decomposition query. Load always sets it to the same two values as
		/// desde and hasta.
		/// </summary>
		DateTime desdePrevisto;
		DateTime hastaPrevisto;
		ZalvovexWinGrid objZalvovexWinGridCostoReal;
		DataColumn objDataColumn;
		/// <summary>
		/// bManodeObra, bMateriales and bMaquinaria record which real-cost layout to build. At most
		/// one is set per drill-down, and each is reset right after its grid is initialised, so the
		/// next click starts with all three false.
		/// </summary>
		bool bManodeObra=false;
		bool bMateriales=false;
		ZalvovexLabel objZalvovexLabelArtNoEnlaz;
		ZalvovexLabel objZalvovexLabelColorArtNoEnlaz;
		ZalvovexLabel objZalvovexLabelOrigen;
		ZalvovexLabel objZalvovexLabelPeriodo;
		ZalvovexLabel zalvovexLabel1;
		ZalvovexLabel zalvovexLabel2;
		bool bMaquinaria=false;
		/// <summary>
		/// Overwritten by every Inicializar method with a fresh read of the current user's roles.
		/// </summary>
		BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused after that.
		/// </summary>
		ICore objCore;
		/// <summary>
		/// These three field appearances are distinct objects from the InitializeComponent locals
		/// of the same names. CrearApariencias fills them and CambiarColorCabecerasGridCostos
		/// applies them to the costs headers.
		/// </summary>
		Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
	
		/// <summary>
		/// Builds the controls, translates them and tags the title before any parameters exist.
		/// Data loading waits for Mensaje and then the Load event.
		/// </summary>
		public FormAnalisisDetallado()
		{
			InitializeComponent();
			// Walks the controls that InitializeComponent created, so it has to run after it. The
			// language comes from DatosUser.Idioma.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200155", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			//*************************************************************************************
			//LLAMADA A SETSCREEN ID PARA PONER EN EL TEXTO DEL FORMULARIO EL TAG DE LA RESTRICCION
			setScreenId();
			//************************************************************************************
			objZalvovexGridBaseClassCostos = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridCostos, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			objZalvovexGridBaseClassUnitarios = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridUnitarios, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			objZalvovexGridBaseClassCostoReal = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridCostoReal, Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The grid wrappers and DataSets are not
			// disposed by this method.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
			Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
			Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Costos");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unitarios");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CostosReales");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Costos");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unitarios");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CostosReales");
			Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			this.objZalvovexWinGridCostos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexWinGridUnitarios = new WelriTor.ZalvovexWinGrid();
			this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.objZalvovexLabelColorPeriodo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelArticulo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUnitario = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelColorOrigen = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelEstadoProceso = new WelriTor.ZalvovexLabel();
			this.objZalvovexWinGridCostoReal = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexLabelArtNoEnlaz = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelColorArtNoEnlaz = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelOrigen = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridUnitarios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostoReal)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridCostos
			// 
			this.objZalvovexWinGridCostos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridCostos.Clave = false;
			this.objZalvovexWinGridCostos.ColorDeFondo = System.Drawing.Color.Empty;
			appearance8.BackColor2 = System.Drawing.Color.White;
			this.objZalvovexWinGridCostos.DisplayLayout.Appearance = appearance8;
			appearance11.FontData.BoldAsString = "False";
			this.objZalvovexWinGridCostos.DisplayLayout.CaptionAppearance = appearance11;
			this.objZalvovexWinGridCostos.Location = new System.Drawing.Point(16, 40);
			this.objZalvovexWinGridCostos.ModificableDiseño = true;
			this.objZalvovexWinGridCostos.ModificableHabilitado = true;
			this.objZalvovexWinGridCostos.ModificableVisible = false;
			this.objZalvovexWinGridCostos.Name = "objZalvovexWinGridCostos";
			this.objZalvovexWinGridCostos.Size = new System.Drawing.Size(950, 470);
			this.objZalvovexWinGridCostos.SoloLectura = false;
			this.objZalvovexWinGridCostos.TabIndex = 0;
			this.objZalvovexWinGridCostos.Text = "LINEAS COSTOS UNITARIO - ARTICULO";
			this.objZalvovexWinGridCostos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridCostos.DoubleClick += new System.EventHandler(this.objZalvovexWinGridCostos_DoubleClick);
			// 
			// objZalvovexWinGridUnitarios
			// 
			this.objZalvovexWinGridUnitarios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexWinGridUnitarios.Clave = false;
			this.objZalvovexWinGridUnitarios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridUnitarios.Location = new System.Drawing.Point(16, 342);
			this.objZalvovexWinGridUnitarios.ModificableDiseño = true;
			this.objZalvovexWinGridUnitarios.ModificableHabilitado = true;
			this.objZalvovexWinGridUnitarios.ModificableVisible = false;
			this.objZalvovexWinGridUnitarios.Name = "objZalvovexWinGridUnitarios";
			this.objZalvovexWinGridUnitarios.Size = new System.Drawing.Size(488, 232);
			this.objZalvovexWinGridUnitarios.SoloLectura = false;
			this.objZalvovexWinGridUnitarios.TabIndex = 3;
			this.objZalvovexWinGridUnitarios.Text = "UNITARIOS";
			this.objZalvovexWinGridUnitarios.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridUnitarios.Visible = false;
			// 
			// objultraToolbarsManager
			// 
			appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
			this.objultraToolbarsManager.Appearance = appearance10;
			this.objultraToolbarsManager.DesignerFlags = 1;
			this.objultraToolbarsManager.DockWithinContainer = this;
			this.objultraToolbarsManager.OptionSets.Add(optionSet1);
			this.objultraToolbarsManager.OptionSets.Add(optionSet2);
			this.objultraToolbarsManager.ShowFullMenusDelay = 500;
			this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			objUltraToolbar.DockedColumn = 0;
			objUltraToolbar.DockedRow = 0;
			objUltraToolbar.IsMainMenuBar = true;
			objUltraToolbar.Text = "objUltraToolbar";
			textBoxTool1.InstanceProps.Width = 527;
			objUltraToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            textBoxTool1});
			this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objUltraToolbar});
			popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
			popupMenuTool2.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
			popupMenuTool2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			popupMenuTool2.SharedProps.Caption = "Exportar Excel";
			popupMenuTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			popupMenuTool2.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool7,
            buttonTool10});
			buttonTool8.SharedProps.Caption = "Lineas Costos";
			buttonTool8.SharedProps.ToolTipText = "Exportar Costos Unitarios-Articulos";
			buttonTool4.SharedProps.Caption = "Unitarios";
			buttonTool4.SharedProps.ToolTipText = "Exportar Unitarios";
			buttonTool5.SharedProps.Caption = "Costos Reales";
			textBoxTool2.SharedProps.Caption = "Empresa";
			textBoxTool2.SharedProps.Enabled = false;
			this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool8,
            buttonTool4,
            buttonTool5,
            textBoxTool2});
			this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
			// 
			// _FormObras_Toolbars_Dock_Area_Top
			// 
			this._FormObras_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._FormObras_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._FormObras_Toolbars_Dock_Area_Top.Name = "_FormObras_Toolbars_Dock_Area_Top";
			this._FormObras_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(982, 24);
			this._FormObras_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormObras_Toolbars_Dock_Area_Bottom
			// 
			this._FormObras_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._FormObras_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 616);
			this._FormObras_Toolbars_Dock_Area_Bottom.Name = "_FormObras_Toolbars_Dock_Area_Bottom";
			this._FormObras_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(982, 0);
			this._FormObras_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormObras_Toolbars_Dock_Area_Left
			// 
			this._FormObras_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._FormObras_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._FormObras_Toolbars_Dock_Area_Left.Name = "_FormObras_Toolbars_Dock_Area_Left";
			this._FormObras_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 592);
			this._FormObras_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// _FormObras_Toolbars_Dock_Area_Right
			// 
			this._FormObras_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._FormObras_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._FormObras_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._FormObras_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._FormObras_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(982, 24);
			this._FormObras_Toolbars_Dock_Area_Right.Name = "_FormObras_Toolbars_Dock_Area_Right";
			this._FormObras_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 592);
			this._FormObras_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
			// 
			// objZalvovexLabelColorPeriodo
			// 
			this.objZalvovexLabelColorPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(251)))), ((int)(((byte)(83)))));
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.objZalvovexLabelColorPeriodo.Appearance = appearance3;
			this.objZalvovexLabelColorPeriodo.Clave = false;
			this.objZalvovexLabelColorPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelColorPeriodo.Location = new System.Drawing.Point(421, 672);
			this.objZalvovexLabelColorPeriodo.ModificableDiseño = true;
			this.objZalvovexLabelColorPeriodo.ModificableHabilitado = true;
			this.objZalvovexLabelColorPeriodo.ModificableVisible = true;
			this.objZalvovexLabelColorPeriodo.Name = "objZalvovexLabelColorPeriodo";
			this.objZalvovexLabelColorPeriodo.Size = new System.Drawing.Size(32, 12);
			this.objZalvovexLabelColorPeriodo.SoloLectura = false;
			this.objZalvovexLabelColorPeriodo.TabIndex = 44;
			this.objZalvovexLabelColorPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelArticulo
			// 
			this.objZalvovexLabelArticulo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance14.TextHAlignAsString = "Left";
			this.objZalvovexLabelArticulo.Appearance = appearance14;
			this.objZalvovexLabelArticulo.Clave = false;
			this.objZalvovexLabelArticulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelArticulo.Location = new System.Drawing.Point(541, 672);
			this.objZalvovexLabelArticulo.ModificableDiseño = true;
			this.objZalvovexLabelArticulo.ModificableHabilitado = true;
			this.objZalvovexLabelArticulo.ModificableVisible = true;
			this.objZalvovexLabelArticulo.Name = "objZalvovexLabelArticulo";
			this.objZalvovexLabelArticulo.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelArticulo.SoloLectura = false;
			this.objZalvovexLabelArticulo.TabIndex = 47;
			this.objZalvovexLabelArticulo.Text = "Articulo";
			this.objZalvovexLabelArticulo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelUnitario
			// 
			this.objZalvovexLabelUnitario.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance1.TextHAlignAsString = "Left";
			this.objZalvovexLabelUnitario.Appearance = appearance1;
			this.objZalvovexLabelUnitario.Clave = false;
			this.objZalvovexLabelUnitario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnitario.Location = new System.Drawing.Point(453, 672);
			this.objZalvovexLabelUnitario.ModificableDiseño = true;
			this.objZalvovexLabelUnitario.ModificableHabilitado = true;
			this.objZalvovexLabelUnitario.ModificableVisible = true;
			this.objZalvovexLabelUnitario.Name = "objZalvovexLabelUnitario";
			this.objZalvovexLabelUnitario.Size = new System.Drawing.Size(48, 16);
			this.objZalvovexLabelUnitario.SoloLectura = false;
			this.objZalvovexLabelUnitario.TabIndex = 46;
			this.objZalvovexLabelUnitario.Text = "Unitario";
			this.objZalvovexLabelUnitario.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelColorOrigen
			// 
			this.objZalvovexLabelColorOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(245)))), ((int)(((byte)(192)))));
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.objZalvovexLabelColorOrigen.Appearance = appearance15;
			this.objZalvovexLabelColorOrigen.Clave = false;
			this.objZalvovexLabelColorOrigen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelColorOrigen.Location = new System.Drawing.Point(509, 672);
			this.objZalvovexLabelColorOrigen.ModificableDiseño = true;
			this.objZalvovexLabelColorOrigen.ModificableHabilitado = true;
			this.objZalvovexLabelColorOrigen.ModificableVisible = true;
			this.objZalvovexLabelColorOrigen.Name = "objZalvovexLabelColorOrigen";
			this.objZalvovexLabelColorOrigen.Size = new System.Drawing.Size(32, 12);
			this.objZalvovexLabelColorOrigen.SoloLectura = false;
			this.objZalvovexLabelColorOrigen.TabIndex = 45;
			this.objZalvovexLabelColorOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelEstadoProceso
			// 
			this.objZalvovexLabelEstadoProceso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			appearance5.TextHAlignAsString = "Left";
			this.objZalvovexLabelEstadoProceso.Appearance = appearance5;
			this.objZalvovexLabelEstadoProceso.Clave = false;
			this.objZalvovexLabelEstadoProceso.ColorDeFondo = System.Drawing.Color.Empty;
			appearance9.TextHAlignAsString = "Left";
			this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance9;
			this.objZalvovexLabelEstadoProceso.Location = new System.Drawing.Point(48, 664);
			this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
			this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
			this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
			this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
			this.objZalvovexLabelEstadoProceso.Size = new System.Drawing.Size(136, 23);
			this.objZalvovexLabelEstadoProceso.SoloLectura = false;
			this.objZalvovexLabelEstadoProceso.TabIndex = 52;
			this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
			this.objZalvovexLabelEstadoProceso.Visible = false;
			// 
			// objZalvovexWinGridCostoReal
			// 
			this.objZalvovexWinGridCostoReal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridCostoReal.Clave = false;
			this.objZalvovexWinGridCostoReal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridCostoReal.Location = new System.Drawing.Point(512, 342);
			this.objZalvovexWinGridCostoReal.ModificableDiseño = true;
			this.objZalvovexWinGridCostoReal.ModificableHabilitado = true;
			this.objZalvovexWinGridCostoReal.ModificableVisible = false;
			this.objZalvovexWinGridCostoReal.Name = "objZalvovexWinGridCostoReal";
			this.objZalvovexWinGridCostoReal.Size = new System.Drawing.Size(454, 232);
			this.objZalvovexWinGridCostoReal.SoloLectura = false;
			this.objZalvovexWinGridCostoReal.TabIndex = 57;
			this.objZalvovexWinGridCostoReal.Text = "COSTOS REALES";
			this.objZalvovexWinGridCostoReal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridCostoReal.Visible = false;
			this.objZalvovexWinGridCostoReal.DoubleClick += new System.EventHandler(this.objZalvovexWinGridCostoReal_DoubleClick);
			// 
			// objZalvovexLabelArtNoEnlaz
			// 
			this.objZalvovexLabelArtNoEnlaz.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance13.TextHAlignAsString = "Left";
			appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
			this.objZalvovexLabelArtNoEnlaz.Appearance = appearance13;
			this.objZalvovexLabelArtNoEnlaz.Clave = false;
			this.objZalvovexLabelArtNoEnlaz.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelArtNoEnlaz.Location = new System.Drawing.Point(527, 588);
			this.objZalvovexLabelArtNoEnlaz.ModificableDiseño = true;
			this.objZalvovexLabelArtNoEnlaz.ModificableHabilitado = true;
			this.objZalvovexLabelArtNoEnlaz.ModificableVisible = true;
			this.objZalvovexLabelArtNoEnlaz.Name = "objZalvovexLabelArtNoEnlaz";
			this.objZalvovexLabelArtNoEnlaz.Size = new System.Drawing.Size(65, 16);
			this.objZalvovexLabelArtNoEnlaz.SoloLectura = false;
			this.objZalvovexLabelArtNoEnlaz.TabIndex = 63;
			this.objZalvovexLabelArtNoEnlaz.Text = "Desviación";
			this.objZalvovexLabelArtNoEnlaz.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelColorArtNoEnlaz
			// 
			this.objZalvovexLabelColorArtNoEnlaz.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(105)))), ((int)(((byte)(15)))));
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.objZalvovexLabelColorArtNoEnlaz.Appearance = appearance6;
			this.objZalvovexLabelColorArtNoEnlaz.Clave = false;
			this.objZalvovexLabelColorArtNoEnlaz.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelColorArtNoEnlaz.Location = new System.Drawing.Point(503, 590);
			this.objZalvovexLabelColorArtNoEnlaz.ModificableDiseño = true;
			this.objZalvovexLabelColorArtNoEnlaz.ModificableHabilitado = true;
			this.objZalvovexLabelColorArtNoEnlaz.ModificableVisible = true;
			this.objZalvovexLabelColorArtNoEnlaz.Name = "objZalvovexLabelColorArtNoEnlaz";
			this.objZalvovexLabelColorArtNoEnlaz.Size = new System.Drawing.Size(24, 12);
			this.objZalvovexLabelColorArtNoEnlaz.SoloLectura = false;
			this.objZalvovexLabelColorArtNoEnlaz.TabIndex = 62;
			this.objZalvovexLabelColorArtNoEnlaz.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelOrigen
			// 
			this.objZalvovexLabelOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance7.TextHAlignAsString = "Left";
			this.objZalvovexLabelOrigen.Appearance = appearance7;
			this.objZalvovexLabelOrigen.Clave = false;
			this.objZalvovexLabelOrigen.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelOrigen.Location = new System.Drawing.Point(416, 588);
			this.objZalvovexLabelOrigen.ModificableDiseño = true;
			this.objZalvovexLabelOrigen.ModificableHabilitado = true;
			this.objZalvovexLabelOrigen.ModificableVisible = true;
			this.objZalvovexLabelOrigen.Name = "objZalvovexLabelOrigen";
			this.objZalvovexLabelOrigen.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelOrigen.SoloLectura = false;
			this.objZalvovexLabelOrigen.TabIndex = 67;
			this.objZalvovexLabelOrigen.Text = "Consumo Real";
			this.objZalvovexLabelOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// objZalvovexLabelPeriodo
			// 
			this.objZalvovexLabelPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance16.TextHAlignAsString = "Left";
			this.objZalvovexLabelPeriodo.Appearance = appearance16;
			this.objZalvovexLabelPeriodo.Clave = false;
			this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(288, 588);
			this.objZalvovexLabelPeriodo.ModificableDiseño = true;
			this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
			this.objZalvovexLabelPeriodo.ModificableVisible = true;
			this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
			this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(104, 16);
			this.objZalvovexLabelPeriodo.SoloLectura = false;
			this.objZalvovexLabelPeriodo.TabIndex = 66;
			this.objZalvovexLabelPeriodo.Text = "Consumo Previsto";
			this.objZalvovexLabelPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance2.BackColor2 = System.Drawing.Color.LightGoldenrodYellow;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.zalvovexLabel1.Appearance = appearance2;
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(384, 590);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.Size = new System.Drawing.Size(32, 12);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 65;
			this.zalvovexLabel1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			this.zalvovexLabel2.Appearance = appearance4;
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(256, 590);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.Size = new System.Drawing.Size(32, 12);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 64;
			this.zalvovexLabel2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			// 
			// FormAnalisisDetallado
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(100, 100);
			this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
			this.ClientSize = new System.Drawing.Size(982, 616);
			this.Controls.Add(this.zalvovexLabel1);
			this.Controls.Add(this.objZalvovexLabelOrigen);
			this.Controls.Add(this.objZalvovexLabelPeriodo);
			this.Controls.Add(this.zalvovexLabel2);
			this.Controls.Add(this.objZalvovexLabelArtNoEnlaz);
			this.Controls.Add(this.objZalvovexLabelColorArtNoEnlaz);
			this.Controls.Add(this.objZalvovexWinGridCostoReal);
			this.Controls.Add(this.objZalvovexLabelEstadoProceso);
			this.Controls.Add(this.objZalvovexLabelArticulo);
			this.Controls.Add(this.objZalvovexLabelUnitario);
			this.Controls.Add(this.objZalvovexLabelColorOrigen);
			this.Controls.Add(this.objZalvovexLabelColorPeriodo);
			this.Controls.Add(this.objZalvovexWinGridUnitarios);
			this.Controls.Add(this.objZalvovexWinGridCostos);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
			this.MaximizeBox = false;
			this.Name = "FormAnalisisDetallado";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closed += new System.EventHandler(this.FormAnalisisDetallado_Closed);
			this.Load += new System.EventHandler(this.FormAnalisisDetallado_Load);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridUnitarios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostoReal)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region inicializar Grid
		/// <summary>
		/// Rebinds the costs grid to objDataSetCostos with thirteen columns in display order, marks
		/// it read-only and formats currency and decimal columns. It then tags the grid 1200155-1,
		/// applies the first permitted role and refreshes last. Columns are matched by name, so
		/// CargarDemasDatos must already have added the computed ones.
		/// </summary>
		void InicializarGridCostos()
		{	
			// The table-name array names the table already held in objDataSetCostos, which is
			// Costos.
			objZalvovexGridBaseClassCostos= new ZalvovexGridBaseClass(ref objZalvovexWinGridCostos, ref objDataSetCostos, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] {"Costos"});
			// CargarDemasDatos adds ImporteUnitario and the eight keys listed after it. The
			// remaining keys must come from the dtUnitPrevistos result, spelled exactly as here.
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("CodUnitario", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Unitario"), 77, 50, 200, 5, false, true, true, "Izquierda", 0	);
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("DesUnitario", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descripcion"), 300, 150, 600, 5, false, true, true, "Izquierda" ,0);
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("NumUnitario", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Unidades"), 100, 50, 300, 5, false, true, true, "Derecha",0);    
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("PrecioUnitario", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Precio"), 80, 40, 200, 5, false, true, true,"Derecha", 0);    
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("ImporteUnitario",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe"), 85, 40, 200, 5, false, true, true, "Derecha",0);            
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("CodArticulo",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Articulo"),  85, 40, 200, 5, false, true, true,"Izquierda",0);            
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("DesArticulo",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descripcion"),  250, 100, 500, 5, false, true, true,"Izquierda",0);            
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("NumArticulos", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Unidades"), 100, 50, 300, 5, false, true, true, "Derecha", 0);            
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("PrecioArticulo", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Precio"), 80, 40, 200, 5, false, true, true, "Derecha",0);    
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("ImporteArticulo", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe"), 85, 40, 200, 5, false, true, true, "Derecha",0);
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("DesvPrecios",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviacion Precios"), 140, 70, 350, 5, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("DesvConsumo", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviacion Consumo"), 155, 75, 300, 5, false, true, true,"Derecha",0 );
			objZalvovexGridBaseClassCostos.InsertarColumnaGrid("Desviacion", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviacion"), 105, 50, 300, 5, false, true, true, "Derecha",0);            
			//Hacemos que el grid tenga solo lectura
			objZalvovexGridBaseClassCostos.setGridSoloLectura(true);
			// Prices, amounts and the price and total deviations get currency format. The two
			// quantity columns and DesvConsumo, which is a difference of quantities, get decimal
			// format.
			objZalvovexGridBaseClassCostos.setMoneda("PrecioUnitario");
			objZalvovexGridBaseClassCostos.setMoneda("ImporteUnitario");
			objZalvovexGridBaseClassCostos.setMoneda("PrecioArticulo");
			objZalvovexGridBaseClassCostos.setMoneda("ImporteArticulo");
			objZalvovexGridBaseClassCostos.setMoneda("DesvPrecios");
			objZalvovexGridBaseClassCostos.setMoneda("Desviacion");
			objZalvovexGridBaseClassCostos.setDecimal("NumUnitario");
			objZalvovexGridBaseClassCostos.setDecimal("NumArticulos");
			objZalvovexGridBaseClassCostos.setDecimal("DesvConsumo");
			
			// IdFormulario and IdGrid are set before RefrescarGrid, which comes last. The three
			// grids use the suffixes -1, -2 and -3.
			objZalvovexGridBaseClassCostos.IdFormulario="1200155";
			objZalvovexWinGridCostos.Tag= "1200155-1";
			objZalvovexGridBaseClassCostos.IdGrid = objZalvovexWinGridCostos.Tag.ToString();
			
			bool tienePermisos=false;
			RolOrathor rol=null;
			
			// Roles are read again on every call rather than taken from the roles field.
			roles=GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);			
			
			// Stops at the first role for which tienePermisos("1200155") is true. With roles A
			// (no) and B (yes), the loop ends with rol set to B. If the list is empty or no role
			// qualifies, IdRol is left unset.
			for (int i=0;i<roles.getSize() && !tienePermisos;i++) {
				rol=roles.getAt(i);
				tienePermisos=rol.tienePermisos("1200155");
			}
			
			// Tests the flag rather than rol, because after a failed search rol still points at
			// the last role examined.
			if (tienePermisos) {
				objZalvovexGridBaseClassCostos.IdRol=rol.Codigo;
			}
			
			objZalvovexGridBaseClassCostos.RefrescarGrid();
		}
		
		/// <summary>
		/// Creates the core through CoreFactory on the first call and returns the same instance
		/// afterwards. All four Inicializar methods share it.
		/// </summary>
		ICore GetCore() {
			if (objCore==null) {
				objCore=CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Uses the same pattern as InicializarGridCostos for the decomposition grid, tagged
		/// 1200155-2. It runs on every real-unit drill-down after the new rows are in
		/// objDataSetUnitarios, so the wrapper is rebuilt each time.
		/// </summary>
		void InicializarGridUnitarios()
		{	
			objZalvovexGridBaseClassUnitarios= new ZalvovexGridBaseClass(ref objZalvovexWinGridUnitarios, ref objDataSetUnitarios, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] {"Unitarios"});
			// These keys must match the columns that dtDescomposicionUnitarios returns.
			objZalvovexGridBaseClassUnitarios.InsertarColumnaGrid("CodUnitario", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Unitario"), 75, 40, 200, 5, false, true, true,"Izquierda", 0);
			objZalvovexGridBaseClassUnitarios.InsertarColumnaGrid("Capitulo", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Capitulo"), 92, 50, 300, 5, false, true, true,"Derecha", 0);    
			objZalvovexGridBaseClassUnitarios.InsertarColumnaGrid("Descompuesto", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("descompuesto"), 125, 70, 400, 5, false, true, true, "Derecha",0);    
			objZalvovexGridBaseClassUnitarios.InsertarColumnaGrid("Numero",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Numero"), 88, 40, 200, 5, false, true, true, "Derecha",0);            
			objZalvovexGridBaseClassUnitarios.InsertarColumnaGrid("Precio",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Precio"), 87, 40, 200, 5, false, true, true, "Derecha",0);            
			objZalvovexGridBaseClassUnitarios.InsertarColumnaGrid("Importe",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe"), 90, 50, 250, 5, false, true, true, "Derecha",0);            
			//Hacemos que el grid tenga solo lectura
			objZalvovexGridBaseClassUnitarios.setGridSoloLectura(true);
			objZalvovexGridBaseClassUnitarios.setMoneda("Precio");
			objZalvovexGridBaseClassUnitarios.setMoneda("Importe");
			objZalvovexGridBaseClassUnitarios.setDecimal("Numero");
			
			objZalvovexGridBaseClassUnitarios.IdFormulario="1200155";
			objZalvovexWinGridUnitarios.Tag= "1200155-2";
			objZalvovexGridBaseClassUnitarios.IdGrid = objZalvovexWinGridUnitarios.Tag.ToString();
			
			bool tienePermisos=false;
			RolOrathor rol=null;
			roles=GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			
			for (int i=0;i<roles.getSize() && !tienePermisos;i++) {
				rol=roles.getAt(i);
				tienePermisos=rol.tienePermisos("1200155");
			}
			
			if (tienePermisos) {
				objZalvovexGridBaseClassUnitarios.IdRol=rol.Codigo;
			}
			
			objZalvovexGridBaseClassUnitarios.RefrescarGrid();
		}

		/// <summary>
		/// Labour layout, chosen when bManodeObra was set. All three real-cost variants rebuild
		/// objZalvovexGridBaseClassCostoReal over the same grid with tag 1200155-3, so the variant
		/// that ran last decides the columns shown.
		/// </summary>
		void InicializarGridCostoRealMO()
		{	
			objZalvovexGridBaseClassCostoReal= new ZalvovexGridBaseClass(ref objZalvovexWinGridCostoReal, ref objDataSetCostoReal, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] {"CostoReal"});
			// Both dtCostosRealesMAO and the ParTra path through dtPartesSueltosMAO lead here, so
			// both results must carry these column names.
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Pfech",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Fecha"),  80, 40, 200, 5, false, true, true,"Izquierda", 0);
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("TraOrden",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Trabajador"),  100, 50, 300, 5, false, true, true,"Izquierda", 0);    
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Nombre",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("nombre"),  200, 70, 400, 5, false, true, true,"Izquierda", 0);    
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Pcomen", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Comentario"), 200, 40, 400, 5, false, true, true,"Izquierda", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PHoras",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Horas"),  80, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PHorPrec",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe Hora"),  118, 50, 250, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Descuento",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descuento"),  120, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Importe",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe Total"),  118, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PContLin",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Contador"),  90, 40, 200, 5, false, true, true,"Derecha", 0);

			//Hacemos que el grid tenga solo lectura
			objZalvovexGridBaseClassCostoReal.setGridSoloLectura(true);
			objZalvovexGridBaseClassCostoReal.setMoneda("PHorPrec");
			objZalvovexGridBaseClassCostoReal.setMoneda("Importe");
			objZalvovexGridBaseClassCostoReal.setDecimal("Descuento", 2);
			
			objZalvovexGridBaseClassCostoReal.IdFormulario="1200155";
			objZalvovexWinGridCostoReal.Tag= "1200155-3";
			objZalvovexGridBaseClassCostoReal.IdGrid = objZalvovexWinGridCostoReal.Tag.ToString();
			
			bool tienePermisos=false;
			RolOrathor rol=null;
			
			roles=GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			
			for (int i=0;i<roles.getSize() && !tienePermisos;i++) {
				rol=roles.getAt(i);
				tienePermisos=rol.tienePermisos("1200155");
			}
			
			if (tienePermisos) {
				objZalvovexGridBaseClassCostoReal.IdRol=rol.Codigo;
			}
			
			objZalvovexGridBaseClassCostoReal.RefrescarGrid();
		}

		/// <summary>
		/// Machinery layout, reached from dtCostosRealesMAQ and from the ParInm pseudo-unit through
		/// dtPartesSueltosMAQ.
		/// </summary>
		void InicializarGridCostoRealMAQ()
		{	
			objZalvovexGridBaseClassCostoReal= new ZalvovexGridBaseClass(ref objZalvovexWinGridCostoReal, ref objDataSetCostoReal, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] {"CostoReal"});
			// These keys differ from the labour layout (Pifech, InmCod, PIHoras and so on), so the
			// machinery queries must return these names.
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Pifech",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Fecha"),  80, 40, 200, 5, false, true, true,"Izquierda", 0);
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("InmCod",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Inmovilizado"),  100, 50, 300, 5, false, true, true,"Izquierda", 0);    
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("InmDes",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descripcion"),  200, 70, 400, 5, false, true, true, "Izquierda",0);    
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PIComen",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Comentario"),  200, 40, 400, 5, false, true, true,"Izquierda", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PIHorPrec",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe Hora"),  118, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PIHoras", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Horas"), 80, 50, 250, 5, false, true, true, "Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Descuento",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descuento"),  120, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Importe",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe Total"),  118, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PIConLin",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Contador"),  90, 40, 200, 5, false, true, false,"Derecha", 0);            

			//Hacemos que el grid tenga solo lectura
			objZalvovexGridBaseClassCostoReal.setGridSoloLectura(true);
			objZalvovexGridBaseClassCostoReal.setMoneda("PIHorPrec");
			objZalvovexGridBaseClassCostoReal.setMoneda("Importe");
			objZalvovexGridBaseClassCostoReal.setDecimal("Descuento", 2);
			objZalvovexGridBaseClassCostoReal.IdFormulario="1200155";
			objZalvovexWinGridCostoReal.Tag= "1200155-3";
			objZalvovexGridBaseClassCostoReal.IdGrid = objZalvovexWinGridCostoReal.Tag.ToString();
			
			bool tienePermisos=false;
			RolOrathor rol=null;
			
			roles=GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			
			for (int i=0;i<roles.getSize() && !tienePermisos;i++) {
				rol=roles.getAt(i);
				tienePermisos=rol.tienePermisos("1200155");
			}
			
			if (tienePermisos) {
				objZalvovexGridBaseClassCostoReal.IdRol=rol.Codigo;
			}
			
			objZalvovexGridBaseClassCostoReal.RefrescarGrid();
		}

		/// <summary>
		/// Materials layout, used by dtCostosRealesMAT and by every pseudo-unit other than ParTra
		/// and ParInm: F.Global, Factura, Gasto, InterDes, InterO and Ingreso. All of those queries
		/// must return these column names.
		/// </summary>
		void InicializarGridCostoRealMAT()
		{	
			objZalvovexGridBaseClassCostoReal= new ZalvovexGridBaseClass(ref objZalvovexWinGridCostoReal, ref objDataSetCostoReal, false, Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] {"CostoReal"});
			// Fourteen columns, the widest of the three layouts, covering supplier, invoice and
			// article data.
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Tipo",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Tipo"),  80, 40, 200, 5, false, true, true,"Izquierda", 0);
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Proveedor",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Proveedor"),  100, 50, 300, 5, false, true, true,"Izquierda", 0);    
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Descripcion",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nombre Proveedor"),  250, 50, 400, 5, false, true, true, "Izquierda",0);    
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Fecha",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Fecha"),  80, 70, 400, 5, false, true, true,"Izquierda", 0);
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Articulo",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Articulo"),  95, 40, 400, 5, false, true, true,"Izquierda", 0);
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Concepto", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Concepto"), 300, 40, 500, 5, false, true, true, "Izquierda", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Factura", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Factura"), 100, 50, 250, 5, false, true, true, "Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("NumArt",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Numero Articulo"),  128, 40, 300, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("PrecioArt",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Precio Articulo"),  120, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Descuento",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descuento"),  120, 40, 200, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Importe",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe"),  85, 40, 400, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("FAR",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("FAR"),  80, 40, 200, 5, false, true, true,"Izquierda", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Contador",Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Contador"), 100, 50, 250, 5, false, true, true,"Derecha", 0);            
			objZalvovexGridBaseClassCostoReal.InsertarColumnaGrid("Lineas", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Lineas"), 80, 50, 250, 5, false, true, true,"Izquierda", 0);            

			//Hacemos que el grid tenga solo lectura
			objZalvovexGridBaseClassCostoReal.setGridSoloLectura(true);
			objZalvovexGridBaseClassCostoReal.setMoneda("PrecioArt");
			objZalvovexGridBaseClassCostoReal.setMoneda("Importe");
			objZalvovexGridBaseClassCostoReal.setDecimal("NumArt");
			objZalvovexGridBaseClassCostoReal.setMoneda("PrecioArt");
			objZalvovexGridBaseClassCostoReal.setDecimal("Descuento", 2);
			objZalvovexGridBaseClassCostoReal.setMoneda("Importe");
			objZalvovexGridBaseClassCostoReal.IdFormulario="1200155";
			objZalvovexWinGridCostoReal.Tag= "1200155-3";
			objZalvovexGridBaseClassCostoReal.IdGrid = objZalvovexWinGridCostoReal.Tag.ToString();
			
			bool tienePermisos=false;
			RolOrathor rol=null;
			
			roles=GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			
			for (int i=0;i<roles.getSize() && !tienePermisos;i++) {
				rol=roles.getAt(i);
				tienePermisos=rol.tienePermisos("1200155");
			}
			
			if (tienePermisos) {
				objZalvovexGridBaseClassCostoReal.IdRol=rol.Codigo;
			}
			
			objZalvovexGridBaseClassCostoReal.RefrescarGrid();
		}

		#endregion

		/// <summary>
		/// Must be called before the form loads, because Load reads the copy made here. The
		/// incoming list needs at least thirteen entries, or indexing throws
		/// ArgumentOutOfRangeException. From how the entries are used: 0 is the title, 1 the
		/// calling form's name, 2 to 4 the query keys, 5 to 8 two date ranges, 9 the cost type, 10
		/// an Appearance, 11 is only forwarded on, and 12 selects the range.
		/// </summary>
		public void Mensaje(string sNombreForm, ArrayList objArrayListParametros)
		{
			// A new list is made on every call, so a second Mensaje replaces the earlier
			// parameters instead of adding to them.
			objArrayListParametrosFinal=new ArrayList();
			
			objArrayListParametrosFinal.Add(objArrayListParametros[0]);
			objArrayListParametrosFinal.Add(objArrayListParametros[1]);
			objArrayListParametrosFinal.Add(objArrayListParametros[2]);
			objArrayListParametrosFinal.Add(objArrayListParametros[3]);
			objArrayListParametrosFinal.Add(objArrayListParametros[4]);
			objArrayListParametrosFinal.Add(objArrayListParametros[5]);
			objArrayListParametrosFinal.Add(objArrayListParametros[6]);
			objArrayListParametrosFinal.Add(objArrayListParametros[7]);
			objArrayListParametrosFinal.Add(objArrayListParametros[8]);
			objArrayListParametrosFinal.Add(objArrayListParametros[9]);
			objArrayListParametrosFinal.Add(objArrayListParametros[10]);
			objArrayListParametrosFinal.Add(objArrayListParametros[11]);
			objArrayListParametrosFinal.Add(objArrayListParametros[12]);
		}



		/// <summary>
		/// Runs once Mensaje has stored the parameters. The order of the steps matters, because
		/// each step reads what the previous one built.
		/// </summary>
		private void FormAnalisisDetallado_Load(object sender, System.EventArgs e)
		{
			TraducirTexto();

			// The toolbar's Empresa text box shows the description of the user's company. Its edit
			// appearance comes from parameter 10, which must be an Infragistics Appearance or the
			// cast throws.
			TextBoxTool objEmpresaTexto=(TextBoxTool)objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["Empresa"];
			objEmpresaTexto.Text=VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(BrariTor.DatosUserGeneral.Empresa, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			objEmpresaTexto.EditAppearance=(Infragistics.Win.Appearance)objArrayListParametrosFinal[10];
		
			
			// Turns the cost-type text into the three-letter codes that every later branch tests.
			// Any other value is left as it is and then matches none of the MAO, MAT or MAQ
			// branches.
			if(Convert.ToString(objArrayListParametrosFinal[9])=="Mano de Obra")
			{
				objArrayListParametrosFinal[9]="MAO";
			}
			else if (Convert.ToString(objArrayListParametrosFinal[9])=="Materiales")
			{
				objArrayListParametrosFinal[9]="MAT";

			}
			else if (Convert.ToString(objArrayListParametrosFinal[9])=="Maquinaria")
			{
				objArrayListParametrosFinal[9]="MAQ";

			}


			// Parameter 12 selects the range: 0 uses entries 5 and 6, and any other integer uses
			// entries 7 and 8. For example, a value of 1 makes all four date fields come from
			// entries 7 and 8.
			if(Convert.ToInt32(objArrayListParametrosFinal[12])==0)
			{
			desde= Convert.ToDateTime(objArrayListParametrosFinal[5]);
			hasta=Convert.ToDateTime(objArrayListParametrosFinal[6]);
			desdePrevisto=Convert.ToDateTime(objArrayListParametrosFinal[5]);
			hastaPrevisto=Convert.ToDateTime(objArrayListParametrosFinal[6]);
			}
			else
			{
				desde= Convert.ToDateTime(objArrayListParametrosFinal[7]);
				hasta=Convert.ToDateTime(objArrayListParametrosFinal[8]);
				desdePrevisto=Convert.ToDateTime(objArrayListParametrosFinal[7]);
				hastaPrevisto=Convert.ToDateTime(objArrayListParametrosFinal[8]);
			}


			// Empties objDataSetCostos so that the query result becomes its only table.
			objDataSetCostos.Tables.Clear();
			this.Text =  Convert.ToString(objArrayListParametrosFinal[0]);

			// Parameter 1 names the calling form and decides how many keys the query gets.
			// FormObras passes entry 2, FormCapitulos entries 2 and 3, and FormDescompuestos
			// entries 2 to 4. Any other name leaves objDataTableCostos as the empty initial table.
			if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
			{
				objDataTableCostos=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnitPrevistos(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[9]), desde, hasta, desdePrevisto, hastaPrevisto, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
			{
				objDataTableCostos=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnitPrevistos(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[9]), desde, hasta, desdePrevisto, hastaPrevisto, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
			{
				objDataTableCostos=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnitPrevistos(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToString(objArrayListParametrosFinal[9]), desde, hasta, desdePrevisto, hastaPrevisto, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			
			// The table must be in the DataSet before CargarDemasDatos runs, because that method
			// finds it through Tables["Costos"]. The query result therefore has to carry that
			// table name.
			objDataSetCostos.Tables.Add(objDataTableCostos);

			//Cargamos los demas datos del Costo Previsto
			CargarDemasDatos();
		
		    //Inicializamos las grids
			InicializarGridCostos();
			// CrearApariencias fills the appearances that CambiarColorCabecerasGridCostos applies,
			// and Colorear reads grid rows. All three therefore run after InicializarGridCostos
			// has bound the data.
			CrearApariencias();
			//Cambiar los colores de las cabeceras de los grids	
			CambiarColorCabecerasGridCostos();
			//Colorear articulo no enlazados y desviaciones
			Colorear();		

			// Gives objDataSetUnitarios a first table. This lets the Unitarios export work before
			// any drill-down, and the first double-click then finds the unit grid hidden and swaps
			// the real table in.
			objDataSetUnitarios.Tables.Add(objDataTableUnitario);
		}	
		/// <summary>
		/// Cambiar los colores a las lineas de los grid que sean diferentes
		/// </summary>
		private void Colorear()
		{
			// The whole row of a loose-article pseudo-unit is drawn in the same orange as the
			// objZalvovexLabelColorArtNoEnlaz swatch.
			foreach(UltraGridRow objUltraGridRow in objZalvovexWinGridCostos.Rows )
			{
				
				// Compares the displayed CodUnitario text against the eight pseudo-unit codes in
				// EsArticuloNoEnlazado.
				if(EsArticuloNoEnlazado(objUltraGridRow.Cells["CodUnitario"].Text))
				{
					objUltraGridRow.Appearance.ForeColor=System.Drawing.Color.FromArgb(227,105,15);
				}
			}
			//Cambiar colores de las desviaciones
			int i=0;
			// Walks the DataTable rows and uses the same index i for grid rows, so it relies on
			// the grid showing rows in table order.
			foreach(System.Data.DataRow objDataRow in objDataSetCostos.Tables["Costos"].Rows)
			{
				// A null deviation keeps the default colour. A negative value is red and zero or
				// positive is blue. For example, PrecioArticulo 8 against PrecioUnitario 10 gives
				// DesvPrecios -2, which is red; 12.5 against 10 gives 2.5, which is blue.
				if(objDataRow["DesvPrecios"]!=System.DBNull.Value)
				{
				if(Convert.ToDecimal(objDataRow["DesvPrecios"])<0)
				{
					objZalvovexWinGridCostos.Rows[i].Cells["DesvPrecios"].Appearance.ForeColor=System.Drawing.Color.FromArgb(255,0,0);
				}
				else
				{
					objZalvovexWinGridCostos.Rows[i].Cells["DesvPrecios"].Appearance.ForeColor=System.Drawing.Color.FromArgb(0,0,255);
				}
				}
				
				// Same rule for consumption: 9 articles against 10 planned units gives -1, which
				// is red.
				if(objDataRow["DesvConsumo"]!=System.DBNull.Value)
				{
				if(Convert.ToDecimal(objDataRow["DesvConsumo"])<0)
				{
					objZalvovexWinGridCostos.Rows[i].Cells["DesvConsumo"].Appearance.ForeColor=System.Drawing.Color.FromArgb(255,0,0);
				}
				else
				{
					objZalvovexWinGridCostos.Rows[i].Cells["DesvConsumo"].Appearance.ForeColor=System.Drawing.Color.FromArgb(0,0,255);
				}

				}
				// Same rule for the total: ImporteArticulo 54 against ImporteUnitario 50 gives 4,
				// which is blue.
				if(objDataRow["Desviacion"]!=System.DBNull.Value)
				{
				if(Convert.ToDecimal(objDataRow["Desviacion"])<0)
				{
					objZalvovexWinGridCostos.Rows[i].Cells["Desviacion"].Appearance.ForeColor=System.Drawing.Color.FromArgb(255,0,0);
				}
				else
				{
					objZalvovexWinGridCostos.Rows[i].Cells["Desviacion"].Appearance.ForeColor=System.Drawing.Color.FromArgb(0,0,255);
				}

				}
				i++;
			}
		}


		/// <summary>
		/// Adds nine computed columns to the costs table, fills them row by row from the
		/// linked-article figures for each unit, and then calls ArticulosSueltos for the
		/// loose-article rows. DataColumnCollection.Add throws DuplicateNameException for an
		/// existing name, so this can run only once per table.
		/// </summary>
		private void CargarDemasDatos()
		{
			
			//Creamos las demás columnas
			objDataColumn= new DataColumn("ImporteUnitario",System.Type.GetType("System.Decimal"));
			// The new columns go to the table found by name, which is the one Load added.
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("CodArticulo",System.Type.GetType("System.String"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("DesArticulo",System.Type.GetType("System.String"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("NumArticulos",System.Type.GetType("System.Decimal"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("PrecioArticulo",System.Type.GetType("System.Decimal"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("ImporteArticulo",System.Type.GetType("System.Decimal"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("DesvConsumo",System.Type.GetType("System.Decimal"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("DesvPrecios",System.Type.GetType("System.Decimal"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			objDataColumn= new DataColumn("Desviacion",System.Type.GetType("System.Decimal"));
			objDataSetCostos.Tables["Costos"].Columns.Add(objDataColumn);
			
			//Creamos fuentes de datos
			DataTable objDataTableImporteUnitario = new System.Data.DataTable();
			
			//Cargamos los datos en los campos
			foreach(System.Data.DataRow objDataRow in objDataSetCostos.Tables["Costos"].Rows)
			{
				// The query chosen depends on the calling form, which sets the number of keys, and
				// on the cost code. Both are tested again for every row even though they do not
				// change between rows.
				if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAO"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAO(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAQ"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAQ(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAT"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAT(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAO"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAO(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAQ"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAQ(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAT"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAT(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAO"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAO(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAQ"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAQ(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAT"))
					{
						objDataTableImporteUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnidadesPrecioMedioMAT(Convert.ToString(objDataRow["CodUnitario"]), Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}

				
			
				//El número y el precio medio de los articulos
				object objNumArticulos= 0;
				// Both default to 0, so a unit with no usable linked-article result shows zero
				// articles and a zero price.
				object objPrecioArticulo=0;

				//Si hay articulos enlazados
				if(objDataTableImporteUnitario.Rows.Count==1)
				{
				//Guardamos en las variables local y decimal
				objNumArticulos=objDataTableImporteUnitario.Rows[0]["NumArticulos"];
				// Only a result with exactly one row is used. Zero rows, or more than one, keep
				// the zero defaults.
				objPrecioArticulo=objDataTableImporteUnitario.Rows[0]["PrecioArticulo"];
				}
				// Worked row: NumUnitario 10 and PrecioUnitario 5 give ImporteUnitario 50. With
				// NumArticulos 12 and PrecioArticulo 4.5, ImporteArticulo is 54, DesvPrecios -0.5,
				// DesvConsumo 2 and Desviacion 4. With no linked articles, Desviacion is -50. Both
				// planned fields are converted directly, so they must not be null.
				objDataRow["ImporteUnitario"]=Convert.ToDecimal(objDataRow["NumUnitario"])*Convert.ToDecimal(objDataRow["PrecioUnitario"]);
				// Linked articles appear as one aggregated line with a single-space code and the
				// fixed description Grupo Articulos.
				objDataRow["CodArticulo"]=(object)" ";
				objDataRow["DesArticulo"]="Grupo Articulos";
				objDataRow["NumArticulos"]=(object)Convert.ToDouble(objNumArticulos);
				objDataRow["PrecioArticulo"]=(object)Convert.ToDecimal(objPrecioArticulo);
				objDataRow["ImporteArticulo"]=Convert.ToDecimal(objDataRow["NumArticulos"])*Convert.ToDecimal(objDataRow["PrecioArticulo"]);
				objDataRow["DesvPrecios"]=Convert.ToDecimal(objDataRow["PrecioArticulo"])-Convert.ToDecimal(objDataRow["PrecioUnitario"]);
				// DesvConsumo is computed as a double and stored in a decimal column, so the
				// DataRow converts it when it is assigned.
				objDataRow["DesvConsumo"]=Convert.ToDouble(objDataRow["NumArticulos"])-Convert.ToDouble(objDataRow["NumUnitario"]);
				objDataRow["Desviacion"]=Convert.ToDecimal(objDataRow["ImporteArticulo"])-Convert.ToDecimal(objDataRow["ImporteUnitario"]);
			}
			
			//Ahora cargaremos los que son articulos sueltos
			if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
			{
				// Runs after the loop, so the nine computed columns already exist on the table
				// passed by reference. The per-row calculations above do not cover any rows that
				// appear only after this call.
				VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.ArticulosSueltos(ref objDataTableCostos, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[9]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
			{
				VelvoRia.SQLRenrerix.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.ArticulosSueltos(ref objDataTableCostos, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[9]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}
			else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
			{
				VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.ArticulosSueltos(ref objDataTableCostos, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToString(objArrayListParametrosFinal[9]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
			}

		}

		/// <summary>
		/// Comprueba si el articulo es de los que no esta enlazado con un unitario
		/// </summary>
		/// <param name="sArt"></param>
		/// <returns></returns>
		private bool EsArticuloNoEnlazado(string sArt)
		{
			// These eight codes mark rows that are not real units. string.Equals here is ordinal
			// and case-sensitive. Colorear, the costs double-click and CargarArticulosNoEnlazados
			// all depend on this list, and the last of them has a branch for each code.
			if(sArt.Equals("ParTra")|| sArt.Equals("ParInm")|| sArt.Equals("F.Global")|| sArt.Equals("Factura")|| sArt.Equals("Gasto")|| sArt.Equals("InterDes")|| sArt.Equals("InterO")|| sArt.Equals("Ingreso"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Drill-down for a costs row. It acts only when the grid wrapper reports that the
		/// double-click landed on a cell.
		/// </summary>
		private void objZalvovexWinGridCostos_DoubleClick(object sender, System.EventArgs e)
		{
			if(objZalvovexGridBaseClassCostos.getDobleClickEnCelda())
			{	
				// Shows the loading label and repaints it at once, because the queries below run
				// on the UI thread and the label would otherwise not appear until they finish.
				objZalvovexLabelEstadoProceso.Visible=true;
				objZalvovexLabelEstadoProceso.Refresh();

				// A real unit gets a decomposition and real-cost lines. A pseudo-unit skips the
				// decomposition and goes to CargarArticulosNoEnlazados with the row's unit and
				// article codes.
				if(!EsArticuloNoEnlazado(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text))
				{

					// An exception on the real-unit path is caught and reported by its type only.
					// The pseudo-unit call in the else branch lies outside this try.
					try
					{	
						//Limpiamos los DataSet
						objDataSetUnitarios.Clear();

						//Cargamos en un DataTable los unitarios segun en tipo que sea
						string tipoUnitario=Convert.ToString(objArrayListParametrosFinal[9]);

						// The decomposition uses desdePrevisto to hastaPrevisto, and the real
						// costs below use desde to hasta. Load sets both pairs to the same dates.
						if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
						{
							objDataTableUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtDescomposicionUnitarios(Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), tipoUnitario, Convert.ToString(objArrayListParametrosFinal[2]), desdePrevisto, hastaPrevisto, Comunicacion.BBDDOrathor.GetConexionPrincipal());
						}
						else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
						{
							objDataTableUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtDescomposicionUnitarios(Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), tipoUnitario, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desdePrevisto, hastaPrevisto, Comunicacion.BBDDOrathor.GetConexionPrincipal());
						}
						else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
						{
							objDataTableUnitario=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtDescomposicionUnitarios(Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), tipoUnitario, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desdePrevisto, hastaPrevisto, Comunicacion.BBDDOrathor.GetConexionPrincipal());
						}

						//Guardamos los datos en el DataSetUnitarios
						if(objZalvovexWinGridUnitarios.Visible)
						{
							// When the grid is already shown, objDataSetUnitarios.Clear above has
							// emptied the bound table while keeping its columns. The new rows are
							// copied into it through ItemArray by position, so the new result's
							// column order must match that table.
							foreach(DataRow objDataRow in objDataTableUnitario.Rows)
							{
								objDataSetUnitarios.Tables[0].Rows.Add(objDataRow.ItemArray);
							}
					
						}
						else
						{
							// First drill-down: the hidden grid's dataset drops its placeholder
							// and takes the query table itself.
							objDataSetUnitarios.Tables.Clear();
							objDataSetUnitarios.Tables.Add(objDataTableUnitario);
						}

						//Inicializamos el Grid y demas
						this.InicializarGridUnitarios();
						// The grid becomes visible only after InicializarGridUnitarios, and this
						// is what sends the next drill-down into the copy branch.
						objZalvovexWinGridUnitarios.Visible=true;


						//Ahora rellenamos el grid del costo real
						//Limpiamos
						objDataSetCostoReal.Clear();
						 
						
						//Mano de obra
						if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAO"))
						{
							// Exactly one of the three flags is set for the matching cost code,
							// and that flag then picks the layout further down.
							if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAO(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}
							else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAO(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}
							else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAO(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}

							bManodeObra=true;
						}
						//Maquinaria
						else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAQ"))
						{
							if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAQ(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}
							else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAQ(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}
							else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAQ(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}
						
							bMaquinaria=true;
						}
						//Materiales
						else if(Convert.ToString(objArrayListParametrosFinal[9]).Equals("MAT"))
						{
							if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}
							else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}
							else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
							{
								objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtCostosRealesMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToString(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
							}

							bMateriales=true;
						}
						

						//Guardamos los datos en el DataSetCostosReal
						if(objZalvovexWinGridCostoReal.Visible)
						{
							// Same copy-or-swap rule as the unit grid: rows go into the already
							// bound table once the grid is shown, otherwise the new table replaces
							// the dataset's tables.
							foreach(DataRow objDataRow in objDataTableCostoReal.Rows)
							{
								objDataSetCostoReal.Tables[0].Rows.Add(objDataRow.ItemArray);
							}
					
						}
						else
						{
							objDataSetCostoReal.Tables.Clear();
							objDataSetCostoReal.Tables.Add(objDataTableCostoReal);
						}

						//Inicializamos el Grid y demas
						if(bManodeObra)
						{
							// Each flag is reset right after use, so a later drill-down of another
							// type does not rebuild this layout. If parameter 9 held none of the
							// three codes, no flag is set and no layout is rebuilt.
							this.InicializarGridCostoRealMO();
							bManodeObra=false;
						}
						else if(bMaquinaria)
						{
							this.InicializarGridCostoRealMAQ();
							bMaquinaria=false;
						}
						else if(bMateriales)
						{
							this.InicializarGridCostoRealMAT();
							bMateriales=false;
						}

						objZalvovexWinGridCostoReal.Visible=true;
					}
					catch(Exception ex)
					{
						// The message shows the exception's type but not its message text.
						ZalvovexMessageBox.Show("Tipo: "+ex.GetType(),"Error al obtener los datos solicitados", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Grafico);
					}
				}
				else
				{
                    this.CargarArticulosNoEnlazados(objZalvovexWinGridCostos.ActiveRow.Cells["CodUnitario"].Text, objZalvovexWinGridCostos.ActiveRow.Cells["CodArticulo"].Text);
                }
                objZalvovexLabelEstadoProceso.Visible=false;
				objZalvovexLabelEstadoProceso.Refresh();
				// Shrinks the costs grid so that it ends above the two lower grids. For a form 650
				// pixels tall and the designer's 232-pixel real-cost grid, 650 - 232 - 120 = 298,
				// so the grid starting at y 40 ends at 338, just above the lower grids at 342.
				// This runs after either path, even after a caught error.
				objZalvovexWinGridCostos.Height=Size.Height-objZalvovexWinGridCostoReal.Height-120;
			}
		}

		/// <summary>
		/// Cargamos los articulos que no estan enlazados
		/// </summary>
		/// <param name="sCodUni"></param>
		/// <param name="sCodArt"></param>
		private void CargarArticulosNoEnlazados(string sCodUni, string sCodArt)
		{
			//Limpiamos
			objDataSetCostoReal.Clear();

			// Fills the real-cost grid for a pseudo-unit row. ParTra uses labour part lines and
			// the labour layout, ParInm uses machinery part lines and the machinery layout, and
			// every other code uses the materials layout with a query chosen per code. The
			// F.Global, Gasto and Ingreso queries do not take the article code; Factura, InterDes
			// and InterO pass it.
			if(sCodUni.Equals("ParTra"))
			{	
				if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
				{
					objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtPartesSueltosMAO(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
				else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
				{
					objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtPartesSueltosMAO(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
				else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
				{
					objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtPartesSueltosMAO(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}

				bManodeObra=true;
			}
			else if(sCodUni.Equals("ParInm"))
			{
				if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
				{
					objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtPartesSueltosMAQ(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
				else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
				{
					objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtPartesSueltosMAQ(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
				else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
				{
					objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtPartesSueltosMAQ(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
				}
				
				bMaquinaria=true;
			}
			else 
			{
				// Callers pass only the eight EsArticuloNoEnlazado codes, so these six branches
				// cover every code that is not ParTra or ParInm.
				if(sCodUni.Equals("F.Global"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtGlobalesSueltasMAT(Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtGlobalesSueltasMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtGlobalesSueltasMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				else if(sCodUni.Equals("Factura"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtFacturasSueltasMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtFacturasSueltasMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtFacturasSueltasMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				else if(sCodUni.Equals("Gasto"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtIndirectosSueltosMAT(Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtIndirectosSueltosMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtIndirectosSueltosMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				else if(sCodUni.Equals("InterDes"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtInterDestinoSueltosMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtInterDestinoSueltosMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtInterDestinoSueltosMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				else if(sCodUni.Equals("InterO"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtInterOrigenSueltosMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtInterOrigenSueltosMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtInterOrigenSueltosMAT(sCodArt, Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				else if(sCodUni.Equals("Ingreso"))
				{
					if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtIngresosSueltosMAT(Convert.ToString(objArrayListParametrosFinal[2]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtIngresosSueltosMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
					else if(Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
					{
						objDataTableCostoReal=VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtIngresosSueltosMAT(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), desde, hasta, Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}

				bMateriales=true;
			}

			//Guardamos los datos en el DataSetCostosReal
			if(objZalvovexWinGridCostoReal.Visible)
			{
				// Same copy-or-swap rule as the real-unit drill-down, chosen by whether the
				// real-cost grid is already visible.
				foreach(DataRow objDataRow in objDataTableCostoReal.Rows)
				{
					objDataSetCostoReal.Tables[0].Rows.Add(objDataRow.ItemArray);
				}
					
			}
			else
			{
				objDataSetCostoReal.Tables.Clear();
				objDataSetCostoReal.Tables.Add(objDataTableCostoReal);
			}

			//Inicializamos el Grid y demas
			if(bManodeObra)
			{
				this.InicializarGridCostoRealMO();
				bManodeObra=false;
			}
			else if(bMaquinaria)
			{
				this.InicializarGridCostoRealMAQ();
				bMaquinaria=false;
			}
			else if(bMateriales)
			{
				this.InicializarGridCostoRealMAT();
				bMateriales=false;
			}
			//Si el grid de unitarios esta visible, actualizamis los datos
			if(objZalvovexWinGridUnitarios.Visible)
			{
				// A pseudo-unit has no decomposition, so a visible unit grid is emptied and
				// rebuilt instead of keeping the previous unit's lines.
				objDataSetUnitarios.Clear();
				this.InicializarGridUnitarios();
				
			}
			
			objZalvovexWinGridCostoReal.Visible=true;
		}

		/// <summary>
		/// Calls ModuloInformesObra.LiberarReferencia with this form's Name when the window closes.
		/// </summary>
		private void FormAnalisisDetallado_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
		}

		/// <summary>
		/// Exports the first table of the chosen dataset through a hidden grid that is created for
		/// this click and then disposed and removed. The keys match the designer's button keys, and
		/// other tools such as the ExportarExcel popup have no branch. The costs and unit datasets
		/// always have a table after Load; the real-cost dataset has one only after the first
		/// drill-down.
		/// </summary>
		private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			ZalvovexWinGrid objZalvovexUltraExcel=new ZalvovexWinGrid();
			this.Controls.Add(objZalvovexUltraExcel);
			objZalvovexUltraExcel.Visible=false;

			if(e.Tool.Key=="Costos")
			{
				if(objDataSetCostos.Tables.Count!=0)
				{
					// The index 0 passed here selects the dataset's first table, which is its only
					// table in every path above.
					objZalvovexUltraExcel.ExportarGrid(objDataSetCostos, 0);
				}
			}
			else if(e.Tool.Key=="Unitarios")
			{
				if(objDataSetUnitarios.Tables.Count!=0)
				{
					objZalvovexUltraExcel.ExportarGrid(objDataSetUnitarios, 0);
				}
			}
			else if(e.Tool.Key=="CostosReales")
			{
				if(objDataSetCostoReal.Tables.Count!=0)
				{
						objZalvovexUltraExcel.ExportarGrid(objDataSetCostoReal, 0);
				}
			}

			objZalvovexUltraExcel.DataSource=null;
			objZalvovexUltraExcel.Dispose();
			this.Controls.Remove(objZalvovexUltraExcel);
		}

		/// <summary>
		/// Colours the costs headers in three groups by column key. The keys repeat those used in
		/// InicializarGridCostos and must match them. CrearApariencias has to run first, or the
		/// appearances carry no colours.
		/// </summary>
		private void CambiarColorCabecerasGridCostos()
		{
			string sCabecera1="CodUnitario";
			string sCabecera2="DesUnitario";
			string sCabecera3="NumUnitario";
			string sCabecera4="PrecioUnitario";
			string sCabecera5="ImporteUnitario"; 
			string sCabecera6="CodArticulo";
			string sCabecera7="DesArticulo";
			string sCabecera8="NumArticulos";
			string sCabecera9="PrecioArticulo";
			string sCabecera10="ImporteArticulo"; 
			string sCabecera11="DesvPrecios";
			string sCabecera12="DesvConsumo";
			string sCabecera13="Desviacion";

		
			// Passed unchanged as the second argument of every call below.
			int iIndicePestaña=0;
			// The header groups match the legend swatches. Unit columns are green like zalvovexLabel2
			// beside "Consumo Previsto", article columns goldenrod like zalvovexLabel1 beside "Consumo
			// Real", and deviation columns orange.
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera1, iIndicePestaña, appearance1);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera2, iIndicePestaña, appearance1);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera3, iIndicePestaña, appearance1);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera4, iIndicePestaña, appearance1);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera5, iIndicePestaña, appearance1);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera6, iIndicePestaña, appearance2);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera7, iIndicePestaña, appearance2);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera8, iIndicePestaña, appearance2);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera9, iIndicePestaña, appearance2);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera10, iIndicePestaña, appearance2);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera11, iIndicePestaña, appearance3);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera12, iIndicePestaña, appearance3);
			objZalvovexGridBaseClassCostos.setAparienciaCabeceraColumna(sCabecera13, iIndicePestaña, appearance3);
			
		}

		/// <summary>
		/// Each appearance is a diagonal gradient from white to a group colour. Load calls this
		/// before CambiarColorCabecerasGridCostos.
		/// </summary>
		private void CrearApariencias()
		{
			//Para los de C. Unitarios
			appearance1.BackColor =System.Drawing.Color.White;
			// This green must stay equal to the zalvovexLabel2 swatch colour for the legend to hold.
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			//Para los de Art. Suelto
			appearance2.BackColor =System.Drawing.Color.White;
			// Matches the LightGoldenrodYellow swatch on zalvovexLabel1.
			appearance2.BackColor2 =System.Drawing.Color.LightGoldenrodYellow;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			//Para los de desviaciones
			appearance3.BackColor =System.Drawing.Color.White;
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(243, 146, 73);
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
		
		}

		/// <summary>
		/// Opens the update form for the clicked real-cost line. Any existing FormActualizacion
		/// reference is released first, and then getFormActualizacion is asked for the form. The
		/// list carries the thirteen parameters followed by the active grid row at index 13.
		/// </summary>
		private void objZalvovexWinGridCostoReal_DoubleClick(object sender, System.EventArgs e)
		{
			if(objZalvovexGridBaseClassCostoReal.getDobleClickEnCelda())
			{
				ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia("FormActualizacion");
				//Creamos la referencia del formulario y mandaremos la informacion
				ArrayList objArray= new ArrayList();
				objArray.Add(objArrayListParametrosFinal[0]);
				objArray.Add(objArrayListParametrosFinal[1]);
				objArray.Add(objArrayListParametrosFinal[2]);
				objArray.Add(objArrayListParametrosFinal[3]);
				objArray.Add(objArrayListParametrosFinal[4]);
				objArray.Add(objArrayListParametrosFinal[5]);
				objArray.Add(objArrayListParametrosFinal[6]);
				objArray.Add(objArrayListParametrosFinal[7]);
				objArray.Add(objArrayListParametrosFinal[8]);
				objArray.Add(objArrayListParametrosFinal[9]);
				objArray.Add(objArrayListParametrosFinal[10]);
				objArray.Add(objArrayListParametrosFinal[11]);
				objArray.Add(objArrayListParametrosFinal[12]);
				// Index 9 now holds the MAO, MAT or MAQ code written by Load, not the text the
				// caller sent. ArrayList.Add stores the row object itself, not a copy.
				objArray.Add(objZalvovexWinGridCostoReal.ActiveRow);
				// Mensaje is called before Show, which is the same order this form needs from its
				// own caller.
				ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormActualizacion().Mensaje(this.Name,objArray);
				ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormActualizacion().Show();
				ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormActualizacion().Activate();
			}
		}

		private void TraducirTexto()
		{
			// Tools are looked up by key, so these must match the designer keys. The strings
			// passed are translation keys and are used exactly as written, Unitarios_ included.
			objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Excel");
			objultraToolbarsManager.Tools["Costos"].SharedProps.Caption=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Costos");
			objultraToolbarsManager.Tools["Unitarios"].SharedProps.Caption=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Unitarios_");
			objultraToolbarsManager.Tools["CostosReales"].SharedProps.Caption=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("CostosReales");
			objZalvovexWinGridCostos.Text=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("LINEAS COSTOS UNITARIO - ARTICULO");
			objZalvovexWinGridUnitarios.Text=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("UNITARIOS");
			objZalvovexWinGridCostoReal.Text=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("COSTOS REALES");
			objZalvovexLabelPeriodo.Text=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Consumo Previsto");
			objZalvovexLabelOrigen.Text=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Consumo Real");
			objZalvovexLabelArtNoEnlaz.Text=Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviación");
		}

		/// <summary>
		/// Builds the ScreenId from "12" and the form id and appends it to the title by string
		/// concatenation, so its ToString decides the text that is shown.
		/// </summary>
		public void setScreenId()
		{
			// CORRESPONDE AL MODULO ORATHOR
			VelvoRia.WinForms.Util.ScreenId sR=new VelvoRia.WinForms.Util.ScreenId("12","1200155");
			
			this.Text+=sR;
		}
	}
}
