/*
 * Maps one row of the ibis table. Its three fields, IBIPROM, IBICOM and IBITIPPROD, also make up
 * the whole key that getWhereCondition builds. read, exists, update, delete and Lock all find the
 * row through that key, so the three fields must be set first. write inserts them as quoted
 * strings after Converter.fixString.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using System.Data.SqlClient;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora
{
	public class IbisDataBase : GenericDataBaseElement
	{
		private String IBIPROM;
		private String IBICOM;
		private String IBITIPPROD;
		
		public IbisDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}

		
		public bool read()
		{
			String sql = "select * from ibis where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			String sql = "select * from ibis where " + getWhereCondition();
			return exists(sql);
		}
		

		internal override void load(NotNullDataReader reader) 
		{
			IBIPROM = reader.GetString("IBIPROM");
			IBICOM = reader.GetString("IBICOM");
			IBITIPPROD = reader.GetString("IBITIPPROD");
		}

		public override void write()
		{
			String sql = "insert into ibis(IBIPROM,IBICOM,IBITIPPROD) values ('"+Converter.fixString(IBIPROM)+"','"+Converter.fixString(IBICOM)+"','"+Converter.fixString(IBITIPPROD)+"')";
			write(sql);
		}

		public override void update()
		{
			// Every column in the set list is also in the where clause, so this rewrites the
			// matched row with the values it already holds. A row cannot be given a new key
			// through this method.
			String sql = "update ibis set IBIPROM = '"+Converter.fixString(IBIPROM)+"', IBICOM = '"+Converter.fixString(IBICOM)+"', IBITIPPROD = '"+Converter.fixString(IBITIPPROD)+"' where " + getWhereCondition();
			update(sql);
		}
		
		public override void delete()
		{
			String sql = "delete from ibis where " + getWhereCondition();
			delete(sql);
		}
		
		public bool Lock()
		{
			// This is the same locking select as Ibis1DataBase.Lock, keyed on three columns
			// instead of four.
			String sql = "select * from ibis where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		public String getWhereCondition()
		{
			String where = "IBIPROM = '"+Converter.fixString(IBIPROM)+"' and IBICOM = '"+Converter.fixString(IBICOM)+"' and IBITIPPROD = '"+Converter.fixString(IBITIPPROD)+"'";
			return where;
		}

		
		public void setIBIPROM(String IBIPROM) { this.IBIPROM = IBIPROM; }
		public void setIBICOM(String IBICOM) { this.IBICOM = IBICOM; }
		public void setIBITIPPROD(String IBITIPPROD) { this.IBITIPPROD = IBITIPPROD; }

		public String getIBIPROM() { return IBIPROM; }
		public String getIBICOM() { return IBICOM; }
		public String getIBITIPPROD() { return IBITIPPROD; }
	}
}
