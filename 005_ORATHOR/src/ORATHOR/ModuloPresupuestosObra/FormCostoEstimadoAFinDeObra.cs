/*
 * Builds a window where the user picks a company, filters works by state, moves works from an
 * available list to a selected list, and then loads an estimated end-of-work cost breakdown into a
 * two-band read-only grid. Each list entry is a string made of the code padded to five characters,
 * " - " and the description. CargarCodigosObras recovers the code from the first five characters,
 * so the loaders and that method must keep the same format. Pressing Actualizar builds a
 * one-column table of codes, asks CostoEstimadoAFinDeObra.dsCostoObras for a data set and rebuilds
 * the grid wrapper over it; only after that is Configurar enabled, and it opens a modal dialog for
 * the active row's work. Changing the company clears both lists, the state combo and the grid,
 * while two error providers flag a missing company or an empty selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.CostoEstimadoAFinDeObras;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR;
using ORATHOR.Comunicacion;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using System.Drawing;
using GarlaVan;
using IxraRex;
using ORATHOR.Comunicacion.ModuloPresupuestosObra;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core;

namespace ORATHOR.ModuloPresupuestosObra
{
    /// <summary>
    /// Implements IScreenId through setScreenId; the identifier string used there is also used for
    /// translation, the grid's form id, its tag and the role permission check.
    /// </summary>
    public class FormCostoEstimadoAFinDeObra : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Holds the cost data set returned by dsCostoObras; ConfirmarInformacion clears and
        /// replaces it on each refresh, and the new grid wrapper receives it by reference.
        /// </summary>
        private DataSet objDataSetObras = new DataSet();
        /// <summary>
        /// Single-column table whose ObrCod column is added in the Load handler; CargarCodigosObras
        /// refills it from the selected list before it is passed to the cost query.
        /// </summary>
        private DataTable objDataTableCodigosObras = new DataTable("CodigosObras");
        private System.Windows.Forms.Panel FormCostoEstimado_Fill_Panel;
        private System.Windows.Forms.GroupBox groupBox2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridObras;
        private System.Windows.Forms.GroupBox groupBox1;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorObras;
        private WelriTor.ZalvovexLabel objZalvovexLabelEstadoObras;
        private WelriTor.ZalvovexListBox objListViewObrasDestino;
        private WelriTor.ZalvovexListBox objListViewObrasOrigen;
        private WelriTor.ZalvovexButton objZalvovexButtonQuitar;
        private WelriTor.ZalvovexButton objZalvovexButtonAñadirTodas;
        private WelriTor.ZalvovexButton objZalvovexButtonQuitarTodas;
        private WelriTor.ZalvovexButton objZalvovexButtonAñadir;
        private Infragistics.Win.UltraWinToolbars.ComboBoxTool objComboBoxToolEmpresa;
        /// <summary>
        /// Carries the empty-selection message, shown beside the works state combo.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderComboObras;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Carries the missing-company message, shown beside the state label.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderComboBox;
        /// <summary>
        /// Lookup table read by getColor(string), which matches on its Descripcion column and reads
        /// its Red, Green and Blue columns.
        /// </summary>
        private DataTable objDataTableInfoEmpresas = new DataTable();
        /// <summary>
        /// CrearApariencias gives appearance1 to appearance4 their colours;
        /// CambiarColorCabecerasGrid uses 1 and 2 for band 0 headers and
        /// CambiarColorObrasCerradasPendientes uses 3 for whole rows.
        /// </summary>
        private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private ToolTip toolTip;

        /// <summary>
        /// Created in the constructor with only the grid, then replaced in InicializarGridObra by
        /// one bound to the loaded data set.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassObra;
        /// <summary>
        /// Filled in InicializarGridObra with the current user's roles and used to choose the role
        /// code handed to the grid wrapper.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        // Declaramos el gestor de envios.
        private ICore objCore = null;


        /// <summary>
        /// Order matters: the controls must exist before translation and before the toolbar lookup,
        /// and setScreenId runs after translation, so the identifier is appended to the already
        /// translated title.
        /// </summary>
        public FormCostoEstimadoAFinDeObra()
        {
            InitializeComponent();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200242", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            this.setScreenId();

            // Takes the combo instance placed on the toolbar; the keys "objUltraToolbar" and
            // "ComboBoxEmpresa" must match those given in InitializeComponent, or the lookup
            // fails.
            this.objComboBoxToolEmpresa = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)this.objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["ComboBoxEmpresa"];
            // Only icon placement is set here; the handlers set and clear the messages.
            this.AsignarErrorProvider();

            // Le pasamos el grid para qie el control tome las columnas en las que
            objZalvovexGridBaseClassObra = new ZalvovexGridBaseClass(ref objZalvovexWinGridObras, BBDDOrathor.GetConexionPrincipal());
        }

        #region Dispose del formulario
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases what was created with this.components, which are the toolbars manager, the
            // tool tip and both error providers, and only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Inicialización del formulario
        /// <summary>
        /// The toolbar key "objUltraToolbar", the tool keys "Actualizar", "Configurar" and
        /// "ComboBoxEmpresa", and the three state item texts are all looked up or compared as
        /// literal strings elsewhere in this form, so renaming any of them here needs the same
        /// change there. Configurar starts disabled, and F1, F4 and F5 are the shortcuts of the
        /// three tools.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Actualizar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configurar");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxEmpresa");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Actualizar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Configurar");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxEmpresa");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();

            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
            this.FormCostoEstimado_Fill_Panel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.objZalvovexWinGridObras = new WelriTor.ZalvovexWinGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexComboEditorObras = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelEstadoObras = new WelriTor.ZalvovexLabel();
            this.objListViewObrasDestino = new WelriTor.ZalvovexListBox();
            this.objListViewObrasOrigen = new WelriTor.ZalvovexListBox();
            this.objZalvovexButtonQuitar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadirTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonQuitarTodas = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAñadir = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
            this.FormCostoEstimado_Fill_Panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorObras)).BeginInit();
            this.SuspendLayout();
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 599);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // objultraToolbarsManager
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.objultraToolbarsManager.Appearance = appearance8;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
            this.objultraToolbarsManager.OptionSets.Add(optionSet1);
            this.objultraToolbarsManager.OptionSets.Add(optionSet2);
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            comboBoxTool1.InstanceProps.Width = 450;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            comboBoxTool1});
            ultraToolbar1.Text = "objUltraToolbar";
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool3.SharedProps.Caption = "Actualizar";
            buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool3.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F1;
            buttonTool3.SharedProps.ToolTipText = "Obtener Informacion Obra";
            buttonTool4.SharedProps.Caption = "Configuración";
            buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool4.SharedProps.Enabled = false;
            buttonTool4.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
            buttonTool4.SharedProps.ToolTipText = "Configuraciones de la Obra";
            comboBoxTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            comboBoxTool2.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
            comboBoxTool2.ValueList = valueList1;
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            comboBoxTool2});
            this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            this.objultraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.objultraToolbarsManager_ToolValueChanged);
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(972, 26);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 599);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(972, 26);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom
            // 
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 625);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.Name = "_FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom";
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(972, 0);
            this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // objErrorProviderComboObras
            // 
            this.objErrorProviderComboObras.ContainerControl = this;
            // 
            // objErrorProviderComboBox
            // 
            this.objErrorProviderComboBox.ContainerControl = this;
            // 
            // FormCostoEstimado_Fill_Panel
            // 
            this.FormCostoEstimado_Fill_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.groupBox2);
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.groupBox1);
            this.FormCostoEstimado_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormCostoEstimado_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.FormCostoEstimado_Fill_Panel.Name = "FormCostoEstimado_Fill_Panel";
            this.FormCostoEstimado_Fill_Panel.Size = new System.Drawing.Size(972, 599);
            this.FormCostoEstimado_Fill_Panel.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.objZalvovexWinGridObras);
            this.groupBox2.Location = new System.Drawing.Point(10, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(952, 428);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos Calculados";
            // 
            // objZalvovexWinGridObras
            // 
            this.objZalvovexWinGridObras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridObras.Clave = false;
            this.objZalvovexWinGridObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridObras.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridObras.Location = new System.Drawing.Point(10, 20);
            this.objZalvovexWinGridObras.ModificableDiseño = true;
            this.objZalvovexWinGridObras.ModificableHabilitado = true;
            this.objZalvovexWinGridObras.ModificableVisible = false;
            this.objZalvovexWinGridObras.Name = "objZalvovexWinGridObras";
            this.objZalvovexWinGridObras.ZalvovexVisible = true;
            this.objZalvovexWinGridObras.Size = new System.Drawing.Size(936, 398);
            this.objZalvovexWinGridObras.SoloLectura = false;
            this.objZalvovexWinGridObras.TabIndex = 0;
            this.objZalvovexWinGridObras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridObras.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGridObras_InitializeLayout);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.objZalvovexComboEditorObras);
            this.groupBox1.Controls.Add(this.objZalvovexLabelEstadoObras);
            this.groupBox1.Controls.Add(this.objListViewObrasDestino);
            this.groupBox1.Controls.Add(this.objListViewObrasOrigen);
            this.groupBox1.Controls.Add(this.objZalvovexButtonQuitar);
            this.groupBox1.Controls.Add(this.objZalvovexButtonAñadirTodas);
            this.groupBox1.Controls.Add(this.objZalvovexButtonQuitarTodas);
            this.groupBox1.Controls.Add(this.objZalvovexButtonAñadir);
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(952, 152);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parámetros del Proceso";
            // 
            // objZalvovexComboEditorObras
            // 
            this.objZalvovexComboEditorObras.Clave = false;
            this.objZalvovexComboEditorObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorObras.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "Obras Abiertas";
            valueListItem1.DisplayText = "Obras Abiertas";
            valueListItem2.DataValue = "Obras Activas";
            valueListItem2.DisplayText = "Obras Activas";
            valueListItem3.DataValue = "Obras Cerradas";
            valueListItem3.DisplayText = "Obras Cerradas";
            this.objZalvovexComboEditorObras.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.objZalvovexComboEditorObras.Location = new System.Drawing.Point(92, 26);
            this.objZalvovexComboEditorObras.ModificableDiseño = true;
            this.objZalvovexComboEditorObras.ModificableHabilitado = true;
            this.objZalvovexComboEditorObras.ModificableVisible = false;
            this.objZalvovexComboEditorObras.Name = "objZalvovexComboEditorObras";
            this.objZalvovexComboEditorObras.ZalvovexVisible = true;
            this.objZalvovexComboEditorObras.Size = new System.Drawing.Size(174, 21);
            this.objZalvovexComboEditorObras.SoloLectura = false;
            this.objZalvovexComboEditorObras.TabIndex = 1;
            this.objZalvovexComboEditorObras.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorObras_ValueChanged);
            // 
            // objZalvovexLabelEstadoObras
            // 
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoObras.Appearance = appearance9;
            this.objZalvovexLabelEstadoObras.Clave = false;
            this.objZalvovexLabelEstadoObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEstadoObras.Location = new System.Drawing.Point(22, 31);
            this.objZalvovexLabelEstadoObras.ModificableDiseño = true;
            this.objZalvovexLabelEstadoObras.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoObras.ModificableVisible = true;
            this.objZalvovexLabelEstadoObras.Name = "objZalvovexLabelEstadoObras";
            this.objZalvovexLabelEstadoObras.ZalvovexVisible = true;
            this.objZalvovexLabelEstadoObras.Size = new System.Drawing.Size(75, 16);
            this.objZalvovexLabelEstadoObras.SoloLectura = false;
            this.objZalvovexLabelEstadoObras.TabIndex = 0;
            this.objZalvovexLabelEstadoObras.Text = "Estado Obras";
            // 
            // objListViewObrasDestino
            // 
            this.objListViewObrasDestino.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objListViewObrasDestino.Clave = false;
            this.objListViewObrasDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objListViewObrasDestino.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.objListViewObrasDestino.Location = new System.Drawing.Point(310, 26);
            this.objListViewObrasDestino.ModificableDiseño = true;
            this.objListViewObrasDestino.ModificableHabilitado = true;
            this.objListViewObrasDestino.ModificableVisible = true;
            this.objListViewObrasDestino.Name = "objListViewObrasDestino";
            this.objListViewObrasDestino.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.objListViewObrasDestino.ZalvovexVisible = true;
            this.objListViewObrasDestino.Size = new System.Drawing.Size(240, 119);
            this.objListViewObrasDestino.SoloLectura = false;
            this.objListViewObrasDestino.TabIndex = 7;
            this.objListViewObrasDestino.DoubleClick += new System.EventHandler(this.objListViewObrasDestino_DoubleClick);
            // 
            // objListViewObrasOrigen
            // 
            this.objListViewObrasOrigen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objListViewObrasOrigen.Clave = false;
            this.objListViewObrasOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objListViewObrasOrigen.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.objListViewObrasOrigen.Location = new System.Drawing.Point(22, 52);
            this.objListViewObrasOrigen.ModificableDiseño = true;
            this.objListViewObrasOrigen.ModificableHabilitado = true;
            this.objListViewObrasOrigen.ModificableVisible = true;
            this.objListViewObrasOrigen.Name = "objListViewObrasOrigen";
            this.objListViewObrasOrigen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.objListViewObrasOrigen.ZalvovexVisible = true;
            this.objListViewObrasOrigen.Size = new System.Drawing.Size(244, 93);
            this.objListViewObrasOrigen.SoloLectura = false;
            this.objListViewObrasOrigen.TabIndex = 2;
            this.objListViewObrasOrigen.DoubleClick += new System.EventHandler(this.objListViewObrasOrigen_DoubleClick);
            // 
            // objZalvovexButtonQuitar
            // 
            this.objZalvovexButtonQuitar.Clave = false;
            this.objZalvovexButtonQuitar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitar.Location = new System.Drawing.Point(272, 85);
            this.objZalvovexButtonQuitar.ModificableDiseño = true;
            this.objZalvovexButtonQuitar.ModificableHabilitado = true;
            this.objZalvovexButtonQuitar.ModificableVisible = true;
            this.objZalvovexButtonQuitar.Name = "objZalvovexButtonQuitar";
            this.objZalvovexButtonQuitar.ZalvovexVisible = true;
            this.objZalvovexButtonQuitar.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitar.SoloLectura = false;
            this.objZalvovexButtonQuitar.TabIndex = 5;
            this.objZalvovexButtonQuitar.Text = "<";
            this.objZalvovexButtonQuitar.Click += new System.EventHandler(this.objZalvovexButtonQuitar_Click);
            // 
            // objZalvovexButtonAñadirTodas
            // 
            this.objZalvovexButtonAñadirTodas.Clave = false;
            this.objZalvovexButtonAñadirTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadirTodas.Location = new System.Drawing.Point(272, 33);
            this.objZalvovexButtonAñadirTodas.ModificableDiseño = true;
            this.objZalvovexButtonAñadirTodas.ModificableHabilitado = true;
            this.objZalvovexButtonAñadirTodas.ModificableVisible = true;
            this.objZalvovexButtonAñadirTodas.Name = "objZalvovexButtonAñadirTodas";
            this.objZalvovexButtonAñadirTodas.ZalvovexVisible = true;
            this.objZalvovexButtonAñadirTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadirTodas.SoloLectura = false;
            this.objZalvovexButtonAñadirTodas.TabIndex = 3;
            this.objZalvovexButtonAñadirTodas.Text = ">>";
            this.objZalvovexButtonAñadirTodas.Click += new System.EventHandler(this.objZalvovexButtonAñadirTodas_Click);
            // 
            // objZalvovexButtonQuitarTodas
            // 
            this.objZalvovexButtonQuitarTodas.Clave = false;
            this.objZalvovexButtonQuitarTodas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonQuitarTodas.Location = new System.Drawing.Point(272, 113);
            this.objZalvovexButtonQuitarTodas.ModificableDiseño = true;
            this.objZalvovexButtonQuitarTodas.ModificableHabilitado = true;
            this.objZalvovexButtonQuitarTodas.ModificableVisible = true;
            this.objZalvovexButtonQuitarTodas.Name = "objZalvovexButtonQuitarTodas";
            this.objZalvovexButtonQuitarTodas.ZalvovexVisible = true;
            this.objZalvovexButtonQuitarTodas.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonQuitarTodas.SoloLectura = false;
            this.objZalvovexButtonQuitarTodas.TabIndex = 6;
            this.objZalvovexButtonQuitarTodas.Text = "<<";
            this.objZalvovexButtonQuitarTodas.Click += new System.EventHandler(this.objZalvovexButtonQuitarTodas_Click);
            // 
            // objZalvovexButtonAñadir
            // 
            this.objZalvovexButtonAñadir.Clave = false;
            this.objZalvovexButtonAñadir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAñadir.Location = new System.Drawing.Point(272, 59);
            this.objZalvovexButtonAñadir.ModificableDiseño = true;
            this.objZalvovexButtonAñadir.ModificableHabilitado = true;
            this.objZalvovexButtonAñadir.ModificableVisible = true;
            this.objZalvovexButtonAñadir.Name = "objZalvovexButtonAñadir";
            this.objZalvovexButtonAñadir.ZalvovexVisible = true;
            this.objZalvovexButtonAñadir.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonAñadir.SoloLectura = false;
            this.objZalvovexButtonAñadir.TabIndex = 4;
            this.objZalvovexButtonAñadir.Text = ">";
            this.objZalvovexButtonAñadir.Click += new System.EventHandler(this.objZalvovexButtonAñadir_Click);
            // 
            // FormCostoEstimadoAFinDeObra
            // 
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(780, 200);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(972, 625);
            this.Controls.Add(this.FormCostoEstimado_Fill_Panel);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormCostoEstimadoAFinDeObra_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "FormCostoEstimadoAFinDeObra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Costo Estimado a Fin de Obra";
            this.Load += new System.EventHandler(this.FormCostoEstimadoAFinDeObra_Load);
            this.Closed += new System.EventHandler(this.FormCostoEstimadoAFinDeObra_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
            this.FormCostoEstimado_Fill_Panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorObras)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FormCostoEstimadoAFinDeObra_Closed(object sender, EventArgs e)
        {
            // The key passed is the form's Name, set in InitializeComponent, so changing that Name
            // changes what is released here.
            Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }


        /// <summary>
        /// Runs when the form is first shown, after the constructor has already fetched the company
        /// combo tool.
        /// </summary>
        private void FormCostoEstimadoAFinDeObra_Load(object sender, System.EventArgs e)
        {
            // Asignamos las imagenes a los botones.
            objultraToolbarsManager.Toolbars[0].Tools["Actualizar"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            // Images are assigned through the toolbar instances found by key, using the same keys
            // the click handler compares.
            objultraToolbarsManager.Toolbars[0].Tools["Configurar"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetBotonConstrucciones();

            // The company combo is loaded from the main connection and then refreshed; the company
            // ToolValueChanged handler calls the same refresh after every change.
            VelvoRia.LogicaNegocio.Combos.cargarComboEmpresas(objComboBoxToolEmpresa, BBDDOrathor.GetConexionPrincipal());
            VelvoRia.LogicaNegocio.Combos.refrescarComboEmpresas(objComboBoxToolEmpresa);

            // Asignamos las columnas a insertar en la tabla de las obras seleccionadas
            DataColumn dcCodigoObras = new DataColumn("ObrCod", System.Type.GetType("System.String"));
            // The column is added here and not in the field initializer, so CargarCodigosObras
            // needs Load to have run first; adding it a second time would throw, because a
            // DataTable's column names must be unique.
            objDataTableCodigosObras.Columns.Add(dcCodigoObras);
        }

        #region Métodos propios
        // -------------------------------------------------------- //
        // ------------- Inicio métodos propios ------------------- //
        // -------------------------------------------------------- //

        // ------------------- AsignarErrorProvider () --------------------------------
        private void AsignarErrorProvider()
        {
            // ------------- Asignamos los Error Provider --------------------------
            this.objErrorProviderComboBox.SetIconAlignment(this.objZalvovexLabelEstadoObras, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            // Both icons sit to the left of their control, with a padding of 6 beside the label
            // and 2 beside the combo.
            this.objErrorProviderComboBox.SetIconPadding(this.objZalvovexLabelEstadoObras, 6);
            // ---------------------------------------------------------------------
            // ------------- Asignamos los Error Provider --------------------------
            this.objErrorProviderComboObras.SetIconAlignment(this.objZalvovexComboEditorObras, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.objErrorProviderComboObras.SetIconPadding(this.objZalvovexComboEditorObras, 2);
            // ---------------------------------------------------------------------
        }

        // ----------------- comprobarCorrectoComboBox () ----------------------------
        private bool comprobarCorrectoComboBox()
        {
            // Counts a company text of exactly one space as no company; any other text, including
            // an empty one, clears the error and returns true.
            bool Correcto = true;

            // Mostramos el mensaje de error de seleccionar una empresa
            if (objComboBoxToolEmpresa.Text.Equals(" "))
            {
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, "Debe seleccionar una empresa");
                Correcto = false;
            }
            // Quitamos el error provider de estado
            else
            {
                // An empty message makes the ErrorProvider hide its icon.
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, "");
            }

            return Correcto;
        }

        // --------------------- ComprobarCorrectoComboObras () -------------------------
        private bool ComprobarCorrectoComboObras()
        {
            // Returns false and shows the error only when the selected list is empty; it never
            // clears the error, which the add handlers and the state ValueChanged handler do.
            bool Correcto = true;

            // Si no hay obras en el listbox de las obras a mostrar, mostramos el error provider
            if (this.objListViewObrasDestino.Items.Count == 0)
            {
                this.objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "Debe seleccionar una o varias obras");
                Correcto = false;
            }

            return Correcto;
        }


        // -- Asignamos un valor a la propiedad ScreenId al formulario
        public void setScreenId()
        {
            // The ScreenId object is joined to the title through its string form, so each further
            // call would append it again.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200242");
            this.Text = this.Text + screenId;
        }

        // ------------------------------------------------------------------
        // ------------- Inicio Eventos das botones -------------------------
        // ------------------------------------------------------------------


        // Captura el clic para añadir todas las obras de Disponibles al grupo de Seleccionadas
        private void objZalvovexButtonAñadirTodas_Click(object sender, System.EventArgs e)
        {
            // Clears the works error only when there is something to move. Items are copied to an
            // array first, because removing entries from Items while indexing it would shift
            // positions and skip entries.
            int numeroRegistros = this.objListViewObrasOrigen.Items.Count;
            if (numeroRegistros > 0)
            {
                objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");
            }
            object[] listaRegistros = new object[numeroRegistros];
            this.objListViewObrasOrigen.Items.CopyTo(listaRegistros, 0);
            for (int i = 0; i < numeroRegistros; i++)
            {
                // An entry already present in the selected list is not added twice, but it is
                // removed from the available list either way.
                if (!Esta_En_ListBox(objListViewObrasDestino, listaRegistros[i]))
                    this.objListViewObrasDestino.Items.Add(listaRegistros[i]);
                this.objListViewObrasOrigen.Items.Remove(listaRegistros[i]);
            }

        }


        // Captura el clic para añadir las obras seleccionadas de Disponibles al grupo de Seleccionadas
        private void objZalvovexButtonAñadir_Click(object sender, System.EventArgs e)
        {
            // SelectedItems is copied before the loop because each Remove also changes the
            // selection.
            int numeroRegistros = this.objListViewObrasOrigen.SelectedItems.Count;
            if (numeroRegistros > 0)
            {
                objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");
            }
            object[] listaRegistros = new object[numeroRegistros];
            this.objListViewObrasOrigen.SelectedItems.CopyTo(listaRegistros, 0);
            for (int i = 0; i < numeroRegistros; i++)
            {
                if (!Esta_En_ListBox(objListViewObrasDestino, listaRegistros[i]))
                    this.objListViewObrasDestino.Items.Add(listaRegistros[i]);
                this.objListViewObrasOrigen.Items.Remove(listaRegistros[i]);
            }


        }

        // Captura el clic para quitar las obras seleccionadas del grupo de Seleccionadas
        private void objZalvovexButtonQuitar_Click(object sender, System.EventArgs e)
        {
            // Unlike the add handlers, removing never touches the works error provider, so an
            // error shown earlier stays until something is added.
            int numeroRegistros = this.objListViewObrasDestino.SelectedItems.Count;
            object[] listaRegistros = new object[numeroRegistros];
            this.objListViewObrasDestino.SelectedItems.CopyTo(listaRegistros, 0);
            for (int i = 0; i < numeroRegistros; i++)
            {
                if (!Esta_En_ListBox(this.objListViewObrasOrigen, listaRegistros[i]))
                    this.objListViewObrasOrigen.Items.Add(listaRegistros[i]);
                this.objListViewObrasDestino.Items.Remove(listaRegistros[i]);
            }


        }

        // Captura el clic para quitar todas las obras del grupo de Seleccionadas
        private void objZalvovexButtonQuitarTodas_Click(object sender, System.EventArgs e)
        {
            // Moves every selected entry back to the available list, skipping those already listed
            // there.
            int numeroRegistros = this.objListViewObrasDestino.Items.Count;
            object[] listaRegistros = new object[numeroRegistros];
            this.objListViewObrasDestino.Items.CopyTo(listaRegistros, 0);
            for (int i = 0; i < numeroRegistros; i++)
            {
                if (!Esta_En_ListBox(this.objListViewObrasOrigen, listaRegistros[i]))
                    this.objListViewObrasOrigen.Items.Add(listaRegistros[i]);
                this.objListViewObrasDestino.Items.Remove(listaRegistros[i]);
            }


        }

        // Captura el doble clic para añadir una obra de Disponibles al grupo de Seleccionadas
        private void objListViewObrasOrigen_DoubleClick(object sender, System.EventArgs e)
        {
            // SelectedItem is the first selected entry, so a double click with several entries
            // selected moves only that one.
            if (objListViewObrasOrigen.SelectedItems.Count != 0)
            {
                objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");
                if (!Esta_En_ListBox(objListViewObrasDestino, objListViewObrasOrigen.SelectedItem))
                    objListViewObrasDestino.Items.Add(objListViewObrasOrigen.SelectedItem);
                objListViewObrasOrigen.Items.Remove(objListViewObrasOrigen.SelectedItem);
            }
        }

        // Captura el doble clic para quitar una obra del grupo de Seleccionadas
        private void objListViewObrasDestino_DoubleClick(object sender, System.EventArgs e)
        {
            // Same single-entry move as the available-list double click, in the opposite direction
            // and without touching any error provider.
            if (objListViewObrasDestino.SelectedItems.Count != 0)
            {
                if (!Esta_En_ListBox(objListViewObrasOrigen, objListViewObrasDestino.SelectedItem))
                    objListViewObrasOrigen.Items.Add(objListViewObrasDestino.SelectedItem);
                objListViewObrasDestino.Items.Remove(objListViewObrasDestino.SelectedItem);
            }
        }

        // Método que comprueba si una obra está en un listbox
        private bool Esta_En_ListBox(ListBox objListBox, object oElem)
        {

            // Linear search using Equals. Entries are the formatted strings built by the loaders,
            // so two entries match only when both code and description text are equal.
            for (int posicion = 0; posicion < objListBox.Items.Count; posicion++)
            {
                if (objListBox.Items[posicion].Equals(oElem))
                    return true;
            }

            return false;
        }

        // Evento de cambio del combo de estados de la obra
        private void objZalvovexComboEditorObras_ValueChanged(object sender, System.EventArgs e)
        {
            // The works error is cleared as soon as any state text is present, even before the
            // lists are reloaded.
            if (this.objZalvovexComboEditorObras.Text != "")
            {
                objErrorProviderComboObras.SetError(this.objZalvovexComboEditorObras, "");
            }

            // A new state reloads the available list from scratch but leaves the selected list as
            // it is, so an already selected work can also appear as available. When a state is
            // chosen with an empty company text, only the company error is shown and neither list
            // changes.
            if (this.objZalvovexComboEditorObras.Text != "" && this.objComboBoxToolEmpresa.Text != "")
            {
                this.objListViewObrasOrigen.Items.Clear();
                // Compared with the literal item texts set in InitializeComponent. The combo
                // allows typing, so any other text leaves the available list empty.
                if (this.objZalvovexComboEditorObras.Text == "Obras Activas") // Buscar Todas las Obras que no estan cerradas
                {
                    CargarObrasActivas();
                }
                else if (this.objZalvovexComboEditorObras.Text == "Obras Abiertas") // Buscar las Obras que están abiertas
                {
                    CargarObrasAbiertas();
                }
                else if (this.objZalvovexComboEditorObras.Text == "Obras Cerradas") // Buscar las Obras que están cerradas
                {
                    CargarObrasCerradas();
                }
            }
            else if (this.objZalvovexComboEditorObras.Text != "" && this.objComboBoxToolEmpresa.Text == "")
            {
                // mostramos el mensaje de error de seleccionar una empresa
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, Regionalizar.traducirTexto("Debe seleccionar una empresa"));
            }
        }

        // Carga las obras activas en el listbox Disponibles
        private void CargarObrasActivas()
        {
            // Active works are requested between a fixed early date and now; DateTime.Parse reads
            // that literal with the current culture.
            DataTable dtObras = Obra.ObrasActivas(DateTime.Parse("01/01/1753 0:00:00"), System.DateTime.Now, BBDDOrathor.GetConexionPrincipal());
            int iNumEspacios;
            string sEspacios;
            foreach (DataRow drDataRowObras in dtObras.Rows)
            {
                iNumEspacios = Convert.ToString(drDataRowObras["ObrCod"]).Length;
                // Pads the code to five characters. For example, code "123" gets two spaces and
                // becomes "123   - Desc". CargarCodigosObras relies on this width, and a code
                // longer than five characters makes the count negative, which the string
                // constructor rejects.
                sEspacios = new string(' ', 5 - iNumEspacios);
                this.objListViewObrasOrigen.Items.Add(Convert.ToString(drDataRowObras["ObrCod"]) + sEspacios + " - " + Convert.ToString(drDataRowObras["ObrDes"]));
            }
        }

        // Carga las obras abiertas en el listbox Disponibles
        private void CargarObrasAbiertas()
        {
            // Same entry format as CargarObrasActivas, with no date range passed.
            DataTable dtObras = Obra.ObrasAbiertas(BBDDOrathor.GetConexionPrincipal());
            int iNumEspacios;
            string sEspacios;
            foreach (DataRow drDataRowObras in dtObras.Rows)
            {
                iNumEspacios = Convert.ToString(drDataRowObras["ObrCod"]).Length;
                sEspacios = new string(' ', 5 - iNumEspacios);
                this.objListViewObrasOrigen.Items.Add(Convert.ToString(drDataRowObras["ObrCod"]) + sEspacios + " - " + Convert.ToString(drDataRowObras["ObrDes"]));
            }
        }

        // Carga las obras cerradas en el listbox Disponibles
        private void CargarObrasCerradas()
        {
            // Same entry format as CargarObrasActivas, with no date range passed.
            DataTable dtObras = Obra.ObrasCerradas(BBDDOrathor.GetConexionPrincipal());
            int iNumEspacios;
            string sEspacios;
            foreach (DataRow drDataRowObras in dtObras.Rows)
            {
                iNumEspacios = Convert.ToString(drDataRowObras["ObrCod"]).Length;
                sEspacios = new string(' ', 5 - iNumEspacios);
                this.objListViewObrasOrigen.Items.Add(Convert.ToString(drDataRowObras["ObrCod"]) + sEspacios + " - " + Convert.ToString(drDataRowObras["ObrDes"]));
            }
        }

        // Metodo que te carga la Grid de la Obra
        private void InicializarGridObra()
        {
            // Each refresh builds a new wrapper that is bound by reference to the data set just
            // loaded and names its "Obras" table.
            this.objZalvovexGridBaseClassObra = new ZalvovexGridBaseClass(ref this.objZalvovexWinGridObras, ref this.objDataSetObras, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Obras" });

            // Parent-band headers get three lines, matching the three-line captions below; the
            // child band's four-line captions get their height in the InitializeLayout handler.
            this.objZalvovexGridBaseClassObra.setHeaderLines(3);
            // The last argument is the band, 0 for the per-work rows and 1 for the child rows;
            // keys such as CostoPrevisto and CostoAB are repeated in both bands.
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Obra", Regionalizar.traducirTexto("Obra"), 55, 20, 250, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Descripcion", Regionalizar.traducirTexto("Descripción"), 200, 70, 500, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("FechaMedicion", Regionalizar.traducirTexto("Fecha \n Medición"), 100, 40, 100, 10, false, true, true, "Centro", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoPrevisto", Regionalizar.traducirTexto("Costo \n Previsto"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoReal", Regionalizar.traducirTexto("Costo Obra \n Ejecutada \n(Real)[A]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Pendiente", Regionalizar.traducirTexto("Costo Pendiente \n De Ejecutar \n (Previsto)[B]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Contratado", Regionalizar.traducirTexto("Costo Pendiente \n De Ejecutar \n (Contratado)[C]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("UltimaCompra", Regionalizar.traducirTexto("Costo Pendiente \n De Ejecutar \n (Ult. Compra)[D]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Estimado", Regionalizar.traducirTexto("Costo Pendiente \n De Ejecutar \n (Estimado)[E]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAB", Regionalizar.traducirTexto("Costo a \n Fin de Obra \n [A+B]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAC", Regionalizar.traducirTexto("Costo a \n Fin de Obra \n [A+C]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAD", Regionalizar.traducirTexto("Costo a \n Fin de Obra \n [A+D]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAE", Regionalizar.traducirTexto("Costo a \n Fin de Obra \n [A+E]"), 140, 1, 200, 40, false, true, true, "Derecha", 0);

            // Child-band captions are passed as written, without Regionalizar.traducirTexto,
            // unlike those of the parent band.
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Capitulo", "Capítulo", 80, 10, 600, 50, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Descripcion", "Descripción Capítulo", 300, 10, 800, 50, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Descomp", "Descomp.", 80, 10, 600, 50, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("DescripcionDescomp", "Descripción Descomp.", 300, 10, 800, 50, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Cont", "Cont.", 100, 1, 200, 20, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Fecha", "Fecha", 100, 10, 200, 15, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("UM", "U.M.", 100, 10, 200, 50, false, true, true, "Izquierda", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Previstas", "Unidades \n Previstas", 100, 1, 200, 20, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoPrevisto", "Costo \n Previsto", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("UnidadesEjecutadas", "Unidades \n Ejecutadas", 100, 1, 100, 20, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoReal", "Costo Unidades \n Ejecutadas \n (Real)[A]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("UnidadesPorEjecutar", "Unidades \n Pend. Ejecutar", 100, 1, 100, 20, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Previsto", "Costo \n Unid. Pend. \n Ejecutar \n (Previsto)[B]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Contratado", "Costo \n Unid. Pend. \n Ejecutar \n (Contratado)[C]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("UltiCompra", "Costo \n Unid. Pend. \n Ejecutar \n (Ult.Compra)[D]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("Estimado", "Costo \n Unid. Pend. \n Ejecutar \n (Estimado)[E]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAB", "Costo a \n Fin de Obra \n [A+B]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAC", "Costo a \n Fin de Obra \n [A+C]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAD", "Costo a \n Fin de Obra \n [A+D]", 140, 1, 200, 40, false, true, true, "Derecha", 1);
            this.objZalvovexGridBaseClassObra.InsertarColumnaGrid("CostoAE", "Costo a \n Fin de Obra \n [A+E]", 140, 1, 200, 40, false, true, true, "Derecha", 1);


            //********** Mirar si el usuario tiene un rol con permisos sobre el formulario ************************

            this.objZalvovexGridBaseClassObra.IdFormulario = "1200242";
            // The grid tag is the form id followed by "-1", and the wrapper then takes it as its
            // grid id.
            this.objZalvovexWinGridObras.Tag = "1200242-1";
            this.objZalvovexGridBaseClassObra.IdGrid = this.objZalvovexWinGridObras.Tag.ToString();
            bool tienePermisos = false;
            RolOrathor oRol = null;
            // Roles are read for the user name in BrariTor.DatosUserGeneral. The loop stops at the
            // first role that grants this screen's id, and IdRol is assigned only when such a role
            // is found; otherwise this method leaves IdRol unset.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && tienePermisos == false; i++)
            {
                oRol = roles.getAt(i);
                tienePermisos = oRol.tienePermisos("1200242");
            }
            if (tienePermisos)
            {
                this.objZalvovexGridBaseClassObra.IdRol = oRol.Codigo;
            }

            //************************************** Mirar permisos pantallas *********************************************

            this.objZalvovexGridBaseClassObra.setGridSoloLectura(true);

            //************************************************************************************************************

            this.objZalvovexGridBaseClassObra.setMoneda("CostoPrevisto");
            // Currency format is applied by key across both bands; Pendiente and UltimaCompra
            // exist only in band 0, while Previsto and UltiCompra exist only in band 1.
            this.objZalvovexGridBaseClassObra.setMoneda("CostoReal");
            this.objZalvovexGridBaseClassObra.setMoneda("Pendiente");
            this.objZalvovexGridBaseClassObra.setMoneda("Previsto");
            this.objZalvovexGridBaseClassObra.setMoneda("Contratado");
            this.objZalvovexGridBaseClassObra.setMoneda("UltimaCompra");
            this.objZalvovexGridBaseClassObra.setMoneda("UltiCompra");
            this.objZalvovexGridBaseClassObra.setMoneda("Estimado");
            this.objZalvovexGridBaseClassObra.setMoneda("CostoAB");
            this.objZalvovexGridBaseClassObra.setMoneda("CostoAC");
            this.objZalvovexGridBaseClassObra.setMoneda("CostoAD");
            this.objZalvovexGridBaseClassObra.setMoneda("CostoAE");

            // The grid is refreshed last, once the columns, permissions and formats are in place.
            this.objZalvovexGridBaseClassObra.RefrescarGrid();
        }

        private ICore GetCore()
        {
            // The core is created on the first call only; later calls return the same instance.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        private void CrearApariencias()
        {
            // Each appearance is a diagonal gradient from white to a fixed colour, and this must
            // run before the colouring methods use them.
            this.appearance1.BackColor = Color.White;
            this.appearance1.BackColor2 = System.Drawing.Color.FromArgb(201, 251, 83);
            this.appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;

            this.appearance2.BackColor = Color.White;
            this.appearance2.BackColor2 = System.Drawing.Color.FromArgb(67, 245, 192);
            this.appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;

            this.appearance3.BackColor = Color.White;
            this.appearance3.BackColor2 = System.Drawing.Color.FromArgb(243, 146, 73);
            this.appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;

            this.appearance4.BackColor = Color.White;
            this.appearance4.BackColor2 = System.Drawing.Color.FromArgb(253, 242, 111);
            this.appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
        }

        private void CambiarColorCabecerasGrid()
        {
            // Only band 0 headers are recoloured here, by column key.
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("FechaMedicion", 0, this.appearance1);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("CostoPrevisto", 0, this.appearance1);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("CostoReal", 0, this.appearance1);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("Pendiente", 0, this.appearance1);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("Contratado", 0, this.appearance1);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("Ultcompra", 0, this.appearance2);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("Estimado", 0, this.appearance2);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("CostoAB", 0, this.appearance2);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("CostoAC", 0, this.appearance2);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("CostoAD", 0, this.appearance2);
            this.objZalvovexGridBaseClassObra.setAparienciaCabeceraColumna("CostoAE", 0, this.appearance2);
        }

        private System.Drawing.Color getColor(string sDescripcion)
        {
            // Returns the colour of the first row whose Descripcion equals the text exactly, or
            // white when no row does or the table is empty.
            foreach (DataRow drEmpresa in this.objDataTableInfoEmpresas.Rows)
            {
                if (sDescripcion.Equals(Convert.ToString(drEmpresa["Descripcion"])))
                {
                    return System.Drawing.Color.FromArgb(Convert.ToInt32(drEmpresa["Red"]), Convert.ToInt32(drEmpresa["Green"]), Convert.ToInt32(drEmpresa["Blue"]));
                }
            }
            return System.Drawing.Color.White;
        }

        private void CambiarColorObrasCerradasPendientes()
        {
            foreach (UltraGridRow urgRow in this.objZalvovexWinGridObras.Rows)
            {
                // The first cell of each top-level row is taken as the work code, and each row
                // costs one IsCerrada query on the main connection.
                if (Obra.IsCerrada(((Infragistics.Win.UltraWinGrid.UltraGridRow)(urgRow)).Cells[0].Text, BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objZalvovexGridBaseClassObra.setAparienciaCeldasFila(urgRow, this.appearance3);
                }
            }
        }

        private Infragistics.Win.AppearanceBase getColor()
        {
            // This overload takes no argument and returns the company combo's edit appearance.
            return this.objComboBoxToolEmpresa.EditAppearance;
        }

        private void objultraToolbarsManager_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
        {
            // A company change undoes everything chosen for the previous company: the state text
            // is emptied and both lists are cleared. With an empty state text every branch of the
            // state ValueChanged handler is skipped, so any event this assignment raises does
            // nothing.
            if (e.Tool.Key == "ComboBoxEmpresa")
            {
                this.objErrorProviderComboBox.SetError(this.objZalvovexLabelEstadoObras, "");
                this.objZalvovexComboEditorObras.Text = "";
                this.objListViewObrasOrigen.Items.Clear();
                this.objListViewObrasDestino.Items.Clear();

                VelvoRia.LogicaNegocio.Combos.refrescarComboEmpresas(objComboBoxToolEmpresa);
                if (objZalvovexGridBaseClassObra != null)
                {
                    objZalvovexGridBaseClassObra.VaciarGrid();
                }
            }
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Compares against the tool keys from InitializeComponent; clicks on other tools, such
            // as the company combo, do nothing.
            if (e.Tool.Key == "Actualizar")
            {
                ConfirmarInformacion();
            }
            else if (e.Tool.Key == "Configurar")
            {
                Configurar();
            }
        }

        //Metodo que traba qie al hacer clic sobre el boton Actualizar se cargedn los datos en la grid
        private void ConfirmarInformacion()
        {
            // Cargamos los combos de las obras con las obras selecciondas en el listbox de destino
            CargarCodigosObras();

            // Cargamos los datos sobre el dataview
            this.objDataSetObras.Clear();
            // The codes table is refilled first because dsCostoObras reads it. The grid is rebuilt
            // afterwards because the new wrapper must bind to the replaced data set. An empty
            // selected list sends a codes table with no rows.
            this.objDataSetObras = CostoEstimadoAFinDeObra.dsCostoObras(objDataTableCodigosObras, BBDDOrathor.GetConexionPrincipal());

            this.InicializarGridObra();
            // Configurar stays disabled from design time until this point is reached, so it only
            // ever acts on a loaded grid.
            this.objultraToolbarsManager.Tools["Configurar"].SharedProps.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        private void CargarCodigosObras()
        {
            // Clearing the rows first keeps codes from an earlier refresh out of the query.
            objDataTableCodigosObras.Rows.Clear();
            DataRow drCodigosObrasSelecionados;
            foreach (Object oElements in objListViewObrasDestino.Items)
            {
                drCodigosObrasSelecionados = objDataTableCodigosObras.NewRow();
                // Takes the first five characters and trims the padding, so "123   - Desc" gives
                // "123"; the loaders' padding makes every entry at least eight characters long, so
                // Substring has enough to read.
                drCodigosObrasSelecionados["ObrCod"] = Convert.ToString(oElements).Substring(0, 5).Trim();
                objDataTableCodigosObras.Rows.Add(drCodigosObrasSelecionados);
            }
        }

        private void Configurar()
        {
            int iSeleccionados = 0;
            foreach (UltraGridRow ugRow in this.objZalvovexWinGridObras.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
            {
                if (ugRow.Selected)
                {
                    iSeleccionados++;
                    break;
                }
                else
                {
                    iSeleccionados = 0;
                }
            }

            // At least one selected row is required. The code and description passed on come from
            // ActiveRow, not from the selection.
            if (objZalvovexWinGridObras.Selected.Rows.Count == 0)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Debe seleccionar una Obra", "Sistemas", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
                return;
            }

            // A row whose Obra text is empty gets the same warning.
            if (objZalvovexWinGridObras.ActiveRow.Cells["Obra"].Text == String.Empty)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Debe seleccionar una Obra", "Sistemas", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Warning);
                return;
            }
            
            // The dialog receives the active row's Obra and Descripcion texts and is shown
            // modally, so this handler waits until it closes.
            Orathor.ModuloPresupuestosObra.FormConfiguracionCalculoCostoVersiones oCalculoVersiones = new Orathor.ModuloPresupuestosObra.FormConfiguracionCalculoCostoVersiones(objZalvovexWinGridObras.ActiveRow.Cells["Obra"].Text, objZalvovexWinGridObras.ActiveRow.Cells["Descripcion"].Text);
            oCalculoVersiones.ShowDialog();
            oCalculoVersiones.MdiParent = (Form)Comunicacion.MenuPrincipal.getFormMenuPrincipal();

        }



        #endregion

        private void objZalvovexWinGridObras_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Child-band headers get four lines, enough for the four-line pending-cost captions;
            // the parent band keeps the three lines set by setHeaderLines.
            e.Layout.Bands[1].ColHeaderLines = 4;
        }

    }
}
