/*
 * Shows labour lines read through LineasCentrosCostos in a read-only grid, with an Excel export
 * button, a company box on the toolbar and a colour legend for negative amounts. A caller must
 * first pass a 13-item parameter list through Mensaje, because the Load handler reads that list
 * and nothing else to choose a date pair and one of six queries. Load puts the resulting table
 * into objDataSetManoDeObra as its only table and then builds the grid columns over it. Row
 * initialisation colours negative amounts, and the toolbar export reads table 0 of the same data
 * set. Closing the form calls ModuloInformesObra.LiberarReferencia with the form's name.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ORATHOR.Comunicacion;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra
{
    public class FormManoDeObra : Form, IScreenId
    {
        #region constructor y dispose

        /// <summary>
        /// Created twice: once in the constructor with only the connection, then replaced in
        /// InicializarGridManoDeObra with one bound to objDataSetManoDeObra. Code that runs between
        /// construction and Load sees the first instance.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClassManoDeObra;
        /// <summary>
        /// After Load it holds exactly one table. Both the grid binding and the Excel export (table
        /// index 0) depend on that.
        /// </summary>
        private DataSet objDataSetManoDeObra = new DataSet();
        /// <summary>
        /// Starts as an empty table from the initialiser. If parameter 1 names none of the three
        /// known forms, Load leaves it unchanged and this empty table is what gets bound.
        /// </summary>
        private DataTable objDataTableManoDeObra = new DataTable();
        /// <summary>
        /// Filled only by Mensaje and read only by Load, so Mensaje must run before the form loads.
        /// Otherwise the first access in Load throws a NullReferenceException.
        /// </summary>
        private ArrayList objArrayListParametrosFinal;
        // objZalvovexWinGridManoDeObra
        private ZalvovexWinGrid objZalvovexWinGridManoDeObra;
        //Toolbar
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;

        #region zalvovexLabel
              
        /// <summary>
        /// Legend text placed next to the colour swatch below.
        /// </summary>
        private ZalvovexLabel objZalvovexLabelImportesNeg;
        /// <summary>
        /// Has no text and only a background colour, so it works as the swatch for the colour that
        /// InitializeRow applies to negative cells.
        /// </summary>
        private ZalvovexLabel objZalvovexLabelColorImportesNeg;
              
        #endregion

        /// <summary>
        /// Owns the toolbar manager, which is created with this container. Dispose releases it
        /// through here.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ICore coreFactory;
        #region constructor y dispose

        public FormManoDeObra()
        {
            InitializeComponent();
            // Uses the same screen code "1200158" that setScreenId passes to ScreenId. It runs
            // before setScreenId, so the caption it sees does not yet carry the screen id suffix.
            Regionalizar.recorrerControles(this, "1200158", DatosUser.Idioma);
            setScreenId();
            // Placeholder binding with the connection only. The columns and the data set are
            // attached later, on Load.
            objZalvovexGridBaseClassManoDeObra =
                new ZalvovexGridBaseClass(ref objZalvovexWinGridManoDeObra, BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Only the component container is disposed explicitly. The grid, labels and dock areas are
        /// in Controls and are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar holds instances keyed "ExportarExcel" and "Empresa", and the manager's Tools
        /// holds matching root tools that carry the caption, tooltip and disabled state. Load and
        /// TraducirTexto find these tools by these exact keys, and the ToolClick handler compares
        /// e.Tool.Key with "ExportarExcel", so renaming a key breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet objOptionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet objOptionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolExportarExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool TextBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolExportarExcel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool TextBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            objZalvovexWinGridManoDeObra = new ZalvovexWinGrid();
            this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridManoDeObra)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridManoDeObra
            // 
            objZalvovexWinGridManoDeObra.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            objZalvovexWinGridManoDeObra.Clave = false;
            objZalvovexWinGridManoDeObra.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexWinGridManoDeObra.Location = new System.Drawing.Point(16, 40);
            objZalvovexWinGridManoDeObra.ModificableDiseño = true;
            objZalvovexWinGridManoDeObra.ModificableHabilitado = true;
            objZalvovexWinGridManoDeObra.ModificableVisible = false;
            objZalvovexWinGridManoDeObra.Name = "objZalvovexWinGridManoDeObra";
            objZalvovexWinGridManoDeObra.ZalvovexVisible = true;
            objZalvovexWinGridManoDeObra.Size = new System.Drawing.Size(950, 542);
            objZalvovexWinGridManoDeObra.SoloLectura = false;
            objZalvovexWinGridManoDeObra.TabIndex = 0;
            objZalvovexWinGridManoDeObra.Text = "MANO DE OBRA";
            objZalvovexWinGridManoDeObra.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            objZalvovexWinGridManoDeObra.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(objZalvovexWinGridManoDeObra_InitializeRow);
            // 
            // objultraToolbarsManager
            // 
            objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            objultraToolbarsManager.Appearance = appearance1;
            objultraToolbarsManager.DesignerFlags = 1;
            objultraToolbarsManager.DockWithinContainer = this;
            objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            objultraToolbarsManager.OptionSets.AddRange(new Infragistics.Win.UltraWinToolbars.OptionSet[] {
			objOptionSet1,
			objOptionSet2});
            objultraToolbarsManager.ShowFullMenusDelay = 500;
            objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            objUltraToolbar.DockedColumn = 0;
            objUltraToolbar.DockedRow = 0;
            objUltraToolbar.IsMainMenuBar = true;
            TextBoxTool1.InstanceProps.Width = 521;
            objUltraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			ButtonToolExportarExcel,
			TextBoxTool1});
            objUltraToolbar.Text = "objUltraToolbar";
            objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
			objUltraToolbar});
            ButtonToolExportarExcel2.SharedProps.Caption = "Exportar Excel";
            ButtonToolExportarExcel2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ButtonToolExportarExcel2.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
            TextBoxTool2.SharedProps.Caption = "Empresa";
            TextBoxTool2.SharedProps.Enabled = false;
            objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
			ButtonToolExportarExcel2,
			TextBoxTool2});

            objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(objultraToolbarsManager_ToolClick);
            // 
            // _FormObras_Toolbars_Dock_Area_Top
            // 
            this._FormObras_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormObras_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormObras_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormObras_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormObras_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormObras_Toolbars_Dock_Area_Top.Name = "_FormObras_Toolbars_Dock_Area_Top";
            this._FormObras_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(982, 26);
            this._FormObras_Toolbars_Dock_Area_Top.ToolbarsManager = objultraToolbarsManager;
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
            this._FormObras_Toolbars_Dock_Area_Bottom.ToolbarsManager = objultraToolbarsManager;
            // 
            // _FormObras_Toolbars_Dock_Area_Left
            // 
            this._FormObras_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormObras_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormObras_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormObras_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormObras_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._FormObras_Toolbars_Dock_Area_Left.Name = "_FormObras_Toolbars_Dock_Area_Left";
            this._FormObras_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 590);
            this._FormObras_Toolbars_Dock_Area_Left.ToolbarsManager = objultraToolbarsManager;
            // 
            // _FormObras_Toolbars_Dock_Area_Right
            // 
            this._FormObras_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormObras_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormObras_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormObras_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormObras_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(982, 26);
            this._FormObras_Toolbars_Dock_Area_Right.Name = "_FormObras_Toolbars_Dock_Area_Right";
            this._FormObras_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 590);
            this._FormObras_Toolbars_Dock_Area_Right.ToolbarsManager = objultraToolbarsManager;
            //
            //objZalvovexLabelImportesNeg
            //
            objZalvovexLabelImportesNeg = new ZalvovexLabel();
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            objZalvovexLabelImportesNeg.Anchor = AnchorStyles.Bottom;
            objZalvovexLabelImportesNeg.Appearance = appearance2;
            objZalvovexLabelImportesNeg.Clave = false;
            objZalvovexLabelImportesNeg.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelImportesNeg.Location = new System.Drawing.Point(439, 590);
            objZalvovexLabelImportesNeg.ModificableDiseño = true;
            objZalvovexLabelImportesNeg.ModificableHabilitado = true;
            objZalvovexLabelImportesNeg.ModificableVisible = true;
            objZalvovexLabelImportesNeg.Name = "objZalvovexLabelImportesNeg";
            objZalvovexLabelImportesNeg.ZalvovexVisible = true;
            objZalvovexLabelImportesNeg.Size = new System.Drawing.Size(104, 16);
            objZalvovexLabelImportesNeg.SoloLectura = false;
            objZalvovexLabelImportesNeg.TabIndex = 40;
            objZalvovexLabelImportesNeg.Text = "Importes negativos";
            objZalvovexLabelImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;

            //
            //objZalvovexLabelColorImportesNeg
            //
            objZalvovexLabelColorImportesNeg = new ZalvovexLabel();
            appearance3.BackColor = Color.FromArgb(243, 146, 73);
            objZalvovexLabelColorImportesNeg.Anchor = AnchorStyles.Bottom;
            objZalvovexLabelColorImportesNeg.Appearance = appearance3;
            objZalvovexLabelColorImportesNeg.Clave = false;
            objZalvovexLabelColorImportesNeg.ColorDeFondo = System.Drawing.Color.Empty;
            objZalvovexLabelColorImportesNeg.Location = new System.Drawing.Point(415, 590);
            objZalvovexLabelColorImportesNeg.ModificableDiseño = true;
            objZalvovexLabelColorImportesNeg.ModificableHabilitado = true;
            objZalvovexLabelColorImportesNeg.ModificableVisible = true;
            objZalvovexLabelColorImportesNeg.Name = "objZalvovexLabelColorImportesNeg";
            objZalvovexLabelColorImportesNeg.ZalvovexVisible = true;
            objZalvovexLabelColorImportesNeg.Size = new System.Drawing.Size(24, 12);
            objZalvovexLabelColorImportesNeg.SoloLectura = false;
            objZalvovexLabelColorImportesNeg.TabIndex = 39;
            objZalvovexLabelColorImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;

            //
            //FormManoDeObra
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
            this.BackColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.ClientSize = new System.Drawing.Size(982, 616);
            this.Controls.Add(this.objZalvovexLabelImportesNeg);
            this.Controls.Add(this.objZalvovexLabelColorImportesNeg);
            this.Controls.Add(this.objZalvovexWinGridManoDeObra);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "FormManoDeObra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormManoDeObra";
            this.Load += new System.EventHandler(this.FormManoDeObra_Load);
            this.Closed += new System.EventHandler(this.FormManoDeObra_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridManoDeObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Rebuilds the grid helper over objDataSetManoDeObra with the table list {"ManoDeObra"},
        /// then declares the ten visible columns by field name. Called from Load only after the
        /// data table has been added, so the columns bind to a data set that already has its data.
        /// </summary>
        private void InicializarGridManoDeObra()
        {
            objZalvovexGridBaseClassManoDeObra =
                new ZalvovexGridBaseClass(ref objZalvovexWinGridManoDeObra, ref objDataSetManoDeObra, false,
                                     BBDDOrathor.GetConexionPrincipal(), new[] {"ManoDeObra"});
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("Fecha",
                                                              Regionalizar.traducirTexto("Fecha"), 80, 40, 200,
                                                              5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("Trabajador",
                                                              Regionalizar.traducirTexto("Trabajador"), 100, 50, 300,
                                                              5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("Nombre",
                                                              Regionalizar.traducirTexto("Nombre"), 150, 50, 400, 5,
                                                              false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("Proveedor",
                                                              Regionalizar.traducirTexto("Proveedor"), 100, 50, 300,
                                                              5, false, true, true, "Izquierda", 0);
            // The NomProv column reuses the translated "Nombre" caption, so two columns share the
            // same header text.
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("NomProv", Regionalizar.traducirTexto("Nombre"),
                                                              150, 50, 400, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("Comentario",
                                                              Regionalizar.traducirTexto("Comentario"), 200, 50, 400,
                                                              5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("Horas", Regionalizar.traducirTexto("Horas"),
                                                              80, 50, 200, 5, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("ImporteHora",
                                                              Regionalizar.traducirTexto("Importe Hora"), 118, 50, 300,
                                                              5, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("Descuento",
                                                              Regionalizar.traducirTexto("Descuento"), 80, 50, 300, 5,
                                                              false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassManoDeObra.InsertarColumnaGrid("ImporteTotal",
                                                              Regionalizar.traducirTexto("Importe Total"), 118, 50, 300,
                                                              5, false, true, true, "Derecha", 0);

            // The grid is set read-only, so the colours set in InitializeRow are only a display
            // aid and nothing can be edited back.
            objZalvovexGridBaseClassManoDeObra.setGridSoloLectura(true);
            objZalvovexGridBaseClassManoDeObra.setMoneda("ImporteHora");
            objZalvovexGridBaseClassManoDeObra.setMoneda("ImporteTotal");
            // Descuento is shown as a plain decimal with 2 places, while the two amount columns
            // use currency format.
            objZalvovexGridBaseClassManoDeObra.setDecimal("Descuento", 2);
            // Must run last, after all column and format settings, so that the grid redraws with
            // them.
            objZalvovexGridBaseClassManoDeObra.RefrescarGrid();
        }

        #endregion

        /// <summary>
        /// Copies indices 0 to 12 of the caller's list into a new list. The list needs at least 13
        /// items, or indexing throws ArgumentOutOfRangeException. Load reads index 0 (caption), 1
        /// (calling form name), 2 to 4 (keys), 5 to 8 (two date pairs), 10 (an AppearanceBase) and
        /// 12 (the date-pair selector).
        /// </summary>
        public void Mensaje(string sNombreForm, ArrayList objArrayListParametros)
        {
            objArrayListParametrosFinal = new ArrayList();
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

        #region Eventos del form
        private void FormManoDeObra_Closed(object sender, EventArgs e)
        {
            // Uses Name, which is fixed to "FormManoDeObra" in InitializeComponent, as the key
            // passed to the communication module.
            Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(Name);
        }

        private void FormManoDeObra_Load(object sender, EventArgs e)
        {
            // Runs the translations first, so that the texts are set before the data is loaded.
            TraducirTexto();

            TextBoxTool TextBoxTool1 =
                objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["Empresa"] as TextBoxTool;
            // The company box shows the description of the user's current company, independent of
            // the parameter list.
            TextBoxTool1.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(DatosUserGeneral.Empresa, BBDDOrathor.GetConexionPrincipal());
            // Parameter 10 must hold an AppearanceBase, otherwise the cast throws an
            // InvalidCastException.
            TextBoxTool1.EditAppearance = (AppearanceBase)objArrayListParametrosFinal[10];

            // Clears the data set so the table added below is its only one and export index 0
            // points at it.
            objDataSetManoDeObra.Tables.Clear();
            // Parameter 12 selects the date pair. A value of 0 uses items 5 and 6, and any other
            // value uses items 7 and 8. For example, if item 12 is 1, the range is taken from
            // items 7 and 8. Convert.ToInt32 of null gives 0.
            if (Convert.ToInt32(objArrayListParametrosFinal[12]) == 0)
            {
                // The calling form's name sets how many keys are used: FormObras uses key 2;
                // FormCapitulos uses keys 2 and 3; FormDescompuestos uses keys 2, 3 and 4.
                if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
                {
                    objDataTableManoDeObra =
                        LineasCentrosCostos.dtLineasTrabajo(Convert.ToString(objArrayListParametrosFinal[2]),
                                                            Convert.ToDateTime(objArrayListParametrosFinal[5]),
                                                            Convert.ToDateTime(objArrayListParametrosFinal[6]),
                                                            BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
                {
                    // When the text "Sin Capitulo" arrives in item 3, the Basura variant is called
                    // with key 2 only, instead of passing item 3 as a key.
                    if (Convert.ToString(objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajoBasura(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[5]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[6]),
                                                                      BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajo(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                Convert.ToString(objArrayListParametrosFinal[3]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[5]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[6]),
                                                                BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
                {
                    // Likewise, when item 4 holds the text "Sin Descompuesto", the Basura variant
                    // is called with keys 2 and 3.
                    if (Convert.ToString(objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajoBasura(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                      Convert.ToString(objArrayListParametrosFinal[3]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[5]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[6]),
                                                                      BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajo(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                Convert.ToString(objArrayListParametrosFinal[3]),
                                                                Convert.ToString(objArrayListParametrosFinal[4]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[5]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[6]),
                                                                BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
            else
            {
                // Same branching as above, with dates from items 7 and 8.
                if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
                {
                    objDataTableManoDeObra =
                        LineasCentrosCostos.dtLineasTrabajo(Convert.ToString(objArrayListParametrosFinal[2]),
                                                            Convert.ToDateTime(objArrayListParametrosFinal[7]),
                                                            Convert.ToDateTime(objArrayListParametrosFinal[8]),
                                                            BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
                {
                    if (Convert.ToString(objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajoBasura(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[7]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[8]),
                                                                      BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajo(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                Convert.ToString(objArrayListParametrosFinal[3]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[7]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[8]),
                                                                BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
                {
                    if (Convert.ToString(objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajoBasura(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                      Convert.ToString(objArrayListParametrosFinal[3]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[7]),
                                                                      Convert.ToDateTime(objArrayListParametrosFinal[8]),
                                                                      BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableManoDeObra =
                            LineasCentrosCostos.dtLineasTrabajo(Convert.ToString(objArrayListParametrosFinal[2]),
                                                                Convert.ToString(objArrayListParametrosFinal[3]),
                                                                Convert.ToString(objArrayListParametrosFinal[4]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[7]),
                                                                Convert.ToDateTime(objArrayListParametrosFinal[8]),
                                                                BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }

            // The table must be in the data set before InicializarGridManoDeObra binds to it.
            objDataSetManoDeObra.Tables.Add(objDataTableManoDeObra);

            InicializarGridManoDeObra();

            // Replaces the whole caption with parameter 0, including the screen id suffix added in
            // the constructor.
            Text = objArrayListParametrosFinal[0].ToString();
        }
        #endregion

        #region Eventos del menu superior
        private void objultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // With no table loaded, any click does nothing.
            if (objDataSetManoDeObra.Tables.Count != 0)
            {
                // The export runs through a hidden temporary grid added to the form, so the
                // visible grid and its layout are not used.
                ZalvovexWinGrid objGridAux;
                objGridAux = new ZalvovexWinGrid();
                Controls.Add(objGridAux);
                objGridAux.Visible = false;

                // Other tools, such as the disabled "Empresa" box, still create and discard the
                // temporary grid, but nothing is exported.
                if (e.Tool.Key == "ExportarExcel")
                {
                    objGridAux.ExportarGrid(objDataSetManoDeObra, 0);
                }

                // The temporary grid is unbound and taken off the form, so repeated exports do not
                // pile up hidden controls.
                objGridAux.DataSource = null;
                objGridAux.Dispose();
                Controls.Remove(objGridAux);
            }
        }
        #endregion

        #region Eventos del grid
        private void objZalvovexWinGridManoDeObra_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // A new Appearance object is made for each row that gets initialised.
            Infragistics.Win.Appearance objAparienciaColorDias = new Infragistics.Win.Appearance();
            // Same colour as the legend swatch objZalvovexLabelColorImportesNeg (243, 146, 73). Change
            // both together.
            objAparienciaColorDias.BackColor = Color.FromArgb(243, 146, 73);
            // Convert.ToDecimal returns 0 for null but throws on DBNull. An empty ImporteHora or
            // ImporteTotal is therefore skipped and left uncoloured.
            if (!(e.Row.Cells["ImporteHora"].Value is DBNull) && Convert.ToDecimal(e.Row.Cells["ImporteHora"].Value) < 0)
            {
                // Only a value strictly below zero is coloured, so -12.50 is marked and 0 is not.
                // The hourly and total amounts are checked independently.
                objZalvovexGridBaseClassManoDeObra.setAparienciaCelda(e.Row.Cells["ImporteHora"], objAparienciaColorDias);
            }

            if (!(e.Row.Cells["ImporteTotal"].Value is DBNull) && Convert.ToDecimal(e.Row.Cells["ImporteTotal"].Value) < 0)
            {
                objZalvovexGridBaseClassManoDeObra.setAparienciaCelda(e.Row.Cells["ImporteTotal"], objAparienciaColorDias);
            }
        }
        #endregion

        #region Traducciones

        /// <summary>
        /// Sets from the fixed Spanish strings the captions that the later toolbar and grid code
        /// shows. It covers the export button, the legend and the grid title.
        /// </summary>
        private void TraducirTexto()
        {
            objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption =
                Regionalizar.traducirTexto("Exportar Excel");
            objZalvovexLabelImportesNeg.Text = Regionalizar.traducirTexto("Importes negativos");
            objZalvovexWinGridManoDeObra.Text = Regionalizar.traducirTexto("MANO DE OBRA");
        }
        #endregion

        #region IScreenId Members

        /// <summary>
        /// Appends the string form of a ScreenId built from "12" and "1200158" to the current
        /// caption. Calling it again appends a second suffix.
        /// </summary>
        public void setScreenId()
        {
            ScreenId idPantalla = new ScreenId("12", "1200158");
            Text = Text + idPantalla;
        }
        #endregion
    }
}
