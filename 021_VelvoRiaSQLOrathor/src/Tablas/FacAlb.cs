/*
 * Adds columns to FACALB and updates retention data on its invoice rows. Construir1 adds FSerRet
 * and FNroRet, which Update later writes. Construir2 adds currency and exchange-rate columns. Both
 * run their ALTER statements in order, logging and rethrowing the first failure.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class FacAlb
	{
		public static void Construir1(BBDD objTransaccion)
		{

			SQL objSQL = objTransaccion.SQL;
			try
			{
				string[] asQueries = {"ALTER TABLE FACALB ADD FSerRet CHAR(5)", "ALTER TABLE FACALB ADD FNroRet NUMERIC(15)"};
				foreach (string query in asQueries)
				{
					objTransaccion.ExecuteNonQuery(query);
				}
			}
			catch (Exception objException)
			{
				string []asParametros = {"Error al modificar la Tabla FACALB"};
				Log.LogException(objException,asParametros);      
				throw objException;
			}
		}
		public static void Construir2(BBDD objBBDD)
		{
			
			SQL objSQL = objBBDD.SQL;

			try
			{
				string sQuery1 = "ALTER TABLE FACALB ADD FMONCOD CHAR(5)";
				string sQuery2 = "ALTER TABLE FACALB ADD FTCAMBIO NUMBER(15,6)";
				string sQuery3 = "ALTER TABLE FACALB ADD FFECTCAM DATE";
				string sQuery4 = "ALTER TABLE FACALB ADD FIMPIO NUMBER(17,2)";

				string[] asQueries = { sQuery1, sQuery2, sQuery3, sQuery4 };

				foreach (string query in asQueries)
				{
					objBBDD.ExecuteNonQuery(query);
				}

			}
			catch (Exception objException)
			{
				//Manejo de excepcion
				string[] asParametros = { "Error al modificar la Tabla FACALB" };
				Log.LogException(objException, asParametros);
				throw objException;
			}
		}
		public static long Update(string sSerie, string sNumero,string sEmpresa, string sProveedor, string sNumFactura, DateTime dFecha, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL;

			// Only rows with FCALBFAC = 'F' are changed, further narrowed by company, supplier,
			// invoice number and date. The two-argument TratarCadena and TratarFecha calls build
			// each condition.
			string sSQL = "UPDATE FACALB SET FSERRET = " + objSQL.TratarCadena(sSerie) + ", FNRORET = " + objSQL.TratarCadena(sNumero) + " WHERE " + objSQL.TratarCadena("EMIBCOD",sEmpresa) + " AND " + objSQL.TratarCadena("FCALBFAC", "F") + " AND " + objSQL.TratarCadena("PRRCOD",sProveedor) + " AND " + objSQL.TratarCadena("FNRO",sNumFactura) + " AND " +  objSQL.TratarFecha("FFEC",dFecha);

			// Returns the number of rows updated. A result of 0 means no invoice matched, and more
			// than 1 means several rows shared that key.
			return objTransaccion.ExecuteNonQuery(sSQL);
		}

	}
}
