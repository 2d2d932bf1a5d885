/*
 * Maps one distribuidores row, keyed by the text code DistribuidorCodigo, onto fourteen private
 * string fields and turns them into SQL text for the inherited read, exists, write, update and
 * delete helpers. Keyed methods filter through getWhereCondition, so the code must be set before
 * they run; existsActivo adds a check that the row is flagged active. Every value, the key
 * included, goes into the SQL inside single quotes after Converter.fixString, and load fills the
 * fields from one reader row.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;


namespace VelvoRia.Persistence.WebVentas {
	/// <summary>
	/// Class DistribuidoresDataBase.
	/// </summary>
	public class DistribuidoresDataBase : GenericDataBaseElement{

		/// <summary>
		/// The only key column; all fields, key included, are strings, so every filter and value in
		/// this class is quoted text rather than a number.
		/// </summary>
		private string DistribuidorCodigo;
		private string DistribuidorNombre;
		private string DistribuidorEmpresa;
		private string DistribuidorEmail;
		private string DistribuidorPais;
		/// <summary>
		/// Flag column; existsActivo treats only the value 'S' as active, so any other value, such
		/// as 'N' or an empty string, counts as inactive there.
		/// </summary>
		private string DistribuidorActivo;
		/// <summary>
		/// The phone number is kept as three separate text columns (country, area, number), each
		/// written and read on its own; nothing here joins or checks them.
		/// </summary>
		private string DistribuidorTelefonoPais;
		private string DistribuidorTelefonoArea;
		private string DistribuidorTelefonoNumero;
		private string DistribuidorIdFiscal;
		private string DistribuidorDireccion;
		private string DistribuidorCiudad;
		private string DistribuidorCodigoPostal;
		private string DistribuidorProvincia;

		public DistribuidoresDataBase(DataBaseAccess dataBaseAccess) :base(dataBaseAccess){
		}

		/// <summary>
		/// Reads from data base, return false if DistribuidorCodigo doesn't exists.
		/// </summary>
		/// <returns>Returns true if data base row was found.</returns>
		public bool read() {
			// Filters on DistribuidorCodigo alone, so a row is found only when one with that exact
			// code exists.
			string q = "select * from distribuidores where " + getWhereCondition();
			return read(q);
		}

		/// <summary>
		/// Check if data exists.
		/// </summary>
		/// <returns>Returns true if data exists.</returns>
		public bool exists() {
			// Same filter as read; the answer depends only on whether the coded row exists,
			// whatever its active flag.
			string q = "select * from distribuidores where " + getWhereCondition();
			return exists(q);
		}

		/// <summary>
		/// existsActivo
		/// </summary>
		/// <returns>Returns true if active Id exists.</returns>
		public bool existsActivo() {
			// Checks the code and the flag in one query: for code D01, a row with
			// DistribuidorActivo 'S' gives true, while the same row with 'N' gives false, as does
			// a missing row.
			string q = "select * from distribuidores where DistribuidorCodigo = '" + Converter.fixString(DistribuidorCodigo) + "' and DistribuidorActivo = 'S'";
			return exists(q);
		}

		/// <summary>
		/// Loads the class properties from NotNullDataReader.
		/// </summary>
		/// <param name="reader">Data Reader.</param>
		internal override void load(NotNullDataReader reader) {
			// Each column is fetched by name with GetString, so the order of these lines is free,
			// but the names must match those used in write and update.
			DistribuidorCodigo = reader.GetString("DistribuidorCodigo");
			DistribuidorNombre = reader.GetString("DistribuidorNombre");
			DistribuidorEmpresa = reader.GetString("DistribuidorEmpresa");
			DistribuidorEmail = reader.GetString("DistribuidorEmail");
			DistribuidorPais = reader.GetString("DistribuidorPais");
			DistribuidorActivo = reader.GetString("DistribuidorActivo");
			DistribuidorTelefonoPais = reader.GetString("DistribuidorTelefonoPais");
			DistribuidorTelefonoArea = reader.GetString("DistribuidorTelefonoArea");
			DistribuidorTelefonoNumero = reader.GetString("DistribuidorTelefonoNumero");
			DistribuidorIdFiscal = reader.GetString("DistribuidorIdFiscal");
			DistribuidorDireccion = reader.GetString("DistribuidorDireccion");
			DistribuidorCiudad = reader.GetString("DistribuidorCiudad");
			DistribuidorCodigoPostal = reader.GetString("DistribuidorCodigoPostal");
			DistribuidorProvincia = reader.GetString("DistribuidorProvincia");
		}

		/// <summary>
		/// Writes the database row with the class data.
		/// </summary>
		public override void write() {
			// The column list and the values list are paired by position; a new field has to be
			// added at the same place in both, and also to load and update.
			string q = "insert into distribuidores(";
			q += "DistribuidorCodigo,";
			q += "DistribuidorNombre,";
			q += "DistribuidorEmpresa,";
			q += "DistribuidorEmail,";
			q += "DistribuidorPais,";
			q += "DistribuidorActivo,";
			q += "DistribuidorTelefonoPais,";
			q += "DistribuidorTelefonoArea,";
			q += "DistribuidorTelefonoNumero,";
			q += "DistribuidorIdFiscal,";
			q += "DistribuidorDireccion,";
			q += "DistribuidorCiudad,";
			q += "DistribuidorCodigoPostal,";
			q += "DistribuidorProvincia";
			q += ") values (";
			// Each value is passed through Converter.fixString and then wrapped in single quotes,
			// since every column of this table is handled as text.
			q += "'" + Converter.fixString(DistribuidorCodigo) + "',";
			q += "'" + Converter.fixString(DistribuidorNombre) + "',";
			q += "'" + Converter.fixString(DistribuidorEmpresa) + "',";
			q += "'" + Converter.fixString(DistribuidorEmail) + "',";
			q += "'" + Converter.fixString(DistribuidorPais) + "',";
			q += "'" + Converter.fixString(DistribuidorActivo) + "',";
			q += "'" + Converter.fixString(DistribuidorTelefonoPais) + "',";
			q += "'" + Converter.fixString(DistribuidorTelefonoArea) + "',";
			q += "'" + Converter.fixString(DistribuidorTelefonoNumero) + "',";
			q += "'" + Converter.fixString(DistribuidorIdFiscal) + "',";
			q += "'" + Converter.fixString(DistribuidorDireccion) + "',";
			q += "'" + Converter.fixString(DistribuidorCiudad) + "',";
			q += "'" + Converter.fixString(DistribuidorCodigoPostal) + "',";
			q += "'" + Converter.fixString(DistribuidorProvincia) + "'";
			q += ")";
			write(q);
		}

		/// <summary>
		/// Updates the database row with the class data.
		/// </summary>
		public override void update() {
			string q = "update distribuidores set ";
			// The key is assigned too, but the where clause reads the same field, so update can
			// only rewrite the row that already has this code; changing a code means delete
			// followed by write.
			q += "DistribuidorCodigo = '" + Converter.fixString(DistribuidorCodigo) + "', ";
			q += "DistribuidorNombre = '" + Converter.fixString(DistribuidorNombre) + "', ";
			q += "DistribuidorEmpresa = '" + Converter.fixString(DistribuidorEmpresa) + "', ";
			q += "DistribuidorEmail = '" + Converter.fixString(DistribuidorEmail) + "', ";
			q += "DistribuidorPais = '" + Converter.fixString(DistribuidorPais) + "', ";
			q += "DistribuidorActivo = '" + Converter.fixString(DistribuidorActivo) + "', ";
			q += "DistribuidorTelefonoPais = '" + Converter.fixString(DistribuidorTelefonoPais) + "', ";
			q += "DistribuidorTelefonoArea = '" + Converter.fixString(DistribuidorTelefonoArea) + "', ";
			q += "DistribuidorTelefonoNumero = '" + Converter.fixString(DistribuidorTelefonoNumero) + "', ";
			q += "DistribuidorIdFiscal = '" + Converter.fixString(DistribuidorIdFiscal) + "', ";
			q += "DistribuidorDireccion = '" + Converter.fixString(DistribuidorDireccion) + "', ";
			q += "DistribuidorCiudad = '" + Converter.fixString(DistribuidorCiudad) + "', ";
			q += "DistribuidorCodigoPostal = '" + Converter.fixString(DistribuidorCodigoPostal) + "', ";
			q += "DistribuidorProvincia = '" + Converter.fixString(DistribuidorProvincia) + "'";
			// The filter uses the current DistribuidorCodigo, so setDistribuidorCodigo must have
			// been called, or load run, before update.
			q += " where " + getWhereCondition();
			update(q);
		}

		/// <summary>
		///Deletes the class data from the data base. 
		/// </summary>
		public override void delete() {
			// Removes at most the row with the current code, as built by getWhereCondition.
			string q = "delete from distribuidores";
			q += " where " + getWhereCondition();
			delete(q);
		}

		/// <summary>
		/// Locks in the data base the selected data.
		/// </summary>
		/// <returns>True if the lockin was correct.</returns>
		public bool Lock() {
			// for update nowait locks the row for the current transaction and makes the database
			// fail at once, rather than wait, if another transaction already holds it; how that
			// failure reaches the caller rests with the inherited read.
			string q = "select * from distribuidores where " + getWhereCondition() + " for update nowait";
			return read(q);
		}

		/// <summary>
		/// Gets the where condition to use with the database.
		/// </summary>
		public string getWhereCondition() {
			// Builds the single filter shared by read, exists, update, delete and Lock; for a code
			// such as D01 this gives DistribuidorCodigo = 'D01', as long as Converter.fixString
			// leaves that text unchanged.
			string condition = "DistribuidorCodigo = '" + Converter.fixString(DistribuidorCodigo) + "'";
			return condition;
		}

		/// <summary>
		/// Setters only store values; nothing is sent to the database until write or update is
		/// called.
		/// </summary>
		public void setDistribuidorCodigo(string DistribuidorCodigo) {
			this.DistribuidorCodigo = DistribuidorCodigo;
		}
		public void setDistribuidorNombre(string DistribuidorNombre) {
			this.DistribuidorNombre = DistribuidorNombre;
		}
		public void setDistribuidorEmpresa(string DistribuidorEmpresa) {
			this.DistribuidorEmpresa = DistribuidorEmpresa;
		}
		public void setDistribuidorEmail(string DistribuidorEmail) {
			this.DistribuidorEmail = DistribuidorEmail;
		}
		public void setDistribuidorPais(string DistribuidorPais) {
			this.DistribuidorPais = DistribuidorPais;
		}
		/// <summary>
		/// Store 'S' here for existsActivo to see the distributor as active.
		/// </summary>
		public void setDistribuidorActivo(string DistribuidorActivo) {
			this.DistribuidorActivo = DistribuidorActivo;
		}
		public void setDistribuidorTelefonoPais(string DistribuidorTelefonoPais) {
			this.DistribuidorTelefonoPais = DistribuidorTelefonoPais;
		}
		public void setDistribuidorTelefonoArea(string DistribuidorTelefonoArea) {
			this.DistribuidorTelefonoArea = DistribuidorTelefonoArea;
		}
		public void setDistribuidorTelefonoNumero(string DistribuidorTelefonoNumero) {
			this.DistribuidorTelefonoNumero = DistribuidorTelefonoNumero;
		}
		public void setDistribuidorIdFiscal(string DistribuidorIdFiscal) {
			this.DistribuidorIdFiscal = DistribuidorIdFiscal;
		}
		public void setDistribuidorDireccion(string DistribuidorDireccion) {
			this.DistribuidorDireccion = DistribuidorDireccion;
		}
		public void setDistribuidorCiudad(string DistribuidorCiudad) {
			this.DistribuidorCiudad = DistribuidorCiudad;
		}
		public void setDistribuidorCodigoPostal(string DistribuidorCodigoPostal) {
			this.DistribuidorCodigoPostal = DistribuidorCodigoPostal;
		}
		public void setDistribuidorProvincia(string DistribuidorProvincia) {
			this.DistribuidorProvincia = DistribuidorProvincia;
		}

		/// <summary>
		/// Getters return the field as last set or loaded; they do not query the database.
		/// </summary>
		public string getDistribuidorCodigo() {
			return DistribuidorCodigo;
		}
		public string getDistribuidorNombre() {
			return DistribuidorNombre;
		}
		public string getDistribuidorEmpresa() {
			return DistribuidorEmpresa;
		}
		public string getDistribuidorEmail() {
			return DistribuidorEmail;
		}
		public string getDistribuidorPais() {
			return DistribuidorPais;
		}
		public string getDistribuidorActivo() {
			return DistribuidorActivo;
		}
		public string getDistribuidorTelefonoPais() {
			return DistribuidorTelefonoPais;
		}
		public string getDistribuidorTelefonoArea() {
			return DistribuidorTelefonoArea;
		}
		public string getDistribuidorTelefonoNumero() {
			return DistribuidorTelefonoNumero;
		}
		public string getDistribuidorIdFiscal() {
			return DistribuidorIdFiscal;
		}
		public string getDistribuidorDireccion() {
			return DistribuidorDireccion;
		}
		public string getDistribuidorCiudad() {
			return DistribuidorCiudad;
		}
		public string getDistribuidorCodigoPostal() {
			return DistribuidorCodigoPostal;
		}
		public string getDistribuidorProvincia() {
			return DistribuidorProvincia;
		}
	}
}
