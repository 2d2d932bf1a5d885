/*
 * Maps one row of the ibis1 table to twelve fields and runs single-row select, insert, update,
 * delete and locking statements for it. Every statement except insert finds its row through
 * getWhereCondition, which is built from IBIPROM, IBICOM, IBITIPPROD and IBIPROD. Those four
 * fields must therefore be set, by setters or by load, before read, exists, update, delete or Lock
 * is called. String values go into the SQL quoted, after Converter.fixString. Dates and decimals
 * are formatted by DateUtil and NumberUtil and go in unquoted.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using System.Data.SqlClient;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Promotora
{
	public class Ibis1DataBase : GenericDataBaseElement
	{
		private String IBIPROM;
		private String IBICOM;
		private String IBITIPPROD;
		private String IBIPROD;
		private DateTime IBIFECCAM;
		private Decimal IBIPREANT;
		private Decimal IBIPREACT;
		private String IBIPERCOB;
		private String IBIPRE;
		private String IBIPAR;
		private String IBISUBP;
		private DateTime IBIFECIP;

		public Ibis1DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}

		
		/// <summary>
		/// Needs the four key fields set first. It returns what the inherited read reports for the
		/// keyed select.
		/// </summary>
		public bool read()
		{
			String sql = "select * from ibis1 where " + getWhereCondition();
			return read(sql);
		}

		public bool exists()
		{
			String sql = "select * from ibis1 where " + getWhereCondition();
			return exists(sql);
		}
		

		/// <summary>
		/// Columns are read by name, so their order in the select * result does not matter, but
		/// each name must be present in it.
		/// </summary>
		internal override void load(NotNullDataReader reader) 
		{
			IBIPROM = reader.GetString("IBIPROM");
			IBICOM = reader.GetString("IBICOM");
			IBITIPPROD = reader.GetString("IBITIPPROD");
			IBIPROD = reader.GetString("IBIPROD");
			IBIFECCAM = reader.GetDateTime("IBIFECCAM");
			IBIPREANT = reader.GetDecimal("IBIPREANT");
			IBIPREACT = reader.GetDecimal("IBIPREACT");
			IBIPERCOB = reader.GetString("IBIPERCOB");
			IBIPRE = reader.GetString("IBIPRE");
			IBIPAR = reader.GetString("IBIPAR");
			IBISUBP = reader.GetString("IBISUBP");
			IBIFECIP = reader.GetDateTime("IBIFECIP");
		}

		public override void write()
		{
			// The column list and the value list follow the same order, so a new field has to be
			// added at the same position in both.
			String sql = "insert into ibis1(IBIPROM,IBICOM,IBITIPPROD,IBIPROD,IBIFECCAM,IBIPREANT,IBIPREACT,IBIPERCOB,IBIPRE,IBIPAR,IBISUBP,IBIFECIP) values ('"+Converter.fixString(IBIPROM)+"','"+Converter.fixString(IBICOM)+"','"+Converter.fixString(IBITIPPROD)+"','"+Converter.fixString(IBIPROD)+"',"+DateUtil.getCompleteDateRepresentation(IBIFECCAM)+","+NumberUtil.toString(IBIPREANT)+","+NumberUtil.toString(IBIPREACT)+",'"+Converter.fixString(IBIPERCOB)+"','"+Converter.fixString(IBIPRE)+"','"+Converter.fixString(IBIPAR)+"','"+Converter.fixString(IBISUBP)+"',"+DateUtil.getCompleteDateRepresentation(IBIFECIP)+")";
			write(sql);
		}

		public override void update()
		{
			// The where clause is built from the current key fields. Calling a key setter before
			// update therefore makes it address the row with the new key, not the row that was
			// loaded. The set list writes the key columns back with those same values.
			String sql = "update ibis1 set IBIPROM = '"+Converter.fixString(IBIPROM)+"', IBICOM = '"+Converter.fixString(IBICOM)+"', IBITIPPROD = '"+Converter.fixString(IBITIPPROD)+"', IBIPROD = '"+Converter.fixString(IBIPROD)+"', IBIFECCAM = "+DateUtil.getCompleteDateRepresentation(IBIFECCAM)+", IBIPREANT = "+NumberUtil.toString(IBIPREANT)+", IBIPREACT = "+NumberUtil.toString(IBIPREACT)+", IBIPERCOB = '"+Converter.fixString(IBIPERCOB)+"', IBIPRE = '"+Converter.fixString(IBIPRE)+"', IBIPAR = '"+Converter.fixString(IBIPAR)+"', IBISUBP = '"+Converter.fixString(IBISUBP)+"', IBIFECIP = "+DateUtil.getCompleteDateRepresentation(IBIFECIP)+" where " + getWhereCondition();
			update(sql);
		}
		
		public override void delete()
		{
			String sql = "delete from ibis1 where " + getWhereCondition();
			delete(sql);
		}
		
		/// <summary>
		/// for update nowait asks the database to lock the matched row for the current transaction
		/// and to fail at once, rather than wait, if another session holds it. The bool comes from
		/// the inherited read.
		/// </summary>
		public bool Lock()
		{
			String sql = "select * from ibis1 where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		public String getWhereCondition()
		{
			// For example, keys P1, C1, T1 and X1 give IBIPROM = 'P1' and IBICOM = 'C1' and
			// IBITIPPROD = 'T1' and IBIPROD = 'X1'. Each value passes through Converter.fixString
			// first.
			String where = "IBIPROM = '"+Converter.fixString(IBIPROM)+"' and IBICOM = '"+Converter.fixString(IBICOM)+"' and IBITIPPROD = '"+Converter.fixString(IBITIPPROD)+"' and IBIPROD = '"+Converter.fixString(IBIPROD)+"'";
			return where;
		}

		
		public void setIBIPROM(String IBIPROM) { this.IBIPROM = IBIPROM; }
		public void setIBICOM(String IBICOM) { this.IBICOM = IBICOM; }
		public void setIBITIPPROD(String IBITIPPROD) { this.IBITIPPROD = IBITIPPROD; }
		public void setIBIPROD(String IBIPROD) { this.IBIPROD = IBIPROD; }
		public void setIBIFECCAM(DateTime IBIFECCAM) { this.IBIFECCAM = IBIFECCAM; }
		public void setIBIPREANT(Decimal IBIPREANT) { this.IBIPREANT = IBIPREANT; }
		public void setIBIPREACT(Decimal IBIPREACT) { this.IBIPREACT = IBIPREACT; }
		public void setIBIPERCOB(String IBIPERCOB) { this.IBIPERCOB = IBIPERCOB; }
		public void setIBIPRE(String IBIPRE) { this.IBIPRE = IBIPRE; }
		public void setIBIPAR(String IBIPAR) { this.IBIPAR = IBIPAR; }
		public void setIBISUBP(String IBISUBP) { this.IBISUBP = IBISUBP; }
		public void setIBIFECIP(DateTime IBIFECIP) { this.IBIFECIP = IBIFECIP; }

		public String getIBIPROM() { return IBIPROM; }
		public String getIBICOM() { return IBICOM; }
		public String getIBITIPPROD() { return IBITIPPROD; }
		public String getIBIPROD() { return IBIPROD; }
		public DateTime getIBIFECCAM() { return IBIFECCAM; }
		public Decimal getIBIPREANT() { return IBIPREANT; }
		public Decimal getIBIPREACT() { return IBIPREACT; }
		public String getIBIPERCOB() { return IBIPERCOB; }
		public String getIBIPRE() { return IBIPRE; }
		public String getIBIPAR() { return IBIPAR; }
		public String getIBISUBP() { return IBISUBP; }
		public DateTime getIBIFECIP() { return IBIFECIP; }
	}
}
