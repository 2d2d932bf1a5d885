/*
 * Shows subcontract cost lines in a read-only grid, filtered by the screen that opened this form
 * and by one of two date ranges. The caller must pass its parameters through Mensaje before the
 * form loads, because the Load handler reads them. Load picks one LineasCentrosCostos query, puts
 * the result in the shared data set and then builds the grid columns over it. While rows are
 * initialised, negative amounts are painted orange, and the toolbar exports that data set to
 * Excel. Closing releases the reference that ModuloInformesObra keeps under this form's Name.
 */
using Infragistics.Win.UltraWinToolbars;
using WelriTor;
using Zalvovex.Interfaces;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos;
using VelvoRia.SQLOrathor.Tablas;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

namespace ORATHOR.ModuloPresupuestosObra
{
    public class FormSubcontratas : Form, IScreenId
    {
        /// <summary>
        /// Holds exactly one table, the query result from Load. The grid helper is bound to it by
        /// reference, and the export reads table index 0 from it.
        /// </summary>
        private DataSet objDataSetSubcontratas = new DataSet();
        private DataTable objDataTableSubcontratas = new DataTable();
        private ZalvovexWinGrid objZalvovexWinGridSubcontratas;
        /// <summary>
        /// The constructor builds this helper with only a connection. InicializarGridSubcontratas
        /// then replaces it with one bound to the data set.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClassSubcontratas;
        /// <summary>
        /// Copy of the first twelve entries passed to Mensaje. Load reads them by index: 0 is the
        /// window title, 1 the calling form's name, 2 the key passed to every query, 3 the
        /// capítulo, 4 the descompuesto, 5-6 and 7-8 two date ranges, 10 an Appearance for the
        /// Empresa box, and 11 the flag that picks the date range.
        /// </summary>
        private ArrayList objArrayListParametrosFinal;
        private UltraToolbarsManager objultraToolbarsManager;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;
        private ZalvovexLabel objZalvovexLabelImportesNeg;
        private ZalvovexLabel objZalvovexLabelColorImportesNeg;
        private System.ComponentModel.IContainer components;

        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused after that.
        /// </summary>
        private ICore objCore;

