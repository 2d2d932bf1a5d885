/*
 * Maps one row of the promgruv table to an object whose ten fields mirror its columns, and reads,
 * inserts, updates, deletes and locks that row with SQL built from those fields. PROMCOD and
 * PROMGRUVEN together form the key: getWhereCondition turns them into the where clause shared by
 * read, exists, update, delete and Lock, so both must be set through their setters before any of
 * these calls. load fills every field from a reader's current row, and the container uses it to
 * build its elements.
 */
using System;								   
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Promotora
{
	public class PromGruVDataBase : GenericDataBaseElement
	{
		 //-- atributos
	    private System.String PROMCOD;
	    private System.String PROMGRUVEN;
	    private System.Decimal PROMENTMIN;
	    private System.Decimal PROMFIIMIN;
	    private System.Int32 PROMPLAMAX;
	    private System.Decimal PROMGRUCOM;
	    private System.String PROMGRUCOT;
	    private System.Decimal PROMGRURES;
	    private System.String PROMGRURET;
	    private System.Int32 PROMGRUVAL;
	     //-- fin atributos 
	    public PromGruVDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
          
        }
        
        /**
        * read unique row. Primary keys are the query.
        * @return boolean true if row exists either false
        */
        public bool read() 
        {    
            String sql =  "select * from promgruv where " + getWhereCondition();
            return read(sql);
        }
        
         /**
        * verify if an element of the Entity exists given the values to form the keys. 
        */
        public bool exists() 
        {    
            String sql =  "select * from promgruv where " + getWhereCondition();
            return exists(sql);
        }
        
        /// <summary>
        /// Reads only the current row and never advances the reader, so the caller must call Read
        /// first; each name must match a promgruv column.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
          PROMCOD = reader.GetString("PROMCOD");
PROMGRUVEN = reader.GetString("PROMGRUVEN");
PROMENTMIN = reader.GetDecimal("PROMENTMIN");
PROMFIIMIN = reader.GetDecimal("PROMFIIMIN");
PROMPLAMAX = reader.GetInt32("PROMPLAMAX");
PROMGRUCOM = reader.GetDecimal("PROMGRUCOM");
PROMGRUCOT = reader.GetString("PROMGRUCOT");
PROMGRURES = reader.GetDecimal("PROMGRURES");
PROMGRURET = reader.GetString("PROMGRURET");
PROMGRUVAL = reader.GetInt32("PROMGRUVAL");
        }
           
        /**
        * this method writes a new row in DB with the information in elements vector
        */
        public override void write() 
        {
            // String fields go inside single quotes after Converter.fixString, and numeric fields
            // are written unquoted through NumberUtil.toString. The order of the values must
            // follow the column list, and all ten fields are written, including any left unset.
            String sql =  "insert into promgruv(PROMCOD,PROMGRUVEN,PROMENTMIN,PROMFIIMIN,PROMPLAMAX,PROMGRUCOM,PROMGRUCOT,PROMGRURES,PROMGRURET,PROMGRUVAL) values (" + 
               "'" + Converter.fixString(PROMCOD) + "','" + 
		 Converter.fixString(PROMGRUVEN) + "'," + 
		 NumberUtil.toString(PROMENTMIN) + "," + 
		 NumberUtil.toString(PROMFIIMIN) + "," + 
		 NumberUtil.toString(PROMPLAMAX) + "," + 
		 NumberUtil.toString(PROMGRUCOM) + ",'" + 
		 Converter.fixString(PROMGRUCOT) + "'," + 
		 NumberUtil.toString(PROMGRURES) + ",'" + 
		 Converter.fixString(PROMGRURET) + "'," + 
		 NumberUtil.toString(PROMGRUVAL) + ")";
		 
            write(sql);
        }
        
        /**
        * this method updates in DB the row with the information in elements vector, the primary key is the query
        */
        public override void update() 
        {
             // Every column is set from the fields, keys included, and the where clause is built
             // from the same fields. Changing a key through its setter before update therefore
             // targets the row that has the new key instead of moving the old row to it.
             String sql =  "update promgruv set PROMCOD = '" + Converter.fixString(PROMCOD) + "', PROMGRUVEN = '" + 
               Converter.fixString(PROMGRUVEN) + "', PROMENTMIN = " + 
		 NumberUtil.toString(PROMENTMIN) + ", PROMFIIMIN = " + 
		 NumberUtil.toString(PROMFIIMIN) + ", PROMPLAMAX = " + 
		 NumberUtil.toString(PROMPLAMAX) + ", PROMGRUCOM = " + 
		 NumberUtil.toString(PROMGRUCOM) + ", PROMGRUCOT = '" + 
		 Converter.fixString(PROMGRUCOT) + "', PROMGRURES = " + 
		 NumberUtil.toString(PROMGRURES) + ", PROMGRURET = '" + 
		 Converter.fixString(PROMGRURET) + "', PROMGRUVAL = " + 
		 NumberUtil.toString(PROMGRUVAL) + " where " + getWhereCondition();
            update(sql);
        }
        
        /**
        * this methos deletes a row in DB
        */
        public override void delete() 
        {
            String sql =  "delete from promgruv where " + getWhereCondition();
            delete(sql);
        }
        
         public bool Lock() 
        {
            // for update nowait asks the database to lock the matching row for the current
            // transaction, and to raise an error at once instead of waiting if another transaction
            // holds it; the result is whatever read(sql) returns.
            String sql =  "select * from promgruv where " + getWhereCondition() + " for update nowait";
	        return read(sql);
        }
        
        
        public string getWhereCondition()
        {
          // For keys that Converter.fixString leaves unchanged, PROMCOD P1 and PROMGRUVEN G2 give
          // PROMCOD = 'P1' and PROMGRUVEN = 'G2'.
          string result = "PROMCOD = '" + Converter.fixString(PROMCOD) + "' and PROMGRUVEN = '" + Converter.fixString(PROMGRUVEN) + "'";
          return result;
        }
        
        //-- Setters
        public void setPROMCOD(System.String PROMCOD) {this.PROMCOD = PROMCOD;}
        public void setPROMGRUVEN(System.String PROMGRUVEN) {this.PROMGRUVEN = PROMGRUVEN;}
        public void setPROMENTMIN(System.Decimal PROMENTMIN) {this.PROMENTMIN = PROMENTMIN;}
        public void setPROMFIIMIN(System.Decimal PROMFIIMIN) {this.PROMFIIMIN = PROMFIIMIN;}
        public void setPROMPLAMAX(System.Int32 PROMPLAMAX) {this.PROMPLAMAX = PROMPLAMAX;}
        public void setPROMGRUCOM(System.Decimal PROMGRUCOM) {this.PROMGRUCOM = PROMGRUCOM;}
        public void setPROMGRUCOT(System.String PROMGRUCOT) {this.PROMGRUCOT = PROMGRUCOT;}
        public void setPROMGRURES(System.Decimal PROMGRURES) {this.PROMGRURES = PROMGRURES;}
        public void setPROMGRURET(System.String PROMGRURET) {this.PROMGRURET = PROMGRURET;}
        public void setPROMGRUVAL(System.Int32 PROMGRUVAL) {this.PROMGRUVAL = PROMGRUVAL;}
        //-- Getters
        public System.String getPROMCOD() {return PROMCOD;}
        public System.String getPROMGRUVEN() {return PROMGRUVEN;}
        public System.Decimal getPROMENTMIN() {return PROMENTMIN;}
        public System.Decimal getPROMFIIMIN() {return PROMFIIMIN;}
        public System.Int32 getPROMPLAMAX() {return PROMPLAMAX;}
        public System.Decimal getPROMGRUCOM() {return PROMGRUCOM;}
        public System.String getPROMGRUCOT() {return PROMGRUCOT;}
        public System.Decimal getPROMGRURES() {return PROMGRURES;}
        public System.String getPROMGRURET() {return PROMGRURET;}
        public System.Int32 getPROMGRUVAL() {return PROMGRUVAL;}
        //--fin Setters
    }
}
