/*
 * Loads, searches, deletes and summarises the rows of the COSGIOL table, using a join to COSGIOC
 * for the per-period summaries. Query methods build SQL text, inserting each caller value through
 * Converter.fixString, DateUtil or NumberUtil, and hand it to the inherited read, which fills this
 * container with one CosGiolDataBase per row through load. The remaining methods run their own
 * queries on dataBaseAccess and return a result instead of filling the container: a net amount, a
 * list of string rows, or the next line number. Those methods close the reader they open once they
 * have read from it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;


using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence.Util;
using System.Text; 
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra
{
    /// <summary>
    /// Container of CosGiolDataBase entries; every read variant differs only in the WHERE clause it
    /// passes to the base class.
    /// </summary>
    public class CosGiolDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Compared against the tipoCosto argument; when it matches, only rows whose GILCAP starts
        /// with '#' are selected.
        /// </summary>
        private const String TIPO_GASTOS = "GGE";
        /// <summary>
        /// Compared against tipoCosto in readGastoIngresoObra to choose the more permissive GILUCOD
        /// filter.
        /// </summary>
        private const String TIPO_MATERIAL = "MAT";

        /// <summary>
        /// The access object is kept by the base class and reached here as dataBaseAccess by the
        /// methods that run their own queries.
        /// </summary>
        public CosGiolDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Reads every COSGIOL row with no filter or row limit.
        /// </summary>
        public override void read()
        {

            String select = "select * from COSGIOL";

            read(select);
        }

        /// <summary>
        /// Prefix search: a row matches when GIEMP or any of the 37 GIL columns listed below starts
        /// with searchText. A null searchText throws on Length.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String select = "select * from COSGIOL";
            // An empty searchText adds no WHERE clause, so every row qualifies. The first test
            // follows "where" and the rest are joined with OR.
            if (searchText.Length > 0)
            {
                select = select + " where GIEMP like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILPROM like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILPR like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILPAR like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILSUB like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILCTA like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILEMP like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILEJE like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILCONCE like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILTIP like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILOBR like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILCAP like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILDES like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILCOSTO like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILDESCOS like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILZ1 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILZ2 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILZ3 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILZ4 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILINMO like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILRECON like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILAD1 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILAD2 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILAD3 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILAD4 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILALQPRO like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILEFIM like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILSFIM like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILGE1 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILGE2 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILGE3 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILGE4 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILGE5 like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILGP like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILCODG like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILDESG like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILUCOD like '" + Converter.fixString(searchText) + "%'";
                select = select + " or GILINQ like '" + Converter.fixString(searchText) + "%'";
            }
            // A rows value of zero or less leaves the query unlimited. A positive value is passed
            // to DBFormatter.selectTopRows along with the finished query.
            if (rows > 0)
            {
                select = DBFormatter.selectTopRows(select, rows);
            }
            read(select);
        }


        /// <summary>
        /// Consumes the reader to its end. Each row becomes a new CosGiolDataBase that loads its
        /// own columns from the reader's current position and is then added to this container.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                CosGiolDataBase cosgiol = new CosGiolDataBase(dataBaseAccess);
                cosgiol.load(reader);
                Add(cosgiol);
            }
        }

        /// <summary>
        /// Removes every row of COSGIOL, not just the rows held in this container.
        /// </summary>
        public override void truncate()
        {
            String delete = "truncate table COSGIOL";
            truncate(delete);
        }

        /// <summary>
        /// Returns the 'G' lines with GILCOSTO 'OB' for one obra and one GILUCOD, restricted to the
        /// most recent GILFECH among those same lines.
        /// </summary>
        public void readByObraUnitario(String sObra, String sUnitario)
        {
            String select = "select * from COSGIOL";
            select += " WHERE GILCOSTO = 'OB' ";
            select = select + " AND GILOBR ='" + Converter.fixString(sObra) + "'";
            select = select + " AND GILUCOD='" + Converter.fixString(sUnitario) + "'";
            select += " AND GILTIP = 'G' ";
            // The subquery repeats the outer filters, so MAX(GILFECH) is taken over exactly the
            // candidate rows. If several rows share that latest date, all of them are returned.
            select += " AND GILFECH = (SELECT MAX(GILFECH) FROM COSGIOL WHERE GILCOSTO = 'OB' ";
            select = select + " AND GILOBR ='" + Converter.fixString(sObra) + "'";
            select = select + " AND GILUCOD ='" + Converter.fixString(sUnitario) + "'";
            // Largest amounts come first.
            select += " AND GILTIP = 'G') ORDER BY GILIMP DESC ";

            read(select, false);
        }

        /// <summary>
        /// Loads the 'OB' lines of one obra within the date range, filtered by chapter (GILCAP) and
        /// decomposition (GILDES). An empty string, a single space and any other value each select
        /// a different filter.
        /// </summary>
        public void readCosgiolObra(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            // BETWEEN includes both end dates. Lines with a null or zero GILIMP are excluded
            // whatever the other arguments are.
            string select = "SELECT * FROM COSGIOL " +
                " WHERE GILCOSTO = 'OB' " +
                " AND GILOBR ='" + Converter.fixString(sObrCod) + "' AND GILIMP IS NOT NULL AND GILIMP != 0 " +
                " AND GILFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);

            // With a chapter given, a single space means lines with a blank or null GILCAP.
            if (sCapCod != String.Empty)
            {
                if (sCapCod.Equals(" "))
                {
                    select += " AND (GILCAP = ' ' OR GILCAP IS NULL)";
                }
                else if(sDesCod == " ")
                {
                    // A specific chapter with sDesCod equal to a single space needs an exact
                    // GILCAP match.
                    select = select + " AND GILCAP = '" + Converter.fixString(sCapCod) + "'";
                }
                else
                {
                    // Otherwise the chapter acts as a prefix. For example, "01" also matches
                    // "0101" and "0102".
                    select = select + " AND GILCAP LIKE '" + Converter.fixString(sCapCod) + "%'";
                }
            }
            else if(tipoCosto.Equals(TIPO_GASTOS))
            {
                // No chapter and a tipoCosto equal to TIPO_GASTOS: only chapters whose code starts
                // with '#'.
                select = select + " AND GILCAP LIKE '#%'";
            }
            else
            {
                // No chapter and any other tipoCosto: lines whose chapter does not start with '#',
                // is blank or null, or appears in CAPITULO for this obra and sTPreCod without a
                // leading '#'.
                select = select + " AND (GILCAP NOT LIKE '#%' OR GILCAP IS NULL OR GILCAP = ' ' " +
                                        " OR GILCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = COSGIOL.GILOBR " +
                                                                                                    " AND CAPITULO.TPRECOD = '" + Converter.fixString(sTPreCod) + "' " +
                                                                                                    " AND CAPCOD NOT LIKE '#%'))";
            }
            // A single space selects lines with a blank or null GILDES. Any other non-empty value
            // needs an exact match.
            if (sDesCod != String.Empty)
            {
                if (sDesCod.Equals(" "))
                {
                    select += " AND (GILDES = ' ' OR GILDES IS NULL)";
                }
                else
                {
                    select = select + " AND GILDES ='" + Converter.fixString(sDesCod) + "'";
                }
            }
            else
            {
                // With no decomposition given, a line qualifies if GILDES is blank or null, or if
                // it appears in DESCOMP for the line's own obra and chapter under sTPreCod.
                select = select + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = COSGIOL.GILOBR AND DESCOMP.CAPCOD = COSGIOL.GILCAP AND DESCOMP.TPRECOD = '" + Converter.fixString(sTPreCod) + "'))";
            }
            read(select, false);
        }

        /// <summary>
        /// Returns the net amount for one obra over a date range: the sum of 'G' lines minus the
        /// sum of 'I' lines. Both queries apply the same chapter, unit-code and decomposition
        /// filters.
        /// </summary>
        public Decimal readGastoIngresoObra(String sObrCod, String sTPreCod, DateTime fechaIni, DateTime fechaFin, String tipoCosto)
        {
            NotNullDataReader reader = null;
            //Gastos
            Decimal gastos = 0;
            Decimal ingresos = 0;

            // First query: totals the 'G' lines of GILCOSTO 'OB' for the obra in the date range,
            // ignoring null or zero amounts.
            String select = "SELECT SUM(GILIMP) AS COSTOG FROM COSGIOL " +
                " WHERE GILCOSTO = 'OB' " +
                " AND GILOBR ='" + Converter.fixString(sObrCod) + "'" +
                " AND GILTIP = 'G'" +
                " AND GILIMP IS NOT NULL AND GILIMP != 0 " +
                " AND GILFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            // TIPO_GASTOS keeps only '#' chapters and applies no unit-code filter. Any other type
            // gets both the non-'#' chapter filter and a GILUCOD filter.
            if (tipoCosto.Equals(TIPO_GASTOS))
            {
                select = select + " AND GILCAP LIKE '#%'";
            }
            else
            {
                select = select + " AND (GILCAP NOT LIKE '#%' OR GILCAP IS NULL OR GILCAP = ' ' " +
                                        " OR GILCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = COSGIOL.GILOBR " +
                                                                                                    " AND CAPITULO.TPRECOD = '" + Converter.fixString(sTPreCod) + "' " +
                                                                                                    " AND CAPCOD NOT LIKE '#%')) "; 
                // For TIPO_MATERIAL a line counts if it has no unit code, or its unit code has no
                // PARUNIT entry for this obra and sTPreCod, or that entry's PARUNITIP equals
                // tipoCosto.
                if(tipoCosto.Equals(TIPO_MATERIAL))
                {
                    select = select + " AND ( GILUCOD IS NULL OR GILUCOD = ' ' OR  " +
                                            " (GILUCOD IS NOT NULL AND GILUCOD NOT IN (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSGIOL.GILOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSGIOL.GILUCOD )) " +
                                            " OR (GILUCOD IS NOT NULL AND GILUCOD in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSGIOL.GILOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSGIOL.GILUCOD AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))) ";
                }
                else
                {
                    // For other types a line counts only when its unit code has a PARUNIT entry
                    // for this obra and sTPreCod whose PARUNITIP equals tipoCosto.
                    select = select + " AND (GILUCOD IS NOT NULL AND GILUCOD in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSGIOL.GILOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSGIOL.GILUCOD AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))";
                }
            }
            // Same decomposition rule as readCosgiolObra with no sDesCod: blank, null, or listed
            // in DESCOMP for the line's obra, chapter and sTPreCod.
            select = select + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = COSGIOL.GILOBR AND DESCOMP.CAPCOD = COSGIOL.GILCAP AND DESCOMP.TPRECOD = '" + Converter.fixString(sTPreCod) + "'))";

            reader = dataBaseAccess.executeQuery(select, false);
            // The aggregate returns one row. If Read finds none, gastos stays at zero.
            if (reader.Read())
            {
                gastos = reader.GetDecimal("COSTOG");
            }
            if (reader != null)
            {
                reader.Close();
            }

            // Second query: the same filters applied to 'I' lines, with the sum negated in SQL so
            // it can simply be added to gastos.
            select = "SELECT SUM(GILIMP) * (-1) AS COSTOI FROM COSGIOL " +
                " WHERE GILCOSTO = 'OB' " +
                " AND GILOBR ='" + Converter.fixString(sObrCod) + "'" +
                " AND GILTIP = 'I'" +
                " AND GILIMP IS NOT NULL AND GILIMP != 0 " +
                " AND GILFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
             if (tipoCosto.Equals(TIPO_GASTOS))
             {
                 select = select + " AND GILCAP LIKE '#%'";
             }
             else
             {
                 select = select + " AND (GILCAP NOT LIKE '#%' OR GILCAP IS NULL OR GILCAP = ' ' " +
                                         " OR GILCAP in (Select distinct CAPCOD FROM CAPITULO WHERE CAPITULO.OBRCOD = COSGIOL.GILOBR " +
                                                                                                     " AND CAPITULO.TPRECOD = '" + Converter.fixString(sTPreCod) + "' " +
                                                                                                     " AND CAPCOD NOT LIKE '#%')) ";
                 if (tipoCosto.Equals(TIPO_MATERIAL))
                 {
                     select = select + " AND ( GILUCOD IS NULL OR GILUCOD = ' ' OR  " +
                                             " (GILUCOD IS NOT NULL AND GILUCOD NOT IN (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSGIOL.GILOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSGIOL.GILUCOD )) " +
                                             " OR (GILUCOD IS NOT NULL AND GILUCOD in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSGIOL.GILOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSGIOL.GILUCOD AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))) ";
                 }
                 else
                 {
                     select = select + " AND (GILUCOD IS NOT NULL AND GILUCOD in (SELECT PARUNICOD FROM PARUNIT WHERE PARUNIT.OBRCOD = COSGIOL.GILOBR AND PARUNIT.TPRECOD = '" + Converter.fixString(sTPreCod) + "' AND PARUNIT.PARUNICOD = COSGIOL.GILUCOD AND PARUNIT.PARUNITIP = '" + Converter.fixString(tipoCosto) + "' ))";
                 }
            }
            select = select + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct PARDESCOD FROM DESCOMP WHERE DESCOMP.OBRCOD = COSGIOL.GILOBR AND DESCOMP.CAPCOD = COSGIOL.GILCAP AND DESCOMP.TPRECOD = '" + Converter.fixString(sTPreCod) + "'))";

            reader = dataBaseAccess.executeQuery(select, false);
            if (reader.Read())
            {
                ingresos = reader.GetDecimal("COSTOI");
            }
            if (reader != null)
            {
                reader.Close();
            }

            // Example: 'G' lines of 150 and 50 and one 'I' line of 30 give gastos 200 and ingresos
            // -30, so the method returns 170.
            return (gastos + ingresos);
        }


        /// <summary>
        /// Collects summary rows for every GILCOSTO type by calling the per-type overload with no
        /// center code.
        /// </summary>
        public ArrayList readGastosEIngresos(DateTime fechaIni, DateTime fechaFin, Boolean bContabilizados, string empresaCC)
        {
            try
            {
                // Results are appended in a fixed order: OB, PR, GI, GE, GP, CC, and finally the
                // single-space type. Callers receive the rows in that sequence.
                ArrayList gastoEIngresosCC = new ArrayList();
                ArrayList tmpGastoEIngresosCC;
                //OB
                tmpGastoEIngresosCC = readGastosEIngresos("OB", String.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                gastoEIngresosCC.AddRange(tmpGastoEIngresosCC);
                //PR
                tmpGastoEIngresosCC = readGastosEIngresos("PR", String.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                gastoEIngresosCC.AddRange(tmpGastoEIngresosCC);

                //GI
                tmpGastoEIngresosCC = readGastosEIngresos("GI", String.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                gastoEIngresosCC.AddRange(tmpGastoEIngresosCC);

                //GE
                tmpGastoEIngresosCC = readGastosEIngresos("GE", String.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                gastoEIngresosCC.AddRange(tmpGastoEIngresosCC);

                //GP
                tmpGastoEIngresosCC = readGastosEIngresos("GP", String.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                gastoEIngresosCC.AddRange(tmpGastoEIngresosCC);

                //CC
                tmpGastoEIngresosCC = readGastosEIngresos("CC", String.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                gastoEIngresosCC.AddRange(tmpGastoEIngresosCC);

                //Sin costos
                tmpGastoEIngresosCC = readGastosEIngresos(" ", String.Empty, fechaIni, fechaFin, bContabilizados, empresaCC);
                // The single-space type gathers lines with no cost center; its rows carry ' ' as
                // TIPO and an empty CENTRO.
                gastoEIngresosCC.AddRange(tmpGastoEIngresosCC);

                // All exceptions are rethrown below as PersistenceException, with the original
                // kept as the inner exception.
                return gastoEIngresosCC;
            }
            catch (SqlException ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + ex.Message, ex);
            }
            catch (DataException ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas>  : " + ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readFacturasGlobalesYDetalladas> : " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds one summary query per GILCOSTO type, joining each line to its COSGIOC header. The
        /// result has one row per center, company and account, or one per company and account for
        /// the single-space type. Each row holds the account description and the net balance. An
        /// empty codCentroCostos includes every center.
        /// </summary>
        public ArrayList readGastosEIngresos(String tipoCentroCostos, String codCentroCostos, DateTime fechaIni, DateTime fechaFin, Boolean bContabilizados, string empresaCC) 
        {
            NotNullDataReader reader = null;

            try
            {
                String select = String.Empty;
                // The first switch picks the column that identifies the center for each type:
                // GILOBR, GILPROM, GILINMO, GILGE1, GILAD1 or GILGPT. The select list ends with
                // "FROM " so the join below completes it.
                switch (tipoCentroCostos)
                {
                    case "OB":
                        // DESCRIPCION comes from PLANCTAS for the line's company and account,
                        // using the highest EJCOD in which that account exists. SALDO sums 'G'
                        // amounts and subtracts 'I' amounts. Other GILTIP values give NULL from
                        // DECODE, and SUM skips them. Example: G 200 and I 50 give SALDO 150.
                        select += "SELECT COSGIOL.GILCOSTO TIPO, TRIM(COSGIOL.GILOBR) CENTRO, COSGIOL.GIEMP EMPRESA, COSGIOL.GILCTA CUENTA, " +
                        " ( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP " +
                            " AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP AND CTACOD = COSGIOL.GILCTA ) " +
                            " AND CTACOD = COSGIOL.GILCTA " +
                        " ) DESCRIPCION, " + 
                        " SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) SALDO " +
                        " FROM ";
                        break;
                    case "PR":
                        select += "SELECT COSGIOL.GILCOSTO TIPO, TRIM(COSGIOL.GILPROM) CENTRO, COSGIOL.GIEMP EMPRESA, COSGIOL.GILCTA CUENTA, " +
                        " ( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP " +
                            " AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP AND CTACOD = COSGIOL.GILCTA ) " +
                            " AND CTACOD = COSGIOL.GILCTA " +
                        " ) DESCRIPCION, " + 
                        " SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) SALDO " + 
                        " FROM ";
                        break;
                    case "GI":
                        select += "SELECT COSGIOL.GILCOSTO TIPO, TRIM(COSGIOL.GILINMO) CENTRO, COSGIOL.GIEMP EMPRESA, COSGIOL.GILCTA CUENTA, " +
                        " ( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP " +
                            " AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP AND CTACOD = COSGIOL.GILCTA ) " +
                            " AND CTACOD = COSGIOL.GILCTA " +
                        " ) DESCRIPCION, " + 
                        " SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) SALDO " + 
                        " FROM ";
                        break;
                    case "GE":
                        select += "SELECT COSGIOL.GILCOSTO TIPO, TRIM(COSGIOL.GILGE1) CENTRO, COSGIOL.GIEMP EMPRESA, COSGIOL.GILCTA CUENTA, " +
                        " ( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP " +
                            " AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP AND CTACOD = COSGIOL.GILCTA ) " +
                            " AND CTACOD = COSGIOL.GILCTA " +
                        " ) DESCRIPCION, " + 
                        " SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) SALDO " + 
                        " FROM ";
                        break;
                    case "CC":
                        select += "SELECT COSGIOL.GILCOSTO TIPO, TRIM(COSGIOL.GILAD1) CENTRO, COSGIOL.GIEMP EMPRESA, COSGIOL.GILCTA CUENTA, " +
                        " ( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP " +
                            " AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP AND CTACOD = COSGIOL.GILCTA ) " +
                            " AND CTACOD = COSGIOL.GILCTA " +
                        " ) DESCRIPCION, " + 
                        " SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) SALDO " + 
                        " FROM ";
                        break;
                    case "GP":
                        select += "SELECT COSGIOL.GILCOSTO TIPO, TRIM(COSGIOL.GILGPT) CENTRO, COSGIOL.GIEMP EMPRESA, COSGIOL.GILCTA CUENTA, " +
                        " ( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP " +
                            " AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP AND CTACOD = COSGIOL.GILCTA ) " +
                            " AND CTACOD = COSGIOL.GILCTA " +
                        " ) DESCRIPCION, " +
                        " SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) SALDO " +
                        " FROM ";
                        break;
                    // The single-space type has no center column, so TIPO and CENTRO are constants
                    // and the grouping drops GILCOSTO and the center.
                    case " ":
                        select += "SELECT ' ' TIPO, '' CENTRO, COSGIOL.GIEMP EMPRESA, COSGIOL.GILCTA CUENTA, " +
                        " ( SELECT CTADES FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP " +
                            " AND EJCOD = ( SELECT MAX(EJCOD) FROM PLANCTAS WHERE EMIBCOD = COSGIOL.GIEMP AND CTACOD = COSGIOL.GILCTA ) " +
                            " AND CTACOD = COSGIOL.GILCTA " +
                        " ) DESCRIPCION, " +
                        " SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) SALDO " +
                        " FROM ";
                        break;
                }
                // Lines are matched to their header by company and counter (GIEMP, GICONT). The
                // date and company filters below apply to the header's columns.
                select = select + "COSGIOL INNER JOIN COSGIOC ON (COSGIOL.GIEMP = COSGIOC.GIEMP AND COSGIOL.GICONT = COSGIOC.GICONT) " +
                                    " WHERE COSGIOL.GILCOSTO = '" + Converter.fixString(tipoCentroCostos) + "' ";
                // empresaCC is a comma-separated list of companies, turned into an IN list by
                // toInList. An empty string applies no company filter.
                if (!empresaCC.Equals(string.Empty))
                {
                    select = select + " AND COSGIOC.GIEMP IN (" + toInList(empresaCC) + ")";
                }
                // bContabilizados chooses the header date used for the range: GIFECC with
                // '01/01/0001' excluded when true, otherwise GIFECH.
                if (bContabilizados)
                {
                    select = select + " AND COSGIOC.GIFECC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin) + " AND COSGIOC.GIFECC <> '01/01/0001' ";
                }
                else
                {
                    select = select + " AND COSGIOC.GIFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
                }

                // The center filter must be appended before the GROUP BY. Each case adds both in
                // that order, grouping by the same center column chosen in the first switch.
                switch (tipoCentroCostos)
                {
                    case "OB":
                        if (!codCentroCostos.Equals(String.Empty))
                        {
                            select = select + " AND COSGIOL.GILOBR = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        select += " GROUP BY COSGIOL.GILCOSTO, COSGIOL.GILOBR, COSGIOL.GIEMP, COSGIOL.GILCTA";
                        break;
                    case "PR":
                        if (!codCentroCostos.Equals(String.Empty))
                        {
                            select = select + " AND COSGIOL.GILPROM = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        select += " GROUP BY COSGIOL.GILCOSTO, COSGIOL.GILPROM, COSGIOL.GIEMP, COSGIOL.GILCTA";
                        break;
                    case "GI":
                        if (!codCentroCostos.Equals(String.Empty))
                        {
                            select = select + " AND COSGIOL.GILINMO = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        select += " GROUP BY COSGIOL.GILCOSTO, COSGIOL.GILINMO, COSGIOL.GIEMP, COSGIOL.GILCTA";
                        break;
                    case "GE":
                        if (!codCentroCostos.Equals(String.Empty))
                        {
                            select = select + " AND COSGIOL.GILGE1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        select += " GROUP BY COSGIOL.GILCOSTO, COSGIOL.GILGE1, COSGIOL.GIEMP, COSGIOL.GILCTA";
                        break;
                    case "CC":
                        if (!codCentroCostos.Equals(String.Empty))
                        {
                            select = select + " AND COSGIOL.GILAD1 = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        select += " GROUP BY COSGIOL.GILCOSTO, COSGIOL.GILAD1, COSGIOL.GIEMP, COSGIOL.GILCTA";
                        break;
                    case "GP":
                        if (!codCentroCostos.Equals(String.Empty))
                        {
                            select = select + " AND COSGIOL.GILGPT = '" + Converter.fixString(codCentroCostos) + "' ";
                        }
                        select += " GROUP BY COSGIOL.GILCOSTO, COSGIOL.GILGPT, COSGIOL.GIEMP, COSGIOL.GILCTA";
                        break;
                    // codCentroCostos is not used for the single-space type.
                    case " ":
                        select += " GROUP BY COSGIOL.GIEMP, COSGIOL.GILCTA";
                        break;
                }

                // Unlike the other reads, this call passes no second argument to executeQuery.
                reader = dataBaseAccess.executeQuery(select);

                ArrayList registros = new ArrayList();
                while (reader.Read())
                {
                    // Each result row is a six-element string array in this order: type, center,
                    // company, account, description, and the balance formatted with decimal
                    // ToString.
                    string[] fila = new string[6];
                    fila[0] = reader.GetString("TIPO");
                    fila[1] = reader.GetString("CENTRO");
                    fila[2] = reader.GetString("EMPRESA");
                    fila[3] = reader.GetString("CUENTA");
                    fila[4] = reader.GetString("DESCRIPCION");
                    fila[5] = reader.GetDecimal("SALDO").ToString();
                    registros.Add(fila);
                }
                return registros;
            }
            catch (SqlException ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readGastosEIngresos> : " + ex.Message, ex);
            }
            catch (DataException ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readGastosEIngresos>  : " + ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error in class " + GetType().Name + "<readGastosEIngresos> : " + ex.Message, ex);
            }
            finally
            {
                // The reader is closed whether the loop completes or an exception is wrapped and
                // rethrown.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Turns a comma-separated list into SQL IN-list text. Unquoted integers are written as
        /// numbers, and every other item is written between single quotes after
        /// Converter.fixString.
        /// </summary>
        private static String toInList(String valores)
        {
            StringBuilder lista = new StringBuilder();
            foreach (String item in valores.Split(','))
            {
                String valor = item.Trim();
                // An item counts as quoted only if it is at least two characters long and both
                // starts and ends with a single quote, so "'" alone stays unquoted.
                bool entreComillas = valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'");
                if (entreComillas)
                {
                    // The outer quotes are removed and doubled quotes inside become single ones;
                    // fixString is applied to the result further down.
                    valor = valor.Substring(1, valor.Length - 2).Replace("''", "'");
                }
                if (lista.Length > 0)
                {
                    lista.Append(",");
                }
                long numero;
                // Quoted items are always written quoted, even when numeric. For example, "7, '7'"
                // becomes 7,'7'. An unquoted "007" parses to 7 and is written as 7.
                if (!entreComillas && valor.Length > 0 && Int64.TryParse(valor, out numero))
                {
                    lista.Append(numero.ToString());
                }
                else
                {
                    lista.Append("'").Append(Converter.fixString(valor)).Append("'");
                }
            }
            return lista.ToString();
        }

        /// <summary>
        /// Deletes every line of the document with this company and counter, however many there
        /// are.
        /// </summary>
        public void delete(String sEmpresa, int iContador)
        {
            String delete =
                "DELETE FROM COSGIOL WHERE GIEMP = '" + Converter.fixString(sEmpresa) + "' AND GICONT = " + NumberUtil.toString(iContador);
            base.delete(delete);
        }

        public int getGastoIngresoSec(String empresa, int codigo)
        {
            NotNullDataReader reader = null;
            int iSec = 0;

            try
            {
                String select = " select Max(GILCONT) FROM COSGIOL where GIEMP = '" + Converter.fixString(empresa) + "' and GICONT = " + NumberUtil.toString(codigo);
                reader = dataBaseAccess.executeQuery(select);
                while (reader.Read())
                {
                    // The aggregate yields at most one row, so the loop assigns iSec at most once.
                    iSec = reader.GetInt32(0) + 1;
                }
            }
            catch (SqlException ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <getGastoIngresoSec> : " + ex.Message, ex);
            }
            catch (DataException ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <getGastoIngresoSec> : " + ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + "<getGastoIngresoSec> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return iSec;
        }

        /// <summary>
        /// Loads all lines of the given company whose GICONT is in aNomina. Each entry is converted
        /// with Convert.ToInt64, so a non-numeric entry throws FormatException before any query
        /// runs.
        /// </summary>
        public void readGastoIngresoNomina(String sEmpresa, String[] aNomina)
        {
            String select = "SELECT * FROM COSGIOL WHERE GIEMP = '" + Converter.fixString(sEmpresa) + "' AND GICONT IN (";
            for (int i = 0; i < aNomina.Length; i++)
            {
                select += System.Convert.ToInt64(aNomina[i]) + ",";
            }
            // Drops the comma appended after the last number. For example, {"12","7"} builds "IN
            // (12,7," and becomes "IN (12,7)".
            select = select.Substring(0, select.Length - 1);
            select += ")";

            read(select);
        }


        /// <summary>
        /// Loads GILCOSTO 'GE' lines whose first and second structure levels (GILGE1, GILGE2) both
        /// match exactly and whose GILFECH falls within the inclusive range.
        /// </summary>
        public void readCostoEstructuraN2(String codN1, String codN2, DateTime fechaIni, DateTime fechaFin)
        {
            String select = "SELECT * FROM COSGIOL " +
                " WHERE GILCOSTO = 'GE' " +
                " AND GILGE1 ='" + Converter.fixString(codN1) + "'" +
                " AND GILGE2 ='" + Converter.fixString(codN2) + "'" +
                " AND GILFECH BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaIni) + " AND " + DateUtil.getCompleteDateRepresentation(fechaFin);
            read(select);
        }
    }
}
