/*
 * Maps one row of the promocio table onto private fields and moves it to and from the database as
 * hand-built SQL text. To load a row, set PromCod and call read or Lock: each builds a select on
 * the key condition and hands it to an inherited overload, while load copies a reader row into the
 * fields by column name. write inserts the fields as a new row, update rewrites the matching row's
 * columns, and delete removes that row. Every statement except the insert is scoped by
 * getWhereCondition, so PromCod must hold the target key before those calls. The set and get
 * methods touch only the in-memory fields.
 */
namespace VelvoRia.Persistence.Promotora
{
    using System;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    /// <summary>	
    /// Clase de acceso a datos para la tabla PROMOTORA.Promocio
    /// </summary>		
    public class PromocioDataBase : GenericDataBaseElement
    {	
		
	
	
	/// <summary>
	/// Each field holds the promocio column of the same name, and PromCod is the only one used in
	/// the key condition. The column names are repeated as string literals in load, write and
	/// update. Adding, dropping or renaming a column therefore means editing all three places, plus
	/// the field and its set and get pair, in step.
	/// </summary>
	private string	PromCod;
	private int	PromNCli;
	private string	PromDen;
	private string	PromConNom;
	private string	PromConDir;
	private string	PromEPNom;
	/// <summary>
	/// PromEPCP, PromCPCod and PNotCPC are the long fields. They are read with GetInt64 and written
	/// through NumberUtil.toString unquoted, so a type change here must be matched in both places.
	/// </summary>
	private long	PromEPCP;
	/// <summary>
	/// The System.DateTime fields are value types and hold DateTime.MinValue until load or a setter
	/// assigns them. That default is what write and update would send through DateUtil for a date
	/// that was never filled.
	/// </summary>
	private System.DateTime	PromEPFec;
	private string	PromEPNPro;
	private string	PromPobJu;
	private int	PromNLin;
	private string	PromParc;
	private string	PromSist;
	private string	PromPer1;
	private string	PromPer2;
	private string	PromLog;
	private string	PromEmIBC;
	/// <summary>
	/// The string fields stay null until assigned. What a null becomes in the SQL text depends on
	/// Converter.fixString, since every string passes through it before being wrapped in single
	/// quotes.
	/// </summary>
	private string	PromDir;
	private long	PromCPCod;
	private string	PromTlf;
	private string	ZonCod;
	private string	FasCod;
	private System.DateTime	PromFec;
	private string	PromBanCod;
	private string	PromAgeCod;
	private string	PromNPres;
	/// <summary>
	/// The decimal fields start at 0 when never assigned, and that 0 is written by write and update
	/// like any other value.
	/// </summary>
	private decimal	PromInt;
	private string	PromSeg;
	private string	PromPol;
	private System.DateTime	PromFecEn;
	private string	PromTip;
	private decimal	PromPveG;
	private decimal	PromPveT;
	private System.DateTime PromFLOb;
	private System.DateTime PromFCPr;
	private string PromNExCP;
	private System.DateTime	PromFFinO;
    private string PromDRON;
	private string	PromPluAn;
	private string	PromMaes;
	private string	PNotNom;
	private string	PNotPer;
	private string	PNotDir;
	private long	PNotCPC;
	private string	PNotTlf;
	private string	PNotDomC;
	/// <summary>
	/// These twenty decimals form four groups of five, with the suffixes Sot, Baj, Ele and Cub.
	/// Each group uses the same five prefixes SCV, SCL, SCO, SCG and SCT. load, write and update
	/// all list them in this group order.
	/// </summary>
	private decimal	SCVPSot;
	private decimal	SCLPSot;
	private decimal	SCOPSot;
	private decimal	SCGPSot;
	private decimal	SCTPSot;
	private decimal	SCVPBaj;
	private decimal	SCLPBaj;
	private decimal	SCOPBaj;
	private decimal	SCGPBaj;
	private decimal	SCTPBaj;
    private decimal SCVPEle;
    private decimal SCLPEle;
    private decimal SCOPEle;
    private decimal SCGPEle;
    private decimal SCTPEle;
    private decimal SCVPCub;
    private decimal SCLPCub;
    private decimal SCOPCub;
    private decimal SCGPCub;
    private decimal SCTPCub;
	/// <summary>
	/// UltCPSup is an int that defaults to 0. It is read with GetInt32 and written unquoted.
	/// </summary>
	private int	UltCPSup;
	private string	PromLL80;
	private string	PromCL80;
	/// <summary>
	/// PromFecCRE is the only date written through DateUtil.getCompleteDateRepresentation rather
	/// than getDateRepresentation, in both write and update. Keep that helper when editing either
	/// statement.
	/// </summary>
	private System.DateTime	PromFecCRE;
    /// <summary>
    /// The three Combo codes are ints that default to 0 if never loaded or set. They are the last
    /// three columns in every statement.
    /// </summary>
    private int ComboDistritoCodigo;
    private int ComboBarrioCodigo;
    private int ComboPlusvaliaCodigo;
        
