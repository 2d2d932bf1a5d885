/*
 * Holds a list of BDUnitariosDataBase elements and fills it from queries against bdunitarios. Most
 * read methods build SQL and pass it to the inherited read or readPagination. The descomposition
 * children run their own reader loop. Load turns every reader row into a new element that shares
 * this container's dataBaseAccess. Searches use case-insensitive substring matches, and several
 * cap results with DBFormatter.selectTopRows when rows is positive; truncate and deleteByBaseDatos
 * remove rows without loading them.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Precios
{
	public class BDUnitariosDataBaseContainer : GenericDataBaseContainer
	{

		public BDUnitariosDataBaseContainer(DataBaseAccess dataBaseAccess)  : base(dataBaseAccess)
		{			
		}

		public override void read()
		{
			String sql = "select * from bdunitarios";
			read(sql);
		}

		/// <summary>
		/// An empty searchText leaves out the where clause and reads all rows; searchText must not
		/// be null, since its Length is read.
		/// </summary>
		public void readByDesc(String searchText, int rows)
		{
			String sql = "select * from bdunitarios";
			
			if (searchText.Length > 0)
			{
				// Applying upper and then translate maps Á, É, Í, Ó, Ú, Ü and Ñ to plain letters
				// on both sides, so camion matches CAMIÓN. A match in any one of the seven columns
				// is enough.
				sql += " where translate(upper(IdBaseDatos),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(Naturaleza),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(Familia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(SubFamilia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(DescripcionLarga),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			// A rows value of zero or less means no limit; otherwise DBFormatter.selectTopRows
			// wraps the finished statement, including its where clause.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		
		/// <summary>
		/// Creates one element per remaining row; only bdunitarios columns are loaded, so Unidades
		/// stays unset here.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while(reader.Read())
			{
				BDUnitariosDataBase element = new BDUnitariosDataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}

		/// <summary>
		/// Empties the whole table across all bases, not just the elements in this container.
		/// </summary>
		public override void truncate()
		{
			String sql = "truncate table bdunitarios";
			truncate(sql);
		}
		
		/// <summary>
		/// Reads the unitarios linked to one level of one base through BDNIVELESUNITARIOS; all of
		/// the filters sit in the join's on clause.
		/// </summary>
		public void readHijosNivel(String idBaseDatos, long idNivel)
		{
			/* SELECT */
			String sql = "select BDUNITARIOS.* from BDNIVELESUNITARIOS join BDUNITARIOS on ";

			/* RELACION */
			sql+= "BDUNITARIOS.IDBASEDATOS = '" + Converter.fixString(idBaseDatos) + "' and ";
			sql+= "IDNIVEL = " + NumberUtil.toString(idNivel) + " " ;
			sql+= "and BDNIVELESUNITARIOS.IDBASEDATOS = BDUNITARIOS.IDBASEDATOS ";
			sql+= "and BDNIVELESUNITARIOS.IDUNITARIO = BDUNITARIOS.IDUNITARIO";

			read(sql, false);
		}

		/// <summary>
		/// Runs its own reader loop instead of the inherited read because each row also needs
		/// loadExternal to pick up UNIDADES. Any failure is rethrown as a PersistenceException with
		/// the original as its inner exception, and the finally block closes the reader either way.
		/// </summary>
		internal void readHijosDescompuesto(String idBaseDatos, long idDescompuesto)
		{
			/* SELECT */
			String sql = "select BDUNITARIOS.*, BDDESCOMPUESTOSUNITARIOS.UNIDADES from BDDESCOMPUESTOSUNITARIOS join BDUNITARIOS on ";

			/* RELACION */
			sql+= "BDUNITARIOS.IDBASEDATOS = '" + Converter.fixString(idBaseDatos) + "' ";
			sql+= "and BDDESCOMPUESTOSUNITARIOS.IDDESCOMPUESTO = " + NumberUtil.toString(idDescompuesto) + " ";
			sql+= "and BDDESCOMPUESTOSUNITARIOS.IDBASEDATOS = BDUNITARIOS.IDBASEDATOS ";
			sql+= "and BDDESCOMPUESTOSUNITARIOS.IDUNITARIO = BDUNITARIOS.IDUNITARIO";
			
			NotNullDataReader reader = null;
			
			try
			{
				reader = dataBaseAccess.executeQuery(sql);
				
				while(reader.Read())
				{
					BDUnitariosDataBase element = new BDUnitariosDataBase(dataBaseAccess);
					element.load(reader);
					element.loadExternal(reader);
					Add(element);
				}
			}
			catch (Exception e)
			{
				throw new PersistenceException("Error in class " + this.GetType().Name + "<read> : " + e.Message, e);
			}
			finally
			{
				if(reader != null)
					reader.Close();
			}
		}
		
		/// <summary>
		/// The four conditions are joined by or with no base restriction, so a row matching any
		/// single argument is returned. An empty argument becomes like '%%', which matches every
		/// non-null value in that column.
		/// </summary>
		public void readSearchUnitario(String sIdBaseDatos, String sCodigo, String sDescripcion, String sTipo, int rows)
		{
			String sql = "select * from bdunitarios where ";
			sql += " upper(IdBaseDatos) like upper('%" + Converter.fixString(sIdBaseDatos) + "%')";
			sql += " or upper(Codigo) like upper('%" + Converter.fixString(sCodigo) + "%')";
			sql += " or upper(Descripcion) like upper('%" + Converter.fixString(sDescripcion) + "%')";
			sql += " or upper(Naturaleza) like upper('%" + Converter.fixString(sTipo) + "%')";
			sql += " order by IdBaseDatos, Codigo, Descripcion, Naturaleza";

			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		/// <summary>
		/// Unlike readSearchUnitario, the parentheses make the base equality apply to every
		/// alternative, so only rows of that base come back.
		/// </summary>
		public void readSearchByCodigoUnitario(String sIdBaseDatos, String sCodigo, String sDescripcion, String sTipo, int rows)
		{
			String sql = "select * from bdunitarios where ";
			sql += " upper(IdBaseDatos) = upper('" + Converter.fixString(sIdBaseDatos) + "')";
			sql += " and ( upper(Codigo) like upper('%" + Converter.fixString(sCodigo) + "%')";
			sql += " or upper(Descripcion) like upper('%" + Converter.fixString(sDescripcion) + "%')";
			sql += " or upper(Naturaleza) like upper('%" + Converter.fixString(sTipo) + "%'))";
			sql += " order by IdBaseDatos, Codigo, Descripcion, Naturaleza";

			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}
		
		/// <summary>
		/// Uses the same filter as countSearchUnitario in BDUnitariosDataBase, so that count gives
		/// the total behind these pages. The begin and end values go unchanged to the inherited
		/// readPagination, and the order by fixes the sequence they slice.
		/// </summary>
		public void readSearchUnitarioPagination(String moneda, String sSearch, int begin, int end)
		{
			String sql = "select BDUNITARIOS.* from BDUNITARIOS inner join BDMAESTRO on";
			sql += " BDUNITARIOS.IdBaseDatos = BDMAESTRO.IdBaseDatos and";
			sql += " BDMAESTRO.Moneda = '" + Converter.fixString(moneda) + "' and (";
			sql += " upper(BDUNITARIOS.IdBaseDatos) like upper('%" + Converter.fixString(sSearch) + "%')";
			sql += " or upper(BDUNITARIOS.Codigo) like upper('%" + Converter.fixString(sSearch) + "%')";
			sql += " or upper(BDUNITARIOS.Descripcion) like upper('%" + Converter.fixString(sSearch) + "%')";
			sql += " or upper(BDUNITARIOS.Naturaleza) like upper('%" + Converter.fixString(sSearch) + "%'))";
			
			sql += " order by IdBaseDatos, Codigo, Descripcion, Naturaleza";

			readPagination(sql, begin, end, false);
		}
		
		/// <summary>
		/// Paged counterpart of readSearchByCodigoUnitario, with a single term for all three
		/// columns; countSearchUnitarioByBd gives its total.
		/// </summary>
		public void readSearchUnitarioByBdAndPagination(String sIdBaseDatos, String sSearch, int begin, int end)
		{
			String sql = "select * from BDUNITARIOS where ";
			sql += " upper(IdBaseDatos) = upper('" + Converter.fixString(sIdBaseDatos) + "')";
			sql += " and (upper(Codigo) like upper('%" + Converter.fixString(sSearch) + "%')";
			sql += " or upper(Descripcion) like upper('%" + Converter.fixString(sSearch) + "%')";
			sql += " or upper(Naturaleza) like upper('%" + Converter.fixString(sSearch) + "%'))";
			sql += " order by IdBaseDatos, Codigo, Descripcion, Naturaleza";

			readPagination(sql, begin, end, false);
		}
	
		/// <summary>
		/// Removes every unitario of one base in a single statement through the one-argument
		/// inherited delete.
		/// </summary>
		public void deleteByBaseDatos(String sIdBaseDatos)
		{
			String sql = "delete from bdunitarios where IdBaseDatos='" + Converter.fixString(sIdBaseDatos) + "'";
			delete(sql);
		}

	}
}
