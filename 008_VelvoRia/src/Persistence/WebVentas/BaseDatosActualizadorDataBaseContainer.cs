using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NGenerics.DataStructures.General;

namespace VelvoRia.Persistence.WebVentas {
	/// <summary>
	/// Holds one BaseDatosActualizadorDataBase per row read. Each element shares this container's
	/// dataBaseAccess.
	/// </summary>
	public class BaseDatosActualizadorDataBaseContainer : GenericDataBaseContainer{
		
		public BaseDatosActualizadorDataBaseContainer(DataBaseAccess dataBaseAccess) :base(dataBaseAccess){
		}

		public override void read() {
			// There is no order by, so the row order is whatever the database returns.
			string q = "select * from basedatos_actualizador";
			read(q);
		}

		/// <summary>
		/// Reads from database and fills the collection of table basedatos_actualizador
		/// </summary>
		/// <param name="searchText">Text filter.</param>
		/// <param name="rows">Max number of rows</param>
		public void readByDesc(string searchText, int rows) {
			string q = "select * from basedatos_actualizador";
			// An empty searchText skips the filter and matches all rows. A null searchText throws
			// on Length.
			if(searchText.Length > 0){
				// Both sides are upper-cased and stripped of accented capitals, so a search for
				// "camión" matches "CAMION" stored in either Estado or ErrorLog.
				q += " where translate(upper(Estado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				q += " or translate(upper(ErrorLog),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// A rows value of zero or less means no limit.
			if(rows > 0){
				q = DBFormatter.selectTopRows(q, rows);
			}
			read(q);
		}

		/// <summary>
		/// Counts the number of records with the seach criteria.
		/// </summary>
		/// <param name="searchText">Text Filter</param>
		public int countByFilter(string searchText) {
			string q = "select count(*) as cantidad from basedatos_actualizador";
			if(searchText.Length > 0){
				q += " where translate(upper(Estado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				q += " or translate(upper(ErrorLog),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			return readInt(q,"cantidad");
		}

		/// <summary>
		/// Gets the data base records in a range
		/// </summary>
		/// <param name="searchText">Text filter.</param>
		/// <param name="begin">Number of first row to show.</param>
		/// <param name="end">Number of last row to show.</param>
		public void readByFilterAndPagination(string searchText, int begin, int end) {
			string q = "select * from basedatos_actualizador";
			// This uses the same filter as countByFilter, so the count and the pages describe the
			// same set of rows.
			if(searchText.Length > 0){
				q += " where translate(upper(Estado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				q += " or translate(upper(ErrorLog),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(q,begin,end);
		}

		/// <summary>
		/// Loads the collection of the table.
		/// </summary>
		/// <param name="reader">Data Reader.</param>
		internal override void load(NotNullDataReader reader) {			
			// Reads until the reader is exhausted and adds one new element per row.
			while (reader.Read()) {
				BaseDatosActualizadorDataBase item = new BaseDatosActualizadorDataBase(dataBaseAccess);
				item.load(reader);
				Add(item);
			}
		}

		public override void truncate(){
			string q = "truncate table basedatos_actualizador";
			truncate(q);
		}
	}
}
