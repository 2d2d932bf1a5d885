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
        private static T Control<T>(Form form, string sNombre) where T : Control => (T)form.Controls.Find(sNombre, true).Single();

        private static object Llamar(object objeto, string sMetodo, params object[] aoArgumentos) =>
            objeto.GetType().GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, aoArgumentos);

        // The Cuaderno 68 screen lists the company's open payments of its type up to the date (and refuses a range that
        // ends before it starts), prints those pending, refuses to domicile them with no domiciliation, domiciles them in
        // the one given and prints them among the domiciled ones not yet sent.
        [Fact]
        public void Cuaderno68ListaDomiciliaEImprimeLosPagos()
        {
            BBDD objBBDD = ContabilidadTests.Sesion();
            DatosUserGeneral.Empresa = "B2T";
            objBBDD.ExecuteNonQuery("DELETE FROM CARPAGO WHERE EMIBCOD = 'B2T'");
            objBBDD.ExecuteNonQuery("INSERT INTO CARPAGO (EMIBCOD, CPPRO, CPFACNRO, CPFACFEC, CPREC, CPFVTO, CPIMP, CPTIP, CPBLOQUEO, CPEMPDCP, CPNRODCP, CPRECAGRU, CPDOM, CPFECPAG) " +
                "VALUES ('B2T', 990001, 'F-1', TO_DATE('01/05/2099', 'DD/MM/YYYY'), 1, TO_DATE('30/06/2099', 'DD/MM/YYYY'), 1210.5, 'D', ' ', ' ', 0, 0, ' ', TO_DATE('01/01/0001', 'DD/MM/YYYY'))");
            List<string> lstVistas = new List<string>();
            using (ContabilidadTests.Contestador(f => lstVistas.Add(f is Zalvovex.Interfaces.Util.ZalvovexMessageBox ? "aviso" : f.Text + " " + ContabilidadTests.Paginas(f))))
            using (Cuaderno68ConfirmingForm objPantalla = new Cuaderno68ConfirmingForm())
            {
                objPantalla.Show();
                ListView objPagos = Control<ListView>(objPantalla, "objLlistViewPagos"), objCuaderno68 = Control<ListView>(objPantalla, "objLlistViewCuaderno68Pagos");
                var objPestanas = Control<Infragistics.Win.UltraWinTabControl.UltraTabControl>(objPantalla, "objZalvovexTabControl");
                Control<RadioButton>(objPantalla, "objRadioButtonCuaderno68").Checked = true;
                Fechas(objPantalla, new DateTime(2099, 12, 31), new DateTime(2099, 1, 1));
                Llamar(objPantalla, "F5");
                Assert.Empty(objPagos.Items);

                Fechas(objPantalla, new DateTime(2099, 1, 1), new DateTime(2099, 12, 31));
                Llamar(objPantalla, "F5");
                ListViewItem objPago = objPagos.Items.Cast<ListViewItem>().Single();
                Assert.Equal("F-1", objPago.SubItems[4].Text);
                objPestanas.SelectedTab = objPestanas.Tabs[1];
                Llamar(objPantalla, "F8");

                objPestanas.SelectedTab = objPestanas.Tabs[0];
                objPago.Selected = true;
                Llamar(objPantalla, "F2");
                Assert.Empty(objCuaderno68.Items);
                Control<WelriTor.ZalvovexTextEditor>(objPantalla, "objZalvovexTextEditorDomiciliCodigo").Text = "B2D";
                Llamar(objPantalla, "F2");
                Assert.Single(objCuaderno68.Items);
                Assert.Equal("B2D", objBBDD.ExecuteString("SELECT CPDOM FROM CARPAGO WHERE EMIBCOD = 'B2T'").Trim());
                objPestanas.SelectedTab = objPestanas.Tabs[1];
                Llamar(objPantalla, "F7");
            }
            Assert.Equal(new[] { "Doc. Pendientes De Domiciliar - Cuaderno 68 1", "aviso", "Doc. Domiciliados Sin Generar - Cuaderno 68 1" }, lstVistas);
        }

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
            foreach (string sPagare in new[] { "1, TO_DATE('30/06/2099', 'DD/MM/YYYY'), 'S*123', 990001, 500", "2, TO_DATE('30/09/2099', 'DD/MM/YYYY'), 'S*124', 990002, 700" })
                objBBDD.ExecuteNonQuery("INSERT INTO DOCCP (DCPEMP, DCPTIP, DCPDOM, DCPFECPAG, DCPFECEMI, DCPCONT, DCPFECVTO, DCPNRO, DCPPRO, DCPIMP) " +
                    "VALUES ('B2T', 'P', 'B2D', TO_DATE('01/01/0001', 'DD/MM/YYYY'), TO_DATE('01/06/2099', 'DD/MM/YYYY'), " + sPagare + ")");
            string[] asElegido = new string[2];
            using (FormBusquedaPagares objBusqueda = new FormBusquedaPagares("B2T", "B2D", ref asElegido))
            {
                objBusqueda.Show();
                Control<WelriTor.ZalvovexDateTimeEditor>(objBusqueda, "objZalvovexDateTimeEditorFchaVto").DateTime = new DateTime(2099, 7, 31);
                Llamar(objBusqueda, "objZalvovexButtonRefrescar_Click", null, EventArgs.Empty);
                ListViewItem objPagare = Control<ListView>(objBusqueda, "busquedaPagareListView").Items.Cast<ListViewItem>().Single();
                Assert.Equal(new[] { "S", "123", "990001", "30/06/2099", "01/06/2099", "500" }, objPagare.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
        }

        // The promissory notes screen (menu 0500081) lists company B2P's open payments by domiciliation; generating gives the
        // first free number of the domiciliation's range to a new note, marks the payment with it and sends the note's report to print.
        [Fact]
        public void LosPagaresSeGeneranEImprimen()
        {
            Sesion.Abrir();
            DatosUserGeneral.Empresa = "B2P";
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
                "VALUES ('B2P', 990001, 'F-1', TO_DATE('01/05/2099', 'DD/MM/YYYY'), 1, TO_DATE('30/06/2099', 'DD/MM/YYYY'), 1210.5, 'P', ' ', ' ', 0, 0, 'Z8', TO_DATE('01/01/0001', 'DD/MM/YYYY'))");
            Form pantalla = TercerosTests.Abrir("0500081", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_CARTERA);
            string sDialogos;
            System.Globalization.CultureInfo objCultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES"); // the note reads back its dd/MM/yy dates as a Spanish Windows does
            try
            {
                var objDomiciliacion = Control<Infragistics.Win.UltraWinGrid.UltraGrid>(pantalla, "objZalvovexWinGrid_Pagares").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>()
                    .Single(r => Convert.ToString(r.Cells["CodigoDomiciliacion"].Value) == "Z8");
                Assert.Equal(1L, Convert.ToInt64(objDomiciliacion.Cells["NumeroPagares"].Value));
                objDomiciliacion.Activate();
                objDomiciliacion.Selected = true;
                bool bPedida = false;
                List<string> lstVentanas = new List<string>();
                sDialogos = Sesion.Respondiendo(() => Llamar(pantalla, "objZalvovexButton_GenerarEimprimirPagares_Click", null, EventArgs.Empty), f =>
                {
                    if (f is ORATHOR.ModuloCartera.FormPeticionFechaEmision)
                    {
                        if (bPedida) return;
                        bPedida = true;
                        Control<WelriTor.ZalvovexDateTimeEditor>(f, "objshmDateTimeEditor_FechaEmision").Value = new DateTime(2099, 6, 1);
                        f.BeginInvoke(new Action(() => Llamar(f, "objZalvovexButton_Continuar_Click", null, EventArgs.Empty))); // out of the timer's tick, which its dialogs need
                        return;
                    }
                    lstVentanas.Add(f is Zalvovex.Interfaces.Util.ZalvovexMessageBox ? "aviso" : "impresora");
                    Button objSi = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => new[] { "Aceptar", "Si" }.Contains(b.Text)); // the printer dialog is cancelled: this machine has no printer
                    if (objSi != null) objSi.PerformClick(); else f.Close();
                });
                // Asked; the note's report built and the printer asked for (cancelled: no printer here); then told how many were made and how many numbers are left.
                Assert.Equal(new[] { "aviso", "impresora", "aviso", "aviso" }, lstVentanas);
                Assert.Contains("Se han generado 1 pagares", sDialogos);
                Assert.Contains("Restan 10 pagarés libres para la domiciliación Z8.", sDialogos);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = objCultura;
                TercerosTests.Cerrar(pantalla);
            }
            Assert.Equal("S*500", Convert.ToString(Sesion.Valor("SELECT DCPNRO FROM DOCCP D JOIN CARPAGO C ON C.CPEMPDCP = D.DCPEMP AND C.CPNRODCP = D.DCPCONT WHERE D.DCPEMP = 'B2P' AND D.DCPPRO = 990001")));
            Assert.Equal(500L, Convert.ToInt64(Sesion.Valor("SELECT ULTIMONUMERO FROM NETRANGOSDOCUMENTOS WHERE CODIGO = 9900101")));
        }
    }
}
