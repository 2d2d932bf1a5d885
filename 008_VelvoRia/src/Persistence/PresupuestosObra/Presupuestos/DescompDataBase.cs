/*
 * Maps one row of the descomp table onto forty private fields and builds literal SQL text to read,
 * insert, update, lock and delete that row. Each statement is handed to the GenericDataBaseElement
 * base to run, and load copies a returned row back into the fields. Most row operations append
 * getWhereCondition, so the five key fields must be set through the setters before read, exists,
 * update, updateUnidades, delete or Lock is called. A second group of methods ignores the row
 * fields. They sum actual costs for a work, chapter and descomp code over a date range, split into
 * labour, machinery, material and subcontract, plus chapter costs booked to codes missing from the
 * production budget. All of them except readCostoRealSUB first look up that budget through
 * ObraPresDataBaseContainer on the same database access, then add and subtract several aggregate
 * totals and round to two decimals.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    /// <summary>
    /// Overrides load, write, update and delete from GenericDataBaseElement and runs all of its SQL
    /// through the base helpers read, exists, write, update, delete, readInt, readDecimal and
    /// readLong. Every statement is plain text with the values concatenated in: strings go through
    /// Converter.fixString inside single quotes, and numbers go through NumberUtil.toString without
    /// quotes.
    /// </summary>
    public class DescompDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// ObrCod, TpreCod, CapCod, PardesCon and PardesCod are the key that getWhereCondition
        /// matches on. getWhereCondition2 leaves out PardesCon, and getMaxNum() uses only the first
        /// three. Changing any of them through a setter changes which row the next read, update or
        /// delete reaches.
        /// </summary>
        private string ObrCod;
        private string TpreCod;
        private string CapCod;
        private int PardesCon;
        private string PardesCod;
        private int PardesSit;
        /// <summary>
        /// PardesUni is the only column that updateUnidades writes; every other field is written
        /// only by write and update.
        /// </summary>
        private decimal PardesUni;
        private decimal PardesCost;
        private decimal PardesVent;
        private string ParPar;
        private string ParZon;
        private string ParSubt;
        private string ParUd;
        private string ParPc;
        private int DsCodL;
        private string DsAcep;
        private decimal DsUniCon;
        private decimal DsUniPenEj;
        private decimal DsPrepPro;
        private decimal DsPv3;
        private decimal DssUniMaq;
        private decimal DssUniMo;
        private decimal DssUniMt;
        private decimal DssUniTot;
        private decimal DssImpMaq;
        private decimal DssImpMt;
        private decimal DssImpMo;
        private decimal DssImpTot;
        /// <summary>
        /// DssUbtMo, DssUbtMt, DssUbtMq and DssUbtTot are int while DssUbtPa is decimal, and
        /// DssUniPa is int unlike the other DssUni fields. load, write and update each handle a
        /// field by its declared type, so changing a type means changing all three places.
        /// </summary>
        private int DssUbtMo;
        private int DssUbtMt;
        private int DssUbtMq;
        private int DssUbtTot;
        private int MedNumL;
        private decimal PardesPor;
        /// <summary>
        /// PdlNum is a long read with GetInt64; getMaxNum returns the largest PdLNum stored in the
        /// same work, budget and chapter.
        /// </summary>
        private long PdlNum;
        private int PardesPla;
        private decimal DssUbtPa;
        private decimal DssImpPa;
        private int DssUniPa;
        private string DssCap;

        /// <summary>
        /// Passes the access object to the base class. The cost methods reuse it as
        /// base.dataBaseAccess to create ObraPresDataBaseContainer, so their budget lookup goes
        /// through the same access object.
        /// </summary>
        public DescompDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Loads the row matching the full five-field key, so the key fields must be set first;
        /// returns whatever base.read reports for that query.
        /// </summary>
        public bool read()
        {
            string sqlIN = "select * from descomp where " + this.getWhereCondition();
            return base.read(sqlIN);
        }

        /// <summary>
        /// Like read but matched by getWhereCondition2, which omits PardesCon. The same code can
        /// appear in more than one row of a chapter, and this condition does not narrow the match
        /// to one of them.
        /// </summary>
        public bool read2()
        {
            string sqlIN = "select * from descomp where " + this.getWhereCondition2();
            return base.read(sqlIN);
        }

        /// <summary>
        /// Checks through base.exists for a row with the full five-field key, needing only the key
        /// fields to be set; existsBySearch is the four-field counterpart.
        /// </summary>
        public bool exists()
        {
            string sqlIN = "select * from descomp where " + this.getWhereCondition();
            return base.exists(sqlIN);
        }

        /// <summary>
        /// Copies each of the forty columns of the current reader row into the field of the same
        /// name. The typed getter for each column must agree with the field's type: GetInt32 for
        /// int fields, GetInt64 for PdlNum, GetDecimal for decimal fields and GetString for
        /// strings.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.ObrCod = reader.GetString("ObrCod");
            this.TpreCod = reader.GetString("TpreCod");
            this.CapCod = reader.GetString("CapCod");
            this.PardesCon = reader.GetInt32("PardesCon");
            this.PardesCod = reader.GetString("PardesCod");
            this.PardesSit = reader.GetInt32("PardesSit");
            this.PardesUni = reader.GetDecimal("PardesUni");
            this.PardesCost = reader.GetDecimal("PardesCost");
            this.PardesVent = reader.GetDecimal("PardesVent");
            this.ParPar = reader.GetString("ParPar");
            this.ParZon = reader.GetString("ParZon");
            this.ParSubt = reader.GetString("ParSubt");
            this.ParUd = reader.GetString("ParUd");
            this.ParPc = reader.GetString("ParPc");
            this.DsCodL = reader.GetInt32("DsCodL");
            this.DsAcep = reader.GetString("DsAcep");
            this.DsUniCon = reader.GetDecimal("DsUniCon");
            this.DsUniPenEj = reader.GetDecimal("DsUniPenEj");
            this.DsPrepPro = reader.GetDecimal("DsPrepPro");
            this.DsPv3 = reader.GetDecimal("DsPv3");
            this.DssUniMaq = reader.GetDecimal("DssUniMaq");
            this.DssUniMo = reader.GetDecimal("DssUniMo");
            this.DssUniMt = reader.GetDecimal("DssUniMt");
            this.DssUniTot = reader.GetDecimal("DssUniTot");
            this.DssImpMaq = reader.GetDecimal("DssImpMaq");
            this.DssImpMt = reader.GetDecimal("DssImpMt");
            this.DssImpMo = reader.GetDecimal("DssImpMo");
            this.DssImpTot = reader.GetDecimal("DssImpTot");
            this.DssUbtMo = reader.GetInt32("DssUbtMo");
            this.DssUbtMt = reader.GetInt32("DssUbtMt");
            this.DssUbtMq = reader.GetInt32("DssUbtMq");
            this.DssUbtTot = reader.GetInt32("DssUbtTot");
            this.MedNumL = reader.GetInt32("MedNumL");
            this.PardesPor = reader.GetDecimal("PardesPor");
            this.PdlNum = reader.GetInt64("PdlNum");
            this.PardesPla = reader.GetInt32("PardesPla");
            this.DssUbtPa = reader.GetDecimal("DssUbtPa");
            this.DssImpPa = reader.GetDecimal("DssImpPa");
            this.DssUniPa = reader.GetInt32("DssUniPa");
            this.DssCap = reader.GetString("DssCap");
        }

        /// <summary>
        /// Inserts the current fields as a new descomp row. The column list and the values list
        /// must stay in the same order, forty entries each. String fields are wrapped in single
        /// quotes after Converter.fixString, and numeric fields are written bare through
        /// NumberUtil.toString. A new column has to be added to the list, the values, load, update
        /// and the field set.
        /// </summary>
        public override void write()
        {
            string sqlIN = "insert into descomp(ObrCod,TpreCod,CapCod,PardesCon,PardesCod,PardesSit,PardesUni,PardesCost,PardesVent,ParPar,ParZon,ParSubt,ParUd,ParPc,DsCodL,DsAcep,DsUniCon,DsUniPenEj,DsPrepPro,DsPv3,DssUniMaq,DssUniMo,DssUniMt,DssUniTot,DssImpMaq,DssImpMt,DssImpMo,DssImpTot,DssUbtMo,DssUbtMt,DssUbtMq,DssUbtTot,MedNumL,PardesPor,PdlNum,PardesPla,DssUbtPa,DssImpPa,DssUniPa,DssCap) values ('" 
                + Converter.fixString(this.ObrCod) + "','" + Converter.fixString(this.TpreCod) + "','" + Converter.fixString(this.CapCod) + "'," 
                + NumberUtil.toString(this.PardesCon) + ",'" + Converter.fixString(this.PardesCod) + "'," + NumberUtil.toString(this.PardesSit) + "," 
                + NumberUtil.toString(this.PardesUni) + "," + NumberUtil.toString(this.PardesCost) + "," + NumberUtil.toString(this.PardesVent) + ",'" 
                + Converter.fixString(this.ParPar) + "','" + Converter.fixString(this.ParZon) + "','" + Converter.fixString(this.ParSubt) + "','" 
                + Converter.fixString(this.ParUd) + "','" + Converter.fixString(this.ParPc) + "'," + NumberUtil.toString(this.DsCodL) + ",'" 
                + Converter.fixString(this.DsAcep) + "'," + NumberUtil.toString(this.DsUniCon) + "," + NumberUtil.toString(this.DsUniPenEj) + "," 
                + NumberUtil.toString(this.DsPrepPro) + "," + NumberUtil.toString(this.DsPv3) + "," + NumberUtil.toString(this.DssUniMaq) + "," 
                + NumberUtil.toString(this.DssUniMo) + "," + NumberUtil.toString(this.DssUniMt) + "," + NumberUtil.toString(this.DssUniTot) + "," 
                + NumberUtil.toString(this.DssImpMaq) + "," + NumberUtil.toString(this.DssImpMt) + "," + NumberUtil.toString(this.DssImpMo) + "," 
                + NumberUtil.toString(this.DssImpTot) + "," + NumberUtil.toString(this.DssUbtMo) + "," + NumberUtil.toString(this.DssUbtMt) + "," 
                + NumberUtil.toString(this.DssUbtMq) + "," + NumberUtil.toString(this.DssUbtTot) + "," + NumberUtil.toString(this.MedNumL) + "," 
                + NumberUtil.toString(this.PardesPor) + "," + NumberUtil.toString(this.PdlNum) + "," + NumberUtil.toString(this.PardesPla) + "," 
                + NumberUtil.toString(this.DssUbtPa) + "," + NumberUtil.toString(this.DssImpPa) + "," + NumberUtil.toString(this.DssUniPa) + ",'" 
                + Converter.fixString(this.DssCap) + "')";
            base.write(sqlIN);
        }

        /// <summary>
        /// Rewrites every column of the row matched by getWhereCondition with the current field
        /// values. The WHERE clause is built from the same key fields that the SET list writes, so
        /// the key columns are written back with the values they are matched on. This method cannot
        /// move a row to a new key, and a row whose key was changed in memory is not found.
        /// </summary>
        public override void update()
        {
            string sqlIN = "update descomp set ObrCod = '" + Converter.fixString(this.ObrCod) + "', TpreCod = '" + Converter.fixString(this.TpreCod) 
                + "', CapCod = '" + Converter.fixString(this.CapCod) + "', PardesCon = " + NumberUtil.toString(this.PardesCon) + ", PardesCod = '" 
                + Converter.fixString(this.PardesCod) + "', PardesSit = " + NumberUtil.toString(this.PardesSit) + ", PardesUni = " 
                + NumberUtil.toString(this.PardesUni) + ", PardesCost = " + NumberUtil.toString(this.PardesCost) + ", PardesVent = " 
                + NumberUtil.toString(this.PardesVent) + ", ParPar = '" + Converter.fixString(this.ParPar) + "', ParZon = '" + Converter.fixString(this.ParZon) 
                + "', ParSubt = '" + Converter.fixString(this.ParSubt) + "', ParUd = '" + Converter.fixString(this.ParUd) + "', ParPc = '" 
                + Converter.fixString(this.ParPc) + "', DsCodL = " + NumberUtil.toString(this.DsCodL) + ", DsAcep = '" + Converter.fixString(this.DsAcep) 
                + "', DsUniCon = " + NumberUtil.toString(this.DsUniCon) + ", DsUniPenEj = " + NumberUtil.toString(this.DsUniPenEj) + ", DsPrepPro = " 
                + NumberUtil.toString(this.DsPrepPro) + ", DsPv3 = " + NumberUtil.toString(this.DsPv3) + ", DssUniMaq = " 
                + NumberUtil.toString(this.DssUniMaq) + ", DssUniMo = " + NumberUtil.toString(this.DssUniMo) + ", DssUniMt = " 
                + NumberUtil.toString(this.DssUniMt) + ", DssUniTot = " + NumberUtil.toString(this.DssUniTot) + ", DssImpMaq = " 
                + NumberUtil.toString(this.DssImpMaq) + ", DssImpMt = " + NumberUtil.toString(this.DssImpMt) + ", DssImpMo = " 
                + NumberUtil.toString(this.DssImpMo) + ", DssImpTot = " + NumberUtil.toString(this.DssImpTot) + ", DssUbtMo = " 
                + NumberUtil.toString(this.DssUbtMo) + ", DssUbtMt = " + NumberUtil.toString(this.DssUbtMt) + ", DssUbtMq = " 
                + NumberUtil.toString(this.DssUbtMq) + ", DssUbtTot = " + NumberUtil.toString(this.DssUbtTot) + ", MedNumL = " 
                + NumberUtil.toString(this.MedNumL) + ", PardesPor = " + NumberUtil.toString(this.PardesPor) + ", PdlNum = " 
                + NumberUtil.toString(this.PdlNum) + ", PardesPla = " + NumberUtil.toString(this.PardesPla) + ", DssUbtPa = " 
                + NumberUtil.toString(this.DssUbtPa) + ", DssImpPa = " + NumberUtil.toString(this.DssImpPa) + ", DssUniPa = " 
                + NumberUtil.toString(this.DssUniPa) + ", DssCap = '" + Converter.fixString(this.DssCap) + "' where " + this.getWhereCondition();
            base.update(sqlIN);
        }

        /// <summary>
        /// Writes only PardesUni for the row matched by getWhereCondition, so a caller needs only
        /// the five key fields and the new value set. Every other column keeps its stored value
        /// even if the fields hold something else.
        /// </summary>
        public void updateUnidades()
        {
            string sqlIN = "update descomp set PardesUni = " + NumberUtil.toString(this.PardesUni) + " where " + this.getWhereCondition();
            base.update(sqlIN);
        }

        /// <summary>
        /// Deletes the row or rows matched by the five-field key; deleteByObra removes all rows of
        /// a work instead.
        /// </summary>
        public override void delete()
        {
            string sqlIN = "delete from descomp where " + this.getWhereCondition();
            base.delete(sqlIN);
        }

        /// <summary>
        /// Reads the keyed row with FOR UPDATE NOWAIT appended. The database locks the selected row
        /// for the current transaction and raises an error at once, instead of waiting, if another
        /// session already holds the lock. The lock lasts only as long as the transaction the
        /// statement runs in, and the return value is whatever base.read reports.
        /// </summary>
        public bool Lock()
        {
            string sqlIN = "select * from descomp where " + this.getWhereCondition() + " for update nowait";
            return base.read(sqlIN);
        }

        /// <summary>
        /// Builds the five-part key condition from the current fields; read, exists, update,
        /// updateUnidades, delete and Lock all append it. Take ObrCod A1, TpreCod P, CapCod C1,
        /// PardesCon 3 and PardesCod D7, with converters that pass those values through unchanged.
        /// It returns ObrCod = 'A1' and TpreCod = 'P' and CapCod = 'C1' and ParDesCon = 3 and
        /// PardesCod = 'D7'.
        /// </summary>
        public string getWhereCondition()
        {
            // Each fragment opens a quote that the next line's fragment closes, so opening and
            // closing quotes must stay paired whenever terms are added or reordered.
            string text = "ObrCod = '" + Converter.fixString(this.ObrCod);
            text = text + "' and TpreCod = '" + Converter.fixString(this.TpreCod);
            text = text + "' and CapCod = '" + Converter.fixString(this.CapCod);
            // PardesCon is numeric and written without quotes, which is why the following fragment
            // starts with a space rather than a closing quote.
            text = text + "' and ParDesCon = " + NumberUtil.toString(this.PardesCon);
            return text + " and PardesCod = '" + Converter.fixString(this.PardesCod) + "'";
        }

        /// <summary>
        /// Same as getWhereCondition without the PardesCon term. read2 and existsBySearch use it to
        /// find a code within a chapter whatever its PardesCon value.
        /// </summary>
        public string getWhereCondition2()
        {
            string text = "ObrCod = '" + Converter.fixString(this.ObrCod);
            text = text + "' and TpreCod = '" + Converter.fixString(this.TpreCod);
            text = text + "' and CapCod = '" + Converter.fixString(this.CapCod);
            return text + "' and ParDesCod = '" + Converter.fixString(this.PardesCod) + "'";
        }

        /// <summary>
        /// Tells whether any row in the work, budget and chapter carries PardesCod, whatever its
        /// PardesCon.
        /// </summary>
        public bool existsBySearch()
        {
            string sqlIN = "select * from descomp where " + this.getWhereCondition2();
            return base.exists(sqlIN);
        }

        /// <summary>
        /// Counts distinct descomp codes in one work, budget and chapter whose pardesco entry
        /// matches the search text. All filters come from the arguments, not the row fields. A code
        /// present in several descomp rows counts once because of count(distinct).
        /// </summary>
        public int countDescompuestos(string sObrCod, string sTPreCod, string sCapCod, string search)
        {
            // The inner join keeps only descomp codes that also exist in pardesco, whose columns
            // the search below is applied to.
            string sqlIN = (" select count(distinct descomp.ParDesCod) CANTIDAD FROM descomp "
                + "INNER JOIN pardesco ON descomp.ParDesCod = pardesco.ParDesCod "
                + " WHERE descomp.ObrCod = '" + Converter.fixString(sObrCod) + "' AND descomp.TPreCod = '" 
                + Converter.fixString(sTPreCod) + "' AND descomp.CapCod = '" + Converter.fixString(sCapCod) + "' ");
            string str2 = sqlIN;
            // The search text is matched as a substring, case-insensitively since upper is applied
            // to both sides, against the code, ParDesDes and ParDesTipU; a row matches if any of
            // the three contains it. For search text mur, a code whose ParDesDes is MURO DE CARGA
            // is counted.
            sqlIN = str2 + " AND (upper(pardesco.ParDesCod) like upper('%" + Converter.fixString(search) + "%') "
                + "or upper(pardesco.ParDesDes) like upper('%" + Converter.fixString(search) + "%') "
                + "or upper(pardesco.ParDesTipU) like upper('%" + Converter.fixString(search) + "%'))";
            // The count is read from the CANTIDAD alias in the select list, so the alias and the
            // name passed here must stay identical.
            return base.readInt(sqlIN, "CANTIDAD");
        }

        /// <summary>
        /// Returns the COSTO value of the VL_COSTO_DESCOMPUESTOS view for the work, budget and
        /// descomp code given as arguments. The filter has no chapter term, and the row fields are
        /// not used.
        /// </summary>
        public decimal getDescompCapituloCosto(string Obra, string TPresupuesto, string Descompuesto)
        {
            string sqlIN = "SELECT COSTO FROM VL_COSTO_DESCOMPUESTOS ";
            sqlIN = sqlIN + " Where OBRA='" + Converter.fixString(Obra) + "'";
            sqlIN = sqlIN + " and PRESUPUESTO='" + Converter.fixString(TPresupuesto) + "'";
            sqlIN = sqlIN + " and DESCOMPUESTO='" + Converter.fixString(Descompuesto) + "'";
            return base.readDecimal(sqlIN, "COSTO");
        }

        /// <summary>
        /// Returns the largest PdLNum among descomp rows sharing the current ObrCod, TpreCod and
        /// CapCod, read through the MAXIMO alias.
        /// </summary>
        public long getMaxNum()
        {
            string sqlIN = "SELECT MAX(PdLNum) AS MAXIMO FROM descomp WHERE ObrCod = '" + Converter.fixString(this.ObrCod) 
                + "' AND TPreCod = '" + Converter.fixString(this.TpreCod) + "' AND CapCod = '" + Converter.fixString(this.CapCod) + "'";
            return base.readLong(sqlIN, "MAXIMO");
        }

        /// <summary>
        /// Same query as getMaxNum() but with the three codes passed in, so no fields need to be
        /// set.
        /// </summary>
        public long getMaxNum(string sObrCod, string sTPreCod, string sCapCod)
        {
            string sqlIN = "SELECT MAX(PdLNum) AS MAXIMO FROM descomp WHERE ObrCod = '" + Converter.fixString(sObrCod) + "' AND TPreCod = '" 
                + Converter.fixString(sTPreCod) + "' AND CapCod = '" + Converter.fixString(sCapCod) + "'";
            return base.readLong(sqlIN, "MAXIMO");
        }

        /// <summary>
        /// Returns the actual labour cost booked to one work, chapter and descomp code between two
        /// dates, both included because BETWEEN is inclusive. Seven aggregate queries each return
        /// one total; five are added, two are subtracted and the sum is rounded to two decimals.
        /// Every query except the ParTra one joins the line's unit code to ParUnit and keeps only
        /// type MAO under the work's production budget. Lines with units of type MAQ or MAT are
        /// counted by readCostoRealMAQ and readCostoRealMAT instead.
        /// </summary>
        public decimal readCostoRealMO(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            NotNullDataReader reader = null;
            // The container shares this object's database access and is used only to obtain the
            // work's production budget code.
            ObraPresDataBaseContainer container = new ObraPresDataBaseContainer(base.dataBaseAccess);
            string presuProduccion = string.Empty;
            decimal num = new decimal(0);

            try
            {
                // getPresuProduccion receives the work code before Converter.fixString is applied.
                // The four reassignments below make every query use the converted values, so
                // moving this call after them would pass the converted code instead.
                presuProduccion = container.getPresuProduccion(sObraIN);
                sObraIN = Converter.fixString(sObraIN);
                sCapituloIN = Converter.fixString(sCapituloIN);
                sDescompIN = Converter.fixString(sDescompIN);
                presuProduccion = Converter.fixString(presuProduccion);
                // Sums PHoras times PHorPrec from ParTra for cost center OB, compared after TRIM
                // so padded values still match. NVL turns the null that SUM gives when no row
                // matches into 0. This query has no ParUnit filter. For 10 hours at 20 it
                // contributes 200.
                string sqlIN = "SELECT NVL(SUM(PHoras * PHorPrec),0) Total FROM ParTra WHERE PObra = '" + sObraIN + "' AND TRIM(PCenCos) = 'OB' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
                sqlIN = sqlIN + " AND PCap = '" + sCapituloIN + "' AND PDes = '" + sDescompIN + "'";
                sqlIN = sqlIN + " AND PFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                // Invoice lines with an article code: units times price less the discount
                // percentage FCGLDto. A line of 5 units at 10 with FCGLDto 10 gives 50 - (50 * 10
                // / 100) = 45. The inner join drops lines whose FCGLCodUni has no ParUnit entry
                // for the work.
                string str3 = "SELECT NVL(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) ,0) Total FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' " +
                              " AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                              " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAO'  AND ParUnit.TPreCod = '" + presuProduccion + "'";
                // Invoice lines whose article code is a single space or null contribute FCGLBasI
                // instead of units times price, and lines with FCGLBasI 0 are excluded. With the
                // previous query, each qualifying line is counted once, by whether it has an
                // article code.
                string str4 = "SELECT NVL(SUM(FCGLBasI),0) Total FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB'" +
                              " AND FCGLBasI != 0 AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                              " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str5 = "SELECT NVL(SUM(GILImp),0) Total FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB' " +
                              " AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str6 = "SELECT NVL(SUM(GILImp),0) Total FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'I' AND GILCosto = 'OB' " +
                              " AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                // Intart1 lines read through the LIID columns (work, descomp, cost center, chapter
                // and unit) add LIArtPc times LIArtUni. The next query reads the same table
                // through the LIIO columns, and its total is subtracted.
                string str7 = "SELECT NVL(SUM(LIArtPc * LIArtUni),0)  Total FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) WHERE LIIDObr = '" + sObraIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB' " +
                              " AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "'  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                // Same product over the LIIO columns; its total is subtracted in the return
                // statement.
                string str8 = "SELECT NVL(SUM(LIArtPc * LIArtUni),0) Total FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) WHERE LIIOObr = '" + sObraIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCost = 'OB'" +
                              " AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "'  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                // Combines the seven totals as ParTra + article lines + FCGLBasI lines + G - I +
                // LIID - LIIO. With totals 200, 45, 30, 100, 40, 25 and 10 in that order, the
                // result is 200 + 45 + 30 + 100 - 40 + 25 - 10 = 350.
                num = base.readDecimal(sqlIN, "Total");
                num += base.readDecimal(str3, "Total");
                num += base.readDecimal(str4, "Total");
                num += base.readDecimal(str5, "Total");
                num -= base.readDecimal(str6, "Total");
                num += base.readDecimal(str7, "Total");
                // decimal.Round uses banker's rounding by default, so a midpoint goes to the even
                // digit: 2.345 becomes 2.34 and 2.355 becomes 2.36.
                return decimal.Round(num - base.readDecimal(str8, "Total"), 2);
            }
            catch (SqlException exception)
            {
                // Every failure, from a SqlException to any other Exception, leaves the method as
                // a PersistenceException. It carries the runtime class name from GetType, the
                // method tag and the original exception as inner exception. Because the last catch
                // takes Exception, a PersistenceException raised inside the try is wrapped again.
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMO> : " + exception.Message, exception);
            }
            catch (DataException exception2)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMO>  : " + exception2.Message, exception2);
            }
            catch (Exception exception3)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMO> : " + exception3.Message, exception3);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Machinery counterpart of readCostoRealMO: the same seven-query sum with the same signs.
        /// Hours come from PartesI1 as PIHoras times PIHorPrec, and the ParUnit filter keeps type
        /// MAQ.
        /// </summary>
        public decimal readCostoRealMAQ(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            NotNullDataReader reader = null;
            ObraPresDataBaseContainer container = new ObraPresDataBaseContainer(base.dataBaseAccess);
            string presuProduccion = string.Empty;
            decimal num = new decimal(0);

            try
            {
                presuProduccion = container.getPresuProduccion(sObraIN);
                sObraIN = Converter.fixString(sObraIN);
                sCapituloIN = Converter.fixString(sCapituloIN);
                sDescompIN = Converter.fixString(sDescompIN);
                presuProduccion = Converter.fixString(presuProduccion);
                // Hours from PartesI1 for cost center OB; like ParTra in the labour method it has
                // no ParUnit filter, and NVL returns 0 when no row matches.
                string sqlIN = "SELECT  NVL(SUM(PIHoras * PIHorPrec),0)  Total FROM PartesI1  WHERE PIObra = '" + sObraIN + "' AND PICap = '" + sCapituloIN + "' AND PIDes = '" + sDescompIN + "' AND TRIM(PICenCos) = 'OB' AND PIFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";
                // The six queries from here repeat those of readCostoRealMO with ParUniTip 'MAQ'
                // in place of 'MAO'.
                string str3 = "SELECT  NVL(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)),0)  Total FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod ='" + presuProduccion + "'";
                string str4 = "SELECT  NVL(SUM(FCGLBasI),0) Total FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGLBasI != 0 AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str5 = "SELECT  NVL(SUM(GILImp),0)  Total FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB'  AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str6 = "SELECT  NVL(SUM(GILImp),0) Total FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'I' AND GILCosto = 'OB'  AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str7 = "SELECT  NVL(SUM(LIArtPc * LIArtUni),0) Total FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) WHERE LIIDObr = '" + sObraIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB'  AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str8 = "SELECT  NVL(SUM(LIArtPc * LIArtUni),0) Total FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) WHERE LIIOObr = '" + sObraIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCost = 'OB' AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "'  AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                num = base.readDecimal(sqlIN, "Total");
                num += base.readDecimal(str3, "Total");
                num += base.readDecimal(str4, "Total");
                num += base.readDecimal(str5, "Total");
                num -= base.readDecimal(str6, "Total");
                num += base.readDecimal(str7, "Total");
                return decimal.Round(num - base.readDecimal(str8, "Total"), 2);
            }
            catch (SqlException exception)
            {
                // Same wrapping as readCostoRealMO, tagged with this method's name.
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ> : " + exception.Message, exception);
            }
            catch (DataException exception2)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ>  : " + exception2.Message, exception2);
            }
            catch (Exception exception3)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ> : " + exception3.Message, exception3);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public decimal readCostoRealMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            NotNullDataReader reader = null;
            ObraPresDataBaseContainer container = new ObraPresDataBaseContainer(base.dataBaseAccess);
            string presuProduccion = string.Empty;

            try
            {
                presuProduccion = container.getPresuProduccion(sObraIN);
                sObraIN = Converter.fixString(sObraIN);
                sCapituloIN = Converter.fixString(sCapituloIN);
                sDescompIN = Converter.fixString(sDescompIN);
                presuProduccion = Converter.fixString(presuProduccion);
                // Article invoice lines whose unit code is a single space or null, valued net of
                // discount.
                string sqlIN = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) Total FROM CosFaol WHERE  FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "'  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND (FCGLCodUni = ' ' or FCGLCodUni is null)";
                // Article lines whose unit is registered in ParUnit with type MAT for the
                // production budget.
                string str3 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))  Total FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE  FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                // Article lines whose non-blank unit code has no ParUnit row at all for this work
                // and production budget, whatever the type. The subquery ties ParUnit.ObrCod to
                // the line's own FCGLObr.
                string str4 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))  Total FROM CosFaol WHERE  FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL  AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + presuProduccion + "')";
                // Lines without an article code contribute FCGLBasI, split into the same three
                // unit groups by this query and the next two; lines with FCGLBasI 0 are skipped.
                string str5 = "SELECT SUM(FCGLBasI) Total FROM CosFaol WHERE  FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "'  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLBasI != 0 AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND (FCGLCodUni = ' ' or FCGLCodUni is null)";
                string str6 = "SELECT SUM(FCGLBasI) Total FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGLBasI != 0 AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAT' AND " +
                              "ParUnit.TPreCod = '" + presuProduccion + "'";
                string str7 = "SELECT SUM(FCGLBasI) Total FROM CosFaol  WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGLBasI != 0 AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL " +
                              " AND FCGLPrec IS NOT NULL AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL  AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + presuProduccion + "')";
                // CosGiol type G rows in the three unit groups (this query and the next two), all
                // added to the total.
                string str9 = "SELECT SUM(GILImp) Total FROM CosGiol WHERE  GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp != 0 AND (GILUCod = ' ' OR GILUCod IS NULL)";
                string str10 = "SELECT SUM(GILImp) Total FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap  = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str11 = "SELECT SUM(GILImp) Total FROM CosGiol  WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap  = '" + sCapituloIN + "' AND GilUCod <> ' ' AND GilUCod IS NOT NULL  AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + presuProduccion + "')";
                string str12 = "SELECT SUM(GILImp) Total FROM CosGiol WHERE  GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL)";
                string str13 = "SELECT SUM(GILImp) Total FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)  WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "'AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod ='" + presuProduccion + "'";
                string str14 = "SELECT SUM(GILImp) Total FROM CosGiol  WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "'AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND GilUCod <> ' ' AND GilUCod IS NOT NULL  AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + presuProduccion + "')";
                // Intart1 through its LIID columns in the three unit groups, all added.
                string str15 = "SELECT SUM(LIArtPc * LIArtUni) Total FROM INTART1 WHERE LIIDObr = '" + sObraIN + "'  AND LIIDCap = '" + sCapituloIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB' AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIDUCod = ' ' OR LIDUCod IS NULL)";
                string str16 = "SELECT SUM(LIArtPc * LIArtUni)Total FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) WHERE LIIDObr = '" + sObraIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB' AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAT'  AND ParUnit.TPreCod = '" + presuProduccion + "'";
                string str17 = "SELECT SUM(LIArtPc * LIArtUni) Total FROM Intart1  WHERE LIIDObr = '" + sObraIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB' AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL  AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + presuProduccion + "')";
                // Intart1 through its LIIO columns in the three unit groups, all subtracted.
                string str18 = "SELECT SUM(LIArtPc * LIArtUni) Total FROM INTART1 WHERE LIIOObr = '" + sObraIN + "' AND LIIOCap = '" + sCapituloIN + "' AND LIIODCod = '" + sDescompIN + "' AND  LIIOCost = 'OB' AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIOUCod = ' ' OR LIOUCod IS NULL)";
                string str19 = "SELECT SUM(LIArtPc * LIArtUni) Total FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) WHERE LIIOObr = '" + sObraIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCost = 'OB'  AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAT'  AND ParUnit.TPreCod ='" + presuProduccion + "'";
                string str20 = "SELECT SUM(LIArtPc * LIArtUni) Total FROM Intart1  WHERE LIIOObr = '" + sObraIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCost = 'OB'  AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL  AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + presuProduccion + "')";
                // The reads do not follow the string numbering. num14 to num16 hold the LIIO
                // queries str18 to str20, and num17 to num19 hold the LIID queries str15 to str17.
                // That mapping decides the signs in the formula below.
                decimal num2 = base.readDecimal(sqlIN, "Total");
                decimal num3 = base.readDecimal(str3, "Total");
                decimal num4 = base.readDecimal(str4, "Total");
                decimal num5 = base.readDecimal(str5, "Total");
                decimal num6 = base.readDecimal(str6, "Total");
                decimal num7 = base.readDecimal(str7, "Total");
                decimal num8 = base.readDecimal(str9, "Total");
                decimal num9 = base.readDecimal(str10, "Total");
                decimal num10 = base.readDecimal(str11, "Total");
                decimal num11 = base.readDecimal(str12, "Total");
                decimal num12 = base.readDecimal(str13, "Total");
                decimal num13 = base.readDecimal(str14, "Total");
                decimal num14 = base.readDecimal(str18, "Total");
                decimal num15 = base.readDecimal(str19, "Total");
                decimal num16 = base.readDecimal(str20, "Total");
                decimal num17 = base.readDecimal(str15, "Total");
                decimal num18 = base.readDecimal(str16, "Total");
                decimal num19 = base.readDecimal(str17, "Total");
                decimal num20 = (((((((((((((num2 + num3) + num4) + num5) + num6) + num7) + num8) + num9) + num10) - num11) - num12) - num13) + num17) + num18) + num19;
                // The three LIIO totals are subtracted last; with 3, 0 and 1 the result is
                // round(200 - 4, 2) = 196.
                return decimal.Round(num20 - ((num14 + num15) + num16), 2);
            }
            catch (SqlException exception)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ> : " + exception.Message, exception);
            }
            catch (DataException exception2)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ>  : " + exception2.Message, exception2);
            }
            catch (Exception exception3)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ> : " + exception3.Message, exception3);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns the actual subcontract cost: the sum of FsGlBasi in SUBCOFAL for one work,
        /// chapter and descomp code between the two dates, rounded to two decimals. Unlike the
        /// other cost methods, it does not look up the production budget and applies no cost center
        /// or unit filter.
        /// </summary>
        public decimal readCostoRealSUB(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            NotNullDataReader reader = null;

            try
            {
                // The work is matched through ObrCod, the chapter through FsCapCod and the descomp
                // through FsParDesCod; each argument goes through Converter.fixString inline.
                string sqlIN = "SELECT SUM(FsGlBasi) Total FROM SUBCOFAL WHERE ObrCod = '" + Converter.fixString(sObraIN) + "' AND FsCapCod = '" + Converter.fixString(sCapituloIN) + "' AND FsParDesCod ='" + Converter.fixString(sDescompIN) + "' ";
                // Both dates are included since BETWEEN is inclusive, and a range whose start is
                // later than its end matches no row.
                sqlIN = sqlIN + "AND FsGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                decimal num = base.readDecimal(sqlIN, "Total");
                return decimal.Round(num, 2);
            }
            catch (SqlException exception)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ> : " + exception.Message, exception);
            }
            catch (DataException exception2)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ>  : " + exception2.Message, exception2);
            }
            catch (Exception exception3)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealMAQ> : " + exception3.Message, exception3);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns labour hours in a chapter that are booked to no descomp code, or to a code with
        /// no descomp row in that work, chapter and production budget. Only ParTra is summed, with
        /// the same OB cost center, non-null hours and price, and date range as readCostoRealMO,
        /// and the total is rounded to two decimals.
        /// </summary>
        public decimal readCostoRealBasuraMO(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            NotNullDataReader reader = null;
            ObraPresDataBaseContainer container = new ObraPresDataBaseContainer(base.dataBaseAccess);
            string presuProduccion = string.Empty;
            decimal num = new decimal(0);
            string sqlIN = string.Empty;

            try
            {
                // Only the budget code is needed from the container; the other arguments are
                // converted inline inside the query text.
                presuProduccion = container.getPresuProduccion(sObraIN);
                sqlIN = "SELECT SUM(PHoras * PHorPrec) Total FROM ParTra WHERE PObra = '" + Converter.fixString(sObraIN) + "' AND TRIM(PCenCos) = 'OB' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
                string str2 = sqlIN;
                // The PDes IS NULL branch is needed because NOT IN yields unknown for a null
                // value, so hours with no descomp code would otherwise be dropped. The subquery
                // lists the codes the production budget defines in this chapter, so a code defined
                // only under another budget still counts here.
                sqlIN = str2 + " AND PCap = '" + Converter.fixString(sCapituloIN) + "' AND (PDes IS NULL OR PDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + Converter.fixString(presuProduccion) + "'))";
                string str3 = sqlIN;
                sqlIN = str3 + " AND PFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                num = base.readDecimal(sqlIN, "Total");
                return decimal.Round(num, 2);
            }
            catch (SqlException exception)
            {
                // Same wrapping as readCostoRealMO, tagged with this method's name.
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMO> : " + exception.Message, exception);
            }
            catch (DataException exception2)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMO>  : " + exception2.Message, exception2);
            }
            catch (Exception exception3)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMO> : " + exception3.Message, exception3);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Machinery counterpart of readCostoRealBasuraMO: sums PIHoras times PIHorPrec from
        /// PartesI1 for hours whose PIDes is null or is not a descomp code of the chapter in the
        /// production budget.
        /// </summary>
        public decimal readCostoRealBasuraMAQ(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            NotNullDataReader reader = null;
            ObraPresDataBaseContainer container = new ObraPresDataBaseContainer(base.dataBaseAccess);
            string presuProduccion = string.Empty;
            decimal num = new decimal(0);
            string sqlIN = string.Empty;

            try
            {
                presuProduccion = container.getPresuProduccion(sObraIN);
                // As in the labour version, PIDes IS NULL is tested on its own because NOT IN does
                // not match null values.
                sqlIN = "SELECT SUM(PIHoras * PIHorPrec) Total FROM PartesI1 WHERE PIObra = '" + Converter.fixString(sObraIN) + "' AND PICap = '" + Converter.fixString(sCapituloIN) + "' AND (PIDes IS NULL OR PIDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + Converter.fixString(presuProduccion) + "'))";
                sqlIN = sqlIN + " AND TRIM(PICenCos) = 'OB' AND PIFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin) + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";
                num = base.readDecimal(sqlIN, "Total");
                return decimal.Round(num, 2);
            }
            catch (SqlException exception)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMAQ> : " + exception.Message, exception);
            }
            catch (DataException exception2)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMAQ>  : " + exception2.Message, exception2);
            }
            catch (Exception exception3)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMAQ> : " + exception3.Message, exception3);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Returns material-type costs in a chapter that are booked to no descomp code or to one
        /// missing from the production budget. Six queries cover the same sources as
        /// readCostoRealMAT but with no ParUnit filter, so every unit type is taken. The total is
        /// article lines + FCGLBasI lines + G - I + LIID - LIIO, rounded to two decimals.
        /// </summary>
        public decimal readCostoRealBasuraMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            NotNullDataReader reader = null;
            ObraPresDataBaseContainer container = new ObraPresDataBaseContainer(base.dataBaseAccess);
            string presuProduccion = string.Empty;
            decimal num = new decimal(0);

            try
            {
                presuProduccion = container.getPresuProduccion(sObraIN);
                // The budget code is converted once here and then concatenated straight into each
                // subquery, while the other arguments are converted inline.
                presuProduccion = Converter.fixString(presuProduccion);
                // Invoice lines with an article code, valued as units times price less the
                // discount percentage, whose descomp code is null or is not a code of the chapter
                // in the production budget.
                string sqlIN = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) Total FROM CosFaol WHERE";
                sqlIN = sqlIN + " FCGLObr = '" + Converter.fixString(sObraIN) + "' AND FCGLCap = '" + Converter.fixString(sCapituloIN) + "' AND (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + presuProduccion + "')) AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";
                sqlIN = sqlIN + " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                // Lines without an article code contribute FCGLBasI. There is no FCGLBasI != 0
                // filter here, which makes no difference to a sum.
                string str3 = "SELECT SUM(FCGLBasI) Total FROM CosFaol WHERE";
                str3 = str3 + " FCGLObr = '" + Converter.fixString(sObraIN) + "' AND FCGLCap = '" + Converter.fixString(sCapituloIN) + "' AND (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + presuProduccion + "')) AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";
                str3 = str3 + " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                string str4 = "SELECT SUM(GILImp) Total FROM CosGiol WHERE";
                str4 = str4 + " GILObr = '" + Converter.fixString(sObraIN) + "' AND GILCap = '" + Converter.fixString(sCapituloIN) + "' AND (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + presuProduccion + "'))";
                str4 = str4 + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                str4 += " AND GILImp IS NOT NULL";
                string str5 = "SELECT SUM(GILImp) Total FROM CosGiol WHERE";
                str5 = str5 + " GILObr = '" + Converter.fixString(sObraIN) + "' AND GILCap = '" + Converter.fixString(sCapituloIN) + "' AND (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + presuProduccion + "'))";
                str5 = str5 + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                str5 += " AND GILImp IS NOT NULL";
                // Intart1 through the LIID columns, added to the total.
                string str6 = "SELECT SUM(LIArtPc * LIArtUni) Total FROM INTART1 WHERE LIIDObr = '" + Converter.fixString(sObraIN) + "' AND LIIDCap = '" + Converter.fixString(sCapituloIN) + "' AND (LIIDDCod IS NULL OR LIIDDCod NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + presuProduccion + "'))";
                str6 = str6 + " AND LIIDCost = 'OB' AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                str6 += " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL";
                // Intart1 through the LIIO columns, subtracted. This query alone has no IS NOT
                // NULL test on LIArtPc and LIArtUni, but SUM ignores the null product such a row
                // produces.
                string str7 = "SELECT SUM(LIArtPc * LIArtUni) Total FROM INTART1 WHERE LIIOObr = '" + Converter.fixString(sObraIN) + "' AND LIIOCap = '" + Converter.fixString(sCapituloIN) + "' AND (LIIODCod IS NULL OR LIIODCod NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + Converter.fixString(sObraIN) + "' AND CapCod = '" + Converter.fixString(sCapituloIN) + "' AND TPreCod = '" + presuProduccion + "'))";
                str7 = str7 + " AND  LIIOCost = 'OB' AND LIIntFec BETWEEN " + DateUtil.getCompleteDateRepresentation(objDateTimeInicio) + " AND " + DateUtil.getCompleteDateRepresentation(objDateTimeFin);
                // With totals 40, 10, 25, 5, 12 and 2 in query order, the result is 40 + 10 + 25 -
                // 5 + 12 - 2 = 80.
                num = base.readDecimal(sqlIN, "Total");
                num += base.readDecimal(str3, "Total");
                num += base.readDecimal(str4, "Total");
                num -= base.readDecimal(str5, "Total");
                num += base.readDecimal(str6, "Total");
                num -= base.readDecimal(str7, "Total");
                return decimal.Round(num, 2);
            }
            catch (SqlException exception)
            {
                // Same wrapping as readCostoRealMO, tagged with this method's name.
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMAT> : " + exception.Message, exception);
            }
            catch (DataException exception2)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMAT>  : " + exception2.Message, exception2);
            }
            catch (Exception exception3)
            {
                throw new PersistenceException("Error in class " + base.GetType().Name + "<readCostoRealBasuraMAT> : " + exception3.Message, exception3);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Setters store the argument as given, with no checks. Setting a key field (ObrCod,
        /// TpreCod, CapCod, PardesCon or PardesCod) changes the row reached by the next read,
        /// exists, update, updateUnidades, delete or Lock, because getWhereCondition reads the
        /// fields on every call.
        /// </summary>
        public void setObrCod(string ObrCod)
        {
            this.ObrCod = ObrCod;
        }

        public void setTpreCod(string TpreCod)
        {
            this.TpreCod = TpreCod;
        }

        public void setCapCod(string CapCod)
        {
            this.CapCod = CapCod;
        }

        public void setPardesCon(int PardesCon)
        {
            this.PardesCon = PardesCon;
        }

        public void setPardesCod(string PardesCod)
        {
            this.PardesCod = PardesCod;
        }

        public void setPardesSit(int PardesSit)
        {
            this.PardesSit = PardesSit;
        }

        /// <summary>
        /// Set together with the key fields before updateUnidades, which writes only this value.
        /// </summary>
        public void setPardesUni(decimal PardesUni)
        {
            this.PardesUni = PardesUni;
        }

        public void setPardesCost(decimal PardesCost)
        {
            this.PardesCost = PardesCost;
        }

        public void setPardesVent(decimal PardesVent)
        {
            this.PardesVent = PardesVent;
        }

        public void setParPar(string ParPar)
        {
            this.ParPar = ParPar;
        }

        public void setParZon(string ParZon)
        {
            this.ParZon = ParZon;
        }

        public void setParSubt(string ParSubt)
        {
            this.ParSubt = ParSubt;
        }

        public void setParUd(string ParUd)
        {
            this.ParUd = ParUd;
        }

        public void setParPc(string ParPc)
        {
            this.ParPc = ParPc;
        }

        public void setDsCodL(int DsCodL)
        {
            this.DsCodL = DsCodL;
        }

        public void setDsAcep(string DsAcep)
        {
            this.DsAcep = DsAcep;
        }

        public void setDsUniCon(decimal DsUniCon)
        {
            this.DsUniCon = DsUniCon;
        }

        public void setDsUniPenEj(decimal DsUniPenEj)
        {
            this.DsUniPenEj = DsUniPenEj;
        }

        public void setDsPrepPro(decimal DsPrepPro)
        {
            this.DsPrepPro = DsPrepPro;
        }

        public void setDsPv3(decimal DsPv3)
        {
            this.DsPv3 = DsPv3;
        }

        public void setDssUniMaq(decimal DssUniMaq)
        {
            this.DssUniMaq = DssUniMaq;
        }

        public void setDssUniMo(decimal DssUniMo)
        {
            this.DssUniMo = DssUniMo;
        }

        public void setDssUniMt(decimal DssUniMt)
        {
            this.DssUniMt = DssUniMt;
        }

        public void setDssUniTot(decimal DssUniTot)
        {
            this.DssUniTot = DssUniTot;
        }

        public void setDssImpMaq(decimal DssImpMaq)
        {
            this.DssImpMaq = DssImpMaq;
        }

        public void setDssImpMt(decimal DssImpMt)
        {
            this.DssImpMt = DssImpMt;
        }

        public void setDssImpMo(decimal DssImpMo)
        {
            this.DssImpMo = DssImpMo;
        }

        public void setDssImpTot(decimal DssImpTot)
        {
            this.DssImpTot = DssImpTot;
        }

        public void setDssUbtMo(int DssUbtMo)
        {
            this.DssUbtMo = DssUbtMo;
        }

        public void setDssUbtMt(int DssUbtMt)
        {
            this.DssUbtMt = DssUbtMt;
        }

        public void setDssUbtMq(int DssUbtMq)
        {
            this.DssUbtMq = DssUbtMq;
        }

        public void setDssUbtTot(int DssUbtTot)
        {
            this.DssUbtTot = DssUbtTot;
        }

        public void setMedNumL(int MedNumL)
        {
            this.MedNumL = MedNumL;
        }

        public void setPardesPor(decimal PardesPor)
        {
            this.PardesPor = PardesPor;
        }

        /// <summary>
        /// Stored as a long; getMaxNum reports the current maximum for the chapter.
        /// </summary>
        public void setPdlNum(long PdlNum)
        {
            this.PdlNum = PdlNum;
        }

        public void setPardesPla(int PardesPla)
        {
            this.PardesPla = PardesPla;
        }

        public void setDssUbtPa(decimal DssUbtPa)
        {
            this.DssUbtPa = DssUbtPa;
        }

        public void setDssImpPa(decimal DssImpPa)
        {
            this.DssImpPa = DssImpPa;
        }

        public void setDssUniPa(int DssUniPa)
        {
            this.DssUniPa = DssUniPa;
        }

        public void setDssCap(string DssCap)
        {
            this.DssCap = DssCap;
        }

        /// <summary>
        /// Getters return each field as last set or loaded, with nothing recomputed; DssImpTot, for
        /// example, is not derived from DssImpMaq, DssImpMt and DssImpMo here.
        /// </summary>
        public string getObrCod()
        {
            return this.ObrCod;
        }

        public string getTpreCod()
        {
            return this.TpreCod;
        }

        public string getCapCod()
        {
            return this.CapCod;
        }

        public int getPardesCon()
        {
            return this.PardesCon;
        }

        public string getPardesCod()
        {
            return this.PardesCod;
        }

        public int getPardesSit()
        {
            return this.PardesSit;
        }

        public decimal getPardesUni()
        {
            return this.PardesUni;
        }

        public decimal getPardesCost()
        {
            return this.PardesCost;
        }

        public decimal getPardesVent()
        {
            return this.PardesVent;
        }

        public string getParPar()
        {
            return this.ParPar;
        }

        public string getParZon()
        {
            return this.ParZon;
        }

        public string getParSubt()
        {
            return this.ParSubt;
        }

        public string getParUd()
        {
            return this.ParUd;
        }

        public string getParPc()
        {
            return this.ParPc;
        }

        public int getDsCodL()
        {
            return this.DsCodL;
        }

        public string getDsAcep()
        {
            return this.DsAcep;
        }

        public decimal getDsUniCon()
        {
            return this.DsUniCon;
        }

        public decimal getDsUniPenEj()
        {
            return this.DsUniPenEj;
        }

        public decimal getDsPrepPro()
        {
            return this.DsPrepPro;
        }

        public decimal getDsPv3()
        {
            return this.DsPv3;
        }

        public decimal getDssUniMaq()
        {
            return this.DssUniMaq;
        }

        public decimal getDssUniMo()
        {
            return this.DssUniMo;
        }

        /// <summary>
        /// Returns DssUniMt under the name getDssUuniMt; this class has no getter named
        /// getDssUniMt.
        /// </summary>
        public decimal getDssUuniMt()
        {
            return this.DssUniMt;
        }

        public decimal getDssUniTot()
        {
            return this.DssUniTot;
        }

        public decimal getDssImpMaq()
        {
            return this.DssImpMaq;
        }

        public decimal getDssImpMt()
        {
            return this.DssImpMt;
        }

        public decimal getDssImpMo()
        {
            return this.DssImpMo;
        }

        public decimal getDssImpTot()
        {
            return this.DssImpTot;
        }

        public int getDssUbtMo()
        {
            return this.DssUbtMo;
        }

        public int getDssUbtMt()
        {
            return this.DssUbtMt;
        }

        public int getDssUbtMq()
        {
            return this.DssUbtMq;
        }

        public int getDssUbtTot()
        {
            return this.DssUbtTot;
        }

        public int getMedNumL()
        {
            return this.MedNumL;
        }

        public decimal getPardesPor()
        {
            return this.PardesPor;
        }

        public long getPdlNum()
        {
            return this.PdlNum;
        }

        public int getPardesPla()
        {
            return this.PardesPla;
        }

        public decimal getDssUbtPa()
        {
            return this.DssUbtPa;
        }

        public decimal getDssImpPa()
        {
            return this.DssImpPa;
        }

        public int getDssUniPa()
        {
            return this.DssUniPa;
        }

        public string getDssCap()
        {
            return this.DssCap;
        }

        /// <summary>
        /// Deletes every descomp row of the given work across all budgets and chapters, using only
        /// the argument and none of the fields.
        /// </summary>
        public void deleteByObra(string obrcod)
        {
            string sqlIN = "delete from descomp where ObrCod = '" + Converter.fixString(obrcod) + "'";
            base.delete(sqlIN);
        }
    }
}
