/*
 * Maps one row of the carpago table onto private fields and builds the SQL text to read, test,
 * insert, update and delete that row through the GenericDataBaseElement base. Callers set the key
 * fields with the setters and then call read, readByAgru or exists, each of which builds a select
 * from the current field values and hands it to the base. load copies every column of the current
 * reader row into its field. write and update serialise all 32 fields into literal SQL, and update
 * and delete act only on the row that getWhereCondition picks, so the key fields must hold that
 * row's values when they run.
 */
namespace VelvoRia.Persistence.Cartera.Pagos
{

    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using System;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    public class CarPagoDataBase : GenericDataBaseElement
    {

        /// <summary>
        /// Each field holds the carpago column of the same name. load fills them, write and update
        /// turn them back into SQL, and EMIBCOD, CPPRO, CPFACNRO, CPFACFEC and CPREC together form
        /// the key that getWhereCondition matches on.
        /// </summary>
        private string EMIBCOD;
        private int CPPRO;
        private string CPFACNRO ;
        private DateTime CPFACFEC ;
        private long CPREC;
        private string CPTIP;
        private DateTime CPFVTO ;
        private decimal CPIMP;
        private DateTime CPFECACEP ;
        private string CPDOM;
        private string CPCTAORI;
        private string CPBLOQUEO;
        private DateTime CPFECPAG ;
        private long CPRECAGRU;
        private string CPOBRCOD;
        private string CPRETEN;
        private string CPEJE;
        private long CPASI;
        private int CPMOV;
        private string CPEJEACEP;
        private string CPCTAACEP;
        private string CPBANPRO;
        private string CPAGEPRO;
        private string CPDCPRO;
        private string CPCTAPRO;
        private string CPFACEMP;
        private long CPFACORD;
        private DateTime CPFACFECI;
        private string CPNROTAL;
        private string CPEMPDCP;
        private long CPNRODCP;
        private long CPNROTRA;

        /// <summary>
        /// No field is set here, so string fields start as null and DateTime fields as
        /// DateTime.MinValue until a setter or load changes them. CPFACNRO in particular must be
        /// set before any call that builds a where condition.
        /// </summary>
        public CarPagoDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Returns the base's result for the select built from the five-column key. The condition
        /// is rebuilt from the fields on every call, so the key setters must run first.
        /// </summary>
        public bool read()
        {
        // Uses select *, so every column is available to load by name.
        string sSQL = "select * from carpago where " + getWhereCondition();
        return read(sSQL);
        }

/// <summary>
/// Looks the row up by its grouping value instead of CPREC. The condition does not include CPREC,
/// so it need not single out one row.
/// </summary>
public bool readByAgru()
        {
        // getWhereCondition2 shares the first four terms with getWhereCondition and differs only
        // in the last one.
        string sSQL = "select * from carpago where " + getWhereCondition2();
        return read(sSQL);
        }


        /// <summary>
        /// Runs the same key select as read, but through the base's exists overload instead of
        /// read.
        /// </summary>
        public bool exists()
        {
        string sSQL = "select * from carpago where " + getWhereCondition();
        return exists(sSQL); ;
        }

        /// <summary>
        /// Columns are fetched by name, so their order in the select does not matter. Each field's
        /// type must match its reader call: CPPRO and CPMOV are Int32, CPIMP is Decimal, the
        /// counters and numbers are Int64 and the dates are DateTime.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
           // Loading overwrites the key fields too, so after read they hold what the database
           // returned.
           this.EMIBCOD=reader.GetString("EMIBCOD");
           this.CPPRO=reader.GetInt32("CPPRO");
           this.CPFACNRO=reader.GetString("CPFACNRO");
           this.CPFACFEC=reader.GetDateTime("CPFACFEC");
           this.CPREC=reader.GetInt64("CPREC");
           this.CPTIP=reader.GetString("CPTIP");
           this.CPFVTO=reader.GetDateTime("CPFVTO");
           this.CPIMP=reader.GetDecimal("CPIMP");
           this.CPFECACEP=reader.GetDateTime("CPFECACEP");
           this.CPDOM=reader.GetString("CPDOM");
           this.CPCTAORI=reader.GetString("CPCTAORI");
           this.CPBLOQUEO=reader.GetString("CPBLOQUEO");
           this.CPFECPAG=reader.GetDateTime("CPFECPAG");
           this.CPRECAGRU=reader.GetInt64("CPRECAGRU");
           this.CPOBRCOD=reader.GetString("CPOBRCOD");
           this.CPRETEN=reader.GetString("CPRETEN");
           this.CPEJE=reader.GetString("CPEJE");
           this.CPASI=reader.GetInt64("CPASI");
           this.CPMOV=reader.GetInt32("CPMOV");
           this.CPEJEACEP=reader.GetString("CPEJEACEP");
           this.CPCTAACEP=reader.GetString("CPCTAACEP");
           this.CPBANPRO=reader.GetString("CPBANPRO");
           this.CPAGEPRO=reader.GetString("CPAGEPRO");
           this.CPDCPRO=reader.GetString("CPDCPRO");
           this.CPCTAPRO=reader.GetString("CPCTAPRO");
           this.CPFACEMP=reader.GetString("CPFACEMP");
           this.CPFACORD=reader.GetInt64("CPFACORD");
           this.CPFACFECI=reader.GetDateTime("CPFACFECI");
           this.CPNROTAL=reader.GetString("CPNROTAL");
           this.CPEMPDCP=reader.GetString("CPEMPDCP");
           this.CPNRODCP=reader.GetInt64("CPNRODCP");
           this.CPNROTRA=reader.GetInt64("CPNROTRA");
        }

