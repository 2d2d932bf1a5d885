using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	/// <summary>
	/// One currency offered by the web shop (table monedas); MonedaActiva holds "S" for an active
	/// currency and MonedaOrden its place in the lists.
	/// </summary>
	public class MonedasDataBase : GenericDataBaseElement
	{
		private string MonedaCodigo;
		private string MonedaNombre;
		private string MonedaActiva;
		private int MonedaOrden;

		public MonedasDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			return read("select * from monedas where " + getWhereCondition());
		}

		public bool exists()
		{
			return exists("select * from monedas where " + getWhereCondition());
		}

		internal override void load(NotNullDataReader reader)
		{
			MonedaCodigo = reader.GetString("MonedaCodigo");
			MonedaNombre = reader.GetString("MonedaNombre");
			MonedaActiva = reader.GetString("MonedaActiva");
			MonedaOrden = reader.GetInt32("MonedaOrden");
		}

		public override void write()
		{
			write("insert into monedas(MonedaCodigo,MonedaNombre,MonedaActiva,MonedaOrden) values ('" + Converter.fixString(MonedaCodigo) + "','" + Converter.fixString(MonedaNombre) + "','" + Converter.fixString(MonedaActiva) + "'," + MonedaOrden + ")");
		}

		public override void update()
		{
			update("update monedas set MonedaNombre = '" + Converter.fixString(MonedaNombre) + "', MonedaActiva = '" + Converter.fixString(MonedaActiva) + "', MonedaOrden = " + MonedaOrden + " where " + getWhereCondition());
		}

		public override void delete()
		{
			delete("delete from monedas where " + getWhereCondition());
		}

		public bool Lock()
		{
			return read("select * from monedas where " + getWhereCondition() + " for update nowait");
		}

		public string getWhereCondition()
		{
			return "MonedaCodigo = '" + Converter.fixString(MonedaCodigo) + "'";
		}

		public void setMonedaCodigo(string MonedaCodigo) { this.MonedaCodigo = MonedaCodigo; }
		public void setMonedaNombre(string MonedaNombre) { this.MonedaNombre = MonedaNombre; }
		public void setMonedaActiva(string MonedaActiva) { this.MonedaActiva = MonedaActiva; }
		public void setMonedaOrden(int MonedaOrden) { this.MonedaOrden = MonedaOrden; }

		public string getMonedaCodigo() { return this.MonedaCodigo; }
		public string getMonedaNombre() { return this.MonedaNombre; }
		public string getMonedaActiva() { return this.MonedaActiva; }
		public int getMonedaOrden() { return this.MonedaOrden; }
	}
}
