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
	}
}
