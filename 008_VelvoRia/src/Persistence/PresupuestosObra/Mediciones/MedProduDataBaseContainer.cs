/*
 * Collects medprodu rows into this container and runs a few calculations over them. The list
 * readers build SELECT text from arguments and hand it to the inherited read, and load adds one
 * MedProduDataBase per reader row, each sharing the container's dataBaseAccess.
 * getFechaRealDescompuesto and getPorcentConstruidoDescompuesto instead open readers on
 * dataBaseAccess directly, close them in finally, wrap any failure in a PersistenceException and
 * return their results as strings. truncate and the count methods act on the table without loading
 * elements.
 */
namespace VelvoRia.Persistence.PresupuestosObra.Mediciones
{
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.Util;

    public class MedProduDataBaseContainer : GenericDataBaseContainer
    {
        public MedProduDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from medprodu";
            read(sql);
        }

        public int countMedicionesByObraPresupuesto(string obrcod, string tprecod)
        {
            string sql = "select count(*) CANTIDAD from MEDPRODU where ";
            sql = sql + "OBRCOD = '" + Converter.fixString(obrcod) + "' ";
            sql = sql + "and TPRECOD = '" + Converter.fixString(tprecod) + "'";
            return readInt(sql, "CANTIDAD", false);
        }

        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from medprodu";
            // An empty searchText loads the whole table. Otherwise any of ObrCod, TPreCod,
            // MedCapCod or MedDesCod must contain it, compared after upper-casing and mapping
            // accented capitals to plain letters. No ORDER BY is added, so row order is left to
            // the database.
            if (searchText.Length > 0)
            {
                sql = sql
                    + " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql
                    + " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql
                    + " or translate(upper(MedCapCod),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql
                    + " or translate(upper(MedDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Zero or a negative rows value skips DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void readMedicionesProduccion(string sObra, string sPresupuesto, System.DateTime dtFecha)
        {
            // Loads every line with that ObrCod, TPreCod and exact MedFecha, across all MedCapCod
            // values.
            string sentenciaSql = "select * from MedProdu where ObrCod = '" + Converter.fixString(sObra) + "' and TpreCod = '" + Converter.fixString(sPresupuesto) + "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(dtFecha);
            read(sentenciaSql);
        }

        public void readMedicionesProduccionByCapitulo(string sObra, string sPresupuesto, System.DateTime dtFecha, string sCapitulo)
        {
            // Uses the same filter, narrowed to one MedCapCod.
            string sentenciaSql = "select * from MedProdu where ObrCod = '" + Converter.fixString(sObra) + "' and TpreCod = '" + Converter.fixString(sPresupuesto) + "' and MedFecha = " + DateUtil.getCompleteDateRepresentation(dtFecha) + " and MedCapCod = '" + Converter.fixString(sCapitulo) + "'";
            read(sentenciaSql);
        }

        public string getFechaRealDescompuesto(string codObra, string codPresupuesto, string codDescompuesto, string codCapitulo, int codContrato)
        {
            NotNullDataReader reader = null;
            string SQL;
            string fechaReal;

            try
            {
                // Takes the MIN over lines of this MedCapCod, MedDesCod and MedDesCon whose
                // MedMeter is not zero, so lines with a zero MedMeter do not count toward the
                // earliest date.
                SQL = "select min(MedFecha) from medprodu";
                SQL = SQL + " where ObrCod = '" + Converter.fixString(codObra) + "'";
                SQL = SQL + " and TPreCod = '" + Converter.fixString(codPresupuesto) + "'";
                SQL = SQL + " and MedCapCod = '" + Converter.fixString(codCapitulo) + "'";
                SQL = SQL + " and MedDesCod = '" + Converter.fixString(codDescompuesto) + "'";
                SQL = SQL + " and MedDesCon = '" + codContrato + "'";
                SQL = SQL + " and MedMeter != '0'";
                SQL = SQL + " having min(MedFecha) is not null";
                reader = dataBaseAccess.executeQuery(SQL);
                // Stays empty when no row comes back, so callers get an empty string rather than a
                // date; otherwise DateTime.ToString formats with the current culture.
                fechaReal = "";

                while (reader.Read())
                {
                    // The HAVING clause drops the single null row MIN gives when no line
                    // matches, so only a real date reaches GetDateTime.
                    fechaReal = reader.GetDateTime(0).ToString();
                }
                return fechaReal;
            }
            catch (System.Exception exc)
            {
                // Any failure, including one from the query itself, is rethrown as
                // PersistenceException with the inner exception kept.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getFechaRealDescompuesto> : " +
                    exc.Message, exc);
            }
            finally
            {
                // Runs on success and on failure, so the reader is closed in every path once it
                // was opened.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public string getPorcentConstruidoDescompuesto(string codObra, string codPresupuesto, string codDescompuesto, string codCapitulo, int codContrato)
        {
            NotNullDataReader reader = null;
            string SQL;
            decimal unidadesDescompuesto = 0;
            decimal unidadesConstruidas = 0;
            decimal porcentCons = 0;

            try
            {
                // If several descomp rows match, the loop keeps the last ParDesUni read; no row
                // leaves it at 0.
                SQL = "select ParDesUni from descomp";
                SQL = SQL + " where ObrCod = '" + Converter.fixString(codObra) + "'";
                SQL = SQL + " and CapCod = '" + Converter.fixString(codCapitulo) + "'";
                SQL = SQL + " and TPreCod = '" + Converter.fixString(codPresupuesto) + "'";
                SQL = SQL + " and ParDesCon = '" + codContrato + "'";
                SQL = SQL + " and ParDesCod = '" + Converter.fixString(codDescompuesto) + "'";
                reader = dataBaseAccess.executeQuery(SQL);

                while (reader.Read())
                {
                    unidadesDescompuesto = reader.GetDecimal(0);
                }

                // Zero or negative ParDesUni skips the second query and avoids a division by zero,
                // giving "0".
                if (unidadesDescompuesto > 0)
                {
                    SQL = "select MedMeter from medprodu";
                    SQL = SQL + " where ObrCod = '" + Converter.fixString(codObra) + "'";
                    SQL = SQL + " and TPreCod = '" + Converter.fixString(codPresupuesto) + "'";
                    SQL = SQL + " and MedCapCod = '" + Converter.fixString(codCapitulo) + "'";
                    SQL = SQL + " and MedDesCod = '" + Converter.fixString(codDescompuesto) + "'";
                    SQL = SQL + " and MedDesCon = '" + codContrato + "'";
                    // The subquery picks the latest MedFecha of this same line set, so the
                    // MedMeter used is the one recorded on that date alone, not a sum over dates.
                    SQL = SQL + " and MedFecha = (";
                    SQL = SQL + " select max (MedFecha) from medprodu";
                    SQL = SQL + " where ObrCod = '" + Converter.fixString(codObra) + "'";
                    SQL = SQL + " and TPreCod = '" + Converter.fixString(codPresupuesto) + "'";
                    SQL = SQL + " and MedCapCod = '" + Converter.fixString(codCapitulo) + "'";
                    SQL = SQL + " and MedDesCod = '" + Converter.fixString(codDescompuesto) + "'";
                    SQL = SQL + " and MedDesCon = '" + codContrato + "')";
                    // The first reader is closed before the variable is reused, so finally only
                    // sees the second one.
                    reader.Close();
                    reader = dataBaseAccess.executeQuery(SQL);

                    while (reader.Read())
                    {
                        unidadesConstruidas = reader.GetDecimal(0);
                    }
                    // With ParDesUni 200 and MedMeter 50 the result is 25, while MedMeter 250
                    // gives 125, cut to 100. With no measurement row, the built amount stays 0 and
                    // so does the result.
                    porcentCons = (unidadesConstruidas / unidadesDescompuesto) * 100;
                    if (porcentCons > 100) 
                    {
                        porcentCons = 100;
                    }
                }
                // decimal.ToString uses the current culture, so the decimal separator depends on
                // it, as in 12.5 or 12,5.
                return porcentCons.ToString();
            }
            catch (System.Exception exc)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getUnidadesConstruidas> : " +
                    exc.Message, exc);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        internal override void load(NotNullDataReader reader)
        {
            // Rows are added in reader order, each element sharing the container's dataBaseAccess.
            while (reader.Read())
            {
                MedProduDataBase medProdu = new MedProduDataBase(dataBaseAccess);
                medProdu.load(reader);
                Add(medProdu);
            }
        }

        public override void truncate()
        {
            // Removes every row of medprodu, not just those of one ObrCod.
            string sql = "truncate table medprodu";
            truncate(sql);
        }

        internal int countMedicionesByObra(string obrcod)
        {
            // Counts lines of an ObrCod over every TPreCod.
            string sql = "select count(*) CANTIDAD from MEDPRODU where ";
            sql = sql + "OBRCOD = '" + Converter.fixString(obrcod) + "' ";
            return readInt(sql, "CANTIDAD", false);
        }
    }
}
