/*
 * Builds a DataSet of delivery-note headers (AlbaranCab), their lines (AlbaranLin) and distinct
 * grouping rows carrying an invoice number (NroFacturas). It can load notes not yet invoiced,
 * notes on a range of invoices, or both together. Every public entry point follows the same order:
 * create the three empty tables, run one or more loaders that fill them from SQL queries, then set
 * keys and the header-to-line relation once the columns exist. Each loader builds its SQL by
 * concatenation, scoped to the current company, and quotes text filters through TextoSql. After
 * loading, it fills the customer name and line description columns in code.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BaseDatos = Zalvovex.BaseDatos;
using FuncionesOrathor = Zalvovex.FuncionesOrathor;
using General = BrariTor;


namespace BrineVan
{
	/// <summary>
	/// Holds no state: every member is static, and each public call builds and returns its own
	/// DataSet. The only shared input is the current company, read from
	/// General.DatosUserGeneral.Empresa.
	/// </summary>
	public class Albaranes
	{
		/// <summary>
		/// Date bounds, payment method, customer and branch are optional filters applied by the
		/// private overload. The NroFacturas rows here take NroFactura from GAVNroFIm, which the
		/// queries restrict to 0.
		/// </summary>
		public static DataSet dsAlbaranesNoFacturados(DateTime objDateTimeDesdeFechaAlbaran, DateTime objDateTimeHastaFechaAlbaran, string sCodigoFormaPago, string sCodigoCliente, string sCodigoDelegacionCliente)
		{
			DataSet objDataSet = crearDataSetAlbaranes();
			dsAlbaranesNoFacturados(objDataSet, objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran, sCodigoFormaPago, sCodigoCliente, sCodigoDelegacionCliente);
			definirRelacionDataSetAlbaranes(objDataSet);
			return objDataSet;
		}

		/// <summary>
		/// Invoice numbers form an inclusive range within one series, so passing the same number
		/// twice returns the notes of a single invoice. Invoices whose GEstFIm is 'S' are left out.
		/// </summary>
		public static DataSet dsAlbaranesFacturados(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura)
		{
			DataSet objDataSet = crearDataSetAlbaranes();
			dsAlbaranesFacturados(objDataSet, sSerie, iDesdeNumeroFactura, iHastaNumeroFactura);
			definirRelacionDataSetAlbaranes(objDataSet);
			return objDataSet;
		}

		/// <summary>
		/// Invoiced notes load first. Then come the not-invoiced notes in the date range that share
		/// payment method, customer and branch with those invoices. Both kinds end up in one
		/// DataSet, told apart by the Facturado column ('S' or 'N').
		/// </summary>
		public static DataSet dsAlbaranesFacturadosYnoFacturados(DateTime objDateTimeDesdeFechaAlbaran, DateTime objDateTimeHastaFechaAlbaran, string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura)
		{
			DataSet objDataSet = crearDataSetAlbaranes();
			dsAlbaranesFacturados(objDataSet, sSerie, iDesdeNumeroFactura, iHastaNumeroFactura);
			dsAlbaranesNoFacturadosFiltradosPorFactura(objDataSet, objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran, sSerie, iDesdeNumeroFactura, iHastaNumeroFactura);
			definirRelacionDataSetAlbaranes(objDataSet);
			return objDataSet;
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
		/// D'Or becomes D''Or. Null is returned as is, and C# concatenates it as an empty string,
		/// giving ''.
		/// </summary>
		private static string TextoSql(string sValor)
		{
			return sValor == null ? sValor : sValor.Replace("'", "''");
		}

		/// <summary>
		/// Reads the invoices in the series and range, then runs the not-invoiced loader once per
		/// grouping found on them. The invoice filters only choose the groupings; they are never
		/// applied to the not-invoiced notes themselves.
		/// </summary>
		private static void dsAlbaranesNoFacturadosFiltradosPorFactura(DataSet objDataSet, DateTime objDateTimeDesdeFechaAlbaran, DateTime objDateTimeHastaFechaAlbaran, string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura)
		{
			string sSqlSentencia;
			DataTable objDataTable = new DataTable();
			
			sSqlSentencia = "SELECT DISTINCT GAVCab.GAVFPC AS GAVFPC, GAVCab.GAVCliC AS GAVCliC, GAVCab.GAVDelE AS GAVDelE " +
						      "FROM (((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) " +
						      "INNER JOIN GFacVen2 ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) " +
							  "INNER JOIN GFACVen1 ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm " +
							  "AND GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) " +
							  "LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod AND GAVCab.GAVDelE = TeCliDir.CltDiCod " +
							  "WHERE GFACVen1.GEmpFIm = '" + General.DatosUserGeneral.Empresa + "' " +
							  "AND GFACVen1.GSerFIm = '" + TextoSql(sSerie) + "' " +
							  "AND GFACVen1.GNroFIm >= " + System.Convert.ToString(iDesdeNumeroFactura) + " " +
							  "AND GFACVen1.GNroFIm <= " + System.Convert.ToString(iHastaNumeroFactura) + " " +
							  "AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";
		

			BaseDatos.BBDD.CargarDataTable(objDataTable, sSqlSentencia);

			// One pass of the unfiltered-by-invoice load runs per distinct payment method,
			// customer and branch found on the invoices, except that a payment method and customer
			// with an empty branch get a single pass without the branch filter, so the same table
			// receives several loads and rows accumulate rather than replace.
			System.Collections.Hashtable objSinDelegacion = new System.Collections.Hashtable();
			// This first pass marks each payment-method and customer pair that has an invoiced
			// note without a branch. Convert.ToString turns a DBNull branch into an empty string.
			// The value false means that pair's single load without a branch filter has not run
			// yet.
			foreach (DataRow objDataRow in objDataTable.Rows)
				if (BaseDatos.BBDD.IsNulo(System.Convert.ToString(objDataRow["GAVDelE"]), typeof(string)))
					objSinDelegacion[System.Convert.ToString(objDataRow["GAVFPC"]) + "|" + System.Convert.ToString(objDataRow["GAVCliC"])] = false;

			// Example: rows (P1,C1,empty), (P1,C1,D2) and (P2,C1,D3) give two loads. The first is
			// P1 and C1 with no branch, which also covers D2. The second is P2, C1 and D3. The
			// second P1 row is skipped because its key is already true.
			foreach (DataRow objDataRow in objDataTable.Rows)
			{
				string sClave = System.Convert.ToString(objDataRow["GAVFPC"]) + "|" + System.Convert.ToString(objDataRow["GAVCliC"]);
				if (objSinDelegacion.ContainsKey(sClave))
				{
					if ((bool)objSinDelegacion[sClave])
						continue;
					objSinDelegacion[sClave] = true;
				}
				// For a marked pair the branch argument is the empty string, meaning no branch
				// condition. Every other row passes its own branch.
				dsAlbaranesNoFacturados(objDataSet, objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran, System.Convert.ToString(objDataRow["GAVFPC"]), System.Convert.ToString(objDataRow["GAVCliC"]), objSinDelegacion.ContainsKey(sClave) ? "" : System.Convert.ToString(objDataRow["GAVDelE"]));
			}
		}




		/// <summary>
		/// Loads headers, lines and grouping rows for notes without an invoice. The queries
		/// recognise these by a blank company and series (a single space) and an invoice number of
		/// 0.
		/// </summary>
		private static void dsAlbaranesNoFacturados(DataSet objDataSet, DateTime objDateTimeDesdeFechaAlbaran, DateTime objDateTimeHastaFechaAlbaran, string sCodigoFormaPago, string sCodigoCliente, string sCodigoDelegacionCliente)
		{
			try
			{
				string sSqlSentenciaNivel1 = "SELECT GAVNro, GAVFec, GAVDelE, GAVDelC, CltDiDes, GAVClic, '' AS CltNom, CltGRec, GAVFPC, FPDes, GAVDirC, GAVDto, 'N' AS Facturado, " +
					"GAVNroFIM FROM ((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) LEFT JOIN FPago ON FPago.FPCod = GAVCab.GAVFPC) " +
					"LEFT JOIN TeCliDir ON GAVCab.GAVDelE = TeCliDir.CltDiCod AND GAVCab.GAVCliC = TeCliDir.CltCod " +
                    "WHERE GAVEmpFIM = ' ' AND GAVNroFIM = 0 AND GAVSerFIM = ' ' AND GAVCab.GAVEmp = '" + General.DatosUserGeneral.Empresa + "'";

				// Worked example: 3 units at 12.50 with discount 10 give ValorDescuento =
				// round(37.50 / 100 × 10, 2) = 3.75 and Importe = round(37.50 − 3.75, 2) = 33.75.
				// Each value is rounded on its own, from the unrounded terms.
				string sSqlSentenciaNivel2 = "SELECT GALBVent.GAVNro AS GAVNro, GLAVNroL, ArtCod, ArtDes, '' AS GLAVDDes, ArtTIvC, GLAVDto, " + BaseDatos.SQL.Redondear("(((GLAVUni * GLAVPCMo)/100) * GLAVDto)", 2) + " " +
					" AS ValorDescuento, GLAVUni, GLAVPCMo, " + BaseDatos.SQL.Redondear("((GLAVUni * GLAVPCMo) - (((GLAVUni * GLAVPCMo)/100) * GLAVDto))", 2) + 
                    "AS Importe FROM (((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GALBVent ON GALBVent.GAVEmp = GAVCab.GAVEmp " +
				        "AND GALBVent.GAVNro = GAVCab.GAVNro) INNER JOIN GArticul ON GArticul.EmIBCod = GAVCab.GAVEmp AND GArticul.ArtCod = GALBVent.GLAVArtCod) " +
						"LEFT JOIN TeCliDir ON GAVCab.GAVDelE = TeCliDir.CltDiCod AND GAVCab.GAVCliC = TeCliDir.CltCod " +
                        "WHERE GAVEmpFIM = ' ' AND GAVNroFIM = 0 AND GAVSerFIM = ' ' AND GAVCab.GAVEmp = '" + General.DatosUserGeneral.Empresa + "'";

				string sSqlSentenciaNivel3 = "SELECT DISTINCT GAVDelE, GAVDelC, GAVCliC, GAVFPC, GAVDto, GAVNroFIm AS NroFactura FROM (GAVCab INNER JOIN TeCli " +
					"ON GAVCab.GAVCliC = TeCli.CltCod) LEFT JOIN TeCliDir ON GAVCab.GAVDelE = TeCliDir.CltDiCod AND GAVCab.GAVCliC = TeCliDir.CltCod " +
                    "WHERE GAVEmpFIM = ' ' AND GAVNroFIM = 0 AND GAVSerFIM = ' ' AND GAVCab.GAVEmp = '" + General.DatosUserGeneral.Empresa + "'";
	

				// The same conditions are appended to all three queries, so headers, lines and
				// grouping rows describe the same set of notes. Each filter is added only when
				// BaseDatos.BBDD.IsNulo reports the value as present, and both date bounds are
				// inclusive.
				string sCondiciones = "";

				if (!BaseDatos.BBDD.IsNulo(objDateTimeHastaFechaAlbaran, System.Type.GetType("System.DateTime")))
					sCondiciones += " AND GAVFec <= " + BaseDatos.SQL.TratarFecha(objDateTimeHastaFechaAlbaran);

				if (!BaseDatos.BBDD.IsNulo(objDateTimeDesdeFechaAlbaran, System.Type.GetType("System.DateTime")))
					sCondiciones += " AND GAVFec >= " + BaseDatos.SQL.TratarFecha(objDateTimeDesdeFechaAlbaran);

				if (!BaseDatos.BBDD.IsNulo(sCodigoFormaPago, typeof(string)))
					sCondiciones += " AND GAVFPC = '" + TextoSql(sCodigoFormaPago) + "'";

				// The customer code is parsed as a 64-bit integer and written unquoted. A
				// non-numeric code therefore throws FormatException before any query runs.
				if (!BaseDatos.BBDD.IsNulo(sCodigoCliente, typeof(string)))
					sCondiciones += " AND GAVCliC = " + System.Convert.ToString(System.Convert.ToInt64(sCodigoCliente));

				if (!BaseDatos.BBDD.IsNulo(sCodigoDelegacionCliente, typeof(string)))
					sCondiciones += " AND GAVDelE = '" + TextoSql(sCodigoDelegacionCliente) + "'";
				
					
				sSqlSentenciaNivel1 += sCondiciones;	
				sSqlSentenciaNivel2 += sCondiciones;
				sSqlSentenciaNivel3 += sCondiciones;

				// The three loads run one after another on the caller's DataSet. If a later load
				// fails, the tables loaded earlier keep the rows they received.
				BaseDatos.BBDD.CargarDataTable(objDataSet.Tables["AlbaranCab"], sSqlSentenciaNivel1);
				BaseDatos.BBDD.CargarDataTable(objDataSet.Tables["AlbaranLin"], sSqlSentenciaNivel2);
				BaseDatos.BBDD.CargarDataTable(objDataSet.Tables["NroFacturas"], sSqlSentenciaNivel3);

				// Names are filled after loading, with one lookup per row. The loop covers every
				// row in the table, including rows put there by earlier loads into the same
				// DataSet.
				foreach (DataRow objDataRow in objDataSet.Tables["AlbaranCab"].Rows)
					objDataRow["CltNom"] = FuncionesOrathor.Tablas.TeCli.NombreCompleto(System.Convert.ToInt64(objDataRow["GAVClic"]));

				foreach (DataRow objDataRow in objDataSet.Tables["AlbaranLin"].Rows)
					objDataRow["GLAVDDes"] = FuncionesOrathor.Tablas.GAmDArA.DescripcionEntera(System.Convert.ToInt64(objDataRow["GAVNro"]), System.Convert.ToInt64(objDataRow["GLAVNroL"]));
			}
			catch (Exception exec)
			{
				// Any failure goes on to the caller; nothing is retried or undone.
				throw exec;
			}
		}



		/// <summary>
		/// Selects notes reached through GFacVen2, which pairs a note number with an invoice key.
		/// GFACVen1 is the invoice whose company, series, number range and GEstFIm state are
		/// tested. Every note on a matching invoice is included.
		/// </summary>
		private static void dsAlbaranesFacturados(DataSet objDataSet, string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura)
		{
			try
			{
				string sSqlSentenciaNivel1 = "SELECT GAVCab.GAVNro, GAVFec, GAVCab.GAVDelE AS GAVDelE, GAVCab.GAVDelC AS GAVDelC, CltDiDes, GAVClic, '' AS CltNom, CltGRec, GAVFPC, FPDes, " +
                    "GAVDirC, GAVDto, 'S' AS Facturado, GAVNroFIM FROM ((((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) " +
					"INNER JOIN GFacVen2 ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) INNER JOIN GFACVen1 ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm AND " +
                    "GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) LEFT JOIN FPago ON FPago.FPCod = GAVCab.GAVFPC) LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod " +
					"AND GAVCab.GAVDelE = TeCliDir.CltDiCod WHERE GFACVen1.GEmpFIm = '" + General.DatosUserGeneral.Empresa + "' AND GFACVen1.GSerFIm = '" + TextoSql(sSerie) + "' AND GFACVen1.GNroFIm >= " +
                    "" + System.Convert.ToString(iDesdeNumeroFactura) + " AND GFACVen1.GNroFIm <= " + System.Convert.ToString(iHastaNumeroFactura) + " AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";


        // Lines use the same invoice joins plus GALBVent and GArticul. They compute ValorDescuento
        // and Importe with the same rounded formulas as the not-invoiced lines, so both kinds
        // share AlbaranLin's columns.
        string sSqlSentenciaNivel2 = "SELECT GALBVent.GAVNro AS GAVNro, GLAVNroL, ArtCod, ArtDes, '' AS GLAVDDes, ArtTIvC, GLAVDto, " + BaseDatos.SQL.Redondear("(((GLAVUni * GLAVPCMo)/100) * GLAVDto)", 2) + " " +
          " AS ValorDescuento, GLAVUni, GLAVPCMo, " + BaseDatos.SQL.Redondear("((GLAVUni * GLAVPCMo) - (((GLAVUni * GLAVPCMo)/100) * GLAVDto))", 2) + "AS Importe FROM " +
					"(((((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GFacVen2 ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) " +
					"INNER JOIN GFACVen1 ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm AND GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) INNER JOIN GALBVent " +
					"ON GALBVent.GAVEmp = GAVCab.GAVEmp AND GALBVent.GAVNro = GAVCab.GAVNro) INNER JOIN GArticul ON GArticul.EmIBCod = GAVCab.GAVEmp AND GArticul.ArtCod = GALBVent.GLAVArtCod) " +
					"LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod AND GAVCab.GAVDelE = TeCliDir.CltDiCod WHERE GFACVen1.GEmpFIm = '" + General.DatosUserGeneral.Empresa + "' " +
					"AND GFACVen1.GSerFIm = '" + TextoSql(sSerie) + "' AND GFACVen1.GNroFIm >= " + System.Convert.ToString(iDesdeNumeroFactura) + " AND GFACVen1.GNroFIm <= " + System.Convert.ToString(iHastaNumeroFactura) + " " +
					"AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";


				// Returns one row per distinct combination of the six selected columns. Those same
				// six columns later become the table's primary key.
				string sSqlSentenciaNivel3 = "SELECT DISTINCT GAVCab.GAVDelE AS GAVDelE, GAVCab.GAVDelC AS GAVDelC, GAVCab.GAVCliC AS GAVCliC, GAVCab.GAVFPC AS GAVFPC, GAVCab.GAVDto AS GAVDto, " +
                    "GAVCab.GAVNroFIm AS NroFactura FROM (((GAVCab INNER JOIN TeCli ON GAVCab.GAVCliC = TeCli.CltCod) INNER JOIN GFacVen2 ON GAVCab.GAVEmp = GFacVen2.GEmpFIm AND GAVCab.GAVNro = GFacVen2.GAVNro) " +
					"INNER JOIN GFACVen1 ON GFACVen1.GEmpFIm = GFacVen2.GEmpFIm AND GFACVen1.GSerFIm = GFacVen2.GSerFIm AND GFACVen1.GNroFIm = GFacVen2.GNroFIm) LEFT JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod " +
					"AND GAVCab.GAVDelE = TeCliDir.CltDiCod WHERE GFACVen1.GEmpFIm = '" + General.DatosUserGeneral.Empresa + "' AND GFACVen1.GSerFIm = '" + TextoSql(sSerie) + "' " +
					"AND GFACVen1.GNroFIm >= " + System.Convert.ToString(iDesdeNumeroFactura) + " AND GFACVen1.GNroFIm <= " + System.Convert.ToString(iHastaNumeroFactura) + " " +
					"AND (GFACVen1.GEstFIm <> 'S' OR GFACVen1.GEstFIm IS NULL)";

				BaseDatos.BBDD.CargarDataTable(objDataSet.Tables["AlbaranCab"], sSqlSentenciaNivel1);
				BaseDatos.BBDD.CargarDataTable(objDataSet.Tables["AlbaranLin"], sSqlSentenciaNivel2);
				BaseDatos.BBDD.CargarDataTable(objDataSet.Tables["NroFacturas"], sSqlSentenciaNivel3);

				foreach (DataRow objDataRow in objDataSet.Tables["AlbaranCab"].Rows)
					objDataRow["CltNom"] = FuncionesOrathor.Tablas.TeCli.NombreCompleto(System.Convert.ToInt64(objDataRow["GAVClic"]));

				foreach (DataRow objDataRow in objDataSet.Tables["AlbaranLin"].Rows)
					objDataRow["GLAVDDes"] = FuncionesOrathor.Tablas.GAmDArA.DescripcionEntera(System.Convert.ToInt64(objDataRow["GAVNro"]), System.Convert.ToInt64(objDataRow["GLAVNroL"]));
			}
			catch (Exception exec)
			{
				throw exec;
			}
		}




		/// <summary>
		/// Tables are created with no columns, and their names are the strings every loader and
		/// definirRelacionDataSetAlbaranes look up. Renaming one here breaks those lookups.
		/// </summary>
		private static DataSet crearDataSetAlbaranes()
		{
			DataSet	objDataSet = new DataSet();
			DataTable objDataTable1 = new DataTable("AlbaranCab");
			DataTable objDataTable2 = new DataTable("AlbaranLin");
			DataTable objDataTable3 = new DataTable("NroFacturas");

			objDataSet.Tables.Add(objDataTable1);
			objDataSet.Tables.Add(objDataTable2);
			objDataSet.Tables.Add(objDataTable3);

			return objDataSet;
		}



		/// <summary>
		/// Must run after loading, because the columns come from the loaded queries; before that,
		/// Columns[name] returns null.
		/// </summary>
		private static void definirRelacionDataSetAlbaranes(DataSet objDataSet)
		{
			DataColumn[] objDataColParent1 = new DataColumn[1];
			DataColumn[] objDataColChild1 = new DataColumn[1];
			DataColumn[] objDataColChild3 = new DataColumn[2];
			DataColumn[] objDataColChild4 = new DataColumn[6];


			objDataColParent1[0] = objDataSet.Tables["AlbaranCab"].Columns["GAVNro"];
			objDataColChild1[0] = objDataSet.Tables["AlbaranLin"].Columns["GAVNro"];
			objDataColChild3[0] = objDataSet.Tables["AlbaranLin"].Columns["GAVNro"];
			objDataColChild3[1] = objDataSet.Tables["AlbaranLin"].Columns["GLAVNroL"];
			// Setting the key checks the rows already loaded. Two lines with the same note and
			// line number, or a null in either column, make it throw.
			objDataSet.Tables["AlbaranLin"].PrimaryKey = objDataColChild3;

			objDataColChild4[0] = objDataSet.Tables["NroFacturas"].Columns["GAVDelE"];
			objDataColChild4[1] = objDataSet.Tables["NroFacturas"].Columns["GAVDelC"];
			objDataColChild4[2] = objDataSet.Tables["NroFacturas"].Columns["GAVCliC"];
			objDataColChild4[3] = objDataSet.Tables["NroFacturas"].Columns["GAVFPC"];
			objDataColChild4[4] = objDataSet.Tables["NroFacturas"].Columns["GAVDto"];
			objDataColChild4[5] = objDataSet.Tables["NroFacturas"].Columns["NroFactura"];
			// With six key columns, two grouping rows conflict only when all six values match. For
			// example, the same customer and branch with a different invoice number stay separate
			// rows.
			objDataSet.Tables["NroFacturas"].PrimaryKey = objDataColChild4;
		

			// Adding the relation also places a unique constraint on AlbaranCab.GAVNro and a
			// foreign key on AlbaranLin.GAVNro. A repeated header number, or a line whose note has
			// no header, makes Add throw. The relation is what lets a header row reach its lines.
			DataRelation objRelation = new DataRelation("Nivel1conNivel2", objDataColParent1, objDataColChild1);
			objDataSet.Relations.Add(objRelation);
		}
	}
}
