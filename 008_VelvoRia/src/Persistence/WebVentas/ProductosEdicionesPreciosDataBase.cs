/*
 * Maps one row of productosedicionesprecios, identified by product, edition, PrecioPeriodo,
 * PrecioMoneda and PrecioFechaDesde. read, exists, update, delete and Lock all take their WHERE
 * clause from getWhereCondition, so those five fields must be set first. readByDate needs only the
 * first four, because it picks the row by whether a given date falls inside its validity range.
 * Dates and decimals are written through DateUtil and NumberUtil, and load fills every field back
 * from a reader.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosEdicionesPreciosDataBase : GenericDataBaseElement
	{
		private String ProductoCodigo;
        private String EdicionCodigo;
        private String PrecioPeriodo;
        private String PrecioMoneda;
        /// <summary>
        /// Start of the validity range and last part of the key.
        /// </summary>
        private DateTime PrecioFechaDesde;
        /// <summary>
        /// End of the validity range. readByDate treats a value equal to the zero date from
        /// DateUtil, or a null, as having no end.
        /// </summary>
        private DateTime PrecioFechaHasta;
        private Decimal Precio;
        private Decimal Precio2;
		
		public ProductosEdicionesPreciosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public Boolean read()
		{
			String sql = "select * from productosedicionesprecios where " + getWhereCondition();
			return read(sql);
		}

        /// <summary>
        /// Expects every key field except PrecioFechaDesde to be set. A row matches when
        /// PrecioFechaDesde is on or before date and PrecioFechaHasta is on or after it, equal to
        /// the zero date, or null. For a row valid from day 10 to day 20, day 15 matches and day 21
        /// does not. With a zero or null end, day 21 still matches.
        /// </summary>
        public Boolean readByDate(DateTime date)
        {
            String sql = "select * from productosedicionesprecios where " +
                "ProductoCodigo = '" + Converter.fixString(ProductoCodigo) + "' and " +
                "EdicionCodigo = '" + Converter.fixString(EdicionCodigo) + "' and " +
                "PrecioPeriodo = '" + Converter.fixString(PrecioPeriodo) + "' and " +
                "PrecioMoneda = '" + Converter.fixString(PrecioMoneda) + "' and " +
                "PrecioFechaDesde <= " + DateUtil.getCompleteDateRepresentation(date) + " and " +
                "(PrecioFechaHasta >= " + DateUtil.getCompleteDateRepresentation(date) + " or PrecioFechaHasta = " + DateUtil.getZeroDateToString() + " or PrecioFechaHasta is null)";
            return read(sql);
        }

        public Boolean exists()
		{
			String sql = "select * from productosedicionesprecios where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Reads every column by name. Precio and Precio2 are kept as Decimal so that amounts are
		/// not rounded through floating point.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			this.ProductoCodigo = reader.GetString("ProductoCodigo");
            this.EdicionCodigo = reader.GetString("EdicionCodigo");
            this.PrecioPeriodo = reader.GetString("PrecioPeriodo");
            this.PrecioMoneda = reader.GetString("PrecioMoneda");
            this.PrecioFechaDesde = reader.GetDateTime("PrecioFechaDesde");
            this.PrecioFechaHasta = reader.GetDateTime("PrecioFechaHasta");
            this.Precio = reader.GetDecimal("Precio");
            this.Precio2 = reader.GetDecimal("Precio2");
		}

		public override void write()
		{
			String sql = "insert into productosedicionesprecios";
			sql+= "(ProductoCodigo,";
            sql += "EdicionCodigo,";
            sql += "PrecioPeriodo,";
            sql += "PrecioMoneda,";
            sql += "PrecioFechaDesde,";
            sql += "PrecioFechaHasta,";
            sql += "Precio,";
            sql += "Precio2)";
			sql+= " values (";
			sql+= "'" + Converter.fixString(this.ProductoCodigo) + "',";
			sql+= "'" + Converter.fixString(this.EdicionCodigo) + "',";
            sql += "'" + Converter.fixString(this.PrecioPeriodo) + "',";
            sql += "'" + Converter.fixString(this.PrecioMoneda) + "',";
            // The DateUtil and NumberUtil outputs are concatenated without surrounding quotes, so
            // each must form a complete SQL value on its own.
            sql += "" + DateUtil.getCompleteDateRepresentation(this.PrecioFechaDesde) + ",";
            sql += "" + DateUtil.getCompleteDateRepresentation(this.PrecioFechaHasta) + ",";
            sql += "" + NumberUtil.toString(this.Precio) + ",";
            sql += "" + NumberUtil.toString(this.Precio2) + ")";
			write(sql);
		}

		/// <summary>
		/// The WHERE clause uses the current field values, including PrecioFechaDesde, so the five
		/// key fields must still equal the stored row's key. In effect only PrecioFechaHasta,
		/// Precio and Precio2 change. Setting a new start date before calling update targets a row
		/// with that new start date instead.
		/// </summary>
		public override void update()
		{
			String sql = "update productosedicionesprecios set ";
			sql+= "ProductoCodigo = '" + Converter.fixString(this.ProductoCodigo) + "',";
            sql += "EdicionCodigo = '" + Converter.fixString(this.EdicionCodigo) + "',";
            sql += "PrecioPeriodo = '" + Converter.fixString(this.PrecioPeriodo) + "',";
            sql += "PrecioMoneda = '" + Converter.fixString(this.PrecioMoneda) + "',";
            sql += "PrecioFechaDesde = " + DateUtil.getCompleteDateRepresentation(this.PrecioFechaDesde) + ",";
            sql += "PrecioFechaHasta = " + DateUtil.getCompleteDateRepresentation(this.PrecioFechaHasta) + ",";
            sql += "Precio = " + NumberUtil.toString(this.Precio) + ",";
            sql += "Precio2 = " + NumberUtil.toString(this.Precio2) + "";
			sql+= " where " + getWhereCondition();
			update(sql);
		}

		/// <summary>
		/// Removes only the row matching all five key values.
		/// </summary>
		public override void delete()
		{
			String sql = "delete from productosedicionesprecios where " + getWhereCondition();
			delete(sql);
		}

		/// <summary>
		/// for update nowait asks Oracle to lock the matching row until the transaction ends. If
		/// another session holds the lock, it fails at once instead of waiting.
		/// </summary>
		public Boolean Lock()
		{
			String sql = "select * from productosedicionesprecios where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		public String getWhereCondition()
		{
			String whereCondition = "ProductoCodigo = '" + Converter.fixString(this.ProductoCodigo) + "' and ";
            whereCondition += "EdicionCodigo = '" + Converter.fixString(this.EdicionCodigo) + "' and ";
            whereCondition += "PrecioPeriodo = '" + Converter.fixString(this.PrecioPeriodo) + "' and ";
            whereCondition += "PrecioMoneda = '" + Converter.fixString(this.PrecioMoneda) + "' and ";
            // PrecioFechaDesde completes the key, so one product, edition, period and currency can
            // have several price rows with different start dates. readByDate chooses among them by
            // date.
            whereCondition += "PrecioFechaDesde = " + DateUtil.getCompleteDateRepresentation(this.PrecioFechaDesde) + "";
			return whereCondition;
		}

		public void setProductoCodigo(String ProductoCodigo)
		{
			this.ProductoCodigo = ProductoCodigo;
		}

        public void setEdicionCodigo(String EdicionCodigo)
        {
            this.EdicionCodigo = EdicionCodigo;
        }

        public void setPrecioPeriodo(String PrecioPeriodo)
        {
            this.PrecioPeriodo = PrecioPeriodo;
        }

        public void setPrecioMoneda(String PrecioMoneda)
        {
            this.PrecioMoneda = PrecioMoneda;
        }

        public void setPrecioFechaDesde(DateTime PrecioFechaDesde)
        {
            this.PrecioFechaDesde = PrecioFechaDesde;
        }

        public void setPrecioFechaHasta(DateTime PrecioFechaHasta)
        {
            this.PrecioFechaHasta = PrecioFechaHasta;
        }

        public void setPrecio(Decimal Precio)
        {
            this.Precio = Precio;
        }

        public void setPrecio2(Decimal Precio2)
        {
            this.Precio2 = Precio2;
        }

		public String getProductoCodigo()
		{
			return ProductoCodigo;
		}

        public String getEdicionCodigo()
        {
            return EdicionCodigo;
        }

        public String getPrecioPeriodo()
        {
            return PrecioPeriodo;
        }

        public String getPrecioMoneda()
        {
            return PrecioMoneda;
        }

        public DateTime getPrecioFechaDesde()
        {
            return PrecioFechaDesde;
        }

        public DateTime getPrecioFechaHasta()
        {
            return PrecioFechaHasta;
        }

        public Decimal getPrecio()
        {
            return Precio;
        }

        public Decimal getPrecio2()
        {
            return Precio2;
        }
	}
}
