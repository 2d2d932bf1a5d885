/*
 * Tests for exchange delivery notes built by Intercambios.dsAlbaranDeIntercambios and printed by
 * four ActiveReports layouts. AlbaranesDeIntercambios is an xUnit class fixture, so it runs once
 * before the test class. It connects to the database, creates any missing tables, replaces only
 * the rows for its own keys, inserts notes 101, 102 and 103, and writes a logo bitmap; Dispose
 * deletes the bitmap. The tests render reports to text or PDF and read the pages back, and they
 * drive the form's modal viewer through Application.Idle.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrineVan;
using DataDynamics.ActiveReports;
using GarlaVan;
using Xunit;
using BBDD = Zalvovex.BaseDatos.BBDD;
using static Zalvovex.TiposDatos.GEnumerados;

namespace BrineVan.Tests
{
	/// <summary>Exchange notes on a fixed asset (origin "GI"): supplier 7, asset INM01 to INM02.</summary>
	public class AlbaranesDeIntercambios : IDisposable
	{
		// The logo the reports print is read from this path on every page header.
		const string sLogo = @"C:\Zalvovex\Logotipos\empresa.bmp";

		public AlbaranesDeIntercambios()
		{
			// es-ES is applied to threads whose culture is not set explicitly.
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("es-ES");
			Zalvovex.BasesDatos.BBDD objBBDD = new Zalvovex.BasesDatos.BBDD();
			string sInicio = Application.StartupPath + "/Conexiones";
			// The prefix holds one "..\\" per segment of StartupPath + "/Conexiones". Then the
			// absolute path of Conexiones/ORATHOR follows, with its leading '/' removed. For
			// StartupPath "/srv/p" that gives three "..\\" and then "srv/p/…/Conexiones/ORATHOR".
			objBBDD.LeerFicheroConexion(string.Concat(Enumerable.Repeat("..\\", sInicio.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length))
				+ Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones", "ORATHOR").TrimStart('/'));
			// Every later BBDD call uses this connection string with the OracleMS type.
			BBDD.SetConexionManual(objBBDD.GetCadenaConexion(), TipoBD.OracleMS);
			// "E1" matches the company columns of the inserted rows (IntEmp, InmEmpCod, EmIBCod).
			BrariTor.DatosUserGeneral.Empresa = "E1";
			// The program's tables when CREACIONBBDD has built them (only the fixture's rows are replaced), else plain ones.
			foreach (string sTabla in new[] {
				"IntArt1 (IntCod NUMBER(10), LIArtCod VARCHAR2(20), LIArtUni NUMBER(13,3), LIIntFec DATE, LIIOCost VARCHAR2(2), LIIODCod VARCHAR2(10), LIIOInmo VARCHAR2(10), LIIDInmo VARCHAR2(10))",
				"IntArt (IntCod NUMBER(10), IntEmp VARCHAR2(5))",
				"RePro (PrRCod NUMBER(10), PrREmpr VARCHAR2(60), PrRApe1 VARCHAR2(30), PrRApe2 VARCHAR2(30), PrRNom VARCHAR2(30), PrRCP NUMBER(5), PrRDir VARCHAR2(60), PrRDNI VARCHAR2(15))",
				"CPostale (CPosCod NUMBER(5), CPosPob VARCHAR2(40), RegiCod NUMBER(3))",
				"Provinci (RegiCod NUMBER(3), RegiDen VARCHAR2(40))",
				"Inmovili (InmCod VARCHAR2(10), InmDes VARCHAR2(40), InmEmpCod VARCHAR2(5))",
				"GArticul (EmIBCod VARCHAR2(5), ArtCod VARCHAR2(20), ArtDes VARCHAR2(40))" })
				BBDD.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS " + sTabla);
			// Only the fixture's keys are deleted, so reruns start from the same rows and other
			// data stays. 'A__' matches "A" followed by any two characters, which covers A01 to
			// A30.
			foreach (string sBorrar in new[] { "IntArt1 WHERE IntCod IN (101, 102, 103)", "IntArt WHERE IntCod IN (101, 102, 103)", "RePro WHERE PrRCod = 7",
				"CPostale WHERE CPosCod = 33001", "Provinci WHERE RegiCod = 33", "Inmovili WHERE InmCod = 'INM01'", "GArticul WHERE EmIBCod = 'E1' AND ArtCod LIKE 'A__'" })
				BBDD.ExecuteNonQuery("DELETE FROM " + sBorrar);
			// Supplier 7 has only a company name. Its postal code 33001 links to Oviedo and then
			// to region 33, Asturias, which the test expects as "Oviedo(Asturias)".
			BBDD.ExecuteNonQuery("INSERT INTO RePro (PrRCod, PrREmpr, PrRApe1, PrRApe2, PrRNom, PrRCP, PrRDir, PrRDNI) VALUES (7, 'Suministros Norte', NULL, NULL, NULL, 33001, 'Calle Mayor 1', 'B12345678')");
			BBDD.ExecuteNonQuery("INSERT INTO CPostale (CPosCod, CPosPob, RegiCod) VALUES (33001, 'Oviedo', 33)");
			BBDD.ExecuteNonQuery("INSERT INTO Provinci (RegiCod, RegiDen) VALUES (33, 'Asturias')");
			BBDD.ExecuteNonQuery("INSERT INTO Inmovili (InmCod, InmDes, InmEmpCod) VALUES ('INM01', 'Grua torre', 'E1')");
			// Note 101: 30 lines (articles A01 to A30) of 2.5 units; note 102 comes from a fixed-asset purchase (CI).
			for (int i = 1; i <= 30; i++)
			{
				// Each article gets its description "Cemento", which the line check looks for next
				// to the code.
				BBDD.ExecuteNonQuery("INSERT INTO GArticul (EmIBCod, ArtCod, ArtDes) VALUES ('E1', 'A" + i.ToString("00") + "', 'Cemento')");
				Linea(101, "A" + i.ToString("00"), "GI", "00007", 2.5m);
			}
			// Only note 101 gets a header row in IntArt; notes 102 and 103 have lines only.
			BBDD.ExecuteNonQuery("INSERT INTO IntArt (IntCod, IntEmp) VALUES (101, 'E1')");
			Linea(102, "A01", "CI", "00007", 1m);
			// The supplier code "ABC" is not numeric, which makes note 103 fail.
			Linea(103, "A01", "GI", "ABC", 1m);
			// A 4×4 bitmap is enough for the reports to read a logo from sLogo.
			new Bitmap(4, 4).Save(sLogo);
		}

		public void Dispose() { File.Delete(sLogo); }

		static void Linea(long iNumero, string sArticulo, string sTipo, string sProveedor, decimal decUnidades)
		{
			// The units are written with the invariant culture, so 2.5 keeps its decimal point
			// under es-ES and is not written as "2,5" in the SQL.
			BBDD.ExecuteNonQuery("INSERT INTO IntArt1 (IntCod, LIArtCod, LIArtUni, LIIntFec, LIIOCost, LIIODCod, LIIOInmo, LIIDInmo) VALUES (" + iNumero + ", '" + sArticulo + "', " + decUnidades.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", " + Zalvovex.BaseDatos.SQL.TratarFecha(new DateTime(2024, 5, 6)) + ", '" + sTipo + "', '" + sProveedor + "', 'INM01', 'INM02')");
		}

		/// <summary>
		/// Each call reads note 101 again from the database and returns a new DataSet.
		/// </summary>
		internal static DataSet Albaran101() { return Intercambios.dsAlbaranDeIntercambios(101, "Pepe", "P-9", "F1", "Z2", "P3"); }

	}

	public class AlbaranDeIntercambiosTests : IClassFixture<AlbaranesDeIntercambios>
	{
		/// <summary>
		/// xUnit creates a new instance for every test, so each one runs under es-ES. The "2,5" and
		/// page texts checked below depend on that.
		/// </summary>
		public AlbaranDeIntercambiosTests()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
		}

		static DataSet Albaran101() { return AlbaranesDeIntercambios.Albaran101(); }

		/// <summary>The text of each page, as the text export writes it.</summary>
		internal static string[] Paginas(DataDynamics.ActiveReports.Document.Document objDocument)
		{
			string sFichero = Path.GetTempFileName();
			new DataDynamics.ActiveReports.Export.Text.TextExport().Export(objDocument, sFichero);
			// The text export separates pages with form feeds, so the split gives one element per
			// page.
			string[] asPaginas = File.ReadAllText(sFichero).Split('\f');
			File.Delete(sFichero);
			return asPaginas;
		}

		[Fact]
		public void FormIntercambiosAbreElAlbaranDeSuNumero()
		{
			FormIntercambios objForm = new FormIntercambios(101);
			string[] asPaginas = null;
			// The note opens in a modal viewer: read its pages and close it (and any message box).
			EventHandler objIdle = (sender, e) =>
			{
				foreach (Form objOtro in Application.OpenForms.Cast<Form>().Where(f => !(f is FormIntercambios) && !(f is FormVisorAlbaranDeIntercambios)).ToArray())
					objOtro.Close();
				FormVisorAlbaranDeIntercambios objVisor = Application.OpenForms.OfType<FormVisorAlbaranDeIntercambios>().FirstOrDefault();
				if (objVisor == null || asPaginas != null) return;
				asPaginas = Paginas(objVisor.objViewerIntercambios.Document);
				objVisor.Close();
			};
			Application.Idle += objIdle;
			// The Continuar handler is private, so it is reached through reflection. It opens a
			// modal viewer and Invoke returns only after the Idle handler closes it. The null
			// check on asPaginas makes the pages be read once.
			typeof(FormIntercambios).GetMethod("objZalvovexButtonContinuar_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(objForm, new object[] { null, EventArgs.Empty });
			Application.Idle -= objIdle;
			Assert.Equal(2, asPaginas.Length);
			Assert.Contains("Suministros Norte", asPaginas[0]);
			Assert.Contains("101", asPaginas[1]);
		}

		// 30 lines are padded to 42 rows, two pages: every page repeats the header and footer and
		// numbers itself against the page count; the captions follow the origin type (fixed asset).
		[Theory]
		[InlineData(typeof(AlbaranDeIntercambios))]
		[InlineData(typeof(AlbaranDeIntercambios1))]
		[InlineData(typeof(AlbaranDeIntercambios2))]
		[InlineData(typeof(AlbaranDeIntercambios3))]
		public void CadaAlbaranMuestraEnSusPaginasLosValoresCalculados(Type tReport)
		{
			// Each layout type is built through its constructor that takes the DataSet, then Run
			// renders the pages.
			ActiveReport objReport = (ActiveReport)Activator.CreateInstance(tReport, Albaran101());
			objReport.Run();
			string[] asPaginas = Paginas(objReport.Document);
			Assert.Equal(2, asPaginas.Length);
			// In the text export the page number and the page count are separated by a tab.
			Assert.Contains("1 / \t2", asPaginas[0]);
			Assert.Contains("2 / \t2", asPaginas[1]);
			Assert.Contains("Oviedo(Asturias)", asPaginas[1]);
			Assert.Contains("Inmovilizado", asPaginas[0]);
			Assert.Contains("Grua torre", asPaginas[0]);
			// The lines are counted across both pages by the pattern code, "Cemento", "2,5". The
			// 30 real lines match and the 12 padding rows do not.
			Assert.Equal(30, asPaginas.Sum(sPagina => sPagina.Split('\n').Count(sLinea => System.Text.RegularExpressions.Regex.IsMatch(sLinea, "^A[0-3][0-9]\tCemento\t2,5\t"))));
		}

		[Fact]
		public void LaExportacionEscribeLosValoresDelAlbaran()
		{
			AlbaranDeIntercambios1 objReport = new AlbaranDeIntercambios1(Albaran101());
			objReport.Run();
			string sFichero = Path.Combine(Path.GetTempPath(), "albaran101.pdf");
			new DataDynamics.ActiveReports.Export.Pdf.PdfExport().Export(objReport.Document, sFichero);
			// A single-byte encoding maps each PDF byte to one character, so the text operators
			// such as "(…) Tj" can be searched as strings.
			string sContenido = System.Text.Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(sFichero));
			File.Delete(sFichero);
			Assert.StartsWith("%PDF", sContenido);
			Assert.Contains("(Suministros Norte) Tj", sContenido);
			Assert.Contains("(2 / ) Tj", sContenido);
		}

		[Fact]
		public void LasLineasSeRellenanHastaPaginasDe21()
		{
			DataTable objLineas = Albaran101().Tables["Lineas"];
			// 30 lines are padded to the next multiple of 21, which is 42. Rows 30 to 41 hold
			// DBNull.
			Assert.Equal(42, objLineas.Rows.Count);
			Assert.Equal(DBNull.Value, objLineas.Rows[30]["CodigoArticulo"]);
			// CentroLineas1 takes the destination asset LIIDInmo, "INM02", not the origin INM01.
			Assert.Equal("INM02", objLineas.Rows[0]["CentroLineas1"]);
		}

		// A fixed-asset purchase cannot be exchanged; a supplier code that is not a number cannot
		// be linked to a supplier.
		[Theory]
		[InlineData(102, "compra de inmovilizado")]
		[InlineData(103, "no es numérico")]
		public void UnAlbaranQueNoSePuedeGenerarLoDice(long iNumero, string sMotivo)
		{
			// Note 102's line has type "CI" and note 103's supplier is "ABC". In both cases the
			// exception message must name the reason.
			ZalvovexExceptionOld objError = Assert.Throws<ZalvovexExceptionOld>(() => Intercambios.dsAlbaranDeIntercambios(iNumero, "", "", "", "", ""));
			Assert.Contains(sMotivo, objError.Message);
		}
	}
}
