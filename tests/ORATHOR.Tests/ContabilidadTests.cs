/*
 * Runs the accounting jobs against a database after a login, each test on its own company codes.
 * Sesion lazily opens one shared connection under a lock and seeds the sectoral chart and company
 * B2T's 2099 entries once per process. Contestador and the shared Sesion class's Respondiendo
 * close the dialogs a screen raises while it runs. Tests either open screens through the menu
 * loader or build forms and the Core directly, seed rows, drive private controls by name through
 * reflection, check the grid or the tables, and delete their rows in finally. Shared state is the
 * static connection, DatosUserGeneral, the main menu form and the Conexiones folder beside the
 * runner.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BrariTor;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Contabilidad.InformesContables.CuentasAnuales;
using VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.Reportes;
using VelvoRia.WinForms.ModuloContabilidad.ConfiguracionContable.Ficheros;
using Zalvovex.BasesDatos;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Contabilidad's jobs on MariaDB after a login (as PantallasTests): the chart of accounts and the annual accounts.
    /// The tests keep to their own companies (B2T, B2O, B2D) and to report 3, the abbreviated profit and loss account
    /// CREACIONBBDD ships.
    /// </summary>
    public class ContabilidadTests
    {
        /// <summary>
        /// Guards the one-time setup in Sesion so that concurrent callers open the connection and
        /// insert the seed rows only once.
        /// </summary>
        private static readonly object objCandado = new object();
        /// <summary>
        /// The connection every caller of Sesion shares after the first call; it stays open for the
        /// rest of the process.
        /// </summary>
        private static BBDD objSesion;

        // The connection a login registers, the sectoral chart holding report 3's accounts, and company B2T's entries of 2099: sales 1000, purchases 400.
        internal static BBDD Sesion()
        {
            // The null check and the setup sit under one lock; two threads passing the check
            // together would both seed MOVIMIEN and could double B2T's totals.
            lock (objCandado)
            {
                // Once set, the seeding below is skipped, so each test sees the same 1000 sales
                // and 400 purchases.
                if (objSesion != null) return objSesion;
                string sBase = AppDomain.CurrentDomain.BaseDirectory;
                Configuration.CopyDirectory(new DirectoryInfo(Path.Combine(sBase, "Config")), new DirectoryInfo(Path.Combine(sBase, "ConfiguracionesZALVOVEX")));
                // Loads the connection settings that Conexion.CadenaConexion gives on the next
                // lines.
                Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
                Configuration.OnExternalApplicationStart(Path.Combine(sBase, "ConfiguracionesZALVOVEX"));
                // Opened with the loaded connection string and registered below as the program's
                // main connection, as a login does.
                BBDD objBBDD = new BBDD(Conexion.CadenaConexion, Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS);
                objBBDD.AbrirConexion();
                ORATHOR.Comunicacion.BBDDOrathor.SetConexionPrincipal(objBBDD);
                DatosUserGeneral.Nombre = "PRUEBAS";
                // Puts into chart '01' each account report 3 uses, typed 'G' when it starts with 6
                // and 'I' otherwise: '6000001' gives G, '7000001' gives I. '79999' is left out so
                // the test of unknown accounts finds it missing, and NOT EXISTS keeps a rerun from
                // inserting duplicates.
                objBBDD.ExecuteNonQuery("INSERT INTO MAECUSEL (MACUCOD, MACUCTA, MACUCDS, MACUBOR, MACUTIP) SELECT DISTINCT '01', CUENTACONTABLE, 'Cuenta', 'N', CASE WHEN CUENTACONTABLE LIKE '6%' THEN 'G' ELSE 'I' END " +
                    "FROM NET04INFORMESCUENTAS C WHERE IDINFORME = 3 AND CUENTACONTABLE <> '79999' AND NOT EXISTS (SELECT 1 FROM MAECUSEL M WHERE M.MACUCOD = '01' AND M.MACUCTA = C.CUENTACONTABLE)");
                // Clears B2T's entries first so the two inserts below leave exactly one sale and
                // one purchase, whatever an earlier run left.
                objBBDD.ExecuteNonQuery("DELETE FROM MOVIMIEN WHERE ASIEMP = 'B2T'");
                // Sales: a credit of 1000 on 7000001, dated inside 2099.
                objBBDD.ExecuteNonQuery("INSERT INTO MOVIMIEN (ASIEJE, ASIEMP, ASINRO, MOVNRO, MOVCTAC, MOVDEB, MOVHAB, MOVFASI) VALUES ('2099', 'B2T', 1, 1, '7000001', 0, 1000, TO_DATE('15/03/2099', 'DD/MM/YYYY'))");
                // Purchases: a debit of 400 on 6000001, so the result is 1000 - 400 = 600.
                objBBDD.ExecuteNonQuery("INSERT INTO MOVIMIEN (ASIEJE, ASIEMP, ASINRO, MOVNRO, MOVCTAC, MOVDEB, MOVHAB, MOVFASI) VALUES ('2099', 'B2T', 1, 2, '6000001', 400, 0, TO_DATE('15/03/2099', 'DD/MM/YYYY'))");
                // Set only after all the seeding succeeds; if a statement throws, the field stays
                // null and the next call repeats the whole setup.
                objSesion = objBBDD;
                return objSesion;
            }
        }

        // Closes the dialogs a screen opens (the runner has no one to answer them) and gives their text.
        internal static Timer Contestador(Action<Form> fnVista)
        {
            // A Windows Forms timer, which ticks on the UI thread only while messages are pumped,
            // for instance inside a modal dialog's own loop.
            Timer objTimer = new Timer { Interval = 100 };
            objTimer.Tick += delegate
            {
                // ToList takes a snapshot because Close changes Application.OpenForms while it is
                // being enumerated; only modal forms are closed, so the screen under test stays
                // open.
                foreach (Form objAbierta in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The callback sees each dialog before it is closed, for instance to read its
                    // text.
                    fnVista(objAbierta);
                    objAbierta.Close();
                }
            };
            objTimer.Start();
            // The caller disposes the timer, which stops it; the using blocks below do this.
            return objTimer;
        }

        // The pages of a report preview's report (-1 for another window).
        internal static int Paginas(Form objVista) =>
            (objVista.GetType().GetField("rpt", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(objVista) as DataDynamics.ActiveReports.ActiveReport3)?.Document.Pages.Count ?? -1;

        // The ContaPlus export (menu 0400252, its description box on a transparent background) opens inside the main menu,
        // and without a company chosen generates nothing and says why.
        [Fact]
        public void LaExportacionAContaPlusAbreYSinEmpresaNoGenera()
        {
            // Written out in full because inside this class the name Sesion means the method
            // above, not the shared class.
            ORATHOR.Tests.Sesion.Abrir();
            Form objMenu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            // Counted before opening so the check below proves exactly one new child window.
            int iAbiertas = objMenu.MdiChildren.Length;
            objMenu.Show(); // the screen's buttons answer only on a shown window
            objMenu.Enabled = true; // Mono can leave it disabled after another test's dialog
            try
            {
                // Opens the export as a click on its main menu option does.
                VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.execute("0400252", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CONTABILIDAD);
                Assert.Equal(iAbiertas + 1, objMenu.MdiChildren.Length);
                // The using disposes the export screen, and the finally below hides the menu
                // again.
                using (Form objExportacion = objMenu.MdiChildren.Last())
                {
                    objExportacion.Enabled = true;
                    // Generar is pressed with no company chosen.
                    ORATHOR.Tests.Sesion.Control<Button>(objExportacion, "objZalvovexButtonGenerar").PerformClick();
                    // The error provider is a private field, read by reflection; its message is
                    // set on the company combo.
                    ErrorProvider objErrores = (ErrorProvider)objExportacion.GetType().GetField("objErrorProviderEmp", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objExportacion);
                    Assert.Equal("Debe seleccionar una empresa", objErrores.GetError(ORATHOR.Tests.Sesion.Control<Control>(objExportacion, "objZalvovexDomainComboBoxEmpresa")));
                }
            }
            finally { objMenu.Hide(); }
        }

        // The chart of accounts copy adds to the destination company and year the accounts it lacks, and keeps its own.
        [Fact]
        public void ElPlanDeCuentasSeCopiaSinPisarLasCuentasDelDestino()
        {
            BBDD objBBDD = Sesion();
            // Both companies start empty so the count of copied accounts depends only on the three
            // inserts below.
            objBBDD.ExecuteNonQuery("DELETE FROM PLANCTAS WHERE EMIBCOD IN ('B2O', 'B2D')");
            objBBDD.ExecuteNonQuery("INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTADES) VALUES ('B2O', '2099', '5720001', 'Banco')");
            objBBDD.ExecuteNonQuery("INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTADES) VALUES ('B2O', '2099', '4000001', 'Proveedor')");
            // Destination B2D for 2100 already has 5720001 under its own description; only 4000001
            // is missing, so the copy should add one account and keep 'Banco propio'.
            objBBDD.ExecuteNonQuery("INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTADES) VALUES ('B2D', '2100', '5720001', 'Banco propio')");
            // The timer closes any dialog the copy raises; the using blocks dispose the form first
            // and then the timer.
            using (Contestador(f => { }))
            using (CopiarPlanCuentasForm objCopia = new CopiarPlanCuentasForm())
            {
                objCopia.Show();
                string[] asValores = { "B2O", "2099", "B2D", "2100" };
                // Each text box takes the value at its position in the Controls collection: source
                // company, source year, destination company, destination year; more than four
                // boxes would throw.
                foreach (var objCaja in objCopia.Controls.OfType<TextBox>().Select((c, i) => new { c, i })) objCaja.c.Text = asValores[objCaja.i];
                // Single throws unless the form has exactly one button.
                objCopia.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(1, objCopia.CuentasCopiadas);
            }
            // Trimmed because the stored description can come back padded.
            Assert.Equal("Banco propio", objBBDD.ExecuteString("SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = 'B2D' AND EJCOD = '2100' AND CTACOD = '5720001'").Trim());
            Assert.Equal("Proveedor", objBBDD.ExecuteString("SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = 'B2D' AND EJCOD = '2100' AND CTACOD = '4000001'").Trim());
        }

        // The copy opened from the menu (0400121) refuses an empty destination, as the other screens refuse empty fields:
        // nothing is copied into company '' and year ''.
        [Fact]
        public void ElPlanDeCuentasNoSeCopiaSinDestino()
        {
            BBDD objBBDD = Sesion();
            // Also removes a copy of 5720099 under a blank or NULL company, which a run that
            // copied into an empty destination would leave.
            objBBDD.ExecuteNonQuery("DELETE FROM PLANCTAS WHERE EMIBCOD = 'B2V' OR (CTACOD = '5720099' AND COALESCE(TRIM(EMIBCOD), '') = '')");
            objBBDD.ExecuteNonQuery("INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTADES) VALUES ('B2V', '2099', '5720099', 'Banco')");
            // Opens the chart copy through its main menu option 0400121.
            Form objCopia = TercerosTests.Abrir("0400121", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CONTABILIDAD);
            try
            {
                TextBox[] aoCajas = objCopia.Controls.OfType<TextBox>().ToArray();
                // Each box takes the focus before its text, as when the user moves from box to
                // box.
                aoCajas[0].Focus();
                aoCajas[0].Text = "B2V"; // typed in the source boxes, the destination left empty
                aoCajas[1].Focus();
                aoCajas[1].Text = "2099";
                // Runs the click and closes every dialog it opens, giving back their text to
                // check.
                string sDialogos = global::ORATHOR.Tests.Sesion.Respondiendo(objCopia.Controls.OfType<Button>().Single().PerformClick, f => f.Close());
                Assert.Contains("Debe introducir", sDialogos);
                // No row of 5720099 under an empty company proves the copy did not run.
                Assert.Equal(0L, objBBDD.ExecuteInt64("SELECT COUNT(*) FROM PLANCTAS WHERE CTACOD = '5720099' AND COALESCE(TRIM(EMIBCOD), '') = ''"));
            }
            finally
            {
                // Runs even when an assert fails, so the next run starts without these rows.
                objBBDD.ExecuteNonQuery("DELETE FROM PLANCTAS WHERE EMIBCOD = 'B2V' OR (CTACOD = '5720099' AND COALESCE(TRIM(EMIBCOD), '') = '')");
                TercerosTests.Cerrar(objCopia);
            }
        }

        // The annual accounts add each account's entries of the year into its lines and up to the result, and print.
        [Fact]
        public void LasCuentasAnualesSumanLosApuntesDelEjercicioYSeImprimen()
        {
            // Called for its seed rows: the B2T entries and the chart holding report 3's accounts.
            Sesion();
            // The Core is disposed when the block ends.
            using (ICore core = CoreFactory.createCore())
            {
                ConfigInforme objInforme = core.readConfigInforme(3);
                // Totals for company B2T, year 2099, over the whole year, so both March entries
                // count.
                core.generarTotalesConfigInforme(objInforme, "B2T", "2099", new DateTime(2099, 1, 1), new DateTime(2099, 12, 31));
                // Node 9 takes the 1000 credited to sales as positive, node 12 the 400 debited to
                // purchases as -400, and the root adds them: 1000 - 400 = 600; index 0 is the
                // first column.
                Assert.Equal(1000m, objInforme.Nodos.Values.Single(n => n.IdNodo == 9).SubTotales[0]);
                Assert.Equal(-400m, objInforme.Nodos.Values.Single(n => n.IdNodo == 12).SubTotales[0]);
                Assert.Equal(600m, objInforme.RaizArbol.SubTotales[0]);
                // The totals become the dataset the preview prints; at least one page shows the
                // report rendered.
                DataSet dsInforme = core.generarDataSetReportConfigInforme(objInforme);
                using (FormReporteInformesContables objVista = new FormReporteInformesContables(new VelvoRia.Core.Comunes.EmpresaOrathor(), objInforme, dsInforme, "PERDIDAS Y GANANCIAS", new DateTime(2099, 1, 1), new DateTime(2099, 12, 31), false))
                    Assert.True(Paginas(objVista) > 0);
            }
        }

        // An account of the report missing from the sectoral chart is listed as such, and stops the totals.
        [Fact]
        public void UnaCuentaQueNoEstaEnElMaestroSeListaYNoDejaCalcular()
        {
            BBDD objBBDD = Sesion();
            // Removes a leftover row so the insert below does not duplicate it.
            objBBDD.ExecuteNonQuery("DELETE FROM NET04INFORMESCUENTAS WHERE IDINFORME = 3 AND CUENTACONTABLE = '79999'");
            objBBDD.ExecuteNonQuery("INSERT INTO NET04INFORMESCUENTAS (IDINFORME, IDNODO, CUENTACONTABLE, CTARESULTADO) VALUES (3, 9, '79999', 'N')");
            try
            {
                using (ICore core = CoreFactory.createCore())
                {
                    ConfigInforme objInforme = core.readConfigInforme(3);
                    // Lists the report's accounts missing from its chart; '79999' must be among
                    // them.
                    DataSet dsOtroMaestro = core.generarDataSetCtasOtroMaestro(objInforme);
                    Assert.Contains(dsOtroMaestro.Tables["CuentasOtroMaestro"].Rows.Cast<DataRow>(), r => Convert.ToString(r["Cuenta"]).Trim() == "79999");
                    using (FormReporteCuentasOtroMaestro objVista = new FormReporteCuentasOtroMaestro("Cuentas inexistentes en el Maestro", dsOtroMaestro))
                        Assert.True(Paginas(objVista) > 0);
                    // With that account in the report, working out totals must throw, and its
                    // message names NO_CUENTA.
                    Exception objError = Assert.ThrowsAny<Exception>(() => core.generarTotalesConfigInforme(objInforme, "B2T", "2099", new DateTime(2099, 1, 1), new DateTime(2099, 12, 31)));
                    Assert.Contains("NO_CUENTA", objError.Message);
                }
            }
            finally
            {
                // Restores report 3, or the annual accounts test would throw on the same account.
                objBBDD.ExecuteNonQuery("DELETE FROM NET04INFORMESCUENTAS WHERE IDINFORME = 3 AND CUENTACONTABLE = '79999'");
            }
        }

        // The suppliers' reconciliation (menu 0400106) lists a supplier whose acceptance account (4010..., linked to it) does
        // not balance with its accepted bills, with the account's balance, the portfolio amount and the difference. Under an
        // acceptance account it lists the bills of each payment document, also when two documents hold receipts of the same
        // number, and under a receipt that groups bills, in an acceptance or a retention account (4751...), those bills.
        [Fact]
        public void LaConciliacionDeProveedoresListaLaCuentaDeAceptacionDescuadrada()
        {
            // The fully written name again reaches the shared Sesion class rather than this
            // class's method.
            global::ORATHOR.Tests.Sesion.Abrir();
            DatosUserGeneral.Empresa = "B2Q";
            // The current year in two digits (2025 gives "25"), used as the year code of every row
            // seeded below.
            string sEjercicio = DateTime.Now.ToString("yy");
            // The same deletions run before seeding and in finally.
            string[] asLimpiar = { "DELETE FROM CARPAGO WHERE EMIBCOD = 'B2Q'", "DELETE FROM MOVIMIEN WHERE ASIEMP = 'B2Q'", "DELETE FROM PLANCTAS WHERE EMIBCOD = 'B2Q'",
                "DELETE FROM EMPCART1 WHERE EMIBCOD = 'B2Q'", "DELETE FROM EJERCICI WHERE EMIBCOD = 'B2Q'", "DELETE FROM REPRO WHERE PRRCOD = 99106", "DELETE FROM DOCCP WHERE DCPEMP = 'B2Q'" };
            global::ORATHOR.Tests.Sesion.Ejecutar(asLimpiar);
            // Account 40100106 has a credit of 300 (balance -300) and an accepted bill of 200
            // (portfolio 200), so the expected difference is -300 + 200 = -100.
            global::ORATHOR.Tests.Sesion.Ejecutar(
                "INSERT INTO EJERCICI (EMIBCOD, EJCOD, EJFINI, EJFFIN) VALUES ('B2Q', '" + sEjercicio + "', TO_DATE('01/01/2000', 'DD/MM/YYYY'), TO_DATE('31/12/2999', 'DD/MM/YYYY'))",
                "INSERT INTO EMPCART1 (EMIBCOD, EMCPNRO, EMCPORI, EMCPACE, EMCRTPRO) VALUES ('B2Q', 1, '4000', '4010', '4751')",
                "INSERT INTO REPRO (PRRCOD, PRRNOM, PRREMPR, PRRAPE1, PRRAPE2) VALUES (99106, 'Proveedor', ' ', 'Sin', 'Cuadrar')",
                "INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTATPRO) VALUES ('B2Q', '" + sEjercicio + "', '40100106', 99106)",
                "INSERT INTO MOVIMIEN (ASIEJE, ASIEMP, ASINRO, MOVNRO, MOVCTAC, MOVDEB, MOVHAB, MOVFASI) VALUES ('" + sEjercicio + "', 'B2Q', 1, 1, '40100106', 0, 300, SYSDATE)",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPIMP, CPTIP, CPRETEN, CPFECACEP, CPCTAACEP) VALUES ('B2Q', 99106, 'F-106', SYSDATE, 1, 200, 'R', 'N', SYSDATE, '40100106')",
                // Acceptance account 40100107: document 99107 holds bill F-107 (receipt 1), document 99108 the receipt 1 that
                // groups bill F-108. Retention account 47510106: receipt 2 groups bill F-109.
                "INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTATPRO) VALUES ('B2Q', '" + sEjercicio + "', '40100107', 99106)",
                "INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTATPRO) VALUES ('B2Q', '" + sEjercicio + "', '47510106', 99106)",
                "INSERT INTO DOCCP (DCPEMP, DCPCONT, DCPPRO, DCPCTAREC, DCPIMP) VALUES ('B2Q', 99107, 99106, '40100107', 100)",
                "INSERT INTO DOCCP (DCPEMP, DCPCONT, DCPPRO, DCPCTAREC, DCPIMP) VALUES ('B2Q', 99108, 99106, '40100107', 200)",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPIMP, CPTIP, CPRETEN, CPFECACEP, CPCTAACEP, CPNRODCP, CPRECAGRU) VALUES ('B2Q', 99106, 'F-107', SYSDATE, 1, 100, 'R', 'N', SYSDATE, '40100107', 99107, NULL)",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPIMP, CPTIP, CPRETEN, CPFECACEP, CPCTAACEP, CPNRODCP, CPRECAGRU) VALUES ('B2Q', 99106, ' ', SYSDATE, 1, 200, 'R', 'N', SYSDATE, '40100107', 99108, NULL)",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPIMP, CPTIP, CPRETEN, CPFECACEP, CPCTAACEP, CPNRODCP, CPRECAGRU) VALUES ('B2Q', 99106, 'F-108', SYSDATE, 1, 200, 'R', 'N', SYSDATE, '40100107', 99108, 1)",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPIMP, CPTIP, CPRETEN, CPCTAORI, CPRECAGRU) VALUES ('B2Q', 99106, ' ', SYSDATE, 2, 50, 'R', 'S', '47510106', NULL)",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPIMP, CPTIP, CPRETEN, CPCTAORI, CPRECAGRU) VALUES ('B2Q', 99106, 'F-109', SYSDATE, 1, 50, 'R', 'S', '47510106', 2)");
            // The search reads its connection in Conexiones beside the program, as installed: here the runner.
            DirectoryInfo objConexiones = new DirectoryInfo(Path.Combine(Application.StartupPath, "Conexiones"));
            // The folder is deleted afterwards only when this test created it, so a folder already
            // beside the runner stays.
            bool bCopiadas = !objConexiones.Exists;
            Configuration.CopyDirectory(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones")), objConexiones);
            Form objConciliacion = null;
            try
            {
                // The opening and the wait run inside Respondiendo so that dialogs raised by the
                // search are closed and their text kept.
                string sDialogos = global::ORATHOR.Tests.Sesion.Respondiendo(() =>
                {
                    objConciliacion = TercerosTests.Abrir("0400106", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CONTABILIDAD);
                    // The search runs on a private thread, read by reflection to wait for it.
                    var objBusqueda = (System.Threading.Thread)objConciliacion.GetType().GetField("objThreadBusquedaPrincipal", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objConciliacion);
                    // Waits up to 30 seconds, pumping messages every 20 ms so the search can hand
                    // its rows to the grid; after the limit it goes on and the asserts show the
                    // dialogs' text.
                    for (DateTime dtLimite = DateTime.Now.AddSeconds(30); objBusqueda.IsAlive && DateTime.Now < dtLimite; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                }, f => f.Close());
                // SingleOrDefault gives null when the account is not listed and throws when it is
                // listed twice.
                var objCuenta = global::ORATHOR.Tests.Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(objConciliacion, "objshmWinGrid_Principal").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .SingleOrDefault(r => Convert.ToString(r.Cells["CuentaContable"].Value) == "40100106");
                Assert.True(objCuenta != null, sDialogos);
                Assert.Contains("Cuadrar", Convert.ToString(objCuenta.Cells["NombreTercero"].Value));
                // -300 balance, 200 in portfolio, difference -100, as worked out for the seed rows
                // above.
                Assert.Equal(new[] { -300m, 200m, -100m }, new[] { "SaldoCuenta", "ImporteCartera", "Diferencia" }.Select(c => Convert.ToDecimal(objCuenta.Cells[c].Value)));
                // The invoice numbers of the bills under a row: an account's, or its grouping receipt's (no invoice number).
                Func<Infragistics.Win.UltraWinGrid.UltraGridRow, string[]> fnFacturas = objFila => objFila?.ChildBands[0].Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .Select(r => Convert.ToString(r.Cells["NumeroFactura"].Value)).OrderBy(s => s).ToArray();
                // Looks the grid up again on each call and finds the row of the given account, or
                // null.
                Func<string, Infragistics.Win.UltraWinGrid.UltraGridRow> fnCuenta = sCuenta => global::ORATHOR.Tests.Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(objConciliacion, "objshmWinGrid_Principal")
                    .Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().SingleOrDefault(r => Convert.ToString(r.Cells["CuentaContable"].Value) == sCuenta);
                // The grouping receipt is the child row whose invoice number reads empty.
                Func<string, Infragistics.Win.UltraWinGrid.UltraGridRow> fnAgrupado = sCuenta => fnCuenta(sCuenta)?.ChildBands[0].Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .SingleOrDefault(r => Convert.ToString(r.Cells["NumeroFactura"].Value) == "");
                // Under 40100107 come the grouping receipt (empty number) and F-107, sorted ""
                // first; the fallback to an empty array makes a missing account fail this assert
                // with the dialogs' text rather than throw.
                Assert.True(new[] { "", "F-107" }.SequenceEqual(fnFacturas(fnCuenta("40100107")) ?? new string[0]), sDialogos);
                // F-108 shows under the receipt 1 of document 99108 that groups it, kept apart
                // from document 99107's receipt 1.
                Assert.Equal(new[] { "F-108" }, fnFacturas(fnAgrupado("40100107")));
                // The same grouping holds under retention account 47510106, receipt 2 with bill
                // F-109.
                Assert.Equal(new[] { "F-109" }, fnFacturas(fnAgrupado("47510106")));
            }
            finally
            {
                // A screen that never opened is not closed; the rows and the copied folder are
                // removed either way.
                if (objConciliacion != null) TercerosTests.Cerrar(objConciliacion);
                if (bCopiadas) objConexiones.Delete(true);
                global::ORATHOR.Tests.Sesion.Ejecutar(asLimpiar);
            }
        }

        // The accounting configuration's SRI VAT types (menu 0400245): a new type with a percentage over 100 is refused, and
        // saved once it is between 0 and 100.
        [Fact]
        public void LosTiposDeIvaSriSeDanDeAltaConPorcentajeEntre0Y100()
        {
            global::ORATHOR.Tests.Sesion.Abrir();
            // Removes a type 99 left by an earlier run so the null check after the first save is
            // meaningful.
            global::ORATHOR.Tests.Sesion.Ejecutar("DELETE FROM RETIVASRI WHERE CODIVASRI = 99");
            Form tipos = TercerosTests.Abrir("0400245", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CONTABILIDAD);
            try
            {
                string sDialogos = global::ORATHOR.Tests.Sesion.Respondiendo(() =>
                {
                    // F3 adds a new line, which is the grid's last row filled below.
                    global::ORATHOR.Tests.Sesion.Llamar(tipos, "F3");
                    var objGrid = global::ORATHOR.Tests.Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(tipos, "objZalvovexWinGridTipoIva");
                    var objTipo = objGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Last();
                    objTipo.Cells["CODIVASRI"].Value = 99;
                    objTipo.Cells["INIIVASRI"].Value = new DateTime(2099, 1, 1);
                    objTipo.Cells["DESIVASRI"].Value = "ORTPRU iva";
                    // 150 is over 100, so F2 below must save nothing.
                    objTipo.Cells["PORIVASRI"].Value = 150m;
                    global::ORATHOR.Tests.Sesion.Llamar(tipos, "F2");
                    // No row of code 99 after saving 150.
                    Assert.Null(global::ORATHOR.Tests.Sesion.Valor("SELECT PORIVASRI FROM RETIVASRI WHERE CODIVASRI = 99"));
                    // 12 is between 0 and 100, so the second F2 stores it.
                    objTipo.Cells["PORIVASRI"].Value = 12m;
                    global::ORATHOR.Tests.Sesion.Llamar(tipos, "F2");
                }, f => f.Close());
                // Assert.True with a message so a failure shows the dialogs the screen raised.
                Assert.True(12m == Convert.ToDecimal(global::ORATHOR.Tests.Sesion.Valor("SELECT PORIVASRI FROM RETIVASRI WHERE CODIVASRI = 99")), sDialogos);
            }
            finally
            {
                TercerosTests.Cerrar(tipos);
            }
        }

        // The SRI VAT types (menu 0400245) refuse a code's period that encloses an earlier one or starts inside an earlier
        // open-ended one, and save the code's periods once they do not overlap.
        [Fact]
        public void LosTiposDeIvaSriNoSeGuardanConPeriodosSolapados()
        {
            global::ORATHOR.Tests.Sesion.Abrir();
            global::ORATHOR.Tests.Sesion.Ejecutar("DELETE FROM RETIVASRI WHERE CODIVASRI = 98");
            Form tipos = TercerosTests.Abrir("0400245", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CONTABILIDAD);
            // Counts the saved periods of code 98.
            Func<long> fnGuardados = () => Convert.ToInt64(global::ORATHOR.Tests.Sesion.Valor("SELECT COUNT(*) FROM RETIVASRI WHERE CODIVASRI = 98"));
            try
            {
                string sDialogos = global::ORATHOR.Tests.Sesion.Respondiendo(() =>
                {
                    var objGrid = global::ORATHOR.Tests.Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(tipos, "objZalvovexWinGridTipoIva");
                    // Adds a line with F3 and fills it as type 98 at 12%; the end date is an
                    // object so DBNull can stand for an open end.
                    Func<DateTime, object, Infragistics.Win.UltraWinGrid.UltraGridRow> fnPeriodo = (dDesde, oHasta) =>
                    {
                        global::ORATHOR.Tests.Sesion.Llamar(tipos, "F3");
                        var objTipo = objGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Last();
                        objTipo.Cells["CODIVASRI"].Value = 98;
                        objTipo.Cells["INIIVASRI"].Value = dDesde;
                        objTipo.Cells["FINIVASRI"].Value = oHasta;
                        objTipo.Cells["DESIVASRI"].Value = "ORTPRU iva";
                        objTipo.Cells["PORIVASRI"].Value = 12m;
                        return objTipo;
                    };
                    // March to June 2099.
                    fnPeriodo(new DateTime(2099, 3, 1), new DateTime(2099, 6, 30));
                    // January to December encloses March to June, so the save must be refused.
                    var objAnual = fnPeriodo(new DateTime(2099, 1, 1), new DateTime(2099, 12, 31)); // encloses March to June
                    global::ORATHOR.Tests.Sesion.Llamar(tipos, "F2");
                    // Nothing is saved, not even the March to June line, which overlaps nothing
                    // else.
                    Assert.Equal(0L, fnGuardados());
                    objAnual.Cells["INIIVASRI"].Value = new DateTime(2099, 7, 1);
                    // Now the second line starts in July with no end, clear of March to June.
                    objAnual.Cells["FINIVASRI"].Value = DBNull.Value; // open-ended from July
                    // August to September lies inside the open period from July, so saving is
                    // refused again.
                    var objAgosto = fnPeriodo(new DateTime(2099, 8, 1), new DateTime(2099, 9, 30)); // inside it
                    global::ORATHOR.Tests.Sesion.Llamar(tipos, "F2");
                    Assert.Equal(0L, fnGuardados());
                    // Moved to 2098, it lies before both other periods, so the three lines save.
                    objAgosto.Cells["INIIVASRI"].Value = new DateTime(2098, 8, 1);
                    objAgosto.Cells["FINIVASRI"].Value = new DateTime(2098, 9, 30);
                    global::ORATHOR.Tests.Sesion.Llamar(tipos, "F2");
                }, f => f.Close());
                Assert.True(3L == fnGuardados(), sDialogos);
            }
            finally
            {
                // Closing may ask to save, so it also runs with dialogs closed.
                global::ORATHOR.Tests.Sesion.Respondiendo(() => TercerosTests.Cerrar(tipos), f => f.Close());
                global::ORATHOR.Tests.Sesion.Ejecutar("DELETE FROM RETIVASRI WHERE CODIVASRI = 98");
            }
        }

        // The company SRI data (menu 0400244): a line typed for company ZSR1 stays on screen, unsaved, when the user types
        // company ZSR2 and cancels the question to save; the code box goes back to ZSR1. So too when the user answers Yes
        // and the line, registered before its issue date, is not saved; and closing, answered Yes, then leaves it open.
        [Fact]
        public void LosDatosSriDeLaEmpresaSeConservanAlCancelarElCambioDeEmpresa()
        {
            global::ORATHOR.Tests.Sesion.Abrir();
            string[] asLimpiar = { "DELETE FROM EMPRESASSRI WHERE EMIBCOD IN ('ZSR1', 'ZSR2')", "DELETE FROM EMPRESAS WHERE EMIBCOD IN ('ZSR1', 'ZSR2')" };
            global::ORATHOR.Tests.Sesion.Ejecutar(asLimpiar);
            global::ORATHOR.Tests.Sesion.Ejecutar("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZSR1', 'Empresa SRI uno')", "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZSR2', 'Empresa SRI dos')");
            Form datos = TercerosTests.Abrir("0400244", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CONTABILIDAD);
            var objCodigo = global::ORATHOR.Tests.Sesion.Control<Control>(datos, "objZalvovexTextEditor_CodEmpresa");
            var objGrid = global::ORATHOR.Tests.Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(datos, "objZalvovexWinGridComprobantesSRI");
            // Types a company code and calls the private Enter key handler by reflection, as when
            // the user presses Enter.
            Action<string> fnEmpresa = sEmpresa => // typed, then Enter
            {
                objCodigo.Text = sEmpresa;
                datos.GetType().GetMethod("objZalvovexTextEditor_CodEmpresa_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(datos, new object[] { objCodigo, new KeyEventArgs(Keys.Enter) });
            };
            try
            {
                fnEmpresa("ZSR1");
                // A new line for ZSR1, with SRI code 1 set on the grid's single row.
                global::ORATHOR.Tests.Sesion.Llamar(datos, "F3");
                objGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single().Cells["EMIBSRICOD"].Value = 1;
                // Changing to ZSR2 asks whether to save; Cancelar must keep ZSR1 and its line.
                string sDialogos = global::ORATHOR.Tests.Sesion.Respondiendo(() => fnEmpresa("ZSR2"),
                    f => Contestar(f, "Cancelar"));
                Assert.Contains("guardar", sDialogos);
                Assert.Equal("ZSR1", objCodigo.Text);
                Assert.Equal("ZSR1", Convert.ToString(objGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single().Cells["EMIBCOD"].Value));
                var objLinea = objGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single();
                // The registration date, 1 January 2030, comes before the issue date, 1 February
                // 2030, so saving the line fails.
                objLinea.Cells["EMIBSRIFREG"].Value = new DateTime(2030, 1, 1);
                objLinea.Cells["EMIBSRIFEMI"].Value = new DateTime(2030, 2, 1);
                // Answering Yes attempts the save, which fails, so the screen stays on ZSR1 with
                // its line.
                global::ORATHOR.Tests.Sesion.Respondiendo(() => fnEmpresa("ZSR2"), f => Contestar(f, "Si"));
                Assert.Equal("ZSR1", objCodigo.Text);
                Assert.Equal("ZSR1", Convert.ToString(objGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single().Cells["EMIBCOD"].Value));
                // Closing answered Yes tries to save the same line; the failure keeps the screen
                // open.
                global::ORATHOR.Tests.Sesion.Respondiendo(datos.Close, f => Contestar(f, "Si"));
                Assert.False(datos.IsDisposed, "the screen closed without saving its line");
                Assert.Single(objGrid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>());
                // Nothing of ZSR1 reached EMPRESASSRI.
                Assert.Equal(0m, Convert.ToDecimal(global::ORATHOR.Tests.Sesion.Valor("SELECT COUNT(*) FROM EMPRESASSRI WHERE EMIBCOD = 'ZSR1'")));
            }
            finally
            {
                // Answered No, the unsaved line is dropped and the screen closes.
                global::ORATHOR.Tests.Sesion.Respondiendo(() => TercerosTests.Cerrar(datos), f => Contestar(f, "No"));
                global::ORATHOR.Tests.Sesion.Ejecutar(asLimpiar);
            }
        }

        // A report configuration that has a special account is deleted (as F11 of menu 0400251 does) together with it.
        [Fact]
        public void UnInformeConCuentasEspecialesSeBorraConEllas()
        {
            BBDD objBBDD = Sesion();
            // Special accounts and structure first, then the report, so no child row outlives its
            // report.
            string[] asLimpiar = { "DELETE FROM NET04INFORMESCUENTASESPECIALES WHERE IDINFORME = 99251", "DELETE FROM NET04INFORMESESTRUCTURA WHERE IDINFORME = 99251",
                "DELETE FROM NET04INFORMES WHERE IDINFORME = 99251" };
            foreach (string sSentencia in asLimpiar) objBBDD.ExecuteNonQuery(sSentencia);
            // Report 99251 with a root node 1 and a detail node 2, and account 5720099 on node 2
            // for debit and credit balances.
            objBBDD.ExecuteNonQuery("INSERT INTO NET04INFORMES (IDINFORME, TIPOINFORME, DESCRIPCION, MAESTROCUENTAS, COLUMNAS) VALUES (99251, 'BS', 'Balance de pruebas', '01', 1)");
            objBBDD.ExecuteNonQuery("INSERT INTO NET04INFORMESESTRUCTURA (IDINFORME, IDNODO, IDNODOPADRE, TIPONODO, ORDEN, CODIGO, DESCRIPCION, NEGRITA, CURSIVA, SUBRAYADO, TAMAÑOLETRA, SALTOLINEAS, SALTOPAGINA, TOTAL) " +
                "VALUES (99251, 1, 0, 'NIV', 0, '10', 'Balance de pruebas', 'N', 'N', 'N', 9, 0, 'N', 'S')");
            objBBDD.ExecuteNonQuery("INSERT INTO NET04INFORMESESTRUCTURA (IDINFORME, IDNODO, IDNODOPADRE, TIPONODO, ORDEN, CODIGO, DESCRIPCION, NEGRITA, CURSIVA, SUBRAYADO, TAMAÑOLETRA, SALTOLINEAS, SALTOPAGINA, TOTAL) " +
                "VALUES (99251, 2, 1, 'DET', 1, ' ', 'Tesorería', 'N', 'N', 'N', 8, 0, 'N', 'N')");
            objBBDD.ExecuteNonQuery("INSERT INTO NET04INFORMESCUENTASESPECIALES (IDINFORME, CUENTACONTABLE, IDNODODEUDOR, IDNODOACREEDOR) VALUES (99251, '5720099', 2, 2)");
            try
            {
                using (ICore core = CoreFactory.createCore())
                {
                    // Deletes the report configuration as F11 of menu 0400251 does.
                    core.deleteConfigInforme(99251);
                    Assert.False(core.existsConfigInforme(99251));
                    // Its special accounts must be gone with it.
                    Assert.Empty(core.readCuentasEspecialesInforme(99251L));
                }
            }
            finally
            {
                // Runs even if the delete failed, so the next run starts clean.
                foreach (string sSentencia in asLimpiar) objBBDD.ExecuteNonQuery(sSentencia);
            }
        }

        // The ledger extract (report 8, opened as the report tree opens it) of March 2026 lists a movement with no credit:
        // debit 250, the credit read as 0 and the balance 250.
        [Fact]
        public void ElExtractoDeUnRangoDe2026ListaUnMovimientoSinHaber()
        {
            global::ORATHOR.Tests.Sesion.Abrir();
            string[] asLimpiar = { "DELETE FROM MOVIMIEN WHERE ASIEMP = 'B2E'", "DELETE FROM PLANCTAS WHERE EMIBCOD = 'B2E'" };
            global::ORATHOR.Tests.Sesion.Ejecutar(asLimpiar);
            // The movement's credit is NULL, the case the extract must list as 0.
            global::ORATHOR.Tests.Sesion.Ejecutar("INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD, CTADES) VALUES ('B2E', '2026', '5720001', 'Banco')",
                "INSERT INTO MOVIMIEN (ASIEJE, ASIEMP, ASINRO, MOVNRO, MOVCTAC, MOVDEB, MOVHAB, MOVFASI) VALUES ('2026', 'B2E', 1, 1, '5720001', 250, NULL, TO_DATE('15/03/2026', 'DD/MM/YYYY'))");
            // The report reads its connection in Conexiones beside the program, as installed: here the runner.
            DirectoryInfo objConexiones = new DirectoryInfo(Path.Combine(Application.StartupPath, "Conexiones"));
            // The folder is deleted afterwards only when this test created it.
            bool bCopiadas = !objConexiones.Exists;
            Configuration.CopyDirectory(new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones")), objConexiones);
            var menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Enabled = true;
            menu.Show();
            Form extracto = null;
            try
            {
                // Opens the ledger extract report as the report tree does.
                extracto = Orathor.Reports.Interfaz.ReportCaller.getReportScreen((int)VelvoRia.Data.ContabilidadDsExtractoMovimientos.CODINFORME,
                    VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Orathor, new GeneradorInformes.AccesoDatos.BDInterna(global::ORATHOR.Tests.Sesion.Abrir()));
                // Added as a child of the main menu so that closing it finds its MDI parent.
                menu.addFormMDI(extracto);
                // Company B2E, account 5720001 from and to, dates 1 to 31 March 2026, the range of
                // the seeded movement.
                global::ORATHOR.Tests.Sesion.Control<Control>(extracto, "objZalvovexTextEditorCodEmp").Text = "B2E";
                global::ORATHOR.Tests.Sesion.Control<Control>(extracto, "zalvovexTextEditorCuentaDesde").Text = "5720001";
                global::ORATHOR.Tests.Sesion.Control<Control>(extracto, "zalvovexTextEditorCuentaHasta").Text = "5720001";
                global::ORATHOR.Tests.Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(extracto, "objZalvovexDateTimeEditorFechaDesde").Value = new DateTime(2026, 3, 1);
                global::ORATHOR.Tests.Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(extracto, "objZalvovexDateTimeEditorFechaHasta").Value = new DateTime(2026, 3, 31);
                // Refreshes with dialogs closed and their text kept for the failure message.
                string sDialogos = global::ORATHOR.Tests.Sesion.Respondiendo(global::ORATHOR.Tests.Sesion.Control<Button>(extracto, "refreshButton").PerformClick, f => f.Close());
                var objFila = global::ORATHOR.Tests.Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(extracto, "objZalvovexWinGrid").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .SingleOrDefault(r => Convert.ToString(r.Cells["Cuenta"].Value).Trim() == "5720001");
                Assert.True(objFila != null, "The extract does not list the movement. " + sDialogos);
                // A DBNull cell counts as 0, so the credit is 0 and the balance 250 - 0 = 250.
                Assert.Equal(new[] { 250m, 0m, 250m }, new[] { "Debe", "Haber", "Saldo" }.Select(c => objFila.Cells[c].Value is DBNull ? 0m : Convert.ToDecimal(objFila.Cells[c].Value)));
            }
            finally
            {
                // If the report never opened, only the menu is hidden.
                if (extracto != null) TercerosTests.Cerrar(extracto); else menu.Hide();
                if (bCopiadas) objConexiones.Delete(true);
                global::ORATHOR.Tests.Sesion.Ejecutar(asLimpiar);
            }
        }

        // Answers a question with its button, and closes the screen's other dialogs.
        private static void Contestar(Form f, string sBoton)
        {
            // Only the program's message box is searched for the button, by its text; any other
            // form, or a missing button, is closed.
            Button objBoton = f is Zalvovex.Interfaces.Util.ZalvovexMessageBox ? global::ORATHOR.Tests.Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == sBoton) : null;
            if (objBoton != null) objBoton.PerformClick(); else f.Close();
        }
    }
}
