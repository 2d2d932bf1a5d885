/*
 * Loads lists of trabaja1 rows into Trabaja1DataBase elements. Each read method builds a select,
 * the inherited read runs it, and load adds one element per reader row, each sharing this
 * container's dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros {
	public class Trabaja1DataBaseContainer : GenericDataBaseContainer {

		public Trabaja1DataBaseContainer(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess) {
		}

		public override void read() {
			string query = "select * from trabaja1";
			read(query);
		}

		public void readByCodTrabajador(int codigo) {
			// Yields one element per row, so a TRAORDEN with several TRAFEAL dates gives several
			// elements.
			string query = "select * from trabaja1 where TRAORDEN = " + NumberUtil.toString(codigo);
			read(query);
		}

		public void readByDesc(string searchText, int rows) {
			string query = "select * from trabaja1";
			if(searchText.Length > 0) {
				// Only TRAEMP is searched, with the same accent and case folding as
				// PueTraDataBase.count.
				query = query + " where translate(upper(TRAEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// There is no ORDER BY here, so when rows is above zero, which rows fall within the
			// limit is left to the database.
			if(rows > 0) query = DBFormatter.selectTopRows(query, rows);
			read(query);
		}
		internal override void load(NotNullDataReader reader) {
			while(reader.Read()) {
				Trabaja1DataBase element = new Trabaja1DataBase(dataBaseAccess);
				element.load(reader);
				Add(element);
			}
		}

		public override void truncate() {
			string query = "truncate table trabaja1";
			truncate(query);
		}
	}
}
