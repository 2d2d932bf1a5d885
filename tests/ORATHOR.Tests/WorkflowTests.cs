using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BrariTor;
using VelvoRia.Config;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas;
using Zalvovex.BasesDatos;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.Tests
{
    /// <summary>
    /// Workflow: the roles of a designed workflow's activities (Asignar tareas) and starting it (Workflows disponibles),
    /// which writes one assigned task per activity.
    /// </summary>
    public class WorkflowTests
    {
        // A workflow of two activities (levels 0 and 1), both for the role the test user holds.
        private static void WorkflowDePruebas()
        {
            BBDD objBBDD = Sesion.Abrir();
            if (!Sesion.Existe("SEGROLES")) SegRoles.Construir(objBBDD);
            if (!Sesion.Existe("SEGROLESPERMISOS")) SegRolesPermisos.Construir(objBBDD);
            if (!Sesion.Existe("USERSGROL")) UserSgRol.Construir(objBBDD);
            if (!Sesion.Existe("NUMERADOR")) Numerador.Construir(objBBDD);
            if (!Sesion.Existe("WFDESIGNER")) WFDesigner.Construir(objBBDD);
            if (!Sesion.Existe("WORKFLOWCUSTOMACT")) WorkFlowCustomAct.Construir(objBBDD);
            if (!Sesion.Existe("WORKFLOWCUSTOMACTROL")) WorkFlowCustomActRol.Construir(objBBDD);
            if (!Sesion.Existe("WFTAREASASIGNADAS")) WFTareasAsignadas.Construir(objBBDD);
            Sesion.Ejecutar(
                "DELETE FROM WFTAREASASIGNADAS WHERE WFT_WCODE = 'WFPRU'",
                "DELETE FROM WORKFLOWCUSTOMACTROL WHERE WCR_CODIGOWF = 'WFPRU'",
                "DELETE FROM WORKFLOWCUSTOMACT WHERE WCA_CODIGOWF = 'WFPRU'",
                "DELETE FROM WFDESIGNER WHERE WFD_CODE = 'WFPRU'",
                "DELETE FROM USERSGROL WHERE SG_USERCOD = 'PRUEBAS'",
                "DELETE FROM SEGROLES WHERE SG_CODIGO = 'RPRU'",
                "INSERT INTO SEGROLES (SG_CODIGO, SG_DENOMINACION) VALUES ('RPRU', 'Rol de pruebas')",
                "INSERT INTO USERSG (USERCOD, USERNOM) SELECT 'PRUEBAS', 'Usuario de pruebas' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM USERSG WHERE USERCOD = 'PRUEBAS')",
                "INSERT INTO USERSGROL (SG_USERCOD, SG_ROLCOD, SG_PREDETERMINADO) VALUES ('PRUEBAS', 'RPRU', 'S')",
                "INSERT INTO WFDESIGNER (WFD_CODE, WFD_DESCRIPTION, WFD_REVERSIBLE) VALUES ('WFPRU', 'Workflow de pruebas', 'S')",
                "INSERT INTO WORKFLOWCUSTOMACT (WCA_CODIGOWF, WCA_CUSTOMACTNOM, WCA_CUSTOMACTTIPO, WCA_ORDENEJECUCION, WCA_DESCRIPCION, WCA_NIVELEJECUCION) VALUES ('WFPRU', 'Alta', 'BusinessActivity', 1, 'Alta del pedido', 0)",
                "INSERT INTO WORKFLOWCUSTOMACT (WCA_CODIGOWF, WCA_CUSTOMACTNOM, WCA_CUSTOMACTTIPO, WCA_ORDENEJECUCION, WCA_DESCRIPCION, WCA_NIVELEJECUCION) VALUES ('WFPRU', 'Revision', 'BusinessActivity', 2, 'Revision del pedido', 1)",
                "INSERT INTO WORKFLOWCUSTOMACTROL (WCR_CODIGOWF, WCR_CUSTOMACTNOM, WCR_IDROL) VALUES ('WFPRU', 'Alta', 'RPRU')",
                "INSERT INTO WORKFLOWCUSTOMACTROL (WCR_CODIGOWF, WCR_CUSTOMACTNOM, WCR_IDROL) VALUES ('WFPRU', 'Revision', 'RPRU')");
        }

        // Starts WFPRU from Workflows disponibles; gives F3's result and the dialogs' texts.
        private static bool Iniciar(out string sMensajes)
        {
            bool bIniciado = false;
            sMensajes = Sesion.Respondiendo(() =>
            {
                using (FormWorkflowsDisponibles disponibles = new FormWorkflowsDisponibles())
                {
                    disponibles.Show();
                    Application.DoEvents();
                    UltraGrid grid = Sesion.Control<UltraGrid>(disponibles, "workflowsWinGrid");
                    grid.ActiveRow = grid.Rows.Single(fila => Convert.ToString(fila.Cells[0].Value) == "WFPRU");
                    bIniciado = (bool)Sesion.Llamar(disponibles, "F3");
                }
            }, f => f.Close());
            return bIniciado;
        }

        // Starting the workflow writes one task per activity: level 0 ready to run, level 1 pending, one process number.
        [Fact]
        public void IniciarUnWorkflowAsignaSusTareas()
        {
            WorkflowDePruebas();
            Assert.True(Iniciar(out string sMensajes), sMensajes);
            DataTable dt = new DataTable();
            Sesion.Abrir().CargarDataTable(dt, "SELECT WFT_NUMEROTAREA, WFT_ESTADO, WFT_NROPROCESO FROM WFTAREASASIGNADAS WHERE WFT_WCODE = 'WFPRU' ORDER BY WFT_NUMEROTAREA");
            Assert.Equal(new[] { "1 Ejecutar", "2 Pendiente" }, dt.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]).ToArray());
            Assert.Equal(dt.Rows[0][2], dt.Rows[1][2]);
        }

        // The task report (menu 1500021) lists the signed-in user's tasks, those of activities of his roles: once the
        // second activity loses the user's role, only the first one's task is listed.
        [Fact]
        public void ElInformeDeTareasListaLasDeLosRolesDelUsuario()
        {
            WorkflowDePruebas();
            Assert.True(Iniciar(out string sMensajes), sMensajes);
            Sesion.Ejecutar("DELETE FROM WORKFLOWCUSTOMACTROL WHERE WCR_CODIGOWF = 'WFPRU' AND WCR_CUSTOMACTNOM = 'Revision'");
            Form informe = null;
            string[] tareas = null;
            try
            {
                Assert.Equal("", Sesion.Respondiendo(() =>
                {
                    informe = TercerosTests.Abrir("1500021", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_WORKFLOW);
                    tareas = Sesion.Control<UltraGrid>(informe, "objZalvovexWinGrid_tareas").Rows
                        .Where(fila => Convert.ToString(fila.Cells[1].Value) == "WFPRU")
                        .Select(fila => Convert.ToString(fila.Cells[2].Value)).ToArray();
                }, f => f.Close()));
                Assert.Equal(new[] { "Alta del pedido" }, tareas);
            }
            finally
            {
                if (informe != null) TercerosTests.Cerrar(informe);
            }
        }

        // The inbox (menu 1500016) lists the task the started workflow gave the user to run, not the pending one; Ejecutar
        // carries it on: its activity's menu option opens (the banks screen) and the task is stored as run once, successfully.
        [Fact]
        public void LaBandejaDeEntradaEjecutaLaTareaAsignada()
        {
            WorkflowDePruebas();
            Sesion.Ejecutar("UPDATE WORKFLOWCUSTOMACT SET WCA_FORMSCREENID = '0300004', WCA_FORMMODULO = 'Terceros' WHERE WCA_CODIGOWF = 'WFPRU' AND WCA_CUSTOMACTNOM = 'Alta'");
            Assert.True(Iniciar(out string sMensajes), sMensajes);
            Form bandeja = TercerosTests.Abrir("1500016", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_WORKFLOW);
            Form bancos = null;
            try
            {
                DataGridView tareas = Sesion.Todos(bandeja).OfType<DataGridView>().Single();
                DataGridViewRow fila = tareas.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Workflow"].Value) == "WFPRU");
                Assert.Equal(1, fila.Cells["Tarea"].Value);
                tareas.CurrentCell = fila.Cells[0];
                int iAbiertas = bandeja.MdiParent.MdiChildren.Length;
                Assert.Equal("", Sesion.Respondiendo(Sesion.Todos(bandeja).OfType<Button>().Single(b => b.Text == "Ejecutar").PerformClick, f => f.Close()));
                bancos = bandeja.MdiParent.MdiChildren.Last();
                Assert.Equal(iAbiertas + 1, bandeja.MdiParent.MdiChildren.Length);
                Assert.Equal("1 S", Convert.ToString(Sesion.Valor("SELECT WFT_NROEJECUCIONES || ' ' || WFT_EJECEXITOSA FROM WFTAREASASIGNADAS WHERE WFT_WCODE = 'WFPRU' AND WFT_NUMEROTAREA = 1")));
            }
            finally
            {
                if (bancos != null) TercerosTests.Cerrar(bancos);
                TercerosTests.Cerrar(bandeja);
            }
        }

        // Ejecutar in the inbox on a task whose activity is an administrative task: the task's files dialog opens (closed
        // here) and the task is stored as run once, successfully.
        [Fact]
        public void LaBandejaDeEntradaEjecutaUnaTareaAdministrativaUnaVez()
        {
            WorkflowDePruebas();
            Sesion.Ejecutar("DELETE FROM WFTAREASADMINCAB WHERE WFA_CODIGO = 'ZTAW'",
                "INSERT INTO WFTAREASADMINCAB (WFA_CODIGO, WFA_TEXTOCORTO) VALUES ('ZTAW', 'ZTA archivar el pedido')",
                "UPDATE WORKFLOWCUSTOMACT SET WCA_CUSTOMACTTIPO = 'TareaAdministrativaActivity', WCA_TAREAADMINISTRATIVA = 'ZTAW' WHERE WCA_CODIGOWF = 'WFPRU' AND WCA_CUSTOMACTNOM = 'Alta'");
            try
            {
                Assert.True(Iniciar(out string sMensajes), sMensajes);
                Form bandeja = TercerosTests.Abrir("1500016", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_WORKFLOW);
                try
                {
                    DataGridView tareas = Sesion.Todos(bandeja).OfType<DataGridView>().Single();
                    tareas.CurrentCell = tareas.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells["Workflow"].Value) == "WFPRU").Cells[0];
                    string sDialogos = Sesion.Respondiendo(Sesion.Todos(bandeja).OfType<Button>().Single(b => b.Text == "Ejecutar").PerformClick, f => f.Close());
                    Assert.Equal("1 S", Convert.ToString(Sesion.Valor("SELECT WFT_NROEJECUCIONES || ' ' || WFT_EJECEXITOSA FROM WFTAREASASIGNADAS WHERE WFT_WCODE = 'WFPRU' AND WFT_NUMEROTAREA = 1")));
                    Assert.DoesNotContain("Exception", sDialogos);
                }
                finally
                {
                    TercerosTests.Cerrar(bandeja);
                }
            }
            finally
            {
                Sesion.Ejecutar("DELETE FROM WFTAREASADMINCAB WHERE WFA_CODIGO = 'ZTAW'");
            }
        }

        // Asignar tareas lists the activities by order and removes a role; once saved, a workflow with an activity
        // without roles is refused at the start and writes no task.
        [Fact]
        public void QuitarElRolDeUnaActividadImpideIniciarElWorkflow()
        {
            WorkflowDePruebas();
            using (FormAsignarTareas asignar = new FormAsignarTareas("WFPRU"))
            {
                asignar.Show();
                Application.DoEvents();
                UltraGrid actividades = Sesion.Control<UltraGrid>(asignar, "activitiesWinGrid");
                UltraGrid roles = Sesion.Control<UltraGrid>(asignar, "rolesWinGrid");
                Assert.Equal(new[] { "Alta", "Revision" }, actividades.Rows.Select(fila => Convert.ToString(fila.Cells[1].Value)).ToArray());
                actividades.ActiveRow = actividades.Rows[1];
                roles.ActiveRow = roles.Rows.Single();
                Sesion.Llamar(asignar, "F4");
                Sesion.Llamar(asignar, "F2");
            }
            Assert.Null(Sesion.Valor("SELECT WCR_IDROL FROM WORKFLOWCUSTOMACTROL WHERE WCR_CODIGOWF = 'WFPRU' AND WCR_CUSTOMACTNOM = 'Revision'"));

            Assert.False(Iniciar(out string sMensajes));
            Assert.Contains("actividades sin roles", sMensajes);
            Assert.Equal(0, Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM WFTAREASASIGNADAS WHERE WFT_WCODE = 'WFPRU'")));
        }

        // A role removed in Asignar tareas stays removed when the user then passes through the workflow box without
        // changing its code: leaving the box does not read the workflow again, and F2 stores the removal.
        [Fact]
        public void PasarPorLaCajaDelWorkflowConservaLosRolesQuitados()
        {
            WorkflowDePruebas();
            using (FormAsignarTareas asignar = new FormAsignarTareas("WFPRU"))
            {
                asignar.Show();
                Application.DoEvents();
                UltraGrid actividades = Sesion.Control<UltraGrid>(asignar, "activitiesWinGrid");
                UltraGrid roles = Sesion.Control<UltraGrid>(asignar, "rolesWinGrid");
                actividades.ActiveRow = actividades.Rows[1];
                roles.ActiveRow = roles.Rows.Single();
                Sesion.Llamar(asignar, "F4");
                Control caja = Sesion.Control<Control>(asignar, "workflowTextEditor");
                caja.Focus();
                Application.DoEvents();
                actividades.Focus();
                Application.DoEvents();
                Sesion.Llamar(asignar, "F2");
            }
            Assert.Null(Sesion.Valor("SELECT WCR_IDROL FROM WORKFLOWCUSTOMACTROL WHERE WCR_CODIGOWF = 'WFPRU' AND WCR_CUSTOMACTNOM = 'Revision'"));
        }

        // Tareas administrativas (menu 1500019): a task without code is refused and stores nothing; with its code it is
        // stored and listed; Refrescar drops a line inserted and left selected, and the task's text is then modified; it
        // is deleted (its question answered Yes), the last line, leaving the list one shorter; a task added then is stored.
        [Fact]
        public void LasTareasAdministrativasSeAñadenModificanYEliminan()
        {
            Sesion.Abrir();
            Sesion.Ejecutar("DELETE FROM WFTAREASADMINCAB WHERE WFA_CODIGO LIKE 'ZTA%' OR WFA_TEXTOCORTO LIKE 'ZTA %'",
                "INSERT INTO WFTAREASADMINCAB (WFA_CODIGO, WFA_TEXTOCORTO) VALUES ('ZTA0', 'Archivar')");
            Func<object> texto = () => Sesion.Valor("SELECT WFA_TEXTOCORTO FROM WFTAREASADMINCAB WHERE WFA_CODIGO = 'ZTA1'");
            Form pantalla = null;
            // A button pressed as a user does; Mono can leave the windows disabled after a dialog closes.
            Action<string> pulsar = sBoton =>
            {
                pantalla.MdiParent.Enabled = pantalla.Enabled = true;
                Sesion.Control<WelriTor.ZalvovexButton>(pantalla, sBoton).PerformClick();
            };
            string sAvisos = Sesion.Respondiendo(() =>
            {
                pantalla = TercerosTests.Abrir("1500019", VelvoRia.WinForms.MenuPrincipal.Loaders.Loader.MODULO_WORKFLOW);
                UltraGrid grid = Sesion.Control<UltraGrid>(pantalla, "objZalvovexWinGridTareas");
                pulsar("objZalvovexButtonInsertar");
                UltraGridRow nueva = grid.Rows.Last();
                nueva.Cells["TextoCorto"].Value = "ZTA revisar el contrato";
                pulsar("objZalvovexButtonConfirmar");
                Assert.Equal(0L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM WFTAREASADMINCAB WHERE WFA_TEXTOCORTO LIKE 'ZTA %'")));
                ErrorProvider errores = (ErrorProvider)pantalla.GetType().GetField("errorProviderTareas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pantalla);
                Assert.Contains("Código no puede quedar en blanco", errores.GetError(grid));
                nueva.Cells["Codigo"].Value = "ZTA1";
                pulsar("objZalvovexButtonConfirmar");
                Assert.Equal("ZTA revisar el contrato", Convert.ToString(texto()));
                pulsar("objZalvovexButtonInsertar");
                grid.ActiveRow = grid.Rows.Last();
                pulsar("objZalvovexButtonRefrescar");
                int iLineas = Convert.ToInt32(Sesion.Valor("SELECT COUNT(*) FROM WFTAREASADMINCAB"));
                Assert.Equal(iLineas, grid.Rows.Count);
                UltraGridRow fila = grid.Rows.Single(r => Convert.ToString(r.Cells["Codigo"].Value) == "ZTA1");
                fila.Cells["TextoCorto"].Value = "ZTA revisar el contrato firmado";
                pulsar("objZalvovexButtonConfirmar");
                Assert.Equal("ZTA revisar el contrato firmado", Convert.ToString(texto()));
                grid.ActiveRow = grid.Rows.Last();
                pulsar("objZalvovexButtonEliminar");
                Assert.Null(texto());
                Assert.Equal(iLineas - 1, grid.Rows.Count);
                Assert.DoesNotContain(grid.Rows, r => Convert.ToString(r.Cells["Codigo"].Value) == "ZTA1");
                pulsar("objZalvovexButtonInsertar");
                grid.Rows.Last().Cells["Codigo"].Value = "ZTA2";
                pulsar("objZalvovexButtonConfirmar");
                Assert.Equal("", errores.GetError(grid));
                Assert.Equal(1L, Convert.ToInt64(Sesion.Valor("SELECT COUNT(*) FROM WFTAREASADMINCAB WHERE WFA_CODIGO = 'ZTA2'")));
            }, f =>
            {
                Button si = Sesion.Todos(f).OfType<Button>().FirstOrDefault(b => b.Text == "Si");
                if (si != null) si.PerformClick(); else f.Close();
            });
            TercerosTests.Cerrar(pantalla);
            Assert.DoesNotContain("Exception", sAvisos);
        }
    }
}
