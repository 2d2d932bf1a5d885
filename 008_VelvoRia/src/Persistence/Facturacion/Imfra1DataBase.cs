/*
 * Maps one row of the imfra1 table onto typed fields and builds the SQL text that reads, checks,
 * locks, inserts, updates or deletes that row. Callers fill fields through the setters and then
 * call an operation. Every operation except write picks its row through getWhereCondition, which
 * matches on EMIBCOD, SERFIM, NROFIM and NLINFIM, so those four must be set first. Each statement
 * is built as literal text, with strings passed through Converter.fixString inside single quotes
 * and numbers through NumberUtil.toString without quotes, and is then handed to the base class
 * helper of the same name.
 */
namespace VelvoRia.Persistence.Facturacion
{
    using System;
    using System.Data;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    /// <summary>
    /// An instance is mutable and describes one row at a time. Nothing in this class clears fields,
    /// so reusing an instance for another row keeps any value that is not set again or loaded.
    /// </summary>
    public class Imfra1DataBase : GenericDataBaseElement
    {
        #region Variables
        /// <summary>
        /// These four fields form the row key used by getWhereCondition. Changing any of them
        /// retargets every later read, exists, Lock, update and delete.
        /// </summary>
        private string EMIBCOD;
        private string SERFIM;
        /// <summary>
        /// NROFIM is a long while NLINFIM is an int, so load must use GetInt64 and GetInt32
        /// respectively to match.
        /// </summary>
        private long NROFIM;
        private int NLINFIM;
        private string CONFIM;
        private string TIPORFIM;
        private decimal CANFIM;
        private decimal PREFIM;
        private string IVCFIM;
        private string PFIM;
        private string PRFIM;
        private string PAFIM;
        private string SPFIM;
        private string AD1FIM;
        private string AD2FIM;
        private string AD3FIM;
        private string AD4FIM;
        private string INMFIM;
        private string PCTAC;
        private string TGASFIM;
        private long ASTFIM;
        private int MOVFIM;
        private int COMFIM;
        private int ICLIFIM;
        private string ICOSTO;
        private string IOBRCOD;
        private string ICAPCOD;
        private string IDESCOD;
        private int ICONCOD;
        private string IUNICOD;
        private string IALQPRO;
        private string IGE1;
        private string IGE2;
        private string IGE3;
        private string IGE4;
        private string IGE5;
        private string IGP;
        private int IGPT;
        private string IDESCOST;
        /// <summary>
        /// Both amounts are decimals and are written into the SQL unquoted via NumberUtil.toString,
        /// the same way as CANFIM and PREFIM.
        /// </summary>
        private decimal IMPBIMORIGEN;
        private decimal IMPBIMCONVERTIDA;
        /// <summary>
        /// CLIFIM, MONBASE and FECHA appear in no SQL here and are not set by load; they only move
        /// through their setters and getters.
        /// </summary>
        private int CLIFIM;
        private string MONBASE;
        private DateTime FECHA;
        #endregion
        #region Constructores
        public Imfra1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        #endregion
        #region Operaciones
        #region Query
        /// <summary>
        /// Selects every column of the row matching the current key and returns the base read's
        /// result for that query. The key fields must already be set.
        /// </summary>
        public bool read()
        {
            string sql = "select * from imfra1 where " + getWhereCondition();
            return read(sql);
        }
        /// <summary>
        /// Runs the same keyed select as read but through the base exists helper, so the fields are
        /// not meant to be repopulated by this call.
        /// </summary>
        public bool exists()
        {
            string sql = "select * from imfra1 where " + getWhereCondition();
            return exists(sql);
        }
        /// <summary>
        /// Copies one result row into the fields by column name, so the column order of "select *"
        /// does not matter. CLIFIM, MONBASE and FECHA are left untouched, keeping whatever values
        /// they had before.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // The typed getter for each column must match its field type. For example, reading
            // NROFIM with GetInt32 would not compile against a long field.
            EMIBCOD = reader.GetString("EMIBCOD");
            SERFIM = reader.GetString("SERFIM");
            NROFIM = reader.GetInt64("NROFIM");
            NLINFIM = reader.GetInt32("NLINFIM");
            CONFIM = reader.GetString("CONFIM");
            TIPORFIM = reader.GetString("TIPORFIM");
            CANFIM = reader.GetDecimal("CANFIM");
            PREFIM = reader.GetDecimal("PREFIM");
            IVCFIM = reader.GetString("IVCFIM");
            PFIM = reader.GetString("PFIM");
            PRFIM = reader.GetString("PRFIM");
            PAFIM = reader.GetString("PAFIM");
            SPFIM = reader.GetString("SPFIM");
            AD1FIM = reader.GetString("AD1FIM");
            AD2FIM = reader.GetString("AD2FIM");
            AD3FIM = reader.GetString("AD3FIM");
            AD4FIM = reader.GetString("AD4FIM");
            INMFIM = reader.GetString("INMFIM");
            PCTAC = reader.GetString("PCTAC");
            TGASFIM = reader.GetString("TGASFIM");
            ASTFIM = reader.GetInt64("ASTFIM");
            MOVFIM = reader.GetInt32("MOVFIM");
            COMFIM = reader.GetInt32("COMFIM");
            ICLIFIM = reader.GetInt32("ICLIFIM");
            ICOSTO = reader.GetString("ICOSTO");
            IOBRCOD = reader.GetString("IOBRCOD");
            ICAPCOD = reader.GetString("ICAPCOD");
            IDESCOD = reader.GetString("IDESCOD");
            ICONCOD = reader.GetInt32("ICONCOD");
            IUNICOD = reader.GetString("IUNICOD");
            IALQPRO = reader.GetString("IALQPRO");
            IGE1 = reader.GetString("IGE1");
            IGE2 = reader.GetString("IGE2");
            IGE3 = reader.GetString("IGE3");
            IGE4 = reader.GetString("IGE4");
            IGE5 = reader.GetString("IGE5");
            IGP = reader.GetString("IGP");
            IGPT = reader.GetInt32("IGPT");
            IDESCOST = reader.GetString("IDESCOST");
            IMPBIMORIGEN = reader.GetDecimal("IMPBIMORIGEN");
            IMPBIMCONVERTIDA = reader.GetDecimal("IMPBIMCONVERTIDA");
        }
        #endregion
        #region Insert
        /// <summary>
        /// Inserts a new row from all 41 table-backed fields, including the key, and does not check
        /// first whether the key already exists.
        /// </summary>
        public override void write()
        {
            // The column list and the values list are positional, so a new column must be added at
            // the same place in both. String values sit between single quotes, while numeric
            // values are inserted bare; IMPBIMORIGEN and IMPBIMCONVERTIDA are the last two in each
            // list.
            string sql = "insert into imfra1(EMIBCOD,SERFIM,NROFIM,NLINFIM,CONFIM,TIPORFIM,CANFIM,PREFIM,IVCFIM,PFIM,PRFIM,PAFIM,SPFIM,AD1FIM,AD2FIM,AD3FIM,AD4FIM,INMFIM,PCTAC,TGASFIM,ASTFIM,MOVFIM,COMFIM,ICLIFIM,ICOSTO,IOBRCOD,ICAPCOD,IDESCOD,ICONCOD,IUNICOD,IALQPRO,IGE1,IGE2,IGE3,IGE4,IGE5,IGP,IGPT,IDESCOST, IMPBIMORIGEN, IMPBIMCONVERTIDA ) values ('" + Converter.fixString(EMIBCOD) + "','" + Converter.fixString(SERFIM) + "'," + NumberUtil.toString(NROFIM) + "," + NumberUtil.toString(NLINFIM) + ",'" + Converter.fixString(CONFIM) + "','" + Converter.fixString(TIPORFIM) + "'," + NumberUtil.toString(CANFIM) + "," + NumberUtil.toString(PREFIM) + ",'" + Converter.fixString(IVCFIM) + "','" + Converter.fixString(PFIM) + "','" + Converter.fixString(PRFIM) + "','" + Converter.fixString(PAFIM) + "','" + Converter.fixString(SPFIM) + "','" + Converter.fixString(AD1FIM) + "','" + Converter.fixString(AD2FIM) + "','" + Converter.fixString(AD3FIM) + "','" + Converter.fixString(AD4FIM) + "','" + Converter.fixString(INMFIM) + "','" + Converter.fixString(PCTAC) + "','" + Converter.fixString(TGASFIM) + "'," + NumberUtil.toString(ASTFIM) + "," + NumberUtil.toString(MOVFIM) + "," + NumberUtil.toString(COMFIM) + "," + NumberUtil.toString(ICLIFIM) + ",'" + Converter.fixString(ICOSTO) + "','" + Converter.fixString(IOBRCOD) + "','" + Converter.fixString(ICAPCOD) + "','" + Converter.fixString(IDESCOD) + "'," + NumberUtil.toString(ICONCOD) + ",'" + Converter.fixString(IUNICOD) + "','" + Converter.fixString(IALQPRO) + "','" + Converter.fixString(IGE1) + "','" + Converter.fixString(IGE2) + "','" + Converter.fixString(IGE3) + "','" + Converter.fixString(IGE4) + "','" + Converter.fixString(IGE5) + "','" + Converter.fixString(IGP) + "'," + NumberUtil.toString(IGPT) + ",'" + Converter.fixString(IDESCOST) + "', " + NumberUtil.toString(IMPBIMORIGEN) + ", " + NumberUtil.toString(IMPBIMCONVERTIDA) + ")";
			write(sql);
        }
        #endregion
        #region Update
        /// <summary>
        /// Rewrites every table-backed column of the row matched by the current key, including the
        /// key columns themselves.
        /// </summary>
        public override void update()
        {
            // The SET clause and the WHERE clause both read the same current key fields. If a key
            // setter is called after read and before update, the statement targets the row with
            // the new key, not the row that was loaded. Keeping the key unchanged means the key
            // assignments rewrite the same values.
            string sql = "update imfra1 set EMIBCOD = '" + Converter.fixString(EMIBCOD) + "', SERFIM = '" + Converter.fixString(SERFIM) + "', NROFIM = " + NumberUtil.toString(NROFIM) + ", NLINFIM = " + NumberUtil.toString(NLINFIM) + ", CONFIM = '" + Converter.fixString(CONFIM) + "', TIPORFIM = '" + Converter.fixString(TIPORFIM) + "', CANFIM = " + NumberUtil.toString(CANFIM) + ", PREFIM = " + NumberUtil.toString(PREFIM) + ", IVCFIM = '" + Converter.fixString(IVCFIM) + "', PFIM = '" + Converter.fixString(PFIM) + "', PRFIM = '" + Converter.fixString(PRFIM) + "', PAFIM = '" + Converter.fixString(PAFIM) + "', SPFIM = '" + Converter.fixString(SPFIM) + "', AD1FIM = '" + Converter.fixString(AD1FIM) + "', AD2FIM = '" + Converter.fixString(AD2FIM) + "', AD3FIM = '" + Converter.fixString(AD3FIM) + "', AD4FIM = '" + Converter.fixString(AD4FIM) + "', INMFIM = '" + Converter.fixString(INMFIM) + "', PCTAC = '" + Converter.fixString(PCTAC) + "', TGASFIM = '" + Converter.fixString(TGASFIM) + "', ASTFIM = " + NumberUtil.toString(ASTFIM) + ", MOVFIM = " + NumberUtil.toString(MOVFIM) + ", COMFIM = " + NumberUtil.toString(COMFIM) + ", ICLIFIM = " + NumberUtil.toString(ICLIFIM) + ", ICOSTO = '" + Converter.fixString(ICOSTO) + "', IOBRCOD = '" + Converter.fixString(IOBRCOD) + "', ICAPCOD = '" + Converter.fixString(ICAPCOD) + "', IDESCOD = '" + Converter.fixString(IDESCOD) + "', ICONCOD = " + NumberUtil.toString(ICONCOD) + ", IUNICOD = '" + Converter.fixString(IUNICOD) + "', IALQPRO = '" + Converter.fixString(IALQPRO) + "', IGE1 = '" + Converter.fixString(IGE1) + "', IGE2 = '" + Converter.fixString(IGE2) + "', IGE3 = '" + Converter.fixString(IGE3) + "', IGE4 = '" + Converter.fixString(IGE4) + "', IGE5 = '" + Converter.fixString(IGE5) + "', IGP = '" + Converter.fixString(IGP) + "', IGPT = " + NumberUtil.toString(IGPT) + ", IDESCOST = '" + Converter.fixString(IDESCOST) + "', IMPBIMORIGEN = " + NumberUtil.toString(IMPBIMORIGEN) + ", IMPBIMCONVERTIDA = " + NumberUtil.toString(IMPBIMCONVERTIDA) + " where " + getWhereCondition();
			update(sql);
        }
        #endregion
        #region Delete
        /// <summary>
        /// Removes the row or rows matching the four-field key. If the key fields are unset, the
        /// condition uses whatever default values the fields hold.
        /// </summary>
        public override void delete()
        {
            string sql = "delete from imfra1 where " + getWhereCondition();
			delete(sql);
        }
        #endregion
        #region Lock
        /// <summary>
        /// Uses the same keyed select as read but adds "for update nowait". In databases that
        /// support this clause, it locks the matched row for the current transaction and fails at
        /// once instead of waiting when another session holds the lock. The lock lasts only as long
        /// as that transaction, so the later update or delete must run inside it.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from imfra1 where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }
        #endregion
        #region WhereCondition
        /// <summary>
        /// Builds the shared WHERE text without the "where" keyword. Callers prepend "where " or "
        /// where " themselves, so the returned string must stay a bare condition.
        /// </summary>
        public string getWhereCondition()
        {
            // Example: with EMIBCOD "A", SERFIM "B", NROFIM 15 and NLINFIM 2, and helpers that
            // return those values unchanged, the result is EMIBCOD = 'A' and SERFIM = 'B' and
            // NROFIM = 15 and NLINFIM = 2. The two string keys are quoted and the two numeric keys
            // are not.
            string sql = "EMIBCOD = '" + Converter.fixString(EMIBCOD) + "' and SERFIM = '" + Converter.fixString(SERFIM) + "' and NROFIM = " + NumberUtil.toString(NROFIM) + " and NLINFIM = " + NumberUtil.toString(NLINFIM);
            return sql;
        }
        #endregion
        #endregion
        #region Metodos de acceso a atributos del objeto
        #region Setters - Escritores
        /// <summary>
        /// Plain assignments with no validation, so nulls, empty strings and negative numbers are
        /// stored as given. Whether they are written depends on how Converter.fixString and
        /// NumberUtil.toString handle them when a statement is built.
        /// </summary>
        public void setEMIBCOD(string EMIBCOD) { this.EMIBCOD = EMIBCOD; }
        public void setSERFIM(string SERFIM) { this.SERFIM = SERFIM; }
        /// <summary>
        /// Setting NROFIM or NLINFIM changes the row identity that getWhereCondition produces, just
        /// as setting EMIBCOD or SERFIM does.
        /// </summary>
        public void setNROFIM(long NROFIM) { this.NROFIM = NROFIM; }
        public void setNLINFIM(int NLINFIM) { this.NLINFIM = NLINFIM; }
        public void setCONFIM(string CONFIM) { this.CONFIM = CONFIM; }
        public void setTIPORFIM(string TIPORFIM) { this.TIPORFIM = TIPORFIM; }
        public void setCANFIM(decimal CANFIM) { this.CANFIM = CANFIM; }
        public void setPREFIM(decimal PREFIM) { this.PREFIM = PREFIM; }
        public void setIVCFIM(string IVCFIM) { this.IVCFIM = IVCFIM; }
        public void setPFIM(string PFIM) { this.PFIM = PFIM; }
        public void setPRFIM(string PRFIM) { this.PRFIM = PRFIM; }
        public void setPAFIM(string PAFIM) { this.PAFIM = PAFIM; }
        public void setSPFIM(string SPFIM) { this.SPFIM = SPFIM; }
        public void setAD1FIM(string AD1FIM) { this.AD1FIM = AD1FIM; }
        public void setAD2FIM(string AD2FIM) { this.AD2FIM = AD2FIM; }
        public void setAD3FIM(string AD3FIM) { this.AD3FIM = AD3FIM; }
        public void setAD4FIM(string AD4FIM) { this.AD4FIM = AD4FIM; }
        public void setINMFIM(string INMFIM) { this.INMFIM = INMFIM; }
        public void setPCTAC(string PCTAC) { this.PCTAC = PCTAC; }
        public void setTGASFIM(string TGASFIM) { this.TGASFIM = TGASFIM; }
        public void setASTFIM(long ASTFIM) { this.ASTFIM = ASTFIM; }
        public void setMOVFIM(int MOVFIM) { this.MOVFIM = MOVFIM; }
        public void setCOMFIM(int COMFIM) { this.COMFIM = COMFIM; }
        public void setICLIFIM(int ICLIFIM) { this.ICLIFIM = ICLIFIM; }
        public void setICOSTO(string ICOSTO) { this.ICOSTO = ICOSTO; }
        public void setIOBRCOD(string IOBRCOD) { this.IOBRCOD = IOBRCOD; }
        public void setICAPCOD(string ICAPCOD) { this.ICAPCOD = ICAPCOD; }
        public void setIDESCOD(string IDESCOD) { this.IDESCOD = IDESCOD; }
        public void setICONCOD(int ICONCOD) { this.ICONCOD = ICONCOD; }
        public void setIUNICOD(string IUNICOD) { this.IUNICOD = IUNICOD; }
        public void setIALQPRO(string IALQPRO) { this.IALQPRO = IALQPRO; }
        public void setIGE1(string IGE1) { this.IGE1 = IGE1; }
        public void setIGE2(string IGE2) { this.IGE2 = IGE2; }
        public void setIGE3(string IGE3) { this.IGE3 = IGE3; }
        public void setIGE4(string IGE4) { this.IGE4 = IGE4; }
        public void setIGE5(string IGE5) { this.IGE5 = IGE5; }
        public void setIGP(string IGP) { this.IGP = IGP; }
        public void setIGPT(int IGPT) { this.IGPT = IGPT; }
        public void setIDESCOST(string IDESCOST) { this.IDESCOST = IDESCOST; }
        public void setIMPBIMORIGEN(decimal IMPBIMORIGEN) { this.IMPBIMORIGEN = IMPBIMORIGEN; }
        public void setIMPBIMCONVERTIDA(decimal IMPBIMCONVERTIDA) { this.IMPBIMCONVERTIDA = IMPBIMCONVERTIDA; }
        /// <summary>
        /// These three setters store values that no statement in this class writes to imfra1, so
        /// changing them has no effect on write or update.
        /// </summary>
        public void setCLIFIM(int CLIFIM) { this.CLIFIM = CLIFIM; }
        public void setMONBASE(String monbase) { MONBASE = monbase; }
        public void setFECHA(DateTime fecha) { FECHA = fecha; }
        #endregion
        #region Getters - Lectores
        /// <summary>
        /// Each getter returns the field as last set by a setter or by load, with no conversion.
        /// For string fields that can be null if neither has assigned them.
        /// </summary>
        public string getEMIBCOD() { return EMIBCOD; }
        public string getSERFIM() { return SERFIM; }
        public long getNROFIM() { return NROFIM; }
        public int getNLINFIM() { return NLINFIM; }
        public string getCONFIM() { return CONFIM; }
        public string getTIPORFIM() { return TIPORFIM; }
        public decimal getCANFIM() { return CANFIM; }
        public decimal getPREFIM() { return PREFIM; }
        public string getIVCFIM() { return IVCFIM; }
        public string getPFIM() { return PFIM; }
        public string getPRFIM() { return PRFIM; }
        public string getPAFIM() { return PAFIM; }
        public string getSPFIM() { return SPFIM; }
        public string getAD1FIM() { return AD1FIM; }
        public string getAD2FIM() { return AD2FIM; }
        public string getAD3FIM() { return AD3FIM; }
        public string getAD4FIM() { return AD4FIM; }
        public string getINMFIM() { return INMFIM; }
        public string getPCTAC() { return PCTAC; }
        public string getTGASFIM() { return TGASFIM; }
        public long getASTFIM() { return ASTFIM; }
        public int getMOVFIM() { return MOVFIM; }
        public int getCOMFIM() { return COMFIM; }
        public int getICLIFIM() { return ICLIFIM; }
        public string getICOSTO() { return ICOSTO; }
        public string getIOBRCOD() { return IOBRCOD; }
        public string getICAPCOD() { return ICAPCOD; }
        public string getIDESCOD() { return IDESCOD; }
        public int getICONCOD() { return ICONCOD; }
        public string getIUNICOD() { return IUNICOD; }
        public string getIALQPRO() { return IALQPRO; }
        public string getIGE1() { return IGE1; }
        public string getIGE2() { return IGE2; }
        public string getIGE3() { return IGE3; }
        public string getIGE4() { return IGE4; }
        public string getIGE5() { return IGE5; }
        public string getIGP() { return IGP; }
        public int getIGPT() { return IGPT; }
        public string getIDESCOST() { return IDESCOST; }
        public decimal getIMPBIMORIGEN() { return IMPBIMORIGEN; }
        public decimal getIMPBIMCONVERTIDA() { return IMPBIMCONVERTIDA; }
        public int getCLIFIM() { return CLIFIM; }
        #endregion
        #region Getters - Lectores
        /// <summary>
        /// MONBASE and FECHA are held only in memory. FECHA returns default(DateTime) until
        /// setFECHA is called, because load never assigns it.
        /// </summary>
        public String getMONBASE() { return MONBASE; }
        public DateTime getFECHA() { return FECHA; }
        #endregion
        #endregion
    }
}
