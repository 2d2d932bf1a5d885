using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using ORATHOR.ModuloCRM.CRM;

namespace ORATHOR.Tests
{
    /// <summary>
    /// The call center's pending tasks (menu 140008) and the action screen they open, as the main menu opens them,
    /// on campaign 990 and client 9901; and the opportunities as the business layer gives them (ICore), on opportunity 990001.
    /// </summary>
    public class CRMTests
    {
        // Campaign 990, open, with client 9901 in it and the client's first action pending since yesterday.
        private static void Campanya()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM NET14ACCIONES WHERE CODCAMPANYA = 990", "DELETE FROM NET14CLIENTECAMPANYA WHERE CODCAMPANYA = 990",
                "DELETE FROM NET14CAMPANYA WHERE CODCAMPANYA = 990", "DELETE FROM NET14CLIENTES WHERE CODCLIENTE = 9901",
                "INSERT INTO NET14CAMPANYA (CODCAMPANYA, DESCRIPCION, FECHAINICIO, ESTADO) VALUES (990, 'Campanya de pruebas', SYSDATE, 'Abierta')",
                "INSERT INTO NET14CLIENTES (CODCLIENTE, CIF, RAZONSOCIAL, ESTADO, PERSONACONTACTO) VALUES (9901, 'B1', 'Cliente de pruebas', 'Activo', 'Ana')",
                "INSERT INTO NET14CLIENTECAMPANYA (CODCAMPANYA, CODCLIENTE, ESTADOCLIENTECAMPANYA) VALUES (990, 9901, 'Activo')",
                "INSERT INTO NET14ACCIONES (CODACCION, CODCLIENTE, CODCAMPANYA, RESULTADO, FECHA) VALUES (1, 9901, 990, 'Pendiente', SYSDATE - 1)");
        }

        // Opens the pending tasks on campaign 990.
        private static Form Lista()
        {
            Form lista = ComercialTests.Abrir("140008", Loader.MODULO_CRM);
            WelriTor.ZalvovexComboEditor campanya = Sesion.Control<WelriTor.ZalvovexComboEditor>(lista, "objZalvovexComboEditorCampanya");
            campanya.SelectedItem = campanya.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => Convert.ToInt64(i.DataValue) == 990);
            return lista;
        }

        private static string Resultado(int iAccion) =>
            Convert.ToString(Sesion.Valor("SELECT RESULTADO FROM NET14ACCIONES WHERE CODACCION = " + iAccion + " AND CODCLIENTE = 9901 AND CODCAMPANYA = 990"));

        // Sets the result on the open action and saves it as the operator does.
        private static void Guardar(Form accion, Enumerados.ResultadoAccion eResultado)
        {
            Sesion.Control<WelriTor.ZalvovexComboEditor>(accion, "objZalvovexComboEditorResultado").Value = eResultado;
            Sesion.Control<Button>(accion, "objZalvovexButtonGuardar").PerformClick();
        }

        // The pending action of the campaign is listed and attended in the actions' screen: while open it stands EnCurso, it is refused
        // without a result, and saved asking to call again it leaves the next action pending in the list.
        [Fact]
        public void TareasPendientesSeAtiendenYVolverALlamarDejaLaSiguientePendiente()
        {
            Campanya();
            Form lista = Lista();
            try
            {
                var grid = Sesion.Control<WelriTor.ZalvovexWinGrid>(lista, "objZalvovexWinGridAcciones");
                Assert.Equal(1, grid.Rows.Count);
                grid.ActiveRow = grid.Rows[0];
                // The operator first saves with no result, then, once the refusal is answered, asking to call again
                // (each save posted, so the refusal's message is answered while it waits).
                var lstEstados = new System.Collections.Generic.List<string>();
                string sPantalla = null;
                int iGuardados = 0;
                Sesion.Respondiendo(() => Sesion.Control<Button>(lista, "objZalvovexButtonAtender").PerformClick(), f =>
                {
                    if (!(f is FormCRMAcciones)) f.Close();
                    else if (Application.OpenForms.Cast<Form>().Last(o => o.Modal) == f && iGuardados < 2)
                    {
                        lstEstados.Add(Resultado(1));
                        sPantalla = f.Text;
                        Enumerados.ResultadoAccion eResultado = iGuardados++ == 0 ? Enumerados.ResultadoAccion.Pendiente : Enumerados.ResultadoAccion.PositivoLlamarNuevamente;
                        f.BeginInvoke((Action)(() => Guardar(f, eResultado)));
                    }
                });
                Assert.Equal(new[] { "EnCurso", "EnCurso" }, lstEstados); // open, and after the save refused
                Assert.EndsWith("[14-140011]", sPantalla); // the actions' own screen, not the list's
                Assert.Equal(new[] { "PositivoLlamarNuevamente", "Pendiente" }, new[] { Resultado(1), Resultado(2) });
                Assert.Equal(2L, Convert.ToInt64(grid.Rows.Single().Cells["CodAccion"].Value));
            }
            finally { ComercialTests.Cerrar(lista); }
        }

        // "Siguiente" takes the campaign's due action; closed unsaved it is pending again; saved with a final result
        // it ends the client in the campaign, and the list is left empty.
        [Fact]
        public void LaSiguienteAccionCerradaSinGuardarQuedaPendienteYConResultadoTerminaElCliente()
        {
            Campanya();
            Form lista = Lista();
            try
            {
                Button siguiente = Sesion.Control<Button>(lista, "objZalvovexButtonSiguiente");
                Sesion.Respondiendo(() => siguiente.PerformClick(), f => f.Close());
                Assert.Equal("Pendiente", Resultado(1));
                Sesion.Respondiendo(() => siguiente.PerformClick(), f => { if (f is FormCRMAcciones) Guardar(f, Enumerados.ResultadoAccion.PositivoConCita); else f.Close(); });
                Assert.Equal("PositivoConCita", Resultado(1));
                Assert.Equal("NoActivo", Convert.ToString(Sesion.Valor("SELECT ESTADOCLIENTECAMPANYA FROM NET14CLIENTECAMPANYA WHERE CODCAMPANYA = 990 AND CODCLIENTE = 9901")));
                Assert.Equal(0, Sesion.Control<WelriTor.ZalvovexWinGrid>(lista, "objZalvovexWinGridAcciones").Rows.Count);
            }
            finally { ComercialTests.Cerrar(lista); }
        }

        // Of an opportunity's versions the active one is read; the opportunities' list counts and pages the active
        // versions with a main client within the probability asked for, and leaves out those outside it.
        [Fact]
        public void LasOportunidadesDanSuVersionActivaYSeFiltranPorProbabilidad()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM CRMOPORTUNIDADESCLIENTES WHERE IDOPORTUNIDAD = '990001'", "DELETE FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '990001'",
                "INSERT INTO CRMOPORTUNIDADES (IDOPORTUNIDAD, IDOPORTUNIDADVERSION, IDOPORTUNIDADVERSIONACTIVA, ACTIVO, NOMBRE, CLASIFICACION, PROBABILIDAD, FECHAALTA) VALUES ('990001', '1', 'N', 'S', 'ORTPRU oportunidad', 'ZPRU', 60, SYSDATE - 1)",
                "INSERT INTO CRMOPORTUNIDADES (IDOPORTUNIDAD, IDOPORTUNIDADVERSION, IDOPORTUNIDADVERSIONACTIVA, ACTIVO, NOMBRE, CLASIFICACION, PROBABILIDAD, FECHAALTA) VALUES ('990001', '2', 'S', 'S', 'ORTPRU oportunidad', 'ZPRU', 60, SYSDATE)",
                "INSERT INTO CRMOPORTUNIDADESCLIENTES (IDOPORTUNIDAD, IDOPORTUNIDADVERSION, IDCUENTA, PRINCIPAL) VALUES ('990001', 2, '990001', 'S')");
            using (ICore core = CoreFactory.createCore())
            {
                Assert.Equal(2L, core.readCrmOportunidadesVersionActivaBase(990001).IdOportunidadVersion);
                Func<int, int, int> fnCuantas = (iDesde, iHasta) => core.CountCrmOportunidadesByFiltroActivoClasificacionEstado("", true, "ZPRU", "", iDesde, iHasta, DateTime.MinValue, DateTime.MinValue);
                Assert.Equal(new[] { 1, 0 }, new[] { fnCuantas(50, 100), fnCuantas(0, 40) });
                Assert.Equal("ORTPRU oportunidad [990001]", core.ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination("", true, "ZPRU", "", 50, 100, DateTime.MinValue, DateTime.MinValue, 1, 10).Single().Nombre_CodigoNombre);
                // Searched by text, case and accents aside (the search adds collate utf8_unicode_ci).
                Sesion.Ejecutar("UPDATE CRMOPORTUNIDADES SET DESCRIPCION = 'Reforma del salón' WHERE IDOPORTUNIDAD = '990001'");
                Assert.Equal(new[] { 1, 1, 0 }, new[] { "REFORMA DEL SALON", "salón", "ORTPRU ninguna" }.Select(sTexto =>
                    core.CountCrmOportunidadesByFiltroActivoClasificacionEstado(sTexto, true, "ZPRU", "", 50, 100, DateTime.MinValue, DateTime.MinValue)));
                Assert.Equal("ORTPRU oportunidad [990001]", core.ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination("Salon", true, "ZPRU", "", 50, 100, DateTime.MinValue, DateTime.MinValue, 1, 10).Single().Nombre_CodigoNombre);
            }
        }

        // A new rule typed for country ZZ8 (menu 140005) and left with "Siguiente", the changes saved on being asked:
        // the rule is kept, not lost as the screen moves on.
        [Fact]
        public void LaReglaNuevaSeGuardaAlPasarAlSiguientePais()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM NET14REGLAS WHERE PAISCOD = 'ZZ8'", "DELETE FROM NET14PRODUCTOS WHERE CODPRODUCTO = 'ZPRU1'", "DELETE FROM PAIS WHERE PAISCOD = 'ZZ8'",
                "INSERT INTO PAIS (PAISCOD, PAISNOM) VALUES ('ZZ8', 'ORTPRU pais')",
                "INSERT INTO NET14PRODUCTOS (CODPRODUCTO, DESCRIPCION) VALUES ('ZPRU1', 'Producto de pruebas')");
            Sesion.Respondiendo(() =>
            {
                Form reglas = ComercialTests.Abrir("140005", Loader.MODULO_CRM);
                try
                {
                    Sesion.Control<Control>(reglas, "objZalvovexTextEditorCodigoPais").Text = "ZZ8";
                    Sesion.Control<Button>(reglas, "objZalvovexButtonRefrescar").PerformClick();
                    Sesion.Control<Button>(reglas, "objZalvovexButtonNuevaLinea").PerformClick();
                    var regla = Sesion.Control<WelriTor.ZalvovexWinGrid>(reglas, "objZalvovexWinGridReglas").Rows.Single();
                    regla.Cells["CODPRODUCTO"].Value = "ZPRU1";
                    regla.Cells["TIPOCALCULO"].Value = "%";
                    regla.Cells["VALORMINIMO"].Value = "1";
                    regla.Cells["VALORMAXIMO"].Value = "9";
                    regla.Cells["VALORFIJO"].Value = "0";
                    regla.Update();
                    Sesion.Control<Button>(reglas, "objZalvovexButtonAdelante").PerformClick();
                }
                finally { ComercialTests.Cerrar(reglas); }
            }, f =>
            {
                Button si = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "Si");
                if (si != null) si.PerformClick(); else f.Close();
            });
            Assert.Equal("ZPRU1 % 1 9", Convert.ToString(Sesion.Valor("SELECT CONCAT(CODPRODUCTO, ' ', TIPOCALCULO, ' ', VALORMINIMO, ' ', VALORMAXIMO) FROM NET14REGLAS WHERE PAISCOD = 'ZZ8'")));
        }

        // The activities are searched by text, case and accents aside (the search adds collate utf8_unicode_ci).
        [Fact]
        public void LasActividadesSeBuscanPorTextoSinAcentos()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM CRMACTIVIDADES WHERE IDACTIVIDAD = '990001'",
                "INSERT INTO CRMACTIVIDADES (IDACTIVIDAD, TIPOACTIVIDAD, DESCRIPCION, TIPORELACION, ESTADO) VALUES ('990001', 'Llamada', 'ORTPRU revisión de cocina', 'CUE', 'Abierta')");
            try
            {
                using (ICore core = CoreFactory.createCore()) // the facade's own members (ICore does not name them)
                {
                    Func<string, object[], object> fnLlamar = (sMetodo, aoArgumentos) => core.GetType().GetMethod(sMetodo).Invoke(core, aoArgumentos);
                    Assert.Equal(new[] { 1, 1, 0 }, new[] { "ORTPRU REVISION", "ortpru revisión", "ORTPRU ninguna" }.Select(sTexto => (int)fnLlamar("countCRMActividadByFilter", new object[] { sTexto })));
                    var objEncontradas = (System.Collections.Generic.IEnumerable<VelvoRia.Core.CRM.CRMActividad>)fnLlamar("readCRMActividadByFilterPagination", new object[] { "ortpru revision", 1, 10 });
                    Assert.Equal("ORTPRU revisión de cocina", objEncontradas.Single().Descripcion);
                }
            }
            finally { Sesion.Ejecutar("DELETE FROM CRMACTIVIDADES WHERE IDACTIVIDAD = '990001'"); }
        }

        // With a search text, the other filters still apply: a call (LLA) found by its description is not a task (TAR).
        [Fact]
        public void LasActividadesBuscadasPorTextoSeFiltranPorTipo()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM CRMACTIVIDADES WHERE IDACTIVIDAD = '990001'",
                "INSERT INTO CRMACTIVIDADES (IDACTIVIDAD, TIPOACTIVIDAD, DESCRIPCION, TIPORELACION, ESTADO) VALUES ('990001', 'LLA', 'ORTPRU revisión de cocina', 'CUE', 'NOIN')");
            try
            {
                using (ICore core = CoreFactory.createCore()) // the facade's own members (ICore does not name them)
                {
                    Func<string, object[], object> fnLlamar = (sMetodo, aoArgumentos) => core.GetType().GetMethod(sMetodo).Invoke(core, aoArgumentos);
                    Func<string, System.Collections.Generic.List<string>> fnFiltros = sTipo => new System.Collections.Generic.List<string> { "ORTPRU", "Todas", "", "", "", "", sTipo, "", "", "", "", "" };
                    var objFechas = new System.Collections.Generic.List<DateTime> { DateTime.MinValue, DateTime.MinValue };
                    Assert.Equal(new[] { 1, 0 }, new[] { "LLA", "TAR" }.Select(sTipo => (int)fnLlamar("countCRMActividadByFilters", new object[] { fnFiltros(sTipo), objFechas })));
                    var objTareas = (System.Collections.Generic.IEnumerable<VelvoRia.Core.CRM.CRMActividad>)fnLlamar("readCRMActividadByFiltersPagination", new object[] { fnFiltros("TAR"), objFechas, 1, 10 });
                    Assert.Empty(objTareas);
                }
            }
            finally { Sesion.Ejecutar("DELETE FROM CRMACTIVIDADES WHERE IDACTIVIDAD = '990001'"); }
        }

        // Under month-first regional settings the pending clients' query is still built; with the bounds the pending
        // screen (FormPendientes) passes for no dates, it has no date filter.
        [Fact]
        public void LosClientesPendientesSinFechasSeConsultanConFechasMesPrimero()
        {
            System.Globalization.CultureInfo objCultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                string sSQL = VelvoRia.SQLOrathor.Tablas.Net14ClientesCab.GetSQLClientesPendientes("PRUEBAS", new DateTime(1, 1, 1), new DateTime(9999, 12, 31), Sesion.Abrir());
                Assert.DoesNotContain("ClientesFechaProxContacto >=", sSQL);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = objCultura; }
        }
    }
}
