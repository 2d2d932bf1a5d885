/*
 * Maps one row of productosedicionesfunciones, whose identity is the three codes ProductoCodigo,
 * EdicionCodigo and FuncionCodigo. read, exists, update, delete and Lock each build their WHERE
 * clause from getWhereCondition over the current fields. Callers must therefore set all three
 * codes through the setters before using them. load fills the same fields from a reader, and write
 * inserts them as a new row.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosEdicionesFuncionesDataBase : GenericDataBaseElement
	{
		private String ProductoCodigo;
        private String EdicionCodigo;
        private String FuncionCodigo;
		
		public ProductosEdicionesFuncionesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public Boolean read()
		{
			String sql = "select * from productosedicionesfunciones where " + getWhereCondition();
			return read(sql);
		}

		public Boolean exists()
		{
			String sql = "select * from productosedicionesfunciones where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Reads the columns by name. A renamed column must change here and in write, update and
		/// getWhereCondition together.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			this.ProductoCodigo = reader.GetString("ProductoCodigo");
            this.EdicionCodigo = reader.GetString("EdicionCodigo");
            this.FuncionCodigo = reader.GetString("FuncionCodigo");
		}

		public override void write()
		{
			String sql = "insert into productosedicionesfunciones";
			sql+= "(ProductoCodigo,";
            sql += "EdicionCodigo,";
            sql += "FuncionCodigo)";
			sql+= " values (";
			sql+= "'" + Converter.fixString(this.ProductoCodigo) + "',";
			sql+= "'" + Converter.fixString(this.EdicionCodigo) + "',";
            sql += "'" + Converter.fixString(this.FuncionCodigo) + "')";
			write(sql);
		}

		/// <summary>
		/// The SET values and the WHERE clause come from the same three fields, and all three form
		/// the key. The matched row is therefore rewritten with the values it already holds.
		/// </summary>
		public override void update()
		{
			String sql = "update productosedicionesfunciones set ";
			sql+= "ProductoCodigo = '" + Converter.fixString(this.ProductoCodigo) + "',";
            sql += "EdicionCodigo = '" + Converter.fixString(this.EdicionCodigo) + "',";
            sql += "FuncionCodigo = '" + Converter.fixString(this.FuncionCodigo) + "'";
			sql+= " where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			String sql = "delete from productosedicionesfunciones where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// for update nowait asks Oracle to lock the matching row until the transaction ends. If
		/// another session already holds the lock, it fails at once instead of waiting.
		/// </summary>
		public Boolean Lock()
		{
			String sql = "select * from productosedicionesfunciones where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// Each code goes through Converter.fixString and is quoted, and the parts are joined with
		/// and, so a row must match all three.
		/// </summary>
		public String getWhereCondition()
		{
			String whereCondition = "ProductoCodigo = '" + Converter.fixString(this.ProductoCodigo) + "' and ";
            whereCondition += "EdicionCodigo = '" + Converter.fixString(this.EdicionCodigo) + "' and ";
            whereCondition += "FuncionCodigo = '" + Converter.fixString(this.FuncionCodigo) + "'";
			return whereCondition;
		}

		public void setProductoCodigo(String ProductoCodigo)
		{
			this.ProductoCodigo = ProductoCodigo;
		}

        public void setEdicionCodigo(String EdicionCodigo)
        {
            this.EdicionCodigo = EdicionCodigo;
        }

        public void setFuncionCodigo(String FuncionCodigo)
        {
            this.FuncionCodigo = FuncionCodigo;
        }

		public String getProductoCodigo()
		{
			return ProductoCodigo;
		}

        public String getEdicionCodigo()
        {
            return EdicionCodigo;
        }

        public String getFuncionCodigo()
        {
            return FuncionCodigo;
        }
	}
}