        /// <summary>
        /// Passes dataBaseAccess to the base constructor and does nothing else. Every field keeps
        /// its type default until load or the setters fill it.
        /// </summary>
        public PromocioDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Carga los valores de la base de datos
        /// </summary>
        /// <returns>true si la operacion se completa con exito</returns>		
        public bool read()
        {
            // select * returns every column that load asks for by name. The sentence is select *
            // from promocio where PromCod = followed by the quoted fixString form of the current
            // PromCod.
            string	sqlSentence = "select * from promocio where " + getWhereCondition();
            // Returns whatever the inherited read(string) overload reports for this query. The
            // summary above describes it as true when the operation succeeds.
            return read(sqlSentence);
        }

        /// <summary>
        /// Tests for a row whose key equals the current PromCod, so PromCod must be set before
        /// calling.
        /// </summary>
        public bool exists()
        {
            // Builds the same key query as read but hands it to the inherited exists(string)
            // overload and returns its answer.
            string sqlSentence = "select * from promocio where " + getWhereCondition();
            return exists(sqlSentence);
        }


        /// <summary>
        /// Carga en el objeto los datos de un resultado SQL
        /// </summary>
        /// <param name="reader">consulta sql con los campos correctos</param>		
        internal override void load(NotNullDataReader reader)
        {
		
		// Columns are fetched by name, not by position, so the order of columns in the select does
		// not matter. Each literal below must match a promocio column name, and each reader method
		// must match the field's type.
		PromCod  = reader.GetString("PromCod");
		PromNCli  = reader.GetInt32("PromNCli");
		PromDen  = reader.GetString("PromDen");
		PromConNom  = reader.GetString("PromConNom");
		PromConDir  = reader.GetString("PromConDir");
		PromEPNom  = reader.GetString("PromEPNom");
		// The long fields use GetInt64 and the int fields GetInt32. If a field's type changes, the
		// reader call here has to change with it.
		PromEPCP  = reader.GetInt64("PromEPCP");
		// DateTime columns go through GetDateTime. They are written back through DateUtil, so the
		// values that write and update produce depend on that helper.
		PromEPFec  = reader.GetDateTime("PromEPFec");
		PromEPNPro  = reader.GetString("PromEPNPro");
		PromPobJu  = reader.GetString("PromPobJu");
		PromNLin  = reader.GetInt32("PromNLin");
		PromParc  = reader.GetString("PromParc");
		PromSist  = reader.GetString("PromSist");
		PromPer1  = reader.GetString("PromPer1");
		PromPer2  = reader.GetString("PromPer2");
		PromLog  = reader.GetString("PromLog");
		PromEmIBC  = reader.GetString("PromEmIBC");
		PromDir  = reader.GetString("PromDir");
		PromCPCod  = reader.GetInt64("PromCPCod");
		PromTlf  = reader.GetString("PromTlf");
		ZonCod  = reader.GetString("ZonCod");
		FasCod  = reader.GetString("FasCod");
		PromFec  = reader.GetDateTime("PromFec");
		PromBanCod  = reader.GetString("PromBanCod");
		PromAgeCod  = reader.GetString("PromAgeCod");
		PromNPres  = reader.GetString("PromNPres");
		// PromInt, PromPveG and PromPveT are the decimals outside the SC groups. They are read
		// with GetDecimal.
		PromInt  = reader.GetDecimal("PromInt");
		PromSeg  = reader.GetString("PromSeg");
		PromPol  = reader.GetString("PromPol");
		PromFecEn  = reader.GetDateTime("PromFecEn");
		PromTip  = reader.GetString("PromTip");
		PromPveG  = reader.GetDecimal("PromPveG");
		PromPveT  = reader.GetDecimal("PromPveT");
        // PromFLOb, PromFCPr, PromNExCP, PromFFinO and PromDRON are read here in the same order as
        // they appear in the insert column list.
        PromFLOb = reader.GetDateTime("PromFLOb");
		PromFCPr = reader.GetDateTime("PromFCPr");
		PromNExCP = reader.GetString("PromNExCP");
		PromFFinO = reader.GetDateTime("PromFFinO");
        PromDRON = reader.GetString("PromDRON");
		PromPluAn  = reader.GetString("PromPluAn");
		PromMaes  = reader.GetString("PromMaes");
		// The PNot fields come after PromMaes. In write this is the same point where the values
		// string is split and continued in a second statement.
		PNotNom  = reader.GetString("PNotNom");
		PNotPer  = reader.GetString("PNotPer");
		PNotDir  = reader.GetString("PNotDir");
		PNotCPC  = reader.GetInt64("PNotCPC");
		PNotTlf  = reader.GetString("PNotTlf");
		PNotDomC  = reader.GetString("PNotDomC");

  
		// The twenty SC decimals load group by group in Sot, Baj, Ele and Cub order, matching the
		// field declarations and both SQL statements.
		SCVPSot = reader.GetDecimal("SCVPSot");
		SCLPSot = reader.GetDecimal("SCLPSot");
		SCOPSot = reader.GetDecimal("SCOPSot");
		SCGPSot = reader.GetDecimal("SCGPSot");
		SCTPSot = reader.GetDecimal("SCTPSot");
		SCVPBaj = reader.GetDecimal("SCVPBaj");
		SCLPBaj = reader.GetDecimal("SCLPBaj");
		SCOPBaj = reader.GetDecimal("SCOPBaj");
		SCGPBaj = reader.GetDecimal("SCGPBaj");
		SCTPBaj = reader.GetDecimal("SCTPBaj");
        SCVPEle = reader.GetDecimal("SCVPEle");
        SCLPEle = reader.GetDecimal("SCLPEle");
        SCOPEle = reader.GetDecimal("SCOPEle");
        SCGPEle = reader.GetDecimal("SCGPEle");
        SCTPEle = reader.GetDecimal("SCTPEle");
        SCVPCub = reader.GetDecimal("SCVPCub");
        SCLPCub = reader.GetDecimal("SCLPCub");
        SCOPCub = reader.GetDecimal("SCOPCub");
        SCGPCub = reader.GetDecimal("SCGPCub");
        SCTPCub = reader.GetDecimal("SCTPCub");


        // UltCPSup is read as Int32 to match its int field.
        UltCPSup = reader.GetInt32("UltCPSup");
		PromLL80  = reader.GetString("PromLL80");
		PromCL80  = reader.GetString("PromCL80");
		// PromFecCRE is read like the other dates but written back through
		// getCompleteDateRepresentation.
		PromFecCRE = reader.GetDateTime("PromFecCRE");
        // The three Combo codes are read as Int32 and are the last columns loaded.
        ComboDistritoCodigo = reader.GetInt32("ComboDistritoCodigo");
        ComboBarrioCodigo = reader.GetInt32("ComboBarrioCodigo");
        ComboPlusvaliaCodigo = reader.GetInt32("ComboPlusvaliaCodigo");
    }


