/*
 * Queries five kinds of cost lines for one sObraIN within an inclusive date range, and returns
 * each as a DataTable named CostoReal. The five kinds are rows of CosFaol, expense and income rows
 * of CosGiol, and IntArt1 transfer rows seen from the destination side and from the origin side.
 * Every query aliases its output to the same twelve columns, Tipo through Lineas, and tags its
 * rows with a literal Tipo, so the tables from different sources share one layout; the IntArt1
 * queries add LIOEFIm and LIIntEmp. Each kind has three overloads that narrow the filter from obra
 * alone, to obra plus chapter, to obra plus chapter plus breakdown. String inputs pass through
 * TextoSQL before being spliced into the SQL text, and dates go through SQL.TratarFecha. The
 * IntArt1 methods then rewrite Concepto row by row from a GArticul lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex.BaseDatos;
using FuncionesOrathor = Zalvovex.FuncionesOrathor;

namespace BrineVan
{
	public partial class CostosUniArt
	{
		/// <summary>
		/// Doubles every single quote so the value stays inside the quoted literal it is spliced
		/// into; for example D'A becomes D''A. A null input returns null, and concatenating null
		/// into the SQL yields the empty literal ''.
		/// </summary>
		private static string TextoSQL(string sValor)
		{
			return sValor == null ? null : sValor.Replace("'", "''");
		}

		/// <summary>
		/// Returns loose CosFaol lines from every chapter of the obra except those whose FCGLCap
		/// starts with '#'. A NULL chapter makes NOT LIKE unknown, so those rows are dropped too.
		/// Only rows with FCGLCodUni equal to a single space, FCGLCodArt blank or NULL, and
		/// FCGLCosto 'OB' are kept.
		/// </summary>
		public static DataTable dtGlobalesSueltasMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			// Each call creates a fresh table, so no state is shared between queries and the
			// caller owns the result.
			DataTable dtTemporal = new DataTable();

			string stSQL;

			// Each matched row counts as one unit: NumArt is the literal 1, and both PrecioArt and
			// Importe carry FCGLBasI. Articulo is a single space and Lineas is 0, which fills the
			// shared layout.
			stSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, " +
				"FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
				" FROM CosFaol " +
				" WHERE FCGLObr = '" + TextoSQL(sObraIN) + "' " +
				" AND FCGLCap NOT LIKE '#%' AND FCGLCodUni = ' ' " +
				" AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
				" AND FCGLCosto = 'OB' ";

			// When nothing matches, the table comes back empty but is still named CostoReal.
			BBDD.CargarDataTable(dtTemporal, stSQL);

			// The name is assigned after loading, so every overload in this file returns a table
			// called CostoReal whatever its source.
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Restricts the same query to one chapter by an exact match on FCGLCap. The NOT LIKE '#%'
		/// test is not applied here, so a chapter code beginning with '#' that is passed in is
		/// still matched.
		/// </summary>
		public static DataTable dtGlobalesSueltasMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, " +
				"FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
				" FROM CosFaol " +
				" WHERE FCGLObr = '" + TextoSQL(sObraIN) + "' " +
				" AND FCGLCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND FCGLCodUni = ' ' " +
				" AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
				" AND FCGLCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);

			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Adds an exact match of sDescompIN against FCGLDes on top of the chapter filter. The
		/// other conditions are those of the chapter overload.
		/// </summary>
		public static DataTable dtGlobalesSueltasMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, " +
				"FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
				" FROM CosFaol " +
				" WHERE FCGLObr = '" + TextoSQL(sObraIN) + "' " +
				" AND FCGLCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND FCGLDes = '" + TextoSQL(sDescompIN) + "' " +
				" AND FCGLCodUni = ' ' " +
				" AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
				" AND FCGLCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);

			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Returns expense rows of CosGiol, selected by GILTip = 'G', from chapters not starting
		/// with '#', with GILUCod equal to a single space and GILCosto 'OB'.
		/// </summary>
		public static DataTable dtIndirectosSueltosMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			// Proveedor is the literal 0, and Factura and FAR are a single space. GICont goes to
			// Contador and GILCont to Lineas, whereas CosFaol rows always report Lineas as 0.
			stSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
				"' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
				" FROM CosGiol " +
				" WHERE GILObr = '" + TextoSQL(sObraIN) + "' " +
				" AND GILCap NOT LIKE '#%' AND GILUCod = ' ' " +
				" AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'G' " +
				" AND GILCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Chapter overload: an exact GILCap match takes the place of the '#' exclusion.
		/// </summary>
		public static DataTable dtIndirectosSueltosMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
				"' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
				" FROM CosGiol " +
				" WHERE GILObr = '" + TextoSQL(sObraIN) + "' " +
				" AND GILCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND GILUCod = ' ' " +
				" AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'G' " +
				" AND GILCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Adds GILDes = sDescompIN to the chapter filter; the missing space before '=' does not
		/// change the SQL.
		/// </summary>
		public static DataTable dtIndirectosSueltosMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
				"' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
				" FROM CosGiol " +
				" WHERE GILObr = '" + TextoSQL(sObraIN) + "' " +
				" AND GILCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND GILDes= '" + TextoSQL(sDescompIN) + "' " +
				" AND GILUCod = ' ' " +
				" AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'G' " +
				" AND GILCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Returns income rows of CosGiol, picked by GILTip = 'I'. The table and filters are the
		/// same as in the expense query apart from that type letter.
		/// </summary>
		public static DataTable dtIngresosSueltosMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			// The amount is negated in both PrecioArt and Importe, so a GILImp of 150 comes back
			// as -150. If Importe is summed across the result tables, income therefore lowers the
			// total.
			stSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
				"' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
				" FROM CosGiol " +
				" WHERE GILObr = '" + TextoSQL(sObraIN) + "' " +
				" AND GILCap NOT LIKE '#%' AND GILUCod = ' ' " +
				" AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'I' " +
				" AND GILCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Chapter overload of the income query, using an exact GILCap match and no '#' exclusion.
		/// </summary>
		public static DataTable dtIngresosSueltosMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
				"' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
				" FROM CosGiol " +
				" WHERE GILObr = '" + TextoSQL(sObraIN) + "' " +
				" AND GILCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND GILUCod = ' ' " +
				" AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'I' " +
				" AND GILCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Breakdown overload of the income query, adding GILDes = sDescompIN.
		/// </summary>
		public static DataTable dtIngresosSueltosMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
				"' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas " +
				" FROM CosGiol " +
				" WHERE GILObr = '" + TextoSQL(sObraIN) + "' " +
				" AND GILCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND GILDes= '" + TextoSQL(sDescompIN) + "' " +
				" AND GILUCod = ' ' " +
				" AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND GILTip = 'I' " +
				" AND GILCosto = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Returns IntArt1 transfer lines where the obra is the destination (LIIDObr), for the
		/// single article code LiArtCodIN. Rows must have a chapter not starting with '#', LIDUCod
		/// equal to a single space and LIIDCost 'OB'.
		/// </summary>
		public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			// Importe is computed in SQL as LIArtUni * LIArtPC, so 4 units at 2.5 give 10. LIOEFIm
			// and LIIntEmp are selected on top of the shared columns because the loop below reads
			// them by name.
			stSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, " +
				"' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, " +
				"' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
				" FROM IntArt1 " +
				" WHERE LIIDObr = '" + TextoSQL(sObraIN) + "' " +
				" AND LIIDCap NOT LIKE '#%' AND LIDUCod = ' ' " +
				" AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
				" AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND LIIDCost = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			// Replaces the Concepto taken from LIIDDesC with
			// GArticul.DescripcionArticulo(Articulo, x). Here x is LIOEFIm when BBDD.IsNulo does
			// not flag it, and LIIntEmp otherwise. The lookup runs once per row, so its cost grows
			// with the row count.
			foreach (DataRow dtRowTMP in dtTemporal.Rows)
				if (!BBDD.IsNulo(dtRowTMP["LIOEFIm"], typeof(string)))
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIOEFIm"]));
				else
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIIntEmp"]));

			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Chapter overload for the destination side, with an exact LIIDCap match instead of the
		/// '#' exclusion.
		/// </summary>
		public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, " +
				"' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, " +
				"' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
				" FROM IntArt1 " +
				" WHERE LIIDObr = '" + TextoSQL(sObraIN) + "' " +
				" AND LIIDCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND LIDUCod = ' ' " +
				" AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
				" AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND LIIDCost = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			// Same per-row rewrite of Concepto as in the obra-only destination overload.
			foreach (DataRow dtRowTMP in dtTemporal.Rows)
				if (!BBDD.IsNulo(dtRowTMP["LIOEFIm"], typeof(string)))
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIOEFIm"]));
				else
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIIntEmp"]));

			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Incoming movements filtered by breakdown through LIIDDCod. LIIDDesC is selected as the
		/// initial Concepto, which the loop then overwrites.
		/// </summary>
		public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, " +
				"' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, " +
				"' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
				" FROM IntArt1 " +
				" WHERE LIIDObr = '" + TextoSQL(sObraIN) + "' " +
				" AND LIIDCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND LIIDDCod = '" + TextoSQL(sDescompIN) + "' " +
				" AND LIDUCod = ' ' " +
				" AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
				" AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND LIIDCost = 'OB' ";

			// The Concepto rewrite runs before the table is named, as in the other IntArt1
			// queries.
			BBDD.CargarDataTable(dtTemporal, stSQL);
			foreach (DataRow dtRowTMP in dtTemporal.Rows)
				if (!BBDD.IsNulo(dtRowTMP["LIOEFIm"], typeof(string)))
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIOEFIm"]));
				else
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIIntEmp"]));
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}
		/// <summary>
		/// Returns transfer lines where the obra is the origin. It matches on LIIOObr, LIIOCap,
		/// LIOUCod and LIIOCost rather than the destination columns. One IntArt1 row can therefore
		/// appear in a destination result for one obra and in an origin result for another.
		/// </summary>
		public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			// Quantity and amount are negated while the unit price is kept, so 4 units at 2.5 come
			// back as NumArt -4, PrecioArt 2.5 and Importe -10. The description starts as LIIODesC
			// until the loop replaces it.
			stSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, " +
				"' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, " +
				"' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
				" FROM IntArt1 " +
				" WHERE LIIOObr = '" + TextoSQL(sObraIN) + "' " +
				" AND LIIOCap NOT LIKE '#%' " +
				" AND LIOUCod = ' ' " +
				" AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
				" AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND LIIOCost = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			// The choice between LIOEFIm and LIIntEmp is the same as on the destination side; no
			// origin-specific column is consulted.
			foreach (DataRow dtRowTMP in dtTemporal.Rows)
				if (!BBDD.IsNulo(dtRowTMP["LIOEFIm"], typeof(string)))
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIOEFIm"]));
				else
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIIntEmp"]));

			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Chapter overload for the origin side, with an exact LIIOCap match and no '#' exclusion.
		/// </summary>
		public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, " +
				"' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, " +
				"' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
				" FROM IntArt1 " +
				" WHERE LIIOObr = '" + TextoSQL(sObraIN) + "' " +
				" AND LIIOCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND LIOUCod = ' ' " +
				" AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
				" AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND LIIOCost = 'OB' ";

			BBDD.CargarDataTable(dtTemporal, stSQL);
			foreach (DataRow dtRowTMP in dtTemporal.Rows)
				if (!BBDD.IsNulo(dtRowTMP["LIOEFIm"], typeof(string)))
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIOEFIm"]));
				else
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIIntEmp"]));

			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}

		/// <summary>
		/// Outgoing movements filtered by chapter and by breakdown through LIIODCod.
		/// </summary>
		public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			DataTable dtTemporal = new DataTable();

			string stSQL;

			stSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, " +
				"' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, " +
				"' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp " +
				" FROM IntArt1 " +
				" WHERE LIIOObr = '" + TextoSQL(sObraIN) + "' " +
				" AND LIIOCap = '" + TextoSQL(sCapituloIN) + "' " +
				" AND LIIODCod = '" + TextoSQL(sDescompIN) + "' " +
				" AND LIOUCod = ' ' " +
				" AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
				" AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
				" AND LIIOCost = 'OB' ";

			// Even with the breakdown filter, every surviving row still goes through the GArticul
			// lookup before being returned.
			BBDD.CargarDataTable(dtTemporal, stSQL);
			foreach (DataRow dtRowTMP in dtTemporal.Rows)
				if (!BBDD.IsNulo(dtRowTMP["LIOEFIm"], typeof(string)))
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIOEFIm"]));
				else
					dtRowTMP["Concepto"] = FuncionesOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(dtRowTMP["Articulo"]), Convert.ToString(dtRowTMP["LIIntEmp"]));
			dtTemporal.TableName = "CostoReal";

			return dtTemporal;
		}
	}
}
