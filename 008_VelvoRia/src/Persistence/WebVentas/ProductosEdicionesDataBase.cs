/*
 * Represents one row of productosediciones, an edition of a product keyed by product code plus
 * edition code, with flags stored as 'S' text, an ordering number and day and user limits. Besides
 * the keyed read, exists, Lock, update and delete, it has three lookups that choose an edition by
 * flags rather than by key: the lowest-ordered active edition of an active product, the one
 * flagged as default, and a named-or-default edition filtered by active and paid flags. load
 * copies a fetched row into the fields, and write inserts every column.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosEdicionesDataBase : GenericDataBaseElement
	{
		private string ProductoCodigo;
		private string EdicionCodigo;
		private string EdicionNombre;
		private string EdicionActiva;
		private string EdicionDePago;
		/// <summary>
		/// Sort key for the lookups, which order by it ascending so the smallest value wins.
		/// </summary>
		private int EdicionOrden;
		private string EdicionPorDefecto;
		/// <summary>
		/// These integer fields are written unquoted through NumberUtil.toString and read back with
		/// GetInt32.
		/// </summary>
		private int EdicionPruebaDias;
		private int EdicionPruebaUsuarios;
		private int EdicionDiasGracia;
		private int EdicionDiasBorrado;
		private int EdicionDiasBorradoValidado;
		private string EdicionConDistribuidor;
		private int EdicionMaximoUsuarios;
		
		public ProductosEdicionesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
			
		}

		public bool read()
		{
			string sql = "select * from productosediciones where " + getWhereCondition();

		  	return read(sql);
		}

        public bool readActivaDeMenorOrden()
		{
			// The join keeps only editions whose product row exists, and both the edition and
			// product flags must equal 'S'.
			string sql = "select * from productosediciones inner join productos on productosediciones.ProductoCodigo = productos.ProductoCodigo where productosediciones.EdicionActiva = 'S' and productos.ProductoActivo = 'S' order by productosediciones.EdicionOrden";

			// Limiting to one row after ordering by EdicionOrden picks the smallest order:
			// editions ordered 3, 1 and 2 yield the one with 1.
			sql = DBFormatter.selectTopRows(sql, 1);
			return read(sql);
		}

        public bool readPorDefectoPrueba()
		{
			// Unlike the other lookups, this one has no row limit and no join with productos.
			string sql = "select * from productosediciones where productosediciones.EdicionPorDefecto = 'S'";
			return read(sql);
		}

        public bool readPorDefecto()
		{
			// The EdicionActiva and EdicionDePago fields must be set before calling, since both go
			// into the filter; EdicionCodigo picks which branch is used.
			string sql = "select * from productosediciones inner join productos on productosediciones.ProductoCodigo = productos.ProductoCodigo where ";
			// With a non-empty EdicionCodigo the edition is found by that code, ignoring case;
			// with null or empty the edition flagged EdicionPorDefecto = 'S' is used instead.
			sql += (!string.IsNullOrEmpty(EdicionCodigo)?
						"upper(productosediciones.EdicionCodigo) = upper('" + Converter.fixString(EdicionCodigo) + "') and ":
						"productosediciones.EdicionPorDefecto = 'S' and ");
			sql += "productosediciones.EdicionActiva = '" + Converter.fixString(EdicionActiva) + "' and productos.ProductoActivo = '" + Converter.fixString(EdicionActiva) + "' and productosediciones.EdicionDePago = '" + Converter.fixString(EdicionDePago) + "' order by productosediciones.EdicionOrden";

			// Of the matching editions, only the one with the smallest EdicionOrden is read.
			sql = DBFormatter.selectTopRows(sql, 1);
			return read(sql);
		}

		public bool exists()
		{
			string sql = "select * from productosediciones where " + getWhereCondition();

		  	return exists(sql);
		}

		/// <summary>
		/// Reads the current row's columns by name without advancing the reader; in the joined
		/// lookups the extra productos columns are simply not read.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
				ProductoCodigo = reader.GetString("ProductoCodigo");
				EdicionCodigo = reader.GetString("EdicionCodigo");
				EdicionNombre = reader.GetString("EdicionNombre");
				EdicionActiva = reader.GetString("EdicionActiva");
				EdicionDePago = reader.GetString("EdicionDePago");
				EdicionOrden = reader.GetInt32("EdicionOrden");
				EdicionPorDefecto = reader.GetString("EdicionPorDefecto");
				EdicionPruebaDias = reader.GetInt32("EdicionPruebaDias");
				EdicionPruebaUsuarios = reader.GetInt32("EdicionPruebaUsuarios");
				EdicionDiasGracia = reader.GetInt32("EdicionDiasGracia");
				EdicionDiasBorrado = reader.GetInt32("EdicionDiasBorrado");
				EdicionDiasBorradoValidado = reader.GetInt32("EdicionDiasBorradoValidado");
				EdicionConDistribuidor = reader.GetString("EdicionConDistribuidor");
				EdicionMaximoUsuarios = reader.GetInt32("EdicionMaximoUsuarios");
		}

		public override void write()
		{
			// Text columns are wrapped in single quotes after Converter.fixString and numbers go
			// in bare; the column list and the values list must stay in the same order.
			string sql = "insert into productosediciones(ProductoCodigo,EdicionCodigo,EdicionNombre,EdicionActiva,EdicionDePago,EdicionOrden,EdicionPorDefecto,EdicionPruebaDias,EdicionPruebaUsuarios,EdicionDiasGracia,EdicionDiasBorrado,EdicionDiasBorradoValidado,EdicionConDistribuidor,EdicionMaximoUsuarios) values ('" + Converter.fixString(ProductoCodigo) + "','" + Converter.fixString(EdicionCodigo) + "','" + Converter.fixString(EdicionNombre) + "','" + Converter.fixString(EdicionActiva) + "','" + Converter.fixString(EdicionDePago) + "'," + NumberUtil.toString(EdicionOrden) + ",'" + Converter.fixString(EdicionPorDefecto) + "'," + NumberUtil.toString(EdicionPruebaDias) + "," + NumberUtil.toString(EdicionPruebaUsuarios) + "," + NumberUtil.toString(EdicionDiasGracia) + "," + NumberUtil.toString(EdicionDiasBorrado) + "," + NumberUtil.toString(EdicionDiasBorradoValidado) + ",'" + Converter.fixString(EdicionConDistribuidor) + "'," + NumberUtil.toString(EdicionMaximoUsuarios) + ")";
			write(sql);
		}

		public override void update()
		{
			// Rewrites every column including both key parts; because getWhereCondition compares
			// through upper, a field 'pro' still matches a stored 'PRO', and the stored code then
			// becomes 'pro'.
			string sql = "update productosediciones set " + "ProductoCodigo = '" + Converter.fixString(ProductoCodigo) + "', " + "EdicionCodigo = '" + Converter.fixString(EdicionCodigo) + "', " + "EdicionNombre = '" + Converter.fixString(EdicionNombre) + "', " + "EdicionActiva = '" + Converter.fixString(EdicionActiva) + "', " + "EdicionDePago = '" + Converter.fixString(EdicionDePago) + "', " + "EdicionOrden = " + NumberUtil.toString(EdicionOrden) + ", " + "EdicionPorDefecto = '" + Converter.fixString(EdicionPorDefecto) + "', " + "EdicionPruebaDias = " + NumberUtil.toString(EdicionPruebaDias) + ", " + "EdicionPruebaUsuarios = " + NumberUtil.toString(EdicionPruebaUsuarios) + ", " + "EdicionDiasGracia = " + NumberUtil.toString(EdicionDiasGracia) + ", " + "EdicionDiasBorrado = " + NumberUtil.toString(EdicionDiasBorrado) + ", " + "EdicionDiasBorradoValidado = " + NumberUtil.toString(EdicionDiasBorradoValidado) + ", " + "EdicionConDistribuidor = '" + Converter.fixString(EdicionConDistribuidor) + "', " + "EdicionMaximoUsuarios = " + NumberUtil.toString(EdicionMaximoUsuarios) + " where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql = "delete from productosediciones where " + getWhereCondition();
		  	delete(sql);
		}

		public bool Lock()
		{
			// for update nowait locks the matched row for the transaction and fails immediately,
			// rather than waiting, if another session already holds it.
			string sql = "select * from productosediciones where " + getWhereCondition() + " for update nowait";
		  	return read(sql);
		}

		public string getWhereCondition()
		{
			// Both key parts are compared through upper on each side, so codes match whatever
			// their letter case.
			string condition = "upper(ProductoCodigo) = upper('" + Converter.fixString(ProductoCodigo) + "') and upper(EdicionCodigo) = upper('" + Converter.fixString(EdicionCodigo) + "')";
		   	return condition;
		}
		public void setProductoCodigo(string ProductoCodigo)
		{
			this.ProductoCodigo = ProductoCodigo;
		}

		public void setEdicionCodigo(string EdicionCodigo)
		{
			this.EdicionCodigo = EdicionCodigo;
		}

		public void setEdicionNombre(string EdicionNombre)
		{
			this.EdicionNombre = EdicionNombre;
		}

		public void setEdicionActiva(string EdicionActiva)
		{
			this.EdicionActiva = EdicionActiva;
		}

		public void setEdicionDePago(string EdicionDePago)
		{
			this.EdicionDePago = EdicionDePago;
		}

		public void setEdicionOrden(int EdicionOrden)
		{
			this.EdicionOrden = EdicionOrden;
		}

		public void setEdicionPorDefecto(string EdicionPorDefecto)
		{
			this.EdicionPorDefecto = EdicionPorDefecto;
		}

		public void setEdicionPruebaDias(int EdicionPruebaDias)
		{
			this.EdicionPruebaDias = EdicionPruebaDias;
		}

		public void setEdicionPruebaUsuarios(int EdicionPruebaUsuarios)
		{
			this.EdicionPruebaUsuarios = EdicionPruebaUsuarios;
		}

		public void setEdicionDiasGracia(int EdicionDiasGracia)
		{
			this.EdicionDiasGracia = EdicionDiasGracia;
		}

		public void setEdicionDiasBorrado(int EdicionDiasBorrado)
		{
			this.EdicionDiasBorrado = EdicionDiasBorrado;
		}

		public void setEdicionDiasBorradoValidado(int EdicionDiasBorradoValidado)
		{
			this.EdicionDiasBorradoValidado = EdicionDiasBorradoValidado;
		}

		public void setEdicionConDistribuidor(string EdicionConDistribuidor)
		{
			this.EdicionConDistribuidor = EdicionConDistribuidor;
		}

		public void setEdicionMaximoUsuarios(int EdicionMaximoUsuarios)
		{
			this.EdicionMaximoUsuarios = EdicionMaximoUsuarios;
		}

		public string getProductoCodigo()
		{
			return ProductoCodigo;
		}

		public string getEdicionCodigo()
		{
			return EdicionCodigo;
		}

		public string getEdicionNombre()
		{
			return EdicionNombre;
		}

		public string getEdicionActiva()
		{
			return EdicionActiva;
		}

		public string getEdicionDePago()
		{
			return EdicionDePago;
		}

		public int getEdicionOrden()
		{
			return EdicionOrden;
		}

		public string getEdicionPorDefecto()
		{
			return EdicionPorDefecto;
		}

		public int getEdicionPruebaDias()
		{
			return EdicionPruebaDias;
		}

		public int getEdicionPruebaUsuarios()
		{
			return EdicionPruebaUsuarios;
		}

		public int getEdicionDiasGracia()
		{
			return EdicionDiasGracia;
		}

		public int getEdicionDiasBorrado()
		{
			return EdicionDiasBorrado;
		}

		public int getEdicionDiasBorradoValidado()
		{
			return EdicionDiasBorradoValidado;
		}

		public string getEdicionConDistribuidor()
		{
			return EdicionConDistribuidor;
		}

		public int getEdicionMaximoUsuarios()
		{
			return EdicionMaximoUsuarios;
		}
	}
}
