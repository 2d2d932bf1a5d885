/*
 * Maps one row of bddescompuestossubdescomp, the link placing descompuesto IdDescompuesto inside
 * IdDescompuestoPadre with a quantity, and builds the keyed SQL for that row. The key has three
 * parts, IdBaseDatos, IdDescompuestoPadre and IdDescompuesto, so one child may sit under many
 * parents. All three must be set before read, exists, update, delete or Lock.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Precios {
	public class BDDescompuestosSubDescompDataBase : GenericDataBaseElement {
		private string IdBaseDatos;
		private long IdDescompuestoPadre;
		private long IdDescompuesto;
		/// <summary>
		/// Link quantity; getTotalCosto in BDDescompuestosDataBase multiplies it by the child's
		/// PrecioCompra.
		/// </summary>
		private decimal Unidades;
		
		public BDDescompuestosSubDescompDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
			
		}
		
		public bool read() {
			string sql = "select * from " + "bddescompuestossubdescomp" + " where " + getWhereCondition();
			return read(sql);
		}
		
		public bool exists() {
			string sql = "select * from " + "bddescompuestossubdescomp" + " where " + getWhereCondition();
			return exists(sql);
		}
		
		internal override void load(NotNullDataReader reader) {
			IdBaseDatos = reader.GetString("IdBaseDatos");
			IdDescompuestoPadre = reader.GetInt64("IdDescompuestoPadre");
			IdDescompuesto = reader.GetInt64("IdDescompuesto");
			Unidades = reader.GetDecimal("Unidades");
		}
		
		public override void write() {
			string sql = "insert into " + "BDDESCOMPUESTOSSUBDESCOMP" + "(" + "IdBaseDatos" + "," + "IdDescompuestoPadre" + "," + "IdDescompuesto" + "," + "Unidades" + ") values (" + "'" + Converter.fixString(IdBaseDatos) + "'" + "," + NumberUtil.toString(IdDescompuestoPadre) + "," + NumberUtil.toString(IdDescompuesto) + "," + NumberUtil.toString(Unidades) + ")";
			write(sql, false);
		}
		
		/// <summary>
		/// The where clause uses the same fields as the set list, so the statement rewrites the
		/// link whose key the fields hold, and only Unidades can take a new value.
		/// </summary>
		public override void update() {
			string sql = "update " + "BDDESCOMPUESTOSSUBDESCOMP" + " set " + "IdBaseDatos" + " = " + "'" + Converter.fixString(IdBaseDatos) + "'" + ", " + "IdDescompuestoPadre" + " = " + NumberUtil.toString(IdDescompuestoPadre) + ", " + "IdDescompuesto" + " = " + NumberUtil.toString(IdDescompuesto) + ", " + "Unidades" + " = " + NumberUtil.toString(Unidades) + " where " + getWhereCondition();
			update(sql, false);
		}
		
		public override void delete() {
			string sql = "delete from " + "BDDESCOMPUESTOSSUBDESCOMP" + " where " + getWhereCondition();
			delete(sql, false);
		}
		
		/// <summary>
		/// Locks the link row without waiting, as Lock does for descompuestos.
		/// </summary>
		public bool Lock() {
			string sql = "select * from " + "bddescompuestossubdescomp" + " where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		public string getWhereCondition() {
			string result = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "' and IdDescompuestoPadre = " + NumberUtil.toString(IdDescompuestoPadre) + " and IdDescompuesto = " + NumberUtil.toString(IdDescompuesto);
			return result;
		}
		
		/// <summary>
		/// Highest child id among all links of the current database, not of one parent, so
		/// IdBaseDatos must be set first.
		/// </summary>
		public long getMaxIdDescompuesto() {
			string sql = "select max(" + "IdDescompuesto" + ") MAXIMO from " + "bddescompuestossubdescomp" + " where " + "IdBaseDatos" + " = " + "'" + Converter.fixString(IdBaseDatos)+ "'";
			return readLong(sql, "MAXIMO");
		}
		
		public void setIdBaseDatos(string IdBaseDatos) {
			this.IdBaseDatos = IdBaseDatos;
		}

		public void setIdDescompuestoPadre(long IdDescompuestoPadre) {
			this.IdDescompuestoPadre = IdDescompuestoPadre;
		}

		public void setIdDescompuesto(long IdDescompuesto) {
			this.IdDescompuesto = IdDescompuesto;
		}

		public void setUnidades(decimal Unidades) {
			this.Unidades = Unidades;
		}
		
		public string getIdBaseDatos() {
			return IdBaseDatos;
		}

		public long getIdDescompuestoPadre() {
			return IdDescompuestoPadre;
		}

		public long getIdDescompuesto() {
			return IdDescompuesto;
		}

		public decimal getUnidades() {
			return Unidades;
		}
	}
}
