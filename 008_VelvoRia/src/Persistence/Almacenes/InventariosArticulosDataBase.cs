/*
 * Maps one row of INVENTARIOSARTICULOS, the calculated and real stock, value and currency of one
 * IdArticulo in one inventory, to fields and back. Callers fill the key through the setters, then
 * call read, exists, Lock, update or delete, all of which match the six-column condition from
 * getWhereCondition, while write inserts every field as a new row. readAnterior, existPosterior
 * and isInventarioInicial look at the same EmibCod, TipoAlmacen, IdAlmacen and IdArticulo across
 * dates and ignore IdInventario, and existsConStock filters by IdArticulo alone. load copies a
 * reader row into the fields, and InventariosArticulosDataBaseContainer calls it once per row it
 * reads.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    public class InventariosArticulosDataBase : GenericDataBaseElement
    {
        #region Attributes
        /// <summary>
        /// EmibCod, TipoAlmacen, IdAlmacen, Fecha, IdInventario and IdArticulo are the key matched
        /// by getWhereCondition; the keyed methods use their current values, so all six must be set
        /// before read, exists, Lock, update or delete.
        /// </summary>
        private string EmibCod;
        private string TipoAlmacen;
        private string IdAlmacen;
        private DateTime Fecha;
        private long IdInventario;
        private long IdArticulo;
        /// <summary>
        /// existsConStock and the container's conAjusteDeStock filter both select rows where
        /// StockCalculado and StockReal differ.
        /// </summary>
        private decimal StockCalculado;
        private decimal StockReal;
        private decimal Valor;
        private string Moneda;
        /// <summary>
        /// Stored as text; the container's movimientosNoIncluidos filter keeps rows whose value is
        /// 'S'.
        /// </summary>
        private string MovimientosNoIncluidos;
        private DateTime FechaModificacion;
        private string UsuarioModificacion;
        #endregion Attributes
        #region Constructors
        
        public InventariosArticulosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        #endregion Constructors
        #region Public Methods
        public bool read()
        {
            // Looks up the single row that matches all six key fields.
            string query = "select * from INVENTARIOSARTICULOS where " + getWhereCondition();
            return read(query, false);
        }
        public bool readAnterior()
        {
            // Finds the latest row for this EmibCod, TipoAlmacen, IdAlmacen and IdArticulo dated
            // on or before Fecha, whatever its IdInventario: with rows on day 1 and day 10 and
            // Fecha on day 5, the subquery's Max(Fecha) is day 1 and that row is read. Because the
            // bound is <=, a row dated exactly Fecha wins over earlier ones. If no row is that
            // early, Max gives null, the equality never holds and nothing matches.
            string query = "select * from INVENTARIOSARTICULOS where EmibCod = '" + Converter.fixString(EmibCod) + "' and TipoAlmacen = '" + Converter.fixString(TipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(IdAlmacen) + "' and IdArticulo = " + NumberUtil.toString(IdArticulo) + " and Fecha = (select Max(Fecha) from INVENTARIOSARTICULOS where EmibCod = '" + Converter.fixString(EmibCod) + "' and TipoAlmacen = '" + Converter.fixString(TipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(IdAlmacen) + "' and IdArticulo = " + NumberUtil.toString(IdArticulo) + " and Fecha <= " + DateUtil.getCompleteDateRepresentation(Fecha) + ")";

            return read(query, false);
        }


        public bool exists()
        {
            string query = "select * from inventariosarticulos where " + getWhereCondition();
            return exists(query);

        }
        public bool existsConStock()
        {
            // Counts rows for IdArticulo in every EmibCod, warehouse and inventory whose
            // StockCalculado differs from StockReal; no other key field narrows it. IdArticulo is
            // appended with its default ToString rather than NumberUtil.toString.
            string query = "select count(*) as Cantidad from INVENTARIOSARTICULOS where IdArticulo = " + IdArticulo + " and StockCalculado <> StockReal";

            int count = this.readInt(query, "Cantidad", false);

            // Any count above zero gives true; zero gives false.
            if (count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }


        }
        public bool existPosterior()
        {
            // True when this EmibCod, TipoAlmacen, IdAlmacen and IdArticulo have a row dated Fecha
            // or later in any inventory; since the bound is >=, the row for the current key counts
            // too once it has been written.
            string query = "select * from inventariosarticulos where EmibCod = '" + Converter.fixString(EmibCod) + "' and TipoAlmacen = '" + Converter.fixString(TipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(IdAlmacen) + "' and Fecha >= " + DateUtil.getCompleteDateRepresentation(Fecha) + " and IdArticulo = " + NumberUtil.toString(IdArticulo);

            return exists(query);
        }
        internal bool isInventarioInicial()
        {
            // True only when a row dated exactly Fecha has StockCalculado 0 and no row for the
            // same EmibCod, TipoAlmacen, IdAlmacen and IdArticulo is dated earlier; IdInventario
            // is in neither condition. If the earliest row for the article sits at Fecha with
            // StockCalculado 0 the result is true, and any earlier-dated row makes it false.
            string query = "select * from INVENTARIOSARTICULOS where EmibCod = '" + Converter.fixString(EmibCod) + "' and TipoAlmacen = '" + Converter.fixString(TipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(IdAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) + " and IdArticulo = " + NumberUtil.toString(IdArticulo) + " and StockCalculado = 0 and not exists (select * from INVENTARIOSARTICULOS where EmibCod = '" + Converter.fixString(EmibCod) + "' and TipoAlmacen = '" + Converter.fixString(TipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(IdAlmacen) + "' and Fecha < " + DateUtil.getCompleteDateRepresentation(Fecha) + " and IdArticulo = " + NumberUtil.toString(IdArticulo) + ")";

            return this.exists(query, false);
        }

        #endregion Public Methods
        #region Internal Methods
        internal override void load(NotNullDataReader reader)
        {
            // Copies the reader's current row into every field; the caller positions the reader
            // first, as the container does with Read() before each call.
            EmibCod = reader.GetString("EmibCod");
            TipoAlmacen = reader.GetString("TipoAlmacen");
            IdAlmacen = reader.GetString("IdAlmacen");
            Fecha = reader.GetDateTime("Fecha");
            IdInventario = reader.GetInt64("IdInventario");
            IdArticulo = reader.GetInt64("IdArticulo");
            StockCalculado = reader.GetDecimal("StockCalculado");
            StockReal = reader.GetDecimal("StockReal");
            Valor = reader.GetDecimal("Valor");
            Moneda = reader.GetString("Moneda");
            MovimientosNoIncluidos = reader.GetString("MovimientosNoIncluidos");
            // These two columns are read by their accented names, FechaModificación and
            // UsuarioModificación, which differ from the unaccented field names.
            FechaModificacion = reader.GetDateTime("FechaModificación");
            UsuarioModificacion = reader.GetString("UsuarioModificación");
        }
        public override void write()
        {
            // Inserts all thirteen columns from the current fields with no existence check; each
            // field is written as it stands, so unset ones go in with their type defaults.
            string query = "insert into inventariosarticulos(EmibCod,TipoAlmacen,IdAlmacen,Fecha,IdInventario,IdArticulo,StockCalculado,StockReal,Valor,Moneda,MovimientosNoIncluidos,FechaModificación,UsuarioModificación) values ('" + Converter.fixString(EmibCod) + "','" + Converter.fixString(TipoAlmacen) + "','" + Converter.fixString(IdAlmacen) + "'," + DateUtil.getCompleteDateRepresentation(Fecha) + "," + NumberUtil.toString(IdInventario) + "," + NumberUtil.toString(IdArticulo) + "," + NumberUtil.toString(StockCalculado) + "," + NumberUtil.toString(StockReal) + "," + NumberUtil.toString(Valor) + ",'" + Converter.fixString(Moneda) + "','" + Converter.fixString(MovimientosNoIncluidos) + "'," + DateUtil.getCompleteDateRepresentation(FechaModificacion) + ",'" + Converter.fixString(UsuarioModificacion) + "')";

            write(query);
        }

        public override void update()
        {

            // The SET list rewrites the key columns too, but the WHERE is built from the same
            // fields, so the key cannot be changed this way: after setFecha with a new date,
            // update targets the row at the new date, not the one originally loaded.
            string query = "update inventariosarticulos set EmibCod = '" + Converter.fixString(EmibCod) + "', TipoAlmacen = '" + Converter.fixString(TipoAlmacen) + "', IdAlmacen = '" + Converter.fixString(IdAlmacen) + "', Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) + ", IdInventario = " + NumberUtil.toString(IdInventario) + ", IdArticulo = " + NumberUtil.toString(IdArticulo) + ", StockCalculado = " + NumberUtil.toString(StockCalculado) + ", StockReal = " + NumberUtil.toString(StockReal) + ", Valor = " + NumberUtil.toString(Valor) + ", Moneda = '" + Converter.fixString(Moneda) + "', MovimientosNoIncluidos = '" + Converter.fixString(MovimientosNoIncluidos) + "', FechaModificación = " + DateUtil.getCompleteDateRepresentation(FechaModificacion) + ", UsuarioModificación = '" + Converter.fixString(UsuarioModificacion) + "' where " + getWhereCondition();

            update(query);

        }

        public override void delete()
        {
            string query = "delete from inventariosarticulos where " + getWhereCondition();
            delete(query);
        }
        public bool Lock()
        {
            // for update nowait locks the matched row for the current transaction and, if another
            // session already holds that lock, the database raises an error at once instead of
            // waiting.
            string query = "select * from inventariosarticulos where " + getWhereCondition() + " for update nowait";
            return read(query);
        }
        public string getWhereCondition()
        {
            // Strings go through Converter.fixString inside quotes, Fecha through
            // DateUtil.getCompleteDateRepresentation and longs through NumberUtil.toString, the
            // same formatting write and update use for these columns.
            string query = "EmibCod = '" + Converter.fixString(EmibCod) + "' and TipoAlmacen = '" + Converter.fixString(TipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(IdAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(Fecha) + " and IdInventario = " + NumberUtil.toString(IdInventario) + " and IdArticulo = " + NumberUtil.toString(IdArticulo);

            return query;
        }

        #endregion Internal Methods
        #region Setter Methods
        // SET's.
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
        public void setIdArticulo(long IdArticulo)
        {
            this.IdArticulo = IdArticulo;
        }
        public void setStockCalculado(decimal StockCalculado)
        {
            this.StockCalculado = StockCalculado;
        }
        public void setStockReal(decimal StockReal)
        {
            this.StockReal = StockReal;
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
        public void setFechaModificacion(DateTime FechaModificacion)
        {
            this.FechaModificacion = FechaModificacion;
        }
        public void setUsuarioModificacion(string UsuarioModificacion)
        {
            this.UsuarioModificacion = UsuarioModificacion;
        }

        #endregion Setter Methods
        #region Getter Methods
        /// <summary>
        /// Getters return the last set or loaded value; before either, strings are null, numbers
        /// zero and dates DateTime.MinValue.
        /// </summary>
        public string getEmibCod()
        {
            return this.EmibCod;
        }
        public string getTipoAlmacen()
        {
            return this.TipoAlmacen;
        }
        public string getIdAlmacen()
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
        public decimal getStockCalculado()
        {
            return this.StockCalculado;
        }
        public decimal getStockReal()
        {
            return this.StockReal;
        }
        public decimal getValor()
        {
            return this.Valor;
        }
        public string getMoneda()
        {
            return this.Moneda;
        }
        public string getMovimientosNoIncluidos()
        {
            return this.MovimientosNoIncluidos;
        }
        public DateTime getFechaModificacion()
        {
            return this.FechaModificacion;
        }
        public string getUsuarioModificacion()
        {
            return this.UsuarioModificacion;
        }

        #endregion Getter Methods
    }
}
