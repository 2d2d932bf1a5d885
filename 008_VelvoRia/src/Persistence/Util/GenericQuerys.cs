/*
 * Static database helpers for work outside the entity classes: listing schemas by name prefix,
 * choosing and creating the next numbered BCONTROL user, running one statement in its own
 * transaction, and copying a table's contents. getRowsFromTable and fillTable share a row layout:
 * entry 0 holds column names, entry 1 column types, and entries from 2 on the data. The output of
 * the first can therefore be given to the second to fill a table with the same columns. Every
 * reader opened here is closed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using VelvoRia.Persistence.Access;
using System.IO;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Util
{
    public static class GenericQuerys
    {
		#region getEsquemasBControl
		
		///<summary>
		/// Devuelve una lista de esquemas que tienen el prefijo indicado
		///</summary>
		///
		internal static List<string> getEsquemasBControl(DataBaseAccess dataBaseAccess, string prefix)
		{
		    NotNullDataReader reader = null;
			List<string> esquemas = new List<string>();
			// The prefix is escaped and followed by %, so any schema whose name starts with it is
			// returned.
			string sql = "select SCHEMA_NAME from information_schema.SCHEMATA where SCHEMA_NAME like '" + Converter.fixString(prefix) + "%'";			
			try {
				reader = dataBaseAccess.executeQuery(sql, false);
				while (reader.Read()) {
					esquemas.Add(reader.GetString("SCHEMA_NAME"));
				}
			} catch (Exception ex) {
				throw new PersistenceException("Error in class GenericQuerys <getEsquemasBCONTROL> : " + ex.Message, ex);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
			return esquemas;		
		}

		///<summary>
		/// Devuelve un esquema BCONTROL consecutivo
		///</summary>
		///
		internal static string getSigEsquemaBCONTROL(DataBaseAccess dataBaseAccess)
		{
		    NotNullDataReader reader = null;
			string nomEsquemaUsuario = String.Empty;
			string sql = "select distinct username from dba_users where username like 'BCONTROL%'";			
			try {
				reader = dataBaseAccess.executeQuery(sql);
                long cont = 0;
				while (reader.Read()) {
					string usuario = reader.GetString("username");
                    // Only names of exactly 16 characters are counted, that is, BCONTROL followed
                    // by eight characters. A suffix that fails to parse leaves num at 0, so it
                    // never raises the maximum.
                    if (usuario.Length == 16)
                    {
                        long num; 
                        long.TryParse(usuario.Substring(8), out num);
                        if (num > cont)
                        {
                            cont = num;
                        }
                    }
				}
                // If no numbered user exists yet, the name is BCONTROL00000001. Otherwise the
                // highest suffix plus one is padded to eight digits, so BCONTROL00000007 and
                // BCONTROL00000012 give BCONTROL00000013.
                if (cont == 0)
                {
                    nomEsquemaUsuario = "BCONTROL00000001";
                }
                else
                {
                    cont++;
                    nomEsquemaUsuario = "BCONTROL" + cont.ToString().PadLeft(8, '0');
                }
			} catch (Exception ex) {
				throw new PersistenceException("Error in class GenericQuerys <getSigEsquemaBCONTROL> : " + ex.Message, ex);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
			return nomEsquemaUsuario;		
		}

		///<summary>
		/// Crea un esquema en la base de datos
		///</summary>
		///
		internal static void crearEsquemaBCONTROL(DataBaseAccess dataBaseAccess, String nomEsquemaUsuario, String passEsquemaUsuario)
		{
			try {
                // The password is wrapped in double quotes in the identified by clause, so a quote
                // inside it would end the literal early. It is rejected before any SQL runs, and
                // the ArgumentException is wrapped like any other failure.
                if (passEsquemaUsuario.Contains("\""))
                {
                    throw new ArgumentException("The password cannot contain double quotes");
                }
                string sqlCrearUsuario = "create user " + nomEsquemaUsuario + " identified by \"" + passEsquemaUsuario + "\"";
                string sqlGrantUsuario = "grant DBA to " + nomEsquemaUsuario;
				// Creating the user and granting DBA run in one transaction. Any failure rolls
				// back and is rethrown as PersistenceException.
				dataBaseAccess.beginTransaction();
				dataBaseAccess.executeUpdate(sqlCrearUsuario);
				dataBaseAccess.executeUpdate(sqlGrantUsuario);
				dataBaseAccess.commitTransaction();
			} catch (Exception ex) {
				dataBaseAccess.rollbackTransaction();
				throw new PersistenceException("Error in class GenericQuerys <crearEsquemaBCONTROL> : " + ex.Message, ex);
			} 
		}

		///<summary>
        /// Ejecuta una cadena sql
		///</summary>
		///
		internal static void ejecutarSentencia(DataBaseAccess dataBaseAccess, String sql)
		{
			try {
				// The statement is committed on success. On failure the transaction is rolled back
				// and the caught exception is thrown again, not wrapped.
				dataBaseAccess.beginTransaction();
				dataBaseAccess.executeUpdate(sql,false);
				dataBaseAccess.commitTransaction();
			} catch (Exception ex) {
				dataBaseAccess.rollbackTransaction();
                throw ex;
			} 
		}

		///<summary>
        /// Devuelve un conjunto de filas de una tabla
		///</summary>
		///
		internal static List<object[]> getRowsFromTable(string tableName, DataBaseAccess dataBaseAccess)
		{
		    NotNullDataReader reader = null;
            List<object[]> rows = new List<object[]>();
			string sql = "select * from " + tableName;
			try {
				reader = dataBaseAccess.executeQuery(sql);
                // Column names and types are read before the first Read, so an empty table still
                // yields the two header entries.
                object[] currentRow = new object[reader.ColumnCount()];
                //Nombres de columnas
                for (int i=0; i<reader.ColumnCount(); i++)
                {
                    currentRow[i] = reader.GetFieldName(i);
                }
                rows.Add(currentRow); 

                //Tipo de datos
                currentRow = new object[reader.ColumnCount()];
                for (int i = 0; i < reader.ColumnCount(); i++)
                {
                    // fillTable reads these entries as Type and chooses how to format each value
                    // from the type's Name.
                    currentRow[i] = reader.GetFieldDataType(i);
                }
                rows.Add(currentRow); 

                //Filas
				while (reader.Read()) {
                    currentRow = new object[reader.ColumnCount()];
                    for (int i = 0; i < reader.ColumnCount(); i++)
                    {
                        currentRow[i] = reader.GetValue(i);
                    }
                    rows.Add(currentRow);
				}
			} catch (Exception ex) {
                throw new PersistenceException("Error in class GenericQuerys <getRowsFromTable> : " + ex.Message, ex);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
            return rows;
        }

        ///<summary>
        /// Inserta en una tabla la información albergada en un conjunto de filas
        ///</summary>
        ///
        internal static void fillTable(string tableName, List<object[]> rows, string path, DataBaseAccess dataBaseAccess)
        {
		    NotNullDataReader reader = null;
			try {
                string select = "insert into " + tableName + "(";                           //Construir select
                for (int i = 0; i < rows[0].Length; i++)
                {
                    select += Convert.ToString(rows[0][i]);
                    if( i < rows[0].Length - 1 ) 
                    {
                        select += ",";
                    }
                }
                select += ") values ";
                
                // Data rows start at index 2, after the names and types, and each row is sent as
                // its own insert statement.
                for (int i = 2; i < rows.Count; i++)         //Insertar filas
                {
                    Dictionary<string, byte[]> blobs = new Dictionary<string, byte[]>();
                    string values = "(";
                    for (int j = 0; j < rows[i].Length; j++)
                    {
                        // Numbers are written as plain text and strings are quoted after
                        // fixString. Dates go through DateUtil.getDateRepresentation, which keeps
                        // only day, month and year. Other types append no text for that column.
                        switch ((rows[1][j] as Type).Name)
                        {
                            case "Decimal":
                                values += NumberUtil.toString(Convert.ToDecimal(rows[i][j]));
                                break;
                            case "String":
                                values += "'" + Converter.fixString(Convert.ToString(rows[i][j])) + "'";
                                break;
                            case "DateTime":
                                values += DateUtil.getDateRepresentation(Convert.ToDateTime(rows[i][j]));
                                break;
                            case "Byte[]":
                                // Byte arrays are not written inline. The column name prefixed
                                // with a colon becomes a named parameter, and the bytes are passed
                                // in blobs under that same key.
                                values += ":" + Convert.ToString(rows[0][j]);
                                blobs.Add(":" + Convert.ToString(rows[0][j]), (byte[])rows[i][j]);
                                break;
                            case "Int32":
                                values += NumberUtil.toString(Convert.ToInt32(rows[i][j]));
                                break;
                            case "Int64":
                                values += NumberUtil.toString(Convert.ToInt64(rows[i][j]));
                                break;
                        }
                        if (j < rows[i].Length - 1)
                        {
                            values += ",";
                        }
                    }
                    values += ")";
                    // A failed insert is appended to Errores.txt in path, and the loop goes on to
                    // the next row, so one bad row does not stop the copy. Errors while formatting
                    // values happen outside this try and end the whole fill with
                    // PersistenceException.
                    try
                    {
                        dataBaseAccess.executeUpdate(select + values, blobs);
                    }
                    catch (Exception ex)
                    {
                        File.AppendAllText(path + "\\Errores.txt", ex.Message + "\n");
                    }
                }
			} catch (Exception ex) {
                throw new PersistenceException("Error in class GenericQuerys <fillTable> : " + ex.Message, ex);
			} finally {
				if (reader != null) {
					reader.Close();
				}
			}
		}
		#endregion
    }
}
