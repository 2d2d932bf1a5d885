/*
 * Lists rows of the tarifas1 table as Tarifas1DataBase elements. Each read method builds a SELECT
 * and passes it to the base read, and load turns every row of the reader into an element added to
 * the container. Searches compare upper-cased text with accents stripped, and truncate empties the
 * table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Inmovilizados
{
  // tarifas1DataBaseContainer : another data base containter
  public class Tarifas1DataBaseContainer : GenericDataBaseContainer
	{		
    public Tarifas1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

    // read : read all data table values
		public override void read()
		{
			String sql = "select * from tarifas1";
			base.read(sql);
		} 

    /// <summary>
    /// Returns matches numbered begin to end, both inclusive and counted from 1, sorted by TARICOD.
    /// Rownum is assigned in the middle query, after the inner order by, because rownum in the same
    /// query as the order by would number the rows before sorting. Example: begin 11, end 20 keeps
    /// the eleventh to twentieth matches.
    /// </summary>
    public void readPagination(String searchText, int begin, int end) {
      String sql = " select TARICOD, TARITI, TARIPVIN, TARIPVEXT, TMPVIN, TMPVEXT ";
      sql += " from ";
      sql += " ( ";
      sql += "       select rownum rnum, a.* ";
      sql += "       from ( ";
      sql += "       select TARICOD, TARITI, TARIPVIN, TARIPVEXT, TMPVIN, TMPVEXT  from Tarifas1 ";
      // Each column is matched as a substring with case and accents folded, so 'peña' finds
      // 'PENA'; an empty searchText becomes '%%', which matches any non-null value.
      sql += "       where   (translate(upper(TARICOD), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) or ";
      sql += "       (translate(upper(TARITI), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) or ";
      sql += "       (translate(upper(TARIPVIN), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) or ";
      sql += "       (translate(upper(TARIPVEXT), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) or ";
      sql += "       (translate(upper(TMPVIN), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) or ";
      sql += "       (translate(upper(TMPVEXT), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
      sql += "       order by 1 ";
      sql += "       ) a ";
      sql += " where rownum <= " + end;
      sql += " ) ";
      sql += " where rnum >= " + begin;
      base.read(sql);
    }

    // read by Description: read the table containing descriptions for id 
    public void readByDesc(String searchText, int rows) {
      String sql = "select * from tarifas1";
      // Only TARICOD and TARITI are searched here. A zero-length searchText reads the whole table,
      // and a null one throws on Length.
      if(searchText.Length > 0) {
        sql += " where translate(upper(TARICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+ Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        sql += " or translate(upper(TARITI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+ Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
      }
      // A rows value of zero or less leaves the result unlimited.
      if(rows > 0) {
        sql = DBFormatter.selectTopRows(sql, rows);
      }
      base.read(sql);
    }

		// load : method for load data table							
    internal override void load(NotNullDataReader reader) {
      while(reader.Read()) {        
        Tarifas1DataBase dataBase = new Tarifas1DataBase(dataBaseAccess);
        dataBase.load(reader);        
        Add(dataBase);
      }	
    }

    // truncate : truncate our data base 
    public override void truncate() {
      String sql = "truncate table tarifas1";
      base.truncate(sql);
    } 
  }
}
