/*
 * Maps one row of the retenci2 table onto six fields and builds the SQL text to read, check, lock,
 * insert, update or delete that row, which the base class then runs. Rows are picked by the
 * RETECOD and RETEPROV pair through getWhereCondition, so set both before calling read, exists,
 * Lock, update or delete. read and Lock fill the fields through load, and write and update send
 * the current field values.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes
{
    public class Retenci2DataBase : GenericDataBaseElement
	{
		private string RETECOD;
		private long RETEPROV;
		private decimal RETEPOR;
		private DateTime RETEFECI;
		private DateTime RETEFECF;
		private string RETEMODD;
		public Retenci2DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		public bool read()
		{
			string sentence = "select * from retenci2 where " + getWhereCondition();
			return base.read(sentence);
		}
		public bool exists()
		{
			string sentence = "select * from retenci2 where " + getWhereCondition();
			return base.exists(sentence);
		}
		/// <summary>
		/// Overwrites all six fields, the key pair included, from the reader's current row.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			this.RETECOD = reader.GetString("RETECOD");
			this.RETEPROV = reader.GetInt64("RETEPROV");
			this.RETEPOR = reader.GetDecimal("RETEPOR");
			this.RETEFECI = reader.GetDateTime("RETEFECI");
			this.RETEFECF = reader.GetDateTime("RETEFECF");
			this.RETEMODD = reader.GetString("RETEMODD");
		}
		public override void write()
		{
			// Date values are added without quotes, so getCompleteDateRepresentation must return
			// text that already works as SQL.
			string sentence = "insert into retenci2(RETECOD,RETEPROV,RETEPOR,RETEFECI,RETEFECF,RETEMODD) values ('" + Converter.fixString(this.RETECOD) + "'," + NumberUtil.toString(this.RETEPROV) + "," + NumberUtil.toString(this.RETEPOR) + "," + DateUtil.getCompleteDateRepresentation(this.RETEFECI) + "," + DateUtil.getCompleteDateRepresentation(this.RETEFECF) + ",'" + Converter.fixString(this.RETEMODD) + "')";
			base.write(sentence);
		}
		public override void update()
		{
			// The where clause uses the current key fields, so changing RETECOD or RETEPROV before
			// update points at a different row instead of renaming this one.
			string sentence = "update retenci2 set RETECOD = '" + Converter.fixString(this.RETECOD) + "', RETEPROV = " + NumberUtil.toString(this.RETEPROV) + ", RETEPOR = " + NumberUtil.toString(this.RETEPOR) + ", RETEFECI = " + DateUtil.getCompleteDateRepresentation(this.RETEFECI) + ", RETEFECF = " + DateUtil.getCompleteDateRepresentation(this.RETEFECF) + ", RETEMODD = '" + Converter.fixString(this.RETEMODD) + "' where " + getWhereCondition();
			base.update(sentence);
		}
		public override void delete()
		{
			string sentence = "delete from retenci2 where " + getWhereCondition();
			base.delete(sentence);
		}
		public bool Lock()
		{
			// for update nowait asks the database to lock the matched row and to fail at once,
			// without waiting, if another session holds it.
			string sentence = "select * from retenci2 where " + getWhereCondition() + " for update nowait";
			return base.read(sentence);
		}
		public string getWhereCondition()
		{
			// The code column is quoted and the number is not: with RETECOD set to A1 and RETEPROV
			// set to 42, this gives RETECOD = 'A1' and RETEPROV = 42 if neither converter changes
			// those values.
			string text = string.Concat(new string[]
			{
				"RETECOD = '",
				Converter.fixString(this.RETECOD),
				"' and ",
				"RETEPROV",
				" = ",
				NumberUtil.toString(this.RETEPROV)
			});
			return text;
		}
		public void setRETECOD(string RETECOD)
		{
			this.RETECOD = RETECOD;
		}
		public void setRETEPROV(long RETEPROV)
		{
			this.RETEPROV = RETEPROV;
		}
		public void setRETEPOR(decimal RETEPOR)
		{
			this.RETEPOR = RETEPOR;
		}
		public void setRETEFECI(DateTime RETEFECI)
		{
			this.RETEFECI = RETEFECI;
		}
		public void setRETEFECF(DateTime RETEFECF)
		{
			this.RETEFECF = RETEFECF;
		}
		public void setRETEMODD(string RETEMODD)
		{
			this.RETEMODD = RETEMODD;
		}
		public string getRETECOD()
		{
			return this.RETECOD;
		}
		public long getRETEPROV()
		{
			return this.RETEPROV;
		}
		public decimal getRETEPOR()
		{
			return this.RETEPOR;
		}
		public DateTime getRETEFECI()
		{
			return this.RETEFECI;
		}
		public DateTime getRETEFECF()
		{
			return this.RETEFECF;
		}
		public string getRETEMODD()
		{
			return this.RETEMODD;
		}
	}
}