        /// <summary>
        /// Inserta en la base de datos un registro con los valores del objeto
        /// </summary>
        public override void write()
        {
            // The insert matches its column list to its values list by position, not by name. A
            // column added or moved in one list must be added or moved at the same place in the
            // other. Strings go through Converter.fixString inside single quotes. Numbers from
            // NumberUtil.toString and dates from DateUtil are placed bare, so any quoting a date
            // needs must come from DateUtil. The values string is built in two statements, and the
            // second continues right after PromMaes with PNotNom.
            string sql=   "insert into promocio(PromCod,PromNCli,PromDen,PromConNom,PromConDir,PromEPNom,PromEPCP,PromEPFec,PromEPNPro,PromPobJu,PromNLin," +
                                                "PromParc,PromSist,PromPer1,PromPer2,PromLog,PromEmIBC,PromDir,PromCPCod,PromTlf," +
                                                "ZonCod,FasCod,PromFec,PromBanCod,PromAgeCod,PromNPres,PromInt,PromSeg,PromPol,"+
                                                "PromFecEn,PromTip,PromPveG,PromPveT,PromFLOb,PromFCPr,PromNExCP,PromFFinO," +
                                                "PromDRON," + 
                                                "PromPluAn,PromMaes,PNotNom,PNotPer,PNotDir,PNotCPC,PNotTlf,PNotDomC,SCVPSot,"+
                                                "SCLPSot,SCOPSot,SCGPSot,SCTPSot,SCVPBaj,SCLPBaj,SCOPBaj,SCGPBaj,"+
                                            " SCTPBaj, " + 
                                            " SCVPEle, " +
                                            " SCLPEle, " +
                                            " SCOPEle, " +
                                            " SCGPEle, " +
                                            " SCTPEle, " +
                                            " SCVPCub, " +
                                            " SCLPCub, " +
                                            " SCOPCub, " +
                                            " SCGPCub, " +
                                            " SCTPCub, " +
                                            "UltCPSup,PromLL80,PromCL80,PromFecCRE," +
                                            "ComboDistritoCodigo,ComboBarrioCodigo,ComboPlusvaliaCodigo" +
                " ) values ('" + Converter.fixString(PromCod)+"',"+
		 NumberUtil.toString(PromNCli)+",'" + Converter.fixString(PromDen)+"','" + Converter.fixString(PromConNom)+"','" + Converter.fixString(PromConDir)+"','" + Converter.fixString(PromEPNom)+"',"+
		 NumberUtil.toString(PromEPCP)+","+ DateUtil.getDateRepresentation(PromEPFec)+",'" + Converter.fixString(PromEPNPro)+"','" + Converter.fixString(PromPobJu)+"'," +
		 NumberUtil.toString(PromNLin)+",'" + Converter.fixString(PromParc)+"','" + Converter.fixString(PromSist)+"','" + Converter.fixString(PromPer1)+"','" +
		 Converter.fixString(PromPer2)+"','" + Converter.fixString(PromLog)+"','" + Converter.fixString(PromEmIBC)+"','" + Converter.fixString(PromDir)+"'," +
		 NumberUtil.toString(PromCPCod)+",'" + Converter.fixString(PromTlf)+"','" + Converter.fixString(ZonCod)+"','" + Converter.fixString(FasCod) + "'," +
         DateUtil.getDateRepresentation(PromFec) + ",'" + Converter.fixString(PromBanCod) + "','" + Converter.fixString(PromAgeCod) + "','" + Converter.fixString(PromNPres) + "'," +
         NumberUtil.toString(PromInt) + ",'" + Converter.fixString(PromSeg) + "','"+ Converter.fixString(PromPol) + "'," +
         DateUtil.getDateRepresentation(PromFecEn) + ",'" + Converter.fixString(PromTip) + "'," + NumberUtil.toString(PromPveG) + "," + NumberUtil.toString(PromPveT) +
         "," + DateUtil.getDateRepresentation(PromFLOb) + "," + DateUtil.getDateRepresentation(PromFCPr) + ",'" + Converter.fixString(PromNExCP) + "'," +
         DateUtil.getDateRepresentation(PromFFinO) + ",'" + Converter.fixString(PromDRON) + "','" +
         Converter.fixString(PromPluAn) + "','" + Converter.fixString(PromMaes) + "',";

            //Lo nuevo al final para no tocar los values...
            sql = sql + "'" + Converter.fixString(PNotNom)  + "','" + Converter.fixString(PNotPer) + "','" + Converter.fixString(PNotDir) + "'," + NumberUtil.toString(PNotCPC) + ",'" + Converter.fixString(PNotTlf) + "','" + Converter.fixString(PNotDomC) + "'," +
                NumberUtil.toString(SCVPSot) + ","  + NumberUtil.toString(SCLPSot) + "," + NumberUtil.toString(SCOPSot) + "," + NumberUtil.toString(SCGPSot) + "," + NumberUtil.toString(SCTPSot) + "," +
                NumberUtil.toString(SCVPBaj) + "," + NumberUtil.toString(SCLPBaj) + "," + NumberUtil.toString(SCOPBaj) + "," + NumberUtil.toString(SCGPBaj) + "," + NumberUtil.toString(SCTPBaj) + "," +

                NumberUtil.toString(SCVPEle) + "," +
                NumberUtil.toString(SCLPEle) + "," + 
                NumberUtil.toString(SCOPEle) + "," + 
                NumberUtil.toString(SCGPEle) + "," +  
                NumberUtil.toString(SCTPEle) + "," + 
                NumberUtil.toString(SCVPCub) + "," + 
                NumberUtil.toString(SCLPCub) + "," + 
                NumberUtil.toString(SCOPCub) + "," + 
                NumberUtil.toString(SCGPCub) + "," + 
                NumberUtil.toString(SCTPCub) + "," +
                NumberUtil.toString(UltCPSup) + ",'" + Converter.fixString(PromLL80) + "','"  + Converter.fixString(PromCL80) 


                + "'," + DateUtil.getCompleteDateRepresentation(PromFecCRE) + "," + NumberUtil.toString(ComboDistritoCodigo) + "," + NumberUtil.toString(ComboBarrioCodigo)
                + "," + NumberUtil.toString(ComboPlusvaliaCodigo)
                + ")";

                // Hands the finished insert to the inherited write(string) overload. Unlike the
                // other statements it has no where clause, and PromCod is sent as an ordinary
                // value.
                write(sql);
        }

