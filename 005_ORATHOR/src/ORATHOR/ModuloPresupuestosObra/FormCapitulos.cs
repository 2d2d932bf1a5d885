/*
 * Shows a read-only two-band grid of chapters of one work, with cost-centre child rows, listing
 * planned cost, real cost, sale value and deviation for a period and from origin. A caller must
 * pass ten parameters through Mensaje before the form loads. Load reads them to fetch the dataset
 * from AnalisisCostosGen.dsDesviacionCapitulos, builds the grid columns, colours headers and the
 * last row, and composes the caption. Double-clicking a top-band row opens FormDescompuestos for
 * that chapter. Double-clicking a child row in one of four cost-centre categories opens the shared
 * report-selection dialog, and the toolbar exports the data to Excel at three levels through a
 * hidden temporary grid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;
using WelriTor;
using Zalvovex.Interfaces;
using BrariTor;

using VelvoRia.Core.Seguridad;
using VelvoRia.Core;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.ServiciosDeConsulta;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos;
using ORATHOR.Comunicacion;
using ORATHOR.Comunicacion.ModuloPresupuestosObra;


namespace ORATHOR.ModuloPresupuestosObra
{
    /// <summary>
    /// Its state is filled in two steps: the constructor sets the grid mode, then Mensaje supplies
    /// the parameters that Load and the double-click handler index into.
    /// </summary>
    public class FormCapitulos : System.Windows.Forms.Form,Zalvovex.WinForms.Util.IScreenId
    {
        #region Atributos
        /// <summary>
        /// Grid helper wrapping objZalvovexWinGridCapitulos; the constructor creates it with only a
        /// connection, and InicializarGridCapitulos replaces it with one bound to
        /// objDataSetCapitulos.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassCapitulos;
        /// <summary>
        /// Starts with no tables, so ToolClick exports nothing until Load has replaced it with the
        /// dsDesviacionCapitulos result.
        /// </summary>
        private DataSet objDataSetCapitulos = new DataSet();
        /// <summary>
        /// Scratch dataset used only by the Nivel1 export; it is emptied after each export because
        /// adding a second table copy with the same TableName would throw.
        /// </summary>
        private DataSet objDataSetNivel = new DataSet();
        /// <summary>
        /// Exactly ten entries copied in Mensaje: 0 is shown after "Obra:", 1 is converted to int,
        /// 2 is shown as the exercise, 3 and 4 are converted to DateTime, 5 and 6 are shown as the
        /// period bounds, 7 and 8 are only passed on, and 9 is cast to an appearance.
        /// </summary>
        private ArrayList objArrayListParametrosFinal;
        /// <summary>
        /// Period header style; empty until CrearApariencias fills it during Load.
        /// </summary>
        private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        /// <summary>
        /// Origin header style, filled by CrearApariencias alongside appearance1.
        /// </summary>
        private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();

        /// <summary>
        /// Chapter text of the active row, captured on double-click; empty when there is no active
        /// row.
        /// </summary>
        private string capitulo="";
        /// <summary>
        /// Cost-centre text of the active row; empty for top-band rows, which have no CentroCosto
        /// cell, and when there is no active row.
        /// </summary>
        private string centroCosto = "";

        /// <summary>
        /// Passed to dsDesviacionCapitulos as its sixth argument; only the constructor sets it.
        /// </summary>
        private bool soloCapCC = true;


        #endregion

        #region Componentes 
        private System.Windows.Forms.Panel FormCapitulos_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;

        /// <summary>
        /// Legend swatch whose gradient colour matches the period column headers.
        /// </summary>
        private WelriTor.ZalvovexLabel objZalvovexLabelColorPeriodo;
        private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;
        /// <summary>
        /// Legend caption beside the origin colour swatch.
        /// </summary>
        private WelriTor.ZalvovexLabel objZalvovexLabelOrigen;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorOrigen;

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCapitulos;
        /// <summary>
        /// Hidden by default; the double-click handler shows it while it builds and opens the next
        /// form.
        /// </summary>
        private WelriTor.ZalvovexLabel objZalvovexLabelEstadoProceso;

        private System.ComponentModel.IContainer components;
        #endregion

        #region BusinessContainer

        /// <summary>
        /// Roles of the current user, read in InicializarGridCapitulos to pick the grid's role.
        /// </summary>
        BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore on first use.
        /// </summary>
        ICore objCore;

        #endregion


        /// <summary>
        /// soloCap is stored before anything else so Load can pass it on. The caption part added by
        /// setScreenId is later discarded, because Load rebuilds Text from scratch.
        /// </summary>
        public FormCapitulos(bool soloCap)
        {
            soloCapCC = soloCap;

            InitializeComponent();
            Regionalizar.recorrerControles(this, "1200156", DatosUser.Idioma);
            setScreenId();
            // Temporary helper with no dataset; Load replaces it once the data has been fetched.
            objZalvovexGridBaseClassCapitulos = new ZalvovexGridBaseClass(ref this.objZalvovexWinGridCapitulos, BBDDOrathor.GetConexionPrincipal());   
		}
		#region Overrides

		//
		// Clean up any resources being used.
		//
		protected override void Dispose( bool disposing )
		{
			// disposing is false when called from the finalizer, so owned components are only
			// disposed on an explicit Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		/// 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel2");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            this.FormCapitulos_Fill_Panel = new System.Windows.Forms.Panel();
            this.objZalvovexLabelEstadoProceso = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGridCapitulos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabelOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorPeriodo = new WelriTor.ZalvovexLabel();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormCapitulos_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCapitulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // FormCapitulos_Fill_Panel
            // 
            this.FormCapitulos_Fill_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormCapitulos_Fill_Panel.Controls.Add(this.objZalvovexLabelEstadoProceso);
            this.FormCapitulos_Fill_Panel.Controls.Add(this.objZalvovexWinGridCapitulos);
            this.FormCapitulos_Fill_Panel.Controls.Add(this.objZalvovexLabelOrigen);
            this.FormCapitulos_Fill_Panel.Controls.Add(this.objZalvovexLabelPeriodo);
            this.FormCapitulos_Fill_Panel.Controls.Add(this.objZalvovexLabelColorOrigen);
            this.FormCapitulos_Fill_Panel.Controls.Add(this.objZalvovexLabelColorPeriodo);
            this.FormCapitulos_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormCapitulos_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormCapitulos_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.FormCapitulos_Fill_Panel.Name = "FormCapitulos_Fill_Panel";
            this.FormCapitulos_Fill_Panel.Size = new System.Drawing.Size(982, 592);
            this.FormCapitulos_Fill_Panel.TabIndex = 0;
            // 
            // objZalvovexLabelEstadoProceso
            // 
            this.objZalvovexLabelEstadoProceso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance5.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.Appearance = appearance5;
            this.objZalvovexLabelEstadoProceso.Clave = false;
            this.objZalvovexLabelEstadoProceso.ColorDeFondo = System.Drawing.Color.Empty;
            appearance7.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance7;
            this.objZalvovexLabelEstadoProceso.Location = new System.Drawing.Point(56, 567);
            this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
            this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
            this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
            this.objZalvovexLabelEstadoProceso.ZalvovexVisible = true;
            this.objZalvovexLabelEstadoProceso.Size = new System.Drawing.Size(136, 16);
            this.objZalvovexLabelEstadoProceso.SoloLectura = false;
            this.objZalvovexLabelEstadoProceso.TabIndex = 46;
            this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
            this.objZalvovexLabelEstadoProceso.Visible = false;
            // 
            // objZalvovexWinGridCapitulos
            // 
            this.objZalvovexWinGridCapitulos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCapitulos.Clave = false;
            this.objZalvovexWinGridCapitulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCapitulos.Location = new System.Drawing.Point(16, 40);
            this.objZalvovexWinGridCapitulos.ModificableDiseño = true;
            this.objZalvovexWinGridCapitulos.ModificableHabilitado = true;
            this.objZalvovexWinGridCapitulos.ModificableVisible = false;
            this.objZalvovexWinGridCapitulos.Name = "objZalvovexWinGridCapitulos";
            this.objZalvovexWinGridCapitulos.ZalvovexVisible = true;
            this.objZalvovexWinGridCapitulos.Size = new System.Drawing.Size(948, 519);
            this.objZalvovexWinGridCapitulos.SoloLectura = false;
            this.objZalvovexWinGridCapitulos.TabIndex = 45;
            this.objZalvovexWinGridCapitulos.Text = "CAPITULOS";
            this.objZalvovexWinGridCapitulos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCapitulos.DoubleClick += new System.EventHandler(this.objZalvovexWinGridCapitulos_DoubleClick_1);
            // 
            // objZalvovexLabelOrigen
            // 
            this.objZalvovexLabelOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexLabelOrigen.Appearance = appearance9;
            this.objZalvovexLabelOrigen.Clave = false;
            this.objZalvovexLabelOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelOrigen.Location = new System.Drawing.Point(478, 567);
            this.objZalvovexLabelOrigen.ModificableDiseño = true;
            this.objZalvovexLabelOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelOrigen.ModificableVisible = true;
            this.objZalvovexLabelOrigen.Name = "objZalvovexLabelOrigen";
            this.objZalvovexLabelOrigen.ZalvovexVisible = true;
            this.objZalvovexLabelOrigen.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelOrigen.SoloLectura = false;
            this.objZalvovexLabelOrigen.TabIndex = 43;
            this.objZalvovexLabelOrigen.Text = "Origen";
            this.objZalvovexLabelOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexLabelPeriodo.Appearance = appearance10;
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(390, 567);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 42;
            this.objZalvovexLabelPeriodo.Text = "Periodo";
            this.objZalvovexLabelPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorOrigen
            // 
            this.objZalvovexLabelColorOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(245)))), ((int)(((byte)(192)))));
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.objZalvovexLabelColorOrigen.Appearance = appearance14;
            this.objZalvovexLabelColorOrigen.Clave = false;
            this.objZalvovexLabelColorOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorOrigen.Location = new System.Drawing.Point(446, 567);
            this.objZalvovexLabelColorOrigen.ModificableDiseño = true;
            this.objZalvovexLabelColorOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelColorOrigen.ModificableVisible = true;
            this.objZalvovexLabelColorOrigen.Name = "objZalvovexLabelColorOrigen";
            this.objZalvovexLabelColorOrigen.ZalvovexVisible = true;
            this.objZalvovexLabelColorOrigen.Size = new System.Drawing.Size(32, 12);
            this.objZalvovexLabelColorOrigen.SoloLectura = false;
            this.objZalvovexLabelColorOrigen.TabIndex = 40;
            this.objZalvovexLabelColorOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorPeriodo
            // 
            this.objZalvovexLabelColorPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(251)))), ((int)(((byte)(83)))));
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.objZalvovexLabelColorPeriodo.Appearance = appearance16;
            this.objZalvovexLabelColorPeriodo.Clave = false;
            this.objZalvovexLabelColorPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorPeriodo.Location = new System.Drawing.Point(358, 567);
            this.objZalvovexLabelColorPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelColorPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelColorPeriodo.ModificableVisible = true;
            this.objZalvovexLabelColorPeriodo.Name = "objZalvovexLabelColorPeriodo";
            this.objZalvovexLabelColorPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelColorPeriodo.Size = new System.Drawing.Size(32, 12);
            this.objZalvovexLabelColorPeriodo.SoloLectura = false;
            this.objZalvovexLabelColorPeriodo.TabIndex = 39;
            this.objZalvovexLabelColorPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objultraToolbarsManager
            // 
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.objultraToolbarsManager.Appearance = appearance18;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.OptionSets.Add(optionSet1);
            this.objultraToolbarsManager.OptionSets.Add(optionSet2);
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
            objUltraToolbar.DockedColumn = 0;
            objUltraToolbar.DockedRow = 0;
            objUltraToolbar.IsMainMenuBar = true;
            objUltraToolbar.Text = "objUltraToolbar";
            textBoxTool1.InstanceProps.Width = 516;
            objUltraToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            textBoxTool1});
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objUltraToolbar});
            popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.DoubleBar;
            popupMenuTool2.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.UseAppStyle;
            popupMenuTool2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnMenus;
            popupMenuTool2.SharedProps.Caption = "Exportar Excel";
            popupMenuTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnMenus;
            popupMenuTool2.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            buttonTool3.SharedProps.Caption = "Exportar Nivel 1";
            buttonTool3.SharedProps.ToolTipText = "Exportar Primer Nivel De Informacion";
            buttonTool4.SharedProps.Caption = "Exportar Nivel 2";
            buttonTool4.SharedProps.ToolTipText = "Exportar Segundo Nivel De Informacion";
            textBoxTool2.SharedProps.Enabled = false;
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool3,
            buttonTool4,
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
            // FormCapitulos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(982, 616);
            this.Controls.Add(this.FormCapitulos_Fill_Panel);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "FormCapitulos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Closed += new System.EventHandler(this.FormCapitulos_Closed);
            this.Load += new System.EventHandler(this.FormCapitulos_Load);
            this.FormCapitulos_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCapitulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Metodos

        /// <summary>
        /// Builds the data-bound grid in a fixed order: helper, columns, read-only mode, currency
        /// columns, identifiers, role, and only then RefrescarGrid, so the refresh sees the full
        /// configuration.
        /// </summary>
        private void InicializarGridCapitulos()
        {        
            objZalvovexGridBaseClassCapitulos = new ZalvovexGridBaseClass(ref objZalvovexWinGridCapitulos, ref objDataSetCapitulos, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Capitulos" });

            // Band 0 (last argument) holds chapter rows: 15 columns including Descripcion and both
            // ValorVenta columns.
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("Obra", Regionalizar.traducirTexto("Obra"), 55, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("Capitulo", Regionalizar.traducirTexto("Capitulo"), 100, 50, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("Descripcion", Regionalizar.traducirTexto("Descripcion"), 200, 50, 500, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoDesde", Regionalizar.traducirTexto("Desde"), 80, 50, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoHasta", Regionalizar.traducirTexto("Hasta"), 80, 50, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoCostePrevisto", Regionalizar.traducirTexto("Coste Previsto"), 140, 50, 300, 5, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoCosteReal", Regionalizar.traducirTexto("Coste Real"), 140, 50, 300, 5, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoValorVenta", Regionalizar.traducirTexto("Valor Venta"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoDesviacion", Regionalizar.traducirTexto("Desviación"), 140, 50, 300, 5, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenDesde", Regionalizar.traducirTexto("Desde"), 80, 40, 240, 10, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenHasta", Regionalizar.traducirTexto("Hasta"), 80, 50, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenCostePrevisto", Regionalizar.traducirTexto("Coste Previsto"), 140, 50, 300, 5, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenCosteReal", Regionalizar.traducirTexto("Coste Real"), 140, 50, 300, 5, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenValorVenta", Regionalizar.traducirTexto("Valor Venta"), 140, 70, 400, 22, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenDesviacion", Regionalizar.traducirTexto("Desviación"), 140, 50, 300, 5, false, true, true, "Derecha", 0);


            // Band 1 holds cost-centre rows: 13 columns, with CentroCosto in place of Descripcion
            // and no ValorVenta. setCentroCosto and the double-click handler read CentroCosto by
            // this name.
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("Obra", Regionalizar.traducirTexto("Obra"), 55, 20, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("Capitulo", Regionalizar.traducirTexto("Capitulo"), 100, 50, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("CentroCosto", Regionalizar.traducirTexto("Costo"), 200, 50, 500, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoDesde", Regionalizar.traducirTexto("Desde"), 80, 50, 300, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoHasta", Regionalizar.traducirTexto("Hasta"), 80, 50, 300, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoCostePrevisto", Regionalizar.traducirTexto("CostePrevisto"), 140, 50, 300, 22, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoCosteReal", Regionalizar.traducirTexto("CosteReal"), 140, 50, 300, 22, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("PeriodoDesviacion", Regionalizar.traducirTexto("Desviacion"), 140, 50, 300, 22, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenDesde", Regionalizar.traducirTexto("Desde"), 80, 50, 300, 10, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenHasta", Regionalizar.traducirTexto("Hasta"), 80, 50, 300, 10, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenCostePrevisto", Regionalizar.traducirTexto("Coste Previsto"), 140, 50, 300, 22, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenCosteReal", Regionalizar.traducirTexto("Coste Real"), 140, 50, 300, 22, false, true, true, "Derecha", 1);
            objZalvovexGridBaseClassCapitulos.InsertarColumnaGrid("OrigenDesviacion", Regionalizar.traducirTexto("Desviación"), 140, 50, 300, 22, false, true, true, "Derecha", 1);

            // The grid is read-only, so double-click is its only row interaction besides the
            // toolbar.
            objZalvovexGridBaseClassCapitulos.setGridSoloLectura(true);
            
            // setMoneda takes only a column name and no band index.
            objZalvovexGridBaseClassCapitulos.setMoneda("PeriodoCostePrevisto");
            objZalvovexGridBaseClassCapitulos.setMoneda("PeriodoCosteReal");
            objZalvovexGridBaseClassCapitulos.setMoneda("PeriodoValorVenta");
            objZalvovexGridBaseClassCapitulos.setMoneda("PeriodoDesviacion");
            
            objZalvovexGridBaseClassCapitulos.setMoneda("OrigenCostePrevisto");
            objZalvovexGridBaseClassCapitulos.setMoneda("OrigenCosteReal");
            objZalvovexGridBaseClassCapitulos.setMoneda("OrigenValorVenta");
            objZalvovexGridBaseClassCapitulos.setMoneda("OrigenDesviacion");

            objZalvovexGridBaseClassCapitulos.setMoneda("PeriodoCostePrevisto");
            objZalvovexGridBaseClassCapitulos.setMoneda("PeriodoCosteReal");
            objZalvovexGridBaseClassCapitulos.setMoneda("PeriodoDesviacion");

            objZalvovexGridBaseClassCapitulos.setMoneda("OrigenCostePrevisto");
            objZalvovexGridBaseClassCapitulos.setMoneda("OrigenCosteReal");
            objZalvovexGridBaseClassCapitulos.setMoneda("OrigenDesviacion");
         
            // The form id and the grid id, the Tag with "-1", are set before the refresh.
            objZalvovexGridBaseClassCapitulos.IdFormulario = "1200156";
            objZalvovexWinGridCapitulos.Tag = "1200156-1";
            objZalvovexGridBaseClassCapitulos.IdGrid = objZalvovexWinGridCapitulos.Tag.ToString();
            // Picks the first role that has permission on the form id. For roles [A: no, B: yes,
            // C: yes], the loop stops after i=1 with rol=B, and C is never checked. If none
            // matches, IdRol is left unset.
            bool aux = false;
            RolOrathor rol = null;
            roles =   GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

            for (int i = 0; ((i < roles.getSize()) && (!aux)); i++)
            {
                rol = roles.getAt(i);
                aux = rol.tienePermisos("1200156");
            }
            if (aux)
            {
                objZalvovexGridBaseClassCapitulos.IdRol = rol.Codigo;
            }          
            objZalvovexGridBaseClassCapitulos.RefrescarGrid();     
        }

        /// <summary>
        /// Creates the core once and reuses it for later calls.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null )
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }
    
        private string GetCapitulo()
        {
            return capitulo;
        }

        /// <summary>
        /// Both bands have a Capitulo column, so this works for top and child rows alike.
        /// </summary>
        private void setCapitulo()
        {
            if (objZalvovexWinGridCapitulos.ActiveRow != null)
            {
                capitulo = Convert.ToString(objZalvovexWinGridCapitulos.ActiveRow.Cells["Capitulo"].Text);
            }
            else
            {
                capitulo = "";
            }
        }

        private string GetCentroCosto()
        {
            return centroCosto;
        }

        /// <summary>
        /// Exists is checked because top-band rows have no CentroCosto cell, and indexing a missing
        /// key would throw.
        /// </summary>
        private void setCentroCosto()
        {
            if (objZalvovexWinGridCapitulos.ActiveRow != null)
            {
                if (objZalvovexWinGridCapitulos.ActiveRow.Cells.Exists("CentroCosto"))
                {
                    UltraGridCell objUltraGridCentroCosto = objZalvovexWinGridCapitulos.ActiveRow.Cells["CentroCosto"];
                    centroCosto = Convert.ToString(objUltraGridCentroCosto.Text);
                }
                else
                {
                    centroCosto = "";
                }
            }
            else
            {
                centroCosto = "";
            }
        }

        /// <summary>
        /// The current caption is sent as the header text in the report parameters.
        /// </summary>
        private string GetInformacionCabecera()
        {
            return this.Text;
        }

        /// <summary>
        /// Returns the form's Name, which is used as the key released on close and sent to the next
        /// forms.
        /// </summary>
        public string GetNombreForm()
        {
            return this.Name;
        }

        #endregion
        #region Eventos Y Procedimientos Asociados

        /// <summary>
        /// Needs Mensaje to have run first, because almost every step indexes
        /// objArrayListParametrosFinal. The order matters: translate, fill the company box, fetch
        /// data, build the grid, style it, then set the caption.
        /// </summary>
        private void FormCapitulos_Load(object sender, System.EventArgs e)
        {
            //Traducir Controles del ToolBar TitulosControles.
            TraducirTexto();

            // The company text box is reached through the main toolbar's own instance, not the
            // shared tools collection.
            TextBoxTool textBoxEmpresaTitulosControles = (TextBoxTool)objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["Empresa"];
            textBoxEmpresaTitulosControles.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(DatosUserGeneral.Empresa, BBDDOrathor.GetConexionPrincipal());
            // Parameter 9 must be an Infragistics appearance, or the cast throws.
            textBoxEmpresaTitulosControles.EditAppearance = (Infragistics.Win.AppearanceBase)this.objArrayListParametrosFinal[9];

            objDataSetCapitulos.Clear();

            // Fills appearance1 and appearance2 before CambiarColorCabecerasGrid attaches them to
            // headers.
            CrearApariencias();

            this.Text = "";

            // Parameters 3 and 4 are converted to DateTime, so they must hold convertible values.
            objDataSetCapitulos = AnalisisCostosGen.dsDesviacionCapitulos(objArrayListParametrosFinal[0].ToString(), Convert.ToInt32(objArrayListParametrosFinal[1]), objArrayListParametrosFinal[2].ToString(), Convert.ToDateTime(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[4]),this.soloCapCC, BBDDOrathor.GetConexionPrincipal());
         
            // Must follow the fetch, because the new helper binds to objDataSetCapitulos as it
            // stands at construction.
            InicializarGridCapitulos();

            CambiarColorCabecerasGrid();

            ColorearUltimaFila();

            // With parameters 0="X", 2="E", 5="A" and 6="B", the caption becomes "Obra: X
            // Ejercicio: E       Periodo Desde: A       Periodo Hasta: B". The Ejercicio part is
            // omitted when parameter 2 is an empty string.
            this.Text = Regionalizar.traducirTexto("Obra:") + " " + objArrayListParametrosFinal[0].ToString();

            if (objArrayListParametrosFinal[2].ToString() != "")
                this.Text = this.Text + "       " + Regionalizar.traducirTexto("Ejercicio:") + " " + objArrayListParametrosFinal[2].ToString();

            this.Text = this.Text + "       " + Regionalizar.traducirTexto("Periodo Desde:") + " " + objArrayListParametrosFinal[5].ToString() + "       " + Regionalizar.traducirTexto("Periodo Hasta:") + " " + objArrayListParametrosFinal[6].ToString();

        }

        /// <summary>
        /// Period headers get the same gradient colour (201, 251, 83) as
        /// objZalvovexLabelColorPeriodo, and origin headers get the same colour (67, 245, 192) as
        /// objZalvovexLabelColorOrigen, so the legend at the bottom matches. Band 1 has no
        /// ValorVenta columns, so they are not styled there.
        /// </summary>
        private void CambiarColorCabecerasGrid()
        {
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoDesde", 0, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoHasta", 0, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoCostePrevisto", 0, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoCosteReal", 0, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoValorVenta", 0, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoDesviacion", 0, appearance1);        
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenDesde", 0, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenHasta", 0, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenCostePrevisto", 0, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenCosteReal", 0, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenValorVenta", 0, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenDesviacion", 0, appearance2);

            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoDesde", 1, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoHasta", 1, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoCostePrevisto", 1, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoCosteReal", 1, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("PeriodoDesviacion", 1, appearance1);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenDesde", 1, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenHasta", 1, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenCostePrevisto", 1, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenCosteReal", 1, appearance2);
            objZalvovexGridBaseClassCapitulos.setAparienciaCabeceraColumna("OrigenDesviacion", 1, appearance2);
        }

        /// <summary>
        /// Only the last top-level row is checked. If its Capitulo text is "Sin Capitulo", that row
        /// and every row of its first child band get the colour (198,102,190). An empty grid is
        /// skipped by the count test.
        /// </summary>
        private void ColorearUltimaFila()
        {
            int cantidadFilas;
            cantidadFilas = objZalvovexWinGridCapitulos.Rows.Count;

            if ((cantidadFilas > 0) && (Convert.ToString(objZalvovexWinGridCapitulos.Rows[cantidadFilas - 1].Cells["Capitulo"].Text) == "Sin Capitulo"))
            {
                objZalvovexWinGridCapitulos.Rows[cantidadFilas - 1].Appearance.ForeColor = Color.FromArgb(198, 102, 190);
                foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridCapitulos.Rows[cantidadFilas - 1].ChildBands[0].Rows)
                {
                    objUltraGridRow.Appearance.ForeColor = Color.FromArgb(198, 102, 190);
                }
            }
        }
  
        /// <summary>
        /// Releases this form's entry, keyed by Name, in ModuloInformesObra when the window closes.
        /// </summary>
        private void FormCapitulos_Closed(object sender, System.EventArgs e)
        {
            Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Copies exactly the first ten entries. A shorter list throws ArgumentOutOfRangeException,
        /// and extra entries are ignored.
        /// </summary>
        public void Mensaje(String sNombreForm, ArrayList objArrayListParametros)
        {
            this.objArrayListParametrosFinal = new ArrayList();

            this.objArrayListParametrosFinal.Add(objArrayListParametros[0]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[1]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[2]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[3]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[4]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[5]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[6]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[7]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[8]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[9]);
        }

        /// <summary>
        /// Exports only when a dataset with tables has been loaded. A hidden grid is added to the
        /// form for the export, then unbound, disposed and removed. A click on any other key, such
        /// as the Empresa box, still creates and removes that grid without exporting.
        /// </summary>
        private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (objDataSetCapitulos.Tables.Count != 0)
            {
                ZalvovexWinGrid objZalvovexWinGridAux = new ZalvovexWinGrid();
                this.Controls.Add(objZalvovexWinGridAux);
                objZalvovexWinGridAux.Visible = false;

                if (e.Tool.Key == "ExportarExcel")
                {
                    // The popup key exports the whole dataset with level 0.
                    objZalvovexWinGridAux.ExportarGrid(objDataSetCapitulos, 0);
                }
                else if (e.Tool.Key == "Nivel1")
                {
                    // Nivel1 exports only a copy of the top table, so child rows are left out.
                    objDataSetNivel.Tables.Add(objDataSetCapitulos.Tables[0].Copy());
                    objZalvovexWinGridAux.ExportarGrid(objDataSetNivel, 1);
                    objDataSetNivel.Tables.Clear();
                }
                else if (e.Tool.Key == "Nivel2")
                {
                    // Nivel2 exports the whole dataset, both bands, with level 2.
                    objZalvovexWinGridAux.ExportarGrid(objDataSetCapitulos, 2);
                }
                objZalvovexWinGridAux.DataSource = null;
                objZalvovexWinGridAux.Dispose();
                this.Controls.Remove(objZalvovexWinGridAux);
            }
        }

        /// <summary>
        /// Acts only when the helper reports the double-click landed on a cell. Chapter and cost
        /// centre are captured before the wait state is shown.
        /// </summary>
        private void objZalvovexWinGridCapitulos_DoubleClick_1(object sender, System.EventArgs e)
        {
            if (objZalvovexGridBaseClassCapitulos.getDobleClickEnCelda())
            {
                setCapitulo();
                setCentroCosto();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                objZalvovexLabelEstadoProceso.Visible = true;
                // Refresh repaints the label at once, since the following work runs on the UI
                // thread before the next paint.
                objZalvovexLabelEstadoProceso.Refresh();

                // A null ParentBand means the active row is in the top, chapter band.
                if (objZalvovexWinGridCapitulos.ActiveRow.Band.ParentBand == null)
                {
                    // Drops any existing FormDescompuestos reference before a new instance is
                    // created.
                    Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia("FormDescompuestos");
                    // Order sent: work, chapter, then parameters 1 to 9.
                    ArrayList objArrayListParametros = new ArrayList();
                    objArrayListParametros.Add(objArrayListParametrosFinal[0]);
                    objArrayListParametros.Add(GetCapitulo());
                    objArrayListParametros.Add(objArrayListParametrosFinal[1]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[2]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[3]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[4]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[5]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[6]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[7]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[8]);
                    objArrayListParametros.Add(objArrayListParametrosFinal[9]);

                    FormDescompuestos objFormDescompuestos = new FormDescompuestos();
                    objFormDescompuestos.Mensaje(this.Name, objArrayListParametros);
                    // Shown first, then attached to this form's MDI parent.
                    objFormDescompuestos.Show();
                    objFormDescompuestos.MdiParent = MdiParent;
                }
                else
                {
                    // Only these four cost-centre texts open a report; any other child row does
                    // nothing beyond the wait-state toggle.
                    if ((objZalvovexWinGridCapitulos.ActiveRow.Cells["CentroCosto"].Text.Equals("Mano de Obra")) || (objZalvovexWinGridCapitulos.ActiveRow.Cells["CentroCosto"].Text.Equals("Maquinaria")) ||
                        (objZalvovexWinGridCapitulos.ActiveRow.Cells["CentroCosto"].Text.Equals("Materiales")) || (objZalvovexWinGridCapitulos.ActiveRow.Cells["CentroCosto"].Text.Equals("Subcontratas")))
                    {
                        // Twelve entries: caption, form name, work, chapter, an empty string,
                        // parameters 5 to 8, cost centre, parameter 9, then parameter 2.
                        ArrayList objArrayListParametros = new ArrayList();
                        objArrayListParametros.Add(GetInformacionCabecera());
                        objArrayListParametros.Add(GetNombreForm());
                        objArrayListParametros.Add(objArrayListParametrosFinal[0]);
                        objArrayListParametros.Add(GetCapitulo());
                        objArrayListParametros.Add("");
                        objArrayListParametros.Add(objArrayListParametrosFinal[5]);
                        objArrayListParametros.Add(objArrayListParametrosFinal[6]);
                        objArrayListParametros.Add(objArrayListParametrosFinal[7]);
                        objArrayListParametros.Add(objArrayListParametrosFinal[8]);
                        objArrayListParametros.Add(GetCentroCosto());   //Centro de costo
                        objArrayListParametros.Add(objArrayListParametrosFinal[9]);
                        objArrayListParametros.Add(objArrayListParametrosFinal[2]);

                        // All three calls go to the instance returned by getFormSeleccionInforme,
                        // and ShowDialog blocks until that dialog closes.
                        Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().Mensaje(this.Name, objArrayListParametros);
                        Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().ShowDialog();
                        Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().Activate();
                    }
                }
                // Restores the cursor and hides the status label after either branch.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                objZalvovexLabelEstadoProceso.Visible = false;
                objZalvovexLabelEstadoProceso.Refresh();
            }
        }

        /// <summary>
        /// Gradients run from white to the colour of the matching legend swatch, so headers and
        /// legend agree.
        /// </summary>
        private void CrearApariencias()
        {
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = Color.FromArgb(201, 251, 83);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;

            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = Color.FromArgb(67, 245, 192);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
        }

        /// <summary>
        /// Tools are looked up by key in the manager's shared collection, so captions apply to
        /// every instance of each tool.
        /// </summary>
        private void TraducirTexto()
        {
            objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption = Regionalizar.traducirTexto("Exportar Excel");
            objultraToolbarsManager.Tools["Nivel1"].SharedProps.Caption = Regionalizar.traducirTexto("Exportar Nivel 1");
            objultraToolbarsManager.Tools["Nivel2"].SharedProps.Caption = Regionalizar.traducirTexto("Exportar Nivel 2");
            objZalvovexLabelEstadoProceso.Text = Regionalizar.traducirTexto("Cargando Información .....");
            objZalvovexWinGridCapitulos.Text = Regionalizar.traducirTexto("CAPITULOS");
            objZalvovexLabelPeriodo.Text = Regionalizar.traducirTexto("Periodo");
            objZalvovexLabelOrigen.Text = Regionalizar.traducirTexto("Origen");
        }
        #endregion
        /// <summary>
        /// Adds a ScreenId built from "12" and the form id to the caption through string
        /// concatenation.
        /// </summary>
        public void setScreenId()
        {
            ScreenId MyScreenId = new ScreenId("12", "1200156");
            this.Text += MyScreenId;
        }
    }
}
