/*
 * Maps one row of the obras1 table, keyed by ObrCod plus ObrLNum, to an object with getters and
 * setters. read, exists, update, delete and Lock all build their WHERE from getWhereCondition, so
 * both key fields must be set first. read and Lock copy the matched row into the fields through
 * load.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{	

    public class Obras1DataBase:GenericDataBaseElement 
    {

        private String ObrCod;
        private int ObrLNum;
        private String ObrLDes;

	    public Obras1DataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
           
	    }

        public bool read()
        {
            string sql = "select * from obras1 where " + getWhereCondition();
            return read(sql);
	    }

        public bool exists()
        {
            string sql = "select * from obras1 where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader){
		    ObrCod = reader.GetString("ObrCod");
		    ObrLNum = reader.GetInt32("ObrLNum");
		    ObrLDes = reader.GetString("ObrLDes");
	    }

	    public override void write(){
		    string sql = "insert into obras1(ObrCod,ObrLNum,ObrLDes) values ('"+Converter.fixString(ObrCod)+"',"+NumberUtil.toString(ObrLNum)+",'"+Converter.fixString(ObrLDes)+"')";
		    write(sql);
	    }

	    public override void update(){
	        // The WHERE clause is built from the same fields being written, so update only reaches
	        // the row whose key already equals the current ObrCod and ObrLNum. Setting new key
	        // values first changes which row is targeted; it does not rename the existing row.
	        string sql = "update obras1 set ObrCod = '"+Converter.fixString(ObrCod)+"', ObrLNum = "+NumberUtil.toString(ObrLNum)+", ObrLDes = '"+Converter.fixString(ObrLDes)+"' where " + getWhereCondition();
            update(sql);
	    }

	    public override void delete(){
		    string sql = "delete from obras1 where " + getWhereCondition();
            delete(sql);
	    }

	    public bool Lock(){
		    // FOR UPDATE NOWAIT locks the matched row for the current transaction. If another
		    // session already holds the row, the database raises an error at once rather than
		    // waiting.
		    string sql = "select * from obras1 where " + getWhereCondition() + " for update nowait";
		    return read(sql);
	    }

	    public string getWhereCondition(){
		    string sql = "ObrCod = '"+Converter.fixString(ObrCod)+"' and ObrLNum = "+NumberUtil.toString(ObrLNum);
		    return sql;
	    }

        public void setObrCod(String ObrCod)
        {
            this.ObrCod = ObrCod;
        }

        public void setObrLNum(int ObrLNum)
        {
            this.ObrLNum = ObrLNum;
        }

        public void setObrLDes(String ObrLDes)
        {
            this.ObrLDes = ObrLDes;
        }

        public String getObrCod()
        {
            return ObrCod;
        }

        public int getObrLNum()
        {
            return ObrLNum;
        }

        public String getObrLDes()
        {
            return ObrLDes;
        }

    }
}
