/*
 * Loads sets of admon1 rows into a GenericDataBaseContainer. Each read variant builds a select
 * statement and hands it to the base read. load then turns every row of the reader into an
 * Admon1DataBase added to the container. The variants differ only in filtering: all rows, a text
 * search with an optional row limit, rows linked to a user, or rows with one ADEMP value.
 */
namespace VelvoRia.Persistence.Gestion
{
    using System;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;
    
    public class Admon1DataBaseContainer: GenericDataBaseContainer
    {
        public Admon1DataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        {
        }
        
        
        public override void read()
        {
            string sql = "select * from admon1";
            this.read(sql);
        }
        
        /// <summary>
        /// An empty searchText skips the where clause, and a null one throws on Length. ADCOD1 and
        /// ADDES1 match anywhere, ignoring case and the listed accents, because both sides go
        /// through upper and translate. For example, jose finds an ADDES1 of JOSÉ LUIS. The other
        /// columns only match values that start with searchText, and they get no upper or translate
        /// step.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql="select * from admon1";
            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(ADCOD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql = sql + " or translate(upper(ADDES1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql = sql + " or ADEMP like '"+Converter.fixString(searchText)+"%'";

                sql = sql + " or ADCCOD like '"+Converter.fixString(searchText)+"%'";

                sql = sql + " or ADCDES like '"+Converter.fixString(searchText)+"%'";

                sql = sql + " or ADSERIE like '"+Converter.fixString(searchText)+"%'";

                sql = sql + " or ADDEN like '"+Converter.fixString(searchText)+"%'";

                sql = sql + " or ADVCOD like '"+Converter.fixString(searchText)+"%'";

                sql = sql + " or ADVDES like '"+Converter.fixString(searchText)+"%'";

            }
            // A rows value of zero or less skips DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            this.read(sql);
        }
        
        public void readByUser(string usuario)
        {
            string sql = "select * from admon1";
            // An empty usuario reads every row, and a null one throws. Otherwise the inner join
            // keeps only admon1 rows whose ADCOD1 equals uscccod in a usersg3 row for that user.
            if (!usuario.Equals(string.Empty))
            {
                sql += " inner join usersg3 on usersg3.uscccod = admon1.ADCOD1 and usersg3.usercod = '" + Converter.fixString(usuario) + "'";
            }
            this.read(sql);
        }
        
        internal override void load(NotNullDataReader reader)
        {
            // Each row gets its own Admon1DataBase, which shares this container's dataBaseAccess.
            // The element's load reads the row the reader is currently on.
            while (reader.Read())
            {
            	Admon1DataBase admon1 = new Admon1DataBase(this.dataBaseAccess);
            	admon1.load(reader);
				this.Add(admon1);
            }
        }
        
        public override void truncate()
        {
            string sql = "truncate table admon1";
            this.truncate(sql);
        }


       public void readPorEmpresa(string codEmpresa)
       {
           string sql = "select * from ADMON1 " +
                        "where ADEMP = '" + Converter.fixString(codEmpresa) + "'";
           this.read(sql);
       }
    }
}
