using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;

namespace VelvoRia.Persistence.PresupuestosObra
{
        /**
     * CLASE ConfCostoEstimadoObraPersistencia que se encarga de ejecutar clausulas SQL 
     * conecta la capa DataBaseAccess con la capa de objetos de negocio.
     */

    public class ConfCostoEstimadoObraDataBaseContainer : GenericDataBaseContainer
    {

        /**
         * SE CREA UN NUEVO ConfCostoEstimadoObraContainerDatabase. CLASE ANÓNIMA PARA EJECUCIÓN DE SENTENCIAS SELECT
         * @param dataBaseAccess primitiva Access a nivel de datos para consultas sobre base de datos
         */
        public ConfCostoEstimadoObraDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess)
        {
        }

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN read(string sql)
         */
        public override void read()
        {
            string sql;

            sql = "select * from confcostoestimadoobra";
            read(sql);
        }

        /// <summary>
        /// An empty search text returns every row. Otherwise a row matches on the project code, the
        /// active flag, the description or the creator, ignoring case and accents. A row count of
        /// zero or less means no limit.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql;

            sql = "select * from confcostoestimadoobra";
            if (searchText.Length > 0)
            {
              sql = sql + " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sql = sql + " or translate(upper(Activa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sql = sql + " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sql = sql + " or translate(upper(CreadaPor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              
            }
            if (rows>0)
            {
              sql = DBFormatter.selectTopRows(sql, rows);
            }
                                    
          

            read(sql);
        }
       

        /**
         * SE AÑADE A LA COLECCIÓN TODOS LOS OBJETOS ENCONTRADOS EN LA CONSULTA ESPECIFICADA. 
         * Y POR CADA OBJETO ENCONTRADO SE AÑADE A LA COLECCIÓN GENÉRICA
         * @param reader NotNullDataReader
         */
        internal override void load(NotNullDataReader reader)
        {
            // Adds one version per row, each sharing this container's database access.
            while (reader.Read())
            {
                ConfCostoEstimadoObraDataBase confCostoEstimadoObra = new ConfCostoEstimadoObraDataBase(dataBaseAccess);
                confCostoEstimadoObra.load(reader);
                this.Add(confCostoEstimadoObra);
            }
        }

        /**
         * OBTENCIÓN DE CLAUSULA TRUNCATE SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN truncate(sql)
         */
        public override void truncate()
        {
            string sql;

            sql = "truncate table confcostoestimadoobra";
            truncate(sql);
        }
        /// <summary>
        /// When filtro is true, only active versions (Activa = 'S') are read. When it is false,
        /// every version of the project is read.
        /// </summary>
        public void readByObrCod(string obrCod,bool filtro)
        {
           string sql = "select * from confcostoestimadoobra " ;
           
           sql = sql + " WHERE ObrCod ='" +Converter.fixString(obrCod)+"' ";
            if(filtro)
            {
              sql= sql +" AND ACTIVA ='S'";
            
            }
            
            read(sql);
        
        }
        /// <summary>
        /// Returns the next version number for a project as the highest IdVersion plus one. For
        /// example, existing versions 1, 2 and 5 give 6.
        /// </summary>
        public int getConfCostoEstimadoObraSec(string obrCod)
        {
            NotNullDataReader reader = null;
            int idVersion = 0;
            try
            {
                string query =
		            "SELECT " +
		            "MAX(IdVersion) " +
                    "FROM " +
                    "ConfCostoEstimadoObra " +
		            "WHERE " +
		            "ObrCod='" + Converter.fixString(obrCod) + "' ";

                reader = dataBaseAccess.executeQuery(query);
                while (reader.Read())
                {

                    idVersion = reader.GetInt32(0);
                }
                // The increment runs after the read loop, so the result is one above whatever
                // value the query returned.
                idVersion = idVersion + 1;

            }
            catch (SqlException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getConfCostoEstimadoObraSec()> : " + e.Message, e);
            }
            catch (DataException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getConfCostoEstimadoObraSec()> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getConfCostoEstimadoObraSec()> : " + e.Message, e);
            }
            finally
            {
                // The reader is closed on every path, including after an exception.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return idVersion;
        }

        /// <summary>
        /// Estado is compared literally with Activa; for example, 'S' returns the active versions.
        /// </summary>
        public void readByDesc(string obrCod, string Estado)
        {

            string sql = "select * from confcostoestimadoobra ";

            sql = sql + " WHERE ObrCod ='" + Converter.fixString(obrCod) + "' ";
            sql = sql + " AND Activa='" + Converter.fixString(Estado) + "' ";
            
            read(sql);
        }

    }
}
