/*
 * Maps one row of the retrep table to fields and back, building SQL text by string concatenation
 * and handing it to the inherited read, exists, write, update and delete overloads of
 * GenericDataBaseElement. A caller sets the four key fields EMIBCOD, RRNRO, RRSER and RRFEC
 * through setters, then calls read or exists, both of which select with getWhereCondition. The
 * load override copies each retrep column from a NotNullDataReader into the field of the same
 * name. write inserts and update rewrites all 41 columns from current field values, and delete
 * removes the row the key fields match. Three further loaders fill subsets of fields from
 * differently shaped result sets, and the eight FR fields are filled only by loadVentas and
 * exposed only through getters.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Contabilidad
{
    /// <summary>
    /// Most fields mirror retrep columns by exact name, so a column's value lives in the same-named
    /// field; the FR fields are the exception, holding columns from a result set of another shape.
    /// </summary>
    public class RetRepDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// EMIBCOD together with RRNRO, RRSER and RRFEC forms the row key used by
        /// getWhereCondition. All four must be set before read, exists, update or delete, since
        /// unset ones carry their type defaults (a null string, DateTime.MinValue) into the where
        /// text.
        /// </summary>
        private string EMIBCOD;
        private string RRNRO;
        private string RRSER;
        private DateTime RRFEC;
        private string RRTIP;
        private int RRCLI;
        private string RRNOM;
        private string RRNIF;
        private string RRSUSTRIB;
        private string RRDEVIVA;
        private string RRTIPOCL;
        private string RRCODTC;
        private DateTime RRFECREG;
        private long RRNROCOMP;
        private string RRCVESTNRO;
        private string RRCVPENRO;
        private string RRCVSEC;
        private decimal RRBICERO;
        private string RRIVAPRES;
        private decimal RRBIGIVA;
        private int RRCPORIVA;
        private decimal RRMONTOIVA;
        private decimal RRMONIVABC;
        private int RRCRETIVABC;
        private decimal RRMRETIVABC;
        private decimal RRMONIVASER;
        private int RRCRETIVASER;
        private decimal RRMRETIVASER;
        private string RRRETPRES;
        private string RRCONCRETIR;
        private decimal RRRENTABI;
        private int RRRENTAPOR;
        private decimal RRRENTAMON;
        private DateTime RRFECHAIMPRESION;
        private string RREJERIVA;
        private long RRASIRIVA;
        private string RREJERIRPF;
        private long RRASIRIRPF;
        private string RRRENTAEST;
        private string RRCOMPMODEST;
        private string RRINFORMARSRI;
        /// <summary>
        /// The FR fields are never part of the insert, update or where text. Only loadVentas
        /// assigns them, so on an instance that has not passed through loadVentas their getters
        /// return null, zero or DateTime.MinValue.
        /// </summary>
        private string FREMIBCOD;
        private string FRNRO;
        private string FRSER;
        private DateTime FRFEC;
        private string FREJE;
        private long FRASI;
        private int FRMOV;
        private DateTime FRFECAST;

        /// <summary>
        /// Only forwards dataBaseAccess to the base constructor. No field is set here, so each
        /// starts at its default until a setter or loader assigns it.
        /// </summary>
        public RetRepDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public bool read()
        {
      // Selects all columns of the key-matching row and returns whatever bool the inherited read
      // overload yields for that query. The key fields must already be set through setEMIBCOD,
      // setRRNRO, setRRSER and setRRFEC.
      string statement = "select * from retrep where " + getWhereCondition();
            return this.read(statement);
        }

        public bool exists()
        {
            // Builds exactly the same select as read but passes it to the inherited exists
            // overload instead, so callers can test for a key without going through read.
            string statement = "select * from retrep where " + getWhereCondition();
            return this.exists(statement);
        }

        /// <summary>
        /// Copies 41 columns by their own names into the same-named fields, matching the reader
        /// call to each field's type: GetInt32 for int fields, GetInt64 for long ones, GetDecimal
        /// for amounts and GetDateTime for the three date fields. The FR fields are left as they
        /// were. A column added to retrep needs a field, a line here, and matching entries in
        /// write, update and, if it is a key, getWhereCondition.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.EMIBCOD = reader.GetString("EMIBCOD");
            this.RRNRO = reader.GetString("RRNRO");
            this.RRSER = reader.GetString("RRSER");
            this.RRFEC = reader.GetDateTime("RRFEC");
            this.RRTIP = reader.GetString("RRTIP");
            this.RRCLI = reader.GetInt32("RRCLI");
            this.RRNOM = reader.GetString("RRNOM");
            this.RRNIF = reader.GetString("RRNIF");
            this.RRSUSTRIB = reader.GetString("RRSUSTRIB");
            this.RRDEVIVA = reader.GetString("RRDEVIVA");
            this.RRTIPOCL = reader.GetString("RRTIPOCL");
            this.RRCODTC = reader.GetString("RRCODTC");
            this.RRFECREG = reader.GetDateTime("RRFECREG");
            this.RRNROCOMP = reader.GetInt64("RRNROCOMP");
            this.RRCVESTNRO = reader.GetString("RRCVESTNRO");
            this.RRCVPENRO = reader.GetString("RRCVPENRO");
            this.RRCVSEC = reader.GetString("RRCVSEC");
            this.RRBICERO = reader.GetDecimal("RRBICERO");
            this.RRIVAPRES = reader.GetString("RRIVAPRES");
            this.RRBIGIVA = reader.GetDecimal("RRBIGIVA");
            this.RRCPORIVA = reader.GetInt32("RRCPORIVA");
            this.RRMONTOIVA = reader.GetDecimal("RRMONTOIVA");
            this.RRMONIVABC = reader.GetDecimal("RRMONIVABC");
            this.RRCRETIVABC = reader.GetInt32("RRCRETIVABC");
            this.RRMRETIVABC = reader.GetDecimal("RRMRETIVABC");
            this.RRMONIVASER = reader.GetDecimal("RRMONIVASER");
            this.RRCRETIVASER = reader.GetInt32("RRCRETIVASER");
            this.RRMRETIVASER = reader.GetDecimal("RRMRETIVASER");
            this.RRRETPRES = reader.GetString("RRRETPRES");
            this.RRCONCRETIR = reader.GetString("RRCONCRETIR");
            this.RRRENTABI = reader.GetDecimal("RRRENTABI");
            this.RRRENTAPOR = reader.GetInt32("RRRENTAPOR");
            this.RRRENTAMON = reader.GetDecimal("RRRENTAMON");
            this.RRFECHAIMPRESION = reader.GetDateTime("RRFECHAIMPRESION");
            this.RREJERIVA = reader.GetString("RREJERIVA");
            this.RRASIRIVA = reader.GetInt64("RRASIRIVA");
            this.RREJERIRPF = reader.GetString("RREJERIRPF");
            this.RRASIRIRPF = reader.GetInt64("RRASIRIRPF");
            this.RRRENTAEST = reader.GetString("RRRENTAEST");
            this.RRCOMPMODEST = reader.GetString("RRCOMPMODEST");
            this.RRINFORMARSRI = reader.GetString("RRINFORMARSRI");
            
        }

    /// <summary>
    /// Reads a result set whose columns carry FR names and fills only the eight FR fields. No RR
    /// field changes, so one instance can hold a loaded retrep row and a loadVentas result at the
    /// same time.
    /// </summary>
    internal void loadVentas(NotNullDataReader reader)
    {
      this.FREMIBCOD = reader.GetString("FREMIBCOD");
      this.FRNRO = reader.GetString("FRNRO");
      this.FRSER = reader.GetString("FRSER");
      this.FRFEC = reader.GetDateTime("FRFEC");
      this.FREJE = reader.GetString("FREJE");
      this.FRASI = reader.GetInt64("FRASI");
      this.FRMOV = reader.GetInt32("FRMOV");
      this.FRFECAST = reader.GetDateTime("FRFECAST");
    }

    /// <summary>
    /// Fills twelve fields from a result set where only RRTIPOCL and RRNIF keep their column names.
    /// The rest come from columns without the RR prefix, so the query feeding this must name them
    /// exactly as read here. Fields not assigned here, including the four key fields, keep their
    /// earlier values.
    /// </summary>
    internal void loadClientesGroup(NotNullDataReader reader)
    {
      this.RRTIPOCL = reader.GetString("RRTIPOCL");
      this.RRNIF = reader.GetString("RRNIF");
      
      // The CUENTA column lands in RRCLI, the same field load fills from the RRCLI column, so
      // getRRCLI returns whichever loader ran last.
      this.RRCLI = reader.GetInt32("CUENTA");
      this.RRBICERO = reader.GetDecimal("BICERO");
      this.RRBIGIVA = reader.GetDecimal("BIGIVA");
      this.RRMONTOIVA = reader.GetDecimal("MONTOIVA");
      this.RRMONIVABC = reader.GetDecimal("MONIVABC");
      // CRETIVABC and CRETIVASER are read with GetInt32 to fit their int fields, while the other
      // amount columns here use GetDecimal.
      this.RRCRETIVABC = reader.GetInt32("CRETIVABC");
      this.RRMRETIVABC = reader.GetDecimal("MRETIVABC");
      this.RRMONIVASER = reader.GetDecimal("MONIVASER");
      this.RRCRETIVASER = reader.GetInt32("CRETIVASER");
      this.RRMRETIVASER = reader.GetDecimal("MRETIVASER");
    }

    /// <summary>
    /// Fills only RRCONCRETIR, RRRENTABI, RRRENTAPOR and RRRENTAMON. The last three come from
    /// columns named RENTABI, RENTAPOR and RENTAMON, so the feeding query must use those exact
    /// names; every other field keeps its earlier value.
    /// </summary>
    internal void loadClientesAirGroup(NotNullDataReader reader) {
    
      this.RRCONCRETIR = reader.GetString("RRCONCRETIR");
      this.RRRENTABI = reader.GetDecimal("RENTABI");
      this.RRRENTAPOR = reader.GetInt32("RENTAPOR");
      this.RRRENTAMON = reader.GetDecimal("RENTAMON");
      
    
    }


        /// <summary>
        /// Builds one insert naming all 41 columns and a values list in the same order, then hands
        /// it to the inherited write overload. String fields go through Converter.fixString and are
        /// wrapped in single quotes. Numbers go through NumberUtil.toString unquoted, and dates
        /// through DateUtil.getDateRepresentation unquoted, so any delimiters a date needs come
        /// from that method's output. Adding, removing or reordering a column means changing both
        /// lists at the same position, or values shift into the wrong columns.
        /// </summary>
        public override void write()
        {
            string statement = "" +
"insert into retrep("+
"EMIBCOD,"+
"RRNRO,"+
"RRSER,"+
"RRFEC,"+
"RRTIP,"+
"RRCLI,"+
"RRNOM,"+
"RRNIF,"+
"RRSUSTRIB,"+
"RRDEVIVA,"+
"RRTIPOCL,"+
"RRCODTC,"+
"RRFECREG,"+
"RRNROCOMP,"+
"RRCVESTNRO,"+
"RRCVPENRO,"+
"RRCVSEC,"+
"RRBICERO,"+
"RRIVAPRES,"+
"RRBIGIVA,"+
"RRCPORIVA,"+
"RRMONTOIVA,"+
"RRMONIVABC,"+
"RRCRETIVABC,"+
"RRMRETIVABC,"+
"RRMONIVASER,"+
"RRCRETIVASER,"+
"RRMRETIVASER,"+
"RRRETPRES,"+
"RRCONCRETIR,"+
"RRRENTABI,"+
"RRRENTAPOR,"+
"RRRENTAMON,"+
"RRFECHAIMPRESION,"+
"RREJERIVA,"+
"RRASIRIVA,"+
"RREJERIRPF,"+
"RRASIRIRPF,"+
"RRRENTAEST,"+
"RRCOMPMODEST,"+
"RRINFORMARSRI) "+
"values ("+

"'" + Converter.fixString(this.EMIBCOD)  + "'," +
"'" + Converter.fixString(this.RRNRO)  + "'," +
"'" + Converter.fixString(this.RRSER)  + "'," +
          DateUtil.getDateRepresentation(this.RRFEC) + ","  +
"'" + Converter.fixString(this.RRTIP)  + "'," +
          NumberUtil.toString(this.RRCLI) + ","   +
"'" + Converter.fixString(this.RRNOM)  + "'," +
"'" + Converter.fixString(this.RRNIF)  + "'," +
"'" + Converter.fixString(this.RRSUSTRIB)  + "'," +
"'" + Converter.fixString(this.RRDEVIVA)  + "'," +
"'" + Converter.fixString(this.RRTIPOCL)  + "'," +
"'" + Converter.fixString(this.RRCODTC)  + "'," +
          DateUtil.getDateRepresentation(this.RRFECREG) + ","  +
          NumberUtil.toString(this.RRNROCOMP) + ","   +
"'" + Converter.fixString(this.RRCVESTNRO)  + "'," +
"'" + Converter.fixString(this.RRCVPENRO)  + "'," +
"'" + Converter.fixString(this.RRCVSEC)  + "'," +
          NumberUtil.toString(this.RRBICERO) + ","   +
"'" + Converter.fixString(this.RRIVAPRES)  + "'," +
          NumberUtil.toString(this.RRBIGIVA) + ","   +
          NumberUtil.toString(this.RRCPORIVA) + ","   +
          NumberUtil.toString(this.RRMONTOIVA) + ","   +
          NumberUtil.toString(this.RRMONIVABC) + ","   +
          NumberUtil.toString(this.RRCRETIVABC) + ","   +
          NumberUtil.toString(this.RRMRETIVABC) + ","   +
          NumberUtil.toString(this.RRMONIVASER) + ","   +
          NumberUtil.toString(this.RRCRETIVASER) + ","   +
          NumberUtil.toString(this.RRMRETIVASER) + ","   +
"'" + Converter.fixString(this.RRRETPRES)  + "'," +
"'" + Converter.fixString(this.RRCONCRETIR)  + "'," +
          NumberUtil.toString(this.RRRENTABI) + ","   +
          NumberUtil.toString(this.RRRENTAPOR) + ","   +
          NumberUtil.toString(this.RRRENTAMON) + ","   +
          DateUtil.getDateRepresentation(this.RRFECHAIMPRESION) + ","  +
"'" + Converter.fixString(this.RREJERIVA)  + "'," +
          NumberUtil.toString(this.RRASIRIVA) + ","   +
"'" + Converter.fixString(this.RREJERIRPF)  + "'," +
          NumberUtil.toString(this.RRASIRIRPF) + ","   +
"'" + Converter.fixString(this.RRRENTAEST)  + "'," +
"'" + Converter.fixString(this.RRCOMPMODEST)  + "'," +
"'" + Converter.fixString(this.RRINFORMARSRI)  + "')";

            // The complete statement text is passed as one string; no parameters are used, so
            // every value is already rendered into it.
            this.write(statement);
        }


        /// <summary>
        /// Sets all 41 columns, key columns included, from current fields on the row picked by
        /// getWhereCondition. Because the where text is built from those same key fields, changing
        /// EMIBCOD, RRNRO, RRSER or RRFEC through a setter before calling update makes it target
        /// the row with the new key rather than rewrite the old row's key. For example, after
        /// setRRNRO("16") on an instance read with RRNRO "15", the where clause compares RRNRO
        /// against "16" as rendered by fixString.
        /// </summary>
        public override void update()
        {
            // Each assignment but the last ends with a comma and a space. RRINFORMARSRI ends with
            // a bare space so the appended where keyword stays separated from the closing quote.
            string statement = "" +
"update retrep set "+
"EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "', " +
"RRNRO = '" + Converter.fixString(this.RRNRO) + "', " +
"RRSER = '" + Converter.fixString(this.RRSER) + "', " +
"RRFEC = " + DateUtil.getDateRepresentation(this.RRFEC) + ", " +
"RRTIP = '" + Converter.fixString(this.RRTIP) + "', " +
"RRCLI = " + NumberUtil.toString(this.RRCLI) + ", " +
"RRNOM = '" + Converter.fixString(this.RRNOM) + "', " +
"RRNIF = '" + Converter.fixString(this.RRNIF) + "', " +
"RRSUSTRIB = '" + Converter.fixString(this.RRSUSTRIB) + "', " +
"RRDEVIVA = '" + Converter.fixString(this.RRDEVIVA) + "', " +
"RRTIPOCL = '" + Converter.fixString(this.RRTIPOCL) + "', " +
"RRCODTC = '" + Converter.fixString(this.RRCODTC) + "', " +
"RRFECREG = " + DateUtil.getDateRepresentation(this.RRFECREG) + ", " +
"RRNROCOMP = " + NumberUtil.toString(this.RRNROCOMP) + ", " +
"RRCVESTNRO = '" + Converter.fixString(this.RRCVESTNRO) + "', " +
"RRCVPENRO = '" + Converter.fixString(this.RRCVPENRO) + "', " +
"RRCVSEC = '" + Converter.fixString(this.RRCVSEC) + "', " +
"RRBICERO = " + NumberUtil.toString(this.RRBICERO) + ", " +
"RRIVAPRES = '" + Converter.fixString(this.RRIVAPRES) + "', " +
"RRBIGIVA = " + NumberUtil.toString(this.RRBIGIVA) + ", " +
"RRCPORIVA = " + NumberUtil.toString(this.RRCPORIVA) + ", " +
"RRMONTOIVA = " + NumberUtil.toString(this.RRMONTOIVA) + ", " +
"RRMONIVABC = " + NumberUtil.toString(this.RRMONIVABC) + ", " +
"RRCRETIVABC = " + NumberUtil.toString(this.RRCRETIVABC) + ", " +
"RRMRETIVABC = " + NumberUtil.toString(this.RRMRETIVABC) + ", " +
"RRMONIVASER = " + NumberUtil.toString(this.RRMONIVASER) + ", " +
"RRCRETIVASER = " + NumberUtil.toString(this.RRCRETIVASER) + ", " +
"RRMRETIVASER = " + NumberUtil.toString(this.RRMRETIVASER) + ", " +
"RRRETPRES = '" + Converter.fixString(this.RRRETPRES) + "', " +
"RRCONCRETIR = '" + Converter.fixString(this.RRCONCRETIR) + "', " +
"RRRENTABI = " + NumberUtil.toString(this.RRRENTABI) + ", " +
"RRRENTAPOR = " + NumberUtil.toString(this.RRRENTAPOR) + ", " +
"RRRENTAMON = " + NumberUtil.toString(this.RRRENTAMON) + ", " +
"RRFECHAIMPRESION = " + DateUtil.getDateRepresentation(this.RRFECHAIMPRESION) + ", " +
"RREJERIVA = '" + Converter.fixString(this.RREJERIVA) + "', " +
"RRASIRIVA = " + NumberUtil.toString(this.RRASIRIVA) + ", " +
"RREJERIRPF = '" + Converter.fixString(this.RREJERIRPF) + "', " +
"RRASIRIRPF = " + NumberUtil.toString(this.RRASIRIRPF) + ", " +
"RRRENTAEST = '" + Converter.fixString(this.RRRENTAEST) + "', " +
"RRCOMPMODEST = '" + Converter.fixString(this.RRCOMPMODEST) + "', " +
"RRINFORMARSRI = '" + Converter.fixString(this.RRINFORMARSRI) + "' " +
"where " + this.getWhereCondition();

            // Passes the finished text to the inherited update overload; this method checks
            // nothing about how many rows it touched.
            this.update(statement);
        }





        /// <summary>
        /// Removes the rows matching the four key fields through the inherited delete overload. As
        /// with read, the key must be set first, and the other field values play no part.
        /// </summary>
        public override void delete()
        {
            string statement = "delete from retrep where " + this.getWhereCondition();
            this.delete(statement);
        }

        /// <summary>
        /// Renders the four key fields as equality tests joined by and, in the shape EMIBCOD =
        /// '...' and RRNRO = '...' and RRSER = '...' and RRFEC = &lt;date text&gt;. Strings go
        /// through Converter.fixString and the date through DateUtil.getDateRepresentation. The
        /// text has no leading where, so read, exists, update and delete each prepend their own
        /// keyword. RRFEC is matched by equality, so a row is found only if its stored value equals
        /// the rendered date.
        /// </summary>
        public string getWhereCondition()
        {
            string statement = 
"EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "' and "+
"RRNRO = '" + Converter.fixString(this.RRNRO) + "' and "+
"RRSER = '" + Converter.fixString(this.RRSER) + "' and "+
"RRFEC = " + DateUtil.getDateRepresentation(this.RRFEC)  ;
            return statement;
        }


        /// <summary>
        /// Setters exist only for EMIBCOD and the RR fields. Each overwrites its field with no
        /// check, and none touches the database until write, update, delete, read or exists is
        /// called.
        /// </summary>
        public void setEMIBCOD(string EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        }

        public void setRRNRO(string RRNRO)
        {
            this.RRNRO = RRNRO;
        }

        public void setRRSER(string RRSER)
        {
            this.RRSER = RRSER;
        }

        /// <summary>
        /// Sets part of the key. Changing it alters what getWhereCondition, and so read, exists,
        /// update and delete, will match.
        /// </summary>
        public void setRRFEC(DateTime RRFEC)
        {
            this.RRFEC = RRFEC;
        }

        public void setRRTIP(string RRTIP)
        {
            this.RRTIP = RRTIP;
        }

        public void setRRCLI(int RRCLI)
        {
            this.RRCLI = RRCLI;
        }

        public void setRRNOM(string RRNOM)
        {
            this.RRNOM = RRNOM;
        }

        public void setRRNIF(string RRNIF)
        {
            this.RRNIF = RRNIF;
        }

        public void setRRSUSTRIB(string RRSUSTRIB)
        {
            this.RRSUSTRIB = RRSUSTRIB;
        }

        public void setRRDEVIVA(string RRDEVIVA)
        {
            this.RRDEVIVA = RRDEVIVA;
        }

        public void setRRTIPOCL(string RRTIPOCL)
        {
            this.RRTIPOCL = RRTIPOCL;
        }

        public void setRRCODTC(string RRCODTC)
        {
            this.RRCODTC = RRCODTC;
        }

        public void setRRFECREG(DateTime RRFECREG)
        {
            this.RRFECREG = RRFECREG;
        }

        public void setRRNROCOMP(long RRNROCOMP)
        {
            this.RRNROCOMP = RRNROCOMP;
        }

        public void setRRCVESTNRO(string RRCVESTNRO)
        {
            this.RRCVESTNRO = RRCVESTNRO;
        }

        public void setRRCVPENRO(string RRCVPENRO)
        {
            this.RRCVPENRO = RRCVPENRO;
        }

        public void setRRCVSEC(string RRCVSEC)
        {
            this.RRCVSEC = RRCVSEC;
        }

        public void setRRBICERO(decimal RRBICERO)
        {
            this.RRBICERO = RRBICERO;
        }

        public void setRRIVAPRES(string RRIVAPRES)
        {
            this.RRIVAPRES = RRIVAPRES;
        }

        public void setRRBIGIVA(decimal RRBIGIVA)
        {
            this.RRBIGIVA = RRBIGIVA;
        }

        public void setRRCPORIVA(int RRCPORIVA)
        {
            this.RRCPORIVA = RRCPORIVA;
        }

        public void setRRMONTOIVA(decimal RRMONTOIVA)
        {
            this.RRMONTOIVA = RRMONTOIVA;
        }

        public void setRRMONIVABC(decimal RRMONIVABC)
        {
            this.RRMONIVABC = RRMONIVABC;
        }

        public void setRRCRETIVABC(int RRCRETIVABC)
        {
            this.RRCRETIVABC = RRCRETIVABC;
        }

        public void setRRMRETIVABC(decimal RRMRETIVABC)
        {
            this.RRMRETIVABC = RRMRETIVABC;
        }

        public void setRRMONIVASER(decimal RRMONIVASER)
        {
            this.RRMONIVASER = RRMONIVASER;
        }

        public void setRRCRETIVASER(int RRCRETIVASER)
        {
            this.RRCRETIVASER = RRCRETIVASER;
        }

        public void setRRMRETIVASER(decimal RRMRETIVASER)
        {
            this.RRMRETIVASER = RRMRETIVASER;
        }

        public void setRRRETPRES(string RRRETPRES)
        {
            this.RRRETPRES = RRRETPRES;
        }

        public void setRRCONCRETIR(string RRCONCRETIR)
        {
            this.RRCONCRETIR = RRCONCRETIR;
        }

        public void setRRRENTABI(decimal RRRENTABI)
        {
            this.RRRENTABI = RRRENTABI;
        }

        public void setRRRENTAPOR(int RRRENTAPOR)
        {
            this.RRRENTAPOR = RRRENTAPOR;
        }

        public void setRRRENTAMON(decimal RRRENTAMON)
        {
            this.RRRENTAMON = RRRENTAMON;
        }

        public void setRRFECHAIMPRESION(DateTime RRFECHAIMPRESION)
        {
            this.RRFECHAIMPRESION = RRFECHAIMPRESION;
        }

        public void setRREJERIVA(string RREJERIVA)
        {
            this.RREJERIVA = RREJERIVA;
        }

        public void setRRASIRIVA(long RRASIRIVA)
        {
            this.RRASIRIVA = RRASIRIVA;
        }

        public void setRREJERIRPF(string RREJERIRPF)
        {
            this.RREJERIRPF = RREJERIRPF;
        }

        public void setRRASIRIRPF(long RRASIRIRPF)
        {
            this.RRASIRIRPF = RRASIRIRPF;
        }

        public void setRRRENTAEST(string RRRENTAEST)
        {
            this.RRRENTAEST = RRRENTAEST;
        }

        public void setRRCOMPMODEST(string RRCOMPMODEST)
        {
            this.RRCOMPMODEST = RRCOMPMODEST;
        }

        public void setRRINFORMARSRI(string RRINFORMARSRI)
        {
            this.RRINFORMARSRI = RRINFORMARSRI;
        }


        /// <summary>
        /// Getters for the FR fields return whatever loadVentas stored last, or the type default if
        /// loadVentas has not run on this instance.
        /// </summary>
        public string getFREMIBCOD()
        {
            return this.FREMIBCOD;
        }

        public string getFRNRO()
        {
            return this.FRNRO;
        }

        public string getFRSER()
        {
            return this.FRSER;
        }

        public DateTime getFRFEC()
        {
            return this.FRFEC;
        }

        /// <summary>
        /// Returns the key field as set or loaded. After loadClientesGroup or loadClientesAirGroup
        /// alone it still holds its earlier value, since neither of them assigns it.
        /// </summary>
        public string getEMIBCOD()
        {
            return this.EMIBCOD;
        }

        public string getRRNRO()
        {
            return this.RRNRO;
        }

        public string getRRSER()
        {
            return this.RRSER;
        }

        public DateTime getRRFEC()
        {
            return this.RRFEC;
        }

        public string getRRTIP()
        {
            return this.RRTIP;
        }

        /// <summary>
        /// Holds either the RRCLI column from load or the CUENTA column from loadClientesGroup,
        /// depending on which ran last.
        /// </summary>
        public int getRRCLI()
        {
            return this.RRCLI;
        }

        public string getRRNOM()
        {
            return this.RRNOM;
        }

        public string getRRNIF()
        {
            return this.RRNIF;
        }

        public string getRRSUSTRIB()
        {
            return this.RRSUSTRIB;
        }

        public string getRRDEVIVA()
        {
            return this.RRDEVIVA;
        }

        public string getRRTIPOCL()
        {
            return this.RRTIPOCL;
        }

        public string getRRCODTC()
        {
            return this.RRCODTC;
        }

        public DateTime getRRFECREG()
        {
            return this.RRFECREG;
        }

        public long getRRNROCOMP()
        {
            return this.RRNROCOMP;
        }

        public string getRRCVESTNRO()
        {
            return this.RRCVESTNRO;
        }

        public string getRRCVPENRO()
        {
            return this.RRCVPENRO;
        }

        public string getRRCVSEC()
        {
            return this.RRCVSEC;
        }

        public decimal getRRBICERO()
        {
            return this.RRBICERO;
        }

        public string getRRIVAPRES()
        {
            return this.RRIVAPRES;
        }

        public decimal getRRBIGIVA()
        {
            return this.RRBIGIVA;
        }

        public int getRRCPORIVA()
        {
            return this.RRCPORIVA;
        }

        public decimal getRRMONTOIVA()
        {
            return this.RRMONTOIVA;
        }

        public decimal getRRMONIVABC()
        {
            return this.RRMONIVABC;
        }

        public int getRRCRETIVABC()
        {
            return this.RRCRETIVABC;
        }

        public decimal getRRMRETIVABC()
        {
            return this.RRMRETIVABC;
        }

        public decimal getRRMONIVASER()
        {
            return this.RRMONIVASER;
        }

        public int getRRCRETIVASER()
        {
            return this.RRCRETIVASER;
        }

        public decimal getRRMRETIVASER()
        {
            return this.RRMRETIVASER;
        }

        public string getRRRETPRES()
        {
            return this.RRRETPRES;
        }

        public string getRRCONCRETIR()
        {
            return this.RRCONCRETIR;
        }

        public decimal getRRRENTABI()
        {
            return this.RRRENTABI;
        }

        public int getRRRENTAPOR()
        {
            return this.RRRENTAPOR;
        }

        public decimal getRRRENTAMON()
        {
            return this.RRRENTAMON;
        }

        public DateTime getRRFECHAIMPRESION()
        {
            return this.RRFECHAIMPRESION;
        }

        public string getRREJERIVA()
        {
            return this.RREJERIVA;
        }

        public long getRRASIRIVA()
        {
            return this.RRASIRIVA;
        }

        public string getRREJERIRPF()
        {
            return this.RREJERIRPF;
        }

        public long getRRASIRIRPF()
        {
            return this.RRASIRIRPF;
        }

        public string getRRRENTAEST()
        {
            return this.RRRENTAEST;
        }

        public string getRRCOMPMODEST()
        {
            return this.RRCOMPMODEST;
        }

        public string getRRINFORMARSRI()
        {
            return this.RRINFORMARSRI;
        }

        /// <summary>
        /// FREJE, FRASI, FRMOV and FRFECAST have no setter and no entry in write or update either;
        /// loadVentas is the only place they are assigned.
        /// </summary>
        public string getFREJE()
        {
            return FREJE;
        }

        public long getFRASI()
        {
            return FRASI;
        }

        public int getFRMOV()
        {
            return FRMOV;
        }

        public DateTime getFRFECAST()
        {
            return FRFECAST;
        }

    }
}
