using System;
using System.Data;

using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Net14TipoContacto.
	/// </summary>
	public class Net14TipoContacto
	{
		/// <summary>
		/// Crea la tabla Net14TipoContacto
		/// </summary>
		/// <history>
		/// 15/10/2004:
		/// Mensaje por el log si salta alguna excepción no controlada.
		/// </history>
		public static void Construir(BBDD objTransaccion)
		{
			// Unused; the statement is built and sent directly.
			SQL sql = objTransaccion.SQL;

			try
			{
				// Oracle-only syntax (VARCHAR2 with BYTE, ENABLE); other engines are expected to
				// reject it.
				string[] sqlsentences = {"CREATE TABLE NET14TIPOCONTACTO ( " +
											  	"CODTIPOCONTACTO VARCHAR2(4 BYTE), " +
											  	"DESCRIPCION VARCHAR2(50 BYTE), " +
											  	"PRIMARY KEY (CODTIPOCONTACTO) ENABLE )"};
								
				foreach(string s in sqlsentences)
				{				
					objTransaccion.ExecuteNonQuery(s);
				}
			}
			catch(Exception ex)
			{
				Log.LogException(ex, "Error al crear la tabla NET14TIPOCONTACTO");
				throw ex;
			}
		}

		/// <summary>
		/// Devuelve un datatable con todos los registros de la tabla Net14TipoContacto
		/// </summary>
		/// <param name="objBBDD">BBDD</param>
		/// <returns>DataTable</returns>
		public static DataTable dtTipoContactos(BBDD objBBDD)
		{
			// Sorted by description for display; the code is the key column.
			string sql = "SELECT CodTipoContacto,Descripcion FROM Net14TipoContacto ORDER BY Descripcion";

			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sql);

			return dt;
		}

		public static string SelectTiposContacto(BBDD objBBDD)
		{
			// Returns the SQL text only, without running it, so a caller can use it as a query
			// source.
			return "SELECT CodTipoContacto, Descripcion FROM Net14TipoContacto";
		}
	}
}
