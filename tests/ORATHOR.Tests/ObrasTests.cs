/*
 * Drives the works and budgets module end to end. A test opens the shared session with
 * Sesion.Abrir, seeds its own rows through Sesion.Ejecutar, then shows a screen or calls a data
 * service, and checks both the controls and the stored rows read back with Sesion.Valor. Dialogs
 * raised while an action runs go to the callback passed to Sesion.Respondiendo, which fills in
 * searches, presses Si or Aceptar, or records the text through Aviso and closes the form; several
 * tests check the string it returns. ObraDePruebas and PresupuestoDePruebas rebuild one fixed work
 * and budget, deleting its dependent rows before inserting, so a test does not rely on an earlier
 * test's leftovers. Private members of screens and of the core are reached by reflection through
 * Evento, Llamar, Sesion.Llamar and GetField.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ORATHOR.Tests
{
    /// <summary>
    /// The works, budgets and measurement screens (Presupuestos de obra) as the main menu opens them after a login;
    /// their rows are those of works ZPO1/ZPO2, company ZPO, customer 99501, budget type ZP, price database ZPB.
    /// </summary>
    public class ObrasTests
    {
        // The text of a dialog: Mono's MessageBox draws it itself (field msgbox_text), the program's in its controls.
        private static string Aviso(Form f) =>
            Convert.ToString(f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f)
                ?? string.Join(" ", Sesion.Todos(f).Select(c => c.Text).Where(t => t.Length > 0)));

        // Generated certificates (menu 1200267): cancelling its search closes the screen as the menu shows it, and the menu
        // is left as it was.
        [Fact]
        public void CancelarLaBusquedaDeCertificacionesGeneradasDejaElMenu()
        {
            // Sesion.Abrir comes first in each test; where its result is kept, it is the database
            // handle that the data-service calls further down take as their last argument.
            Sesion.Abrir();
            // The menu form comes from a held reference; releasing "FormMenuPrincipal" in the
            // finally makes the next call build a new menu instead of reusing this shown one.
            Form menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            // The number of MDI children before the option runs is the baseline: a screen the
            // cancel failed to close would show up as one child more at the check below.
            int iHijas = menu.MdiChildren.Length;
            menu.Show(); // as after the login: the screen opens in the menu's MDI area
            // The try/finally releases and disposes the shown menu even when an assertion fails,
            // so a failed run does not hand a shown menu to the tests after it.
            try
            {
                // Loader.execute runs menu option 1200267 of the budgets module; each dialog it
                // raises is answered by closing it, which cancels the certification search, and
                // the texts of those dialogs come back in sAvisos.
                string sAvisos = Sesion.Respondiendo(() => VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.execute("1200267", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_PRESUPUESTOSOBRA), f => f.Close());
                // Pending window messages are processed here so that a screen closed by the cancel
                // has left MdiChildren and Application.OpenForms before they are counted.
                Application.DoEvents();
                // The cancelled dialog's text must mention opening a certification, which shows
                // the search was the dialog answered and not some other message.
                Assert.Contains("Abrir la certificación", sAvisos);
                // Equal counts mean the cancel left no new child in the menu; a count one higher
                // would mean the screen stayed open behind the closed search.
                Assert.Equal(iHijas, menu.MdiChildren.Length);
                // Application.OpenForms also covers forms not parented to the menu, so a
                // generated-certification screen left floating outside the MDI area also fails the
                // test.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormCertificacionGenerada);
            }
            finally
            {
                // The other tests open their screens in a menu never shown: the next one is built afresh.
                ORATHOR.Comunicacion.MenuPrincipal.liberarReferencia("FormMenuPrincipal");
                // The menu is disposed only after its reference is released, so no later test
                // receives a disposed form from getFormMenuPrincipal.
                menu.Dispose();
            }
        }

        // A works report (the cost deviations' preview) exported as text writes its file under the folder the screen
        // creates for its exports (C:\temp, its table's name), holding the report's rows.
        [Fact]
        public void ElInformeDeObraSeExportaATexto()
        {
            // This test needs no seeded rows; the report is built straight from an in-memory
            // DataSet rather than from the database.
            Sesion.Abrir();
            // The table's name is what the export uses as the file name, so it has to match the
            // file name checked at the path below.
            var dt = new System.Data.DataTable("ZPODesviaciones");
            dt.Columns.Add("Obra", typeof(string));
            dt.Columns.Add("Desviacion", typeof(decimal));
            // One row with work ZPO1 and a deviation of 1250.5; the check reads back only the text
            // ZPO1, so the decimal's formatting does not affect the result.
            dt.Rows.Add("ZPO1", 1250.5m);
            var ds = new System.Data.DataSet();
            ds.Tables.Add(dt);
            string sFichero = "C:/temp/ZPODesviaciones.txt"; // where Mono opens C:\temp\ZPODesviaciones.txt (MONO_IOMAP)
            // A file left by an earlier run is removed first, so finding ZPO1 in it afterwards can
            // only come from this export.
            if (System.IO.File.Exists(sFichero)) System.IO.File.Delete(sFichero);
            // The using block disposes the report before the file is read, so the form has
            // finished with the file by the time ReadAllText opens it.
            using (Form informe = new ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra.FormReporteDesviacionesCostoObra(ds, "Desviaciones de costos"))
            {
                // The form is shown so that its controls exist and the radio button and export
                // button below can be found and used.
                informe.Show();
                // Text format is picked before pressing export; with another format checked the
                // export would write a different file and the read below would find none.
                Sesion.Control<RadioButton>(informe, "radioButtonExportText").Checked = true;
                // PerformClick is passed as the action itself; any dialog the export raises, such
                // as a completion notice, is closed without inspection.
                Sesion.Respondiendo(Sesion.Control<Button>(informe, "buttonExportar").PerformClick, f => f.Close());
            }
            // The finally deletes the exported file whether or not the assertion passes, so the
            // folder is left as the test found it.
            try { Assert.Contains("ZPO1", System.IO.File.ReadAllText(sFichero)); }
            finally { System.IO.File.Delete(sFichero); }
        }

        // The works screen (menu 1200241) refuses a work missing what it checks, each missing field named, and saves nothing.
        [Fact]
        public void LaObraSinDatosSeRechaza()
        {
            // Every test in this class opens the same session first; nothing else is seeded here
            // because the test needs the work to be missing.
            Sesion.Abrir();
            // Deleting ZPO2 first makes the count of zero checked later prove that this run saved
            // nothing, not that no row happened to exist.
            Sesion.Ejecutar("DELETE FROM OBRAS WHERE OBRCOD = 'ZPO2'");
            // sAvisos gathers every dialog text the callback sees, one per line, so a single
            // Contains can look for each missing field across all the messages.
            string sAvisos = "";
            // The whole form lifetime runs inside Respondiendo so that the validation dialogs
            // raised by the confirm button are answered instead of blocking the test.
            Sesion.Respondiendo(() =>
            {
                using (Form obra = new VelvoRia.WinForms.ModuloPresupuestosObra.ObraBoundFormTest())
                {
                    // Show followed by DoEvents lets the form finish loading before its editors
                    // are filled, so loading cannot overwrite the typed values.
                    obra.Show();
                    Application.DoEvents();
                    // Only the work code and the address are filled; every other checked field
                    // stays empty so that validation has several fields to name.
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(obra, "objZalvovexTextEditorCodObra").Text = "ZPO2";
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(obra, "objZalvovexTextEditorDirec").Text = "Calle de pruebas";
                    // The confirm button runs the screen's checks; each refusal dialog it opens
                    // goes to the callback, which appends its text and closes it.
                    Sesion.Control<WelriTor.ZalvovexButton>(obra, "objZalvovexButtonConfirmarObra").PerformClick();
                }
            }, f => { sAvisos += Aviso(f) + "\n"; f.Close(); });
            // No ZPO2 row after the confirm: the refused work was not written even partially.
            Assert.Equal(0L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM OBRAS WHERE OBRCOD = 'ZPO2'")));
            // Each of these field names has to appear in some dialog text, so the screen must name
            // every missing field, not just stop at the first.
            foreach (string sFalta in new[] { "código de empresa", "descripción de la obra", "maestro de precios", "código postal", "código de cliente" })
                Assert.Contains(sFalta, sAvisos);
            // The work code was filled, so it must not be reported missing; this catches a check
            // that names all fields regardless of their content.
            Assert.DoesNotContain("código de obra", sAvisos);
        }

        // The cost estimate screens (menu 1200254, 1200264) open inside the main menu with their grid's child bands (the
        // bound objects' lists), so no band is missing and no dialog opens.
        [Theory]
        [InlineData("1200254")]
        [InlineData("1200264")]
        public void LosInformesDeCostoEstimadoAbrenConSusBandas(string sOpcion)
        {
            // The theory runs this body once per menu option, each run on its own freshly obtained
            // menu form.
            Sesion.Abrir();
            Form objMenu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            // The baseline count of open MDI children; the check below expects exactly one more
            // after the option runs.
            int iAbiertas = objMenu.MdiChildren.Length;
            // The menu is shown so the option opens its screen inside the menu's MDI area, where
            // MdiChildren can count it.
            objMenu.Show();
            try
            {
                // An empty string from Respondiendo means no dialog at all opened while the screen
                // loaded, which is how a missing grid band or a load error would show itself.
                string sAvisos = Sesion.Respondiendo(() => VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.execute(sOpcion, VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_PRESUPUESTOSOBRA), f => f.Close());
                Assert.Equal("", sAvisos);
                // Exactly one new child: the cost estimate screen opened inside the menu rather
                // than as a separate window.
                Assert.Equal(iAbiertas + 1, objMenu.MdiChildren.Length);
                // The last entry of MdiChildren is taken as the screen just opened and is closed
                // under Respondiendo, so any close prompt it raises is dismissed too.
                Sesion.Respondiendo(objMenu.MdiChildren.Last().Close, f => f.Close());
            }
            finally { objMenu.Hide(); }
        }

        // The works' attached images (FORMFICHEROSADJUNTOSOBRAS Imagen, CargarDocumentoBoundForm): the grid's preview column
        // draws the stored image (a red square here), not the name of its type.
        [Fact]
        public void LasImagenesDeLaObraSeVenEnLaRejilla()
        {
            // Each test opens the same session first; the rows this one needs are seeded on the
            // next statement.
            Sesion.Abrir();
            // Statements run in order: the work's files are deleted before the work itself, and
            // the work is inserted before its file row that refers to it.
            Sesion.Ejecutar("DELETE FROM NET12OBRASARCHIVOS WHERE OBRCOD = 'ZPOI'", "DELETE FROM OBRAS WHERE OBRCOD = 'ZPOI'",
                "INSERT INTO OBRAS (OBRCOD, OBRDES) VALUES ('ZPOI', 'Obra con imagenes')",
                "INSERT INTO NET12OBRASARCHIVOS (OBRCOD, IDARCHIVO, TIPO, NOMBRE, DESCRIPCION, ARCHIVO, PORDEFECTO) VALUES ('ZPOI', 1, 'Imagen', 'rojo.bmp', 'Cuadro rojo', " +
                    "X'424D660000000000000036000000280000000400000004000000010018000000000030000000130B0000130B000000000000000000000000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF0000FF', 'S')");
            // The finally removes both seeded rows however the test ends, in the same
            // child-then-parent order as the setup.
            try
            {
                // The core reads work ZPOI as the program does, and the stacked using blocks
                // dispose the form and then the core when the test ends.
                using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore())
                using (Form ficheros = new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.CargarDocumentoBoundForm(core.readObraOrathor("ZPOI"), "Imagen"))
                {
                    // Showing and pumping messages inside Respondiendo means any dialog raised
                    // while the files load is closed instead of blocking the test.
                    Sesion.Respondiendo(() => { ficheros.Show(); Application.DoEvents(); }, f => f.Close());
                    // The documents grid is found by its control name; the preview column is then
                    // located by name so column order does not matter.
                    var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(ficheros, "objZalvovexWinGridDocumentos");
                    // Column index and row 0 select the first file's preview cell; false asks for
                    // the whole cell rectangle even when part of it lies outside the visible area.
                    System.Drawing.Rectangle rCelda = objGrid.GetCellDisplayRectangle(objGrid.Columns["Imagen"].Index, 0, false);
                    // The bitmap is the grid's own size, so cell coordinates from
                    // GetCellDisplayRectangle can be used on it directly; using disposes it
                    // afterwards.
                    using (var objDibujo = new System.Drawing.Bitmap(objGrid.Width, objGrid.Height))
                    {
                        // DrawToBitmap renders the grid as it would paint on screen, so the pixels
                        // show what the preview cell actually draws, image or type name.
                        objGrid.DrawToBitmap(objDibujo, new System.Drawing.Rectangle(0, 0, objGrid.Width, objGrid.Height));
                        int iLado = Math.Min(rCelda.Width, rCelda.Height); // the square image fitted to the cell from its corner
                        // The sampled point is the middle of the image's square: for a cell at X
                        // 100, Y 20 of 80 by 30 pixels, iLado is 30 and the pixel read is at 115,
                        // 35.
                        System.Drawing.Color objCentro = objDibujo.GetPixel(rCelda.X + iLado / 2, rCelda.Y + iLado / 2);
                        // The limits leave room for blending at the edges while still telling a
                        // red fill apart from black or grey text on a white background; the
                        // message names the colour found when it fails.
                        Assert.True(objCentro.R > 200 && objCentro.G < 50 && objCentro.B < 50, "the preview cell shows " + objCentro);
                    }
                }
            }
            finally { Sesion.Ejecutar("DELETE FROM NET12OBRASARCHIVOS WHERE OBRCOD = 'ZPOI'", "DELETE FROM OBRAS WHERE OBRCOD = 'ZPOI'"); }
        }

        // Work ZPO1 of company ZPO for customer 99501, postal code 99501 and payment method ZPO, with no budget or certification yet.
        private static void ObraDePruebas()
        {
            // Rows are deleted from measurements, certifications and budget tables before the
            // work, and the work before its company, customer, payment and location rows; inserts
            // then go country, province, postal code, payment, customer, company and finally the
            // work, so each referenced row exists before anything points to it.
            Sesion.Ejecutar("DELETE FROM UNIMEDPR WHERE OBRCOD = 'ZPO1'", "DELETE FROM MEDPRODU WHERE OBRCOD = 'ZPO1'", "DELETE FROM CABMEDPR WHERE OBRCOD = 'ZPO1'",
                "DELETE FROM UNIMEDCE WHERE OBRCOD = 'ZPO1'", "DELETE FROM MEDCERTI WHERE OBRCOD = 'ZPO1'", "DELETE FROM FINALCER WHERE OBRCOD = 'ZPO1'",
                "DELETE FROM CABCERTI WHERE OBRCOD = 'ZPO1'", "DELETE FROM PARDESC3 WHERE OBRCOD = 'ZPO1'", "DELETE FROM UNIDADES WHERE OBRCOD = 'ZPO1'", "DELETE FROM DESCOMP WHERE OBRCOD = 'ZPO1'",
                "DELETE FROM PARDESCO WHERE OBRCOD = 'ZPO1'", "DELETE FROM PARUNIT WHERE OBRCOD = 'ZPO1'", "DELETE FROM CAPITULO WHERE OBRCOD = 'ZPO1'",
                "DELETE FROM OBRAPRES WHERE OBRCOD = 'ZPO1'", "DELETE FROM OBRAS2 WHERE OBRCOD = 'ZPO1'",
                "DELETE FROM OBRAS WHERE OBRCOD = 'ZPO1'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPO'", "DELETE FROM TECLI WHERE CLTCOD = 99501",
                "DELETE FROM FPAGO WHERE FPCOD = 'ZPO'", "DELETE FROM CPOSTALE WHERE CPOSCOD = 99501", "DELETE FROM PROVINCI WHERE REGICOD = 99501", "DELETE FROM PAIS WHERE PAISCOD = 'ZPO'",
                "INSERT INTO PAIS (PAISCOD, PAISNOM, PAISCONNEG, AUTOMATICO) VALUES ('ZPO', 'Pais de obras', 'N', 'N')",
                "INSERT INTO PROVINCI (REGICOD, REGIACOD, REGIDEN, PAISCOD) VALUES (99501, '99501', 'Provincia de obras', 'ZPO')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB, REGICOD) VALUES (99501, '99501', 'Poblacion de obras', 99501)",
                "INSERT INTO FPAGO (FPCOD, FPDES) VALUES ('ZPO', 'Contado')",
                "INSERT INTO TECLI (CLTCOD, CLTNOM) VALUES (99501, 'Cliente de obras')",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZPO', 'Empresa de obras')",
                "INSERT INTO OBRAS (OBRCOD, MAEUNIBDAT, OBREMP, OBRDES, OBRDIR, OBRCP, OBRCLICOD, OBRFPCOD, OBRFPRET, OBRENT, OBRTIPPART, OBRTIPIVA) " +
                "VALUES ('ZPO1', 'ZPO', 'ZPO', 'Obra de pruebas', 'Calle vieja', 99501, 99501, 'ZPO', 'ZPO', 'O', ' ', 'R')");
        }

        // Answers the work search with work sCodigo and closes every other dialog, adding its text to the list.
        private static Action<Form> EligiendoObra(string sCodigo, System.Collections.Generic.List<string> lstAvisos) => f =>
        {
            // Only the work search is answered by picking a row; any other form reaching this
            // callback is a message whose text is recorded.
            if (f is Zalvovex.WinForms.Util.ObraSearchBoundForm)
            {
                // The search grid is found by its control name inside the dialog passed to the
                // callback.
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(f, "objZalvovexWinGrid");
                // Single fails the test when the work code is missing from the search results or
                // appears more than once, instead of silently picking another row.
                objGrid.ActiveRow = objGrid.Rows.Single(r => Convert.ToString(r.Cells["Codigo"].Value).Trim() == sCodigo);
                // Accepting with the row active sends the chosen work back to the screen that
                // opened the search.
                Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButtonAceptar").PerformClick();
            }
            else { lstAvisos.Add(Aviso(f)); f.Close(); }
        };

        // The works screen loads a work found by its search, saves the address changed and deletes the work.
        [Fact]
        public void LaObraSeModificaYSeElimina()
        {
            // Each test opens the same session first; ObraDePruebas then rebuilds work ZPO1 and
            // its referenced rows from scratch.
            Sesion.Abrir();
            ObraDePruebas();
            // The list is filled by EligiendoObra, passed to Respondiendo below, with the text of
            // every dialog that is not the work search.
            var lstAvisos = new System.Collections.Generic.List<string>();
            Sesion.Respondiendo(() =>
            {
                using (Form obra = new VelvoRia.WinForms.ModuloPresupuestosObra.ObraBoundFormTest())
                {
                    obra.Show();
                    Application.DoEvents();
                    // The search button opens the work search, which EligiendoObra answers with
                    // ZPO1; the screen then loads that work's fields.
                    Sesion.Control<WelriTor.ZalvovexButton>(obra, "objZalvovexButtonBuscarObra").PerformClick();
                    // The company name comes from the seeded EMPRESAS row, showing the screen
                    // resolved the work's company code when loading it.
                    Assert.Equal("Empresa de obras", Sesion.Control<WelriTor.ZalvovexTextEditor>(obra, "objZalvovexTextEditorDesEmp").Text);
                    // Trim removes any padding around the customer's name before it is compared
                    // with the seeded TECLI row.
                    Assert.Equal("Cliente de obras", Sesion.Control<WelriTor.ZalvovexTextEditor>(obra, "objZalvovexTextEditorNomCli").Text.Trim());
                    // Only the address is changed, so the save below is checked on one field
                    // against a value that differs from the seeded one.
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(obra, "objZalvovexTextEditorDirec").Text = "Calle nueva";
                    Sesion.Control<WelriTor.ZalvovexButton>(obra, "objZalvovexButtonConfirmarObra").PerformClick();
                    // Exactly one dialog, the save confirmation, was raised between the search and
                    // the save; an extra warning would make this comparison fail.
                    Assert.Equal(new[] { "La obra se guardó correctamente" }, lstAvisos);
                    // The stored address is read back from the database, showing the save wrote
                    // the changed field and not just the screen.
                    Assert.Equal("Calle nueva", Convert.ToString(Sesion.Valor("SELECT OBRDIR FROM OBRAS WHERE OBRCOD = 'ZPO1'")).Trim());
                    // Any confirmation or message the delete raises is handled by EligiendoObra,
                    // which records it and closes it.
                    Sesion.Control<WelriTor.ZalvovexButton>(obra, "objZalvovexButtonEliminar").PerformClick();
                    // A count of zero confirms the work row itself was removed from OBRAS by the
                    // delete button.
                    Assert.Equal(0L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM OBRAS WHERE OBRCOD = 'ZPO1'")));
                }
            }, EligiendoObra("ZPO1", lstAvisos));
        }

        // The works screen (menu 1200241) stores a new work with every field filled under the next work code, which it shows.
        [Fact]
        public void LaObraNuevaSeGuarda()
        {
            // The session is opened as in the other tests, and ObraDePruebas then seeds the
            // company, customer, postal code and payment method the new work refers to.
            Sesion.Abrir();
            ObraDePruebas();
            // The cleanup matches on the description because the saved code is only known after
            // saving; the same statement runs before the test and in the finally.
            const string sBorrar = "DELETE FROM OBRAS WHERE OBRDES = 'Obra nueva de pruebas'";
            // A work left from an earlier run with this description is removed, so the single-row
            // read at the end can only find this run's work.
            Sesion.Ejecutar(sBorrar);
            var lstAvisos = new System.Collections.Generic.List<string>();
            // The screen is opened through its menu option, as a user opens it, rather than by
            // constructing the form directly.
            Form obra = TercerosTests.Abrir("1200241", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_PRESUPUESTOSOBRA);
            try
            {
                // fnEscribir sets a text editor's Text by control name, which keeps the long list
                // of fields below to one line each.
                Action<string, string> fnEscribir = (sEditor, sTexto) => Sesion.Control<WelriTor.ZalvovexTextEditor>(obra, sEditor).Text = sTexto;
                // ZPO3 is typed as the code, but the code checked afterwards is read back from the
                // editor, since the screen stores the work under its next code.
                fnEscribir("objZalvovexTextEditorCodObra", "ZPO3");
                fnEscribir("objZalvovexTextEditorDesObra", "Obra nueva de pruebas");
                fnEscribir("objZalvovexTextEditorDescDB", "ZPB");
                fnEscribir("objZalvovexTextEditorCodEmp", "ZPO");
                fnEscribir("objZalvovexTextEditorDirec", "Calle de la obra nueva");
                // Numeric editors take their Value rather than Text; 99501 refers to the postal
                // code row seeded by ObraDePruebas.
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(obra, "objZalvovexNumericEditorCodPos").Value = 99501;
                fnEscribir("objZalvovexTextEditorTel", "910000000");
                fnEscribir("objZalvovexTextEditorFax", "910000001");
                fnEscribir("objZalvovexTextEditorMail", "obra@pruebas.es");
                fnEscribir("objZalvovexTextEditorNroContrato", "C-1");
                fnEscribir("objZalvovexTextEditorJefe", "Jefe");
                fnEscribir("objZalvovexTextEditorAyud", "Ayudante");
                fnEscribir("objZalvovexTextEditorAdmi", "Administrativo");
                fnEscribir("objZalvovexTextEditorTecnico", "Tecnico");
                // The date editor is set through its DateTime property; the same day is expected
                // back in the query below, formatted by TO_CHAR.
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(obra, "objZalvovexDateTimeEditorAlta").DateTime = new DateTime(2026, 3, 2);
                // The customer code 99501 is the TECLI row seeded by ObraDePruebas.
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(obra, "objZalvovexNumericEditorCodCli").Value = 99501;
                fnEscribir("objZalvovexTextEditorFPago", "ZPO");
                fnEscribir("objZalvovexTextEditorFPagoRet", "ZPO");
                // Every dialog the confirm raises is recorded and closed, so the check on the next
                // line sees all of them.
                Sesion.Respondiendo(Sesion.Control<WelriTor.ZalvovexButton>(obra, "objZalvovexButtonConfirmarObra").PerformClick, f => { lstAvisos.Add(Aviso(f)); f.Close(); });
                // The save confirmation alone must appear; a validation message for any field
                // would make the list longer and fail this check.
                Assert.Equal(new[] { "La obra se guardó correctamente" }, lstAvisos);
                // The code shown after saving is the one the screen stored the work under, and it
                // is used to find the new row.
                string sCodigo = Sesion.Control<WelriTor.ZalvovexTextEditor>(obra, "objZalvovexTextEditorCodObra").Text;
                // The query joins six stored columns into one string so a single comparison checks
                // company, address, postal code, customer, manager and creation date; TRIM drops
                // any padding on the text columns before joining.
                Assert.Equal("ZPO|Calle de la obra nueva|99501|99501|Jefe|2026-03-02", Convert.ToString(Sesion.Valor("SELECT OBREMP || '|' || TRIM(OBRDIR) || '|' || OBRCP || '|' || OBRCLICOD || '|' || TRIM(OBRJOBR) || '|' || " +
                    "TO_CHAR(OBRFECALT, 'YYYY-MM-DD') FROM OBRAS WHERE OBRCOD = '" + sCodigo + "' AND OBRDES = 'Obra nueva de pruebas'")));
            }
            finally { TercerosTests.Cerrar(obra); Sesion.Ejecutar(sBorrar); }
        }

        /// <summary>
        /// Runs a private event handler by name on the object, passing the object itself as sender
        /// and EventArgs.Empty; setting Text in code raises no exit-edit event, so the tests call
        /// the handler that event would have run.
        /// </summary>
        private static void Evento(object objeto, string sMetodo) =>
            objeto.GetType().GetMethod(sMetodo, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(objeto, new object[] { objeto, EventArgs.Empty });

        // Budget ZP of work ZPO1: chapter 001 holds 4 of breakdown D1, made of 2 units U1 (labour at 10) and 3 units U2
        // (material at 5); its sale price is 50.
        private static void PresupuestoDePruebas()
        {
            // ObraDePruebas already deletes every budget table row of work ZPO1; the budget type
            // is not keyed by work, so it is deleted separately here.
            ObraDePruebas();
            // Inserts budget ZP: chapter 001 under three-digit chapter codes, unit U1 labour
            // costing 10 and U2 material costing 5, breakdown D1 selling at 50 made of 2 U1 and 3
            // U2, and one line of 4 of D1 in chapter 001; no cost is stored for D1, which is left
            // for a recalculation to derive.
            Sesion.Ejecutar("DELETE FROM TIPOPRES WHERE TPRECOD = 'ZP'",
                "INSERT INTO TIPOPRES (TPRECOD, TPREDES, PORDEFECTO, TPRECOS, TPRECER) VALUES ('ZP', 'Presupuesto de pruebas', 'N', 'S', 'S')",
                "INSERT INTO OBRAPRES (OBRCOD, TPRECOD, OBRTPRECER, OBRTPRECOS, OBRCERDEC, OBRCOSDEC, OBRCANDEC, OBRPCOSDE, OBRPVENDE) VALUES ('ZPO1', 'ZP', 'S', 'S', 2, 2, 3, 2, 2)",
                "INSERT INTO OBRAS2 (OBRCOD, OBR2NUM, OBRNUMDIG, OBRDESCAP) VALUES ('ZPO1', 1, 3, 'Capitulo')",
                "INSERT INTO CAPITULO (OBRCOD, TPRECOD, CAPCOD, CAPDES) VALUES ('ZPO1', 'ZP', '001', 'Movimiento de tierras')",
                "INSERT INTO PARUNIT (OBRCOD, TPRECOD, PARUNICOD, PARUNIDES, PARUNITIP, PARUNIPC, PARUNIPV) VALUES ('ZPO1', 'ZP', 'U1', 'Peon', 'MAO', 10, 12), ('ZPO1', 'ZP', 'U2', 'Arena', 'MAT', 5, 6)",
                "INSERT INTO PARDESCO (OBRCOD, TPRECOD, PARDESCOD, PARDESDES, PARDESOPAR, PARDESPV2) VALUES ('ZPO1', 'ZP', 'D1', 'Excavacion', 0, 50)",
                "INSERT INTO PARDESC3 (OBRCOD, TPRECOD, PARDESCOD, PARUNICOD, PARDUNIUNI) VALUES ('ZPO1', 'ZP', 'D1', 'U1', 2), ('ZPO1', 'ZP', 'D1', 'U2', 3)",
                "INSERT INTO DESCOMP (OBRCOD, TPRECOD, CAPCOD, PARDESCOD, PARDESCON, PDLNUM, PARDESUNI, PARDESVENT) VALUES ('ZPO1', 'ZP', '001', 'D1', 1, 1, 4, 50)");
        }

        // Chapter 001 of work ZPO1 also holds breakdown D2 with the same 3 units U2 as D1; both measured 4 at the forecast
        // date: the chapter's material U2 counts 12 from each, 24 in all.
        [Fact]
        public void LosUnitariosDelCapituloSumanCadaDescompuesto()
        {
            // The database handle returned by Abrir is kept because the data service below takes
            // it as its last argument.
            var objBBDD = Sesion.Abrir();
            PresupuestoDePruebas();
            Sesion.Ejecutar("INSERT INTO PARDESCO (OBRCOD, TPRECOD, PARDESCOD, PARDESDES, PARDESOPAR, PARDESPV2) VALUES ('ZPO1', 'ZP', 'D2', 'Relleno', 0, 20)",
                "INSERT INTO PARDESC3 (OBRCOD, TPRECOD, PARDESCOD, PARUNICOD, PARDUNIUNI) VALUES ('ZPO1', 'ZP', 'D2', 'U2', 3)",
                "INSERT INTO DESCOMP (OBRCOD, TPRECOD, CAPCOD, PARDESCOD, PARDESCON, PDLNUM, PARDESUNI, PARDESVENT) VALUES ('ZPO1', 'ZP', '001', 'D2', 2, 2, 4, 20)",
                "INSERT INTO MEDPRODU (OBRCOD, TPRECOD, MEDFECHA, MEDPROLNUM, MEDCAPCOD, MEDDESCON, MEDDESCOD, MEDMETER) VALUES " +
                "('ZPO1', 'ZP', TO_DATE('31/03/2099', 'DD/MM/YYYY'), 1, '001', 1, 'D1', 4), ('ZPO1', 'ZP', TO_DATE('31/03/2099', 'DD/MM/YYYY'), 2, '001', 2, 'D2', 4)");
            // The forecast of chapter 001's MAT units is requested over a range that contains the
            // measurement date; the second range passed also contains it.
            System.Data.DataTable dt = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.CostosUniArt.dtUnitPrevistos("ZPO1", "001", "MAT", new DateTime(2099, 3, 1), new DateTime(2099, 3, 31),
                new DateTime(2099, 2, 28), new DateTime(2099, 3, 31), objBBDD);
            // U2 counts 3 × 4 from D1 plus 3 × 4 from D2, giving 24; Single also requires U2 to
            // appear in one row, so the two breakdowns are added together rather than listed
            // twice.
            Assert.Equal(24m, Convert.ToDecimal(dt.Rows.Cast<System.Data.DataRow>().Single(r => Convert.ToString(r["CodUnitario"]).Trim() == "U2")["NumUnitario"]));
        }

        // Chapter 001 of work ZPO1 bears a general expense of 100 and an imputation of 30, both of class OB and on no
        // breakdown of the budget: its real material cost outside the budget is 100 - 30.
        [Fact]
        public void ElCostoRealFueraDelPresupuestoRestaLasImputacionesALosGastosGenerales()
        {
            // The handle from Abrir is passed to the cost query below.
            var objBBDD = Sesion.Abrir();
            PresupuestoDePruebas();
            // The same cleanup array runs before the inserts and again in the finally, so the
            // general-expense rows never outlive the test.
            string[] asLimpiar = { "DELETE FROM COSGIOL WHERE GILOBR = 'ZPO1'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO COSGIOL (GIEMP, GICONT, GILCONT, GILOBR, GILCAP, GILFECH, GILTIP, GILCOSTO, GILIMP) VALUES " +
                "('ZPO', 99502, 1, 'ZPO1', '001', TO_DATE('10/03/2099', 'DD/MM/YYYY'), 'G', 'OB', 100), ('ZPO', 99502, 2, 'ZPO1', '001', TO_DATE('10/03/2099', 'DD/MM/YYYY'), 'I', 'OB', 30)");
            try
            {
                Assert.Equal(70m, VelvoRia.SQLOrathor.Tablas.Descomp.CostoRealBasuraMAT("ZPO1", "001", new DateTime(2099, 3, 1), new DateTime(2099, 3, 31), objBBDD));
            }
            finally { Sesion.Ejecutar(asLimpiar); }
        }

        // Work ZPO1's cost lines: a machine's time sheet with no chapter is listed among the work's machinery, and an
        // invoice line on material unit U2 of chapter 001 once among its materials.
        [Fact]
        public void LasLineasDeCostoDeLaObraSeListanUnaVez()
        {
            // The handle from Abrir is passed to both cost queries below.
            var objBBDD = Sesion.Abrir();
            PresupuestoDePruebas();
            // Time sheets, the machine, invoice lines and the supplier are cleaned before seeding
            // and again in the finally, in the same order.
            string[] asLimpiar = { "DELETE FROM PARTESI1 WHERE PIOBRA = 'ZPO1'", "DELETE FROM INMOVILI WHERE INMCOD = 'ZPOM1'", "DELETE FROM COSFAOL WHERE FCGLOBR = 'ZPO1'", "DELETE FROM REPRO WHERE PRRCOD = 99501" };
            Sesion.Ejecutar(asLimpiar);
            // A machine ZPOM1 with a time sheet of 8 hours at 30 for work ZPO1 and no chapter, a
            // supplier 99501, and an invoice line of 10 units of U2 in chapter 001 at 5 with no
            // discount.
            Sesion.Ejecutar("INSERT INTO INMOVILI (INMCOD, INMDES) VALUES ('ZPOM1', 'Excavadora')",
                "INSERT INTO PARTESI1 (PIFECH, PICONLIN, INMCOD, PIOBRA, PIPRES, PICAP, PICENCOS, PIHORAS, PIHORPREC) VALUES (TO_DATE('10/03/2099', 'DD/MM/YYYY'), 995011, 'ZPOM1', 'ZPO1', 'ZP', NULL, 'OB', 8, 30)",
                "INSERT INTO REPRO (PRRCOD, PRRNOM, PRREMPR, PRRAPE1, PRRAPE2) VALUES (99501, 'Proveedor', 'Aridos de obras', ' ', ' ')",
                "INSERT INTO COSFAOL (EMIBCOD, FCGALBFAC, PRRCOD, FCGNRO, FCGFEC, FCGLCON, FCGLOBR, FCGLCOSTO, FCGLCAP, FCGLCODUNI, FCGLCODART, FCGLUNI, FCGLPREC, FCGLDTO) " +
                "VALUES ('ZPO', 'F', 99501, 'ZPO-1', TO_DATE('10/03/2099', 'DD/MM/YYYY'), 1, 'ZPO1', 'OB', '001', 'U2', 'ART1', 10, 5, 0)");
            try
            {
                // The work's machinery lines are listed over the period that contains the time
                // sheet's date.
                System.Data.DataTable dtMaquinaria = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaquinaria("ZPO1", new DateTime(2099, 3, 1), new DateTime(2099, 3, 31), objBBDD);
                // Single requires the time sheet without a chapter to appear exactly once, and its
                // amount is 8 hours × 30 = 240.
                Assert.Equal(240m, Convert.ToDecimal(dtMaquinaria.Rows.Cast<System.Data.DataRow>().Single()["ImporteTotal"]));
                // The material lines of chapter 001 over the same period pick up the invoice line
                // on unit U2.
                System.Data.DataTable dtMaterial = VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos.LineasCentrosCostos.dtLineasMaterialBasura("ZPO1", "001", new DateTime(2099, 3, 1), new DateTime(2099, 3, 31), objBBDD);
                // Single requires exactly one material line for the invoice, so no join repeats
                // it; its amount is 10 × 5 with a discount of 0, giving 50.
                Assert.Equal(50m, Convert.ToDecimal(dtMaterial.Rows.Cast<System.Data.DataRow>().Single()["Importe"]));
            }
            finally { Sesion.Ejecutar(asLimpiar); }
        }

        // The budgets screen (menu 1200240) opens budget ZP of work ZPO1 through its search and lists its chapter; the
        // recalculation prices the breakdown from its unit prices (2 x 10 + 3 x 5) and totals the chapter (4 of it).
        [Fact]
        public void ElPresupuestoSeTotalizaDesdeSusPreciosUnitarios()
        {
            // Each test opens the same session first; PresupuestoDePruebas then seeds work ZPO1
            // and budget ZP.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // The list collects every dialog text except the budget search's; the recalculation
            // notice is expected to be its only entry.
            var lstAvisos = new System.Collections.Generic.List<string>();
            Sesion.Respondiendo(() =>
            {
                // The budgets screen is built directly and disposed by the using block when the
                // test ends.
                using (Form presupuesto = new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormPresupuesto())
                {
                    presupuesto.Show();
                    Application.DoEvents();
                    // abrirPresupuesto is a private method reached through Sesion.Llamar; it opens
                    // the budget search, which the callback below answers with ZPO1 and ZP.
                    Sesion.Llamar(presupuesto, "abrirPresupuesto");
                    var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(presupuesto, "objZalvovexWinGrid");
                    // Single requires the opened budget to show exactly one row, chapter 001,
                    // described as seeded.
                    Assert.Equal("Movimiento de tierras", Convert.ToString(objGrid.Rows.Single().Cells["Descripcion"].Value).Trim());
                    // Before recalculating no cost is stored for the breakdown, so the chapter's
                    // cost total starts at 0.
                    Assert.Equal(0m, objGrid.Rows.Single().Cells["TotalCosto"].Value);
                    // The recalculation prices D1 from its unit prices and totals the chapter; its
                    // completion dialog goes to the callback.
                    Sesion.Llamar(presupuesto, "recalcularTotales");
                    // Single requires exactly one dialog after the search, the completion notice.
                    Assert.Contains("Recalculo completado.", lstAvisos.Single());
                    // D1 costs 2 × 10 for U1 plus 3 × 5 for U2, which is 35, now stored on the
                    // breakdown line.
                    Assert.Equal(35m, Convert.ToDecimal(Sesion.Valor("SELECT PARDESCOST FROM DESCOMP WHERE OBRCOD = 'ZPO1'")));
                    // The chapter's cost is 4 × 35 = 140, taken from the line's quantity and the
                    // recalculated price.
                    Assert.Equal(140m, objGrid.Rows.Single().Cells["TotalCosto"].Value);
                    // The chapter's sale total is 4 × 50 = 200, from the seeded sale price of D1.
                    Assert.Equal(200m, objGrid.Rows.Single().Cells["TotalVenta"].Value);
                }
            }, f =>
            {
                // Only the budget search is filled in; any other dialog has its text recorded and
                // is closed.
                if (f is VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormSearchPresupuesto)
                {
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditor_codigoObra").Text = "ZPO1";
                    // The work code's exit-edit handler runs before the budget code is typed, so
                    // the search has processed the work by the time it handles the budget.
                    Evento(f, "objZalvovexTextEditor_codigoObra_AfterExitEditMode");
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditor_codigoPres").Text = "ZP";
                    Evento(f, "objZalvovexTextEditor_codigoPres_AfterExitEditMode");
                    // Aceptar sends work ZPO1 and budget ZP back to abrirPresupuesto.
                    Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_Aceptar").PerformClick();
                }
                else { lstAvisos.Add(Aviso(f)); f.Close(); }
            });
        }

        // The budgets screen with budget ZP of work ZPO1 entered at its chapter: the calculator of breakdown D1's daily
        // output (10) opens the unit outputs without an error; a new output of 5 typed and Refrescar pressed scales the
        // labour's quantity (2 x 10 / 5 = 4) and keeps the material's (3), and Aceptar gives D1 the output of 5.
        [Fact]
        public void LosRendimientosUnitariosEscalanLaManoDeObra()
        {
            // Each test opens the same session first; the budget seeded next is the one the screen
            // opens.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // D1's daily output is set to 10; the calculator later rescales the labour quantity
            // against it.
            Sesion.Ejecutar("UPDATE PARDESCO SET PARDESPD = 10 WHERE OBRCOD = 'ZPO1' AND PARDESCOD = 'D1'");
            // The list collects recorded dialog texts and any exception message from Refrescar, so
            // Assert.Empty reports what went wrong.
            var lstAvisos = new System.Collections.Generic.List<string>();
            // adCantidades stays null until the calculator's grid has been read in the callback;
            // that read also marks the calculator as already answered.
            decimal[] adCantidades = null;
            // The first row of the grid double-clicked as a user does.
            Action<DataGridView> entrar = objGrid => typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(objGrid, new object[] { new DataGridViewCellEventArgs(objGrid.Columns["Descripcion"].Index, 0) });
            // The button of a cell pressed: the grid raises ClickCellButton (the stand-in raises it for a column's button style
            // only, and this screen gives the style to the breakdown's cells).
            Action<Infragistics.Win.UltraWinGrid.UltraGridCell> pulsarBoton = objCelda => ((Delegate)typeof(Infragistics.Win.UltraWinGrid.UltraGridBase)
                .GetField("ClickCellButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(objCelda.Row.Band.Grid))
                .DynamicInvoke(objCelda.Row.Band.Grid, new Infragistics.Win.UltraWinGrid.CellEventArgs(objCelda));
            // The whole screen lifetime runs inside Respondiendo so the search, the calculator and
            // any message are all answered by the callback below.
            Sesion.Respondiendo(() =>
            {
                using (Form presupuesto = new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormPresupuesto())
                {
                    presupuesto.Show();
                    Application.DoEvents();
                    Sesion.Llamar(presupuesto, "abrirPresupuesto");
                    var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(presupuesto, "objZalvovexWinGrid");
                    // Double-clicking the first row enters chapter 001, after which the grid lists
                    // the chapter's breakdowns.
                    entrar(objGrid);
                    // Single requires the entered chapter to show just D1.
                    Assert.Equal("Excavacion", Convert.ToString(objGrid.Rows.Single().Cells["Descripcion"].Value).Trim());
                    // Pressing the daily output cell's button opens the unit outputs calculator,
                    // answered in the callback.
                    pulsarBoton(objGrid.Rows.Single().Cells["ProdDiaria"]);
                    // No dialog text and no exception message: the calculator opened and refreshed
                    // without an error.
                    Assert.Empty(lstAvisos);
                    // Read in code order U1 then U2: U1's 2 × 10 / 5 = 4 and U2 unchanged at 3; a
                    // null here would mean the calculator was never answered.
                    Assert.Equal(new[] { 4m, 3m }, adCantidades);
                    // Aceptar on the calculator wrote the new output of 5 back onto D1's row.
                    Assert.Equal(5m, Convert.ToDecimal(objGrid.Rows.Single().Cells["ProdDiaria"].Value));
                }
            }, f =>
            {
                // The budget search is answered as in the totals test, with each code's exit-edit
                // handler run after typing it.
                if (f is VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormSearchPresupuesto)
                {
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditor_codigoObra").Text = "ZPO1";
                    Evento(f, "objZalvovexTextEditor_codigoObra_AfterExitEditMode");
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditor_codigoPres").Text = "ZP";
                    Evento(f, "objZalvovexTextEditor_codigoPres_AfterExitEditMode");
                    Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_Aceptar").PerformClick();
                }
                else if (f is VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormRendimientosUnitarios)
                {
                    // On a second opening of the calculator, or while an error form is open, the
                    // callback leaves the calculator as it is and answers only a first, clean
                    // opening.
                    if (adCantidades != null || Application.OpenForms.OfType<Zalvovex.WinForms.Util.FormException>().Any()) return; // the error first
                    // The new daily output is typed as text into the estimate editor, as a user
                    // would enter it.
                    Sesion.Control<WelriTor.ZalvovexNumericEditor>(f, "obZalvovexNumericEditor_pdEstimada").Text = "5";
                    // An exception from Refrescar is recorded by its innermost message instead of
                    // ending the callback, so the test fails on Assert.Empty with that message.
                    try { Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButtonRefrescar").PerformClick(); }
                    catch (Exception ex) { lstAvisos.Add(ex.GetBaseException().Message); }
                    // Rows are ordered by unit code so the quantities compare as U1 then U2
                    // whatever order the grid shows them in.
                    adCantidades = Sesion.Control<WelriTor.ZalvovexWinGrid>(f, "objZalvovexWinGrid").Rows
                        .OrderBy(r => Convert.ToString(r.Cells["Codigo"].Value)).Select(r => Convert.ToDecimal(r.Cells["ProdDiaria"].Value)).ToArray();
                    // Confirming closes the calculator and gives D1 the output of 5.
                    Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButtonConfirmar").PerformClick();
                }
                else { lstAvisos.Add(Aviso(f)); f.Close(); }
            });
        }

        // The budget explorer (menu 1200187) opens on its first level in both grids: the price databases, the master one
        // first, and the budgets, the open ones; a row dragged from the upper grid and dropped on the lower one is added there.
        [Fact]
        public void ElExploradorDePresupuestosAbreEnSuPrimerNivel()
        {
            // Each test opens the same session first; this one needs no seeded rows.
            Sesion.Abrir();
            // The form is assigned inside the lambda so the finally can close it even when an
            // assertion fails.
            Form explorador = null;
            // Option 1200187 of the budgets module opens the explorer; any dialog raised while it
            // opens is closed and its text returned.
            string sDialogos = Sesion.Respondiendo(() => explorador = TercerosTests.Abrir("1200187", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_PRESUPUESTOSOBRA), f => f.Close());
            try
            {
                // The dialog text doubles as the assertion message, so a failure shows what was
                // raised.
                Assert.True(sDialogos == "", sDialogos);
                var objGrid = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(explorador, "objZalvovexWinGrid_1");
                // The upper grid's first level has two rows: the price databases row marked
                // MAESTRA first, then the budgets row with no type.
                Assert.Equal(new[] { "MAESTRA", "" }, objGrid.Rows.Select(r => Convert.ToString(r.Cells["TIPO_BD_PRECIOS"].Value)));
                // The same two rows by state: the price databases row has none, the budgets row
                // lists the open budgets.
                Assert.Equal(new[] { "", "ABIERTAS" }, objGrid.Rows.Select(r => Convert.ToString(r.Cells["ESTADO"].Value)));
                var objGrid2 = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(explorador, "objZalvovexWinGrid_2");
                // The lower grid starts on the same first level as the upper one.
                Assert.Equal(new[] { "MAESTRA", "" }, objGrid2.Rows.Select(r => Convert.ToString(r.Cells["TIPO_BD_PRECIOS"].Value)));
                // Selecting row 0 makes it the row carried by the simulated drag below.
                objGrid.Rows[0].Selected = true;
                // The drop handler is invoked directly with a DataObject holding the upper grid's
                // selected rows and Move as the effect, so no real mouse drag is needed.
                explorador.GetType().GetMethod("objZalvovexWinGrid_2_DragDrop", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(explorador,
                    new object[] { objGrid2, new DragEventArgs(new DataObject(objGrid.Selected.Rows), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
                // The dropped row is appended to the lower grid's rows, which become MAESTRA,
                // empty and MAESTRA.
                Assert.Equal(new[] { "MAESTRA", "", "MAESTRA" }, objGrid2.Rows.Select(r => Convert.ToString(r.Cells["TIPO_BD_PRECIOS"].Value)));
            }
            finally { TercerosTests.Cerrar(explorador); }
        }

        // The same screen opens price database ZPB (its search's second tab) at its top levels.
        [Fact]
        public void LaBaseDePreciosSeAbrePorSusNiveles()
        {
            // Each test opens the same session first; the price database seeded next is the one
            // searched.
            Sesion.Abrir();
            // Levels are deleted before their database and inserted after it; level 01 has parent
            // 0, the top, and level 0101 hangs under level 1.
            Sesion.Ejecutar("DELETE FROM BDNIVELES WHERE IDBASEDATOS = 'ZPB'", "DELETE FROM BDMAESTRO WHERE IDBASEDATOS = 'ZPB'",
                "INSERT INTO BDMAESTRO (IDBASEDATOS, DESCRIPCION) VALUES ('ZPB', 'Precios de pruebas')",
                "INSERT INTO BDNIVELES (IDBASEDATOS, IDNIVEL, IDNIVELPADRE, CODIGO, DESCRIPCION) VALUES ('ZPB', 1, 0, '01', 'Cimentaciones'), ('ZPB', 2, 1, '0101', 'Zapatas')");
            // The screen and the search it opens run inside Respondiendo, whose callback below
            // picks the price database tab.
            Sesion.Respondiendo(() =>
            {
                using (Form presupuesto = new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormPresupuesto())
                {
                    presupuesto.Show();
                    Application.DoEvents();
                    // The private abrirPresupuesto opens the search, answered below with database
                    // ZPB.
                    Sesion.Llamar(presupuesto, "abrirPresupuesto");
                    var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(presupuesto, "objZalvovexWinGrid");
                    // Single requires only the top level, Cimentaciones, to be listed; the child
                    // level 0101 must stay hidden until its parent is opened.
                    Assert.Equal("Cimentaciones", Convert.ToString(objGrid.Rows.Single().Cells["Descripcion"].Value).Trim());
                }
            }, f =>
            {
                if (f is VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormSearchPresupuesto)
                {
                    var objPestañas = Sesion.Control<WelriTor.ZalvovexTabControl>(f, "objZalvovexTabControl");
                    // Tab index 1, the second tab, holds the price database search instead of the
                    // budget one.
                    objPestañas.ActiveTab = objPestañas.Tabs[1];
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditor_codigoBDPrecios").Text = "ZPB";
                    // The exit-edit handler runs as leaving the editor would, so the search takes
                    // ZPB before Aceptar.
                    Evento(f, "objZalvovexTextEditor_codigoBDPrecios_AfterExitEditMode");
                    Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_Aceptar").PerformClick();
                }
                else f.Close();
            });
        }

        // The certification measurements screen (menu 1200263) starts certification 1 of work ZPO1's budget through its
        // search; certifying half of the whole measurement values the chapter at origin (50 % of 4, at the sale price of 50).
        [Fact]
        public void LaCertificacionValoraLoMedido()
        {
            // Each test opens the same session first; the budget seeded next is the one certified.
            Sesion.Abrir();
            PresupuestoDePruebas();
            Sesion.Respondiendo(() =>
            {
                using (Form certificacion = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormMedicionesCertificacion())
                {
                    certificacion.Show();
                    Application.DoEvents();
                    // The private AbrirPresupuesto opens the certification search, answered below
                    // with work ZPO1.
                    Sesion.Llamar(certificacion, "AbrirPresupuesto");
                    // Single requires the certification view to show exactly one row, chapter 001.
                    var objCapitulo = Sesion.Control<WelriTor.ZalvovexWinGrid>(certificacion, "objZalvovexWinGrid").Rows.Single();
                    // Work ZPO1 has no certification yet, so the one started is number 1.
                    Assert.Equal(1, objCapitulo.Cells["CodigoCertificacion"].Value);
                    // Nothing has been certified yet, so the chapter's total at origin starts at
                    // 0.
                    Assert.Equal(0m, objCapitulo.Cells["TotalAOrigen"].Value);
                    // The percentage adjustment opens its own dialog, answered below with 50.
                    Sesion.Llamar(certificacion, "AjustarMedicionPorPorcentaje");
                    // The row is fetched again from the grid instead of reusing the earlier
                    // object, so the check reads what the grid shows after the adjustment.
                    objCapitulo = Sesion.Control<WelriTor.ZalvovexWinGrid>(certificacion, "objZalvovexWinGrid").Rows.Single();
                    // 50 % of the measured 4 gives 2, and 2 at the sale price of 50 gives 100.
                    Assert.Equal(100m, objCapitulo.Cells["TotalAOrigen"].Value);
                }
            }, f =>
            {
                if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormSearchMedicionesCertificacion)
                {
                    Sesion.Todos(f).OfType<TextBox>().First().Text = "ZPO1";
                    // Single requires exactly one button labelled Aceptar in the search.
                    Sesion.Todos(f).OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick();
                }
                else if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje)
                {
                    // The masked editor receives its text already laid out, padded with spaces and
                    // with a point before the decimals.
                    Sesion.Control<WelriTor.ZalvovexMaskedEdit>(f, "objshmTextEditorPorcentaje").Text = "  50.00";
                    Sesion.Control<WelriTor.ZalvovexButton>(f, "objshmButtonAceptar").PerformClick();
                }
                else f.Close();
            });
        }

        // Production measurements (menu 1200262): work ZPO1's budget ZP at a date starts a measurement of its breakdown (4
        // projected, and 10 on a second line); the quantities typed on both lines are stored and each line shows its own
        // (issues 27 and 28), adjusting the whole measurement to 50 % measures 2 and 5, an earlier date is refused, and the
        // measurement, the last one, is deleted.
        [Fact]
        public void LaMedicionDeProduccionGuardaLoProducido()
        {
            // Each test opens the same session first; the budget seeded next is the one measured.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // A second line; the first one measured on one unit line, so both lines hash alike (line number + unit lines).
            Sesion.Ejecutar("INSERT INTO PARDESCO (OBRCOD, TPRECOD, PARDESCOD, PARDESDES, PARDESOPAR, PARDESPV2) VALUES ('ZPO1', 'ZP', 'D2', 'Relleno', 0, 20)",
                "INSERT INTO DESCOMP (OBRCOD, TPRECOD, CAPCOD, PARDESCOD, PARDESCON, PDLNUM, PARDESUNI, PARDESVENT) VALUES ('ZPO1', 'ZP', '001', 'D2', 2, 2, 10, 20)",
                "INSERT INTO UNIDADES (OBRCOD, TPRECOD, CAPCOD, PARDESCON, PARDESCOD, MEDLNUM, MEDDES, MEDUNI) VALUES ('ZPO1', 'ZP', '001', 1, 'D1', 1, 'Zanja', 4)");
            // The list collects recorded dialog texts; it is cleared before the earlier-date step
            // so that step's refusal is its only entry.
            var lstAvisos = new System.Collections.Generic.List<string>();
            // Reads the stored produced quantity of one measurement line of budget ZP, picked by
            // its line number.
            Func<int, decimal> producido = iLinea => Convert.ToDecimal(Sesion.Valor("SELECT MEDMETER FROM MEDPRODU WHERE OBRCOD = 'ZPO1' AND TPRECOD = 'ZP' AND MEDPROLNUM = " + iLinea));
            // The screen is assigned inside the action, and the pulsar helper and the final close
            // both use that variable.
            Form objPantalla = null;
            // A button pressed as a user does; Mono can leave the windows disabled after a dialog closes.
            Action<string> pulsar = sBoton =>
            {
                objPantalla.MdiParent.Enabled = objPantalla.Enabled = true;
                Sesion.Control<WelriTor.ZalvovexButton>(objPantalla, sBoton).PerformClick();
            };
            Sesion.Respondiendo(() =>
            {
                // The production measurements screen opens through menu option 1200262, as a user
                // opens it.
                objPantalla = TercerosTests.Abrir("1200262", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_PRESUPUESTOSOBRA);
                var objFecha = Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(objPantalla, "objZalvovexDateTimeEditorFecha");
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(objPantalla, "objZalvovexWinGrid");
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorObra").Text = "ZPO1";
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorPresupuesto").Text = "ZP";
                // The measurement date is set before Abrir, which starts a measurement at that
                // date.
                objFecha.Value = new DateTime(2099, 6, 30);
                pulsar("objZalvovexButtonAbrir");
                Assert.Equal("Excavacion", Convert.ToString(objGrid.Rows[0].Cells["Descripcion"].Value).Trim());
                // D1's projected quantity is the 4 of the unit line seeded above.
                Assert.Equal(4m, Convert.ToDecimal(objGrid.Rows[0].Cells["MedidasProyectadas"].Value));
                // Typed on a line's produced quantity as a user does (in the user's locale), the cell then left.
                Action<int, decimal> teclear = (iFila, dCantidad) =>
                {
                    // Making the cell current before BeginEdit puts the grid's editing control on
                    // the produced quantity of that line.
                    objGrid.CurrentCell = objGrid["MedidasProducidas", iFila];
                    // BeginEdit(true) selects the cell's text so the text set next replaces it
                    // instead of being appended.
                    objGrid.BeginEdit(true);
                    // ToString uses the current culture, so the decimal separator matches what the
                    // grid parses for this user.
                    objGrid.EditingControl.Text = dCantidad.ToString();
                    // Marking the cell dirty makes EndEdit commit the typed value to the grid
                    // instead of dropping it.
                    objGrid.NotifyCurrentCellDirty(true);
                    objGrid.EndEdit();
                };
                teclear(0, 2.5m);
                teclear(1, 1m);
                // Confirming stores the produced quantities in MEDPRODU for both lines.
                pulsar("objZalvovexButtonConfirmar");
                Assert.Equal(new[] { 2.5m, 1m }, new[] { producido(1), producido(2) });
                // Each line shows produced and percentage: 2.5 of 4 is 62.5 % and 1 of 10 is 10 %.
                Assert.Equal(new[] { 2.5m, 62.5m, 1m, 10m }, objGrid.Rows.SelectMany(r => new[] { Convert.ToDecimal(r.Cells["MedidasProducidas"].Value), Convert.ToDecimal(r.Cells["MedidasPorcentaje"].Value) }));
                // Ajustar opens the percentage dialog, answered in the callback with 50 written in
                // the user's decimal separator.
                pulsar("objZalvovexButtonAjustar");
                // 50 % of the projected quantities gives 2 of 4 and 5 of 10, both stored.
                Assert.Equal(new[] { 2m, 5m }, new[] { producido(1), producido(2) });
                Assert.Equal(2m, Convert.ToDecimal(objGrid.Rows[0].Cells["MedidasProducidas"].Value));
                // Earlier messages are dropped so the single message expected next is the refusal
                // of the earlier date.
                lstAvisos.Clear();
                // An earlier date than the measurement just stored, which the screen must refuse.
                objFecha.Value = new DateTime(2099, 6, 1);
                pulsar("objZalvovexButtonAbrir");
                // Single requires exactly one message, the refusal naming a date later than the
                // last measurement.
                Assert.Contains("posterior a la de la última", lstAvisos.Single());
                // Still one measurement header: the refused date started none.
                Assert.Equal(1L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM CABMEDPR WHERE OBRCOD = 'ZPO1'")));
                objFecha.Value = new DateTime(2099, 6, 30);
                // Back at the stored measurement's date, Abrir reopens it; Eliminar then deletes
                // it, and its confirmation is answered Si.
                pulsar("objZalvovexButtonAbrir");
                pulsar("objZalvovexButtonEliminar");
                // No header left for work ZPO1 after deleting its only measurement.
                Assert.Equal(0L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM CABMEDPR WHERE OBRCOD = 'ZPO1'")));
                // No produced quantity left either: the delete removed the measurement's lines
                // along with its header.
                Assert.Null(Sesion.Valor("SELECT MEDMETER FROM MEDPRODU WHERE OBRCOD = 'ZPO1'"));
            }, f =>
            {
                // The percentage dialog is answered first and the callback returns without looking
                // for a Si button.
                if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje)
                {
                    // typed as the user's locale writes it
                    Sesion.Control<WelriTor.ZalvovexMaskedEdit>(f, "objshmTextEditorPorcentaje").Text = "  50" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "00";
                    // Aceptar applies the percentage to the whole measurement.
                    Sesion.Control<WelriTor.ZalvovexButton>(f, "objshmButtonAceptar").PerformClick();
                    return;
                }
                // A dialog with a Si button is a confirmation and is accepted; any other dialog
                // has its text recorded and is closed.
                Button si = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "Si");
                if (si != null) si.PerformClick();
                else { lstAvisos.Add(Aviso(f)); f.Close(); }
            });
            // The screen opened through the menu is closed once the action and its dialogs have
            // finished.
            TercerosTests.Cerrar(objPantalla);
        }

        // Cost deviations (menu 1200251): the works code typed and left (the screen empties its date editor) raises nothing;
        // with the measurement picked in its search, Actualizar lists the budget's breakdown.
        [Fact]
        public void LasDesviacionesDeCostosListanLaObraTecleada()
        {
            // Each test opens the same session first; the budget seeded next is the one compared
            // against.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // One production measurement header, number 1 of work ZPO1's budget ZP, so the
            // measurement search below has exactly one row to pick.
            Sesion.Ejecutar("INSERT INTO CABMEDPR (MEDFECHA, MEDPRONUML, OBRCOD, TPRECOD) VALUES ('2099-06-30', 1, 'ZPO1', 'ZP')");
            var lstAvisos = new System.Collections.Generic.List<string>();
            Form objPantalla = null;
            Sesion.Respondiendo(() =>
            {
                // The cost deviations screen opens through menu option 1200251.
                objPantalla = TercerosTests.Abrir("1200251", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_PRESUPUESTOSOBRA);
                var objCodigo = Sesion.Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorCodigo");
                // The code editor takes focus before its text is set, so that moving focus away
                // afterwards leaves the editor and runs its leave logic.
                objCodigo.Focus();
                objCodigo.Text = "ZPO1";
                // Focusing the search button takes focus off the code editor, which is what makes
                // the screen look up the typed work.
                Sesion.Control<WelriTor.ZalvovexButton>(objPantalla, "objZalvovexButtonBuscarMedicionProduccion").Focus();
                // The work's description shows the typed code was looked up when the editor was
                // left.
                Assert.Equal("Obra de pruebas", Sesion.Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorDenominacion").Text);
                // The measurement search opens and is answered by picking its single row.
                Sesion.Control<WelriTor.ZalvovexButton>(objPantalla, "objZalvovexButtonBuscarMedicionProduccion").PerformClick();
                // Actualizar lists the budget's breakdowns compared with the chosen measurement.
                Sesion.Control<WelriTor.ZalvovexButton>(objPantalla, "objZalvovexButtonActualizar").PerformClick();
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(objPantalla, "objZalvovexWinGridDesvicionCostoObra");
                // Single requires one breakdown row, D1, whose heading includes its description.
                Assert.Contains("Excavacion", Convert.ToString(objGrid.Rows.Single().Cells["EpigrafePartida"].Value));
            }, f =>
            {
                if (f is ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra.MedProduccionSearchsBoundForm)
                {
                    var objMediciones = Sesion.Control<WelriTor.ZalvovexWinGrid>(f, "objZalvovexWinGrid");
                    // Single requires exactly one measurement in the search, the one seeded above.
                    objMediciones.ActiveRow = objMediciones.Rows.Single();
                    Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButtonAceptar").PerformClick();
                }
                else { lstAvisos.Add(Aviso(f)); f.Close(); }
            });
            // The screen is closed before checking the messages, so any dialog raised while
            // closing is counted as well.
            TercerosTests.Cerrar(objPantalla);
            // No recorded dialog at all, so neither leaving the code editor nor Actualizar raised
            // an error.
            Assert.Empty(lstAvisos);
        }

        // The final sheet (Hoja Final of menu 1200263) opens for a new certification with no VAT type yet, without an
        // error; the VAT type typed and the base line are stored in the certification's header on Aceptar.
        [Fact]
        public void LaHojaFinalSinIvaSeAbreYGuardaElIva()
        {
            // Each test opens the same session first; the budget seeded next is the one certified.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // VAT type Z6 at 21 % is recreated for this test and deleted again in the finally.
            Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z6'", "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z6', 'Iva de obras', 21, 0)");
            // The flag is set only inside the callback, when the final sheet opens, and records
            // whether an error form was open at that moment.
            bool bHojaAbierta = false;
            try
            {
                Sesion.Respondiendo(() =>
                {
                    using (Form certificacion = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormMedicionesCertificacion())
                    {
                        certificacion.Show();
                        Application.DoEvents();
                        // The private AbrirPresupuesto opens the certification search, answered
                        // below with ZPO1.
                        Sesion.Llamar(certificacion, "AbrirPresupuesto");
                        // The certification screen's toolbar belongs to a private user control,
                        // which is reached through its field.
                        var objUserControl = (VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlPresupuesto)certificacion.GetType()
                            .GetField("objUserControl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(certificacion);
                        // Pressing HojaFinal opens the final sheet for a certification that has no
                        // VAT type yet.
                        objUserControl.ToolBarComandos.PerformClick("HojaFinal");
                    }
                }, f =>
                {
                    if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormSearchMedicionesCertificacion)
                    {
                        Sesion.Todos(f).OfType<TextBox>().First().Text = "ZPO1";
                        Sesion.Todos(f).OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick();
                    }
                    else if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormHojaFinalCertificacion)
                    {
                        // True only if no error form was open when the sheet appeared, so an error
                        // raised while opening it fails the test.
                        bHojaAbierta = !Application.OpenForms.Cast<Form>().Any(o => o is Zalvovex.WinForms.Util.FormException);
                        // VAT code Z6 is typed into the sheet's code editor, the one seeded above.
                        Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexNumericEditor_codIVA").Text = "Z6";
                        Sesion.Control<WelriTor.ZalvovexNumericEditor>(f, "objZalvovexNumericEditor_linea").Value = 1;
                        // Aceptar stores the sheet into the certification's header; the form is
                        // closed afterwards.
                        Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_Aceptar").PerformClick();
                        f.Close();
                    }
                    else f.Close();
                });
                Assert.True(bHojaAbierta); // and without an error shown
                // No error form remains after the whole sequence either.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), o => o is Zalvovex.WinForms.Util.FormException);
                // The stored VAT code is read back trimmed from the certification header.
                Assert.Equal("Z6", Convert.ToString(Sesion.Valor("SELECT FINCEIVACO FROM CABCERTI WHERE OBRCOD = 'ZPO1'")).Trim());
            }
            finally
            {
                // Any error forms still open are disposed so they do not carry into later tests'
                // form checks.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o is Zalvovex.WinForms.Util.FormException).ToList()) f.Dispose();
                // The test's VAT type is removed whether the test passed or not.
                Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z6'");
            }
        }

        // Generar certificación of menu 1200263 (issue 19 item 3): 54 % of the measurement certified (a base of 108,00)
        // and the final sheet given the VAT type of 21 % on its line 1; the certification generated stores VAT 22,68
        // (the 21,00 of the {double:3.2} percentage editor read as 21, not 2100) and shows the total of 130,68.
        [Fact]
        public void LaCertificacionGeneradaGuardaElIvaDeSuHojaFinal()
        {
            // Each test opens the same session first; the budget seeded next is the one certified.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // VAT type Z6 at 21 % is recreated for this test and deleted again in the finally.
            Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z6'", "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z6', 'Iva de obras', 21, 0)");
            // The generated certification's total is read inside the action, while the form
            // exists, and checked only after Respondiendo returns.
            object objTotal = null;
            try
            {
                Sesion.Respondiendo(() =>
                {
                    using (Form certificacion = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormMedicionesCertificacion())
                    {
                        certificacion.Show();
                        Application.DoEvents();
                        Sesion.Llamar(certificacion, "AbrirPresupuesto");
                        // The measurement is certified by percentage first, answered with 54 in
                        // the callback, so the final sheet has a base to apply VAT to.
                        Sesion.Llamar(certificacion, "AjustarMedicionPorPorcentaje");
                        var objUserControl = (VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlPresupuesto)certificacion.GetType()
                            .GetField("objUserControl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(certificacion);
                        // The final sheet is filled and accepted in the callback before the
                        // certification is generated.
                        objUserControl.ToolBarComandos.PerformClick("HojaFinal");
                        // Generar certificación opens the generated certification form, which is
                        // searched for next.
                        objUserControl.ToolBarComandos.PerformClick("GenerarCertificacion");
                        // Single requires exactly one generated certification form; using disposes
                        // it after its total's text is read.
                        using (Form generada = Application.OpenForms.OfType<ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormCertificacionGenerada>().Single())
                            objTotal = Sesion.Control<Control>(generada, "objZalvovexNumericEditor_total").Text;
                    }
                }, f =>
                {
                    if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormSearchMedicionesCertificacion)
                    {
                        Sesion.Todos(f).OfType<TextBox>().First().Text = "ZPO1";
                        Sesion.Todos(f).OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick();
                    }
                    else if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormAjustePorcentaje)
                    {
                        // 54 is written the way the masked editor lays out the percentage, with
                        // padding and a point before the decimals.
                        Sesion.Control<WelriTor.ZalvovexMaskedEdit>(f, "objshmTextEditorPorcentaje").Text = "  54.00";
                        Sesion.Control<WelriTor.ZalvovexButton>(f, "objshmButtonAceptar").PerformClick();
                    }
                    else if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormHojaFinalCertificacion)
                    {
                        Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexNumericEditor_codIVA").Text = "Z6";
                        Sesion.Control<WelriTor.ZalvovexNumericEditor>(f, "objZalvovexNumericEditor_linea").Value = 1;
                        Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_Aceptar").PerformClick();
                        f.Close();
                    }
                    else f.Close();
                });
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), o => o is Zalvovex.WinForms.Util.FormException);
                // 54 % of 4 is 2.16, and 2.16 at 50 gives the base of 108.
                Assert.Equal(108m, Convert.ToDecimal(Sesion.Valor("SELECT FINCERIVAB FROM CABCERTI WHERE OBRCOD = 'ZPO1'")));
                // The percentage is stored as 21, not as 2100, from the 21.00 shown in the
                // percentage editor.
                Assert.Equal(21m, Convert.ToDecimal(Sesion.Valor("SELECT FINCERIVAP FROM CABCERTI WHERE OBRCOD = 'ZPO1'")));
                // 21 % of 108 is 22.68.
                Assert.Equal(22.68m, Convert.ToDecimal(Sesion.Valor("SELECT FINCERIVAT FROM CABCERTI WHERE OBRCOD = 'ZPO1'")));
                // The total shown is 108 + 22.68 = 130.68, written with a comma before the
                // decimals.
                Assert.Contains("130,68", Convert.ToString(objTotal));
            }
            finally
            {
                // Any error forms still open are disposed and the test's VAT type is removed,
                // whatever the outcome.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o is Zalvovex.WinForms.Util.FormException).ToList()) f.Dispose();
                Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z6'");
            }
        }

        // The works selection dialog (Busquedas.ObrasCentroDeNegocio): work ZPO1 typed with its unit U1, needed at the work's
        // level (no chapter or breakdown, so no contract), is accepted and sent back with contract 0.
        [Fact]
        public void LaBusquedaDeObrasAceptaElUnitarioSinDescompuesto()
        {
            // Each test opens the same session first; the budget seeded next supplies unit U1.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // One need of work ZPO1 for unit U1 with blank chapter and breakdown and a breakdown
            // line of 0, the work-level case the dialog must accept.
            Sesion.Ejecutar("DELETE FROM ACOPNECE WHERE OBRCOD = 'ZPO1'",
                "INSERT INTO ACOPNECE (OBRCOD, ANCONT, ANCAPCOD, ANDESCOD, ANDESCON, ANUNICOD, ANUNIDAD) VALUES ('ZPO1', 1, ' ', ' ', 0, 'U1', 1)");
            // The chosen row comes back as a DataTable; it is left null when the dialog returns
            // nothing.
            System.Data.DataTable dtElegida = null;
            // The dialog is filled only the first time it appears; seeing it again means it was
            // refused and stayed open, and it is then closed.
            bool bTecleada = false;
            try
            {
                // ObrasCentroDeNegocio shows the works selection dialog and returns the chosen
                // work.
                Sesion.Respondiendo(() => dtElegida = ORATHOR.Busquedas.ObrasCentroDeNegocio(), f =>
                {
                    if (f is FormBusquedaObras && !bTecleada)
                    {
                        bTecleada = true;
                        Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditorCodigoObra").Text = "ZPO1";
                        Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditorCodigoUnitario").Text = "U1";
                        // Aceptar checks the typed work and unit; accepting closes the dialog and
                        // returns the selection.
                        Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButtonAceptar").PerformClick();
                    }
                    else f.Close(); // refused: the dialog stayed open
                });
            }
            finally { Sesion.Ejecutar("DELETE FROM ACOPNECE WHERE OBRCOD = 'ZPO1'"); }
            // The row's items joined with bars: work ZPO1, two empty fields, 0, an empty field and
            // unit U1; a null table here would mean the dialog returned nothing.
            Assert.Equal(new[] { "ZPO1|||0||U1" }, dtElegida.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        // The works' needs stockpile (screen 1200167) opens for work ZPO1; a row inserted with its unit U1 typed shows the
        // unit's description.
        [Fact]
        public void ElAcopioDeNecesidadesSeAbreYTomaElUnitarioTecleado()
        {
            // Each test opens the same session first; the budget seeded next supplies unit U1 and
            // its description.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // The work's stockpile rows are removed so the grid starts empty and the new row is
            // the only one.
            Sesion.Ejecutar("DELETE FROM ACOPNECE WHERE OBRCOD = 'ZPO1'");
            // The screen is built for work ZPO1 and disposed by the using block.
            using (Form acopio = new ORATHOR.ModuloPresupuestosObra.Presupuestos.FormMantenimientoAcopNece("ZPO1"))
            {
                acopio.Show();
                Application.DoEvents();
                // A new record adds one empty row to the grid.
                Sesion.Control<WelriTor.ZalvovexButton>(acopio, "objZalvovexButtonNuevoRegistro").PerformClick();
                var objGrid = Sesion.Control<WelriTor.ZalvovexWinGrid>(acopio, "objZalvovexWinGridAcopNece");
                Assert.Equal(1, objGrid.Rows.Count);
                // Setting the unit code cell makes the screen look up the unit.
                objGrid.Rows[0].Cells["CodigoUnitario"].Value = "U1";
                // The description comes from the seeded PARUNIT row for U1.
                Assert.Equal("Peon", Convert.ToString(objGrid.Rows[0].Cells["DescripcionUnitario"].Value).Trim());
                // Refrescar reloads from the database; the new row was never saved, so the grid
                // comes back empty.
                Sesion.Control<WelriTor.ZalvovexButton>(acopio, "objZalvovexButtonRefrescar").PerformClick();
                Assert.Equal(0, objGrid.Rows.Count);
                // A new record still works after the refresh and adds a row again.
                Sesion.Control<WelriTor.ZalvovexButton>(acopio, "objZalvovexButtonNuevoRegistro").PerformClick();
                Assert.Equal(1, objGrid.Rows.Count);
            }
        }

        // Deleting a budget (menu 1200172): the works and budget typed and the confirmation answered Si delete the
        // budget's chapters and items.
        [Fact]
        public void ElPresupuestoSeBorraAlConfirmar()
        {
            // Each test opens the same session first; the budget seeded next is the one deleted.
            Sesion.Abrir();
            PresupuestoDePruebas();
            var lstAvisos = new System.Collections.Generic.List<string>();
            Form objPantalla = null;
            Sesion.Respondiendo(() =>
            {
                // Option 1200172 opens the budget deletion screen.
                objPantalla = TercerosTests.Abrir("1200172", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_PRESUPUESTOSOBRA);
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorObra").Text = "ZPO1";
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorPresup").Text = "ZP";
                // Aceptar asks for confirmation, which the callback answers Si.
                Sesion.Control<WelriTor.ZalvovexButton>(objPantalla, "objZalvovexButtonAceptar").PerformClick();
            }, f =>
            {
                // A dialog with a Si button is taken as the confirmation and accepted; other
                // dialogs have their text recorded and are closed.
                Button si = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "Si");
                if (si != null) si.PerformClick();
                else { lstAvisos.Add(Aviso(f)); f.Close(); }
            });
            // The screen is closed before the checks so every message it raises has been recorded.
            TercerosTests.Cerrar(objPantalla);
            // One of the recorded messages reports the process finished.
            Assert.Contains(lstAvisos, s => s.Contains("proceso finalizado correctamente"));
            // The budget's chapters are gone.
            Assert.Equal(0L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM CAPITULO WHERE OBRCOD = 'ZPO1'")));
            // The budget's breakdown lines are gone as well.
            Assert.Equal(0L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM DESCOMP WHERE OBRCOD = 'ZPO1'")));
        }

        // The final sheet of menu 1200263: two lines added one after the other (Nueva linea) get numbers of their own,
        // 2 and 3 after line 1, and Aceptar stores all three.
        [Fact]
        public void LasLineasNuevasDeLaHojaFinalTienenNumeroPropio()
        {
            // Each test opens the same session first; the budget seeded next is the one certified.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // VAT type Z6 at 21 % is recreated for this test and deleted again in the finally.
            Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z6'", "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z6', 'Iva de obras', 21, 0)");
            try
            {
                Sesion.Respondiendo(() =>
                {
                    using (Form certificacion = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormMedicionesCertificacion())
                    {
                        certificacion.Show();
                        Application.DoEvents();
                        Sesion.Llamar(certificacion, "AbrirPresupuesto");
                        var objUserControl = (VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.UserControlPresupuesto)certificacion.GetType()
                            .GetField("objUserControl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(certificacion);
                        // HojaFinal opens the final sheet for a new certification, answered in the
                        // callback.
                        objUserControl.ToolBarComandos.PerformClick("HojaFinal");
                    }
                }, f =>
                {
                    if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormSearchMedicionesCertificacion)
                    {
                        Sesion.Todos(f).OfType<TextBox>().First().Text = "ZPO1";
                        Sesion.Todos(f).OfType<Button>().Single(b => b.Text == "Aceptar").PerformClick();
                    }
                    else if (f is Orathor.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormHojaFinalCertificacion)
                    {
                        // Two new lines are added one after the other without saving in between,
                        // so each must get its own number.
                        Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_nuevaLinea").PerformClick();
                        Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_nuevaLinea").PerformClick();
                        Sesion.Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexNumericEditor_codIVA").Text = "Z6";
                        Sesion.Control<WelriTor.ZalvovexNumericEditor>(f, "objZalvovexNumericEditor_linea").Value = 1;
                        // Aceptar stores all the sheet's lines.
                        Sesion.Control<WelriTor.ZalvovexButton>(f, "objZalvovexButton_Aceptar").PerformClick();
                        f.Close();
                    }
                    else f.Close();
                });
                // GROUP_CONCAT lists the stored line numbers in order as one string; 1,2,3 means
                // the two new lines numbered 2 and 3 and no number is repeated.
                Assert.Equal("1,2,3", Convert.ToString(Sesion.Valor("SELECT GROUP_CONCAT(FINCERLNUM ORDER BY FINCERLNUM) FROM FINALCER WHERE OBRCOD = 'ZPO1'")));
            }
            finally
            {
                // Any error forms still open are disposed and the test's VAT type is removed,
                // whatever the outcome.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => o is Zalvovex.WinForms.Util.FormException).ToList()) f.Dispose();
                Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z6'");
            }
        }

        // The facade's own members (ICore does not name them), called as the program calls them.
        private static object Llamar(VelvoRia.Core.ICore core, string sMetodo, params object[] aoArgumentos)
        {
            // GetMethod finds a public method by name on the core's runtime type; the exception
            // thrown inside is rethrown unwrapped, so Assert.Throws sees its own type rather than
            // TargetInvocationException.
            try { return core.GetType().GetMethod(sMetodo).Invoke(core, aoArgumentos); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }

        // A machine's time sheet of work ZPO1 that no one holds: locking it to edit it succeeds.
        [Fact]
        public void ElParteDeMaquinariaLibreSeBloquea()
        {
            // Each test opens the same session first; this one seeds its own time sheet instead of
            // a budget.
            Sesion.Abrir();
            string sBorrar = "DELETE FROM PARTESI1 WHERE PICONLIN = 995012";
            // A machine time sheet of work ZPO1 with nobody holding it.
            Sesion.Ejecutar(sBorrar, "INSERT INTO PARTESI1 (PIFECH, PICONLIN, INMCOD, PIOBRA, PIPRES, PICENCOS, PIHORAS, PIHORPREC) VALUES (TO_DATE('10/03/2099', 'DD/MM/YYYY'), 995012, 'ZPOM1', 'ZPO1', 'ZP', 'OB', 8, 30)");
            try
            {
                // A fresh core stands for one user; using disposes it at the end.
                using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore())
                {
                    // The sheet is read by its date and line number and locked for editing;
                    // rollbackTransaction then ends the core's transaction whatever the
                    // assertion's result.
                    try { Assert.Equal(VelvoRia.Utils.Enums.LockingResult.Success, (VelvoRia.Utils.Enums.LockingResult)Llamar(core, "lockParteDeMaquinaria", core.readParteDeMaquinaria(new DateTime(2099, 3, 10), 995012), true)); }
                    finally { core.rollbackTransaction(); }
                }
            }
            finally { Sesion.Ejecutar(sBorrar); }
        }

        // Budget ZP of work ZPO1, which no one holds: locking it to edit it succeeds.
        [Fact]
        public void ElPresupuestoLibreSeBloquea()
        {
            // Each test opens the same session first; the budget seeded next is the one locked.
            Sesion.Abrir();
            PresupuestoDePruebas();
            using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore())
            {
                // The budget read by work and type is locked for editing; the rollback ends the
                // core's transaction whatever the result.
                try { Assert.Equal(VelvoRia.Utils.Enums.LockingResult.Success, (VelvoRia.Utils.Enums.LockingResult)Llamar(core, "lockObraPres", core.readObraPres("ZPO1", "ZP"), true)); }
                finally { core.rollbackTransaction(); }
            }
        }

        // Budget ZP of work ZPO1 held by another user: deleting it fails and keeps it, and leaves no transaction open.
        [Fact]
        public void ElPresupuestoRetenidoNoSeBorraNiDejaLaTransaccionAbierta()
        {
            // Each test opens the same session first; the budget seeded next is the one held.
            Sesion.Abrir();
            PresupuestoDePruebas();
            // Two cores act as two users: coreOtro holds the budget and core tries to delete it.
            using (VelvoRia.Core.ICore coreOtro = VelvoRia.Core.CoreFactory.createCore())
            using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore())
            {
                try
                {
                    // coreOtro's lock on budget ZP stays in place until its rollback in the
                    // finally.
                    Llamar(coreOtro, "lockObraPres", coreOtro.readObraPres("ZPO1", "ZP"), true);
                    // The row's wait cut from the server's 50 s to 1 s.
                    ((VelvoRia.Persistence.Access.DataBaseAccess)core.GetType().GetField("dataBaseAccess", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .GetValue(core)).executeUpdate("SET SESSION innodb_lock_wait_timeout = 1", false);
                    // The delete waits on the held row, gives up after the shortened wait and
                    // fails with OrathorException, unwrapped by Llamar.
                    Assert.Throws<VelvoRia.Core.OrathorException>(() => Llamar(core, "deletePresupuesto", core.readObraPres("ZPO1", "ZP")));
                    // The failed delete left core with no transaction of its own open.
                    Assert.False(core.isUserHandledTransaction());
                }
                finally { coreOtro.rollbackTransaction(); }
            }
            // After both cores are disposed the budget row is still there: the failed delete
            // removed nothing.
            Assert.Equal(1L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM OBRAPRES WHERE OBRCOD = 'ZPO1' AND TPRECOD = 'ZP'")));
        }
    }
}
