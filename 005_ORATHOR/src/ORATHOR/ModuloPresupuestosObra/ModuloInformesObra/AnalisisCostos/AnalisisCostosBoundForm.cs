/*
 * Shows a cost-analysis grid in two bands: top rows are NodoAnalisisCostos summaries with period
 * and from-origin previsto cost, real cost, sale value and deviation, and child rows are
 * NodoAnalisisCostosDetalle lines identified by a cost type code. At the top level the user picks
 * works and a date range through a dialog, DefinirFechas fits each work's range to dates returned
 * by the core, and LeerNodos fills objListaNodos, which CargarGrid binds. Double-clicking a top
 * row opens a new instance of this form one level down, built from that row's node, while
 * double-clicking a detail row asks for report type and period and opens a detailed or global
 * analysis form. The core object is created on first use and disposed with the form.
 */
namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinToolTip;
    using WelriTor;
    using IxraRex;
    using Zalvovex.Interfaces;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.PresupuestosObra.Informes;
    using VelvoRia.Core.PresupuestosObra.Obras;
    using VelvoRia.Core.PresupuestosObra.Presupuestos;
    using VelvoRia.LogicaNegocio;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Util;
    using BrariTor;
    using ORATHOR.Comunicacion;

    /// <summary>
    /// Each instance shows one level of the drill-down; iNivelActual decides which branch LeerNodos
    /// runs, which toolbar tools Load hides and which legend labels IniciarApariencia keeps.
    /// </summary>
    public class AnalisisCostosBoundForm : Form
    {
        #region CONSTANTES DECLARACION
        /// <summary>
        /// NIVEL_OBRA and NIVEL_CAPITULO double as band indexes 0 and 1 in IniciarApariencia, so
        /// these values must stay in step with the band order built in InicializarGrid.
        /// </summary>
        private const int NIVEL_OBRA = 0;
        private const int NIVEL_CAPITULO = 1;
        private const int NIVEL_DESCOMP = 2;
        /// <summary>
        /// These four strings are compared against what SeleccionInformeBoundForm returns from
        /// getTipoInforme and getTipoPeriodo, so they must match those values exactly.
        /// </summary>
        private const string INF_GLOBAL = "Global";
        private const string INF_DETALL = "Detallado";
        private const string TIPO_PER = "Periodo";
        private const string TIPO_ORI = "Origen";
        /// <summary>
        /// Compared against node descriptions to tint rows and to restrict the report dialog;
        /// SIN_DES is also written into CodigoUnidadObra of the extra descompuesto that LeerNodos
        /// appends.
        /// </summary>
        private const string SIN_CAP = "Sin capítulo";
        private const string SIN_DES = "Sin descompuesto";
        #endregion CONSTANTES DECLARACION

        #region ATRIBUTOS DECLARACION
        /// <summary>
        /// Filled on the first getCore call and disposed by releaseCore; CargarGrid hands this
        /// field, not getCore(), to the grid manager.
        /// </summary>
        private VelvoRia.Core.ICore core;

        private ZalvovexUltraGridManager objUltraGridManager;
        /// <summary>
        /// Set by Grid_MouseDown on a right-click over a child-band data row; the context-menu
        /// handlers read it and take its ParentRow, so they rely on it pointing at a detail row.
        /// </summary>
        private UltraGridRow row;
        /// <summary>
        /// Cleared at the start of each LeerNodos run and refilled; the same container is what
        /// CargarGrid binds to the grid.
        /// </summary>
        private BusinessContainer<NodoAnalisisCostos> objListaNodos = new BusinessContainer<NodoAnalisisCostos>();
        /// <summary>
        /// Assigned only by the drill-down constructor; the NIVEL_CAPITULO branch of LeerNodos
        /// reads its Obra, Presupuesto, Capitulo, Descompuesto and Descripcion.
        /// </summary>
        private NodoAnalisisCostos objNodoPadre;
        /// <summary>
        /// A default DateTime equals DateTime(1, 1, 1), the value DefinirFechas treats as no start
        /// date; SeleccionarDatos is the only shown code that assigns fechaInicio and fechaFin.
        /// </summary>
        private DateTime fechaInicio = new DateTime();
        private DateTime fechaFin = new DateTime();
        /// <summary>
        /// Only passed as the start date by objOpcionAGOri_Click; no shown code assigns it, so it
        /// keeps its default value.
        /// </summary>
        private DateTime fechaOrigen = new DateTime();

        /// <summary>
        /// Works chosen in the selection dialog; the NIVEL_OBRA branch of LeerNodos reads one
        /// summary node per entry.
        /// </summary>
        private BusinessContainer<ObraOrathor> obrasSel = new BusinessContainer<ObraOrathor>();
        /// <summary>
        /// When true, LeerNodos drops child nodes whose six amounts are all zero; it is passed on
        /// to each drill-down form so the filter carries down the levels.
        /// </summary>
        private bool checkSoloCaps = true;
        /// <summary>
        /// Starts at zero, which is NIVEL_OBRA, for the parameterless constructor;
        /// Grid_DoubleClickRow overwrites it on this form before opening a child.
        /// </summary>
        private int iNivelActual;
        #endregion ATRIBUTOS DECLARACION

        #region CONTROLES
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList objImageList;
        private System.Windows.Forms.Panel objPanel;
        private UltraToolTipManager ultraToolTipManager;
        private System.Windows.Forms.Panel AnalisisCostosBoundForm_Fill_Panel;
        private ZalvovexWinGrid objZalvovexWinGridCostos;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom;
        private ZalvovexTextEditor objZalvovexTextEditorTitulo;
        private System.Windows.Forms.ContextMenuStrip objContextMenuAnalisis;
        private System.Windows.Forms.ToolStripMenuItem analisisDetalladoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analisisGlobalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objOpcionADPer;
        private System.Windows.Forms.ToolStripMenuItem objOpcionADOri;
        private System.Windows.Forms.ToolStripMenuItem objOpcionAGPer;
        private System.Windows.Forms.ToolStripMenuItem objOpcionAGOri;
        private ZalvovexLabel objZalvovexLabelOrigen;
        private ZalvovexLabel objZalvovexLabelPeriodo;
        private ZalvovexLabel objZalvovexLabelColorOrigen;
        private ZalvovexLabel objZalvovexLabelColorPeriodo;
        private ZalvovexLabel objZalvovexLabelEstadoProceso;
        private ZalvovexLabel objZalvovexLabelPendienteMedicion;
        private ZalvovexLabel objZalvovexLabelColorPendiente;
        private ZalvovexLabel objZalvovexLabelObrasCerradas;
        private ZalvovexLabel objZalvovexLabelColorObrasCerradas;
        #endregion CONTROLES

        #region CONSTRUCTORES
        /// <summary>
        /// Top-level form: it has no rows until the user runs Seleccionar Datos, because obrasSel
        /// starts empty and LeerNodos is not called here.
        /// </summary>
        public AnalisisCostosBoundForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it receives already exist; the same
            // screen key is used by setScreenId.
            Regionalizar.recorrerControles(this, "1200255", DatosUser.Idioma);
            // Appends the screen id to the caption InitializeComponent set.
            setScreenId();
            this.InicializarGrid();
        }
        /// <summary>
        /// Drill-down form: the fields are set before InitializeComponent and Load reads
        /// iNivelActual, and LeerNodos runs last because it binds to the columns InicializarGrid
        /// defines.
        /// </summary>
        public AnalisisCostosBoundForm(NodoAnalisisCostos nodoPadre, int nivel, bool soloCaps, DateTime fechaDesde, DateTime fechaHasta)
        {
            objNodoPadre = nodoPadre;
            checkSoloCaps = soloCaps;
            iNivelActual = nivel;
            InitializeComponent();
            Regionalizar.recorrerControles(this, "1200255", DatosUser.Idioma);
            setScreenId();
            this.InicializarGrid();
            this.LeerNodos();
        }
        #endregion CONSTRUCTORES

        #region ANIMACION2

        /// <summary>
        /// Sets toolbar icons and enables export and graph tools; below the top level the selection
        /// and graph tools are hidden, so a child form can only show the rows derived from its
        /// parent node.
        /// </summary>
        private void AnalisisCostosBoundForm_Load(object sender, EventArgs e)
        {
            ultraToolbarsManager.Tools["Seleccionar Datos"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.GetImagenFolder();
            ultraToolbarsManager.Tools["Exportar a Excel"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.GetBotonExcel();
            ultraToolbarsManager.Tools["Generar Grafico"].SharedProps.AppearancesSmall.Appearance.Image = Imagenes.GetIconoChart();

            ultraToolbarsManager.Tools["Exportar a Excel"].SharedProps.Enabled = true;
            ultraToolbarsManager.Tools["Generar Grafico"].SharedProps.Enabled = true;

            if (iNivelActual != NIVEL_OBRA)
            {
                ultraToolbarsManager.Tools["Seleccionar Datos"].SharedProps.Visible = false;
                ultraToolbarsManager.Tools["Generar Grafico"].SharedProps.Visible = false;
            }
        }
        #endregion ANIMACION2

        #region METODOS PRIVADOS

        /// <summary>
        /// Reuses one StructColumnInfo for every column, so a property stays in force until
        /// overwritten: ReadOnly = true set on Codigo applies to every later column, and Decimal =
        /// true set on CostoPrevistoPer also applies to ValorVentaPer and DesviacionPer.
        /// </summary>
        private void InicializarGrid()
        {
            ZalvovexUltraGridManager.StructColumnInfo objStructInfo;

            objUltraGridManager = new ZalvovexUltraGridManager(objZalvovexWinGridCostos);
            // These two handlers drive row tinting and icons and the drill-down; both branch on
            // whether the row belongs to the root band.
            objUltraGridManager.Grid.DoubleClickRow += new DoubleClickRowEventHandler(Grid_DoubleClickRow);
            objUltraGridManager.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            objStructInfo = new ZalvovexUltraGridManager.StructColumnInfo();
            // Band names must match the bound types, NodoAnalisisCostos for top rows and
            // NodosDetalleAnalisisCostos for the child collection.
            objStructInfo.BandName = "NodoAnalisisCostos";
            objStructInfo.ColHAlignment = ColHAlignment.Left;
            objStructInfo.AllowFiltering = true;
            objStructInfo.AllowGrouping = false;

            objStructInfo.ColumnName = "Codigo";
            objStructInfo.ColumnCaption = "Código";
            objStructInfo.ReadOnly = true;
            objStructInfo.MinWidth = 10;
            objStructInfo.Width = 80;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "Descripcion";
            objStructInfo.ColumnCaption = "Descripción";
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 200;
            objStructInfo.MaxWidth = 600;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "FechaDesdeReal";
            objStructInfo.ColumnCaption = "Desde";
            objStructInfo.MinWidth = 80;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "FechaHasta";
            objStructInfo.ColumnCaption = "Hasta";
            objStructInfo.MinWidth = 80;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            // Period (Per) and origin (Ori) columns share captions; IniciarApariencia tells them
            // apart by header colour. AllowSummary set here also stays True for every later column
            // of this band.
            objStructInfo.ColumnName = "CostoPrevistoPer";
            objStructInfo.ColumnCaption = "Costo \n Previsto";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.AllowSummary = AllowRowSummaries.True;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "CostoRealPer";
            objStructInfo.ColumnCaption = "Costo Real";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "ValorVentaPer";
            objStructInfo.ColumnCaption = "Valor Venta";
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "DesviacionPer";
            objStructInfo.ColumnCaption = "Desviación";
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "CostoPrevistoOri";
            objStructInfo.ColumnCaption = "Costo \n Previsto";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "CostoRealOri";
            objStructInfo.ColumnCaption = "Costo Real";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "ValorVentaOri";
            objStructInfo.ColumnCaption = "Valor Venta";
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "DesviacionOri";
            objStructInfo.ColumnCaption = "Desviación";
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            // Switches to the child band; AllowSummary is reset so Imagen and Descripcion get no
            // summaries, then CostoPrevistoPer turns it back on for the rest of this band.
            objStructInfo.BandName = "NodosDetalleAnalisisCostos";
            objStructInfo.ColHAlignment = ColHAlignment.Left;
            objStructInfo.AllowFiltering = true;
            objStructInfo.AllowGrouping = false;
            objStructInfo.AllowSummary = AllowRowSummaries.False;
            // An external image column with no bound property behind it; Grid_InitializeRow fills
            // the row object's Imagen from its Tipo.
            objStructInfo.ColumnName = "Imagen";
            objStructInfo.ColumnCaption = "";
            objStructInfo.ExternalColumn = true;
            objStructInfo.Image = true;
            objStructInfo.Width = 50;
            objStructInfo.AllowFiltering = true;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            // Image and ExternalColumn are reset here, otherwise every following detail column
            // would also be treated as an unbound image column.
            objStructInfo.Image = false;
            objStructInfo.ExternalColumn = false;
            objStructInfo.ColumnName = "Descripcion";
            objStructInfo.ColumnCaption = "Costo";
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 200;
            objStructInfo.MaxWidth = 400;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "FechaDesde";
            objStructInfo.ColumnCaption = "Desde";
            objStructInfo.MinWidth = 80;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "FechaHasta";
            objStructInfo.ColumnCaption = "Hasta";
            objStructInfo.MinWidth = 80;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "CostoPrevistoPer";
            objStructInfo.ColumnCaption = "Costo \n Previsto";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.AllowSummary = AllowRowSummaries.True;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "CostoRealPer";
            objStructInfo.ColumnCaption = "Costo Real";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "DesviacionPer";
            objStructInfo.ColumnCaption = "Desviación";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            // Decimal is switched off for this date column and switched back on for the origin
            // amounts that follow.
            objStructInfo.Decimal = false;
            objStructInfo.ColumnName = "FechaHOrigen";
            objStructInfo.ColumnCaption = "Hasta";
            objStructInfo.MinWidth = 80;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Center;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "CostoPrevistoOri";
            objStructInfo.ColumnCaption = "Costo \n Previsto";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "CostoRealOri";
            objStructInfo.ColumnCaption = "Costo Real";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            objStructInfo.ColumnName = "DesviacionOri";
            objStructInfo.ColumnCaption = "Desviación";
            objStructInfo.Decimal = true;
            objStructInfo.MinWidth = 60;
            objStructInfo.Width = 110;
            objStructInfo.MaxWidth = 120;
            objStructInfo.ColHAlignment = ColHAlignment.Right;
            this.objUltraGridManager.AddVisibleColumn(objStructInfo);

            // Autosave off and no fixed add row: the grid only displays computed results and never
            // writes back.
            objUltraGridManager.Autosave = false;
            objUltraGridManager.AvoidEditingKeys = true;
            objUltraGridManager.UseFixedAddRowFeature = false;
            
        }

        /// <summary>
        /// Fires as each row is created; rows with no parent band are summary nodes, all others are
        /// cost lines whose icon is chosen here.
        /// </summary>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Band.ParentBand == null)
            {
                NodoAnalisisCostos obj = (NodoAnalisisCostos)e.Row.ListObject;

                // Chapter rows (chapter code set, no descompuesto) get a light blue gradient and
                // descompuesto rows a pink one; a work row, with both codes empty, keeps the
                // default look. Rows whose description equals SIN_CAP or SIN_DES also get a
                // distinct text colour.
                if (obj.Descompuesto.Equals(string.Empty) && !obj.Capitulo.Equals(string.Empty))
                {
                    e.Row.Appearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
                    e.Row.Appearance.BackColor2 = Color.LightBlue;
                    if (obj.Descripcion.Equals(SIN_CAP))
                    {
                        e.Row.Appearance.ForeColor = Color.FromArgb(57, 16, 254);
                    }
                }
                if (!obj.Descompuesto.Equals(string.Empty))
                {
                    e.Row.Appearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
                    e.Row.Appearance.BackColor2 = Color.LightPink;
                    if (obj.Descripcion.Equals(SIN_DES))
                    {
                        e.Row.Appearance.ForeColor = Color.FromArgb(57, 16, 254);
                    }
                }
            }
            else
            {
                // Picks an icon by Tipo for the five known codes; any other code leaves Imagen as
                // it was.
                NodoAnalisisCostosDetalle obj = (NodoAnalisisCostosDetalle)e.Row.ListObject;
                switch (obj.Tipo)
                {
                    case ("MAO"):
                        obj.Imagen = IxraRex.Imagenes.GetImagenUnitarioMao();
                        break;
                    case ("MAQ"):
                        obj.Imagen = IxraRex.Imagenes.GetImagenUnitarioMaq();
                        break;
                    case ("MAT"):
                        obj.Imagen = IxraRex.Imagenes.GetImagenUnitarioMateriales();
                        break;
                    case ("SUB"):
                        obj.Imagen = IxraRex.Imagenes.GetIconoModuloTerceros();
                        break;
                    case ("GGE"):
                        obj.Imagen = IxraRex.Imagenes.GetImagenUnitarioGastos();
                        break;
                }
            }
        }

        /// <summary>
        /// A top row opens a child form for that node; a detail row opens a report on its cost
        /// line. The chosen level is written to this form's iNivelActual, which the context-menu
        /// handlers later pass on.
        /// </summary>
        private void Grid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row.Band.ParentBand == null)
            {
                NodoAnalisisCostos obj = (NodoAnalisisCostos)e.Row.ListObject;

                // An empty Descompuesto covers both a work row and a chapter row, so both open at
                // NIVEL_CAPITULO; LeerNodos then lists chapters for a work (empty Capitulo) or
                // subchapters and descompuestos for a chapter.
                if (obj.Descompuesto.Trim().Equals(string.Empty))
                {
                    iNivelActual = NIVEL_CAPITULO;
                }
                else
                {
                    iNivelActual = NIVEL_DESCOMP;
                }
                // The node's own FechaDesde and FechaHasta stay on the node passed as parent,
                // where the child's core reads find them.
                AnalisisCostosBoundForm objAnalisisForm = new AnalisisCostosBoundForm(obj, iNivelActual, checkSoloCaps, obj.FechaDesde, obj.FechaHasta);
                objAnalisisForm.Show();
                // MdiParent is set after Show, placing the child in the same MDI container as this
                // form.
                objAnalisisForm.MdiParent = this.MdiParent;
            }
            else
            {
                // For a cost line the level comes from the parent row: empty Capitulo means a
                // work, empty Descompuesto a chapter, otherwise a descompuesto.
                NodoAnalisisCostos objPadre = (NodoAnalisisCostos)e.Row.ParentRow.ListObject;

                if (objPadre.Capitulo.Trim().Equals(string.Empty))
                {
                    iNivelActual = NIVEL_OBRA;
                }
                else if (objPadre.Descompuesto.Trim().Equals(string.Empty))
                {
                    iNivelActual = NIVEL_CAPITULO;
                }
                else
                {
                    iNivelActual = NIVEL_DESCOMP;
                }
                NodoAnalisisCostosDetalle objDetalle = (NodoAnalisisCostosDetalle)e.Row.ListObject;

                // DateTime(1, 1, 1) is the same no-date value DefinirFechas uses; here it is the
                // start of an origin report.
                DateTime fechaCierre = new DateTime(1, 1, 1);

                // GGE lines open nothing on double-click.
                if (!objDetalle.Tipo.Equals("GGE"))
                {
                    SeleccionInformeBoundForm objSeleccion = null;
                    // Subcontract lines and the SIN_CAP / SIN_DES rows build the dialog with
                    // false, every other case with true.
                    if (objDetalle.Tipo.Equals("SUB") || objPadre.Descripcion.Equals(SIN_CAP) || objPadre.Descripcion.Equals(SIN_DES))
                    {
                        objSeleccion = new SeleccionInformeBoundForm(false);
                    }
                    else
                    {
                        objSeleccion = new SeleccionInformeBoundForm(true);
                    }
                    if (objSeleccion.ShowDialog() == DialogResult.OK)
                    {
                        String tipoInforme = objSeleccion.getTipoInforme();
                        String tipoPeriodo = objSeleccion.getTipoPeriodo();

                        // Detailed reports exist only for MAO, MAQ and MAT lines; choosing
                        // Detallado for other types closes the dialog with no form opened.
                        if (tipoInforme.Equals(INF_DETALL))
                        {
                            if (objDetalle.Tipo.Equals("MAO") || objDetalle.Tipo.Equals("MAQ") || objDetalle.Tipo.Equals("MAT"))
                            {
                                // Origin runs from the fechaCierre value to the parent's
                                // FechaHasta; period uses the parent's own range.
                                if (tipoPeriodo.Equals(TIPO_ORI))
                                {
                                    AnalisisDetalladoBoundForm objForm = new AnalisisDetalladoBoundForm(iNivelActual, objPadre, objDetalle, fechaCierre, objPadre.FechaHasta);
                                    objForm.Show();
                                    objForm.MdiParent = this.MdiParent;
                                }
                                else
                                {
                                    AnalisisDetalladoBoundForm objForm = new AnalisisDetalladoBoundForm(iNivelActual, objPadre, objDetalle, objPadre.FechaDesde, objPadre.FechaHasta);
                                    objForm.Show();
                                    objForm.MdiParent = this.MdiParent;
                                }

                            }
                        }
                        // The inner GGE test repeats the outer one, so any line reaching this
                        // point passes it.
                        if (tipoInforme.Equals(INF_GLOBAL))
                        {
                            if (!objDetalle.Tipo.Equals("GGE"))
                            {
                                if (tipoPeriodo.Equals(TIPO_ORI))
                                {
                                    AnalisisGlobalBoundForm objForm = new AnalisisGlobalBoundForm(objPadre, objDetalle, fechaCierre, objPadre.FechaHasta);
                                    objForm.Show();
                                    objForm.MdiParent = this.MdiParent;
                                }
                                else
                                {
                                    // The global period report starts one day after FechaDesde,
                                    // e.g. FechaDesde D gives a range D+1 to FechaHasta, while the
                                    // detailed period report above starts on D itself.
                                    AnalisisGlobalBoundForm objForm = new AnalisisGlobalBoundForm(objPadre, objDetalle, objPadre.FechaDesde.AddDays(1), objPadre.FechaHasta);
                                    objForm.Show();
                                    objForm.MdiParent = this.MdiParent;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The menu is hidden first so a left click dismisses it; on a right click the row under
        /// the pointer is stored in row and the menu is shown only for a data row in the child
        /// band.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {

            objContextMenuAnalisis.Hide();

            if (e.Button == MouseButtons.Right)
            {

                // Hit-testing through the layout's UI element finds the row under the pointer even
                // when it is not the active row.
                UIElement elem = objUltraGridManager.Grid.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                row = elem.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                if (row != null && row.Band.ParentBand != null && row.IsDataRow)
                {
                    objContextMenuAnalisis.Visible = true;
                    // Selecting the row marks which cost line the menu acts on; each menu handler
                    // deselects it again.
                    row.Selected = true;
                }
            }

        }

        /// <summary>
        /// Dispatches on the tool key, which must match the keys given to the tools in
        /// InitializeComponent.
        /// </summary>
        private void ultraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Seleccionar Datos":
                    SeleccionarDatos();
                    return;
                case "Exportar a Excel":
                    // Exports whatever the grid shows, both bands, to the file chosen; ManageCells
                    // is attached to every exported cell and leaves it unchanged.
                    UltraGridExcelExporter objExcelExp = new UltraGridExcelExporter();
                    objExcelExp.CellExporting += new CellExportingEventHandler(this.ManageCells);
                    SaveFileDialog savefiledialog = new SaveFileDialog();
                    savefiledialog.Filter = "Ficheros de texto (xls)|*.xls";
                    DialogResult dialogResult = savefiledialog.ShowDialog();

                    if (dialogResult == DialogResult.OK && savefiledialog.FileName.Trim() != String.Empty)
                    {
                        // After export the exporter is disposed and the file is opened with the
                        // program the system associates with it.
                        objExcelExp.Export(this.objUltraGridManager.Grid, savefiledialog.FileName);
                        objExcelExp.Dispose();
                        System.Diagnostics.Process.Start(savefiledialog.FileName);
                    }

                    return;
                case "Generar Gráficos":
                    return;
            }
        }

        private void ManageCells(object sender, CellExportingEventArgs e)
        {
        }

        /// <summary>
        /// The dialog is disposed by the using block once its selection, option and dates have been
        /// copied out; a cancel leaves every field and the grid as they were.
        /// </summary>
        private void SeleccionarDatos()
        {
            using (IngresoAnalisisCostosBoundForm objFiltroObras = new IngresoAnalisisCostosBoundForm())
            {
                if (objFiltroObras.ShowDialog() == DialogResult.OK)
                {
                    obrasSel = objFiltroObras.getSelection();
                    checkSoloCaps = objFiltroObras.getOpcionCap();
                    // getFechas is read as a two-item array: index 0 becomes fechaInicio and index
                    // 1 fechaFin.
                    DateTime[] fechas = objFiltroObras.getFechas();
                    fechaInicio = fechas[0];
                    fechaFin = fechas[1];
                    // Resets to the top level before reloading, so LeerNodos takes the per-work
                    // branch.
                    iNivelActual = NIVEL_OBRA;
                    this.LeerNodos();
                    ultraToolbarsManager.Tools["Exportar a Excel"].SharedProps.Enabled = true;
                    ultraToolbarsManager.Tools["Generar Grafico"].SharedProps.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds objListaNodos for the current level with a wait cursor, status label and
        /// animation shown; any exception is logged, reported in a message box, and the same UI
        /// state is restored as on success.
        /// </summary>
        private void LeerNodos()
        {
            String titulo = string.Empty;

            this.Cursor = Cursors.WaitCursor;
            this.objZalvovexLabelEstadoProceso.Visible = true;
            this.objZalvovexLabelEstadoProceso.Refresh();
            objListaNodos.Clear();
            Animacion anim;
            anim = new Animacion(MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
            anim.IniciarAnimacion();

            try
            {
                // Only NIVEL_OBRA and NIVEL_CAPITULO have branches; for any other level the list
                // stays empty and CargarGrid is not called.
                switch (iNivelActual)
                {
                    case (NIVEL_OBRA):
                        // One seed node per selected work with empty chapter and descompuesto
                        // codes; DefinirFechas fills its Presupuesto, dates and CalcularCP before
                        // the core reads the summary.
                        foreach (ObraOrathor obra in this.obrasSel)
                        {
                            NodoAnalisisCostos objNodo = new NodoAnalisisCostos();
                            NodoAnalisisCostos objInicio = new NodoAnalisisCostos();
                            objInicio.Obra = obra.Codigo;
                            objInicio.Descripcion = obra.Descripcion;
                            objInicio.Capitulo = string.Empty;
                            objInicio.Descompuesto = string.Empty;
                            if (DefinirFechas(objInicio))
                            {
                                objNodo = this.getCore().readAnalisisDeCostosObra(objInicio);
                                // The node returned by the core gets the seed's CalcularCP, which
                                // DefinirFechas may have cleared; IniciarApariencia uses that flag
                                // to colour pending rows.
                                objNodo.CalcularCP = objInicio.CalcularCP;
                                this.objListaNodos.Add(objNodo);
                            }
                            else
                            {
                                // A work without a budget is skipped with a message and the loop
                                // goes on, so one bad work does not block the others.
                                ZalvovexMessageBox.Show("No se pudo determinar el presupuesto de la obra \n" + obra.Descripcion + " [" + obra.Codigo + "]", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok);
                            }
                        }
                        break;
                    // This branch handles a work parent (empty Capitulo) and a chapter parent; the
                    // title shows the parent's codes and description, with the descompuesto code
                    // only when it is set.
                    case (NIVEL_CAPITULO):
                        if (objNodoPadre.Descompuesto.Equals(string.Empty))
                        {
                            titulo = " Obra: " + objNodoPadre.Obra + " " + objNodoPadre.Capitulo + " " + objNodoPadre.Descripcion;
                        }
                        else
                        {
                            titulo = " Obra: " + objNodoPadre.Obra + " " + objNodoPadre.Capitulo + " " + objNodoPadre.Descompuesto + " " + objNodoPadre.Descripcion;
                        }
                        if (objNodoPadre.Capitulo.Equals(string.Empty))
                        {
                            this.Text = "Análisis de Costos - Capítulos";
                            BusinessContainer<Capitulo> listCaps = this.getCore().readCapitulos(objNodoPadre.Obra, objNodoPadre.Presupuesto);
                            // When the parent has cost, an extra chapter with code single space is
                            // appended, so one more node is read for that code besides the real
                            // chapters.
                            if (this.TieneCosto(objNodoPadre))
                            {
                                Capitulo objCap = new Capitulo();
                                objCap.Obra = objNodoPadre.Obra;
                                objCap.Presupuesto = objNodoPadre.Presupuesto;
                                objCap.Codigo = " ";
                                listCaps.Add(objCap);
                            }
                            foreach (Capitulo objCap in listCaps)
                            {
                                // The parent test gives the same answer on each pass. With cost,
                                // each chapter is read from the core and filtered by
                                // checkSoloCaps; without cost, a bare node with codes and
                                // description only is added for every chapter, unfiltered and with
                                // no core call.
                                if (this.TieneCosto(objNodoPadre))
                                {
                                    NodoAnalisisCostos objNodo = new NodoAnalisisCostos();
                                    objNodo = this.getCore().readAnalisisDeCostosObra(objNodoPadre, objCap.Codigo, string.Empty);
                                    // Example: with checkSoloCaps true, a chapter whose six
                                    // amounts are all zero is left out; with it false the same
                                    // chapter is listed with zeros.
                                    if (this.checkSoloCaps)
                                    {
                                        if (this.TieneCosto(objNodo))
                                        {
                                            this.objListaNodos.Add(objNodo);
                                        }
                                    }
                                    else
                                    {
                                        this.objListaNodos.Add(objNodo);
                                    }
                                }
                                else
                                {
                                    NodoAnalisisCostos objNodo = new NodoAnalisisCostos();
                                    objNodo.Obra = objCap.Obra;
                                    objNodo.Capitulo = objCap.Codigo;
                                    objNodo.Descripcion = objCap.Descripcion;
                                    this.objListaNodos.Add(objNodo);
                                }
                            }
                        }
                        else
                        {
                            // A chapter parent lists its subchapters first and then its
                            // descompuestos, using the same cost test and checkSoloCaps filter as
                            // the chapter case.
                            this.Text = "Análisis de Costos - Unidades de Obra";
                            BusinessContainer<Capitulo> listUO = this.getCore().readSubCapitulos(objNodoPadre.Obra, objNodoPadre.Presupuesto, objNodoPadre.Capitulo);
                            foreach (Capitulo objSubCap in listUO)
                            {
                                if (this.TieneCosto(objNodoPadre))
                                {
                                    NodoAnalisisCostos objNodo = new NodoAnalisisCostos();
                                    objNodo = this.getCore().readAnalisisDeCostosObra(objNodoPadre, objSubCap.Codigo, string.Empty);
                                    if (this.checkSoloCaps)
                                    {
                                        if (this.TieneCosto(objNodo))
                                        {
                                            this.objListaNodos.Add(objNodo);
                                        }
                                    }
                                    else
                                    {
                                        this.objListaNodos.Add(objNodo);
                                    }
                                }
                                else
                                {
                                    NodoAnalisisCostos objNodo = new NodoAnalisisCostos();
                                    objNodo.Obra = objSubCap.Obra;
                                    objNodo.Capitulo = objSubCap.Codigo;
                                    objNodo.Descripcion = objSubCap.Descripcion;
                                    this.objListaNodos.Add(objNodo);
                                }
                            }
                            // The SIN_CAP row gets no descompuesto list, only subchapters.
                            if (!objNodoPadre.Descripcion.Equals(SIN_CAP))
                            {
                                // An extra descompuesto with CodigoUnidadObra SIN_DES and code
                                // single space is appended to the list, so one more node is read
                                // or built for that code.
                                BusinessContainer<Descompuesto> listaDescomps = this.getCore().readDescompuestosDeCapitulo(objNodoPadre.Obra, objNodoPadre.Presupuesto, objNodoPadre.Capitulo);
                                Descompuesto objDescomp = new Descompuesto();
                                objDescomp.Obra = objNodoPadre.Obra;
                                objDescomp.Capitulo = objNodoPadre.Capitulo;
                                objDescomp.Presupuesto = objNodoPadre.Presupuesto;
                                objDescomp.CodigoUnidadObra = SIN_DES;
                                objDescomp.Codigo = " ";
                                listaDescomps.Add(objDescomp);
                                foreach (Descompuesto objDesc in listaDescomps)
                                {
                                    if (this.TieneCosto(objNodoPadre))
                                    {
                                        NodoAnalisisCostos objNodo = new NodoAnalisisCostos();
                                        // The core is given CodigoUnidadObra as the descompuesto
                                        // code, so the extra entry passes the SIN_DES text.
                                        objNodo = this.getCore().readAnalisisDeCostosObra(objNodoPadre, objDesc.Capitulo, objDesc.CodigoUnidadObra);
                                        if (this.checkSoloCaps)
                                        {
                                            if (this.TieneCosto(objNodo))
                                            {
                                                this.objListaNodos.Add(objNodo);
                                            }
                                        }
                                        else
                                        {
                                            this.objListaNodos.Add(objNodo);
                                        }
                                    }
                                    else
                                    {
                                        // Without parent cost the bare node takes CodigoUnidadObra
                                        // as Descompuesto; for the extra entry that puts SIN_DES
                                        // in Descompuesto, so Grid_InitializeRow gives it the pink
                                        // tint.
                                        NodoAnalisisCostos objNodo = new NodoAnalisisCostos();
                                        objNodo.Obra = objDesc.Obra;
                                        objNodo.Capitulo = objDesc.Capitulo;
                                        objNodo.Descompuesto = objDesc.CodigoUnidadObra;
                                        objNodo.Descripcion = objDesc.Descripcion;
                                        this.objListaNodos.Add(objNodo);
                                    }
                                }
                            }
                        }
                        break;

                }
                // The grid is only (re)bound when at least one node was produced.
                if (this.objListaNodos.Count > 0)
                {
                    this.CargarGrid(this.objListaNodos);
                }
                // titulo stays empty at NIVEL_OBRA, so a top-level reload clears the title box.
                this.objZalvovexTextEditorTitulo.Text = titulo;
                anim.DetenerAnimacion();
                this.Cursor = Cursors.Default;
                this.objZalvovexLabelEstadoProceso.Visible = false;
                this.objZalvovexLabelEstadoProceso.Refresh();
            }
            catch (Exception ex)
            {
                // Stops the animation and restores cursor and status label before logging, so the
                // form is usable again after a failed calculation.
                anim.DetenerAnimacion();
                this.Cursor = Cursors.Default;
                this.objZalvovexLabelEstadoProceso.Visible = false;
                this.objZalvovexLabelEstadoProceso.Refresh();
                Log.LogException(ex);
                ZalvovexMessageBox.Show("Se produjo un error en el cálculo de costos.", "Aviso", ZalvovexMessageBox.ZalvovexButtons.Ok);
            }
        }

        /// <summary>
        /// Depth-first, each chapter followed by all its descendants: A with children A1 (child
        /// A1a) and A2 gives A, A1, A1a, A2. It makes one core call per chapter visited.
        /// </summary>
        private BusinessContainer<Capitulo> ObtenerSubCapitulos(string obra, string presu, string cap)
        {
            BusinessContainer<Capitulo> lista = new BusinessContainer<Capitulo>();
            BusinessContainer<Capitulo> listaHijos = this.getCore().readSubCapitulos(obra, presu, cap);
            foreach (Capitulo objCap in listaHijos)
            {
                lista.Add(objCap);
                BusinessContainer<Capitulo> hijos = this.ObtenerSubCapitulos(obra, presu, objCap.Codigo);
                foreach (Capitulo objSCap in hijos)
                {
                    lista.Add(objSCap);
                }
            }
            return lista;
        }


        /// <summary>
        /// Returns false only when the core finds no budget for the work; otherwise it sets
        /// Presupuesto from TPreCod, a date range and possibly CalcularCP false, and returns true.
        /// DateTime(1, 1, 1) means no date, both in fechaInicio and in the core's replies.
        /// </summary>
        private bool DefinirFechas(NodoAnalisisCostos objNodo)
        {
            DateTime fechaAux = new DateTime();
            DateTime fechaAux2 = new DateTime();

            Presupuesto objObra = this.getCore().readObraPres(objNodo.Obra);
            if (objObra != null)
            {
                string TPreCod = objObra.TPreCod;
                objNodo.Presupuesto = TPreCod;
                // With no start date chosen, FechaDesde keeps that no-date value and FechaHasta is
                // what nextMedProdu returns for fechaFin; if that too is no date, the range ends
                // today and CalcularCP is cleared.
                if (this.fechaInicio.Equals(new DateTime(1, 1, 1)))
                {
                    fechaAux = this.getCore().nextMedProdu(objNodo.Obra, TPreCod, this.fechaFin);
                    if (fechaAux.Equals(new DateTime(1, 1, 1)))
                    {
                        objNodo.FechaDesde = this.fechaInicio;
                        objNodo.FechaHasta = DateTime.Today;
                        objNodo.CalcularCP = false;
                    }
                    else
                    {
                        objNodo.FechaDesde = this.fechaInicio;
                        objNodo.FechaHasta = fechaAux;
                    }
                }
                else
                {
                    // With a start date, previousMedProdu is asked first; a no-date answer gives a
                    // range from no date to today with CalcularCP cleared, and nextMedProdu is not
                    // called.
                    fechaAux2 = this.getCore().previousMedProdu(objNodo.Obra, TPreCod, fechaInicio);
                    if (fechaAux2.Equals(new DateTime(1, 1, 1)))
                    {
                        objNodo.FechaDesde = fechaAux2;
                        objNodo.FechaHasta = DateTime.Today;
                        objNodo.CalcularCP = false;
                    }
                    else
                    {
                        fechaAux = this.getCore().nextMedProdu(objNodo.Obra, TPreCod, fechaFin);
                        // When no date follows fechaFin, the range runs from fechaAux2 to today
                        // and CalcularCP is cleared.
                        if (fechaAux.Equals(new DateTime(1, 1, 1)))
                        {
                            objNodo.FechaDesde = fechaAux2;
                            objNodo.FechaHasta = DateTime.Today;
                            objNodo.CalcularCP = false;
                        }
                        else if (fechaAux2.Equals(fechaAux))
                        {
                            objNodo.FechaDesde = new DateTime(1, 1, 1);
                            objNodo.FechaHasta = fechaAux;
                        }
                        else
                        {
                            // Normal case: from the date previousMedProdu gave for fechaInicio to
                            // the date nextMedProdu gave for fechaFin.
                            objNodo.FechaDesde = fechaAux2;
                            objNodo.FechaHasta = fechaAux;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when any of the six amounts is non-zero, compared exactly, so an amount of 0.01
        /// counts as cost; the deviation columns are not checked.
        /// </summary>
        private bool TieneCosto(NodoAnalisisCostos objNodo)
        {
            if (objNodo.CostoRealPer != 0 || objNodo.CostoRealOri != 0 || objNodo.CostoPrevistoPer != 0 || objNodo.CostoPrevistoOri != 0 || objNodo.ValorVentaOri != 0 || objNodo.ValorVentaPer != 0)
            {
                return true;
            }
            return false;
        }

        private void CargarGrid(BusinessContainer<NodoAnalisisCostos> objListaNodos)
        {

            // CoreAccess gets the field; by this point LeerNodos has already created the core
            // through getCore.
            this.objUltraGridManager.SetSource(objListaNodos);
            this.objUltraGridManager.CoreAccess = this.core;

            // IniciarApariencia must follow Start because it reaches bands and columns by index
            // and key, which exist only once the grid is bound.
            this.objUltraGridManager.Start();

            this.IniciarApariencia();
            this.objUltraGridManager.Grid.Update();
        }

        /// <summary>
        /// Colours period headers and origin headers with the same gradients as the two legend
        /// squares set in InitializeComponent; band 1 has no ValorVenta columns, so six of its
        /// headers are coloured and eight in band 0.
        /// </summary>
        private void IniciarApariencia()
        {
            Infragistics.Win.Appearance perApp = new Infragistics.Win.Appearance();
            perApp.BackColor2 = Color.FromArgb(201, 251, 83);
            perApp.BackGradientStyle = GradientStyle.ForwardDiagonal;
            Infragistics.Win.Appearance oriApp = new Infragistics.Win.Appearance();
            oriApp.BackColor2 = Color.FromArgb(67, 245, 192);
            oriApp.BackGradientStyle = GradientStyle.ForwardDiagonal;

            //PADRE
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].ColHeaderLines = 2;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["CostoPrevistoPer"].Header.Appearance = perApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["CostoRealPer"].Header.Appearance = perApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["ValorVentaPer"].Header.Appearance = perApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["DesviacionPer"].Header.Appearance = perApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["CostoPrevistoOri"].Header.Appearance = oriApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["CostoRealOri"].Header.Appearance = oriApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["ValorVentaOri"].Header.Appearance = oriApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_OBRA].Columns["DesviacionOri"].Header.Appearance = oriApp;
            //HIJO
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_CAPITULO].ColHeaderLines = 2;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_CAPITULO].Columns["CostoPrevistoPer"].Header.Appearance = perApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_CAPITULO].Columns["CostoRealPer"].Header.Appearance = perApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_CAPITULO].Columns["DesviacionPer"].Header.Appearance = perApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_CAPITULO].Columns["CostoPrevistoOri"].Header.Appearance = oriApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_CAPITULO].Columns["CostoRealOri"].Header.Appearance = oriApp;
            this.objUltraGridManager.Grid.DisplayLayout.Bands[NIVEL_CAPITULO].Columns["DesviacionOri"].Header.Appearance = oriApp;

            // At the top level each row is checked once against the core for a closed work, then
            // against CalcularCP; the second test runs last, so a closed work with CalcularCP
            // false shows the pending colour. These colours match the closed and pending legend
            // squares.
            if (iNivelActual == NIVEL_OBRA)
            {
                NodoAnalisisCostos obj;
                foreach (UltraGridRow row in this.objUltraGridManager.Grid.Rows)
                {
                    obj = (NodoAnalisisCostos)row.ListObject;
                    if (this.getCore().getObraOrathorIsCerrada(obj.Obra))
                    {
                        row.Appearance.BackColor = Color.White;
                        row.Appearance.BackColor2 = Color.FromArgb(243, 146, 73);
                        row.Appearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
                    }
                    if (!obj.CalcularCP)
                    {
                        row.Appearance.BackColor = Color.White;
                        row.Appearance.BackColor2 = Color.FromArgb(253, 242, 111);
                        row.Appearance.BackGradientStyle = GradientStyle.ForwardDiagonal;
                    }
                }
            }
            else
            {
                // Below the top level no row gets those colours, so their legend labels are
                // hidden.
                objZalvovexLabelColorObrasCerradas.Visible = false;
                objZalvovexLabelObrasCerradas.Visible =false;
                objZalvovexLabelColorPendiente.Visible = false;
                objZalvovexLabelPendienteMedicion.Visible = false;
            }
        }

        #endregion METODOS PRIVADOS

        #region METODOS AYUDA EN LINEA
        /// <summary>
        /// Appends the ScreenId's string form to the caption; at NIVEL_CAPITULO LeerNodos assigns
        /// Text outright, replacing it.
        /// </summary>
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("12", "1200255");
            this.Text = this.Text + objScreenId;
        }
        #endregion METODOS AYUDA EN LINEA

        #region Instancia al Core
        /// <summary>
        /// Creates the core on first call and returns the same instance afterwards.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (core == null)
            {
                core = CoreFactory.createCore();
            }
            return core;
        }

        /// <summary>
        /// Disposes the core only if getCore ever created it; Dispose calls it when disposing is
        /// true.
        /// </summary>
        private void releaseCore()
        {
            if (core != null)
            {
                core.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Acts on the row Grid_MouseDown stored. Period uses this form's fechaInicio and fechaFin,
        /// which only SeleccionarDatos assigns, so drill-down forms pass their default values; only
        /// MAO, MAQ and MAT open a form.
        /// </summary>
        private void objOpcionADPer_Click(object sender, EventArgs e)
        {
            NodoAnalisisCostos objNodo = (NodoAnalisisCostos)row.ParentRow.ListObject;
            NodoAnalisisCostosDetalle objDetalle = (NodoAnalisisCostosDetalle)row.ListObject;
            row.Selected = false;
            if (objDetalle.Tipo.Equals("MAO") || objDetalle.Tipo.Equals("MAQ") || objDetalle.Tipo.Equals("MAT"))
            {
                AnalisisDetalladoBoundForm objForm = new AnalisisDetalladoBoundForm(iNivelActual, objNodo, objDetalle, fechaInicio, fechaFin);
                objForm.Show();
                objForm.MdiParent = this.MdiParent;
            }
        }

        /// <summary>
        /// Same as the detailed option but for any type except GGE, opening the global form with
        /// fechaInicio and fechaFin.
        /// </summary>
        private void objOpcionAGPer_Click(object sender, EventArgs e)
        {
            NodoAnalisisCostos objNodo = (NodoAnalisisCostos)row.ParentRow.ListObject;
            NodoAnalisisCostosDetalle objDetalle = (NodoAnalisisCostosDetalle)row.ListObject;
            row.Selected = false;
            if (!objDetalle.Tipo.Equals("GGE"))
            {
                AnalisisGlobalBoundForm objForm = new AnalisisGlobalBoundForm(objNodo, objDetalle, fechaInicio, fechaFin);
                objForm.Show();
                objForm.MdiParent = this.MdiParent;
            }
        }

        /// <summary>
        /// Origin option: fechaOrigen as start and fechaFin as end, for any type except GGE.
        /// </summary>
        private void objOpcionAGOri_Click(object sender, EventArgs e)
        {
            NodoAnalisisCostos objNodo = (NodoAnalisisCostos)row.ParentRow.ListObject;
            NodoAnalisisCostosDetalle objDetalle = (NodoAnalisisCostosDetalle)row.ListObject;
            row.Selected = false;
            if (!objDetalle.Tipo.Equals("GGE"))
            {
                AnalisisGlobalBoundForm objForm = new AnalisisGlobalBoundForm(objNodo, objDetalle, fechaOrigen, fechaFin);
                objForm.Show();
                objForm.MdiParent = this.MdiParent;
            }
        }

        #region Código generado por el Diseñador
        /// <summary>
        /// Disposes designer components and then the core, both only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                releaseCore();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. buttonTool1 to 3 are placed on the toolbar and buttonTool4 to 6, with
        /// the same keys, carry the shared caption and display style; the legend squares use the
        /// gradients IniciarApariencia and Grid_InitializeRow apply.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Seleccionar Datos");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportar a Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generar Grafico");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Seleccionar Datos");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportar a Excel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Generar Grafico");
            this.objPanel = new System.Windows.Forms.Panel();
            this.objImageList = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.AnalisisCostosBoundForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.objZalvovexLabelPendienteMedicion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorPendiente = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelObrasCerradas = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorObrasCerradas = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEstadoProceso = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorTitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGridCostos = new WelriTor.ZalvovexWinGrid();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objContextMenuAnalisis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analisisDetalladoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objOpcionADPer = new System.Windows.Forms.ToolStripMenuItem();
            this.objOpcionADOri = new System.Windows.Forms.ToolStripMenuItem();
            this.analisisGlobalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objOpcionAGPer = new System.Windows.Forms.ToolStripMenuItem();
            this.objOpcionAGOri = new System.Windows.Forms.ToolStripMenuItem();
            this.AnalisisCostosBoundForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostos)).BeginInit();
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
            this.AnalisisCostosBoundForm_Fill_Panel.AutoScroll = true;
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelPendienteMedicion);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelColorPendiente);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelObrasCerradas);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelColorObrasCerradas);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelOrigen);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelPeriodo);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelColorOrigen);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelColorPeriodo);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexLabelEstadoProceso);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexTextEditorTitulo);
            this.AnalisisCostosBoundForm_Fill_Panel.Controls.Add(this.objZalvovexWinGridCostos);
            this.AnalisisCostosBoundForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AnalisisCostosBoundForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnalisisCostosBoundForm_Fill_Panel.Location = new System.Drawing.Point(0, 27);
            this.AnalisisCostosBoundForm_Fill_Panel.Name = "AnalisisCostosBoundForm_Fill_Panel";
            this.AnalisisCostosBoundForm_Fill_Panel.Size = new System.Drawing.Size(1138, 407);
            this.AnalisisCostosBoundForm_Fill_Panel.TabIndex = 0;
            // 
            // objZalvovexLabelPendienteMedicion
            // 
            this.objZalvovexLabelPendienteMedicion.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.objZalvovexLabelPendienteMedicion.Appearance = appearance1;
            this.objZalvovexLabelPendienteMedicion.Clave = false;
            this.objZalvovexLabelPendienteMedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPendienteMedicion.Location = new System.Drawing.Point(601, 379);
            this.objZalvovexLabelPendienteMedicion.ModificableDiseño = true;
            this.objZalvovexLabelPendienteMedicion.ModificableHabilitado = true;
            this.objZalvovexLabelPendienteMedicion.ModificableVisible = true;
            this.objZalvovexLabelPendienteMedicion.Name = "objZalvovexLabelPendienteMedicion";
            this.objZalvovexLabelPendienteMedicion.ZalvovexVisible = true;
            this.objZalvovexLabelPendienteMedicion.Size = new System.Drawing.Size(232, 16);
            this.objZalvovexLabelPendienteMedicion.SoloLectura = false;
            this.objZalvovexLabelPendienteMedicion.TabIndex = 50;
            this.objZalvovexLabelPendienteMedicion.Text = "Obras pendientes de medicion de produccion";
            this.objZalvovexLabelPendienteMedicion.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorPendiente
            // 
            this.objZalvovexLabelColorPendiente.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(253, 242, 111);
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexLabelColorPendiente.Appearance = appearance2;
            this.objZalvovexLabelColorPendiente.Clave = false;
            this.objZalvovexLabelColorPendiente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorPendiente.Location = new System.Drawing.Point(577, 379);
            this.objZalvovexLabelColorPendiente.ModificableDiseño = true;
            this.objZalvovexLabelColorPendiente.ModificableHabilitado = true;
            this.objZalvovexLabelColorPendiente.ModificableVisible = true;
            this.objZalvovexLabelColorPendiente.Name = "objZalvovexLabelColorPendiente";
            this.objZalvovexLabelColorPendiente.ZalvovexVisible = true;
            this.objZalvovexLabelColorPendiente.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorPendiente.SoloLectura = false;
            this.objZalvovexLabelColorPendiente.TabIndex = 49;
            this.objZalvovexLabelColorPendiente.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelObrasCerradas
            // 
            this.objZalvovexLabelObrasCerradas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.objZalvovexLabelObrasCerradas.Appearance = appearance3;
            this.objZalvovexLabelObrasCerradas.Clave = false;
            this.objZalvovexLabelObrasCerradas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObrasCerradas.Location = new System.Drawing.Point(489, 379);
            this.objZalvovexLabelObrasCerradas.ModificableDiseño = true;
            this.objZalvovexLabelObrasCerradas.ModificableHabilitado = true;
            this.objZalvovexLabelObrasCerradas.ModificableVisible = true;
            this.objZalvovexLabelObrasCerradas.Name = "objZalvovexLabelObrasCerradas";
            this.objZalvovexLabelObrasCerradas.ZalvovexVisible = true;
            this.objZalvovexLabelObrasCerradas.Size = new System.Drawing.Size(88, 16);
            this.objZalvovexLabelObrasCerradas.SoloLectura = false;
            this.objZalvovexLabelObrasCerradas.TabIndex = 48;
            this.objZalvovexLabelObrasCerradas.Text = "Obras Cerradas";
            this.objZalvovexLabelObrasCerradas.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorObrasCerradas
            // 
            this.objZalvovexLabelColorObrasCerradas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(243, 146, 73);
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexLabelColorObrasCerradas.Appearance = appearance4;
            this.objZalvovexLabelColorObrasCerradas.Clave = false;
            this.objZalvovexLabelColorObrasCerradas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorObrasCerradas.Location = new System.Drawing.Point(465, 379);
            this.objZalvovexLabelColorObrasCerradas.ModificableDiseño = true;
            this.objZalvovexLabelColorObrasCerradas.ModificableHabilitado = true;
            this.objZalvovexLabelColorObrasCerradas.ModificableVisible = true;
            this.objZalvovexLabelColorObrasCerradas.Name = "objZalvovexLabelColorObrasCerradas";
            this.objZalvovexLabelColorObrasCerradas.ZalvovexVisible = true;
            this.objZalvovexLabelColorObrasCerradas.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorObrasCerradas.SoloLectura = false;
            this.objZalvovexLabelColorObrasCerradas.TabIndex = 47;
            this.objZalvovexLabelColorObrasCerradas.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelOrigen
            // 
            this.objZalvovexLabelOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance5.TextHAlignAsString = "Left";
            this.objZalvovexLabelOrigen.Appearance = appearance5;
            this.objZalvovexLabelOrigen.Clave = false;
            this.objZalvovexLabelOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelOrigen.Location = new System.Drawing.Point(329, 379);
            this.objZalvovexLabelOrigen.ModificableDiseño = true;
            this.objZalvovexLabelOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelOrigen.ModificableVisible = true;
            this.objZalvovexLabelOrigen.Name = "objZalvovexLabelOrigen";
            this.objZalvovexLabelOrigen.ZalvovexVisible = true;
            this.objZalvovexLabelOrigen.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelOrigen.SoloLectura = false;
            this.objZalvovexLabelOrigen.TabIndex = 46;
            this.objZalvovexLabelOrigen.Text = "Origen";
            this.objZalvovexLabelOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance6.TextHAlignAsString = "Left";
            this.objZalvovexLabelPeriodo.Appearance = appearance6;
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(257, 379);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 45;
            this.objZalvovexLabelPeriodo.Text = "Periodo";
            this.objZalvovexLabelPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorOrigen
            // 
            this.objZalvovexLabelColorOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(67, 245, 192);
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexLabelColorOrigen.Appearance = appearance7;
            this.objZalvovexLabelColorOrigen.Clave = false;
            this.objZalvovexLabelColorOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorOrigen.Location = new System.Drawing.Point(305, 379);
            this.objZalvovexLabelColorOrigen.ModificableDiseño = true;
            this.objZalvovexLabelColorOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelColorOrigen.ModificableVisible = true;
            this.objZalvovexLabelColorOrigen.Name = "objZalvovexLabelColorOrigen";
            this.objZalvovexLabelColorOrigen.ZalvovexVisible = true;
            this.objZalvovexLabelColorOrigen.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorOrigen.SoloLectura = false;
            this.objZalvovexLabelColorOrigen.TabIndex = 43;
            this.objZalvovexLabelColorOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorPeriodo
            // 
            this.objZalvovexLabelColorPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(201, 251, 83);
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexLabelColorPeriodo.Appearance = appearance8;
            this.objZalvovexLabelColorPeriodo.Clave = false;
            this.objZalvovexLabelColorPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorPeriodo.Location = new System.Drawing.Point(233, 379);
            this.objZalvovexLabelColorPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelColorPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelColorPeriodo.ModificableVisible = true;
            this.objZalvovexLabelColorPeriodo.Name = "objZalvovexLabelColorPeriodo";
            this.objZalvovexLabelColorPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelColorPeriodo.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorPeriodo.SoloLectura = false;
            this.objZalvovexLabelColorPeriodo.TabIndex = 42;
            this.objZalvovexLabelColorPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelEstadoProceso
            // 
            this.objZalvovexLabelEstadoProceso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.Appearance = appearance9;
            this.objZalvovexLabelEstadoProceso.Clave = false;
            this.objZalvovexLabelEstadoProceso.ColorDeFondo = System.Drawing.Color.Empty;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance10;
            this.objZalvovexLabelEstadoProceso.Location = new System.Drawing.Point(27, 379);
            this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
            this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
            this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
            this.objZalvovexLabelEstadoProceso.ZalvovexVisible = true;
            this.objZalvovexLabelEstadoProceso.Size = new System.Drawing.Size(136, 16);
            this.objZalvovexLabelEstadoProceso.SoloLectura = false;
            this.objZalvovexLabelEstadoProceso.TabIndex = 41;
            this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
            this.objZalvovexLabelEstadoProceso.Visible = false;
            // 
            // objZalvovexTextEditorTitulo
            // 
            this.objZalvovexTextEditorTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.objZalvovexTextEditorTitulo.Appearance = appearance11;
            this.objZalvovexTextEditorTitulo.BackColor = System.Drawing.Color.Transparent;
            this.objZalvovexTextEditorTitulo.Clave = false;
            this.objZalvovexTextEditorTitulo.ColorDeFondo = System.Drawing.Color.Transparent;
            this.objZalvovexTextEditorTitulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTitulo.Enabled = false;
            this.objZalvovexTextEditorTitulo.Location = new System.Drawing.Point(12, 13);
            this.objZalvovexTextEditorTitulo.MaxLength = 30;
            this.objZalvovexTextEditorTitulo.MinimumSize = new System.Drawing.Size(319, 21);
            this.objZalvovexTextEditorTitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorTitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTitulo.ModificableVisible = false;
            this.objZalvovexTextEditorTitulo.Name = "objZalvovexTextEditorTitulo";
            this.objZalvovexTextEditorTitulo.ReadOnly = true;
            this.objZalvovexTextEditorTitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTitulo.Size = new System.Drawing.Size(1114, 21);
            this.objZalvovexTextEditorTitulo.SoloLectura = true;
            this.objZalvovexTextEditorTitulo.TabIndex = 23;
            // 
            // objZalvovexWinGridCostos
            // 
            this.objZalvovexWinGridCostos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCostos.Clave = false;
            this.objZalvovexWinGridCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCostos.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridCostos.EventCounter = 0;
            this.objZalvovexWinGridCostos.Location = new System.Drawing.Point(12, 40);
            this.objZalvovexWinGridCostos.ModificableDiseño = true;
            this.objZalvovexWinGridCostos.ModificableHabilitado = true;
            this.objZalvovexWinGridCostos.ModificableVisible = false;
            this.objZalvovexWinGridCostos.Name = "objZalvovexWinGridCostos";
            this.objZalvovexWinGridCostos.ZalvovexVisible = true;
            this.objZalvovexWinGridCostos.Size = new System.Drawing.Size(1114, 331);
            this.objZalvovexWinGridCostos.SoloLectura = false;
            this.objZalvovexWinGridCostos.TabIndex = 1;
            this.objZalvovexWinGridCostos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Left
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Left";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 407);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Text = "UltraToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool4.SharedProps.Caption = "Seleccionar Datos";
            buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool5.SharedProps.Caption = "Exportar a Excel";
            buttonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool6.SharedProps.Caption = "Generar Gráfico";
            buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Right
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1138, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Right";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 407);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Top
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Top";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1138, 27);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom
            // 
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 434);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Name = "_AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom";
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1138, 0);
            this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // objContextMenuAnalisis
            // 
            this.objContextMenuAnalisis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.analisisDetalladoToolStripMenuItem,
            this.analisisGlobalToolStripMenuItem});
            this.objContextMenuAnalisis.Name = "objContextMenuAnalisis";
            this.objContextMenuAnalisis.ShowImageMargin = false;
            this.objContextMenuAnalisis.Size = new System.Drawing.Size(133, 48);
            // 
            // analisisDetalladoToolStripMenuItem
            // 
            this.analisisDetalladoToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.analisisDetalladoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.objOpcionADPer,
            this.objOpcionADOri});
            this.analisisDetalladoToolStripMenuItem.Name = "analisisDetalladoToolStripMenuItem";
            this.analisisDetalladoToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.analisisDetalladoToolStripMenuItem.Text = "Análisis Detallado";
            // 
            // objOpcionADPer
            // 
            this.objOpcionADPer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.objOpcionADPer.Name = "objOpcionADPer";
            this.objOpcionADPer.Size = new System.Drawing.Size(110, 22);
            this.objOpcionADPer.Text = "Período";
            this.objOpcionADPer.Click += new System.EventHandler(this.objOpcionADPer_Click);
            // 
            // objOpcionADOri
            // 
            this.objOpcionADOri.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.objOpcionADOri.Name = "objOpcionADOri";
            this.objOpcionADOri.Size = new System.Drawing.Size(110, 22);
            this.objOpcionADOri.Text = "Origen";
            // 
            // analisisGlobalToolStripMenuItem
            // 
            this.analisisGlobalToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.analisisGlobalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.objOpcionAGPer,
            this.objOpcionAGOri});
            this.analisisGlobalToolStripMenuItem.Name = "analisisGlobalToolStripMenuItem";
            this.analisisGlobalToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.analisisGlobalToolStripMenuItem.Text = "Análisis Global";
            // 
            // objOpcionAGPer
            // 
            this.objOpcionAGPer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.objOpcionAGPer.Name = "objOpcionAGPer";
            this.objOpcionAGPer.Size = new System.Drawing.Size(110, 22);
            this.objOpcionAGPer.Text = "Período";
            this.objOpcionAGPer.Click += new System.EventHandler(this.objOpcionAGPer_Click);
            // 
            // objOpcionAGOri
            // 
            this.objOpcionAGOri.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.objOpcionAGOri.Name = "objOpcionAGOri";
            this.objOpcionAGOri.Size = new System.Drawing.Size(110, 22);
            this.objOpcionAGOri.Text = "Origen";
            this.objOpcionAGOri.Click += new System.EventHandler(this.objOpcionAGOri_Click);
            // 
            // AnalisisCostosBoundForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1138, 434);
            this.Controls.Add(this.AnalisisCostosBoundForm_Fill_Panel);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._AnalisisCostosBoundForm_Toolbars_Dock_Area_Bottom);
            this.Name = "AnalisisCostosBoundForm";
            this.Text = "Análisis de Costos - Obra";
            this.Load += new System.EventHandler(this.AnalisisCostosBoundForm_Load);
            this.AnalisisCostosBoundForm_Fill_Panel.ResumeLayout(false);
            this.AnalisisCostosBoundForm_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.objContextMenuAnalisis.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
