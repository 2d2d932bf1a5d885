// Stand-in for OracleDataAdapter and OracleCommandBuilder (System.Data.OracleClient, or
// Oracle.DataAccess.Client when built with ODP): the framework's DbDataAdapter and DbCommandBuilder
// over the OracleCommand stand-in, with Oracle-style :pN parameter placeholders.
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;

#if ODP
namespace Oracle.DataAccess.Client
#else
namespace System.Data.OracleClient
#endif
{
	public sealed class OracleDataAdapter : DbDataAdapter
	{
		public OracleDataAdapter() { }

		public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }

		public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
		{
			SelectCommand = new OracleCommand(selectCommandText, selectConnection);
		}

		public new OracleCommand SelectCommand { get { return (OracleCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
		public new OracleCommand InsertCommand { get { return (OracleCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
		public new OracleCommand UpdateCommand { get { return (OracleCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
		public new OracleCommand DeleteCommand { get { return (OracleCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

		public event System.EventHandler<RowUpdatingEventArgs> RowUpdating;

		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
			if (RowUpdating != null) RowUpdating(this, value);
		}
	}

	public sealed class OracleCommandBuilder : DbCommandBuilder
	{
		public OracleCommandBuilder() { }

		public OracleCommandBuilder(OracleDataAdapter adapter) { DataAdapter = adapter; }

		public new OracleDataAdapter DataAdapter { get { return (OracleDataAdapter)base.DataAdapter; } set { base.DataAdapter = value; } }

		protected override void ApplyParameterInfo(DbParameter parameter, DataRow datarow, StatementType statementType, bool whereClause)
		{
			((MySqlParameter)parameter).MySqlDbType = (MySqlDbType)datarow[SchemaTableColumn.ProviderType];
		}

		protected override string GetParameterName(int parameterOrdinal) { return ":p" + parameterOrdinal; }

		protected override string GetParameterName(string parameterName) { return ":" + parameterName; }

		protected override string GetParameterPlaceholder(int parameterOrdinal) { return ":p" + parameterOrdinal; }

		protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
		{
			if (adapter == base.DataAdapter)
				((OracleDataAdapter)adapter).RowUpdating -= AlActualizarFila;
			else
				((OracleDataAdapter)adapter).RowUpdating += AlActualizarFila;
		}

		private void AlActualizarFila(object sender, RowUpdatingEventArgs e) { RowUpdatingHandler(e); }
	}
}
