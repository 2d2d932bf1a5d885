// Part of the System.Data.OracleClient stand-in (also built as Oracle.DataAccess.Client): the Oracle
// SQL the program sends that MariaDB's sql_mode=ORACLE rejects or runs otherwise, put in MariaDB's
// form just before a command runs, so it does what Oracle does. The program's SQL stays as written.
// As an Oracle session in Spanish settings, it reads a quoted number in Spain's form ('7,5', '1.210,50')
// as that number where the statement puts it into a numeric column (INSERT ... (c) VALUES, UPDATE ...
// SET c =) or compares a numeric column with it (c = '7,5'); text columns keep such text as given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

#if ODP
namespace Oracle.DataAccess.Client
#else
namespace System.Data.OracleClient
#endif
{
	internal static class TraduccionOracle
	{
		private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
		// Literals, quoted names and comments: set aside while the rules run, so none is read as SQL.
		private static readonly Regex objLiterales = new Regex(@"'(?:[^']|'')*'|""[^""]*""|--[^\n]*|/\*.*?\*/", RegexOptions.Singleline);
		// A number as Spain writes it, quoted: decimal comma, optional group dots ('7,5', '1.210,50').
		private static readonly Regex objNumeroEspanol = new Regex(@"^'\s*[+-]?(\d+|\d{1,3}(\.\d{3})+),\d*\s*'$");
		// What ends a GROUP BY list besides the ')' around it.
		private static readonly Regex objFinAgrupacion = new Regex(@"\G\b(HAVING|ORDER|UNION|MINUS|INTERSECT|LIMIT)\b", I);
		// What may not follow a FULL JOIN rewritten as a UNION of two joins.
		private static readonly Regex objFinCompleta = new Regex(@"\G\b(GROUP|HAVING|ORDER|UNION|MINUS|INTERSECT|FULL)\b", I);
		// Table-level elements of a CREATE TABLE / ALTER TABLE ADD (the rest are columns).
		private static readonly Regex objRestriccion = new Regex(@"^\s*(CONSTRAINT|PRIMARY|FOREIGN|UNIQUE|CHECK)\b", I);
		// A table-level foreign key: its columns, the table and the columns it references.
		private static readonly Regex objClaveAjena = new Regex(@"\bFOREIGN\s+KEY\s*\(([^)]*)\)\s*REFERENCES\s+([\w$#]+)\s*\(([^)]*)\)", I);
		// A column definition's name and, when numeric, its type.
		private static readonly Regex objTipoNumerico = new Regex(@"^(\s*\S+\s+)(NUMBER|NUMERIC|DECIMAL|INTEGER|INT|SMALLINT|FLOAT)\b\s*(\([^)]*\))?", I);

		// FORCE views waiting for their tables or columns, by database.view: their MariaDB text.
		private static readonly Dictionary<string, string> objVistasPendientes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static string Traducir(string sSentencia, MySqlCommand objComando)
		{
			List<string> lstLiterales = new List<string>();
			string s = objLiterales.Replace(sSentencia, m => { lstLiterales.Add(m.Value); return "\u0001" + (lstLiterales.Count - 1) + "\u0002"; });

			// A name qualified by the connecting user's schema (ORATHOR.EMPRESAS) is one of the
			// database the connection names, as the user's schema is in Oracle.
			string sUsuario = objComando.Connection == null ? "" : new MySqlConnectionStringBuilder(objComando.Connection.ConnectionString).UserID;
			if (sUsuario != "")
				s = Regex.Replace(s, @"(?<![\w$#.])" + Regex.Escape(sUsuario) + @"\.(?=[A-Za-z_])", "", RegexOptions.IgnoreCase);

			// ORDER BY rowid: MariaDB has no ROWID; in Oracle it promises no order either, so the rows come as stored.
			s = Regex.Replace(s, @"\s+ORDER\s+BY\s+ROWID\s*$", "", I);
			// SELECT ... FROM a FULL OUTER JOIN b ON c (the last clause): MariaDB has no FULL JOIN; the LEFT JOIN's
			// rows and the RIGHT JOIN's, the matched ones once (UNION).
			Match objCompleta = Regex.Match(s, @"\bFULL\s+(?:OUTER\s+)?JOIN\b", I);
			if (objCompleta.Success && Regex.IsMatch(s, @"^\s*SELECT\b", I) && Cierre(s, objCompleta.Index + objCompleta.Length, objFinCompleta) == s.Length)
				s = s.Substring(0, objCompleta.Index) + "LEFT JOIN" + s.Substring(objCompleta.Index + objCompleta.Length) + " UNION " +
					s.Substring(0, objCompleta.Index) + "RIGHT JOIN" + s.Substring(objCompleta.Index + objCompleta.Length);
			// TO_CHAR(x) of one argument: MariaDB's takes no number; CONCAT(x) gives the same text
			// of a date or string, and of a number too.
			s = Llamadas(s, "TO_CHAR", (sFuncion, lstArgumentos) => lstArgumentos.Count == 1 ? "CONCAT(" + lstArgumentos[0] + ")" : null);
			// TO_DATE(x) of one argument reads x in the session's date format, Spain's DD/MM/YYYY.
			s = Llamadas(s, "TO_DATE", (sFuncion, lstArgumentos) => lstArgumentos.Count == 1 ? "TO_DATE(" + lstArgumentos[0] + ", 'DD/MM/YYYY')" : null);
			// RTRIM/LTRIM(x, 'c'): MariaDB's take one argument; with one character to cut, TRIM does it.
			s = Llamadas(s, "RTRIM|LTRIM", (sFuncion, lstArgumentos) => lstArgumentos.Count == 2 && Regex.IsMatch(lstArgumentos[1], "^\u0001\\d+\u0002$") &&
				lstLiterales[int.Parse(lstArgumentos[1].Trim('\u0001', '\u0002'))].Length == 3 ?
				"TRIM(" + (sFuncion == "RTRIM" ? "TRAILING " : "LEADING ") + lstArgumentos[1] + " FROM " + lstArgumentos[0] + ")" : null);
			// GROUP BY ..., 0, ' ': Oracle groups by the constant, MariaDB reads a bare number there
			// as a column position (0+0 is the constant to it).
			foreach (Match objAgrupar in Regex.Matches(s, @"\bGROUP\s+BY\b", I).Cast<Match>().Reverse())
			{
				int iInicio = objAgrupar.Index + objAgrupar.Length, iFin = Cierre(s, iInicio, objFinAgrupacion);
				List<string> lstElementos = Elementos(s.Substring(iInicio, iFin - iInicio));
				if (lstElementos.Any(e => Regex.IsMatch(e, @"^\d+$")))
					s = s.Substring(0, iInicio) + " " + string.Join(", ", lstElementos.Select(e => Regex.IsMatch(e, @"^\d+$") ? e + "+0" : e)) + " " + s.Substring(iFin);
			}

			// COLLATE utf8_...: the program's utf8 is MariaDB's utf8mb4, the character set of its tables and connection.
			s = Regex.Replace(s, @"\bCOLLATE\s+utf8_", "COLLATE utf8mb4_", I);

			// A select column '' AS name: Oracle's empty text is NULL (MariaDB would give a text a date column refuses).
			s = Regex.Replace(s, "\u0001(\\d+)\u0002(\\s+AS\\b)", m => lstLiterales[int.Parse(m.Groups[1].Value)] == "''" ? "NULL" + m.Groups[2].Value : m.Value, I);

			// CREATE OR REPLACE FORCE VIEW: MariaDB has no FORCE (Ejecutar keeps a view that has
			// not all its tables yet).
			s = Regex.Replace(s, @"^(\s*CREATE\s+(?:OR\s+REPLACE\s+)?)(?:NO)?FORCE\s+(?=VIEW\b)", "$1", I);

			if (Regex.IsMatch(s, @"^\s*(CREATE|ALTER)\s+TABLE\b", I))
			{
				// CHAR/VARCHAR2(n BYTE) and (n CHAR): MariaDB counts characters only.
				s = Regex.Replace(s, @"\(\s*(\d+)\s+(BYTE|CHAR)\s*\)", "($1)", I);
				// Oracle's CHAR goes to 2000; MariaDB's stops at 255, its VARCHAR holds the rest.
				s = Regex.Replace(s, @"\bN?CHAR\s*\(\s*(\d+)\s*\)", m => int.Parse(m.Groups[1].Value) > 255 ? "VARCHAR2(" + m.Groups[1].Value + ")" : m.Value, I);
				// ENABLE [NOVALIDATE] after a constraint: MariaDB's constraints are always on (for
				// NOVALIDATE, Ejecutar leaves the rows already there unchecked).
				s = Regex.Replace(s, @"\s+ENABLE(\s+NOVALIDATE)?\b", "", I);

				Match objTabla = Regex.Match(s, @"^(\s*CREATE\s+TABLE\s+[\w$#.]+\s*)\((.*)\)\s*$", I);
				if (objTabla.Success)
				{
					List<string> lstRestricciones = new List<string>();
					List<string> lstElementos = Elementos(objTabla.Groups[2].Value).Select(e => objRestriccion.IsMatch(e) ? e : Columna(e, lstRestricciones)).ToList();
					s = objTabla.Groups[1].Value + "(" + string.Join(", ", TiposReferidos(lstElementos.Concat(lstRestricciones).ToList(), objComando)) + ")";
				}
				objTabla = Regex.Match(s, @"^(\s*ALTER\s+TABLE\s+([\w$#.]+)\s+)(.*?)\s*$", I);
				if (objTabla.Success)
					s = objTabla.Groups[1].Value + string.Join(", ", Clausulas(objTabla.Groups[3].Value).SelectMany(c => Clausula(c, objTabla.Groups[2].Value, objComando)));
			}
			s = NumerosEspanoles(s, lstLiterales, objComando);
			// A date written as text ('dd/mm/yyyy') compared with a value, or given by a DECODE so compared
			// (DECODE(d, null, '01/01/0001', d) = ...): Oracle reads it in the session's date format, Spain's
			// DD/MM/YYYY; MariaDB would read no date in it.
			MatchEvaluator fnFecha = m => Regex.IsMatch(lstLiterales[int.Parse(m.Groups[2].Value)], @"^'\d{1,2}/\d{1,2}/\d{1,4}'$") ?
				m.Groups[1].Value + " TO_DATE(" + m.Value.Substring(m.Groups[2].Index - m.Index - 1) + ", 'DD/MM/YYYY')" : m.Value;
			foreach (Match objDecodificar in Regex.Matches(s, @"\bDECODE\s*\(", I).Cast<Match>().Reverse())
			{
				int iFin = Cierre(s, objDecodificar.Index + objDecodificar.Length);
				if (Regex.IsMatch(s.Substring(Math.Min(iFin + 1, s.Length)), @"^\s*(=|<>|<|>)"))
					s = s.Substring(0, objDecodificar.Index) + Regex.Replace(s.Substring(objDecodificar.Index, iFin - objDecodificar.Index), "()\u0001(\\d+)\u0002", fnFecha) + s.Substring(iFin);
			}
			s = Regex.Replace(s, "(=|<>|<|>)\\s*\u0001(\\d+)\u0002", fnFecha);
			// Oracle reads a backslash in a literal as itself, MariaDB as an escape: it goes doubled.
			return Regex.Replace(s, "\u0001(\\d+)\u0002", m => { string sLiteral = lstLiterales[int.Parse(m.Groups[1].Value)]; return sLiteral.StartsWith("'") ? sLiteral.Replace("\\", "\\\\") : sLiteral; });
		}

		/// <summary>
		/// A number written as quoted text in Spain's form ('7,5', '1.210,50') and put into a numeric column
		/// (INSERT INTO t (c, ...) VALUES ('7,5', ...)) or compared with one (c = '7,5', also in UPDATE's SET):
		/// Oracle reads it with the session's Spanish number characters (',' decimal, '.' group), MariaDB would
		/// stop at the ','. It goes in as the number. A column is numeric when it is so in a table the statement
		/// names (after FROM, JOIN, UPDATE or INTO); a text column keeps the text as given.
		/// </summary>
		private static string NumerosEspanoles(string s, List<string> lstLiterales, MySqlCommand objComando)
		{
			if (objComando.Connection == null || !lstLiterales.Any(l => objNumeroEspanol.IsMatch(l))) return s;
			List<KeyValuePair<string, int>> lstPares = Regex.Matches(s, "([\\w$#]+)\\s*(?:=|<>|!=|<=|>=|<|>)\\s*\u0001(\\d+)\u0002").Cast<Match>()
				.Select(m => new KeyValuePair<string, int>(m.Groups[1].Value, int.Parse(m.Groups[2].Value))).ToList();
			Match objInsercion = Regex.Match(s, @"^\s*INSERT\s+INTO\s+[\w$#]+\s*\(([^)]*)\)\s*VALUES\s*\((.*)\)\s*$", I);
			List<string> lstColumnas = objInsercion.Success ? Elementos(objInsercion.Groups[1].Value) : new List<string>();
			List<string> lstValores = objInsercion.Success ? Elementos(objInsercion.Groups[2].Value) : new List<string>();
			for (int i = 0; i < lstColumnas.Count && lstColumnas.Count == lstValores.Count; i++)
				if (Regex.IsMatch(lstValores[i], "^\u0001\\d+\u0002$"))
					lstPares.Add(new KeyValuePair<string, int>(lstColumnas[i], int.Parse(lstValores[i].Trim('\u0001', '\u0002'))));
			lstPares = lstPares.Where(p => objNumeroEspanol.IsMatch(lstLiterales[p.Value])).ToList();
			if (lstPares.Count == 0) return s;

			List<string> lstTablas = Regex.Matches(s, @"\b(?:FROM|JOIN|UPDATE|INTO)\s+([\w$#]+)(?:\s+[\w$#]+)?(?:\s*,\s*([\w$#]+)(?:\s+[\w$#]+)?)*", I).Cast<Match>()
				.SelectMany(m => m.Groups[1].Captures.Cast<Capture>().Concat(m.Groups[2].Captures.Cast<Capture>())).Select(c => c.Value.ToLower()).Distinct().ToList();
			if (lstTablas.Count == 0) return s;
			MySqlCommand objNumericas = new MySqlCommand("SELECT DISTINCT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE()" +
				" AND NUMERIC_PRECISION IS NOT NULL AND TABLE_NAME IN (" + string.Join(", ", lstTablas.Select((t, i) => "@t" + i)) + ")", objComando.Connection, objComando.Transaction);
			for (int i = 0; i < lstTablas.Count; i++) objNumericas.Parameters.AddWithValue("@t" + i, lstTablas[i]);
			HashSet<string> objColumnas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			using (MySqlDataReader objLector = objNumericas.ExecuteReader())
				while (objLector.Read()) objColumnas.Add(objLector.GetString(0));
			foreach (KeyValuePair<string, int> objPar in lstPares.Where(p => objColumnas.Contains(p.Key)))
				lstLiterales[objPar.Value] = lstLiterales[objPar.Value].Trim('\'', ' ').Replace(".", "").Replace(',', '.');
			return s;
		}

		/// <summary>
		/// Runs the command prepared from sOracle (its Oracle text) as Oracle would.
		/// </summary>
		public static int Ejecutar(MySqlCommand objComando, string sOracle)
		{
			// ENABLE NOVALIDATE: Oracle adds the constraint without checking the rows already there.
			if (Regex.IsMatch(sOracle, @"^\s*ALTER\b.*\bNOVALIDATE\b", I))
				return SinClavesAjenas(objComando, () => objComando.ExecuteNonQuery());
			Match objVista = Regex.Match(sOracle, @"^\s*CREATE\s+(?:OR\s+REPLACE\s+)?((?:NO)?FORCE\s+)?VIEW\s+([\w$#]+)", I);
			string sBase = objComando.Connection == null ? "" : objComando.Connection.Database + ".", sVista = sBase + objVista.Groups[2].Value;
			try
			{
				int iFilas = objComando.ExecuteNonQuery();
				if (Regex.IsMatch(sOracle, @"^\s*(CREATE|ALTER)\b", I))
					lock (objVistasPendientes)
					{
						objVistasPendientes.Remove(sVista);
						foreach (KeyValuePair<string, string> objPendiente in objVistasPendientes.Where(v => v.Key.StartsWith(sBase)).ToList())
							try { Consulta(objComando, objPendiente.Value); objVistasPendientes.Remove(objPendiente.Key); }
							catch (MySqlException) { }
					}
				return iFilas;
			}
			catch (MySqlException e) when (objVista.Groups[1].Value.ToUpper().StartsWith("FORCE") && new[] { 1054, 1146, 1305, 1356 }.Contains(e.Number))
			{
				// CREATE OR REPLACE FORCE VIEW of tables or columns not there yet: Oracle replaces the
				// view with one it compiles when they are. It waits here, made again after each
				// later CREATE or ALTER until it can be.
				Consulta(objComando, "DROP VIEW IF EXISTS " + objVista.Groups[2].Value);
				lock (objVistasPendientes) objVistasPendientes[sVista] = objComando.CommandText;
				return 0;
			}
			catch (MySqlException e) when (e.Number == 1451)
			{
				// InnoDB checks a table's foreign key to itself row by row, Oracle at the end of the
				// statement: a DELETE of parents together with their children fails here only. It runs
				// again unchecked, and stays if it left no row without its parent.
				Match objBorrado = Regex.Match(sOracle, @"^\s*DELETE\s+(?:FROM\s+)?([\w$#]+)(\s|$)", I);
				List<string> lstHuerfanos = objBorrado.Success ? Huerfanos(objComando, objBorrado.Groups[1].Value) : null;
				if (lstHuerfanos == null) throw;
				string sHuerfanos = "SELECT " + string.Join(" + ", lstHuerfanos) + " FROM DUAL";
				bool bTransaccion = objComando.Transaction != null, bHecho = false;
				int iFilas = 0;
				Consulta(objComando, bTransaccion ? "SAVEPOINT ORA_BORRADO" : "START TRANSACTION");
				try
				{
					long lAntes = Convert.ToInt64(Consulta(objComando, sHuerfanos));
					iFilas = SinClavesAjenas(objComando, () => objComando.ExecuteNonQuery());
					bHecho = Convert.ToInt64(Consulta(objComando, sHuerfanos)) <= lAntes;
				}
				finally
				{
					Consulta(objComando, bTransaccion ? (bHecho ? "RELEASE SAVEPOINT ORA_BORRADO" : "ROLLBACK TO SAVEPOINT ORA_BORRADO") : (bHecho ? "COMMIT" : "ROLLBACK"));
				}
				if (!bHecho) throw;
				return iFilas;
			}
		}

		/// <summary>
		/// For each foreign key to sTabla, when one of them is the table's own: the count of its rows
		/// whose parent is missing. Null when the table has no foreign key to itself.
		/// </summary>
		private static List<string> Huerfanos(MySqlCommand objComando, string sTabla)
		{
			List<string> lstHuerfanos = new List<string>();
			bool bPropia = false;
			MySqlCommand objClaves = new MySqlCommand("SELECT TABLE_NAME, GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION)," +
				" GROUP_CONCAT(REFERENCED_COLUMN_NAME ORDER BY ORDINAL_POSITION) FROM information_schema.KEY_COLUMN_USAGE" +
				" WHERE TABLE_SCHEMA = DATABASE() AND REFERENCED_TABLE_SCHEMA = DATABASE() AND REFERENCED_TABLE_NAME = @t" +
				" GROUP BY TABLE_NAME, CONSTRAINT_NAME", objComando.Connection, objComando.Transaction);
			objClaves.Parameters.AddWithValue("@t", sTabla);
			using (MySqlDataReader objLector = objClaves.ExecuteReader())
				while (objLector.Read())
				{
					bPropia |= string.Equals(objLector.GetString(0), sTabla, StringComparison.OrdinalIgnoreCase);
					string[] asHijas = objLector.GetString(1).Split(','), asPadres = objLector.GetString(2).Split(',');
					lstHuerfanos.Add("(SELECT COUNT(*) FROM " + objLector.GetString(0) + " h WHERE " +
						string.Join(" AND ", asHijas.Select(c => "h." + c + " IS NOT NULL")) + " AND NOT EXISTS (SELECT 1 FROM " + sTabla +
						" p WHERE " + string.Join(" AND ", asHijas.Select((c, i) => "p." + asPadres[i] + " = h." + c)) + "))");
				}
			return bPropia ? lstHuerfanos : null;
		}

		private static int SinClavesAjenas(MySqlCommand objComando, Func<int> fnEjecutar)
		{
			Consulta(objComando, "SET foreign_key_checks = 0");
			try { return fnEjecutar(); }
			finally { Consulta(objComando, "SET foreign_key_checks = 1"); }
		}

		private static object Consulta(MySqlCommand objComando, string sSentencia)
		{
			return new MySqlCommand(sSentencia, objComando.Connection, objComando.Transaction).ExecuteScalar();
		}

		/// <summary>
		/// s with each call of the functions sNombres names (from the last one) replaced by what
		/// fnNueva makes of the function's name and arguments, unless it gives null.
		/// </summary>
		private static string Llamadas(string s, string sNombres, Func<string, List<string>, string> fnNueva)
		{
			foreach (Match objLlamada in Regex.Matches(s, @"\b(" + sNombres + @")\s*\(", I).Cast<Match>().Reverse())
			{
				int iInicio = objLlamada.Index + objLlamada.Length, iFin = Cierre(s, iInicio);
				string sNueva = fnNueva(objLlamada.Groups[1].Value.ToUpper(), Elementos(s.Substring(iInicio, iFin - iInicio)));
				if (sNueva != null)
					s = s.Substring(0, objLlamada.Index) + sNueva + s.Substring(Math.Min(iFin + 1, s.Length));
			}
			return s;
		}

		/// <summary>
		/// Where the text from iInicio ends: at the ')' closing what it is in, at the end, or (with
		/// objFin) where objFin matches outside parentheses.
		/// </summary>
		private static int Cierre(string s, int iInicio, Regex objFin = null)
		{
			int i = iInicio;
			for (int iNivel = 0; i < s.Length; i++)
			{
				if (s[i] == '(') iNivel++;
				else if (s[i] == ')' && iNivel-- == 0) break;
				else if (iNivel == 0 && objFin != null && objFin.IsMatch(s, i)) break;
			}
			return i;
		}

		/// <summary>The parts of s separated by commas outside parentheses.</summary>
		private static List<string> Elementos(string s)
		{
			List<string> lstPartes = new List<string>();
			int iNivel = 0, iInicio = 0;
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '(') iNivel++;
				else if (s[i] == ')') iNivel--;
				else if (s[i] == ',' && iNivel == 0)
				{
					lstPartes.Add(s.Substring(iInicio, i - iInicio).Trim());
					iInicio = i + 1;
				}
			}
			lstPartes.Add(s.Substring(iInicio).Trim());
			return lstPartes;
		}

		/// <summary>
		/// The clauses of an ALTER TABLE: Oracle writes them one after another ("ADD c T ADD
		/// CONSTRAINT x ..."), MariaDB wants commas between them.
		/// </summary>
		private static IEnumerable<string> Clausulas(string s)
		{
			return Elementos(s).SelectMany(e => Regex.Split(e, @"\s+(?=(?:ADD|MODIFY|DROP|RENAME)\b)", I));
		}

		private static IEnumerable<string> Clausula(string sClausula, string sTabla, MySqlCommand objComando)
		{
			Match objLista = Regex.Match(sClausula, @"^(ADD|MODIFY)\s*\((.*)\)$", I);
			Match objUna = Regex.Match(sClausula, @"^(ADD|MODIFY)\s+(.*)$", I);
			if (!objLista.Success && !objUna.Success) return new[] { sClausula };
			// ADD (c T, ...) and MODIFY (c T, ...): one clause per column.
			Match objClausula = objLista.Success ? objLista : objUna;
			string sVerbo = objClausula.Groups[1].Value.ToUpper();
			List<string> lstRestricciones = new List<string>();
			List<string> lstElementos = (objLista.Success ? Elementos(objLista.Groups[2].Value) : new List<string> { objUna.Groups[2].Value })
				.Select(e => objRestriccion.IsMatch(e) ? e : sVerbo == "ADD" ? Columna(e, lstRestricciones) : Modificada(e, sTabla, objComando))
				.ToList();
			return (sVerbo == "ADD" ? TiposReferidos(lstElementos.Concat(lstRestricciones).ToList(), objComando) : lstElementos).Select(e => sVerbo + " " + e);
		}

		/// <summary>
		/// A column definition in MariaDB's form. A column's REFERENCES and CHECK (named or not) go
		/// into lstRestricciones as table-level constraints, keeping their names: MariaDB takes
		/// nothing after a column's REFERENCES, no NOT NULL after its CHECK, and drops a column's
		/// CHECK when a MODIFY redefines it. The other constraints of a column (NOT NULL, PRIMARY
		/// KEY, UNIQUE) lose their names, which MariaDB has no place for.
		/// </summary>
		private static string Columna(string sDefinicion, List<string> lstRestricciones)
		{
			string sColumna = Regex.Match(sDefinicion, @"^\s*(\S+)").Groups[1].Value;
			Match m;
			while ((m = Regex.Match(sDefinicion, @"(?:\bCONSTRAINT\s+([\w$#]+)\s+)?\b(?:(REFERENCES\s+[\w$#.]+)|CHECK)\s*\(", I)).Success)
			{
				int iFin = Cierre(sDefinicion, m.Index + m.Length) + 1;
				Match objBorrado = Regex.Match(sDefinicion.Substring(iFin), @"^\s*ON\s+DELETE\s+(CASCADE|SET\s+NULL)\b", I);
				if (m.Groups[2].Success && objBorrado.Success) iFin += objBorrado.Length;
				lstRestricciones.Add(!m.Groups[2].Success ? sDefinicion.Substring(m.Index, iFin - m.Index) :
					(m.Groups[1].Success ? "CONSTRAINT " + m.Groups[1].Value + " " : "") + "FOREIGN KEY (" + sColumna + ") " + sDefinicion.Substring(m.Groups[2].Index, iFin - m.Groups[2].Index));
				sDefinicion = sDefinicion.Remove(m.Index, iFin - m.Index);
			}
			return Regex.Replace(sDefinicion, @"\bCONSTRAINT\s+[\w$#]+\s+", "", I);
		}

		/// <summary>
		/// Oracle's MODIFY changes only what it names; MariaDB's redefines the column. What is left
		/// out (the type in "MODIFY (c NULL)", the nullability, the default) is the column's own.
		/// </summary>
		private static string Modificada(string sDefinicion, string sTabla, MySqlCommand objComando)
		{
			Match objColumna = Regex.Match(Regex.Replace(sDefinicion, @"\bCONSTRAINT\s+[\w$#]+\s+", "", I), @"^\s*(\S+)\s*(.*?)\s*$", I);
			string sColumna = objColumna.Groups[1].Value, sResto = objColumna.Groups[2].Value;
			string[] asActual = Actual(objComando, sTabla, sColumna);
			if (asActual == null) return sDefinicion;
			if (Regex.IsMatch(sResto, @"^(NOT\s+NULL|NULL|DEFAULT)\b|^$", I))
				sResto = asActual[0] + " " + sResto;
			if (!Regex.IsMatch(sResto, @"(?<!\bDEFAULT\s+)\bNULL\b", I))
				sResto += asActual[1] == "NO" ? " NOT NULL" : " NULL";
			if (!Regex.IsMatch(sResto, @"\bDEFAULT\b", I) && asActual[2] != null && asActual[2] != "NULL")
				sResto += " DEFAULT " + asActual[2];
			return sColumna + " " + sResto;
		}

		/// <summary>
		/// The columns a foreign key in lstElementos (a table's columns and constraints) makes
		/// numeric take the type of the column they reference: Oracle compares NUMBER values whatever
		/// their precision, InnoDB finds no DECIMAL(5) value among DECIMAL(10) ones.
		/// </summary>
		private static List<string> TiposReferidos(List<string> lstElementos, MySqlCommand objComando)
		{
			foreach (Match objClave in lstElementos.Select(e => objClaveAjena.Match(e)).Where(m => m.Success).ToList())
			{
				string[] asHijas = objClave.Groups[1].Value.Split(','), asPadres = objClave.Groups[3].Value.Split(',');
				for (int i = 0; i < asHijas.Length && i < asPadres.Length; i++)
				{
					string[] asPadre = Actual(objComando, objClave.Groups[2].Value, asPadres[i].Trim());
					int iColumna = lstElementos.FindIndex(e => !objRestriccion.IsMatch(e) && Regex.IsMatch(e, "^" + Regex.Escape(asHijas[i].Trim()) + @"\s", RegexOptions.IgnoreCase));
					if (asPadre != null && iColumna >= 0 && Regex.IsMatch(asPadre[0], @"^(decimal|double|float|(tiny|small|medium|big)?int)\b"))
						lstElementos[iColumna] = objTipoNumerico.Replace(lstElementos[iColumna], "${1}" + asPadre[0], 1);
				}
			}
			return lstElementos;
		}

		/// <summary>Type, nullability (YES/NO) and default of a column; null if there is none.</summary>
		private static string[] Actual(MySqlCommand objComando, string sTabla, string sColumna)
		{
			MySqlCommand objActual = new MySqlCommand("SELECT COLUMN_TYPE, IS_NULLABLE, COLUMN_DEFAULT FROM information_schema.COLUMNS" +
				" WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t AND COLUMN_NAME = @c", objComando.Connection, objComando.Transaction);
			objActual.Parameters.AddWithValue("@t", sTabla);
			objActual.Parameters.AddWithValue("@c", sColumna);
			using (MySqlDataReader objLector = objActual.ExecuteReader())
				return objLector.Read() ? new[] { objLector.GetString(0), objLector.GetString(1), objLector.IsDBNull(2) ? null : objLector.GetString(2) } : null;
		}
	}
}
