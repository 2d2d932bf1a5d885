/*
 * Maps one row of the planningtareaspredecesoras table to eight fields and back. Callers fill the
 * five key fields through the setters, then call read, exists, Lock, update or delete, each of
 * which builds its WHERE clause from getWhereCondition. write inserts all eight fields. load
 * copies the reader's current row into the fields; the container calls it once per row, so a
 * loaded object can be changed through the setters and saved with update.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	 public class PlanningTareasPredecesorasDataBase : GenericDataBaseElement{

		 private string OBRCOD;
		 private string TPRECOD;
		 private long IDVERSION;
		 private long IDTAREA;
		 private long IDTAREAPREDECESORA;
		 private string TIPO;
		 /// <summary>
		 /// Decimal column, written without quotes through NumberUtil.toString, like the three long
		 /// fields.
		 /// </summary>
		 private decimal POSTERGAR;
		 private string POSTERGARTIPO;

		public PlanningTareasPredecesorasDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){
		}

		public bool read(){
			String sql = "select * from planningtareaspredecesoras where "+getWhereCondition();
			return read(sql);
		}
		
		public bool exists(){
			String sql = "select * from planningtareaspredecesoras where "+getWhereCondition();
			return exists(sql);
		}
		
		/// <summary>
		/// Reads the current row by column name and never calls Read itself, so the caller must
		/// already have positioned the reader on a row.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			OBRCOD=reader.GetString("OBRCOD");
			TPRECOD=reader.GetString("TPRECOD");
			IDVERSION=reader.GetInt64("IDVERSION");
			IDTAREA=reader.GetInt64("IDTAREA");
			IDTAREAPREDECESORA=reader.GetInt64("IDTAREAPREDECESORA");
			TIPO=reader.GetString("TIPO");
			POSTERGAR=reader.GetDecimal("POSTERGAR");
			POSTERGARTIPO=reader.GetString("POSTERGARTIPO");
		}
		
		public override void write(){
			// Text fields go between single quotes after Converter.fixString, and numeric fields
			// go unquoted through NumberUtil.toString; every field, key or not, is inserted.
			String sql = "insert into planningtareaspredecesoras(OBRCOD,TPRECOD,IDVERSION,IDTAREA,IDTAREAPREDECESORA,TIPO,POSTERGAR,POSTERGARTIPO) values ('"+Converter.fixString(OBRCOD)+"','"+Converter.fixString(TPRECOD)+"',"+NumberUtil.toString(IDVERSION)+","+NumberUtil.toString(IDTAREA)+","+NumberUtil.toString(IDTAREAPREDECESORA)+",'"+Converter.fixString(TIPO)+"',"+NumberUtil.toString(POSTERGAR)+",'"+Converter.fixString(POSTERGARTIPO)+"')";
			write(sql);
		}
		
		public override void update(){
			// The SET list rewrites the key columns too, and the WHERE clause is built from the
			// same current field values. For example, after setIDTAREA(7) on a row loaded with
			// IDTAREA 5, the statement targets IDTAREA = 7, not the loaded row.
			String sql = "update planningtareaspredecesoras set OBRCOD = '"+Converter.fixString(OBRCOD)+"', TPRECOD = '"+Converter.fixString(TPRECOD)+"', IDVERSION = "+NumberUtil.toString(IDVERSION)+", IDTAREA = "+NumberUtil.toString(IDTAREA)+", IDTAREAPREDECESORA = "+NumberUtil.toString(IDTAREAPREDECESORA)+", TIPO = '"+Converter.fixString(TIPO)+"', POSTERGAR = "+NumberUtil.toString(POSTERGAR)+", POSTERGARTIPO = '"+Converter.fixString(POSTERGARTIPO)+"'where "+getWhereCondition();
			update(sql);
		}
		
		public override void delete(){
			String sql = "delete from planningtareaspredecesoras where "+getWhereCondition();
			delete(sql);
		}
		
		public Boolean Lock(){
			// "for update nowait" asks the database to lock the matching row and to fail at once
			// if another session already holds it, instead of waiting; the return value is
			// whatever read returns for that query.
			String sql = "select * from planningtareaspredecesoras where "+getWhereCondition()+" for update nowait";
			return read(sql);
		}
		
		public string getWhereCondition(){
			// Only the five key fields form the condition; TIPO, POSTERGAR and POSTERGARTIPO never
			// take part, so two objects that differ only in those fields address the same row.
			String condition = "OBRCOD = '"+Converter.fixString(OBRCOD)+"' and TPRECOD = '"+Converter.fixString(TPRECOD)+"' and IDVERSION = "+NumberUtil.toString(IDVERSION)+" and IDTAREA = "+NumberUtil.toString(IDTAREA)+" and IDTAREAPREDECESORA = "+NumberUtil.toString(IDTAREAPREDECESORA);
			return condition;
		}

		public void setOBRCOD( string OBRCOD ){
			 this.OBRCOD = OBRCOD;
		}

		public void setTPRECOD( string TPRECOD ){
			 this.TPRECOD = TPRECOD;
		}

		public void setIDVERSION( long IDVERSION ){
			 this.IDVERSION = IDVERSION;
		}

		public void setIDTAREA( long IDTAREA ){
			 this.IDTAREA = IDTAREA;
		}

		public void setIDTAREAPREDECESORA( long IDTAREAPREDECESORA ){
			 this.IDTAREAPREDECESORA = IDTAREAPREDECESORA;
		}

		public void setTIPO( string TIPO ){
			 this.TIPO = TIPO;
		}

		public void setPOSTERGAR( decimal POSTERGAR ){
			 this.POSTERGAR = POSTERGAR;
		}

		public void setPOSTERGARTIPO( string POSTERGARTIPO ){
			 this.POSTERGARTIPO = POSTERGARTIPO;
		}

		public string getOBRCOD(){
			 return OBRCOD;
		}

		public string getTPRECOD(){
			 return TPRECOD;
		}

		public long getIDVERSION(){
			 return IDVERSION;
		}

		public long getIDTAREA(){
			 return IDTAREA;
		}

		public long getIDTAREAPREDECESORA(){
			 return IDTAREAPREDECESORA;
		}

		public string getTIPO(){
			 return TIPO;
		}

		public decimal getPOSTERGAR(){
			 return POSTERGAR;
		}

		public string getPOSTERGARTIPO(){
			 return POSTERGARTIPO;
		}
	}
}
