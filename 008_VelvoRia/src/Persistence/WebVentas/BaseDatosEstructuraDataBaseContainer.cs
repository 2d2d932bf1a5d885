using System;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NGenerics.DataStructures.General;

namespace VelvoRia.Persistence.WebVentas {
	public class BaseDatosEstructuraDataBaseContainer : GenericDataBaseContainer{
		
		public BaseDatosEstructuraDataBaseContainer(DataBaseAccess dataBaseAccess) :base(dataBaseAccess){
		}

		public override void read() {
			// Ordered by the full key, so rows come grouped by version, then sequence, then part.
			string q = "select * from basedatos_estructura order by IdVersion, IdSecuencia, IdParcial";
			read(q);
		}

		/// <summary>
		/// Returns 0 when no row comes back. On an empty table max() still returns one row holding
		/// null, and the value read for it depends on NotNullDataReader.GetInt64.
		/// </summary>
		public long getMaxIdVersion(){
			NotNullDataReader reader = null;
			try {
				string q = "select max(IdVersion) as MaxIdVersion from basedatos_estructura";
				reader = dataBaseAccess.executeQuery(q);
				long result = 0;
				if (reader.Read()) {
					result = reader.GetInt64("MaxIdVersion");
				}
				return result;
			} catch (Exception e) {
				// Any failure, including in the query itself, is rethrown as PersistenceException
				// naming this class and method, with the original as the inner exception.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<getMaxIdVersion> : " + e.Message, e);
			} finally {
				// The reader stays null if executeQuery threw, hence the check before Close.
				if (reader != null) { reader.Close(); }
			}
		}

		/// <summary>
		/// Reads from database and fills the collection of table basedatos_estructura
		/// </summary>
		/// <param name="searchText">Text filter.</param>
		/// <param name="rows">Max number of rows</param>
		public void readByDesc(string searchText, int rows) {
			string q = "select * from basedatos_estructura";
			// Only Sentencia is searched, with the same accent-folding as the other containers. An
			// empty searchText matches all rows.
			if(searchText.Length > 0){
				q += " where translate(upper(Sentencia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// A rows value of zero or less leaves the query unlimited.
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
			string q = "select count(*) as cantidad from basedatos_estructura";
			if(searchText.Length > 0){
				q += " where translate(upper(Sentencia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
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
			string q = "select * from basedatos_estructura";
			if(searchText.Length > 0){
				q += " where translate(upper(Sentencia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			readPagination(q,begin,end);
		}

		/// <summary>
		/// Loads the collection of the table.
		/// </summary>
		/// <param name="reader">Data Reader.</param>
		internal override void load(NotNullDataReader reader) {			
			while (reader.Read()) {
				BaseDatosEstructuraDataBase item = new BaseDatosEstructuraDataBase(dataBaseAccess);
				item.load(reader);
				Add(item);
			}
		}

		public override void truncate(){
			string q = "truncate table basedatos_estructura";
			truncate(q);
		}
	}
}
