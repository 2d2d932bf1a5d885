using VelvoRia.Persistence.Access;
using System;
using System.Linq;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Holds a list of GDelegacDataBase rows loaded by one query.
    /// </summary>
    public class GDelegacDataBaseContainer : GenericDataBaseContainer
    {
        public GDelegacDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Recupera un conjunto de registros de GDELEGAC.
        /// </summary>
        public override  void read()
        {
            string sql = "select * from gdelegac";
            read(sql);
        }

        /// <summary>
        /// Matches rows where any listed text column starts with searchText; an empty text reads
        /// all rows, a null one throws.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from gdelegac";
	    if (searchText.Length > 0){
		sql = sql + " where EMIBCOD like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or DELDES like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or DELDIR like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or DELTIP like '" + Converter.fixString(searchText)+("%'");
		sql = sql + " or DELALM like '" + Converter.fixString(searchText)+("%'");
	    }
	    // The order is added before the row limit so the limit keeps the first rows in order.
	    sql += " order by emibcod, DELCOD";
	    if (rows>0)
	    {           
		sql = DBFormatter.selectTopRows(sql, rows);	    
	    }
            read(sql);
        }

        /// <summary>
        /// Recupera los delegacions de la empresa recibida.
        /// </summary>
        /// <param name="codEmpresa"></param>
        /// <param name="filtro"></param>
        /// <param name="maxCount"></param>
        public void readByEmpresa(String codEmpresa, String filtro, int maxCount)
        {
            string sql = "select * from GDELEGAC where EMIBCOD = '" + Converter.fixString(codEmpresa) + "'";
            if (!String.IsNullOrEmpty(filtro))
            {
                sql += " and (translate(upper(DELDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filtro) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                int codigo;
                // If filtro is not a whole number, TryParse leaves codigo at 0 and no code
                // condition is added; e.g. "12" also matches DELCOD 12.
                Int32.TryParse(filtro, out codigo);
                if (codigo > 0)
                {
                    sql += " or DELCOD = " + codigo;
                }

                // The parentheses keep the OR inside the company filter, so rows of other
                // companies never match.
                sql += ")";
            }
            // Zero or a negative maxCount means no limit; no order by is added, so which rows are
            // kept is not fixed.
            if (maxCount > 0)
            {
                sql = DBFormatter.selectTopRows(sql, maxCount);
            }
            read(sql);
        }

        /// <summary>
        /// Cuenta el número total de los delegacions de la empresa recibida que cumplen la condición de filtrado recibida.
        /// </summary>
        /// <param name="filtro"></param> 
        /// <param name="codEmpresa"></param>
        /// <returns></returns>
        public int countByEmpresa(String filtro, String codEmpresa)
        {
            string sql = "select count(*) as total from GDELEGAC where EMIBCOD = '" + Converter.fixString(codEmpresa) + "'";
            if (!String.IsNullOrEmpty(filtro))
            {
                sql = sql + " and (translate(upper(DELDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filtro) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                int codigo;
                Int32.TryParse(filtro, out codigo);
                if (codigo > 0)
                {
                    sql += " or DELCOD = " + codigo;
                }

                sql += ")";
            }
            return readInt(sql, "total");
        }
        /// <summary>
        /// Recupera los delegacions de la empresa de la desde la posicion 'begin' hasta la 'end' segun el orden que tienen
		/// teniendo en cuenta que se debe devolver unicamente los objetos que cumplan el filtrado.
        /// </summary>
        /// <param name="filtro"></param> 
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="codEmpresa"></param>
        public void readByEmpresaPagination(String filtro, int begin, int end, String codEmpresa)
        {
            string sql = "select * from GDELEGAC where EMIBCOD = '" + Converter.fixString(codEmpresa) + "'";
            if (!String.IsNullOrEmpty(filtro))
            {
                sql += " and (translate(upper(DELDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filtro) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                int codigo;
                Int32.TryParse(filtro, out codigo);
                if (codigo > 0)
                {
                    sql += " or DELCOD = " + codigo;
                }

                sql += ")";
            }
            readPagination(sql, begin, end);            
        }
         
        /// <summary>
        /// Almacena la informacion de los resultDataSet en esta instancia.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                GDelegacDataBase val = new GDelegacDataBase(dataBaseAccess);
                val.load(reader);
                Add(val);
            }
        }

        /// <summary>
        /// Vacía la tabla GDELEGAC segun la sentencia "truncate table gdelegac".
        /// </summary>
        public override void truncate() 
	{
	    string sql = "truncate table gdelegac";
            truncate(sql);
        }

        /// <summary>
        /// Elimina los delegacions de la empresa recibida.
        /// </summary>
        /// <param name="codEmpresa"></param>
        public void deleteByEmpresa(String codEmpresa)
        {
            string sql = "delete from gdelegac where EmibCod = '" + Converter.fixString(codEmpresa) + "'";
            delete(sql);
        }
    }
}
