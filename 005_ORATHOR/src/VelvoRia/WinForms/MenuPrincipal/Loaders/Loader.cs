using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using System.ComponentModel;
using Microsoft.Win32;
using VelvoRia.Config;
using ORATHOR.MenuPrincipal;
using System.Threading;
using Zalvovex.WinForms.Util;
using static Zalvovex.TiposDatos.GEnumerados;
using BrariTor;
using Zalvovex.Interfaces.Util;

namespace VelvoRia.WinForms.MenuPrincipal.Loaders
{
    
    /// <summary>
    /// Every member is static, so the form table, the process table and the parameters field are
    /// one shared registry for the whole menu. Nothing here takes a lock. refrescarThread is the
    /// only method started on a separate thread, and it uses only objAnimacion and the registry.
    /// </summary>
    public static class Loader
    {
        /// <summary>
        /// Chooses what modificarAddIn does. INSTALAR ends by running the version's setup.exe with
        /// no arguments. BORRAR runs VSTOInstaller.exe with silent uninstall arguments for the
        /// given version's .vsto file.
        /// </summary>
        private enum enum_tipo_accion
        {
            INSTALAR,
            BORRAR, 
            ACTUALIZAR
        }

        /// <summary>
        /// Holds the last executable path written to the compatibility-layer registry key by the
        /// private execute. It is set only when the operating system reports Windows Vista or
        /// Windows 7 and an exe is launched for the first time under its screen id.
        /// </summary>
        static string cadenaRegistro = string.Empty; 

        #region Variables
        /// <summary>
        /// Opened under HKLM by testCumplePrecondiciones. The key must exist, and its Install value
        /// must be an int equal to 1, or the planning add-in is not offered.
        /// </summary>
        public const string KEY_NETF_35 = @"Software\Microsoft\NET Framework Setup\NDP\v3.5";
        public const string KEY_NETF_35_64B = @"Software\Wow6432Node\Microsoft\NET Framework Setup\NDP\v3.5";

        /// <summary>
        /// Opened under HKLM by testCumplePrecondiciones, after the .NET check passes. It follows
        /// the same rule: the key must exist and its Install value must be an int equal to 1.
        /// </summary>
        public const string KEY_VSTO_30  = @"Software\Microsoft\vsto runtime Setup\v9.0.21022";
        public const string KEY_VSTO_30_64B = @"Software\Wow6432Node\Microsoft\vsto runtime Setup\v9.0.21022";

        /// <summary>
        /// Opened under HKLM by permisoEjecutarPlanificacionEnProject. If it is absent, the user
        /// sees an error box saying Office 2007 was not detected, and the method returns false.
        /// </summary>
        public const string KEY_OFFICE = @"Software\Microsoft\Office\12.0";
        /// <summary>
        /// Subkey of KEY_OFFICE. If it is absent, permisoEjecutarPlanificacionEnProject shows
        /// nothing, skips all add-in work and returns false.
        /// </summary>
        public const string KEY_OFFICE_USER = "User Settings";

        public const string KEY_SOFTWARE = @"Software";
        /// <summary>
        /// HKCU\Software\KEY_ORATHOR carries state between this class and the add-in: Permiso,
        /// Animacion, Conexion, Settings and VersionAddIn. habilitarAddIn writes them,
        /// getVersionAddIn reads VersionAddIn, and refrescarThread polls Animacion.
        /// </summary>
        public const string KEY_ORATHOR = "Orathor";

        public const string KEY_PLANIFICACION = "ProjectAddIn1";
        /// <summary>
        /// Opened under HKCU. When it is missing, the add-in is treated as never registered and a
        /// fresh install starts. When it is present, its Manifest value is compared with the
        /// expected version folder.
        /// </summary>
        public const string KEY_MSPROJECT = @"Software\Microsoft\Office\Ms Project\Addins\ProjectAddIn1";

        /// <summary>
        /// Starts and ends with a backslash. The drive root (for example "D:\") plus PATH_PLAN plus
        /// the version folder gives the folder holding FILE_SETUP and FILE_ADDIN. "c:" plus
        /// PATH_PLAN is the folder agregarInfoEnLog writes to.
        /// </summary>
        public const string PATH_PLAN = @"\Zalvovex\Planificacion\";

        /// <summary>
        /// Relative to a drive root. testCumplePrecondiciones appends it to each logical drive, and
        /// a file found on any one drive is enough.
        /// </summary>
        public const string MSPROJECT_PIA07 = @"Windows\assembly\GAC\Microsoft.Office.Interop.MsProject\12.0.0.0__71e9bce111e9429c\Microsoft.Office.Interop.MsProject.dll";
        /// <summary>
        /// Appended to the version folder to get the installer that modificarAddIn starts for
        /// INSTALAR. The leading backslash supplies the separator.
        /// </summary>
        public const string FILE_SETUP  = @"\setup.exe";
        /// <summary>
        /// Appended to the version folder to get the .vsto manifest path. That path is compared
        /// against the registered Manifest and passed to VSTOInstaller.exe with /U to uninstall.
        /// </summary>
        public const string FILE_ADDIN  = @"\ProjectAddIn1.vsto";

        private static string sVersionPlanificacion; //Guarda la ultima version setteada en los archivos para instalar Planificación y WF Designer. 

        /// <summary>
        /// Module names matched by the switch in execute(scrId, modulo). executeWithParameters
        /// picks one from the first two characters of the screen id. A name that matches no case in
        /// that switch opens nothing.
        /// </summary>
        public const string MODULO_SEGURIDAD = "Seguridad";
        public const string MODULO_COMUNES = "Comunes";
        public const string MODULO_TERCEROS = "Terceros";
        public const string MODULO_CONTABILIDAD = "Contabilidad";
        public const string MODULO_CARTERA = "Cartera";
        public const string MODULO_FACTURACION = "Facturacion";
        public const string MODULO_IMPUTACIONCOSTOS = "ImputacionCostos";
        public const string MODULO_PROMOTORA = "Promotora";
        public const string MODULO_PRESUPUESTOSPROMOTORA = "PresupuestosPromotora";
        public const string MODULO_GESTION = "Gestion";
        public const string MODULO_GESTIONCOMERCIAL = "GestionComercial";
        public const string MODULO_WORKFLOW = "Workflow";
        public const string MODULO_PRESUPUESTOSOBRA = "PresupuestosObra";
        public const string MODULO_CRM = "CRM";
        public const string MODULO_INFORMES = "Informes";

        /// <summary>
        /// Keyed by Form.Name. mostrarForm adds a form only if its name is not yet present, so
        /// later requests for the same name get the first instance back. liberarForm removes the
        /// entry again.
        /// </summary>
        static Dictionary<string, Form> objHashtableForms = new Dictionary<string, Form>();
        /// <summary>
        /// Maps a screen id to the Process started for it. The private execute and
        /// executeExternalApp use it to restart an exited process instead of starting a second
        /// copy. killProcesses walks all of its values.
        /// </summary>
        static Hashtable objHashtableProcesos = new Hashtable();
        //Parametros recividos de Main para ejecucion del sistema
        static string parameters = "";

        /// <summary>
        /// Constantes referidas al pipo de workaround seteado a WinExes que abren nuevas ventanas,
        /// para que tenga un tamaño virtualizado mayor al del monitor respetando los settings de Windows 
        /// para el emulador del registro en windows Vista.
        /// </summary>
        public const string WINDOWS_VISTA_VALOR = "WINXPSP2";
        /// <summary>
        /// HKCU path where the private execute passes each launched executable's full path together
        /// with WINDOWS_VISTA_VALOR to RegistroDeWindows.EscribirRegistro.
        /// </summary>
        public const string WINDOWS_VISTA_RUTA = @"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers";


        #endregion

        /// <summary>
        /// Replaced on every executeExternalApp call with a wrapper around the main menu's active
        /// animation object. refrescarThread uses whichever instance is current when it runs, so it
        /// must be set before that thread starts.
        /// </summary>
        static Zalvovex.Interfaces.Animacion objAnimacion;


        /*
         *  Description: Thread que mantiene la animación hasta que el Add-In de Planificación indica que terminó de cargar. 
         *  Requires: Add-In de Planificación corriendo o inicializado.
         * */
        static void refrescarThread()
        {
            bool bEntroEnKey = false;
            int iCount = 0;
            try
            {   //Nunca supero los 60 segundos establecios para que Orathor deje de bloquar su escritorio.
                // Opened writable under HKCU\Software. The loop below reads only the Animacion
                // value from it.
                RegistryKey KeyOrathor = Registry.CurrentUser.OpenSubKey(KEY_SOFTWARE).OpenSubKey(KEY_ORATHOR, true);
                objAnimacion.IniciarAnimacionThreadSafe(); //Inicio la animacion

                if (KeyOrathor != null)
                {
                    // Each pass sleeps 250 ms, so 240 passes cap the wait at 240 × 250 ms = 60
                    // seconds. The loop exits earlier on the first read in which Animacion is 0.
                    // habilitarAddIn sets Animacion to 1 before this thread is started.
                    while (bEntroEnKey == false && iCount < 240) 
                    {
                        System.Threading.Thread.Sleep(250);
                        object keyAnim = KeyOrathor.GetValue("Animacion");
                        // The cast unboxes the value as an int, which matches the DWord that
                        // habilitarAddIn writes. A value of another type would throw
                        // InvalidCastException. A missing value counts as not finished and the
                        // loop keeps waiting.
                        bEntroEnKey = (keyAnim != null && ((int)keyAnim) == 0) ? true : false;
                        iCount = iCount +1;
                    }
                }
                KeyOrathor.Close();
            }
            catch (Exception exc)
            {
                throw exc; 
            }
            finally
            {
                // Runs on every exit path (value seen, 60-second cap reached, or an exception), so
                // the animation started above is always stopped.
                objAnimacion.DetenerAnimacionThreadSafe();//Detengo la animacion
            }
       }

