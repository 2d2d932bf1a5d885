/*
 * Maps one row of CRMOPORTUNIDADESCLASE5SUB to four fields and builds each SQL statement as text
 * from them. The row is identified by IDOPORTUNIDADCLASE5 together with IDOPORTUNIDADCLASE5SUB.
 * Callers set both key fields first, because read, exists, update, delete and Lock all filter
 * through getWhereCondition. Write and update send whatever the four fields currently hold.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.CRM{
	public class CrmOportunidadesClase5SubDataBase : GenericDataBaseElement 
	{
		private long IDOPORTUNIDADCLASE5;
		private long IDOPORTUNIDADCLASE5SUB;
		private string NOMBRE;
		private string ACTIVO;

		public CrmOportunidadesClase5SubDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
		}

		public bool read(){
			string query="select * from CRMOPORTUNIDADESCLASE5SUB where "+getWhereCondition();
			return read(query);
		}
		
		public bool exists(){
			string query="select * from CRMOPORTUNIDADESCLASE5SUB where "+getWhereCondition();
			return exists(query);
		}

		/// <summary>
		/// Fills all four fields from the current row by column name, so the names here must match
		/// the table's columns.
		/// </summary>
		internal override void load(NotNullDataReader reader){
			IDOPORTUNIDADCLASE5=reader.GetInt64("IDOPORTUNIDADCLASE5");
			IDOPORTUNIDADCLASE5SUB=reader.GetInt64("IDOPORTUNIDADCLASE5SUB");
			NOMBRE=reader.GetString("NOMBRE");
			ACTIVO=reader.GetString("ACTIVO");
		}

		public override void write()
		{
			string query="insert into CRMOPORTUNIDADESCLASE5SUB(IDOPORTUNIDADCLASE5,IDOPORTUNIDADCLASE5SUB,NOMBRE,ACTIVO) values ("+NumberUtil.toString(IDOPORTUNIDADCLASE5)+","+NumberUtil.toString(IDOPORTUNIDADCLASE5SUB)+",'"+Converter.fixString(NOMBRE)+"','"+Converter.fixString(ACTIVO)+"')";
            
			write(query);
		}

		/// <summary>
		/// The SET list rewrites both key columns with the same values the WHERE clause matches on,
		/// so they stay as they were; moving a row to other keys takes delete, then write.
		/// </summary>
		public override void update()
		{
			string query="update CRMOPORTUNIDADESCLASE5SUB set IDOPORTUNIDADCLASE5 = "+NumberUtil.toString(IDOPORTUNIDADCLASE5)+", IDOPORTUNIDADCLASE5SUB = "+NumberUtil.toString(IDOPORTUNIDADCLASE5SUB)+", NOMBRE = '"+Converter.fixString(NOMBRE)+"', ACTIVO = '"+Converter.fixString(ACTIVO)+"' where "+getWhereCondition();

			update(query);
		}

		public override void delete()
		{
			string query="delete from CRMOPORTUNIDADESCLASE5SUB where " + getWhereCondition() ;

			delete(query);
		}

		/// <summary>
		/// Oracle's for update nowait locks the matched row for the current transaction and raises
		/// an error at once, rather than waiting, if another session already holds it.
		/// </summary>
		public bool Lock(){
			string query = "select * from CRMOPORTUNIDADESCLASE5SUB where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		/// <summary>
		/// Both key parts are needed: dropping either condition would let update and delete reach
		/// every row that shares the other key value.
		/// </summary>
		public string getWhereCondition() {
			string where = "IDOPORTUNIDADCLASE5 = " + NumberUtil.toString(IDOPORTUNIDADCLASE5);
			where = where + " and IDOPORTUNIDADCLASE5SUB = " + NumberUtil.toString(IDOPORTUNIDADCLASE5SUB);
			return where;
		}
		
		public void setIDOPORTUNIDADCLASE5(long IDOPORTUNIDADCLASE5){
			this.IDOPORTUNIDADCLASE5=IDOPORTUNIDADCLASE5;
		}
		
		public void setIDOPORTUNIDADCLASE5SUB(long IDOPORTUNIDADCLASE5SUB){
			this.IDOPORTUNIDADCLASE5SUB=IDOPORTUNIDADCLASE5SUB;
		}
		
		public void setNOMBRE(string NOMBRE){
			this.NOMBRE=NOMBRE;
		}
		
		public void setACTIVO(string ACTIVO){
			this.ACTIVO=ACTIVO;
		}
		
		public long getIDOPORTUNIDADCLASE5(){
			return IDOPORTUNIDADCLASE5;
		}

		public long getIDOPORTUNIDADCLASE5SUB(){
			return IDOPORTUNIDADCLASE5SUB;
		}

		public string getNOMBRE(){
			return NOMBRE;
		}

		public string getACTIVO(){
			return ACTIVO;
		}

		
	}

}
