// Stand-in for OracleDataReader (System.Data.OracleClient, or Oracle.DataAccess.Client when built with
// ODP): the MySqlDataReader of the OracleCommand stand-in, handing values back typed as Oracle's client
// does. Every number is an Oracle NUMBER, so it comes back as decimal (MariaDB gives a long for
// `0 AS Dias`, a double for a NUMBER column without precision), and a bare `null` column is text (MariaDB
// types it binary).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;

#if ODP
namespace Oracle.DataAccess.Client
#else
namespace System.Data.OracleClient
#endif
{
	public sealed class OracleDataReader : DbDataReader
	{
		private readonly MySqlDataReader objInterno;
		// MariaDB's description of the columns, read when one is binary: a bare null column is binary of no size.
		private DataTable dtColumnas;

		internal OracleDataReader(MySqlDataReader objInterno) { this.objInterno = objInterno; }

		/// <summary>A number of any type as Oracle's NUMBER comes back: decimal; anything else as it is.</summary>
		internal static object ComoOracle(object objValor)
		{
			return objValor != null && EsNumero(objValor.GetType()) ? Convert.ToDecimal(objValor) : objValor;
		}

		private static bool EsNumero(Type objTipo)
		{
			TypeCode iCodigo = Type.GetTypeCode(objTipo);
			return iCodigo >= TypeCode.SByte && iCodigo <= TypeCode.Double;
		}

		public override Type GetFieldType(int ordinal)
		{
			Type objTipo = objInterno.GetFieldType(ordinal);
			if (EsNumero(objTipo)) return typeof(decimal);
			if (objTipo == typeof(byte[]) && dtColumnas == null) dtColumnas = objInterno.GetSchemaTable();
			return objTipo == typeof(byte[]) && Convert.ToInt64(dtColumnas.Rows[ordinal][SchemaTableColumn.ColumnSize]) == 0 ? typeof(string) : objTipo;
		}

		public override object GetValue(int ordinal) { return ComoOracle(objInterno.GetValue(ordinal)); }

		public override int GetValues(object[] values)
		{
			int iCampos = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < iCampos; i++) values[i] = GetValue(i);
			return iCampos;
		}

		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		public override DataTable GetSchemaTable()
		{
			DataTable dtEsquema = objInterno.GetSchemaTable();
			for (int i = 0; dtEsquema != null && i < dtEsquema.Rows.Count; i++)
				dtEsquema.Rows[i][SchemaTableColumn.DataType] = GetFieldType(i);
			return dtEsquema;
		}

		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(objInterno.GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(objInterno.GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(objInterno.GetValue(ordinal)); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(objInterno.GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(objInterno.GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(objInterno.GetValue(ordinal)); }
		public override bool GetBoolean(int ordinal) { return objInterno.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return objInterno.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return objInterno.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return objInterno.GetChar(ordinal); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return objInterno.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override string GetDataTypeName(int ordinal) { return objInterno.GetDataTypeName(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return objInterno.GetDateTime(ordinal); }
		public override Guid GetGuid(int ordinal) { return objInterno.GetGuid(ordinal); }
		public override string GetName(int ordinal) { return objInterno.GetName(ordinal); }
		public override int GetOrdinal(string name) { return objInterno.GetOrdinal(name); }
		public override string GetString(int ordinal) { return objInterno.GetString(ordinal); }
		public override bool IsDBNull(int ordinal) { return objInterno.IsDBNull(ordinal); }
		public override int Depth { get { return objInterno.Depth; } }
		public override int FieldCount { get { return objInterno.FieldCount; } }
		public override bool HasRows { get { return objInterno.HasRows; } }
		public override bool IsClosed { get { return objInterno.IsClosed; } }
		public override int RecordsAffected { get { return objInterno.RecordsAffected; } }
		public override bool NextResult() { return objInterno.NextResult(); }
		public override bool Read() { return objInterno.Read(); }
		public override void Close() { objInterno.Close(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this, false); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) objInterno.Dispose();
			base.Dispose(disposing);
		}
	}
}
