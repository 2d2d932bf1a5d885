/*
 * Maps one row of the admon1 table to an object and back. Callers fill fields through the setters,
 * then call read, exists, write, update or delete. Each of these builds a SQL string and hands it
 * to the matching GenericDataBaseElement method. Every statement aimed at one row uses
 * getWhereCondition, which matches on ADCOD1 alone, so ADCOD1 must be set first. load fills all
 * eleven fields from a reader row, and write and update send all eleven back.
 */
namespace VelvoRia.Persistence.Gestion
{
    using System;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    public class Admon1DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Key column and the only value getWhereCondition uses to find the row.
        /// </summary>
        private string ADCOD1;

        
        private int AD1ULTTXT;

        
        private string ADDES1;

        
        private int ADNNIV;

        
        private string ADEMP;

        
        private string ADCCOD;

        
        private string ADCDES;

        
        private string ADSERIE;

        
        private string ADDEN;

        
        private string ADVCOD;

        
        private string ADVDES;

        public Admon1DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Only ADCOD1 needs to be set beforehand. The result is whatever the base read returns for
        /// this key query.
        /// </summary>
        public bool read()
        {
            string sql = "select * from admon1 where " + this.getWhereCondition();
            return this.read(sql);
        }

        /// <summary>
        /// Runs the same key query as read, but passes it to the base exists method instead.
        /// </summary>
        public bool exists()
        {
            string sql = "select * from admon1 where " + this.getWhereCondition();
            return this.exists(sql);
        }

        /// <summary>
        /// Copies columns by name from the reader's current row. The reader must already be
        /// positioned on a row, as the container's loop does after each Read.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.ADCOD1 = reader.GetString("ADCOD1");
            this.AD1ULTTXT = reader.GetInt32("AD1ULTTXT");
            this.ADDES1 = reader.GetString("ADDES1");
            this.ADNNIV = reader.GetInt32("ADNNIV");
            this.ADEMP = reader.GetString("ADEMP");
            this.ADCCOD = reader.GetString("ADCCOD");
            this.ADCDES = reader.GetString("ADCDES");
            this.ADSERIE = reader.GetString("ADSERIE");
            this.ADDEN = reader.GetString("ADDEN");
            this.ADVCOD = reader.GetString("ADVCOD");
            this.ADVDES = reader.GetString("ADVDES");

        }

        public override void write()
        {
            // The column list and the values list are in the same order. AD1ULTTXT and ADNNIV go
            // in unquoted through NumberUtil.toString, and every string field is passed through
            // Converter.fixString and wrapped in single quotes. Adding a column means editing both
            // lists at the same position.
            string sql = "insert into admon1(ADCOD1,AD1ULTTXT,ADDES1,ADNNIV,ADEMP,ADCCOD,ADCDES,ADSERIE,ADDEN,ADVCOD,ADVDES) values ('" + Converter.fixString(ADCOD1) + "'," + NumberUtil.toString(AD1ULTTXT) + ",'" + Converter.fixString(ADDES1) + "'," + NumberUtil.toString(ADNNIV) + ",'" + Converter.fixString(ADEMP) + "','" + Converter.fixString(ADCCOD) + "','" + Converter.fixString(ADCDES) + "','" + Converter.fixString(ADSERIE) + "','" + Converter.fixString(ADDEN) + "','" + Converter.fixString(ADVCOD) + "','" + Converter.fixString(ADVDES) + "')";
            this.write(sql);
        }

        public override void update()
        {
            // Every column, ADCOD1 included, is set from the fields, and the where clause is built
            // from that same ADCOD1. Calling setADCOD1 before update therefore targets the row
            // with the new code rather than renaming the old one.
            string sql = "update admon1 set ADCOD1 = '" + Converter.fixString(ADCOD1) + "', AD1ULTTXT = " + NumberUtil.toString(AD1ULTTXT) + ", ADDES1 = '" + Converter.fixString(ADDES1) + "', ADNNIV = " + NumberUtil.toString(ADNNIV) + ", ADEMP = '" + Converter.fixString(ADEMP) + "', ADCCOD = '" + Converter.fixString(ADCCOD) + "', ADCDES = '" + Converter.fixString(ADCDES) + "', ADSERIE = '" + Converter.fixString(ADSERIE) + "', ADDEN = '" + Converter.fixString(ADDEN) + "', ADVCOD = '" + Converter.fixString(ADVCOD) + "', ADVDES = '" + Converter.fixString(ADVDES) + "' where " + this.getWhereCondition();
            this.update(sql);
        }

        public override void delete()
        {
            // Removes the rows whose ADCOD1 equals the current field value.
            string sql = "delete from admon1 where " + this.getWhereCondition();
            this.delete(sql);
        }

        public string getWhereCondition()
        {
            // The value is passed through Converter.fixString and quoted. read, exists, update and
            // delete all append this text after where.
            string sql = "ADCOD1 = '" + Converter.fixString(ADCOD1) + "'";
            return sql;
        }

        /// <summary>
        /// The setters only store values. Nothing reaches the database until write or update is
        /// called.
        /// </summary>
        public void setADCOD1(string ADCOD1)
        {
            this.ADCOD1 = ADCOD1;
        }

        public void setAD1ULTTXT(int AD1ULTTXT)
        {
            this.AD1ULTTXT = AD1ULTTXT;
        }

        public void setADDES1(string ADDES1)
        {
            this.ADDES1 = ADDES1;
        }

        public void setADNNIV(int ADNNIV)
        {
            this.ADNNIV = ADNNIV;
        }

        public void setADEMP(string ADEMP)
        {
            this.ADEMP = ADEMP;
        }

        public void setADCCOD(string ADCCOD)
        {
            this.ADCCOD = ADCCOD;
        }

        public void setADCDES(string ADCDES)
        {
            this.ADCDES = ADCDES;
        }

        public void setADSERIE(string ADSERIE)
        {
            this.ADSERIE = ADSERIE;
        }

        public void setADDEN(string ADDEN)
        {
            this.ADDEN = ADDEN;
        }

        public void setADVCOD(string ADVCOD)
        {
            this.ADVCOD = ADVCOD;
        }

        public void setADVDES(string ADVDES)
        {
            this.ADVDES = ADVDES;
        }

        public string getADCOD1()
        {
            return this.ADCOD1;
        }

        public int getAD1ULTTXT()
        {
            return this.AD1ULTTXT;
        }

        public string getADDES1()
        {
            return this.ADDES1;
        }

        public int getADNNIV()
        {
            return this.ADNNIV;
        }

        public string getADEMP()
        {
            return this.ADEMP;
        }

        public string getADCCOD()
        {
            return this.ADCCOD;
        }

        public string getADCDES()
        {
            return this.ADCDES;
        }

        public string getADSERIE()
        {
            return this.ADSERIE;
        }

        public string getADDEN()
        {
            return this.ADDEN;
        }

        public string getADVCOD()
        {
            return this.ADVCOD;
        }

        public string getADVDES()
        {
            return this.ADVDES;
        }
    }
}
