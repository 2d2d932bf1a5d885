/*
 * Builds ADO.NET connections for the configured repository type and reads the Pooling setting out
 * of a connection string. Callers pass a numeric connection type, and getConnection picks the
 * provider class from Configuration.SqlRepositoryType, retrying when creation fails. isPooling
 * uses getParameterValue to cut the raw value out of the string, then converts it to a bool.
 */
using System;
using System.Data;
using System.Threading;
using VelvoRia.Config;

namespace VelvoRia.Persistence.Access
{
    public class ConnectionManager
    {
        public const string CONNECTION_TYPE_ACCESS = "Access";
        public const string CONNECTION_TYPE_MYSQL = "MySQL";
        public const string CONNECTION_TYPE_ORACLE = "Oracle";
        public const string CONNECTION_TYPE_ORACLEMS = "OracleMS";
        public const string CONNECTION_TYPE_SQLSERVER = "SQLServer";

        /// <summary>
        /// Passes on the connection string held in Configuration.
        /// </summary>
        public static IDbConnection getConnection(int connectionType)
        {
            return getConnection(connectionType, Configuration.SqlDBConnectionString);
        }

        public static IDbConnection getConnection(int connectionType, string sqlConnectionString)
        {
            IDbConnection connection = null;
            int intentos = 0;

            while (connection == null)
            {
                try
                {
                    intentos++;

                    // Only type 0 is handled, so any other number leaves connection null and
                    // reaches the NotSupportedException below. The Equals checks are
                    // case-sensitive, and CONNECTION_TYPE_ORACLE has no branch, so a repository
                    // type of Oracle is unsupported too.
                    switch (connectionType)
                    {
                        case 0:
                            if (Configuration.SqlRepositoryType.Equals(CONNECTION_TYPE_ORACLEMS))
                            {
                                connection = new System.Data.OracleClient.OracleConnection(sqlConnectionString);
                            }
                            if (Configuration.SqlRepositoryType.Equals(CONNECTION_TYPE_SQLSERVER))
                            {
                                connection = new System.Data.SqlClient.SqlConnection(sqlConnectionString);
                            }
                            if (Configuration.SqlRepositoryType.Equals(CONNECTION_TYPE_ACCESS))
                            {
                                connection = new System.Data.OleDb.OleDbConnection(sqlConnectionString);
                            }
                            if (Configuration.SqlRepositoryType.Equals(CONNECTION_TYPE_MYSQL))
                            {
                                connection = new MySql.Data.MySqlClient.MySqlConnection(sqlConnectionString);
                            }
                            break;
                    }
                    if (connection == null)
                    {
                        throw new NotSupportedException("No provider for connection type " + connectionType + " and repository type " + Configuration.SqlRepositoryType);
                    }
                }
                catch (Exception e)
                {                    
                    // Attempts one to four sleep and loop again, and the fifth failure rethrows,
                    // so a persistent failure blocks the caller for about four minutes. A type
                    // with no provider rethrows at once.
                    if (intentos > 4 || e is NotSupportedException)
                    {                        
                        throw e;
                    }
                    Thread.Sleep(TimeSpan.FromMinutes(1));
                }
            }

            // The connection is only constructed, not opened, so opening and disposing it are up
            // to the caller.
            return connection;
        }

        public static bool isPooling(string connectionString)
        {
            string poolingParameterString = getParameterValue(connectionString, "Pooling");
            bool pooling = false;

            try
            {
                if (!String.IsNullOrEmpty(poolingParameterString))
                {
                    // Convert.ToBoolean accepts only true or false text, in any case. A value such
                    // as yes throws, and the catch turns it into false, the same result as a
                    // missing key.
                    pooling = Convert.ToBoolean(poolingParameterString);
                }
            }
            catch
            {
                pooling = false;
            }

            return pooling;
        }

        /// <summary>
        /// Devuelve el valor del parámetro de la cadena de conexión (conStr) indicado por searchParam
        /// </summary>
        /// <param name="conStr">Cadeana de conexión</param>
        /// <param name="searchParam">Parámetro a buscar</param>
        private static string getParameterValue(string conStr, string searchParam)
        {
            int iPos = 0;
            int iEndPos = 0;
            char[] ec = new char[] { ';' };
            string paramVal = String.Empty;

            // IndexOf is case-sensitive and matches the first occurrence of the text anywhere in
            // the string. The key must therefore be spelled exactly and be followed directly by
            // the equals sign.
            iPos = conStr.IndexOf(searchParam);

            if (iPos > -1)
            {
                // For Server=x;Pooling=true;Max=5 the key is found at 9, and 9 + 7 + 1 gives 17,
                // the first character of true.
                iPos = iPos + searchParam.Length+1; //el término de búsqueda + el signo de igualdad [;xxxx=Valor]
                // When no semicolon lies after the value start, the value runs to the end of the
                // string, as for a last pair with no trailing semicolon. In the example, the last
                // semicolon at 21 lies past 17, so the value ends at 21 and Substring returns
                // true.
                if (conStr.LastIndexOfAny(ec) > iPos)
                {
                    iEndPos = conStr.IndexOf(';', iPos);
                }
                else
                {
                    iEndPos = conStr.Length;
                }

                paramVal = conStr.Substring(iPos, iEndPos - iPos);
            }

            return paramVal;
        }
    }
}
