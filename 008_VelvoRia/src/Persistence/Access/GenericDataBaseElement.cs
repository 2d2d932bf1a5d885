using System;
using System.Collections.Generic;

namespace VelvoRia.Persistence.Access
{
	/// <summary>
	/// Base of every persistence element (one row of a table). The subclass builds the SQL text
	/// and fills its fields in load; this class runs the statements through the DataBaseAccess it
	/// was given. The flag parseSql is handed on to DataBaseAccess (false: the text is run as it
	/// is written).
	/// </summary>
	public abstract class GenericDataBaseElement
	{
		protected DataBaseAccess dataBaseAccess;

		public GenericDataBaseElement(DataBaseAccess dataBaseAccess)
		{
			this.dataBaseAccess = dataBaseAccess;
		}

		/// <summary>Fills the fields from the current row of the reader.</summary>
		internal abstract void load(NotNullDataReader reader);

		public abstract void write();

		public abstract void update();

		public abstract void delete();

		protected bool read(String sql)
		{
			return read(sql, true);
		}

		/// <summary>
		/// Loads the first row the query gives and returns true; false when it gives none, or when
		/// the row is held by another session (ORA-00054 on a "for update nowait").
		/// </summary>
		protected bool read(String sql, bool parseSql)
		{
			return read(sql, parseSql, null);
		}

		/// <summary>As read(sql), with the values the statement names (":name") as parameters.</summary>
		protected bool read(String sql, Dictionary<string, object> parameters)
		{
			return read(sql, true, parameters);
		}

		private bool read(String sql, bool parseSql, Dictionary<string, object> parameters)
		{
			NotNullDataReader reader = null;
			try
			{
				reader = dataBaseAccess.executeQuery(sql, parseSql, parameters);
				if (!reader.Read())
				{
					return false;
				}
				load(reader);
				return true;
			}
			catch (Exception e)
			{
				if (e.Message.Contains("ORA-00054"))
				{
					return false;
				}
				throw new PersistenceException("Error in class " + this.GetType().Name + "<read> : " + e.Message, e);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		protected bool exists(String sql)
		{
			return exists(sql, true);
		}

		/// <summary>True when the query gives at least one row; the fields are not touched.</summary>
		protected bool exists(String sql, bool parseSql)
		{
			return exists(sql, parseSql, null);
		}

		protected bool exists(String sql, Dictionary<string, object> parameters)
		{
			return exists(sql, true, parameters);
		}

		private bool exists(String sql, bool parseSql, Dictionary<string, object> parameters)
		{
			NotNullDataReader reader = null;
			try
			{
				reader = dataBaseAccess.executeQuery(sql, parseSql, parameters);
				return reader.Read();
			}
			catch (Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<exists> : " + e.Message, e);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		/// <summary>
		/// Value of the column in the first row the query gives (NotNullDataReader's default, 0,
		/// "" or 01/01/0001, when it gives none).
		/// </summary>
		protected int readInt(String sql, String column)
		{
			return readValue(sql, column, true, (r, c) => r.GetInt32(c), 0);
		}

		protected int readInt(String sql, String column, bool parseSql)
		{
			return readValue(sql, column, parseSql, (r, c) => r.GetInt32(c), 0);
		}

		protected int readInt(String sql, String column, Dictionary<string, object> parameters)
		{
			return readValue(sql, column, true, (r, c) => r.GetInt32(c), 0, parameters);
		}

		protected long readLong(String sql, String column)
		{
			return readValue(sql, column, true, (r, c) => r.GetInt64(c), 0L);
		}

		protected long readLong(String sql, String column, bool parseSql)
		{
			return readValue(sql, column, parseSql, (r, c) => r.GetInt64(c), 0L);
		}

		protected decimal readDecimal(String sql, String column)
		{
			return readValue(sql, column, true, (r, c) => r.GetDecimal(c), 0m);
		}

		protected decimal readDecimal(String sql, String column, bool parseSql)
		{
			return readValue(sql, column, parseSql, (r, c) => r.GetDecimal(c), 0m);
		}

		protected decimal readDecimal(String sql, bool parseSql, String column)
		{
			return readValue(sql, column, parseSql, (r, c) => r.GetDecimal(c), 0m);
		}

		protected String readString(String sql, String column)
		{
			return readValue(sql, column, true, (r, c) => r.GetString(c), String.Empty);
		}

		protected String readString(String sql, String column, bool parseSql)
		{
			return readValue(sql, column, parseSql, (r, c) => r.GetString(c), String.Empty);
		}

		protected DateTime readDateTime(String sql, String column)
		{
			return readValue(sql, column, true, (r, c) => r.GetDateTime(c), new DateTime(1, 1, 1));
		}

		protected DateTime readDateTime(String sql, String column, bool parseSql)
		{
			return readValue(sql, column, parseSql, (r, c) => r.GetDateTime(c), new DateTime(1, 1, 1));
		}

		protected byte[] readBlob(String sql, String column)
		{
			return readValue(sql, column, true, (r, c) => r.GetBLOB(c), new byte[0]);
		}

		private T readValue<T>(String sql, String column, bool parseSql, Func<NotNullDataReader, String, T> get, T none, Dictionary<string, object> parameters = null)
		{
			NotNullDataReader reader = null;
			try
			{
				reader = dataBaseAccess.executeQuery(sql, parseSql, parameters);
				return reader.Read() ? get(reader, column) : none;
			}
			catch (Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<read" + typeof(T).Name + "> : " + e.Message, e);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
		}

		protected int write(String sql)
		{
			return execute(sql, true, "write");
		}

		protected int write(String sql, bool parseSql)
		{
			return execute(sql, parseSql, "write");
		}

		/// <summary>As write(sql), with the values the statement names (":name") as parameters.</summary>
		protected int write(String sql, Dictionary<string, object> parameters)
		{
			return execute(sql, true, "write", parameters);
		}

		protected int update(String sql)
		{
			return execute(sql, true, "update");
		}

		protected int update(String sql, bool parseSql)
		{
			return execute(sql, parseSql, "update");
		}

		protected int update(String sql, Dictionary<string, object> parameters)
		{
			return execute(sql, true, "update", parameters);
		}

		/// <summary>An update whose BLOB values go as parameters (name in the statement, bytes).</summary>
		protected int update(String sql, Dictionary<string, byte[]> blobs)
		{
			try
			{
				return dataBaseAccess.executeUpdate(sql, blobs);
			}
			catch (Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<update> : " + e.Message, e);
			}
		}

		protected int delete(String sql)
		{
			return execute(sql, true, "delete");
		}

		protected int delete(String sql, bool parseSql)
		{
			return execute(sql, parseSql, "delete");
		}

		protected int delete(String sql, Dictionary<string, object> parameters)
		{
			return execute(sql, true, "delete", parameters);
		}

		/// <summary>Runs an insert, update or delete and returns the number of rows it touched.</summary>
		private int execute(String sql, bool parseSql, String method, Dictionary<string, object> parameters = null)
		{
			try
			{
				return dataBaseAccess.executeUpdate(sql, parseSql, parameters);
			}
			catch (Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<" + method + "> : " + e.Message, e);
			}
		}
	}
}
