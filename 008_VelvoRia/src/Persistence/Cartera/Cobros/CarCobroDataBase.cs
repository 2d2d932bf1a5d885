/*
 * Maps one row of the carcobro table onto an object with one private field per column, and builds
 * the SQL text that reads, checks, inserts, updates and deletes that row. Every statement is put
 * together as a string. String fields go through Converter.fixString and are wrapped in single
 * quotes, decimals go through NumberUtil.toString, and dates go through
 * DateUtil.getDateRepresentation and are spliced in without quotes. The columns EMIBCOD, CCRec and
 * CCSer together pick the row, so those three fields must hold the wanted key, from setters or a
 * prior load, before read, exists, update or delete. Each method only builds the text and passes
 * it to the inherited overload of the same name that takes a query string.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Cartera.Cobros
{
    /// <summary>
    /// Holds the data as plain fields behind get/set method pairs. Nothing checks or converts a
    /// value on the way in, so whatever a setter receives is exactly what the next write or update
    /// formats into SQL.
    /// </summary>
    public class CarCobroDataBase : GenericDataBaseElement
    {

        /// <summary>
        /// First of the three key columns. getWhereCondition compares it as a quoted string, so it
        /// must equal the stored text for read, exists, update and delete to find the row.
        /// </summary>
        private string EMIBCOD;
        /// <summary>
        /// Second key column, compared as a bare number in the where clause. Like every decimal
        /// field here it is 0 until set or loaded.
        /// </summary>
        private decimal CCRec;
        /// <summary>
        /// Third key column, quoted like EMIBCOD. Update and delete act on every row that the
        /// three-part condition matches.
        /// </summary>
        private string CCSer;
        /// <summary>
        /// The non-key columns follow. Their order here is the order used in load, in the insert
        /// column list, in the insert values and in the update set list. The insert pairs names
        /// with values by position, so a new column must go into the same slot in both of its
        /// lists.
        /// </summary>
        private string CCFacSer;
        private string CCFacNro;
        private decimal CCCodCli;
        /// <summary>
        /// DateTime fields that are never set or loaded hold DateTime.MinValue. Write and update
        /// still pass that value to DateUtil.getDateRepresentation.
        /// </summary>
        private DateTime CCFVto;
        private decimal CCImp;
        private DateTime CCFReAcep;
        /// <summary>
        /// String fields stay null until set or loaded. Every one of them is still passed to
        /// Converter.fixString when a statement is built.
        /// </summary>
        private string CCBanCli;
        private string CCAgeCli;
        private string CCDCCli;
        private string CCCtaCli;
        private string CCCtaOri;
        private string CCEmpDto;
        private string CCTip;
        private string CCFacEmp;
        private DateTime CCFacFec;
        private decimal CCFacCli;
        private DateTime CCFecImp;
        private decimal CCGOtImp;
        private decimal CCGPrImp;
        private decimal CCGCoImp;
        private decimal CCGInImp;
        private string CCEjeImp;
        private string CCCtaImp;
        private string CCComImp;
        private string CCEst;
        private decimal CCRecNew;
        private string CCSerNew;
        private DateTime CCFPag;
        private string CCBloqueo;
        private decimal CCNRemDto;
        private string CCEjeAcep;
        private string CCCtaAcep;
        private DateTime CCFEnAcep;
        private decimal CCRecAgru;
        private string CCSerAgru;
        private string CCAcepSN;
        private string CCAnuSN;
        private decimal CCNroDCC;
        private string CCEmpDCC;
        private decimal CCNRemPig;
        private decimal CCNRemRec;
        private DateTime CCFreclPet;
        private DateTime CCFReclRec;
        private string CCEmpPig;
        private string CCEmpAPi;
        private string CCNroTal;
        private DateTime CCFecEmi;
        private decimal CCGReclDto;
        private string CCEmpADto;
        private decimal CCNRemADto;
        private DateTime CCFReclDto;
        private DateTime CCFRecRecl;
        private string CCCtaDto;
        private string CCObrCod;
        private string CCReten;

        /// <summary>
        /// The access object goes straight to GenericDataBaseElement. This class keeps no reference
        /// of its own and reaches the database only through the inherited query methods.
        /// </summary>
        public CarCobroDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        /// <summary>
        /// Selects all columns of the row whose key matches the current EMIBCOD, CCRec and CCSer.
        /// The bool returned is whatever the inherited read(string) returns for that text.
        /// </summary>
        public bool read()
        {
            // The key fields are read when this line runs. Setting them after construction and
            // before calling read is therefore what chooses the row.
            string query = "select * from carcobro where " + getWhereCondition();
            return read(query);
        }

        /// <summary>
        /// Uses the same query text as read. Only the inherited method that receives it differs,
        /// here exists(string).
        /// </summary>
        public bool exists()
        {
            string query = "select * from carcobro where " + getWhereCondition();
            return exists(query);
        }

        /// <summary>
        /// Copies the reader's current row into every field, looking each column up by name. The
        /// select * used by read must therefore return columns named exactly as written here. What
        /// each getter yields for a database null is decided in NotNullDataReader. The key fields
        /// are overwritten as well, so after a load the where condition reflects the values read
        /// back.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            EMIBCOD = reader.GetString("EMIBCOD");
            CCRec = reader.GetDecimal("CCRec");
            CCSer = reader.GetString("CCSer");
            CCFacSer = reader.GetString("CCFacSer");
            CCFacNro = reader.GetString("CCFacNro");
            CCCodCli = reader.GetDecimal("CCCodCli");
            CCFVto = reader.GetDateTime("CCFVto");
            CCImp = reader.GetDecimal("CCImp");
            CCFReAcep = reader.GetDateTime("CCFReAcep");
            CCBanCli = reader.GetString("CCBanCli");
            CCAgeCli = reader.GetString("CCAgeCli");
            CCDCCli = reader.GetString("CCDCCli");
            CCCtaCli = reader.GetString("CCCtaCli");
            CCCtaOri = reader.GetString("CCCtaOri");
            CCEmpDto = reader.GetString("CCEmpDto");
            CCTip = reader.GetString("CCTip");
            CCFacEmp = reader.GetString("CCFacEmp");
            CCFacFec = reader.GetDateTime("CCFacFec");
            CCFacCli = reader.GetDecimal("CCFacCli");
            CCFecImp = reader.GetDateTime("CCFecImp");
            CCGOtImp = reader.GetDecimal("CCGOtImp");
            CCGPrImp = reader.GetDecimal("CCGPrImp");
            CCGCoImp = reader.GetDecimal("CCGCoImp");
            CCGInImp = reader.GetDecimal("CCGInImp");
            CCEjeImp = reader.GetString("CCEjeImp");
            CCCtaImp = reader.GetString("CCCtaImp");
            CCComImp = reader.GetString("CCComImp");
            CCEst = reader.GetString("CCEst");
            CCRecNew = reader.GetDecimal("CCRecNew");
            CCSerNew = reader.GetString("CCSerNew");
            CCFPag = reader.GetDateTime("CCFPag");
            CCBloqueo = reader.GetString("CCBloqueo");
            CCNRemDto = reader.GetDecimal("CCNRemDto");
            CCEjeAcep = reader.GetString("CCEjeAcep");
            CCCtaAcep = reader.GetString("CCCtaAcep");
            CCFEnAcep = reader.GetDateTime("CCFEnAcep");
            CCRecAgru = reader.GetDecimal("CCRecAgru");
            CCSerAgru = reader.GetString("CCSerAgru");
            CCAcepSN = reader.GetString("CCAcepSN");
            CCAnuSN = reader.GetString("CCAnuSN");
            CCNroDCC = reader.GetDecimal("CCNroDCC");
            CCEmpDCC = reader.GetString("CCEmpDCC");
            CCNRemPig = reader.GetDecimal("CCNRemPig");
            CCNRemRec = reader.GetDecimal("CCNRemRec");
            CCFreclPet = reader.GetDateTime("CCFreclPet");
            CCFReclRec = reader.GetDateTime("CCFReclRec");
            CCEmpPig = reader.GetString("CCEmpPig");
            CCEmpAPi = reader.GetString("CCEmpAPi");
            CCNroTal = reader.GetString("CCNroTal");
            CCFecEmi = reader.GetDateTime("CCFecEmi");
            CCGReclDto = reader.GetDecimal("CCGReclDto");
            CCEmpADto = reader.GetString("CCEmpADto");
            CCNRemADto = reader.GetDecimal("CCNRemADto");
            CCFReclDto = reader.GetDateTime("CCFReclDto");
            CCFRecRecl = reader.GetDateTime("CCFRecRecl");
            CCCtaDto = reader.GetString("CCCtaDto");
            CCObrCod = reader.GetString("CCObrCod");
            // Last of the 58 columns. The insert column list, the insert values and the update set
            // list all end on this same column.
            CCReten = reader.GetString("CCReten");
        }

        /// <summary>
        /// Inserts the current field values as a new row. The column list and the values list are
        /// written separately and the nth value lands in the nth column. If either list shifts,
        /// values are stored under the wrong names or the two counts disagree.
        /// </summary>
        public override void write()
        {
            // After fixString, strings are wrapped in single quotes here, while numbers and dates
            // go in bare. The text from DateUtil.getDateRepresentation is therefore used as a
            // complete SQL literal as it stands. For a row keyed by EMIBCOD X, CCRec 7 and CCSer
            // Y, the values list begins with the quoted fixString output for X, then NumberUtil's
            // text for 7, then the quoted fixString output for Y.
            string query = @"insert into carcobro(
	EMIBCOD,	CCRec,	CCSer,	CCFacSer,	CCFacNro,	CCCodCli,	CCFVto,	CCImp,	CCFReAcep,	CCBanCli,	CCAgeCli,	CCDCCli,	CCCtaCli,	CCCtaOri,	CCEmpDto,	CCTip,	CCFacEmp,	CCFacFec,	CCFacCli,	CCFecImp,	CCGOtImp,	CCGPrImp,	CCGCoImp,	CCGInImp,	CCEjeImp,	CCCtaImp,	CCComImp,	CCEst,	CCRecNew,	CCSerNew,	CCFPag,	CCBloqueo,	CCNRemDto,	CCEjeAcep,	CCCtaAcep,	CCFEnAcep,	CCRecAgru,	CCSerAgru,	CCAcepSN,	CCAnuSN,	CCNroDCC,	CCEmpDCC,	CCNRemPig,	CCNRemRec,	CCFreclPet,	CCFReclRec,	CCEmpPig,	CCEmpAPi,	CCNroTal,	CCFecEmi,	CCGReclDto,	CCEmpADto,	CCNRemADto,	CCFReclDto,	CCFRecRecl,	CCCtaDto,	CCObrCod,	CCReten) values (
	'"+Converter.fixString(EMIBCOD)+@"',
	"+NumberUtil.toString(CCRec)+@",
	'"+Converter.fixString(CCSer)+@"',
	'"+Converter.fixString(CCFacSer)+@"',
	'"+Converter.fixString(CCFacNro)+@"',
	"+NumberUtil.toString(CCCodCli)+@",
	"+DateUtil.getDateRepresentation(CCFVto)+@",
	"+NumberUtil.toString(CCImp)+@",
	"+DateUtil.getDateRepresentation(CCFReAcep)+@",
	'"+Converter.fixString(CCBanCli)+@"',
	'"+Converter.fixString(CCAgeCli)+@"',
	'"+Converter.fixString(CCDCCli)+@"',
	'"+Converter.fixString(CCCtaCli)+@"',
	'"+Converter.fixString(CCCtaOri)+@"',
	'"+Converter.fixString(CCEmpDto)+@"',
	'"+Converter.fixString(CCTip)+@"',
	'"+Converter.fixString(CCFacEmp)+@"',
	"+DateUtil.getDateRepresentation(CCFacFec)+@",
	"+NumberUtil.toString(CCFacCli)+@",
	"+DateUtil.getDateRepresentation(CCFecImp)+@",
	"+NumberUtil.toString(CCGOtImp)+@",
	"+NumberUtil.toString(CCGPrImp)+@",
	"+NumberUtil.toString(CCGCoImp)+@",
	"+NumberUtil.toString(CCGInImp)+@",
	'"+Converter.fixString(CCEjeImp)+@"',
	'"+Converter.fixString(CCCtaImp)+@"',
	'"+Converter.fixString(CCComImp)+@"',
	'"+Converter.fixString(CCEst)+@"',
	"+NumberUtil.toString(CCRecNew)+@",
	'"+Converter.fixString(CCSerNew)+@"',
	"+DateUtil.getDateRepresentation(CCFPag)+@",
	'"+Converter.fixString(CCBloqueo)+@"',
	"+NumberUtil.toString(CCNRemDto)+@",
	'"+Converter.fixString(CCEjeAcep)+@"',
	'"+Converter.fixString(CCCtaAcep)+@"',
	"+DateUtil.getDateRepresentation(CCFEnAcep)+@",
	"+NumberUtil.toString(CCRecAgru)+@",
	'"+Converter.fixString(CCSerAgru)+@"',
	'"+Converter.fixString(CCAcepSN)+@"',
	'"+Converter.fixString(CCAnuSN)+@"',
	"+NumberUtil.toString(CCNroDCC)+@",
	'"+Converter.fixString(CCEmpDCC)+@"',
	"+NumberUtil.toString(CCNRemPig)+@",
	"+NumberUtil.toString(CCNRemRec)+@",
	"+DateUtil.getDateRepresentation(CCFreclPet)+@",
	"+DateUtil.getDateRepresentation(CCFReclRec)+@",
	'"+Converter.fixString(CCEmpPig)+@"',
	'"+Converter.fixString(CCEmpAPi)+@"',
	'"+Converter.fixString(CCNroTal)+@"',
	"+DateUtil.getDateRepresentation(CCFecEmi)+@",
	"+NumberUtil.toString(CCGReclDto)+@",
	'"+Converter.fixString(CCEmpADto)+@"',
	"+NumberUtil.toString(CCNRemADto)+@",
	"+DateUtil.getDateRepresentation(CCFReclDto)+@",
	"+DateUtil.getDateRepresentation(CCFRecRecl)+@",
	'"+Converter.fixString(CCCtaDto)+@"',
	'"+Converter.fixString(CCObrCod)+@"',
	'"+Converter.fixString(CCReten)+@"')";
            // Execution goes through the inherited write(string). This override only builds the
            // statement text.
            write(query);
        }

        /// <summary>
        /// Rewrites every column, keys included, of the row chosen by getWhereCondition. The
        /// condition is built from the same fields being written, so the key cannot be changed this
        /// way. After setEMIBCOD, setCCRec or setCCSer, the where clause looks for the new key, not
        /// the stored one, and the old row stays as it was.
        /// </summary>
        public override void update()
        {
            // The set list formats each column exactly as write does. A change to a column's type
            // or formatting has to be made in both places, or inserted and updated rows are
            // written differently.
            string query = @"update carcobro set 			
			EMIBCOD = '"+Converter.fixString(EMIBCOD)+@"',
			CCRec = "+NumberUtil.toString(CCRec)+@",
			CCSer = '"+Converter.fixString(CCSer)+@"',
			CCFacSer = '"+Converter.fixString(CCFacSer)+@"',
			CCFacNro = '"+Converter.fixString(CCFacNro)+@"',
			CCCodCli = "+NumberUtil.toString(CCCodCli)+@",
			CCFVto = "+DateUtil.getDateRepresentation(CCFVto)+@",
			CCImp = "+NumberUtil.toString(CCImp)+@",
			CCFReAcep = "+DateUtil.getDateRepresentation(CCFReAcep)+@",
			CCBanCli = '"+Converter.fixString(CCBanCli)+@"',
			CCAgeCli = '"+Converter.fixString(CCAgeCli)+@"',
			CCDCCli = '"+Converter.fixString(CCDCCli)+@"',
			CCCtaCli = '"+Converter.fixString(CCCtaCli)+@"',
			CCCtaOri = '"+Converter.fixString(CCCtaOri)+@"',
			CCEmpDto = '"+Converter.fixString(CCEmpDto)+@"',
			CCTip = '"+Converter.fixString(CCTip)+@"',
			CCFacEmp = '"+Converter.fixString(CCFacEmp)+@"',
			CCFacFec = "+DateUtil.getDateRepresentation(CCFacFec)+@",
			CCFacCli = "+NumberUtil.toString(CCFacCli)+@",
			CCFecImp = "+DateUtil.getDateRepresentation(CCFecImp)+@",
			CCGOtImp = "+NumberUtil.toString(CCGOtImp)+@",
			CCGPrImp = "+NumberUtil.toString(CCGPrImp)+@",
			CCGCoImp = "+NumberUtil.toString(CCGCoImp)+@",
			CCGInImp = "+NumberUtil.toString(CCGInImp)+@",
			CCEjeImp = '"+Converter.fixString(CCEjeImp)+@"',
			CCCtaImp = '"+Converter.fixString(CCCtaImp)+@"',
			CCComImp = '"+Converter.fixString(CCComImp)+@"',
			CCEst = '"+Converter.fixString(CCEst)+@"',
			CCRecNew = "+NumberUtil.toString(CCRecNew)+@",
			CCSerNew = '"+Converter.fixString(CCSerNew)+@"',
			CCFPag = "+DateUtil.getDateRepresentation(CCFPag)+@",
			CCBloqueo = '"+Converter.fixString(CCBloqueo)+@"',
			CCNRemDto = "+NumberUtil.toString(CCNRemDto)+@",
			CCEjeAcep = '"+Converter.fixString(CCEjeAcep)+@"',
			CCCtaAcep = '"+Converter.fixString(CCCtaAcep)+@"',
			CCFEnAcep = "+DateUtil.getDateRepresentation(CCFEnAcep)+@",
			CCRecAgru = "+NumberUtil.toString(CCRecAgru)+@",
			CCSerAgru = '"+Converter.fixString(CCSerAgru)+@"',
			CCAcepSN = '"+Converter.fixString(CCAcepSN)+@"',
			CCAnuSN = '"+Converter.fixString(CCAnuSN)+@"',
			CCNroDCC = "+NumberUtil.toString(CCNroDCC)+@",
			CCEmpDCC = '"+Converter.fixString(CCEmpDCC)+@"',
			CCNRemPig = "+NumberUtil.toString(CCNRemPig)+@",
			CCNRemRec = "+NumberUtil.toString(CCNRemRec)+@",
			CCFreclPet = "+DateUtil.getDateRepresentation(CCFreclPet)+@",
			CCFReclRec = "+DateUtil.getDateRepresentation(CCFReclRec)+@",
			CCEmpPig = '"+Converter.fixString(CCEmpPig)+@"',
			CCEmpAPi = '"+Converter.fixString(CCEmpAPi)+@"',
			CCNroTal = '"+Converter.fixString(CCNroTal)+@"',
			CCFecEmi = "+DateUtil.getDateRepresentation(CCFecEmi)+@",
			CCGReclDto = "+NumberUtil.toString(CCGReclDto)+@",
			CCEmpADto = '"+Converter.fixString(CCEmpADto)+@"',
			CCNRemADto = "+NumberUtil.toString(CCNRemADto)+@",
			CCFReclDto = "+DateUtil.getDateRepresentation(CCFReclDto)+@",
			CCFRecRecl = "+DateUtil.getDateRepresentation(CCFRecRecl)+@",
			CCCtaDto = '"+Converter.fixString(CCCtaDto)+@"',
			CCObrCod = '"+Converter.fixString(CCObrCod)+@"',
			CCReten = '"+Converter.fixString(CCReten)+@"'		
		where " + getWhereCondition();
            // The inherited update(string) receives the complete statement, where clause included.
            update(query);
        }

        /// <summary>
        /// Removes every row matching the current three key values. No other field is used, so only
        /// the keys need to be set before calling it.
        /// </summary>
        public override void delete()
        {
            // This is the same where clause that read and update use, so whatever row read would
            // return is the row deleted here.
            string query = "delete from carcobro where " + getWhereCondition();
            delete(query);
        }

        /// <summary>
        /// Builds the key predicate shared by read, exists, update and delete. Given EMIBCOD X,
        /// CCRec 12 and CCSer Y, it yields EMIBCOD = 'fixString(X)' and CCRec =
        /// NumberUtil.toString(12) and CCSer = 'fixString(Y)', with each call replaced by its
        /// output. It is public, so outside code can also reuse it in its own queries on carcobro.
        /// </summary>
        public string getWhereCondition()
        {
            // CCRec is compared without quotes and the other two keys with quotes. The same
            // per-type formatting used by write and update means the key text here matches what
            // those statements stored.
            string condition = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and CCRec = " + NumberUtil.toString(CCRec) + " and CCSer = '" + Converter.fixString(CCSer) + "'";
            return condition;
        }

        /// <summary>
        /// Setters only assign. They neither validate nor mark the object as changed, so nothing
        /// reaches the database until write or update is called. Setting the three key fields alone
        /// is enough to prepare read, exists or delete.
        /// </summary>
        public void setEMIBCOD(string EMIBCOD) { this.EMIBCOD = EMIBCOD; }
        public void setCCRec(decimal CCRec) { this.CCRec = CCRec; }
        public void setCCSer(string CCSer) { this.CCSer = CCSer; }
        public void setCCFacSer(string CCFacSer) { this.CCFacSer = CCFacSer; }
        public void setCCFacNro(string CCFacNro) { this.CCFacNro = CCFacNro; }
        public void setCCCodCli(decimal CCCodCli) { this.CCCodCli = CCCodCli; }
        public void setCCFVto(DateTime CCFVto) { this.CCFVto = CCFVto; }
        public void setCCImp(decimal CCImp) { this.CCImp = CCImp; }
        public void setCCFReAcep(DateTime CCFReAcep) { this.CCFReAcep = CCFReAcep; }
        public void setCCBanCli(string CCBanCli) { this.CCBanCli = CCBanCli; }
        public void setCCAgeCli(string CCAgeCli) { this.CCAgeCli = CCAgeCli; }
        public void setCCDCCli(string CCDCCli) { this.CCDCCli = CCDCCli; }
        public void setCCCtaCli(string CCCtaCli) { this.CCCtaCli = CCCtaCli; }
        public void setCCCtaOri(string CCCtaOri) { this.CCCtaOri = CCCtaOri; }
        public void setCCEmpDto(string CCEmpDto) { this.CCEmpDto = CCEmpDto; }
        public void setCCTip(string CCTip) { this.CCTip = CCTip; }
        public void setCCFacEmp(string CCFacEmp) { this.CCFacEmp = CCFacEmp; }
        public void setCCFacFec(DateTime CCFacFec) { this.CCFacFec = CCFacFec; }
        public void setCCFacCli(decimal CCFacCli) { this.CCFacCli = CCFacCli; }
        public void setCCFecImp(DateTime CCFecImp) { this.CCFecImp = CCFecImp; }
        public void setCCGOtImp(decimal CCGOtImp) { this.CCGOtImp = CCGOtImp; }
        public void setCCGPrImp(decimal CCGPrImp) { this.CCGPrImp = CCGPrImp; }
        public void setCCGCoImp(decimal CCGCoImp) { this.CCGCoImp = CCGCoImp; }
        public void setCCGInImp(decimal CCGInImp) { this.CCGInImp = CCGInImp; }
        public void setCCEjeImp(string CCEjeImp) { this.CCEjeImp = CCEjeImp; }
        public void setCCCtaImp(string CCCtaImp) { this.CCCtaImp = CCCtaImp; }
        public void setCCComImp(string CCComImp) { this.CCComImp = CCComImp; }
        public void setCCEst(string CCEst) { this.CCEst = CCEst; }
        public void setCCRecNew(decimal CCRecNew) { this.CCRecNew = CCRecNew; }
        public void setCCSerNew(string CCSerNew) { this.CCSerNew = CCSerNew; }
        public void setCCFPag(DateTime CCFPag) { this.CCFPag = CCFPag; }
        public void setCCBloqueo(string CCBloqueo) { this.CCBloqueo = CCBloqueo; }
        public void setCCNRemDto(decimal CCNRemDto) { this.CCNRemDto = CCNRemDto; }
        public void setCCEjeAcep(string CCEjeAcep) { this.CCEjeAcep = CCEjeAcep; }
        public void setCCCtaAcep(string CCCtaAcep) { this.CCCtaAcep = CCCtaAcep; }
        public void setCCFEnAcep(DateTime CCFEnAcep) { this.CCFEnAcep = CCFEnAcep; }
        public void setCCRecAgru(decimal CCRecAgru) { this.CCRecAgru = CCRecAgru; }
        public void setCCSerAgru(string CCSerAgru) { this.CCSerAgru = CCSerAgru; }
        public void setCCAcepSN(string CCAcepSN) { this.CCAcepSN = CCAcepSN; }
        public void setCCAnuSN(string CCAnuSN) { this.CCAnuSN = CCAnuSN; }
        public void setCCNroDCC(decimal CCNroDCC) { this.CCNroDCC = CCNroDCC; }
        public void setCCEmpDCC(string CCEmpDCC) { this.CCEmpDCC = CCEmpDCC; }
        public void setCCNRemPig(decimal CCNRemPig) { this.CCNRemPig = CCNRemPig; }
        public void setCCNRemRec(decimal CCNRemRec) { this.CCNRemRec = CCNRemRec; }
        public void setCCFreclPet(DateTime CCFreclPet) { this.CCFreclPet = CCFreclPet; }
        public void setCCFReclRec(DateTime CCFReclRec) { this.CCFReclRec = CCFReclRec; }
        public void setCCEmpPig(string CCEmpPig) { this.CCEmpPig = CCEmpPig; }
        public void setCCEmpAPi(string CCEmpAPi) { this.CCEmpAPi = CCEmpAPi; }
        public void setCCNroTal(string CCNroTal) { this.CCNroTal = CCNroTal; }
        public void setCCFecEmi(DateTime CCFecEmi) { this.CCFecEmi = CCFecEmi; }
        public void setCCGReclDto(decimal CCGReclDto) { this.CCGReclDto = CCGReclDto; }
        public void setCCEmpADto(string CCEmpADto) { this.CCEmpADto = CCEmpADto; }
        public void setCCNRemADto(decimal CCNRemADto) { this.CCNRemADto = CCNRemADto; }
        public void setCCFReclDto(DateTime CCFReclDto) { this.CCFReclDto = CCFReclDto; }
        public void setCCFRecRecl(DateTime CCFRecRecl) { this.CCFRecRecl = CCFRecRecl; }
        public void setCCCtaDto(string CCCtaDto) { this.CCCtaDto = CCCtaDto; }
        public void setCCObrCod(string CCObrCod) { this.CCObrCod = CCObrCod; }
        /// <summary>
        /// Setter for the last column. Its field, load line and the two statement lists all sit at
        /// the end of their sequences too.
        /// </summary>
        public void setCCReten(string CCReten) { this.CCReten = CCReten; }

        /// <summary>
        /// Getters return the fields as last set or loaded. No query runs here, so a value changed
        /// in the database after the last read is not seen until read is called again.
        /// </summary>
        public string getEMIBCOD() { return EMIBCOD; }
        public decimal getCCRec() { return CCRec; }
        public string getCCSer() { return CCSer; }
        public string getCCFacSer() { return CCFacSer; }
        public string getCCFacNro() { return CCFacNro; }
        public decimal getCCCodCli() { return CCCodCli; }
        public DateTime getCCFVto() { return CCFVto; }
        public decimal getCCImp() { return CCImp; }
        public DateTime getCCFReAcep() { return CCFReAcep; }
        public string getCCBanCli() { return CCBanCli; }
        public string getCCAgeCli() { return CCAgeCli; }
        public string getCCDCCli() { return CCDCCli; }
        public string getCCCtaCli() { return CCCtaCli; }
        public string getCCCtaOri() { return CCCtaOri; }
        public string getCCEmpDto() { return CCEmpDto; }
        public string getCCTip() { return CCTip; }
        public string getCCFacEmp() { return CCFacEmp; }
        public DateTime getCCFacFec() { return CCFacFec; }
        public decimal getCCFacCli() { return CCFacCli; }
        public DateTime getCCFecImp() { return CCFecImp; }
        public decimal getCCGOtImp() { return CCGOtImp; }
        public decimal getCCGPrImp() { return CCGPrImp; }
        public decimal getCCGCoImp() { return CCGCoImp; }
        public decimal getCCGInImp() { return CCGInImp; }
        public string getCCEjeImp() { return CCEjeImp; }
        public string getCCCtaImp() { return CCCtaImp; }
        public string getCCComImp() { return CCComImp; }
        public string getCCEst() { return CCEst; }
        public decimal getCCRecNew() { return CCRecNew; }
        public string getCCSerNew() { return CCSerNew; }
        public DateTime getCCFPag() { return CCFPag; }
        public string getCCBloqueo() { return CCBloqueo; }
        public decimal getCCNRemDto() { return CCNRemDto; }
        public string getCCEjeAcep() { return CCEjeAcep; }
        public string getCCCtaAcep() { return CCCtaAcep; }
        public DateTime getCCFEnAcep() { return CCFEnAcep; }
        public decimal getCCRecAgru() { return CCRecAgru; }
        public string getCCSerAgru() { return CCSerAgru; }
        public string getCCAcepSN() { return CCAcepSN; }
        public string getCCAnuSN() { return CCAnuSN; }
        public decimal getCCNroDCC() { return CCNroDCC; }
        public string getCCEmpDCC() { return CCEmpDCC; }
        public decimal getCCNRemPig() { return CCNRemPig; }
        public decimal getCCNRemRec() { return CCNRemRec; }
        public DateTime getCCFreclPet() { return CCFreclPet; }
        public DateTime getCCFReclRec() { return CCFReclRec; }
        public string getCCEmpPig() { return CCEmpPig; }
        public string getCCEmpAPi() { return CCEmpAPi; }
        public string getCCNroTal() { return CCNroTal; }
        public DateTime getCCFecEmi() { return CCFecEmi; }
        public decimal getCCGReclDto() { return CCGReclDto; }
        public string getCCEmpADto() { return CCEmpADto; }
        public decimal getCCNRemADto() { return CCNRemADto; }
        public DateTime getCCFReclDto() { return CCFReclDto; }
        public DateTime getCCFRecRecl() { return CCFRecRecl; }
        public string getCCCtaDto() { return CCCtaDto; }
        public string getCCObrCod() { return CCObrCod; }
        /// <summary>
        /// Last accessor. A new column needs a getter and setter here, a field, a line in load, and
        /// matching entries in the insert column list, the insert values and the update set list.
        /// </summary>
        public string getCCReten() { return CCReten; }

    }
}
