/*
 * Builds fragments of SQL text for two database engines, using Access syntax when BBDD.IsAccess()
 * returns true and Oracle-style syntax otherwise, so callers can assemble one query string that
 * runs on either. Every method is static and keeps no state, and each one calls BBDD.IsAccess()
 * itself when it needs the engine. Empty values are stored as placeholders rather than NULL: a
 * single space for text, 0 for numbers, and a fixed early date for each engine. The Nulo and
 * NoNulo methods test for the placeholder or NULL. The Tratar methods turn a value into a literal
 * or a "campo = valor" comparison, escaping text through ModificarCadena and validating numbers
 * through TextoNumero.
 */
using System;
using System.Globalization;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace Zalvovex.BaseDatos
{
	/// <remarks>
	/// Funciones/clases añadidas:
	///     /** NuloCaracter(), NuloNumerico(), NuloFecha() */
	///     /** NoNuloCaracter(), NoNuloNumerico(), NoNuloFecha() */
	///     /** SimboloConcat() - concatenar con "+" o con "||" */
	///     /** Mayusculas() - UCASE o UPPER */
	///     /** Redondear() */
	///     /** TratarNumero*/
	///     /** TratarCadena*/
	///     /** TratarFecha*/
	///     /** ConvertirNuloA() - NVL o IIF con la conversion del nulo y la funcion default */
	/// </remarks>
	public class SQL
	{
		// PARA PODER COMPROBAR NULOS
		public static string NuloCaracter(string sNombreCampo)
		{
            // Matches both a real NULL and the single-space placeholder that TratarCadena writes
            // for empty text; the outer parentheses let the fragment be joined with AND or OR
            // without changing precedence.
            return " (" + sNombreCampo + " IS NULL OR " + sNombreCampo + " = ' ') ";
        }
		
		public static string NuloNumerico(string sNombreCampo)
		{
            // Zero counts as empty, so a stored value of exactly 0 also satisfies this test.
            return " (" + sNombreCampo + " IS NULL OR " + sNombreCampo + " = 0) ";
        }

		public static string NuloFecha(string sNombreCampo)
		{
			string sDato;
			// The placeholder date depends on the engine: year 100 for Access, year 1 otherwise,
			// mirroring NuloFecha() and TratarFecha.
			if (BBDD.IsAccess()) sDato = "DateValue('01/01/100')";
			else sDato = "'01/01/0001'";
			
			return " (" + sNombreCampo + " IS NULL OR " + sNombreCampo + " = " + sDato + ") ";
        }
		
		public static string NoNuloCaracter(string sNombreCampo)
		{
            // Negation of NuloCaracter: the field must be non-NULL and different from the
            // single-space placeholder.
            return " (" + sNombreCampo + " IS NOT NULL AND " + sNombreCampo + " <> ' ') ";
        }
		
		public static string NoNuloNumerico(string sNombreCampo)
		{
            return " (" + sNombreCampo + " IS NOT NULL AND " + sNombreCampo + " <> 0) ";
        }

		public static string NoNuloFecha(string sNombreCampo)
		{
			string sDato;
			// Same per-engine placeholder date as NuloFecha(string).
			if (BBDD.IsAccess()) sDato = "DateValue('01/01/100')";
			else sDato = "'01/01/0001'";
			
			return " (" + sNombreCampo + " IS NOT NULL AND " + sNombreCampo + " <> " + sDato + ") ";
        }
		
		public static DateTime NuloFecha()
		{
			DateTime fNull;
			// Year 100 for Access because Access date values start there; new DateTime(1, 1, 1)
			// equals DateTime.MinValue and is the placeholder for the other engine.
			if (BBDD.IsAccess()) fNull = new DateTime(100, 1, 1);
			else fNull = new DateTime(1, 1, 1);
			
			return fNull;
		}

		public static string SimboloConcat()
		{
			// Access joins strings with +, Oracle with ||; the surrounding spaces let callers drop
			// the symbol straight between two expressions.
			if (BBDD.IsAccess()) return " + ";
			else return " || ";
		}

		public static string Mayusculas(string nombreCampo)
		{
			string sConcat;
			if (BBDD.IsAccess()) sConcat = " UCASE(" + nombreCampo + ") ";
            else sConcat = " UPPER(" + nombreCampo + ") ";
            return sConcat;
		}
		
		// PARA REDONDEAR SIEMPRE
		public static string Redondear (string sNombreCampo, int iNumeroDecimales)
		{
            string sRedondear;

			if(BBDD.IsAccess())
			{
				// ACCESS. Ej. INT(8.314 * 100 + 0.5) / 100 = 8.31
                string sAuxRedondeo = "1";
				// Builds 10 to the power iNumeroDecimales as text: 2 gives "100", 0 gives "1", and
				// a negative count also gives "1" because the loop body never runs.
				for (int i = 0; i < iNumeroDecimales; i++) 
					sAuxRedondeo += "0";
				// With 2 decimals the fragment is " INT(PRECIO* 100 + 0.5) / 100 ", so 8.315
				// becomes INT(832.0) / 100 = 8.32.
				sRedondear = " INT(" + sNombreCampo + "* " + sAuxRedondeo + " + 0.5) / " + sAuxRedondeo + " ";
			}
			else
			{
				// ORACLE
				sRedondear = " ROUND(" + sNombreCampo + "," + Convert.ToString(iNumeroDecimales) + ") ";
			}
			return sRedondear;
		}

		// Convierte los números a string que SQL reconoce.
		public static string TratarNumeroInsert(Object objObjectNumero)
		{
			// Null, DBNull and blank text all become the quoted zero '0'. Other values are checked
			// by TextoNumero and quoted as the current culture writes them, so 1.5 under a
			// comma-decimal culture is written '1,5'.
			if(objObjectNumero == null || objObjectNumero == System.DBNull.Value)
				return "'0'";
			else if(Convert.ToString(objObjectNumero).Trim() == "") 
				return "'0'";
			else
				return "'"+TextoNumero(objObjectNumero, false)+"'";
		}

		// Devuelve el texto del número, comprobando que representa un valor numérico.
		// bSinComillas: the text goes into the SQL unquoted, so it is written as SQL reads a
		// number (point decimal, no thousands separator) whatever the culture.
		private static string TextoNumero(Object objObjectNumero, bool bSinComillas)
		{
			// GetType below needs a non-null value, which every caller guarantees by handling null
			// first.
			string sNumero = Convert.ToString(objObjectNumero);
			// TypeCode values from SByte to Decimal cover the integer types, Single, Double and
			// Decimal. These need no parsing; unquoted, they are rewritten with the invariant
			// culture, so 1.5 prints as 1.5 even where the culture uses a comma.
			TypeCode tipo = Type.GetTypeCode(objObjectNumero.GetType());
			if (tipo >= TypeCode.SByte && tipo <= TypeCode.Decimal)
				return bSinComillas ? Convert.ToString(objObjectNumero, CultureInfo.InvariantCulture) : sNumero;

			decimal dValor;
			// Example, unquoted under a comma-decimal culture: "1.234,5" fails the invariant Float
			// parse, which allows no thousands separator. It then parses in the current culture as
			// 1234.5 and is returned as "1234.5".
			NumberStyles estilo = NumberStyles.Float | NumberStyles.AllowThousands;
			// Unquoted text already written with a point decimal goes as it is.
			if (bSinComillas && decimal.TryParse(sNumero, NumberStyles.Float, CultureInfo.InvariantCulture, out dValor))
				return sNumero;
			// Text is accepted if it parses in either the current or the invariant culture. Quoted,
			// the original text is returned unchanged, so its decimal separator is whatever the
			// caller used; unquoted, the parsed value is written with a point.
			if (decimal.TryParse(sNumero, estilo, CultureInfo.CurrentCulture, out dValor)
				|| decimal.TryParse(sNumero, estilo, CultureInfo.InvariantCulture, out dValor))
				return bSinComillas ? dValor.ToString(CultureInfo.InvariantCulture) : sNumero;

			// Text that parses in neither culture, such as "abc", throws here, so the caller gets
			// no SQL fragment for it.
			throw new FormatException("El valor no es un número válido.");
		}

        // para cubrir los tratarNumero
        public static string TratarNumero(string sCampo, Object objObjectNumero)
        {
            // Null, DBNull and blank text match either 0 or NULL, consistent with NuloNumerico;
            // any other value is written unquoted and may throw FormatException from TextoNumero.
            if (objObjectNumero == null || objObjectNumero == System.DBNull.Value)
                return " (" + sCampo + " = 0 OR " + sCampo + " IS NULL) ";
            else if (Convert.ToString(objObjectNumero).Trim().Equals(""))
                return " (" + sCampo + " = 0 OR " + sCampo + " IS NULL) ";
            else
                return " " + sCampo + " = " + TextoNumero(objObjectNumero, true) + " ";
        }
        
        public static string TratarNumero(Object objObjectNumero)
        {
            // Returns a bare literal, for example "0" for null or "1234.5" for 1234.5m, ready for
            // VALUES lists or arithmetic.
            if (objObjectNumero == null || objObjectNumero == System.DBNull.Value)
                return "0";
            else if (Convert.ToString(objObjectNumero).Trim().Equals(""))
                return "0";
            else
                return TextoNumero(objObjectNumero, true);
		}
		
        // para cubrir los tratarCadena NULO
        public static string TratarCadena(string sCampo, string sCadena)
        {
            // Whitespace-only text counts as empty and is compared against the single-space
            // placeholder or NULL.
            if (sCadena == null || sCadena.Trim().Equals(""))
                return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";
            else
                return " " + sCampo + " = '" + ModificarCadena(sCadena) + "' ";
        }
        
        public static string TratarCadena(string sCadena)
        {
            // Empty text is written as the single-space placeholder ' ', not NULL, because that is
            // what NuloCaracter and the comparison overloads look for.
            if (sCadena == null || sCadena.Trim().Equals(""))
                return "' '";
            else
                return "'" + ModificarCadena(sCadena) + "'";
        }
        
        public static string TratarCadena(string sCampo, Object objObjectCadena)
        {
            // Non-string values are turned into text with Convert.ToString before the blank test
            // and escaping, so the number 5 gives "campo = '5'".
            if (objObjectCadena == null || objObjectCadena == System.DBNull.Value
                || Convert.ToString(objObjectCadena).Trim().Equals(""))
                return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";
            else
                return " " + sCampo + " = '" + ModificarCadena(Convert.ToString(objObjectCadena)) + "' ";
        }
        
        public static string TratarCadena(Object objObjectCadena)
        {
            // Object form of TratarCadena(string); DBNull is handled like null.
            if (objObjectCadena == null || objObjectCadena == System.DBNull.Value
                || Convert.ToString(objObjectCadena).Trim().Equals(""))
                return "' '";
            else
                return "'" + ModificarCadena(Convert.ToString(objObjectCadena)) + "'";
        }
        
        // para cubrir los tratarCadena NULO, enviando el tamaño maximo
		public static string TratarCadena(string sCampo, string sCadena, int iMax)
		{
			string sValor;
			if (sCadena == null || sCadena.Trim().Equals(""))
				return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";
			else 
            {
                // Escaping comes before truncation, so iMax counts the escaped text and each
                // apostrophe uses two characters of the limit. Text made only of removed
                // characters, such as a lone backslash, passes the blank check but ends up as the
                // empty literal ''.
                sCadena = ModificarCadena(sCadena);

				if (sCadena.Length > iMax)
				{
					sValor = sCadena.Substring(0,iMax);
					// An odd run of trailing apostrophes means the cut split a doubled quote, so
					// the last one is dropped to keep the literal well formed. Example: "AB''C"
					// with iMax 3 cuts to "AB'", which has one trailing apostrophe and becomes
					// "AB".
					if ((sValor.Length - sValor.TrimEnd('\'').Length) % 2 == 1) sValor = sValor.Substring(0,sValor.Length-1);
				}
				else
					sValor = sCadena;

				return " " + sCampo + " = '" + sValor + "' ";
			}
		}
        
        public static string TratarCadena(string sCadena, int iMax)
        {
            if (sCadena == null || sCadena.Trim().Equals(""))
                return "' '";
            else
            {
                // Same escape-then-truncate rule as the three-argument overload, returning only
                // the literal.
                sCadena = ModificarCadena(sCadena);

                string sValor;
                if (sCadena.Length > iMax)
                {
                    sValor = sCadena.Substring(0,iMax);
                    if ((sValor.Length - sValor.TrimEnd('\'').Length) % 2 == 1) sValor = sValor.Substring(0, sValor.Length - 1);
                }
                else
                    sValor = sCadena;

                return "'" + sValor + "'";
            }
        }

        public static string TratarCadena(string sCampo, Object objObjectCadena, int iMax)
        {
            if (objObjectCadena == null || objObjectCadena == System.DBNull.Value
                || Convert.ToString(objObjectCadena).Trim().Equals(""))
                return " (" + sCampo + " = ' ' OR " + sCampo + " IS NULL) ";
            else
            {

                // Same rule as TratarCadena(string, string, int), after converting the object with
                // Convert.ToString; null and DBNull count as empty.
                string sCadena = ModificarCadena(Convert.ToString(objObjectCadena));

                string sValor;
                if (sCadena.Length > iMax)
                {
                    sValor = sCadena.Substring(0,iMax);
                    if ((sValor.Length - sValor.TrimEnd('\'').Length) % 2 == 1) sValor = sValor.Substring(0, sValor.Length - 1);
                }
                else
                    sValor = sCadena;

                return " " + sCampo + " = '" + sValor + "' ";
            }
        }
        
        public static string TratarCadena(Object objObjectCadena, int iMax)
        {
            if (objObjectCadena == null || objObjectCadena == System.DBNull.Value
                || Convert.ToString(objObjectCadena).Trim().Equals(""))
                return "' '";
            else
            {
                // Literal-only form of the object overload above.
                string sCadena = ModificarCadena(Convert.ToString(objObjectCadena));

                string sValor;
                if (sCadena.Length > iMax)
                {
                    sValor = sCadena.Substring(0,iMax);
                    if ((sValor.Length - sValor.TrimEnd('\'').Length) % 2 == 1) sValor = sValor.Substring(0, sValor.Length - 1);
                }
                else
                    sValor = sCadena;

                return "'" + sValor + "'";
            }
        }

		// Quitamos caracteres prohibidos del String
		private static string ModificarCadena(string sCadena)
		{
			// Collapsing '' to ' before doubling every ' means text escaped once ends up the same
			// as text not escaped: both O'Brien and O''Brien come out as O''Brien.
			sCadena = sCadena.Replace("''", "'");
			sCadena = sCadena.Replace("'", "''");
			// À, backslash and Ð are removed outright rather than escaped.
			sCadena = sCadena.Replace("À", "");
			sCadena = sCadena.Replace("\\", "");
			sCadena = sCadena.Replace("Ð", "");
			// Trimming last keeps leading and trailing spaces out of the stored value, and the
			// truncating overloads measure this trimmed length.
			sCadena = sCadena.Trim();

			return sCadena;		
		}
		
		// para escapar las fechas NULL -- ahora string y Object
		public static string TratarFecha(string sCampo, string sFecha)
        {
            if (BBDD.IsAccess())
            {
                // Blank text, the Access placeholder date text and the exact word NULL all mean
                // empty; NULL is compared without trimming. Any other text goes into DateValue
                // with its apostrophes doubled and is not checked beforehand.
                if (sFecha == null || sFecha.Trim().Equals("") || sFecha.Trim().Equals("01/01/0100") || sFecha.Equals("NULL"))
                    return " (" + sCampo + " = DateValue('01/01/0100') OR " + sCampo + " IS NULL) ";
                else
                    return " " + sCampo + " = DateValue('" + sFecha.Replace("'", "''") + "') ";
            }
            else
            {
                // On the Oracle side TO_DATE parses the text with the DD/MM/YYYY mask, so callers
                // must pass day, month and four-digit year in that order.
                if (sFecha == null || sFecha.Trim().Equals("") || sFecha.Trim().Equals("01/01/0001") || sFecha.Equals("NULL"))
                    return " (" + sCampo + " = TO_DATE('01/01/0001','DD/MM/YYYY') OR " + sCampo + " IS NULL) ";
                else
                    return " " + sCampo + " = TO_DATE('" + sFecha.Replace("'", "''") + "','DD/MM/YYYY') ";
            }
		}

        public static string TratarFecha(string sFecha)
        {
            if (BBDD.IsAccess())
            {
                // Literal-only form: empty input yields the placeholder date itself instead of a
                // NULL test.
                if (sFecha == null || sFecha.Trim().Equals("") || sFecha.Trim().Equals("01/01/0100") || sFecha.Equals("NULL"))
                    return " DateValue('01/01/0100') ";
                else
                    return " DateValue('" + sFecha.Replace("'", "''") + "') ";
            }
            else
            {
                if (sFecha == null || sFecha.Trim().Equals("") || sFecha.Trim().Equals("01/01/0001") || sFecha.Equals("NULL"))
                    return " TO_DATE('01/01/0001','DD/MM/YYYY') ";
                else
                    return " TO_DATE('" + sFecha.Replace("'", "''") + "','DD/MM/YYYY') ";
            }
        }

        public static string TratarFecha(string sCampo, Object objObjectFecha)
        {
            // A non-null value is formatted as dd/MM/yyyy and handed to the string overload, so a
            // DateTime equal to NuloFecha() is also treated as empty there. Convert.ToDateTime
            // throws for values that are not dates.
            if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
                if (BBDD.IsAccess())
                    return " (" + sCampo + " = DateValue('01/01/0100') OR " + sCampo + " IS NULL) ";
                else
                    return " (" + sCampo + " = TO_DATE('01/01/0001','DD/MM/YYYY') OR " + sCampo + " IS NULL) ";
            else
                return TratarFecha(sCampo, Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yyyy"));
        }

        public static string TratarFecha(Object objObjectFecha)
        {
            // Literal-only counterpart of the overload above, with the same delegation for
            // non-null values.
            if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
                if (BBDD.IsAccess())
                    return " DateValue('01/01/0100') ";
                else
                    return " TO_DATE('01/01/0001','DD/MM/YYYY') ";
            else
                return TratarFecha(Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yyyy"));
        }

        public static string TratarFecha2(string sCampo, Object objObjectFecha)
        {
            // Writes a two-digit year, using the DD/MM/YY mask in Oracle, and builds the text
            // directly. Unlike TratarFecha, a non-null placeholder date is therefore compared as
            // an ordinary date.
            if (BBDD.IsAccess())
            {
                if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
                    return " (" + sCampo + " = DateValue('01/01/0100') OR " + sCampo + " IS NULL) ";
                else
                    return " " + sCampo + " = DateValue('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yy") + "') ";
            }
            else
            {
                if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
                    return " (" + sCampo + " = TO_DATE('01/01/0001','DD/MM/YYYY') OR " + sCampo + " IS NULL) ";
                else
                    return " " + sCampo + " = TO_DATE('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yy") + "','DD/MM/YY') ";
            }
        }

        /// <summary>
        /// Literal-only form of TratarFecha2 with the same two-digit year.
        /// </summary>
        public static string TratarFecha2(Object objObjectFecha)
        {
            if (BBDD.IsAccess())
            {
                if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
                    return " DateValue('01/01/0100') ";
                else
                    return " DateValue('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yy") + "') ";
            }
            else
            {
                if (objObjectFecha == null || objObjectFecha == System.DBNull.Value)
                    return " TO_DATE('01/01/0001','DD/MM/YYYY') ";
                else
                    return " TO_DATE('" + Convert.ToDateTime(objObjectFecha).ToString("dd/MM/yy") + "','DD/MM/YY') ";
            }
        }

		
		// PARA PASAR A CARACTER EN ORACLE
		public static string ToChar(string sCampo)
		{
			// CSTR in Access, TO_CHAR otherwise; unlike most fragments here, the result has no
			// surrounding spaces.
			if (BBDD.IsAccess())
				return "CSTR(" + sCampo + ")";
			else
                return "TO_CHAR(" + sCampo + ")";
		}
		
		
		public static string LeftString(string sCampo, int iNum)
		{
			// LEFT in Access; the other branch emits LPAD with the same length argument.
			if (BBDD.IsAccess())
				return "LEFT(" + sCampo + "," + iNum + ")";
            else
                return "LPAD(" + sCampo + ", " + iNum + ")";
		}
		
		/// <summary>
		/// sExpresion is inserted as written, so the length can be a column or an expression.
		/// </summary>
		public static string LeftString(string sCampo, string sExpresion)
		{
			if (BBDD.IsAccess())
				return "LEFT(" + sCampo + "," + sExpresion + ")";
            else
                return "LPAD(" + sCampo + ", " + sExpresion + ")";
		}
		
		/// <summary>
		/// RIGHT in Access; the other branch emits RPAD with the same length argument.
		/// </summary>
		public static string RightString(string sCampo, int iNum)
		{
			if (BBDD.IsAccess())
                return "RIGHT(" + sCampo + "," + iNum + ")";
            else
                return "RPAD(" + sCampo + ", " + iNum + ")";
		}
		
		public static string RightString(string sCampo, string sExpresion)
		{
			if (BBDD.IsAccess())
                return "RIGHT(" + sCampo + "," + sExpresion + ")";
            else
                return "RPAD(" + sCampo + ", " + sExpresion + ")";
		}
		
		public static string SubString(string sCampo, int iPosIni, int iNumCaracteres)
		{
			// MID and SUBSTR both count the start position from 1.
			if (BBDD.IsAccess())
                return "MID(" + sCampo + "," + iPosIni + "," + iNumCaracteres + ")";
            else
                return "SUBSTR(" + sCampo + "," + iPosIni + "," + iNumCaracteres + ")";
		}
		
		public static string SubString(string sCampo, int iPosIni)
		{
			// Without a length, both functions return everything from iPosIni to the end.
			if (BBDD.IsAccess())
                return "MID(" + sCampo + "," + iPosIni + ")";
            else
                return "SUBSTR(" + sCampo + "," + iPosIni + ")";
		}
		
		public static string BugDecimal(string sCampo)
		{
			// Access gets the field unchanged; otherwise it is wrapped in TO_CHAR so the value
			// reaches the client as text.
			if (BBDD.IsAccess()) return sCampo;
            else return "TO_CHAR(" + sCampo + ")";
		}
		
		// para distinguir en los dos motores
		public static string Lenght(string sCampo)
		{
			// Oracle trims before measuring, so surrounding spaces are not counted. The
			// single-space placeholder trims to an empty string, which Oracle treats as NULL, so
			// LENGTH gives NULL there; Access LEN does not trim.
			if(BBDD.IsAccess()) return " LEN(" + sCampo + ") ";
			else return " LENGTH(TRIM(" + sCampo + ")) ";
		}
		
		// PARA CONVERTIR EN NULL
		public static string ConvertirNuloA(string sCampo, string sValorConversion, string sValorDefecto)
		{
			// Quotes are escaped the same way as in ModificarCadena, but nothing is trimmed or
			// removed; a null value concatenates as empty, giving ''.
			if (sValorConversion != null)
				sValorConversion = sValorConversion.Replace("''", "'").Replace("'", "''");
			// sValorDefecto appears only in the Access IIF, as the value when the field is not
			// NULL; NVL needs no such argument.
			if (BBDD.IsAccess())
				return " IIF(ISNULL(" + sCampo + "), '" + sValorConversion + "'," + sValorDefecto + ")";
			else
				return " NVL(" + sCampo + ", '" + sValorConversion + "') ";
		}
		
		public static string ConvertirNuloA(string sCampo, string sValorConversion)
		{
			// Using the field itself as the default makes the IIF return the field when it is not
			// NULL, matching NVL: ("NOMBRE", "-") gives " IIF(ISNULL(NOMBRE), '-',NOMBRE)" or "
			// NVL(NOMBRE, '-') ".
			return ConvertirNuloA(sCampo, sValorConversion, sCampo);
		}
		
		public static string ConvertirNuloA(string sCampo, long iValorConversion, string sValorDefecto)
		{
			// Numeric form: the replacement value is written unquoted.
			if (BBDD.IsAccess())
				return " IIF(ISNULL(" + sCampo + "), " + Convert.ToString(iValorConversion) + "," + sValorDefecto + ")";
			else
				return " NVL(" + sCampo + ", " + Convert.ToString(iValorConversion) + ") ";
		}
		
		public static string ConvertirNuloA(string sCampo, long iValorConversion)
		{
			// Example: ("IMPORTE", 0) gives " IIF(ISNULL(IMPORTE), 0,IMPORTE)" in Access and "
			// NVL(IMPORTE, 0) " otherwise.
			return ConvertirNuloA(sCampo, iValorConversion, sCampo);
		}
    }
}
