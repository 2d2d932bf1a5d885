/*
 * Loads groups of article notes into a container, either every note or those of one article. The
 * query goes to the inherited read, and load turns each row into an ArticulosNotasDataBase sharing
 * this container's database access. deleteByArticulo removes all notes of an article at once.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	public class ArticulosNotasDataBaseContainer : GenericDataBaseContainer
	{		
		public ArticulosNotasDataBaseContainer (DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{			
		}
				
		public override void read()
		{ 
			String query = "select * from articulosnotas";
			read(query);
		}

		/// <summary>
		/// Loads every note of one article, in whatever order the database returns them.
		/// </summary>
		public void readByArticulo (Int64 idArticulo)
		{
			String query = "select * from articulosnotas where IdArticulo = " + NumberUtil.toString(idArticulo);
			read(query);
		}

		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{ 
				ArticulosNotasDataBase articulosNotasDataBase = new ArticulosNotasDataBase(dataBaseAccess);
				articulosNotasDataBase.load(reader);
				Add(articulosNotasDataBase);
			}
		}		
		
		public override void truncate()
		{ 
			String query = "truncate table articulosnotas";
			truncate(query); 
		}		

		/// <summary>
		/// Deletes all of the article's notes in one statement, without loading them first.
		/// </summary>
		public void deleteByArticulo (Int64 idArticulo)
		{
			String query = "delete from ARTICULOSNOTAS where IdArticulo = " + NumberUtil.toString(idArticulo);
			delete (query,false);
		}
	}
}		
