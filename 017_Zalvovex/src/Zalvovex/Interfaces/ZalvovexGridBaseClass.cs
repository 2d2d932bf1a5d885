using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using WelriTor;
using Zalvovex.Interfaces.Util;
using Zalvovex.Interfaces.InputBox;
using QuameTia;
using BrariTor;
using Infragistics.UltraChart.Shared.Styles;
using Zalvovex.BasesDatos;
using System.Collections.Generic;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using GradientStyle = Infragistics.Win.GradientStyle;
using Appearance = Infragistics.Win.Appearance;

namespace Zalvovex.Interfaces
{
	/// <summary>
	/// One instance serves one grid: the column definitions, the two menu lookup tables and the
	/// chart list are instance fields that most methods read and rewrite.
	/// </summary>
	public class ZalvovexGridBaseClass
	{
        #region Atributos de la clase
        /// <summary>
        /// Menu captions double as dispatch keys: OptionClick, OptionClick2, OptionGraficosClick
        /// and MarcarMenuItem compare MenuItem.Text with these constants, so editing a caption here
        /// changes both the visible text and which branch a click reaches.
        /// </summary>
        private const String sConstMosOcuCols = "Mostrar / Ocultar Columnas";
        private const String sConstHabDeshabCols = "Habilitar / Deshabilitar Columnas";
        private const String sConstCamNomInforme = "Cambiar Nombre Informe";
        private const String sConstCamNomCols = "Cambiar Nombre Columnas";
		private const String sConstCamColorCols = "Cambiar Color Columnas";
		private const String sConstCamColorFilas = "Cambiar Color Filas Seleccionadas";
		private const String sConstRestaurar = "Restaurar Grid Original";
		private const String sConstExpExcel = "Exportar a Excel";
		private const String sConstImprimir = "Imprimir";
		private const String sConstCopiarFila = "Copiar Fila";
		private const String sConstCopiarCR_CSV = "Copiar Celda/Rango (CSV)";
		private const String sConstCopiarCR_EXC = "Copiar Celda/Rango (Excel)";
        /// <summary>
        /// Added to the menu only when IdGrid is not blank; its submenu is then filled from the
        /// stored charts, and an exception while doing so hides it.
        /// </summary>
        private const String sConstGrafico = "Gráficos";
        private const String sConstCrearGrafico = "Nuevo gráfico";
        private const String sConstGraficoExistente = "Gráfico existente";
		private const String sConstMostrarGraficos = "Mostrar gráficos";
		/// <summary>
		/// Ver, Editar and Eliminar are added under every stored chart, each carrying the chart
		/// title as Tag; the handlers recover the chart key from that title.
		/// </summary>
		private const String sConstGraficoVer = "Ver";
        private const String sConstGraficoEditar = "Editar";
        /// <summary>
        /// OptionGraficosClick and IntroducirElementosMenuItemDinamicos use the literal "Eliminar",
        /// which equals this value, rather than the constant.
        /// </summary>
        private const String sConstGraficoEliminar = "Eliminar";
        private const String sConstHabilitado = "Habilitado";
        private const String sConstVisible ="Visible";
        private const String sConstCambiarTamaño = "Modificar tamaño";
        private const String sConstPermitirMover = "Permitir mover";
		private const String sConstFormula = "Formula";
		private const String sConstCreModFormula = "Crear / Modificar";
		private const String sConstCopiarFormula = "Copiar";
		private const String sConstPegarFormula = "Pegar";
		private const String sConstEliminarFormula = "Eliminar";
		/// <summary>
		/// Appended after a separator only for one fixed IdFormulario value; clicking it raises
		/// GridUpdateValue for the active cell.
		/// </summary>
		private const string sConstAplicarIva = "Aplicar tipo de I.V.A.";

		#region Delegados y Eventos
		/// <summary>
		/// Raised only through objZalvovexWinGrid_UpdateCell, which runs when the I.V.A. menu
		/// option is clicked on a grid that has rows; subscribers receive this instance as sender.
		/// </summary>
		public delegate void GridUpdateValueEventHandler(object sender,GridUpdateValueEventArgs e);
		public event GridUpdateValueEventHandler GridUpdateValue;
		#endregion

		#region Clase "GridUpdateValueEventArgs" EventArgs para nuestro evento
		/// <summary>
		/// Carries the cell to the GridUpdateValue subscribers; the cell is fixed at construction
		/// and exposed read-only.
		/// </summary>
		public class GridUpdateValueEventArgs	
		{
			/// <summary>
			/// Variable Interna de la clase que contiene el UltraGridCell a actualizar
			/// </summary>
			private UltraGridCell objCell;

			///<summary>
			///Constructor con parámetros de la clase que recibe el UltraGridCell.
			/// </summary>
			public GridUpdateValueEventArgs(UltraGridCell cell)
			{
				objCell=cell;
			}
            //Getters y Setters
			public UltraGridCell Cell
			{
				get{return objCell;}          
			}

		}
        #endregion
                
        /// <summary>
        /// Both fields receive the same BBDD object from the constructor: AccesorSQL returns the
        /// first for lookups and autonumbering, ConexionBBDD casts it back, and the chart calls
        /// pass the second.
        /// </summary>
        private BasesDatos.IAccesorSQL objAccesorSQL;
        private BasesDatos.BBDD objBBDDConexion;
        /// <summary>
        /// The wrapped grid; every layout, menu and row operation goes through it, and it is given
        /// a reference back to this instance at construction.
        /// </summary>
        protected WelriTor.ZalvovexWinGrid objZalvovexWinGrid;                
        /// <summary>
        /// Set by the second constructor or by RefrescarGrid(DataSet); the first constructor leaves
        /// it null, so anything reading the DataSet needs one of those two first.
        /// </summary>
        protected DataSet objDataSet;                                                                
        /// <summary>
        /// Captured once at construction from the current culture and used as FormatInfo for
        /// decimal and currency columns.
        /// </summary>
        protected System.Globalization.CultureInfo objCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
        /// <summary>
        /// Maps the key of each column item in the four column menus to "bandKey|columnKey";
        /// OptionClick splits that pair to reach the grid column, and CrearContextMenu replaces the
        /// whole table on every rebuild.
        /// </summary>
        protected Hashtable objHashtableKeys = new Hashtable();
        /// <summary>
        /// One table name per band level; RefrescarGrid binds the first, and ponerAutoNumericos
        /// picks a column's table by its nesting level, e.g. level 1 reads asNombresTablas[1].
        /// </summary>
        protected String[] asNombresTablas;
        /// <summary>
        /// Saved by setNombreGrid and written back to the grid text by the Restaurar option.
        /// </summary>
        protected String sNombreGrid = "";
        protected String sApariencia;
        
        /// <summary>
        /// Length of asNombresTablas, i.e. how many band levels the grid was built with.
        /// </summary>
        protected int iNumeroNivelesGrid;
        /// <summary>
        /// Applied to band 0's ColHeaderLines on every MoldearGrid; setHeaderLines changes it for
        /// the next refresh.
        /// </summary>
        protected int iNumeroLineasHeader = 1;
        
        protected bool bAutoFitColumns;
        /// <summary>
        /// True while the mouse is over a cell element and false after leaving any element; read
        /// through getDobleClickEnCelda.
        /// </summary>
        protected bool bDobleClickEnCelda;
        /// <summary>
        /// When true, KeyDown ignores every key and MoldearGrid marks each column read-only; set
        /// through setGridSoloLectura.
        /// </summary>
        protected bool bGridSoloLectura;
        protected bool bExterna;
            
        /// <summary>
        /// Copied to AllowRowFiltering on each MoldearGrid; only the second constructor sets it to
        /// True, the first leaves the enum's default value.
        /// </summary>
        protected Infragistics.Win.DefaultableBoolean bFiltro;//permite  filtrar por grid

        /// <summary>
        /// Created on the first InitializeLayout and then shared as editor control by every
        /// currency or decimal column that has an explicit format.
        /// </summary>
        protected WelriTor.ZalvovexMaskedEdit objZalvovexMaskedEdit;
        /// <summary>
        /// Window showing the charts in objListGraficos; the chart methods hide it and build a new
        /// one from the list whenever the list changes.
        /// </summary>
        protected FormContenedor objFormContenedor;
        /// <summary>
        /// Flipped by the Permitir mover menu option and exposed through SePuedeMover.
        /// </summary>
        protected bool bSePuedeMover;
        private bool bFilaEliminadaUtomaticamente;
        private bool bBorrandoFilaEnBlanco;
        
        /// <summary>
        /// IdRol, IdFormulario and IdGrid are passed to every NetGraficos call as the owner of a
        /// stored chart; a blank IdGrid keeps the chart option out of the menu, so they need
        /// setting before the menu is built.
        /// </summary>
        private String idRol = "ADM";
        private String idFormulario = string.Empty;
        private String idGrid = string.Empty;
        //Clase de la propiedad Combo.
        protected class StructColumnaGrid
		{
			/// <summary>
			/// One column definition, looked up by CampoBBDD. The constructor fixes the layout
			/// values; the set methods switch on optional behaviours that MoldearGrid and
			/// EstablecerFormatoDeColumna turn into grid column settings, and the design flags are
			/// also changed at run time by the context menu and by setSeguridadColumnas.
			/// </summary>
			private String NombreColumna;
			private String CampoBBDD;
			private String Alineacion;

			/// <summary>
			/// Band index of the column: it selects DisplayLayout.Bands[n] and, for autonumeric
			/// columns, asNombresTablas[n].
			/// </summary>
			private int NivelAnidamiento;
			private int Width;
			private int MinWidth;
			private int MaxWidth;
			/// <summary>
			/// Becomes the column's MaxLength and, for upper-case columns, the number of positions
			/// in the input mask.
			/// </summary>
			private int MaxLongitud;

			/// <summary>
			/// Marks the columns ponerAutoNumericos fills from the table maximum;
			/// CambiarNulosNormalesPorNulosGenexus leaves these columns untouched.
			/// </summary>
			private bool AutoNumerico;
			/// <summary>
			/// HabilitarODeshabilitarColumna rewrites this on every MoldearGrid from the read-only
			/// grid flag and the design enablement, so after a refresh it can differ from the value
			/// given to the constructor.
			/// </summary>
			private bool ModoSoloLectura;
			/// <summary>
			/// Visible is the caller's choice and bVisibleDiseño the run-time one set from the menu
			/// or the security XML; MoldearGrid shows the column only when both are true.
			/// </summary>
			private bool Visible;
			private bool bVisibleDiseño;
			private bool bHabilitadaDiseño;

			/// <summary>
			/// Columns marked here get a text editor with '*' as password character and single-line
			/// cells.
			/// </summary>
			private bool Codificada;//para password
			/// <summary>
			/// Explicit format, set by the string overloads of setMoneda and setDecimal; when
			/// present EstablecerFormatoDeColumna skips its computed decimal format and
			/// InitializeLayout applies the string as an input mask.
			/// </summary>
			private bool bFormatoColumna;
			/// <summary>
			/// Set when the user hides the column from the menu in standard execution mode;
			/// EstablecerOpcionesColumnas then keeps its show/hide item visible so the column can
			/// be shown again.
			/// </summary>
			private bool bOlcultadaPorElUsuario;
			private bool Moneda;
			private bool bDecimal;
			/// <summary>
			/// The default 3 yields the format "###,##0.000"; setDecimal(int) replaces it.
			/// </summary>
			private int iNumeroDecimales;
			private bool bTextoMascara;
			private string sMascara;
			private string sFormatoColumna = string.Empty;
			/// <summary>
			/// Only counts together with bTextoMascara; see getIncluirCaracteres.
			/// </summary>
			private bool bIncluirCaracteresMasc;
			private bool bImagen;

			//Columnas Externas
			private String Query;
			/// <summary>
			/// External columns are not in the data source: MoldearGrid inserts them at
			/// IndexColExterna and fills them by running Query, a "SELECT ... WHERE " prefix, plus
			/// one condition per pair of CamposTabla and CamposGrid entries.
			/// </summary>
			private bool Externa;
			private int IndexColExterna;
			private ArrayList objArrayListCamposTabla;
			private ArrayList objArrayListCamposGrid;

			private bool BotonEditar;
			private bool BotonNormal;
			private bool BotonImagen;
			/// <summary>
			/// Shared by setBotonEditar and setBotonImagen, so whichever runs last decides the
			/// image.
			/// </summary>
			private Image objImageBotonEditar;

			private bool Combo;
			private ValueList objValueListCombo;

			private bool Check;

			/// <summary>
			/// Becomes the Format of bound date columns; external date columns get a DateTime type
			/// and Date style instead.
			/// </summary>
			private String sFormatoFecha;
			private bool bFecha;
			private bool bFechaHora;
			private bool bMayusculas;

			/// <summary>
			/// Both start true; false turns off row filtering or summaries for this column only.
			/// </summary>
			private bool bPermitirFiltros;
			private bool bPermitirSumarios;
			//Constructor de la clase
			public StructColumnaGrid(String sCampoBBDD, String sNombreColumna, int iWidth, int iMinWidth, int iMaxWidth,
				int iMaxLongitud, bool bAutoNumerico, bool bModoSoloLectura,	bool bVisible, String sAlineacion, int iNivelAnidamiento)
			{
				// Query starts as "" rather than null because callers test getQuery().Equals(""),
				// which would throw on a null reference.
				Query="";
				this.CampoBBDD=sCampoBBDD;
				this.NombreColumna=sNombreColumna;
				this.Width=iWidth;
				this.MinWidth=iMinWidth;
				this.MaxWidth=iMaxWidth;
				this.MaxLongitud=iMaxLongitud;
				this.AutoNumerico=bAutoNumerico;
				this.ModoSoloLectura=bModoSoloLectura;
				this.Visible=bVisible;
				this.Alineacion=sAlineacion;
				this.NivelAnidamiento=iNivelAnidamiento;
				this.Externa=false;
				this.Combo=false;
				this.IndexColExterna=0;
				this.Codificada=false;
				this.BotonEditar=false;
				this.BotonNormal=false;
				this.BotonNormal=false;
				this.Check=false;
				this.bDecimal=false;
				// Decimal places used when setDecimal() is called without a count.
				this.iNumeroDecimales=3;
				this.bImagen=false;
				this.bMayusculas=false;
				this.bFecha=false;
				this.bFechaHora=false;
				this.bPermitirFiltros=true;
				this.bPermitirSumarios=true;
				// New columns start visible and enabled in design terms, so only a menu action or
				// the security XML hides or disables them at run time.
				setHabilitadaDiseño(true);
				setVisibleDiseño(true);
			}
            //---------------------------------------------------
			//Setters y Getters
            //---------------------------------------------------
            #region Setters y  Getters
            public String getNombreColumna(){
				return NombreColumna;
			}
			public String getCampoBBDD(){
				return CampoBBDD;
			}
			public int getWidth(){
				return Width;
			}
			public int getMinWidth(){
				return MinWidth;
			}
			public int getMaxWidth(){
				return MaxWidth;
			}
			public int getMaxLongitud(){
				return MaxLongitud;
			}
			public bool getAutoNumerico(){
				return AutoNumerico;
			}
			public bool getModoSoloLectura(){
				return ModoSoloLectura;
			}
			public bool getVisible(){
				return Visible;
			}
			public bool getVisibleDiseño(){
				return bVisibleDiseño;
			}
			public bool getHabilitadaDiseño(){
				return bHabilitadaDiseño;
			}
			public String getAlineacion(){
				return Alineacion;
			}
			public int getNivelAnidamiento(){
				return NivelAnidamiento;
			}
			public bool getColumnaExterna(){
				return Externa;
			}
			public int getIndexColExterna(){
				return IndexColExterna;
			}
			public ArrayList getCamposTabla(){
				return objArrayListCamposTabla;
			}
			public ArrayList getCamposGrid(){
				return objArrayListCamposGrid;
			}
			public String getQuery(){
				return Query;
			}
			public bool isBotonEditar(){
				return BotonEditar;
			}

			public bool isBotonNormal(){
				return BotonNormal;
			}

			public bool isBotonImagen(){
				return BotonImagen;
			}

			public bool isCombo(){
				return Combo;
			}
			public bool IsCheck(){
				return Check;
			}
			public bool isMoneda(){
				return Moneda;
			}
			public bool isDecimal(){
				return bDecimal;
			}
			public int getNumeroDecimales(){
				return iNumeroDecimales;
			}
			public bool isImagen(){
				return bImagen;
			}
			public bool isMayusculas(){
				return bMayusculas;
			}
			public bool getCodificada(){
				return Codificada;
			}
			public bool isFecha(){
				return bFecha;
			}
			public bool isFechaHora(){
				return bFechaHora;
			}
			public bool isTextoMascara(){
				return bTextoMascara;
			}
			public String getTextoMascara(){
				return sMascara;
			}
			public bool getIncluirCaracteres(){
				// False whenever no mask was set, even if the include flag was.
				return isTextoMascara() && bIncluirCaracteresMasc;
			}

			public bool isFormatoColumna() {
				return bFormatoColumna;
			}

			public string getFormatoColumna() {
				return sFormatoColumna;
			}

			public ValueList getValueListCombo(){
				return objValueListCombo;
			}
			public Image getImageBotonEditar(){
				return objImageBotonEditar;
			}
			public String getFormatoFecha(){
				return sFormatoFecha;
			}
			public bool getPermitirFiltros(){
				return bPermitirFiltros;
			}
			public bool getPermitirSumarios(){
				return bPermitirSumarios;
			}
			//---------------------------------------------------
			//Metodos Internos
			//---------------------------------------------------

			public void setColExterna(bool bExterna, int iIndColExterna){
				Externa=bExterna;
				IndexColExterna=iIndColExterna;
			}
			public void setCamposTabla(ArrayList objParArrayListCamposTabla){
				this.objArrayListCamposTabla=objParArrayListCamposTabla;
			}
			public void setCamposGrid(ArrayList objParArrayListCamposGrid){
				this.objArrayListCamposGrid=objParArrayListCamposGrid;
			}
			public void setQuery(String sParQuery){
				Query=sParQuery;
			}
			public void setMoneda(){
				this.Moneda=true;
			}
			/// <summary>
			/// Besides marking currency, stores the format and sets the explicit-format flag, which
			/// routes the column through the masked editor in InitializeLayout.
			/// </summary>
			public void setMoneda(string sFormat) {
				this.sFormatoColumna = sFormat;
				this.bFormatoColumna=true;
				this.Moneda = true;
			}

			public void setDecimal(){
				bDecimal=true;
			}

			/// <summary>
			/// Keeps iNumeroDecimales, but the stored format wins: EstablecerFormatoDeColumna skips
			/// its computed format and InitializeLayout uses this one as mask.
			/// </summary>
			public void setDecimal(string sFormat) {
				this.bDecimal = true;
				this.bFormatoColumna=true;
				this.sFormatoColumna=sFormat;
			}

			public void setDecimal(int iParNumeroDecimales){
				bDecimal=true;
				iNumeroDecimales=iParNumeroDecimales;
			}
			public void setImagen(){
				bImagen=true;
			}

			public void setMayusculas(){
				bMayusculas=true;
			}

			/// <summary>
			/// Keeps a reference to the caller's ValueList; EstablecerFormatoDeColumna gives the
			/// column DropDownValidate style with this list.
			/// </summary>
			public void setCombo(ValueList objParValueListCombo){
				this.Combo=true;
				this.objValueListCombo=objParValueListCombo;
			}

			/// <summary>
			/// Edit-button style with the image on the button; setBotonImagen produces a plain
			/// button with the same kind of image centred instead.
			/// </summary>
			public void setBotonEditar(System.Drawing.Image objParImageBotonEditar){
				this.BotonEditar=true;
				this.objImageBotonEditar=objParImageBotonEditar;
			}
			public void setBotonImagen(System.Drawing.Image objParImageBotonEditar){
				this.BotonImagen=true;
				this.objImageBotonEditar=objParImageBotonEditar;
			}
			public void setBotonNormal(){
				this.BotonNormal=true;
			}
			
			public void SetCheck(){
				this.Check=true;
			}
			
			public void setCodificada(bool bEsCodificada){
				this.Codificada=bEsCodificada;
			}
			public void setFecha(String sFormatoFecha){
				this.bFecha=true;
				this.sFormatoFecha=sFormatoFecha;
			}
			public void setFechaHora()
			{
				this.bFechaHora=true;
			}
			/// <summary>
			/// With the include flag true, the data, clipboard and display modes keep the mask
			/// literals; otherwise all three use the raw value.
			/// </summary>
			public void setTextoMascara(String sParamMascara, bool bParamIncluirCarateresMascara){
				this.bTextoMascara=true;
				this.sMascara=sParamMascara;
				this.bIncluirCaracteresMasc=bParamIncluirCarateresMascara;
			}

