/*
 * Prints a grid of query results as an ActiveReports report, so that what the user set up in the
 * grid is carried into a paged layout: column order, widths, hidden columns, sorting, grouping and
 * row filters. The constructors store the data set, grid, report properties and source query or
 * function, keep backup copies of the properties and grid, and create the empty report sections.
 * ConstruirInforme then applies paper and margins, draws header and detail controls from the grid,
 * and runs the report. An integer state from 1 to 8 decides which operations are allowed, and
 * BotonProfesionalPulsado toggles it in pairs. Grid sizes in pixels become report inches through
 * the screen DPI, which the static constructor reads once.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using WelriTor;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using GarlaVan;
using BrariTor;
using Zalvovex.TiposDatos;
using GeneradorInformes.LogicaNegocio;
using static GeneradorInformes.LogicaNegocio.Enumerados;
using GeneradorInformes.AccesoDatos;
using static VelvoRia.LogicaNegocio.Enumerados;
using TipoPlantilla = GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla;
using Infragistics.Win;


namespace Orathor.Reports.Interfaz
{
	public class Informe : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// The first CrearLabel overload compares the fill colour's ToArgb() with this value and
		/// leaves the back colour unset when they match. 0x00FFFFFF is white with zero alpha, which
		/// is the ARGB that Color.Transparent reports.
		/// </summary>
		public const int iColorTransparente = 16777215;  // 0x00FFFFFF
		/// <summary>
		/// Report state, valid from 1 to 8 as checked by EstadoInformeValido. The constructors
		/// start it at 1, except the stored-report constructor, which uses 5.
		/// BotonProfesionalPulsado swaps 1 and 2, 3 and 4, 5 and 6, and PermitirPropiedades returns
		/// true only for 1, 3 and 5.
		/// </summary>
		private int iEstado;
		/// <summary>
		/// Starts at -1 in the constructors that take no code. CodigoAsignado counts only positive
		/// values as assigned, so -1 and 0 both read as unassigned.
		/// </summary>
		private int iCodigo;
		private BDExterna objBDExterna;
		private int iCodPlantilla;
		private TipoPlantilla eTipoPlantilla;
		private int iCodPlantillaPredef;
		private PropiedadesInforme objPropiedadesInforme;
		/// <summary>
		/// Backup of the report properties. RestablecerEstado restores from it, and SalvarEstado
		/// refreshes it after every successful build.
		/// </summary>
		private PropiedadesInforme objPropiedadesInformeCopiaSeguridad;
		private DominioInformeBIR eDominioInformeBIR;
		private string sNombre;
		private Visualizacion eVisualizacion;
		private DateTime objDateTimeApertura;
		private string sSQLOrigen;
		private string sNombreFuncionOrigen;
		private ArrayList objArrayListParametrosFuncion;
		/// <summary>
		/// Its first table is the report's DataSource. The drawing methods clear this data set and
		/// put a filtered or sorted copy in its place, so after a build it no longer holds the rows
		/// in their original form.
		/// </summary>
		private DataSet objDataSetInforme;
		private ZalvovexWinGrid objZalvovexWinGrid;
		/// <summary>
		/// Grid snapshot taken with CopiaSinDataSet. RestablecerEstado restores from it, and
		/// ReconstruirRequerido compares the grid's DisplayLayout with it.
		/// </summary>
		private ZalvovexWinGrid objZalvovexWinGridCopiaSeguridad;
		private bool orathorConnection = true;
		/// <summary>
		/// Shared by all instances. Every pixel measurement is divided by these DPI values to get
		/// report inches, then multiplied by fFactorProporcionGrid; that factor is set to 1.0, so
		/// it currently adds no scaling.
		/// </summary>
		public static float fDpiX;
		public static float fDpiY;
		public static float fFactorProporcionGrid;
		/// <summary>
		/// ConstruirInforme sets the page size for the chosen orientation and the printable area
		/// inside the margins. fAnchoInforme also bounds the width of group-header value boxes, so
		/// it must be computed before any drawing method runs.
		/// </summary>
		private float fAnchoTotalPagina;
		private float fAltoTotalPagina;
		private float fAnchoInforme;
		private float fAltoInforme;
		/// <summary>
		/// Heights in inches. The page header height grows by each header row drawn, and
		/// Detail_Format reapplies the detail height on every format pass.
		/// </summary>
		private float fAlturaActualPageHeader;
		private float fAlturaActualDetail;
		/// <summary>
		/// Becomes true only after base.Run succeeds. Together with bPropiedadesModificadas it
		/// decides what ReconstruirRequerido returns.
		/// </summary>
		private bool bInformeConstruido;
		private bool bPropiedadesModificadas;
		private bool bFiltros;
		/// <summary>
		/// Optional saved grid layout that CargarLayoutGrid loads. When it is null, the grid keeps
		/// its current layout and only the read-only and filter settings are applied.
		/// </summary>
		private MemoryStream objMemoryStreamLayoutGrid;
		private DataDynamics.ActiveReports.ReportHeader ReportHeader;
		private DataDynamics.ActiveReports.PageHeader PageHeader;
		private DataDynamics.ActiveReports.Detail Detail;
		private DataDynamics.ActiveReports.PageFooter PageFooter;
		private DataDynamics.ActiveReports.ReportFooter ReportFooter;

		/// <summary>
		/// Creates a temporary Control only to get a Graphics object and read DpiX and DpiY. At 96
		/// DPI, for example, a 96-pixel grid column becomes a 1-inch report column.
		/// </summary>
		static Informe()
		{
			Graphics gg = new Control().CreateGraphics();
			fDpiX = gg.DpiX;
			fDpiY = gg.DpiY;
			fFactorProporcionGrid = 1.0f;
		}

		/// <summary>
		/// Builds a new report from a SQL query, with no stored code and no layout stream. It does
		/// not call CargarLayoutGrid, so the grid keeps its current filter and edit settings. The
		/// data set needs at least one table, and the properties and grid must be non-null, because
		/// all three are used right away.
		/// </summary>
		public Informe(DominioInformeBIR eDominioInformeBIR, int iCodPlantilla, TipoPlantilla eTipoPlantilla,
			BDExterna objBDExterna, string sNombreInforme, string sQuery, DataSet objDataSetDatosInforme, ZalvovexWinGrid objZalvovexWinGrid,
			PropiedadesInforme objPropiedadesInforme, bool bPermiteFiltros)
		{
			this.SetLicense("LICENSE_USER,LICENSE_COMPANY,LICENSE_SERIAL,LICENSE_KEY");

			iEstado = 1;
			eVisualizacion = Visualizacion.Grid;
			iCodigo = -1;
			this.eDominioInformeBIR = eDominioInformeBIR;
			this.iCodPlantilla = iCodPlantilla;
			this.eTipoPlantilla = eTipoPlantilla;
			sNombre = sNombreInforme;
			bFiltros = bPermiteFiltros;
			objDateTimeApertura = DateTime.Now;
			this.objBDExterna = objBDExterna;
			sSQLOrigen = sQuery;
			sNombreFuncionOrigen = null;
			objArrayListParametrosFuncion = null;
			this.objPropiedadesInforme = objPropiedadesInforme;
			// The properties are cloned so that the backup is a separate object that later edits
			// to the live properties do not reach.
			objPropiedadesInformeCopiaSeguridad = (PropiedadesInforme)objPropiedadesInforme.Clone();
			objDataSetInforme = objDataSetDatosInforme;
			// The report binds to the first table of the data set. The drawing methods later swap
			// this for their filtered or sorted copy.
			this.DataSource = objDataSetInforme.Tables[0];
			this.objZalvovexWinGrid = objZalvovexWinGrid;
			this.objZalvovexWinGridCopiaSeguridad = objZalvovexWinGrid.CopiaSinDataSet();

			bInformeConstruido = false;
			bPropiedadesModificadas = false;
			fAlturaActualPageHeader = 0;
			this.objMemoryStreamLayoutGrid = null;

			InitializeComponent();
		}

		/// <summary>
		/// Builds a report whose data comes from a function: it stores the function name and
		/// parameter list. It then applies the given layout stream through CargarLayoutGrid before
		/// the sections are created.
		/// </summary>
		public Informe(DominioInformeBIR eDominioInformeBIR, int iCodPlantilla, TipoPlantilla eTipoPlantilla, BDExterna objBDExterna, string sNombreInforme, string sQuery, string sNombreFuncion, ArrayList objArrayListParametrosFuncion, DataSet objDataSetDatosInforme, ZalvovexWinGrid objZalvovexWinGrid, PropiedadesInforme objPropiedadesInforme, MemoryStream objMemoryStreamLayoutGrid, bool bPermiteFiltros)
		{
			this.SetLicense("LICENSE_USER,LICENSE_COMPANY,LICENSE_SERIAL,LICENSE_KEY");

			iEstado = 1;
			eVisualizacion = Visualizacion.Grid;
			iCodigo = -1;
			this.eDominioInformeBIR = eDominioInformeBIR;
			this.iCodPlantilla = iCodPlantilla;
			this.eTipoPlantilla = eTipoPlantilla;
			sNombre = sNombreInforme;
			bFiltros = bPermiteFiltros;
			objDateTimeApertura = DateTime.Now;
			this.objBDExterna = objBDExterna;
			sSQLOrigen = sQuery;
			sNombreFuncionOrigen = sNombreFuncion;
			this.objArrayListParametrosFuncion = objArrayListParametrosFuncion;
			this.objPropiedadesInforme = objPropiedadesInforme;
			objPropiedadesInformeCopiaSeguridad = (PropiedadesInforme)objPropiedadesInforme.Clone();
			objDataSetInforme = objDataSetDatosInforme;
			this.DataSource = objDataSetInforme.Tables[0];
			this.objZalvovexWinGrid = objZalvovexWinGrid;
			this.objZalvovexWinGridCopiaSeguridad = objZalvovexWinGrid.CopiaSinDataSet();
			bInformeConstruido = false;
			bPropiedadesModificadas = false;
			fAlturaActualPageHeader = 0;
			this.objMemoryStreamLayoutGrid = objMemoryStreamLayoutGrid;
			// CargarLayoutGrid reads both objMemoryStreamLayoutGrid and bFiltros, so both fields
			// are assigned before this call.
			CargarLayoutGrid(bFiltros);
			InitializeComponent();
		}

		/// <summary>
		/// Reopens a stored report: the caller supplies its code, predefined template code and
		/// visualization, and the state starts at 5. The grid may be null here, which is why the
		/// backup copy is guarded, and no grid layout is applied at construction.
		/// </summary>
		public Informe(int iCodigo, DominioInformeBIR eDominioInformeBIR, int iCodPlantilla, TipoPlantilla eTipoPlantilla,
			int iCodPlantillaPredef, BDExterna bdExterna, string sNombre, Visualizacion eVisualizacion,
			string sQuery, string sNombreFuncion, ArrayList objArrayListParametrosFuncion, MemoryStream objMemoryStreamLayoutGrid,
			MemoryStream objMemoryStreamLayoutRpxProfesional, MemoryStream objMemoryStreamLayoutGridPredefinido,
			MemoryStream objMemoryStreamLayoutRpxPredefinido, ZalvovexWinGrid objZalvovexWinGrid, DataSet objDataSetInforme,
			PropiedadesInforme objPropiedadesInforme, bool bPermiteFiltros)
		{
			this.SetLicense("LICENSE_USER,LICENSE_COMPANY,LICENSE_SERIAL,LICENSE_KEY");

			this.iCodigo = iCodigo;
			objBDExterna = bdExterna;
			this.iCodPlantilla = iCodPlantilla;
			this.eTipoPlantilla = eTipoPlantilla;
			this.iCodPlantillaPredef = iCodPlantillaPredef;
			this.objPropiedadesInforme = objPropiedadesInforme;
			objPropiedadesInformeCopiaSeguridad = (PropiedadesInforme)this.objPropiedadesInforme.Clone();
			this.eDominioInformeBIR = eDominioInformeBIR;
			this.sNombre = sNombre;
			bFiltros = bPermiteFiltros;
			this.eVisualizacion = eVisualizacion;
			objDateTimeApertura = DateTime.Now;
			sSQLOrigen = sQuery;
			sNombreFuncionOrigen = sNombreFuncion;
			this.objArrayListParametrosFuncion = objArrayListParametrosFuncion;
			this.objDataSetInforme = objDataSetInforme;
			this.DataSource = objDataSetInforme.Tables[0];
			this.objZalvovexWinGrid = objZalvovexWinGrid;
			if (objZalvovexWinGrid != null)
				this.objZalvovexWinGridCopiaSeguridad = objZalvovexWinGrid.CopiaSinDataSet();
			this.objMemoryStreamLayoutGrid = objMemoryStreamLayoutGrid;
			bInformeConstruido = false;
			bPropiedadesModificadas = false;
			// State 5 makes PermitirPropiedades return true, and BotonProfesionalPulsado moves it
			// between 5 and 6.
			iEstado = 5;

			InitializeComponent();
		}

		/// <summary>
		/// Copies another report. Properties and their backup are cloned, but the data set, both
		/// grids and the function parameter list are shared by reference with the source. Header
		/// and detail heights are zeroed and the built flag is false, so the copy has to be built
		/// again with ConstruirInforme.
		/// </summary>
		public Informe(Informe objInforme)
		{
			this.SetLicense("LICENSE_USER,LICENSE_COMPANY,LICENSE_SERIAL,LICENSE_KEY");

			iEstado = objInforme.iEstado;
			iCodigo = objInforme.iCodigo;
			objBDExterna = objInforme.objBDExterna;
			iCodPlantilla = objInforme.iCodPlantilla;
			eTipoPlantilla = objInforme.eTipoPlantilla;
			objPropiedadesInforme = (PropiedadesInforme)objInforme.objPropiedadesInforme.Clone();
			objPropiedadesInformeCopiaSeguridad = (PropiedadesInforme)objInforme.objPropiedadesInformeCopiaSeguridad.Clone();
			eDominioInformeBIR = objInforme.eDominioInformeBIR;
			sNombre = objInforme.sNombre;
			bFiltros = objInforme.bFiltros;
			eVisualizacion = objInforme.eVisualizacion;
			objDateTimeApertura = objInforme.objDateTimeApertura;
			sSQLOrigen = objInforme.sSQLOrigen;
			sNombreFuncionOrigen = objInforme.sNombreFuncionOrigen;
			objArrayListParametrosFuncion = objInforme.objArrayListParametrosFuncion;
			objDataSetInforme = objInforme.objDataSetInforme;
			this.DataSource = objDataSetInforme.Tables[0];
			objZalvovexWinGrid = objInforme.objZalvovexWinGrid;
			objZalvovexWinGridCopiaSeguridad = objInforme.objZalvovexWinGridCopiaSeguridad;
			fAnchoTotalPagina = objInforme.fAnchoTotalPagina;
			fAltoTotalPagina = objInforme.fAltoTotalPagina;
			fAnchoInforme = objInforme.fAnchoInforme;
			fAltoInforme = objInforme.fAltoInforme;
			fAlturaActualPageHeader = 0;
			fAlturaActualDetail = 0;
			bInformeConstruido = false;
			bPropiedadesModificadas = false;

			InitializeComponent();
		}

		/// <summary>
		/// Same as the first constructor, but it also takes an explicit report code and a grid
		/// layout stream, which it applies through CargarLayoutGrid.
		/// </summary>
		public Informe(int iCodigoInforme, DominioInformeBIR eDominioInformeBIR, int iCodPlantilla, TipoPlantilla eTipoPlantilla,
			BDExterna objBDExterna, string sNombreInforme, string sQuery, DataSet objDataSetDatosInforme, ZalvovexWinGrid objZalvovexWinGrid,
			PropiedadesInforme objPropiedadesInforme, MemoryStream objMemoryStreamLayoutGrid, bool bPermiteFiltros)
		{
			this.SetLicense("LICENSE_USER,LICENSE_COMPANY,LICENSE_SERIAL,LICENSE_KEY");

			iEstado = 1;
			eVisualizacion = Visualizacion.Grid;
			iCodigo = iCodigoInforme;
			this.eDominioInformeBIR = eDominioInformeBIR;
			this.iCodPlantilla = iCodPlantilla;
			this.eTipoPlantilla = eTipoPlantilla;
			sNombre = sNombreInforme;
			bFiltros = bPermiteFiltros;
			objDateTimeApertura = DateTime.Now;
			this.objBDExterna = objBDExterna;
			sSQLOrigen = sQuery;
			sNombreFuncionOrigen = null;
			objArrayListParametrosFuncion = null;
			this.objPropiedadesInforme = objPropiedadesInforme;
			objPropiedadesInformeCopiaSeguridad = (PropiedadesInforme)objPropiedadesInforme.Clone();
			objDataSetInforme = objDataSetDatosInforme;
			this.DataSource = objDataSetInforme.Tables[0];
			this.objZalvovexWinGrid = objZalvovexWinGrid;
			this.objZalvovexWinGridCopiaSeguridad = objZalvovexWinGrid.CopiaSinDataSet();
			bInformeConstruido = false;
			bPropiedadesModificadas = false;
			fAlturaActualPageHeader = 0;
			this.objMemoryStreamLayoutGrid = objMemoryStreamLayoutGrid;
			CargarLayoutGrid(bFiltros);

			InitializeComponent();
		}

		public int Codigo
		{
			get
			{
				return iCodigo;
			}
		}

		public void SetCodigo(int iNuevoCodigo)
		{
			iCodigo = iNuevoCodigo;
		}

		public int Estado
		{
			get
			{
				return iEstado;
			}
			set
			{
				iEstado = value;
			}
		}

		public DominioInformeBIR Dominio
		{
			get
			{
				return eDominioInformeBIR;
			}
		}

		public int CodPlantilla
		{
			get
			{
				return iCodPlantilla;
			}
			set
			{
				iCodPlantilla = value;
			}
		}

		public TipoPlantilla TipoPlantilla
		{
			get
			{
				return eTipoPlantilla;
			}
			set
			{
				eTipoPlantilla = value;
			}
		}

		public BDExterna GetBDExterna()
		{
			return objBDExterna;
		}

		public string Nombre
		{
			get
			{
				return sNombre;
			}
		}

		public void SetPlantilla(int iCodPlantilla, TipoPlantilla eTipoPlantilla)
		{
			this.iCodPlantilla = iCodPlantilla;
			this.eTipoPlantilla = eTipoPlantilla;
		}

		/// <summary>
		/// Throws code 25 for a state outside 1 to 8. Otherwise it returns true only for the first
		/// state of each toggled pair (1, 3, 5), and false for 2, 4, 6, 7 and 8.
		/// </summary>
		public bool PermitirPropiedades
		{
			get
			{
				if (!EstadoInformeValido(iEstado))
					throw new ZalvovexBIRException(25);

				if (iEstado == 1 || iEstado == 3 || iEstado == 5)
					return true;
				return false;
			}
		}

		public bool PermitirFiltros
		{
			get
			{
				return bFiltros;
			}
		}

		/// <summary>
		/// Accepts 1 through 8 inclusive. The parameter hides the field, so this checks whatever
		/// value the caller passes in, not necessarily the current state.
		/// </summary>
		public bool EstadoInformeValido(int iEstado)
		{
			if (iEstado > 0 && iEstado <= 8)
				return true;
			return false;
		}

		public Visualizacion Visualizacion
		{
			get
			{
				return eVisualizacion;
			}
			set
			{
				eVisualizacion = value;
			}
		}

		/// <summary>
		/// Saves the grid layout with all property categories into memory, reads the bytes back and
		/// decodes them as UTF-16 with UnicodeEncoding. Unlike the other layout getters, it does
		/// not check the state first.
		/// </summary>
		public string GetLayoutGridComoString()
		{
			MemoryStream objMemoryStream = new MemoryStream();
			objZalvovexWinGrid.DisplayLayout.Save(objMemoryStream, Infragistics.Win.UltraWinGrid.PropertyCategories.All);
			int iNumBytes = (int)objMemoryStream.Length;
			byte[] objByteLayout = new byte[iNumBytes];
			objMemoryStream.Position = 0;
			objMemoryStream.Read(objByteLayout, 0, iNumBytes);
			UnicodeEncoding enc = new UnicodeEncoding();
			String sCadenaLayout = enc.GetString(objByteLayout);
			objMemoryStream.Close();
			return sCadenaLayout;
		}

		/// <summary>
		/// The stream is rewound to position 0 so the caller can read it at once. The caller owns
		/// the stream and is responsible for closing it.
		/// </summary>
		public MemoryStream GetLayoutGridComoStream()
		{
			if (!EstadoInformeValido(iEstado))
				throw new ZalvovexBIRException(25);

			MemoryStream objMemoryStream = new MemoryStream();
			objZalvovexWinGrid.DisplayLayout.Save(objMemoryStream, Infragistics.Win.UltraWinGrid.PropertyCategories.All);
			objMemoryStream.Position = 0;
			return objMemoryStream;
		}

		public string GetLayoutReportComoString()
		{
			if (!EstadoInformeValido(iEstado))
				throw new ZalvovexBIRException(25);

			// The layout is only given as text in the three pairs that BotonProfesionalPulsado
			// toggles (1 and 2, 3 and 4, 5 and 6); states 7 and 8 return null.
			if (iEstado == 1 || iEstado == 2 ||
				iEstado == 3 || iEstado == 4 ||
				iEstado == 5 || iEstado == 6)
			{
				// Uses the same bytes-to-UTF-16 conversion as GetLayoutGridComoString, but applied
				// to the ActiveReports layout instead of the grid layout.
				MemoryStream objMemoryStream = new MemoryStream();
				base.SaveLayout(objMemoryStream);
				int iNumBytes = (int)objMemoryStream.Length;
				byte[] objByteLayout = new byte[iNumBytes];
				objMemoryStream.Position = 0;
				objMemoryStream.Read(objByteLayout, 0, iNumBytes);
				UnicodeEncoding enc = new UnicodeEncoding();
				String sCadenaLayout = enc.GetString(objByteLayout);
				objMemoryStream.Close();
				return sCadenaLayout;
			}
			return null;
		}

		/// <summary>
		/// Unlike the string version, this returns the report layout in every valid state,
		/// including 7 and 8.
		/// </summary>
		public MemoryStream GetLayoutReportComoStream()
		{
			if (!EstadoInformeValido(iEstado))
				throw new ZalvovexBIRException(25);

			MemoryStream objMemoryStream = new MemoryStream();
			base.SaveLayout(objMemoryStream);
			objMemoryStream.Position = 0;
			return objMemoryStream;
		}

		/// <summary>
		/// Rewinds first, so a stream that was just written can be passed in directly. The stream
		/// is closed after a successful load. Any failure is logged and rethrown as code 26, so the
		/// original exception appears only in the log.
		/// </summary>
		public void SetLayoutReport(MemoryStream objMemoryStream)
		{
			try
			{
				objMemoryStream.Position = 0;
				base.LoadLayout(objMemoryStream);
				objMemoryStream.Close();
			}
			catch (Exception e)
			{
				Log.LogException(e);
				throw new ZalvovexBIRException(26);
			}
		}

		/// <summary>
		/// States 7 and 8, and any value outside 1 to 6, are left unchanged.
		/// </summary>
		public void BotonProfesionalPulsado()
		{
			if (iEstado == 1)
			{
				iEstado = 2;
			}
			else if (iEstado == 2)
			{
				iEstado = 1;
			}
			else if (iEstado == 3)
			{
				iEstado = 4;
			}
			else if (iEstado == 4)
			{
				iEstado = 3;
			}
			else if (iEstado == 5)
			{
				iEstado = 6;
			}
			else if (iEstado == 6)
			{
				iEstado = 5;
			}
		}

		public string Query
		{
			get
			{
				return sSQLOrigen;
			}
		}

		public string NombreFuncion
		{
			get
			{
				return sNombreFuncionOrigen;
			}
		}

		public ArrayList ParametrosFuncion
		{
			get
			{
				return objArrayListParametrosFuncion;
			}
		}

		public DateTime FechaApertura
		{
			get
			{
				return objDateTimeApertura;
			}
		}

		public bool InformeConstruido
		{
			get
			{
				return bInformeConstruido;
			}
		}

		public void SetIdentificacion(int iCodigo, DominioInformeBIR eDominioInformeBIR)
		{
			this.iCodigo = iCodigo;
			this.eDominioInformeBIR = eDominioInformeBIR;
		}

		public bool CodigoAsignado()
		{
			// Returns false for the -1 set by the constructors that take no code, and also for 0.
			return iCodigo > 0;
		}

		public PropiedadesInforme GetPropiedades()
		{
			return objPropiedadesInforme;
		}

		public void SetPropiedades(PropiedadesInforme objPropiedades)
		{
			objPropiedadesInforme = objPropiedades;
		}

		public DataSet GetDataSet()
		{
			return objDataSetInforme;
		}

		public ZalvovexWinGrid GetGrid()
		{
			return objZalvovexWinGrid;
		}

		public void SetGrid(ZalvovexWinGrid objZalvovexWinGrid)
		{
			this.objZalvovexWinGrid = objZalvovexWinGrid;
		}

		/// <summary>
		/// Loads an XML layout into the live grid and then closes the caller's stream.
		/// </summary>
		public void SetLayoutGrid(MemoryStream objMemoryStream)
		{
			objZalvovexWinGrid.DisplayLayout.LoadFromXml(objMemoryStream);
			objMemoryStream.Close();
		}

		public bool PropiedadesModificadas()
		{
			return bPropiedadesModificadas;
		}

		public void SetPropiedadesModificadas(bool bHayModificaciones)
		{
			bPropiedadesModificadas = bHayModificaciones;
		}

		/// <summary>
		/// First applies the saved layout, if there is one. Then, for every band, it turns row
		/// filtering on or off according to bFilter and makes the grid view-only. For example, with
		/// bFilter false the filter UI is disabled, but RowFilterMode is still AllRowsInBand.
		/// </summary>
		public void CargarLayoutGrid(bool bFilter)
		{
			if (objMemoryStreamLayoutGrid != null)
			{
				objMemoryStreamLayoutGrid.Position = 0;
				// Loads all property categories, the same set that GetLayoutGridComoStream saves.
				objZalvovexWinGrid.DisplayLayout.Load(objMemoryStreamLayoutGrid, Infragistics.Win.UltraWinGrid.PropertyCategories.All);
			}

			foreach (Infragistics.Win.UltraWinGrid.UltraGridBand band in objZalvovexWinGrid.DisplayLayout.Bands)
			{
				if (bFilter)
				{
					band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
					band.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
				}
				else
				{
					band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
					band.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
				}

				// Editing is switched off on every band whatever the filter flag is. Gray headers
				// and disabled cells keep the grid as a preview of the report rather than an
				// editor.
				band.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;

				foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
				{
					column.Header.Appearance.ForeColor = Color.Gray;
					column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
				}
			}
		}

		/// <summary>
		/// Takes fresh copies of the current properties and grid. Both must be non-null here,
		/// because they are cloned and copied without checks.
		/// </summary>
		public void SalvarEstado()
		{
			objPropiedadesInformeCopiaSeguridad = (PropiedadesInforme)objPropiedadesInforme.Clone();
			objZalvovexWinGridCopiaSeguridad = objZalvovexWinGrid.CopiaSinDataSet();
		}

		/// <summary>
		/// Restores clones rather than the backups themselves, so the backups stay untouched and
		/// can be restored again later. The null checks cover the stored-report constructor, where
		/// the grid backup may never have been made.
		/// </summary>
		public void RestablecerEstado()
		{
			if (objPropiedadesInformeCopiaSeguridad != null)
				objPropiedadesInforme = (PropiedadesInforme)objPropiedadesInformeCopiaSeguridad.Clone();
			if (objZalvovexWinGridCopiaSeguridad != null)
				objZalvovexWinGrid = objZalvovexWinGridCopiaSeguridad.CopiaSinDataSet();
		}

		/// <summary>
		/// Returns false only when the report is built, the properties are unmodified, and the
		/// given grid's DisplayLayout Equals the backup's. In every other case it asks for a
		/// rebuild.
		/// </summary>
		public bool ReconstruirRequerido(ZalvovexWinGrid grid)
		{
			if (bInformeConstruido && !bPropiedadesModificadas)
			{
				if (grid.DisplayLayout.Equals(objZalvovexWinGridCopiaSeguridad.DisplayLayout))
					return false;
				return true;
			}
			return true;
		}

		#region Funciones exclusivas para pintar detail no dinámico
		/// <summary>
		/// Runs before each detail record. It resets the section to the row height that
		/// DibujarDetalleSimple recorded, and CanShrink and CanGrow let the section follow its
		/// controls.
		/// </summary>
		private void Detail_Format(object sender, EventArgs eArgs)
		{
			this.Detail.Height = fAlturaActualDetail;
			this.Detail.CanShrink = true;
			this.Detail.CanGrow = true;
		}

		/// <summary>
		/// Sets every detail control to the height of the tallest one, starting from -1 so that any
		/// real height wins. For example, if one wrapped text box is 0.4 and the others are 0.2,
		/// all become 0.4, so bordered cells line up as a single row. With no controls, nothing
		/// changes.
		/// </summary>
		private void Detail_BeforePrint(object sender, EventArgs eArgs)
		{
			float fAltura = -1;
			foreach (ARControl ctrl in Detail.Controls)
				if (ctrl.Height > fAltura)
					fAltura = ctrl.Height;

			foreach (ARControl ctrl in Detail.Controls)
				ctrl.Height = fAltura;
		}
		#endregion

		//***************************************************************************************
		//******************* MÉTODOS QUE IMPLEMENTA EL DE NUESTRO CONTROL ************************
		//***************************************************************************************

		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Informe));
			this.Detail = new DataDynamics.ActiveReports.Detail();
			this.ReportHeader = new DataDynamics.ActiveReports.ReportHeader();
			this.ReportFooter = new DataDynamics.ActiveReports.ReportFooter();
			this.PageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.PageFooter = new DataDynamics.ActiveReports.PageFooter();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

			// Detail
			this.Detail.ColumnSpacing = 0F;
			this.Detail.Height = 0F;
			this.Detail.Name = "Detail";

			// ReportHeader
			this.ReportHeader.Height = 0F;
			this.ReportHeader.Name = "ReportHeader";

			// ReportFooter
			this.ReportFooter.Height = 0F;
			this.ReportFooter.Name = "ReportFooter";

			// PageHeader
			this.PageHeader.Height = 0F;
			this.PageHeader.Name = "PageHeader";

			// PageFooter
			this.PageFooter.Height = 0F;
			this.PageFooter.Name = "PageFooter";

			//Orientación de la hoja
			this.PageSettings.PaperHeight = 11.69f;
			this.PageSettings.PaperWidth = 8.27f;
			this.PrintWidth = 11.65f;

			//Asocia las secciones al informe
			this.Sections.Add(this.ReportHeader);
			this.Sections.Add(this.PageHeader);
			this.Sections.Add(this.Detail);
			this.Sections.Add(this.PageFooter);
			this.Sections.Add(this.ReportFooter);

			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weight: bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

			// Event Handlers
			this.Detail.Format += new System.EventHandler(this.Detail_Format);
			this.Detail.BeforePrint += new System.EventHandler(this.Detail_BeforePrint);
		}

		/// <summary>
		/// Runs in four guarded steps, each of which must succeed before the next. A missing
		/// properties object throws code 12; page setup failures become 13; drawing failures become
		/// 28, except ZalvovexException, which passes through unchanged; and base.Run failures
		/// become 22.
		/// </summary>
		public void ConstruirInforme()
		{
			if (objPropiedadesInforme == null)
				throw new ZalvovexBIRException(12);

			try
			{
				//Desactivamos las secciones antes de construir el informe
				this.PageFooter.Visible = false;
				// Only the page header and detail remain visible. The grouped drawing path adds
				// its own group sections later.
				this.ReportHeader.Visible = false;
				this.ReportFooter.Visible = false;

				//Establecemos la aplicación de los márgenes
				this.PageSettings.Margins.Left = objPropiedadesInforme.MargenIzquierdo;
				this.PageSettings.Margins.Right = objPropiedadesInforme.MargenDerecho;
				this.PageSettings.Margins.Top = objPropiedadesInforme.MargenSuperior;
				this.PageSettings.Margins.Bottom = objPropiedadesInforme.MargenInferior;

				this.PageSettings.PaperKind = objPropiedadesInforme.TipoPapel;

				//Ajustamos el ancho del PrintWidth, el alto y el ancho del papel seleccionado por si el usuario
				//ha cambiado la orientación del informe
				if (objPropiedadesInforme.Orientacion == Enumerados.Orientacion.Vertical)
				{
					this.PageSettings.Duplex = System.Drawing.Printing.Duplex.Vertical;
					this.PageSettings.Orientation = PageOrientation.Portrait;
					// Portrait uses the paper as it is. For example, paper of 8.27 by 11.69 with
					// 0.5 margins on every side gives a printable area 7.27 wide and 10.69 high,
					// and PrintWidth is set to 7.27.
					this.fAnchoTotalPagina = this.PageSettings.PaperWidth;
					this.fAltoTotalPagina = this.PageSettings.PaperHeight;

					//Sólo se imprimirá un informe que pueda caber en las dimensiones del papel.
					this.fAnchoInforme = this.fAnchoTotalPagina - this.PageSettings.Margins.Left - this.PageSettings.Margins.Right;
					this.fAltoInforme = this.fAltoTotalPagina - this.PageSettings.Margins.Top - this.PageSettings.Margins.Bottom;

					this.PrintWidth = fAnchoInforme;
				}
				else
				{
					this.PageSettings.Duplex = System.Drawing.Printing.Duplex.Horizontal;
					this.PageSettings.Orientation = PageOrientation.Landscape;

					// Landscape swaps the paper's height and width. The same 8.27 by 11.69 paper
					// with 0.5 margins then gives a printable width of 10.69 and a height of 7.27.
					this.fAnchoTotalPagina = this.PageSettings.PaperHeight;
					this.fAltoTotalPagina = this.PageSettings.PaperWidth;

					//Sólo se imprimirá un informe que pueda caber en las dimensiones del papel.
					this.fAltoInforme = this.fAltoTotalPagina - this.PageSettings.Margins.Top - this.PageSettings.Margins.Bottom;
					this.fAnchoInforme = this.fAnchoTotalPagina - this.PageSettings.Margins.Left - this.PageSettings.Margins.Right;

					this.PrintWidth = fAnchoInforme;
				}
			}
			catch (Exception e)
			{
				// Any page-setup error is logged and replaced with code 13.
				Log.LogException(e);
				throw new ZalvovexBIRException(13);
			}

			//Dibujamos las sections con ActiveReports
			try
			{
				//Dibujamos el detalle
				if (objPropiedadesInforme.MostrarCuerpo)
				{
					// A data set with exactly one table uses the single-table path, which may
					// still hand off to the grouped drawing. More than one table goes to
					// DibujarDetalleConNiveles.
					if (objDataSetInforme.Tables.Count == 1)
					{
						DibujarDetalleSimple();
					}
					else
					{
						DibujarDetalleConNiveles();
					}
				}
			}
			catch (ZalvovexException se)
			{
				// Rethrown so the error's own code is not overwritten by the generic code 28
				// below.
				throw se;
			}
			catch (Exception e)
			{
				Log.LogException(e);
				throw new ZalvovexBIRException(28);
			}

			try
			{
				//Construimos el informe a través de ActiveReports
				Control.CheckForIllegalCrossThreadCalls = false;
				// The cross-thread check is turned off only for the duration of Run and turned
				// back on after it returns. SalvarEstado and the built flag are set only on
				// success, so after a failed build ReconstruirRequerido still returns true.
				base.Run(true);
				Control.CheckForIllegalCrossThreadCalls = true;
				SalvarEstado();
				bInformeConstruido = true;
			}
			catch (Exception e)
			{
				Log.LogException(e);
				// The underlying message is appended after a line break so the user sees the
				// cause.
				throw new ZalvovexBIRException(22, "\r\n" + e.Message);
			}
		}

		private void DibujarEncabezadoInforme()
		{

		}

		private void IncluirLogotipoEnReportHeader()
		{
		}

		private void IncluirLogotipoEnPageHeader()
		{
		}

		/// <summary>
		/// Lists band-0 column keys ordered by header VisiblePosition, including hidden columns.
		/// For each position 0 to n-1 it scans all columns and takes the first match. For example,
		/// A at position 2, B at 0 and C at 1 gives [B, C, A]. A position that no column holds is
		/// skipped, so the list can be shorter than n.
		/// </summary>
		public ArrayList GetArrayListOrdenColumnas(ZalvovexWinGrid objZalvovexWinGrid)
		{
			int numColumnas = objZalvovexWinGrid.DisplayLayout.Bands[0].Columns.Count;
			ArrayList objOrdenColumnas = new ArrayList(numColumnas);
			for (int j = 0; j < numColumnas; j++)
			{
				for (int i = 0; i < numColumnas; i++)
				{
					if (objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[i].Header.VisiblePosition == j)
					{
						objOrdenColumnas.Add(objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[i].Key);
						break;
					}
				}
			}
			return objOrdenColumnas;
		}

		/// <summary>
		/// Produces an ungrouped report. It copies the grid's unfiltered rows into a new table,
		/// sorts them, rebinds the report to that table, then draws one header label and one bound
		/// text box per visible column. Headers and cells share the same x positions and widths, so
		/// each text box sits under its header.
		/// </summary>
		private void DibujarDetalleSimple()
		{
			//Indica el nombre del campo por el que se va a ordenar
			String sSortField = null;
			bool bOrdenado = false;
			// If any sorted column is a group-by column, the whole job goes to
			// DibujarDetalleSimpleAgrupado. Otherwise the last sorted column becomes the sort
			// field, and bOrdenado turns true as soon as any sorted column is descending and stays
			// true.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn objColumn in objZalvovexWinGrid.DisplayLayout.Bands[0].SortedColumns)
			{
				if (objColumn.IsGroupByColumn)
				{
					DibujarDetalleSimpleAgrupado();
					return;
				}
				sSortField = objColumn.Key;
				if (objColumn.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
					bOrdenado = true;
			}

			// Clone copies only the schema, so this new table starts empty but has the same
			// columns as the source.
			DataTable objDataTable = objDataSetInforme.Tables[0].Clone();

			//Creamos una nueva tabla y filtramos por las ocultas en el grid
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in objZalvovexWinGrid.Rows)
			{
				// Takes only rows the grid filter has not hidden. Values are copied by column key,
				// so each grid column key must match a column name in the table.
				if (!objRow.IsFilteredOut)
				{
					DataRow objDataRow = objDataTable.NewRow();
					foreach (Infragistics.Win.UltraWinGrid.UltraGridCell objGridCell in objRow.Cells)
					{
						objDataRow[objGridCell.Column.Key] = objGridCell.Value;
					}
					objDataTable.Rows.Add(objDataRow);
				}
			}

			DataTable objDataTableOrds = objDataTable;
			if (sSortField != null)
			{
				DataRow[] objRowsSorted;
				// Select with an empty filter returns every row in the order given. For example, a
				// descending sort on Importe produces the sort expression "Importe DESC".
				if (bOrdenado)
					objRowsSorted = objDataTable.Select("", sSortField + " DESC");
				else
					objRowsSorted = objDataTable.Select("", sSortField);
				// The rows are copied through ItemArray into a fresh clone, because a DataRow
				// returned by Select belongs to objDataTable and cannot be added to another table
				// directly.
				objDataTableOrds = objDataTable.Clone();
				foreach (DataRow objDataRow in objRowsSorted)
				{
					objDataTableOrds.Rows.Add(objDataRow.ItemArray);
				}
			}

			// The data set now holds only this filtered, sorted table, and the report is rebound
			// to it, so the report prints the rows as the grid shows them.
			objDataSetInforme.Tables.Clear();
			objDataSetInforme.Tables.Add(objDataTableOrds);
			this.DataSource = objDataTableOrds;


			// Band header height in pixels converted to inches. For example, 20 px at 96 DPI is
			// about 0.208 inches.
			float fAltoEncabezado = objZalvovexWinGrid.DisplayLayout.Bands[0].Header.Height / fDpiY * fFactorProporcionGrid;
			Font objFontEncabezado = objPropiedadesInforme.TipoLetraEncabezados;
			Color objColorLetraEncabezado = objPropiedadesInforme.ColorEncabezados;
			Color objColorFondoEncabezado = objPropiedadesInforme.ColorFondoEncabezados;
			float fCoorx = 0.1f;

			// Each label is placed at the top of the row just added, fAlturaActualPageHeader -
			// fAltoEncabezado, and the section gets an extra 0.1 inch below it.
			fAlturaActualPageHeader += fAltoEncabezado;
			this.PageHeader.Height = fAlturaActualPageHeader + 0.1f;

			ArrayList objColumnsVisibles = GetArrayListOrdenColumnas(objZalvovexWinGrid);

			//Dibujamos los headers del informe
			for (int i = 0; i < objColumnsVisibles.Count; i++)
			{
				String key = (String)objColumnsVisibles[i];
				Infragistics.Win.UltraWinGrid.UltraGridColumn objColumn = objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[key];
				// Hidden columns are skipped and do not move x, which starts at 0.1. For example,
				// visible widths of 96 and 144 px at 96 DPI place labels at 0.1 and 1.1, with the
				// last one ending at 2.6.
				if (objColumn.Hidden == false)
				{
					float xsep = objColumn.Width / fDpiX * fFactorProporcionGrid;
					CrearLabel("PageHeader", objColumn.Key, fCoorx, fAlturaActualPageHeader - fAltoEncabezado,
						xsep, objFontEncabezado, objColorLetraEncabezado, objColorFondoEncabezado, true, true);
					fCoorx += xsep;
				}
			}


			// Detail controls are created only when the grid has rows. The first row's height
			// becomes the detail height that Detail_Format applies.
			if (objZalvovexWinGrid.Rows.Count > 0)
			{
				fCoorx = 0.1f;
				//Dibujamos las líneas del detalle del informe
				Infragistics.Win.UltraWinGrid.UltraGridRow row = objZalvovexWinGrid.Rows[0];
				Font objFontLetraDatos = objPropiedadesInforme.TipoLetraDatos;
				Color objColorLetraDatos = objPropiedadesInforme.ColorDatos;
				Color objColorFondoDatos = objPropiedadesInforme.ColorFondoDatos;
				float fAltoFila = row.Height / fDpiY * fFactorProporcionGrid;
				fAlturaActualDetail = fAltoFila;

				for (int i = 0; i < objColumnsVisibles.Count; i++)
				{
					String key = (String)objColumnsVisibles[i];
					Infragistics.Win.UltraWinGrid.UltraGridColumn objColumn = objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[key];
					if (objColumn.Hidden == false)
					{
						String sDecimal = "false";
						String sAlinear;
						// Decimal columns are right-aligned. If the displayed text of any grid
						// row, filtered or not, contains a comma, the column also gets the format
						// "#,##0.00". Every other type is left-aligned with no format.
						if (objColumn.DataType.FullName.Equals("System.Decimal"))
						{
							sAlinear = "Derecha";
							foreach (Infragistics.Win.UltraWinGrid.UltraGridRow fila in objZalvovexWinGrid.Rows)
							{
								if (fila.Cells[objColumn.Key].Text.IndexOf(",") != -1)
									sDecimal = "true";
							}
						}
						else
						{
							sAlinear = "Izquierda";
						}
						float ysep = objColumn.Width / fDpiX * fFactorProporcionGrid;
						// Each text box is bound by DataField to the column key at y = 0. It uses
						// the same width as its header label, so the cells fall under their
						// headings.
						CrearTextBox("Detail", objColumn.Key, fCoorx, 0f, ysep,
							objFontLetraDatos, objColorLetraDatos, objColorFondoDatos, objPropiedadesInforme.LineasDivisionH,
							objPropiedadesInforme.LineasDivisionV, sAlinear, sDecimal);
						fCoorx += ysep;
					}
				}
			}
		}

		/// <summary>
		/// Produces a grouped report. It sorts the first table by every sorted column, nests one
		/// group header per group-by column with an indent of 0.3 inch per level, and puts the
		/// column captions in the innermost group header, above detail text boxes that match them.
		/// </summary>
		private void DibujarDetalleSimpleAgrupado()
		{
			ArrayList arrColumnsAgrupados = new ArrayList();
			String sSortField = "";
			foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn objColumn in objZalvovexWinGrid.DisplayLayout.Bands[0].SortedColumns)
			{
				String key = objColumn.Key;
				if (objColumn.IsGroupByColumn)
				{
					arrColumnsAgrupados.Add(key);
				}
				if (objColumn.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
				{
					sSortField += key + " DESC,";
				}
				else
				{
					sSortField += key + ",";
				}
			}
			// Removes the trailing comma. This method is called only when at least one group-by
			// column exists, so the string is never empty. For example, grouping by Pais ascending
			// and sorting Importe descending gives "Pais,Importe DESC".
			sSortField = sSortField.Substring(0, sSortField.Length - 1);

			// Rows here are taken directly from the first table, not from the grid's visible rows,
			// so only the sort order comes from the grid.
			DataRow[] objDataRows = objDataSetInforme.Tables[0].Select("", sSortField);
			DataTable objDataTableOrds = objDataSetInforme.Tables[0].Clone();
			foreach (DataRow objDataRow in objDataRows)
			{
				objDataTableOrds.Rows.Add(objDataRow.ItemArray);
			}
			objDataSetInforme.Tables.Clear();
			objDataSetInforme.Tables.Add(objDataTableOrds);
			this.DataSource = objDataTableOrds;

			int iNumeroSectionsAgrupamiento = arrColumnsAgrupados.Count;

			//Dibujamos cada uno de los niveles del agrupamiento

			String sSectionGroupHeaderName;
			SizeF objSizeGroupField;
			SizeF objSizeFValorGrupo;
			float maxAlturaHeaderGroup;

			float fCoorx = 0.1f;
			float fAnchoAgrupamiento = 0.3f;


			//Dibujamos el HeaderGroup con la información del filtro aplicado
			int iNivel = 0;
			// Every group level except the last gets its own header here. InsertGroupHF adds a
			// header/footer pair, which the code then looks up by the name GroupHeader1,
			// GroupHeader2 and so on. Each header holds a "Key: " caption and a value box bound to
			// that field, and setting DataField makes the header repeat whenever that field's
			// value changes.
			for (; iNivel < iNumeroSectionsAgrupamiento - 1; iNivel++)
			{
				//Creamos tantos headergroup como niveles tenga el agrupamiento
				this.Sections.InsertGroupHF();
				sSectionGroupHeaderName = "GroupHeader" + (iNivel + 1);
				objSizeGroupField = CrearLabel(sSectionGroupHeaderName, (string)arrColumnsAgrupados[iNivel] + ": ",
					fCoorx, 0.0f, objPropiedadesInforme.TipoLetraGroupHeader,
					objPropiedadesInforme.ColorGroupHeader, objPropiedadesInforme.ColorFondoGroupHeader, false, false);
				float col2xGrupo = fCoorx + objSizeGroupField.Width;
				objSizeFValorGrupo = CrearTextBox(sSectionGroupHeaderName, (string)arrColumnsAgrupados[iNivel], col2xGrupo,
					0.0f, fAnchoInforme - col2xGrupo - 0.2f, objPropiedadesInforme.TipoLetraGroupHeader,
					objPropiedadesInforme.ColorGroupHeader, objPropiedadesInforme.ColorFondoGroupHeader, false, false, "", "");
				((GroupHeader)this.Sections[sSectionGroupHeaderName]).DataField = (string)arrColumnsAgrupados[iNivel];
				// The header is as tall as the taller of its caption and its value box. The indent
				// then moves right by 0.3, so with two levels the captions sit at x = 0.1 and 0.4.
				this.Sections[sSectionGroupHeaderName].Height = System.Math.Max(objSizeGroupField.Height, objSizeFValorGrupo.Height);
				fCoorx += fAnchoAgrupamiento;
			}
			// The last level is built separately because its header also carries the column
			// captions, drawn below the group caption at y = maxAlturaHeaderGroup.
			sSectionGroupHeaderName = "GroupHeader" + (iNivel + 1);
			this.Sections.InsertGroupHF();
			((GroupHeader)this.Sections[sSectionGroupHeaderName]).DataField = (string)arrColumnsAgrupados[iNivel];
			objSizeGroupField = CrearLabel(sSectionGroupHeaderName, (string)arrColumnsAgrupados[iNivel] + ": ",
				fCoorx, 0.0f, objPropiedadesInforme.TipoLetraGroupHeader,
				objPropiedadesInforme.ColorGroupHeader, objPropiedadesInforme.ColorFondoGroupHeader, false, false);
			float col22xGrupo = fCoorx + objSizeGroupField.Width;
			objSizeFValorGrupo = CrearTextBox(sSectionGroupHeaderName, (string)arrColumnsAgrupados[iNivel], col22xGrupo,
				0.0f, fAnchoInforme - col22xGrupo - 0.2f, objPropiedadesInforme.TipoLetraGroupHeader,
				objPropiedadesInforme.ColorGroupHeader, objPropiedadesInforme.ColorFondoGroupHeader, false, false, "", "");
			maxAlturaHeaderGroup = System.Math.Max(objSizeGroupField.Height, objSizeFValorGrupo.Height);
			fCoorx += fAnchoAgrupamiento;

			//PageHeader dibujado sobre el siguiente nivel de agrupamiento
			float fCoorx2 = fCoorx;
			// Column captions start one indent step past the last group caption. With two group
			// levels that is x = 0.7. objSizeFTab falls back to the group value box when no column
			// is drawn.
			SizeF objSizeFTab = objSizeFValorGrupo;
			ArrayList objColumnsVisibles = GetArrayListOrdenColumnas(objZalvovexWinGrid);
			for (int i = 0; i < objColumnsVisibles.Count; i++)
			{
				String key = (String)objColumnsVisibles[i];
				Infragistics.Win.UltraWinGrid.UltraGridColumn objColumn = objZalvovexWinGrid.DisplayLayout.Bands[0].Columns[key];
				if (objColumn.Hidden == false)
				{
					// Keeps every visible column that is not sorted, plus sorted columns that are
					// not group-by. Grouped fields are left out of the rows because their headers
					// already show them.
					if (!objZalvovexWinGrid.DisplayLayout.Bands[0].SortedColumns.Contains(objColumn) ||
						(objZalvovexWinGrid.DisplayLayout.Bands[0].SortedColumns.Contains(objColumn) && !objColumn.IsGroupByColumn))
					{
						float xSep = objColumn.Width / fDpiX * fFactorProporcionGrid;
						// The caption sits in the innermost group header, so it prints again each
						// time that group changes. Its borders follow the horizontal and vertical
						// division-line settings.
						SizeF objSizeFTab2 = CrearLabel(sSectionGroupHeaderName, objColumn.Key, fCoorx2, maxAlturaHeaderGroup, xSep,
							objPropiedadesInforme.TipoLetraEncabezados, objPropiedadesInforme.ColorEncabezados,
							objPropiedadesInforme.ColorFondoEncabezados, objPropiedadesInforme.LineasDivisionH, objPropiedadesInforme.LineasDivisionV);
						objSizeFTab = CrearTextBox("Detail", objColumn.Key, fCoorx2, 0.0f, xSep, objPropiedadesInforme.TipoLetraDatos,
							objPropiedadesInforme.ColorDatos, objPropiedadesInforme.ColorFondoDatos,
							objPropiedadesInforme.LineasDivisionH, objPropiedadesInforme.LineasDivisionV, "", "");
						// Moves along by the text box width, which equals xSep, so each caption
						// stays above its cell.
						fCoorx2 += objSizeFTab.Width;
					}
				}
			}
			// The innermost header keeps the group caption's height. The detail height is taken
			// from the last text box drawn.
			this.Sections[sSectionGroupHeaderName].Height = maxAlturaHeaderGroup;
			this.Detail.Height = objSizeFTab.Height;
		}

		private void DibujarDetalleConNiveles()
		{
		}

		/// <summary>
		/// Returns a percentage scale and sets the fitted size in inches. If the image has no data,
		/// it returns 0 and leaves the ref size unchanged. An image that fits returns 100. For
		/// example, 192x96 px at 96 DPI is 2x1 inches; with a 1x1 maximum the scale is 1*100/2 =
		/// 50, the size becomes 1x0.5, and the method returns 50.
		/// </summary>
		private float AjustarMedidaImagen(float fMaxAncho, float fMaxAlto, ref SizeF objSizeFMax, Imagen objImagen)
		{
			if (!objImagen.ContieneDatos())
				return 0f;
			try
			{
				Image objImage = objImagen.GetImagen();

				float fHeightEnPulgadas = objImage.Height / fDpiY;
				float fWidthEnPulgadas = objImage.Width / fDpiX;

				bool bEscalar = false;
				// Starting at infinity lets the first exceeded limit set the scale. When both
				// limits are exceeded, Min keeps the smaller scale, so both dimensions fit.
				float fEscala = Single.PositiveInfinity;

				//Escalamos en pulgadas. Conseguimos que la imagen no supere el siguiente ancho y alto (en pulgadas)
				if (fHeightEnPulgadas > fMaxAlto)
				{
					fEscala = (fMaxAlto * 100f) / fHeightEnPulgadas;
					bEscalar = true;
				}
				if (fWidthEnPulgadas > fMaxAncho)
				{
					fEscala = System.Math.Min(fEscala, (fMaxAncho * 100f) / fWidthEnPulgadas);
					bEscalar = true;
				}

				if (bEscalar)
				{
					objSizeFMax = new SizeF((fWidthEnPulgadas * fEscala) / 100F, (fHeightEnPulgadas * fEscala) / 100F);
					return fEscala;
				}
				else
				{
					objSizeFMax = new SizeF(fWidthEnPulgadas, fHeightEnPulgadas);
				}

				return 100f;
			}
			catch (Exception e)
			{
				Log.LogException(e);
				throw new ZalvovexBIRException(20);
			}
		}

		/// <summary>
		/// Sizes the label from the measured text (General.GetSizeF, converted from pixels to
		/// inches). It returns that size so callers can place the next control right after it. This
		/// overload sets only border colours, not border styles. The back colour is skipped when it
		/// has the transparent ARGB value.
		/// </summary>
		private SizeF CrearLabel(string sSeccion, string sTexto, float fCoorx, float fCoory, Font objFontFuenteTexto,
			 Color objColorLetra, Color objColorFondo, bool bHoriz, bool bVert)
		{
			DataDynamics.ActiveReports.Label objLabel = new DataDynamics.ActiveReports.Label();
			objLabel.Text = sTexto;
			objLabel.Location = new PointF(fCoorx, fCoory);
			SizeF objSizeF = General.GetSizeF(sTexto, objFontFuenteTexto);
			SizeF objSizeFMedida = new SizeF(objSizeF.Width / fDpiX * fFactorProporcionGrid,
				objSizeF.Height / fDpiY * fFactorProporcionGrid);
			objLabel.Size = objSizeFMedida;
			objLabel.MultiLine = true;
			objLabel.Font = objFontFuenteTexto;
			objLabel.ForeColor = objColorLetra;
			if (objColorFondo.ToArgb() != iColorTransparente)
				objLabel.BackColor = objColorFondo;
			// The flags pick which borders are black: both flags give all four sides, horizontal
			// alone gives top and bottom, vertical alone gives left and right, and neither leaves
			// every side transparent.
			if (bHoriz && bVert)
			{
				objLabel.Border.LeftColor = objLabel.Border.RightColor = objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Black;
			}
			else if (bHoriz)
			{
				objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Black;
				objLabel.Border.LeftColor = objLabel.Border.RightColor = Color.Transparent;
			}
			else if (bVert)
			{
				objLabel.Border.LeftColor = objLabel.Border.RightColor = Color.Black;
				objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Transparent;
			}
			else
			{
				objLabel.Border.LeftColor = objLabel.Border.RightColor = objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Transparent;
			}
			this.Sections[sSeccion].Controls.Add(objLabel);
			return objSizeFMedida;
		}

		/// <summary>
		/// The caller fixes the width, and the height comes from the measured height of the text,
		/// so longer text wraps inside the label. Border styles are always Solid, and the colours
		/// decide which sides show. The back colour is always applied.
		/// </summary>
		private SizeF CrearLabel(string sSeccion, string sTexto, float fCoorx, float fCoory, float fAnchoLabel,
			Font objFontTipoLetra, Color objColorLetra, Color objColorFondo, bool bHoriz, bool bVert)
		{
			DataDynamics.ActiveReports.Label objLabel = new DataDynamics.ActiveReports.Label();
			objLabel.Text = sTexto;
			objLabel.Location = new PointF(fCoorx, fCoory);
			SizeF objSizeF = General.GetSizeF(sTexto, objFontTipoLetra);
			SizeF objSizeFMedida = new SizeF(fAnchoLabel, objSizeF.Height / fDpiY * fFactorProporcionGrid);
			objLabel.Size = objSizeFMedida;
			objLabel.MultiLine = true;
			objLabel.WordWrap = true;
			objLabel.Font = objFontTipoLetra;
			objLabel.ForeColor = objColorLetra;
			objLabel.BackColor = objColorFondo;
			objLabel.Border.LeftStyle = objLabel.Border.RightStyle = objLabel.Border.TopStyle = objLabel.Border.BottomStyle =
				BorderLineStyle.Solid;
			if (bHoriz && bVert)
			{
				objLabel.Border.LeftColor = objLabel.Border.RightColor = objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Black;
			}
			else if (bHoriz)
			{
				objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Black;
				objLabel.Border.LeftColor = objLabel.Border.RightColor = Color.Transparent;
			}
			else if (bVert)
			{
				objLabel.Border.LeftColor = objLabel.Border.RightColor = Color.Black;
				objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Transparent;
			}
			else
			{
				objLabel.Border.LeftColor = objLabel.Border.RightColor = objLabel.Border.TopColor = objLabel.Border.BottomColor = Color.Transparent;
			}
			this.Sections[sSeccion].Controls.Add(objLabel);
			return objSizeFMedida;
		}

		/// <summary>
		/// Adds a shape only when the line thickness is above 0. The size is expected in inches and
		/// is only multiplied by fFactorProporcionGrid.
		/// </summary>
		private void CrearMarco(string sSeccion, float fCoorx, float fCoory, SizeF objSizeFMedida,
			ShapeType objShapeTypeForma, Color objColor, float fGrosor)
		{
			if (fGrosor > 0)
			{
				Shape objShape = new Shape();
				objShape.Location = new PointF(fCoorx, fCoory);
				objShape.LineWeight = fGrosor;
				objShape.LineColor = objColor;
				objShape.Size = new SizeF(objSizeFMedida.Width * fFactorProporcionGrid, objSizeFMedida.Height * fFactorProporcionGrid);
				objShape.Style = objShapeTypeForma;
				this.Sections[sSeccion].Controls.Add(objShape);
			}
		}

		/// <summary>
		/// A missing file throws BrariTorException 6 with the path, before any loading starts. Any
		/// error while loading or placing the picture is logged and becomes code 19. The picture is
		/// stretched to the given size.
		/// </summary>
		private void CrearImagen(string sSeccion, string sRutaImagen, float fCoorx, float fCoory, SizeF objSizeFTam)
		{
			if (!File.Exists(sRutaImagen))
				throw new BrariTorException(6, " " + sRutaImagen);
			try
			{
				Picture objPicture = new Picture();
				Image image = Image.FromFile(sRutaImagen);
				objPicture.Image = image;

				objPicture.Size = objSizeFTam;

				objPicture.SizeMode = SizeModes.Stretch;

				//Establecemos la posición de la imagen
				objPicture.Location = new PointF(fCoorx, fCoory);
				this.Sections[sSeccion].Controls.Add(objPicture);
			}
			catch (Exception e)
			{
				Log.LogException(e);
				throw new ZalvovexBIRException(19);
			}

		}

		/// <summary>
		/// Maps each underline type to a line style. Any value not tested explicitly falls through
		/// to DashDotDot.
		/// </summary>
		private void CrearLinea(string sSeccion, PointF objPointFOrigen, PointF objPointFFin, 
			float fGrosor, TipoSubrayado eTipoSubrayado, Color objColor)
		{
			Line objLine = new Line();
			objLine.LineWeight = fGrosor;
			objLine.X1 = objPointFOrigen.X;
			objLine.Y1 = objPointFOrigen.Y;
			objLine.X2 = objPointFFin.X;
			objLine.Y2 = objPointFFin.Y;
			if (eTipoSubrayado == TipoSubrayado.Fijo) 
				objLine.LineStyle = DataDynamics.ActiveReports.LineStyle.Solid;
			else if(eTipoSubrayado == TipoSubrayado.Particionado1) 
				objLine.LineStyle = DataDynamics.ActiveReports.LineStyle.Dot;
			else if (eTipoSubrayado == TipoSubrayado.Particionado2) 
				objLine.LineStyle = DataDynamics.ActiveReports.LineStyle.Dash;
			else if (eTipoSubrayado == TipoSubrayado.Mixto1) 
				objLine.LineStyle = DataDynamics.ActiveReports.LineStyle.DashDot;
			else 
				objLine.LineStyle = DataDynamics.ActiveReports.LineStyle.DashDotDot;
			objLine.LineColor = objColor;
			this.Sections[sSeccion].Controls.Add(objLine);
		}

		/// <summary>
		/// The text box is bound to sDataField. Its height is the font's GetHeight() divided by the
		/// vertical DPI, and it can wrap. An empty sAlinear keeps the default alignment, and only
		/// the string "true" in sDecimal applies the "#,##0.00" format. Borders follow the same
		/// flag rules as the labels.
		/// </summary>
		private SizeF CrearTextBox(string sSeccion, string sDataField, float fCoorx, float fCoory, float fAnchoTextBox,
			Font objFontTipoLetra, Color objColorLetra, Color objColorFondo, bool bHoriz, bool bVert, String sAlinear, String sDecimal)
		{
			DataDynamics.ActiveReports.TextBox objTextBox = new DataDynamics.ActiveReports.TextBox();
			objTextBox.DataField = sDataField;
			objTextBox.Location = new PointF(fCoorx, fCoory);
			float fMaxHeight = objFontTipoLetra.GetHeight() / fDpiY * fFactorProporcionGrid;
			SizeF objSizeFMedida = new SizeF(fAnchoTextBox, fMaxHeight);
			objTextBox.Size = objSizeFMedida;
			objTextBox.MultiLine = true; //Sin esto la propiedad WordWrap parece que no funciona.
			objTextBox.WordWrap = true;
			objTextBox.Font = objFontTipoLetra;
			objTextBox.ForeColor = objColorLetra;
			objTextBox.BackColor = objColorFondo;
			if (sAlinear.Equals("Derecha"))
				objTextBox.Alignment = DataDynamics.ActiveReports.TextAlignment.Right;
			else if (sAlinear.Equals("Izquierda"))
				objTextBox.Alignment = DataDynamics.ActiveReports.TextAlignment.Left;
			//Format de los decimales
			if (sDecimal.Equals("true"))
				objTextBox.OutputFormat = "#,##0.00";
			objTextBox.Border.LeftStyle = objTextBox.Border.RightStyle = objTextBox.Border.TopStyle = objTextBox.Border.BottomStyle =
				BorderLineStyle.Solid;
			if (bHoriz && bVert)
			{
				objTextBox.Border.LeftColor = objTextBox.Border.RightColor = objTextBox.Border.TopColor = objTextBox.Border.BottomColor = Color.Black;
			}
			else if (bHoriz)
			{
				objTextBox.Border.TopColor = objTextBox.Border.BottomColor = Color.Black;
				objTextBox.Border.LeftColor = objTextBox.Border.RightColor = Color.Transparent;
			}
			else if (bVert)
			{
				objTextBox.Border.LeftColor = objTextBox.Border.RightColor = Color.Black;
				objTextBox.Border.TopColor = objTextBox.Border.BottomColor = Color.Transparent;
			}
			else
			{
				objTextBox.Border.LeftColor = objTextBox.Border.RightColor = objTextBox.Border.TopColor = objTextBox.Border.BottomColor = Color.Transparent;
			}
			this.Sections[sSeccion].Controls.Add(objTextBox);
			return objSizeFMedida;
		}

		/// <summary>
		/// The flag starts as true in the field initializer and changes only through this setter.
		/// </summary>
		public void setOrathorConnection(bool orathorConnection)
		{
			this.orathorConnection = orathorConnection;
		}

		public bool isOrathorConnection()
		{
			return this.orathorConnection;
		}
	}
}
