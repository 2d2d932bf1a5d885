/*
 * Maps one row of the webbpointsconsumidos table onto nine fields and builds the SQL text to
 * fetch, test, lock, insert, update or delete that row, handing each statement to the inherited
 * method of the same name. Every statement except the insert ends with getWhereCondition, which
 * matches on RegId, SusId, BPSConsumoId and SERCodigo. Those four fields must therefore be set
 * before read, exists, Lock, update or delete can reach the intended row. load copies the reader's
 * current row into the fields by column name, and write and update render the fields back through
 * NumberUtil, Converter.fixString and DateUtil.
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
    /// Clase almacenamiento en la BD de la tabla webbpointsconsumidos
    /// </br>
    /// </summary>
    public class WebBPointsConsumidosDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// First of the four key fields that getWhereCondition compares. Together with SusId,
        /// BPSConsumoId and SERCodigo it picks out one row.
        /// </summary>
        private long RegId;
        
        private long SusId;
        
        private long BPSConsumoId;
        
        private string SERCodigo;
        
        /// <summary>
        /// Both dates go into SQL unquoted through DateUtil.getCompleteDateRepresentation. If they
        /// are never set or loaded they stay at DateTime.MinValue, and that is the value passed to
        /// DateUtil on write or update.
        /// </summary>
        private DateTime BPSConsumoFechaSolicitud;
        
        private DateTime BPSConsumoFechaFinalizacion;
        
        /// <summary>
        /// Written unquoted through NumberUtil.toString, and stays 0 if never set or loaded.
        /// </summary>
        private long BPSConsumoPuntos;
        
        private string BPSConsumoUsuario;
        
        private string BPSConsumoEstado;
        
        public WebBPointsConsumidosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        /// <summary>
        /// Lee un elemento de la BD.
        /// </summary>
        public bool read()
        {
            // Same query text as exists. The two differ only in which inherited method runs it.
            string sqlSentence = "select * from webbpointsconsumidos where " + getWhereCondition();
            return read(sqlSentence);
        }
        
        /// <summary>
        /// Comprueba que existe un elemento en la BD.
        /// </summary>
        public bool exists()
        {
            string sqlSentence = "select * from webbpointsconsumidos where " + getWhereCondition();
            return exists(sqlSentence);
        }
        
        /// <summary>
        /// Takes each column by name, so the column order returned by select * does not matter. The
        /// caller positions the reader first, as the container's Read loop does before calling this
        /// for each row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            RegId = reader.GetInt64("RegId");
            SusId = reader.GetInt64("SusId");
            BPSConsumoId = reader.GetInt64("BPSConsumoId");
            SERCodigo = reader.GetString("SERCodigo");
            BPSConsumoFechaSolicitud = reader.GetDateTime("BPSConsumoFechaSolicitud");
            BPSConsumoFechaFinalizacion = reader.GetDateTime("BPSConsumoFechaFinalizacion");
            BPSConsumoPuntos = reader.GetInt64("BPSConsumoPuntos");
            BPSConsumoUsuario = reader.GetString("BPSConsumoUsuario");
            BPSConsumoEstado = reader.GetString("BPSConsumoEstado");
        }
        
        /// <summary>
        ///Escribe un elemento en la BD.
        /// </summary>
        public override void write()
        {
            // The column list and the values list are in the same order, so adding or moving a
            // column means editing both in step. Numbers and dates go in unquoted, while the three
            // strings are wrapped in single quotes after Converter.fixString.
            string sqlSentence = "insert into webbpointsconsumidos(RegId,SusId,BPSConsumoId,SERCodigo,BPSConsumoFechaSolicitud,BPSConsumoFechaFinalizacion,BPSConsumoPuntos,BPSConsumoUsuario,BPSConsumoEstado) values (" + NumberUtil.toString(RegId) + "," + NumberUtil.toString(SusId) + "," + NumberUtil.toString(BPSConsumoId) + ",'" + Converter.fixString(SERCodigo) + "'," + DateUtil.getCompleteDateRepresentation(BPSConsumoFechaSolicitud) + "," + DateUtil.getCompleteDateRepresentation(BPSConsumoFechaFinalizacion) + "," + NumberUtil.toString(BPSConsumoPuntos) + ",'" + Converter.fixString(BPSConsumoUsuario) + "','" + Converter.fixString(BPSConsumoEstado) + "')";
            write(sqlSentence);
        }
        
        /// <summary>
        ///Actualiza un elemento en la BD.
        /// </summary>
        public override void update()
        {
            // Sets every column, the four key columns included, but the where clause is built from
            // the same fields at call time. The row is therefore searched under the current key
            // values, so after a key field is changed by a setter, this looks for the row with the
            // new key and not the one that was read.
            string sqlSentence = "update webbpointsconsumidos set RegId = " + NumberUtil.toString(RegId)+ ", SusId = " + NumberUtil.toString(SusId)+ ", BPSConsumoId = " + NumberUtil.toString(BPSConsumoId)+ ", SERCodigo = '" + Converter.fixString(SERCodigo)+ "', BPSConsumoFechaSolicitud = " + DateUtil.getCompleteDateRepresentation(BPSConsumoFechaSolicitud)+ ", BPSConsumoFechaFinalizacion = " + DateUtil.getCompleteDateRepresentation(BPSConsumoFechaFinalizacion)+ ", BPSConsumoPuntos = " + NumberUtil.toString(BPSConsumoPuntos)+ ", BPSConsumoUsuario = '" + Converter.fixString(BPSConsumoUsuario)+ "', BPSConsumoEstado = '" + Converter.fixString(BPSConsumoEstado)+ "' where " + getWhereCondition();
            update(sqlSentence);
        }
        
        /// <summary>
        ///Borra un elemento en la BD.
        /// </summary>
        public override void delete()
        {
            // Removes only rows that match all four key columns.
            string sqlSentence = "delete from webbpointsconsumidos where " + getWhereCondition();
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
            // Appends for update nowait to the keyed select. In databases that support it, this
            // locks the matching row for the current transaction and fails at once, instead of
            // waiting, if another transaction already holds it. Nothing in this class commits or
            // releases that lock.
            string sqlSentence = "select * from webbpointsconsumidos where " + getWhereCondition() + " for update nowait";
            return read(sqlSentence);
        }
        
        public string getWhereCondition()
        {
            String sqlWhere = null;
            // The result has the shape RegId = <n> and SusId = <n> and BPSConsumoId = <n> and
            // SERCodigo = '<text>'. The three numbers come from NumberUtil.toString, and the code
            // is passed through Converter.fixString. Because the method is public, other code can
            // append the same key match to its own statements.
            sqlWhere = "RegId = " + NumberUtil.toString(RegId) + " and SusId = " + NumberUtil.toString(SusId) + " and BPSConsumoId = " + NumberUtil.toString(BPSConsumoId) + " and SERCodigo = '" + Converter.fixString(SERCodigo) + "'";
            return sqlWhere;
        }
        
        /// <summary>
        /// The setters only store values and nothing reaches the database until a statement method
        /// runs. Set the four key fields before read, exists or Lock, and all nine before write.
        /// </summary>
        public void setRegId(long RegId)
        {
            this.RegId = RegId;
        }
        
        public void setSusId(long SusId)
        {
            this.SusId = SusId;
        }
        
        public void setBPSConsumoId(long BPSConsumoId)
        {
            this.BPSConsumoId = BPSConsumoId;
        }
        
        public void setSERCodigo(string SERCodigo)
        {
            this.SERCodigo = SERCodigo;
        }
        
        public void setBPSConsumoFechaSolicitud(DateTime BPSConsumoFechaSolicitud)
        {
            this.BPSConsumoFechaSolicitud = BPSConsumoFechaSolicitud;
        }
        
        public void setBPSConsumoFechaFinalizacion(DateTime BPSConsumoFechaFinalizacion)
        {
            this.BPSConsumoFechaFinalizacion = BPSConsumoFechaFinalizacion;
        }
        
        public void setBPSConsumoPuntos(long BPSConsumoPuntos)
        {
            this.BPSConsumoPuntos = BPSConsumoPuntos;
        }
        
        public void setBPSConsumoUsuario(string BPSConsumoUsuario)
        {
            this.BPSConsumoUsuario = BPSConsumoUsuario;
        }
        
        public void setBPSConsumoEstado(string BPSConsumoEstado)
        {
            this.BPSConsumoEstado = BPSConsumoEstado;
        }
        
        /// <summary>
        /// The getters return whatever was last set or copied in by load, and never query the
        /// table.
        /// </summary>
        public long getRegId()
        {
            return this.RegId;
        }
        
        public long getSusId()
        {
            return this.SusId;
        }
        
        public long getBPSConsumoId()
        {
            return this.BPSConsumoId;
        }
        
        public string getSERCodigo()
        {
            return this.SERCodigo;
        }
        
        public DateTime getBPSConsumoFechaSolicitud()
        {
            return this.BPSConsumoFechaSolicitud;
        }
        
        public DateTime getBPSConsumoFechaFinalizacion()
        {
            return this.BPSConsumoFechaFinalizacion;
        }
        
        public long getBPSConsumoPuntos()
        {
            return this.BPSConsumoPuntos;
        }
        
        public string getBPSConsumoUsuario()
        {
            return this.BPSConsumoUsuario;
        }
        
        public string getBPSConsumoEstado()
        {
            return this.BPSConsumoEstado;
        }
    }
}
