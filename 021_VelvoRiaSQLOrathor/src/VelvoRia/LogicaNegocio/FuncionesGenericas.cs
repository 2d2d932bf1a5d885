/*
 * Collects static helpers for the business layer: reading the database server's clock,
 * left-padding postal and province codes, computing and checking NIF letters and CIF control
 * characters, computing the two bank account control digits, finding the first free numeric code
 * in a query result, and checking whether a column stores decimals. The database helpers work
 * through a BBDD object supplied by the caller and keep no state of their own. The other helpers
 * work only on strings and numbers. Verificar_NIF and the X branch of Verificar_CIF reuse
 * Calc_NIF, which depends on EsNumerico to reject non-numeric input.
 */
using System;
using System.IO;

using Zalvovex.BasesDatos;
using BrariTor;
using System.Data;
using General = BrariTor;

namespace VelvoRia.LogicaNegocio
{
	public class FuncionesGenericas
    {
        public static DateTime GetFechaHoraServer(BBDD objBBDD)
        {
            DateTime dFechaHora;
            // With an Access connection no query runs, and the local machine clock is returned.
            if (objBBDD.IsAccess())
                dFechaHora = DateTime.Now;
            else
            {
                try
                {
                    string sql = "SELECT current_date AS fecha FROM dual";
                    // Builds the server time as HH:MM:SS text, with each part left-padded to two
                    // characters by lpad; hour 9 and minute 5 become "09:05".
                    string sql2 = "SELECT lpad(to_char(extract(hour from current_timestamp)),2,'0') || ':' || lpad(to_char(extract(minute from current_timestamp)),2,'0') || ':' || lpad(to_char(round(extract(second from current_timestamp))),2,'0') AS hora FROM dual";


                    string hora = objBBDD.ExecuteString(sql2);
                    //Nos solo nos interesa la fecha del servidor, no la hora!
                    dFechaHora = objBBDD.ExecuteDateTime(sql);

                    // Date and time come from two separate queries and are joined as text. The
                    // date is formatted with the current culture's short date pattern, the time
                    // string is appended, and the result is parsed back under that same culture.
                    dFechaHora = Convert.ToDateTime(dFechaHora.ToShortDateString() + " " + hora);
                }
                catch (Exception e)
                {
                    // A failure in either query is logged, and the method falls back to the local
                    // clock, so callers always receive a value.
                    Log.LogException(e);
                    dFechaHora = DateTime.Now;
                }
            }
            return dFechaHora;
        }
        ///************************************************************
        /// <summary>
        ///  Metodo que trata el codigo postal, añadiendo 0 a la izqda si el codigo es menor de 5 digitos
        /// </summary>
        /// <param name="iCodigoPostal"></param>
        /// <returns></returns>
        /// *******************************************************
        public static string tratarCodigoPostal(long iCodigoPostal)
        {

            string sCodigoPostal = Convert.ToString(iCodigoPostal);
            long iNumeroDigitos = sCodigoPostal.Length;

            // For example, 8001 becomes "8001" with length 4, and the loop runs once to give
            // "08001". Values with five or more digits come back unchanged.
            if (iNumeroDigitos < 5)
            {
                for (long i = iNumeroDigitos; i < 5; i++)
                {
                    sCodigoPostal = "0" + sCodigoPostal;
                }
            }
            return sCodigoPostal;
        }
        /// <summary>
        ///  Metodo que trata el la provincia, añadiendo 0 a la izqda si el codigo es menor de 2 digitos
        /// </summary>
        /// <param name="iCodigoProvincia"></param>
        /// <returns></returns>
        public static string tratarCodigoProvincia(long iCodigoProvincia)
        {
            string sCodigoProvincia = Convert.ToString(iCodigoProvincia);

            // At most one zero is added: 7 gives "07" and 28 stays "28".
            if (sCodigoProvincia.Length < 2)
            {
                sCodigoProvincia = "0" + sCodigoProvincia;
            }
            return sCodigoProvincia;
        }

