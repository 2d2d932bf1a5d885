/*
 * Loads groups of articulosempresas rows into a container. Each read variant builds a select and
 * passes it to the inherited read. That read calls load, which turns every row into an
 * ArticulosEmpresasDataBase sharing this container's database access.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
	public class ArticulosEmpresasDataBaseContainer : GenericDataBaseContainer
	{		
		public ArticulosEmpresasDataBaseContainer (DataBaseAccess dataBaseAccess) : 
			base(dataBaseAccess)
		{			
		}
				
		public override void read()
		{ 
			String query = "select * from articulosempresas";
			read(query);
		}

		/// <summary>
		/// Loads every EmibCod row of one article.
		/// </summary>
		public void readByArticulo(Int64 idArticulo)
		{
			String query = "select * from articulosempresas where IdArticulo = " + NumberUtil.toString(idArticulo);
			read(query);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Each pass creates a fresh element and lets it copy the row the reader was just
			// advanced to.
			while (reader.Read())
			{ 
				ArticulosEmpresasDataBase articulosEmpresasDataBase = new ArticulosEmpresasDataBase(dataBaseAccess);
				articulosEmpresasDataBase.load(reader);
				Add(articulosEmpresasDataBase);
			}
		}		
		
		public override void truncate()
		{ 
			String query = "truncate table articulosempresas";
			truncate(query); 
		}		

		/// <summary>
		/// Removes all rows of the given article in one statement, without loading them first.
		/// </summary>
		public void deleteByArticulo (Int64 idArticulo)
		{
			String query = "delete from ARTICULOSEMPRESAS where IdArticulo = " + NumberUtil.toString(idArticulo);
			delete (query,false);
		}
	}
}		
