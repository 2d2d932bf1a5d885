using System.Data;
using Xunit;
using Zalvovex.BaseDatos;
using static Zalvovex.TiposDatos.GEnumerados;

namespace ZalvovexBasesDatos.Tests
{
	public class BaseDatosTests
	{
		// OracleMS runs on the System.Data.OracleClient stand-in, Oracle on the ODP.NET one.
		[Theory]
		[InlineData(TipoBD.OracleMS)]
		[InlineData(TipoBD.Oracle)]
		public void TransaccionConfirmaODeshaceParaSusLlamadores(TipoBD eTipoBD)
		{
			// The static BBDD of Zalvovex.BaseDatos reuses the connection string of the other
			// library. The engine name is added to each table name so the two cases never share a
			// table.
			BBDD.SetConexionManual(BasesDatosTests.Abrir().GetCadenaConexion(), eTipoBD);
			BBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T007" + eTipoBD);
			BBDD.ExecuteNonQuery("CREATE TABLE T007" + eTipoBD + " (COD NUMBER(5), NOMBRE VARCHAR2(30))");

			Transaccion objTransaccion = new Transaccion();
			objTransaccion.Begin();
			objTransaccion.ExecuteNonQuery("INSERT INTO T007" + eTipoBD + " VALUES (1, " + SQL.TratarCadena("Ana") + ")");
			// The row is visible inside the transaction before it is undone.
			Assert.Equal("Ana", objTransaccion.ExecuteString("SELECT NOMBRE FROM T007" + eTipoBD));
			objTransaccion.Rollback();
			Assert.Equal(0, BBDD.ExecuteInt("SELECT COUNT(*) FROM T007" + eTipoBD));

			objTransaccion = new Transaccion();
			objTransaccion.Begin();
			objTransaccion.ExecuteNonQuery("INSERT INTO T007" + eTipoBD + " VALUES (2, 'Luis')");
			objTransaccion.Commit();
			// Commit also leaves the transaction's connection closed.
			Assert.Equal(ConnectionState.Closed, objTransaccion.ObtenerEstado());
			DataTable objLeida = new DataTable();
			Assert.Equal(1, BBDD.CargarDataTable(objLeida, "SELECT COD, NOMBRE FROM T007" + eTipoBD));
			Assert.Equal("Luis", objLeida.Rows[0]["NOMBRE"]);
		}
	}
}
