/*
 * Runs database round trips through the static BBDD helper, a Transaccion and the SQL literal
 * builders. Each test first points BBDD at the connection string from BasesDatosTests.Abrir with a
 * chosen TipoBD, then drops and recreates its own table so it starts empty.
 */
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
			BBDD.SetConexionManual(BasesDatosTests.Abrir().GetCadenaConexion(), eTipoBD);
			// Appending the TipoBD name gives each provider its own table, so the two theory cases
			// never share rows.
			BBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T007" + eTipoBD);
			BBDD.ExecuteNonQuery("CREATE TABLE T007" + eTipoBD + " (COD NUMBER(5), NOMBRE VARCHAR2(30))");

			Transaccion objTransaccion = new Transaccion();
			objTransaccion.Begin();
			objTransaccion.ExecuteNonQuery("INSERT INTO T007" + eTipoBD + " VALUES (1, " + SQL.TratarCadena("Ana") + ")");
			// The uncommitted row is visible through the transaction itself, and after Rollback a
			// separate BBDD query counts zero rows.
			Assert.Equal("Ana", objTransaccion.ExecuteString("SELECT NOMBRE FROM T007" + eTipoBD));
			objTransaccion.Rollback();
			Assert.Equal(0, BBDD.ExecuteInt("SELECT COUNT(*) FROM T007" + eTipoBD));

			objTransaccion = new Transaccion();
			objTransaccion.Begin();
			objTransaccion.ExecuteNonQuery("INSERT INTO T007" + eTipoBD + " VALUES (2, 'Luis')");
			objTransaccion.Commit();
			// After Commit, the transaction reports its connection as closed.
			Assert.Equal(ConnectionState.Closed, objTransaccion.ObtenerEstado());
			DataTable objLeida = new DataTable();
			Assert.Equal(1, BBDD.CargarDataTable(objLeida, "SELECT COD, NOMBRE FROM T007" + eTipoBD));
			Assert.Equal("Luis", objLeida.Rows[0]["NOMBRE"]);
		}

		// Prices with decimals, as numbers and as typed in Spanish, go into the statement whole.
		[Fact]
		public void NumerosConDecimalesEntranEnterosEnLaSentencia()
		{
			BBDD.SetConexionManual(BasesDatosTests.Abrir().GetCadenaConexion(), TipoBD.OracleMS);
			BBDD.ExecuteNonQuery("DROP TABLE IF EXISTS T007NUMEROS");
			BBDD.ExecuteNonQuery("CREATE TABLE T007NUMEROS (COD NUMBER(5), PRECIO NUMBER(12,2))");
			BBDD.ExecuteNonQuery("INSERT INTO T007NUMEROS VALUES (1, " + SQL.TratarNumero(3.5) + ")");
			BBDD.ExecuteNonQuery("INSERT INTO T007NUMEROS VALUES (2, " + SQL.TratarNumero("1.234,25") + ")");
			BBDD.ExecuteNonQuery("INSERT INTO T007NUMEROS VALUES (3, " + SQL.TratarNumero("7.5") + ")");

			// The Spanish "1.234,25" and "1234,25" both stand for 1234.25, while "7.5" read as
			// text keeps its dot as the decimal point. Each lookup therefore finds the one row
			// inserted with that price.
			Assert.Equal(1, BBDD.ExecuteInt("SELECT COD FROM T007NUMEROS WHERE" + SQL.TratarNumero("PRECIO", 3.5m)));
			Assert.Equal(2, BBDD.ExecuteInt("SELECT COD FROM T007NUMEROS WHERE" + SQL.TratarNumero("PRECIO", "1234,25")));
			Assert.Equal(3, BBDD.ExecuteInt("SELECT COD FROM T007NUMEROS WHERE" + SQL.TratarNumero("PRECIO", 7.5)));
		}
	}
}
