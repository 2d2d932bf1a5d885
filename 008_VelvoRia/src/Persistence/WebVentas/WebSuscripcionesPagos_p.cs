/*
 * Maps one row of the websuscripcionespagos table to an object and maps sets of those rows to a
 * container, building every SQL statement as text and passing it to inherited read, write, update
 * and delete helpers. A row is identified by RegId, SusId and SusPagoId together, and
 * getWhereCondition turns those three fields into the filter used by read, exists, update, delete
 * and Lock. For a new row, the caller sets the key fields, can ask getNextSusPagoId for the next
 * payment number, fills the remaining fields through the setters and then calls write.
 * WebSuscripcionesPagosDataBaseContainer runs broader queries and builds one
 * WebSuscripcionesPagosDataBase per returned row through the same load method.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas {
    /// <summary>
    /// Holds one payment row in private fields, one field per table column; the setters and getters
    /// below only copy values in and out, and nothing reaches the database until a persistence
    /// method is called.
    /// </summary>
    public class WebSuscripcionesPagosDataBase : GenericDataBaseElement {
        #region Variables globales
        /// <summary>
        /// RegId, SusId and SusPagoId together form the row key; all three must be set before read,
        /// exists, update, delete or Lock, because getWhereCondition filters on all of them.
        /// </summary>
        private Int64 RegId;
        private Int64 SusId;
        private Int64 SusPagoId;
        private String SusPagoTransaccionId;
        private String SusSuscripcionId;
        private String SusPagoTransaccionTipo;
        /// <summary>
        /// Both DateTime fields are written through DateUtil.getCompleteDateRepresentation without
        /// added quotes, unlike the string fields.
        /// </summary>
        private DateTime SusPagoFecha;
        private String SusPagoEstado;
        /// <summary>
        /// The amount is a Decimal, so it keeps its exact value until NumberUtil.toString formats
        /// it for the SQL text.
        /// </summary>
        private Decimal SusPagoImporte;
        private String SusPagoMoneda;
        private String SusPagoTipo;
        private String SusPagoNombreEmpresa;
        private String SusPagoPagadorId;
        private String SusPagoPagadorEstado;
        private String SusPagoEmpresaFactura;
        private String SusPagoFacturaSerie;
        private Int64 SusPagoFacturaNumero;
        private DateTime SusPagoFacturaFecha;
        #endregion Variables globales

        #region Constructores
        /// <summary>
        /// The database access object is handed to the base class, which uses it for every
        /// statement this class builds; the fields keep their default values until load or the
        /// setters fill them.
        /// </summary>
        public WebSuscripcionesPagosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {            
        }
        #endregion Constructores

        #region Métodos de persistencia
        ///<summary>Leer <c>WebSuscripcionesPagosDataBase</c></summary>
        public Boolean read() {
            // Reads at most the row matching the three key fields; what the Boolean result means
            // comes from the inherited read(String).
            String selectString = "select * from websuscripcionespagos where " + getWhereCondition();
            return this.read(selectString);
        }

        ///<summary>Calcula el próximo identificador de <c>SusPagoId</c>.</summary>
        /// <param name="regId">Identificador de <c>WebSuscripcionesPagosDataBase</c></param>
        /// <param name="susId">Identificador de <c>WebSuscripcionesPagosDataBase</c></param>
        public Int64 getNextSusPagoId(Int64 regId, Int64 susId) {
            // The reader is declared outside the try block so the finally block can close it
            // whether or not the query fails.
            NotNullDataReader reader = null;
            // Starts at 1, which is the result if the reader returns no row at all.
            Int64 nextSusPagoId = 1;
            try {
                // Takes the highest SusPagoId among payments with the given RegId and SusId; this
                // query does not read the object's own fields.
                String selectString = "select MAX(SusPagoId) as MaxSusPagoId from websuscripcionespagos where RegId = " + NumberUtil.toString(regId) + " and SusId = " + NumberUtil.toString(susId);
                reader = this.dataBaseAccess.executeQuery(selectString);                                            
                if (reader.Read()) {
                    // Adds one to the current maximum; for example, if the existing payments for
                    // this RegId and SusId are numbered 1, 2 and 4, MAX gives 4 and the result is
                    // 5.
                    nextSusPagoId = (reader.GetInt64("MaxSusPagoId") + 1);
                }
            }
            catch (System.Exception exception) {
                // Any failure, including one in the query, is wrapped in a PersistenceException
                // whose message names the class and this method and which keeps the original
                // exception as its inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextSusPagoId> : " + exception.Message, exception);
            }
            finally {
                if (reader != null) {
                    reader.Close();
                }
            }
            // The number is only computed; nothing is reserved, so the caller must still set it
            // with setSusPagoId and call write.
            return nextSusPagoId;
        }

        ///<summary>Comprueba si existe <c>WebSuscripcionesPagosDataBase</c></summary>
        public Boolean exists() {
            // Uses the same key filter as read, but returns what the inherited exists(String)
            // reports without loading the row into the fields.
            String selectString = "select * from websuscripcionespagos where " + getWhereCondition();
            return exists(selectString);
        }

        ///<summary>Lee los datos de la fila asociada a la posición actual del cursor del <see cref="NotNullDataReader"/>.
        ///El cursor dentro del reader se posiciona mediante el método <c>Read()</c>.
        ///<seealso cref="NotNullDataReader"/></summary>
        /// <param name="reader">Objeto <see cref="NotNullDataReader"/> con el cursor posicionado en la fila deseada.
        ///</param>
        internal override void load(NotNullDataReader reader) {
            // Columns are read by name, so their order in the select does not matter, but each
            // name must match the table exactly; the reader must already be positioned on a row,
            // which the container does with Read().
            this.RegId = reader.GetInt64("RegId");
            this.SusId = reader.GetInt64("SusId");
            this.SusPagoId = reader.GetInt64("SusPagoId");
            this.SusPagoTransaccionId = reader.GetString("SusPagoTransaccionId");
            this.SusSuscripcionId = reader.GetString("SusSuscripcionId");
            this.SusPagoTransaccionTipo = reader.GetString("SusPagoTransaccionTipo");
            this.SusPagoFecha = reader.GetDateTime("SusPagoFecha");
            this.SusPagoEstado = reader.GetString("SusPagoEstado");
            this.SusPagoImporte = reader.GetDecimal("SusPagoImporte");
            this.SusPagoMoneda = reader.GetString("SusPagoMoneda");
            this.SusPagoTipo = reader.GetString("SusPagoTipo");
            this.SusPagoNombreEmpresa = reader.GetString("SusPagoNombreEmpresa");
            this.SusPagoPagadorId = reader.GetString("SusPagoPagadorId");
            this.SusPagoPagadorEstado = reader.GetString("SusPagoPagadorEstado");
            this.SusPagoEmpresaFactura = reader.GetString("SusPagoEmpresaFactura");
            this.SusPagoFacturaSerie = reader.GetString("SusPagoFacturaSerie");
            this.SusPagoFacturaNumero = reader.GetInt64("SusPagoFacturaNumero");
            this.SusPagoFacturaFecha = reader.GetDateTime("SusPagoFacturaFecha");
        }

        ///<summary>Escribir <c>WebSuscripcionesPagosDataBase</c></summary>
        public override void write() {
            // Builds a single INSERT statement with every column in the same order as the values
            // list; string values are wrapped in single quotes after Converter.fixString, while
            // numbers and dates are inserted without quotes.
            String updateString = 
                "insert into websuscripcionespagos(RegId,SusId,SusPagoId,SusPagoTransaccionId,SusSuscripcionId,SusPagoTransaccionTipo,SusPagoFecha,SusPagoEstado,SusPagoImporte,SusPagoMoneda,SusPagoTipo,SusPagoNombreEmpresa,SusPagoPagadorId,SusPagoPagadorEstado,SusPagoEmpresaFactura,SusPagoFacturaSerie,SusPagoFacturaNumero,SusPagoFacturaFecha) values (" +
                NumberUtil.toString(RegId) + "," + 
                NumberUtil.toString(SusId) + "," + 
                NumberUtil.toString(SusPagoId) + ",'" + 
                Converter.fixString(SusPagoTransaccionId) + "','" + 
                Converter.fixString(SusSuscripcionId) + "','" + 
                Converter.fixString(SusPagoTransaccionTipo) + "'," + 
                DateUtil.getCompleteDateRepresentation(SusPagoFecha) + ",'" + 
                Converter.fixString(SusPagoEstado) + "'," + 
                NumberUtil.toString(SusPagoImporte) + ",'" + 
                Converter.fixString(SusPagoMoneda) + "','" + 
                Converter.fixString(SusPagoTipo) + "','" + 
                Converter.fixString(SusPagoNombreEmpresa) + "','" + 
                Converter.fixString(SusPagoPagadorId) + "','" + 
                Converter.fixString(SusPagoPagadorEstado) + "','" + 
                Converter.fixString(SusPagoEmpresaFactura) + "','" + 
                Converter.fixString(SusPagoFacturaSerie) + "'," + 
                NumberUtil.toString(SusPagoFacturaNumero) + "," + 
                DateUtil.getCompleteDateRepresentation(SusPagoFacturaFecha) + ")";
            // Passes the finished INSERT statement to the inherited write(String).
            write(updateString);
        }

        ///<summary>Actualizar <c>WebSuscripcionesPagosDataBase</c></summary>
        public override void update() {
            // Sets every column, the key columns included, to the current field values, then
            // filters with getWhereCondition, which uses those same fields; because the key
            // appears in both SET and WHERE, this statement cannot move a row to a different key.
            String updateString = "update websuscripcionespagos set " +
                    "RegId = " + NumberUtil.toString(RegId) + ", " +
                    "SusId = " + NumberUtil.toString(SusId) + ", " +
                    "SusPagoId = " + NumberUtil.toString(SusPagoId) + ", " +
                    "SusPagoTransaccionId = '" + Converter.fixString(SusPagoTransaccionId) + "', " +
                    "SusSuscripcionId = '" + Converter.fixString(SusSuscripcionId) + "', " +
                    "SusPagoTransaccionTipo = '" + Converter.fixString(SusPagoTransaccionTipo) + "', " +
                    "SusPagoFecha = " + DateUtil.getCompleteDateRepresentation(SusPagoFecha) + ", " +
                    "SusPagoEstado = '" + Converter.fixString(SusPagoEstado) + "', " +
                    "SusPagoImporte = " + NumberUtil.toString(SusPagoImporte) + ", " +
                    "SusPagoMoneda = '" + Converter.fixString(SusPagoMoneda) + "', " +
                    "SusPagoTipo = '" + Converter.fixString(SusPagoTipo) + "', " +
                    "SusPagoNombreEmpresa = '" + Converter.fixString(SusPagoNombreEmpresa) + "', " +
                    "SusPagoPagadorId = '" + Converter.fixString(SusPagoPagadorId) + "', " +
                    "SusPagoPagadorEstado = '" + Converter.fixString(SusPagoPagadorEstado) + "', " +
                    "SusPagoEmpresaFactura = '" + Converter.fixString(SusPagoEmpresaFactura) + "', " +
                    "SusPagoFacturaSerie = '" + Converter.fixString(SusPagoFacturaSerie) + "', " +
                    "SusPagoFacturaNumero = " + NumberUtil.toString(SusPagoFacturaNumero) + ", " +
                    "SusPagoFacturaFecha = " + DateUtil.getCompleteDateRepresentation(SusPagoFacturaFecha) + " " + 
                "where " + this.getWhereCondition();
            // Passes the finished UPDATE statement to the inherited update(String).
            this.update(updateString);
        }

        ///<summary>Borrar <c>WebSuscripcionesPagosDataBase</c></summary>
        public override void delete() {
            // Deletes only the row matching all three key fields.
            String sqlString = "delete from websuscripcionespagos where " + this.getWhereCondition();
            this.delete(sqlString);
        }

        ///<summary>Bloquear <c>WebSuscripcionesPagosDataBase</c></summary>
        public Boolean Lock() {
            // FOR UPDATE NOWAIT locks the matching row without waiting; if another transaction
            // already holds the lock, the database raises an error at once instead of blocking, so
            // the lock lasts only as long as the current transaction.
            String updateString = "select * from websuscripcionespagos where " + this.getWhereCondition() +
                " for update nowait";
            return this.read(updateString);
        }

        ///<summary>Genera la c&aacute;lausula <c>where</c> de las sentencias SQL que recuperan, actualizan o
        ///eliminan la <c>WebSuscripcionesPagosDataBase</c>.</summary>
        public String getWhereCondition() {
            // Builds the key filter from the current RegId, SusId and SusPagoId; for example RegId
            // 3, SusId 7 and SusPagoId 2 give "RegId = 3 and SusId = 7 and SusPagoId = 2".
            String where = "RegId = " + NumberUtil.toString(RegId) + " and SusId = " + NumberUtil.toString(SusId) + " and SusPagoId = " + NumberUtil.toString(SusPagoId);
            return where;
        }
        #endregion Métodos de persistencia

        #region Setters
        /// <summary>
        /// The setters only store values; they run no checks and trigger no database call.
        /// </summary>
        public void setRegId(Int64 RegId) {
            this.RegId = RegId;
        }
        public void setSusId(Int64 SusId) {
            this.SusId = SusId;
        }
        public void setSusPagoId(Int64 SusPagoId) {
            this.SusPagoId = SusPagoId;
        }
        public void setSusPagoTransaccionId(String SusPagoTransaccionId) {
            this.SusPagoTransaccionId = SusPagoTransaccionId;
        }
        public void setSusSuscripcionId(String SusSuscripcionId) {
            this.SusSuscripcionId = SusSuscripcionId;
        }
        public void setSusPagoTransaccionTipo(String SusPagoTransaccionTipo) {
            this.SusPagoTransaccionTipo = SusPagoTransaccionTipo;
        }
        public void setSusPagoFecha(DateTime SusPagoFecha) {
            this.SusPagoFecha = SusPagoFecha;
        }
        public void setSusPagoEstado(String SusPagoEstado) {
            this.SusPagoEstado = SusPagoEstado;
        }
        public void setSusPagoImporte(Decimal SusPagoImporte) {
            this.SusPagoImporte = SusPagoImporte;
        }
        public void setSusPagoMoneda(String SusPagoMoneda) {
            this.SusPagoMoneda = SusPagoMoneda;
        }
        public void setSusPagoTipo(String SusPagoTipo) {
            this.SusPagoTipo = SusPagoTipo;
        }
        public void setSusPagoNombreEmpresa(String SusPagoNombreEmpresa) {
            this.SusPagoNombreEmpresa = SusPagoNombreEmpresa;
        }
        public void setSusPagoPagadorId(String SusPagoPagadorId) {
            this.SusPagoPagadorId = SusPagoPagadorId;
        }
        public void setSusPagoPagadorEstado(String SusPagoPagadorEstado) {
            this.SusPagoPagadorEstado = SusPagoPagadorEstado;
        }
        public void setSusPagoEmpresaFactura(String SusPagoEmpresaFactura) {
            this.SusPagoEmpresaFactura = SusPagoEmpresaFactura;
        }
        public void setSusPagoFacturaSerie(String SusPagoFacturaSerie) {
            this.SusPagoFacturaSerie = SusPagoFacturaSerie;
        }
        public void setSusPagoFacturaNumero(Int64 SusPagoFacturaNumero) {
            this.SusPagoFacturaNumero = SusPagoFacturaNumero;
        }
        public void setSusPagoFacturaFecha(DateTime SusPagoFacturaFecha) {
            this.SusPagoFacturaFecha = SusPagoFacturaFecha;
        }
        #endregion Setters

        #region Getters
        /// <summary>
        /// The getters return the values last set or loaded.
        /// </summary>
        public Int64 getRegId() {
            return this.RegId;
        }
        public Int64 getSusId() {
            return this.SusId;
        }
        public Int64 getSusPagoId() {
            return this.SusPagoId;
        }
        public String getSusPagoTransaccionId() {
            return this.SusPagoTransaccionId;
        }
        public String getSusSuscripcionId() {
            return this.SusSuscripcionId;
        }
        public String getSusPagoTransaccionTipo() {
            return this.SusPagoTransaccionTipo;
        }
        public DateTime getSusPagoFecha() {
            return this.SusPagoFecha;
        }
        public String getSusPagoEstado() {
            return this.SusPagoEstado;
        }
        public Decimal getSusPagoImporte() {
            return this.SusPagoImporte;
        }
        public String getSusPagoMoneda() {
            return this.SusPagoMoneda;
        }
        public String getSusPagoTipo() {
            return this.SusPagoTipo;
        }
        public String getSusPagoNombreEmpresa() {
            return this.SusPagoNombreEmpresa;
        }
        public String getSusPagoPagadorId() {
            return this.SusPagoPagadorId;
        }
        public String getSusPagoPagadorEstado() {
            return this.SusPagoPagadorEstado;
        }
        public String getSusPagoEmpresaFactura() {
            return this.SusPagoEmpresaFactura;
        }
        public String getSusPagoFacturaSerie() {
            return this.SusPagoFacturaSerie;
        }
        public Int64 getSusPagoFacturaNumero() {
            return this.SusPagoFacturaNumero;
        }
        public DateTime getSusPagoFacturaFecha() {
            return this.SusPagoFacturaFecha;
        }
        #endregion Getters
    }
    #region DataBaseContainer
    /// <summary>
    /// Holds a list of WebSuscripcionesPagosDataBase objects filled from queries on
    /// websuscripcionespagos; each query method builds a SELECT and passes it to the inherited
    /// read(String), which in turn relies on the load override below.
    /// </summary>
    public class WebSuscripcionesPagosDataBaseContainer : GenericDataBaseContainer {
        #region Constructores
        public WebSuscripcionesPagosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }
        #endregion Constructores


        /// <summary>
        /// Reads every row of the table with no filter or limit.
        /// </summary>
        public override void read() {
            String selectString = "select * from websuscripcionespagos";
            this.read(selectString);
        }

        ///<summary><c>readByDesc</c></summary>
        public void readByDesc(String searchText, Int32 rows) {
            // An empty searchText gives the unfiltered query; a null searchText throws at the
            // Length check below.
            String selectString = "select * from websuscripcionespagos";
            // Each text column is compared with the search text after both are uppercased and
            // stripped of accents by translate, and the column conditions are joined with OR; for
            // example a search for "garcía" becomes '%GARCIA%' and matches "Garcia" anywhere in
            // any of the listed columns. The search text is wrapped in % on both sides, so it
            // matches as a substring.
            if (searchText.Length > 0) {
                selectString = selectString + " where translate(upper(SusPagoTransaccionId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusSuscripcionId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoTransaccionTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoTipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoNombreEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoPagadorId),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoPagadorEstado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoEmpresaFactura),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                selectString = selectString + " or translate(upper(SusPagoFacturaSerie),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less leaves the query without a limit; a positive value is
            // applied through DBFormatter.selectTopRows after the filter has been built.
            if (rows > 0) {
                selectString = DBFormatter.selectTopRows(selectString, rows);
            }
            this.read(selectString);
        }

        ///<summary>Lee el resultado de la consulta y a&ntilde;ade al contenedor los objeto recuperados.;
        /// El cursor dentro del reader se posiciona mediante el m&eacute;todo <c>Read()</c>.
        /// <seealso cref="NotNullDataReader"/></summary>
        /// <param name="reader">Objeto <see cref="NotNullDataReader"/>;.</param>
        internal override void load(NotNullDataReader reader) {
            // Advances the reader one row at a time and creates a new element for each row,
            // passing on the container's own database access, so the elements can later run their
            // own statements through it.
            while (reader.Read()) {
                WebSuscripcionesPagosDataBase webSuscripcionesPagos = new WebSuscripcionesPagosDataBase(dataBaseAccess);
                webSuscripcionesPagos.load(reader);
                this.Add(webSuscripcionesPagos);
            }
        }

        ///<summary>Vaciar la tabla.</summary>
        public override void truncate() {
            // Removes every row of the table, not only the rows held in this container.
            String sqlString = "truncate table websuscripcionespagos";
            this.truncate(sqlString);
        }

        ///<summary>Carga los websuscripcionespagos.</summary>
        internal void readByRegId(Int64 regId) {
            // Loads every payment with the given RegId, whatever its SusId.
            String selectString = "select * from websuscripcionespagos where " + 
                "RegId = " + NumberUtil.toString(regId);
            this.read(selectString);
        }

        ///<summary>Carga los websuscripcionespagos por suscripcion.</summary>
        internal void readBySuscripcion(Int64 regId, Int64 susId) {
            // Loads the payments of one subscription, the same RegId and SusId pair used by
            // getNextSusPagoId.
            String selectString = "select * from websuscripcionespagos where " + 
                "RegId = " + NumberUtil.toString(regId) + " and SusId = " + NumberUtil.toString(susId);
            this.read(selectString);
        }

        ///<summary>Borrar <c>WebSuscripcionesPagosDataBase</c></summary>
        public void deleteBySuscripcion(Int64 regId, Int64 susId) {
            // Deletes every payment of one subscription in a single statement, whatever its
            // SusPagoId, whether or not those rows are loaded in this container.
            String sqlString = "delete from websuscripcionespagos where " + 
                               "RegId = " + NumberUtil.toString(regId) + " and SusId = " + NumberUtil.toString(susId);
            this.delete(sqlString);
        }
    }
    #endregion DataBaseContainer
}
