/*
 * Maps one row of the tetabnoz table to three fields. Within this class, CLTCOD plus CLRCTPR form
 * the key in getWhereCondition, which read, exists, update and delete all share. CLRCTCT is only
 * data. The key setters must be called before read, exists or delete. write inserts all three
 * values.
 */
using System;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes {
	public class TeTabNozDataBase : GenericDataBaseElement {

		private int CLTCOD;
		private string CLRCTPR;
		private string CLRCTCT;

		public TeTabNozDataBase(DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {}

		/// <summary>
		/// Uses the key fields as currently set. The bool comes from the inherited read.
		/// </summary>
		public bool read() {
			string sentence = "select * from tetabnoz where " + getWhereCondition();
			return read(sentence);
		}

		public bool exists() {
			string sentence = "select * from tetabnoz where " + getWhereCondition();
			return exists(sentence);
		}

		internal override void load(NotNullDataReader reader) {
			this.CLTCOD = reader.GetInt32("CLTCOD");
			this.CLRCTPR = reader.GetString("CLRCTPR");
			this.CLRCTCT = reader.GetString("CLRCTCT");
		}

		public override void write() {
			String sentence = "insert into tetabnoz(CLTCOD,CLRCTPR,CLRCTCT) values (" + NumberUtil.toString(CLTCOD) + ",'" + Converter.fixString(CLRCTPR) + "','" + Converter.fixString(CLRCTCT) + "')";
			write(sentence);
		}

		public override void update() {
			// All three columns are rewritten, but the where clause is built from the current
			// field values. If a key field is changed through its setter before this call, the
			// update targets the row with the new key, not the old one.
			string sentence = "update tetabnoz set CLTCOD = " + NumberUtil.toString(CLTCOD) + ", CLRCTPR = '" + Converter.fixString(CLRCTPR) + "', CLRCTCT = '" + Converter.fixString(CLRCTCT) + "' where " + getWhereCondition();
			update(sentence);
		}

		public override void delete() {
			String sentence = "delete from tetabnoz where " + getWhereCondition();
			delete(sentence);
		}

		/// <summary>
		/// Only the two key fields are used. CLTCOD goes in unquoted through NumberUtil.toString,
		/// and CLRCTPR goes in quoted after Converter.fixString.
		/// </summary>
		public String getWhereCondition() {
			String condition = "CLTCOD = " + NumberUtil.toString(CLTCOD) + " and CLRCTPR = '" + Converter.fixString(CLRCTPR) + "'";
			return condition;
		}

		public void setCLTCOD(int CLTCOD) {
			this.CLTCOD = CLTCOD;
		}

		public void setCLRCTPR(string CLRCTPR) {
			this.CLRCTPR = CLRCTPR;
		}

		public void setCLRCTCT(string CLRCTCT) {
			this.CLRCTCT = CLRCTCT;
		}

		public int getCLTCOD() {
			return this.CLTCOD;
		}

		public string getCLRCTPR() {
			return this.CLRCTPR;
		}

		public string getCLRCTCT() {
			return this.CLRCTCT;
		}

	}
}
