/*
 * Maps one row of the webserviciosprecios table, which holds SERFechaHasta and SERPuntos for each
 * pair of SERCodigo and SERFechaDesde. It builds the SQL to fetch, test, lock, insert, update or
 * delete that row through the inherited methods. Because the key is SERCodigo plus SERFechaDesde,
 * several rows can share a code with different start dates. getWhereCondition supplies that match
 * to each statement except the insert.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebBrickPoints
{
    /// <summary>
    ///  <br>
    /// Clase almacenamiento en la BD de la tabla webserviciosprecios
    /// </br>
    /// </summary>
    public class WebServiciosPreciosDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// First of the two key fields.
        /// </summary>
        private string SERCodigo;
        
        /// <summary>
        /// Part of the key and compared with equality, so a lookup needs the exact stored start
        /// date, not just any date inside the range.
        /// </summary>
        private DateTime SERFechaDesde;
        
        /// <summary>
        /// Not part of the key, and nothing here keeps it later than SERFechaDesde.
        /// </summary>
        private DateTime SERFechaHasta;
        
        /// <summary>
        /// A long, written unquoted through NumberUtil.toString, and 0 if never set or loaded.
        /// </summary>
        private long SERPuntos;
        
        public WebServiciosPreciosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        /// <summary>
        /// Lee un elemento de la BD.
        /// </summary>
        public bool read()
        {
            // Same text as exists. Only the inherited method that runs it differs.
            string sqlSentence = "select * from webserviciosprecios where " + getWhereCondition();
            return read(sqlSentence);
        }
        
        /// <summary>
        /// Comprueba que existe un elemento en la BD.
        /// </summary>
        public bool exists()
        {
            string sqlSentence = "select * from webserviciosprecios where " + getWhereCondition();
            return exists(sqlSentence);
        }
        
        /// <summary>
        /// Column names match the fields one to one, and SERPuntos is read with GetInt64.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            SERCodigo = reader.GetString("SERCodigo");
            SERFechaDesde = reader.GetDateTime("SERFechaDesde");
            SERFechaHasta = reader.GetDateTime("SERFechaHasta");
            SERPuntos = reader.GetInt64("SERPuntos");
        }
        
        /// <summary>
        ///Escribe un elemento en la BD.
        /// </summary>
        public override void write()
        {
            // The code is quoted after Converter.fixString, while both dates and the points go in
            // unquoted, in column order.
            string sqlSentence = "insert into webserviciosprecios(SERCodigo,SERFechaDesde,SERFechaHasta,SERPuntos) values ('" + Converter.fixString(SERCodigo) + "'," + DateUtil.getCompleteDateRepresentation(SERFechaDesde) + "," + DateUtil.getCompleteDateRepresentation(SERFechaHasta) + "," + NumberUtil.toString(SERPuntos) + ")";
            write(sqlSentence);
        }
        
        /// <summary>
        ///Actualiza un elemento en la BD.
        /// </summary>
        public override void update()
        {
            // The key columns are rewritten with the same values that form the where clause, so
            // only SERFechaHasta and SERPuntos change on the row found. Changing SERFechaDesde
            // with a setter before calling this makes it search under the new date instead.
            string sqlSentence = "update webserviciosprecios set SERCodigo = '" + Converter.fixString(SERCodigo)+ "', SERFechaDesde = " + DateUtil.getCompleteDateRepresentation(SERFechaDesde)+ ", SERFechaHasta = " + DateUtil.getCompleteDateRepresentation(SERFechaHasta)+ ", SERPuntos = " + NumberUtil.toString(SERPuntos)+ " where " + getWhereCondition();
            update(sqlSentence);
        }
        
        /// <summary>
        ///Borra un elemento en la BD.
        /// </summary>
        public override void delete()
        {
            // Removes the one row for this code and start date.
            string sqlSentence = "delete from webserviciosprecios where " + getWhereCondition();
            delete(sqlSentence);
        }
        
        /// <summary>
        ///
        // <br>
        /// Bloquea un elemento de la tabla para su modificacion.
        /// </br>
        /// </summary>
        public bool Lock()
        {
            // Locks the row for this code and start date without waiting.
            string sqlSentence = "select * from webserviciosprecios where " + getWhereCondition() + " for update nowait";
            return read(sqlSentence);
        }
        
        public string getWhereCondition()
        {
            String sqlWhere = null;
            // The result has the shape SERCodigo = '<code>' and SERFechaDesde = <date>, with
            // nothing after the date. Code that appends more conditions must add its own and.
            sqlWhere = "SERCodigo = '" + Converter.fixString(SERCodigo) + "' and SERFechaDesde = " + DateUtil.getCompleteDateRepresentation(SERFechaDesde);
            return sqlWhere;
        }
        
        public void setSERCodigo(string SERCodigo)
        {
            this.SERCodigo = SERCodigo;
        }
        
        public void setSERFechaDesde(DateTime SERFechaDesde)
        {
            this.SERFechaDesde = SERFechaDesde;
        }
        
        public void setSERFechaHasta(DateTime SERFechaHasta)
        {
            this.SERFechaHasta = SERFechaHasta;
        }
        
        /// <summary>
        /// Only stores the value; it reaches the table when write or update runs.
        /// </summary>
        public void setSERPuntos(long SERPuntos)
        {
            this.SERPuntos = SERPuntos;
        }
        
        public string getSERCodigo()
        {
            return this.SERCodigo;
        }
        
        public DateTime getSERFechaDesde()
        {
            return this.SERFechaDesde;
        }
        
        public DateTime getSERFechaHasta()
        {
            return this.SERFechaHasta;
        }
        
        /// <summary>
        /// The getters return stored values only and never query the table.
        /// </summary>
        public long getSERPuntos()
        {
            return this.SERPuntos;
        }
    }
}