        /// <summary>
        /// Builds one insert whose column list and value list run in the same order, so a new
        /// column must be added at the same position in both. Strings go through
        /// Converter.fixString inside single quotes, numbers through NumberUtil.toString without
        /// quotes, and dates through DateUtil.getDateRepresentation inside single quotes.
        /// </summary>
        public override void write()
        {
        string sSQL = "insert into carpago(EMIBCOD,CPPRO,CPFACNRO,CPFACFEC,CPREC,CPTIP,CPFVTO,CPIMP,CPFECACEP,CPDOM,CPCTAORI,CPBLOQUEO,CPFECPAG,CPRECAGRU,CPOBRCOD,CPRETEN,CPEJE,CPASI,CPMOV,CPEJEACEP,CPCTAACEP,CPBANPRO,CPAGEPRO,CPDCPRO,CPCTAPRO,CPFACEMP,CPFACORD,CPFACFECI,CPNROTAL,CPEMPDCP,CPNRODCP,CPNROTRA) values ("
                                                          +   "'" + Converter.fixString(this.EMIBCOD) + "'"
                                                          + "," + NumberUtil.toString(this.CPPRO) + ""
                                                          + ",'" + Converter.fixString(this.CPFACNRO) + "'"
                                                          + ",'" + DateUtil.getDateRepresentation(this.CPFACFEC) + "'"
                                                          + "," + NumberUtil.toString(this.CPREC) + ""
                                                          + ",'" + Converter.fixString(this.CPTIP) + "'"
                                                          + ",'" + DateUtil.getDateRepresentation(this.CPFVTO) + "'"
                                                          + "," + NumberUtil.toString(this.CPIMP) + ""
                                                          + ",'" + DateUtil.getDateRepresentation(this.CPFECACEP) + "'"
                                                          + ",'" + Converter.fixString(this.CPDOM) + "'"
                                                          + ",'" + Converter.fixString(this.CPCTAORI) + "'"
                                                          + ",'" + Converter.fixString(this.CPBLOQUEO) + "'"
                                                          + ",'" + DateUtil.getDateRepresentation(this.CPFECPAG) + "'"
                                                          + "," + NumberUtil.toString(this.CPRECAGRU) + ""
                                                          + ",'" + Converter.fixString(this.CPOBRCOD) + "'"
                                                          + ",'" + Converter.fixString(this.CPRETEN) + "'"
                                                          + ",'" + Converter.fixString(this.CPEJE) + "'"
                                                          + "," + NumberUtil.toString(this.CPASI) + ""
                                                          + "," + NumberUtil.toString(this.CPMOV) + ""
                                                          + ",'" + Converter.fixString(this.CPEJEACEP) + "'"
                                                          + ",'" + Converter.fixString(this.CPCTAACEP) + "'"
                                                          + ",'" + Converter.fixString(this.CPBANPRO) + "'"
                                                          + ",'" + Converter.fixString(this.CPAGEPRO) + "'"
                                                          + ",'" + Converter.fixString(this.CPDCPRO) + "'"
                                                          + ",'" + Converter.fixString(this.CPCTAPRO) + "'"
                                                          + ",'" + Converter.fixString(this.CPFACEMP) + "'"
                                                          + "," + NumberUtil.toString(this.CPFACORD) + ""
                                                          + ",'" + DateUtil.getDateRepresentation(this.CPFACFECI) + "'"
                                                          + ",'" + Converter.fixString(this.CPNROTAL) + "'"
                                                          + ",'" + Converter.fixString(this.CPEMPDCP) + "'"
                                                          + "," + NumberUtil.toString(this.CPNRODCP) + ""
                                                          + "," + NumberUtil.toString(this.CPNROTRA) + ")";
        // Hands the finished statement to the base write(string) overload.
        write(sSQL);
        }

