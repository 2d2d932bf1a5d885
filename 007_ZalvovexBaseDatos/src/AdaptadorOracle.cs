/*
 * Wraps one OracleDataAdapter over the shared Oracle connection from BDOracle, mirroring the
 * Access adapter: it fills from the query, generates write commands on request, then pushes table
 * changes back.
 */
using System.Data;
using System.Windows.Forms;
using Oracle.DataAccess.Client;
namespace Zalvovex.BaseDatos
{
	public class AdaptadorOracle
	{
        private OracleDataAdapter objOracleDataAdapter;
        private OracleCommandBuilder objOracleCommandBuilder;

		public AdaptadorOracle(string sConsulta)
		{
            // The connection object is captured at construction. If it is closed, Fill opens it
            // for the call and closes it again; an open one is left open.
            objOracleDataAdapter = new OracleDataAdapter(sConsulta, BDOracle.GetOracleConexion());

		}

		#region FILL
		public int CargarDataSet(DataSet objDataSet)
		{
            return objOracleDataAdapter.Fill(objDataSet);
		}

		public int CargarDataSet(DataSet objDataSet, string sNombre)
		{
            return objOracleDataAdapter.Fill(objDataSet, sNombre);
		}

		public int CargarDataTable(DataTable objDataTable)
		{
            return objOracleDataAdapter.Fill(objDataTable);
		}

		public int CargarDataTable(DataTable objDataTable, string sNombre)
		{
			// Renaming first means the filled table is identified by sNombre rather than its
			// previous name.
			objDataTable.TableName=sNombre;
            return objOracleDataAdapter.Fill(objDataTable);
		}
		#endregion FILL

		public void CommandBuilder()
		{
			// Call this before Update; the generated statements follow the SELECT passed to the
			// constructor.
			objOracleCommandBuilder = new OracleCommandBuilder(objOracleDataAdapter);
		}

		public int Update(DataTable objDataTable)
		{
			return objOracleDataAdapter.Update(objDataTable);
		}

		public int Update(DataSet objDataSet)
		{
			return objOracleDataAdapter.Update(objDataSet);
		}
	}
}
