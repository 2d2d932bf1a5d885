using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BrariTor;
using VelvoRia.Config;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.WinForms.Comunes.Ficheros.Provincias;
using Zalvovex.BasesDatos;

namespace ORATHOR.Tests
{
    /// <summary>
    /// The screens of Comunes as the program opens them after a login: the settings it ships read as ElMain reads
    /// them, the main connection registered, DatosUser set as the login sets it.
    /// </summary>
    public class PantallasTests
    {
        private static readonly object objCandado = new object();
        private static bool bPreparado;

        private static void ComoTrasElLogin()
        {
            lock (objCandado)
            {
                if (bPreparado) return;
                string sBase = AppDomain.CurrentDomain.BaseDirectory;
                Configuration.CopyDirectory(new DirectoryInfo(Path.Combine(sBase, "Config")), new DirectoryInfo(Path.Combine(sBase, "ConfiguracionesZALVOVEX")));
                Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
                Configuration.OnExternalApplicationStart(Path.Combine(sBase, "ConfiguracionesZALVOVEX"));
                BBDD objBBDD = new BBDD(Conexion.CadenaConexion, Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS);
                objBBDD.AbrirConexion();
                ORATHOR.Comunicacion.BBDDOrathor.SetConexionPrincipal(objBBDD);
                // The province table as the province screens read and write it (an older base schema's PROVINCI has only
                // REGICOD, REGIDEN and ZTCOD), the country and tax zone a province needs, and this test's own rows only.
                objBBDD.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS PROVINCI (REGICOD NUMBER(10) PRIMARY KEY, REGIDEN VARCHAR2(100), ZTCOD VARCHAR2(100))");
                // PAIS as schema step 50390 creates it.
                objBBDD.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS PAIS (PaisCod CHAR(10) NOT NULL, PaisNom CHAR(30), PaisConNeg CHAR(1), AUTOMATICO CHAR(1), PRIMARY KEY (PaisCod))");
                try { VelvoRia.SQLOrathor.Tablas.SisRegionalizacion.Construir(objBBDD); } catch (Exception) { } // already there
                foreach (string sColumna in new[] { "ZTCOD VARCHAR2(100)", "REGIACOD VARCHAR2(10)", "PAISCOD VARCHAR2(10)", "AUTOMATICO CHAR(1)" })
                    objBBDD.ExecuteNonQuery("ALTER TABLE PROVINCI ADD COLUMN IF NOT EXISTS " + sColumna);
                objBBDD.ExecuteNonQuery("DELETE FROM PROVINCI WHERE PAISCOD = 'ORTPRU'");
                objBBDD.ExecuteNonQuery("DELETE FROM PAIS WHERE PAISCOD = 'ORTPRU'");
                objBBDD.ExecuteNonQuery("INSERT INTO PAIS (PAISCOD, PAISNOM, PAISCONNEG, AUTOMATICO) VALUES ('ORTPRU', 'Pais de pruebas', 'N', 'N')");
                objBBDD.ExecuteNonQuery("DELETE FROM ZONTRI WHERE ZTCOD = 'ZPRU'");
                objBBDD.ExecuteNonQuery("INSERT INTO ZONTRI (ZTCOD, ZTDES) VALUES ('ZPRU', 'Zona de pruebas')");
                // At least one province there, so the editor's next code is the one the save uses (on an empty table
                // the sequence reads 0 and the save maps it to 1).
                objBBDD.ExecuteNonQuery("INSERT INTO PROVINCI (REGICOD, REGIDEN, ZTCOD, REGIACOD, PAISCOD, AUTOMATICO) SELECT 1, 'Provincia existente', 'ZPRU', 'PE', 'ORTPRU', 'N' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM PROVINCI)");
                DatosUserGeneral.Nombre = "PRUEBAS";
                bPreparado = true;
            }
        }

        private static T Control<T>(Form form, string sNombre) where T : Control => (T)form.Controls.Find(sNombre, true).Single();

        private static void PaisYZona(Form alta)
        {
            Control<Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox>(alta, "paisFakeComboBox").Code = "ORTPRU";
            Control<Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox>(alta, "objZalvovexDomainComboBoxZonas").Code = "ZPRU";
        }

