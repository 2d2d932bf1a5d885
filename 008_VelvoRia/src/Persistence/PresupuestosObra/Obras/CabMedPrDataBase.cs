using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{
    /**
 * CLASE CabMedPrPersistencia que se encarga de ejecutar clausulas SQL 
 * conecta la capa DataBaseAccess con la capa de objetos de negocio.
 */

    public class CabMedPrDataBase : GenericDataBaseElement
    {
        
        /// <summary>
        /// A header is keyed by project and budget type, plus the measurement date when one is set.
        /// </summary>
        private string ObrCod;
        private string TPreCod;
        private DateTime MedFecha;
        private int MedProNumL;

        /**
         * SE CREA UN NUEVO CABMEDPR PERSISTENCIA.
         * @param dataBaseAccess primitiva Access a nivel de datos para consultas sobre base de datos
         */
        public CabMedPrDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN read(string sql)
         */
        public bool read()
        {
            // Without a date set, this matches every header of the project and budget type.
            string sql = "select * from cabmedpr where " + getWhereCondition();
            return read(sql);
        }

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN exists(string sql)
         */
        public bool exists()
        {
            string sql = "select * from cabmedpr where " + getWhereCondition();
            return this.exists(sql);
        }


        /**
         * SE AÑADE A LA COLECCIÓN COMO OBJETO LOS DATOS PARA ÉSTE BEAN (UNO)
         * EL OBJETO HA SIDO ENCONTRADO EN LA CONSULTA ESPECIFICADA. 
         * @param reader NotNullDataReader
         */
        internal override void load(NotNullDataReader reader)
        {
            ObrCod = reader.GetString("ObrCod");
            TPreCod = reader.GetString("TPreCod");
            MedFecha = reader.GetDateTime("MedFecha");
            MedProNumL = reader.GetInt32("MedProNumL");
        }

        /**
         * OBTENCIÓN DE CLAUSULA INSERT SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN write(sql)
         */
        public override void write()     
        {
            // The date is written in its complete representation, so the time part is kept and
            // later date matches must use the same value.
            string sql = "insert into cabmedpr(ObrCod,TPreCod,MedFecha,MedProNumL) values ('" + 
                Converter.fixString(ObrCod) + "'," +
                "'" + Converter.fixString(TPreCod) + "',"+
                DateUtil.getCompleteDateRepresentation(MedFecha) + "," +                
                NumberUtil.toString(MedProNumL) +")";
            write(sql);
        }
        /**
         * OBTENCIÓN DE CLAUSULA UPDATE SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN update(sql)
         */
        public override void update()     
        {
            // The key columns are rewritten too. The WHERE clause is built from the current field
            // values, so a key changed through a setter before this call targets the row under the
            // new key.
            string sql = "update cabmedpr " +
                " set ObrCod = '" + Converter.fixString(ObrCod) + "'" +
                    ", TPreCod = '" + Converter.fixString(TPreCod) + "'"+
                    ", MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha) +                
                    ", MedProNumL = " + NumberUtil.toString(MedProNumL) + " " +
                "where " + getWhereCondition();
            update(sql);
        }


        /**
         * OBTENCIÓN DE CLAUSULA DELETE SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN delete(sql)
         */
        public override void delete()     
        {
            // Without a date set, this deletes every header of the project and budget type.
            string sql = "delete from cabmedpr where " + getWhereCondition();
            delete(sql);
        }

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CABMEDPR Y LLAMADA A LA FUNCIÓN read(string sql) 
         */
        public bool Lock()
        {
            // Locks the matching rows. With "nowait" the call fails at once instead of waiting
            // when another session holds the lock.
            string sql = @"select * 
                           from cabmedpr 
                           where " + getWhereCondition() +
                                 " for update nowait";
                

            return read(sql);
        }

        /**
         * CADENA RELATIVA AL BEAN PARA LAS ENTIDADES QUE LO COMPONEN
         * @return sql
         */
        public string getWhereCondition()
        {
            string sql = "ObrCod = '" + Converter.fixString(ObrCod) + "' and " +"TPreCod = '" + Converter.fixString(TPreCod) + "' ";

            // DateTime.MinValue, the default of an unset date, means "no date", and the date
            // filter is left out.
            if (MedFecha.CompareTo(DateTime.MinValue) > 0)
            {
                sql += " and MedFecha = " + DateUtil.getCompleteDateRepresentation(MedFecha);

            }
            return sql;
        }

        /**
         * DADO UN VALOR PARA OBRCOD SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setObrCod(string ObrCod)
        {
            this.ObrCod = ObrCod;
        }
        /**
         * DADO UN VALOR PARA TPRECOD SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setTPreCod(string TPreCod)
        {
            this.TPreCod = TPreCod;
        }
        /**
         * DADO UN VALOR PARA MEDFECHA SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setMedFecha(DateTime MedFecha)
        {
            this.MedFecha = MedFecha;
        }
        /**
         * DADO UN VALOR PARA MEDPRONUML SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setMedProNumL(int MedProNumL)
        {
            this.MedProNumL = MedProNumL;
        }
        

        /**
         * DEVUELVE EL CODIGO DE OBRA
         */
        public string getObrCod()
        {
            return ObrCod;
        }
        /**
         * DEVUELVE EL TIPO DE PRESUPUESTO
         */
        public string getTPreCod()
        {
            return TPreCod;
        }
        /**
        * DEVUELVE LA FECHA DE LA MEDICION
        */
        public DateTime getMedFecha()
        {
            return MedFecha;
        }        
        /**
         * DEVUELVE EL VALOR DE MEDPRONUML
        */
        public int getMedProNumL()
        {
            return MedProNumL;
        }
              

    }
}
