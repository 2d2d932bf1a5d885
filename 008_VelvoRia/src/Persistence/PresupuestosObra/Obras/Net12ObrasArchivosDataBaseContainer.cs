/*
 * Loads rows of the net12obrasarchivos table into a container of Net12ObrasArchivosDataBase
 * elements, one element per row. Most read methods only build a SELECT string and pass it to the
 * inherited read, which hands the open reader to the overridden load below. readArchivosObraByTipo
 * runs its own query and loop instead, so that it can also call loadExternal on each element for
 * the joined type description. truncate empties the whole table.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{	

    public class Net12ObrasArchivosDataBaseContainer:GenericDataBaseContainer 
    {

	    public Net12ObrasArchivosDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess) {
           
	    }

        public override void read()
        {
            string sql = "select * from net12obrasarchivos";
            read(sql);
	    }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from net12obrasarchivos";
        
            // An empty search text leaves the query unfiltered, and a null one throws on Length.
            // Otherwise each of the four columns is matched as a substring, with both sides
            // upper-cased and Á, É, Í, Ó, Ú, Ü and Ñ folded to plain letters, so 'jose' finds
            // 'JOSÉ'.
            if (searchText.Length > 0)
            {                
                sql = sql + " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText)  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // Zero or a negative count leaves the result unbounded; otherwise the finished
            // statement, WHERE included, goes through DBFormatter.selectTopRows with the count.
            if(rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql,rows);
            }

            read(sql);
        }

        public void readByObra(string codObra)
        {
            string sql = "select * from net12obrasarchivos where obrcod = '" + Converter.fixString(codObra)
                + "' order by idarchivo";
            read(sql);
        }

        public void readByCodProyectoAndTipo(string codigo, string tipo)
        {
            string sql = "select OBRCOD,IDARCHIVO,TIPO,NOMBRE,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,SIZE_KB, IDEXTERNO from NET12OBRASARCHIVOS where obrcod = '" + Converter.fixString(codigo) + "' and tipo='" + Converter.fixString(tipo) + "'";

            read(sql);
        }

        public void readArchivosObraByTipo(string obra, bool imagen)
        {
            // The LEFT JOIN keeps files whose IDTIPOARCHIVO has no match in NET02TIPOSARCHIVOS,
            // and for those files TIPODOCUMENTO is null.
            string sql = "SELECT NET02TIPOSARCHIVOS.DESCRIPCION TIPODOCUMENTO, NET12OBRASARCHIVOS.* FROM NET12OBRASARCHIVOS LEFT JOIN NET02TIPOSARCHIVOS ON (NET12OBRASARCHIVOS.IDTIPOARCHIVO = NET02TIPOSARCHIVOS.IDTIPOARCHIVO) WHERE NET12OBRASARCHIVOS.OBRCOD = '" + Converter.fixString(obra) + "' ";

            //Si no se piden las imagenes, las filtramos
            if (imagen == false)
            {
                sql += "AND NET12OBRASARCHIVOS.TIPO <> 'Imagen'";
            }

            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(sql);
                while(reader.Read())
                {
                    // Each row becomes its own element: load reads the table columns, then
                    // loadExternal reads the same reader row before the element is appended to
                    // this container.
                    Net12ObrasArchivosDataBase objeto = new Net12ObrasArchivosDataBase(dataBaseAccess);
                    objeto.load(reader);
                    objeto.loadExternal(reader);
                    this.Add(objeto);
                }                             
            }
            catch (Exception exc)
            {
                // A failure partway through the loop leaves the elements added so far in the
                // container. It is rethrown as PersistenceException with the original as inner
                // exception, and the reader is still closed in finally.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readHijosDescompuesto> : " + exc.Message, exc);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }


        internal override void load(NotNullDataReader reader){
		    while( reader.Read() ){
                Net12ObrasArchivosDataBase objeto = new Net12ObrasArchivosDataBase(dataBaseAccess);
			    objeto.load(reader);
			    Add(objeto);
		    }
	    }

	    public override void truncate(){
            string sql = "truncate table net12obrasarchivos";
            truncate(sql);
	    }

	
    }
}
