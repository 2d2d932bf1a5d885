/*
 * Builds SQL text for the promociones table and passes it to the inherited read, readInt,
 * readPagination and truncate helpers, whose loop calls load to turn each result row into a
 * PromocionesDataBase element held by this container. The three search methods append the same
 * five-column filter, which ignores case and accents. Because countByFilter and
 * readByFilterAndPagination each build their own copy of that filter, a count and the page it
 * describes cover the same rows only while both copies stay identical.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;


namespace VelvoRia.Persistence.WebVentas
{
	public class PromocionesDataBaseContainer : GenericDataBaseContainer
	{
		public PromocionesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{		
		}
		
		public override void read()
		{
			string expressionSQL = "select * from promociones";
			read (expressionSQL);			
		}
		
		/// <summary>
		/// An empty searchText leaves the query unfiltered, and rows of zero or less leaves it
		/// unlimited. A null searchText throws at the Length check before any SQL is built.
		/// </summary>
		public void readByDesc(string searchText, int rows)
		{
			string expressionSQL = "select * from promociones";

			if( searchText.Length > 0 )
			{
				// Both sides pass through upper and translate, so a stored "PIÑA" and a typed
				// "pina" both become "PINA" and match. The surrounding % signs let the text match
				// anywhere inside the column.
				expressionSQL += " where translate(upper(PromocionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionActiva),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionCondiciones),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			if( rows > 0 )
			{
				// The limit is applied only after the where clause is complete, so DBFormatter
				// receives the whole filtered statement.
				expressionSQL = DBFormatter.selectTopRows(expressionSQL,rows);
			}
			read (expressionSQL);			
		}		
		
		/// <summary>
		/// The alias cantidad must match the column name passed to readInt, or the count cannot be
		/// read back.
		/// </summary>
		public int countByFilter(string searchText)
		{
			string expressionSQL = "select count(*) as cantidad from promociones";
			
			if( searchText.Length > 0 )
			{
				expressionSQL += " where translate(upper(PromocionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionActiva),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionCondiciones),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			return readInt (expressionSQL,"cantidad");			
		}

		/// <summary>
		/// begin and end go unchanged to readPagination. The statement has no order by clause, so
		/// any ordering of the pages is decided there or by the database.
		/// </summary>
		public void readByFilterAndPagination(string searchText, int begin, int end)
		{
			string expressionSQL = "select * from promociones";

			if( searchText.Length > 0 )
			{
				expressionSQL += " where translate(upper(PromocionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionActiva),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				expressionSQL += " or translate(upper(PromocionCondiciones),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+VelvoRia.Persistence.Util.Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			readPagination (expressionSQL, begin, end);			
		}		
		
		
		/// <summary>
		/// Each row becomes a new element that shares this container's dataBaseAccess and reads its
		/// own columns from the reader's current row before being added.
		/// </summary>
		internal override void load (NotNullDataReader reader)
		{	        
			while (reader.Read())
			{
				PromocionesDataBase dataBaseElement = new PromocionesDataBase(dataBaseAccess);
				dataBaseElement.load(reader);
				Add(dataBaseElement);            
			}
		}	
		
		
		public override void truncate()
		{
			string expressionSQL = "truncate table promociones";
			truncate(expressionSQL);			
		}		
		
		
	}
}
