/*
 * Maps one row of the webservicios table onto SERCodigo, SERDescripcion and SEREstado, and builds
 * the SQL to fetch, test, lock, insert, update or delete it, handing each statement to the
 * inherited method of the same name. The row is found by SERCodigo alone through
 * getWhereCondition. All three values are strings, so each is quoted and passed through
 * Converter.fixString.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebBrickPoints
{
    /// <summary>
    ///  <br>
    /// Clase almacenamiento en la BD de la tabla webservicios
    /// </br>
    /// </summary>
    public class WebServiciosDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// The key field, which must be set before any statement other than write can reach the
        /// intended row.
        /// </summary>
        private string SERCodigo;
        
        private string SERDescripcion;
        
        private string SEREstado;
        
        public WebServiciosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        /// <summary>
        /// Lee un elemento de la BD.
        /// </summary>
        public bool read()
        {
            // Same text as exists. It differs only in the inherited method that runs it.
            string sqlSentence = "select * from webservicios where " + getWhereCondition();
            return read(sqlSentence);
        }
        
        /// <summary>
        /// Comprueba que existe un elemento en la BD.
        /// </summary>
        public bool exists()
        {
            string sqlSentence = "select * from webservicios where " + getWhereCondition();
            return exists(sqlSentence);
        }
        
        /// <summary>
        /// Copies the three columns by name from the reader's current row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            SERCodigo = reader.GetString("SERCodigo");
            SERDescripcion = reader.GetString("SERDescripcion");
            SEREstado = reader.GetString("SEREstado");
        }
        
        /// <summary>
        ///Escribe un elemento en la BD.
        /// </summary>
        public override void write()
        {
            // Values are given in column order, each one quoted.
            string sqlSentence = "insert into webservicios(SERCodigo,SERDescripcion,SEREstado) values ('" + Converter.fixString(SERCodigo) + "','" + Converter.fixString(SERDescripcion) + "','" + Converter.fixString(SEREstado) + "')";
            write(sqlSentence);
        }
        
        /// <summary>
        ///Actualiza un elemento en la BD.
        /// </summary>
        public override void update()
        {
            // SERCodigo is both set and matched with the same value, so only the description and
            // state change on the row found.
            string sqlSentence = "update webservicios set SERCodigo = '" + Converter.fixString(SERCodigo)+ "', SERDescripcion = '" + Converter.fixString(SERDescripcion)+ "', SEREstado = '" + Converter.fixString(SEREstado)+ "' where " + getWhereCondition();
            update(sqlSentence);
        }
        
        /// <summary>
        ///Borra un elemento en la BD.
        /// </summary>
        public override void delete()
        {
            // Deletes the row with this code.
            string sqlSentence = "delete from webservicios where " + getWhereCondition();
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
            // Locks the row with this code, and errors immediately instead of waiting if another
            // transaction holds it.
            string sqlSentence = "select * from webservicios where " + getWhereCondition() + " for update nowait";
            return read(sqlSentence);
        }
        
        public string getWhereCondition()
        {
            String sqlWhere = null;
            // The same SERCodigo value also forms part of the keys of webbpointsconsumidos and
            // webserviciosprecios. Nothing here checks for those rows when this one is deleted.
            sqlWhere = "SERCodigo = '" + Converter.fixString(SERCodigo) + "'";
            return sqlWhere;
        }
        
        public void setSERCodigo(string SERCodigo)
        {
            this.SERCodigo = SERCodigo;
        }
        
        public void setSERDescripcion(string SERDescripcion)
        {
            this.SERDescripcion = SERDescripcion;
        }
        
        public void setSEREstado(string SEREstado)
        {
            this.SEREstado = SEREstado;
        }
        
        /// <summary>
        /// The getters return stored field values only.
        /// </summary>
        public string getSERCodigo()
        {
            return this.SERCodigo;
        }
        
        public string getSERDescripcion()
        {
            return this.SERDescripcion;
        }
        
        public string getSEREstado()
        {
            return this.SEREstado;
        }
    }
}
