/*
 * Maps one row of the rptoobr table, identified by RCON alone, to ten fields. load fills the
 * fields by column name, and write, update, read, exists, Lock and delete turn them into SQL text.
 * Every statement except the insert picks its row through getWhereCondition, so RCON must be set
 * before any of them is called; the other fields matter only for write and update.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	public class RPtoObrDataBase: GenericDataBaseElement
	{
        /// <summary>
        /// RCON is the only key field and the only long; RCCCON and RVCCON are int and are read
        /// with GetInt32.
        /// </summary>
        private long RCON;
        private String ROCOD;
        private String RCPCOD;
        private String RCCCOD;
        private String RCDCOD;
        private int RCCCON;
        private String RVPCOD;
        private String RVCCOD;
        private String RVDCOD;
        private int RVCCON;
		
		public RPtoObrDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		
		public bool read()
		{
			string query = "select * from rptoobr where " + getWhereCondition();
			return read(query);
		}
		public bool exists()
		{
			string query = "select * from rptoobr where " + getWhereCondition();
			return exists(query);
		}
		
		internal override void load(NotNullDataReader reader)
		{
            RCON = reader.GetInt64("RCON");
            ROCOD = reader.GetString("ROCOD");
            RCPCOD = reader.GetString("RCPCOD");
            RCCCOD = reader.GetString("RCCCOD");
            RCDCOD = reader.GetString("RCDCOD");
            RCCCON = reader.GetInt32("RCCCON");
            RVPCOD = reader.GetString("RVPCOD");
            RVCCOD = reader.GetString("RVCCOD");
            RVDCOD = reader.GetString("RVDCOD");
            RVCCON = reader.GetInt32("RVCCON");
		}
		public override void write()
		{
			// Inserts all ten columns in declared order: numbers go in unquoted through
			// NumberUtil.toString, and strings are quoted after passing through
			// Converter.fixString.
			String query = "insert into rptoobr(RCON,ROCOD,RCPCOD,RCCCOD,RCDCOD,RCCCON,RVPCOD,RVCCOD,RVDCOD,RVCCON) values (" + NumberUtil.toString(RCON) + ",'" + Converter.fixString(ROCOD) + "','" + Converter.fixString(RCPCOD) + "','" + Converter.fixString(RCCCOD) + "','" + Converter.fixString(RCDCOD) + "'," + NumberUtil.toString(RCCCON) + ",'" + Converter.fixString(RVPCOD) + "','" + Converter.fixString(RVCCOD) + "','" + Converter.fixString(RVDCOD) + "'," + NumberUtil.toString(RVCCON) + ")";
			write(query);
		}
		
		public override void update()
		{
			// Rewrites every column, RCON included; because the where clause also filters on RCON,
			// that assignment sets the key to the value it already holds.
			string query = "update rptoobr set " + 
				"RCON = " + NumberUtil.toString(RCON) + ", " + 
				"ROCOD = '" + Converter.fixString(ROCOD) + "', " + 
				"RCPCOD = '" + Converter.fixString(RCPCOD) + "', " + 
				"RCCCOD = '" + Converter.fixString(RCCCOD) + "', " + 
				"RCDCOD = '" + Converter.fixString(RCDCOD) + "', " + 
				"RCCCON = " + NumberUtil.toString(RCCCON) + ", " + 
				"RVPCOD = '" + Converter.fixString(RVPCOD) + "', " + 
				"RVCCOD = '" + Converter.fixString(RVCCOD) + "', " + 
				"RVDCOD = '" + Converter.fixString(RVDCOD) + "', " + 
				"RVCCON = " + NumberUtil.toString(RVCCON) + 
  			" where " + getWhereCondition();
			update(query);
		}
		
		public override void delete()
		{
			string query = "delete from rptoobr where " + getWhereCondition();
			delete(query);
		}
		
		public bool Lock()
		{
			// FOR UPDATE NOWAIT locks the matched row for the current transaction and makes the
			// database raise an error, instead of waiting, when another session already holds the
			// lock.
			string query = "select * from rptoobr where " + getWhereCondition() + " for update nowait";
			return read(query);
		}
		
		/// <summary>
		/// Builds the key filter shared by read, exists, update, delete and Lock from RCON only, so
		/// two objects with the same RCON address the same row.
		/// </summary>
		public string getWhereCondition()

		{
            string condition = "RCON = " + NumberUtil.toString(RCON);
			return condition;
		}

        public void setRCON(long RCON) { this.RCON = RCON; }
        public void setROCOD(String ROCOD) { this.ROCOD = ROCOD; }
        public void setRCPCOD(String RCPCOD) { this.RCPCOD = RCPCOD; }
        public void setRCCCOD(String RCCCOD) { this.RCCCOD = RCCCOD; }
        public void setRCDCOD(String RCDCOD) { this.RCDCOD = RCDCOD; }
        public void setRCCCON(int RCCCON) { this.RCCCON = RCCCON; }
        public void setRVPCOD(String RVPCOD) { this.RVPCOD = RVPCOD; }
        public void setRVCCOD(String RVCCOD) { this.RVCCOD = RVCCOD; }
        public void setRVDCOD(String RVDCOD) { this.RVDCOD = RVDCOD; }
        public void setRVCCON(int RVCCON) { this.RVCCON = RVCCON; }

        public long getRCON() { return this.RCON; }
        public String getROCOD() { return this.ROCOD; }
        public String getRCPCOD() { return this.RCPCOD; }
        public String getRCCCOD() { return this.RCCCOD; }
        public String getRCDCOD() { return this.RCDCOD; }
        public int getRCCCON() { return this.RCCCON; }
        public String getRVPCOD() { return this.RVPCOD; }
        public String getRVCCOD() { return this.RVCCOD; }
        public String getRVDCOD() { return this.RVDCOD; }
        public int getRVCCON() { return this.RVCCON; }
	}
}
