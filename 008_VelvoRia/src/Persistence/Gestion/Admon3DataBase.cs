/*
 * Maps one admon3 row, keyed by the three codes ADCOD1, ADCOD2 and ADCOD3, to fields, and writes
 * it back through SQL built by string concatenation. load fills all ten fields from a reader by
 * column name, and the setters fill them by hand. Each keyed statement (read, exists, Lock,
 * update, delete) appends getWhereCondition, so the three key fields must hold the target row's
 * codes before any of those calls. write and update send every field, so a field never set goes
 * out with its C# default.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;

using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Gestion
{
    public class Admon3DataBase : GenericDataBaseElement
    {
        private String ADCOD1;
        private String ADCOD2;
        private String ADCOD3;
        private int AD3ULTTXT;
        private String ADDES3;
        private int ADCLI3;
        private String AD3NOM;
        private String AD3FPCOD;
        private String AD3FPDES;
        private String AD3ICOD;

        public Admon3DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Fetches the row that matches the current three key fields; the flag returned is whatever
        /// the inherited read(String) reports.
        /// </summary>
        public bool read()
        {            
            String sqlText = "select * from admon3 where " + getWhereCondition();
            bool resul = read(sqlText);
            return resul;
        }
        
        /// <summary>
        /// Checks for the row with the current key through the inherited exists(String), using the
        /// same condition as read.
        /// </summary>
        public bool exists()
        {
            String sqlText = "select * from admon3 where " + getWhereCondition ();
            bool resul = exists(sqlText);
            return resul;
        }
        
        /// <summary>
        /// Overwrites all ten fields, key included, from the reader's current row, so the caller
        /// must position the reader first. AD3ULTTXT and ADCLI3 are read as 32-bit integers.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            ADCOD1 = reader.GetString("ADCOD1");
            ADCOD2 = reader.GetString("ADCOD2");
            ADCOD3 = reader.GetString("ADCOD3");
            AD3ULTTXT = reader.GetInt32("AD3ULTTXT");
            ADDES3 = reader.GetString("ADDES3");
            ADCLI3 = reader.GetInt32("ADCLI3");
            AD3NOM = reader.GetString("AD3NOM");
            AD3FPCOD = reader.GetString("AD3FPCOD");
            AD3FPDES = reader.GetString("AD3FPDES");
            AD3ICOD = reader.GetString("AD3ICOD");
        }

        /// <summary>
        /// Inserts all ten columns, with string values wrapped in single quotes and the two ints
        /// written bare through NumberUtil.toString. The column list and the values list must stay
        /// in the same order.
        /// </summary>
        public override void write()
        {
            String sqlText = "insert into admon3(" +
                          "ADCOD1," +
						   "ADCOD2," +
						   "ADCOD3," +
						   "AD3ULTTXT," +
						   "ADDES3," +
						   "ADCLI3," +
						   "AD3NOM," +
						   "AD3FPCOD," +
						   "AD3FPDES," +						   
						   "AD3ICOD" +
                           ") values (" +
						   "'" +  Converter.fixString(ADCOD1) + "'," +
						   "'" +  Converter.fixString(ADCOD2) + "'," +
						   "'" +  Converter.fixString(ADCOD3) + "'," +
						   NumberUtil.toString(AD3ULTTXT) + "," +
						   "'" +  Converter.fixString(ADDES3) + "'," +
						   NumberUtil.toString(ADCLI3) + "," +
						   "'" +  Converter.fixString(AD3NOM) + "'," +
						   "'" +  Converter.fixString(AD3FPCOD) + "'," +
						   "'" +  Converter.fixString(AD3FPDES) + "'," +						   
						   "'" +  Converter.fixString(AD3ICOD) + "'" +
                          ")";
            write(sqlText);
        }

        /// <summary>
        /// Sets every column, key columns included, to the field values, but the where clause is
        /// built from those same fields. Calling a key setter before update therefore points the
        /// statement at the row with the new key rather than renaming the old row. Example: after
        /// setADCOD3 with a new code, update only touches a row that already has that code.
        /// </summary>
        public override void update()
        {
            String sqlText = "update admon3 set " +
                                                "ADCOD1 = '" + Converter.fixString( ADCOD1 )+ "', " +
												"ADCOD2 = '" + Converter.fixString( ADCOD2 )+ "', " +
												"ADCOD3 = '" + Converter.fixString( ADCOD3 )+ "', " +
												"AD3ULTTXT = " + NumberUtil.toString( AD3ULTTXT )+ ", " +
												"ADDES3 = '" + Converter.fixString( ADDES3 )+ "', " +
												"ADCLI3 = " + NumberUtil.toString( ADCLI3 )+ ", " +
												"AD3NOM = '" + Converter.fixString( AD3NOM )+ "', " +
												"AD3FPCOD = '" + Converter.fixString( AD3FPCOD )+ "', " +
												"AD3FPDES = '" + Converter.fixString( AD3FPDES )+ "', " +												
												"AD3ICOD = '" + Converter.fixString( AD3ICOD )+ "'" +
                                " where " + getWhereCondition();
            update(sqlText);
        }

        /// <summary>
        /// Deletes whatever rows match the current three-part key.
        /// </summary>
        public override void delete()
        {
            String sqlText = "delete from admon3 where " + getWhereCondition();
            delete(sqlText);
        }
        
        /// <summary>
        /// Selects the keyed row with Oracle's for update nowait, which locks it for the current
        /// transaction. If another session already holds the lock, Oracle raises an error at once
        /// instead of waiting. The lock is held until that transaction ends.
        /// </summary>
        public bool Lock()
        {
            String sqlText = "select * from admon3 where " + getWhereCondition() + " for update nowait";
            bool resul = read(sqlText);
            return resul;
        }

        /// <summary>
        /// Builds the key filter as three quoted equality tests joined by and, with the closing
        /// quote of ADCOD3 appended separately. Example: for codes A, B and C that fixString leaves
        /// as they are, the result is ADCOD1 = 'A' and ADCOD2 = 'B' and ADCOD3 = 'C'.
        /// </summary>
        public String getWhereCondition()
        {
            String condition = "ADCOD1 = '" + Converter.fixString( ADCOD1 )+ "' and " +
								"ADCOD2 = '" + Converter.fixString( ADCOD2 )+ "' and " +
								"ADCOD3 = '" + Converter.fixString( ADCOD3 );
            condition = condition + "'";
            return condition;
        }        

        //--setters    
        
        public void setADCOD1(String ADCOD1)
        {
            // Changing any of the three key fields changes which row read, exists, Lock, update
            // and delete act on.
            this.ADCOD1 = ADCOD1;
        }
        
        public void setADCOD2(String ADCOD2)
        {
            this.ADCOD2 = ADCOD2;
        }
        
        public void setADCOD3(String ADCOD3)
        {
            this.ADCOD3 = ADCOD3;
        }
        
        public void setAD3ULTTXT(int AD3ULTTXT)
        {
            this.AD3ULTTXT = AD3ULTTXT;
        }
        
        public void setADDES3(String ADDES3)
        {
            this.ADDES3 = ADDES3;
        }
        
        public void setADCLI3(int ADCLI3)
        {
            this.ADCLI3 = ADCLI3;
        }
        
        public void setAD3NOM(String AD3NOM)
        {
            this.AD3NOM = AD3NOM;
        }
        
        public void setAD3FPCOD(String AD3FPCOD)
        {
            this.AD3FPCOD = AD3FPCOD;
        }
        
        public void setAD3FPDES(String AD3FPDES)
        {
            this.AD3FPDES = AD3FPDES;
        }
        
        public void setAD3ICOD(String AD3ICOD)
        {
            this.AD3ICOD = AD3ICOD;
        }

        //--getters
        
        public String getADCOD1()
        {
            // Getters return the field as last set by a setter or by load; nothing is fetched from
            // the database here.
            return ADCOD1;
        }
        
        public String getADCOD2()
        {
            return ADCOD2;
        }
        
        public String getADCOD3()
        {
            return ADCOD3;
        }
        
        public int getAD3ULTTXT()
        {
            return AD3ULTTXT;
        }
        
        public String getADDES3()
        {
            return ADDES3;
        }
        
        public int getADCLI3()
        {
            return ADCLI3;
        }
        
        public String getAD3NOM()
        {
            return AD3NOM;
        }
        
        public String getAD3FPCOD()
        {
            return AD3FPCOD;
        }
        
        public String getAD3FPDES()
        {
            return AD3FPDES;
        }
        
        public String getAD3ICOD()
        {
            return AD3ICOD;
        }
    }
}
