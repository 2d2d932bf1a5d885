/*
 * Shows and edits one cost-calculation version of a work (obra), identified by the code,
 * description and version number passed to the three-argument constructor. On Load, CargarDatos
 * fills the read-only header, then reads the version row and, if there is one, sets the
 * description, date, active flag and four priority combos, and loads the unit-cost grid through
 * CargarGrid. The toolbar's Guardar tool validates the inputs and writes them back through
 * ConfCostoEstimadoObra. The buttons recompute unit costs, open a percentage dialog that reloads
 * the grid when it closes, or open a per-row edit dialog.
 */
namespace Orathor.ModuloPresupuestosObra
{
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Zalvovex.BasesDatos;
    using WelriTor;
    using Zalvovex.Interfaces;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.SQLOrathor.Vistas;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Util;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Appearance = Infragistics.Win.Appearance;

    public class FormConfiguracionVersion : Form
    {
        /// <summary>
        /// Work code, its description and version number. They are set only by the three-argument
        /// constructor and are the keys used by every load, save and dialog in this form.
        /// </summary>
        private string obra;
        private string descripcion;
        private long version;
        private ErrorProvider objErrorProviderComboObras;
        private IContainer components;
        private ErrorProvider objErrorProviderComboBox;
        private UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsManager objultraToolbarsManager;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl objUltraTabPageControlProductos;
        private ZalvovexLabel objZalvovexLabel1;
        private ZalvovexLabel objZalvovexLabel2;
        private ZalvovexLabel objZalvovexLabel3;
        private ZalvovexLabel objZalvovexLabel4;
        private ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private System.Windows.Forms.ToolTip toolTip;
        private Panel FormCostoEstimado_Fill_Panel;
        private GroupBox groupBox1;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private ZalvovexTextEditor objZalvovexTextEditorCreada;
        private ZalvovexTextEditor objZalvovexTextEditorVersion;
        private ZalvovexCheckEditor objZalvovexCheckEditorActiva;
        private ZalvovexTabControl objZalvovexTabControl;
        private ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private ZalvovexWinGrid objZalvovexWinGridCostos;
        private ZalvovexButton objZalvovexButtonCargarCostos;
        private ZalvovexButton objZalvovexButtonPorcentaje;
        private ZalvovexButton objZalvovexButtonModificarCostos;
        private ZalvovexLabel objZalvovexLabel5;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private ZalvovexComboEditor objZalvovexComboEditorCostoPrevisto;
        private ZalvovexLabel objZalvovexLabel6;
        private ZalvovexComboEditor objZalvovexComboEditorCostoContratado;
        private ZalvovexLabel objZalvovexLabel7;
        private ZalvovexComboEditor objZalvovexComboEditorCostoUltimaCompra;
        private ZalvovexLabel objZalvovexLabel8;
        private ZalvovexComboEditor objZalvovexComboEditorCostoEstimado;
        private ZalvovexLabel objZalvovexLabel9;
        private Appearance appearance1 = new Appearance();
        private Appearance appearance2 = new Appearance();
        private Appearance appearance3 = new Appearance();
        private Appearance appearance4 = new Appearance();
        private Appearance appearance5 = new Appearance();

