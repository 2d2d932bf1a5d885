/*
 * Builds the Net13Culturas table by picking a CREATE TABLE statement for the database type,
 * running it, and logging that statement before rethrowing any failure.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class Net13Culturas
	{
		//CodCultura es el codificador del .Net Framework 
		//CodStringCultura es la cadena señalada
		public static void Construir(BBDD objBBDD)
		{
			string strSQL = "";
			try
			{
				if (objBBDD.IsAccess())
				{
					// Access uses INTEGER and VARCHAR here, while the Oracle branch uses NUMBER(4)
					// and VARCHAR2 for the same columns and key.
					strSQL = "CREATE TABLE Net13Culturas (" +
						"CodCultura	INTEGER, " +
						"CodStringCultura VARCHAR(10) NOT NULL, " +
						"Descripcion VARCHAR(50) NOT NULL, " +
						"Activa	VARCHAR(5) NOT NULL, " +
						"CONSTRAINT PKCulturas PRIMARY KEY (CodCultura) " +
						")";
				}
				else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					strSQL = "CREATE TABLE Net13Culturas (" +
						"CodCultura	NUMBER(4), " +
						"CodStringCultura VARCHAR2(10) NOT NULL, " +
						"Descripcion VARCHAR2(50) NOT NULL, " +
						"Activa	VARCHAR2(5)	NOT NULL, " +
						"CONSTRAINT PKCulturas PRIMARY KEY (CodCultura) " +
						")";
				}
				else if (objBBDD.IsSqlServer())
				{
					// SQL Server gets an empty statement, which is still passed to
					// ExecuteNonQuery.
					strSQL = "";
				}

				objBBDD.ExecuteNonQuery(strSQL);

			}
			catch (System.Exception exc)
			{
				// The logged statement shows which SQL was running when the failure happened.
				string[] param = new string[1];
				param[0] = "Parámetros extra: Query = " + strSQL;
				BrariTor.Log.LogException(exc, param);
				throw exc;
			}
		}
    }
}
