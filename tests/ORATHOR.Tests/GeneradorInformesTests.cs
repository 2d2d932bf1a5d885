using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using GeneradorInformes.AccesoDatos;
using Orathor.Reports.Interfaz;
using VelvoRia.SQLOrathor.Tablas;
using WelriTor;
using Zalvovex.BasesDatos;
using Dominio = VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR;

namespace ORATHOR.Tests
{
    /// <summary>
    /// The report generator's own data: the tree of reports and the connections to external data (the connections
    /// screen), in the report generator's tables as CREACIONBBDD creates them.
    /// </summary>
    public class GeneradorInformesTests
    {
        private static BDInterna Preparar()
        {
            BBDD objBBDD = Sesion.Abrir();
            if (!Sesion.Existe("NET13CONEXIONES")) Net13Conexiones.Construir(objBBDD);
            if (!Sesion.Existe("NET13PLANTILLAS")) { Net13Plantillas.Construir(objBBDD); Net13Plantillas.RellenarPorDefecto(objBBDD); }
            if (!Sesion.Existe("NET13CULTURAS")) Net13Culturas.Construir(objBBDD);
            if (!Sesion.Existe("NET13INFORMES")) Net13Informes.Construir(objBBDD);
            if (!Sesion.Existe("NET13ARBOLINFORMES")) Net13ArbolInformes.Construir(objBBDD);
            if (Sesion.Valor("SELECT Codigo FROM Net13ArbolInformes WHERE CodigoPadre IS NULL AND Dominio = 'Orathor'") == null)
                Net13ArbolInformes.InsertarNodosInformesOrathorPorDefecto(objBBDD);
            Sesion.Ejecutar("DELETE FROM Net13Conexiones WHERE Nombre LIKE '%de pruebas%'");
            return new BDInterna(objBBDD);
        }

        // The connections screen, its dialogs answered: the type dialog picks Oracle, questions are answered Si.
        private static string Conexiones(BDInterna bd, Action<FormNuevaConexion, ZalvovexComboEditor> accion) =>
            Sesion.Respondiendo(() =>
            {
                FormNuevaConexion conexiones = new FormNuevaConexion(bd);
                conexiones.Show();
                Application.DoEvents();
                accion(conexiones, Sesion.Control<ZalvovexComboEditor>(conexiones, "objZalvovexComboEditorConexiones"));
                if (!conexiones.IsDisposed) conexiones.Close();
            },
            f =>
            {
                if (f is FormSeleccionTipoBD)
                {
                    Sesion.Control<ZalvovexOptionSet>(f, "objZalvovexOptionSetTipo").CheckedIndex = 1;
                    Sesion.Control<Button>(f, "objZalvovexButtonAceptar").PerformClick();
                    return;
                }
                var botones = Sesion.Todos(f).OfType<Button>().ToList();
                (botones.FirstOrDefault(b => b.Text == "Si") ?? botones.First()).PerformClick();
            });

        private static void Elegir(ZalvovexComboEditor combo, int iCodigo) =>
            combo.SelectedItem = combo.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => Convert.ToInt32(i.DataValue) == iCodigo);

        // Adds an Oracle connection named sNombre through the screen; gives the dialogs' texts.
        private static string Alta(BDInterna bd, string sNombre) => Conexiones(bd, (conexiones, combo) =>
        {
            Elegir(combo, 0);
            Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorNombreConexion").Text = sNombre;
            Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorUsuarioOracle").Text = "orathor";
            Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorPasswordOracle").Text = "orathor";
            Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorServicioOracle").Text = "ORATHOR";
            Sesion.Llamar(conexiones, "F2");
        });

        private static string Baja(BDInterna bd, int iCodigo) => Conexiones(bd, (conexiones, combo) =>
        {
            Elegir(combo, iCodigo);
            Sesion.Llamar(conexiones, "F11");
        });

        // A connection added on the screen is stored as an Oracle connection, reads external data, and is deleted.
        [Fact]
        public void ConexionExternaSeDaDeAltaLeeDatosYSeBorra()
        {
            BDInterna bd = Preparar();
            Alta(bd, "Conexion de pruebas");
            int iCodigo = bd.GetCodConexion("Conexion de pruebas");
            Assert.Equal("OracleMS", Convert.ToString(bd.GetInfoConexion(iCodigo)["TipoBD"]));

            BDExterna externa = new BDExterna(iCodigo, bd.GetConexion());
            externa.AbrirConexion();
            Assert.Equal(7, Convert.ToInt32(externa.CargarDataSet("SELECT 7 AS N FROM DUAL").Tables[0].Rows[0][0]));

            Assert.Contains("conexión eliminada", Baja(bd, iCodigo));
            Assert.Empty(bd.GetListaConexiones().Select("CodConexion = " + iCodigo));
        }

