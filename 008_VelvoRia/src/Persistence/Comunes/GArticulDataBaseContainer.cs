/*
 * Reads sets of garticul rows into a list of GArticulDataBase elements. Each read method only
 * composes a select statement and passes it to the inherited read(string). load then advances the
 * reader row by row, loads a new element from each row and adds it with Add. readByDesc filters by
 * an optional prefix over the text columns, orders by company and article code, and can cap the
 * row count. readPorEmpresa keeps one company's rows, and truncate empties the table.
 */
using VelvoRia.Persistence.Access;
using System;
using System.Linq;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    public class GArticulDataBaseContainer : GenericDataBaseContainer
    {
        public GArticulDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Recupera un conjunto de registros de GARTICUL.
        /// </summary>
        public override  void read()
        {
            string sql = "select * from garticul";
            read(sql);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from garticul";
	    // searchText must not be null, since its Length is read; an empty string adds no WHERE
	    // clause, so all rows are returned. Each LIKE ends in %, which makes it a prefix match:
	    // 'AB' matches 'ABC' but not 'XAB'.
	    if (searchText.Length > 0){
		sql = sql + " where EMIBCOD like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTCOD like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTDES like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTTIVC like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTCOMSN like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTTFAC like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTCASILLE like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTCTAVTA like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTCTACOM like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTTARTI like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or FAMCOD like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or FAMSCOD like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or ARTEST like '" + Converter.fixString(searchText)+("%'");
	    }
	    sql += " order by emibcod, ARTCOD";
	    if (rows>0)
	    {           
		// The cap is applied by DBFormatter.selectTopRows after the order by is in place; a rows
		// value of zero or less means no cap.
		sql = DBFormatter.selectTopRows(sql, rows);	    
	    }
            read(sql);
        }


        /// <summary>
        /// Almacena la informacion de los resultDataSet en esta instancia.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                GArticulDataBase val = new GArticulDataBase(dataBaseAccess);
                val.load(reader);
                Add(val);
            }
        }

        /// <summary>
        /// Vacía la tabla GARTICUL segun la sentencia "truncate table garticul".
        /// </summary>
        public override void truncate() 
	{
	    string sql = "truncate table garticul";
            truncate(sql);
        }

    public void readPorEmpresa(String codEmpresa)
    {
        String sql = "select * from garticul where " +
            " EMIBCOD = '" + Converter.fixString(codEmpresa) + "'";
        read(sql);
    }

    }
}
