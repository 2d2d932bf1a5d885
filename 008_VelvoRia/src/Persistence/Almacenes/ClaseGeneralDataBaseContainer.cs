/*
 * Loads lists of clasegeneral rows for search and paging. Each method builds a select and may add
 * a text filter that ignores case and accents, and a filter on Activo. The query goes to the
 * inherited read, readPagination or readInt, and load turns every row into a ClaseGeneralDataBase.
 * Each count method uses the same filter as its paging partner, so totals and pages agree.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Almacenes
{
	public class ClaseGeneralDataBaseContainer : GenericDataBaseContainer
	{		
		public ClaseGeneralDataBaseContainer (DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{			
		}
				
		public override void read()
		{ 
			String query = "select * from clasegeneral";
			read(query);
		}		

		/// <summary>
		/// An empty searchText selects every row, and a rows value of zero or less applies no
		/// limit.
		/// </summary>
		public void readByDesc(String searchText,int rows)
		{
			String query = "select * from clasegeneral";
			if (searchText.Length > 0 )
			{
				// Both sides are uppercased and stripped of accents, so a search for ú becomes %U%
				// and matches any Nombre with u, ú or ü. The text may also match the Activo
				// column.
				query = query + " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}

			if (rows > 0)
			{
				query = DBFormatter.selectTopRows(query,rows);
			}
			read(query);
		}

		/// <summary>
		/// Uses the same Nombre-or-Activo filter as readByFilterAndPagination, giving the total
		/// behind its pages.
		/// </summary>
		public int countByFilter(String searchText)
		{
			String query = "select count(*) as cantidad from clasegeneral";
			if (searchText.Length > 0)
			{
				query = query + " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(query,"cantidad");
		}

		public void readByFilterAndPagination(String searchText,int begin,int end)
		{
			String query = "select * from clasegeneral";
			if (searchText.Length > 0)
			{
				query = query + " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(query,begin,end);
		}

		/// <summary>
		/// Counts rows with Activo S when activo is true and N otherwise, narrowed by Nombre only.
		/// It pairs with readByFiltroAndEstadoPagination.
		/// </summary>
		public int countByFiltroAndEstado(String searchText, bool activo)
		{            
			String query = "select count(*) as total from clasegeneral ";
			if (activo)
                query += "where Activo = 'S' ";
            else
                query += "where Activo = 'N' "; 
			if (searchText.Length > 0)
			{
				// Joined with and because the Activo condition already opened the where clause.
				query = query + " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(query,"total");
		}

		public void readByFiltroAndEstadoPagination(String searchText, bool activo, int begin, int end)
		{
			String query = " select * from clasegeneral ";
            if (activo)
                query += "where Activo = 'S' ";
            else
                query += "where Activo = 'N' ";
            if (searchText.Length > 0)
			{
				query = query + " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
            // Rows are sorted by Nombre before paging, so the pages follow name order.
            query += " order by Nombre ";
            // An end of -1 skips paging and loads every matching row.
            if (end == -1)
            {
                read(query);
                return;
            }
			readPagination(query,begin,end);
		}

		internal override void load (NotNullDataReader reader)
		{
			// Each row becomes its own element that shares this container's database access.
			while (reader.Read())
			{ 
				ClaseGeneralDataBase claseGeneralDataBase = new ClaseGeneralDataBase(dataBaseAccess);
				claseGeneralDataBase.load(reader);
				Add(claseGeneralDataBase);
			}
		}		
		
		public override void truncate()
		{ 
			String query = "truncate table clasegeneral";
			truncate(query); 
		}		 
	}
}		
