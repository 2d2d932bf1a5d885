/*
 * Handles order lines in PediLin, keyed by company, order number (PECont) and line number
 * (PELCont). Insert writes a line and then calls PediCab.ActualizarPEContL on the same connection,
 * so the header's line count follows each insert. The header row for that company and order should
 * therefore exist before lines are added. The read methods return the highest line number, the
 * summed units of one article, or the distinct orders tied to a contract and supplier. The schema
 * methods add columns, with ContrCod typed by database kind and then set to zero.
 */
using System;
using System.Collections;

using System.Data;

using Zalvovex.BasesDatos;

using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	//-----------------------------------------------------------------------------------
	// PediLin
	//-----------------------------------------------------------------------------------
	/// <summary>
	/// Tratamiento de ficheros de base de datos - Tabla PediLin -
	/// </summary>
	public class PediLin
	{
		public static void Construir1(BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			try
			{
				string[] sqls = new string[1];
				// One ALTER adds eleven columns at once, using Oracle's parenthesized ADD list; a
				// failure is logged and rethrown.
				sqls[0] = "ALTER TABLE PEDILIN ADD (PELReCon CHAR(1), PELInq CHAR(1), "+
					"PELAlqPro CHAR(10), PELGE1 CHAR(5), PELGE2 CHAR(10), PELGE3 CHAR(10), "+
					"PELGE4 CHAR(10), PELGE5 CHAR(10), PELGPT NUMERIC(5), PELGP CHAR(10), PELCta1 CHAR(15))";
				
				foreach (string sql in sqls)
				{
					objBBDD.ExecuteNonQuery(sql);
				}
			}
			catch (Exception ex)
			{
				Log.LogException(ex, "Error al modificar PediLin");
				throw(ex);
			}
		}

		//-----------------------------------------------------------------------------------
		// Insert Pedidos
		// Inserta una línea de pedido
		//-----------------------------------------------------------------------------------
		public static void Insert(string sCodigoEmpresa, 
			long iNumeroPedido, long iNumeroLinea, long iCodigoProveedor, 
			string sFormaPago, DateTime objDateTimeEntrega, string sCodigoArticulo, 
			string sCosto, string sDescripcionCosto, string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, 
			string sCodigoUnitario, string sDescripcionUnitario, long iDescripcionLarga, 
			decimal decPrecio, decimal decDescuento,
			string sCodigoIVA, decimal decImporte, decimal decUnidades,
			long iRecibido, long iContrato, 
			string sCodigoCentroCostosNivel1, string sCodigoCentroCostosNivel2, string sCodigoCentroCostosNivel3, string sCodigoCentroCostosNivel4,
			string sCodigoPromocion,
			string sCodigoPresupuesto, string sCodigoPartida, string sCodigoSubpartida,
			string sCodigoInmovilizado, DateTime objDateTimePedido, long iCodContrato, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			// Thirty-three columns are matched by position with thirty-three values, and decimals
			// go through the decimal overload of TratarCadena. iContrato fills PELContra while
			// iCodContrato fills ContrCod, two separate columns.
			string sql = "INSERT INTO PediLin (PEEmp, PECont, PELCont, PELPrRCod, PELFP, PELFecEnt, PELCodArt, PELCosto, PELCenDes, " 
				+ "PELObrCod, PELCap, PELDes, PELCodUni, PELUniDes, PELDL, PELPrecio, PELDto, PELIVAC, PELImporte, PELUni, PELRec, PELContra, " 
				+ "PELAD1, PELAD2, PELAD3, PELAD4, PELProm, PELPr, PELPar, PELSub, PELInmo, PELFec,ContrCod)" 
				+ " VALUES (" 
				+ objSQL.TratarCadena(sCodigoEmpresa)  
				+ "," 
				+ objSQL.TratarNumeroNonQuery(iNumeroPedido) 
				+ "," 
				+ objSQL.TratarNumeroNonQuery(iNumeroLinea) 
				+ "," 
				+ objSQL.TratarNumeroNonQuery(iCodigoProveedor)
				+ "," 
				+ objSQL.TratarCadena(sFormaPago) 
				+ "," 
				+ objSQL.TratarFecha(objDateTimeEntrega) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoArticulo)
				+ "," 
				+ objSQL.TratarCadena(sCosto)
				+ "," 
				+ objSQL.TratarCadena(sDescripcionCosto)
				+ "," 
				+ objSQL.TratarCadena(sCodigoObra) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoCapitulo) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoDescompuesto) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoUnitario) 
				+ "," 
				+ objSQL.TratarCadena(sDescripcionUnitario) 
				+ "," 
				+ objSQL.TratarNumeroNonQuery(iDescripcionLarga)
				+ "," 
				+ objSQL.TratarCadena(decPrecio)
				+ "," 
				+ objSQL.TratarCadena(decDescuento)
				+ "," 
				+ objSQL.TratarCadena(sCodigoIVA)
				+ "," 
				+ objSQL.TratarCadena(decImporte)
				+ "," 
				+ objSQL.TratarCadena(decUnidades)
				+ "," 
				+ objSQL.TratarNumeroNonQuery(iRecibido) 
				+ "," 
				+ objSQL.TratarNumeroNonQuery(iContrato)
				+ "," 
				+ objSQL.TratarCadena(sCodigoCentroCostosNivel1) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoCentroCostosNivel2) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoCentroCostosNivel3) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoCentroCostosNivel4) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoPromocion)
				+ "," 
				+ objSQL.TratarCadena(sCodigoPresupuesto) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoPartida) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoSubpartida) 
				+ "," 
				+ objSQL.TratarCadena(sCodigoInmovilizado) 
				+ "," 
				+ objSQL.TratarFecha(objDateTimePedido) 
				+ "," 
				+ objSQL.TratarNumeroNonQuery(iCodContrato) 
				+ ")";
			objBBDD.ExecuteNonQuery(sql);

			// Runs right after the insert on the same objBBDD, so the recount includes this line.
			// If no header row exists for the company and order, the update touches nothing.
			PediCab.ActualizarPEContL(sCodigoEmpresa, iNumeroPedido, objBBDD);
		}

		//-----------------------------------------------------------------------------------
		// UltimoCodigoLinea
		// Devuelve el último código de línea de PediLin
		//-----------------------------------------------------------------------------------
		public static long UltimoCodigoLinea(string sCodigoEmpresa, long iNumeroPedido, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			string sql = "SELECT MAX(PELCont) FROM PediLin WHERE" 
				+ objSQL.TratarCadena("PEEmp", sCodigoEmpresa) 
				+ "AND" + objSQL.TratarNumero("PECont", iNumeroPedido);
			return objBBDD.ExecuteInt64(sql);
		}

		//-----------------------------------------------------------------------------------
		// UnidadesArticulo
		// Devuelve la suma de unidades pedidas de un articulo
		//-----------------------------------------------------------------------------------
		public static decimal UnidadesArticulo(string sCodigoEmpresa
			, long iNumeroPedido, string sCodigoArticulo, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			// Adds PELUni over every line of that article in the order; lines of 2.5 and 4 give
			// 6.5. With no such lines, SUM is NULL and ExecuteDecimal decides the result.
			string sql = "SELECT SUM(PELUni) FROM PediLin WHERE"
				+ objSQL.TratarCadena("PEEmp", sCodigoEmpresa) 
				+ "AND" + objSQL.TratarNumero("PECont", iNumeroPedido) 
				+ "AND" + objSQL.TratarCadena("PELCodArt", sCodigoArticulo);
			return objBBDD.ExecuteDecimal(sql);
		}

		public static System.Collections.ArrayList PedidosContratoProveedor(string sCodigoEmpresa
			, long iCodigoContrato, long iCodigoProveedor, BBDD objBBDD)
		{
			ArrayList arListado = new ArrayList();
			DataTable dtDatos = new DataTable();

			SQL objSQL = objBBDD.SQL;
			// DISTINCT makes an order with several lines for the same contract and supplier appear
			// once; with no ORDER BY, the list order is whatever the database returns.
			string sql = "SELECT DISTINCT PECont FROM PediLin WHERE"
				+ objSQL.TratarCadena("PEEmp", sCodigoEmpresa) 
				+ "AND" + objSQL.TratarNumero("ContrCod", iCodigoContrato)
				+ "AND" + objSQL.TratarNumero("PELPrRCod", iCodigoProveedor);

			objBBDD.CargarDataTable(dtDatos, sql);

			foreach(DataRow drFila in dtDatos.Rows) 
			{
				// Each order number is stored as a boxed long in the untyped ArrayList, so callers
				// cast it back to long.
				arListado.Add(Convert.ToInt64(drFila["PECont"]));
			}

			return arListado;

		}

		public static int ActualizarContrCod(BBDD objBBDD)
		{
			string sql;

			// The column is added without a foreign key, unlike PediCab.ActualizarContrCod; for
			// other database kinds no branch runs.
			if (objBBDD.IsAccess())
			{
				sql = "ALTER TABLE PediLin ADD ContrCod INTEGER";
				objBBDD.ExecuteNonQuery(sql);
			}
			else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
			{
				sql = "ALTER TABLE PediLin ADD ContrCod NUMBER(15)";
				objBBDD.ExecuteNonQuery(sql);
			}
			else if (objBBDD.IsSqlServer())
			{
				sql = "ALTER TABLE PediLin ADD ContrCod INT";
				objBBDD.ExecuteNonQuery(sql);
			}

			// This runs for every database kind, even when no ALTER branch ran, and sets every
			// existing line to contract zero. Its result is what the method returns.
			sql = "UPDATE PediLin SET ContrCod='0'";
			return objBBDD.ExecuteNonQuery(sql);
		}
	}
}
