/*
 * Appends one comma-separated line per accounting change to a text file. Each of the three
 * account-logging methods skips the write when the original account is blank, builds its fields as
 * tokens that carry a trailing ", " (all except the last), joins them into a line and appends the
 * line with a CRLF. Configuration and plan-copy entries go to a caller-named file under the log
 * root, while journal-entry changes go to a fixed file under the application root.
 * logEscribirMensaje writes free text to a caller-named log file.
 */
using System;
using System.IO;
using VelvoRia.Config;

namespace VelvoRia.Utils
{
    /// <summary>
    /// Clase que guarda los cambios de cuentas contables
    /// </summary>
    public class LogContable
    {
        /// <summary>
        /// Guarda la modificacion de cuentas contables realizadas en la configuracion de codigos contables para
        /// crear cuentas en otros ejercicios.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="fecha"></param>
        /// <param name="usuario"></param>
        /// <param name="cuentaOriginal"></param>
        /// <param name="cuentaDestino"></param>
        /// <param name="ejercicio"></param>
        /// <param name="nombreTabla"></param>
        /// <param name="nombreAtributo"></param>
        /// <param name="claveRegistro"></param>
        /// <param name="nombreArchivo"></param>
        public static void logConfiguracion(string empresa, DateTime fecha, string usuario, string cuentaOriginal,
                                            string descCuentaOriginal, string cuentaDestino, string descCuentaDestino, string ejercicio,
                                            string nombreTabla, string nombreAtributo, string claveRegistro, string nombreArchivo)
        {
            // A blank or whitespace-only original account means there is nothing to record; a null
            // one throws at Trim.
            if (cuentaOriginal.Trim().Equals(""))
                return;
            string line = string.Empty;
            // The token order fixes the column layout of the log: a line starts with empresa,
            // fecha, usuario and ends with claveRegistro, with no separator after it. Values that
            // contain commas are written as they are, so they add extra columns.
            string[] tokens = new string[] {
                                    empresa + ", ",
                                    fecha.ToString() + ", ",
                                    usuario + ", ",
                                    cuentaOriginal + ", ",
                                    descCuentaOriginal + ", ",
                                    cuentaDestino + ", ",
                                    descCuentaDestino + ", ",
                                    ejercicio + ", ",
                                    nombreTabla + ", ",
                                    nombreAtributo + ", ",
                                    claveRegistro };

            // The separators are already inside each token, so the loop concatenates the tokens
            // with nothing between them.
            for (int i = 0; i < tokens.Length; i++)
                line += tokens[i];

            // AppendAllText creates the file if it is missing and opens and closes it on each
            // call. The path is the log root, a backslash and the caller's file name.
            System.IO.File.AppendAllText(Configuration.getLogRoot() + "\\" + nombreArchivo,
                                             line + "\r\n");
        }


        /// <summary>
        /// Guarda la copia de cuentas contables realizadas en la copia del plan contable a otro ejercicio.
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="fecha"></param>
        /// <param name="usuario"></param>
        /// <param name="cuentaOriginal"></param>
        /// <param name="cuentaDestino"></param>
        /// <param name="ejercicioOrigen"></param>
        /// <param name="ejercicioDestino"></param>
        /// <param name="nombreArchivo"></param>
        public static void logCopiaPlanCuentas(string empresa, DateTime fecha, string usuario, string cuentaOriginal,
                                            string descCuentaOriginal, string cuentaDestino, string descCuentaDestino,
                                            string ejercicioOrigen, string ejercicioDestino, string nombreArchivo)
        {
            if (cuentaOriginal.Trim().Equals(""))
                return;
            string line = string.Empty;
            // Same layout as logConfiguracion up to the two descriptions, followed by the source
            // and target fiscal years.
            string[] tokens = new string[] {
                                    empresa + ", ",
                                    fecha.ToString() + ", ",
                                    usuario + ", ",
                                    cuentaOriginal + ", ",
                                    descCuentaOriginal + ", ",
                                    cuentaDestino + ", ",
                                    descCuentaDestino + ", ",
                                    ejercicioOrigen + ", ",
                                    ejercicioDestino };

            for (int i = 0; i < tokens.Length; i++)
                line += tokens[i];

            System.IO.File.AppendAllText(Configuration.getLogRoot() + "\\" + nombreArchivo,
                                            line + "\r\n");
        }

        /// <summary>
        /// Guarda los cambios realizados en asientos contables
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="fecha"></param>
        /// <param name="usuario"></param>
        /// <param name="cuentaOriginal"></param>
        /// <param name="cuentaDestino"></param>
        /// <param name="nroAsiento"></param>
        /// <param name="ejercicio"></param>
        /// <param name="fechaAsiento"></param>
        /// <param name="lineaAsiento"></param>
        /// <param name="importe"></param>
        public static void logAsientoContable(string empresa, DateTime fecha, string usuario, string cuentaOriginal,
                                              string descCuentaOriginal, string cuentaDestino, string descCuentaDestino,
                                              string nroAsiento, string ejercicio, DateTime fechaAsiento, int lineaAsiento, decimal importe)
        {
            if (cuentaOriginal.Trim().Equals(""))
                return;
            string line = string.Empty;
            // fecha, fechaAsiento and importe are formatted with ToString, so they follow the
            // current culture's date and number formats.
            string[] tokens = new string[] {
                                    empresa + ", ",
                                    fecha.ToString() + ", ",
                                    usuario + ", ",
                                    cuentaOriginal + ", ",
                                    descCuentaOriginal + ", ",
                                    cuentaDestino + ", ",
                                    descCuentaDestino + ", ",
                                    nroAsiento + ", ",
                                    ejercicio + ", ",
                                    fechaAsiento.ToString() + ", ",
                                    lineaAsiento.ToString() + ", ",
                                    importe.ToString() };

            for (int i = 0; i < tokens.Length; i++)
                line += tokens[i];

            // Unlike the other methods, this one writes to the application root under a fixed file
            // name, which is why it takes no nombreArchivo.
            System.IO.File.AppendAllText(Configuration.getAppRoot() + "\\logCambioContable.txt",
                                            line + "\r\n");
        }

        public static void logEscribirMensaje(string mensaje, string nombreArchivo)
        {
            // Writes the message unchanged with no blank check, one line per call.
            System.IO.File.AppendAllText(Configuration.getLogRoot() + "\\" + nombreArchivo, mensaje + "\r\n");
        }
    }
}
