/*
 * Maps one row of INVENTARIOS: a stock count of a store, identified by company (EmibCod), store
 * type, store id, date and a sequence number IdInventario within that date. These five fields form
 * the key that getWhereCondition gives to read, exists, update, delete and Lock. Several existence
 * checks use the company, store and date fields to ask whether a same-day or later inventory is
 * already recorded, either total ('TOT') or partial ('PAR'). Another check asks whether articles
 * of this inventory are counted again in a later partial one. getNextId supplies the sequence
 * number for a store and date before a new row is written.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    public class InventariosDataBase : GenericDataBaseElement
    {
        // ---------------------------------
        // ATRIBUTOS
        // ---------------------------------
        private string EmibCod;
        private string TipoAlmacen;
        private string IdAlmacen;
        private DateTime Fecha;
        private long IdInventario;
        private string Descripcion;
        private string Tipo;
        private decimal Valor;
        private string Moneda;
        /// <summary>
        /// A string flag. The container's filters look for the value 'S'.
        /// </summary>
        private string MovimientosNoIncluidos;
        private DateTime FechaAlta;
        private string UsuarioAlta;
        private DateTime FechaModificacion;
        private string UsuarioModificacion;
        
        // ---------------------------------
        // CONSTRUCTOR
        // ---------------------------------
        public InventariosDataBase(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        // ---------------------------------
        // METODOS
        // ---------------------------------
        public bool read()
        {
            string sql = "select * from inventarios where " + getWhereCondition();
            return read(sql);
        }

        public bool exists()
        {
            string sql = "select * from inventarios where " + getWhereCondition();
            return exists(sql);
        }

        /// <summary>
        /// Tells whether this store already has an inventory dated on or after Fecha;
        /// posteriorEstricto = true excludes Fecha itself. EmibCod, TipoAlmacen, IdAlmacen and
        /// Fecha must be set. IdInventario and Tipo are not used, so with posteriorEstricto false
        /// any stored row on that same date counts, including this one.
        /// </summary>
        public bool existInventarioDelAlmacen(bool posteriorEstricto)
        {
            string sql = "select * from inventarios"
                        + " where EMIBCOD = '" + Converter.fixString(EmibCod) + "'"
                        + " and TIPOALMACEN = '" + Converter.fixString(TipoAlmacen) + "'"
                        + " and IDALMACEN = '" + Converter.fixString(IdAlmacen) + "'"
                        + " and FECHA " + (posteriorEstricto ? "> " : ">= ") + DateUtil.getDateRepresentation(Fecha);
            return exists(sql);
        }

        /// <summary>
        /// The same test as existInventarioDelAlmacen, limited to total inventories (TIPO = 'TOT').
        /// </summary>
        public bool existInventarioTotalDelAlmacen(bool posteriorEstricto)
        {
            string sql = "select * from inventarios"
                        + " where EMIBCOD = '" + Converter.fixString(EmibCod) + "'"
                        + " and TIPOALMACEN = '" + Converter.fixString(TipoAlmacen) + "'"
                        + " and IDALMACEN = '" + Converter.fixString(IdAlmacen) + "'"
                        + " and FECHA " + (posteriorEstricto ? "> " : ">= ") + DateUtil.getDateRepresentation(Fecha)
                        + " and TIPO = 'TOT'";
            return exists(sql);
        }

        /// <summary>
        /// Checks for a partial inventory (TIPO = 'PAR') strictly after Fecha for the same store.
        /// Same-day rows never count here.
        /// </summary>
        public bool existeInventarioParcialPosterior()
        {
            string sql = "select * from inventarios"
                        + " where EMIBCOD = '" + Converter.fixString(EmibCod) + "'"
                        + " and TIPOALMACEN = '" + Converter.fixString(TipoAlmacen) + "'"
                        + " and IDALMACEN = '" + Converter.fixString(IdAlmacen) + "'"
                        + " and FECHA > " + DateUtil.getDateRepresentation(Fecha)
                        + " and TIPO = 'PAR'";
            return exists(sql);
        }

        /// <summary>
        /// Counts the article lines of this inventory, matched by its full key in
        /// INVENTARIOSARTICULOS, whose IDARTICULO also appears in a line of any partial inventory
        /// of the same store dated after Fecha. For example, if this inventory lists articles 10
        /// and 20 and a later partial one lists 20, the count is 1 and the method returns true.
        /// With no shared article the count is 0 and it returns false.
        /// </summary>
        public bool existeArticuloEnInventarioParcialPosterior()
        {
            // The subquery joins lines to their inventory header on all five key columns, because
            // TIPO is stored only on the header.
            string sql = "SELECT COUNT(*) as Cantidad"
                        + " FROM INVENTARIOSARTICULOS"
                        + " WHERE EMIBCOD = '" + Converter.fixString(EmibCod) + "'"
                        + " AND TIPOALMACEN = '" + Converter.fixString(TipoAlmacen) + "'"
                        + " AND IDALMACEN = '" + Converter.fixString(IdAlmacen) + "'"
                        + " AND FECHA = " + DateUtil.getDateRepresentation(Fecha)
                        + " AND IDINVENTARIO = " + NumberUtil.toString(IdInventario)
                        + " AND IDARTICULO IN (SELECT IDARTICULO FROM INVENTARIOSARTICULOS INNER JOIN INVENTARIOS ON (INVENTARIOSARTICULOS.EMIBCOD = INVENTARIOS.EMIBCOD AND INVENTARIOSARTICULOS.TIPOALMACEN = INVENTARIOS.TIPOALMACEN AND INVENTARIOSARTICULOS.IDALMACEN = INVENTARIOS.IDALMACEN AND INVENTARIOSARTICULOS.FECHA = INVENTARIOS.FECHA AND INVENTARIOSARTICULOS.IDINVENTARIO = INVENTARIOS.IDINVENTARIO) WHERE INVENTARIOSARTICULOS.EMIBCOD = '" + Converter.fixString(EmibCod) + "' AND INVENTARIOSARTICULOS.TIPOALMACEN = '" + Converter.fixString(TipoAlmacen) + "' AND INVENTARIOSARTICULOS.IDALMACEN = '" + Converter.fixString(IdAlmacen) + "' AND INVENTARIOSARTICULOS.FECHA > " + DateUtil.getDateRepresentation(Fecha) + " AND INVENTARIOS.TIPO = 'PAR')";
            return (readInt(sql, "Cantidad", false) > 0);
        }

        /// <summary>
        /// Column names must match the table exactly, including the accented Ó in FECHAMODIFICACIÓN
        /// and USUARIOMODIFICACIÓN, which insert and update also use.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            EmibCod = reader.GetString("EMIBCOD");
            TipoAlmacen = reader.GetString("TIPOALMACEN");
            IdAlmacen = reader.GetString("IDALMACEN");
            Fecha = reader.GetDateTime("FECHA");
            IdInventario = reader.GetInt64("IDINVENTARIO");
            Descripcion = reader.GetString("DESCRIPCION");
            Tipo = reader.GetString("TIPO");
            Valor = reader.GetDecimal("VALOR");
            Moneda = reader.GetString("MONEDA");
            MovimientosNoIncluidos = reader.GetString("MOVIMIENTOSNOINCLUIDOS");
            FechaAlta = reader.GetDateTime("FECHAALTA");
            UsuarioAlta = reader.GetString("USUARIOALTA");
            FechaModificacion = reader.GetDateTime("FECHAMODIFICACIÓN");
            UsuarioModificacion = reader.GetString("USUARIOMODIFICACIÓN");

        }
        
        /// <summary>
        /// Sequence numbers restart for each company, store type, store and date: the result is the
        /// highest IdInventario among those rows plus one. For example, inventories 1 and 2 on that
        /// date give 3. The method works from its arguments rather than the fields, so it can run
        /// before the key is set. nextId stays 1 when no row is returned, and failures are rethrown
        /// as PersistenceException after the reader is closed.
        /// </summary>
        public long getNextId(string codEmpresa, string tipoAlmacen, string codAlmacen, DateTime fecha)
        {
            NotNullDataReader reader = null;
            long nextId = 1;
            try
            {
                string sql = "select max(IdInventario) as MaxIdInventario from INVENTARIOS where EMIBCOD = '" + Converter.fixString(codEmpresa) + "' and TIPOALMACEN = '" + Converter.fixString(tipoAlmacen) + "' and IDALMACEN = '" + Converter.fixString(codAlmacen) + "' and FECHA = " + DateUtil.getDateRepresentation(fecha);
                reader = dataBaseAccess.executeQuery(sql, false);

                if (reader.Read())
                {
                    nextId = reader.GetInt64("MaxIdInventario") + 1;
                }
            }
            catch (Exception exception)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<getNextId> : " + exception.Message, exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return nextId;
        }
        
        public override void write()
        {
            // Inserts every column, key included. IdInventario is not generated here; getNextId
            // provides a value for a new row.
            string sql = "insert into inventarios(EMIBCOD,TIPOALMACEN,IDALMACEN,FECHA,IDINVENTARIO,DESCRIPCION,TIPO,VALOR,MONEDA,MOVIMIENTOSNOINCLUIDOS,FECHAALTA,USUARIOALTA,FECHAMODIFICACIÓN,USUARIOMODIFICACIÓN) " 
            + "values ('" + Converter.fixString(EmibCod) + "','" + Converter.fixString(TipoAlmacen) + "','" + Converter.fixString(IdAlmacen) + "'," + DateUtil.getCompleteDateRepresentation(Fecha) + "," + NumberUtil.toString(IdInventario) + ",'" + Converter.fixString(Descripcion) + "','" + Converter.fixString(Tipo) + "'," + NumberUtil.toString(Valor) + ",'" + Converter.fixString(Moneda) + "','" + Converter.fixString(MovimientosNoIncluidos) + "'," + DateUtil.getCompleteDateRepresentation(FechaAlta) + ",'" + Converter.fixString(UsuarioAlta) + "'," + DateUtil.getCompleteDateRepresentation(FechaModificacion) + ",'" + Converter.fixString(UsuarioModificacion) + "')";
            write(sql);
        }

        public override void update()
        {
            // Writes the key columns with the same values the where clause matches on, so the row
            // keeps its key. FechaAlta and UsuarioAlta are rewritten as well, so they must still
            // hold the values loaded from the row.
            string sql = "update inventarios set EMIBCOD = '" + Converter.fixString(EmibCod) + "', TIPOALMACEN = '" + Converter.fixString(TipoAlmacen) + "', IDALMACEN = '" + Converter.fixString(IdAlmacen) + "', FECHA = " + DateUtil.getCompleteDateRepresentation(Fecha) + ", IDINVENTARIO = " + NumberUtil.toString(IdInventario) + ", DESCRIPCION = '" + Converter.fixString(Descripcion) + "', TIPO = '" + Converter.fixString(Tipo) + "', VALOR = " + NumberUtil.toString(Valor) + ", MONEDA = '" + Converter.fixString(Moneda) + "', MOVIMIENTOSNOINCLUIDOS = '" + Converter.fixString(MovimientosNoIncluidos) + "', FECHAALTA = " + DateUtil.getCompleteDateRepresentation(FechaAlta) + ", USUARIOALTA = '" + Converter.fixString(UsuarioAlta) + "', FECHAMODIFICACIÓN = " + DateUtil.getCompleteDateRepresentation(FechaModificacion) + ", USUARIOMODIFICACIÓN = '" + Converter.fixString(UsuarioModificacion) + "'"
                        + " where " + getWhereCondition();
            update(sql);
        }

        /** Delete Method.
          * Deletes current element.
        */
        public override void delete()
        {
            // Removes only the header row in INVENTARIOS. Lines in INVENTARIOSARTICULOS are not
            // touched here.
            string sql = "delete from inventarios where " + getWhereCondition();
            delete(sql);
        }

        /// <summary>
        /// Selects the row with 'for update nowait'. This locks the row for the current transaction
        /// and fails at once, instead of waiting, if another session already holds the lock. The
        /// return value is whatever the inherited read gives for that row.
        /// </summary>
        public bool Lock()
        {
            string sql = "select * from inventarios where " + getWhereCondition() + " for update nowait";
            return read(sql);
        }
        
        /// <summary>
        /// Five-part key. EmibCod, TipoAlmacen, IdAlmacen, Fecha and IdInventario must all be set,
        /// and Fecha is compared through DateUtil.getDateRepresentation.
        /// </summary>
        public string getWhereCondition()
        {
            string sqlWhere = "EMIBCOD = '" + Converter.fixString(EmibCod) + "' and TIPOALMACEN = '" + Converter.fixString(TipoAlmacen) + "' and IDALMACEN = '" + Converter.fixString(IdAlmacen) + "' and FECHA = " + DateUtil.getDateRepresentation(Fecha) + " and IDINVENTARIO = " + NumberUtil.toString(IdInventario);
            return sqlWhere;
        }
        
        public void setEmibCod(string EmibCod)
        {
            this.EmibCod = EmibCod;
        }
        
        public void setTipoAlmacen(string TipoAlmacen)
        {
            this.TipoAlmacen = TipoAlmacen;
        }
        
        public void setIdAlmacen(string IdAlmacen)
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
        
        public void setDescripcion(string Descripcion)
        {
            this.Descripcion = Descripcion;
        }
        
        public void setTipo(string Tipo)
        {
            this.Tipo = Tipo;
        }
        
        public void setValor(decimal Valor)
        {
            this.Valor = Valor;
        }
        
        public void setMoneda(string Moneda)
        {
            this.Moneda = Moneda;
        }
        
        public void setMovimientosNoIncluidos(string MovimientosNoIncluidos)
        {
            this.MovimientosNoIncluidos = MovimientosNoIncluidos;
        }
        
        public void setFechaAlta(DateTime FechaAlta)
        {
            this.FechaAlta = FechaAlta;
        }
        
        public void setUsuarioAlta(string UsuarioAlta)
        {
            this.UsuarioAlta = UsuarioAlta;
        }
        
        public void setFechaModificacion(DateTime FechaModificacion)
        {
            this.FechaModificacion = FechaModificacion;
        }
        
        public void setUsuarioModificacion(string UsuarioModificacion)
        {
            this.UsuarioModificacion = UsuarioModificacion;
        }
        
        // ---------------------------------
        // GETTERS
        // ---------------------------------
        public string getEmibCod()
        {
            return EmibCod;
        }
        
        public string getTipoAlmacen()
        {
            return TipoAlmacen;
        }
        
        public string getIdAlmacen()
        {
            return IdAlmacen;
        }
        
        public DateTime getFecha()
        {
            return Fecha;
        }
        
        public long getIdInventario()
        {
            return IdInventario;
        }
        
        public string getDescripcion()
        {
            return Descripcion;
        }
        
        public string getTipo()
        {
            return Tipo;
        }
        
        public decimal getValor()
        {
            return Valor;
        }
        
        public string getMoneda()
        {
            return Moneda;
        }
        
        public string getMovimientosNoIncluidos()
        {
            return MovimientosNoIncluidos;
        }
        
        public DateTime getFechaAlta()
        {
            return FechaAlta;
        }
        
        public string getUsuarioAlta()
        {
            return UsuarioAlta;
        }
        
        public DateTime getFechaModificacion()
        {
            return FechaModificacion;
        }
        
        public string getUsuarioModificacion()
        {
            return UsuarioModificacion;
        }        
    }
}
