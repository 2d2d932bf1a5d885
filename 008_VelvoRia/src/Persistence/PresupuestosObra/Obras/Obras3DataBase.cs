/*
 * Maps one row of the obras3 table, keyed by OBRCOD and OBRDLNUM, with OBRDLDES as its only other
 * column. Every database method builds its WHERE from getWhereCondition, so both key fields must
 * be set before read, exists, update, delete or Lock. read and Lock copy the matched row into the
 * fields through load.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{	

    public class Obras3DataBase:GenericDataBaseElement 
    {

        private String OBRCOD;
        private int OBRDLNUM;
        private String OBRDLDES;

	    public Obras3DataBase(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
           
	    }

        public bool read()
        {
            string sql = "select * from obras3 where " + getWhereCondition();
            return read(sql);
	    }

        public bool exists()
        {
            string sql = "select * from obras3 where " + getWhereCondition();
            return exists(sql);
        }

        internal override void load(NotNullDataReader reader){
		    OBRCOD = reader.GetString("OBRCOD");
		    OBRDLNUM = reader.GetInt32("OBRDLNUM");
		    OBRDLDES = reader.GetString("OBRDLDES");
	    }

	    public override void write(){
		    string sql = "insert into obras3(OBRCOD,OBRDLNUM,OBRDLDES) values ('"+Converter.fixString(OBRCOD)+"',"+NumberUtil.toString(OBRDLNUM)+",'"+Converter.fixString(OBRDLDES)+"')";
		    write(sql);
	    }

	    public override void update(){
	        // The WHERE clause uses the same OBRCOD and OBRDLNUM being written, so update only
	        // changes the row whose key already equals the current values. Setting a new key first
	        // changes which row is matched; the old row is not renamed.
	        string sql = "update obras3 set OBRCOD = '"+Converter.fixString(OBRCOD)+"', OBRDLNUM = "+NumberUtil.toString(OBRDLNUM)+", OBRDLDES = '"+Converter.fixString(OBRDLDES)+"' where " + getWhereCondition();
            update(sql);
	    }

	    public override void delete(){
		    string sql = "delete from obras3 where " + getWhereCondition();
            delete(sql);
	    }

	    public bool Lock(){
		    // FOR UPDATE NOWAIT locks the matched row and raises an error at once, rather than
		    // waiting, if another session holds it.
		    string sql = "select * from obras3 where " + getWhereCondition() + " for update nowait";
		    return read(sql);
	    }

	    public string getWhereCondition(){
		    string sql = "OBRCOD = '"+Converter.fixString(OBRCOD)+"' and OBRDLNUM = "+NumberUtil.toString(OBRDLNUM);
		    return sql;
	    }

        public void setOBRCOD(String OBRCOD)
        {
            this.OBRCOD = OBRCOD;
        }

        public void setOBRDLNUM(int OBRDLNUM)
        {
            this.OBRDLNUM = OBRDLNUM;
        }

        public void setOBRDLDES(String OBRDLDES)
        {
            this.OBRDLDES = OBRDLDES;
        }

        public String getOBRCOD()
        {
            return OBRCOD;
        }

        public int getOBRDLNUM()
        {
            return OBRDLNUM;
        }

        public String getOBRDLDES()
        {
            return OBRDLDES;
        }

    }
}
