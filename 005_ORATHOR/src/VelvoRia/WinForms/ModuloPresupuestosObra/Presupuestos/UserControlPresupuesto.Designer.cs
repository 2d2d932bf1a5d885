namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class UserControlPresupuesto
    {
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTitulo;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar objtoolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objtoolbar");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool Abrir = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abrir");
            Infragistics.Win.UltraWinToolbars.ButtonTool Refrescar = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refrescar");
            Infragistics.Win.UltraWinToolbars.ButtonTool HojaFinal = new Infragistics.Win.UltraWinToolbars.ButtonTool("HojaFinal");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool Imprimir = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Imprimir");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Importar = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Importar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Exportar = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Exportar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool OPCIONES = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OPCIONES");
            Infragistics.Win.UltraWinToolbars.ButtonTool RECALCULAR_TOT = new Infragistics.Win.UltraWinToolbars.ButtonTool("RECALCULAR_TOT");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool AJUSTAR_MEDICION = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AJUSTAR_MEDICION");
            Infragistics.Win.UltraWinToolbars.ButtonTool GenerarCertificacion = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerarCertificacion");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolAbrir = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abrir");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolRefrescar = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refrescar");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolHojaFinal = new Infragistics.Win.UltraWinToolbars.ButtonTool("HojaFinal");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolSinPrecio = new Infragistics.Win.UltraWinToolbars.ButtonTool("SinPrecio");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolNuevaLinea = new Infragistics.Win.UltraWinToolbars.ButtonTool("NuevaLinea");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolImportar = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Importar");
            Infragistics.Win.UltraWinToolbars.ButtonTool IMPORT_BC3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IMPORT_BC3");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolExportar = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Exportar");
            Infragistics.Win.UltraWinToolbars.ButtonTool EXPORT_BC3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EXPORT_BC3");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolImportar_BC3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IMPORT_BC3");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolExportar_BC3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EXPORT_BC3");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolRecalcularTotales = new Infragistics.Win.UltraWinToolbars.ButtonTool("RECALCULAR_TOT");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolModificarMedicion = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AJUSTAR_MEDICION");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolPorPorcentaje = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ACTUALIZAR_POR_PORCENTAJE");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolSincronizarConPres = new Infragistics.Win.UltraWinToolbars.ButtonTool("SINCRONIZAR_CON_PRESUPUESTO");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuPorPorcentaje = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ACTUALIZAR_POR_PORCENTAJE");
            Infragistics.Win.UltraWinToolbars.ButtonTool AjustarSoloNivelActual = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_SOLO_NIVEL_ACTUAL");
            Infragistics.Win.UltraWinToolbars.ButtonTool AjustarNivelActualInferiores = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_NIVEL_ACTUAL_E_INFERIORES");
            Infragistics.Win.UltraWinToolbars.ButtonTool AjustarToddaLaMedicion = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_TODA_LA_MEDICION");
            Infragistics.Win.UltraWinToolbars.ButtonTool AJUSTAR_SOLO_NIVEL_ACTUAL1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_SOLO_NIVEL_ACTUAL");
            Infragistics.Win.UltraWinToolbars.ButtonTool AJUSTAR_NIVEL_ACTUAL_E_INFERIORES1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_NIVEL_ACTUAL_E_INFERIORES");
            Infragistics.Win.UltraWinToolbars.ButtonTool AJUSTAR_TODA_LA_MEDICION1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_TODA_LA_MEDICION");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool Opciones = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("OPCIONES");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuToolAjustePreciosVenta = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AJUSTAR_PVENTA");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopuPMenuAjustePreciosVenta = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("AJUSTAR_PVENTA");
            Infragistics.Win.UltraWinToolbars.ButtonTool AjustePVentaActual = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_PVENTA_ACTUAL");
            Infragistics.Win.UltraWinToolbars.ButtonTool AjustePVentaActualInferiores = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_PVENTA_ACTUAL_INFERIORES");
            Infragistics.Win.UltraWinToolbars.ButtonTool AjustePVentaTodo = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_PVENTA_TODO");
            Infragistics.Win.UltraWinToolbars.ButtonTool AJUSTAR_PVENTA_ACTUAL = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_PVENTA_ACTUAL");
            Infragistics.Win.UltraWinToolbars.ButtonTool AJUSTAR_PVENTA_ACTUAL_INFERIORES = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_PVENTA_ACTUAL_INFERIORES");
            Infragistics.Win.UltraWinToolbars.ButtonTool AJUSTAR_PVENTA_TODO = new Infragistics.Win.UltraWinToolbars.ButtonTool("AJUSTAR_PVENTA_TODO");
            Infragistics.Win.UltraWinToolbars.ButtonTool SINCRONIZAR_CON_PRESUPUESTO = new Infragistics.Win.UltraWinToolbars.ButtonTool("SINCRONIZAR_CON_PRESUPUESTO");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolGenerarCertificacion = new Infragistics.Win.UltraWinToolbars.ButtonTool("GenerarCertificacion");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool conPrecios = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ConPrecio");
            Infragistics.Win.UltraWinToolbars.ButtonTool Hoja_final = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hoja_final");
            Infragistics.Win.UltraWinToolbars.ButtonTool Inf_basica = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_basica");
            Infragistics.Win.UltraWinToolbars.ButtonTool Inf_desclarga = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_desclarga");
            Infragistics.Win.UltraWinToolbars.ButtonTool Inf_linmedicion = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_linmedicion");
            Infragistics.Win.UltraWinToolbars.ButtonTool Inf_completa = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_completa");
            Infragistics.Win.UltraWinToolbars.ButtonTool Imprimir_Inf_basica = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_basica");
            Infragistics.Win.UltraWinToolbars.ButtonTool Imprimir_Inf_desclarga = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_desclarga");
            Infragistics.Win.UltraWinToolbars.ButtonTool Imprimir_Inf_linmedicion = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_linmedicion");
            Infragistics.Win.UltraWinToolbars.ButtonTool Imprimir_Inf_completa = new Infragistics.Win.UltraWinToolbars.ButtonTool("Inf_completa");
            Infragistics.Win.UltraWinToolbars.ButtonTool Imprimir_Hoja_final = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hoja_final");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool Imprimir1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Imprimir");
            this.panel1 = new System.Windows.Forms.Panel();
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UserControlPresupuestoDemo3_Fill_Panel = new System.Windows.Forms.Panel();
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objUltraToolbarNiveles = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexTextEditorTitulo = new WelriTor.ZalvovexTextEditor();
            this.objToolbarsManagerPrincipal = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panel1.SuspendLayout();
            this.UserControlPresupuestoDemo3_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarNiveles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objToolbarsManagerPrincipal)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom);
            this.panel1.Controls.Add(this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left);
            this.panel1.Controls.Add(this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right);
            this.panel1.Controls.Add(this.ultraToolbarsDockArea1);
            this.panel1.Controls.Add(this.ultraToolbarsDockArea2);
            this.panel1.Controls.Add(this.ultraToolbarsDockArea3);
            this.panel1.Controls.Add(this.ultraToolbarsDockArea4);
            this.panel1.Controls.Add(this._UserControlPresupuesto_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom);
            this.panel1.Controls.Add(this._UserControlPresupuesto_Toolbars_Dock_Area_Left);
            this.panel1.Controls.Add(this._UserControlPresupuesto_Toolbars_Dock_Area_Right);
            this.panel1.Location = new System.Drawing.Point(6, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(841, 24);
            this.panel1.TabIndex = 48;
            // 
            // _UserControlPresupuestoDemo_Toolbars_Dock_Area_Top
            // 
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.Name = "_UserControlPresupuestoDemo_Toolbars_Dock_Area_Top";
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(841, 24);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Top.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // _UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom
            // 
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 24);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.Name = "_UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom";
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(841, 0);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // _UserControlPresupuestoDemo_Toolbars_Dock_Area_Left
            // 
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.Name = "_UserControlPresupuestoDemo_Toolbars_Dock_Area_Left";
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 24);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Left.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // _UserControlPresupuestoDemo_Toolbars_Dock_Area_Right
            // 
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(841, 0);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.Name = "_UserControlPresupuestoDemo_Toolbars_Dock_Area_Right";
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 24);
            this._UserControlPresupuestoDemo_Toolbars_Dock_Area_Right.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // ultraToolbarsDockArea1
            // 
            this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
            this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(841, 0);
            // 
            // ultraToolbarsDockArea2
            // 
            this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea2.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea2.Location = new System.Drawing.Point(0, 24);
            this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
            this.ultraToolbarsDockArea2.Size = new System.Drawing.Size(841, 0);
            // 
            // ultraToolbarsDockArea3
            // 
            this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea3.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea3.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
            this.ultraToolbarsDockArea3.Size = new System.Drawing.Size(0, 24);
            // 
            // ultraToolbarsDockArea4
            // 
            this.ultraToolbarsDockArea4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea4.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.ultraToolbarsDockArea4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea4.Location = new System.Drawing.Point(841, 0);
            this.ultraToolbarsDockArea4.Name = "ultraToolbarsDockArea4";
            this.ultraToolbarsDockArea4.Size = new System.Drawing.Size(0, 24);
            // 
            // _UserControlPresupuesto_Toolbars_Dock_Area_Top
            // 
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top.Name = "_UserControlPresupuesto_Toolbars_Dock_Area_Top";
            this._UserControlPresupuesto_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(841, 0);
            // 
            // _UserControlPresupuesto_Toolbars_Dock_Area_Bottom
            // 
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 24);
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom.Name = "_UserControlPresupuesto_Toolbars_Dock_Area_Bottom";
            this._UserControlPresupuesto_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(841, 0);
            // 
            // _UserControlPresupuesto_Toolbars_Dock_Area_Left
            // 
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left.Name = "_UserControlPresupuesto_Toolbars_Dock_Area_Left";
            this._UserControlPresupuesto_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 24);
            // 
            // _UserControlPresupuesto_Toolbars_Dock_Area_Right
            // 
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(841, 0);
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right.Name = "_UserControlPresupuesto_Toolbars_Dock_Area_Right";
            this._UserControlPresupuesto_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 24);
            // 
            // UserControlPresupuestoDemo3_Fill_Panel
            // 
            this.UserControlPresupuestoDemo3_Fill_Panel.Controls.Add(this.panel1);
            this.UserControlPresupuestoDemo3_Fill_Panel.Controls.Add(this.objZalvovexWinGrid);
            this.UserControlPresupuestoDemo3_Fill_Panel.Controls.Add(this.objZalvovexTextEditorTitulo);
            this.UserControlPresupuestoDemo3_Fill_Panel.Controls.Add(this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left);
            this.UserControlPresupuestoDemo3_Fill_Panel.Controls.Add(this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right);
            this.UserControlPresupuestoDemo3_Fill_Panel.Controls.Add(this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top);
            this.UserControlPresupuestoDemo3_Fill_Panel.Controls.Add(this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom);
            this.UserControlPresupuestoDemo3_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UserControlPresupuestoDemo3_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserControlPresupuestoDemo3_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.UserControlPresupuestoDemo3_Fill_Panel.Name = "UserControlPresupuestoDemo3_Fill_Panel";
            this.UserControlPresupuestoDemo3_Fill_Panel.Size = new System.Drawing.Size(854, 358);
            this.UserControlPresupuestoDemo3_Fill_Panel.TabIndex = 0;
            this.UserControlPresupuestoDemo3_Fill_Panel.MouseEnter += new System.EventHandler(this.UserControlPresupuestoDemo3_Fill_Panel_MouseEnter);
            // 
            // _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left
            // 
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 52);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left";
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 306);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.objToolbarsManagerPrincipal;
            // 
            // _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right
            // 
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(854, 52);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right";
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 306);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.objToolbarsManagerPrincipal;
            // 
            // _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top
            // 
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top";
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(854, 52);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.objToolbarsManagerPrincipal;
            // 
            // _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom
            // 
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 358);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom";
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(854, 0);
            this._UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objToolbarsManagerPrincipal;
            // 
            // objUltraToolbarNiveles
            // 
            this.objUltraToolbarNiveles.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.AutoGenerateKeyTips = false;
            this.objUltraToolbarNiveles.DesignerFlags = 0;
            this.objUltraToolbarNiveles.DockWithinContainer = this;
            this.objUltraToolbarNiveles.ShowFullMenusDelay = 500;
            this.objUltraToolbarNiveles.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ShowQuickCustomizeButton = false;
            this.objUltraToolbarNiveles.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            objtoolbar.DockedColumn = 0;
            objtoolbar.DockedRow = 0;
            this.objUltraToolbarNiveles.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objtoolbar});
            this.objUltraToolbarNiveles.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Etched;
            this.objUltraToolbarNiveles.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objUltraToolbarNiveles_ToolClick);
            this.objUltraToolbarNiveles.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.objUltraToolbarNiveles_MouseEnterElement);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGrid.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(6, 81);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(841, 268);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 8;
            this.objZalvovexWinGrid.Text = "zalvovexWinGrid1";
            this.objZalvovexWinGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.objZalvovexWinGrid_MouseClick);
            this.objZalvovexWinGrid.MouseEnter += new System.EventHandler(this.objZalvovexWinGrid_MouseEnter);
            // 
            // objZalvovexTextEditorTitulo
            // 
            this.objZalvovexTextEditorTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance13.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.objZalvovexTextEditorTitulo.Appearance = appearance13;
            this.objZalvovexTextEditorTitulo.Clave = false;
            this.objZalvovexTextEditorTitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTitulo.Enabled = false;
            this.objZalvovexTextEditorTitulo.Location = new System.Drawing.Point(6, 32);
            this.objZalvovexTextEditorTitulo.MaxLength = 30;
            this.objZalvovexTextEditorTitulo.MinimumSize = new System.Drawing.Size(319, 21);
            this.objZalvovexTextEditorTitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorTitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTitulo.ModificableVisible = false;
            this.objZalvovexTextEditorTitulo.Name = "objZalvovexTextEditorTitulo";
            this.objZalvovexTextEditorTitulo.ReadOnly = true;
            this.objZalvovexTextEditorTitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTitulo.Size = new System.Drawing.Size(841, 21);
            this.objZalvovexTextEditorTitulo.SoloLectura = true;
            this.objZalvovexTextEditorTitulo.TabIndex = 22;
            this.objZalvovexTextEditorTitulo.MouseEnter += new System.EventHandler(this.objZalvovexTextEditorTitulo_MouseEnter);
            // 
            // objToolbarsManagerPrincipal
            // 
            this.objToolbarsManagerPrincipal.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.objToolbarsManagerPrincipal.AutoGenerateKeyTips = false;
            this.objToolbarsManagerPrincipal.DesignerFlags = 1;
            this.objToolbarsManagerPrincipal.DockWithinContainer = this.UserControlPresupuestoDemo3_Fill_Panel;
            this.objToolbarsManagerPrincipal.LockToolbars = true;
            this.objToolbarsManagerPrincipal.MdiMergeable = false;
            this.objToolbarsManagerPrincipal.ShowFullMenusDelay = 500;
            this.objToolbarsManagerPrincipal.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            this.objToolbarsManagerPrincipal.ShowQuickCustomizeButton = false;
            objUltraToolbar.DockedColumn = 0;
            objUltraToolbar.DockedRow = 0;
            objUltraToolbar.FloatingLocation = new System.Drawing.Point(23, 162);
            objUltraToolbar.FloatingSize = new System.Drawing.Size(571, 26);
            objUltraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Abrir,
            Refrescar,
            HojaFinal,
            Imprimir,
            Importar,
            Exportar,
            OPCIONES,
            RECALCULAR_TOT,
            AJUSTAR_MEDICION,
            GenerarCertificacion});
            objUltraToolbar.Text = "objUltraToolbar";
            this.objToolbarsManagerPrincipal.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objUltraToolbar});
            appearance21.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance21.TextHAlignAsString = "Right";
            ButtonToolAbrir.SharedProps.AppearancesSmall.Appearance = appearance21;
            ButtonToolAbrir.SharedProps.Caption = "Abrir";
            ButtonToolAbrir.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance22.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance22.TextHAlignAsString = "Right";
            ButtonToolRefrescar.SharedProps.AppearancesSmall.Appearance = appearance22;
            ButtonToolRefrescar.SharedProps.Caption = "Refrescar";
            ButtonToolRefrescar.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance23.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance23.TextHAlignAsString = "Right";
            ButtonToolHojaFinal.SharedProps.AppearancesSmall.Appearance = appearance23;
            ButtonToolHojaFinal.SharedProps.Caption = "Hoja Final";
            ButtonToolHojaFinal.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ButtonToolSinPrecio.SharedProps.Caption = "Sin Precios";
            ButtonToolSinPrecio.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance24.TextHAlignAsString = "Right";
            ButtonToolNuevaLinea.SharedProps.AppearancesSmall.Appearance = appearance24;
            ButtonToolNuevaLinea.SharedProps.Caption = "Nueva Línea";
            ButtonToolNuevaLinea.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            PopupMenuToolImportar.SharedProps.Caption = "Importar";
            PopupMenuToolImportar.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            PopupMenuToolImportar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            IMPORT_BC3});
            PopupMenuToolExportar.SharedProps.Caption = "Exportar";
            PopupMenuToolExportar.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            PopupMenuToolExportar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            EXPORT_BC3});
            ButtonToolImportar_BC3.SharedProps.Caption = "FIEBDC (BC3)";
            ButtonToolExportar_BC3.SharedProps.Caption = "FIEBDC (BC3)";
            ButtonToolRecalcularTotales.SharedProps.Caption = "Recalcular Totales";
            ButtonToolRecalcularTotales.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ButtonToolRecalcularTotales.SharedProps.Visible = false;
            PopupMenuToolModificarMedicion.SharedProps.Caption = "Ajustar Medición";
            PopupMenuToolModificarMedicion.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            PopupMenuToolModificarMedicion.SharedProps.Visible = false;
            PopupMenuToolModificarMedicion.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuToolPorPorcentaje,
            ButtonToolSincronizarConPres});
            PopupMenuPorPorcentaje.SharedProps.Caption = "Actualizar por Porcentaje";
            PopupMenuPorPorcentaje.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            AjustarSoloNivelActual,
            AjustarNivelActualInferiores,
            AjustarToddaLaMedicion});
            AJUSTAR_SOLO_NIVEL_ACTUAL1.SharedProps.Caption = "Ajustar solo en el nivel actual";
            AJUSTAR_NIVEL_ACTUAL_E_INFERIORES1.SharedProps.Caption = "Ajustar en el nuvel actual y en los niveles inferiores";
            AJUSTAR_TODA_LA_MEDICION1.SharedProps.Caption = "Ajustar en toda la medición";
            Opciones.SharedProps.Caption = "Opciones";
            Opciones.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            Opciones.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuToolAjustePreciosVenta});
            PopuPMenuAjustePreciosVenta.SharedProps.Caption = "Ajustar Precio de Venta";
            PopuPMenuAjustePreciosVenta.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            AjustePVentaActual,
            AjustePVentaActualInferiores,
            AjustePVentaTodo});
            AJUSTAR_PVENTA_ACTUAL.SharedProps.Caption = "Ajustar solo en el nivel actual";
            AJUSTAR_PVENTA_ACTUAL_INFERIORES.SharedProps.Caption = "Ajustar en el nivel actual y en los niveles inferiores";
            AJUSTAR_PVENTA_TODO.SharedProps.Caption = "Ajustar en todo el Presupuesto";
            SINCRONIZAR_CON_PRESUPUESTO.SharedProps.Caption = "Sincronizar con Presupuesto";
            SINCRONIZAR_CON_PRESUPUESTO.SharedProps.CustomizerCaption = "Sincronizar con Presupuesto";
            ButtonToolGenerarCertificacion.SharedProps.Caption = "GenerarCertificación";
            ButtonToolGenerarCertificacion.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ButtonToolGenerarCertificacion.SharedProps.Visible = false;
            conPrecios.SharedProps.Caption = "Con Precios";
            conPrecios.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            conPrecios.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Hoja_final,
            Inf_basica,
            Inf_desclarga,
            Inf_linmedicion,
            Inf_completa});
            Imprimir_Inf_basica.SharedProps.Caption = "Información básica";
            Imprimir_Inf_desclarga.SharedProps.Caption = "Con descripción larga";
            Imprimir_Inf_linmedicion.SharedProps.Caption = "Con líneas de medición";
            Imprimir_Inf_completa.SharedProps.Caption = "Información completa";
            Imprimir_Hoja_final.SharedProps.Caption = "Hoja Final";
            Imprimir1.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            Imprimir1.SharedProps.Caption = "Imprimir";
            Imprimir1.SharedProps.Visible = false;
            Imprimir1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.objToolbarsManagerPrincipal.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonToolAbrir,
            ButtonToolRefrescar,
            ButtonToolHojaFinal,
            ButtonToolSinPrecio,
            ButtonToolNuevaLinea,
            PopupMenuToolImportar,
            PopupMenuToolExportar,
            ButtonToolImportar_BC3,
            ButtonToolExportar_BC3,
            ButtonToolRecalcularTotales,
            PopupMenuToolModificarMedicion,
            PopupMenuPorPorcentaje,
            AJUSTAR_SOLO_NIVEL_ACTUAL1,
            AJUSTAR_NIVEL_ACTUAL_E_INFERIORES1,
            AJUSTAR_TODA_LA_MEDICION1,
            Opciones,
            PopuPMenuAjustePreciosVenta,
            AJUSTAR_PVENTA_ACTUAL,
            AJUSTAR_PVENTA_ACTUAL_INFERIORES,
            AJUSTAR_PVENTA_TODO,
            SINCRONIZAR_CON_PRESUPUESTO,
            ButtonToolGenerarCertificacion,
            conPrecios,
            Imprimir_Inf_basica,
            Imprimir_Inf_desclarga,
            Imprimir_Inf_linmedicion,
            Imprimir_Inf_completa,
            Imprimir_Hoja_final,
            Imprimir1});
            this.objToolbarsManagerPrincipal.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objToolbarsManagerPrincipal_ToolClick);
            this.objToolbarsManagerPrincipal.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.objToolbarsManagerPrincipal_MouseEnterElement);
            // 
            // UserControlPresupuesto
            //             
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.UserControlPresupuestoDemo3_Fill_Panel);
            this.Name = "UserControlPresupuesto";
            this.Size = new System.Drawing.Size(854, 358);
            this.panel1.ResumeLayout(false);
            this.UserControlPresupuestoDemo3_Fill_Panel.ResumeLayout(false);
            this.UserControlPresupuestoDemo3_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarNiveles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objToolbarsManagerPrincipal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuesto_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuesto_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuesto_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuesto_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objUltraToolbarNiveles;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea3;
        private System.Windows.Forms.Panel UserControlPresupuestoDemo3_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objToolbarsManagerPrincipal;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserControlPresupuestoDemo3_Fill_Panel_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea4;
        #region Propiedades
        #region Iindice

        private int iIndice;

        public int Indice
        {
            get { return this.iIndice; }
            set { this.iIndice = value; }
        }
        #endregion

        #region Grid

        public WelriTor.ZalvovexWinGrid Grid
        {
            get { return this.objZalvovexWinGrid; }
            set { this.objZalvovexWinGrid = value; }
        }
        #endregion

        #region TextEditorTitulo

        public WelriTor.ZalvovexTextEditor TextTitulo
        {
            get { return this.objZalvovexTextEditorTitulo; }
        }
        #endregion

        #region ctrlToolBarNiveles

        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolBarsNiveles
        {
            get { return this.objUltraToolbarNiveles; }
        }
        #endregion

        #region ctrlToolBarComandos

        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolBarComandos
        {
            get { return this.objToolbarsManagerPrincipal; }
        }
        #endregion
        #endregion

        #region Eventos Propios
    
        public delegate void SubpantallaActivaEventHandler(object sender, SubPantallaActivaEventArgs e);

        public event SubpantallaActivaEventHandler SubpantallaActiva;

        internal void RaiseSubpantallaActivaEvent()
        {
            if (this.SubpantallaActiva != null)
            {
                this.SubpantallaActiva(this, new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.SubPantallaActivaEventArgs(this.Indice));
            }
        }
        #endregion

        #region Controles
        public UserControlImprimir ControlImpresion { get; set; }
        #endregion

        private void UserControlPresupuestoDemo3_Fill_Panel_MouseEnter(object sender, System.EventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }

        private void objZalvovexWinGrid_MouseEnter(object sender, System.EventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }

        private void objUltraToolbarNiveles_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }

        private void objZalvovexTextEditorTitulo_MouseEnter(object sender, System.EventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }

        private void objToolbarsManagerPrincipal_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }

        private void objToolbarsManagerPrincipal_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }

        private void objUltraToolbarNiveles_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }

        private void objZalvovexWinGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RaiseSubpantallaActivaEvent();
        }   

      
    }
}
