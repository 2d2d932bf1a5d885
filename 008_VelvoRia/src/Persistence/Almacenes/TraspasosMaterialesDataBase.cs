/*
 * Maps one row of the traspasosmateriales table to an object and builds the SQL text to read,
 * test, insert, update and delete it, keyed by IdTraspaso through getWhereCondition. A caller
 * fills the fields through the setters, or through load from a NotNullDataReader, then calls
 * write, update, delete, read or exists, each of which passes its finished SQL string to the
 * matching overload of the GenericDataBaseElement base. getNextId proposes a new key as the
 * current maximum plus one. Four further query methods sum or test material movements into or out
 * of one warehouse for an article up to a date, picking the warehouse level from a three-letter
 * type code.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    /// <summary>
    /// Each instance holds one transfer row; its 40 private fields match the table columns one to
    /// one, in the same order that load, write and update list them.
    /// </summary>
    public class TraspasosMaterialesDataBase : GenericDataBaseElement
    {
        /// <summary>
        /// Row key and the only field getWhereCondition reads, so it must be set before read,
        /// exists, update or delete are called.
        /// </summary>
        private System.Int64 IdTraspaso;
        private System.Int64 IdArticulo;
        private System.DateTime Fecha;
        private System.Decimal Cantidad;
        /// <summary>
        /// From here the fields come in Origen/Destino pairs for warehouse, assignment type,
        /// project, worker and pricing on each side of the transfer; the movement queries read the
        /// Destino columns for entries and the Origen columns for exits.
        /// </summary>
        private System.String AlmacenEmpresaOrigen;
        private System.String AlmacenEmpresaDestino;
        /// <summary>
        /// Held as Int32 here, while the movement queries test the ALMACENDELEGACION columns for
        /// NULL or compare them with a quoted codAlmacen string; write and update format this pair
        /// through NumberUtil.nullableToString instead of NumberUtil.toString.
        /// </summary>
        private System.Int32 AlmacenDelegacionOrigen;
        private System.Int32 AlmacenDelegacionDestino;
        private System.String AlmacenProyectoOrigen;
        private System.String AlmacenProyectoDestino;
        private System.String TipoAsignacionOrigen;
        private System.String TipoAsignacionDestino;
        private System.String ProyectoCodigoOrigen;
        private System.String ProyectoCapituloOrigen;
        private System.String ProyectoUnidadObraOrigen;
        private System.Int32 ProyectoContratoOrigen;
        private System.String ProyectoUnitarioOrigen;
        private System.String ProyectoCodigoDestino;
        private System.String ProyectoCapituloDestino;
        private System.String ProyectoUnidadObraDestino;
        private System.Int32 ProyectoContratoDestino;
        private System.String ProyectoUnitarioDestino;
        /// <summary>
        /// The two worker fields also go through NumberUtil.nullableToString in write and update,
        /// unlike the project contract numbers above.
        /// </summary>
        private System.Int32 TrabajadorOrigen;
        private System.Int32 TrabajadorDestino;
        /// <summary>
        /// Each side carries a price under two currency suffixes, MO and MB, plus an exchange rate
        /// and its date; the movement value sums use only the MB price, PRECIODESTINOMB for entries
        /// and PRECIOORIGENMB for exits.
        /// </summary>
        private System.Decimal PrecioOrigenMO;
        private System.String MonedaOrigenMO;
        private System.Decimal PrecioOrigenMB;
        private System.String MonedaOrigenMB;
        private System.Decimal TipoCambioOrigen;
        private System.DateTime FechaTipoCambioOrigen;
        private System.Decimal PrecioDestinoMO;
        private System.String MonedaDestinoMO;
        private System.Decimal PrecioDestinoMB;
        private System.String MonedaDestinoMB;
        private System.Decimal TipoCambioDestino;
        private System.DateTime FechaTipoCambioDestino;
        /// <summary>
        /// Creation and last-change user and date columns; write and update store them like any
        /// other field, so the caller sets them before saving.
        /// </summary>
        private System.String UsuarioAlta;
        private System.DateTime FechaAlta;
        private System.String UsuarioCambio;
        private System.DateTime FechaCambio;

        /// <summary>
        /// dataBaseAccess, used below by getNextId and the movement sums, is not declared in this
        /// class and comes from the base that receives it here.
        /// </summary>
        public TraspasosMaterialesDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Selects the row whose IdTraspaso equals the current field value and returns the base
        /// read overload's result unchanged.
        /// </summary>
        public bool read()
        {
            String sqlString = "select * from traspasosmateriales where " + getWhereCondition();
            return this.read(sqlString);
        }

        /// <summary>
        /// Uses the same key filter as read but hands it to the base exists overload, so the caller
        /// learns whether the row is present without needing its values.
        /// </summary>
        public bool exists()
        {
            String sqlString = "select * from traspasosmateriales where " + getWhereCondition();
            return this.exists(sqlString);
        }

        /// <summary>
        /// Copies the current reader row into the fields by column name; a column renamed in the
        /// table has to be renamed here and in write and update alike, or the three will no longer
        /// agree.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.IdTraspaso = reader.GetInt64("IdTraspaso");
            this.IdArticulo = reader.GetInt64("IdArticulo");
            this.Fecha = reader.GetDateTime("Fecha");
            this.Cantidad = reader.GetDecimal("Cantidad");
            this.AlmacenEmpresaOrigen = reader.GetString("AlmacenEmpresaOrigen");
            this.AlmacenEmpresaDestino = reader.GetString("AlmacenEmpresaDestino");
            this.AlmacenDelegacionOrigen = reader.GetInt32("AlmacenDelegacionOrigen");
            this.AlmacenDelegacionDestino = reader.GetInt32("AlmacenDelegacionDestino");
            this.AlmacenProyectoOrigen = reader.GetString("AlmacenProyectoOrigen");
            this.AlmacenProyectoDestino = reader.GetString("AlmacenProyectoDestino");
            this.TipoAsignacionOrigen = reader.GetString("TipoAsignacionOrigen");
            this.TipoAsignacionDestino = reader.GetString("TipoAsignacionDestino");
            this.ProyectoCodigoOrigen = reader.GetString("ProyectoCodigoOrigen");
            this.ProyectoCapituloOrigen = reader.GetString("ProyectoCapituloOrigen");
            this.ProyectoUnidadObraOrigen = reader.GetString("ProyectoUnidadObraOrigen");
            this.ProyectoContratoOrigen = reader.GetInt32("ProyectoContratoOrigen");
            this.ProyectoUnitarioOrigen = reader.GetString("ProyectoUnitarioOrigen");
            this.ProyectoCodigoDestino = reader.GetString("ProyectoCodigoDestino");
            this.ProyectoCapituloDestino = reader.GetString("ProyectoCapituloDestino");
            this.ProyectoUnidadObraDestino = reader.GetString("ProyectoUnidadObraDestino");
            this.ProyectoContratoDestino = reader.GetInt32("ProyectoContratoDestino");
            this.ProyectoUnitarioDestino = reader.GetString("ProyectoUnitarioDestino");
            this.TrabajadorOrigen = reader.GetInt32("TrabajadorOrigen");
            this.TrabajadorDestino = reader.GetInt32("TrabajadorDestino");
            this.PrecioOrigenMO = reader.GetDecimal("PrecioOrigenMO");
            this.MonedaOrigenMO = reader.GetString("MonedaOrigenMO");
            this.PrecioOrigenMB = reader.GetDecimal("PrecioOrigenMB");
            this.MonedaOrigenMB = reader.GetString("MonedaOrigenMB");
            this.TipoCambioOrigen = reader.GetDecimal("TipoCambioOrigen");
            this.FechaTipoCambioOrigen = reader.GetDateTime("FechaTipoCambioOrigen");
            this.PrecioDestinoMO = reader.GetDecimal("PrecioDestinoMO");
            this.MonedaDestinoMO = reader.GetString("MonedaDestinoMO");
            this.PrecioDestinoMB = reader.GetDecimal("PrecioDestinoMB");
            this.MonedaDestinoMB = reader.GetString("MonedaDestinoMB");
            this.TipoCambioDestino = reader.GetDecimal("TipoCambioDestino");
            this.FechaTipoCambioDestino = reader.GetDateTime("FechaTipoCambioDestino");
            this.UsuarioAlta = reader.GetString("UsuarioAlta");
            this.FechaAlta = reader.GetDateTime("FechaAlta");
            this.UsuarioCambio = reader.GetString("UsuarioCambio");
            this.FechaCambio = reader.GetDateTime("FechaCambio");
        }
        
        /// <summary>
        /// Computes a new key as the table-wide max(IdTraspaso) plus one, e.g. a maximum of 41
        /// yields 42. id starts at 1 and keeps that value only when Read returns no row.
        /// </summary>
        public long getNextId()
        {
            NotNullDataReader reader = null;
            System.Int64 id = 1;
            try
            {
                String sqlString = "select max(IdTraspaso) as MaxIdTraspaso from TRASPASOSMATERIALES";
                reader = dataBaseAccess.executeQuery(sqlString, false);
                // An aggregate with no GROUP BY returns one row even on an empty table, so this
                // branch is the usual path and the maximum read here decides the result.
                if (reader.Read())
                    id = reader.GetInt64("MaxIdTraspaso") + 1;
            }
            catch (Exception ex)
            {
                // Wraps any failure, including one from the query itself, in a
                // PersistenceException whose message names the concrete class and the method tag,
                // with the original kept as inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextId> : " + ex.Message, ex);
            }
            finally
            {
                // reader is still null when executeQuery throws, so this check skips Close in that
                // case; otherwise the reader is closed on success and on failure alike.
                if (reader != null)
                    reader.Close();
            }
            return id;
        }

        /// <summary>
        /// Builds one INSERT naming all 40 columns; the values follow the column list position by
        /// position, so adding or moving a column means editing both lists in the same order.
        /// </summary>
        public override void write()
        {
            // String fields are passed through Converter.fixString and wrapped in single quotes,
            // while numbers and dates are inserted unquoted as NumberUtil and DateUtil render
            // them.
            String sqlString = "insert into traspasosmateriales(IdTraspaso,IdArticulo,Fecha,Cantidad,AlmacenEmpresaOrigen,AlmacenEmpresaDestino,AlmacenDelegacionOrigen,AlmacenDelegacionDestino,AlmacenProyectoOrigen,AlmacenProyectoDestino,TipoAsignacionOrigen,TipoAsignacionDestino,ProyectoCodigoOrigen,ProyectoCapituloOrigen,ProyectoUnidadObraOrigen,ProyectoContratoOrigen,ProyectoUnitarioOrigen,ProyectoCodigoDestino,ProyectoCapituloDestino,ProyectoUnidadObraDestino,ProyectoContratoDestino,ProyectoUnitarioDestino,TrabajadorOrigen,TrabajadorDestino,PrecioOrigenMO,MonedaOrigenMO,PrecioOrigenMB,MonedaOrigenMB,TipoCambioOrigen,FechaTipoCambioOrigen,PrecioDestinoMO,MonedaDestinoMO,PrecioDestinoMB,MonedaDestinoMB,TipoCambioDestino,FechaTipoCambioDestino,UsuarioAlta,FechaAlta,UsuarioCambio,FechaCambio)"
                        + " values ("
                        + NumberUtil.toString(IdTraspaso) + ","
                        + NumberUtil.toString(IdArticulo) + ","
                        + DateUtil.getCompleteDateRepresentation(Fecha) + ","
                        + NumberUtil.toString(Cantidad) + ","
                        + "'" + Converter.fixString(AlmacenEmpresaOrigen) + "',"
                        + "'" + Converter.fixString(AlmacenEmpresaDestino) + "'," 
                        + NumberUtil.nullableToString(AlmacenDelegacionOrigen) + ","
                        + NumberUtil.nullableToString(AlmacenDelegacionDestino) + "," 
                        + "'" + Converter.fixString(AlmacenProyectoOrigen) + "'," 
                        + "'" + Converter.fixString(AlmacenProyectoDestino) + "'," 
                        + "'" + Converter.fixString(TipoAsignacionOrigen) + "'," 
                        + "'" + Converter.fixString(TipoAsignacionDestino) + "'," 
                        + "'" + Converter.fixString(ProyectoCodigoOrigen) + "'," 
                        + "'" + Converter.fixString(ProyectoCapituloOrigen) + "'," 
                        + "'" + Converter.fixString(ProyectoUnidadObraOrigen) + "'," 
                        + NumberUtil.toString(ProyectoContratoOrigen) + "," 
                        + "'" + Converter.fixString(ProyectoUnitarioOrigen) + "'," 
                        + "'" + Converter.fixString(ProyectoCodigoDestino) + "'," 
                        + "'" + Converter.fixString(ProyectoCapituloDestino) + "'," 
                        + "'" + Converter.fixString(ProyectoUnidadObraDestino) + "'," 
                        + NumberUtil.toString(ProyectoContratoDestino) + "," 
                        + "'" + Converter.fixString(ProyectoUnitarioDestino) + "'," 
                        + NumberUtil.nullableToString(TrabajadorOrigen) + "," 
                        + NumberUtil.nullableToString(TrabajadorDestino) + "," 
                        + NumberUtil.toString(PrecioOrigenMO) + "," 
                        + "'" + Converter.fixString(MonedaOrigenMO) + "'," 
                        + NumberUtil.toString(PrecioOrigenMB) + "," 
                        + "'" + Converter.fixString(MonedaOrigenMB) + "'," 
                        + NumberUtil.toString(TipoCambioOrigen) + "," 
                        + DateUtil.getCompleteDateRepresentation(FechaTipoCambioOrigen) + "," 
                        + NumberUtil.toString(PrecioDestinoMO) + "," 
                        + "'" + Converter.fixString(MonedaDestinoMO) + "'," 
                        + NumberUtil.toString(PrecioDestinoMB) + "," 
                        + "'" + Converter.fixString(MonedaDestinoMB) + "'," 
                        + NumberUtil.toString(TipoCambioDestino) + "," 
                        + DateUtil.getCompleteDateRepresentation(FechaTipoCambioDestino) + "," 
                        + "'" + Converter.fixString(UsuarioAlta) + "'," 
                        + DateUtil.getCompleteDateRepresentation(FechaAlta) + "," 
                        + "'" + Converter.fixString(UsuarioCambio) + "'," 
                        + DateUtil.getCompleteDateRepresentation(FechaCambio) + ")";
            // The finished statement goes to the base write overload, which runs it.
            this.write(sqlString);
        }

        /// <summary>
        /// Rewrites every column of the row matched by getWhereCondition, IdTraspaso included; SET
        /// and WHERE both use the current IdTraspaso, so the key is written back to itself and a
        /// row cannot be moved to another key through this method.
        /// </summary>
        public override void update()
        {
            String sqlString = "update traspasosmateriales set "
                        + "IdTraspaso = " + NumberUtil.toString(IdTraspaso) + ", "
                        + "IdArticulo = " + NumberUtil.toString(IdArticulo) + ", "
                        + "Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) + ", "
                        + "Cantidad = " + NumberUtil.toString(Cantidad) + ", "
                        + "AlmacenEmpresaOrigen = '" + Converter.fixString(AlmacenEmpresaOrigen) + "', " 
                        + "AlmacenEmpresaDestino = '" + Converter.fixString(AlmacenEmpresaDestino) + "', " 
                        + "AlmacenDelegacionOrigen = " + NumberUtil.nullableToString(AlmacenDelegacionOrigen) + ", " 
                        + "AlmacenDelegacionDestino = " + NumberUtil.nullableToString(AlmacenDelegacionDestino) + ", " 
                        + "AlmacenProyectoOrigen = '" + Converter.fixString(AlmacenProyectoOrigen) + "', " 
                        + "AlmacenProyectoDestino = '" + Converter.fixString(AlmacenProyectoDestino) + "', " 
                        + "TipoAsignacionOrigen = '" + Converter.fixString(TipoAsignacionOrigen) + "', " 
                        + "TipoAsignacionDestino = '" + Converter.fixString(TipoAsignacionDestino) + "', " 
                        + "ProyectoCodigoOrigen = '" + Converter.fixString(ProyectoCodigoOrigen) + "', " 
                        + "ProyectoCapituloOrigen = '" + Converter.fixString(ProyectoCapituloOrigen) + "', " 
                        + "ProyectoUnidadObraOrigen = '" + Converter.fixString(ProyectoUnidadObraOrigen) + "', " 
                        + "ProyectoContratoOrigen = " + NumberUtil.toString(ProyectoContratoOrigen) + ", " 
                        + "ProyectoUnitarioOrigen = '" + Converter.fixString(ProyectoUnitarioOrigen) + "', " 
                        + "ProyectoCodigoDestino = '" + Converter.fixString(ProyectoCodigoDestino) + "', " 
                        + "ProyectoCapituloDestino = '" + Converter.fixString(ProyectoCapituloDestino) + "', " 
                        + "ProyectoUnidadObraDestino = '" + Converter.fixString(ProyectoUnidadObraDestino) + "', " 
                        + "ProyectoContratoDestino = " + NumberUtil.toString(ProyectoContratoDestino) + ", " 
                        + "ProyectoUnitarioDestino = '" + Converter.fixString(ProyectoUnitarioDestino) + "', " 
                        + "TrabajadorOrigen = " + NumberUtil.nullableToString(TrabajadorOrigen) + ", " 
                        + "TrabajadorDestino = " + NumberUtil.nullableToString(TrabajadorDestino) + ", " 
                        + "PrecioOrigenMO = " + NumberUtil.toString(PrecioOrigenMO) + ", " 
                        + "MonedaOrigenMO = '" + Converter.fixString(MonedaOrigenMO) + "', " 
                        + "PrecioOrigenMB = " + NumberUtil.toString(PrecioOrigenMB) + ", " 
                        + "MonedaOrigenMB = '" + Converter.fixString(MonedaOrigenMB) + "', " 
                        + "TipoCambioOrigen = " + NumberUtil.toString(TipoCambioOrigen) + ", " 
                        + "FechaTipoCambioOrigen = " + DateUtil.getCompleteDateRepresentation(FechaTipoCambioOrigen) + ", " 
                        + "PrecioDestinoMO = " + NumberUtil.toString(PrecioDestinoMO) + ", " 
                        + "MonedaDestinoMO = '" + Converter.fixString(MonedaDestinoMO) + "', " 
                        + "PrecioDestinoMB = " + NumberUtil.toString(PrecioDestinoMB) + ", " 
                        + "MonedaDestinoMB = '" + Converter.fixString(MonedaDestinoMB) + "', " 
                        + "TipoCambioDestino = " + NumberUtil.toString(TipoCambioDestino) + ", " 
                        + "FechaTipoCambioDestino = " + DateUtil.getCompleteDateRepresentation(FechaTipoCambioDestino) + ", " 
                        + "UsuarioAlta = '" + Converter.fixString(UsuarioAlta) + "', " 
                        + "FechaAlta = " + DateUtil.getCompleteDateRepresentation(FechaAlta) + ", " 
                        + "UsuarioCambio = '" + Converter.fixString(UsuarioCambio) + "', " 
                        + "FechaCambio = " + DateUtil.getCompleteDateRepresentation(FechaCambio) + " where " + getWhereCondition();
            // The finished statement goes to the base update overload.
            this.update(sqlString);
        }

        /// <summary>
        /// Removes only the row with the current IdTraspaso; with the field never set, the filter
        /// uses its default value of 0.
        /// </summary>
        public override void delete()
        {
            String sqlString = "delete from traspasosmateriales where " + getWhereCondition();
            this.delete(sqlString);
        }

        /// <summary>
        /// Shared key filter for read, exists, update and delete: IdTraspaso compared with
        /// NumberUtil's rendering of the field, with no leading "where" so that callers supply it.
        /// </summary>
        public String getWhereCondition()
        {
            String sqlString = "IdTraspaso = " + NumberUtil.toString(IdTraspaso);
            return sqlString;
        }
        
        /// <summary>
        /// Sums quantity and quantity times PRECIODESTINOMB over transfers of idArticulo that
        /// arrive in the chosen warehouse dated after fechaInventarioAnterior and up to fechaHasta;
        /// the quantity is returned and the value goes to the out parameter. Example: two matching
        /// rows, 5 units at 2 and 3 units at 4, return 8 and set valorEntradasTRASPASOSMATERIALES
        /// to 22.
        /// </summary>
        public decimal calcularMovimientosEntrada(String tipoAlmacen, String codAlmacen, String codEmpresa, long idArticulo, DateTime fechaHasta, DateTime? fechaInventarioAnterior, out decimal valorEntradasTRASPASOSMATERIALES)
        {
            // idArticulo is a long, so it is appended directly as digits with no quoting.
            String sqlString = "SELECT SUM(CANTIDAD) AS EntradasTRASPASOSMATERIALES, SUM(CANTIDAD * PRECIODESTINOMB) AS ValorEntradasTRASPASOSMATERIALES FROM TRASPASOSMATERIALES WHERE IDARTICULO = " + idArticulo;
            // The type code picks the warehouse level by which destination columns are filled:
            // "EMP" needs the company column equal to codEmpresa with delegation and project NULL,
            // "DEL" needs company and delegation set with project NULL, "PRO" needs only the
            // project set. Any other code adds no warehouse filter, so the sums then cover every
            // destination of the article.
            switch (tipoAlmacen)
            {
                case "EMP":
                    sqlString += " AND ALMACENEMPRESADESTINO = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONDESTINO is NULL AND ALMACENPROYECTODESTINO is NULL";
                    break;
                case "DEL":
                    sqlString += " AND ALMACENEMPRESADESTINO = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONDESTINO = '" + Converter.fixString(codAlmacen) + "' AND ALMACENPROYECTODESTINO is NULL";
                    break;
                case "PRO":
                    // For "PRO" the codEmpresa argument is not used; codAlmacen is matched against
                    // the project column instead of the delegation column.
                    sqlString += " AND ALMACENEMPRESADESTINO is NULL AND ALMACENDELEGACIONDESTINO is NULL AND ALMACENPROYECTODESTINO = '" + Converter.fixString(codAlmacen) + "'";
                    break;
            }
            // Only entries whose destination assignment type is NULL are counted, and the upper
            // date bound is inclusive, so a transfer dated on fechaHasta is included.
            sqlString += " AND TIPOASIGNACIONDESTINO is NULL AND FECHA <= " + DateUtil.getDateRepresentation(fechaHasta);
            // With a previous inventory date the lower bound is exclusive, so a transfer dated
            // exactly on it belongs to the earlier period; with null the sums start from the first
            // transfer on record.
            if (fechaInventarioAnterior != null)
                sqlString += " AND FECHA > " + DateUtil.getDateRepresentation(fechaInventarioAnterior.Value);

            // Both results start at 0 so the out parameter is assigned before every normal return
            // and keeps 0 if Read yields no row.
            decimal cantidad = 0;
            valorEntradasTRASPASOSMATERIALES = 0;
            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(sqlString, false);
                if (reader.Read())
                {
                    // The aliases read here must match those in the SELECT above,
                    // EntradasTRASPASOSMATERIALES and ValorEntradasTRASPASOSMATERIALES.
                    cantidad = reader.GetDecimal("EntradasTRASPASOSMATERIALES");
                    valorEntradasTRASPASOSMATERIALES = reader.GetDecimal("ValorEntradasTRASPASOSMATERIALES");
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown as PersistenceException tagged with this method's name,
                // with the original as inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<calcularMovimientosEntrada> : " + ex.Message, ex);
            }
            finally
            {
                // Closes the reader on both paths; it is null only when executeQuery itself threw.
                if (reader != null)
                    reader.Close();
            }
            return cantidad;
        } 

        /// <summary>
        /// Counterpart of calcularMovimientosEntrada over the Origen columns and PRECIOORIGENMB;
        /// both sums are multiplied by -1 in SQL, so exits come back negative. Example: 5 units at
        /// 2 and 3 units at 4 leaving the warehouse return -8 and set the out value to -22, and
        /// adding these to the entry totals gives a net figure.
        /// </summary>
        public decimal calcularMovimientosSalida(String tipoAlmacen, String codAlmacen, String codEmpresa, long idArticulo, DateTime fechaHasta, DateTime? fechaInventarioAnterior, out decimal valorSalidasTRASPASOSMATERIALES)
        {
            String sqlString = "SELECT SUM(CANTIDAD) * -1 AS SalidasTRASPASOSMATERIALES, SUM(CANTIDAD * PRECIOORIGENMB) * -1 AS ValorSalidasTRASPASOSMATERIALES FROM TRASPASOSMATERIALES WHERE IDARTICULO = " + idArticulo;
            // Same level selection as for entries, applied to ALMACENEMPRESAORIGEN,
            // ALMACENDELEGACIONORIGEN and ALMACENPROYECTOORIGEN; an unknown code again leaves the
            // warehouse unfiltered.
            switch (tipoAlmacen)
            {
                case "EMP":
                    sqlString += " AND ALMACENEMPRESAORIGEN = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONORIGEN is NULL AND ALMACENPROYECTOORIGEN is NULL";
                    break;
                case "DEL":
                    sqlString += " AND ALMACENEMPRESAORIGEN = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONORIGEN = '" + Converter.fixString(codAlmacen) + "' AND ALMACENPROYECTOORIGEN is NULL";
                    break;
                case "PRO":
                    sqlString += " AND ALMACENEMPRESAORIGEN is NULL AND ALMACENDELEGACIONORIGEN is NULL AND ALMACENPROYECTOORIGEN = '" + Converter.fixString(codAlmacen) + "'";
                    break;
            }
            // Unlike the entry query, no assignment-type condition is added; the date window is
            // the same, inclusive at fechaHasta and exclusive at fechaInventarioAnterior.
            sqlString += " AND FECHA <= " + DateUtil.getDateRepresentation(fechaHasta);
            if (fechaInventarioAnterior != null)
                sqlString += " AND FECHA > " + DateUtil.getDateRepresentation(fechaInventarioAnterior.Value);

            // Zero defaults as in the entry method, so the out value is assigned before every
            // normal return.
            decimal cantidad = 0;
            valorSalidasTRASPASOSMATERIALES = 0;
            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(sqlString, false);
                if (reader.Read())
                {
                    // Aliases must match SalidasTRASPASOSMATERIALES and
                    // ValorSalidasTRASPASOSMATERIALES in the SELECT.
                    cantidad = reader.GetDecimal("SalidasTRASPASOSMATERIALES");
                    valorSalidasTRASPASOSMATERIALES = reader.GetDecimal("ValorSalidasTRASPASOSMATERIALES");
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown as PersistenceException tagged with this method's name.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<calcularMovimientosSalida> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return cantidad;
        } 

        /// <summary>
        /// Tells whether at least one transfer of the article into the warehouse exists up to
        /// fechaHasta inclusive, using the same destination and TIPOASIGNACIONDESTINO filters as
        /// calcularMovimientosEntrada but with no lower date bound.
        /// </summary>
        public bool existenMovimientosEntrada(String tipoAlmacen, String codAlmacen, String codEmpresa, long idArticulo, DateTime fechaHasta)
        {
            String sqlString = "SELECT * FROM TRASPASOSMATERIALES WHERE IDARTICULO = " + idArticulo;
            // Same type-code switch as the entry sum; an unrecognised code tests for any
            // destination at all.
            switch (tipoAlmacen)
            {
                case "EMP":
                    sqlString += " AND ALMACENEMPRESADESTINO = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONDESTINO is NULL AND ALMACENPROYECTODESTINO is NULL";
                    break;
                case "DEL":
                    sqlString += " AND ALMACENEMPRESADESTINO = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONDESTINO = '" + Converter.fixString(codAlmacen) + "' AND ALMACENPROYECTODESTINO is NULL";
                    break;
                case "PRO":
                    sqlString += " AND ALMACENEMPRESADESTINO is NULL AND ALMACENDELEGACIONDESTINO is NULL AND ALMACENPROYECTODESTINO = '" + Converter.fixString(codAlmacen) + "'";
                    break;
            }
            sqlString += " AND TIPOASIGNACIONDESTINO is NULL AND FECHA <= " + DateUtil.getDateRepresentation(fechaHasta);
            // The base exists overload runs the select and turns the outcome into the returned
            // bool.
            return this.exists(sqlString);
        }

        /// <summary>
        /// Exit counterpart over the origin columns, with no assignment-type filter and no lower
        /// date bound, matching the conditions of calcularMovimientosSalida.
        /// </summary>
        public bool existenMovimientosSalida(String tipoAlmacen, String codAlmacen, String codEmpresa, long idArticulo, DateTime fechaHasta)
        {
            String sqlString = "SELECT * FROM TRASPASOSMATERIALES WHERE IDARTICULO = " + idArticulo;
            switch (tipoAlmacen)
            {
                case "EMP":
                    sqlString += " AND ALMACENEMPRESAORIGEN = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONORIGEN is NULL AND ALMACENPROYECTOORIGEN is NULL";
                    break;
                case "DEL":
                    sqlString += " AND ALMACENEMPRESAORIGEN = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONORIGEN = '" + Converter.fixString(codAlmacen) + "' AND ALMACENPROYECTOORIGEN is NULL";
                    break;
                case "PRO":
                    sqlString += " AND ALMACENEMPRESAORIGEN is NULL AND ALMACENDELEGACIONORIGEN is NULL AND ALMACENPROYECTOORIGEN = '" + Converter.fixString(codAlmacen) + "'";
                    break;
            }
            // Only the inclusive upper date bound is added before the existence test.
            sqlString += " AND FECHA <= " + DateUtil.getDateRepresentation(fechaHasta);
            return this.exists(sqlString);
        }

        /// <summary>
        /// Setters store values as given, with no checks; nothing reaches the database until write
        /// or update runs.
        /// </summary>
        public void setIdTraspaso(System.Int64 IdTraspaso) { this.IdTraspaso = IdTraspaso; }
        public void setIdArticulo(System.Int64 IdArticulo) { this.IdArticulo = IdArticulo; }
        public void setFecha(System.DateTime Fecha) { this.Fecha = Fecha; }
        public void setCantidad(System.Decimal Cantidad) { this.Cantidad = Cantidad; }
        public void setAlmacenEmpresaOrigen(System.String AlmacenEmpresaOrigen) { this.AlmacenEmpresaOrigen = AlmacenEmpresaOrigen; }
        public void setAlmacenEmpresaDestino(System.String AlmacenEmpresaDestino) { this.AlmacenEmpresaDestino = AlmacenEmpresaDestino; }
        public void setAlmacenDelegacionOrigen(System.Int32 AlmacenDelegacionOrigen) { this.AlmacenDelegacionOrigen = AlmacenDelegacionOrigen; }
        public void setAlmacenDelegacionDestino(System.Int32 AlmacenDelegacionDestino) { this.AlmacenDelegacionDestino = AlmacenDelegacionDestino; }
        public void setAlmacenProyectoOrigen(System.String AlmacenProyectoOrigen) { this.AlmacenProyectoOrigen = AlmacenProyectoOrigen; }
        public void setAlmacenProyectoDestino(System.String AlmacenProyectoDestino) { this.AlmacenProyectoDestino = AlmacenProyectoDestino; }
        public void setTipoAsignacionOrigen(System.String TipoAsignacionOrigen) { this.TipoAsignacionOrigen = TipoAsignacionOrigen; }
        public void setTipoAsignacionDestino(System.String TipoAsignacionDestino) { this.TipoAsignacionDestino = TipoAsignacionDestino; }
        public void setProyectoCodigoOrigen(System.String ProyectoCodigoOrigen) { this.ProyectoCodigoOrigen = ProyectoCodigoOrigen; }
        public void setProyectoCapituloOrigen(System.String ProyectoCapituloOrigen) { this.ProyectoCapituloOrigen = ProyectoCapituloOrigen; }
        public void setProyectoUnidadObraOrigen(System.String ProyectoUnidadObraOrigen) { this.ProyectoUnidadObraOrigen = ProyectoUnidadObraOrigen; }
        public void setProyectoContratoOrigen(System.Int32 ProyectoContratoOrigen) { this.ProyectoContratoOrigen = ProyectoContratoOrigen; }
        public void setProyectoUnitarioOrigen(System.String ProyectoUnitarioOrigen) { this.ProyectoUnitarioOrigen = ProyectoUnitarioOrigen; }
        public void setProyectoCodigoDestino(System.String ProyectoCodigoDestino) { this.ProyectoCodigoDestino = ProyectoCodigoDestino; }
        public void setProyectoCapituloDestino(System.String ProyectoCapituloDestino) { this.ProyectoCapituloDestino = ProyectoCapituloDestino; }
        public void setProyectoUnidadObraDestino(System.String ProyectoUnidadObraDestino) { this.ProyectoUnidadObraDestino = ProyectoUnidadObraDestino; }
        public void setProyectoContratoDestino(System.Int32 ProyectoContratoDestino) { this.ProyectoContratoDestino = ProyectoContratoDestino; }
        public void setProyectoUnitarioDestino(System.String ProyectoUnitarioDestino) { this.ProyectoUnitarioDestino = ProyectoUnitarioDestino; }
        public void setTrabajadorOrigen(System.Int32 TrabajadorOrigen) { this.TrabajadorOrigen = TrabajadorOrigen; }
        public void setTrabajadorDestino(System.Int32 TrabajadorDestino) { this.TrabajadorDestino = TrabajadorDestino; }
        public void setPrecioOrigenMO(System.Decimal PrecioOrigenMO) { this.PrecioOrigenMO = PrecioOrigenMO; }
        public void setMonedaOrigenMO(System.String MonedaOrigenMO) { this.MonedaOrigenMO = MonedaOrigenMO; }
        public void setPrecioOrigenMB(System.Decimal PrecioOrigenMB) { this.PrecioOrigenMB = PrecioOrigenMB; }
        public void setMonedaOrigenMB(System.String MonedaOrigenMB) { this.MonedaOrigenMB = MonedaOrigenMB; }
        public void setTipoCambioOrigen(System.Decimal TipoCambioOrigen) { this.TipoCambioOrigen = TipoCambioOrigen; }
        public void setFechaTipoCambioOrigen(System.DateTime FechaTipoCambioOrigen) { this.FechaTipoCambioOrigen = FechaTipoCambioOrigen; }
        public void setPrecioDestinoMO(System.Decimal PrecioDestinoMO) { this.PrecioDestinoMO = PrecioDestinoMO; }
        public void setMonedaDestinoMO(System.String MonedaDestinoMO) { this.MonedaDestinoMO = MonedaDestinoMO; }
        public void setPrecioDestinoMB(System.Decimal PrecioDestinoMB) { this.PrecioDestinoMB = PrecioDestinoMB; }
        public void setMonedaDestinoMB(System.String MonedaDestinoMB) { this.MonedaDestinoMB = MonedaDestinoMB; }
        public void setTipoCambioDestino(System.Decimal TipoCambioDestino) { this.TipoCambioDestino = TipoCambioDestino; }
        public void setFechaTipoCambioDestino(System.DateTime FechaTipoCambioDestino) { this.FechaTipoCambioDestino = FechaTipoCambioDestino; }
        public void setUsuarioAlta(System.String UsuarioAlta) { this.UsuarioAlta = UsuarioAlta; }
        public void setFechaAlta(System.DateTime FechaAlta) { this.FechaAlta = FechaAlta; }
        public void setUsuarioCambio(System.String UsuarioCambio) { this.UsuarioCambio = UsuarioCambio; }
        public void setFechaCambio(System.DateTime FechaCambio) { this.FechaCambio = FechaCambio; }

        /// <summary>
        /// Getters return the fields as last set or loaded; before either, numeric fields hold 0,
        /// DateTime fields hold DateTime.MinValue and string fields are null.
        /// </summary>
        public System.Int64 getIdTraspaso() { return this.IdTraspaso; }
        public System.Int64 getIdArticulo() { return this.IdArticulo; }
        public System.DateTime getFecha() { return this.Fecha; }
        public System.Decimal getCantidad() { return this.Cantidad; }
        public System.String getAlmacenEmpresaOrigen() { return this.AlmacenEmpresaOrigen; }
        public System.String getAlmacenEmpresaDestino() { return this.AlmacenEmpresaDestino; }
        public System.Int32 getAlmacenDelegacionOrigen() { return this.AlmacenDelegacionOrigen; }
        public System.Int32 getAlmacenDelegacionDestino() { return this.AlmacenDelegacionDestino; }
        public System.String getAlmacenProyectoOrigen() { return this.AlmacenProyectoOrigen; }
        public System.String getAlmacenProyectoDestino() { return this.AlmacenProyectoDestino; }
        public System.String getTipoAsignacionOrigen() { return this.TipoAsignacionOrigen; }
        public System.String getTipoAsignacionDestino() { return this.TipoAsignacionDestino; }
        public System.String getProyectoCodigoOrigen() { return this.ProyectoCodigoOrigen; }
        public System.String getProyectoCapituloOrigen() { return this.ProyectoCapituloOrigen; }
        public System.String getProyectoUnidadObraOrigen() { return this.ProyectoUnidadObraOrigen; }
        public System.Int32 getProyectoContratoOrigen() { return this.ProyectoContratoOrigen; }
        public System.String getProyectoUnitarioOrigen() { return this.ProyectoUnitarioOrigen; }
        public System.String getProyectoCodigoDestino() { return this.ProyectoCodigoDestino; }
        public System.String getProyectoCapituloDestino() { return this.ProyectoCapituloDestino; }
        public System.String getProyectoUnidadObraDestino() { return this.ProyectoUnidadObraDestino; }
        public System.Int32 getProyectoContratoDestino() { return this.ProyectoContratoDestino; }
        public System.String getProyectoUnitarioDestino() { return this.ProyectoUnitarioDestino; }
        public System.Int32 getTrabajadorOrigen() { return this.TrabajadorOrigen; }
        public System.Int32 getTrabajadorDestino() { return this.TrabajadorDestino; }
        public System.Decimal getPrecioOrigenMO() { return this.PrecioOrigenMO; }
        public System.String getMonedaOrigenMO() { return this.MonedaOrigenMO; }
        public System.Decimal getPrecioOrigenMB() { return this.PrecioOrigenMB; }
        public System.String getMonedaOrigenMB() { return this.MonedaOrigenMB; }
        public System.Decimal getTipoCambioOrigen() { return this.TipoCambioOrigen; }
        public System.DateTime getFechaTipoCambioOrigen() { return this.FechaTipoCambioOrigen; }
        public System.Decimal getPrecioDestinoMO() { return this.PrecioDestinoMO; }
        public System.String getMonedaDestinoMO() { return this.MonedaDestinoMO; }
        public System.Decimal getPrecioDestinoMB() { return this.PrecioDestinoMB; }
        public System.String getMonedaDestinoMB() { return this.MonedaDestinoMB; }
        public System.Decimal getTipoCambioDestino() { return this.TipoCambioDestino; }
        public System.DateTime getFechaTipoCambioDestino() { return this.FechaTipoCambioDestino; }
        public System.String getUsuarioAlta() { return this.UsuarioAlta; }
        public System.DateTime getFechaAlta() { return this.FechaAlta; }
        public System.String getUsuarioCambio() { return this.UsuarioCambio; }
        public System.DateTime getFechaCambio() { return this.FechaCambio; }
    }
}
