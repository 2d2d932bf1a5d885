/*
 * Builds the data for the receipt (albaran) listings as DataSets or DataTables. The invoiced and
 * mixed listings are handed to the query services in ServiciosDeConsulta. The unbilled purchase
 * listing and the pending listing write their own SQL against BBDD. The purchase listing then adds
 * a supplier name to each row after loading.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Listados.Albaranes
{
	/// <summary>
	/// Listados de albaranes.
	/// </summary>
	public class Albaranes
	{
		// Returns a list of all 'invoiced' receipts (albaranes)
		public static System.Data.DataSet dsAlbaranesFacturados(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, BBDD objBBDD)
		{
			// The steps run in a fixed order: create the DataSet with its tables, fill it for the
			// series and invoice number range, then define its relations.
			System.Data.DataSet objDataSetListado = ServiciosDeConsulta.Albaranes.Albaranes.crearDataSetAlbaranes();

			ServiciosDeConsulta.Albaranes.Albaranes.dsAlbaranesFacturados(objDataSetListado,
				sSerie, iDesdeNumeroFactura, iHastaNumeroFactura, objBBDD);

			ServiciosDeConsulta.Albaranes.Albaranes.definirRelacionDataSetAlbaranes(objDataSetListado);

			return objDataSetListado;
		}


		/// <summary>
		/// Returns a list of all 'unbilled' receipts (albaranes) for costs
		/// </summary>
		/// <param name="sCodigoEmpresa"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static System.Data.DataSet DsAlbaranesNoFacturadosCompra(string sCodigoEmpresa, BBDD objBBDD)
		{

			// Uses a new, empty DataSet. The first table that CargarDataSet loads into it is used
			// below.
			System.Data.DataSet objDataSetListado = new System.Data.DataSet();

			// Albaranes de compras no facturados
			string strSQL = @"SELECT PrRCod AS CodigoProveedor, FCGFec AS Fecha, FCGNro AS Numero, FCGLCodArt AS CodigoArticulo, FCGLDesArt AS DescripcionArticulo, FCGLIvaC AS Iva, FCGLUni AS Unidades, FCGLPrec AS Precio, FCGLDto AS Descuento," +
											objBBDD.SQL.Redondear("((FCGLUni * FCGLPrec) - (((FCGLUni * FCGLPrec)/100) * FCGLDto))", 2) + @"AS Importe FROM CosFaol WHERE" +
											objBBDD.SQL.TratarCadena("EmIBCod",sCodigoEmpresa) + 
											@"AND FCGAlbFac = 'A' AND NOT EXISTS (SELECT ' ' FROM FaCalb1 WHERE CosFaol.EmIBCod = FaCalb1.EmIBCod AND CosFaol.FCGAlbFac = FaCalb1.FCAlbFac AND CosFaol.PrRCod = FaCalb1.PrRCod AND CosFaol.FCGNro = FaCalb1.FLnro AND CosFaol.FCGFec = FaCalb1.FLFec) ORDER BY PrRCod, FCGFec, FCGNro";

			// CargarDataSet is expected to put the result in Tables[0], which the next lines read.
			objBBDD.CargarDataSet(objDataSetListado, strSQL);

			// The supplier name is not part of the SQL result. It is added as an extra string
			// column and filled one row at a time.
			objDataSetListado.Tables[0].Columns.Add("NombreProveedor", System.Type.GetType("System.String"));
			foreach (System.Data.DataRow dr in objDataSetListado.Tables[0].Rows)
			{
				// Makes one RePro.NombreCompleto call per receipt line, passing the supplier code
				// converted to Int64.
				dr["NombreProveedor"] = Tablas.RePro.NombreCompleto(Convert.ToInt64(dr["CodigoProveedor"]), objBBDD);
			}

			return objDataSetListado;
		}

		/// <summary>
		/// Passes all arguments straight to the query service of the same name, with no changes.
		/// </summary>
		public static System.Data.DataSet dsAlbaranesFacturadosYnoFacturados(DateTime objDateTimeDesdeFechaAlbaran, DateTime objDateTimeHastaFechaAlbaran, string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, BBDD objBBDD)
		{
			return ServiciosDeConsulta.Albaranes.Albaranes.dsAlbaranesFacturadosYnoFacturados(objDateTimeDesdeFechaAlbaran, objDateTimeHastaFechaAlbaran, sSerie, iDesdeNumeroFactura, iHastaNumeroFactura, objBBDD);
		}


		public static DataTable getAlbaranesPendientes(string empresa, DateTime fechaDesde, DateTime fechaHasta, bool albaranContabilizado, bool conFactura, 
														bool conFacturaCont, BBDD objBBDD)
		{
			string query = string.Empty;
			DataTable dt = new DataTable();
			
			try
			{
                // Single quotes in the company code are doubled before it is put between quotes. A
                // null company gives an empty quoted value. Both date limits are inclusive.
                query = "Select NombreProveedor, NroAlbaran, FechaAlbaran, ImporteAlbaran from VL_ALBARANES Where Empresa = '" + (empresa == null ? null : empresa.Replace("'", "''")) +
							"' and FechaAlbaran >= " + objBBDD.SQL.TratarFecha2(fechaDesde) + " and FechaAlbaran <= " + objBBDD.SQL.TratarFecha2(fechaHasta);

				// With an invoice (ConFactura 'S'), both the receipt's and the invoice's posting
				// dates are filtered. Without one ('N'), conFacturaCont is ignored.
				if (conFactura)
				{
					query += " and ConFactura = 'S'";
					// Posted and unposted are told apart by comparing FechaContAlbaran with
					// whatever TratarFecha2 returns for null: != when albaranContabilizado is
					// true, = when it is false.
					if (albaranContabilizado)
						query = query + " and FechaContAlbaran != " + objBBDD.SQL.TratarFecha2(null);
					else
						query = query + " and FechaContAlbaran = " + objBBDD.SQL.TratarFecha2(null);

					if (conFacturaCont)
						query = query + " and FechaContFactura != " + objBBDD.SQL.TratarFecha2(null);
					else
						query = query + " and FechaContFactura = " + objBBDD.SQL.TratarFecha2(null);

				}
				else
				{
					query += " and ConFactura = 'N'";
					if (albaranContabilizado)
						query = query + " and FechaContAlbaran != " + objBBDD.SQL.TratarFecha2(null);
					else
						query = query + " and FechaContAlbaran = " + objBBDD.SQL.TratarFecha2(null);
				}
				query += " order by FechaAlbaran";

				objBBDD.CargarDataTable(dt, query);
			}
			catch(Exception ex)
			{
                // The error is logged with the method and view name and then thrown again, so the
                // caller still sees the failure.
                Log.LogException(ex, "Error al ejectuar la consulta sobre la vista VL_ALBARANES <getAlbaranesPendientes>");

				throw ex;
			}
			
			return dt;
		}
	}
}
