/*
 * Shows a read-only, two-level grid that compares planned cost, real cost, sale value and
 * deviation for the breakdown items of one work and chapter, each for a period and from origin.
 * The caller must pass an eleven-item parameter list to Mensaje before the form loads, because
 * Load reads that list to run the query, set the Empresa toolbar field and build the window title.
 * Load fills objDataSetDesc and then builds the grid over it, colouring the headers and possibly
 * the last row. Double-clicking a qualifying second-level row passes a twelve-item list on to the
 * report selection form. The toolbar exports the same dataset to Excel at three levels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Shared;
using ZalvovexInterfaces = Zalvovex.Interfaces;
using ZalvovexComun = ORATHOR.Comunicacion;
using ZalvovexSQL = VelvoRia.SQLOrathor;
using ZalvovexSeguridad= VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloPresupuestosObra
{
    /// <summary>
    /// Implements IScreenId so the shared screen code can identify this window. The literal
    /// "1200157" serves as the translation key, the grid form id, the permission code and the
    /// prefix of the grid tag.
    /// </summary>
    public class FormDescompuestos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region "Atributos"
        /// <summary>
        /// Holds the query result. InicializarGridDesc binds the grid to this field by ref, and
        /// every toolbar export reads it, so it must be replaced before InicializarGridDesc runs.
        /// </summary>
        DataSet objDataSetDesc = new DataSet();
        /// <summary>
        /// Scratch DataSet used only by the "Nivel1" export. It is emptied after each export, so it
        /// holds no table between clicks.
        /// </summary>
        DataSet objDataSetNivel = new DataSet();
        /// <summary>
        /// Created once in the constructor with only the grid and the connection.
        /// InicializarGridDesc then replaces it with an instance bound to objDataSetDesc, and every
        /// later grid call uses that second instance.
        /// </summary>
        ZalvovexInterfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassDesc;
        /// <summary>
        /// Set by Mensaje and read by Load and the double-click handler. From the code, 0 is the
        /// work, 1 the chapter, 2 an integer, 3 the year shown in the title, 4 and 5 are dates for
        /// the query, 6 and 7 are the period bounds in the title, and 10 is an Appearance.
        /// </summary>
        ArrayList objArrayListParametrosFinal;
        /// <summary>
        /// Period header appearance. CrearApariencias fills it before CambiarColorCabecerasGrid
        /// applies it.
        /// </summary>
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        /// <summary>
        /// Origin header appearance, filled and applied in the same order as appearance1.
        /// </summary>
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDescompuestos;
        private WelriTor.ZalvovexLabel objZalvovexLabelOrigen;
        private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorOrigen;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorPeriodo;
        private IContainer components;
        private WelriTor.ZalvovexLabel objZalvovexLabelEstadoProceso;
        /// <summary>
        /// Filled in InicializarGridDesc with the current user's roles. It is only read there, to
        /// pick the grid's IdRol.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore. Code that needs it should go through GetCore rather than read
        /// the field.
        /// </summary>
        private VelvoRia.Core.ICore objCore;
        #endregion

        #region "Constructor"
        /// <summary>
        /// Runs the designer setup first so the controls exist, then translates them and appends
        /// the screen id to Text. Data is not loaded here, because the parameters from Mensaje only
        /// become available after construction.
        /// </summary>
        public FormDescompuestos()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();

            // Walks every control of the form and translates its texts for the user's language
            // under screen code "1200157". It must run after InitializeComponent, or the controls
            // would not exist yet.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,
                "1200157", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            //Asigna el Identificador de la Ventana
            setScreenId();

            //Inicializa la grid para el area objZalvovexGridBaseClassDesc
            objZalvovexGridBaseClassDesc = new ZalvovexInterfaces.ZalvovexGridBaseClass(
                    ref objZalvovexWinGridDescompuestos,
                    ZalvovexComun.BBDDOrathor.GetConexionPrincipal());
        }
        #endregion

        #region "Métodos sobreescritos"
        /// <summary>
        /// Disposes the designer container, which owns the toolbars manager, when called from
        /// Dispose(). On a finalizer call (disposing false) only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region "Propiedades del Formulario"
        /// <summary>
        /// Builds the toolbar, the grid, the legend labels and the hidden status label. It also
        /// wires Load, Closed, the grid's DoubleClick and the manager's ToolClick. The tool keys
        /// "ExportarExcel", "Nivel1" and "Nivel2" are the strings ToolClick compares. "Empresa" is
        /// the disabled text box that Load fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool objPopMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool objTextBoxToolEmpresa = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool objPopMenuTool;
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonTool;
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonTool1;
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonTool2;
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonTool3;
            Infragistics.Win.UltraWinToolbars.TextBoxTool objTextBoxToolEmpresa1;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objZalvovexWinGridDescompuestos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabelOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEstadoProceso = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDescompuestos)).BeginInit();
            this.SuspendLayout();
            // 
            // objultraToolbarsManager
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.objultraToolbarsManager.Appearance = appearance7;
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
            objTextBoxToolEmpresa.InstanceProps.Width = 513;
            objUltraToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objPopMenuTool1,
            objTextBoxToolEmpresa});
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objUltraToolbar});
            objPopMenuTool = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportarExcel");
            objButtonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel1");
            objButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel2");
            objPopMenuTool.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            objPopMenuTool.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
            objPopMenuTool.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            objPopMenuTool.SharedProps.Caption = "Exportar Excel";
            objPopMenuTool.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            objPopMenuTool.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
            objPopMenuTool.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objButtonTool,
            objButtonTool1});
            objButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel1");
            objButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel2");
            objButtonTool2.SharedProps.Caption = "Exportar Nivel 1";
            objButtonTool2.SharedProps.ToolTipText = "Exportar Primer Nivel De Informacion";
            objButtonTool3.SharedProps.Caption = "Exportar Nivel 2";
            objButtonTool3.SharedProps.ToolTipText = "Exportar Segundo Nivel De Informacion";
            objTextBoxToolEmpresa1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            objTextBoxToolEmpresa1.SharedProps.Caption = "Empresa";
            objTextBoxToolEmpresa1.SharedProps.Enabled = false;
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objPopMenuTool,
            objButtonTool2,
            objButtonTool3,
            objTextBoxToolEmpresa1});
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
            // objZalvovexWinGridDescompuestos
            // 
            this.objZalvovexWinGridDescompuestos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDescompuestos.Clave = false;
            this.objZalvovexWinGridDescompuestos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDescompuestos.Location = new System.Drawing.Point(16, 40);
            this.objZalvovexWinGridDescompuestos.ModificableDiseño = true;
            this.objZalvovexWinGridDescompuestos.ModificableHabilitado = true;
            this.objZalvovexWinGridDescompuestos.ModificableVisible = false;
            this.objZalvovexWinGridDescompuestos.Name = "objZalvovexWinGridDescompuestos";
            this.objZalvovexWinGridDescompuestos.Size = new System.Drawing.Size(950, 542);
            this.objZalvovexWinGridDescompuestos.SoloLectura = false;
            this.objZalvovexWinGridDescompuestos.TabIndex = 1;
            this.objZalvovexWinGridDescompuestos.Text = "DESCOMPUESTOS";
            this.objZalvovexWinGridDescompuestos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridDescompuestos.DoubleClick += new System.EventHandler(this.objZalvovexWinGridDescompuestos_DoubleClick);
            // 
            // objZalvovexLabelOrigen
            // 
            this.objZalvovexLabelOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance8.TextHAlignAsString = "Left";
            this.objZalvovexLabelOrigen.Appearance = appearance8;
            this.objZalvovexLabelOrigen.Clave = false;
            this.objZalvovexLabelOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelOrigen.Location = new System.Drawing.Point(495, 590);
            this.objZalvovexLabelOrigen.ModificableDiseño = true;
            this.objZalvovexLabelOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelOrigen.ModificableVisible = true;
            this.objZalvovexLabelOrigen.Name = "objZalvovexLabelOrigen";
            this.objZalvovexLabelOrigen.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelOrigen.SoloLectura = false;
            this.objZalvovexLabelOrigen.TabIndex = 49;
            this.objZalvovexLabelOrigen.Text = "Origen";
            this.objZalvovexLabelOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexLabelPeriodo.Appearance = appearance9;
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(391, 590);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 48;
            this.objZalvovexLabelPeriodo.Text = "Periodo";
            this.objZalvovexLabelPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorOrigen
            // 
            this.objZalvovexLabelColorOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(245)))), ((int)(((byte)(192)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.objZalvovexLabelColorOrigen.Appearance = appearance3;
            this.objZalvovexLabelColorOrigen.Clave = false;
            this.objZalvovexLabelColorOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorOrigen.Location = new System.Drawing.Point(463, 590);
            this.objZalvovexLabelColorOrigen.ModificableDiseño = true;
            this.objZalvovexLabelColorOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelColorOrigen.ModificableVisible = true;
            this.objZalvovexLabelColorOrigen.Name = "objZalvovexLabelColorOrigen";
            this.objZalvovexLabelColorOrigen.Size = new System.Drawing.Size(32, 12);
            this.objZalvovexLabelColorOrigen.SoloLectura = false;
            this.objZalvovexLabelColorOrigen.TabIndex = 46;
            this.objZalvovexLabelColorOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorPeriodo
            // 
            this.objZalvovexLabelColorPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(251)))), ((int)(((byte)(83)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.objZalvovexLabelColorPeriodo.Appearance = appearance4;
            this.objZalvovexLabelColorPeriodo.Clave = false;
            this.objZalvovexLabelColorPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorPeriodo.Location = new System.Drawing.Point(359, 590);
            this.objZalvovexLabelColorPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelColorPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelColorPeriodo.ModificableVisible = true;
            this.objZalvovexLabelColorPeriodo.Name = "objZalvovexLabelColorPeriodo";
            this.objZalvovexLabelColorPeriodo.Size = new System.Drawing.Size(32, 12);
            this.objZalvovexLabelColorPeriodo.SoloLectura = false;
            this.objZalvovexLabelColorPeriodo.TabIndex = 45;
            this.objZalvovexLabelColorPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelEstadoProceso
            // 
            this.objZalvovexLabelEstadoProceso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance5.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.Appearance = appearance5;
            this.objZalvovexLabelEstadoProceso.Clave = false;
            this.objZalvovexLabelEstadoProceso.ColorDeFondo = System.Drawing.Color.Empty;
            appearance6.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance6;
            this.objZalvovexLabelEstadoProceso.Location = new System.Drawing.Point(48, 590);
            this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
            this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
            this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
            this.objZalvovexLabelEstadoProceso.Size = new System.Drawing.Size(136, 16);
            this.objZalvovexLabelEstadoProceso.SoloLectura = false;
            this.objZalvovexLabelEstadoProceso.TabIndex = 54;
            this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
            this.objZalvovexLabelEstadoProceso.Visible = false;
            // 
            // FormDescompuestos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(982, 616);
            this.Controls.Add(this.objZalvovexLabelEstadoProceso);
            this.Controls.Add(this.objZalvovexLabelOrigen);
            this.Controls.Add(this.objZalvovexLabelPeriodo);
            this.Controls.Add(this.objZalvovexLabelColorOrigen);
            this.Controls.Add(this.objZalvovexLabelColorPeriodo);
            this.Controls.Add(this.objZalvovexWinGridDescompuestos);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "FormDescompuestos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Closed += new System.EventHandler(this.FormDescompuestos_Closed);
            this.Load += new System.EventHandler(this.FormDescompuestos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDescompuestos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region "Acciones de los Gestores"
        /// <summary>
        /// Rebuilds the grid helper over objDataSetDesc, defines columns for band 0 (last argument
        /// 0) and band 1 (last argument 1), and makes the grid read-only. It then sets the money
        /// format, the ids and the user's role, and finally refreshes. Load must fill
        /// objDataSetDesc first, because the helper receives that field by ref.
        /// </summary>
        private void InicializarGridDesc()
        {
            objZalvovexGridBaseClassDesc = new ZalvovexInterfaces.ZalvovexGridBaseClass(
                ref objZalvovexWinGridDescompuestos, ref objDataSetDesc, false,
                ZalvovexComun.BBDDOrathor.GetConexionPrincipal(),
                new string[] { "Descompuestos" });

            //Creación de las columnas para el área 1
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("Obra",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Obra"),
                55, 20, 200, 5, false, true,
                true, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("Capitulo",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Capitulo"),
                90, 50, 200, 5, false, true,
                true, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("Descompuesto",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descompuesto"),
                100, 50, 200, 5, false, true,
                true, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("Descripcion",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descripcion"),
                200, 50, 500, 5, false, true,
                true, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoDesde",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"),
                80, 50, 200, 5, false, true,
                true, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoHasta",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"),
                80, 50, 200, 5, false, true,
                true, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoCostePrevisto",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Previsto"),
                140, 50, 200, 5, false, true,
                true, "Derecha", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoCosteReal",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Real"),
                140, 50, 200, 5, false, true,
                true, "Derecha", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoValorVenta",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Valor Venta"),
                140, 70, 400, 22, false, true,
                true, "Derecha", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoDesviacion",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviación"),
                140, 50, 200, 5, false, true,
                true, "Derecha", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenDesde",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"),
                80, 50, 200, 5, false, true,
                false, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenHasta",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"),
                80, 50, 200, 5, false, true,
                true, "Izquierda", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenCostePrevisto",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Previsto"),
                140, 50, 200, 5, false, true,
                true, "Derecha", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenCosteReal",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Real"),
                140, 50, 200, 5, false, true,
                true, "Derecha", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenValorVenta",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Valor Venta"),
                140, 70, 400, 22, false, true,
                true, "Derecha", 0);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenDesviacion",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviación"),
                140, 50, 200, 5, false, true,
                true, "Derecha", 0);

            //Creación de las columnas para el área 2
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("Obra",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Obra"),
                55, 20, 200, 5, false, true,
                true, "Izquierda", 1);
            // The band 1 column set drops Descripcion and PeriodoValorVenta/OrigenValorVenta and
            // adds CentroCosto. The double-click handler reads CentroCosto, and it is only defined
            // for this band.
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("Capitulo",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Capitulo"),
                90, 50, 200, 5, false, true,
                true, "Izquierda", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("Descompuesto",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("descompuesto"),
                100, 50, 200, 5, false, true,
                true, "Izquierda", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("CentroCosto",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Costo"),
                200, 50, 500, 5, false, true,
                true, "Izquierda", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoDesde",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"),
                80, 50, 200, 10, false, true,
                true, "Izquierda", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoHasta",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"),
                80, 50, 200, 10, false, true,
                true, "Izquierda", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoCostePrevisto",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("CostoPrevisto"),
                140, 50, 200, 22, false, true,
                true, "Derecha", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoCosteReal",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("CostoReal"),
                140, 50, 200, 22, false, true,
                true, "Derecha", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("PeriodoDesviacion",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviacion"),
                140, 50, 200, 22, false, true,
                true, "Derecha", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenDesde",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desde"),
                80, 50, 200, 10, false, true,
                false, "Izquierda", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenHasta",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Hasta"),
                80, 50, 200, 10, false, true,
                true, "Izquierda", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenCostePrevisto",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Previsto"),
                140, 50, 200, 22, false, true,
                true, "Derecha", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenCosteReal",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Coste Real"),
                140, 50, 200, 22, false, true,
                true, "Derecha", 1);
            objZalvovexGridBaseClassDesc.InsertarColumnaGrid("OrigenDesviacion",
                Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Desviación"),
                140, 50, 200, 22, false, true,
                true, "Derecha", 1);

            //Determinar que la grid es sólo de lectura
            objZalvovexGridBaseClassDesc.setGridSoloLectura(true);

            //Formateos del grid
            objZalvovexGridBaseClassDesc.setMoneda("PeriodoCostePrevisto");
            objZalvovexGridBaseClassDesc.setMoneda("PeriodoCosteReal");
            objZalvovexGridBaseClassDesc.setMoneda("PeriodoValorVenta");
            objZalvovexGridBaseClassDesc.setMoneda("PeriodoDesviacion");
            objZalvovexGridBaseClassDesc.setMoneda("OrigenCostePrevisto");
            objZalvovexGridBaseClassDesc.setMoneda("OrigenCosteReal");
            objZalvovexGridBaseClassDesc.setMoneda("OrigenValorVenta");
            objZalvovexGridBaseClassDesc.setMoneda("OrigenDesviacion");

            objZalvovexGridBaseClassDesc.setMoneda("PeriodoCostePrevisto");
            objZalvovexGridBaseClassDesc.setMoneda("PeriodoCosteReal");
            objZalvovexGridBaseClassDesc.setMoneda("PeriodoDesviacion");

            objZalvovexGridBaseClassDesc.setMoneda("OrigenCostePrevisto");
            objZalvovexGridBaseClassDesc.setMoneda("OrigenCosteReal");
            objZalvovexGridBaseClassDesc.setMoneda("OrigenDesviacion");

            //Asignando el identificador del grid
            objZalvovexGridBaseClassDesc.IdFormulario = "1200157";
            // The grid id is read back from the Tag, so changing the tag also changes the id the
            // helper receives.
            objZalvovexWinGridDescompuestos.Tag = "1200157-1";
            objZalvovexGridBaseClassDesc.IdGrid = objZalvovexWinGridDescompuestos.Tag.ToString();


            //Permisos para el rol del usuario en el grid

            bool rolEncontrado = false;
            // After the loop this holds the last role examined. It is only used when rolEncontrado
            // is true, and then it is the matching role.
            ZalvovexSeguridad.RolOrathor rol = null;

            //Primero cogemos todos los roles de un usuario

            this.roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

            // The loop stops at the first role that has permission for this screen. When no role
            // matches, IdRol keeps whatever value ZalvovexGridBaseClass gives it.
            for (int i = 0; i < roles.getSize() && (!rolEncontrado); i++)
            {

                rol = roles.getAt(i);
                rolEncontrado = rol.tienePermisos("1200157");
            }

            // For roles [A without permission, B with it, C with it], the loop ends at i = 1 and
            // IdRol becomes B.Codigo. With no roles, or none that match, this block is skipped.
            if (rolEncontrado)
            {
                objZalvovexGridBaseClassDesc.IdRol = rol.Codigo;
            }

            //Refresca el contenido de los grids
            objZalvovexGridBaseClassDesc.RefrescarGrid();
        }

        /// <summary>
        /// Creates the core on first use and then keeps returning the same instance for the life of
        /// the form.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (this.objCore == null)
                objCore = VelvoRia.Core.CoreFactory.createCore();

            return this.objCore;
        }

        /// <summary>
        /// Returns the form's Name. The double-click handler sends it as item 1 to the report form,
        /// and the same Name is used on close to release the form's reference.
        /// </summary>
        public String GetNombreForm()
        {
            return this.Name;
        }
        /// <summary>
        /// Tells ModuloInformesObra to release the reference it holds under this form's Name once
        /// the window has closed.
        /// </summary>
        private void FormDescompuestos_Closed(object sender, EventArgs e)
        {
            ZalvovexComun.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }
        /// <summary>
        /// Acts only when the grid helper reports that the double click hit a cell. While it runs,
        /// the wait cursor and the "loading" label are shown, and they are reset after a normal
        /// return.
        /// </summary>
        private void objZalvovexWinGridDescompuestos_DoubleClick(object sender, EventArgs e)
        {
            if (objZalvovexGridBaseClassDesc.getDobleClickEnCelda())
            {
                try
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    objZalvovexLabelEstadoProceso.Visible = true;
                    objZalvovexLabelEstadoProceso.Refresh();

                    // A row with a parent band is a second-level row. First-level rows have no
                    // CentroCosto cell, so they are filtered out before that cell is read.
                    if (objZalvovexWinGridDescompuestos.ActiveRow.Band.ParentBand != null)
                    {
                        // Equals compares exact, case-sensitive text. Only these four displayed
                        // values open the report form, and any other cost-centre text is ignored.
                        if (objZalvovexWinGridDescompuestos.ActiveRow.Cells["CentroCosto"].Text.Equals("Mano de Obra") ||
                            objZalvovexWinGridDescompuestos.ActiveRow.Cells["CentroCosto"].Text.Equals("Maquinaria") ||
                            objZalvovexWinGridDescompuestos.ActiveRow.Cells["CentroCosto"].Text.Equals("Materiales") ||
                            objZalvovexWinGridDescompuestos.ActiveRow.Cells["CentroCosto"].Text.Equals("Subcontratas"))
                        {
                            // Builds the report form's list by remapping this form's list. For
                            // example, header text and form name go to 0 and 1, work and chapter
                            // (0, 1) go to 2 and 3, the active breakdown item goes to 4, and items
                            // 6 to 9 shift to 5 to 8. The clicked cost centre goes to 9, the
                            // Appearance (10) stays at 10, and the year (3) goes to 11.
                            ArrayList objArrayListParametros = new ArrayList();
                            objArrayListParametros.Add(GetInformacionCabecera());//0
                            objArrayListParametros.Add(GetNombreForm());//1
                            objArrayListParametros.Add(objArrayListParametrosFinal[0]);//2
                            objArrayListParametros.Add(objArrayListParametrosFinal[1]);//3
                            objArrayListParametros.Add(GetDescompuesto());//4
                            objArrayListParametros.Add(objArrayListParametrosFinal[6]);//5
                            objArrayListParametros.Add(objArrayListParametrosFinal[7]);//6
                            objArrayListParametros.Add(objArrayListParametrosFinal[8]);//7
                            objArrayListParametros.Add(objArrayListParametrosFinal[9]);//8
                            objArrayListParametros.Add(objZalvovexWinGridDescompuestos.ActiveRow.Cells["CentroCosto"].Text);//9
                            objArrayListParametros.Add(objArrayListParametrosFinal[10]);//10
                            objArrayListParametros.Add(objArrayListParametrosFinal[3]);//11
                            // Mensaje has to be called before ShowDialog, which blocks this
                            // handler until the report form is closed. Activate runs only after
                            // that point.
                            ZalvovexComun.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().Mensaje(this.Name, objArrayListParametros);
                            ZalvovexComun.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().ShowDialog(this);
                            ZalvovexComun.ModuloPresupuestosObra.ModuloInformesObra.getFormSeleccionInforme().Activate();
                        }
                    }

                    // Restores the cursor and hides the label after a normal run, including when
                    // the row did not qualify.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    objZalvovexLabelEstadoProceso.Visible = false;
                    objZalvovexLabelEstadoProceso.Refresh();
                }
                catch (Exception ex)
                {
                    // Shows the exception type in a retry/cancel box. The button the user picks is
                    // not read, so both choices just end the handler.
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(
                            Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Tipo: ") + ex.GetType(),
                            Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Error al obtener los datos solicitados"),
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.RetryCancel,
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
        }

        /// <summary>
        /// Returns the Descompuesto text of the active row, or an empty string when no row is
        /// active.
        /// </summary>
        private String GetDescompuesto()
        {
            if (objZalvovexWinGridDescompuestos.ActiveRow != null)
            {
                return Convert.ToString(objZalvovexWinGridDescompuestos.ActiveRow.Cells["Descompuesto"].Text);
            }
            return "";
        }

        /// <summary>
        /// Returns the CentroCosto text of the active row, or an empty string when no row is
        /// active.
        /// </summary>
        private String GetCentroCosto()
        {
            if (objZalvovexWinGridDescompuestos.ActiveRow != null)
            {
                return Convert.ToString(objZalvovexWinGridDescompuestos.ActiveRow.Cells["CentroCosto"].Text);
            }
            return "";
        }

        /// <summary>
        /// Returns the window title that Load builds, so the report form receives the work,
        /// chapter, year and period header as shown.
        /// </summary>
        private String GetInformacionCabecera()
        {
            return this.Text;
        }
        /// <summary>
        /// Order matters here. Translation and the Empresa field come first, then the query
        /// replaces objDataSetDesc and the grid is built over it. Colours are applied after the
        /// grid has rows, and the title is rebuilt last from the parameter list.
        /// </summary>
        private void FormDescompuestos_Load(object sender, EventArgs e)
        {
            //Traducción del formulario
            TraducirTexto();
            // The Empresa tool is looked up through the toolbar instance, cast to TextBoxTool, and
            // given the company description for the user's company.
            TextBoxTool objEmpresa = (TextBoxTool)objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["Empresa"];
            objEmpresa.Text = ZalvovexSQL.Tablas.Empresa.Descripcion(BrariTor.DatosUserGeneral.Empresa, ZalvovexComun.BBDDOrathor.GetConexionPrincipal());
            // Item 10 of the parameter list must be an AppearanceBase, or this cast throws. That
            // same object is also passed on unchanged by the double-click handler.
            objEmpresa.EditAppearance = (Infragistics.Win.AppearanceBase)objArrayListParametrosFinal[10];
            // Clear empties the DataSet currently held. The next statement then replaces the field
            // with the one the query returns.
            objDataSetDesc.Clear();
            this.Text = "";

            // Passes items 0 to 5 of the parameter list, converted to string, string, int, string,
            // DateTime and DateTime. A value that cannot be converted throws before any grid is
            // built.
            objDataSetDesc = ZalvovexSQL.ServiciosDeConsulta.AnalisisCostos.AnalisisCostosGen.dsDesviacionDescompuestos(
                                Convert.ToString(objArrayListParametrosFinal[0]),
                                Convert.ToString(objArrayListParametrosFinal[1]),
                                Convert.ToInt32(objArrayListParametrosFinal[2]),
                                Convert.ToString(objArrayListParametrosFinal[3]),
                                Convert.ToDateTime(objArrayListParametrosFinal[4]),
                                Convert.ToDateTime(objArrayListParametrosFinal[5]),
                                ZalvovexComun.BBDDOrathor.GetConexionPrincipal());

            // Must follow the query, because the helper binds to the DataSet that is in
            // objDataSetDesc at this moment.
            InicializarGridDesc();

            // The appearances are filled before the headers get them, and the last row is coloured
            // after the grid has been refreshed, when its rows exist.
            CrearApariencias();
            CambiarColorCabecerasGrid();
            ColorearUltimaFila();

            //Presentación del título
            this.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Obra:") + " " + objArrayListParametrosFinal[0].ToString();
            this.Text += "       " + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Capitulo:") + " " + objArrayListParametrosFinal[1].ToString();
            // The year is shown only when item 3 is not empty. For work "A1" and chapter "03" with
            // no year, the title reads "Obra: A1       Capitulo: 03       Periodo Desde: …", with
            // the year segment skipped.
            if (objArrayListParametrosFinal[3].ToString() != "")
            {
                this.Text += "       " + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Ejercicio:") + " " + objArrayListParametrosFinal[3].ToString();
            }
            this.Text += "       " + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Periodo Desde:") + " " + objArrayListParametrosFinal[6].ToString() + "       " +
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Periodo Hasta:") + " " + objArrayListParametrosFinal[7].ToString();
        }

        /// <summary>
        /// Period headers get appearance1 and origin headers get appearance2 in both bands. Band 1
        /// has no ValorVenta headers to colour, matching its column set.
        /// </summary>
        private void CambiarColorCabecerasGrid()
        {
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoDesde", 0, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoHasta", 0, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoCostePrevisto", 0, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoCosteReal", 0, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoValorVenta", 0, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoDesviacion", 0, appearance1);

            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenDesde", 0, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenHasta", 0, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenCostePrevisto", 0, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenCosteReal", 0, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenValorVenta", 0, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenDesviacion", 0, appearance2);

            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoDesde", 1, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoHasta", 1, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoCostePrevisto", 1, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoCosteReal", 1, appearance1);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("PeriodoDesviacion", 1, appearance1);

            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenDesde", 1, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenHasta", 1, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenCostePrevisto", 1, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenCosteReal", 1, appearance2);
            objZalvovexGridBaseClassDesc.setAparienciaCabeceraColumna("OrigenDesviacion", 1, appearance2);
        }
        /// <summary>
        /// Checks only the last top-level row. For example, with 5 rows it reads Rows[4]. If that
        /// row's Descompuesto text is exactly "Sin Descompuesto", it and every row of its first
        /// child band get the same fore colour. An empty grid is left as it is.
        /// </summary>
        private void ColorearUltimaFila()
        {
            int numeroFilas = objZalvovexWinGridDescompuestos.Rows.Count;
            if (numeroFilas > 0)
            {
                //Para el primer nivel
                if (Convert.ToString(objZalvovexWinGridDescompuestos.Rows[numeroFilas - 1].Cells["Descompuesto"].Text) == "Sin Descompuesto")
                {
                    // The child rows are recoloured here to match their parent, so that the whole
                    // "Sin Descompuesto" group reads as one block.
                    objZalvovexWinGridDescompuestos.Rows[numeroFilas - 1].Appearance.ForeColor = Color.FromArgb(198, 102, 190);
                    //Para el segundo nivel
                    foreach (UltraGridRow row2 in objZalvovexWinGridDescompuestos.Rows[numeroFilas - 1].ChildBands[0].Rows)
                    {
                        row2.Appearance.ForeColor = Color.FromArgb(198, 102, 190);
                    }
                }
            }
        }
        #endregion

        #region "Beginning of Menu Event Handlers"
        /// <summary>
        /// Copies items 0 to 10 into a new list, so the caller's list must hold at least eleven
        /// items. The individual objects are shared, but adding or removing items in the caller's
        /// list later does not affect this form. It must run before Load.
        /// </summary>
        public void Mensaje(String sNombreForm, ArrayList objArrayListParametros)
        {
            objArrayListParametrosFinal = new ArrayList();
            objArrayListParametrosFinal.Add(objArrayListParametros[0]);//0
            objArrayListParametrosFinal.Add(objArrayListParametros[1]);//1
            objArrayListParametrosFinal.Add(objArrayListParametros[2]);//2
            objArrayListParametrosFinal.Add(objArrayListParametros[3]);//3
            objArrayListParametrosFinal.Add(objArrayListParametros[4]);//4
            objArrayListParametrosFinal.Add(objArrayListParametros[5]);//5
            objArrayListParametrosFinal.Add(objArrayListParametros[6]);//6
            objArrayListParametrosFinal.Add(objArrayListParametros[7]);//7
            objArrayListParametrosFinal.Add(objArrayListParametros[8]);//8
            objArrayListParametrosFinal.Add(objArrayListParametros[9]);//9
            objArrayListParametrosFinal.Add(objArrayListParametros[10]);//10
        }
        /// <summary>
        /// Does nothing when no table has been loaded. Otherwise it builds a hidden grid on the
        /// form, exports by tool key, and then disposes and removes that grid.
        /// </summary>
        private void objultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (objDataSetDesc.Tables.Count != 0)
            {
                // The temporary grid is added to Controls while hidden, so the export does not
                // change the visible grid.
                WelriTor.ZalvovexWinGrid objZalvovexWinGridExportar = new WelriTor.ZalvovexWinGrid();
                this.Controls.Add(objZalvovexWinGridExportar);
                objZalvovexWinGridExportar.Visible = false;
                if (e.Tool.Key == "ExportarExcel")
                {
                    objZalvovexWinGridExportar.ExportarGrid(objDataSetDesc, 0);
                }
                else if (e.Tool.Key == "Nivel1")
                {
                    // A DataTable can belong to only one DataSet, so a copy of the first-level
                    // table is added instead of the table itself.
                    objDataSetNivel.Tables.Add(objDataSetDesc.Tables[0].Copy());
                    objZalvovexWinGridExportar.ExportarGrid(objDataSetNivel, 1);
                    // Removing the table after each export lets the next "Nivel1" click add a
                    // table with the same name again without a conflict.
                    objDataSetNivel.Tables.Clear();
                }
                else if (e.Tool.Key == "Nivel2")
                {
                    objZalvovexWinGridExportar.ExportarGrid(objDataSetDesc, 2);
                }
                // Detaches the data, then disposes the temporary grid and removes it from the
                // form, so repeated exports do not leave controls behind.
                objZalvovexWinGridExportar.DataSource = null;
                objZalvovexWinGridExportar.Dispose();
                this.Controls.Remove(objZalvovexWinGridExportar);
            }
        }

        #endregion "End of Menu Event Handlers"

        #region "Funciones y Procedimientos programados por nosotros"

        /// <summary>
        /// The two gradient end colours match the legend labels at the bottom of the form. Period
        /// uses 201,251,83, the same as objZalvovexLabelColorPeriodo. Origin uses 67,245,192, the
        /// same as objZalvovexLabelColorOrigen. Keep them in step when changing either.
        /// </summary>
        private void CrearApariencias()
        {
            appearance1.BackColor = Color.White;
            appearance1.BackColor2 = Color.FromArgb(201, 251, 83);//Color para el periodo
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;

            appearance2.BackColor = Color.White;
            appearance2.BackColor2 = Color.FromArgb(67, 245, 192);//Color para el origen
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        }

        /// <summary>
        /// Translates the captions that the screen-wide translation does not cover, using the same
        /// keys as their designer texts. The tools are looked up by the keys ToolClick uses.
        /// </summary>
        private void TraducirTexto()
        {
            this.objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Excel");
            this.objultraToolbarsManager.Tools["Nivel1"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Nivel 1");
            this.objultraToolbarsManager.Tools["Nivel2"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Nivel 2");
            this.objZalvovexLabelEstadoProceso.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cargando Información .....");
            this.objZalvovexWinGridDescompuestos.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("DESCOMPUESTOS");
            this.objZalvovexLabelPeriodo.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Periodo");
            this.objZalvovexLabelOrigen.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Origen");
        }

        #endregion

        #region "Screen ID"
        /// <summary>
        /// Appends the screen id to Text when the constructor runs. Load later sets Text to an
        /// empty string and rebuilds the title, so the appended id does not remain after loading.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new
                    VelvoRia.WinForms.Util.ScreenId("12", "1200157");
            this.Text += screenId;
        }
        #endregion 
    }
}
