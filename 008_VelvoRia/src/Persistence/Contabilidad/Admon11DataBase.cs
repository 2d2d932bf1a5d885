/*
 * Maps one admon11 row of five text columns, identified by the pair ADCOD1 and ADFAMCOD. Unlike
 * the CRM classes, insert writes the key exactly as set and generates no id, so callers supply
 * both parts through the setters. read, exists, update and delete all take their where clause from
 * the current values of those two fields, and load fills all five fields from a reader after a
 * select.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad
{
    public class Admon11DataBase : GenericDataBaseElement
    {

        private string ADCOD1;
        private string ADFAMCOD;
        private string ADFAMDES;
        private string ADCTACOD;
        private string ADCTADES;

        public Admon11DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        } //Admon11DataBase

        public bool read()
        {
            string sql = "select * from admon11 where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from admon11 where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            this.ADCOD1 = reader.GetString("ADCOD1");
            this.ADFAMCOD = reader.GetString("ADFAMCOD");
            this.ADFAMDES = reader.GetString("ADFAMDES");
            this.ADCTACOD = reader.GetString("ADCTACOD");
            this.ADCTADES = reader.GetString("ADCTADES");
        }

        public override void write()
        {
            // Both key parts come straight from the fields. Nothing here checks for an existing
            // row with the same pair.
            string sql = "insert into admon11(ADCOD1,ADFAMCOD,ADFAMDES,ADCTACOD,ADCTADES) values ('" + Converter.fixString(ADCOD1) + "','" + Converter.fixString(ADFAMCOD) + "','" + Converter.fixString(ADFAMDES) + "','" + Converter.fixString(ADCTACOD) + "','" + Converter.fixString(ADCTADES) + "')";
            write(sql);
        }

        public override void update()
        {
            // The set list includes both key columns, and the where clause reads the same fields.
            // Changing ADCOD1 or ADFAMCOD through the setters before update therefore makes it
            // look for a row under the new key rather than rewriting the old one.
            string sql = "update admon11 set ADCOD1 = '" + Converter.fixString(this.ADCOD1) + "', ADFAMCOD = '" + Converter.fixString(this.ADFAMCOD) + "', ADFAMDES = '" + Converter.fixString(this.ADFAMDES) + "', ADCTACOD = '" + Converter.fixString(this.ADCTACOD) + "', ADCTADES = '" + Converter.fixString(this.ADCTADES) + "' where " + getWhereCondition();
            update(sql);
        }

        public override void delete()
        {
            string sql = "delete from admon11 where " + getWhereCondition();
            delete(sql);
        }

        public string getWhereCondition()
        {
            // Both parts are compared as quoted text, so "01" and "1" are different keys.
            string whereCondition = "ADCOD1 = '" + Converter.fixString(this.ADCOD1) + "' and ADFAMCOD = '" + Converter.fixString(this.ADFAMCOD) + "'";
            return whereCondition;
        }

        public void setADCOD1(string ADCOD1)
        {
            this.ADCOD1 = ADCOD1;
        }


        public void setADFAMCOD(string ADFAMCOD)
        {
            this.ADFAMCOD = ADFAMCOD;
        }


        public void setADFAMDES(string ADFAMDES)
        {
            this.ADFAMDES = ADFAMDES;
        }


        public void setADCTACOD(string ADCTACOD)
        {
            this.ADCTACOD = ADCTACOD;
        }


        public void setADCTADES(string ADCTADES)
        {
            this.ADCTADES = ADCTADES;
        }


        public string getADCOD1()
        {
            return ADCOD1;
        }
        public string getADFAMCOD()
        {
            return ADFAMCOD;
        }
        public string getADFAMDES()
        {
            return ADFAMDES;
        }
        public string getADCTACOD()
        {
            return ADCTACOD;
        }
        public string getADCTADES()
        {
            return ADCTADES;
        }
    } //Admon11DataBase

}
