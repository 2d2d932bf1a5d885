/*
 * Tests the BBDD database layer and its SQL dialect helper against the shipped ORATHOR connection
 * file. Abrir reads that file and returns an open BBDD, and AbrirConTabla also drops and
 * re-creates one scratch table, so each test starts empty whatever earlier runs left. The static
 * settings of Conexion are shared between tests, so the test that loads another file reloads the
 * shipped one in a finally block. The tests cover quoting, typed reads, row and file inserts,
 * transactions, sequences, per-engine syntax and error code 5.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using GarlaVan;
using Xunit;
using Zalvovex.BasesDatos;
using static Zalvovex.TiposDatos.GEnumerados;

namespace ZalvovexBasesDatos.Tests
{
	public class BasesDatosTests
	{
		// BBDD looks in Application.StartupPath\Conexiones\<dir> (the runner's folder here): the
		// directory is given relative to it, up to the root and down to the folder wanted.
		internal static string DirectorioConexion(string sCarpeta)
		{
			// Example: a StartupPath of /home/ci/bin gives /home/ci/bin/Conexiones, which is four
			// levels, so the result starts with four "..\" and then the folder without its leading
			// '/'. Only '/' counts as a separator here.
			string sInicio = System.Windows.Forms.Application.StartupPath + "/Conexiones";
			int iNiveles = sInicio.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length;
			return string.Concat(Enumerable.Repeat("..\\", iNiveles)) + sCarpeta.TrimStart('/');
		}

		// The shipped Conexiones/ORATHOR/Conexion.xml, copied beside the tests.
		internal static BBDD Abrir()
		{
			BBDD objBBDD = new BBDD();
			// The absolute folder is passed through DirectorioConexion so that BBDD, which looks
			// under its own Conexiones folder, climbs to the root and lands on it.
			objBBDD.LeerFicheroConexion(DirectorioConexion(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR")));
			return objBBDD;
		}

		static BBDD AbrirConTabla(string sTabla, string sColumnas)
		{
			BBDD objBBDD = Abrir();
			// Dropping first lets the CREATE succeed on reruns. The name and columns go into the
			// SQL unquoted.
			objBBDD.ExecuteNonQuery("DROP TABLE IF EXISTS " + sTabla);
			objBBDD.ExecuteNonQuery("CREATE TABLE " + sTabla + " (" + sColumnas + ")");
			return objBBDD;
		}

		[Fact]
		public void LeerFicheroConexionAbreLaConexionEntregada()
		{
			BBDD objBBDD = Abrir();
			Assert.True(objBBDD.IsOracleMS());
			Assert.Equal(ConnectionState.Open, objBBDD.GetEstadoConexion());
			// Conexion reads the same file and builds the same string.
			Conexion.OnExternalApplicationStart(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR"));
			Assert.Equal(objBBDD.GetCadenaConexion(), Conexion.CadenaConexion);
		}

		// A connection file with a translation schema: its string logs on as that schema's user,
		// on the same host and port, while the program's string stays its own.
		[Fact]
		public void EsquemaTraduccionDaSuPropiaCadena()
		{
			string sCarpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			// The schema elements are spliced in after the <ConexionManual /> tag. If the shipped
			// file lacked that tag, the text would be unchanged and the first assertion would
			// fail.
			File.WriteAllText(Path.Combine(sCarpeta, "Conexion.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR", "Conexion.xml"))
				.Replace("<ConexionManual />", "<ConexionManual /><EsqTraduccionNombre>traduccion</EsqTraduccionNombre><EsqTraduccionPassw>clave</EsqTraduccionPassw><EsqTraduccionInstancia>TRADUCCION</EsqTraduccionInstancia>"));
			try
			{
				Conexion.OnExternalApplicationStart(sCarpeta);
				Assert.Equal("User Id=traduccion;password=clave;Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=localhost)(PORT=3306))(CONNECT_DATA=(SERVICE_NAME=TRADUCCION)))", Conexion.EsqTaduccionCadenaConexion);
				Assert.Equal(Abrir().GetCadenaConexion(), Conexion.CadenaConexion);
			}
			finally
			{
				// Runs even when an assertion fails, so later tests see the shipped settings
				// again.
				Conexion.OnExternalApplicationStart(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR"));
				Directory.Delete(sCarpeta, true);
			}
		}

		[Fact]
		public void TratarCadenaCortadaDejaLasComillasPares()
		{
			BBDD objBBDD = AbrirConTabla("T006CORTE", "NOMBRE VARCHAR2(30)");
			// A cut after a whole doubled quote keeps the pair; a cut inside one drops its half.
			foreach (string sValor in new[] { objBBDD.SQL.TratarCadena("ab'c", 4), objBBDD.SQL.TratarCadena((object)"a'''x", 5), objBBDD.SQL.TratarCadena("abc'", 4) })
				objBBDD.ExecuteNonQuery("INSERT INTO T006CORTE VALUES (" + sValor + ")");
			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, "SELECT NOMBRE FROM T006CORTE ORDER BY NOMBRE");
			// ORDER BY makes the sequence comparison deterministic; the three cut values read back
			// as "a'", "ab'" and "abc".
			Assert.Equal(new[] { "a'", "ab'", "abc" }, dt.Rows.Cast<DataRow>().Select(r => (string)r[0]));
			// The column overload yields a condition that is appended straight after "WHERE" with
			// no space. It applies the same cut, so "ab'c" cut to 4 matches exactly the one stored
			// "ab'" row.
			Assert.Equal(1, objBBDD.ExecuteInt("SELECT COUNT(*) FROM T006CORTE WHERE" + objBBDD.SQL.TratarCadena("NOMBRE", "ab'c", 4)));
			Assert.Equal(1, objBBDD.ExecuteInt("SELECT COUNT(*) FROM T006CORTE WHERE" + objBBDD.SQL.TratarCadena("NOMBRE", (object)"ab'c", 4)));
		}

		[Fact]
		public void ConsultasDevuelvenCadaTipo()
		{
			BBDD objBBDD = AbrirConTabla("T006CONSULTAS", "COD NUMBER(5), NOMBRE VARCHAR2(30), FECHA DATE");
			// Single-digit day, hour, minute and second parts check that the date literal
			// round-trips without zero padding.
			DateTime dtFecha = new DateTime(2024, 3, 5, 9, 5, 7);
			Assert.Equal(1, objBBDD.ExecuteNonQuery("INSERT INTO T006CONSULTAS VALUES (7, " + objBBDD.SQL.TratarCadena("Ana") + ", " + objBBDD.SQL.TratarFecha(dtFecha) + ")"));

			// The lowercase table name and Convert.ToInt64 keep the assertion independent of name
			// case and of the provider's numeric type for COUNT.
			Assert.Equal(1L, Convert.ToInt64(objBBDD.ExecuteScalar("SELECT COUNT(*) FROM t006consultas")));
			Assert.Equal(7, objBBDD.ExecuteInt("SELECT COD FROM T006CONSULTAS WHERE" + objBBDD.SQL.TratarFecha("FECHA", dtFecha)));
			Assert.Equal("Ana", objBBDD.ExecuteString("SELECT NOMBRE FROM T006CONSULTAS"));
			// The searches by text compare through Oracle's TRANSLATE.
			Assert.Equal("Ana", objBBDD.ExecuteString("SELECT NOMBRE FROM T006CONSULTAS WHERE TRANSLATE(UPPER('Ána'), 'ÁÉÍÓÚ', 'AEIOU') = UPPER(NOMBRE)"));
			Assert.Equal(dtFecha, objBBDD.ExecuteDateTime("SELECT FECHA FROM T006CONSULTAS"));
			// No row reads as the empty value of each type.
			Assert.Equal(0, objBBDD.ExecuteInt("SELECT COD FROM T006CONSULTAS WHERE COD = 8"));
			Assert.Equal("", objBBDD.ExecuteString("SELECT NOMBRE FROM T006CONSULTAS WHERE COD = 8"));
			Assert.Equal(DateTime.MinValue, objBBDD.ExecuteDateTime("SELECT FECHA FROM T006CONSULTAS WHERE COD = 8"));
		}

		[Fact]
		public void InsertarDataRowYCargarDataTable()
		{
			BBDD objBBDD = AbrirConTabla("T006FILAS", "COD NUMBER(5), NOMBRE VARCHAR2(30)");
			DataTable objOrigen = new DataTable();
			objOrigen.Columns.Add("COD", typeof(decimal));
			objOrigen.Columns.Add("NOMBRE", typeof(string));
			// Rows.Add returns the new DataRow; its column names match the table's, which the
			// insert relies on.
			objBBDD.InsertarDataRow("T006FILAS", objOrigen.Rows.Add(3m, "Luis"));

			DataTable objLeida = new DataTable();
			Assert.Equal(1, objBBDD.CargarDataTable(objLeida, "SELECT COD, NOMBRE FROM T006FILAS"));
			// NUMBER comes back as decimal, hence 3m rather than 3.
			Assert.Equal(3m, objLeida.Rows[0]["COD"]);
			Assert.Equal("Luis", objLeida.Rows[0]["NOMBRE"]);
			Assert.True(objBBDD.ExisteTabla("t006filas"));
		}

		// Prices with decimals, as numbers and as typed in Spanish, go into the statement whole.
		[Fact]
		public void NumerosConDecimalesEntranEnterosEnLaSentencia()
		{
			BBDD objBBDD = AbrirConTabla("T006NUMEROS", "COD NUMBER(5), PRECIO NUMBER(12,2)");
			objBBDD.ExecuteNonQuery("INSERT INTO T006NUMEROS VALUES (1, " + objBBDD.SQL.TratarNumero(3.5) + ")");
			// Spanish format: '.' groups thousands and ',' marks decimals, so this is 1234.25,
			// which the lookup on "1234,25" finds as row 2.
			objBBDD.ExecuteNonQuery("INSERT INTO T006NUMEROS VALUES (2, " + objBBDD.SQL.TratarNumero("1.234,25") + ")");
			// A dot string is read as 7.5, as the lookup with the double 7.5 on COD 3 confirms.
			objBBDD.ExecuteNonQuery("INSERT INTO T006NUMEROS VALUES (3, " + objBBDD.SQL.TratarNumero("7.5") + ")");

			Assert.Equal(1, objBBDD.ExecuteInt("SELECT COD FROM T006NUMEROS WHERE" + objBBDD.SQL.TratarNumero("PRECIO", 3.5m)));
			Assert.Equal(2, objBBDD.ExecuteInt("SELECT COD FROM T006NUMEROS WHERE" + objBBDD.SQL.TratarNumero("PRECIO", "1234,25")));
			Assert.Equal(3, objBBDD.ExecuteInt("SELECT COD FROM T006NUMEROS WHERE" + objBBDD.SQL.TratarNumero("PRECIO", 7.5)));
		}

		[Fact]
		public void InsertarFicheroGuardaLosBytesEnSuFila()
		{
			BBDD objBBDD = AbrirConTabla("T006FICHEROS", "COD NUMBER(5) PRIMARY KEY, ARCHIVO BLOB");
			// The row must exist first; InsertarFichero writes into the row picked by the key
			// column and value lists, paired by position.
			objBBDD.ExecuteNonQuery("INSERT INTO T006FICHEROS (COD) VALUES (1)");
			byte[] abFichero = { 1, 2, 3, 250 };

			objBBDD.InsertarFichero("T006FICHEROS", "ARCHIVO", abFichero, new ArrayList { "COD" }, new ArrayList { 1 });

			Assert.Equal(abFichero, (byte[])objBBDD.ExecuteScalar("SELECT ARCHIVO FROM T006FICHEROS WHERE COD = 1"));
		}

		[Fact]
		public void TransaccionesConfirmanODeshacen()
		{
			BBDD objBBDD = AbrirConTabla("T006TRANSACCIONES", "COD NUMBER(5)");
			objBBDD.beginTransaction();
			objBBDD.ExecuteNonQuery("INSERT INTO T006TRANSACCIONES VALUES (1)");
			objBBDD.rollbackTransaction();
			Assert.Equal(0, objBBDD.ExecuteInt("SELECT COUNT(*) FROM T006TRANSACCIONES"));

			objBBDD.beginTransaction(true);
			objBBDD.ExecuteNonQuery("INSERT INTO T006TRANSACCIONES VALUES (2)");
			objBBDD.commitTransaction();
			// A sum of 2 shows that the rolled-back 1 is gone and only the committed 2 remains.
			Assert.Equal(2, objBBDD.ExecuteInt("SELECT SUM(COD) FROM T006TRANSACCIONES"));
		}

		[Fact]
		public void TransaccionNoAbiertaOYaAbiertaFalla()
		{
			BBDD objBBDD = Abrir();
			// Assert.Throws matches the exact type, so these must be plain Exception with these
			// messages.
			Assert.Equal("Transaction not started !!!!", Assert.Throws<Exception>(() => objBBDD.commitTransaction()).Message);
			Assert.Equal("Transaction not started !!!!", Assert.Throws<Exception>(() => objBBDD.rollbackTransaction()).Message);
			objBBDD.beginTransaction();
			Assert.Equal("Transaction already started !!!!", Assert.Throws<Exception>(() => objBBDD.beginTransaction()).Message);
			// Closes the transaction opened above so the connection is not left inside one.
			objBBDD.rollbackTransaction();
		}

		[Fact]
		public void AutonumericosSiguenLaSecuencia()
		{
			BBDD objBBDD = Abrir();
			objBBDD.ExecuteNonQuery("DROP SEQUENCE IF EXISTS S006AUTONUMERICO");
			objBBDD.ExecuteNonQuery("CREATE SEQUENCE S006AUTONUMERICO START WITH 10");
			// START WITH 10 makes the first next value 10 and the second 11.
			Assert.Equal(10, objBBDD.AutonumericoValorSiguiente("S006AUTONUMERICO"));
			Assert.Equal(11, objBBDD.AutonumericoValorSiguiente("S006AUTONUMERICO"));
			// Reading the current value returns the last one handed out and does not advance the
			// sequence.
			Assert.Equal(11, objBBDD.AutonumericoValorActual("S006AUTONUMERICO"));
		}

		[Fact]
		public void SqlDaACadaMotorSuDialecto()
		{
			// SQL is built from the engine type alone, with no connection, so dialect output can
			// be checked offline.
			SQL objOracle = new SQL(TipoBD.OracleMS);
			SQL objSqlServer = new SQL(TipoBD.SQLServer);
			DateTime dtFecha = new DateTime(2024, 3, 5, 9, 5, 7);

			Assert.Equal(" || ", objOracle.SimboloConcat());
			Assert.Equal(" + ", objSqlServer.SimboloConcat());
			Assert.Equal(" NVL(A, 0) ", objOracle.ConvertirNuloA("A", 0));
			Assert.Equal(" IIF(ISNULL(A), 0,A)", objSqlServer.ConvertirNuloA("A", 0));
			Assert.Equal(" TO_DATE('5/3/2024 9:5:7','DD/MM/YYYY HH24:MI:SS') ", objOracle.TratarFecha(dtFecha));
			Assert.Equal(" '20240305 09:05:07' ", new SQL(TipoBD.Odbc).TratarFecha(dtFecha));
			// SQL Server's empty date is 1 January of year 100, while Oracle's is
			// DateTime.MinValue.
			Assert.Equal(new DateTime(100, 1, 1), objSqlServer.NuloFecha());
			Assert.Equal(DateTime.MinValue, objOracle.NuloFecha());
		}

		// The MySQL engine of the connection settings is written as text and read back.
		[Fact]
		public void ElMotorMySQLSePasaATextoYVuelve()
		{
			// Converts the engine to its text and back, which must give the same value.
			Assert.Equal(TipoBD.MySQL, ToTipoBD(Zalvovex.TiposDatos.GEnumerados.ToString(TipoBD.MySQL)));
		}

		[Fact]
		public void MotorDesconocidoDaElCodigo5()
		{
			// Both a direct construction with MySQL and a connection file naming DB2 must fail
			// with BrariTorException code 5.
			Assert.Equal(5, Assert.Throws<BrariTorException>(() => new BBDD("Server=localhost", TipoBD.MySQL)).GetCodigo());

			string sCarpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			File.WriteAllText(Path.Combine(sCarpeta, "Conexion.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR", "Conexion.xml")).Replace(">OracleMS<", ">DB2<"));
			Assert.Equal(5, Assert.Throws<BrariTorException>(() => new BBDD().LeerFicheroConexion(DirectorioConexion(sCarpeta))).GetCodigo());
		}
	}
}
