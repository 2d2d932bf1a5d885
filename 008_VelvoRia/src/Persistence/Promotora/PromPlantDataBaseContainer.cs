/*
 * Loads rows of the promplant table into this container and empties that table. Each query method
 * builds a SQL string and passes it to a base-class reader. load is the override that turns each
 * result row into a PromPlantDataBase element. The text filters match the search string as a
 * substring of PROMCOD or PROMGRUVEN, case- and accent-insensitively.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.Promotora
{
    public class PromPlantDataBaseContainer : GenericDataBaseContainer
    {
        public PromPlantDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /**
            * Sentencias para lectura
            */
        public override void read() 
        {
            string sql = "select * from promplant";
            this.read(sql);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from promplant";
            // An empty searchText adds no where clause, so every row is read; a null one throws on
            // Length.
            if (searchText.Length>0)
            {
                // Both sides are uppercased and Á, É, Í, Ó, Ú, Ü and Ñ are folded to plain
                // letters, so the search "ñu" becomes "NU" and matches a code "menú" (folded to
                // "MENU").
                sql += " where translate(upper(PROMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PROMGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }            
            // A rows value of zero or less applies no row limit.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            this.read(sql);
        }

        public int countByFilter(string searchText)
        {
            string sql = "select count(*) as cantidad from promplant";
            if (searchText.Length > 0)
            {
                // Uses the same filter as readByDesc and readByFilterAndPagination, so this count
                // matches the rows they return.
                sql += " where translate(upper(PROMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PROMGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return this.readInt(sql, "cantidad");
        }

        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string sql = "select * from promplant";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(PROMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PROMGRUVEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            this.readPagination(sql, begin, end);
        }

        public void readByPromocionAndGrupo(string promocion, string grupoVen)
        {
            string sql = "select * from promplant where ";
            // Both columns must match exactly here, without the case or accent folding used by the
            // text searches.
            sql += "PROMCOD = '" + Converter.fixString(promocion) + "' and ";
            sql += "PROMGRUVEN = '" + Converter.fixString(grupoVen) + "'";
            this.read(sql);
        }

        /* Sentencias para extracción */
        internal override void load(NotNullDataReader reader) 
        {
            while (reader.Read())
            {
                // Each row gets its own element, sharing this container's dataBaseAccess; the loop
                // consumes the reader to its end.
                PromPlantDataBase promPlantDataBase = new PromPlantDataBase(this.dataBaseAccess);
                promPlantDataBase.load(reader);
                this.Add(promPlantDataBase);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table promplant";
            truncate(sql);
        }
    }
}
