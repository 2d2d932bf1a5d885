/*
 * Holds one row of the tipcual table, keyed by PRRCUACOD with PRRCUADES as its second column, and
 * builds the SQL text to read, test, insert, update, delete or lock that row. Every string value
 * passes through Converter.fixString and is placed between single quotes. The key field must be
 * set before read, exists, update, delete or Lock, since each takes its WHERE from
 * getWhereCondition.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{

	public class TipCualDataBase : GenericDataBaseElement
    {
		private string PRRCUACOD;
		private string PRRCUADES;

		public TipCualDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string statement = "select * from tipcual where " + getWhereCondition();
			return read(statement);
		}
		public bool exists()
		{
			string statement = "select * from tipcual where " + getWhereCondition();
			return exists(statement);
		}


		internal override void load(NotNullDataReader reader)
		{
			PRRCUACOD = reader.GetString("PRRCUACOD");
			PRRCUADES = reader.GetString("PRRCUADES");
		}

		public override void write()
		{
			string statement = "insert into tipcual(PRRCUACOD,PRRCUADES) values ('" + Converter.fixString(PRRCUACOD) + "','" + Converter.fixString(PRRCUADES) + "')";
			write(statement);
		}

		public override void update()
		{
			// SET and WHERE both use the current PRRCUACOD, so in effect only PRRCUADES changes.
			string statement = "update tipcual set PRRCUACOD = '" + Converter.fixString(PRRCUACOD) + "', PRRCUADES = '" + Converter.fixString(PRRCUADES) + "' where " + getWhereCondition();
			update(statement);
		}

		public override void delete()
		{
			string statement = "delete from tipcual where " + getWhereCondition();
			delete(statement);
		}

		public bool Lock()
		{
			// for update nowait locks the row and fails immediately if another session holds it,
			// rather than waiting.
			string statement = "select * from tipcual where " + getWhereCondition() + " for update nowait";
			return read(statement);
		}

		public string getWhereCondition()
		{
			string keym = "";
			keym += "PRRCUACOD = '" + Converter.fixString(PRRCUACOD) + "'";
			return keym;
		}

		public void setPRRCUACOD(string PRRCUACOD)
		{
			this.PRRCUACOD = PRRCUACOD;
		}
		public void setPRRCUADES(string PRRCUADES)
		{
			this.PRRCUADES = PRRCUADES;
		}
		public string getPRRCUACOD()
		{
			return PRRCUACOD;
		}
		public string getPRRCUADES()
		{
			return PRRCUADES;
		}
	}
}
