/*
 * Loads, deletes and bulk-inserts finalpre rows, held as a collection of FinalpreDataBase objects.
 * The read methods build SQL and pass it to the inherited read, which calls load to turn each
 * result row into an element. write walks the held elements and inserts each one.
 */
using System;
using System.Data.SqlClient;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class FinalpreDataBaseContainer : GenericDataBaseContainer
    {
        public FinalpreDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string query = "select * from finalpre";

            read(query);
        }

        /// <summary>
        /// Prefix match on six text columns joined by OR. An empty searchText leaves the table
        /// unfiltered, and a rows value of zero or less sets no limit.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from finalpre";

            if (searchText.Length > 0)
            {
                query = query + " where ObrCod like '" + Converter.fixString(searchText) + "%'";
                query = query + " or TPreCod like '" + Converter.fixString(searchText) + "%'";
                query = query + " or FinLit like '" + Converter.fixString(searchText) + "%'";
                query = query + " or FinOpe like '" + Converter.fixString(searchText) + "%'";
                query = query + " or FinLin1 like '" + Converter.fixString(searchText) + "%'";
                query = query + " or FinLin2 like '" + Converter.fixString(searchText) + "%'";
            }

            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            read(query);
        }

        /// <summary>
        /// Loads every line of one budget in FinLNum order.
        /// </summary>
        public void readByPresupuesto(string sObrCod, string sTPreCod)
        {
            string sQuery;

            sQuery = "select * from finalpre";
            sQuery = sQuery + " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            sQuery = sQuery + " and TPreCod = '" + Converter.fixString(sTPreCod) + "' order by FinLNum";
            read(sQuery);
        }

        /// <summary>
        /// Each reader row becomes a new FinalpreDataBase sharing this container's dataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                FinalpreDataBase finalpreDataBase = new FinalpreDataBase(dataBaseAccess);
                finalpreDataBase.load(reader);
                Add(finalpreDataBase);
            }
        }

        /// <summary>
        /// Removes all lines of one budget; other budgets of the same work are kept.
        /// </summary>
        public void deleteByPresupuesto(string sObrCod, string sTPreCod)
        {

            string sQuery;

            sQuery = "delete from finalpre";
            sQuery = sQuery + " where ObrCod = '" + Converter.fixString(sObrCod) + "'";
            sQuery = sQuery + " and TPreCod = '" + Converter.fixString(sTPreCod) + "'";
            delete(sQuery);
        }

        public override void truncate()
        {
            string query = "truncate table finalpre";

            truncate(query);
        }

        /// <summary>
        /// Inserts every row held.
        /// </summary>
        public void write()
        {
            // Rows are inserted one at a time in the container's order; an exception from one
            // insert ends the loop, so later rows are not written.
            foreach (FinalpreDataBase row in this)
            {
                row.write();
            }
        }
    }
}
