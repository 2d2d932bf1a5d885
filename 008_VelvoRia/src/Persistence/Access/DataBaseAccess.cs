using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using VelvoRia.Persistence.Util;
using System.Data.Odbc;
using System.IO;
using VelvoRia.Config;

namespace VelvoRia.Persistence.Access
{
	/// <summary> 
	/// This class represents a access layer for make easy a database connection
	/// </summary> 
	public class DataBaseAccess : IDisposable
	{
		
		/// <summary>
		/// getLastId and getNextId accept only this connection type and throw for any other.
		/// connectionType starts at 0, so a new instance begins on this type.
		/// </summary>
		public const int ORATHOR_DATABASE = 0;	// Connection to orathor database
		
		/* Connection*/
		private IDbConnection connection;
		/// <summary>
		/// Set only between beginTransaction and commit or rollback. While set, every command is
		/// enlisted in it and switchConnection refuses to run.
		/// </summary>
		private IDbTransaction transaction;
		
		private int connectionType;
		/// <summary>
		/// Read through ConnectionManager.isPooling from the current connection string. When true,
		/// this class never closes or disposes the connection; it only drops the reference.
		/// </summary>
		private bool pooling;
		

		/// <summary>
		/// Constructor of the Class. Initiate connection with the database
		/// </summary>
		public DataBaseAccess()
		{
			getConnection();
		}

		/// <summary>
		/// Constructor of the Class. Initiate connection with the database using the connectionString passed
		/// </summary>
		public DataBaseAccess(String sqlConnectionString)
		{
			getConnection(sqlConnectionString);
		}

		/// <summary>
		/// Destructor of the Class. Close Database connection
		/// </summary>
		~DataBaseAccess()
		{
			if (!Configuration.SqlRepositoryType.Equals("Access")){
                // Only an open, non-pooled connection is closed. Errors are swallowed because a
                // finalizer must not throw.
                if (connection != null && connection.State == ConnectionState.Open && !pooling)
                {
                    try
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                    catch { }
                }
            }
		}
		
		/// <summary>
		/// Releases the managed and unmanaged resources used by the <see cref="connection"/>.
		/// </summary>
		public void Dispose(){
            // Same rule as the finalizer: nothing is closed for "Access" or pooled connections.
            if (!Configuration.SqlRepositoryType.Equals("Access"))
            {
                if (connection != null && connection.State == ConnectionState.Open && !pooling)
                {
                    try
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                    catch { }
                }
            }
		}

		/// <summary>
		/// Return the type of the connection
		/// </summary>
		public int getConnectionType()
		{
			return connectionType;
		}

		/// <summary>
		/// Returns IDbConnection customized for the actual database connected
		/// </summary>
		/// <returns>IDbConnection for determinated database</returns>
		private IDbConnection getConnection()
		{
			// Opens lazily: a missing or closed connection is replaced by a new one from
			// ConnectionManager for the current connectionType.
			lock(this){
				if (connection == null || connection.State != ConnectionState.Open) {
					if (connection != null && !pooling){
						connection.Close();
						connection.Dispose();
					}
					connection = null;
					connection = ConnectionManager.getConnection(connectionType);
					// Pooling is re-read for every new connection because the connection string
					// can change with the connectionType.
					pooling = ConnectionManager.isPooling(connection.ConnectionString);
					connection.Open();
				}
				return connection;
			}
		}

        /// <summary>
        /// Returns IDbConnection customized for the actual database connected
        /// </summary>
        /// <returns>IDbConnection for determinated database</returns>
        private IDbConnection getConnection(String sqlConnectionString)
        {
            lock (this)
            {
                if (connection == null || connection.State != ConnectionState.Open)
                {
                    if (connection != null && !pooling)
                    {
                        connection.Close();
                        connection.Dispose();
                    }
                    connection = null;
                    // Only this open uses the given string; a later reopen through getConnection()
                    // asks ConnectionManager using connectionType alone.
                    connection = ConnectionManager.getConnection(connectionType, sqlConnectionString);
                    pooling = ConnectionManager.isPooling(connection.ConnectionString);
                    connection.Open();
                }
                return connection;
            }
        }

