/*
 * Maps one row of the retsop table to fields and back. It builds SQL text by string concatenation
 * and hands it to the inherited read, exists, write, update and delete overloads. A caller sets
 * the key fields EMIBCOD, RCORDEN and RCFEC, then calls read or exists, whose query filters on
 * getWhereCondition, and load copies each returned column into its matching field. write inserts
 * every retsop field as a new row, update overwrites every column of the row matched by the
 * current key values, and delete removes that row. A second group of FS fields is filled only by
 * loadCompras from a reader the caller supplies, is exposed only through getters, and never
 * appears in any SQL this class builds.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.Contabilidad {
    /// <summary>
    /// One instance holds one row's values at a time. load overwrites every retsop field, but each
    /// setter changes only its own field, so reusing an instance for another row keeps earlier
    /// values in any field not set again.
    /// </summary>
    public class RetSopDataBase:GenericDataBaseElement
    {
        /// <summary>
        /// EMIBCOD, RCORDEN and RCFEC are the only fields read by getWhereCondition, so they decide
        /// which row read, exists, update and delete act on, and they are read at the moment each
        /// call is made.
        /// </summary>
        private string        EMIBCOD;
		private long          RCORDEN;
		/// <summary>
		/// As a DateTime, RCFEC holds DateTime.MinValue until it is set or loaded, and that value
		/// would be formatted into the where clause unchanged.
		/// </summary>
		private DateTime      RCFEC;
		/// <summary>
		/// From here to RCINFORMARSRI each field mirrors one retsop column, declared in the same
		/// order as the column list in write. Strings start as null, numbers as zero and dates as
		/// DateTime.MinValue until set or loaded.
		/// </summary>
		private int           RCPRO;
		private string        RCNRO;
		private string        RCSUSTRIB;
		private string        RCDEVIVA;
		private string        RCTIPOPR;
		private string        RCIDPR;
		private string        RCCODTC;
		private DateTime      RCFECREG;
		private string        RCCVESTNRO;
		private string        RCCVPENRO;
		private string        RCCVSEC;
		private DateTime      RCCVFEC;
		private string        RCCVAUT;
		private string        RCCVFCAD;
		private decimal       RCBICERO;
		private decimal       RCBIGIVA;
		/// <summary>
		/// RCCPORIVA, RCCRETIVABC, RCCRETIVASER and RCRENTAPOR are int and read with GetInt32,
		/// while the amounts beside them are decimal. Changing a column's type means changing the
		/// field, its reader call, its setter and its getter together.
		/// </summary>
		private int           RCCPORIVA;
		private decimal       RCMONTOIVA;
		private decimal       RCMONIVABC;
		private int           RCCRETIVABC;
		private decimal       RCMRETIVABC;
		private decimal       RCMONIVASER;
		private int           RCCRETIVASER;
		private decimal       RCRENTABI;
		private int           RCRENTAPOR;
		private decimal       RCRENTAMON;
		private string        RCRENTANRORET;
		private string        RCRENTASEC;
		private string        RCCOMPRETAUT;
		private DateTime      RCCOMPRETFE;
		private string        RCCOMPMODTIPO;
		private string        RCCOMPMODNRO;
		private string        RCCOMPMODSEC;
		private string        RCCOMPMODAUT;
		private DateTime      RCFECHAANULAC;
		private DateTime      RCFECHAEMISION;
		private string        RSEJERIVA;
		/// <summary>
		/// RSASIRIVA and RSASIRIRPF are long and read with GetInt64, paired with the string fields
		/// RSEJERIVA and RSEJERIRPF declared just before each.
		/// </summary>
		private long          RSASIRIVA;
		private string        RSEJERIRPF;
		private long          RSASIRIRPF;
		/// <summary>
		/// RCMRETIVASER sits after the RS fields rather than beside RCMONIVASER, and write, update
		/// and load all follow this position, so the insert column list places it after RSASIRIRPF.
		/// </summary>
		private decimal       RCMRETIVASER;
		private string        RCRENTAEST;
		private string        RCCOMPMODEST;
		private string        RCRENTACON;
		private string        RCINFORMARSRI;
				
		/// <summary>
		/// The FS fields have getters but no setters, are filled only by loadCompras, and are never
		/// written by write or update, so they hold values taken from some other result set, not
		/// stored in retsop by this class.
		/// </summary>
		private string   FSEMIBCOD;
		private long     FSORDEN;
		private DateTime FSFEC;
		private string   FSEJE;
		private long     FSASI;
		private int      FSMOV;
		/// <summary>
		/// FSFECAST, like the other FS dates, stays DateTime.MinValue unless loadCompras has run.
		/// </summary>
		private DateTime  FSFECAST;

        /// <summary>
        /// Only forwards the access object to the base class; no field is set, so every key field
        /// starts at its default until a setter or load runs.
        /// </summary>
        public RetSopDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }
    
        /// <summary>
        /// The where clause is built from the current key fields, so the three key setters must run
        /// first. The bool comes straight from the inherited read overload.
        /// </summary>
        public bool read()
        {
            // The select uses *, so the reader carries every column; load picks columns by name,
            // so their order in the table does not matter here.
            string SqlText="select * from retsop where "+getWhereCondition();
            return read(SqlText);
        }
    
        /// <summary>
        /// Uses the same query text as read; the two differ only in which inherited overload
        /// receives it.
        /// </summary>
        public bool exists()
        {
            string SqlText="select * from retsop where "+getWhereCondition();
            return exists(SqlText);
        }
    
        /// <summary>
        /// Overrides the base class's load and copies each retsop column into its field. Each
        /// reader getter must match the field's type: GetString for string, GetInt64 for long,
        /// GetInt32 for int, GetDecimal for decimal and GetDateTime for DateTime.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // The key columns come first, so after load, getWhereCondition points at the row just
            // read, and a following update or delete targets that same row.
            EMIBCOD = reader.GetString("EMIBCOD");
            RCORDEN = reader.GetInt64("RCORDEN");
            RCFEC = reader.GetDateTime("RCFEC");
            RCPRO = reader.GetInt32("RCPRO");
            RCNRO = reader.GetString("RCNRO");
            RCSUSTRIB = reader.GetString("RCSUSTRIB");
            RCDEVIVA = reader.GetString("RCDEVIVA");
            RCTIPOPR = reader.GetString("RCTIPOPR");
            RCIDPR = reader.GetString("RCIDPR");
            RCCODTC = reader.GetString("RCCODTC");
            RCFECREG = reader.GetDateTime("RCFECREG");
            RCCVESTNRO = reader.GetString("RCCVESTNRO");
            RCCVPENRO = reader.GetString("RCCVPENRO");
            RCCVSEC = reader.GetString("RCCVSEC");
            RCCVFEC = reader.GetDateTime("RCCVFEC");
            RCCVAUT = reader.GetString("RCCVAUT");
            RCCVFCAD = reader.GetString("RCCVFCAD");
            // The decimal amount columns from RCBICERO onward are read with GetDecimal; their
            // values go back into SQL through NumberUtil.toString in write and update.
            RCBICERO = reader.GetDecimal("RCBICERO");
            RCBIGIVA = reader.GetDecimal("RCBIGIVA");
            RCCPORIVA = reader.GetInt32("RCCPORIVA");
            RCMONTOIVA = reader.GetDecimal("RCMONTOIVA");
            RCMONIVABC = reader.GetDecimal("RCMONIVABC");
            RCCRETIVABC = reader.GetInt32("RCCRETIVABC");
            RCMRETIVABC = reader.GetDecimal("RCMRETIVABC");
            RCMONIVASER = reader.GetDecimal("RCMONIVASER");
            RCCRETIVASER = reader.GetInt32("RCCRETIVASER");
            RCRENTABI = reader.GetDecimal("RCRENTABI");
            RCRENTAPOR = reader.GetInt32("RCRENTAPOR");
            RCRENTAMON = reader.GetDecimal("RCRENTAMON");
            RCRENTANRORET = reader.GetString("RCRENTANRORET");
            RCRENTASEC = reader.GetString("RCRENTASEC");
            RCCOMPRETAUT = reader.GetString("RCCOMPRETAUT");
            RCCOMPRETFE = reader.GetDateTime("RCCOMPRETFE");
            RCCOMPMODTIPO = reader.GetString("RCCOMPMODTIPO");
            RCCOMPMODNRO = reader.GetString("RCCOMPMODNRO");
            RCCOMPMODSEC = reader.GetString("RCCOMPMODSEC");
            RCCOMPMODAUT = reader.GetString("RCCOMPMODAUT");
            RCFECHAANULAC = reader.GetDateTime("RCFECHAANULAC");
            RCFECHAEMISION = reader.GetDateTime("RCFECHAEMISION");
            // The RS pair columns are read as string then long, matching the declared types of
            // RSEJERIVA and RSASIRIVA.
            RSEJERIVA = reader.GetString("RSEJERIVA");
            RSASIRIVA = reader.GetInt64("RSASIRIVA");
            RSEJERIRPF = reader.GetString("RSEJERIRPF");
            RSASIRIRPF = reader.GetInt64("RSASIRIRPF");
            RCMRETIVASER = reader.GetDecimal("RCMRETIVASER");
            RCRENTAEST = reader.GetString("RCRENTAEST");
            RCCOMPMODEST = reader.GetString("RCCOMPMODEST");
            RCRENTACON = reader.GetString("RCRENTACON");
            // RCINFORMARSRI is the last retsop column. Any new column needs a line here plus
            // matching entries in write, update, the fields, the setters and the getters.
            RCINFORMARSRI = reader.GetString("RCINFORMARSRI");
            
        }

        /// <summary>
        /// Public, not an override. It reads seven FS-named columns from a reader the caller
        /// positions, so that reader must expose all seven names. It touches only FS fields, so
        /// calling it after load on the same row leaves the retsop values intact.
        /// </summary>
        public void loadCompras(NotNullDataReader reader)
        {
            FSEMIBCOD = reader.GetString("FSEMIBCOD");
            FSORDEN = reader.GetInt64("FSORDEN");
            FSFEC = reader.GetDateTime("FSFEC");
            FSEJE = reader.GetString("FSEJE");
            FSASI = reader.GetInt64("FSASI");
            FSMOV = reader.GetInt32("FSMOV");
            FSFECAST = reader.GetDateTime("FSFECAST");
        }

        /// <summary>
        /// Inserts a new row built from every retsop field, including the three key fields, so all
        /// of them should be set or loaded first. Nothing here checks whether a row with the same
        /// key already exists; exists can be called beforehand for that.
        /// </summary>
        public override void write()
        {
            // Values are appended in exactly the order of the column list, so the nth value lands
            // in the nth column. String fields are wrapped in single quotes around
            // Converter.fixString output, while dates and numbers are inserted unquoted. Adding a
            // column means adding it at the same position in both lists.
            string SqlText="insert into retsop(EMIBCOD,RCORDEN,RCFEC,RCPRO,RCNRO,RCSUSTRIB,RCDEVIVA,RCTIPOPR,RCIDPR,RCCODTC,RCFECREG,RCCVESTNRO,RCCVPENRO,RCCVSEC,RCCVFEC,RCCVAUT,RCCVFCAD,RCBICERO,RCBIGIVA,RCCPORIVA,RCMONTOIVA,RCMONIVABC,RCCRETIVABC,RCMRETIVABC,RCMONIVASER,RCCRETIVASER,RCRENTABI,RCRENTAPOR,RCRENTAMON,RCRENTANRORET,RCRENTASEC,RCCOMPRETAUT,RCCOMPRETFE,RCCOMPMODTIPO,RCCOMPMODNRO,RCCOMPMODSEC,RCCOMPMODAUT,RCFECHAANULAC,RCFECHAEMISION,RSEJERIVA,RSASIRIVA,RSEJERIRPF,RSASIRIRPF,RCMRETIVASER,RCRENTAEST,RCCOMPMODEST,RCRENTACON,RCINFORMARSRI) values "+
                            "('"+Converter.fixString(EMIBCOD)+"'"+
         ","+NumberUtil.toString(RCORDEN)+""+
         ","+DateUtil.getDateRepresentation(RCFEC)+""+
         ","+NumberUtil.toString(RCPRO)+""+
         ",'"+Converter.fixString(RCNRO)+"'"+
         ",'"+Converter.fixString(RCSUSTRIB)+"'"+
         ",'"+Converter.fixString(RCDEVIVA)+"'"+
         ",'"+Converter.fixString(RCTIPOPR)+"'"+
         ",'"+Converter.fixString(RCIDPR)+"'"+
         ",'"+Converter.fixString(RCCODTC)+"'"+
         ","+DateUtil.getDateRepresentation(RCFECREG)+""+
         ",'"+Converter.fixString(RCCVESTNRO)+"'"+
         ",'"+Converter.fixString(RCCVPENRO)+"'"+
         ",'"+Converter.fixString(RCCVSEC)+"'"+
         ","+DateUtil.getDateRepresentation(RCCVFEC)+""+
         ",'"+Converter.fixString(RCCVAUT)+"'"+
         ",'"+Converter.fixString(RCCVFCAD)+"'"+
         ","+NumberUtil.toString(RCBICERO)+""+
         ","+NumberUtil.toString(RCBIGIVA)+""+
         ","+NumberUtil.toString(RCCPORIVA)+""+
         ","+NumberUtil.toString(RCMONTOIVA)+""+
         ","+NumberUtil.toString(RCMONIVABC)+""+
         ","+NumberUtil.toString(RCCRETIVABC)+""+
         ","+NumberUtil.toString(RCMRETIVABC)+""+
         ","+NumberUtil.toString(RCMONIVASER)+""+
         ","+NumberUtil.toString(RCCRETIVASER)+""+
         ","+NumberUtil.toString(RCRENTABI)+""+
         ","+NumberUtil.toString(RCRENTAPOR)+""+
         ","+NumberUtil.toString(RCRENTAMON)+""+
         ",'"+Converter.fixString(RCRENTANRORET)+"'"+
         ",'"+Converter.fixString(RCRENTASEC)+"'"+
         ",'"+Converter.fixString(RCCOMPRETAUT)+"'"+
         ","+DateUtil.getDateRepresentation(RCCOMPRETFE)+""+
         ",'"+Converter.fixString(RCCOMPMODTIPO)+"'"+
         ",'"+Converter.fixString(RCCOMPMODNRO)+"'"+
         ",'"+Converter.fixString(RCCOMPMODSEC)+"'"+
         ",'"+Converter.fixString(RCCOMPMODAUT)+"'"+
         ","+DateUtil.getDateRepresentation(RCFECHAANULAC)+""+
         ","+DateUtil.getDateRepresentation(RCFECHAEMISION)+""+
         ",'"+Converter.fixString(RSEJERIVA)+"'"+
         ","+NumberUtil.toString(RSASIRIVA)+""+
         ",'"+Converter.fixString(RSEJERIRPF)+"'"+
         ","+NumberUtil.toString(RSASIRIRPF)+""+
         ","+NumberUtil.toString(RCMRETIVASER)+""+
         ",'"+Converter.fixString(RCRENTAEST)+"'"+
         ",'"+Converter.fixString(RCCOMPMODEST)+"'"+
         ",'"+Converter.fixString(RCRENTACON)+"'"+
         ",'"+Converter.fixString(RCINFORMARSRI)+"')";
            // The finished insert text goes to the inherited write overload, which runs it.
            write(SqlText);
        }

        /// <summary>
        /// Rewrites every column of the matched row. Because the SET list and the where clause read
        /// the same fields, changing EMIBCOD, RCORDEN or RCFEC before update changes which row is
        /// matched; it does not rename the key of a row loaded earlier.
        /// </summary>
        public override void update()
        {
            // Each column is assigned in the same quoting style as write: quoted fixString output
            // for strings, bare formatted text for numbers and dates. The key columns are set to
            // the very values the where clause filters on.
            string SqlText="update retsop set " +
                           "EMIBCOD = '"+Converter.fixString(EMIBCOD)+"'" +
         ", RCORDEN = "+NumberUtil.toString(RCORDEN)+"" +
         ", RCFEC = "+DateUtil.getDateRepresentation(RCFEC)+"" +
         ", RCPRO = "+NumberUtil.toString(RCPRO)+"" +
         ", RCNRO = '"+Converter.fixString(RCNRO)+"'" +
         ", RCSUSTRIB = '"+Converter.fixString(RCSUSTRIB)+"'" +
         ", RCDEVIVA = '"+Converter.fixString(RCDEVIVA)+"'" +
         ", RCTIPOPR = '"+Converter.fixString(RCTIPOPR)+"'" +
         ", RCIDPR = '"+Converter.fixString(RCIDPR)+"'" +
         ", RCCODTC = '"+Converter.fixString(RCCODTC)+"'" +
         ", RCFECREG = "+DateUtil.getDateRepresentation(RCFECREG)+"" +
         ", RCCVESTNRO = '"+Converter.fixString(RCCVESTNRO)+"'" +
         ", RCCVPENRO = '"+Converter.fixString(RCCVPENRO)+"'" +
         ", RCCVSEC = '"+Converter.fixString(RCCVSEC)+"'" +
         ", RCCVFEC = "+DateUtil.getDateRepresentation(RCCVFEC)+"" +
         ", RCCVAUT = '"+Converter.fixString(RCCVAUT)+"'" +
         ", RCCVFCAD = '"+Converter.fixString(RCCVFCAD)+"'" +
         ", RCBICERO = "+NumberUtil.toString(RCBICERO)+"" +
         ", RCBIGIVA = "+NumberUtil.toString(RCBIGIVA)+"" +
         ", RCCPORIVA = "+NumberUtil.toString(RCCPORIVA)+"" +
         ", RCMONTOIVA = "+NumberUtil.toString(RCMONTOIVA)+"" +
         ", RCMONIVABC = "+NumberUtil.toString(RCMONIVABC)+"" +
         ", RCCRETIVABC = "+NumberUtil.toString(RCCRETIVABC)+"" +
         ", RCMRETIVABC = "+NumberUtil.toString(RCMRETIVABC)+"" +
         ", RCMONIVASER = "+NumberUtil.toString(RCMONIVASER)+"" +
         ", RCCRETIVASER = "+NumberUtil.toString(RCCRETIVASER)+"" +
         ", RCRENTABI = "+NumberUtil.toString(RCRENTABI)+"" +
         ", RCRENTAPOR = "+NumberUtil.toString(RCRENTAPOR)+"" +
         ", RCRENTAMON = "+NumberUtil.toString(RCRENTAMON)+"" +
         ", RCRENTANRORET = '"+Converter.fixString(RCRENTANRORET)+"'" +
         ", RCRENTASEC = '"+Converter.fixString(RCRENTASEC)+"'" +
         ", RCCOMPRETAUT = '"+Converter.fixString(RCCOMPRETAUT)+"'" +
         ", RCCOMPRETFE = "+DateUtil.getDateRepresentation(RCCOMPRETFE)+"" +
         ", RCCOMPMODTIPO = '"+Converter.fixString(RCCOMPMODTIPO)+"'" +
         ", RCCOMPMODNRO = '"+Converter.fixString(RCCOMPMODNRO)+"'" +
         ", RCCOMPMODSEC = '"+Converter.fixString(RCCOMPMODSEC)+"'" +
         ", RCCOMPMODAUT = '"+Converter.fixString(RCCOMPMODAUT)+"'" +
         ", RCFECHAANULAC = "+DateUtil.getDateRepresentation(RCFECHAANULAC)+"" +
         ", RCFECHAEMISION = "+DateUtil.getDateRepresentation(RCFECHAEMISION)+"" +
         ", RSEJERIVA = '"+Converter.fixString(RSEJERIVA)+"'" +
         ", RSASIRIVA = "+NumberUtil.toString(RSASIRIVA)+"" +
         ", RSEJERIRPF = '"+Converter.fixString(RSEJERIRPF)+"'" +
         ", RSASIRIRPF = "+NumberUtil.toString(RSASIRIRPF)+"" +
         ", RCMRETIVASER = "+NumberUtil.toString(RCMRETIVASER)+"" +
         ", RCRENTAEST = '"+Converter.fixString(RCRENTAEST)+"'" +
         ", RCCOMPMODEST = '"+Converter.fixString(RCCOMPMODEST)+"'" +
         ", RCRENTACON = '"+Converter.fixString(RCRENTACON)+"'" +
         ", RCINFORMARSRI = '"+Converter.fixString(RCINFORMARSRI)+"'" +
                           " where "+getWhereCondition();
            // The where clause is appended last, after the full SET list, and the text goes to the
            // inherited update overload.
            update(SqlText);
        }

        /// <summary>
        /// Deletes by the current key fields only; the other fields are ignored, and the object
        /// keeps its values after the call.
        /// </summary>
        public override void delete()
        {
            string SqlText="delete from retsop where "+getWhereCondition();
            delete(SqlText);
        }

        /// <summary>
        /// The single source of the key filter for read, exists, update and delete, rebuilt on
        /// every call from the current field values. The result has the shape EMIBCOD = '…' and
        /// RCORDEN = … and RCFEC = …, with only the string value quoted. For example, with RCORDEN
        /// set to 7, the middle clause is " and RCORDEN = " followed by NumberUtil.toString(7).
        /// </summary>
        public string getWhereCondition()
        {
            string whereCondition=""+
                           "EMIBCOD = '"+Converter.fixString(EMIBCOD)+"'" +
    " and RCORDEN = "+NumberUtil.toString(RCORDEN)+"" +
    " and RCFEC = "+DateUtil.getDateRepresentation(RCFEC)+"";
            // The string carries no leading "where"; every caller adds " where " itself before
            // appending it.
            return whereCondition;
        }
    
        /// <summary>
        /// This is the first of the three key setters. It changes which row keyed calls target, and
        /// it only stores the value; nothing reaches the database until a keyed call or write runs.
        /// </summary>
        public void setEMIBCOD(string EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;                   
        }
    
        /// <summary>
        /// RCORDEN is the second key part and is formatted through NumberUtil in the where clause.
        /// </summary>
        public void setRCORDEN(long RCORDEN)
        {
            this.RCORDEN = RCORDEN;                   
        }
    
        /// <summary>
        /// RCFEC is the third key part and is formatted by DateUtil.getDateRepresentation in the
        /// where clause, so its time of day is included in whatever that method produces.
        /// </summary>
        public void setRCFEC(DateTime RCFEC)
        {
            this.RCFEC = RCFEC;                   
        }
    
        /// <summary>
        /// From here on, each setter stores one non-key value in memory without checks; write or
        /// update must follow for the database to see it.
        /// </summary>
        public void setRCPRO(int RCPRO)
        {
            this.RCPRO = RCPRO;                   
        }
    
        public void setRCNRO(string RCNRO)
        {
            this.RCNRO = RCNRO;                   
        }
    
        public void setRCSUSTRIB(string RCSUSTRIB)
        {
            this.RCSUSTRIB = RCSUSTRIB;                   
        }
    
        public void setRCDEVIVA(string RCDEVIVA)
        {
            this.RCDEVIVA = RCDEVIVA;                   
        }
    
        public void setRCTIPOPR(string RCTIPOPR)
        {
            this.RCTIPOPR = RCTIPOPR;                   
        }
    
        public void setRCIDPR(string RCIDPR)
        {
            this.RCIDPR = RCIDPR;                   
        }
    
        public void setRCCODTC(string RCCODTC)
        {
            this.RCCODTC = RCCODTC;                   
        }
    
        public void setRCFECREG(DateTime RCFECREG)
        {
            this.RCFECREG = RCFECREG;                   
        }
    
        public void setRCCVESTNRO(string RCCVESTNRO)
        {
            this.RCCVESTNRO = RCCVESTNRO;                   
        }
    
        public void setRCCVPENRO(string RCCVPENRO)
        {
            this.RCCVPENRO = RCCVPENRO;                   
        }
    
        public void setRCCVSEC(string RCCVSEC)
        {
            this.RCCVSEC = RCCVSEC;                   
        }
    
        public void setRCCVFEC(DateTime RCCVFEC)
        {
            this.RCCVFEC = RCCVFEC;                   
        }
    
        public void setRCCVAUT(string RCCVAUT)
        {
            this.RCCVAUT = RCCVAUT;                   
        }
    
        public void setRCCVFCAD(string RCCVFCAD)
        {
            this.RCCVFCAD = RCCVFCAD;                   
        }
    
        /// <summary>
        /// The decimal setters accept any decimal, and the value is passed to NumberUtil.toString
        /// unchanged when SQL is built.
        /// </summary>
        public void setRCBICERO(decimal RCBICERO)
        {
            this.RCBICERO = RCBICERO;                   
        }
    
        public void setRCBIGIVA(decimal RCBIGIVA)
        {
            this.RCBIGIVA = RCBIGIVA;                   
        }
    
        /// <summary>
        /// This is an int field, so a fractional rate cannot be stored here; it goes into SQL as a
        /// whole number through NumberUtil.
        /// </summary>
        public void setRCCPORIVA(int RCCPORIVA)
        {
            this.RCCPORIVA = RCCPORIVA;                   
        }
    
        public void setRCMONTOIVA(decimal RCMONTOIVA)
        {
            this.RCMONTOIVA = RCMONTOIVA;                   
        }
    
        public void setRCMONIVABC(decimal RCMONIVABC)
        {
            this.RCMONIVABC = RCMONIVABC;                   
        }
    
        public void setRCCRETIVABC(int RCCRETIVABC)
        {
            this.RCCRETIVABC = RCCRETIVABC;                   
        }
    
        public void setRCMRETIVABC(decimal RCMRETIVABC)
        {
            this.RCMRETIVABC = RCMRETIVABC;                   
        }
    
        public void setRCMONIVASER(decimal RCMONIVASER)
        {
            this.RCMONIVASER = RCMONIVASER;                   
        }
    
        public void setRCCRETIVASER(int RCCRETIVASER)
        {
            this.RCCRETIVASER = RCCRETIVASER;                   
        }
    
        public void setRCRENTABI(decimal RCRENTABI)
        {
            this.RCRENTABI = RCRENTABI;                   
        }
    
        public void setRCRENTAPOR(int RCRENTAPOR)
        {
            this.RCRENTAPOR = RCRENTAPOR;                   
        }
    
        public void setRCRENTAMON(decimal RCRENTAMON)
        {
            this.RCRENTAMON = RCRENTAMON;                   
        }
    
        public void setRCRENTANRORET(string RCRENTANRORET)
        {
            this.RCRENTANRORET = RCRENTANRORET;                   
        }
    
        public void setRCRENTASEC(string RCRENTASEC)
        {
            this.RCRENTASEC = RCRENTASEC;                   
        }
    
        public void setRCCOMPRETAUT(string RCCOMPRETAUT)
        {
            this.RCCOMPRETAUT = RCCOMPRETAUT;                   
        }
    
        public void setRCCOMPRETFE(DateTime RCCOMPRETFE)
        {
            this.RCCOMPRETFE = RCCOMPRETFE;                   
        }
    
        public void setRCCOMPMODTIPO(string RCCOMPMODTIPO)
        {
            this.RCCOMPMODTIPO = RCCOMPMODTIPO;                   
        }
    
        public void setRCCOMPMODNRO(string RCCOMPMODNRO)
        {
            this.RCCOMPMODNRO = RCCOMPMODNRO;                   
        }
    
        public void setRCCOMPMODSEC(string RCCOMPMODSEC)
        {
            this.RCCOMPMODSEC = RCCOMPMODSEC;                   
        }
    
        public void setRCCOMPMODAUT(string RCCOMPMODAUT)
        {
            this.RCCOMPMODAUT = RCCOMPMODAUT;                   
        }
    
        /// <summary>
        /// The DateTime setters store the value as given; an unset date stays DateTime.MinValue and
        /// is still written by write and update.
        /// </summary>
        public void setRCFECHAANULAC(DateTime RCFECHAANULAC)
        {
            this.RCFECHAANULAC = RCFECHAANULAC;                   
        }
    
        public void setRCFECHAEMISION(DateTime RCFECHAEMISION)
        {
            this.RCFECHAEMISION = RCFECHAEMISION;                   
        }
    
        /// <summary>
        /// The RS setters pair a string and a long, stored separately; setting one does not touch
        /// the other.
        /// </summary>
        public void setRSEJERIVA(string RSEJERIVA)
        {
            this.RSEJERIVA = RSEJERIVA;                   
        }
    
        public void setRSASIRIVA(long RSASIRIVA)
        {
            this.RSASIRIVA = RSASIRIVA;                   
        }
    
        public void setRSEJERIRPF(string RSEJERIRPF)
        {
            this.RSEJERIRPF = RSEJERIRPF;                   
        }
    
        public void setRSASIRIRPF(long RSASIRIRPF)
        {
            this.RSASIRIRPF = RSASIRIRPF;                   
        }
    
        public void setRCMRETIVASER(decimal RCMRETIVASER)
        {
            this.RCMRETIVASER = RCMRETIVASER;                   
        }
    
        public void setRCRENTAEST(string RCRENTAEST)
        {
            this.RCRENTAEST = RCRENTAEST;                   
        }
    
        public void setRCCOMPMODEST(string RCCOMPMODEST)
        {
            this.RCCOMPMODEST = RCCOMPMODEST;                   
        }
    
        public void setRCRENTACON(string RCRENTACON)
        {
            this.RCRENTACON = RCRENTACON;                   
        }
    
        /// <summary>
        /// This is the last setter. There are no setters for the FS fields, which only loadCompras
        /// can fill.
        /// </summary>
        public void setRCINFORMARSRI(string RCINFORMARSRI)
        {
            this.RCINFORMARSRI = RCINFORMARSRI;                   
        }
    
        /// <summary>
        /// The FS getters return what loadCompras stored last, or the type default (null, 0 or
        /// DateTime.MinValue) if it never ran on this instance.
        /// </summary>
        public string getFSEMIBCOD()
        {
            return FSEMIBCOD;
        }
        
        public long getFSORDEN()
        {
            return FSORDEN;
        }
        
        public DateTime getFSFEC()
        {
            return FSFEC;
        }
        

        /// <summary>
        /// The retsop getters return the value last set or loaded. After update or delete they
        /// still hold the in-memory values, whatever the database now contains.
        /// </summary>
        public string getEMIBCOD()
        {
            return EMIBCOD;
        }
        
        public long getRCORDEN()
        {
            return RCORDEN;
        }
        
        public DateTime getRCFEC()
        {
            return RCFEC;
        }
        
        public int getRCPRO()
        {
            return RCPRO;
        }
        
        public string getRCNRO()
        {
            return RCNRO;
        }
        
        public string getRCSUSTRIB()
        {
            return RCSUSTRIB;
        }
        
        public string getRCDEVIVA()
        {
            return RCDEVIVA;
        }
        
        public string getRCTIPOPR()
        {
            return RCTIPOPR;
        }
        
        public string getRCIDPR()
        {
            return RCIDPR;
        }
        
        public string getRCCODTC()
        {
            return RCCODTC;
        }
        
        public DateTime getRCFECREG()
        {
            return RCFECREG;
        }
        
        public string getRCCVESTNRO()
        {
            return RCCVESTNRO;
        }
        
        public string getRCCVPENRO()
        {
            return RCCVPENRO;
        }
        
        public string getRCCVSEC()
        {
            return RCCVSEC;
        }
        
        public DateTime getRCCVFEC()
        {
            return RCCVFEC;
        }
        
        public string getRCCVAUT()
        {
            return RCCVAUT;
        }
        
        public string getRCCVFCAD()
        {
            return RCCVFCAD;
        }
        
        /// <summary>
        /// The decimal getters return the stored value with no rounding or formatting; NumberUtil
        /// is used only when SQL text is built.
        /// </summary>
        public decimal getRCBICERO()
        {
            return RCBICERO;
        }
        
        public decimal getRCBIGIVA()
        {
            return RCBIGIVA;
        }
        
        public int getRCCPORIVA()
        {
            return RCCPORIVA;
        }
        
        public decimal getRCMONTOIVA()
        {
            return RCMONTOIVA;
        }
        
        public decimal getRCMONIVABC()
        {
            return RCMONIVABC;
        }
        
        public int getRCCRETIVABC()
        {
            return RCCRETIVABC;
        }
        
        public decimal getRCMRETIVABC()
        {
            return RCMRETIVABC;
        }
        
        public decimal getRCMONIVASER()
        {
            return RCMONIVASER;
        }
        
        public int getRCCRETIVASER()
        {
            return RCCRETIVASER;
        }
        
        public decimal getRCRENTABI()
        {
            return RCRENTABI;
        }
        
        public int getRCRENTAPOR()
        {
            return RCRENTAPOR;
        }
        
        public decimal getRCRENTAMON()
        {
            return RCRENTAMON;
        }
        
        public string getRCRENTANRORET()
        {
            return RCRENTANRORET;
        }
        
        public string getRCRENTASEC()
        {
            return RCRENTASEC;
        }
        
        public string getRCCOMPRETAUT()
        {
            return RCCOMPRETAUT;
        }
        
        public DateTime getRCCOMPRETFE()
        {
            return RCCOMPRETFE;
        }
        
        public string getRCCOMPMODTIPO()
        {
            return RCCOMPMODTIPO;
        }
        
        public string getRCCOMPMODNRO()
        {
            return RCCOMPMODNRO;
        }
        
        public string getRCCOMPMODSEC()
        {
            return RCCOMPMODSEC;
        }
        
        public string getRCCOMPMODAUT()
        {
            return RCCOMPMODAUT;
        }
        
        public DateTime getRCFECHAANULAC()
        {
            return RCFECHAANULAC;
        }
        
        public DateTime getRCFECHAEMISION()
        {
            return RCFECHAEMISION;
        }
        
        /// <summary>
        /// This getter returns RSEJERIVA as loaded or set, alongside the long returned by
        /// getRSASIRIVA.
        /// </summary>
        public string getRSEJERIVA()
        {
            return RSEJERIVA;
        }
        
        public long getRSASIRIVA()
        {
            return RSASIRIVA;
        }
        
        public string getRSEJERIRPF()
        {
            return RSEJERIRPF;
        }
        
        public long getRSASIRIRPF()
        {
            return RSASIRIRPF;
        }
        
        public decimal getRCMRETIVASER()
        {
            return RCMRETIVASER;
        }
        
        public string getRCRENTAEST()
        {
            return RCRENTAEST;
        }
        
        public string getRCCOMPMODEST()
        {
            return RCCOMPMODEST;
        }
        
        public string getRCRENTACON()
        {
            return RCRENTACON;
        }
        
        /// <summary>
        /// getRCINFORMARSRI returns the raw string stored for the last retsop column, with no
        /// interpretation of its content.
        /// </summary>
        public string getRCINFORMARSRI()
        {
            return RCINFORMARSRI;
        }
        /// <summary>
        /// These are the remaining FS getters, declared after the retsop group. They are likewise
        /// filled only by loadCompras.
        /// </summary>
        public string getFSEJE()
        {
            return FSEJE;
        }
        
        public long getFSASI()
        {
            return FSASI;
        }
        
        public int getFSMOV()
        {
            return FSMOV;
        }

        /// <summary>
        /// getFSFECAST returns DateTime.MinValue unless loadCompras has read the FSFECAST column.
        /// </summary>
        public DateTime getFSFECAST()
        {
            return FSFECAST;
        }
    }
}
