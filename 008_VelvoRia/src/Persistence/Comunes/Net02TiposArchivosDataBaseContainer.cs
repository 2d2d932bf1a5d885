/*
 * Loads rows of the net02tiposarchivos table into this container and counts or empties them. The
 * rows can be all rows, rows whose DESCRIPCION or VENCIMIENTO contains a search text, or a page of
 * those rows. Each method builds an SQL string and passes it to the inherited read,
 * readPagination, readInt or truncate. The base then hands a reader to load, which turns each row
 * into a Net02TiposArchivosDataBase element and adds it. readByDesc, countByDesc and
 * readByDescPagination build the same filter text, so the count and the reads select rows by the
 * same rule.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
	/***************************************************************
	 * Container class: contains a collection of Net02tiposarchivos struct
	 * 
	 * Date: 08-ene-2009 17:29:51
	***************************************************************/
	
	public class Net02TiposArchivosDataBaseContainer: GenericDataBaseContainer
	{
	
	  /**
	   * [constructor]
	   * @param dataBaseAccess is an factory object that give access to the database
	   */
		public Net02TiposArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		
		/**
		 * This method read all Net02tiposarchivos and store in the current data base container
		 */
		public override void read()
		{
			string relationCriteria = "select * from net02tiposarchivos";
		
			read(relationCriteria);
		}
		
		public void readByDesc(String searchText,int rows)
		{
			string relationCriteria = "select * from net02tiposarchivos";
			
			// An empty search text adds no where clause, so every row matches. searchText must not
			// be null, because Length is read directly.
			if(searchText.Length >0)
			{
				// Both sides are upper-cased and have accented vowels and Ñ mapped to plain
				// letters, so "camión" matches "CAMION". The surrounding % signs make this a
				// substring match.
				relationCriteria+=" where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// Joined with OR, so a row matches when either column contains the text.
				relationCriteria+=" or translate(upper(VENCIMIENTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			//Comprobar si el número de registros a mostrar
			//debe estar limitado
			if(rows > 0)
				relationCriteria = DBFormatter.selectTopRows(relationCriteria,rows);
			
			read(relationCriteria);	
		}
		
		internal override void load(NotNullDataReader reader)
		{
			// Each row gets a new element that shares this container's dataBaseAccess; the
			// element's own load copies the columns.
			while(reader.Read())
			{
				Net02TiposArchivosDataBase net02tiposarchivos = new Net02TiposArchivosDataBase(dataBaseAccess);
				net02tiposarchivos.load(reader);
				Add(net02tiposarchivos);
			}      
		}
		
		public override void truncate()
		{
			string relationCriteria = "truncate table net02tiposarchivos";
		
			truncate(relationCriteria);
		}
		
		public int countByDesc(string searchText)
		{
			string query = "select count(*) as cantidad from net02tiposarchivos";
			
			
			if(searchText.Length >0)
			{
				query+=" where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query+=" or translate(upper(VENCIMIENTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			
			// The count is aliased cantidad so that readInt can pick the value out by that name.
			return readInt(query,"cantidad");
		}
		public void readByDescPagination(String searchText,int begin,int end)
		{
			string relationCriteria = "select * from net02tiposarchivos";
			
			if(searchText.Length >0)
			{
				relationCriteria+=" where translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				relationCriteria+=" or translate(upper(VENCIMIENTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			
			// begin and end are passed on unchanged; readPagination decides how they bound the
			// page.
			readPagination(relationCriteria,begin,end);	
		}
	}
}
