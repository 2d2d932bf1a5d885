/*
 * Builds invoice reports as a DataSet with a "Facturas" header table and a "Lineas" detail table,
 * both read from the same header view for one date range and company. Each public entry point only
 * builds extra SQL conditions and passes them to CargarDSEmitidas. CargarDSEmitidas composes and
 * runs both queries, then CrearRelacionesDSEmitidas links lines to headers by company, series and
 * number. It also fills computed amount columns and appends a "TOTALES" row. Text filters use
 * LIKE, so callers can pass "%" or other wildcard patterns, and every filter is combined with AND.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Zalvovex.BaseDatos;


namespace BrineVan
{
	public class Facturas
	{

		/// <summary>
		/// Applies no extra filter: both filter strings are empty, so only the date, company and
		/// optional client conditions apply.
		/// </summary>
		public static DataSet Emitidas( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
										bool bContabilizacion  )
		{
			return CargarDSEmitidas( dDesde, dHasta, sCodigoEmpresa, sCodigoCliente,bContabilizacion,"" , "" );

		}
		/// <summary>
		/// Filters both queries by promotion, budget and item patterns, plus an optional
		/// restriction on TipFIm.
		/// </summary>
		public static DataSet EmitidasPromocion( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
										bool bContabilizacion, string sCodigoPromocion, string sCodigoPresupuesto, string sCodigoPartida,
										string sAlquileresVenta )
		{
			string sFiltrosCabecera = "";
			string sFiltrosDetalle = "";

			//Cabecera
			sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.PromFIm" ) + ") like '" + TextoSQL( sCodigoPromocion ) + "' ";
			sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.PromFIm" ) + ") like '" + TextoSQL( sCodigoPromocion ) + "' ";
			sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.PresuFIm" ) + ") like '" + TextoSQL( sCodigoPresupuesto ) + "' ";
			sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.PresuFIm" ) + ") like '" + TextoSQL( sCodigoPresupuesto ) + "' ";
			sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.ParFIm" ) + ") like '" + TextoSQL( sCodigoPartida ) + "' ";
			sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.ParFIm" ) + ") like '" + TextoSQL( sCodigoPartida ) + "' ";
			
			// "%", "T" or "t" leaves TipFIm unfiltered; exactly "A" keeps only 'A' rows; any other
			// value, including lowercase "a", keeps rows whose TipFIm is not 'A'.
			if( sAlquileresVenta != "%" && sAlquileresVenta.ToUpper() != "T" )
			{
				string sOperador = " <> ";
				if( sAlquileresVenta == "A" )
					sOperador = " = ";

				sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.TipFIm" ) + ") " + sOperador + " 'A'";
				sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.TipFIm" ) + ") " + sOperador + " 'A'";
			}
			
			return CargarDSEmitidas( dDesde, dHasta, sCodigoEmpresa, sCodigoCliente,bContabilizacion,sFiltrosCabecera , sFiltrosDetalle );

		}
		/// <summary>
		/// Keeps only TipFIm = 'I'; the same string serves as header and detail filter because both
		/// queries use the alias Vista.
		/// </summary>
		public static DataSet EmitidasInmovilizado( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
										bool bContabilizacion  )
		{
			string sFiltro = " AND TRIM(" + SQL.Mayusculas( "Vista.TipFIm" ) + ") = 'I'";
			return CargarDSEmitidas( dDesde, dHasta, sCodigoEmpresa, sCodigoCliente,bContabilizacion,sFiltro , sFiltro );

		}
		/// <summary>
		/// Filters on four levels, IAD1FIm to IAD4FIm, each as its own LIKE pattern; pass "%" for a
		/// level that should not restrict.
		/// </summary>
		public static DataSet EmitidasCentroCostos( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
										bool bContabilizacion, string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4  )
		{
			string sFiltrosCabecera = "";
			string sFiltrosDetalle = "";
			sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD1FIm" ) + ") like '" + TextoSQL( sCodigoNivel1 ) + "'";
			sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD1FIm" ) + ") like '" + TextoSQL( sCodigoNivel1 ) + "'";
			sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD2FIm" ) + ") like '" + TextoSQL( sCodigoNivel2 ) + "'";
			sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD2FIm" ) + ") like '" + TextoSQL( sCodigoNivel2 ) + "'";
			sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD3FIm" ) + ") like '" + TextoSQL( sCodigoNivel3 ) + "'";
			sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD3FIm" ) + ") like '" + TextoSQL( sCodigoNivel3 ) + "'";
			sFiltrosCabecera += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD4FIm" ) + ") like '" + TextoSQL( sCodigoNivel4 ) + "'";
			sFiltrosDetalle += " AND TRIM(" + SQL.Mayusculas( "Vista.IAD4FIm" ) + ") like '" + TextoSQL( sCodigoNivel4 ) + "'";
			return CargarDSEmitidas( dDesde, dHasta, sCodigoEmpresa, sCodigoCliente,bContabilizacion,sFiltrosCabecera , sFiltrosDetalle );

		}
		/// <summary>
		/// The obra code is matched against the SerFIm column of the view.
		/// </summary>
		public static DataSet EmitidasObra( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
										bool bContabilizacion, string sCodigoObra  )
		{
			string sFiltro = " AND TRIM(" + SQL.Mayusculas( "Vista.SerFIm" ) + ") like '" + TextoSQL( sCodigoObra ) + "'";
			return CargarDSEmitidas( dDesde, dHasta, sCodigoEmpresa, sCodigoCliente,bContabilizacion,sFiltro , sFiltro );

		}
		public static DataSet EmitidasGestion( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
													bool bContabilizacion  )
		{
			string sFiltro = " AND TRIM(" + SQL.Mayusculas( "Vista.TipFIm" ) + ") = 'G'";
			return CargarDSEmitidas( dDesde, dHasta, sCodigoEmpresa, sCodigoCliente,bContabilizacion,sFiltro , sFiltro );

		}
		public static DataSet EmitidasManuales( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
													bool bContabilizacion  )
		{
			string sFiltro = " AND TRIM(" + SQL.Mayusculas( "Vista.TipFIm" ) + ") = 'M'";
			return CargarDSEmitidas( dDesde, dHasta, sCodigoEmpresa, sCodigoCliente,bContabilizacion,sFiltro , sFiltro );

		}
		
		/// <summary>
		/// Both filter strings must start with " AND ", because they are appended directly after
		/// the existing WHERE conditions.
		/// </summary>
		private static DataSet CargarDSEmitidas( DateTime dDesde, DateTime dHasta, string sCodigoEmpresa, string sCodigoCliente,
													bool bContabilizacion, string sFiltrosSQLCabecera, string sFiltrosSQLDetalle  )
		{
			DataSet objDataSet = new DataSet( "Emitidas" );
			DataTable objDataTableFacturas = new DataTable( "Facturas" );
			DataTable objDataTableLineas = new DataTable( "Lineas" );
			objDataSet.Tables.Add( objDataTableFacturas );
			objDataSet.Tables.Add( objDataTableLineas );
			// bContabilizacion switches the source view, and both queries follow that choice, so
			// headers and lines always come from the same view.
			string sTablaCabecera = "CabeceraDevengo";
			if( bContabilizacion )
				sTablaCabecera = "CabeceraContabilizacion";
			

			string sSQLCabecera = "SELECT EmIBCod, SerFIm, NroFIm, CliFIm, Nombre, Fecha, NumeroFactura, BasIim, SubvFIm, PRetFIm, ImPIIm, AstFIm, RetePor " +
								" FROM " + sTablaCabecera + "" +
								" Vista " +
								" WHERE Fecha BETWEEN " + SQL.TratarFecha( dDesde ) + " AND " + SQL.TratarFecha( dHasta ) +
								" AND TRIM(" + SQL.Mayusculas( "Vista.EmIBCod" ) + ") like '" + TextoSQL( sCodigoEmpresa ) +
								"' ";

			// Lines are joined to the view on company, series and number, so only lines of
			// invoices that pass the header conditions are returned; the trimmed key columns are
			// read under their plain names so the relation can find them.
			string sSQLDetalle = "SELECT TRIM(ImFra1.EmIBCod) as EmIBCod, TRIM(ImFra1.SerFIm) as SerFIm, ImFra1.NroFIm, ImFra1.NlinFIm, ImFra1.ICliFIm, ImFra1.ConFIm, ImFra1.CanFIm, ImFra1.PreFIm " +
								" FROM " + sTablaCabecera + "" +
								" Vista, ImFra1 " +
								" WHERE Vista.EmIBCod = TRIM(ImFra1.EmIBCod) " +
								" AND Vista.SerFIm = TRIM(ImFra1.SerFIm) " +
								" AND Vista.NroFIm = ImFra1.NroFIm " +
								" AND Vista.Fecha BETWEEN " + SQL.TratarFecha( dDesde ) + " AND " + SQL.TratarFecha( dHasta ) +
								" AND TRIM(" + SQL.Mayusculas( "Vista.EmIBCod" ) + ") like '" + TextoSQL( sCodigoEmpresa ) +
								"' ";
			// A client code of "%" (surrounding spaces ignored) skips the client condition; any
			// other value is compared numerically, and one that does not parse becomes NULL, so no
			// rows match.
			if( sCodigoCliente.Trim() != "%" )
			{
				sSQLCabecera += " AND Vista.CliFIm = " + NumeroSQL( sCodigoCliente );
				sSQLDetalle += " AND Vista.CliFIm = " + NumeroSQL( sCodigoCliente );
			}
			// Callers keep header and detail filters identical, which keeps every loaded line tied
			// to a loaded header.
			sSQLCabecera += sFiltrosSQLCabecera;
			sSQLDetalle += sFiltrosSQLDetalle;
			
			Zalvovex.BaseDatos.BBDD.CargarDataTable( objDataTableFacturas, sSQLCabecera );
			Zalvovex.BaseDatos.BBDD.CargarDataTable( objDataTableLineas, sSQLDetalle );

			
			// Relations and computed columns are added only after both tables are filled, because
			// CrearRelacionesDSEmitidas looks up the loaded columns by name and walks the loaded
			// rows.
			CrearRelacionesDSEmitidas( ref objDataSet );
			return objDataSet;

		}

		/// <summary>
		/// Doubles single quotes so the value stays inside its quoted literal; null becomes an
		/// empty pattern.
		/// </summary>
		private static string TextoSQL( string sValor )
		{
			if( sValor == null )
				return "";
			return sValor.Replace( "'", "''" );
		}

		/// <summary>
		/// Parses with the invariant culture and writes the value back the same way, so "007"
		/// becomes 7; thousands separators are not accepted, so "1,000" becomes NULL.
		/// </summary>
		private static string NumeroSQL( string sValor )
		{
			decimal dValor;
			if( sValor != null && decimal.TryParse( sValor.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValor ) )
				return dValor.ToString( CultureInfo.InvariantCulture );
			return "NULL";
		}

		/// <summary>
		/// The DataRelation constructor used here also creates constraints, so adding it checks the
		/// loaded rows: header keys must be unique and each line's key must have a matching header.
		/// </summary>
		private static void CrearRelacionesDSEmitidas( ref DataSet objDataSet )
		{
			
			// Both computed columns start as DBNull in every row and are filled only by the loops
			// below.
			objDataSet.Tables[ "Facturas" ].Columns.Add( new DataColumn( "ImporteFactura", typeof( System.Decimal ) ) );
			objDataSet.Tables[ "Lineas" ].Columns.Add( new DataColumn( "Importe", typeof( System.Decimal ) ) );


			DataColumn[] dcCabecera = new DataColumn[3];
			dcCabecera[0] = objDataSet.Tables[ "Facturas" ].Columns[ "EmIBCod" ];
			dcCabecera[1] = objDataSet.Tables[ "Facturas" ].Columns[ "SerFIm" ];
			dcCabecera[2] = objDataSet.Tables[ "Facturas" ].Columns[ "NroFIm" ];

			DataColumn[] dcDetalle = new DataColumn[3];
			dcDetalle[0] = objDataSet.Tables[ "Lineas" ].Columns[ "EmIBCod" ];
			dcDetalle[1] = objDataSet.Tables[ "Lineas" ].Columns[ "SerFIm" ];
			dcDetalle[2] = objDataSet.Tables[ "Lineas" ].Columns[ "NroFIm" ];		
		
			objDataSet.Relations.Add( new DataRelation ("CabeceraDetalle", dcCabecera, dcDetalle )  );

			//IVA fac
			decimal dSubv = new decimal( 0 );
			decimal dBasImp = new decimal( 0 );
			decimal dCuoIVA = new decimal( 0 );
			decimal dRetPer = new decimal( 0 );
			decimal dRetenPorc = new decimal( 0 );
						
			decimal dTotal = new decimal( 0 );
			decimal dValorFactura = new decimal( 0 );

			// ImporteFactura is always DBNull on entry, so each amount starts at zero: it
			// subtracts SubvFIm, adds BasIim and ImPIIm, then subtracts PRetFIm and RetePor. For
			// example, 10, 100, 21, 5 and 2 give 0 - 10 + 100 + 21 - 5 - 2 = 104. If all five are
			// null, the column stays DBNull, but zero is still added to dTotal.
			foreach( DataRow dr in objDataSet.Tables[ "Facturas" ].Rows )
			{
				// Reset per row so one invoice's amount never carries into the next.
				dValorFactura = new decimal( 0 );

				if( dr[ "ImporteFactura" ] != DBNull.Value  )
					dValorFactura = System.Convert.ToDecimal( dr[ "ImporteFactura" ] );
				if( dr[ "SubvFIm" ] != DBNull.Value )
				{
					dValorFactura -= System.Convert.ToDecimal( dr[ "SubvFIm" ] );
					dr[ "ImporteFactura" ] = dValorFactura;
					dSubv += System.Convert.ToDecimal( dr[ "SubvFIm" ] );
				}
				if( dr[ "BasIim" ] != DBNull.Value )
				{
					dValorFactura += System.Convert.ToDecimal( dr[ "BasIim" ] );
					dr[ "ImporteFactura" ] = dValorFactura;
					dBasImp += System.Convert.ToDecimal( dr[ "BasIim" ] );
				}
				if( dr[ "ImPIIm" ] != DBNull.Value )
				{
					dValorFactura += System.Convert.ToDecimal( dr[ "ImPIIm" ] );
					dr[ "ImporteFactura" ] = dValorFactura;
					dCuoIVA += System.Convert.ToDecimal( dr[ "ImPIIm" ] );
				}
				if( dr[ "PRetFIm" ] != DBNull.Value )
				{
					dValorFactura -= System.Convert.ToDecimal( dr[ "PRetFIm" ] );
					dr[ "ImporteFactura" ] = dValorFactura;
					dRetPer += System.Convert.ToDecimal( dr[ "PRetFIm" ] );
				}
				if( dr[ "RetePor" ] != DBNull.Value )
				{
					dValorFactura -= System.Convert.ToDecimal( dr[ "RetePor" ] );
					dr[ "ImporteFactura" ] = dValorFactura;
					dRetenPorc += System.Convert.ToDecimal( dr[ "RetePor" ] );
				}
				dTotal += dValorFactura;
			}
			// The totals row is added after the loop, so it is not counted in its own sums; its
			// key columns are left unset.
			DataRow drNew = objDataSet.Tables[ "Facturas" ].NewRow();
			drNew[ "Nombre" ] = "TOTALES";
			drNew[ "SubvFIm" ] = dSubv;
			drNew[ "BasIim" ] = dBasImp;
			drNew[ "ImPIIm" ] = dCuoIVA;
			drNew[ "PRetFIm" ] = dRetPer;
			drNew[ "RetePor" ] = dRetenPorc;
			drNew[ "ImporteFactura" ] = dTotal;
			objDataSet.Tables[ "Facturas" ].Rows.Add( drNew );

			// The line amount is quantity times price, for example 3 × 12.50 = 37.50; lines
			// missing either value keep Importe as DBNull.
			foreach( DataRow dr in objDataSet.Tables[ "Lineas" ].Rows )
				if( dr[ "CanFIm" ] != DBNull.Value && dr[ "PreFIm" ] != DBNull.Value )
					dr[ "Importe" ] = System.Convert.ToDecimal( dr[ "CanFIm" ] ) * System.Convert.ToDecimal( dr[ "PreFIm" ] );
		}

	}
}
