/*
 * Loads CRMOPORTUNIDADESCONTACTOS rows into this container as CrmOportunidadesContactosDataBase
 * elements. It can load all rows, the rows of one opportunity version, or rows whose PRINCIPAL
 * text matches a search term. Each reader builds a select and passes it to an inherited read,
 * readPagination or readInt call, and load turns every row of the reader into an element.
 * countByFilter and readByFilterAndPagination share one where clause, so counts and pages agree.
 */
using System;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesContactosDataBaseContainer : GenericDataBaseContainer
    {
        public CrmOportunidadesContactosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from CRMOPORTUNIDADESCONTACTOS";
            this.read(sql);

        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from CRMOPORTUNIDADESCONTACTOS";

            // Only PRINCIPAL is searched. Both sides are upper-cased and translate maps accented
            // vowels and Ñ to plain letters, so "sí" matches a stored "SI". Empty text means no
            // filter, and null throws on Length.
            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A rows value of zero or less leaves the query unlimited.
            if (rows > 0)
            {
                sql = Persistence.Util.DBFormatter.selectTopRows(sql, rows);
            }
            this.read(sql);
        }

        public int countByFilter(string searchText)
        {
            string sql = "select count(*) as cantidad from CRMOPORTUNIDADESCONTACTOS";

            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return this.readInt(sql, "cantidad");
        }

        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string sql = "select * from CRMOPORTUNIDADESCONTACTOS";

            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(PRINCIPAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Persistence.Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            this.readPagination(sql, begin, end);
        }

        public void readByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            // Both the opportunity id and its version must match.
            string sql = " select* from CRMOPORTUNIDADESCONTACTOS ";
            sql += "where IDOPORTUNIDAD = " + VelvoRia.Utils.NumberUtil.toString(idOportunidad) + " and IDOPORTUNIDADVERSION = " + VelvoRia.Utils.NumberUtil.toString(idOportunidadVersion)  ;
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes a new element sharing this container's dataBaseAccess, appended in
            // query order.
            while (reader.Read())
            {
                CrmOportunidadesContactosDataBase item = new CrmOportunidadesContactosDataBase(this.dataBaseAccess);					
                item.load(reader);
                this.Add(item); 
            }
        }

        public override void truncate()
        {
            string sql = "truncate table CRMOPORTUNIDADESCONTACTOS";
            this.truncate(sql);
        }


    }
}
