/*
 * Maps one row of monedas to four fields, keyed by MonedaCodigo alone. read, exists, Lock and
 * delete select by that code through getWhereCondition and getWhereParameters. write and update
 * send all four values through getValueParameters, which adds the name, the active flag and the
 * order to the key dictionary. load fills the fields from a reader row.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	/// <summary>
	/// One currency offered by the web shop (table monedas); MonedaActiva holds "S" for an active
	/// currency and MonedaOrden its place in the lists.
	/// </summary>
	public class MonedasDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// The key; set it before read, exists, Lock, update or delete.
		/// </summary>
		private string MonedaCodigo;
		private string MonedaNombre;
		/// <summary>
		/// Compared as exact text: any value other than "S", lower-case "s" included, leaves the
		/// currency out of readActivas.
		/// </summary>
		private string MonedaActiva;
		private int MonedaOrden;

		public MonedasDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public bool read()
		{
			return read("select * from monedas where " + getWhereCondition(), getWhereParameters());
		}

		public bool exists()
		{
			return exists("select * from monedas where " + getWhereCondition(), getWhereParameters());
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
			write("insert into monedas(MonedaCodigo,MonedaNombre,MonedaActiva,MonedaOrden) values (:MonedaCodigo,:MonedaNombre,:MonedaActiva,:MonedaOrden)", getValueParameters());
		}

		public override void update()
		{
			// The code is the only column left unchanged; every other column is rewritten whether
			// or not its value changed.
			update("update monedas set MonedaNombre = :MonedaNombre, MonedaActiva = :MonedaActiva, MonedaOrden = :MonedaOrden where " + getWhereCondition(), getValueParameters());
		}

		public override void delete()
		{
			delete("delete from monedas where " + getWhereCondition(), getWhereParameters());
		}

		public bool Lock()
		{
			// "for update nowait" locks the row for the running transaction and fails at once when
			// another session holds it.
			return read("select * from monedas where " + getWhereCondition() + " for update nowait", getWhereParameters());
		}

		/// <summary>The key condition; its value comes from getWhereParameters.</summary>
		public string getWhereCondition()
		{
			return "MonedaCodigo = :MonedaCodigo";
		}

		public Dictionary<string, object> getWhereParameters()
		{
			return new Dictionary<string, object> { { ":MonedaCodigo", MonedaCodigo } };
		}

		private Dictionary<string, object> getValueParameters()
		{
			// A new dictionary on each call, so the three value entries never meet entries left by
			// an earlier call.
			Dictionary<string, object> parameters = getWhereParameters();
			parameters.Add(":MonedaNombre", MonedaNombre);
			parameters.Add(":MonedaActiva", MonedaActiva);
			parameters.Add(":MonedaOrden", MonedaOrden);
			return parameters;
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
