/*
 * Maps the facalb1 table. FacAlb1DataBase keeps one row in private fields reached through get and
 * set methods, and builds insert, update, delete, select and lock statements.
 * FacAlb1DataBaseContainer reads the whole table, building one element per row with the shared
 * DataBaseAccess. A row is identified by six columns (EMIBCOD, FCALBFAC, PRRCOD, FNRO, FFEC and
 * FLCON) joined in getWhereCondition, so those must be set before read, exists, update, delete or
 * Lock.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos	{
#region " Table Layer "
public class FacAlb1DataBase : GenericDataBaseElement{		
		private String EMIBCOD;		
		private String FCALBFAC;		
		private int PRRCOD;		
		private String FNRO;		
		private DateTime FFEC;		
		private int FLCON;		
		private String FLNRO;		
		private DateTime FLFEC;		
		private long FLALBCONT;		
		private decimal FLBASI;		
		private decimal FLBASIO;		
		public FacAlb1DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}		
		public bool read(){
			string query;
  			query = "select * from facalb1 where " + getWhereCondition();
			return read( query );
		}
		public bool exists(){
			string query;
  			query = "select * from facalb1 where " + getWhereCondition();
			return exists( query );
		}
		
		/// <summary>
		/// Reads all eleven columns by name from the reader's current row; the reader must already
		/// be positioned, as the container's load does.
		/// </summary>
		internal override void load (NotNullDataReader reader){
			EMIBCOD = reader.GetString("EMIBCOD"); 
			FCALBFAC = reader.GetString("FCALBFAC"); 
			PRRCOD = reader.GetInt32("PRRCOD"); 
			FNRO = reader.GetString("FNRO"); 
			FFEC = reader.GetDateTime("FFEC"); 
			FLCON = reader.GetInt32("FLCON"); 
			FLNRO = reader.GetString("FLNRO"); 
			FLFEC = reader.GetDateTime("FLFEC"); 
			FLALBCONT = reader.GetInt64("FLALBCONT"); 
			FLBASI = reader.GetDecimal("FLBASI"); 
			FLBASIO = reader.GetDecimal("FLBASIO"); 
		}
		/// <summary>
		/// Text values are quoted after Converter.fixString, numbers go through
		/// NumberUtil.toString, and dates are placed unquoted, exactly as
		/// DateUtil.getCompleteDateRepresentation returns them. The values must follow the column
		/// list's order.
		/// </summary>
		public override void write() {			
			string query;			
			query = "insert into facalb1(EMIBCOD,FCALBFAC,PRRCOD,FNRO,FFEC,FLCON,FLNRO,FLFEC,FLALBCONT,FLBASI,FLBASIO) values ('" +
				Converter.fixString(EMIBCOD) + "','" + 
				Converter.fixString(FCALBFAC) + "'," + 
				NumberUtil.toString(PRRCOD) + ",'" + 
				Converter.fixString(FNRO) + "'," + 
				DateUtil.getCompleteDateRepresentation(FFEC) + "," + 
				NumberUtil.toString(FLCON) + ",'" + 
				Converter.fixString(FLNRO) + "'," + 
				DateUtil.getCompleteDateRepresentation(FLFEC) + "," + 
				NumberUtil.toString(FLALBCONT) + "," + 
				NumberUtil.toString(FLBASI) + "," + 
				NumberUtil.toString(FLBASIO) + ")";
			write(query);
		}
		/// <summary>
		/// The six key columns are also in the where clause with the same field values, so only
		/// FLNRO, FLFEC, FLALBCONT, FLBASI and FLBASIO can actually change.
		/// </summary>
		public override void update() {			
			string query;			
			query = "update facalb1 set EMIBCOD = '" + 
				      Converter.fixString(EMIBCOD) + "', FCALBFAC = '" + 
				      Converter.fixString(FCALBFAC) + "', PRRCOD = " + 
				      NumberUtil.toString(PRRCOD) + ", FNRO = '" + 
				      Converter.fixString(FNRO) + "', FFEC = " + 
				      DateUtil.getCompleteDateRepresentation(FFEC) + ", FLCON = " + 
				      NumberUtil.toString(FLCON) + ", FLNRO = '" + 
				      Converter.fixString(FLNRO) + "', FLFEC = " + 
				      DateUtil.getCompleteDateRepresentation(FLFEC) + ", FLALBCONT = " + 
				      NumberUtil.toString(FLALBCONT) + ", FLBASI = " + 
				      NumberUtil.toString(FLBASI) + ", FLBASIO = " + 
				      NumberUtil.toString(FLBASIO) + " where " + getWhereCondition();
			update(query);
		}
		public override void delete() {			
			string query;			
			query = "delete from facalb1 where " + getWhereCondition();
			delete(query);
		}
		public bool Lock() {			
			string query;			
			// With for update nowait the database locks the matching row, or fails at once if
			// another transaction already holds it.
			query = "select * from facalb1 where " + getWhereCondition() + " for update nowait";
			return read(query);
		}
		/// <summary>
		/// All six key columns are ANDed, so each must equal the stored value; FFEC is rendered
		/// with the same DateUtil call that write uses.
		/// </summary>
		public string getWhereCondition() {			
			string query;			
			query = "EMIBCOD = '" + 
				Converter.fixString(EMIBCOD) + "' and FCALBFAC = '" + 
				Converter.fixString(FCALBFAC) + "' and PRRCOD = " + 
				NumberUtil.toString(PRRCOD) + " and FNRO = '" + 
				Converter.fixString(FNRO) + "' and FFEC = " + 
				DateUtil.getCompleteDateRepresentation(FFEC) + " and FLCON = " + 
				NumberUtil.toString(FLCON) + "";
			return query;
		}
		
		/// <summary>
		/// The setters and getters below only copy field values and never touch the database.
		/// </summary>
		public void setEMIBCOD(String EMIBCOD) {
			this.EMIBCOD = EMIBCOD;
		}
		public void setFCALBFAC(String FCALBFAC) {
			this.FCALBFAC = FCALBFAC;
		}
		public void setPRRCOD(int PRRCOD) {
			this.PRRCOD = PRRCOD;
		}
		public void setFNRO(String FNRO) {
			this.FNRO = FNRO;
		}
		public void setFFEC(DateTime FFEC) {
			this.FFEC = FFEC;
		}
		public void setFLCON(int FLCON) {
			this.FLCON = FLCON;
		}
		public void setFLNRO(String FLNRO) {
			this.FLNRO = FLNRO;
		}
		public void setFLFEC(DateTime FLFEC) {
			this.FLFEC = FLFEC;
		}
		public void setFLALBCONT(long FLALBCONT) {
			this.FLALBCONT = FLALBCONT;
		}
		public void setFLBASI(decimal FLBASI) {
			this.FLBASI = FLBASI;
		}
		public void setFLBASIO(decimal FLBASIO) {
			this.FLBASIO = FLBASIO;
		}

		public String getEMIBCOD() {
			return EMIBCOD;
		}
		public String getFCALBFAC() {
			return FCALBFAC;
		}
		public int getPRRCOD() {
			return PRRCOD;
		}
		public String getFNRO() {
			return FNRO;
		}
		public DateTime getFFEC() {
			return FFEC;
		}
		public int getFLCON() {
			return FLCON;
		}
		public String getFLNRO() {
			return FLNRO;
		}
		public DateTime getFLFEC() {
			return FLFEC;
		}
		public long getFLALBCONT() {
			return FLALBCONT;
		}
		public decimal getFLBASI() {
			return FLBASI;
		}
		public decimal getFLBASIO() {
			return FLBASIO;
		}
}
#endregion

#region " Container Layer "
public class FacAlb1DataBaseContainer : GenericDataBaseContainer{
		public FacAlb1DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}		
		public override void read(){
			string query = "select * from facalb1";
			read (query);
		}
		internal override void load (NotNullDataReader reader){
			// Advances the reader itself, creating one element per row and adding them in reader
			// order.
			while(reader.Read()) {	
				FacAlb1DataBase facalb1DataBase = new FacAlb1DataBase(dataBaseAccess);
				facalb1DataBase.load(reader); 
				Add(facalb1DataBase);
			}
		}
		public override void truncate() {			
			// Empties the whole table regardless of any loaded elements.
			string query =	 "truncate table facalb1";	
			truncate(query);	
		}
}
	#endregion

}
