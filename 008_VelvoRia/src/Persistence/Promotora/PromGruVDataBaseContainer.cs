/*
 * Loads promgruv rows into a collection of PromGruVDataBase elements that share one
 * DataBaseAccess. readByDesc, countByFilter and readByFilterAndPagination each build the same
 * case- and accent-insensitive substring filter over four text columns. A count and a page taken
 * with the same search text therefore describe the same set of rows. load turns each reader row
 * into an element.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora 
{
    public class PromGruVDataBaseContainer : GenericDataBaseContainer
    {


        public PromGruVDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
            
        }

        public override void read() 
        {
            String sql =  "select * from promgruv";
            read(sql);
        }


        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from promgruv";
            // An empty searchText returns every row, and a null one throws on .Length.
            if(searchText.Length > 0){
	            // Both the column and the pattern are uppercased and their accented capitals
	            // mapped to plain letters. For example, peñón becomes %PENON% and matches a column
	            // holding Peñon, and the % on both sides lets the text match anywhere.
	            sql = sql + " where translate(upper(PROMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRUCOT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRURET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }
        
        public int countByFilter(String searchText)
        {
            String sql = "select count(*) as cantidad from promgruv";
            if (searchText.Length > 0)
            {
	            sql = sql + " where translate(upper(PROMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRUCOT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRURET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            
            }            
            // The total is read from the alias cantidad; keep this filter identical to the paged
            // one so the total agrees with the pages.
            return readInt(sql, "cantidad");
        }
        
        
        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String sql = "select * from promgruv";
            if(searchText.Length > 0){
	            sql = sql + " where translate(upper(PROMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRUCOT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
	            sql = sql + " or translate(upper(PROMGRURET),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            
            }
            // begin and end pass unchanged to the inherited readPagination, which decides what
            // they mean; the where clause is already part of the statement.
            readPagination(sql, begin, end);
        }
        
        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes a new element that loads itself from the reader's current row.
            while (reader.Read())
            {
                PromGruVDataBase elem = new PromGruVDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }
    
    
        public override void truncate() 
         {
        // Removes every promgruv row at once.
        String sql =  "truncate table promgruv";
        truncate(sql);
      }
    }

}
