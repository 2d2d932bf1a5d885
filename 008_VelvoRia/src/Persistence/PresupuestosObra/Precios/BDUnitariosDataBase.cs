/*
 * Maps one row of the bdunitarios table to an object. The fields mirror its columns, load fills
 * them from a reader on a row, and write, update and delete build SQL text from the current field
 * values. The row key is the pair IdBaseDatos plus IdUnitario, which getWhereCondition turns into
 * the where clause shared by read, exists, update, delete and Lock, so both of those setters must
 * be called before any of these methods. Text values go through Converter.fixString and numbers
 * through NumberUtil.toString before being spliced into the SQL. The two count methods give totals
 * for the same filters that the container's paged searches use.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
	public class  BDUnitariosDataBase : GenericDataBaseElement
	{
		private System.String  IdBaseDatos ;
		private System.Int64  IdUnitario ;
		private System.String  Codigo ;
		private System.String  Descripcion ;
		private System.Decimal  PrecioCompra ;
		private System.Decimal  PrecioVenta ;
		private System.String  Naturaleza ;
		private System.String  Familia ;
		private System.String  SubFamilia ;
		private System.String  DescripcionLarga ;
		private System.String  UnidadMedida ;
		/// <summary>
		/// Quantity taken from a link table rather than a bdunitarios column: only loadExternal
		/// fills it, and write and update never store it.
		/// </summary>
		private System.Decimal Unidades;

		public BDUnitariosDataBase(DataBaseAccess dataBaseAccess)  : base(dataBaseAccess)
		{			
		}

		/// <summary>
		/// Reloads from the row matching the current key; the result is whatever the inherited
		/// read(sql) reports.
		/// </summary>
		public bool read()
		{
			String sql = "select * from bdunitarios where " + getWhereCondition();
			return read(sql);
		}

		/// <summary>
		/// Looks up by code within one base instead of by IdUnitario, so it works before the
		/// numeric id is known.
		/// </summary>
		public bool readByCodigo(String idBaseDatos, String sCodigo)
		{
			String sql = "select * from bdunitarios where IdBaseDatos = '" + Converter.fixString(idBaseDatos) + "' and Codigo = '" + Converter.fixString(sCodigo) + "'";
			return read(sql);
		}

		/// <summary>
		/// Runs the same keyed query as read, but through the inherited exists check.
		/// </summary>
		public bool exists()
		{
			String sql = "select * from bdunitarios where " + getWhereCondition();
			return exists(sql);
		}

		/// <summary>
		/// Copies each bdunitarios column of the reader's current row into the fields; Unidades is
		/// left untouched because that column only arrives through the join in the container's
		/// readHijosDescompuesto.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			IdBaseDatos = reader.GetString("IdBaseDatos");
			IdUnitario = reader.GetInt64("IdUnitario");
			Codigo = reader.GetString("Codigo");
			Descripcion = reader.GetString("Descripcion");
			PrecioCompra = reader.GetDecimal("PrecioCompra");
			PrecioVenta = reader.GetDecimal("PrecioVenta");
			Naturaleza = reader.GetString("Naturaleza");
			Familia = reader.GetString("Familia");
			SubFamilia = reader.GetString("SubFamilia");
			DescripcionLarga = reader.GetString("DescripcionLarga");
			// Trimmed on load, so getUnidadMedida has no surrounding blanks; write and update
			// store the value as held.
			UnidadMedida = reader.GetString("UnidadMedida").Trim();
		}
		
		/// <summary>
		/// The container calls this right after load on rows that also carry UNIDADES from
		/// BDDESCOMPUESTOSUNITARIOS.
		/// </summary>
		internal void loadExternal(NotNullDataReader reader)
		{
			Unidades = reader.GetDecimal("Unidades");
		}

		/// <summary>
		/// Inserts the eleven table columns in the order of the column list, without Unidades; text
		/// values are quoted after fixString, and numbers are left unquoted.
		/// </summary>
		public override void write()
		{
			String sql = "insert into BDUNITARIOS (IdBaseDatos,IdUnitario,Codigo,Descripcion,PrecioCompra,PrecioVenta,Naturaleza,Familia,SubFamilia,DescripcionLarga,UnidadMedida) values (";
			sql += "'" + Converter.fixString(IdBaseDatos) + "'";
			sql += "," + NumberUtil.toString(IdUnitario);
			sql += ",'" + Converter.fixString(Codigo) + "'";
			sql += ",'" + Converter.fixString(Descripcion) + "'";
			sql += "," + NumberUtil.toString(PrecioCompra);
			sql += "," + NumberUtil.toString(PrecioVenta);
			sql += ",'" + Converter.fixString(Naturaleza) + "'";
			sql += ",'" + Converter.fixString(Familia) + "'";
			sql += ",'" + Converter.fixString(SubFamilia) + "'";
			sql += ",'" + Converter.fixString(DescripcionLarga) + "'";
			sql += ",'" + Converter.fixString(UnidadMedida) + "'";
			sql += ")";
			write(sql, false);
		}

		/// <summary>
		/// Rewrites all eleven columns of the keyed row. The key columns are set to the same values
		/// the where clause matches, so this cannot change a row's key.
		/// </summary>
		public override void update()
		{
			String sql = "update BDUNITARIOS set";
			sql += " IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "'";
			sql += ", IdUnitario = " + NumberUtil.toString(IdUnitario);
			sql += ", Codigo = '" + Converter.fixString(Codigo) + "'";
			sql += ", Descripcion = '" + Converter.fixString(Descripcion) + "'";
			sql += ", PrecioCompra = " + NumberUtil.toString(PrecioCompra);
			sql += ", PrecioVenta = " + NumberUtil.toString(PrecioVenta);
			sql += ", Naturaleza = '" + Converter.fixString(Naturaleza) + "'";
			sql += ", Familia = '" + Converter.fixString(Familia) + "'";
			sql += ", SubFamilia = '" + Converter.fixString(SubFamilia) + "'";
			sql += ", DescripcionLarga = '" + Converter.fixString(DescripcionLarga) + "'";
			sql += ", UnidadMedida = '" + Converter.fixString(UnidadMedida) + "'";
			sql += " where " + getWhereCondition();
			update(sql, false);
		}

		public override void delete()
		{
			String sql = "delete from BDUNITARIOS where " + getWhereCondition();
			delete(sql, false);
		}

		/// <summary>
		/// The for update nowait suffix asks the database to lock the matched row for the current
		/// transaction, failing at once instead of waiting when another session holds it.
		/// </summary>
		public bool Lock()
		{
			String sql = "select * from bdunitarios where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary>
		/// For base 'B1' and IdUnitario 42 this yields IdBaseDatos = 'B1' and IdUnitario = 42, with
		/// the number in whatever form NumberUtil.toString gives.
		/// </summary>
		public String getWhereCondition()
		{
			String whereCondition = "IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "' and IdUnitario = " + NumberUtil.toString(IdUnitario);
			return whereCondition;
		}

		/// <summary>
		/// Highest IdUnitario within the current IdBaseDatos only; ids in other bases are ignored.
		/// </summary>
		public long getMaxId()
		{
			String sql = "select max(IdUnitario) MAXIMO from bdunitarios where IdBaseDatos = '" + Converter.fixString(IdBaseDatos) + "'";
			return readLong(sql, "MAXIMO");
		}
		
		/// <summary>
		/// Counts rows whose base has the given currency in BDMAESTRO and where sSearch appears,
		/// ignoring case, in any of four columns. The parentheses keep the currency test applied to
		/// every alternative. This is the same filter as readSearchUnitarioPagination.
		/// </summary>
		public int countSearchUnitario(String moneda, String sSearch)
		{
			String sql = "select count(*) CANTIDAD from BDUNITARIOS inner join BDMAESTRO on";
			sql += " BDUNITARIOS.IdBaseDatos = BDMAESTRO.IdBaseDatos and";
			sql += " BDMAESTRO.Moneda = '" + Converter.fixString(moneda) + "' and (";
			sql += "upper(BDUNITARIOS.IdBaseDatos) like upper('%" + Converter.fixString(sSearch) + "%') ";
			sql += "or upper(BDUNITARIOS.Codigo) like upper('%" + Converter.fixString(sSearch) + "%') ";
			sql += "or upper(BDUNITARIOS.Descripcion) like upper('%" + Converter.fixString(sSearch) + "%') ";
			sql += "or upper(BDUNITARIOS.Naturaleza) like upper('%" + Converter.fixString(sSearch) + "%'))";
			return readInt(sql, "CANTIDAD", false);
		}
		
		/// <summary>
		/// Total for readSearchUnitarioByBdAndPagination: the base is compared by case-insensitive
		/// equality, and the term is searched in three columns.
		/// </summary>
		public int countSearchUnitarioByBd(String sIdBaseDatos, String sSearch)
		{
			String sql = "select count(*) CANTIDAD from BDUNITARIOS where ";
			sql += "upper(IdBaseDatos) = upper('" + Converter.fixString(sIdBaseDatos) + "') ";
			sql += "and (upper(Codigo) like upper('%" + Converter.fixString(sSearch) + "%') ";
			sql += "or upper(Descripcion) like upper('%" + Converter.fixString(sSearch) + "%') ";
			sql += "or upper(Naturaleza) like upper('%" + Converter.fixString(sSearch) + "%'))";
			return readInt(sql, "CANTIDAD", false);
		}
	
		/* SET */

		public void setIdBaseDatos(System.String IdBaseDatos)
		{
			this.IdBaseDatos = IdBaseDatos;
		}
		
		public void setIdUnitario(System.Int64 IdUnitario)
		{
			this.IdUnitario = IdUnitario;
		}
		
		public void setCodigo(System.String Codigo)
		{
			this.Codigo = Codigo;
		}
		
		public void setDescripcion(System.String Descripcion)
		{
			this.Descripcion = Descripcion;
		}
		
		public void setPrecioCompra(System.Decimal PrecioCompra)
		{
			this.PrecioCompra = PrecioCompra;
		}
		
		public void setPrecioVenta(System.Decimal PrecioVenta)
		{
			this.PrecioVenta = PrecioVenta;
		}
		
		public void setNaturaleza(System.String Naturaleza)
		{
			this.Naturaleza = Naturaleza;
		}
		
		public void setFamilia(System.String Familia)
		{
			this.Familia = Familia;
		}
		
		public void setSubFamilia(System.String SubFamilia)
		{
			this.SubFamilia = SubFamilia;
		}
		
		public void setDescripcionLarga(System.String DescripcionLarga)
		{
			this.DescripcionLarga = DescripcionLarga;
		}
		
		public void setUnidades(Decimal Unidades)
		{
			this.Unidades = Unidades;
		}
		
		public void setUnidadMedida(System.String UnidadMedida)
		{
			this.UnidadMedida = UnidadMedida;
		}

		/* GET */

		public System.String getIdBaseDatos()
		{
			return IdBaseDatos;
		}
		
		public System.Int64 getIdUnitario()
		{
			return IdUnitario;
		}
		
		public System.String getCodigo()
		{
			return Codigo;
		}
		
		public System.String getDescripcion()
		{
			return Descripcion;
		}
		
		public System.Decimal getPrecioCompra()
		{
			return PrecioCompra;
		}
		
		public System.Decimal getPrecioVenta()
		{
			return PrecioVenta;
		}
		
		public System.String getNaturaleza()
		{
			return Naturaleza;
		}
		
		public System.String getFamilia()
		{
			return Familia;
		}
		
		public System.String getSubFamilia()
		{
			return SubFamilia;
		}
		
		public System.String getDescripcionLarga()
		{
			return DescripcionLarga;
		}
		
		public System.Decimal getUnidades()
		{
			return Unidades;
		}
		
		public System.String getUnidadMedida()
		{
			return UnidadMedida;
		}
		
		
	}
}
