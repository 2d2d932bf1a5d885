/*
 * Maps one row of the gestru5 table to eleven string fields and builds the SQL to read, test,
 * insert, update and delete that row. GeCod1 through GECod5 form the key: getWhereCondition joins
 * them into the where clause that read, exists, update and delete all append, so those five must
 * be set before any of these calls. load fills the fields from a reader row, write inserts all
 * eleven, and each value passes through Converter.fixString before being placed between single
 * quotes.
 */
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.Estructuras {	
	public class GEstru5DataBase : GenericDataBaseElement {		
		private string GeCod1; 
		private string GECod2; 
		private string GECod3; 
		private string GECod4; 
		private string GECod5; 
		private string GEDes5; 
		private string GE5Cta; 
		private string GE5CtaD; 
		private string GE5FPCod; 
		private string GE5FPDes; 
		private string GE5ICod;
		public GEstru5DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {										
		}
		/// <summary>
		/// Selects the row whose five key columns equal the current key fields; exists runs the
		/// same query.
		/// </summary>
		public bool read() {
			string sqlSentence = "select * from gestru5 where " + getWhereCondition();
			return read(sqlSentence);
		}
		public bool exists() {
			string sqlSentence = "select * from gestru5 where " + getWhereCondition();
			return exists(sqlSentence);
		}
		/// <summary>
		/// Reads each column by name, so column order in the select * result does not matter; the
		/// reader must already sit on a row, as the container's loop ensures.
		/// </summary>
		override internal void load(NotNullDataReader reader) {
			GeCod1 = reader.GetString("GeCod1");
			GECod2 = reader.GetString("GECod2");
			GECod3 = reader.GetString("GECod3");
			GECod4 = reader.GetString("GECod4");
			GECod5 = reader.GetString("GECod5");
			GEDes5 = reader.GetString("GEDes5");
			GE5Cta = reader.GetString("GE5Cta");
			GE5CtaD = reader.GetString("GE5CtaD");
			GE5FPCod = reader.GetString("GE5FPCod");
			GE5FPDes = reader.GetString("GE5FPDes");
			GE5ICod = reader.GetString("GE5ICod");
		}
		/// <summary>
		/// Inserts all eleven fields as a new row with no key check of its own; call exists first
		/// if a duplicate key must be avoided.
		/// </summary>
		public override void write() {
			string sqlSentence = "insert into gestru5(GeCod1,GECod2,GECod3,GECod4,GECod5,GEDes5,GE5Cta,GE5CtaD,GE5FPCod,GE5FPDes,GE5ICod) " +
				 "values ('" + Converter.fixString(GeCod1) + "'," + "'" + Converter.fixString(GECod2) + "'," + "'" + Converter.fixString(GECod3) + "'," + "'" + Converter.fixString(GECod4) + "'," + "'" + Converter.fixString(GECod5) + "'," + "'" + Converter.fixString(GEDes5) + "'," + "'" + Converter.fixString(GE5Cta) + "'," + "'" + Converter.fixString(GE5CtaD) + "'," + "'" + Converter.fixString(GE5FPCod) + "'," + "'" + Converter.fixString(GE5FPDes) + "'," + "'" + Converter.fixString(GE5ICod) + "')";
			write(sqlSentence);
		}
		/// <summary>
		/// The where clause uses the same key fields the set clause writes, so key columns are
		/// rewritten with the values they are matched on; setting a new key before calling update
		/// targets the row holding that new key, not the old one.
		/// </summary>
		public override void update() {		
			string sqlSentence = "update gestru5 set GeCod1 = '" + Converter.fixString(GeCod1) + "', GECod2 = '" + Converter.fixString(GECod2) + "', GECod3 = '" + Converter.fixString(GECod3) + "', GECod4 = '" + Converter.fixString(GECod4) + "', GECod5 = '" + Converter.fixString(GECod5) + "', GEDes5 = '" + Converter.fixString(GEDes5) + "', GE5Cta = '" + Converter.fixString(GE5Cta) + "', GE5CtaD = '" + Converter.fixString(GE5CtaD) + "', GE5FPCod = '" + Converter.fixString(GE5FPCod) + "', GE5FPDes = '" + Converter.fixString(GE5FPDes) + "', GE5ICod = '" + Converter.fixString(GE5ICod) + "' where " + getWhereCondition();
        update(sqlSentence);	
		}
		override public void delete() {
			string sqlSentence = "delete from gestru5 where " + getWhereCondition();		
			delete(sqlSentence);
		}
		/// <summary>
		/// Yields text of the form GeCod1 = '…' and GECod2 = '…' and … GECod5 = '…', each quoted
		/// value being that field after Converter.fixString.
		/// </summary>
		public string getWhereCondition() {
			string whereClause = "GeCod1 = '" + Converter.fixString(GeCod1) + "' and GECod2 = '" + Converter.fixString(GECod2) + "' and GECod3 = '" + Converter.fixString(GECod3) + "' and GECod4 = '" + Converter.fixString(GECod4) + "' and GECod5 = '" + Converter.fixString(GECod5) + "'";
			return whereClause;
		} 
		public void setGeCod1(string GeCod1) { 
			this.GeCod1 = GeCod1; 
		} 
		public void setGECod2(string GECod2) { 
			this.GECod2 = GECod2; 
		} 
		public void setGECod3(string GECod3) { 
			this.GECod3 = GECod3; 
		} 
		public void setGECod4(string GECod4) { 
			this.GECod4 = GECod4; 
		} 
		public void setGECod5(string GECod5) { 
			this.GECod5 = GECod5; 
		} 
		public void setGEDes5(string GEDes5) { 
			this.GEDes5 = GEDes5; 
		} 
		public void setGE5Cta(string GE5Cta) { 
			this.GE5Cta = GE5Cta; 
		} 
		public void setGE5CtaD(string GE5CtaD) { 
			this.GE5CtaD = GE5CtaD; 
		} 
		public void setGE5FPCod(string GE5FPCod) { 
			this.GE5FPCod = GE5FPCod; 
		} 
		public void setGE5FPDes(string GE5FPDes) { 
			this.GE5FPDes = GE5FPDes; 
		} 
		public void setGE5ICod(string GE5ICod) { 
			this.GE5ICod = GE5ICod; 
		} 
		public string getGeCod1() { 
			return GeCod1; 
		}
		public string getGECod2() { 
			return GECod2; 
		}
		public string getGECod3() { 
			return GECod3; 
		}
		public string getGECod4() { 
			return GECod4; 
		}
		public string getGECod5() { 
			return GECod5; 
		}
		public string getGEDes5() { 
			return GEDes5; 
		}
		public string getGE5Cta() { 
			return GE5Cta; 
		}
		public string getGE5CtaD() { 
			return GE5CtaD; 
		}
		public string getGE5FPCod() { 
			return GE5FPCod; 
		}
		public string getGE5FPDes() { 
			return GE5FPDes; 
		}
		public string getGE5ICod() { 
			return GE5ICod; 
		}
	}
}
