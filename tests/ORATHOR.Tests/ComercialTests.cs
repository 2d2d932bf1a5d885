using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BrariTor;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using Zalvovex.BasesDatos;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Gestión comercial's delivery notes and their sales invoicing, each screen opened as the main menu opens it
    /// (Loader.execute with its leftMenu.xml tag), on company ZPRU's own rows.
    /// </summary>
    public class ComercialTests : IDisposable
    {
        private readonly string sEmpresaAnterior = DatosUserGeneral.Empresa;

        public void Dispose() => DatosUserGeneral.Empresa = sEmpresaAnterior; // the company the other tests work in

        // One customer, payment method and article, a 21% tax with a 5% surcharge, an invoicing series,
        // and one delivery note with a 2% financial discount of 2 units at 50 with a 10% discount.
        private static BBDD Datos()
        {
            BBDD objBBDD = Sesion.Abrir();
            DatosUserGeneral.Empresa = "ZPRU";
            DatosUserGeneral.PermisoBorrado = DatosUserGeneral.PermisoInsercion = DatosUserGeneral.PermisoModificacion = true; // as ElMain after the login
            Sesion.Ejecutar(
                "DELETE FROM GFAVE1 WHERE GEMPFIM = 'ZPRU'", "DELETE FROM GFAVE11 WHERE GEMPFIM = 'ZPRU'", "DELETE FROM GFACVEN2 WHERE GAVEMP = 'ZPRU'",
                "DELETE FROM GFACVEN1 WHERE GEMPFIM = 'ZPRU'", "DELETE FROM NET11MATRICULAALBARANES WHERE GAVEMP = 'ZPRU'", "DELETE FROM GALBVENT WHERE GAVEMP = 'ZPRU'", "DELETE FROM GAVCAB WHERE GAVEMP = 'ZPRU'",
                "DELETE FROM GARTICUL WHERE EMIBCOD = 'ZPRU'", "DELETE FROM FPAGO WHERE FPCOD = 'ZP'", "DELETE FROM TECLI WHERE CLTCOD = 99001",
                "DELETE FROM EMSERGES WHERE EMIBCOD = 'ZPRU'", "DELETE FROM IVAS WHERE IVASCOD = 'T2'",
                "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('T2', 'IVA de pruebas', 21, 5)",
                "INSERT INTO EMSERGES (EMIBCOD, EMGSER, EMGCON) VALUES ('ZPRU', 'T2', 0)",
                "INSERT INTO TECLI (CLTCOD, CLTNOM) VALUES (99001, 'ORTPRU cliente')",
                "INSERT INTO FPAGO (FPCOD, FPDES) VALUES ('ZP', 'Contado pruebas')",
                "INSERT INTO GARTICUL (EMIBCOD, ARTCOD, ARTDES, ARTTIVC) VALUES ('ZPRU', 'ZPRUART', 'Arido de pruebas', 'T2')",
                "INSERT INTO GAVCAB (GAVEMP, GAVNRO, GAVFEC, GAVCLIC, GAVDELC, GAVDIRC, GAVFPC, GAVDTO, GAVEMPFIM, GAVNROFIM, GAVSERFIM) VALUES ('ZPRU', 1, SYSDATE, 99001, 0, ' ', 'ZP', 2, ' ', 0, ' ')",
                "INSERT INTO GALBVENT (GAVEMP, GAVNRO, GLAVNROL, GLAVARTCOD, GLAVUNI, GLAVPCMO, GLAVDTO) VALUES ('ZPRU', 1, 1, 'ZPRUART', 2, 50, 10)");
            return objBBDD;
        }

        // Opens the menu option as the main menu's click does and gives the screen it opened, the menu shown (the
        // screens' buttons answer only on a shown window).
        internal static Form Abrir(string sOpcion, string sModulo)
        {
            Form menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Enabled = true; // Mono can leave the main window disabled after a dialog closes
            menu.Show();
            Loader.execute(sOpcion, sModulo);
            return menu.MdiChildren.Last();
        }

        internal static void Cerrar(Form pantalla)
        {
            Form menu = pantalla.MdiParent;
            menu.Enabled = true;
            pantalla.Close();
            menu.Hide(); // back as the other tests expect it
        }

        // Answers Yes to the screen's questions and closes its other dialogs.
        private static void Si(Form f)
        {
            Button si = f is Zalvovex.Interfaces.Util.ZalvovexMessageBox ? Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "Si") : null;
            if (si != null) si.PerformClick(); else f.Close();
        }

        private static T Campo<T>(Form form, string sNombre) => (T)form.GetType().GetField(sNombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static string Error(Form form, string sProveedor, string sControl) => Campo<ErrorProvider>(form, sProveedor).GetError(Sesion.Control<Control>(form, sControl));

        // The delivery notes not yet invoiced are listed with each line's discount and amount as the query works them
        // out; no invoice preview is made without an invoicing series; with one, the preview works out the invoice's
        // totals and taxes, and invoicing numbers it in the series and marks the delivery note invoiced.
        [Fact]
        public void LosAlbaranesSeFacturanConSusImportesEImpuestosYSinSerieNoHayVistaPrevia()
        {
            BBDD objBBDD = Datos();
            Form factura = null;
            Sesion.Respondiendo(() =>
            {
                factura = Abrir("1100117", Loader.MODULO_GESTIONCOMERCIAL);
                try
                {
                    Sesion.Control<Button>(factura, "objZalvovexButton_AlbaranesNoFacturadosTodos").PerformClick();
                    DataSet dsAlbaranes = Campo<DataSet>(factura, "objDataSetAlbaranesNoFacturados");
                    Assert.Equal(1, Convert.ToInt32(dsAlbaranes.Tables["AlbaranCab"].Rows[0]["GAVNro"]));
                    DataRow objLinea = dsAlbaranes.Tables["AlbaranLin"].Rows.Cast<DataRow>().Single();
                    Assert.Equal(new[] { 10m, 90m }, new[] { "ValorDescuento", "Importe" }.Select(c => Convert.ToDecimal(objLinea[c])));

                    var grid = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(factura, "objZalvovexWinGrid_AlbaranesFacturas");
                    grid.Rows[0].Selected = true;
                    grid.ActiveRow = grid.Rows[0];
                    Sesion.Control<Button>(factura, "objZalvovexButton_VistaPreviaFacturas").PerformClick();
                    Assert.Null(Campo<DataSet>(factura, "objDataSetVistaPreviaFacturas"));
                    Assert.Equal("Debe introducir una serie de facturación", Error(factura, "objErrorProvider_SerieFacturacion", "objZalvovexTextEditor_SerieFacturacion"));

                    // With a series the preview invoice adds the line, takes the financial discount off the base and
                    // puts tax and surcharge on what is left: 90 - 1.80 = 88.20, + 18.522 + 4.41 = 111.132.
                    Sesion.Control<Control>(factura, "objZalvovexTextEditor_SerieFacturacion").Text = "T2";
                    Sesion.Control<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(factura, "objZalvovexDateTimeEditor_FechaFactura").Value = DateTime.Today;
                    Sesion.Control<Button>(factura, "objZalvovexButton_VistaPreviaFacturas").PerformClick();
                    DataRow objFactura = Campo<DataSet>(factura, "objDataSetVistaPreviaFacturas").Tables["FacturaCab"].Rows.Cast<DataRow>().Single();
                    Assert.Equal(new[] { 90m, 1.8m, 88.2m, 22.932m, 111.132m }, new[] { "Importe", "DtoFinanciero", "BaseImponible", "TotalIVA", "TotalFactura" }.Select(c => Convert.ToDecimal(objFactura[c])));

                    // Invoicing the previewed invoice gives it the series' next number and marks the delivery note invoiced.
                    grid.Rows[0].Selected = true;
                    grid.ActiveRow = grid.Rows[0];
                    Sesion.Control<Button>(factura, "objZalvovexButton_Facturar").PerformClick();
                }
                finally { Cerrar(factura); }
            }, Si);
            Assert.Equal("T2/1", objBBDD.ExecuteString("SELECT GAVSERFIM || '/' || GAVNROFIM FROM GAVCAB WHERE GAVEMP = 'ZPRU' AND GAVNRO = 1"));
            Assert.Equal(22.932m, Convert.ToDecimal(Sesion.Valor("SELECT GIMPIIM + GIMRIIM FROM GFAVE11 WHERE GEMPFIM = 'ZPRU' AND GSERFIM = 'T2' AND GNROFIM = 1")));
        }

        // The delivery note invoiced as T2/1 with its 1.80 financial discount, 21% tax and 5% surcharge is reprinted
        // with the total it was issued with: 88.20 + 18.52 + 4.41 = 111.13.
        [Fact]
        public void LaFacturaReimpresaSumaSuRecargoDeEquivalencia()
        {
            BBDD objBBDD = Datos();
            Sesion.Ejecutar(
                "INSERT INTO GFACVEN1 (GEMPFIM, GSERFIM, GNROFIM, GFECFIM, GCLIFIM, GDTOFIM, GCFPFIM) VALUES ('ZPRU', 'T2', 1, SYSDATE, 99001, 1.8, 'ZP')",
                "INSERT INTO GFACVEN2 (GAVEMP, GAVNRO, GEMPFIM, GSERFIM, GNROFIM) VALUES ('ZPRU', 1, 'ZPRU', 'T2', 1)",
                "INSERT INTO GFAVE11 (GEMPFIM, GSERFIM, GNROFIM, GIVAIIM, GBASIIM, GPORIIM, GIMPIIM, GRECIIM, GIMRIIM, GIGIIIM, GIMIIIM) VALUES ('ZPRU', 'T2', 1, 'T2', 88.2, 21, 18.52, 5, 4.41, 0, 0)");
            DataRow objFactura = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.FacturacionAlbaranes.dsReimprimirFacturas("T2", 1, 1, objBBDD).Tables["FacturaCab"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { 88.2m, 22.93m, 111.13m }, new[] { "BaseImponible", "TotalIVA", "TotalFactura" }.Select(c => Convert.ToDecimal(objFactura[c])));
        }

        // A quarry plate is refused without its vehicle plate number and saved with it and its tare.
        [Fact]
        public void LasMatriculasDeCanteraSeGuardanSoloConSuMatricula()
        {
            Datos();
            Sesion.Ejecutar("DELETE FROM NET11MATRICULAS WHERE MATRICULAVEHICULO = 'ZPRU 0001'");
            Sesion.Respondiendo(() =>
            {
                Form matriculas = Abrir("1100116", Loader.MODULO_GESTIONCOMERCIAL);
                try
                {
                    Sesion.Control<Button>(matriculas, "objZalvovexButtonNuevoRegistro").PerformClick();
                    Sesion.Control<Control>(matriculas, "objZalvovexNumericEditorTara").Text = "12";
                    Sesion.Control<Control>(matriculas, "objZalvovexTextEditorPropietario").Text = "ORTPRU transportes";
                    Sesion.Control<Button>(matriculas, "objZalvovexButtonConfirmar").PerformClick();
                    Assert.Equal("Debe introducir la matrícula del vehículo obligatoriamente", Error(matriculas, "objErrorProviderMatriculaVehiculo", "objZalvovexTextEditorMatriculaVehiculo"));
                    Sesion.Control<Control>(matriculas, "objZalvovexTextEditorMatriculaVehiculo").Text = "ZPRU 0001";
                    Sesion.Control<Button>(matriculas, "objZalvovexButtonConfirmar").PerformClick();
                }
                finally { Cerrar(matriculas); }
            }, Si);
            Assert.Equal(12m, Convert.ToDecimal(Sesion.Valor("SELECT TARA FROM NET11MATRICULAS WHERE MATRICULAVEHICULO = 'ZPRU 0001'")));
        }

        // The delivery note screen refuses a plate not registered; with a registered one (its tare and driver), the
        // cost centre chosen in its search, the customer's delivery address, the article and the gross weight, it
        // issues the company's next note with the net weight as units at the article's price, and the plate and driver.
        [Fact]
        public void LosAlbaranesDeCanteraSeEmitenConElPesoNetoYSoloConMatriculasRegistradas()
        {
            Datos();
            Sesion.Ejecutar("DELETE FROM NET11MATRICULASCONDUCTORES WHERE CODIGOMATRICULA = 99001", "DELETE FROM NET11MATRICULAS WHERE CODIGOMATRICULA = 99001",
                "DELETE FROM NET11CONDUCTORES WHERE CODIGOCONDUCTOR = 9901", "DELETE FROM ADMON1 WHERE ADCOD1 = 'ZPRU'",
                "DELETE FROM TECLIDIR WHERE CLTCOD = 99001", "DELETE FROM GDELEGAC WHERE EMIBCOD = 'ZPRU'",
                "INSERT INTO NET11CONDUCTORES (CODIGOCONDUCTOR, NOMBRE, APELLIDO1) VALUES (9901, 'Ana', 'ORTPRU')",
                "INSERT INTO NET11MATRICULAS (CODIGOMATRICULA, MATRICULAVEHICULO, TARA) VALUES (99001, 'ZPRU 0002', 12)",
                "INSERT INTO NET11MATRICULASCONDUCTORES (CODIGOCONDUCTOR, CODIGOMATRICULA) VALUES (9901, 99001)",
                "INSERT INTO ADMON1 (ADCOD1, ADDES1, ADNNIV, ADEMP) VALUES ('ZPRU', 'Cantera de pruebas', 1, 'ZPRU')",
                "INSERT INTO TECLIDIR (CLTCOD, CLTDICOD) VALUES (99001, 'ZP1')",
                "INSERT INTO GDELEGAC (EMIBCOD, DELCOD, DELDES, DELTIP) VALUES ('ZPRU', 1, 'Delegacion de pruebas', 'D')",
                "UPDATE GARTICUL SET ARTPVP = 7.5 WHERE EMIBCOD = 'ZPRU' AND ARTCOD = 'ZPRUART'");
            Sesion.Respondiendo(() =>
            {
                Form albaranes = Abrir("1100113", Loader.MODULO_GESTIONCOMERCIAL);
                try
                {
                    Sesion.Control<Button>(albaranes, "objZalvovexButtonInsertar").PerformClick();
                    Action<string> fnMatricula = sMatricula =>
                    {
                        Sesion.Control<Control>(albaranes, "objZalvovexTextEditorMatricula").Text = sMatricula;
                        albaranes.GetType().GetMethod("objZalvovexTextEditorMatricula_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(albaranes, new object[] { null, EventArgs.Empty }); // the operator tabs on
                    };
                    fnMatricula("ZPRU 9999");
                    Sesion.Control<Button>(albaranes, "objZalvovexButtonConfirmar").PerformClick();
                    Assert.Equal("La matrícula introducida no existe", Error(albaranes, "objErrorProviderMatricula", "objZalvovexTextEditorMatricula"));

                    fnMatricula("ZPRU 0002");
                    Sesion.Control<Infragistics.Win.UltraWinEditors.UltraComboEditor>(albaranes, "objZalvovexComboEditorConductor").SelectedIndex = 0;
                    Sesion.Control<Button>(albaranes, "objZalvovexButtonBusquedaCentroCostoOrigen").PerformClick();
                    Sesion.Control<Control>(albaranes, "objZalvovexTextEditorCodigoCliente").Text = "99001";
                    Sesion.Control<Control>(albaranes, "objZalvovexTextEditorCodigoDelegacion").Text = "ZP1";
                    Sesion.Control<Control>(albaranes, "objZalvovexTextEditorCodigoArticulo").Text = "ZPRUART";
                    Sesion.Control<WelriTor.ZalvovexNumericEditor>(albaranes, "objZalvovexNumericEditorPesoBruto").Value = 30;
                    Sesion.Control<Button>(albaranes, "objZalvovexButtonConfirmar").PerformClick();
                }
                finally { Cerrar(albaranes); }
            }, f =>
            {
                if (f is ORATHOR.FormBusquedaCentrosCostos) // the cost centre search: level 1 of the quarry
                {
                    Sesion.Control<Control>(f, "objZalvovexTextEditorCodigoNivel1").Text = "ZPRU";
                    Sesion.Control<Button>(f, "objZalvovexButtonAceptar").PerformClick();
                }
                else if (f is Zalvovex.Interfaces.Util.ZalvovexMessageBox) Sesion.Todos(f).OfType<Button>().Single(b => b.Text == "No").PerformClick(); // no print, no new note
                else f.Close();
            });
            Assert.Equal("18/7.5/9901/99001", Convert.ToString(Sesion.Valor("SELECT L.GLAVUNI || '/' || L.GLAVPCMO || '/' || M.CODIGOCONDUCTOR || '/' || M.CODIGOMATRICULA FROM GAVCAB C " +
                "JOIN GALBVENT L ON L.GAVEMP = C.GAVEMP AND L.GAVNRO = C.GAVNRO JOIN NET11MATRICULAALBARANES M ON M.GAVEMP = C.GAVEMP AND M.GAVNRO = C.GAVNRO WHERE C.GAVEMP = 'ZPRU' AND C.GAVNRO = 2")));
        }

        // The report of delivery notes not invoiced (opened as the report tree opens it) lists note 1, not yet invoiced.
        [Fact]
        public void ElInformeDeAlbaranesNoFacturadosListaLosPendientesDeFacturar()
        {
            Datos();
            string[] asLimpiar = { "DELETE FROM NET13INFORMES WHERE CODINFORME = 9923 AND DOMINIOINFORME = 'Orathor'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO NET13INFORMES (CODINFORME, DOMINIOINFORME, CODPLANTILLA, TIPOPLANTILLA, NOMBRE, PERMITIRPROPIEDADES, VISUALIZACION, NOMBREFUNCION) " +
                "VALUES (9923, 'Orathor', 1, 'usuario', 'Albaranes no facturados de pruebas', 'true', 'Grid', 'AlbaranesDsAlbaranesNoFacturados')");
            // The report reads its connection in Conexiones beside the program, as installed: here the runner.
            System.IO.DirectoryInfo objConexiones = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "Conexiones"));
            bool bCopiadas = !objConexiones.Exists;
            VelvoRia.Config.Configuration.CopyDirectory(new System.IO.DirectoryInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones")), objConexiones);
            Form menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Enabled = true;
            menu.Show();
            Form informe = null;
            try
            {
                string sDialogos = Sesion.Respondiendo(() =>
                {
                    informe = Orathor.Reports.Interfaz.ReportCaller.getReportScreen(9923, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Orathor,
                        new GeneradorInformes.AccesoDatos.BDInterna(Sesion.Abrir()));
                    ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(informe);
                }, f => f.Close());
                var grid = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(informe, "objZalvovexWinGrid");
                Assert.True(grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Any(r => Convert.ToInt32(r.Cells["GAVNro"].Value) == 1),
                    "The report does not list note 1. " + sDialogos);
            }
            finally
            {
                if (informe != null) Cerrar(informe); else menu.Hide();
                if (bCopiadas) objConexiones.Delete(true);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Updating line 1 of a delivery note of two lines changes that line only.
        [Fact]
        public void ActualizarUnaLineaDelAlbaranDejaLasDemas()
        {
            BBDD objBBDD = Sesion.Abrir();
            DatosUserGeneral.Empresa = "ZGAL";
            Sesion.Ejecutar("DELETE FROM GALBVENT WHERE GAVEMP = 'ZGAL'",
                "INSERT INTO GALBVENT (GAVEMP, GAVNRO, GLAVNROL, GLAVARTCOD, GLAVUNI) VALUES ('ZGAL', 1, 1, 'A1', 5)",
                "INSERT INTO GALBVENT (GAVEMP, GAVNRO, GLAVNROL, GLAVARTCOD, GLAVUNI) VALUES ('ZGAL', 1, 2, 'A2', 6)");
            VelvoRia.SQLOrathor.Tablas.GALBVent.Update(1, 1, "A9", new DateTime(2099, 1, 1), "", 0, 0, 0, 0, 0, 9, 0, 0, objBBDD);
            Assert.Equal("1 A9 9, 2 A2 6", Convert.ToString(Sesion.Valor("SELECT GROUP_CONCAT(GLAVNROL || ' ' || TRIM(GLAVARTCOD) || ' ' || GLAVUNI ORDER BY GLAVNROL SEPARATOR ', ') FROM GALBVENT WHERE GAVEMP = 'ZGAL'")));
            Sesion.Ejecutar("DELETE FROM GALBVENT WHERE GAVEMP = 'ZGAL'");
        }

        // The invoice reprint report (opened as the report tree opens it, for series T2 from 1 to 1) lists invoice T2/1.
        [Fact]
        public void ElInformeDeReimpresionDeFacturasListaLaFactura()
        {
            Datos();
            string[] asLimpiar = { "DELETE FROM NET13INFORMES WHERE CODINFORME = 9924 AND DOMINIOINFORME = 'Orathor'", "DELETE FROM GFAVE11 WHERE GEMPFIM = 'ZPRU'",
                "DELETE FROM GFACVEN2 WHERE GAVEMP = 'ZPRU'", "DELETE FROM GFACVEN1 WHERE GEMPFIM = 'ZPRU'" };
            Sesion.Ejecutar(asLimpiar);
            asLimpiar = asLimpiar.Concat(asDatos).ToArray();
            Sesion.Ejecutar(
                "INSERT INTO GFACVEN1 (GEMPFIM, GSERFIM, GNROFIM, GFECFIM, GCLIFIM, GDTOFIM, GCFPFIM) VALUES ('ZPRU', 'T2', 1, SYSDATE, 99001, 1.8, 'ZP')",
                "INSERT INTO GFACVEN2 (GAVEMP, GAVNRO, GEMPFIM, GSERFIM, GNROFIM) VALUES ('ZPRU', 1, 'ZPRU', 'T2', 1)",
                "INSERT INTO NET13INFORMES (CODINFORME, DOMINIOINFORME, CODPLANTILLA, TIPOPLANTILLA, NOMBRE, PERMITIRPROPIEDADES, VISUALIZACION, NOMBREFUNCION, PARAMETROSFUNCION) " +
                "VALUES (9924, 'Orathor', 1, 'usuario', 'Reimpresion de facturas de pruebas', 'true', 'Grid', 'FacturacionAlbaranesDsReimprimirFacturas', 'T2;1;1;')");
            System.IO.DirectoryInfo objConexiones = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "Conexiones"));
            bool bCopiadas = !objConexiones.Exists;
            VelvoRia.Config.Configuration.CopyDirectory(new System.IO.DirectoryInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Conexiones")), objConexiones);
            Form menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Enabled = true;
            menu.Show();
            Form informe = null;
            try
            {
                string sDialogos = Sesion.Respondiendo(() =>
                {
                    informe = Orathor.Reports.Interfaz.ReportCaller.getReportScreen(9924, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Orathor,
                        new GeneradorInformes.AccesoDatos.BDInterna(Sesion.Abrir()));
                    ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(informe);
                }, f => f.Close());
                var grid = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(informe, "objZalvovexWinGrid");
                Assert.True(grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Any(r => Convert.ToString(r.Cells["NroFactura"].Value) == "T2/1"),
                    "The report does not list invoice T2/1. " + sDialogos);
            }
            finally
            {
                if (informe != null) Cerrar(informe); else menu.Hide();
                if (bCopiadas) objConexiones.Delete(true);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // The not-invoiced delivery notes listing asked for by its name lists note 1, not yet invoiced.
        [Fact]
        public void ElListadoGenericoDeAlbaranesNoFacturadosListaLosPendientes()
        {
            BBDD objBBDD = Datos();
            try
            {
                DataSet dsListado = VelvoRia.SQLOrathor.Listados.Genericas.GenerarDataSet(new System.Collections.ArrayList { "AlbaranesDsAlbaranesNoFacturados" }, objBBDD);
                Assert.Equal(new[] { 1 }, dsListado.Tables["AlbaranCab"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["GAVNro"])).ToArray());
            }
            finally { Sesion.Ejecutar(asDatos); }
        }

        // The rows Datos inserts.
        private static readonly string[] asDatos = { "DELETE FROM GALBVENT WHERE GAVEMP = 'ZPRU'", "DELETE FROM GAVCAB WHERE GAVEMP = 'ZPRU'", "DELETE FROM GARTICUL WHERE EMIBCOD = 'ZPRU'",
            "DELETE FROM FPAGO WHERE FPCOD = 'ZP'", "DELETE FROM TECLI WHERE CLTCOD = 99001", "DELETE FROM EMSERGES WHERE EMIBCOD = 'ZPRU'", "DELETE FROM IVAS WHERE IVASCOD = 'T2'" };
    }
}
