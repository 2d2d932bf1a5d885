/*
 * Shows the header data of one estimated-cost version of a work and applies a percentage
 * adjustment to its costs. The three-argument constructor stores the work code, description and
 * version. Load reads the version row to fill the read-only fields, then disables the cost-type
 * checkboxes. The option set picks either adjusting everything (index 0) or only the checked cost
 * types (index 1). Any change of the option set enables or disables the checkboxes and always
 * clears them. The Aplicar toolbar tool runs Guardar, which validates, issues the update calls and
 * closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using System.Data.SqlClient;
using Zalvovex.WinForms.Util;
using System.Data;
using VelvoRia;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms;
using VelvoRia.WinForms.Util;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

namespace Orathor.ModuloPresupuestosObra
{
    public class FormConfiguracionCostoModificacionCostosEstimados : Form
    {
        /// <summary>
        /// obra, descripcion and version are set only by the three-argument constructor. With the
        /// parameterless one they stay null and 0, and CargarDatos queries with those values.
        /// </summary>
        private string obra;
        private string descripcion;
		private long version;
        private System.Windows.Forms.ErrorProvider objErrorProviderComboObras;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider objErrorProviderComboBox;
        private WelriTor.ZalvovexLabel objZalvovexLabel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexLabel objZalvovexLabel4;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCreada;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorVersion;
        private WelriTor.ZalvovexLabel objZalvovexLabel2;
        private WelriTor.ZalvovexLabel objZalvovexLabel3;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private System.Windows.Forms.ToolTip toolTip;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorActiva;
        private System.Windows.Forms.GroupBox groupBox1;
        private WelriTor.ZalvovexLabel objZalvovexLabel5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private WelriTor.ZalvovexLabel objZalvovexLabel6;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorPartidas;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorGastosGenerales;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMateriales;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMaquinaria;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorManoObra;
        private WelriTor.ZalvovexOptionSet objZalvovexOptionSetSeparador;
        /// <summary>
        /// Its range is set to -99..999 in InitializeComponent. Guardar also rejects an empty value
        /// or 0, so negative percentages down to -99 are accepted.
        /// </summary>
        private WelriTor.ZalvovexNumericEditor objZalvovexTextEditorPorcentaje;
        
        /// <summary>
        /// components owns the tooltip, both error providers and the toolbars manager, so disposing
        /// it releases them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both option set items have an empty DataValue, so the rest of the form reads
        /// CheckedIndex rather than the value. Two ButtonTools share the key "Aplicar": the one in
        /// Tools carries the caption and tooltip, and the one on the toolbar is its placed
        /// instance. ToolClick dispatches on that key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aplicar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aplicar");
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.objZalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorPorcentaje = new WelriTor.ZalvovexNumericEditor();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.objZalvovexCheckEditorPartidas = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorGastosGenerales = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorMateriales = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorMaquinaria = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorManoObra = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexOptionSetSeparador = new WelriTor.ZalvovexOptionSet();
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
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetSeparador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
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
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 51);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 320);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(552, 51);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 320);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(552, 51);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom
            // 
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 371);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.Name = "_FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom";
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(552, 0);
            this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(10, 144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(530, 218);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos para la  Modificación";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.objZalvovexLabel6);
            this.groupBox5.Location = new System.Drawing.Point(14, 26);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(115, 50);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Valor Base";
            // 
            // objZalvovexLabel6
            // 
            this.objZalvovexLabel6.AutoSize = true;
            this.objZalvovexLabel6.Clave = false;
            this.objZalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabel6.Location = new System.Drawing.Point(18, 19);
            this.objZalvovexLabel6.ModificableDiseño = true;
            this.objZalvovexLabel6.ModificableHabilitado = true;
            this.objZalvovexLabel6.ModificableVisible = true;
            this.objZalvovexLabel6.Name = "objZalvovexLabel6";
            this.objZalvovexLabel6.ZalvovexVisible = true;
            this.objZalvovexLabel6.Size = new System.Drawing.Size(78, 14);
            this.objZalvovexLabel6.SoloLectura = false;
            this.objZalvovexLabel6.TabIndex = 0;
            this.objZalvovexLabel6.Text = "Costo Previsto";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.objZalvovexTextEditorPorcentaje);
            this.groupBox4.Location = new System.Drawing.Point(14, 82);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(115, 54);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "% de Ajuste";
            // 
            // objZalvovexTextEditorPorcentaje
            // 
            this.objZalvovexTextEditorPorcentaje.Clave = false;
            this.objZalvovexTextEditorPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPorcentaje.Location = new System.Drawing.Point(22, 20);
            this.objZalvovexTextEditorPorcentaje.MaxValue = 999;
            this.objZalvovexTextEditorPorcentaje.MinValue = -99;
            this.objZalvovexTextEditorPorcentaje.ModificableDiseño = true;
            this.objZalvovexTextEditorPorcentaje.ModificableHabilitado = true;
            this.objZalvovexTextEditorPorcentaje.ModificableVisible = true;
            this.objZalvovexTextEditorPorcentaje.Name = "objZalvovexTextEditorPorcentaje";
            this.objZalvovexTextEditorPorcentaje.ZalvovexVisible = true;
            this.objZalvovexTextEditorPorcentaje.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorPorcentaje.SoloLectura = false;
            this.objZalvovexTextEditorPorcentaje.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorPartidas);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorGastosGenerales);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorMateriales);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorMaquinaria);
            this.groupBox3.Controls.Add(this.objZalvovexCheckEditorManoObra);
            this.groupBox3.Controls.Add(this.objZalvovexOptionSetSeparador);
            this.groupBox3.Location = new System.Drawing.Point(186, 26);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(317, 182);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Costos";
            // 
            // objZalvovexCheckEditorPartidas
            // 
            this.objZalvovexCheckEditorPartidas.Clave = false;
            this.objZalvovexCheckEditorPartidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorPartidas.Location = new System.Drawing.Point(166, 154);
            this.objZalvovexCheckEditorPartidas.ModificableDiseño = true;
            this.objZalvovexCheckEditorPartidas.ModificableHabilitado = true;
            this.objZalvovexCheckEditorPartidas.ModificableVisible = true;
            this.objZalvovexCheckEditorPartidas.Name = "objZalvovexCheckEditorPartidas";
            this.objZalvovexCheckEditorPartidas.ZalvovexVisible = true;
            this.objZalvovexCheckEditorPartidas.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorPartidas.SoloLectura = false;
            this.objZalvovexCheckEditorPartidas.TabIndex = 5;
            this.objZalvovexCheckEditorPartidas.Text = "Partidas";
            // 
            // objZalvovexCheckEditorGastosGenerales
            // 
            this.objZalvovexCheckEditorGastosGenerales.Clave = false;
            this.objZalvovexCheckEditorGastosGenerales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorGastosGenerales.Location = new System.Drawing.Point(166, 128);
            this.objZalvovexCheckEditorGastosGenerales.ModificableDiseño = true;
            this.objZalvovexCheckEditorGastosGenerales.ModificableHabilitado = true;
            this.objZalvovexCheckEditorGastosGenerales.ModificableVisible = true;
            this.objZalvovexCheckEditorGastosGenerales.Name = "objZalvovexCheckEditorGastosGenerales";
            this.objZalvovexCheckEditorGastosGenerales.ZalvovexVisible = true;
            this.objZalvovexCheckEditorGastosGenerales.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorGastosGenerales.SoloLectura = false;
            this.objZalvovexCheckEditorGastosGenerales.TabIndex = 4;
            this.objZalvovexCheckEditorGastosGenerales.Text = "Gastos Generales";
            // 
            // objZalvovexCheckEditorMateriales
            // 
            this.objZalvovexCheckEditorMateriales.Clave = false;
            this.objZalvovexCheckEditorMateriales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMateriales.Location = new System.Drawing.Point(166, 102);
            this.objZalvovexCheckEditorMateriales.ModificableDiseño = true;
            this.objZalvovexCheckEditorMateriales.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMateriales.ModificableVisible = true;
            this.objZalvovexCheckEditorMateriales.Name = "objZalvovexCheckEditorMateriales";
            this.objZalvovexCheckEditorMateriales.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMateriales.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorMateriales.SoloLectura = false;
            this.objZalvovexCheckEditorMateriales.TabIndex = 3;
            this.objZalvovexCheckEditorMateriales.Text = "Materiales";
            // 
            // objZalvovexCheckEditorMaquinaria
            // 
            this.objZalvovexCheckEditorMaquinaria.Clave = false;
            this.objZalvovexCheckEditorMaquinaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMaquinaria.Location = new System.Drawing.Point(166, 76);
            this.objZalvovexCheckEditorMaquinaria.ModificableDiseño = true;
            this.objZalvovexCheckEditorMaquinaria.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMaquinaria.ModificableVisible = true;
            this.objZalvovexCheckEditorMaquinaria.Name = "objZalvovexCheckEditorMaquinaria";
            this.objZalvovexCheckEditorMaquinaria.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMaquinaria.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorMaquinaria.SoloLectura = false;
            this.objZalvovexCheckEditorMaquinaria.TabIndex = 2;
            this.objZalvovexCheckEditorMaquinaria.Text = "Maquinaria";
            // 
            // objZalvovexCheckEditorManoObra
            // 
            this.objZalvovexCheckEditorManoObra.Clave = false;
            this.objZalvovexCheckEditorManoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorManoObra.Location = new System.Drawing.Point(166, 50);
            this.objZalvovexCheckEditorManoObra.ModificableDiseño = true;
            this.objZalvovexCheckEditorManoObra.ModificableHabilitado = true;
            this.objZalvovexCheckEditorManoObra.ModificableVisible = true;
            this.objZalvovexCheckEditorManoObra.Name = "objZalvovexCheckEditorManoObra";
            this.objZalvovexCheckEditorManoObra.ZalvovexVisible = true;
            this.objZalvovexCheckEditorManoObra.Size = new System.Drawing.Size(119, 20);
            this.objZalvovexCheckEditorManoObra.SoloLectura = false;
            this.objZalvovexCheckEditorManoObra.TabIndex = 1;
            this.objZalvovexCheckEditorManoObra.Text = "Mano de Obra";
            // 
            // objZalvovexOptionSetSeparador
            // 
            this.objZalvovexOptionSetSeparador.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSetSeparador.CausesValidation = false;
            this.objZalvovexOptionSetSeparador.CheckedIndex = 0;
            this.objZalvovexOptionSetSeparador.Clave = false;
            this.objZalvovexOptionSetSeparador.ColorDeFondo = System.Drawing.Color.Empty;
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.SizeInPoints = 8F;
            valueListItem1.Appearance = appearance6;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "  Todo";
            appearance7.FontData.BoldAsString = "False";
            appearance7.FontData.SizeInPoints = 8F;
            valueListItem2.Appearance = appearance7;
            valueListItem2.DataValue = "";
            valueListItem2.DisplayText = "  Tipo de Unitario";
            this.objZalvovexOptionSetSeparador.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.objZalvovexOptionSetSeparador.ItemSpacingVertical = 10;
            this.objZalvovexOptionSetSeparador.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexOptionSetSeparador.ModificableDiseño = true;
            this.objZalvovexOptionSetSeparador.ModificableHabilitado = true;
            this.objZalvovexOptionSetSeparador.ModificableVisible = true;
            this.objZalvovexOptionSetSeparador.Name = "objZalvovexOptionSetSeparador";
            this.objZalvovexOptionSetSeparador.ZalvovexVisible = true;
            this.objZalvovexOptionSetSeparador.Size = new System.Drawing.Size(120, 56);
            this.objZalvovexOptionSetSeparador.SoloLectura = false;
            this.objZalvovexOptionSetSeparador.TabIndex = 0;
            this.objZalvovexOptionSetSeparador.Text = "  Todo";
            this.objZalvovexOptionSetSeparador.Click += new System.EventHandler(this.objZalvovexOptionSetSeparador_Click);
            this.objZalvovexOptionSetSeparador.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetSeparador_ValueChanged);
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
            this.objZalvovexCheckEditorActiva.Enabled = false;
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
            this.objZalvovexLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.objZalvovexDateTimeEditorFecha.Enabled = false;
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
            this.objZalvovexLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance8.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorVersion.Appearance = appearance8;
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
            this.objZalvovexLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexTextEditorCodigoObra.Appearance = appearance9;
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
            this.objZalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.objZalvovexTextEditorDescripcion.Enabled = false;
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
            // objultraToolbarsManager
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.objultraToolbarsManager.Appearance = appearance10;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            ultraToolbar1.Text = "objUltraToolbar";
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool1.SharedProps.Caption = "Aplicar";
            buttonTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool1.SharedProps.ToolTipText = "Aceptar Configuración";
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
            // 
            // FormConfiguracionCostoModificacionCostosEstimados
            // 
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(552, 371);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormConfiguracionCostoModificacionCostosEstimados_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormConfiguracionCostoModificacionCostosEstimados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de Costos – Modificación % Costos Estimados";
            this.Load += new System.EventHandler(this.FormConfiguracionCostoModificacionCostosEstimados_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConfiguracionCostoModificacionCostosEstimados_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetSeparador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        private Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();

        /// <summary>
        /// Regionalization needs InitializeComponent to have created the controls it walks.
        /// setScreenId runs last, so the identifier is appended to whatever title is in place by
        /// then.
        /// </summary>
        public FormConfiguracionCostoModificacionCostosEstimados()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "1200250", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

		/// <summary>
		/// The fields are assigned before InitializeComponent, but nothing reads them until Load,
		/// so this order is not required.
		/// </summary>
		public FormConfiguracionCostoModificacionCostosEstimados(
            string codobra, string descripcionobra, long version)
        {
            obra = codobra;
            descripcion = descripcionobra;
			this.version = version;

            InitializeComponent();
            Regionalizar.recorrerControles(this, "1200250", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// This appends to the current title, so calling it a second time would add the identifier
        /// twice.
        /// </summary>
        public void setScreenId()
        {
            //Se setea el identificador para el SCREENID.
            ScreenId objScreenId = new ScreenId("12", "1200250");
            this.Text = this.Text + objScreenId;
        }

        /// <summary>
        /// CargarDatos needs obra and version from the constructor. Inhabilitar matches the initial
        /// CheckedIndex of 0, so the cost-type boxes start disabled and unchecked.
        /// </summary>
        private void FormConfiguracionCostoModificacionCostosEstimados_Load(object sender, EventArgs e)
        {
			CargarDatos();
            Inhabilitar();
        }

        /// <summary>
        /// this.Name is the class name set in InitializeComponent. The release is keyed by that
        /// name, not by the instance.
        /// </summary>
        private void FormConfiguracionCostoModificacionCostosEstimados_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// The three text fields are always filled from the constructor values. If ObtenerVersion
        /// returns null, creator, date, description and the active flag keep their designer
        /// defaults.
        /// </summary>
        private void CargarDatos()
        {            
            objZalvovexTextEditorCodigoObra.Text = obra;
            objZalvovexTextEditorDescripcionObra.Text = descripcion;
			objZalvovexTextEditorVersion.Text = version.ToString();

            DataRow drVersion = ConfCostoEstimadoObra.ObtenerVersion(obra, version, BBDDOrathor.GetConexionPrincipal());
            if (drVersion != null)
            {
                objZalvovexTextEditorCreada.Text = drVersion["CREADAPOR"].ToString();
                objZalvovexDateTimeEditorFecha.Value = drVersion["FECHA"];
                objZalvovexTextEditorDescripcion.Text = drVersion["DESCRIPCION"].ToString();
                // bool.Parse accepts only "True" or "False" in any case. Any other text in ACTIVA,
                // such as "1", throws FormatException and aborts Load.
                objZalvovexCheckEditorActiva.Checked = bool.Parse(drVersion["ACTIVA"].ToString());
            }
        }

        /// <summary>
        /// Switching to index 1 enables the five boxes and switching back disables them. Either way
        /// they are cleared, so earlier ticks are lost.
        /// </summary>
        private void objZalvovexOptionSetSeparador_ValueChanged(object sender, EventArgs e)
        {
            if (objZalvovexOptionSetSeparador.CheckedIndex == 1)
                Habilitar();
            else
                Inhabilitar();
        }

        /// <summary>
        /// Same logic as ValueChanged. A single selection can raise both events, and each run
        /// clears the checkboxes again.
        /// </summary>
        private void objZalvovexOptionSetSeparador_Click(object sender, EventArgs e)
        {
            if (objZalvovexOptionSetSeparador.CheckedIndex == 1)
                Habilitar();
            else
                Inhabilitar();
        }

        /// <summary>
        /// Clearing after disabling keeps hidden ticks out of the saved state. Guardar only reads
        /// the boxes when index 1 is chosen.
        /// </summary>
        private void Inhabilitar()
        {
            objZalvovexCheckEditorPartidas.Enabled = false;
            objZalvovexCheckEditorManoObra.Enabled = false;
            objZalvovexCheckEditorGastosGenerales.Enabled = false;
            objZalvovexCheckEditorMaquinaria.Enabled = false;
            objZalvovexCheckEditorMateriales.Enabled = false;

            DesCheckeo();
        }

        /// <summary>
        /// Enabling also clears, so per-type mode always starts with nothing selected.
        /// </summary>
        private void Habilitar()
        {
            objZalvovexCheckEditorPartidas.Enabled = true;
            objZalvovexCheckEditorManoObra.Enabled = true;
            objZalvovexCheckEditorGastosGenerales.Enabled = true;
            objZalvovexCheckEditorMaquinaria.Enabled = true;
            objZalvovexCheckEditorMateriales.Enabled = true;
            DesCheckeo();
        }

        private void DesCheckeo()
        {
            objZalvovexCheckEditorPartidas.Checked = false;
            objZalvovexCheckEditorManoObra.Checked = false;
            objZalvovexCheckEditorGastosGenerales.Checked = false;
            objZalvovexCheckEditorMaquinaria.Checked = false;
            objZalvovexCheckEditorMateriales.Checked = false;
            
        }

        /// <summary>
        /// Only the "Aplicar" key does anything; any other tool click is ignored.
        /// </summary>
        private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Aplicar": { Guardar(); break; }
                default: { break; }
            }
        }

        private void Guardar()
        {
            #region Validaciones
            // contTipos counts unchecked boxes, and 5 means none is selected. Example: only
            // Materiales checked gives 4, which passes.
            int contTipos = 0;
            // The zero test compares text, so a Value whose string form is "0" is rejected while
            // -10 or 15 pass.
            if (objZalvovexTextEditorPorcentaje.Text == string.Empty || objZalvovexTextEditorPorcentaje.Value.ToString() == "0")
            {
                MessageBox.Show("Debe Ingresar Porcentaje de Ajuste", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                objZalvovexTextEditorPorcentaje.Focus(); return;
            }

            if (objZalvovexOptionSetSeparador.CheckedIndex == 1)
            {
                if (!objZalvovexCheckEditorGastosGenerales.Checked)
                    contTipos++;

                if (!objZalvovexCheckEditorManoObra.Checked)
                    contTipos++;

                if (!objZalvovexCheckEditorMaquinaria.Checked)
                    contTipos++;

                if (!objZalvovexCheckEditorMateriales.Checked)
                    contTipos++;

                if (!objZalvovexCheckEditorPartidas.Checked)
                    contTipos++;

                if (contTipos == 5)
                {
                    MessageBox.Show("Debe Seleccionar Por Lo Menos Un Tipo Unitario", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    objZalvovexCheckEditorManoObra.Focus(); return;
                }
            }
            #endregion

            // Index 0 calls the overload without a type code to adjust everything. Index 1 makes
            // one call per checked box with codes GGE, MAO, MAQ, MAT or PAR. Every call receives
            // the percentage as a string and its own GetConexionPrincipal result.
            if (objZalvovexOptionSetSeparador.CheckedIndex == 0)
            {
                ConfCostoEstimadoObra.ActualizarCostoEstimado(obra, version, objZalvovexTextEditorPorcentaje.Value.ToString(), BBDDOrathor.GetConexionPrincipal());
            }
            else
            {
                if (objZalvovexCheckEditorGastosGenerales.Checked)
                    ConfCostoEstimadoObra.ActualizarCostoEstimado(obra, version, "GGE", objZalvovexTextEditorPorcentaje.Value.ToString(), BBDDOrathor.GetConexionPrincipal());

                if (objZalvovexCheckEditorManoObra.Checked)
                    ConfCostoEstimadoObra.ActualizarCostoEstimado(obra, version, "MAO", objZalvovexTextEditorPorcentaje.Value.ToString(), BBDDOrathor.GetConexionPrincipal());

                if (objZalvovexCheckEditorMaquinaria.Checked)
                    ConfCostoEstimadoObra.ActualizarCostoEstimado(obra, version, "MAQ", objZalvovexTextEditorPorcentaje.Value.ToString(), BBDDOrathor.GetConexionPrincipal());

                if (objZalvovexCheckEditorMateriales.Checked)
                    ConfCostoEstimadoObra.ActualizarCostoEstimado(obra, version, "MAT", objZalvovexTextEditorPorcentaje.Value.ToString(), BBDDOrathor.GetConexionPrincipal());

                if (objZalvovexCheckEditorPartidas.Checked)
                    ConfCostoEstimadoObra.ActualizarCostoEstimado(obra, version, "PAR", objZalvovexTextEditorPorcentaje.Value.ToString(), BBDDOrathor.GetConexionPrincipal());
            }

            // This runs only after every update call has returned. An exception in any call skips
            // the message and leaves the form open.
            MessageBox.Show("Los Datos se Guardaron con Exito", "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Close();
        }
    }
}
