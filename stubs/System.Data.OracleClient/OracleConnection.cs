// Stand-in for the OracleConnection of System.Data.OracleClient (and, built with ODP, of
// Oracle.DataAccess.Client): it takes the Oracle connection string the program builds and opens a
// MySql.Data connection to the MariaDB it names, in sql_mode=ORACLE, giving that database what
// MariaDB lacks and the program's SQL uses (TO_DATE, TO_NUMBER, TRANSLATE, USER_TABLES, ALL_TAB_COLUMNS).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

#if ODP
namespace Oracle.DataAccess.Client
#else
namespace System.Data.OracleClient
#endif
{
	public sealed class OracleConnection : DbConnection
	{
		// Statements run once per database and process, after the first connection to it opens.
		private static readonly string[] asPreparacionBase =
		{
			// A year of one or two digits under YYYY is that year, as in Oracle (Genexus writes its empty date as
			// 01/01/1), where STR_TO_DATE's %Y would read 2001; a year of more than two digits under YY or RR is whole, as
			// Oracle tries YYYY when YY does not match. Replaced, so a database keeps no older definition.
			"CREATE OR REPLACE FUNCTION TO_DATE(s VARCHAR2, f VARCHAR2) RETURN DATE DETERMINISTIC AS" +
			" fm VARCHAR2(100) := TRIM(REGEXP_REPLACE(UPPER(f), '[^0-9A-Z]+', ' ')); sv VARCHAR2(100) := TRIM(REGEXP_REPLACE(s, '[^0-9A-Za-z]+', ' '));" +
			" p INT; yt VARCHAR2(100); d DATE; BEGIN" +
			" fm := REPLACE(REPLACE(REPLACE(REPLACE(fm, 'HH24', '%H'), 'YYYY', '%Y'), 'RRRR', '%Y'), 'YY', '%y');" +
			" fm := REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(fm, 'RR', '%y'), 'HH', '%h'), 'MI', '%i'), 'MM', '%m'), 'DD', '%d'), 'SS', '%s');" +
			" p := GREATEST(INSTR(BINARY fm, BINARY '%Y'), INSTR(BINARY fm, BINARY '%y'));" +
			" IF p > 0 THEN yt := SUBSTRING_INDEX(SUBSTRING_INDEX(sv, ' ', p - CHAR_LENGTH(REPLACE(SUBSTR(fm, 1, p), ' ', '')) + 1), ' ', -1); END IF;" +
			" IF CHAR_LENGTH(yt) > 2 THEN fm := REPLACE(fm, '%y', '%Y'); END IF; d := STR_TO_DATE(sv, fm);" +
			" IF INSTR(BINARY fm, BINARY '%Y') > 0 AND CHAR_LENGTH(yt) <= 2 THEN d := DATE_ADD(d, INTERVAL (CAST(yt AS INT) - YEAR(d)) YEAR); END IF;" +
			" RETURN d; END",
			// Oracle's NUMBER is exact: a DECIMAL as wide as MariaDB's; text that is no number is ORA-01722.
			"CREATE FUNCTION IF NOT EXISTS TO_NUMBER(s VARCHAR2) RETURN DECIMAL(65,30) DETERMINISTIC AS BEGIN" +
			" IF NOT TRIM(s) REGEXP '^[+-]?([0-9]+[.]?[0-9]*|[.][0-9]+)([eE][+-]?[0-9]+)?$' THEN" +
			" SIGNAL SQLSTATE '22018' SET MESSAGE_TEXT = 'ORA-01722: invalid number'; END IF; RETURN TRIM(s); END",
			// Oracle's TRANSLATE: each character of s found in de becomes the one at the same place in a, or
			// goes when a is shorter; characters are compared exactly, whatever the collation.
			"CREATE FUNCTION IF NOT EXISTS TRANSLATE(s VARCHAR2, de VARCHAR2, a VARCHAR2) RETURN VARCHAR2 DETERMINISTIC AS" +
			" r VARCHAR2(4000) := ''; c VARCHAR2(4); i INT := 1; j INT; p INT; BEGIN" +
			" IF s IS NULL OR de IS NULL OR a IS NULL THEN RETURN NULL; END IF;" +
			" WHILE i <= CHAR_LENGTH(s) LOOP c := SUBSTR(s, i, 1); p := 0; j := 1;" +
			" WHILE p = 0 AND j <= CHAR_LENGTH(de) LOOP IF BINARY c = BINARY SUBSTR(de, j, 1) THEN p := j; END IF; j := j + 1; END LOOP;" +
			" IF p = 0 THEN r := r || c; ELSIF p <= CHAR_LENGTH(a) THEN r := r || SUBSTR(a, p, 1); END IF; i := i + 1; END LOOP;" +
			" RETURN r; END",
			"CREATE OR REPLACE VIEW USER_TABLES AS SELECT UPPER(TABLE_NAME) TABLE_NAME FROM information_schema.TABLES" +
			" WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE'",
			"CREATE OR REPLACE VIEW ALL_TAB_COLUMNS AS SELECT UPPER(TABLE_SCHEMA) OWNER, UPPER(TABLE_NAME) TABLE_NAME," +
			" UPPER(COLUMN_NAME) COLUMN_NAME, UPPER(DATA_TYPE) DATA_TYPE, NUMERIC_PRECISION DATA_PRECISION, NUMERIC_SCALE DATA_SCALE" +
			" FROM information_schema.COLUMNS"
		};
		private static readonly HashSet<string> objBasesPreparadas = new HashSet<string>();

		private string sCadenaOracle = "";
		internal readonly MySqlConnection Interna = new MySqlConnection();

		public OracleConnection() { }

		public OracleConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return sCadenaOracle; }
			set { sCadenaOracle = value ?? ""; Interna.ConnectionString = CadenaMySql(sCadenaOracle); }
		}

		public override string Database { get { return Interna.Database; } }
		public override string DataSource { get { return Interna.DataSource; } }
		public override string ServerVersion { get { return Interna.ServerVersion; } }
		public override ConnectionState State { get { return Interna.State; } }

		public override void Open()
		{
			try
			{
				Interna.Open();
				new MySqlCommand("SET SESSION sql_mode = ORACLE", Interna).ExecuteNonQuery();
				lock (objBasesPreparadas)
				{
					if (!objBasesPreparadas.Contains(Interna.ConnectionString))
					{
						foreach (string sSentencia in asPreparacionBase)
							new MySqlCommand(sSentencia, Interna).ExecuteNonQuery();
						objBasesPreparadas.Add(Interna.ConnectionString);
					}
				}
			}
			catch (MySqlException e)
			{
				throw new OracleException(e);
			}
		}

		public override void Close() { Interna.Close(); }

		public override void ChangeDatabase(string databaseName) { Interna.ChangeDatabase(databaseName); }

		public new OracleTransaction BeginTransaction()
		{
			return BeginTransaction(IsolationLevel.ReadCommitted);
		}

		public new OracleTransaction BeginTransaction(IsolationLevel il)
		{
			// Oracle's default isolation is READ COMMITTED. MySql.Data starts it with "BEGIN", which
			// sql_mode=ORACLE reads as a block, so the mode is left for that moment.
			try
			{
				new MySqlCommand("SET SESSION sql_mode = DEFAULT", Interna).ExecuteNonQuery();
				MySqlTransaction objTransaccion = Interna.BeginTransaction(il == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : il);
				new MySqlCommand("SET SESSION sql_mode = ORACLE", Interna).ExecuteNonQuery();
				return new OracleTransaction(this, objTransaccion);
			}
			catch (MySqlException e)
			{
				throw new OracleException(e);
			}
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return BeginTransaction(isolationLevel);
		}

		public new OracleCommand CreateCommand()
		{
			return new OracleCommand("", this);
		}

		protected override DbCommand CreateDbCommand()
		{
			return CreateCommand();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Interna.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// "User Id=u;Password=p;Data Source=X" where X is a descriptor
		/// "(DESCRIPTION=(ADDRESS=(HOST=h)(PORT=n))(CONNECT_DATA=(SERVICE_NAME=s)))", an easy-connect
		/// "host[:port]/service" or a bare service name on this machine. The service names the database.
		/// </summary>
		private static string CadenaMySql(string sCadena)
		{
			Dictionary<string, string> objValores = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string sParte in sCadena.Split(';'))
			{
				int iIgual = sParte.IndexOf('=');
				if (iIgual > 0) objValores[sParte.Substring(0, iIgual).Trim()] = sParte.Substring(iIgual + 1).Trim();
			}
			string sOrigen, sUsuario, sClave;
			objValores.TryGetValue("Data Source", out sOrigen);
			objValores.TryGetValue("User Id", out sUsuario);
			objValores.TryGetValue("Password", out sClave);
			sOrigen = sOrigen ?? "";
			string sHost = "localhost", sPuerto = "3306", sBase = sOrigen;
			Match objFacil = Regex.Match(sOrigen, @"^(?://)?([^:/()]+)(?::(\d+))?/([^/]+)$");
			if (sOrigen.Contains("("))
			{
				sHost = Parte(sOrigen, "HOST") ?? sHost;
				sPuerto = Parte(sOrigen, "PORT") ?? sPuerto;
				sBase = Parte(sOrigen, "SERVICE_NAME") ?? Parte(sOrigen, "SID");
			}
			else if (objFacil.Success)
			{
				sHost = objFacil.Groups[1].Value;
				if (objFacil.Groups[2].Success) sPuerto = objFacil.Groups[2].Value;
				sBase = objFacil.Groups[3].Value;
			}
			MySqlConnectionStringBuilder objMySql = new MySqlConnectionStringBuilder();
			objMySql.Server = sHost;
			objMySql.Port = uint.Parse(sPuerto);
			objMySql.Database = sBase ?? "";
			objMySql.UserID = sUsuario ?? "";
			objMySql.Password = sClave ?? "";
			objMySql.CharacterSet = "utf8mb4";
			objMySql.ConvertZeroDateTime = true;
			objMySql.MaximumPoolSize = 1000; // the program keeps a connection open per screen's facade: a long session (the tests) passes Oracle's default of 100
			return objMySql.ConnectionString;
		}

		private static string Parte(string sDescriptor, string sClave)
		{
			Match objParte = Regex.Match(sDescriptor, @"\(\s*" + sClave + @"\s*=\s*([^)\s]+)\s*\)", RegexOptions.IgnoreCase);
			return objParte.Success ? objParte.Groups[1].Value : null;
		}
	}
}
