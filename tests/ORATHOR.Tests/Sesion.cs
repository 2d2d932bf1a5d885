using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariTor;
using VelvoRia.Config;
using Zalvovex.BasesDatos;

namespace ORATHOR.Tests
{
    /// <summary>
    /// The program as after a login (its settings, the main connection, DatosUser); the dialogs the screens open are answered.
    /// </summary>
    internal static class Sesion
    {
        private static readonly object objCandado = new object();
        private static BBDD objBBDD;

        internal static BBDD Abrir()
        {
            lock (objCandado)
            {
                // Later calls get the same open connection, so the setup and the unload handler
                // below happen only once.
                if (objBBDD != null) return objBBDD;
                string sBase = AppDomain.CurrentDomain.BaseDirectory;
                // The configuration folder is copied before Configuration reads it two lines
                // below.
                Configuration.CopyDirectory(new DirectoryInfo(Path.Combine(sBase, "Config")), new DirectoryInfo(Path.Combine(sBase, "ConfiguracionesZALVOVEX")));
                Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
                Configuration.OnExternalApplicationStart(Path.Combine(sBase, "ConfiguracionesZALVOVEX"));
                objBBDD = new BBDD(Conexion.CadenaConexion, Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS);
                objBBDD.AbrirConexion();
                ORATHOR.Comunicacion.BBDDOrathor.SetConexionPrincipal(objBBDD);
                DatosUserGeneral.Nombre = "PRUEBAS";
                DatosUserGeneral.PermisoBorrado = DatosUserGeneral.PermisoInsercion = DatosUserGeneral.PermisoModificacion = true; // as ElMain after the login
                // The windows still open are disposed and finalized while the display is there: Mono's X11 driver
                // fails finalizing their buffers when the runner unloads the domain.
                AppDomain.CurrentDomain.DomainUnload += delegate
                {
                    try { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); } catch (Exception) { }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                };
                return objBBDD;
            }
        }

        internal static bool Existe(string sTabla) =>
            Convert.ToInt32(Valor("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = '" + sTabla.ToLower() + "'")) > 0;

        internal static object Valor(string sConsulta)
        {
            DataTable dt = new DataTable();
            objBBDD.CargarDataTable(dt, sConsulta);
            // A query with no rows yields null, so tests can assert that nothing was stored.
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        internal static void Ejecutar(params string[] asSentencias)
        {
            foreach (string s in asSentencias) objBBDD.ExecuteNonQuery(s);
        }

        /// <summary>
        /// Single throws unless exactly one control with that name exists at any depth of the form.
        /// </summary>
        internal static T Control<T>(Form form, string sNombre) where T : Control => (T)form.Controls.Find(sNombre, true).Single();

        /// <summary>
        /// A private method declared by a base type is not found, and the method is invoked with no
        /// arguments.
        /// </summary>
        internal static object Llamar(object objeto, string sMetodo) =>
            objeto.GetType().GetMethod(sMetodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, null);

        /// <summary>Runs accion while a timer hands every dialog that opens to responder (which closes it); returns their texts.</summary>
        internal static string Respondiendo(Action accion, Action<Form> responder)
        {
            string sTextos = "";
            // A Windows Forms timer ticks on this thread only while a message loop runs, such as
            // inside a modal dialog that accion opens. The dialogs are then read and answered from
            // within that loop.
            using (Timer objTimer = new Timer { Interval = 100 })
            {
                objTimer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // Each dialog adds one line of its controls' texts, so the result stays
                        // empty when no dialog opens.
                        sTextos += string.Join(" ", Todos(f).Select(c => c.Text)) + "\n";
                        responder(f);
                    }
                };
                objTimer.Start();
                accion();
            }
            return sTextos;
        }

        /// <summary>
        /// Lists every descendant depth-first, each control before its own children.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Control> Todos(Control c) =>
            c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));
    }
}