        /// <summary>
        /// Actualiza en la base de datos el registro correspondiente con el valor el objeto
        /// </summary>
        public override void update() 
        {
            // Sets every column from the current fields. A field that was never loaded or set
            // overwrites the stored value with its default: null for strings, 0 for numbers,
            // DateTime.MinValue for dates. Call read first when only some columns should change.
            // PromCod appears both in the SET list and in the where clause, taken from the same
            // field. The statement therefore writes back the key it matched on and cannot move a
            // row to a new key.
            string sql = "update promocio set PromCod = '" + Converter.fixString(PromCod) + "', PromNCli = " + NumberUtil.toString(PromNCli) + ", PromDen = '" + Converter.fixString(PromDen) + "', PromConNom = '" + Converter.fixString(PromConNom) + "', PromConDir = '" + Converter.fixString(PromConDir) + "', PromEPNom = '" + Converter.fixString(PromEPNom) + "', PromEPCP = " + NumberUtil.toString(PromEPCP) + ", PromEPFec = " + DateUtil.getDateRepresentation(PromEPFec) + ", PromEPNPro = '" + Converter.fixString(PromEPNPro) + "', PromPobJu = '" + Converter.fixString(PromPobJu) + "', PromNLin = " + NumberUtil.toString(PromNLin) + ", PromParc = '" + Converter.fixString(PromParc) + "', PromSist = '" + Converter.fixString(PromSist) + "', PromPer1 = '" + Converter.fixString(PromPer1) + "', PromPer2 = '" + Converter.fixString(PromPer2) + "', PromLog = '" + Converter.fixString(PromLog) + "', PromEmIBC = '" + Converter.fixString(PromEmIBC) + "', PromDir = '" + Converter.fixString(PromDir) + "', PromCPCod = " + NumberUtil.toString(PromCPCod) + ", PromTlf = '" + Converter.fixString(PromTlf) + "', ZonCod = '" + Converter.fixString(ZonCod) + "', FasCod = '" + Converter.fixString(FasCod) + "', PromFec = " + DateUtil.getDateRepresentation(PromFec) + ", PromBanCod = '" + Converter.fixString(PromBanCod) + "', PromAgeCod = '" + Converter.fixString(PromAgeCod) + "', PromNPres = '" + Converter.fixString(PromNPres) + "', PromInt = " + NumberUtil.toString(PromInt) + ", PromSeg = '" + Converter.fixString(PromSeg) + "', PromPol = '" + Converter.fixString(PromPol) + "', PromFecEn = " + DateUtil.getDateRepresentation(PromFecEn) + ", PromTip = '" + Converter.fixString(PromTip) + "', PromPveG = " + NumberUtil.toString(PromPveG) + ", PromPveT = " + NumberUtil.toString(PromPveT) + ", PromFLOb = " + DateUtil.getDateRepresentation(PromFLOb) + ", PromFCPr = " + DateUtil.getDateRepresentation(PromFCPr) + ", PromNExCP = '" + Converter.fixString(PromNExCP) + "', PromFFinO = " + DateUtil.getDateRepresentation(PromFFinO) + ", PromDRON = '" + Converter.fixString(PromDRON) + "', PromPluAn = '" + Converter.fixString(PromPluAn) + "', PromMaes = '" + Converter.fixString(PromMaes) + "', PNotNom = '" + Converter.fixString(PNotNom) + "', PNotPer = '" + Converter.fixString(PNotPer) + "', PNotDir = '" + Converter.fixString(PNotDir) + "', PNotCPC = " + NumberUtil.toString(PNotCPC) + ", PNotTlf = '" + Converter.fixString(PNotTlf) + "', PNotDomC = '" + Converter.fixString(PNotDomC) + "', SCVPSot = " + NumberUtil.toString(SCVPSot) + ", SCLPSot = " + NumberUtil.toString(SCLPSot) + ", SCOPSot = " + NumberUtil.toString(SCOPSot) + ", SCGPSot = " + NumberUtil.toString(SCGPSot) + ", SCTPSot = " + NumberUtil.toString(SCTPSot) + ", SCVPBaj = " + NumberUtil.toString(SCVPBaj) + ", SCLPBaj = " + NumberUtil.toString(SCLPBaj) + ", SCOPBaj = " + NumberUtil.toString(SCOPBaj) + ", SCGPBaj = " + NumberUtil.toString(SCGPBaj) + ", SCTPBaj = " + NumberUtil.toString(SCTPBaj) + ", SCVPEle = " + NumberUtil.toString(SCVPEle) +
                ", SCLPEle = " + NumberUtil.toString(SCLPEle) + 
                ", SCOPEle = " + NumberUtil.toString(SCOPEle) + 
                ", SCGPEle = " + NumberUtil.toString(SCGPEle) + 
                ", SCTPEle = " + NumberUtil.toString(SCTPEle) + 
                ", SCVPCub = " + NumberUtil.toString(SCVPCub) + 
                ", SCLPCub = " + NumberUtil.toString(SCLPCub) +
                ", SCOPCub = " + NumberUtil.toString(SCOPCub) +
                ", SCGPCub = " + NumberUtil.toString(SCGPCub) +
                ", SCTPCub = " + NumberUtil.toString(SCTPCub) +
                ", UltCPSup = " + NumberUtil.toString(UltCPSup) + ", PromLL80 = '" + Converter.fixString(PromLL80) + "', PromCL80 = '" + Converter.fixString(PromCL80) + "', PromFecCRE = " + DateUtil.getCompleteDateRepresentation(PromFecCRE) +
             ", ComboDistritoCodigo = " + NumberUtil.toString(ComboDistritoCodigo) + ", ComboBarrioCodigo = " + NumberUtil.toString(ComboBarrioCodigo) +
            ", ComboPlusvaliaCodigo = " + NumberUtil.toString(ComboPlusvaliaCodigo) +
            
            " where " + getWhereCondition();
            
            // Hands the statement to the inherited update(string) overload. If no row has the
            // current PromCod, the where clause matches nothing.
            update(sql);
        }
            
    
        
