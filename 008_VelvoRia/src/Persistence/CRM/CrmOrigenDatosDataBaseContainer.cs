/*
 * Fills this container with CrmOrigenDatosDataBase items, either from the whole CRMORIGENDATOS
 * table or from a name-ordered page filtered by state and name. The count and the paging read
 * build the same where clause, so a caller can size pages from the total.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOrigenDatosDataBaseContainer : GenericDataBaseContainer
    {
        public CrmOrigenDatosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from CRMORIGENDATOS";
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Turns each result row into a new element sharing this container's dataBaseAccess. An
            // empty result adds nothing.
            while (reader.Read())
            {
                CrmOrigenDatosDataBase tmp = new CrmOrigenDatosDataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public int countOrigenDatosbyFiltroAndEstado(String searchText, bool activo)
        {
            String sql = "select count(*) as total from CRMORIGENDATOS ";
            // true selects ACTIVO = 'S' and false selects 'N', so one call covers only one state.
            if (activo == true)
            {
                sql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
                sql += "WHERE ACTIVO = 'N' ";
            }
            // searchText must not be null. An empty string skips the name filter. "web" finds any
            // name containing it, regardless of case or accents.
            if (searchText.Length > 0)
            {
                sql = sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return (readInt(sql, "total"));
        }//fin

        public void readOrigenDatosbyFiltroAndEstadoPagination(String searchText, bool activo, int begin, int end)
        {
            String sql = " select* from CRMORIGENDATOS ";
            if (activo == true)
            {
                sql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
                sql += "WHERE ACTIVO = 'N' ";
            }
            if (searchText.Length > 0)
            {
                sql = sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            sql += " ORDER BY NOMBRE ";
            // -1 as end reads all matching rows. Otherwise begin and end go to readPagination.
            if (end == -1)
            {
                read(sql);
            }
            else
            {
                readPagination(sql, begin, end);
            }
        }//fin
        public override void truncate()
        {
            string sql = "truncate table CRMORIGENDATOS";
            truncate(sql);
        }
    }



    //CrmOrigenDatosDataBaseContainer

}
