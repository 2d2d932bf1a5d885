/*
 * Maps one guarantee row of CRMOPORTUNIDADESGARANTIAS, keyed by IDOPORTUNIDAD,
 * IDOPORTUNIDADVERSION and IDGARANTIA, and builds the SQL that reads, checks, inserts, updates,
 * deletes and locks it. Callers set the key and value fields through the setters before calling a
 * statement method, since each one concatenates the current values. IDGARANTIA numbers guarantees
 * within one opportunity version: write derives it from readMaxId, and deleteByOportunidad removes
 * every guarantee of a version at once. load does not advance the reader, so the caller must
 * already have it on a row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	public class CrmOportunidadesGarantiasDataBase: GenericDataBaseElement
	{
		/// <summary>
		/// Together with IDOPORTUNIDADVERSION and IDGARANTIA, forms the three-part key that
		/// getWhereCondition filters on.
		/// </summary>
		private long IDOPORTUNIDAD;
		private long IDOPORTUNIDADVERSION;
		private long IDGARANTIA;
		/// <summary>
		/// Written into SQL through NumberUtil.toString without quotes, like the ids.
		/// </summary>
		private decimal IMPORTEGARANTIA;
		/// <summary>
		/// Written as quoted text in both insert and update.
		/// </summary>
		private string IDMONEDAGARANTIA;
		/// <summary>
		/// Both dates are inserted through DateUtil.getCompleteDateRepresentation without
		/// surrounding quotes, so that output goes into the statement as it stands.
		/// </summary>
		private DateTime FECHAINICIO;
		private DateTime FECHAFIN;
		private string RECUPERADA;
		private string REFERENCIA;
		private string COMENTARIO;
		
		public CrmOportunidadesGarantiasDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess){
		}
		
		/// <summary>
		/// Matches the full three-part key, so IDGARANTIA must be set as well as the opportunity
		/// and version.
		/// </summary>
		public bool read() {
			string sql = "select * from CRMOPORTUNIDADESGARANTIAS where " + getWhereCondition();
			return read(sql);
		}
		
		/// <summary>
		/// Unlike the states class, which checks a name, this checks existence by the full key.
		/// </summary>
		public bool exists() {
			string sql = "select * from CRMOPORTUNIDADESGARANTIAS where " + getWhereCondition();
			return exists(sql);
		}
		
		internal override void load(NotNullDataReader reader){
			IDOPORTUNIDAD = reader.GetInt64("IDOPORTUNIDAD");
			IDOPORTUNIDADVERSION = reader.GetInt64("IDOPORTUNIDADVERSION");
			IDGARANTIA = reader.GetInt64("IDGARANTIA");
			IMPORTEGARANTIA = reader.GetDecimal("IMPORTEGARANTIA");
			IDMONEDAGARANTIA = reader.GetString("IDMONEDAGARANTIA");
			FECHAINICIO = reader.GetDateTime("FECHAINICIO");
			FECHAFIN = reader.GetDateTime("FECHAFIN");
			RECUPERADA = reader.GetString("RECUPERADA");
			REFERENCIA = reader.GetString("REFERENCIA");
			COMENTARIO = reader.GetString("COMENTARIO");
		}

		/// <summary>
		/// Takes the maximum IDGARANTIA within the current opportunity and version only, and write
		/// adds one to it. What readLong returns for a version with no guarantees decides the first
		/// id: if that is 0, the first guarantee gets 1.
		/// </summary>
		public long readMaxId()
		{
			string sql = "select MAX(IDGARANTIA) AS ID from CRMOPORTUNIDADESGARANTIAS" +
			" where IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) +
			" and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION);
			return readLong(sql, "ID");
		}

		/// <summary>
		/// The IDGARANTIA set on this object is ignored; the inserted id is the version's maximum
		/// plus one, for example 3 when ids 1 and 2 exist. The field takes the new id after the
		/// insert, so getWhereCondition addresses the new row.
		/// </summary>
		public override void write() {
			long nextId = readMaxId() + 1;
			string sql = "insert into CRMOPORTUNIDADESGARANTIAS(" +
			"IDOPORTUNIDAD,IDOPORTUNIDADVERSION,IDGARANTIA,IMPORTEGARANTIA,IDMONEDAGARANTIA,FECHAINICIO,FECHAFIN,RECUPERADA,REFERENCIA,COMENTARIO" +
			") values (" +
			NumberUtil.toString(IDOPORTUNIDAD)+"," +
			NumberUtil.toString(IDOPORTUNIDADVERSION)+"," +
			NumberUtil.toString(nextId) + "," +
			NumberUtil.toString(IMPORTEGARANTIA)+"," +
			"'"+Converter.fixString(IDMONEDAGARANTIA)+"'," +
			DateUtil.getCompleteDateRepresentation(FECHAINICIO)+"," +
			DateUtil.getCompleteDateRepresentation(FECHAFIN)+"," +
			"'"+Converter.fixString(RECUPERADA)+"'," +
			"'"+Converter.fixString(REFERENCIA)+"'," +
			"'"+Converter.fixString(COMENTARIO)+"'" +
			")";
			write(sql);
			// Assigned only after write returns, so if the insert throws, the field keeps its
			// previous value.
			IDGARANTIA = nextId;
		}
			
		/// <summary>
		/// Changes only the value columns. The three key columns serve as the filter and are never
		/// rewritten, so moving a guarantee to another version takes a delete and a write.
		/// </summary>
		public override void update() {
			string sql = "update CRMOPORTUNIDADESGARANTIAS " +
			"set " +
			"IMPORTEGARANTIA = "+NumberUtil.toString(IMPORTEGARANTIA)+"," +
			"IDMONEDAGARANTIA = '"+Converter.fixString(IDMONEDAGARANTIA)+"'," +
			"FECHAINICIO = "+DateUtil.getCompleteDateRepresentation(FECHAINICIO)+"," +
			"FECHAFIN = "+DateUtil.getCompleteDateRepresentation(FECHAFIN)+"," +
			"RECUPERADA = '"+Converter.fixString(RECUPERADA)+"'," +
			"REFERENCIA = '"+Converter.fixString(REFERENCIA)+"'," +
			"COMENTARIO = '"+Converter.fixString(COMENTARIO)+"' " +
			"where " + getWhereCondition();
			update(sql);
		}
			
		public override void delete() {
			string sql = "delete from CRMOPORTUNIDADESGARANTIAS where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// Ignores IDGARANTIA and removes every guarantee of the set opportunity and version.
		/// </summary>
		public void deleteByOportunidad() {
			string sql = "delete from CRMOPORTUNIDADESGARANTIAS" +
			" where IDOPORTUNIDAD = " + NumberUtil.toString(IDOPORTUNIDAD) +
			" and IDOPORTUNIDADVERSION = " + NumberUtil.toString(IDOPORTUNIDADVERSION);
			delete(sql);
		}

		/// <summary>
		/// Locks the single keyed row with nowait, so the database rejects the lock at once instead
		/// of waiting when another session holds it.
		/// </summary>
		public bool Lock() {
			string sql = "select * from CRMOPORTUNIDADESGARANTIAS where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		/// <summary>
		/// For example, opportunity 10, version 2 and guarantee 3 give the condition on
		/// IDOPORTUNIDAD 10, IDOPORTUNIDADVERSION 2 and IDGARANTIA 3, each value rendered by
		/// NumberUtil.toString.
		/// </summary>
		public string getWhereCondition() {
			string where = "IDOPORTUNIDAD = "+NumberUtil.toString(IDOPORTUNIDAD)
				+ " and IDOPORTUNIDADVERSION = "+NumberUtil.toString(IDOPORTUNIDADVERSION)
				+ " and IDGARANTIA = "+NumberUtil.toString(IDGARANTIA);
			return where;
		}
		
		public void setIDOPORTUNIDAD(long IDOPORTUNIDAD) {
			this.IDOPORTUNIDAD = IDOPORTUNIDAD;
		}

		public void setIDOPORTUNIDADVERSION(long IDOPORTUNIDADVERSION) {
			this.IDOPORTUNIDADVERSION = IDOPORTUNIDADVERSION;
		}

		/// <summary>
		/// Needed before read, exists, update, delete or Lock. write replaces it with a newly
		/// computed id.
		/// </summary>
		public void setIDGARANTIA(long IDGARANTIA) {
			this.IDGARANTIA = IDGARANTIA;
		}

		public void setIMPORTEGARANTIA(decimal IMPORTEGARANTIA) {
			this.IMPORTEGARANTIA = IMPORTEGARANTIA;
		}

		public void setIDMONEDAGARANTIA(string IDMONEDAGARANTIA) {
			this.IDMONEDAGARANTIA = IDMONEDAGARANTIA;
		}

		public void setFECHAINICIO(DateTime FECHAINICIO) {
			this.FECHAINICIO = FECHAINICIO;
		}

		public void setFECHAFIN(DateTime FECHAFIN) {
			this.FECHAFIN = FECHAFIN;
		}

		public void setRECUPERADA(string RECUPERADA) {
			this.RECUPERADA = RECUPERADA;
		}

		public void setREFERENCIA(string REFERENCIA) {
			this.REFERENCIA = REFERENCIA;
		}

		public void setCOMENTARIO(string COMENTARIO) {
			this.COMENTARIO = COMENTARIO;
		}

		public long getIDOPORTUNIDAD() {
			return IDOPORTUNIDAD;
		}

		public long getIDOPORTUNIDADVERSION() {
			return IDOPORTUNIDADVERSION;
		}

		public long getIDGARANTIA() {
			return IDGARANTIA;
		}

		public decimal getIMPORTEGARANTIA() {
			return IMPORTEGARANTIA;
		}

		public string getIDMONEDAGARANTIA() {
			return IDMONEDAGARANTIA;
		}

		public DateTime getFECHAINICIO() {
			return FECHAINICIO;
		}

		public DateTime getFECHAFIN() {
			return FECHAFIN;
		}

		public string getRECUPERADA() {
			return RECUPERADA;
		}

		public string getREFERENCIA() {
			return REFERENCIA;
		}

		public string getCOMENTARIO() {
			return COMENTARIO;
		}
	}
}
