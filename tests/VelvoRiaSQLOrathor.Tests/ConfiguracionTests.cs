using System;
using System.IO;
using Xunit;
using Zalvovex.BasesDatos;
using VelvoRia.Config;

namespace VelvoRiaSQLOrathor.Tests
{
	public class ConfiguracionTests
	{
		// As ORATHOR starts: Config is copied to ConfiguracionesZALVOVEX, then the connection and the settings are read.
		[Fact]
		public void AlArrancarSeLeenLosAjustesEntregados()
		{
			Configuration.CopyDirectory(new DirectoryInfo(BaseDePruebas.Carpeta("Config")), new DirectoryInfo(BaseDePruebas.Carpeta("ConfiguracionesZALVOVEX")));
			Conexion.OnExternalApplicationStart(BaseDePruebas.Carpeta("Conexiones", "ORATHOR"));

			Configuration.OnExternalApplicationStart(BaseDePruebas.Carpeta("ConfiguracionesZALVOVEX"));

			Assert.Equal("OracleMS", Configuration.SqlRepositoryType);
			Assert.Equal(Conexion.CadenaConexion, Configuration.SqlDBConnectionString);
			Assert.True(Configuration.DevelopmentMode);
			Assert.Equal("localhost", Configuration.PublicIPServer);
			Assert.Equal(25, Configuration.ExceptionMailPort);
		}

		[Fact]
		public void SinAjustesNoArranca()
		{
			string sVacia = Path.Combine(Path.GetTempPath(), "SinAjustes021");
			Directory.CreateDirectory(sVacia);

			Exception objError = Assert.ThrowsAny<Exception>(() => Configuration.OnExternalApplicationStart(sVacia));
			Assert.Contains("settings.xml", objError.Message);
		}

		// A comment among the versions of an update file is passed over and the version applied.
		[Fact]
		public void UpdateXmlAplicaLaVersionTrasUnComentario()
		{
			string sCarpeta = Path.Combine(Path.GetTempPath(), "UpdateXml021");
			Directory.CreateDirectory(sCarpeta);
			string sUpdate = Path.Combine(sCarpeta, "update.xml"), sAjustes = Path.Combine(sCarpeta, "settings.xml");
			File.WriteAllText(sUpdate, "<update><!-- 1.1 --><version value=\"1.1\"><Set section=\"Mail\" name=\"port\" value=\"26\"/></version></update>");
			File.WriteAllText(sAjustes, "<settings><Mail port=\"25\"/></settings>");

			UpdateXml.applyChangesByVersion("1.1", sUpdate, sAjustes);

			Assert.Contains("port=\"26\"", File.ReadAllText(sAjustes));
		}

		// A Remove step names its entry by a path below the root, as a Set step does; a nested entry is removed and the file saved.
		[Fact]
		public void UpdateXmlQuitaUnaEntradaAnidada()
		{
			string sCarpeta = Path.Combine(Path.GetTempPath(), "UpdateXml021");
			Directory.CreateDirectory(sCarpeta);
			string sUpdate = Path.Combine(sCarpeta, "update.xml"), sAjustes = Path.Combine(sCarpeta, "settings.xml");
			File.WriteAllText(sUpdate, "<update><version value=\"1.2\"><Remove section=\"Mail/Server\"/></version></update>");
			File.WriteAllText(sAjustes, "<settings><Mail port=\"25\"><Server value=\"smtp\"/></Mail></settings>");

			UpdateXml.applyChangesByVersion("1.2", sUpdate, sAjustes);

			Assert.DoesNotContain("Server", File.ReadAllText(sAjustes));
			Assert.Contains("port=\"25\"", File.ReadAllText(sAjustes));
		}
	}
}
