/*
 * Holds one row of the zontri table, keyed by ZTCOD, and reads, inserts, updates, deletes or
 * row-locks it with SQL built from its two fields. load fills the fields from a reader row.
 * Otherwise the setters must supply the key before read, exists, delete or Lock is called.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
	public class ZonTriDataBase : GenericDataBaseElement
	{

		private string ZTCOD = null;
		private string ZTDES = null;

		public ZonTriDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string SQL = "select * from zontri where " + getWhereCondition();
			return read(SQL);
		}

		public bool exists()
		{
			string SQL = "select * from zontri where " + getWhereCondition();
			return exists(SQL);
		}

		internal override void load(NotNullDataReader reader)
		{
			ZTCOD = reader.GetString("ZTCOD");
			ZTDES = reader.GetString("ZTDES");
		}

		public override void write()
		{
			string SQL = "insert into zontri(ZTCOD,ZTDES) values ('" + Converter.fixString(ZTCOD) + "','" + Converter.fixString(ZTDES) + "')";
			write(SQL);
		}

		public override void update()
		{
			// The where clause uses the ZTCOD held at call time, so the row updated is the one
			// with that code, and the ZTCOD assignment in the SET list rewrites it with the same
			// value.
			string SQL = "update zontri set " +
			"ZTCOD = '" + Converter.fixString(ZTCOD) + "', " +
			"ZTDES = '" + Converter.fixString(ZTDES) + "' " +
			"where " + getWhereCondition();
			update(SQL);
		}

		public override void delete()
		{
			string SQL = "delete from zontri where " + getWhereCondition();
			delete(SQL);
		}

		public bool Lock()
		{
			// "for update nowait" asks the database to lock the matched row and to fail at once,
			// rather than wait, if another session already holds it.
			string SQL = "select * from zontri where " + getWhereCondition() + " for update nowait";
			return read(SQL);
		}

		public string getWhereCondition()
		{
			string whereCondition = "ZTCOD = '" + Converter.fixString(ZTCOD) + "'";
			return whereCondition;
		}


		public void setZTCOD(string ZTCOD)
		{
			this.ZTCOD = ZTCOD;
		}


		public void setZTDES(string ZTDES)
		{
			this.ZTDES = ZTDES;
		}


		public string getZTCOD()
		{
			return ZTCOD;
		}


		public string getZTDES()
		{
			return ZTDES;
		}
	}
}
