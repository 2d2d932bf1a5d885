/*
 * Static helpers for a Windows Forms application: check digits and a formatted IBAN line, Spanish
 * words for amounts, Roman numeral conversion, fixed-width padding, and separator formatting for
 * amount strings. It also copies columns and rows between DataTables, parses decimals and detects
 * sentinel "null" dates. Other helpers query the operating system, .NET runtime, user profile and
 * network adapters through P/Invoke and WMI, and measure text height. The only shared state is a
 * cached Graphics object that both text measurement overloads use. Layered helpers call downward:
 * the check digits use RellenaDeCeros, TraspasoDataTable calls TraspasoColumna, and
 * ConvertirImporteALetra goes through PasarALetra down to the Numeros word table. Most failures
 * are logged through Log and then rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Drawing;
using System.Management;
using Infragistics.Win;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Globalization;

// Referencias añadidas
using GarlaVan;
using static Zalvovex.TiposDatos.GEnumerados;

namespace BrariTor
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance.
    /// </summary>
    public class General
    {
        /// <summary>
        /// Created lazily by the first GetSizeF call and then reused by every later measurement
        /// from either overload.
        /// </summary>
        static Graphics objGraphics;

        /// <summary>
        /// Managed mirror of the Win32 version structure passed to GetVersionEx. C# structs use
        /// sequential layout by default, so the field order here is the order the native call
        /// writes.
        /// </summary>
        public struct OSVERSIONINFO
        {
            /// <summary>
            /// Must hold the structure's unmanaged size before the call; GetServicePack sets it
            /// with Marshal.SizeOf.
            /// </summary>
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;

            /// <summary>
            /// Marshalled as a fixed inline buffer of 128 characters, and read back as a string
            /// once the native call returns.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
        }

        /// <summary>
        /// The return value is declared as short, and GetServicePack does not read it.
        /// </summary>
        [DllImport("kernel32.Dll")]
        private static extern short GetVersionEx(ref OSVERSIONINFO o);

        /// <summary>
        /// Passing null as the class name makes the search match on the window title alone.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Fills the buffer with the runtime directory and reports the length that was written
        /// through dwlength.
        /// </summary>
        [DllImport("mscoree.dll")]
        private static extern int GetCORSystemDirectory([MarshalAs(UnmanagedType.LPWStr)] StringBuilder pbuffer, int cchBuffer, ref int dwlength);

        /// <summary>
        /// Uses the same buffer and length convention as GetCORSystemDirectory, but returns the
        /// runtime version text.
        /// </summary>
        [DllImport("mscoree.dll")]
        private static extern int GetCORVersion([MarshalAs(UnmanagedType.LPWStr)] StringBuilder pbuffer, int cchBuffer, ref int dwlength);

        #region Funciones para el número de cliente y del código de banco

        /// <summary>
        /// Returns a value from 0 to 6. It joins the code padded to 4 digits with the document
        /// number padded to 7 digits, then reduces the result modulo 7. For example, code 12 and
        /// document 345 give "00120000345", which is 120000345, and 120000345 % 7 = 3.
        /// </summary>
        public static long GetDigitoControlNumeroDocumento(long iCodigoIdentificacion, long iNumeroDocumento)
        {
            string sCodigoIdentificacion = Convert.ToString(iCodigoIdentificacion);
            string sNumeroDocumento = Convert.ToString(iNumeroDocumento);

            // RellenaDeCeros also truncates. A code longer than 4 digits keeps only its leftmost
            // 4, so the combined string always has exactly 11 digits.
            RellenaDeCeros(ref sCodigoIdentificacion, 4);
            RellenaDeCeros(ref sNumeroDocumento, 7);

            // The 11-digit string always fits in a long. Leading zeros disappear in the
            // conversion, so padding only changes the result when it shifts the code's digits to
            // the left of the document digits.
            long iNumeroControl = Convert.ToInt64(sCodigoIdentificacion + sNumeroDocumento);

            long iNumeroControlRetorno = iNumeroControl % 7;

            return iNumeroControlRetorno;
        }

        /// <summary>
        /// Pads the code to 4 digits and returns it modulo 7. Padding alone leaves the value
        /// unchanged, but truncation does not: 12345 becomes "1234", and 1234 % 7 = 2.
        /// </summary>
        public static long GetDigitoControlCodigoIdentificacion(long iCodigoIdentificacion)
        {
            string sCodigoIdentificacion = Convert.ToString(iCodigoIdentificacion);
            RellenaDeCeros(ref sCodigoIdentificacion, 4);

            long iNumeroControlRetorno = Convert.ToInt64(sCodigoIdentificacion) % 7;

            return iNumeroControlRetorno;
        }

        /// <summary>
        /// Expects a string of at least 20 digits. The fixed digit string below is appended, the
        /// check value is computed modulo 97, and the first 20 characters are printed in groups of
        /// four after "IBAN ES" and the two check digits.
        /// </summary>
        public static string GetIBAN(string sCodigoCuentaCliente)
        {
            string sIBAN;

            try
            {
                string sCodigoEntidad = "142800";

                // A decimal is used because the 26-digit number is far beyond the range of long,
                // while decimal holds up to 28 or 29 significant digits. Any character that is not
                // a digit throws here and falls to the catch.
                decimal iIBAN = Convert.ToDecimal(sCodigoCuentaCliente + sCodigoEntidad);

                // The standard IBAN check computation: 98 minus the remainder modulo 97, which
                // gives a value from 2 to 98.
                string sDigitosRestantes = Convert.ToString((98 - (iIBAN % 97)));

                // Check values below 10 get a leading zero, so a result of 2 is printed as "02"
                // and the check part is always two characters.
                if (sDigitosRestantes.Length < 2)
                {
                    sDigitosRestantes = "0" + sDigitosRestantes;
                }

                // Substring throws when the account string is shorter than 20 characters, and the
                // catch handles that case as well. Characters after the twentieth are left out.
                sIBAN = "IBAN ES" + sDigitosRestantes + " " +
                    sCodigoCuentaCliente.Substring(0, 4) + " " +
                    sCodigoCuentaCliente.Substring(4, 4) + " " +
                    sCodigoCuentaCliente.Substring(8, 4) + " " +
                    sCodigoCuentaCliente.Substring(12, 4) + " " +
                    sCodigoCuentaCliente.Substring(16, 4);
            }
            catch (Exception)
            {
                // On any failure the caller still gets the fixed prefix, with no check digits and
                // no account groups, instead of an exception.
                sIBAN = "IBAN ES";
            }

            return sIBAN;
        }

        #endregion

        #region Funciones de Conversiones

        /// <summary>
        /// Builds a timestamp from the local clock in the order day, month, year, hour, minute,
        /// second. Every part except the year is padded to two digits, so day 5 becomes "05" and a
        /// time of 9:07:03 becomes "090703".
        /// </summary>
        public static string generarCadenaFechaHora()
        {
            // DDMMAAAAhhmmss
            string sFechaHora = "";

            // DateTime.Now is read once, so every component comes from the same instant even if
            // the clock moves on during concatenation.
            DateTime objDateTime = DateTime.Now;

            if (objDateTime.Day.ToString().Length == 1)
            {
                sFechaHora = sFechaHora + "0" + objDateTime.Day.ToString();
            }
            else
            {
                sFechaHora = sFechaHora + objDateTime.Day.ToString();
            }
            if (objDateTime.Month.ToString().Length == 1)
            {
                sFechaHora = sFechaHora + "0" + objDateTime.Month.ToString();
            }
            else
            {
                sFechaHora = sFechaHora + objDateTime.Month.ToString();
            }
            // Years from 1 to 9 would be padded to two digits. Any four-digit year is appended
            // unchanged, which gives a 14-character result.
            if (objDateTime.Year.ToString().Length == 1)
            {
                sFechaHora = sFechaHora + "0" + objDateTime.Year.ToString();
            }
            else
            {
                sFechaHora = sFechaHora + objDateTime.Year.ToString();
            }
            if (objDateTime.Hour.ToString().Length == 1)
            {
                sFechaHora = sFechaHora + "0" + objDateTime.Hour.ToString();
            }
            else
            {
                sFechaHora = sFechaHora + objDateTime.Hour.ToString();
            }
            if (objDateTime.Minute.ToString().Length == 1)
            {
                sFechaHora = sFechaHora + "0" + objDateTime.Minute.ToString();
            }
            else
            {
                sFechaHora = sFechaHora + objDateTime.Minute.ToString();
            }
            if (objDateTime.Second.ToString().Length == 1)
            {
                sFechaHora = sFechaHora + "0" + objDateTime.Second.ToString();
            }
            else
            {
                sFechaHora = sFechaHora + objDateTime.Second.ToString();
            }

            return sFechaHora;
        }


        /// <summary>
        /// Recorre la columna de la DataTable origen y la traspasa a la DataTable destino por referencia
        /// </summary>
        /// <param name="objDataTableOrigen">DataTable origen</param>
        /// <param name="objDataTableDestino">DataTable donde se traspasa la columna</param>
        /// <param name="iNumeroColumnaOrigen">Número de columna donde se encuentra el dato en la DataTable origen (empezando por 0)</param>
        /// <param name="iNumeroColumnaDestino">Número de columna donde se encuentra el dato en la DataTable destino (empezando por 0)</param>
        /// <returns>Devuelve el número de filas traspasadas</returns>
        public static int TraspasoColumna(DataTable objDataTableOrigen, DataTable objDataTableDestino, int iNumeroColumnaOrigen, int iNumeroColumnaDestino)
        {
            // Holds the number of destination rows written. It stays 0 when the tables have no
            // rows.
            int iContador = 0;

            try
            {
                // A column index that is negative or outside either table is reported as a
                // FormatException, so all validation failures go through the same catch branch
                // below.
                if ((iNumeroColumnaOrigen < 0) || (iNumeroColumnaDestino < 0) ||
                    (iNumeroColumnaOrigen >= objDataTableOrigen.Columns.Count) ||
                    (iNumeroColumnaDestino >= objDataTableDestino.Columns.Count))
                {
                    throw new FormatException();
                }
                // Rows are paired by position, so both tables must have the same number of rows.
                // Otherwise source rows would run out or be left unused.
                if (objDataTableOrigen.Rows.Count != objDataTableDestino.Rows.Count)
                {
                    throw new FormatException();
                }
                // The column types must match exactly, and the thrown message names both types.
                // Values are assigned as they are, with no conversion.
                if (objDataTableOrigen.Columns[iNumeroColumnaOrigen].DataType != objDataTableDestino.Columns[iNumeroColumnaDestino].DataType)
                {
                    throw new FormatException("Tipo origen:" + objDataTableOrigen.Columns[iNumeroColumnaOrigen].DataType +
                        "\r\nTipo destino:" + objDataTableDestino.Columns[iNumeroColumnaDestino].DataType);
                }

                iContador = 0;
                // The destination rows are walked in order, and iContador indexes the source row
                // at the same position. When the loop ends, iContador equals the row count.
                foreach (DataRow objDataRowDestino in objDataTableDestino.Rows)
                {
                    // ItemArray builds an object array of the whole source row on every iteration,
                    // and only one element of it is used.
                    object[] objDataRowPosicion = objDataTableOrigen.Rows[iContador++].ItemArray;
                    objDataRowDestino[iNumeroColumnaDestino] = objDataRowPosicion.GetValue(iNumeroColumnaOrigen);
                }
            }
            catch (FormatException exe)
            {
                string[] sParametrosExtra = { "Incompatibilidad de tipos al hacer traspaso de columna.",
                                              "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName,
                                              "Número de columnas de la tabla origen: " + objDataTableOrigen.Columns.Count,
                                              "Número de columnas de la tabla destino: " + objDataTableDestino.Columns.Count };
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }
            catch (Exception exe)
            {
                string[] sParametrosExtra = { "Error inesperado en el traspaso de columna.", "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName };
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }

            return iContador;
        }

        /// <summary>
        /// Recorre el DataTable origen y la traspasa a la DataTable destino por referencia
        /// </summary>
        /// <param name="objDataTableOrigen">DataTable origen</param>
        /// <param name="objDataTableDestino">DataTable donde se traspasa la columna</param>
        /// <param name="iColumnaInicial">Número de columna donde se encuentra el primer dato en la DataTable origen y en la DataTable destino (empezando por 0)</param>
        /// <returns>Devuelve el número de columnas que que ha leído el DataTable origen</returns>
        public static int TraspasoDataTable(DataTable objDataTableOrigen, DataTable objDataTableDestino, int iColumnaInicial)
        {
            // Copies every source column from iColumnaInicial onward into the same column index
            // in the destination. The destination needs at least the source column count
            // columns, or TraspasoColumna throws.
            int iContador = 0, j = 0;

            try
            {
                // The loop runs once for each source column from the start index to the last one.
                // A start index at or beyond the source column count skips the loop and returns 0.
                for (j = 0; j < objDataTableOrigen.Columns.Count - iColumnaInicial; j++)
                {
                    // Each call overwrites iContador, so the method returns the row count from the
                    // last column copied, not the number of columns.
                    iContador = General.TraspasoColumna(objDataTableOrigen, objDataTableDestino, iColumnaInicial + j, iColumnaInicial + j);
                }
            }
            catch (FormatException exe)
            {
                string[] sParametrosExtra = { "Incompatibilidad de tipos al hacer traspaso de DataTable.",
                                              "Error arrastrado de la función TraspasoColumna.",
                                              "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName,
                                              "Número de columnas de la tabla origen: " + objDataTableOrigen.Columns.Count,
                                              "Número de columnas de la tabla destino: " + objDataTableDestino.Columns.Count,
                                              "Columna donde se produjo el error: " + j};
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }
            catch (Exception exe)
            {
                string[] sParametrosExtra = { "Error en el traspaso de DataTable completa",
                                              "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName,
                                              "Columna de partida: " + iColumnaInicial,
                                              "Columna donde se produjo el error: " + j};
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }

            return iContador;
        }

        /// <summary>
        /// Recorre el DataTable origen y la traspasa a la DataTable destino por referencia
        /// </summary>
        /// <param name="objDataTableOrigen">DataTable origen</param>
        /// <param name="objDataTableDestino">DataTable donde se traspasa la columna</param>
        /// <param name="iColumnaInicialOrigen">Número de columna donde se encuentra el primer dato en la DataTable origen (empezando por 0)</param>
        /// <param name="iColumnaInicialDestino">Número de columna donde se encuentra el primer dato en la DataTable destino (empezando por 0)</param>
        /// <returns>Devuelve el número de columnas que que ha leído el DataTable origen</returns>
        public static int TraspasoDataTable(DataTable objDataTableOrigen, DataTable objDataTableDestino, int iColumnaInicialOrigen, int iColumnaInicialDestino)
        {
            // Same as the overload above, except the source and destination starting columns can
            // differ.
            int iContador = 0, j = 0;

            try
            {
                // The number of iterations depends only on the source. For example, a source start
                // of 2, a destination start of 0 and 5 source columns copy 2→0, 3→1 and 4→2, so
                // the destination needs at least 3 columns.
                for (j = 0; j < objDataTableOrigen.Columns.Count - iColumnaInicialOrigen; j++)
                {
                    // Returns the row count from the last TraspasoColumna call, or 0 when no
                    // column is copied.
                    iContador = General.TraspasoColumna(objDataTableOrigen, objDataTableDestino,
                        iColumnaInicialOrigen + j, iColumnaInicialDestino + j);
                }
            }
            catch (FormatException exe)
            {
                string[] sParametrosExtra = { "Incompatibilidad de tipos al hacer traspaso de DataTable.",
                                              "Error arrastrado de la función TraspasoColumna.",
                                              "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName,
                                              "Número de columnas de la tabla origen: " + objDataTableOrigen.Columns.Count,
                                              "Número de columnas de la tabla destino: " + objDataTableDestino.Columns.Count,
                                              "Columna donde se produjo el error: " + j};
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }
            catch (Exception exe)
            {
                string[] sParametrosExtra = { "Error en el traspaso de DataTable completa",
                                              "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName,
                                              "Columna de partida en la tabla origen: " + iColumnaInicialOrigen,
                                              "Columna de partida en la tabla detino: " + iColumnaInicialDestino,
                                              "Columna donde se produjo el error: " + j};
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }

            return iContador;
        }

        /// <summary>
        /// Recorre el DataTable origen y la une a la DataTable destino por referencia
        /// </summary>
        /// <param name="objDataTableOrigen">DataTable origen</param>
        /// <param name="objDataTableDestino">DataTable destino</param>
        /// <returns>Devuelve el número de filas traspasadas</returns>
        public static int UnirDataTable(DataTable objDataTableOrigen, DataTable objDataTableDestino)
        {
            try
            {
                // Columns are matched by position only, not by name, so the two schemas must have
                // the same count and the same type at each index.
                if (objDataTableOrigen.Columns.Count != objDataTableDestino.Columns.Count)
                {
                    throw new FormatException();
                }

                // The type check runs before any row is added, so a type mismatch leaves the
                // destination unchanged.
                for (int iPosicion = 0; iPosicion < objDataTableDestino.Columns.Count; iPosicion++)
                {
                    if (objDataTableOrigen.Columns[iPosicion].DataType != objDataTableDestino.Columns[iPosicion].DataType)
                    {
                        throw new FormatException();
                    }
                }

                // Each source row is added as a new row built from a copy of its values. The
                // source table keeps its rows.
                foreach (DataRow objDataRow in objDataTableOrigen.Rows)
                {
                    // Rows.Add can fail on destination constraints such as a unique key. Rows
                    // added before that failure stay in the destination.
                    objDataTableDestino.Rows.Add(objDataRow.ItemArray);
                }
            }
            catch (FormatException exe)
            {
                string[] sParametrosExtra = { "Incompatibilidad de tipos al unir la DataTable.",
                                              "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName };
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }
            catch (Exception exe)
            {
                string[] sParametrosExtra = { "Error al unir DataTables", "Mensaje de excepción: " + exe.Message,
                                              "Nombre de la DataTable origen: " + objDataTableOrigen.TableName,
                                              "Nombre de la DataTable destino: " + objDataTableDestino.TableName };
                Log.LogFormateado(sParametrosExtra);
                throw exe;
            }
            // Returns the source row count. This equals the number of rows added only when every
            // Add succeeded, because any failure throws before this line.
            return objDataTableOrigen.Rows.Count;
        }

        /// <summary>
        /// Convierte un importe a su cadena alfanumérica
        /// </summary>
        /// <param name="decImporte">Importe a convertir a alfanumérico</param>
        /// <returns>Devuelve la cadena alfanumérica del importe introducido</returns>
        public static string ConvertirImporteALetra(decimal decImporte, bool bImporte)
        {
            // The explicit cast truncates toward zero and throws OverflowException for amounts
            // outside the int range.
            int iParteEntera = (Int32)decImporte;
            // Rounded to cents with banker's rounding, which is the Math.Round default, so a value
            // such as 0.125 becomes 0.12.
            decimal decParteDecimal = Math.Round((decImporte - iParteEntera), 2);

            string sRetorno = PasarALetra(iParteEntera);
            // Only a nonzero cents value adds the "con" part. An amount of exactly 12 gives only
            // "doce".
            if (decParteDecimal != 0)
            {
                // Cents are scaled to a whole number from 1 to 99 and spelled out like any other
                // integer, so 0.05 gives "cinco".
                sRetorno += " con " + PasarALetra(decParteDecimal * 100);
            }
            return sRetorno;
        }

        #region Funciones de conversión de Importes
        /// <summary>
        /// Spells out a non-negative number in Spanish by consuming it in order from
        /// hundred-millions down to units. Each block appends words and subtracts the part it used,
        /// and the loop repeats until the remainder is 0.99 or less. Negative input skips both
        /// branches and returns an empty string.
        /// </summary>
        private static string PasarALetra(decimal decNumero)
        {
            string sRetornoParcial = "";

            // Values from 0 to 0.99 truncate to 0, so they return "cero" through the word table.
            if (decNumero >= 0 && decNumero <= 0.99m)
            {
                sRetornoParcial = Unidades((int)decNumero);
            }
            else
            {
                // Every block below lowers decNumero, so each pass makes progress. Usually a
                // single pass consumes everything.
                while (decNumero > 0.99m)
                {
                    // One billion or more cannot be spelled out. The error text is stored and the
                    // value set to 0, so the remaining blocks are skipped and the loop ends.
                    if (decNumero >= 1000000000)
                    {
                        sRetornoParcial = "Error en Conversión a Letras";
                        decNumero = 0;
                    }
                    // Handles the hundred-millions digit, so 300,000,000 adds "tres" plus "cientos
                    // " here and then nothing else.
                    if (decNumero < 1000000000 && decNumero >= 100000000)
                    {
                        // An exactly round "cien" is used only when the hundred-millions digit is
                        // 1 and the lower part is below a million. For example, 150,000,000 takes
                        // the else branch and starts with "ciento ".
                        if ((int)(decNumero / 100000000) == 1 && decNumero - ((int)(decNumero / 100000000) * 100000000) < 1000000)
                        {
                            sRetornoParcial += "cien millones ";
                        }
                        else
                        {
                            // Centenas returns whole words for the digits 1, 5, 7 and 9, and a
                            // plain digit word for the others.
                            sRetornoParcial += Centenas((int)(decNumero / 100000000));
                            // The suffix "cientos " goes only after plain digit words, so 3
                            // becomes "trescientos ". The special words already end their hundreds
                            // and only get a space.
                            if ((int)(decNumero / 100000000) != 1 && (int)(decNumero / 100000000) != 5 &&
                                (int)(decNumero / 100000000) != 7 && (int)(decNumero / 100000000) != 9)
                            {
                                sRetornoParcial += "cientos ";
                            }
                            else
                            {
                                sRetornoParcial += " ";
                            }
                        }
                        // Removes the hundred-millions digit and leaves the lower eight digits for
                        // the next blocks.
                        decNumero -= ((int)(decNumero / 100000000) * 100000000);
                    }
                    // Handles tens of millions. From 10 to 15 million, one word from the table is
                    // used. From 16 million up, the tens word is written and the units digit is
                    // left to the millions block.
                    if (decNumero < 100000000 && decNumero >= 10000000)
                    {
                        // For example, 12,000,000 gives "doce millones " and is fully consumed
                        // here.
                        if ((int)(decNumero / 1000000) < 16)
                        {
                            sRetornoParcial += Decenas((int)(decNumero / 1000000));
                            sRetornoParcial += " millones ";
                            decNumero -= ((int)(decNumero / 1000000) * 1000000);
                        }
                        else
                        {
                            // For example, 25,000,000 writes "veinte" and leaves 5,000,000, which
                            // gets " y " and is then spelled "cinco millones " by the next block.
                            sRetornoParcial += Decenas(((int)(decNumero / 10000000)) * 10);
                            decNumero -= ((int)(decNumero / 10000000) * 10000000);
                            // With no millions digit left, as in 30,000,000, the word "millones"
                            // is written here. The next block would not run, because the remainder
                            // is below one million.
                            if (decNumero >= 1000000)
                            {
                                sRetornoParcial += " y ";
                            }
                            else
                            {
                                sRetornoParcial += " millones ";
                            }
                        }
                    }
                    // A single millions digit from 1 to 9. A 1 gives the singular "un millón".
                    if (decNumero < 10000000 && decNumero >= 1000000)
                    {
                        // This also covers the units digit left over from the tens-of-millions
                        // branch, so 21,000,000 gives "veinte y un millón ".
                        if ((int)(decNumero / 1000000) == 1)
                        {
                            sRetornoParcial += " un millón ";
                        }
                        else
                        {
                            sRetornoParcial += Unidades((int)(decNumero / 1000000));
                            sRetornoParcial += " millones ";
                        }
                        decNumero -= ((int)(decNumero / 1000000) * 1000000);
                    }
                    // The same hundreds logic as the hundred-millions block, applied to hundreds
                    // of thousands. 100,500 gives "cien mil " followed by "quinientos".
                    if (decNumero < 1000000 && decNumero >= 100000)
                    {
                        // "cien mil" is chosen only when the thousands below the hundred are zero.
                        // 101,000 instead goes through Centenas and gives "ciento " followed by
                        // "un mil".
                        if ((int)(decNumero / 100000) == 1 && decNumero - ((int)(decNumero / 100000) * 100000) < 1000)
                        {
                            sRetornoParcial += "cien mil ";
                        }
                        else
                        {
                            sRetornoParcial += Centenas((int)(decNumero / 100000));
                            if ((int)(decNumero / 100000) != 1 && (int)(decNumero / 100000) != 5 &&
                                (int)(decNumero / 100000) != 7 && (int)(decNumero / 100000) != 9)
                            {
                                sRetornoParcial += "cientos ";
                            }
                            else
                            {
                                sRetornoParcial += " ";
                            }
                        }
                        decNumero -= ((int)(decNumero / 100000) * 100000);
                    }
                    // Tens of thousands, using the same split as tens of millions: 10 to 15
                    // thousand directly, 16 thousand and above as a tens word plus " y " and the
                    // units digit.
                    if (decNumero < 100000 && decNumero >= 10000)
                    {
                        if ((int)(decNumero / 1000) < 16)
                        {
                            sRetornoParcial += Decenas((int)(decNumero / 1000));
                            sRetornoParcial += " mil ";
                            decNumero -= ((int)(decNumero / 1000) * 1000);
                        }
                        else
                        {
                            sRetornoParcial += Decenas(((int)(decNumero / 10000)) * 10);
                            decNumero -= ((int)(decNumero / 10000) * 10000);
                            if (decNumero >= 1000)
                            {
                                sRetornoParcial += " y ";
                            }
                            else
                            {
                                sRetornoParcial += " mil ";
                            }
                        }
                    }
                    // Units of thousands. A thousands digit of 1 writes "un" only when words
                    // already precede it, so 1,250 starts with " mil " and 21,000 gives "veinte y
                    // un mil ".
                    if (decNumero < 10000 && decNumero >= 1000)
                    {
                        if ((int)(decNumero / 1000) == 1)
                        {
                            // For example, 1,250 passes here with an empty result, adds " mil ",
                            // then "doscientos " and "cincuenta", giving " mil doscientos
                            // cincuenta".
                            if (!sRetornoParcial.Equals(""))
                            {
                                sRetornoParcial += "un";
                            }
                        }
                        else
                        {
                            sRetornoParcial += Unidades((int)(decNumero / 1000));
                        }
                        sRetornoParcial += " mil ";
                        decNumero -= ((int)(decNumero / 1000) * 1000);
                    }
                    // Hundreds from 100 to 999. An exact 100, with a remainder below 1, becomes
                    // "cien "; 101 and above use "ciento ".
                    if (decNumero < 1000 && decNumero > 99)
                    {
                        if ((int)(decNumero / 100) == 1 && decNumero - ((int)(decNumero / 100) * 100) < 1)
                        {
                            sRetornoParcial += "cien ";
                        }
                        else
                        {
                            sRetornoParcial += Centenas((int)(decNumero / 100));
                            if ((int)(decNumero / 100) != 1 && (int)(decNumero / 100) != 5 &&
                                (int)(decNumero / 100) != 7 && (int)(decNumero / 100) != 9)
                            {
                                sRetornoParcial += "cientos ";
                            }
                            else
                            {
                                sRetornoParcial += " ";
                            }
                        }
                        decNumero -= ((int)(decNumero / 100) * 100);
                    }
                    // Two-digit remainder. Values from 10 to 15 are single table words, and 16 to
                    // 99 are written as a tens word followed by " y " and the units.
                    if (decNumero < 100 && decNumero > 9)
                    {
                        // For example, 16 is not below 16, so it is spelled "diez y seis" through
                        // the tens branch.
                        if (decNumero < 16)
                        {
                            sRetornoParcial += Decenas((int)(decNumero));
                            decNumero -= (int)(decNumero);
                        }
                        else
                        {
                            // For example, 21 writes "veinte", leaves 1, adds " y ", and the units
                            // block adds "un", giving "veinte y un".
                            sRetornoParcial += Decenas(((int)(decNumero / 10)) * 10);
                            decNumero -= ((int)(decNumero / 10) * 10);
                            // A round ten such as 50 leaves 0 and gets no " y ", so it gives only
                            // "cincuenta".
                            if (decNumero > 0.99m)
                            {
                                sRetornoParcial += " y ";
                            }
                        }
                    }
                    // The final digit. A fractional part below 1 stays behind, and the loop
                    // condition then ends the loop.
                    if (decNumero < 10 && decNumero > 0.99m)
                    {
                        sRetornoParcial += Unidades((int)(decNumero));
                        decNumero -= (int)(decNumero);
                    }
                }
            }

            return sRetornoParcial;

        }

        /// <summary>
        /// Maps a hundreds digit to a table entry. The digits 1, 5, 7 and 9 use the table keys 100
        /// to 103, which hold whole hundreds words. Any other digit returns its plain digit word
        /// for the caller to complete with "cientos".
        /// </summary>
        static string Centenas(int iCentena)
        {
            if (iCentena == 1)
            {
                return Numeros(100);
            }
            else if (iCentena == 5)
            {
                return Numeros(101);
            }
            else if (iCentena == 7)
            {
                return Numeros(102);
            }
            else if (iCentena == 9)
            {
                return Numeros(103);
            }
            return Numeros(iCentena);
        }
        static string Unidades(int iUnidad)
        {
            return Numeros(iUnidad);
        }

        static string Decenas(int iDecena)
        {
            return Numeros(iDecena);
        }

        /// <summary>
        /// A lookup from number to word. The keys 100 to 103 are selectors used only by Centenas,
        /// not numeric values. Values with no entry, such as 16 to 19 or 21, return an empty
        /// string, so callers split those values before calling.
        /// </summary>
        static string Numeros(int iNumero)
        {
            int iEntrada = iNumero;
            switch (iEntrada)
            {
                case 0: return "cero";
                case 1: return "un";
                case 2: return "dos";
                case 3: return "tres";
                case 4: return "cuatro";
                case 5: return "cinco";
                case 6: return "seis";
                case 7: return "siete";
                case 8: return "ocho";
                case 9: return "nueve";
                case 10: return "diez";
                case 11: return "once";
                case 12: return "doce";
                case 13: return "trece";
                case 14: return "catorce";
                case 15: return "quince";
                case 20: return "veinte";
                case 30: return "treinta";
                case 40: return "cuarenta";
                case 50: return "cincuenta";
                case 60: return "sesenta";
                case 70: return "setenta";
                case 80: return "ochenta";
                case 90: return "noventa";
                case 100: return "ciento";
                case 101: return "quinientos";
                case 102: return "setecientos";
                case 103: return "novecientos";
            }
            return "";
        }
        #endregion

        #region Conversión de números
        /// <summary>
        /// Checks only which characters appear and how often each one appears, not their order.
        /// Allowed are I, V, X, L, C, D, M and the extra symbols Q and H. The check is
        /// case-sensitive, and an empty string passes.
        /// </summary>
        public static bool EsNumeroRomano(string sNumRomano)
        {
            // Split returns one more piece than the number of occurrences, so each Length check
            // below limits how often a symbol can appear. Each Replace removes the symbol, so that
            // at the end only characters outside the set remain.
            string[] sI = sNumRomano.Split('I');
            sNumRomano = sNumRomano.Replace("I", "");

            string[] sV = sNumRomano.Split('V');
            sNumRomano = sNumRomano.Replace("V", "");

            string[] sX = sNumRomano.Split('X');
            sNumRomano = sNumRomano.Replace("X", "");

            string[] sL = sNumRomano.Split('L');
            sNumRomano = sNumRomano.Replace("L", "");

            string[] sC = sNumRomano.Split('C');
            sNumRomano = sNumRomano.Replace("C", "");

            string[] sD = sNumRomano.Split('D');
            sNumRomano = sNumRomano.Replace("D", "");

            string[] sM = sNumRomano.Split('M');
            sNumRomano = sNumRomano.Replace("M", "");

            string[] sQ = sNumRomano.Split('Q');
            sNumRomano = sNumRomano.Replace("Q", "");

            string[] sH = sNumRomano.Split('H');
            sNumRomano = sNumRomano.Replace("H", "");

            // Any leftover character rejects the string. I, X, C, M and H may appear up to four
            // times, while V, L, D and Q may appear at most twice.
            if (sNumRomano.Equals("") && sI.Length < 5 && sV.Length < 3 && sX.Length < 5 && sL.Length < 3 &&
                sC.Length < 5 && sD.Length < 3 && sM.Length < 5 && sQ.Length < 3 && sH.Length < 5)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts a valid string to its decimal value as text, with Q counting 5000 and H
        /// counting 10000. Empty or invalid input is returned unchanged.
        /// </summary>
        public static string ConvertirNumeroRomanoAArabigo(string sNumRomano)
        {
            string[] sValoresRomanos = { "I", "V", "X", "L", "C", "D", "M", "Q", "H" };
            int[] iValoresArabigos = { 1, 5, 10, 50, 100, 500, 1000, 5000, 10000 };

            int iRetorno = 0;
            // Holds the table index of the previous symbol. The initial 9 is above every real
            // index, so the first symbol is always added.
            int iPosTabla = 9;
            int iLongitud = sNumRomano.Length;

            if (!sNumRomano.Equals("") && EsNumeroRomano(sNumRomano))
            {

                // The outer loop runs once per original character. This guarantees enough passes,
                // because each pass removes at least one leading symbol while any remain.
                for (int i = 0; i < iLongitud; i++)
                {
                    // Within one pass the table is scanned in ascending order. After a symbol is
                    // consumed, only symbols with a higher table index can match in the same pass,
                    // and the rest wait for the next pass.
                    for (int j = 0; j < 9; j++)
                    {
                        if (sNumRomano.IndexOf(sValoresRomanos[j], 0, sNumRomano.Length) == 0)
                        {
                            // A symbol whose index is not above the previous one is added as it
                            // is. For "XI", X adds 10 and I, which has a lower index, adds 1,
                            // giving 11.
                            if (iPosTabla >= j)
                            {
                                iRetorno += iValoresArabigos[j];
                            }
                            else
                            {
                                iRetorno += iValoresArabigos[j] - (2 * iValoresArabigos[iPosTabla]);
                            }
                            // Removes the matched leading symbol so that IndexOf(..., 0, ...) == 0
                            // checks the next one. On an empty string, IndexOf returns -1 and
                            // nothing more matches.
                            sNumRomano = sNumRomano.Remove(0, 1);
                            iPosTabla = j;
                        }
                    }
                }

                return Convert.ToString(iRetorno);
            }

            return sNumRomano;
        }

        /// <summary>
        /// True only for a non-empty string made entirely of ASCII digits. Signs, separators,
        /// spaces and other Unicode digits are rejected.
        /// </summary>
        public static bool EsNumeroArabigo(string sNum)
        {
            if (sNum.Equals(""))
            {
                return false;
            }

            for (int i = 0; i < sNum.Length; i++)
            {
                if (sNum[i] < '0' || sNum[i] > '9')
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Rellena una cadena hasta sCadena de tamaño iNumeroEspaciosTotales con espacios por la derecha
        /// </summary>
        /// <param name="sCadena">Referencia de la cadena</param>
        /// <param name="iNumeroEspaciosTotales">Tamaño total que se quiere que tenga la cadena</param>
        public static void RellenaDeEspacios(ref string sCadena, int iNumeroEspaciosTotales)
        {
            // A negative difference means the string is too long, and it is cut to the requested
            // width. Otherwise spaces are appended until the length equals the width.
            int iLongitud = iNumeroEspaciosTotales - sCadena.Length;

            if (iLongitud < 0)
            {
                sCadena = sCadena.Substring(0, iNumeroEspaciosTotales);
            }
            else
            {
                for (int i = 0; i < iLongitud; i++)
                {
                    sCadena = sCadena + " ";
                }
            }
        }

        /// <summary>
        /// Rellena una cadena hasta sCadena de tamaño iNumeroCerosTotales con ceros por la izquierda
        /// </summary>
        /// <param name="sCadena">Referencia de la cadena</param>
        /// <param name="iNumeroCerosTotales">Tamaño total que se quiere que tenga la cadena</param>
        public static void RellenaDeCeros(ref string sCadena, int iNumeroCerosTotales)
        {
            string sCeros = "";

            // Left-pads with zeros to the requested width. Longer strings keep their leftmost
            // characters, so "12345" with width 4 becomes "1234".
            int iLongitud = iNumeroCerosTotales - sCadena.Length;

            if (iLongitud < 0)
            {
                // On the truncation path sCeros stays empty, so the concatenation below leaves the
                // cut string as it is.
                sCadena = sCadena.Substring(0, iNumeroCerosTotales);
            }
            else
            {
                for (int i = 0; i < iLongitud; i++)
                {
                    sCeros += "0";
                }
            }

            sCadena = sCeros + sCadena;
        }

        /// <summary>
        /// Añade el '.' de separación de millares (y los dígitos que falten)
        /// </summary>
        /// <param name="sCadena">Cadena a la que añadir los puntos</param>
        /// <returns>Devuelve la cadena con los puntos</returns>
        public static string PonerPuntosImporte(string sCadena)
        {
            // A null or blank input returns "0,00" instead of throwing.
            if (sCadena == null || sCadena.Trim().Equals(""))
            {
                return "0,00";
            }

            sCadena = sCadena.Trim();
            sCadena = sCadena.Replace(".", "");

            string[] sCadenas;
            string sParteEntera = "", sParteDecimal = "";

            try
            {
                sCadenas = sCadena.Split(new char[1] { ',' });

                // With no comma, "00" is appended as decimals. An existing decimal part is kept
                // exactly as written, with no padding or rounding, so "5,5" stays "5,5".
                if (sCadenas.Length == 1)
                {
                    sParteEntera = sCadenas[0];
                    sParteDecimal = "00";
                }
                else if (sCadenas.Length == 2)
                {
                    sParteEntera = sCadenas[0];
                    sParteDecimal = sCadenas[1];
                }
                else if (sCadenas.Length > 2)
                {
                    // With several commas, every piece except the last joins into the whole part,
                    // so "1,234,50" is read as whole part "1234" and decimals "50".
                    for (int i = 0; i < sCadenas.Length - 1; i++)
                    {
                        sParteEntera += sCadenas[i];
                    }
                    sParteDecimal = sCadenas[sCadenas.Length - 1];
                }

                // Inserts dots from the right, every three digits, and stops before position 0.
                // For example, "1234567" gets a dot at 4, giving "1234.567", and then at 1, giving
                // "1.234.567".
                for (int i = sParteEntera.Length - 3; i > 0; i -= 3)
                {
                    sParteEntera = sParteEntera.Insert(i, ".");
                }

                return sParteEntera + "," + sParteDecimal;
            }
            catch (Exception exe)
            {
                string[] sParametrosExtra = { "Parámetros actuales (" + sCadena + ")",
                                              "Parámetros extra:",
                                              "Parte entera = " + sParteEntera,
                                              "Parte decimal = " + sParteDecimal };
                Log.LogException(exe, sParametrosExtra);
                // After a failure, the caller gets the trimmed input with its dots removed instead
                // of an exception.
                return sCadena;
            }
        }

        /// <summary>
        /// Convierte una cadena a decimal
        /// </summary>
        /// <param name="sNumero">Cadena a convertir</param>
        /// <param name="iNumDecimales">Número de decimales a redondear (-1 sin redondear)</param>
        /// <returns>Devuelve un decimal</returns>
        public static decimal ConvertirADecimal(string sNumero, int iNumDecimales)
        {
            // Spaces are removed first, so an input of only spaces returns 0 instead of failing to
            // parse.
            sNumero = sNumero.Replace(" ", "");
            if (sNumero == "")
            {
                return 0;
            }

            // Every dot becomes a comma, and Convert.ToDecimal then parses with the current
            // culture. The result is therefore right only where the comma is the culture's decimal
            // separator: "1.5" becomes "1,5", which is 1.5.
            sNumero = sNumero.Replace(".", ",");

            try
            {
                decimal decNumero = Convert.ToDecimal(sNumero);
                if (iNumDecimales >= 0)
                {
                    // Math.Round uses banker's rounding by default, so 2.345 rounded to 2 places
                    // gives 2.34. A negative iNumDecimales skips rounding.
                    decNumero = Math.Round(decNumero, iNumDecimales);
                }
                return decNumero;
            }
            catch (Exception)
            {
                // Any parse failure becomes ZalvovexExceptionOld with the normalized text, so the
                // original exception type is lost.
                throw new ZalvovexExceptionOld("No se ha podido convertir la cadena \"" + sNumero + "\" a decimal");
            }
        }

        /// <summary>
        /// Convierte un objeto a decimal
        /// </summary>
        /// <param name="oNumero">Objeto que tiene el número</param>
        /// <param name="iNumDecimales">Número de decimales a redondear (-1 sin redondear)</param>
        /// <returns>Devuelve un decimal</returns>
        public static decimal ConvertirADecimalIncluidosNulos(object oNumero, int iNumDecimales)
        {
            // Null and database null both count as zero, which allows cells read directly from a
            // DataRow to be passed in.
            if (oNumero == null || oNumero == DBNull.Value)
            {
                return 0;
            }

            // Convert.ToString formats numbers with the current culture, which is the same culture
            // ConvertirADecimal parses with, so numeric objects round-trip through the text.
            string sNumero = Convert.ToString(oNumero);

            return ConvertirADecimal(sNumero, iNumDecimales);
        }

        /// <summary>
        /// Devuelve la fecha interpretada como nula
        /// </summary>
        /// <returns>Devuelve la fecha nula</returns>
        public static DateTime FechaNula()
        {
            // The earliest DateTime, equal to DateTime.MinValue. EsFechaNula treats it as null.
            return new DateTime(1, 1, 1);
        }

        /// <summary>
        /// Determina si la fecha pasada como parámetro es nula
        /// </summary>
        /// <param name="oFecha">Fecha a comprobar</param>
        /// <returns>Devuelve true si es nula, en caso contrario false</returns>
        public static bool EsFechaNula(object oFecha)
        {
            // Null and database null count as null dates. Any other non-DateTime object makes the
            // cast below throw InvalidCastException.
            if (oFecha == null || oFecha == DBNull.Value)
            {
                return true;
            }

            DateTime objDateTime = (DateTime)oFecha;

            // Each check compares only day, month and year, so any time of day on these four
            // calendar dates counts as null.
            if (objDateTime.Day == 1 && objDateTime.Month == 1 && objDateTime.Year == 1)
            {
                return true;
            }
            if (objDateTime.Day == 31 && objDateTime.Month == 12 && objDateTime.Year == 9999)
            {
                return true;
            }
            if (objDateTime.Day == 1 && objDateTime.Month == 1 && objDateTime.Year == 1753)
            {
                return true;
            }
            if (objDateTime.Day == 1 && objDateTime.Month == 1 && objDateTime.Year == 100)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Funciones para obtener información sobre el Sistema Operativo

        /// <summary>
        /// Devuelve el tipo de sistema operativo que se está ejecutando
        /// </summary>
        /// <returns>Devuelve el tipo de sistema operativo que se está ejecutando</returns>
        public static TipoSO GetSistemaOperativo()
        {
            // Maps the platform family and version numbers from Environment.OSVersion to TipoSO.
            // Any combination not listed falls through to WindowsDesconocido.
            OperatingSystem objSO = Environment.OSVersion;

            switch (objSO.Platform)
            {
                // In the older Windows family the major version is not checked. Minor 0, 10 and 90
                // select the version, and any other minor value breaks out to the unknown result.
                case PlatformID.Win32Windows:
                    switch (objSO.Version.Minor)
                    {
                        case 0: return TipoSO.Windows95;
                        case 10:
                            if (objSO.Version.Revision.ToString().Equals("2222A"))
                            {
                                return TipoSO.Windows98SE;
                            }
                            return TipoSO.Windows98;
                        case 90: return TipoSO.WindowsME;
                    }
                    break;
                case PlatformID.Win32NT:
                    // Major versions 5 and 6 are split by minor version. Major 5 with a minor
                    // above 2, and any major above 7, give the unknown result.
                    switch (objSO.Version.Major)
                    {
                        case 3: return TipoSO.WindowsNT351;
                        case 4: return TipoSO.WindowsNT40;
                        case 5:
                            switch (objSO.Version.Minor)
                            {
                                case 0: return TipoSO.Windows2000;
                                case 1: return TipoSO.WindowsXP;
                                case 2: return TipoSO.WindowsServer2003;
                            }
                            break;
                        // Version 6.1 is Windows 7. Other 6.x versions are reported as Vista.
                        case 6: return objSO.Version.Minor == 1 ? TipoSO.Windows7 : TipoSO.WindowsVista;
                        case 7: return TipoSO.Windows7;
                    }
                    break;
            }
            return TipoSO.WindowsDesconocido;
        }

        /// <summary>
        /// Obtiene el Service Pack del Sistema Operativo
        /// </summary>
        /// <returns>Devuelve el texto del Service Pack</returns>
        public static string GetServicePack()
        {
            OSVERSIONINFO os = new OSVERSIONINFO();
            // GetVersionEx reads this size field to know which structure layout it was given, so
            // it must be set before the call.
            os.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFO));

            // The success flag is not checked, so the string field is read whatever the outcome.
            GetVersionEx(ref os);

            // An empty version string is replaced with a readable message. Any other value is
            // returned as the system reports it.
            if (os.szCSDVersion == "")
                return "NO hay ningún Service Pack instalado";

            return os.szCSDVersion;
        }
        #endregion

        #region Funciones relacionadas con procesos ejecutándose

        /// <summary>
        /// Indica si la ventana con el título enviado como parámetro está ejecutándose
        /// </summary>
        /// <param name="sTituloVentana">Título de la ventana a comprobar</param>
        /// <returns>Devuelve true o false indicando si</returns>
        public static bool IsVentanaEjecutandose(string sTituloVentana)
        {
            IntPtr objProceso;

            try
            {
                // Only the exact title of a top-level window is matched. Partial titles and window
                // class names are not considered.
                objProceso = FindWindow(null, sTituloVentana);

                // A zero handle means no window was found. Any nonzero handle counts as running.
                if (objProceso.Equals(new IntPtr(0)))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exe)
            {
                string[] sParametrosExtra = { "Parámetros extra: " + sTituloVentana };
                Log.LogException(exe, sParametrosExtra);
                throw exe;
            }
        }
        #endregion

        #region Funciones de alturas

        public static SizeF GetSizeF(string sTexto, Font objFont)
        {
            try
            {
                // The first call creates a Graphics object from a new, never-shown Control, and
                // that object is kept for the lifetime of the process. Every later measurement
                // from either overload uses it, so all measurements share its resolution.
                if (objGraphics == null)
                {
                    Control objControl = new Control();
                    objGraphics = objControl.CreateGraphics();
                }
                // The measurement is unconstrained, so the text is laid out without wrapping,
                // apart from explicit line breaks.
                SizeF objRetorno = objGraphics.MeasureString(sTexto, objFont);
                return objRetorno;
            }
            catch (Exception exe)
            {
                Log.LogException(exe);
                throw exe;
            }
        }

        public static SizeF GetSizeF(string sTexto, Font objFont, int iAnchuraDisponible)
        {
            try
            {
                if (objGraphics == null)
                {
                    Control objControl = new Control();
                    objGraphics = objControl.CreateGraphics();
                }
                // The text is wrapped to the given width, so the returned height grows with the
                // number of lines needed.
                SizeF objRetorno = objGraphics.MeasureString(sTexto, objFont, iAnchuraDisponible);
                return objRetorno;
            }
            catch (Exception exe)
            {
                Log.LogException(exe);
                throw exe;
            }
        }


        /// <summary>
        /// Estimates how many lines the text needs at a given width: the wrapped height divided by
        /// the single-line height, rounded. Text that fits within the width is always 1.
        /// </summary>
        public static int GetAlturas(string sTexto, Font objFont, int iAnchuraDisponible)
        {
            int iAlturas;

            SizeF objSizeAlturaSinAncho = GetSizeF(sTexto, objFont);
            if (objSizeAlturaSinAncho.Width > iAnchuraDisponible)
            {
                // For example, a line height of 15 and a wrapped height of 45 give 3. Math.Round
                // uses banker's rounding, so a ratio of exactly 2.5 gives 2.
                double dAlturaAux = (GetSizeF(sTexto, objFont, iAnchuraDisponible).Height / objSizeAlturaSinAncho.Height);
                iAlturas = (int)Math.Round(dAlturaAux, 0);
            }
            else
            {
                iAlturas = 1;
            }

            return iAlturas;
        }

        #endregion

        #region Funciones auxiliares para los dataset

        /// <summary>
        /// Clona el DataSet sin referenciar el datos en la variable
        /// </summary>
        /// <param name="objDataSetOriginal">DataSet a clonar</param>
        public static DataSet ClonarDataSet(DataSet objDataSetOriginal)
        {
            // DataSet.Clone copies only the schema, so rows are copied separately below. Tables
            // are matched between the two sets by position.
            DataSet objDataSetClon = objDataSetOriginal.Clone();

            for (int i = 0; i < objDataSetOriginal.Tables.Count; i++)
            {
                DataTable objDataTable = objDataSetOriginal.Tables[i];
                DataTable objDataTableClon = objDataSetClon.Tables[i];

                foreach (DataRow objDataRow in objDataTable.Rows)
                {
                    // Each row is added as a new row built from its values. The copies are
                    // independent of the original, and their row state is Added, not the original
                    // state.
                    objDataTableClon.Rows.Add(objDataRow.ItemArray);
                }
            }

            return objDataSetClon;
        }

        #endregion

        #region Conversión de fuentes de Infragistics a generales
        
        public static Font ConvertirFontInfragistics(FontData objFontData)
        {
            try
            {
                // Only DefaultableBoolean.True counts. Default and False both produce a regular
                // style, and each flag combination maps to one FontStyle.
                if (objFontData.Bold == DefaultableBoolean.True && objFontData.Italic == DefaultableBoolean.True)
                {
                    return new Font(objFontData.Name, objFontData.SizeInPoints, FontStyle.Bold | FontStyle.Italic);
                }
                else if (objFontData.Bold == DefaultableBoolean.True)
                {
                    return new Font(objFontData.Name, objFontData.SizeInPoints, FontStyle.Bold);
                }
                else if (objFontData.Italic == DefaultableBoolean.True)
                {
                    return new Font(objFontData.Name, objFontData.SizeInPoints, FontStyle.Italic);
                }
                // Neither flag is True, so the font is built with the default regular style.
                return new Font(objFontData.Name, objFontData.SizeInPoints);
            }
            catch (Exception exe)
            {
                Log.LogException(exe);
                // Any failure is logged and reported as BrariTorException code 17.
                throw new BrariTorException(17);
            }
        }
        #endregion

        #region Funciones para comprobar la validez de los directorios/archivos

        /// <summary>
        /// Verifica si una ruta es absoluta o no partiendo de la propia ruta
        /// </summary>
        /// <param name="sRuta">Ruta del archivo o directorio</param>
        /// <returns>Devuelve true o false si es absoluta o no</returns>
        public static bool EsRutaAbsoluta(string sRuta)
        {
            // A leading double backslash, the network share form, counts as absolute.
            if (sRuta.StartsWith("\\\\"))
            {
                return true;
            }
            // A drive path needs a letter, a colon and a backslash. The string must have at least
            // three characters to reach this check, and a forward slash after the colon is not
            // accepted.
            if (Char.IsLetter(sRuta[0]) && sRuta[1].Equals(':') && sRuta[2].Equals('\\'))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Variables de entorno
        
        public static string PathFramework()
        {
            StringBuilder sPath = new StringBuilder(255);
            int dwPath = 0;

            // The native call writes into the StringBuilder and sets dwPath. The integer status it
            // returns is not read.
            GetCORSystemDirectory(sPath, sPath.Capacity, ref dwPath);
            if (dwPath > 0)
            {
                // One fewer character than the reported length is kept, which drops the last
                // counted character.
                return sPath.ToString().Substring(0, dwPath - 1);
            }
            // When the native call reports no length, a fixed directory string is returned
            // instead.
            return "C:\\WINDOWS\\Microsoft.NET\\Framework\\v1.1.4322\\";
        } 

        public static string VersionFramework()
        {
            StringBuilder sVersion = new StringBuilder(255);
            int dwVersion = 0;

            // Follows the same convention as PathFramework. "0" is returned when no length is
            // reported.
            GetCORVersion(sVersion, sVersion.Capacity, ref dwVersion);
            if (dwVersion > 0)
            {
                return sVersion.ToString().Substring(0, dwVersion - 1);
            }
            return "0";
        }

        public static string PathUsuario()
        {
            string sPath = "";
            // Keys and values come from two separate snapshots of the environment. The nth key is
            // paired with the nth value, so both snapshots must enumerate in the same order.
            IEnumerator iDic = Environment.GetEnvironmentVariables().Keys.GetEnumerator();
            IEnumerator iDic2 = Environment.GetEnvironmentVariables().Values.GetEnumerator();

            // The loop does not stop at a match, so if the key appeared more than once the last
            // match would win. An empty string is returned when USERPROFILE is not found.
            while (iDic.MoveNext() && iDic2.MoveNext())
            {
                if (Convert.ToString(iDic.Current).Equals("USERPROFILE"))
                {
                    sPath = Convert.ToString(iDic2.Current);
                }
            }

            return sPath;
        }
        #endregion

        #region Informacion del entorno

        public static string ObtenerDireccionIP()
        {
            try
            {
                ManagementClass oMCl = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection iMObjC = oMCl.GetInstances();

                string[] arrIPAddress;

                string sHostIP = string.Empty;

                foreach (ManagementObject iMObj in iMObjC)
                {
                    // Only adapters with IP enabled are considered, and each one overwrites
                    // sHostIP. The result comes from the last such adapter the query returns.
                    if ((Boolean)iMObj["IPEnabled"])
                    {
                        arrIPAddress = (string[])iMObj["IPAddress"];
                        // Only the first address in the adapter's list is taken.
                        sHostIP = arrIPAddress[0];

                    }
                    // Every returned management object is disposed, whether or not it matched.
                    iMObj.Dispose();
                }

                // Empty when no adapter has IP enabled.
                return sHostIP;
            }
            catch
            {
                throw;
            }
        }

        public static string ObtenerDireccionMAC()
        {
            string sAddress = string.Empty;
            try
            {
                ManagementClass oMCl = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection iMObjC = oMCl.GetInstances();

                foreach (ManagementObject iMObj in iMObjC)
                {
                    // Once a MAC address has been found, later adapters are skipped, so the first
                    // IP-enabled adapter wins. In that case the later adapters are not disposed.
                    if (sAddress == string.Empty)
                    {

                        // la direccion MAC solo esta disponible cuando IPEnabled es true            
                        if ((Boolean)iMObj["IPEnabled"])
                        {
                            sAddress = iMObj["MacAddress"].ToString();
                            string[] arrIPAddress = (string[])iMObj["IPAddress"];
                        }
                        iMObj.Dispose();

                    }
                    // Colons are removed on every iteration, leaving only the hex digits. After
                    // the first removal, later passes change nothing.
                    sAddress = sAddress.Replace(":", "");
                }

                return sAddress;
            }
            catch
            {
                // Any failure, including a WMI error, returns an empty string instead of throwing.
                return "";
            }
        }
        #endregion

        #region Comparación de fechas y conversiones

        /// <summary>
        /// Compara dos fechas en string
        /// </summary>
        /// <returns>0, si son iguales, -1 si la segunda es mayor, 1 si la primera es mayor, -100 si falla algo</returns>
        public static long CompararFechaHora(string sFecha1, CultureInfo objCultureInfoFecha1, string sFecha2, CultureInfo objCultureInfoFecha2)
        {
            long iRetorno = 0;

            try
            {
                // Each string is parsed with its own culture, so two different text formats can be
                // compared.
                DateTime objDateTime1 = DateTime.Parse(sFecha1, objCultureInfoFecha1);
                DateTime objDateTime2 = DateTime.Parse(sFecha2, objCultureInfoFecha2);

                // CompareTo can return any signed value, so the branches below reduce it to -1, 0
                // or 1.
                int iResultado = objDateTime1.CompareTo(objDateTime2);

                if (iResultado < 0)
                {
                    iRetorno = -1;
                }
                else if (iResultado > 0)
                {
                    iRetorno = 1;
                }
                else if (iResultado == 0)
                {
                    iRetorno = 0;
                }
            }
            catch
            {
                // -100 signals a parse failure in either string. It cannot be confused with a
                // comparison result.
                iRetorno = -100;
            }
            return iRetorno;
        }

        public static string ConvertToStringFechaHora(DateTime objDateTime)
        {
            string sDatos = "";
            // Numbers are not zero-padded. Day 5, month 3 and a time of 9:07:03 give "5/3/" + year
            // + " 9:7:3", so the width varies.
            sDatos = objDateTime.Day + "/" + objDateTime.Month + "/" + objDateTime.Year + " " +
                objDateTime.Hour + ":" + objDateTime.Minute + ":" + objDateTime.Second;
            return sDatos;
        }

        public static string ConvertToStringFecha(DateTime objDateTime)
        {
            string sDatos = "";
            sDatos = objDateTime.Day + "/" + objDateTime.Month + "/" + objDateTime.Year;
            return sDatos;
        }
        #endregion

        #region Comprobación del modo de desarrollo

        /// <summary>
        /// Devuelve si la aplicación está en modo desarrollo, para trabajar con la base de datos de desarrollo o no
        /// </summary>
        public static bool ModoDesarrollo()
        {
            // Development mode is decided only by whether this marker file exists under the
            // startup folder. The file's contents are never read.
            string sFile = Application.StartupPath + @"\VariablesEntorno\Desarrollo.zalvovex";
            if (File.Exists(sFile))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Funciones para trabajar con cadenas
        /// <summary>
        /// Función que rellena las distintas líneas de código a partir de un texto descripción
        /// </summary>
        public static List<string> GetDescTokens(string sDescripcion, int iLongitud)
        {
            List<string> objListaRetorno = new List<string>();

            try
            {
                // Chunks are one character shorter than iLongitud. iPosicion stays 0, so each
                // chunk is taken from the start of the remaining text.
                int iLongitudAux = iLongitud - 1;
                int iPosicion = 0;

                while (!sDescripcion.Equals(string.Empty))
                {
                    // Text shorter than iLongitud becomes the final chunk, and the else branch
                    // below then empties the remainder.
                    if (sDescripcion.Length < iLongitud)
                    {
                        iLongitudAux = sDescripcion.Length;
                    }

                    string sSubcadenaDescripcion = sDescripcion.Substring(iPosicion, iLongitudAux);

                    if (iLongitudAux == iLongitud - 1)
                    {
                        // Breaks at the last space in the window. A space at index 0 does not
                        // count, so the text is cut at full width.
                        int iPosicionUltimoEspacio = sSubcadenaDescripcion.LastIndexOf(' ');

                        if (iPosicionUltimoEspacio > 0)
                        {
                            sSubcadenaDescripcion = sSubcadenaDescripcion.Substring(iPosicion, iPosicionUltimoEspacio);
                            // The remainder starts at the space itself, so chunks after the first
                            // usually begin with a space, as in " mundo".
                            sDescripcion = sDescripcion.Substring(iPosicionUltimoEspacio);
                        }
                        else
                        {
                            // With no usable space, the word is split hard at the window width.
                            sDescripcion = sDescripcion.Substring(iLongitudAux);
                        }
                    }
                    else
                    {
                        sDescripcion = string.Empty;
                    }

                    objListaRetorno.Add(sSubcadenaDescripcion);
                }
            }
            catch (Exception exe)
            {
                // An exception, such as from a null description, is only written to the console.
                // Any chunks collected so far are still returned.
                Console.WriteLine(exe.Message);
            }

            return objListaRetorno;
        } 
        #endregion
    }
}
