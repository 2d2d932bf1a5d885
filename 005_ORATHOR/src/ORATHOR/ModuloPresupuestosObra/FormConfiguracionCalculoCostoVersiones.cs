/*
 * Lists the cost-calculation versions of one obra in a read-only grid and lets the user create,
 * modify or delete a version from the toolbar. The obra code and description passed to the
 * constructor are shown in two read-only editors on Load, and then CargarGrid fills the grid from
 * the SQL built for that obra. Toolbar clicks are routed by tool key to NuevaVersion,
 * ModificarVersion or EliminarVersion. The first two open another form modally and then close this
 * one, while deletion asks for confirmation, deletes and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace Orathor.ModuloPresupuestosObra
{
    public class FormConfiguracionCalculoCostoVersiones : System.Windows.Forms.Form, IScreenId
    {
        /// <summary>
        /// Obra code used to build the grid query and passed to the child forms; the parameterless
        /// constructor leaves it and descripcion null.
        /// </summary>
        private string obra;
        private string descripcion;

        /// <summary>
        /// Grid helper that binds the query result to objZalvovexWinGridObras; CargarGrid replaces
        /// it with a new instance on every call.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;

        private System.Windows.Forms.ErrorProvider objErrorProviderComboObras;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider objErrorProviderComboBox;
        private UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsManager objultraToolbarsManager;
        private System.Windows.Forms.ToolTip toolTip;
        private VelvoRia.Core.ICore coreFactory;
        private System.Windows.Forms.GroupBox groupBox2;
        private ZalvovexWinGrid objZalvovexWinGridObras;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private ZalvovexLabel zalvovexLabel1;
        private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

        public FormConfiguracionCalculoCostoVersiones()
            : base()
        {
            InitializeComponent();
            //Regionalizamos los controles visuales con las frases multiidioma correspondientes
            Regionalizar.recorrerControles(this, "1200245", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Runs after regionalization, so the screen id is appended to whatever title that step
            // leaves.
            setScreenId();
        }
        /// <summary>
        /// Stores the obra data before the controls exist; the editors only receive it later, in
        /// the Load handler.
        /// </summary>
        public FormConfiguracionCalculoCostoVersiones(string codobra, string descripcionobra)
            : base()
        {
            obra = codobra;
            descripcion = descripcionobra;
            InitializeComponent();
            //Regionalizamos los controles visuales con las frases multiidioma correspondientes
            Regionalizar.recorrerControles(this, "1200245", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each button key exists twice: the toolbar copies and the manager's root tools share a
        /// key, and the root tools' SharedProps supply the captions, the F1 and F4 shortcuts and
        /// the tooltips.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceToolbars = new Infragistics.Win.Appearance();
            UltraToolbar objUltraToolbar = new UltraToolbar("objUltraToolbar");
            ButtonTool buttonToolNuevoBarra = new ButtonTool("Nuevo");
            ButtonTool buttonToolModificarBarra = new ButtonTool("Modificar");
            ButtonTool buttonToolEliminarBarra = new ButtonTool("Eliminar");
            ButtonTool buttonToolNuevo = new ButtonTool("Nuevo");
            ButtonTool buttonToolModificar = new ButtonTool("Modificar");
            ButtonTool buttonToolEliminar = new ButtonTool("Eliminar");
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.objultraToolbarsManager = new UltraToolbarsManager(this.components);
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.objZalvovexWinGridObras = new ZalvovexWinGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorDescripcionObra = new ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new ZalvovexTextEditor();
            this.zalvovexLabel1 = new ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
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
            // _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left
            //
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.Name = "_FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left";
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 349);
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
            //
            // objultraToolbarsManager
            //
            appearanceToolbars.BackColor = System.Drawing.Color.FromArgb(194, 222, 248);
            this.objultraToolbarsManager.Appearance = appearanceToolbars;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = ToolbarStyle.OfficeXP;
            objUltraToolbar.DockedColumn = 0;
            objUltraToolbar.DockedRow = 0;
            objUltraToolbar.IsMainMenuBar = true;
            objUltraToolbar.NonInheritedTools.AddRange(new ToolBase[] { buttonToolNuevoBarra, buttonToolModificarBarra, buttonToolEliminarBarra });
            objUltraToolbar.Text = "objUltraToolbar";
            this.objultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { objUltraToolbar });
            buttonToolNuevo.SharedProps.Caption = "Nueva Versión";
            buttonToolNuevo.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonToolNuevo.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F1;
            buttonToolNuevo.SharedProps.ToolTipText = "Obtener Nueva Versión";
            buttonToolModificar.SharedProps.Caption = "Modificar Versión";
            buttonToolModificar.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonToolModificar.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
            buttonToolModificar.SharedProps.ToolTipText = "Modificar Versión";
            buttonToolEliminar.SharedProps.Caption = "Eliminar Versión";
            buttonToolEliminar.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonToolEliminar.SharedProps.ToolTipText = "Eliminar Versión";
            this.objultraToolbarsManager.Tools.AddRange(new ToolBase[] { buttonToolNuevo, buttonToolModificar, buttonToolEliminar });
            this.objultraToolbarsManager.ToolClick += new ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
            //
            // _FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right
            //
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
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
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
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
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 375);
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.Name = "_FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom";
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(490, 0);
            this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
            //
            // groupBox2
            //
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.objZalvovexWinGridObras.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            this.objZalvovexWinGridObras.UseOsThemes = DefaultableBoolean.False;
            //
            // groupBox1
            //
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            // FormConfiguracionCalculoCostoVersiones
            //
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.ClientSize = new System.Drawing.Size(490, 375);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormConfiguracionCalculoCostoVersiones_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormConfiguracionCalculoCostoVersiones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de Cálculo de Costo - Versiones";
            this.Load += new System.EventHandler(this.FormConfiguracionCalculoCostoVersiones_Load);
            this.Closed += new System.EventHandler(this.FormConfiguracionCalculoCostoVersiones_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Releases the reference under this.Name, which InitializeComponent sets to
        /// "FormConfiguracionCalculoCostoVersiones".
        /// </summary>
        private void FormConfiguracionCalculoCostoVersiones_Closed( object sender , System.EventArgs e )
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }
        private void FormConfiguracionCalculoCostoVersiones_Load( object sender , System.EventArgs e )
        {
            // Fills the editors from the constructor fields, so the delete path can later read the
            // obra code back from objZalvovexTextEditorCodigoObra.
            this.objZalvovexTextEditorCodigoObra.Text = obra;
            this.objZalvovexTextEditorDescripcionObra.Text = descripcion;
            CargarGrid();
        }

        private void objultraToolbarsManager_ToolClick( object sender , ToolClickEventArgs e )
        {
            // Keys match the ButtonTool keys created in InitializeComponent; any other key does
            // nothing.
            if(e.Tool.Key == "Nuevo")
                this.NuevaVersion();
            else if(e.Tool.Key == "Modificar")
                this.ModificarVersion();
            else if(e.Tool.Key == "Eliminar")
                this.EliminarVersion();
        }
        //Pone el numero de pantalla en el titulo del WINFORM.
        public void setScreenId()
        {
            ScreenId screenid = new ScreenId("12", "1200245");
            // String concatenation appends the ScreenId's string form to the existing title.
            this.Text = this.Text + screenid;
        }

        /// <summary>
        /// Builds a fresh DataSet and helper on each call, defines the four visible columns, makes
        /// the grid read-only and shows Activa as a checkbox before refreshing.
        /// </summary>
        private void CargarGrid()
        {
            DataSet ds = new DataSet();
            Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            string sql = VelvoRia.SQLOrathor.Tablas.ConfCostoEstimadoObra.getSQLCostosVersiones(obra, conexion);
            this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridObras,sql,ref ds,false,conexion,new string[] { "ConfCostoEstimadoObra" });
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("IdVersion","Versión",85,80,85,10,false,false,true,"Izquierda",0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Activa","Activa",85,80,85,20,false,false,true,"Izquierda",0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Fecha","Fecha",80,80,80,20,false,false,true,"Izquierda",0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion","Descripción",150,150,150,100,false,false,true,"Izquierda",0);
            this.objZalvovexGridSoloClass.setGridSoloLectura(true);
            this.objZalvovexGridSoloClass.SetCheck("Activa");
            this.objZalvovexGridSoloClass.RefrescarGrid();
        }

        private void NuevaVersion()
        {
            // ShowDialog blocks until the new-version form closes; MdiParent is assigned only
            // after that, and then this form closes.
            FormCrearVersionCalculoCosto f = new FormCrearVersionCalculoCosto(obra,descripcion);
            f.ShowDialog();
            f.MdiParent = (Form) ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            this.Close();
        }
        private void ModificarVersion()
        {
            String IdVersion;
            // Two guards: no selected row, or an active row whose IDVERSION cell is empty. The
            // check counts selected rows, but the id is read from ActiveRow.
            if (this.objZalvovexWinGridObras.Selected.Rows.Count == 0)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una versión", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                return;
            }
            if (this.objZalvovexWinGridObras.ActiveRow.Cells["IDVERSION"].Text == string.Empty)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una versión", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                return;
            }

            IdVersion = objZalvovexWinGridObras.ActiveRow.Cells["IDVERSION"].Text;
            // long.Parse throws a FormatException if the cell text is not a whole number.
            long IdVersionLong = long.Parse(IdVersion);

            //Abrir pantalla modificar version
            FormConfiguracionVersion f = new FormConfiguracionVersion(obra, descripcion, IdVersionLong);
            // Here this form is closed before MdiParent is assigned on the returned dialog form.
            f.ShowDialog();
            this.Close();
            f.MdiParent = (Form)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
        }

        private void EliminarVersion()
        {
            String IdVersion;
            if (this.objZalvovexWinGridObras.Selected.Rows.Count == 0)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una versión", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                return;
            }

            // Same selection and empty-id guards as ModificarVersion; the id stays as text and is
            // not parsed here.
            if (this.objZalvovexWinGridObras.ActiveRow.Cells["IDVERSION"].Text == string.Empty)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una versión", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Exclamation);
                return;
            }

            IdVersion = objZalvovexWinGridObras.ActiveRow.Cells["IDVERSION"].Text;
            string mensaje = "Se borrará la versión " + IdVersion + " y toda la información asociada. ¿confirma?";
            DialogResult result;
            // Button2 (Cancel) is the default, so pressing Enter aborts the deletion; only Cancel
            // returns early and OK proceeds.
            result = MessageBox.Show(mensaje, "Sistemas", MessageBoxButtons.OKCancel , MessageBoxIcon.Question , MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Cancel)
                return;

            // Deletes by the obra code in the editor and the id text of the active row, using the
            // main connection.
            VelvoRia.SQLOrathor.Tablas.ConfCostoEstimadoObra.EliminarCostoEstimadoObra(objZalvovexTextEditorCodigoObra.Text, IdVersion, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            // Reloads the grid so the deleted version disappears from the list.
            this.CargarGrid();

        }
    }
}
