/*
 * Reads sets of gestru1 rows into GEstru1DataBase elements, and can empty the table. Each read
 * method builds SQL and passes it to the inherited read(sql). load then turns the reader's rows
 * into elements, one per row, and each element gets this container's dataBaseAccess.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Estructuras
{
    /// <summary>
    /// <p>Title: GEstru1DataBaseContainer </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class GEstru1DataBaseContainer : GenericDataBaseContainer
    {
        public GEstru1DataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from gestru1";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from gestru1";
            if (searchText.Length > 0)
            {
                // A null searchText throws, and an empty one skips the filter. The % on both sides
                // lets the text match anywhere inside GeCod1, not only at its start.
                sql = sql + " where GeCod1 like '%" + Converter.fixString(searchText) + "%'";
                // Both sides are upper-cased and then the accented vowels, Ü and Ñ are translated
                // to plain letters, so a search for león also finds LEON or León. Traced:
                // upper('%león%') gives '%LEÓN%', and translate turns that into '%LEON%'.
                sql = sql + " or translate(upper(GeDes1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(GeEmp),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(GeDen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // The query has no order by. Any positive count goes to DBFormatter.selectTopRows;
            // zero or a negative count reads every match.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                GEstru1DataBase gestru1DataBase = new GEstru1DataBase(dataBaseAccess);
                gestru1DataBase.load(reader);
                Add(gestru1DataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table gestru1";
            truncate(sql);
        }
    }
}
