using System;
using System.IO;
using Xunit;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.CreacionInsercionTablas;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRiaSQLOrathor.Tests
{
	public class CreacionBBDDTests
	{
		// CREACIONBBDD only brings an existing ORATHOR database up to date: it builds nothing on an empty one.
		[Fact]
		public void CrearTablasNoTocaUnaBaseVacia()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();

			Exception objError = Assert.ThrowsAny<Exception>(() => CreateTables.CrearTablas(objBBDD));
			Assert.Contains("no tiene creada ninguna tabla", objError.Message);
			Assert.ThrowsAny<Exception>(() => CreateTables.CalcularVersionBDD(objBBDD));
		}

		// From the shipped base schema (version 16), CREACIONBBDD takes the database to the current version.
		[Fact]
		public void CrearTablasLlevaElEsquemaBaseALaVersionActual()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			string sSentencia = "";
			foreach (string sLinea in File.ReadAllLines(BaseDePruebas.Carpeta("Esquema", "EsquemaBase.sql")))
			{
				if (sLinea.StartsWith("--"))
					continue;
				sSentencia += sLinea + "\n";
				if (sLinea.EndsWith(";"))
				{
					objBBDD.ExecuteNonQuery(sSentencia.TrimEnd('\n', ';'));
					sSentencia = "";
				}
			}
			// The templates are read beside the program (under xunit, the runner's folder), and
			// Informes\Informes.exe is started from the working directory.
			string sDirectorioActual = Environment.CurrentDirectory;
			string[] asPlantillas = { "PlantillasWord", "PlantillasRTF" };
			try
			{
				foreach (string sPlantillas in asPlantillas)
					foreach (string sFichero in Directory.GetFiles(BaseDePruebas.Carpeta(sPlantillas), "*", SearchOption.AllDirectories))
					{
						string sCopia = System.Windows.Forms.Application.StartupPath + sFichero.Substring(BaseDePruebas.Carpeta().Length);
						Directory.CreateDirectory(Path.GetDirectoryName(sCopia));
						File.Copy(sFichero, sCopia, true);
					}
				Environment.CurrentDirectory = BaseDePruebas.Carpeta();
				// A run stops at 63, where ORATHOR exports the groups to roles (marked by a CrearRoles.dat
				// left in the settings folder); the next run goes on.
				VelvoRia.Config.Configuration.DefaultPath = BaseDePruebas.Carpeta();
				CreateTables.CrearTablas(objBBDD);
				Assert.Equal(63, CreateTables.CalcularVersionBDD(objBBDD));
				CreateTables.CrearTablas(objBBDD);
			}
			finally
			{
				Environment.CurrentDirectory = sDirectorioActual;
				foreach (string sPlantillas in asPlantillas)
					if (Directory.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, sPlantillas)))
						Directory.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, sPlantillas), true);
			}

			Assert.Equal(83, CreateTables.CalcularVersionBDD(objBBDD));
		}

		[Fact]
		public void CrearTablasDejaComoEstaUnaBaseAlDiaYRehaceSusInformes()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// NetConfiguraciones and the report generator tables, built by the steps that add them.
			NetConfiguraciones.Construir(objBBDD);
			NetConfiguraciones.Construir1(objBBDD);
			Net13Conexiones.Construir(objBBDD);
			Net13Plantillas.Construir(objBBDD);
			Net13Culturas.Construir(objBBDD);
			Net13Informes.Construir(objBBDD);
			Net13Conexiones.RellenarPorDefecto(objBBDD);
			Net13Plantillas.RellenarPorDefecto(objBBDD);
			Net13Informes.RellenarPorDefecto(objBBDD);
			Net13ArbolInformes.Construir(objBBDD);
			Net13Informes.Construir1(objBBDD);
			Net13Informes.Construir2(objBBDD);
			// 83 is the version the last step of CrearTablas leaves.
			NetConfiguraciones.SetVersionBDD(83, objBBDD);

			CreateTables.CrearTablas(objBBDD);
			int iInformes = objBBDD.ExecuteInt("SELECT COUNT(*) FROM Net13Informes");
			int iNodos = objBBDD.ExecuteInt("SELECT COUNT(*) FROM Net13ArbolInformes");
			CreateTables.CrearTablas(objBBDD);

			Assert.Equal(83, CreateTables.CalcularVersionBDD(objBBDD));
			Assert.Equal(iInformes, objBBDD.ExecuteInt("SELECT COUNT(*) FROM Net13Informes"));
			Assert.Equal(iNodos, objBBDD.ExecuteInt("SELECT COUNT(*) FROM Net13ArbolInformes"));
			// Each report keeps the code its node carries in the report tree.
			Assert.Equal("ComunesAgenciasBancarias", objBBDD.ExecuteString("SELECT NombreFuncion FROM Net13Informes WHERE CodInforme = 1 AND DominioInforme = 'Orathor'"));
			Assert.Equal(1, objBBDD.ExecuteInt("SELECT COUNT(*) FROM Net13ArbolInformes WHERE CodInforme = 1 AND Descripcion = 'Agencias Bancarias'"));
		}

		// The invoice attachments' table, as step 75 builds it, holds a second file of the same invoice.
		[Fact]
		public void UnaFacturaGuardaUnSegundoArchivoAdjunto()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			BaseDePruebas.CrearTablasEsquema(objBBDD, "IMFRA");
			Net02TiposArchivos.Construir(objBBDD);
			Net06FacturasArchivos.Construir(objBBDD);
			objBBDD.ExecuteNonQuery("INSERT INTO IMFRA (EMIBCOD, SERFIM, NROFIM) VALUES ('01', 'A', 1)");

			objBBDD.ExecuteNonQuery("INSERT INTO NET06FACTURASARCHIVOS (EMIBCOD, SERFIM, NROFIM, IDARCHIVO, NOMBRE) VALUES ('01', 'A', 1, 1, 'primero.pdf')");
			objBBDD.ExecuteNonQuery("INSERT INTO NET06FACTURASARCHIVOS (EMIBCOD, SERFIM, NROFIM, IDARCHIVO, NOMBRE) VALUES ('01', 'A', 1, 2, 'segundo.pdf')");

			Assert.Equal(2, objBBDD.ExecuteInt("SELECT COUNT(*) FROM NET06FACTURASARCHIVOS WHERE EMIBCOD = '01' AND SERFIM = 'A' AND NROFIM = 1"));
		}
	}
}
