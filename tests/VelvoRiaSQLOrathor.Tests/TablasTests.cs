using System;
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

		// The instalments listed for a retention are the ones the total counts: a grouped one (series set) is in neither.
		[Fact]
		public void CarCobroVencimientosListaLoQueSumaElTotal()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			objBBDD.ExecuteNonQuery("CREATE TABLE CARCOBRO (EMIBCOD CHAR(10), CCFACSER CHAR(5), CCFACNRO CHAR(15), CCFACFEC DATE, CCREC NUMBER(3), CCIMP NUMBER(17,2), " +
				"CCFPAG DATE, CCRECAGRU NUMBER(10), CCRETEN CHAR(1), CCSERAGRU CHAR(5), CCNREMPIG NUMBER(10), CCFECIMP DATE, CCBLOQUEO CHAR(1), CCANUSN CHAR(1), CCNRODCC NUMBER(10), CCEMPDCC CHAR(10))");
			DateTime dtFecha = new DateTime(2024, 3, 1);
			BaseDePruebas.Insertar(objBBDD, "CARCOBRO", "E1", "A", "7", dtFecha, 1, 100m, DBNull.Value, 0, " ", " ", 0, DBNull.Value, " ", " ", 0, " ");
			BaseDePruebas.Insertar(objBBDD, "CARCOBRO", "E1", "A", "7", dtFecha, 2, 50m, DBNull.Value, 0, " ", "AG", 0, DBNull.Value, " ", " ", 0, " ");

			Assert.Equal(100m, CarCobro.MontoTotalVencimientos("E1", "A", "7", dtFecha, objBBDD));
			System.Data.DataTable dtVencimientos = CarCobro.Vencimientos("E1", "A", "7", dtFecha, objBBDD);
			Assert.Equal(1, dtVencimientos.Rows.Count);
			Assert.Equal(1m, dtVencimientos.Rows[0]["CCREC"]);
		}

		// A worker's hours are those of the day asked for, not of another day of the same year.
		[Fact]
		public void CalTrabDiasJornadaLaborableEsLaDelDiaPedido()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			objBBDD.ExecuteNonQuery("CREATE TABLE CALTRABDIAS (CalTraEmp Char(10), CalTraDelCod Number(3), CalTraOrden Number(5), CalTraAnio Number(4), CalTraMes Number(2), " +
				"CalTraFecha Date, CalTraJornada Number(2), PRIMARY KEY (CalTraEmp, CalTraDelCod, CalTraOrden, CalTraAnio, CalTraMes, CalTraFecha))");
			BaseDePruebas.Insertar(objBBDD, "CALTRABDIAS", "E1", 1, 7, 2024, 1, new DateTime(2024, 1, 2), 8);
			BaseDePruebas.Insertar(objBBDD, "CALTRABDIAS", "E1", 1, 7, 2024, 3, new DateTime(2024, 3, 5), 4);

			Assert.Equal(4, CalTrabDias.JornadaLaborable("E1", 1, 2024, 7, new DateTime(2024, 3, 5), objBBDD));
		}

		// Saving a version that is not active leaves the job's active version as it is.
		[Fact]
		public void ConfCostoEstimadoObraGuardarUnaInactivaNoDesactivaLaActiva()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			objBBDD.ExecuteNonQuery("CREATE TABLE CONFCOSTOESTIMADOOBRA (ACTIVA VARCHAR2(5), COSTOCONTRATADO NUMBER, COSTOESTIMADO NUMBER, COSTOPREVISTO NUMBER, " +
				"COSTOULTIMACOMPRA NUMBER, CREADAPOR VARCHAR2(100), DESCRIPCION VARCHAR2(100), FECHA DATE, IDVERSION NUMBER(9), OBRCOD VARCHAR2(5), PRIMARY KEY (OBRCOD, IDVERSION))");
			BaseDePruebas.Insertar(objBBDD, "CONFCOSTOESTIMADOOBRA", "S", 1, 1, 1, 1, "U", "Activa", new DateTime(2024, 1, 1), 1, "O1");
			BaseDePruebas.Insertar(objBBDD, "CONFCOSTOESTIMADOOBRA", "N", 1, 1, 1, 1, "U", "Otra", new DateTime(2024, 1, 1), 2, "O1");

			ConfCostoEstimadoObra.ModificarCostoEstimadoObra("O1", 2, false, new DateTime(2024, 2, 1), "Otra", 1, 1, 1, 1, objBBDD);

			Assert.Equal("true", ConfCostoEstimadoObra.ObtenerVersion("O1", 1, objBBDD)["ACTIVA"]);
		}

		// The lump-sum units of a chapter's subcontract are stored as given, decimals and tens included.
		[Fact]
		public void CapituloGuardaLasUnidadesSubcontratadasDePartidas()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			objBBDD.ExecuteNonQuery("CREATE TABLE OBRAPRES (OBRCOD VARCHAR2(5), TPRECOD VARCHAR2(10), OBRTPRECOS VARCHAR2(100))");
			objBBDD.ExecuteNonQuery("CREATE TABLE CAPITULO (OBRCOD VARCHAR2(5), TPRECOD VARCHAR2(10), CAPCOD VARCHAR2(10), CAPDES VARCHAR2(200), CSUNIPENEJ NUMBER, CSPREPPRO NUMBER, CSPV3 NUMBER, " +
				"CSSUNIMAQ NUMBER, CSSUNIMO NUMBER, CSSUNIMT NUMBER, CSSUNITOT NUMBER, CSSIMPMAQ NUMBER, CSSIMPMT NUMBER, CSSIMPMO NUMBER, CSSIMPTOT NUMBER, " +
				"CSSUBTMO NUMBER, CSSUBTMT NUMBER, CSSUBTMQ NUMBER, CSSUBTTOT NUMBER)");
			Capitulo.Construir1(objBBDD);
			objBBDD.ExecuteNonQuery("INSERT INTO OBRAPRES (OBRCOD, TPRECOD, OBRTPRECOS) VALUES ('O1', 'P', 'S')");
			objBBDD.ExecuteNonQuery("INSERT INTO CAPITULO (OBRCOD, TPRECOD, CAPCOD) VALUES ('O1', 'P', 'C1')");

			Capitulo.UpdateParteSubcontratas("O1", "C1", 0, 0, 0, 0, 0, 0, 12.5m, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, "C1", objBBDD);

			Assert.Equal(12.5m, Capitulo.UnidadesMarcadoPartidas("O1", "C1", objBBDD));
		}
	}
}
