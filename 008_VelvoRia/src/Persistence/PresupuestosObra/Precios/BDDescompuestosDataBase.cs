/*
 * Maps one row of the bddescompuestos table to private fields and builds the SQL that reads,
 * checks, inserts, rewrites, locks and deletes that row. Each of these keyed calls finds the row
 * through getWhereCondition, which uses IdBaseDatos plus IdDescompuesto, so the setters must fill
 * the key first. load copies a fetched row back into the fields. Unidades is not a column of this
 * table: only setUnidades or loadExternal fill it, on a reader whose joined query also returns a
 * quantity, and write and update never store it. Further queries compute a cost total from child
 * rows and count search matches for paged lists.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Precios {
	public class BDDescompuestosDataBase : GenericDataBaseElement {
		private string IdBaseDatos;
		private long IdDescompuesto;
		private string Codigo;
		private string Descripcion;
		private decimal PrecioCompra;
		private decimal PrecioVenta;
		private string UnidadMedida;
		private int Partida;
		private decimal ProduccionDiaria;
		private string DescripcionLarga;
		/// <summary>
		/// Quantity of this descompuesto inside a parent. It lives in the link tables, not in
		/// bddescompuestos, so it stays 0 unless loadExternal or setUnidades sets it.
		/// </summary>
		private decimal Unidades;
		
		public BDDescompuestosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
			
		}
		
		/// <summary>
		/// Fetches the row whose key matches the current IdBaseDatos and IdDescompuesto, so both
		/// must be set first. The bool is whatever the base read reports for this query.
		/// </summary>
		public bool read() {
			string sql = "select * from " + "bddescompuestos" + " where " + getWhereCondition();
			return read(sql);
		}
		
		/// <summary>
		/// Looks the row up by its code within one database instead of by numeric id, so the key
		/// fields need not be set beforehand.
		/// </summary>
		public bool readByCodigo(string sIdBaseDatos, string sCodigo) {
			string sql = "select * from " + "bddescompuestos" + " where IdBaseDatos = '" + Converter.fixString(sIdBaseDatos) + "' and Codigo = '" + Converter.fixString(sCodigo) + "'";
			return read(sql);
		}
		
		public bool exists() {
			string sql = "select * from " + "bddescompuestos" + " where " + getWhereCondition();
			return exists(sql);
		}
		
		/// <summary>
		/// Copies the current row of the reader into the fields. UnidadMedida is trimmed, so a
		/// padded value such as 'm2  ' is held as 'm2', and a later write or update stores the
		/// trimmed form.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			IdBaseDatos = reader.GetString("IdBaseDatos");
			IdDescompuesto = reader.GetInt64("IdDescompuesto");
			Codigo = reader.GetString("Codigo");
			Descripcion = reader.GetString("Descripcion");
			PrecioCompra = reader.GetDecimal("PrecioCompra");
			PrecioVenta = reader.GetDecimal("PrecioVenta");
			UnidadMedida = reader.GetString("UnidadMedida").Trim();
			Partida = reader.GetInt32("Partida");
			ProduccionDiaria = reader.GetDecimal("ProduccionDiaria");
			DescripcionLarga = reader.GetString("DescripcionLarga");
		}
		
		/// <summary>
		/// In this code it is called only by the container's readHijosDescompuesto,
		/// readPadresDescompuesto and readPadresUnitario, each on a reader whose query selects
		/// UNIDADES beside the bddescompuestos columns.
		/// </summary>
		internal void loadExternal(NotNullDataReader reader) {
			Unidades = reader.GetDecimal("Unidades");
		}
		
		/// <summary>
		/// Inserts every table column from the fields, with values in the same order as the column
		/// list; Unidades is left out.
		/// </summary>
		public override void write() {
			string sql = "insert into " + "BDDESCOMPUESTOS" + "(" + "IdBaseDatos" + "," + "IdDescompuesto" + "," + "Codigo" + "," + "Descripcion" + "," + "PrecioCompra" + "," + "PrecioVenta" + "," + "UnidadMedida" + "," + "Partida" + "," + "ProduccionDiaria" + "," + "DescripcionLarga" + ") values (" + "'" + Converter.fixString(IdBaseDatos) + "'" + "," + NumberUtil.toString(IdDescompuesto) + "," + "'" + Converter.fixString(Codigo) + "'" + "," + "'" + Converter.fixString(Descripcion) + "'" + "," + NumberUtil.toString(PrecioCompra) + "," + NumberUtil.toString(PrecioVenta) + "," + "'" + Converter.fixString(UnidadMedida) + "'" + "," + NumberUtil.toString(Partida) + "," + NumberUtil.toString(ProduccionDiaria) + "," + "'" + Converter.fixString(DescripcionLarga) + "'" + ")";
			write(sql, false);
		}
		
		/// <summary>
		/// Rewrites every column, key columns included, but the where clause is built from the same
		/// fields. The statement therefore targets the row whose key the fields already hold and
		/// cannot move a row to a new key.
		/// </summary>
		public override void update() {
			string sql = "update " + "BDDESCOMPUESTOS" + " set " + "IdBaseDatos" + " = " + "'" + Converter.fixString(IdBaseDatos) + "'" + ", " + "IdDescompuesto" + " = " + NumberUtil.toString(IdDescompuesto) + ", " + "Codigo" + " = " + "'" + Converter.fixString(Codigo) + "'" + ", " + "Descripcion" + " = " + "'" + Converter.fixString(Descripcion) + "'" + ", " + "PrecioCompra" + " = " + NumberUtil.toString(PrecioCompra) + ", " + "PrecioVenta" + " = " + NumberUtil.toString(PrecioVenta) + ", " + "UnidadMedida" + " = " + "'" + Converter.fixString(UnidadMedida) + "'" + ", " + "Partida" + " = " + NumberUtil.toString(Partida) + ", " + "ProduccionDiaria" + " = " + NumberUtil.toString(ProduccionDiaria) + ", " + "DescripcionLarga" + " = " + "'" + Converter.fixString(DescripcionLarga) + "'" + " where " + getWhereCondition();
			update(sql, false);
		}
		
		/// <summary>
		/// Changes only PrecioCompra of the row named by the arguments and leaves this object's
		/// fields, its own PrecioCompra included, as they were.
		/// </summary>
		public void updatePrecioCompra(string sIdBaseDatos, long iIdDescompuesto, decimal dPrecioCompra) {
			string sql = "update BDDESCOMPUESTOS set PrecioCompra = " + NumberUtil.toString(dPrecioCompra) + " where IdBaseDatos = '" + Converter.fixString(sIdBaseDatos) + "' and IdDescompuesto = " + NumberUtil.toString(iIdDescompuesto) + "";
			update(sql, false);
		}
		
		public override void delete() {
			string sql = "delete from " + "bddescompuestos" + " where " + getWhereCondition();
			delete(sql);
		}
		
		/// <summary>
		/// for update nowait locks the matching row for the current transaction and fails at once,
		/// rather than waiting, if another session holds it. The statement goes through the same
		/// base read as read.
		/// </summary>
		public bool Lock() {
			string sql = "select * from " + "bddescompuestos" + " where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		
		/// <summary>
		/// Key predicate shared by read, exists, update, delete and Lock, of the form IdBaseDatos =
		/// '&lt;base&gt;' and IdDescompuesto = &lt;id&gt;. The text goes through
		/// Converter.fixString and the number through NumberUtil.toString.
		/// </summary>
		public string getWhereCondition() {
			string result = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "' and IdDescompuesto = " + NumberUtil.toString(IdDescompuesto);
			return result;
		}
		
		/// <summary>
		/// Highest IdDescompuesto within the current IdBaseDatos only. Ids in other databases are
		/// ignored, so IdBaseDatos must be set first.
		/// </summary>
		public long getMaxId() {
			string sql = "select max(" + "IdDescompuesto" + ") MAXIMO from " + "BDDESCOMPUESTOS" + " where " + "IdBaseDatos" + " = " + "'" + Converter.fixString(IdBaseDatos)+ "'";
			return readLong(sql, "MAXIMO", false);
		}
		
		/// <summary>
		/// Purchase cost built from two sums: price times quantity over the child descompuestos in
		/// BDDESCOMPUESTOSSUBDESCOMP, plus price times quantity over the unitarios in
		/// BDDESCOMPUESTOSUNITARIOS. Only one level is summed, using each child's stored
		/// PrecioCompra, and the object's own fields play no part. Example: children at 10 x 2 and
		/// 5 x 3 give 35, and one unitario at 4 x 1.5 gives 6, so the total is 41.
		/// </summary>
		public decimal getTotalCosto(string idBaseDatos, long idDescompuesto) {
			decimal total = 0;
			
			// IDDESCOMPUESTOPADRE is unqualified but belongs to the link table, so this picks the
			// links whose parent is the given id. The join then supplies each child's price.
			string sql1 = "select sum(" + "BDDESCOMPUESTOS" + "." + "PRECIOCOMPRA" + " * " + "BDDESCOMPUESTOSSUBDESCOMP" + "." + "UNIDADES" + ") TOTAL ";
			sql1 += "from " + "BDDESCOMPUESTOSSUBDESCOMP" + " join " + "BDDESCOMPUESTOS" + " on ";
			sql1 += "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " = " + "'" + Converter.fixString(idBaseDatos) + "' ";
			sql1 += "and " + "IDDESCOMPUESTOPADRE" + " = " + NumberUtil.toString(idDescompuesto) + " ";
			sql1 += "and " + "BDDESCOMPUESTOSSUBDESCOMP" + "." + "IDBASEDATOS" + " = " + "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " ";
			sql1 += "and " + "BDDESCOMPUESTOSSUBDESCOMP" + "." + "IDDESCOMPUESTO" + " = " + "BDDESCOMPUESTOS" + "." + "IDDESCOMPUESTO";
			
			total = readDecimal(sql1, false, "TOTAL");
			
			// Second sum, over the unitarios linked directly to the same descompuesto, joined to
			// BDUNITARIOS for their purchase price.
			string sql2 = "select sum(" + "BDUNITARIOS" + "." + "PRECIOCOMPRA" + " * " + "BDDESCOMPUESTOSUNITARIOS" + "." + "UNIDADES" + ") TOTAL ";
			sql2 += "from " + "BDDESCOMPUESTOSUNITARIOS" + " join " + "BDUNITARIOS" + " on ";
			sql2 += "BDUNITARIOS" + "." + "IDBASEDATOS" + " = " + "'" + Converter.fixString(idBaseDatos) + "' ";
			sql2 += "and " + "BDDESCOMPUESTOSUNITARIOS" + "." + "IDDESCOMPUESTO" + " = " + NumberUtil.toString(idDescompuesto) + " ";
			sql2 += "and " + "BDDESCOMPUESTOSUNITARIOS" + "." + "IDBASEDATOS" + " = " + "BDUNITARIOS" + "." + "IDBASEDATOS" + " ";
			sql2 += "and " + "BDDESCOMPUESTOSUNITARIOS" + "." + "IDUNITARIO" + " = " + "BDUNITARIOS" + "." + "IDUNITARIO";
			
			total += readDecimal(sql2, false, "TOTAL");
			
			return total;
		}
		
		/// <summary>
		/// Counts descompuestos whose database has the given Moneda in BDMAESTRO and whose
		/// IdBaseDatos, Codigo, Descripcion or UnidadMedida contains search, ignoring case. The
		/// filter is the same as in the container's readSearchDescompuestoPagination, so the two
		/// must be changed together. An empty search turns each test into like '%%', which matches
		/// any non-null value.
		/// </summary>
		public int countDescompuestos(string moneda, string search) {
			string sql = "select count(*) CANTIDAD";
			sql += " from BDDESCOMPUESTOS inner join BDMAESTRO on";
			sql += " BDDESCOMPUESTOS.IdBaseDatos = BDMAESTRO.IdBaseDatos and";
			sql += " BDMAESTRO.Moneda = '" + Converter.fixString(moneda) + "' and (";
			sql += " upper(BDDESCOMPUESTOS.IdBaseDatos) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(BDDESCOMPUESTOS.Codigo) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(BDDESCOMPUESTOS.Descripcion) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(BDDESCOMPUESTOS.UnidadMedida) like upper('%" + Converter.fixString(search) + "%'))";
			return readInt(sql, "CANTIDAD", false);
		}
		
		/// <summary>
		/// Restricts the count to one database, compared without regard to case, and matches search
		/// only in Codigo, Descripcion or UnidadMedida. It mirrors
		/// readSearchDescompuestoByBdPagination.
		/// </summary>
		public int countDescompuestosByBd(string sIdBaseDatos, string search) {
			string sql = "select count(*) CANTIDAD";
			sql += " from BDDESCOMPUESTOS where ";
			sql += " upper(IdBaseDatos) = upper('" + Converter.fixString(sIdBaseDatos) + "')";
			sql += " and (upper(Codigo) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(Descripcion) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(UnidadMedida) like upper('%" + Converter.fixString(search) + "%'))";
			return readInt(sql, "CANTIDAD", false);
		}
		
		public void setIdBaseDatos(string IdBaseDatos) {
			this.IdBaseDatos = IdBaseDatos;
		}

		public void setIdDescompuesto(long IdDescompuesto) {
			this.IdDescompuesto = IdDescompuesto;
		}

		public void setCodigo(string Codigo) {
			this.Codigo = Codigo;
		}

		public void setDescripcion(string Descripcion) {
			this.Descripcion = Descripcion;
		}

		public void setPrecioCompra(decimal PrecioCompra) {
			this.PrecioCompra = PrecioCompra;
		}

		public void setPrecioVenta(decimal PrecioVenta) {
			this.PrecioVenta = PrecioVenta;
		}

		public void setUnidadMedida(string UnidadMedida) {
			this.UnidadMedida = UnidadMedida;
		}

		public void setPartida(int Partida) {
			this.Partida = Partida;
		}

		public void setProduccionDiaria(decimal ProduccionDiaria) {
			this.ProduccionDiaria = ProduccionDiaria;
		}

		public void setDescripcionLarga(string DescripcionLarga) {
			this.DescripcionLarga = DescripcionLarga;
		}
		
		public void setUnidades(decimal Unidades) {
			this.Unidades = Unidades;
		}
		
		public string getIdBaseDatos() {
			return IdBaseDatos;
		}

		public long getIdDescompuesto() {
			return IdDescompuesto;
		}

		public string getCodigo() {
			return Codigo;
		}

		public string getDescripcion() {
			return Descripcion;
		}

		public decimal getPrecioCompra() {
			return PrecioCompra;
		}

		public decimal getPrecioVenta() {
			return PrecioVenta;
		}

		public string getUnidadMedida() {
			return UnidadMedida;
		}

		public int getPartida() {
			return Partida;
		}

		public decimal getProduccionDiaria() {
			return ProduccionDiaria;
		}

		public string getDescripcionLarga() {
			return DescripcionLarga;
		}

		public decimal getUnidades() {
			return Unidades;
		}
	}
}
