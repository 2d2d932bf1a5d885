using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Xunit;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using Zalvovex.BasesDatos;
using static Zalvovex.TiposDatos.GEnumerados;

namespace VelvoRia.Tests
{
	/// <summary>
	/// The business layer as the programs reach it: CoreFactory.createCore() gives a LocalCoreFacade
	/// whose BancoController keeps its banks (table BANCOS, with their branches in AGENCIAS).
	/// </summary>
	[Collection("Tabla BANCOS")]
	public class CoreTests
	{
		private static ICore AbrirConTablasBancos()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			DataBaseAccess objAcceso = new DataBaseAccess();
			objAcceso.executeUpdate("DROP TABLE IF EXISTS BANCOS", false);
			objAcceso.executeUpdate("CREATE TABLE BANCOS (BANCOD CHAR(4) PRIMARY KEY, BANDEN VARCHAR2(40), BANPAIS CHAR(2), BANBIC CHAR(11))", false);
			objAcceso.executeUpdate("DROP TABLE IF EXISTS AGENCIAS", false);
			objAcceso.executeUpdate("CREATE TABLE AGENCIAS (BANCOD CHAR(4), AGECOD CHAR(4), AGEDEN VARCHAR2(30), AGEDIR VARCHAR2(40), AGEPOSTALC NUMBER(5), PRIMARY KEY (BANCOD, AGECOD))", false);
			objAcceso.Dispose();
			return CoreFactory.createCore();
		}

		private static Banco Banco(ICore core, string sCodigo, string sNombre)
		{
			Banco objBanco = core.createBanco();
			objBanco.Codigo = sCodigo;
			objBanco.Denominacion = sNombre;
			objBanco.CodPais = "ES";
			objBanco.Bic = "CAIXESBBXXX";
			return objBanco;
		}

		[Fact]
		public void UnBancoSeEscribeLeeActualizaYBorraPorLaFachada()
		{
			using (ICore core = AbrirConTablasBancos())
			{
				core.writeBanco(Banco(core, "2100", "La Caixa"));
				Banco objLeido = core.readBanco("2100");
				Assert.Equal("La Caixa", objLeido.Denominacion.Trim());
				Assert.Empty(objLeido.Agencias);

				objLeido.Denominacion = "CaixaBank";
				core.updateBanco(objLeido);
				Assert.Equal("CaixaBank", core.readBanco("2100").Denominacion.Trim());

				core.deleteBanco(objLeido);
				Assert.False(core.existsBanco("2100"));
				Assert.Null(core.readBanco("2100"));
			}
		}

