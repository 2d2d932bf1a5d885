/*
 * Fills ProgSg from a pipe-separated text file, one row per line, reading until the reader returns
 * null. A line that cannot be inserted is logged and skipped, and the load carries on.
 */
using System;
using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class ProgSg
    {
        public static void RellenarPorDefecto(BBDD objTransaccion)
        {
            Ficheros objFichero = new Ficheros();
            // A missing file aborts the load before any insert is made.
            if (objFichero.abrirArchivoTxt(@"C:\ZALVOVEX\programas.txt") == false)
            {
                throw new ZalvovexExceptionOld("No se encuentra el fichero C:\\ZALVOVEX\\programas.txt", ZalvovexExceptionOld.TypeException.Error);
            }

            string strLinea = objFichero.leerLineaArchivoTxt();
            while (strLinea != null)
            {
                try
                {
                    // Fields 0, 1 and 2 go to ProgCod, ProgDen and ModCod with lengths 15, 50 and
                    // 15. For example, a line with fewer than three fields, such as 'A|B', throws
                    // here and is logged.
                    string[] arrDatos = strLinea.Split('|');
                    string strSQL = "INSERT INTO ProgSg (ProgCod,ProgDen,ModCod) VALUES (" +
                                    objTransaccion.SQL.TratarCadena(arrDatos[0], 15) + "," +
                                    objTransaccion.SQL.TratarCadena(arrDatos[1], 50) + "," +
                                    objTransaccion.SQL.TratarCadena(arrDatos[2], 15) + ")";

                    objTransaccion.ExecuteNonQuery(strSQL);
                }
                catch (Exception)
                {
                    Log.LogFormateado("No se insertó el registro " + strLinea + " del fichero C:\\ZALVOVEX\\programas.txt");
                }
                finally
                {
                    // Reading the next line in finally keeps the loop moving after a failed line;
                    // without it, the same line would be retried forever.
                    strLinea = objFichero.leerLineaArchivoTxt();
                }

            }
        }

    }
}
