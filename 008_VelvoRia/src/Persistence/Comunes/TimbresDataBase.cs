/*
 * Holds one row of the timbres table, keyed by timcod, and builds SQL text from its fields for
 * keyed read, exists, insert, update, delete and a row lock. Every statement except the insert
 * takes its WHERE from getWhereCondition, so the key has to be set through settimcod before any of
 * them. load copies a reader row back into the five fields, and numbers reach the SQL through
 * NumberUtil.toString.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
	public class TimbresDataBase : GenericDataBaseElement
    {
		/// <summary>
		/// Sole key column: read, exists, update, delete and Lock all select by this value alone.
		/// </summary>
		private int timcod;
		private decimal timdescan;
		private decimal timhascan;
		private decimal timimpor;
		private int contcod;

		public TimbresDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string statement = "select * from timbres where " + getWhereCondition();
			return read(statement);
		}
		public bool exists()
		{
			string statement = "select * from timbres where " + getWhereCondition();
			return exists(statement);
		}


		internal override void load(NotNullDataReader reader)
		{
			timcod = reader.GetInt32("timcod");
			timdescan = reader.GetDecimal("timdescan");
			timhascan = reader.GetDecimal("timhascan");
			timimpor = reader.GetDecimal("timimpor");
			contcod = reader.GetInt32("contcod");
		}

		public override void write()
		{
			// All five columns are numeric, so each value goes in unquoted after
			// NumberUtil.toString.
			string statement = "insert into timbres(timcod,timdescan,timhascan,timimpor,contcod) values (" + NumberUtil.toString(timcod) + "," + NumberUtil.toString(timdescan) + "," + NumberUtil.toString(timhascan) + "," + NumberUtil.toString(timimpor) + "," + NumberUtil.toString(contcod) + ")";
			write(statement);
		}

		public override void update()
		{
			// Because SET and WHERE both read the current timcod, this update never moves a row to
			// another key; it only rewrites the range, amount and contcod values.
			string statement = "update timbres set timcod = " + NumberUtil.toString(timcod) + ", timdescan = " + NumberUtil.toString(timdescan) + ", timhascan = " + NumberUtil.toString(timhascan) + ", timimpor = " + NumberUtil.toString(timimpor) + ", contcod = " + NumberUtil.toString(contcod) + " where " + getWhereCondition();
			update(statement);
		}

		public override void delete()
		{
			string statement = "delete from timbres where " + getWhereCondition();
			delete(statement);
		}

		public bool Lock()
		{
			// for update nowait locks the matched row for the current transaction and raises an
			// error at once if another session already holds it, instead of waiting.
			string statement = "select * from timbres where " + getWhereCondition() + " for update nowait";
			return read(statement);
		}

		public string getWhereCondition()
		{
			// Returns only the condition without the word where, so each caller prefixes the table
			// and where itself.
			string keym = "";
			keym += "timcod = " + NumberUtil.toString(timcod);
			return keym;
		}

		public void settimcod(int timcod)
		{
			this.timcod = timcod;
		}
		public void settimdescan(decimal timdescan)
		{
			this.timdescan = timdescan;
		}
		public void settimhascan(decimal timhascan)
		{
			this.timhascan = timhascan;
		}
		public void settimimpor(decimal timimpor)
		{
			this.timimpor = timimpor;
		}
		public void setcontcod(int contcod)
		{
			this.contcod = contcod;
		}
		public int gettimcod()
		{
			return timcod;
		}
		public decimal gettimdescan()
		{
			return timdescan;
		}
		public decimal gettimhascan()
		{
			return timhascan;
		}
		public decimal gettimimpor()
		{
			return timimpor;
		}
		public int getcontcod()
		{
			return contcod;
		}
	}
}
