/*
 * Loads lists of descompuesto rows into the collection inherited from GenericDataBaseContainer,
 * each row becoming a BDDescompuestosDataBase filled by its own load. Plain and search queries
 * leave reading to the base read or readPagination. The child, parent and unitario-user queries
 * open the reader themselves, so they can also call loadExternal for the UNIDADES column of a link
 * table. Searches compare upper-cased text with like '%…%', in one case also ignoring accents, and
 * may be capped by a row count.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Precios {
	public class BDDescompuestosDataBaseContainer : GenericDataBaseContainer {
		
		public BDDescompuestosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
		}
		
		/// <summary>
		/// Loads every row of the table, with no filter or order.
		/// </summary>
		public override void read() {
			string sql = "select * from " + "bddescompuestos";
			read( sql);
		}
		
		/// <summary>
		/// An empty searchText adds no where clause, so all rows load. Otherwise a row is kept if
		/// any of five columns contains the text, after both sides are upper-cased and Á, É, Í, Ó,
		/// Ú, Ü, Ñ are mapped to A, E, I, O, U, U, N. For example, 'cañeria' becomes 'CANERIA' and
		/// so matches 'Cañería'. searchText must not be null, since its Length is read.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from " + "bddescompuestos";
			
			if( searchText.Length > 0 ) {
				sql += " where translate(upper(" + "IdBaseDatos" + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(" + "Codigo" + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(" + "Descripcion" + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(" + "UnidadMedida" + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(" + "DescripcionLarga" + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			// A positive rows hands the statement to DBFormatter.selectTopRows with that count;
			// zero or less leaves it uncapped.
			if( rows > 0 ) {
				sql = DBFormatter.selectTopRows( sql,  rows );
			}
			
			read( sql);
		}
		
		/// <summary>
		/// Walks the reader to its end, making one element per row and adding each in reader order.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			while(reader.Read()) {
				BDDescompuestosDataBase element = new BDDescompuestosDataBase(dataBaseAccess);
				element.load( reader);
				Add(element);
			}
		}
		
		internal void load2(NotNullDataReader reader) {
			while(reader.Read()) {
				BDDescompuestosSubDescompDataBase element = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
				element.load( reader);
			}
		}
		
		/// <summary>
		/// Descompuestos assigned to level idNivel of one database through BDNIVELESDESCOMPUESTOS.
		/// Only descompuesto columns are selected, so each element's Unidades stays 0.
		/// </summary>
		public void readHijosNivel(string idBaseDatos, long idNivel) {
			string sql = "select BDDESCOMPUESTOS.* from BDNIVELESDESCOMPUESTOS join BDDESCOMPUESTOS on ";
			sql += "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " = " + "'" + Converter.fixString(idBaseDatos) + "' and ";
			sql += "IDNIVEL = " + NumberUtil.toString(idNivel) + " ";
			sql += "and " + "BDNIVELESDESCOMPUESTOS" + "." + "IDBASEDATOS" + " = " + "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " ";
			sql += "and " + "BDNIVELESDESCOMPUESTOS" + "." + "IDDESCOMPUESTO" + " = " + "BDDESCOMPUESTOS" + "." + "IDDESCOMPUESTO";
			
			read(sql, false);
		}
		
		/// <summary>
		/// Direct children of idDescompuesto, each with the quantity from its link row. The reader
		/// is handled here so loadExternal can pick up UNIDADES. Any error is rethrown as a
		/// PersistenceException naming this method, and the reader is closed in every case.
		/// </summary>
		public void readHijosDescompuesto(string idBaseDatos, long idDescompuesto) {
			string sql = "select BDDESCOMPUESTOS.*, BDDESCOMPUESTOSSUBDESCOMP.UNIDADES ";
			sql += "from BDDESCOMPUESTOSSUBDESCOMP  join BDDESCOMPUESTOS on ";
			sql += "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " = " + "'" + Converter.fixString(idBaseDatos) + "' ";
			sql += "and " + "IDDESCOMPUESTOPADRE" + " = " + NumberUtil.toString(idDescompuesto) + " ";
			sql += "and " + "BDDESCOMPUESTOSSUBDESCOMP" + "." + "IDBASEDATOS" + " = " + "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " ";
			sql += "and " + "BDDESCOMPUESTOSSUBDESCOMP" + "." + "IDDESCOMPUESTO" + " = " + "BDDESCOMPUESTOS" + "." + "IDDESCOMPUESTO";
			
			NotNullDataReader reader = null;
			try {
				reader = dataBaseAccess.executeQuery(sql, false);
				while (reader.Read()) {
					BDDescompuestosDataBase element = new BDDescompuestosDataBase(dataBaseAccess);
					element.load(reader);
					element.loadExternal(reader);
					Add(element);
				}
			} catch (Exception e) {
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readHijosDescompuesto> : " + e.Message, e);
			} finally {
				if (reader != null) reader.Close();
			}
		}
		
		/// <summary>
		/// Parents that hold idDescompuesto as a child. NODO is the given descompuesto, TREE links
		/// it to each PADRE, and UNIDAD is the link with the same database, child and parent, which
		/// supplies UNIDADES. Example: used under P1 with 2 units and under P2 with 0.5, it yields
		/// P1 with Unidades 2 and P2 with Unidades 0.5.
		/// </summary>
		public void readPadresDescompuesto(string idBaseDatos, long idDescompuesto) {
			string sql = "select PADRE.*, UNIDAD.UNIDADES ";
			sql += "from BDDESCOMPUESTOS PADRE, BDDESCOMPUESTOSSUBDESCOMP TREE, BDDESCOMPUESTOS NODO, BDDESCOMPUESTOSSUBDESCOMP UNIDAD ";
			sql += "where NODO" + "." + "IDBASEDATOS" + " = " + "'" + Converter.fixString(idBaseDatos) + "' and NODO" + "." + "IDDESCOMPUESTO" + " = " + NumberUtil.toString(idDescompuesto) + " ";
			sql += "and " + "NODO" + "." + "IDBASEDATOS" + " = " + "TREE" + "." + "IDBASEDATOS" + " ";
			sql += "and " + "NODO" + "." + "IDDESCOMPUESTO" + " = " + "TREE" + "." + "IDDESCOMPUESTO" + " ";
			sql += "and " + "TREE" + "." + "IDBASEDATOS" + " = " + "PADRE" + "." + "IDBASEDATOS" + " ";
			sql += "and " + "TREE" + "." + "IDDESCOMPUESTOPADRE" + " = " + "PADRE" + "." + "IDDESCOMPUESTO" + " ";
			sql += "and " + "UNIDAD" + "." + "IDBASEDATOS" + " = " + "TREE" + "." + "IDBASEDATOS" + " ";
			sql += "and " + "UNIDAD" + "." + "IDDESCOMPUESTO" + " = " + NumberUtil.toString(idDescompuesto) + " ";
			sql += "and " + "UNIDAD" + "." + "IDDESCOMPUESTOPADRE" + " = " + "PADRE" + "." + "IDDESCOMPUESTO";
			
			NotNullDataReader reader = null;
			try {
				reader = dataBaseAccess.executeQuery(sql, false);
				while (reader.Read()) {
					BDDescompuestosDataBase element = new BDDescompuestosDataBase(dataBaseAccess);
					element.load(reader);
					element.loadExternal(reader);
					Add(element);
				}
			} catch (Exception e) {
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readPadresDescompuesto> : " + e.Message, e);
			} finally {
				if (reader != null) reader.Close();
			}
		}
		
		/// <summary>
		/// Descompuestos that contain unitario idUnitario, each with the quantity from its
		/// BDDESCOMPUESTOSUNITARIOS row. Error handling and reader closing follow
		/// readHijosDescompuesto.
		/// </summary>
		internal void readPadresUnitario(string idBaseDatos, long idUnitario) {
			string sql = "select BDDESCOMPUESTOS.*, BDDESCOMPUESTOSUNITARIOS.UNIDADES from BDDESCOMPUESTOSUNITARIOS join BDDESCOMPUESTOS on ";
			sql += "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " = " + "'" + Converter.fixString(idBaseDatos) + "' ";
			sql += "and " + "BDDESCOMPUESTOSUNITARIOS" + "." + "IDUNITARIO" + " = " + NumberUtil.toString(idUnitario) + " ";
			sql += "and " + "BDDESCOMPUESTOSUNITARIOS" + "." + "IDBASEDATOS" + " = " + "BDDESCOMPUESTOS" + "." + "IDBASEDATOS" + " ";
			sql += "and " + "BDDESCOMPUESTOSUNITARIOS" + "." + "IDDESCOMPUESTO" + " = " + "BDDESCOMPUESTOS" + "." + "IDDESCOMPUESTO";
			
			NotNullDataReader reader = null;
			try {
				reader = dataBaseAccess.executeQuery(sql, false);
				while (reader.Read()) {
					BDDescompuestosDataBase element = new BDDescompuestosDataBase(dataBaseAccess);
					element.load(reader);
					element.loadExternal(reader);
					Add(element);
				}
			} catch (Exception e) {
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readPadresUnitario> : " + e.Message, e);
			} finally {
				if (reader != null) reader.Close();
			}
		}
		
		/// <summary>
		/// All four tests are joined with or, each with its own argument, so a row matching any one
		/// of them is returned. An empty argument becomes like '%%' and matches every non-null
		/// value in its column. Rows are ordered by database, code, description and unit.
		/// </summary>
		public void readSearchDescompuesto(string sIdBaseDatos, string sCodigo, string sDescripcion, string sUnidadMedida, int rows) {
			string sql = "select *";
			sql += " from bddescompuestos where ";
			sql += " upper(IdBaseDatos) like upper('%" + Converter.fixString(sIdBaseDatos) + "%')";
			sql += " or upper(Codigo) like upper('%" + Converter.fixString(sCodigo) + "%')";
			sql += " or upper(Descripcion) like upper('%" + Converter.fixString(sDescripcion) + "%')";
			sql += " or upper(UnidadMedida) like upper('%" + Converter.fixString(sUnidadMedida) + "%')";
			sql += " order by IdBaseDatos, Codigo, Descripcion, UnidadMedida";
			if( rows > 0 ) {
				sql = DBFormatter.selectTopRows( sql,  rows );
			}
			read(sql);
		}
		
		/// <summary>
		/// Restricts to one database, compared without regard to case, then or-combines the code,
		/// description and unit tests. The parentheses make the database condition apply to all
		/// three.
		/// </summary>
		public void readSearchDescompuestoByBd(string sIdBaseDatos, string sCodigo, string sDescripcion, string sUnidadMedida, int rows) {
			string sql = "select *";
			sql += " from bddescompuestos where ";
			sql += " upper(IdBaseDatos) = upper('" + Converter.fixString(sIdBaseDatos) + "')";
			sql += " and (upper(Codigo) like upper('%" + Converter.fixString(sCodigo) + "%')";
			sql += " or upper(Descripcion) like upper('%" + Converter.fixString(sDescripcion) + "%')";
			sql += " or upper(UnidadMedida) like upper('%" + Converter.fixString(sUnidadMedida) + "%'))";
			sql += " order by IdBaseDatos, Codigo, Descripcion, UnidadMedida";
			if( rows > 0 ) {
				sql = DBFormatter.selectTopRows( sql,  rows );
			}
			read(sql);
		}
		
		/// <summary>
		/// Same filter as countDescompuestos in BDDescompuestosDataBase, so the count and the pages
		/// agree. begin and end go unchanged to readPagination, and the fixed order by gives the
		/// pages a set order.
		/// </summary>
		public void readSearchDescompuestoPagination(string moneda, string search, int begin, int end) {
			string sql = "select BDDESCOMPUESTOS.*";
			sql += " from BDDESCOMPUESTOS inner join BDMAESTRO on";
			sql += " BDDESCOMPUESTOS.IdBaseDatos = BDMAESTRO.IdBaseDatos and";
			sql += " BDMAESTRO.Moneda = '" + Converter.fixString(moneda) + "' and (";
			sql += " upper(BDDESCOMPUESTOS.IdBaseDatos) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(BDDESCOMPUESTOS.Codigo) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(BDDESCOMPUESTOS.Descripcion) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(BDDESCOMPUESTOS.UnidadMedida) like upper('%" + Converter.fixString(search) + "%'))";
			sql += " order by IdBaseDatos, Codigo, Descripcion, UnidadMedida";
			readPagination(sql, begin, end, false);
		}
		
		/// <summary>
		/// Paged counterpart of countDescompuestosByBd, with the same filter.
		/// </summary>
		public void readSearchDescompuestoByBdPagination(string sIdBaseDatos, string search, int begin, int end) {
			string sql = "select *";
			sql += " from BDDESCOMPUESTOS where ";
			sql += " upper(IdBaseDatos) = upper('" + Converter.fixString(sIdBaseDatos) + "')";
			sql += " and (upper(Codigo) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(Descripcion) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(UnidadMedida) like upper('%" + Converter.fixString(search) + "%'))";
			sql += " order by IdBaseDatos, Codigo, Descripcion, UnidadMedida";
			readPagination(sql, begin, end, false);
		}
		
		/// <summary>
		/// Removes every descompuesto of one database; rows in the link tables are not touched
		/// here.
		/// </summary>
		public void deleteByBaseDatos(string sIdBaseDatos) {
			string sql = "delete from bddescompuestos where IdBaseDatos='" + Converter.fixString(sIdBaseDatos)+"'";
			delete(sql);
		}
	}
}
