/*
 * Maps one USERSG1 row, keyed by both USERCOD and USEMPCOD, and builds SQL to read, test, insert,
 * update, delete and lock it. The where clause always uses both fields, so both must be set first.
 * The read overload that takes a string opens its own reader, loads the first matching row and
 * closes the reader. The parameterless read and Lock depend on that overload in different ways.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Text;

namespace VelvoRia.Persistence.Seguridad {


	public class UserSg1DataBase : GenericDataBaseElement {
		private string USERCOD;
		private string USEMPCOD;

		/// <summary>
		/// Position of USERCOD among the columns; callers pass it as the row limit of readByDesc,
		/// where 0 reads every row.
		/// </summary>
		public const int USR_COD = 0;


		public UserSg1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

		/// <summary>
		/// Here read(query) binds to the read(string) overload declared below, not the inherited
		/// one, because C# prefers an applicable method of the derived class. That overload
		/// rebuilds the same where-clause query itself, so the lookup is the same.
		/// </summary>
		public bool read() {
			string query = "select * from USERSG1 where " + getWhereCondition();
			return read(query);
		}

		/// <summary>
		/// Runs the getWhereCondition query, loads only the first row if one exists and returns
		/// whether it found one. Errors are wrapped in PersistenceException tagged &lt;read&gt;,
		/// and the reader is closed in every case.
		/// </summary>
		public bool read(string sEmpresa)
        {
            NotNullDataReader dataReader = null;
            bool reFind = false;
            string query = "select * from USERSG1 where " + getWhereCondition();
            try
            {
                dataReader = dataBaseAccess.executeQuery(query);
                if (dataReader.Read())
                {
                    load(dataReader);
                    reFind = true;
                }
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<read> : " + ex.Message, ex);
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }

            return reFind;
        }

		public bool exists() {
			string query = "select * from USERSG1 where " + getWhereCondition();
			return exists(query);
		}

        internal override void load(NotNullDataReader reader)
        {
				USERCOD = reader.GetString("USERCOD");
				USEMPCOD = reader.GetString("USEMPCOD");
        }

		public override void write() {
			String query = "insert into USERSG1(" +
					"USERCOD," +
					"USEMPCOD" +
					") values ('" +

				Converter.fixString(USERCOD)+ "','"+
				Converter.fixString(USEMPCOD)+ "')";
			write(query);
		}
		public override void update() {
			String query = "update USERSG1 set " +
							"USERCOD = '" + Converter.fixString(USERCOD) + "', " +
							"USEMPCOD = '" + Converter.fixString(USEMPCOD) + "' " +
				"where " + getWhereCondition();
			update(query);
		}

		public override void delete() {
			string query = "delete from USERSG1 where " + getWhereCondition();
			delete(query);
		}

	    /// <summary>
	    /// The base. prefix is needed: a plain read(query) would bind to this class's read(string)
	    /// and run the unlocked key query instead of this for update nowait one.
	    /// </summary>
	    public bool Lock() {
	        string query = "select * from USERSG1 where " + getWhereCondition() + " for update nowait";
	        return base.read(query);
	    }

		/// <summary>
		/// Composite key: both USERCOD and USEMPCOD must match.
		/// </summary>
		public String getWhereCondition() {
			string reWhere = "USERCOD = '" + Converter.fixString(USERCOD) + "' and " +
							"USEMPCOD = '" + Converter.fixString(USEMPCOD) + "'";
			return reWhere;
		}


		public void setUSERCOD(string USERCOD) 
		{
			this.USERCOD = USERCOD;
		}

		public void setUSEMPCOD(string USEMPCOD) 
		{
			this.USEMPCOD = USEMPCOD;
		}


	    public string getUSERCOD()
	    {
    	    return USERCOD;
	    }

	    public string getUSEMPCOD()
	    {
    	    return USEMPCOD;
	    }

	}

}
