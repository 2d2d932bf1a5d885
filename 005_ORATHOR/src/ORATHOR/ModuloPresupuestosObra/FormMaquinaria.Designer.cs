using System;

namespace ORATHOR.ModuloPresupuestosObra {
    public class FormMaquinaria : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId {
        #region Windows Form Designer generated code

        /// <summary>
        /// Metodo necesario para admitir el Diseñador. No se puede modificar el contenido del metodo con el editor de codigo.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance objAppearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet objOptionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("no");
            Infragistics.Win.UltraWinToolbars.OptionSet objOptionSet2 = new Infragistics.Win.UltraWinToolbars.OptionSet("si");
            Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool objTextBoxTool4 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportarExcel");
            Infragistics.Win.UltraWinToolbars.TextBoxTool objTextBoxTool5 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Empresa");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.objZalvovexWinGridMaquinaria = new WelriTor.ZalvovexWinGrid();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormObras_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormObras_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objZalvovexLabelImportesNeg = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorImportesNeg = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMaquinaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridMaquinaria
            // 
            this.objZalvovexWinGridMaquinaria.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridMaquinaria.Clave = false;
            this.objZalvovexWinGridMaquinaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridMaquinaria.Location = new System.Drawing.Point(16, 40);
            this.objZalvovexWinGridMaquinaria.ModificableDiseño = true;
            this.objZalvovexWinGridMaquinaria.ModificableHabilitado = true;
            this.objZalvovexWinGridMaquinaria.ModificableVisible = false;
            this.objZalvovexWinGridMaquinaria.Name = "objZalvovexWinGridMaquinaria";
            this.objZalvovexWinGridMaquinaria.Size = new System.Drawing.Size(950, 542);
            this.objZalvovexWinGridMaquinaria.SoloLectura = false;
            this.objZalvovexWinGridMaquinaria.TabIndex = 0;
            this.objZalvovexWinGridMaquinaria.Text = "MAQUINARIA";
            this.objZalvovexWinGridMaquinaria.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridMaquinaria.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridMaquinaria_InitializeRow);
            // 
            // objultraToolbarsManager
            // 
            objAppearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.objultraToolbarsManager.Appearance = objAppearance1;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.OptionSets.Add(objOptionSet1);
            this.objultraToolbarsManager.OptionSets.Add(objOptionSet2);
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            objUltraToolbar1.DockedColumn = 0;
            objUltraToolbar1.DockedRow = 0;
            objUltraToolbar1.IsMainMenuBar = true;
            objUltraToolbar1.Text = "objUltraToolbar";
            objTextBoxTool4.InstanceProps.Width = 519;
            objUltraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objButtonTool8,
            objTextBoxTool4});
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objUltraToolbar1});
            objButtonTool7.SharedProps.Caption = "Exportar Excel";
            objButtonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            objButtonTool7.SharedProps.ToolTipText = "Exportar Informacion a Fichero Excel";
            objTextBoxTool5.SharedProps.Caption = "Empresa";
            objTextBoxTool5.SharedProps.Enabled = false;
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objButtonTool7,
            objTextBoxTool5});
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
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.objZalvovexLabelImportesNeg.Appearance = appearance2;
            this.objZalvovexLabelImportesNeg.Clave = false;
            this.objZalvovexLabelImportesNeg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelImportesNeg.Location = new System.Drawing.Point(455, 590);
            this.objZalvovexLabelImportesNeg.ModificableDiseño = true;
            this.objZalvovexLabelImportesNeg.ModificableHabilitado = true;
            this.objZalvovexLabelImportesNeg.ModificableVisible = true;
            this.objZalvovexLabelImportesNeg.Name = "objZalvovexLabelImportesNeg";
            this.objZalvovexLabelImportesNeg.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelImportesNeg.SoloLectura = false;
            this.objZalvovexLabelImportesNeg.TabIndex = 42;
            this.objZalvovexLabelImportesNeg.Text = "Importes negativos";
            this.objZalvovexLabelImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorImportesNeg
            // 
            this.objZalvovexLabelColorImportesNeg.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(73)))));
            this.objZalvovexLabelColorImportesNeg.Appearance = appearance1;
            this.objZalvovexLabelColorImportesNeg.Clave = false;
            this.objZalvovexLabelColorImportesNeg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorImportesNeg.Location = new System.Drawing.Point(431, 590);
            this.objZalvovexLabelColorImportesNeg.ModificableDiseño = true;
            this.objZalvovexLabelColorImportesNeg.ModificableHabilitado = true;
            this.objZalvovexLabelColorImportesNeg.ModificableVisible = true;
            this.objZalvovexLabelColorImportesNeg.Name = "objZalvovexLabelColorImportesNeg";
            this.objZalvovexLabelColorImportesNeg.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorImportesNeg.SoloLectura = false;
            this.objZalvovexLabelColorImportesNeg.TabIndex = 41;
            this.objZalvovexLabelColorImportesNeg.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // FormMaquinaria
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(100, 100);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(982, 616);
            this.Controls.Add(this.objZalvovexLabelImportesNeg);
            this.Controls.Add(this.objZalvovexLabelColorImportesNeg);
            this.Controls.Add(this.objZalvovexWinGridMaquinaria);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormObras_Toolbars_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.Name = "FormMaquinaria";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMaquinaria";
            this.Closed += new System.EventHandler(this.FormMaquinaria_Closed);
            this.Load += new System.EventHandler(this.FormMaquinaria_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridMaquinaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Campos
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridMaquinaria;
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassMaquinaria;
        private System.Collections.ArrayList objArrayListParametrosFinal;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormObras_Toolbars_Dock_Area_Right;
        private WelriTor.ZalvovexLabel objZalvovexLabelImportesNeg;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorImportesNeg;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Metodos
        private void InicializarGridMaquinaria() {
            this.objZalvovexGridBaseClassMaquinaria = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref this.objZalvovexWinGridMaquinaria, ref this.objDataSetMaquinaria, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "Maquinaria" });

            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Fecha", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Fecha"), 80, 40, 200, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Inmovilizado", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Inmovilizado"), 100, 50, 300, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Descripcion", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descripcion"), 200, 50, 400, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Comentario", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Comentario"), 200, 50, 400, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Proveedor", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Proveedor"), 100, 50, 300, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Nombre", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nombre Proveedor"), 100, 50, 300, 5, false, true, true, "Izquierda", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("ImporteHora", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe Hora"), 118, 50, 300, 5, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Horas", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Horas"), 80, 40, 200, 5, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("Descuento", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descuento"), 80, 50, 300, 5, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassMaquinaria.InsertarColumnaGrid("ImporteTotal", Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe Total"), 118, 50, 300, 5, false, true, true, "Derecha", 0);
            this.objZalvovexGridBaseClassMaquinaria.IdFormulario = "1200159";
            this.objZalvovexWinGridMaquinaria.Tag = "1200159-1";
            this.objZalvovexGridBaseClassMaquinaria.IdGrid = this.objZalvovexWinGridMaquinaria.Tag.ToString();
            //Obtengo los Roles
            bool bRol = false;
            VelvoRia.Core.Seguridad.RolOrathor rol = null;
            this.roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !bRol; i++) {
                rol = this.roles.getAt(i);
                bRol = rol.tienePermisos("1200159");
            }
            if (bRol) {
                this.objZalvovexGridBaseClassMaquinaria.IdRol = rol.Codigo;
            }

            this.objZalvovexGridBaseClassMaquinaria.setGridSoloLectura(true);
            this.objZalvovexGridBaseClassMaquinaria.setMoneda("ImporteHora");
            this.objZalvovexGridBaseClassMaquinaria.setMoneda("ImporteTotal");
            this.objZalvovexGridBaseClassMaquinaria.setDecimal("Descuento", 2);

            this.objZalvovexGridBaseClassMaquinaria.RefrescarGrid();
        }

        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        private VelvoRia.Core.ICore objCore;
        private System.Data.DataSet objDataSetMaquinaria = new System.Data.DataSet(); //Dataset que almacena la informacion del grid principal de la pantalla
        private System.Data.DataTable objDataTableMaquinaria = new System.Data.DataTable(); //DataTable que almacena la informacion obtenida de bbdd para incorporarla posteriormente al dataset Principal
        private VelvoRia.Core.ICore GetCore() {
            if (objCore == null) {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }
        #endregion

        #region Constructor
        public FormMaquinaria() {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200159", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();

            this.objZalvovexGridBaseClassMaquinaria = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref this.objZalvovexWinGridMaquinaria, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Metodos publicos
        public void Mensaje(string sNombreForm, System.Collections.ArrayList objArrayListParametros) {
            this.objArrayListParametrosFinal = new System.Collections.ArrayList();

            this.objArrayListParametrosFinal.Add(objArrayListParametros[0]);//Titulo de la ventana
            this.objArrayListParametrosFinal.Add(objArrayListParametros[1]);//Nombre del Formulario Padre
            this.objArrayListParametrosFinal.Add(objArrayListParametros[2]);//Codigo de la obra
            this.objArrayListParametrosFinal.Add(objArrayListParametros[3]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[4]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[5]);//Fecha Desde
            this.objArrayListParametrosFinal.Add(objArrayListParametros[6]);// Fecha Hasta
            this.objArrayListParametrosFinal.Add(objArrayListParametros[7]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[8]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[9]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[10]);//Apariencia
            this.objArrayListParametrosFinal.Add(objArrayListParametros[11]);
            this.objArrayListParametrosFinal.Add(objArrayListParametros[12]);//Forma de llegada al formulario
        }
        #endregion

        #region Manejadores de eventos
        #region FormMaquinaria_Closed
        private void FormMaquinaria_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.LiberarReferencia(this.Name);
        }
        #endregion

        #region FormMaquinaria_Load
        private void FormMaquinaria_Load(object sender, EventArgs e)
        {
            TraducirTexto();

            Infragistics.Win.UltraWinToolbars.TextBoxTool objTextBoxTool = (Infragistics.Win.UltraWinToolbars.TextBoxTool)this.objultraToolbarsManager.Toolbars["objUltraToolbar"].Tools["Empresa"];
            objTextBoxTool.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(BrariTor.DatosUserGeneral.Empresa, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            objTextBoxTool.EditAppearance = (Infragistics.Win.AppearanceBase)(this.objArrayListParametrosFinal[10]);

            objDataSetMaquinaria.Tables.Clear();

            this.Text = this.objArrayListParametrosFinal[0].ToString();

            if (Convert.ToInt32(this.objArrayListParametrosFinal[12]) == 0)
            {
                if (Convert.ToString(this.objArrayListParametrosFinal[1]).Equals("FormObras"))//Me han llamado desde la pantalla de desgloce de Obras
                {
                    //Cargo los datos para llenar el grid
                    objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinaria(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToDateTime(this.objArrayListParametrosFinal[5]), Convert.ToDateTime(this.objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(this.objArrayListParametrosFinal[1]).Equals("FormCapitulos"))//Me han llamado desde la pantalla de Capitulos
                {
                    if (Convert.ToString(this.objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinariaBasura(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToDateTime(this.objArrayListParametrosFinal[5]), Convert.ToDateTime(this.objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinaria(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToString(this.objArrayListParametrosFinal[3]), Convert.ToDateTime(this.objArrayListParametrosFinal[5]), Convert.ToDateTime(this.objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(this.objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))//Me han llamado desde la pantalla de Descompuestos
                {
                    if (Convert.ToString(this.objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinariaBasura(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToString(this.objArrayListParametrosFinal[3]), Convert.ToDateTime(this.objArrayListParametrosFinal[5]), Convert.ToDateTime(this.objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinaria(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToString(this.objArrayListParametrosFinal[3]), Convert.ToString(this.objArrayListParametrosFinal[4]), Convert.ToDateTime(this.objArrayListParametrosFinal[5]), Convert.ToDateTime(this.objArrayListParametrosFinal[6]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
            else
            {
                if (Convert.ToString(this.objArrayListParametrosFinal[1]).Equals("FormObras"))//Me han llamado desde la pantalla de desgloce de Obras
                {
                    //Cargo los datos para llenar el grid
                    objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinaria(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToDateTime(this.objArrayListParametrosFinal[7]), Convert.ToDateTime(this.objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else if (Convert.ToString(this.objArrayListParametrosFinal[1]).Equals("FormCapitulos"))//Me han llamado desde la pantalla de Capitulos
                {
                    if (Convert.ToString(this.objArrayListParametrosFinal[3]).Equals("Sin Capitulo"))
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinariaBasura(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToDateTime(this.objArrayListParametrosFinal[7]), Convert.ToDateTime(this.objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinaria(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToString(this.objArrayListParametrosFinal[3]), Convert.ToDateTime(this.objArrayListParametrosFinal[7]), Convert.ToDateTime(this.objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (Convert.ToString(this.objArrayListParametrosFinal[1]).Equals("FormDescompuestos"))//Me han llamado desde la pantalla de Descompuestos
                {
                    if (Convert.ToString(this.objArrayListParametrosFinal[4]).Equals("Sin Descompuesto"))
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinariaBasura(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToString(this.objArrayListParametrosFinal[3]), Convert.ToDateTime(this.objArrayListParametrosFinal[7]), Convert.ToDateTime(this.objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        //Cargo los datos para llenar el grid
                        objDataTableMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinaria(Convert.ToString(this.objArrayListParametrosFinal[2]), Convert.ToString(this.objArrayListParametrosFinal[3]), Convert.ToString(this.objArrayListParametrosFinal[4]), Convert.ToDateTime(this.objArrayListParametrosFinal[7]), Convert.ToDateTime(this.objArrayListParametrosFinal[8]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
            }
            objDataSetMaquinaria.Tables.Add(objDataTableMaquinaria);
            InicializarGridMaquinaria();
        }
        #endregion

        #region objultraToolbarsManager_ToolClick
        private void objultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (this.objDataSetMaquinaria.Tables.Count != 0)
            {
                WelriTor.ZalvovexWinGrid objZalvovexGrid = new WelriTor.ZalvovexWinGrid();
                this.Controls.Add(objZalvovexGrid);
                objZalvovexGrid.Visible = false;
                if (e.Tool.Key == "ExportarExcel")
                {
                    objZalvovexGrid.ExportarGrid(objDataSetMaquinaria, 0);
                }
                objZalvovexGrid.DataSource = null; // evitar excepcion de referencia 23/04/2007
                objZalvovexGrid.Dispose();
                this.Controls.Remove(objZalvovexGrid);
            }
        }
        #endregion

        #region objZalvovexWinGridMaquinaria_InitializeRow
        private void objZalvovexWinGridMaquinaria_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            Infragistics.Win.Appearance objAppearance = new Infragistics.Win.Appearance();
            objAppearance.BackColor = System.Drawing.Color.FromArgb(243, 146, 73);

            if (!(e.Row.Cells["ImporteHora"].Value is DBNull) && Convert.ToDecimal(e.Row.Cells["ImporteHora"].Value) < Convert.ToDecimal("0"))
            {
                this.objZalvovexGridBaseClassMaquinaria.setAparienciaCelda(e.Row.Cells["ImporteHora"], objAppearance);
            }
            if (!(e.Row.Cells["ImporteTotal"].Value is DBNull) && Convert.ToDecimal(e.Row.Cells["ImporteTotal"].Value) < Convert.ToDecimal("0"))
            {
                this.objZalvovexGridBaseClassMaquinaria.setAparienciaCelda(e.Row.Cells["ImporteTotal"], objAppearance);
            }

        }
        #endregion

        #endregion

        #region Metodos adicionales
        //Traduccion del texto de los controles del formulario
        private void TraducirTexto()
        {
            this.objultraToolbarsManager.Tools["ExportarExcel"].SharedProps.Caption = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Exportar Excel");
            this.objZalvovexLabelImportesNeg.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importes negativos");
            this.objZalvovexWinGridMaquinaria.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("MAQUINARIA");
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId id = new VelvoRia.WinForms.Util.ScreenId("12", "1200159");
            this.Text = this.Text + id;
        }
        #endregion

    }
}
