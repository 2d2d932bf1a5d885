/*
 * Maps one usersg4 row, keyed by both UserCod and UsObraCod, and builds SQL to read, test, insert,
 * update, delete, lock and count rows. Single-row statements match on both fields through
 * getWhereCondition. deleteByObra removes rows by UsObraCod alone and is available only inside the
 * assembly.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad {


	public class UserSg4DataBase : GenericDataBaseElement {
		private string UserCod;
		private string UsObraCod;

		public UserSg4DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {}

		public bool read() {
			string query = "select * from usersg4 where " + getWhereCondition();
			return read(query);
		}

		public bool exists() {
			string query = "select * from usersg4 where " + getWhereCondition();
			return exists(query);
		}

		internal override void load(NotNullDataReader reader) {
				UserCod = reader.GetString("UserCod");
				UsObraCod = reader.GetString("UsObraCod");
		}

		public override void write() {
			String query = "insert into usersg4(UserCod,UsObraCod) values ('" +

							Converter.fixString(UserCod)+ "','"+
							Converter.fixString(UsObraCod)+ "')";
			write(query);
		}
		/// <summary>
		/// Sets both key columns to the same values the where clause matches, so the row keeps its
		/// key.
		/// </summary>
		public override void update() {
			String query = "update usersg4 set "+
							"UserCod = '" + Converter.fixString(UserCod) + "', "+
							"UsObraCod = '" + Converter.fixString(UsObraCod) + "' " +
				"where " + getWhereCondition();
			update(query);
		}

		public override void delete() {
			string query = "delete from usersg4 where " + getWhereCondition();
			delete(query);
		}

	    /// <summary>
	    /// The for update nowait clause locks the matched row, or fails at once if another session
	    /// already holds the lock.
	    /// </summary>
	    public bool Lock() {
	        string query = "select * from usersg4 where " + getWhereCondition() + " for update nowait";
	        return read(query);
	    }

		public String getWhereCondition() {
			string reWhere = "UserCod = '" + Converter.fixString(UserCod) + "' and " +
							"UsObraCod = '" + Converter.fixString(UsObraCod) + "'";
			return reWhere;
		}


		public void setUserCod(string UserCod) {
			this.UserCod = UserCod;
		}

		public void setUsObraCod(string UsObraCod) {
			this.UsObraCod = UsObraCod;
		}

	    public string getUserCod() {
    	    return UserCod;
	    }

	    public string getUsObraCod() {
    	    return UsObraCod;
	    }

	    /// <summary>
	    /// Counts rows whose UserCod or UsObraCod contains searchText, ignoring case and the mapped
	    /// accents. An empty searchText counts the whole table, and a null one throws on Length.
	    /// </summary>
	    public int count(String searchText) 
		{
		    string query = "select count(*) as total from usersg4";
	        if (searchText.Length > 0)
	        {
	        	query += " where (translate(upper(UserCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	        	query += " or translate(upper(UsObraCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
	        }

		    return readInt(query, "total");
	    }

        /// <summary>
        /// Deletes the rows of every user whose UsObraCod equals p; none of this object's fields
        /// need to be set.
        /// </summary>
        internal void deleteByObra(string p)
        {
            string query = "delete from usersg4 where UsObraCod = '" + Converter.fixString(p) + "'";
            delete(query);
        }

	}
}
