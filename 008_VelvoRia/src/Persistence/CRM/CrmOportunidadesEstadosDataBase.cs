/*
 * Maps one row of CRMOPORTUNIDADESESTADOS to three fields and builds the SQL text that reads,
 * checks, inserts, updates, deletes and row-locks it. Callers fill the fields through the setters
 * first, because every statement concatenates the current field values into its SQL. read, update,
 * delete and Lock key on IDOPORTUNIDADESTADO alone through getWhereCondition. load copies the
 * reader's current row into the fields, and getNextCod derives the next identifier from the
 * table's maximum.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	public class CrmOportunidadesEstadosDataBase: GenericDataBaseElement
	{
		/// <summary>
		/// Primary key. getWhereCondition filters on this value alone, so update, delete and Lock
		/// address the rows holding it.
		/// </summary>
		private long IDOPORTUNIDADESTADO;
		private string NOMBRE;
		/// <summary>
		/// Stored as text. The container's state filters compare it with 'S' and 'N'.
		/// </summary>
		private string ACTIVO;
		
		public CrmOportunidadesEstadosDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess){
		}
		
		public bool read() {
			string sql = "select * from CRMOPORTUNIDADESESTADOS where " + getWhereCondition();
			return read(sql);
		}
		
		/// <summary>
		/// Requires both the id and NOMBRE to match, unlike read, which uses the id only.
		/// </summary>
		public bool readByCodeDesc() {
			string sql = "select * from CRMOPORTUNIDADESESTADOS " +
			" where IDOPORTUNIDADESTADO = " + NumberUtil.toString(IDOPORTUNIDADESTADO) +
			" and NOMBRE = '" + Converter.fixString(NOMBRE)+"'";
			return read(sql);
		}
		
		/// <summary>
		/// Checks NOMBRE only and ignores the id, so it reports whether any row already uses this
		/// name.
		/// </summary>
		public bool exists() {
			string sql = "select * from CRMOPORTUNIDADESESTADOS where NOMBRE = '" + Converter.fixString(NOMBRE)+"'";
			return exists(sql);
		}
		
		internal override void load(NotNullDataReader reader){
			IDOPORTUNIDADESTADO = reader.GetInt64("IDOPORTUNIDADESTADO");
			NOMBRE = reader.GetString("NOMBRE");
			ACTIVO = reader.GetString("ACTIVO");
		}
		
		public override void write() {
			string sql = "insert into CRMOPORTUNIDADESESTADOS(" +
			"IDOPORTUNIDADESTADO,NOMBRE,ACTIVO" +
			") values (" +
			NumberUtil.toString(IDOPORTUNIDADESTADO)+"," +
			"'"+Converter.fixString(NOMBRE)+"'," +
			"'"+Converter.fixString(ACTIVO)+"'" +
			")";
			write(sql);
		}
			
		/// <summary>
		/// The set list writes the key with the same value the where clause filters on, so this
		/// method cannot change a row's key.
		/// </summary>
		public override void update() {
			string sql = "update CRMOPORTUNIDADESESTADOS " +
			"set " +
			"IDOPORTUNIDADESTADO = "+NumberUtil.toString(IDOPORTUNIDADESTADO)+"," +
			"NOMBRE = '"+Converter.fixString(NOMBRE)+"'," +
			"ACTIVO = '"+Converter.fixString(ACTIVO)+"' " +
			"where " + getWhereCondition();
			update(sql);
		}
			
		public override void delete() {
			string sql = "delete from CRMOPORTUNIDADESESTADOS where " + getWhereCondition();
			delete(sql);
		}
		
		/// <summary>
		/// for update nowait asks the database to lock the matching row and to refuse at once,
		/// rather than wait, if another session holds it.
		/// </summary>
		public bool Lock() {
			string sql = "select * from CRMOPORTUNIDADESESTADOS where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		public string getWhereCondition() {
			string where = "IDOPORTUNIDADESTADO = " + NumberUtil.toString(IDOPORTUNIDADESTADO);
			return where;
		}
		
		public void setIDOPORTUNIDADESTADO(long IDOPORTUNIDADESTADO) {
			this.IDOPORTUNIDADESTADO = IDOPORTUNIDADESTADO;
		}

		public void setNOMBRE(string NOMBRE) {
			this.NOMBRE = NOMBRE;
		}

		public void setACTIVO(string ACTIVO) {
			this.ACTIVO = ACTIVO;
		}

		public long getIDOPORTUNIDADESTADO() {
			return IDOPORTUNIDADESTADO;
		}

		public string getNOMBRE() {
			return NOMBRE;
		}

		public string getACTIVO() {
			return ACTIVO;
		}

		/// <summary>
		/// resul starts at 1, which is returned when the table is empty because the first query
		/// then yields no row. Otherwise the first query locks the row with the highest id, and the
		/// second reads that maximum and adds one: with ids 1, 2 and 5 the result is 6.
		/// </summary>
		public int getNextCod() {
			NotNullDataReader reader = null;
			int resul = 1;
			try{
				string sql = "select IDOPORTUNIDADESTADO from CRMOPORTUNIDADESESTADOS "+
					"where IDOPORTUNIDADESTADO = (select max(IDOPORTUNIDADESTADO) from CRMOPORTUNIDADESESTADOS) "+
					"for update";
				reader = dataBaseAccess.executeQuery(sql);
				if (reader.Read()){
					// Closes the first reader before the variable is reused for the second query.
					// The finally block closes whichever reader is current.
					reader.Close();
					sql = "select max(IDOPORTUNIDADESTADO) as MaxCod from CRMOPORTUNIDADESESTADOS";
					reader = dataBaseAccess.executeQuery(sql);
					if(reader.Read()){
						resul = reader.GetInt32("MaxCod") + 1;
					}
				}
			}catch(Exception e){
				// Any failure in either query is wrapped in a PersistenceException naming this
				// class and method, with the original exception kept as the inner one.
				throw new PersistenceException("Error in class " + GetType().Name + "<getNextCod> : " + e.Message, e);
			}finally{
				if (reader != null){
					reader.Close();
				}
			}
			return resul;
		}
	}
}
