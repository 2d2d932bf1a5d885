/*
 * Exercises the worker screens and the core facade against a live database. Each test seeds its
 * own rows under reserved codes, opens a form from its getter or menu code, fills its editors and
 * fires its private handlers, then checks the stored rows with SQL. Sesion supplies the session,
 * SQL execution, control lookup by name and Respondiendo. Respondiendo runs an action, hands each
 * dialog form raised during it to a callback, and returns a string the tests search for dialog
 * text. Every test calls Abrir before building a form, and most delete their rows again in finally
 * so a failed assertion leaves nothing for the next run.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ImputacionCostos = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Workers (issue 13): the workers, their categories and the holiday calendar, opened through the getters the main
    /// menu uses (Imputación de costos), after the setup a login does; their rows are those of codes ZTRA, ZTRW and 99130.
    /// </summary>
    public class TrabajadoresTests
    {
        /// <summary>
        /// Finds a non-public instance method by name on the form's runtime type and invokes it
        /// with the form as sender and EventArgs.Empty, so a handler runs without the user action
        /// that normally raises it. If the name matches no method, GetMethod returns null and the
        /// Invoke call throws, so a renamed handler fails the test here. A handler with other than
        /// two parameters makes Invoke throw for the wrong argument count.
        /// </summary>
        private static void Evento(Form form, string sManejador) =>
            form.GetType().GetMethod(sManejador, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>
        /// Every test starts here, before any form or core object is created, so the session and
        /// the permission flags are in place when the screen is built.
        /// </summary>
        private static void Abrir()
        {
            Sesion.Abrir();
            // The chained assignment sets the rightmost flag first and each value flows left, so
            // all three flags end true.
            BrariTor.DatosUserGeneral.PermisoBorrado = BrariTor.DatosUserGeneral.PermisoInsercion = BrariTor.DatosUserGeneral.PermisoModificacion = true; // as ElMain after the login
        }

        // A ZalvovexMessageBox is answered with its accepting button.
        private static void Aceptar(Form f) =>
            Sesion.Todos(f).OfType<Button>().First(b => b.Text == "Aceptar" || b.Text == "Si" || b.Text == "Sí").PerformClick();

        // Worker categories (menu 0700156): a category is saved only with a price database and unit that exist,
        // and its hour costs are read back into the slots they were written from.
        [Fact]
        public void CategoriasSeGuardanConSusCostesYSinUnitarioExistenteNo()
        {
            // The category's rows are removed before anything is written, so the test can run
            // again after an aborted run that left ZTRA rows behind.
            Abrir();
            // Deletes the category, then the price database's units, then the database itself, and
            // inserts the database before its unit, so no unit is left without its database.
            // ZTRA01 is the only unit that exists for the later lookup.
            Sesion.Ejecutar(
                "DELETE FROM PUETRA WHERE PUETRACOD = 'ZTRA'",
                "DELETE FROM BDUNITARIOS WHERE IDBASEDATOS = 'ZTRA'",
                "DELETE FROM BDMAESTRO WHERE IDBASEDATOS = 'ZTRA'",
                "INSERT INTO BDMAESTRO (IDBASEDATOS, DESCRIPCION) VALUES ('ZTRA', 'Precios de pruebas')",
                "INSERT INTO BDUNITARIOS (IDBASEDATOS, IDUNITARIO, CODIGO, DESCRIPCION) VALUES ('ZTRA', 1, 'ZTRA01', 'Hora de oficial')");
            // The form comes from the same getter the menu uses, so the test covers the screen the
            // user opens.
            Form objCategorias = ImputacionCostos.GetFormPuestoTrabajador();
            // Each dialog raised inside the lambda is answered by Aceptar, which clicks the first
            // Aceptar, Si or Sí button, so refusals and confirmations do not block the test.
            Sesion.Respondiendo(() =>
            {
                objCategorias.Show();
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorCodigo").Text = "ZTRA";
                // Setting Text does not move focus, so the code's leave handler is fired by hand.
                // It is the step that loads or clears the screen for the typed code.
                Evento(objCategorias, "objZalvovexTextEditorCodigo_Leave");
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorCategoria").Text = "Oficial de pruebas";
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorBDatos").Text = "ZTRA";
                Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(objCategorias, "objZalvovexCurrencyEditorTHorasNormales").Value = 12.5m;
                Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(objCategorias, "objZalvovexCurrencyEditorTCostoKm").Value = 0.25m;
                // The same filled screen is saved twice. First with NOEXISTE, where the expected
                // count is 0, then with ZTRA01, where it is 1. This shows that a refused save
                // writes nothing and that a later save succeeds without the other fields being
                // entered again.
                foreach (string sUnitario in new[] { "NOEXISTE", "ZTRA01" })
                {
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorUnitario").Text = sUnitario;
                    Evento(objCategorias, "objZalvovexButtonAceptar_Click");
                    // The conditional gives the expected row count for the unit just tried: 1 only
                    // for ZTRA01, 0 otherwise.
                    Assert.Equal(sUnitario == "ZTRA01" ? 1 : 0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM PUETRA WHERE PUETRACOD = 'ZTRA'")));
                }
                // Another code clears the screen; the category's own code reads it back.
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorCodigo").Text = "ZTRANUEVA";
                // Leaving with a code that has no category clears the editors. The reload of ZTRA
                // that follows then proves the values come from the database and not from text
                // still in the editors.
                Evento(objCategorias, "objZalvovexTextEditorCodigo_Leave");
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorCodigo").Text = "ZTRA";
                Evento(objCategorias, "objZalvovexTextEditorCodigo_Leave");
                // Trim makes the comparison ignore any trailing padding in the value read back.
                Assert.Equal("Oficial de pruebas", Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorCategoria").Text.Trim());
                // The unit's description is filled from BDUNITARIOS by the reload, because the
                // test never typed it.
                Assert.Equal("Hora de oficial", Sesion.Control<WelriTor.ZalvovexTextEditor>(objCategorias, "objZalvovexTextEditorDescripcionUnitario").Text.Trim());
                // Value is converted to decimal before comparing, so 12.5 and 0.25 must come back
                // from the hour-cost slots they were written to, not from other slots.
                Assert.Equal(12.5m, Convert.ToDecimal(Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(objCategorias, "objZalvovexCurrencyEditorTHorasNormales").Value));
                Assert.Equal(0.25m, Convert.ToDecimal(Sesion.Control<WelriTor.ZalvovexCurrencyEditor>(objCategorias, "objZalvovexCurrencyEditorTCostoKm").Value));
                // Closing inside the lambda means any question asked on closing is also answered
                // by Aceptar.
                objCategorias.Close();
            }, Aceptar);
        }

        // Holiday calendar (menu 0700149 goes on to it for a company): a day marked as a holiday is saved with its
        // reason, and deleted again when the confirmation is accepted.
        [Fact]
        public void FestivosDeLaEmpresaSeMarcanYBorran()
        {
            Abrir();
            // Seeds company ZTRA with its calendar parameters and holiday reason 991, deleting the
            // holidays and parameters before the company they belong to.
            Sesion.Ejecutar(
                "DELETE FROM CALEMPFESTIVOS WHERE CALEFESEMP = 'ZTRA'",
                "DELETE FROM CALEMPPARAM WHERE CALEPAREMP = 'ZTRA'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZTRA'",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZTRA', 'Empresa de pruebas')",
                "INSERT INTO CALEMPPARAM (CALEPAREMP) VALUES ('ZTRA')",
                "DELETE FROM CALCONCFEST WHERE CALEDCONCOD = 991",
                "INSERT INTO CALCONCFEST (CALEDCONCOD, CALEDCONDESCR) VALUES (991, 'Fiesta de pruebas')");
            // The holiday form is built for one company, and every save and delete below applies
            // to ZTRA.
            Form objFestivos = ImputacionCostos.GetFormFestivos("ZTRA");
            Sesion.Respondiendo(() =>
            {
                objFestivos.Show();
                // Positions the calendar on 8 December of the current year, the day the save and
                // the query below refer to.
                Sesion.Control<WelriTor.Calendar>(objFestivos, "objCalendar").Redibujar(DateTime.Today.Year, 12, 8);
                Sesion.Control<WelriTor.ZalvovexComboEditor>(objFestivos, "objZalvovexComboEditorFestivo").Value = 991;
                Evento(objFestivos, "objZalvovexButtonAceptar_Click");
                // Reads the reason stored for day 8, month 12. The stored value must be 991, the
                // combo value chosen before the save.
                Assert.Equal(991, Convert.ToInt32(Sesion.Valor("SELECT CALEFESCONCOD FROM CALEMPFESTIVOS WHERE CALEFESEMP = 'ZTRA' AND CALEFESDIA = 8 AND CALEFESMES = 12")));
                // The day is selected again before the delete, so Borrar acts on the same day that
                // was just saved.
                Sesion.Control<WelriTor.Calendar>(objFestivos, "objCalendar").Redibujar(DateTime.Today.Year, 12, 8);
                // Borrar asks for confirmation, and Aceptar accepts it, so the row is removed.
                Evento(objFestivos, "objZalvovexButtonBorrar_Click");
                objFestivos.Close();
            }, Aceptar);
            // Checked after Respondiendo returns, and across all of ZTRA's holidays, so no holiday
            // row of the company may remain.
            Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM CALEMPFESTIVOS WHERE CALEFESEMP = 'ZTRA'")));
        }
        // Workers (menu 0700159): a new worker is refused without its second surname, then saved with a phone and a note;
        // it takes a training course and another name, is not deleted while it has work reports, and goes without them.
        [Fact]
        public void TrabajadorSeDaDeAltaModificaYBorra()
        {
            Abrir();
            // Child rows keyed by 99130 (reports, courses, phones, notes) are deleted before the
            // worker. 99131 gives the screen a record to move to after the delete. Category ZTRW,
            // postal code 99130 and course 99130 exist so the worker can refer to them.
            Sesion.Ejecutar(
                "DELETE FROM PARTRA WHERE TRAORDEN = 99130",
                "DELETE FROM TRABAJA4 WHERE TRAORDEN = 99130",
                "DELETE FROM NET07TRABAJADORTELEFONOS WHERE TRAORDEN = 99130",
                "DELETE FROM NET07TRABAJADOROBSERVACIONES WHERE TRAORDEN = 99130",
                "DELETE FROM TRABAJAD WHERE TRAORDEN IN (99130, 99131)",
                "INSERT INTO TRABAJAD (TRAORDEN, TRANOM) VALUES (99131, 'Otro')", // the record the screen moves to after the delete
                "DELETE FROM CPOSTALE WHERE CPOSCOD = 99130",
                "DELETE FROM PUETRA WHERE PUETRACOD = 'ZTRW'",
                "INSERT INTO PUETRA (PUETRACOD, PUETRACAT) VALUES ('ZTRW', 'Peón de pruebas')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB, CPOSREG) VALUES (99130, '99130', 'Villa de pruebas', 'Provincia de pruebas')",
                "DELETE FROM CURSOS WHERE CURCOD = 99130",
                "INSERT INTO CURSOS (CURCOD, CURDES) VALUES (99130, 'Prevención de pruebas')");
            // Personal-data screen from the same getter the menu uses; it stays open through every
            // step of the test.
            Form objTrabajador = ImputacionCostos.GetFormTrabajadorDatosPersonales();
            Sesion.Respondiendo(() =>
            {
                objTrabajador.Show();
                Evento(objTrabajador, "objZalvovexButtonNuevoTrabajador_Click");
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(objTrabajador, "objZalvovexNumericEditorCodigo").Value = 99130;
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objTrabajador, "objZalvovexTextEditorCategoria").Text = "ZTRW";
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objTrabajador, "objZalvovexTextEditorNombre").Text = "Juan";
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objTrabajador, "objZalvovexTextEditorApellido1").Text = "Pruebas";
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objTrabajador, "objZalvovexTextEditorPostal").Text = "99130";
                // The postal code's leave handler runs so the code is looked up, as it would be
                // when leaving the field.
                Evento(objTrabajador, "objZalvovexTextEditorPostal_Leave");
                // Saving without the second surname must be refused, so no TRABAJAD row exists yet
                // for 99130.
                Evento(objTrabajador, "objZalvovexButtonConfirmarTrabajador_Click");
                Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM TRABAJAD WHERE TRAORDEN = 99130")));

                Sesion.Control<WelriTor.ZalvovexTextEditor>(objTrabajador, "objZalvovexTextEditorApellido2").Text = "Segundo";
                // Adding a phone line makes the new row the grid's active row. This is why the
                // cell is written through ActiveRow on the next line; the same holds for the note
                // line below.
                Evento(objTrabajador, "objZalvovexButtonLineaTel_Click");
                Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(objTrabajador, "objZalvovexWinGridTelefonos").ActiveRow.Cells["TraTelNro"].Value = "600000000";
                Evento(objTrabajador, "objZalvovexButtonLineaObs_Click");
                Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(objTrabajador, "objZalvovexWinGridObservaciones").ActiveRow.Cells["TraObsTex"].Value = "Nota de pruebas";
                // The second confirm, now with the second surname, writes the worker together with
                // its phone and note. The three queries check each table.
                Evento(objTrabajador, "objZalvovexButtonConfirmarTrabajador_Click");
                Assert.Equal("Juan", Convert.ToString(Sesion.Valor("SELECT TRANOM FROM TRABAJAD WHERE TRAORDEN = 99130")).Trim());
                Assert.Equal("600000000", Convert.ToString(Sesion.Valor("SELECT TRATELNRO FROM NET07TRABAJADORTELEFONOS WHERE TRAORDEN = 99130")).Trim());
                Assert.Equal("Nota de pruebas", Convert.ToString(Sesion.Valor("SELECT TRAOBSTEX FROM NET07TRABAJADOROBSERVACIONES WHERE TRAORDEN = 99130")).Trim());

                // The name is changed and a course added on the already saved worker, so the third
                // confirm must update it rather than insert it.
                Sesion.Control<WelriTor.ZalvovexTextEditor>(objTrabajador, "objZalvovexTextEditorNombre").Text = "Pedro";
                Evento(objTrabajador, "objZalvovexButtonNuevaLineaCursos_Click");
                var objCurso = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(objTrabajador, "objZalvovexWinGridCursos").ActiveRow;
                objCurso.Cells["TraFecEn"].Value = DateTime.Today;
                // The course code must match the CURSOS row seeded above, and the course row is
                // read back from TRABAJA4.
                objCurso.Cells["TraCurCod"].Value = 99130;
                Evento(objTrabajador, "objZalvovexButtonConfirmarTrabajador_Click");
                Assert.Equal("Pedro", Convert.ToString(Sesion.Valor("SELECT TRANOM FROM TRABAJAD WHERE TRAORDEN = 99130")).Trim());
                Assert.Equal(99130, Convert.ToInt32(Sesion.Valor("SELECT TRACURCOD FROM TRABAJA4 WHERE TRAORDEN = 99130")));

                // A work report is inserted straight into the database, so the worker now has
                // reports and must not be deleted.
                Sesion.Ejecutar("INSERT INTO PARTRA (TRAORDEN, PFECH) VALUES (99130, CURRENT_DATE)");
                Evento(objTrabajador, "objZalvovexButtonEliminarTrabajador_Click");
                // Count 1 means the delete was refused while the report existed.
                Assert.Equal(1, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM TRABAJAD WHERE TRAORDEN = 99130")));
                Sesion.Ejecutar("DELETE FROM PARTRA WHERE TRAORDEN = 99130");
                // After the report is removed, the code is entered again and its leave handler
                // reloads the worker before the second delete.
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(objTrabajador, "objZalvovexNumericEditorCodigo").Value = 99130;
                Evento(objTrabajador, "objZalvovexNumericEditorCodigo_Leave_1");
                // This delete succeeds. It is checked after Respondiendo, together with the
                // courses, at the end of the test.
                Evento(objTrabajador, "objZalvovexButtonEliminarTrabajador_Click");
                objTrabajador.Close();
            }, Aceptar);
            objTrabajador.Dispose(); // still open when the close's question was answered with saving
            Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM TRABAJAD WHERE TRAORDEN = 99130")));
            // The course row must go with the worker, so deleting the worker also clears TRABAJA4.
            Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM TRABAJA4 WHERE TRAORDEN = 99130")));
        }

        // Workers (menu 0700159): a new worker whose code is typed and left, saved without touching its family situation
        // and schooling, is saved with neither.
        [Fact]
        public void TrabajadorNuevoSeGuardaSinSituacionFamiliarNiFormacion()
        {
            Abrir();
            // The same cleanup runs before the test and in finally, so the rows exist only while
            // the test runs.
            string[] asLimpiar = { "DELETE FROM TRABAJAD WHERE TRAORDEN = 99133", "DELETE FROM PUETRA WHERE PUETRACOD = 'ZTRF'", "DELETE FROM CPOSTALE WHERE CPOSCOD = 99133" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO PUETRA (PUETRACOD, PUETRACAT) VALUES ('ZTRF', 'Peon de pruebas')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB, CPOSREG) VALUES (99133, '99133', 'Villa de pruebas', 'Provincia de pruebas')");
            // Opens the screen through its menu code and module, as the main menu does, instead of
            // through the form getter.
            Form objTrabajador = TercerosTests.Abrir("0700159", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_IMPUTACIONCOSTOS);
            try
            {
                Sesion.Respondiendo(() =>
                {
                    // PerformClick on the real button, instead of calling the handler, goes
                    // through the button's own click path.
                    Sesion.Control<Button>(objTrabajador, "objZalvovexButtonNuevoTrabajador").PerformClick();
                    // Each entry focuses an editor, types its text and then focuses the next one,
                    // so the editor loses focus as it would with tabbing and its leave processing
                    // runs. The last entry goes back to Nombre only to leave the postal editor.
                    foreach (var (sEditor, sTexto, sSiguiente) in new[] { ("objZalvovexNumericEditorCodigo", "99133", "objZalvovexTextEditorCategoria"), ("objZalvovexTextEditorCategoria", "ZTRF", "objZalvovexTextEditorNombre"),
                        ("objZalvovexTextEditorNombre", "Luis", "objZalvovexTextEditorApellido1"), ("objZalvovexTextEditorApellido1", "Pruebas", "objZalvovexTextEditorApellido2"), ("objZalvovexTextEditorApellido2", "Segundo", "objZalvovexTextEditorPostal"),
                        ("objZalvovexTextEditorPostal", "99133", "objZalvovexTextEditorNombre") })
                    {
                        Control objEditor = Sesion.Control<Control>(objTrabajador, sEditor);
                        objEditor.Focus();
                        objEditor.Text = sTexto;
                        Sesion.Control<Control>(objTrabajador, sSiguiente).Focus();
                    }
                    // Nothing touches the family situation or schooling editors before the save.
                    Sesion.Control<Button>(objTrabajador, "objZalvovexButtonConfirmarTrabajador").PerformClick();
                }, Aceptar);
                Assert.Equal("Luis", Convert.ToString(Sesion.Valor("SELECT TRANOM FROM TRABAJAD WHERE TRAORDEN = 99133")).Trim());
                // Assert.Equal compares the two arrays element by element, so both columns must be
                // database null, not zero or an empty string.
                Assert.Equal(new object[] { DBNull.Value, DBNull.Value }, new[] { Sesion.Valor("SELECT TRASITFA FROM TRABAJAD WHERE TRAORDEN = 99133"), Sesion.Valor("SELECT TRAFOR FROM TRABAJAD WHERE TRAORDEN = 99133") });
            }
            finally
            {
                // The form is closed before the rows are deleted, whether or not an assertion
                // failed.
                TercerosTests.Cerrar(objTrabajador);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Working calendar (menu 0700153): a save refused for a non-working day with no note writes nothing; with the
        // note, Monday's new hours are written to the month's Mondays but not over the company holiday on one of them.
        [Fact]
        public void ElCalendarioLaboralNoGuardaSiFallaUnaComprobacionYConservaLosFestivos()
        {
            Abrir();
            int iAnio = DateTime.Today.Year;
            // Starts at 1 March and moves forward to the first Monday. For example, if 1 March is
            // a Thursday, four steps give 5 March. That Monday becomes the company holiday.
            DateTime dtFestivo = new DateTime(iAnio, 3, 1);
            while (dtFestivo.DayOfWeek != DayOfWeek.Monday) dtFestivo = dtFestivo.AddDays(1);
            // Days, months, header, holidays, parameters, delegation and company are deleted in
            // that order, from the most detailed rows to the company.
            string[] asLimpiar = { "DELETE FROM CALEMPDELDIAS WHERE CALEDDEMP = 'ZTRC'", "DELETE FROM CALEMPDELMES WHERE CALEDMEMP = 'ZTRC'",
                "DELETE FROM CALEMPDELCAB WHERE CALEDCABEMP = 'ZTRC'", "DELETE FROM CALEMPFESTIVOS WHERE CALEFESEMP = 'ZTRC'",
                "DELETE FROM CALEMPPARAM WHERE CALEPAREMP = 'ZTRC'", "DELETE FROM GDELEGAC WHERE EMIBCOD = 'ZTRC'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZTRC'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar(
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZTRC', 'Empresa de pruebas')",
                "INSERT INTO GDELEGAC (EMIBCOD, DELCOD, DELDES) VALUES ('ZTRC', 1, 'Delegacion de pruebas')",
                "DELETE FROM CALCONCFEST WHERE CALEDCONCOD = 992",
                "INSERT INTO CALCONCFEST (CALEDCONCOD, CALEDCONDESCR) VALUES (992, 'Fiesta de pruebas')",
                "INSERT INTO CALEMPPARAM (CALEPAREMP, CALEPARDIA1, CALEPARDIA2, CALEPARDIA3, CALEPARDIA4, CALEPARDIA5, CALEPARDIA6, CALEPARDIA7) VALUES ('ZTRC', 0, 8, 8, 8, 8, 8, 0)",
                "INSERT INTO CALEMPFESTIVOS (CALEFESEMP, CALEFESDIA, CALEFESMES, CALEFESCONCOD) VALUES ('ZTRC', " + dtFestivo.Day + ", 3, 992)");
            Form objCalendario = TercerosTests.Abrir("0700153", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_IMPUTACIONCOSTOS);
            try
            {
                // Here each dialog is closed instead of accepted, so a refusal or question does
                // not confirm anything.
                Sesion.Respondiendo(() =>
                {
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(objCalendario, "objZalvovexTextEditorEmpresa").Text = "ZTRC";
                    // Company and delegation are each followed by their leave handler, so the
                    // screen loads them before Generar runs.
                    Evento(objCalendario, "objZalvovexTextEditorEmpresa_Leave");
                    Sesion.Control<WelriTor.ZalvovexNumericEditor>(objCalendario, "objZalvovexNumericEditorDeleg").Value = 1;
                    Evento(objCalendario, "objZalvovexNumericEditorDeleg_Leave");
                    Sesion.Control<Button>(objCalendario, "objZalvovexButtonGenerar").PerformClick();
                    // Shows March of the chosen year, the month whose Mondays the test counts.
                    Sesion.Control<WelriTor.Calendar>(objCalendario, "objCalendar").Redibujar(iAnio, 3, 1);
                    DataGridView objDias = Sesion.Control<DataGridView>(objCalendario, "objDataGridCalendar");
                    // Selects the grid cell showing the day after the holiday, a Tuesday. The next
                    // assertion checks that the calendar's selected date follows the grid
                    // selection.
                    objDias.CurrentCell = objDias.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => Convert.ToString(c.Value) == (dtFestivo.Day + 1).ToString());
                    Assert.Equal(dtFestivo.AddDays(1), Sesion.Control<WelriTor.Calendar>(objCalendario, "objCalendar").SelectedDate());
                    // Monday hours become 7, and the selected day is marked non-working with no
                    // note, which the save must refuse.
                    Sesion.Control<WelriTor.ZalvovexNumericEditor>(objCalendario, "objZalvovexNumericEditorLun").Value = 7;
                    Sesion.Control<WelriTor.ZalvovexCheckEditor>(objCalendario, "objZalvovexCheckEditorNL").Checked = true;
                    Sesion.Control<Button>(objCalendario, "objZalvovexButtonAceptar").PerformClick();
                    // A refused save must write no day at all, not even the Mondays.
                    Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM CALEMPDELDIAS WHERE CALEDDEMP = 'ZTRC'")));
                    Sesion.Control<WelriTor.ZalvovexTextEditor>(objCalendario, "objZalvovexTextEditorAnot").Text = "Cierre de pruebas";
                    Sesion.Control<Button>(objCalendario, "objZalvovexButtonAceptar").PerformClick();
                }, f => f.Close());
                // The holiday Monday must have no row, so its holiday is not overwritten by the
                // new hours.
                Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM CALEMPDELDIAS WHERE CALEDDEMP = 'ZTRC' AND CALEDDFECHA = TO_DATE('" + dtFestivo.ToString("dd/MM/yyyy") + "', 'DD/MM/YYYY')")));
                // Counts the Mondays after the holiday in March. For example, with the holiday on
                // 5 March: (31 - 5) / 7 = 3, for the 12th, 19th and 26th. With the holiday on the
                // 1st: 30 / 7 = 4.
                Assert.Equal((DateTime.DaysInMonth(iAnio, 3) - dtFestivo.Day) / 7, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM CALEMPDELDIAS WHERE CALEDDEMP = 'ZTRC' AND CALEDDJORNADA = 7")));
            }
            finally
            {
                TercerosTests.Cerrar(objCalendario);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Workers (menu 0700159): a new worker confirmed from the question asked on leaving its first tab is saved as the
        // Confirmar button saves one: active (situation "A"), and no longer as a new worker.
        [Fact]
        public void TrabajadorConfirmadoAlCambiarDePestanaQuedaDadoDeAlta()
        {
            Abrir();
            // Same setup as the earlier new-worker test, under its own codes 99134 and ZTRG.
            string[] asLimpiar = { "DELETE FROM TRABAJAD WHERE TRAORDEN = 99134", "DELETE FROM PUETRA WHERE PUETRACOD = 'ZTRG'", "DELETE FROM CPOSTALE WHERE CPOSCOD = 99134" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO PUETRA (PUETRACOD, PUETRACAT) VALUES ('ZTRG', 'Peon de pruebas')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB, CPOSREG) VALUES (99134, '99134', 'Villa de pruebas', 'Provincia de pruebas')");
            Form objTrabajador = TercerosTests.Abrir("0700159", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_IMPUTACIONCOSTOS);
            try
            {
                // The returned text collects what the dialogs said, so the test can check which
                // question was asked.
                string sDialogos = Sesion.Respondiendo(() =>
                {
                    Sesion.Control<Button>(objTrabajador, "objZalvovexButtonNuevoTrabajador").PerformClick();
                    foreach (var (sEditor, sTexto, sSiguiente) in new[] { ("objZalvovexNumericEditorCodigo", "99134", "objZalvovexTextEditorCategoria"), ("objZalvovexTextEditorCategoria", "ZTRG", "objZalvovexTextEditorNombre"),
                        ("objZalvovexTextEditorNombre", "Luis", "objZalvovexTextEditorApellido1"), ("objZalvovexTextEditorApellido1", "Pruebas", "objZalvovexTextEditorApellido2"), ("objZalvovexTextEditorApellido2", "Segundo", "objZalvovexTextEditorPostal"),
                        ("objZalvovexTextEditorPostal", "99134", "objZalvovexTextEditorNombre") })
                    {
                        Control objEditor = Sesion.Control<Control>(objTrabajador, sEditor);
                        objEditor.Focus();
                        objEditor.Text = sTexto;
                        Sesion.Control<Control>(objTrabajador, sSiguiente).Focus();
                    }
                    // Selecting the second tab leaves the first one. This raises the question that
                    // Aceptar answers, and that answer saves the worker.
                    Sesion.Control<Infragistics.Win.UltraWinTabControl.UltraTabControl>(objTrabajador, "objZalvovexTabControlTrabajador").Tabs[1].Selected = true;
                }, Aceptar);
                // The question asked on leaving the tab must mention Confirmar.
                Assert.Contains("Confirmar", sDialogos);
                Assert.Equal("Luis", Convert.ToString(Sesion.Valor("SELECT TRANOM FROM TRABAJAD WHERE TRAORDEN = 99134")).Trim());
                // Situation A must be stored, as a save with the Confirmar button stores it.
                Assert.Equal("A", Convert.ToString(Sesion.Valor("SELECT TRASIT FROM TRABAJAD WHERE TRAORDEN = 99134")).Trim());
            }
            finally
            {
                TercerosTests.Cerrar(objTrabajador);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Work reports (menu 0700180): "Cargar" lists the worker's reports of the dates asked, as many days as "#" says.
        [Fact]
        public void LosPartesDelTrabajadorSeCarganPorFechas()
        {
            Abrir();
            Sesion.Ejecutar(
                "DELETE FROM PARTRA WHERE TRAORDEN = 99180",
                "DELETE FROM TRABAJAD WHERE TRAORDEN = 99180",
                "INSERT INTO TRABAJAD (TRAORDEN, TRANOM) VALUES (99180, 'Partes')");
            // Inserts reports on 2, 3 and 4 March 2099. The leading "0" gives "02/03/2099", which
            // holds only for one-digit days such as these.
            foreach (int iDia in new[] { 2, 3, 4 })
                Sesion.Ejecutar("INSERT INTO PARTRA (TRAORDEN, PFECH, PCENCOS, PHORAS, PTIPHOR, PTIPUNI) VALUES (99180, TO_DATE('0" + iDia + "/03/2099', 'DD/MM/YYYY'), 'OB', 8, 'N', 'H')");
            Form objPartes = TercerosTests.Abrir("0700180", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_IMPUTACIONCOSTOS);
            try
            {
                // The range covers all of March 2099, so all three reports fall inside it.
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(objPartes, "objZalvovexDateTimeFechaDesde").Value = new DateTime(2099, 3, 1);
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(objPartes, "objZalvovexDateTimeFechaHasta").Value = new DateTime(2099, 3, 31);
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(objPartes, "objZalvovexNumericCodTrabajador").Value = 99180;
                // Three records are asked for, as many as the reports inserted, so all three must
                // be listed.
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(objPartes, "objZalvovexNumericEditorRegistros").Value = 3;
                // Dialogs are closed rather than accepted, and their text is returned.
                string sDialogos = Sesion.Respondiendo(() => Evento(objPartes, "objZalvovexButtonCargar_Click"), f => f.Close());
                // An empty string means Cargar raised no dialog. Any text shown becomes the
                // failure message.
                Assert.True(sDialogos == "", sDialogos);
                var objFilas = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(objPartes, "objZalvovexWinGridDatos").Rows;
                // Each row's Fecha is reduced to its day, and the result must be exactly 2, 3, 4
                // in that order.
                Assert.Equal(new[] { 2, 3, 4 }, objFilas.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Select(f => Convert.ToDateTime(f.Cells["Fecha"].Value).Day).ToArray());
            }
            finally
            {
                TercerosTests.Cerrar(objPartes);
                Sesion.Ejecutar("DELETE FROM PARTRA WHERE TRAORDEN = 99180", "DELETE FROM TRABAJAD WHERE TRAORDEN = 99180");
            }
        }

        // Workers read a page at a time by status: the first page of the active workers holds the first two active ones,
        // not the active ones among the first two workers.
        [Fact]
        public void LaPaginaDeTrabajadoresActivosTieneLosPrimerosActivos()
        {
            Abrir();
            // Cleanup runs from workers and their company rows to the postal code, province and
            // country they refer to.
            string[] asLimpiar = { "DELETE FROM TRABAJA1 WHERE TRAORDEN IN (99161, 99162, 99163)", "DELETE FROM TRABAJAD WHERE TRAORDEN IN (99161, 99162, 99163)",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZTRP'", "DELETE FROM PUETRA WHERE PUETRACOD = 'ZTRP'", "DELETE FROM CPOSTALE WHERE CPOSCOD = 99161",
                "DELETE FROM PROVINCI WHERE REGICOD = 99161", "DELETE FROM PAIS WHERE PAISCOD = 'ZT6'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO PAIS (PAISCOD, PAISNOM) VALUES ('ZT6', 'Pais de pruebas')",
                "INSERT INTO PROVINCI (REGICOD, REGIDEN, PAISCOD) VALUES (99161, 'Provincia de pruebas', 'ZT6')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB, REGICOD) VALUES (99161, '99161', 'Villa de pruebas', 99161)",
                "INSERT INTO PUETRA (PUETRACOD, PUETRACAT) VALUES ('ZTRP', 'Peon de pruebas')",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZTRP', 'Empresa de pruebas')");
            // Three workers with surnames Aaa, Bbb and Ccc share the category and the postal code.
            foreach (var (iOrden, sApellido) in new[] { (99161, "Aaa"), (99162, "Bbb"), (99163, "Ccc") })
                Sesion.Ejecutar("INSERT INTO TRABAJAD (TRAORDEN, TRANOM, TRAAP1, PTRACOD, TRACP) VALUES (" + iOrden + ", 'Pruebas', '" + sApellido + "', 'ZTRP', 99161)");
            // Only 99162 and 99163 get a TRABAJA1 row with company ZTRP and a start date. 99161
            // has none.
            Sesion.Ejecutar("INSERT INTO TRABAJA1 (TRAORDEN, TRAEMP, TRAFEAL) VALUES (99162, 'ZTRP', TO_DATE('01/01/2020', 'DD/MM/YYYY')), (99163, 'ZTRP', TO_DATE('01/01/2020', 'DD/MM/YYYY'))");
            try
            {
                using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore())
                    Assert.Equal(new[] { 99162, 99163 }, core.readTrabajadorBCtlByFiltroAndPagination("", "", "", "99161", "ZTRP", "Activos", "", "", 1, 2).Select(t => t.Orden).ToArray());
            }
            finally { Sesion.Ejecutar(asLimpiar); }
        }

        // A worker saved with the phone added to it, and no list of files, keeps the phone.
        [Fact]
        public void TrabajadorGuardadoSinListaDeArchivosConservaSuTelefono()
        {
            Abrir();
            string[] asLimpiar = { "DELETE FROM NET07TRABAJADORTELEFONOS WHERE TRAORDEN = 99164", "DELETE FROM TRABAJAD WHERE TRAORDEN = 99164",
                "DELETE FROM NET07COMBOSITFAMILIAR WHERE CODIGO = 99164", "DELETE FROM NET07COMBOFORMACION WHERE CODIGO = 99164" };
            Sesion.Ejecutar(asLimpiar);
            // with a family situation and schooling that exist, as the save writes them back
            Sesion.Ejecutar("INSERT INTO NET07COMBOSITFAMILIAR (CODIGO, DESCRIPCION) VALUES (99164, 'Soltero')", "INSERT INTO NET07COMBOFORMACION (CODIGO, DESCRIPCION) VALUES (99164, 'Grado')",
                "INSERT INTO TRABAJAD (TRAORDEN, TRAORDENM, TRANOM, TRAAP1, TRAAP2, TRASITFA, TRAFOR) VALUES (99164, '99164', 'Luis', 'Pruebas', 'Segundo', 99164, 99164)");
            try
            {
                using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore()) // updateTrabajadorBCtl is the facade's own (ICore does not name it)
                {
                    var objTrabajador = core.readTrabajadorBCtl(99164);
                    // Archivos is set to null so the update runs with no list of files.
                    objTrabajador.Archivos = null;
                    // The phone is added to the worker's own list with number 1, and must be
                    // written by the update.
                    objTrabajador.Telefonos.Add(new VelvoRia.Core.ImputacionCostos.Empleados.Telefonos.TelefonoTrabajador(99164, 1, "600000164"));
                    // Invoked by name on the concrete facade, because the interface does not
                    // declare it.
                    core.GetType().GetMethod("updateTrabajadorBCtl").Invoke(core, new object[] { objTrabajador });
                }
                // The phone must be stored even though no list of files was given.
                Assert.Equal("600000164", Convert.ToString(Sesion.Valor("SELECT TRATELNRO FROM NET07TRABAJADORTELEFONOS WHERE TRAORDEN = 99164")).Trim());
            }
            finally { Sesion.Ejecutar(asLimpiar); }
        }

        // A worker is found by its new code.
        [Fact]
        public void TrabajadorSeEncuentraPorSuCodigoNuevo()
        {
            Abrir();
            // TRAORDENM holds the new code ZTRN165, which differs from the worker's number 99165.
            Sesion.Ejecutar("DELETE FROM TRABAJAD WHERE TRAORDEN = 99165", "INSERT INTO TRABAJAD (TRAORDEN, TRAORDENM, TRANOM) VALUES (99165, 'ZTRN165', 'Luis')");
            try
            {
                using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore()) // the facade's own member
                    Assert.Equal(99165, ((VelvoRia.Core.ImputacionCostos.Ficheros.TrabajadorBCtl)core.GetType().GetMethod("readTrabajadorBCtlByNewCode").Invoke(core, new object[] { "ZTRN165" }))?.Orden);
            }
            finally { Sesion.Ejecutar("DELETE FROM TRABAJAD WHERE TRAORDEN = 99165"); }
        }

        // Payroll costs (menu Imputación de costos): a worker on two payroll rows gets the same cost lines when the period
        // is imported again as when it was first imported.
        [Fact]
        public void LaNominaImportadaOtraVezDaLasMismasLineas()
        {
            Abrir();
            string[] asLimpiar = { "DELETE FROM COSGIOL WHERE GIEMP = 'ZTRN'", "DELETE FROM COSGIOC WHERE GIEMP = 'ZTRN'", "DELETE FROM TRABAJAD WHERE TRAORDEN = 99166", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZTRN'" };
            Sesion.Ejecutar(asLimpiar);
            // Seeds company ZTRN and a worker whose DNI matches both payroll rows.
            Sesion.Ejecutar("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMCGPSA, EMCGPSE, EMCONTGI) VALUES ('ZTRN', 'Empresa de pruebas', '640000', '642000', 0)",
                "INSERT INTO TRABAJAD (TRAORDEN, TRANOM, TRAAP1, TRAAP2, TRADNI) VALUES (99166, 'Luis', 'Pruebas', 'Segundo', '00099166N')");
            // Builds the payroll as a DataSet of string columns, as the import reads it.
            var dsNomina = new System.Data.DataSet();
            System.Data.DataTable dtFilas = dsNomina.Tables.Add();
            foreach (string sColumna in new[] { "DNI_TRABAJADOR", "NOMINA_DEVENGADO", "SS_EMPRESA", "PAGAS_IRPF", "PAGAS_BRUTO" })
                dtFilas.Columns.Add(sColumna);
            // Two rows for the same DNI: 1000 accrued plus 300 company social security, and 200
            // plus 60.
            dtFilas.Rows.Add("00099166N", "1000", "300", "0", "0");
            dtFilas.Rows.Add("00099166N", "200", "60", "0", "0");
            // One validation result per payroll row, both for the same DNI and name.
            var objValidos = new VelvoRia.Core.BusinessContainer<VelvoRia.Service.ImputacionCostos.EmpleadosService.ResultadoValidacion>();
            for (int i = 0; i < 2; i++)
                objValidos.Add(new VelvoRia.Service.ImputacionCostos.EmpleadosService.ResultadoValidacion("00099166N", "Luis Pruebas Segundo", ""));
            try
            {
                using (VelvoRia.Core.ICore core = VelvoRia.Core.CoreFactory.createCore())
                    for (int iVez = 0; iVez < 2; iVez++)
                    {
                        core.GenerarCostosNominas("ZTRN", new DateTime(2099, 1, 31), "Enero 2099", objValidos, dsNomina);
                        // 1000 + 300 + 200 + 60 = 1560. The total must be the same after the
                        // second import; if the import added lines again instead of replacing
                        // them, the second sum would be 3120.
                        Assert.Equal(1560m, Convert.ToDecimal(Sesion.Valor("SELECT SUM(GILIMP) FROM COSGIOL WHERE GIEMP = 'ZTRN'")));
                        Sesion.Ejecutar("UPDATE COSGIOC SET GIFECC = NULL WHERE GIEMP = 'ZTRN'"); // open (no closing date), as the reimport looks for it
                    }
            }
            finally { Sesion.Ejecutar(asLimpiar); }
        }
    }
}
