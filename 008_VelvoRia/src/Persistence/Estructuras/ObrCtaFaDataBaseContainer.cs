/*
 * Loads obrctafa rows into a collection of ObrCtaFaDataBase objects; each read method builds a
 * select for the base read, load adds one element per reader row, and truncate empties the table.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.Estructuras {	
	public class ObrCtaFaDataBaseContainer : GenericDataBaseContainer {
		public ObrCtaFaDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {			
		}
		override public void read() {			
			string sqlSentence = "select * from obrctafa";
			read(sqlSentence);
		}
		/// <summary>
		/// A non-empty searchText matches rows where any of the five columns starts with it; a rows
		/// value above zero caps the count via DBFormatter.selectTopRows, and a null searchText
		/// throws on Length.
		/// </summary>
		public void readByDesc(string searchText, int rows) {			
			string sqlSentence = "select * from obrctafa";
			if (searchText.Length > 0) {
				sqlSentence= sqlSentence + " where OBRCOD like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or ObrFam like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or ObrFamDes like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or ObrFamCtas like '" + Converter.fixString(searchText) + "%'";
				sqlSentence= sqlSentence + " or ObrCtaDes like '" + Converter.fixString(searchText) + "%'";
			}
			if (rows > 0) {
				sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
			}
			read(sqlSentence);
		}
		override internal void load(NotNullDataReader reader) {
			while(reader.Read()) {
				ObrCtaFaDataBase ObrCtaFaDataBase = new ObrCtaFaDataBase(dataBaseAccess);
				ObrCtaFaDataBase.load(reader);
				Add(ObrCtaFaDataBase);
			}
		}
		override public void truncate() {
			string sqlSentence = "truncate table obrctafa";
			truncate(sqlSentence);
		}
		public void readActualizarCtas(string codEmpresa)
		{
		    // OBRCTAFA.* keeps the columns load reads; the inner join keeps only rows whose OBRCOD
		    // exists in OBRAS, filtered by OBREMP equal to codEmpresa.
		    string sqlSentence = "select OBRCTAFA.* from OBRCTAFA inner join OBRAS on (OBRCTAFA.OBRCOD = OBRAS.OBRCOD) WHERE OBREMP = '" + Converter.fixString(codEmpresa) + "'";
		    read(sqlSentence);
		}
	}
}
