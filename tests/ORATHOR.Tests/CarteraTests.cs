/*
 * Exercises Cartera's payment domiciliation, its Cuaderno 68 file and its promissory notes against
 * the live database. Each test first deletes and re-inserts its own rows for a test company, then
 * drives a Windows Forms screen or calls a query directly. Screens are driven by setting named
 * controls and invoking their private key and click handlers through reflection, while a callback
 * answers each dialog that pops up. The tests share the static DatosUserGeneral.Empresa and the
 * database, so each one sets the company and seeds its rows before opening a screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BrariTor;
using Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares;
using VelvoRia.WinForms.Cartera.Pagos.Pagares;
using Zalvovex.BasesDatos;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Cartera's jobs on MariaDB after a login (the session of ContabilidadTests): the payments of company B2T to
    /// domicile through Cuaderno 68, and its promissory notes. Genexus writes an empty date as 01/01/0001.
    /// </summary>
    public class CarteraTests
    {
        /// <summary>
        /// Searches the whole control tree by name; Single throws if no control or more than one
        /// has that name, and the cast throws if the control is of another type.
        /// </summary>
        private static T Control<T>(Form form, string sNombre) where T : Control => (T)form.Controls.Find(sNombre, true).Single();

        /// <summary>
        /// Looks up a private instance method by name, so handlers such as F5 can run without a key
        /// press. A missing name makes GetMethod return null and Invoke fail, and anything the
        /// handler throws comes back wrapped in a TargetInvocationException.
        /// </summary>
        private static object Llamar(object objeto, string sMetodo, params object[] aoArgumentos) =>
            objeto.GetType().GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, aoArgumentos);

        // The Cuaderno 68 screen lists the company's open payments of its type up to the date (and refuses a range that
        // ends before it starts), prints those pending, refuses to domicile them with no domiciliation, domiciles them in
        // the one given and prints them among the domiciled ones not yet sent.
        [Fact]
        public void Cuaderno68ListaDomiciliaEImprimeLosPagos()
        {
            // The session opened by ContabilidadTests gives the BBDD used to seed and check rows.
            BBDD objBBDD = ContabilidadTests.Sesion();
            // Set to the EMIBCOD of the rows seeded below, before the screen is built.
            DatosUserGeneral.Empresa = "B2T";
            // Clearing the company's payments first leaves exactly one, which the Single further
            // on needs on every rerun.
            objBBDD.ExecuteNonQuery("DELETE FROM CARPAGO WHERE EMIBCOD = 'B2T'");
            // One payment of type 'D' for 1210.5, due 30/06/2099, with a blank CPDOM (not
            // domiciled) and an empty payment date, so it counts as open.
            objBBDD.ExecuteNonQuery("INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPFVTO, CPIMP, CPTIP, CPBLOQUEO, CPEMPDCP, CPNRODCP, CPRECAGRU, CPDOM, CPFECPAG) " +
                "VALUES ('B2T', 990001, 'F-1', TO_DATE('01/05/2099', 'DD/MM/YYYY'), 1, TO_DATE('30/06/2099', 'DD/MM/YYYY'), 1210.5, 'D', ' ', ' ', 0, 0, ' ', TO_DATE('01/01/0001', 'DD/MM/YYYY'))");
            // Each window shown is recorded: message boxes as "aviso", others as their title plus
            // their page count. The whole sequence is compared at the end.
            List<string> lstVistas = new List<string>();
            // The inner using disposes the screen first, so the dialog answerer is still active
            // while the form closes.
            using (ContabilidadTests.Contestador(f => lstVistas.Add(f is Zalvovex.Interfaces.Util.ZalvovexMessageBox ? "aviso" : f.Text + " " + ContabilidadTests.Paginas(f))))
            using (Cuaderno68ConfirmingForm objPantalla = new Cuaderno68ConfirmingForm())
            {
                // The screen is shown before any of its handlers is invoked.
                objPantalla.Show();
                // The first list holds the payments pending domiciliation, the second those
                // already domiciled in Cuaderno 68.
                ListView objPagos = Control<ListView>(objPantalla, "objLlistViewPagos"), objCuaderno68 = Control<ListView>(objPantalla, "objLlistViewCuaderno68Pagos");
                var objPestanas = Control<Infragistics.Win.UltraWinTabControl.UltraTabControl>(objPantalla, "objZalvovexTabControl");
                Control<RadioButton>(objPantalla, "objRadioButtonCuaderno68").Checked = true;
                // From 31/12 to 1/1: the range ends before it starts, so F5 must list nothing.
                Fechas(objPantalla, new DateTime(2099, 12, 31), new DateTime(2099, 1, 1));
                Llamar(objPantalla, "F5");
                Assert.Empty(objPagos.Items);

                // A range covering all of 2099 takes in the due date of 30/06/2099.
                Fechas(objPantalla, new DateTime(2099, 1, 1), new DateTime(2099, 12, 31));
                Llamar(objPantalla, "F5");
                // The invoice number 'F-1' is shown in the fifth column.
                ListViewItem objPago = objPagos.Items.Cast<ListViewItem>().Single();
                Assert.Equal("F-1", objPago.SubItems[4].Text);
                // On tab 1, F8 prints the pending payments, which gives the first recorded entry,
                // a one-page report.
                objPestanas.SelectedTab = objPestanas.Tabs[1];
                Llamar(objPantalla, "F8");

                // Back on the list tab with the payment selected, F2 with no domiciliation code is
                // refused. That refusal is the "aviso" entry, and nothing moves to the second
                // list.
                objPestanas.SelectedTab = objPestanas.Tabs[0];
                objPago.Selected = true;
                Llamar(objPantalla, "F2");
                Assert.Empty(objCuaderno68.Items);
                // With the code B2D, F2 moves the payment to the Cuaderno 68 list and writes the
                // code into CPDOM.
                Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorDomiciliCodigo").Text = "B2D";
                Llamar(objPantalla, "F2");
                Assert.Single(objCuaderno68.Items);
                // Trim keeps the check independent of any padding the column keeps, as the blank '
                // ' values inserted above suggest.
                Assert.Equal("B2D", objBBDD.ExecuteString("SELECT CPDOM FROM CARPAGO WHERE EMIBCOD = 'B2T'").Trim());
                objPestanas.SelectedTab = objPestanas.Tabs[1];
                // F7 prints the domiciled payments not yet sent, the third recorded entry.
                Llamar(objPantalla, "F7");
            }
            // Assert.Equal compares in order, so the three windows must appear in exactly this
            // sequence.
            Assert.Equal(new[] { "Doc. Pendientes De Domiciliar - Cuaderno 68 1", "aviso", "Doc. Domiciliados Sin Generar - Cuaderno 68 1" }, lstVistas);
        }

        // Cuaderno 68 from the menu (0500080): company B2C's two payments (one decimal, two decimals) domiciled in its bank
        // account, the file is written (named in the save dialog) with the payer's CIF, each supplier, each amount and the
        // total in cents.
        [Fact]
        public void Cuaderno68EscribeElFicheroDeLosPagos()
        {
            Sesion.Abrir();
            DatosUserGeneral.Empresa = "B2C";
            // The file is deleted first, so the File.Exists check after the run proves this run
            // wrote it.
            string sFichero = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ORTPRU-cuaderno68.txt");
            System.IO.File.Delete(sFichero);
            // Child rows are deleted before their parents, and the parents are inserted before
            // their children (country, province, postal code). The company's CIF B12345678 and the
            // suppliers' surnames are what the file must contain. Domiciliation Z6 points at
            // account 1 of bank account 99068.
            Sesion.Ejecutar("DELETE FROM DOCCP WHERE DCPEMP = 'B2C'", "DELETE FROM CARPAGO WHERE EMIBCOD = 'B2C'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'B2C'",
                "DELETE FROM REPRO WHERE PRRCOD IN (99681, 99682)", "DELETE FROM DOMICILI WHERE DOMCOD = 'Z6'", "DELETE FROM TEBDOM WHERE BARCOD = 99068",
                "DELETE FROM TEBAN WHERE BARCOD = 99068", "DELETE FROM CPOSTALE WHERE CPOSCOD = 99068", "DELETE FROM PROVINCI WHERE REGICOD = 99068", "DELETE FROM PAIS WHERE PAISCOD = 'ZC68'",
                "INSERT INTO PAIS (PAISCOD, PAISNOM) VALUES ('ZC68', 'España de pruebas')",
                "INSERT INTO PROVINCI (REGICOD, REGIDEN, PAISCOD) VALUES (99068, 'Provincia de pruebas', 'ZC68')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSPOB, CPOSACOD, REGICOD) VALUES (99068, 'Villa de pruebas', '28068', 99068)",
                "DELETE FROM EMPCART1 WHERE EMIBCOD = 'B2C'", "DELETE FROM PLANCTAS WHERE EMIBCOD = 'B2C'",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMIBCIF, EMCLIEXT, EMFACFINAL, EMPREFACT, MACUCOD) VALUES ('B2C', 'Pagadora de pruebas', 'B12345678', 'N', 'N', 'N', (SELECT MIN(MACUCOD) FROM MAECUSEC))",
                // The suppliers' account 4000... is paid from 4010... (the portfolio's accounts), in this year's chart.
                "INSERT INTO EMPCART1 (EMIBCOD, EMCPNRO, EMCPORI, EMCPACE) VALUES ('B2C', 1, '4000', '4010')",
                "INSERT INTO PLANCTAS (EMIBCOD, EJCOD, CTACOD) VALUES ('B2C', '" + DateTime.Now.ToString("yy") + "', '40000068')",
                "INSERT INTO TEBAN (BARCOD, BARDEN, BARBANC, BARAGEC) VALUES (99068, 'Cuenta de pagos', '2100', '1001')",
                "INSERT INTO TEBDOM (BARCOD, BARDNRO, BARDEMC, BARDDC, BARDCTB) VALUES (99068, '1', 'B2C', '12', '1234567890')",
                "INSERT INTO DOMICILI (DOMCOD, DOMDEN, DOMBTERC, DOMBTERDOC) VALUES ('Z6', 'ORTPRU cuaderno 68', 99068, 1)",
                "INSERT INTO REPRO (PRRCOD, PRRNOM, PRREMPR, PRRAPE1, PRRAPE2, PRRDNI, PRRDIR, PRRCP) VALUES (99681, 'Ana', ' ', 'Primera', 'Proveedora', 'A11111111', 'Calle Uno 1', 99068)",
                "INSERT INTO REPRO (PRRCOD, PRRNOM, PRREMPR, PRRAPE1, PRRAPE2, PRRDNI, PRRDIR, PRRCP) VALUES (99682, 'Luis', ' ', 'Segundo', 'Proveedor', 'A22222222', 'Calle Dos 2', 99068)");
            // Each string is spliced into VALUES as supplier, invoice number and amount. CPCTAORI
            // names the account 40000068 created above in the current year's chart.
            foreach (string sPago in new[] { "99681, 'F-681', 1210.5", "99682, 'F-682', 85.25" })
                Sesion.Ejecutar("INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPIMP, CPFACFEC, CPREC, CPFVTO, CPTIP, CPBLOQUEO, CPEMPDCP, CPNRODCP, CPRECAGRU, CPDOM, CPFECPAG, CPCTAORI) " +
                    "VALUES ('B2C', " + sPago + ", TO_DATE('01/05/2099', 'DD/MM/YYYY'), 1, TO_DATE('30/06/2099', 'DD/MM/YYYY'), 'D', ' ', ' ', 0, 0, ' ', TO_DATE('01/01/0001', 'DD/MM/YYYY'), '40000068')");
            Form objPantalla = TercerosTests.Abrir("0500080", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CARTERA);
            // Collects the dialogs' text for the failure messages below.
            string sDialogos;
            try
            {
                var objPestanas = Control<Infragistics.Win.UltraWinTabControl.UltraTabControl>(objPantalla, "objZalvovexTabControl");
                Control<RadioButton>(objPantalla, "objRadioButtonCuaderno68").Checked = true;
                Fechas(objPantalla, new DateTime(2099, 1, 1), new DateTime(2099, 12, 31));
                Llamar(objPantalla, "F5");
                // Both seeded payments must be listed before any is domiciled.
                Assert.Equal(2, Control<ListView>(objPantalla, "objLlistViewPagos").Items.Count);
                Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorDomiciliCodigo").Text = "Z6";
                sDialogos = Sesion.Respondiendo(() =>
                {
                    // Domiciling removes the item from the pending list, so Items[0] is always the
                    // next payment, and the loop ends only when the list is empty.
                    for (ListView objPagos = Control<ListView>(objPantalla, "objLlistViewPagos"); objPagos.Items.Count > 0; )
                    {
                        objPagos.Items[0].Selected = true; // each payment domiciled in turn
                        Llamar(objPantalla, "F2");
                    }
                    // Tab 1 holds the domiciled payments that F3 writes to the file.
                    objPestanas.SelectedTab = objPestanas.Tabs[1];
                    Llamar(objPantalla, "F3"); // writes the file
                }, f =>
                {
                    // The save dialog is told apart from message boxes by its editable (DropDown)
                    // combo, the file name box.
                    ComboBox objNombre = f is Zalvovex.Interfaces.Util.ZalvovexMessageBox ? null : Sesion.Todos(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (objNombre != null) // the save dialog: the file's name typed and saved
                    {
                        objNombre.Text = sFichero;
                        // The ampersand is stripped before comparing, so the Save button is found
                        // in either English or Spanish.
                        Sesion.Todos(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Guardar").PerformClick();
                    }
                    else
                    {
                        // Any other dialog is accepted with Aceptar or Si, or closed if it has
                        // neither.
                        Button objAceptar = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => new[] { "Aceptar", "Si" }.Contains(b.Text));
                        if (objAceptar != null) objAceptar.PerformClick(); else f.Close();
                    }
                });
            }
            finally { TercerosTests.Cerrar(objPantalla); }
            // On failure the collected dialog text explains why no file was written.
            Assert.True(System.IO.File.Exists(sFichero), sDialogos);
            string sContenido = System.IO.File.ReadAllText(sFichero);
            System.IO.File.Delete(sFichero);
            // Amounts are written in cents as 12 digits: 1210.5 becomes 000000121050, 85.25
            // becomes 000000008525, and the total 1295.75 becomes 000000129575. ToUpper makes the
            // name checks case-insensitive.
            foreach (string sDato in new[] { "B12345678", "PRIMERA PROVEEDORA", "SEGUNDO PROVEEDOR", "000000121050", "000000008525", "000000129575" })
                Assert.True(sContenido.ToUpper().Contains(sDato), sDato + " not in\n" + sContenido);
        }

        /// <summary>
        /// Sets the Desde and Hasta editors as given, without checking their order, so a backwards
        /// range reaches the screen unchanged.
        /// </summary>
        private static void Fechas(Form objPantalla, DateTime dtDesde, DateTime dtHasta)
        {
            Control<WelriTor.ZalvovexDateTimeEditor>(objPantalla, "objZalvovexDateTimeDesde").Value = dtDesde;
            Control<WelriTor.ZalvovexDateTimeEditor>(objPantalla, "objZalvovexDateTimeHasta").Value = dtHasta;
        }

        // The promissory note search finds the open notes of a domiciliation due by the date.
        [Fact]
        public void LosPagaresSeBuscanPorVencimiento()
        {
            BBDD objBBDD = ContabilidadTests.Sesion();
            objBBDD.ExecuteNonQuery("DELETE FROM DOCCP WHERE DCPEMP = 'B2T'");
            // Two unpaid type 'P' notes of domiciliation B2D, both issued 01/06/2099 and due 30/06
            // and 30/09/2099. Each string supplies the due date, number, supplier and amount.
            foreach (string sPagare in new[] { "1, TO_DATE('30/06/2099', 'DD/MM/YYYY'), 'S*123', 990001, 500", "2, TO_DATE('30/09/2099', 'DD/MM/YYYY'), 'S*124', 990002, 700" })
                objBBDD.ExecuteNonQuery("INSERT INTO DOCCP (DCPEMP, DCPTIP, DCPDOM, DCPFECPAG, DCPFECEMI, DCPCONT, DCPFECVTO, DCPNRO, DCPPRO, DCPIMP) " +
                    "VALUES ('B2T', 'P', 'B2D', TO_DATE('01/01/0001', 'DD/MM/YYYY'), TO_DATE('01/06/2099', 'DD/MM/YYYY'), " + sPagare + ")");
            // A two-element array passed by ref to the search; this test does not read it.
            string[] asElegido = new string[2];
            using (FormBusquedaPagares objBusqueda = new FormBusquedaPagares("B2T", "B2D", ref asElegido))
            {
                objBusqueda.Show();
                // 31/07/2099 falls between the two due dates, so only the first note qualifies.
                Control<WelriTor.ZalvovexDateTimeEditor>(objBusqueda, "objZalvovexDateTimeEditorFchaVto").DateTime = new DateTime(2099, 7, 31);
                // The refresh click handler is invoked directly, with a null sender.
                Llamar(objBusqueda, "objZalvovexButtonRefrescar_Click", null, EventArgs.Empty);
                ListViewItem objPagare = Control<ListView>(objBusqueda, "busquedaPagareListView").Items.Cast<ListViewItem>().Single();
                // The number 'S*123' appears split into series "S" and number "123", followed by
                // supplier, due date, issue date and amount.
                Assert.Equal(new[] { "S", "123", "990001", "30/06/2099", "01/06/2099", "500" }, objPagare.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
        }

        // The promissory notes screen (menu 0500081) lists company B2P's open payments by domiciliation; generating gives each
        // payment a new note numbered from the first free number of the domiciliation's range, with the payment's amount and
        // due date, marks the payment with it and sends the note's report to print.
        [Fact]
        public void LosPagaresSeGeneranEImprimen()
        {
            Sesion.Abrir();
            DatosUserGeneral.Empresa = "B2P";
            // A bank, agency and account back domiciliation Z8, whose range of type 'P' notes
            // (series S, 500 to 510) has no last number yet, so the first note should be S*500.
            // Two open payments of type 'P', already in Z8, are due 30/06 and 31/07/2099.
            Sesion.Ejecutar("DELETE FROM DOCCP WHERE DCPEMP = 'B2P'", "DELETE FROM CARPAGO WHERE EMIBCOD = 'B2P'", "DELETE FROM NETRANGOSDOCUMENTOS WHERE CODIGO = 9900101",
                "DELETE FROM DOMICILI WHERE DOMCOD = 'Z8'", "DELETE FROM TEBDOM WHERE BARCOD = 99003", "DELETE FROM TEBAN WHERE BARCOD = 99003",
                "DELETE FROM AGENCIAS WHERE BANCOD = '9971'", "DELETE FROM CPOSTALE WHERE CPOSCOD = 99001", "DELETE FROM BANCOS WHERE BANCOD = '9971'",
                "INSERT INTO BANCOS (BANCOD, BANDEN) VALUES ('9971', 'Banco de pagares')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSPOB, CPOSACOD) VALUES (99001, 'ORTPRU poblacion', 'ZPRU2')",
                "INSERT INTO AGENCIAS (BANCOD, AGECOD, AGEDIR, AGEPOSTALC) VALUES ('9971', '9972', 'Calle del banco', 99001)",
                "INSERT INTO TEBAN (BARCOD, BARDEN, BARBANC, BARAGEC) VALUES (99003, 'Cuenta de pagares', '9971', '9972')",
                "INSERT INTO TEBDOM (BARCOD, BARDNRO, BARDEMC, BARDDC, BARDCTB) VALUES (99003, '1', 'B2P', '12', '1234567890')",
                "INSERT INTO DOMICILI (DOMCOD, DOMDEN, DOMBTERC, DOMBTERDOC) VALUES ('Z8', 'ORTPRU domiciliacion', 99003, 1)",
                "INSERT INTO NETRANGOSDOCUMENTOS (CODIGO, CODIGODOMICILIACION, TIPODOCUMENTO, SERIE, NUMERODESDE, NUMEROHASTA, CODIGOIDENTIFICACION) VALUES (9900101, 'Z8', 'P', 'S', 500, 510, 1234)",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPFVTO, CPIMP, CPTIP, CPBLOQUEO, CPEMPDCP, CPNRODCP, CPRECAGRU, CPDOM, CPFECPAG) " +
                "VALUES ('B2P', 990001, 'F-1', TO_DATE('01/05/2099', 'DD/MM/YYYY'), 1, TO_DATE('30/06/2099', 'DD/MM/YYYY'), 1210.5, 'P', ' ', ' ', 0, 0, 'Z8', TO_DATE('01/01/0001', 'DD/MM/YYYY'))",
                "INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPFVTO, CPIMP, CPTIP, CPBLOQUEO, CPEMPDCP, CPNRODCP, CPRECAGRU, CPDOM, CPFECPAG) " +
                "VALUES ('B2P', 990002, 'F-2', TO_DATE('02/05/2099', 'DD/MM/YYYY'), 1, TO_DATE('31/07/2099', 'DD/MM/YYYY'), 85.25, 'P', ' ', ' ', 0, 0, 'Z8', TO_DATE('01/01/0001', 'DD/MM/YYYY'))");
            Form pantalla = TercerosTests.Abrir("0500081", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CARTERA);
            string sDialogos;
            try
            {
                // The grid's row for domiciliation Z8; Single fails if it is missing or repeated.
                var objDomiciliacion = Control<Infragistics.Win.UltraWinGrid.UltraGrid>(pantalla, "objZalvovexWinGrid_Pagares").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .Single(r => Convert.ToString(r.Cells["CodigoDomiciliacion"].Value) == "Z8");
                // NumeroPagares counts the two open payments seeded for Z8.
                Assert.Equal(2L, Convert.ToInt64(objDomiciliacion.Cells["NumeroPagares"].Value));
                // The row is made both active and selected before the generate button's handler
                // runs.
                objDomiciliacion.Activate();
                objDomiciliacion.Selected = true;
                // Guards the issue-date dialog, so its date is set and Continuar queued only the
                // first time the dialog is seen.
                bool bPedida = false;
                List<string> lstVentanas = new List<string>();
                sDialogos = Sesion.Respondiendo(() => Llamar(pantalla, "objZalvovexButton_GenerarEimprimirPagares_Click", null, EventArgs.Empty), f =>
                {
                    if (f is ORATHOR.ModuloCartera.FormPeticionFechaEmision)
                    {
                        if (bPedida) return;
                        bPedida = true;
                        // The notes are issued on 01/06/2099.
                        Control<WelriTor.ZalvovexDateTimeEditor>(f, "objshmDateTimeEditor_FechaEmision").Value = new DateTime(2099, 6, 1);
                        f.BeginInvoke(new Action(() => Llamar(f, "objZalvovexButton_Continuar_Click", null, EventArgs.Empty))); // out of the timer's tick, which its dialogs need
                        return;
                    }
                    // Each window other than the date request is recorded, message boxes as
                    // "aviso" and anything else as the printer window.
                    lstVentanas.Add(f is Zalvovex.Interfaces.Util.ZalvovexMessageBox ? "aviso" : "impresora");
                    Button objSi = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => new[] { "Aceptar", "Si" }.Contains(b.Text)); // the printer dialog is cancelled: this machine has no printer
                    if (objSi != null) objSi.PerformClick(); else f.Close();
                });
                // Asked; the first note's report built and the printer asked for (cancelled: this machine has no printer), the
                // second note's print then refused for the same reason, after both notes are made.
                Assert.True(new[] { "aviso", "impresora", "aviso" }.SequenceEqual(lstVentanas), string.Join(",", lstVentanas) + "\n" + sDialogos);
                // The printer refusal's text has to be among the dialogs answered.
                Assert.Contains("No printers are installed", sDialogos);
            }
            finally
            {
                TercerosTests.Cerrar(pantalla);
            }
            // Each payment its note, with its amount (decimals kept) and due date.
            System.Data.DataTable dtPagares = new System.Data.DataTable();
            // The join keeps only notes that a payment points to through CPEMPDCP and CPNRODCP,
            // and ordering by supplier puts 990001's note first.
            Sesion.Abrir().CargarDataTable(dtPagares, "SELECT D.DCPNRO, D.DCPIMP, D.DCPFECVTO FROM DOCCP D JOIN CARPAGO C ON C.CPEMPDCP = D.DCPEMP AND C.CPNRODCP = D.DCPCONT " +
                "WHERE D.DCPEMP = 'B2P' ORDER BY D.DCPPRO");
            // The invariant culture fixes the decimal point and date format whatever the machine's
            // culture, so 1210.5 reads 1210.50.
            Assert.Equal(new[] { "S*500 1210.50 30/06/2099", "S*501 85.25 31/07/2099" }, dtPagares.Rows.Cast<System.Data.DataRow>().Select(r =>
                Convert.ToString(r[0]).Trim() + " " + Convert.ToDecimal(r[1]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + Convert.ToDateTime(r[2]).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)));
            // Two notes taken from 500 leave 501 as the range's last number.
            Assert.Equal(501L, Convert.ToInt64(Sesion.Valor("SELECT ULTIMONUMERO FROM NETRANGOSDOCUMENTOS WHERE CODIGO = 9900101")));
        }

        // The free promissory notes of a domiciliation: the rest of each begun note range, and every number of an unused
        // one (no last number, or 0); cheque ranges are not counted.
        [Fact]
        public void LosPagaresLibresCuentanLosRangosSinUsarYNoLosDeCheques()
        {
            BBDD objBBDD = Sesion.Abrir();
            // Domiciliation Z4 gets three note ranges: 1–100 used up to 80, 500–509 with a null
            // last number, and 600–609 with 0. It also gets a cheque range, 1–50, of type 'C'.
            Sesion.Ejecutar("DELETE FROM NETRANGOSDOCUMENTOS WHERE CODIGODOMICILIACION = 'Z4'", "DELETE FROM DOMICILI WHERE DOMCOD = 'Z4'",
                "INSERT INTO DOMICILI (DOMCOD, DOMDEN) VALUES ('Z4', 'ORTPRU pagares libres')",
                "INSERT INTO NETRANGOSDOCUMENTOS (CODIGO, CODIGODOMICILIACION, TIPODOCUMENTO, NUMERODESDE, NUMEROHASTA, ULTIMONUMERO, CODIGOIDENTIFICACION) VALUES (9900401, 'Z4', 'P', 1, 100, 80, 1)",
                "INSERT INTO NETRANGOSDOCUMENTOS (CODIGO, CODIGODOMICILIACION, TIPODOCUMENTO, NUMERODESDE, NUMEROHASTA, ULTIMONUMERO, CODIGOIDENTIFICACION) VALUES (9900402, 'Z4', 'P', 500, 509, NULL, 1)",
                "INSERT INTO NETRANGOSDOCUMENTOS (CODIGO, CODIGODOMICILIACION, TIPODOCUMENTO, NUMERODESDE, NUMEROHASTA, ULTIMONUMERO, CODIGOIDENTIFICACION) VALUES (9900403, 'Z4', 'P', 600, 609, 0, 1)",
                "INSERT INTO NETRANGOSDOCUMENTOS (CODIGO, CODIGODOMICILIACION, TIPODOCUMENTO, NUMERODESDE, NUMEROHASTA, ULTIMONUMERO, CODIGOIDENTIFICACION) VALUES (9900404, 'Z4', 'C', 1, 50, NULL, 1)");
            // 20 left after 80 in 1–100, plus 10 and 10 from the two unused ranges, gives 40. The
            // 50 cheque numbers are left out.
            Assert.Equal(40L, VelvoRia.SQLOrathor.Tablas.NetRangosDocumentos.GetCantidadPagaresLibres("Z4", objBBDD));
            // The Z4 rows are removed after the check.
            Sesion.Ejecutar("DELETE FROM NETRANGOSDOCUMENTOS WHERE CODIGODOMICILIACION = 'Z4'", "DELETE FROM DOMICILI WHERE DOMCOD = 'Z4'");
        }

        // Pending collections (vl_CC_Cobros_Pendientes): a receipt and a payment document with no import date (null) are
        // pending.
        [Fact]
        public void LosCobrosSinFechaDeImportacionEstanPendientes()
        {
            BBDD objBBDD = Sesion.Abrir();
            // The same deletions clear customer 99189's rows before the test and after it.
            string[] asLimpiar = { "DELETE FROM CARCOBRO WHERE CCCODCLI = 99189", "DELETE FROM DOCCC WHERE DCCCLI = 99189", "DELETE FROM TECLI WHERE CLTCOD = 99189" };
            Sesion.Ejecutar(asLimpiar);
            // A receipt 'R' of 70 in CARCOBRO and a document of 30 in DOCCC, both for customer
            // 99189 and neither with an import date.
            Sesion.Ejecutar("INSERT INTO TECLI (CLTCOD, CLTNOM) VALUES (99189, 'Cliente')",
                "INSERT INTO CARCOBRO (EMIBCOD, CCREC, CCSER, CCCODCLI, CCTIP, CCIMP) VALUES ('B2T', 99189, 'Z', 99189, 'R', 70)",
                "INSERT INTO DOCCC (DCCEMP, DCCCLI, DCCNRO, DCCTIPO, DCCEST, DCCIMP) VALUES ('B2T', 99189, 'D-1', 'P', 'P', 30)");
            // The view is built with Construir2 before the pending collections query reads it.
            VelvoRia.SQLOrathor.Vistas.vl_CC_Cobros_Pendientes.Construir2(objBBDD);
            // Only customer 99189's rows are kept, each as its type and its amount formatted with
            // no decimals.
            var objCobros = VelvoRia.SQLOrathor.Listados.Cartera.CarteraCobros.CarteraCobros.dsCobrosPendientes(objBBDD).Tables[0].Rows.Cast<System.Data.DataRow>()
                .Where(r => Convert.ToInt64(r["Cliente"]) == 99189).Select(r => Convert.ToString(r["Tipo"]) + " " + Convert.ToDecimal(r["Importe"]).ToString("0"));
            // Sorting makes the check independent of the order the query returns rows in.
            Assert.Equal(new[] { "Documentos 30", "Recibos 70" }, objCobros.OrderBy(s => s).ToArray());
            Sesion.Ejecutar(asLimpiar);
        }
    }
}
