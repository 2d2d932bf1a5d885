using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Access
{
	/// <summary>
	/// Base of every persistence container (a list of elements of one table). The subclass builds
	/// the SQL text and, in load, walks the reader adding one element per row; this class runs the
	/// statements through the DataBaseAccess it was given.
	/// </summary>
	public abstract class GenericDataBaseContainer : ArrayList
	{
		protected DataBaseAccess dataBaseAccess;

		public GenericDataBaseContainer(DataBaseAccess dataBaseAccess)
		{
			this.dataBaseAccess = dataBaseAccess;
		}

		/// <summary>Adds one element per row of the reader.</summary>
		internal abstract void load(NotNullDataReader reader);

		/// <summary>Reads every row of the table; a container that has no such read says so.</summary>
		public virtual void read()
		{
			throw new PersistenceException("Error in class " + this.GetType().Name + "<read> : not available");
		}

		/// <summary>Empties the table; a container that has no such truncate says so.</summary>
		public virtual void truncate()
		{
			throw new PersistenceException("Error in class " + this.GetType().Name + "<truncate> : not available");
		}

		protected void read(String sql)
		{
			read(sql, true);
		}

		/// <summary>Runs the query and adds its rows (through load) after those already held.</summary>
		protected void read(String sql, bool parseSql)
		{
			read(sql, parseSql, null);
		}

		/// <summary>As read(sql), with the values the statement names (":name") as parameters.</summary>
		protected void read(String sql, Dictionary<string, object> parameters)
		{
			read(sql, true, parameters);
		}

		private void read(String sql, bool parseSql, Dictionary<string, object> parameters)
		{
			NotNullDataReader reader = null;
			try
			{
				reader = dataBaseAccess.executeQuery(sql, parseSql, parameters);
				load(reader);
			}
			catch (Exception e)
			{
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

		/// <summary>Reads rows begin to end (1-based, both included) of the ordered query.</summary>
		protected void readPagination(String sql, int begin, int end)
		{
			readPagination(sql, begin, end, true);
		}

		protected void readPagination(String sql, int begin, int end, bool parseSql)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			read(DBFormatter.selectPaginationRows(sql, begin, end, parameters), parseSql, parameters);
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

		private T readValue<T>(String sql, String column, bool parseSql, Func<NotNullDataReader, String, T> get, T none)
		{
			NotNullDataReader reader = null;
			try
			{
				reader = dataBaseAccess.executeQuery(sql, parseSql);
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

		protected int update(String sql)
		{
			return execute(sql, true, "update");
		}

		protected int update(String sql, bool parseSql)
		{
			return execute(sql, parseSql, "update");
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

		protected int truncate(String sql)
		{
			return execute(sql, true, "truncate");
		}

		/// <summary>Runs the statement and returns the number of rows it touched.</summary>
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
