/*
 * Console entry point that runs three InstallMethods steps in a fixed order, printing Spanish
 * progress messages before and after them.
 */
using System;
using InstallOrathor;

namespace install_odbc_32bits
{
    class Program
    {
        static void Main(string[] args)
        {
            // Any exception from the steps below is caught and ignored, so the program then exits
            // quietly without printing the completion message.
            try
            {
                Console.WriteLine("Finalizando la instalación de Orathor");
                Console.WriteLine("Espere por favor...");

                string pathOdbcNet = @"C:\Zalvovex\InstaladoresOracle\ODBC\instantclient_10_2";
                InstallMethods.createPath(pathOdbcNet);
                InstallMethods.InstallOdbc("install_odbc_32bits.bat");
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
