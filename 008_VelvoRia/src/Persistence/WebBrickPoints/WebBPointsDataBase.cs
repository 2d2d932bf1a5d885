/*
 * Maps one row of the webbpoints table onto four fields and builds the SQL text to fetch, test,
 * lock, insert, update or delete it, passing each statement to the inherited method of the same
 * name. The row is identified by BPSCodigo alone. getWhereCondition matches on that field, and
 * every statement except the insert ends with that condition.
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
    /// Clase almacenamiento en la BD de la tabla webbpoints
    /// </br>
    /// </summary>
    public class WebBPointsDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// The sole key field, which must be set before read, exists, Lock, update or delete.
        /// </summary>
        private string BPSCodigo;
        
        private string BPSDescripcion;
        
        /// <summary>
        /// Written unquoted through NumberUtil.toString, and stays 0 if never set or loaded.
        /// </summary>
        private long BPSPuntos;
        
        private string BPSEstado;
        
        public WebBPointsDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }
        
        /// <summary>
        /// Lee un elemento de la BD.
        /// </summary>
        public bool read()
        {
            // Same text as exists. Only the inherited method that runs it differs.
            string sqlSentence = "select * from webbpoints where " + getWhereCondition();
            return read(sqlSentence);
        }
        
        /// <summary>
        /// Comprueba que existe un elemento en la BD.
        /// </summary>
        public bool exists()
        {
            string sqlSentence = "select * from webbpoints where " + getWhereCondition();
            return exists(sqlSentence);
        }
        
        /// <summary>
        /// Copies the four columns by name from the reader's current row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            BPSCodigo = reader.GetString("BPSCodigo");
            BPSDescripcion = reader.GetString("BPSDescripcion");
            BPSPuntos = reader.GetInt64("BPSPuntos");
            BPSEstado = reader.GetString("BPSEstado");
        }
        
        /// <summary>
        ///Escribe un elemento en la BD.
        /// </summary>
        public override void write()
        {
            // The three string columns are quoted after Converter.fixString, and BPSPuntos goes in
            // as a bare number at the same position in both lists.
            string sqlSentence = "insert into webbpoints(BPSCodigo,BPSDescripcion,BPSPuntos,BPSEstado) values ('" + Converter.fixString(BPSCodigo) + "','" + Converter.fixString(BPSDescripcion) + "'," + NumberUtil.toString(BPSPuntos) + ",'" + Converter.fixString(BPSEstado) + "')";
            write(sqlSentence);
        }
        
        /// <summary>
        ///Actualiza un elemento en la BD.
        /// </summary>
        public override void update()
        {
            // BPSCodigo appears in both the set list and the where clause with the same current
            // value. This update therefore cannot give an existing row a new code, and in effect
            // only rewrites the description, points and state of the row with that code.
            string sqlSentence = "update webbpoints set BPSCodigo = '" + Converter.fixString(BPSCodigo)+ "', BPSDescripcion = '" + Converter.fixString(BPSDescripcion)+ "', BPSPuntos = " + NumberUtil.toString(BPSPuntos)+ ", BPSEstado = '" + Converter.fixString(BPSEstado)+ "' where " + getWhereCondition();
            update(sqlSentence);
        }
        
        /// <summary>
        ///Borra un elemento en la BD.
        /// </summary>
        public override void delete()
        {
            string sqlSentence = "delete from webbpoints where " + getWhereCondition();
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
            // Runs the keyed select with for update nowait, which locks the one row with this code
            // and fails immediately rather than waiting if that row is already locked. Nothing
            // here releases the lock.
            string sqlSentence = "select * from webbpoints where " + getWhereCondition() + " for update nowait";
            return read(sqlSentence);
        }
        
        public string getWhereCondition()
        {
            String sqlWhere = null;
            // A code of ABC gives BPSCodigo = 'ABC', provided Converter.fixString returns plain
            // letters unchanged.
            sqlWhere = "BPSCodigo = '" + Converter.fixString(BPSCodigo) + "'";
            return sqlWhere;
        }
        
        public void setBPSCodigo(string BPSCodigo)
        {
            this.BPSCodigo = BPSCodigo;
        }
        
        public void setBPSDescripcion(string BPSDescripcion)
        {
            this.BPSDescripcion = BPSDescripcion;
        }
        
        public void setBPSPuntos(long BPSPuntos)
        {
            this.BPSPuntos = BPSPuntos;
        }
        
        public void setBPSEstado(string BPSEstado)
        {
            this.BPSEstado = BPSEstado;
        }
        
        /// <summary>
        /// The getters return the last set or loaded values without touching the database.
        /// </summary>
        public string getBPSCodigo()
        {
            return this.BPSCodigo;
        }
        
        public string getBPSDescripcion()
        {
            return this.BPSDescripcion;
        }
        
        public long getBPSPuntos()
        {
            return this.BPSPuntos;
        }
        
        public string getBPSEstado()
        {
            return this.BPSEstado;
        }
    }
}