        /// <summary>
        /// Sets every column, key columns included, and then limits the change with
        /// getWhereCondition built from the same current fields. Changing a key field before update
        /// therefore moves the target to the new key, not to the row that was read, so only the
        /// non-key fields can be changed this way.
        /// </summary>
        public override void update()
        {
        // Numbers are written as bare literals and strings in quotes after Converter.fixString,
        // the same as in write. Date values are appended as returned by the one-argument DateUtil
        // overload.
        string sSQL = "update carpago set "
                                                          + "EMIBCOD = " + "'" + Converter.fixString(this.EMIBCOD) + "'" + ", " +
                                                          "CPPRO = " + NumberUtil.toString(this.CPPRO) + ", " +
                                                          "CPFACNRO = " + "'" + Converter.fixString(this.CPFACNRO) + "'" + ", " +
                                                          "CPFACFEC = " + DateUtil.getDateRepresentation(this.CPFACFEC) + ", " +
                                                          "CPREC = " + NumberUtil.toString(this.CPREC) + ", " +
                                                          "CPTIP = " + "'" + Converter.fixString(this.CPTIP) + "'" + ", " +
                                                          "CPFVTO = " + DateUtil.getDateRepresentation(this.CPFVTO) + ", " +
                                                          "CPIMP = " + NumberUtil.toString(this.CPIMP) + ", " +
                                                          "CPFECACEP = " + DateUtil.getDateRepresentation(this.CPFECACEP) + ", " +
                                                          "CPDOM = " + "'" + Converter.fixString(this.CPDOM) + "'" + ", " +
                                                          "CPCTAORI = " + "'" + Converter.fixString(this.CPCTAORI) + "'" + ", " +
                                                          "CPBLOQUEO = " + "'" + Converter.fixString(this.CPBLOQUEO) + "'" + ", " +
                                                          "CPFECPAG = " + DateUtil.getDateRepresentation(this.CPFECPAG) + ", " +
                                                          "CPRECAGRU = " + NumberUtil.toString(this.CPRECAGRU) + ", " +
                                                          "CPOBRCOD = " + "'" + Converter.fixString(this.CPOBRCOD) + "'" + ", " +
                                                          "CPRETEN = " + "'" + Converter.fixString(this.CPRETEN) + "'" + ", " +
                                                          "CPEJE = " + "'" + Converter.fixString(this.CPEJE) + "'" + ", " +
                                                          "CPASI = " + NumberUtil.toString(this.CPASI) + ", " +
                                                          "CPMOV = " + NumberUtil.toString(this.CPMOV) + ", " +
                                                          "CPEJEACEP = " + "'" + Converter.fixString(this.CPEJEACEP) + "'" + ", " +
                                                          "CPCTAACEP = " + "'" + Converter.fixString(this.CPCTAACEP) + "'" + ", " +
                                                          "CPBANPRO = " + "'" + Converter.fixString(this.CPBANPRO) + "'" + ", " +
                                                          "CPAGEPRO = " + "'" + Converter.fixString(this.CPAGEPRO) + "'" + ", " +
                                                          "CPDCPRO = " + "'" + Converter.fixString(this.CPDCPRO) + "'" + ", " +
                                                          "CPCTAPRO = " + "'" + Converter.fixString(this.CPCTAPRO) + "'" + ", " +
                                                          "CPFACEMP = " + "'" + Converter.fixString(this.CPFACEMP) + "'" + ", " +
                                                          "CPFACORD = " + NumberUtil.toString(this.CPFACORD) + ", " +
                                                          "CPFACFECI = " + DateUtil.getDateRepresentation(this.CPFACFECI) + ", " +
                                                          "CPNROTAL = " + "'" + Converter.fixString(this.CPNROTAL) + "'" + ", " +
                                                          "CPEMPDCP = " + "'" + Converter.fixString(this.CPEMPDCP) + "'" + ", " +
                                                          "CPNRODCP = " + NumberUtil.toString(this.CPNRODCP) + ", " +
                                                          "CPNROTRA = " + NumberUtil.toString(this.CPNROTRA)
                                                          + " where " + getWhereCondition();
        // Hands the statement to the base update(string) overload.
        update(sSQL);
        }

