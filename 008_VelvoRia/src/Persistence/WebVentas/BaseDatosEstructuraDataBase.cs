using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.WebVentas {
	/// <summary>
	/// Class BaseDatosEstructuraDataBase.
	/// </summary>
	public class BaseDatosEstructuraDataBase : GenericDataBaseElement{

		/// <summary>
		/// The key is the triple IdVersion, IdSecuencia, IdParcial, and all three take part in
		/// getWhereCondition.
		/// </summary>
		private long IdVersion;
		private long IdSecuencia;
		/// <summary>
		/// IdParcial is an int while the other ids are long. load reads it with GetInt32 to match,
		/// and setIdParcial takes an int.
		/// </summary>
		private int IdParcial;
		private string Sentencia;

		public BaseDatosEstructuraDataBase(DataBaseAccess dataBaseAccess) :base(dataBaseAccess){
		}

		/// <summary>
		/// Reads from data base, return false if IdVersion, IdSecuencia and IdParcial doesn't exists.
		/// </summary>
		/// <returns>Returns true if data base row was found.</returns>
		public bool read() {
			// All three key fields must be set before this call. Any one left unset makes the
			// condition look for a different row.
			string q = "select * from basedatos_estructura where " + getWhereCondition();
			return read(q);
		}

		/// <summary>
		/// Check if data exists.
		/// </summary>
		/// <returns>Returns true if data exists.</returns>
		public bool exists() {
			string q = "select * from basedatos_estructura where " + getWhereCondition();
			return exists(q);
		}

		/// <summary>
		/// Loads the class properties from NotNullDataReader.
		/// </summary>
		/// <param name="reader">Data Reader.</param>
		internal override void load(NotNullDataReader reader) {
			IdVersion = reader.GetInt64("IdVersion");
			IdSecuencia = reader.GetInt64("IdSecuencia");
			IdParcial = reader.GetInt32("IdParcial");
			Sentencia = reader.GetString("Sentencia");
		}

		/// <summary>
		/// Writes the database row with the class data.
		/// </summary>
		public override void write() {
			string q = "insert into basedatos_estructura(";
			q += "IdVersion,";
			q += "IdSecuencia,";
			q += "IdParcial,";
			q += "Sentencia";
			q += ") values (";
			q += NumberUtil.toString(IdVersion) + ",";
			q += NumberUtil.toString(IdSecuencia) + ",";
			q += NumberUtil.toString(IdParcial) + ",";
			// Sentencia is stored as quoted text after Converter.fixString. It is the only non-key
			// column.
			q += "'" + Converter.fixString(Sentencia) + "'";
			q += ")";
			write(q);
		}

		/// <summary>
		/// Updates the database row with the class data.
		/// </summary>
		public override void update() {
			string q = "update basedatos_estructura set ";
			// The key columns are set to the same values the where clause filters on, so update
			// rewrites only Sentencia in practice.
			q += "IdVersion = " + NumberUtil.toString(IdVersion) + ", ";
			q += "IdSecuencia = " + NumberUtil.toString(IdSecuencia) + ", ";
			q += "IdParcial = " + NumberUtil.toString(IdParcial) + ", ";
			q += "Sentencia = '" + Converter.fixString(Sentencia) + "'";
			q += " where " + getWhereCondition();
			update(q);
		}

		/// <summary>
		///Deletes the class data from the data base. 
		/// </summary>
		public override void delete() {
			string q = "delete from basedatos_estructura";
			q += " where " + getWhereCondition();
			delete(q);
		}

		/// <summary>
		/// Locks in the data base the selected data.
		/// </summary>
		/// <returns>True if the lockin was correct.</returns>
		public bool Lock() {
			// With nowait, a row held by another session raises an error instead of blocking.
			string q = "select * from basedatos_estructura where " + getWhereCondition() + " for update nowait";
			return read(q);
		}

		/// <summary>
		/// Gets the where condition to use with the database.
		/// </summary>
		public string getWhereCondition() {
			// With ids 3, 10 and 1 this gives "IdVersion = 3 and IdSecuencia = 10 and IdParcial =
			// 1".
			string condition = "IdVersion = " + NumberUtil.toString(IdVersion);
			condition += " and IdSecuencia = " + NumberUtil.toString(IdSecuencia);
			condition += " and IdParcial = " + NumberUtil.toString(IdParcial);
			return condition;
		}

		public void setIdVersion(long IdVersion) {
			this.IdVersion = IdVersion;
		}
		public void setIdSecuencia(long IdSecuencia) {
			this.IdSecuencia = IdSecuencia;
		}
		public void setIdParcial(int IdParcial) {
			this.IdParcial = IdParcial;
		}
		public void setSentencia(string Sentencia) {
			this.Sentencia = Sentencia;
		}

		public long getIdVersion() {
			return IdVersion;
		}
		public long getIdSecuencia() {
			return IdSecuencia;
		}
		public int getIdParcial() {
			return IdParcial;
		}
		public string getSentencia() {
			return Sentencia;
		}
	}
}
