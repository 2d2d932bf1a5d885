/*
 * Builds a stock movement ledger for one article of one company, and finds the earliest date that
 * article moved. dtStockArticulos reads six sources inside one transaction: purchase lines,
 * cost-centre lines, sales-note lines, interchange entries and exits, and inventory adjustments.
 * It maps each source into one shared row shape carrying either an Entrada or a Salida quantity,
 * sorts the rows by date and keeps a running stock. Movements before the start date only feed that
 * balance. From the first movement on or after it, every row is emitted with its Stock.
 * FechaPrimerMovimiento takes the smallest date over three of those sources.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;
using GarlaVan;

using VelvoRia;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.ImputacionCostos.Articulos
{
	public class MovimientosArticulos
	{
		/// <summary>
		/// objDateTimeHasta is an exclusive upper bound applied to all six queries.
		/// objDateTimeDesdeUsuario only decides which rows are emitted, so earlier movements still
		/// count toward the opening balance.
		/// </summary>
		public static DataTable dtStockArticulos (string sCodEmpresa, string sCodArt, DateTime objDateTimeDesdeUsuario, DateTime objDateTimeHasta, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable dtCompras = new DataTable();
			DataTable dtVentas = new DataTable();
			DataTable dtVentasAux = new DataTable();
			DataTable dtIntercambiosEntrada = new DataTable();
			DataTable dtIntercambiosSalida = new DataTable();
			DataTable dtInventarios = new DataTable();
			String sSql;
			String sNombreEmpresa;

			try
			{
				// The six reads share one transaction. Any failure rolls it back, logs the
				// exception and rethrows it, so the caller never gets a ledger built from partial
				// data.
				objBBDD.beginTransaction(true);

				sNombreEmpresa = Tablas.Empresa.Descripcion(sCodEmpresa, objBBDD);

				// Takes every COSFAOL line of the article as incoming stock. decode turns the A/F
				// flag into a label and shows a cost centre of '0' as a blank.
				sSql = "SELECT FCGAlbFac, decode(FCGAlbFac,'A', 'Albarán','F','Factura') as Tipo,PrRCod,FCGNro,FCGFec,FCGLCon,FCGLUni,FCGLBasi, decode(trim(FCGLCosto),'0', ' ', FCGLCosto) FCGLCosto,FCGLDesCos FROM COSFAOL  WHERE "
					+ objBBDD.SQL.TratarCadena("EmIBCod", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("FCGLCodArt", sCodArt)
					+ " AND  FCGFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) +" ORDER BY FCGFec,PrRCod,FCGNro";
				objBBDD.CargarDataTable(dtCompras, sSql);

				// Reads the same table, limited to lines charged to a real cost centre (not null,
				// not '0') with FCGLObAlm null. These rows become Salida, so such a line appears
				// once as Entrada from the query above and once here as Salida.
				sSql = "SELECT FCGAlbFac, decode(FCGAlbFac,'A', 'Albarán','F','Factura') as Tipo,PrRCod,FCGNro,FCGFec,FCGLCon,FCGLUni,FCGLBasi,FCGLCosto,FCGLDesCos FROM COSFAOL  WHERE "
					+ objBBDD.SQL.TratarCadena("EmIBCod", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("FCGLCodArt", sCodArt)
					+ " AND (" + objBBDD.SQL.NoNuloCaracter("FCGLCosto") + " AND FCGLCOSTO <> '0') AND " + objBBDD.SQL.NuloCaracter("FCGLObAlm")
					+ " AND  FCGFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) +" ORDER BY FCGFec,PrRCod,FCGNro";
				objBBDD.CargarDataTable(dtVentas, sSql);

				// Sales-note lines are joined to their header on company and note number, because
				// the date used for filtering and ordering is the header's GAVFEC.
				sSql = "SELECT GALBVent.GLAVCli,GALBVent.GAVNro,GALBVent.GLAVNroL,GAVCAB.GAVFEC,GALBVent.GLAVPCMo,GALBVent.GLAVUni FROM GALBVent"
					+ " INNER JOIN GAVCAB ON " 
					+ "(GALBVENT.GAVEMP = GAVCAB.GAVEMP AND GALBVENT.GAVNRO = GAVCAB.GAVNRO)"
					+ "  WHERE " + objBBDD.SQL.TratarCadena("GALBVent.GAVEmp", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("GALBVent.GLAVArtCod", sCodArt)
					+ " AND  GAVCAB.GAVFEC < " + objBBDD.SQL.TratarFecha(objDateTimeHasta) +" ORDER BY GAVCAB.GAVFEC,GALBVent.GLAVCli,GALBVent.GAVNro";
				objBBDD.CargarDataTable(dtVentasAux, sSql);

				// An INTART1 row counts as an entry when its origin cost LIIOCost is set. The next
				// query counts it as an exit when LIIDCost is set, so a row with both costs yields
				// two movements.
				sSql = "SELECT IntCod,LIArtUni,LIArtPc,LIIntFec,LIIOCost,LIIODesC FROM INTART1 WHERE " + objBBDD.SQL.TratarCadena("LIIntEmp", sCodEmpresa)
					+ " AND " + objBBDD.SQL.TratarCadena("LIArtCod", sCodArt) +" AND " + objBBDD.SQL.NoNuloCaracter("LIIOCost")
					+" AND LIIntFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) +" ORDER BY LIIntFec,IntCod";
				objBBDD.CargarDataTable(dtIntercambiosEntrada, sSql);

				sSql = "SELECT IntCod,LIArtUni,LIArtPc,LIIntFec,LIIDCost,LIIDDesC FROM INTART1 WHERE " + objBBDD.SQL.TratarCadena("LIIntEmp", sCodEmpresa)
					+ " AND " + objBBDD.SQL.TratarCadena("LIArtCod", sCodArt) +" AND " + objBBDD.SQL.NoNuloCaracter("LIIDCost")
					+" AND  LIIntFec <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) +" ORDER BY LIIntFec,IntCod";
				objBBDD.CargarDataTable(dtIntercambiosSalida, sSql);

				// Only counts where the counted stock INVSTAC differs from INVSTANT are read.
				// Entrada is their difference and may be negative, for example 8 - 10 = -2, which
				// lowers the running stock through the Entrada branch.
				sSql = "SELECT INVFEC, INVCONT, INVPRCOS, (INVSTAC - INVSTANT) as Entrada  FROM INVEN  WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + " AND " + objBBDD.SQL.TratarCadena("INVART", sCodArt)
					+ " AND  INVSTAC <> INVSTANT AND  INVFEC <" + objBBDD.SQL.TratarFecha(objDateTimeHasta) + " ORDER BY INVFEC, INVPRCOS";
				objBBDD.CargarDataTable(dtInventarios, sSql);

				objBBDD.commitTransaction();
			}
			catch(Exception exc)
			{
				objBBDD.rollbackTransaction();
				Log.LogException(exc);
				throw exc;
			}

			// Each row sets only one of Entrada or Salida. Columns that do not apply to a source
			// stay DBNull, and Stock is filled only for emitted rows.
			DataTable dtBase = new DataTable();
			dtBase.Columns.Add ( "FCGAlbFac", typeof(String));
			dtBase.Columns.Add( "PrRCod", typeof(Int64));
			dtBase.Columns.Add( "FCGLCon", typeof(String));
			dtBase.Columns.Add( "GLAVNroL", typeof(Int64));
			dtBase.Columns.Add( "INVCONT", typeof(Int64));
			dtBase.Columns.Add( "Fecha", typeof(DateTime));
			dtBase.Columns.Add( "NombreClienteProveedor", typeof(String));
			dtBase.Columns.Add( "Codigo", typeof(String));
			dtBase.Columns.Add( "Tipo", typeof(String));
			dtBase.Columns.Add( "CentroNegocio", typeof(String));
			dtBase.Columns.Add( "DescripcionCentroNegocio", typeof(String));
			dtBase.Columns.Add( "Importe", typeof(Decimal));
			dtBase.Columns.Add( "Entrada", typeof(Decimal));
			dtBase.Columns.Add( "Salida", typeof(Decimal));
			dtBase.Columns.Add( "Stock", typeof(Decimal));

			foreach(DataRow row in dtCompras.Rows)
			{
				DataRow rowNew = dtBase.NewRow();
				rowNew["FCGAlbFac"] = row["FCGAlbFac"];
				rowNew["PrRCod"] = row["PrRCod"];
				rowNew["FCGLCon"] = row["FCGLCon"];
				rowNew["Fecha"] = row["FCGFec"];
				// The provider name is looked up once per row, after the transaction has been
				// committed.
				rowNew["NombreClienteProveedor"] = RePro.NombreCompleto(System.Convert.ToInt64(row["PrRCod"]), objBBDD);
				rowNew["Codigo"] = row["FCGNro"];
				rowNew["Tipo"] = row["Tipo"];
				rowNew["CentroNegocio"] = row["FCGLCosto"];
				rowNew["DescripcionCentroNegocio"] = row["FCGLDesCos"];
				rowNew["Importe"] = row["FCGLBasI"];
				rowNew["Entrada"] = row["FCGLUni"];

				dtBase.Rows.Add(rowNew);
			}

			foreach (DataRow row in dtVentas.Rows)
			{
				DataRow rowNew = dtBase.NewRow();
				rowNew["FCGAlbFac"] = row["FCGAlbFac"];
				rowNew["PrRCod"] = row["PrRCod"];
				rowNew["FCGLCon"] = row["FCGLCon"];
				rowNew["Fecha"] = row["FCGFec"];
				rowNew["NombreClienteProveedor"] = RePro.NombreCompleto(System.Convert.ToInt64(row["PrRCod"]), objBBDD);
				rowNew["Codigo"] = row["FCGNro"];
				rowNew["Tipo"] = row["Tipo"];
				rowNew["CentroNegocio"] = row["FCGLCosto"];
				rowNew["DescripcionCentroNegocio"] = row["FCGLDesCos"];
				rowNew["Importe"] = row["FCGLBasI"];
				rowNew["Salida"] = row["FCGLUni"];

				dtBase.Rows.Add(rowNew);
			}

			foreach (DataRow row in dtVentasAux.Rows)
			{
				DataRow rowNew = dtBase.NewRow();
				rowNew["GLAVNroL"] = row["GLAVNroL"];
				rowNew["Fecha"] = row["GAVFec"];
				// Sales-note rows take the customer name from TeCli rather than the provider name
				// from RePro.
				rowNew["NombreClienteProveedor"] = TeCli.NombreCompleto(System.Convert.ToInt64(row["GLAVCli"]), objBBDD);
				rowNew["Codigo"] = System.Convert.ToString(row["GAVNro"]);
				rowNew["Tipo"] = "Factura_Venta";
				rowNew["Importe"] = row["GLAVPCMo"];
				rowNew["Salida"] = row["GLAVUni"];

                dtBase.Rows.Add(rowNew);
			}

			foreach (DataRow row in dtIntercambiosEntrada.Rows)
			{
				DataRow rowNew = dtBase.NewRow();
				rowNew["Fecha"] = row["LIIntFec"];
				rowNew["NombreClienteProveedor"] = sNombreEmpresa;
				rowNew["Codigo"] = System.Convert.ToString(row["IntCod"]);
				rowNew["Tipo"] = Enumerados.ToString(Enumerados.MovimientoArticulo.Intercambio);
				rowNew["CentroNegocio"] = row["LIIOCost"];
				rowNew["DescripcionCentroNegocio"] = row["LIIODesC"];
				// Importe is unit price times units, for example 4 units at 2.50 gives 10.00.
				rowNew["Importe"] = System.Convert.ToDecimal(row["LIArtPc"]) * System.Convert.ToDecimal(row["LIArtUni"]);
				rowNew["Entrada"] = row["LIArtUni"];

				dtBase.Rows.Add(rowNew);
			}

			foreach (DataRow row in dtIntercambiosSalida.Rows)
			{
				DataRow rowNew = dtBase.NewRow();
				rowNew["Fecha"] = row["LIIntFec"];
				rowNew["NombreClienteProveedor"] = sNombreEmpresa;
				rowNew["Codigo"] = System.Convert.ToString(row["IntCod"]);
				rowNew["Tipo"] = Enumerados.ToString(Enumerados.MovimientoArticulo.Intercambio);
				rowNew["CentroNegocio"] = row["LIIDCost"];
				rowNew["DescripcionCentroNegocio"] = row["LIIDDesC"];
				rowNew["Importe"] = System.Convert.ToDecimal(row["LIArtPc"])*System.Convert.ToDecimal(row["LIArtUni"]);
				rowNew["Salida"] = row["LIArtUni"];

				dtBase.Rows.Add(rowNew);
			}

			foreach (DataRow row in dtInventarios.Rows)
			{
				DataRow rowNew = dtBase.NewRow();
				rowNew["INVCONT"] = row["INVCONT"];
				rowNew["Fecha"] = row["INVFEC"];
				rowNew["NombreClienteProveedor"] = "Inventario";
				rowNew["Codigo"] = "";
				rowNew["Tipo"] = "Inventario";
				rowNew["Importe"] = row["INVPRCOS"];
				// The signed inventory difference goes into Entrada, so a positive difference
				// raises the stock and a negative one lowers it.
				rowNew["Entrada"] = row["Entrada"];

				dtBase.Rows.Add(rowNew);
			}

			// Sorts by Fecha, then by Codigo. Codigo is a string column, so on the same date "10"
			// sorts before "9".
			DataRow[] rows = dtBase.Select("","Fecha,Codigo");
			DataTable dtResultado = dtBase.Clone();

			Decimal dbAcumStock = 0;
			for(int i=0; i<rows.Length; i++)
			{
				DataRow rowNew = rows[i];

				Decimal dbCantidad;
				// When Entrada is set it wins. When both quantities are DBNull, the stock is left
				// unchanged.
				if (rowNew["Entrada"] != System.DBNull.Value)
				{
					dbCantidad = System.Convert.ToDecimal(rowNew["Entrada"]);
					dbAcumStock += dbCantidad;
				}
				else if (rowNew["Salida"] != System.DBNull.Value)
				{
					dbCantidad = System.Convert.ToDecimal(rowNew["Salida"]);
					dbAcumStock -= dbCantidad;
				}

				// Example: 10 units in on day 5, 3 units out on day 10, Desde day 8. Day 5 only
				// brings the balance to 10. Day 10 is the first row emitted, with Stock 7.
				if (System.Convert.ToDateTime(rowNew["Fecha"]).CompareTo(objDateTimeDesdeUsuario)>=0)
				{
					rowNew["Stock"] = dbAcumStock;
					// ItemArray copies the values into a new row of the cloned schema. The sorted
					// rows still belong to dtBase and cannot be added to dtResultado directly.
					dtResultado.Rows.Add(rowNew.ItemArray);

					// Reuses i, so every remaining sorted row is emitted without a date check, and
					// the outer loop never resumes after the return.
					for(i++; i<rows.Length; i++)
					{
						rowNew = rows[i];

						if (rowNew["Entrada"] != System.DBNull.Value)
						{
							dbCantidad = System.Convert.ToDecimal(rowNew["Entrada"]);
							dbAcumStock += dbCantidad;
						}
						else if (rowNew["Salida"] != System.DBNull.Value)
						{
							dbCantidad = System.Convert.ToDecimal(rowNew["Salida"]);
							dbAcumStock -= dbCantidad;
						}
						rowNew["Stock"] = dbAcumStock;
						dtResultado.Rows.Add(rowNew.ItemArray);
					}
					return dtResultado;
				}
			}

			// Reached only when no movement dates on or after Desde. The result is then an empty
			// table that still has the full column set.
			return dtResultado;
		}

		/// <summary>
		/// Returns the earliest non-null movement date of the article in COSFAOL, GALBVent or
		/// INTART1. Returns the current time when none of them holds an earlier date.
		/// </summary>
		public static DateTime FechaPrimerMovimiento(string sCodEmpresa, string sCodArt, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// DateTime.Now is the starting minimum, so a future-dated movement never replaces it.
			DateTime dtMenor = DateTime.Now;
			DateTime dt = DateTime.Now;

			string sSql; 
			sSql = "SELECT MIN(FCGFec) FROM COSFAOL WHERE " + objBBDD.SQL.TratarCadena("FCGLCodArt", sCodArt)
				   + " AND " + objBBDD.SQL.TratarCadena("EmIBCod", sCodEmpresa)
				   + " AND " + objBBDD.SQL.NoNuloFecha("FCGFec");
			dt = objBBDD.ExecuteDateTime(sSql);
			// EsFechaNula filters out the empty result MIN gives when no row matches, so that
			// value never becomes the minimum.
			if(!BrariTor.General.EsFechaNula(dt))
			{
				if (dt.CompareTo(dtMenor)<0)
				{
					dtMenor = dt;
				}
			}

			// Uses the line date GLAVFec. dtStockArticulos instead filters sales-note lines by the
			// header date GAVFEC.
			sSql = "SELECT MIN(GLAVFec) FROM GALBVent WHERE " + objBBDD.SQL.TratarCadena("GLAVArtCod", sCodArt)
				+ " AND " + objBBDD.SQL.TratarCadena("GAVEmp", sCodEmpresa)
				+ " AND " + objBBDD.SQL.NoNuloFecha("GLAVFec");
			dt = objBBDD.ExecuteDateTime(sSql);
			if(!BrariTor.General.EsFechaNula(dt))
			{
				if (dt.CompareTo(dtMenor)<0)
				{
					dtMenor = dt;
				}
			}

			sSql = "SELECT MIN(LIIntFec) FROM INTART1 WHERE " + objBBDD.SQL.TratarCadena("LIArtCod", sCodArt)
				+ " AND " + objBBDD.SQL.TratarCadena("LIIntEmp", sCodEmpresa)
				+ " AND " + objBBDD.SQL.NoNuloFecha("LIIntFec");
			dt = objBBDD.ExecuteDateTime(sSql);
			if(!BrariTor.General.EsFechaNula(dt))
			{
				if (dt.CompareTo(dtMenor)<0)
				{
					dtMenor = dt;
				}
			}

			return dtMenor;
		}
	}
}
