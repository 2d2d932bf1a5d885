using GarlaVan;
using Xunit;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRiaSQLOrathor.Tests
{
	public class TablasTests
	{
		[Fact]
		public void NetConfiguracionesInsertaLeeYActualizaSuFila()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();

			NetConfiguraciones.Construir(objBBDD);
			NetConfiguraciones.Construir1(objBBDD);
			Assert.Equal(16, NetConfiguraciones.GetVersionBDD(objBBDD));

			NetConfiguraciones.SetVersionBDD(40, objBBDD);
			NetConfiguraciones.ActualizaColumna("CIF", "B00000001", objBBDD);

			Assert.Equal(40, NetConfiguraciones.GetVersionBDD(objBBDD));
			Assert.Equal("B00000001", NetConfiguraciones.TieneCIF(objBBDD));
			Assert.Throws<ZalvovexExceptionOld>(() => NetConfiguraciones.ActualizaColumna("NOEXISTE", "x", objBBDD));
		}
	}
}
