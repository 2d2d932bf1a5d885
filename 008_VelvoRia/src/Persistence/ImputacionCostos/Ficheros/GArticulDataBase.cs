/*
 * Maps one GARTICUL row to an object, addressed by the pair EMIBCOD and ARTCOD. A caller sets
 * those two key fields through the setters, then calls read, exists, update or delete. Each of
 * these builds its SQL text with getWhereCondition and passes it to the inherited method of the
 * same name. Text values go through Converter.fixString inside single quotes, and numbers go
 * through NumberUtil.toString without quotes. readPrecioCosto is the one method that runs its own
 * query and manages the reader itself.
 */
using System;

using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	/// <summary>
	/// Holds one article row in private fields, one per GARTICUL column that load, write and update
	/// handle.
	/// </summary>
	public class GArticulDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// EMIBCOD and ARTCOD are the only fields in getWhereCondition, so they decide which row
		/// every keyed statement touches; the other fields are plain column values.
		/// </summary>
		private string EMIBCOD; 
		private string ARTCOD; 
		private string FAMCOD; 
		private string FAMSCOD; 
		private string ARTDES; 
		private decimal ARTPVP; 
		private decimal ARTUENV; 
		private decimal ARTSTINI; 
		private decimal ARTSTMIN; 
		private decimal ARTCPTES; 
		private decimal ARTMTEO; 
		private decimal ARTMREA; 
		private int ARTDSTINI; 
		private string ARTTIVC; 
		private string ARTCOMSN; 
		private string ARTTFAC; 
		private string ARTCASILLE; 
		private int ARTNLDTO; 
		private string ARTCTAVTA; 
		private string ARTCTACOM; 
		private decimal ARTPBRUTO; 
		private decimal ARTPNETO; 
		private string ARTTARTI; 
		private string ARTEST;

		public GArticulDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Selects all columns for the current key and lets the inherited read run the query and
		/// call load. The bool comes from that inherited call.
		/// </summary>
		public bool read()
		{
			string sql = "select * from GARTICUL where " + getWhereCondition();
			return read(sql);
		}

        /// <summary>
        /// Returns ARTPVINT for the current key. That column has no field here, is never set by
        /// load and is never written by write or update.
        /// </summary>
        public decimal readPrecioCosto()
        {
            // Starts as null so the finally block can tell whether executeQuery returned a reader
            // before an exception was thrown.
            NotNullDataReader reader = null;
            decimal resultado = 0;
            try
            {
                string sql = "select ARTPVINT from GARTICUL where " + getWhereCondition();
                reader = dataBaseAccess.executeQuery(sql);
                // Only the first row is read. When no row matches, the method returns the initial
                // 0 instead of failing.
                if (reader.Read())
                {
                    resultado = reader.GetDecimal("ARTPVINT");
                }
            }
            catch (Exception e)
            {
                // Any failure, including one from executeQuery or GetDecimal, is rethrown as
                // PersistenceException. The message carries the class name and method tag, and the
                // original exception is kept as the inner exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<readPrecioCosto> : " + e.Message, e);
            }
            finally
            {
                // The reader is closed on both the success and the error path. The null check
                // covers the case where the query itself threw.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return resultado;
        }

		/// <summary>
		/// Uses the same statement as read but calls the inherited exists, so the caller learns
		/// whether the key is present.
		/// </summary>
		public bool exists()
		{
			string sql = "select * from GARTICUL where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Copies every column of the current reader row into the fields by column name. The query
		/// must return all these columns, which the select * in read does. The reader is not
		/// advanced here; the container's loop does that.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			EMIBCOD = reader.GetString("EMIBCOD");
			ARTCOD = reader.GetString("ARTCOD");
			FAMCOD = reader.GetString("FAMCOD");
			FAMSCOD = reader.GetString("FAMSCOD");
			ARTDES = reader.GetString("ARTDES");
			ARTPVP = reader.GetDecimal("ARTPVP");
			ARTUENV = reader.GetDecimal("ARTUENV");
			ARTSTINI = reader.GetDecimal("ARTSTINI");
			ARTSTMIN = reader.GetDecimal("ARTSTMIN");
			ARTCPTES = reader.GetDecimal("ARTCPTES");
			ARTMTEO = reader.GetDecimal("ARTMTEO");
			ARTMREA = reader.GetDecimal("ARTMREA");
			// ARTDSTINI and ARTNLDTO are read as Int32, unlike the other numeric columns, which
			// are read as decimal.
			ARTDSTINI = reader.GetInt32("ARTDSTINI");
			ARTTIVC = reader.GetString("ARTTIVC");
			ARTCOMSN = reader.GetString("ARTCOMSN");
			ARTTFAC = reader.GetString("ARTTFAC");
			ARTCASILLE = reader.GetString("ARTCASILLE");
			ARTNLDTO = reader.GetInt32("ARTNLDTO");
			ARTCTAVTA = reader.GetString("ARTCTAVTA");
			ARTCTACOM = reader.GetString("ARTCTACOM");
			ARTPBRUTO = reader.GetDecimal("ARTPBRUTO");
			ARTPNETO = reader.GetDecimal("ARTPNETO");
			ARTTARTI = reader.GetString("ARTTARTI");
			ARTEST = reader.GetString("ARTEST");
		}

		/// <summary>
		/// Inserts all 24 fields as a new row. The column list and the values list are built in the
		/// same order, so adding or moving a column means changing both at the same position.
		/// </summary>
		public override void write()
		{
			// Text columns are wrapped in quotes around Converter.fixString, and numeric columns
			// are emitted bare through NumberUtil.toString. Swapping the two kinds for a column
			// changes the SQL literal type.
			string sql = "insert into GARTICUL(" + 
																			"EMIBCOD" + 
																			",ARTCOD" + 
																			",FAMCOD" + 
																			",FAMSCOD" + 
																			",ARTDES" + 
																			",ARTPVP" + 
																			",ARTUENV" + 
																			",ARTSTINI" + 
																			",ARTSTMIN" + 
																			",ARTCPTES" + 
																			",ARTMTEO" + 
																			",ARTMREA" + 
																			",ARTDSTINI" + 
																			",ARTTIVC" + 
																			",ARTCOMSN" + 
																			",ARTTFAC" + 
																			",ARTCASILLE" + 
																			",ARTNLDTO" + 
																			",ARTCTAVTA" + 
																			",ARTCTACOM" + 
																			",ARTPBRUTO" + 
																			",ARTPNETO" + 
																			",ARTTARTI" + 
																			",ARTEST" + 
 ") values ('" + 
Converter.fixString(EMIBCOD) + "'," + 
"'" + Converter.fixString(ARTCOD) + "'," + 
"'" + Converter.fixString(FAMCOD) + "'," + 
"'" + Converter.fixString(FAMSCOD) + "'," + 
"'" + Converter.fixString(ARTDES) + "'," + 
"" + NumberUtil.toString(ARTPVP) + "," + 
"" + NumberUtil.toString(ARTUENV) + "," + 
"" + NumberUtil.toString(ARTSTINI) + "," + 
"" + NumberUtil.toString(ARTSTMIN) + "," + 
"" + NumberUtil.toString(ARTCPTES) + "," + 
"" + NumberUtil.toString(ARTMTEO) + "," + 
"" + NumberUtil.toString(ARTMREA) + "," + 
"" + NumberUtil.toString(ARTDSTINI) + "," + 
"'" + Converter.fixString(ARTTIVC) + "'," + 
"'" + Converter.fixString(ARTCOMSN) + "'," + 
"'" + Converter.fixString(ARTTFAC) + "'," + 
"'" + Converter.fixString(ARTCASILLE) + "'," + 
"" + NumberUtil.toString(ARTNLDTO) + "," + 
"'" + Converter.fixString(ARTCTAVTA) + "'," + 
"'" + Converter.fixString(ARTCTACOM) + "'," + 
"" + NumberUtil.toString(ARTPBRUTO) + "," + 
"" + NumberUtil.toString(ARTPNETO) + "," + 
"'" + Converter.fixString(ARTTARTI) + "'," + 
"'" + Converter.fixString(ARTEST) + "'" + 
")";
			write(sql);
		}
		
		/// <summary>
		/// Rewrites every column, key columns included, on the row matched by getWhereCondition.
		/// Because the where clause is built from the current field values, calling setARTCOD
		/// before update makes the statement target the row with the new code, not the old one.
		/// </summary>
		public override void update()
		{
			string sql = "update GARTICUL set " + 
					"EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" + 
					", ARTCOD = '" + Converter.fixString(ARTCOD) + "'" + 
					", FAMCOD = '" + Converter.fixString(FAMCOD) + "'" + 
					", FAMSCOD = '" + Converter.fixString(FAMSCOD) + "'" + 
					", ARTDES = '" + Converter.fixString(ARTDES) + "'" + 
					", ARTPVP = " + NumberUtil.toString(ARTPVP) + "" + 
					", ARTUENV = " + NumberUtil.toString(ARTUENV) + "" + 
					", ARTSTINI = " + NumberUtil.toString(ARTSTINI) + "" + 
					", ARTSTMIN = " + NumberUtil.toString(ARTSTMIN) + "" + 
					", ARTCPTES = " + NumberUtil.toString(ARTCPTES) + "" + 
					", ARTMTEO = " + NumberUtil.toString(ARTMTEO) + "" + 
					", ARTMREA = " + NumberUtil.toString(ARTMREA) + "" + 
					", ARTDSTINI = " + NumberUtil.toString(ARTDSTINI) + "" + 
					", ARTTIVC = '" + Converter.fixString(ARTTIVC) + "'" + 
					", ARTCOMSN = '" + Converter.fixString(ARTCOMSN) + "'" + 
					", ARTTFAC = '" + Converter.fixString(ARTTFAC) + "'" + 
					", ARTCASILLE = '" + Converter.fixString(ARTCASILLE) + "'" + 
					", ARTNLDTO = " + NumberUtil.toString(ARTNLDTO) + "" + 
					", ARTCTAVTA = '" + Converter.fixString(ARTCTAVTA) + "'" + 
					", ARTCTACOM = '" + Converter.fixString(ARTCTACOM) + "'" + 
					", ARTPBRUTO = " + NumberUtil.toString(ARTPBRUTO) + "" + 
					", ARTPNETO = " + NumberUtil.toString(ARTPNETO) + "" + 
					", ARTTARTI = '" + Converter.fixString(ARTTARTI) + "'" + 
					", ARTEST = '" + Converter.fixString(ARTEST) + "'" + 
				" where " + getWhereCondition();
			update(sql);
		}
		
		/// <summary>
		/// Removes the row for the current key only.
		/// </summary>
		public override void delete()
		{
			string sql = "delete from GARTICUL where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Builds the key filter shared by read, exists, readPrecioCosto, update and delete. For
		/// example, EMIBCOD 01 and ARTCOD A10 give EMIBCOD = '01' and ARTCOD = 'A10', provided
		/// fixString returns them unchanged.
		/// </summary>
		public string getWhereCondition()
		{
			string sqlWhere = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and "; 
			sqlWhere += "ARTCOD = '" + Converter.fixString(ARTCOD) + "'"; 
			return sqlWhere;
		}

		/// <summary>
		/// Setters only store the value; nothing reaches the database until read, write, update or
		/// delete is called.
		/// </summary>
		public void setEMIBCOD(string EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}

		public void setARTCOD(string ARTCOD)
		{
			this.ARTCOD = ARTCOD;
		}

		public void setFAMCOD(string FAMCOD)
		{
			this.FAMCOD = FAMCOD;
		}

		public void setFAMSCOD(string FAMSCOD)
		{
			this.FAMSCOD = FAMSCOD;
		}

		public void setARTDES(string ARTDES)
		{
			this.ARTDES = ARTDES;
		}

		public void setARTPVP(decimal ARTPVP)
		{
			this.ARTPVP = ARTPVP;
		}

		public void setARTUENV(decimal ARTUENV)
		{
			this.ARTUENV = ARTUENV;
		}

		public void setARTSTINI(decimal ARTSTINI)
		{
			this.ARTSTINI = ARTSTINI;
		}

		public void setARTSTMIN(decimal ARTSTMIN)
		{
			this.ARTSTMIN = ARTSTMIN;
		}

		public void setARTCPTES(decimal ARTCPTES)
		{
			this.ARTCPTES = ARTCPTES;
		}

		public void setARTMTEO(decimal ARTMTEO)
		{
			this.ARTMTEO = ARTMTEO;
		}

		public void setARTMREA(decimal ARTMREA)
		{
			this.ARTMREA = ARTMREA;
		}

		public void setARTDSTINI(int ARTDSTINI)
		{
			this.ARTDSTINI = ARTDSTINI;
		}

		public void setARTTIVC(string ARTTIVC)
		{
			this.ARTTIVC = ARTTIVC;
		}

		public void setARTCOMSN(string ARTCOMSN)
		{
			this.ARTCOMSN = ARTCOMSN;
		}

		public void setARTTFAC(string ARTTFAC)
		{
			this.ARTTFAC = ARTTFAC;
		}

		public void setARTCASILLE(string ARTCASILLE)
		{
			this.ARTCASILLE = ARTCASILLE;
		}

		public void setARTNLDTO(int ARTNLDTO)
		{
			this.ARTNLDTO = ARTNLDTO;
		}

		public void setARTCTAVTA(string ARTCTAVTA)
		{
			this.ARTCTAVTA = ARTCTAVTA;
		}

		public void setARTCTACOM(string ARTCTACOM)
		{
			this.ARTCTACOM = ARTCTACOM;
		}

		public void setARTPBRUTO(decimal ARTPBRUTO)
		{
			this.ARTPBRUTO = ARTPBRUTO;
		}

		public void setARTPNETO(decimal ARTPNETO)
		{
			this.ARTPNETO = ARTPNETO;
		}

		public void setARTTARTI(string ARTTARTI)
		{
			this.ARTTARTI = ARTTARTI;
		}

		public void setARTEST(string ARTEST)
		{
			this.ARTEST = ARTEST;
		}

		public string getEMIBCOD() {
			return EMIBCOD;
		}

		public string getARTCOD() {
			return ARTCOD;
		}

		public string getFAMCOD() {
			return FAMCOD;
		}

		public string getFAMSCOD() {
			return FAMSCOD;
		}

		public string getARTDES() {
			return ARTDES;
		}

		public decimal getARTPVP() {
			return ARTPVP;
		}

		public decimal getARTUENV() {
			return ARTUENV;
		}

		public decimal getARTSTINI() {
			return ARTSTINI;
		}

		public decimal getARTSTMIN() {
			return ARTSTMIN;
		}

		public decimal getARTCPTES() {
			return ARTCPTES;
		}

		public decimal getARTMTEO() {
			return ARTMTEO;
		}

		public decimal getARTMREA() {
			return ARTMREA;
		}

		public int getARTDSTINI() {
			return ARTDSTINI;
		}

		public string getARTTIVC() {
			return ARTTIVC;
		}

		public string getARTCOMSN() {
			return ARTCOMSN;
		}

		public string getARTTFAC() {
			return ARTTFAC;
		}

		public string getARTCASILLE() {
			return ARTCASILLE;
		}

		public int getARTNLDTO() {
			return ARTNLDTO;
		}

		public string getARTCTAVTA() {
			return ARTCTAVTA;
		}

		public string getARTCTACOM() {
			return ARTCTACOM;
		}

		public decimal getARTPBRUTO() {
			return ARTPBRUTO;
		}

		public decimal getARTPNETO() {
			return ARTPNETO;
		}

		public string getARTTARTI() {
			return ARTTARTI;
		}

		public string getARTEST() {
			return ARTEST;
		}
	}
}
