/*
 * Maps one row of the promociones table, keyed by PromocionCodigo alone. read, exists, update,
 * delete and Lock each build their WHERE clause from getWhereCondition, so the code must be set
 * before any of them. write inserts every field as a new row. load fills every field from a
 * reader. PromocionCondiciones is stored and read as plain text like the other fields.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
	public class PromocionesDataBase : GenericDataBaseElement
	{
		private String PromocionCodigo;
        private String PromocionNombre;
        private String PromocionTipo;
        private String PromocionActiva;
        private String PromocionCondiciones;
		
		public PromocionesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Builds the query from the current code. The loaded values replace the fields through
		/// load.
		/// </summary>
		public Boolean read()
		{
			String sql = "select * from promociones where " + getWhereCondition();
			return read(sql);
		}

		public Boolean exists()
		{
			String sql = "select * from promociones where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Reads the columns by name. Renaming a column breaks this mapping as well as write and
		/// update.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			this.PromocionCodigo = reader.GetString("PromocionCodigo");
            this.PromocionNombre = reader.GetString("PromocionNombre");
            this.PromocionTipo = reader.GetString("PromocionTipo");
            this.PromocionActiva = reader.GetString("PromocionActiva");
            this.PromocionCondiciones = reader.GetString("PromocionCondiciones");
		}

		/// <summary>
		/// Every field is quoted and passed through Converter.fixString, including PromocionActiva,
		/// so the flag is stored as text.
		/// </summary>
		public override void write()
		{
			String sql = "insert into promociones";
			sql+= "(PromocionCodigo,";
            sql += "PromocionNombre,";
            sql += "PromocionTipo,";
            sql += "PromocionActiva,";
            sql += "PromocionCondiciones)";
			sql+= " values (";
			sql+= "'" + Converter.fixString(this.PromocionCodigo) + "',";
			sql+= "'" + Converter.fixString(this.PromocionNombre) + "',";
            sql += "'" + Converter.fixString(this.PromocionTipo) + "',";
            sql += "'" + Converter.fixString(this.PromocionActiva) + "',";
            sql += "'" + Converter.fixString(this.PromocionCondiciones) + "')";
			write(sql);
		}

		/// <summary>
		/// The WHERE clause matches on the current PromocionCodigo, so update cannot change the
		/// code: the SET assigns it the value the row already has. Name, type, active flag and
		/// conditions are overwritten from the fields.
		/// </summary>
		public override void update()
		{
			String sql = "update promociones set ";
			sql+= "PromocionCodigo = '" + Converter.fixString(this.PromocionCodigo) + "',";
            sql += "PromocionNombre = '" + Converter.fixString(this.PromocionNombre) + "',";
            sql += "PromocionTipo = '" + Converter.fixString(this.PromocionTipo) + "',";
            sql += "PromocionActiva = '" + Converter.fixString(this.PromocionActiva) + "',";
            sql += "PromocionCondiciones = '" + Converter.fixString(this.PromocionCondiciones) + "'";
			sql+= " where " + getWhereCondition();
			update(sql);
		}

		/// <summary>
		/// Deletes at most the one row whose code equals the current field.
		/// </summary>
		public override void delete()
		{
			String sql = "delete from promociones where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// for update nowait asks Oracle to lock the matching row until the transaction ends. If
		/// another session holds the lock, it fails immediately instead of waiting.
		/// </summary>
		public Boolean Lock()
		{
			String sql = "select * from promociones where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// Only the code is compared, so promotions may share a name, type or any other value.
		/// </summary>
		public String getWhereCondition()
		{
			String whereCondition = "PromocionCodigo = '" + Converter.fixString(this.PromocionCodigo) + "'";
			return whereCondition;
		}

		public void setPromocionCodigo(String PromocionCodigo)
		{
			this.PromocionCodigo = PromocionCodigo;
		}

        public void setPromocionNombre(String PromocionNombre)
        {
            this.PromocionNombre = PromocionNombre;
        }

        public void setPromocionTipo(String PromocionTipo)
        {
            this.PromocionTipo = PromocionTipo;
        }

        public void setPromocionActiva(String PromocionActiva)
        {
            this.PromocionActiva = PromocionActiva;
        }

        public void setPromocionCondiciones(String PromocionCondiciones)
        {
            this.PromocionCondiciones = PromocionCondiciones;
        }

		public String getPromocionCodigo()
		{
			return PromocionCodigo;
		}

        public String getPromocionNombre()
        {
            return PromocionNombre;
        }

        public String getPromocionTipo()
        {
            return PromocionTipo;
        }

        public String getPromocionActiva()
        {
            return PromocionActiva;
        }

        public String getPromocionCondiciones()
        {
            return PromocionCondiciones;
        }
	}
}
