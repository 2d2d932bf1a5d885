/*
 * Holds one row of the zonas table, keyed by zoncod with zonden as its text, and builds the SQL
 * strings to read, check, insert, update, delete and lock that row. String values pass through
 * Converter.fixString and are quoted; load copies a reader row into the two fields. The key must
 * be set before any keyed statement.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class ZonasDataBase : GenericDataBaseElement
    {
		private string zoncod;
		private string zonden;

		public ZonasDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string statement = "select * from zonas where " + getWhereCondition();
			return read(statement);
		}
		public bool exists()
		{
			string statement = "select * from zonas where " + getWhereCondition();
			return exists(statement);
		}


		internal override void load(NotNullDataReader reader)
		{
			zoncod = reader.GetString("zoncod");
			zonden = reader.GetString("zonden");
		}

		public override void write()
		{
			string statement = "insert into zonas(zoncod,zonden) values ('" + Converter.fixString(zoncod) + "','" + Converter.fixString(zonden) + "')";
			write(statement);
		}

		public override void update()
		{
			// SET and WHERE both take the current zoncod, so only zonden effectively changes.
			string statement = "update zonas set zoncod = '" + Converter.fixString(zoncod) + "', zonden = '" + Converter.fixString(zonden) + "' where " + getWhereCondition();
			update(statement);
		}

		public override void delete()
		{
			string statement = "delete from zonas where " + getWhereCondition();
			delete(statement);
		}

		public bool Lock()
		{
			// for update nowait locks the row and raises an error at once if another session holds
			// it.
			string statement = "select * from zonas where " + getWhereCondition() + " for update nowait";
			return read(statement);
		}

		public string getWhereCondition()
		{
			string keym = "";
			// The fragment has no leading where; callers add the table and where before it.
			keym += "zoncod = '" + Converter.fixString(zoncod) + "'";
			return keym;
		}

		public void setzoncod(string zoncod)
		{
			this.zoncod = zoncod;
		}
		public void setzonden(string zonden)
		{
			this.zonden = zonden;
		}
		public string getzoncod()
		{
			return zoncod;
		}
		public string getzonden()
		{
			return zonden;
		}
	}
}