        /// <summary>
        /// Deletes every row that matches the five-column key. This normally means the row this
        /// object was read from, as long as the key fields have not been changed since.
        /// </summary>
        public override void delete()
        {
        // If the key fields still hold their defaults, the condition uses those defaults rather
        // than failing.
        string sSQL = "delete from carpago" + " where " + getWhereCondition();
        delete(sSQL);
}


 
        /// <summary>
        /// Builds the key condition from EMIBCOD, CPPRO, CPFACNRO, CPFACFEC and CPREC. read,
        /// exists, update and delete all use it. A null CPFACNRO throws NullReferenceException at
        /// the Equals call.
        /// </summary>
        public String getWhereCondition()
        {
          String CPFACNROWriter = String.Empty;  
          // An empty invoice number is written as a single space. For example, CPFACNRO = ""
          // produces "CPFACNRO = ' '", while "F12" produces "CPFACNRO = 'F12'".
          if (this.CPFACNRO.Equals(""))        
          {
          CPFACNROWriter = " ";
          }
          else
          { 
          // Only a non-empty value goes through Converter.fixString. The single-space replacement
          // is inserted as it is.
          CPFACNROWriter = Converter.fixString(this.CPFACNRO);
          }
        // The invoice date here uses the two-argument VelvoRia.Utils.DateUtil overload
        // with 0 and is quoted. write and update use the one-argument DateUtil instead. Keep these
        // formats in step, or rows written by write stop matching this key.
        String whereCondition = "EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "'"
                                  + " and CPPRO = " + NumberUtil.toString(this.CPPRO) + ""
                                  + " and CPFACNRO = '" + CPFACNROWriter + "'"
                                  + " and CPFACFEC = '" + VelvoRia.Utils.DateUtil.getDateRepresentation(this.CPFACFEC,0) + "'"
                                  + " and CPREC = " + NumberUtil.toString(this.CPREC) + "";
        return whereCondition;
        }