        /* Description: Retorna si el usuario da o no su permiso para ejecutar la planificación dentro del
         *              entorno MS Project. 
         *              Si hay un cartel de error quiere decir que hay un problema con la instalación o las precondiciones
         *              del sistema. Esto último se debe a que hay exceciones que la planificación puede manejar. Por ejemplo
         *              Si el usuario cancela la instalación de VSTClickOnce, esto no es un problema. 
         * Params: 
         *      - In:  Correspondiente al parametro versionAddIn definido en Config.Settings
         *      - Out: Booleano . Hay que devolverle al globo el permiso o no para abrir el addin. 
         *      
        * */
        private static bool permisoEjecutarPlanificacionEnProject(string sVersion)
        {
            // Records the requested version in the static sVersionPlanificacion field on every
            // call, before any validation.
            sVersionPlanificacion = sVersion;
            // Takes the first three characters of the startup path as the drive root. For example,
            // "D:\Apps\Menu" gives "D:\". Every add-in path in this class is built from this root.
            string sDrivePath = Application.StartupPath.Substring(0, 3); //Segura para versiones anteriores como 3.4
            // For drive "D:\" and version "V3.5" this yields
            // "D:\\Zalvovex\Planificacion\V3.5\ProjectAddIn1.vsto", since PATH_PLAN starts with a
            // backslash.
            string sPath_AddIn = sDrivePath + PATH_PLAN + sVersion + FILE_ADDIN;

            // Set to true only in the branch where the registered add-in already points at the
            // requested version. Every install or update path leaves it false, so the caller does
            // not start MS Project on that click and the user is asked to run again.
            bool bRet = false;


            // Logged before any check, so even a null or empty version leaves a log entry,
            // provided the log folder exists.
            agregarInfoEnLog("Drive = " + sDrivePath + " path_addin = " + sPath_AddIn + " version = " + sVersion);
            try
            {
                // A null or empty version skips every registry step and shows an error box asking
                // for the version in setting.xml.
                if (sVersion != null && sVersion.Length > 0)
                {
                    // Drops the first character and parses the rest as a decimal: "V3.5" becomes
                    // "3.5". The parsed value is discarded. A non-numeric remainder throws
                    // FormatException, which the catch below shows as an error and logs.
                    string sVersionNumero = sVersion.Substring(1);
                    Convert.ToDecimal(sVersionNumero);
                    agregarInfoEnLog("Numero de Version " + sVersionNumero);

                    RegistryKey keyUser = Registry.CurrentUser;
                    RegistryKey keyMachine = Registry.LocalMachine;
                    // Both Office keys must exist under HKLM. If the second one is missing, the
                    // method falls through silently and returns false.
                    using (RegistryKey keyOfficeMachine = keyMachine.OpenSubKey(KEY_OFFICE))
                    {
                        if (keyOfficeMachine != null)
                        {
                            agregarInfoEnLog("OK keyOfficeMachine");
                            using (RegistryKey keyOfficeUser = keyOfficeMachine.OpenSubKey(KEY_OFFICE_USER))
                            {
                                if (keyOfficeUser != null)
                                {
                                    agregarInfoEnLog("OK keyUser");
                                    using (RegistryKey keySoftware = keyMachine.OpenSubKey(KEY_SOFTWARE))
                                    {
                                        agregarInfoEnLog("OK Cumple precondiciones ?");
                                        // testCumplePrecondiciones shows its own warning box for
                                        // the first failing requirement, so this method just
                                        // returns false here.
                                        if (!testCumplePrecondiciones())
                                            return bRet; //FALSO

                                        agregarInfoEnLog("OK Cumple precondiciones");

                                        //Load the registry key/value pair from the current user part of the registry hive.
                                        using (RegistryKey keyProjectPlugInCurrentUser = keyUser.OpenSubKey(KEY_MSPROJECT))
                                        {
                                            //Existe la Planificación en MsProject por lo menos?
                                            if (keyProjectPlugInCurrentUser == null)
                                            {
                                                agregarInfoEnLog("OK Instalando AddIn .....");
                                                // Fresh install, because no add-in key exists under
                                                // HKCU. bRet stays false, so MS Project is not
                                                // started on this click.
                                                modificarAddIn(sVersion, enum_tipo_accion.INSTALAR);
                                            }
                                            else
                                            {
                                                //Ver si Orathor está trayendo la última versión, de lo contrario, 
                                                //eliminar la actual añadida y instalar la nueva. 

                                                object objManifiesto = keyProjectPlugInCurrentUser.GetValue("Manifest");
                                                string sManifiesto = objManifiesto.ToString().Replace("/", @"\");
                                                sManifiesto = sManifiesto.Replace("file:", string.Empty);
                                                // Version last stored by habilitarAddIn in HKCU. It
                                                // is "" when the key or the VersionAddIn value is
                                                // missing.
                                                string sVersionPlanificacionInstalada = getVersionAddIn();

                                                //La id de version del addin de la planificación al globo, tiene la ultima version en el archivo de configuracion sdk ?                                                      
                                                string sVer = PATH_PLAN + sVersion;
                                                // True only when both the registered manifest path
                                                // and the computed add-in path contain
                                                // "\Zalvovex\Planificacion\" + version, compared without
                                                // case.
                                                bool bAddInApuntaAlLaUltimaVersionEnRed = sManifiesto.ToString().ToUpper().Contains(sVer.ToUpper()) && sPath_AddIn.ToUpper().Contains(sVer.ToUpper());
                                                // There are three outcomes. If the recorded version
                                                // is empty or older and the manifest already points
                                                // at the requested folder, the add-in is removed and
                                                // reinstalled. If the manifest points there and the
                                                // version is not older, the add-in is enabled and
                                                // true is returned. If the manifest points
                                                // elsewhere, it is removed and reinstalled. Versions
                                                // are compared as text, so "V3.4" sorts before
                                                // "V3.5".
                                                if ((sVersionPlanificacionInstalada == "" || string.Compare(sVersionPlanificacionInstalada, sVersion) < 0) && bAddInApuntaAlLaUltimaVersionEnRed) //La planificación no está instalada o no está actualizada
                                                {
                                                    // modificarAddIn returns true once VSTOInstaller.exe
                                                    // has been located and run, regardless of the
                                                    // uninstall's exit code. A false here means the
                                                    // installer executable was not found on any drive.
                                                    if (modificarAddIn(sVersionPlanificacionInstalada, enum_tipo_accion.BORRAR))
                                                    {    
                                                        //Luego de borrar el Actual AddIn, instalo el correspondiente al de Orathor (en sVersionAddInOrathor esta el value de la ultima version del Setting.xml)
                                                        modificarAddIn(sVersion, enum_tipo_accion.INSTALAR);
                                                    }
                                                    else
                                                    {
                                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Error: Update no exitoso");
                                                        return bRet; //False
                                                    }
                                                }
                                                else if (bAddInApuntaAlLaUltimaVersionEnRed)
                                                {
                                                    // With bEjecuta true, habilitarAddIn writes only
                                                    // Permiso and Animacion (both 1). Conexion, Settings
                                                    // and VersionAddIn keep their earlier values.
                                                    // Setting Animacion to 1 gives refrescarThread a
                                                    // value to wait on.
                                                    habilitarAddIn(true, "");
                                                    bRet = true;
                                                }
                                                else
                                                {
                                                    //Luego de borrar el Actual AddIn, instalo el correspondiente al de Orathor (en sVersionAddInOrathor esta el value de la ultima version del Setting.xml)
                                                    if (modificarAddIn(sVersionPlanificacionInstalada, enum_tipo_accion.BORRAR))
                                                    {
                                                        // Same removal and install sequence as the update
                                                        // branch above. Here it is used when the registered
                                                        // manifest lies outside the requested version
                                                        // folder.
                                                        modificarAddIn(sVersion, enum_tipo_accion.INSTALAR);
                                                    }
                                                    else
                                                    {
                                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Error: Update no exitoso");
                                                        agregarInfoEnLog("**153: Error en update AddIn");
                                                        return bRet; //FALSE
                                                    }
                                                }
                                                keyProjectPlugInCurrentUser.Close();
                                            }
                                        }
                                    }
                                }
                                keyOfficeUser.Close();
                            }
                            keyOfficeMachine.Close();
                        }
                        else
                        {
                            // Shown only when the HKLM Office key is missing. bRet stays false.
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No se detectó Microsoft Office 2007 en el sistema. \nNo se puede continuar con la planificación.", "ZALVOVEX Orathor",
                                        ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                        }
                    }
                    keyMachine.Close();
                    keyUser.Close();
                }
                else
                {
                    // Reached for a null or empty version, which is read from
                    // Configuration.ProjectAddInVersion by executePresupuestosObra.
                    agregarInfoEnLog("**179: Error no existe version en settings.xml");
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No se encontró la versión de la Planificacion a instalar en setting.xml. Por favor,  comuníquese con ZALVOVEX.",
                                       "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
            catch (System.Exception exc)
            {
                // Every exception raised above (parse failures, registry access, installer launch,
                // habilitarAddIn) ends here. It is shown to the user and logged, and the method
                // returns false instead of throwing.
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(exc.Message + " .La planificación no puede continuar.", "ZALVOVEX Orathor",
                    ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                agregarInfoEnLog("**178: Error en lanzador" + exc.ToString());
            }

            // True only after the add-in was confirmed current and enabled. executeExternalApp
            // starts MS Project only on true.
            return bRet;
        }
                
        
        /*
         *  Description: Habilita o deshabilita la instalación y la ejecución del AddIn de la Planificación para MS Project. 
         *  Requires: NINGUNO. Funcionamiento Interno del Loader de Orathor.
         *  Efectos Colaterales: Si el AddIn se encuentra instalado, si se ejecuta en MS Project otra Bd o color del wizard.
         *  
         * */
        private static void habilitarAddIn(bool bEjecuta, string sVersion)
        {
            try
            {
                // Opens HKCU\Software writable and creates KEY_ORATHOR under it when that key is
                // absent. Later SetValue calls therefore always have a writable key.
                using (RegistryKey keySoftware = Registry.CurrentUser.OpenSubKey(KEY_SOFTWARE, true))
                {
                    RegistryKey KeyOrathor = keySoftware.OpenSubKey(KEY_ORATHOR, true);
                    if ( KeyOrathor == null )
                        KeyOrathor = keySoftware.CreateSubKey(KEY_ORATHOR);
                        
                    // Written on every call as DWords. Animacion = 1 is the "still loading" state
                    // that refrescarThread waits to see change to 0.
                    KeyOrathor.SetValue("Permiso",   (int) 1, RegistryValueKind.DWord);
                    KeyOrathor.SetValue("Animacion", (int) 1, RegistryValueKind.DWord);
                    agregarInfoEnLog("OK Permiso y Animacion");

                    // bEjecuta false is the install path from modificarAddIn. Only then are the
                    // connection string, the configuration root and the version stored, so the
                    // version is recorded before setup.exe runs.
                    if (!bEjecuta)
                    {
                        // Built as ConexionRoot with "ORATHOR" appended and stored as a plain
                        // registry string.
                        string sConexion = Zalvovex.BasesDatos.Conexion .ConexionRoot + "ORATHOR";
                        string sSettings = Configuration.getConfigRoot();

                        KeyOrathor.SetValue("Conexion", sConexion, RegistryValueKind.String);
                        KeyOrathor.SetValue("Settings", sSettings, RegistryValueKind.String);
                        // This is the value getVersionAddIn returns on the next call. For the
                        // install path it is set here, before setup.exe starts.
                        KeyOrathor.SetValue("VersionAddIn", sVersion, RegistryValueKind.String);
                        agregarInfoEnLog("OK Conexion, Settings y VersionAddIn");
                    }

                    KeyOrathor.Close();
                }
            }
            catch (System.Exception exc)
            {
                agregarInfoEnLog("**214:No se pudo habilitar AddIn para Planificacion");
                // Logs first and then rethrows. Callers inside
                // permisoEjecutarPlanificacionEnProject end in its catch. The restart branch of
                // executeExternalApp has no catch of its own.
                throw exc;
            }
        }

        /// <summary>
        /// Returns the VersionAddIn string stored under HKCU\Software\KEY_ORATHOR, or "" when the
        /// key or the value is missing. A non-string value would make the cast throw
        /// InvalidCastException.
        /// </summary>
        private static string getVersionAddIn()
        {
            string sRet = "";
            using (RegistryKey KeySoftware = Registry.CurrentUser.OpenSubKey(KEY_SOFTWARE))
            {
                RegistryKey KeyOrathor = KeySoftware.OpenSubKey(KEY_ORATHOR);

                if (KeyOrathor != null)
                {
                    if (KeyOrathor.GetValue("VersionAddIn") != null)
                    {
                        sRet = (string)KeyOrathor.GetValue("VersionAddIn");
                        KeyOrathor.Close();
                        agregarInfoEnLog("**Get version addin " + sRet);
                    }
                }
            }
            return sRet;
        }


        /* Description: Detecta la instalación de una aplicación ejecutable
         * Requires: Kernel del Sistema Operativo Windows. 
         * 
         * Params: 
         *      - In:  string con el nombre de la app a ser detectada
         *      - Out: Booleano , True si se detectó, false de lo contrario. 
         *      - Out: String path a la aplicación. 
         * */
        private static bool detectoAplicacion(string sApp, out string sPath)
        {
            bool bRet = false;
            sPath = "";
            // Looks under the HKLM App Paths key, where executables register their install
            // folders. The second lookup is tried only when the first key cannot be opened.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths");
            //Compatibilidad entre SS 32 y 64 bits. 
            if (key == null)
            {
                key = Registry.LocalMachine.OpenSubKey(@"\Software\Wow6432Node\Microsoft\Windows\CurrentVersion\App Paths");

                if (key != null)
                {
                    // When neither App Paths key opens, bRet stays false and sPath stays "".
                    bRet = existeAplicacion(sApp, out sPath, key);
                }
            }
            else
            {
               bRet = existeAplicacion(sApp, out sPath, key);        
            }

            return bRet;
        }


        /* Description: Detecta la existencia de un ejecutable del sistema (por registro)
         * Requires: Kernel de Windows, Registry.cs
         * Params: 
         *      - In:  string con el nombre de la app a ser detectada
         *      - Out: Booleano , True si la encontró. False si no. 
         *      - Out: string con el path de la misma. 
         * */
        private static bool existeAplicacion(string sApp, out string sPath, RegistryKey keyApps)
        {
            bool bRet = false;
            sPath = "";

            //Agregar tantos case como apps queramos detectar. En nuestro caso, sólo nos interesa MsProjet, WFS, y ClickOnce
            switch (sApp.ToUpper())
            {
                case "WINPROJ.EXE":
                    {
                        // Opens the subkey named exactly as passed. Registry key names are
                        // case-insensitive, so the lower-case name from executeExternalApp finds
                        // it.
                        using (RegistryKey keyWinProj = keyApps.OpenSubKey(sApp))
                        {
                            if (keyWinProj != null)
                            {
                                object key = keyWinProj.GetValue("Path");
                                if (key != null)
                                {
                                    // The Path value is joined to the exe name with no separator
                                    // inserted. For example, "C:\Office12\" plus "winproj.exe"
                                    // gives "C:\Office12\winproj.exe". The method returns true
                                    // only if that file exists on disk.
                                    sPath = (string)key + sApp;
                                    bRet = File.Exists(sPath);
                                }
                            }
                        }
                    }break;
            }
       
            return bRet;
        }


        /* Description: Verifica si la máquina cumple con los requisitos para:
         *   - Planificar desde MSProject con el Add-Ins que se libero en la última versión a partir de Noviembre 
         *     del 2008 (Versiones superiores a 2.5567). 
         * Params: 
         *      - Out: Retorna true si las condiciones están establecidas correctamente. False de lo contrario.
         * */
        private static bool testCumplePrecondiciones()
        {
            // Checks three requirements in a fixed order: .NET Framework 3.5, then VSTO, then the
            // MS Project PIA. The first failure shows a warning box, writes a log entry and
            // returns false, so at most one message appears per call.
            using (RegistryKey keyNETF = Registry.LocalMachine.OpenSubKey(KEY_NETF_35))
            {
                //Chequear versiones de NETF
                if (keyNETF != null)
                {
                    object keyValue = keyNETF.GetValue("Install");
                    // A missing Install value, or any value other than 1, counts as not installed.
                    // A non-int value would throw InvalidCastException here, which the caller's
                    // catch reports.
                    if (keyValue == null || (int)keyValue != 1)
                    {
                        ZalvovexMessageBox.Show("Error: No se detectó NET Framwork 3.5 en el sistema. \nA Deberá instalarlo e iniciar Orathor. ",
                                                 "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        agregarInfoEnLog("** No se encontro NTFr 3.5");
                        return false;
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("Error: No se detectó NET Framwork 3.5 en el sistema. \nA Deberá instalarlo e iniciar Orathor. ",
                                             "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    agregarInfoEnLog("**No se encontro NTFr 3.5");
                    return false;
                    
                }
            }

            // Reached only after the .NET check passed. The same rule applies: the key must exist
            // and Install must equal 1.
            using (RegistryKey keyVSTO = Registry.LocalMachine.OpenSubKey(KEY_VSTO_30))
            {
                //Chquear versiones de VSTO
                if (keyVSTO != null)
                {
                    object keyValue = keyVSTO.GetValue("Install");
                    if (keyValue == null || (int)keyValue != 1)
                    {
                        ZalvovexMessageBox.Show("Error: No se detectó VSTO 3.0 en el sistema. \nA Deberá instalarlo e iniciar Orathor. ",
                                                 "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                        agregarInfoEnLog("** No se encontro VSTO 3.0");
                        return false;
                    }
                }
                else
                {
                    ZalvovexMessageBox.Show("Error: No se detectó VSTO 3.0 en el sistema. \nA Deberá instalarlo e iniciar Orathor. ",
                                                 "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    agregarInfoEnLog("** No se encontro VSTO 3.0");
                    return false;
                }
            }


            //chequear la versión del Ms Project PIA y del PIA Runtime
            {
                //Puede ir en cualquier unidad de disco

                string unit = null;

                // GetLogicalDrives returns roots such as "C:\". Each root gets the relative PIA
                // path appended, giving for example
                // "C:\Windows\assembly\GAC\...\Microsoft.Office.Interop.MsProject.dll".
                string[] unitLista = System.IO.Directory.GetLogicalDrives(); //Obtengo todas las unidades de disco lógicas
                bool flag = false;
                foreach (string item in unitLista)
                {
                    // The loop stops at the first drive where the file exists. The variable unit
                    // keeps that full path, but only flag decides the result.
                    unit = item + MSPROJECT_PIA07;
                    flag = System.IO.File.Exists(unit);
                    if (flag) { break; }
                }

                // No drive held the PIA file, so the third requirement fails.
                if (flag == false)
                {
                    ZalvovexMessageBox.Show("Error: No se detectó Ms Project PIA 2007 en el sistema. \nA Deberá instalarlo e iniciar Orathor. ",
                                                 "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    agregarInfoEnLog("** No se encontro MS PIA 2007");
                    return false;                   
                }
            }

            agregarInfoEnLog("OK Preciondiciones sistema");
            // All three checks passed. This is the only path that returns true.
            return true; //Si llegue hasta aca entonces SI cumple las precondiciones.

        }


        /* Description: Instala o desinstala el AddIn del Project. 
         * Requires: MS Project Instalado
         * Params: 
         *      - In: Versión del AddIn y acción a realizar (instalar o borrar). 
         * */
        //NO TOCAR. PROBADO EN VISTA 64 Y XP
        private static bool modificarAddIn(string sVersionAddIn, enum_tipo_accion eEstado)
        {
            bool bRet = false;
            string sArgumentosInstalador = "";
            string sRutaInstaller = "";
            // Uses the same drive-root rule as permisoEjecutarPlanificacionEnProject. By default
            // the target is this version's .vsto file; the INSTALAR branch replaces it.
            string sDrivePath = Application.StartupPath.Substring(0, 3); //Segura para versiones anteriores como 3.4
            string sPath_AddIn = sDrivePath + PATH_PLAN + sVersionAddIn + FILE_ADDIN;
            try
            {
                // Read before any change, so INSTALAR sees the version recorded by an earlier
                // habilitarAddIn call. BORRAR leaves this value untouched, which means a following
                // INSTALAR still reads the removed version and runs its uninstall again.
                string sVersion = getVersionAddIn();
                // VSTOInstaller.exe must be found before anything runs. If it is not found, the
                // method does nothing and returns false, even for INSTALAR, which itself runs
                // setup.exe.
                bRet = getVSTOInstallerPath(out sRutaInstaller);
                if (bRet)
                {
                    agregarInfoEnLog("OK Modificar Estado AddIn para: " + eEstado.ToString());

                    switch (eEstado)
                    {
                        // The install runs in three steps: silently uninstall any recorded earlier
                        // version with VSTOInstaller, tell the user, store the new settings, then
                        // run the new version's setup.exe.
                        case enum_tipo_accion.INSTALAR:
                            {   //Si la version anterior no es vacia, entonces le pongo a instalar vacío, para que no pida 
                                //esa configuración
                                if (sVersion . Length > 0)
                                {
                                    // Rebuilds the .vsto path from the recorded version. For
                                    // example, a recorded "V3.4" on drive "D:\" gives D:\ +
                                    // PATH_PLAN + "V3.4" + FILE_ADDIN. That path follows " /S /U "
                                    // in the installer arguments.
                                    sPath_AddIn = sDrivePath + PATH_PLAN + sVersion + FILE_ADDIN;
                                    //Primero desinstalo el viejo
                                    sArgumentosInstalador = " /S /U \"" + sPath_AddIn;
                                    agregarInfoEnLog("OK A continuacion se borrara vieja version:" + sVersion);
                                    // ejecutar blocks until the uninstaller exits, so the old
                                    // add-in is gone before the new setup starts.
                                    ejecutar(sArgumentosInstalador, sRutaInstaller);
                                }
                                // Switches the target from the .vsto file to FILE_SETUP in the new
                                // version's folder.
                                sPath_AddIn = sDrivePath + PATH_PLAN + sVersionAddIn + FILE_SETUP;
                                // The user is asked to start the application again. That matches
                                // permisoEjecutarPlanificacionEnProject returning false after an
                                // install.
                                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Atención: A continuación se instalará la Planificación. \nUna vez finalizado, ejecute nuevamente la aplicación.",
                                    "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);

                                agregarInfoEnLog("OK A continuacion se instalara version:" + sVersionAddIn);
                                sArgumentosInstalador = string.Empty;//NO IMPORTAN ESTOS PARAMETROS
                                sRutaInstaller = sPath_AddIn;
                                // Stores Permiso, Animacion, Conexion, Settings and the new
                                // VersionAddIn before setup.exe runs. If this throws, the setup
                                // below is never started.
                                habilitarAddIn(false, sVersionAddIn);
                                break;
                            }

                        case enum_tipo_accion.BORRAR:
                            {
                                // The path is built from sVersionAddIn, which callers pass as the
                                // version currently recorded in the registry. VersionAddIn is not
                                // cleared afterwards.
                                sArgumentosInstalador = " /S /U \"" + sPath_AddIn + "\"";
                                break;

                            }
                    }

                    //NO TOCAR - ANDA OK
                    ejecutar(sArgumentosInstalador, sRutaInstaller);
                }
            }
            catch (System.Exception exc)
            {
                throw exc;
            }

            // Reports whether VSTOInstaller.exe was found and the chosen program was run. It does
            // not reflect that program's exit code.
            return bRet;
        }

        /* Description: Ejecuta una aplicación con determinados parametros y path hacia el ejecutable del programa. 
         * Requires: 
         *      - In: Parametros del proceso. 
         *      - In: Filename Path hacia el ejecutable. 
         * 
         * */
        /*TESTIADO Y DOCUMENTADO PARA 64bits - AMD
         * Si se modifica algún comportamiento aquí o se agregan más casos de sVersionExternaApp,
         * Debe documentarse el cambio y volver a testiarse en máquinas con problemas / errores. 
         * */
       private static void ejecutar(string sInstallerArgs, string sExecPath)
        {
            Process process = null;
            try
            {
                // Builds the process from a path and an argument string. modificarAddIn passes
                // either VSTOInstaller.exe with uninstall arguments or a setup.exe with empty
                // arguments.
                process = new Process();
                process.StartInfo.Arguments = sInstallerArgs;
                process.StartInfo.FileName = sExecPath;
                process.Start();
                // Blocks the caller until the launched program exits. That is why an uninstall
                // always finishes before the install that follows it.
                process.WaitForExit();
                //Para evaluar errores, por ahora no los hay. El instalador tiene que hacer todo el trabajo.
                agregarInfoEnLog("OK Ejecucion de VSTOInstaller.exe");
                int exitCode = process.ExitCode;
            }
            catch (System.Exception exc)
            {
                agregarInfoEnLog("**414: No se pudo ejecutar VSTOInstaller.exe");
                throw exc;
            }
            finally
            {
                process.Close();
            } 
        }


       /* Description: Detecta si la máquina contiene el path en el sistema del Instalador de ClickOnce (VSTO). 
        * Requires: No tiene
        * Params: 
        *       - Out: Path Where the VSTOInstall.exe is located to be used later.
        *       - Out: Booleano. True si pudo determinarlo, false de lo contrario. 
        * */
        /* --- Testiadas en máquinas de 64 y 32 bits.
         * --- Documentada
         * --- No Tocar
         * */
        private static bool getVSTOInstallerPath(out string sPath)
        {
            // Returns with sPath "" and false when no drive holds the installer.
            sPath = "";
            string sProgramFiles; 
            string sArcProgramFiles;  
            
            bool bProgFiles;
            bool bArcProgramFiles;

            string[] lsUnidades = System.IO.Directory.GetLogicalDrives(); //Obtengo todas las unidades de disco lógicas
            bool bEstaEnDisco = false;
            // Each logical drive root is tried with both the English and the Spanish "Program
            // Files" folder names. The first drive with either file wins.
            foreach (string unidad in lsUnidades)
            {
                sProgramFiles = unidad + @"\Program Files\Common Files\Microsoft Shared\VSTO\9.0\VSTOInstaller.exe";
                sArcProgramFiles = unidad + @"\Archivos de Programa\Archivos Comunes\Microsoft Shared\VSTO\9.0\VSTOInstaller.exe";
                         
                bProgFiles = File.Exists(sProgramFiles);
                bArcProgramFiles = File.Exists(sArcProgramFiles);

                if ( bArcProgramFiles || bProgFiles )
                {
                    // When both paths exist on the same drive, the English "Program Files" path is
                    // preferred.
                    sPath = bProgFiles ? sProgramFiles : sArcProgramFiles;
                    bEstaEnDisco = true;
                    break;
                }
            }

            if (bEstaEnDisco)
                agregarInfoEnLog("OK VSTOInstaller.exe");
            else
                agregarInfoEnLog("** No se encontro VSTOInstaller.exe");

            // modificarAddIn uses this result as its own return value.
            return bEstaEnDisco;

        }



        /* Description: Abre un navegador web en la direccion url indicada en el parámetro sTarget. 
         * Requires: Existencia de un navegador de Internet en el sistema. 
         *           Conexión hacia internet. 
         * Params: 
         *      - In: URL a Abrir. 
         *      - Out: Global - Si ocurrio un error. 
         * WEB
       */
        private static void abrirNavegadorWeb(string sTarget)
        {
            // Process.Start with a URL or document path lets the Windows shell pick the handler,
            // so no browser executable is named here.
            try
            {
                System.Diagnostics.Process.Start(sTarget);
            }
            catch (Win32Exception exception)
            {
                // Only a Win32Exception with this exact ErrorCode produces the "no browser
                // detected" message. Any other Win32Exception is caught and nothing is shown.
                // Non-Win32 exceptions go to the general catch below.
                if (exception.ErrorCode == -2147467259)
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Error: No se detectó navegador de internet en el sistema. La Planificación no puede ejecutarse. ",
                                         "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
            catch (System.Exception exc)
            {
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Error: " + exc.Message + ". La Planificación no puede ejecutarse. ",
                                        "ZALVOVEX Orathor", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
            }
        }

        /* Description: Agrega texto al log para eventualmente testiar errores o volcas info. 
         * Requires: OS path c: existente.
         * Params: 
         *      - IN: String a agregar. Potencialmente retornar un código para buscar en ZALVOVEX puede ser útil. 
         */
        private static void agregarInfoEnLog(string sTexto)
         {
            string nameLogFile = "logInstalacion.txt";
            // Logging happens only when "c:\Zalvovex\Planificacion\" exists; otherwise the entry is
            // dropped silently.
            string sPath = "c:" + PATH_PLAN;

            if (System.IO.Directory.Exists(sPath))
            {
                sPath = sPath + nameLogFile;
            }
            else { return; }  
           
           // Creates the log file on first use and appends afterwards. Every call opens and closes
           // the file once.
           StreamWriter writer = (!File.Exists(sPath) ? File.CreateText(sPath): File.AppendText(sPath));             

             // Each entry is framed as a blank line, a separator, the local time, the text,
             // another separator and a blank line.
             writer.WriteLine();
             writer.WriteLine("================================================");
             writer.WriteLine(DateTime.Now);
             writer.WriteLine(sTexto);
             writer.WriteLine("================================================");
             writer.WriteLine();
             writer.Close();

         }

        /// <summary>
        /// Maps six workflow screen ids to new form instances. exeGenexus stays empty, so an id
        /// without a case opens nothing. executeWithParameters has no "15" prefix, so these ids
        /// arrive only through execute(scrId, MODULO_WORKFLOW).
        /// </summary>
        static private void executeWorkflow(string scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            // Each matched case builds a new form on every call; nothing here reuses an open one.
            switch (scrId)
            {
                case "1500001": form = new VelvoRia.WinForms.Workflow.Designer.FormWorkflowDesigner();
                    break;
                case "1500004": form = new VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas.FormAsignarTareas();
                    break;
                case "1500016": form = new VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas.FormBandejaDeEntrada();
                    break;
                case "1500017": form = new VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas.FormBandejaDeSalida();
                    break;
                case "1500019": form = new VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas.FormTareasAdministrativas();
                    break;
                case "1500021": form = new VelvoRia.WinForms.Workflow.AgendaDeTareas.Tareas.FormInformeDeTareas();
                    break;
            }
            
            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Removes the entry with the form's Name, so the next mostrarForm for that name stores a
        /// new instance. A name that is not present is ignored.
        /// </summary>
        public static void liberarForm(Form form)
        {
            if (objHashtableForms.ContainsKey(form.Name))
                objHashtableForms.Remove(form.Name);
        }

        /// <summary>
        /// Returns the stored instance when a form with the same Name is already registered. For
        /// example, a second request that builds a new RolesBoundInitialForm gets the first one
        /// back, and the newly built argument is not kept here.
        /// </summary>
        public static Form mostrarForm(Form form)
        {
            if (!objHashtableForms.ContainsKey(form.Name))
                objHashtableForms.Add(form.Name, form);

            // After the add above, the key is always present, so this lookup cannot fail.
            return objHashtableForms[form.Name];
        }

        /// <summary>
        /// Public entry that dispatches by module name and then clears parameters. Callers that
        /// need a search pattern should go through executeWithParameters, which sets the field
        /// right before calling this.
        /// </summary>
        public static void execute(String scrId, String modulo)
        {
            // MODULO_INFORMES, an empty string and any unknown name match no case. For them only
            // the parameters reset below runs.
            switch (modulo)
            {
                case MODULO_SEGURIDAD:
                    executeSeguridad(scrId);
                    break;
                case MODULO_COMUNES:
                    executeComunes(scrId);
                    break;
                case MODULO_TERCEROS:
                    executeTerceros(scrId);
                    break;
                case MODULO_CONTABILIDAD:
                    executeContabilidad(scrId);
                    break;
                 case MODULO_CARTERA:
                    executeCartera(scrId);
                    break;
                case MODULO_FACTURACION:
                    executeFacturacion(scrId);
                    break;
                case MODULO_IMPUTACIONCOSTOS:
                    executeImputacionCostos(scrId);
                    break;
                  case MODULO_PROMOTORA:
                    executePromotora(scrId);
                    break;
                case MODULO_PRESUPUESTOSPROMOTORA:
                    executePresupuestosPromotora(scrId);
                    break;
                case MODULO_GESTION:
                    executeGestion(scrId);
                    break;
                case MODULO_GESTIONCOMERCIAL:
                    executeGestionComercial(scrId);
                    break;
                case MODULO_PRESUPUESTOSOBRA:
                    executePresupuestosObra(scrId);
                    break;
                case MODULO_CRM:
                    executeCRM(scrId);
                    break;
                case MODULO_WORKFLOW:
                    executeWorkflow(scrId);
                    break;
            }

            // Cleared after every dispatch, so a search pattern applies to the one screen opened
            // by this call.
            parameters = "";
        }

        /// <summary>
        /// Opens either a form or an external exe. When form is null and exeGenexus is empty (an
        /// unknown id, or a case whose condition left both unset), nothing happens and no error is
        /// raised.
        /// </summary>
        static private void execute(Form form, String exeGenexus, String scrId)
        {
            if (form != null)
            {
                // Only forms derived from InitialForm receive the search pattern, and only when
                // executeWithParameters supplied non-empty text.
                if ((form is InitialForm) && !parameters.Equals(""))
                    (form as InitialForm).setSearchPattern(parameters);

                // The form is passed to the main menu window's addFormMDI. Forms obtained through
                // mostrarForm may be passed again on later clicks.
                ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().addFormMDI(form);
            }
            else
            {
                if (!exeGenexus.Equals(""))
                {
                    // The first launch for a screen id checks the file and starts the exe. Later
                    // clicks restart the stored Process only if it has exited. A copy that is
                    // still running is left as it is.
                    if (!objHashtableProcesos.ContainsKey(scrId))
                    {
                        // The exe is looked up in the application's startup folder. A missing file
                        // raises FileNotFoundException to the caller instead of showing a message
                        // here.
                        if (File.Exists(getExecutionPath() + "\\" + exeGenexus))
                        {
                            //Si el sistema operativo es uno de vista, seteamos la resolucion de pantalla
                            //para cada uno de los winexec, de forma tal que la aplicacion pueda abrir su
                            //ventana a 1024x768, y no sea en windows mode 640x480.
                            if (BrariTor.General.GetSistemaOperativo().Equals(TipoSO.WindowsVista) || BrariTor.General.GetSistemaOperativo().Equals(TipoSO.Windows7))
                            {
                                //Al cadena debe estar en formato doble ///, ; pero como la clase Esta escapeando cada caracter ya que es un reemplazo
                                //Hace que sea necesario escribir ///// para un error de 2/ (string interpretado por C#, escapeo, y registro)
                                cadenaRegistro = (getExecutionPath() + "\\" + exeGenexus).Replace(@"\\", @"\");
                                // Passes HKCU, the Layers key path, the executable path as the
                                // value name and WINDOWS_VISTA_VALOR to
                                // RegistroDeWindows.EscribirRegistro. The Replace above collapses
                                // a doubled separator: "C:\App\\UTBancos.exe" becomes
                                // "C:\App\UTBancos.exe".
                                RegistroDeWindows.EscribirRegistro(Registry.CurrentUser, WINDOWS_VISTA_RUTA, cadenaRegistro, WINDOWS_VISTA_VALOR);
                            }

                            // Keyed by screen id, not by exe name. Two ids that map to the same
                            // exe start two separate processes.
                            objHashtableProcesos.Add(scrId, Process.Start(getExecutionPath() + "\\" + exeGenexus));
                        }
                        else
                            throw new FileNotFoundException("El archivo <" + exeGenexus + "> no existe!");
                    }
                    else
                    {
                        //Si el proceso seleccionado está cerrado vuelvo a levantarlo
                        if (((System.Diagnostics.Process)(objHashtableProcesos[scrId])).HasExited)
                            ((System.Diagnostics.Process)(objHashtableProcesos[scrId])).Start();
                    }
                }
            }
        }

        /// <summary>
        /// Launches MS Project for the planning screen. The first launch goes through detection,
        /// precondition checks and possible add-in install. Later clicks restart MS Project only if
        /// the stored process has exited.
        /// </summary>
        private static void executeExternalApp(string sVersionexternalApp, String scrId)
        {
            //Configuro la animación a detener en el background correspondiente. (Dos animaciones distintas).
            //Esto debe ir fuera del Case porque puede ser que en el background el tid de la animación sea nulo, 
            //si no hay módulos abiertos.
            objAnimacion = new Zalvovex.Interfaces.Animacion(((IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());

            // Nothing is stored when detection or permission fails, so the next click repeats the
            // full check sequence, including any install prompt.
            if (!objHashtableProcesos.ContainsKey(scrId))
            {
                string sPath_project;
             
                // Looks up winproj.exe through the App Paths registry key, and on success receives
                // its full path.
                if (detectoAplicacion("winproj.exe", out sPath_project))
                {
                    // Continues only when the add-in is already registered at the requested
                    // version. Install and update paths return false here, so MS Project is not
                    // started in the same click.
                    if (permisoEjecutarPlanificacionEnProject(sVersionexternalApp)) 
                        {
                            //Thread para refrescar el explorador luego de cargar el addin.
                            Thread Refrescar = new Thread(new ThreadStart(refrescarThread));
                            // Started before MS Project, so the animation runs during its load.
                            // The thread stops the animation when Animacion turns 0 or after 60
                            // seconds.
                            Refrescar.Start();
                            ProcessStartInfo proc = new ProcessStartInfo(sPath_project);
                            proc.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                            // Started minimized from the path found in App Paths and stored under
                            // the screen id for the restart branch and for killProcesses.
                            objHashtableProcesos.Add(scrId, Process.Start(proc));
                        }
                }
                else
                {
                    // Thrown to the caller when winproj.exe is not registered or its file is
                    // missing.
                    throw new FileNotFoundException("Microsoft Office Project no fue detectado en el sistema, la Planificación no puede continuar.");
                }
            }
            else
            {
                //Si el proceso seleccionado está cerrado vuelvo a levantarlo
                if (((Process)(objHashtableProcesos[scrId])).HasExited)
                {
                    //Habilito para que no vuelva a preguntar por la instalación the addin. 
                    habilitarAddIn(true, sVersionexternalApp);

                    // The restart skips the install checks. The habilitarAddIn call above resets
                    // Animacion to 1 first, so this new thread waits again for the add-in to
                    // report it has loaded.
                    Thread Refrescar = new Thread(new ThreadStart(refrescarThread));
                    Refrescar.Start();
                    ((Process)(objHashtableProcesos[scrId])).Start();
                }

            }
        }

        /// <summary>
        /// The permission check comes first, so a denied id never touches parameters or dispatches.
        /// Permission is decided by the main menu form's tienePermisos.
        /// </summary>
        public static void executeWithParameters(String scrId, String parameters)
        {
            if (ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().tienePermisos(scrId))
            {
                // The parameter has the same name as the static field, so the field is qualified
                // with the class name. The value is consumed by the private execute and cleared by
                // execute(scrId, modulo).
                Loader.parameters = parameters;
                String modulo = "";
                // The first two characters pick the module. For example, "0500093" gives "05",
                // which maps to MODULO_CARTERA and then executeCartera. An id shorter than two
                // characters makes Substring throw ArgumentOutOfRangeException.
                switch (scrId.Substring(0, 2))
                {
                    case "01": modulo = MODULO_SEGURIDAD;
                        break;
                    case "02": modulo = MODULO_COMUNES;
                        break;
                    case "03": modulo = MODULO_TERCEROS;
                        break;
                    case "04": modulo = MODULO_CONTABILIDAD;
                        break;
                    case "05": modulo = MODULO_CARTERA;
                        break;
                    case "06": modulo = MODULO_FACTURACION;
                        break;
                    case "07": modulo = MODULO_IMPUTACIONCOSTOS;
                        break;
                    case "08": modulo = MODULO_PROMOTORA;
                        break;
                    case "09": modulo = MODULO_PRESUPUESTOSPROMOTORA;
                        break;
                    case "10": modulo = MODULO_GESTION;
                        break;
                    case "11": modulo = MODULO_GESTIONCOMERCIAL;
                        break;
                    case "12": modulo = MODULO_PRESUPUESTOSOBRA;
                        break;
                    // "13" maps to MODULO_INFORMES, which execute(scrId, modulo) does not handle,
                    // so these ids open nothing. Prefixes with no case, such as "15", leave modulo
                    // as "" with the same result.
                    case "13": modulo = MODULO_INFORMES;
                        break;
                    case "14": modulo = MODULO_CRM;
                        break;
                }
                // Called even when modulo stayed empty, so parameters is still cleared.
                execute(scrId, modulo);
            }
            else
                ZalvovexMessageBox.Show("Permisos insuficientes para ejecutar esta opcion");
        }
       
        /// <summary>
        /// Kills each tracked process that is still running. The table entries remain, so a later
        /// click for the same id takes the restart branch on the exited Process.
        /// </summary>
        public static void killProcesses()
        {
            //Finalizo todos los modulos abiertos
            foreach (Process process in objHashtableProcesos.Values)
                if (!process.HasExited) process.Kill();
        }

        /// <summary>
        /// The startup folder is where every external module exe is expected. It is also the base
        /// for the drive root used by the add-in paths.
        /// </summary>
        public static string getExecutionPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }
     
        #region Executer

        /// <summary>
        /// Cartera ids mostly map to external exes. The ids "0500080" and "0500081" build
        /// in-process forms instead.
        /// </summary>
        static private void executeCartera(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "0500093": exeGenexus = "UTModCC.exe";
                    break;
                case "0500094": exeGenexus = "UTModDCC.exe";
                    break;
                case "0500095": exeGenexus = "UWAgruECC.exe";
                    break;
                case "0500096": exeGenexus = "UWAceCEfe.exe";
                    break;
                case "0500097": exeGenexus = "UWRecpag.exe";
                    break;
                case "0500098": exeGenexus = "UWRecTal.exe";
                    break;
                case "0500099": exeGenexus = "UWRecTran.exe";
                    break;
                case "0500100": exeGenexus = "UWImpagCC.exe";
                    break;
                case "0500101": exeGenexus = "UWSalRiCC.exe";
                    break;
                case "0500102": exeGenexus = "UWRemCC.exe";
                    break;
                case "0500103": exeGenexus = "UWRemPigCC.exe";
                    break;
                case "0500104": exeGenexus = "UWRemCobCC.exe";
                    break;
                case "0500105": exeGenexus = "UWCobCesEf.exe";
                    break;
                case "0500106": exeGenexus = "UWRecDtoCC.exe";
                    break;
                case "0500107": exeGenexus = "UWRemAnuDCC.exe";
                    break;
                case "0500108": exeGenexus = "UWRecPigCC.exe";
                    break;
                case "0500109": exeGenexus = "UWRemAnuCC.exe";
                    break;
                case "0500110": exeGenexus = "UWEfePteC.exe";
                    break;
                case "0500111": exeGenexus = "UWLDtoCob.exe";
                    break;
                case "0500112": exeGenexus = "UWLPigCob.exe";
                    break;
                case "0500113": exeGenexus = "UWEfeAcNRec.exe";
                    break;
                case "0500114": exeGenexus = "UWDocNRec.exe";
                    break;
                case "0500115": exeGenexus = "UWEfPteEC.exe";
                    break;
                case "0500116": exeGenexus = "UWEfPteRe.exe";
                    break;
                case "0500117": exeGenexus = "UWEfPteRm.exe";
                    break;
                case "0500118": exeGenexus = "UWEfDto.exe";
                    break;
                case "0500119": exeGenexus = "UWEfDtoRe.exe";
                    break;
                case "0500120": exeGenexus = "UWEfDtoAn.exe";
                    break;
                case "0500121": exeGenexus = "UWEfPig.exe";
                    break;
                case "0500122": exeGenexus = "UWEfPigNo.exe";
                    break;
                case "0500123": exeGenexus = "UWEfPigRe.exe";
                    break;
                case "0500124": exeGenexus = "UWEfPigAn.exe";
                    break;
                case "0500125": exeGenexus = "UWCCEfeBlo.exe";
                    break;
                case "0500126": exeGenexus = "UWPrevRMenv.exe";
                    break;
                case "0500127": exeGenexus = "UWHistCC.exe";
                    break;
                case "0500128": exeGenexus = "UWLisSitCli.exe";
                    break;
                case "0500129": exeGenexus = "UWLisSitEmp.exe";
                    break;
                case "0500130": exeGenexus = "URDisRieDom.exe";
                    break;
                case "0500131": exeGenexus = "URDisRieEmp.exe";
                    break;
                case "0500132": exeGenexus = "UWCtrlImp.exe";
                    break;
                case "0500133": exeGenexus = "UTModCP.exe";
                    break;
                case "0500134": exeGenexus = "UWAcePEf.exe";
                    break;
                case "0500135": exeGenexus = "UWPagEfCP.exe";
                    break;
                case "0500136": exeGenexus = "UWDomEfCP.exe";
                    break;
                case "0500137": exeGenexus = "UWAgrEFCP.exe";
                    break;
                case "0500138": exeGenexus = "UWDAgruCP.exe";
                    break;
                case "0500139": exeGenexus = "UWAltModRet.exe";
                    break;
                case "0500140": exeGenexus = "UWConfac.exe";
                    break;
                case "0500141": exeGenexus = "UWGenPagM.exe";
                    break;
                case "0500142": exeGenexus = "UWDomPagCP.exe";
                    break;
                case "0500143": exeGenexus = "UWImpPagCP.exe";
                    break;
                // Taken from a factory getter rather than constructed here, so which instance is
                // returned depends on ModuloCarteraPagos.
                case "0500081": form = ORATHOR.Comunicacion.ModuloCartera.ModuloCarteraPagos.getFormGeneracionEimpresionPagares();
                    break;
                case "0500144": exeGenexus = "UWRImpPagCP.exe";
                    break;
                case "0500145": exeGenexus = "UWConPCP.exe";
                    break;
                case "0500146": exeGenexus = "UWAnuPCp.exe";
                    break;
                case "0500080": form = new VelvoRia.WinForms.Cartera.Pagos.Pagares.Cuaderno68ConfirmingForm();
                    break;
                case "0500147": exeGenexus = "UWGenTrans.exe";
                    break;
                case "0500148": exeGenexus = "MReceTra.exe";
                    break;
                case "0500149": exeGenexus = "UWEfePteP.exe";
                    break;
                case "0500150": exeGenexus = "UWLDomPag.exe";
                    break;
                case "0500151": exeGenexus = "UWLPPProveedor.exe";
                    break;
                case "0500152": exeGenexus = "UWLPDProv.exe";
                    break;
                case "0500153": exeGenexus = "UWCPEfeBlo.exe";
                    break;
                case "0500154": exeGenexus = "UWLRetFac.exe";
                    break;
                case "0500155": exeGenexus = "UWLGenFTra.exe";
                    break;
                case "0500156": exeGenexus = "UWLTraGPt.exe";
                    break;
                case "0500157": exeGenexus = "UWPrevPagos.exe";
                    break;
                case "0500158": exeGenexus = "UWLPrevPag.exe";
                    break;
                case "0500159": exeGenexus = "UWLPrePagC.exe";
                    break;
                case "0500160": exeGenexus = "UWBFacAbo.exe";
                    break;
                case "0500161": exeGenexus = "UWPrevCob.exe";
                    break;
                case "0500162": exeGenexus = "UWRieTer.exe";
                    break;
                // Same exe as "0500157". Since processes are tracked per screen id, opening both
                // ids starts two copies of UWPrevPagos.exe.
                case "0500163": exeGenexus = "UWPrevPagos.exe";
                    break;
                case "0500165": exeGenexus = "UTParMora.exe";
                    break;
                case "0500166": exeGenexus = "uwIntMora.exe";
                    break;
                case "0500167": exeGenexus = "UWPromRaz.exe";
                    break;
                case "0500168": exeGenexus = "uwRecCobMUPI.exe";
                    break;
                case "0500169": exeGenexus = "uwLogMora.exe";
                    break;
                case "0500170": exeGenexus = "uwProvMora.exe";
                    break;
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Several ids depend on Configuration.DevelopmentMode. When it is true they open a new
        /// in-process form; otherwise they start the matching exe.
        /// </summary>
        static private void executeComunes(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "0200084":
                    form = new ORATHOR.ModuloComunes.Configuraciones.PlantillasWordBoundForm();
                    break;
                case "0200086": form = ORATHOR.Comunicacion.ModuloComunes.getFormSeparadorDecimales();
                    break;
                // An example of the DevelopmentMode split: with it true a TipoDeIvaBoundForm opens
                // in-process, and with it false UTIvasNU.exe is started.
                case "0200125": 
                    if (Configuration.DevelopmentMode)
                        form = new ORATHOR.ModuloComunes.Ficheros.TiposDeIva.TipoDeIvaBoundForm();
                    else
                        exeGenexus = "UTIvasNU.exe";
                    break;
                case "0200095":
                    form = new ORATHOR.ModuloComunes.Ficheros.Paises.PaisesBoundForm();
                    break;
                case "0200142":
                    form = new ORATHOR.ModuloComunes.Ficheros.Empresas.EmpresaBoundFormTest();
                    break;
                case "0200096": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloComunes.Ficheros.Provincias.ProvinciasBoundForm(); else exeGenexus = "UTProvNU.exe";
                    break;
                case "0200090": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloComunes.Ficheros.CodigoPostales.CodigoPostalBoundForm(); else exeGenexus = "UTCPosNU.exe";
                    break;
                // The form getter receives the screen id and the current user's group from
                // DatosUser.Grupo. Outside development mode the exe is started instead. The same
                // applies to "0200088".
                case "0200127": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloComunes.getFormDelegaciones(scrId, VelvoRia.LogicaNegocio.DatosUser.Grupo); else exeGenexus = "UTGDelegaciones.exe";
                    break;
                case "0200089": exeGenexus = "UTBancos.exe";
                    break;
                case "0200092": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones.DomiciliacionBoundForm(); else exeGenexus = "UTDomiciliaciones.exe";
                    break;
                // Both branches open a form here, just from different sources, so no exe is ever
                // started for this id.
                case "0200093": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloComunes.Ficheros.Domiciliaciones.RangosDocumentos.RangosDocumentosBoundForm(); else form = ORATHOR.Comunicacion.ModuloComunes.getFormRangosDocumentos();
                    break;
                case "0200100": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloComunes.Ficheros.Timbres.TimbresBoundForm(); else exeGenexus = "UTReMTimbres.exe";
                    break;
                case "0200131": if (Configuration.DevelopmentMode) form = new VelvoRia.WinForms.Comunes.Ficheros.FormaDePago.FormaDePagoInitialForm();else exeGenexus = "UTFPago.exe";
                    break;
                case "0200112":  exeGenexus = "UTModImpPB.exe"; 
                    break;
                case "0200102": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloComunes.Ficheros.ZonasTributarias.ZonasTributariasBoundForm(); else exeGenexus = "UTZonTri.exe";
                    break;
                case "0200097": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloComunes.getFormRetenciones(); else exeGenexus = "UTRetenciones.exe";
                    break;
                case "0200098": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloComunes.Ficheros.TablaIPC.TablaIPCBoundForm(); else exeGenexus = "UTIPC.exe";
                    break;
                case "0200099": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloComunes.getFormAltaConsultaModificacion(); else exeGenexus = "UWIBIS.exe";
                    break;
                case "0200088": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloComunes.getFormACMSubvencionesAlquileres(scrId, VelvoRia.LogicaNegocio.DatosUser.Grupo); else exeGenexus = "UWAlqSub.exe";
                    break;
                case "0200113": exeGenexus = "URLProvNu.exe";
                    break;
                case "0200115": exeGenexus = "URLBanNu.exe";
                    break;
                case "0200116": exeGenexus = "URLIvaNu.exe";
                    break;
                case "0200117": exeGenexus = "URLDomi.exe";
                    break;
                case "0200118": exeGenexus = "URLTim.exe";
                    break;
                case "0200119": exeGenexus = "URLFPago.exe";
                    break;
                case "0200120": exeGenexus = "UWIntMora.exe";
                    break;
                case "0200114": exeGenexus = "URlCPNu.exe";
                    break;
                case "0200133": form = new VelvoRia.WinForms.Comunes.Configuraciones.TraduccionesInitialForm();
                    break;
                case "0200135": form = new VelvoRia.WinForms.Comunes.Configuraciones.IdiomaInitialForm();
                    break;
                // These three screens go through mostrarForm. A second request returns the first
                // registered instance with the same Name instead of the newly built form.
                case "0200137": form = mostrarForm(new VelvoRia.WinForms.Comunes.Ficheros.AgenciasBancariasBoundForm());
                    break;
                case "0200138": form = mostrarForm(new VelvoRia.WinForms.Comunes.Ficheros.Monedas.MonedasBoundForm());
                    break;
                case "0200140": form = mostrarForm(new VelvoRia.WinForms.Comunes.Ficheros.Monedas.TipoCambioBoundForm());
                    break;
                case "0200141": exeGenexus = "nUniMed.exe";
                    break;
                case "0200144": form = new ORATHOR.ModuloComunes.Configuraciones.ImpresionPlantillasBoundForm();
                    break;
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Contabilidad maps most ids to external exes. A few ids open in-process forms, either
        /// built here or taken from the ModuloContabilidad getters.
        /// </summary>
        static private void executeContabilidad(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;
            
            switch (scrId)
            {
                case "0400117": exeGenexus = "MOREmpre.exe";
                    break;
                case "0400118": exeGenexus = "UTMaesCuen.exe";
                    break;
                case "0400119": exeGenexus = "UTEjMPlan.exe";
                    break;
                case "0400120": exeGenexus = "UWCCtaDV.exe";
                    break;
                case "0400121": form = new VelvoRia.WinForms.ModuloContabilidad.ConfiguracionContable.Ficheros.CopiarPlanCuentasForm();
                    break;
                case "0400122": exeGenexus = "URLMaesCue.exe";
                    break;
                case "0400123": exeGenexus = "UWLiPGC.exe";
                    break;
                case "0400124": exeGenexus = "UPLLaAltAsto.exe";
                    break;
                case "0400125": exeGenexus = "mmodasi.exe";
                    break;
                case "0400126": exeGenexus = "UWDesAsto.exe";
                    break;
                case "0400127": exeGenexus = "UWCNroAsto.exe";
                    break;
                case "0400128": exeGenexus = "mcasto.exe";
                    break;
                case "0400104": form = ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.getFormCopiaAsientos();
                    break;
                case "0400129": exeGenexus = "UWActCon.exe";
                    break;
                case "0400130": exeGenexus = "mCoCont.exe";
                    break;
                case "0400131": exeGenexus = "mCoConA.exe";
                    break;
                case "0400132": exeGenexus = "UWCoMCont.exe";
                    break;
                case "0400133": exeGenexus = "UWCoEsc.exe";
                    break;
                case "0400134": exeGenexus = "uConIntA.exe";
                    break;
                case "0400135": exeGenexus = "uContAlb.exe";
                    break;
                case "0400136": exeGenexus = "uReCoEsc.exe";
                    break;
                case "0400137": exeGenexus = "UWConCta.exe";
                    break;
                case "0400138": exeGenexus = "UWDesConCta.exe";
                    break;
                case "0400106": form = ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.getFormConciliacionProveedores();
                    break;
                case "0400139": exeGenexus = "UWbefastoP.exe";
                    break;
                case "0400140": exeGenexus = "UWbefastC.exe";
                    break;
                case "0400141": exeGenexus = "MCONSEXT.exe";
                    break;
                case "0400142": exeGenexus = "UWConsDiario.exe";
                    break;
                // "0400141" and "0400143" both start MCONSEXT.exe, and "0400142" and "0400144"
                // both start UWConsDiario.exe. Each id gets its own tracked process.
                case "0400143": exeGenexus = "MCONSEXT.exe";
                    break;
                case "0400144": exeGenexus = "UWConsDiario.exe";
                    break;
                case "0400145": exeGenexus = "UWConCtaExp.exe";
                    break;
                case "0400146": exeGenexus = "UWConsBalance.exe";
                    break;
                case "0400147": exeGenexus = "UWBalance.exe";
                    break;
                case "0400148": exeGenexus = "UWConFacRe.exe";
                    break;
                case "0400149": exeGenexus = "UWConFacSo.exe";
                    break;
                case "0400150": exeGenexus = "MDECIVA.exe";
                    break;

                case "0400151": exeGenexus = "UWLRet.exe";
                    break;
                case "0400152": exeGenexus = "UWLRetFac.exe";
                    break;
                case "0400153": exeGenexus = "UWLRetAIv.exe";
                    break;
                case "0400154": exeGenexus = "UWLIPendD.exe";
                    break;
                case "0400155": exeGenexus = "UWInf347.exe";
                    break;
                case "0400156": exeGenexus = "UTN1INF.exe";
                    break;
                case "0400157": exeGenexus = "UTLinCtaInf.exe";
                    break;
                case "0400158": exeGenexus = "URLisConCta.exe";
                    break;
                case "0400159": exeGenexus = "UWImpCtaAn.exe";
                    break;
                case "0400160": exeGenexus = "UWPass.exe";
                    break;
                case "0400161": exeGenexus = "UWPass1.exe";
                    break;
                case "0400162": exeGenexus = "UWPeryGan.exe";
                    break;
                case "0400163": exeGenexus = "UWACierreEje.exe";
                    break;
                case "0400164": exeGenexus = "UWAProvAper.exe";
                    break;
                case "0400165": exeGenexus = "UWborasiregcieaper.exe";
                    break;
                case "0400166": exeGenexus = "UTGESTRU1.exe";
                    break;
                case "0400167": exeGenexus = "UWDGesTru.exe";
                    break;
                case "0400168": exeGenexus = "UWCEGE.exe";
                    break;
                case "0400169": exeGenexus = "UWLConfGE.exe";
                    break;
                case "0400170": exeGenexus = "UWLPlaGE.exe";
                    break;
                case "0400171": exeGenexus = "UWAPlaGE.exe";
                    break;
                case "0400172": exeGenexus = "UTFamilias.exe";
                    break;
                case "0400173": exeGenexus = "UTSFAMINM.exe";
                    break;
                case "0400174": exeGenexus = "UTInmovilizado.exe";
                    break;
                case "0400175": exeGenexus = "UWCalAmo.exe";
                    break;
                case "0400176": exeGenexus = "MInVenIn.exe";
                    break;
                case "0400177": exeGenexus = "UWInventario.exe";
                    break;
                case "0400178": exeGenexus = "UWConfCont.exe";
                    break;
                case "0400179": exeGenexus = "UWListSitIn.exe";
                    break;
                case "0400103": form = ORATHOR.Comunicacion.ModuloContabilidad.IndicadoresCalidad.getPruebaFormCalidad();
                    break;
                case "0400180": exeGenexus = "UWbpro.exe";
                    break;
                case "0400181": exeGenexus = "UWbcli.exe";
                    break;
                case "0400182": exeGenexus = "UPAsigno.exe";
                    break;
                case "0400183": exeGenexus = "UPTFAsi.exe";
                    break;
                // Same exe as "0400182", tracked separately under its own id.
                case "0400184": exeGenexus = "UPAsigno.exe";
                    break;
                case "0400185": exeGenexus = "UPARCPago.exe";
                    break;
                case "0400186": exeGenexus = "UTTEfecCob.exe";
                    break;
                case "0400187": exeGenexus = "UPActFVtoCC.exe";
                    break;
                case "0400188": exeGenexus = "UPVOriAceCP.exe";
                    break;
                case "0400189": exeGenexus = "UPMovErr.exe";
                    break;
                case "0400190": exeGenexus = "UPBTC.exe";
                    break;
                case "0400191": exeGenexus = "UPMovErr2.exe";
                    break;
                case "0400192": exeGenexus = "UPActCliFac.exe";
                    break;
                case "0400193": exeGenexus = "UPPlanRel.exe";
                    break;
                case "0400194": exeGenexus = "UPCtaErr.exe";
                    break;
                case "0400195": exeGenexus = "UPActCTeFac.exe";
                    break;
                case "0400196": exeGenexus = "UPActProFac.exe";
                    break;
                case "0400197": exeGenexus = "URLisFac.exe";
                    break;
                case "0400198": exeGenexus = "UPContNex.exe";
                    break;
                case "0400199": exeGenexus = "UTTraCarPag.exe";
                    break;
                case "0400200": exeGenexus = "UPProIVA.exe";
                    break;
                case "0400201": exeGenexus = "UPActDPP.exe";
                    break;
                case "0400202": exeGenexus = "UPActPPP.exe";
                    break;
                case "0400203": exeGenexus = "UWTraCosEdi.exe";
                    break;
                case "0400204": exeGenexus = "UWPImpyCta.exe";
                    break;
                case "0400205": exeGenexus = "UWAmpAsi.exe";
                    break;
                case "0400206": exeGenexus = "UWLonCtaAsi.exe";
                    break;
                case "0400207": exeGenexus = "UWSelFRet.exe";
                    break;
                case "0400208": exeGenexus = "UWCopCliRes.exe";
                    break;
                case "0400209": exeGenexus = "UWPNroReg.exe";
                    break;
                case "0400210": exeGenexus = "UTRETAIVA.exe";
                    break;
                case "0400211": exeGenexus = "mCoContE.exe";
                    break;
                case "0400107": form = ORATHOR.Comunicacion.ModuloContabilidad.ProcesosEspeciales.getFormDesbloqueoIva();
                    break;
                case "0400212": exeGenexus = "UWAlAnuCan.exe";
                    break;
                case "0400213": exeGenexus = "UWECRegul.exe";
                    break;
                case "0400214": exeGenexus = "UPAcCarte.exe";
                    break;
                case "0400215": exeGenexus = "UWactnif.exe";
                    break;
                case "0400216": exeGenexus = "UPacfecas.exe";
                    break;
                case "0400217": exeGenexus = "UWPPromCta.exe";
                    break;
                case "0400218": exeGenexus = "UWCProdInm.exe";
                    break;
                case "0400219": exeGenexus = "UTModEDCC.exe";
                    break;
                case "0400220": exeGenexus = "UPAcPCtaC.exe";
                    break;
                case "0400221": exeGenexus = "UPActTeTab.exe";
                    break;
                case "0400222": exeGenexus = "UPACatUni.exe";
                    break;
                case "0400223": exeGenexus = "UPACImfra.exe";
                    break;
                case "0400224": exeGenexus = "UPActCInm.exe";
                    break;
                case "0400225": exeGenexus = "UPActPPl.exe";
                    break;
                case "0400226": exeGenexus = "UPMGloDet.exe";
                    break;
                case "0400227": exeGenexus = "UPAcGiAmo.exe";
                    break;
                case "0400228": exeGenexus = "UPCodAut.exe";
                    break;
                case "0400229": exeGenexus = "UWConGIMO.exe";
                    break;
                case "0400230": exeGenexus = "UPActCliIm.exe";
                    break;
                case "0400231": exeGenexus = "UPActFacC.exe";
                    break;
                case "0400232": exeGenexus = "UPIniPla.exe";
                    break;
                case "0400233": exeGenexus = "UPprocT.exe";
                    break;
                case "0400234": exeGenexus = "UPActCap.exe";
                    break;
                case "0400235": exeGenexus = "UPATInfO.exe";
                    break;
                case "0400236": exeGenexus = "UPActPMPC.exe";
                    break;
                case "0400237": exeGenexus = "UTDCCEsp.exe";
                    break;
                case "0400238": exeGenexus = "UTDCPEsp.exe";
                    break;
                case "0400239": exeGenexus = "UPActRelO.exe";
                    break;
                case "0400240": exeGenexus = "UPEUniPrec.exe";
                    break;
                case "0400241": exeGenexus = "UPActParMov.exe";
                    break;
                case "0400242": exeGenexus = "uwActLarg.exe";
                    break;
                case "0400243": exeGenexus = "mActhpre.exe";
                    break;
                case "0400244": form = ORATHOR.Comunicacion.ModuloContabilidad.Ficheros.getFormEmpresaSRI();
                    break;
                case "0400245": form = ORATHOR.Comunicacion.ModuloContabilidad.Ficheros.getFormRetencionIrfSRI();
                    break;
                case "0400246": form = new ORATHOR.ModuloContabilidad.InformesContables.ProcesosIVA.InformeDeclaracionesSriForm();
                    break;
                case "0400247": form = new VelvoRia.WinForms.ModuloContabilidad.Regularizacion.Procesos.FinEjercicioContable.FinEjercicioContableInitialForm();
                    break; 
                case "0400248": exeGenexus = "UTMaeCuSe.exe";
                    break;
                case "0400249": form = new VelvoRia.WinForms.ModuloContabilidad.ProcesosEspecialesIII.ActualizarConfiguracionInmovilizadoForm();
                    break;
                case "0400250": form = new VelvoRia.WinForms.ModuloContabilidad.GestionVsContabilidad.SaldosDeGestionForm();
                    break;
                // These two screens reuse an open instance through mostrarForm. The other forms in
                // this method are built or fetched on every call.
                case "0400251": form = mostrarForm(new VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.FormConfiguracionInformesContables());
                    break;
                case "0400254": form = mostrarForm(new VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales.FormGeneracionInformesContables());
                    break;

                case "0400252": form = new VelvoRia.WinForms.ModuloContabilidad.ProcesosEspecialesIII.ExportacionDatosContaplusForm();
                    break;
                case "0400255": exeGenexus = "uWFilActc.exe";
                    break;
                case "0400256": exeGenexus = "uwMod340.exe";
                    break;
                case "0400259": exeGenexus = "uwMCamIva.exe";
                    break;
                case "0400260": exeGenexus = "UWSEPA.exe";
                    break;
                case "0400261": exeGenexus = "uwImpTesi.exe";
                    break;
                case "0400262": exeGenexus = "uwConBanc.exe";
                    break;
                    

            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// CRM ids have six characters, for example "140001". Their prefix "14" still routes here
        /// through executeWithParameters. Every case yields a form, so exeGenexus stays empty.
        /// </summary>
        static private void executeCRM(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "140001": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormClientes();
                    break;
                case "140002": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormPendientes();
                    break;
                case "140003": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormTareas();
                    break;
                case "140004": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMProductos();
                    break;
                case "140005": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMReglas();
                    break;
                case "140006": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMCampanyas();
                    break;
                case "140007": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMClientes();
                    break;
                case "140008": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMTareasPendientes();
                    break;
                case "140009": form = ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMTiposContacto();
                    break;
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Facturacion maps ids to exes, except "0600107", "0600111" and "0600112", which open
        /// forms.
        /// </summary>
        static private void executeFacturacion(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            { 
                case "0600122": exeGenexus = "UWFacInt.exe";
                    break;
                case "0600123": exeGenexus = "UWImpMFac.exe";
                    break;
                case "0600124": exeGenexus = "UWFacMen.exe";
                    break;
                case "0600125": exeGenexus = "UWRepFacCom.exe";
                    break;
                case "0600126": exeGenexus = "UWLisFCom.exe";
                    break;
                case "0600127": exeGenexus = "mcfacme.exe";
                    break;
                case "0600128": exeGenexus = "UWReFacCer.exe";
                    break;
                case "0600129": exeGenexus = "mFACCER.exe";
                    break;
                case "0600111": form = ORATHOR.Comunicacion.ModuloFacturacion.Facturacion.getFormRenumeracionFacturas();
                    break;
                case "0600130": exeGenexus = "UWRecEmi.exe";
                    break;
                case "0600131": exeGenexus = "UWRecReimp.exe";
                    break;
                case "0600112": form = ORATHOR.Comunicacion.ModuloFacturacion.Listados.getListadoFacturasEmitidas();
                    break;
                case "0600107": form = new ORATHOR.ModuloFacturacion.Facturacion.FacturaManualInitialBoundForm();
                    break;
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Some exe names here also appear under Facturacion: UWImpMFac, mcfacme, UWRecEmi and
        /// UWRecReimp. Each id is tracked separately, so the same program can run once per id.
        /// </summary>
        static private void executeGestion(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "1000001": exeGenexus = "UTADMON1.exe";
                    break;
                case "1000002": exeGenexus = "manalcc.exe";
                    break;
                case "1000003": exeGenexus = "UWImpMFac.exe";
                    break;
                case "1000004": exeGenexus = "mfaccc.exe";
                    break;
                case "1000005": exeGenexus = "mTPVCen.exe";
                    break;
                case "1000006": exeGenexus = "mcfacme.exe";
                    break;
                case "1000007": exeGenexus = "UWRecEmi.exe";
                    break;
                case "1000008": exeGenexus = "UWRecReimp.exe";
                    break;
                case "1000009": exeGenexus = "macosto.exe";
                    break;
                case "1000010": exeGenexus = "UWParDiarios.exe";
                    break;
                case "1000011": form = new VelvoRia.WinForms.ModuloGestion.Plantas.BasculasConfigForm();
                    break;
                case "1000012": form = new VelvoRia.WinForms.ModuloGestion.Plantas.AridosYAglomeradosForm();
                    break;
                case "1000013": exeGenexus = "UTRelCliExt.exe";
                    break;
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Gestion comercial ids map to exes, except a few that take forms from factory getters,
        /// such as the cantera screens.
        /// </summary>
        static private void executeGestionComercial(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "1100128": exeGenexus = "UTGAlbVenta.exe";
                    break;
                case "1100117": form = ORATHOR.Comunicacion.ModuloGestionComercial.ProcesosDiarios.getFormFacturacionDeVenta();
                    break;
                case "1100129": exeGenexus = "UWFacMen1.exe";
                    break;
                case "1100130": exeGenexus = "UWLisVen.exe";
                    break;
                case "1100131": exeGenexus = "UWRecEmi.exe";
                    break;
                case "1100132": exeGenexus = "UWRecReimp.exe";
                    break;
                case "1100133": exeGenexus = "UWGInv.exe";
                    break;
                case "1100134": exeGenexus = "UWLImpin.exe";
                    break;
                case "1100135": exeGenexus = "UTGArticulos.exe";
                    break;
                case "1100136": exeGenexus = "UTARTPR.exe";
                    break;
                case "1100137": exeGenexus = "UTArtPrOb.exe";
                    break;
                case "1100138": exeGenexus = "UTGFamilias.exe";
                    break;
                case "1100139": exeGenexus = "UTTarArt.exe";
                    break;
                case "1100140": exeGenexus = "UTGDelegaciones.exe";
                    break;
                case "1100141": exeGenexus = "UTGRepresentantes.exe";
                    break;
                case "1100142": exeGenexus = "UTGMonedas.exe";
                    break;
                case "1100143": exeGenexus = "UWLTarifa.exe";
                    break;
                case "1100144": exeGenexus = "UWLart.exe";
                    break;
                case "1100145": exeGenexus = "UWLDelega.exe";
                    break;
                case "1100146": exeGenexus = "UWLRepres.exe";
                    break;
                case "1100147": exeGenexus = "URLMONEDA.exe";
                    break;
                case "1100148": exeGenexus = "UWLFacVen.exe";
                    break;
                case "1100149": exeGenexus = "UPLISALBP.exe";
                    break;
                // Uses the same getter as the Imputacion costos id "0700126", so both menu entries
                // open the movimientos de articulos form.
                case "1100150": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormMovimientosArticulos();
                    break;

                #region Cantera
                case "1100115": form = ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.getFormConductores();
                    break;
                case "1100116": form = ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.getFormMatriculas();
                    break;
                case "1100113": form = ORATHOR.Comunicacion.ModuloGestionComercial.GestionCantera.getFormEmisionAlbaranes();
                    break;
                #endregion
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Many ids here switch between an in-process form and an exe on
        /// Configuration.DevelopmentMode. The other ids always use one or the other.
        /// </summary>
        static private void executeImputacionCostos(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "0700130": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormImputacionArticulos(); else exeGenexus = "UTGArticulos.exe";
                    break;
                case "0700129": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormFamilias(); else exeGenexus = "UTGFamilias.exe";
                    break;
                case "0700127": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAsignacionProveedor(); else exeGenexus = "UTartpr.exe";
                    break;
                case "0700128": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAsignacionProveedorObra(); else exeGenexus = "UTARTPROB.exe";
                    break;
                case "0700166": exeGenexus = "UWCArt.exe";
                    break;
                case "0700141": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormNecesidadesCompra();
                    break;
                case "0700136": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormIntroduccionCondicionesRecibidas();
                    break;
                // "0700132" and "0700203" call the same getter and differ only in the mode string
                // passed to it.
                case "0700132": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAsignacionProveedores("AsignacionProveedores");
                    break;
                case "0700203": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAsignacionProveedores("AutorizacionProveedores");
                    break;
                case "0700135": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormGeneracionContratos();
                    break;
                case "0700144": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormValidacionContratos();
                    break;
                case "0700138": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormMantenimientoContratos();
                    break;
                case "0700133": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormEmisionPedidos();
                    break;
                // Shares the Comunes retenciones form getter and UTRetenciones.exe with the
                // Comunes id "0200097", under a separate screen id.
                case "0700208": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloComunes.getFormRetenciones(); else exeGenexus = "UTRetenciones.exe";
                    break;
                case "0700167": exeGenexus = "MGIFAOBR.exe";
                    break;
                case "0700168": exeGenexus = "MGIFARTO.exe";
                    break;
                case "0700131": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormGastosoIngresos(); else exeGenexus = "MGasInOb.exe";
                    break;
                case "0700169": exeGenexus = "UTCOSPTES.exe";
                    break;
                case "0700170": exeGenexus = "UTCOSEXIS.exe";
                    break;
                case "0700171": exeGenexus = "MPedido.exe";
                    break;
                case "0700172": exeGenexus = "MConPed.exe";
                    break;
                case "0700173": exeGenexus = "malbara.exe";
                    break;
                case "0700174": exeGenexus = "mrecalb.exe";
                    break;
                case "0700175": exeGenexus = "mINTART.exe";
                    break;
                case "0700176": exeGenexus = "manacosa.exe";
                    break;
                case "0700177": exeGenexus = "UWEntrCFCom.exe";
                    break;
                case "0700122": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormComprobantesRetencionIva();
                    break;
                case "0700119": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormBorrarFactura();
                    break;
                case "0700155": form = new VelvoRia.WinForms.ModuloImputacionCostos.Facturas.FacturaGlobalInitialBoundForm();
                    break;
                case "0700205":  exeGenexus = "mtrabaja.exe";
                    break;
                case "0700159": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormTrabajadorDatosPersonales();
                    break;
                case "0700156": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormPuestoTrabajador();
                    break;
                case "0700206": exeGenexus = "UTPueTra.exe";
                    break;
                //_____________________________________________
                //OMEGA 06 - Desde aqui " Partes de Trabajo"
                //_____________________________________________
                case "0700179": exeGenexus = "UWLsTraba.exe";
                    break;
                case "0700180": if (Configuration.DevelopmentMode) form = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.PartesTrabajadorBCtlBoundForm(); else exeGenexus = "MPartEst.exe";
                    break;
                case "0700181": exeGenexus = "UTcopPart.exe";
                    break;
                case "0700182": exeGenexus = "UTAParTra.exe";
                    break;
                case "0700183": exeGenexus = "UWCEPers.exe";
                    break;
                case "0700184": exeGenexus = "UWLISTRAC.exe";
                    break;
                case "0700185": exeGenexus = "UWtracosmp.exe";
                    break;
                case "0700186": exeGenexus = "UWParInci.exe";
                    break;
                case "0700187": exeGenexus = "UWPartAux.exe";
                    break;
                case "0700149": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormParamCalendario();
                    break;
                case "0700153": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormCalLaboral();
                    break;
                case "0700151": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormCalTrabajador();
                    break;
                case "0700150": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormIngresoCostosNomina();
                    break;
                case "0700161": form = new ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.CostosNominas.IngresoCostosNominaBoundForm();
                    break;
                case "0700157": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormCostosDelPersonal();
                    break;
                
                //_____________________________________________
                //OMEGA 06 - hasta aquí " Partes de Trabajo"
                //_____________________________________________

                //_____________________________________________
                //OMEGA 06 - Desde aqui " Partes de Maquinaria "
                //_____________________________________________
                case "0700146": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormTarifas(); else exeGenexus = "UTTarifas.exe";
                    break;
                case "0700188": exeGenexus = "UTInmTarsub.exe";
                    break;
                case "0700145": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormPartesdeMaquinaria(); else exeGenexus = "UTPartesI.exe";
                    break;
                case "0700189": exeGenexus = "UTParInmOb.exe";
                    break;
                case "0700190": exeGenexus = "uwValInmob.exe";
                    break;
                case "0700191": exeGenexus = "MCExpMaq.exe";
                    break;
                case "0700192": exeGenexus = "UWMovInOb.exe";
                    break;
                case "0700193": exeGenexus = "MCEPrtMa.exe";
                    break;
                case "0700194": exeGenexus = "UWlisInmov.exe";
                    break;
                case "0700195": exeGenexus = "UWStockIn.exe";
                    break;
                case "0700196": exeGenexus = "mconfac.exe";
                    break;
                //_____________________________________________
                //OMEGA 06 - hasta aquí " Partes de Maquinaria "
                //_____________________________________________


                #region Omega - Terceros_y_Obras, Listados e Informes
                case "0700126": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormMovimientosArticulos();
                    break; //Listado movimientos Auxiliares
                case "0700197": exeGenexus = "UWStockAr.exe";
                    break;
                case "0700198": exeGenexus = "UWObrPlani.exe";
                    break;
                case "0700199": exeGenexus = "UTCPOLTRA.exe";
                    break;
                case "0700200": exeGenexus = "UTREPOLTRA.exe";
                    break;
                case "0700201": exeGenexus = "UWComPre.exe";
                    break;
                case "0700202": exeGenexus = "UWPrePro.exe";
                    break;
                case "0700204": exeGenexus = "URInImCos.exe";
                    break;
                #endregion

                case "0700209": form = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormCuentadeExplotacionInmovilizados();
                    break; //Informe Cuenta de Explotación Inmovilizado
                
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Only this module can send a screen to executeExternalApp. The ejecutarExterna flag makes
        /// the final step skip execute.
        /// </summary>
        static private void executePresupuestosObra(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;
            bool ejecutarExterna = false;
            string sVersion = string.Empty;

            switch (scrId)
            {
                #region Presupuestos

                #region Mantenimientos Obras

                case "1200198": exeGenexus = "UTBASESDATOS.exe";
                    break;
                case "1200199": exeGenexus = "UTMAESUNITARIOS.exe";
                    break;
                case "1200200": exeGenexus = "UTMAESAUXILIARES.exe";
                    break;
                case "1200201": exeGenexus = "UTMAESDESCOM.exe";
                    break;
                case "1200202": exeGenexus = "UWCBDATOS.exe";
                    break;
                case "1200203": exeGenexus = "UWCMAESPAR.exe";
                    break;
                case "1200204": exeGenexus = "UWCDBDBD.exe";
                    break;
                case "1200205": exeGenexus = "UTOBRAS.exe";
                    break;
                case "1200206": exeGenexus = "UWBorObra.exe";
                    break;
                case "1200207": exeGenexus = "mpreobr.exe";
                    break;
                case "1200208": exeGenexus = "UTAPARUNI.exe";
                    break;
                case "1200209": exeGenexus = "UWRPtoCto.exe";
                    break;
                case "1200210": exeGenexus = "UWActPObr.exe";
                    break;

                #endregion

                case "1200211": exeGenexus = "UWPRECIOVENTA.exe";
                    break;
                case "1200212": exeGenexus = "UWCOPIAPRESUPU.exe";
                    break;
                case "1200213": exeGenexus = "UWCOPIACAPITULO.exe";
                    break;
                case "1200214": exeGenexus = "UWCOPIADESCOMP.exe";
                    break;

                case "1200166": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.getFormImportacionBC3();
                    break;

                case "1200215": exeGenexus = "UWComPre.exe";
                    break;
                case "1200172": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPresupuestosObra.getFormBorrarPresupuesto();

                    break;
                case "1200216": exeGenexus = "UWMEDPROD.exe";
                    break;
                case "1200217": exeGenexus = "mmedcert.exe";
                    break;
                case "1200218": exeGenexus = "mfescer.exe";
                    break;
                case "1200219": exeGenexus = "UWBMedP.exe";
                    break;
                case "1200220": exeGenexus = "UWBMedC.exe";
                    break;
                #endregion

                #region Informes
                case "1200221": exeGenexus = "UWINFORMESOBRAS.exe";
                    break;
                case "1200222": exeGenexus = "uwInfPreO.exe";
                    break;
                case "1200223": exeGenexus = "UWIMaestro.exe";
                    break;
                case "1200224": exeGenexus = "UWLISTADOS.exe";
                    break;
                case "1200225": exeGenexus = "UWACOPNECESI.exe";
                    break;
                case "1200226": exeGenexus = "UWDesCDes.exe";
                    break;
                case "1200227": exeGenexus = "UWAcuCDes.exe";
                    break;
                case "1200228": exeGenexus = "UWCExpDes.exe";
                    break;
                case "1200229": exeGenexus = "URUniPtesPla.exe";
                    break; //UnUCA
                case "1200230": exeGenexus = "UWDesPAEc.exe";
                    break;
                case "1200231": exeGenexus = "UWCMedCer.exe";
                    break;
                case "1200232": exeGenexus = "UWCMedFac.exe";
                    break;
                case "1200233": exeGenexus = "UWComOri.exe";
                    break;
                case "1200234": exeGenexus = "UWRenTrab.exe";
                    break;
                #endregion

                #region NO SE QUE ES

                case "1200161": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormObra();

                    break;
                case "1200241": form = new VelvoRia.WinForms.ModuloPresupuestosObra.ObraBoundFormTest();
                    break;
                case "1200163": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormFiltroInformeProduccion();
                    break;
                case "1200235": exeGenexus = "UTMEstPla.exe";
                    break;
                case "1200236": exeGenexus = "UWGObrPla.exe";
                    break;
                case "1200237": exeGenexus = "UWPlaEmp.exe";
                    break;
                case "1200165": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloPlanificacion.getFormInformeUnitariosNecesarios();
                    break;
                case "1200182": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormNecesidadesSubcontratas();
                    break;
                case "1200175": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormIntroduccionCondicionesRecibidasSubcontratas();
                    break;
                case "1200173": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormAsignacionProveedoresSubcontratas("AsignacionProveedores");
                    break; 
                case "1200238": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormAsignacionProveedoresSubcontratas("AutorizacionProveedores");
                    break;      
                case "1200174": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormGeneracionSubcontratas();
                    break;
                case "1200181": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.GetFormMantenimientoSubcontratas();
                    break;
                case "1200176": form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.getFormIntroduccionFacturasSubcontratas();
                    break;
                // Opens a form only when DevelopmentMode is true. Otherwise form and exeGenexus
                // both stay empty, and execute does nothing.
                case "1200187":
                    if (Configuration.DevelopmentMode)
                        form = ORATHOR.Comunicacion.ModuloPresupuestosObra.PresupuestosObra.getFormExploradorPresupuestos();
                    break;
                case "1200188":
                    form = ORATHOR.Comunicacion.ModuloPresupuestosObra.PresupuestosObra.getFormImportacionExportacionBC3();
                    break;

                #endregion

                #region NUEVOS DESARROLLOS PRESUPUESTOS
                case "1200240":
                    form = mostrarForm(new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.FormPresupuesto());
                    break;
                #endregion

                #region Nuevos Desarrollos - Informe Coste Estimado a Fin de Obra.
                case "1200242":
                    form = ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloInformesObra.getFormCostoEstimadoAFinDeObra();
                    break;
                case "1200254":
                    form = new ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme.CostoEstimadoAFinDeObraBoundForm();
                    break;
                // The planning add-in version comes from Configuration.ProjectAddInVersion. A null
                // or empty value ends in the missing-version error box inside
                // permisoEjecutarPlanificacionEnProject.
                case "1200243":
                    sVersion = VelvoRia.Config.Configuration.ProjectAddInVersion;
                    ejecutarExterna = true;
                    break;
                case "1200251":
                    form = mostrarForm(new ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra.DesviacionesCostosObraBoundForm());
                    break;
                case "1200252":
                    form = mostrarForm(new ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.EvolucionCertificacion.EvolucionCertificacionesBoundForm());
                    break;
                case "1200255":
                    form = new ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AnalisisCostos.AnalisisCostosBoundForm();
                    break;

                case "1200261":
                    form = new ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.AcopioNecesidades.FormAcopioNecesidades();
                    break;
                case "1200262":
                    form = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Produccion.FormMedicionesProduccion();
                    break;
                case "1200263":
                    form = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormMedicionesCertificacion();
                    break;
                case "1200264":
                    form = new ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.InformeObraCPCABoundForm();
                    break;
                case "1200265":
                    form = new ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.InfProdCertifCobroBoundForm();
                    break;

                case "1200267":
                    form = new ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion.FormCertificacionGenerada();
                    break;

                case "1200268":
                    form = new VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos.DocumentosAsociadosObraBoundForm();
                    break;

                #endregion
            }

            // The external path and the form or exe path are mutually exclusive. Only "1200243"
            // sets the flag.
            if (ejecutarExterna)
                executeExternalApp(sVersion, scrId);
            else
                execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Presupuestos promotora maps ids to exes, except the two analysis screens, which take
        /// forms from factory getters.
        /// </summary>
        static private void executePresupuestosPromotora(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                #region Mantenimientos
                case "0900013": exeGenexus = "UTPresuA.exe";
                    break;
                #endregion
                #region Procesos Diarios
                case "0900014": exeGenexus = "UWEPreCop.exe";
                    break;
                case "0900015": exeGenexus = "UWVisPreM.exe";
                    break;
                case "0900016": exeGenexus = "UWVVisPrM.exe";
                    break;
                case "0900017": exeGenexus = "UPActDevSub.exe";
                    break;
                #endregion
                #region Análisis
                case "0900002": form = ORATHOR.Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.getFormAnalisisViabilidad();
                    break;
                case "0900001": form = ORATHOR.Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.getFormAnalisisDeViabilidad();
                    break;
                #endregion           
                #region Listados y Consultas
                case "0900018": exeGenexus = "UWLConfPresu.exe";
                    break;
                case "0900019": exeGenexus = "UWLPreProm.exe";
                    break;
                case "0900020": exeGenexus = "UWL3PreProm.exe";
                    break;
                case "0900021": exeGenexus = "UWL7PreHSp.exe";
                    break;
                case "0900022": exeGenexus = "UWLPreHSp.exe";
                    break;
                case "0900023": exeGenexus = "UWLMapSegPre.exe";
                    break;
                // Same exe as "0900023". Each id starts and tracks its own copy.
                case "0900024": exeGenexus = "UWLMapSegPre.exe";
                    break;
                case "0900025": exeGenexus = "UWLLizSeg.exe";
                    break;
                case "0900026": exeGenexus = "UWLPLizSeg.exe";
                    break;
                case "0900027": exeGenexus = "UWLPlanifi.exe";
                    break;
                case "0900028": exeGenexus = "UWAGIProm.exe";
                    break;
                case "0900029": exeGenexus = "UWLPlaProm.exe";
                    break;
                case "0900030": exeGenexus = "UWLAnaProm.exe";
                    break;
                case "0900031": exeGenexus = "UWEstEcoP.exe";
                    break;
                case "0900032": exeGenexus = "UWContPre.exe";
                    break;
                case "0900033": exeGenexus = "UWCCommovg.exe";
                    break;
                case "0900034": exeGenexus = "UWCCCommovg.exe";
                    break;
                #endregion

            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Promotora mixes exes, DevelopmentMode switches and factory getters. "0800060" and
        /// "0800111" share UWLSitDeuda.exe, and "0800084" and "0800093" share UWLCliRe.exe.
        /// </summary>
        static private void executePromotora(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "0800038": exeGenexus = "MOREmpre.exe";
                    break;
                case "0800039": exeGenexus = "UTEmIBAccesos.exe";
                    break;
                #region Ficheros
                case "0800001": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormArquitectos(); else exeGenexus = "UTArquitectos.exe";
                    break;
                case "0800002": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormFases(); else exeGenexus = "UTEmFase.exe"; 
                    break;
                case "0800009": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormZonas(); else exeGenexus = "UTEmZona.exe"; 
                    break;
                case "0800003": form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormGrupoVendedores(); 
                    break;
                case "0800040": exeGenexus = "UTComAgen.exe";
                    break;
                case "0800041": exeGenexus = "MemPmPri.exe";
                    break;
                // The two boolean arguments select how the getter builds the form. "0800007"
                // passes (false, false) and "0800108" passes (true, true). The productos screens
                // use the same pattern with three combinations.
                case "0800007": form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormPromocionesM(false, false);
                    break;
                case "0800108": form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormPromocionesM(true, true);
                    break;
                case "0800042": exeGenexus = "MEmPdPrV.exe";
                    break;
                case "0800010": form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormProductos(false, false);
                    break;
                case "0800109": form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormProductos(false, true);
                    break;
                case "0800110": form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormProductos(true, true);
                    break;
                case "0800016": form = ORATHOR.Comunicacion.ModuloPromotora.Ficheros.getFormDuplicarProducto();
                    break;

                #endregion
                #region Procesos Diarios
                case "0800043": exeGenexus = "UWEmFecEn.exe";
                    break;
                case "0800044": exeGenexus = "UWCerDecR.exe";
                    break;
                case "0800045": exeGenexus = "UWCerRCom.exe";
                    break;
                case "0800046": exeGenexus = "UWCDecRP.exe";
                    break;
                case "0800047": exeGenexus = "UWPromRaz.exe";
                    break;
                #endregion
                #region Consultas y Listados
                case "0800048": exeGenexus = "URLEmIB.exe";
                    break;
                case "0800049": exeGenexus = "URLARQUI.exe";
                    break;
                case "0800050": exeGenexus = "URLFases.exe";
                    break;
                case "0800051": exeGenexus = "URLZonas.exe";
                    break;
                case "0800052": exeGenexus = "URPGrupVd.exe";
                    break;
                case "0800053": exeGenexus = "URVendedores.exe";
                    break;
                case "0800054": exeGenexus = "UWLisCliPro.exe";
                    break;
                case "0800055": exeGenexus = "UWEtiquetas.exe";
                    break;
                case "0800056": exeGenexus = "MCoReCo.exe";
                    break;
                case "0800057": exeGenexus = "UWSelProm.exe";
                    break;
                case "0800058": exeGenexus = "UWLisTipPro.exe";
                    break;
                case "0800059": exeGenexus = "UWProdSel.exe";
                    break;
                case "0800060": exeGenexus = "UWLSitDeuda.exe";
                    break;
                case "0800061": exeGenexus = "UWPromGT.exe";
                    break;
                case "0800062": exeGenexus = "UWResPro.exe";
                    break;
                case "0800063": exeGenexus = "UWVenSel.exe";
                    break;
                case "0800064": exeGenexus = "UWPorPlanta.exe";
                    break;
                case "0800065": exeGenexus = "UWPlanGV.exe";
                    break;
                case "0800066": exeGenexus = "UWCV07.exe";
                    break;
                case "0800067": exeGenexus = "UWSubvAlq.exe";
                    break;
                case "0800068": exeGenexus = "UWListIAE.exe";
                    break;
                case "0800069": exeGenexus = "UWLCNE.exe";
                    break;
                case "0800070": exeGenexus = "UWListInv.exe";
                    break;
                case "0800071": exeGenexus = "UWLISTPRO.exe";
                    break;
                case "0800072": exeGenexus = "UWLINVMED.exe";
                    break;
                case "0800073": exeGenexus = "UWEvoCAlq.exe";
                    break;
                case "0800074": exeGenexus = "UWEstDev.exe";
                    break;
                case "0800075": exeGenexus = "UWEIBD74.exe";
                    break;
                case "0800076": exeGenexus = "UWFicpro.exe";
                    break;
                case "0800077": exeGenexus = "UWEIBD75.exe";
                    break;
                case "0800078": exeGenexus = "UWEIBD101.exe";
                    break;
                case "0800079": exeGenexus = "UTComCli.exe";
                    break;
                case "0800080": exeGenexus = "UWCClientes.exe";
                    break;
                case "0800081": exeGenexus = "UWCNeMail.exe";
                    break;
                case "0800082": exeGenexus = "UWCLIPOTZONA.exe";
                    break;
                case "0800083": exeGenexus = "UWCPNHZONA.exe";
                    break;
                case "0800112": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloPromotora.Clientes.getFormClientesPromotora(); else exeGenexus = "UTReCli.exe";
                    break;
                case "0800084": exeGenexus = "UWLCliRe.exe";
                    break;
                case "0800085": exeGenexus = "UWReAnuCan.exe";
                    break;
                case "0800086": exeGenexus = "UWRenovAlq.exe";
                    break;
                case "0800087": exeGenexus = "UWModConAlq.exe";
                    break;
                case "0800088": exeGenexus = "UWL21.exe";
                    break;
                case "0800089": exeGenexus = "UWReListados.exe";
                    break;
                case "0800090": exeGenexus = "UWInfRes.exe";
                    break;
                case "0800020": form = ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormDisponibilidades();
                    break;
                case "0800022": form = ORATHOR.Comunicacion.ModuloPromotora.Reservas.getFormModificacionReservas();
                    break;
                case "0800091": exeGenexus = "UWAlqSub.exe";
                    break;
                case "0800092": exeGenexus = "UTReCli.exe";
                    break;
                case "0800093": exeGenexus = "UWLCliRe.exe";
                    break;
                case "0800094": exeGenexus = "UWModCon.exe";
                    break;
                case "0800095": exeGenexus = "UWLetaFin.exe";
                    break;
                case "0800096": exeGenexus = "UWModAlq.exe";
                    break;
                case "0800097": exeGenexus = "UWMCamIVA.exe";
                    break;
                case "0800098": exeGenexus = "UWAltConSub.exe";
                    break;
                case "0800099": exeGenexus = "mcon80.exe";
                    break;
                //Información de Contratos
                case "0800100": exeGenexus = "UWLisFinCon.exe";
                    break;
                case "0800101": exeGenexus = "UWLisRenCon.exe";
                    break;
                //Escrituras
                case "0800102": exeGenexus = "UWReEsc.exe";
                    break;
                case "0800103": exeGenexus = "UWCitFirEs.exe";
                    break;
                case "0800104": exeGenexus = "UWLisSiCo.exe";
                    break;
                case "0800105": exeGenexus = "UWLGesPHip.exe";
                    break;
                case "0800106": exeGenexus = "UWLCFEsc.exe";
                    break;
                case "0800111": exeGenexus = "UWLSitDeuda.exe";
                    break;
                #endregion

                case "0800116": exeGenexus = "uAjPreVP.exe";
                    break;
            }

            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Seguridad has only form screens, so exeGenexus stays empty.
        /// </summary>
        static private void executeSeguridad(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;
            
            switch (scrId)
            {
                case "0100009": form = ORATHOR.Comunicacion.ModuloSeguridad.getFormUsuariosNuevo();
                    break;
                case "0100010": form = ORATHOR.Comunicacion.ModuloSeguridad.getFormEcharUsuario();
                    break;
                // Goes through mostrarForm, so an already registered roles form with the same Name
                // is returned instead of the new one.
                case "0100013": form = mostrarForm(new VelvoRia.WinForms.Seguridad.Ficheros.Grupos.RolesBoundInitialForm());
                    break;
            }
            execute(form, exeGenexus, scrId);
        }

        /// <summary>
        /// Terceros maps ids to exes or forms. Some ids depend on Configuration.DevelopmentMode or
        /// Configuration.InternalUsage.
        /// </summary>
        static private void executeTerceros(String scrId)
        {
            Form form = null;
            String exeGenexus = String.Empty;

            switch (scrId)
            {
                case "0300024": exeGenexus = "UTTeCli.exe";
                    break;
                case "0300005": form = new VelvoRia.WinForms.Terceros.ClientesTercerosBoundForm();
                    break;
                // Opens a form only when Configuration.InternalUsage is true. Otherwise both
                // values stay empty and nothing opens.
                case "0300001": if (Configuration.InternalUsage) form = ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormClientesZALVOVEX();
                    break;
                case "0300023": exeGenexus = "UTTePro.exe";
                    break;
                case "0300006": form = new VelvoRia.WinForms.Terceros.ProveedoresBoundForm();
                    break;
                case "0300004": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormBancosTerceros(); else exeGenexus = "UTTeBan.exe";
                    break;
                //Listados
                case "0300016": exeGenexus = "UWLstTer.exe";
                    break;
                 case "0300017": exeGenexus = "UWPrV347.exe";
                    break;
                //Cualifiacion
                //Consultas
                case "0300002": if (Configuration.DevelopmentMode) form = ORATHOR.Comunicacion.ModuloTerceros.Terceros.GetFormTiposdeCualificacion(); else exeGenexus = "UTTipCual.exe";
                    break;
                case "0300018": exeGenexus = "UWLisTerCli.exe";
                    break;
                case "0300019": exeGenexus = "UWLisTerPro.exe";
                    break;
                #region COPY
                case "0300020": exeGenexus = "UPLTeBan.exe";
                    break;
                #endregion
            }

            execute(form, exeGenexus, scrId);
        }

        #endregion
    }
}
