using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
        /**
     * CLASE ConfCostoEstimadoObraPersistencia que se encarga de ejecutar clausulas SQL 
     * conecta la capa DataBaseAccess con la capa de objetos de negocio.
     */

    public class ConfCostoEstimadoObraDataBase : GenericDataBaseElement
    {
        
        /// <summary>
        /// A version is keyed by project code and IdVersion.
        /// </summary>
        private string ObrCod;
        private int IdVersion;
        /// <summary>
        /// 'S' marks an active version, which is the value the container filters on.
        /// </summary>
        private string Activa;
        private DateTime Fecha;
        private string Descripcion;
        private string CreadaPor;
        /// <summary>
        /// The costs are stored and written as whole numbers.
        /// </summary>
        private int CostoPrevisto;
        private int CostoContratado;
        private int CostoUltimaCompra;
        private int CostoEstimado;

        /**
         * SE CREA UN NUEVO CONFCOSTOESTIMADOOBRA PERSISTENCIA.
         * @param dataBaseAccess primitiva Access a nivel de datos para consultas sobre base de datos
         */
        public ConfCostoEstimadoObraDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN read(string sql)
         */
        public bool read()
        {
            string sql = "select * " +
                "from confcostoestimadoobra where " + getWhereCondition();
            return read(sql);
        }

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN exists(string sql)
         */
        public bool exists()
        {
            string sql = "select * from confcostoestimadoobra where " + getWhereCondition();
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
            IdVersion = reader.GetInt32("IdVersion");
            Activa = reader.GetString("Activa");
            Fecha = reader.GetDateTime("Fecha");
            Descripcion = reader.GetString("Descripcion");
            CreadaPor = reader.GetString("CreadaPor");
            CostoPrevisto = reader.GetInt32("CostoPrevisto");
            CostoContratado = reader.GetInt32("CostoContratado");
            CostoUltimaCompra = reader.GetInt32("CostoUltimaCompra");
            CostoEstimado = reader.GetInt32("CostoEstimado");
        }

        /**
         * OBTENCIÓN DE CLAUSULA INSERT SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN write(sql)
         */
        public override void write()     
        {
            // IdVersion must be set beforehand. The container computes the next free number per
            // project with getConfCostoEstimadoObraSec.
            string sql = "insert into confcostoestimadoobra" +
                "(ObrCod,IdVersion,Activa,Fecha,Descripcion,CreadaPor,CostoPrevisto,CostoContratado,CostoUltimaCompra,CostoEstimado) values " +

                "('" + Converter.fixString(ObrCod) + "'," +
                NumberUtil.toString(IdVersion) + "," +
                "'" + Converter.fixString(Activa) + "', " +
                DateUtil.getCompleteDateRepresentation(Fecha) + " ," +
                "'" + Converter.fixString(Descripcion) + "'," +
                "'" + Converter.fixString(CreadaPor) + "'," +
                NumberUtil.toString(CostoPrevisto) + "," +
                NumberUtil.toString(CostoContratado) + "," +
                NumberUtil.toString(CostoUltimaCompra) + "," +
                NumberUtil.toString(CostoEstimado) + ")";
            write(sql);
        }
        /**
         * OBTENCIÓN DE CLAUSULA UPDATE SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN update(sql)
         */
        public override void update()     
        {
            // The key columns are rewritten too. The WHERE clause is built from the current field
            // values, so a changed IdVersion targets the row under the new key.
            string sql = "update confcostoestimadoobra " +
                " set ObrCod = '" + Converter.fixString(ObrCod) + "'" +
                    ", IdVersion = " + NumberUtil.toString(IdVersion) + "" +
                    ", Activa = '" + Converter.fixString(Activa) + "'" +
                    ", Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) + "" +
                    ", Descripcion = '" + Converter.fixString(Descripcion) + "'" +
                    ", CreadaPor = '" + Converter.fixString(CreadaPor) + "'" +
                    ", CostoPrevisto = " + NumberUtil.toString(CostoPrevisto) + "" +
                    ", CostoContratado = " + NumberUtil.toString(CostoContratado) + "" +
                    ", CostoUltimaCompra = " + NumberUtil.toString(CostoUltimaCompra) + "" +
                    ", CostoEstimado = " + NumberUtil.toString(CostoEstimado) + "" +
                " where " + getWhereCondition();
            update(sql);
        }


        /**
         * OBTENCIÓN DE CLAUSULA DELETE SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN delete(sql)
         */
        public override void delete()     
        {
            string sql = "delete from confcostoestimadoobra where " + getWhereCondition();
            delete(sql);
        }
        

        /**
         * OBTENCIÓN DE CLAUSULA SELECT SOBRE TABLA CONFCOSTOESTIMADOOBRA Y LLAMADA A LA FUNCIÓN read(string sql) 
         */
        public bool Lock()
        {
            // Locks the version row. With "nowait" the call fails at once instead of waiting when
            // another session holds the lock.
            string sql = @"select * 
                           from confcostoestimadoobra 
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
            // Both key parts are always present, so reads, updates and deletes touch at most one
            // version.
            string sql = "ObrCod = '" + Converter.fixString(ObrCod) + "' and IdVersion = " + NumberUtil.toString(IdVersion);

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
         * DADO UN VALOR PARA IDVERSION SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setIdVersion(int IdVersion)
        {
            this.IdVersion = IdVersion;
        }
        /**
         * DADO UN VALOR PARA ACTIVA SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setActiva(string Activa)
        {
            this.Activa = Activa;
        }
        /**
         * DADO UN VALOR PARA FECHA SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setFecha(DateTime Fecha)
        {
            this.Fecha = Fecha;
        }
        /**
         * DADO UN VALOR PARA DESCRIPCION SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setDescripcion(string Descripcion)
        {
            this.Descripcion = Descripcion;
        }
        /**
         * DADO UN VALOR PARA CREADAPOR SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setCreadaPor(string CreadaPor)
        {
            this.CreadaPor = CreadaPor;
        }
        /**
         * DADO UN VALOR PARA COSTOPREVISTO SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setCostoPrevisto(int CostoPrevisto)
        {
            this.CostoPrevisto = CostoPrevisto;
        }
        /**
         * DADO UN VALOR PARA COSTOCONTRATADO SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setCostoContratado(int CostoContratado)
        {
            this.CostoContratado = CostoContratado;
        }
        /**
         * DADO UN VALOR PARA COSTOULTIMACOMPRA SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setCostoUltimaCompra(int CostoUltimaCompra)
        {
            this.CostoUltimaCompra = CostoUltimaCompra;
        }
        /**
         * DADO UN VALOR PARA COSTOESTIMADO SE ESTABLECE PARA EL ATRIBUTO ASOCIADO DE ÉSTA CLASE.
         */
        public void setCostoEstimado(int CostoEstimado)
        {
            this.CostoEstimado = CostoEstimado;
        }

        /**
         * DEVUELVE EL CODIGO DE OBRA
         */
        public string getObrCod()
        {
            return ObrCod;
        }
        /**
         * DEVUELVE EL IDENTIFICADOR DE LA VERSION.
         */
        public int getIdVersion()
        {
            return IdVersion;
        }
        /**
         * DEVUELVE SI LA VERSION ESTA ACTIVA.
         */
        public string getActiva()
        {
            return Activa;
        }
        /**
         * DEVUELVE LA FECHA DE LA VERSION 
         */
        public DateTime getFecha()
        {
            return Fecha;
        }
        /**
         * DEVUELVE LA DESCRIPCION DE LA VERSION
         */
        public string getDescripcion()
        {
            return Descripcion;
        }
        /**
        * DEVUELVE QUIEN CREO LA VERSION
        */
        public string getCreadaPor()
        {
            return CreadaPor;
        }
        /**
         * DEVUELVE EL VALOR DE COSTO PREVISTO 
         */
        public int getCostoPrevisto()
        {
            return CostoPrevisto;
        }
        /**
         * DEVUELVE EL VALOR DE COSTO CONTRATADO 
         */
        public int getCostoContratado()
        {
            return CostoContratado;
        }
        /**
         * DEVUELVE EL VALOR DE COSTO ULTIMA COMPRA 
         */
        public int getCostoUltimaCompra()
        {
            return CostoUltimaCompra;
        }
        /**
         * DEVUELVE EL VALOR DE COSTO ESTIMADO 
         */
        public int getCostoEstimado()
        {
            return CostoEstimado;
        }
        

    }
}
