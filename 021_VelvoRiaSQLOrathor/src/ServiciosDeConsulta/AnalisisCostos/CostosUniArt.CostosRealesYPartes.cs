/*
 * Collects the real cost lines booked to a work under cost centre 'OB' within an inclusive date
 * range and returns them as DataTables named CostoReal. dtCostosRealesMAT loads twelve queries
 * into one table for a single budget unit, covering rows labelled Factura/Albarán, F.Global,
 * Gasto, Ingreso, InterDestino and InterOrigen. It then fills in supplier names and article
 * descriptions row by row. The dtPartesSueltosMAO and dtPartesSueltosMAQ overloads return worker
 * and machine time parts that carry no unit code, narrowed by work, chapter or decomposition.
 * Every method first gets the work's production budget type from Tablas.ObraPres.PresuProduccion,
 * and that type scopes all of its queries.
 */
using System;
using System.Data;
using System.Globalization;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
	public partial class CostosUniArt
	{

		/// <summary>
		/// Makes a numeric code usable unquoted in SQL by parsing it as a 64-bit integer and
		/// printing it back with the invariant culture. Input that is not an integer throws a
		/// FormatException, and a value outside the Int64 range throws an OverflowException, so
		/// such text never reaches the query.
		/// </summary>
		private static string NumeroSQL(string sValor)
		{
			// For example, "007" becomes "7" and " -3 " becomes "-3", because the default integer
			// style allows surrounding spaces and a leading sign.
			return Convert.ToInt64(sValor, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		//MATERIAL
		public static DataTable dtCostosRealesMAT(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDt = new DataTable();
			string sQ31;
			string sQ32;
			// The queries come in pairs that differ only in how the unit is matched. The first of
			// each pair inner-joins ParUnit on a unit of type 'MAT' in the production budget. The
			// second keeps lines whose unit code is not in ParUnit for that work and budget at
			// all. Units listed in the budget under another type fall into neither query.
			string sQ41, sQ42, sQ51, sQ52, sQ61, sQ62, sQ81, sQ82, sQ101, sQ102;
			string sTipoPresu;
			// The budget type is read with the raw work code, before sObraIN is rewritten by
			// TextoSQL. From the next lines on, every text parameter holds the form that is
			// spliced between quotes.
			sTipoPresu = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTipoPresu = TextoSQL(sTipoPresu);
			sObraIN = TextoSQL(sObraIN);
			sCapituloIN = TextoSQL(sCapituloIN);
			sDescompIN = TextoSQL(sDescompIN);
			sUnitario = TextoSQL(sUnitario);
			//VIENEN DE PEDIDOS - ALBARANES - FACTURAS
			sQ31 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTipoPresu + "')" +
				" WHERE FCGLObr = '" + sObraIN + "'" +
				" AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "'  AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' " + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";
			// Counterpart of sQ31 for units absent from the budget, with the same columns and
			// Importe formula. Importe is units times price minus the percentage discount, so 10
			// units at 5 with FCGLDto 20 give 50 - 10 = 40. Tipo shows 'Factura' for F and
			// 'Albarán' for A.
			sQ41 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol" +
				" WHERE FCGLObr = '" + sObraIN + "'" +
				" AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' " + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
				" AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' " +
				" AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTipoPresu + "')";
			// Lines with a blank or null article code are returned as a single F.Global unit
			// priced at FCGLBasI. Lines where FCGLBasI is zero are dropped, so empty global lines
			// add no rows.
			sQ32 = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor,  ' ' as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTipoPresu + "')" +
				" WHERE FCGLObr = '" + sObraIN + "'" +
				" AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "'" +
				" AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' AND FCGLBasI != 0 " +
				" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL ";
			// Counterpart of sQ32 for units that are not in the budget for this work.
			sQ42 = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor,  ' ' as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol" +
				" WHERE FCGLObr = '" + sObraIN + "'" +
				" AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' " +
				" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
				" AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' AND FCGLBasI != 0 " +
				" AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTipoPresu + "')";			//VIENEN DE GASTOS - INGRESOS
			// Rows with GILTip 'G' are taken at their positive GILImp as one unit. Proveedor is
			// the literal 0, so the supplier pass below skips them.
			sQ51 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTipoPresu + "')" +
				" WHERE GILObr = '" + sObraIN + "'" +
				" AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "'" +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' " +
				" AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod = '" + sUnitario + "'";
			// Counterpart of sQ51 for units absent from the budget.
			sQ52 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol" +
				" WHERE GILObr = '" + sObraIN + "'" +
				" AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "'" +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' " +
				" AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod = '" + sUnitario + "' " +
				" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr "+
				" and ParUnit.TPreCod = '" + sTipoPresu + "')";
			// Rows with GILTip 'I' are negated, so an income of 200 shows as -200 and lowers any
			// total of Importe.
			sQ61 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTipoPresu + "')" +
				" WHERE GILObr = '" + sObraIN + "'" +
				" AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "'" +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'I' " +
				" AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod = '" + sUnitario + "'";
			// Counterpart of sQ61 for units absent from the budget.
			sQ62 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol" +
				" WHERE GILObr = '" + sObraIN + "'" +
				" AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "' " +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'I' " +
				" AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod = '" + sUnitario + "' " +
				" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
				" and ParUnit.TPreCod = '" + sTipoPresu + "')";
			//Interdestino
			sQ81 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre  AND ParUnit.TPreCod = '" + sTipoPresu + "')" +
				" WHERE LIIDObr = '" + sObraIN + "'" +
				" AND LIIDCap = '" + sCapituloIN + "' AND LIIDDCod = '" + sDescompIN + "' " +
				" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL  AND LIDUCod = '" + sUnitario + "'";
			// Counterpart of sQ81. Because no join ties LIIDTPre to ParUnit here, the budget type
			// of the destination line is checked explicitly. These two queries and sQ101/sQ102 add
			// the columns LIOEFIm and LIIntEmp, which the description pass reads.
			sQ82 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1" +
				" WHERE LIIDObr = '" + sObraIN + "'" +
				" AND LIIDCap = '" + sCapituloIN + "' AND LIIDDCod = '" + sDescompIN + "' " +
				" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL  AND LIDUCod = '" + sUnitario + "'" +
				" AND LIIDTPre = '" + sTipoPresu + "' " +
				" AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr " +
				" and ParUnit.TPreCod = '" + sTipoPresu + "')";			//Internodo
			// Uses the origin side of the same IntArt1 table, filtered on the LIIO columns instead
			// of LIID. Units and amount are negated, so 4 units at 10 leave as NumArt -4 and
			// Importe -40.
			sQ101 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre  AND ParUnit.TPreCod = '" + sTipoPresu + "')" +
				" WHERE LIIOObr = '" + sObraIN + "'" +
				" AND LIIOCap = '" + sCapituloIN + "' AND LIIODCod = '" + sDescompIN + "' " +
				" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIOUCod = '" + sUnitario + "'";
			// Counterpart of sQ101 for units absent from the budget. It checks LIIOTPre directly
			// against the budget type.
			sQ102 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1" +
				" WHERE LIIOObr = '" + sObraIN + "'" +
				" AND LIIOCap = '" + sCapituloIN + "' AND LIIODCod = '" + sDescompIN + "' "  +
				" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIOUCod = '" + sUnitario + "'" +
				" AND LIIOTPre = '" + sTipoPresu + "' " +
				" AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr " +
				" and ParUnit.TPreCod = '" + sTipoPresu + "')";

			// All twelve results go into the same objDt. The first six are the budget-unit queries
			// and the last six are their not-in-budget counterparts.
			objBBDD.CargarDataTable(objDt, sQ31);
			objBBDD.CargarDataTable(objDt, sQ32);
			objBBDD.CargarDataTable(objDt, sQ51);
			objBBDD.CargarDataTable(objDt, sQ61);
			objBBDD.CargarDataTable(objDt, sQ81);
			objBBDD.CargarDataTable(objDt, sQ101);

			objBBDD.CargarDataTable(objDt, sQ41);
			objBBDD.CargarDataTable(objDt, sQ42);
			objBBDD.CargarDataTable(objDt, sQ52);
			objBBDD.CargarDataTable(objDt, sQ62);
			objBBDD.CargarDataTable(objDt, sQ82);
			objBBDD.CargarDataTable(objDt, sQ102);

			//PASADAS DE PROVEEDORES
			foreach (DataRow objDr in objDt.Rows)
			{
				// Only rows with a real supplier code are looked up. Gasto, Ingreso and Inter rows
				// carry the literal 0 and keep their blank Descripcion.
				if (!objDr["Proveedor"].ToString().Equals("0"))
				{
					// Overwrites the blank ' ' placeholder that every query puts in Descripcion.
					objDr["Descripcion"] = Tablas.RePro.NombreCompleto(Convert.ToInt64(objDr["Proveedor"]), objBBDD);
				}
			}

			//PROVEEDOR, RELLENO DE LA DESCRIPCIÓN ENTRADAS ALMACÉN
			foreach (DataRow objDr in objDt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
			{
				// The article description is looked up against LIOEFIm when IsNulo reports that it
				// has a value, and against LIIntEmp otherwise.
				if (!objBBDD.IsNulo(objDr["LIOEFIm"], typeof(string)))
				{
					// Replaces the LIIDDesC/LIIODesC text that the Inter queries put in Concepto.
					objDr["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDr["Articulo"]), Convert.ToString(objDr["LIOEFIm"]), objBBDD);
				}
				else
				{
					objDr["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDr["Articulo"]), Convert.ToString(objDr["LIIntEmp"]), objBBDD);
				}
			}
			// Every method here names its result CostoReal.
			objDt.TableName = "CostoReal";
			return objDt;
		}

		/// <summary>
		/// Returns the worker parts for one worker across the whole work. These are ParTra lines
		/// with a blank PUniCod, cost centre 'OB' after trimming, and the work's production budget
		/// type.
		/// </summary>
		public static DataTable dtPartesSueltosMAO(string sTraOrdenIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDt = new DataTable();
			string sQ;
			// Builds the full name with the string concatenation operator that the database
			// accepts. It uses || by default and + when IsAccess reports an Access database.
			string sConcat = " || ";
			if(objBBDD.IsAccess())
			{
				sConcat = " + ";
			}
			string sTipoPresu = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTipoPresu = TextoSQL(sTipoPresu);
			sObraIN = TextoSQL(sObraIN);
			// The worker code is spliced without quotes, so it is forced through NumeroSQL, and
			// any non-integer text throws here instead of reaching SQL.
			sTraOrdenIN = NumeroSQL(sTraOrdenIN);
			// Importe is hours times the hourly price, so 8 hours at 20 gives 160. PCap values
			// starting with '#' are excluded. A chapter is accepted if it is null, blank, or
			// exists in CAPITULO for this work and budget. The decomposition must likewise be
			// null, blank, or listed in Descomp under that same chapter.
			sQ = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + sConcat + " ' ' " + sConcat + " TRIM(TraAp1) " + sConcat + " ' ' " + sConcat + " TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, 0 as Descuento, (PHorPrec * PHoras) AS Importe, PContLin " +
				" FROM ParTra " +
				" INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
				" WHERE PObra = '" + sObraIN + "' AND PPres = '" + sTipoPresu + "' AND PUniCod = ' '" + " AND Partra.TraOrden = " + sTraOrdenIN + " AND TRIM(Partra.PCenCos) = 'OB' " +
				" AND PCap NOT LIKE '#%' " +
				" AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
				" AND (PCap IS NULL OR PCap = ' ' OR PCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTipoPresu + "')) " +
				" AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sTipoPresu + "'))";

			objBBDD.CargarDataTable(objDt, sQ);
			objDt.TableName = "CostoReal";
			return objDt;
		}
		/// <summary>
		/// Same as the work-wide overload, but limited to one chapter. Because PCap must equal
		/// sCapituloIN, the '#' filter and the chapter existence check are not applied.
		/// </summary>
		public static DataTable dtPartesSueltosMAO(string sTraOrdenIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDt = new DataTable();
			string sQ;
			string sConcat = " || ";
			if(objBBDD.IsAccess())
			{
				sConcat = " + ";
			}
			string sTipoPresu = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTipoPresu = TextoSQL(sTipoPresu);
			sObraIN = TextoSQL(sObraIN);
			sCapituloIN = TextoSQL(sCapituloIN);
			sTraOrdenIN = NumeroSQL(sTraOrdenIN);
			// Only the decomposition is still checked against Descomp, and null or blank PDES
			// values are still accepted.
			sQ = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + sConcat + " ' ' " + sConcat + " TRIM(TraAp1) " + sConcat + " ' ' " + sConcat + " TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, 0 as Descuento, (PHorPrec * PHoras) AS Importe, PContLin " +
				" FROM ParTra " +
				" INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
				" WHERE PObra = '" + sObraIN + "' AND PPres = '" + sTipoPresu + "' AND PUniCod = ' '" + " AND Partra.TraOrden = " + sTraOrdenIN + " AND TRIM(Partra.PCenCos) = 'OB' " +
				" AND PCap = '" + sCapituloIN + "' " +
				" AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
				" AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sTipoPresu + "'))";

			objBBDD.CargarDataTable(objDt, sQ);
			objDt.TableName = "CostoReal";
			return objDt;
		}
		/// <summary>
		/// Narrowest worker overload: chapter and decomposition must both match exactly. No
		/// existence subqueries are applied, so parts with a blank or null decomposition are not
		/// returned.
		/// </summary>
		public static DataTable dtPartesSueltosMAO(string sTraOrdenIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDt = new DataTable();
			string sQ;
			string sConcat = " || ";
			if(objBBDD.IsAccess())
			{
				sConcat = " + ";
			}
			string sTipoPresu = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTipoPresu = TextoSQL(sTipoPresu);
			sObraIN = TextoSQL(sObraIN);
			sCapituloIN = TextoSQL(sCapituloIN);
			sDescompIN = TextoSQL(sDescompIN);
			sTraOrdenIN = NumeroSQL(sTraOrdenIN);
			// Uses the same columns and Importe formula as the other two overloads, so callers can
			// treat the three results alike.
			sQ = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + sConcat + " ' ' " + sConcat + " TRIM(TraAp1) " + sConcat + " ' ' " + sConcat + " TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, 0 as Descuento, (PHorPrec * PHoras) AS Importe, PContLin " +
				" FROM ParTra " +
				" INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
				" WHERE PObra = '" + sObraIN + "' AND PPres = '" + sTipoPresu + "' AND PUniCod = ' '" + " AND Partra.TraOrden = " + sTraOrdenIN + " AND TRIM(Partra.PCenCos) = 'OB' " +
				" AND PCap = '" + sCapituloIN + "' " +
				" AND PDes = '" + sDescompIN + "' " +
				" AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

			objBBDD.CargarDataTable(objDt, sQ);
			objDt.TableName = "CostoReal";
			return objDt;
		}

		/// <summary>
		/// Returns the time parts of one machine across the work. These come from PartesI1 joined
		/// to Inmovili for its description. The machine code is text, so it goes through TextoSQL
		/// and is quoted, unlike the numeric worker code.
		/// </summary>
		public static DataTable dtPartesSueltosMAQ(string InmCodIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDt = new DataTable();
			string sTipoPresu = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTipoPresu = TextoSQL(sTipoPresu);
			sObraIN = TextoSQL(sObraIN);
			InmCodIN = TextoSQL(InmCodIN);
			string sQ;
			// The filters mirror the work-wide worker overload: no unit code, cost centre 'OB', no
			// chapter beginning with '#', and chapter and decomposition either empty or present in
			// the budget. Importe is PIHorPrec times PIHoras, so 3 hours at 45 give 135.
			sQ = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, 0 as Descuento, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
				" FROM PartesI1 " +
				"   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
				" WHERE PIObra = '" + sObraIN + "' AND PIPres = '" + sTipoPresu + "'" +
				" AND PIUniCod = ' ' " +
				" AND PartesI1.InmCod = '" + InmCodIN + "' AND TRIM(PartesI1.PICenCos) = 'OB' " +
				" AND PICap NOT LIKE '#%' " +
				" AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
				" AND (PICap IS NULL OR PICap = ' ' OR PICap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTipoPresu + "')) " +
				" AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sTipoPresu + "'))";

			objBBDD.CargarDataTable(objDt, sQ);
			objDt.TableName = "CostoReal";
			return objDt;
		}
		/// <summary>
		/// Machine parts limited to one chapter. The exact PICap match replaces the '#' filter and
		/// the chapter subquery.
		/// </summary>
		public static DataTable dtPartesSueltosMAQ(string InmCodIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable objDt = new DataTable();
			string sTipoPresu = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTipoPresu = TextoSQL(sTipoPresu);
			sObraIN = TextoSQL(sObraIN);
			sCapituloIN = TextoSQL(sCapituloIN);
			InmCodIN = TextoSQL(InmCodIN);
			string sQ;
			// Only the decomposition is still checked against Descomp for this work, chapter and
			// budget type. Null or blank PIDES values are kept.
			sQ = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, 0 as Descuento, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
				" FROM PartesI1 " +
				"   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
				" WHERE PIObra = '" + sObraIN + "' AND PIPres = '" + sTipoPresu + "'" +
				" AND PICap = '" + sCapituloIN + "' " +
				" AND PIUniCod = ' ' " +
				" AND PartesI1.InmCod = '" + InmCodIN + "' AND TRIM(PartesI1.PICenCos) = 'OB' " +
				" AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
				" AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sTipoPresu + "'))";

			objBBDD.CargarDataTable(objDt, sQ);
			objDt.TableName = "CostoReal";
			return objDt;
		}
	}
}
