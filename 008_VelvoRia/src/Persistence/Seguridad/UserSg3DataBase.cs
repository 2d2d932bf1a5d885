/*
 * Maps one USERSG3 row, a USERCOD and USCCCOD pair, and builds the SQL to read, check, insert,
 * update, delete and lock it, plus a search count. Both columns form the where clause, so both
 * must be set before any call that uses it.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad
{
	public class UserSg3DataBase : GenericDataBaseElement
	{


		private string USERCOD;
		private string USCCCOD;

		public UserSg3DataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string query = "select * from USERSG3 where " + getWhereCondition();
			
			return read(query);
		}

		public bool exists()
		{
			string query = "select * from USERSG3 where " + getWhereCondition();
			
			return exists(query);
		}

		internal override void load(NotNullDataReader reader)
		{
     		USERCOD = reader.GetString("USERCOD");
     		USCCCOD = reader.GetString("USCCCOD");
		}

		public override void write()
		{
			string query = "insert into USERSG3(USERCOD,USCCCOD) values ('" + Converter.fixString(USERCOD) + "','" + Converter.fixString(USCCCOD) + "')";

			write(query);
		}

		/// <summary>
		/// Both columns are the key and also the values being set. So the statement finds the row
		/// equal to the current fields and writes the same values back; it never changes a row to a
		/// different pair.
		/// </summary>
		public override void update()
		{
			string query = "update USERSG3 set USERCOD = '" + Converter.fixString(USERCOD) + "', USCCCOD = '" + Converter.fixString(USCCCOD) + "' where " + getWhereCondition();

			update(query);
		}

		public override void delete()
		{
			string query = "delete from USERSG3 where " + getWhereCondition();

			delete(query);
		}

		/// <summary>
		/// Locks the row with for update nowait, failing at once if another transaction already
		/// holds it.
		/// </summary>
		public bool Lock()
		{
			string query = "select * from USERSG3 where " + getWhereCondition() + " for update nowait";
			
			return read(query);
		}


		public string getWhereCondition()
		{
			string sWhere = "";
			sWhere += "USERCOD = '" + Converter.fixString(USERCOD) + "'" ;
			sWhere += " and USCCCOD = '" + Converter.fixString(USCCCOD) + "'" ;

			return sWhere;
		}

        public void setUSERCOD(string USERCOD){ this.USERCOD = USERCOD; }
        public void setUSCCCOD(string USCCCOD){ this.USCCCOD = USCCCOD; }


        public string getUSERCOD(){ return USERCOD; }
        public string getUSCCCOD(){ return USCCCOD; }
		
        /// <summary>
        /// searchText must not be null. The two or conditions sit inside parentheses, so the where
        /// clause stays a single condition. For example, ana counts every pair whose USERCOD or
        /// USCCCOD contains ANA after upper and translate. The result comes back under the alias
        /// total, which readInt reads.
        /// </summary>
        public int count(string searchText)
		{
			string query = "select count(*) as total from USERSG3";

        	if (searchText.Length > 0)
			{
			    query = query + " where (translate(upper(USERCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			    query = query + " or translate(upper(USCCCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
      		}
			
			return readInt(query, "total");
		}
	}
}
