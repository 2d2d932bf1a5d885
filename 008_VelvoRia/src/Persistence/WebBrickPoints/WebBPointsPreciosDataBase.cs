/*
 * Maps one row of the webbpointsprecios table and builds the SQL to fetch, test, lock, insert,
 * update or delete it through the inherited methods. A row is identified by three fields together:
 * BPSCodigo, BPSFechaDesde and BPSMoneda. One code can therefore hold several rows that differ in
 * start date or currency, each carrying its own BPSFechaHasta and decimal BPSPrecio.
 * getWhereCondition supplies that three-part match to every statement except the insert.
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
    /// Clase almacenamiento en la BD de la tabla webbpointsprecios
    /// </br>
    /// </summary>
    public class WebBPointsPreciosDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// First of the three key fields.
        /// </summary>
        private string BPSCodigo;
        
        /// <summary>
        /// Part of the key, and the where clause compares it with equality against the DateUtil
        /// rendering. The value must therefore be the stored start date itself, not just any date
        /// that falls inside the period.
        /// </summary>
        private DateTime BPSFechaDesde;
        
        private string BPSMoneda;
        
        /// <summary>
        /// Not part of the key, and no code here checks it against BPSFechaDesde.
        /// </summary>
        private DateTime BPSFechaHasta;
        
        /// <summary>
        /// A decimal, written through the NumberUtil.toString overload for decimals and read back
        /// with GetDecimal.
        /// </summary>
        private decimal BPSPrecio;
        
        public WebBPointsPreciosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        /// <summary>
        /// Lee un elemento de la BD.
        /// </summary>
        public bool read()
        {
            // Same text as exists. Only the inherited method that runs it differs.
            string sqlSentence = "select * from webbpointsprecios where " + getWhereCondition();
            return read(sqlSentence);
        }
        
        /// <summary>
        /// Comprueba que existe un elemento en la BD.
        /// </summary>
        public bool exists()
        {
            string sqlSentence = "select * from webbpointsprecios where " + getWhereCondition();
            return exists(sqlSentence);
        }
        
        /// <summary>
        /// Reads the columns by name, and reads BPSPrecio with GetDecimal so fractional amounts are
        /// kept.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            BPSCodigo = reader.GetString("BPSCodigo");
            BPSFechaDesde = reader.GetDateTime("BPSFechaDesde");
            BPSMoneda = reader.GetString("BPSMoneda");
            BPSFechaHasta = reader.GetDateTime("BPSFechaHasta");
            BPSPrecio = reader.GetDecimal("BPSPrecio");
        }
        
        /// <summary>
        ///Escribe un elemento en la BD.
        /// </summary>
        public override void write()
        {
            // The strings are quoted after Converter.fixString, and the dates and price go in
            // unquoted. The column and value lists are in the same order.
            string sqlSentence = "insert into webbpointsprecios(BPSCodigo,BPSFechaDesde,BPSMoneda,BPSFechaHasta,BPSPrecio) values ('" + Converter.fixString(BPSCodigo) + "'," + DateUtil.getCompleteDateRepresentation(BPSFechaDesde) + ",'" + Converter.fixString(BPSMoneda) + "'," + DateUtil.getCompleteDateRepresentation(BPSFechaHasta) + "," + NumberUtil.toString(BPSPrecio) + ")";
            write(sqlSentence);
        }
        
        /// <summary>
        ///Actualiza un elemento en la BD.
        /// </summary>
        public override void update()
        {
            // The three key columns are rewritten with their own current values, and those same
            // values drive the where clause. Only BPSFechaHasta and BPSPrecio actually change on
            // the matched row.
            string sqlSentence = "update webbpointsprecios set BPSCodigo = '" + Converter.fixString(BPSCodigo)+ "', BPSFechaDesde = " + DateUtil.getCompleteDateRepresentation(BPSFechaDesde)+ ", BPSMoneda = '" + Converter.fixString(BPSMoneda)+ "', BPSFechaHasta = " + DateUtil.getCompleteDateRepresentation(BPSFechaHasta)+ ", BPSPrecio = " + NumberUtil.toString(BPSPrecio)+ " where " + getWhereCondition();
            update(sqlSentence);
        }
        
        /// <summary>
        ///Borra un elemento en la BD.
        /// </summary>
        public override void delete()
        {
            // Removes the single row for this code, start date and currency.
            string sqlSentence = "delete from webbpointsprecios where " + getWhereCondition();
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
            // Locks the one row that matches code, start date and currency, and fails at once if
            // another transaction holds it.
            string sqlSentence = "select * from webbpointsprecios where " + getWhereCondition() + " for update nowait";
            return read(sqlSentence);
        }
        
        public string getWhereCondition()
        {
            String sqlWhere = null;
            // The result has the shape BPSCodigo = '<code>' and BPSFechaDesde = <date> and
            // BPSMoneda = '<currency>'. The date is not quoted, so DateUtil's output must already
            // be a complete SQL expression.
            sqlWhere = "BPSCodigo = '" + Converter.fixString(BPSCodigo) + "' and BPSFechaDesde = " + DateUtil.getCompleteDateRepresentation(BPSFechaDesde) + " and BPSMoneda = '" + Converter.fixString(BPSMoneda) + "'";
            return sqlWhere;
        }
        
        public void setBPSCodigo(string BPSCodigo)
        {
            this.BPSCodigo = BPSCodigo;
        }
        
        public void setBPSFechaDesde(DateTime BPSFechaDesde)
        {
            this.BPSFechaDesde = BPSFechaDesde;
        }
        
        public void setBPSMoneda(string BPSMoneda)
        {
            this.BPSMoneda = BPSMoneda;
        }
        
        public void setBPSFechaHasta(DateTime BPSFechaHasta)
        {
            this.BPSFechaHasta = BPSFechaHasta;
        }
        
        /// <summary>
        /// Only stores the amount; how it is formatted is decided by NumberUtil when write or
        /// update runs.
        /// </summary>
        public void setBPSPrecio(decimal BPSPrecio)
        {
            this.BPSPrecio = BPSPrecio;
        }
        
        public string getBPSCodigo()
        {
            return this.BPSCodigo;
        }
        
        public DateTime getBPSFechaDesde()
        {
            return this.BPSFechaDesde;
        }
        
        public string getBPSMoneda()
        {
            return this.BPSMoneda;
        }
        
        public DateTime getBPSFechaHasta()
        {
            return this.BPSFechaHasta;
        }
        
        /// <summary>
        /// The getters return stored values only and never query the table.
        /// </summary>
        public decimal getBPSPrecio()
        {
            return this.BPSPrecio;
        }
    }
}
