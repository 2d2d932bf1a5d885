/*
 * Maps the facalb2 table in the same way as facalb1. FacAlb2DataBase keeps one row in private
 * fields with get and set methods, and builds the SQL for each single-row operation.
 * FacAlb2DataBaseContainer reads the whole table into elements that share its DataBaseAccess. The
 * key uses the same first five columns as facalb1 (EMIBCOD, FCALBFAC, PRRCOD, FNRO, FFEC) plus
 * FNLVT, and all six must be set before read, exists, update, delete or Lock.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos	{
#region " Table Layer "
public class FacAlb2DataBase : GenericDataBaseElement{		
		private String EMIBCOD;		
		private String FCALBFAC;		
		private int PRRCOD;		
		private String FNRO;		
		private DateTime FFEC;		
		private int FNLVT;		
		private DateTime FFVTO;		
		private decimal FIMPV;		
		private decimal FIMPVO;		
		private long IdTipoDocumento;		
		private DateTime FFECPAG;		
		public FacAlb2DataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}		
		public bool read(){
			string query;
  			query = "select * from facalb2 where " + getWhereCondition();
			return read( query );
		}
		public bool exists(){
			string query;
  			query = "select * from facalb2 where " + getWhereCondition();
			return exists( query );
		}
		
		/// <summary>
		/// Reads the eleven columns by name from the current row; the three dates FFEC, FFVTO and
		/// FFECPAG each come from GetDateTime.
		/// </summary>
		internal override void load (NotNullDataReader reader){
			EMIBCOD = reader.GetString("EMIBCOD"); 
			FCALBFAC = reader.GetString("FCALBFAC"); 
			PRRCOD = reader.GetInt32("PRRCOD"); 
			FNRO = reader.GetString("FNRO"); 
			FFEC = reader.GetDateTime("FFEC"); 
			FNLVT = reader.GetInt32("FNLVT"); 
			FFVTO = reader.GetDateTime("FFVTO"); 
			FIMPV = reader.GetDecimal("FIMPV"); 
			FIMPVO = reader.GetDecimal("FIMPVO"); 
			IdTipoDocumento = reader.GetInt64("IdTipoDocumento"); 
			FFECPAG = reader.GetDateTime("FFECPAG"); 
		}
		/// <summary>
		/// Text is quoted after Converter.fixString, numbers use NumberUtil.toString, and the three
		/// dates are inserted unquoted as DateUtil.getCompleteDateRepresentation returns them. The
		/// value order must match the column list.
		/// </summary>
		public override void write() {			
			string query;			
			query = "insert into facalb2(EMIBCOD,FCALBFAC,PRRCOD,FNRO,FFEC,FNLVT,FFVTO,FIMPV,FIMPVO,IdTipoDocumento,FFECPAG) values ('" +
				Converter.fixString(EMIBCOD) + "','" + 
				Converter.fixString(FCALBFAC) + "'," + 
				NumberUtil.toString(PRRCOD) + ",'" + 
				Converter.fixString(FNRO) + "'," + 
				DateUtil.getCompleteDateRepresentation(FFEC) + "," + 
				NumberUtil.toString(FNLVT) + "," + 
				DateUtil.getCompleteDateRepresentation(FFVTO) + "," + 
				NumberUtil.toString(FIMPV) + "," + 
				NumberUtil.toString(FIMPVO) + "," + 
				NumberUtil.toString(IdTipoDocumento) + "," + 
				DateUtil.getCompleteDateRepresentation(FFECPAG) + ")";
			write(query);
		}
		/// <summary>
		/// The key columns appear in both the set list and the where clause with equal values, so
		/// only FFVTO, FIMPV, FIMPVO, IdTipoDocumento and FFECPAG really change.
		/// </summary>
		public override void update() {			
			string query;			
			query = "update facalb2 set EMIBCOD = '" + 
				      Converter.fixString(EMIBCOD) + "', FCALBFAC = '" + 
				      Converter.fixString(FCALBFAC) + "', PRRCOD = " + 
				      NumberUtil.toString(PRRCOD) + ", FNRO = '" + 
				      Converter.fixString(FNRO) + "', FFEC = " + 
				      DateUtil.getCompleteDateRepresentation(FFEC) + ", FNLVT = " + 
				      NumberUtil.toString(FNLVT) + ", FFVTO = " + 
				      DateUtil.getCompleteDateRepresentation(FFVTO) + ", FIMPV = " + 
				      NumberUtil.toString(FIMPV) + ", FIMPVO = " + 
				      NumberUtil.toString(FIMPVO) + ", IdTipoDocumento = " + 
				      NumberUtil.toString(IdTipoDocumento) + ", FFECPAG = " + 
				      DateUtil.getCompleteDateRepresentation(FFECPAG) + " where " + getWhereCondition();
			update(query);
		}
		public override void delete() {			
			string query;			
			query = "delete from facalb2 where " + getWhereCondition();
			delete(query);
		}
		public bool Lock() {			
			string query;			
			// The nowait option makes the lock attempt fail immediately rather than wait when the
			// row is already locked elsewhere.
			query = "select * from facalb2 where " + getWhereCondition() + " for update nowait";
			return read(query);
		}
		/// <summary>
		/// ANDs the six key columns; FNLVT takes the place that FLCON has in facalb1, and FFEC uses
		/// the same date rendering as write.
		/// </summary>
		public string getWhereCondition() {			
			string query;			
			query = "EMIBCOD = '" + 
				Converter.fixString(EMIBCOD) + "' and FCALBFAC = '" + 
				Converter.fixString(FCALBFAC) + "' and PRRCOD = " + 
				NumberUtil.toString(PRRCOD) + " and FNRO = '" + 
				Converter.fixString(FNRO) + "' and FFEC = " + 
				DateUtil.getCompleteDateRepresentation(FFEC) + " and FNLVT = " + 
				NumberUtil.toString(FNLVT) + "";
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
		public void setFNLVT(int FNLVT) {
			this.FNLVT = FNLVT;
		}
		public void setFFVTO(DateTime FFVTO) {
			this.FFVTO = FFVTO;
		}
		public void setFIMPV(decimal FIMPV) {
			this.FIMPV = FIMPV;
		}
		public void setFIMPVO(decimal FIMPVO) {
			this.FIMPVO = FIMPVO;
		}
		public void setIdTipoDocumento(long IdTipoDocumento) {
			this.IdTipoDocumento = IdTipoDocumento;
		}
		public void setFFECPAG(DateTime FFECPAG) {
			this.FFECPAG = FFECPAG;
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
		public int getFNLVT() {
			return FNLVT;
		}
		public DateTime getFFVTO() {
			return FFVTO;
		}
		public decimal getFIMPV() {
			return FIMPV;
		}
		public decimal getFIMPVO() {
			return FIMPVO;
		}
		public long getIdTipoDocumento() {
			return IdTipoDocumento;
		}
		public DateTime getFFECPAG() {
			return FFECPAG;
		}
}
#endregion

#region " Container Layer "
public class FacAlb2DataBaseContainer : GenericDataBaseContainer{
		public FacAlb2DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}		
		public override void read(){
			string query = "select * from facalb2";
			read (query);
		}
		internal override void load (NotNullDataReader reader){
			// Advances the reader itself, creating one FacAlb2DataBase per row and adding them in
			// reader order.
			while(reader.Read()) {	
				FacAlb2DataBase facalb2DataBase = new FacAlb2DataBase(dataBaseAccess);
				facalb2DataBase.load(reader); 
				Add(facalb2DataBase);
			}
		}
		public override void truncate() {			
			// Empties the whole table regardless of any loaded elements.
			string query =	 "truncate table facalb2";	
			truncate(query);	
		}
}
	#endregion

}
