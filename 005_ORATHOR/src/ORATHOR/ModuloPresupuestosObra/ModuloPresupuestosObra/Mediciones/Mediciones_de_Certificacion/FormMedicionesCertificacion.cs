/*
 * A Windows Forms screen that edits certification measurements for a work budget, organised as a
 * tree of chapter and unit nodes shown in the grid of an embedded budget user control. The
 * constructor builds the designer controls, appends the screen identifier to the title, loads the
 * node icons, localises the controls and wires the grid, toolbar and print events before
 * collapsing the secondary area. One of two column-layout methods then rebuilds the main grid,
 * with or without the production, pending-execution and pending-certification columns. Both
 * layouts read the digit-count fields when they run. GetImagenNodo and GetTextoNodo turn a node's
 * budget type into an icon and a caption, and EdicionComandosToolBar repurposes the shared toolbar
 * for this screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using VelvoRia.Core;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion
{
	public partial class FormMedicionesCertificacion : FormKey, IScreenId
	{
        #region Constantes

        /// <summary>
        /// Maximum digit count kept as a form constant; nothing in the methods shown here reads it.
        /// </summary>
        private const int MAX_DIGITS = 6;
        /// <summary>
        /// Column keys for the main grid, used by both column-layout methods, so the key registered
        /// with the grid manager changes if one of these strings changes.
        /// </summary>
        private const string COL_IMAGEN = "Imagen";
        private const string COL_CODIGO = "Codigo";
        private const string COL_CODIGO_CONTRATO = "Contrato";
        private const string COL_DESCRIPCION = "Descripcion";
        private const string COL_UNIDAD_MEDIDA = "UnidadMedida";
        private const string COL_MEDIDAS_PORCENTAJE = "MedidasPorcentaje";
        private const string COL_MEDIDAS_CERTIFICADAS = "MedidasCertificadas";
        private const string COL_MEDIDAS_CERTIFICADAS_ANTERIOR = "MedidasCertificadasAnterior";
        private const string COL_MEDIDAS_PROYECTADAS = "MedidasProyectadas";
        private const string COL_MEDIDAS_PRODUCIDAS = "MedidasProducidas";
        private const string COL_MEDIDAS_POR_EJECUTAR = "MedidasPorEjecutar";
        private const string COL_LINEA_NUMERO = "NumeroLinea";
        private const string COL_MEDIDAS_POR_CERTIFICAR = "MedidasPorCertificar";

        /// <summary>
        /// Key of the accumulated total column, which is the last column in both layouts and the
        /// only one set to allow row summaries.
        /// </summary>
        private const string COL_TOTAL_A_ORIGEN = "TotalAOrigen";

        /// <summary>
        /// Captions for the actions that open the certification, production and project measurement
        /// line views.
        /// </summary>
        private const string STR_VER_LINEAS_MED_CERTIFICACION = "Ver Lineas de Medición de Certificación";
        private const string STR_VER_LINEAS_MED_PRODUCCION = "Ver Lineas de Medición de Producción";
        private const string STR_VER_LINEAS_MED_PROYECTO = "Ver Lineas de Medición de Proyecto";
        #endregion
        #region Atributos

        /// <summary>
        /// Starts null and is created on first use by getCore, so every caller shares one core
        /// instance.
        /// </summary>
        private ICore core = null;

        private Zalvovex.Interfaces.Animacion objAnimacion;
        private ZalvovexUltraGridManager objGridMgr;
        private System.Windows.Forms.ContextMenuStrip objContextMenu = new System.Windows.Forms.ContextMenuStrip();
        /// <summary>
        /// Keys of the work and budget currently loaded; both start empty.
        /// </summary>
        private string sCodigoObra = string.Empty;
        private string sCodigoPresupuesto = string.Empty;
        /// <summary>
        /// Starts at DateTime.MinValue until a date is assigned.
        /// </summary>
        private DateTime fecha = DateTime.MinValue;
        private int iCodigoCertificacion;

        /// <summary>
        /// Node references and the node container for the certification tree loaded in the main
        /// grid.
        /// </summary>
        private VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objPadreActual;
        private VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objUlitmaUnidadObra;
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> objListaNodos;
        /// <summary>
        /// Holds a cell value between grid edit events.
        /// </summary>
        private object oCellOldValue;
        /// <summary>
        /// Nodes stored under a string key; the dictionary is created with the form and starts
        /// empty.
        /// </summary>
        private Dictionary<string, VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion> objHistorialNodos =
            new Dictionary<string, VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion>();
        /// <summary>
        /// Digit counts, all defaulting to 2. iDigitosCantidad sets the precision of every
        /// measurement column and iDigitosCalculoVenta sets the precision of the accumulated total,
        /// but only when a column-layout method runs, so a later change needs the grid to be
        /// rebuilt.
        /// </summary>
        private int iDigitosCalculoCosto = 2;
        private int iDigitosCalculoVenta = 2;
        private int iDigitosCantidad = 2;
        private int iDigitosPCosto = 2;
        private int iDigitosPVenta = 2;

        /// <summary>
        /// Column keys for the certification measurement lines grid; the production line keys
        /// further down use the same strings.
        /// </summary>
        private const string COL_LIN_CERTI_DESCRIPCION = "Descripcion";
        private const string COL_LIN_CERTI_UNIDADES = "Unidades";
        private const string COL_LIN_CERTI_ALTURA = "Altura";
        private const string COL_LIN_CERTI_LATITUD = "Latitud";
        private const string COL_LIN_CERTI_LONGITUD = "Longitud";
        private const string COL_LIN_CERTI_CANTIDAD = "Cantidad";
        private const string COL_LIN_CERTI_SUBTOTAL = "SubTotal";
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool presupuestosIguales = true;

        /// <summary>
        /// Keys of the print tools.
        /// </summary>
        private const string TOOL_IMPR_HOJAFINAL = "Hoja_final";
        private const string TOOL_IMPR_INF_1 = "Inf_basica";
        private const string TOOL_IMPR_INF_2 = "Inf_desclarga";
        private const string TOOL_IMPR_INF_3 = "Inf_linmedicion";
        private const string TOOL_IMPR_INF_4 = "Inf_completa";

        
        /// <summary>
        /// User messages for when no budget has been chosen or no template exists for the selected
        /// invoice type.
        /// </summary>
        private const string SELECCIONE_PRES = "Debe seleccionar un presupuesto primero.";
        private const string PLANTILLA_NO_EXISTE = "No existe plantilla para el tipo de la factura seleccionada.";

        /// <summary>
        /// Shows or hides the certification lines view by collapsing Panel1 of the first secondary
        /// splitter.
        /// </summary>
        private bool PanelLineasCertificacionColapsado
        {
            get { return objsplitContainerSecundario.Panel1Collapsed; }
            set { objsplitContainerSecundario.Panel1Collapsed = value; }
        }
        //Para la vista de las lineas de Medicion de Certificación
        private bool bEditar = true;
        /// <summary>
        /// State for the certification lines view: its context menu, line container, selected line,
        /// removed index, precision, current certification measurement and a list of source lines.
        /// </summary>
        private ContextMenuStrip objContextMenuCerti = new ContextMenuStrip();
        private BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> objLineaContainer;
        private VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion objLineaSelec;
        private int indexEliminado;
        private int iPrecision;
        private VelvoRia.Core.PresupuestosObra.Mediciones.MedicionCertificacion objMedCerti;
        private List<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion> nodosOrigen =
            new List<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionCertificacion>();
        private ZalvovexUltraGridManager objUltraGridManagerMedCertificadas;

        /// <summary>
        /// Context menu captions and the key under which copied lines are placed on the clipboard;
        /// the shortcut hints are part of the caption text.
        /// </summary>
        private const string STR_COPIAR = "Copiar";
        private const string STR_PEGAR = "Pegar";
        private const string STR_KEY_CLIPBOARD = "List<LineaMedicionCertificacion>";
        private const string STR_NUEVA_LINEA = "Nueva Línea [F4]";
        private const string STR_SUBTOTAL_PARCIAL = "Nuevo SubTotal Parcial[Shift-F5]";
        private const string STR_SUBTOTAL_ACUMULADO = "Nuevo SubTotal Acumulado[Shift-F6]";
        private const string STR_SUBIR = "Subir Línea[Shift-F7]";
        private const string STR_BAJAR = "Bajar Línea[Shift-F8]";

        //Para la vista de las lineas de Medicion de Producción
        private bool PanelLineasProduccionColapsado
        {
            // Collapses or restores Panel1 of objsplitContainerSecundario2.
            get { return objsplitContainerSecundario2.Panel1Collapsed; }
            set { objsplitContainerSecundario2.Panel1Collapsed = value; }
        }

        /// <summary>
        /// Context menu, column keys, grid manager and containers for the production measurement
        /// lines view and its units.
        /// </summary>
        private ContextMenuStrip objContextMenuProd = new ContextMenuStrip();
        private const string COL_LIN_PROD_DESCRIPCION = "Descripcion";
        private const string COL_LIN_PROD_UNIDADES = "Unidades";
        private const string COL_LIN_PROD_ALTURA = "Altura";
        private const string COL_LIN_PROD_LATITUD = "Latitud";
        private const string COL_LIN_PROD_LONGITUD = "Longitud";
        private const string COL_LIN_PROD_CANTIDAD = "Cantidad";
        private const string COL_LIN_PROD_SUBTOTAL = "SubTotal";
        private ZalvovexUltraGridManager objUltraGridManagerMedProducidas;
        private VelvoRia.Core.PresupuestosObra.Mediciones.MedicionProduccion objMedProdu;
        private BusinessContainer<VelvoRia.Core.PresupuestosObra.Mediciones.LineaMedicionProduccion> objLineaProduccionContainer;
        private BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Unidad> objUnidadContainer;

        //Para la vista de las lineas de Medicion de Proyectada
        private bool PanelLineasProyectoColapsado
        {
            // Collapses or restores Panel2 of the splitter that also holds the production view.
            get { return objsplitContainerSecundario2.Panel2Collapsed; }
            set { objsplitContainerSecundario2.Panel2Collapsed = value; }
        }

        private ContextMenuStrip objContextMenuProy = new ContextMenuStrip();
        /// <summary>
        /// Key of the description column in the project measurements grid.
        /// </summary>
        private const string COL_DESCRIPCION_PROY = "MedDes";
        private ZalvovexUltraGridManager objUltraGridManagerMedProyectadas;

        #endregion

        #region Controles

        /// <summary>
        /// Designer-created controls. InitializeComponent must run before any method that touches
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList objImageList;
        private System.Windows.Forms.SplitContainer objsplitContainerPrincipal;
        private VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlPresupuesto objUserControl;
        private System.Windows.Forms.SplitContainer objsplitContainerSecundario;
        private WelriTor.ZalvovexWinGrid objshmGridLineasCertificadas;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objshmButtonCerrarCerti;
        private WelriTor.ZalvovexLabel objshmTituloMedCert;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotal;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTotalCertificado;
        private WelriTor.ZalvovexLabel objZalvovexLabelCantidad;
        private System.Windows.Forms.SplitContainer objsplitContainerSecundario2;
        private WelriTor.ZalvovexWinGrid objshmGridLineasDescompUnid;
        private WelriTor.ZalvovexButton objshmButtonCerrarProdu;
        private WelriTor.ZalvovexLabel objshmTituloMedProd;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTotalProducido;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexWinGrid objshmGridLineasProyectadas;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexMaskedEdit objshmTotalProyectado;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel objshmTituloMedProy;
        private WelriTor.ZalvovexButton objshmButtonCerrarProy;

        #endregion

        #region Propiedades

        /// <summary>
        /// Creates the core through CoreFactory the first time it is called and returns the same
        /// instance afterwards.
        /// </summary>
        private VelvoRia.Core.ICore getCore()
        {
            if (core == null)
            {
                core = VelvoRia.Core.CoreFactory.createCore();
            }
            return core;
        }

        #endregion

        #region Construtor
        /// <summary>
        /// InitializeComponent has to run first because InicializarForm uses objImageList and
        /// objUserControl. setScreenId then appends to the title the designer set.
        /// </summary>
        public FormMedicionesCertificacion()
        {
            InitializeComponent();
            setScreenId();
            InicializarForm();
            // The right-hand area of the main splitter starts hidden, so only the budget user
            // control is visible when the form opens.
            objsplitContainerPrincipal.Panel2Collapsed = true;
        }


        #endregion

        #region Metodos Privados

        /// <summary>
        /// Loads the icons used by GetImagenNodo, localises the controls and then wires the events.
        /// </summary>
        private void InicializarForm()
        {
            // The order of these seven additions fixes the indexes. GetImagenNodo uses index 0
            // (chapter), 1 (decomposed) and 6 (sub-decomposed), so inserting an image before them
            // shifts those icons.
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenCapitulo());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenDescompuesto());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMao());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMaq());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioMateriales());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenUnitarioGastos());
            objImageList.Images.Add(IxraRex.Imagenes.GetImagenSubDescompuesto());
            objImageList.ImageSize = new System.Drawing.Size(16, 16);

            // Localises every control of the form for the user's language, using the same screen
            // identifier that setScreenId passes to ScreenId.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200263",
                VelvoRia.LogicaNegocio.DatosUser.Idioma);
            InicializarEventos();
        }

        private void InicializarEventos()
        {
            // The grid manager is created here around the user control's grid. Both column-layout
            // methods use objGridMgr, so they can only run after this method.
            objGridMgr = new ZalvovexUltraGridManager(objUserControl.Grid);
            objUserControl.Grid.DoubleClickRow += new DoubleClickRowEventHandler(Grid_DoubleClickRow);
            objUserControl.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);
            objUserControl.Grid.BeforeExitEditMode += new BeforeExitEditModeEventHandler(Grid_BeforeExitEditMode);
            objUserControl.Grid.AfterEnterEditMode += new EventHandler(Grid_AfterEnterEditMode);
            objUserControl.Grid.AfterExitEditMode += new EventHandler(Grid_AfterExitEditMode);
            objUserControl.ToolBarsNiveles.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ToolBarsNiveles_ToolClick);
            objUserControl.ToolBarComandos.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ToolBarComandos_ToolClick);
            objGridMgr.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objGridMgr_ManagedClickCellButton);
            objUserControl.Grid.MouseUp += new MouseEventHandler(Grid_MouseUp);
            objUserControl.Grid.AfterRowActivate += new EventHandler(Grid_AfterRowActivate);
            // Sets the print control's template type to "MC" and subscribes to its Confirm event.
            objUserControl.ControlImpresion.TipoPlantilla = "MC";
            objUserControl.ControlImpresion.Confirm += new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlImprimir.ConfirmEventHandler(ControlImpresion_Confirm);
            // Gives the grid manager access to the shared core; getCore creates that core here if
            // it does not exist yet.
            objGridMgr.CoreAccess = getCore();
        }

        /// <summary>
        /// Clears the main grid's columns and registers 13 columns on the NodoMedicionCertificacion
        /// band, including production, pending execution and pending certification. One
        /// StructColumnInfo value is reused for every column, so each setting carries over to later
        /// columns until it is reassigned. The editable columns are the percentage, certified,
        /// previously certified and produced measurements.
        /// </summary>
        private void InicializarColumnasGridConMedProducidas()
        {
            objGridMgr.ClearColumns();

            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            objColumnInfo.BandName = "NodoMedicionCertificacion";
            objColumnInfo.ColumnName = COL_IMAGEN;
            objColumnInfo.ColumnCaption = string.Empty;
            // The image column is flagged as external and as an image. Both flags are reset right
            // after it so the following columns do not inherit them.
            objColumnInfo.ExternalColumn = true;
            objColumnInfo.Image = true;
            objColumnInfo.Fixed = true;
            objColumnInfo.Width = 30;
            // AllowFiltering is never reassigned, so every column in this layout allows filtering.
            objColumnInfo.AllowFiltering = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ExternalColumn = false;
            objColumnInfo.Image = false;

            objColumnInfo.ColumnName = COL_CODIGO;
            objColumnInfo.ColumnCaption = "Código";
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 80;
            // Code and contract number are both marked as key columns and stay fixed with the
            // image column, because Fixed is not cleared until the description column.
            objColumnInfo.IsKeyColumn = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.RaiseManagedClickCellButton = false;
            objColumnInfo.ColumnName = COL_CODIGO_CONTRATO;
            objColumnInfo.ColumnCaption = "Código\nContrato";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = false;
            objColumnInfo.Width = 70;
            // Summaries are turned off here and stay off for every following column until the
            // accumulated total turns them back on.
            objColumnInfo.AllowSummary = AllowRowSummaries.False;
            objColumnInfo.IsKeyColumn = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.EditButton = false;
            objColumnInfo.Decimal = false;
            objColumnInfo.RaiseManagedClickCellButton = false;
            objColumnInfo.Fixed = false;
            objColumnInfo.IsKeyColumn = false;
            objColumnInfo.ColumnName = COL_DESCRIPCION;
            // RaiseManagedClickCellButton ends up true for the description and for every later
            // column, so clicks on their cell buttons reach objGridMgr_ManagedClickCellButton.
            objColumnInfo.RaiseManagedClickCellButton = true;
            objColumnInfo.ColumnCaption = "Descripción";
            objColumnInfo.Width = 160;
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.ReadOnly = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_UNIDAD_MEDIDA;
            objColumnInfo.ColumnCaption = "U.M.";
            objColumnInfo.Width = 45;
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.ReadOnly = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_PORCENTAJE;
            objColumnInfo.ColumnCaption = "%";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 50;
            // The percentage uses a fixed precision of 2 regardless of the digit settings. The
            // columns after it replace this with iDigitosCantidad.
            objColumnInfo.Precision = 2;

            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_CERTIFICADAS;
            objColumnInfo.ColumnCaption = "Medición\nCertificación";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 85;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_CERTIFICADAS_ANTERIOR;
            objColumnInfo.ColumnCaption = "Medición\nCertif. Ant.";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 105;
            objColumnInfo.Precision = iDigitosCantidad;

            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_PROYECTADAS;
            objColumnInfo.ColumnCaption = "Medición\nProyecto";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 85;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_PRODUCIDAS;
            objColumnInfo.ColumnCaption = "Medición\nProducción";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 85;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_POR_EJECUTAR;
            objColumnInfo.ColumnCaption = "Medición\nPend. Ejecutar";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 85;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_POR_CERTIFICAR;
            objColumnInfo.ColumnCaption = "Medición\nPend. Cert.";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 85;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_TOTAL_A_ORIGEN;
            objColumnInfo.ColumnCaption = "Total\na Origen";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.AllowSummary = AllowRowSummaries.True;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 90;
            // The total uses the sales calculation digits instead of the quantity digits.
            objColumnInfo.Precision = iDigitosCalculoVenta;

            objGridMgr.AddVisibleColumn(objColumnInfo);

            // The manager options are set after the columns and are the same in both layouts.
            objGridMgr.Autosave = false;
            objGridMgr.AvoidEditingKeys = true;
            objGridMgr.UseFixedAddRowFeature = false;
        }

        /// <summary>
        /// Same layout as InicializarColumnasGridConMedProducidas without the produced,
        /// pending-execution and pending-certification columns, leaving 10 columns. The carry-over
        /// of settings between columns works the same way, so a change to one layout usually needs
        /// to be repeated in the other.
        /// </summary>
        private void InicializarColumnasGridSinMedProducidas()
        {
            objGridMgr.ClearColumns();

            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo objColumnInfo = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();
            objColumnInfo.BandName = "NodoMedicionCertificacion";
            objColumnInfo.ColumnName = COL_IMAGEN;
            objColumnInfo.ColumnCaption = string.Empty;
            objColumnInfo.ExternalColumn = true;
            objColumnInfo.Image = true;
            objColumnInfo.Fixed = true;
            objColumnInfo.Width = 30;
            objColumnInfo.AllowFiltering = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ExternalColumn = false;
            objColumnInfo.Image = false;

            objColumnInfo.ColumnName = COL_CODIGO;
            objColumnInfo.ColumnCaption = "Código";
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 80;
            objColumnInfo.IsKeyColumn = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.RaiseManagedClickCellButton = false;
            objColumnInfo.ColumnName = COL_CODIGO_CONTRATO;
            objColumnInfo.ColumnCaption = "Código\nContrato";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = false;
            objColumnInfo.Width = 70;
            objColumnInfo.AllowSummary = AllowRowSummaries.False;
            objColumnInfo.IsKeyColumn = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.EditButton = false;
            objColumnInfo.Decimal = false;
            objColumnInfo.RaiseManagedClickCellButton = false;
            objColumnInfo.Fixed = false;
            objColumnInfo.IsKeyColumn = false;
            objColumnInfo.ColumnName = COL_DESCRIPCION;
            objColumnInfo.RaiseManagedClickCellButton = true;
            objColumnInfo.ColumnCaption = "Descripción";
            objColumnInfo.Width = 160;
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.ReadOnly = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_UNIDAD_MEDIDA;
            objColumnInfo.ColumnCaption = "U.M.";
            objColumnInfo.Width = 45;
            objColumnInfo.ColHAlignment = ColHAlignment.Left;
            objColumnInfo.ReadOnly = true;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_PORCENTAJE;
            objColumnInfo.ColumnCaption = "%";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 50;
            objColumnInfo.Precision = 2;

            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_CERTIFICADAS;
            objColumnInfo.ColumnCaption = "Medición\nCertificación";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 85;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_CERTIFICADAS_ANTERIOR;
            objColumnInfo.ColumnCaption = "Medición\nCertif. Ant.";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 105;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_MEDIDAS_PROYECTADAS;
            objColumnInfo.ColumnCaption = "Medición\nProyecto";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 85;
            objColumnInfo.Precision = iDigitosCantidad;
            objGridMgr.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = COL_TOTAL_A_ORIGEN;
            objColumnInfo.ColumnCaption = "Total\na Origen";
            objColumnInfo.ColHAlignment = ColHAlignment.Right;
            objColumnInfo.AllowSummary = AllowRowSummaries.True;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Decimal = true;
            objColumnInfo.Width = 90;
            objColumnInfo.Precision = iDigitosCalculoVenta;

            objGridMgr.AddVisibleColumn(objColumnInfo);

            objGridMgr.Autosave = false;
            objGridMgr.AvoidEditingKeys = true;
            objGridMgr.UseFixedAddRowFeature = false;
        }
       
        /// <summary>
        /// Adapts the shared budget toolbar to this screen: shows or hides tools, renames some and
        /// disables the ones that need loaded data. Several tools keep their keys under new
        /// captions: RECALCULAR_TOT becomes "Eliminar Medición", NuevaLinea becomes "Generar
        /// Certificación" and GenerarCertificacion becomes "Facturar". Code that handles ToolClick
        /// must therefore match on keys, not captions.
        /// </summary>
        private void EdicionComandosToolBar()
        {
            objUserControl.ToolBarComandos.Tools["ConPrecio"].SharedProps.Visible = true;
            objUserControl.ToolBarComandos.Tools["SinPrecio"].SharedProps.Visible = true;
            objUserControl.ToolBarComandos.Tools["Imprimir"].SharedProps.Visible = true;
            objUserControl.ToolBarComandos.Tools["Importar"].SharedProps.Visible = false;
            objUserControl.ToolBarComandos.Tools["Exportar"].SharedProps.Visible = false;

            objUserControl.ToolBarComandos.Tools["RECALCULAR_TOT"].SharedProps.Visible = true;
            objUserControl.ToolBarComandos.Tools["AJUSTAR_MEDICION"].SharedProps.Visible = true;
            objUserControl.ToolBarComandos.Tools["OPCIONES"].SharedProps.Visible = false;
            objUserControl.ToolBarComandos.Tools["GenerarCertificacion"].SharedProps.Visible = true;

            objUserControl.ToolBarComandos.Tools["Abrir"].SharedProps.Caption = "Abrir/Nuevo";
            objUserControl.ToolBarComandos.Tools["GenerarCertificacion"].SharedProps.Caption = "Facturar";
            objUserControl.ToolBarComandos.Tools["GenerarCertificacion"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetNuevoArchivo();
            objUserControl.ToolBarComandos.Tools["NuevaLinea"].SharedProps.Caption = "Generar Certificación";
            objUserControl.ToolBarComandos.Tools["RECALCULAR_TOT"].SharedProps.Caption = "Eliminar Medición";
            objUserControl.ToolBarComandos.Tools["RECALCULAR_TOT"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            objUserControl.ToolBarComandos.Tools["AJUSTAR_MEDICION"].SharedProps.AppearancesSmall.Appearance.Image = IxraRex.Imagenes.GetEditIcon();
            objUserControl.ToolBarComandos.Tools["AJUSTAR_NIVEL_ACTUAL_E_INFERIORES"].SharedProps.Caption = "Ajustar en el nivel actual y en los niveles inferiores";
            // Appends to the caption the tool already has, so each call adds the suffix once more.
            objUserControl.ToolBarComandos.Tools["AJUSTAR_TODA_LA_MEDICION"].SharedProps.Caption = objUserControl.ToolBarComandos.Tools["AJUSTAR_TODA_LA_MEDICION"].SharedProps.Caption + " de certificación";

            // These tools stay visible but disabled until other code enables them.
            objUserControl.ToolBarComandos.Tools["Refrescar"].SharedProps.Enabled = false;
            objUserControl.ToolBarComandos.Tools["HojaFinal"].SharedProps.Enabled = false;
            objUserControl.ToolBarComandos.Tools["RECALCULAR_TOT"].SharedProps.Enabled = false;
            objUserControl.ToolBarComandos.Tools["AJUSTAR_MEDICION"].SharedProps.Enabled = false;
            objUserControl.ToolBarComandos.Tools["GenerarCertificacion"].SharedProps.Enabled = false;
            objUserControl.ToolBarComandos.Tools["Imprimir"].SharedProps.Enabled = false;
        }

        #endregion

        #region Metodos Privados de comunicación con el Gestor de Objetos

        /// <summary>
        /// Chapters get icon 0. Units whose Descompuesto element has Tipo "1" get icon 1, and other
        /// units get icon 6. Any other node type returns null.
        /// </summary>
        private Image GetImagenNodo(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo)
        {
            Image objImagen = null;
            try
            {
                switch (objNodo.ElementoPresupuesto.TipoNodo)
                {
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                        objImagen = objImageList.Images[0];
                        break;
                    case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Unidad:
                        // The cast assumes a unit's element is a Descompuesto. If the cast throws,
                        // or the node is null, the exception is shown in a FormException dialog
                        // and the method returns null instead of throwing.
                        if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)objNodo.ElementoPresupuesto.Elemento).Tipo == "1")
                        {
                            objImagen = objImageList.Images[1];
                        }
                        else
                        {
                            objImagen = objImageList.Images[6];
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            return objImagen;
        }

        /// <summary>
        /// Builds a row caption as the type label, then the code, a comma and the description. For
        /// example, a chapter with code 01 and description Cimentación gives "Capítulo 01,
        /// Cimentación", and a node of any other type gives just "01, Cimentación". This method has
        /// no try block, so a failed cast reaches the caller.
        /// </summary>
        private string GetTextoNodo(VelvoRia.Core.PresupuestosObra.Mediciones.NodoMedicionCertificacion objNodo)
        {
            string sTexto = string.Empty;
            // sPrefijo is never reassigned, so it adds nothing between the comma and the
            // description.
            string sPrefijo = string.Empty;
            VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres tipoNodo = objNodo.ElementoPresupuesto.TipoNodo;
            switch (tipoNodo)
            {
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Capitulo:
                    sTexto = "Capítulo ";
                    break;
                case VelvoRia.Core.PresupuestosObra.Presupuestos.TipoNodoPres.Unidad:
                    // Uses the same Tipo "1" test as GetImagenNodo, so the label and the icon
                    // always agree for a unit node.
                    if (((VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto)objNodo.ElementoPresupuesto.Elemento).Tipo == "1")
                    {
                        sTexto = "Unidad de Obra ";

                    }
                    else
                    {
                        sTexto = "Descompuesto ";
                    }
                    break;
            }
            sTexto += objNodo.Codigo + ", " + sPrefijo + objNodo.Descripcion;
            return sTexto;
        }
        #endregion

        #region IScreenId Members

        /// <summary>
        /// Appends the string form of the screen identifier to the form title. The constructor
        /// calls it once, and each further call would append it again.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId scId = new VelvoRia.WinForms.Util.ScreenId("12", "1200263");
            this.Text += scId;
        }

        #endregion
    }
}
