/*
 * Maps one row of the reservas table to an object with one private field per column, and builds
 * the SQL text to read, test, insert, update, delete and lock that row. Each piece of text goes to
 * the GenericDataBaseElement method of the same name. EMIBCOD, RENRO and REREN make up the row
 * key. getWhereCondition turns them into the where clause used by read, exists, update, delete and
 * Lock, so those three fields must be set before any of these calls. load copies a reader row into
 * the fields, write and update render the fields back into SQL text, and the setters and getters
 * sit between callers and that state.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Promotora{

/// <summary>
/// Query database.
/// @version 1.0
/// </summary>
public class ReservasDataBase : GenericDataBaseElement
{    

    /// <summary>
    /// EMIBCOD, RENRO and REREN are the only fields used in getWhereCondition, so together they
    /// choose the row for read, exists, update, delete and Lock. EMIBCOD is compared as a quoted
    /// string and the other two as bare numbers.
    /// </summary>
    private String EMIBCOD;
    /// <summary>
    /// A long, so load reads it with GetInt64 and write and update emit it unquoted. Changing it
    /// after a load makes the next update or delete address the row with the new number, not the
    /// one that was loaded.
    /// </summary>
    private long RENRO;
    /// <summary>
    /// The third key part, read with GetInt32. Each key field also appears in update's set list, so
    /// the key columns are set to the same values the where clause matches, and update never moves
    /// a row to another key.
    /// </summary>
    private int REREN;
    /// <summary>
    /// String fields are null until a setter or load fills them. In write and update they pass
    /// through Converter.fixString and are then placed between single quotes.
    /// </summary>
    private String REPRCOD;
    private int REULTXT;
    /// <summary>
    /// DateTime fields are structs, so on an object whose dates were never set or loaded they hold
    /// DateTime.MinValue. write and update still send that value through
    /// DateUtil.getCompleteDateRepresentation.
    /// </summary>
    private System.DateTime RECIFEC;
    private int RENROVTONU;
    private int REINTFIN;
    private String REIVA;
    private int REF2ULT;
    private String REF2BANC;
    private String REF2AGEC;
    private String REF2CTA;
    private System.DateTime REMODFEC;
    private String REF2DC;
    private int REULTI;
    private String REEST;
    private System.DateTime REFFIN;
    private int REULAB1;
    /// <summary>
    /// Decimal fields are read with GetDecimal and written through NumberUtil.toString without
    /// quotes. The text that method returns therefore becomes the literal for a numeric column.
    /// </summary>
    private decimal REIMPIND;
    private int REULPRO;
    private decimal REF4IMP;
    private int REF4ULT;
    private String REF4BANC;
    private String REF4AGEC;
    private String REF4CTA;
    private String REF4DC;
    private int REULSE;
    private System.DateTime REFREV;
    private String REVCOD;
    private decimal REPRPVP;
    private String RESCR;
    private String RECDIR;
    /// <summary>
    /// One of the six long fields (RENRO, RECCP, RENROFCON, RENROFHI, RENROFF4, REPROVRET). They
    /// are the only fields read with GetInt64. As integers they keep no leading zeros.
    /// </summary>
    private long RECCP;
    private String RESERFCON;
    private long RENROFCON;
    private int REULCO;
    private String RETIPCON;
    private String RESERFHI;
    private long RENROFHI;
    private String RESERFF4;
    private long RENROFF4;
    private decimal REF4SUB;
    private decimal REF4FESC;
    private int REF5ULT;
    private String REF5BANC;
    private String REF5AGEC;
    private String REF5CTA;
    private String REF5DC;
    private decimal REF5FIIMP;
    private System.DateTime REF5FIFEC;
    private decimal REF5PSUBV;
    private String RETIP;
    private String RECOTIP;
    private String RECILUG;
    private decimal RECIHOR;
    private decimal REF1IMP;
    private String REOBS;
    private System.DateTime REAHFINI;
    private System.DateTime REAHFFIN;
    private decimal REAHPDTO;
    private decimal REAHPPEN;
    private decimal REAHIMPDTO;
    private decimal REAHIMPPEN;
    private decimal REAHIMP;
    private decimal REINDEM;
    private int REULPA;
    private String RETIPRET;
    private long REPROVRET;
    private decimal REPORRET;
    private String RECGIBI;
    private String RECGCOM;
    private String RECGOTR;
    private String RESUBALQ;
    private System.DateTime REFICO;
    private System.DateTime REFFCO;
    private String REFACT;
    private String RETCALC;
    private int RENMEN;
    private String RETCOB;
    private String RECOBMEN;
    private String REFPALQ;
    private String REIVAIBI;
    private String REIVACOM;
    private String REIVAOTR;
    private String REIPCULTM;
    private String REALBAN;
    private String REALAGE;
    private String REALDC;
    private String REALCTA;
    private System.DateTime RECITES;
    private System.DateTime REANALQ;
    private String REGRUVEN;
    /// <summary>
    /// The last field, and the last column in load, in write's column and value lists, and in
    /// update's set list. A new column has to be added to all of these places, in matching
    /// positions in write's two lists.
    /// </summary>
    private int CODIGOTERMINACION;

    /// <summary>
    /// Passes the DataBaseAccess to GenericDataBaseElement and sets no column field. Every field
    /// starts at its type default (null, 0 or DateTime.MinValue) until a setter or load changes it.
    /// </summary>
    public ReservasDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){
    }
  
    /// <summary>
    /// Prefixes the key condition with a select over all columns of reservas and returns the bool
    /// from the inherited read(String) unchanged. The key fields must hold the wanted row's values
    /// first. With unset keys the condition still compares against their defaults.
    /// </summary>
    public bool read(){
        // The key values become literal text in the query rather than separate parameters, so the
        // condition reflects the fields at the moment of this call.
        String query = "select * from reservas where " + getWhereCondition();
        return read(query);
    }
   
    /// <summary>
    /// Uses the same select text as read but passes it to the inherited exists(String). The two
    /// methods differ only in which base method receives the query.
    /// </summary>
    public bool exists(){
        // Rebuilt on every call, so a key changed between a read and an exists is picked up here.
        String query = "select * from reservas where " + getWhereCondition();
        return exists(query);
    }
   
    
    /// <summary>
    /// Copies each column of the reader's current row into the field of the same name. The reader
    /// getter matches the field's type: GetString, GetInt32, GetInt64, GetDecimal or GetDateTime.
    /// The key fields are overwritten too, so afterwards getWhereCondition points at the row that
    /// was actually read.
    /// </summary>
    internal override void load(NotNullDataReader reader){
        // The key columns are loaded first, in the same order getWhereCondition uses them.
        this.EMIBCOD = reader.GetString("EMIBCOD");
        this.RENRO = reader.GetInt64("RENRO");
        this.REREN = reader.GetInt32("REREN");
        this.REPRCOD = reader.GetString("REPRCOD");
        this.REULTXT = reader.GetInt32("REULTXT");
        // RECIFEC is the first DateTime column. Like every DateTime here it is read with
        // GetDateTime, and the value is handled by NotNullDataReader, not by this class.
        this.RECIFEC = reader.GetDateTime("RECIFEC");
        this.RENROVTONU = reader.GetInt32("RENROVTONU");
        this.REINTFIN = reader.GetInt32("REINTFIN");
        // String columns are stored exactly as GetString returns them. This class does no trimming
        // or padding.
        this.REIVA = reader.GetString("REIVA");
        this.REF2ULT = reader.GetInt32("REF2ULT");
        this.REF2BANC = reader.GetString("REF2BANC");
        this.REF2AGEC = reader.GetString("REF2AGEC");
        this.REF2CTA = reader.GetString("REF2CTA");
        this.REMODFEC = reader.GetDateTime("REMODFEC");
        this.REF2DC = reader.GetString("REF2DC");
        this.REULTI = reader.GetInt32("REULTI");
        this.REEST = reader.GetString("REEST");
        this.REFFIN = reader.GetDateTime("REFFIN");
        this.REULAB1 = reader.GetInt32("REULAB1");
        // REIMPIND is the first decimal column. Decimal columns keep the precision the reader
        // supplies until NumberUtil.toString renders them on write or update.
        this.REIMPIND = reader.GetDecimal("REIMPIND");
        this.REULPRO = reader.GetInt32("REULPRO");
        this.REF4IMP = reader.GetDecimal("REF4IMP");
        this.REF4ULT = reader.GetInt32("REF4ULT");
        this.REF4BANC = reader.GetString("REF4BANC");
        this.REF4AGEC = reader.GetString("REF4AGEC");
        this.REF4CTA = reader.GetString("REF4CTA");
        this.REF4DC = reader.GetString("REF4DC");
        this.REULSE = reader.GetInt32("REULSE");
        this.REFREV = reader.GetDateTime("REFREV");
        this.REVCOD = reader.GetString("REVCOD");
        this.REPRPVP = reader.GetDecimal("REPRPVP");
        this.RESCR = reader.GetString("RESCR");
        this.RECDIR = reader.GetString("RECDIR");
        this.RECCP = reader.GetInt64("RECCP");
        this.RESERFCON = reader.GetString("RESERFCON");
        this.RENROFCON = reader.GetInt64("RENROFCON");
        this.REULCO = reader.GetInt32("REULCO");
        this.RETIPCON = reader.GetString("RETIPCON");
        this.RESERFHI = reader.GetString("RESERFHI");
        this.RENROFHI = reader.GetInt64("RENROFHI");
        this.RESERFF4 = reader.GetString("RESERFF4");
        this.RENROFF4 = reader.GetInt64("RENROFF4");
        this.REF4SUB = reader.GetDecimal("REF4SUB");
        this.REF4FESC = reader.GetDecimal("REF4FESC");
        this.REF5ULT = reader.GetInt32("REF5ULT");
        this.REF5BANC = reader.GetString("REF5BANC");
        this.REF5AGEC = reader.GetString("REF5AGEC");
        this.REF5CTA = reader.GetString("REF5CTA");
        this.REF5DC = reader.GetString("REF5DC");
        this.REF5FIIMP = reader.GetDecimal("REF5FIIMP");
        this.REF5FIFEC = reader.GetDateTime("REF5FIFEC");
        this.REF5PSUBV = reader.GetDecimal("REF5PSUBV");
        this.RETIP = reader.GetString("RETIP");
        this.RECOTIP = reader.GetString("RECOTIP");
        this.RECILUG = reader.GetString("RECILUG");
        this.RECIHOR = reader.GetDecimal("RECIHOR");
        this.REF1IMP = reader.GetDecimal("REF1IMP");
        this.REOBS = reader.GetString("REOBS");
        this.REAHFINI = reader.GetDateTime("REAHFINI");
        this.REAHFFIN = reader.GetDateTime("REAHFFIN");
        this.REAHPDTO = reader.GetDecimal("REAHPDTO");
        this.REAHPPEN = reader.GetDecimal("REAHPPEN");
        this.REAHIMPDTO = reader.GetDecimal("REAHIMPDTO");
        this.REAHIMPPEN = reader.GetDecimal("REAHIMPPEN");
        this.REAHIMP = reader.GetDecimal("REAHIMP");
        this.REINDEM = reader.GetDecimal("REINDEM");
        this.REULPA = reader.GetInt32("REULPA");
        this.RETIPRET = reader.GetString("RETIPRET");
        this.REPROVRET = reader.GetInt64("REPROVRET");
        this.REPORRET = reader.GetDecimal("REPORRET");
        this.RECGIBI = reader.GetString("RECGIBI");
        this.RECGCOM = reader.GetString("RECGCOM");
        this.RECGOTR = reader.GetString("RECGOTR");
        this.RESUBALQ = reader.GetString("RESUBALQ");
        this.REFICO = reader.GetDateTime("REFICO");
        this.REFFCO = reader.GetDateTime("REFFCO");
        this.REFACT = reader.GetString("REFACT");
        this.RETCALC = reader.GetString("RETCALC");
        this.RENMEN = reader.GetInt32("RENMEN");
        this.RETCOB = reader.GetString("RETCOB");
        this.RECOBMEN = reader.GetString("RECOBMEN");
        this.REFPALQ = reader.GetString("REFPALQ");
        this.REIVAIBI = reader.GetString("REIVAIBI");
        this.REIVACOM = reader.GetString("REIVACOM");
        this.REIVAOTR = reader.GetString("REIVAOTR");
        this.REIPCULTM = reader.GetString("REIPCULTM");
        this.REALBAN = reader.GetString("REALBAN");
        this.REALAGE = reader.GetString("REALAGE");
        this.REALDC = reader.GetString("REALDC");
        this.REALCTA = reader.GetString("REALCTA");
        this.RECITES = reader.GetDateTime("RECITES");
        this.REANALQ = reader.GetDateTime("REANALQ");
        this.REGRUVEN = reader.GetString("REGRUVEN");
        // The last column read. Keep this list in step with the field list, write's column list
        // and update's set list whenever a column is added or removed.
        this.CODIGOTERMINACION = reader.GetInt32("CODIGOTERMINACION");
    }
    

    /// <summary>
    /// Builds one insert that names the columns first and lists the values second, so the nth value
    /// must belong to the nth column. Strings are quoted, while numbers and dates are left bare.
    /// Example: if fixString returns X for EMIBCOD and NumberUtil.toString returns 7 and 2 for
    /// RENRO and REREN, the values list begins ('X',7,2,. There is no existence check beforehand;
    /// callers who need one can call exists first.
    /// </summary>
    public override void write(){
        // Around a string value the text is ",'" and "',", but numbers and dates use bare commas.
        // When editing one column, keep its quote pair and its neighbours' commas intact, or every
        // later value shifts into the wrong column.
        String command = "insert into reservas(EMIBCOD,RENRO,REREN,REPRCOD,REULTXT,RECIFEC,RENROVTONU,REINTFIN,REIVA,REF2ULT,REF2BANC,REF2AGEC,REF2CTA,REMODFEC,REF2DC,REULTI,REEST,REFFIN,REULAB1,REIMPIND,REULPRO,REF4IMP,REF4ULT,REF4BANC,REF4AGEC,REF4CTA,REF4DC,REULSE,REFREV,REVCOD,REPRPVP,RESCR,RECDIR,RECCP,RESERFCON,RENROFCON,REULCO,RETIPCON,RESERFHI,RENROFHI,RESERFF4,RENROFF4,REF4SUB,REF4FESC,REF5ULT,REF5BANC,REF5AGEC,REF5CTA,REF5DC,REF5FIIMP,REF5FIFEC,REF5PSUBV,RETIP,RECOTIP,RECILUG,RECIHOR,REF1IMP,REOBS,REAHFINI,REAHFFIN,REAHPDTO,REAHPPEN,REAHIMPDTO,REAHIMPPEN,REAHIMP,REINDEM,REULPA,RETIPRET,REPROVRET,REPORRET,RECGIBI,RECGCOM,RECGOTR,RESUBALQ,REFICO,REFFCO,REFACT,RETCALC,RENMEN,RETCOB,RECOBMEN,REFPALQ,REIVAIBI,REIVACOM,REIVAOTR,REIPCULTM,REALBAN,REALAGE,REALDC,REALCTA,RECITES,REANALQ,REGRUVEN,CODIGOTERMINACION) values ('" + Converter.fixString(this.EMIBCOD) + "'," + NumberUtil.toString(this.RENRO) + "," + NumberUtil.toString(this.REREN) + ",'" + Converter.fixString(this.REPRCOD) + "'," + NumberUtil.toString(this.REULTXT) + "," + DateUtil.getCompleteDateRepresentation(this.RECIFEC) + "," + NumberUtil.toString(this.RENROVTONU) + "," + NumberUtil.toString(this.REINTFIN) + ",'" + Converter.fixString(this.REIVA) + "'," + NumberUtil.toString(this.REF2ULT) + ",'" + Converter.fixString(this.REF2BANC) + "','" + Converter.fixString(this.REF2AGEC) + "','" + Converter.fixString(this.REF2CTA) + "'," + DateUtil.getCompleteDateRepresentation(this.REMODFEC) + ",'" + Converter.fixString(this.REF2DC) + "'," + NumberUtil.toString(this.REULTI) + ",'" + Converter.fixString(this.REEST) + "'," + DateUtil.getCompleteDateRepresentation(this.REFFIN) + "," + NumberUtil.toString(this.REULAB1) + "," + NumberUtil.toString(this.REIMPIND) + "," + NumberUtil.toString(this.REULPRO) + "," + NumberUtil.toString(this.REF4IMP) + "," + NumberUtil.toString(this.REF4ULT) + ",'" + Converter.fixString(this.REF4BANC) + "','" + Converter.fixString(this.REF4AGEC) + "','" + Converter.fixString(this.REF4CTA) + "','" + Converter.fixString(this.REF4DC) + "'," + NumberUtil.toString(this.REULSE) + "," + DateUtil.getCompleteDateRepresentation(this.REFREV) + ",'" + Converter.fixString(this.REVCOD) + "'," + NumberUtil.toString(this.REPRPVP) + ",'" + Converter.fixString(this.RESCR) + "','" + Converter.fixString(this.RECDIR) + "'," + NumberUtil.toString(this.RECCP) + ",'" + Converter.fixString(this.RESERFCON) + "'," + NumberUtil.toString(this.RENROFCON) + "," + NumberUtil.toString(this.REULCO) + ",'" + Converter.fixString(this.RETIPCON) + "','" + Converter.fixString(this.RESERFHI) + "'," + NumberUtil.toString(this.RENROFHI) + ",'" + Converter.fixString(this.RESERFF4) + "'," + NumberUtil.toString(this.RENROFF4) + "," + NumberUtil.toString(this.REF4SUB) + "," + NumberUtil.toString(this.REF4FESC) + "," + NumberUtil.toString(this.REF5ULT) + ",'" + Converter.fixString(this.REF5BANC) + "','" + Converter.fixString(this.REF5AGEC) + "','" + Converter.fixString(this.REF5CTA) + "','" + Converter.fixString(this.REF5DC) + "'," + NumberUtil.toString(this.REF5FIIMP) + "," + DateUtil.getCompleteDateRepresentation(this.REF5FIFEC) + "," + NumberUtil.toString(this.REF5PSUBV) + ",'" + Converter.fixString(this.RETIP) + "','" + Converter.fixString(this.RECOTIP) + "','" + Converter.fixString(this.RECILUG) + "'," + NumberUtil.toString(this.RECIHOR) + "," + NumberUtil.toString(this.REF1IMP) + ",'" + Converter.fixString(this.REOBS) + "'," + DateUtil.getCompleteDateRepresentation(this.REAHFINI) + "," + DateUtil.getCompleteDateRepresentation(this.REAHFFIN) + "," + NumberUtil.toString(this.REAHPDTO) + "," + NumberUtil.toString(this.REAHPPEN) + "," + NumberUtil.toString(this.REAHIMPDTO) + "," + NumberUtil.toString(this.REAHIMPPEN) + "," + NumberUtil.toString(this.REAHIMP) + "," + NumberUtil.toString(this.REINDEM) + "," + NumberUtil.toString(this.REULPA) + ",'" + Converter.fixString(this.RETIPRET) + "'," + NumberUtil.toString(this.REPROVRET) + "," + NumberUtil.toString(this.REPORRET) + ",'" + Converter.fixString(this.RECGIBI) + "','" + Converter.fixString(this.RECGCOM) + "','" + Converter.fixString(this.RECGOTR) + "','" + Converter.fixString(this.RESUBALQ) + "'," + DateUtil.getCompleteDateRepresentation(this.REFICO) + "," + DateUtil.getCompleteDateRepresentation(this.REFFCO) + ",'" + Converter.fixString(this.REFACT) + "','" + Converter.fixString(this.RETCALC) + "'," + NumberUtil.toString(this.RENMEN) + ",'" + Converter.fixString(this.RETCOB) + "','" + Converter.fixString(this.RECOBMEN) + "','" + Converter.fixString(this.REFPALQ) + "','" + Converter.fixString(this.REIVAIBI) + "','" + Converter.fixString(this.REIVACOM) + "','" + Converter.fixString(this.REIVAOTR) + "','" + Converter.fixString(this.REIPCULTM) + "','" + Converter.fixString(this.REALBAN) + "','" + Converter.fixString(this.REALAGE) + "','" + Converter.fixString(this.REALDC) + "','" + Converter.fixString(this.REALCTA) + "'," + DateUtil.getCompleteDateRepresentation(this.RECITES) + "," + DateUtil.getCompleteDateRepresentation(this.REANALQ) + ",'" + Converter.fixString(this.REGRUVEN) + "'," + NumberUtil.toString(this.CODIGOTERMINACION) + ")";
        // Every field is sent, including any still at its default because it was never set or
        // loaded.
        write(command);
    }
    

    /// <summary>
    /// Rewrites every column of the row chosen by getWhereCondition with the current field values,
    /// using the same quoting rules as write, and passes the text to the inherited update(String).
    /// Fields left at their defaults overwrite stored data, so load the row (or set every field)
    /// before changing a few and calling update.
    /// </summary>
    public override void update(){
        // Each "column = value" pair after the first starts with a comma, and the where clause is
        // appended last. Dropping or doubling a comma while editing one column breaks the whole
        // command.
        String command = "update reservas set EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "', RENRO = " + NumberUtil.toString(this.RENRO) + ", REREN = " + NumberUtil.toString(this.REREN) + ", REPRCOD = '" + Converter.fixString(this.REPRCOD) + "', REULTXT = " + NumberUtil.toString(this.REULTXT) + ", RECIFEC = " + DateUtil.getCompleteDateRepresentation(this.RECIFEC) + ", RENROVTONU = " + NumberUtil.toString(this.RENROVTONU) + ", REINTFIN = " + NumberUtil.toString(this.REINTFIN) + ", REIVA = '" + Converter.fixString(this.REIVA) + "', REF2ULT = " + NumberUtil.toString(this.REF2ULT) + ", REF2BANC = '" + Converter.fixString(this.REF2BANC) + "', REF2AGEC = '" + Converter.fixString(this.REF2AGEC) + "', REF2CTA = '" + Converter.fixString(this.REF2CTA) + "', REMODFEC = " + DateUtil.getCompleteDateRepresentation(this.REMODFEC) + ", REF2DC = '" + Converter.fixString(this.REF2DC) + "', REULTI = " + NumberUtil.toString(this.REULTI) + ", REEST = '" + Converter.fixString(this.REEST) + "', REFFIN = " + DateUtil.getCompleteDateRepresentation(this.REFFIN) + ", REULAB1 = " + NumberUtil.toString(this.REULAB1) + ", REIMPIND = " + NumberUtil.toString(this.REIMPIND) + ", REULPRO = " + NumberUtil.toString(this.REULPRO) + ", REF4IMP = " + NumberUtil.toString(this.REF4IMP) + ", REF4ULT = " + NumberUtil.toString(this.REF4ULT) + ", REF4BANC = '" + Converter.fixString(this.REF4BANC) + "', REF4AGEC = '" + Converter.fixString(this.REF4AGEC) + "', REF4CTA = '" + Converter.fixString(this.REF4CTA) + "', REF4DC = '" + Converter.fixString(this.REF4DC) + "', REULSE = " + NumberUtil.toString(this.REULSE) + ", REFREV = " + DateUtil.getCompleteDateRepresentation(this.REFREV) + ", REVCOD = '" + Converter.fixString(this.REVCOD) + "', REPRPVP = " + NumberUtil.toString(this.REPRPVP) + ", RESCR = '" + Converter.fixString(this.RESCR) + "', RECDIR = '" + Converter.fixString(this.RECDIR) + "', RECCP = " + NumberUtil.toString(this.RECCP) + ", RESERFCON = '" + Converter.fixString(this.RESERFCON) + "', RENROFCON = " + NumberUtil.toString(this.RENROFCON) + ", REULCO = " + NumberUtil.toString(this.REULCO) + ", RETIPCON = '" + Converter.fixString(this.RETIPCON) + "', RESERFHI = '" + Converter.fixString(this.RESERFHI) + "', RENROFHI = " + NumberUtil.toString(this.RENROFHI) + ", RESERFF4 = '" + Converter.fixString(this.RESERFF4) + "', RENROFF4 = " + NumberUtil.toString(this.RENROFF4) + ", REF4SUB = " + NumberUtil.toString(this.REF4SUB) + ", REF4FESC = " + NumberUtil.toString(this.REF4FESC) + ", REF5ULT = " + NumberUtil.toString(this.REF5ULT) + ", REF5BANC = '" + Converter.fixString(this.REF5BANC) + "', REF5AGEC = '" + Converter.fixString(this.REF5AGEC) + "', REF5CTA = '" + Converter.fixString(this.REF5CTA) + "', REF5DC = '" + Converter.fixString(this.REF5DC) + "', REF5FIIMP = " + NumberUtil.toString(this.REF5FIIMP) + ", REF5FIFEC = " + DateUtil.getCompleteDateRepresentation(this.REF5FIFEC) + ", REF5PSUBV = " + NumberUtil.toString(this.REF5PSUBV) + ", RETIP = '" + Converter.fixString(this.RETIP) + "', RECOTIP = '" + Converter.fixString(this.RECOTIP) + "', RECILUG = '" + Converter.fixString(this.RECILUG) + "', RECIHOR = " + NumberUtil.toString(this.RECIHOR) + ", REF1IMP = " + NumberUtil.toString(this.REF1IMP) + ", REOBS = '" + Converter.fixString(this.REOBS) + "', REAHFINI = " + DateUtil.getCompleteDateRepresentation(this.REAHFINI) + ", REAHFFIN = " + DateUtil.getCompleteDateRepresentation(this.REAHFFIN) + ", REAHPDTO = " + NumberUtil.toString(this.REAHPDTO) + ", REAHPPEN = " + NumberUtil.toString(this.REAHPPEN) + ", REAHIMPDTO = " + NumberUtil.toString(this.REAHIMPDTO) + ", REAHIMPPEN = " + NumberUtil.toString(this.REAHIMPPEN) + ", REAHIMP = " + NumberUtil.toString(this.REAHIMP) + ", REINDEM = " + NumberUtil.toString(this.REINDEM) + ", REULPA = " + NumberUtil.toString(this.REULPA) + ", RETIPRET = '" + Converter.fixString(this.RETIPRET) + "', REPROVRET = " + NumberUtil.toString(this.REPROVRET) + ", REPORRET = " + NumberUtil.toString(this.REPORRET) + ", RECGIBI = '" + Converter.fixString(this.RECGIBI) + "', RECGCOM = '" + Converter.fixString(this.RECGCOM) + "', RECGOTR = '" + Converter.fixString(this.RECGOTR) + "', RESUBALQ = '" + Converter.fixString(this.RESUBALQ) + "', REFICO = " + DateUtil.getCompleteDateRepresentation(this.REFICO) + ", REFFCO = " + DateUtil.getCompleteDateRepresentation(this.REFFCO) + ", REFACT = '" + Converter.fixString(this.REFACT) + "', RETCALC = '" + Converter.fixString(this.RETCALC) + "', RENMEN = " + NumberUtil.toString(this.RENMEN) + ", RETCOB = '" + Converter.fixString(this.RETCOB) + "', RECOBMEN = '" + Converter.fixString(this.RECOBMEN) + "', REFPALQ = '" + Converter.fixString(this.REFPALQ) + "', REIVAIBI = '" + Converter.fixString(this.REIVAIBI) + "', REIVACOM = '" + Converter.fixString(this.REIVACOM) + "', REIVAOTR = '" + Converter.fixString(this.REIVAOTR) + "', REIPCULTM = '" + Converter.fixString(this.REIPCULTM) + "', REALBAN = '" + Converter.fixString(this.REALBAN) + "', REALAGE = '" + Converter.fixString(this.REALAGE) + "', REALDC = '" + Converter.fixString(this.REALDC) + "', REALCTA = '" + Converter.fixString(this.REALCTA) + "', RECITES = " + DateUtil.getCompleteDateRepresentation(this.RECITES) + ", REANALQ = " + DateUtil.getCompleteDateRepresentation(this.REANALQ) + ", REGRUVEN = '" + Converter.fixString(this.REGRUVEN) + "', CODIGOTERMINACION = " + NumberUtil.toString(this.CODIGOTERMINACION) + " where " + getWhereCondition();
        update(command);
    }
   

    /// <summary>
    /// Removes through the inherited delete(String) whichever rows match the three key fields. Only
    /// the key fields affect this command, so the other fields may hold anything.
    /// </summary>
    public override void delete(){
        // Uses the same condition as read, so it acts on every row whose EMIBCOD, RENRO and REREN
        // all match.
        String command = "delete from reservas where " + getWhereCondition();
        delete(command);
    }

    /// <summary>
    /// Appends "for update nowait" to the keyed select. In databases that support it, this locks
    /// the matching row and raises an error at once, instead of waiting, when another session
    /// already holds the lock. The query goes through the same inherited read(String), so the bool
    /// means the same as it does for read.
    /// </summary>
    public bool Lock(){
        // Without nowait, this call would block for as long as another session kept the row
        // locked.
        String query = "select * from reservas where " + getWhereCondition() + " for update nowait";
        return read(query);
    }
    
    /// <summary>
    /// Joins the three key fields with "and": EMIBCOD after Converter.fixString between single
    /// quotes, RENRO and REREN after NumberUtil.toString and unquoted. Example: if fixString
    /// returns A and NumberUtil.toString returns 5 and 1, the result is EMIBCOD = 'A' and RENRO = 5
    /// and REREN = 1. It is public, and read, exists, update, delete and Lock each call it when
    /// building their text.
    /// </summary>
    public String getWhereCondition(){
        string condition;      
        // Computed from the current fields on every call; nothing is cached. A key changed by a
        // setter is therefore used by the next keyed call.
        condition = "EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "' and RENRO = " + NumberUtil.toString(this.RENRO) + " and REREN = " + NumberUtil.toString(this.REREN);
        return condition;
    }
    
    /// <summary>
    /// The setters are plain assignments with no checks. Setting EMIBCOD, RENRO or REREN changes
    /// which row the next read, exists, update, delete or Lock addresses.
    /// </summary>
    public void setEMIBCOD(String EMIBCOD) {
        this.EMIBCOD = EMIBCOD;
    }
    /// <summary>
    /// Changing this after a load, then calling update, targets the row carrying the new number,
    /// not the loaded one.
    /// </summary>
    public void setRENRO(long RENRO) {
        this.RENRO = RENRO;
    }
    /// <summary>
    /// Set all three key fields before a keyed call. Any that stay unset remain null or 0 and are
    /// still written into the where clause.
    /// </summary>
    public void setREREN(int REREN) {
        this.REREN = REREN;
    }
    /// <summary>
    /// From here on the setters only change what write and update will send. None of them touches
    /// the where clause, and nothing reaches the database until one of those methods runs.
    /// </summary>
    public void setREPRCOD(String REPRCOD) {
        this.REPRCOD = REPRCOD;
    }
    public void setREULTXT(int REULTXT) {
        this.REULTXT = REULTXT;
    }
    /// <summary>
    /// DateTime setters store the value with no range check, so any DateTime, DateTime.MinValue
    /// included, reaches DateUtil.getCompleteDateRepresentation on the next write or update.
    /// </summary>
    public void setRECIFEC(System.DateTime RECIFEC) {
        this.RECIFEC = RECIFEC;
    }
    public void setRENROVTONU(int RENROVTONU) {
        this.RENROVTONU = RENROVTONU;
    }
    public void setREINTFIN(int REINTFIN) {
        this.REINTFIN = REINTFIN;
    }
    public void setREIVA(String REIVA) {
        this.REIVA = REIVA;
    }
    public void setREF2ULT(int REF2ULT) {
        this.REF2ULT = REF2ULT;
    }
    public void setREF2BANC(String REF2BANC) {
        this.REF2BANC = REF2BANC;
    }
    public void setREF2AGEC(String REF2AGEC) {
        this.REF2AGEC = REF2AGEC;
    }
    public void setREF2CTA(String REF2CTA) {
        this.REF2CTA = REF2CTA;
    }
    public void setREMODFEC(System.DateTime REMODFEC) {
        this.REMODFEC = REMODFEC;
    }
    public void setREF2DC(String REF2DC) {
        this.REF2DC = REF2DC;
    }
    public void setREULTI(int REULTI) {
        this.REULTI = REULTI;
    }
    public void setREEST(String REEST) {
        this.REEST = REEST;
    }
    public void setREFFIN(System.DateTime REFFIN) {
        this.REFFIN = REFFIN;
    }
    public void setREULAB1(int REULAB1) {
        this.REULAB1 = REULAB1;
    }
    /// <summary>
    /// Decimal setters keep whatever precision the caller passes. How much of it appears in the SQL
    /// text depends on NumberUtil.toString.
    /// </summary>
    public void setREIMPIND(decimal REIMPIND) {
        this.REIMPIND = REIMPIND;
    }
    public void setREULPRO(int REULPRO) {
        this.REULPRO = REULPRO;
    }
    public void setREF4IMP(decimal REF4IMP) {
        this.REF4IMP = REF4IMP;
    }
    public void setREF4ULT(int REF4ULT) {
        this.REF4ULT = REF4ULT;
    }
    public void setREF4BANC(String REF4BANC) {
        this.REF4BANC = REF4BANC;
    }
    public void setREF4AGEC(String REF4AGEC) {
        this.REF4AGEC = REF4AGEC;
    }
    public void setREF4CTA(String REF4CTA) {
        this.REF4CTA = REF4CTA;
    }
    public void setREF4DC(String REF4DC) {
        this.REF4DC = REF4DC;
    }
    public void setREULSE(int REULSE) {
        this.REULSE = REULSE;
    }
    public void setREFREV(System.DateTime REFREV) {
        this.REFREV = REFREV;
    }
    public void setREVCOD(String REVCOD) {
        this.REVCOD = REVCOD;
    }
    public void setREPRPVP(decimal REPRPVP) {
        this.REPRPVP = REPRPVP;
    }
    public void setRESCR(String RESCR) {
        this.RESCR = RESCR;
    }
    public void setRECDIR(String RECDIR) {
        this.RECDIR = RECDIR;
    }
    /// <summary>
    /// The long setters keep the full 64-bit range. load fills these fields with GetInt64, so
    /// reading a row replaces anything set here.
    /// </summary>
    public void setRECCP(long RECCP) {
        this.RECCP = RECCP;
    }
    public void setRESERFCON(String RESERFCON) {
        this.RESERFCON = RESERFCON;
    }
    public void setRENROFCON(long RENROFCON) {
        this.RENROFCON = RENROFCON;
    }
    public void setREULCO(int REULCO) {
        this.REULCO = REULCO;
    }
    public void setRETIPCON(String RETIPCON) {
        this.RETIPCON = RETIPCON;
    }
    public void setRESERFHI(String RESERFHI) {
        this.RESERFHI = RESERFHI;
    }
    public void setRENROFHI(long RENROFHI) {
        this.RENROFHI = RENROFHI;
    }
    public void setRESERFF4(String RESERFF4) {
        this.RESERFF4 = RESERFF4;
    }
    public void setRENROFF4(long RENROFF4) {
        this.RENROFF4 = RENROFF4;
    }
    public void setREF4SUB(decimal REF4SUB) {
        this.REF4SUB = REF4SUB;
    }
    public void setREF4FESC(decimal REF4FESC) {
        this.REF4FESC = REF4FESC;
    }
    public void setREF5ULT(int REF5ULT) {
        this.REF5ULT = REF5ULT;
    }
    public void setREF5BANC(String REF5BANC) {
        this.REF5BANC = REF5BANC;
    }
    public void setREF5AGEC(String REF5AGEC) {
        this.REF5AGEC = REF5AGEC;
    }
    public void setREF5CTA(String REF5CTA) {
        this.REF5CTA = REF5CTA;
    }
    public void setREF5DC(String REF5DC) {
        this.REF5DC = REF5DC;
    }
    public void setREF5FIIMP(decimal REF5FIIMP) {
        this.REF5FIIMP = REF5FIIMP;
    }
    public void setREF5FIFEC(System.DateTime REF5FIFEC) {
        this.REF5FIFEC = REF5FIFEC;
    }
    public void setREF5PSUBV(decimal REF5PSUBV) {
        this.REF5PSUBV = REF5PSUBV;
    }
    public void setRETIP(String RETIP) {
        this.RETIP = RETIP;
    }
    public void setRECOTIP(String RECOTIP) {
        this.RECOTIP = RECOTIP;
    }
    public void setRECILUG(String RECILUG) {
        this.RECILUG = RECILUG;
    }
    public void setRECIHOR(decimal RECIHOR) {
        this.RECIHOR = RECIHOR;
    }
    public void setREF1IMP(decimal REF1IMP) {
        this.REF1IMP = REF1IMP;
    }
    /// <summary>
    /// Passes through Converter.fixString and single quotes like every other string; no length
    /// limit is applied by this class.
    /// </summary>
    public void setREOBS(String REOBS) {
        this.REOBS = REOBS;
    }
    public void setREAHFINI(System.DateTime REAHFINI) {
        this.REAHFINI = REAHFINI;
    }
    public void setREAHFFIN(System.DateTime REAHFFIN) {
        this.REAHFFIN = REAHFFIN;
    }
    public void setREAHPDTO(decimal REAHPDTO) {
        this.REAHPDTO = REAHPDTO;
    }
    public void setREAHPPEN(decimal REAHPPEN) {
        this.REAHPPEN = REAHPPEN;
    }
    public void setREAHIMPDTO(decimal REAHIMPDTO) {
        this.REAHIMPDTO = REAHIMPDTO;
    }
    public void setREAHIMPPEN(decimal REAHIMPPEN) {
        this.REAHIMPPEN = REAHIMPPEN;
    }
    public void setREAHIMP(decimal REAHIMP) {
        this.REAHIMP = REAHIMP;
    }
    public void setREINDEM(decimal REINDEM) {
        this.REINDEM = REINDEM;
    }
    public void setREULPA(int REULPA) {
        this.REULPA = REULPA;
    }
    public void setRETIPRET(String RETIPRET) {
        this.RETIPRET = RETIPRET;
    }
    public void setREPROVRET(long REPROVRET) {
        this.REPROVRET = REPROVRET;
    }
    public void setREPORRET(decimal REPORRET) {
        this.REPORRET = REPORRET;
    }
    public void setRECGIBI(String RECGIBI) {
        this.RECGIBI = RECGIBI;
    }
    public void setRECGCOM(String RECGCOM) {
        this.RECGCOM = RECGCOM;
    }
    public void setRECGOTR(String RECGOTR) {
        this.RECGOTR = RECGOTR;
    }
    public void setRESUBALQ(String RESUBALQ) {
        this.RESUBALQ = RESUBALQ;
    }
    public void setREFICO(System.DateTime REFICO) {
        this.REFICO = REFICO;
    }
    public void setREFFCO(System.DateTime REFFCO) {
        this.REFFCO = REFFCO;
    }
    public void setREFACT(String REFACT) {
        this.REFACT = REFACT;
    }
    public void setRETCALC(String RETCALC) {
        this.RETCALC = RETCALC;
    }
    public void setRENMEN(int RENMEN) {
        this.RENMEN = RENMEN;
    }
    public void setRETCOB(String RETCOB) {
        this.RETCOB = RETCOB;
    }
    public void setRECOBMEN(String RECOBMEN) {
        this.RECOBMEN = RECOBMEN;
    }
    public void setREFPALQ(String REFPALQ) {
        this.REFPALQ = REFPALQ;
    }
    public void setREIVAIBI(String REIVAIBI) {
        this.REIVAIBI = REIVAIBI;
    }
    public void setREIVACOM(String REIVACOM) {
        this.REIVACOM = REIVACOM;
    }
    public void setREIVAOTR(String REIVAOTR) {
        this.REIVAOTR = REIVAOTR;
    }
    public void setREIPCULTM(String REIPCULTM) {
        this.REIPCULTM = REIPCULTM;
    }
    public void setREALBAN(String REALBAN) {
        this.REALBAN = REALBAN;
    }
    public void setREALAGE(String REALAGE) {
        this.REALAGE = REALAGE;
    }
    public void setREALDC(String REALDC) {
        this.REALDC = REALDC;
    }
    public void setREALCTA(String REALCTA) {
        this.REALCTA = REALCTA;
    }
    public void setRECITES(System.DateTime RECITES) {
        this.RECITES = RECITES;
    }
    public void setREANALQ(System.DateTime REANALQ) {
        this.REANALQ = REANALQ;
    }
    public void setREGRUVEN(String REGRUVEN) {
        this.REGRUVEN = REGRUVEN;
    }
    /// <summary>
    /// The last setter, for the column that ends write's value list and update's set list.
    /// </summary>
    public void setCODIGOTERMINACION(int CODIGOTERMINACION) {
        this.CODIGOTERMINACION = CODIGOTERMINACION;
    }
    /// <summary>
    /// Getters return the stored field as it is: the last value set or loaded, or the type default
    /// if neither has happened. For strings this is the same reference that was stored.
    /// </summary>
    public String getEMIBCOD() {
        return EMIBCOD;
    }   
    /// <summary>
    /// Returns the key part used unquoted in getWhereCondition. It reflects the loaded value only
    /// until setRENRO is called.
    /// </summary>
    public long getRENRO() {
        return RENRO;
    }   
    /// <summary>
    /// Returns the third key part. Together with getEMIBCOD and getRENRO it shows exactly what the
    /// next keyed command will match.
    /// </summary>
    public int getREREN() {
        return REREN;
    }   
    public String getREPRCOD() {
        return REPRCOD;
    }   
    public int getREULTXT() {
        return REULTXT;
    }   
    /// <summary>
    /// DateTime getters return a copy of the struct. To change what write or update send, call the
    /// matching setter.
    /// </summary>
    public System.DateTime getRECIFEC() {
        return RECIFEC;
    }   
    public int getRENROVTONU() {
        return RENROVTONU;
    }   
    public int getREINTFIN() {
        return REINTFIN;
    }   
    public String getREIVA() {
        return REIVA;
    }   
    public int getREF2ULT() {
        return REF2ULT;
    }   
    public String getREF2BANC() {
        return REF2BANC;
    }   
    public String getREF2AGEC() {
        return REF2AGEC;
    }   
    public String getREF2CTA() {
        return REF2CTA;
    }   
    public System.DateTime getREMODFEC() {
        return REMODFEC;
    }   
    public String getREF2DC() {
        return REF2DC;
    }   
    public int getREULTI() {
        return REULTI;
    }   
    public String getREEST() {
        return REEST;
    }   
    public System.DateTime getREFFIN() {
        return REFFIN;
    }   
    public int getREULAB1() {
        return REULAB1;
    }   
    /// <summary>
    /// Decimal getters return the value without rounding; any formatting happens only when
    /// NumberUtil.toString builds SQL text.
    /// </summary>
    public decimal getREIMPIND() {
        return REIMPIND;
    }   
    public int getREULPRO() {
        return REULPRO;
    }   
    public decimal getREF4IMP() {
        return REF4IMP;
    }   
    public int getREF4ULT() {
        return REF4ULT;
    }   
    public String getREF4BANC() {
        return REF4BANC;
    }   
    public String getREF4AGEC() {
        return REF4AGEC;
    }   
    public String getREF4CTA() {
        return REF4CTA;
    }   
    public String getREF4DC() {
        return REF4DC;
    }   
    public int getREULSE() {
        return REULSE;
    }   
    public System.DateTime getREFREV() {
        return REFREV;
    }   
    public String getREVCOD() {
        return REVCOD;
    }   
    public decimal getREPRPVP() {
        return REPRPVP;
    }   
    public String getRESCR() {
        return RESCR;
    }   
    public String getRECDIR() {
        return RECDIR;
    }   
    public long getRECCP() {
        return RECCP;
    }   
    public String getRESERFCON() {
        return RESERFCON;
    }   
    public long getRENROFCON() {
        return RENROFCON;
    }   
    public int getREULCO() {
        return REULCO;
    }   
    public String getRETIPCON() {
        return RETIPCON;
    }   
    public String getRESERFHI() {
        return RESERFHI;
    }   
    public long getRENROFHI() {
        return RENROFHI;
    }   
    public String getRESERFF4() {
        return RESERFF4;
    }   
    public long getRENROFF4() {
        return RENROFF4;
    }   
    public decimal getREF4SUB() {
        return REF4SUB;
    }   
    public decimal getREF4FESC() {
        return REF4FESC;
    }   
    public int getREF5ULT() {
        return REF5ULT;
    }   
    public String getREF5BANC() {
        return REF5BANC;
    }   
    public String getREF5AGEC() {
        return REF5AGEC;
    }   
    public String getREF5CTA() {
        return REF5CTA;
    }   
    public String getREF5DC() {
        return REF5DC;
    }   
    public decimal getREF5FIIMP() {
        return REF5FIIMP;
    }   
    public System.DateTime getREF5FIFEC() {
        return REF5FIFEC;
    }   
    public decimal getREF5PSUBV() {
        return REF5PSUBV;
    }   
    public String getRETIP() {
        return RETIP;
    }   
    public String getRECOTIP() {
        return RECOTIP;
    }   
    public String getRECILUG() {
        return RECILUG;
    }   
    public decimal getRECIHOR() {
        return RECIHOR;
    }   
    public decimal getREF1IMP() {
        return REF1IMP;
    }   
    public String getREOBS() {
        return REOBS;
    }   
    public System.DateTime getREAHFINI() {
        return REAHFINI;
    }   
    public System.DateTime getREAHFFIN() {
        return REAHFFIN;
    }   
    public decimal getREAHPDTO() {
        return REAHPDTO;
    }   
    public decimal getREAHPPEN() {
        return REAHPPEN;
    }   
    public decimal getREAHIMPDTO() {
        return REAHIMPDTO;
    }   
    public decimal getREAHIMPPEN() {
        return REAHIMPPEN;
    }   
    public decimal getREAHIMP() {
        return REAHIMP;
    }   
    public decimal getREINDEM() {
        return REINDEM;
    }   
    public int getREULPA() {
        return REULPA;
    }   
    public String getRETIPRET() {
        return RETIPRET;
    }   
    public long getREPROVRET() {
        return REPROVRET;
    }   
    public decimal getREPORRET() {
        return REPORRET;
    }   
    public String getRECGIBI() {
        return RECGIBI;
    }   
    public String getRECGCOM() {
        return RECGCOM;
    }   
    public String getRECGOTR() {
        return RECGOTR;
    }   
    public String getRESUBALQ() {
        return RESUBALQ;
    }   
    public System.DateTime getREFICO() {
        return REFICO;
    }   
    public System.DateTime getREFFCO() {
        return REFFCO;
    }   
    public String getREFACT() {
        return REFACT;
    }   
    public String getRETCALC() {
        return RETCALC;
    }   
    public int getRENMEN() {
        return RENMEN;
    }   
    public String getRETCOB() {
        return RETCOB;
    }   
    public String getRECOBMEN() {
        return RECOBMEN;
    }   
    public String getREFPALQ() {
        return REFPALQ;
    }   
    public String getREIVAIBI() {
        return REIVAIBI;
    }   
    public String getREIVACOM() {
        return REIVACOM;
    }   
    public String getREIVAOTR() {
        return REIVAOTR;
    }   
    public String getREIPCULTM() {
        return REIPCULTM;
    }   
    public String getREALBAN() {
        return REALBAN;
    }   
    public String getREALAGE() {
        return REALAGE;
    }   
    public String getREALDC() {
        return REALDC;
    }   
    public String getREALCTA() {
        return REALCTA;
    }   
    public System.DateTime getRECITES() {
        return RECITES;
    }   
    public System.DateTime getREANALQ() {
        return REANALQ;
    }   
    public String getREGRUVEN() {
        return REGRUVEN;
    }   
    /// <summary>
    /// The last getter, returning the final column read by load.
    /// </summary>
    public int getCODIGOTERMINACION() {
        return CODIGOTERMINACION;
    }   

}// End of ReservasDataBase.cs

} // package
