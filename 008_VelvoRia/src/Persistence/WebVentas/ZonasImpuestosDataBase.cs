/*
 * Maps one row of the zonasimpuestos table, keyed by ZonaCodigo alone, and reads, inserts,
 * updates, deletes or locks it by building SQL text. Callers must set ZonaCodigo before calling
 * read, exists, update, delete or Lock, because getWhereCondition builds every WHERE clause from
 * it. load fills all five fields from a reader row that its caller has already positioned.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
	public class ZonasImpuestosDataBase: GenericDataBaseElement
	{
		private string ZonaCodigo;
		private string ZonaNombre;
		private string ZonaAplicaIVA;
		private decimal ZonaPorcentajeIVA;
		private string ZonaValidaIdFiscal;

		public ZonasImpuestosDataBase(DataBaseAccess dataBaseAccess):
			base(dataBaseAccess)
		{
		}

		public bool read()
		{
			string strSql = "select * from zonasimpuestos where " + this.getWhereCondition();
			return this.read(strSql);
		}

		public bool exists()
		{
			string strSql = "select * from zonasimpuestos where " + this.getWhereCondition();
			return this.exists(strSql);
		}

		/// <summary>
		/// Copies the reader's current row without calling Read, overwriting any values set
		/// earlier, ZonaCodigo included.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			this.ZonaCodigo = reader.GetString("ZonaCodigo");
			this.ZonaNombre = reader.GetString("ZonaNombre");
			this.ZonaAplicaIVA = reader.GetString("ZonaAplicaIVA");
			this.ZonaPorcentajeIVA = reader.GetDecimal("ZonaPorcentajeIVA");
			this.ZonaValidaIdFiscal = reader.GetString("ZonaValidaIdFiscal");
		}

		public override void write()
		{
			// Values follow the column order. The one decimal goes in unquoted through
			// NumberUtil.toString, and the strings are quoted after Converter.fixString.
			string strSql =
				"insert into zonasimpuestos(" +
				"ZonaCodigo,ZonaNombre,ZonaAplicaIVA,ZonaPorcentajeIVA,ZonaValidaIdFiscal) values ('" +
				Converter.fixString(this.ZonaCodigo) + "','" +
				Converter.fixString(this.ZonaNombre) + "','" +
				Converter.fixString(this.ZonaAplicaIVA) + "'," +
				NumberUtil.toString(this.ZonaPorcentajeIVA) + ",'" +
				Converter.fixString(this.ZonaValidaIdFiscal) + "')";
			this.write(strSql);
		}

		public override void update()
		{
			// ZonaCodigo is both rewritten and used in the WHERE clause from the same field, so
			// the statement can only update the row whose code this object currently holds.
			string strSql =
				"update zonasimpuestos set " +
				"ZonaCodigo = '" + Converter.fixString(this.ZonaCodigo) + "', " +
				"ZonaNombre = '" + Converter.fixString(this.ZonaNombre) + "', " +
				"ZonaAplicaIVA = '" + Converter.fixString(this.ZonaAplicaIVA) + "', " +
				"ZonaPorcentajeIVA = " + NumberUtil.toString(this.ZonaPorcentajeIVA) + ", " +
				"ZonaValidaIdFiscal = '" + Converter.fixString(this.ZonaValidaIdFiscal) + "' where " + this.getWhereCondition();
			this.update(strSql);
		}

		public override void delete()
		{
			string strSql = "delete from zonasimpuestos where " + this.getWhereCondition();
			this.delete(strSql);
		}

		public bool Lock()
		{
			// Locks the zone's row. Because of nowait, the database reports an error at once if
			// the row is already locked.
			string strSql = "select * from zonasimpuestos where " + this.getWhereCondition() + " for update nowait";
			return this.read(strSql);
		}

		public string getWhereCondition()
		{
			// Only the code is escaped and compared, so two rows with the same ZonaCodigo would
			// both be hit by update and delete.
			string strSql = "ZonaCodigo = '" + Converter.fixString(this.ZonaCodigo) + "'";
			return strSql;
		}

		/// <summary>
		/// Setters change only the in-memory fields. Setting ZonaCodigo changes which row every
		/// keyed operation addresses.
		/// </summary>
		public void setZonaCodigo(string ZonaCodigo)
		{
			this.ZonaCodigo = ZonaCodigo;
		}

		public void setZonaNombre(string ZonaNombre)
		{
			this.ZonaNombre = ZonaNombre;
		}

		public void setZonaAplicaIVA(string ZonaAplicaIVA)
		{
			this.ZonaAplicaIVA = ZonaAplicaIVA;
		}

		public void setZonaPorcentajeIVA(decimal ZonaPorcentajeIVA)
		{
			this.ZonaPorcentajeIVA = ZonaPorcentajeIVA;
		}

		public void setZonaValidaIdFiscal(string ZonaValidaIdFiscal)
		{
			this.ZonaValidaIdFiscal = ZonaValidaIdFiscal;
		}

		public string getZonaCodigo()
		{
			return this.ZonaCodigo;
		}

		public string getZonaNombre()
		{
			return this.ZonaNombre;
		}

		public string getZonaAplicaIVA()
		{
			return this.ZonaAplicaIVA;
		}

		public decimal getZonaPorcentajeIVA()
		{
			return this.ZonaPorcentajeIVA;
		}

		public string getZonaValidaIdFiscal()
		{
			return this.ZonaValidaIdFiscal;
		}
	}
}