        private static bool Confirmar(Form form) => (bool)form.GetType().GetMethod("F2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

        private static object Llamar(object objeto, string sMetodo, params object[] aoArgumentos) =>
            objeto.GetType().GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, aoArgumentos);

        // Adds one province through the editor as a user would, and gives its code.
        private static long Alta(string sAbreviatura, string sNombre)
        {
            using (ProvinciasEditForm alta = new ProvinciasEditForm())
            {
                long lCodigo = Convert.ToInt64(Control<WelriTor.ZalvovexNumericEditor>(alta, "objZalvovexNumericEditorCodigo").Value);
                Control<WelriTor.ZalvovexTextEditor>(alta, "objZalvovexTextEditorProvincia").Text = sAbreviatura;
                PaisYZona(alta);
                Control<WelriTor.ZalvovexTextEditor>(alta, "objZalvovexTextEditorDescripcionProvincia").Text = sNombre;
                Confirmar(alta);
                return lCodigo;
            }
        }

        // The province editor adds and modifies; an empty abbreviation, the field the editor checks, saves nothing.
        [Fact]
        public void ProvinciasSeDanDeAltaYModificanYSinAbreviaturaNoSeGuardan()
        {
            ComoTrasElLogin();
            using (ICore core = CoreFactory.createCore())
            {
                long lCodigo = Alta("", "Provincia sin abreviatura");
                Assert.False(core.existsProvincia(lCodigo));

                lCodigo = Alta("PP", "Provincia de pruebas");
                Assert.Equal("Provincia de pruebas", core.readProvincia(lCodigo).REGIDEN.Trim());

                using (ProvinciasEditForm edicion = new ProvinciasEditForm(core.readProvincia(lCodigo)))
                {
                    Control<WelriTor.ZalvovexTextEditor>(edicion, "objZalvovexTextEditorDescripcionProvincia").Text = "Provincia modificada";
                    Confirmar(edicion);
                }
                Assert.Equal("Provincia modificada", core.readProvincia(lCodigo).REGIDEN.Trim());
            }
        }

        // Waits while the list's own search runs on its worker thread (the list refuses to close until it ends) and
        // until the grid is filled through BeginInvoke (its caption then gives the count).
        internal static void EsperarBusqueda(Form lista)
        {
            FieldInfo objBloqueada = typeof(Zalvovex.WinForms.Util.InitialForm).GetField("dontClose", BindingFlags.NonPublic | BindingFlags.Instance);
            Label objTitulo = (Label)typeof(Zalvovex.WinForms.Util.InitialForm).GetField("captionLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lista);
            Func<bool> buscando = () => (bool)objBloqueada.GetValue(lista) || objTitulo.Text.StartsWith("Realizando");
            DateTime dtLimite = DateTime.Now.AddSeconds(20);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            } while (buscando() && DateTime.Now < dtLimite);
            Assert.False(buscando(), "the list's search did not end");
        }

