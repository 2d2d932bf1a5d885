using System;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NGenerics.DataStructures.General;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{
    /**
     * CLASE CabMedPrPersistencia que se encarga de ejecutar clausulas SQL 
     * conecta la capa DataBaseAccess con la capa de objetos de negocio.
     */

    public class CabMedPrDataBaseContainer : GenericDataBaseContainer
    {

        /**
         * SE CREA UN NUEVO CabMedPrContainerDatabase. CLASE ANÓNIMA PARA EJECUCIÓN DE SENTENCIAS SELECT
         * @param dataBaseAccess primitiva Access a nivel de datos para consultas sobre base de datos
         */
        public CabMedPrDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN read(string sql)
         */
        public override void read()
        {
            string sql;

            sql = "select * from cabmedpr";
            read(sql);
        }

        /// <summary>
        /// Headers of one project and budget type, newest measurement date first.
        /// </summary>
        public void readCabMedPrByCodigo(string obra,string tipoObra)
        {
            string sql;

            
                sql = "select *  from cabmedpr";
                sql = sql + " where ObrCod  = '" + Converter.fixString(obra) + "'";
                sql = sql + " and  TPreCod = '" + Converter.fixString(tipoObra) + "'";
                sql += " order by  MedFecha desc ";                
            read(sql);
        }
        /// <summary>
        /// An empty search text returns every row. Otherwise a row matches when the text appears in
        /// the project or type code, ignoring case and accents.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql;

            sql = "select *  from cabmedpr";
            if (searchText.Length > 0)
            {
              sql = sql + " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
              sql = sql + " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }
            if (rows>0)
            {
              // The row limit wraps the query before the order clause is appended, so the ORDER BY
              // is added to the wrapped text.
              sql = DBFormatter.selectTopRows(sql, rows);
            }
                                    
            sql += " order by  MedFecha desc ";

            read(sql);
        }
       

        /**
         * SE AÑADE A LA COLECCIÓN TODOS LOS OBJETOS ENCONTRADOS EN LA CONSULTA ESPECIFICADA. 
         * Y POR CADA OBJETO ENCONTRADO SE AÑADE A LA COLECCIÓN GENÉRICA
         * @param reader NotNullDataReader
         */
        internal override void load(NotNullDataReader reader)
        {
            // Adds one header per row, each sharing this container's database access.
            while (reader.Read())
            {
                CabMedPrDataBase cabMedPr = new CabMedPrDataBase(dataBaseAccess);
                cabMedPr.load(reader);
                this.Add(cabMedPr);
            }
        }

        /**
         * OBTENCIÓN DE CLAUSULA TRUNCATE SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN truncate(sql)
         */
        public override void truncate()
        {
            string sql;

            sql = "truncate table cabmedpr";
            truncate(sql);
        }

    }
}
