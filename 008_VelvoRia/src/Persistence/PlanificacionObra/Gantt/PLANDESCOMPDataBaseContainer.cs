/*
 * Loads sets of plandescomp rows. Each query method builds a select for the inherited read, and
 * load turns every row of a reader into a PLANDESCOMPDataBase added to this container.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	public class PLANDESCOMPDataBaseContainer : GenericDataBaseContainer
	{
		public PLANDESCOMPDataBaseContainer(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sSQL = "select * from plandescomp";
			read(sSQL);
		}

		public void readByDesc(string searchText, int rows)
		{
			string sSQL = "select * from plandescomp";
			// searchText must not be null, because its Length is read. An empty string leaves out
			// the where clause and matches every row. Otherwise a row qualifies when any of eight
			// text columns starts with the text.
			if (searchText.Length > 0)
			{
				sSQL = sSQL + " where CodObra like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or CodPresupuesto like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or CodCapitulo like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or CodDescomp like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or DescDescomp like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or Predecesora like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or Demora like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or Medida like '" + Converter.fixString(searchText) + "%'";
			}
			// A rows value of zero or less means no cap. Otherwise selectTopRows limits the
			// statement after filtering.
			if (rows > 0)
			{
				sSQL = DBFormatter.selectTopRows(sSQL, rows);
			}
			read(sSQL);
		}

		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				// Each element shares this container's access object; an empty result adds
				// nothing.
				PLANDESCOMPDataBase plandescomp = new PLANDESCOMPDataBase(dataBaseAccess);
				plandescomp.load(reader);
				Add(plandescomp);
			}
		}

		public override void truncate()
		{
			// Empties the whole plandescomp table, not only the rows held here.
			string sSQL = "truncate table plandescomp";
			truncate(sSQL);
		}

        /// <summary>
        /// A partir del codigo de una Obra.
        /// Recupera todos los descompuestos definidos en el capitulo.
        /// </summary>
        public void getPlanifDescomObraCapitulo(string codObra, string codPresupuesto, string codCapitulo,int codVersion)
        {
            string sSQl = "select * from plandescomp";
            sSQl = sSQl + " where CodObra = '" + Converter.fixString(codObra) + "'";
            sSQl = sSQl + " and CodCapitulo = '" + Converter.fixString(codCapitulo) + "'";
            sSQl = sSQl + " and CodPresupuesto = '" + Converter.fixString(codPresupuesto) + "'";
            // CodDescomp and CodCotrato are not filtered, so every row under the four given values
            // is loaded.
            sSQl = sSQl + " and IdVersion = '" + codVersion.ToString() + "'";

            read(sSQl);
        }
	}
}
