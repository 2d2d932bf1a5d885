using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Xunit;
using BrariTor;
using VelvoRia.Config;
using VelvoRia.WinForms.MenuPrincipal.Loaders;
using Zalvovex.BasesDatos;
using ORATHOR.MenuPrincipal;

namespace ORATHOR.Tests
{
    /// <summary>
    /// ORATHOR.exe as it starts: the login, the main menu built from Config/leftMenu.xml, the Seguridad and Comunes
    /// options opened as the menu opens them, and ElMain's command-line modes run as the program runs them.
    /// </summary>
    public class ProgramaTests
    {
        private static readonly object objCandado = new object();
        private static BBDD objConexion;
        private static string sPrograma;

        // The setup a start does (settings copied and read, main connection registered), DatosUser as a login sets it.
        private static BBDD ComoAlArrancar()
        {
            lock (objCandado)
            {
                if (objConexion != null) return objConexion;
                string sBase = AppDomain.CurrentDomain.BaseDirectory;
                // A started program's base folder ends in a separator, which the settings paths rely on (under the
                // xunit runner on Mono it does not).
                ((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain)).ApplicationBase = sBase.TrimEnd('/') + "/";
                Configuration.CopyDirectory(new DirectoryInfo(Path.Combine(sBase, "Config")), new DirectoryInfo(Path.Combine(sBase, "ConfiguracionesZALVOVEX")));
                Conexion.OnExternalApplicationStart(Path.Combine(sBase, "Conexiones", "ORATHOR"));
                Configuration.OnExternalApplicationStart(Path.Combine(sBase, "ConfiguracionesZALVOVEX"));
                BBDD objBBDD = new BBDD(Conexion.CadenaConexion, Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS);
                objBBDD.AbrirConexion();
                ORATHOR.Comunicacion.BBDDOrathor.SetConexionPrincipal(objBBDD);
                DatosUserGeneral.Nombre = "PRUEBAS";
                VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso = "Orathor";
                return objConexion = objBBDD;
            }
        }

        private static IEnumerable<Control> Descendientes(Control control) => control.Controls.Cast<Control>().SelectMany(objHijo => new[] { objHijo }.Concat(Descendientes(objHijo)));

        // Answers Yes to every dialog the action opens (message boxes, error forms), and gives their texts.
        private static string Respondiendo(Action accion)
        {
            StringBuilder objTextos = new StringBuilder();
            var objRespuesta = new System.Windows.Forms.Timer { Interval = 100 };
            objRespuesta.Tick += delegate
            {
                foreach (Form objAbierta in Application.OpenForms.Cast<Form>().ToList())
                    if (objAbierta.Modal)
                    {
                        objTextos.AppendLine(objAbierta.Text + " " + string.Join(" ", Descendientes(objAbierta).Select(objHijo => objHijo.Text)));
                        Button objSi = Descendientes(objAbierta).OfType<Button>().FirstOrDefault(objBoton => objBoton.Text == "Si");
                        if (objSi != null) objSi.PerformClick(); else objAbierta.Close();
                    }
            };
            objRespuesta.Start();
            try { accion(); } finally { objRespuesta.Stop(); }
            return objTextos.ToString();
        }

