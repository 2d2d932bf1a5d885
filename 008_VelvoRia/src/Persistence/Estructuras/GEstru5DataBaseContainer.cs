/*
 * Loads sets of gestru5 rows into a collection of GEstru5DataBase objects: each read method builds
 * a select for the base read, load adds one element per reader row, and truncate empties the
 * table.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.Estructuras {	
	public class GEstru5DataBaseContainer : GenericDataBaseContainer {
		public GEstru5DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {			
		}
		override public void read() {			
			string sqlSentence = "select * from gestru5";
			read(sqlSentence);
		}
		/// <summary>
		/// A non-empty searchText matches rows where any of the eleven columns starts with it, e.g.
		/// AB gives GeCod1 like 'AB%' or GECod2 like 'AB%' and so on; an empty text reads every row
		/// and a null one throws on Length. A rows value above zero caps the result through
		/// DBFormatter.selectTopRows, while zero or less leaves it uncapped.
		/// </summary>
		public void readByDesc(string searchText, int rows) {			
			string sqlSentence = "select * from gestru5";
			if (searchText.Length > 0) {
				sqlSentence= sqlSentence + " where GeCod1 like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GECod2 like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GECod3 like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GECod4 like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GECod5 like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GEDes5 like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GE5Cta like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GE5CtaD like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GE5FPCod like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GE5FPDes like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or GE5ICod like '" + Converter.fixString(searchText) + "%'";
			}
			if (rows > 0) {
				sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
			}
			read(sqlSentence);
		}
		override internal void load(NotNullDataReader reader) {
			while(reader.Read()) {
				GEstru5DataBase GEstru5DataBase = new GEstru5DataBase(dataBaseAccess);
				GEstru5DataBase.load(reader);
				Add(GEstru5DataBase);
			}
		}
		override public void truncate() {
			string sqlSentence = "truncate table gestru5";
			truncate(sqlSentence);
		}
		public void readActualizarCtas(string codEmpresa)
		{
		    // Selecting only GESTRU5.* keeps the columns load expects; the inner join drops
		    // gestru5 rows whose GECOD1 has no GESTRU1 match, and the GEEMP filter keeps those
		    // tied to codEmpresa.
		    string sqlSentence = "select GESTRU5.* from GESTRU5 inner join GESTRU1 ON (GESTRU5.GECOD1 = GESTRU1.GECOD1) where GEEMP = '" + Converter.fixString(codEmpresa) + "'";
		    read(sqlSentence);
		}
	}
}
