/*
 * Runs Facturación screens end to end: each test seeds or clears rows with Sesion.Ejecutar, opens
 * a screen by menu code through TercerosTests.Abrir and sets its controls by their names. It then
 * triggers the action and checks the grid or the tables, reading single values with Sesion.Valor.
 * Sesion.Respondiendo wraps the triggering call and gets a callback that is handed forms: the
 * tests fill the one form they expect and close any other, and the returned text serves as the
 * assertion message. Every opened screen is closed in a finally block, so a failed assertion still
 * releases it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using VelvoRia.WinForms.MenuPrincipal.Loaders;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Facturación's screens as the main menu opens them, after a login's setup; the tests keep to company B2F.
    /// </summary>
    public class FacturacionTests
    {
        // The issued invoices listing (menu 0600112) shows, for the company and dates asked, each manual invoice with its base,
        // VAT, withholding (a 'B' withholding takes its percentage of the base) and total.
        [Fact]
        public void ElListadoDeFacturasEmitidasDaLosTotalesEImpuestos()
        {
            Sesion.Abrir();
            // Detail rows (IMFRA11, IMFRA1) are deleted before their IMFRA headers. Invoice 2 is
            // dated 2098, outside the 2099 range set below, so it must not appear in the listing.
            // Invoice 1 has two VAT lines (Z1 and Z2) to be added up, and a 15 % withholding of
            // type 'B'.
            Sesion.Ejecutar("DELETE FROM IMFRA11 WHERE EMIBCOD = 'B2F'", "DELETE FROM IMFRA1 WHERE EMIBCOD = 'B2F'", "DELETE FROM IMFRA WHERE EMIBCOD = 'B2F'",
                "INSERT INTO IMFRA (EMIBCOD, SERFIM, NROFIM, FECFIM, TIPFIM, PRETFIM, RETSFIM, ESTFIM) VALUES ('B2F', 'ZP', 1, TO_DATE('15/03/2099', 'DD/MM/YYYY'), 'M', 15, 'B', 'N')",
                "INSERT INTO IMFRA (EMIBCOD, SERFIM, NROFIM, FECFIM, TIPFIM, PRETFIM, RETSFIM, ESTFIM) VALUES ('B2F', 'ZP', 2, TO_DATE('15/03/2098', 'DD/MM/YYYY'), 'M', 0, ' ', 'N')",
                "INSERT INTO IMFRA11 (EMIBCOD, SERFIM, NROFIM, IVAIIM, BASIIM, PORIIM, IMPIIM) VALUES ('B2F', 'ZP', 1, 'Z1', 100, 21, 21)",
                "INSERT INTO IMFRA11 (EMIBCOD, SERFIM, NROFIM, IVAIIM, BASIIM, PORIIM, IMPIIM) VALUES ('B2F', 'ZP', 1, 'Z2', 50, 10, 5)",
                "INSERT INTO IMFRA11 (EMIBCOD, SERFIM, NROFIM, IVAIIM, BASIIM, PORIIM, IMPIIM) VALUES ('B2F', 'ZP', 2, 'Z1', 10, 21, 2.1)");
            Form listado = TercerosTests.Abrir("0600112", Loader.MODULO_FACTURACION);
            try
            {
                Sesion.Control<Control>(listado, "objZalvovexTextEditorCodigo").Text = "B2F";
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(listado, "objZalvovexDateTimeEditorFDesde").Value = new DateTime(2099, 1, 1);
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(listado, "objZalvovexDateTimeEditorFHasta").Value = new DateTime(2099, 12, 31);
                // F5 runs the query. Any form raised meanwhile is closed, and its text ends up in
                // sDialogos, which must be empty.
                string sDialogos = Sesion.Respondiendo(() => Sesion.Llamar(listado, "F5"), f => f.Close());
                // Single() fails if invoice 2 leaks through the date filter or if nothing is
                // listed.
                var objFactura = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(listado, "objZalvovexWinGridFacturasEmitidas").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single();
                Assert.True(sDialogos == "", sDialogos);
                // Worked numbers for invoice 1: base 100+50=150, VAT 21+5=26, withholding 15 % of
                // 150 = 22.5 shown negative, total 150+26-22.5=153.5. Formatting with "0.##" and
                // the invariant culture turns 150.00 into "150" and -22.50 into "-22.5", whatever
                // the machine's culture.
                Assert.Equal(new[] { "1", "150", "26", "-22.5", "153.5" }, new[] { "NUMERO", "BASE", "IVA", "RETENCION", "TOTAL" }.Select(c => Convert.ToDecimal(objFactura.Cells[c].Value).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
            }
            finally
            {
                // Runs even when an assertion fails, so the listing never stays open for the next
                // test.
                TercerosTests.Cerrar(listado);
            }
        }

        // A manual sales invoice (menu 0600107, new with F2) is refused while its total is not its lines' bases plus their VAT,
        // and saved with its total, lines and VAT bases (21 % of 120: 25.20) once it is; the issued invoices listing (0600112) then shows it.
        [Fact]
        public void LaFacturaManualCuadraSuTotalConLasBasesYElIva()
        {
            Sesion.Abrir();
            // Recreates the master data the invoice form checks against: currency ZFE with 2
            // decimals and rate 1, company B2F in that currency, payment form ZF and VAT code Z1
            // at 21 %.
            Sesion.Ejecutar("DELETE FROM IMFRA11 WHERE EMIBCOD = 'B2F'", "DELETE FROM IMFRA1 WHERE EMIBCOD = 'B2F'", "DELETE FROM IMFRA WHERE EMIBCOD = 'B2F'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'B2F'", "DELETE FROM GMONEDAS WHERE MONCOD = 'ZFE'", "DELETE FROM FPAGO WHERE FPCOD = 'ZF'", "DELETE FROM IVAS WHERE IVASCOD = 'Z1'",
                "INSERT INTO GMONEDAS (MONCOD, MONDES, MONNRODEC, MONCAM) VALUES ('ZFE', 'Euro de pruebas', 2, 1)",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMMONCOD) VALUES ('B2F', 'Empresa de facturas', 'ZFE')",
                "INSERT INTO FPAGO (FPCOD, FPDES, FPNVTOS, FPDPVTO, FPDEVTO) VALUES ('ZF', 'Contado facturas', 1, 0, 0)",
                "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z1', 'Iva de facturas', 21, 0)");
            Form facturas = TercerosTests.Abrir("0600107", Loader.MODULO_FACTURACION);
            string sDialogos;
            // Holds the IMFRA row count for B2F after each F2 save attempt, so a refused save and
            // an accepted one can be told apart.
            System.Collections.Generic.List<long> lstGuardadas = new System.Collections.Generic.List<long>();
            try
            {
                // The callback can be handed the invoice form more than once, and this flag makes
                // sure it is filled and saved only the first time.
                bool bRellenada = false;
                sDialogos = Sesion.Respondiendo(() => Sesion.Llamar(facturas, "F2"), f =>
                {
                    // Forms other than the manual invoice are closed unanswered.
                    if (!(f is ORATHOR.ModuloFacturacion.Facturacion.FacturaManualBoundForm)) { f.Close(); return; }
                    if (bRellenada) return;
                    bRellenada = true;
                    f.BeginInvoke(new Action(() => // out of the timer's tick, which the invoice's dialogs need
                    {
                        // Company, series ZP, number 7, payment form and currency, each set
                        // through the control's Text.
                        foreach (var objCampo in new[] { new[] { "objZalvovexTextEditorCodigoEmpresa", "B2F" }, new[] { "objZalvovexTextEditorCodigoSerie", "ZP" },
                            new[] { "objZalvovexTextEditorNumeroFactura", "7" }, new[] { "objZalvovexTextEditorFPago", "ZF" }, new[] { "objZalvovexTextEditorMoneda", "ZFE" } })
                            Sesion.Control<Control>(f, objCampo[0]).Text = objCampo[1];
                        Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(f, "objZalvovexDateTimeEditorFecha").Value = new DateTime(2099, 3, 15);
                        var objLinea = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "objZalvovexWinGridDetalle").Rows[0];
                        // A base of 120 on the first detail line with VAT Z1 (21 %) gives 25.20 of
                        // VAT, so the balanced total is 145.20.
                        objLinea.Cells["ImpBIMOrigen"].Value = 120m;
                        objLinea.Cells["Concepto"].Value = "ORTPRU linea";
                        objLinea.Cells["TipoIva"].Value = "Z1";
                        // 144.20 is 1 short of 120 + 25.20, so the first F2 should save nothing
                        // (count 0), while 145.20 should save (count 1).
                        foreach (decimal decTotal in new[] { 144.2m, 145.2m })
                        {
                            // The format pads to the mask's width: 145.2 becomes "00,000,145.20"
                            // with invariant separators, or the same digits with the current
                            // culture's separators.
                            Sesion.Control<WelriTor.ZalvovexMaskedEdit>(f, "objZalvovexMaskedEditTotal").Text = decTotal.ToString("00,000,000.00"); // as typed in the current culture
                            Sesion.Llamar(f, "F2");
                            lstGuardadas.Add(Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM IMFRA WHERE EMIBCOD = 'B2F'")));
                        }
                        // The invoice form is closed only after both attempts have been counted.
                        f.Close();
                    }));
                });
            }
            finally
            {
                TercerosTests.Cerrar(facturas);
            }
            Assert.True(new[] { 0L, 1L }.SequenceEqual(lstGuardadas), sDialogos); // refused with a total 1 short, saved with 145.20
            Assert.Equal(145.2m, Convert.ToDecimal(Sesion.Valor("SELECT IMPMORIGEN FROM IMFRA WHERE EMIBCOD = 'B2F' AND SERFIM = 'ZP' AND NROFIM = 7")));
            // A single query checks both the detail line's base and its VAT code by joining them
            // with a space.
            Assert.Equal("120.00 Z1", Convert.ToString(Sesion.Valor("SELECT IMPBIMORIGEN || ' ' || IVCFIM FROM IMFRA1 WHERE EMIBCOD = 'B2F' AND SERFIM = 'ZP' AND NROFIM = 7")));
            // The per-VAT summary row for Z1 must hold base 120, rate 21 and amount 25.2, the
            // amount being worked out from the line.
            Assert.Equal(new[] { 120m, 21m, 25.2m }, new[] { "BASIIM", "PORIIM", "IMPIIM" }.Select(c =>
                Convert.ToDecimal(Sesion.Valor("SELECT " + c + " FROM IMFRA11 WHERE EMIBCOD = 'B2F' AND SERFIM = 'ZP' AND NROFIM = 7 AND IVAIIM = 'Z1'"))));
            // Reopens the issued invoices listing to check that the saved invoice 7 is listed with
            // the same figures.
            Form listado = TercerosTests.Abrir("0600112", Loader.MODULO_FACTURACION);
            try
            {
                Sesion.Control<Control>(listado, "objZalvovexTextEditorCodigo").Text = "B2F";
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(listado, "objZalvovexDateTimeEditorFDesde").Value = new DateTime(2099, 1, 1);
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(listado, "objZalvovexDateTimeEditorFHasta").Value = new DateTime(2099, 12, 31);
                sDialogos = Sesion.Respondiendo(() => Sesion.Llamar(listado, "F5"), f => f.Close());
                Assert.True(sDialogos == "", sDialogos);
                // Single() also proves that the refused first attempt left no second invoice
                // behind.
                var objFactura = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(listado, "objZalvovexWinGridFacturasEmitidas").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single();
                Assert.Equal(new[] { "7", "120", "25.2", "145.2" }, new[] { "NUMERO", "BASE", "IVA", "TOTAL" }.Select(c => Convert.ToDecimal(objFactura.Cells[c].Value).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
            }
            finally
            {
                TercerosTests.Cerrar(listado);
            }
        }

        // A manual sales invoice (menu 0600107, new with F2) typed with a number below its series' counter is saved
        // and leaves the counter where it was (10), so the series' next proposed number is not one already issued.
        [Fact]
        public void LaFacturaManualConNumeroBajoNoRebajaElContadorDeLaSerie()
        {
            Sesion.Abrir();
            // Same setup as the previous test, plus a counter row in EMIBCFLI that puts series ZP
            // at 10, above the number 7 typed below.
            Sesion.Ejecutar("DELETE FROM IMFRA11 WHERE EMIBCOD = 'B2F'", "DELETE FROM IMFRA1 WHERE EMIBCOD = 'B2F'", "DELETE FROM IMFRA WHERE EMIBCOD = 'B2F'",
                "DELETE FROM EMIBCFLI WHERE EMIBCOD = 'B2F'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'B2F'", "DELETE FROM GMONEDAS WHERE MONCOD = 'ZFE'", "DELETE FROM FPAGO WHERE FPCOD = 'ZF'", "DELETE FROM IVAS WHERE IVASCOD = 'Z1'",
                "INSERT INTO GMONEDAS (MONCOD, MONDES, MONNRODEC, MONCAM) VALUES ('ZFE', 'Euro de pruebas', 2, 1)",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMMONCOD) VALUES ('B2F', 'Empresa de facturas', 'ZFE')",
                "INSERT INTO EMIBCFLI (EMIBCOD, EMIBSERL, EMIBCONL) VALUES ('B2F', 'ZP', 10)",
                "INSERT INTO FPAGO (FPCOD, FPDES, FPNVTOS, FPDPVTO, FPDEVTO) VALUES ('ZF', 'Contado facturas', 1, 0, 0)",
                "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z1', 'Iva de facturas', 21, 0)");
            Form facturas = TercerosTests.Abrir("0600107", Loader.MODULO_FACTURACION);
            string sDialogos;
            try
            {
                bool bRellenada = false;
                sDialogos = Sesion.Respondiendo(() => Sesion.Llamar(facturas, "F2"), f =>
                {
                    if (!(f is ORATHOR.ModuloFacturacion.Facturacion.FacturaManualBoundForm)) { f.Close(); return; }
                    if (bRellenada) return;
                    bRellenada = true;
                    f.BeginInvoke(new Action(() => // out of the timer's tick, which the invoice's dialogs need
                    {
                        foreach (var objCampo in new[] { new[] { "objZalvovexTextEditorCodigoEmpresa", "B2F" }, new[] { "objZalvovexTextEditorCodigoSerie", "ZP" },
                            new[] { "objZalvovexTextEditorNumeroFactura", "7" }, new[] { "objZalvovexTextEditorFPago", "ZF" }, new[] { "objZalvovexTextEditorMoneda", "ZFE" } })
                            Sesion.Control<Control>(f, objCampo[0]).Text = objCampo[1];
                        Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(f, "objZalvovexDateTimeEditorFecha").Value = new DateTime(2099, 3, 15);
                        var objLinea = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "objZalvovexWinGridDetalle").Rows[0];
                        objLinea.Cells["ImpBIMOrigen"].Value = 120m;
                        objLinea.Cells["Concepto"].Value = "ORTPRU linea";
                        objLinea.Cells["TipoIva"].Value = "Z1";
                        // 120 plus 21 % is 145.20, so the total balances and the save should go
                        // through on the first F2.
                        Sesion.Control<WelriTor.ZalvovexMaskedEdit>(f, "objZalvovexMaskedEditTotal").Text = 145.2m.ToString("00,000,000.00"); // as typed in the current culture
                        Sesion.Llamar(f, "F2");
                        f.Close();
                    }));
                });
                // Exactly one invoice ZP 7 must exist, which shows that the low number was
                // accepted.
                Assert.True(1 == Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM IMFRA WHERE EMIBCOD = 'B2F' AND SERFIM = 'ZP' AND NROFIM = 7")), sDialogos);
                // The counter must still read 10. Lowering it to 7 would make the series propose
                // numbers that were already issued.
                Assert.Equal(10, Convert.ToInt32(Sesion.Valor("SELECT EMIBCONL FROM EMIBCFLI WHERE EMIBCOD = 'B2F' AND EMIBSERL = 'ZP'")));
            }
            finally
            {
                TercerosTests.Cerrar(facturas);
                // Removes the seeded counter row even when an assertion fails, since only this
                // test creates it.
                Sesion.Ejecutar("DELETE FROM EMIBCFLI WHERE EMIBCOD = 'B2F'");
            }
        }

        // Voiding a reprinted invoice from the renumbering screen (menu 0600111) records, in the cancellation history, the
        // emission point of its withholding voucher (002), not the invoice series.
        [Fact]
        public void LaAnulacionDeUnComprobanteGuardaSuPuntoDeEmision()
        {
            Sesion.Abrir();
            // Kept as an array because the same cleanup runs before the test and again in the
            // finally block. RETREP and FACREP rows go before IMFRA, and the client and company go
            // last.
            string[] asLimpiar = { "DELETE FROM FACVENANU WHERE EMIBCOD = 'B2A'", "DELETE FROM RETREP WHERE EMIBCOD = 'B2A'", "DELETE FROM FACREP WHERE EMIBCOD = 'B2A'",
                "DELETE FROM IMFRA WHERE EMIBCOD = 'B2A'", "DELETE FROM TECLI WHERE CLTCOD = 99061", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'B2A'" };
            Sesion.Ejecutar(asLimpiar);
            // Invoice ZA 1 is in state ReImpresa, with a reprint row and a withholding voucher
            // whose emission point is '002'. The series 'ZA' differs from '002', so the assertion
            // can tell which of the two was stored.
            Sesion.Ejecutar("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('B2A', 'Empresa de anulaciones')",
                "INSERT INTO TECLI (CLTCOD, CLTNOM) VALUES (99061, 'Cliente de anulaciones')",
                "INSERT INTO IMFRA (EMIBCOD, SERFIM, NROFIM, FECFIM, CLIFIM, ESTFIM, ESTADOFIM) VALUES ('B2A', 'ZA', 1, TO_DATE('15/03/2099', 'DD/MM/YYYY'), 99061, 'N', 'ReImpresa')",
                "INSERT INTO FACREP (EMIBCOD, FRNRO, FRSER, FRFEC) VALUES ('B2A', '1', 'ZA', TO_DATE('15/03/2099', 'DD/MM/YYYY'))",
                "INSERT INTO RETREP (EMIBCOD, RRNRO, RRSER, RRFEC, RRCODTC, RRCVESTNRO, RRCVPENRO, RRCVSEC) VALUES ('B2A', '1', 'ZA', TO_DATE('15/03/2099', 'DD/MM/YYYY'), '01', '001', '002', '0000003')");
            Form renumeracion = TercerosTests.Abrir("0600111", Loader.MODULO_FACTURACION);
            try
            {
                // The state and date filters together cover the seeded invoice, and Refrescar
                // loads the grid with them.
                Sesion.Control<WelriTor.ZalvovexComboEditor>(renumeracion, "objZalvovexComboEditorEstado").Value = "ReImpresa";
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(renumeracion, "objZalvovexDateTimeEditorFechaDesde").Value = new DateTime(2099, 1, 1);
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(renumeracion, "objZalvovexDateTimeEditorFechaHasta").Value = new DateTime(2099, 12, 31);
                Sesion.Control<Button>(renumeracion, "objZalvovexButtonRefrescar").PerformClick();
                // Rows of other companies may match the same filters, so the row is picked by the
                // company cell, trimmed.
                var objFactura = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(renumeracion, "objZalvovexWinGridFacturas").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .Single(r => r.Cells["Empresa"].Text.Trim() == "B2A");
                bool bRellenada = false;
                // The grid's cell button handler is non-public, so it is found by reflection and
                // called with a null sender and CellEventArgs built on the row's BotonAnular cell,
                // as if that button were clicked. If the handler's name changes, GetMethod returns
                // null and the call throws.
                string sDialogos = Sesion.Respondiendo(() => renumeracion.GetType().GetMethod("objZalvovexWinGridFacturas_ClickCellButton", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(renumeracion, new object[] { null, new Infragistics.Win.UltraWinGrid.CellEventArgs(objFactura.Cells["BotonAnular"]) }), f =>
                {
                    // Only the voiding form is filled. Any other form raised during the voiding is
                    // closed.
                    if (!(f is ORATHOR.ModuloFacturacion.Facturacion.FormAnulacionComprobantes)) { f.Close(); return; }
                    if (bRellenada) return;
                    bRellenada = true;
                    f.BeginInvoke(new Action(() => // out of the timer's tick, which the voiding's dialogs need
                    {
                        // Sets an authorization number and confirms the voiding.
                        Sesion.Control<Control>(f, "objZalvovexTextEditorNroAutorizacion").Text = "1234567";
                        Sesion.Control<Button>(f, "objZalvovexButtonConfirmar").PerformClick();
                    }));
                });
                // TRIM drops any padding of the stored emission point before it is compared with
                // "002". The row is found by company and series ZA.
                Assert.True("002" == Convert.ToString(Sesion.Valor("SELECT TRIM(FVAPENRO) FROM FACVENANU WHERE EMIBCOD = 'B2A' AND FVASER = 'ZA'")), sDialogos);
            }
            finally
            {
                TercerosTests.Cerrar(renumeracion);
                // Cleans up the seeded rows and the cancellation history, so B2A leaves nothing
                // behind.
                Sesion.Ejecutar(asLimpiar);
            }
        }
    }
}
