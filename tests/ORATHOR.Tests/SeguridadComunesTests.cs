using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Xunit;
using VelvoRia.Config;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using VelvoRia.Core;
using ORATHOR.MenuPrincipal;

namespace ORATHOR.Tests
{
    /// <summary>
    /// The main menu's Seguridad and Comunes options: each opens its screen as the menu opens it, and the screens of
    /// countries, users/groups/roles and a few Comunes tables list, add, modify, delete and refuse what their code refuses.
    /// </summary>
    public class SeguridadComunesTests
    {
        // The setup a start does (Sesion), with the base folder ending in a separator as a started program's does
        // (the settings paths rely on it; under the xunit runner on Mono it does not), the application in use and the
        // session's rights.
        private static void ComoAlArrancar()
        {
            string sBase = AppDomain.CurrentDomain.BaseDirectory;
            ((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain)).ApplicationBase = sBase.TrimEnd('/') + "/";
            VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso = "Orathor";
            // The rights ElMain gives the session after a login.
            BrariTor.DatosUserGeneral.PermisoBorrado = BrariTor.DatosUserGeneral.PermisoInsercion = BrariTor.DatosUserGeneral.PermisoModificacion = true;
            Sesion.Abrir();
        }

        // Every Seguridad and Comunes option opens its screen inside the main menu as the menu's click does, or names
        // the external program of the suite that runs it.
        [Fact]
        public void CadaOpcionDeSeguridadYComunesAbreSuPantalla()
        {
            ComoAlArrancar();
            FormMenuPrincipal menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            XmlDocument objMenu = new XmlDocument();
            objMenu.Load(Configuration.getLeftMenuPath());
            List<string> asFallos = new List<string>();
            List<Form> objAbiertas = menu.MdiChildren.ToList(); // left open by other tests
            // The modules are numbered levels; an option's module is the element of its first number.
            foreach (XmlElement objOpcion in objMenu.SelectNodes("//Opcion[starts-with(@level, concat(/menu/Seguridad/@level, '.')) or starts-with(@level, concat(/menu/Comunes/@level, '.'))]"))
            {
                string sOpcion = objOpcion.GetAttribute("tag"), sMensajes;
                string sModulo = objMenu.SelectSingleNode("/menu/*[@level = '" + objOpcion.GetAttribute("level").Split('.')[0] + "']").Name;
                int iAbiertas = menu.MdiChildren.Length;
                try { sMensajes = Sesion.Respondiendo(() => Loader.execute(sOpcion, sModulo), f => f.Close()); }
                catch (FileNotFoundException objError) when (objError.Message.Contains(".exe>")) { continue; }
                catch (Exception objError) { sMensajes = objError.ToString(); }
                if (sMensajes != "" || menu.MdiChildren.Length == iAbiertas) asFallos.Add(sOpcion + ": " + sMensajes);
            }
            Sesion.Respondiendo(() => { foreach (Form objPantalla in menu.MdiChildren.Except(objAbiertas)) objPantalla.Close(); }, f => f.Close());
            Assert.True(asFallos.Count == 0, string.Join("\n", asFallos));
        }

        // The main menu shows its module bar whole (the modules' names read in full): nothing of the menu lies over it.
        [Fact]
        public void ElMenuPrincipalMuestraLaBarraDeModulosSinTaparla()
        {
            ComoAlArrancar();
            FormMenuPrincipal menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Show();
            try
            {
                Control objBarra = (Control)Campo(menu, "objUltraExplorerBar");
                System.Drawing.Rectangle rBarra = menu.RectangleToClient(objBarra.RectangleToScreen(objBarra.ClientRectangle));
                // The menu's own controls in front of the one holding the bar (the first in z-order is the frontmost).
                Assert.Empty(menu.Controls.Cast<Control>().TakeWhile(c => !c.Contains(objBarra)).Where(c => c.Visible && c.Bounds.IntersectsWith(rBarra)).Select(c => c.Name));
            }
            finally { menu.Hide(); }
        }

        // Answers Yes to a confirmation (the program's own boxes or Windows Forms' MessageBox) and closes any other dialog.
        private static void Si(Form dialogo)
        {
            Button objSi = Sesion.Todos(dialogo).OfType<Button>().FirstOrDefault(objBoton => objBoton.Text == "Si" || objBoton.Text.Replace("&", "") == "Yes");
            if (objSi != null) objSi.PerformClick(); else dialogo.Close();
        }

        private static object Campo(object objeto, string sCampo) => objeto.GetType().GetField(sCampo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);

        private static string Pulsar(Form pantalla, string sBoton) => Sesion.Respondiendo(() =>
            pantalla.GetType().GetMethod(sBoton, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla, new object[] { null, EventArgs.Empty }), Si);

        // Deletes the grid's row of the object as the user does (selected, Delete, confirmation answered Yes).
        private static string Borrar(UltraGrid objGrid, UltraGridRow objFila)
        {
            objGrid.Selected.Rows.Clear();
            objFila.Selected = true;
            return Sesion.Respondiendo(() => objGrid.DeleteSelectedRows(false), Si);
        }

        // Fills a row of a screen's grid as the user does (a new one from the insert button when objFila is null), makes
        // it the active row and confirms (or closes the screen); gives the dialogs' texts.
        private static string Guardar<T>(Form pantalla, UltraGrid objGrid, string sInsertar, string sConfirmar, UltraGridRow objFila, Action<T> rellenar)
        {
            if (objFila == null)
            {
                Pulsar(pantalla, sInsertar);
                objFila = objGrid.Rows.Cast<UltraGridRow>().Last(objNueva => ((BusinessObject)objNueva.ListObject).PersistenceState == PersistenceStateEnum.New);
            }
            rellenar((T)objFila.ListObject);
            objFila.Activate();
            // A screen with no confirm button saves the active row when it closes.
            return sConfirmar != null ? Pulsar(pantalla, sConfirmar) : Sesion.Respondiendo(pantalla.Close, Si);
        }

        private static UltraGridRow Fila<T>(UltraGrid objGrid, Func<T, bool> condicion) =>
            objGrid.Rows.Cast<UltraGridRow>().SingleOrDefault(objFila => objFila.ListObject is T && condicion((T)objFila.ListObject));

        // The countries screen lists the countries, adds one (listed again after a refresh), modifies and deletes it,
        // and saves none without a name.
        [Fact]
        public void PaisesSeListanAnadenModificanBorranYSinNombreNoSeGuardan()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM PAIS WHERE PAISCOD IN ('ZPRUA', 'ZPRUB')");
            using (var pantalla = new ORATHOR.ModuloComunes.Ficheros.Paises.PaisesBoundForm())
            {
                pantalla.Show();
                var objGrid = (UltraGrid)Campo(pantalla, "objZalvovexWinGridPais");
                Assert.Equal(Sesion.Valor("SELECT COUNT(*) FROM PAIS").ToString(), objGrid.Rows.Count.ToString());
                Func<UltraGridRow, Action<VelvoRia.Core.Comunes.Pais>, string> guardar = (objFila, rellenar) =>
                    Guardar(pantalla, objGrid, "objZalvovexButtonInsertar_Click", "zalvovexButtonConfirmar_Click", objFila, rellenar);
                guardar(null, objPais => { objPais.Codigo = "ZPRUA"; objPais.Nombre = "Pais de pruebas"; });
                Assert.Equal("Pais de pruebas", Sesion.Valor("SELECT PAISNOM FROM PAIS WHERE PAISCOD = 'ZPRUA'").ToString().Trim());
                Pulsar(pantalla, "objZalvovexButtonRefrescar_Click");
                guardar(Fila<VelvoRia.Core.Comunes.Pais>(objGrid, objPais => objPais.Codigo.Trim() == "ZPRUA"), objPais => objPais.Nombre = "Pais modificado");
                Assert.Equal("Pais modificado", Sesion.Valor("SELECT PAISNOM FROM PAIS WHERE PAISCOD = 'ZPRUA'").ToString().Trim());
                Borrar(objGrid, Fila<VelvoRia.Core.Comunes.Pais>(objGrid, objPais => objPais.Codigo.Trim() == "ZPRUA"));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM PAIS WHERE PAISCOD = 'ZPRUA'").ToString());
                guardar(null, objPais => { objPais.Codigo = "ZPRUB"; objPais.Nombre = ""; });
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM PAIS WHERE PAISCOD = 'ZPRUB'").ToString());
            }
        }

