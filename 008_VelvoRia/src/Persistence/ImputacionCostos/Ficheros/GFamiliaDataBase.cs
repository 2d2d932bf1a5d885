/*
 * Maps one gfamilia row, keyed by FAMCOD alone, to an object with a code and a description. read,
 * exists, update, delete and Lock all build their SQL from getWhereCondition and pass it to
 * inherited methods, after the caller has set FAMCOD.
 */
using System;

using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class GFamiliaDataBase : GenericDataBaseElement
	{
		private string FAMCOD; 
		private string FAMDES;

		public GFamiliaDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string sql = "select * from gfamilia where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from gfamilia where " + getWhereCondition();
			return exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			FAMCOD = reader.GetString("FAMCOD");
			FAMDES = reader.GetString("FAMDES");
		}

		public override void write()
		{
			string sql = "insert into gfamilia(" + 
																			"FAMCOD" + 
																			",FAMDES" + 
 ") values ('" + 
"" + Converter.fixString(FAMCOD) + "'," + 
"'" + Converter.fixString(FAMDES) + "'" + 
")";
			write(sql);
		}
		
		public override void update()
		{
			// Writes both columns back to the row matched by the current FAMCOD. Changing FAMCOD
			// first makes the statement target the new code.
			string sql = "update gfamilia set " + 
					"FAMCOD = '" + Converter.fixString(FAMCOD) + "'" + 
					", FAMDES = '" + Converter.fixString(FAMDES) + "'" + 
				" where " + getWhereCondition();
			update(sql);
		}
		
		public override void delete()
		{
			string sql = "delete from gfamilia where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Reads the row with FOR UPDATE NOWAIT, which asks the database to lock it and to fail at
		/// once instead of waiting if another session holds the lock.
		/// </summary>
		public bool Lock()
		{
			string sql = "select * from gfamilia where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public string getWhereCondition()
		{
			string sqlWhere = "FAMCOD = '" + Converter.fixString(FAMCOD) + "'"; 
			return sqlWhere;
		}

		public void setFAMCOD(string FAMCOD)
		{
			this.FAMCOD = FAMCOD;
		}

		public void setFAMDES(string FAMDES)
		{
			this.FAMDES = FAMDES;
		}

		public string getFAMCOD() {
			return FAMCOD;
		}

		public string getFAMDES() {
			return FAMDES;
		}
	}
}
