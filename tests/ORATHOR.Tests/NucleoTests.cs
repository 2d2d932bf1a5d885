using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using BrariTor;
using VelvoRia.Config;
using VelvoRia.Core.Comunes;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;

namespace ORATHOR.Tests
{
    /// <summary>
    /// What the core gives the module screens: the purchase-state colours and the search dialogs they open.
    /// </summary>
    public class NucleoTests
    {
        private static readonly object objCandado = new object();
        private static BBDD objConexion;

        private static BBDD ComoTrasElLogin()
        {
            lock (objCandado)
            {
                if (objConexion != null) return objConexion;
                string sBase = AppDomain.CurrentDomain.BaseDirectory;
                Configuration.CopyDirectory(new DirectoryInfo(Path.Combine(sBase, "Config")), new DirectoryInfo(Path.Combine(sBase, "ConfiguracionesZALVOVEX")));
                Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
                Configuration.OnExternalApplicationStart(Path.Combine(sBase, "ConfiguracionesZALVOVEX"));
                BBDD objBBDD = new BBDD(Conexion.CadenaConexion, Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS);
                objBBDD.AbrirConexion();
                ORATHOR.Comunicacion.BBDDOrathor.SetConexionPrincipal(objBBDD);
                DatosUserGeneral.Nombre = "PRUEBAS";
                // The translation table the screens read, which a later schema step creates.
                try { VelvoRia.SQLOrathor.Tablas.SisRegionalizacion.Construir(objBBDD); } catch (Exception) { } // already there
                return objConexion = objBBDD;
            }
        }

        // A breakdown in a subcontract state shows the colour of the article in the same state; a state with no colour fails.
        [Fact]
        public void CadaEstadoDeSubcontrataTomaElColorDelArticuloYUnoDesconocidoFalla()
        {
            Assert.Equal(Apariencias.GetApariencia(Enumerados.EstadoArticulo.Contratado).BackColor2,
                         Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.Subcontratado).BackColor2);
            Assert.Equal(Apariencias.GetApariencia(Enumerados.EstadoArticulo.PedidoPrecio).BackColor2,
                         Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.PedidoPrecio).BackColor2);
            Assert.NotEqual(Apariencias.GetApariencia(Enumerados.EstadoArticulo.PedidoPrecio).BackColor2,
                            Apariencias.GetApariencia(Enumerados.EstadoArticulo.RecibidoPrecio).BackColor2);
            Assert.Throws<FormatException>(() => Apariencias.GetApariencia((Enumerados.EstadoArticulo)99));
        }

        // The VAT-type search the invoice and supplier screens open lists the types and gives back the one accepted.
        [Fact]
        public void LaBusquedaDeTiposDeIvaDevuelveElTipoAceptado()
        {
            BBDD objBBDD = ComoTrasElLogin();
            // The withholding column the VAT types carry, when the base schema lacks it; and this test's own type only.
            objBBDD.ExecuteNonQuery("ALTER TABLE IVAS ADD COLUMN IF NOT EXISTS IVASRET NUMBER(5,2)");
            objBBDD.ExecuteNonQuery("DELETE FROM IVAS WHERE IVASCOD = 'ZP'");
            objBBDD.ExecuteNonQuery("INSERT INTO IVAS (IVASCOD, IVASDES, IVASPOR, IVASREC) VALUES ('ZP', 'Iva de pruebas', 21, 0)");
            using (TipoIvaSearchBoundForm busqueda = new TipoIvaSearchBoundForm())
            {
                var objGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(SearchBoundBaseForm).GetField("objZalvovexWinGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(busqueda);
                objGrid.ActiveRow = objGrid.Rows.Single(fila => ((TipoIva)fila.ListObject).Codigo.Trim() == "ZP");
                typeof(SearchBoundBaseForm).GetMethod("F2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(busqueda, null);
                Assert.Equal(System.Windows.Forms.DialogResult.OK, busqueda.DialogResult);
                Assert.Equal(21m, ((TipoIva)busqueda.getSelectedObject()).Porcentaje);
            }
        }
    }
}
