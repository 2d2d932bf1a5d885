/*
 * Fills this container with CrmContactosClase1SubDataBase items, either from the whole
 * CRMCONTACTOSCLASE1SUB table or from the children of one parent filtered by state and name. The
 * count and the paging read build the same where clause, so the total agrees with the rows the
 * pages draw from.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
    public class CrmContactosClase1SubDataBaseContainer : GenericDataBaseContainer
    {
        public CrmContactosClase1SubDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from CRMCONTACTOSCLASE1SUB";
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Creates one element per row, sharing this container's dataBaseAccess. With no rows,
            // nothing is added.
            while (reader.Read())
            {
                CrmContactosClase1SubDataBase tmp = new CrmContactosClase1SubDataBase(dataBaseAccess);
                tmp.load(reader);
                this.Add(tmp);
            }
        }

        public int countClase1SubFiltroAndEstado(String searchText, long codClase1, bool activo)
        {
            // Both filtered queries start from the parent id, so results never mix the subs of
            // different parents.
            String sql = "select count(*) as total from CRMCONTACTOSCLASE1SUB WHERE IDCONTACTOCLASE1 = " + codClase1.ToString();
            // true selects ACTIVO = 'S' and false selects 'N'. The two states cannot be queried
            // together.
            if (activo == true)
            {
                sql += " AND ACTIVO = 'S' ";
            }
            else
            {
                sql += " AND ACTIVO = 'N' ";
            }
            // searchText must not be null. An empty string skips the filter; otherwise the name is
            // matched as a contains search after upper-casing and folding accents and Ñ on both
            // sides.
            if (searchText.Length > 0)
            {
                sql = sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return (readInt(sql, "total"));

        }//countClase1SubFiltroAndEstado

        public void readClase1SubPagination(String searchText, long codClase1, bool activo, int begin, int end)
        {
            String sql = " select* from CRMCONTACTOSCLASE1SUB WHERE IDCONTACTOCLASE1 = " + codClase1.ToString();
            if (activo == true)
            {
                sql += " AND ACTIVO = 'S' ";
            }
            else
            {
                sql += " AND ACTIVO = 'N' ";
            }
            if (searchText.Length > 0)
            {
                sql = sql + " AND translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            sql += " ORDER BY NOMBRE ";
            // An end of -1 turns paging off and reads all matching rows in name order.
            if (end == -1)
            {
                read(sql);
            }
            else
            {
                readPagination(sql, begin, end);
            }
        }//readClase1SubPagination
        public override void truncate()
        {
            string sql = "truncate table CRMCONTACTOSCLASE1SUB";
            truncate(sql);
        }

    }//CrmContactosClase1SubDataBaseContainer

}//fin namespace