        /// <summary>
        /// Elimina de la base de datos el registro correspondiente con el objeto
        /// </summary>
        public override void delete()
        {
            // Deletes the row whose key equals the current PromCod. The in-memory fields are not
            // touched here.
            string sqlSentence = "delete from promocio where " + getWhereCondition();
            delete(sqlSentence);
        }


        /// <summary>
        /// Bloquea el registro correspondiente con el objeto
        /// </summary>
        /// <returns>true si se ha podido leer el registro bloqueado</returns>
        public bool Lock()
        {
            // for update nowait makes the database lock the selected row for the current
            // transaction and fail at once, instead of waiting, if another transaction already
            // holds it. The lock lasts until that transaction commits or rolls back.
            string sqlSentence = "select * from promocio where " + getWhereCondition() + " for update nowait";
            // Returns the inherited read(string) result for the locking query. The summary
            // describes it as true when the locked row could be read.
            return read(sqlSentence);
        }


        /// <summary>
        /// Devuelve la condicion de clave primaria del objeto
        /// </summary>
        /// <returns>la condicion del objeto sql</returns>
        public string getWhereCondition()
        {
            // The key condition uses PromCod alone, read at call time. With PromCod set to P1 it
            // yields PromCod = followed by the fixString form of P1 in single quotes. read,
            // exists, update, delete and Lock all append this text after where.
            string PromocioCondition =    "PromCod = '" + Converter.fixString(PromCod)+"'";         
            return PromocioCondition;
        }


