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
    }
}