        /// <summary>
        /// Same condition as getWhereCondition, but it matches CPRECAGRU where that one matches
        /// CPREC. In the code shown, only readByAgru uses it. It has the same null and empty rules
        /// for CPFACNRO, and the same date format for CPFACFEC.
        /// </summary>
        public String getWhereCondition2()
        {
          String CPFACNROWriter = String.Empty;
          // Keep this blank-invoice rule the same as the one in getWhereCondition, or readByAgru
          // and read will disagree about which rows have no invoice number.
          if (this.CPFACNRO.Equals(""))
          {
              CPFACNROWriter = " ";
          }
          else
          {
              CPFACNROWriter = Converter.fixString(this.CPFACNRO);
          }
          // There is a double space before the equals sign after CPRECAGRU. It does not change the
          // SQL.
          String whereCondition = "EMIBCOD = '" + Converter.fixString(this.EMIBCOD) + "'"
                                    + " and CPPRO = " + NumberUtil.toString(this.CPPRO) + ""
                                    + " and CPFACNRO = '" + CPFACNROWriter + "'"
                                    + " and CPFACFEC = '" + VelvoRia.Utils.DateUtil.getDateRepresentation(this.CPFACFEC,0) + "'"
                                    + " and CPRECAGRU  = " + NumberUtil.toString(this.CPRECAGRU) + "";
          return whereCondition;
        }

        /// <summary>
        /// Each setter stores its argument without checking it. Nothing is written to the database
        /// until write, update or delete runs.
        /// </summary>
        public void setEMIBCOD(string EMIBCOD)
        {
            this.EMIBCOD = EMIBCOD;
        }
        public void setCPPRO(int CPPRO)
        {
            this.CPPRO = CPPRO;
        }
        /// <summary>
        /// Passing null here makes both where-condition builders throw. For "no invoice number",
        /// pass an empty string, which they match as a single space.
        /// </summary>
        public void setCPFACNRO(string CPFACNRO)
        {
            this.CPFACNRO = CPFACNRO;
        }
        /// <summary>
        /// This value is formatted in two ways: with the two-argument DateUtil overload and the
        /// argument 0 in the where conditions, and with the one-argument DateUtil in write and
        /// update.
        /// </summary>
        public void setCPFACFEC(DateTime CPFACFEC)
        {
            this.CPFACFEC = CPFACFEC;
        }
        /// <summary>
        /// Last key part used by read, exists, update and delete. It is not used by readByAgru.
        /// </summary>
        public void setCPREC(long CPREC)
        {
            this.CPREC = CPREC;
        }
        public void setCPTIP(string CPTIP)
        {
            this.CPTIP = CPTIP;
        }
        public void setCPFVTO(DateTime CPFVTO)
        {
            this.CPFVTO = CPFVTO;
        }
        public void setCPIMP(decimal CPIMP)
        {
            this.CPIMP = CPIMP;
        }
        public void setCPFECACEP(DateTime CPFECACEP)
        {
            this.CPFECACEP = CPFECACEP;
        }
        public void setCPDOM(string CPDOM)
        {
            this.CPDOM = CPDOM;
        }
        public void setCPCTAORI(string CPCTAORI)
        {
            this.CPCTAORI = CPCTAORI;
        }
        public void setCPBLOQUEO(string CPBLOQUEO)
        {
            this.CPBLOQUEO = CPBLOQUEO;
        }
        public void setCPFECPAG(DateTime CPFECPAG)
        {
            this.CPFECPAG = CPFECPAG;
        }
        /// <summary>
        /// Last key part used by readByAgru, where it takes the place of CPREC.
        /// </summary>
        public void setCPRECAGRU(long CPRECAGRU)
        {
            this.CPRECAGRU = CPRECAGRU;
        }
        public void setCPOBRCOD(string CPOBRCOD)
        {
            this.CPOBRCOD = CPOBRCOD;
        }
        public void setCPRETEN(string CPRETEN)
        {
            this.CPRETEN = CPRETEN;
        }
        public void setCPEJE(string CPEJE)
        {
            this.CPEJE = CPEJE;
        }
        public void setCPASI(long CPASI)
        {
            this.CPASI = CPASI;
        }
        public void setCPMOV(int CPMOV)
        {
            this.CPMOV = CPMOV;
        }
        public void setCPEJEACEP(string CPEJEACEP)
        {
            this.CPEJEACEP = CPEJEACEP;
        }
        public void setCPCTAACEP(string CPCTAACEP)
        {
            this.CPCTAACEP = CPCTAACEP;
        }
        public void setCPBANPRO(string CPBANPRO)
        {
            this.CPBANPRO = CPBANPRO;
        }
        public void setCPAGEPRO(string CPAGEPRO)
        {
            this.CPAGEPRO = CPAGEPRO;
        }
        public void setCPDCPRO(string CPDCPRO)
        {
            this.CPDCPRO = CPDCPRO;
        }
        public void setCPCTAPRO(string CPCTAPRO)
        {
            this.CPCTAPRO = CPCTAPRO;
        }
        public void setCPFACEMP(string CPFACEMP)
        {
            this.CPFACEMP = CPFACEMP;
        }
        public void setCPFACORD(long CPFACORD)
        {
            this.CPFACORD = CPFACORD;
        }
        public void setCPFACFECI(DateTime CPFACFECI)
        {
            this.CPFACFECI = CPFACFECI;
        }
        public void setCPNROTAL(string CPNROTAL)
        {
            this.CPNROTAL = CPNROTAL;
        }
        public void setCPEMPDCP(string CPEMPDCP)
        {
            this.CPEMPDCP = CPEMPDCP;
        }
        public void setCPNRODCP(long CPNRODCP)
        {
            this.CPNRODCP = CPNRODCP;
        }
        public void setCPNROTRA(long CPNROTRA)
        {
            this.CPNROTRA = CPNROTRA;
        }
    
