/*
 * Builds a DataSet of delivery-note headers (AlbaranCab), lines (AlbaranLin) and distinct customer
 * and payment groupings (NroFacturas) through BBDD. It can load only notes not yet invoiced, with
 * optional date, payment method, customer and address filters. It can also load notes invoiced in
 * a series and number range, plus the not-invoiced notes that share those notes' payment method,
 * customer and address. Each public entry creates the three empty tables and runs its loads, which
 * fill the tables and then fill name and description columns row by row. Only after that does it
 * set keys and the header-to-line relation. Every query is limited to the company in
 * DatosUserGeneral.Empresa, and text values pass through TextoSQL before being joined into the
 * SQL.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.Albaranes
{
	/// <summary>
	/// Has only static members and no fields, so each call works only on the DataSet and BBDD it is
	/// given.
	/// </summary>
	public class Albaranes
	{
		/// <summary>
		/// Cargar en un dataset todos los albaranes no facturados que cumplan una seria de condiciones, que son objeto de filtrado. EN el objeto
		/// de dataset se van a obtener tres tablas que llamamos usando los nombres "AlbaranCab", "AlbaranLin" y "NroFacturas".
		/// </summary>
		/// <param name="objDateTimeDesdeFechaAlbaran">Desde queFecha</param>
		/// <param name="objDateTimeHastaFechaAlbaran">Hasta que fecha</param>
		public static System.Data.DataSet dsAlbaranesNoFacturados(System.DateTime objDateTimeDesdeFechaAlbaran, System.DateTime objDateTimeHastaFechaAlbaran, 
			string sCodigoFormaPago, string sCodigoCliente, string sCodigoDelegacionCliente, BBDD objBBDD)
		{
			DataSet objDataSet;

			objDataSet = Albaranes.crearDataSetAlbaranes();
			Albaranes.dsAlbaranesNoFacturados(objDataSet, objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran,
				sCodigoFormaPago, sCodigoCliente, sCodigoDelegacionCliente, objBBDD);
			// Runs after the load because the tables are created without columns, and this step
			// looks up columns by name.
			definirRelacionDataSetAlbaranes(objDataSet);

			return objDataSet;
		}

		/// <summary>
		/// Cargar en un dataset todos los albaranes facturados y no facturados separando de los no facturados temporalmente aquellos
		/// que su facturación se pensaba hacerse dentro de la serie determinada
		/// </summary>
		public static System.Data.DataSet dsAlbaranesFacturadosYnoFacturados(System.DateTime objDateTimeDesdeFechaAlbaran, System.DateTime objDateTimeHastaFechaAlbaran,
			string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, BBDD objBBDD)
		{
			DataSet objDataSet;

			objDataSet = Albaranes.crearDataSetAlbaranes();
			// Invoiced notes go in first, then one not-invoiced load per group, all into the same
			// three tables. Keys and the relation are set once after both, so they cover rows from
			// both loads.
			Albaranes.dsAlbaranesFacturados(objDataSet, sSerie, iDesdeNumeroFactura, iHastaNumeroFactura, objBBDD);
			Albaranes.dsAlbaranesNoFacturadosFiltradosPorFactura(objDataSet, objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran,
				sSerie, iDesdeNumeroFactura, iHastaNumeroFactura, objBBDD);

			definirRelacionDataSetAlbaranes(objDataSet);

			return objDataSet;
		}

		/// <summary>
		/// Crea el dataset que estructura que guarda la informaciín de los albaranes
		/// </summary>
		public static System.Data.DataSet crearDataSetAlbaranes()
		{
			DataSet objDataSet;
			DataTable dataTableAlbaranCab;
			DataTable dataTableAlbaranLin;
			DataTable dataTableNroFacturas;

			objDataSet = new DataSet();
			// These names must match those used by the loaders and by
			// definirRelacionDataSetAlbaranes; with any other name, Tables[...] returns null
			// there.
			dataTableAlbaranCab = new DataTable("AlbaranCab");
			dataTableAlbaranLin = new DataTable("AlbaranLin");
			dataTableNroFacturas = new DataTable("NroFacturas");

			objDataSet.Tables.Add(dataTableAlbaranCab);
			objDataSet.Tables.Add(dataTableAlbaranLin);
			objDataSet.Tables.Add(dataTableNroFacturas);

			return objDataSet;
		}

		/// <summary>
		/// Establece las relaciones del dataset
		/// </summary>
		public static void definirRelacionDataSetAlbaranes(DataSet objDataSet)
		{
			DataColumn[] dataColumnNivel1;
			DataColumn[] dataColumnNivel2;
			DataColumn[] dataColumnLino;
			DataColumn[] dataColumnNroFacturas;

			dataColumnNivel1 = new DataColumn[1];
			dataColumnNivel2 = new DataColumn[1];
			dataColumnLino = new DataColumn[2];
			// Six columns match the six selected by both NroFacturas queries. For not-invoiced
			// notes NroFactura is always 0, because their query requires GAVNroFIM = 0.
			dataColumnNroFacturas = new DataColumn[6];

			dataColumnNivel1[0] = objDataSet.Tables["AlbaranCab"].Columns["GAVNro"];
			dataColumnNivel2[0] = objDataSet.Tables["AlbaranLin"].Columns["GAVNro"];
			dataColumnLino[0] = objDataSet.Tables["AlbaranLin"].Columns["GAVNro"];
			dataColumnLino[1] = objDataSet.Tables["AlbaranLin"].Columns["GLAVNroL"];
			// The key is set on tables that are already filled, so the rows must already be unique
			// on note and line number; a repeated pair makes this assignment throw.
			objDataSet.Tables["AlbaranLin"].PrimaryKey = dataColumnLino;
			dataColumnNroFacturas[0] = objDataSet.Tables["NroFacturas"].Columns["GavDirC"];
			dataColumnNroFacturas[1] = objDataSet.Tables["NroFacturas"].Columns["GAVDelC"];
			dataColumnNroFacturas[2] = objDataSet.Tables["NroFacturas"].Columns["GAVCliC"];
			dataColumnNroFacturas[3] = objDataSet.Tables["NroFacturas"].Columns["GAVFPC"];
			dataColumnNroFacturas[4] = objDataSet.Tables["NroFacturas"].Columns["GAVDto"];
			dataColumnNroFacturas[5] = objDataSet.Tables["NroFacturas"].Columns["NroFactura"];
			objDataSet.Tables["NroFacturas"].PrimaryKey = dataColumnNroFacturas;
			// A DataRelation built this way also adds constraints. GAVNro must be unique in
			// AlbaranCab, and every AlbaranLin GAVNro must have a matching header, or Add throws.
			objDataSet.Relations.Add(new DataRelation("Nivel1conNivel2", dataColumnNivel1, dataColumnNivel2));
		}

		/// <summary>
		/// Carga albaranes que no han sido facturados y que se filtran por la factura prevista que se vaya a emitir
		/// </summary>
		public static void dsAlbaranesNoFacturadosFiltradosPorFactura(DataSet objDataSet, System.DateTime objDateTimeDesdeFechaAlbaran, System.DateTime objDateTimeHastaFechaAlbaran,
			string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, BBDD objBBDD)
		{
			string sentenciaSQLNroFacturas;
			DataTable dataTableNroFacturas;

			// Uses the same joins and WHERE as dsAlbaranesFacturados, so the groups come from
			// notes invoiced in the series and range whose invoice GEstFIm is not 'S' or is null.
			sentenciaSQLNroFacturas = 
				"SELECT DISTINCT GAVCab.GAVFPC AS GAVFPC, "+
				"GAVCab.GAVCliC AS GAVCliC, GAVCab.GavDirC AS GavDirC FROM "+
				"(((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GFacVen2 "+
				"ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) INNER JOIN GFACVen1 "+
				"ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm AND GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) "+
				"LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod AND GAVCab.GavDirC = TeCliDir.CltDiCod "+
				"WHERE GFACVen1.GEmpFIm = '"+ TextoSQL(BrariTor.DatosUserGeneral.Empresa) + "' "+
				"AND GFACVen1.GSerFIm = '"+ TextoSQL(sSerie) +"' AND GFACVen1.GNroFIm >= "+ Convert.ToString(iDesdeNumeroFactura) +
				" AND GFACVen1.GNroFIm <= "+ Convert.ToString(iHastaNumeroFactura) + " AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";
			
			// A local table outside the DataSet, used only to drive the loop below.
			dataTableNroFacturas = new DataTable();
			objBBDD.CargarDataTable(dataTableNroFacturas, sentenciaSQLNroFacturas);
			// Key is "payment|customer" for groups that IsNulo reports as having no address; the
			// value stays false until the one load for that key has run.
			System.Collections.Hashtable objSinDireccion = new System.Collections.Hashtable();
			foreach(DataRow row in dataTableNroFacturas.Rows)
				if (objBBDD.IsNulo(Convert.ToString(row["GavDirC"]), typeof(string)))
					objSinDireccion[Convert.ToString(row["GAVFPC"]) + "|" + Convert.ToString(row["GAVCliC"])] = false;
			foreach(DataRow row in dataTableNroFacturas.Rows){
				// One full not-invoiced load runs for each distinct payment method, customer and
				// address found on the series, except that a payment method and customer with an
				// empty address get a single load without the address filter. Each load uses the
				// caller's date range and writes into the same three tables as the invoiced load.
				string sClave = Convert.ToString(row["GAVFPC"]) + "|" + Convert.ToString(row["GAVCliC"]);
				// Example rows (FP1,5,no address), (FP1,5,"A"), (FP2,7,"B"): FP1|5 is in the map
				// and false, so it becomes true and loads with an empty address. The second row
				// finds true and is skipped. FP2|7 is not in the map and loads with "B".
				if (objSinDireccion.ContainsKey(sClave))
				{
					if ((bool)objSinDireccion[sClave])
						continue;
					objSinDireccion[sClave] = true;
				}
				Albaranes.dsAlbaranesNoFacturados(objDataSet, objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran,
					Convert.ToString(row["GAVFPC"]), Convert.ToString(row["GAVCliC"]), objSinDireccion.ContainsKey(sClave) ? "" : Convert.ToString(row["GavDirC"]), objBBDD);
			}
		}

		/// <summary>
		/// Loads notes linked through GFacVen2 to invoices in GFACVen1 for the company, series and
		/// number range. All three queries repeat the same joins and WHERE, so headers, lines and
		/// groupings describe the same notes.
		/// </summary>
		public static void dsAlbaranesFacturados(DataSet objDataSet, 
			string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, BBDD objBBDD)
		{
			string sQueryAlbaranCB;
			string sQueryAlbaranLin;
			string sQueryDataCommonClientes;
	
			try
			{
				// Facturado is fixed to 'S' here and to 'N' in the not-invoiced load, which lets a
				// caller tell the two kinds apart in one table. CltNom starts empty and is filled
				// below.
				sQueryAlbaranCB =
					 "SELECT GAVCab.GAVNro, GAVFec, GAVCab.GavDirC AS GavDirC, "+
					 "GAVCab.GAVDelC AS GAVDelC, CltDiDes, GAVClic, '' AS CltNom, CltGRec, GAVFPC, FPDes, "+
					 "GAVDirC, GAVDto, 'S' AS Facturado, GAVNroFIM FROM ((((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GFacVen2 ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) INNER JOIN GFACVen1 ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm AND GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) LEFT JOIN FPago ON FPago.FPCod = GAVCab.GAVFPC) LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod AND GAVCab.GavDirC = TeCliDir.CltDiCod "+
					 "WHERE GFACVen1.GEmpFIm = '" +  TextoSQL(BrariTor.DatosUserGeneral.Empresa) + "' AND GFACVen1.GSerFIm = '" + TextoSQL(sSerie) +"' AND GFACVen1.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) +
					 " AND GFACVen1.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura) + " AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";

				// Amounts are computed in SQL and each is passed to Redondear with 2. Example: 3
				// units at 20 with GLAVDto 10 gives 60/100*10 = 6 for ValorDescuento and 60-6 = 54
				// for Importe.
				sQueryAlbaranLin = 
					"SELECT GALBVent.GAVNro AS GAVNro, GLAVNroL, ArtCod, ArtDes, '' AS GLAVDDes, "+
					"ArtTIvC, GLAVDto, "+ objBBDD.SQL.Redondear("(((GLAVUni * GLAVPCMo)/100) * GLAVDto)", 2) + 
					" AS ValorDescuento, GLAVUni, GLAVPCMo, "+
					objBBDD.SQL.Redondear("((GLAVUni * GLAVPCMo) - (((GLAVUni * GLAVPCMo)/100) * GLAVDto))", 2) +
					"AS Importe "+
					"FROM (((((GAVCab INNER JOIN TeCli "+
					"ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GFacVen2 "+
					"ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) INNER JOIN GFACVen1 "+
					"ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm AND GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) INNER JOIN GALBVent "+
					"ON GALBVent.GAVEmp = GAVCab.GAVEmp AND GALBVent.GAVNro = GAVCab.GAVNro) INNER JOIN GArticul "+
					"ON GArticul.EmIBCod = GAVCab.GAVEmp AND GArticul.ArtCod = GALBVent.GLAVArtCod) "+
					"LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod AND GAVCab.GavDirC = TeCliDir.CltDiCod "+
					"WHERE GFACVen1.GEmpFIm = '" +  TextoSQL(BrariTor.DatosUserGeneral.Empresa) + "' AND GFACVen1.GSerFIm = '" + TextoSQL(sSerie) +"' AND GFACVen1.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) +
					" AND GFACVen1.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura) + " AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";
              
				// NroFactura is the header's own GAVNroFIm, one of the six key columns set by
				// definirRelacionDataSetAlbaranes.
				sQueryDataCommonClientes = 
					 "SELECT DISTINCT GAVCab.GavDirC AS GavDirC, "+
					 "GAVCab.GAVDelC AS GAVDelC, GAVCab.GAVCliC AS GAVCliC, "+
					 "GAVCab.GAVFPC AS GAVFPC, GAVCab.GAVDto AS GAVDto, "+
					 "GAVCab.GAVNroFIm AS NroFactura "+
					 "FROM (((GAVCab INNER JOIN TeCli "+
					 "ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GFacVen2 "+
					 "ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) INNER JOIN GFACVen1 "+
					 "ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm AND GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) "+
					 "LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod AND GAVCab.GavDirC = TeCliDir.CltDiCod "+
					 "WHERE GFACVen1.GEmpFIm = '" +  TextoSQL(BrariTor.DatosUserGeneral.Empresa) + "' AND GFACVen1.GSerFIm = '" + TextoSQL(sSerie) +"' AND GFACVen1.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) +
					 " AND GFACVen1.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura) + " AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";
               
				// The fill loops below walk every row now in each table, not only the rows this
				// query returned.
				objBBDD.CargarDataTable(objDataSet.Tables["AlbaranCab"], sQueryAlbaranCB);
				objBBDD.CargarDataTable(objDataSet.Tables["AlbaranLin"], sQueryAlbaranLin);
				objBBDD.CargarDataTable(objDataSet.Tables["NroFacturas"], sQueryDataCommonClientes);
				foreach(DataRow row in objDataSet.Tables["AlbaranCab"].Rows)
				{
					// Convert.ToInt64 needs a numeric customer code; a DBNull value makes it
					// throw, and the load stops there.
					row["CltNom"] = TeCli.NombreCompleto(Convert.ToInt64(row["GAVClic"]), objBBDD);
				}

				foreach (DataRow iRowLinA in objDataSet.Tables["AlbaranLin"].Rows) // llamadas a estos procedimientos son altamente ineficientes
				{
					iRowLinA["GLAVDDes"]  = GAmDArA.DescripcionEntera(Convert.ToInt64(iRowLinA["GAVNro"]), 
						Convert.ToInt64(iRowLinA["GLAVNroL"]), objBBDD);
				}
			}
			catch (Exception eError)
			{
				throw eError;
			}
		}
		
		/// <summary>
		/// A note counts as not invoiced when its GAVEmpFIM and GAVSerFIM are a single space and
		/// GAVNroFIM is 0. Each optional filter is used only when IsNulo reports its value as
		/// present.
		/// </summary>
		public static void dsAlbaranesNoFacturados(DataSet objDataSet, 
			System.DateTime objDateTimeDesdeFechaAlbaran, System.DateTime objDateTimeHastaFechaAlbaran,
			string sCodigoFormaPago , string sCodigoCliente,
			string sCodigoDelegacionCliente, BBDD objBBDD)
		{
			string sQueryAlbaranCB;
			string sQueryAlbaranLin;
			string sQueryDataCommonClientes;
			string sQueryWhereCom;

			try
			{
				// All three queries end in a complete WHERE, so the optional conditions built
				// below can be appended starting with AND.
				sQueryAlbaranCB = 
					"SELECT GAVNro, GAVFec, GavDirC, GAVDelC, CltDiDes, GAVClic, '' AS CltNom, CltGRec, GAVFPC, FPDes, "+
					"GAVDirC, GAVDto, 'N' AS Facturado, GAVNroFIM "+
					"FROM ((GAVCab INNER JOIN TeCli "+
					"ON GAVCab.GAVCliC = TeCli.CltCod) LEFT JOIN FPago "+
					"ON FPago.FPCod = GAVCab.GAVFPC) LEFT JOIN TeCliDir "+
					"ON GAVCab.GavDirC = TeCliDir.CltDiCod AND GAVCab.GAVCliC = TeCliDir.CltCod "+
					"WHERE GAVEmpFIM = ' ' AND GAVNroFIM = 0 AND GAVSerFIM = ' ' "+
					"AND GAVCab.GAVEmp = '" + TextoSQL(BrariTor.DatosUserGeneral.Empresa) + "'";

				sQueryAlbaranLin = 
					"SELECT GALBVent.GAVNro AS GAVNro, GLAVNroL, ArtCod, ArtDes, '' AS GLAVDDes, "+
					"ArtTIvC, GLAVDto, "+
					objBBDD.SQL.Redondear("(((GLAVUni * GLAVPCMo)/100) * GLAVDto)", 2) + " AS ValorDescuento, GLAVUni, GLAVPCMo, "+
					objBBDD.SQL.Redondear("((GLAVUni * GLAVPCMo) - (((GLAVUni * GLAVPCMo)/100) * GLAVDto))", 2) +
					"AS Importe "+
					"FROM (((GAVCab INNER JOIN TeCli "+
					"ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GALBVent "+
					"ON GALBVent.GAVEmp = GAVCab.GAVEmp AND GALBVent.GAVNro = GAVCab.GAVNro) INNER JOIN GArticul "+
					"ON GArticul.EmIBCod = GAVCab.GAVEmp AND GArticul.ArtCod = GALBVent.GLAVArtCod) "+
					"LEFT JOIN TeCliDir ON GAVCab.GavDirC = TeCliDir.CltDiCod AND GAVCab.GAVCliC = TeCliDir.CltCod "+
					"WHERE GAVEmpFIM = ' ' AND GAVNroFIM = 0 AND GAVSerFIM = ' ' "+
					"AND GAVCab.GAVEmp = '" + TextoSQL(BrariTor.DatosUserGeneral.Empresa) + "'";
              
				sQueryDataCommonClientes = 
					"SELECT DISTINCT GavDirC, GAVDelC, GAVCliC, GAVFPC, GAVDto, "+
					"GAVNroFIm AS NroFactura FROM (GAVCab INNER JOIN TeCli "+
					"ON GAVCab.GAVCliC = TeCli.CltCod) LEFT JOIN TeCliDir "+
					"ON GAVCab.GavDirC = TeCliDir.CltDiCod AND GAVCab.GAVCliC = TeCliDir.CltCod "+
					"WHERE GAVEmpFIM = ' ' AND GAVNroFIM = 0 AND GAVSerFIM = ' ' "+
					"AND GAVCab.GAVEmp = '" + TextoSQL(BrariTor.DatosUserGeneral.Empresa) + "'";
               
				// One suffix is built and appended to all three queries, so headers, lines and
				// groupings are filtered the same way.
				sQueryWhereCom = "";
				if (!objBBDD.IsNulo(objDateTimeHastaFechaAlbaran, Type.GetType("System.DateTime")))
				{
					// GAVFec is read with TO_DATE in 'DD/MM/YY' form and compared with the text
					// from TratarFecha2. Both ends are inclusive, and either end can be left out.
					sQueryWhereCom = sQueryWhereCom + " AND TO_DATE(GAVFec,'DD/MM/YY') <= " + objBBDD.SQL.TratarFecha2(objDateTimeHastaFechaAlbaran);
				}
				if (!objBBDD.IsNulo(objDateTimeDesdeFechaAlbaran, Type.GetType("System.DateTime")))
				{
					sQueryWhereCom = sQueryWhereCom + " AND TO_DATE(GAVFec,'DD/MM/YY') >= " + objBBDD.SQL.TratarFecha2(objDateTimeDesdeFechaAlbaran);
				}
				if (!objBBDD.IsNulo(sCodigoFormaPago,typeof(string)))
				{
					sQueryWhereCom = sQueryWhereCom + " AND GAVFPC = '" + TextoSQL(sCodigoFormaPago) + "'";
				}
				if (!objBBDD.IsNulo(sCodigoCliente, typeof(string)))
				{
					// The code is parsed and written back as a number, for example "0042" becomes
					// 42. A non-numeric code makes Convert.ToInt64 throw before any query runs.
					sQueryWhereCom = sQueryWhereCom + " AND GAVCliC = " + Convert.ToString(Convert.ToInt64(sCodigoCliente));
				}
				if (!objBBDD.IsNulo(sCodigoDelegacionCliente,typeof(string)))
				{
					sQueryWhereCom = sQueryWhereCom + " AND GavDirC = '" + TextoSQL(sCodigoDelegacionCliente) + "'";
				}
				sQueryAlbaranCB = sQueryAlbaranCB + sQueryWhereCom;
				sQueryAlbaranLin = sQueryAlbaranLin + sQueryWhereCom;
				sQueryDataCommonClientes = sQueryDataCommonClientes + sQueryWhereCom;
				// The three loads run in this order, and names and descriptions are filled only
				// after all three.
				objBBDD.CargarDataTable(objDataSet.Tables["AlbaranCab"], sQueryAlbaranCB);
				objBBDD.CargarDataTable(objDataSet.Tables["AlbaranLin"], sQueryAlbaranLin);
				objBBDD.CargarDataTable(objDataSet.Tables["NroFacturas"], sQueryDataCommonClientes);
				foreach(DataRow row in objDataSet.Tables["AlbaranCab"].Rows)
				{
					// Same customer-name fill as in dsAlbaranesFacturados. It includes rows left
					// by any earlier load on this DataSet.
					row["CltNom"] = TeCli.NombreCompleto(Convert.ToInt64(row["GAVClic"]),objBBDD);
				}
				foreach (DataRow iRowLinA in objDataSet.Tables["AlbaranLin"].Rows) // llamadas a estos procedimientos son altamente ineficientes
				{
					iRowLinA["GLAVDDes"]  = GAmDArA.DescripcionEntera(Convert.ToInt64(iRowLinA["GAVNro"]),
						Convert.ToInt64(iRowLinA["GLAVNroL"]),objBBDD );
				}
			}
			catch (Exception eError)
			{
				throw eError;
			}
		}

		/// <summary>
		/// Duplica las comillas simples de un valor para insertarlo en un literal SQL
		/// </summary>
		private static string TextoSQL(string sValor)
		{
			// Null is returned unchanged. When joined into a query string it adds no text, so the
			// literal becomes ''.
			if (sValor == null)
			{
				return sValor;
			}
			// Example: O'Neil becomes O''Neil, which the SQL literal reads back as O'Neil.
			return sValor.Replace("'", "''");
		}
	}
}
