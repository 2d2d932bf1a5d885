/*
 * Maps one row of INVENTARIOSARTICULOSAJUSTES (one adjustment line) to fields and builds the SQL
 * text to read, check, insert, update, delete and lock that row. The row is identified by the
 * seven-column key that getWhereCondition builds, so callers fill those fields through the setters
 * before calling read, exists, update, delete or Lock. load copies a reader row into all twelve
 * fields. getNextIdAjuste computes a free IdAjuste under a six-column prefix, and that value can
 * be set before write inserts a new row. Running the statements is left to inherited methods of
 * GenericDataBaseElement.
 */
using System;
using System.Linq;
using System.Text;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Almacenes
{
    /// <summary>
    /// Each instance serves as the key holder for lookups and as the value carrier for writes of a
    /// single adjustment row.
    /// </summary>
    public class InventariosArticulosAjustesDataBase : GenericDataBaseElement
    {
        // Campos
        private String EmibCod;
        private String TipoAlmacen;
        private String IdAlmacen;
        /// <summary>
        /// Fecha is part of the key and is compared using its full date-time representation, so two
        /// values that differ only in time of day select different rows.
        /// </summary>
        private DateTime Fecha;
        private long IdInventario;
        private long IdArticulo;
        /// <summary>
        /// IdAjuste is the last key column and is numbered inside one inventory article;
        /// getNextIdAjuste starts the numbering at 1.
        /// </summary>
        private long IdAjuste;
        private decimal Cantidad;
        private String Comentario;
        /// <summary>
        /// IdAjusteClase is the only numeric field written through NumberUtil.nullableToString
        /// rather than toString.
        /// </summary>
        private long IdAjusteClase;
        private DateTime FechaModificacion;
        private String UsuarioModificacion;


        // Constructor
        public InventariosArticulosAjustesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}


        // Métodos base de datos
        public Boolean read()
        {
            // Matches on all seven key columns, so every key field must be set before the call.
            String sql = "select * from INVENTARIOSARTICULOSAJUSTES where " + this.getWhereCondition();
            return this.read(sql, false);
        }


        public Boolean exists()
        {
            // Uses the same key condition as read, so exists and read look at the same row.
            String sql = "select * from INVENTARIOSARTICULOSAJUSTES where " + this.getWhereCondition();
            return this.exists(sql);
        }


        /// <summary>
        /// The column names here must match the table exactly, including the accented
        /// FechaModificación and UsuarioModificación that write and update also use.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            this.EmibCod = reader.GetString("EmibCod");
            this.TipoAlmacen = reader.GetString("TipoAlmacen");
            this.IdAlmacen = reader.GetString("IdAlmacen");
            this.Fecha = reader.GetDateTime("Fecha");
            this.IdInventario = reader.GetInt64("IdInventario");
            this.IdArticulo = reader.GetInt64("IdArticulo");
            this.IdAjuste = reader.GetInt64("IdAjuste");
            this.Cantidad = reader.GetDecimal("Cantidad");
            this.Comentario = reader.GetString("Comentario");
            this.IdAjusteClase = reader.GetInt64("IdAjusteClase");
            this.FechaModificacion = reader.GetDateTime("FechaModificación");
            this.UsuarioModificacion = reader.GetString("UsuarioModificación");
        }


        /// <summary>
        /// Returns one more than the largest IdAjuste already stored for the given company code,
        /// warehouse type, warehouse, date, inventory and article. For example, existing values 1,
        /// 2 and 5 give 6.
        /// </summary>
        public long getNextIdAjuste(String codEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha, long idInventario, long idArticulo)
        {
            NotNullDataReader reader = null;
            // The result starts at 1 and stays 1 when the query returns no row.
            long idAjuste = 1;
            try
            {
                // Filters on the first six key columns, which leaves IdAjuste free. Fecha uses the
                // same complete date representation as getWhereCondition, so it matches rows
                // written through write.
                String sql = "select max(IdAjuste) as MaxIdAjuste from INVENTARIOSARTICULOSAJUSTES where EMIBCOD = '" + Converter.fixString(codEmpresa) + "' and TIPOALMACEN = '" + Converter.fixString(tipoAlmacen) + "' and IDALMACEN = '" + Converter.fixString(codAlmacen) + "' and FECHA = " + DateUtil.getCompleteDateRepresentation(fecha) + " and IDINVENTARIO = " + NumberUtil.toString(idInventario) + " and IDARTICULO = " + NumberUtil.toString(idArticulo);
                reader = this.dataBaseAccess.executeQuery(sql, false);
                if (reader.Read())
                    idAjuste = reader.GetInt64("MaxIdAjuste") + 1;
            }
            catch (Exception ex)
            {
                // Any exception raised while building or running the query is rethrown as a
                // PersistenceException that names this class and method and keeps the original as
                // the inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getNextIdAjuste> : " + ex.Message, ex);
            }
            finally
            {
                // Closes the reader on both the success and the failure path. The reader is still
                // null if executeQuery threw, so there is nothing to close in that case.
                if (reader != null)
                    reader.Close();
            }

            return idAjuste;
        }


        public override void write()
        {
            // The column list and the values list must stay in the same order. Strings are wrapped
            // in quotes after Converter.fixString; numbers and dates are inserted without quotes.
            String sql = "insert into INVENTARIOSARTICULOSAJUSTES(EmibCod,TipoAlmacen,IdAlmacen,Fecha,IdInventario,IdArticulo,IdAjuste,"
              + "Cantidad,Comentario,IdAjusteClase,FechaModificación,UsuarioModificación) values "
              + "('" + Converter.fixString(this.EmibCod) + "','" + Converter.fixString(this.TipoAlmacen) + "','" + Converter.fixString(this.IdAlmacen) + "'," + DateUtil.getCompleteDateRepresentation(this.Fecha) + "," + NumberUtil.toString(this.IdInventario) + "," + NumberUtil.toString(this.IdArticulo) + "," + NumberUtil.toString(this.IdAjuste) + ","
              + "" + NumberUtil.toString(this.Cantidad) + ",'" + Converter.fixString(this.Comentario) + "'," + NumberUtil.nullableToString(this.IdAjusteClase) + "," + DateUtil.getCompleteDateRepresentation(this.FechaModificacion) + ",'" + Converter.fixString(this.UsuarioModificacion) + "')";
            this.write(sql, false);
        }


        public override void update()
        {
            // Sets every column, including the key columns, but the where clause is built from the
            // same current fields. Changing a key value before calling update therefore targets a
            // different row; it does not rename the row that was read.
            String sql = "update INVENTARIOSARTICULOSAJUSTES set EmibCod = '" + Converter.fixString(this.EmibCod) + "', TipoAlmacen = '" + Converter.fixString(this.TipoAlmacen) + "', IdAlmacen = '" + Converter.fixString(this.IdAlmacen) + "', Fecha = " + DateUtil.getCompleteDateRepresentation(this.Fecha) + ", IdInventario = " + NumberUtil.toString(this.IdInventario) + ", IdArticulo = " + NumberUtil.toString(this.IdArticulo) + ", IdAjuste = " + NumberUtil.toString(this.IdAjuste) + ", Cantidad = " + NumberUtil.toString(this.Cantidad) + ", Comentario = '" + Converter.fixString(this.Comentario) + "', IdAjusteClase = " + NumberUtil.nullableToString(this.IdAjusteClase) + ", FechaModificación = " + DateUtil.getCompleteDateRepresentation(this.FechaModificacion) + ", UsuarioModificación = '" + Converter.fixString(this.UsuarioModificacion) + "' where "
              + this.getWhereCondition();
            this.update(sql, false);
        }


        public override void delete()
        {
            // Deletes the rows that match all seven current key values.
            String sql = "delete from INVENTARIOSARTICULOSAJUSTES where " + this.getWhereCondition();
            this.delete(sql, false);
        }


        public Boolean Lock()
        {
            // for update nowait locks the matching row for the current transaction. If another
            // transaction already holds the lock, the query fails at once instead of waiting.
            String sql = "select * from INVENTARIOSARTICULOSAJUSTES where " + this.getWhereCondition() + " for update nowait";
            return this.read(sql);
        }

        public String getWhereCondition()
        {
            // This key condition is shared by read, exists, update, delete and Lock. It covers
            // EmibCod, TipoAlmacen, IdAlmacen, Fecha, IdInventario, IdArticulo and IdAjuste:
            // strings are quoted after Converter.fixString, while numbers and the date are not
            // quoted.
            String where = string.Empty;
            where = where + "EmibCod = '" + Converter.fixString(this.EmibCod) + "' and TipoAlmacen = '" + Converter.fixString(this.TipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(this.IdAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(this.Fecha) + " and IdInventario = " + NumberUtil.toString(this.IdInventario) + " and IdArticulo = " + NumberUtil.toString(this.IdArticulo) + " and IdAjuste = " + NumberUtil.toString(this.IdAjuste) + "";
            return where;
        }

        /// <summary>
        /// The setters and getters from here to the end only copy values and never touch the
        /// database.
        /// </summary>
        public void setEmibCod(String EmibCod)
        {
            this.EmibCod = EmibCod;
        }

        public void setTipoAlmacen(String TipoAlmacen)
        {
            this.TipoAlmacen = TipoAlmacen;
        }

        public void setIdAlmacen(String IdAlmacen)
        {
            this.IdAlmacen = IdAlmacen;
        }

        public void setFecha(DateTime Fecha)
        {
            this.Fecha = Fecha;
        }

        public void setIdInventario(long IdInventario)
        {
            this.IdInventario = IdInventario;
        }

        public void setIdArticulo(long IdArticulo)
        {
            this.IdArticulo = IdArticulo;
        }

        public void setIdAjuste(long IdAjuste)
        {
            this.IdAjuste = IdAjuste;
        }

        public void setCantidad(decimal cantidad)
        {
            this.Cantidad = cantidad;
        }

        public void setComentario(String Comentario)
        {
            this.Comentario = Comentario;
        }

        public void setIdAjusteClase(long IdAjusteClase)
        {
            this.IdAjusteClase = IdAjusteClase;
        }

        public void setFechaModificacion(DateTime FechaModificacion)
        {
            this.FechaModificacion = FechaModificacion;
        }

        public void setUsuarioModificacion(String UsuarioModificacion)
        {
            this.UsuarioModificacion = UsuarioModificacion;
        }

        public String getEmibCod()
        {
            return this.EmibCod;
        }

        public String getTipoAlmacen()
        {
            return this.TipoAlmacen;
        }

        public String getIdAlmacen()
        {
            return this.IdAlmacen;
        }

        public DateTime getFecha()
        {
            return this.Fecha;
        }

        public long getIdInventario()
        {
            return this.IdInventario;
        }

        public long getIdArticulo()
        {
            return this.IdArticulo;
        }

        public long getIdAjuste()
        {
            return this.IdAjuste;
        }

        public decimal getCantidad()
        {
            return this.Cantidad;
        }

        public String getComentario()
        {
            return this.Comentario;
        }

        public long getIdAjusteClase()
        {
            return this.IdAjusteClase;
        }

        public DateTime getFechaModificacion()
        {
            return this.FechaModificacion;
        }

        public String getUsuarioModificacion()
        {
            return this.UsuarioModificacion;
        }
    }
}
