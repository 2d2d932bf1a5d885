/*
 * Maps one admon2 row to an object. Setters fill the fields, the SQL-building methods pass
 * statements to GenericDataBaseElement, and load copies the nine columns back from a reader row.
 * Rows are identified by the pair ADCOD1 and ADCOD2, which getWhereCondition joins with and. Both
 * must therefore be set before read, exists, Lock, update or delete. Lock reads the same row while
 * requesting a row lock.
 */
namespace VelvoRia.Persistence.Gestion
{
    using System;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    using NumberUtil = VelvoRia.Utils.NumberUtil;

    public class Admon2DataBase : GenericDataBaseElement
    {
        /// <summary>
        /// First half of the key used by getWhereCondition.
        /// </summary>
        private string ADCOD1;

        /// <summary>
        /// Second half of the key. A row is found only when both halves match.
        /// </summary>
        private string ADCOD2;

        
        private int AD2ULTTXT;

        
        private string ADDES2;

        
        private int ADCLI2;

        
        private string AD2NOM;

        
        private string AD2FPCOD;

        
        private string AD2FPDES;

        
        private string AD2ICOD;

        public Admon2DataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public bool read()
        {
            string sql = "select * from admon2 where " + this.getWhereCondition();
            return this.read(sql);
        }

        /// <summary>
        /// Same two-column key query as read, passed to the base exists method.
        /// </summary>
        public bool exists()
        {
            string sql = "select * from admon2 where " + this.getWhereCondition();
            return this.exists(sql);
        }

        /// <summary>
        /// Reads nine columns by name from the reader's current row. The caller must already have
        /// positioned the reader on a row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.ADCOD1 = reader.GetString("ADCOD1");
            this.ADCOD2 = reader.GetString("ADCOD2");
            this.AD2ULTTXT = reader.GetInt32("AD2ULTTXT");
            this.ADDES2 = reader.GetString("ADDES2");
            this.ADCLI2 = reader.GetInt32("ADCLI2");
            this.AD2NOM = reader.GetString("AD2NOM");
            this.AD2FPCOD = reader.GetString("AD2FPCOD");
            this.AD2FPDES = reader.GetString("AD2FPDES");
            this.AD2ICOD = reader.GetString("AD2ICOD");

        }

        public override void write()
        {
            // Values appear in the same order as the column list. AD2ULTTXT and ADCLI2 are the
            // only unquoted values and are formatted by NumberUtil.toString. Every other value
            // goes through Converter.fixString inside single quotes.
            string sql = "insert into admon2(ADCOD1,ADCOD2,AD2ULTTXT,ADDES2,ADCLI2,AD2NOM,AD2FPCOD,AD2FPDES,AD2ICOD) values ('" + Converter.fixString(ADCOD1) + "','" + Converter.fixString(ADCOD2) + "'," + NumberUtil.toString(AD2ULTTXT) + ",'" + Converter.fixString(ADDES2) + "'," + NumberUtil.toString(ADCLI2) + ",'" + Converter.fixString(AD2NOM) + "','" + Converter.fixString(AD2FPCOD) + "','" + Converter.fixString(AD2FPDES) + "','" + Converter.fixString(AD2ICOD) + "')";
            this.write(sql);
        }

        public override void update()
        {
            // Both key columns are rewritten from the fields and also used in the where clause.
            // Changing either key field before update therefore addresses a different row rather
            // than renaming this one.
            string sql = "update admon2 set ADCOD1 = '" + Converter.fixString(ADCOD1) + "', ADCOD2 = '" + Converter.fixString(ADCOD2) + "', AD2ULTTXT = " + NumberUtil.toString(AD2ULTTXT) + ", ADDES2 = '" + Converter.fixString(ADDES2) + "', ADCLI2 = " + NumberUtil.toString(ADCLI2) + ", AD2NOM = '" + Converter.fixString(AD2NOM) + "', AD2FPCOD = '" + Converter.fixString(AD2FPCOD) + "', AD2FPDES = '" + Converter.fixString(AD2FPDES) + "', AD2ICOD = '" + Converter.fixString(AD2ICOD) + "' where " + this.getWhereCondition();
            this.update(sql);
        }

        public override void delete()
        {
            // Removes the rows matching both ADCOD1 and ADCOD2.
            string sql = "delete from admon2 where " + this.getWhereCondition();
            this.delete(sql);
        }

        public bool Lock()
        {
            // for update nowait asks the database to lock the matching row. If another session
            // already holds the lock, the query fails at once instead of waiting. The lock lasts
            // until the current transaction ends, and the method returns the base read result.
            string sql = "select * from admon2 where " + this.getWhereCondition() + " for update nowait";
            return this.read(sql);
        }

        public string getWhereCondition()
        {
            // Both values go through Converter.fixString and are quoted. The two conditions are
            // joined with and, never or.
            string sql = "ADCOD1 = '" + Converter.fixString(ADCOD1) + "' and ADCOD2 = '" + Converter.fixString(ADCOD2) + "'";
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

        public void setADCOD2(string ADCOD2)
        {
            this.ADCOD2 = ADCOD2;
        }

        public void setAD2ULTTXT(int AD2ULTTXT)
        {
            this.AD2ULTTXT = AD2ULTTXT;
        }

        public void setADDES2(string ADDES2)
        {
            this.ADDES2 = ADDES2;
        }

        public void setADCLI2(int ADCLI2)
        {
            this.ADCLI2 = ADCLI2;
        }

        public void setAD2NOM(string AD2NOM)
        {
            this.AD2NOM = AD2NOM;
        }

        public void setAD2FPCOD(string AD2FPCOD)
        {
            this.AD2FPCOD = AD2FPCOD;
        }

        public void setAD2FPDES(string AD2FPDES)
        {
            this.AD2FPDES = AD2FPDES;
        }

        public void setAD2ICOD(string AD2ICOD)
        {
            this.AD2ICOD = AD2ICOD;
        }

        public string getADCOD1()
        {
            return this.ADCOD1;
        }

        public string getADCOD2()
        {
            return this.ADCOD2;
        }

        public int getAD2ULTTXT()
        {
            return this.AD2ULTTXT;
        }

        public string getADDES2()
        {
            return this.ADDES2;
        }

        public int getADCLI2()
        {
            return this.ADCLI2;
        }

        public string getAD2NOM()
        {
            return this.AD2NOM;
        }

        public string getAD2FPCOD()
        {
            return this.AD2FPCOD;
        }

        public string getAD2FPDES()
        {
            return this.AD2FPDES;
        }

        public string getAD2ICOD()
        {
            return this.AD2ICOD;
        }
    }
}
