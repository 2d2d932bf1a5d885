/*
 * Loads sets of planunitario rows. Each query method builds a select for the inherited read, and
 * load turns every row of a reader into a PLANUNITARIODataBase added to this container. Queries
 * fetch all rows, a prefix search, the rows of one CodObra and CodPresupuesto, or those further
 * narrowed by CodDescomp and IdVersion.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	public class PLANUNITARIODataBaseContainer : GenericDataBaseContainer
	{
		public PLANUNITARIODataBaseContainer(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public override void read()
		{
			string sSQL = "select * from planunitario";
			read(sSQL);
		}

		public void readByDesc(string searchText, int rows)
		{
			string sSQL = "select * from planunitario";
			// searchText must not be null; an empty string means no where clause. Example: AB with
			// rows 5 matches any row where one of the six listed columns starts with AB, capped at
			// five by selectTopRows.
			if (searchText.Length > 0)
			{
				sSQL = sSQL + " where CodObra like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or CodPresupuesto like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or CodCapitulo like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or CodDescomp like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or CodUnitario like '" + Converter.fixString(searchText) + "%'";
				sSQL = sSQL + " or DescUnitario like '" + Converter.fixString(searchText) + "%'";
			}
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
				// Creates one new element per row, sharing this container's access object.
				PLANUNITARIODataBase planunitario = new PLANUNITARIODataBase(dataBaseAccess);
				planunitario.load(reader);
				Add(planunitario);
			}
		}

		public override void truncate()
		{
			string sSQL = "truncate table planunitario";
			truncate(sSQL);
		}

        /// <summary>
        /// A partir del codigo de una Obra.
        /// Recupera todos los unitarios definidos en los captitulos.
        /// </summary>
        public void getPlanificObra(string codObra, string codPresupuesto)
        {
            string sSQl = "select * from planunitario";
            sSQl = sSQl + " where CodObra = '" + Converter.fixString(codObra) + "'";
            // There is no IdVersion filter, so rows from every version of that CodObra and
            // CodPresupuesto come back together.
            sSQl = sSQl + " and CodPresupuesto = '" + Converter.fixString(codPresupuesto) + "'";

            read(sSQl);
        }

        public void getUnitarioObraDescompuesto(string codObra, string codPresupuesto, string codDescomp,int codVersion)
        {
            string sSQl = "select * from planunitario";
            sSQl = sSQl + " where CodObra = '" + Converter.fixString(codObra) + "'";
            sSQl = sSQl + " and CodPresupuesto = '" + Converter.fixString(codPresupuesto) + "'";
            // CodCapitulo is not filtered, so a CodDescomp found under several CodCapitulo values
            // returns all of them.
            sSQl = sSQl + " and CodDescomp = '" + Converter.fixString(codDescomp) + "'";
            sSQl = sSQl + " and IdVersion = '" + codVersion.ToString() + "'";

            read(sSQl);
    
        }
	}
}