        // The VAT types screen adds a type, modifies and deletes it; it refuses a code already listed and a percentage over 100.
        [Fact]
        public void TiposDeIvaSeAnadenModificanBorranYRechazanRepetidosYPorcentajesAltos()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD IN ('Z9', 'Z8')");
            using (var pantalla = new ORATHOR.ModuloComunes.Ficheros.TiposDeIva.TipoDeIvaBoundForm())
            {
                pantalla.Show();
                var objGrid = (UltraGrid)Campo(pantalla, "objZalvovexWinGrid_ivas");
                Func<UltraGridRow, Action<VelvoRia.Core.Comunes.TipoIva>, string> guardar = (objFila, rellenar) =>
                    Guardar(pantalla, objGrid, "objZalvovexButton_insertar_Click", "objZalvovexButton_confirmar_Click", objFila, rellenar);
                Func<string, UltraGridRow> fila = sCodigo => Fila<VelvoRia.Core.Comunes.TipoIva>(objGrid, objTipo => objTipo.Codigo == sCodigo);
                guardar(null, objTipo => { objTipo.Codigo = "Z9"; objTipo.Descripcion = "Iva de pruebas"; objTipo.Porcentaje = 21; });
                Assert.Equal(21m, Convert.ToDecimal(Sesion.Valor("SELECT IVASPOR FROM IVAS WHERE IVASCOD = 'Z9'")));
                guardar(fila("Z9"), objTipo => objTipo.Porcentaje = 10);
                Assert.Equal(10m, Convert.ToDecimal(Sesion.Valor("SELECT IVASPOR FROM IVAS WHERE IVASCOD = 'Z9'")));

                guardar(null, objTipo => { objTipo.Codigo = "Z9"; objTipo.Descripcion = "Repetido"; });
                Assert.Contains("Registro Duplicado", ((ErrorProvider)Campo(pantalla, "errorProviderIvas")).GetError(objGrid));
                Assert.Equal("Iva de pruebas", Sesion.Valor("SELECT IVASDES FROM IVAS WHERE IVASCOD = 'Z9'"));
                guardar(objGrid.Rows[objGrid.Rows.Count - 1], objTipo => { objTipo.Codigo = "Z8"; objTipo.Porcentaje = 150; });
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM IVAS WHERE IVASCOD = 'Z8'").ToString());

                Borrar(objGrid, fila("Z9"));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM IVAS WHERE IVASCOD = 'Z9'").ToString());
            }
        }

        // Opens a screen over a grid, fills a row of it (a new one when elegir gives null), and closes it, which saves the row.
        private static string GuardarAlCerrar<T>(Func<Form> abrir, string sRejilla, string sInsertar, Func<UltraGrid, UltraGridRow> elegir, Action<T> rellenar)
        {
            Form pantalla = abrir();
            pantalla.Show();
            var objGrid = (UltraGrid)Campo(pantalla, sRejilla);
            using (pantalla) return Guardar(pantalla, objGrid, sInsertar, null, elegir(objGrid), rellenar);
        }

        // The IPC table screen adds a month's rate, modifies it, refuses a month over 12, and deletes the rate.
        [Fact]
        public void TablaIpcSeAnadeModificaBorraYRechazaMesesMayoresQueDoce()
        {
            ComoAlArrancar();
            // A new rate starts as year 0, month 1: one left saved would make the screen refuse every new row as repeated.
            // A month of its own keeps the list from being empty (the grid stand-in would stand on its add-new row).
            Sesion.Ejecutar("DELETE FROM IPC1 WHERE IPCAN IN (0, 2099)", "INSERT INTO IPC1 (IPCAN, IPCMES, IPCPOR) VALUES (2099, 12, 1)");
            Func<Action<VelvoRia.Core.Comunes.TablaIPC>, Func<UltraGrid, UltraGridRow>, string> guardar = (rellenar, elegir) => GuardarAlCerrar(
                () => new ORATHOR.ModuloComunes.Ficheros.TablaIPC.TablaIPCBoundForm(), "objZalvovexWinGridTablaIPC", "objZalvovexButtonInsertar_Click", elegir, rellenar);
            Func<UltraGrid, UltraGridRow> marzo = objGrid => Fila<VelvoRia.Core.Comunes.TablaIPC>(objGrid, objIpc => objIpc.Anio == 2099 && objIpc.Mes == 3);
            guardar(objIpc => { objIpc.Anio = 2099; objIpc.Mes = 3; objIpc.Porcentaje = 2.5m; }, objGrid => null);
            Assert.Equal(2.5, Convert.ToDouble(Sesion.Valor("SELECT IPCPOR FROM IPC1 WHERE IPCAN = 2099 AND IPCMES = 3")));
            guardar(objIpc => objIpc.Porcentaje = 3.1m, marzo);
            Assert.Equal(3.1, Convert.ToDouble(Sesion.Valor("SELECT IPCPOR FROM IPC1 WHERE IPCAN = 2099 AND IPCMES = 3")));
            guardar(objIpc => { objIpc.Anio = 2099; objIpc.Mes = 13; objIpc.Porcentaje = 1; }, objGrid => null);
            Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM IPC1 WHERE IPCAN = 2099 AND IPCMES = 13").ToString());
            using (var pantalla = new ORATHOR.ModuloComunes.Ficheros.TablaIPC.TablaIPCBoundForm())
            {
                pantalla.Show();
                var objGrid = (UltraGrid)Campo(pantalla, "objZalvovexWinGridTablaIPC");
                Borrar(objGrid, marzo(objGrid));
            }
            Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM IPC1 WHERE IPCAN = 2099 AND IPCMES = 3").ToString());
        }

        // The postcodes screen adds a postcode (its key from the sequence), modifies and deletes it, and refuses one
        // without a town.
        [Fact]
        public void CodigosPostalesSeAnadenModificanBorranYSinPoblacionNoSeGuardan()
        {
            ComoAlArrancar();
            // A postcode of its own keeps the list from being empty (the grid stand-in would stand on its add-new row).
            Sesion.Ejecutar("DELETE FROM CPOSTALE WHERE CPOSACOD LIKE 'ZPRU%'",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB, RegiCod) VALUES (99999999, 'ZPRU99', 'Existente', 1)");
            Func<Action<VelvoRia.Core.Comunes.CodigoPostal>, Func<UltraGrid, UltraGridRow>, string> guardar = (rellenar, elegir) => GuardarAlCerrar(
                () => new ORATHOR.ModuloComunes.Ficheros.CodigoPostales.CodigoPostalBoundForm(), "objZalvovexWinGrid_postales", "objZalvovexButton_insertar_Click", elegir, rellenar);
            Func<UltraGrid, UltraGridRow> nuevo = objGrid => Fila<VelvoRia.Core.Comunes.CodigoPostal>(objGrid, objCodigo => objCodigo.CodPos.Trim() == "ZPRU01");
            guardar(objCodigo => { objCodigo.CodPos = "ZPRU01"; objCodigo.Poblacion = "Poblacion de pruebas"; objCodigo.Provincia = 1; }, objGrid => null);
            Assert.Equal("Poblacion de pruebas", Sesion.Valor("SELECT CPOSPOB FROM CPOSTALE WHERE CPOSACOD = 'ZPRU01'"));
            guardar(objCodigo => objCodigo.Poblacion = "Poblacion modificada", nuevo);
            Assert.Equal("Poblacion modificada", Sesion.Valor("SELECT CPOSPOB FROM CPOSTALE WHERE CPOSACOD = 'ZPRU01'"));
            guardar(objCodigo => { objCodigo.CodPos = "ZPRU02"; objCodigo.Poblacion = ""; objCodigo.Provincia = 1; }, objGrid => null);
            Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM CPOSTALE WHERE CPOSACOD = 'ZPRU02'").ToString());
            using (var pantalla = new ORATHOR.ModuloComunes.Ficheros.CodigoPostales.CodigoPostalBoundForm())
            {
                pantalla.Show();
                var objGrid = (UltraGrid)Campo(pantalla, "objZalvovexWinGrid_postales");
                Borrar(objGrid, nuevo(objGrid));
            }
            Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM CPOSTALE WHERE CPOSACOD = 'ZPRU01'").ToString());
        }

        // The payment terms editor adds a term with its due dates (number, days to the first, days between) and
        // modifies it, and saves none without a code. (The terms list has no search of its own: it lists nothing, so
        // its edit and delete cannot be reached.)
        [Fact]
        public void FormasDePagoSeAnadenYModificanYSinCodigoNoSeGuardan()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM FPAGOVTO WHERE FPCOD = 'ZPR1'", "DELETE FROM FPAGO WHERE FPCOD = 'ZPR1'");
            int iFormas = Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM FPAGO"));
            Action<VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoEditForm, Action<VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoEditForm>> editar = (edicion, rellenar) =>
            {
                using (edicion)
                {
                    rellenar(edicion);
                    Sesion.Respondiendo(() => Sesion.Llamar(edicion, "F2"), Si);
                }
            };
            foreach (string sCodigo in new[] { "", "ZPR1" })
                editar(new VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoEditForm(), edicion =>
                {
                    ((Control)Campo(edicion, "objZalvovexTextEditorCodigo")).Text = sCodigo;
                    ((Control)Campo(edicion, "objZalvovexTextEditorDescripcionFPago")).Text = "A 30, 60 y 90 dias";
                    ((WelriTor.ZalvovexNumericEditor)Campo(edicion, "zalvovexNumericEditorNumVenc")).Value = 3;
                    ((WelriTor.ZalvovexNumericEditor)Campo(edicion, "ZalvovexNumericPrimerVto")).Value = 30;
                    ((WelriTor.ZalvovexNumericEditor)Campo(edicion, "zalvovexNumericEntreVto")).Value = 30;
                    ((Control)Campo(edicion, "comboBoxTipo")).Text = "Transferencia";
                });
            Assert.Equal(iFormas + 1, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM FPAGO")));
            Assert.Equal("3 30 30 T", Sesion.Valor("SELECT FPNVTOS || ' ' || FPDPVTO || ' ' || FPDEVTO || ' ' || FPTIP FROM FPAGO WHERE FPCOD = 'ZPR1'"));

            using (ICore core = CoreFactory.createCore())
                editar(new VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoEditForm(core.readFormaDePago("ZPR1")),
                    edicion => ((Control)Campo(edicion, "objZalvovexTextEditorDescripcionFPago")).Text = "Modificada");
            Assert.Equal("Modificada", Sesion.Valor("SELECT FPDES FROM FPAGO WHERE FPCOD = 'ZPR1'"));

        }

        // The direct debits editor modifies a direct debit (its description changed, accepted) and keeps the letter
        // and promissory note models stored with it.
        [Fact]
        public void LasDomiciliacionesSeModificanSinPerderSusModelos()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM DOMICILI WHERE DOMCOD = 'Z5'",
                "INSERT INTO DOMICILI (DOMCOD, DOMDEN, DOMMODPBCO, DOMMODCPCO, DOMMODCTCO) VALUES ('Z5', 'Domiciliacion con modelos', 7, 5, 6)");
            using (ICore core = CoreFactory.createCore())
            using (var edicion = new VelvoRia.WinForms.Comunes.Ficheros.Domiciliaciones.DomiciliacionEditForm(core.readDomiciliacion("Z5")))
            {
                ((Control)Campo(edicion, "objZalvovexTextEditorDen")).Text = "Domiciliacion modificada";
                Pulsar(edicion, "okButton_Click");
            }
            Assert.Equal("Domiciliacion modificada 7 5 6", Sesion.Valor("SELECT TRIM(DOMDEN) || ' ' || DOMMODPBCO || ' ' || DOMMODCPCO || ' ' || DOMMODCTCO FROM DOMICILI WHERE DOMCOD = 'Z5'"));
            Sesion.Ejecutar("DELETE FROM DOMICILI WHERE DOMCOD = 'Z5'");
        }

        // The delegations screen shows a company's delegations (its code typed and left), adds one, modifies and
        // deletes it, and refuses one without a description.
        [Fact]
        public void DelegacionesSeAnadenModificanBorranYSinDescripcionNoSeGuardan()
        {
            ComoAlArrancar();
            // Also the blank delegation a save writes from the grid stand-in's add-new row, where the current cell stands
            // after a save (Mono's DataGridView adds the row; left for the lead).
            string sEnBlanco = "DELETE FROM GDELEGAC WHERE DELCOD = 0 AND EMIBCOD NOT IN (SELECT EMIBCOD FROM EMPRESAS)";
            Sesion.Ejecutar(sEnBlanco, "DELETE FROM GDELEGAC WHERE EMIBCOD = 'ZPRD'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPRD'",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZPRD', 'Empresa de delegaciones')",
                "DELETE FROM CPOSTALE WHERE CPOSCOD = 99999998", "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB) VALUES (99999998, 'ZPRU98', 'Poblacion de delegaciones')");
            using (var pantalla = new ORATHOR.ModuloComunes.Ficheros.Delegaciones.FormDelegaciones())
            {
                pantalla.Show();
                var objGrid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGrid_Delegaciones");
                var objRejilla = (Zalvovex.Interfaces.ZalvovexGridClass)Campo(pantalla, "objZalvovexGridClass");
                // The company code typed and left, as the user does.
                Control objEmpresa = Sesion.Control<Control>(pantalla, "objZalvovexTextEditorCodigoEmpresa");
                objEmpresa.Focus();
                objEmpresa.Text = "ZPRD";
                Sesion.Respondiendo(() => objGrid.Focus(), Si);
                Assert.Equal("Empresa de delegaciones", Sesion.Control<Control>(pantalla, "objZalvovexTextEditorEmpresa").Text);
                Pulsar(pantalla, "objZalvovexButton_InsertarLinea_Click");
                UltraGridRow objFila = objGrid.Rows[objGrid.Rows.Count - 1];
                objGrid.CancelEdit(); // the new row's editor left with Esc; its cells are filled as the searches fill them
                objFila.Cells["DELCPC"].Value = 99999998;
                objRejilla.RefrescarColumnasExternas();
                Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                Assert.Contains("Debe introducir una descripción", ((ErrorProvider)Campo(pantalla, "objErrorProviderGrid")).GetError(objGrid));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM GDELEGAC WHERE EMIBCOD = 'ZPRD'").ToString());
                objFila.Cells["DELDES"].Value = "Delegacion de pruebas";
                Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                Assert.Equal("Delegacion de pruebas", Sesion.Valor("SELECT DELDES FROM GDELEGAC WHERE EMIBCOD = 'ZPRD'"));
                Fila(objGrid, "DELDES", "Delegacion de pruebas").Cells["DELDES"].Value = "Delegacion modificada";
                Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                Assert.Equal("Delegacion modificada", Sesion.Valor("SELECT DELDES FROM GDELEGAC WHERE EMIBCOD = 'ZPRD'"));
                Borrar(objGrid, Fila(objGrid, "DELDES", "Delegacion modificada"));
                Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM GDELEGAC WHERE EMIBCOD = 'ZPRD'").ToString());
            }
            Sesion.Ejecutar(sEnBlanco);
        }

        // Comunes > Delegaciones (0200127): Insertar adds a line after a company's listed delegation, saved when filled and
        // confirmed with the postal code typed into its cell, the listed one kept, and a later Confirmar saves; on a company
        // with none listed it raises nothing.
        [Fact]
        public void DelegacionesInsertarAnadeUnaLineaTrasLasListadas()
        {
            ComoAlArrancar();
            string[] asLimpiar = { "DELETE FROM GDELEGAC WHERE EMIBCOD IN ('ZPRI', 'ZPRV')", "DELETE FROM EMPRESAS WHERE EMIBCOD IN ('ZPRI', 'ZPRV')", "DELETE FROM CPOSTALE WHERE CPOSCOD = 99999997" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZPRI', 'Empresa con delegacion')", "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZPRV', 'Empresa sin delegaciones')",
                "INSERT INTO GDELEGAC (EMIBCOD, DELCOD, DELDES, DELTIP, DELCPC) VALUES ('ZPRI', 1, 'Delegacion listada', 'D', 99999997)",
                "INSERT INTO CPOSTALE (CPOSCOD, CPOSACOD, CPOSPOB) VALUES (99999997, 'ZPRU97', 'Poblacion de delegaciones')");
            Form pantalla = ComercialTests.Abrir("0200127", "Comunes");
            try
            {
                var objGrid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGrid_Delegaciones");
                Control objEmpresa = Sesion.Control<Control>(pantalla, "objZalvovexTextEditorCodigoEmpresa");
                Button objInsertar = Sesion.Control<Button>(pantalla, "objZalvovexButton_InsertarLinea");
                // The company code typed and left for the grid, then Insertar pressed.
                Func<string, string> insertar = sEmpresa =>
                {
                    objEmpresa.Focus();
                    objEmpresa.Text = sEmpresa;
                    return Sesion.Respondiendo(() => { objGrid.Focus(); objInsertar.Focus(); objInsertar.PerformClick(); }, Si);
                };
                // On a company with no delegations, Insertar pressed with its code still in the editor (left as the grid takes the focus) raises nothing.
                objEmpresa.Focus();
                objEmpresa.Text = "ZPRV";
                Assert.Equal("", Sesion.Respondiendo(objInsertar.PerformClick, Si));
                insertar("ZPRI");
                Assert.Equal(2, objGrid.Rows.Count);
                UltraGridRow objFila = objGrid.Rows[1];
                // The postal code typed into the cell's editor, the cell then left for the description.
                objFila.Cells["CODIGOPOSTAL"].Activate();
                objGrid.PerformAction(UltraGridAction.EnterEditMode);
                objGrid.EditingControl.Text = "ZPRU97";
                objGrid.NotifyCurrentCellDirty(true);
                Teclear(objFila.Cells["DELDES"], "Delegacion insertada");
                Button objConfirmar = Sesion.Control<Button>(pantalla, "objZalvovexButton_Confirmar");
                Assert.Equal("", Sesion.Respondiendo(objConfirmar.PerformClick, Si));
                Assert.Equal("", ((ErrorProvider)Campo(pantalla, "objErrorProviderGrid")).GetError(objGrid));
                Assert.Equal("Delegacion insertada", Sesion.Valor("SELECT DELDES FROM GDELEGAC WHERE EMIBCOD = 'ZPRI' AND DELCOD <> 1"));
                Assert.Equal(99999997L, Convert.ToInt64(Sesion.Valor("SELECT DELCPC FROM GDELEGAC WHERE EMIBCOD = 'ZPRI' AND DELCOD <> 1")));
                Assert.Equal("Delegacion listada", Sesion.Valor("SELECT DELDES FROM GDELEGAC WHERE EMIBCOD = 'ZPRI' AND DELCOD = 1"));
                // A later Confirmar saves what was changed, with no message.
                Teclear(objGrid.Rows[0].Cells["DELDES"], "Delegacion cambiada");
                Assert.Equal("", Sesion.Respondiendo(objConfirmar.PerformClick, Si));
                Assert.Equal("Delegacion cambiada", Sesion.Valor("SELECT DELDES FROM GDELEGAC WHERE EMIBCOD = 'ZPRI' AND DELCOD = 1"));
            }
            finally
            {
                Sesion.Respondiendo(() => ComercialTests.Cerrar(pantalla), f => f.Close());
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // The withholdings screen adds a withholding (none without a description), modifies it, adds a province's rate
        // to it (none for a province that does not exist), and deletes it.
        [Fact]
        public void RetencionesSeAnadenModificanBorranYSinDescripcionNoSeGuardan()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM RETENCI2 WHERE RETECOD = 'Z9'", "DELETE FROM RETENCIO WHERE RETECOD = 'Z9'",
                "DELETE FROM PROVINCI WHERE REGICOD = 9909", "INSERT INTO PROVINCI (REGICOD, REGIDEN) VALUES (9909, 'Provincia de retenciones')");
            using (var pantalla = new ORATHOR.ModuloComunes.Ficheros.Retenciones.FormRetenciones())
            {
                pantalla.Show();
                var objGrid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGrid_Retenciones");
                Control objCodigo = (Control)Campo(pantalla, "objZalvovexTextEditorCodigoRetencion"), objDescripcion = (Control)Campo(pantalla, "objZalvovexTextEditorDescripcionRetencion");
                Pulsar(pantalla, "objZalvovexButtonNuevoRegistro_Click");
                // The code typed and left, as the user does.
                objCodigo.Focus();
                objCodigo.Text = "Z9";
                Sesion.Respondiendo(() => objDescripcion.Focus(), Si);
                Pulsar(pantalla, "objZalvovexButtonConfirmar_Click");
                Assert.Equal("Introduzca una descripción", ((ErrorProvider)Campo(pantalla, "objErrorProviderDescripcion")).GetError(objDescripcion));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM RETENCIO WHERE RETECOD = 'Z9'").ToString());
                objDescripcion.Text = "Retencion de pruebas";
                Pulsar(pantalla, "objZalvovexButtonConfirmar_Click");
                Assert.Equal("Retencion de pruebas", Sesion.Valor("SELECT RETEDES FROM RETENCIO WHERE RETECOD = 'Z9'"));
                objDescripcion.Text = "Retencion modificada";
                Pulsar(pantalla, "objZalvovexButtonConfirmar_Click");
                Assert.Equal("Retencion modificada", Sesion.Valor("SELECT RETEDES FROM RETENCIO WHERE RETECOD = 'Z9'"));

                Pulsar(pantalla, "objZalvovexButtonNuevaLinea_Click");
                objGrid.CancelEdit(); // the new row's editor left with Esc
                UltraGridRow objFila = objGrid.Rows[objGrid.Rows.Count - 1];
                objFila.Cells["RETEPROV"].Value = 99;  // no such province
                objFila.Cells["RETEPOR"].Value = 15;
                Pulsar(pantalla, "objZalvovexButtonConfirmar_Click");
                Assert.Contains("99 Código Inválido", ((ErrorProvider)Campo(pantalla, "objErrorProviderGridRetenciones")).GetError(objGrid));
                objFila.Cells["RETEPROV"].Value = 9909;
                Pulsar(pantalla, "objZalvovexButtonConfirmar_Click");
                Assert.Equal(15.0, Convert.ToDouble(Sesion.Valor("SELECT RETEPOR FROM RETENCI2 WHERE RETECOD = 'Z9' AND RETEPROV = 9909")));

                Pulsar(pantalla, "objZalvovexButtonEliminar_Click");
            }
            Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM RETENCIO WHERE RETECOD = 'Z9'").ToString());
        }

        // The bank agencies screen (the menu's 0200137) loads the bank whose code is typed, adds an agency to it, modifies
        // and deletes it, and saves none without an agency code.
        [Fact]
        public void AgenciasBancariasSeAnadenModificanBorranYSinCodigoNoSeGuardan()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM AGENCIAS WHERE BANCOD = 'ZPRA'", "DELETE FROM BANCOS WHERE BANCOD = 'ZPRA'",
                "INSERT INTO BANCOS (BANCOD, BANDEN) VALUES ('ZPRA', 'Banco de agencias')",
                // An agency of its own keeps the list from being empty (Mono's grid under the stand-in throws on an empty list).
                "INSERT INTO AGENCIAS (BANCOD, AGECOD, AGEDEN, AGEPOSTALC) VALUES ('ZPRA', 'ZPR0', 'Existente', 1)");
            // The menu shown, as the screen's controls answer only on a shown window.
            FormMenuPrincipal menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Show();
            // The Loader keeps the screen the options test closed unshown (no FormClosing there); freed as its closing does.
            Loader.liberarForm(new Form { Name = "AgenciasBancariasBoundForm" });
            Loader.execute("0200137", "Comunes");
            try
            {
                using (Form pantalla = menu.MdiChildren.Last())
                {
                    var objGrid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGrid_agencias");
                    // The bank code typed and left, as the user does.
                    Control objBanco = Sesion.Control<Control>(pantalla, "objZalvovexTextEditor_codEntidad");
                    objBanco.Text = "ZPRA";
                    Sesion.Respondiendo(() => typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objBanco, new object[] { EventArgs.Empty }), Si);
                    Assert.Equal("Banco de agencias", Sesion.Control<Control>(pantalla, "objZalvovexTextEditor_descEntidad").Text);
                    // Fills a row, makes it the active row and confirms (the header manager's button saves the bank and that row).
                    Action<UltraGridRow, Action<VelvoRia.Core.Comunes.Agencia>> guardar = (objFila, rellenar) =>
                    {
                        rellenar((VelvoRia.Core.Comunes.Agencia)objFila.ListObject);
                        menu.Enabled = pantalla.Enabled = true; // Mono can leave them disabled after a dialog closes
                        objFila.Activate();
                        Sesion.Respondiendo(Sesion.Control<Button>(pantalla, "objZalvovexButton_confirmar").PerformClick, Si);
                    };
                    Pulsar(pantalla, "objZalvovexButton_nuevoDetalle_Click");
                    UltraGridRow objNueva = objGrid.Rows[objGrid.Rows.Count - 1];
                    guardar(objNueva, objAgencia => { objAgencia.Denominacion = "Agencia de pruebas"; objAgencia.CodPostal = 1; });
                    Assert.Contains("El Código de agencia no puede ser vacio.", ((VelvoRia.Core.Comunes.Agencia)objNueva.ListObject)["Agecod"]);
                    Assert.Equal("1", Sesion.Valor("SELECT COUNT(*) FROM AGENCIAS WHERE BANCOD = 'ZPRA'").ToString());
                    guardar(objNueva, objAgencia => objAgencia.Agecod = "0001");
                    Assert.Equal("Agencia de pruebas", Sesion.Valor("SELECT AGEDEN FROM AGENCIAS WHERE BANCOD = 'ZPRA' AND AGECOD = '0001'"));
                    guardar(Fila(objGrid, "Agecod", "0001"), objAgencia => objAgencia.Denominacion = "Agencia modificada");
                    Assert.Equal("Agencia modificada", Sesion.Valor("SELECT AGEDEN FROM AGENCIAS WHERE BANCOD = 'ZPRA' AND AGECOD = '0001'"));
                    Borrar(objGrid, Fila(objGrid, "Agecod", "0001"));
                    Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM AGENCIAS WHERE BANCOD = 'ZPRA' AND AGECOD = '0001'").ToString());
                }
            }
            finally { menu.Hide(); }
        }

        // Types into a grid cell as the user does: the cell made current and given the typed text (the grid stand-in raises
        // the grid's update events for it; a property of the row's object set directly raises none).
        private static void Teclear(UltraGridCell objCelda, string sTexto)
        {
            objCelda.Activate();
            objCelda.Value = sTexto;
        }

        // Typing into a saved row of the VAT types (0200125), countries (0200095) and Word templates (0200084) screens locks
        // the row; the confirm button saves what was typed and lets the row go (another session locks it at once).
        [Fact]
        public void TiposDeIvaPaisesYPlantillasGuardanLoTecleadoEnUnaFilaGuardada()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z7'", "INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR) VALUES ('Z7', 'Iva tecleado', 21)",
                "DELETE FROM PAIS WHERE PAISCOD = 'ZPRUT'", "INSERT INTO PAIS (PAISCOD, PAISNOM) VALUES ('ZPRUT', 'Pais tecleado')",
                "DELETE FROM NETPLANTILLASWORD WHERE CODIGO = 999", "INSERT INTO NETPLANTILLASWORD (CODIGO, TIPO, DESCRIPCION) VALUES (999, 'Pagares', 'Plantilla tecleada')");
            Form ivas = ComercialTests.Abrir("0200125", "Comunes");
            try
            {
                var objGrid = (UltraGrid)Campo(ivas, "objZalvovexWinGrid_ivas");
                Teclear(Fila(objGrid, "Codigo", "Z7").Cells["Porcentaje"], "10");
                Pulsar(ivas, "objZalvovexButton_confirmar_Click");
                Assert.Equal(10m, Convert.ToDecimal(Sesion.Valor("SELECT IVASPOR FROM IVAS WHERE IVASCOD = 'Z7' FOR UPDATE NOWAIT")));
            }
            finally { Sesion.Respondiendo(() => ComercialTests.Cerrar(ivas), Si); }
            Form paises = ComercialTests.Abrir("0200095", "Comunes");
            try
            {
                var objGrid = (UltraGrid)Campo(paises, "objZalvovexWinGridPais");
                Teclear(Fila(objGrid, "Codigo", "ZPRUT").Cells["Nombre"], "Pais retecleado");
                Pulsar(paises, "zalvovexButtonConfirmar_Click");
                Assert.Equal("Pais retecleado", Convert.ToString(Sesion.Valor("SELECT PAISNOM FROM PAIS WHERE PAISCOD = 'ZPRUT' FOR UPDATE NOWAIT")).Trim());
            }
            finally { Sesion.Respondiendo(() => ComercialTests.Cerrar(paises), Si); }
            Form plantillas = ComercialTests.Abrir("0200084", "Comunes");
            try
            {
                // The Cartera group opened with a double click, as the user opens it.
                var objGrupos = (UltraGrid)Campo(plantillas, "objUserControl").GetType().GetProperty("Grid").GetValue(Campo(plantillas, "objUserControl"));
                UltraGridRow objCartera = Fila(objGrupos, "Codigo", "CT");
                objCartera.Activate();
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objGrupos, new object[] { new DataGridViewCellEventArgs(0, objCartera.Index) });
                var objGrid = (UltraGrid)Campo(plantillas, "objZalvovexWinGridPlantillas");
                Teclear(Fila(objGrid, "Codigo", "999").Cells["Descripcion"], "Plantilla retecleada");
                Sesion.Respondiendo(() => Sesion.Llamar(plantillas, "Confirmar"), Si);
                Assert.Equal("Plantilla retecleada", Sesion.Valor("SELECT DESCRIPCION FROM NETPLANTILLASWORD WHERE CODIGO = 999 FOR UPDATE NOWAIT"));
            }
            finally { Sesion.Respondiendo(() => ComercialTests.Cerrar(plantillas), Si); }
            Sesion.Ejecutar("DELETE FROM IVAS WHERE IVASCOD = 'Z7'", "DELETE FROM PAIS WHERE PAISCOD = 'ZPRUT'", "DELETE FROM NETPLANTILLASWORD WHERE CODIGO = 999");
        }

        // The Word templates screen of the menu's Configuraciones: a template's fields button lists the fields of its type.
        [Fact]
        public void LosCamposDeUnaPlantillaSeListanPorSuTipo()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM NETPLANTILLASWORD WHERE CODIGO = 999", "INSERT INTO NETPLANTILLASWORD (CODIGO, TIPO, DESCRIPCION) VALUES (999, 'Pagares', 'Plantilla de pagares')");
            Form menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Show();
            LanzadorEjecutables.EjecutarModComConfiguraciones(OpcionesDelMenu.ModuloComunes.Configuraciones.PlantillasWord);
            Form plantillas = menu.MdiChildren.OfType<ORATHOR.ModuloComunes.Configuraciones.FormPlantillasWord>().Single();
            var objGrid = (UltraGrid)Campo(plantillas, "objZalvovexWinGridPlantillas");
            ((Delegate)typeof(UltraGridBase).GetField("ClickCellButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objGrid))
                .DynamicInvoke(objGrid, new CellEventArgs(Fila(objGrid, "Codigo", "999").Cells["Campos"]));
            Form campos = menu.MdiChildren.OfType<ORATHOR.ModuloComunes.Configuraciones.FormVerCamposPlantillasWord>().Single();
            int iCampos = ((UltraGrid)Campo(campos, "objZalvovexGridCamposPlantilla")).Rows.Count;
            campos.Close();
            Sesion.Respondiendo(plantillas.Close, Si);
            Sesion.Ejecutar("DELETE FROM NETPLANTILLASWORD WHERE CODIGO = 999");
            Assert.NotEqual(0, iCampos);
        }

        // The role editor opens from the groups screen (0100013) over the menu's options: Nuevo saves a role with the
        // windows ticked in it, Editar shows them ticked and saves another one added. A new role typed with a code that
        // already exists is refused and the editor stays open with what was typed, so the code changed, OK saves it.
        [Fact]
        public void ElEditorDeRolesGuardaUnRolConSusPermisos()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM SEGROLESPERMISOS WHERE SGP_ROL IN ('ZPRUROE', 'ZPRUROF')", "DELETE FROM SEGROLES WHERE SG_CODIGO IN ('ZPRUROE', 'ZPRUROF')");
            Func<UltraTreeNode, IEnumerable<UltraTreeNode>> nodos = null;
            nodos = objNodo => objNodo.Nodes.Cast<UltraTreeNode>().SelectMany(objHijo => new[] { objHijo }.Concat(nodos(objHijo)));
            Func<Form, string, UltraTreeNode> opcion = (editor, sTag) => ((UltraTree)Campo(editor, "screensTreeView")).Nodes.Cast<UltraTreeNode>()
                .SelectMany(nodos).First(objNodo => Convert.ToString(objNodo.Tag) == sTag);
            List<string> asMarcadas = new List<string>();
            Loader.liberarForm(new Form { Name = "RolesBoundInitialForm" }); // a closed one the Loader may still hold
            Form grupos = ComercialTests.Abrir("0100013", "Seguridad");
            try
            {
                Sesion.Respondiendo(Sesion.Control<Button>(grupos, "objZalvovexButtonNuevo").PerformClick, editor =>
                {
                    if (!(editor is VelvoRia.WinForms.Seguridad.Ficheros.Grupos.RolesEditForm)) { editor.Close(); return; }
                    Sesion.Control<TextBox>(editor, "codeTextBox").Text = "ZPRUROE";
                    Sesion.Control<TextBox>(editor, "descTextBox").Text = "Rol del editor";
                    opcion(editor, "0200125").CheckedState = CheckState.Checked;
                    Sesion.Control<Button>(editor, "okButton").PerformClick();
                });
                Assert.Equal("Rol del editor", Sesion.Valor("SELECT SG_DENOMINACION FROM SEGROLES WHERE SG_CODIGO = 'ZPRUROE'"));
                Assert.Equal("0200125", Sesion.Valor("SELECT MAX(SGP_CODVENTANA) FROM SEGROLESPERMISOS WHERE SGP_ROL = 'ZPRUROE'"));

                var objGrid = Sesion.Control<UltraGrid>(grupos, "objZalvovexWinGrid");
                Fila(objGrid, "Codigo", "ZPRUROE").Activate();
                Sesion.Respondiendo(Sesion.Control<Button>(grupos, "objZalvovexButtonEditar").PerformClick, editor =>
                {
                    if (!(editor is VelvoRia.WinForms.Seguridad.Ficheros.Grupos.RolesEditForm)) { editor.Close(); return; }
                    if (opcion(editor, "0200125").CheckedState == CheckState.Checked) asMarcadas.Add("0200125");
                    opcion(editor, "0200095").CheckedState = CheckState.Checked;
                    Sesion.Control<Button>(editor, "okButton").PerformClick();
                });
                Assert.Equal(new[] { "0200125" }, asMarcadas);
                Assert.Equal("0200095 0200125", string.Join(" ", new[] { "MIN", "MAX" }.Select(sFuncion =>
                    Sesion.Valor("SELECT " + sFuncion + "(SGP_CODVENTANA) FROM SEGROLESPERMISOS WHERE SGP_ROL = 'ZPRUROE'"))));
                Assert.Equal("2", Sesion.Valor("SELECT COUNT(*) FROM SEGROLESPERMISOS WHERE SGP_ROL = 'ZPRUROE'").ToString());

                // First pass: the existing code and OK, its notice closed; a later pass, while the editor is still
                // open, changes the code and presses OK again.
                int iPaso = 0;
                Sesion.Respondiendo(Sesion.Control<Button>(grupos, "objZalvovexButtonNuevo").PerformClick, editor =>
                {
                    if (!(editor is VelvoRia.WinForms.Seguridad.Ficheros.Grupos.RolesEditForm)) { editor.Close(); return; }
                    if (iPaso == 0)
                    {
                        iPaso = 1;
                        Sesion.Control<TextBox>(editor, "codeTextBox").Text = "ZPRUROE";
                        Sesion.Control<TextBox>(editor, "descTextBox").Text = "Rol tecleado";
                        Sesion.Respondiendo(Sesion.Control<Button>(editor, "okButton").PerformClick, f => { if (f != editor) f.Close(); });
                        iPaso = 2;
                    }
                    else if (iPaso == 2)
                    {
                        iPaso = 3;
                        Sesion.Control<TextBox>(editor, "codeTextBox").Text = "ZPRUROF";
                        Sesion.Control<Button>(editor, "okButton").PerformClick();
                    }
                });
                Assert.Equal("Rol del editor", Sesion.Valor("SELECT SG_DENOMINACION FROM SEGROLES WHERE SG_CODIGO = 'ZPRUROE'"));
                Assert.Equal("Rol tecleado", Sesion.Valor("SELECT SG_DENOMINACION FROM SEGROLES WHERE SG_CODIGO = 'ZPRUROF'"));
            }
            finally
            {
                Sesion.Respondiendo(() => ComercialTests.Cerrar(grupos), Si);
                Sesion.Ejecutar("DELETE FROM SEGROLESPERMISOS WHERE SGP_ROL IN ('ZPRUROE', 'ZPRUROF')", "DELETE FROM SEGROLES WHERE SG_CODIGO IN ('ZPRUROE', 'ZPRUROF')");
            }
        }

        // The payment terms screen (0200131) lists the terms: Nuevo saves a term with its three due dates, Editar opens the
        // listed term and saves a change to it, a search by text lists it, Eliminar deletes it.
        [Fact]
        public void FormasDePagoSeListanAnadenConSusVencimientosModificanYBorran()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM FPAGOVTO WHERE FPCOD = 'ZPF'", "DELETE FROM FPAGO WHERE FPCOD = 'ZPF'");
            Form lista = ComercialTests.Abrir("0200131", "Comunes");
            Func<string, object> campo = sCampo => typeof(Zalvovex.WinForms.Util.InitialForm).GetField(sCampo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lista);
            var objListado = (UltraGrid)campo("searchListView");
            // Presses a button of the list and fills the term's editor as the user does when it opens; gives the dialogs' texts.
            Func<string, Action<Form>, string> pulsar = (sBoton, rellenar) => Sesion.Respondiendo(((Button)campo(sBoton)).PerformClick, f =>
            {
                if (!(f is VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoEditForm)) { Si(f); return; }
                rellenar(f);
                Sesion.Control<Button>(f, "okButton").PerformClick();
            });
            // Selects the term's row, as a click does, once the list's search has ended.
            Func<UltraGridRow> elegir = () =>
            {
                PantallasTests.EsperarBusqueda(lista);
                UltraGridRow objFila = objListado.Rows.Cast<UltraGridRow>().Single(f => Convert.ToString(f.Cells[0].Value) == "ZPF");
                objListado.ClearSelection();
                objFila.Selected = true;
                return objFila;
            };
            try
            {
                pulsar("newButton", editor =>
                {
                    Sesion.Control<Control>(editor, "objZalvovexTextEditorCodigo").Text = "ZPF";
                    Sesion.Control<Control>(editor, "objZalvovexTextEditorDescripcionFPago").Text = "Tres vencimientos";
                    Sesion.Control<Control>(editor, "zalvovexNumericEditorNumVenc").Text = "3";
                });
                Assert.Equal("Tres vencimientos", Sesion.Valor("SELECT FPDES FROM FPAGO WHERE FPCOD = 'ZPF'"));
                Assert.Equal("1 2 3: 100", Sesion.Valor("SELECT MIN(FPNLIN) || ' ' || (MIN(FPNLIN) + 1) || ' ' || MAX(FPNLIN) || ': ' || SUM(FPPOR) FROM FPAGOVTO WHERE FPCOD = 'ZPF'"));
                Assert.Equal("Tres vencimientos", elegir().Cells[1].Value);
                pulsar("updateButton", editor =>
                {
                    Assert.Equal("3", Sesion.Control<Control>(editor, "zalvovexNumericEditorNumVenc").Text.Trim());
                    Sesion.Control<Control>(editor, "objZalvovexTextEditorDescripcionFPago").Text = "Tres plazos";
                });
                Assert.Equal("Tres plazos", Sesion.Valor("SELECT FPDES FROM FPAGO WHERE FPCOD = 'ZPF'"));
                ((TextBox)campo("searchTextBox")).Text = "plázos";
                Assert.Equal("", Sesion.Respondiendo(() => { ((Button)campo("btnSearch")).PerformClick(); PantallasTests.EsperarBusqueda(lista); }, Si));
                Assert.Equal("Tres plazos", elegir().Cells[1].Value);
                Assert.Contains("borrado", pulsar("deleteButton", null));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM FPAGO WHERE FPCOD = 'ZPF'").ToString());
            }
            finally
            {
                Sesion.Respondiendo(() => ComercialTests.Cerrar(lista), Si);
                Sesion.Ejecutar("DELETE FROM FPAGOVTO WHERE FPCOD = 'ZPF'", "DELETE FROM FPAGO WHERE FPCOD = 'ZPF'");
            }
        }

        // The rental subsidies screen (0200088): for the development and product type chosen, Generar Líneas lists a line per
        // product of them; Confirmar saves the subsidy with its lines, and again a rate typed into a line.
        [Fact]
        public void SubvencionesDeAlquilerGeneranSusLineasYSeGuardan()
        {
            ComoAlArrancar();
            string[] asLimpiar = { "DELETE FROM ALQSUBV1 WHERE SALPROM = 'ZPRS'", "DELETE FROM ALQSUBV WHERE SALPROM = 'ZPRS'", "DELETE FROM PRODUCTO WHERE PRODPMC = 'ZPRS'", "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRS'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO PROMOCIO (PROMCOD, PROMDEN) VALUES ('ZPRS', 'Promocion subvencionada')",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, PRODRES) VALUES ('ZPRS01', 'V', 'ZPRS', 0)",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, PRODRES) VALUES ('ZPRS02', 'V', 'ZPRS', 0)",
                "INSERT INTO PRODUCTO (PRODCOD, PRODTIP, PRODPMC, PRODRES) VALUES ('ZPRS03', 'L', 'ZPRS', 0)");
            // The program keeps one instance of the screen; the one the options test closed is let go as its closing does.
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia("FormACMSubvencionesAlquileres");
            Form pantalla = ComercialTests.Abrir("0200088", "Comunes");
            try
            {
                Control objPromocion = Sesion.Control<Control>(pantalla, "objZalvovexTextEditorCodigoPromocion");
                objPromocion.Focus();
                objPromocion.Text = "ZPRS";
                Sesion.Respondiendo(() => Sesion.Control<WelriTor.ZalvovexComboEditor>(pantalla, "objZalvovexComboEditorTipoProducto").Focus(), Si);
                Sesion.Control<WelriTor.ZalvovexComboEditor>(pantalla, "objZalvovexComboEditorTipoProducto").Value = "V";
                string sTextos = Pulsar(pantalla, "objZalvovexButton_GenerarLineas_Click");
                sTextos += Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                Assert.Equal("1", Sesion.Valor("SELECT COUNT(*) FROM ALQSUBV WHERE SALPROM = 'ZPRS' AND SALTIPPRO = 'V'").ToString());
                var objGrid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGrid_SubvencionesAlquileres");
                Assert.Equal("ZPRS01 ZPRS02", string.Join(" ", objGrid.Rows.Cast<UltraGridRow>().Select(f => Convert.ToString(f.Cells["SALPROD"].Value).Trim()).OrderBy(c => c)));
                Teclear(Fila(objGrid, "SALPROD", "ZPRS02").Cells["SALTRACT"], "350");
                sTextos += Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                Assert.True(sTextos == "", sTextos);
                // The generated lines have no client and no amounts yet; the typed rate is on its line.
                Assert.Equal("ZPRS01: 0, ZPRS02: 350", Sesion.Valor("SELECT MIN(SALPROD) || ': ' || MIN(SALTRACT) || ', ' || MAX(SALPROD) || ': ' || MAX(SALTRACT) FROM ALQSUBV1 WHERE SALPROM = 'ZPRS' AND SALCLI = ' '"));
            }
            finally
            {
                Sesion.Respondiendo(() => ComercialTests.Cerrar(pantalla), Si);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // The rental subsidies screen (0200088): a line added by hand to a new subsidy is saved under its development and
        // product type.
        [Fact]
        public void UnaLineaAnadidaAManoAUnaSubvencionNuevaSeGuardaConSuPromocionYTipo()
        {
            ComoAlArrancar();
            string[] asLimpiar = { "DELETE FROM ALQSUBV1 WHERE SALPROD = 'ZPRT01'", "DELETE FROM ALQSUBV WHERE SALPROM = 'ZPRT'", "DELETE FROM PROMOCIO WHERE PROMCOD = 'ZPRT'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO PROMOCIO (PROMCOD, PROMDEN) VALUES ('ZPRT', 'Promocion con linea a mano')");
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia("FormACMSubvencionesAlquileres");
            Form pantalla = ComercialTests.Abrir("0200088", "Comunes");
            try
            {
                Control objPromocion = Sesion.Control<Control>(pantalla, "objZalvovexTextEditorCodigoPromocion");
                var objTipo = Sesion.Control<WelriTor.ZalvovexComboEditor>(pantalla, "objZalvovexComboEditorTipoProducto");
                objPromocion.Focus();
                objPromocion.Text = "ZPRT";
                Sesion.Respondiendo(() => objTipo.Focus(), Si);
                objTipo.Value = "V";
                var objGrid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGrid_SubvencionesAlquileres");
                Sesion.Respondiendo(() => objGrid.DisplayLayout.Bands[0].AddNew(), Si);
                UltraGridRow objFila = objGrid.ActiveRow;
                Teclear(objFila.Cells["SALPROD"], "ZPRT01");
                Teclear(objFila.Cells["SALCLI"], "99001");
                string sTextos = Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                Assert.True(sTextos == "", sTextos);
                Assert.Equal("ZPRT V", Convert.ToString(Sesion.Valor("SELECT SALPROM || ' ' || SALTIPPRO FROM ALQSUBV1 WHERE SALPROD = 'ZPRT01'")));
            }
            finally
            {
                Sesion.Respondiendo(() => ComercialTests.Cerrar(pantalla), Si);
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // Comunes > Rangos de documentos (0200093, the screen a start outside development mode opens): a range of 10-digit
        // numbers is saved, and a new range around a saved one of the same direct debit and type is refused, not saved.
        [Fact]
        public void LosRangosDeDocumentosGuardanNumerosLargosYRechazanUnRangoQueEnvuelveOtro()
        {
            ComoAlArrancar();
            string[] asLimpiar = { "DELETE FROM NetRangosDocumentos WHERE CodigoDomiciliacion = 'Z7'", "DELETE FROM DOMICILI WHERE DOMCOD = 'Z7'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO DOMICILI (DOMCOD, DOMDEN) VALUES ('Z7', 'Domiciliacion de rangos')",
                "INSERT INTO NetRangosDocumentos (Codigo, CodigoDomiciliacion, TipoDocumento, NumeroDesde, NumeroHasta, CodigoIdentificacion) VALUES (999999990, 'Z7', 'C', 100, 200, 1)");
            bool bDesarrollo = Configuration.DevelopmentMode;
            Configuration.DevelopmentMode = false;
            Form pantalla = null;
            try
            {
                pantalla = ComercialTests.Abrir("0200093", "Comunes");
                var objGrid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGrid_RangosDocumentos");
                // A line inserted and filled as the user fills it, then confirmed; gives the dialogs' texts.
                Func<long, long, string> guardar = (lDesde, lHasta) =>
                {
                    Pulsar(pantalla, "objZalvovexButton_InsertarLinea_Click");
                    UltraGridRow objFila = objGrid.Rows[objGrid.Rows.Count - 1];
                    objGrid.CancelEdit();
                    foreach (var (sColumna, oValor) in new (string, object)[] { ("CodigoDomiciliacion", "Z7"), ("TipoDocumento", "C"), ("NumeroDesde", lDesde), ("NumeroHasta", lHasta), ("CodigoIdentificacion", 1) })
                        objFila.Cells[sColumna].Value = oValor;
                    return Pulsar(pantalla, "objZalvovexButton_Confirmar_Click");
                };
                string sTextos = guardar(3000000000, 3000000100);
                Assert.True(sTextos == "", sTextos);
                Assert.Equal("1", Sesion.Valor("SELECT COUNT(*) FROM NetRangosDocumentos WHERE CodigoDomiciliacion = 'Z7' AND NumeroDesde = 3000000000").ToString());
                guardar(50, 300);
                Assert.Contains("Ha introducido 1 registros", ((ErrorProvider)Campo(pantalla, "objErrorProviderGrid")).GetError(objGrid));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM NetRangosDocumentos WHERE CodigoDomiciliacion = 'Z7' AND NumeroDesde = 50").ToString());
            }
            finally
            {
                Configuration.DevelopmentMode = bDesarrollo;
                // The refused line is left unsaved: No to saving it.
                if (pantalla != null) Sesion.Respondiendo(() => ComercialTests.Cerrar(pantalla), f =>
                {
                    Button objNo = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "No");
                    if (objNo != null) objNo.PerformClick(); else f.Close();
                });
                Sesion.Ejecutar(asLimpiar);
            }
        }

        // A grid row of the screen whose cell holds the value.
        private static UltraGridRow Fila(UltraGrid objGrid, string sColumna, string sValor) =>
            objGrid.Rows.Cast<UltraGridRow>().SingleOrDefault(objFila => Convert.ToString(objFila.Cells[sColumna].Value).Trim() == sValor);

        // A user with no roles is deleted through the users screen (selected, Delete, confirmed) and nothing else is
        // saved with it: no blank user, so the next save goes through.
        [Fact]
        public void UsuariosSeBorranSinGuardarUnaFilaEnBlanco()
        {
            ComoAlArrancar();
            string sEnBlanco = "SELECT COUNT(*) FROM USERSG WHERE NVL(TRIM(USERCOD), ' ') = ' '";
            Sesion.Ejecutar("DELETE FROM USERSG WHERE USERCOD = 'ZZZPRUSB' OR NVL(TRIM(USERCOD), ' ') = ' '",
                "INSERT INTO USERSG (USERCOD, USERNOM, USERPWD, USERESTADO, USERIDIOMA) VALUES ('ZZZPRUSB', 'Usuario a borrar', 'clave', 'A', 'ESP')",
                // The screen saves every listed user: the login user other tests add needs the password, state and language a user has.
                "UPDATE USERSG SET USERPWD = NVL(USERPWD, 'PRUEBAS'), USERESTADO = NVL(USERESTADO, 'A'), USERIDIOMA = NVL(USERIDIOMA, 'ESP') WHERE USERCOD = 'PRUEBAS'");
            FormMenuPrincipal menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Show();
            // The screen the options test closed unshown (no Closed there) is freed as its closing does.
            ORATHOR.Comunicacion.ModuloSeguridad.LiberarReferencias("FormUsuarios_Nuevo");
            Loader.execute("0100009", "Seguridad");
            Form usuarios = menu.MdiChildren.Last();
            try
            {
                var objGrid = Sesion.Control<UltraGrid>(usuarios, "objZalvovexWinGrid_Usuarios");
                UltraGridRow objFila = Fila(objGrid, "USERCOD", "ZZZPRUSB");
                objFila.Activate(); // the row clicked: the last one, so the current cell goes to the new-row line
                Borrar(objGrid, objFila);
                Assert.Equal("", Pulsar(usuarios, "objZalvovexButton_Confirmar_Click"));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM USERSG WHERE USERCOD = 'ZZZPRUSB'").ToString());
                Assert.Equal("0", Sesion.Valor(sEnBlanco).ToString());
                Assert.Equal("", Pulsar(usuarios, "objZalvovexButton_Confirmar_Click"));
                Assert.Equal("0", Sesion.Valor(sEnBlanco).ToString());
            }
            finally
            {
                Sesion.Respondiendo(usuarios.Close, Si);
                menu.Hide();
            }
        }

        // A user's CRM users screen: a line naming the user itself, left unconfirmed and answered Yes to saving when the
        // screen closes, is refused as the confirm button refuses it: not saved, and the screen stays open (No closes it).
        [Fact]
        public void ElUsuarioNoSeGuardaComoSuPropioUsuarioCRMAlCerrarLaPantalla()
        {
            ComoAlArrancar();
            string[] asLimpiar = { "DELETE FROM USERSG5 WHERE USERCOD = 'ZPRUCRM' OR USERCOD1 = 'ZPRUCRM'", "DELETE FROM USERSG WHERE USERCOD = 'ZPRUCRM'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO USERSG (USERCOD, USERNOM, USERPWD, USERESTADO, USERIDIOMA) VALUES ('ZPRUCRM', 'Usuario de CRM', 'clave', 'A', 'ESP')");
            using (var crm = new ORATHOR.ModuloSeguridad.Ficheros.Usuarios.FormSegCRM("ZPRUCRM"))
            {
                crm.Show();
                var objGrid = Sesion.Control<UltraGrid>(crm, "objZalvovexWinGridSegCRM");
                Pulsar(crm, "objZalvovexButtonInsertar_Click");
                objGrid.Rows[objGrid.Rows.Count - 1].Cells["USERCOD1"].Value = "ZPRUCRM";
                Sesion.Respondiendo(crm.Close, Si);
                bool bAbierta = crm.Visible;
                Sesion.Respondiendo(crm.Close, f =>
                {
                    Button objNo = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "No");
                    if (objNo != null) objNo.PerformClick(); else f.Close();
                });
                Assert.True(bAbierta);
            }
            Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM USERSG5 WHERE USERCOD = 'ZPRUCRM'").ToString());
            Sesion.Ejecutar(asLimpiar);
        }

        // A user is added through the users screen (none without a name) and given two of the group screen's roles through
        // its Roles screen; one is taken away again. The group screen deletes a role no user has and refuses one a user
        // has, and the users screen refuses to delete a user who has roles.
        // (The roles are this test's rows; the role editor has its own test.)
        [Fact]
        public void UsuariosGruposYRolesSeAnadenAsignanYBorran()
        {
            ComoAlArrancar();
            Sesion.Ejecutar("DELETE FROM USERSGROL WHERE SG_USERCOD = 'ZPRUUSU'", "DELETE FROM USERSG WHERE USERCOD = 'ZPRUUSU'",
                "DELETE FROM SEGROLES WHERE SG_CODIGO IN ('ZPRUROL', 'ZPRUROM')",
                "INSERT INTO SEGROLES (SG_CODIGO, SG_DENOMINACION) VALUES ('ZPRUROL', 'Rol de pruebas')",
                "INSERT INTO SEGROLES (SG_CODIGO, SG_DENOMINACION) VALUES ('ZPRUROM', 'Otro rol de pruebas')",
                // The screen saves every listed user: the login user other tests add needs the password, state and language a user has.
                "UPDATE USERSG SET USERPWD = NVL(USERPWD, 'PRUEBAS'), USERESTADO = NVL(USERESTADO, 'A'), USERIDIOMA = NVL(USERIDIOMA, 'ESP') WHERE USERCOD = 'PRUEBAS'");
            using (var usuarios = new ORATHOR.ModuloSeguridad.Ficheros.Usuarios.FormUsuarios_Nuevo())
            {
                usuarios.Show();
                var objGrid = Sesion.Control<UltraGrid>(usuarios, "objZalvovexWinGrid_Usuarios");
                Pulsar(usuarios, "objZalvovexButton_InsertarLinea_Click");
                UltraGridRow objFila = objGrid.Rows[objGrid.Rows.Count - 1];
                objFila.Cells["USERCOD"].Value = "ZPRUUSU";
                objFila.Cells["USERPWD"].Value = "clave";
                Pulsar(usuarios, "objZalvovexButton_Confirmar_Click");
                Assert.Contains("Debe introducir nombre de usuario", ((ErrorProvider)Campo(usuarios, "objErrorProviderGrid")).GetError(objGrid));
                Assert.Equal("0", Sesion.Valor("SELECT COUNT(*) FROM USERSG WHERE USERCOD = 'ZPRUUSU'").ToString());
                objFila.Cells["USERNOM"].Value = "Usuario de pruebas";
                Pulsar(usuarios, "objZalvovexButton_Confirmar_Click");
                Assert.Equal("Usuario de pruebas", Sesion.Valor("SELECT USERNOM FROM USERSG WHERE USERCOD = 'ZPRUUSU'"));

                using (var roles = new ORATHOR.ModuloSeguridad.Ficheros.Usuarios.FormSegRoles("ZPRUUSU"))
                {
                    roles.Show();
                    var objRoles = Sesion.Control<UltraGrid>(roles, "objZalvovexWinGridSegRoles");
                    foreach (string sRol in new[] { "ZPRUROL", "ZPRUROM" })
                    {
                        Pulsar(roles, "objZalvovexButtonInsertar_Click");
                        objRoles.Rows[objRoles.Rows.Count - 1].Cells["SG_RolCod"].Value = sRol;
                    }
                    Pulsar(roles, "objZalvovexButtonConfirmar_Click");
                    Assert.Equal("ZPRUROL", Sesion.Valor("SELECT SG_ROLCOD FROM USERSGROL WHERE SG_USERCOD = 'ZPRUUSU' AND SG_PREDETERMINADO = 'S'"));
                    Borrar(objRoles, Fila(objRoles, "SG_RolCod", "ZPRUROM"));
                    Pulsar(roles, "objZalvovexButtonConfirmar_Click");
                    Assert.Equal("1", Sesion.Valor("SELECT COUNT(*) FROM USERSGROL WHERE SG_USERCOD = 'ZPRUUSU'").ToString());
                }

                using (var grupos = new VelvoRia.WinForms.Seguridad.Ficheros.Grupos.RolesBoundInitialForm())
                {
                    grupos.Show();
                    var objGrupos = Sesion.Control<UltraGrid>(grupos, "objZalvovexWinGrid");
                    Fila(objGrupos, "Codigo", "ZPRUROL").Activate();
                    Assert.Contains("no se puede borrar", Pulsar(grupos, "objZalvovexButtonEliminar_Click"));
                    Fila(objGrupos, "Codigo", "ZPRUROM").Activate();
                    Pulsar(grupos, "objZalvovexButtonEliminar_Click");
                    Assert.Equal("ZPRUROL", Sesion.Valor("SELECT MAX(SG_CODIGO) FROM SEGROLES WHERE SG_CODIGO IN ('ZPRUROL', 'ZPRUROM')"));
                }

                Borrar(objGrid, Fila(objGrid, "USERCOD", "ZPRUUSU"));
                Assert.Contains("FK_USERSGROL_USERSG", Pulsar(usuarios, "objZalvovexButton_Confirmar_Click"));
                Assert.Equal("1", Sesion.Valor("SELECT COUNT(*) FROM USERSG WHERE USERCOD = 'ZPRUUSU'").ToString());
            }
        }

        // Template printing (menu 0200144), purchase orders: an order printed with the shipped template "Pedidos de Compra
        // con Precios (estilo 01)" (as CREACIONBBDD stored it) writes the order's lines, not only its header and total.
        [Fact]
        public void UnPedidoSeImprimeConSusLineasEnLaPlantilla()
        {
            ComoAlArrancar();
            string[] asLimpiar = { "DELETE FROM PEDILIN WHERE PEEMP = 'ZPCO'", "DELETE FROM PEDICAB WHERE PEEMP = 'ZPCO'", "DELETE FROM GARTICUL WHERE EMIBCOD = 'ZPCO'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZPCO'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar("INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZPCO', 'Empresa de pedidos')",
                "INSERT INTO GARTICUL (ARTCOD, EMIBCOD, ARTDES) VALUES ('ZPCO01', 'ZPCO', 'Ladrillo macizo')",
                "INSERT INTO PEDICAB (PEEMP, PECONT, PEFEC, PEFECENT, PENOM) VALUES ('ZPCO', 1, CURRENT_DATE, CURRENT_DATE, 'Proveedor de pedidos')",
                "INSERT INTO PEDILIN (PEEMP, PECONT, PELCONT, PELCODART, PELUNI, PELPRECIO, PELDTO, PELIMPORTE, PELDL) VALUES ('ZPCO', 1, 1, 'ZPCO01', 40, 2.5, 10, 90, 0)");
            string sPlantilla = Convert.ToString(Sesion.Valor("SELECT CODIGO FROM NETPLANTILLASWORD WHERE NOMBREDOCUMENTO = 'PedCompraConPrecios_01.rtf'"));
            // Where the screen writes the document (the program's temporary folder beside the user's application data).
            string sDocumento = Path.Combine(Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName, "ZALVOVEX", "Temp", "PedidoDeCompra_1.HTML");
            Directory.CreateDirectory(Path.GetDirectoryName(sDocumento));
            File.Delete(sDocumento);
            FormMenuPrincipal menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            menu.Enabled = true;
            menu.Show();
            Loader.execute("0200144", Loader.MODULO_COMUNES);
            Form pantalla = menu.MdiChildren.Last();
            try
            {
                Sesion.Control<Infragistics.Win.UltraWinTabControl.UltraTabControl>(pantalla, "objZalvovexTabControl").Tabs[2].Selected = true;
                Sesion.Control<WelriTor.ZalvovexComboEditor>(pantalla, "objZalvovexComboEditorArchivoP").SelectedIndex = 4; // HTML
                foreach (var (sEditor, sValor) in new[] { ("EmpresaPed", "ZPCO"), ("CodPlantillaPed", sPlantilla), ("NumDesdePed", "1"), ("NumHastaPed", "1") })
                {
                    Control objEditor = Sesion.Control<Control>(pantalla, "objZalvovexTextEditor" + sEditor);
                    objEditor.Focus();
                    objEditor.Text = sValor;
                    Sesion.Control<Control>(pantalla, "objZalvovexButtonImprimir3").Focus();
                }
                string sDialogos = "";
                // The screen opens the written document with the program the system gives its type; none does here.
                try { sDialogos = Sesion.Respondiendo(Sesion.Control<Button>(pantalla, "objZalvovexButtonImprimir3").PerformClick, f => f.Close()); }
                catch (System.ComponentModel.Win32Exception) { }
                Assert.True(File.Exists(sDocumento), sDialogos);
                // The line: concept, discount, units, price and amount.
                Assert.Contains(string.Join("\t", "ZPCO01 Ladrillo macizo", 10m.ToString("N"), 40m.ToString("N"), 2.5m.ToString("N"), 90m.ToString("N")), File.ReadAllText(sDocumento));
            }
            finally
            {
                Sesion.Respondiendo(pantalla.Close, f => f.Close());
                menu.Hide();
                Sesion.Ejecutar(asLimpiar);
                File.Delete(sDocumento);
            }
        }
    }
}
