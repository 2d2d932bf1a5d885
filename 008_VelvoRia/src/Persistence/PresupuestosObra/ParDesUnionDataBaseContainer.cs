/*
 * Gathers into elements the unit quantities behind one ParDesCod of a given work and budget type.
 * Quantities come either directly from PARDESC3 or indirectly through an auxiliary part in
 * PARDESC2 expanded via PARAUXI3. load creates one ParDesUnionDataBase per returned row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class ParDesUnionDataBaseContainer : GenericDataBaseContainer
    {
        public ParDesUnionDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        #region Métodos del tipo select * from

        public override void read()
        {
            string sql = string.Empty;
            read(sql);
        }

        /// <summary>
        /// All three arguments filter both branches of the union, so each returned row belongs to
        /// that work, budget type and ParDesCod.
        /// </summary>
        public void read(string ObrCod, string TPreCod, string ParDesCod)
        {
            string sql = string.Empty;


            // First branch: units listed directly in PARDESC3, with PARDUNIUNI renamed to
            // UNIDADES.
            sql += "  SELECT PARDESC3.OBRCOD, PARDESC3.TPRECOD, PARDESC3.PARDESCOD, PARDESC3.PARUNICOD, PARDESC3.PARDUNIUNI UNIDADES FROM ";
            sql += "  PARDESC3 WHERE PARDESC3.OBRCOD = '" + Converter.fixString(ObrCod) + "'";
            sql += "  AND PARDESC3.TPRECOD = '" + Converter.fixString(TPreCod) + "'";
            sql += "  AND  PARDESC3.PARDESCOD = '" + Converter.fixString(ParDesCod) + "'";
            // UNION ALL keeps duplicate rows. The same ParUniCod can therefore appear more than
            // once, once directly and once per auxiliary part, and no summing happens here.
            sql += "  UNION ALL ";
            // Second branch: the unit quantity per auxiliary part times the number of auxiliary
            // parts used. For example, 3.5 units per auxiliary part used 2 times yields 7.
            sql += "  SELECT PARDESC2.OBRCOD, PARDESC2.TPRECOD, PARDESC2.PARDESCOD, PARAUXI3.PARUNICOD, (PARAUXI3.PARAUXUNIU * PARDESC2.PARDAUXUNI) UNIDADES FROM ";
            // The join pairs each auxiliary part used in PARDESC2 with its unit rows in PARAUXI3
            // within the same work and budget type.
            sql += "  PARDESC2 INNER JOIN PARAUXI3 ON (PARDESC2.OBRCOD = PARAUXI3.OBRCOD AND PARDESC2.TPRECOD = PARAUXI3.TPRECOD AND PARDESC2.PARDAUXCOD = PARAUXI3.PARAUXCOD) ";
            sql += "  WHERE PARDESC2.OBRCOD = '" + Converter.fixString(ObrCod) + "'";
            sql += "  AND PARDESC2.TPRECOD = '" + Converter.fixString(TPreCod) + "'";
            sql += "  AND PARDESC2.PARDESCOD = '" + Converter.fixString(ParDesCod) + "'";
           

            read(sql);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from pardesunion";
            read(sql);
        }

        #endregion

        /// <summary>
        /// Advances the reader to its end, creating one element per returned row and adding it to
        /// the container.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                ParDesUnionDataBase pardesunionDataBase = new ParDesUnionDataBase(dataBaseAccess);
                pardesunionDataBase.load(reader);

                Add(pardesunionDataBase);
            }
        }

        #region Truncate
        public override void truncate()
        {
        }
        #endregion
    }
}
