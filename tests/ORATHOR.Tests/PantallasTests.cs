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
    }
}