        // A second connection of the same name is refused, and one of ORATHOR is not deleted.
        [Fact]
        public void ConexionRepetidaODeOrathorSeRechaza()
        {
            BDInterna bd = Preparar();
            Alta(bd, "ORATHOR de pruebas");
            Assert.Contains("ya existe una conexión con ese nombre", Alta(bd, "ORATHOR de pruebas"));
            int iCodigo = bd.GetCodConexion("ORATHOR de pruebas");
            Assert.Contains("no puede ser eliminada", Baja(bd, iCodigo));
            Assert.Single(bd.GetListaConexiones().Select("Nombre = 'ORATHOR de pruebas'"));
        }

        // A connection saved with the Oracle Data Provider shows that provider when it is opened again, and is saved with it.
        [Fact]
        public void ConexionOracleEditadaConservaSuProveedor()
        {
            BDInterna bd = Preparar();
            Conexiones(bd, (conexiones, combo) =>
            {
                Elegir(combo, 0);
                Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorNombreConexion").Text = "ODP de pruebas";
                ZalvovexComboEditor proveedor = Sesion.Control<ZalvovexComboEditor>(conexiones, "objZalvovexComboProveedorOracle");
                proveedor.SelectedItem = proveedor.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => i.DataValue.Equals(Zalvovex.TiposDatos.GEnumerados.TipoBD.Oracle));
                Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorUsuarioOracle").Text = "orathor";
                Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorPasswordOracle").Text = "orathor";
                Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorServicioOracle").Text = "ORATHOR";
                Sesion.Llamar(conexiones, "F2");
            });
            int iCodigo = bd.GetCodConexion("ODP de pruebas");
            Assert.Equal("Oracle", Convert.ToString(bd.GetInfoConexion(iCodigo)["TipoBD"]));

            Conexiones(bd, (conexiones, combo) =>
            {
                Elegir(combo, iCodigo);
                Assert.Equal(Zalvovex.TiposDatos.GEnumerados.TipoBD.Oracle, Sesion.Control<ZalvovexComboEditor>(conexiones, "objZalvovexComboProveedorOracle").SelectedItem.DataValue);
                Sesion.Control<ZalvovexTextEditor>(conexiones, "objZalvovexTextEditorServicioOracle").Text = "ORATHOR2";
                Sesion.Llamar(conexiones, "F2");
            });
            Assert.Equal("ORATHOR2", Convert.ToString(bd.GetInfoConexion(iCodigo)["NombreServicioOracle"]));
        }

        // The name dialog (paste or clone a report) closed with Enter gives the name and the filter box, as F2 does.
        [Fact]
        public void NombreConfirmadoConIntroDaNombreYFiltros()
        {
            Sesion.Abrir();
            System.Collections.ArrayList args = new System.Collections.ArrayList();
            FormSolicitarNombre nombre = new FormSolicitarNombre("Clonar Informe", "Introduzca el nombre", ref args);
            nombre.Show();
            Application.DoEvents();
            ZalvovexTextEditor caja = Sesion.Control<ZalvovexTextEditor>(nombre, "objZalvovexTextEditor");
            caja.Text = "Copia de pruebas";
            Sesion.Control<CheckBox>(nombre, "filtroCheckBox").Checked = true;
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(caja, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.Equal(new object[] { "Copia de pruebas", true }, args.ToArray());
        }

        // The tree of reports: a folder is added under the Orathor root, renamed, and removed.
        [Fact]
        public void ArbolDeInformesAñadeRenombraYEliminaCarpetas()
        {
            BDInterna bd = Preparar();
            int iRaiz = bd.GetCodNodoRaizOrathor();
            int iCarpeta = bd.InsertarNuevoNodoCarpeta(iRaiz, Dominio.Orathor, "Carpeta de pruebas");
            Assert.Contains(bd.CargarNodosHijos(iRaiz, Dominio.Orathor).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["Codigo"]) == iCarpeta);

            bd.RenombrarNodoArbol(iCarpeta, Dominio.Orathor, "Carpeta renombrada");
            Assert.Equal("Carpeta renombrada", Convert.ToString(bd.GetInformacionNodo(iCarpeta, Dominio.Orathor)["Descripcion"]));
            Assert.Equal(VelvoRia.LogicaNegocio.Enumerados.TipoNodoArbolInformes.Carpeta, bd.GetTipoNodo(iCarpeta, Dominio.Orathor));

            bd.EliminarNodo(iCarpeta, Dominio.Orathor);
            Assert.DoesNotContain(bd.CargarNodosHijos(iRaiz, Dominio.Orathor).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["Codigo"]) == iCarpeta);
        }
    }
}
