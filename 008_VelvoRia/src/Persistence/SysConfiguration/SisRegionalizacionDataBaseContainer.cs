/*
 * Loads sets of sisregionalizacion rows into a GenericDataBaseContainer and deletes rows by owner.
 * readByDesc and readByIdioma build the same prefix search over five columns and differ only in
 * ordering. readPorLenguaje selects by an exact SR_Idioma. load creates one
 * SisRegionalizacionDataBase per reader row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class SisRegionalizacionDataBaseContainer:GenericDataBaseContainer
    {
        public SisRegionalizacionDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        { }

        public override void read()
        {
            string query="select * from sisregionalizacion";
            base.read(query);
        }

        public void readByDesc(string searchText, int rows)
        {
            // The five columns are listed by name, and SisRegionalizacionDataBase.load reads each
            // of them by name, so this list must keep all five.
            string query="select sr_screenid,sr_clave,sr_idioma,sr_propietario,sr_texto from sisregionalizacion";
            
            if ( searchText.Length > 0) {
                    // Prefix search over all five columns joined by OR: searchText "Cli" keeps
                    // rows where any of the columns starts with "Cli". An empty text adds no
                    // filter, and a null one throws at Length.
                    query = query + " where SR_Idioma like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_ScreenId like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_Clave like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_Propietario like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_Texto like '"+Converter.fixString(searchText)+"%'";
            }
            
            // The ordering is added before any row cap. Rows that share screen, clave and owner
            // end up next to each other, one per SR_Idioma.
            query+=" order by sr_screenid,sr_clave,sr_propietario,sr_idioma";

            if(rows>0)
            {
                query=DBFormatter.selectTopRows(query,rows);
            }
            
            base.read(query);
        }
        
        /// <summary>
        /// The filter is the same as in readByDesc, so searchText is matched against all five
        /// columns and not SR_Idioma alone. Only the ordering differs: by sr_clave only.
        /// </summary>
        public void readByIdioma(string searchText, int rows)
        {
            string query="select sr_screenid,sr_clave,sr_idioma,sr_propietario,sr_texto from sisregionalizacion";
            
            if ( searchText.Length > 0) {
                    query = query + " where SR_Idioma like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_ScreenId like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_Clave like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_Propietario like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SR_Texto like '"+Converter.fixString(searchText)+"%'";
            }
            
            query+=" order by sr_clave ";

            if(rows>0)
            {
                query=DBFormatter.selectTopRows(query,rows);
            }
            
            base.read(query);
        }
        
        
        
        
        internal override void load(NotNullDataReader reader)
        {
            while(reader.Read())
            {
                SisRegionalizacionDataBase sisRegionalizacion=new SisRegionalizacionDataBase(this.dataBaseAccess);
                sisRegionalizacion.load(reader);
                this.Add(sisRegionalizacion);
            }
        }

        public override void truncate()
        {
            String truncateSql = "truncate table " + "sisregionalizacion";
            base.truncate(truncateSql);
        }

        /// <summary>
        /// Exact match on SR_Idioma with no cap and no ordering; it goes through the inherited
        /// read(string).
        /// </summary>
        public void readPorLenguaje(string lenguaje)
        {
            string query = "select * from sisregionalizacion where SR_Idioma = '" + Converter.fixString(lenguaje) + "'";
            read(query);
        }

        /// <summary>
        /// Deletes every row whose SR_Propietario equals the given value, whatever its language,
        /// screen or key, through the inherited delete(string).
        /// </summary>
        public void deleteRegionalizacionesZalvovex(string propietario)
        {
            string query = "delete from sisregionalizacion where SR_Propietario = '" + Converter.fixString(propietario) + "'";
            delete(query);
        }
    }
}
