/*
 * Writes and reads order header rows in PediCab, keyed by company (PEEmp) and order number
 * (PECont). Insert takes a fully built header. ActualizarPEContL keeps the header's PEContL in
 * step with the PediLin rows by counting them, and PediLin.Insert calls it after each line. The
 * remaining methods add or drop the ContrCod column and its foreign key to G7Contra, choosing the
 * column type by database kind.
 */
using System;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	//-----------------------------------------------------------------------------------
	// PediCab
	//-----------------------------------------------------------------------------------
	/// <summary>
	/// Tratamiento de ficheros de base de datos - Tabla PediCab -
	/// </summary>
	public class PediCab
	{
		//-----------------------------------------------------------------------------------
		// Insert Pedidos
		// Inserta un registro de cabecera de pedido
		//-----------------------------------------------------------------------------------
		public static long Insert(string sCodigoEmpresa, long iNumeroPedido
			, string sFormaPago, string sNIF, string sNombre, string sDireccion
			, long iCodigoPostal, string sTelefono, DateTime objDateTimeEntrega
			, long iRecibido, long iContadorUltimaLinea, long iCodigoProveedor
			, DateTime objDateTimePedido, long iUltimaLineaLarga, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;

			// There are fourteen columns and fourteen values, in the same order. Strings go
			// through TratarCadena, longs through TratarNumeroNonQuery and dates through
			// TratarFecha, so a new column must be added at the same position in both lists.
			string sql = "INSERT INTO PediCab (PEEmp, PECont, PEFP, PENif, PENom, PEDir, PECP, PETel, PEFecEnt, PERec, PEContL, PEPrRCod, PEFec, PEUltC) VALUES ("
				+ objSQL.TratarCadena(sCodigoEmpresa) + "," + objSQL.TratarNumeroNonQuery(iNumeroPedido) + ","
				+ objSQL.TratarCadena(sFormaPago) + "," + objSQL.TratarCadena(sNIF) + "," + objSQL.TratarCadena(sNombre) + "," 
				+ objSQL.TratarCadena(sDireccion) + "," + objSQL.TratarNumeroNonQuery(iCodigoPostal) + ","
				+ objSQL.TratarCadena(sTelefono) + "," + objSQL.TratarFecha(objDateTimeEntrega) + ","
				+ objSQL.TratarNumeroNonQuery(iRecibido) + "," + objSQL.TratarNumeroNonQuery(iContadorUltimaLinea) + "," + objSQL.TratarNumeroNonQuery(iCodigoProveedor) + ","
				+ objSQL.TratarFecha(objDateTimePedido) + "," + objSQL.TratarNumeroNonQuery(iUltimaLineaLarga) + ")";

			// Returns whatever ExecuteNonQuery reports for the insert on the caller's connection.
			return objTransaccion.ExecuteNonQuery(sql);
		}

		//-----------------------------------------------------------------------------------
		// UltimoCodigoPedido
		// Devuelve el último código de PediCab
		//-----------------------------------------------------------------------------------
		public static long UltimoCodigoPedido(string sCodigoEmpresa, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			// Gives the highest order number for the company. With no orders, MAX yields SQL NULL,
			// and the result then depends on how ExecuteInt64 handles it.
			string sql = "SELECT MAX(PECont) FROM PediCab WHERE"+objSQL.TratarCadena("PEEmp", sCodigoEmpresa);
			return objBBDD.ExecuteInt64(sql);
		}

		//-----------------------------------------------------------------------------------
		// FormaPago
		// Devuelve la forma de pago del pedido 
		//-----------------------------------------------------------------------------------
		public static string FormaPago(string sCodigoEmpresa, long iNumeroPedido, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			// The company and order-number pair selects one header; FechaEntrega reads another
			// column with the same filter.
			string sql = "SELECT PEFP FROM PediCab WHERE" 
				+ objSQL.TratarCadena("PEEmp", sCodigoEmpresa)
				+ "AND" 
				+ objSQL.TratarNumero("PECont", iNumeroPedido);
			return objBBDD.ExecuteString(sql);
		}

		//-----------------------------------------------------------------------------------
		// FechaEntrega
		// Devuelve la fecha de entrega del pedido 
		//-----------------------------------------------------------------------------------
		public static DateTime FechaEntrega(string sCodigoEmpresa, 
			long iNumeroPedido, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			string sql = "SELECT PEFecEnt FROM PediCab WHERE" 
				+ objSQL.TratarCadena("PEEmp", sCodigoEmpresa)
				+ "AND" 
				+ objSQL.TratarNumero("PECont", iNumeroPedido);
			return objBBDD.ExecuteDateTime(sql);
		}

		public static int ActualizarPEContL(string sCodEmpresa, long iContador, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;

			string sql = "SELECT COUNT(*) FROM PediLin WHERE "
				+ objSQL.TratarCadena("PEEmp", sCodEmpresa)
				+ " AND "
				+ objSQL.TratarNumero("PECont", iContador);
			int iContadorLineas = objTransaccion.ExecuteInt(sql);

			// Runs on the same connection as the count, so a line just inserted through it is
			// included. If no header matches, the UPDATE changes nothing.
			sql = "UPDATE PediCab SET PEContL=" 
				+ objSQL.TratarNumeroNonQuery(iContadorLineas) + " WHERE "
				+ objSQL.TratarCadena("PEEmp", sCodEmpresa)
				+ " AND "
				+ objSQL.TratarNumero("PECont", iContador);

			return objTransaccion.ExecuteNonQuery(sql);
		}
		
		public static void ActualizarContrCod(BBDD objTransaccion)
		{
			string sql;

			// Only the first matching database kind runs. Each adds ContrCod in its own integer
			// type with foreign key FKPedCont to G7Contra. Any other kind leaves the table
			// unchanged.
			if (objTransaccion.IsAccess())
			{
				sql = "ALTER TABLE PediCab ADD ContrCod INTEGER "
					 +"CONSTRAINT FKPedCont REFERENCES G7Contra(ContrCod)";
				objTransaccion.ExecuteNonQuery(sql);
				return;
			}

			if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
			{
				sql = "ALTER TABLE PediCab ADD ContrCod NUMBER(15) "
					 +"CONSTRAINT FKPedCont REFERENCES G7Contra(ContrCod)";
				objTransaccion.ExecuteNonQuery(sql);
				return;
			}

			if (objTransaccion.IsSqlServer())
			{
				sql = "ALTER TABLE PediCab ADD ContrCod INT "
					 +"CONSTRAINT FKPedCont REFERENCES G7Contra(ContrCod)";
				objTransaccion.ExecuteNonQuery(sql);
				return;
			}
		}
		
		public static void EliminarContrCod(BBDD objTransaccion)
		{
			string sql;
            
			// The constraint goes first because FKPedCont references ContrCod, and the column drop
			// comes after it.
			sql = "ALTER TABLE PediCab DROP CONSTRAINT FKPedCont";
			objTransaccion.ExecuteNonQuery(sql);

			sql = "ALTER TABLE PediCab DROP COLUMN ContrCod";
			objTransaccion.ExecuteNonQuery(sql);
		}
	}
}
