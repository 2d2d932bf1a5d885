/*
 * Maps one row of the facalb table onto an in-memory object and builds the SQL text that reads,
 * checks, inserts, updates, deletes or row-locks that row, passing each statement to the inherited
 * methods of GenericDataBaseElement. A row is identified by five fields (EMIBCOD, FCALBFAC,
 * PRRCOD, FNRO and FFEC), which getWhereCondition turns into the filter shared by every statement
 * except the insert. Callers set those key fields through the setters before calling read, exists,
 * Lock, update or delete. load copies every column of a fetched row into the fields, and write and
 * update send all of them back. Values are spliced straight into the statement text: strings in
 * single quotes after Converter.fixString, numbers unquoted via NumberUtil.toString, and dates via
 * DateUtil.getCompleteDateRepresentation.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.ImputacionCostos
{
    /// <summary>
    /// Holds all 36 columns of a facalb row as private fields, with one get and one set method per
    /// field and no other validation or derived state.
    /// </summary>
    public class FacAlbDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// These first five fields, through FFEC, form the row key used by getWhereCondition. Any
        /// field never set keeps its C# default: null for strings, 0 for numbers, and
        /// DateTime.MinValue for dates. That default value, not a database value, is what ends up
        /// in the SQL.
        /// </summary>
        private string EMIBCOD;
        private string FCALBFAC;
        private int PRRCOD;
        private string FNRO;
        /// <summary>
        /// FFEC is both a key column and a DateTime, so the equality test in getWhereCondition only
        /// matches when the value set here renders to the same literal as the stored one.
        /// </summary>
        private DateTime FFEC;
        private string FTIP;
        private string FNIF;
        private string FNOM;
        private string FDIR;
        private long FCP;
        private string FTIPIVA;
        private decimal FIMPI;
        private string FFPAG;
        private string FNROD;
        private DateTime FFECC;
        private decimal FPORR;
        private string FRETS;
        private string FFPRET;
        private int FULTREC;
        private int FULTLIN;
        private decimal FTOTIVA;
        private string FCOSTO;
        private long RETEPROV;
        private decimal RETEPOR;
        private string RETECOD;
        private string FRETPROM;
        private decimal FRETPOR;
        private decimal FDESCUA;
        private long FALBCONT;
        private int FDELEMP;
        private string FSERRET;
        private long FNRORET;
        private string FMONCOD;
        private decimal FTCAMBIO;
        private DateTime FFECTCAM;
        private decimal FIMPIO;
        
        /// <summary>
        /// Only forwards the database access object to the base class. No field is initialised
        /// here, so the key must be set through the setters before any query is run.
        /// </summary>
        public FacAlbDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
            
        }
            
        /// <summary>
        /// Selects every column of the row matching the current key and returns the result of the
        /// inherited read. The statement is rebuilt on each call, so it always reflects the key
        /// values set at that moment.
        /// </summary>
        public bool read()
        {
            String str = "select * from facalb where " + getWhereCondition();

            return read (str);
        }

		/// <summary>
		/// Runs the same select as read but hands it to the inherited exists. The two methods
		/// differ only in how the base class treats the result.
		/// </summary>
		public bool exists()
		{
            String str = "select * from facalb where " + getWhereCondition();

			return exists (str);
		}
        
        /// <summary>
        /// Copies each column of the current reader row into its field by column name. All 36
        /// columns are read, so a result set missing any of them cannot be loaded. The order of
        /// assignments has no effect because each column is looked up by name.
        /// </summary>
        internal override void load (NotNullDataReader reader)
        {
            // EMIBCOD is overwritten along with the rest of the key, so after a load the key
            // reflects the fetched row rather than what the caller set.
            EMIBCOD = reader.GetString("EMIBCOD");
            FCALBFAC = reader.GetString("FCALBFAC");
            PRRCOD = reader.GetInt32("PRRCOD");
            FNRO = reader.GetString("FNRO");
            FFEC = reader.GetDateTime("FFEC");
            FTIP = reader.GetString("FTIP");
            FNIF = reader.GetString("FNIF");
            FNOM = reader.GetString("FNOM");
            FDIR = reader.GetString("FDIR");
            FCP = reader.GetInt64("FCP");
            FTIPIVA = reader.GetString("FTIPIVA");
            FIMPI = reader.GetDecimal("FIMPI");
            FFPAG = reader.GetString("FFPAG");
            FNROD = reader.GetString("FNROD");
            FFECC = reader.GetDateTime("FFECC");
            FPORR = reader.GetDecimal("FPORR");
            FRETS = reader.GetString("FRETS");
            FFPRET = reader.GetString("FFPRET");
            FULTREC = reader.GetInt32("FULTREC");
            FULTLIN = reader.GetInt32("FULTLIN");
            FTOTIVA = reader.GetDecimal("FTOTIVA");
            FCOSTO = reader.GetString("FCOSTO");
            RETEPROV = reader.GetInt64("RETEPROV");
            RETEPOR = reader.GetDecimal("RETEPOR");
            RETECOD = reader.GetString("RETECOD");
            FRETPROM = reader.GetString("FRETPROM");
            FRETPOR = reader.GetDecimal("FRETPOR");
            FDESCUA = reader.GetDecimal("FDESCUA");
            FALBCONT = reader.GetInt64("FALBCONT");
            FDELEMP = reader.GetInt32("FDELEMP");
            FSERRET = reader.GetString("FSERRET");
            FNRORET = reader.GetInt64("FNRORET");
            FMONCOD = reader.GetString("FMONCOD");
            FTCAMBIO = reader.GetDecimal("FTCAMBIO");
            FFECTCAM = reader.GetDateTime("FFECTCAM");
            FIMPIO = reader.GetDecimal("FIMPIO");
            
        }

        /// <summary>
        /// Builds an insert that names all 36 columns and then lists their values in the same
        /// order. Adding or moving a column means editing both lists in step, or values land in the
        /// wrong column. Only string values get surrounding quotes here. Number and date helpers
        /// must return text that is already a valid SQL literal.
        /// </summary>
        public override void write()
        {
            String stmt = "insert into facalb(EMIBCOD,FCALBFAC,PRRCOD,FNRO,FFEC,FTIP,FNIF,FNOM,FDIR,FCP,FTIPIVA,FIMPI,FFPAG,FNROD,FFECC,FPORR,FRETS,FFPRET,FULTREC,FULTLIN,FTOTIVA,FCOSTO,RETEPROV,RETEPOR,RETECOD,FRETPROM,FRETPOR,FDESCUA,FALBCONT,FDELEMP,FSERRET,FNRORET,FMONCOD,FTCAMBIO,FFECTCAM,FIMPIO) values ('" + Persistence.Util.Converter.fixString(EMIBCOD) + "','" + Persistence.Util.Converter.fixString(FCALBFAC) + "'," + VelvoRia.Utils.NumberUtil.toString(PRRCOD) + ",'" + Persistence.Util.Converter.fixString(FNRO) + "'," + Persistence.Util.DateUtil.getCompleteDateRepresentation(FFEC) + ",'" + Persistence.Util.Converter.fixString(FTIP) + "','" + Persistence.Util.Converter.fixString(FNIF) + "','" + Persistence.Util.Converter.fixString(FNOM) + "','" + Persistence.Util.Converter.fixString(FDIR) + "'," + VelvoRia.Utils.NumberUtil.toString(FCP) + ",'" + Persistence.Util.Converter.fixString(FTIPIVA) + "'," + VelvoRia.Utils.NumberUtil.toString(FIMPI) + ",'" + Persistence.Util.Converter.fixString(FFPAG) + "','" + Persistence.Util.Converter.fixString(FNROD) + "'," + Persistence.Util.DateUtil.getCompleteDateRepresentation(FFECC) + "," + VelvoRia.Utils.NumberUtil.toString(FPORR) + ",'" + Persistence.Util.Converter.fixString(FRETS) + "','" + Persistence.Util.Converter.fixString(FFPRET) + "'," + VelvoRia.Utils.NumberUtil.toString(FULTREC) + "," + VelvoRia.Utils.NumberUtil.toString(FULTLIN) + "," + VelvoRia.Utils.NumberUtil.toString(FTOTIVA) + ",'" + Persistence.Util.Converter.fixString(FCOSTO) + "'," + VelvoRia.Utils.NumberUtil.toString(RETEPROV) + "," + VelvoRia.Utils.NumberUtil.toString(RETEPOR) + ",'" + Persistence.Util.Converter.fixString(RETECOD) + "','" + Persistence.Util.Converter.fixString(FRETPROM) + "'," + VelvoRia.Utils.NumberUtil.toString(FRETPOR) + "," + VelvoRia.Utils.NumberUtil.toString(FDESCUA) + "," + VelvoRia.Utils.NumberUtil.toString(FALBCONT) + "," + VelvoRia.Utils.NumberUtil.toString(FDELEMP) + ",'" + Persistence.Util.Converter.fixString(FSERRET) + "'," + VelvoRia.Utils.NumberUtil.toString(FNRORET) + ",'" + Persistence.Util.Converter.fixString(FMONCOD) + "'," + VelvoRia.Utils.NumberUtil.toString(FTCAMBIO) + "," + Persistence.Util.DateUtil.getCompleteDateRepresentation(FFECTCAM) + "," + VelvoRia.Utils.NumberUtil.toString(FIMPIO) + ")";
            // The inherited write executes the statement. Nothing here checks first whether a row
            // with the same key exists.
            write (stmt);
        }
            
        /// <summary>
        /// Sets every column, key columns included, and filters with getWhereCondition built from
        /// the same current fields. So changing a key field before calling update targets the row
        /// with the new key. It cannot move an existing row to a new key.
        /// </summary>
        public override void update()
        {
            // The set list mirrors the column order of write, and each value goes through the same
            // helper as in the insert, so both statements store identical text for the same field
            // values.
            String stmt = "update facalb set EMIBCOD = '" + Persistence.Util.Converter.fixString(EMIBCOD) + "', FCALBFAC = '" + Persistence.Util.Converter.fixString(FCALBFAC) + "', PRRCOD = " + VelvoRia.Utils.NumberUtil.toString(PRRCOD) + ", FNRO = '" + Persistence.Util.Converter.fixString(FNRO) + "', FFEC = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(FFEC) + ", FTIP = '" + Persistence.Util.Converter.fixString(FTIP) + "', FNIF = '" + Persistence.Util.Converter.fixString(FNIF) + "', FNOM = '" + Persistence.Util.Converter.fixString(FNOM) + "', FDIR = '" + Persistence.Util.Converter.fixString(FDIR) + "', FCP = " + VelvoRia.Utils.NumberUtil.toString(FCP) + ", FTIPIVA = '" + Persistence.Util.Converter.fixString(FTIPIVA) + "', FIMPI = " + VelvoRia.Utils.NumberUtil.toString(FIMPI) + ", FFPAG = '" + Persistence.Util.Converter.fixString(FFPAG) + "', FNROD = '" + Persistence.Util.Converter.fixString(FNROD) + "', FFECC = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(FFECC) + ", FPORR = " + VelvoRia.Utils.NumberUtil.toString(FPORR) + ", FRETS = '" + Persistence.Util.Converter.fixString(FRETS) + "', FFPRET = '" + Persistence.Util.Converter.fixString(FFPRET) + "', FULTREC = " + VelvoRia.Utils.NumberUtil.toString(FULTREC) + ", FULTLIN = " + VelvoRia.Utils.NumberUtil.toString(FULTLIN) + ", FTOTIVA = " + VelvoRia.Utils.NumberUtil.toString(FTOTIVA) + ", FCOSTO = '" + Persistence.Util.Converter.fixString(FCOSTO) + "', RETEPROV = " + VelvoRia.Utils.NumberUtil.toString(RETEPROV) + ", RETEPOR = " + VelvoRia.Utils.NumberUtil.toString(RETEPOR) + ", RETECOD = '" + Persistence.Util.Converter.fixString(RETECOD) + "', FRETPROM = '" + Persistence.Util.Converter.fixString(FRETPROM) + "', FRETPOR = " + VelvoRia.Utils.NumberUtil.toString(FRETPOR) + ", FDESCUA = " + VelvoRia.Utils.NumberUtil.toString(FDESCUA) + ", FALBCONT = " + VelvoRia.Utils.NumberUtil.toString(FALBCONT) + ", FDELEMP = " + VelvoRia.Utils.NumberUtil.toString(FDELEMP) + ", FSERRET = '" + Persistence.Util.Converter.fixString(FSERRET) + "', FNRORET = " + VelvoRia.Utils.NumberUtil.toString(FNRORET) + ", FMONCOD = '" + Persistence.Util.Converter.fixString(FMONCOD) + "', FTCAMBIO = " + VelvoRia.Utils.NumberUtil.toString(FTCAMBIO) + ", FFECTCAM = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(FFECTCAM) + ", FIMPIO = " + VelvoRia.Utils.NumberUtil.toString(FIMPIO) + " where " + getWhereCondition();
            update (stmt);
        }
            
        /// <summary>
        /// Removes the row matching the current key. Only the five key fields need to be set, since
        /// no other field enters the statement.
        /// </summary>
        public override void delete()
        {
            String stmt = "delete from facalb where " + getWhereCondition();
            delete (stmt);
        }    
        
        /// <summary>
        /// Issues the key select with "for update nowait", which asks the database to lock the
        /// matching row and to fail at once instead of waiting if another transaction holds it. The
        /// statement goes through the same inherited read that read() uses.
        /// </summary>
        public bool Lock()
        {
            String str = "select * from facalb where " + getWhereCondition() + " for update nowait";

            return read(str );
        }
        
        /// <summary>
        /// Joins the five key columns with "and", quoting the two strings and FNRO, leaving PRRCOD
        /// bare, and using the date helper for FFEC. For example, with EMIBCOD "A", FCALBFAC "F",
        /// PRRCOD 12 and FNRO "0007", where the helpers leave those values unchanged, it yields
        /// EMIBCOD = 'A' and FCALBFAC = 'F' and PRRCOD = 12 and FNRO = '0007' and FFEC = followed
        /// by the date literal.
        /// </summary>
        public String getWhereCondition()
        {
            // Because the result is public and built from fields at call time, callers composing
            // their own statements get the same filter as read, update, delete and Lock.
            String str = "EMIBCOD = '" + Persistence.Util.Converter.fixString(EMIBCOD) + "' and FCALBFAC = '" + Persistence.Util.Converter.fixString(FCALBFAC) + "' and PRRCOD = " + VelvoRia.Utils.NumberUtil.toString(PRRCOD) + " and FNRO = '" + Persistence.Util.Converter.fixString(FNRO) + "' and FFEC = " + Persistence.Util.DateUtil.getCompleteDateRepresentation(FFEC);

            return str;
        }
            
        /// <summary>
        /// Each setter only assigns its field, with no check and no database call. Changes reach
        /// the table only when write or update is called afterwards.
        /// </summary>
        public void setEMIBCOD (String EMIBCOD) 
        {
            this.EMIBCOD = EMIBCOD;
        }

        public void setFCALBFAC (String FCALBFAC) 
        {
            this.FCALBFAC = FCALBFAC;
        }

        public void setPRRCOD (int PRRCOD) 
        {
            this.PRRCOD = PRRCOD;
        }

        public void setFNRO (String FNRO) 
        {
            this.FNRO = FNRO;
        }

        /// <summary>
        /// Setting FFEC changes the key, so it changes which row read, exists, Lock, update and
        /// delete address.
        /// </summary>
        public void setFFEC (DateTime FFEC) 
        {
            this.FFEC = FFEC;
        }

        public void setFTIP (String FTIP) 
        {
            this.FTIP = FTIP;
        }

        public void setFNIF (String FNIF) 
        {
            this.FNIF = FNIF;
        }

        public void setFNOM (String FNOM) 
        {
            this.FNOM = FNOM;
        }

        public void setFDIR (String FDIR) 
        {
            this.FDIR = FDIR;
        }

        public void setFCP (long FCP) 
        {
            this.FCP = FCP;
        }

        public void setFTIPIVA (String FTIPIVA) 
        {
            this.FTIPIVA = FTIPIVA;
        }

        public void setFIMPI (decimal FIMPI) 
        {
            this.FIMPI = FIMPI;
        }

        public void setFFPAG (String FFPAG) 
        {
            this.FFPAG = FFPAG;
        }

        public void setFNROD (String FNROD) 
        {
            this.FNROD = FNROD;
        }

        /// <summary>
        /// FFECC, like FFEC, is written through getCompleteDateRepresentation, so the same
        /// rendering rules apply to it in insert and update.
        /// </summary>
        public void setFFECC (DateTime FFECC) 
        {
            this.FFECC = FFECC;
        }

        public void setFPORR (decimal FPORR) 
        {
            this.FPORR = FPORR;
        }

        public void setFRETS (String FRETS) 
        {
            this.FRETS = FRETS;
        }

        public void setFFPRET (String FFPRET) 
        {
            this.FFPRET = FFPRET;
        }

        public void setFULTREC (int FULTREC) 
        {
            this.FULTREC = FULTREC;
        }

        public void setFULTLIN (int FULTLIN) 
        {
            this.FULTLIN = FULTLIN;
        }

        public void setFTOTIVA (decimal FTOTIVA) 
        {
            this.FTOTIVA = FTOTIVA;
        }

        public void setFCOSTO (String FCOSTO) 
        {
            this.FCOSTO = FCOSTO;
        }

        public void setRETEPROV (long RETEPROV) 
        {
            this.RETEPROV = RETEPROV;
        }

        public void setRETEPOR (decimal RETEPOR) 
        {
            this.RETEPOR = RETEPOR;
        }

        public void setRETECOD (String RETECOD) 
        {
            this.RETECOD = RETECOD;
        }

        public void setFRETPROM (String FRETPROM) 
        {
            this.FRETPROM = FRETPROM;
        }

        public void setFRETPOR (decimal FRETPOR) 
        {
            this.FRETPOR = FRETPOR;
        }

        public void setFDESCUA (decimal FDESCUA) 
        {
            this.FDESCUA = FDESCUA;
        }

        public void setFALBCONT (long FALBCONT) 
        {
            this.FALBCONT = FALBCONT;
        }

        public void setFDELEMP (int FDELEMP) 
        {
            this.FDELEMP = FDELEMP;
        }

        public void setFSERRET (String FSERRET) 
        {
            this.FSERRET = FSERRET;
        }

        public void setFNRORET (long FNRORET) 
        {
            this.FNRORET = FNRORET;
        }

        public void setFMONCOD (String FMONCOD) 
        {
            this.FMONCOD = FMONCOD;
        }

        public void setFTCAMBIO (decimal FTCAMBIO) 
        {
            this.FTCAMBIO = FTCAMBIO;
        }

        /// <summary>
        /// FFECTCAM is the third date column. An unset value is inserted as whatever the date
        /// helper makes of DateTime.MinValue.
        /// </summary>
        public void setFFECTCAM (DateTime FFECTCAM) 
        {
            this.FFECTCAM = FFECTCAM;
        }

        public void setFIMPIO (decimal FIMPIO) 
        {
            this.FIMPIO = FIMPIO;
        }

        /// <summary>
        /// Each getter returns its field as loaded or last set. Until load runs or a setter is
        /// called, it returns the C# default for its type.
        /// </summary>
        public String getEMIBCOD () 
        {
            return EMIBCOD;
        }
        
        public String getFCALBFAC () 
        {
            return FCALBFAC;
        }
        
        public int getPRRCOD () 
        {
            return PRRCOD;
        }
        
        public String getFNRO () 
        {
            return FNRO;
        }
        
        public DateTime getFFEC () 
        {
            return FFEC;
        }
        
        public String getFTIP () 
        {
            return FTIP;
        }
        
        public String getFNIF () 
        {
            return FNIF;
        }
        
        public String getFNOM () 
        {
            return FNOM;
        }
        
        public String getFDIR () 
        {
            return FDIR;
        }
        
        public long getFCP () 
        {
            return FCP;
        }
        
        public String getFTIPIVA () 
        {
            return FTIPIVA;
        }
        
        public decimal getFIMPI () 
        {
            return FIMPI;
        }
        
        public String getFFPAG () 
        {
            return FFPAG;
        }
        
        public String getFNROD () 
        {
            return FNROD;
        }
        
        public DateTime getFFECC () 
        {
            return FFECC;
        }
        
        public decimal getFPORR () 
        {
            return FPORR;
        }
        
        public String getFRETS () 
        {
            return FRETS;
        }
        
        public String getFFPRET () 
        {
            return FFPRET;
        }
        
        public int getFULTREC () 
        {
            return FULTREC;
        }
        
        public int getFULTLIN () 
        {
            return FULTLIN;
        }
        
        public decimal getFTOTIVA () 
        {
            return FTOTIVA;
        }
        
        public String getFCOSTO () 
        {
            return FCOSTO;
        }
        
        public long getRETEPROV () 
        {
            return RETEPROV;
        }
        
        public decimal getRETEPOR () 
        {
            return RETEPOR;
        }
        
        public String getRETECOD () 
        {
            return RETECOD;
        }
        
        public String getFRETPROM () 
        {
            return FRETPROM;
        }
        
        public decimal getFRETPOR () 
        {
            return FRETPOR;
        }
        
        public decimal getFDESCUA () 
        {
            return FDESCUA;
        }
        
        public long getFALBCONT () 
        {
            return FALBCONT;
        }
        
        public int getFDELEMP () 
        {
            return FDELEMP;
        }
        
        public String getFSERRET () 
        {
            return FSERRET;
        }
        
        public long getFNRORET () 
        {
            return FNRORET;
        }
        
        public String getFMONCOD () 
        {
            return FMONCOD;
        }
        
        public decimal getFTCAMBIO () 
        {
            return FTCAMBIO;
        }
        
        public DateTime getFFECTCAM () 
        {
            return FFECTCAM;
        }
        
        /// <summary>
        /// FIMPIO is the last column in the insert and update lists, so a new column added after it
        /// must be appended in both statements as well as in load.
        /// </summary>
        public decimal getFIMPIO () 
        {
            return FIMPIO;
        }

    }
}
