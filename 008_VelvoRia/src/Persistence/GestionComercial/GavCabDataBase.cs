/*
 * Maps one row of the gavcab table to fields and back. The row is identified by GAVEMP together
 * with GAVNRO, and getWhereCondition builds that key into the where clause used by read, exists,
 * Lock, update and delete, so both key fields must be set before any of those calls. load fills
 * every field from the current reader row, while write and update rebuild the full SQL text from
 * the fields. Strings are quoted after Converter.fixString, numbers go through
 * NumberUtil.toString, and the date goes through DateUtil.getCompleteDateRepresentation.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.GestionComercial {
	public class GavCabDataBase : GenericDataBaseElement {
		/// <summary>
		/// GAVEMP and GAVNRO form the row key. The remaining fields are carried as plain columns.
		/// </summary>
		private string GAVEMP;
		private long GAVNRO;
		private System.DateTime GAVFEC;
		private string GAVDELE;
		private int GAVDELC;
		private int GAVCLIC;
		private string GAVFPC;
		private decimal GAVDTO;
		private string GAVMONC;
		private int GAVULTLI;
		private string GAVEMPFIM;
		private long GAVNROFIM;
		private string GAVSERFIM;
		private string GAVESTFAC;
		private string GAVDIRC;
		private int GAVREP;
		private string GAVAD1;
		private string GAVAD2;
		private string GAVAD3;
		private string GAVAD4;

		public GavCabDataBase(DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {}

		/// <summary>
		/// Selects the row matching the current key and returns the result of the inherited read.
		/// Only the key fields need to be set beforehand.
		/// </summary>
		public bool read() {
			string sql = "select * from gavcab where " + getWhereCondition();
			return read(sql);
		}

		/// <summary>
		/// Runs the same key query as read, but through the inherited exists, which returns a bool.
		/// </summary>
		public bool exists() {
			string sql = "select * from gavcab where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Reads all twenty columns by name from the row the reader is positioned on. A container's
		/// load calls this once per row after advancing the reader, so this method must not call
		/// Read itself.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			GAVEMP = reader.GetString("GAVEMP");
			GAVNRO = reader.GetInt64("GAVNRO");
			GAVFEC = reader.GetDateTime("GAVFEC");
			GAVDELE = reader.GetString("GAVDELE");
			GAVDELC = reader.GetInt32("GAVDELC");
			GAVCLIC = reader.GetInt32("GAVCLIC");
			GAVFPC = reader.GetString("GAVFPC");
			GAVDTO = reader.GetDecimal("GAVDTO");
			GAVMONC = reader.GetString("GAVMONC");
			GAVULTLI = reader.GetInt32("GAVULTLI");
			GAVEMPFIM = reader.GetString("GAVEMPFIM");
			GAVNROFIM = reader.GetInt64("GAVNROFIM");
			GAVSERFIM = reader.GetString("GAVSERFIM");
			GAVESTFAC = reader.GetString("GAVESTFAC");
			GAVDIRC = reader.GetString("GAVDIRC");
			GAVREP = reader.GetInt32("GAVREP");
			GAVAD1 = reader.GetString("GAVAD1");
			GAVAD2 = reader.GetString("GAVAD2");
			GAVAD3 = reader.GetString("GAVAD3");
			GAVAD4 = reader.GetString("GAVAD4");
		}

		public override void write() {
			// The column list and the value list must stay in the same order. The date value is
			// inlined without quotes, so DateUtil.getCompleteDateRepresentation has to produce a
			// complete SQL value by itself.
			string sql = "insert into gavcab(GAVEMP,GAVNRO,GAVFEC,GAVDELE,GAVDELC,GAVCLIC,GAVFPC,GAVDTO,GAVMONC,GAVULTLI,GAVEMPFIM,GAVNROFIM,GAVSERFIM,GAVESTFAC,GAVDIRC,GAVREP,GAVAD1,GAVAD2,GAVAD3,GAVAD4) values ('" + Converter.fixString(GAVEMP) + "'," + NumberUtil.toString(GAVNRO) + "," + DateUtil.getCompleteDateRepresentation(GAVFEC) + ",'" + Converter.fixString(GAVDELE) + "'," + NumberUtil.toString(GAVDELC) + "," + NumberUtil.toString(GAVCLIC) + ",'" + Converter.fixString(GAVFPC) + "'," + NumberUtil.toString(GAVDTO) + ",'" + Converter.fixString(GAVMONC) + "'," + NumberUtil.toString(GAVULTLI) + ",'" + Converter.fixString(GAVEMPFIM) + "'," + NumberUtil.toString(GAVNROFIM) + ",'" + Converter.fixString(GAVSERFIM) + "','" + Converter.fixString(GAVESTFAC) + "','" + Converter.fixString(GAVDIRC) + "'," + NumberUtil.toString(GAVREP) + ",'" + Converter.fixString(GAVAD1) + "','" + Converter.fixString(GAVAD2) + "','" + Converter.fixString(GAVAD3) + "','" + Converter.fixString(GAVAD4) + "')";
			write(sql);
		}

		/// <summary>
		/// Writes every column, the key columns included, and selects the target row with a where
		/// clause built from the same fields. If GAVEMP or GAVNRO is changed before this call, the
		/// statement targets the row with the new key, not the one that was read.
		/// </summary>
		public override void update() {
			string sql = "update gavcab set GAVEMP = '" + Converter.fixString(GAVEMP) + "', GAVNRO = " + NumberUtil.toString(GAVNRO) + ", GAVFEC = " + DateUtil.getCompleteDateRepresentation(GAVFEC) + ", GAVDELE = '" + Converter.fixString(GAVDELE) + "', GAVDELC = " + NumberUtil.toString(GAVDELC) + ", GAVCLIC = " + NumberUtil.toString(GAVCLIC) + ", GAVFPC = '" + Converter.fixString(GAVFPC) + "', GAVDTO = " + NumberUtil.toString(GAVDTO) + ", GAVMONC = '" + Converter.fixString(GAVMONC) + "', GAVULTLI = " + NumberUtil.toString(GAVULTLI) + ", GAVEMPFIM = '" + Converter.fixString(GAVEMPFIM) + "', GAVNROFIM = " + NumberUtil.toString(GAVNROFIM) + ", GAVSERFIM = '" + Converter.fixString(GAVSERFIM) + "', GAVESTFAC = '" + Converter.fixString(GAVESTFAC) + "', GAVDIRC = '" + Converter.fixString(GAVDIRC) + "', GAVREP = " + NumberUtil.toString(GAVREP) + ", GAVAD1 = '" + Converter.fixString(GAVAD1) + "', GAVAD2 = '" + Converter.fixString(GAVAD2) + "', GAVAD3 = '" + Converter.fixString(GAVAD3) + "', GAVAD4 = '" + Converter.fixString(GAVAD4) + "' where " + getWhereCondition();
			update(sql);
		}

		/// <summary>
		/// Deletes only the row that matches the current key fields.
		/// </summary>
		public override void delete() {
			string sql = "delete from gavcab where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Adds "for update nowait", so in the current transaction the row is locked, or the
		/// database reports an error at once if another session holds it instead of waiting.
		/// Returns what read returns for that query.
		/// </summary>
		public bool Lock() {
			string sql = "select * from gavcab where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}		

		/// <summary>
		/// Produces text such as GAVEMP = 'X' and GAVNRO = 5, with no leading "where".
		/// </summary>
		public string getWhereCondition() {
			string where = "GAVEMP = '" + Converter.fixString(GAVEMP) + "' and GAVNRO = " + NumberUtil.toString(GAVNRO);
			return where;
		}

		public void setGAVEMP(string GAVEMP) {
			this.GAVEMP = GAVEMP;
		}

		public void setGAVNRO(long GAVNRO) {
			this.GAVNRO = GAVNRO;
		}

		public void setGAVFEC(System.DateTime GAVFEC) {
			this.GAVFEC = GAVFEC;
		}

		public void setGAVDELE(string GAVDELE) {
			this.GAVDELE = GAVDELE;
		}

		public void setGAVDELC(int GAVDELC) {
			this.GAVDELC = GAVDELC;
		}

		public void setGAVCLIC(int GAVCLIC) {
			this.GAVCLIC = GAVCLIC;
		}

		public void setGAVFPC(string GAVFPC) {
			this.GAVFPC = GAVFPC;
		}

		public void setGAVDTO(decimal GAVDTO) {
			this.GAVDTO = GAVDTO;
		}

		public void setGAVMONC(string GAVMONC) {
			this.GAVMONC = GAVMONC;
		}

		public void setGAVULTLI(int GAVULTLI) {
			this.GAVULTLI = GAVULTLI;
		}

		public void setGAVEMPFIM(string GAVEMPFIM) {
			this.GAVEMPFIM = GAVEMPFIM;
		}

		public void setGAVNROFIM(long GAVNROFIM) {
			this.GAVNROFIM = GAVNROFIM;
		}

		public void setGAVSERFIM(string GAVSERFIM) {
			this.GAVSERFIM = GAVSERFIM;
		}

		public void setGAVESTFAC(string GAVESTFAC) {
			this.GAVESTFAC = GAVESTFAC;
		}

		public void setGAVDIRC(string GAVDIRC) {
			this.GAVDIRC = GAVDIRC;
		}

		public void setGAVREP(int GAVREP) {
			this.GAVREP = GAVREP;
		}

		public void setGAVAD1(string GAVAD1) {
			this.GAVAD1 = GAVAD1;
		}

		public void setGAVAD2(string GAVAD2) {
			this.GAVAD2 = GAVAD2;
		}

		public void setGAVAD3(string GAVAD3) {
			this.GAVAD3 = GAVAD3;
		}

		public void setGAVAD4(string GAVAD4) {
			this.GAVAD4 = GAVAD4;
		}

		public string getGAVEMP() {
			return GAVEMP;
		}

		public long getGAVNRO() {
			return GAVNRO;
		}

		public System.DateTime getGAVFEC() {
			return GAVFEC;
		}

		public string getGAVDELE() {
			return GAVDELE;
		}

		public int getGAVDELC() {
			return GAVDELC;
		}

		public int getGAVCLIC() {
			return GAVCLIC;
		}

		public string getGAVFPC() {
			return GAVFPC;
		}

		public decimal getGAVDTO() {
			return GAVDTO;
		}

		public string getGAVMONC() {
			return GAVMONC;
		}

		public int getGAVULTLI() {
			return GAVULTLI;
		}

		public string getGAVEMPFIM() {
			return GAVEMPFIM;
		}

		public long getGAVNROFIM() {
			return GAVNROFIM;
		}

		public string getGAVSERFIM() {
			return GAVSERFIM;
		}

		public string getGAVESTFAC() {
			return GAVESTFAC;
		}

		public string getGAVDIRC() {
			return GAVDIRC;
		}

		public int getGAVREP() {
			return GAVREP;
		}

		public string getGAVAD1() {
			return GAVAD1;
		}

		public string getGAVAD2() {
			return GAVAD2;
		}

		public string getGAVAD3() {
			return GAVAD3;
		}

		public string getGAVAD4() {
			return GAVAD4;
		}
	}
}