		/// <summary>
		/// Switch connection to the type selected
		/// </summary>
		/// <param name="connectionType">Connection Type</param>
		public void switchConnection(int connectionType)
		{
			lock(this){
				try{
					// Switching now would leave the open transaction on the old connection. The
					// exception is rewrapped by the catch below.
					if (transaction != null){
						throw new PersistenceException("There is an unclosed transaction");
					}

					// Stored before reopening so that getConnection builds a connection for the
					// new type.
					this.connectionType = connectionType;

					/* Close old Connection */
					if (connection != null && !pooling){
						connection.Close();
						connection.Dispose();
					}
					// Clearing the field forces a new connection even if a pooled old one is still
					// open.
					connection = null;

					/* Restart connetion for new connectionType */
					getConnection();
					
				}
				catch (Exception ex)
				{
					// Any failure, including the transaction check, surfaces as a
					// PersistenceException carrying the method name and the cause.
					throw new PersistenceException("Error in class " + this.GetType().Name + "<switchConnection> : " + ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Switch connection to the type selected
		/// </summary>
		/// <param name="connectionType">Connection Type</param>
		public void switchConnection(int connectionType, String newConnString)
		{
			lock(this){
				try{
					if (transaction != null){
						throw new PersistenceException("There is an unclosed transaction");
					}

					this.connectionType = connectionType;

					/* Close old Connection */
					if (connection != null && !pooling){
						connection.Close();
						connection.Dispose();
					}
					connection = null;

					/* Restart connetion for new connectionType */
					getConnection(newConnString);
					
				}
				catch (Exception ex)
				{
					throw new PersistenceException("Error in class " + this.GetType().Name + "<switchConnection> : " + ex.Message, ex);
				}
			}
		}				
		
		/// <summary>
		/// Execute a sql update, delete or create sentence 
		/// </summary>
		/// <param name="statement">sql sentence</param>
		/// <returns>Return the number of affected rows</returns>
		/// <remarks> Use parseSqlSentence function for update sql sentence</remarks>
		public int executeUpdate(String statement)
        {
            lock (this)
            {
                int count = 0;

                getConnection();
                // Compatibility rewriting runs before table rewriting. On MySQL, "set name=''"
                // becomes "set name=null".
                statement = this.parseCompatibility(statement);
                statement = parseSqlSentence(statement, true);

                IDbCommand command = this.connection.CreateCommand();
                if (transaction != null)
                {
                    command.Transaction = transaction;
                }
                command.CommandText = statement;

                command.CommandType = CommandType.Text;

                // 300 seconds. getLastId and getNextId keep the provider default.
                command.CommandTimeout = 300;

                count = command.ExecuteNonQuery();
                return count;
            }
		}

        /// <summary>
        /// Execute a sql update, delete or create sentence 
        /// </summary>
        /// <param name="statement">sql sentence</param>
        /// <param name="parseSql">Determines if the sqlstatement will be parsed</param>
        /// <returns>Return the number of affected rows</returns>
        /// <remarks> Use parseSqlSentence function for update sql sentence</remarks>
        public int executeUpdate(String statement, Boolean parseSql)
        {
            return executeUpdate(statement, parseSql, null);
        }

        /// <summary>
        /// Execute a sql update, delete or create sentence whose values go as parameters
        /// </summary>
        /// <param name="parameters">names in the statement (":name") and their values</param>
        public int executeUpdate(String statement, Boolean parseSql, Dictionary<string, object> parameters)
        {
            lock (this)
            {
                int count = 0;

                getConnection();
                statement = this.parseCompatibility(statement);
                // With parseSql false, only the collation rewrite and the "&quot" replacement
                // apply.
                statement = parseSqlSentence(statement, parseSql);

                IDbCommand command = this.connection.CreateCommand();
                if (transaction != null)
                {
                    command.Transaction = transaction;
                }
                command.CommandText = statement;
                addParameters(command, parameters);

                command.CommandType = CommandType.Text;

                command.CommandTimeout = 300;

                count = command.ExecuteNonQuery();
                return count;
            }
        }

        /// <summary>
        /// Adds the values as parameters of the command. The statement names them as Oracle does
        /// (":name"); for the other repository types, whose providers name them "@name", the names
        /// outside literals, quoted names and comments are renamed.
        /// </summary>
        private void addParameters(IDbCommand command, Dictionary<string, object> parameters)
        {
            if (parameters == null)
            {
                return;
            }
            bool oracle = Configuration.SqlRepositoryType.StartsWith(ConnectionManager.CONNECTION_TYPE_ORACLE);
            if (!oracle)
            {
                command.CommandText = bindNames.Replace(command.CommandText, m => m.Value == ":" ? "@" : m.Value);
            }
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                IDbDataParameter param = command.CreateParameter();
                param.ParameterName = oracle ? parameter.Key : "@" + parameter.Key.TrimStart(':');
                param.Value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(param);
            }
        }

        private static readonly Regex bindNames = new Regex(@"'(?:[^']|'')*'|""[^""]*""|`[^`]*`|--[^\n]*|/\*.*?\*/|(?<![\w:]):(?=[A-Za-z_])", RegexOptions.Singleline);

		/// <summary>
		/// Execute a sql update, delete or create sentence with BLOB parameters
		/// </summary>
		/// <param name="statment">sql sentence</param>
		/// <param name="dic">parameters names and data</param>                
        /// <returns>Return the number of affected rows</returns> 
        public int executeUpdate(string statment, Dictionary<string, byte[]> dic)
        {
			// No SQL rewriting happens here, so the statement must already fit the target
			// database.
			lock(this){
				int count = 0;

				getConnection();

				IDbCommand command = this.connection.CreateCommand();
				if (transaction != null){
					command.Transaction = transaction;
				}

				command.CommandText = statment;

				// Each key must match a parameter name in the statement. A null array throws at
				// Length.
				foreach (string key in dic.Keys)
				{
					IDbDataParameter param = command.CreateParameter();

					param.ParameterName = key;
					param.Value = dic[key];
					param.DbType = DbType.Object;
					param.Size = dic[key].Length;

					command.Parameters.Add(param);
				}

				command.CommandTimeout = 300;

				count = command.ExecuteNonQuery();
				return count;
			}
        }

        /// <summary>
        /// Formats a message with the current date and time; the formatted text is not stored
        /// </summary>
        /// <param name="msg">The message to format</param>
        public void logMessageToFile(string msg)
        {
            string line = string.Format("\r\n{0:G}: {1}.", DateTime.Now, msg);
        }

		/// <summary>
		/// Execute a sql query select sentence
		/// </summary>
		/// <param name="sqlQuery">sql senetence</param>
		/// <returns>Cursor for obtaining data</returns>
		/// <remarks> Use parseSql function for update sql sentence</remarks>
		public NotNullDataReader executeQuery(String sqlQuery)
		{
			return executeQuery(sqlQuery, true);
		}

		/// <summary>
		/// Execute a sql query select sentence
		/// </summary>
		/// <param name="sqlQuery">sql senetence</param>
		/// <returns>Cursor for obtaining data</returns>
		/// <remarks> Use parseSql function for update sql sentence</remarks>
		public NotNullDataReader executeQuery(String sqlQuery, bool parseSql)
		{
			return executeQuery(sqlQuery, parseSql, null);
		}

		/// <summary>
		/// Execute a sql query select sentence whose values go as parameters
		/// </summary>
		/// <param name="parameters">names in the statement (":name") and their values</param>
		public NotNullDataReader executeQuery(String sqlQuery, bool parseSql, Dictionary<string, object> parameters)
		{
			Boolean connectionClosed = true;
			NotNullDataReader dataReader=null;
			PersistenceException cn=null;

			lock(this){
				// Up to five attempts, 500 ms apart. Only IOException and OverflowException count
				// as a lost connection and cause a retry; any other exception propagates at once.
				for (int i = 0; i<5 && connectionClosed != false; i++){
					getConnection();

					IDbCommand command = this.connection.CreateCommand();

					String parsedQuery = parseSqlSentence(sqlQuery, parseSql);
					command.CommandText = parsedQuery;
					addParameters(command, parameters);
					command.CommandTimeout = 300;
					if (transaction != null){
						command.Transaction = transaction;
					}
					command.CommandType = CommandType.Text;

					// This is cleared before the call, so a successful ExecuteReader ends the
					// loop.
					connectionClosed = false;
					try
					{
						dataReader = new NotNullDataReader(command.ExecuteReader());
					}
					catch (IOException iOEx){
						if (dataReader != null){
							dataReader.Close();
						}
						dataReader = null;
						if (connection != null && !pooling){
							connection.Close();
							connection.Dispose();
						}
						// Dropping the reference makes the next attempt's getConnection open a new
						// connection.
						connection = null;
						connectionClosed = true;
						cn = new PersistenceException("Cannot connect to the database #1#", iOEx);
						Thread.Sleep(500);
					}catch (OverflowException oEx){
						if (dataReader != null){
							dataReader.Close();
						}
						dataReader = null;
						if (connection != null && !pooling){
							connection.Close();
							connection.Dispose();
						}
						connection = null;
						connectionClosed = true;
						cn = new PersistenceException("Cannot connect to the database #1#", oEx);
						Thread.Sleep(500);
					}
				}
				// After five failed attempts, the last wrapped exception is thrown.
				if (connectionClosed){
					throw cn;
				}else{
					// The caller owns the reader and must Close it; the connection stays with this
					// object.
					return dataReader;
				}
			}
		}		

		/// <summary>
		/// Starts a transaction for the actual connection
		/// </summary>
		public void beginTransaction()
		{
			Boolean connectionClosed = true;
			PersistenceException cn=null;
			lock (this)
			{
				// Same retry scheme as executeQuery, but only IOException is retried. The "already
				// started" exception is not caught, so it escapes on the first pass.
				for (int i = 0; i < 5 && connectionClosed != false; i++)
				{
					try
					{
						if (transaction == null)
						{
							getConnection();
							this.transaction = connection.BeginTransaction();
						}
						else
						{
							throw new PersistenceException("Transaction already started !!!!!");
						}
						connectionClosed = false;
					}
					catch (IOException iOEx)
					{
						if (connection != null && !pooling){
							connection.Close();
							connection.Dispose();
						}
						connection = null;
						connectionClosed = true;
						cn = new PersistenceException("Cannot connect to the database #1#", iOEx);
						Thread.Sleep(500);
					}
				}
				if (connectionClosed){
					throw cn;
				}
			}
		}

		/// <summary>
		/// Rollback the actual transacction of the actual connection
		/// </summary>
		public void rollbackTransaction()
		{
			lock(this){
				// Does nothing when no transaction exists. When its connection is no longer open,
				// the transaction is only released and the field is cleared.
				if (transaction != null && transaction.Connection != null && transaction.Connection.State.Equals(ConnectionState.Open))
				{
					transaction.Rollback();
					transaction.Dispose();
					transaction = null;
				}
				else if (transaction != null)
				{
					try { transaction.Dispose(); } catch { }
					transaction = null;
				}
			}
		}

		/// <summary>
		/// Commit the actual transacction of the actual connection
		/// </summary>
		public void commitTransaction()
		{
			lock(this){
				if (transaction != null && transaction.Connection != null && transaction.Connection.State.Equals(ConnectionState.Open))
				{
					transaction.Commit();
					transaction.Dispose();
					transaction = null;
				}
				else if (transaction != null)
				{
					try { transaction.Dispose(); } catch { }
					transaction = null;
				}
			}
		}

		/// <summary>
		/// Gets the las id inserted in the table
		/// </summary>
		internal int getLastId()
		{
			int lastId=0;
			if (connectionType == ORATHOR_DATABASE){
				String sqlLastId = "";
                if (Configuration.SqlRepositoryType.Equals("SQLServer") || Configuration.SqlRepositoryType.Equals("Access"))
                {
					// SQL Server and Access use @@IDENTITY; any other type except Oracle uses
					// last_insert_id(). Both report the last insert on this connection, so this
					// must run on the connection that did the insert.
					sqlLastId = "select @@IDENTITY";
				}else if (Configuration.SqlRepositoryType.Equals("Oracle")){
					throw new PersistenceException("Operation is not allowed for Oracle database");
				}else{
					sqlLastId = "select last_insert_id()";
				}
				
				getConnection();
				IDbCommand command = this.connection.CreateCommand();
				if (transaction != null){
					command.Transaction = transaction;
				}
				command.CommandText = sqlLastId;
				command.CommandType = CommandType.Text;
				// The value is parsed from its string form, so a result above Int32.MaxValue
				// throws OverflowException.
				lastId = Convert.ToInt32(command.ExecuteScalar().ToString());
			}else{
				throw new PersistenceException("Operation is not allowed here");
			}
			return lastId;
		}
		
		/// <summary>
		/// Gets the next id determinated by the sequence especified
		/// </summary>
		internal int getNextId(String sequenceName)
		{
			int nextId=0;
			if (connectionType == ORATHOR_DATABASE){
				String sqlNextId = "";
					if (!Configuration.SqlRepositoryType.Equals("Oracle")){
						throw new PersistenceException("Operation is not allowed for Non-Oracle database");
					}else{
						// The name is concatenated into SQL, so it must be a letter or underscore
						// followed by letters, digits, _, $, # or dots. "app.seq_orders" passes;
						// "seq;x" does not.
						if (sequenceName == null || !Regex.IsMatch(sequenceName, "^[A-Za-z_][A-Za-z0-9_$#.]*$")){
							throw new PersistenceException("Invalid sequence name");
						}
						// Example: "app.seq_orders" gives "select app.seq_orders.nextval from
						// dual".
						sqlNextId = "select "+ sequenceName + ".nextval from dual";
					}
				
	                getConnection();
					IDbCommand command = this.connection.CreateCommand();
					if (transaction != null){
						command.Transaction = transaction;
					}
					command.CommandText = sqlNextId;
					command.CommandType = CommandType.Text;
					nextId = Convert.ToInt32(command.ExecuteScalar().ToString());
				
			}else{
				throw new PersistenceException("Operation is not allowed here");
			}
			return nextId;
		}
		
		/// <summary>
		/// Retorna los datos principales del objeto DataBaseAccess 
		/// </summary>
		override public String ToString(){
			String result=String.Empty;
			if (connection != null){
				result += "ConnectionString: " + this.connection.ConnectionString + ", Database: " + this.connection.Database;				
			}
			return result;
		}

		/// <summary>
		/// Parse de sql sentence that is going to be executed
		/// </summary>
		/// <param name="sql">Sql sentence that is to be parsed</param>
		/// <param name="parseAll">Indicates if the function will parse the sql sentenece</param>
		/// <returns>String with the query parsed</returns>
		private string parseSqlSentence(String sql, Boolean parseAll)
		{
            // Rewriting applies only to MySQL; every other repository gets the SQL unchanged.
            if (Configuration.SqlRepositoryType != "MySQL")
            {
                return sql;
            }
            
            // On MySQL each table name in FROM, JOIN, UPDATE and DELETE clauses is written in
            // upper case, and in FROM, JOIN and UPDATE it is followed by its original spelling as
            // an alias. Example: "from orders where" becomes "from ORDERS orders where".
            const String fromTable = "from .+? (join|inner join|left join|right join)";
            const String joinTable = "(join|inner join|left join|right join) .+? on";
            const String oneFromTable = "from .+ where";
            const String orderTable = "from .+ (order by|group by)";
            const String manyFrom = "from .+";
            const String insert = "insert into .+? values ";
            const String update = "update .+? set ";
            const String delete = "delete from .+? where ";
            const String truncate = "truncate table .+";
            const String accent = "translate[(]upper[(].+?[)],'ÁÉÍÓÚÜÑ','AEIOUUN'[)]";
            const String expr = "upper[(].+?[)]";
            const String exprLike = "[%].+?[%]";
				
            String result = sql;

            if (parseAll)
            {
                // Patterns are matched against the untouched sql, but replacements are applied to
                // result, so each Replace searches for text from the original statement.
                Match matchfromTable = Regex.Match(sql, fromTable, RegexOptions.IgnoreCase);
                Match matchjoinTable = Regex.Match(sql, joinTable, RegexOptions.IgnoreCase);
                MatchCollection matchesTable;

                while (matchfromTable.Success)
                {
                    String[] subparts = matchfromTable.Value.Split(' ');
                    String other = subparts[0];
                    // The trailing keyword is taken as two words ("inner join") when the match has
                    // more than three parts, otherwise as one ("join"). Example: "from orders
                    // inner join" becomes "from ORDERS orders inner join".
                    int limit = subparts.Length - 2 > 1 ? 2 : 1;
					
                    for (int i = 1; i < subparts.Length - limit; i++)
                    {
                        if (!subparts[i].Equals(String.Empty))
                        {
                            // Commas are dropped only from the upper-case copy, so a list
                            // separator stays after the alias: "a," becomes "A a,".
                            other += " " + subparts[i].Replace(",", "").ToUpper() + " " + subparts[i];
                        }
                    }
                    other += limit == 2 ? " " + subparts[subparts.Length - 2] +" "+ subparts[subparts.Length - 1] : " " + subparts[subparts.Length - 1]; 
		
                    result = result.Replace(matchfromTable.Value, other);
				
                    matchfromTable = matchfromTable.NextMatch();
                }

                while (matchjoinTable.Success)
                {
                    String[] subparts = matchjoinTable.Value.Split(' ');
                    int limit = subparts.Length - 2 > 1 ? 2 : 1;
                    // Example: "left join customers on" has four parts, so limit is 2 and it
                    // becomes "left join CUSTOMERS customers on"; "join customers on" becomes
                    // "join CUSTOMERS customers on".
                    String other = limit == 2 ? subparts[0] + " " + subparts[1] : subparts[0];
                    for (int i = limit; i < subparts.Length - 1; i++)
                    {
                        if (!subparts[i].Equals(String.Empty))
                        {
                            other += " " + subparts[i].Replace(",", "").ToUpper() + " " + subparts[i];
                        }
                    }
                    other += " " + subparts[subparts.Length - 1];
                    result = result.Replace(matchjoinTable.Value, other);
				
                    matchjoinTable = matchjoinTable.NextMatch();
                }

                matchesTable = Regex.Matches(sql, oneFromTable, RegexOptions.IgnoreCase);

                foreach (Match matchOFromTable in matchesTable)
                {
                    String other = matchOFromTable.Value.ToLower();
                    // DELETE statements are skipped here and handled by the delete pattern. Ranges
                    // containing a join were already rewritten by the two loops above.
                    if (!sql.StartsWith("delete", true, null) && 
                        !other.Contains("inner join") && 
                        !other.Contains("left join") && 
                        !other.Contains("right join"))
                    {
                        String[] subparts = matchOFromTable.Value.Split(' ');
                        String final = subparts[0];
                        for (int i = 1; i < subparts.Length - 1; i++)
                        {
                            final += " " + subparts[i].Replace(",", "").ToUpper() + " " + subparts[i];
                        }
                        final += " " + subparts[subparts.Length - 1];
                        result = result.Replace(matchOFromTable.Value, final);
                    }
                }

                matchesTable = Regex.Matches(sql, orderTable, RegexOptions.IgnoreCase);
                foreach (Match matchOFromTable in matchesTable)
                {
                    String other = matchOFromTable.Value.ToLower();
                    // Handles a FROM clause without WHERE or join; the last two words are the
                    // "order by" or "group by" keyword and are kept. Example: "from orders order
                    // by" becomes "from ORDERS orders order by".
                    if (!other.Contains("inner join") && 
                        !other.Contains("left join") && 
                        !other.Contains("right join") && 
                        !other.Contains("where"))
                    {
                        String[] subparts = matchOFromTable.Value.Split(' ');
                        String final = subparts[0];

                        for (int i = 1; i < subparts.Length - 2; i++)
                        {
                            final += " " + subparts[i].Replace(",", "").ToUpper() + " " + subparts[i];
                        }

                        final += " " + subparts[subparts.Length - 2] + " " + subparts[subparts.Length - 1];

                        result = result.Replace(matchOFromTable.Value, final);
                    }
                }

                matchesTable = Regex.Matches(sql, manyFrom, RegexOptions.IgnoreCase);
                foreach (Match matchOFromTable in matchesTable)
                {
                    String other = matchOFromTable.Value.ToLower();
                    // Used only when no earlier pattern applies. Only the first word after from is
                    // upper-cased, with no alias: "from orders" becomes "from ORDERS".
                    if (!sql.StartsWith("delete", true, null) && 
                        !other.Contains("inner join") && 
                        !other.Contains("left join") && 
                        !other.Contains("right join") && 
                        !other.Contains("where") && 
                        !other.Contains("order by") && 
                        !other.Contains("group by"))
                    {
                        String[] subparts = matchOFromTable.Value.Split(' ');
                        String final = subparts[0];
                        if (subparts.Length > 0)
                        {
                            final += " " + subparts[1].ToUpper();
                        }
                        for (int i = 2; i < subparts.Length; i++)
                        {
                            final += " " + subparts[i];
                        }
                        result = result.Replace(matchOFromTable.Value, final);
                    }
                }

                matchesTable = Regex.Matches(sql, insert, RegexOptions.IgnoreCase);
                foreach (Match matchOFromTable in matchesTable)
                {
                    String[] subparts = matchOFromTable.Value.Split(' ');
                    // No alias is added for INSERT. Words between the table name and "values" are
                    // joined without spaces. Example: "insert into orders values " becomes "insert
                    // into ORDERS values ".
                    String final = subparts[0] + " " + subparts[1] + " " + subparts[2].ToUpper() + " ";
                    for (int i = 3; i < subparts.Length - 1; i++)
                    {
                        final += subparts[i];
                    }
                    final += " " + subparts[subparts.Length - 1];
                    result = result.Replace(matchOFromTable.Value, final);
                }

                matchesTable = Regex.Matches(sql, update, RegexOptions.IgnoreCase);
                foreach (Match matchOFromTable in matchesTable)
                {
                    String[] subparts = matchOFromTable.Value.Split(' ');
                    // Example: "update orders set " becomes "update ORDERS orders set ".
                    String final = subparts[0] + " " + subparts[1].ToUpper() + " " + subparts[1] + " " + subparts[2] + " ";
                    result = result.Replace(matchOFromTable.Value, final);
                }

                matchesTable = Regex.Matches(sql, delete, RegexOptions.IgnoreCase);
                foreach (Match matchOFromTable in matchesTable)
                {
                    String[] subparts = matchOFromTable.Value.Split(' ');
                    // A single-table DELETE gets no alias: "delete from orders where " becomes
                    // "delete from ORDERS where ".
                    String final = subparts[0] + " " + subparts[1] + " " + subparts[2].ToUpper() + " " + subparts[3] + " ";
                    result = result.Replace(matchOFromTable.Value, final);
                }

                matchesTable = Regex.Matches(sql, truncate, RegexOptions.IgnoreCase);
                foreach (Match matchOFromTable in matchesTable)
                {
                    String[] subparts = matchOFromTable.Value.Split(' ');
                    // Rebuilt from the first three words only: "truncate table orders" becomes
                    // "truncate table ORDERS".
                    String other = subparts[0] + " " + subparts[1] + " " + subparts[2].ToUpper();
                    result = result.Replace(matchOFromTable.Value, other);
                }
            }

            // This runs even when parseAll is false. A translate(upper(x),'ÁÉÍÓÚÜÑ','AEIOUUN')
            // call is replaced by upper(x collate utf8_unicode_ci), which leaves accent folding to
            // the collation.
            MatchCollection matches;

            matches = Regex.Matches(sql, accent, RegexOptions.IgnoreCase);
            foreach (Match m in matches)
            {
                String aux = string.Empty;

                // When the argument holds a %...% pattern, the quoted pattern becomes the
                // argument. Example: translate(upper('%abc%'),...) becomes upper('%abc%' collate
                // utf8_unicode_ci).
                MatchCollection mExpr = Regex.Matches(m.Value, exprLike, RegexOptions.IgnoreCase);
                if (mExpr.Count > 0)
                {
                    Match mc = Regex.Matches(m.Value, exprLike, RegexOptions.IgnoreCase)[0];
                    if (mc.Success)
                    {
                        aux = "'" + mc.Value.Replace("(", "").Replace(")", "") + "'";
                    }
                }
                else
                {
                    // Otherwise the text inside upper() is used: translate(upper(name),...)
                    // becomes upper(name collate utf8_unicode_ci).
                    Match mc = Regex.Matches(m.Value, expr, RegexOptions.IgnoreCase)[0];
                    aux = mc.Value.Replace("upper(", string.Empty).Replace(")", string.Empty);
                }

                String collate = "upper(" + aux + " collate utf8_unicode_ci)";

                result = result.Replace(m.Value, collate);
            }

            // "&quot" stands for an escaped quote and becomes two single quotes, which SQL reads
            // as one quote inside a literal.
            result = result.Replace("&quot", "''");

            return result;
		}

        /// <summary>
        /// Parse de sql sentence that is going to be executed
        /// </summary>
        /// <param name="sql">Sql sentence that is to be parsed</param>
        /// <returns>String with the query parsed</returns>
        private string parseCompatibility(String sql)
        {
            if (Configuration.SqlRepositoryType == "MySQL")
            {
                // Order matters: empty literals become null first, and only then does "&quot"
                // become two quotes, so an escaped quote is never turned into null. Example:
                // "values('', 'O&quots')" becomes "values(null, 'O''s')". A literal holding one
                // space, "' '", also becomes null.
                sql = sql.Replace("''", "null").Replace("' '", "null");
                sql = sql.Replace("&quot","''");
            }
            return sql;
        }
    
				
		/// <summary>
		/// Gets the Connection string used by the database conection
		/// </summary>
		public String ConnectionString{ 
			get { 
				if (connection != null){
					return connection.ConnectionString;
				}
				return String.Empty;
			} 
		}
		
		/// <summary>
		/// Enables the read uncommited function. This function is only available for MySQL Databases
		/// </summary>
		/// <param name="value">Indicates if the READ UNCOMMITED option in the ORIGINAL (not in the clone) connection will be enabeled or not</param>
		public void enableReadUncommited(bool value){
            if (Configuration.SqlRepositoryType == "MySQL")
            {
				
				// This sets the isolation level for the whole MySQL session, and it stays until
				// called with false, which restores REPEATABLE READ. On other databases it does
				// nothing.
				String sql = "SET SESSION TRANSACTION ISOLATION LEVEL " + (value?"READ UNCOMMITTED":"REPEATABLE READ") + ";";
				this.executeUpdate(sql,false);
					
				
			}
		}
		
		
	}
}
