using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using System.Collections.Generic;

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    public partial class FormPresupuesto
    {
        private class Datos
        {
            private ModoPantalla tipoPantalla;
            private string sCodigoObra = string.Empty, sCodigoPresupuesto = string.Empty, sCodigoMaestroPrecios = string.Empty;
            private VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto objRaiz;
            private VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto objPadreActual;
            private VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto objUlitmaUnidadObra;
            private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objGridMgr;
            private UserControlSubPantalla objUserControlSubPantalla;
            private VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto> objListaNodos;
            private ContextMenuStrip objContextMenuGrid;
            private Dictionary<string, VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto> objHistorialNodos = new Dictionary<string, VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto>();
            private object oCellOldValue;

            private VelvoRia.Core.ICore core;
            
            private bool bUnidadesInsertadasByForm;

            private int iDigitosCalculoCosto = 2;
            private int iDigitosCalculoVenta = 2;
            private int iDigitosCantidad = 2;
            private int iDigitosPCosto = 2;
            private int iDigitosPVenta = 2;

            public Datos(VelvoRia.Core.ICore core)
            {
                objUserControlSubPantalla = new UserControlSubPantalla();
                objGridMgr = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(objUserControlSubPantalla.UserControlPresupuesto.Grid);
                this.core = core;
            }

            ~Datos()
            {
                if (core != null) core.Dispose();
            }
            public void Clear()
            {
                 tipoPantalla = ModoPantalla.Presupuestos;
                 sCodigoObra = string.Empty; sCodigoPresupuesto = string.Empty; sCodigoMaestroPrecios = string.Empty;
                 objPadreActual = null;
                 objUlitmaUnidadObra = null;
                 objListaNodos = null;
                 objContextMenuGrid = null;
                 oCellOldValue = null;
                 objHistorialNodos.Clear();
            }

            public ModoPantalla ModoPantalla { get { return this.tipoPantalla; } set { this.tipoPantalla = value; } }
            public string Obra 
            { 
                get { return sCodigoObra; } 
                set { sCodigoObra = value; }
            }
            public string Presupuesto
            {
                get { return sCodigoPresupuesto; }
                set { sCodigoPresupuesto = value; }
            }
            public string MaestroPrecios
            {
                get { return sCodigoMaestroPrecios; }
                set { sCodigoMaestroPrecios = value; }
            }

            public VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto NodoRaiz { get { return objRaiz; } set { objRaiz = value; } }
            public VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto NodoPadre { get { return objPadreActual; } set { objPadreActual = value; } }
            public VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto UltimoUnidadObraNavegada 
            { 
                get { return objUlitmaUnidadObra; } 
                set 
                {
                    if (value.Elemento is VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto && ((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)value.Elemento).Tipo == "1")
                        objUlitmaUnidadObra = value;
                    else if (value.Elemento is VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo)
                        objUlitmaUnidadObra = null;
                }
            }
            public VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto> ListaNodos { get { return objListaNodos; } set { objListaNodos = value; } }
            public Zalvovex.WinForms.Util.ZalvovexUltraGridManager GridManager { get { return objGridMgr; } set { objGridMgr = value; } }
            public UserControlSubPantalla UserControlSubPantalla { get { return objUserControlSubPantalla; } }
            public UserControlPresupuesto UserControlPresupuesto { get { return objUserControlSubPantalla.UserControlPresupuesto; } }
            public UserControlUnidadesDeMedida UserControlUnidadesDeMedida { get { return objUserControlSubPantalla.UserControlUnidadesDeMedida; } }
            public UserControlImprimir UserControlImprimir { get { return objUserControlSubPantalla.ControlImpresion; } }
            public ContextMenuStrip MenuContextual { get { return objContextMenuGrid; } set { objContextMenuGrid = value; } }
            public bool UnidadesInsertedByForm { get { return this.bUnidadesInsertadasByForm; } set { this.bUnidadesInsertadasByForm = value; } }
            public object CellOldValue { get { return oCellOldValue; } set { oCellOldValue = value; } }
            public Dictionary<string, VelvoRia.Core.PresupuestosObra.Presupuestos.NodoPresupuesto> HistorialNodos { get { return this.objHistorialNodos; } }
            public VelvoRia.Core.ICore Core { get { return core; } }

            public int DigitosCalculoCosto { get { return iDigitosCalculoCosto; } set { iDigitosCalculoCosto = value; } }
            public int DigitosCalculoVenta { get { return iDigitosCalculoVenta; } set { iDigitosCalculoVenta = value; } }
            public int DigitosCantidad { get { return iDigitosCantidad; } set { iDigitosCantidad = value; } }
            public int DigitosPCosto { get { return iDigitosPCosto; } set { iDigitosPCosto = value; } }
            public int DigitosPVenta { get { return iDigitosPVenta; } set { iDigitosPVenta = value; } }
        }


        #region Código generado por el Diseñador de Windows Forms

        //NOTA: el Diseñador de Windows Forms necesita el siguiente procedimiento
        //Puede modificarse utilizando el Diseñador de Windows Forms. 
        //No lo modifique con el editor de código.

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar objUltraToolbarOpcionesGenerales = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbarOpcionesGenerales");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool objPopupMenuToolVisualizacion = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Visualización");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool objPopupMenuToolVisualizacionBtn = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Visualización");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolNivel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Simple");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolNivel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Doble");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolNivel3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Triple");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolNivel4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cuadruple");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolSimpleMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Simple");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolDoblenMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Doble");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolTripleMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Triple");
            Infragistics.Win.UltraWinToolbars.ButtonTool objButtonToolCuadrupleMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cuadruple");
            this.objPanel = new System.Windows.Forms.Panel();
            this.objImageList = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.FormPresupuesto_Fill_Panel = new System.Windows.Forms.Panel();
            this._FormPresupuesto_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormPresupuesto_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormPresupuesto_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // objPanel
            // 
            this.objPanel.Location = new System.Drawing.Point(0, 0);
            this.objPanel.Name = "objPanel";
            this.objPanel.Size = new System.Drawing.Size(200, 100);
            this.objPanel.TabIndex = 0;
            // 
            // objImageList
            // 
            this.objImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.objImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.objImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // FormPresupuesto_Fill_Panel
            // 
            this.FormPresupuesto_Fill_Panel.AutoScroll = true;
            this.FormPresupuesto_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormPresupuesto_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormPresupuesto_Fill_Panel.Location = new System.Drawing.Point(0, 23);
            this.FormPresupuesto_Fill_Panel.Name = "FormPresupuesto_Fill_Panel";
            this.FormPresupuesto_Fill_Panel.Size = new System.Drawing.Size(670, 411);
            this.FormPresupuesto_Fill_Panel.TabIndex = 0;
            // 
            // _FormPresupuesto_Toolbars_Dock_Area_Left
            // 
            this._FormPresupuesto_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormPresupuesto_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormPresupuesto_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormPresupuesto_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormPresupuesto_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 23);
            this._FormPresupuesto_Toolbars_Dock_Area_Left.Name = "_FormPresupuesto_Toolbars_Dock_Area_Left";
            this._FormPresupuesto_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 411);
            this._FormPresupuesto_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            objUltraToolbarOpcionesGenerales.DockedColumn = 0;
            objUltraToolbarOpcionesGenerales.DockedRow = 0;
            objUltraToolbarOpcionesGenerales.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objPopupMenuToolVisualizacion});
            objUltraToolbarOpcionesGenerales.Text = "objUltraToolbarOpcionesGenerales";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objUltraToolbarOpcionesGenerales});
            objPopupMenuToolVisualizacionBtn.SharedProps.Caption = "Visualización";
            objPopupMenuToolVisualizacionBtn.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objButtonToolNivel1,
            objButtonToolNivel2,
            objButtonToolNivel3,
            objButtonToolNivel4});
            objButtonToolSimpleMenu.SharedProps.Caption = "Simple";
            objButtonToolDoblenMenu.SharedProps.Caption = "Doble";
            objButtonToolTripleMenu.SharedProps.Caption = "Triple";
            objButtonToolCuadrupleMenu.SharedProps.Caption = "Cuádruple";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            objPopupMenuToolVisualizacionBtn,
            objButtonToolSimpleMenu,
            objButtonToolDoblenMenu,
            objButtonToolTripleMenu,
            objButtonToolCuadrupleMenu});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _FormPresupuesto_Toolbars_Dock_Area_Right
            // 
            this._FormPresupuesto_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormPresupuesto_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormPresupuesto_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormPresupuesto_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormPresupuesto_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(670, 23);
            this._FormPresupuesto_Toolbars_Dock_Area_Right.Name = "_FormPresupuesto_Toolbars_Dock_Area_Right";
            this._FormPresupuesto_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 411);
            this._FormPresupuesto_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormPresupuesto_Toolbars_Dock_Area_Top
            // 
            this._FormPresupuesto_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormPresupuesto_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormPresupuesto_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormPresupuesto_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormPresupuesto_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormPresupuesto_Toolbars_Dock_Area_Top.Name = "_FormPresupuesto_Toolbars_Dock_Area_Top";
            this._FormPresupuesto_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(670, 23);
            this._FormPresupuesto_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _FormPresupuesto_Toolbars_Dock_Area_Bottom
            // 
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 434);
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.Name = "_FormPresupuesto_Toolbars_Dock_Area_Bottom";
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(670, 0);
            this._FormPresupuesto_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // FormPresupuesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(670, 434);
            this.Controls.Add(this.FormPresupuesto_Fill_Panel);
            this.Controls.Add(this._FormPresupuesto_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormPresupuesto_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormPresupuesto_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormPresupuesto_Toolbars_Dock_Area_Bottom);
            this.Name = "FormPresupuesto";
            this.Text = "Presupuestos";
            this.Load += new System.EventHandler(this.FormPresupuesto_Load);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.FormPresupuesto_ControlRemoved);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPresupuesto_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
