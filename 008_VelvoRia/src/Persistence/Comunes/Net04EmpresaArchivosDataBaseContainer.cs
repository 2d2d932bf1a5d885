/*
 * Reads, empties and deletes rows of the NET04EMPRESASARCHIVOS table for the inherited container.
 * Each query method builds a SQL string, passing every caller value through Converter.fixString,
 * and hands it to the inherited read, truncate or delete. The load override turns a reader into
 * one Net04EmpresaArchivosDataBase per row and adds each one to the container.
 * readArchivosEmpresaByTipo runs its own reader loop so that each row is also passed to
 * loadExternal.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
	/***************************************************************
	 * Container class: contains a collection of Net04empresasarchivos struct
	 * 
	 * Date: 04-feb-2011 9:21:43
	***************************************************************/
	
	public class Net04EmpresaArchivosDataBaseContainer: GenericDataBaseContainer
	{
	
	  /**
	   * [constructor]
	   * @param dataBaseAccess is an factory object that give access to the database
	   */
		public Net04EmpresaArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}
		
		/**
		 * This method read all Net04empresasarchivos and store in the current data base container
		 */
		public override void read()
		{
			string relationCriteria = "select * from NET04EMPRESASARCHIVOS";
		
			read(relationCriteria);
		}
		
		public void readByDesc(String searchText,int rows)
		{
			string relationCriteria = "select * from NET04EMPRESASARCHIVOS";
			
			// An empty searchText adds no filter, so every row qualifies before any row limit.
			if(searchText.Length >0)
			{
				// Both sides are upper-cased and stripped of accents and Ñ, and the text is
				// wrapped in %, so "peña" matches a NOMBRE of "Peña S.A." as PENA inside PENA S.A.
				relationCriteria+=" where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				relationCriteria+=" or translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				relationCriteria+=" or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				relationCriteria+=" or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			//Comprobar si el número de registros a mostrar
			//debe estar limitado
			if(rows > 0)
				relationCriteria = DBFormatter.selectTopRows(relationCriteria,rows);
			
			read(relationCriteria);	
		}

		public void readByEmpresa(string codEmpresa)
		{
		    string relationCriteria = "select * from NET04EMPRESASARCHIVOS where emibcod = '" + Converter.fixString(codEmpresa) + "' order by idarchivo";            
		    read(relationCriteria);	
		}
		public void readByCodEmpresaAndTipo(string codigo,string tipo)
		{
			// This query lists its columns explicitly and sets no ordering, unlike readByEmpresa.
			string relationCriteria = "select EMIBCOD,IDARCHIVO,TIPO,NOMBRE,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,SIZE_KB from NET04EMPRESASARCHIVOS where emibcod = '"+Converter.fixString(codigo)+"' and tipo='"+Converter.fixString(tipo)+"'";
			read(relationCriteria);
			
		}
		public void readArchivosEmpresaByTipo(string empresa, bool imagen)
		{
		    string queryCan = "SELECT NET02TIPOSARCHIVOS.DESCRIPCION TIPODOCUMENTO, NET04EMPRESASARCHIVOS.* FROM NET04EMPRESASARCHIVOS LEFT JOIN NET02TIPOSARCHIVOS ON (NET04EMPRESASARCHIVOS.IDTIPOARCHIVO = NET02TIPOSARCHIVOS.IDTIPOARCHIVO) WHERE NET04EMPRESASARCHIVOS.EMIBCOD = '" + Converter.fixString(empresa) + "' ";
            
		    // When imagen is false, rows whose TIPO is 'Imagen' are dropped, and so are rows with
		    // a null TIPO, because a SQL comparison with NULL is not true.
		    if (!imagen)
                queryCan += "AND NET04EMPRESASARCHIVOS.TIPO <> 'Imagen'";
            
			NotNullDataReader reader = null;
			try{
				reader = dataBaseAccess.executeQuery(queryCan);

				while(reader.Read())
				{
					Net04EmpresaArchivosDataBase net04empresasarchivos =
					  new Net04EmpresaArchivosDataBase(dataBaseAccess);
										
					net04empresasarchivos.load(reader);
					// loadExternal is called on top of load because this reader also carries the
					// joined TIPODOCUMENTO column.
					net04empresasarchivos.loadExternal(reader);
					
					Add(net04empresasarchivos);
				}
			}catch(Exception exception) {
				// Any failure is rethrown as a PersistenceException that keeps the original
				// exception as its inner exception.
				throw new PersistenceException(
					string.Format("Error in class {0}<readHijosDescompuesto> : {1}",GetType().Name,exception.Message),exception);
			}finally{
				// The null check covers executeQuery throwing before reader was assigned.
				if(reader != null)
					reader.Close();
			}			
		}

		internal override void load(NotNullDataReader reader)
		{
			// The loop reads the reader to its end, and each row gets a new object sharing this
			// container's dataBaseAccess.
			while(reader.Read())
			{
				Net04EmpresaArchivosDataBase net04empresasarchivos = new Net04EmpresaArchivosDataBase(dataBaseAccess);
				net04empresasarchivos.load(reader);
				Add(net04empresasarchivos);
			}      
		}
		
		public override void truncate()
		{
			string relationCriteria = "truncate table NET04EMPRESASARCHIVOS";
		
			truncate(relationCriteria);
		}
		
		public void deleteByEmpresa(string codEmpresa)
		{
			string query = "delete from NET04EMPRESASARCHIVOS where EmibCod = '" + Converter.fixString(codEmpresa) + "'";
			
			delete(query);
		}
	}
}
