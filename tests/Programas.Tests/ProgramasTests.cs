/*
 * Runs the ODBC installers and the update launcher under Mono as child processes and checks their
 * console output and side effects, and also calls the launcher's private entry method in-process
 * to capture the messages it shows. Salida is the shared helper that starts a program with input
 * closed and returns all it printed. The launcher tests control what it runs through an
 * ApuntadorCliente.txt file. The first line names the updater and the second the application. The
 * in-process test deletes that file before its second run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Programas.Tests
{
    public class ProgramasTests
    {
        /// <summary>
        /// Returns everything the program printed and fails the test if it has not exited within 60
        /// seconds.
        /// </summary>
        static string Salida(string exe, string directorio)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                WorkingDirectory = directorio, UseShellExecute = false,
                RedirectStandardOutput = true, RedirectStandardInput = true
            };
            // Mono's well-known setting that resolves file paths regardless of case and separator.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                // Closing input at once gives any read from the console end-of-stream instead of a
                // wait that never ends.
                p.StandardInput.Close();
                // Reading all output before waiting keeps a full output pipe from blocking the
                // child while the test waits on it.
                string salida = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                return salida;
            }
        }

        [Theory]
        [InlineData("install_odbc_32bits.exe")]
        [InlineData("install_odbc_64bits.exe")]
        public void InstaladorOdbcLlegaAlMensajeFinal(string programa)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ProgramasTests).Assembly.Location), programa);
            string salida = Salida(exe, Path.GetTempPath());
            Assert.StartsWith("Finalizando la instalación de Orathor", salida);
            Assert.EndsWith("Instalación finalizada", salida.TrimEnd());
        }

        [Fact]
        public void LanzadorEjecutaActualizadorYDespuesAplicacion()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string bin = Path.GetDirectoryName(typeof(LanzadorUpdateCliente.FormLanzadorUpdateCliente).Assembly.Location);
            // Copies the launcher and every DLL beside it into an empty folder, so the pointer
            // file and scripts it finds are only the ones written here.
            foreach (string f in Directory.GetFiles(bin, "*.dll").Append(Path.Combine(bin, "LanzadorUpdateCliente.exe")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            string log = Path.Combine(dir, "orden.log");
            // The updater sleeps one second before logging. If the launcher did not wait for it,
            // "aplicacion" would be logged first.
            File.WriteAllText(Path.Combine(dir, "actualizador.sh"), "#!/bin/sh\nsleep 1\necho actualizador >> " + log + "\n");
            File.WriteAllText(Path.Combine(dir, "aplicacion.sh"), "#!/bin/sh\necho aplicacion >> " + log + "\n");
            Process.Start("chmod", "+x " + dir + "/actualizador.sh " + dir + "/aplicacion.sh").WaitForExit();
            File.WriteAllText(Path.Combine(dir, "ApuntadorCliente.txt"), "actualizador.sh\r\naplicacion.sh\r\n");

            Salida(Path.Combine(dir, "LanzadorUpdateCliente.exe"), dir);

            // Polls at most 50 × 100 ms = 5 s until both lines are in the log.
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(new[] { "actualizador", "aplicacion" }, File.ReadAllLines(log));
        }

        // Runs the launcher inside the test runner, closing each message box it shows and keeping its text.
        static string[] MensajesDelLanzador()
        {
            var mensajes = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 200 };
            // Every 200 ms, each open form has its private string fields joined with "|" and
            // recorded, then it is closed so the launcher can go on.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    mensajes.Add(string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(c => c.FieldType == typeof(string)).Select(c => (string)c.GetValue(f))));
                    f.Close();
                }
            };
            timer.Start();
            // Blocks until the launcher's method returns. The timer keeps firing meanwhile, since
            // it runs on the same thread's message loop.
            typeof(LanzadorUpdateCliente.FormLanzadorUpdateCliente)
                .GetMethod("lanzarUpdateCliente", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Stop();
            return mensajes.ToArray();
        }

        [Fact]
        public void LanzadorAvisaDeLoQueFalta()
        {
            // Inside the test runner the launcher's folder is the runner's own.
            string apuntador = Path.Combine(Application.StartupPath, "ApuntadorCliente.txt");
            File.WriteAllText(apuntador, "no-actualizador.exe\r\nno-aplicacion.exe\r\n");
            string[] mensajes;
            // The finally removes the pointer file, so the second run below finds none.
            try { mensajes = MensajesDelLanzador(); }
            finally { File.Delete(apuntador); }
            Assert.Equal(2, mensajes.Length);
            Assert.Contains("no-actualizador.exe.\nNo se puede llevar a cabo la actualización", mensajes[0]);
            Assert.Contains("no-aplicacion.exe.\nNo se puede ejecutar la aplicación", mensajes[1]);

            mensajes = MensajesDelLanzador();
            // With no pointer file, both failures are reported in a single message.
            Assert.Contains("ApuntadorCliente.txt.\nNo se puede llevar a cabo la actualización.\nNo se puede ejecutar la aplicación", Assert.Single(mensajes));
        }
    }
}
