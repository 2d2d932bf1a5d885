/*
 * Console entry point that runs three InstallMethods steps in a fixed order, printing Spanish
 * progress messages before and after.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using InstallOrathor;

namespace install_odbc_64bits
{
    class Program
    {
        static void Main(string[] args)
        {
            // Any exception from these steps is caught and ignored, so the program exits silently
            // without printing the final message.
            try
            {
                Console.WriteLine("Finalizando la instalación de Orathor");
                Console.WriteLine("Espere por favor...");

                // Both instant client directories are passed as one string, separated by a
                // semicolon.
                InstallMethods.createPath("C:\\Zalvovex\\InstaladoresOracle\\ODBC\\instantclient-x86-64-11.2.0.1.0;C:\\Zalvovex\\InstaladoresOracle\\ODBC\\instantclient_10_2");
                InstallMethods.InstallOdbc("install_odbc_64bits.bat");
                InstallMethods.AsignarPermisosEveryone();

                Console.WriteLine("");
                Console.WriteLine("Instalación finalizada");
            }
            catch (Exception)
            {
            }
        }
    }
}