			public void SetColumnaSoloLectura(){
				this.ModoSoloLectura=true;
			}

			public void SetColumnaLecturaEscritura(){
				this.ModoSoloLectura=false;
			}
			public void setPermitirFiltros(bool bPermitir){
				this.bPermitirFiltros=bPermitir;
			}
			public void setPermitirSumarios(bool bPermitir){
				this.bPermitirSumarios=bPermitir;
			}
			public void setVisibleDiseño(bool bVisible){
				this.bVisibleDiseño=bVisible;
			}
			public void setHabilitadaDiseño(bool bParamHabilitada){
				this.bHabilitadaDiseño=bParamHabilitada;
			}
			/// <summary>
			/// Read by EstablecerOpcionesColumnas to keep the show/hide item of a user-hidden
			/// column available.
			/// </summary>
			public bool OlcultadaPorElUsuario{
				get{return bOlcultadaPorElUsuario;}
				set{bOlcultadaPorElUsuario=value;}
			}
            #endregion
        }
        //Fín de la clase StructColumnaGrid
        protected ArrayList objArrayListColumnasGrid = new ArrayList();
        /// <summary>
        /// Maps each stored chart key to "key|title"; refilled from the chart table every time the
        /// chart submenu is built and searched by title in the chart handlers.
        /// </summary>
        protected Hashtable objHashtablegraficoKeys = new Hashtable();
        /// <summary>
        /// Charts currently opened, all shown together in objFormContenedor; entries are UsrGrafico
        /// instances.
        /// </summary>
        protected ArrayList objListGraficos = new ArrayList();
        public Hashtable instances = new Hashtable();

        /// <summary>
        /// Buttons enabled or disabled together when grouping in band 0 changes; see
        /// objZalvovexWinGrid_AfterSortChange.
        /// </summary>
        private List<ZalvovexButton> objListaBotonesADeshabilitar = new List<ZalvovexButton>();
        #endregion

		#region Metodos publicos y metodos de los eventos del Grid...
		#region ..........Constructores
		/// <summary>
		/// Constructor for a grid whose data comes later: it leaves the DataSet, the table names
		/// and bFiltro at their defaults. Layouts.Add adds a layout entry to the grid before the
		/// appearance and the events are set up.
		/// </summary>
		public ZalvovexGridBaseClass(ref ZalvovexWinGrid objParZalvovexWinGrid, BBDD objBBDDConexion)
		{
			objAccesorSQL = objBBDDConexion;
			this.objBBDDConexion = objBBDDConexion;
			objZalvovexWinGrid = objParZalvovexWinGrid;
            objZalvovexWinGrid.Layouts.Add();
			setAparienciaInicial();
            inicializarEventos();
            objParZalvovexWinGrid.SetZalvovexGridClass(this);
		}
		/// <summary>
		/// Constructor for a bound grid: the table names give the band levels, and the auto-fit
		/// choice is applied on each MoldearGrid.
		/// </summary>
		public ZalvovexGridBaseClass(ref ZalvovexWinGrid objParZalvovexWinGrid, ref DataSet objParDataSet, bool bParAutoFitColumns, BBDD objBBDDConexion, params String[] asParNombresTablas)
		{
			objAccesorSQL = objBBDDConexion;
			this.objBBDDConexion = objBBDDConexion;
			IncializarGrid(ref objParZalvovexWinGrid, ref objParDataSet, bParAutoFitColumns, asParNombresTablas);
		}

		private void IncializarGrid(ref ZalvovexWinGrid objParZalvovexWinGrid, ref DataSet objParDataSet, bool bParAutoFitColumns, params String[] asParNombresTablas) {
			objZalvovexWinGrid=objParZalvovexWinGrid;
			objDataSet=objParDataSet;
			asNombresTablas=asParNombresTablas;
			// E.g. tables ("CAB", "LIN") give two levels, and band 0 is bound to "CAB".
			iNumeroNivelesGrid=asNombresTablas.Length;
			bAutoFitColumns=bParAutoFitColumns;
			objZalvovexWinGrid.Layouts.Add();
			setAparienciaInicial();
			bFiltro=DefaultableBoolean.True;
			// Runs after the appearance is set; it subscribes only once, although
			// InsertarColumnaGrid calls it again for the first column.
			inicializarEventos();
            objParZalvovexWinGrid.SetZalvovexGridClass(this);
		}

		#endregion
		
		#region ..........ANULAR EVENTOS
		/// <summary>
		/// The anular methods only clear flags that inicializarEventos reads while subscribing;
		/// both constructors subscribe already and later calls subscribe nothing, so a flag cleared
		/// after construction leaves its handler attached.
		/// </summary>
		public void anularEventoKeyDown(){
			bEventoKeyDown=false;
		}
		public void anularEventoDoubleClick(){
			bEventoDoubleClick=false;
		}
		public void anularEventoMouseEnterElement(){
			bEventoMouseEnterElement=false;
		}
		public void anularEventoMouseLeaveElement(){
			bEventoMouseLeaveElement=false;
		}
		public void anularEventoInitializeRow(){
			bEventoInitializeRow=false;
		}
		public void anularEventoBeforeRowInsert(){
			bEventoBeforeRowInsert=false;
		}
		public void anularEventoBeforeRowsDeleted(){
            bEventoBeforeRowsDeleted=false;
		}
		public void anularEventoAfterEnterEditMode(){
			bEventoAfterEnterEditMode=false;
		}
		public void anularEventoInitializeLayout(){
			bEventoInitializeLayout = false;
		}
		public void anularEventoAfterSortChange(){
			bEventoAfterSortChange=false;
		}
        bool bEventoKeyDown = true;
        bool bEventoDoubleClick=true;
        bool bEventoMouseEnterElement=true;
        bool bEventoMouseLeaveElement=true;
        bool bEventoInitializeRow=true;
        bool bEventoBeforeRowInsert=true;
        bool bEventoBeforeRowsDeleted=true;
        bool bEventoAfterEnterEditMode=true;
        bool bPermitirInsercionFilas=true;
        bool bPermitirBorradoFilas=true;
		bool bEventoInitializeLayout = true;
		bool bEventoAfterSortChange=true;

        #endregion

		#region ..........Insertar columna
		/// <summary>
		/// Subscribes the grid events whose flags are still true; bEventosYaInicializados turns
		/// every later call into a no-op, so no handler is attached twice and none fires twice per
		/// event.
		/// </summary>
		public void inicializarEventos() {
			if (!this.bEventosYaInicializados) {
				this.bEventosYaInicializados = true;
				if (bEventoDoubleClick) {
					((Control)objZalvovexWinGrid).DoubleClick+=new System.EventHandler(objZalvovexWinGrid_DoubleClick);
				}
				if (bEventoKeyDown) {
					((Control)objZalvovexWinGrid).KeyDown+=new KeyEventHandler(objZalvovexWinGrid_KeyDown);
				}
				if (bEventoMouseEnterElement) {
					objZalvovexWinGrid.MouseEnterElement+=new UIElementEventHandler(objZalvovexWinGrid_MouseEnterElement);
				}
				if (bEventoMouseLeaveElement) {
					objZalvovexWinGrid.MouseLeaveElement+=new UIElementEventHandler(objZalvovexWinGrid_MouseLeaveElement);
				}
				if (bEventoInitializeRow) {
					((UltraGrid)objZalvovexWinGrid).InitializeRow+=new InitializeRowEventHandler(objZalvovexWinGrid_InitializeRow);
					
				}
				if (bEventoBeforeRowInsert) {
					((UltraGrid)objZalvovexWinGrid).BeforeRowInsert+=new BeforeRowInsertEventHandler(objZalvovexWinGrid_BeforeRowInsert);
				}
				if (bEventoBeforeRowsDeleted) {
					((UltraGrid)objZalvovexWinGrid).BeforeRowsDeleted+=new BeforeRowsDeletedEventHandler(objZalvovexWinGrid_BeforeRowsDeleted);
				}
				if (bEventoAfterEnterEditMode) {
					((UltraGrid)objZalvovexWinGrid).AfterEnterEditMode+=new EventHandler(objZalvovexWinGrid_AfterEnterEditMode);
				}
				if (bEventoInitializeLayout) {
					((UltraGrid)objZalvovexWinGrid).InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_InitializeLayout);
				}
				if (bEventoAfterSortChange) {
					((UltraGridBase)objZalvovexWinGrid).AfterSortChange+=new BandEventHandler(objZalvovexWinGrid_AfterSortChange);
				}
			}
		}
		// FormProductos names the kind of column; its columns (Otro) are plain ones of band 0.
		public enum TipoColumna { Otro }
		public void InsertarColumnaGrid(String sCampoBBDD, String sNombreColumna, int iWidth, int iMinWidth, int iMaxWidth,
			int iMaxLongitud, bool bAutoNumerico, bool bModoSoloLectura, bool bVisible, String sAlineacion, TipoColumna eTipoColumna) {
			InsertarColumnaGrid(sCampoBBDD, sNombreColumna, iWidth, iMinWidth, iMaxWidth, iMaxLongitud, bAutoNumerico, bModoSoloLectura, bVisible, sAlineacion, 0);
		}
		// Callers of one band give no level: the column goes to band 0.
		public void InsertarColumnaGrid(String sCampoBBDD, String sNombreColumna, int iWidth, int iMinWidth, int iMaxWidth,
			int iMaxLongitud, bool bAutoNumerico, bool bModoSoloLectura, bool bVisible, String sAlineacion) {
			InsertarColumnaGrid(sCampoBBDD, sNombreColumna, iWidth, iMinWidth, iMaxWidth, iMaxLongitud, bAutoNumerico, bModoSoloLectura, bVisible, sAlineacion, 0);
		}
		/// <summary>
		/// Registers a definition without looking for one with the same field; two definitions for
		/// one field both reach MoldearGrid, and every keyed set method updates both.
		/// </summary>
		public void InsertarColumnaGrid(String sCampoBBDD, String sNombreColumna, int iWidth, int iMinWidth, int iMaxWidth,
			int iMaxLongitud,bool bAutoNumerico, bool bModoSoloLectura, bool bVisible, String sAlineacion, 
			int iNivel) {
			// The first registered column also runs inicializarEventos, which the guard skips when
			// a constructor already ran it.
			if (objArrayListColumnasGrid.Count == 0) {
				inicializarEventos();
			}
			objArrayListColumnasGrid.Add(new StructColumnaGrid(sCampoBBDD, sNombreColumna, iWidth, iMinWidth, iMaxWidth, iMaxLongitud,
				bAutoNumerico, bModoSoloLectura, bVisible, sAlineacion, iNivel));
		}
		#endregion		
		#region ..........Insertar todas las columnas

