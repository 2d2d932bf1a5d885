/*
 * Maps one row of productosedicionesfuncionesvideos to five string properties and builds SQL to
 * read, check, insert, update, delete or lock that row through the GenericDataBaseElement helpers.
 * A row is identified by four properties, ProductoCodigo, EdicionCodigo, FuncionCodigo and Idioma,
 * which getWhereCondition combines. These must be set before read, exists, update, delete or Lock
 * is called. EnlaceVideo is the only column outside that condition.
 */
namespace VelvoRia.Persistence.WebVentas {
	using System;
	using System.Data;
	using System.Data.Common;
	using VelvoRia.Persistence.Util;
	using VelvoRia.Persistence.Access;
	
	public class ProductosEdicionesFuncionesVideosDataBase : GenericDataBaseElement {
		
		#region Properties
		
		public string  ProductoCodigo { get; set; }
		
		public string  EdicionCodigo { get; set; }
		
		public string  FuncionCodigo { get; set; }
		
		public string  Idioma { get; set; }
		
		public string  EnlaceVideo { get; set; }
		
		#endregion
		
		#region Constructor
		
		public ProductosEdicionesFuncionesVideosDataBase (DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {
		}
		#endregion
		
		#region Read
		
		public bool read() {
			string sql = "select * from productosedicionesfuncionesvideos where " + getWhereCondition();
			return read(sql);
		}
		
		public bool exists() {
			string sql = "select * from productosedicionesfuncionesvideos where " + getWhereCondition();
			return exists(sql);
		}
		#endregion
		
		#region Load
		
		internal override void load(NotNullDataReader reader) {
			ProductoCodigo = reader.GetString("ProductoCodigo");
			EdicionCodigo = reader.GetString("EdicionCodigo");
			FuncionCodigo = reader.GetString("FuncionCodigo");
			Idioma = reader.GetString("Idioma");
			EnlaceVideo = reader.GetString("EnlaceVideo");
		}
		#endregion
		#region Write
		
		/// <summary>
		/// Inserts all five columns in a fixed order, each value passed through fixString and
		/// quoted, so the column list and the value list must stay aligned.
		/// </summary>
		public override void write() {
			string sql;

			sql = "insert into productosedicionesfuncionesvideos(";
			sql += "ProductoCodigo";
			sql += ",EdicionCodigo";
			sql += ",FuncionCodigo";
			sql += ",Idioma";
			sql += ",EnlaceVideo";
			sql += ") values (";
			sql += "'" + Converter.fixString(ProductoCodigo) + "'";
			sql += ",'" + Converter.fixString(EdicionCodigo) + "'";
			sql += ",'" + Converter.fixString(FuncionCodigo) + "'";
			sql += ",'" + Converter.fixString(Idioma) + "'";
			sql += ",'" + Converter.fixString(EnlaceVideo) + "'";
			sql += ')';
			write(sql);
		}
		
		#endregion
		#region Update
		
		/// <summary>
		/// The set clause also rewrites the four key columns, but the where clause is built from
		/// the current property values. If a key property is changed before this call, the
		/// statement targets the row with the new key, not the row that was originally read.
		/// </summary>
		public override void update() {
			string sql;

			sql = "update productosedicionesfuncionesvideos set ";
			sql += "ProductoCodigo = '" + Converter.fixString(ProductoCodigo) + "'";
			sql += ", EdicionCodigo = '" + Converter.fixString(EdicionCodigo) + "'";
			sql += ", FuncionCodigo = '" + Converter.fixString(FuncionCodigo) + "'";
			sql += ", Idioma = '" + Converter.fixString(Idioma) + "'";
			sql += ", EnlaceVideo = '" + Converter.fixString(EnlaceVideo) + "'";
			sql += " where " + getWhereCondition();
			update(sql);
		}
		
		#endregion
		#region Delete
		
		public override void delete() {
			string sql;
			sql =  "delete from productosedicionesfuncionesvideos where " + getWhereCondition();
			delete(sql);
		}
		
		#endregion
		
		#region Lock
		
		/// <summary>
		/// The row lock from "for update nowait" stays in place until the surrounding transaction
		/// ends. With nowait, the database raises an error at once if another session holds the
		/// lock, instead of waiting for it.
		/// </summary>
		public bool Lock() {
			string sql = "select * from productosedicionesfuncionesvideos where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		#endregion
		#region Where condition
		
		/// <summary>
		/// All four conditions are joined with "and", so a row matches only when every key value
		/// matches exactly.
		/// </summary>
		public string getWhereCondition() {
			string sql;
			sql = "ProductoCodigo = '" + Converter.fixString(ProductoCodigo) + "' and EdicionCodigo = '" + Converter.fixString(EdicionCodigo) + "' and FuncionCodigo = '" + Converter.fixString(FuncionCodigo) + "' and Idioma = '" + Converter.fixString(Idioma) + "'";
			return sql;
		}
		#endregion
	}
}
