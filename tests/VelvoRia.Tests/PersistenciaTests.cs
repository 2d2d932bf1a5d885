/*
 * Exercises the persistence layer against the database named by the ORATHOR connection file. Each
 * test first loads connection and configuration settings from folders beside the test assembly,
 * then drives BancoDataBase and other *DataBase elements through a DataBaseAccess. Tests that need
 * an empty BANCOS table call AbrirConTablaBancos, which drops and recreates it, so these tests
 * share one table. The class is placed in the "Tabla BANCOS" collection, which xUnit runs one test
 * at a time, together with the other class in that collection.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;
using VelvoRia.Config;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.Contabilidad.InformesContables.CuentasAnuales;
using VelvoRia.Persistence.Terceros;
using Zalvovex.BasesDatos;

namespace VelvoRia.Tests
{
	/// <summary>
	/// VelvoRia's persistence layer on the shipped settings: DataBaseAccess opens the repository
	/// ConnectionManager picks from Configuration.SqlRepositoryType, and a *DataBase element reads,
	/// writes, updates, deletes and locks its row.
	/// </summary>
	[Collection("Tabla BANCOS")]
	public class PersistenciaTests
	{
		/// <summary>
		/// Loads the connection settings, then the configuration, and only then builds the
		/// DataBaseAccess, which picks its repository from Configuration.SqlRepositoryType.
		/// </summary>
		private static DataBaseAccess Abrir()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			return new DataBaseAccess();
		}

		/// <summary>
		/// Recreates BANCOS with BANCOD as its primary key, so each caller starts with an empty
		/// table whatever an earlier test or an aborted run left behind.
		/// </summary>
		private static DataBaseAccess AbrirConTablaBancos()
		{
			DataBaseAccess objAcceso = Abrir();
			objAcceso.executeUpdate("DROP TABLE IF EXISTS BANCOS", false);
			objAcceso.executeUpdate("CREATE TABLE BANCOS (BANCOD CHAR(4) PRIMARY KEY, BANDEN VARCHAR2(40), BANPAIS CHAR(2), BANBIC CHAR(11))", false);
			return objAcceso;
		}

		/// <summary>
		/// Builds an element that holds only its code; callers then read, write, lock or test
		/// existence on it.
		/// </summary>
		private static BancoDataBase Banco(DataBaseAccess objAcceso, string sCodigo)
		{
			BancoDataBase objBanco = new BancoDataBase(objAcceso);
			objBanco.setBancod(sCodigo);
			return objBanco;
		}

		[Fact]
		public void UnBancoSeEscribeLeeActualizaYBorra()
		{
			DataBaseAccess objAcceso = AbrirConTablaBancos();
			// Checks that the shipped settings selected the OracleMS repository, so the steps
			// below run against it.
			Assert.Equal("OracleMS", Configuration.SqlRepositoryType);

			BancoDataBase objNuevo = Banco(objAcceso, "0049");
			// The apostrophe in the name checks that a quote character survives the write and the
			// read back intact.
			objNuevo.setBanden("Banco O'Neill");
			objNuevo.setBanpais("ES");
			objNuevo.setBanbic("BSCHESMMXXX");
			objNuevo.write();

			BancoDataBase objLeido = Banco(objAcceso, "0049");
			Assert.True(objLeido.read());
			Assert.Equal("Banco O'Neill", objLeido.getBanden());

			objLeido.setBanden("Banco Santander");
			objLeido.update();
			BancoDataBaseContainer objLista = new BancoDataBaseContainer(objAcceso);
			// With an empty search text, the list is expected to hold the recreated table's only
			// row, which must carry the updated name.
			objLista.readByDesc("", 0);
			Assert.Single(objLista);
			Assert.Equal("Banco Santander", ((BancoDataBase)objLista[0]).getBanden());

			objLeido.delete();
			// A fresh element is used so that exists() asks the table rather than the deleted
			// object.
			Assert.False(Banco(objAcceso, "0049").exists());
		}

		// Lock() reads the row "for update nowait": a row held by another connection, like a missing
		// one, gives false, and exists() tells the two apart.
		[Fact]
		public void UnaFilaBloqueadaPorOtraConexionNoSeBloquea()
		{
			DataBaseAccess objPrimera = AbrirConTablaBancos();
			BancoDataBase objBanco = Banco(objPrimera, "2100");
			objBanco.write();
			// This second DataBaseAccess is built after the settings are loaded and gives another
			// connection, whose lock attempts compete with the first connection's.
			DataBaseAccess objSegunda = new DataBaseAccess();
			try
			{
				// Each lock is taken inside its own connection's transaction and lasts until the
				// rollbacks in finally.
				objPrimera.beginTransaction();
				Assert.True(Banco(objPrimera, "2100").Lock());

				objSegunda.beginTransaction();
				Assert.False(Banco(objSegunda, "2100").Lock());
				Assert.True(Banco(objSegunda, "2100").exists());
				// A code missing from the table also gives false, which is why each Lock check
				// here is paired with an exists() check.
				Assert.False(Banco(objSegunda, "9999").Lock());
				Assert.False(Banco(objSegunda, "9999").exists());
			}
			finally
			{
				// Rolling back both transactions releases the lock, so later tests find the row
				// free.
				objSegunda.rollbackTransaction();
				objPrimera.rollbackTransaction();
			}
		}

		[Fact]
		public void UnaEscrituraDeshechaNoQuedaYNoSeAbrenDosTransacciones()
		{
			DataBaseAccess objAcceso = AbrirConTablaBancos();
			// While this transaction is open, a second beginTransaction and a connection switch
			// both throw PersistenceException. The rollback then undoes the write made inside the
			// transaction.
			objAcceso.beginTransaction();
			Banco(objAcceso, "0182").write();
			Assert.Throws<VelvoRia.Persistence.PersistenceException>(() => objAcceso.beginTransaction());
			Assert.Throws<VelvoRia.Persistence.PersistenceException>(() => objAcceso.switchConnection(DataBaseAccess.ORATHOR_DATABASE));
			objAcceso.rollbackTransaction();

			Assert.False(Banco(objAcceso, "0182").exists());
		}

		// A client's own currency is read from CLTMONCOD, not from MONCOD.
		[Fact]
		public void LaMonedaDelClienteSeLeeDeSuPropiaColumna()
		{
			DataBaseAccess objAcceso = Abrir();
			// The client code comes from getClienteTerceroSec rather than a fixed value, and the
			// row written here is deleted in finally.
			int iCodigo = new TeCliDataBaseContainer(objAcceso).getClienteTerceroSec();
			TeCliDataBase objNuevo = new TeCliDataBase(objAcceso);
			objNuevo.setcltCod(iCodigo);
			// MONCOD and CLTMONCOD get different values, so the assertion shows which column
			// getcltMonCod is filled from.
			objNuevo.setmonCod("EUR");
			objNuevo.setcltMonCod("USD");
			objNuevo.write();
			try
			{
				TeCliDataBase objLeido = new TeCliDataBase(objAcceso);
				objLeido.setcltCod(iCodigo);
				Assert.True(objLeido.read());
				Assert.Equal("USD", objLeido.getcltMonCod().Trim());
			}
			finally
			{
				objNuevo.delete();
			}
		}

		[Fact]
		public void ElPoolingSeLeeDeLaCadenaDeConexion()
		{
			// Only a Pooling key whose value is true counts. The value is trimmed and its case is
			// ignored, so " True " passes, while "yes" and a missing key both give false.
			Assert.True(ConnectionManager.isPooling("Data Source=x;Pooling=true;Max=5"));
			Assert.True(ConnectionManager.isPooling("Data Source=x;Pooling= True "));
			Assert.False(ConnectionManager.isPooling("Data Source=x;Pooling=yes"));
			Assert.False(ConnectionManager.isPooling("Data Source=x"));
		}

		// A connection file of the plain Oracle type has no provider here: opening fails at once
		// instead of looping forever.
		[Fact]
		public void UnTipoDeBaseDeDatosSinProveedorFallaEnVezDeColgarse()
		{
			Abrir();
			string sTipo = Configuration.SqlRepositoryType;
			// SqlRepositoryType is static and shared by every test, so its old value is kept and
			// restored in finally.
			Configuration.SqlRepositoryType = "Oracle";
			try
			{
				// Opening runs on another task so that a hang cannot block the test run. Wait
				// wraps the constructor's exception in AggregateException. If it times out after
				// 30 seconds it returns false without throwing, and the Throws assertion fails.
				Task<DataBaseAccess> objApertura = Task.Run(() => new DataBaseAccess());
				Assert.Throws<AggregateException>(() => objApertura.Wait(TimeSpan.FromSeconds(30)));
			}
			finally
			{
				Configuration.SqlRepositoryType = sTipo;
			}
		}

		// The links of a report's totals hold only ids; a search text finds them by the start of one.
		[Fact]
		public void LosEnlacesDeTotalesDeUnInformeSeBuscanPorSusCodigos()
		{
			Net04InformesTotalesDataBaseContainer objLista = new Net04InformesTotalesDataBaseContainer(Abrir());
			// The search text "6" matches the link 1,6,11 through its node id. It does not match
			// 1,10,27, because none of that link's ids starts with 6.
			objLista.readByDesc("6", 0);
			// ToArray(Type) gives a typed array, which ConvertAll turns into "report,node,total"
			// strings for the comparison.
			string[] vEnlaces = Array.ConvertAll((Net04InformesTotalesDataBase[])objLista.ToArray(typeof(Net04InformesTotalesDataBase)), e => e.getIdInforme() + "," + e.getIdNodo() + "," + e.getIdNodoTotal());
			Assert.Contains("1,6,11", vEnlaces);
			Assert.DoesNotContain("1,10,27", vEnlaces);
		}
	}
}