        // A login with no licence in the database is refused with the licence message, and the menu is not let in.
        [Fact]
        public void SinLicenciaElLoginSeRechaza()
        {
            ComoAlArrancar();

            FormIntroducirUsuario login = ORATHOR.Comunicacion.MenuPrincipal.getFormIntroducirUsuario();
            login.Controls.Find("objshmTextEditor_Usuario", true).Single().Text = "PRUEBAS";
            login.Controls.Find("objshmTextEditor_Contrasena", true).Single().Text = "PRUEBAS";
            Assert.Contains("No se han encontrado las licencias disponibles", Respondiendo(() => typeof(FormIntroducirUsuario).GetMethod("F2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, null)));
            Assert.False(login.getAccesoPermitido());
            // The refusal ends with Application.Exit, which disposes every open form: the menu is built afresh next time.
            ORATHOR.Comunicacion.MenuPrincipal.liberarReferencia("FormMenuPrincipal");
            // Its quit message ends the thread's next message loop: an empty window takes it here, not another test's dialog.
            using (Form objVacia = new Form()) { objVacia.Shown += delegate { objVacia.Close(); }; objVacia.ShowDialog(); }
        }

        private static XmlDocument MenuIzquierdo() { XmlDocument objMenu = new XmlDocument(); objMenu.Load(Configuration.getLeftMenuPath()); return objMenu; }

        private static IEnumerable<UltraTreeNode> Nodos(TreeNodesCollection objNodos) =>
            objNodos.Cast<UltraTreeNode>().SelectMany(objNodo => new[] { objNodo }.Concat(Nodos(objNodo.Nodes)));

        // The main menu builds one tree per module of leftMenu.xml, holding every option of that module.
        [Fact]
        public void ElMenuPrincipalConstruyeSusModulosDesdeLeftMenu()
        {
            ComoAlArrancar();
            FormMenuPrincipal menu = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal();
            // The trees come first; the report tree after them needs rows the later CREACIONBBDD steps add (its error is closed).
            Respondiendo(() => menu.InicializarEstructuras());
            XmlDocument objMenu = MenuIzquierdo();
            foreach (XmlElement objModulo in objMenu.DocumentElement.ChildNodes.OfType<XmlElement>().Where(objElemento => objElemento.GetAttribute("position") == "left"))
            {
                var objArbol = (UltraTree)typeof(FormMenuPrincipal).GetMethod("getUltraTree", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { objModulo.Name });
                List<string> asEtiquetas = Nodos(objArbol.Nodes).Select(objNodo => Convert.ToString(objNodo.Tag)).ToList();
                foreach (XmlElement objOpcion in objMenu.SelectNodes("//Opcion[starts-with(@level, '" + objModulo.GetAttribute("level") + ".')]"))
                    Assert.Contains(objOpcion.GetAttribute("tag"), asEtiquetas);
            }
        }


        private static object Campo(object objeto, string sCampo) => objeto.GetType().GetField(sCampo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);

        private static string Pulsar(Form pantalla, string sBoton) => Respondiendo(() =>
            pantalla.GetType().GetMethod(sBoton, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pantalla, new object[] { null, EventArgs.Empty }));


        // A copy of the program folder (the tests' bin holds ORATHOR.exe and its settings) whose connection names
        // sBaseDatos: by default the database the 021 tests empty, so CREACIONBBDD may rebuild it; the shared ORATHOR
        // (full schema) for the modes that read or change rows, which touch their own rows only.
        private static readonly Dictionary<string, string> dicProgramas = new Dictionary<string, string>();
        private static string Programa(string sBaseDatos = "orathor_sqlorathor")
        {
            lock (objCandado)
            {
                if (dicProgramas.TryGetValue(sBaseDatos, out string sCopia)) return sCopia;
                sCopia = Path.Combine(Path.GetTempPath(), sBaseDatos == "ORATHOR" ? "ORATHOR.Tests-ProgramaORATHOR" : "ORATHOR.Tests-Programa");
                string sConexion = Path.Combine(sCopia, "Conexiones", "ORATHOR", "Conexion.xml");
                if (Directory.Exists(sCopia)) Directory.Delete(sCopia, true);
                Process.Start("cp", "-r \"" + AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\" \"" + sCopia + "\"").WaitForExit();
                File.WriteAllText(sConexion, File.ReadAllText(sConexion).Replace("<OracleInstancia>ORATHOR<", "<OracleInstancia>" + sBaseDatos + "<"));
                return dicProgramas[sBaseDatos] = sCopia;
            }
        }

        // Starts ORATHOR.exe from its folder as a user would; the output carries the program's own exceptions as Mono traces them.
        private static Process Arrancar(StringBuilder objSalida, params string[] asArgumentos) => Arrancar("orathor_sqlorathor", objSalida, asArgumentos);

        private static Process Arrancar(string sBaseDatos, StringBuilder objSalida, params string[] asArgumentos)
        {
            ProcessStartInfo objInicio = new ProcessStartInfo("mono", "--trace=E:GarlaVan.ZalvovexExceptionOld ORATHOR.exe " + string.Join(" ", asArgumentos))
            { WorkingDirectory = Programa(sBaseDatos), UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            objInicio.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process objProceso = Process.Start(objInicio);
            objProceso.OutputDataReceived += (o, e) => { lock (objSalida) objSalida.AppendLine(e.Data); };
            objProceso.ErrorDataReceived += (o, e) => { lock (objSalida) objSalida.AppendLine(e.Data); };
            objProceso.BeginOutputReadLine();
            objProceso.BeginErrorReadLine();
            return objProceso;
        }

        private static bool Esperar(Func<bool> condicion)
        {
            for (DateTime dtLimite = DateTime.Now.AddSeconds(60); !condicion() && DateTime.Now < dtLimite; ) Thread.Sleep(200);
            return condicion();
        }

        // The windows open on the display (the X server's own list).
        private static string Ventanas() =>
            Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();


        // An unknown command is only logged; CREACIONBBDD takes the base schema to 63 on a first run (the step that
        // exports the groups to roles) and to 83 on the next, leaving the success marker.
        [Fact]
        public void UnComandoDesconocidoSeAnotaYCreacionBBDDActualizaLaBase()
        {
            string sPrograma = Programa();
            using (Process objProceso = Arrancar(new StringBuilder(), "NOEXISTE"))
                Assert.True(objProceso.WaitForExit(60000));
            Assert.Contains(Directory.GetFiles(Path.Combine(sPrograma, "Log"), "*.Log"), sFichero => File.ReadAllText(sFichero).Contains("El parámetro NOEXISTE especificado en la llamada a OrathorSinUpdate.exe no es correcto"));

            // The database emptied, then the base schema loaded into it as .ci/start-db loads it for ORATHOR.
            ComoAlArrancar();
            BBDD objBBDD = new BBDD(Conexion.CadenaConexion.Replace("ORATHOR", "orathor_sqlorathor"), Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS);
            objBBDD.AbrirConexion();
            DataTable objTablas = new DataTable();
            objBBDD.CargarDataTable(objTablas, "SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE'");
            objBBDD.ExecuteNonQuery("SET FOREIGN_KEY_CHECKS = 0");
            foreach (DataRow objTabla in objTablas.Rows) objBBDD.ExecuteNonQuery("DROP TABLE " + objTabla[0]);
            objBBDD.ExecuteNonQuery("SET FOREIGN_KEY_CHECKS = 1");
            foreach (string sSentencia in File.ReadAllText(Path.Combine(sPrograma, "Esquema", "EsquemaBase.sql")).Split(new[] { ";\n" }, StringSplitOptions.None))
                if (sSentencia.Split('\n').Any(sLinea => sLinea.Trim() != "" && !sLinea.StartsWith("--")))
                    objBBDD.ExecuteNonQuery(string.Join("\n", sSentencia.Split('\n').Where(sLinea => !sLinea.StartsWith("--"))).TrimEnd(';', '\n'));

            foreach (int iVersion in new[] { 63, 83 })
            {
                using (Process objProceso = Arrancar(new StringBuilder(), "CREACIONBBDD"))
                    Assert.True(objProceso.WaitForExit(300000));
                Assert.Equal(iVersion, VelvoRia.SQLOrathor.CreacionInsercionTablas.CreateTables.CalcularVersionBDD(objBBDD));
            }
            Assert.True(File.Exists(Path.Combine(sPrograma, "NoFalloActualizacionBDD.zalvovex")));
            objBBDD.CerrarConexion();
        }

        // MONOPUESTO leaves the single-station marker and MULTIPUESTO removes it (each then waits at its message box).
        [Fact]
        public void MonopuestoYMultipuestoCambianElMarcador()
        {
            string sMarcador = Path.Combine(Programa(), "VariablesEntorno", "Monopuesto.dat");
            foreach (bool bMonopuesto in new[] { true, false })
                using (Process objProceso = Arrancar(new StringBuilder(), bMonopuesto ? "MONOPUESTO" : "MULTIPUESTO"))
                {
                    Assert.True(Esperar(() => File.Exists(sMarcador) == bMonopuesto));
                    objProceso.Kill();
                }
        }

        // A command with the wrong number of arguments, or one too long, stops at the error dialog with the code's message.
        [Fact]
        public void ArgumentosIncorrectosMuestranSuMensaje()
        {
            foreach (var objCaso in new[] { new { asArgumentos = new[] { "FORMARTICULOSDELEGACION", "1" }, sMensaje = "Número de parámetros incorrecto en la llamada a FormArticulosDelegacion" },
                                           new { asArgumentos = new[] { "FORMALBARANDEINTERCAMBIOS", "123456" }, sMensaje = "Parámetro incorrecto en la llamada a FormAlbaranDeIntercambios.\nExcedida la longitud máxima" } })
            {
                StringBuilder objSalida = new StringBuilder();
                using (Process objProceso = Arrancar(objSalida, objCaso.asArgumentos))
                {
                    Assert.True(Esperar(() => Ventanas().Contains("\"Error\"")) && !objProceso.HasExited, "no error dialog");
                    objProceso.Kill();
                    objProceso.WaitForExit();
                }
                lock (objSalida) Assert.Contains("ZalvovexExceptionOld: " + objCaso.sMensaje, objSalida.ToString());
            }
        }

        // Types and presses keys on the display as a user does (xdotool).
        private static string Teclear(string sArgumentos)
        {
            using (Process objXdotool = Process.Start(new ProcessStartInfo("xdotool", sArgumentos) { UseShellExecute = false, RedirectStandardOutput = true }))
                return objXdotool.StandardOutput.ReadToEnd().Trim();
        }

        // With no argument the program connects and waits at the login; a user and password typed there are refused
        // for want of a licence, and once its message is accepted the program ends.
        [Fact]
        public void SinArgumentosConectaYMuestraElLogin()
        {
            using (Process objProceso = Arrancar("ORATHOR", new StringBuilder()))
                try
                {
                    Assert.True(Esperar(() => Ventanas().Contains("\"Validar Usuario\"")) && !objProceso.HasExited, "the login did not show");
                    Teclear("windowfocus --sync " + Teclear("search --name \"^Validar Usuario$\"").Split('\n')[0]);
                    Teclear("type --delay 50 PRUEBAS");
                    Teclear("key Tab");
                    Teclear("type --delay 50 PRUEBAS");
                    Teclear("key Return");
                    Assert.True(Esperar(() => Ventanas().Contains("No se han encontrado las licencias disponibles")), "no licence message");
                    Teclear("key Return");
                    Assert.True(objProceso.WaitForExit(60000), "the program did not end after the licence message");
                }
                finally { if (!objProceso.HasExited) objProceso.Kill(); }
        }

        // Runs a mode on the shared database to its end.
        private static void Ejecutar(params string[] asArgumentos)
        {
            using (Process objProceso = Arrancar("ORATHOR", new StringBuilder(), asArgumentos))
                Assert.True(objProceso.WaitForExit(60000), asArgumentos[0] + " did not end");
        }

        // CHECKGROUP gives the group (its code upper-cased) every option of ProgSg, none allowed.
        [Fact]
        public void CheckGroupDaAlGrupoTodasLasOpcionesSinPermiso()
        {
            BBDD objBBDD = ComoAlArrancar();
            objBBDD.ExecuteNonQuery("DELETE FROM GrupSg1 WHERE GrupCod = 'ZPRUG'");
            objBBDD.ExecuteNonQuery("DELETE FROM ProgSg WHERE ProgCod = 'ZPRUPROG'");
            objBBDD.ExecuteNonQuery("INSERT INTO ProgSg (ProgCod, ProgDen) VALUES ('ZPRUPROG', 'Opcion de pruebas')");
            Ejecutar("CHECKGROUP", "zprug");
            Assert.Equal("1", objBBDD.ExecuteString("SELECT COUNT(*) FROM GrupSg1 WHERE GrupCod = 'ZPRUG' AND ProgCod = 'ZPRUPROG' AND ExSN = 0"));
            objBBDD.ExecuteNonQuery("DELETE FROM GrupSg1 WHERE GrupCod = 'ZPRUG'");
            objBBDD.ExecuteNonQuery("DELETE FROM ProgSg WHERE ProgCod = 'ZPRUPROG'");
        }

        // RESOLVERINCONSISTENCIAS removes an invoice header without lines and the options of a group that does not exist.
        [Fact]
        public void ResolverInconsistenciasEliminaLoHuerfano()
        {
            BBDD objBBDD = ComoAlArrancar();
            objBBDD.ExecuteNonQuery("DELETE FROM CosFaoc WHERE EmIBCod = 'ZPRUR'");
            objBBDD.ExecuteNonQuery("DELETE FROM GrupSg1 WHERE GrupCod = 'ZPRUR'");
            objBBDD.ExecuteNonQuery("INSERT INTO CosFaoc (EmIBCod, FCGAlbFac, PrRCod, FCGNro, FCGFec) VALUES ('ZPRUR', 'F', 9901, 'ZPRU-1', DATE '2026-01-15')");
            objBBDD.ExecuteNonQuery("INSERT INTO GrupSg1 (GrupCod, ProgCod, ExSN) VALUES ('ZPRUR', 'ZPRUPROG', 0)");
            Ejecutar("RESOLVERINCONSISTENCIAS");
            Assert.Equal("0", objBBDD.ExecuteString("SELECT COUNT(*) FROM CosFaoc WHERE EmIBCod = 'ZPRUR'"));
            Assert.Equal("0", objBBDD.ExecuteString("SELECT COUNT(*) FROM GrupSg1 WHERE GrupCod = 'ZPRUR'"));
        }

        // ACTUALIZARCONEXIONINFORMEAMULTIPUESTO points the report connection at GX_DATA.mdb in the program's folder
        // shared on this machine's IP; ACTUALIZARCONEXIONINFORMEAMONOPUESTO at GX_DATA.mdb beside the program.
        [Fact]
        public void ActualizarConexionInformeApuntaAlFicheroDelPuesto()
        {
            BBDD objBBDD = ComoAlArrancar();
            try
            {
                foreach (var objCaso in new[] { new { sModo = "ACTUALIZARCONEXIONINFORMEAMULTIPUESTO", sRuta = @"\\" + IP.GetIPLocal() + @"\" + new DirectoryInfo(Programa("ORATHOR")).Name + @"\GX_DATA.mdb" },
                                               new { sModo = "ACTUALIZARCONEXIONINFORMEAMONOPUESTO", sRuta = "GX_DATA.mdb" } })
                {
                    Ejecutar(objCaso.sModo);
                    Assert.Equal(objCaso.sRuta, objBBDD.ExecuteString("SELECT RutaFicheroBDD FROM Net13Conexiones WHERE CodConexion = 1"));
                    Assert.EndsWith("Data Source=" + objCaso.sRuta, objBBDD.ExecuteString("SELECT CadenaConexion FROM Net13Conexiones WHERE CodConexion = 1"));
                }
            }
            finally { VelvoRia.SQLOrathor.Tablas.Net13Conexiones.CorregirConexionOraclePorDefecto(objBBDD); }
        }

        // Each mode that opens a screen shows its window (rows of its own for the screens that look their keys up).
        [Theory]
        [InlineData("INFORMEUNITARIOSNECESARIOS", "[12-1200165]")]
        [InlineData("FORMALBARANDEINTERCAMBIOS 1", "Datos necesarios para generar el albaran de intercambios")]
        [InlineData("FORMARTICULOSDELEGACION 9901 ZPRUD", "[03-0300003]")]
        [InlineData("FORMSUBCONTRATASCAPITULOS ZPRU9 ZPRUP ZPRUC", "[12-1200170]")]
        [InlineData("FORMSUBCONTRATASDESCOMPUESTOS ZPRU9 ZPRUP ZPRUC 1 ZPRUD", "[12-1200171]")]
        [InlineData("FORMMANTENIMIENTOCERTIFICADOSDESCOMPUESTOS ZPRUB ZPRUD", "[12-1200168]")]
        [InlineData("FORMMANTENIMIENTOCERTIFICADOSUNITARIOS ZPRUB ZPRUU", "[12-1200169]")]
        [InlineData("FORMFICHEROSADJUNTOSFACTURAS Imagen ZPRUE F 9901 ZPRU-1 2026-01-15", "[03-0300005]")]
        [InlineData("FORMFICHEROSADJUNTOSFACTURASALBARANES Otros ZPRUE A 9901 ZPRU-1 2026-01-15", "Documentos [03-0300005]")]
        [InlineData("FORMFICHEROSADJUNTOSOBRAS Imagen ZPRU9", "[12-1200180]")]
        [InlineData("FORMFICHEROSADJUNTOSPEDIDOS Imagen ZPRUE 9901", "Ficheros adjuntos (Imagen)")]
        public void CadaModoDePantallaMuestraSuVentana(string sArgumentos, string sVentana)
        {
            BBDD objBBDD = ComoAlArrancar();
            foreach (string sTabla in new[] { "Descomp", "Capitulo", "ObraPres", "Obras" }) objBBDD.ExecuteNonQuery("DELETE FROM " + sTabla + " WHERE ObrCod = 'ZPRU9'");
            foreach (string sTabla in new[] { "MDesCom", "Munitari" }) objBBDD.ExecuteNonQuery("DELETE FROM " + sTabla + " WHERE MaeUniBDat = 'ZPRUB'");
            objBBDD.ExecuteNonQuery("DELETE FROM CosFaoc WHERE EmIBCod = 'ZPRUE'");
            objBBDD.ExecuteNonQuery("DELETE FROM FacAlb WHERE EmIBCod = 'ZPRUE'");
            foreach (string sFila in new[] { "Obras (ObrCod, ObrDes) VALUES ('ZPRU9', 'Obra de pruebas')", "ObraPres (ObrCod, TPreCod, ObrTPreCos) VALUES ('ZPRU9', 'ZPRUP', 'S')",
                                             "Capitulo (ObrCod, TPreCod, CapCod, CapDes) VALUES ('ZPRU9', 'ZPRUP', 'ZPRUC', 'Capitulo de pruebas')",
                                             "Descomp (ObrCod, TPreCod, CapCod, ParDesCon, ParDesCod) VALUES ('ZPRU9', 'ZPRUP', 'ZPRUC', 1, 'ZPRUD')",
                                             "MDesCom (MaeUniBDat, MaeDesCod, MaeDesDes) VALUES ('ZPRUB', 'ZPRUD', 'Descompuesto de pruebas')",
                                             "Munitari (MaeUniBDat, MaeUniCod, MaeUniDes) VALUES ('ZPRUB', 'ZPRUU', 'Unitario de pruebas')",
                                             "CosFaoc (EmIBCod, FCGAlbFac, PrRCod, FCGNro, FCGFec) VALUES ('ZPRUE', 'F', 9901, 'ZPRU-1', DATE '2026-01-15')",
                                             "FacAlb (EmIBCod, FCAlbFac, PrRCod, FNro, FFec) VALUES ('ZPRUE', 'A', 9901, 'ZPRU-1', DATE '2026-01-15')" })
                objBBDD.ExecuteNonQuery("INSERT INTO " + sFila);
            using (Process objProceso = Arrancar("ORATHOR", new StringBuilder(), sArgumentos.Split(' ')))
            {
                Assert.True(Esperar(() => Ventanas().Contains(sVentana + "\"")) && !objProceso.HasExited, sVentana + " did not show");
                objProceso.Kill();
                objProceso.WaitForExit();
            }
        }
    }
}
