// Stand-in for OracleException (System.Data.OracleClient, or Oracle.DataAccess.Client when built
// with ODP): made from the MySqlException of MariaDB. The errors the program looks for keep Oracle's
// code and "ORA-nnnnn:" message head (ORA-00054 for a NOWAIT lock that is busy).
using System;
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;

#if ODP
namespace Oracle.DataAccess.Client
#else
namespace System.Data.OracleClient
#endif
{
	public sealed class OracleException : DbException
	{
		private static readonly Dictionary<int, int> objCodigosOracle = new Dictionary<int, int>
		{
			{ 1205, 54 },	// lock wait timeout / NOWAIT: resource busy
			{ 1062, 1 },	// duplicate key: unique constraint violated
			{ 1451, 2292 },	// row still referenced: child record found
			{ 1452, 2291 },	// no referenced row: parent key not found
			{ 1146, 942 }	// table or view does not exist
		};

		private readonly int iCodigo;

		internal OracleException(MySqlException e) : base(Texto(e), e)
		{
			iCodigo = objCodigosOracle.ContainsKey(e.Number) ? objCodigosOracle[e.Number] : e.Number;
		}

		public int Code { get { return iCodigo; } }

		public override int ErrorCode { get { return iCodigo; } }

		private static string Texto(MySqlException e)
		{
			return objCodigosOracle.ContainsKey(e.Number) ? "ORA-" + objCodigosOracle[e.Number].ToString("00000") + ": " + e.Message : e.Message;
		}
	}
}