        // Sets y gets de la clase
        public void setPromCod(string _PromCod) 
        {
            // Changing PromCod retargets read, exists, update, delete and Lock, since each builds
            // its condition from this field when called.
            PromCod = _PromCod;
        }
        public void setPromNCli(int _PromNCli) 
        {
            PromNCli = _PromNCli;
        }
        public void setPromDen(string _PromDen) 
        {
            PromDen = _PromDen;
        }
        public void setPromConNom(string _PromConNom) 
        {
            PromConNom = _PromConNom;
        }
        public void setPromConDir(string _PromConDir) 
        {
            PromConDir = _PromConDir;
        }
        public void setPromEPNom(string _PromEPNom) 
        {
            PromEPNom = _PromEPNom;
        }
        /// <summary>
        /// Stores the long as given. It reaches the database unquoted through NumberUtil.toString
        /// on the next write or update.
        /// </summary>
        public void setPromEPCP(long _PromEPCP) 
        {
            PromEPCP = _PromEPCP;
        }
        /// <summary>
        /// Stores the date as given. It is written through DateUtil.getDateRepresentation on the
        /// next write or update.
        /// </summary>
        public void setPromEPFec(System.DateTime _PromEPFec) 
        {
            PromEPFec = _PromEPFec;
        }
        public void setPromEPNPro(string _PromEPNPro) 
        {
            PromEPNPro = _PromEPNPro;
        }
        public void setPromPobJu(string _PromPobJu) 
        {
            PromPobJu = _PromPobJu;
        }
        public void setPromNLin(int _PromNLin) 
        {
            PromNLin = _PromNLin;
        }
        public void setPromParc(string _PromParc) 
        {
            PromParc = _PromParc;
        }
        public void setPromSist(string _PromSist) 
        {
            PromSist = _PromSist;
        }
        public void setPromPer1(string _PromPer1) 
        {
            PromPer1 = _PromPer1;
        }
        public void setPromPer2(string _PromPer2) 
        {
            PromPer2 = _PromPer2;
        }
        public void setPromLog(string _PromLog) 
        {
            PromLog = _PromLog;
        }
        public void setPromEmIBC(string _PromEmIBC) 
        {
            PromEmIBC = _PromEmIBC;
        }
        public void setPromDir(string _PromDir) 
        {
            PromDir = _PromDir;
        }
        public void setPromCPCod(long _PromCPCod) 
        {
            PromCPCod = _PromCPCod;
        }
        public void setPromTlf(string _PromTlf) 
        {
            PromTlf = _PromTlf;
        }
        public void setZonCod(string _ZonCod) 
        {
            ZonCod = _ZonCod;
        }
        public void setFasCod(string _FasCod) 
        {
            FasCod = _FasCod;
        }
        public void setPromFec(System.DateTime _PromFec) 
        {
            PromFec = _PromFec;
        }
        public void setPromBanCod(string _PromBanCod) 
        {
            PromBanCod = _PromBanCod;
        }
        public void setPromAgeCod(string _PromAgeCod) 
        {
            PromAgeCod = _PromAgeCod;
        }
        public void setPromNPres(string _PromNPres) 
        {
            PromNPres = _PromNPres;
        }
        /// <summary>
        /// Stores the decimal unchanged. Nothing is checked or rounded before NumberUtil.toString
        /// formats it for SQL.
        /// </summary>
        public void setPromInt(decimal _PromInt) 
        {
            PromInt = _PromInt;
        }
        public void setPromSeg(string _PromSeg) 
        {
            PromSeg = _PromSeg;
        }
        public void setPromPol(string _PromPol) 
        {
            PromPol = _PromPol;
        }
        public void setPromFecEn(System.DateTime _PromFecEn) 
        {
            PromFecEn = _PromFecEn;
        }
        public void setPromTip(string _PromTip) 
        {
            PromTip = _PromTip;
        }
        public void setPromPveG(decimal _PromPveG) 
        {
            PromPveG = _PromPveG;
        }
        public void setPromPveT(decimal _PromPveT)
        {
            PromPveT = _PromPveT;
        }

        /// <summary>
        /// The setters for PromFLOb, PromFCPr, PromNExCP, PromFFinO and PromDRON only assign their
        /// fields. Those columns are still written by write and update.
        /// </summary>
        public void setPromFLOb(System.DateTime _PromFLOb)
        {
            PromFLOb = _PromFLOb;
        }

        public void setPromFCPr(System.DateTime _PromFCPr)
        {
            PromFCPr = _PromFCPr;
        }

        public void setPromNExCP(string _PromNExCP)
        {
            PromNExCP = _PromNExCP;
        }
        public void setPromFFinO(System.DateTime _PromFFinO) 
        {
            PromFFinO = _PromFFinO;
        }
        public void setPromDRON(string _PromDRON)
        {
            PromDRON = _PromDRON;
        }

