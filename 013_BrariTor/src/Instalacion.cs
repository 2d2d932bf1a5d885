using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;  
using System.Text;

namespace BrariTor
{

    /// <summary>
    /// Reads Oracle paths and driver names from shminstall.ini, runs the setup step and registers
    /// the ODBC data source "Orathor".
    /// </summary>
    public class Instalacion
    {
        //Constantes para bibliotecas Kernel32 y odbccp32.dll
        [DllImport("ODBCCP32.dll")]
        private static extern bool SQLConfigDataSource(IntPtr parent, int request, string driver, string attributes);
        /// <summary>
        /// The 255 spaces give the buffer size that loadProperties passes to LeerIni.
        /// </summary>
        private string sPathOracle = new string(' ', 255);
        private string sPathOracleXe = new string(' ', 255);
        private string sDriverOracle = new string(' ', 255);
        private string sDriverOracleXE = new string(' ', 255);
        //fichero de instalacion de orathor y parametros de instalacion
        public Instalacion(string sIniFile)
        {
            // sIniFile is used as the INI section name, not as a path. The file read is always
            // shminstall.ini in the startup folder.
            loadProperties(sIniFile);
        }

        //Metdod para anadir los tns por parametros en el registro
        public bool AddTns(string sIPServer, bool btipoServer)
        {
            string sServername = sIPServer;
            Boolean addTns;
            string sDriver;
            // An empty IP means the local machine. A null IP is not replaced, so ServerName is
            // left empty.
            if (sServername == String.Empty)
            {
                sServername = "127.0.0.1";
            }
            // true selects the full Oracle driver name, false the XE one, both taken from the INI
            // file.
            if (btipoServer)
	        {
		        sDriver=sDriverOracle;
	        }
            else
            {
                sDriver = sDriverOracleXE;
            }
            // Request 1 adds a data source. Attributes are key=value pairs separated by NUL
            // characters. A false result means the driver did not accept the request.
            addTns = SQLConfigDataSource(new IntPtr(0), 1, sDriver, "DSN=Orathor" + '\0' + "ServerName=" + sServername + '\0' + "UserID=system" + '\0' + "Password=<password>");

            return addTns;
        }

        public string DriverOracleXE
        {
            get { return sDriverOracleXE; }
        }

        public string DriverOracle
        {
            get
            {
                return sDriverOracle;
            }
        }

        public string PathOracle
        {
            get
            {
                return sPathOracle;
            }
        }

        public string PathOracleXe
        {
            get
            {
                return sPathOracleXe;
            }
        }

        //Metodo para realizar la instalacion
        public void realizarInstalacion(string sIniPath, string ipServidor, bool bTipoServidor)
        {
            //Lanzamos el notepad++ con su fichero de instalacion
            string sNotepad = "C:\\Archivos de programa\\Notepad++\\notepad++.exe";
            string sFicheroISS = Application.StartupPath + "\\OracleXE-install.iss";
            try
            {
                //Arreglamos el iss para ser capaces de pasarlo a la instalacion
                ModificarArchivo("OracleXE-install.iss", sIniPath);
                Process proceso = Process.Start(sNotepad, sFicheroISS);

                // Blocks until the process closes, so the DSN is only registered after that step
                // ends.
                proceso.WaitForExit();
                //Llamada a la instalacion del AddTns, sin ip default
                bool result = AddTns(ipServidor, bTipoServidor);
                if (result)
                {
                    //En el caso de haber puesto los parametros bien creamos un fichero, para saber  que 
                    //si se que se ha configurado el tns, para que en el desinstalador lo podamos eliminar
                    //porque si no lo dejaria ahi, y si se intenta desinstalar dos veces en el mismo sitio da un error
                    FileStream objFileWritter = new FileStream("installok.txt", System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
                    StreamWriter objStreamWritter = new StreamWriter(objFileWritter);
                    objStreamWritter.WriteLine("");
                    objStreamWritter.Close();
                }
            }
            catch (Exception e)
            {
                // Errors are only written to the console; the caller gets no result or exception.
                Console.Write(e.ToString());
            } 
        }

        /// <summary>
        /// Esta función se encarga de escribir en el fichero de configuracion de la instalacion
        /// la ruta donde el usuario a seleccionado para realizar la instalacion con el objetivo de
        /// poder mostrársela al usuario y que elija en donde quiere realizar la instalacion
        /// </summary>
        /// <param name="sFileName"></param>
        private void ModificarArchivo(string sFileName, string sPath)
        {
            string Nombre = "";
            string Ouput = "";
            string Outputfinal = "";

            Ouput = Application.StartupPath + "\\" + sFileName;
            Outputfinal = Application.StartupPath + "\\" + sFileName + ".bak";

            try
            {

                // The file is rewritten into a .bak copy that then replaces it. Create overwrites
                // a .bak left from an earlier run.
                FileStream objFileStreamFrom = new FileStream(Ouput, FileMode.Open, FileAccess.ReadWrite);
                FileStream objFileStreamTo = new FileStream(Outputfinal, FileMode.Create, FileAccess.Write);
                StreamWriter objStreamWritterTo = new StreamWriter(objFileStreamTo);
                StreamReader objStreamReaderFrom = new StreamReader(objFileStreamFrom);
                while (objStreamReaderFrom.Peek() > -1)
                {
                    Nombre = objStreamReaderFrom.ReadLine();
                    //Reemplazamos el valor de la etiqueta $path$ por la variable pasada
                    if (Nombre.IndexOf("$path$") != -1)
                    {
                        // Replace changes every $path$ on the line, not just the first.
                        Nombre = Nombre.Replace("$path$", sPath);
                    }
                    objStreamWritterTo.WriteLine(Nombre);
                }
                objStreamWritterTo.Close();
                objStreamReaderFrom.Close();
                objFileStreamFrom.Close();
                objFileStreamTo.Close();
                
                // Delete runs before Move, so if Move fails only the .bak file is left.
                File.Delete(Ouput);
                File.Move(Outputfinal, Ouput);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }            
        }

        private void loadProperties(string sIniFile)
        {
            // LeerIni takes section, key, default and buffer size; the default is used when the
            // key is absent.
            sPathOracle = LeerIni(sIniFile, "oracle", "c:\\oracle", sPathOracle.Length);
            sPathOracleXe = LeerIni(sIniFile, "oraclexe", "c:\\oraclexe", sPathOracleXe.Length);
            sDriverOracle = LeerIni(sIniFile, "driverOracle", "Oracle in OraHome", sDriverOracle.Length);
            sDriverOracleXE = LeerIni(sIniFile, "driverOracleXE", "Oracle in XE", sDriverOracleXE.Length);
            sPathOracle = sPathOracle.Trim();
            sPathOracleXe = sPathOracleXe.Trim();
            sDriverOracle = sDriverOracle.Trim();
            sDriverOracleXE = sDriverOracleXE.Trim();
        }

        private static string LeerIni(string sSection, string sKey, string sDefault, int iSize)
        {
            StringBuilder sbValor = new StringBuilder(iSize);
            GetPrivateProfileString(sSection, sKey, sDefault, sbValor, iSize, Application.StartupPath + "\\\\shminstall.ini");
            return sbValor.ToString();
        }

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, string lpReturnedString, int nSize, string lpFileName);

        /// <summary>
        /// The int overload lets 0 be passed as the key name, which the API treats as null and so
        /// returns every key name in the section.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        public static extern int GetPrivateProfileString(string lpAppName, int lpKeyName, string lpDefault, string lpReturnedString, int nSize, string lpFileName);

    }
}
