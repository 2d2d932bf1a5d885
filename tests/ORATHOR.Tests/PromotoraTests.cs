using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using Ficheros = ORATHOR.Comunicacion.ModuloPromotora.Ficheros;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Promotora (issue 13): developments, products, their files and rental price, availability, clients, and the master
    /// budget with its viability analysis, opened as the main menu opens them after the setup a login does; their rows
    /// are codes Z... and ##ZP, replaced at the start of each test.
    /// </summary>
    public class PromotoraTests
    {
        // The session after a login, with the rights ElMain gives the user.
        private static void Abrir()
        {
            Sesion.Abrir();
            BrariTor.DatosUserGeneral.PermisoBorrado = BrariTor.DatosUserGeneral.PermisoInsercion = BrariTor.DatosUserGeneral.PermisoModificacion = true;
        }

        // Opens the menu option as the main menu's click does and gives the screen it opened, the menu shown (the
        // screens' buttons answer only on a shown window).
        private static Form Menu(string sOpcion, string sModulo)
        {
            Loader.execute(sOpcion, sModulo);
            return Mostrar(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().MdiChildren.Last());
        }

        // Shows a screen of the main menu, the menu shown.
        private static Form Mostrar(Form objPantalla)
        {
            Form objMenu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            objMenu.Enabled = true;
            objMenu.Show();
            objPantalla.Show();
            return objPantalla;
        }

        // A screen's private field.
        private static T Campo<T>(Form objPantalla, string sNombre) =>
            (T)objPantalla.GetType().GetField(sNombre, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(objPantalla);

        // Runs a screen's event handler as the event would.
        private static void Evento(Form objPantalla, string sManejador) =>
            objPantalla.GetType().GetMethod(sManejador, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(objPantalla, new object[] { null, EventArgs.Empty });

        // Runs the action answering its dialogs with the button of that text (Yes/No on a plain message box); Mono
        // leaves the main window and its screens disabled after a dialog that disposes itself, so they are enabled again.
        private static void Responder(Action objAccion, string sBoton)
        {
            Sesion.Respondiendo(objAccion, f =>
            {
                Button objBoton = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == sBoton);
                if (objBoton != null) objBoton.PerformClick(); else f.DialogResult = sBoton == "Si" ? DialogResult.Yes : DialogResult.No;
            });
            Form objMenu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            foreach (Form objPantalla in objMenu.MdiChildren.Append(objMenu)) objPantalla.Enabled = true;
        }

        // Closes the screen answering No to its save prompt (FormPromocionesM asks it once its combos took their
        // defaults on a record without them), and hides the menu again as the other tests expect it.
        private static void Cerrar(Form objPantalla)
        {
            Responder(objPantalla.Close, "No");
            ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().Hide();
        }

        // The development ZPRU and its product ZPRU01 (its sales group and files removed).
        private static void Preparar()
        {
            Abrir();
            Sesion.Ejecutar(
                "DELETE FROM PROMGRUV WHERE PROMCOD = 'ZPRU'",
                "DELETE FROM GRUPV_L WHERE COGRUCOD = 'ZPRG'",
                "DELETE FROM GRUPOSV_ WHERE COGRUCOD = 'ZPRG'",
                "DELETE FROM NET08PRODUCTOSARCHIVOS WHERE PRODCOD = 'ZPRU01'",
                "DELETE FROM PRODUCTO WHERE PRODPMC = 'ZPRU'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRU'",
                "INSERT INTO PROMOCIO (PROMCOD, PROMDEN) VALUES ('ZPRU', 'Promocion de pruebas')",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, PRODPLANTA, PRODPISO) VALUES ('ZPRU01', 'V', 'ZPRU', '2', 'B')");
        }

        private static T Control<T>(Form form, string sNombre) where T : Control => Sesion.Control<T>(form, sNombre);

        // Developments (menu "Promociones modo administrador"): a code not yet there is offered for creation; it is
        // refused without its required data, created with them, renamed, and deleted (its confirmation answered Yes).
        [Fact]
        public void PromocionesSeDanDeAltaModificanYEliminan()
        {
            Abrir();
            Sesion.Ejecutar(
                "DELETE FROM FECENTRP WHERE PROMCOD = 'ZPRN'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRN'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPR'",
                "DELETE FROM CPOSTALE WHERE CPOSCOD = 99001",
                "DELETE FROM ZONAS WHERE ZONCOD = 'ZPRZ'",
                "DELETE FROM FASES WHERE FASCOD = 'ZPRF'",
                "DELETE FROM AGENCIAS WHERE BANCOD = 'ZPRB'",
                "DELETE FROM BANCOS WHERE BANCOD = 'ZPRB'",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZPR', 'Empresa de pruebas')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSPOB, CPOSACOD) VALUES (99001, 'Pruebas', 'Z9901')",
                "INSERT INTO ZONAS (ZONCOD, ZONDEN) VALUES ('ZPRZ', 'Zona de pruebas')",
                "INSERT INTO FASES (FASCOD, FASDEN) VALUES ('ZPRF', 'Fase de pruebas')",
                "INSERT INTO BANCOS (BANCOD, BANDEN) VALUES ('ZPRB', 'Banco de pruebas')",
                "INSERT INTO AGENCIAS (BANCOD, AGECOD) VALUES ('ZPRB', 'ZPRA')");
            Form objPromociones = Menu("0800108", Loader.MODULO_PROMOTORA);
            Control<WelriTor.ZalvovexTextEditor>(objPromociones, "objZalvovexTextEditorCodigoPromocion").Text = "ZPRN";
            Responder(() => Sesion.Llamar(objPromociones, "CodigoPromocionSeleccionado"), "Si");
            Button objConfirmar = Control<Button>(objPromociones, "objZalvovexButtonConfirmarPromocion");
            objConfirmar.PerformClick();
            Assert.Null(Sesion.Valor("SELECT PROMDEN FROM PROMOCIO WHERE PROMCOD = 'ZPRN'"));

            foreach (var (sEditor, sValor) in new[] { ("LecturaPromocion", "Nueva"), ("Empresa", "ZPR"), ("Postal", "Z9901"), ("Zona", "ZPRZ"), ("Fase", "ZPRF"), ("Banco", "ZPRB"), ("Agencia", "ZPRA") })
                Control<WelriTor.ZalvovexTextEditor>(objPromociones, "objZalvovexTextEditor" + sEditor).Text = sValor;
            Sesion.Llamar(objPromociones, "ActualizarCamposExternosGeneral"); // as leaving the postal code does
            Control<WelriTor.ZalvovexDateTimeEditor>(objPromociones, "objZalvovexDateTimeEditorFechaEntrega").Value = new DateTime(2031, 6, 30);
            objConfirmar.PerformClick();
            Assert.Equal("Nueva", Convert.ToString(Sesion.Valor("SELECT PROMDEN FROM PROMOCIO WHERE PROMCOD = 'ZPRN'")));
            // The delivery-date row of the new development holds the delivery date entered.
            Assert.Equal(new DateTime(2031, 6, 30), Convert.ToDateTime(Sesion.Valor("SELECT FECENT FROM FECENTRP WHERE PROMCOD = 'ZPRN'")).Date);

            Control<WelriTor.ZalvovexTextEditor>(objPromociones, "objZalvovexTextEditorLecturaPromocion").Text = "Renombrada";
            objConfirmar.PerformClick();
            Assert.Equal("Renombrada", Convert.ToString(Sesion.Valor("SELECT PROMDEN FROM PROMOCIO WHERE PROMCOD = 'ZPRN'")));

            Responder(() => Control<Button>(objPromociones, "objZalvovexButtonEliminarPromocion").PerformClick(), "Si");
            Assert.Null(Sesion.Valor("SELECT PROMDEN FROM PROMOCIO WHERE PROMCOD = 'ZPRN'"));
            Cerrar(objPromociones);
        }

        // Developments (menu "Promociones modo administrador"): two new developments typed one after the other, the second
        // in the postal code the first was given, are saved each with that postal code (the second's was not looked up).
        [Fact]
        public void DosPromocionesSeguidasGuardanCadaUnaSuCodigoPostal()
        {
            string[] asLimpiar = {
                "DELETE FROM FECENTRP WHERE PROMCOD IN ('ZPS1', 'ZPS2')",
                "DELETE FROM PROMOCIO WHERE PROMCOD IN ('ZPS1', 'ZPS2')",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPS'",
                "DELETE FROM CPOSTALE WHERE CPOSCOD = 99003",
                "DELETE FROM ZONAS WHERE ZONCOD = 'ZPSZ'",
                "DELETE FROM FASES WHERE FASCOD = 'ZPSF'",
                "DELETE FROM AGENCIAS WHERE BANCOD = 'ZPSB'",
                "DELETE FROM BANCOS WHERE BANCOD = 'ZPSB'" };
            Abrir();
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar(
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZPS', 'Empresa de pruebas')",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSPOB, CPOSACOD) VALUES (99003, 'Pruebas', 'Z9903')",
                "INSERT INTO ZONAS (ZONCOD, ZONDEN) VALUES ('ZPSZ', 'Zona de pruebas')",
                "INSERT INTO FASES (FASCOD, FASDEN) VALUES ('ZPSF', 'Fase de pruebas')",
                "INSERT INTO BANCOS (BANCOD, BANDEN) VALUES ('ZPSB', 'Banco de pruebas')",
                "INSERT INTO AGENCIAS (BANCOD, AGECOD) VALUES ('ZPSB', 'ZPSA')");
            Form objPromociones = Menu("0800108", Loader.MODULO_PROMOTORA);
            try
            {
                foreach (string sPromocion in new[] { "ZPS1", "ZPS2" })
                {
                    Responder(() => Teclear(objPromociones, "objZalvovexTextEditorCodigoPromocion", sPromocion, "objZalvovexTextEditorLecturaPromocion"), "Si");
                    foreach (var (sEditor, sValor, sSiguiente) in new[] { ("LecturaPromocion", "Nueva", "Empresa"), ("Empresa", "ZPS", "Postal"), ("Postal", "Z9903", "Zona"), ("Zona", "ZPSZ", "Fase"), ("Fase", "ZPSF", "Banco"), ("Banco", "ZPSB", "Agencia"), ("Agencia", "ZPSA", "LecturaPromocion") })
                        Responder(() => Teclear(objPromociones, "objZalvovexTextEditor" + sEditor, sValor, "objZalvovexTextEditor" + sSiguiente), "Si");
                    Responder(Control<Button>(objPromociones, "objZalvovexButtonConfirmarPromocion").PerformClick, "Si");
                }
                Assert.Equal(new[] { 99003, 99003 }, new[] { "ZPS1", "ZPS2" }.Select(s => Convert.ToInt32(Sesion.Valor("SELECT PROMCPCOD FROM PROMOCIO WHERE PROMCOD = '" + s + "'"))).ToArray());
            }
            finally
            {
                Cerrar(objPromociones);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Reservations (menu "Disponibilidades"): the free products of a development the user's sales group sells are
        // listed with their price (no town typed: no postal filter).
        [Fact]
        public void DisponibilidadesListanLosProductosDeLaPromocion()
        {
            Preparar();
            Sesion.Ejecutar(
                "DELETE FROM VENDEDOR WHERE COAGECOD = 'Z99'",
                "INSERT INTO VENDEDOR (COAGECOD, USERCOD) VALUES ('Z99', 'PRUEBAS')",
                "INSERT INTO GRUPOSV_ (COGRUCOD, COGRUEST, COGRUPMC) VALUES ('ZPRG', 'A', 'ZPRU')",
                "INSERT INTO GRUPV_L (COGRUCOD, COGRUAGC) VALUES ('ZPRG', 'Z99')",
                "INSERT INTO PROMGRUV (PROMCOD, PROMGRUVEN) VALUES ('ZPRU', 'ZPRG')",
                "DELETE FROM CPOSTALE WHERE CPOSCOD = 99002",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSPOB, CPOSACOD) VALUES (99002, 'Pruebas', 'Z9902')",
                "UPDATE PROMOCIO SET PROMCPCOD = 99002 WHERE PROMCOD = 'ZPRU'",
                "UPDATE PRODUCTO SET PRODPVP = 150000, PRODRES = 0 WHERE PRODCOD = 'ZPRU01'");
            Form objDisponibilidades = Menu("0800020", Loader.MODULO_PROMOTORA);
            Control<WelriTor.ZalvovexTextEditor>(objDisponibilidades, "objZalvovexTextEditorCodigoPromocion").Text = "ZPRU";
            Control<Button>(objDisponibilidades, "objZalvovexButtonRefrescar").PerformClick();
            var objFila = Control<WelriTor.ZalvovexWinGrid>(objDisponibilidades, "objZalvovexWinGridDisponibilidaddes").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single();
            Assert.Equal("ZPRU01", Convert.ToString(objFila.Cells["ProdCod"].Value).Trim());
            Assert.Equal(150000m, Convert.ToDecimal(objFila.Cells["ProdPvp"].Value));
            Cerrar(objDisponibilidades);
        }

        // Clients (menu "Reservas > Clientes > Altas/Modificación"): a new client is refused with a postal code that does
        // not exist, saved without it (and copied to the third parties), and deleted (its confirmation answered Yes).
        [Fact]
        public void ClientesSeDanDeAltaYSeEliminan()
        {
            Abrir();
            Sesion.Ejecutar(
                "DELETE FROM TECLI WHERE CLTCOD = 90001 OR CLTDNI IN ('ZPRC1', 'ZPRC2')",
                "DELETE FROM CLIENTES WHERE CLRDNI IN ('ZPRC1', 'ZPRC2')",
                "INSERT INTO CLIENTES (CLRDNI, CLRNOM) VALUES ('ZPRC1', 'Primero')",
                "INSERT INTO TECLI (CLTCOD, CLTDNI, CLTNOM) VALUES (90001, 'ZPRC1', 'Primero')");
            Form objClientes = Menu("0800112", Loader.MODULO_PROMOTORA);
            Control<WelriTor.ZalvovexTextEditor>(objClientes, "objZalvovexTextEditorCodigoCliente").Text = "ZPRC2";
            Responder(() => Sesion.Llamar(objClientes, "CodigoClienteSeleccionado"), "Si");
            Control<WelriTor.ZalvovexTextEditor>(objClientes, "objZalvovexTextEditorNombre").Text = "Ana";
            Control<WelriTor.ZalvovexTextEditor>(objClientes, "objZalvovexTextEditorCodigoPostal").Text = "Z0000";
            Button objConfirmar = Control<Button>(objClientes, "objZalvovexButtonConfirmarCliente");
            objConfirmar.PerformClick();
            Assert.Null(Sesion.Valor("SELECT CLRNOM FROM CLIENTES WHERE CLRDNI = 'ZPRC2'"));

            Control<WelriTor.ZalvovexTextEditor>(objClientes, "objZalvovexTextEditorCodigoPostal").Text = "";
            Control<WelriTor.ZalvovexTextEditor>(objClientes, "objshmTextEditorTlfParticular").Text = "600000001";
            Control<WelriTor.ZalvovexTextEditor>(objClientes, "objZalvovexTextEditorTfnParticular2").Text = "600000002";
            objConfirmar.PerformClick();
            Assert.Equal("Ana", Convert.ToString(Sesion.Valor("SELECT CLRNOM FROM CLIENTES WHERE CLRDNI = 'ZPRC2'")).Trim());
            // Both private phones are saved, each in its own column.
            Assert.Equal("600000001 600000002", Convert.ToString(Sesion.Valor("SELECT CONCAT_WS(' ', TRIM(CLRTELPAR1), TRIM(CLRTELPAR2)) FROM CLIENTES WHERE CLRDNI = 'ZPRC2'")));
            Assert.Equal("Ana", Convert.ToString(Sesion.Valor("SELECT CLTNOM FROM TECLI WHERE CLTDNI = 'ZPRC2'")).Trim());

            Responder(() => Control<Button>(objClientes, "objZalvovexButtonEliminarCliente").PerformClick(), "Si");
            Assert.Null(Sesion.Valor("SELECT CLRNOM FROM CLIENTES WHERE CLRDNI = 'ZPRC2'"));
            Cerrar(objClientes);
        }

        // Reservations (the product's "Reservar", as a double click on the availability list opens the product): a free
        // product takes the company's next reservation number and opens the reservation on it; reserving it again is refused.
        [Fact]
        public void UnProductoLibreSeReservaYNoSeReservaDosVeces()
        {
            Abrir();
            Sesion.Ejecutar(
                "DELETE FROM TITULARE WHERE EMIBCOD = 'ZPV'",
                "DELETE FROM RES_CABE WHERE EMIBCOD = 'ZPV'",
                "DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPV' OR REPRCOD = 'ZPRV01'",
                "DELETE FROM PRODUCTO WHERE PRODCOD = 'ZPRV01'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRV'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPV'",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMCONTR) VALUES ('ZPV', 'Empresa de reservas', 99000)",
                "INSERT INTO PROMOCIO (PROMCOD, PROMDEN, PROMEMIBC) VALUES ('ZPRV', 'Promocion de reservas', 'ZPV')",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, VENTAALQUILER, PRODRES) VALUES ('ZPRV01', 'V', 'ZPRV', 'Venta', 0)");
            Form objProductos = Mostrar(Ficheros.getFormProductos(false, false, "ZPRV01", "", ""));
            Button objReservar = Control<Button>(objProductos, "objshmButtonReservar");
            string sReserva = null;
            Sesion.Respondiendo(objReservar.PerformClick, f => { sReserva = Control<WelriTor.ZalvovexTextEditor>(f, "objZalvovexTextEditorNumeroReserva").Text; f.Close(); });
            Assert.Equal("99001", sReserva);
            Assert.Equal(99001, Convert.ToInt32(Sesion.Valor("SELECT PRODRES FROM PRODUCTO WHERE PRODCOD = 'ZPRV01'")));
            Assert.Contains("El producto ya esta reservado", Sesion.Respondiendo(objReservar.PerformClick, f => f.Close()));
            Assert.Equal(99001, Convert.ToInt32(Sesion.Valor("SELECT EMCONTR FROM EMPRESAS WHERE EMIBCOD = 'ZPV'")));
            Cerrar(objProductos);
        }

        // Types the text into the cell of the grid's active row as a user does, the cell then left.
        private static void Teclear(DataGridView objGrid, string sColumna, string sTexto)
        {
            objGrid.CurrentCell = objGrid[sColumna, objGrid.CurrentCell?.RowIndex ?? 0];
            objGrid.BeginEdit(true);
            if (objGrid.EditingControl is ComboBox objLista) objLista.SelectedIndex = objLista.FindStringExact(sTexto); else objGrid.EditingControl.Text = sTexto;
            objGrid.NotifyCurrentCellDirty(true); // as .NET's editing controls do on a change; Mono's do not
            objGrid.EndEdit();
        }

        // Reservation (issue 19 item 6): the free product reserved, with its dates, a finish, a principal holder and the
        // deposit typed with a decimal comma (1500,50) into the deposits grid, and confirmed without a finish code: the deposit is stored with
        // its decimals (the form casts RESIMP to decimal as it saves).
        [Fact]
        public void UnaReservaGuardaSuSenalConDecimales()
        {
            Abrir();
            Sesion.Ejecutar(
                "DELETE FROM SENNALES WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM TITULARE WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM RES_CABE WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPW' OR REPRCOD = 'ZPRW01'",
                "DELETE FROM PRODUCTO WHERE PRODCOD = 'ZPRW01'",
                "DELETE FROM NET08TERMINACIONES WHERE PROMCOD = 'ZPRW'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRW'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM CLIENTES WHERE CLRDNI = 'ZPW00001'",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMCONTR) VALUES ('ZPW', 'Empresa de reservas', 99000)",
                "INSERT INTO PROMOCIO (PROMCOD, PROMDEN, PROMEMIBC) VALUES ('ZPRW', 'Promocion de reservas', 'ZPW')",
                "INSERT INTO NET08TERMINACIONES (PROMCOD, CODIGOTERMINACION, DESCRIPCION) VALUES ('ZPRW', 1, 'Terminacion de pruebas')",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, VENTAALQUILER, PRODRES) VALUES ('ZPRW01', 'V', 'ZPRW', 'Venta', 0)",
                "INSERT INTO CLIENTES (CLRDNI, CLRNOM) VALUES ('ZPW00001', 'Titular de pruebas')");
            Form objProductos = Mostrar(Ficheros.getFormProductos(false, false, "ZPRW01", "", ""));
            bool bAbierta = false;
            string sAvisos = null;
            Sesion.Respondiendo(Control<Button>(objProductos, "objshmButtonReservar").PerformClick, f =>
            {
                if (bAbierta) return;
                bAbierta = true;
                Control<WelriTor.ZalvovexDateTimeEditor>(f, "objZalvovexDateTimeEditorFechaEntrega").Text = DateTime.Today.AddDays(30).ToString("dd/MM/yyyy");
                Control<WelriTor.ZalvovexDateTimeEditor>(f, "objZalvovexDateTimeEditorFechaFin").Text = DateTime.Today.AddDays(10).ToString("dd/MM/yyyy");
                Control<Button>(f, "objZalvovexButtonNuevaLineaTitulares").PerformClick();
                var objTitulares = Control<WelriTor.ZalvovexWinGrid>(f, "objZalvovexWinGridTitulares");
                Teclear(objTitulares, "RETCOD", "ZPW00001");
                Teclear(objTitulares, "RETTIP", "Principal");
                Teclear(Control<WelriTor.ZalvovexWinGrid>(f, "objZalvovexWinGridSeñales"), "RESIMP", "1500,50");
                sAvisos = Sesion.Respondiendo(Control<Button>(f, "objZalvovexButtonConfirmar").PerformClick, d => { if (d != f) d.Close(); });
                f.Close();
            });
            Assert.Equal("", sAvisos);
            Assert.Equal(1500.50m, Convert.ToDecimal(Sesion.Valor("SELECT RESIMP FROM SENNALES WHERE EMIBCOD = 'ZPW' AND RENRO = 99001")));
            Cerrar(objProductos);
            Sesion.Ejecutar(
                "DELETE FROM SENNALES WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM TITULARE WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM RES_CABE WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPW' OR REPRCOD = 'ZPRW01'",
                "DELETE FROM PRODUCTO WHERE PRODCOD = 'ZPRW01'",
                "DELETE FROM NET08TERMINACIONES WHERE PROMCOD = 'ZPRW'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRW'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPW'",
                "DELETE FROM CLIENTES WHERE CLRDNI = 'ZPW00001'");
        }

        // Reservation: the free product reserved with no delivery date anywhere (product nor development), its end date
        // and a principal holder: it is confirmed and saved (no delivery date to compare the appointment with).
        [Fact]
        public void UnaReservaSinFechaDeEntregaSeGuarda()
        {
            string[] asLimpiar = {
                "DELETE FROM SENNALES WHERE EMIBCOD = 'ZPY'",
                "DELETE FROM TITULARE WHERE EMIBCOD = 'ZPY'",
                "DELETE FROM RES_CABE WHERE EMIBCOD = 'ZPY'",
                "DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPY' OR REPRCOD = 'ZPRY01'",
                "DELETE FROM PRODUCTO WHERE PRODCOD = 'ZPRY01'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRY'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPY'",
                "DELETE FROM CLIENTES WHERE CLRDNI = 'ZPY00001'" };
            Abrir();
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar(
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMCONTR) VALUES ('ZPY', 'Empresa de reservas', 99000)",
                "INSERT INTO PROMOCIO (PROMCOD, PROMDEN, PROMEMIBC) VALUES ('ZPRY', 'Promocion de reservas', 'ZPY')",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, VENTAALQUILER, PRODRES) VALUES ('ZPRY01', 'V', 'ZPRY', 'Venta', 0)",
                "INSERT INTO CLIENTES (CLRDNI, CLRNOM) VALUES ('ZPY00001', 'Titular de pruebas')");
            Form objProductos = Mostrar(Ficheros.getFormProductos(false, false, "ZPRY01", "", ""));
            try
            {
                bool bAbierta = false;
                Sesion.Respondiendo(Control<Button>(objProductos, "objshmButtonReservar").PerformClick, f =>
                {
                    if (bAbierta) return;
                    bAbierta = true;
                    Control<WelriTor.ZalvovexDateTimeEditor>(f, "objZalvovexDateTimeEditorFechaFin").Text = DateTime.Today.AddDays(10).ToString("dd/MM/yyyy");
                    Control<Button>(f, "objZalvovexButtonNuevaLineaTitulares").PerformClick();
                    var objTitulares = Control<WelriTor.ZalvovexWinGrid>(f, "objZalvovexWinGridTitulares");
                    Teclear(objTitulares, "RETCOD", "ZPY00001");
                    Teclear(objTitulares, "RETTIP", "Principal");
                    Sesion.Respondiendo(Control<Button>(f, "objZalvovexButtonConfirmar").PerformClick, d => { if (d != f) d.Close(); });
                    f.Close();
                });
                Assert.Equal(1, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM RES_CABE WHERE EMIBCOD = 'ZPY' AND RENRO = 99001")));
            }
            finally
            {
                Cerrar(objProductos);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // The master budget ##ZP: a commission of 5 % of the sale and a fixed licence of 1000, and the viability
        // analysis 99001 of 1000 m2 of land at 100, 1.5 m2 built per m2, built at 200 and sold at 400 per m2.
        private static void PresupuestoMaestro()
        {
            Abrir();
            Sesion.Ejecutar(
                "DELETE FROM NET09ANALISISVIABILIDAD WHERE CODIGO = 99001",
                "DELETE FROM PRESU1 WHERE PROMCOD = '##ZP' OR NVL(TRIM(PROMCOD), ' ') = ' '",
                "DELETE FROM PROMOCIO WHERE PROMCOD = '##ZP'",
                "INSERT INTO PROMOCIO (PROMCOD, PROMDEN) VALUES ('##ZP', 'Presupuesto maestro de pruebas')",
                "INSERT INTO PRESU1 (PROMCOD, PRECOD, PARCOD, PARDES, PARCALTIP, PARCALVAL) VALUES ('##ZP', '1', '01', 'Comercial', 'sVenta', 5)",
                "INSERT INTO PRESU1 (PROMCOD, PRECOD, PARCOD, PARDES, PARCALTIP, PARCALVAL) VALUES ('##ZP', '1', '02', 'Licencia', 'ImporteFijo', 1000)",
                "INSERT INTO NET09ANALISISVIABILIDAD (CODIGO, DESCRIPCION, M2TERRENO, INDICEEDIFICABILIDAD, PRECIOM2TERRENO, PRECIOM2VENTA, PRECIOM2CONSTRUCCION, PRESUPUESTOMAESTRO, M2ACONSTRUIR) " +
                    "VALUES (99001, 'Viabilidad de pruebas', 1000, 1.5, 100, 400, 200, '##ZP', 0)");
        }

        // Budget structure (menu "Configuración de análisis de viabilidad"): the master budget's items are listed with
        // how each is worked out; a percentage of 0 is refused (not saved, the row marked), a valid one is saved and read
        // back when the budget is read again.
        [Fact]
        public void EstructuraDelPresupuestoMaestroRechazaUnPorcentajeNulo()
        {
            PresupuestoMaestro();
            Form objEstructura = Menu("0900002", Loader.MODULO_PRESUPUESTOSPROMOTORA);
            Control<WelriTor.ZalvovexTextEditor>(objEstructura, "objZalvovexTextEditorCodigoPresupuesto").Text = "##ZP";
            Evento(objEstructura, "objZalvovexTextEditorCodigoPresupuesto_Leave");
            var aoPartidas = Control<WelriTor.ZalvovexWinGrid>(objEstructura, "objZalvovexWinGridPartidas").Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().ToList();
            Assert.Equal(new[] { "Comercial", "Licencia" }, aoPartidas.Select(f => Convert.ToString(f.Cells["PARDES"].Value).Trim()).ToArray());
            Button objConfirmar = Control<Button>(objEstructura, "objZalvovexButtonConfirmar");
            aoPartidas[0].Cells["PARCALVAL"].Value = 0m;
            objConfirmar.PerformClick();
            Assert.Equal(5m, Convert.ToDecimal(Sesion.Valor("SELECT PARCALVAL FROM PRESU1 WHERE PROMCOD = '##ZP' AND PARCOD = '01'")));
            Assert.StartsWith("Fila 1  Columna \"Valor\"", Campo<ErrorProvider>(objEstructura, "objErrorProviderGrid").GetError(Control<Control>(objEstructura, "objZalvovexWinGridPartidas")));
            aoPartidas[0].Cells["PARCALVAL"].Value = 7m;
            objConfirmar.PerformClick();
            Assert.Equal(7m, Convert.ToDecimal(Sesion.Valor("SELECT PARCALVAL FROM PRESU1 WHERE PROMCOD = '##ZP' AND PARCOD = '01'")));
            Evento(objEstructura, "objZalvovexTextEditorCodigoPresupuesto_Leave");
            var objPartidas = Control<WelriTor.ZalvovexWinGrid>(objEstructura, "objZalvovexWinGridPartidas");
            Assert.Equal(7m, Convert.ToDecimal(objPartidas.Rows[0].Cells["PARCALVAL"].Value));
            // The new-row line entered and left empty: confirming (twice) saves no item with empty keys.
            objPartidas.CurrentCell = objPartidas[objPartidas.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, objPartidas.NewRowIndex];
            objConfirmar.PerformClick();
            objConfirmar.PerformClick();
            Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM PRESU1 WHERE NVL(TRIM(PARCOD), ' ') = ' ' OR NVL(TRIM(PROMCOD), ' ') = ' '")));
            Cerrar(objEstructura);
        }

        // Viability analysis (menu "Análisis de viabilidad"): land 100000, construction 1500 m2 x 200 = 300000, sale
        // 1500 m2 x 400 = 600000; the other expenses of the master budget 5 % of 600000 + 1000 = 31000, so costs 431000
        // and a profit of 169000. Its detail (FormAnalisisViabilidad) totals the same expenses line by line.
        [Fact]
        public void AnalisisDeViabilidadTotalizaCostesYBeneficio()
        {
            PresupuestoMaestro();
            Form objAnalisis = Menu("0900001", Loader.MODULO_PRESUPUESTOSPROMOTORA);
            Control<WelriTor.ZalvovexTextEditor>(objAnalisis, "objZalvovexTextEditorCodigo").Text = "99001";
            Evento(objAnalisis, "objZalvovexTextEditorCodigo_Leave");
            Assert.Equal(1.5.ToString("F6"), Control<WelriTor.ZalvovexNumericEditor>(objAnalisis, "objZalvovexNumericEditorIndiceDeEdificabilidad").Text); // its mask's 6 decimals
            Assert.Equal(600000m, Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorValorVenta").Value);
            Assert.Equal(31000m, Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorValorRestoGastos").Value);
            Assert.Equal(431000m, Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorTotalCostos").Value);
            Assert.Equal(169000m, Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorBeneficioPerdida").Value);
            Assert.Equal("Beneficio", Control<Control>(objAnalisis, "objZalvovexLabelBeneficioPerdida").Text);

            Control<Button>(objAnalisis, "objZalvovexButtonVerDetalle").PerformClick();
            Form objDetalle = Application.OpenForms.OfType<ORATHOR.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos.FormAnalisisViabilidad>().Single();
            Assert.Equal(31000m, Control<WelriTor.ZalvovexCurrencyEditor>(objDetalle, "objZalvovexCurrencyEditorTotalGastos").Value);
            objDetalle.Close();
            Cerrar(objAnalisis);
        }

        // Viability analysis: the manual built area is checked against the area of the land and index typed (2000 m2 x 1.5
        // = 3000), so 2500 m2 is taken and sold at 400 (1000000); a new analysis whose master budget was not chosen is
        // refused and not saved.
        [Fact]
        public void AnalisisDeViabilidadValidaLosDatosTecleados()
        {
            PresupuestoMaestro();
            Sesion.Ejecutar("DELETE FROM NET09ANALISISVIABILIDAD WHERE DESCRIPCION = 'Viabilidad sin presupuesto'");
            Form objAnalisis = Menu("0900001", Loader.MODULO_PRESUPUESTOSPROMOTORA);
            Control<WelriTor.ZalvovexTextEditor>(objAnalisis, "objZalvovexTextEditorCodigo").Text = "99001";
            Evento(objAnalisis, "objZalvovexTextEditorCodigo_Leave");
            Control<WelriTor.ZalvovexNumericEditor>(objAnalisis, "objZalvovexNumericEditor_MetrosCuadradosTerreno").Value = 2000m;
            Control<WelriTor.ZalvovexNumericEditor>(objAnalisis, "objZalvovexNumericEditor_MetrosCuadradosAConstruirManual").Value = 2500m;
            Control<Button>(objAnalisis, "objZalvovexButtonRecalcular").PerformClick();
            Assert.Equal(1000000m, Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorValorVenta").Value);

            Responder(Control<Button>(objAnalisis, "objZalvovexButtonNuevoRegistro").PerformClick, "No");
            Control<WelriTor.ZalvovexTextEditor>(objAnalisis, "objZalvovexTextEditorDescripcion").Text = "Viabilidad sin presupuesto";
            Control<WelriTor.ZalvovexNumericEditor>(objAnalisis, "objZalvovexNumericEditor_MetrosCuadradosTerreno").Value = 1000m;
            Control<WelriTor.ZalvovexNumericEditor>(objAnalisis, "objZalvovexNumericEditorIndiceDeEdificabilidad").Value = 1.5m;
            Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorPrecioMetroCuadradoTerreno").Value = 100m;
            Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorPrecioMetroCuadradoConstruccion").Value = 200m;
            Control<WelriTor.ZalvovexCurrencyEditor>(objAnalisis, "objZalvovexCurrencyEditorPrecioMetroCuadradoVenta").Value = 400m;
            Responder(Control<Button>(objAnalisis, "objZalvovexButtonConfirmar").PerformClick, "No");
            Assert.Equal("Debe ingresar el presupuesto maestro", Campo<ErrorProvider>(objAnalisis, "objErrorProviderPresupuestoMaestro").GetError(Control<Control>(objAnalisis, "objZalvovexTextEditorPresupuestoMaestro")));
            Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM NET09ANALISISVIABILIDAD WHERE DESCRIPCION = 'Viabilidad sin presupuesto'")));
            Cerrar(objAnalisis);
            Sesion.Ejecutar("DELETE FROM NET09ANALISISVIABILIDAD WHERE DESCRIPCION = 'Viabilidad sin presupuesto'");
        }

        // Products: the screen opens on the product given (as a double click on the availability list opens it) and shows
        // its development and place.
        [Fact]
        public void ProductosSeAbrenEnElProductoDado()
        {
            Preparar();
            Form objProductos = Mostrar(Ficheros.getFormProductos(true, true, "ZPRU01", null, null));
            Assert.Equal("ZPRU", Control<WelriTor.ZalvovexTextEditor>(objProductos, "objZalvovexTextEditorCodigoPromocion").Text.Trim());
            Assert.Equal("2", Control<WelriTor.ZalvovexTextEditor>(objProductos, "objZalvovexTextEditorPlanta").Text.Trim());
            Cerrar(objProductos);
        }

        // Types the text into the editor as the user does: enters it, types, and tabs on to the next control.
        private static void Teclear(Form objPantalla, string sEditor, string sTexto, string sSiguiente)
        {
            Control objEditor = Control<Control>(objPantalla, sEditor);
            objEditor.Focus();
            objEditor.Text = sTexto;
            Control<Control>(objPantalla, sSiguiente).Focus();
        }

        // Products (menu "Productos modo administrador"): a new product is typed with its data, type and rent chosen on the
        // Producto tab; its rental price is worked out in its own dialog as base price plus furniture plus purchases, the
        // product screen takes it once the dialog is confirmed and left, and its Confirm saves it with the product (650,
        // then 725), listed under its development.
        [Fact]
        public void ElPrecioDeAlquilerSumaBaseMueblesYComprasYSeGuardaConElProducto()
        {
            Preparar();
            Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'ZP'", "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR) VALUES ('ZP', 'General', 21)");
            Form objProductos = Menu("0800110", Loader.MODULO_PROMOTORA);
            try
            {
                Responder(() => Teclear(objProductos, "objZalvovexTextEditorCodigoProducto", "ZPRU02", "objZalvovexTextEditorCodigoPromocion"), "Si");
                foreach (var (sEditor, sTexto) in new[] { ("TextEditorCodigoPromocion", "ZPRU"), ("TextEditorPortal", "1"), ("TextEditorPlanta", "3"), ("TextEditorLetra", "A"), ("NumericEditorBloque", "1"), ("TextEditorIva", "ZP") })
                    Responder(() => Teclear(objProductos, "objZalvovex" + sEditor, sTexto, "objZalvovexTextEditorCodigoProducto"), "Si");
                foreach (var (sCombo, sValor) in new[] { ("Producto", "V"), ("VemtaAlquiler", "Alquiler"), ("CategoriaProducto", "LIB") })
                    Control<WelriTor.ZalvovexComboEditor>(objProductos, "objZalvovexComboEditor" + sCombo).Value = sValor;
                foreach (decimal decBase in new[] { 500m, 575m })
                {
                    Sesion.Respondiendo(() => Control<Button>(objProductos, "objZalvovexButtonPrecioAlquiler").PerformClick(), objDialogo =>
                    {
                        foreach (var (sEditor, decImporte) in new[] { ("PrecioBase", decBase), ("ImporteMuebles", 50m), ("ImporteCompras", 100m) })
                        {
                            Control objEditor = Control<Control>(objDialogo, "objZalvovexCurrencyEditor" + sEditor);
                            objEditor.Focus();
                            objEditor.Text = decImporte.ToString();
                        }
                        Control<Button>(objDialogo, "objZalvovexButtonConfirmarProveedor").PerformClick();
                        Control<Button>(objDialogo, "objZalvovexButtonSalir").PerformClick();
                    });
                    Assert.Equal(decBase + 150m, Control<WelriTor.ZalvovexCurrencyEditor>(objProductos, "objZalvovexCurrencyEditorPrecioAlquiler").Value);
                    Responder(Control<Button>(objProductos, "objZalvovexButtonConfirmar").PerformClick, "Si");
                    Assert.Equal(decBase + 150m, Convert.ToDecimal(Sesion.Valor("SELECT PRODPVALQ FROM PRODUCTO WHERE PRODCOD = 'ZPRU02'")));
                }
                Assert.Equal("ZPRU02 V Alquiler", Sesion.Valor("SELECT CONCAT_WS(' ', TRIM(PRODCOD), TRIM(PRODTIP), TRIM(VENTAALQUILER)) FROM PRODUCTO WHERE PRODPMC = 'ZPRU' AND PRODCOD <> 'ZPRU01'"));
            }
            finally
            {
                Cerrar(objProductos);
                Sesion.Ejecutar("DELETE FROM PRODUCTO WHERE PRODCOD = 'ZPRU02'", "DELETE FROM IVAS WHERE IVASCOD = 'ZP'");
            }
        }

        // A product's files of one type are listed apart from its others, and the one chosen is deleted (its
        // confirmation answered Yes).
        [Fact]
        public void FicherosDelProductoSeListanPorTipoYSeEliminan()
        {
            Preparar();
            Sesion.Ejecutar(
                "INSERT INTO NET08PRODUCTOSARCHIVOS (PRODUCTOARCHIVOCODIGO, PRODCOD, TIPOFICHERO, NOMBREFICHERO) SELECT COALESCE(MAX(PRODUCTOARCHIVOCODIGO), 0) + 1, 'ZPRU01', 'Imagen', 'plano.png' FROM NET08PRODUCTOSARCHIVOS",
                "INSERT INTO NET08PRODUCTOSARCHIVOS (PRODUCTOARCHIVOCODIGO, PRODCOD, TIPOFICHERO, NOMBREFICHERO) SELECT MAX(PRODUCTOARCHIVOCODIGO) + 1, 'ZPRU01', 'Otros', 'contrato.pdf' FROM NET08PRODUCTOSARCHIVOS");
            using (Form objFicheros = Ficheros.getFormProductosFicherosAdjuntos("ZPRU01", VelvoRia.LogicaNegocio.Enumerados.TipoFichero.Imagen))
            {
                objFicheros.Show();
                DataGridView objGrid = Sesion.Todos(objFicheros).OfType<DataGridView>().Single();
                Assert.Equal(new[] { "plano.png" }, objGrid.Rows.Cast<DataGridViewRow>().Select(f => Convert.ToString(f.Cells["NombreFichero"].Value).Trim()).ToArray());
                objGrid.CurrentCell = objGrid.Rows[0].Cells["NombreFichero"]; // the user clicks the file (a window shown first may have no current row yet)
                Responder(Sesion.Todos(objFicheros).OfType<Button>().Single(b => b.Text == "Eliminar").PerformClick, "Si");
                Assert.Equal(0, objGrid.Rows.Count);
            }
            Assert.Equal("contrato.pdf", Convert.ToString(Sesion.Valor("SELECT NOMBREFICHERO FROM NET08PRODUCTOSARCHIVOS WHERE PRODCOD = 'ZPRU01'")).Trim());
        }

        // A product's sale price is its base price plus its own free amounts, not another product's; the product list of a
        // user filtered by product gives that product.
        [Fact]
        public void ElPrecioDeVentaSumaSoloSusImportesYLaListaDelUsuarioSeFiltra()
        {
            Abrir();
            string[] asLimpiar = { "DELETE FROM NET08PRODUCTOIMPORTESLIBRES WHERE PRODCOD IN ('ZPRU01', 'ZPRU03')", "DELETE FROM USERSG2 WHERE USERCOD = 'ZPRUS'", "DELETE FROM USERSG WHERE USERCOD = 'ZPRUS'" };
            Sesion.Ejecutar(asLimpiar);
            Preparar();
            Sesion.Ejecutar("UPDATE PRODUCTO SET PRECIOBASE = 1000 WHERE PRODCOD = 'ZPRU01'",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, PRECIOBASE) VALUES ('ZPRU03', 'V', 'ZPRU', 500)",
                "INSERT INTO NET08PRODUCTOIMPORTESLIBRES (PRODCOD, PRODUCTOIMPORTESLIBRESCODIGO, CONCEPTO, IMPORTE) VALUES ('ZPRU01', 1, 'Garaje', 100)",
                "INSERT INTO NET08PRODUCTOIMPORTESLIBRES (PRODCOD, PRODUCTOIMPORTESLIBRESCODIGO, CONCEPTO, IMPORTE) VALUES ('ZPRU03', 1, 'Trastero', 40)",
                "INSERT INTO USERSG (USERCOD, USERNOM) VALUES ('ZPRUS', 'Usuario de productos')",
                "INSERT INTO USERSG2 (USERCOD, USPROMCOD) VALUES ('ZPRUS', 'ZPRU')");
            try
            {
                VelvoRia.SQLOrathor.Tablas.Producto.ActualizarPrecioVenta("ZPRU01", Sesion.Abrir());
                Assert.Equal(1100m, Convert.ToDecimal(Sesion.Valor("SELECT PRODPVP FROM PRODUCTO WHERE PRODCOD = 'ZPRU01'")));
                var dtLista = VelvoRia.SQLOrathor.Tablas.Producto.dsProductosEstado("ZPRU01", "", "", "T", "ZPRUS", Sesion.Abrir()).Tables[0];
                Assert.Equal(new[] { "ZPRU01" }, dtLista.Rows.Cast<System.Data.DataRow>().Select(f => Convert.ToString(f["ProdCod"]).Trim()).ToArray());
            }
            finally
            {
                Sesion.Ejecutar(asLimpiar);
                Sesion.Ejecutar("DELETE FROM PRODUCTO WHERE PRODCOD = 'ZPRU03'");
            }
        }

        // Reservation opened from the product's "Reservar" with no sales group (the salesperson's active group stands in):
        // the down payment starts at that group's minimum entry, 10 % of 200000.
        [Fact]
        public void UnaReservaSinGrupoTomaLaEntradaMinimaDelGrupoDelVendedor()
        {
            string[] asLimpiar = {
                "DELETE FROM TITULARE WHERE EMIBCOD = 'ZPG'",
                "DELETE FROM RES_CABE WHERE EMIBCOD = 'ZPG'",
                "DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPG' OR REPRCOD = 'ZPGA01'",
                "DELETE FROM PRODUCTO WHERE PRODCOD = 'ZPGA01'",
                "DELETE FROM PROMGRUV WHERE PROMCOD = 'ZPGA'",
                "DELETE FROM GRUPV_L WHERE COGRUCOD = 'ZPGG'",
                "DELETE FROM GRUPOSV_ WHERE COGRUCOD = 'ZPGG'",
                "DELETE FROM VENDEDOR WHERE COAGECOD = 'Z98'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPGA'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPG'" };
            Abrir();
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar(
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMCONTR) VALUES ('ZPG', 'Empresa de reservas', 99000)",
                "INSERT INTO PROMOCIO (PROMCOD, PROMDEN, PROMEMIBC) VALUES ('ZPGA', 'Promocion de reservas', 'ZPG')",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, VENTAALQUILER, PRODRES, PRODPVP) VALUES ('ZPGA01', 'V', 'ZPGA', 'Venta', 0, 200000)",
                "INSERT INTO VENDEDOR (COAGECOD, USERCOD) VALUES ('Z98', 'ZPGUS')",
                "INSERT INTO GRUPOSV_ (COGRUCOD, COGRUEST, COGRUPMC) VALUES ('ZPGG', 'A', 'ZPGA')",
                "INSERT INTO GRUPV_L (COGRUCOD, COGRUAGC) VALUES ('ZPGG', 'Z98')",
                "INSERT INTO PROMGRUV (PROMCOD, PROMGRUVEN, PROMENTMIN, PROMGRURES, PROMGRURET) VALUES ('ZPGA', 'ZPGG', 10, 0, '#')");
            Form objProductos = Mostrar(Ficheros.getFormProductos(false, false, "ZPGA01", "Z98", ""));
            try
            {
                decimal decEntrada = -1;
                Sesion.Respondiendo(Control<Button>(objProductos, "objshmButtonReservar").PerformClick, f =>
                {
                    if (f is ORATHOR.ModuloPromotora.ModuloReservas.Reservas.FormReservas) decEntrada = Control<WelriTor.ZalvovexCurrencyEditor>(f, "objZalvovexCurrencyEditorImporteEntrada").Value;
                    f.Close();
                });
                Assert.Equal(20000m, decEntrada);
            }
            finally
            {
                Cerrar(objProductos);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Deposit invoice (the reservation's "Facturación" opens the template choice for invoices): an invoice template is
        // typed and accepted, and the deposit's invoice is written.
        [Fact]
        public void LaFacturaDeSenalAceptaUnaPlantillaDeFactura()
        {
            string[] asLimpiar = {
                "DELETE FROM IMFRA1 WHERE EMIBCOD = 'ZPI'",
                "DELETE FROM IMFRA WHERE EMIBCOD = 'ZPI'",
                "DELETE FROM SENNALES WHERE EMIBCOD = 'ZPI'",
                "DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPI'",
                "DELETE FROM EMIBCFAC WHERE EMIBCOD = 'ZPI'",
                "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRI'",
                "DELETE FROM NETPLANTILLASWORD WHERE CODIGO = 997" };
            Abrir();
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar(
                "INSERT INTO NETPLANTILLASWORD (CODIGO, TIPO, DESCRIPCION, DOCUMENTO, NOMBREDOCUMENTO) SELECT 997, 'FacturasDeVentaFacturas', 'Factura de pruebas', DOCUMENTO, NOMBREDOCUMENTO FROM NETPLANTILLASWORD WHERE CODIGO = 3",
                "INSERT INTO PROMOCIO (PROMCOD, PROMDEN) VALUES ('ZPRI', 'Promocion de facturas')",
                "INSERT INTO EMIBCFAC (EMIBCOD, EMIBCONP, EMIBSERP) VALUES ('ZPI', '0', 'ZPRI')",
                "INSERT INTO RESERVAS (EMIBCOD, RENRO, REREN) VALUES ('ZPI', 99001, 1)",
                "INSERT INTO SENNALES (EMIBCOD, RENRO, REREN, RESNRO, RESIMP, RESFEC) VALUES ('ZPI', 99001, 1, 1, 1000, CURRENT_DATE)");
            Form objPlantilla = ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormSeleccionPlantillaWord("ZPI", 99001, 1, "ZPRI", 1, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.FacturasDeVentaFacturas);
            try
            {
                objPlantilla.Show();
                Control objCodigo = Control<Control>(objPlantilla, "objZalvovexNumericEditorCodigoPlantilla");
                objCodigo.Focus();
                ((WelriTor.ZalvovexNumericEditor)objCodigo).Value = 997;
                Button objAceptar = Control<Button>(objPlantilla, "objZalvovexButtonImprimir");
                objAceptar.Focus();
                Sesion.Respondiendo(objAceptar.PerformClick, f => f.Close());
                Assert.Equal(1, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM IMFRA WHERE EMIBCOD = 'ZPI' AND SERFIM = 'ZPRI'")));
            }
            finally
            {
                objPlantilla.Dispose();
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Renumbering a mortgage invoice moves the reservations holding it, not one holding that number as its cash invoice;
        // cancelling a phase 4 invoice clears the reservations holding it.
        [Fact]
        public void LasFacturasDeHipotecaYFase4SeRenumeranYAnulanEnSusReservas()
        {
            Abrir();
            Sesion.Ejecutar("DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPH'",
                "INSERT INTO RESERVAS (EMIBCOD, RENRO, REREN, RESERFCON, RENROFCON, RESERFHI, RENROFHI, RESERFF4, RENROFF4) VALUES ('ZPH', 1, 1, 'H', 7, ' ', 0, ' ', 0)",
                "INSERT INTO RESERVAS (EMIBCOD, RENRO, REREN, RESERFCON, RENROFCON, RESERFHI, RENROFHI, RESERFF4, RENROFF4) VALUES ('ZPH', 2, 1, ' ', 0, 'H', 7, 'H', 7)");
            VelvoRia.SQLOrathor.Tablas.Reservas.RenumerarReservasHipoteca("ZPH", "H", "7", "H", "9", Sesion.Abrir());
            VelvoRia.SQLOrathor.Tablas.Reservas.AnularReservasFase4("ZPH", "H", "7", Sesion.Abrir());
            System.Data.DataTable dtReservas = new System.Data.DataTable();
            Sesion.Abrir().CargarDataTable(dtReservas, "SELECT RENRO || ':' || RENROFHI || ':' || RENROFF4 FROM RESERVAS WHERE EMIBCOD = 'ZPH' ORDER BY RENRO");
            Assert.Equal(new[] { "1:0:0", "2:9:0" }, dtReservas.Rows.Cast<System.Data.DataRow>().Select(f => Convert.ToString(f[0])).ToArray());
            Sesion.Ejecutar("DELETE FROM RESERVAS WHERE EMIBCOD = 'ZPH'");
        }
    }
}
