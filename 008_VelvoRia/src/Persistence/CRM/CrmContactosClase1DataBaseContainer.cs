/*
 * Fills this container with CrmContactosClase1DataBase items, either from the whole
 * CRMCONTACTOSCLASE1 table or from a page filtered by state and name and ordered by name. The
 * count method builds the same where clause as the paging read, so its total matches the rows the
 * pages are drawn from.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
    public class CrmContactosClase1DataBaseContainer : GenericDataBaseContainer
    {
        public CrmContactosClase1DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from CRMCONTACTOSCLASE1";
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each result row becomes a new element that shares this container's dataBaseAccess.
            // An empty result adds nothing.
            while (reader.Read())
            {
                CrmContactosClase1DataBase tmp = new CrmContactosClase1DataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public int countClase1byFiltroAndEstado(String searchText, bool activo)
        {
            String sql = "select count(*) as total from CRMCONTACTOSCLASE1 ";
            // true selects ACTIVO = 'S' and false selects 'N', so active and inactive rows are
            // never counted together.
            if (activo == true)
            {
                sql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
                sql += "WHERE ACTIVO = 'N' ";
            }
            // searchText must not be null, because its Length is read. An empty string skips the
            // name filter. "jose" adds a contains match that, after case and accent folding, also
            // finds "José Pérez".
            if (searchText.Length > 0)
            {
                sql = sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return (readInt(sql, "total"));
        }//fin

        public void readClase1byFiltroAndEstadoPagination(String searchText, bool activo, int begin, int end)
        {
            String sql = " select* from CRMCONTACTOSCLASE1 ";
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
            // An end of -1 reads every matching row. Any other value passes begin and end on to
            // readPagination.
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
            string sql = "truncate table CRMCONTACTOSCLASE1";
            truncate(sql);
        }
    }



    //CrmContactosClase1DataBaseContainer

}