        /// <summary>
        /// Each getter returns the field as it was last set or loaded. Before either happens,
        /// strings are null and dates are DateTime.MinValue.
        /// </summary>
        public string getEMIBCOD()
        {
            return this.EMIBCOD;
        }
        public int getCPPRO()
        {
            return this.CPPRO;
        }
        public string getCPFACNRO()
        {
            return this.CPFACNRO;
        }
        public DateTime getCPFACFEC()
        {
            return this.CPFACFEC;
        }
        public long getCPREC()
        {
            return this.CPREC;
        }
        public string getCPTIP()
        {
            return this.CPTIP;
        }
        public DateTime getCPFVTO()
        {
            return this.CPFVTO;
        }
        public decimal getCPIMP()
        {
            return this.CPIMP;
        }
        public DateTime getCPFECACEP()
        {
            return this.CPFECACEP;
        }
        public string getCPDOM()
        {
            return this.CPDOM;
        }
        public string getCPCTAORI()
        {
            return this.CPCTAORI;
        }
        public string getCPBLOQUEO()
        {
            return this.CPBLOQUEO;
        }
        public DateTime getCPFECPAG()
        {
            return this.CPFECPAG;
        }
        public long getCPRECAGRU()
        {
            return this.CPRECAGRU;
        }
        public string getCPOBRCOD()
        {
            return this.CPOBRCOD;
        }
        public string getCPRETEN()
        {
            return this.CPRETEN;
        }
        public string getCPEJE()
        {
            return this.CPEJE;
        }
        public long getCPASI()
        {
            return this.CPASI;
        }
        public int getCPMOV()
        {
            return this.CPMOV;
        }
        public string getCPEJEACEP()
        {
            return this.CPEJEACEP;
        }
        public string getCPCTAACEP()
        {
            return this.CPCTAACEP;
        }
        public string getCPBANPRO()
        {
            return this.CPBANPRO;
        }
        public string getCPAGEPRO()
        {
            return this.CPAGEPRO;
        }
        public string getCPDCPRO()
        {
            return this.CPDCPRO;
        }
        public string getCPCTAPRO()
        {
            return this.CPCTAPRO;
        }
        public string getCPFACEMP()
        {
            return this.CPFACEMP;
        }
        public long getCPFACORD()
        {
            return this.CPFACORD;
        }
        public DateTime getCPFACFECI()
        {
            return this.CPFACFECI;
        }
        public string getCPNROTAL()
        {
            return this.CPNROTAL;
        }
        public string getCPEMPDCP()
        {
            return this.CPEMPDCP;
        }
        public long getCPNRODCP()
        {
            return this.CPNRODCP;
        }
        public long getCPNROTRA()
        {
            return this.CPNROTRA;
        }
      
    }
}
