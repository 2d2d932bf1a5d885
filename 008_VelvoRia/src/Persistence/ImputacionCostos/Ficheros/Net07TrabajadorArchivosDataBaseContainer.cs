/*
 * Loads lists of Net07TrabajadorArchivosDataBase from net07trabajadorarchivos. Each query method
 * hands its SQL to the inherited read, which calls load, and load wraps every row in an element
 * added to this collection. Queries cover all rows, a text search, all files of one worker, or one
 * worker's files of a given type. getArchivoTrabajadorSec runs its own query and returns a
 * per-worker next file number without loading anything.
 */
using System;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
    public class Net07TrabajadorArchivosDataBaseContainer : GenericDataBaseContainer
    {

        public Net07TrabajadorArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        public override void read()
        {
            string sqlStatement = "select * from net07trabajadorarchivos";
            read(sqlStatement);
        }

        /// <summary>
        /// A row matches when searchText occurs in the type, name or description, ignoring case and
        /// the accents ÁÉÍÓÚÜ and Ñ. An empty searchText means no filter, and rows above zero caps
        /// the result.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sqlStatement = "select * from net07trabajadorarchivos";
            if (searchText.Length > 0)
            {
                sqlStatement += " where translate(upper(TRAARCHTIP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlStatement += " or translate(upper(TRAARCHNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlStatement += " or translate(upper(TRAARCHDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
                sqlStatement = DBFormatter.selectTopRows(sqlStatement, rows);
            read(sqlStatement);
        }

        /// <summary>
        /// Uses select *, so the elements also attempt to load each file's bytes.
        /// </summary>
        public void readByCodTrabajador(int codigo)
        {
            string sqlStatement = "select * from net07trabajadorarchivos where TRAORDEN = " + NumberUtil.toString(codigo);
            read(sqlStatement);
        }

        /// <summary>
        /// Returns that worker's highest TRAARCHNRO plus 1, so files 1, 2 and 5 give 6. The
        /// element's write methods number files across the whole table, not per worker. Errors of
        /// every kind become PersistenceException naming this method, and the reader is closed in
        /// finally.
        /// </summary>
        public int getArchivoTrabajadorSec(int trabajador)
        {
            NotNullDataReader dataReader = null;
            int secuence = 0;
            try
            {
                string sqlQuery = "select Max(TRAARCHNRO) from Net07TrabajadorArchivos where traorden = " + NumberUtil.toString(trabajador);

                dataReader = dataBaseAccess.executeQuery(sqlQuery);
                if (dataReader.Read())
                    secuence = dataReader.GetInt32(0) + 1;
                else
                    secuence = 1;

                return secuence;
            }
            catch (SqlException e) { throw new PersistenceException("Error en clase" + this.GetType().Name + " <getArchivoTrabajadorSec> : " + e.Message, (Exception)e); }
            catch (DataException e) { throw new PersistenceException("Error en clase" + this.GetType().Name + " <getArchivoTrabajadorSec> : " + e.Message, (Exception)e); }
            catch (Exception e) { throw new PersistenceException("Error en clase" + this.GetType().Name + "<getArchivoTrabajadorSec> : " + e.Message, e); }
            finally { if (dataReader != null) dataReader.Close(); }
        }

        internal override void load(NotNullDataReader reader)
        {
            // Every element shares this container's dataBaseAccess and copies the row the loop has
            // just moved to.
            while (reader.Read())
            {
                Net07TrabajadorArchivosDataBase dataBaseElement = new Net07TrabajadorArchivosDataBase(dataBaseAccess);

                dataBaseElement.load(reader);

                this.Add(dataBaseElement);
            }//fin while
        }

        public override void truncate()
        {
            string sqlStatement = "truncate table net07trabajadorarchivos";
            truncate(sqlStatement);
        }

        /// <summary>
        /// Matches the exact TRAARCHTIP value. TRAARCHIVO is left out of the column list, so the
        /// bytes are not fetched, and the element's load ignores any failure in reading that
        /// column.
        /// </summary>
        public void readByCodTrabajadorAndTipo(long codigo, string tipo)
        {
            string sqlStatement = "select TRAORDEN,TRAARCHNRO,TRAARCHTIP,TRAARCHNOM,TRAARCHDES,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,SIZE_KB" +
                " from NET07TRABAJADORARCHIVOS where TRAORDEN = " + NumberUtil.toString(codigo) + " and TRAARCHTIP='" + Converter.fixString(tipo) + "'";
            read(sqlStatement);
        }
    
    }//fin clase

}//fin namespace