        // The province list finds a province by its name and deletes it (its confirmation answered Yes).
        [Fact]
        public void ProvinciasSeListanYBorran()
        {
            ComoTrasElLogin();
            using (ICore core = CoreFactory.createCore())
            {
                long lCodigo = Alta("PL", "Provincia para listar");
                Assert.True(core.existsProvincia(lCodigo));

                string sError = null;
                Timer objRespuesta = new Timer { Interval = 100 };
                objRespuesta.Tick += delegate
                {
                    foreach (Form objAbierta in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The box returns the button clicked, not the form's DialogResult.
                        if (objAbierta is Zalvovex.Interfaces.Util.ZalvovexMessageBox) Sesion.Todos(objAbierta).OfType<Button>().First(b => b.Text == "Si" || b.Text == "Aceptar").PerformClick();
                        if (objAbierta is Zalvovex.WinForms.Util.FormException)
                        {
                            sError = string.Join(" ", objAbierta.Controls.Cast<Control>().Select(c => c.Text));
                            objAbierta.Close();
                        }
                    }
                };
                objRespuesta.Start();
                using (ProvinciasInitialForm lista = new ProvinciasInitialForm())
                {
                    lista.Show();
                    EsperarBusqueda(lista);
                    Control<TextBox>(lista, "searchTextBox").Text = "Provincia para listar";
                    Llamar(lista, "F5");
                    EsperarBusqueda(lista);
                    var objListado = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(Zalvovex.WinForms.Util.InitialForm).GetField("searchListView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lista);
                    var objFila = objListado.Rows.FirstOrDefault(fila => Convert.ToString(fila.Cells[0].Value).Trim() == lCodigo.ToString());
                    Assert.True(objFila != null, "the list does not show the province");
                    objListado.ClearSelection(); // a click selects only the row clicked (the list selects its first row itself)
                    objFila.Selected = true;
                    Llamar(lista, "F11");
                    EsperarBusqueda(lista);
                }
                objRespuesta.Stop();
                Assert.Null(sError);
                Assert.False(core.existsProvincia(lCodigo));
            }
        }

        private static void Pulsar(Form pantalla, string sBoton)
        {
            pantalla.MdiParent.Enabled = pantalla.Enabled = true; // Mono can leave them disabled after a dialog closes
            Sesion.Control<WelriTor.ZalvovexButton>(pantalla, sBoton).PerformClick();
        }

        private static void Escribir(Form pantalla, string sEditor, string sTexto) => Sesion.Control<WelriTor.ZalvovexTextEditor>(pantalla, sEditor).Text = sTexto;

        // A message box is answered with its accepting button, a question with Si.
        private static void Aceptar(Form f) =>
            Sesion.Todos(f).OfType<Button>().First(b => b.Text == "Aceptar" || b.Text == "OK" || b.Text == "Si").PerformClick();

        // Scale configuration (menu 1000011): a scale of a company that does not exist is refused, one of company ZBAS is
        // stored, listed and modified; its subdirectory of mixes without an origin scale is refused, one of aggregates
        // is stored; both are deleted.
        [Fact]
        public void BasculasYSubdirectoriosSeConfiguran()
        {
            Sesion.Abrir();
            Sesion.Ejecutar(
                "DELETE FROM NET10BASCULASSD WHERE BASCODIGO = 'ZBAS'",
                "DELETE FROM NET10BASCULAS WHERE BASCODIGO = 'ZBAS'",
                "DELETE FROM ADMON1 WHERE ADCOD1 = 'ZBAS'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZBAS'",
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZBAS', 'Empresa de basculas')",
                "INSERT INTO ADMON1 (ADCOD1) VALUES ('ZBAS')");
            Form pantalla = TercerosTests.Abrir("1000011", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_GESTION);
            string sMensajes = Sesion.Respondiendo(() =>
            {
                Pulsar(pantalla, "objZalvovexButtonNuevaBascula"); // the list shows the first scale stored, if any
                Escribir(pantalla, "objZalvovexTextEditorCodigo", "ZBAS");
                Escribir(pantalla, "objZalvovexTextEditorNombre", "Bascula de pruebas");
                Escribir(pantalla, "objZalvovexTextEditorTipo", "E");
                Escribir(pantalla, "objZalvovexTextEditorEmpresa", "ZNOEXISTE");
                Pulsar(pantalla, "objZalvovexButtonGuardarBascula");
                Assert.Null(Sesion.Valor("SELECT BASCODIGO FROM NET10BASCULAS WHERE BASCODIGO = 'ZBAS'"));
                Escribir(pantalla, "objZalvovexTextEditorEmpresa", "ZBAS");
                Pulsar(pantalla, "objZalvovexButtonGuardarBascula");
                var objBasculas = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(pantalla, "objZalvovexWinGridBasculas");
                Assert.Contains(objBasculas.Rows, r => Convert.ToString(r.Cells["Nombre"].Value).Trim() == "Bascula de pruebas");
                Escribir(pantalla, "objZalvovexTextEditorNombre", "Bascula modificada");
                Pulsar(pantalla, "objZalvovexButtonGuardarBascula");
                Assert.Equal("Bascula modificada", Convert.ToString(Sesion.Valor("SELECT BASNOMBRE FROM NET10BASCULAS WHERE BASCODIGO = 'ZBAS'")).Trim());

                Escribir(pantalla, "objZalvovexTextEditorSubdirectorio", "SDPRU");
                Escribir(pantalla, "objZalvovexTextEditorTipoArchivo", "AGL");
                Escribir(pantalla, "objZalvovexTextEditorCentroCostos", "ZBAS");
                Escribir(pantalla, "objZalvovexTextEditorClientes", "101,102");
                Pulsar(pantalla, "objZalvovexButtonGuardarSubdirectorio");
                Assert.Null(Sesion.Valor("SELECT BASSDCOD FROM NET10BASCULASSD WHERE BASCODIGO = 'ZBAS'"));
                Escribir(pantalla, "objZalvovexTextEditorTipoArchivo", "ARI");
                Pulsar(pantalla, "objZalvovexButtonGuardarSubdirectorio");
                Assert.Equal("ARI 101,102", Convert.ToString(Sesion.Valor("SELECT TRIM(BASSDTIPO) || ' ' || TRIM(BASSDCLIENTE) FROM NET10BASCULASSD WHERE BASCODIGO = 'ZBAS' AND BASSDCOD = 'SDPRU'")));
                // Chosen again from the lists, as a click does, the scale and its subdirectory come back into the editors.
                objBasculas.Rows.First(r => Convert.ToString(r.Cells["Codigo"].Value).Trim() == "ZBAS").Activate();
                Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(pantalla, "objZalvovexWinGridSubdirectorios").Rows.Single().Activate();
                Assert.Equal(new[] { "Bascula modificada", "ARI" }, new[] { Sesion.Control<WelriTor.ZalvovexTextEditor>(pantalla, "objZalvovexTextEditorNombre").Text, Sesion.Control<WelriTor.ZalvovexTextEditor>(pantalla, "objZalvovexTextEditorTipoArchivo").Text });
                Pulsar(pantalla, "objZalvovexButtonBorrarSubdirectorio");
                Assert.Null(Sesion.Valor("SELECT BASSDCOD FROM NET10BASCULASSD WHERE BASCODIGO = 'ZBAS'"));
                Pulsar(pantalla, "objZalvovexButtonBorrarBascula");
                Assert.Null(Sesion.Valor("SELECT BASCODIGO FROM NET10BASCULAS WHERE BASCODIGO = 'ZBAS'"));
            }, Aceptar);
            TercerosTests.Cerrar(pantalla);
            Assert.Contains("El código de empresa no existe", sMensajes);
            Assert.Contains("Debe ingresar el código de báscula origen", sMensajes);
            Sesion.Ejecutar("DELETE FROM ADMON1 WHERE ADCOD1 = 'ZBAS'", "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZBAS'");
        }
    
        // Aggregates and mixes (menu 1000012): a delivery note of scale ZARI's aggregates subdirectory for a customer neither in
        // the subdirectory's list nor related to an ORATHOR customer is refused; one for a listed customer, sent to cost centre
        // 99021 (the works field), is stored with its net weight, written as a transfer of the article to that cost centre, and listed;
        // a second note of the same article gives the next transfer number.
        [Fact]
        public void AlbaranesDeBasculaDeAridosSeRegistran()
        {
            Sesion.Abrir();
            string[] asLimpiar = {
                "DELETE FROM INTART WHERE INTCOD IN (SELECT INTCOD FROM INTART1 WHERE LIARTCOD = 'ZARIGRAVA')",
                "DELETE FROM INTART1 WHERE LIARTCOD = 'ZARIGRAVA'",
                "DELETE FROM NET10BASCULAALBARANES WHERE BASCODIGO = 'ZARI'",
                "DELETE FROM NET10BASCULASSD WHERE BASCODIGO = 'ZARI'",
                "DELETE FROM NET10BASCULAS WHERE BASCODIGO = 'ZARI'",
                "DELETE FROM ADMON2 WHERE ADCOD1 = 'ZARI'",
                "DELETE FROM ADMON1 WHERE ADCOD1 IN ('ZARI', '99021')",
                "DELETE FROM GARTICUL WHERE EMIBCOD = 'ZARI'",
                "DELETE FROM EMPRESAS WHERE EMIBCOD = 'ZARI'" };
            Sesion.Ejecutar(asLimpiar);
            Sesion.Ejecutar(
                "INSERT INTO EMPRESAS (EMIBCOD, EMIBDEN) VALUES ('ZARI', 'Empresa de aridos')",
                "INSERT INTO ADMON1 (ADCOD1) VALUES ('ZARI')",
                "INSERT INTO ADMON1 (ADCOD1) VALUES ('99021')",
                "INSERT INTO ADMON2 (ADCOD1, ADCOD2) VALUES ('ZARI', 'ZARIGRAVA')",
                "INSERT INTO GARTICUL (EMIBCOD, ARTCOD, ARTDES, ARTEST) VALUES ('ZARI', 'ZARIGRAVA', 'Grava', 'Activo')",
                "INSERT INTO NET10BASCULAS (BASCODIGO, BASNOMBRE, BASEMPRESA, BASTIPO) VALUES ('ZARI', 'Bascula de aridos', 'ZARI', 'E')",
                "INSERT INTO NET10BASCULASSD (BASCODIGO, BASSDCOD, BASSDTIPO, BASSDCC, BASSDCLIENTE, BASSDFACB) VALUES ('ZARI', 'SDA', 'ARI', 'ZARI', '4401', 'N')");
            Form pantalla = TercerosTests.Abrir("1000012", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_GESTION);
            string sMensajes = Sesion.Respondiendo(() =>
            {
                Escribir(pantalla, "objZalvovexTextEditorBascula", "ZARI");
                Escribir(pantalla, "objZalvovexTextEditorSubdirectorio", "SDA");
                Escribir(pantalla, "objZalvovexTextEditorTipo", "S");
                Escribir(pantalla, "objZalvovexTextEditorArticulo", "ZARIGRAVA");
                Escribir(pantalla, "objZalvovexTextEditorDesArticulo", "Grava");
                Sesion.Control<WelriTor.ZalvovexDateTimeEditor>(pantalla, "objZalvovexDateTimeEditorFecha").Value = new DateTime(2099, 4, 2);
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(pantalla, "objZalvovexNumericEditorNumero").Value = 7;
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(pantalla, "objZalvovexNumericEditorObra").Value = 99021;
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(pantalla, "objZalvovexNumericEditorPesoBruto").Value = 30.5m;
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(pantalla, "objZalvovexNumericEditorPesoTara").Value = 10m;
                foreach (int iCliente in new[] { 4402, 4401 })
                {
                    Sesion.Control<WelriTor.ZalvovexNumericEditor>(pantalla, "objZalvovexNumericEditorCliente").Value = iCliente;
                    Pulsar(pantalla, "objZalvovexButtonGuardar");
                    Assert.Equal(iCliente == 4401 ? 1 : 0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM NET10BASCULAALBARANES WHERE BASCODIGO = 'ZARI'")));
                }
                Sesion.Control<WelriTor.ZalvovexNumericEditor>(pantalla, "objZalvovexNumericEditorNumero").Value = 8;
                Pulsar(pantalla, "objZalvovexButtonGuardar");
                var objAlbaranes = Sesion.Control<Infragistics.Win.UltraWinGrid.UltraGrid>(pantalla, "objZalvovexWinGridAlbaranes");
                Assert.Contains(objAlbaranes.Rows, r => Convert.ToString(r.Cells["Bascula"].Value) == "ZARI" && Convert.ToString(r.Cells["Numero"].Value) == "7");
            }, Aceptar);
            TercerosTests.Cerrar(pantalla);
            Assert.Contains("No existe el código de cliente Orathor para el cliente externo 4402", sMensajes);
            Assert.Equal(20.5m, Convert.ToDecimal(Sesion.Valor("SELECT BASPESONETO FROM NET10BASCULAALBARANES WHERE BASCODIGO = 'ZARI' AND BASALBNUM = 7")));
            Assert.Equal("99021 20.5 2 1", Convert.ToString(Sesion.Valor("SELECT MAX(TRIM(LIIDAD1)) || ' ' || MAX(LIARTUNI) || ' ' || COUNT(*) || ' ' || (MAX(INTCOD) - MIN(INTCOD)) FROM INTART1 WHERE LIARTCOD = 'ZARIGRAVA'")));
            Sesion.Ejecutar(asLimpiar);
        }
    }
}
