// Stand-in for OracleCommand and OracleTransaction (System.Data.OracleClient, or
// Oracle.DataAccess.Client when built with ODP): they run on the MySqlCommand and MySqlTransaction
// of the OracleConnection stand-in. The SQL goes through TraduccionOracle, Oracle bind names (:name)
// become MySQL ones (@name), values come back through OracleDataReader as Oracle types them, and MySQL
// errors come out as OracleException.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

#if ODP
namespace Oracle.DataAccess.Client
#else
namespace System.Data.OracleClient
#endif
{
	public sealed class OracleCommand : DbCommand
	{
		// Literals, quoted names and comments are kept; a ':' opening a bind name is found outside them.
		private static readonly Regex objMarcas = new Regex(@"'(?:[^']|'')*'|""[^""]*""|--[^\n]*|/\*.*?\*/|(?<![\w:]):(?=[A-Za-z_])", RegexOptions.Singleline);

		internal readonly MySqlCommand Interno = new MySqlCommand();
		private OracleConnection objConexion;
		private OracleTransaction objTransaccion;

		public OracleCommand() { }

		public OracleCommand(string cmdText) { CommandText = cmdText; }

		public OracleCommand(string cmdText, OracleConnection connection) : this(cmdText)
		{
			objConexion = connection;
		}

		public OracleCommand(string cmdText, OracleConnection connection, OracleTransaction tx) : this(cmdText, connection)
		{
			objTransaccion = tx;
		}

		public override string CommandText { get; set; }
		public override int CommandTimeout { get { return Interno.CommandTimeout; } set { Interno.CommandTimeout = value; } }
		public override CommandType CommandType { get { return Interno.CommandType; } set { Interno.CommandType = value; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get { return Interno.UpdatedRowSource; } set { Interno.UpdatedRowSource = value; } }

		public new OracleConnection Connection { get { return objConexion; } set { objConexion = value; } }
		protected override DbConnection DbConnection { get { return objConexion; } set { objConexion = (OracleConnection)value; } }

		public new OracleTransaction Transaction { get { return objTransaccion; } set { objTransaccion = value; } }
		protected override DbTransaction DbTransaction { get { return objTransaccion; } set { objTransaccion = (OracleTransaction)value; } }

		protected override DbParameterCollection DbParameterCollection { get { return Interno.Parameters; } }

		protected override DbParameter CreateDbParameter() { return Interno.CreateParameter(); }

		public override void Cancel() { Interno.Cancel(); }

		public override void Prepare() { }

		public override int ExecuteNonQuery()
		{
			try { return TraduccionOracle.Ejecutar(Preparado(), CommandText); }
			catch (MySqlException e) { throw new OracleException(e); }
		}

		public override object ExecuteScalar()
		{
			try { return OracleDataReader.ComoOracle(Preparado().ExecuteScalar()); }
			catch (MySqlException e) { throw new OracleException(e); }
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			try { return new OracleDataReader(Preparado().ExecuteReader(behavior)); }
			catch (MySqlException e) { throw new OracleException(e); }
		}

		private MySqlCommand Preparado()
		{
			Interno.Connection = objConexion == null ? null : objConexion.Interna;
			Interno.Transaction = objTransaccion == null ? null : objTransaccion.Interna;
			Interno.CommandText = TraduccionOracle.Traducir(CommandText, Interno);
			if (Interno.Parameters.Count > 0)
			{
				Interno.CommandText = objMarcas.Replace(Interno.CommandText, m => m.Value == ":" ? "@" : m.Value);
				foreach (MySqlParameter objParametro in Interno.Parameters)
				{
					if (objParametro.ParameterName.StartsWith(":"))
						objParametro.ParameterName = "@" + objParametro.ParameterName.Substring(1);
				}
			}
			return Interno;
		}
	}

	public sealed class OracleTransaction : DbTransaction
	{
		internal readonly MySqlTransaction Interna;
		private readonly OracleConnection objConexion;

		internal OracleTransaction(OracleConnection objConexion, MySqlTransaction objInterna)
		{
			this.objConexion = objConexion;
			Interna = objInterna;
		}

		public new OracleConnection Connection { get { return objConexion; } }
		protected override DbConnection DbConnection { get { return objConexion; } }
		public override IsolationLevel IsolationLevel { get { return Interna.IsolationLevel; } }

		public override void Commit()
		{
			try { Interna.Commit(); }
			catch (MySqlException e) { throw new OracleException(e); }
		}

		public override void Rollback()
		{
			try { Interna.Rollback(); }
			catch (MySqlException e) { throw new OracleException(e); }
		}
	}
}
