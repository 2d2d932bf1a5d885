/*
 * Maps one row of the obrctafa table to five string fields and builds the SQL to read, test,
 * insert, update and delete it. OBRCOD and ObrFam form the key that getWhereCondition turns into
 * the where clause for read, exists, update and delete, so both must be set before those calls.
 * write inserts all five fields, and every value goes through Converter.fixString inside single
 * quotes.
 */
using System;
using System.Linq;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.Estructuras {	
	public class ObrCtaFaDataBase : GenericDataBaseElement {		
		private string OBRCOD; 
		private string ObrFam; 
		private string ObrFamDes; 
		private string ObrFamCtas; 
		private string ObrCtaDes;		
		public ObrCtaFaDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {										
		}
		public bool read() {
			string sqlSentence = "select * from obrctafa where " + getWhereCondition();
			return read(sqlSentence);
		}
		public bool exists() {
			string sqlSentence = "select * from obrctafa where " + getWhereCondition();
			return exists(sqlSentence);
		}
		/// <summary>
		/// Reads columns by name from the reader's current row, which the caller must already have
		/// advanced to.
		/// </summary>
		override internal void load(NotNullDataReader reader) {
			OBRCOD = reader.GetString("OBRCOD");
			ObrFam = reader.GetString("ObrFam");
			ObrFamDes = reader.GetString("ObrFamDes");
			ObrFamCtas = reader.GetString("ObrFamCtas");
			ObrCtaDes = reader.GetString("ObrCtaDes");
		}
		/// <summary>
		/// Inserts without checking for an existing row with the same OBRCOD and ObrFam; use exists
		/// first when that matters.
		/// </summary>
		public override void write() {
			string sqlSentence = "insert into obrctafa(OBRCOD,ObrFam,ObrFamDes,ObrFamCtas,ObrCtaDes) " +
				 "values ('" + Converter.fixString(OBRCOD) + "'," + "'" + Converter.fixString(ObrFam) + "'," + "'" + Converter.fixString(ObrFamDes) + "'," + "'" + Converter.fixString(ObrFamCtas) + "'," + "'" + Converter.fixString(ObrCtaDes) + "')";
			write(sqlSentence);
		}
		/// <summary>
		/// OBRCOD and ObrFam are set to the same values the where clause matches, so only the other
		/// three columns change; changing either key field before this call targets the row holding
		/// the new key.
		/// </summary>
		public override void update() {		
			string sqlSentence = "update obrctafa set OBRCOD = '" + Converter.fixString(OBRCOD) + "', ObrFam = '" + Converter.fixString(ObrFam) + "', ObrFamDes = '" + Converter.fixString(ObrFamDes) + "', ObrFamCtas = '" + Converter.fixString(ObrFamCtas) + "', ObrCtaDes = '" + Converter.fixString(ObrCtaDes) + "' where " + getWhereCondition();
        update(sqlSentence);	
		}
		override public void delete() {
			string sqlSentence = "delete from obrctafa where " + getWhereCondition();		
			delete(sqlSentence);
		}
		public string getWhereCondition() {
			string whereClause = "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and ObrFam = '" + Converter.fixString(ObrFam) + "'";
			return whereClause;
		} 
		public void setOBRCOD(string OBRCOD) { 
			this.OBRCOD = OBRCOD; 
		} 
		public void setObrFam(string ObrFam) { 
			this.ObrFam = ObrFam; 
		} 
		public void setObrFamDes(string ObrFamDes) { 
			this.ObrFamDes = ObrFamDes; 
		} 
		public void setObrFamCtas(string ObrFamCtas) { 
			this.ObrFamCtas = ObrFamCtas; 
		} 
		public void setObrCtaDes(string ObrCtaDes) { 
			this.ObrCtaDes = ObrCtaDes; 
		} 
		public string getOBRCOD() { 
			return OBRCOD; 
		}
		public string getObrFam() { 
			return ObrFam; 
		}
		public string getObrFamDes() { 
			return ObrFamDes; 
		}
		public string getObrFamCtas() { 
			return ObrFamCtas; 
		}
		public string getObrCtaDes() { 
			return ObrCtaDes; 
		}
	}
}
