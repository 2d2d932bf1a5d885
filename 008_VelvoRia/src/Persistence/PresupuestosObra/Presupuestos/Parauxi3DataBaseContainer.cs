/*
 * Loads parauxi3 rows into a container of Parauxi3DataBase elements and removes them in bulk. The
 * read methods build a SQL string and pass it to read, and load turns each reader row into an
 * element added to this container.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class Parauxi3DataBaseContainer : GenericDataBaseContainer
    {
        #region >> Constructor

        public Parauxi3DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #endregion

        #region >> metodos GenericDataBaseContainer

        public override void read()
        {
            string sql = "select * from parauxi3";
            base.read(sql);
        }

        /// <summary>
        /// searchText must not be null, and an empty one loads the whole table. Unlike the parauxi1
        /// search, this is a prefix match (fixed text followed by %) with no upper or translate.
        /// ParAuxUniU is not searched.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from parauxi3";

            if (searchText.Length > 0)
            {
                sql = sql + " where ObrCod like '" + Converter.fixString(searchText) + "%'";

                sql = sql + " or TPreCod like '" + Converter.fixString(searchText) + "%'";

                sql = sql + " or ParAuxCod like '" + Converter.fixString(searchText) + "%'";

                sql = sql + " or ParUniCod like '" + Converter.fixString(searchText) + "%'";
            }

            // A rows value of 0 or less means no limit.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            this.read(sql);
        }

        /// <summary>
        /// Reads every remaining row from the reader, building one Parauxi3DataBase per row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Parauxi3DataBase parauxi3DataBase = new Parauxi3DataBase(dataBaseAccess);
                parauxi3DataBase.load(reader);
                this.Add(parauxi3DataBase);
            }
        }

        /// <summary>
        /// Empties the whole parauxi3 table.
        /// </summary>
        public override void truncate()
        {
            String strQuery = "truncate table parauxi3";
            base.truncate(strQuery);
        }



        /// <summary>
        /// Removes every parauxi3 row of one obra and presupuesto type, whatever its ParAuxCod and
        /// ParUniCod.
        /// </summary>
        public void delete(String sObrCod, String sTpreCod)
        {
            string SQL = "DELETE FROM parauxi3 " +
                         "WHERE ObrCod = '" + Converter.fixString(sObrCod) + "' " +
                           "AND TPreCod = '" + Converter.fixString(sTpreCod) + "'" ;

            base.delete(SQL);
        }


        #endregion
    }
}
