/*
 * Loads and bulk-removes bddescompuestossubdescomp link rows, filling the inherited collection
 * with BDDescompuestosSubDescompDataBase elements.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Precios {
	public class BDDescompuestosSubDescompDataBaseContainer : GenericDataBaseContainer {
		
		public BDDescompuestosSubDescompDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
		}
		
		public override void read() {
			string sql = "select * from " + "bddescompuestossubdescomp";
			read( sql);
		}
		
		/// <summary>
		/// Filters only on IdBaseDatos, ignoring case and accents like the descompuesto search. An
		/// empty text loads all rows, and a positive rows caps the count.
		/// </summary>
		public void readByDesc(string searchText, int rows) {
			string sql = "select * from " + "bddescompuestossubdescomp";
			
			if( searchText.Length > 0 ) {
				sql += " where translate(upper(" + "IdBaseDatos" + "),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			if( rows > 0 ) {
				sql = DBFormatter.selectTopRows( sql,  rows );
			}
			
			read( sql);
		}
		
		internal override void load(NotNullDataReader reader) {
			while(reader.Read()) {
				BDDescompuestosSubDescompDataBase element = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
				element.load( reader);
				Add(element);
			}
		}
		
		/// <summary>
		/// Empties the whole table for every database; deleteByBaseDatos removes the rows of a
		/// single database.
		/// </summary>
		public override void truncate() {
			string sql = "truncate table bddescompuestossubdescomp";
			truncate(sql);
		}
		
		public void deleteByBaseDatos(string sIdBaseDatos) {
			string sql = "delete from bddescompuestossubdescomp where IdBaseDatos='" + Converter.fixString(sIdBaseDatos)+"'";
			delete(sql);
		}
	}
}