        /// <summary>
        /// The components container owns the tooltip, both error providers and the toolbars
        /// manager, since each was created with it, so disposing it releases all of them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a "Datos" header group, a criteria tab with four priority combos, a
        /// unit-cost tab with the grid and three buttons, and one "Guardar" toolbar tool. The
        /// combos' DataValue strings are never read; the code loads and saves SelectedIndex, so
        /// each item's position in its AddRange array is the stored number. For example, "Estimado
        /// &gt; Contratado &gt; Previsto &gt; Ultima Compra" is at index 2, so choosing it saves 2.
        /// Reordering the items would change the meaning of values already saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ValueListItem item = new ValueListItem();
            ValueListItem item2 = new ValueListItem();
            ValueListItem item3 = new ValueListItem();
            ValueListItem item4 = new ValueListItem();
            ValueListItem item5 = new ValueListItem();
            ValueListItem item6 = new ValueListItem();
            ValueListItem item7 = new ValueListItem();
            ValueListItem item8 = new ValueListItem();
            ValueListItem item9 = new ValueListItem();
            ValueListItem item10 = new ValueListItem();
            ValueListItem item11 = new ValueListItem();
            ValueListItem item12 = new ValueListItem();
            ValueListItem item13 = new ValueListItem();
            ValueListItem item14 = new ValueListItem();
            ValueListItem item15 = new ValueListItem();
            ValueListItem item16 = new ValueListItem();
            ValueListItem item17 = new ValueListItem();
            ValueListItem item18 = new ValueListItem();
            ValueListItem item19 = new ValueListItem();
            ValueListItem item20 = new ValueListItem();
            ValueListItem item21 = new ValueListItem();
            ValueListItem item22 = new ValueListItem();
            ValueListItem item23 = new ValueListItem();
            UltraTab tab = new UltraTab();
            UltraTab tab2 = new UltraTab();
            Appearance appearance = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            UltraToolbar toolbar = new UltraToolbar("objUltraToolbar");
            ButtonTool tool = new ButtonTool("Guardar");
            ButtonTool tool2 = new ButtonTool("Guardar");
            this.objUltraTabPageControlProductos = new UltraTabPageControl();
            this.objZalvovexLabel9 = new ZalvovexLabel();
            this.objZalvovexComboEditorCostoEstimado = new ZalvovexComboEditor();
            this.objZalvovexLabel8 = new ZalvovexLabel();
            this.objZalvovexComboEditorCostoContratado = new ZalvovexComboEditor();
            this.objZalvovexComboEditorCostoUltimaCompra = new ZalvovexComboEditor();
            this.objZalvovexLabel7 = new ZalvovexLabel();
            this.objZalvovexComboEditorCostoPrevisto = new ZalvovexComboEditor();
            this.objZalvovexLabel6 = new ZalvovexLabel();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.objZalvovexButtonPorcentaje = new ZalvovexButton();
            this.objZalvovexWinGridCostos = new ZalvovexWinGrid();
            this.objZalvovexButtonCargarCostos = new ZalvovexButton();
            this.objZalvovexButtonModificarCostos = new ZalvovexButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderComboObras = new ErrorProvider(this.components);
            this.objErrorProviderComboBox = new ErrorProvider(this.components);
            this.FormCostoEstimado_Fill_Panel = new Panel();
            this.objZalvovexTabControl = new ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.groupBox1 = new GroupBox();
            this.objZalvovexCheckEditorActiva = new ZalvovexCheckEditor();
            this.objZalvovexLabel3 = new ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new ZalvovexDateTimeEditor();
            this.objZalvovexLabel4 = new ZalvovexLabel();
            this.objZalvovexTextEditorCreada = new ZalvovexTextEditor();
            this.objZalvovexTextEditorVersion = new ZalvovexTextEditor();
            this.objZalvovexLabel2 = new ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionObra = new ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new ZalvovexTextEditor();
            this.objZalvovexLabel1 = new ZalvovexLabel();
            this.objZalvovexLabel5 = new ZalvovexLabel();
            this.objZalvovexTextEditorDescripcion = new ZalvovexTextEditor();
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.objultraToolbarsManager = new UltraToolbarsManager(this.components);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.objUltraTabPageControlProductos.SuspendLayout();
            this.objZalvovexComboEditorCostoEstimado.BeginInit();
            this.objZalvovexComboEditorCostoContratado.BeginInit();
            this.objZalvovexComboEditorCostoUltimaCompra.BeginInit();
            this.objZalvovexComboEditorCostoPrevisto.BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexWinGridCostos.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
            this.FormCostoEstimado_Fill_Panel.SuspendLayout();
            this.objZalvovexTabControl.BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.objZalvovexDateTimeEditorFecha.BeginInit();
            this.objZalvovexTextEditorCreada.BeginInit();
            this.objZalvovexTextEditorVersion.BeginInit();
            this.objZalvovexTextEditorDescripcionObra.BeginInit();
            this.objZalvovexTextEditorCodigoObra.BeginInit();
            this.objZalvovexTextEditorDescripcion.BeginInit();
            this.objultraToolbarsManager.BeginInit();
            base.SuspendLayout();
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel9);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoEstimado);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel8);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoContratado);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoUltimaCompra);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel7);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoPrevisto);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel6);
            this.objUltraTabPageControlProductos.Location = new Point(-10000, -10000);
            this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
            this.objUltraTabPageControlProductos.Size = new Size(0x3b0, 0x1ba);

            this.objZalvovexLabel9.AutoSize = true;
            this.objZalvovexLabel9.Clave = false;
            this.objZalvovexLabel9.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel9.Location = new Point(11, 0x60);
            this.objZalvovexLabel9.ModificableDiseño = true;
            this.objZalvovexLabel9.ModificableHabilitado = true;
            this.objZalvovexLabel9.ModificableVisible = true;
            this.objZalvovexLabel9.Name = "objZalvovexLabel9";
            this.objZalvovexLabel9.ZalvovexVisible = true;
            this.objZalvovexLabel9.Size = new Size(0x54, 14);
            this.objZalvovexLabel9.SoloLectura = false;
            this.objZalvovexLabel9.TabIndex = 6;
            this.objZalvovexLabel9.Text = "Costo Estimado";
            this.objZalvovexComboEditorCostoEstimado.Clave = false;
            this.objZalvovexComboEditorCostoEstimado.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorCostoEstimado.DropDownStyle = DropDownStyle.DropDownList;
            item.DataValue = "0";
            item.DisplayText = "No Calcular";
            item2.DataValue = "1";
            item2.DisplayText = "Estimado > Contratado > Ultima Compra > Previsto";
            item3.DataValue = "2";
            item3.DisplayText = "Estimado > Contratado > Previsto > Ultima Compra";
            item4.DataValue = "3";
            item4.DisplayText = "Estimado > Ultima Compra > Contratado > Previsto";
            item5.DataValue = "4";
            item5.DisplayText = "Estimado > Ultima Compra > Previsto > Contratado";
            item6.DataValue = "5";
            item6.DisplayText = "Estimado > Previsto > Contratado > Ultima Compra";
            item7.DataValue = "6";
            item7.DisplayText = "Estimado > Previsto > Ultima Compra > Contratado";
            this.objZalvovexComboEditorCostoEstimado.Items.AddRange(new ValueListItem[] { item, item2, item3, item4, item5, item6, item7 });
            this.objZalvovexComboEditorCostoEstimado.Location = new Point(0x81, 0x60);
            this.objZalvovexComboEditorCostoEstimado.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoEstimado.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoEstimado.ModificableVisible = true;
            this.objZalvovexComboEditorCostoEstimado.Name = "objZalvovexComboEditorCostoEstimado";
            this.objZalvovexComboEditorCostoEstimado.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoEstimado.Size = new Size(0x110, 0x15);
            this.objZalvovexComboEditorCostoEstimado.SoloLectura = false;
            this.objZalvovexComboEditorCostoEstimado.TabIndex = 7;
            this.objZalvovexLabel8.AutoSize = true;
            this.objZalvovexLabel8.Clave = false;
            this.objZalvovexLabel8.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel8.Location = new Point(11, 0x45);
            this.objZalvovexLabel8.ModificableDiseño = true;
            this.objZalvovexLabel8.ModificableHabilitado = true;
            this.objZalvovexLabel8.ModificableVisible = true;
            this.objZalvovexLabel8.Name = "objZalvovexLabel8";
            this.objZalvovexLabel8.ZalvovexVisible = true;
            this.objZalvovexLabel8.Size = new Size(0x70, 14);
            this.objZalvovexLabel8.SoloLectura = false;
            this.objZalvovexLabel8.TabIndex = 4;
            this.objZalvovexLabel8.Text = "Costo Ultima Compra";
            this.objZalvovexComboEditorCostoContratado.Clave = false;
            this.objZalvovexComboEditorCostoContratado.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorCostoContratado.DropDownStyle = DropDownStyle.DropDownList;
            item8.DataValue = "0";
            item8.DisplayText = "No Calcular";
            item9.DataValue = "1";
            item9.DisplayText = "Contratado > Ultima Compra > Estimado > Previsto";
            item10.DataValue = "2";
            item10.DisplayText = "Contratado > Ultima Compra > Previsto > Estimado";
            item11.DataValue = "3";
            item11.DisplayText = "Contratado > Estimado > Ultima Compra > Previsto";
            item12.DataValue = "4";
            item12.DisplayText = "Contratado > Estimado > Previsto > Ultima Compra";
            item13.DataValue = "5";
            item13.DisplayText = "Contratado > Previsto > Ultima Compra > Estimado";
            item14.DataValue = "6";
            item14.DisplayText = "Contratado > Previsto > Estimado > Ultima Compra";
            this.objZalvovexComboEditorCostoContratado.Items.AddRange(new ValueListItem[] { item8, item9, item10, item11, item12, item13, item14 });
            this.objZalvovexComboEditorCostoContratado.Location = new Point(0x81, 0x2a);
            this.objZalvovexComboEditorCostoContratado.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoContratado.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoContratado.ModificableVisible = true;
            this.objZalvovexComboEditorCostoContratado.Name = "objZalvovexComboEditorCostoContratado";
            this.objZalvovexComboEditorCostoContratado.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoContratado.Size = new Size(0x110, 0x15);
            this.objZalvovexComboEditorCostoContratado.SoloLectura = false;
            this.objZalvovexComboEditorCostoContratado.TabIndex = 3;
            this.objZalvovexComboEditorCostoUltimaCompra.Clave = false;
            this.objZalvovexComboEditorCostoUltimaCompra.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorCostoUltimaCompra.DropDownStyle = DropDownStyle.DropDownList;
            item15.DataValue = "0";
            item15.DisplayText = "No Calcular";
            item16.DataValue = "1";
            item16.DisplayText = "Ultima Compra > Contratado > Estimado > Previsto";
            item17.DataValue = "2";
            item17.DisplayText = "Ultima Compra > Contratado > Previsto > Estimado";
            item18.DataValue = "3";
            item18.DisplayText = "Ultima Compra > Estimado > Contratado > Previsto";
            item19.DataValue = "4";
            item19.DisplayText = "Ultima Compra > Estimado > Previsto > Contratado";
            item20.DataValue = "5";
            item20.DisplayText = "Ultima Compra > Previsto > Contratado > Estimado";
            item21.DataValue = "6";
            item21.DisplayText = "Ultima Compra > Previsto > Estimado > Contratado";
            this.objZalvovexComboEditorCostoUltimaCompra.Items.AddRange(new ValueListItem[] { item15, item16, item17, item18, item19, item20, item21 });
            this.objZalvovexComboEditorCostoUltimaCompra.Location = new Point(0x81, 0x45);
            this.objZalvovexComboEditorCostoUltimaCompra.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoUltimaCompra.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoUltimaCompra.ModificableVisible = true;
            this.objZalvovexComboEditorCostoUltimaCompra.Name = "objZalvovexComboEditorCostoUltimaCompra";
            this.objZalvovexComboEditorCostoUltimaCompra.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoUltimaCompra.Size = new Size(0x110, 0x15);
            this.objZalvovexComboEditorCostoUltimaCompra.SoloLectura = false;
            this.objZalvovexComboEditorCostoUltimaCompra.TabIndex = 5;
            this.objZalvovexLabel7.AutoSize = true;
            this.objZalvovexLabel7.Clave = false;
            this.objZalvovexLabel7.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel7.Location = new Point(11, 0x2a);
            this.objZalvovexLabel7.ModificableDiseño = true;
            this.objZalvovexLabel7.ModificableHabilitado = true;
            this.objZalvovexLabel7.ModificableVisible = true;
            this.objZalvovexLabel7.Name = "objZalvovexLabel7";
            this.objZalvovexLabel7.ZalvovexVisible = true;
            this.objZalvovexLabel7.Size = new Size(0x5d, 14);
            this.objZalvovexLabel7.SoloLectura = false;
            this.objZalvovexLabel7.TabIndex = 2;
            this.objZalvovexLabel7.Text = "Costo Contratado";
            this.objZalvovexComboEditorCostoPrevisto.Clave = false;
            this.objZalvovexComboEditorCostoPrevisto.ColorDeFondo = Color.Empty;
            this.objZalvovexComboEditorCostoPrevisto.DropDownStyle = DropDownStyle.DropDownList;
            item22.DataValue = "0";
            item22.DisplayText = "No Calcular";
            item23.DataValue = "1";
            item23.DisplayText = "Previsto";
            this.objZalvovexComboEditorCostoPrevisto.Items.AddRange(new ValueListItem[] { item22, item23 });
            this.objZalvovexComboEditorCostoPrevisto.Location = new Point(0x81, 15);
            this.objZalvovexComboEditorCostoPrevisto.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoPrevisto.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoPrevisto.ModificableVisible = true;
            this.objZalvovexComboEditorCostoPrevisto.Name = "objZalvovexComboEditorCostoPrevisto";
            this.objZalvovexComboEditorCostoPrevisto.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoPrevisto.Size = new Size(0x110, 0x15);
            this.objZalvovexComboEditorCostoPrevisto.SoloLectura = false;
            this.objZalvovexComboEditorCostoPrevisto.TabIndex = 1;
            this.objZalvovexLabel6.AutoSize = true;
            this.objZalvovexLabel6.Clave = false;
            this.objZalvovexLabel6.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel6.Location = new Point(11, 15);
            this.objZalvovexLabel6.ModificableDiseño = true;
            this.objZalvovexLabel6.ModificableHabilitado = true;
            this.objZalvovexLabel6.ModificableVisible = true;
            this.objZalvovexLabel6.Name = "objZalvovexLabel6";
            this.objZalvovexLabel6.ZalvovexVisible = true;
            this.objZalvovexLabel6.Size = new Size(0x4e, 14);
            this.objZalvovexLabel6.SoloLectura = false;
            this.objZalvovexLabel6.TabIndex = 0;
            this.objZalvovexLabel6.Text = "Costo Previsto";
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonPorcentaje);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCostos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonCargarCostos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonModificarCostos);
            this.ultraTabPageControl1.Location = new Point(2, 0x18);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(0x3b0, 0x1ba);

            this.objZalvovexButtonPorcentaje.Clave = false;
            this.objZalvovexButtonPorcentaje.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonPorcentaje.Location = new Point(0x1ec, 8);
            this.objZalvovexButtonPorcentaje.ModificableDiseño = true;
            this.objZalvovexButtonPorcentaje.ModificableHabilitado = true;
            this.objZalvovexButtonPorcentaje.ModificableVisible = true;
            this.objZalvovexButtonPorcentaje.Name = "objZalvovexButtonPorcentaje";
            this.objZalvovexButtonPorcentaje.ZalvovexVisible = true;
            this.objZalvovexButtonPorcentaje.Size = new Size(0xd3, 0x17);
            this.objZalvovexButtonPorcentaje.SoloLectura = false;
            this.objZalvovexButtonPorcentaje.TabIndex = 2;
            this.objZalvovexButtonPorcentaje.Text = "Modificación  % de Costos Estimados";
            this.objZalvovexButtonPorcentaje.Click += new EventHandler(this.objZalvovexButtonPorcentaje_Click);
            this.objZalvovexWinGridCostos.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.objZalvovexWinGridCostos.Clave = false;
            this.objZalvovexWinGridCostos.ColorDeFondo = Color.Empty;
            this.objZalvovexWinGridCostos.Location = new Point(8, 40);
            this.objZalvovexWinGridCostos.ModificableDiseño = true;
            this.objZalvovexWinGridCostos.ModificableHabilitado = true;
            this.objZalvovexWinGridCostos.ModificableVisible = true;
            this.objZalvovexWinGridCostos.Name = "objZalvovexWinGridCostos";
            this.objZalvovexWinGridCostos.ZalvovexVisible = true;
            this.objZalvovexWinGridCostos.Size = new Size(0x39f, 0x183);
            this.objZalvovexWinGridCostos.SoloLectura = false;
            this.objZalvovexWinGridCostos.TabIndex = 1;
            this.objZalvovexWinGridCostos.Text = "Costos";
            this.objZalvovexWinGridCostos.UseOsThemes = DefaultableBoolean.False;
            this.objZalvovexButtonCargarCostos.Clave = false;
            this.objZalvovexButtonCargarCostos.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonCargarCostos.Location = new Point(11, 8);
            this.objZalvovexButtonCargarCostos.ModificableDiseño = true;
            this.objZalvovexButtonCargarCostos.ModificableHabilitado = true;
            this.objZalvovexButtonCargarCostos.ModificableVisible = true;
            this.objZalvovexButtonCargarCostos.Name = "objZalvovexButtonCargarCostos";
            this.objZalvovexButtonCargarCostos.ZalvovexVisible = true;
            this.objZalvovexButtonCargarCostos.Size = new Size(0x116, 0x17);
            this.objZalvovexButtonCargarCostos.SoloLectura = false;
            this.objZalvovexButtonCargarCostos.TabIndex = 0;
            this.objZalvovexButtonCargarCostos.Text = "Cargar Costos (Previsto/Contratado/Ult.Compra)";
            this.objZalvovexButtonCargarCostos.Click += new EventHandler(this.objZalvovexButtonCargarCostos_Click);
            this.objZalvovexButtonModificarCostos.Clave = false;
            this.objZalvovexButtonModificarCostos.ColorDeFondo = Color.Empty;
            this.objZalvovexButtonModificarCostos.Location = new Point(0x124, 8);
            this.objZalvovexButtonModificarCostos.ModificableDiseño = true;
            this.objZalvovexButtonModificarCostos.ModificableHabilitado = true;
            this.objZalvovexButtonModificarCostos.ModificableVisible = true;
            this.objZalvovexButtonModificarCostos.Name = "objZalvovexButtonModificarCostos";
            this.objZalvovexButtonModificarCostos.ZalvovexVisible = true;
            this.objZalvovexButtonModificarCostos.Size = new Size(0xc2, 0x17);
            this.objZalvovexButtonModificarCostos.SoloLectura = false;
            this.objZalvovexButtonModificarCostos.TabIndex = 0;
            this.objZalvovexButtonModificarCostos.Text = "Modificar Costo Estimado Unitario";
            this.objZalvovexButtonModificarCostos.Click += new EventHandler(this.objZalvovexButtonModificarCostos_Click);
            this.objErrorProviderComboObras.ContainerControl = this;
            this.objErrorProviderComboBox.ContainerControl = this;
            this.FormCostoEstimado_Fill_Panel.BorderStyle = BorderStyle.FixedSingle;
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.objZalvovexTabControl);
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.groupBox1);
            this.FormCostoEstimado_Fill_Panel.Dock = DockStyle.Fill;
            this.FormCostoEstimado_Fill_Panel.Location = new Point(0, 0x1a);
            this.FormCostoEstimado_Fill_Panel.Name = "FormCostoEstimado_Fill_Panel";
            this.FormCostoEstimado_Fill_Panel.Size = new Size(0x3cc, 0x257);
            this.FormCostoEstimado_Fill_Panel.TabIndex = 0;
            this.objZalvovexTabControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.objUltraTabPageControlProductos);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControl.Location = new Point(11, 0x76);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new Size(0x3b4, 0x1d4);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 1;
            tab.Key = "Criterios";
            tab.TabPage = this.objUltraTabPageControlProductos;
            tab.Text = "Criterios de Búsqueda";
            tab2.Key = "Costos";
            tab2.TabPage = this.ultraTabPageControl1;
            tab2.Text = "Costos Unitarios";
                        this.objZalvovexTabControl.Tabs.AddRange(new UltraTab[] { tab, tab2 });
            this.objZalvovexTabControl.TabStop = false;
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(0x3b0, 0x1ba);

            this.groupBox1.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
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
            this.groupBox1.Location = new Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x3b8, 0x6c);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos";
            this.objZalvovexCheckEditorActiva.CheckAlign = ContentAlignment.MiddleRight;
            this.objZalvovexCheckEditorActiva.Clave = false;
            this.objZalvovexCheckEditorActiva.ColorDeFondo = Color.Empty;
            this.objZalvovexCheckEditorActiva.Location = new Point(0xa3, 0x2e);
            this.objZalvovexCheckEditorActiva.ModificableDiseño = true;
            this.objZalvovexCheckEditorActiva.ModificableHabilitado = true;
            this.objZalvovexCheckEditorActiva.ModificableVisible = true;
            this.objZalvovexCheckEditorActiva.Name = "objZalvovexCheckEditorActiva";
            this.objZalvovexCheckEditorActiva.ZalvovexVisible = true;
            this.objZalvovexCheckEditorActiva.Size = new Size(0x36, 20);
            this.objZalvovexCheckEditorActiva.SoloLectura = false;
            this.objZalvovexCheckEditorActiva.TabIndex = 5;
            this.objZalvovexCheckEditorActiva.Text = "Activa";
            this.objZalvovexLabel3.AutoSize = true;
            this.objZalvovexLabel3.Clave = false;
            this.objZalvovexLabel3.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.objZalvovexLabel3.Location = new Point(0xfd, 0x31);
            this.objZalvovexLabel3.ModificableDiseño = true;
            this.objZalvovexLabel3.ModificableHabilitado = true;
            this.objZalvovexLabel3.ModificableVisible = true;
            this.objZalvovexLabel3.Name = "objZalvovexLabel3";
            this.objZalvovexLabel3.ZalvovexVisible = true;
            this.objZalvovexLabel3.Size = new Size(0x24, 14);
            this.objZalvovexLabel3.SoloLectura = false;
            this.objZalvovexLabel3.TabIndex = 6;
            this.objZalvovexLabel3.Text = "Fecha";
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new DateTime(0x7d6, 5, 0x1f, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.Location = new Point(0x127, 0x2e);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new Size(0x58, 0x15);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 7;
            this.objZalvovexDateTimeEditorFecha.Value = new DateTime(0x7d6, 5, 0x1f, 0, 0, 0, 0);
            this.objZalvovexLabel4.AutoSize = true;
            this.objZalvovexLabel4.Clave = false;
            this.objZalvovexLabel4.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.objZalvovexLabel4.Location = new Point(0x190, 0x31);
            this.objZalvovexLabel4.ModificableDiseño = true;
            this.objZalvovexLabel4.ModificableHabilitado = true;
            this.objZalvovexLabel4.ModificableVisible = true;
            this.objZalvovexLabel4.Name = "objZalvovexLabel4";
            this.objZalvovexLabel4.ZalvovexVisible = true;
            this.objZalvovexLabel4.Size = new Size(0x29, 14);
            this.objZalvovexLabel4.SoloLectura = false;
            this.objZalvovexLabel4.TabIndex = 8;
            this.objZalvovexLabel4.Text = "Creada";
            this.objZalvovexTextEditorCreada.Clave = false;
            this.objZalvovexTextEditorCreada.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorCreada.Enabled = false;
            this.objZalvovexTextEditorCreada.Location = new Point(0x1bf, 0x2e);
            this.objZalvovexTextEditorCreada.ModificableDiseño = true;
            this.objZalvovexTextEditorCreada.ModificableHabilitado = true;
            this.objZalvovexTextEditorCreada.ModificableVisible = false;
            this.objZalvovexTextEditorCreada.Name = "objZalvovexTextEditorCreada";
            this.objZalvovexTextEditorCreada.ReadOnly = true;
            this.objZalvovexTextEditorCreada.ZalvovexVisible = true;
            this.objZalvovexTextEditorCreada.Size = new Size(0x4a, 0x15);
            this.objZalvovexTextEditorCreada.SoloLectura = true;
            this.objZalvovexTextEditorCreada.TabIndex = 9;
            this.objZalvovexTextEditorCreada.TabStop = false;
            appearance.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorVersion.Appearance = appearance;
            this.objZalvovexTextEditorVersion.Clave = false;
            this.objZalvovexTextEditorVersion.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorVersion.Enabled = false;
            this.objZalvovexTextEditorVersion.Location = new Point(0x53, 0x2e);
            this.objZalvovexTextEditorVersion.MaxLength = 5;
            this.objZalvovexTextEditorVersion.ModificableDiseño = true;
            this.objZalvovexTextEditorVersion.ModificableHabilitado = true;
            this.objZalvovexTextEditorVersion.ModificableVisible = false;
            this.objZalvovexTextEditorVersion.Name = "objZalvovexTextEditorVersion";
            this.objZalvovexTextEditorVersion.ReadOnly = true;
            this.objZalvovexTextEditorVersion.ZalvovexVisible = true;
            this.objZalvovexTextEditorVersion.Size = new Size(0x4a, 0x15);
            this.objZalvovexTextEditorVersion.SoloLectura = true;
            this.objZalvovexTextEditorVersion.TabIndex = 4;
            this.objZalvovexLabel2.AutoSize = true;
            this.objZalvovexLabel2.Clave = false;
            this.objZalvovexLabel2.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.objZalvovexLabel2.Location = new Point(14, 0x31);
            this.objZalvovexLabel2.ModificableDiseño = true;
            this.objZalvovexLabel2.ModificableHabilitado = true;
            this.objZalvovexLabel2.ModificableVisible = true;
            this.objZalvovexLabel2.Name = "objZalvovexLabel2";
            this.objZalvovexLabel2.ZalvovexVisible = true;
            this.objZalvovexLabel2.Size = new Size(0x2b, 14);
            this.objZalvovexLabel2.SoloLectura = false;
            this.objZalvovexLabel2.TabIndex = 3;
            this.objZalvovexLabel2.Text = "Versión";
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new Point(0xa3, 0x13);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new Size(0x166, 0x15);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 2;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            appearance2.TextHAlignAsString = "Left";

            this.objZalvovexTextEditorCodigoObra.Appearance = appearance2;
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Enabled = false;
            this.objZalvovexTextEditorCodigoObra.Location = new Point(0x53, 0x13);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ReadOnly = true;
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new Size(0x4a, 0x15);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = true;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexLabel1.AutoSize = true;
            this.objZalvovexLabel1.Clave = false;
            this.objZalvovexLabel1.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.objZalvovexLabel1.Location = new Point(14, 0x16);
            this.objZalvovexLabel1.ModificableDiseño = true;
            this.objZalvovexLabel1.ModificableHabilitado = true;
            this.objZalvovexLabel1.ModificableVisible = true;
            this.objZalvovexLabel1.Name = "objZalvovexLabel1";
            this.objZalvovexLabel1.ZalvovexVisible = true;
            this.objZalvovexLabel1.Size = new Size(0x20, 14);
            this.objZalvovexLabel1.SoloLectura = false;
            this.objZalvovexLabel1.TabIndex = 0;
            this.objZalvovexLabel1.Text = "Obra:";
            this.objZalvovexLabel5.AutoSize = true;
            this.objZalvovexLabel5.Clave = false;
            this.objZalvovexLabel5.ColorDeFondo = Color.Empty;
            this.objZalvovexLabel5.Location = new Point(14, 0x49);
            this.objZalvovexLabel5.ModificableDiseño = true;
            this.objZalvovexLabel5.ModificableHabilitado = true;
            this.objZalvovexLabel5.ModificableVisible = true;
            this.objZalvovexLabel5.Name = "objZalvovexLabel5";
            this.objZalvovexLabel5.ZalvovexVisible = true;
            this.objZalvovexLabel5.Size = new Size(0x3f, 14);
            this.objZalvovexLabel5.SoloLectura = false;
            this.objZalvovexLabel5.TabIndex = 10;
            this.objZalvovexLabel5.Text = "Descripción";
            this.objZalvovexTextEditorDescripcion.AutoSize = false;
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = Color.Empty;
            this.objZalvovexTextEditorDescripcion.DisplayStyle = EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcion.Location = new Point(0x53, 0x49);
            this.objZalvovexTextEditorDescripcion.MaxLength = 100;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcion.Size = new Size(0x1b6, 20);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 11;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.Location = new Point(0, 0x1a);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Left";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.Size = new Size(0, 0x257);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
            appearance3.BackColor = Color.FromArgb(0xc2, 0xde, 0xf8);
            this.objultraToolbarsManager.Appearance = appearance3;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(Form);
            this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = ToolbarStyle.Office2003;
            toolbar.DockedColumn = 0;
            toolbar.DockedRow = 0;
            toolbar.IsMainMenuBar = true;
            toolbar.NonInheritedTools.AddRange(new ToolBase[] { tool });
            toolbar.Text = "objUltraToolbar";
                        this.objultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { toolbar });
            tool2.SharedProps.Caption = "Guardar";
            tool2.SharedProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            tool2.SharedProps.ToolTipText = "Aceptar Configuración";
            this.objultraToolbarsManager.Tools.AddRange(new ToolBase[] { tool2 });
            this.objultraToolbarsManager.ToolClick += new ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.Location = new Point(0x3cc, 0x1a);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Right";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.Size = new Size(0, 0x257);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Top";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.Size = new Size(0x3cc, 0x1a);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.Location = new Point(0, 0x271);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Bottom";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.Size = new Size(0x3cc, 0);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
            this.AutoScroll = true;
            this.AutoScrollMargin = new Size(780, 200);
            this.AutoScrollMinSize = new Size(20, 50);
            this.BackColor = Color.FromArgb(0xd8, 0xe4, 0xf8);
            base.ClientSize = new Size(0x3cc, 0x271);
            base.Controls.Add(this.FormCostoEstimado_Fill_Panel);
            base.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Left);
            base.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Right);
            base.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Top);
            base.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.MaximizeBox = false;
            base.Name = "FormConfiguracionVersion";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración de Cálculo de Costo - Configuración de Versión";
            base.Load += new EventHandler(this.FormConfiguracionVersion_Load);
            base.FormClosed += new FormClosedEventHandler(this.FormConfiguracionVersion_FormClosed);
            this.objUltraTabPageControlProductos.ResumeLayout(false);
            this.objUltraTabPageControlProductos.PerformLayout();
            this.objZalvovexComboEditorCostoEstimado.EndInit();
            this.objZalvovexComboEditorCostoContratado.EndInit();
            this.objZalvovexComboEditorCostoUltimaCompra.EndInit();
            this.objZalvovexComboEditorCostoPrevisto.EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexWinGridCostos.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
            this.FormCostoEstimado_Fill_Panel.ResumeLayout(false);
            this.objZalvovexTabControl.EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.objZalvovexDateTimeEditorFecha.EndInit();
            this.objZalvovexTextEditorCreada.EndInit();
            this.objZalvovexTextEditorVersion.EndInit();
            this.objZalvovexTextEditorDescripcionObra.EndInit();
            this.objZalvovexTextEditorCodigoObra.EndInit();
            this.objZalvovexTextEditorDescripcion.EndInit();
            this.objultraToolbarsManager.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Leaves obra and descripcion null and version 0, and Load uses them as they are.
        /// </summary>
        public FormConfiguracionVersion()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so that the controls passed in already exist; the
            // screen id matches the one used in setScreenId.
            Regionalizar.recorrerControles(this, "1200248", DatosUser.Idioma);
            // Called last, so the id suffix is appended to the title as it stands after
            // regionalization.
            this.setScreenId();
        }

        public FormConfiguracionVersion(string codobra, string descripcionobra, long version)
        {
            // The fields are assigned here, but they are only read later, by the Load handler and
            // the buttons, so placing them before InitializeComponent is not required.
            this.obra = codobra;
            this.descripcion = descripcionobra;
            this.version = version;
            this.InitializeComponent();
            Regionalizar.recorrerControles(this, "1200248", DatosUser.Idioma);
            this.setScreenId();
        }

        /// <summary>
        /// Appends the ScreenId to the title through string concatenation; each call appends again,
        /// so calling it twice doubles the suffix.
        /// </summary>
        public void setScreenId()
        {
            ScreenId id = new ScreenId("12", "1200248");
            this.Text = this.Text + id;
        }

        private void FormConfiguracionVersion_Load(object sender, EventArgs e)
        {
            // Loads the data before focusing, so the description editor gets focus with its stored
            // text already in it.
            this.CargarDatos();
            this.objZalvovexTextEditorDescripcion.Focus();
        }

        private void FormConfiguracionVersion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the reference kept under the form's Name, which InitializeComponent sets to
            // "FormConfiguracionVersion".
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(base.Name);
        }

        /// <summary>
        /// Regenerates unit costs in three steps: CalcularAcopioNecesidades fills necesidades for
        /// the work using its production budget; CrearUnitarios writes that table as this version's
        /// unit costs; CargarGrid then shows the result. Each call gets the main connection on its
        /// own through GetConexionPrincipal.
        /// </summary>
        private void objZalvovexButtonCargarCostos_Click(object sender, EventArgs e)
        {
            DataTable necesidades = new DataTable();
            Descomp.CalcularAcopioNecesidades(ref necesidades, this.obra, ObraPres.PresuProduccion(this.obra, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            ConfCostoEstimadoObra.CrearUnitarios(this.obra, this.version, necesidades, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            this.CargarGrid();
        }

        private void objultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The key matches the ButtonTool "Guardar" registered in InitializeComponent; any
            // other tool key does nothing.
            if (e.Tool.Key == "Guardar")
            {
                this.Guardar();
            }
        }

        private void objZalvovexButtonModificarCostos_Click(object sender, EventArgs e)
        {
            this.Configurar();
        }

        private void objZalvovexButtonPorcentaje_Click(object sender, EventArgs e)
        {
            FormConfiguracionCostoModificacionCostosEstimados forms = new FormConfiguracionCostoModificacionCostosEstimados(this.obra, this.descripcion, this.version);
            // Attached before ShowDialog so that the grid reloads with the percentage changes when
            // the modal dialog closes.
            forms.FormClosed += new FormClosedEventHandler(this.Modificacion_FormClosed);
            forms.ShowDialog();
            forms.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
        }

        private void Modificacion_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.CargarGrid();
        }

        /// <summary>
        /// The header boxes are filled from the fields even when no version row exists. In that
        /// case the date, description, active flag and combos keep their designer defaults, and the
        /// grid is not loaded.
        /// </summary>
        private void CargarDatos()
        {
            this.objZalvovexTextEditorCodigoObra.Text = this.obra;
            this.objZalvovexTextEditorDescripcionObra.Text = this.descripcion;
            this.objZalvovexTextEditorVersion.Text = this.version.ToString();
            DataRow pRow = ConfCostoEstimadoObra.ObtenerVersion(this.obra, this.version, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            if (pRow != null)
            {
                this.objZalvovexTextEditorCreada.Text = pRow["CREADAPOR"].ToString();
                this.objZalvovexDateTimeEditorFecha.Value = pRow["FECHA"];
                this.objZalvovexTextEditorDescripcion.Text = pRow["DESCRIPCION"].ToString();
                // bool.Parse accepts only "True" or "False" text (any case), so any other stored
                // text makes it throw.
                this.objZalvovexCheckEditorActiva.Checked = bool.Parse(pRow["ACTIVA"].ToString());
                // The stored integer is used directly as the combo position. For example,
                // COSTOESTIMADO = 3 selects "Estimado > Ultima Compra > Contratado > Previsto".
                // Text that is not an integer makes int.Parse throw.
                this.objZalvovexComboEditorCostoPrevisto.SelectedIndex = int.Parse(pRow["COSTOPREVISTO"].ToString());
                this.objZalvovexComboEditorCostoContratado.SelectedIndex = int.Parse(pRow["COSTOCONTRATADO"].ToString());
                this.objZalvovexComboEditorCostoUltimaCompra.SelectedIndex = int.Parse(pRow["COSTOULTIMACOMPRA"].ToString());
                this.objZalvovexComboEditorCostoEstimado.SelectedIndex = int.Parse(pRow["COSTOESTIMADO"].ToString());
                this.CargarGrid();
            }
        }

        /// <summary>
        /// Builds a fresh DataSet and a fresh grid helper on each call, replacing the previous
        /// helper, so repeated reloads do not stack data. CostosUnitarios fills mDs for this work
        /// and version before the helper binds it to the grid.
        /// </summary>
        private void CargarGrid()
        {
            DataSet mDs = new DataSet();
            BBDD pConex = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            ConfCostoEstimadoObra.getSQLCostosUnitarios(this.obra, this.version, pConex);
            ConfCostoEstimadoObra.CostosUnitarios(ref mDs, this.obra, this.version, pConex);
            this.objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridCostos, string.Empty, ref mDs, false, pConex, "ConfCostoEstimadoObraUnitarios");
            // Two header lines are needed because the numeric column captions contain "\n", e.g.
            // "Previsto\nx Unid.".
            this.objZalvovexGridSoloClass.setHeaderLines(2);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("idUniPar", "Unitario", 80, 90, 120, 10, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("DescUniPar", "Descripción", 80, 200, 500, 10, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("TipoUniPar", "Tipo", 80, 80, 100, 10, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Unidades", "Unidades\nPend. Ejec.", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CostoPrevisto", "Previsto\nx Unid.", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CostoContratado", "Contratado\nx Unid.", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CostoUltimaCompra", "Ult. Compra\nx Unid.", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CostoEstimado", "Estimado\nx Unid.", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("TotalPrevisto", "Previsto\nTotal", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("TotalContratado", "Contratado\nTotal", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("TotalUltimaCompra", "Ult. Compra\nTotal", 80, 110, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("TotalEstimado", "Estimado\nTotal", 80, 100, 140, 10, false, false, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Comentario", "Comentario", 80, 200, 0x3e8, 10, false, false, true, "Izquierda", 0);
            // The grid is read-only; cost edits go through the separate dialogs opened from the
            // buttons.
            this.objZalvovexGridSoloClass.setGridSoloLectura(true);
            // Units are shown with 3 decimals and every per-unit and total cost column with 6.
            this.objZalvovexGridSoloClass.setDecimal("Unidades", 3);
            this.objZalvovexGridSoloClass.setDecimal("CostoPrevisto", 6);
            this.objZalvovexGridSoloClass.setDecimal("CostoContratado", 6);
            this.objZalvovexGridSoloClass.setDecimal("CostoUltimaCompra", 6);
            this.objZalvovexGridSoloClass.setDecimal("CostoEstimado", 6);
            this.objZalvovexGridSoloClass.setDecimal("TotalPrevisto", 6);
            this.objZalvovexGridSoloClass.setDecimal("TotalContratado", 6);
            this.objZalvovexGridSoloClass.setDecimal("TotalUltimaCompra", 6);
            this.objZalvovexGridSoloClass.setDecimal("TotalEstimado", 6);
            // Called after all columns and formats are set, so that they apply when the grid is
            // refreshed.
            this.objZalvovexGridSoloClass.RefrescarGrid();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and moves focus
        /// to the offending control. Only when all checks pass does it save. It saves each combo's
        /// SelectedIndex, which is the same number CargarDatos later reads back. Nothing on the
        /// form is reloaded after saving.
        /// </summary>
        private void Guardar()
        {
            // Only an exactly empty description is rejected; text made only of spaces passes.
            if (this.objZalvovexTextEditorDescripcion.Text == string.Empty)
            {
                MessageBox.Show("Debe Ingresar Descripción", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.objZalvovexTextEditorDescripcion.Focus();
            }
            else if (this.objZalvovexComboEditorCostoPrevisto.SelectedIndex < 0)
            {
                MessageBox.Show("Debe Seleccionar Costo Previsto", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.objZalvovexComboEditorCostoPrevisto.Focus();
            }
            else if (this.objZalvovexComboEditorCostoContratado.SelectedIndex < 0)
            {
                MessageBox.Show("Debe Seleccionar Costo Contratado", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.objZalvovexComboEditorCostoContratado.Focus();
            }
            else if (this.objZalvovexComboEditorCostoUltimaCompra.SelectedIndex < 0)
            {
                MessageBox.Show("Debe Seleccionar Costo Ultima Compra", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.objZalvovexComboEditorCostoUltimaCompra.Focus();
            }
            else if (this.objZalvovexComboEditorCostoEstimado.SelectedIndex < 0)
            {
                MessageBox.Show("Debe Seleccionar Costo Estimado", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.objZalvovexComboEditorCostoEstimado.Focus();
            }
            else
            {
                ConfCostoEstimadoObra.ModificarCostoEstimadoObra(this.obra, this.version, this.objZalvovexCheckEditorActiva.Checked, this.objZalvovexDateTimeEditorFecha.DateTime, this.objZalvovexTextEditorDescripcion.Text, this.objZalvovexComboEditorCostoPrevisto.SelectedIndex, this.objZalvovexComboEditorCostoContratado.SelectedIndex, this.objZalvovexComboEditorCostoUltimaCompra.SelectedIndex, this.objZalvovexComboEditorCostoEstimado.SelectedIndex, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
        }

        /// <summary>
        /// Needs at least one selected row, but reads every value from ActiveRow. The cells'
        /// display Text is passed as strings to the edit dialog, which is shown modally. No
        /// FormClosed handler is attached here, so the grid is not reloaded when the dialog closes.
        /// </summary>
        private void Configurar()
        {
            string texto;
            string texto2;
            string texto3;
            string texto4;
            string texto5;
            string texto6;
            if (this.objZalvovexWinGridCostos.Selected.Rows.Count == 0)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una Fila", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            else if (this.objZalvovexWinGridCostos.ActiveRow.Cells["idUniPar"].Text == string.Empty)
            {
                ZalvovexMessageBox.Show("Debe seleccionar una Fila", "Sistemas", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            else
            {
                texto = this.objZalvovexWinGridCostos.ActiveRow.Cells["idUniPar"].Text;
                texto2 = this.objZalvovexWinGridCostos.ActiveRow.Cells["DescUniPar"].Text;
                texto3 = this.objZalvovexWinGridCostos.ActiveRow.Cells["TipoUniPar"].Text;
                texto4 = this.objZalvovexWinGridCostos.ActiveRow.Cells["CostoPrevisto"].Text;
                texto5 = this.objZalvovexWinGridCostos.ActiveRow.Cells["CostoContratado"].Text;
                texto6 = this.objZalvovexWinGridCostos.ActiveRow.Cells["CostoUltimaCompra"].Text;
                FormConfiguracionCostoModificarCostoEstimado estimado = new FormConfiguracionCostoModificarCostoEstimado(this.obra, this.descripcion, this.version, texto, texto2, texto3, texto4, texto5, texto6);
                estimado.ShowDialog();
                estimado.MdiParent = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            }
        }
    }
}