		/// <summary>
		/// Registers one definition per column of every DataTable, with fixed sizes (width 100,
		/// minimum 50, maximum 400, length 100), read-only, and the table's position in the DataSet
		/// as nesting level.
		/// </summary>
		public void InsertarTodasColumnasGrid()
		{
			// Declared outside the loops and not reset, so a column of any other type keeps the
			// alignment of the column before it; when the first column is of such a type it gets
			// "", which MoldearGrid maps to HAlign.Default.
			String sAlineacion="";

			foreach (DataTable dtParamDataTable in objDataSet.Tables)
			{
				foreach (DataColumn objDataColumn in dtParamDataTable.Columns)
				{
					if (objDataColumn.DataType.FullName.Equals("System.String"))
						sAlineacion="Izquierda";
					else if (objDataColumn.DataType.FullName.Equals("System.DateTime"))
						sAlineacion="Izquierda";
					else if(objDataColumn.DataType.FullName.Equals("System.Decimal"))
						sAlineacion="Derecha";

					// ReadOnly only decides visibility: read-only data columns are registered
					// hidden, the others visible, and every one is registered read-only.
					if (objDataColumn.ReadOnly)
					{
						InsertarColumnaGrid(objDataColumn.ColumnName, objDataColumn.Caption, 100, 50, 400,
							100, false, true, false, sAlineacion, objDataSet.Tables.IndexOf(dtParamDataTable));
					}
					else 
					{
						InsertarColumnaGrid(objDataColumn.ColumnName, objDataColumn.Caption, 100, 50, 400,
							100, false, true, true, sAlineacion, objDataSet.Tables.IndexOf(dtParamDataTable));
					}
				}
			}
		}
		#endregion				
		#region ..........Refrescar grid
		/// <summary>
		/// Clears the previous binding before binding the first named table, then MoldearGrid
		/// reapplies the definitions; columns therefore have to be registered before this call.
		/// </summary>
		public void RefrescarGrid(){
			objZalvovexWinGrid.DataSource = null;
			objZalvovexWinGrid.SetDataBinding(objDataSet, asNombresTablas[0]);
            MoldearGrid();
		}
        public void RefrescarGrid(DataSet objParDataSet){
            // Replaces the DataSet but keeps the table names given at construction.
            objDataSet=objParDataSet;
            RefrescarGrid();
        }
		#endregion		
		#region ..........Refrescar columnas externas
		public void RefrescarColumnasExternas(){
			int iContFilas;
			
			// An empty grid takes the first path, whose loop then visits no rows. If the first row is a
			// group-by row, the grouped path is taken and the data rows are reached through the
			// group's child bands.
			if(objZalvovexWinGrid.Rows.Count==0 || !objZalvovexWinGrid.Rows[0].IsGroupByRow){
                // One lookup query per row per external column; e.g. 50 rows and two external
                // columns with queries cost 100 queries.
                foreach (StructColumnaGrid objStructColumnaGrid in objArrayListColumnasGrid){
                    if (objStructColumnaGrid.getColumnaExterna()){
						if(!objStructColumnaGrid.getQuery().Equals("")){
							for (iContFilas=0;iContFilas<objZalvovexWinGrid.Rows.Count;iContFilas++){
                                ArmarYEjecutarConsulta(objZalvovexWinGrid.Rows[iContFilas], objStructColumnaGrid);
							}
						}
					}
				}
			}else{
				foreach (StructColumnaGrid objStructColumnaGrid in objArrayListColumnasGrid){
					if (objStructColumnaGrid.getColumnaExterna()){
						if(!objStructColumnaGrid.getQuery().Equals("")){
							foreach(UltraGridRow objUltraGridRow in objZalvovexWinGrid.Rows){
								RefrescarColumnasExternasConGrupos(objUltraGridRow, objStructColumnaGrid);
							}								
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Walks the child bands recursively: a band whose first row is a group-by row is descended
		/// again, otherwise its rows are data rows and each gets the lookup.
		/// </summary>
		private void RefrescarColumnasExternasConGrupos(UltraGridRow objRow, StructColumnaGrid objStructColumnaGrid)
		{
            for (int i = 0; i < objRow.ChildBands.Count; i++)
            {
                // Bands without rows are skipped, which also ends the recursion at empty groups.
                if (objRow.ChildBands[i].Rows != null && objRow.ChildBands[i].Rows.Count != 0)
                {
                    if (!objRow.ChildBands[i].Rows[0].IsGroupByRow)
                    {
                        foreach (UltraGridRow objUltraGridRowAuxiliar in objRow.ChildBands[i].Rows)
                        {
                            ArmarYEjecutarConsulta(objUltraGridRowAuxiliar, objStructColumnaGrid);
                        }
                    }
                    else
                    {
                        foreach (UltraGridRow objUltraGridRowGrupo in objRow.ChildBands[i].Rows)
                        {
                            RefrescarColumnasExternasConGrupos(objUltraGridRowGrupo, objStructColumnaGrid);
                        }
                    }
                }
            }
		}


        /// <summary>
        /// Appends one "field = value" condition per pair of table field and grid cell to the
        /// stored "SELECT ... WHERE " prefix, joined by AND. E.g. table fields COD and TIPO read
        /// from grid cells CODIGO and TIPO holding 7 and "A'B" give "... WHERE COD = 7 AND TIPO =
        /// 'A''B'".
        /// </summary>
        private void ArmarYEjecutarConsulta(UltraGridRow objUltraGridRowActual,StructColumnaGrid objStructColumnaGrid){

            String sQuery = objStructColumnaGrid.getQuery();
            Object objValor = new Object();
            
            for (int iContCampos = 0; iContCampos < objStructColumnaGrid.getCamposTabla().Count; iContCampos++)
            {
                if (iContCampos != 0)
                {
                    sQuery += " AND ";
                }
                String sCampo = Convert.ToString(objStructColumnaGrid.getCamposGrid()[iContCampos]);
                UltraGridCell objUltraGridCell = objUltraGridRowActual.Cells[sCampo];
                objValor = objUltraGridCell.Value;
                // The quoting is decided by the runtime type of the cell value, not by the
                // column's declared type.
                String sTipoDato = objUltraGridCell.Value.GetType().ToString();

                // The first DBNull ends the build; the test after the loop sees the same DBNull
                // and blanks the external cell instead of querying.
                if (objValor.Equals(System.DBNull.Value))
                {
                    break;  
                }
                else
                {
                    sQuery += objStructColumnaGrid.getCamposTabla()[iContCampos] + " = ";
                    // Strings and dates are quoted with embedded single quotes doubled, and
                    // Convert.ToString formats dates with the current culture; any other value is
                    // written unquoted.
                    if (sTipoDato.Equals("System.String") || sTipoDato.Equals("System.DateTime"))
                        sQuery += "'" + Convert.ToString(objValor).Replace("'", "''") + "'";
                    else
                        sQuery += Convert.ToString(objValor);
                }
            }

            if (!objValor.Equals(System.DBNull.Value))
                objUltraGridRowActual.Cells[objStructColumnaGrid.getCampoBBDD()].Value = AccesorSQL.ExecuteString(sQuery);
            else
                objUltraGridRowActual.Cells[objStructColumnaGrid.getCampoBBDD()].Value = "";
            
        }

		#endregion		
		#region ..........Crear Fila Vacía
        
		/// <summary>
		/// Adds a row to band 0, makes it active, opens the editable columns, moves to the first
		/// visible cell and ends in edit mode.
		/// </summary>
		public void CrearFilaVacia(){
			objZalvovexWinGrid.DisplayLayout.Bands[0].AddNew();
			objZalvovexWinGrid.Rows[objZalvovexWinGrid.Rows.Count-1].Activate();
			
            // For each cell, finds its definition by key and stops at the first match; only
            // definitions that are not read-only open their column.
            foreach (UltraGridCell objUltraGridCell in objZalvovexWinGrid.ActiveRow.Cells)
            {
                foreach (StructColumnaGrid objColumnaGrid in this.objArrayListColumnasGrid)
                {
                    if (objColumnaGrid.getCampoBBDD().Equals(objUltraGridCell.Column.Key))
                    {
                        if (objColumnaGrid.getModoSoloLectura().Equals(false))
                        {
                            // CellActivation belongs to the column, so this opens the column in
                            // every row, not only the new one.
                            objUltraGridCell.Column.CellActivation = Activation.AllowEdit;
                        }
                        break;
                    }
                }
            }

			// Counts cells up to the first whose column is not hidden; that index then activates
			// the same cell in the new last row.
			int iContadorColumnas=0;
            foreach (UltraGridCell objUltraGridCell in objZalvovexWinGrid.ActiveRow.Cells)
            {
                if (!objUltraGridCell.Column.Hidden)
                {
                    objZalvovexWinGrid.Rows[objZalvovexWinGrid.Rows.Count - 1].Cells[iContadorColumnas].Activate();
                    break;
                }
                iContadorColumnas++;
            }

			objZalvovexWinGrid.PerformAction(UltraGridAction.EnterEditMode);
			objZalvovexWinGrid.PerformAction(UltraGridAction.PrevRowFromEdit,false,false);
			objZalvovexWinGrid.PerformAction(UltraGridAction.EnterEditMode,false,false);
		}
		#endregion		
        #region ..........Vaciar Grid
        /// <summary>
        /// Deletes from the last row to the first so a removal never shifts an index still to be
        /// visited; Delete(false) is asked not to show the grid's prompt.
        /// </summary>
        public void VaciarGrid() {
            if (!isGridVacio()) {
                int i = objZalvovexWinGrid.DisplayLayout.Rows.Count - 1;
                for (int j = i; j >= 0; j--) {
                    objZalvovexWinGrid.DisplayLayout.Rows[j].Delete(false);
                }
            }
        }
        #endregion

        #region ..........Cambio Apariencia del grid
        /// <summary>
        /// Sets DisplayLayout.Appearance, the grid's base appearance, which setAparienciaInicial
        /// fills at construction.
        /// </summary>
        public void setAparienciaCabeceraGrid(Infragistics.Win.Appearance objAppearance)
		{
			objZalvovexWinGrid.DisplayLayout.Appearance=objAppearance;
		}
		
		/// <summary>
		/// The band is chosen by index and the column by key, matching a definition's nesting level
		/// and CampoBBDD.
		/// </summary>
		public void setAparienciaCabeceraColumna(String sNombreColumna, int iNivelColumna, Appearance objAppearance)
		{
			UltraGridColumn objColumna = objZalvovexWinGrid.DisplayLayout.Bands[iNivelColumna].Columns[sNombreColumna];
			objColumna.Header.Appearance=objAppearance;
		}

		public void setAparienciaCeldasColumna(String sNombreColumna, int iNivelColumna, Appearance objAppearance)
		{
			UltraGridColumn objColumna = objZalvovexWinGrid.DisplayLayout.Bands[iNivelColumna].Columns[sNombreColumna];
			objColumna.CellAppearance=objAppearance;
		}

		public void setAparienciaCeldasFila(UltraGridRow objUltraGridRow, Appearance objAppearance)
		{
			objUltraGridRow.Appearance=objAppearance;
		}
		public void setAparienciaCelda(UltraGridCell objUltraGridCell, Appearance objAppearance)
		{
			objUltraGridCell.Appearance=objAppearance;
		}
		/// <summary>
		/// Runs from both constructors before any column exists, so it only sets layout-wide
		/// appearances.
		/// </summary>
		public void setAparienciaInicial()
		{
			//-------------------------------------------------------------
			//LightSteelBlue
			//-------------------------------------------------------------
			//Columns de los Hijos
			objZalvovexWinGrid.DisplayLayout.Appearance.BackColor2=Color.White;
			objZalvovexWinGrid.DisplayLayout.Appearance.BackColor=Color.LightSteelBlue;
			objZalvovexWinGrid.DisplayLayout.Appearance.BackGradientStyle=GradientStyle.Vertical;
			//groupbox
			objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor2=System.Drawing.Color.White;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance.BackColor=System.Drawing.Color.LightSteelBlue;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.Appearance.BackGradientStyle=GradientStyle.HorizontalBump;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor2=System.Drawing.Color.White;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackColor=System.Drawing.Color.LightSteelBlue;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle=GradientStyle.HorizontalBump;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.ForeColor=System.Drawing.Color.Blue;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.PromptAppearance.FontData.Bold=DefaultableBoolean.True;
			//Columns de la cabecera
			objZalvovexWinGrid.DisplayLayout.CaptionAppearance.BackColor2=System.Drawing.Color.Blue;
			objZalvovexWinGrid.DisplayLayout.CaptionAppearance.BackColor=System.Drawing.Color.CornflowerBlue;
			objZalvovexWinGrid.DisplayLayout.CaptionAppearance.BackGradientStyle=GradientStyle.ForwardDiagonal;
			objZalvovexWinGrid.DisplayLayout.CaptionAppearance.ForeColor=System.Drawing.Color.White;
			objZalvovexWinGrid.DisplayLayout.CaptionAppearance.FontData.Bold=DefaultableBoolean.True;
			
			// Row selectors show each row's index.
			objZalvovexWinGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
		}
		#endregion		

		#region ..........Establecer flags para activar/desactivar grid completo		
		/// <summary>
		/// Only turning read-only on touches the grid (row deletion off); turning it off leaves
		/// AllowDelete as it was. MoldearGrid reads the flag, so it needs setting before
		/// RefrescarGrid for the columns to follow it.
		/// </summary>
		public void setGridSoloLectura(bool bParGridSoloLectura){
			this.bGridSoloLectura=bParGridSoloLectura;
			if (bGridSoloLectura) {
				objZalvovexWinGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;//No permite borrar filas.
			}
		}
		/// <summary>
		/// true hides the group-by box, false shows it.
		/// </summary>
		public void setGridGroupBox(bool valor)
		{
			objZalvovexWinGrid.DisplayLayout.GroupByBox.Hidden=valor;
		}
		#endregion

		#region ..........GetsPersonalizados
		public bool getDobleClickEnCelda()
		{
			return bDobleClickEnCelda;
		}
		#endregion		
		#region ..........SetsPersonalizados
		/// <summary>
		/// Only stored; the grid picks it up on the next MoldearGrid.
		/// </summary>
		public void setFiltro(DefaultableBoolean valor)
		{
			bFiltro=valor;
		}
		/// <summary>
		/// MoldearGrid resets AllowRowSummaries to True, so a value set here lasts only when set
		/// after RefrescarGrid.
		/// </summary>
		public void setSumario(AllowRowSummaries valor)
		{
			objZalvovexWinGrid.DisplayLayout.Override.AllowRowSummaries=valor;
		}
			
		/// <summary>
		/// MoldearGrid sets UseFixedHeaders to true on every refresh, so a value set here lasts
		/// only when set afterwards.
		/// </summary>
		public void setFijaColumna(bool bValor)
		{
			objZalvovexWinGrid.DisplayLayout.UseFixedHeaders=bValor;
		}
		/// <summary>
		/// MoldearGrid sets OutlookGroupBy on every refresh, so a value set here lasts only when
		/// set afterwards.
		/// </summary>
		public void setArrastrarColumna(ViewStyleBand valor)
		{
			objZalvovexWinGrid.DisplayLayout.ViewStyleBand=valor;
		}

		/// <summary>
		/// Read by KeyDown before it creates a first row and by BeforeRowInsert, which cancels
		/// every insertion while the flag is false.
		/// </summary>
		public void setPermitirInsercionFilas(bool bPermitir)
		{
			this.bPermitirInsercionFilas=bPermitir;
		}
		/// <summary>
		/// While false, BeforeRowsDeleted cancels each deletion without a prompt, except the
		/// blank-row removal done by EliminarUltimaFilaEnBlanco.
		/// </summary>
		public void setPermitirBorradoFilas(bool bPermitir)
		{
			this.bPermitirBorradoFilas=bPermitir;
		}
		/// <summary>
		/// The keyed set methods below all work alike: every definition whose CampoBBDD equals the
		/// key exactly (case-sensitive) is updated, and an unknown key changes nothing. They change
		/// definitions only; the grid follows on the next MoldearGrid.
		/// </summary>
		public void setColumnaCodificada(String sKeyCol, bool bCodificada)
		{
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setCodificada(bCodificada);
				}
			}
		}
		/// <summary>
		/// Passing false does nothing, so a column once marked external stays external; the default
		/// index 0 inserts it as its band's first column.
		/// </summary>
		public void setColumnaExterna(String sKeyCol, bool bColExterna, int iIndColExterna = 0) {
			if (bColExterna){
				foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
					if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
						objStructColumnaGrid.setColExterna(bColExterna, iIndColExterna);
					}
				}
			}
		}
		/// <summary>
		/// Both lists must be non-empty and of equal length, else a message box is shown and
		/// nothing changes. The lists are stored by reference, so later changes to them reach the
		/// next lookup. E.g. sCampoAtraer NOMBRE and sTabla CLIENTES give the prefix "SELECT NOMBRE
		/// FROM CLIENTES WHERE ".
		/// </summary>
		public void setParametrosColExterna(String sKeyCol, String sCampoAtraer, String sTabla,ArrayList objParArrayListCamposTabla, ArrayList objParArrayListCamposGrid)
		{
			if(objParArrayListCamposTabla.Count==0 || objParArrayListCamposGrid.Count==0)
			{
				System.Windows.Forms.MessageBox.Show("Parámetros incorrectos en la llamada al metodo \"setParametrosColExterna\" ninguno de los dos últimos parametros puede pasarse vacio");
				return;
			}
			if(objParArrayListCamposTabla.Count!=objParArrayListCamposGrid.Count)
			{
				System.Windows.Forms.MessageBox.Show("Parámetros incorrectos en la llamada al metodo \"setParametrosColExterna\" los dos últimos parametros deben tener el mismo número de campos");
				return;
			}
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){ 
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setQuery("SELECT "+sCampoAtraer+" FROM "+sTabla+" WHERE ");
					objStructColumnaGrid.setCamposTabla(objParArrayListCamposTabla);
					objStructColumnaGrid.setCamposGrid(objParArrayListCamposGrid);
				}
			}
		}

		public void setMoneda(String sKeyCol){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setMoneda();
				}
			}
		}

		public void setMoneda(String sKeyCol,String sFormat) {
			foreach (StructColumnaGrid objStructColumnaGrid in objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setMoneda(sFormat);
				}
			}
		}

		public void setDecimal(String sKeyCol){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setDecimal();
				}
			}
		}

		/// <summary>
		/// E.g. 2 decimal places give the format "###,##0.00".
		/// </summary>
		public void setDecimal(String sKeyCol,int iNumeroDecimales){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setDecimal(iNumeroDecimales);
				}
			}
		}

		/// <summary>
		/// The format also becomes the column's input mask in InitializeLayout.
		/// </summary>
		public void setDecimal(String sKeyCol,String sFormat){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setDecimal(sFormat);
				}
			}
		}
			
		public void setTextoMascara(String sKeyCol,String sTextoMascara, bool bIncluirCaracteresMascara)
		{
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setTextoMascara(sTextoMascara, bIncluirCaracteresMascara);
				}
			}
		}

		public void setImagen(String sKeyCol){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setImagen();
				}
			}
		}

		public void setMayusculas(String sKeyCol){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setMayusculas();
				}
			}
		}

		public void setCombo(String sKeyCol, ValueList objValueList){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setCombo(objValueList);
				}
			}
		}
		public void setBotonEditar(String sKeyCol,System.Drawing.Image objImageBoton) {
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setBotonEditar(objImageBoton);
				}
			}
		}

		/// <summary>
		/// sEditKey picks an edit button (true) or a plain button with the image centred (false).
		/// </summary>
		public void setBotonEditar(String sKeyCol,System.Drawing.Image objImageBoton, bool sEditKey) {
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					if(sEditKey){
						objStructColumnaGrid.setBotonEditar(objImageBoton);
					}
					else{
						objStructColumnaGrid.setBotonImagen(objImageBoton);
					}
				}
			}
		}

		public void setBotonNormal(String sKeyCol) {
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setBotonNormal();
				}
			}
		}
		public void SetCheck(String sKeyCol){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.SetCheck();
				}
			}
		}	
		public void setFecha(String sKeyCol,String sFormatoFecha){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setFecha(sFormatoFecha);
				}
			}
		}
		public void setFechaHora(String sKeyCol)
		{
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid)
			{
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol))
				{
					objStructColumnaGrid.setFechaHora();
				}
			}
		}
		public void setPermitirFiltros(String sKeyCol, bool bPermitir){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setPermitirFiltros(bPermitir);
				}
			}
		}
		public void setPermitirSumarios(String sKeyCol, bool bPermitir){
			foreach (StructColumnaGrid objStructColumnaGrid in this.objArrayListColumnasGrid){
				if (objStructColumnaGrid.getCampoBBDD().Equals(sKeyCol)){
					objStructColumnaGrid.setPermitirSumarios(bPermitir);
				}
			}
		}
				
		/// <summary>
		/// Applies to band 0 only, and takes effect on the next MoldearGrid.
		/// </summary>
		public void setHeaderLines(int iNumLineas){
			iNumeroLineasHeader=iNumLineas;
		}

		/// <summary>
		/// The saved name is what the Restaurar option puts back on the grid.
		/// </summary>
		public void setNombreGrid(String sNombre){
			((Control)objZalvovexWinGrid).Text = sNombre;
			sNombreGrid = sNombre;
		}
		#endregion
	
		#region ..........Carga y salva el fichero de layout en formato xml
		/// <summary>
		/// A loaded layout can hide columns, so RefrescarContextMenu then unchecks their show/hide
		/// items; the context menu must already exist, i.e. RefrescarGrid has run.
		/// </summary>
		public void CargarLayoutGrid(String sRuta)
		{
			objZalvovexWinGrid.DisplayLayout.Load(sRuta);
			RefrescarContextMenu();
		}
        /// <summary>
        /// Writes the grid's current display layout to the given path, the format CargarLayoutGrid
        /// reads back.
        /// </summary>
        public void SalvarLayoutGrid(String sRuta)
        {
            objZalvovexWinGrid.DisplayLayout.Save(sRuta);
        }
		#endregion
		#region ..........Salva grid en el dataset
		/// <summary>
		/// UpdateData commits pending cell edits to the bound DataSet.
		/// </summary>
		public void GuardarGridEnDataSet()
		{
            calcularAutonumericos();
			objZalvovexWinGrid.UpdateData();
		}
		#endregion

        public bool isGridVacio() {
            return (objZalvovexWinGrid.Rows.Count == 0);
        }

        /// <summary>
        /// Commits pending grid edits first, then reports false whenever the DataSet holds any
        /// added, modified or deleted row, since GetChanges returns null only when there are none.
        /// Calling it therefore commits edits as a side effect.
        /// </summary>
        public bool IsDatosGuardadosEnBaseDatos() {
            bool bDatosGuardados = true;
            GuardarGridEnDataSet();
            DataSet dsCambios = objDataSet.GetChanges();
            if (dsCambios != null) {
                bDatosGuardados = false;
            }
            return bDatosGuardados;
        }

		#region ..........Metodos para eventos

		#region ..........BeforeRowsDelete
		/// <summary>
		/// Replaces the grid's own prompt with a Yes/No box, where No cancels; when the grid would
		/// not prompt, the deletion goes ahead silently.
		/// </summary>
		public void BeforeRowDeleteMessage(BeforeRowsDeletedEventArgs e)
		{
			if(e.DisplayPromptMsg)
			{
				e.DisplayPromptMsg = false;
				DialogResult respuesta;
				respuesta=System.Windows.Forms.MessageBox.Show("¿Desea Eliminar las filas seleccionadas?","Eliminar fila",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
				if(respuesta==DialogResult.No){
					e.Cancel=true;
					return;
				}
			}
			else{
				e.DisplayPromptMsg = false;
			}
		}
		/// <summary>
		/// permite personlizar el cuandro de dialogo de confirmación del borrado de filas
		/// Ejemplos:
		///		En "objObjectMensaje" se puden pasar del tipo MessageBoxButtons  MessageBoxIcon  Caption=Algun texto  Message=Algun texto
		///BeforeRowDeleteMessage(e, DialogResult.YesNoCancel, MessageBoxIcon.Error, "Mensje de txto");
		///BeforeRowDeleteMessage(e, "Caption=Mi Caption", "Message=el mensaje a mostrar");
		///
		/// </summary>
		/// <param name="e"></param>
		/// <param name="objObjectMensaje"></param>
		public void BeforeRowDeleteMessage(BeforeRowsDeletedEventArgs e, params object[] objObjectMensaje)
		{
			// Defaults used when no argument overrides them.
			MessageBoxButtons mb=MessageBoxButtons.YesNo;
			MessageBoxIcon mi=MessageBoxIcon.Warning;
			String sTexto="¿Desea eliminar las filas seleccionadas?";
			String sCaption="Eliminar Filas";

			// Only the listed results cancel. Yes, OK and Retry let the deletion go ahead.
			e.DisplayPromptMsg = false;
			// Arguments are matched by type, so their order does not matter, a later one of the
			// same type wins, and any other type is ignored.
			foreach (object obj in objObjectMensaje){
				if(obj.GetType()==typeof(MessageBoxButtons))
					mb=(MessageBoxButtons) obj;
				if(obj.GetType()==typeof(MessageBoxIcon))
					mi=(MessageBoxIcon) obj;
				if(obj.GetType()==typeof(String))
				{
					String s=(String) obj;
					// The string is split on every '=', so only text before a second '=' is kept:
					// "Message=Borrar=sí" shows "Borrar". The key part matches regardless of case.
					String[] s2=s.Split(new Char[]{'='});
					if(s2.Length>0){
						if(s2[0].ToUpper().Equals("CAPTION")){
							sCaption=s2[1];
						}else if(s2[0].ToUpper().Equals("MESSAGE")){
							sTexto=s2[1];
						}
					}
				}
			}
			DialogResult dr;
			dr=System.Windows.Forms.MessageBox.Show(sTexto, sCaption, mb, mi);
			
			if (dr==DialogResult.No || dr==DialogResult.Abort || dr==DialogResult.Ignore || dr==DialogResult.Cancel){
				e.Cancel=true;
			}
		}
		#endregion

		#region ..........DoubleClick
		public void DoubleClick()
		{
		}
		#endregion

		#region ..........KeyDown
		public void KeyDown(KeyEventArgs e)
		{
			// A read-only grid ignores Enter, space and Tab here.
			if(!this.bGridSoloLectura)
			{
				// 13 is Enter. Outside edit mode it adds and activates a new empty row. With no
				// active row or cell, it first activates row 0 and its second cell, so the grid
				// needs two cells. An empty grid gets its first row instead.
				if(e.KeyValue==13)//la tecla de Intro
				{
					if(objZalvovexWinGrid.ActiveRow==null){
						if(objZalvovexWinGrid.Rows.Count==0){
							// Without insertion permission, Enter or space on an empty grid does
							// nothing.
							if(bPermitirInsercionFilas)
								CrearFilaVacia();
							return;
						}
						objZalvovexWinGrid.Rows[0].Activate();
					}
					if(objZalvovexWinGrid.ActiveCell==null){
						objZalvovexWinGrid.ActiveRow.Cells[1].Activate();
					}
					if (!objZalvovexWinGrid.ActiveCell.IsInEditMode)
					{
						CrearFilaVacia();
					}
				}
				// 32 is the space bar. It re-enters edit mode on the active cell, with the same
				// fallback to row 0 and cell 1, and the same first row for an empty grid.
				if(e.KeyValue==32)//la barra espaciadora
				{
					if(objZalvovexWinGrid.ActiveRow==null){
						if(objZalvovexWinGrid.Rows.Count==0){
							if(bPermitirInsercionFilas)
								CrearFilaVacia();
							return;
						}
						objZalvovexWinGrid.Rows[0].Activate();
					}
					if(objZalvovexWinGrid.ActiveCell==null){
						objZalvovexWinGrid.ActiveRow.Cells[1].Activate();
					}
					objZalvovexWinGrid.PerformAction(UltraGridAction.PrevRowFromEdit,false,false);
					objZalvovexWinGrid.PerformAction(UltraGridAction.EnterEditMode,false,false);
				}
				// Tab from the last column of band 0 in the last row adds a band-0 row and moves
				// into it, so tabbing keeps extending the grid.
				if (e.KeyCode == System.Windows.Forms.Keys.Tab 
					&& objZalvovexWinGrid.ActiveRow==objZalvovexWinGrid.GetRow(ChildRow.Last)
					&& objZalvovexWinGrid.ActiveCell != null
					&& objZalvovexWinGrid.ActiveCell.Column.Index==objZalvovexWinGrid.DisplayLayout.Bands[0].Columns.Count-1)  // Es la ultima columna del ultimo nivel
					
				{
					objZalvovexWinGrid.DisplayLayout.Bands[0].AddNew();
					objZalvovexWinGrid.PerformAction(UltraGridAction.NextRowFromEdit,false,false);
				}
			}
		}
		#endregion
		#endregion



        /// <summary>
        /// Este método recorre el Grid en busca de columnas autonumericas.
        /// Si encuentra alguna coloca en las filas que esten vacias un número 
        /// correlativo desde el último encontrado autonumerico.
        /// </summary>
        public void ponerAutoNumericos()
        {
            // The initial 1 is replaced by the table maximum before it is used.
            int iCorrelativoAutonumericos = 1;
            foreach (StructColumnaGrid objColumnaGrid in this.objArrayListColumnasGrid)
            {
                if (objColumnaGrid.getAutoNumerico())
                {
                    // Each autonumeric column counts on its own from its table's maximum plus one,
                    // e.g. a maximum of 41 gives 42, 43 and so on to the empty cells in row order;
                    // only top-level rows are visited, whatever the column's level.
                    iCorrelativoAutonumericos = siguienteClaveAutoNumerica(objColumnaGrid.getCampoBBDD(), this.asNombresTablas[objColumnaGrid.getNivelAnidamiento()]);
                    foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGrid.Rows)
                    {
                        // Only DBNull cells are filled; a cell already holding a value, even 0,
                        // keeps it.
                        if (objUltraGridRow.Cells[objColumnaGrid.getCampoBBDD()].Value == System.DBNull.Value)
                        {
                            objUltraGridRow.Cells[objColumnaGrid.getCampoBBDD()].Value=iCorrelativoAutonumericos;
                            iCorrelativoAutonumericos++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set by the first inicializarEventos call and never cleared.
        /// </summary>
        bool bEventosYaInicializados = false;

        public String IdRol
        {
            get
            {
                return idRol;
            }
            set
            {
                idRol = value;
            }
        }

        public String IdFormulario
        {
            get
            {
                return idFormulario;
            }
            set
            {
                idFormulario = value;
            }
        }

        /// <summary>
        /// Read when CrearContextMenu runs; a blank value keeps the chart option out of the menu.
        /// </summary>
        public String IdGrid
        {
            get
            {
                return idGrid;
            }
            set
            {
                idGrid = value;
            }
        }

        /// <summary>
        /// Toggled by the Permitir mover menu option.
        /// </summary>
        public bool SePuedeMover
        {
            get
            {
                return bSePuedeMover;
            }
            set
            {
                bSePuedeMover = value;
            }
        }

        public List<ZalvovexButton> ListaBotonesADeshabilitar
        {
            get
            {
                return objListaBotonesADeshabilitar;
            }
            set
            {
                objListaBotonesADeshabilitar = value;
            }
        }

        /// <summary>
        /// Applies the same enabled state to every button in the list; an empty list does nothing.
        /// </summary>
        protected void EstablecerEstadoBotonesVinculados(bool bHabilitados)
        {
            foreach (ZalvovexButton objZalvovexButton in ListaBotonesADeshabilitar)
            {
                objZalvovexButton.Enabled = bHabilitados;
            }
        }




        /// <summary>
        /// Only columns set with setFecha are touched, in top-level rows; each date keeps its day
        /// and loses its time, e.g. 14:35:10 becomes 00:00:00.
        /// </summary>
        public void EstablecerHoraEnCero()
        {
            
            foreach (StructColumnaGrid objColumnaGrid in this.objArrayListColumnasGrid)
            {
                if (objColumnaGrid.isFecha())
                {
                    foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGrid.Rows)
                    {
                        // Cells without a DateTime value, such as DBNull, are left as they are.
                        if (!(objUltraGridRow.Cells[objColumnaGrid.getCampoBBDD()].Value is DateTime))
                            continue;
                        DateTime valor = (DateTime)objUltraGridRow.Cells[objColumnaGrid.getCampoBBDD()].Value;
                        objUltraGridRow.Cells[objColumnaGrid.getCampoBBDD()].Value = valor.Subtract(valor.TimeOfDay);
                    }
                }
            }
        }

		//-----------------------------------------
        /// <summary>
        /// Devuelve un dataset con la seguridad de las columnas del grid
        /// </summary>
        //-----------------------------------------
        public DataSet getSeguridadColumnas() {
            // One row per definition, in registration order, with design visibility and enablement
            // as 1 or 0; this is the shape setSeguridadColumnas reads back. E.g. a visible but
            // disabled IMPORTE column gives ("IMPORTE", 1, 0).
            DataSet objDataset = new DataSet();
            // The table takes the grid control's Name.
            DataTable Tabla = new DataTable(this.objZalvovexWinGrid.Name);
            
            Tabla.Columns.Add("C", typeof(String)); //Guardamos el campo de la tabla
            Tabla.Columns.Add("V", typeof(int));    //Guardamos si esta visible o no la columna
            Tabla.Columns.Add("H", typeof(int));    //Guardamos si esta habilitado o no la columna
            objDataset.Tables.Add(Tabla);

            DataRow dr;
            String sCp = null;
            foreach (StructColumnaGrid objColumnaGrid in this.objArrayListColumnasGrid){
                dr = Tabla.NewRow();
                sCp = objColumnaGrid.getCampoBBDD();

                dr["C"] = sCp;
                if(objColumnaGrid.getVisibleDiseño()){
                    dr["V"] = 1;
                }else{
                    dr["V"] = 0;
                }
                
                if (objColumnaGrid.getHabilitadaDiseño()){
                        dr["H"] = 1;
                    }else{
                        dr["H"] = 0;
                    }
                
	            Tabla.Rows.Add(dr);
            }
            
            return objDataset;
        }

        //-----------------------------------------
        /// <summary>
        /// Modifica la seguridad del grid segun el XML que recibe.
        /// </summary>
        //-----------------------------------------
        public void setSeguridadColumnas(String sXml) {
            long lVisible;
            long lHabilitada;
            String sCp = null;
            
            // A null string changes nothing and does not rebuild the menu. Rows are matched to
            // definitions by exact field name, rows without a match are ignored, and the grid must
            // already be bound because bands and columns are reached by index and key.
            if (sXml != null){
                StringReader objStringReader = new StringReader(sXml);
                XmlTextReader objXmlTextReader = new XmlTextReader(objStringReader);
                // DTD processing is prohibited, so a document carrying a DTD makes reading throw,
                // and no resolver is available for external references.
                objXmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
                objXmlTextReader.XmlResolver = null;
		        
                DataSet objDataset = new DataSet();

                // InferSchema builds the tables from the XML itself; only the first table's rows
                // are read.
                objDataset.ReadXml(objXmlTextReader, XmlReadMode.InferSchema);

                foreach (DataRow dr in objDataset.Tables[0].Rows)
		        {
                    sCp = Convert.ToString(dr["C"]);

                    foreach (StructColumnaGrid objColumnaGrid in this.objArrayListColumnasGrid){
                        if (objColumnaGrid.getCampoBBDD() == sCp){
                            lVisible = Convert.ToInt64(dr["V"]);
                            lHabilitada = Convert.ToInt64(dr["H"]);
                            // A column becomes enabled only when H is 1 and the definition is not
                            // read-only; any other case disables it and greys its header.
                            if (lHabilitada==1&&!objColumnaGrid.getModoSoloLectura()){
                                this.objZalvovexWinGrid.DisplayLayout.Bands[objColumnaGrid.getNivelAnidamiento()].Columns[sCp].CellActivation = Activation.AllowEdit;
                                this.objZalvovexWinGrid.DisplayLayout.Bands[objColumnaGrid.getNivelAnidamiento()].Columns[sCp].Header.Appearance.ForeColor= System.Drawing.Color.Black;
                                objColumnaGrid.setHabilitadaDiseño(true);
                            }else{
                                this.objZalvovexWinGrid.DisplayLayout.Bands[objColumnaGrid.getNivelAnidamiento()].Columns[sCp].CellActivation = Activation.Disabled;
                                this.objZalvovexWinGrid.DisplayLayout.Bands[objColumnaGrid.getNivelAnidamiento()].Columns[sCp].Header.Appearance.ForeColor=System.Drawing.Color.Gray;
                                objColumnaGrid.setHabilitadaDiseño(false);
                            }
                            // Visibility needs V equal to 1 and the caller's Visible flag, so the
                            // XML cannot show a column registered hidden; the break stops at the
                            // first matching definition.
                            if (lVisible == 1 && objColumnaGrid.getVisible()){
                                this.objZalvovexWinGrid.DisplayLayout.Bands[objColumnaGrid.getNivelAnidamiento()].Columns[sCp].Hidden = false;
                                objColumnaGrid.setVisibleDiseño(true);
							    break;
                            }else{
                                this.objZalvovexWinGrid.DisplayLayout.Bands[objColumnaGrid.getNivelAnidamiento()].Columns[sCp].Hidden = true;
                                objColumnaGrid.setVisibleDiseño(false);
							    break;
						    }
                        }
                    }
		        }
            
	            // Rebuilds the menu so its checks follow the new flags.
	            CrearContextMenu();
            }
        }

        /// <summary>
        /// Both pass through EstablecerEstadoOpcionesEdicion, which works on menu positions.
        /// </summary>
        public void EncenderOpcionesEdicion()
        {
            EstablecerEstadoOpcionesEdicion(true);
        }

        public void ApagarOpcionesEdicion()
        {
            EstablecerEstadoOpcionesEdicion(false);
        }

        /// <summary>
        /// Checks items at positions 10 and 11; which items those are depends on whether the chart
        /// option was added at position 11, which shifts every later item by one.
        /// </summary>
        public void HabilitarOpcionesEdicion(PermisoControl objPermiso)
        {
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[10].Checked = objPermiso.EstaHabilitado;
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[11].Checked = objPermiso.EsVisible;
        }

        //-----------------------------------------
        /// <summary>
        /// Muestra u oculta las columnas de los menús de mostrar/ocultar y habilitar/deshabilitar
        /// según su estado y el modo de ejecución del formulario.
        /// </summary>
        //-----------------------------------------
        public void EstablecerOpcionesColumnas()
        {
            // Runs over the show/hide menu (position 0) and the enable/disable menu (position 1),
            // matching each column item to a definition by caption and stopping at the first
            // match. A column renamed from the menu no longer matches and keeps its current item
            // visibility.
            for (int iMenu = 0; iMenu < 2; iMenu++){
                foreach (MenuItem objMenuItemNivel in ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[iMenu].MenuItems){
                    foreach (MenuItem objMenuItemColumna in objMenuItemNivel.MenuItems){
                        foreach (StructColumnaGrid objColumna in this.objArrayListColumnasGrid){
                            if (objColumna.getNombreColumna().Equals(objMenuItemColumna.Text)){
                                // In standard mode, or on a form that is not personalizable, items
                                // follow the design flags; in the other mode every show/hide item
                                // is shown and design enablement is ignored for the enable/disable
                                // items.
                                if (!(((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable) || ((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable && ((ZalvovexFormPersonalizable)((Control)objZalvovexWinGrid).FindForm()).ModoEjecucionEstandar){
                                    if (iMenu == 0){
                                        // A design-hidden column keeps its item when the user hid
                                        // it, so it can be shown again.
                                        objMenuItemColumna.Visible = objColumna.getVisibleDiseño() || objColumna.OlcultadaPorElUsuario;
                                    }
                                    if (iMenu == 1){
                                        objMenuItemColumna.Visible = objColumna.getVisible() && objColumna.getVisibleDiseño() && !objColumna.getModoSoloLectura() && objColumna.getHabilitadaDiseño();
                                    }
                                }else{
                                    if (iMenu == 0){
                                        objMenuItemColumna.Visible = true;
                                    }
                                    if (iMenu == 1){
                                        objMenuItemColumna.Visible = objColumna.getVisible() && objColumna.getVisibleDiseño() && !objColumna.getModoSoloLectura();
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
		#endregion

		#region Metodos Privados

		#region ..........Refresca tamaño columnas
		/// <summary>
		/// Applies every definition to the bound grid after RefrescarGrid's binding. The order is
		/// header lines, then every column of every band hidden, then per definition visibility,
		/// enablement, caption, sizes, editor and alignment, then the menu, and last the grid-wide
		/// overrides.
		/// </summary>
		private void MoldearGrid()
		{
            objZalvovexWinGrid.DisplayLayout.Bands[0].ColHeaderLines = iNumeroLineasHeader;

			UltraGridColumn objUltraGridColumn=null;

            for (int i = 0; i < objZalvovexWinGrid.DisplayLayout.Bands.Count; i++)
            {
                for (int x = 0; x < objZalvovexWinGrid.DisplayLayout.Bands[i].Columns.Count; x++)
                {
                    // Hiding everything first leaves data columns without a definition hidden.
                    objZalvovexWinGrid.DisplayLayout.Bands[i].Columns[x].Hidden = true;
                }
            }

			// Holds the field being processed so the log names the column that failed; it stays
			// "DESCONOCIDA" if the failure comes before the first definition.
			String sNombreColumnaBBDD = "DESCONOCIDA";
			try
			{
                int iNivelColumna;
                int iIndexColumnaExterna;
                ColumnsCollection objColumnsCollection;
                UltraTextEditor objUltraTextEditorAuxiliar;

                foreach (StructColumnaGrid objStructColumnaGrid in objArrayListColumnasGrid)
                {
                    iNivelColumna = objStructColumnaGrid.getNivelAnidamiento();
                    iIndexColumnaExterna = objStructColumnaGrid.getIndexColExterna();
                    sNombreColumnaBBDD = objStructColumnaGrid.getCampoBBDD();
                    objColumnsCollection = objZalvovexWinGrid.DisplayLayout.Bands[iNivelColumna].Columns;
                    if (objStructColumnaGrid.getColumnaExterna()){
                        try{
                            // External columns are inserted at their index; when Insert throws,
                            // the column already in the collection under that key is used.
                            objUltraGridColumn = objColumnsCollection.Insert(iIndexColumnaExterna, sNombreColumnaBBDD);
                        }catch{
                            objUltraGridColumn = objColumnsCollection[sNombreColumnaBBDD];
                        }
                        if (objStructColumnaGrid.isImagen()){
                            objUltraGridColumn.DataType = typeof(byte[]);
                            objUltraGridColumn.Editor = new EmbeddableImageRenderer();
                        }

                        // External columns are formatted before being filled, so a currency or
                        // date type is set before values are written.
                        EstablecerFormatoDeColumna(objStructColumnaGrid, ref objUltraGridColumn);

                        if (!objStructColumnaGrid.getQuery().Equals("")){
                            RellenarColumnasExterna(objStructColumnaGrid);
                        }
                    }else{
                        // Bound columns must exist under the field name in their band.
                        objUltraGridColumn = objColumnsCollection[objStructColumnaGrid.getCampoBBDD()];
                    }
                    // Hidden unless both the caller's and the design visibility are true.
                    objUltraGridColumn.Hidden = !objStructColumnaGrid.getVisible();
					if(!objStructColumnaGrid.getVisibleDiseño()){
						objUltraGridColumn.Hidden = true;
					}

                    // Sets CellActivation and may rewrite the definition's read-only flag; see
                    // HabilitarODeshabilitarColumna.
                    HabilitarODeshabilitarColumna(sNombreColumnaBBDD, objStructColumnaGrid, objUltraGridColumn, objColumnsCollection);
                    
                    objUltraGridColumn.Header.Caption = objStructColumnaGrid.getNombreColumna();
                    objUltraGridColumn.Width = objStructColumnaGrid.getWidth();
                    objUltraGridColumn.MinWidth = objStructColumnaGrid.getMinWidth();
                    objUltraGridColumn.MaxWidth = objStructColumnaGrid.getMaxWidth();
                    objUltraGridColumn.MaxLength = objStructColumnaGrid.getMaxLongitud();

                    // Password columns get their own text editor and single-line cells; every
                    // other column is multi-line.
                    if (objStructColumnaGrid.getCodificada()){
                        objUltraTextEditorAuxiliar= new UltraTextEditor();
                        objUltraTextEditorAuxiliar.PasswordChar = '*';
                        objUltraGridColumn.EditorControl = objUltraTextEditorAuxiliar;
                        objUltraGridColumn.CellMultiLine = DefaultableBoolean.False;
                    }else{
                        objUltraGridColumn.CellMultiLine = DefaultableBoolean.True;
                    }
                    // Only "Izquierda", "Derecha" and "Centro" are recognised; any other text,
                    // including "", gives the default alignment.
                    if (objStructColumnaGrid.getAlineacion().Equals("Izquierda"))
                        objUltraGridColumn.CellAppearance.TextHAlign = HAlign.Left;
                    else if (objStructColumnaGrid.getAlineacion().Equals("Derecha"))
                        objUltraGridColumn.CellAppearance.TextHAlign = HAlign.Right;
                    else if (objStructColumnaGrid.getAlineacion().Equals("Centro"))
                        objUltraGridColumn.CellAppearance.TextHAlign = HAlign.Center;
                    else
                        objUltraGridColumn.CellAppearance.TextHAlign = HAlign.Default;

                    
                    PintarEncabezadoColumna(objUltraGridColumn);

                    if (!objStructColumnaGrid.getColumnaExterna()){
                        EstablecerFormatoDeColumna(objStructColumnaGrid, ref objUltraGridColumn);
                    }
                }

            
                // Built inside the try after all columns, so the menu reflects the final captions
                // and flags, and a failure here is logged the same way.
                CrearContextMenu();
            }catch (Exception excepcion){
                // The failing column is logged before the exception is rethrown to the caller.
                String[] asError = new string[2] { "Error al construir el Grid", "Nombre de la columna que provocó el error: " + sNombreColumnaBBDD };
                BrariTor.Log.LogFormateado(asError);
                throw excepcion;
            }

            objZalvovexWinGrid.DisplayLayout.Override.RowSizing = RowSizing.AutoFixed; 
			// New rows are entered through a template row at the bottom.
			objZalvovexWinGrid.DisplayLayout.Override.AllowAddNew=AllowAddNew.TemplateOnBottom;
			objZalvovexWinGrid.DisplayLayout.Override.AllowRowFiltering=bFiltro;
			objZalvovexWinGrid.DisplayLayout.Override.AllowRowSummaries=AllowRowSummaries.True;
			objZalvovexWinGrid.DisplayLayout.UseFixedHeaders=true;
			objZalvovexWinGrid.DisplayLayout.ViewStyleBand=ViewStyleBand.OutlookGroupBy;
			objZalvovexWinGrid.DisplayLayout.GroupByBox.Prompt = "Arrastre una columna aquí   ";
			
			if(bAutoFitColumns){
				objZalvovexWinGrid.DisplayLayout.AutoFitColumns=true;
			}else{
				objZalvovexWinGrid.DisplayLayout.AutoFitColumns=false;
			}
			// Alternate rows get a light tint.
			objZalvovexWinGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor=Color.FromArgb(239, 251, 252);
			QuitarLineasCeldas();
        }

        /// <summary>
        /// Re-applies the header gradient to every registered column; each must already exist in
        /// its band under its field name.
        /// </summary>
        public void PintarEncabezos()
        {
            UltraGridColumn objUltraGridColumn = null;
            int iNivelColumna;
            int iIndexColumnaExterna;
            string sNombreColumnaBBDD;
            ColumnsCollection objColumnsCollection;

            foreach (StructColumnaGrid objStructColumnaGrid in objArrayListColumnasGrid)
            {
                iNivelColumna = objStructColumnaGrid.getNivelAnidamiento();
                iIndexColumnaExterna = objStructColumnaGrid.getIndexColExterna();
                sNombreColumnaBBDD = objStructColumnaGrid.getCampoBBDD();
                objColumnsCollection = objZalvovexWinGrid.DisplayLayout.Bands[iNivelColumna].Columns;
                objUltraGridColumn = objColumnsCollection[sNombreColumnaBBDD];                 
                PintarEncabezadoColumna(objUltraGridColumn);
            }
        }



        private static void PintarEncabezadoColumna(UltraGridColumn objUltraGridColumn)
        {
            objUltraGridColumn.Header.Appearance.BackColor = Color.DodgerBlue;
            objUltraGridColumn.Header.Appearance.BackColor2 = Color.AliceBlue;
            objUltraGridColumn.Header.Appearance.BackGradientStyle = GradientStyle.HorizontalBump;
        }
		#endregion
        #region ..........Habilitar/Deshabilitar columna
        /// <summary>
        /// Three cases: a read-only grid marks the definition read-only; a design-enabled
        /// definition not marked read-only is opened for editing; any other is disabled and marked
        /// read-only. The mark is stored in the definition, which later refreshes and
        /// EstablecerOpcionesColumnas read.
        /// </summary>
        private void HabilitarODeshabilitarColumna(string sNombreColumna, StructColumnaGrid objStructColumnaGrid, UltraGridColumn objUltraGridColumn, ColumnsCollection objColumnsCollection) {
            if(bGridSoloLectura){
				objStructColumnaGrid.SetColumnaSoloLectura();
			}else if (objStructColumnaGrid.getHabilitadaDiseño()  & !objStructColumnaGrid.getModoSoloLectura()){
				objColumnsCollection[sNombreColumna].CellActivation = Activation.AllowEdit;
                objStructColumnaGrid.SetColumnaLecturaEscritura();
            }
            else{
                objColumnsCollection[sNombreColumna].CellActivation=Activation.Disabled;
                objStructColumnaGrid.SetColumnaSoloLectura();
            }

            // Every read-only outcome ends with a grey header and disabled cells.
            if(objStructColumnaGrid.getModoSoloLectura()){
                objUltraGridColumn.Header.Appearance.ForeColor=System.Drawing.Color.Gray;
                objUltraGridColumn.CellActivation=Activation.Disabled;
            }
        }
        #endregion
        #region ..........Estable Formato a una columna
        /// <summary>
        /// Checks run in sequence and a later style replaces an earlier one: a column set both as
        /// combo and as check ends with CheckBox style.
        /// </summary>
        private void EstablecerFormatoDeColumna(StructColumnaGrid objStructColumnaGrid, ref UltraGridColumn objUltraGridColumn){
            if(!objStructColumnaGrid.getPermitirFiltros())
                objUltraGridColumn.AllowRowFiltering=DefaultableBoolean.False;
            if(!objStructColumnaGrid.getPermitirSumarios())
                objUltraGridColumn.AllowRowSummaries = AllowRowSummaries.False;

            if(objStructColumnaGrid.isDecimal()) {
				objUltraGridColumn.FormatInfo = objCultureInfo;
				// "###,##0." followed by one '0' per decimal place; with 0 places the format ends
				// in the bare decimal point.
				string formato="###,##0.";
				for (int i=0; i<objStructColumnaGrid.getNumeroDecimales();i++){
					formato+="0";
				}
				if(!objStructColumnaGrid.isFormatoColumna())
					objUltraGridColumn.Format=formato;
			}

            if (objStructColumnaGrid.isImagen()) {
                objUltraGridColumn.Editor = new EmbeddableImageRenderer();
            }

			if (objStructColumnaGrid.isMayusculas()) {
				UltraMaskedEdit objUltraMaskedEdit=new UltraMaskedEdit();
				objUltraMaskedEdit.EditAs=EditAsType.String;
				// '>' followed by one 'C' per allowed character, e.g. MaxLongitud 5 gives
				// ">CCCCC".
				String sMascara=">";
				for (int i=0; i<objStructColumnaGrid.getMaxLongitud();i++){
					sMascara+="C";
				}
				objUltraMaskedEdit.InputMask=sMascara;
				objUltraGridColumn.EditorControl=objUltraMaskedEdit;
			}
            if (objStructColumnaGrid.isMoneda()){
                objUltraGridColumn.FormatInfo = objCultureInfo;
                // Currency uses the .NET "c" format with objCultureInfo; external currency columns
                // also get a decimal type so the format applies to their values.
                objUltraGridColumn.Format = "c";
                if (objStructColumnaGrid.getColumnaExterna()){
                    objUltraGridColumn.DataType = Type.GetType("System.Decimal");
                }
            }

			if(objStructColumnaGrid.isCombo()){
				objUltraGridColumn.Style=ColumnStyle.DropDownValidate;
				objUltraGridColumn.ValueList=objStructColumnaGrid.getValueListCombo();
			}

			if(objStructColumnaGrid.isBotonEditar()){
				objUltraGridColumn.Style=ColumnStyle.EditButton;
				objUltraGridColumn.CellButtonAppearance.Image=objStructColumnaGrid.getImageBotonEditar();
				objUltraGridColumn.ButtonDisplayStyle=ButtonDisplayStyle.Always;
			}

			if(objStructColumnaGrid.isBotonNormal()){
				objUltraGridColumn.Style=ColumnStyle.Button;
				objUltraGridColumn.ButtonDisplayStyle=ButtonDisplayStyle.Always;
			}

			if(objStructColumnaGrid.isBotonImagen()){
				objUltraGridColumn.Style=ColumnStyle.Button;
				objUltraGridColumn.CellButtonAppearance.ImageHAlign=HAlign.Center;
				objUltraGridColumn.CellButtonAppearance.Image=objStructColumnaGrid.getImageBotonEditar();
				objUltraGridColumn.ButtonDisplayStyle=ButtonDisplayStyle.Always;
			}

			if(objStructColumnaGrid.IsCheck()){
				objUltraGridColumn.Style=ColumnStyle.CheckBox;
			}

			if(objStructColumnaGrid.isFecha()){
				// External date columns are typed DateTime and styled as dates; bound ones only
				// get the stored format.
				if (objStructColumnaGrid.getColumnaExterna()){
					objUltraGridColumn.DataType = Type.GetType("System.DateTime");
					objUltraGridColumn.Style=ColumnStyle.Date;
				}else{
					objUltraGridColumn.Format = objStructColumnaGrid.getFormatoFecha();
				}
			}
			if(objStructColumnaGrid.isFechaHora())
			{
				ZalvovexDateTimeEditor objZalvovexDateTimeEditor = new ZalvovexDateTimeEditor();
				// Date-and-time columns get a ZalvovexDateTimeEditor with a fixed day/month/year
				// and 12-hour time mask with AM/PM designator.
				objZalvovexDateTimeEditor.MaskInput = "{LOC}dd/mm/yyyy hh:mm:ss tt";					
				objUltraGridColumn.EditorControl = objZalvovexDateTimeEditor;
			}
			if (objStructColumnaGrid.isTextoMascara())
			{
				UltraMaskedEdit objUltraMaskedEdit=new UltraMaskedEdit();
				objUltraMaskedEdit.EditAs=EditAsType.String;
				objUltraMaskedEdit.InputMask=objStructColumnaGrid.getTextoMascara();
				objUltraMaskedEdit.DataMode = objStructColumnaGrid.getIncluirCaracteres() ? Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth : Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                objUltraMaskedEdit.ClipMode = objStructColumnaGrid.getIncluirCaracteres() ? Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth : Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                objUltraMaskedEdit.DisplayMode = objStructColumnaGrid.getIncluirCaracteres() ? Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth : Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
				objUltraGridColumn.EditorControl=objUltraMaskedEdit;
			}
		}
		#endregion

        #region ..........Rellenar columnas externas
        /// <summary>
        /// Fills an external column during MoldearGrid for band 0 rows only; a definition on
        /// another level throws, which MoldearGrid logs and rethrows. Unlike
        /// ArmarYEjecutarConsulta, a row with a DBNull key field keeps its current value instead of
        /// being blanked.
        /// </summary>
        private void RellenarColumnasExterna(StructColumnaGrid objStructColumnaGrid){
            for (int iContadorFilas = 0; iContadorFilas < objZalvovexWinGrid.Rows.Count; iContadorFilas++){
                String sQuery = objStructColumnaGrid.getQuery();
                Object objValor = new Object();
                // setParametrosColExterna refuses empty lists, so at least one condition is built;
                // the query text starts afresh from the prefix for each row.
                for (int iContCampos = 0; iContCampos < objStructColumnaGrid.getCamposTabla().Count; iContCampos++){
                    if (iContCampos != 0){
                        sQuery += " AND ";
                    }
                    String sCampo = Convert.ToString(objStructColumnaGrid.getCamposGrid()[iContCampos]);
                    if (objStructColumnaGrid.getNivelAnidamiento() == 0){

						UltraGridCell objUltraGridCell = objZalvovexWinGrid.Rows[iContadorFilas].Cells[sCampo];
                        objValor = objUltraGridCell.Value;
                        String sTipoDato = objUltraGridCell.Value.GetType().ToString();
						
                        if (objValor.Equals(DBNull.Value)){
                            break;
                        }else{
                            sQuery += objStructColumnaGrid.getCamposTabla()[iContCampos] + " = ";
                            if (sTipoDato.Equals("System.String") || sTipoDato.Equals("System.DateTime"))
                                sQuery += "'" + Convert.ToString(objValor).Replace("'", "''") + "'";
                            else
                                sQuery += Convert.ToString(objValor);
                        }
                    }else
                        throw new Exception("Columna externa para mas de un nivel no implementado");
                }
                if ((objStructColumnaGrid.getNivelAnidamiento() == 0) && !objValor.Equals(DBNull.Value)){
                    objZalvovexWinGrid.Rows[iContadorFilas].Cells[objStructColumnaGrid.getCampoBBDD()].Value = AccesorSQL.ExecuteString(sQuery);
	            }
            }
        }
        #endregion
        #region ..........Crear Context Menu clasico
        /// <summary>
        /// Builds a new menu on every call and assigns it to the grid. Items are added in a fixed
        /// order that other methods rely on by position: 0 show/hide, 1 enable/disable, 3 rename
        /// columns, 4 column colour, and 11 charts when present.
        /// </summary>
        private void CrearContextMenu(){
            //el SI por si da error el NO el IF no se ejecuta
            bool error=false;
            ContextMenu objContextMenu = new ContextMenu();
			objContextMenu.MenuItems.Add(sConstMosOcuCols);
			objContextMenu.MenuItems.Add(sConstHabDeshabCols);
			objContextMenu.MenuItems.Add(sConstCamNomInforme, new System.EventHandler(OptionClick));
			objContextMenu.MenuItems.Add(sConstCamNomCols);
			objContextMenu.MenuItems.Add(sConstCamColorCols);
			objContextMenu.MenuItems.Add(sConstRestaurar, new System.EventHandler(OptionClick));
            objContextMenu.MenuItems.Add(sConstExpExcel, new System.EventHandler(OptionClick));
			objContextMenu.MenuItems.Add(sConstImprimir, new System.EventHandler(OptionClick));
			objContextMenu.MenuItems.Add(sConstCopiarFila, new System.EventHandler(OptionClick));
			objContextMenu.MenuItems.Add(sConstCopiarCR_CSV, new System.EventHandler(OptionClick));
			objContextMenu.MenuItems.Add(sConstCopiarCR_EXC, new System.EventHandler(OptionClick));
            try{
                // The chart item is added only for a non-blank IdGrid; if this throws, the item is
                // hidden and error keeps the second handler below from repeating the notice.
                if (!this.IdGrid.Trim().Equals(string.Empty)){
                    objContextMenu.MenuItems.Add(sConstGrafico, new EventHandler(OptionGraficosClick));
                }
            }catch{
                error=true;
                foreach (MenuItem mi in objContextMenu.MenuItems){
                    if (mi.Text.ToUpper().Trim().Equals(sConstGrafico.ToUpper())){
                        mi.Visible = false;
                    }
                }
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe la tabla NetGraficos. La opción de generación de gráficos a partir de la grilla no estará habilitada.\nContacte con el Soporte Técnico.\nTeléfono:  +00 00 000 00 00\nhttp://www.soporte.example", "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            objContextMenu.MenuItems.Add("-",new EventHandler(OptionClick2));
			objContextMenu.MenuItems.Add(sConstHabilitado,new EventHandler(this.OptionClick2));
            objContextMenu.MenuItems.Add(sConstVisible, new EventHandler(this.OptionClick2));
            objContextMenu.MenuItems.Add("-",new EventHandler(OptionClick2));
			objContextMenu.MenuItems.Add(sConstCambiarTamaño,new EventHandler(OptionClick2));
            objContextMenu.MenuItems.Add(sConstPermitirMover, new EventHandler(OptionClick2));
            // Only one fixed IdFormulario value gets a separator and the I.V.A. option after the
            // edit options.
            if (this.IdFormulario.Trim().Equals("0700136")) {
                objContextMenu.MenuItems.Add("-", new EventHandler(OptionClick));
                objContextMenu.MenuItems.Add(sConstAplicarIva, new EventHandler(OptionClick));
            }
			
			
			// A new table per rebuild, so keys of the discarded menu do not linger.
			objHashtableKeys = new Hashtable();				
            // The same level and column submenus go under positions 0, 1, 3 and 4, built by the
            // same loop, so a column has the same level and index in each.
            IntroducirElementosMenuItem(objContextMenu.MenuItems[0], objHashtableKeys);
            IntroducirElementosMenuItem(objContextMenu.MenuItems[1], objHashtableKeys);
            IntroducirElementosMenuItem(objContextMenu.MenuItems[3], objHashtableKeys);
            IntroducirElementosMenuItem(objContextMenu.MenuItems[4], objHashtableKeys);

            try{
                // Comprobar si existe la tabla NETGRAFICOS
                if (!this.IdGrid.Trim().Equals(string.Empty)){
					// Position 11 is the chart item here because the same IdGrid test added it; a
					// failure while reading stored charts hides it and shows the notice once.
					IntroducirElementosMenuItemGrafico(objContextMenu.MenuItems[11], objHashtablegraficoKeys);
                }
            }
            catch{
                foreach (MenuItem mi in objContextMenu.MenuItems){
                    if (mi.Text.ToUpper().Trim().Equals(sConstGrafico.ToUpper())){
                        mi.Visible = false;
                    }
                }
                if (!error){
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe la tabla NetGraficos. La opción de generación de gráficos a partir de la grilla no estará habilitada.\nContacte con el Soporte Técnico.\nTeléfono:  +00 00 000 00 00\nhttp://www.soporte.example", "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                }
            }
            ((Control)objZalvovexWinGrid).ContextMenu=objContextMenu;

            // On a personalizable form, the edit options show only outside standard execution
            // mode, and the column items are then filtered by their flags.
            if(((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable){
                bool bEncender = (((ZalvovexFormPersonalizable)((Control)objZalvovexWinGrid).FindForm()).ModoEjecucionEstandar == false);
                EstablecerEstadoOpcionesEdicion(bEncender);
                EstablecerOpcionesColumnas();
			}
        }
        #endregion
        #region ..........Crear Context Menu opciones grafico
        /// <summary>
        /// Adds the new, existing and show-all entries; the stored charts are listed under the
        /// existing entry.
        /// </summary>
        private void IntroducirElementosMenuItemGrafico(MenuItem objMenuItem,Hashtable objHashtablegraficoKeys) {
            objMenuItem.MenuItems.Add(sConstCrearGrafico, new EventHandler(OptionGraficosClick));
            objMenuItem.MenuItems.Add(sConstGraficoExistente, new EventHandler(OptionGraficosClick));
			objMenuItem.MenuItems.Add(sConstMostrarGraficos, new EventHandler(OptionGraficosClick));
            IntroducirElementosMenuItemDinamicos(objMenuItem.MenuItems[1],objHashtablegraficoKeys);
        }
        #endregion
        #region ..........Crear Context Menu opciones grafico - Dinamicos
        /// <summary>
        /// Lists every stored chart of this role, form and grid: column 1 is the title shown,
        /// column 0 the key. The lookup maps key to "key|title", e.g. (12, "Ventas") becomes "12" →
        /// "12|Ventas", and each title gets Ver, Editar and Eliminar children tagged with it. A
        /// repeated key makes Hashtable.Add throw, which CrearContextMenu handles by hiding the
        /// chart item.
        /// </summary>
        private void IntroducirElementosMenuItemDinamicos(MenuItem objMenuItem,Hashtable objHashtablegraficoKeys){
            DataTable objDataTable = VelvoRia.SQLOrathor.Tablas.NetGraficos.dtGraficos(objBBDDConexion, IdRol, IdFormulario, IdGrid);
            int i = 0;
            objHashtablegraficoKeys.Clear();
            foreach (DataRow dataRow in objDataTable.Rows)            {
                objMenuItem.MenuItems.Add(dataRow[1].ToString(), new EventHandler(OptionGraficosClick));
                objHashtablegraficoKeys.Add(dataRow[0].ToString(),dataRow[0].ToString()+"|"+dataRow[1].ToString());
                objMenuItem.MenuItems[i].MenuItems.Add(sConstGraficoVer, new EventHandler(OptionGraficosClick));
                objMenuItem.MenuItems[i].MenuItems[0].Tag=dataRow[1].ToString();
                objMenuItem.MenuItems[i].MenuItems.Add(sConstGraficoEditar, new EventHandler(OptionGraficosClick));
                objMenuItem.MenuItems[i].MenuItems[1].Tag = dataRow[1].ToString();
                objMenuItem.MenuItems[i].MenuItems.Add("Eliminar", new EventHandler(OptionGraficosClick));
                objMenuItem.MenuItems[i].MenuItems[2].Tag=dataRow[1].ToString();
                i++;
            }
            // With no stored charts a placeholder entry is shown; OptionGraficosClick has no
            // branch for its text, so clicking it only flags unsaved changes.
            if (i == 0){
                objMenuItem.MenuItems.Add("No existen Gráficos", new EventHandler(OptionGraficosClick));
            }
        }
        #endregion

		#region ..........Crear Context Menu opciones grafico - Dinamicos
		/// <summary>
		/// Any chart click first flags unsaved changes on a personalizable form, then dispatches on
		/// the item text.
		/// </summary>
		private void OptionGraficosClick(object sender, System.EventArgs e){
			MenuItem Aux=new MenuItem();
			Aux=((MenuItem)sender);
			if(((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable){
                ((ZalvovexFormPersonalizable)((Control)objZalvovexWinGrid).FindForm()).HayCambiosSinGuardar = true;
			}

			if (Aux.Text.Equals(sConstCrearGrafico)){
                GenerarGraficos(objDataSet,string.Empty);
			}else if (Aux.Text.Equals(sConstGraficoVer)){
				// Finds the key by comparing each entry's title with the clicked item's Tag; with
				// two charts of the same title, whichever the Hashtable enumerates first wins. The
				// menu is rebuilt afterwards so the list follows the database.
				foreach (DictionaryEntry de in objHashtablegraficoKeys){
					string sCodigo = de.Value.ToString();
					string[] sCode=sCodigo.Split('|');
					string sKeyStrGrafico = sCode[0];
					string sKeyAux=sCode[1];
					if (Aux.Tag.ToString().Equals(sKeyAux))	{
						VerGrafico(sKeyStrGrafico);
						CrearContextMenu();
						break;
					}
				}
			}else if (Aux.Text.Equals(sConstGraficoEditar))	{
                foreach (DictionaryEntry de in objHashtablegraficoKeys)  {
                    string sCodigo = de.Value.ToString();
                    string[] sCode=sCodigo.Split('|');
                    string sKeyStrGrafico = sCode[0];
                    string sKeyAux=sCode[1];
                    if (Aux.Tag.ToString().Equals(sKeyAux))
                    {
                        // Editing reloads the DataSet stored with the chart and opens the wizard
                        // on it, preloaded with the stored columns and properties.
                        DataSet objDataSetAuxiliar = GenerarDataset(sKeyStrGrafico);
                        GenerarGraficos(objDataSetAuxiliar, sKeyStrGrafico);
						CrearContextMenu();
						break;
					}
				}
			}
			else if (Aux.Text.Equals("Eliminar"))
			{
				DialogResult respuesta;
				respuesta=Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("¿Desea eliminar el gráfico?","Eliminar gráfico",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo,Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
				if (respuesta == DialogResult.Yes)
                    EliminarGrafico(Aux.Tag.ToString());
				//mostramos pantalla con todos los graficos generados
			}else if(Aux.Text.Equals(sConstMostrarGraficos)){
				this.MostrarPantallaGraficos();
			}
        }
		#endregion
        #region ..........Mostrar Pantalla Graficos
        /// <summary>
        /// Shows every stored chart of this role, form and grid in a new FormContenedor, or a
        /// notice when there is none to show.
        /// </summary>
        public void MostrarPantallaGraficos(){
            DataTable objDataTable=null;

            DataTable objDataTable2 = VelvoRia.SQLOrathor.Tablas.NetGraficos.tablaGraficos(objBBDDConexion, IdRol, IdFormulario, IdGrid);

            byte[] byteArrayStream = null;
            MemoryStream objMemoryStream = null;
            if(this.objFormContenedor!=null){
                int i=0;
                // When a window already exists, index 0 is removed repeatedly until RemoveAt
                // throws on the empty list, which ends the loop; the list is thus emptied and the
                // old window hidden before reloading.
                while (true){
                    if(objListGraficos == null){
                        //Quiere decir que son graficos que estamos mostrando con el maximized
						break;
                    }else{
                        try{
						    objListGraficos.RemoveAt(i);
					    }catch{
						    break;
					    }
                    }
                }
		        this.objFormContenedor.Visible=false;
            }
            
            foreach (DataRow dataRow in objDataTable2.Rows){
                // Rows without a stored chart table are skipped; each other row rebuilds a
                // UsrGrafico from the stored XML table and columns, with flags stored as 1 for
                // true.
                if (dataRow["DATATABLEGRAFICO"]!= DBNull.Value){
                    byteArrayStream =(byte[])(dataRow["DATATABLEGRAFICO"]);
                    // The bytes are written into the stream and the position reset to 0 so ReadXml
                    // reads from the start.
                    objMemoryStream = new MemoryStream(byteArrayStream.Length);
                    objMemoryStream.Write(byteArrayStream, 0, byteArrayStream.Length);
                    objMemoryStream.Position = 0;
                    objDataTable = new DataTable();
                    objDataTable.ReadXml(objMemoryStream);
                    UsrGrafico objUsrGrafico = new UsrGrafico();
                    objUsrGrafico.ObjDataTable = objDataTable;
                    // Chart type and legend position are stored by enum name; Enum.Parse throws on
                    // a name the enum does not define.
                    objUsrGrafico.TipoGrafico = (ChartType) Enum.Parse(typeof(ChartType), dataRow["TIPOGRAFICO"].ToString());
                    objUsrGrafico.Titulo = dataRow["TITULO"].ToString();
                    objUsrGrafico.TituloIzquierda = dataRow["TITULOIZQUIERDA"].ToString();
                    objUsrGrafico.TituloInferior = dataRow["TITULOINFERIOR"].ToString();
                    objUsrGrafico.PosicionLeyenda = (LegendLocation)Enum.Parse(typeof(LegendLocation), dataRow["POSICIONLEYENDA"].ToString());
                    objUsrGrafico.MostrarCero = (Convert.ToInt32(dataRow["MOSTRARCERO"].ToString()) == 1) ? true : false;
                    objUsrGrafico.MostraLeyenda = (Convert.ToInt32(dataRow["MOSTRALEYENDA"].ToString()) == 1) ? true : false;
                    objUsrGrafico.ColumnasPorFila = (Convert.ToInt32(dataRow["COLUMNASPORFILA"].ToString()) == 1) ? true : false;
                    objUsrGrafico.Textura = (Convert.ToInt32(dataRow["TEXTURA"].ToString()) == 1) ? true : false;
                    objUsrGrafico.Sombra = (Convert.ToInt32(dataRow["SOMBRA"].ToString()) == 1) ? true : false;
                    objUsrGrafico.TresD = (Convert.ToInt32(dataRow["TRESD"].ToString()) == 1) ? true : false;
                    objUsrGrafico.Pendiente = (Convert.ToInt32(dataRow["PENDIENTE"].ToString()) == 1) ? true : false;
                    objUsrGrafico.Intervalo = Convert.ToDouble(dataRow["INTERVALO"].ToString());
                    objUsrGrafico.RotacionX =  float.Parse(dataRow["ROTACIONX"].ToString());
                    objUsrGrafico.RotacionY = float.Parse(dataRow["ROTACIONY"].ToString());
                    objUsrGrafico.RotacionZ = float.Parse(dataRow["ROTACIONZ"].ToString());
                    objListGraficos.Add(objUsrGrafico);
                }
            }
            // The new window takes the grid form's MDI parent.
            if (objListGraficos.Count > 0)  {
                this.objFormContenedor = new FormContenedor(this.objListGraficos);
                this.objFormContenedor.MdiParent = ((Control)objZalvovexWinGrid).FindForm().MdiParent;
                this.objFormContenedor.Show();
            }else{
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existe gráficos para mostrar", "Aviso",Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }
        }
        #endregion
        #region ..........Generar Dataset//Funcion que recupera de la BBDD el DataSet del Grafico para su posterior modificación
        /// <summary>
        /// En esta funcion se recupera de la BBDD el DataSet del Grafico 
        /// para su posterior modificación 
        /// </summary>
        /// <param name="sCodigo">Clave del grafico</param>
        /// <returns>Dataset del grafico</returns>
        private DataSet GenerarDataset(string sCodigo){
            // Returns an empty DataSet when no origin table is stored; the key must parse as an
            // int.
            byte[] byteArrayStream = null;
            MemoryStream objMemoryStream = null;
            DataSet objDataSetAuxiliar = new DataSet();
            DataRow objCampos=VelvoRia.SQLOrathor.Tablas.NetGraficos.rowGraficos(objBBDDConexion,IdRol,IdFormulario,IdGrid, int.Parse(sCodigo));
            if (objCampos["DATATABLEGRAFICOORIGEN"]!=DBNull.Value){
                byteArrayStream =(byte[])(objCampos["DATATABLEGRAFICOORIGEN"]);
                objMemoryStream = new MemoryStream(byteArrayStream.Length);
                objMemoryStream.Write(byteArrayStream, 0, byteArrayStream.Length);
                objMemoryStream.Position = 0;
                objDataSetAuxiliar.ReadXml(objMemoryStream);
            }
            return objDataSetAuxiliar;
        }
        #endregion
        #region ..........Generar Graficos
        /// <summary>
        /// En esta funcion se recoge del Grid los datos necesarios 
        /// y se llama a las pantallas pertinentes para la generación del Grafico
        /// </summary>
        private void GenerarGraficos(DataSet objDataSet,string sCodigo) {
			// Opens the wizard on the rows the grid currently shows and, when it finishes, saves
			// or updates the chart and reopens the chart window.
			frmAsistente objFrmAsistente=new frmAsistente(objZalvovexWinGrid.CopiaSinDataSet());
			//Cargar parametros dataset a la pantalla
			DataSet objDataSetClonado = null;
			// Clone copies the schema without rows; only band-0 rows not filtered out are copied
			// into the first table, e.g. a filter leaving 3 of 10 rows charts those 3.
			objDataSetClonado=objDataSet.Clone();
			int iContFilasDentroFiltro=0;
            //Copiamos los datos en el Dataset que si que contenga lo que aparece en el grid.
			foreach (UltraGridRow objUltraGridRowActual in objZalvovexWinGrid.Rows)
			{
				if(!objUltraGridRowActual.IsFilteredOut)
				{
					DataRowView objDataRowViewActual=(DataRowView)objUltraGridRowActual.ListObject;
					objDataSetClonado.Tables[0].Rows.Add(objDataRowViewActual.Row.ItemArray);
					iContFilasDentroFiltro++;
				}
			}
			// When the filter leaves nothing, the full DataSet is charted instead of an empty one.
			if (iContFilasDentroFiltro==0){
				objDataSetClonado=objDataSet;
			}

			objFrmAsistente.pDataSet=objDataSetClonado;

            //Si el formulario viene por grafico existente - Vemos sus datos y los cargamos
            if (!sCodigo.Equals(string.Empty)){
                // Only an existing chart preloads its columns and properties.
                objFrmAsistente.Columnas = ColumnasGrafico(sCodigo);
                objFrmAsistente.Propiedades = PropiedadesGrafico(sCodigo);
            }
			
			objFrmAsistente.ShowDialog();

			frmPaso5 objFrmPaso6 = objFrmAsistente.GetStep("frmPaso5")as frmPaso5;
			//Si ha llegado al paso de final
			//Rescato y creo el Grafico
			if (objFrmPaso6.Finalizar.Equals("OK")){
				// Reached only when the last step reports "OK"; settings come from the step
				// registered as "frmPaso4", and effects 0 to 3 map to texture, shadow, 3D and
				// slope.
				frmPaso4 objFrmPaso5 = objFrmAsistente.GetStep("frmPaso4") as frmPaso4;
				UsrGrafico objUsrGrafico = new UsrGrafico();

				objUsrGrafico.TipoGrafico = objFrmPaso5.objZalvovexChartFinal.ChartType;
                objUsrGrafico.ObjDataTable = objFrmPaso5.objDataTableDatos;

                objUsrGrafico.Titulo = objFrmPaso5.objZalvovexChartFinal.TitleTop.Text;
                objUsrGrafico.TituloIzquierda = objFrmPaso5.objZalvovexChartFinal.TitleLeft.Text;
                objUsrGrafico.TituloInferior = objFrmPaso5.objZalvovexChartFinal.TitleBottom.Text;
			    objUsrGrafico.MostrarCero = objFrmPaso5.objZalvovexChartFinal.Data.ZeroAligned;
			    objUsrGrafico.MostraLeyenda = objFrmPaso5.objZalvovexChartFinal.Legend.Visible;
			    objUsrGrafico.ColumnasPorFila=objFrmPaso5.objZalvovexChartFinal.ColorModel.Skin.ApplyRowWise;
                objUsrGrafico.PosicionLeyenda = objFrmPaso5.objZalvovexChartFinal.Legend.Location;
                objUsrGrafico.Intervalo =(double)objFrmPaso5.objZalvovexChartFinal.Axis.Y.TickmarkInterval;
                objUsrGrafico.Textura = ((Infragistics.UltraChart.Resources.Appearance.Effect)objFrmPaso5.objZalvovexChartFinal.Effects.Effects[0]).Enabled;
                objUsrGrafico.Sombra = ((Infragistics.UltraChart.Resources.Appearance.Effect)objFrmPaso5.objZalvovexChartFinal.Effects.Effects[1]).Enabled;
                objUsrGrafico.TresD = ((Infragistics.UltraChart.Resources.Appearance.Effect)objFrmPaso5.objZalvovexChartFinal.Effects.Effects[2]).Enabled;
                objUsrGrafico.Pendiente = ((Infragistics.UltraChart.Resources.Appearance.Effect)objFrmPaso5.objZalvovexChartFinal.Effects.Effects[3]).Enabled;
                objUsrGrafico.RotacionX = objFrmPaso5.objZalvovexChartFinal.Transform3D.XRotation;
                objUsrGrafico.RotacionY = objFrmPaso5.objZalvovexChartFinal.Transform3D.YRotation;
                objUsrGrafico.RotacionZ = objFrmPaso5.objZalvovexChartFinal.Transform3D.ZRotation;

                // Added to the open list before saving; GrabarGrafico takes it out again on
                // failure.
                objListGraficos.Add(objUsrGrafico);

                //Opciones cuando viene avisado que es un nuevo gráfico
                if (sCodigo.Trim().Equals(string.Empty)){
                    //Buscamos si existe un grafico con ese nombre
                    int iExisteGrafico = VelvoRia.SQLOrathor.Tablas.NetGraficos.getExisteGrafico(objBBDDConexion, IdRol, IdFormulario, IdGrid, objUsrGrafico.Titulo);
                    
                    // A new chart whose title already exists for this grid is renamed through an
                    // input box; the name typed there is not checked again.
                    if (iExisteGrafico > 0){
                        string sResultado=InputBox.InputBox.ShowInputBox("El Nombre de este graficos ya existe");
                        objUsrGrafico.Titulo=sResultado;
                    }
                    // On success the menu is rebuilt so the chart appears under the existing
                    // charts.
                    if (GrabarGrafico(objUsrGrafico)){
                        //Cargamos de nuevo los menus
                        CrearContextMenu();
                        if (objFormContenedor != null)
                        {
                            // Purges closed or null entries, restarting from 0 after each removal,
                            // and turns Textura off on the survivors; e.g. [A, disposed B, C]
                            // drops B and resets A and C.
                            int i = 0;
                            while (true)
                            {
                                if (i == objListGraficos.Count)
                                {
                                    break;
                                }
                                else
                                {
                                    if (objListGraficos[i] == null || ((UsrGrafico)objListGraficos[i]).IsDisposed)
                                    {
                                        objListGraficos.RemoveAt(i);
                                        i = 0;
                                    }
                                    else
                                    {
                                        ((UsrGrafico)objListGraficos[i]).Textura = false;
                                        i++;
                                    }
                                }
                            }
                            this.objFormContenedor.Visible = false;
                        }
                        // The window is recreated even when none existed before.
                        this.objFormContenedor = new FormContenedor(this.objListGraficos);
                        this.objFormContenedor.MdiParent = ((Control)objZalvovexWinGrid).FindForm().MdiParent;
                        this.objFormContenedor.Show();
                    }
                    
                }else{//Si es una actualizacion.
                    // Update path, followed by the same menu rebuild and window refresh as for a
                    // new chart.
                    if (this.ActualizarGrafico(objUsrGrafico, sCodigo)){
                        //Cargamos de nuevo los menus
                        CrearContextMenu();
                        if (objFormContenedor != null)
                        {
                            int i = 0;
                            while (true)
                            {
                                if (i == objListGraficos.Count)
                                {
                                    break;
                                }
                                else
                                {
                                    if (objListGraficos[i] == null || ((UsrGrafico)objListGraficos[i]).IsDisposed)
                                    {
                                        objListGraficos.RemoveAt(i);
                                        i = 0;
                                    }
                                    else
                                    {
                                        ((UsrGrafico)objListGraficos[i]).Textura = false;
                                        i++;
                                    }
                                }
                            }
                            this.objFormContenedor.Visible = false;
                        }
                        this.objFormContenedor = new FormContenedor(this.objListGraficos);
                        this.objFormContenedor.MdiParent = ((Control)objZalvovexWinGrid).FindForm().MdiParent;
                        this.objFormContenedor.Show();
                    }
                }
                // The wizard is closed here only after the chart was built.
                objFrmAsistente.Close();
            }
        }
        #endregion
        #region ..........PropiedadesGrafico
        /// <summary>
        /// Se coge del campo char(255).Todas las propiedades para la generación del Grafico.
        /// </summary>
        /// <param name="sCodigo">Key</param>
        /// <returns>Propiedades</returns>
        private string[] PropiedadesGrafico(string sCodigo){
            // Returns the stored properties in a fixed order: 16 fields each followed by '|' give
            // 17 entries, the last empty. A '|' inside a title shifts every later field by one.
            DataRow objCampos=VelvoRia.SQLOrathor.Tablas.NetGraficos.rowGraficos(objBBDDConexion,IdRol,IdFormulario,IdGrid,int.Parse(sCodigo));
            string[] sColumnas=null;
            string sCadena=string.Empty;

            sCadena+=objCampos["TIPOGRAFICO"].ToString()+"|";
                sCadena+=objCampos["TITULO"].ToString()+"|";
                sCadena+=objCampos["TITULOIZQUIERDA"].ToString()+"|";
                sCadena+=objCampos["TITULOINFERIOR"].ToString()+"|";
                sCadena+=objCampos["MOSTRARCERO"].ToString()+"|";
                sCadena+=objCampos["MOSTRALEYENDA"].ToString()+"|";
                sCadena+=objCampos["COLUMNASPORFILA"].ToString()+"|";
                sCadena+=objCampos["POSICIONLEYENDA"].ToString()+"|";
                sCadena+=objCampos["INTERVALO"].ToString()+"|";
                sCadena+=objCampos["TEXTURA"].ToString()+"|";
                sCadena+=objCampos["SOMBRA"].ToString()+"|";
                sCadena+=objCampos["TRESD"].ToString()+"|";
                sCadena+=objCampos["PENDIENTE"].ToString()+"|";
                sCadena+=objCampos["ROTACIONX"].ToString()+"|";
                sCadena+=objCampos["ROTACIONY"].ToString()+"|";
                sCadena+=objCampos["ROTACIONZ"].ToString()+"|";

                string sPropiedades = sCadena.Trim();
                sColumnas = sPropiedades.Split('|');
            return sColumnas;
        }
        #endregion
        #region ..........ColumnasGrafico
        /// <summary>
        /// Se coge del campo del textbox el nombre de las columnas.
        /// </summary>
        /// <param name="sCodigo">Key</param>
        /// <returns>Columnas</returns>
        private string[] ColumnasGrafico(string sCodigo)
        {
            // Returns the captions of the stored chart table's columns plus a trailing empty
            // entry, or null when no table is stored.
            DataRow objCampos=VelvoRia.SQLOrathor.Tablas.NetGraficos.rowGraficos(objBBDDConexion,IdRol,IdFormulario,IdGrid,int.Parse(sCodigo));
            DataTable objDataTable = new DataTable();
            byte[] byteArrayStream = null;
            MemoryStream objMemoryStream = null;
            string[] sColumnas=null;
            string sCadena=string.Empty;
            
            if (objCampos["DATATABLEGRAFICO"]!=DBNull.Value)
             {
                byteArrayStream = (byte[])(objCampos["DATATABLEGRAFICO"]);
                objMemoryStream = new MemoryStream(byteArrayStream.Length);
                objMemoryStream.Write(byteArrayStream, 0, byteArrayStream.Length);
                objMemoryStream.Position = 0;
                objDataTable.ReadXml(objMemoryStream);
                 
                foreach (DataColumn dc in objDataTable.Columns)
                {
                    sCadena += dc.Caption + "|";
                }
                
                string sColums = sCadena.Trim();
                sColumnas = sColums.Split('|');
            }
             return sColumnas;
        }
        #endregion
        #region ..........ActualizarGrafico
        /// <summary>
        /// Proceso de actualización de los graficos actuales. Son enviadas a la BBDD
        /// tanto el grid como el grafico, ademas de diferentes parametros.
        /// </summary>
        /// <param name="objUsrGrafico">Datos del Grafico</param>
        /// <param name="sCodigo">Clave del Grafico</param>
        /// <returns>True:En caso de exito </returns>
        private bool ActualizarGrafico(UsrGrafico objUsrGrafico, string sCodigo){
			// Sends four blobs, the grid layout, the chart preset, the chart table and the origin
			// table (first table only, both tables with schema), plus the flags as 1 or 0. Any
			// exception shows a notice and returns false.
			bool bReturn = false;
            try{
                //Guardarmos los datos del grid.
                MemoryStream objMemoryStream = new MemoryStream();
                // The whole layout is saved to memory and copied out by length from position 0.
                objZalvovexWinGrid.DisplayLayout.Save(objMemoryStream, PropertyCategories.All);//exporta propiedads del grid (si todas las propiedads de un grid a un memorystream)
                objMemoryStream.Position = 0;
                byte[] byteStreamLayout = new byte[(int)objMemoryStream.Length];
                objMemoryStream.Read(byteStreamLayout, 0, (int)objMemoryStream.Length);

                //Guardamos la configuración del grafico.
                MemoryStream objMemoryStream2 = new MemoryStream();
                objUsrGrafico.objZalvovexChart.SavePreset(objMemoryStream2, "Preset", "Preset del Grafico", Infragistics.Win.UltraWinChart.WinChartHelper.PresetType.All);
                objMemoryStream2.Position = 0;
                byte[] byteStreamPreset = new byte[(int)objMemoryStream2.Length];
                objMemoryStream2.Read(byteStreamPreset, 0, (int)objMemoryStream2.Length);

                //Guardamos los datos del grafico.
                MemoryStream objMemoryStream3 = new MemoryStream();
                DataTable objDataTable = objUsrGrafico.ObjDataTable;
                objDataTable.WriteXml(objMemoryStream3, XmlWriteMode.WriteSchema);
                objMemoryStream3.Position = 0;
                byte[] byteStreamDataTable = new byte[(int)objMemoryStream3.Length];
                objMemoryStream3.Read(byteStreamDataTable, 0, (int)objMemoryStream3.Length);
                
                //Guardarmos los datos del grid.
                MemoryStream objMemoryStream4 = new MemoryStream();
                // An update stores only the DataSet's first table, while GrabarGrafico stores the
                // whole DataSet.
                DataTable objDataTableOrigen= objDataSet.Tables[0];
                objDataTableOrigen.WriteXml(objMemoryStream4, XmlWriteMode.WriteSchema);
                objMemoryStream4.Position = 0;
                
                byte[] byteStreamDataTableOrigen= new byte[(int)objMemoryStream4.Length];
                objMemoryStream4.Read(byteStreamDataTableOrigen, 0, (int)objMemoryStream4.Length);
                
                int iMostrarCero=objUsrGrafico.MostrarCero? 1:0;
                int iMostraLeyenda=objUsrGrafico.MostraLeyenda? 1:0;
                int iColumnasPorFila=objUsrGrafico.ColumnasPorFila? 1:0;
                int iTextura=objUsrGrafico.Textura? 1:0;
                int iSombra=objUsrGrafico.Sombra? 1:0;
                int iTresD=objUsrGrafico.TresD? 1:0;
                int iPendiente=objUsrGrafico.Pendiente? 1:0;

                VelvoRia.SQLOrathor.Tablas.NetGraficos.ActualizarGrafico(objBBDDConexion
                    ,IdRol,IdFormulario,IdGrid
                    ,objUsrGrafico.Titulo
                    ,byteStreamLayout
                    ,byteStreamPreset
                    ,byteStreamDataTable
                    ,objUsrGrafico.TipoGrafico.ToString()
                    ,objUsrGrafico.Titulo
		            ,objUsrGrafico.TituloIzquierda
		            ,objUsrGrafico.TituloInferior
		            ,objUsrGrafico.PosicionLeyenda.ToString()
		            ,iMostrarCero
		            ,iMostraLeyenda
                    ,iColumnasPorFila
                    ,iTextura
                    ,iSombra
		            ,iTresD
                    ,iPendiente
                    ,objUsrGrafico.Intervalo
                    ,objUsrGrafico.RotacionX
		            ,objUsrGrafico.RotacionY
		            ,objUsrGrafico.RotacionZ
                    ,byteStreamDataTableOrigen
                    ,sCodigo
                    );
				bReturn = true;
            }catch{
                bReturn = false;
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existe problema al actualizar el gráfico", "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }
			return bReturn;
        }
        #endregion
        #region ..........VerGrafico
        /// <summary>
        /// Para visualizar el Grafico. Se envia a la BBDD con la clave del Grafico, para su obtención datos necesarios.
        /// </summary>
        /// <param name="sCodigo">Clave del Grafico</param>
        private void VerGrafico(string sCodigo)
        {
            // Loads one chart by key, adds it to the open list and reopens the window on the
            // purged list; a chart without stored table data changes nothing.
            DataRow objCampos=VelvoRia.SQLOrathor.Tablas.NetGraficos.rowGraficos(objBBDDConexion,IdRol,IdFormulario,IdGrid,int.Parse(sCodigo));
            DataTable objDataTable = new DataTable();
            byte[] byteStreamDataTable = null;
            MemoryStream objMemoryStream = null;

            if (objCampos["DATATABLEGRAFICO"]!=DBNull.Value)
            {
                byteStreamDataTable = (byte[])(objCampos["DATATABLEGRAFICO"]);
                objMemoryStream = new MemoryStream(byteStreamDataTable.Length);
                objMemoryStream.Write(byteStreamDataTable, 0, byteStreamDataTable.Length);
                objMemoryStream.Position = 0;
                objDataTable.ReadXml(objMemoryStream);
                
                UsrGrafico objUsrGrafico = new UsrGrafico();
                objUsrGrafico.ObjDataTable = objDataTable;
                objUsrGrafico.TipoGrafico = (ChartType) Enum.Parse(typeof(ChartType), objCampos["TIPOGRAFICO"].ToString());
                objUsrGrafico.Titulo = objCampos["TITULO"].ToString();
                objUsrGrafico.TituloIzquierda = objCampos["TITULOIZQUIERDA"].ToString();
                objUsrGrafico.TituloInferior = objCampos["TITULOINFERIOR"].ToString();
                objUsrGrafico.PosicionLeyenda = (LegendLocation)Enum.Parse(typeof(LegendLocation), objCampos["POSICIONLEYENDA"].ToString());
                objUsrGrafico.MostrarCero = (Convert.ToInt32(objCampos["MOSTRARCERO"].ToString())==1)? true:false;
                objUsrGrafico.MostraLeyenda = (Convert.ToInt32(objCampos["MOSTRALEYENDA"].ToString()) == 1)? true : false;
                objUsrGrafico.ColumnasPorFila = (Convert.ToInt32(objCampos["COLUMNASPORFILA"].ToString()) == 1)? true : false;
                objUsrGrafico.Textura = (Convert.ToInt32(objCampos["TEXTURA"].ToString()) == 1)? true : false;
                objUsrGrafico.Sombra = (Convert.ToInt32(objCampos["SOMBRA"].ToString()) == 1)? true : false;
                objUsrGrafico.TresD = (Convert.ToInt32(objCampos["TRESD"].ToString()) == 1)? true : false;
                objUsrGrafico.Pendiente = (Convert.ToInt32(objCampos["PENDIENTE"].ToString()) == 1)? true : false;
                objUsrGrafico.Intervalo = Convert.ToDouble(objCampos["INTERVALO"].ToString());
                objUsrGrafico.RotacionX =  float.Parse(objCampos["ROTACIONX"].ToString());
                objUsrGrafico.RotacionY = float.Parse(objCampos["ROTACIONY"].ToString());
                objUsrGrafico.RotacionZ = float.Parse(objCampos["ROTACIONZ"].ToString());
                this.objListGraficos.Add(objUsrGrafico);
                if (this.objFormContenedor != null)
                {
                    int i = 0;
                    while (true)
                    {
                        if (i == objListGraficos.Count)
                        {
                            break;
                        }
                        else
                        {
                            // Same purge as in GenerarGraficos.
                            if (this.objListGraficos[i] == null || ((UsrGrafico)objListGraficos[i]).IsDisposed)
                            {
                                objListGraficos.RemoveAt(i);
                                i = 0;
                            }
                            else
                            {
                                ((UsrGrafico)objListGraficos[i]).Textura = false;
                                i++;
                            }
                        }
                    }
                    this.objFormContenedor.Visible = false;
                }
                this.objFormContenedor = new FormContenedor(this.objListGraficos);
                this.objFormContenedor.MdiParent = ((Control)objZalvovexWinGrid).FindForm().MdiParent;
                this.objFormContenedor.Show();
            }
        }
        #endregion
        #region ..........EliminarGrafico
        /// <summary>
        /// Para eliminar el grafico. Se envia a la BBDD con la clave de la tabla
        /// y se eliminara el Grafico asociado.
        /// </summary>
        /// <param name="sOpcion">Título del Grafico</param>
        private void EliminarGrafico(string sOpcion)
        {
            // Finds the chart key by title, deletes it, rebuilds the menu and removes every open
            // chart with that title; the window is recreated when charts remain and it was
            // visible, and closed and disposed when none remain.
            string sKeyStrGrafico = string.Empty;
            string sKeyAux=string.Empty;
            foreach (DictionaryEntry de in objHashtablegraficoKeys)
            {
                string sCodigo = de.Value.ToString();
                string[] sCode=sCodigo.Split('|');
                sKeyStrGrafico = sCode[0];
                sKeyAux=sCode[1];
                if (sOpcion.ToString().Equals(sKeyAux))
                {
                    try{
                        VelvoRia.SQLOrathor.Tablas.NetGraficos.BorrarGraficos(sKeyStrGrafico,objBBDDConexion);
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Gráficoeliminado con exito", "Eliminar gráfico", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                        // Rebuilding refills the lookup table being enumerated; the break right
                        // after stops the enumeration before it moves on.
                        CrearContextMenu();
                        if(this.objFormContenedor != null)
                        {
                            int i=0;
                            while (true)
                            {
                                if (i == objListGraficos.Count)
                                {
                                    break;
                                }
                                else
                                {
                                        // Restarts from 0 after each removal so every open chart
                                        // with the title goes.
                                        if(((UsrGrafico)objListGraficos[i]).Titulo.Equals(sKeyAux))
                                    {
                                        objListGraficos.RemoveAt(i);
                                        i = 0;
                                    }
                                    else
                                    {
                                        i++;
                                    }
                                }
                            }
                            if(objListGraficos.Count > 0)
                                {
                                if(objFormContenedor.Visible)
                                    {
                                    this.objFormContenedor.Visible=false;
                                    this.objFormContenedor = new FormContenedor(this.objListGraficos);
                                    this.objFormContenedor.MdiParent = ((Control) this.objZalvovexWinGrid).FindForm().MdiParent;
                                    this.objFormContenedor.Show();
                                    }
                                }
                                else
                                {
                                this.objFormContenedor.Close();
                                this.objFormContenedor.Dispose();
                                }
                        }
                        break;
                    }catch (System.Exception){
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existe poblema al eliminar el gráfico", "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                        break;
                    }
                }
            }
            objHashtablegraficoKeys.Remove(sKeyStrGrafico);
        }
        #endregion
        #region ..........GrabarGrafico
        /// <summary>
        /// Proceso de guardar registro. Son enviadas a la BBDD
        /// tanto el grid como el grafico, ademas de diferentes parametros.de un nuevo grafico.
        /// </summary>
        /// <param name="objUsrGrafico">Datos del Grafico</param>
        /// <returns></returns>
        private bool GrabarGrafico(UsrGrafico objUsrGrafico){
            // Saves a new chart with the same four blobs as ActualizarGrafico, except that the
            // origin blob holds the whole DataSet. On failure the chart leaves the open list and
            // false is returned.
            bool bReturn = false;
            try{
                //Guardarmos los datos del grid.
                MemoryStream objMemoryStream = new MemoryStream();
                objZalvovexWinGrid.DisplayLayout.Save(objMemoryStream, PropertyCategories.All);//exporta propiedads del grid (si todas las propiedads de un grid a un memorystream)
                objMemoryStream.Position = 0;
                byte[] byteStreamLayout = new byte[(int)objMemoryStream.Length];
                objMemoryStream.Read(byteStreamLayout, 0, (int)objMemoryStream.Length);

                //Guardamos la configuración del grafico.
                MemoryStream objMemoryStream2 = new MemoryStream();
                objUsrGrafico.objZalvovexChart.SavePreset(objMemoryStream2, "Preset", "Preset del Grafico", Infragistics.Win.UltraWinChart.WinChartHelper.PresetType.All);
                objMemoryStream2.Position = 0;
                byte[] byteStreamPreset = new byte[(int)objMemoryStream2.Length];
                objMemoryStream2.Read(byteStreamPreset, 0, (int)objMemoryStream2.Length);

                //Guardamos los datos del grafico.
                MemoryStream objMemoryStream3 = new MemoryStream();
                DataTable objDataTable = objUsrGrafico.ObjDataTable;
                objDataTable.WriteXml(objMemoryStream3, XmlWriteMode.WriteSchema);
                objMemoryStream3.Position = 0;
                byte[] byteStreamDataTable = new byte[(int)objMemoryStream3.Length];
                objMemoryStream3.Read(byteStreamDataTable, 0, (int)objMemoryStream3.Length);
                
                
                //Guardarmos los datos del grid.
                MemoryStream objMemoryStream4 = new MemoryStream();
                // The whole DataSet is written with its schema, all tables included.
                DataSet objDataTableOrigen= objDataSet;
                objDataTableOrigen.WriteXml(objMemoryStream4, XmlWriteMode.WriteSchema);
                objMemoryStream4.Position = 0;
                
                byte[] byteStreamDataTableOrigen= new byte[(int)objMemoryStream4.Length];
                objMemoryStream4.Read(byteStreamDataTableOrigen, 0, (int)objMemoryStream4.Length);

                int iMostrarCero=objUsrGrafico.MostrarCero? 1:0;
                int iMostraLeyenda=objUsrGrafico.MostraLeyenda? 1:0;
                int iColumnasPorFila=objUsrGrafico.ColumnasPorFila? 1:0;
                int iTextura=objUsrGrafico.Textura? 1:0;
                int iSombra=objUsrGrafico.Sombra? 1:0;
                int iTresD=objUsrGrafico.TresD? 1:0;
                int iPendiente=objUsrGrafico.Pendiente? 1:0;
				
                VelvoRia.SQLOrathor.Tablas.NetGraficos.GuardarGrafico(objBBDDConexion
                    ,IdRol,IdFormulario,IdGrid
                    ,objUsrGrafico.Titulo
                    ,byteStreamLayout
                    ,byteStreamPreset
                    ,byteStreamDataTable
                    ,objUsrGrafico.TipoGrafico.ToString()
                    ,objUsrGrafico.Titulo
		            ,objUsrGrafico.TituloIzquierda
		            ,objUsrGrafico.TituloInferior
		            ,objUsrGrafico.PosicionLeyenda.ToString()
		            ,iMostrarCero
		            ,iMostraLeyenda
                    ,iColumnasPorFila
                    ,iTextura
                    ,iSombra
		            ,iTresD
                    ,iPendiente
                    ,objUsrGrafico.Intervalo
                    ,objUsrGrafico.RotacionX
		            ,objUsrGrafico.RotacionY
		            ,objUsrGrafico.RotacionZ
                    ,byteStreamDataTableOrigen
                    );
				bReturn = true;
            }catch{
                bReturn = false;
                objListGraficos.Remove(objUsrGrafico);
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Existe problema al guardar el gráfico", "Aviso", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            return bReturn;
        }
        #endregion

        /// <summary>
        /// Adds one "Nivel n" item per band (band index plus one, so band 0 is "Nivel 1"), holding
        /// one item per column whose definition is visible, in the band's column order. Each item's
        /// key maps to "bandKey|columnKey" in the given table.
        /// </summary>
        private void IntroducirElementosMenuItem(MenuItem objMenuItem, Hashtable objHashtableKeys) {
            foreach (UltraGridBand objUltraGridBandAuxiliar in this.objZalvovexWinGrid.DisplayLayout.Bands) {
                objMenuItem.MenuItems.Add("Nivel " + (objUltraGridBandAuxiliar.Index + 1));
                int iIndexMenuItemNivel = objMenuItem.MenuItems.Count - 1;
                int iIndexMenuItem;
                String sKey;
                int contador = 0;
                foreach (UltraGridColumn objColumna in objUltraGridBandAuxiliar.Columns){
                    // Columns without a definition, or defined as not visible, never get an item.
                    if (IsColumnaVisible(objColumna.Key)){
                        objMenuItem.MenuItems[iIndexMenuItemNivel].MenuItems.Add(objColumna.Header.Caption, new System.EventHandler(this.OptionClick));
                        iIndexMenuItem = objMenuItem.MenuItems[iIndexMenuItemNivel].MenuItems.Count - 1;
                        sKey = Interfaz.GetKeyMenuItem(objMenuItem.MenuItems[iIndexMenuItemNivel].MenuItems[iIndexMenuItem]);
                        objHashtableKeys.Add(sKey, objUltraGridBandAuxiliar.Key + "|" + objColumna.Key);
                        // Only columns not hidden in the grid are passed on for checking;
                        // MarcarMenuItem then decides by menu type.
                        if (!objColumna.Hidden)// De esta manera sólo se marcan como visibles las columnas que se quieren
                        // El resto del trabajo se hara en CrearContextMenu
                            this.MarcarMenuItem(objMenuItem, contador, this.BuscarPorClaveColumna(objColumna.Key));
                        // contador counts items within the current level, matching their index in
                        // that level's submenu.
                        contador++;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the item at contador in the level just added: for the show/hide menu by design
        /// visibility, for the enable/disable menu by design enablement; rename and colour items
        /// stay unchecked. objColumna is found because IsColumnaVisible matched it with the same
        /// case-insensitive comparison.
        /// </summary>
        private void MarcarMenuItem(MenuItem objMenuItem, int contador, StructColumnaGrid objColumna)
        {
            if (objMenuItem.Text.Equals(sConstMosOcuCols))
            {
                if (objColumna.getVisibleDiseño())
                {
                    objMenuItem.MenuItems[objMenuItem.MenuItems.Count - 1].MenuItems[contador].Checked = true;
                }
            }
            else if (objMenuItem.Text.Equals(sConstHabDeshabCols))
            {
                if (objColumna.getHabilitadaDiseño())
                {
                    objMenuItem.MenuItems[objMenuItem.MenuItems.Count - 1].MenuItems[contador].Checked = true;
                }
            }
        }

        /// <summary>
        /// Case-insensitive, first match wins; false when no definition has the key.
        /// </summary>
        private bool IsColumnaVisible(String sParKeyColumna)
        {
            String sKeyColumnaActual;
            bool RetVal=false;
            foreach (StructColumnaGrid objColumna in this.objArrayListColumnasGrid)
            {
                sKeyColumnaActual = objColumna.getCampoBBDD();
                if (sKeyColumnaActual.ToUpper() == sParKeyColumna.ToUpper())
                {
                    RetVal = objColumna.getVisible();
                    break;
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Every click flags unsaved changes on a personalizable form. Fixed options are matched by
        /// caption; any other item is a column item, whose key gives "bandKey|columnKey" and whose
        /// grandparent menu decides the action.
        /// </summary>
        private void OptionClick(object sender, System.EventArgs e){
            MenuItem objMenuItem = new MenuItem();
            objMenuItem = ((MenuItem)sender);

            if (((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable){
                ((ZalvovexFormPersonalizable)((Control)objZalvovexWinGrid).FindForm()).HayCambiosSinGuardar = true;
            }

            // Restores the grid text and captions, clears the appearance of top-level rows and the
            // cell appearance of band 0 columns; visibility and enablement are left as they are.
            if (objMenuItem.Text.Equals(sConstRestaurar)){
                ((Control)objZalvovexWinGrid).Text = sNombreGrid;
                foreach (StructColumnaGrid objColumna in this.objArrayListColumnasGrid){
                    objZalvovexWinGrid.DisplayLayout.Bands[objColumna.getNivelAnidamiento()].Columns[objColumna.getCampoBBDD()].Header.Caption = objColumna.getNombreColumna();
                }

                foreach (UltraGridRow objUltraGridRow in objZalvovexWinGrid.Rows){
                    objUltraGridRow.Appearance.Reset();
                }
                foreach(UltraGridColumn objUltraGridColumn in objZalvovexWinGrid.DisplayLayout.Bands[0].Columns)
                    objUltraGridColumn.CellAppearance.Reset();
            }else if(objMenuItem.Text.Equals(sConstCamNomInforme)){
				// The dialogs are modal; changes apply only when the dialog reports that they were
				// saved.
				FormModificarNombre objFormModificarNombre= new FormModificarNombre(((Control)objZalvovexWinGrid).Text);
				objFormModificarNombre.ShowDialog();
				objFormModificarNombre.Activate();
				if (objFormModificarNombre.getGuardarCambios()){
					((Control)objZalvovexWinGrid).Text = objFormModificarNombre.getNuevoNombre();
				}
			}else if(objMenuItem.Text.Equals(sConstCamColorFilas)){
				FormModificarColor objFormModificarColor = new FormModificarColor(Color.White, Color.Black, "Microsoft Sans Serif");
				objFormModificarColor.ShowDialog();
				objFormModificarColor.Activate();
				if (objFormModificarColor.getGuardarCambios()){
					foreach (UltraGridRow objUltraGridRow in this.objZalvovexWinGrid.Selected.Rows){
						objUltraGridRow.Appearance.BackColor = objFormModificarColor.getColorFondoColumna();
						objUltraGridRow.Appearance.ForeColor = objFormModificarColor.getColorLetraColumna();
						objUltraGridRow.Appearance.FontData.Name = objFormModificarColor.getTipoLetraColumna();
					}
				}
			}else if(objMenuItem.Text.Equals(sConstExpExcel)){
				objZalvovexWinGrid.ExportarGrid(objDataSet, 0);
			}else if(objMenuItem.Text.Equals(sConstImprimir)){
				objZalvovexWinGrid.Print();
			}else if(objMenuItem.Text.Equals(sConstCopiarCR_CSV)){
				if(objZalvovexWinGrid.Selected.Cells.Count>=1)
					this.objZalvovexWinGrid.CopiarCeldasCSV();
			}else if(objMenuItem.Text.Equals(sConstCopiarCR_EXC)){
				if(objZalvovexWinGrid.Selected.Cells.Count>=1)
					this.objZalvovexWinGrid.CopiarCeldasExcel();
			}else if(objMenuItem.Text.Equals(sConstCopiarFila)){
				// Builds "Caption:Text " for every cell of the active row, hidden ones included,
				// e.g. "Código:7 Importe:10,50 ".
				String sTextoACopiar="";
				UltraGrid objGrid = (UltraGrid)this.objZalvovexWinGrid;
				foreach(UltraGridCell celda in objGrid.ActiveRow.Cells){
						sTextoACopiar+=(celda.Column.Header.Caption +":" + celda.Text.TrimEnd(' ').TrimStart(' ') +" ");

				}
				Clipboard.SetText(sTextoACopiar);
			}else if(objMenuItem.Text.Equals(sConstAplicarIva)){
                // Raises GridUpdateValue with the active cell only when the grid has rows.
                if (this.objZalvovexWinGrid.Rows.Count > 0) {
                    objZalvovexWinGrid_UpdateCell(objZalvovexWinGrid.ActiveCell);
                }
            }else{
                String Aux;
                MenuItem mmiPadre = (MenuItem)objMenuItem.Parent;
                Aux = Convert.ToString(objHashtableKeys[Interfaz.GetKeyMenuItem(objMenuItem)]);
                string[] auxStr = Aux.Split('|');
                string sKeyBack = auxStr[0];
                string sKeyFront = auxStr[1];
                // Column items sit under a "Nivel" item, whose parent is one of the four column
                // menus.
                if (mmiPadre.Text.IndexOf("Nivel") != -1){
                    MenuItem mmiAbuelo = (MenuItem)mmiPadre.Parent;
                    if (mmiAbuelo.Text.Equals(sConstCamNomCols)){
                        FormModificarNombre objFormModificarNombre = new FormModificarNombre(objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].Header.Caption);
                        objFormModificarNombre.ShowDialog();
                        objFormModificarNombre.Activate();
                        if (objFormModificarNombre.getGuardarCambios()){
                            this.objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].Header.Caption = objFormModificarNombre.getNuevoNombre();
                            // Renames the item in both the show/hide menu and the rename menu at
                            // the same level and index, which match because both submenus come
                            // from the same loop.
                            objMenuItem.Text=objFormModificarNombre.getNuevoNombre() ;
							((Control)objZalvovexWinGrid).ContextMenu.MenuItems[0].MenuItems[mmiPadre.Index].MenuItems[objMenuItem.Index].Text=objMenuItem.Text;//==Text del grid.
							((Control)objZalvovexWinGrid).ContextMenu.MenuItems[3].MenuItems[mmiPadre.Index].MenuItems[objMenuItem.Index].Text=objMenuItem.Text;//==Text del grid.
                        }
                    }else if (mmiAbuelo.Text.Equals(sConstMosOcuCols)){
                        // The checked state stands for current visibility: unchecking hides the
                        // column and clears the design flag, checking shows it. In standard mode,
                        // or on a form that is not personalizable, the column is remembered as
                        // hidden by the user.
                        if (objMenuItem.Checked){
                            objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].Hidden = true;
                            objMenuItem.Checked=false;
                            this.BuscarPorClaveColumna(sKeyFront).setVisibleDiseño(false);
                            if (!(((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable) || ((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable && ((ZalvovexFormPersonalizable)((Control)objZalvovexWinGrid).FindForm()).ModoEjecucionEstandar){
                                this.BuscarPorClaveColumna(sKeyFront).OlcultadaPorElUsuario = true;
                            }else{
								this.BuscarPorClaveColumna(sKeyFront).OlcultadaPorElUsuario = false;
							}
                        }else{
                            objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].Hidden = false;
                            objMenuItem.Checked=true;
                            this.BuscarPorClaveColumna(sKeyFront).setVisibleDiseño(true);
                        }
                        EstablecerOpcionesColumnas();
                    }else if (mmiAbuelo.Text.Equals(sConstHabDeshabCols)){
                        // The same toggle for enablement, with a grey header when disabled and
                        // black when enabled; the definition's read-only flag is not consulted
                        // here.
                        if (objMenuItem.Checked){
                            objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellActivation=Activation.Disabled;
                            objMenuItem.Checked=false;
                            this.BuscarPorClaveColumna(sKeyFront).setHabilitadaDiseño(false);
                            objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].Header.Appearance.ForeColor = Color.Gray;
                        }else{
                            objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellActivation = Activation.AllowEdit;
                            objMenuItem.Checked=true;
                            this.BuscarPorClaveColumna(sKeyFront).setHabilitadaDiseño(true);
                            objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].Header.Appearance.ForeColor = Color.Black;
                        }
                        EstablecerOpcionesColumnas();
                    }else if (mmiAbuelo.Text.Equals(sConstCamColorCols)){
						// Unset colours and font fall back to white, black and a default font
						// before the dialog opens.
						System.Drawing.Color  colorFondoAux=objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellAppearance.BackColor;
						if(colorFondoAux.Equals(System.Drawing.Color.Empty))
							colorFondoAux=System.Drawing.Color.White;
						System.Drawing.Color  colorLetraAux=objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellAppearance.ForeColor;
						if(colorLetraAux.Equals(System.Drawing.Color.Empty))
							colorLetraAux=System.Drawing.Color.Black;
						String tipoLetraAux=objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellAppearance.FontData.Name;
						if(tipoLetraAux==null)
							tipoLetraAux="Microsoft Sans Serif";

						FormModificarColor objFormModificarColor = new FormModificarColor(colorFondoAux,colorLetraAux,tipoLetraAux);
						objFormModificarColor.ShowDialog();
						objFormModificarColor.Activate();
						if (objFormModificarColor.getGuardarCambios()){
							this.objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellAppearance.BackColor = objFormModificarColor.getColorFondoColumna();
							this.objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellAppearance.ForeColor = objFormModificarColor.getColorLetraColumna();
							this.objZalvovexWinGrid.DisplayLayout.Bands[sKeyBack].Columns[sKeyFront].CellAppearance.FontData.Name = objFormModificarColor.getTipoLetraColumna();
						}
					}
                }
            }
        }

        /// <summary>
        /// Acts only on personalizable forms: it flags unsaved changes, forwards enable, visible
        /// and resize to the form, flips SePuedeMover for the move option, and toggles the clicked
        /// item's check in every case.
        /// </summary>
        private void OptionClick2(object sender, System.EventArgs e){
            if (((Control)objZalvovexWinGrid).FindForm() is ZalvovexFormPersonalizable){
                ((ZalvovexFormPersonalizable)((Control)objZalvovexWinGrid).FindForm()).HayCambiosSinGuardar = true;
                MenuItem objMenuItem = (MenuItem)sender;
                ZalvovexFormPersonalizable objFormPersonalizable = (ZalvovexFormPersonalizable)((Control)objZalvovexWinGrid).FindForm();
                if (objMenuItem.Text.Equals(sConstHabilitado)){
                    objFormPersonalizable.HabilitarDeshabilitarGrid(e);
                }else if (objMenuItem.Text.Equals(sConstVisible)){
                    objFormPersonalizable.HacerGridVisbleInvisible(e);
                }else if (objMenuItem.Text.Equals(sConstCambiarTamaño)){
                    objFormPersonalizable.CambiarTamañoGrid(e);
                }else if (objMenuItem.Text.Equals(sConstPermitirMover)){
                    SePuedeMover = !SePuedeMover;
                }
                objMenuItem.Checked = !objMenuItem.Checked;
            }
        }

        /// <summary>
        /// Shows or hides positions 9 to 14. With the chart item at 11 these are the two copy
        /// options, charts, the first separator, Habilitado and Visible; without it the same range
        /// runs from the copy options to the separator after Visible.
        /// </summary>
        private void EstablecerEstadoOpcionesEdicion(bool bEncender)
        {
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[9].Visible=bEncender;
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[10].Visible=bEncender;
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[11].Visible=bEncender;
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[12].Visible=bEncender;
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[13].Visible=bEncender;
            ((Control)objZalvovexWinGrid).ContextMenu.MenuItems[14].Visible=bEncender;
        }
        //-----------------------------------------
        /// <summary>
        /// Se recorre todo el grid buscando que columnas están visibles y cuales no.
        /// </summary>
        //-----------------------------------------
        private void RefrescarContextMenu()
        {
            // Only unchecks show/hide items of hidden columns and never checks one. The band index
            // picks the level submenu and the counter follows IntroducirElementosMenuItem's order
            // of visible-defined columns, so the two must stay in step.
            ContextMenu oContextMenu;
            oContextMenu = ((Control)this.objZalvovexWinGrid).ContextMenu;
            foreach (UltraGridBand oUltraGridBand in this.objZalvovexWinGrid.DisplayLayout.Bands)
            {
                int contador = 0;
                foreach (UltraGridColumn oUltraGridColumn in oUltraGridBand.Columns)
                {
                    if (!IsColumnaVisible(oUltraGridColumn.Key))
                        continue;
                    if (oUltraGridColumn.Hidden == true)
                    {
                        oContextMenu.MenuItems[0].MenuItems[oUltraGridBand.Index].MenuItems[contador].Checked = false;
                    }
                    contador++;
                }
            }
        }

        //-----------
        //Para buscar dentro de una estructura arraylist
        //-----------
        private StructColumnaGrid BuscarPorClaveColumna(String sClaveColumna)
        {
            // Case-insensitive; null when no definition has the key, and the OptionClick callers
            // use the result directly.
            StructColumnaGrid RetVal = null;
            foreach (StructColumnaGrid objColumnaGrid in this.objArrayListColumnasGrid)
            {
                if (objColumnaGrid.getCampoBBDD().ToUpper() == sClaveColumna.ToUpper())
                {
                    RetVal = objColumnaGrid;
                    break;
                }
            }
            return RetVal;
        }

        //--------------
        //metodo que par quitar lineas de los grids
        //--------------
        private void QuitarLineasCeldas(){
            //Quita el borde de los rows 
            objZalvovexWinGrid.DisplayLayout.Override.RowAppearance.BorderAlpha = Alpha.Transparent;
            // Row and row-selector borders are made transparent, and selectors keep the base
            // colour.
            objZalvovexWinGrid.DisplayLayout.Override.RowSelectorAppearance.BackColor = System.Drawing.Color.LightSteelBlue;
            //Quita el borde de los RowSelector
            objZalvovexWinGrid.DisplayLayout.Override.RowSelectorAppearance.BorderAlpha = Alpha.Transparent;
        }

        private void calcularAutonumericos()
        {
        }

		private void RedimensionarAlturaFilas(){
			RedimensionarAlturaFilasRecursivo(this.objZalvovexWinGrid.Rows, 1);
		}

		private void RedimensionarAlturaFilasRecursivo(RowsCollection objRowsCollectionAuxiliar, int iNivel){
			foreach (UltraGridRow objUltraGridRowActual in objRowsCollectionAuxiliar){
				int iMayorAlturaNecesaria = DevolverMayorAlturaNecesaria(objUltraGridRowActual, iNivel - 1);
				if (iMayorAlturaNecesaria> 22 )//Altura por defecto
				{
					objUltraGridRowActual.Height = (iMayorAlturaNecesaria/22) *22 ;
					if ((iMayorAlturaNecesaria%22) !=0 )
					{
						objUltraGridRowActual.Height += 22;
					}
				}
				if (iNumeroNivelesGrid > iNivel){
					RedimensionarAlturaFilasRecursivo(objUltraGridRowActual.ChildBands[0].Rows, iNivel + 1);
				}
			}
		}

		private int DevolverMayorAlturaNecesaria(UltraGridRow objUltraGridRow, int iNumeroNivelFila){
			float iAltura = 0;
			float iAlturaAuxiliar = 0;
			String sCampo;

			foreach (StructColumnaGrid objStructColumnaGrid in objArrayListColumnasGrid){
				if (objStructColumnaGrid.getNivelAnidamiento() == iNumeroNivelFila && objStructColumnaGrid.getVisible()){
					sCampo = Convert.ToString(objUltraGridRow.Cells[objStructColumnaGrid.getCampoBBDD()].Value).Trim();
					try{
						iAlturaAuxiliar = General.GetSizeF(sCampo, ((System.Windows.Forms.Control)objZalvovexWinGrid).Font,(objUltraGridRow.Cells[objStructColumnaGrid.getCampoBBDD()].Column.Width)).Height;
					}catch (Exception){
						iAlturaAuxiliar = objUltraGridRow.Height;
					}

					if (iAlturaAuxiliar > iAltura){
						iAltura = iAlturaAuxiliar;
					}
				}
			}
			return (int)System.Math.Round(iAltura,0);
		}
		#endregion

		#region ..........Eventos
        private void objZalvovexWinGrid_DoubleClick(object sender, System.EventArgs e){
            DoubleClick();
        }
        private void objZalvovexWinGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e){
            KeyDown(e);
		}
        /// <summary>
        /// Compares the full type name, so only elements of exactly the CellUIElement type set the
        /// flag.
        /// </summary>
        private void objZalvovexWinGrid_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            Type objTipoElemento = e.Element.GetType();
            if (objTipoElemento.ToString() == "Infragistics.Win.UltraWinGrid.CellUIElement")
            {
                bDobleClickEnCelda = true;
            }
        }
        private void objZalvovexWinGrid_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            bDobleClickEnCelda = false;
        }
		/// <summary>
		/// Each row is auto-sized as it is initialized.
		/// </summary>
		private void objZalvovexWinGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs objInitializeRowEventArgs)
		{
			objInitializeRowEventArgs.Row.PerformAutoSize();
		}

		/// <summary>
		/// The blank-row removal skips both checks; otherwise a disallowed deletion is cancelled
		/// with no prompt and an allowed one gets BeforeRowDeleteMessage's Yes/No.
		/// </summary>
		private void objZalvovexWinGrid_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			if (!bBorrandoFilaEnBlanco)
			{
				if (!bPermitirBorradoFilas)
				{
					e.DisplayPromptMsg = false;
					e.Cancel = true;
					return;
				}
				this.BeforeRowDeleteMessage(e);
			}
		}

		/// <summary>
		/// Cancels while insertion is off, or when the grid already ends in a blank row, so at most
		/// one blank row sits at the end.
		/// </summary>
		private void objZalvovexWinGrid_BeforeRowInsert(object sender, Infragistics.Win.UltraWinGrid.BeforeRowInsertEventArgs e)
		{
			if (!bPermitirInsercionFilas)
			{
				e.Cancel = true;
				return;
			}
			if (objZalvovexWinGrid.Rows.Count > 0 && this.IsUltimaFilaVacia())
			{
				e.Cancel=true;
			}
		}

		/// <summary>
		/// The last row counts as blank unless a visible cell of Default or EditButton style holds
		/// non-null, non-whitespace text; combos, checkboxes and buttons are ignored. E.g. a last
		/// row with only a checkbox ticked is blank. An empty grid returns false.
		/// </summary>
		private bool IsUltimaFilaVacia()
		{
			bool bVacia = true;
			if (objZalvovexWinGrid.Rows.Count > 0)
			{
				UltraGridRow objUltimaFila = objZalvovexWinGrid.Rows[objZalvovexWinGrid.Rows.Count - 1];
				foreach (UltraGridCell objCelda in objUltimaFila.Cells)
				{
					if (!objCelda.Hidden && !objCelda.Column.Hidden && objCelda.Value != DBNull.Value && objCelda.Text.Trim() != string.Empty)
					{
						if (objCelda.Column.Style == ColumnStyle.Default || objCelda.Column.Style == ColumnStyle.EditButton)
						{
							bVacia = false;
							break;
						}
					}
				}
			}
			else
			{
				bVacia = false;
			}
			return bVacia;
		}
		/// <summary>
		/// Selects the whole content of a cell as it enters edit mode.
		/// </summary>
		private void objZalvovexWinGrid_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			objZalvovexWinGrid.ActiveCell.SelectAll();
		}
		/// <summary>
		/// Runs during binding, which in RefrescarGrid comes before MoldearGrid applies the
		/// definitions.
		/// </summary>
		private void objZalvovexWinGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			if (objZalvovexMaskedEdit == null)
				objZalvovexMaskedEdit = new WelriTor.ZalvovexMaskedEdit();
			foreach (StructColumnaGrid objColumna in this.objArrayListColumnasGrid){
				// Currency or decimal columns with an explicit format get it as an input mask on
				// band 0. MaskDataMode Raw stores the value without mask literals. All such
				// columns share one ZalvovexMaskedEdit.
				if (objColumna.isMoneda() && objColumna.isFormatoColumna() && !objColumna.getColumnaExterna()){
					e.Layout.Bands[0].Columns[objColumna.getCampoBBDD()].MaskInput = objColumna.getFormatoColumna();
					e.Layout.Bands[0].Columns[objColumna.getCampoBBDD()].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
					((UltraGridBase)objZalvovexWinGrid).DisplayLayout.Bands[0].Columns[objColumna.getCampoBBDD()].EditorControl = this.objZalvovexMaskedEdit;
					((UltraGridBase)objZalvovexWinGrid).DisplayLayout.Bands[0].Columns[objColumna.getCampoBBDD()].Style = ColumnStyle.Edit;
				}
				if (objColumna.isDecimal() && objColumna.isFormatoColumna() && !objColumna.getColumnaExterna()){
					e.Layout.Bands[0].Columns[objColumna.getCampoBBDD()].MaskInput = objColumna.getFormatoColumna();
					e.Layout.Bands[0].Columns[objColumna.getCampoBBDD()].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
					((UltraGridBase)objZalvovexWinGrid).DisplayLayout.Bands[0].Columns[objColumna.getCampoBBDD()].EditorControl = this.objZalvovexMaskedEdit;
					((UltraGridBase)objZalvovexWinGrid).DisplayLayout.Bands[0].Columns[objColumna.getCampoBBDD()].Style = ColumnStyle.Edit;
				}
			}
        }
		//Cambia el valor dependiendo si tiene grupos o no
		private void objZalvovexWinGrid_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e){
			// Grouping by any band-0 column disables the linked buttons; removing every grouping
			// enables them again.
			bool bHabilitarBotones=true;//True
			foreach (UltraGridColumn objUltraGridColumn in (System.Collections.IEnumerable)this.objZalvovexWinGrid.DisplayLayout.Bands[0].SortedColumns){
				if(objUltraGridColumn.IsGroupByColumn){
					bHabilitarBotones=false;//False
					break;
				}
			}
			this.EstablecerEstadoBotonesVinculados(bHabilitarBotones);
		}

        // This is our event trigger -- whenever there is an update to a cell,
        // this event handler is triggered.
        private void objZalvovexWinGrid_UpdateCell(UltraGridCell cell)
        {
            // Our GridUpdateValueEventHandler object named GridUpdateValue represents
            // an event-handling delegate object. If GridUpdateValue has a value,
            // then it means there are at least 1 method(s) pointed to GridUpdateValue
            // (i.e. that subscribed to GridUpdateValue)
            if (GridUpdateValue != null)
            {
                // Create a new GridUpdateValueEventHandler class, including our UltraGridCell as part of
                // the class.
                GridUpdateValueEventArgs e = new GridUpdateValueEventArgs(cell);
                // Call each delegate in the GridUpdateValue to handle the event
                GridUpdateValue(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Returns the table's maximum plus one, e.g. 41 gives 42; an empty table yields DBNull and
        /// so 1. The field and table names go into the SQL text as given.
        /// </summary>
        private int siguienteClaveAutoNumerica(string sCampo, string sTabla)
        {
            string sQuery = "SELECT MAX(" + sCampo + ") FROM " + sTabla;
            Object resultado = AccesorSQL.ExecuteScalar(sQuery);
            int r;

            if (resultado == DBNull.Value) {
                r=1;
            }else{
                r= Convert.ToInt32(resultado)+ 1;
            }
            return r;
        }

        protected BasesDatos.IAccesorSQL AccesorSQL
        {
            get
            {
                return objAccesorSQL;
            }
        }

        /// <summary>
        /// Casts the accessor back to BBDD; both fields hold the same object.
        /// </summary>
        protected BasesDatos.BBDD ConexionBBDD
        {
            get
            {
                return (BBDD)AccesorSQL;
            }
        }

        /// <summary>
        /// A separate flag is held only while Delete runs so BeforeRowsDeleted skips both the
        /// permission check and the confirmation prompt for that row. bFilaEliminadaUtomaticamente
        /// stays true until the next call resets it, and FilaEliminadaUtomaticamente exposes it in
        /// the meantime.
        /// </summary>
        internal void EliminarUltimaFilaEnBlanco()
        {
            if (bFilaEliminadaUtomaticamente)
                bFilaEliminadaUtomaticamente = false;
            // Only the last row is checked; an empty grid makes IsUltimaFilaVacia false, so
            // nothing is deleted.
            if (this.IsUltimaFilaVacia())
            {
                bFilaEliminadaUtomaticamente = true;
                UltraGridRow lastRow = this.objZalvovexWinGrid.Rows[objZalvovexWinGrid.Rows.Count - 1];
                bBorrandoFilaEnBlanco = true;
                try
                {
                    lastRow.Delete();
                }
                finally
                {
                    bBorrandoFilaEnBlanco = false;
                }
            }
        }
        #region Campos de control de la logica de filas en blanco
        public bool FilaEliminadaUtomaticamente
        {
            get
            {
                return this.bFilaEliminadaUtomaticamente;
            }
        }
        #endregion

        /// <summary>
        /// Replaces DBNull in every non-autonumeric registered field, over the data rows of every
        /// band: strings become a single space, Int16, Int32, Int64, double, decimal and byte
        /// become 0, and dates become AccesorSQL.SQL.NuloFecha(); any other type keeps DBNull.
        /// </summary>
        internal void CambiarNulosNormalesPorNulosGenexus()
        {
            string sCampo;
            foreach (StructColumnaGrid objColumna in this.objArrayListColumnasGrid){
                if (!objColumna.getAutoNumerico()){
                    sCampo = objColumna.getCampoBBDD();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridBand band in this.objZalvovexWinGrid.DisplayLayout.Bands){
                        foreach (UltraGridRow row in this.objZalvovexWinGrid.Rows.GetRowEnumerator(GridRowType.DataRow, band, null)){
                            // Rows of a band without the field are skipped through Exists.
                            if (row.Cells != null && row.Cells.Exists(sCampo) && row.Cells[sCampo].Value == System.DBNull.Value){
                                Type dataType = row.Cells[sCampo].Column.DataType;
                                if (dataType == typeof(string)){
                                    row.Cells[sCampo].Value = " ";
                                }else if (dataType == typeof(Int16) || dataType == typeof(Int32) || dataType == typeof(Int64) || dataType == typeof(double)|| dataType == typeof(decimal) || dataType == typeof(byte)){
                                    row.Cells[sCampo].Value = 0;
                                }else if (dataType == typeof(DateTime)){
                                    row.Cells[sCampo].Value = AccesorSQL.SQL.NuloFecha();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses only the date part, and only in the DataSet's first table: dates equal to
        /// NuloFecha become DBNull again. The spaces and zeros written by
        /// CambiarNulosNormalesPorNulosGenexus are not turned back.
        /// </summary>
        internal void CambiarNulosGenexusPorNulosNormales()
        {
            List<DataColumn> dateTimeColumns = new List<DataColumn>();
            foreach (DataColumn objDataColumn in objDataSet.Tables[0].Columns)
            {
                if (objDataColumn.DataType == typeof(System.DateTime))
                {
                    dateTimeColumns.Add(objDataColumn);
                }
            }
            // The date columns are collected once, so a table without any skips the row scan
            // entirely.
            if (dateTimeColumns.Count > 0)
            {
                foreach (DataRow objDataRow in objDataSet.Tables[0].Rows)
                {
                    foreach (DataColumn objDataColumn in dateTimeColumns)
                    {
                        if (objDataRow[objDataColumn] != DBNull.Value && Convert.ToDateTime(objDataRow[objDataColumn])==AccesorSQL.SQL.NuloFecha())
                        {
                            objDataRow[objDataColumn] = DBNull.Value;
                        }
                    }
                }
            }

        }
    }
}