        public static Boolean ModoDesarrollo()
        {
            // Development mode depends only on whether this marker file exists under the
            // executable's startup folder. Its contents are never read.
            string path = System.Windows.Forms.Application.StartupPath + "\\VariablesEntorno\\Desarrollo.zalvovex";
            if (File.Exists(path))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the input with its control letter appended. It returns an empty string when the
        /// input is empty, shorter than seven characters, or not accepted by Convert.ToInt32.
        /// </summary>
        public static String Calc_NIF(string valor)
        {
            string sReturn;
            int letra;
            string sLetra = "";
            if (valor == "")
            {
                sReturn = "";
                return sReturn;
            }

            if (valor.Length < 7) //Mínimo 7 digitos para dar el NIF (Cuando la empresa tiene asignado cif de 7 dígitos)
            {
                sReturn = "";
                return sReturn;
            }

            if (!EsNumerico(valor))
            {
                sReturn = "";
                return sReturn;
            }
            // The remainder of the number divided by 23 selects the letter below; for example,
            // 12345678 % 23 = 14, so the result is "12345678Z".
            letra = (Convert.ToInt32(valor) % 23);
            switch (letra)
            {
                case 0:
                    sLetra = "T";
                    break;
                case 1:
                    sLetra = "R";
                    break;
                case 2:
                    sLetra = "W";
                    break;
                case 3:
                    sLetra = "A";
                    break;
                case 4:
                    sLetra = "G";
                    break;
                case 5:
                    sLetra = "M";
                    break;
                case 6:
                    sLetra = "Y";
                    break;
                case 7:
                    sLetra = "F";
                    break;
                case 8:
                    sLetra = "P";
                    break;
                case 9:
                    sLetra = "D";
                    break;
                case 10:
                    sLetra = "X";
                    break;
                case 11:
                    sLetra = "B";
                    break;
                case 12:
                    sLetra = "N";
                    break;
                case 13:
                    sLetra = "J";
                    break;
                case 14:
                    sLetra = "Z";
                    break;
                case 15:
                    sLetra = "S";
                    break;
                case 16:
                    sLetra = "Q";
                    break;
                case 17:
                    sLetra = "V";
                    break;
                case 18:
                    sLetra = "H";
                    break;
                case 19:
                    sLetra = "L";
                    break;
                case 20:
                    sLetra = "C";
                    break;
                case 21:
                    sLetra = "K";
                    break;
                case 22:
                    sLetra = "E";
                    break;
            }
            sReturn = valor + sLetra;
            return sReturn;
        }
        /// <summary>
        /// Returns true when Convert.ToInt32 accepts the text. Only FormatException is caught, so
        /// digit strings too large for Int32 raise OverflowException to the caller, and null
        /// converts to 0 and counts as numeric.
        /// </summary>
        public static bool EsNumerico(string valor)
        {
            Boolean bolReturn = true;
            try
            {
                int a = Convert.ToInt32(valor);
            }
            catch (FormatException)
            {
                bolReturn = false;
            }
            return bolReturn;
        }
        public static Boolean Verificar_NIF(string valor, string mensaje)
        {
            Boolean bolReturn = true;
            // mensaje is passed by value, so setting it here has no effect on the caller's
            // variable.
            mensaje = ""; string sAux;
            valor = valor.ToUpper();
            if (valor.Length == 0)
                return false;
            // The last character is treated as the letter and the rest as the number; "12345678z"
            // is upper-cased, split into "12345678", recomputed by Calc_NIF as "12345678Z", and
            // matches.
            string valoraux = valor.Substring(0, (valor.Length - 1));
            // A numeric part shorter than seven characters or not numeric makes the result false
            // without calling Calc_NIF.
            if ((valoraux.Length >= 7) && EsNumerico(valoraux))
            {
                sAux = Calc_NIF(valoraux);
                if (valor != sAux)
                    bolReturn = false;
                else
                    bolReturn = true;
            }
            else
                bolReturn = false;
            return bolReturn;
        }
        /// <summary>
        /// Expects at least nine characters: a first letter found in sLetraNIF, seven digits, and
        /// control text taken from index 8 to the end of the string.
        /// </summary>
        public static Boolean Verificar_CIF(string valor, string mensaje)
        {
            Boolean bolReturn = true;
            string sCIF; string sLetra; string sDigitoControl; string sCalculo;
            int iAux = 0;
            int iDigitoControl = 0;
            int isuma = 0;

            string sLetraNIF = "ABCDEFGHKLMPQSX";

            valor = valor.ToUpper();

            // The length test runs first, so Substring(1, 7) is only reached on strings of nine or
            // more characters.
            if ((valor.Length < 9) || !EsNumerico(valor.Substring((1), (7))))
            {
                bolReturn = false;
                return bolReturn;
            }
            else
            {
                sLetra = valor.Substring(0, (1));
                sCIF = valor.Substring(1, (7));
                sDigitoControl = valor.Substring(8);
            }

            if (sLetraNIF.IndexOf(sLetra, 0) < 0)
            {
                bolReturn = false;
                return bolReturn;
            }
            else
            {
                //Calcular la X
                iDigitoControl = 0; iAux = 0; isuma = 0;
                // Digits in even 1-based positions are added as they are. Digits in odd positions
                // are doubled and the digits of the product are added; for example, 7 doubles to
                // 14 and adds 1 + 4 = 5.
                for (iAux = 1; iAux <= 7; iAux++)
                {
                    if ((iAux % 2) == 0)
                    {
                        isuma = isuma + Convert.ToInt16(sCIF.Substring(iAux - 1, 1));
                    }
                    else
                    {
                        iDigitoControl = (Convert.ToInt16(sCIF.Substring(iAux - 1, 1))) * 2;
                        isuma = isuma + (int)(iDigitoControl / 10) + (iDigitoControl % 10);
                    }
                }
                // Turns the sum into the digit that lifts it to the next multiple of ten: a sum of
                // 23 gives 7, and a sum of 30 gives 0 because of the outer % 10.
                isuma = (10 - (isuma % 10)) % 10;
                // For K, P, Q and S the expected control is the decimal text of the digit plus 64,
                // so digit 3 gives "67". For X it is the NIF letter of the seven digits. For any
                // other accepted letter it is the digit itself.
                switch (sLetra)
                {
                    case "K":
                        isuma += 64;
                        sCalculo = Convert.ToString(isuma);
                        break;
                    case "P":
                        isuma += 64;
                        sCalculo = Convert.ToString(isuma);
                        break;
                    case "Q":
                        isuma += 64;
                        sCalculo = Convert.ToString(isuma);
                        break;
                    case "S":
                        isuma += 64;
                        sCalculo = Convert.ToString(isuma);
                        break;
                    case "X":

                        // Calc_NIF on seven digits returns eight characters, so index 7 is the
                        // appended letter.
                        sCalculo = Calc_NIF(sCIF).Substring(7, 1);
                        break;
                    default: 
                        sCalculo = isuma.ToString(); 
                        break;
                }
                if (sDigitoControl == sCalculo)
                {
                    bolReturn = true;
                }
                else
                {
                    bolReturn = false;
                }
            }
            return bolReturn;
        }
        /// <summary>
        /// Indexes the same letter sequence used by Calc_NIF's switch directly with dni % 23;
        /// 12345678 gives "Z".
        /// </summary>
        public static string Letra_NIF(uint dni)
        {
            var sLetra = "TRWAGMYFPDXBNJZSQVHLCKE";
            dni = dni % 23;
            sLetra = sLetra[Convert.ToInt16(dni)].ToString();
            return sLetra;
        }
        /// <summary>
        /// Returns both control digits packed as one number from 0 to 99: the first comes from bank
        /// plus branch and the second from the account. It returns -1 unless the trimmed lengths
        /// are 4, 4 and 10, and a non-digit character makes Convert.ToInt64 throw.
        /// </summary>
        public static long CalcularDigitoDeControlDeCuentaBancaria(string sBanco, string sAgencia, string sCuenta)
        {
            if (sCuenta.Trim().Length == 10 && sBanco.Trim().Length == 4 && sAgencia.Trim().Length == 4)
            {
                string sCalculo = (sBanco.Trim() + sAgencia.Trim());
                long[] aCoeficientes = { 6, 3, 7, 9, 10, 5, 8, 4, 2, 1 };
                int iAux;
                long lContador = 0;
                // The eight bank and branch digits are read right to left against the first eight
                // weights, and the ten account digits later use all ten weights in the same way.
                for (iAux = 0; iAux <= 7; iAux++)
                {
                    lContador += (Convert.ToInt64(sCalculo.Substring(7 - iAux, 1)) * Convert.ToInt64(aCoeficientes[iAux]));
                }
                long lAux = (11 - (lContador % 11));
                // A remainder of 1 gives 10, which maps to 1. A remainder of 0 gives 11, which
                // maps to 0. This keeps each control digit between 0 and 9.
                if (lAux > 9)
                {
                    lAux = 1 - (lAux % 10);
                }
                lContador = 0;
                for (iAux = 0; iAux <= 9; iAux++)
                {
                    lContador += Convert.ToInt64(sCuenta.Substring(9 - iAux, 1)) * Convert.ToInt64(aCoeficientes[iAux]);
                }
                lContador = (11 - (lContador % 11));
                if (lContador > 9)
                {
                    lContador = 1 - (lContador % 10);
                }
                // Digits 4 and 5 give 45, but 0 and 7 give 7, so the leading zero is lost in the
                // numeric result.
                return lAux * 10 + lContador;
            }
            return -1;

        }
        /// <summary>
        /// The query must return rows with a numeric Codigo column sorted ascending from 1; the
        /// method returns the first missing value in the sequence 1, 2, 3 and so on.
        /// </summary>
        public static string GetSiguienteCodigo(string sQuery, BBDD objBBDD)
        {
            //Creamos un datatable con todos los registros ordenados por codigo y lo recorremos buscando huecos
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            int iCodigo = 0;
            bool bHueco = false;
            objBBDD.CargarDataTable(objDataTable, sQuery);
            foreach (System.Data.DataRow objRsAux in objDataTable.Rows)
            {
                iCodigo++;
                // Codes 1, 2, 4 stop at the third row with "3". Codes 1, 2, 3 run to the end and
                // become "4", and an empty result gives "1".
                if (Convert.ToInt32(objRsAux["Codigo"]) != iCodigo)
                {
                    bHueco = true;
                    break;
                }
            }
            if (!bHueco)
                iCodigo++;
            return iCodigo.ToString();
        }
        //************************************************
        //devuelve la fecha y hora del servidor
        //************************************************
        public static System.DateTime GetFechaHoraServidor(BBDD objBBDD)
        {
            try
            {
                // Unlike GetFechaHoraServer, there is no Access check, and any failure returns
                // General.FechaNula() instead of the local clock.
                return objBBDD.ExecuteDateTime("Select sysdate from dual");
            }
            catch
            {
                return General.General.FechaNula();
            }
        }
        //************************************************
        //devuelve si un campo con decimales, no entero
        //************************************************
        public static Boolean IsDecimal(string sCampoTabla, BBDD objBBDD)
        {
            Boolean bRetorno = false;
            System.Data.DataTable objDataTable = new DataTable();
            try
            {
                // The column is looked up by name only, among the ORATHOR owner's tables. The name
                // is upper-cased, trimmed and has single quotes doubled before it is placed in the
                // SQL text, and when several tables share the name only the first returned row is
                // examined.
                string sSQL = "SELECT DATA_TYPE TIPO_DATO, NVL(DATA_PRECISION,0) ANCHO_ENTERO, NVL(DATA_SCALE,0) ANCHO_DECIMALES FROM ALL_TAB_COLUMNS WHERE OWNER = 'ORATHOR' AND COLUMN_NAME = '" + sCampoTabla.ToUpper().Trim().Replace("'", "''") + "'";

                objBBDD.CargarDataTable(objDataTable, sSQL);
                // With no matching row, Rows[0] throws, the empty catch swallows it, and the
                // method returns false, as it does for any other error.
                DataRow objAux = objDataTable.Rows[0];
                // Returns true for a NUMBER column with a scale above zero, one with neither
                // precision nor scale (NVL turns nulls into 0), or one with precision 17. Every
                // other case returns false.
                if (objAux["TIPO_DATO"].ToString() == "NUMBER" && Convert.ToInt32(objAux["ANCHO_DECIMALES"]) > 0)
                    return true;
                if (objAux["TIPO_DATO"].ToString() == "NUMBER" && Convert.ToInt32(objAux["ANCHO_ENTERO"]) == 0 && Convert.ToInt32(objAux["ANCHO_DECIMALES"]) == 0)
                    return true;
                if (objAux["TIPO_DATO"].ToString() == "NUMBER" && Convert.ToInt32(objAux["ANCHO_ENTERO"]) == 17)
                    return true;
            }
            catch 
            {

            }
            return bRetorno;
        }


	}
}
