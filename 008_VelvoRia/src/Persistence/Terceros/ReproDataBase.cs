/*
 * Maps one REPRO row onto private fields and builds the SQL text to read, insert, update, delete
 * and lock that row. getWhereCondition holds the PRRCOD key filter, which read, exists, update,
 * delete and Lock share. Reads pass a select to the base class, and load turns the row into field
 * values. write and update turn the fields back into SQL literals, so fields must be set through
 * setters or a prior read before persisting. Helper queries count filtered rows, check whether
 * another code already holds a DNI, PRRCODM or generic flag, and derive the next PRRCOD and the
 * next SINCIF-prefixed DNI value.
 */
using System;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Terceros;
using System.Data;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    /// <summary>
    /// Builds SQL strings and hands them to the inherited read, exists, write, update, delete and
    /// readInt methods, which run them. Until a setter or a load assigns them, the int, long and
    /// decimal fields hold 0, the DateTime fields hold DateTime.MinValue and the string fields hold
    /// null.
    /// </summary>
    public class ReProDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Row key; getWhereCondition, update, delete, Lock and the "other code" checks all filter
        /// on this value.
        /// </summary>
        private int PRRCOD;
        private DateTime PREFECH;
        /// <summary>
        /// Compared by exists2, readByFilter, ExisteDNI and getNextCifAuto, which reads the digits
        /// after its first six characters.
        /// </summary>
        private String PRRDNI;
        private String PRRNOM;
        private String PRRAPE1;
        private String PRRAPE2;
        private String PRREMPR;
        private String PRRDIR;
        /// <summary>
        /// Postal code held as a number, so write and update emit it unquoted through
        /// NumberUtil.toString.
        /// </summary>
        private long PRRCP;
        private String PRRTEL;
        private String PRRFAX;
        private String PRRMAIL;
        private String PRRTLEX;
        private int PRRCON;
        private String PRRANO;
        private String PRRAA1;
        private String PRRAA2;
        private String PRRADI;
        private long PRRACP;
        private String PRRACA;
        private String PRRANOT;
        private DateTime PRRAFPOD;
        private String PRRANESC;
        private long PRRIDEF;
        private String PRRIIVAC;
        private String PRRETECOD;
        private long PRRETEPROV;
        /// <summary>
        /// Decimal columns go into SQL through NumberUtil.toString, the same path as the integer
        /// fields.
        /// </summary>
        private decimal PRRIRET;
        private decimal PRRIRETF;
        private String PRRIFPC;
        private int PRRDOCTI;
        private String PRRTIPIVA;
        private String PRRDOM;
        private int CONTCOD;
        private String PRRACTDSC;
        private String PRRACTCOD;
        private String PRRCUACOD;
        private String PRRCUA;
        private DateTime FECHAALTA;
        private String PRRMONCOD;
        private String PRRNOMCOM;
        /// <summary>
        /// The helpers here treat 'S' as the set value: readGenerico and ExisteGenerico filter on
        /// prrgen='S'.
        /// </summary>
        private String PRRGEN;
        /// <summary>
        /// Stored in the CODIGOEXTERNO column; only this field uses a lower-camel name.
        /// </summary>
        private String codigoExterno;
        /// <summary>
        /// Second code, used as the lookup key by readByNewCode and checked for duplicates by
        /// existsNewCodeProveedor.
        /// </summary>
        private String PRRCODM;
        /// <summary>
        /// count filters on 'S' or 'N' in this column.
        /// </summary>
        private String ACTIVO;
        /// <summary>
        /// Only loadExternos assigns POBLACION, PROVINCIA and PAIS, and neither write nor update
        /// sends them back to REPRO.
        /// </summary>
        private String POBLACION;
        private String PROVINCIA;
        private String PAIS;


        /// <summary>
        /// Passes the access object to the base class; the helper queries below later run their SQL
        /// through its dataBaseAccess field.
        /// </summary>
        public ReProDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Looks up the row by the current PRRCOD, so setPRRCOD must run first; the boolean comes
        /// straight from base.read for this query.
        /// </summary>
        public Boolean read()
        {
            String query = "select * from REPRO where " + getWhereCondition();
            return base.read(query);
        }
        /// <summary>
        /// Looks up by PRRCODM instead of the key; the value is wrapped in quotes after
        /// Converter.fixString, so it is compared as text.
        /// </summary>
        public Boolean readByNewCode()
        {
            String query = "select * from REPRO where PRRCODM = '" + Converter.fixString(PRRCODM) + "'";
            return base.read(query);
        }
        /// <summary>
        /// Devuelve true si el elemento actual existe en la BD.
        /// </summary>
        /// <returns>true, false</returns>
        public bool exists()
        {
            // Uses the same key filter as read, but gives the query to base.exists, so callers get
            // only a yes/no answer for the current PRRCOD.
            String query = "select * from REPRO where " + getWhereCondition();

            return base.exists(query);
        }

        /// <summary>
        /// Devuelve true si el elemento actual existe en la BD.
        /// </summary>
        /// <returns>true, false</returns>
        public bool exists2()
        {
            // Unlike exists, the filter comes from getWhereCondition2: true means some row with a
            // different PRRCOD already has the current DNI.
            String query = "select * from REPRO where " + getWhereCondition2();

            return base.exists(query);
        }
        /// <summary>
        /// Selects every row flagged prrgen='S'; the result comes from base.read for that query.
        /// </summary>
        public Boolean readGenerico() 
        {
            String query = "select * from REPRO where  prrgen='S'";
            return base.read(query);
        }

        /// <summary>
        /// Only one criterion is used, in the order DNI, company, name: the first non-empty
        /// argument wins and the rest are ignored. For example, sDni "X1" with sEmpresa "E" filters
        /// on prrDni = 'X1' alone. A null argument throws NullReferenceException on its Length
        /// check.
        /// </summary>
        public Boolean readByFilter(String sDni, String sEmpresa, String sNombre)
        {
            String query = "select * from repro where ";
            if (sDni.Length > 0)
            {
                query = query + "prrDni = '" + Converter.fixString(sDni) + "'";
            }
            else if (sEmpresa.Length > 0)
            {
                query = query + "prrEmpr = '" + Converter.fixString(sEmpresa) + "'";
            }
            else if (sNombre.Length > 0)
            {
                // Name matching is exact against the three name columns joined with single spaces,
                // so sNombre must be "Nom Ap1 Ap2" in that order and spacing.
                query = query + "CONCAT_WS(' ', PRRNOM, PRRAPE1, PRRAPE2) ='" + Converter.fixString(sNombre) + "'";
            }
            return base.read(query);
        }

        /// <summary>
        /// Copies every persisted REPRO column of the current reader row into its field, under the
        /// same column names that write and update use. POBLACION, PROVINCIA and PAIS are not part
        /// of this mapping.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            PRRCOD = reader.GetInt32("PRRCOD");
            PREFECH = reader.GetDateTime("PREFECH");
            PRRDNI = reader.GetString("PRRDNI");
            PRRNOM = reader.GetString("PRRNOM");
            PRRAPE1 = reader.GetString("PRRAPE1");
            PRRAPE2 = reader.GetString("PRRAPE2");
            PRREMPR = reader.GetString("PRREMPR");
            PRRDIR = reader.GetString("PRRDIR");
            PRRCP = reader.GetInt64("PRRCP");
            PRRTEL = reader.GetString("PRRTEL");
            PRRFAX = reader.GetString("PRRFAX");
            PRRMAIL = reader.GetString("PRRMAIL");
            PRRTLEX = reader.GetString("PRRTLEX");
            PRRCON = reader.GetInt32("PRRCON");
            PRRANO = reader.GetString("PRRANO");
            PRRAA1 = reader.GetString("PRRAA1");
            PRRAA2 = reader.GetString("PRRAA2");
            PRRADI = reader.GetString("PRRADI");
            PRRACP = reader.GetInt64("PRRACP");
            PRRACA = reader.GetString("PRRACA");
            PRRANOT = reader.GetString("PRRANOT");
            PRRAFPOD = reader.GetDateTime("PRRAFPOD");
            PRRANESC = reader.GetString("PRRANESC");
            PRRIDEF = reader.GetInt64("PRRIDEF");
            PRRIIVAC = reader.GetString("PRRIIVAC");
            PRRETECOD = reader.GetString("PRRETECOD");
            PRRETEPROV = reader.GetInt64("PRRETEPROV");
            PRRIRET = reader.GetDecimal("PRRIRET");
            PRRIRETF = reader.GetDecimal("PRRIRETF");
            PRRIFPC = reader.GetString("PRRIFPC");
            PRRDOCTI = reader.GetInt32("PRRDOCTI");
            PRRTIPIVA = reader.GetString("PRRTIPIVA");
            PRRDOM = reader.GetString("PRRDOM");
            CONTCOD = reader.GetInt32("CONTCOD");
            PRRACTDSC = reader.GetString("PRRACTDSC");
            PRRACTCOD = reader.GetString("PRRACTCOD");
            PRRCUACOD = reader.GetString("PRRCUACOD");
            PRRCUA = reader.GetString("PRRCUA");
            FECHAALTA = reader.GetDateTime("FECHAALTA");
            PRRMONCOD = reader.GetString("PRRMONCOD");
            PRRNOMCOM = reader.GetString("PRRNOMCOM");
            PRRGEN = reader.GetString("PRRGEN");
            codigoExterno = reader.GetString("CODIGOEXTERNO");
            PRRCODM = reader.GetString("PRRCODM");
            ACTIVO = reader.GetString("ACTIVO");
        }

        /// <summary>
        /// Fills only ten fields from a row whose columns include cpospob, regiden and paisnom.
        /// Every other field keeps its earlier value, so calling write or update after this alone
        /// would persist stale or default data for those columns.
        /// </summary>
        public void loadExternos(NotNullDataReader reader)
        {
            PRRCOD = reader.GetInt32("prrCod");
            PRRDNI = reader.GetString("prrDni");
            PRRNOM = reader.GetString("prrNom");
            PRRAPE1 = reader.GetString("prrApe1");
            PRRAPE2 = reader.GetString("prrApe2");
            PRREMPR = reader.GetString("prrEmpr");
            PRRCP = reader.GetInt64("prrCp");
            POBLACION = reader.GetString("cpospob");
            PROVINCIA = reader.GetString("regiden");
            PAIS = reader.GetString("paisnom");
        }


        /// <summary>
        /// Inserts all mapped columns. The value list must stay in the same order as the column
        /// list: strings are quoted around Converter.fixString, while numbers and dates go in
        /// unquoted, so NumberUtil.toString and DateUtil.getCompleteDateRepresentation must produce
        /// text that is valid SQL on its own.
        /// </summary>
        public override void write()
        {
            // FECHAALTA is followed by PRRNOMCOM, PRRGEN and then PRRMONCOD in both lists. Any
            // column added here needs its value at the same position below.
            String query = "insert into REPRO(" + 
                           "PRRCOD," +
                           "PREFECH," +
                           "PRRDNI," +
                           "PRRNOM," +
                           "PRRAPE1," +
                           "PRRAPE2," +
                           "PRREMPR," +
                           "PRRDIR," +
                           "PRRCP," +
                           "PRRTEL," +
                           "PRRFAX," +
                           "PRRMAIL," +
                           "PRRTLEX," +
                           "PRRCON," +
                           "PRRANO," +
                           "PRRAA1," +
                           "PRRAA2," +
                           "PRRADI," +
                           "PRRACP," +
                           "PRRACA," +
                           "PRRANOT," +
                           "PRRAFPOD," +
                           "PRRANESC," +
                           "PRRIDEF," +
                           "PRRIIVAC," +
                           "PRRETECOD," +
                           "PRRETEPROV," +
                           "PRRIRET," +
                           "PRRIRETF," +
                           "PRRIFPC," +
                           "PRRDOCTI," +
                           "PRRTIPIVA," +
                           "PRRDOM," +
                           "CONTCOD," +
                           "PRRACTDSC," +
                           "PRRACTCOD," +
                           "PRRCUACOD," +
                           "PRRCUA," +
                           "FECHAALTA," +
                           "PRRNOMCOM," +
                           "PRRGEN," +
                           "PRRMONCOD, " +
                           "CODIGOEXTERNO, " +
                           "PRRCODM," +
                           "ACTIVO " +
                           ") values (" +
                           NumberUtil.toString(PRRCOD) + "," +
                           DateUtil.getCompleteDateRepresentation(PREFECH) + "," +
                           "'" + Converter.fixString(PRRDNI) + "'," +
                           "'" + Converter.fixString(PRRNOM) + "'," +
                           "'" + Converter.fixString(PRRAPE1) + "'," +
                           "'" + Converter.fixString(PRRAPE2) + "'," +
                           "'" + Converter.fixString(PRREMPR) + "'," +
                           "'" + Converter.fixString(PRRDIR) + "'," +
                           NumberUtil.toString(PRRCP) + "," +
                           "'" + Converter.fixString(PRRTEL) + "'," +
                           "'" + Converter.fixString(PRRFAX) + "'," +
                           "'" + Converter.fixString(PRRMAIL) + "'," +
                           "'" + Converter.fixString(PRRTLEX) + "'," +
                           NumberUtil.toString(PRRCON) + "," +
                           "'" + Converter.fixString(PRRANO) + "'," +
                           "'" + Converter.fixString(PRRAA1) + "'," +
                           "'" + Converter.fixString(PRRAA2) + "'," +
                           "'" + Converter.fixString(PRRADI) + "'," +
                           NumberUtil.toString(PRRACP) + "," +
                           "'" + Converter.fixString(PRRACA) + "'," +
                            "'" + Converter.fixString(PRRANOT) + "'," +
                           DateUtil.getCompleteDateRepresentation(PRRAFPOD) + "," +
                           "'" + Converter.fixString(PRRANESC) + "'," +
                           NumberUtil.toString(PRRIDEF) + "," +
                           "'" + Converter.fixString(PRRIIVAC) + "'," +
                           "'" + Converter.fixString(PRRETECOD) + "'," +
                           NumberUtil.toString(PRRETEPROV) + "," +
                           NumberUtil.toString(PRRIRET) + "," +
                           NumberUtil.toString(PRRIRETF) + "," +
                           "'" + Converter.fixString(PRRIFPC) + "'," +
                           NumberUtil.toString(PRRDOCTI) + "," +
                           "'" + Converter.fixString(PRRTIPIVA) + "'," +
                           "'" + Converter.fixString(PRRDOM) + "'," +
                           NumberUtil.toString(CONTCOD) + "," +
                           "'" + Converter.fixString(PRRACTDSC) + "'," +
                           "'" + Converter.fixString(PRRACTCOD) + "'," +
                           "'" + Converter.fixString(PRRCUACOD) + "'," +
                           "'" + Converter.fixString(PRRCUA) + "'," +
                           DateUtil.getCompleteDateRepresentation(FECHAALTA) + ", " +
                           "'" + Converter.fixString(PRRNOMCOM) + "', '" + Converter.fixString(PRRGEN) + "', " +
                           "'" + Converter.fixString(PRRMONCOD) + "'," +
                           "'" + Converter.fixString(codigoExterno) + "'," +
                           "'" + Converter.fixString(PRRCODM) + "'," +
                           "'" + Converter.fixString(ACTIVO) + "')";
            base.write(query);
        }
        /// <summary>
        /// Rewrites every mapped column of the row selected by getWhereCondition. PRRCOD is both
        /// set and used in the where clause from the same field, so it rewrites itself and the key
        /// cannot be changed this way. Calling setPRRCOD before update targets the row with the new
        /// code instead.
        /// </summary>
        public override void update()
        {
             
             // Each assignment except the last ends with a comma. ACTIVO comes last, so a column
             // added after it needs a comma added to ACTIVO's line.
             String query = "update REPRO set " +
                            "PRRCOD = " +  NumberUtil.toString(PRRCOD) + ", " +
                            "PREFECH = " + DateUtil.getCompleteDateRepresentation(PREFECH) + ", " +
                            "PRRDNI = '" + Converter.fixString(PRRDNI) + "', " + 
                            "PRRNOM = '" + Converter.fixString(PRRNOM) + "', " + 
                            "PRRAPE1 = '" + Converter.fixString(PRRAPE1) + "', " + 
                            "PRRAPE2 = '" + Converter.fixString(PRRAPE2) + "', " + 
                            "PRREMPR = '" + Converter.fixString(PRREMPR) + "', " + 
                            "PRRDIR = '" + Converter.fixString(PRRDIR) + "', " + 
                            "PRRCP = " + NumberUtil.toString(PRRCP) + ", " +
                            "PRRTEL = '" + Converter.fixString(PRRTEL) + "', " + 
                            "PRRFAX = '" + Converter.fixString(PRRFAX) + "', " + 
                            "PRRMAIL = '" + Converter.fixString(PRRMAIL) + "', " + 
                            "PRRTLEX = '" + Converter.fixString(PRRTLEX) + "', " + 
                            "PRRCON = " + NumberUtil.toString(PRRCON) + ", " +
                            "PRRANO = '" + Converter.fixString(PRRANO) + "', " + 
                            "PRRAA1 = '" + Converter.fixString(PRRAA1) + "', " + 
                            "PRRAA2 = '" + Converter.fixString(PRRAA2) + "', " + 
                            "PRRADI = '" + Converter.fixString(PRRADI) + "', " + 
                            "PRRACP = " + NumberUtil.toString(PRRACP) + ", " +
                            "PRRACA = '" + Converter.fixString(PRRACA) + "', " + 
                            "PRRANOT = '" + Converter.fixString(PRRANOT) + "', " + 
                            "PRRAFPOD = " + DateUtil.getCompleteDateRepresentation(PRRAFPOD) + ", " +
                            "PRRANESC = '" + Converter.fixString(PRRANESC) + "', " + 
                            "PRRIDEF = " + NumberUtil.toString(PRRIDEF) + ", " +
                            "PRRETECOD = '" + Converter.fixString(PRRETECOD) + "', " + 
                            "PRRETEPROV = " + NumberUtil.toString(PRRETEPROV) + ", " +
                            "PRRIRET = " + NumberUtil.toString(PRRIRET) + ", " +
                            "PRRIRETF = " + NumberUtil.toString(PRRIRETF) + ", " +
                            "PRRDOCTI = " + NumberUtil.toString(PRRDOCTI) + ", " +
                            "PRRTIPIVA = '" + Converter.fixString(PRRTIPIVA) + "', " + 
                            "PRRDOM = '" + Converter.fixString(PRRDOM) + "', " + 
                            "CONTCOD = " + NumberUtil.toString(CONTCOD) + ", " +
                            "PRRACTDSC = '" + Converter.fixString(PRRACTDSC) + "', " + 
                            "PRRACTCOD = '" + Converter.fixString(PRRACTCOD) + "', " + 
                            "PRRCUACOD = '" + Converter.fixString(PRRCUACOD) + "', " +
                            "PRRNOMCOM = '" + Converter.fixString(PRRNOMCOM) + "', " +
                            "PRRGEN = '" + Converter.fixString(PRRGEN) + "', " +
                            "PRRIIVAC = '" + Converter.fixString(PRRIIVAC) + "', " +
                            "PRRIFPC = '" + Converter.fixString(PRRIFPC) + "', " +
                            " PRRCUA = '" + Converter.fixString(PRRCUA) + "', " +
                            " FECHAALTA = " + DateUtil.getCompleteDateRepresentation(FECHAALTA) + ", " +
                            " PRRMONCOD = '" + Converter.fixString(PRRMONCOD) + "', " +
                            "CODIGOEXTERNO = '" + Converter.fixString(codigoExterno) + "', " +
                            "PRRCODM = '" + Converter.fixString(PRRCODM) + "', " +
                            "ACTIVO = '" + Converter.fixString(ACTIVO) + "' " +
                            " where " + getWhereCondition();
            base.update(query);
        }
        /// <summary>
        /// Deletes the row whose PRRCOD equals the current field, through the shared key filter.
        /// </summary>
        public override void delete()
        {
            String query = "delete from REPRO where "+getWhereCondition();
            base.delete(query);
        }
        /// <summary>
        /// Single source of the key filter; read, exists, update, delete and Lock all append it
        /// after "where".
        /// </summary>
        public String getWhereCondition()
        {
            String where = "PRRCOD = "+NumberUtil.toString(PRRCOD);
            return where;
        }
        public String getWhereCondition2()
        {
            // The combined filter means "same DNI, different code". ExisteDNI performs the same
            // check as a count with explicit arguments.
            String where = "PRRCOD <> " + NumberUtil.toString(PRRCOD) + " AND PrRDni = '" + Converter.fixString(PRRDNI) + "'";
            return where;
        }
        /// <summary>
        /// Reads the keyed row with "for update nowait", which asks the database to lock it for the
        /// current transaction and to fail at once rather than wait if another session holds the
        /// lock. The result comes from base.read.
        /// </summary>
        public Boolean Lock()
        {
            string query = "select * from REPRO where " + getWhereCondition() + " for update nowait";
            return base.read(query);
        }
        /// <summary>
        /// Setters only assign the field. Nothing is checked or saved until write, update or delete
        /// builds its SQL.
        /// </summary>
        public void setPRRCOD(int PRRCOD)
        {
            this.PRRCOD = PRRCOD;
        }
        public void setPREFECH(DateTime PREFECH)
        {
            this.PREFECH = PREFECH;
        }
        public void setPRRDNI(String PRRDNI)
        {
            this.PRRDNI = PRRDNI;
        }
        public void setPRRNOM(String PRRNOM)
        {
            this.PRRNOM = PRRNOM;
        }
        public void setPRRAPE1(String PRRAPE1)
        {
            this.PRRAPE1 = PRRAPE1;
        }
        public void setPRRAPE2(String PRRAPE2)
        {
            this.PRRAPE2 = PRRAPE2;
        }
        public void setPRREMPR(String PRREMPR)
        {
            this.PRREMPR = PRREMPR;
        }
        public void setPRRDIR(String PRRDIR)
        {
            this.PRRDIR = PRRDIR;
        }
        public void setPRRCP(long PRRCP)
        {
            this.PRRCP = PRRCP;
        }
        public void setPRRTEL(String PRRTEL)
        {
            this.PRRTEL = PRRTEL;
        }
        public void setPRRFAX(String PRRFAX)
        {
            this.PRRFAX = PRRFAX;
        }
        public void setPRRMAIL(String PRRMAIL)
        {
            this.PRRMAIL = PRRMAIL;
        }
        public void setPRRTLEX(String PRRTLEX)
        {
            this.PRRTLEX = PRRTLEX;
        }
        public void setPRRCON(int PRRCON)
        {
            this.PRRCON = PRRCON;
        }
        public void setPRRANO(String PRRANO)
        {
            this.PRRANO = PRRANO;
        }
        public void setPRRAA1(String PRRAA1)
        {
            this.PRRAA1 = PRRAA1;
        }
        public void setPRRAA2(String PRRAA2)
        {
            this.PRRAA2 = PRRAA2;
        }
        public void setPRRADI(String PRRADI)
        {
            this.PRRADI = PRRADI;
        }
        public void setPRRACP(long PRRACP)
        {
            this.PRRACP = PRRACP;
        }
        public void setPRRACA(String PRRACA)
        {
            this.PRRACA = PRRACA;
        }
        public void setPRRANOT(String PRRANOT)
        {
            this.PRRANOT = PRRANOT;
        }
        public void setPRRAFPOD(DateTime PRRAFPOD)
        {
            this.PRRAFPOD = PRRAFPOD;
        }
        public void setPRRANESC(String PRRANESC)
        {
            this.PRRANESC = PRRANESC;
        }
        public void setPRRIDEF(long PRRIDEF)
        {
            this.PRRIDEF = PRRIDEF;
        }
        public void setPRRDOCTI(int PRRDOCTI)
        {
            this.PRRDOCTI = PRRDOCTI;
        }
        public void setPRRIIVAC(string PRRIIVAC)
        {
            this.PRRIIVAC = PRRIIVAC;
        }
        public void setPRRETECOD(String PRRETECOD)
        {
            this.PRRETECOD = PRRETECOD;
        }
        public void setPRRETEPROV(long PRRETEPROV)
        {
            this.PRRETEPROV = PRRETEPROV;
        }
        public void setPRRIRET(decimal PRRIRET)
        {
            this.PRRIRET = PRRIRET;
        }
        public void setPRRIRETF(decimal PRRIRETF)
        {
            this.PRRIRETF = PRRIRETF;
        }
        public void setPRRIFPC(string PRRIFPC)
        {
            this.PRRIFPC = PRRIFPC;
        }
        public void setPRRTIPIVA(String PRRTIPIVA)
        {
            this.PRRTIPIVA = PRRTIPIVA;
        }
        public void setPRRDOM(String PRRDOM)
        {
            this.PRRDOM = PRRDOM;
        }
        public void setCONTCOD(int CONTCOD)
        {
            this.CONTCOD = CONTCOD;
        }
        public void setPRRACTDSC(String PRRACTDSC)
        {
            this.PRRACTDSC = PRRACTDSC;
        }
        public void setPRRACTCOD(String PRRACTCOD)
        {
            this.PRRACTCOD = PRRACTCOD;
        }
        public void setPRRCUACOD(String PRRCUACOD)
        {
            this.PRRCUACOD = PRRCUACOD;
        }
        public void setPRRCUA(String PRRCUA)
        {
            this.PRRCUA = PRRCUA;
        }
        public void setFECHAALTA(DateTime FECHAALTA)
        {
            this.FECHAALTA = FECHAALTA;
        }
        public void setPRRMONCOD(String PRRMONCOD)
        {
            this.PRRMONCOD = PRRMONCOD;
        }
        public void setPRRNOMCOM(String PRRNOMCOM)
        {
            this.PRRNOMCOM = PRRNOMCOM;
        }
        public void setPRRGEN(String PRRGEN)
        {
            this.PRRGEN = PRRGEN;
        }
        public void setCodigoExterno(String codigoExterno)
        {
            this.codigoExterno = codigoExterno;
        }
        public void setPRRCODM(String PRRCODM)
        {
            this.PRRCODM = PRRCODM;
        }
        public void setACTIVO(String ACTIVO)
        {
            this.ACTIVO = ACTIVO;
        }
        /// <summary>
        /// Getters return the field as last set or loaded, including null strings and default
        /// values for rows not yet read.
        /// </summary>
        public int getPRRCOD()
        {
            return PRRCOD;
        }
        public DateTime getPREFECH()
        {
            return PREFECH;
        }
        public String getPRRDNI()
        {
            return PRRDNI;
        }
        public String getPRRNOM()
        {
            return PRRNOM;
        }
        public String getPRRAPE1()
        {
            return PRRAPE1;
        }
        public String getPRRAPE2()
        {
            return PRRAPE2;
        }
        public String getPRREMPR()
        {
            return PRREMPR;
        }
        public String getPRRDIR()
        {
            return PRRDIR;
        }
        public long getPRRCP()
        {
            return PRRCP;
        }
        public String getPRRTEL()
        {
            return PRRTEL;
        }
        public String getPRRFAX()
        {
            return PRRFAX;
        }
        public String getPRRMAIL()
        {
            return PRRMAIL;
        }
        public String getPRRTLEX()
        {
            return PRRTLEX;
        }
        public int getPRRCON()
        {
            return PRRCON;
        }
        public String getPRRANO()
        {
            return PRRANO;
        }
        public String getPRRAA1()
        {
            return PRRAA1;
        }
        public String getPRRAA2()
        {
            return PRRAA2;
        }
        public String getPRRADI()
        {
            return PRRADI;
        }
        public long getPRRACP()
        {
            return PRRACP;
        }
        public String getPRRACA()
        {
            return PRRACA;
        }
        public String getPRRANOT()
        {
            return PRRANOT;
        }
        public DateTime getPRRAFPOD()
        {
            return PRRAFPOD;
        }
        public String getPRRANESC()
        {
            return PRRANESC;
        }
        public long getPRRIDEF()
        {
            return PRRIDEF;
        }
        public string getPRRIIVAC()
        {
            return PRRIIVAC;
        }
        public String getPRRETECOD()
        {
            return PRRETECOD;
        }
        public long getPRRETEPROV()
        {
            return PRRETEPROV;
        }
        public decimal getPRRIRET()
        {
            return PRRIRET;
        }
        public decimal getPRRIRETF()
        {
            return PRRIRETF;
        }
        public string getPRRIFPC()
        {
            return PRRIFPC;
        }
        public int getPRRDOCTI()
        {
            return PRRDOCTI;
        }
        public String getPRRTIPIVA()
        {
            return PRRTIPIVA;
        }
        public String getPRRDOM()
        {
            return PRRDOM;
        }
        public int getCONTCOD()
        {
            return CONTCOD;
        }
        public String getPRRACTDSC()
        {
            return PRRACTDSC;
        }
        public String getPRRACTCOD()
        {
            return PRRACTCOD;
        }
        public String getPRRCUACOD()
        {
            return PRRCUACOD;
        }
        public String getPRRCUA()
        {
            return PRRCUA;
        }
        public DateTime getFECHAALTA()
        {
            return FECHAALTA;
        }
        public String getPRRMONCOD()
        {
            return PRRMONCOD;
        }
        public String getPRRNOMCOM()
        {
            return PRRNOMCOM;
        }
        public String getPRRGEN()
        {
            return PRRGEN;
        }
        public String getCodigoExterno()
        {
            return codigoExterno;
        }
        public String getPRRCODM()
        {
            return PRRCODM;
        }
        public String getACTIVO()
        {
            return ACTIVO;
        }

        // tools
        internal String[] getPaisYProvincia(long codPostal)
        {
            // Resolves a postal code through CPostale, its RegiCod into Provinci, and Provinci's
            // PaisCod into Pais. The aliases Pais, Provincia and PaisISO are the names read back
            // below.
            string query = "select Pais.PaisNom Pais, Provinci.RegiDen Provincia, Pais.PaisCod PaisISO from Pais, Provinci, CPostale where CPosCod = " + NumberUtil.toString(codPostal) + " and CPostale.RegiCod = Provinci.RegiCod and Provinci.PaisCod = Pais.PaisCod";
            NotNullDataReader reader = null;
            // Result layout: index 0 country name, 1 province, 2 country code.
            String[] datosPaisYProv = new String[3];
            try
            {
                
                    // obtenemos el pais y la provincia del codigo postal pasado
                reader = dataBaseAccess.executeQuery(query);
                // Only the first matching row is used; any further rows are ignored.
                if (reader.Read())
                {
                    datosPaisYProv[0] = reader.GetString("Pais");
                    datosPaisYProv[1] = reader.GetString("Provincia");
                    datosPaisYProv[2] = reader.GetString("PaisISO");
                }
                else
                {
                    // An unknown postal code returns three empty strings rather than null, so
                    // callers can test for an empty country without a null check.
                    datosPaisYProv[0] = string.Empty;
                    datosPaisYProv[1] = string.Empty;
                    datosPaisYProv[2] = string.Empty;
                }
            }
            catch (SqlException exception)
            {
                // SqlException, DataException and any other exception are all rethrown as
                // PersistenceException, with the class name, the method tag and the original
                // exception as the inner cause.
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getPaisYProvincia> : " + exception.Message, exception);
            }
            catch (DataException exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getPaisYProvincia> : " + exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getPaisYProvincia> : " + exception.Message, exception);
            }
            finally
            {
                // The reader is closed on both the success and the failure path, because the
                // finally block runs after the return value is set or the wrapped exception is
                // thrown.
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return datosPaisYProv;
        }

        
        /// <summary>
        /// Comprueba si el pais del proveedor es el mismo que el de la empreesa.
        /// </summary>
        internal bool esProveedorResidente(String codEmpresa, String codPaisProveedor)
        {
            // Stays false unless the query succeeds and the company's country equals
            // codPaisProveedor.
            bool residente = false;

            // Looks up the company row by EMIBCOD; only its EmIBPais column is read.
            String query = "select * from Empresas where EMIBCOD='" + Converter.fixString(codEmpresa) + "'";
            NotNullDataReader reader = null;
            String resident = String.Empty;

            try
            {
                // obtenemos el pais de la empresa
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    // If no company row matches, resident stays String.Empty, so the comparison is
                    // false for any non-empty provider country. The comparison uses string.Equals,
                    // which is case-sensitive, and a null codPaisProveedor also gives false.
                    resident = reader.GetString("EmIBPais");
                }

                // Pais de la empresa = Pais del proveedor
                residente = resident.Equals(codPaisProveedor);
            }
            catch (SqlException exception)
            {
                // Failures are wrapped in PersistenceException in the same way as in
                // getPaisYProvincia, with the method tag shown in the message.
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getPaisYProvincia> : " + exception.Message, exception);
            }
            catch (DataException exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + " <getPaisYProvincia> : " + exception.Message, exception);
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getPaisYProvincia> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return residente;
        }

        /// <summary>
        /// A non-blank company name wins, returned with trailing spaces trimmed. Otherwise the
        /// result is "Ap1 Ap2, Nom": with PRRNOM "Nom  ", PRRAPE1 "Ap1" and PRRAPE2 "Ap2 " it gives
        /// "Ap1 Ap2, Nom". A null PRREMPR or name field throws NullReferenceException.
        /// </summary>
        public String getNombreCompleto()
        {
            String nombreCompleto = "";
            // Trim is used only for this blank test, so a company of spaces falls through to the
            // personal name. The returned value keeps any leading spaces because only TrimEnd is
            // applied.
            if(!getPRREMPR().Trim().Equals("")) {
                nombreCompleto = getPRREMPR().TrimEnd();
            } else  {
                String nombre = getPRRNOM().TrimEnd();
                String apellido1 = getPRRAPE1().TrimEnd();
                String apellido2 = getPRRAPE2().TrimEnd();
                // An empty second surname still leaves its separating space, giving for example
                // "Ap1 , Nom".
                nombreCompleto = apellido1 + " " + apellido2 + ", " + nombre;
            }
            return nombreCompleto;
        }

        /// <summary>
        /// These three fields are set only by loadExternos, so on an instance filled by load they
        /// keep their earlier values, null by default.
        /// </summary>
        public string getPOBLACION() { return POBLACION; }
        public string getPROVINCIA() { return PROVINCIA; }
        public string getPAIS() { return PAIS; }        

        /// <summary>
        /// Counts REPRO rows by state, optionally narrowed by a free-text filter, and returns the
        /// total column through readInt.
        /// </summary>
        public int count(String filter, String estado)
        {
            String query = "select count(*) as total from REPRO where ";
            // Only the exact string "Activos" selects ACTIVO = 'S'. Any other estado, including
            // null, counts ACTIVO = 'N' rows.
            if (estado == "Activos")           
                query = query + "ACTIVO = 'S' ";
           
            else            
                query = query + "ACTIVO = 'N' ";
            
            // An empty filter counts all rows in the chosen state; a null filter throws
            // NullReferenceException here.
            if (filter.Length > 0)
            {
                query = query + " and ";
                // Each of the seven columns and the filter are upper-cased and have Á, É, Í, Ó, Ú,
                // Ü and Ñ mapped to A, E, I, O, U, U and N, then matched as a substring with % on
                // both sides. A filter "jose" therefore matches "JOSÉ". The ORs are grouped in one
                // parenthesis so that they combine with the ACTIVO condition through a single
                // "and".
                query = query + "    (translate(upper(PRRDNI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + "\tor translate(upper(PRRCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + "    or translate(upper(PRRNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + "    or translate(upper(PRRNOMCOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + "    or translate(upper(PRRAPE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + "    or translate(upper(PRRAPE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + "    or translate(upper(PRREMPR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }
            return readInt(query, "total");
        }

        /// <summary>
        /// Returns one more than the highest PRRCOD, or 1 when REPRO has no rows, because the first
        /// query then returns nothing and nextCode keeps its start value.
        /// </summary>
        public int getNextPrrCod()
        {
            NotNullDataReader reader = null;
            Int32 nextCode = 1;
            try
            {
                // Selects the row holding the current maximum code with "for update", asking the
                // database to lock it within the caller's transaction before the maximum is read.
                String query = "select prrcod from REPRO where prrcod = (select max(prrcod) from REPRO) for update";
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    // The first reader is closed before the variable is reused, so the finally
                    // block only has to close the second one.
                    reader.Close();
                    query = "select max(prrcod) as MaxPrrCod from REPRO";
                    reader = dataBaseAccess.executeQuery(query);
                    if (reader.Read())
                    {
                        // Example: if the highest PRRCOD is 57, the result is 58.
                        nextCode = reader.GetInt32("MaxPrrCod") + 1;
                    }
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextPrrCod> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return nextCode;
        }

        /// <summary>
        /// True when some row other than codigo already has this DNI; count zero, or no row read,
        /// gives false.
        /// </summary>
        public bool ExisteDNI(String dni, int codigo)
        {
            NotNullDataReader reader = null;
            Int32 Cant = 0;
            try
            {
                // codigo is joined into the SQL as an int through string concatenation; only dni
                // goes through Converter.fixString and quotes.
                String query = "select count(*) as Cant from REPRO where prrcod!=" + codigo + " and prrdni='" + Converter.fixString(dni) + "'";
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    Cant = reader.GetInt32("Cant");
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<ExisteDNI> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            // Any positive count means a duplicate; the count itself is not returned.
            if (Cant > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Same pattern as ExisteDNI, applied to PRRCODM: true when another PRRCOD already uses
        /// newCode.
        /// </summary>
        public bool existsNewCodeProveedor(string newCode, int codigo)
        {
            NotNullDataReader reader = null;
            Int32 Cant = 0;
            try
            {
                // The row with PRRCOD equal to codigo is excluded, so a row is never reported as a
                // duplicate of itself.
                String query = "select count(*) as Cant from REPRO where prrCod!=" + codigo + " and prrCodM ='" + Converter.fixString(newCode) + "'";
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    Cant = reader.GetInt32("Cant");
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<existsNewCodeProveedor> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            if (Cant > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// True when some row other than codigo carries prrgen='S'. Excluding codigo lets the row
        /// that already holds the flag be checked without counting itself.
        /// </summary>
        public bool ExisteGenerico(int codigo)
        {
            NotNullDataReader reader = null;
            Int32 Cant = 0;
            try
            {
                // Only the flag value 'S' is counted; other values in prrgen never match.
                String query = "select count(*) as Cant from REPRO where prrgen='S' and prrcod!=" + codigo;
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    Cant = reader.GetInt32("Cant");
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<ExisteGenerico> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            if (Cant > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the prrgen value of the row with this code, or "" when no row matches.
        /// </summary>
        public String ObtenerCampoGenerico(int codigo)
        {
            NotNullDataReader reader = null;
            String Generico = "";
            try
            {
                // The value comes under the alias Generico, which is the column name read back
                // below.
                String query = "select prrgen as Generico from REPRO where prrcod=" + codigo ;
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    // Only the first row is read; PRRCOD is the key used everywhere else, so one
                    // row at most is expected.
                    Generico = reader.GetString("Generico");
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<ObtenerCampoGenerico> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return Generico;
        }

        /// <summary>
        /// Genera el siguiente cif automático
        /// </summary>
        public String getNextCifAuto()
        {
            // Builds the next DNI value with the SINCIF prefix: the number after that six-letter
            // prefix (substr from position 7) is converted with TO_NUMBER, and the highest value
            // found is incremented.
            NotNullDataReader reader = null;
            try
            {

                // Every DNI starting with SINCIF must have only digits after the prefix, or
                // TO_NUMBER fails and the error surfaces as PersistenceException.
                String query = "SELECT MAX(TO_NUMBER(substr(PRRDNI,7))) AS CIFAUTO FROM REPRO WHERE PRRDNI LIKE 'SINCIF%'";

                reader = dataBaseAccess.executeQuery(query);
                Int32 cifAutoNumerico = 1;
                if (reader.Read())
                {
                    // Example: if the highest existing value is SINCIF41, CIFAUTO is 41 and the
                    // result is SINCIF42. If no row is read, the counter stays 1.
                    cifAutoNumerico = reader.GetInt32("CIFAUTO") + 1;
                }
                // Convert.ToString adds no zero padding, so SINCIF9 is followed by SINCIF10.
                return "SINCIF" + Convert.ToString(cifAutoNumerico);
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextCifAuto> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }


    }
}
