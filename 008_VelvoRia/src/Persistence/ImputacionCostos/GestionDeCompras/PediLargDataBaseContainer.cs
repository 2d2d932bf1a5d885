/*
 * Loads PEDILARG rows into a collection of PediLargDataBase elements, either the whole table or
 * the lines of one company's order, and can empty the table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{
	public class PediLargDataBaseContainer : GenericDataBaseContainer
	{
		public PediLargDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{ 
		}

		public override void read()
        {
			string sql = "select * from PEDILARG";
		    read(sql);
		}

        /// <summary>
        /// Returns the lines for one PEEMP and PECONT pair, ordered by PELCODDES.
        /// </summary>
        public void read(string empresa, long pedido)
        {
            string sql = "select * from PEDILARG where PEEMP = '" + Converter.fixString(empresa) + "' and PECONT = " + NumberUtil.toString(pedido) + " ORDER BY PELCODDES";
            read(sql);
        }

        /// <summary>
        /// One element per reader row, each sharing this container's dataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader)
		{
			while (reader.Read()) 
			{
				PediLargDataBase pediLargDataBase = new PediLargDataBase(dataBaseAccess);
				pediLargDataBase.load(reader);
				Add(pediLargDataBase);
			}
		}

		public override void truncate()
		{
			string sql = "truncate table PEDILARG";
			truncate(sql);
		}

	}
}
