/*
 * Maps one row of the tarifas table, keyed by TARICOD, to an object and builds the SQL to read,
 * check, insert, update, delete and lock it. Every statement except insert finds its row through
 * getWhereCondition, so TARICOD must be set through setTARICOD or load before those calls.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Inmovilizados
{
  // tarifasDataBase: a data base element
	public class TarifasDataBase : GenericDataBaseElement
	{    
    //----------------------  
    // our atributtes
    //----------------------
		private String TARICOD;
		private String TARIDES;
    //----------------------
    // construct method
    //----------------------
		public TarifasDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

    // read method
		public bool read()
		{
			String sql = "select * from tarifas where "+getWhereCondition();
			return read(sql);
		}

    // exists method
    public bool exists() {
      String sql = "select * from tarifas where "+getWhereCondition();
      return exists(sql);
    }
    
    // load method
    internal override void load(NotNullDataReader reader) {      
			// Columns are fetched by name, so any query passed to read must return TARICOD and
			// TARIDES.
			TARICOD = reader.GetString("TARICOD");
			TARIDES = reader.GetString("TARIDES");
		}

    // write method
		public override void write()
		{
			String sql= "insert into tarifas(TARICOD,TARIDES) values ('"+Converter.fixString(TARICOD)+"','"+Converter.fixString(TARIDES)+"')";
			write(sql);
		}
    
    // update method
		public override void update()
		{
			// TARICOD is written back with the same value that the where clause matches, so update
			// cannot change a row's key and only TARIDES changes.
			String sql="update tarifas set TARICOD = '"+Converter.fixString(TARICOD)+"', TARIDES = '"+Converter.fixString(TARIDES)+"' where "+getWhereCondition();
			update(sql);
		}

    // delete method
    public override void delete() {
      String sql="delete from tarifas where "+getWhereCondition();
      delete(sql);
    }

    // lock method
    public bool Lock() {
      // For update nowait locks the matched row until the transaction ends, and it fails at once
      // instead of waiting if another session already holds the lock.
      String sql = "select * from tarifas where "+getWhereCondition()+" for update nowait";
      return read(sql);
    }

    // get the where condition
    public String getWhereCondition() {
      String whereCondition = "TARICOD = '"+Converter.fixString(TARICOD)+"'";
      return whereCondition;
    }
    
    // accesors of our atributtes:
		public  void setTARICOD (String TARICOD) {this.TARICOD = TARICOD; }
		public  void setTARIDES (String TARIDES) {this.TARIDES = TARIDES; }
		
		public  String getTARICOD () {return TARICOD; }
		public  String getTARIDES () {return TARIDES; }
	}
}
