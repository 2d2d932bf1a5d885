/*
 * Loads parauxi1 rows into a container of Parauxi1DataBase elements and removes them in bulk. The
 * read methods build a SQL string and pass it to read, and load converts each reader row into an
 * element added to this container. truncate and delete act on the table directly, whatever the
 * container holds.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class Parauxi1DataBaseContainer : GenericDataBaseContainer
    {
        #region >> Constructor

        public Parauxi1DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #endregion

        #region >> metodos GenericDataBaseContainer

        public override void read()
        {
            string sql = "select * from parauxi1";
            base.read(sql);
        }

        /// <summary>
        /// searchText must not be null, and an empty one loads the whole table. The filter is a
        /// case-insensitive, accent-folded contains match on ObrCod, TPreCod, ParAuxCod and
        /// ParAuxLDes. Example: the text nino becomes %NINO%, and a stored NIÑO folds to NINO, so
        /// the row matches.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from parauxi1";

            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql = sql + " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql = sql + " or translate(upper(ParAuxCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sql = sql + " or translate(upper(ParAuxLDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A rows value of 0 or less means no limit.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            this.read(sql);
        }

        /// <summary>
        /// Reads every remaining row from the reader, building one Parauxi1DataBase per row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Parauxi1DataBase parauxi1DataBase = new Parauxi1DataBase(dataBaseAccess);
                parauxi1DataBase.load(reader);
                this.Add(parauxi1DataBase);
            }
        }

        /// <summary>
        /// Empties the whole parauxi1 table.
        /// </summary>
        public override void truncate()
        {
            String strQuery = "truncate table parauxi1";
            base.truncate(strQuery);
        }



        /// <summary>
        /// Removes every parauxi1 row of one obra and presupuesto type, whatever its ParAuxCod and
        /// ParAuxLNum.
        /// </summary>
        public void delete(String sObrCod, String sTpreCod)
        {
            string SQL = "DELETE FROM parauxi1 " +
                         "WHERE ObrCod = '" + Converter.fixString(sObrCod) + "' " +
                           "AND TPreCod = '" + Converter.fixString(sTpreCod) + "'" ;

            base.delete(SQL);
        }

        #endregion
    }
}
