/*
 * Loads rows of INTART1, whose lines carry an origin side (LIIO…/LIO… columns) and a destination
 * side (LIID…/LID… columns), and computes cost totals and per-cost-centre balances from them. The
 * void read methods build a SQL filter string and hand it to the inherited read; load, given a
 * reader, adds one IntArt1DataBase per row to this container. readCostoIntercambiosObra and the
 * readIntercambiosEntradaSalida overloads run their own queries through dataBaseAccess and return
 * a decimal or string rows instead. In those, origin amounts count negative and destination
 * amounts positive. Work (OB) filters combine chapter and decomposition codes, the GGE/MAT cost
 * type and an inclusive date range on the line date.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections;


namespace VelvoRia.Persistence.PresupuestosObra
{
    /// <summary>
    /// Holds IntArt1DataBase items built by load; the methods that return values read their own
    /// result sets and leave the container's items as they are.
    /// </summary>
    public class IntArt1DataBaseContainer : GenericDataBaseContainer
    {
        #region Constantes

        /// <summary>
        /// Cost type that switches chapter filtering to chapter codes beginning with '#'; any other
        /// value selects the non-'#' chapters.
        /// </summary>
        private const string TIPO_GASTOS = "GGE";
        /// <summary>
        /// Cost type that, in readCostoIntercambiosObra, also admits lines with no unit code or
        /// with a unit code absent from PARUNIT; other non-GGE types require a PARUNIT match of
        /// that exact type.
        /// </summary>
        private const string TIPO_MATERIAL = "MAT";

        #endregion

        #region Constructors

        /// <summary>
        /// The access object goes to the base, and is then used by load for each new item and by
        /// the methods that run their own queries.
        /// </summary>
        public IntArt1DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the container with work (OB) lines seen from their origin side. Origin work and
        /// budget type must match, units and price must both be non-null and non-zero, and the line
        /// date must fall within fechaIni..fechaFin inclusive. sCapCod, sDesCod and tipoCosto must
        /// be non-null. tipoCosto is only read when sCapCod is empty.
        /// </summary>
        public void readIntercambiosObraOrigen(string sObrCod, string TPreCod, string sCapCod, string sDesCod
            , DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            string sSQL = "SELECT * "
                            + "FROM INTART1 "
                            + " WHERE LIIOCOST = 'OB' AND LIIOOBR ='" + Converter.fixString(sObrCod) + "' AND LIIOTPRE = '" + Converter.fixString(TPreCod) + "'"
                            + " AND LIARTUNI IS NOT NULL AND LIARTUNI != 0 AND LIARTPC IS NOT NULL AND LIARTPC != 0"
                            + " AND LIINTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni)
                            + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

            // Chapter filter. An empty sCapCod names no chapter, so the cost type decides. A
            // single space selects blank or null chapters. Otherwise the match is exact when
            // sDesCod is a single space, and a prefix match in every other case. Example: sCapCod
            // "01" with sDesCod "" gives LIIOCAP LIKE '01%', which also takes chapters such as
            // "010".
            if (sCapCod != string.Empty)
            {
                if (sCapCod.Equals(" "))
                {
                    sSQL += " AND (LIIOCAP = ' ' OR LIIOCAP IS NULL)";
                }
                else if (sDesCod == " ")
                {
                    sSQL += " AND LIIOCAP = '" + Converter.fixString(sCapCod) + "'";
                }
                else
                {
                    sSQL += " AND LIIOCAP LIKE '" + Converter.fixString(sCapCod) + "%'";
                }
            }
            else
            {
                // GGE keeps only chapters whose code starts with '#'.
                if (tipoCosto.Equals(TIPO_GASTOS))
                {
                    sSQL += " AND LIIOCAP LIKE '#%'";
                }
                else
                {
                    // Other cost types keep non-'#', blank or null chapters, or chapters listed in
                    // CAPITULO for the same work and budget type without a leading '#'. IS NULL is
                    // tested separately because NOT LIKE yields unknown for a null chapter.
                    sSQL += " AND (LIIOCAP NOT LIKE '#%' OR LIIOCAP IS NULL OR LIIOCAP = ' ' OR LIIOCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = INTART1.LIIOOBR AND CAPITULO.TPRECOD = INTART1.LIIOTPRE AND CAPCOD NOT LIKE '#%'))";
                }
            }

            // Decomposition filter: a single space selects blank or null codes, any other
            // non-empty value requires an exact match.
            if (sDesCod != string.Empty)
            {
                if (sDesCod.Equals(" "))
                {
                    sSQL += " AND (LIIODCOD = ' ' OR LIIODCOD IS NULL)";
                }
                else
                {
                    sSQL += " AND LIIODCOD ='" + Converter.fixString(sDesCod) + "'";
                }
            }
            else
            {
                // With no decomposition given, a line passes when its code is blank or null, or
                // appears as PARDESCOD in DESCOMP for the same work, chapter and budget type.
                // Codes missing from DESCOMP for that chapter are therefore left out.
                sSQL += " AND (LIIODCOD IS NULL OR LIIODCOD = ' ' OR LIIODCOD in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = INTART1.LIIOOBR AND DESCOMP.CAPCOD = INTART1.LIIOCAP AND DESCOMP.TPRECOD = INTART1.LIIOTPRE))";
            }

            base.read(sSQL, false);

        }


        /// <summary>
        /// Mirror of readIntercambiosObraOrigen over the destination columns (LIIDCOST, LIIDOBR,
        /// LIIDTPRE, LIIDCAP, LIIDDCOD). It uses the same chapter and decomposition rules, the same
        /// amount and inclusive date filters, and the same non-null requirement on the string
        /// arguments. readCostoIntercambiosObra applies the same origin/destination split to its
        /// sums.
        /// </summary>
        public void readIntercambiosObraDestino(string sObrCod, string TPreCod, string sCapCod
            , string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {            
            string sSQL = "SELECT * "
                            + "FROM INTART1 "
                            + " WHERE LIIDCOST = 'OB' AND LIIDOBR ='" + Converter.fixString(sObrCod) + "' AND LIIDTPRE = '" + Converter.fixString(TPreCod) + "'"
                            + " AND LIARTUNI IS NOT NULL AND LIARTUNI != 0 AND LIARTPC IS NOT NULL AND LIARTPC != 0"
                            + " AND LIINTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni)
                            + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);       

            // Same four-way chapter choice as the origin side: empty defers to the cost type, a
            // space means blank or null, an exact match when sDesCod is a space, otherwise a
            // prefix LIKE.
            if (sCapCod != string.Empty)
            {
                if (sCapCod.Equals(" "))
                {
                    sSQL += " AND (LIIDCAP = ' ' OR LIIDCAP IS NULL)";
                }
                else if (sDesCod == " ")
                {
                    sSQL += " AND LIIDCAP = '" + Converter.fixString(sCapCod) + "'";
                }
                else
                {
                    sSQL += " AND LIIDCAP LIKE '" + Converter.fixString(sCapCod) + "%'";
                }
            }
            else
            {
                if (tipoCosto.Equals(TIPO_GASTOS))
                {
                    sSQL += " AND LIIDCAP LIKE '#%'";
                }
                else
                {
                    // NOT LIKE is unknown for a null chapter, so IS NULL is tested separately; the
                    // CAPITULO subquery correlates on the destination work and budget type.
                    sSQL += " AND (LIIDCAP NOT LIKE '#%' OR LIIDCAP IS NULL OR LIIDCAP = ' ' OR LIIDCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = INTART1.LIIDOBR AND CAPITULO.TPRECOD = INTART1.LIIDTPRE AND CAPCOD NOT LIKE '#%'))";
                }
            }
            
            if (sDesCod != string.Empty)
            {
                if (sDesCod.Equals(" "))
                {
                    sSQL += " AND (LIIDDCOD = ' ' OR LIIDDCOD IS NULL)";
                }
                else
                {
                    sSQL += " AND LIIDDCOD ='" + Converter.fixString(sDesCod) + "'";
                }
            }
            else
            {
                // Default destination decomposition filter: blank, null, or present in DESCOMP for
                // the line's destination work, chapter and budget type.
                sSQL += " AND (LIIDDCOD IS NULL OR LIIDDCOD = ' ' OR LIIDDCOD in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = INTART1.LIIDOBR AND DESCOMP.CAPCOD = INTART1.LIIDCAP AND DESCOMP.TPRECOD = INTART1.LIIDTPRE))";
            } 

            base.read(sSQL, false);
        }

        public decimal readCostoIntercambiosObra(string sObrCod, string TPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            NotNullDataReader dataReader = null;
            // Both partial sums start at zero, so a side whose reader yields no row adds nothing.
            decimal resultOrigen = new decimal(0);
            decimal resultDestino = new decimal(0);

            // The origin sum is negated in SQL, so the two partial results can simply be added at
            // the end.
            string sSQL = "SELECT SUM(LIARTPC * LIARTUNI) * (-1) AS COSTOO "
                        + "FROM INTART1 "
                        + " WHERE LIIOCOST = 'OB' AND LIIOOBR ='" + Converter.fixString(sObrCod) + "' AND LIIOTPRE = '" + Converter.fixString(TPreCod) + "'"
                        + " AND LIARTUNI IS NOT NULL AND LIARTUNI != 0 AND LIARTPC IS NOT NULL AND LIARTPC != 0";

            sSQL += " AND LIINTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni)
                    + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

            // GGE uses '#' chapters only. Every other type uses the non-'#' chapter rule plus a
            // unit filter chosen below.
            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sSQL += " AND LIIOCAP LIKE '#%'";
            }
            else
            {
                sSQL += " AND (LIIOCAP NOT LIKE '#%' OR LIIOCAP IS NULL OR LIIOCAP = ' ' OR LIIOCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = INTART1.LIIOOBR AND CAPITULO.TPRECOD = INTART1.LIIOTPRE AND CAPCOD NOT LIKE '#%'))";
                // For MAT, a line passes when its origin unit code LIOUCOD is null or blank, is
                // not in PARUNIT for this work and budget type, or is in PARUNIT with PARUNITIP
                // equal to MAT. Lines whose unit is registered under another type are left out.
                if (tipoCosto.Equals(TIPO_MATERIAL))
                {
                    sSQL += " AND ( LIOUCOD IS NULL OR LIOUCOD = ' ' "
                        + "OR (LIOUCOD IS NOT NULL AND LIOUCOD NOT IN (SELECT PARUNICOD FROM PARUNIT "
                        + "WHERE PARUNIT.OBRCOD = INTART1.LIIOOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = INTART1.LIOUCOD )) "
                        + "OR (LIOUCOD IS NOT NULL AND LIOUCOD in (SELECT PARUNICOD FROM PARUNIT "
                        + "WHERE PARUNIT.OBRCOD = INTART1.LIIOOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = INTART1.LIOUCOD "
                        + "AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))) ";
                }
                else
                {
                    // Any other type keeps only lines whose origin unit code is registered in
                    // PARUNIT for this work and budget type with PARUNITIP equal to tipoCosto, so
                    // null unit codes never count here.
                    sSQL += " AND (LIOUCOD IS NOT NULL AND LIOUCOD in (SELECT PARUNICOD FROM PARUNIT "
                        + "WHERE PARUNIT.OBRCOD = INTART1.LIIOOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = INTART1.LIOUCOD "
                        + "AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))";
                }
            }

            // This method takes no chapter or decomposition argument, so the default decomposition
            // rule always applies.
            sSQL += " AND (LIIODCOD IS NULL OR LIIODCOD = ' ' OR LIIODCOD in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = INTART1.LIIOOBR AND DESCOMP.CAPCOD = INTART1.LIIOCAP AND DESCOMP.TPRECOD = INTART1.LIIOTPRE))";

            // An aggregate without GROUP BY yields a single row, so Read is expected to succeed
            // once. The reader is closed before the same variable is reused for the destination
            // query.
            dataReader = dataBaseAccess.executeQuery(sSQL, false);

            if (dataReader.Read())
            {
                resultOrigen = dataReader.GetDecimal("COSTOO");
            }

            if (dataReader != null)
            {
                dataReader.Close();
            }

            // Destination sum, kept positive. It is built with the same amount, date, chapter,
            // unit and decomposition rules, applied to the LIID… and LIDUCOD columns.
            sSQL = "SELECT SUM(LIARTPC * LIARTUNI) AS COSTOD "
                        + "FROM INTART1 "
                        + " WHERE LIIDCOST = 'OB' AND LIIDOBR ='" + Converter.fixString(sObrCod) + "' AND LIIDTPRE = '" + Converter.fixString(TPreCod) + "'"
                        + " AND LIARTUNI IS NOT NULL AND LIARTUNI != 0 AND LIARTPC IS NOT NULL AND LIARTPC != 0";
                        

            sSQL += " AND LIINTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni)
                    + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);


            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                sSQL += " AND LIIDCAP LIKE '#%'";
            }
            else
            {
                sSQL += " AND (LIIDCAP NOT LIKE '#%' OR LIIDCAP IS NULL OR LIIDCAP = ' ' OR LIIDCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = INTART1.LIIDOBR AND CAPITULO.TPRECOD = INTART1.LIIDTPRE AND CAPCOD NOT LIKE '#%'))";
                if (tipoCosto.Equals(TIPO_MATERIAL))
                {
                    // Same MAT rule as the origin query, applied to the destination unit code
                    // LIDUCOD.
                    sSQL += " AND ( LIDUCOD IS NULL OR LIDUCOD = ' ' "
                        + "OR (LIDUCOD IS NOT NULL AND LIDUCOD NOT IN (SELECT PARUNICOD FROM PARUNIT "
                        + "WHERE PARUNIT.OBRCOD = INTART1.LIIDOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = INTART1.LIDUCOD )) "
                        + "OR (LIDUCOD IS NOT NULL AND LIDUCOD in (SELECT PARUNICOD FROM PARUNIT "
                        + "WHERE PARUNIT.OBRCOD = INTART1.LIIDOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = INTART1.LIDUCOD "
                        + "AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))) ";
                }
                else
                {
                    // Other types require a destination unit registered in PARUNIT under that
                    // exact type.
                    sSQL += " AND (LIDUCOD IS NOT NULL AND LIDUCOD in (SELECT PARUNICOD FROM PARUNIT "
                        + "WHERE PARUNIT.OBRCOD = INTART1.LIIDOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(TPreCod) + "' AND PARUNIT.PARUNICOD = INTART1.LIDUCOD "
                        + "AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))";
                }
            }
            
            // Default decomposition rule on the destination columns.
            sSQL += " AND (LIIDDCOD IS NULL OR LIIDDCOD = ' ' OR LIIDDCOD in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = INTART1.LIIDOBR AND DESCOMP.CAPCOD = INTART1.LIIDCAP AND DESCOMP.TPRECOD = INTART1.LIIDTPRE))";
                        
            dataReader = dataBaseAccess.executeQuery(sSQL, false);

            if (dataReader.Read())
            {
                resultDestino = dataReader.GetDecimal("COSTOD");
            }

            if (dataReader != null)
            {
                dataReader.Close();
            }
                       
            // Origin (negative) plus destination (positive); a work that appears only as origin
            // ends up with a negative figure.
            return resultOrigen + resultDestino;
        }

         #region Intercambios entrada - salida
        
        /// <summary>
        /// Collects balances for every cost-centre type with no centre filter. It calls the
        /// detailed overload once per type in the order OB, PR, GI, GE, GP, CC and single space,
        /// appending each list as returned, so the result is grouped by type in that order.
        /// empresaCC is forwarded unchanged to every call.
        /// </summary>
        public ArrayList readIntercambiosEntradaSalida(DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            try
            {
                ArrayList result = new ArrayList();
                // string.Empty as the centre code adds no centre condition, and because it is not
                // a single space, it keeps one output row per type, centre and company.
                ArrayList centros = readIntercambiosEntradaSalida("OB", string.Empty, fechaIni, fechaFin, empresaCC);
                result.AddRange(centros);
                centros = readIntercambiosEntradaSalida("PR", string.Empty, fechaIni, fechaFin, empresaCC);
                result.AddRange(centros);
                centros = readIntercambiosEntradaSalida("GI", string.Empty, fechaIni, fechaFin, empresaCC);
                result.AddRange(centros);
                centros = readIntercambiosEntradaSalida("GE", string.Empty, fechaIni, fechaFin, empresaCC);
                result.AddRange(centros);
                centros = readIntercambiosEntradaSalida("GP", string.Empty, fechaIni, fechaFin, empresaCC);
                result.AddRange(centros);
                centros = readIntercambiosEntradaSalida("CC", string.Empty, fechaIni, fechaFin, empresaCC);
                result.AddRange(centros);
                centros = readIntercambiosEntradaSalida(" ", string.Empty, fechaIni, fechaFin, empresaCC);
                result.AddRange(centros);
                
                return result;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + sqlException.Message, sqlException);
            }
            catch (System.Data.DataException dataException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas>  : " + dataException.Message, dataException);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + e.Message,  e);
            }
        }

        /// <summary>
        /// Returns one string[6] per balance row: type, centre, company, an always-empty account,
        /// the fixed description 'Intercambios', and the net amount as decimal text.
        /// tipoCentroCostos must be OB, PR, GI, GE, CC, GP or a single space, since every SQL
        /// fragment is chosen by a switch on it. codCentroCostos empty means all centres, a single
        /// space merges each company's centres into one row, and any other value filters to that
        /// centre.
        /// </summary>
        public ArrayList readIntercambiosEntradaSalida(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
        {
            NotNullDataReader dataReader = null;
            string sql;

            try
            {
                // With a single-space centre code the outer query groups by company alone, so TIPO
                // and CENTRO must be aggregated; MAX picks one value from each group.
                sql = "SELECT " + (codCentroCostos.Equals(" ") ? "MAX(TIPO) TIPO, MAX(CENTRO) CENTRO" : "TIPO, CENTRO") + ", EMPRESA, '' CUENTA, 'Intercambios' DESCRIPCION, SUM(SALDO) SALDO FROM (";

                //DESTINO
                switch (tipoCentroCostos)
                {
                    // Destination side: amounts stay positive, and each line's units times price
                    // is rounded to 2 decimals before summing, e.g. 3 x 0.333 = 0.999 becomes
                    // 1.00. Each type reads its centre code from its own INTART column and its
                    // company from the joined master table.
                    case "OB": sql += "SELECT IDCOSTO TIPO, TRIM(IDOBRCOD) CENTRO, OBRAS.OBREMP EMPRESA, SUM(ROUND(INTART1.LIARTUNI * INTART1.LIARTPC, 2)) SALDO FROM ";
                        break;
                    case "PR": sql += "SELECT IDCOSTO TIPO, TRIM(IDPROM) CENTRO, PROMOCIO.PROMEMIBC EMPRESA, SUM(ROUND(INTART1.LIARTUNI * INTART1.LIARTPC, 2)) SALDO FROM ";
                        break;
                    case "GI": sql += "SELECT IDCOSTO TIPO, TRIM(IDINMO) CENTRO, INMOVILI.INMEMPCOD EMPRESA, SUM(ROUND(INTART1.LIARTUNI * INTART1.LIARTPC, 2)) SALDO FROM ";
                        break;
                    case "GE": sql += "SELECT IDCOSTO TIPO, TRIM(IDGE1) CENTRO, GESTRU1.GEEMP EMPRESA, SUM(ROUND(INTART1.LIARTUNI * INTART1.LIARTPC, 2)) SALDO FROM ";
                        break;
                    case "CC": sql += "SELECT IDCOSTO TIPO, TRIM(IDAD1) CENTRO, ADMON1.ADEMP EMPRESA, SUM(ROUND(INTART1.LIARTUNI * INTART1.LIARTPC, 2)) SALDO FROM ";
                        break;
                    // GP has no master join. The company comes from a correlated TRABAJA1
                    // subquery: the row whose TRAORDEN equals the centre and whose
                    // TRAFEAL..TRAFEBA span holds the interchange date, with a TRAFEBA equal to
                    // '01/01/0001' also passing. GP amounts are not summed here; only the outer
                    // GROUP BY adds them up.
                    case "GP": sql += "SELECT IDCOSTO TIPO, TRIM(IDGPT) CENTRO, (SELECT TRAEMP FROM TRABAJA1 WHERE TRAORDEN = INTART.IDGPT AND (TRAFEAL <= INTART.INTFEC AND (TRAFEBA >= INTART.INTFEC OR TRAFEBA = '01/01/0001'))) EMPRESA, ROUND(INTART1.LIARTUNI * INTART1.LIARTPC, 2) SALDO FROM ";
                        break;
                    // The single-space type has no centre: TIPO is a space, CENTRO is empty, and
                    // the company is INTART.INTEMP, grouped per company below.
                    case " ": sql += "SELECT ' ' TIPO, '' CENTRO, INTART.INTEMP EMPRESA, SUM(ROUND(INTART1.LIARTUNI * INTART1.LIARTPC, 2)) SALDO FROM ";
                        break;
                }

                // Each INTART1 line is joined to its INTART header, which carries the centre codes
                // and the INTFEC date used below.
                sql += "INTART1 INNER JOIN INTART ON (INTART1.INTCOD = INTART.INTCOD) ";

                switch (tipoCentroCostos)
                {
                    // Inner joins drop lines whose centre code has no match in the master table,
                    // so such lines are absent from the balance.
                    case "OB": sql += " INNER JOIN OBRAS ON (INTART.IDOBRCOD = OBRAS.OBRCOD)";
                        break;
                    case "PR": sql += " INNER JOIN PROMOCIO ON (INTART.IDPROM = PROMOCIO.PROMCOD)";
                        break;
                    case "GI": sql += " INNER JOIN INMOVILI ON (INTART.IDINMO = INMOVILI.INMCOD)";
                        break;
                    case "GE": sql += " INNER JOIN GESTRU1 ON (INTART.IDGE1 = GESTRU1.GECOD1)";
                        break;
                    case "CC": sql += " INNER JOIN ADMON1 ON (INTART.IDAD1 = ADMON1.ADCOD1)";
                        break;
                    case "GP": sql += " ";
                        break;
                    // Adds no join; the company for this type comes from INTART itself.
                    case " ": sql = sql ?? "";
                        break;
                }

                // Only lines whose destination cost type equals tipoCentroCostos and whose header
                // date is within the inclusive range are taken.
                sql += " WHERE IDCOSTO = '" + Converter.fixString(tipoCentroCostos) + "' AND INTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";

                switch (tipoCentroCostos)
                {
                    // An empty centre code adds no condition. The GROUP BY lists every
                    // non-aggregated column of the SELECT above, including the master-table
                    // company.
                    case "OB":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IDOBRCOD = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IDCOSTO, IDOBRCOD, OBRAS.OBREMP ";
                        break;
                    case "PR":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IDPROM = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IDCOSTO, IDPROM, PROMOCIO.PROMEMIBC ";
                        break;
                    case "GI":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IDINMO = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IDCOSTO, IDINMO, INMOVILI.INMEMPCOD ";
                        break;
                    case "GE":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IDGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IDCOSTO, IDGE1, GESTRU1.GEEMP ";
                        break;
                    case "CC":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IDAD1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IDCOSTO, IDAD1, ADMON1.ADEMP ";
                        break;
                    // GP gets no GROUP BY here because its SELECT has no aggregate.
                    case "GP":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IDGPT = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        break;
                    // Grouping by INTEMP alone matches the constant TIPO and CENTRO of this
                    // branch; the centre code is never used for this type.
                    case " ":
                        sql += "GROUP BY INTART.INTEMP ";
                        break;
                }

                // UNION ALL keeps duplicate rows, so a destination row and an origin row with
                // equal values both survive to be netted.
                sql += "UNION ALL ";

                //ORIGEN       
                switch (tipoCentroCostos)
                {
                    // Origin side: the same structure over the IO columns, but each rounded line
                    // amount is negated, so the outer SUM yields destination minus origin.
                    // Example: work W receives 100.00 and sends 30.00 in the range; the inner rows
                    // are 100.00 and -30.00, and SALDO is 70.00.
                    case "OB": sql += "SELECT IOCOSTO TIPO, TRIM(IOOBRCOD) CENTRO, OBRAS.OBREMP EMPRESA, SUM(ROUND((INTART1.LIARTUNI * INTART1.LIARTPC) * -1, 2)) SALDO FROM ";
                        break;
                    case "PR": sql += "SELECT IOCOSTO TIPO, TRIM(IOPROM) CENTRO, PROMOCIO.PROMEMIBC EMPRESA, SUM(ROUND((INTART1.LIARTUNI * INTART1.LIARTPC) * -1, 2)) SALDO FROM ";
                        break;
                    case "GI": sql += "SELECT IOCOSTO TIPO, TRIM(IOINMO) CENTRO, INMOVILI.INMEMPCOD EMPRESA, SUM(ROUND((INTART1.LIARTUNI * INTART1.LIARTPC) * -1, 2)) SALDO FROM ";
                        break;
                    case "GE": sql += "SELECT IOCOSTO TIPO, TRIM(IOGE1) CENTRO, GESTRU1.GEEMP EMPRESA, SUM(ROUND((INTART1.LIARTUNI * INTART1.LIARTPC) * -1, 2)) SALDO FROM ";
                        break;
                    case "CC": sql += "SELECT IOCOSTO TIPO, TRIM(IOAD1) CENTRO, ADMON1.ADEMP EMPRESA, SUM(ROUND((INTART1.LIARTUNI * INTART1.LIARTPC) * -1, 2)) SALDO FROM ";
                        break;
                    // Same TRABAJA1 lookup as the destination GP branch, keyed on the origin
                    // centre IOGPT.
                    case "GP": sql += "SELECT IOCOSTO TIPO, TRIM(IOGPT) CENTRO, (SELECT TRAEMP FROM TRABAJA1 WHERE TRAORDEN = INTART.IOGPT AND (TRAFEAL <= INTART.INTFEC AND (TRAFEBA >= INTART.INTFEC OR TRAFEBA = '01/01/0001'))) EMPRESA, ROUND((INTART1.LIARTUNI * INTART1.LIARTPC) * -1, 2) SALDO FROM  ";
                        break;
                    case " ": sql += "SELECT ' ' TIPO, '' CENTRO, INTART.INTEMP EMPRESA, SUM(ROUND((INTART1.LIARTUNI * INTART1.LIARTPC) * -1, 2)) SALDO FROM ";
                        break;
                }

                sql += "INTART1 INNER JOIN INTART ON (INTART1.INTCOD = INTART.INTCOD) ";

                switch (tipoCentroCostos)
                {
                    // Joins use the origin centre columns, so a line is counted under its origin
                    // centre here and under its destination centre in the first half.
                    case "OB": sql += " INNER JOIN OBRAS ON (INTART.IOOBRCOD = OBRAS.OBRCOD)";
                        break;
                    case "PR": sql += " INNER JOIN PROMOCIO ON (INTART.IOPROM = PROMOCIO.PROMCOD)";
                        break;
                    case "GI": sql += " INNER JOIN INMOVILI ON (INTART.IOINMO = INMOVILI.INMCOD)";
                        break;
                    case "GE": sql += " INNER JOIN GESTRU1 ON (INTART.IOGE1 = GESTRU1.GECOD1)";
                        break;
                    case "CC": sql += " INNER JOIN ADMON1 ON (INTART.IOAD1 = ADMON1.ADCOD1)";
                        break;
                    case "GP": sql += " ";
                        break;
                    case " ": sql = sql ?? "";
                        break;
                }

                // Filters on the origin cost type IOCOSTO over the same date range as the
                // destination half.
                sql += " WHERE IOCOSTO = '" + Converter.fixString(tipoCentroCostos) + "' AND INTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " ";

                switch (tipoCentroCostos)
                {
                    // Same centre filter and grouping as the destination half, on the IO columns.
                    case "OB":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IOOBRCOD = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IOCOSTO, IOOBRCOD, OBRAS.OBREMP ";
                        break;
                    case "PR":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IOPROM = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IOCOSTO, IOPROM, PROMOCIO.PROMEMIBC ";
                        break;
                    case "GI":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IOINMO = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IOCOSTO, IOINMO, INMOVILI.INMEMPCOD ";
                        break;
                    case "GE":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IOGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IOCOSTO, IOGE1, GESTRU1.GEEMP ";
                        break;
                    case "CC":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IOAD1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        sql += "GROUP BY IOCOSTO, IOAD1, ADMON1.ADEMP ";
                        break;
                    case "GP":
                        if (!codCentroCostos.Equals(string.Empty))
                        {
                            sql += "AND IOGPT = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        break;
                    case " ":
                        sql += "GROUP BY INTART.INTEMP ";
                        break;
                }


                // Closes the derived table; the filter and grouping below apply to the combined
                // destination and origin rows.
                sql += ") ";

                // The company filter runs after the union, on the EMPRESA column derived per type,
                // so for GP it tests the company found in TRABAJA1.
                if (!empresaCC.Equals(string.Empty))
                {
                    sql += " WHERE EMPRESA IN (" + buildListaEmpresas(empresaCC) + ")";
                }

                // Usual case: one row per type, centre and company, netting both halves. With a
                // single-space centre code all centres of a company merge into one row.
                if (!codCentroCostos.Equals(" ")) 
                {
                    sql += " GROUP BY TIPO, CENTRO, EMPRESA";
                }
                else
                {
                    sql += " GROUP BY EMPRESA";
                }

                // For GP the outer GROUP BY also lists the two constant expressions '' and
                // 'Intercambios'.
                if (tipoCentroCostos.Equals("GP"))
                {
                    sql += ", '', 'Intercambios'"; 
                }

                dataReader = dataBaseAccess.executeQuery(sql);
                ArrayList result = new ArrayList();
                
                // Each result row becomes a fresh six-element array, in the column order of the
                // outer SELECT.
                while (dataReader.Read())
                {
                    string[] stringTemp = new string[6];

                    stringTemp[0] = dataReader.GetString("TIPO");
                    stringTemp[1] = dataReader.GetString("CENTRO");
                    stringTemp[2] = dataReader.GetString("EMPRESA");
                    stringTemp[3] = dataReader.GetString("CUENTA");
                    stringTemp[4] = dataReader.GetString("DESCRIPCION");
                    // decimal.ToString() uses the current culture, so the decimal separator in
                    // this text follows the running culture.
                    stringTemp[5] = dataReader.GetDecimal("SALDO").ToString();

                    result.Add(stringTemp);
                }

                return result;
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readIntercambiosEntradaSalida> : " + sqlException.Message, sqlException);
            }
            catch (System.Data.DataException dataException)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readIntercambiosEntradaSalida>  : " + dataException.Message, dataException);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readIntercambiosEntradaSalida> : " + e.Message, e);
            }
            finally
            {
                // Closing in finally releases the reader on both the normal and the exception
                // path; dataReader stays null if the query itself threw.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }
      
        /// <summary>
        /// Turns the comma-separated company list into SQL literals for the IN clause. A trimmed
        /// item wrapped in single quotes is unquoted, has doubled quotes collapsed, and is passed
        /// through fixString and requoted. An unquoted number is written back with invariant
        /// formatting, and anything else is passed through fixString and quoted. Example: "'A1', 7,
        /// B" becomes 'A1',7,'B', with fixString applied to A1 and B.
        /// </summary>
        private static string buildListaEmpresas(string empresaCC)
        {
            List<string> items = new List<string>();
            foreach (string raw in empresaCC.Split(','))
            {
                string item = raw.Trim();
                // Length >= 2 keeps a lone quote from counting as both the opening and the closing
                // quote.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    // The inner text is reduced to its plain form before fixString sees it, e.g.
                    // 'A''B' becomes A'B.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                    items.Add("'" + Converter.fixString(item) + "'");
                }
                else
                {
                    decimal number;
                    // Invariant culture with NumberStyles.Number reads forms such as 7, -3 or
                    // 12.50 the same on any locale. The value is emitted unquoted, e.g. "012"
                    // becomes 12.
                    if (decimal.TryParse(item, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out number))
                    {
                        items.Add(number.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        // Unquoted text that is not a number is still quoted, so plain codes such
                        // as B work without quotes in the input.
                        items.Add("'" + Converter.fixString(item) + "'");
                    }
                }
            }
            // Items are joined with commas and no spaces, in input order; duplicates are kept.
            return string.Join(",", items.ToArray());
        }

        #endregion

        /// <summary>
        /// Fills the container with lines whose destination cost type is GE and whose destination
        /// codes LIDGE1 and LIDGE2 equal codN1 and codN2, in the inclusive date range. Unlike the
        /// OB readers it has no units or price filter, so zero-value lines are included.
        /// </summary>
        public void readCostoEstructuraN2Destino(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
        {

            string sSQL = "SELECT * "
                            + "FROM INTART1 "
                            + " WHERE LIIDCOST = 'GE' "
                            + " AND LIDGE1 ='" + Converter.fixString(codN1) + "' AND LIDGE2 ='" + Converter.fixString(codN2) + "'"
                            + " AND LIINTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni)
                            + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);



            base.read(sSQL);

        }

        /// <summary>
        /// Origin counterpart of readCostoEstructuraN2Destino, matching LIIOCOST 'GE' and the
        /// origin codes LIOGE1 and LIOGE2.
        /// </summary>
        public void readCostoEstructuraN2Origen(string codN1, string codN2, DateTime fechaIni, DateTime fechaFin)
        {
            string sSQL = "SELECT * "
                            + "FROM INTART1 "
                            + " WHERE LIIOCOST = 'GE' "
                            + " AND LIOGE1 ='" + Converter.fixString(codN1) + "' AND LIOGE2 ='" + Converter.fixString(codN2) + "'"
                            + " AND LIINTFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni)
                            + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);


            base.read(sSQL);

        }

        /// <summary>
        /// Reads every INTART1 row with no filter or limit.
        /// </summary>
        public override void read()
        {
            string sSQL = "select * from INTART1";
            base.read(sSQL);
        }

        /// <summary>
        /// Case- and accent-insensitive substring search over many text columns of INTART1. The
        /// conditions are joined with OR, so a row matches when any one column contains searchText.
        /// An empty searchText returns every row. rows above 0 caps the result through
        /// DBFormatter.selectTopRows, while 0 or less means no cap. searchText must be non-null.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sSQL = "select * from INTART1";
            if (searchText.Length > 0)
            {
                // After upper, translate maps the capitals ÁÉÍÓÚÜ and Ñ to plain letters on both
                // sides, so 'camión' and 'CAMION' compare equal; the % wildcards make it a
                // contains match.
                sSQL += " where translate(upper(LIARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOEFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOSFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDEFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDSFIM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIINTEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOTPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOCAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIODCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDOBR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDTPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDCAP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDDCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIINTPMC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDAD1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDAD2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDAD3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDAD4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOCOST),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDCOST),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOZ1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDZ1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDCTA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDINMO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIORECO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDRECO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDPROM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDPRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDPAR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDSUB),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOALQP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDALQP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIODESC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDDESC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOZ2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOZ3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOZ4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDZ2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDZ3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDINQ),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDZ4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIINTDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOUCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDUCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDGE1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDGE2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDGE3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDGE4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDGE5),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDGP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIOCODG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIODESG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDCODG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIDDESG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIINTOBRCO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDEMP),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIOEJE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSQL += " or translate(upper(LIIDEJE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                // The cap is applied to the finished statement, search conditions included.
                sSQL = DBFormatter.selectTopRows(sSQL, rows);
            }
            base.read(sSQL);
        }

        /// <summary>
        /// Consumes the whole reader, creating one IntArt1DataBase per row with the same
        /// dataBaseAccess and appending each in reader order; an empty reader adds nothing.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                IntArt1DataBase intArt1 = new IntArt1DataBase(dataBaseAccess);
                intArt1.load(reader);
                this.Add(intArt1);
            }
        }

        /// <summary>
        /// Removes all INTART1 rows through the inherited truncate; the container's own items are
        /// not touched here.
        /// </summary>
        public override void truncate()
        {
            string sSQL = "truncate table INTART1";
            base.truncate(sSQL);
        }

        #endregion
    }
}
