/*
 * Shows, in a read-only grid, the material lines returned by the LineasCentrosCostos queries for
 * the selection made on a calling screen, and lets the user export them to Excel. The caller must
 * pass a parameter list through Mensaje before the form loads. Load then picks one query overload
 * from the calling form's name, the "Sin ..." markers and a date-range switch. It puts the
 * resulting table into objDataSetMateriales, builds the grid columns, role and formats, and
 * colours the rows by type. InitializeRow shades negative prices and amounts, the toolbar exports
 * the dataset through a hidden temporary grid, and closing the form releases its reference in
 * ModuloInformesObra by form name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

// Infragistics
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinMaskedEdit;

using System.Collections;

//ZALVOVEX
using Zalvovex.WinForms.Util;
using WelriTor;
using Zalvovex.Interfaces;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;

using ORATHOR.Comunicacion;


namespace ORATHOR.ModuloPresupuestosObra
{
    /// <summary>
    /// Descripción breve de FormMateriales.
    /// </summary>
    public class FormMateriales : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region Variables
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridMateriales;
        /// <summary>
        /// Holds the single table loaded in Load; both the grid helper and the Excel export read
        /// from this dataset.
        /// </summary>
        DataSet objDataSetMateriales = new DataSet();
        /// <summary>
        /// Table returned by the chosen query; it starts as an empty DataTable and stays that way
        /// if the caller's form name matches none of the branches in Load.
        /// </summary>
        DataTable objDataTableMateriales = new DataTable();

        /// <summary>
        /// Grid helper; the instance built in the constructor is replaced in
        /// InicializarGridMateriales by one bound to objDataSetMateriales.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassMateriales;
        /// <summary>
        /// Copy of the caller's parameters made by Mensaje; it is null until Mensaje runs, so Load
        /// throws if the form is shown first. Load reads index 0 as the title, 1 as the caller's
        /// form name, 2 to 4 as query keys, 5-6 and 7-8 as two date ranges, 10 as the Empresa box
        /// appearance and 12 as the range switch.
        /// </summary>
        ArrayList objArrayListParametrosFinal;

        // Controles de usuario 
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;

        /// <summary>
        /// The four dock areas hold the toolbars manager's toolbars at each edge; only the top one
        /// is given height in the designer.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;

        /// <summary>
        /// Caption and colour swatch form the legend for the shading applied in
        /// objZalvovexWinGridMateriales_InitializeRow.
        /// </summary>
        private WelriTor.ZalvovexLabel objZalvovexLabelImportesNeg;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorImportesNeg;



        /// <summary>
        ///Variable del disenador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Roles of the current user, read in InicializarGridMateriales to find one that grants
        /// access to screen 1200160.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Cached core, created lazily by GetCore.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        #endregion Variables

        #region Inicializar
        public FormMateriales()
        {
            // Necesario para admitir el Diseñador de Windows Forms
            InitializeComponent();

            // Initial helper bound only to the grid and the main connection; Load replaces it once
            // data is available.
            objZalvovexGridBaseClassMateriales = new ZalvovexGridBaseClass(ref objZalvovexWinGridMateriales, BBDDOrathor.GetConexionPrincipal());


        }

        private VelvoRia.Core.ICore GetCore()
        {
            // Creates the core on the first call; later calls return the same cached instance.
            if (objCore == null)
            {
                //Como es una aplicacion windows cogemos el objeto singular del Desktop.
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;

        }


        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only when called through Dispose() (disposing true) are the container's components,
            // such as the toolbars manager, released; the finalizer path skips them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar _UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool _Button_Excel = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool _PropiedadEmpresa = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.UltraWinToolbars.ButtonTool _Button_Excel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool _PropiedadEmpresa1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.objZalvovexWinGridMateriales = new WelriTor.ZalvovexWinGrid();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objZalvovexLabelImportesNeg = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorImportesNeg = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMateriales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridMateriales
            // 
            this.objZalvovexWinGridMateriales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridMateriales.Clave = false;
            this.objZalvovexWinGridMateriales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridMateriales.Location = new System.Drawing.Point(16, 40);
            this.objZalvovexWinGridMateriales.ModificableDiseño = true;
            this.objZalvovexWinGridMateriales.ModificableHabilitado = true;
            this.objZalvovexWinGridMateriales.ModificableVisible = false;
            this.objZalvovexWinGridMateriales.Name = "objZalvovexWinGridMateriales";
            this.objZalvovexWinGridMateriales.Size = new System.Drawing.Size(950, 542);
            this.objZalvovexWinGridMateriales.SoloLectura = false;
            this.objZalvovexWinGridMateriales.TabIndex = 0;
            this.objZalvovexWinGridMateriales.Text = "FACTURAS DE MATERIAL";
            this.objZalvovexWinGridMateriales.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridMateriales.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridMateriales_InitializeRow);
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
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            _UltraToolbar1.DockedColumn = 0;
            _UltraToolbar1.DockedRow = 0;
            _UltraToolbar1.IsMainMenuBar = true;
            _UltraToolbar1.Text = "objUltraToolbar";
            _PropiedadEmpresa.InstanceProps.Width = 521;
            _UltraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {_Button_Excel,
                        _PropiedadEmpresa});


            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                        _UltraToolbar1});

            _Button_Excel1.SharedProps.Caption = "Exportar Excel";
            _Button_Excel1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            _Button_Excel1.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
            _PropiedadEmpresa1.SharedProps.Caption = "Empresa";
            _PropiedadEmpresa1.SharedProps.Enabled = false;
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                        _Button_Excel1,
                        _PropiedadEmpresa1});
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
            this.objZalvovexLabelImportesNeg.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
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
            this.objZalvovexLabelColorImportesNeg.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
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
            // FormMateriales
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 20);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(982, 616);
            this.Controls.Add(this.objZalvovexLabelImportesNeg);
            this.Controls.Add(this.objZalvovexLabelColorImportesNeg);
            this.Controls.Add(this.objZalvovexWinGridMateriales);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "FormMateriales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMateriales";
            this.Closed += new System.EventHandler(this.FormMateriales_Closed);
            this.Load += new System.EventHandler(this.FormMateriales_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMateriales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Código generado por el Diseñador de Windows Forms
        #endregion Inicializar

        #region Diseño del grid
        /// <summary>
        /// Función que inicializa el grid.
        ///   - Así añade las columnas necesarias para la construcción del grid
        ///   - Configura el formulario e id del diseño del grid
        /// </summary>
        private void InicializarGridMateriales()
        {

            // Built only after Load has added the query table, so the helper binds to the loaded
            // data; the string array names the table set "Materiales".
            objZalvovexGridBaseClassMateriales = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridMateriales, ref objDataSetMateriales, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "Materiales" });


            // Each call passes the column key as returned by the query, a translated caption,
            // numeric layout arguments, flags and an alignment of "Izquierda" or "Derecha".
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Tipo", Regionalizar.traducirTexto("Tipo"), 80, 40, 200, 5, false, true, true, "Izquierda", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Proveedor", Regionalizar.traducirTexto("Proveedor"), 100, 50, 300, 5, false, true, true, "Izquierda", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Descripcion", Regionalizar.traducirTexto("Nombre Proveedor"), 250, 50, 400, 5, false, true, true, "Izquierda", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Fecha", Regionalizar.traducirTexto("Fecha"), 80, 40, 200, 5, false, true, true, "Izquierda", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Articulo", Regionalizar.traducirTexto("Articulo"), 95, 50, 300, 5, false, true, true, "Izquierda", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Concepto", Regionalizar.traducirTexto("Concepto"), 300, 100, 600, 5, false, true, true, "Izquierda", (int)0);
            // The "Fact/Alb" caption is a literal and is not passed through Regionalizar.
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Factura", "Fact/Alb", 100, 50, 300, 5, false, true, true, "Derecha", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("NumArt", Regionalizar.traducirTexto("Unidades"), 128, 50, 300, 5, false, true, true, "Derecha", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("PrecioArt", Regionalizar.traducirTexto("Precio Articulo"), 120, 50, 300, 5, false, true, true, "Derecha", (int)0);

            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Descuento", Regionalizar.traducirTexto("Descuento"), 80, 50, 300, 5, false, true, true, "Derecha", (int)0);
            objZalvovexGridBaseClassMateriales.InsertarColumnaGrid("Importe", Regionalizar.traducirTexto("Importe"), 85, 40, 200, 5, false, true, true, "Derecha", (int)0);

            objZalvovexGridBaseClassMateriales.IdFormulario = "1200160";
            // IdGrid is read back from the Tag, so both always hold "1200160-1".
            this.objZalvovexWinGridMateriales.Tag = "1200160" + "-1";
            objZalvovexGridBaseClassMateriales.IdGrid = this.objZalvovexWinGridMateriales.Tag.ToString();

            bool encontrado = false;
            RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // Stops at the first role that grants 1200160. For example, with roles A (no), B (yes)
            // and C, IdRol becomes B's code and C is never read.
            for (int i = 0; i < roles.getSize() && !encontrado; i++)
            {

                rol = roles.getAt(i);

                encontrado = rol.tienePermisos("1200160");
            }
            // If no role grants the permission, IdRol is left unassigned; rol then holds the last
            // role checked but is not used.
            if (encontrado) objZalvovexGridBaseClassMateriales.IdRol = rol.Codigo;

            objZalvovexGridBaseClassMateriales.setGridSoloLectura(true);
            objZalvovexGridBaseClassMateriales.setMoneda("PrecioArt");
            objZalvovexGridBaseClassMateriales.setMoneda("Importe");
            objZalvovexGridBaseClassMateriales.setDecimal("NumArt");
            // Descuento is given a precision argument of 2, while NumArt uses the helper's
            // default.
            objZalvovexGridBaseClassMateriales.setDecimal("Descuento", 2);

            // Called after every column and format is set, so the refresh applies the full
            // configuration.
            objZalvovexGridBaseClassMateriales.RefrescarGrid();


        }
        #endregion Diseño del grid

        /// <summary>
        /// Must be called before the form loads. It copies elements 0 to 12 into a new list that
        /// replaces any earlier one; a list with fewer than 13 elements throws
        /// ArgumentOutOfRangeException, and extra elements are ignored.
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
            // Vbles de control
            objArrayListParametrosFinal.Add(objArrayListParametros[12]);
        }

        private void FormMateriales_Closed(object sender, EventArgs e)
        {
            // Releases the entry kept by ModuloInformesObra under this form's Name,
            // "FormMateriales".
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }

        private void FormMateriales_Load(object sender, System.EventArgs e)
        {
            // Runs first so the designer texts are translated before the data and title are set.
            TraducirTexto();

            // PROPIEDADES TOOLBAR
            TextBoxTool propiedadEmpresa = (TextBoxTool)objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["Empresa"];
            propiedadEmpresa.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(DatosUserGeneral.Empresa, BBDDOrathor.GetConexionPrincipal());
            // Element 10 must be an AppearanceBase, otherwise the cast throws
            // InvalidCastException.
            propiedadEmpresa.EditAppearance = (Infragistics.Win.AppearanceBase)objArrayListParametrosFinal[10];
            // Clearing first keeps exactly one table in the dataset after the Add at the end of
            // Load.
            objDataSetMateriales.Tables.Clear();

            // A value of 0 selects the range in elements 5-6; any other value selects elements
            // 7-8. Convert.ToInt32 turns null into 0, so a null switch also picks 5-6.
            if (Convert.ToInt32(objArrayListParametrosFinal[12]) == 0)
            {

                if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
                {
                    // Called from the works screen, the query uses only key 2 and the dates.
                    objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterial(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]),BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
                {
                    // The "Sin Capitulo" marker switches to the Basura variant with only key 2;
                    // otherwise key 3 is passed as well.
                    if (Convert.ToString(objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterialBasura(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]),BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterial(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]),BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
                {
                    // The "Sin Descompuesto" marker switches to the Basura variant with keys 2 and
                    // 3; otherwise keys 2 to 4 are passed.
                    if (Convert.ToString(objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterialBasura(Convert.ToString(objArrayListParametrosFinal[2]),Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]),BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterial(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToDateTime(objArrayListParametrosFinal[5]), Convert.ToDateTime(objArrayListParametrosFinal[6]),BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
            else
            {
                // Same branching as above, but using the second date range in elements 7 and 8.
                if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormObras"))
                {
                    objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterial(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]),BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormCapitulos"))
                {
                    if (Convert.ToString(objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterialBasura(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]),BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterial(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]),BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))
                {
                    if (Convert.ToString(objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterialBasura(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]),BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objDataTableMateriales = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterial(Convert.ToString(objArrayListParametrosFinal[2]), Convert.ToString(objArrayListParametrosFinal[3]), Convert.ToString(objArrayListParametrosFinal[4]), Convert.ToDateTime(objArrayListParametrosFinal[7]), Convert.ToDateTime(objArrayListParametrosFinal[8]),BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
            // Added before InicializarGridMateriales because the new grid helper binds to the
            // dataset's contents.
            objDataSetMateriales.Tables.Add(objDataTableMateriales);

            InicializarGridMateriales();
            // Must follow InicializarGridMateriales, since it walks the rows the refreshed grid
            // has just bound.
            CambiarColorLetrasGrid();
            // Replaces the translated designer title with the caller's title in element 0.
            this.Text = objArrayListParametrosFinal[0].ToString();
        }

        #region Events
        private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Handles clicks from every toolbar tool; the Tables.Count check stops the export
            // before Load has filled the dataset.
            if (objDataSetMateriales.Tables.Count != 0)
            {
                // The temporary grid is created, hidden and added to Controls even when the
                // clicked tool is not the export button.
                WelriTor.ZalvovexWinGrid objZalvovexWinGridExportar = new WelriTor.ZalvovexWinGrid();
                this.Controls.Add(objZalvovexWinGridExportar);
                objZalvovexWinGridExportar.Visible = false;

                if (e.Tool.Key == "ExportarExcel")
                {
                    // Exports the whole dataset rather than the on-screen grid, so the file is not
                    // limited by the visible grid's layout.
                    objZalvovexWinGridExportar.ExportarGrid(objDataSetMateriales, (int)0);
                }

                // Unbinding before Dispose and removal from Controls keeps the hidden grid from
                // holding the dataset after the export.
                objZalvovexWinGridExportar.DataSource = null;
                objZalvovexWinGridExportar.Dispose();
                this.Controls.Remove(objZalvovexWinGridExportar);
            }
        }
        #endregion Events

        #region Metodos
        /// <summary>
        /// Called once from Load, so rows bound later are not recoloured. Every top-level row is
        /// bolded, and its text colour is chosen by exact match on cell 0; any other text keeps the
        /// default colour.
        /// </summary>
        private void CambiarColorLetrasGrid()
        {
            foreach (UltraGridRow objUltraGridRow in objZalvovexWinGridMateriales.Rows)
            {
                // Bolding happens before the type check, so rows of an unknown type are bold as
                // well.
                objUltraGridRow.Appearance.FontData.Bold = DefaultableBoolean.True;

                //mirar el color
                if (objUltraGridRow.Cells[0].Text == "Factura")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(131, 108, 101);
                }
                else if (objUltraGridRow.Cells[0].Text == "F.Global")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(188, 116, 177);
                }
                else if (objUltraGridRow.Cells[0].Text == "Gasto")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(252, 115, 75);
                }
                else if (objUltraGridRow.Cells[0].Text == "InterDestino")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 230, 115);
                }
                else if (objUltraGridRow.Cells[0].Text == "InterOrigen")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(89, 149, 83);
                }
                else if (objUltraGridRow.Cells[0].Text == "F.Pendientes")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(81, 143, 189);
                }
                else if (objUltraGridRow.Cells[0].Text == "ExistenciasAnteriores")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(57, 16, 254);
                }
                else if (objUltraGridRow.Cells[0].Text == "ExistenciasActuales")
                {
                    objUltraGridRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(16, 175, 243);
                }
            }
        }

        private void objZalvovexWinGridMateriales_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Only values strictly below zero are highlighted; zero is not. This colour must stay
            // equal to the legend swatch set on objZalvovexLabelColorImportesNeg in the designer.
            Infragistics.Win.Appearance appImporteNegativo = new Infragistics.Win.Appearance();
            appImporteNegativo.BackColor = System.Drawing.Color.FromArgb(243, 146, 73);

            // Null and DBNull are skipped because Convert.ToDecimal throws on DBNull. For example,
            // PrecioArt -3.20 is shaded, while an empty PrecioArt is left untouched.
            if (e.Row.Cells["PrecioArt"].Value != null && e.Row.Cells["PrecioArt"].Value != DBNull.Value)
            {
                if (Convert.ToDecimal(e.Row.Cells["PrecioArt"].Value) < 0)
                {
                    objZalvovexGridBaseClassMateriales.setAparienciaCelda(e.Row.Cells["PrecioArt"], appImporteNegativo);
                }
            }

            // Same check for Importe, applied on its own, so a row can have either cell shaded,
            // both, or neither.
            if (e.Row.Cells["Importe"].Value != null && e.Row.Cells["Importe"].Value != DBNull.Value)
            {
            if (Convert.ToDecimal(e.Row.Cells["Importe"].Value) < 0)
            {
                objZalvovexGridBaseClassMateriales.setAparienciaCelda(e.Row.Cells["Importe"], appImporteNegativo);
            }
        }

        }
        #endregion Metodos



        /// <summary>
        /// Metodo que traduce los textos al idioma que corresponda
        /// </summary>
        private void TraducirTexto()
        {
            // Sets the caption on the manager's shared tool, which the toolbar instance with the
            // same key displays.
            objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption = Regionalizar.traducirTexto("Exportar Excel");
            objZalvovexLabelImportesNeg.Text = Regionalizar.traducirTexto("Importes negativos");
            this.objZalvovexWinGridMateriales.Text = Regionalizar.traducirTexto("FACTURAS DE MATERIAL");
        }


        /// <summary>
        /// Iniciador del sistema de identificadores de pantallas. Se le cargará a la pasarela del fichero ScreenId.cs
        /// </summary>
        public void setScreenId()
        {
            // Appends the screen identifier for group 12, screen 1200160, to the current title;
            // Load later overwrites Text with element 0, so a suffix added before Load is lost.
            ScreenId objScreenId = new ScreenId("12", "1200160");
            this.Text += objScreenId.ToString();
        }



    }
}
