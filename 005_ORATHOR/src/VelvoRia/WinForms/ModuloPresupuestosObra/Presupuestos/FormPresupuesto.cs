using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;

using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;

using Zalvovex.Interfaces;
using Imagenes = IxraRex;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;


namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
	public partial class FormPresupuesto : FormKey, IScreenId
	{
		private List<Datos> objSubPantallas = new List<Datos>(MAX_PRESUPUESTOS);

		private ICore core;

		#region ATRIBUTOS VARIABLE ENTORNO

		private int iSubPActual;

		#endregion


		private ArrayList objListComponentes;
		private Animacion objAnimacion;
		private int iPantallaOrigen;
		private int iPantallaDestino;
		private ModoPantalla mpOrigen;
		private ModoPantalla mpDestino;
		private string sObraOrigen = string.Empty;
		private string sObraDestino = string.Empty;

		//guarda los nodos copiados
		List<NodoPresupuesto> nodosOrigen = new List<NodoPresupuesto>();
		bool copiarLineaParametrizado;
		List<String> erroresPegado;

		private IContainer components;
		private ImageList objImageList;
		private Layout.AreaPane objAreaPane;
		private Panel objPanel;
		private Layout.ContainerBox objContainerBox;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
		private Panel FormPresupuesto_Fill_Panel;
		private UltraToolbarsDockArea _FormPresupuesto_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager ultraToolbarsManager;
		private UltraToolbarsDockArea _FormPresupuesto_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _FormPresupuesto_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _FormPresupuesto_Toolbars_Dock_Area_Bottom;

		#region CONSTANTES
		private const int MAX_PRESUPUESTOS = 4;

		private const int MAX_DIGITS = 6;

		private const String SELECCIONE_PRES = "Debe seleccionar un presupuesto primero.";


		private const String SELECCIONE_BD = "Debe seleccionar una Base de Datos de Precios primero.";

		private const String STR_QUITAR_PRECIO_MA = "Quitar precio mano alzada";

		private const String STR_NUEVO_CAPITULO = "Nuevo Capítulo [F6]";

		private const String STR_NUEVO_UNIDAD_OBRA = "Nueva Unidad de Obra [F7]";

		private const String STR_NUEVO_DESCOMPUESTO = "Nuevo Descompuesto [F7]";

		private const String STR_NUEVO_UNITARIO = "Nuevo Unitario";

		private const String STR_NATURALEZA = "Naturaleza";

		private const String STR_NUEVO_UNITARIO_MAO = "Mano de Obra [F8]";

		private const String STR_NUEVO_UNITARIO_MAQ = "Maquinaria [F9]";

		private const String STR_NUEVO_UNITARIO_MAT = "Material [F10]";

		private const String STR_NUEVO_UNITARIO_GGE = "Gastos Generales [F11]";

		private const String STR_MAO = "Mano de Obra";

		private const String STR_MAQ = "Maquinaria";

		private const String STR_MAT = "Material";

		private const String STR_GGE = "Gastos Generales";

		private const String STR_COPY = "Copiar línea";

		private const String STR_PASTE = "Pegar línea";

		private const String STR_PASTE_AS = "Pegar línea como ...";

		private const String STR_PASTE_PARAMS = "Pegar Capítulo con parámetros ...";
		
		private const String STR_CERTIFICAR_MEDICIONES = "Certificar por Mediciones";

		private const String STR_NUEVO_NIVEL_PRECIOS = "Nuevo Nivel de Precios";

		private const String STR_NUEVO_CODIGO = "Introduzca nuevo código";

		private const String STR_SUBCONTRATAR = "Subcontratar...";

		private const String COL_IMAGEN = "Imagen";
		private const String COL_CODIGO = "Codigo";
		private const String COL_CODIGO_CONTRATO = "CodigoContrato";
		private const String COL_UNIDADES = "Unidades";
		private const String COL_UNIDAD_MEDIDA = "UnidadMedida";
		private const String COL_DESCRIPCION = "Descripcion";
		private const String COL_PRECIO_COSTO = "PrecioCosto";
		private const String COL_PRECIO_VENTA = "PrecioVenta";
		private const String COL_TOTAL_COSTO = "TotalCosto";
		private const String COL_TOTAL_VENTA = "TotalVenta";
		private const String COL_PRODUCCION_DIARIA = "ProdDiaria";
		private const String COL_ESTADO = "Estado";
		private const String COL_NRO_LINEA = "NumeroLinea";
		private const String COL_SUBCONTRATA = "Subcontrata";




		private const String TOOL_ABRIR = "Abrir";
		private const String TOOL_HOJA_FINAL = "HojaFinal";
		private const String TOOL_IMPRIMIR = "Imprimir";
		private const String TOOL_IMPORT_BC3 = "IMPORT_BC3";
		private const String TOOL_EXPORT_BC3 = "EXPORT_BC3";



		private const String TOOL_REFRESCAR = "Refrescar";

		private const String TOOL_RECALCULAR = "RECALCULAR_TOT";

		private const String TOOL_OPCIONES = "OPCIONES";

		private const String TOOL_AJUSTAR_PVENTA = "AJUSTAR_PVENTA";

		private const String TOOL_AJUSTAR_PVENTA_ACTUAL = "AJUSTAR_PVENTA_ACTUAL";

		private const String TOOL_AJUSTAR_PVENTA_ACTUAL_INFERIORES = "AJUSTAR_PVENTA_ACTUAL_INFERIORES";

		private const String TOOL_AJUSTAR_PVENTA_TODO = "AJUSTAR_PVENTA_TODO";


		#endregion

		#region CONSTRUCTORTES, DESTRUCTORES, INICIALIZADORES
		/// <summary>
		/// Constructor de la clase de FormPresupuestos. Inicializa el grid y los elementos de la barra toolbarManger
		/// </summary>
		public FormPresupuesto()
		{
			objListComponentes = new ArrayList();
			InitializeComponent(); setScreenId();

			inicializarForm();

		}

		public FormPresupuesto(ArrayList objListComponentes)
		{
			this.objListComponentes = objListComponentes;
			InitializeComponent(); setScreenId();

			inicializarForm();
		}

		private void inicializarForm()
		{
			//Inicialización de la lista de imágenes
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenCapitulo());
			// Each list position is read by getImagenNodo: 0 chapter or level, 1 work unit, 2
			// labour, 3 machinery, 4 material, 5 overhead, 6 other decomposed items. Inserting or
			// reordering an image here shifts every later index and shows the wrong icon.
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenDescompuesto());
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenUnitarioMao());
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenUnitarioMaq());
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenUnitarioMateriales());
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenUnitarioGastos());
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenSubDescompuesto());

			//Añadimos también las imágenes para el ComboBox que muestra los niveles de subcontratación en cada subpantalla

			//ojo con el orden de este primer pedazo de código que inicia los controles. tiene que coincidir con la lista de imágenes
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenSubcontrataParcial());
			// Positions 7 to 9 hold the subcontracting and third-party icons. They must stay after
			// the seven node images so those indices keep their values.
			objImageList.Images.Add(Imagenes.Imagenes.GetImagenSubcontrataTotal());
			objImageList.Images.Add(Imagenes.Imagenes.GetIconoModuloTerceros());

			// The size is set after the images are added, and every icon is shown at 16 by 16
			// pixels.
			objImageList.ImageSize = new Size(16, 16);
			// Regionalizar el formulario
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "1200240", DatosUser.Idioma);

			// Exactly MAX_PRESUPUESTOS sub-screens are created here, and each is wired to this
			// form's handlers at once. Code that indexes objSubPantallas assumes a valid index
			// lies between 0 and MAX_PRESUPUESTOS - 1.
			for (int i = 0; i < MAX_PRESUPUESTOS; i++)
			{
				objSubPantallas.Add(new Datos(getCore()));
				inicializarEventos(i);
			}

			// This runs after every sub-screen exists, because resetting reads the sub-screen
			// list.
			resetSubpantalla();

		}

		/// <summary>
		/// 
		/// Método que inicializa todos los evntHanles para la subpantalla pasada por argumentos.
		/// 
		/// </summary>
		/// <param name="i"></param>
		private void inicializarEventos(int i)
		{
			// All four sub-screens share the same handler methods. A handler must therefore work
			// out which sub-screen raised the event from its sender or from the active sub-screen
			// index.
			getSubpantalla(i).UserControlPresupuesto.Grid.DoubleClickRow += new DoubleClickRowEventHandler(grid_DoubleClickRow);
			getSubpantalla(i).UserControlPresupuesto.Grid.InitializeRow += new InitializeRowEventHandler(grid_InitializeRow);
			getSubpantalla(i).UserControlPresupuesto.Grid.ClickCellButton += new CellEventHandler(grid_ClickCellButton);
			getSubpantalla(i).UserControlPresupuesto.Grid.AfterEnterEditMode += new EventHandler(grid_AfterEnterEditMode);
			getSubpantalla(i).UserControlPresupuesto.Grid.AfterExitEditMode += new EventHandler(grid_AfterExitEditMode);
			getSubpantalla(i).UserControlPresupuesto.Grid.AfterRowActivate += new EventHandler(grid_AfterRowActivate);
			getSubpantalla(i).UserControlPresupuesto.Grid.MouseUp += new MouseEventHandler(grid_MouseUp);
			

			getSubpantalla(i).UserControlPresupuesto.Grid.DragDrop += grid_DragDrop;
			

			getSubpantalla(i).UserControlPresupuesto.Grid.SelectionDrag += grid_SelectionDrag;
			getSubpantalla(i).UserControlPresupuesto.Grid.DragOver += grid_DragOver;

			getSubpantalla(i).UserControlPresupuesto.ToolBarsNiveles.ToolClick += new ToolClickEventHandler(toolBarNiveles_ToolClick);
			getSubpantalla(i).UserControlPresupuesto.ToolBarComandos.ToolClick += new ToolClickEventHandler(toolBarsManagerComandos_ToolClick);
			getSubpantalla(i).UserControlPresupuesto.ToolBarComandos.BeforeToolDropdown += new BeforeToolDropdownEventHandler(ToolBarComandos_BeforeToolDropdown);

			getSubpantalla(i).GridManager.BeforeCommitSave += new GridBeforeCommitSaveEventHandler(gridManager_BeforeCommitSave);
			getSubpantalla(i).GridManager.BeforeDelete += new GridBeforeDeleteEventHandler(gridManager_BeforeDelete);
			getSubpantalla(i).GridManager.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(gridManager_ObjectAlreadyBlocked);
			getSubpantalla(i).GridManager.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(gridManager_ManagedClickCellButton);
			// The grid manager of each sub-screen is given the same core as the form, so reads and
			// saves go through one data source.
			getSubpantalla(i).GridManager.CoreAccess = getCore();

			//Tells the UserControl which subScreen is active
			getSubpantalla(i).UserControlPresupuesto.Indice = i;
			// Indice records the sub-screen position, so the SubpantallaActiva event can tell the
			// form which of the four became active.
			getSubpantalla(i).UserControlUnidadesDeMedida.Indice = i;
			getSubpantalla(i).UserControlImprimir.Indice = i;

			//Tipo de plantilla para presupuestos
			getSubpantalla(i).UserControlImprimir.TipoPlantilla = "PO";

			getSubpantalla(i).UserControlPresupuesto.SubpantallaActiva += new UserControlPresupuesto.SubpantallaActivaEventHandler(objUserControl_SubpantallaActiva);
			getSubpantalla(i).UserControlUnidadesDeMedida.SubpantallaActiva += new UserControlUnidadesDeMedida.SubpantallaActivaEventHandler(objUserControl_SubpantallaActiva);
			getSubpantalla(i).UserControlUnidadesDeMedida.Confirm += new UserControlUnidadesDeMedida.ConfirmEventHandler(UserControlUnidadesDeMedida_Confirm);

			getSubpantalla(i).UserControlImprimir.SubpantallaActiva += new UserControlImprimir.SubpantallaActivaEventHandler(objUserControl_SubpantallaActiva);
			getSubpantalla(i).UserControlImprimir.Confirm += new UserControlImprimir.ConfirmEventHandler(UserControlImprimir_Confirm);
		}

		/// <summary>
		/// Configura las columnas del grid de la subpantalla activa
		/// </summary>
		private void inicializarColumnasGrid()
		{

			// Columns always belong to the currently active sub-screen. Calling this before
			// switching the active sub-screen would configure the wrong grid.
			ZalvovexUltraGridManager objGridManager = getSubpantalla().GridManager;
			// Columns are cleared first so a repeated call does not add the same columns twice
			// when the screen mode changes.
			objGridManager.ClearColumns();

			objGridManager.AvoidEditingKeys = true;

			// Inicializamos las columnas que pertenecen a la informacion de los nodos
			ZalvovexUltraGridManager.StructColumnInfo objStruct = new ZalvovexUltraGridManager.StructColumnInfo();
			objStruct.BandName = "NodoPresupuesto";
			objStruct.ColumnName = COL_IMAGEN;
			objStruct.ColumnCaption = string.Empty;
			// The image column is not bound to a node property. Its picture is set per row in
			// initializeRowAppeareance.
			objStruct.ExternalColumn = true;
			objStruct.Image = true;
			objStruct.Fixed = true;
			objStruct.Width = 30;
			objStruct.AllowFiltering = true;
			objGridManager.AddVisibleColumn(objStruct);

			// ReadOnly and Fixed are set by the column before. The code column keeps Fixed = true,
			// so the image and code columns stay pinned when the grid scrolls horizontally.
			objStruct.ExternalColumn = false;
			objStruct.ReadOnly = false;
			objStruct.Image = false;

			objStruct.ColumnName = COL_CODIGO;
			objStruct.ColumnCaption = "Código";
			objStruct.ColHAlignment = ColHAlignment.Left;
			objStruct.Width = 80;

			objStruct.AllowFiltering = true;
			// The code only acts as the key column when the sub-screen shows a budget. In
			// price-database mode it is not a key.
			objStruct.IsKeyColumn = (getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos);
			objGridManager.AddVisibleColumn(objStruct);

			// Fixed is cleared after the code column, so every later column scrolls.
			objStruct.Fixed = false;
			objStruct.EditButton = false;
			objStruct.IsKeyColumn = false;


			objStruct.ColumnName = COL_UNIDAD_MEDIDA;
			objStruct.ColumnCaption = "Unidad\nMedida";
			objStruct.ColHAlignment = ColHAlignment.Left;
			objStruct.Width = 60;
			objGridManager.AddVisibleColumn(objStruct);

			objStruct.EditButton = false;
			objStruct.ColumnName = COL_UNIDADES;
			objStruct.RaiseManagedClickCellButton = true;
			objStruct.ColumnCaption = COL_UNIDADES;
			objStruct.ColHAlignment = ColHAlignment.Right;
			objStruct.Decimal = true;
			objStruct.Width = 70;


			// The number of decimals comes from the sub-screen settings, not from MAX_DIGITS.
			// Quantity columns and daily production share DigitosCantidad.
			objStruct.Precision = getSubpantalla().DigitosCantidad;
			objGridManager.AddVisibleColumn(objStruct);

			// Decimal and RaiseManagedClickCellButton are switched off here. Otherwise the
			// subcontracting icon column would inherit them from the units column.
			objStruct.EditButton = false;
			objStruct.Decimal = false;
			objStruct.RaiseManagedClickCellButton = false;

			//esta es la columna en la que se mostrará el indicador si se trata 
			//de una partida subcontratada
			objStruct.ColumnName = COL_SUBCONTRATA;
			objStruct.ColumnCaption = COL_SUBCONTRATA;
			objStruct.Width = 20;
			objStruct.Image = true;
			objGridManager.AddVisibleColumn(objStruct);
			// Image is switched off again, so the description and price columns show text and not
			// pictures.
			objStruct.Image = false;


			objStruct.ColumnName = COL_DESCRIPCION;
			objStruct.ColumnCaption = "Descripción";
			objStruct.RaiseManagedClickCellButton = true;
			objStruct.Width = 260;
			objStruct.ColHAlignment = ColHAlignment.Left;
			objGridManager.AddVisibleColumn(objStruct);
			// Only the description, units and daily production columns raise the managed
			// cell-button event.
			objStruct.RaiseManagedClickCellButton = false;

			objStruct.ColumnName = COL_PRECIO_COSTO;
			objStruct.ColumnCaption = "Precio\nCosto";
			objStruct.ColHAlignment = ColHAlignment.Right;
			objStruct.Width = 70;
			objStruct.Decimal = true;
			objStruct.Precision = getSubpantalla().DigitosPCosto;
			// Summaries stay enabled for every column from cost price on, up to the contract code
			// column, where they are turned off.
			objStruct.AllowSummary = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			objGridManager.AddVisibleColumn(objStruct);



			// This column inherits Decimal, right alignment and summaries from cost price. Only
			// the width, caption and precision change.
			objStruct.ColumnName = COL_TOTAL_COSTO;
			objStruct.Width = 77;
			objStruct.ColumnCaption = "Total\nCosto";
			objStruct.Precision = getSubpantalla().DigitosCalculoCosto;
			objGridManager.AddVisibleColumn(objStruct);


			// Sale price keeps width 77 from total cost, because Width is not reset.
			objStruct.ColumnName = COL_PRECIO_VENTA;
			objStruct.ColumnCaption = "Precio\nVenta";
			objStruct.Precision = getSubpantalla().DigitosPVenta;
			objGridManager.AddVisibleColumn(objStruct);

			objStruct.ColumnName = COL_TOTAL_VENTA;
			objStruct.ColumnCaption = "Total\nVenta";
			objStruct.Precision = getSubpantalla().DigitosCalculoVenta;
			objGridManager.AddVisibleColumn(objStruct);


			objStruct.ColumnName = COL_PRODUCCION_DIARIA;
			objStruct.RaiseManagedClickCellButton = true;
			objStruct.ColumnCaption = "Prod.\nDiaria";
			objStruct.Precision = getSubpantalla().DigitosCantidad;
			objGridManager.AddVisibleColumn(objStruct);
			objStruct.RaiseManagedClickCellButton = false;

			objStruct.ColumnName = COL_CODIGO_CONTRATO;
			objStruct.ColumnCaption = "Código\nContrato";
			objStruct.ColHAlignment = ColHAlignment.Right;
			objStruct.Decimal = false;
			objStruct.AllowSummary = AllowRowSummaries.False;
			// The contract code is also a key column, in both screen modes.
			objStruct.IsKeyColumn = true;
			objGridManager.AddVisibleColumn(objStruct);

			// The key flag is cleared here, or the status and line-number columns would become
			// keys too.
			objStruct.IsKeyColumn = false;

			objStruct.ColumnName = COL_ESTADO;
			objStruct.ColumnCaption = COL_ESTADO;
			// The status column stores values 1 to 5 and shows the matching text. Any other stored
			// value has no caption in this list.
			ValueList vlEstado = new ValueList();
			objStruct.ColHAlignment = ColHAlignment.Left;
			objStruct.Width = 120;
			vlEstado.ValueListItems.Add(1, "Aprobado Económicamente");
			vlEstado.ValueListItems.Add(2, "Aprobado Técnicamente");
			vlEstado.ValueListItems.Add(3, "En trámite");
			vlEstado.ValueListItems.Add(4, "Pactada");
			vlEstado.ValueListItems.Add(5, "En Negociación");

			objStruct.ValueList = vlEstado;

			objGridManager.AddVisibleColumn(objStruct);

			// The fixed add-row is turned off after all data columns are registered.
			objGridManager.UseFixedAddRowFeature = false;





			objStruct.ColumnName = COL_NRO_LINEA;
			// The value list is cleared, or the line-number column would show status captions in
			// place of numbers.
			objStruct.ValueList = null;
			objStruct.ColumnCaption = "Nro.\nLinea";
			objStruct.ColHAlignment = ColHAlignment.Right;
			objStruct.Width = 50;
			objGridManager.AddVisibleColumn(objStruct);

		}


		#endregion


		#region MÉTODOS PARA MOSTRAR INFORMACIÓN EN EL GRID
		/// <summary>
		/// Muestra la informacion sobre las partidas. Esta informacion se escribe en negrita y en rojo, y 
		/// fuera de las partidas introduce una imagen-boton para poder acceder a  la informacion de una forma mas comoda.
		/// </summary>
		/// <param name="objCelda">Celda que contendra la informacion de la partida.</param>
		/// <param name="bPartida">Boolean que define si una partida es o no partida definitiva. 
		/// true si es partida y false si no es partida.</param>
		private void presentarPartida(UltraGridCell objCelda, bool bPartida)
		{
			// A final item is shown in bold red. Its daily production cell becomes read-only and
			// loses the calculator button.
			if (bPartida)
			{
				objCelda.Appearance.ForeColor = Color.Red;
				objCelda.Appearance.FontData.Bold = DefaultableBoolean.True;
				objCelda.Row.Cells[COL_PRODUCCION_DIARIA].Activation = Activation.NoEdit;
				objCelda.Row.Cells[COL_PRODUCCION_DIARIA].Style = ColumnStyle.Default;
				// The button image is set on the column, not the cell. This change therefore
				// affects every row in the column until a non-final row sets it again.
				objCelda.Row.Cells[COL_PRODUCCION_DIARIA].Column.CellButtonAppearance.Image = null;
			}
			else
			{
				objCelda.Appearance.ForeColor = Color.Black;
				objCelda.Appearance.FontData.Bold = DefaultableBoolean.False;
				objCelda.Row.Cells[COL_PRODUCCION_DIARIA].Activation = Activation.AllowEdit;
                // Items that are not final allow editing of daily production through an edit
                // button with a calculator image. The button appears only when the cell is
                // activated.
                objCelda.Row.Cells[COL_PRODUCCION_DIARIA].Style = ColumnStyle.EditButton;
				objCelda.Row.Cells[COL_PRODUCCION_DIARIA].Column.CellButtonAppearance.Image = Imagenes.Imagenes.GetCalculadora();
				objCelda.Row.Cells[COL_PRODUCCION_DIARIA].Column.ButtonDisplayStyle = ButtonDisplayStyle.OnCellActivate;
			}
		}

		/// <summary>
		/// Aqui se inicializan los aspectos del aparaiencia de las filas del grid
		/// </summary>
		/// <param name="row"></param>
		private void initializeRowAppeareance(UltraGridRow objRow)
		{
			// Rows can still be initialised while the form is closing. Work is skipped then, so no
			// disposed image list or grid is touched.
			if (!Disposing)
			{
				// ListObject is cast straight to NodoPresupuesto, so every bound row must hold a
				// node of that type.
				NodoPresupuesto objNodo = (NodoPresupuesto)objRow.ListObject;
				objRow.Appearance.BackGradientStyle = GradientStyle.Vertical;

				//Aqui se introduce la imagen de exacta del nodo
				objRow.Cells[COL_IMAGEN].Appearance.ImageBackground = getImagenNodo(objNodo);

				switch (objNodo.TipoNodo)
				{

					case TipoNodoPres.TipoNodoPresRaiz:
						objRow.Appearance.BackColor2 = Color.LightBlue;
						// The tooltips set in this switch are overwritten by getTextoNodo below.
						// Only the colours chosen here last.
						objRow.ToolTipText = "Capítulo ";
						break;

					case TipoNodoPres.TipoNodoPresNivel:
						objRow.Appearance.BackColor2 = Color.LightBlue;
						objRow.ToolTipText = "Nivel ";
						break;

					//En normas generales para descompuestos en un presupuesto, cada tipo de descompuesto llevara un color para diferenciarlo del resto
					case TipoNodoPres.TipoNodoPresDesc:
						// A budget decomposed item with Tipo "1" is a work unit and is shown pink.
						// Any other Tipo is shown salmon.
						if (((Descompuesto)objNodo.Elemento).Tipo == "1")
						{
							objRow.Appearance.BackColor2 = Color.LightPink;

						}
						else
						{
							objRow.Appearance.BackColor2 = Color.LightSalmon;

						}
						objRow.ToolTipText = "Descompuesto ";
						//comprobamos si el nodo es una partida definitiva y le damos el aspecto especial.
						if (objNodo.IsPartida)
						{
							presentarPartida(objRow.Cells[COL_PRECIO_COSTO], true);
						}
						break;

					case TipoNodoPres.TipoNodoPresDescPrecios:
						// Price-database decomposed items are coloured by their parent. A child of
						// a level is pink and any other is salmon. Padre must not be null here.
						if (objNodo.Padre.TipoNodo == TipoNodoPres.TipoNodoPresNivel)
						{
							objRow.Appearance.BackColor2 = Color.LightPink;

						}
						else
						{
							objRow.Appearance.BackColor2 = Color.LightSalmon;

						}
						objRow.ToolTipText = "Descompuesto ";
						//comprobamos si el nodo es una partida definitiva y le damos el aspecto especial.
						if (objNodo.IsPartida)
						{
							presentarPartida(objRow.Cells[COL_PRECIO_COSTO], true);
						}
						break;

					case TipoNodoPres.TipoNodoPresUnit:
						Unitario objUnit = (Unitario)objNodo.Elemento;
						objRow.Appearance.BackColor2 = Color.LightGreen;
						// Naturaleza is trimmed because codes may arrive with padding. Codes other
						// than MAO, MAQ, MAT or GGE leave the tooltip unchanged.
						switch (objUnit.Naturaleza.Trim())
						{
							case "MAO":
								objRow.ToolTipText = "Unitario (Mano de Obra) ";
								break;
							case "MAQ":
								objRow.ToolTipText = "Unitario (Maquinaria) ";
								break;
							case "MAT":
								objRow.ToolTipText = "Unitario (Materiales) ";
								break;
							case "GGE":
								objRow.ToolTipText = "Unitario (Gastos Generales) ";
								break;
						}
						break;
					case TipoNodoPres.TipoNodoPresUnitPrecios:
						UnitarioPrecios objUnitPrecios = (UnitarioPrecios)objNodo.Elemento;
						objRow.Appearance.BackColor2 = Color.LightGreen;
						switch (objUnitPrecios.Naturaleza.Trim())
						{
							case "MAO":
								objRow.ToolTipText = "Unitario (Mano de Obra) ";
								break;
							case "MAQ":
								objRow.ToolTipText = "Unitario (Maquinaria) ";
								break;
							case "MAT":
								objRow.ToolTipText = "Unitario (Materiales) ";
								break;
							case "GGE":
								objRow.ToolTipText = "Unitario (Gastos Generales) ";
								break;
						}
						break;
				}
				//Relleno el tooltip en función del nodo que se ha activado como última vez.
				objRow.ToolTipText = getTextoNodo(objNodo);

			}

		}

		/// <summary>
		/// Este método devuelve una imagen en función del tipo de nodo (y el tipo de unitario mencionado dentro del
		/// objeto unitario del nodo). 
		/// </summary>
		/// <param name="objNodo">Objeto tipo nodoPresupuesto que funcionará como identificador para saber la técnica que se hará para extraer la información</param>
		/// <returns>Devuelve una Image (imagen).</returns>
		private Image getImagenNodo(NodoPresupuesto objNodo)
		{
			// This stays null for node types or natures not listed, and the row then shows no
			// icon.
			Image obj = null;
			try
			{
				switch (objNodo.TipoNodo)
				{
					case TipoNodoPres.TipoNodoPresRaiz:
						obj = objImageList.Images[0];
						break;

					// Levels use the same icon as chapters.
					case TipoNodoPres.TipoNodoPresNivel:
						obj = objImageList.Images[0];
						break;
					case TipoNodoPres.TipoNodoPresDesc:
						if (((Descompuesto)objNodo.Elemento).Tipo == "1")
						{
							obj = objImageList.Images[1];
						}
						else
						{
							// Decomposed items whose Tipo is not "1" use image 6, the
							// sub-decomposed icon.
							obj = objImageList.Images[6];
						}
						break;

					case TipoNodoPres.TipoNodoPresUnit:
						Unitario objUnit = (Unitario)objNodo.Elemento;
						switch (objUnit.Naturaleza.Trim())
						{
							case "MAO":
								obj = objImageList.Images[2];
								break;
							case "MAQ":
								obj = objImageList.Images[3];
								break;
							case "MAT":
								obj = objImageList.Images[4];
								break;
							case "GGE":
								obj = objImageList.Images[5];
								break;
						}
						break;

					case TipoNodoPres.TipoNodoPresDescPrecios:
						if (((DescompuestoPrecios)objNodo.Elemento).Tipo == "1")
						{
							obj = objImageList.Images[1];
						}
						else
						{
							obj = objImageList.Images[6];
						}
						break;

					case TipoNodoPres.TipoNodoPresUnitPrecios:
						UnitarioPrecios objUnitPrecios = (UnitarioPrecios)objNodo.Elemento;
						switch (objUnitPrecios.Naturaleza.Trim())
						{
							case "MAO":
								obj = objImageList.Images[2];
								break;
							case "MAQ":
								obj = objImageList.Images[3];
								break;
							case "MAT":
								obj = objImageList.Images[4];
								break;
							case "GGE":
								obj = objImageList.Images[5];
								break;
						}
						break;
				}
			}
			catch (Exception e)
			{
				FormException objForm = new FormException(e);
				objForm.ShowDialog();

			}

			return obj;
		}

		/// <summary>
		/// Este método se encarga de devolver un texto descriptivo (en el tooltipText) del Nodo Activado (pasado por parámetros).
		/// El texto se compone del tipo de nodo, su código y su descripción.
		/// </summary>
		/// <param name="objNodo">NodoPresupuesto</param>
		/// <returns>Texto que describe a un nodo en concreto</returns>
		private String getTextoNodo(NodoPresupuesto objNodo)
		{
			// Only chapters, decomposed items and budget unit items get a type prefix. Levels and
			// price-database nodes get only code and description. Example: a labour unit with code
			// U01 and description Oficial gives "Unitario U01,  (Mano de obra) Oficial".
			String sText = String.Empty;
			String sUnitario = String.Empty;
			Unitario objUnit;
			switch (objNodo.TipoNodo)
			{
				case TipoNodoPres.TipoNodoPresRaiz:
					sText = "Capítulo ";
					break;

				case TipoNodoPres.TipoNodoPresDesc:
					if (((Descompuesto)objNodo.Elemento).Tipo == "1")
					{
						sText = "Unidad de Obra ";
					}
					else
					{
						sText = "Descompuesto ";
					}
					break;

				case TipoNodoPres.TipoNodoPresUnit:
					objUnit = (Unitario)objNodo.Elemento;
					sText = "Unitario ";
					switch (objUnit.Naturaleza.Trim())
					{
						case "MAO":
							sUnitario = " (Mano de obra) ";
							break;
						case "MAQ":
							sUnitario = " (Maquinaria) ";
							break;
						case "MAT":
							sUnitario = " (Materiales) ";
							break;
						case "GGE":
							sUnitario = " (Gastos Generales) ";
							break;
					}
					break;
			}
			sText += objNodo.Codigo + ", " + sUnitario + objNodo.Descripcion;
			return sText;
		}



		/// <summary>
		/// Este método extraera los datos (nodos) de la Raiz del presupuesto (a través de la coreCore)  y volcará los datos 
		/// a la Lista del Presupuesto. Además estos nodos también serán almacenados en el ListaNodos de la subpantalla, que es la lista
		/// de objetos que estan siendo actualmente activos y por tanto están siendo mostrados en el grid.
		/// </summary>
		private void leerNodosRaiz()
		{
			try
			{
				objAnimacion.IniciarAnimacion();

				// In budget mode the root nodes come from the work and budget. In price-database
				// mode they come from the master price database.
				if (getSubpantalla().ModoPantalla == ModoPantalla.Presupuestos)
				{
					getSubpantalla().ListaNodos = getCore().readNodosPresupuesto(getSubpantalla().Obra, getSubpantalla().Presupuesto);
				}
				else
				{
					getSubpantalla().ListaNodos = getCore().readNodosPresupuesto(getSubpantalla().MaestroPrecios);
				}

				// ListaNodos is cast to the concrete collection type. A different list type from
				// the core would throw and be reported in the catch.
				foreach (NodoPresupuesto objNodo in (System.Collections.ObjectModel.Collection<NodoPresupuesto>)getSubpantalla().ListaNodos)
				{
					// Root nodes are given the sub-screen's current parent, so later navigation
					// and colouring by Padre work from the first level.
					objNodo.Padre = getSubpantalla().NodoPadre;
				}

				mostrarNodosEnGrid(getSubpantalla().ListaNodos);

				// The animation is stopped in both the success path and the catch. Any new exit
				// path must stop it too.
				objAnimacion.DetenerAnimacionThreadSafe();				
			}
			catch (Exception e)
			{
				objAnimacion.DetenerAnimacionThreadSafe();				
				FormException objForm = new FormException(e);
				objForm.Show();
			}

		}

		/// <summary>
		/// Este método extraerá los datos (nodos) hijos de un padre a través del core y los guardará en la lista de nodos
		/// de la subpantalla. Estos datos se volcarán en el Grid a través de mostrarNodosEnGrid().
		/// </summary>
		/// <param name="objNodo">Obj NodoPresupuesto, que es donde se extraerán los datos de sus hijos</param>
		private void leerNodosHijos(NodoPresupuesto objNodo)
		{
			try
			{
				// Here the animation is stopped before the grid is filled, unlike in
				// leerNodosRaiz. An error in mostrarNodosEnGrid still stops it again in the catch.
				objAnimacion.IniciarAnimacionThreadSafe();
				BusinessContainer<NodoPresupuesto> objLista = getCore().readNodosPresupuesto(objNodo);
				// ListaNodos is replaced before display, so it always matches the nodes now shown.
				// These child nodes are not given a parent here.
				getSubpantalla().ListaNodos = objLista;

				objAnimacion.DetenerAnimacionThreadSafe();

				mostrarNodosEnGrid(objLista);
			}
			catch (Exception e)
			{
				objAnimacion.DetenerAnimacionThreadSafe();
				FormException objForm = new FormException(e);
				objForm.Show();
			}


		}
		#endregion
	}
}