        public void setPromPluAn(string _PromPluAn) 
        {
            PromPluAn = _PromPluAn;
        }
        public void setPromMaes(string _PromMaes) 
        {
            PromMaes = _PromMaes;
        }
        public void setPNotNom(string _PNotNom) 
        {
            PNotNom = _PNotNom;
        }
        public void setPNotPer(string _PNotPer) 
        {
            PNotPer = _PNotPer;
        }
        public void setPNotDir(string _PNotDir) 
        {
            PNotDir = _PNotDir;
        }
        public void setPNotCPC(long _PNotCPC) 
        {
            PNotCPC = _PNotCPC;
        }
        public void setPNotTlf(string _PNotTlf) 
        {
            PNotTlf = _PNotTlf;
        }
        public void setPNotDomC(string _PNotDomC) 
        {
            PNotDomC = _PNotDomC;
        }
        /// <summary>
        /// The SC setters only assign their fields. The Sot, Baj, Ele and Cub groups must each be
        /// set in full if update should not write 0 for the members left out.
        /// </summary>
        public void setSCVPSot(decimal _SCVPSot) 
        {
            SCVPSot = _SCVPSot;
        }
        public void setSCLPSot(decimal _SCLPSot) 
        {
            SCLPSot = _SCLPSot;
        }
        public void setSCOPSot(decimal _SCOPSot) 
        {
            SCOPSot = _SCOPSot;
        }
        public void setSCGPSot(decimal _SCGPSot) 
        {
            SCGPSot = _SCGPSot;
        }
        public void setSCTPSot(decimal _SCTPSot) 
        {
            SCTPSot = _SCTPSot;
        }
        public void setSCVPBaj(decimal _SCVPBaj) 
        {
            SCVPBaj = _SCVPBaj;
        }
        public void setSCLPBaj(decimal _SCLPBaj) 
        {
            SCLPBaj = _SCLPBaj;
        }
        public void setSCOPBaj(decimal _SCOPBaj) 
        {
            SCOPBaj = _SCOPBaj;
        }
        public void setSCGPBaj(decimal _SCGPBaj) 
        {
            SCGPBaj = _SCGPBaj;
        }
        public void setSCTPBaj(decimal _SCTPBaj) 
        {
            SCTPBaj = _SCTPBaj;
        }
        public void setSCVPEle(decimal _SCVPEle)
        {
            SCVPEle = _SCVPEle;
        }
        public void setSCLPEle(decimal _SCLPEle)
        {
            SCLPEle = _SCLPEle;
        }
        public void setSCOPEle(decimal _SCOPEle)
        {
            SCOPEle = _SCOPEle;
        }
        public void setSCGPEle(decimal _SCGPEle)
        {
            SCGPEle = _SCGPEle;
        }
        public void setSCTPEle(decimal _SCTPEle)
        {
            SCTPEle = _SCTPEle;
        }
        public void setSCVPCub(decimal _SCVPCub)
        {
            SCVPCub = _SCVPCub;
        }
        public void setSCLPCub(decimal _SCLPCub)
        {
            SCLPCub = _SCLPCub;
        }
        public void setSCOPCub(decimal _SCOPCub)
        {
            SCOPCub = _SCOPCub;
        }
        public void setSCGPCub(decimal _SCGPCub)
        {
            SCGPCub = _SCGPCub;
        }

        public void setSCTPCub(decimal _SCTPCub)
        {
            SCTPCub = _SCTPCub;
        }

        /// <summary>
        /// Stores the int as given, with no range check.
        /// </summary>
        public void setUltCPSup(int _UltCPSup) 
        {
            UltCPSup = _UltCPSup;
        }
        public void setPromLL80(string _PromLL80) 
        {
            PromLL80 = _PromLL80;
        }
        public void setPromCL80(string _PromCL80) 
        {
            PromCL80 = _PromCL80;
        }

        /// <summary>
        /// The value set here is later formatted with getCompleteDateRepresentation, unlike the
        /// other dates.
        /// </summary>
        public void setPromFecCRE(System.DateTime _PromFecCRE) 
        {
            PromFecCRE = _PromFecCRE;
        }


        /// <summary>
        /// The Combo setters assign through this, which here refers to the same private fields that
        /// load, write and update use.
        /// </summary>
        public void setComboDistritoCodigo(int _ComboDistritoCodigo)
        {
            this.ComboDistritoCodigo = _ComboDistritoCodigo;
        }

        public void setComboBarrioCodigo(int _ComboBarrioCodigo)
        {
            this.ComboBarrioCodigo = _ComboBarrioCodigo;
        }

        public void setComboPlusvaliaCodigo(int _ComboPlusvaliaCodigo)
        {
            this.ComboPlusvaliaCodigo = _ComboPlusvaliaCodigo;
        }




