/*
 * Maps one row of the inmcomp table onto private fields and turns those fields back into SQL text
 * for select, insert, update and delete. Each query is handed to the matching method inherited
 * from GenericDataBaseElement. Every statement except the insert finds its row through
 * getWhereCondition, which uses only InmCod and InmComL, so those two must be set, by setter or by
 * load, before read, exists, update or delete is called. load fills every field from the reader's
 * current row, and write and update send every field back, so the column names in load, write and
 * update must stay in step. Strings pass through Converter.fixString inside single quotes, numbers
 * through NumberUtil.toString and dates through DateUtil.getDateRepresentation, both without
 * quotes.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Inmovilizados
{
    /// <summary>
    /// Holds one inmcomp row. InmCompDataBaseContainer.load creates one instance per row read,
    /// passing its own DataBaseAccess.
    /// </summary>
    public class InmCompDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Together with InmComL this forms the row key: getWhereCondition matches on exactly these
        /// two columns. If it is never set or loaded, the field stays null.
        /// </summary>
        private String InmCod;
        /// <summary>
        /// Second key part. As an int it defaults to 0 when never set or loaded, so the where
        /// clause would then compare InmComL with whatever NumberUtil.toString gives for 0.
        /// </summary>
        private int InmComL;
        private decimal InmCAL;
        /// <summary>
        /// DateTime fields that are never set or loaded hold DateTime.MinValue, and that is the
        /// value getDateRepresentation receives in write and update.
        /// </summary>
        private DateTime InmComFVen;
        private decimal InmComUni;
        private decimal InmComImp;
        private int InmComAAno;
        private decimal InmcomAPor;
        private int InmComAso;
        private String InmComDes;
        private DateTime InmComFCom;
        private String InmComMat;
        private String InmComTip;
        private String InmComCGD;
        private String InmComCGDe;
        private String InmComCGAm;
        private String inmcomCGAd;
        private String InmComNroF;
        private String InmComCPCo;
        private String InmComCPDe;
        private decimal InmComVR;
        private DateTime InmComFUAm;
        private String InmComTipA;
        private String InmComEst;
        private String ComCAGProm;
        private String ComCAGPre;
        private String ComCAGPar;
        private String ComCAGSub;
        private String InmComProd;
        private String ComEmpCod;
        private String ComCtaInm;
        private String ComFamInm;
        private String ComSubInm;
        private DateTime ComFecC;
        private decimal ComNAsi;
        private decimal ComNMov;

        /// <summary>
        /// Passes the access object to GenericDataBaseElement, which the inherited read, exists,
        /// write, update and delete helpers used below belong to.
        /// </summary>
        public InmCompDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Selects all columns of the row matching the current InmCod and InmComL, and returns
        /// whatever the inherited read(String) returns. load(NotNullDataReader) is the override
        /// that copies a row's columns into the fields.
        /// </summary>
        public Boolean read()
        {
            String query = "select * from inmcomp where " + getWhereCondition();
            return read(query);
        }

        /// <summary>
        /// Builds the same query text as read, but sends it to the inherited exists(String) and
        /// returns that Boolean unchanged.
        /// </summary>
        public Boolean exists()
        {
            String query = "select * from inmcomp where " + getWhereCondition();
            return exists(query);
        }
        
        /// <summary>
        /// Copies columns by name from the row the reader is already on, and never calls Read
        /// itself. The caller must position the reader first, as InmCompDataBaseContainer.load does
        /// inside its while loop. Column names here must match those written by write and update,
        /// including the lower-case inmcomCGAd and InmcomAPor.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.InmCod = reader.GetString("InmCod");
            this.InmComL = reader.GetInt32("InmComL");
            this.InmCAL = reader.GetDecimal("InmCAL");
            this.InmComFVen = reader.GetDateTime("InmComFVen");
            this.InmComUni = reader.GetDecimal("InmComUni");
            this.InmComImp = reader.GetDecimal("InmComImp");
            this.InmComAAno = reader.GetInt32("InmComAAno");
            this.InmcomAPor = reader.GetDecimal("InmcomAPor");
            this.InmComAso = reader.GetInt32("InmComAso");
            this.InmComDes = reader.GetString("InmComDes");
            this.InmComFCom = reader.GetDateTime("InmComFCom");
            this.InmComMat = reader.GetString("InmComMat");
            this.InmComTip = reader.GetString("InmComTip");
            this.InmComCGD = reader.GetString("InmComCGD");
            this.InmComCGDe = reader.GetString("InmComCGDe");
            this.InmComCGAm = reader.GetString("InmComCGAm");
            this.inmcomCGAd = reader.GetString("inmcomCGAd");
            this.InmComNroF = reader.GetString("InmComNroF");
            this.InmComCPCo = reader.GetString("InmComCPCo");
            this.InmComCPDe = reader.GetString("InmComCPDe");
            this.InmComVR = reader.GetDecimal("InmComVR");
            this.InmComFUAm = reader.GetDateTime("InmComFUAm");
            this.InmComTipA = reader.GetString("InmComTipA");
            this.InmComEst = reader.GetString("InmComEst");
            this.ComCAGProm = reader.GetString("ComCAGProm");
            this.ComCAGPre = reader.GetString("ComCAGPre");
            this.ComCAGPar = reader.GetString("ComCAGPar");
            this.ComCAGSub = reader.GetString("ComCAGSub");
            this.InmComProd = reader.GetString("InmComProd");
            this.ComEmpCod = reader.GetString("ComEmpCod");
            this.ComCtaInm = reader.GetString("ComCtaInm");
            this.ComFamInm = reader.GetString("ComFamInm");
            this.ComSubInm = reader.GetString("ComSubInm");
            this.ComFecC = reader.GetDateTime("ComFecC");
            this.ComNAsi = reader.GetDecimal("ComNAsi");
            this.ComNMov = reader.GetDecimal("ComNMov");
        }

        /// <summary>
        /// Inserts a new row carrying all 36 fields. It does not use getWhereCondition, so nothing
        /// here looks up the key first; callers can use exists beforehand to see whether the key is
        /// already present.
        /// </summary>
        public override void write()
        {
            // The column list and the value list are positional: the nth name pairs with the nth
            // value, so adding or moving a column means changing both lists. Quotes are added here
            // around fixString's output, but number and date text goes in bare, so
            // getDateRepresentation must already return a complete SQL date literal. Example: with
            // InmComL 5 and InmComDes "Mesa", the values read ...,5,...,'Mesa',..., provided
            // NumberUtil gives 5 and fixString leaves Mesa as is.
            String query = "insert into inmcomp"+
            "(InmCod,InmComL,InmCAL,InmComFVen,InmComUni,InmComImp,InmComAAno,InmcomAPor,InmComAso,InmComDes,InmComFCom,InmComMat,InmComTip,InmComCGD,InmComCGDe,InmComCGAm,inmcomCGAd,InmComNroF,InmComCPCo,InmComCPDe,InmComVR,InmComFUAm,InmComTipA,InmComEst,ComCAGProm,ComCAGPre,ComCAGPar,ComCAGSub,InmComProd,ComEmpCod,ComCtaInm,ComFamInm,ComSubInm,ComFecC,ComNAsi,ComNMov)"+
            " values "+
            "('"+ Util.Converter.fixString(this.InmCod) +"',"+ VelvoRia.Utils.NumberUtil.toString(this.InmComL) +","+ VelvoRia.Utils.NumberUtil.toString(this.InmCAL) +","+ Util.DateUtil.getDateRepresentation(this.InmComFVen) +","+ VelvoRia.Utils.NumberUtil.toString(this.InmComUni) +","+ VelvoRia.Utils.NumberUtil.toString(this.InmComImp) +","+ VelvoRia.Utils.NumberUtil.toString(this.InmComAAno) +","+ VelvoRia.Utils.NumberUtil.toString(this.InmcomAPor) +","+ VelvoRia.Utils.NumberUtil.toString(this.InmComAso) +",'"+ Util.Converter.fixString(this.InmComDes) +"',"+ Util.DateUtil.getDateRepresentation(this.InmComFCom) +",'"+ Util.Converter.fixString(this.InmComMat) +"','"+ Util.Converter.fixString(this.InmComTip) +"','"+ Util.Converter.fixString(this.InmComCGD) +"','"+ Util.Converter.fixString(this.InmComCGDe) +"','"+ Util.Converter.fixString(this.InmComCGAm) +"','"+ Util.Converter.fixString(this.inmcomCGAd) +"','"+ Util.Converter.fixString(this.InmComNroF) +"','"+ Util.Converter.fixString(this.InmComCPCo) +"','"+ Util.Converter.fixString(this.InmComCPDe) +"',"+ VelvoRia.Utils.NumberUtil.toString(this.InmComVR) +","+ Util.DateUtil.getDateRepresentation(this.InmComFUAm) +",'"+ Util.Converter.fixString(this.InmComTipA) +"','"+ Util.Converter.fixString(this.InmComEst) +"','"+ Util.Converter.fixString(this.ComCAGProm) +"','"+ Util.Converter.fixString(this.ComCAGPre) +"','"+ Util.Converter.fixString(this.ComCAGPar) +"','"+ Util.Converter.fixString(this.ComCAGSub) +"','"+ Util.Converter.fixString(this.InmComProd) +"','"+ Util.Converter.fixString(this.ComEmpCod) +"','"+ Util.Converter.fixString(this.ComCtaInm) +"','"+ Util.Converter.fixString(this.ComFamInm) +"','"+ Util.Converter.fixString(this.ComSubInm) +"',"+ Util.DateUtil.getDateRepresentation(this.ComFecC) +","+ VelvoRia.Utils.NumberUtil.toString(this.ComNAsi) +","+ VelvoRia.Utils.NumberUtil.toString(this.ComNMov) +")";
            write(query);
        }

        /// <summary>
        /// Rewrites every column, key included, on the row chosen by getWhereCondition. The where
        /// clause is built from the same current field values as the set clause. So if InmCod or
        /// InmComL is changed before update, the statement targets the row with the new key; it
        /// does not move the old row.
        /// </summary>
        public override void update()
        {
            // Each assignment uses the same formatting as write: quoted fixString output for
            // strings, bare NumberUtil and DateUtil output for numbers and dates. The + "" tails
            // append nothing.
            String query =  "update inmcomp set " + 
            "InmCod = '" + Util.Converter.fixString(this.InmCod) + "'" + 
            ", InmComL = " + VelvoRia.Utils.NumberUtil.toString(this.InmComL) + "" + 
            ", InmCAL = " + VelvoRia.Utils.NumberUtil.toString(this.InmCAL) + "" + 
            ", InmComFVen = " + Util.DateUtil.getDateRepresentation(this.InmComFVen) + "" + 
            ", InmComUni = " + VelvoRia.Utils.NumberUtil.toString(this.InmComUni) + "" + 
            ", InmComImp = " + VelvoRia.Utils.NumberUtil.toString(this.InmComImp) + "" + 
            ", InmComAAno = " + VelvoRia.Utils.NumberUtil.toString(this.InmComAAno) + "" + 
            ", InmcomAPor = " + VelvoRia.Utils.NumberUtil.toString(this.InmcomAPor) + "" + 
            ", InmComAso = " + VelvoRia.Utils.NumberUtil.toString(this.InmComAso) + "" + 
            ", InmComDes = '" + Util.Converter.fixString(this.InmComDes) + "'" + 
            ", InmComFCom = " + Util.DateUtil.getDateRepresentation(this.InmComFCom) + "" + 
            ", InmComMat = '" + Util.Converter.fixString(this.InmComMat) + "'" + 
            ", InmComTip = '" + Util.Converter.fixString(this.InmComTip) + "'" + 
            ", InmComCGD = '" + Util.Converter.fixString(this.InmComCGD) + "'" + 
            ", InmComCGDe = '" + Util.Converter.fixString(this.InmComCGDe) + "'" + 
            ", InmComCGAm = '" + Util.Converter.fixString(this.InmComCGAm) + "'" + 
            ", inmcomCGAd = '" + Util.Converter.fixString(this.inmcomCGAd) + "'" + 
            ", InmComNroF = '" + Util.Converter.fixString(this.InmComNroF) + "'" + 
            ", InmComCPCo = '" + Util.Converter.fixString(this.InmComCPCo) + "'" + 
            ", InmComCPDe = '" + Util.Converter.fixString(this.InmComCPDe) + "'" + 
            ", InmComVR = " + VelvoRia.Utils.NumberUtil.toString(this.InmComVR) + "" + 
            ", InmComFUAm = " + Util.DateUtil.getDateRepresentation(this.InmComFUAm) + "" + 
            ", InmComTipA = '" + Util.Converter.fixString(this.InmComTipA) + "'" + 
            ", InmComEst = '" + Util.Converter.fixString(this.InmComEst) + "'" + 
            ", ComCAGProm = '" + Util.Converter.fixString(this.ComCAGProm) + "'" + 
            ", ComCAGPre = '" + Util.Converter.fixString(this.ComCAGPre) + "'" + 
            ", ComCAGPar = '" + Util.Converter.fixString(this.ComCAGPar) + "'" + 
            ", ComCAGSub = '" + Util.Converter.fixString(this.ComCAGSub) + "'" + 
            ", InmComProd = '" + Util.Converter.fixString(this.InmComProd) + "'" + 
            ", ComEmpCod = '" + Util.Converter.fixString(this.ComEmpCod) + "'" + 
            ", ComCtaInm = '" + Util.Converter.fixString(this.ComCtaInm) + "'" + 
            ", ComFamInm = '" + Util.Converter.fixString(this.ComFamInm) + "'" + 
            ", ComSubInm = '" + Util.Converter.fixString(this.ComSubInm) + "'" + 
            ", ComFecC = " + Util.DateUtil.getDateRepresentation(this.ComFecC) + "" + 
            ", ComNAsi = " + VelvoRia.Utils.NumberUtil.toString(this.ComNAsi) + "" + 
            ", ComNMov = " + VelvoRia.Utils.NumberUtil.toString(this.ComNMov) + "" + 
            " where " + getWhereCondition() ;
            // Hands the finished statement to the inherited update(String). This method returns
            // void, so no row count comes back from here.
            update(query);
        }

        /// <summary>
        /// Removes the row whose InmCod and InmComL equal the current fields; the other fields play
        /// no part.
        /// </summary>
        public override void delete()
        {
            String query = "delete from inmcomp where " + getWhereCondition() ;
            delete(query);
        }

        /// <summary>
        /// Public so callers can reuse the key filter; it returns no leading where, and each query
        /// here adds its own.
        /// </summary>
        public String getWhereCondition()
        {
            // Example: with InmCod "A1" and InmComL 2, and helpers that leave those values
            // unchanged, the result is InmCod = 'A1' and InmComL = 2.
            String where = "InmCod = '" + Util.Converter.fixString(this.InmCod) + "'" +
            " and InmComL = " + VelvoRia.Utils.NumberUtil.toString(this.InmComL) + "";
            return where;
        }

        /// <summary>
        /// Setters only assign. None validates, trims or converts, so the value reaches fixString,
        /// NumberUtil or DateUtil unchanged when a query is built.
        /// </summary>
        public void setInmCod(String InmCod)
        {
            this.InmCod = InmCod;
        }

        /// <summary>
        /// Changing this or InmCod changes which row read, exists, update and delete target,
        /// because both feed getWhereCondition.
        /// </summary>
        public void setInmComL(int InmComL)
        {
            this.InmComL = InmComL;
        }

        public void setInmCAL(decimal InmCAL)
        {
            this.InmCAL = InmCAL;
        }

        public void setInmComFVen(DateTime InmComFVen)
        {
            this.InmComFVen = InmComFVen;
        }

        public void setInmComUni(decimal InmComUni)
        {
            this.InmComUni = InmComUni;
        }

        public void setInmComImp(decimal InmComImp)
        {
            this.InmComImp = InmComImp;
        }

        public void setInmComAAno(int InmComAAno)
        {
            this.InmComAAno = InmComAAno;
        }

        public void setInmcomAPor(decimal InmcomAPor)
        {
            this.InmcomAPor = InmcomAPor;
        }

        public void setInmComAso(int InmComAso)
        {
            this.InmComAso = InmComAso;
        }

        public void setInmComDes(String InmComDes)
        {
            this.InmComDes = InmComDes;
        }

        public void setInmComFCom(DateTime InmComFCom)
        {
            this.InmComFCom = InmComFCom;
        }

        public void setInmComMat(String InmComMat)
        {
            this.InmComMat = InmComMat;
        }

        public void setInmComTip(String InmComTip)
        {
            this.InmComTip = InmComTip;
        }

        public void setInmComCGD(String InmComCGD)
        {
            this.InmComCGD = InmComCGD;
        }

        public void setInmComCGDe(String InmComCGDe)
        {
            this.InmComCGDe = InmComCGDe;
        }

        public void setInmComCGAm(String InmComCGAm)
        {
            this.InmComCGAm = InmComCGAm;
        }

        /// <summary>
        /// The lower-case name matches the field and the column inmcomCGAd as written in load,
        /// write, update and the container's search.
        /// </summary>
        public void setinmcomCGAd(String inmcomCGAd)
        {
            this.inmcomCGAd = inmcomCGAd;
        }

        public void setInmComNroF(String InmComNroF)
        {
            this.InmComNroF = InmComNroF;
        }

        public void setInmComCPCo(String InmComCPCo)
        {
            this.InmComCPCo = InmComCPCo;
        }

        public void setInmComCPDe(String InmComCPDe)
        {
            this.InmComCPDe = InmComCPDe;
        }

        public void setInmComVR(decimal InmComVR)
        {
            this.InmComVR = InmComVR;
        }

        public void setInmComFUAm(DateTime InmComFUAm)
        {
            this.InmComFUAm = InmComFUAm;
        }

        public void setInmComTipA(String InmComTipA)
        {
            this.InmComTipA = InmComTipA;
        }

        public void setInmComEst(String InmComEst)
        {
            this.InmComEst = InmComEst;
        }

        public void setComCAGProm(String ComCAGProm)
        {
            this.ComCAGProm = ComCAGProm;
        }

        public void setComCAGPre(String ComCAGPre)
        {
            this.ComCAGPre = ComCAGPre;
        }

        public void setComCAGPar(String ComCAGPar)
        {
            this.ComCAGPar = ComCAGPar;
        }

        public void setComCAGSub(String ComCAGSub)
        {
            this.ComCAGSub = ComCAGSub;
        }

        public void setInmComProd(String InmComProd)
        {
            this.InmComProd = InmComProd;
        }

        public void setComEmpCod(String ComEmpCod)
        {
            this.ComEmpCod = ComEmpCod;
        }

        public void setComCtaInm(String ComCtaInm)
        {
            this.ComCtaInm = ComCtaInm;
        }

        public void setComFamInm(String ComFamInm)
        {
            this.ComFamInm = ComFamInm;
        }

        public void setComSubInm(String ComSubInm)
        {
            this.ComSubInm = ComSubInm;
        }

        public void setComFecC(DateTime ComFecC)
        {
            this.ComFecC = ComFecC;
        }

        public void setComNAsi(decimal ComNAsi)
        {
            this.ComNAsi = ComNAsi;
        }

        public void setComNMov(decimal ComNMov)
        {
            this.ComNMov = ComNMov;
        }

		/// <summary>
		/// Getters return the field as last set or loaded. Before either, strings are null, numbers
		/// 0 and dates DateTime.MinValue.
		/// </summary>
		public String getInmCod()
        {
            return this.InmCod;
        }

        /// <summary>
        /// After load this holds the row's InmComL, so it pairs with getInmCod to identify the row
        /// that getWhereCondition will target.
        /// </summary>
        public int getInmComL()
        {
            return this.InmComL;
        }

        public decimal getInmCAL()
        {
            return this.InmCAL;
        }

        public DateTime getInmComFVen()
        {
            return this.InmComFVen;
        }

        public decimal getInmComUni()
        {
            return this.InmComUni;
        }

        public decimal getInmComImp()
        {
            return this.InmComImp;
        }

        public int getInmComAAno()
        {
            return this.InmComAAno;
        }

        public decimal getInmcomAPor()
        {
            return this.InmcomAPor;
        }

        public int getInmComAso()
        {
            return this.InmComAso;
        }

        public String getInmComDes()
        {
            return this.InmComDes;
        }

        public DateTime getInmComFCom()
        {
            return this.InmComFCom;
        }

        public String getInmComMat()
        {
            return this.InmComMat;
        }

        public String getInmComTip()
        {
            return this.InmComTip;
        }

        public String getInmComCGD()
        {
            return this.InmComCGD;
        }

        public String getInmComCGDe()
        {
            return this.InmComCGDe;
        }

        public String getInmComCGAm()
        {
            return this.InmComCGAm;
        }

        public String getinmcomCGAd()
        {
            return this.inmcomCGAd;
        }

        public String getInmComNroF()
        {
            return this.InmComNroF;
        }

        public String getInmComCPCo()
        {
            return this.InmComCPCo;
        }

        public String getInmComCPDe()
        {
            return this.InmComCPDe;
        }

        public decimal getInmComVR()
        {
            return this.InmComVR;
        }

        public DateTime getInmComFUAm()
        {
            return this.InmComFUAm;
        }

        public String getInmComTipA()
        {
            return this.InmComTipA;
        }

        public String getInmComEst()
        {
            return this.InmComEst;
        }

        public String getComCAGProm()
        {
            return this.ComCAGProm;
        }

        public String getComCAGPre()
        {
            return this.ComCAGPre;
        }

        public String getComCAGPar()
        {
            return this.ComCAGPar;
        }

        public String getComCAGSub()
        {
            return this.ComCAGSub;
        }

        public String getInmComProd()
        {
            return this.InmComProd;
        }

        public String getComEmpCod()
        {
            return this.ComEmpCod;
        }

        public String getComCtaInm()
        {
            return this.ComCtaInm;
        }

        public String getComFamInm()
        {
            return this.ComFamInm;
        }

        public String getComSubInm()
        {
            return this.ComSubInm;
        }

        public DateTime getComFecC()
        {
            return this.ComFecC;
        }

        public decimal getComNAsi()
        {
            return this.ComNAsi;
        }

        /// <summary>
        /// Last column in write's list and in update's set clause; like the other numeric columns,
        /// it is formatted through NumberUtil.toString.
        /// </summary>
        public decimal getComNMov()
        {
            return this.ComNMov;
        }
    }
}
