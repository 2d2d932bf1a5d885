/*
 * Builds SQL for the PARTESI1 table and either loads the matching rows into this container as
 * PartesI1DataBase elements or reads hour-times-price totals straight from a data reader. read,
 * both readByDesc overloads, the void readPartesMaquinariaObra and readCostoEstructuraN2 hand
 * their statement to the base class. load is the override that turns reader rows into container
 * elements. The totals methods run their query through dataBaseAccess themselves and return either
 * a decimal or an ArrayList of six-string rows: type, centre, company, account, description and
 * balance. Text values from callers go through Converter.fixString before being quoted, and dates
 * go through DateUtil.getCompleteDateRepresentation.
 */
#region
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System;
using System.Data;
using System.Data.OracleClient;
using System.Globalization;
using System.Data.SqlClient;
using System.Collections;
#endregion

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class PartesI1DataBaseContainer : GenericDataBaseContainer

    {
        /// <summary>
        /// Cost-type code compared with tipoCosto in both readPartesMaquinariaObra overloads: when
        /// equal, only rows whose PICAP starts with '#' are kept; any other value keeps rows
        /// outside '#' chapters instead.
        /// </summary>
        private const String TIPO_GASTOS = "GGE";

        public PartesI1DataBaseContainer(DataBaseAccess dataBaseAccess)

            : base(dataBaseAccess)

        {
        }

        /// <summary>
        /// Loads every PARTESI1 row, with no filter or row limit.
        /// </summary>
        public override void read()

        {
            String sql = "select * from PARTESI1";

            read(sql);
        }



        /// <summary>
        /// Case- and accent-insensitive substring search of searchText over the listed columns,
        /// joined with OR so a hit in any one column selects the row. An empty searchText skips the
        /// WHERE clause and matches all rows; a null one throws at the Length check. A rows value
        /// above zero caps the result through DBFormatter.selectTopRows, while zero or less returns
        /// every match.
        /// </summary>
        public void readByDesc(String searchText, int rows)

        {
            String sql = "select * from PARTESI1";
            if (searchText.Length > 0)
            {
                // upper then translate on both sides folds case and maps accented capitals and Ñ
                // to plain letters, so 'camión' becomes 'CAMION' and matches a stored 'Camion';
                // the % signs around the term make it a contains test.
                sql = sql + " where translate(upper(INMCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PISUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIOBRA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIPRES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PICAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIZONCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PICOMEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PICENCOS),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PITARICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PITARITI),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIDESTAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PICENDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIEFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PISFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIUNICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PICODG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIDESG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIRECON),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(PIINCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        /// <summary>
        /// Each row is loaded into a new PartesI1DataBase that shares this container's
        /// dataBaseAccess and is then added, so elements keep the reader's order.
        /// </summary>
        internal override void load(NotNullDataReader reader)

        {
            while (reader.Read())
            {
                PartesI1DataBase obj = new PartesI1DataBase(dataBaseAccess);

                obj.load(reader);

                Add(obj);
            }
        }

        /// <summary>
        /// Removes every PARTESI1 row in one statement, with no WHERE clause.
        /// </summary>
        public override void truncate()

        {
            String sql = "truncate table PARTESI1";

            truncate(sql);
        }

        /// <summary>
        /// Loads the 'OB' rows for one PIOBRA and PIUNICOD pair that fall on the latest PIFECH
        /// recorded for that same pair, highest PIHORPREC first. The subquery repeats the outer
        /// filters so the maximum date is taken per pair, not over the whole table; if the pair has
        /// no rows the maximum is NULL and nothing is loaded.
        /// </summary>
        public void readByDesc(String sObra, String sUnitario)
        {
            String sSql = "SELECT * FROM PARTESI1 ";
            sSql += " WHERE PICENCOS = 'OB'";
            sSql += " AND  PIOBRA ='" + Converter.fixString(sObra) + "'";
            sSql += " AND PIUNICOD ='" + Converter.fixString(sUnitario) + "'";
            sSql += " AND PIFECH = (SELECT MAX(PIFECH) FROM PARTESI1 WHERE PICENCOS = 'OB' ";
            sSql += " AND PIOBRA ='" + Converter.fixString(sObra) + "'";
            sSql += " AND PIUNICOD ='" + Converter.fixString(sUnitario) + "'";
            sSql += " ) ORDER BY PIHORPREC DESC ";

            read(sSql);
        }

        /// <summary>
        /// Loads 'OB' rows for one work and budget type with nonzero hours and nonzero hourly
        /// price, dated within fechaIni..fechaFin inclusive, since BETWEEN includes both ends. For
        /// sCapCod and sDesCod, string.Empty means no specific code, a single space means rows
        /// whose code is blank or NULL, and any other value selects a specific code.
        /// </summary>
        public void readPartesMaquinariaObra(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            String sql = "SELECT * FROM PARTESI1 " +
                            " WHERE PICENCOS = 'OB' " +
                            " AND  PIOBRA ='" + Converter.fixString(sObrCod) + "'" +
                            " AND  PIPRES ='" + Converter.fixString(TPreCod) + "'" +
                            " AND PIHORAS IS NOT NULL AND PIHORAS != 0 AND PIHORPREC IS NOT NULL AND PIHORPREC != 0 " +
                            " AND PIFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            // The chapter test also depends on sDesCod: with sCapCod '01' and sDesCod ' ' the
            // clause is PICAP = '01', but with any other sDesCod it is PICAP LIKE '01%', which
            // also matches '0102'.
            if (sCapCod != string.Empty)
            {
                if (sCapCod.Equals(" "))
                {
                    sql += " AND (PICAP = ' ' OR PICAP IS NULL)";
                }
                else if (sDesCod == " ")
                {
                    sql += " AND PICAP = '" + Converter.fixString(sCapCod) + "'";
                }
                else
                {
                    sql += " AND PICAP LIKE '" + Converter.fixString(sCapCod) + "%'";
                }
            }
            else if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sql += " AND PICAP LIKE '#%'";
            }
            else
            {
                // IS NULL is listed separately because NOT LIKE gives no match for a NULL PICAP,
                // so rows without a chapter would otherwise drop out.
                sql += " AND (PICAP NOT LIKE '#%' OR PICAP IS NULL OR PICAP = ' ' OR PICAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = PARTESI1.PIOBRA AND CAPITULO.TPRECOD = PARTESI1.PIPRES AND CAPCOD NOT LIKE '#%'))";
            }
            if (sDesCod != string.Empty)
            {
                if (sDesCod.Equals(" "))
                {
                    sql += " AND (PIDES = ' ' OR PIDES IS NULL)";
                }
                else
                {
                    sql += " AND PIDES ='" + Converter.fixString(sDesCod) + "'";
                }
            }
            else
            {
                // With no decomposition code, a row is kept only when PIDES is NULL, blank, or one
                // of the DESCOMP codes for the same work, chapter and budget type.
                sql += " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = PARTESI1.PIOBRA AND DESCOMP.CAPCOD = PARTESI1.PICAP AND DESCOMP.TPRECOD = PARTESI1.PIPRES))";
            }

            read(sql, false);
        }

        /// <summary>
        /// Returns the summed PIHORAS * PIHORPREC over the rows the list overload selects when
        /// sCapCod and sDesCod are both empty. For example, rows of 8 h at 12.50 and 4 h at 10 give
        /// 100 + 40 = 140. costo starts at 0 and is returned unchanged if the reader yields no row.
        /// </summary>
        public decimal readPartesMaquinariaObra(string sObrCod, string TPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            NotNullDataReader dataReader = null;
            decimal costo = 0;
            String sql = "SELECT SUM(PIHORAS * PIHORPREC) AS COSTO FROM PARTESI1 " +
                            " WHERE PICENCOS = 'OB' " +
                            " AND  PIOBRA ='" + Converter.fixString(sObrCod) + "'" +
                            " AND  PIPRES ='" + Converter.fixString(TPreCod) + "'" +
                            " AND PIHORAS IS NOT NULL AND PIHORAS != 0 AND PIHORPREC IS NOT NULL AND PIHORPREC != 0 " +
                            " AND PIFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) +
                            " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sql += " AND PICAP LIKE '#%'";
            }
            else
            {
                sql += " AND (PICAP NOT LIKE '#%' OR PICAP IS NULL OR PICAP = ' ' OR PICAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = PARTESI1.PIOBRA AND CAPITULO.TPRECOD = PARTESI1.PIPRES AND CAPCOD NOT LIKE '#%'))";
            }
            sql += " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = PARTESI1.PIOBRA AND DESCOMP.CAPCOD = PARTESI1.PICAP AND DESCOMP.TPRECOD = PARTESI1.PIPRES))";
            dataReader = dataBaseAccess.executeQuery(sql, false);
            if (dataReader.Read())
            {
                costo = dataReader.GetDecimal("COSTO");
            }
            if (dataReader != null)
            {
                dataReader.Close();
            }
            return costo;
        }

        //***CUENTAS DE GESTION
        public ArrayList getIngresosInmovilizado(string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            // Sums PIHORAS * PIHORPREC per INMCOD and company over fechaIni..fechaFin and returns
            // each group as a six-string row of type 'GI'. Rounding is applied to the group total,
            // so two rows whose products are 1.333 give ROUND(2.666, 2) = 2.67, whereas
            // readPartesMaquinaria rounds each row first and would give 1.33 + 1.33 = 2.66.
            string sql = string.Empty;
            sql = "SELECT 'GI' TIPO, TRIM(PARTESI1.INMCOD) CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Ingresos' DESCRIPCION, ROUND(SUM(PIHORAS * PIHORPREC), 2) SALDO " +
                "FROM PARTESI1 INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
                "WHERE ";
            // Each optional filter ends in ' AND ', so the date range appended next always closes
            // the WHERE clause, whichever filters are present.
            if (!codCentroCostos.Equals(string.Empty))
            {
                sql += "PARTESI1.INMCOD = '" + Converter.fixString(codCentroCostos) + "' AND ";
            }
            if (!empresaCC.Equals(string.Empty))
            {
                // empresaCC is a comma-separated list that listaEmpresas turns into IN-list items.
                sql += "INMOVILI.INMEMPCOD IN (" + listaEmpresas(empresaCC) + ") AND ";
            }

            sql += "PARTESI1.PIFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) +
                " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) +
                " GROUP BY PARTESI1.INMCOD, INMOVILI.INMEMPCOD";

            NotNullDataReader dataReader = null;
            ArrayList datos = new ArrayList();
            dataReader = dataBaseAccess.executeQuery(sql);
            try
            {
            while (dataReader.Read())
            {
                string[] item = new string[6];
                item[0] = dataReader.GetString("TIPO");
                item[1] = dataReader.GetString("CENTRO");
                item[2] = dataReader.GetString("EMPRESA");
                item[3] = dataReader.GetString("CUENTA");
                item[4] = dataReader.GetString("DESCRIPCION");
                // The balance is stored as text from decimal.ToString(), so its decimal separator
                // follows the current culture.
                item[5] = dataReader.GetDecimal("SALDO").ToString();
                datos.Add(item);
            }
            }
            finally
            {
                // Closing in finally releases the reader even when a read or conversion throws.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
            return datos;
        }

        /// <summary>
        /// Runs the per-type overload once for each of OB, PR, GI, GE, GP, CC and blank, with no
        /// centre filter, and appends the rows in that order; each call runs its own query. Any
        /// exception, including one the overload has already wrapped, is wrapped again in a
        /// PersistenceException.
        /// </summary>
        public ArrayList readPartesMaquinaria(DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                ArrayList fldatos = new ArrayList();
                ArrayList datos = readPartesMaquinaria("OB", string.Empty, fechaIni, fechaFin, empresaCC);
                fldatos.AddRange(datos);

                datos = readPartesMaquinaria("PR", string.Empty, fechaIni, fechaFin, empresaCC);
                fldatos.AddRange(datos);

                datos = readPartesMaquinaria("GI", string.Empty, fechaIni, fechaFin, empresaCC);
                fldatos.AddRange(datos);

                datos = readPartesMaquinaria("GE", string.Empty, fechaIni, fechaFin, empresaCC);
                fldatos.AddRange(datos);

                datos = readPartesMaquinaria("GP", string.Empty, fechaIni, fechaFin, empresaCC);
                fldatos.AddRange(datos);

                datos = readPartesMaquinaria("CC", string.Empty, fechaIni, fechaFin, empresaCC);
                fldatos.AddRange(datos);

                datos = readPartesMaquinaria(" ", string.Empty, fechaIni, fechaFin, empresaCC);
                fldatos.AddRange(datos);

                return fldatos;
            }
            catch (SqlException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readFacturasGlobalesYDetalladas> : " + e.Message, e);
            }
            catch (DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readFacturasGlobalesYDetalladas>  : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readFacturasGlobalesYDetalladas> : " + e.Message, e);
            }
        }

        /// <summary>
        /// Totals PIHORAS * PIHORPREC per centre and company for rows whose PICENCOS equals
        /// tipoCentroCostos, joined to INMOVILI for the company. The first switch picks the column
        /// reported as CENTRO for that type, and the second filters and groups by that same column,
        /// so the two must stay in step: a CENTRO column missing from GROUP BY makes the query
        /// invalid.
        /// </summary>
        public ArrayList readPartesMaquinaria(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            NotNullDataReader dataReader = null;
            string sql;
            try
            {
                sql = string.Empty;
                // OB reports PIOBRA, PR PIPROM, GI PIINCOD, GE PIGE1, CC PIAD1 and GP PIGPT; only
                // these seven codes produce a select list.
                switch (tipoCentroCostos)
                {
                    case "OB":
                        // ROUND is applied per row before SUM, so the balance is a sum of
                        // two-decimal amounts.
                        sql += "SELECT PARTESI1.PICENCOS TIPO, TRIM(PARTESI1.PIOBRA) CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Partes de Maquinaria' DESCRIPCION ,SUM(ROUND(PIHORAS * PIHORPREC,2)) SALDO FROM ";
                        break;

                    case "PR":
                        sql += "SELECT PARTESI1.PICENCOS TIPO, TRIM(PARTESI1.PIPROM) CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Partes de Maquinaria' DESCRIPCION ,SUM(ROUND(PIHORAS * PIHORPREC,2)) SALDO FROM ";
                        break;

                    case "GI":
                        sql += "SELECT PARTESI1.PICENCOS TIPO, TRIM(PARTESI1.PIINCOD) CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Partes de Maquinaria' DESCRIPCION ,SUM(ROUND(PIHORAS * PIHORPREC,2)) SALDO FROM ";
                        break;

                    case "GE":
                        sql += "SELECT PARTESI1.PICENCOS TIPO, TRIM(PARTESI1.PIGE1) CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Partes de Maquinaria' DESCRIPCION ,SUM(ROUND(PIHORAS * PIHORPREC,2)) SALDO FROM ";
                        break;

                    case "CC":
                        sql += "SELECT PARTESI1.PICENCOS TIPO, TRIM(PARTESI1.PIAD1) CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Partes de Maquinaria' DESCRIPCION ,SUM(ROUND(PIHORAS * PIHORPREC,2)) SALDO FROM ";
                        break;

                    case "GP":
                        sql += "SELECT PARTESI1.PICENCOS TIPO, TRIM(PARTESI1.PIGPT) CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Partes de Maquinaria' DESCRIPCION ,SUM(ROUND(PIHORAS * PIHORPREC,2)) SALDO FROM ";
                        break;

                    // The blank type reports a constant TIPO and an empty CENTRO, so its grouping
                    // is by company alone and codCentroCostos is ignored.
                    case " ":
                        sql += "SELECT ' ' TIPO, '' CENTRO, INMOVILI.INMEMPCOD EMPRESA, '' CUENTA, 'Partes de Maquinaria' DESCRIPCION ,SUM(ROUND(PIHORAS * PIHORPREC,2)) SALDO FROM ";
                        break;
                }
                // The type filter always uses tipoCentroCostos itself, so the blank type matches
                // rows whose PICENCOS is a single space, never NULL ones.
                sql += "PARTESI1 INNER JOIN INMOVILI ON (PARTESI1.INMCOD = INMOVILI.INMCOD) " +
                    "WHERE PARTESI1.PIFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) +
                    " AND PARTESI1.PIFECH <> '01/01/0001' " +
                    "AND PARTESI1.PICENCOS = '" + Converter.fixString(tipoCentroCostos) + "' ";
                if (!empresaCC.Equals(string.Empty))
                {
                    sql += " AND INMOVILI.INMEMPCOD IN (" + listaEmpresas(empresaCC) + ")";
                }

                // A non-empty codCentroCostos restricts the totals to one centre on the same
                // column that CENTRO reports.
                switch (tipoCentroCostos)
                {
                    case "OB":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND PARTESI1.PIOBRA = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY PARTESI1.PICENCOS, PARTESI1.PIOBRA, INMOVILI.INMEMPCOD";
                        break;

                    case "PR":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND PARTESI1.PIPROM = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY PARTESI1.PICENCOS, PARTESI1.PIPROM, INMOVILI.INMEMPCOD";
                        break;

                    case "GI":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND PARTESI1.PIINCOD = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY PARTESI1.PICENCOS, PARTESI1.PIINCOD, INMOVILI.INMEMPCOD";
                        break;

                    case "GE":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND PARTESI1.PIGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY PARTESI1.PICENCOS, PARTESI1.PIGE1, INMOVILI.INMEMPCOD";
                        break;

                    case "CC":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND PARTESI1.PIAD1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY PARTESI1.PICENCOS, PARTESI1.PIAD1, INMOVILI.INMEMPCOD";
                        break;

                    case "GP":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND PARTESI1.PIGPT = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY PARTESI1.PICENCOS, PARTESI1.PIGPT, INMOVILI.INMEMPCOD";
                        break;
                    case " ":
                        sql += "GROUP BY INMOVILI.INMEMPCOD";
                        break;
                }

                dataReader = dataBaseAccess.executeQuery(sql);
                ArrayList datos = new ArrayList();
                while (dataReader.Read())
                {
                    string[] item = new string[6];
                    item[0] = dataReader.GetString("TIPO");
                    item[1] = dataReader.GetString("CENTRO");
                    item[2] = dataReader.GetString("EMPRESA");
                    item[3] = dataReader.GetString("CUENTA");
                    item[4] = dataReader.GetString("DESCRIPCION");
                    item[5] = dataReader.GetDecimal("SALDO").ToString();
                    datos.Add(item);
                }
                return datos;
            }
            catch (SqlException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPartesMaquinaria> : " + e.Message, e);
            }
            catch (DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPartesMaquinaria>  : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readPartesMaquinaria> : " + e.Message, e);
            }
            finally
            {
                // Closed in finally after the rows have been copied out, so the return inside try
                // still releases the reader.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// Loads the 'GE' rows whose PIGE1 and PIGE2 match both codes within the inclusive date
        /// range; the other PIGE levels are not filtered.
        /// </summary>
        public void readCostoEstructuraN2(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
        {
            String sql = "SELECT * FROM PARTESI1 " +
                            " WHERE PICENCOS = 'GE' " +
                            " AND PIGE1 ='" + Converter.fixString(codN1) + "'" +
                            " AND PIGE2 ='" + Converter.fixString(codN2) + "'" +
                            " AND PIFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) +
                            " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            read(sql);
        }

        /// <summary>
        /// Turns a comma-separated company list into SQL IN-list items. A code already wrapped in
        /// single quotes has them stripped and is then escaped and quoted again, a plain number is
        /// left bare, and anything else is escaped and quoted. For example, "1, 'A1', B" yields
        /// 1,'A1','B'.
        /// </summary>
        private static string listaEmpresas(string empresaCC)
        {
            string[] codigos = empresaCC.Split(',');
            for (int i = 0; i < codigos.Length; i++)
            {
                string codigo = codigos[i].Trim();
                decimal numero;
                // A quoted number such as '7' stays quoted, because this branch never reaches the
                // numeric test.
                if (codigo.Length >= 2 && codigo.StartsWith("'") && codigo.EndsWith("'"))
                {
                    codigo = codigo.Substring(1, codigo.Length - 2);
                }
                else if (decimal.TryParse(codigo, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out numero))
                {
                    codigos[i] = codigo;
                    continue;
                }
                codigos[i] = "'" + Converter.fixString(codigo) + "'";
            }
            return string.Join(",", codigos);
        }

    }
}