        /// <summary>
        /// Each getter returns the current in-memory value, whatever load or the matching setter
        /// last stored. No getter touches the database.
        /// </summary>
        public string getPromCod() 
        {
            return PromCod;
        }
        public int getPromNCli() 
        {
            return PromNCli;
        }
        public string getPromDen() 
        {
            return PromDen;
        }
        public string getPromConNom() 
        {
            return PromConNom;
        }
        public string getPromConDir() 
        {
            return PromConDir;
        }
        public string getPromEPNom() 
        {
            return PromEPNom;
        }
        public long getPromEPCP() 
        {
            return PromEPCP;
        }
        public System.DateTime getPromEPFec() 
        {
            return PromEPFec;
        }
        public string getPromEPNPro() 
        {
            return PromEPNPro;
        }
        public string getPromPobJu() 
        {
            return PromPobJu;
        }
        public int getPromNLin() 
        {
            return PromNLin;
        }
        public string getPromParc() 
        {
            return PromParc;
        }
        public string getPromSist() 
        {
            return PromSist;
        }
        public string getPromPer1() 
        {
            return PromPer1;
        }
        public string getPromPer2() 
        {
            return PromPer2;
        }
        public string getPromLog() 
        {
            return PromLog;
        }
        public string getPromEmIBC() 
        {
            return PromEmIBC;
        }
        public string getPromDir() 
        {
            return PromDir;
        }
        public long getPromCPCod() 
        {
            return PromCPCod;
        }
        public string getPromTlf() 
        {
            return PromTlf;
        }
        public string getZonCod() 
        {
            return ZonCod;
        }
        public string getFasCod() 
        {
            return FasCod;
        }
        public System.DateTime getPromFec() 
        {
            return PromFec;
        }
        public string getPromBanCod() 
        {
            return PromBanCod;
        }
        public string getPromAgeCod() 
        {
            return PromAgeCod;
        }
        public string getPromNPres() 
        {
            return PromNPres;
        }
        public decimal getPromInt() 
        {
            return PromInt;
        }
        public string getPromSeg() 
        {
            return PromSeg;
        }
        public string getPromPol() 
        {
            return PromPol;
        }
        public System.DateTime getPromFecEn() 
        {
            return PromFecEn;
        }
        public string getPromTip() 
        {
            return PromTip;
        }
        public decimal getPromPveG() 
        {
            return PromPveG;
        }
        public decimal getPromPveT() 
        {
            return PromPveT;
        }
        /// <summary>
        /// The getters for PromFLOb, PromDRON, PromFCPr, PromNExCP and PromFFinO follow their own
        /// order, which does not affect the SQL order.
        /// </summary>
        public System.DateTime getPromFLOb()
        {
            return PromFLOb;
        }
        public string getPromDRON()
        {
            return PromDRON;
        }

        public System.DateTime getPromFCPr()
        {
            return PromFCPr;
        }
        public string getPromNExCP()
        {
            return PromNExCP;
        }
        public System.DateTime getPromFFinO()
        {
            return PromFFinO;
        }

        public string getPromPluAn() 
        {
            return PromPluAn;
        }
        public string getPromMaes() 
        {
            return PromMaes;
        }
        public string getPNotNom() 
        {
            return PNotNom;
        }
        public string getPNotPer() 
        {
            return PNotPer;
        }
        public string getPNotDir() 
        {
            return PNotDir;
        }
        public long getPNotCPC() 
        {
            return PNotCPC;
        }
        public string getPNotTlf() 
        {
            return PNotTlf;
        }
        public string getPNotDomC() 
        {
            return PNotDomC;
        }
        /// <summary>
        /// The SC getters return the decimals of each group. A value that was never loaded or set
        /// comes back as 0.
        /// </summary>
        public decimal getSCVPSot() 
        {
            return SCVPSot;
        }
        public decimal getSCLPSot() 
        {
            return SCLPSot;
        }
        public decimal getSCOPSot() 
        {
            return SCOPSot;
        }
        public decimal getSCGPSot() 
        {
            return SCGPSot;
        }
        public decimal getSCTPSot() 
        {
            return SCTPSot;
        }
        public decimal getSCVPBaj() 
        {
            return SCVPBaj;
        }
        public decimal getSCLPBaj() 
        {
            return SCLPBaj;
        }
        public decimal getSCOPBaj() 
        {
            return SCOPBaj;
        }
        public decimal getSCGPBaj() 
        {
            return SCGPBaj;
        }
        public decimal getSCTPBaj() 
        {
            return SCTPBaj;
        }
        public decimal getSCVPEle()
        {
            return SCVPEle;
        }
        public decimal getSCLPEle()
        {
            return SCLPEle;
        }
        public decimal getSCOPEle()
        {
            return SCOPEle;
        }
        public decimal getSCGPEle()
        {
            return SCGPEle;
        }
        public decimal getSCTPEle()
        {
            return SCTPEle;
        }
        public decimal getSCVPCub()
        {
            return SCVPCub;
        }
        public decimal getSCLPCub()
        {
            return SCLPCub;
        }
        public decimal getSCOPCub()
        {
            return SCOPCub;
        }
        public decimal getSCGPCub()
        {
            return SCGPCub;
        }
        public decimal getSCTPCub()
        {
            return SCTPCub;
        }
        public int getUltCPSup() 
        {
            return UltCPSup;
        }
        public string getPromLL80() 
        {
            return PromLL80;
        }
        public string getPromCL80() 
        {
            return PromCL80;
        }
        /// <summary>
        /// Returns DateTime.MinValue when PromFecCRE has never been loaded or set.
        /// </summary>
        public System.DateTime getPromFecCRE() 
        {
            return PromFecCRE;
        }

        /// <summary>
        /// The Combo getters return 0 for a code that was never loaded or set.
        /// </summary>
        public int getComboDistritoCodigo()
        {
            return this.ComboDistritoCodigo;
        }
        public int getComboBarrioCodigo()
        {
            return this.ComboBarrioCodigo;
        }
        public int getComboPlusvaliaCodigo()
        {
            return this.ComboPlusvaliaCodigo;
        }

    }
}
