/*
 * Maps one basedatos_actualizador row, keyed by RegId, onto private fields and turns those fields
 * into SQL text that the inherited read, exists, write, update and delete helpers run. Every keyed
 * operation builds its filter from getWhereCondition, so RegId must be set (by setRegId or a prior
 * load) before read, exists, update, delete or Lock is called. load copies one reader row into the
 * fields, and the matching container calls it once per row when filling a list.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.WebVentas {
	/// <summary>
	/// Class BaseDatosActualizadorDataBase.
	/// </summary>
	public class BaseDatosActualizadorDataBase : GenericDataBaseElement{

		/// <summary>
		/// Sole key of the row: getWhereCondition filters on it alone, so two objects with the same
		/// RegId address the same row.
		/// </summary>
		private long RegId;
		private DateTime Fecha;
		/// <summary>
		/// The initial and final triples (version, sequence, partial) are stored and reloaded as
		/// independent long columns; nothing here checks that the final values follow the initial
		/// ones.
		/// </summary>
		private long IdVersionInicial;
		private long IdSecuenciaInicial;
		private long IdParcialInicial;
		private long IdVersionFinal;
		private long IdSecuenciaFinal;
		private long IdParcialFinal;
		private string Estado;
		private string ErrorLog;

		public BaseDatosActualizadorDataBase(DataBaseAccess dataBaseAccess) :base(dataBaseAccess){
		}

		/// <summary>
		/// Reads from data base, return false if RegId doesn't exists.
		/// </summary>
		/// <returns>Returns true if data base row was found.</returns>
		public bool read() {
			// Filters on RegId only, so at most the row with that key is matched; a missing key is
			// the case the doc comment reports as false.
			string q = "select * from basedatos_actualizador where " + getWhereCondition();
			return read(q);
		}

		/// <summary>
		/// Check if data exists.
		/// </summary>
		/// <returns>Returns true if data exists.</returns>
		public bool exists() {
			string q = "select * from basedatos_actualizador where " + getWhereCondition();
			return exists(q);
		}

		/// <summary>
		/// Loads the class properties from NotNullDataReader.
		/// </summary>
		/// <param name="reader">Data Reader.</param>
		internal override void load(NotNullDataReader reader) {
			// Columns are read by name, so the order of these lines is free, but each name must
			// match the one used in write and update.
			RegId = reader.GetInt64("RegId");
			Fecha = reader.GetDateTime("Fecha");
			IdVersionInicial = reader.GetInt64("IdVersionInicial");
			IdSecuenciaInicial = reader.GetInt64("IdSecuenciaInicial");
			IdParcialInicial = reader.GetInt64("IdParcialInicial");
			IdVersionFinal = reader.GetInt64("IdVersionFinal");
			IdSecuenciaFinal = reader.GetInt64("IdSecuenciaFinal");
			IdParcialFinal = reader.GetInt64("IdParcialFinal");
			Estado = reader.GetString("Estado");
			ErrorLog = reader.GetString("ErrorLog");
		}

		/// <summary>
		/// Writes the database row with the class data.
		/// </summary>
		public override void write() {
			// The column list and the values list below are paired by position, so a new field has
			// to be added at the same place in both, as well as in load and update.
			string q = "insert into basedatos_actualizador(";
			q += "RegId,";
			q += "Fecha,";
			q += "IdVersionInicial,";
			q += "IdSecuenciaInicial,";
			q += "IdParcialInicial,";
			q += "IdVersionFinal,";
			q += "IdSecuenciaFinal,";
			q += "IdParcialFinal,";
			q += "Estado,";
			q += "ErrorLog";
			q += ") values (";
			q += NumberUtil.toString(RegId) + ",";
			// The date text is appended without quotes, so getCompleteDateRepresentation has to
			// return a complete SQL date expression on its own.
			q += DateUtil.getCompleteDateRepresentation(Fecha) + ",";
			q += NumberUtil.toString(IdVersionInicial) + ",";
			q += NumberUtil.toString(IdSecuenciaInicial) + ",";
			q += NumberUtil.toString(IdParcialInicial) + ",";
			q += NumberUtil.toString(IdVersionFinal) + ",";
			q += NumberUtil.toString(IdSecuenciaFinal) + ",";
			q += NumberUtil.toString(IdParcialFinal) + ",";
			// Only the two text columns are wrapped in single quotes, after passing through
			// Converter.fixString; numeric columns go in bare.
			q += "'" + Converter.fixString(Estado) + "',";
			q += "'" + Converter.fixString(ErrorLog) + "'";
			q += ")";
			write(q);
		}

		/// <summary>
		/// Updates the database row with the class data.
		/// </summary>
		public override void update() {
			string q = "update basedatos_actualizador set ";
			// RegId is assigned here too, but the where clause reads the same field, so the key
			// can never change through update; moving a row to a new RegId needs delete followed
			// by write.
			q += "RegId = " + NumberUtil.toString(RegId) + ", ";
			q += "Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) + ", ";
			q += "IdVersionInicial = " + NumberUtil.toString(IdVersionInicial) + ", ";
			q += "IdSecuenciaInicial = " + NumberUtil.toString(IdSecuenciaInicial) + ", ";
			q += "IdParcialInicial = " + NumberUtil.toString(IdParcialInicial) + ", ";
			q += "IdVersionFinal = " + NumberUtil.toString(IdVersionFinal) + ", ";
			q += "IdSecuenciaFinal = " + NumberUtil.toString(IdSecuenciaFinal) + ", ";
			q += "IdParcialFinal = " + NumberUtil.toString(IdParcialFinal) + ", ";
			q += "Estado = '" + Converter.fixString(Estado) + "', ";
			q += "ErrorLog = '" + Converter.fixString(ErrorLog) + "'";
			q += " where " + getWhereCondition();
			update(q);
		}

		/// <summary>
		///Deletes the class data from the data base. 
		/// </summary>
		public override void delete() {
			string q = "delete from basedatos_actualizador";
			q += " where " + getWhereCondition();
			delete(q);
		}

		/// <summary>
		/// Locks in the data base the selected data.
		/// </summary>
		/// <returns>True if the lockin was correct.</returns>
		public bool Lock() {
			// for update nowait asks the database to lock the matching row and to fail at once
			// instead of waiting if another transaction holds it; how that failure reaches the
			// caller depends on the inherited read.
			string q = "select * from basedatos_actualizador where " + getWhereCondition() + " for update nowait";
			return read(q);
		}

		/// <summary>
		/// Gets the where condition to use with the database.
		/// </summary>
		public string getWhereCondition() {
			string condition = "RegId = " + NumberUtil.toString(RegId);
			return condition;
		}

		public void setRegId(long RegId) {
			this.RegId = RegId;
		}
		public void setFecha(DateTime Fecha) {
			this.Fecha = Fecha;
		}
		public void setIdVersionInicial(long IdVersionInicial) {
			this.IdVersionInicial = IdVersionInicial;
		}
		public void setIdSecuenciaInicial(long IdSecuenciaInicial) {
			this.IdSecuenciaInicial = IdSecuenciaInicial;
		}
		public void setIdParcialInicial(long IdParcialInicial) {
			this.IdParcialInicial = IdParcialInicial;
		}
		public void setIdVersionFinal(long IdVersionFinal) {
			this.IdVersionFinal = IdVersionFinal;
		}
		public void setIdSecuenciaFinal(long IdSecuenciaFinal) {
			this.IdSecuenciaFinal = IdSecuenciaFinal;
		}
		public void setIdParcialFinal(long IdParcialFinal) {
			this.IdParcialFinal = IdParcialFinal;
		}
		public void setEstado(string Estado) {
			this.Estado = Estado;
		}
		public void setErrorLog(string ErrorLog) {
			this.ErrorLog = ErrorLog;
		}

		public long getRegId() {
			return RegId;
		}
		public DateTime getFecha() {
			return Fecha;
		}
		public long getIdVersionInicial() {
			return IdVersionInicial;
		}
		public long getIdSecuenciaInicial() {
			return IdSecuenciaInicial;
		}
		public long getIdParcialInicial() {
			return IdParcialInicial;
		}
		public long getIdVersionFinal() {
			return IdVersionFinal;
		}
		public long getIdSecuenciaFinal() {
			return IdSecuenciaFinal;
		}
		public long getIdParcialFinal() {
			return IdParcialFinal;
		}
		public string getEstado() {
			return Estado;
		}
		public string getErrorLog() {
			return ErrorLog;
		}
	}
}
