using System;
using System.Data;
using System.Data.Common;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Lector hacia delante del resultado de una consulta sobre la conexion de un BBDD (se abre si esta cerrada;
	/// dentro de la transaccion abierta de esa conexion, si la hay). Cada lector abierto a la vez necesita su BBDD.
	/// Los valores se convierten al tipo pedido, como hace el proveedor de Oracle con sus NUMBER.
	/// </summary>
	public class DataReader
	{
		private readonly IDataReader objDataReader;

		public DataReader(string sConsulta, BBDD objBBDD)
		{
			IDbConnection objConexion = objBBDD.GetConexion();
			if (objConexion.State != ConnectionState.Open)
				objBBDD.AbrirConexion();
			IDbCommand objCommand = objConexion.CreateCommand();
			objCommand.CommandText = sConsulta;
			objCommand.Transaction = objBBDD.getTransaction();
			objDataReader = objCommand.ExecuteReader();
		}

		public bool HasRows()
		{
			return !(objDataReader is DbDataReader) || ((DbDataReader)objDataReader).HasRows;
		}

		public bool Read() { return objDataReader.Read(); }

		public bool IsDBNull(int i) { return objDataReader.IsDBNull(i); }

		public string GetString(int i) { return Convert.ToString(objDataReader.GetValue(i)); }

		public long GetInt64(int i) { return Convert.ToInt64(objDataReader.GetValue(i)); }

		public decimal GetDecimal(int i) { return Convert.ToDecimal(objDataReader.GetValue(i)); }

		public DateTime GetDateTime(int i) { return Convert.ToDateTime(objDataReader.GetValue(i)); }

		public void Close() { objDataReader.Close(); }
	}
}