        public FormSubcontratas()
        {
            InitializeComponent();

            objZalvovexGridBaseClassSubcontratas = new ZalvovexGridBaseClass(ref objZalvovexWinGridSubcontratas, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// The toolbar key "objUltraToolbar" and the tool keys "ExportarExcel" and "Empresa" are
        /// looked up by string in Load, TraducirTexto and the ToolClick handler, so renaming them
        /// here breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool2 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.objZalvovexWinGridSubcontratas = new WelriTor.ZalvovexWinGrid();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objZalvovexLabelImportesNeg = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorImportesNeg = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubcontratas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridSubcontratas
            // 
            this.objZalvovexWinGridSubcontratas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridSubcontratas.Clave = false;
            this.objZalvovexWinGridSubcontratas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSubcontratas.Location = new System.Drawing.Point(16, 40);
            this.objZalvovexWinGridSubcontratas.ModificableDiseño = true;
            this.objZalvovexWinGridSubcontratas.ModificableHabilitado = true;
            this.objZalvovexWinGridSubcontratas.ModificableVisible = false;
            this.objZalvovexWinGridSubcontratas.Name = "objZalvovexWinGridSubcontratas";
            this.objZalvovexWinGridSubcontratas.Size = new System.Drawing.Size(950, 542);
            this.objZalvovexWinGridSubcontratas.SoloLectura = false;
            this.objZalvovexWinGridSubcontratas.TabIndex = 0;
            this.objZalvovexWinGridSubcontratas.Text = "SUBCONTRATAS";
            this.objZalvovexWinGridSubcontratas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSubcontratas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridSubcontratas_InitializeRow);
            // 
            // objultraToolbarsManager
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.objultraToolbarsManager.Appearance = appearance1;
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
            textBoxTool1.InstanceProps.Width = 521;
            objUltraToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            textBoxTool1});
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objUltraToolbar});
            buttonTool2.SharedProps.Caption = "Exportar Excel";
            buttonTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool2.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
            textBoxTool2.SharedProps.Caption = "Empresa";
            textBoxTool2.SharedProps.Enabled = false;
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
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
            // objZalvovexLabelImportesNeg
            // 
            this.objZalvovexLabelImportesNeg.Anchor = AnchorStyles.Bottom;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexLabelImportesNeg.Appearance = appearance2;
            this.objZalvovexLabelImportesNeg.Clave = false;
            this.objZalvovexLabelImportesNeg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImportesNeg.Location = new System.Drawing.Point(463, 590);
            this.objZalvovexLabelImportesNeg.ModificableDiseño = true;
            this.objZalvovexLabelImportesNeg.ModificableHabilitado = true;
            this.objZalvovexLabelImportesNeg.ModificableVisible = true;
            this.objZalvovexLabelImportesNeg.Name = "objZalvovexLabelImportesNeg";
            this.objZalvovexLabelImportesNeg.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelImportesNeg.SoloLectura = false;
            this.objZalvovexLabelImportesNeg.TabIndex = 44;
            this.objZalvovexLabelImportesNeg.Text = "Importes negativos";
            this.objZalvovexLabelImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorImportesNeg
            // 
            this.objZalvovexLabelColorImportesNeg.Anchor = AnchorStyles.Bottom;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(73)))));
            this.objZalvovexLabelColorImportesNeg.Appearance = appearance3;
            this.objZalvovexLabelColorImportesNeg.Clave = false;
            this.objZalvovexLabelColorImportesNeg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorImportesNeg.Location = new System.Drawing.Point(439, 590);
            this.objZalvovexLabelColorImportesNeg.ModificableDiseño = true;
            this.objZalvovexLabelColorImportesNeg.ModificableHabilitado = true;
            this.objZalvovexLabelColorImportesNeg.ModificableVisible = true;
            this.objZalvovexLabelColorImportesNeg.Name = "objZalvovexLabelColorImportesNeg";
            this.objZalvovexLabelColorImportesNeg.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorImportesNeg.SoloLectura = false;
            this.objZalvovexLabelColorImportesNeg.TabIndex = 43;
            this.objZalvovexLabelColorImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // FormSubcontratas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 20);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(982, 616);
            this.Controls.Add(this.objZalvovexLabelImportesNeg);
            this.Controls.Add(this.objZalvovexLabelColorImportesNeg);
            this.Controls.Add(this.objZalvovexWinGridSubcontratas);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "FormSubcontratas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSubcontratas";
            this.Closed += new EventHandler(this.FormSubcontratas_Closed);
            this.Load += new EventHandler(this.FormSubcontratas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubcontratas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Runs from Load only after the query table has been added to the data set, so the new
        /// helper binds to loaded data. It adds fourteen columns. The last two, Capitulo and
        /// Descomp, differ from the rest only in the ninth argument.
        /// </summary>
        private void InicializarGridSubcontratas()
        {
            objZalvovexGridBaseClassSubcontratas = new ZalvovexGridBaseClass(ref objZalvovexWinGridSubcontratas, ref objDataSetSubcontratas, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new String[1] { "Subcontratas" });
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Naturaleza", Regionalizar.traducirTexto("Naturaleza"), 80, 40, 200, 20, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Contrato", Regionalizar.traducirTexto("Cód. Contrato"), 100, 50, 300, 10, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Proveedor", Regionalizar.traducirTexto("Proveedor"), 100, 50, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("TipoFact", Regionalizar.traducirTexto("Tipo Factura"), 80, 40, 200, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Fecha", Regionalizar.traducirTexto("Fecha"), 80, 40, 200, 10, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("NroFact", Regionalizar.traducirTexto("Número"), 100, 50, 300, 15, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("UdOrigen", Regionalizar.traducirTexto("Ud. a Origen"), 128, 50, 300, 15, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("UdFacAnt", Regionalizar.traducirTexto("Ud. Fac. Ant."), 128, 50, 300, 15, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("UdFactura", Regionalizar.traducirTexto("Ud. Factura"), 128, 50, 300, 15, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Precio", Regionalizar.traducirTexto("Precio"), 85, 40, 200, 20, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Dto", Regionalizar.traducirTexto("Descuento"), 85, 40, 200, 15, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Importe", Regionalizar.traducirTexto("Importe"), 85, 40, 200, 20, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Capitulo", Regionalizar.traducirTexto("Capitulo"), 100, 50, 300, 15, false, true, false, "Derecha", 0);
            objZalvovexGridBaseClassSubcontratas.InsertarColumnaGrid("Descomp", Regionalizar.traducirTexto("Descomp"), 100, 50, 300, 15, false, true, false, "Derecha", 0);

            // The same id "1200244" is used for the permission check below and in setScreenId. The
            // grid tag extends it with "-1" and is copied into IdGrid.
            objZalvovexGridBaseClassSubcontratas.IdFormulario = "1200244";
            objZalvovexWinGridSubcontratas.Tag = "1200244-1";
            objZalvovexGridBaseClassSubcontratas.IdGrid = objZalvovexWinGridSubcontratas.Tag.ToString();

            bool encontrado = false;
            RolOrathor r = null;

            // Takes the first role of the current user that grants permission "1200244". For roles
            // A (no), B (yes), C (yes), B's Codigo is used. The flag is checked afterwards because
            // r still holds the last role inspected even when none matched, and in that case IdRol
            // is left unset.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !encontrado; i++)
            {
                r = roles.getAt(i);
                encontrado = r.tienePermisos("1200244");
            }
            if (encontrado)
            {
                objZalvovexGridBaseClassSubcontratas.IdRol = r.Codigo;
            }

            // Makes the grid read-only, shows unit and discount columns with two decimals and
            // Precio and Importe as currency, then redraws.
            objZalvovexGridBaseClassSubcontratas.setGridSoloLectura(true);
            objZalvovexGridBaseClassSubcontratas.setDecimal("UdOrigen", 2);
            objZalvovexGridBaseClassSubcontratas.setDecimal("UdFacAnt", 2);
            objZalvovexGridBaseClassSubcontratas.setDecimal("UdFactura", 2);
            objZalvovexGridBaseClassSubcontratas.setDecimal("Dto", 2);
            objZalvovexGridBaseClassSubcontratas.setMoneda("Precio");
            objZalvovexGridBaseClassSubcontratas.setMoneda("Importe");
            objZalvovexGridBaseClassSubcontratas.RefrescarGrid();
        }
        /// <summary>
        /// Creates the core on first call only, so every role lookup on this form goes through one
        /// instance.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }
        /// <summary>
        /// Copies indices 0 to 11 into a new list. A list with fewer than twelve items throws
        /// ArgumentOutOfRangeException here, and items beyond index 11 are ignored. Calling it
        /// again replaces the list, but data is only queried in Load.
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
        }
        private void FormSubcontratas_Closed(System.Object sender, System.EventArgs e)
        {
            // The reference is released under this.Name, which the designer sets to
            // "FormSubcontratas".
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }
        private void FormSubcontratas_Load(object sender, EventArgs e)
        {
            // Loads the data, fills the Empresa box and sets the title, all from the parameters
            // copied by Mensaje. If Mensaje was never called, the list is null and the first index
            // access throws.
            TraducirTexto();

            TextBoxTool objTextBoxToolEmpresa;
            // The cast assumes the designer's "Empresa" tool is still a TextBoxTool.
            objTextBoxToolEmpresa = (TextBoxTool)objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["Empresa"];
            objTextBoxToolEmpresa.Text = Empresa.Descripcion(DatosUserGeneral.Empresa, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

            // Index 10 must hold an Infragistics Appearance, or this cast throws
            // InvalidCastException.
            objTextBoxToolEmpresa.EditAppearance = (Infragistics.Win.Appearance)objArrayListParametrosFinal[10];

            // Clearing first keeps the query table as the only table, which is what the export's
            // index 0 relies on.
            objDataSetSubcontratas.Tables.Clear();
            // Flag 0 uses dates at indices 5-6, any other value uses 7-8. For example, flag 0 from
            // "FormCapitulos" with index 3 equal to "Sin Capitulo" calls dtLineasSubcontrataBasura
            // with index 2 and dates 5 and 6.
            if (Convert.ToInt32(objArrayListParametrosFinal[11]) == 0)
            {
                // The caller name selects how many keys narrow the query: obra only, plus
                // capítulo, or plus descompuesto. If index 1 matches none of the three, the table
                // keeps its previous value, which on first load is the empty table from the field
                // initializer.
                if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
                {
                    objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrata(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
                {
                    // The "Sin Capitulo" marker switches to the Basura variant, called with one
                    // key fewer than the normal capítulo query.
                    if (Convert.ToString(objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrataBasura(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrata(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
                {
                    // The "Sin Descompuesto" marker likewise drops the descompuesto key and uses
                    // the Basura variant with obra and capítulo.
                    if (Convert.ToString(objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrataBasura(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrata(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
            else
            {
                // Same selection as above, using the second date range at indices 7 and 8.
                if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
                {
                    objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrata(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
                {
                    if (Convert.ToString(objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrataBasura(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrata(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
                {
                    if (Convert.ToString(objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrataBasura(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableSubcontratas = LineasCentrosCostos.dtLineasSubcontrata(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
            // A DataTable can belong to only one DataSet, so adding a table that another set
            // already holds would throw here.
            objDataSetSubcontratas.Tables.Add(objDataTableSubcontratas);
            InicializarGridSubcontratas();

            CambiarColorLetrasGrid();
            // Replaces the designer title with index 0. A suffix added by setScreenId before Load
            // runs would be overwritten.
            this.Text = objArrayListParametrosFinal[0].ToString();
        }
        /// <summary>
        /// Runs only when a table is loaded. It adds a hidden temporary grid to the form and, for
        /// the ExportarExcel key, exports table 0 of the data set through it. It then unbinds,
        /// disposes and removes the grid. Any other tool key creates and discards the grid with no
        /// effect.
        /// </summary>
        private void objultraToolbarsManager_ToolClick(System.Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (objDataSetSubcontratas.Tables.Count != 0)
            {
                ZalvovexWinGrid objZalvovexWinGrid = new ZalvovexWinGrid();
                this.Controls.Add(objZalvovexWinGrid);
                objZalvovexWinGrid.Visible = false;
                if (e.Tool.Key == "ExportarExcel")
                {
                    objZalvovexWinGrid.ExportarGrid(objDataSetSubcontratas, 0);
                }
                objZalvovexWinGrid.DataSource = null;
                objZalvovexWinGrid.Dispose();
                this.Controls.Remove(objZalvovexWinGrid);
            }
        }
        private void CambiarColorLetrasGrid()
        {
        }
        /// <summary>
        /// Runs for each row. A negative Importe, such as -12.50, gets the same orange (243, 146,
        /// 73) shown in the legend swatch, while zero and positive values keep the default. DBNull
        /// is tested first because Convert.ToDecimal throws on it.
        /// </summary>
        private void objZalvovexWinGridSubcontratas_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            Infragistics.Win.Appearance objAppearance;
            objAppearance = new Infragistics.Win.Appearance();
            objAppearance.BackColor = System.Drawing.Color.FromArgb(243, 146, 73);
            if (!(e.Row.Cells["Importe"].Value is DBNull) && Convert.ToDecimal(e.Row.Cells["Importe"].Value) < 0)
            {
                objZalvovexGridBaseClassSubcontratas.setAparienciaCelda(e.Row.Cells["Importe"], objAppearance);
            }
        }
        private void TraducirTexto()
        {
            // These keys must match the designer's tool key and controls. The grid caption is
            // translated here, separate from the column headers set in
            // InicializarGridSubcontratas.
            objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption = Regionalizar.traducirTexto("Exportar Excel");
            objZalvovexLabelImportesNeg.Text = Regionalizar.traducirTexto("Importes negativos");
            objZalvovexWinGridSubcontratas.Text = Regionalizar.traducirTexto("SUBCONTRATAS");
        }
        public void setScreenId()
        {
            // Appends the ScreenId's string form to the current title, using the same form id as
            // the grid and the permission check.
            VelvoRia.WinForms.Util.ScreenId id = new VelvoRia.WinForms.Util.ScreenId("12", "1200244");
            this.Text = this.Text + id;
        }
    }
}
