/*
 * Checks table classes against the test database. Each test first calls BaseDePruebas.Vacia, which
 * drops every table. It then builds only the tables it touches: by a hand-written CREATE TABLE
 * with a few columns, from the shipped base schema through CrearTablasEsquema, or through the
 * class's own Construir steps. Rows go in as literal SQL or through BaseDePruebas.Insertar, whose
 * values must follow the CREATE TABLE column order. Each expected number is derived from those few
 * rows, and several tests set the static DatosUserGeneral fields before calling a class whose
 * method takes no company or user argument.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using BrariTor;
using GarlaVan;
using Xunit;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRiaSQLOrathor.Tests
{
	/// <summary>
	/// Vacia gives each test an empty database, but the DatosUserGeneral fields set here are static
	/// and stay set after a test ends; only the extract test puts back the value it found.
	/// </summary>
	public class TablasTests
	{
		[Fact]
		public void NetConfiguracionesInsertaLeeYActualizaSuFila()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();

			// Construir1 runs after Construir, the order CreacionBBDDTests uses; right after both,
			// the stored version reads 16.
			NetConfiguraciones.Construir(objBBDD);
			NetConfiguraciones.Construir1(objBBDD);
			Assert.Equal(16, NetConfiguraciones.GetVersionBDD(objBBDD));

			// Writing 40 and reading it back checks SetVersionBDD and GetVersionBDD on the same
			// row; TieneCIF must return the value ActualizaColumna wrote.
			NetConfiguraciones.SetVersionBDD(40, objBBDD);
			NetConfiguraciones.ActualizaColumna("CIF", "B00000001", objBBDD);

			Assert.Equal(40, NetConfiguraciones.GetVersionBDD(objBBDD));
			Assert.Equal("B00000001", NetConfiguraciones.TieneCIF(objBBDD));
			// Assert.Throws matches the exact type, so a column the table lacks must surface as
			// ZalvovexExceptionOld itself, not as a subclass or as the provider's own exception.
			Assert.Throws<ZalvovexExceptionOld>(() => NetConfiguraciones.ActualizaColumna("NOEXISTE", "x", objBBDD));
		}

		// The instalments listed for a retention are the ones the total counts: a grouped one (series set) is in neither.
		[Fact]
		public void CarCobroVencimientosListaLoQueSumaElTotal()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Insertar fills columns by position, so each row's 16 values follow this column
			// order: CCREC is the fifth value, CCIMP the sixth and CCSERAGRU the tenth.
			objBBDD.ExecuteNonQuery("CREATE TABLE CARCOBRO (EMIBCOD CHAR(10), CCFACSER CHAR(5), CCFACNRO CHAR(15), CCFACFEC DATE, CCREC NUMBER(3), CCIMP NUMBER(17,2), " +
				"CCFPAG DATE, CCRECAGRU NUMBER(10), CCRETEN CHAR(1), CCSERAGRU CHAR(5), CCNREMPIG NUMBER(10), CCFECIMP DATE, CCBLOQUEO CHAR(1), CCANUSN CHAR(1), CCNRODCC NUMBER(10), CCEMPDCC CHAR(10))");
			DateTime dtFecha = new DateTime(2024, 3, 1);
			// Instalment 1 is 100 with CCSERAGRU blank; instalment 2 is 50 with CCSERAGRU 'AG'.
			// Both share company, series, number and date, so both calls below reach both rows.
			BaseDePruebas.Insertar(objBBDD, "CARCOBRO", "E1", "A", "7", dtFecha, 1, 100m, DBNull.Value, 0, " ", " ", 0, DBNull.Value, " ", " ", 0, " ");
			BaseDePruebas.Insertar(objBBDD, "CARCOBRO", "E1", "A", "7", dtFecha, 2, 50m, DBNull.Value, 0, " ", "AG", 0, DBNull.Value, " ", " ", 0, " ");

			// Only instalment 1 counts, so the total is 100, not 150, and the listed table has
			// that one row.
			Assert.Equal(100m, CarCobro.MontoTotalVencimientos("E1", "A", "7", dtFecha, objBBDD));
			System.Data.DataTable dtVencimientos = CarCobro.Vencimientos("E1", "A", "7", dtFecha, objBBDD);
			Assert.Equal(1, dtVencimientos.Rows.Count);
			// Comparing with 1m expects CCREC, a NUMBER(3) column, to come back as a decimal; a
			// boxed integer of the same value would not be Equal.
			Assert.Equal(1m, dtVencimientos.Rows[0]["CCREC"]);
		}

		// A worker's hours are those of the day asked for, not of another day of the same year.
		[Fact]
		public void CalTrabDiasJornadaLaborableEsLaDelDiaPedido()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Both rows belong to the same worker (CalTraEmp E1, CalTraDelCod 1, CalTraOrden 7) in
			// 2024 and differ only in month, date and hours: 8 on 2 January, 4 on 5 March.
			objBBDD.ExecuteNonQuery("CREATE TABLE CALTRABDIAS (CalTraEmp Char(10), CalTraDelCod Number(3), CalTraOrden Number(5), CalTraAnio Number(4), CalTraMes Number(2), " +
				"CalTraFecha Date, CalTraJornada Number(2), PRIMARY KEY (CalTraEmp, CalTraDelCod, CalTraOrden, CalTraAnio, CalTraMes, CalTraFecha))");
			BaseDePruebas.Insertar(objBBDD, "CALTRABDIAS", "E1", 1, 7, 2024, 1, new DateTime(2024, 1, 2), 8);
			BaseDePruebas.Insertar(objBBDD, "CALTRABDIAS", "E1", 1, 7, 2024, 3, new DateTime(2024, 3, 5), 4);

			// The arguments are company, 1, year, 7 and date; asking for 5 March must give 4,
			// while a match on the year alone would also reach the January row's 8.
			Assert.Equal(4, CalTrabDias.JornadaLaborable("E1", 1, 2024, 7, new DateTime(2024, 3, 5), objBBDD));
		}

		// Saving a version that is not active leaves the job's active version as it is.
		[Fact]
		public void ConfCostoEstimadoObraGuardarUnaInactivaNoDesactivaLaActiva()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Version 1 of job O1 goes in with ACTIVA 'S', version 2 with 'N'; OBRCOD and
			// IDVERSION form the key, so the two rows coexist.
			objBBDD.ExecuteNonQuery("CREATE TABLE CONFCOSTOESTIMADOOBRA (ACTIVA VARCHAR2(5), COSTOCONTRATADO NUMBER, COSTOESTIMADO NUMBER, COSTOPREVISTO NUMBER, " +
				"COSTOULTIMACOMPRA NUMBER, CREADAPOR VARCHAR2(100), DESCRIPCION VARCHAR2(100), FECHA DATE, IDVERSION NUMBER(9), OBRCOD VARCHAR2(5), PRIMARY KEY (OBRCOD, IDVERSION))");
			BaseDePruebas.Insertar(objBBDD, "CONFCOSTOESTIMADOOBRA", "S", 1, 1, 1, 1, "U", "Activa", new DateTime(2024, 1, 1), 1, "O1");
			BaseDePruebas.Insertar(objBBDD, "CONFCOSTOESTIMADOOBRA", "N", 1, 1, 1, 1, "U", "Otra", new DateTime(2024, 1, 1), 2, "O1");

			// Version 2 is saved with the flag false; version 1 is then read back, and the test
			// expects ObtenerVersion to show its ACTIVA as the string "true".
			ConfCostoEstimadoObra.ModificarCostoEstimadoObra("O1", 2, false, new DateTime(2024, 2, 1), "Otra", 1, 1, 1, 1, objBBDD);

			Assert.Equal("true", ConfCostoEstimadoObra.ObtenerVersion("O1", 1, objBBDD)["ACTIVA"]);
		}

		// The lump-sum units of a chapter's subcontract are stored as given, decimals and tens included.
		[Fact]
		public void CapituloGuardaLasUnidadesSubcontratadasDePartidas()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// OBRAPRES marks budget P of job O1 with OBRTPRECOS 'S'; CAPITULO gets only the listed
			// columns before Capitulo.Construir1 runs on it, and chapter C1 goes in with just its
			// key.
			objBBDD.ExecuteNonQuery("CREATE TABLE OBRAPRES (OBRCOD VARCHAR2(5), TPRECOD VARCHAR2(10), OBRTPRECOS VARCHAR2(100))");
			objBBDD.ExecuteNonQuery("CREATE TABLE CAPITULO (OBRCOD VARCHAR2(5), TPRECOD VARCHAR2(10), CAPCOD VARCHAR2(10), CAPDES VARCHAR2(200), CSUNIPENEJ NUMBER, CSPREPPRO NUMBER, CSPV3 NUMBER, " +
				"CSSUNIMAQ NUMBER, CSSUNIMO NUMBER, CSSUNIMT NUMBER, CSSUNITOT NUMBER, CSSIMPMAQ NUMBER, CSSIMPMT NUMBER, CSSIMPMO NUMBER, CSSIMPTOT NUMBER, " +
				"CSSUBTMO NUMBER, CSSUBTMT NUMBER, CSSUBTMQ NUMBER, CSSUBTTOT NUMBER)");
			Capitulo.Construir1(objBBDD);
			objBBDD.ExecuteNonQuery("INSERT INTO OBRAPRES (OBRCOD, TPRECOD, OBRTPRECOS) VALUES ('O1', 'P', 'S')");
			objBBDD.ExecuteNonQuery("INSERT INTO CAPITULO (OBRCOD, TPRECOD, CAPCOD) VALUES ('O1', 'P', 'C1')");

			// 12.5 is the only amount besides the 1 near the end, and the trailing 'C1' is the
			// chapter code again; the value read back must equal 12.5.
			Capitulo.UpdateParteSubcontratas("O1", "C1", 0, 0, 0, 0, 0, 0, 12.5m, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, "C1", objBBDD);

			Assert.Equal(12.5m, Capitulo.UnidadesMarcadoPartidas("O1", "C1", objBBDD));
		}

		// Unlocking a VAT period that has later ones removes the period itself too.
		[Fact]
		public void DeIvaIrpBorrarPeriodoYPosterioresBorraTambienElPeriodo()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			BaseDePruebas.CrearTablasEsquema(objBBDD, "DEIVAIRP");
			// BorrarPeriodoYPosteriores takes no company argument, so the static company is set to
			// the E1 the rows carry.
			DatosUserGeneral.Empresa = "E1";
			foreach (string sPeriodo in new[] { "01", "02", "03" })
				objBBDD.ExecuteNonQuery("INSERT INTO DEIVAIRP (DEEMP, DEEJE, DEPER, DETIP) VALUES ('E1', '2020', '" + sPeriodo + "', 'I')");

			// From periods 01, 02 and 03 of 2020, asking for 02 expects a result of 2, matching
			// the two rows 02 and 03, and leaves 01 as the single row ExecuteString reads.
			Assert.Equal(2, DeIvaIrp.BorrarPeriodoYPosteriores("2020", "02", objBBDD));
			Assert.Equal("01", objBBDD.ExecuteString("SELECT DEPER FROM DEIVAIRP"));
		}

		[Fact]
		public void EjercicioPrimeraFechaEmpresaEsElInicioDelPrimerEjercicio()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// PrimeraFechaEmpresa takes only the database; the company is set to the E1 the fiscal
			// years are written for.
			BaseDePruebas.CrearTablasEsquema(objBBDD, "EJERCICI");
			DatosUserGeneral.Empresa = "E1";
			objBBDD.ExecuteNonQuery("INSERT INTO EJERCICI (EMIBCOD, EJCOD, EJFINI, EJFFIN) VALUES ('E1', '19', DATE '2019-01-01', DATE '2019-12-31')");
			objBBDD.ExecuteNonQuery("INSERT INTO EJERCICI (EMIBCOD, EJCOD, EJFINI, EJFFIN) VALUES ('E1', '20', DATE '2020-01-01', DATE '2020-12-31')");

			// With years 19 and 20, the expected date is the earliest EJFINI, 1 January 2019, not
			// the start of the later year.
			Assert.Equal(new DateTime(2019, 1, 1), Ejercicio.PrimeraFechaEmpresa(objBBDD));
		}

		// A state other than "Pagados" or "Pendientes" filters nothing instead of leaving a dangling AND.
		[Fact]
		public void DocCpDocumentosConOtroEstadoNoFiltraPorEstado()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Beside DOCCP, the company, provider and domicile tables get one row each whose keys
			// match the document's DCPEMP 'E1', DCPPRO 7 and DCPDOM '01'.
			BaseDePruebas.CrearTablasEsquema(objBBDD, "DOCCP", "EMPRESAS", "REPRO", "DOMICILI");
			objBBDD.ExecuteNonQuery("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('E1', 'Empresa')");
			objBBDD.ExecuteNonQuery("INSERT INTO REPRO (PRRCOD, PRREMPR) VALUES (7, 'Proveedor')");
			objBBDD.ExecuteNonQuery("INSERT INTO DOMICILI (DOMCOD, DOMDEN) VALUES ('01', 'Banco')");
			objBBDD.ExecuteNonQuery("INSERT INTO DOCCP (DCPEMP, DCPCONT, DCPPRO, DCPDOM, DCPTIP) VALUES ('E1', 1, 7, '01', 'P')");

			// The text filters are empty and both dates are DateTime(1, 1, 1); with the state
			// "Anulados", the one document of type 'P' must still come back.
			Assert.Equal(1, DocCp.Documentos("E1", "", "", new DateTime(1, 1, 1), new DateTime(1, 1, 1), "", "Anulados", objBBDD).Rows.Count);
		}

		// A worker name holding a ';' is written as it is, not cut into separate statements.
		[Fact]
		public void CosGioLInsertLineasAdmitePuntoYComaEnElNombre()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// The company's CIF B1 is what InsertLineas receives; worker 1's DNI 11A and stored
			// TRANOM Ana go into the expected description.
			BaseDePruebas.CrearTablasEsquema(objBBDD, "EMPRESAS", "TRABAJAD", "COSGIOC", "COSGIOL");
			objBBDD.ExecuteNonQuery("INSERT INTO EMPRESAS (EMIBCOD, EMIBCIF) VALUES ('E1', 'B1')");
			objBBDD.ExecuteNonQuery("INSERT INTO TRABAJAD (TRAORDEN, TRADNI, TRANOM) VALUES (1, '11A', 'Ana')");
			objBBDD.ExecuteNonQuery("INSERT INTO COSGIOC (GIEMP, GICONT) VALUES ('E1', 1)");

			// Two entries in the ArrayList give two lines; the passed name 'Ana;Perez' is the one
			// holding the ';'.
			CosGioL.InsertLineas("B1", "Ana;Perez", new DateTime(2020, 1, 31), "Enero 2020", new ArrayList { "100;N", "50;S" }, "11A", "640", "642", objBBDD);

			// The expected description joins, with spaces, the DNI, the TRANOM stored for it and
			// the passed name; both lines must carry it whole.
			Assert.Equal(2, objBBDD.ExecuteInt("SELECT COUNT(*) FROM COSGIOL WHERE GILDESCOS = '11A Ana Ana;Perez'"));
		}

		// One item of chapter C1 measured 10 on 31/01/2020, valued through an auxiliary item: 10 x 2 x 1 x 5 = 100.
		private static BBDD MedicionPorAuxiliar(string sTipoUnidad, string sMarcasDescomp)
		{
			// sTipoUnidad becomes the unit's PARUNITIP. sMarcasDescomp is spliced into the SQL
			// unchanged, so it must be four comma-separated values, filling DSSUBTMO, DSSUBTMQ,
			// DSSUBTMT and DSSUBTTOT in that order.
			BBDD objBBDD = BaseDePruebas.Vacia();
			BaseDePruebas.CrearTablasEsquema(objBBDD, "OBRAPRES", "MEDPRODU", "PARDESCO", "PARDESC2", "PARDESC3", "PARAUXIL", "PARAUXI3", "PARUNIT", "CAPITULO", "DESCOMP");
			Capitulo.Construir1(objBBDD);
			Descomp.Construir1(objBBDD);
			// Each string is prefixed with INSERT INTO below. The factors of the 100 sit in
			// MEDMETER 10, PARDAUXUNI 2, PARAUXUNIU 1 and PARUNIPC 5. Chapter C1's subtotal marks
			// are all 0, so only the item-level marks in DESCOMP change from test to test.
			foreach (string sFila in new[] {
				"OBRAPRES (OBRCOD, OBRTPRECOS, TPRECOD) VALUES ('O1', 'S', 'P')",
				"MEDPRODU (OBRCOD, TPRECOD, MEDCAPCOD, MEDDESCOD, MEDDESCON, MEDFECHA, MEDMETER) VALUES ('O1', 'P', 'C1', 'D1', 1, DATE '2020-01-31', 10)",
				"PARDESCO (OBRCOD, TPRECOD, PARDESCOD, PARDESOPAR) VALUES ('O1', 'P', 'D1', 0)",
				"PARDESC2 (OBRCOD, TPRECOD, PARDESCOD, PARDAUXCOD, PARDAUXUNI) VALUES ('O1', 'P', 'D1', 'A1', 2)",
				"PARAUXIL (OBRCOD, TPRECOD, PARAUXCOD) VALUES ('O1', 'P', 'A1')",
				"PARAUXI3 (OBRCOD, TPRECOD, PARAUXCOD, PARUNICOD, PARAUXUNIU) VALUES ('O1', 'P', 'A1', 'U1', 1)",
				"PARUNIT (OBRCOD, TPRECOD, PARUNICOD, PARUNITIP, PARUNIPC) VALUES ('O1', 'P', 'U1', '" + sTipoUnidad + "', 5)",
				"CAPITULO (OBRCOD, TPRECOD, CAPCOD, CSSUBTMO, CSSUBTMQ, CSSUBTMT, CSSUBTTOT) VALUES ('O1', 'P', 'C1', 0, 0, 0, 0)",
				"DESCOMP (OBRCOD, TPRECOD, CAPCOD, PARDESCON, PARDESCOD, DSSUBTMO, DSSUBTMQ, DSSUBTMT, DSSUBTTOT) VALUES ('O1', 'P', 'C1', 1, 'D1', " + sMarcasDescomp + ")" })
				objBBDD.ExecuteNonQuery("INSERT INTO " + sFila);
			// The database is returned open, holding item D1 of chapter C1 in budget P of job O1.
			return objBBDD;
		}

		// An item subcontracted only as a whole at item level still counts its labour.
		[Fact]
		public void DescompValorMedicionSUBCuentaLaManoDeObraConSoloElTotalMarcado()
		{
			// Marks 0, 0, 0, 1 set only DSSUBTTOT, and the unit is of type 'MAO'; the full 100 is
			// still expected as D1's subcontracted value on 31/01/2020.
			BBDD objBBDD = MedicionPorAuxiliar("MAO", "0, 0, 0, 1");

			Assert.Equal(100m, Descomp.ValorMedicionSUB("O1", "C1", "D1", new DateTime(2020, 1, 31), objBBDD));
		}

		// General-expense units reached through an auxiliary item of a subcontracted item are valued as subcontracted.
		[Fact]
		public void DescompValorMedicionCuentaComoSubcontratadoElGastoGeneral()
		{
			// Marks 0, 0, 1, 0 set only DSSUBTMT, and the unit is of type 'GGE'.
			BBDD objBBDD = MedicionPorAuxiliar("GGE", "0, 0, 1, 0");

			// DataTable.Select keeps the rows whose Tipo is 'SUB'; exactly one must remain,
			// holding all 100, and ValorMedicionSUB must agree with it.
			System.Data.DataRow[] aoFilas = Descomp.ValorMedicion("O1", "C1", new DateTime(2020, 1, 31), objBBDD).Select("Tipo = 'SUB'");
			Assert.Single(aoFilas);
			Assert.Equal(100m, Convert.ToDecimal(aoFilas[0]["Importe"]));
			Assert.Equal(100m, Descomp.ValorMedicionSUB("O1", "C1", "D1", new DateTime(2020, 1, 31), objBBDD));
		}

		// The lump-sum units column created by Construir1 holds more than one digit.
		[Fact]
		public void DescompUpdateParteSubcontratasGuardaDoceUnidadesDePartida()
		{
			// All four marks are 0, so the item starts with nothing marked as subcontracted.
			BBDD objBBDD = MedicionPorAuxiliar("MAO", "0, 0, 0, 0");

			// The call is expected to return 1, and the 12 passed must read back as 12.
			Assert.Equal(1, Descomp.UpdateParteSubcontratas("O1", "C1", "D1", 0, 0, 0, 0, 0, 0, 0, 12, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, "", objBBDD));
			Assert.Equal(12m, Descomp.UnidadesMarcadoPartidas("O1", "C1", "D1", objBBDD));
		}

		[Fact]
		public void VencimientosSonLosDeSuFormaDePago()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Payment terms F30 have one line at 100; F3060 has two at 50. Since F3060 begins with
			// 'F30', a prefix match would return three rows, not the single one expected.
			objBBDD.ExecuteNonQuery("CREATE TABLE FPAGOVTO (FPCOD VARCHAR2(5), FPNLIN NUMBER, FPPOR NUMBER, PRIMARY KEY (FPCOD, FPNLIN))");
			BaseDePruebas.Insertar(objBBDD, "FPAGOVTO", "F30", 1, 100);
			BaseDePruebas.Insertar(objBBDD, "FPAGOVTO", "F3060", 1, 50);
			BaseDePruebas.Insertar(objBBDD, "FPAGOVTO", "F3060", 2, 50);

			Assert.Single(FPagoVto.getFPagoVto("F30", objBBDD).Rows);
		}

		[Fact]
		public void CuentaContableDeNivel5SeLeeDeGestru5()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Both tables have the same six columns; GESTRU1 gets only GECOD1 'A', so its GE5CTA
			// stays null.
			objBBDD.ExecuteNonQuery("CREATE TABLE GESTRU1 (GE5CTA VARCHAR2(100), GECOD1 VARCHAR2(100), GECOD2 VARCHAR2(100), GECOD3 VARCHAR2(100), GECOD4 VARCHAR2(100), GECOD5 VARCHAR2(100), PRIMARY KEY (GECOD1))");
			objBBDD.ExecuteNonQuery("CREATE TABLE GESTRU5 (GE5CTA VARCHAR2(100), GECOD1 VARCHAR2(100), GECOD2 VARCHAR2(100), GECOD3 VARCHAR2(100), GECOD4 VARCHAR2(100), GECOD5 VARCHAR2(100))");
			objBBDD.ExecuteNonQuery("INSERT INTO GESTRU1 (GECOD1) VALUES ('A')");
			// In column order: account 6290001, then codes A to E.
			BaseDePruebas.Insertar(objBBDD, "GESTRU5", "6290001", "A", "B", "C", "D", "E");

			// The only account stored is in GESTRU5, so 6290001 can only come from there; Trim
			// removes any padding.
			Assert.Equal("6290001", GEstru5.CuentaContable("A", "B", "C", "D", "E", objBBDD).Trim());
		}

		// A contract of job OB1 (company 01), cancelled, holds item D2 of chapter C1; item D1 has an
		// authorised offer and no contract lines.
		[Fact]
		public void SubcontrataLeeSuEmpresaYElEstadoDeSusPartidas()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// The rows link contract 5 (G12SUBCO) to job OB1, OB1 (OBRAS) to company 01, and 01
			// (EMPRESAS) to the name 'Constructora'.
			objBBDD.ExecuteNonQuery("CREATE TABLE EMPRESAS (EMIBCOD VARCHAR2(10), EMIBDEN VARCHAR2(100))");
			objBBDD.ExecuteNonQuery("CREATE TABLE OBRAS (OBRCOD VARCHAR2(5), OBREMP VARCHAR2(10))");
			objBBDD.ExecuteNonQuery("CREATE TABLE G12SUBCO (SUBCOCOD NUMBER(10), OBRCOD VARCHAR2(5), PRRCOD NUMBER(5), ESTADO VARCHAR2(20), FEFIN DATE)");
			objBBDD.ExecuteNonQuery("CREATE TABLE G12SUBPR (SUBCOCOD NUMBER(10), OBRCOD VARCHAR2(5), PRRCOD NUMBER(5), CAPCOD VARCHAR2(10), PARDESCOD VARCHAR2(10), TIPOSUBC VARCHAR2(3))");
			objBBDD.ExecuteNonQuery("CREATE TABLE G12PROSU (OBRCOD VARCHAR2(5), PRRCOD NUMBER(5), CAPCOD VARCHAR2(10), PARDESCOD VARCHAR2(10), TIPOSUBC VARCHAR2(3), AUTORIZA NUMBER(1))");
			BaseDePruebas.Insertar(objBBDD, "EMPRESAS", "01", "Constructora");
			BaseDePruebas.Insertar(objBBDD, "OBRAS", "OB1", "01");
			// Contract 5 is 'Anulada' with no end date; its one line, item D2 of chapter C1 of
			// type MAT, goes in G12SUBPR.
			BaseDePruebas.Insertar(objBBDD, "G12SUBCO", 5, "OB1", 7, "Anulada", DBNull.Value);
			BaseDePruebas.Insertar(objBBDD, "G12SUBPR", 5, "OB1", 7, "C1", "D2", "MAT");
			// G12PROSU holds D2 with AUTORIZA 1 and D1 with AUTORIZA null.
			BaseDePruebas.Insertar(objBBDD, "G12PROSU", "OB1", 7, "C1", "D2", "MAT", 1);
			BaseDePruebas.Insertar(objBBDD, "G12PROSU", "OB1", 7, "C1", "D1", "MAT", DBNull.Value);

			// 5L is the contract number; the name is reached only through the chain of rows above.
			Assert.Equal("Constructora", Empresa.Descripcion(5L, objBBDD).Trim());
			// Generar for D2 is expected to return true although D2's contract is cancelled.
			Assert.True(G12ProSu.Generar("OB1", 7, "C1", "D2", TipoUnitario.MAT, objBBDD));
			// A null AUTORIZA reads as not authorised; once the UPDATE sets every row to 1, D1
			// reads as authorised.
			Assert.False(G12ProSu.IsAutorizado("OB1", "C1", "D1", objBBDD));
			objBBDD.ExecuteNonQuery("UPDATE G12PROSU SET AUTORIZA = 1");
			Assert.True(G12ProSu.IsAutorizado("OB1", "C1", "D1", objBBDD));
		}

		// Product P1 already has its row; P2 of the same promotion and type gets one.
		[Fact]
		public void GenerarRegistrosIbis1AnadeLosProductosQueFaltan()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// IBIS1's primary key is promotion, IBICOM, product type and product, so a second P1
			// row for PR1, COM and P would be refused.
			objBBDD.ExecuteNonQuery("CREATE TABLE PRODUCTO (PRODPMC VARCHAR2(100), PRODTIP VARCHAR2(100), PRODCOD VARCHAR2(100))");
			objBBDD.ExecuteNonQuery("CREATE TABLE IBIS1 (IBICOM VARCHAR2(100), IBIFECCAM DATE, IBIFECIP DATE, IBIPAR VARCHAR2(100), IBIPERCOB VARCHAR2(100), IBIPRE VARCHAR2(100), IBIPREACT NUMBER, IBIPREANT NUMBER, IBIPROD VARCHAR2(100), IBIPROM VARCHAR2(100), IBISUBP VARCHAR2(100), IBITIPPROD VARCHAR2(100), PRIMARY KEY (IBIPROM, IBICOM, IBITIPPROD, IBIPROD))");
			BaseDePruebas.Insertar(objBBDD, "PRODUCTO", "PR1", "P", "P1");
			BaseDePruebas.Insertar(objBBDD, "PRODUCTO", "PR1", "P", "P2");
			objBBDD.ExecuteNonQuery("INSERT INTO IBIS1 (IBIPROM, IBICOM, IBITIPPROD, IBIPROD) VALUES ('PR1', 'COM', 'P', 'P1')");

			// P2 must be added exactly once and the call must return true.
			Assert.True(Ibis.GenerarRegistrosIbis1("PR1", "COM", "P", objBBDD));
			Assert.Equal(1, objBBDD.ExecuteInt("SELECT COUNT(*) FROM IBIS1 WHERE IBIPROD = 'P2'"));
			// With IBIS1 dropped the same call returns false instead of throwing, so the failure
			// comes back through the result.
			objBBDD.ExecuteNonQuery("DROP TABLE IBIS1");
			Assert.False(Ibis.GenerarRegistrosIbis1("PR1", "COM", "P", objBBDD));
		}

		[Fact]
		public void AlbaranGuardaLaDelegacionDelCliente()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// GAVEMP and GAVNRO form the key; the static company is set to '01' before Insert,
			// which takes no company argument.
			objBBDD.ExecuteNonQuery("CREATE TABLE GAVCAB (GAVCLIC NUMBER, GAVDELC NUMBER, GAVDELE VARCHAR2(100), GAVDIRC VARCHAR2(100), GAVDTO NUMBER, GAVEMP VARCHAR2(10), GAVEMPFIM VARCHAR2(100), GAVESTFAC VARCHAR2(100), GAVFEC DATE, GAVFPC VARCHAR2(100), GAVMONC VARCHAR2(100), GAVNRO NUMBER(15), GAVNROFIM NUMBER, GAVREP NUMBER, GAVSERFIM VARCHAR2(100), GAVULTLI NUMBER, GAVAD1 VARCHAR2(100), GAVAD2 VARCHAR2(100), GAVAD3 VARCHAR2(100), GAVAD4 VARCHAR2(100), PRIMARY KEY (GAVEMP, GAVNRO))");
			DatosUserGeneral.Empresa = "01";

			// Insert and Update take the same argument list; the third argument, 'D2' then 'D3',
			// is what DelegacionCliente must return for delivery note 1.
			GAVCab.Insert(1, DateTime.Today, "D2", 1, 100, "F30", 0, "EUR", 1, "", 0, "", "", "", 0, "", "", "", "", objBBDD);
			Assert.Equal("D2", GAVCab.DelegacionCliente(1, objBBDD).Trim());
			GAVCab.Update(1, DateTime.Today, "D3", 1, 100, "F30", 0, "EUR", 1, "", 0, "", "", "", 0, "", "", "", "", objBBDD);
			Assert.Equal("D3", GAVCab.DelegacionCliente(1, objBBDD).Trim());
		}

		// A received and an issued invoice with lines at 21% and 10%: the taxed base and the VAT
		// are the totals of both lines.
		[Fact]
		public void LasBasesYElIvaDeUnaFacturaSumanSusLineas()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			DateTime dFecha = new DateTime(2026, 3, 10);
			// IVAS gives rate 'G' 21 and 'R' 10. Each invoice has one line per rate, and each
			// line's VAT is its base at that rate: 21 of 100, 5 of 50, 42 of 200, 3 of 30.
			objBBDD.ExecuteNonQuery("CREATE TABLE IVAS (IVASCOD VARCHAR2(2), IVASPOR NUMBER(5,2))");
			objBBDD.ExecuteNonQuery("CREATE TABLE IVASOP (EMIBCOD VARCHAR2(10), FSFEC DATE, FSORDEN NUMBER(10), ISBASE NUMBER(17,2), ISIVA NUMBER(17,2), ISTIP VARCHAR2(2))");
			objBBDD.ExecuteNonQuery("CREATE TABLE IVAREP (EMIBCOD VARCHAR2(10), FRFEC DATE, FRNRO VARCHAR2(15), FRSER VARCHAR2(5), IRBASE NUMBER(17,2), IRIVA NUMBER(17,2), IRTIP VARCHAR2(2))");
			BaseDePruebas.Insertar(objBBDD, "IVAS", "G", 21m);
			BaseDePruebas.Insertar(objBBDD, "IVAS", "R", 10m);
			// The received invoice is company E1, order 7, dated 10/03/2026; the issued one below
			// is number F1, series A, same date.
			BaseDePruebas.Insertar(objBBDD, "IVASOP", "E1", dFecha, 7, 100m, 21m, "G");
			BaseDePruebas.Insertar(objBBDD, "IVASOP", "E1", dFecha, 7, 50m, 5m, "R");
			BaseDePruebas.Insertar(objBBDD, "IVAREP", "E1", dFecha, "F1", "A", 200m, 42m, "G");
			BaseDePruebas.Insertar(objBBDD, "IVAREP", "E1", dFecha, "F1", "A", 30m, 3m, "R");

			// Received: base 100 + 50 = 150, VAT 21 + 5 = 26. Issued: base 200 + 30 = 230, VAT 42
			// + 3 = 45. The order is passed as the string "7" although FSORDEN is numeric.
			Assert.Equal(150m, IvaSop.BaseImpGravIva("E1", "7", dFecha, objBBDD));
			Assert.Equal(26m, IvaSop.MontoIva("E1", "7", dFecha, objBBDD));
			Assert.Equal(230m, IvaRep.BaseImpGravIva("E1", "F1", "A", dFecha, objBBDD));
			Assert.Equal(45m, IvaRep.MontoIva("E1", "F1", "A", dFecha, objBBDD));
		}

		// Two exchanges on the same day give worker 5 two units each of the same article: both
		// lines are listed.
		[Fact]
		public void DosIntercambiosIgualesDelTrabajadorSeListanAmbos()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Exchanges 1 and 2 are of company E1 on 10/03/2026 with IOCOSTO 'AL' and IDCOSTO
			// 'GP'; each has one line of 2 CASCO with LIOGPT 0 and LIDGPT 5.
			objBBDD.ExecuteNonQuery("CREATE TABLE INTART (INTCOD NUMBER(10), INTEMP VARCHAR2(5), INTFEC DATE, IOCOSTO VARCHAR2(2), IDCOSTO VARCHAR2(2))");
			objBBDD.ExecuteNonQuery("CREATE TABLE INTART1 (INTCOD NUMBER(10), LIARTCOD VARCHAR2(15), LIARTUNI NUMBER, LIOGPT NUMBER, LIDGPT NUMBER)");
			objBBDD.ExecuteNonQuery("CREATE TABLE GARTICUL (ARTCOD VARCHAR2(15), EMIBCOD VARCHAR2(5), ARTDES VARCHAR2(100))");
			BaseDePruebas.Insertar(objBBDD, "GARTICUL", "CASCO", "E1", "Casco");
			foreach (int iCod in new[] { 1, 2 })
			{
				BaseDePruebas.Insertar(objBBDD, "INTART", iCod, "E1", new DateTime(2026, 3, 10), "AL", "GP");
				BaseDePruebas.Insertar(objBBDD, "INTART1", iCod, "CASCO", 2m, 0, 5);
			}

			// The date passed, 1 January 2026, comes before both exchanges.
			DataTable dtIntercambios = IntArt1.GetInterCambioTrabajador(5, new DateTime(2026, 1, 1), objBBDD);

			// Summing IntercambioCantidad accepts two rows of 2 or one row of 4; losing one of the
			// identical lines would give 2.
			Assert.Equal(4m, dtIntercambios.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["IntercambioCantidad"])));
		}

		// An extract from 20/03 of an account with 100 debited on 10/03, 50 debited (no credit) on
		// 20/03 and 30 credited on 25/03: the balances are 150 and 120.
		[Fact]
		public void ElExtractoNoSumaDosVecesLosMovimientosDelPrimerDia()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Fiscal year 2026 of E1 covers the whole year, so all three movements fall in it.
			objBBDD.ExecuteNonQuery("CREATE TABLE EJERCICI (EMIBCOD VARCHAR2(10), EJCOD VARCHAR2(4), EJFINI DATE, EJFFIN DATE)");
			objBBDD.ExecuteNonQuery("CREATE TABLE MOVIMIEN (ASIEMP VARCHAR2(10), ASIEJE VARCHAR2(4), ASINRO NUMBER, MOVNRO NUMBER, MOVCTAC VARCHAR2(15), MOVCON VARCHAR2(100), MOVDEB NUMBER, MOVHAB NUMBER, MOVFASI DATE, MOVTIP VARCHAR2(2))");
			BaseDePruebas.Insertar(objBBDD, "EJERCICI", "E1", "2026", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31));
			BaseDePruebas.Insertar(objBBDD, "MOVIMIEN", "E1", "2026", 1, 1, "5720001", "Cobro", 100m, 0m, new DateTime(2026, 3, 10), "D");
			// This debit has MOVHAB null rather than 0; the expected 150 needs its 50 added all
			// the same.
			BaseDePruebas.Insertar(objBBDD, "MOVIMIEN", "E1", "2026", 2, 1, "5720001", "Cobro", 50m, DBNull.Value, new DateTime(2026, 3, 20), "D");
			BaseDePruebas.Insertar(objBBDD, "MOVIMIEN", "E1", "2026", 3, 1, "5720001", "Pago", 0m, 30m, new DateTime(2026, 3, 25), "H");
			// Movimien.Extracto takes no company; the static company is saved, set to E1 and
			// restored in finally, so a failed assertion still puts it back.
			string sEmpresa = BrariTor.DatosUserGeneral.Empresa;
			BrariTor.DatosUserGeneral.Empresa = "E1";
			try
			{
				// The opening balance before 20/03 is 100, from the 10/03 debit; the 20/03 row
				// gives 100 + 50 = 150 and the 25/03 row 150 - 30 = 120. Counting the 20/03 debit
				// in the opening balance too would start at 200. Two rows only: the 10/03 movement
				// is not listed.
				DataTable dtExtracto = Movimien.Extracto("5720001", new DateTime(2026, 3, 20), new DateTime(2026, 3, 31), objBBDD);

				Assert.Equal(new[] { 150m, 120m }, dtExtracto.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Saldo"])));
			}
			finally
			{
				BrariTor.DatosUserGeneral.Empresa = sEmpresa;
			}
		}

		// A report fed by a function is stored with the function and its ';'-terminated
		// parameters.
		[Fact]
		public void UnInformeDeFuncionSeGuardaConSusParametros()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Only connections and templates are filled with their default rows before the report
			// is created.
			Net13Conexiones.Construir(objBBDD);
			Net13Plantillas.Construir(objBBDD);
			Net13Culturas.Construir(objBBDD);
			Net13Informes.Construir(objBBDD);
			Net13Conexiones.RellenarPorDefecto(objBBDD);
			Net13Plantillas.RellenarPorDefecto(objBBDD);

			// The trailing "2026" and "E1" are the function's parameters; the returned code then
			// picks out the stored row.
			long lInforme = Net13Informes.CrearNuevoInformeOrathor(1, "usuario", "Saldos", true, "Grid", false, "SaldosPorCuenta", objBBDD, "2026", "E1");

			// Each parameter is followed by ';', the last included; Trim removes any padding.
			Assert.Equal("2026;E1;", objBBDD.ExecuteString("SELECT ParametrosFuncion FROM Net13Informes WHERE NombreFuncion = 'SaldosPorCuenta' AND CodInforme = " + lInforme).Trim());
		}

		// A template just inserted has no document yet: GetFichero gives null.
		[Fact]
		public void UnaPlantillaSinDocumentoNoDaFichero()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Construir1 follows Construir, as with the other tables built in steps.
			NetPlantillasWord.Construir(objBBDD);
			NetPlantillasWord.Construir1(objBBDD);

			// The returned code goes straight to GetFichero, with no document stored in between.
			long lCodigo = NetPlantillasWord.InsertaNuevaPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PedidosManuales, "Pedidos", "Pedidos.rtf", objBBDD);

			Assert.Null(NetPlantillasWord.GetFichero(lCodigo, objBBDD));
		}

		// A client copied into an empty TECLI gets code 1, once even when two CLIENTES rows share
		// the DNI, and updating it with no postal code writes nulls.
		[Fact]
		public void TeCliInsertaYActualizaUnClienteSinCodigoPostal()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// The two CLIENTES rows are identical in DNI and name.
			BaseDePruebas.CrearTablasEsquema(objBBDD, "TECLI", "CLIENTES", "CLIPOTEN");
			objBBDD.ExecuteNonQuery("INSERT INTO CLIENTES (CLRDNI, CLRNOM) VALUES ('11111111H', 'ANA')");
			objBBDD.ExecuteNonQuery("INSERT INTO CLIENTES (CLRDNI, CLRNOM) VALUES ('11111111H', 'ANA')");

			// Insert and update get the same DNI and the same two other values; neither receives a
			// postal code.
			TeCli.InsertClientes("11111111H", "600000001", "600000002", objBBDD);
			TeCli.UpdateClientes("11111111H", "600000001", "600000002", objBBDD);

			// TECLI must hold one client, code 1, with CLTCP and CLTACP null, and that code must
			// be written as the string '1' into CLRCODTER of both CLIENTES rows with the DNI.
			Assert.Equal(1, objBBDD.ExecuteInt("SELECT COUNT(*) FROM TECLI"));
			Assert.Equal(1, objBBDD.ExecuteInt("SELECT CLTCOD FROM TECLI WHERE CLTCP IS NULL AND CLTACP IS NULL"));
			Assert.Equal(2, objBBDD.ExecuteInt("SELECT COUNT(*) FROM CLIENTES WHERE CLRCODTER = '1'"));
		}

		// Projects loaded from the database that the user is not listed for are removed.
		[Fact]
		public void QuitarObrasNoPermitidasDejaSoloLasDelUsuario()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// USERSG4 lists one project, OB2, for user ADMIN; OBRAS holds OB1, OB2 and OB3.
			objBBDD.ExecuteNonQuery("CREATE TABLE USERSG4 (USERCOD VARCHAR2(10), USOBRACOD VARCHAR2(100))");
			objBBDD.ExecuteNonQuery("CREATE TABLE OBRAS (OBRCOD VARCHAR2(5))");
			BaseDePruebas.Insertar(objBBDD, "USERSG4", "ADMIN", "OB2");
			foreach (string sObra in new[] { "OB1", "OB2", "OB3" })
				BaseDePruebas.Insertar(objBBDD, "OBRAS", sObra);
			// dtQuitarObrasNoPermitidas takes no user argument; the static name is set to ADMIN
			// and left set.
			DatosUserGeneral.Nombre = "ADMIN";
			DataTable dtObras = new DataTable();
			objBBDD.CargarDataTable(dtObras, "SELECT ObrCod FROM OBRAS ORDER BY ObrCod");

			// The loaded table is changed in place: OB1 and OB3 go, leaving the row for OB2.
			UserSg4.dtQuitarObrasNoPermitidas(dtObras, objBBDD);

			Assert.Single(dtObras.Rows);
			Assert.Equal("OB2", Convert.ToString(dtObras.Rows[0]["ObrCod"]));
		}

		// Product P1 of development PR1 and type V already has its subsidy row; free product P2 gets one.
		[Fact]
		public void GenerarRegistrosAlqSubv1AnadeLosProductosQueFaltan()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			// Both products have PRODRES 0, and the ALQSUBV1 row for P1 has SALCLI blank.
			BaseDePruebas.CrearTablasEsquema(objBBDD, "PRODUCTO", "RESERVAS", "TITULARE", "ALQSUBV1");
			objBBDD.ExecuteNonQuery("INSERT INTO PRODUCTO (PRODPMC, PRODTIP, PRODCOD, PRODRES) VALUES ('PR1', 'V', 'P1', 0), ('PR1', 'V', 'P2', 0)");
			objBBDD.ExecuteNonQuery("INSERT INTO ALQSUBV1 (SALPROM, SALTIPPRO, SALPROD, SALCLI) VALUES ('PR1', 'V', 'P1', ' ')");

			Assert.True(AlqSubv.GenerarRegistrosAlqSubv1("PR1", "V", objBBDD));
			// GROUP_CONCAT joins the trimmed codes in order with a space, so 'P1 P2' shows P1 kept
			// once and P2 added once.
			Assert.Equal("P1 P2", objBBDD.ExecuteString("SELECT GROUP_CONCAT(TRIM(SALPROD) ORDER BY SALPROD SEPARATOR ' ') FROM ALQSUBV1"));
		}

		// Products P1 and P2 are sold by reservations 1 and 2 of company E1, whose buyers are C1 and C2: each
		// product's row takes the buyer of its own reservation.
		[Fact]
		public void GenerarRegistrosAlqSubv1DaACadaProductoVendidoSuComprador()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			BaseDePruebas.CrearTablasEsquema(objBBDD, "PRODUCTO", "RESERVAS", "TITULARE", "ALQSUBV1");
			// Each product's PRODRES equals the RENRO of its reservation, whose REPRCOD names the
			// same product; TITULARE gives C1 as holder of type 'P' of reservation 1 and C2 of
			// reservation 2.
			objBBDD.ExecuteNonQuery("INSERT INTO PRODUCTO (PRODPMC, PRODTIP, PRODCOD, PRODRES) VALUES ('PR1', 'V', 'P1', 1), ('PR1', 'V', 'P2', 2)");
			objBBDD.ExecuteNonQuery("INSERT INTO RESERVAS (EMIBCOD, RENRO, REREN, REPRCOD, RECOTIP, REEST) VALUES ('E1', 1, 0, 'P1', 'S', 'X'), ('E1', 2, 0, 'P2', 'S', 'X')");
			objBBDD.ExecuteNonQuery("INSERT INTO TITULARE (EMIBCOD, RENRO, REREN, RETCOD, RETTIP) VALUES ('E1', 1, 0, 'C1', 'P'), ('E1', 2, 0, 'C2', 'P')");

			Assert.True(AlqSubv.GenerarRegistrosAlqSubv1("PR1", "V", objBBDD));
			// ALQSUBV1 starts empty here; each pair is product and SALCLI, so a mix-up of
			// reservations would show P1:C2 or P2:C1.
			Assert.Equal("P1:C1 P2:C2", objBBDD.ExecuteString("SELECT GROUP_CONCAT(TRIM(SALPROD) || ':' || TRIM(SALCLI) ORDER BY SALPROD SEPARATOR ' ') FROM ALQSUBV1"));
		}

		// Development PR1 already routes portal V1; generating again adds its other portal, V2.
		[Fact]
		public void GenerarRegistrosPromPorNAnadeLosPortalesQueFaltan()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			BaseDePruebas.CrearTablasEsquema(objBBDD, "PRODUCTO", "PROMPORN");
			objBBDD.ExecuteNonQuery("INSERT INTO PRODUCTO (PRODPMC, PRODCOD, PRODPORTAL) VALUES ('PR1', 'P1', 'V1'), ('PR1', 'P2', 'V2')");
			objBBDD.ExecuteNonQuery("INSERT INTO PROMPORN (PROMCOD, PROMPORV) VALUES ('PR1', 'V1')");

			Assert.True(PromPorN.GenerarRegistrosPromPorN("PR1", objBBDD));
			// 'V1 V2' shows V1 not doubled and V2 added once.
			Assert.Equal("V1 V2", objBBDD.ExecuteString("SELECT GROUP_CONCAT(TRIM(PROMPORV) ORDER BY PROMPORV SEPARATOR ' ') FROM PROMPORN"));
		}
	}
}
