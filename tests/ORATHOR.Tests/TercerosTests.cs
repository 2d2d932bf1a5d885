using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using VelvoRia.WinForms.MenuPrincipal.Loaders;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Terceros' screens as the main menu opens them (Loader.execute with leftMenu.xml's tags), after a login's setup.
    /// The tests keep to their own rows (codes 99001.., names starting ORTPRU).
    /// </summary>
    public class TercerosTests
    {
        // Opens a menu option as the main menu does and gives the window it opened, the menu shown.
        internal static Form Abrir(string sEtiqueta, string sModulo)
        {
            Form menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Enabled = true; // Mono can leave the main window disabled after a dialog closes
            menu.Show();
            Loader.execute(sEtiqueta, sModulo);
            Application.DoEvents();
            return menu.MdiChildren.Last();
        }

        internal static void Cerrar(Form pantalla)
        {
            Form menu = pantalla.MdiParent;
            menu.Enabled = true;
            Sesion.Respondiendo(pantalla.Close, f => // a save prompt is answered No
            {
                Button no = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "No");
                if (no != null) no.PerformClick(); else f.Close();
            });
            menu.Hide(); // back as the other tests expect it
        }

        // The third parties' banks screen lists on opening, and its filter keeps the banks whose name, bank or branch
        // holds the text typed (a number also finds the bank of that code).
        [Fact]
        public void LosBancosDeTercerosSeListanYFiltran()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM TEBAN WHERE BARCOD IN (99001, 99002)",
                "INSERT INTO TEBAN (BARCOD, BARDEN, BARBANC, BARAGEC) VALUES (99001, 'ORTPRUBAN cuenta uno', '0049', '0001')",
                "INSERT INTO TEBAN (BARCOD, BARDEN, BARBANC, BARAGEC) VALUES (99002, 'Otra cuenta', 'ORTPRUBAN banco', '0002')");
            Form bancos = Abrir("0300004", Loader.MODULO_TERCEROS);
            try
            {
                DataGridView lista = bancos.Controls.OfType<DataGridView>().Single();
                Assert.Contains(lista.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[0].Value) == "99001");
                Func<string, string[]> fnBuscar = sFiltro =>
                {
                    bancos.Controls.OfType<TextBox>().Single().Text = sFiltro;
                    bancos.Controls.OfType<Button>().Single().PerformClick();
                    return lista.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).OrderBy(s => s).ToArray();
                };
                Assert.Equal(new[] { "99001", "99002" }, fnBuscar("ortpruban"));
                Assert.Equal(new[] { "99002" }, fnBuscar("99002"));
            }
            finally
            {
                Cerrar(bancos);
            }
        }

        private static readonly Action<Form> Si = f =>
        {
            Button si = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "Si");
            if (si != null) si.PerformClick(); else f.Close();
        };

        private static string Error(Form pantalla, string sProveedor, string sControl) =>
            ((ErrorProvider)pantalla.GetType().GetField(sProveedor, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pantalla)).GetError(Sesion.Control<Control>(pantalla, sControl));

        private static string Errores(Form f) => string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(c => c.FieldType == typeof(ErrorProvider))
            .SelectMany(c => new[] { Sesion.Control<Control>(f, "objLabel_Posicion") }.Select(x => ((ErrorProvider)c.GetValue(f)).GetError(x))).Where(x => x != ""));

        // The supplier screen (as the menu's launcher opens it) refuses a new supplier without DNI/CIF, adds one with it
        // (F3, F2) and deletes it (F11, Yes).
        [Fact]
        public void LosProveedoresSeDanDeAltaYBorranYSinDniNoSeCrean()
        {
            Sesion.Abrir();
            BrariTor.DatosUserGeneral.PermisoBorrado = BrariTor.DatosUserGeneral.PermisoInsercion = BrariTor.DatosUserGeneral.PermisoModificacion = true; // as ElMain after the login
            Sesion.Ejecutar("DELETE FROM REPRO WHERE PRRDNI = '12345678Z'");
            Func<long> fnProveedores = () => Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM REPRO WHERE PRRDNI = '12345678Z'"));
            ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().Show();
            Sesion.Respondiendo(() => ORATHOR.MenuPrincipal.LanzadorEjecutables.EjecutarModTerTerceros(OpcionesDelMenu.ModuloTerceros.Terceros.Proveedores), f => f.Close());
            Form proveedores = ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormProveedores();
            try
            {
                Sesion.Respondiendo(() =>
                {
                    Sesion.Llamar(proveedores, "F3");
                    Sesion.Control<Control>(proveedores, "objZalvovexTextEditor_Nombre").Text = "ORTPRU proveedor";
                    Sesion.Llamar(proveedores, "F2");
                    Assert.Equal("No puede crear un proveedor sin DNI/CIF", Error(proveedores, "objErrorProviderDni", "objZalvovexTextEditorDni"));

                    Sesion.Control<Control>(proveedores, "objZalvovexTextEditorDni").Text = "12345678Z";
                    Sesion.Llamar(proveedores, "F2");
                    Assert.Equal(1, fnProveedores());

                    Sesion.Llamar(proveedores, "F11");
                }, Si);
                Assert.Equal(0, fnProveedores());
            }
            finally
            {
                Cerrar(proveedores);
            }
        }

        // With no customer or supplier yet (as in a new company), the customers' and suppliers' screens open from the
        // launcher, empty and ready for the first one. The tables are emptied inside a transaction that is rolled back.
        [Fact]
        public void LosClientesYProveedoresSeAbrenSinNingunoAun()
        {
            Sesion.Abrir();
            // The screens' own connection (a login in another test may have given them a new one).
            Zalvovex.BasesDatos.BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            objBBDD.beginTransaction();
            try
            {
                // Rows other tests leave (supplier contracts, ...) still point at them: their keys aren't checked meanwhile.
                foreach (string s in new[] { "SET FOREIGN_KEY_CHECKS = 0", "DELETE FROM TECLI", "DELETE FROM REPRO" }) objBBDD.ExecuteNonQuery(s);
                foreach (string sOpcion in new[] { OpcionesDelMenu.ModuloTerceros.Terceros.Clientes, OpcionesDelMenu.ModuloTerceros.Terceros.Proveedores })
                {
                    ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().Show();
                    Sesion.Respondiendo(() => ORATHOR.MenuPrincipal.LanzadorEjecutables.EjecutarModTerTerceros(sOpcion), f => f.Close());
                    Form pantalla = sOpcion == OpcionesDelMenu.ModuloTerceros.Terceros.Clientes ? (Form)ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormClientesTerceros()
                        : ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormProveedores();
                    try
                    {
                        Assert.True(pantalla.Visible, sOpcion);
                        Assert.Equal("", Sesion.Control<Control>(pantalla, "objZalvovexTextEditor_Codigo").Text);
                    }
                    finally
                    {
                        Cerrar(pantalla);
                    }
                }
            }
            finally
            {
                objBBDD.rollbackTransaction();
                objBBDD.ExecuteNonQuery("SET FOREIGN_KEY_CHECKS = 1");
            }
        }

        // Fills a new third party on a customers/suppliers screen opened from the menu and confirms it (F2); gives the dialogs' texts.
        private static string Alta(string sEtiqueta, params string[] asCampos)
        {
            Form pantalla = Abrir(sEtiqueta, Loader.MODULO_TERCEROS);
            try
            {
                return Sesion.Respondiendo(() =>
                {
                    for (int i = 0; i < asCampos.Length; i += 2) Sesion.Control<Control>(pantalla, asCampos[i]).Text = asCampos[i + 1];
                    Sesion.Control<WelriTor.ZalvovexComboEditor>(pantalla, "objZalvovexComboEditor_TipoIvaAplicar").SelectedIndex = 1;
                    Sesion.Llamar(pantalla, "F2");
                }, Si) + Errores(pantalla);
            }
            finally
            {
                Cerrar(pantalla);
            }
        }

        // A customer (0300005) and a creditor, kept as a supplier (0300006), are added once their DNI, name, postal code and VAT are given.
        [Fact]
        public void LosClientesYAcreedoresSeDanDeAlta()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM TECLI WHERE CLTDNI = '87654321X'", "DELETE FROM REPRO WHERE PRRDNI = 'B99000001'", "DELETE FROM CPOSTALE WHERE CPOSCOD = 9900101",
                "DELETE FROM IVAS WHERE IVASCOD = 'Z2'", "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z2', 'Iva de terceros', 21, 0)",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSPOB, CPOSACOD) VALUES (9900101, 'ORTPRU poblacion', 'ZPRU1')");
            string sDialogos = Alta("0300005", "objZalvovexTextEditor_Dni", "87654321X", "objZalvovexTextEditor_Nombre", "ORTPRU cliente",
                "objZalvovexTextEditor_CodigoPostal", "ZPRU1", "objZalvovexTextEditor_TipoIva", "Z2");
            Assert.True("ORTPRU cliente" == Convert.ToString(Sesion.Valor("SELECT CLTNOM FROM TECLI WHERE CLTDNI = '87654321X'")), sDialogos);
            sDialogos = Alta("0300006", "objZalvovexTextEditorDni", "B99000001", "objZalvovexTextEditor_Empresa", "ORTPRU acreedor",
                "objZalvovexTextEditorCodigoPostal", "ZPRU1", "objZalvovexTextEditor_TipoIva", "Z2");
            Assert.True("ORTPRU acreedor" == Convert.ToString(Sesion.Valor("SELECT PRREMPR FROM REPRO WHERE PRRDNI = 'B99000001'")), sDialogos);
        }

        // A customer (0300005) given a withholding code and a withholding province (typed as the province's
        // abbreviation, as the screen shows it) is saved with that province.
        [Fact]
        public void UnClienteSeGuardaConSuProvinciaDeRetencion()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM TECLI WHERE CLTDNI = '11111111H'", "DELETE FROM CPOSTALE WHERE CPOSCOD = 9900101", "DELETE FROM IVAS WHERE IVASCOD = 'Z2'",
                "DELETE FROM RETENCI2 WHERE RETECOD = 'Z8'", "DELETE FROM RETENCIO WHERE RETECOD = 'Z8'", "DELETE FROM PROVINCI WHERE REGICOD = 9908",
                "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('Z2', 'Iva de terceros', 21, 0)",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSPOB, CPOSACOD) VALUES (9900101, 'ORTPRU poblacion', 'ZPRU1')",
                "INSERT INTO PROVINCI (REGICOD, REGIACOD, REGIDEN) VALUES (9908, 'ZPR8', 'Provincia de retencion')",
                "INSERT INTO RETENCIO (RETECOD, RETEDES) VALUES ('Z8', 'Retencion de terceros')",
                "INSERT INTO RETENCI2 (RETECOD, RETEPROV, RETEPOR) VALUES ('Z8', 9908, 15)");
            string sDialogos = Alta("0300005", "objZalvovexTextEditor_Dni", "11111111H", "objZalvovexTextEditor_Nombre", "ORTPRU cliente retenido",
                "objZalvovexTextEditor_CodigoPostal", "ZPRU1", "objZalvovexTextEditor_TipoIva", "Z2",
                "objZalvovexTextEditor_CodigoRetencion", "Z8", "objZalvovexTextEditor_ProvinciaRetencion", "ZPR8");
            Assert.True("9908" == Convert.ToString(Sesion.Valor("SELECT CLTRETEPRO FROM TECLI WHERE CLTDNI = '11111111H'")), sDialogos);
        }

        // The SRI companies search opened with no list of its own loads every company: with Select all checked and
        // Seleccionar pressed, a company comes back with its code and its name (not its tax identifier).
        [Fact]
        public void LaBusquedaDeEmpresasSRIDevuelveCodigoYNombre()
        {
            Sesion.Abrir();
            string[] asLimpiar = { "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZBS1'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN, EMIBCIF) VALUES ('ZBS1', 'ORTPRU empresa SRI', 'B99000002')");
            ORATHOR.ModuloTerceros.Terceros.BusquedaEmpresasSRIForm busqueda = new ORATHOR.ModuloTerceros.Terceros.BusquedaEmpresasSRIForm();
            try
            {
                busqueda.Show();
                Application.DoEvents();
                Sesion.Control<CheckBox>(busqueda, "objCheckBox_SeleccionarTodas").Checked = true;
                Sesion.Control<Button>(busqueda, "objZalvovexButton_Seleccionar").PerformClick();
                Assert.Contains(busqueda.getItemsSeleccionados(), e => e[0] == "ZBS1" && e[1] == "ORTPRU empresa SRI");
            }
            finally
            {
                busqueda.Dispose();
                Sesion.Ejecutar(asLimpiar);
            }
        }
    }
}
