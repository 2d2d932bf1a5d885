/*
 * Maps one note row of CRMOPORTUNIDADESNOTAS, keyed by IDOPORTUNIDAD, IDOPORTUNIDADVERSION and
 * IDNOTA, and builds the SQL that reads, checks, inserts, updates, deletes and locks it. The
 * setters must fill the key fields before any statement method, since each concatenates the
 * current values into its SQL. write gives each new note an IDNOTA above every existing one in its
 * version, so later inserts carry higher ids. deleteByOportunidad clears all notes of a version.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	public class CrmOportunidadesNotasDataBase: GenericDataBaseElement
	{
		/// <summary>
		/// Together with IDOPORTUNIDADVERSION and IDNOTA, forms the key used by getWhereCondition,
		/// readMaxId and deleteByOportunidad.
		/// </summary>
		private long IDOPORTUNIDAD;
		private long IDOPORTUNIDADVERSION;
		private long IDNOTA;
		/// <summary>
		/// Written without quotes through DateUtil.getCompleteDateRepresentation. Besides NOTA, it
		/// is the only field that update changes.
		/// </summary>
		private DateTime FECHA;
		/// <summary>
		/// Written on insert only, so update leaves it as stored. The container's text search looks
		/// at this column alone.
		/// </summary>
		private string USUARIO;
		private string NOTA;
		
		public CrmOportunidadesNotasDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess){
		}
		
		public bool read() {
			string sql = "select * from CRMOPORTUNIDADESNOTAS where " + getWhereCondition();
			return read(sql);
		}
		
		public bool exists() {
			string sql = "select * from CRMOPORTUNIDADESNOTAS where " + getWhereCondition();
			return exists(sql);
		}
		
		internal override void load(NotNullDataReader reader){
			IDOPORTUNIDAD = reader.GetInt64("IDOPORTUNIDAD");
			IDOPORTUNIDADVERSION = reader.GetInt64("IDOPORTUNIDADVERSION");
			IDNOTA = reader.GetInt64("IDNOTA");
			FECHA = reader.GetDateTime("FECHA");
			USUARIO = reader.GetString("USUARIO");
			NOTA = reader.GetString("NOTA");
		}

		/// <summary>
		/// Scoped to the current opportunity and version, so each version numbers its notes
		/// independently: with notes 1 and 4 in a version, write inserts 5.
		/// </summary>
		public long readMaxId()
		{
			string sql = "select MAX(IDNOTA) AS ID from CRMOPORTUNIDADESNOTAS" +
			" where IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) +
			" and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION);
			return readLong(sql, "ID");
		}

		/// <summary>
		/// The IDNOTA field is ignored and replaced by the version's maximum plus one, read without
		/// a lock, so concurrent inserts can collide. The field takes the new id after the
		/// insert.
		/// </summary>
		public override void write() {
			long nextId = readMaxId() + 1;
			string sql = "insert into CRMOPORTUNIDADESNOTAS(" +
			"IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDNOTA,FECHA,USUARIO,NOTA" +
			") values (" +
			NumberUtil.toString(IDOPORTUNIDAD)+"," +
			NumberUtil.toString(IDOPORTUNIDADVERSION)+"," +
			NumberUtil.toString(nextId) + "," +
			DateUtil.getCompleteDateRepresentation(FECHA)+"," +
			"'"+Converter.fixString(USUARIO)+"'," +
			"'"+Converter.fixString(NOTA)+"'" +
			")";
			write(sql);
			// Assigned after write returns, so a failed insert leaves the previous IDNOTA in
			// place.
			IDNOTA = nextId;
		}
			
		/// <summary>
		/// Rewrites only FECHA and NOTA. USUARIO and the key columns stay as stored.
		/// </summary>
		public override void update() {
			string sql = "update CRMOPORTUNIDADESNOTAS " +
			"set " +
			"FECHA = "+DateUtil.getCompleteDateRepresentation(FECHA)+"," +
			"NOTA = '"+Converter.fixString(NOTA)+"' " +
			"where " + getWhereCondition();
			update(sql);
		}
			
		public override void delete() {
			string sql = "delete from CRMOPORTUNIDADESNOTAS where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Ignores IDNOTA and removes every note of the set opportunity and version.
		/// </summary>
		public void deleteByOportunidad() {
			string sql = "delete from CRMOPORTUNIDADESNOTAS" +
			" where IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) +
			" and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION);
			delete(sql);
		}

		/// <summary>
		/// The nowait clause makes the database refuse the lock at once, rather than wait, when
		/// another session holds this note.
		/// </summary>
		public bool Lock() {
			string sql = "select * from CRMOPORTUNIDADESNOTAS where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		/// <summary>
		/// Full three-part key, which read, exists, update, delete and Lock all filter through.
		/// </summary>
		public string getWhereCondition() {
			string where = "IDOPORTUNIDAD = "+NumberUtil.toString(IDOPORTUNIDAD)
				+ " and IDOPORTUNIDADVERSION = "+NumberUtil.toString(IDOPORTUNIDADVERSION)
				+ " and IDNOTA = "+NumberUtil.toString(IDNOTA);
			return where;
		}
		
		public void setIDOPORTUNIDAD(long IDOPORTUNIDAD) {
			this.IDOPORTUNIDAD = IDOPORTUNIDAD;
		}

		public void setIDOPORTUNIDADVERSION(long IDOPORTUNIDADVERSION) {
			this.IDOPORTUNIDADVERSION = IDOPORTUNIDADVERSION;
		}

		/// <summary>
		/// Needed to address an existing note. write overwrites it with the next id.
		/// </summary>
		public void setIDNOTA(long IDNOTA) {
			this.IDNOTA = IDNOTA;
		}

		public void setFECHA(DateTime FECHA) {
			this.FECHA = FECHA;
		}

		public void setUSUARIO(string USUARIO) {
			this.USUARIO = USUARIO;
		}

		public void setNOTA(string NOTA) {
			this.NOTA = NOTA;
		}

		public long getIDOPORTUNIDAD() {
			return IDOPORTUNIDAD;
		}

		public long getIDOPORTUNIDADVERSION() {
			return IDOPORTUNIDADVERSION;
		}

		public long getIDNOTA() {
			return IDNOTA;
		}

		public DateTime getFECHA() {
			return FECHA;
		}

		public string getUSUARIO() {
			return USUARIO;
		}

		public string getNOTA() {
			return NOTA;
		}
	}
}
