/*
 * Represents one row of the productos table: a string code as key, a name, and an activity flag
 * kept as text. Fields are filled with setters or by load from a fetched row, and read, exists,
 * Lock, update and delete all build their where clause from ProductoCodigo through
 * getWhereCondition; write inserts all three columns.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosDataBase : GenericDataBaseElement
	{
		private string ProductoCodigo;
		private string ProductoNombre;
		/// <summary>
		/// Compared against 'S' by the container's readProductosActivos and by the edition lookups
		/// that join productos, so 'S' marks an active product there.
		/// </summary>
		private string ProductoActivo;

		public ProductosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
			
		}

		public bool read()
		{
			string sql = "select * from productos where " + getWhereCondition();

		  	return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from productos where " + getWhereCondition();

		  	return exists(sql);
		}

		/// <summary>
		/// Copies the current reader row into the fields without advancing the reader.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
				ProductoCodigo = reader.GetString("ProductoCodigo");
				ProductoNombre = reader.GetString("ProductoNombre");
				ProductoActivo = reader.GetString("ProductoActivo");
		}

		public override void write()
		{
			string sql = "insert into productos(ProductoCodigo,ProductoNombre,ProductoActivo) values ('" + Converter.fixString(ProductoCodigo) + "','" + Converter.fixString(ProductoNombre) + "','" + Converter.fixString(ProductoActivo) + "')";
			write(sql);
		}

		public override void update()
		{
			// Set and where use the same ProductoCodigo field, so the code itself is never changed
			// here, only name and flag.
			string sql = "update productos set " + "ProductoCodigo = '" + Converter.fixString(ProductoCodigo) + "', " + "ProductoNombre = '" + Converter.fixString(ProductoNombre) + "', " + "ProductoActivo = '" + Converter.fixString(ProductoActivo) + "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql = "delete from productos where " + getWhereCondition();
		  	delete(sql);
		}

		public bool Lock()
		{
			// for update nowait locks the matched row for the current transaction and fails at
			// once if another session already holds it.
			string sql = "select * from productos where " + getWhereCondition() + " for update nowait";
		  	return read(sql);
		}

		public string getWhereCondition()
		{
			string condition = "ProductoCodigo = '" + Converter.fixString(ProductoCodigo) + "'";
		   	return condition;
		}
		public void setProductoCodigo(string ProductoCodigo)
		{
			this.ProductoCodigo = ProductoCodigo;
		}

		public void setProductoNombre(string ProductoNombre)
		{
			this.ProductoNombre = ProductoNombre;
		}

		public void setProductoActivo(string ProductoActivo)
		{
			this.ProductoActivo = ProductoActivo;
		}

		public string getProductoCodigo()
		{
			return ProductoCodigo;
		}

		public string getProductoNombre()
		{
			return ProductoNombre;
		}

		public string getProductoActivo()
		{
			return ProductoActivo;
		}
	}
}