		// Work ZPA1 with a pending cost on 10 March 2026 is active over March given in its plain order (start before
		// end): with no end date, and with an end date (20 March) inside the interval, the cost falling before it.
		[Fact]
		public void UnaObraConUnCostoEnElIntervaloEstaActiva()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			using (ICore core = CoreFactory.createCore())
			{
				DataBaseAccess objAcceso = new DataBaseAccess();
				string[] aBorrar = { "DELETE FROM COSPTES WHERE COSOBR = 'ZPA1'", "DELETE FROM OBRAS WHERE OBRCOD = 'ZPA1'" };
				foreach (string sBorrar in aBorrar) objAcceso.executeUpdate(sBorrar, false);
				try
				{
					objAcceso.executeUpdate("INSERT INTO OBRAS (OBRCOD, OBRDES) VALUES ('ZPA1', 'Obra activa')", false);
					objAcceso.executeUpdate("INSERT INTO COSPTES (COSOBR, COSFECH) VALUES ('ZPA1', TO_DATE('2026-03-10', 'YYYY-MM-DD'))", false);
					Assert.True(core.getObraOrathorIsActiva("ZPA1", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
					objAcceso.executeUpdate("UPDATE OBRAS SET OBRFECFO = TO_DATE('2026-03-20', 'YYYY-MM-DD') WHERE OBRCOD = 'ZPA1'", false);
					Assert.True(core.getObraOrathorIsActiva("ZPA1", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));
				}
				finally
				{
					foreach (string sBorrar in aBorrar) objAcceso.executeUpdate(sBorrar, false);
					objAcceso.Dispose();
				}
			}
		}

		// lockBanco keeps its transaction open on success; from another facade (another
		// connection) the row reads as modified outside, and a missing one as no longer existing.
		[Fact]
		public void UnBancoBloqueadoPorOtraFachadaNoSeBloquea()
		{
			using (ICore primera = AbrirConTablasBancos())
			using (ICore segunda = CoreFactory.createCore())
			{
				Banco objBanco = Banco(primera, "0182", "BBVA");
				primera.writeBanco(objBanco);
				try
				{
					Assert.Equal(LockingResult.SUCCESSFUL, primera.lockBanco(objBanco, true));
					Assert.Equal(LockingResult.OBJECT_MODIFIED_OUTSIDE, segunda.lockBanco(objBanco, true));
					Assert.Equal(LockingResult.OBJECT_NO_LONGER_EXISTS, segunda.lockBanco(Banco(segunda, "9999", "Ninguno"), true));
				}
				finally
				{
					primera.rollbackTransaction();
				}
				Assert.Equal(LockingResult.SUCCESSFUL, segunda.lockBanco(objBanco, true));
				segunda.rollbackTransaction();
			}
		}

		// With no company given, the search text of the exercise search is matched against the
		// company code or the exercise's own columns, so an exercise is found by its code.
		[Fact]
		public void UnEjercicioSeBuscaPorSuCodigoSinEmpresa()
		{
			using (ICore core = AbrirConTablasBancos())
			using (DataBaseAccess objAcceso = new DataBaseAccess())
			{
				objAcceso.executeUpdate("DELETE FROM EJERCICI WHERE EMIBCOD = 'ZE1'", false);
				objAcceso.executeUpdate("INSERT INTO EJERCICI (EMIBCOD, EJCOD, EJFINI, EJFFIN) VALUES ('ZE1', '2031', TO_DATE('01/01/2031', 'DD/MM/YYYY'), TO_DATE('31/12/2031', 'DD/MM/YYYY'))", false);
				try
				{
					string[][] ejercicios = core.getEjercicioByDesc("", "", "2031", 0);
					Assert.Single(ejercicios);
					Assert.Equal("ZE1", ejercicios[0][0].Trim());
					Assert.Equal("2031", ejercicios[0][1].Trim());
				}
				finally
				{
					objAcceso.executeUpdate("DELETE FROM EJERCICI WHERE EMIBCOD = 'ZE1'", false);
				}
			}
		}

		// A worker hired by two companies has two TRABAJA1 rows; the count and the paged list by
		// state both show him once.
		[Fact]
		public void UnTrabajadorDeDosEmpresasSeCuentaUnaVez()
		{
			using (ICore core = AbrirConTablasBancos())
			using (DataBaseAccess objAcceso = new DataBaseAccess())
			{
				string[] asLimpiar = { "DELETE FROM TRABAJA1 WHERE TRAORDEN = 99140", "DELETE FROM TRABAJAD WHERE TRAORDEN = 99140" };
				foreach (string sSql in asLimpiar)
					objAcceso.executeUpdate(sSql, false);
				try
				{
					objAcceso.executeUpdate("INSERT INTO TRABAJAD (TRAORDEN, TRAORDENM, TRANOM) VALUES (99140, '99140', 'Zacarias Dosempresas')", false);
					objAcceso.executeUpdate("INSERT INTO TRABAJA1 (TRAORDEN, TRAFEAL, TRAEMP) VALUES (99140, TO_DATE('01/01/2020', 'DD/MM/YYYY'), 'ZTA')", false);
					objAcceso.executeUpdate("INSERT INTO TRABAJA1 (TRAORDEN, TRAFEAL, TRAEMP) VALUES (99140, TO_DATE('01/02/2020', 'DD/MM/YYYY'), 'ZTB')", false);

					Assert.Equal(1, core.CountTrabajadorBCtlByFiltroAndEstado("Dosempresas", "Activos", ""));
					Assert.Single(core.ReadTrabajadorBCtlPaginationByFiltroAndEstado("Dosempresas", 1, 10, "", "Activos"));
				}
				finally
				{
					foreach (string sSql in asLimpiar)
						objAcceso.executeUpdate(sSql, false);
				}
			}
		}

		// Deleting one closing line of a budget leaves its other lines; the overload without a line
		// number deletes them all.
		[Fact]
		public void UnaLineaFinalDelPresupuestoSeBorraSola()
		{
			using (ICore core = AbrirConTablasBancos())
			{
				DataBaseAccess objAcceso = new DataBaseAccess();
				objAcceso.executeUpdate("DELETE FROM FINALPRE WHERE OBRCOD = 'PRU01'", false);
				objAcceso.executeUpdate("INSERT INTO FINALPRE (OBRCOD, TPRECOD, FINLNUM, FINLIT) VALUES ('PRU01', 'PROD', 1, 'Gastos generales')", false);
				objAcceso.executeUpdate("INSERT INTO FINALPRE (OBRCOD, TPRECOD, FINLNUM, FINLIT) VALUES ('PRU01', 'PROD', 2, 'Beneficio industrial')", false);
				objAcceso.Dispose();

				try
				{
					core.deletePresupuestoFinal("PRU01", "PROD", 1);
					Assert.False(core.existsPresupuestoFinal("PRU01", "PROD", 1));
					Assert.True(core.existsPresupuestoFinal("PRU01", "PROD", 2));

					core.deletePresupuestoFinal("PRU01", "PROD");
					Assert.False(core.existsPresupuestoFinal("PRU01", "PROD"));
				}
				finally
				{
					using (DataBaseAccess objLimpieza = new DataBaseAccess())
						objLimpieza.executeUpdate("DELETE FROM FINALPRE WHERE OBRCOD = 'PRU01'", false);
				}
			}
		}

		// Client 99147 has his own account start 40 in company ZC1 and none in ZC2, where his default
		// start 43 applies: his accounts generated in both are 40099147 in ZC1 and 43099147 in ZC2.
		[Fact]
		public void LasCuentasDeUnClienteTomanElInicioDeCadaEmpresa()
		{
			using (ICore core = AbrirConTablasBancos())
			using (DataBaseAccess objAcceso = new DataBaseAccess())
			{
				string[] asLimpiar = { "DELETE FROM RELCTA1 WHERE EMIBCOD IN ('ZC1', 'ZC2')", "DELETE FROM RELCTA WHERE EMIBCOD IN ('ZC1', 'ZC2')",
					"DELETE FROM PLANCTAS WHERE EMIBCOD IN ('ZC1', 'ZC2')", "DELETE FROM NIVELCTA WHERE EMIBCOD IN ('ZC1', 'ZC2')",
					"DELETE FROM EJERCICI WHERE EMIBCOD IN ('ZC1', 'ZC2')", "DELETE FROM TECLICTA WHERE CLTCOD = 99147", "DELETE FROM TECLI WHERE CLTCOD = 99147" };
				foreach (string sSql in asLimpiar)
					objAcceso.executeUpdate(sSql, false);
				try
				{
					objAcceso.executeUpdate("INSERT INTO TECLI (CLTCOD, CLTNOM, CLTIDEF) VALUES (99147, 'Cliente de dos empresas', 43)", false);
					objAcceso.executeUpdate("INSERT INTO TECLICTA (CLTCOD, CLRCIEM, CLRCICO) VALUES (99147, 'ZC1', 40)", false);
					foreach (string sEmpresa in new[] { "ZC1", "ZC2" })
					{
						objAcceso.executeUpdate("INSERT INTO EJERCICI (EMIBCOD, EJCOD, EJACT, EJNNIVEL) VALUES ('" + sEmpresa + "', '2031', 'S', 1)", false);
						objAcceso.executeUpdate("INSERT INTO NIVELCTA (EMIBCOD, EJCOD, EJNNRO, EJNLON) VALUES ('" + sEmpresa + "', '2031', 1, 8)", false);
					}

					core.generarCuentasCliente(99147, new ArrayList { "ZC1", "ZC2" });

					List<string> lstCuentas = new List<string>();
					NotNullDataReader objCuentas = objAcceso.executeQuery("SELECT EMIBCOD, CTACOD FROM PLANCTAS WHERE CTATCLI = 99147 AND EMIBCOD IN ('ZC1', 'ZC2') ORDER BY EMIBCOD", false);
					while (objCuentas.Read())
						lstCuentas.Add(objCuentas.GetString("EMIBCOD").Trim() + " " + objCuentas.GetString("CTACOD").Trim());
					objCuentas.Close();
					Assert.Equal(new[] { "ZC1 40099147", "ZC2 43099147" }, lstCuentas);
				}
				finally
				{
					foreach (string sSql in asLimpiar)
						objAcceso.executeUpdate(sSql, false);
				}
			}
		}

		// Zlotys (ZO1) and australes (ZO2) both convert to ZD1: asked for the first conversion to ZD1,
		// the list gives the one of the currency first by name, the austral.
		[Fact]
		public void LaPrimeraConversionAUnaMonedaEsLaDeLaPrimeraPorNombre()
		{
			using (ICore core = AbrirConTablasBancos())
			using (DataBaseAccess objAcceso = new DataBaseAccess())
			{
				string[] asLimpiar = { "DELETE FROM GMONCONF WHERE MONCODD = 'ZD1'", "DELETE FROM GMONEDAS WHERE MONCOD IN ('ZO1', 'ZO2', 'ZD1')" };
				foreach (string sSql in asLimpiar)
					objAcceso.executeUpdate(sSql, false);
				try
				{
					objAcceso.executeUpdate("INSERT INTO GMONEDAS (MONCOD, MONDES) VALUES ('ZD1', 'Dolar de pruebas')", false);
					objAcceso.executeUpdate("INSERT INTO GMONEDAS (MONCOD, MONDES) VALUES ('ZO1', 'Zloty')", false);
					objAcceso.executeUpdate("INSERT INTO GMONEDAS (MONCOD, MONDES) VALUES ('ZO2', 'Austral')", false);
					objAcceso.executeUpdate("INSERT INTO GMONCONF (MONCODO, MONCODD, MONSIGNO) VALUES ('ZO1', 'ZD1', '*')", false);
					objAcceso.executeUpdate("INSERT INTO GMONCONF (MONCODO, MONCODD, MONSIGNO) VALUES ('ZO2', 'ZD1', '*')", false);

					Assert.Equal("ZO2", Assert.Single(core.readMonedaConfiguracion("ZD1", "", 1)).MonedaOrigen.Trim());
				}
				finally
				{
					foreach (string sSql in asLimpiar)
						objAcceso.executeUpdate(sSql, false);
				}
			}
		}

		// Company ZEA1 keeps a floor plan and its logo (an image): its files without images are the plan,
		// with images both.
		[Fact]
		public void LosArchivosDeUnaEmpresaSeListanSinOConImagenes()
		{
			using (ICore core = AbrirConTablasBancos())
			using (DataBaseAccess objAcceso = new DataBaseAccess())
			{
				string[] asLimpiar = { "DELETE FROM NET04EMPRESASARCHIVOS WHERE EMIBCOD = 'ZEA1'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZEA1'" };
				foreach (string sSql in asLimpiar)
					objAcceso.executeUpdate(sSql, false);
				try
				{
					objAcceso.executeUpdate("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZEA1', 'Empresa con archivos')", false);
					objAcceso.executeUpdate("INSERT INTO NET04EMPRESASARCHIVOS (EMIBCOD, IDARCHIVO, TIPO, NOMBRE, DESCRIPCION, PORDEFECTO) VALUES ('ZEA1', 1, 'Otros', 'plano.pdf', 'Plano de planta', 'N')", false);
					objAcceso.executeUpdate("INSERT INTO NET04EMPRESASARCHIVOS (EMIBCOD, IDARCHIVO, TIPO, NOMBRE, DESCRIPCION, PORDEFECTO) VALUES ('ZEA1', 2, 'Imagen', 'logo.png', 'Logotipo', 'S')", false);

					Assert.Equal("plano.pdf", Assert.Single(core.readArchivosEmpresaByTipo("ZEA1", false)).Nombre.Trim());
					Assert.Equal(2, core.readArchivosEmpresaByTipo("ZEA1", true).Count);
				}
				finally
				{
					foreach (string sSql in asLimpiar)
						objAcceso.executeUpdate(sSql, false);
				}
			}
		}

		// Language ESP read five times from the translations schema, here the program's own database named in
		// lower case so that its connections keep a pool of their own: at most the one pooled connection stays.
		[Fact]
		public void LeerUnIdiomaNoDejaUnaConexionAbiertaPorLectura()
		{
			string sBase = AppDomain.CurrentDomain.BaseDirectory;
			Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			Configuration.OnExternalApplicationStart(Path.Combine(sBase, "Config"));
			Conexion.EsqTraduccionNombre = Conexion.OracleUsuario;
			Conexion.EsqTraduccionPassword = Conexion.OraclePassword;
			Conexion.EsqTraduccionInstancia = Conexion.OracleInstancia.ToLower();
			string sContar = "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER = SUBSTRING_INDEX(USER(), '@', 1)";
			BBDD objBBDD = new BBDD(Conexion.CadenaConexion, TipoBD.OracleMS);
			objBBDD.AbrirConexion();
			try
			{
				using (ICore core = CoreFactory.createCore())
				{
					long lAntes = objBBDD.ExecuteInt64(sContar);
					for (int i = 0; i < 5; i++)
						Assert.NotNull(core.readIdiomaGen("ESP"));
					Assert.InRange(objBBDD.ExecuteInt64(sContar) - lAntes, 0, 1);
				}
			}
			finally
			{
				objBBDD.CerrarConexion();
				Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
			}
		}
	}
}
