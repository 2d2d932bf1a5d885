/*
 * A Windows Forms window that compares planned and real costs of one cost type (materials, labour
 * or machinery) for a work, a chapter or a descompuesto over a date range. The constructor copies
 * the search keys from the node it is given, builds the title, sets up four grid managers and
 * loads the main grid through the core. Double-clicking a main-grid row reads the unit-cost and
 * real-cost lines for that row and shows them in two grids side by side under it. The real-cost
 * grid gets one of three column layouts, chosen by the type code. Double-clicking a real-cost line
 * opens AnalisisActualizacionBoundForm modally and then reloads the main grid. The core is created
 * on first use by getCore, shared by every read, and disposed with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Informes;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;

using WelriTor;

using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using Infragistics.Win;

using System.Diagnostics;


using System.ComponentModel;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos
{
    /// <summary>
    /// The drill-down depth given in the constructor never changes during the window's life, so
    /// every double-click in the main grid reads its details at that same level.
    /// </summary>
    public class AnalisisDetalladoBoundForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Accepted values of iNivelActual. Grid_DoubleClickRow clears chapter and descompuesto at
        /// NIVEL_OBRA, clears only descompuesto at NIVEL_CAPITULO and keeps both at NIVEL_DESCOMP;
        /// any other value reads nothing and leaves the lower grids hidden.
        /// </summary>
        private const int NIVEL_OBRA = 0;
        private const int NIVEL_CAPITULO = 1;
        private const int NIVEL_DESCOMP = 2;

        //informacion de la ventana previa
        private int iNivelActual;
        
        //datos de la busqueda
        private DateTime fechaInicio = new DateTime();
        /// <summary>
        /// Both dates are replaced by the constructor's fechaDesde and fechaHasta before any read,
        /// so these defaults are never used in a query.
        /// </summary>
        private DateTime fechaFin = new DateTime();
        /// <summary>
        /// The four keys start empty; the constructor's title logic treats an empty chapter or
        /// descompuesto as absent.
        /// </summary>
        private String sCodObra = String.Empty;
        private String sPresu = String.Empty;
        private String sCodCap = String.Empty;
        private String sCodDes = String.Empty;

        /// <summary>
        /// Created lazily by getCore; CargarGrid and Grid_DoubleClickRow read this field directly,
        /// which works because grid setup has already called getCore by then.
        /// </summary>
        private VelvoRia.Core.ICore core;

        /// <summary>
        /// Drives the main grid objZalvovexWinGridDetalle; its columns are bound to band
        /// NodoAnalisisDetallado.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Drives objZalvovexWinGridUnitarios, which lists the planned unit-cost lines of the
        /// double-clicked row.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerUnit;
        /// <summary>
        /// Only the manager matching eTipo gets a source and is started in Grid_DoubleClickRow.
        /// </summary>
        private ZalvovexUltraGridManager objUltraGridManagerCRealMAO;
        private ZalvovexUltraGridManager objUltraGridManagerCRealMAQ;
        private ZalvovexUltraGridManager objUltraGridManagerCRealMAT;

        /// <summary>
        /// Replaced with a fresh container on every LeerNodos call, including the reload after the
        /// update dialog closes.
        /// </summary>
        private  BusinessContainer<NodoAnalisisDetallado> objListaNodos;
        /// <summary>
        /// Set by Grid_DoubleClickRow and read by Grid_DoubleClickRow_Enlazar, so a real-cost line
        /// can only be opened after a main-grid row has been double-clicked.
        /// </summary>
        private NodoAnalisisDetallado objNodoSeleccionado;
        /// <summary>
        /// Holds one of the codes "MAT", "MAO" or "MAQ"; it selects the title suffix, the window
        /// caption, the real-cost layout and the filter passed to every core read.
        /// </summary>
        private String eTipo;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList objImageList;
        private System.Windows.Forms.Panel objPanel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.Panel AnalisisCostosBoundForm_Fill_Panel;
        /// <summary>
        /// Top grid with planned columns on the left, real columns in the middle and deviation
        /// columns on the right.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDetalle;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ContextMenuStrip objContextMenuAnalisis;
        private System.Windows.Forms.ToolStripMenuItem analisisDetalladoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analisisGlobalToolStripMenuItem;
        private WelriTor.ZalvovexLabel objZalvovexLabelConsumoReal;
        private WelriTor.ZalvovexLabel objZalvovexLabelOrigen;
        private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;
        private WelriTor.ZalvovexLabel objZalvovexLabelConsumoPrev;
        private WelriTor.ZalvovexLabel objZalvovexLabelArtNoEnlaz;
        private WelriTor.ZalvovexLabel objZalvovexLabelDesviacion;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCostoReal;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridUnitarios;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTitulo;
        
        /// <summary>
        /// iNivel must be NIVEL_OBRA, NIVEL_CAPITULO or NIVEL_DESCOMP. objNodo supplies the work,
        /// budget, chapter and descompuesto keys, and objDetalle only supplies the type code. The
        /// grids are configured before LeerNodos because CargarGrid binds through
        /// objUltraGridManager.
        /// </summary>
        public AnalisisDetalladoBoundForm(int iNivel, NodoAnalisisCostos objNodo, 
                        NodoAnalisisCostosDetalle objDetalle, DateTime fechaDesde,
                        DateTime fechaHasta)
        {
            //recupero datos del nodo 
            this.sCodObra = objNodo.Obra;
            this.sPresu = objNodo.Presupuesto;
            this.sCodCap = objNodo.Capitulo;
            this.sCodDes = objNodo.Descompuesto;

            // Copied before InitializeComponent so the switch below and every later read see it.
            this.eTipo = objDetalle.Tipo;
            this.fechaInicio = fechaDesde;
            this.fechaFin = fechaHasta;
            this.iNivelActual = iNivel;

            // Must run before the toolbar lines below, because the Tools collection looked up by
            // key is filled in here.
            InitializeComponent();

            //Botones de herramientas
            ultraToolbarsManager.Tools["Exportar a Excell"].SharedProps.Enabled = true;
            ultraToolbarsManager.Tools["Generar Grafico"].SharedProps.Enabled = true;

            // The Excel button and the chart button get their small images from the image helper;
            // the keys must match those added in InitializeComponent.
            ultraToolbarsManager.Tools["Exportar a Excell"].SharedProps.AppearancesSmall.Appearance.Image =
                                    IxraRex.Imagenes.GetBotonExcel();
            ultraToolbarsManager.Tools["Generar Gráficos"].SharedProps.AppearancesSmall.Appearance.Image =
                                    IxraRex.Imagenes.GetIconoChart();

            //pongo los datos de la busqueda
            this.objZalvovexTextEditorTitulo.Text = "Obra: " + sCodObra;
            // Descompuesto wins over chapter: with chapter "C2" and descompuesto "D5" the title
            // ends in " Capítulo: C2 Descompuesto: D5"; with an empty descompuesto only "
            // Capítulo: C2" is added; with both empty only the work is shown.
            if (!sCodDes.Equals(String.Empty)) 
                this.objZalvovexTextEditorTitulo.Text += " Capítulo: " + sCodCap + " Descompuesto: " + sCodDes;
            else if (!sCodCap.Equals(String.Empty)) 
                this.objZalvovexTextEditorTitulo.Text += " Capítulo: " + sCodCap;
            
            // An unrecognised code adds no suffix and keeps the window caption set in
            // InitializeComponent.
            switch(eTipo)
            {
                case "MAT":
                    this.objZalvovexTextEditorTitulo.Text += " Materiales";
                    this.Text = "Analisis Detallado Materiales";
                break;
                case "MAO":
                    this.objZalvovexTextEditorTitulo.Text += " Mano de Obra";
                    this.Text = "Analisis Detallado Mano de Obra";
                break;
                case "MAQ":
                    this.objZalvovexTextEditorTitulo.Text += " Maquinaria";
                    this.Text = "Analisis Detallado Maquinaria";
                break;
            }

            // Receives this form, the screen code "1200255" and the user's language; setScreenId
            // uses the same screen code.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200255", DatosUser.Idioma);
            this.setScreenId();

            // These five set up columns only; no data is bound until LeerNodos, or until
            // Grid_DoubleClickRow for the lower grids.
            this.InicializarGrid();
            this.IniciarGridUnitarios();
            this.IniciarGridCostoRealMAO();
            this.IniciarGridCostoRealMAQ();
            this.IniciarGridCostoRealMAT();

            // Loads and binds the main grid. Errors are reported through FormException, so the
            // constructor still completes.
            this.LeerNodos();
        }

        /**************************************************
        * Inicio de Grid y Acciones sobre este
        **************************************************/
        private void InicializarGrid()
        {
            // The same columnInfo is reused for every column, so a setting stays in effect for
            // later columns until it is reassigned. ReadOnly, for example, is set once and applies
            // to all twelve columns.
            ZalvovexUltraGridManager.StructColumnInfo columnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            // The InitializeRow handler colours cells and rows; the DoubleClickRow handler fills
            // the two lower grids.
            this.objUltraGridManager = new ZalvovexUltraGridManager(this.objZalvovexWinGridDetalle);
            this.objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            this.objUltraGridManager.Grid.DoubleClickRow += new DoubleClickRowEventHandler(Grid_DoubleClickRow);

            // unitario
            columnInfo.BandName = "NodoAnalisisDetallado";
            columnInfo.ColHAlignment = ColHAlignment.Left;
            columnInfo.AllowFiltering = true;
            columnInfo.AllowGrouping = true;
            columnInfo.ColumnName = "Unitario";
            columnInfo.ColumnCaption = "Unitario";
            columnInfo.ReadOnly = true;
            columnInfo.Width = 100;
            // This overrides the Left set a few lines above, so both text columns are centred.
            columnInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // descripcion unitario
            columnInfo.ColumnName = "DescUnitario";
            columnInfo.ColumnCaption = "Descripción";
            columnInfo.Width = 150;
            columnInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            //Unidades Prev
            columnInfo.Decimal = true;
            columnInfo.ColumnName = "UnidadesPrev";
            columnInfo.ColumnCaption = "Unidades";
            // Each precision comes from the core for this work and budget. This first getCore call
            // is what creates the core that CargarGrid later passes through the field.
            columnInfo.Precision = this.getCore().getDecimalesCantidadPresupuesto(sCodObra, sPresu);
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            columnInfo.AllowSummary = AllowRowSummaries.False;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Precio Prev
            columnInfo.ColumnName = "PrecioPrev";
            columnInfo.ColumnCaption = "Precio";
            columnInfo.Precision = this.getCore().getDecimalesPCostoPresupuesto(sCodObra, sPresu);
            columnInfo.Width = 80;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Importe Prev
            columnInfo.ColumnName = "ImportePrev";
            columnInfo.ColumnCaption = "Importe";
            columnInfo.Precision = this.getCore().getDecimalesCalculoCostoPresupuesto(sCodObra, sPresu);
            columnInfo.Width = 100;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // articulo
            columnInfo.ColumnName = "Articulo";
            columnInfo.ColumnCaption = "Articulo";
            // Article columns are not numeric. AllowSummary is switched back on for them and off
            // again at UnidadesReal.
            columnInfo.Decimal = false;
            columnInfo.Width = 100;
            columnInfo.ColHAlignment = ColHAlignment.Center;
            columnInfo.AllowSummary = AllowRowSummaries.True;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // descripcion articulo
            columnInfo.ColumnName = "DescArticulo";
            columnInfo.ColumnCaption = "Descripción";
            columnInfo.Width = 150;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            //Unidades Real
            columnInfo.ColumnName = "UnidadesReal";
            columnInfo.ColumnCaption = "Unidades";
            columnInfo.Decimal = true;
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            columnInfo.AllowSummary = AllowRowSummaries.False;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Precio Real
            columnInfo.ColumnName = "PrecioReal";
            columnInfo.ColumnCaption = "Precio";
            columnInfo.Width = 80;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Importe Real
            columnInfo.ColumnName = "ImporteReal";
            columnInfo.ColumnCaption = "Importe";
            columnInfo.Width = 100;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Desviacion Unidades
            columnInfo.ColumnName = "DesvConsumo";
            columnInfo.ColumnCaption = "Desviación \n Consumo";
            columnInfo.Width = 110;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Desviacion Precios
            columnInfo.ColumnName = "DesvPrecio";
            columnInfo.ColumnCaption = "Desviación \n Precios";
            columnInfo.Width = 110;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Desviacion Importe
            columnInfo.ColumnName = "DesvImporte";
            columnInfo.ColumnCaption = "Desviación \n Importe";
            columnInfo.Width = 110;
            this.objUltraGridManager.AddVisibleColumn(columnInfo);

            // Configured for viewing only: no autosave, editing keys suppressed and no fixed add
            // row.
            this.objUltraGridManager.Autosave = false;
            this.objUltraGridManager.AvoidEditingKeys = true;
            this.objUltraGridManager.UseFixedAddRowFeature = false;
        }

        /**************************************************
        * Inicio de Grid de Unitarios
        **************************************************/
        private void IniciarGridUnitarios()
        {
            // Same reuse pattern as InicializarGrid, with the same band name, because the
            // lower-left grid also binds NodoAnalisisDetallado nodes.
            ZalvovexUltraGridManager.StructColumnInfo columnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            this.objUltraGridManagerUnit = new ZalvovexUltraGridManager(this.objZalvovexWinGridUnitarios);
            // Grid_InitializeRowUnit only marks the Unitario cell brown when it equals
            // Descompuesto.
            this.objUltraGridManagerUnit.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRowUnit);

            // unitario
            columnInfo.BandName = "NodoAnalisisDetallado";
            columnInfo.ColHAlignment = ColHAlignment.Left;
            columnInfo.AllowFiltering = true;
            columnInfo.AllowGrouping = true;
            columnInfo.ColumnName = "Unitario";
            columnInfo.ColumnCaption = "Unitario";
            columnInfo.ReadOnly = true;
            columnInfo.Width = 100;
            columnInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManagerUnit.AddVisibleColumn(columnInfo);

            // capitulo
            columnInfo.ColumnName = "Capitulo";
            columnInfo.ColumnCaption = "Capítulo";
            columnInfo.Width = 150;
            this.objUltraGridManagerUnit.AddVisibleColumn(columnInfo);

            // descompuesto
            columnInfo.ColumnName = "Descompuesto";
            columnInfo.ColumnCaption = "Descompuesto";
            columnInfo.Width = 150;
            this.objUltraGridManagerUnit.AddVisibleColumn(columnInfo);

            //Unidades Prev
            columnInfo.Decimal = true;
            columnInfo.ColumnName = "UnidadesPrev";
            columnInfo.ColumnCaption = "Unidades";
            columnInfo.Precision = this.getCore().getDecimalesCantidadPresupuesto(sCodObra, sPresu);
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            columnInfo.AllowSummary = AllowRowSummaries.False;
            this.objUltraGridManagerUnit.AddVisibleColumn(columnInfo);

            // Precio Prev
            columnInfo.ColumnName = "PrecioPrev";
            columnInfo.ColumnCaption = "Precio";
            columnInfo.Precision = this.getCore().getDecimalesPCostoPresupuesto(sCodObra, sPresu);
            columnInfo.Width = 80;
            this.objUltraGridManagerUnit.AddVisibleColumn(columnInfo);

            // Importe Prev
            columnInfo.ColumnName = "ImportePrev";
            columnInfo.ColumnCaption = "Importe";
            columnInfo.Precision = this.getCore().getDecimalesCalculoCostoPresupuesto(sCodObra, sPresu);
            columnInfo.Width = 80;
            this.objUltraGridManagerUnit.AddVisibleColumn(columnInfo);

            // View-only settings, as for the main grid.
            this.objUltraGridManagerUnit.Autosave = false;
            this.objUltraGridManagerUnit.AvoidEditingKeys = true;
            this.objUltraGridManagerUnit.UseFixedAddRowFeature = false;
        }

        /*******************************************
         * Grid Costo Real - MAO
         *******************************************/
        private void IniciarGridCostoRealMAO()
        {
            ZalvovexUltraGridManager.StructColumnInfo columnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            // The three costo real managers all wrap objZalvovexWinGridCostoReal. Which column layout
            // that grid shows depends on which manager Grid_DoubleClickRow gives the source to and
            // starts, chosen by eTipo.
            this.objUltraGridManagerCRealMAO = new ZalvovexUltraGridManager(this.objZalvovexWinGridCostoReal);
            
            // Prueba para poder enlazar con los pedidos
            this.objUltraGridManagerCRealMAO.Grid.DoubleClickRow += new DoubleClickRowEventHandler(Grid_DoubleClickRow_Enlazar);

            // Fecha
            columnInfo.BandName = "NodoAnalisisGlobal";
            columnInfo.ColHAlignment = ColHAlignment.Left;
            columnInfo.AllowFiltering = true;
            columnInfo.AllowGrouping = true;
            // ReadOnly set here applies to every later column of this layout, because columnInfo
            // is reused.
            columnInfo.ColumnName = "Fecha";
            columnInfo.ColumnCaption = "Fecha";
            columnInfo.ReadOnly = true;
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // Datos Identificativos
            columnInfo.ColumnName = "CodTrabajador";
            columnInfo.ColumnCaption = "Trabajador";
            columnInfo.Width = 150;
            columnInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "NombTrabajador";
            columnInfo.ColumnCaption = "Nombre";
            columnInfo.Width = 150;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // comentario
            columnInfo.ColumnName = "Comentario";
            columnInfo.ColumnCaption = "Comentario";
            columnInfo.Width = 150;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // Horas
            columnInfo.Decimal = true;
            columnInfo.ColumnName = "Unidades";
            columnInfo.ColumnCaption = "Horas";
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            columnInfo.AllowSummary = AllowRowSummaries.False;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // Importe Hora
            columnInfo.ColumnName = "Precio";
            columnInfo.ColumnCaption = "Importe Hora";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // Descuentos
            columnInfo.ColumnName = "Descuento";
            columnInfo.ColumnCaption = "Descuento";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // Importe
            columnInfo.ColumnName = "Importe";
            columnInfo.ColumnCaption = "Importe Total";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // Contador
            columnInfo.ColumnName = "Contador";
            columnInfo.ColumnCaption = "Contador";
            columnInfo.Width = 80;
            columnInfo.Decimal = false;
            columnInfo.AllowSummary = AllowRowSummaries.True;
            this.objUltraGridManagerCRealMAO.AddVisibleColumn(columnInfo);

            // View-only settings, as for the other grids.
            this.objUltraGridManagerCRealMAO.Autosave = false;
            this.objUltraGridManagerCRealMAO.AvoidEditingKeys = true;
            this.objUltraGridManagerCRealMAO.UseFixedAddRowFeature = false;
        }

        /*******************************************
         * Grid Costo Real - MAQ
         *******************************************/
        private void IniciarGridCostoRealMAQ()
        {
            // The machinery layout mirrors the labour one, with fixed-asset code and description
            // in place of worker code and name.
            ZalvovexUltraGridManager.StructColumnInfo columnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            this.objUltraGridManagerCRealMAQ = new ZalvovexUltraGridManager(this.objZalvovexWinGridCostoReal);
            // Grid_InitializeRowCReal has an empty body, so real-cost rows keep the grid's default
            // appearance.
            this.objUltraGridManagerCRealMAQ.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRowCReal);

            // Fecha
            columnInfo.BandName = "NodoAnalisisGlobal";
            columnInfo.ColHAlignment = ColHAlignment.Left;
            columnInfo.AllowFiltering = true;
            columnInfo.AllowGrouping = true;
            columnInfo.ColumnName = "Fecha";
            columnInfo.ColumnCaption = "Fecha";
            columnInfo.ReadOnly = true;
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            // Datos Identificativos
            columnInfo.ColumnName = "CodInmovilizado";
            columnInfo.ColumnCaption = "Inmovilizado";
            columnInfo.Width = 150;
            columnInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "DesInmovilizado";
            columnInfo.ColumnCaption = "Descripción";
            columnInfo.Width = 150;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            // comentario
            columnInfo.ColumnName = "Comentario";
            columnInfo.ColumnCaption = "Comentario";
            columnInfo.Width = 150;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            // Horas
            columnInfo.Decimal = true;
            columnInfo.ColumnName = "Unidades";
            columnInfo.ColumnCaption = "Horas";
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            columnInfo.AllowSummary = AllowRowSummaries.False;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            // Importe Hora
            columnInfo.ColumnName = "Precio";
            columnInfo.ColumnCaption = "Importe Hora";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            // Descuentos
            columnInfo.ColumnName = "Descuento";
            columnInfo.ColumnCaption = "Descuento";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            // Importe
            columnInfo.ColumnName = "Importe";
            columnInfo.ColumnCaption = "Importe Total";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            // Contador
            columnInfo.ColumnName = "Contador";
            columnInfo.ColumnCaption = "Contador";
            columnInfo.Width = 80;
            columnInfo.Decimal = false;
            columnInfo.AllowSummary = AllowRowSummaries.True;
            this.objUltraGridManagerCRealMAQ.AddVisibleColumn(columnInfo);

            this.objUltraGridManagerCRealMAQ.Autosave = false;
            this.objUltraGridManagerCRealMAQ.AvoidEditingKeys = true;
            this.objUltraGridManagerCRealMAQ.UseFixedAddRowFeature = false;
        }

        /*******************************************
         * Grid Costo Real - MAT
         *******************************************/
        private void IniciarGridCostoRealMAT()
        {
            // The materials layout starts with document type and supplier, then date, article,
            // concept and invoice number, before the amounts.
            ZalvovexUltraGridManager.StructColumnInfo columnInfo = new ZalvovexUltraGridManager.StructColumnInfo();

            this.objUltraGridManagerCRealMAT = new ZalvovexUltraGridManager(this.objZalvovexWinGridCostoReal);
            this.objUltraGridManagerCRealMAT.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRowCReal);

            // tipo
            columnInfo.BandName = "NodoAnalisisGlobal";
            columnInfo.ColHAlignment = ColHAlignment.Left;
            columnInfo.AllowFiltering = true;
            columnInfo.AllowGrouping = true;
            columnInfo.ColumnName = "TipoDoc";
            columnInfo.ColumnCaption = "Tipo";
            columnInfo.ReadOnly = true;
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Datos Identificativos
            columnInfo.ColumnName = "CodProveedor";
            columnInfo.ColumnCaption = "Proveedor";
            columnInfo.Width = 150;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            columnInfo.ColumnName = "NombProveedor";
            columnInfo.ColumnCaption = "Nombre";
            columnInfo.Width = 150;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Fecha
            columnInfo.ColumnName = "Fecha";
            columnInfo.ColumnCaption = "Fecha";
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Datos Identificativos
            columnInfo.ColumnName = "CodArticulo";
            columnInfo.ColumnCaption = "Articulo";
            columnInfo.Width = 150;
            columnInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // comentario
            columnInfo.ColumnName = "Comentario";
            columnInfo.ColumnCaption = "Concepto";
            columnInfo.Width = 150;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // factura
            columnInfo.ColumnName = "NumeroDoc";
            columnInfo.ColumnCaption = "Factura";
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Unidades
            columnInfo.Decimal = true;
            columnInfo.ColumnName = "Unidades";
            columnInfo.ColumnCaption = "Unidades \n Articulo";
            columnInfo.Width = 80;
            columnInfo.ColHAlignment = ColHAlignment.Right;
            columnInfo.AllowSummary = AllowRowSummaries.False;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Precio
            columnInfo.ColumnName = "Precio";
            columnInfo.ColumnCaption = "Precio \n Articulo";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Descuentos
            columnInfo.ColumnName = "Descuento";
            columnInfo.ColumnCaption = "Descuento";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Importe
            columnInfo.ColumnName = "Importe";
            columnInfo.ColumnCaption = "Importe Total";
            columnInfo.Width = 80;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // Contador
            columnInfo.ColumnName = "Contador";
            columnInfo.ColumnCaption = "Contador";
            columnInfo.Width = 80;
            columnInfo.Decimal = false;
            columnInfo.AllowSummary = AllowRowSummaries.True;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            // lineas
            columnInfo.ColumnName = "Lineas";
            columnInfo.ColumnCaption = "Lineas";
            columnInfo.Width = 80;
            columnInfo.Decimal = false;
            columnInfo.AllowSummary = AllowRowSummaries.True;
            this.objUltraGridManagerCRealMAT.AddVisibleColumn(columnInfo);

            this.objUltraGridManagerCRealMAT.Autosave = false;
            this.objUltraGridManagerCRealMAT.AvoidEditingKeys = true;
            this.objUltraGridManagerCRealMAT.UseFixedAddRowFeature = false;
            // Two header lines let the "\n" captions of this layout show both words.
            this.objUltraGridManagerCRealMAT.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
        }

        /*********************************************
         * Acciones de la Herramientas
         *********************************************/
        private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are compared as plain strings, so they must match the keys created in
            // InitializeComponent exactly.
            switch (e.Tool.Key)
            {
                case "Exportar a Excell":
                    // A new exporter is created per click, and ManageCells is attached to it so
                    // empty dates reach the sheet as blank cells.
                    Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter excelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                    excelExporter.CellExporting += new Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventHandler(ManageCells);

                    // The filter offers only *.xls. Cancel, or a blank name, skips the export.
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.Filter = "Ficheros de texto (xls)|*.xls";
                    DialogResult result = fileDialog.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK && fileDialog.FileName.Trim() != String.Empty)
                    {
                        // Only the main grid is exported; the two lower grids are not written.
                        excelExporter.Export(this.objUltraGridManager.Grid, fileDialog.FileName);
                        // Estas dos líneas son una pirula para evitar que el sistema tenga abierto el excel,
                        // cuando llamamos a Process.Start()
                        excelExporter.Dispose();
                        System.Diagnostics.Process.Start(fileDialog.FileName);
                    }
                    break;

                // This tool has no action.
                case "Generar Gráficos":
                    break;

                // Any other tool key is ignored.
                default:
                    break;
            }
        }

        /*
         * Para poder exportar fechas a excel, borrar previamente el 01/01/00
         */
        void ManageCells(object sender, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventArgs e)
        {
            // Only DateTime cell values are checked; all other values are exported unchanged.
            if (e.Value is DateTime)
            {
                DateTime Value = (DateTime)e.Value;
                // Year 1 is the value of a default DateTime. A date in year 1 or year 100 becomes
                // DBNull, so Excel shows an empty cell instead of that date.
                if (Value.Year == 100 || (Value.Year == 1))
                {
                    e.Value = System.DBNull.Value;
                }
            }
        }

        /*******************************
         * Carga los Nodos del proyecto
         *******************************/
        private void LeerNodos()
        {
            // An empty container is assigned first, so objListaNodos is not null even if the read
            // below throws.
            this.objListaNodos = getCore().createContainer<NodoAnalisisDetallado>();

            try
            {
                // The wait cursor and the main menu's animation cover the read and the binding.
                this.Cursor = Cursors.WaitCursor;
                Animacion objAnima = new Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
                objAnima.IniciarAnimacion();

                // The read is filtered by work, chapter, descompuesto, type code and both dates.
                // Empty chapter or descompuesto keys are passed as they are.
                this.objListaNodos = getCore().readAnalisisDeCostosDetallado(
                                                this.sCodObra, this.sCodCap, this.sCodDes, this.eTipo,
                                                this.fechaInicio, this.fechaFin);

                // The container is passed explicitly, and CargarGrid binds it to the main grid.
                this.CargarGrid(objListaNodos);

                objAnima.DetenerAnimacion();
                this.Cursor = Cursors.Default;
            }
            catch (Exception exp)
            {
                // Any failure in the read or in the binding is reported through FormException
                // instead of propagating to the caller.
                FormException objFormExp = new FormException(exp);
            }
        }

        /*********************
         * 
         * Carga lineas en la grid
         *********************/
        private void CargarGrid(BusinessContainer<NodoAnalisisDetallado> objListaNodos)
        {
            // Must run after InicializarGrid, which created objUltraGridManager and the core that
            // is passed as CoreAccess.
            try
            {
                // The header gradients match the legend labels under the grid. Planned columns use
                // the colour of objZalvovexLabelConsumoPrev, real columns that of
                // objZalvovexLabelConsumoReal, and deviations that of objZalvovexLabelDesviacion.
                Infragistics.Win.Appearance azul = new Infragistics.Win.Appearance();
                azul.BackColor2 = Color.FromArgb(192, 255, 192);
                azul.BackGradientStyle = GradientStyle.BackwardDiagonal;

                Infragistics.Win.Appearance amarillo = new Infragistics.Win.Appearance();
                amarillo.BackColor2 = Color.LightGoldenrodYellow;
                amarillo.BackGradientStyle = GradientStyle.BackwardDiagonal;

                Infragistics.Win.Appearance naranja = new Infragistics.Win.Appearance();
                naranja.BackColor2 = Color.FromArgb(227, 105, 15);
                naranja.BackGradientStyle = GradientStyle.BackwardDiagonal;

                // cargar el Grid con los Nodos
                this.objUltraGridManager.SetSource(objListaNodos);
                this.objUltraGridManager.CoreAccess = this.core;
                // Header appearances are assigned after Start, looking up the columns of band 0 by
                // key. A key that is not found throws and ends in the catch below.
                this.objUltraGridManager.Start();

                // Coloreado de Cabeceras y Columnas
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["Unitario"].Header.Appearance = azul;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["DescUnitario"].Header.Appearance = azul;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["UnidadesPrev"].Header.Appearance = azul;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["PrecioPrev"].Header.Appearance = azul;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["ImportePrev"].Header.Appearance = azul;

                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["Articulo"].Header.Appearance = amarillo;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["DescArticulo"].Header.Appearance = amarillo;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["UnidadesReal"].Header.Appearance = amarillo;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["PrecioReal"].Header.Appearance = amarillo;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["ImporteReal"].Header.Appearance = amarillo;

                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["DesvConsumo"].Header.Appearance = naranja;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["DesvPrecio"].Header.Appearance = naranja;
                this.objUltraGridManager.Grid.DisplayLayout.Bands[0].Columns["DesvImporte"].Header.Appearance = naranja;

                // Repaints the main grid so the new header colours show at once.
                this.objZalvovexWinGridDetalle.Refresh();
            }
            catch (Exception exp)
            {
                // Errors in binding or colouring are shown through FormException; the method does
                // not rethrow.
                FormException objFormExp = new FormException(exp);
            }
        }

        /*
         * Colorear celdas para distinguir información importante
         */
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //el codigo
            if (e.Row.Cells["Unitario"].Text.Equals("ParTra") || e.Row.Cells["Unitario"].Text.Equals("ParInm") ||
                e.Row.Cells["Unitario"].Text.Equals("F.Global") || e.Row.Cells["Unitario"].Text.Equals("Factura") ||
                e.Row.Cells["Unitario"].Text.Equals("Gasto") || e.Row.Cells["Unitario"].Text.Equals("InterDes") ||
                e.Row.Cells["Unitario"].Text.Equals("InterO") || e.Row.Cells["Unitario"].Text.Equals("Ingreso"))
            {
                    // Rows whose Unitario text is one of the eight listed codes are drawn entirely
                    // in the same orange used for deviation headers.
                    e.Row.Appearance.ForeColor = Color.FromArgb(227, 105, 15);
            }

            // Only the Unitario cell turns brown when its text equals the row's Descompuesto text.
            if (e.Row.Cells["Unitario"].Text.Equals(e.Row.Cells["Descompuesto"].Text))
                    e.Row.Cells["Unitario"].Appearance.ForeColor = System.Drawing.Color.Brown;

            // Each deviation cell is checked on its own. A negative value such as -3.5 is drawn
            // red; zero or a positive value is drawn blue.
            if (Convert.ToDecimal(e.Row.Cells["DesvPrecio"].Value) < 0)
                e.Row.Cells["DesvPrecio"].Appearance.ForeColor = Color.FromArgb(255, 0, 0);
            else
                e.Row.Cells["DesvPrecio"].Appearance.ForeColor = Color.FromArgb(0, 0, 255);

            if (Convert.ToDecimal(e.Row.Cells["DesvConsumo"].Value) < 0)
                e.Row.Cells["DesvConsumo"].Appearance.ForeColor = Color.FromArgb(255, 0, 0);
            else
                e.Row.Cells["DesvConsumo"].Appearance.ForeColor = Color.FromArgb(0, 0, 255);

            if (Convert.ToDecimal(e.Row.Cells["DesvImporte"].Value) < 0)
                e.Row.Cells["DesvImporte"].Appearance.ForeColor = Color.FromArgb(255, 0, 0);
            else
                e.Row.Cells["DesvImporte"].Appearance.ForeColor = Color.FromArgb(0, 0, 255);
        }

        /// <summary>
        /// Applies only the brown marking of the main grid; the lower-left grid gets no deviation
        /// colouring.
        /// </summary>
        private void Grid_InitializeRowUnit(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells["Unitario"].Text.Equals(e.Row.Cells["Descompuesto"].Text))
                e.Row.Cells["Unitario"].Appearance.ForeColor = System.Drawing.Color.Brown;
        }

        /// <summary>
        /// Registered by both the MAQ and the MAT layouts.
        /// </summary>
        private void Grid_InitializeRowCReal(object sender, InitializeRowEventArgs e)
        {
        }

        /*
         * Doble click en la grid
         * 
         */
        private void Grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Both containers start empty, so their Count checks below are valid even when the
            // level switch matches no case.
            BusinessContainer<NodoAnalisisGlobal> objContenedorReal = getCore().createContainer<NodoAnalisisGlobal>();
            BusinessContainer<NodoAnalisisDetallado> objContenedorPrevis = getCore().createContainer<NodoAnalisisDetallado>();
            // Group-by rows carry no node and are ignored; this check comes before the animation
            // starts.
            if (e.Row.IsGroupByRow)
                return;
            // The selected node is kept in the field for Grid_DoubleClickRow_Enlazar.
            this.objNodoSeleccionado = (NodoAnalisisDetallado)e.Row.ListObject;

            Animacion objAnima = new Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
            objAnima.IniciarAnimacion();

            // The level decides which keys of the selected node are blanked before both reads, so
            // the reads cover a whole work, a whole chapter or a single descompuesto.
            switch (this.iNivelActual)
            {
                // estamos en el nivel superior de analisis de obra
                // pasar obra, tipo y fechas
                case (NIVEL_OBRA):
                    // At work level both chapter and descompuesto are cleared on the selected
                    // node, so a later Grid_DoubleClickRow_Enlazar passes an empty chapter.
                    this.objNodoSeleccionado.Capitulo = String.Empty;
                    this.objNodoSeleccionado.Descompuesto = String.Empty;
                    // The real-cost read starts one day after fechaInicio, while the unit-cost
                    // read below starts on fechaInicio itself. With a start on the 1st, real costs
                    // are read from the 2nd.
                    objContenedorReal = getCore().readDetCostosReales(
                                    this.objNodoSeleccionado, eTipo,
                                    fechaInicio.AddDays(1), fechaFin);
                    objContenedorPrevis = getCore().readDetCostoUnitario(
                                    this.objNodoSeleccionado, eTipo,
                                    fechaInicio, fechaFin);
                break;

                // estamos a nivel de descompuestos
                // cap y descompuesto
                case (NIVEL_CAPITULO):
                    // At chapter level only the descompuesto is cleared; the chapter of the row is
                    // kept.
                    this.objNodoSeleccionado.Descompuesto = string.Empty;
                    objContenedorReal = getCore().readDetCostosReales(
                                    this.objNodoSeleccionado, eTipo,
                                    fechaInicio.AddDays(1), fechaFin);
                    objContenedorPrevis = getCore().readDetCostoUnitario(
                                    this.objNodoSeleccionado, eTipo,
                                    fechaInicio, fechaFin);
                break;

                // estamos a nivel de datos
                case (NIVEL_DESCOMP):
                    // At descompuesto level the node is used as it is, with all its keys.
                    objContenedorReal = getCore().readDetCostosReales(
                                        this.objNodoSeleccionado, eTipo,
                                        fechaInicio.AddDays(1), fechaFin);
                    objContenedorPrevis = getCore().readDetCostoUnitario(
                                        this.objNodoSeleccionado, eTipo,
                                        fechaInicio, fechaFin);
                break;
                // An unknown level reads nothing, so both containers stay empty and the lower
                // grids are hidden.
                default:
                break;
           }
            // The animation stops before the layout work; the grid sizing below is not covered by
            // it.
            objAnima.DetenerAnimacion();

            // caso limite, no mostrar ninguna grid
            if (objContenedorReal.Count == 0 && objContenedorPrevis.Count == 0)
            {
                // Height of the main grid. With a 507-pixel panel and a 21-pixel title: when
                // nothing was read, 507 - 63 = 444 and the grid is anchored on all sides;
                // otherwise 507 - 84 - 230 - 10 = 183, using the current height of the unit grid.
                this.objZalvovexWinGridDetalle.Height = this.AnalisisCostosBoundForm_Fill_Panel.Height - 
                                                    this.objZalvovexTextEditorTitulo.Height * 3;
                this.objZalvovexWinGridDetalle.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            }
            else
            {
                //tamanios usados por varias grids y aumento de las listas sobre la otra
                this.objZalvovexWinGridDetalle.Height = this.AnalisisCostosBoundForm_Fill_Panel.Height -
                                        this.objZalvovexTextEditorTitulo.Height * 4 - this.objZalvovexWinGridUnitarios.Height - 10;
                // Without a bottom anchor the shortened grid does not grow over the lower grids
                // when the form is resized.
                this.objZalvovexWinGridDetalle.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right))));
            }

            // comprobar los casos tipicos en los que mostrar las grids
            if (objContenedorReal.Count > 0 || objContenedorPrevis.Count > 0)
            {
                // misma altura para las dos grids
                this.objZalvovexWinGridUnitarios.Height = 230;
                // Each lower grid takes half the main grid's width. At 1004 pixels each is 502
                // wide, and the real-cost grid is placed at x = 502 + 12 = 514, at the same height
                // as the unit grid.
                this.objZalvovexWinGridUnitarios.Width = this.objZalvovexWinGridDetalle.Width / 2;
                this.objZalvovexWinGridUnitarios.Visible = true;

                this.objZalvovexWinGridCostoReal.Height = 230;
                this.objZalvovexWinGridCostoReal.Width = this.objZalvovexWinGridDetalle.Width / 2;
                this.objZalvovexWinGridCostoReal.Location = new Point(this.objZalvovexWinGridUnitarios.Width + 12, this.objZalvovexWinGridUnitarios.Location.Y);
                this.objZalvovexWinGridCostoReal.Visible = true;

                // usar distinta Grid segun el objeto seleccionado en el explorador
                switch(this.eTipo)
                {   
                    // Only the matching manager is bound and started. With an unknown code the
                    // real-cost grid is shown with whatever it held before.
                    case "MAO":
                        this.objUltraGridManagerCRealMAO.SetSource(objContenedorReal);
                        this.objUltraGridManagerCRealMAO.CoreAccess = this.core;
                        this.objUltraGridManagerCRealMAO.Start();
                        break;
                    case "MAQ":
                        this.objUltraGridManagerCRealMAQ.SetSource(objContenedorReal);
                        this.objUltraGridManagerCRealMAQ.CoreAccess = this.core;
                        this.objUltraGridManagerCRealMAQ.Start();
                        break;
                    case "MAT":
                        this.objUltraGridManagerCRealMAT.SetSource(objContenedorReal);
                        this.objUltraGridManagerCRealMAT.CoreAccess = this.core;
                        this.objUltraGridManagerCRealMAT.Start();
                        break;
                }

                // mostrar los unitarios
                // cargar el Grid con los Nodos
                this.objUltraGridManagerUnit.SetSource(objContenedorPrevis);
                // The unit grid is bound for every type, because its columns do not depend on the
                // cost type.
                this.objUltraGridManagerUnit.CoreAccess = this.core;
                this.objUltraGridManagerUnit.Start();

                this.objUltraGridManagerUnit.SetSource(objContenedorPrevis);
                this.objUltraGridManagerUnit.CoreAccess = this.core;
                this.objUltraGridManagerUnit.Start();

            }else
            {
                // Both containers are empty here, which is the same case as the first height
                // branch, so both lower grids are hidden.
                this.objZalvovexWinGridCostoReal.Visible = false;
                this.objZalvovexWinGridUnitarios.Visible = false;
            }
        }

        /*********************
         * Doble click en la grid
         * Para enlazar una linea de la grid con el pedido correspondiente o bien 
         * muestra el registro unitario manual seleccionado
         * 
         * 
         * *********************/
        private void Grid_DoubleClickRow_Enlazar(object sender, DoubleClickRowEventArgs e)
        {
            // The clicked line is cast to NodoAnalisisGlobal, the type bound to the real-cost
            // grid.
            NodoAnalisisGlobal objNodoGlobal = (NodoAnalisisGlobal)e.Row.ListObject;

            VelvoRia.Core.PresupuestosObra.Presupuestos.Presupuesto pp = getCore().readObraPres(objNodoSeleccionado.Obra);
            String codTipoPres = pp.TPreCod;

            // The dialog receives the clicked line, the chapter of the node from the last
            // main-grid double-click (empty at work level) and the current level.
            AnalisisActualizacionBoundForm objForm = new AnalisisActualizacionBoundForm(objNodoGlobal, objNodoSeleccionado.Capitulo, iNivelActual);

            // Modal, so the reload below runs only after the dialog closes.
            objForm.ShowDialog();

            // lo vuelvo a cargar para que muestre los datos
            this.LeerNodos();

            // ocultar grids inferiores
            this.objZalvovexWinGridCostoReal.Visible = false;
            // After the reload the lower grids are hidden until another main-grid row is
            // double-clicked.
            this.objZalvovexWinGridUnitarios.Visible = false;

            //tamanios usados por varias grids y aumento de las listas sobre la otra
            this.objZalvovexWinGridDetalle.Height = this.AnalisisCostosBoundForm_Fill_Panel.Height -
                                    this.objZalvovexTextEditorTitulo.Height * 3;
            // Restores the full-height main grid, the same layout as the empty case in
            // Grid_DoubleClickRow.
            this.objZalvovexWinGridDetalle.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
        }

        /// <summary>
        /// Creates a ScreenId from "12" and the screen code "1200255" (the same code given to
        /// Regionalizar) and keeps no reference to it.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("12", "1200255");
        }

        /*********************************************
         * Acceso al Core
         *********************************************/
        private VelvoRia.Core.ICore getCore()
        {
            // The first call creates the core; every later call, and the direct reads of the
            // field, share that same instance until the form is disposed.
            if (this.core == null)
                this.core = CoreFactory.createCore();

            return this.core;
        }

        private void releaseCore()
        {
            // Disposes the core only if one was created; the field itself is left as it is.
            if (this.core != null) core.Dispose();
        }
      
        /// <summary>
        /// Runs on every form resize. The lower grids are shown again only when at least one of
        /// them has rows.
        /// </summary>
        private void AnalisisDetalladoBoundForm_Resize(object sender, EventArgs e)
        {
            // Before any double-click both grids have no rows, so a resize keeps them hidden.
            if (this.objZalvovexWinGridCostoReal.Rows.Count > 0 || this.objZalvovexWinGridUnitarios.Rows.Count > 0)
            {
                this.objZalvovexWinGridUnitarios.Height = 230;
                this.objZalvovexWinGridUnitarios.Width = this.objZalvovexWinGridDetalle.Width / 2;
                this.objZalvovexWinGridUnitarios.Visible = true;

                this.objZalvovexWinGridCostoReal.Height = 230;
                this.objZalvovexWinGridCostoReal.Width = this.objZalvovexWinGridDetalle.Width / 2;
                // Same half-width split as in Grid_DoubleClickRow. With a 1200-pixel main grid
                // each lower grid is 600 wide and the real-cost grid starts at x = 612.
                this.objZalvovexWinGridCostoReal.Location = new Point(this.objZalvovexWinGridUnitarios.Width + 12, this.objZalvovexWinGridUnitarios.Location.Y);
                this.objZalvovexWinGridCostoReal.Visible = true;
            }
            else
            {
                // Hidden when both are empty, so empty grids never take up space under the main
                // grid.
                this.objZalvovexWinGridUnitarios.Visible = false;
                this.objZalvovexWinGridCostoReal.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The core is released in the same explicit-dispose path, after the components.
            if (disposing)
            {
                releaseCore();
            }
            // The base Form disposal runs last, in both paths.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change the method contents inside the source code editor. The Forms designer might need it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance261 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance271 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance281 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance291 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar21 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportar a Excell");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Seleccionar Datos");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportar Excell");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generar Gráficos");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generar Grafico");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool101 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Nivel2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool111 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportar a Excell");
            this.objPanel = new System.Windows.Forms.Panel();
            this.objImageList = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.AnalisisCostosBoundForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.objZalvovexTextEditorTitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGridCostoReal = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGridUnitarios = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabelConsumoReal = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelConsumoPrev = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelArtNoEnlaz = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDesviacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGridDetalle = new WelriTor.ZalvovexWinGrid();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objContextMenuAnalisis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analisisDetalladoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analisisGlobalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AnalisisCostosBoundForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostoReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridUnitarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.objContextMenuAnalisis.SuspendLayout();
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
            // AnalisisCostosBoundForm_Fill_Panel
            // 
            this.AnalisisCostosBoundForm_Fill_Panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.AnalisisCostosBoundForm_Fill_Panel.AutoScroll = true;
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexTextEditorTitulo);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexWinGridCostoReal);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexWinGridUnitarios);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelConsumoReal);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelOrigen);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelPeriodo);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelConsumoPrev);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelArtNoEnlaz);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelDesviacion);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexWinGridDetalle);
            this.AnalisisCostosBoundForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AnalisisCostosBoundForm_Fill_Panel.Location = new System.Drawing.Point(0, 27);
            this.AnalisisCostosBoundForm_Fill_Panel.Name = "AnalisisCostosBoundForm_Fill_Panel";
            this.AnalisisCostosBoundForm_Fill_Panel.Size = new System.Drawing.Size(1028, 507);
            this.AnalisisCostosBoundForm_Fill_Panel.TabIndex = 0;
            // 
            // objZalvovexTextEditorTitulo
            // 
            this.objZalvovexTextEditorTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.objZalvovexTextEditorTitulo.Appearance = appearance11;
            this.objZalvovexTextEditorTitulo.BackColor = System.Drawing.Color.Transparent;
            this.objZalvovexTextEditorTitulo.Clave = false;
            this.objZalvovexTextEditorTitulo.ColorDeFondo = System.Drawing.Color.Transparent;
            this.objZalvovexTextEditorTitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTitulo.Enabled = false;
            this.objZalvovexTextEditorTitulo.Location = new System.Drawing.Point(12, 6);
            this.objZalvovexTextEditorTitulo.MaxLength = 30;
            this.objZalvovexTextEditorTitulo.MinimumSize = new System.Drawing.Size(319, 21);
            this.objZalvovexTextEditorTitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorTitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTitulo.ModificableVisible = false;
            this.objZalvovexTextEditorTitulo.Name = "objZalvovexTextEditorTitulo";
            this.objZalvovexTextEditorTitulo.ReadOnly = true;
            this.objZalvovexTextEditorTitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTitulo.Size = new System.Drawing.Size(1004, 21);
            this.objZalvovexTextEditorTitulo.SoloLectura = true;
            this.objZalvovexTextEditorTitulo.TabIndex = 76;
            // 
            // objZalvovexWinGridCostoReal
            // 
            this.objZalvovexWinGridCostoReal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCostoReal.Clave = false;
            this.objZalvovexWinGridCostoReal.ColorDeFondo = System.Drawing.Color.Empty;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridCostoReal.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridCostoReal.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.objZalvovexWinGridCostoReal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridCostoReal.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance61.BackColor = System.Drawing.SystemColors.Highlight;
            appearance61.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.ActiveRowAppearance = appearance61;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.CardAreaAppearance = appearance71;
            appearance81.BorderColor = System.Drawing.Color.Silver;
            appearance81.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.CellAppearance = appearance81;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.CellPadding = 0;
            appearance91.BackColor = System.Drawing.SystemColors.Control;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.GroupByRowAppearance = appearance91;
            appearance101.TextHAlignAsString = "Left";
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.HeaderAppearance = appearance101;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.RowAppearance = appearance111;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance121.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridCostoReal.DisplayLayout.Override.TemplateAddRowAppearance = appearance121;
            this.objZalvovexWinGridCostoReal.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridCostoReal.EventCounter = 0;
            this.objZalvovexWinGridCostoReal.Location = new System.Drawing.Point(466, 243);
            this.objZalvovexWinGridCostoReal.ModificableDiseño = true;
            this.objZalvovexWinGridCostoReal.ModificableHabilitado = true;
            this.objZalvovexWinGridCostoReal.ModificableVisible = true;
            this.objZalvovexWinGridCostoReal.Name = "objZalvovexWinGridCostoReal";
            this.objZalvovexWinGridCostoReal.ZalvovexVisible = true;
            this.objZalvovexWinGridCostoReal.Size = new System.Drawing.Size(550, 230);
            this.objZalvovexWinGridCostoReal.SoloLectura = false;
            this.objZalvovexWinGridCostoReal.TabIndex = 75;
            this.objZalvovexWinGridCostoReal.Text = "Costos Reales";
            this.objZalvovexWinGridCostoReal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCostoReal.Visible = false;
            // 
            // objZalvovexWinGridUnitarios
            // 
            this.objZalvovexWinGridUnitarios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexWinGridUnitarios.Clave = false;
            this.objZalvovexWinGridUnitarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridUnitarios.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridUnitarios.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance131.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance131.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance131.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance131.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridUnitarios.DisplayLayout.GroupByBox.Appearance = appearance131;
            appearance141.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridUnitarios.DisplayLayout.GroupByBox.BandLabelAppearance = appearance141;
            this.objZalvovexWinGridUnitarios.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance151.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance151.BackColor2 = System.Drawing.SystemColors.Control;
            appearance151.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance151.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridUnitarios.DisplayLayout.GroupByBox.PromptAppearance = appearance151;
            this.objZalvovexWinGridUnitarios.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridUnitarios.DisplayLayout.MaxRowScrollRegions = 1;
            appearance161.BackColor = System.Drawing.SystemColors.Window;
            appearance161.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.ActiveCellAppearance = appearance161;
            appearance171.BackColor = System.Drawing.SystemColors.Highlight;
            appearance171.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.ActiveRowAppearance = appearance171;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance181.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.CardAreaAppearance = appearance181;
            appearance191.BorderColor = System.Drawing.Color.Silver;
            appearance191.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.CellAppearance = appearance191;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.CellPadding = 0;
            appearance201.BackColor = System.Drawing.SystemColors.Control;
            appearance201.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance201.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance201.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance201.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.GroupByRowAppearance = appearance201;
            appearance211.TextHAlignAsString = "Left";
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.HeaderAppearance = appearance211;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance221.BackColor = System.Drawing.SystemColors.Window;
            appearance221.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.RowAppearance = appearance221;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance231.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridUnitarios.DisplayLayout.Override.TemplateAddRowAppearance = appearance231;
            this.objZalvovexWinGridUnitarios.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridUnitarios.EventCounter = 0;
            this.objZalvovexWinGridUnitarios.Location = new System.Drawing.Point(12, 243);
            this.objZalvovexWinGridUnitarios.ModificableDiseño = true;
            this.objZalvovexWinGridUnitarios.ModificableHabilitado = true;
            this.objZalvovexWinGridUnitarios.ModificableVisible = false;
            this.objZalvovexWinGridUnitarios.Name = "objZalvovexWinGridUnitarios";
            this.objZalvovexWinGridUnitarios.ZalvovexVisible = true;
            this.objZalvovexWinGridUnitarios.Size = new System.Drawing.Size(550, 230);
            this.objZalvovexWinGridUnitarios.SoloLectura = false;
            this.objZalvovexWinGridUnitarios.TabIndex = 74;
            this.objZalvovexWinGridUnitarios.Text = "Unitarios";
            this.objZalvovexWinGridUnitarios.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridUnitarios.Visible = false;
            // 
            // objZalvovexLabelConsumoReal
            // 
            this.objZalvovexLabelConsumoReal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance241.BackColor2 = System.Drawing.Color.LightGoldenrodYellow;
            appearance241.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabelConsumoReal.Appearance = appearance241;
            this.objZalvovexLabelConsumoReal.Clave = false;
            this.objZalvovexLabelConsumoReal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelConsumoReal.Location = new System.Drawing.Point(260, 481);
            this.objZalvovexLabelConsumoReal.ModificableDiseño = true;
            this.objZalvovexLabelConsumoReal.ModificableHabilitado = true;
            this.objZalvovexLabelConsumoReal.ModificableVisible = true;
            this.objZalvovexLabelConsumoReal.Name = "objZalvovexLabelConsumoReal";
            this.objZalvovexLabelConsumoReal.ZalvovexVisible = true;
            this.objZalvovexLabelConsumoReal.Size = new System.Drawing.Size(32, 12);
            this.objZalvovexLabelConsumoReal.SoloLectura = false;
            this.objZalvovexLabelConsumoReal.TabIndex = 71;
            this.objZalvovexLabelConsumoReal.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelOrigen
            // 
            this.objZalvovexLabelOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance251.TextHAlignAsString = "Left";
            this.objZalvovexLabelOrigen.Appearance = appearance251;
            this.objZalvovexLabelOrigen.Clave = false;
            this.objZalvovexLabelOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelOrigen.Location = new System.Drawing.Point(292, 479);
            this.objZalvovexLabelOrigen.ModificableDiseño = true;
            this.objZalvovexLabelOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelOrigen.ModificableVisible = true;
            this.objZalvovexLabelOrigen.Name = "objZalvovexLabelOrigen";
            this.objZalvovexLabelOrigen.ZalvovexVisible = true;
            this.objZalvovexLabelOrigen.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelOrigen.SoloLectura = false;
            this.objZalvovexLabelOrigen.TabIndex = 73;
            this.objZalvovexLabelOrigen.Text = "Consumo Real";
            this.objZalvovexLabelOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance261.TextHAlignAsString = "Left";
            this.objZalvovexLabelPeriodo.Appearance = appearance261;
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(164, 479);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 72;
            this.objZalvovexLabelPeriodo.Text = "Consumo Previsto";
            this.objZalvovexLabelPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelConsumoPrev
            // 
            this.objZalvovexLabelConsumoPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance271.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance271.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabelConsumoPrev.Appearance = appearance271;
            this.objZalvovexLabelConsumoPrev.Clave = false;
            this.objZalvovexLabelConsumoPrev.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelConsumoPrev.Location = new System.Drawing.Point(132, 481);
            this.objZalvovexLabelConsumoPrev.ModificableDiseño = true;
            this.objZalvovexLabelConsumoPrev.ModificableHabilitado = true;
            this.objZalvovexLabelConsumoPrev.ModificableVisible = true;
            this.objZalvovexLabelConsumoPrev.Name = "objZalvovexLabelConsumoPrev";
            this.objZalvovexLabelConsumoPrev.ZalvovexVisible = true;
            this.objZalvovexLabelConsumoPrev.Size = new System.Drawing.Size(32, 12);
            this.objZalvovexLabelConsumoPrev.SoloLectura = false;
            this.objZalvovexLabelConsumoPrev.TabIndex = 70;
            this.objZalvovexLabelConsumoPrev.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelArtNoEnlaz
            // 
            this.objZalvovexLabelArtNoEnlaz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance281.TextHAlignAsString = "Left";
            appearance281.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.objZalvovexLabelArtNoEnlaz.Appearance = appearance281;
            this.objZalvovexLabelArtNoEnlaz.Clave = false;
            this.objZalvovexLabelArtNoEnlaz.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelArtNoEnlaz.Location = new System.Drawing.Point(403, 479);
            this.objZalvovexLabelArtNoEnlaz.ModificableDiseño = true;
            this.objZalvovexLabelArtNoEnlaz.ModificableHabilitado = true;
            this.objZalvovexLabelArtNoEnlaz.ModificableVisible = true;
            this.objZalvovexLabelArtNoEnlaz.Name = "objZalvovexLabelArtNoEnlaz";
            this.objZalvovexLabelArtNoEnlaz.ZalvovexVisible = true;
            this.objZalvovexLabelArtNoEnlaz.Size = new System.Drawing.Size(65, 16);
            this.objZalvovexLabelArtNoEnlaz.SoloLectura = false;
            this.objZalvovexLabelArtNoEnlaz.TabIndex = 69;
            this.objZalvovexLabelArtNoEnlaz.Text = "Desviación";
            this.objZalvovexLabelArtNoEnlaz.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelDesviacion
            // 
            this.objZalvovexLabelDesviacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance291.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(105)))), ((int)(((byte)(15)))));
            appearance291.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabelDesviacion.Appearance = appearance291;
            this.objZalvovexLabelDesviacion.Clave = false;
            this.objZalvovexLabelDesviacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesviacion.Location = new System.Drawing.Point(379, 481);
            this.objZalvovexLabelDesviacion.ModificableDiseño = true;
            this.objZalvovexLabelDesviacion.ModificableHabilitado = true;
            this.objZalvovexLabelDesviacion.ModificableVisible = true;
            this.objZalvovexLabelDesviacion.Name = "objZalvovexLabelDesviacion";
            this.objZalvovexLabelDesviacion.ZalvovexVisible = true;
            this.objZalvovexLabelDesviacion.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelDesviacion.SoloLectura = false;
            this.objZalvovexLabelDesviacion.TabIndex = 68;
            this.objZalvovexLabelDesviacion.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexWinGridDetalle
            // 
            this.objZalvovexWinGridDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDetalle.Clave = false;
            this.objZalvovexWinGridDetalle.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDetalle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.objZalvovexWinGridDetalle.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objZalvovexWinGridDetalle.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDetalle.EventCounter = 0;
            this.objZalvovexWinGridDetalle.Location = new System.Drawing.Point(12, 33);
            this.objZalvovexWinGridDetalle.ModificableDiseño = true;
            this.objZalvovexWinGridDetalle.ModificableHabilitado = true;
            this.objZalvovexWinGridDetalle.ModificableVisible = false;
            this.objZalvovexWinGridDetalle.Name = "objZalvovexWinGridDetalle";
            this.objZalvovexWinGridDetalle.ZalvovexVisible = true;
            this.objZalvovexWinGridDetalle.Size = new System.Drawing.Size(1004, 440);
            this.objZalvovexWinGridDetalle.SoloLectura = false;
            this.objZalvovexWinGridDetalle.TabIndex = 1;
            this.objZalvovexWinGridDetalle.Text = "Lineas Costos Unitarios - Articulos";
            this.objZalvovexWinGridDetalle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Left
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Left";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 507);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            ultraToolbar21.DockedColumn = 0;
            ultraToolbar21.DockedRow = 0;
            ultraToolbar21.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool41});
            ultraToolbar21.Text = "UltraToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar21});
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance12.TextHAlignAsString = "Right";
            buttonTool51.SharedProps.AppearancesSmall.Appearance = appearance12;
            buttonTool51.SharedProps.Caption = "Seleccionar Datos";
            buttonTool51.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance13.TextHAlignAsString = "Right";
            buttonTool61.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool61.SharedProps.Caption = "Exportar Excel";
            buttonTool61.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool61.SharedProps.Enabled = false;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance14.TextHAlignAsString = "Right";
            buttonTool71.SharedProps.AppearancesSmall.Appearance = appearance14;
            buttonTool71.SharedProps.Caption = "Generar Gráficos";
            buttonTool71.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool71.SharedProps.Enabled = false;
            buttonTool81.SharedProps.Caption = "Generar Gráfico";
            buttonTool81.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool81.SharedProps.ShowInCustomizer = false;
            buttonTool91.SharedProps.Caption = "Exportar Nivel 1 [F3]";
            buttonTool91.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F3;
            buttonTool101.SharedProps.Caption = "Exportar Nivel 2 [F4]";
            buttonTool101.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
            buttonTool111.SharedProps.Caption = "Exportar a Excel";
            buttonTool111.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool51,
            buttonTool61,
            buttonTool71,
            buttonTool81,
            buttonTool91,
            buttonTool101,
            buttonTool111});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Right
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1028, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Right";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 507);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Top
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Top";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1028, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 534);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1028, 0);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // objContextMenuAnalisis
            // 
            this.objContextMenuAnalisis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analisisDetalladoToolStripMenuItem,
            this.analisisGlobalToolStripMenuItem});
            this.objContextMenuAnalisis.Name = "objContextMenuAnalisis";
            this.objContextMenuAnalisis.Size = new System.Drawing.Size(143, 48);
            // 
            // analisisDetalladoToolStripMenuItem
            // 
            this.analisisDetalladoToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.analisisDetalladoToolStripMenuItem.Name = "analisisDetalladoToolStripMenuItem";
            this.analisisDetalladoToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.analisisDetalladoToolStripMenuItem.Text = "Costos Reales";
            // 
            // analisisGlobalToolStripMenuItem
            // 
            this.analisisGlobalToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.analisisGlobalToolStripMenuItem.Name = "analisisGlobalToolStripMenuItem";
            this.analisisGlobalToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.analisisGlobalToolStripMenuItem.Text = "Unitarios";
            // 
            // AnalisisDetalladoBoundForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(1028, 534);
            this.Controls.Add(this.AnalisisCostosBoundForm_Fill_Panel);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom);
            this.Name = "AnalisisDetalladoBoundForm";
            this.Text = "Analisis de Costos - Obra";
            this.Resize += new System.EventHandler(this.AnalisisDetalladoBoundForm_Resize);
            this.AnalisisCostosBoundForm_Fill_Panel.ResumeLayout(false);
            this.AnalisisCostosBoundForm_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostoReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridUnitarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.objContextMenuAnalisis.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
