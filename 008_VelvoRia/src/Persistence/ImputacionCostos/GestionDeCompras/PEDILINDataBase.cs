/*
 * Maps rows of the pedilin table to one in-memory object, with one field per column, and runs its
 * select, insert, update, delete and row-lock statements through the inherited
 * GenericDataBaseElement helpers. A caller fills the fields through the setters, setting at least
 * PEEMP and PECONT before any keyed call, then calls read, exists, Lock, write, update, delete or
 * deleteLinea. load copies a fetched row back into the fields. Every statement except deleteLinea
 * is built by string concatenation. Strings pass through Converter.fixString and are quoted,
 * numbers go through NumberUtil.toString and dates through DateUtil. The keyed statements share
 * one where condition built from PEEMP and PECONT only, while deleteLinea also binds PELCONT.
 */
using System;
using System.Text;

using VelvoRia.Persistence.Access;
using System.Data;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{
    /// <summary>
    /// One instance holds the values of one pedilin row; the only state shared between its methods
    /// is the set of fields below.
    /// </summary>
    public class PEDILINDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Key part used by every where condition and by deleteLinea; changing it through setPEEMP
        /// retargets all later keyed calls.
        /// </summary>
        private string PEEMP;

        /// <summary>
        /// Second key part; it is concatenated through NumberUtil.toString in getWhereCondition and
        /// bound as a parameter in deleteLinea.
        /// </summary>
        private Int64 PECONT;

        private string PELFP;

        /// <summary>
        /// DateTime fields start as DateTime.MinValue until set or loaded, and that value is then
        /// written like any other date.
        /// </summary>
        private DateTime PELFECENT;

        private int PELREC;

        private int PELPRRCOD;

        private DateTime PELFEC;

        /// <summary>
        /// Part of the key only for deleteLinea; read, exists, update, delete and Lock ignore it
        /// when choosing rows.
        /// </summary>
        private int PELCONT;

        /// <summary>
        /// String fields start as null until set or loaded; write and update hand them to
        /// Converter.fixString as they are.
        /// </summary>
        private string PELCODART;

        private string PELCOSTO;

        private string PELCENDES;

        private string PELOBRCOD;

        private string PELCAP;

        private string PELDES;

        private string PELCODUNI;

        private string PELUNIDES;

        private int PELDL;

        private decimal PELPRECIO;

        private decimal PELDTO;

        private string PELIVAC;

        private decimal PELIMPORTE;

        private decimal PELUNI;

        private int PELCONTRA;

        private string PELAD1;

        private string PELAD2;

        private string PELAD3;

        private string PELAD4;

        private string PELPROM;

        private string PELPR;

        private string PELPAR;

        private string PELSUB;

        private string PELINMO;

        private Int64 CONTRCOD;

        private string PELRECON;

        private string PELINQ;

        private string PELALQPRO;

        private string PELGE1;

        private string PELGE2;

        private string PELGE3;

        private string PELGE4;

        private string PELGE5;

        private int PELGPT;

        private string PELGP;

        private string PELCTA1;

        /// <summary>
        /// The constructor only passes the access object to the base class and initialises no
        /// field, so every value keeps its type default until a setter or load assigns it.
        /// </summary>
        public PEDILINDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Selects with the shared where condition and returns whatever the inherited read reports
        /// for that query.
        /// </summary>
        public bool read()
        {
            string queryString = "select * from pedilin where " + getWhereCondition();
            return read(queryString);
        }

        /// <summary>
        /// Uses the same query as read but goes through the inherited exists, so the two calls
        /// agree on which rows count.
        /// </summary>
        public bool exists()
        {
            string queryString = "select * from pedilin where " + getWhereCondition();
            return exists(queryString);
        }

        /// <summary>
        /// Copies the current reader row into the fields by column name, so the order of the calls
        /// does not matter. Each name must be present in the result set, which the select * queries
        /// in this class supply. It is an internal override, so the base class decides when it
        /// runs.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // The typed getter must match the column type; for example, PECONT and CONTRCOD are
            // read as 64-bit integers and the money-like columns as decimal.
            PEEMP = reader.GetString("PEEMP");
            PECONT = reader.GetInt64("PECONT");
            PELFP = reader.GetString("PELFP");
            PELFECENT = reader.GetDateTime("PELFECENT");
            PELREC = reader.GetInt32("PELREC");

            PELPRRCOD = reader.GetInt32("PELPRRCOD");

            PELFEC = reader.GetDateTime("PELFEC");
            PELCONT = reader.GetInt32("PELCONT");
            PELCODART = reader.GetString("PELCODART");

            PELCOSTO = reader.GetString("PELCOSTO");

            PELCENDES = reader.GetString("PELCENDES");
            PELOBRCOD = reader.GetString("PELOBRCOD");

            PELCAP = reader.GetString("PELCAP");

            PELDES = reader.GetString("PELDES");
            PELCODUNI = reader.GetString("PELCODUNI");
            PELUNIDES = reader.GetString("PELUNIDES");
            PELDL = reader.GetInt32("PELDL");
            PELPRECIO = reader.GetDecimal("PELPRECIO");
            PELDTO = reader.GetDecimal("PELDTO");
            PELIVAC = reader.GetString("PELIVAC");
            PELIMPORTE = reader.GetDecimal("PELIMPORTE");
            PELUNI = reader.GetDecimal("PELUNI");
            PELCONTRA = reader.GetInt32("PELCONTRA");
            PELAD1 = reader.GetString("PELAD1");
            PELAD2 = reader.GetString("PELAD2");
            PELAD3 = reader.GetString("PELAD3");
            PELAD4 = reader.GetString("PELAD4");
            PELPROM = reader.GetString("PELPROM");
            PELPR = reader.GetString("PELPR");
            PELPAR = reader.GetString("PELPAR");
            PELSUB = reader.GetString("PELSUB");
            PELINMO = reader.GetString("PELINMO");
            CONTRCOD = reader.GetInt64("CONTRCOD");
            PELRECON = reader.GetString("PELRECON");
            PELINQ = reader.GetString("PELINQ");
            PELALQPRO = reader.GetString("PELALQPRO");
            PELGE1 = reader.GetString("PELGE1");
            PELGE2 = reader.GetString("PELGE2");
            PELGE3 = reader.GetString("PELGE3");
            PELGE4 = reader.GetString("PELGE4");
            PELGE5 = reader.GetString("PELGE5");
            PELGPT = reader.GetInt32("PELGPT");
            PELGP = reader.GetString("PELGP");
            PELCTA1 = reader.GetString("PELCTA1");
        }


        /// <summary>
        /// Inserts a new row from every field. The column list and the values list are matched by
        /// position, so adding, removing or reordering a column means editing both lists in step,
        /// and load and update as well.
        /// </summary>
        public override void write()
        {
            // String values are wrapped in single quotes around Converter.fixString, while numbers
            // and DateUtil dates are placed unquoted. The date text must therefore already be a
            // complete SQL expression on its own.
            string queryString = "insert into pedilin" +
                "(PEEMP,PECONT,PELFP,PELFECENT,PELREC," +
                "PELPRRCOD,PELFEC,PELCONT,PELCODART,PELCOSTO,PELCENDES,PELOBRCOD,PELCAP,PELDES,PELCODUNI," +
                "PELUNIDES,PELDL,PELPRECIO,PELDTO,PELIVAC,PELIMPORTE," +
                "PELUNI,PELCONTRA,PELAD1,PELAD2,PELAD3,PELAD4,PELPROM,PELPR,PELPAR,PELSUB,PELINMO,CONTRCOD," +
                "PELRECON,PELINQ,PELALQPRO,PELGE1,PELGE2,PELGE3,PELGE4,PELGE5,PELGPT,PELGP,PELCTA1)" +
                " values ('"
                + Converter.fixString(PEEMP) + "'," + NumberUtil.toString(PECONT) + ",'"
                + Converter.fixString(PELFP) + "'," + DateUtil.getCompleteDateRepresentation(PELFECENT) + ","
                + NumberUtil.toString(PELREC) + "," + NumberUtil.toString(PELPRRCOD) + ","
                + DateUtil.getCompleteDateRepresentation(PELFEC) + "," + NumberUtil.toString(PELCONT) + ",'"
                + Converter.fixString(PELCODART) + "','" + Converter.fixString(PELCOSTO) + "','"
                + Converter.fixString(PELCENDES) + "','" + Converter.fixString(PELOBRCOD) + "','"
                + Converter.fixString(PELCAP) + "','" + Converter.fixString(PELDES) + "','"
                + Converter.fixString(PELCODUNI) + "','" + Converter.fixString(PELUNIDES) + "'," + NumberUtil.toString(PELDL) + ","
                + NumberUtil.toString(PELPRECIO) + "," + NumberUtil.toString(PELDTO) + ",'" + Converter.fixString(PELIVAC)
                + "'," + NumberUtil.toString(PELIMPORTE) + "," + NumberUtil.toString(PELUNI) + "," + NumberUtil.toString(PELCONTRA) + ",'"
                + Converter.fixString(PELAD1) + "','" + Converter.fixString(PELAD2) + "','" + Converter.fixString(PELAD3)
                + "','" + Converter.fixString(PELAD4) + "','" + Converter.fixString(PELPROM) + "','" + Converter.fixString(PELPR)
                + "','" + Converter.fixString(PELPAR) + "','" + Converter.fixString(PELSUB) + "','"
                + Converter.fixString(PELINMO) + "'," + NumberUtil.toString(CONTRCOD) + ",'"
                + Converter.fixString(PELRECON) + "','" + Converter.fixString(PELINQ) + "','"
                + Converter.fixString(PELALQPRO) + "','" + Converter.fixString(PELGE1) + "','"
                + Converter.fixString(PELGE2) + "','" + Converter.fixString(PELGE3) + "','"
                + Converter.fixString(PELGE4) + "','" + Converter.fixString(PELGE5) + "'," + NumberUtil.toString(PELGPT) + ",'"
                + Converter.fixString(PELGP) + "','" + Converter.fixString(PELCTA1) + "')";

            // Execution and any error handling are left to the inherited write.
            base.write(queryString);
        }

        /// <summary>
        /// Rewrites all the columns, including PEEMP and PECONT, on every row matching
        /// getWhereCondition. Because the SET part and the WHERE part both use the current PEEMP
        /// and PECONT, this method cannot move a row to a different key.
        /// </summary>
        public override void update()
        {
            // Quoting follows the same rules as write: strings are quoted after fixString, while
            // numbers and dates are not.
            string queryString = "update pedilin set" +
                " PEEMP = '" + Converter.fixString(PEEMP) + "', PECONT = " + NumberUtil.toString(PECONT) + ", PELFP = '"
                + Converter.fixString(PELFP) + "', PELFECENT = " + DateUtil.getCompleteDateRepresentation(PELFECENT)
                + ", PELREC = " + NumberUtil.toString(PELREC) + ", PELPRRCOD = " + NumberUtil.toString(PELPRRCOD) + ", PELFEC = " + DateUtil.getCompleteDateRepresentation(PELFEC) + ", PELCONT = " + NumberUtil.toString(PELCONT)
                + ", PELCODART = '" + Converter.fixString(PELCODART) + "', PELCOSTO = '" + Converter.fixString(PELCOSTO)
                + "', PELCENDES = '" + Converter.fixString(PELCENDES) + "', PELOBRCOD = '" + Converter.fixString(PELOBRCOD)
                + "', PELCAP = '" + Converter.fixString(PELCAP) + "', PELDES = '" + Converter.fixString(PELDES) + "', PELCODUNI = '"
                + Converter.fixString(PELCODUNI) + "', PELUNIDES = '" + Converter.fixString(PELUNIDES) + "', PELDL = "
                + NumberUtil.toString(PELDL) + ", PELPRECIO = " + NumberUtil.toString(PELPRECIO) + ", PELDTO = "
                + NumberUtil.toString(PELDTO) + ", PELIVAC = '" + Converter.fixString(PELIVAC) + "', PELIMPORTE = "
                + NumberUtil.toString(PELIMPORTE) + ", PELUNI = " + NumberUtil.toString(PELUNI) + ", PELCONTRA = "
                + NumberUtil.toString(PELCONTRA) + ", PELAD1 = '" + Converter.fixString(PELAD1) + "', PELAD2 = '"
                + Converter.fixString(PELAD2) + "', PELAD3 = '" + Converter.fixString(PELAD3) + "', PELAD4 = '"
                + Converter.fixString(PELAD4) + "', PELPROM = '" + Converter.fixString(PELPROM) + "', PELPR = '"
                + Converter.fixString(PELPR) + "', PELPAR = '" + Converter.fixString(PELPAR) + "', PELSUB = '"
                + Converter.fixString(PELSUB) + "', PELINMO = '" + Converter.fixString(PELINMO) + "', CONTRCOD = "
                + NumberUtil.toString(CONTRCOD) + ", PELRECON = '" + Converter.fixString(PELRECON) + "', PELINQ = '"
                + Converter.fixString(PELINQ) + "', PELALQPRO = '" + Converter.fixString(PELALQPRO) + "', PELGE1 = '"
                + Converter.fixString(PELGE1) + "', PELGE2 = '" + Converter.fixString(PELGE2) + "', PELGE3 = '"
                + Converter.fixString(PELGE3) + "', PELGE4 = '" + Converter.fixString(PELGE4) + "', PELGE5 = '"
                + Converter.fixString(PELGE5) + "', PELGPT = " + NumberUtil.toString(PELGPT) + ", PELGP = '"
                + Converter.fixString(PELGP) + "', PELCTA1 = '" + Converter.fixString(PELCTA1) + "' where " + getWhereCondition();

            update(queryString);
        }

        /// <summary>
        /// Deletes every row that matches the shared PEEMP and PECONT condition, whatever their
        /// PELCONT.
        /// </summary>
        public override void delete()
        {
            string queryString = "delete from pedilin where " + getWhereCondition();
            delete(queryString);
        }

        /// <summary>
        /// Removes only the line PELCONT of this company and order number.
        /// </summary>
        public void deleteLinea()
        {
            // Unlike the other statements, this one uses colon-prefixed bound parameters instead
            // of concatenated text. The dictionary keys keep the colon so that they line up with
            // the markers in the SQL.
            delete("delete from pedilin where PEEMP = :PEEMP and PECONT = :PECONT and PELCONT = :PELCONT",
                new System.Collections.Generic.Dictionary<string, object> { { ":PEEMP", PEEMP }, { ":PECONT", PECONT }, { ":PELCONT", PELCONT } });
        }


        /// <summary>
        /// select for update nowait locks the matched rows for the current transaction, and the
        /// database raises an error instead of waiting if another session already holds them. The
        /// lock lasts until that transaction ends, so the caller must run the later update or
        /// delete inside the same transaction.
        /// </summary>
        public bool Lock()
        {
            // The lock clause is appended after the where condition, so it covers the same rows
            // that update and delete would touch.
            string queryString = "select * from pedilin where " + getWhereCondition() + " for update nowait";
            return read(queryString);
        }


        /// <summary>
        /// Builds the shared condition from PEEMP and PECONT only. For example, PEEMP 01 with
        /// PECONT 1234 gives PEEMP = '01' and PECONT = 1234 when the helpers return that plain
        /// text.
        /// </summary>
        public string getWhereCondition()
        {
            string whereCondition = "PEEMP = '" + Converter.fixString(PEEMP) + "' and PECONT = " + NumberUtil.toString(PECONT);
            return whereCondition;
        }

        /// <summary>
        /// Setters store values without validation or trimming. Nothing reaches the database until
        /// write, update, delete or deleteLinea runs.
        /// </summary>
        public void setPEEMP(string PEEMP)
        {
            this.PEEMP = PEEMP;
        }

        /// <summary>
        /// Set this together with setPEEMP before calling read, exists, Lock, update or delete,
        /// since both feed getWhereCondition.
        /// </summary>
        public void setPECONT(Int64 PECONT)
        {
            this.PECONT = PECONT;
        }

        public void setPELFP(string PELFP)
        {
            this.PELFP = PELFP;
        }

        public void setPELFECENT(DateTime PELFECENT)
        {
            this.PELFECENT = PELFECENT;
        }

        public void setPELREC(int PELREC)
        {
            this.PELREC = PELREC;
        }

        public void setPELPRRCOD(int PELPRRCOD)
        {
            this.PELPRRCOD = PELPRRCOD;
        }

        public void setPELFEC(DateTime PELFEC)
        {
            this.PELFEC = PELFEC;
        }

        /// <summary>
        /// Only deleteLinea uses this value to narrow the rows it removes; the other statements
        /// just store it as a column value.
        /// </summary>
        public void setPELCONT(int PELCONT)
        {
            this.PELCONT = PELCONT;
        }

        public void setPELCODART(string PELCODART)
        {
            this.PELCODART = PELCODART;
        }

        public void setPELCOSTO(string PELCOSTO)
        {
            this.PELCOSTO = PELCOSTO;
        }

        public void setPELCENDES(string PELCENDES)
        {
            this.PELCENDES = PELCENDES;
        }

        public void setPELOBRCOD(string PELOBRCOD)
        {
            this.PELOBRCOD = PELOBRCOD;
        }

        public void setPELCAP(string PELCAP)
        {
            this.PELCAP = PELCAP;
        }

        public void setPELDES(string PELDES)
        {
            this.PELDES = PELDES;
        }

        public void setPELCODUNI(string PELCODUNI)
        {
            this.PELCODUNI = PELCODUNI;
        }

        public void setPELUNIDES(string PELUNIDES)
        {
            this.PELUNIDES = PELUNIDES;
        }

        public void setPELDL(int PELDL)
        {
            this.PELDL = PELDL;
        }

        public void setPELPRECIO(decimal PELPRECIO)
        {
            this.PELPRECIO = PELPRECIO;
        }

        public void setPELDTO(decimal PELDTO)
        {
            this.PELDTO = PELDTO;
        }

        public void setPELIVAC(string PELIVAC)
        {
            this.PELIVAC = PELIVAC;
        }

        public void setPELIMPORTE(decimal PELIMPORTE)
        {
            this.PELIMPORTE = PELIMPORTE;
        }

        public void setPELUNI(decimal PELUNI)
        {
            this.PELUNI = PELUNI;
        }

        public void setPELCONTRA(int PELCONTRA)
        {
            this.PELCONTRA = PELCONTRA;
        }

        public void setPELAD1(string PELAD1)
        {
            this.PELAD1 = PELAD1;
        }

        public void setPELAD2(string PELAD2)
        {
            this.PELAD2 = PELAD2;
        }

        public void setPELAD3(string PELAD3)
        {
            this.PELAD3 = PELAD3;
        }

        public void setPELAD4(string PELAD4)
        {
            this.PELAD4 = PELAD4;
        }

        public void setPELPROM(string PELPROM)
        {
            this.PELPROM = PELPROM;
        }

        public void setPELPR(string PELPR)
        {
            this.PELPR = PELPR;
        }

        public void setPELPAR(string PELPAR)
        {
            this.PELPAR = PELPAR;
        }

        public void setPELSUB(string PELSUB)
        {
            this.PELSUB = PELSUB;
        }

        public void setPELINMO(string PELINMO)
        {
            this.PELINMO = PELINMO;
        }

        public void setCONTRCOD(Int64 CONTRCOD)
        {
            this.CONTRCOD = CONTRCOD;
        }

        public void setPELRECON(string PELRECON)
        {
            this.PELRECON = PELRECON;
        }

        public void setPELINQ(string PELINQ)
        {
            this.PELINQ = PELINQ;
        }

        public void setPELALQPRO(string PELALQPRO)
        {
            this.PELALQPRO = PELALQPRO;
        }

        public void setPELGE1(string PELGE1)
        {
            this.PELGE1 = PELGE1;
        }

        public void setPELGE2(string PELGE2)
        {
            this.PELGE2 = PELGE2;
        }

        public void setPELGE3(string PELGE3)
        {
            this.PELGE3 = PELGE3;
        }

        public void setPELGE4(string PELGE4)
        {
            this.PELGE4 = PELGE4;
        }

        public void setPELGE5(string PELGE5)
        {
            this.PELGE5 = PELGE5;
        }

        public void setPELGPT(int PELGPT)
        {
            this.PELGPT = PELGPT;
        }

        public void setPELGP(string PELGP)
        {
            this.PELGP = PELGP;
        }

        public void setPELCTA1(string PELCTA1)
        {
            this.PELCTA1 = PELCTA1;
        }

        /// <summary>
        /// Getters return the value last set or loaded, or the type default if neither has happened
        /// yet, for example null for strings and zero for numbers.
        /// </summary>
        public string getPEEMP()
        {
            return PEEMP;
        }

        public Int64 getPECONT()
        {
            return PECONT;
        }

        public string getPELFP()
        {
            return PELFP;
        }

        public DateTime getPELFECENT()
        {
            return PELFECENT;
        }

        public int getPELREC()
        {
            return PELREC;
        }

        public int getPELPRRCOD()
        {
            return PELPRRCOD;
        }

        public DateTime getPELFEC()
        {
            return PELFEC;
        }

        /// <summary>
        /// After a read, this holds the PELCONT of whatever row load copied last, since the shared
        /// condition can match several lines.
        /// </summary>
        public int getPELCONT()
        {
            return PELCONT;
        }

        public string getPELCODART()
        {
            return PELCODART;
        }

        public string getPELCOSTO()
        {
            return PELCOSTO;
        }

        public string getPELCENDES()
        {
            return PELCENDES;
        }

        public string getPELOBRCOD()
        {
            return PELOBRCOD;
        }

        public string getPELCAP()
        {
            return PELCAP;
        }

        public string getPELDES()
        {
            return PELDES;
        }

        public string getPELCODUNI()
        {
            return PELCODUNI;
        }

        public string getPELUNIDES()
        {
            return PELUNIDES;
        }

        public int getPELDL()
        {
            return PELDL;
        }

        public decimal getPELPRECIO()
        {
            return PELPRECIO;
        }

        public decimal getPELDTO()
        {
            return PELDTO;
        }

        public string getPELIVAC()
        {
            return PELIVAC;
        }

        public decimal getPELIMPORTE()
        {
            return PELIMPORTE;
        }

        public decimal getPELUNI()
        {
            return PELUNI;
        }

        public int getPELCONTRA()
        {
            return PELCONTRA;
        }

        public string getPELAD1()
        {
            return PELAD1;
        }

        public string getPELAD2()
        {
            return PELAD2;
        }

        public string getPELAD3()
        {
            return PELAD3;
        }

        public string getPELAD4()
        {
            return PELAD4;
        }

        public string getPELPROM()
        {
            return PELPROM;
        }

        public string getPELPR()
        {
            return PELPR;
        }

        public string getPELPAR()
        {
            return PELPAR;
        }

        public string getPELSUB()
        {
            return PELSUB;
        }

        public string getPELINMO()
        {
            return PELINMO;
        }

        public Int64 getCONTRCOD()
        {
            return CONTRCOD;
        }

        public string getPELRECON()
        {
            return PELRECON;
        }

        public string getPELINQ()
        {
            return PELINQ;
        }

        public string getPELALQPRO()
        {
            return PELALQPRO;
        }

        public string getPELGE1()
        {
            return PELGE1;
        }

        public string getPELGE2()
        {
            return PELGE2;
        }

        public string getPELGE3()
        {
            return PELGE3;
        }

        public string getPELGE4()
        {
            return PELGE4;
        }

        public string getPELGE5()
        {
            return PELGE5;
        }

        public int getPELGPT()
        {
            return PELGPT;
        }

        public string getPELGP()
        {
            return PELGP;
        }

        /// <summary>
        /// PELCTA1 is the last column in both the insert and the update lists, so a new column
        /// added after it must also be added at the end of both lists.
        /// </summary>
        public string getPELCTA1()
        {
            return PELCTA1;
        }

    }
}
