/*
 * Holds one PEDILARG row, keyed by the PEEMP, PECONT and PELCODDES fields, and turns it into
 * select, insert, update, delete and lock statements. The key fields must be set through the
 * setters before read, update, delete or Lock, since all of these use getWhereCondition built from
 * the current values.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{
    public class PediLargDataBase : GenericDataBaseElement 
	{
		
		private String PEEMP;
		private long PECONT;
		private int PELCODDES;
		private String PELDESLA;

		public PediLargDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Copies the four columns from the reader's current row.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			PEEMP = reader.GetString("PEEMP");
			PECONT = reader.GetInt64("PECONT");
			PELCODDES = reader.GetInt32("PELCODDES");
			PELDESLA = reader.GetString("PELDESLA");
		}

		public bool read()
        {
			string sql = "select * from PEDILARG where " + getWhereCondition();
			return read(sql); 
		}

		/// <summary>
		/// Inserts all four fields as one new row; text fields are quoted after
		/// Converter.fixString, and numbers are written by NumberUtil.toString.
		/// </summary>
		public override void write()
        {
			string sql = "insert into PEDILARG(" + 
				"PEEMP," +
				"PECONT," +
				"PELCODDES," +
				"PELDESLA) " +
				"values (" +
				
				"'" + Converter.fixString(PEEMP) + "'," +
				NumberUtil.toString(PECONT) + "," +
				NumberUtil.toString(PELCODDES) + "," +
				"'" + Converter.fixString(PELDESLA) + "')";
			
			write(sql); 
		}

		/// <summary>
		/// SET and WHERE both use the current field values, so changing a key field with a setter
		/// before update makes it target the row with the new key, not the stored one.
		/// </summary>
		public override void update()
        {
			string sql = "update PEDILARG set " +
				"PEEMP = '" + Converter.fixString(PEEMP) + "', " +
				"PECONT = " + NumberUtil.toString(PECONT) + ", " +
				"PELCODDES = " + NumberUtil.toString(PELCODDES) + ", " +
				"PELDESLA = '" + Converter.fixString(PELDESLA) + "' " +
				"where " + getWhereCondition();
				
			update(sql);
		}

		public override void delete()
        {
			string sql = "delete from PEDILARG where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// for update nowait locks the matching row for the current transaction, and the database
		/// reports an error at once, instead of waiting, if another session holds it.
		/// </summary>
		public bool Lock()
        {
			string sql = "select * from PEDILARG where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

        public String getWhereCondition()
        {
            String where = "PEEMP = '" + Converter.fixString(PEEMP) + "' and PECONT = " + NumberUtil.toString(PECONT) + " and PELCODDES = " + NumberUtil.toString(PELCODDES);
            return where;
        }

        public void setPEEMP(String PEEMP)
        {
            this.PEEMP = PEEMP;
        }

        public void setPECONT(long PECONT)
        {
            this.PECONT = PECONT;
        }

        public void setPELCODDES(int PELCODDES)
        {
            this.PELCODDES = PELCODDES;
        }

        public void setPELDESLA(String PELDESLA)
        {
            this.PELDESLA = PELDESLA;
        }

        public String getPEEMP()
        {
            return this.PEEMP;
        }

        public long getPECONT()
        {
            return this.PECONT;
        }

        public int getPELCODDES()
        {
            return this.PELCODDES;
        }

        public String getPELDESLA()
        {
            return this.PELDESLA;
        }
    }
	    
}
