/*
 * Loads monedas rows into the container, one MonedasDataBase per row. read takes every row with no
 * order given, while readActivas takes only rows whose flag is exactly "S", sorted by MonedaOrden.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	public class MonedasDataBaseContainer : GenericDataBaseContainer
	{
		public MonedasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			read("select * from monedas");
		}

		/// <summary>
		/// The active currencies ("S"), in their list order.
		/// </summary>
		public void readActivas()
		{
			read("select * from monedas where MonedaActiva = 'S' order by MonedaOrden");
		}

		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				// Each element shares the container's database access.
				MonedasDataBase dataBase = new MonedasDataBase(dataBaseAccess);
				dataBase.load(reader);
				this.Add(dataBase);
			}
		}
	}
}
