/*
 * Maps one row of the doccc table onto an object whose fields hold the columns. load copies the
 * columns from a NotNullDataReader. write, update and delete each build a full SQL statement from
 * the current field values and pass it to the matching inherited method. A row is identified by
 * DCCEmp together with DCCCont: getWhereCondition turns those two fields into the condition used
 * by read, exists, update and delete, so both must be set before any of these is called. Strings
 * are quoted around Converter.fixString's output, while decimals from NumberUtil.toString and
 * dates from DateUtil.getDateRepresentation are written unquoted.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Cartera.Cobros
{
    /// <summary>
    /// Holds one doccc row in memory. Setters only change fields, and nothing reaches the database
    /// until read, exists, write, update or delete is called.
    /// </summary>
    public class DocCCDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// DCCEmp and DCCCont together form the key that getWhereCondition places in every read,
        /// exists, update and delete.
        /// </summary>
        private string DCCEmp;
        private decimal DCCCont;
        /// <summary>
        /// The remaining fields mirror the other doccc columns one for one; string fields are
        /// quoted in the SQL, and decimal and date fields are not.
        /// </summary>
        private string DCCNro;
        private decimal DCCNroRD;
        /// <summary>
        /// A DateTime field that is never set or loaded holds DateTime.MinValue, and write and
        /// update still send it through DateUtil.getDateRepresentation like any other date.
        /// </summary>
        private System.DateTime DCCFecVto;
        private string DCCBan;
        private string DCCAge;
        private string DCCdc;
        private string DCCCta;
        private decimal DCCCli;
        private decimal DCCImp;
        private string DCCTipo;
        private decimal DCCNroRP;
        private decimal DCCNroRA;
        private string DCCCtaRec;
        private System.DateTime DCCFecPag;
        private System.DateTime DCCFReclPe;
        private System.DateTime DCCFReclRe;
        private decimal DCCGRecl;
        private string DCCEmpDto;
        private string DCCEmpPig;
        private string DCCEmpAPi;
        private System.DateTime DCCFecImp;
        private decimal DCCGPrImp;
        private decimal DCCGCoImp;
        private decimal DCCGInImp;
        private decimal DCCGOtImp;
        private string DCCComImp;
        private decimal DCCRecNew;
        private string DCCSerNew;
        private string DCCEst;
        private string DCCEmpADto;
        private decimal DCCNroRADt;
        private decimal DCCGastADt;
        private System.DateTime DCCFReclDt;
        private System.DateTime DCCFRecRec;
        private string DCCCtaDto;
        private string DCCCtaOri;
        private string DCCObrCod;


        /// <summary>
        /// Only passes dataBaseAccess to the base. Every field starts at its type default: null
        /// strings, zero decimals and DateTime.MinValue dates.
        /// </summary>
        public DocCCDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Selects the row whose key matches the current DCCEmp and DCCCont and returns the
        /// inherited read's result. Both key fields must be set first.
        /// </summary>
        public bool read()
        {
            String sql =
            "select * from doccc " +
            "where " +
            getWhereCondition();

            return read(sql);
        }

        /// <summary>
        /// Builds the same select as read but passes it to the inherited exists, returning that
        /// bool instead.
        /// </summary>
        public bool exists()
        {
            String sql =
            "select * from doccc " +
            "where " +
            getWhereCondition();

            return exists(sql);
        }

        /// <summary>
        /// Copies each doccc column by name from the reader's current row, so the reader must
        /// already be positioned on a row. The getter used for each column (GetString, GetDecimal,
        /// GetDateTime) must match the field's type.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            // The key columns are loaded as well, so after load the object addresses this same row
            // in update and delete.
            DCCEmp = reader.GetString("DCCEmp");
            DCCCont = reader.GetDecimal("DCCCont");
            DCCNro = reader.GetString("DCCNro");
            DCCNroRD = reader.GetDecimal("DCCNroRD");
            DCCFecVto = reader.GetDateTime("DCCFecVto");
            DCCBan = reader.GetString("DCCBan");
            DCCAge = reader.GetString("DCCAge");
            DCCdc = reader.GetString("DCCdc");
            DCCCta = reader.GetString("DCCCta");
            DCCCli = reader.GetDecimal("DCCCli");
            DCCImp = reader.GetDecimal("DCCImp");
            DCCTipo = reader.GetString("DCCTipo");
            DCCNroRP = reader.GetDecimal("DCCNroRP");
            DCCNroRA = reader.GetDecimal("DCCNroRA");
            DCCCtaRec = reader.GetString("DCCCtaRec");
            DCCFecPag = reader.GetDateTime("DCCFecPag");
            DCCFReclPe = reader.GetDateTime("DCCFReclPe");
            DCCFReclRe = reader.GetDateTime("DCCFReclRe");
            DCCGRecl = reader.GetDecimal("DCCGRecl");
            DCCEmpDto = reader.GetString("DCCEmpDto");
            DCCEmpPig = reader.GetString("DCCEmpPig");
            DCCEmpAPi = reader.GetString("DCCEmpAPi");
            DCCFecImp = reader.GetDateTime("DCCFecImp");
            DCCGPrImp = reader.GetDecimal("DCCGPrImp");
            DCCGCoImp = reader.GetDecimal("DCCGCoImp");
            DCCGInImp = reader.GetDecimal("DCCGInImp");
            DCCGOtImp = reader.GetDecimal("DCCGOtImp");
            DCCComImp = reader.GetString("DCCComImp");
            DCCRecNew = reader.GetDecimal("DCCRecNew");
            DCCSerNew = reader.GetString("DCCSerNew");
            DCCEst = reader.GetString("DCCEst");
            DCCEmpADto = reader.GetString("DCCEmpADto");
            DCCNroRADt = reader.GetDecimal("DCCNroRADt");
            DCCGastADt = reader.GetDecimal("DCCGastADt");
            DCCFReclDt = reader.GetDateTime("DCCFReclDt");
            DCCFRecRec = reader.GetDateTime("DCCFRecRec");
            DCCCtaDto = reader.GetString("DCCCtaDto");
            DCCCtaOri = reader.GetString("DCCCtaOri");
            DCCObrCod = reader.GetString("DCCObrCod");
        }

        /// <summary>
        /// Inserts a new row with every column, the key included. The column list and the values
        /// list must stay in the same order, so a new column has to be added to both at the same
        /// position and with the formatting its type uses.
        /// </summary>
        public override void write()
        {
            string sql =
            "insert into doccc(" +
            "DCCEmp," +
            "DCCCont," +
            "DCCNro," +
            "DCCNroRD," +
            "DCCFecVto," +
            "DCCBan," +
            "DCCAge," +
            "DCCdc," +
            "DCCCta," +
            "DCCCli," +
            "DCCImp," +
            "DCCTipo," +
            "DCCNroRP," +
            "DCCNroRA," +
            "DCCCtaRec," +
            "DCCFecPag," +
            "DCCFReclPe," +
            "DCCFReclRe," +
            "DCCGRecl," +
            "DCCEmpDto," +
            "DCCEmpPig," +
            "DCCEmpAPi," +
            "DCCFecImp," +
            "DCCGPrImp," +
            "DCCGCoImp," +
            "DCCGInImp," +
            "DCCGOtImp," +
            "DCCComImp," +
            "DCCRecNew," +
            "DCCSerNew," +
            "DCCEst," +
            "DCCEmpADto," +
            "DCCNroRADt," +
            "DCCGastADt," +
            "DCCFReclDt," +
            "DCCFRecRec," +
            "DCCCtaDto," +
            "DCCCtaOri," +
            "DCCObrCod" +
            ") values (" +
            "'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmp) + "'," + NumberUtil.toString(this.DCCCont) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCNro) + "'," + NumberUtil.toString(this.DCCNroRD) + "," + DateUtil.getDateRepresentation(this.DCCFecVto) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCBan) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCAge) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCdc) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCta) + "'," + NumberUtil.toString(this.DCCCli) + "," + NumberUtil.toString(this.DCCImp) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCTipo) + "'," + NumberUtil.toString(this.DCCNroRP) + "," + NumberUtil.toString(this.DCCNroRA) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCtaRec) + "'," + DateUtil.getDateRepresentation(this.DCCFecPag) + "," + DateUtil.getDateRepresentation(this.DCCFReclPe) + "," + DateUtil.getDateRepresentation(this.DCCFReclRe) + "," + NumberUtil.toString(this.DCCGRecl) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpDto) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpPig) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpAPi) + "'," + DateUtil.getDateRepresentation(this.DCCFecImp) + "," + NumberUtil.toString(this.DCCGPrImp) + "," + NumberUtil.toString(this.DCCGCoImp) + "," + NumberUtil.toString(this.DCCGInImp) + "," + NumberUtil.toString(this.DCCGOtImp) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCComImp) + "'," + NumberUtil.toString(this.DCCRecNew) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCSerNew) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEst) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpADto) + "'," + NumberUtil.toString(this.DCCNroRADt) + "," + NumberUtil.toString(this.DCCGastADt) + "," + DateUtil.getDateRepresentation(this.DCCFReclDt) + "," + DateUtil.getDateRepresentation(this.DCCFRecRec) + ",'" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCtaDto) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCtaOri) + "','" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCObrCod) + "'" +
            ")";

            // write always issues an insert, so a row that is already stored should be changed
            // through update instead.
            write(sql);

        }

        /// <summary>
        /// Rewrites every column, including DCCEmp and DCCCont, in the row selected by
        /// getWhereCondition. The condition is built from the current key fields, so changing
        /// either key with its setter before calling update targets the row that has the new key;
        /// it does not move the old row.
        /// </summary>
        public override void update()
        {
            string sql =
            "update doccc set " +
            "DCCEmp = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmp) + "'," +
            "DCCCont = " + NumberUtil.toString(this.DCCCont) + "," +
            "DCCNro = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCNro) + "'," +
            "DCCNroRD = " + NumberUtil.toString(this.DCCNroRD) + "," +
            "DCCFecVto = " + DateUtil.getDateRepresentation(this.DCCFecVto) + "," +
            "DCCBan = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCBan) + "'," +
            "DCCAge = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCAge) + "'," +
            "DCCdc = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCdc) + "'," +
            "DCCCta = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCta) + "'," +
            "DCCCli = " + NumberUtil.toString(this.DCCCli) + "," +
            "DCCImp = " + NumberUtil.toString(this.DCCImp) + "," +
            "DCCTipo = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCTipo) + "'," +
            "DCCNroRP = " + NumberUtil.toString(this.DCCNroRP) + "," +
            "DCCNroRA = " + NumberUtil.toString(this.DCCNroRA) + "," +
            "DCCCtaRec = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCtaRec) + "'," +
            "DCCFecPag = " + DateUtil.getDateRepresentation(this.DCCFecPag) + "," +
            "DCCFReclPe = " + DateUtil.getDateRepresentation(this.DCCFReclPe) + "," +
            "DCCFReclRe = " + DateUtil.getDateRepresentation(this.DCCFReclRe) + "," +
            "DCCGRecl = " + NumberUtil.toString(this.DCCGRecl) + "," +
            "DCCEmpDto = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpDto) + "'," +
            "DCCEmpPig = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpPig) + "'," +
            "DCCEmpAPi = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpAPi) + "'," +
            "DCCFecImp = " + DateUtil.getDateRepresentation(this.DCCFecImp) + "," +
            "DCCGPrImp = " + NumberUtil.toString(this.DCCGPrImp) + "," +
            "DCCGCoImp = " + NumberUtil.toString(this.DCCGCoImp) + "," +
            "DCCGInImp = " + NumberUtil.toString(this.DCCGInImp) + "," +
            "DCCGOtImp = " + NumberUtil.toString(this.DCCGOtImp) + "," +
            "DCCComImp = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCComImp) + "'," +
            "DCCRecNew = " + NumberUtil.toString(this.DCCRecNew) + "," +
            "DCCSerNew = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCSerNew) + "'," +
            "DCCEst = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEst) + "'," +
            "DCCEmpADto = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmpADto) + "'," +
            "DCCNroRADt = " + NumberUtil.toString(this.DCCNroRADt) + "," +
            "DCCGastADt = " + NumberUtil.toString(this.DCCGastADt) + "," +
            "DCCFReclDt = " + DateUtil.getDateRepresentation(this.DCCFReclDt) + "," +
            "DCCFRecRec = " + DateUtil.getDateRepresentation(this.DCCFRecRec) + "," +
            "DCCCtaDto = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCtaDto) + "'," +
            "DCCCtaOri = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCCtaOri) + "'," +
            "DCCObrCod = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCObrCod) + "' " +
            "where " +
            getWhereCondition();

            update(sql);

        }

        /// <summary>
        /// Deletes only the row that matches the current key fields; the other fields play no part.
        /// </summary>
        public override void delete()
        {
            string sql =
            "delete from doccc " +
            "where " +
            getWhereCondition();

            delete(sql);
        }



        /// <summary>
        /// Builds the key condition without a leading where. For example, with DCCEmp "01" and
        /// DCCCont 7 it yields DCCEmp = ', fixString's output for 01, a closing quote, then and
        /// DCCCont = followed by NumberUtil.toString of 7. Because it is public, the same condition
        /// can also be appended to other statements on doccc.
        /// </summary>
        public String getWhereCondition()
        {
            string sql =
            "DCCEmp = '" + VelvoRia.Persistence.Util.Converter.fixString(this.DCCEmp) + "'" + " and " + "DCCCont = " + NumberUtil.toString(this.DCCCont);
            return sql;
        }




        /// <summary>
        /// Each setter only assigns its field, with no check or trimming. setDCCEmp and setDCCCont
        /// also change which row read, exists, update and delete address.
        /// </summary>
        public void setDCCEmp(string DCCEmp)
        {
            this.DCCEmp = DCCEmp;
        }
        public void setDCCCont(decimal DCCCont)
        {
            this.DCCCont = DCCCont;
        }
        public void setDCCNro(string DCCNro)
        {
            this.DCCNro = DCCNro;
        }
        public void setDCCNroRD(decimal DCCNroRD)
        {
            this.DCCNroRD = DCCNroRD;
        }
        /// <summary>
        /// Any DateTime is accepted, including DateTime.MinValue, and it is stored unchanged.
        /// </summary>
        public void setDCCFecVto(System.DateTime DCCFecVto)
        {
            this.DCCFecVto = DCCFecVto;
        }
        public void setDCCBan(string DCCBan)
        {
            this.DCCBan = DCCBan;
        }
        public void setDCCAge(string DCCAge)
        {
            this.DCCAge = DCCAge;
        }
        public void setDCCdc(string DCCdc)
        {
            this.DCCdc = DCCdc;
        }
        public void setDCCCta(string DCCCta)
        {
            this.DCCCta = DCCCta;
        }
        public void setDCCCli(decimal DCCCli)
        {
            this.DCCCli = DCCCli;
        }
        public void setDCCImp(decimal DCCImp)
        {
            this.DCCImp = DCCImp;
        }
        public void setDCCTipo(string DCCTipo)
        {
            this.DCCTipo = DCCTipo;
        }
        public void setDCCNroRP(decimal DCCNroRP)
        {
            this.DCCNroRP = DCCNroRP;
        }
        public void setDCCNroRA(decimal DCCNroRA)
        {
            this.DCCNroRA = DCCNroRA;
        }
        public void setDCCCtaRec(string DCCCtaRec)
        {
            this.DCCCtaRec = DCCCtaRec;
        }
        public void setDCCFecPag(System.DateTime DCCFecPag)
        {
            this.DCCFecPag = DCCFecPag;
        }
        public void setDCCFReclPe(System.DateTime DCCFReclPe)
        {
            this.DCCFReclPe = DCCFReclPe;
        }
        public void setDCCFReclRe(System.DateTime DCCFReclRe)
        {
            this.DCCFReclRe = DCCFReclRe;
        }
        public void setDCCGRecl(decimal DCCGRecl)
        {
            this.DCCGRecl = DCCGRecl;
        }
        public void setDCCEmpDto(string DCCEmpDto)
        {
            this.DCCEmpDto = DCCEmpDto;
        }
        public void setDCCEmpPig(string DCCEmpPig)
        {
            this.DCCEmpPig = DCCEmpPig;
        }
        public void setDCCEmpAPi(string DCCEmpAPi)
        {
            this.DCCEmpAPi = DCCEmpAPi;
        }
        public void setDCCFecImp(System.DateTime DCCFecImp)
        {
            this.DCCFecImp = DCCFecImp;
        }
        public void setDCCGPrImp(decimal DCCGPrImp)
        {
            this.DCCGPrImp = DCCGPrImp;
        }
        public void setDCCGCoImp(decimal DCCGCoImp)
        {
            this.DCCGCoImp = DCCGCoImp;
        }
        public void setDCCGInImp(decimal DCCGInImp)
        {
            this.DCCGInImp = DCCGInImp;
        }
        public void setDCCGOtImp(decimal DCCGOtImp)
        {
            this.DCCGOtImp = DCCGOtImp;
        }
        public void setDCCComImp(string DCCComImp)
        {
            this.DCCComImp = DCCComImp;
        }
        public void setDCCRecNew(decimal DCCRecNew)
        {
            this.DCCRecNew = DCCRecNew;
        }
        public void setDCCSerNew(string DCCSerNew)
        {
            this.DCCSerNew = DCCSerNew;
        }
        public void setDCCEst(string DCCEst)
        {
            this.DCCEst = DCCEst;
        }
        public void setDCCEmpADto(string DCCEmpADto)
        {
            this.DCCEmpADto = DCCEmpADto;
        }
        public void setDCCNroRADt(decimal DCCNroRADt)
        {
            this.DCCNroRADt = DCCNroRADt;
        }
        public void setDCCGastADt(decimal DCCGastADt)
        {
            this.DCCGastADt = DCCGastADt;
        }
        public void setDCCFReclDt(System.DateTime DCCFReclDt)
        {
            this.DCCFReclDt = DCCFReclDt;
        }
        public void setDCCFRecRec(System.DateTime DCCFRecRec)
        {
            this.DCCFRecRec = DCCFRecRec;
        }
        public void setDCCCtaDto(string DCCCtaDto)
        {
            this.DCCCtaDto = DCCCtaDto;
        }
        public void setDCCCtaOri(string DCCCtaOri)
        {
            this.DCCCtaOri = DCCCtaOri;
        }
        /// <summary>
        /// This is the last setter; there is one setter per field, in declaration order.
        /// </summary>
        public void setDCCObrCod(string DCCObrCod)
        {
            this.DCCObrCod = DCCObrCod;
        }



        /// <summary>
        /// Getters return the value last set or loaded, without querying the database. Before
        /// either happens, strings are null, decimals are zero and dates are DateTime.MinValue.
        /// </summary>
        public string getDCCEmp()
        {
            return DCCEmp;
        }
        /// <summary>
        /// Together with getDCCEmp, this returns the key that getWhereCondition uses.
        /// </summary>
        public decimal getDCCCont()
        {
            return DCCCont;
        }
        public string getDCCNro()
        {
            return DCCNro;
        }
        public decimal getDCCNroRD()
        {
            return DCCNroRD;
        }
        public System.DateTime getDCCFecVto()
        {
            return DCCFecVto;
        }
        public string getDCCBan()
        {
            return DCCBan;
        }
        public string getDCCAge()
        {
            return DCCAge;
        }
        public string getDCCdc()
        {
            return DCCdc;
        }
        public string getDCCCta()
        {
            return DCCCta;
        }
        public decimal getDCCCli()
        {
            return DCCCli;
        }
        public decimal getDCCImp()
        {
            return DCCImp;
        }
        public string getDCCTipo()
        {
            return DCCTipo;
        }
        public decimal getDCCNroRP()
        {
            return DCCNroRP;
        }
        public decimal getDCCNroRA()
        {
            return DCCNroRA;
        }
        public string getDCCCtaRec()
        {
            return DCCCtaRec;
        }
        /// <summary>
        /// Returns DateTime.MinValue when the field was never set or loaded.
        /// </summary>
        public System.DateTime getDCCFecPag()
        {
            return DCCFecPag;
        }
        public System.DateTime getDCCFReclPe()
        {
            return DCCFReclPe;
        }
        public System.DateTime getDCCFReclRe()
        {
            return DCCFReclRe;
        }
        public decimal getDCCGRecl()
        {
            return DCCGRecl;
        }
        public string getDCCEmpDto()
        {
            return DCCEmpDto;
        }
        public string getDCCEmpPig()
        {
            return DCCEmpPig;
        }
        public string getDCCEmpAPi()
        {
            return DCCEmpAPi;
        }
        public System.DateTime getDCCFecImp()
        {
            return DCCFecImp;
        }
        public decimal getDCCGPrImp()
        {
            return DCCGPrImp;
        }
        public decimal getDCCGCoImp()
        {
            return DCCGCoImp;
        }
        public decimal getDCCGInImp()
        {
            return DCCGInImp;
        }
        public decimal getDCCGOtImp()
        {
            return DCCGOtImp;
        }
        public string getDCCComImp()
        {
            return DCCComImp;
        }
        public decimal getDCCRecNew()
        {
            return DCCRecNew;
        }
        public string getDCCSerNew()
        {
            return DCCSerNew;
        }
        public string getDCCEst()
        {
            return DCCEst;
        }
        public string getDCCEmpADto()
        {
            return DCCEmpADto;
        }
        public decimal getDCCNroRADt()
        {
            return DCCNroRADt;
        }
        public decimal getDCCGastADt()
        {
            return DCCGastADt;
        }
        public System.DateTime getDCCFReclDt()
        {
            return DCCFReclDt;
        }
        public System.DateTime getDCCFRecRec()
        {
            return DCCFRecRec;
        }
        public string getDCCCtaDto()
        {
            return DCCCtaDto;
        }
        public string getDCCCtaOri()
        {
            return DCCCtaOri;
        }
        public string getDCCObrCod()
        {
            return DCCObrCod;
        }
    }
}
