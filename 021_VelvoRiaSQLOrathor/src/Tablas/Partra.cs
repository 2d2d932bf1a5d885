/*
 * Maintains the PARTRA and INTWINLA tables. The three Construir methods alter PARTRA's columns.
 * ArmarDataSet totals PARTRA entries per worker of a company over a date range into amounts by
 * hour and unit type, and ArmarDataSetParaModificar reads INTWINLA rows already stored with state
 * GENERADO. InsertUpdateInToIntwla writes one total row back, updating the INTWINLA row with the
 * same date, worker and company or inserting one. MarcarProcesoRegEnPaTra stamps PLIQUIDADO, the
 * column ArmarDataSet filters on. Every statement is built as Oracle SQL text through the
 * objBBDD.SQL helpers and run on the BBDD passed in.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Partra
    {
        /// <summary>
        /// Adds PLIQUIDADO and PHORPRECTR to PARTRA, the columns ArmarDataSet and
        /// MarcarProcesoRegEnPaTra use. Statements run one at a time in array order. The first
        /// failure stops the loop and is logged and rethrown, and columns added before it stay in
        /// place. A second run fails on the first ALTER, since Oracle rejects adding a column that
        /// already exists.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            try
            {
                string[] saQuerys ={"ALTER TABLE PARTRA ADD PLIQUIDADO DATE ",
                "ALTER TABLE PARTRA ADD PHORPRECTR  NUMBER(17,2)"};
                foreach (string sQuery in saQuerys)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla PARTRA: " + ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Adds five more PARTRA columns: two CHAR(5), one NUMBER(15,6), one DATE and one
        /// NUMBER(17,2). They run in order as in Construir and stop at the first failing statement,
        /// which is logged and rethrown with the earlier columns already added.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] saQuerys ={"ALTER TABLE PARTRA ADD PMONCODO CHAR(5)",
                "ALTER TABLE PARTRA ADD PTCAMBIO NUMBER(15,6)",
                "ALTER TABLE PARTRA ADD PFECTCAMBIO DATE",
                "ALTER TABLE PARTRA ADD PHORPRECO NUMBER(17,2)",
                "ALTER TABLE PARTRA ADD PMONCODD CHAR(5)"};
                foreach (string sQuery in saQuerys)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla Partra");
                throw ex;
            }
        }
        /// <summary>
        /// Changes the type of PARTRA.PInt to NUMBER(10) with a single MODIFY; any database error
        /// is logged and rethrown.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string[] saQuerys ={"ALTER TABLE PARTRA MODIFY PInt NUMBER(10)"};
            try
            {
                foreach (string sQuery in saQuerys)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla Partra");
                throw ex;
            }
        }
        /// <summary>
        /// Returns a DataSet whose one table, Patra, has a row per worker of IdEmpresa, ordered by
        /// company. WLAfecha is FHasta as text in the current culture's short date format. DIEFORM,
        /// KMFORM and CON1FORM to CON10FORM come from the worker's INTWINLA row with the latest
        /// WLAFECHA for that company. Because this is a left join, a worker with no INTWINLA row
        /// still appears, with those columns null. WLADIETAS, WLAKILMS and WLAConc1 to WLAConc10
        /// are always NULL here and carry the same names that ArmarDataSetParaModificar returns.
        /// </summary>
        public static DataSet ArmarDataSet(DateTime FDesde, DateTime FHasta, String IdEmpresa, BBDD objBBDD)
        {
            DataSet dsPatra = new DataSet();
            //Creo el DataTable con la que trae la cabecera de los partes
            DataTable dtPatra = new DataTable("Patra");
            // A0 joins PARTRA to TRABAJA1 for the company, the inclusive date range and the
            // NuloFecha filters. A1 sums hours per worker, PTiphor, PTipUni, price and day. A2
            // puts price × hours into exactly one column chosen by the codes. The outer query sums
            // per worker. For example, PTiphor 'E' and PTipUni 'HO' at 12.50 with 3 and 5 hours on
            // one day give 8 hours and HExtras 100.00. Hour columns also need PTipUni 'HO'. A NULL
            // PHorPrecTR is decoded to 0, so it adds nothing. Dias counts distinct PFECH values,
            // so two entries on one day count once.
            string sSQL = "SELECT '" + FHasta.ToShortDateString() + "' as WLAfecha, WLAEmp, Codigo, Nombre, count(distinct Dias) AS Dias, " +
                "SUM(HNormales) AS HNormales, SUM(HExtras) AS HExtras, SUM(HFestivas) AS HFestivas, " +
                "SUM(HNocturnas) AS HNocturnas, SUM(Dietas) AS Dietas, SUM(MediasDietas) AS MediasDietas, " +
                "SUM(DietasExtranjero) AS DietasExtranjero, SUM(Km) AS Km, SUM(Gastos) AS Gastos , " +
                "SUM(Unidades) AS Unidades, NULL AS WLADIETAS, A3.DIEFORM, NULL AS WLAKILMS, A3.KMFORM, " +
                "NULL AS WLAConc1, A3.CON1FORM, NULL AS WLAConc2, A3.CON2FORM, NULL AS WLAConc3, A3.CON3FORM, " +
                "NULL AS WLAConc4, A3.CON4FORM, NULL AS WLAConc5, A3.CON5FORM, NULL AS WLAConc6, A3.CON6FORM, " +
                "NULL AS WLAConc7, A3.CON7FORM, NULL AS WLAConc8, A3.CON8FORM, NULL AS WLAConc9, A3.CON9FORM, " +
                "NULL AS WLAConc10, A3.CON10FORM " +
                "FROM ( " +
                "SELECT A1.TraEmp AS WLAEmp, A1.TraOrden AS Codigo, A1.Dias, (TD.TraNom||''||TD.TraAp1||''||TD.TraAp2) AS Nombre, " +
                " CASE WHEN A1.PTiphor = " + objBBDD.SQL.TratarCadena("N") + " and A1.PTipUni =  'HO' THEN A1.PHorPrecTR * A1.HorasTotales ELSE 0 END as HNormales, " +
                " CASE WHEN A1.PTiphor = " + objBBDD.SQL.TratarCadena("E") + " and A1.PTipUni =  'HO' THEN A1.PHorPrecTR * A1.HorasTotales ELSE 0 END as HExtras, " +
                " CASE WHEN A1.PTiphor = " + objBBDD.SQL.TratarCadena("F") + " and A1.PTipUni =  'HO' THEN A1.PHorPrecTR * A1.HorasTotales ELSE 0 END as HFestivas, " +
                " CASE WHEN A1.PTiphor = " + objBBDD.SQL.TratarCadena("O") + " and A1.PTipUni =  'HO' THEN A1.PHorPrecTR * A1.HorasTotales ELSE 0 END as HNocturnas, " +
                " CASE WHEN A1.PTipUni = " + objBBDD.SQL.TratarCadena("DI") + " THEN (A1.PHorPrecTR * A1.HorasTotales) ELSE 0 END as Dietas, " +
                " CASE WHEN A1.PTipUni = " + objBBDD.SQL.TratarCadena("MD") + " THEN (A1.PHorPrecTR * A1.HorasTotales) ELSE 0 END as MediasDietas, " +
                " CASE WHEN A1.PTipUni = " + objBBDD.SQL.TratarCadena("DE") + " THEN (A1.PHorPrecTR * A1.HorasTotales) ELSE 0 END as DietasExtranjero, " +
                " CASE WHEN A1.PTipUni = " + objBBDD.SQL.TratarCadena("KI") + " THEN (A1.PHorPrecTR * A1.HorasTotales) ELSE 0 END as Km, " +
                " CASE WHEN A1.PTipUni = " + objBBDD.SQL.TratarCadena("OG") + " THEN (A1.PHorPrecTR * A1.HorasTotales) ELSE 0 END as Gastos, " +
                " CASE WHEN A1.PTipUni = " + objBBDD.SQL.TratarCadena("UD") + " THEN (A1.PHorPrecTR * A1.HorasTotales) ELSE 0 END as Unidades " +
                " FROM(" +
                "SELECT TraEmp, TraOrden, PTiphor, PTipUni, decode(PHorPrecTR, null, 0, PHorPrecTR) as PHorPrecTR, Dias, SUM(HorasTotales) AS HorasTotales " +
                "FROM(" +
                "SELECT T1.TraEmp, P.TraOrden, P.PTiphor, P.PTipUni, P.PHoras AS HorasTotales, P.PFECH AS Dias, P.PHorPrecTR " +
                "FROM PARTRA P, TRABAJA1 T1 " +
                "WHERE P.TraOrden = T1.TraOrden " +
                " AND " + objBBDD.SQL.TratarCadena("T1.TraEmp", IdEmpresa) +
                "AND " + objBBDD.SQL.NuloFecha("T1.TRAFEBA") +
                "AND P.Pfech >= " + objBBDD.SQL.TratarFecha(FDesde) +
                "AND P.Pfech <= " + objBBDD.SQL.TratarFecha(FHasta) +
                "AND " + objBBDD.SQL.NuloFecha("P.PLiquidado") + " )A0 " +
                "GROUP BY TraEmp, TraOrden, PTiphor, PTipUni, PHorPrecTR, Dias " +
                ") A1 " +
                "INNER JOIN TRABAJAD TD ON A1.TraOrden = TD.TraOrden " +
                ")A2 " +
                "left outer join (selecT wlaemibcod, wlatraord, DIEFORM, KMFORM, CON1FORM, CON2FORM, CON3FORM, CON4FORM, CON5FORM, CON6FORM, CON7FORM, CON8FORM, CON9FORM, CON10FORM from intwinla " +
                "where (wlaemibcod, wlatraord, wlafecha ) in (select wlaemibcod, wlatraord, max(wlafecha) from intwinla where " +
                objBBDD.SQL.TratarCadena("WLAEMIBCOD", IdEmpresa) + " group by wlaemibcod, wlatraord) )  " +
                "A3 ON A3.WLAEMIBCOD = A2.WLAEMP AND A3.WLATRAORD = A2.CODIGO " +
                "GROUP BY WLAEmp, Codigo, Nombre, DIEFORM, KMFORM,  CON1FORM, CON2FORM, CON3FORM, CON4FORM, CON5FORM, CON6FORM, CON7FORM, CON8FORM, CON9FORM, CON10FORM  ORDER BY WLAEmp";
            objBBDD.CargarDataTable(dtPatra, sSQL);
            dsPatra.Tables.Add(dtPatra);
            return dsPatra;
        }
        /// <summary>
        /// Reads INTWINLA rows for IdEmpresa with WLAESTADO 'GENERADO' and WLAFECHA between FDesde
        /// and FHasta inclusive, ordered by worker code. Stored totals are renamed to the column
        /// names ArmarDataSet produces. Nothing is summed here and PARTRA is not read.
        /// </summary>
        public static DataSet ArmarDataSetParaModificar(DateTime FDesde, DateTime FHasta, String IdEmpresa, BBDD objBBDD)
        {
            DataSet dsPatra = new DataSet();
            //Creo el DataTable con la que trae la cabecera de los partes
            DataTable dtPatra = new DataTable("patra");
            string sSQL = "SELECT WLATRAORD AS Codigo, WLATRANOM AS Nombre, WLADIAS AS Dias, WLATOTUNI AS Unidades, " +
                "WLATOTHN AS HNormales, WLATotHE AS HExtras, WLATOTHF AS HFestivas, WLATotHNo AS HNocturnas, WLATOTDI AS Dietas, WLATOTMD AS MediasDietas, " +
                "WLATOTDE AS DietasExtranjero, WLATotKi AS Km, WLATotOG AS Gastos, WLATotUni AS Unidades, WLADIETAS, DIEFORM, WLAKILMS, KMFORM, WLACONC1, CON1FORM, WLACONC2, CON2FORM, " +
                "WLACONC3, CON3FORM, WLACONC4, CON4FORM, WLACONC5, CON5FORM, WLACONC6, CON6FORM, WLACONC7, CON7FORM, " +
                "WLACONC8, CON8FORM, WLACONC9, CON9FORM, WLACONC10, CON10FORM, WLAfecha FROM INTWINLA WHERE " +
                objBBDD.SQL.TratarCadena("WLAEMIBCOD", IdEmpresa) +
                "AND WLAESTADO = 'GENERADO' AND WLAFECHA >= " + objBBDD.SQL.TratarFecha(FDesde) +
                "AND WLAFECHA <= " + objBBDD.SQL.TratarFecha(FHasta) +
                " ORDER BY Codigo";
            objBBDD.CargarDataTable(dtPatra, sSQL);
            dsPatra.Tables.Add(dtPatra);
            return dsPatra;
        }
        /// <summary>
        /// Sets PLIQUIDADO to FLiquidado using the same company, TRABAJA1.TRAFEBA and date filters
        /// as ArmarDataSet, but without its PLiquidado filter, so rows already stamped get the new
        /// date too. The IN list matches on the (PFECH, TRAORDEN) pair only, so every PARTRA row of
        /// a matched worker on a matched date is stamped. ArmarDataSet applies the NuloFecha filter
        /// to this column, so the stamp decides what that filter sees on later runs over the range.
        /// </summary>
        public static void MarcarProcesoRegEnPaTra(DateTime FDesde, DateTime FHasta, DateTime FLiquidado, String IdEmpresa, BBDD objBBDD)
        {
            string sSQL = "UPDATE PARTRA SET PLIQUIDADO = " + objBBDD.SQL.TratarFecha(FLiquidado) +
                " WHERE (PFECH, TRAORDEN) IN (SELECT P.Pfech, P.TraOrden " +
                "FROM PARTRA P, TRABAJA1 T1 " +
                "WHERE P.TraOrden = T1.TraOrden " +
                " AND " + objBBDD.SQL.TratarCadena("T1.TraEmp", IdEmpresa) +
                "AND " + objBBDD.SQL.NuloFecha("T1.TRAFEBA") +
                "AND P.Pfech >= " + objBBDD.SQL.TratarFecha(FDesde) +
                "AND P.Pfech <= " + objBBDD.SQL.TratarFecha(FHasta) +
                ")";
            // The affected row count is discarded, so callers cannot tell from this method whether
            // any row was stamped.
            objBBDD.ExecuteNonQuery(sSQL);
        }
        /// <summary>
        /// Writes one worker's totals to INTWINLA, keyed by date, worker code and company. When
        /// ExisteInIntwla finds that key, only the WLADIETAS, WLAKILMS and WLACONC1 to WLACONC10
        /// amounts and their formula texts go to UpdateIntwla. In that case the name, days, hour
        /// and unit totals and sWLAESTADO are ignored and the stored values stay. Otherwise every
        /// argument goes into a new row. Returns true when the chosen statement affected at least
        /// one row.
        /// </summary>
        public static Boolean InsertUpdateInToIntwla(DateTime dWLAfecha, Int64 iWLATraOrd,
            String sWLAEMIBCOD, String sWLATraNom, Int64 iWLADias,
            Decimal iWLATotHN, Decimal iWLATotHE, Decimal iWLATotHF, Decimal iWLATotHNo,
            Decimal iWLATotDi, Decimal iWLATotMD, Decimal iWLATotDE, Decimal iWLATotKi,
            Decimal iWLATotOG, Decimal iWLATotUni, String sWLAESTADO, Decimal? iWLADIETA, String sDIEFORM,
            Decimal? iWLAKM, String sWLAKMF,
            Decimal? iWLACONC1, String sCON1FORM,
            Decimal? iWLACONC2, String sCON2FORM,
            Decimal? iWLACONC3, String sCON3FORM,
            Decimal? iWLACONC4, String sCON4FORM,
            Decimal? iWLACONC5, String sCON5FORM,
            Decimal? iWLACONC6, String sCON6FORM,
            Decimal? iWLACONC7, String sCON7FORM,
            Decimal? iWLACONC8, String sCON8FORM,
            Decimal? iWLACONC9, String sCON9FORM,
            Decimal? iWLACONC10, String sCON10FORM, BBDD objBBDD)
        {
            if (ExisteInIntwla(dWLAfecha, iWLATraOrd, sWLAEMIBCOD, objBBDD))
            {

                return UpdateIntwla(dWLAfecha, iWLATraOrd, sWLAEMIBCOD, iWLADIETA, sDIEFORM, iWLAKM, sWLAKMF,
                    iWLACONC1, sCON1FORM, iWLACONC2, sCON2FORM, iWLACONC3, sCON3FORM,
                    iWLACONC4, sCON4FORM, iWLACONC5, sCON5FORM, iWLACONC6, sCON6FORM,
                    iWLACONC7, sCON7FORM, iWLACONC8, sCON8FORM, iWLACONC9, sCON9FORM,
                    iWLACONC10, sCON10FORM, objBBDD);
            }
            else
            {
                return InsertLineaIntoIntwla(dWLAfecha, iWLATraOrd, sWLAEMIBCOD, sWLATraNom, iWLADias,
                    iWLATotHN, iWLATotHE, iWLATotHF, iWLATotHNo, iWLATotDi, iWLATotMD, iWLATotDE, iWLATotKi,
                    iWLATotOG, iWLATotUni, sWLAESTADO, iWLADIETA, sDIEFORM,
                    iWLAKM, sWLAKMF,
                    iWLACONC1, sCON1FORM,
                    iWLACONC2, sCON2FORM,
                    iWLACONC3, sCON3FORM,
                    iWLACONC4, sCON4FORM,
                    iWLACONC5, sCON5FORM,
                    iWLACONC6, sCON6FORM,
                    iWLACONC7, sCON7FORM,
                    iWLACONC8, sCON8FORM,
                    iWLACONC9, sCON9FORM,
                    iWLACONC10, sCON10FORM, objBBDD);
            }
        }
        /// <summary>
        /// Counts INTWINLA rows with this WLAfecha, WLATRAORD and WLAEMIBCOD. Any count above zero,
        /// including two or more duplicates, counts as existing.
        /// </summary>
        private static bool ExisteInIntwla(DateTime dWLAfecha, Int64 iWLATraOrd, String sWLAEMIBCOD, BBDD objBBDD)
        {
            string sQuery = "SELECT COUNT(*) FROM INTWINLA WHERE " + objBBDD.SQL.TratarFecha("WLAfecha", dWLAfecha) + " AND" +
                objBBDD.SQL.TratarNumero("WLATRAORD", iWLATraOrd) +
                "AND " + objBBDD.SQL.TratarCadena("WLAEMIBCOD", sWLAEMIBCOD);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Builds an UPDATE whose SET list holds only the values supplied. An amount is written
        /// only when it has a value, and a formula text only when it is non-null and not blank
        /// after Trim. So neither null nor a blank string ever clears a stored column. At least one
        /// amount or formula must be present, or the SET list is empty.
        /// </summary>
        private static bool UpdateIntwla(DateTime dWLAfecha, Int64 iWLATraOrd,
            String sWLAEMIBCOD, Decimal? iWLADIETAS, String sDIEFORM, Decimal? iWLAKILMS, String sKMFORM,
            Decimal? iWLACONC1, String sCON1FORM,
            Decimal? iWLACONC2, String sCON2FORM,
            Decimal? iWLACONC3, String sCON3FORM,
            Decimal? iWLACONC4, String sCON4FORM,
            Decimal? iWLACONC5, String sCON5FORM,
            Decimal? iWLACONC6, String sCON6FORM,
            Decimal? iWLACONC7, String sCON7FORM,
            Decimal? iWLACONC8, String sCON8FORM,
            Decimal? iWLACONC9, String sCON9FORM,
            Decimal? iWLACONC10, String sCON10FORM, BBDD objBBDD)
        {
            // Every SET item after WLADIETAS is appended with a leading comma, so the list is well
            // formed when WLADIETAS has a value.
            string sQuery = "UPDATE INTWINLA SET ";
            try
            {
                if (iWLADIETAS != null)
                { sQuery = sQuery + "WLADIETAS = " + objBBDD.SQL.TratarNumeroNonQuery(iWLADIETAS); }
                // This Trim applies to the literal that TratarCadena returns, not to the value
                // passed in; the condition has already rejected blank input.
                if (sDIEFORM != null && !sDIEFORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", DIEFORM = " + objBBDD.SQL.TratarCadena(sDIEFORM).Trim(); }
                if (iWLAKILMS != null)
                { sQuery = sQuery + ",WLAKILMS = " + objBBDD.SQL.TratarNumeroNonQuery(iWLAKILMS); }
                if (sKMFORM != null && !sKMFORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", KMFORM = " + objBBDD.SQL.TratarCadena(sKMFORM).Trim(); }
                if (iWLACONC1 != null)
                { sQuery = sQuery + ",WLACONC1 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC1); }
                if (sCON1FORM != null && !sCON1FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON1FORM = " + objBBDD.SQL.TratarCadena(sCON1FORM).Trim(); }
                if (iWLACONC2 != null)
                { sQuery = sQuery + ", WLACONC2 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC2); }
                if (sCON2FORM != null && !sCON2FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON2FORM = " + objBBDD.SQL.TratarCadena(sCON2FORM).Trim(); }
                if (iWLACONC3 != null)
                { sQuery = sQuery + ", WLACONC3 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC3); }
                if (sCON3FORM != null && !sCON3FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON3FORM = " + objBBDD.SQL.TratarCadena(sCON3FORM).Trim(); }
                if (iWLACONC4 != null)
                { sQuery = sQuery + ", WLACONC4 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC4); }
                if (sCON4FORM != null && !sCON4FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON4FORM = " + objBBDD.SQL.TratarCadena(sCON4FORM).Trim(); }
                if (iWLACONC5 != null)
                { sQuery = sQuery + ", WLACONC5 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC5); }
                if (sCON5FORM != null && !sCON5FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON5FORM = " + objBBDD.SQL.TratarCadena(sCON5FORM).Trim(); }
                if (iWLACONC6 != null)
                { sQuery = sQuery + ",WLACONC6 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC6); }
                if (sCON6FORM != null && !sCON6FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ",CON6FORM = " + objBBDD.SQL.TratarCadena(sCON6FORM).Trim(); }
                if (iWLACONC7 != null)
                { sQuery = sQuery + ", WLACONC7 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC7); }
                if (sCON7FORM != null && !sCON7FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON7FORM = " + objBBDD.SQL.TratarCadena(sCON7FORM).Trim(); }
                if (iWLACONC8 != null)
                { sQuery = sQuery + ", WLACONC8 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC8); }
                if (sCON8FORM != null && !sCON8FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON8FORM = " + objBBDD.SQL.TratarCadena(sCON8FORM).Trim(); }
                if (iWLACONC9 != null)
                { sQuery = sQuery + ", WLACONC9 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC9); }
                if (sCON9FORM != null && !sCON9FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON9FORM = " + objBBDD.SQL.TratarCadena(sCON9FORM).Trim(); }
                if (iWLACONC10 != null)
                { sQuery = sQuery + ", WLACONC10 = " + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC10); }
                if (sCON10FORM != null && !sCON10FORM.Trim().Equals(String.Empty))
                { sQuery = sQuery + ", CON10FORM = " + objBBDD.SQL.TratarCadena(sCON10FORM).Trim(); }
                // When WLADIETAS is null, the first item appended leaves a comma right after SET,
                // and this removes it. For example, only sKMFORM gives 'UPDATE INTWINLA SET ,
                // KMFORM = …', which becomes 'UPDATE INTWINLA SET  KMFORM = …'. Items appended
                // with no space, such as ',WLAKILMS', still match because the prefix ends at the
                // comma.
                if (sQuery.StartsWith("UPDATE INTWINLA SET ,"))
                { sQuery = "UPDATE INTWINLA SET " + sQuery.Substring("UPDATE INTWINLA SET ,".Length); }
                // The key columns and values match those in ExisteInIntwla, so this targets the
                // row or rows that check found.
                sQuery = sQuery + " WHERE " + objBBDD.SQL.TratarFecha("WLAfecha", dWLAfecha) + " AND" +
                    objBBDD.SQL.TratarNumero(" WLATraOrd", iWLATraOrd) + "AND" +
                    objBBDD.SQL.TratarCadena(" WLAEMIBCOD", sWLAEMIBCOD);
                // True when at least one row changed; if several rows share the key, all of them
                // are updated.
                if (objBBDD.ExecuteNonQuery(sQuery) > 0)
                    return true;
                else
                    return false;

            }
            catch (Exception excpt)
            {
                // The query built so far is logged with the error before the rethrow, so the log
                // holds the SQL text that failed.
                Log.LogException(excpt, "Parámetros extra: Query = " + sQuery);
                throw excpt;
            }
        }
        /// <summary>
        /// Inserts one complete INTWINLA row with values in the same order as the column list, and
        /// does not check for an existing row with the key. If building the text throws, sQuery is
        /// still empty, so the log then shows an empty query.
        /// </summary>
        public static Boolean InsertLineaIntoIntwla(DateTime dWLAfecha, Int64 iWLATraOrd,
            String sWLAEMIBCOD, String sWLATraNom, Int64 iWLADias,
            Decimal iWLATotHN, Decimal iWLATotHE, Decimal iWLATotHF, Decimal iWLATotHNo,
            Decimal iWLATotDi, Decimal iWLATotMD, Decimal iWLATotDE, Decimal iWLATotKi,
            Decimal iWLATotOG, Decimal iWLATotUni, String sWLAESTADO, Decimal? iWLADIETA, String sDIEFORM,
            Decimal? iWLAKM, String sWLAKMF,
            Decimal? iWLACONC1, String sCON1FORM,
            Decimal? iWLACONC2, String sCON2FORM,
            Decimal? iWLACONC3, String sCON3FORM,
            Decimal? iWLACONC4, String sCON4FORM,
            Decimal? iWLACONC5, String sCON5FORM,
            Decimal? iWLACONC6, String sCON6FORM,
            Decimal? iWLACONC7, String sCON7FORM,
            Decimal? iWLACONC8, String sCON8FORM,
            Decimal? iWLACONC9, String sCON9FORM,
            Decimal? iWLACONC10, String sCON10FORM, BBDD objBBDD)
        {
            string sQuery = "";
            try
            {
                // Worker code and days go through TratarNumero, while totals and the nullable
                // amounts go through TratarNumeroNonQuery. Trim on string values acts on the
                // formatted literal.
                sQuery = "INSERT INTO INTWINLA (WLAFECHA, WLATRAORD, WLAEMIBCOD, WLATRANOM, WLADIAS, WLATOTHN, WLATOTHE, " +
                    "WLATOTHF, WLATOTHNO, WLATOTDI, WLATOTMD, WLATOTDE, WLATOTKI, WLATOTOG, " +
                    "WLATOTUNI, WLAESTADO, WLADIETAS, DIEFORM, WLAKILMS, KMFORM, WLACONC1, CON1FORM, " +
                    " WLACONC2, CON2FORM, WLACONC3, CON3FORM, WLACONC4, CON4FORM, WLACONC5, CON5FORM, " +
                    "WLACONC6, CON6FORM, WLACONC7, CON7FORM, WLACONC8, CON8FORM, WLACONC9, CON9FORM, " +
                    "WLACONC10, CON10FORM) VALUES(" +
                    objBBDD.SQL.TratarFecha(dWLAfecha) +
                    "," + objBBDD.SQL.TratarNumero(iWLATraOrd) +
                    "," + objBBDD.SQL.TratarCadena(sWLAEMIBCOD).Trim() +
                    "," + objBBDD.SQL.TratarCadena(sWLATraNom).Trim() +
                    "," + objBBDD.SQL.TratarNumero(iWLADias) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotHN) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotHE) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotHF) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotHNo) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotDi) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotMD) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotDE) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotKi) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotOG) +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLATotUni) +
                    "," + objBBDD.SQL.TratarCadena(sWLAESTADO).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLADIETA) +
                    "," + objBBDD.SQL.TratarCadena(sDIEFORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLAKM) +
                    "," + objBBDD.SQL.TratarCadena(sWLAKMF).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC1) +
                    "," + objBBDD.SQL.TratarCadena(sCON1FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC2) +
                    "," + objBBDD.SQL.TratarCadena(sCON2FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC3) +
                    "," + objBBDD.SQL.TratarCadena(sCON3FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC4) +
                    "," + objBBDD.SQL.TratarCadena(sCON4FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC5) +
                    "," + objBBDD.SQL.TratarCadena(sCON5FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC6) +
                    "," + objBBDD.SQL.TratarCadena(sCON6FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC7) +
                    "," + objBBDD.SQL.TratarCadena(sCON7FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC8) +
                    "," + objBBDD.SQL.TratarCadena(sCON8FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC9) +
                    "," + objBBDD.SQL.TratarCadena(sCON9FORM).Trim() +
                    "," + objBBDD.SQL.TratarNumeroNonQuery(iWLACONC10) +
                    "," + objBBDD.SQL.TratarCadena(sCON10FORM).Trim() + ")";
                if (objBBDD.ExecuteNonQuery(sQuery) > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + sQuery);
                throw ex;
            }
        }
        /// <summary>
        /// Sums cost over PARTRA rows with PCenCos 'GI', trimmed PInmCod equal to trimmed sCodigo,
        /// and PFech in the inclusive range. Each row is rounded to two decimals before summing, so
        /// 2.5 hours at 13.333 gives 33.3325, counted as 33.33. It uses PHorPrec, not the
        /// PHorPrecTR that ArmarDataSet costs with, and PLiquidado plays no part. A null sCodigo
        /// throws before any query runs, because Trim is called on it.
        /// </summary>
        public static decimal CuentaExplotacionInvolizadoCosto(String sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD objTransaccion)
        {
            string sQuery = " SELECT " +
                                        " SUM(Round(PHoras * PHorPrec,2)) COSTO " +
                                       " FROM " +
                                        " PARTRA " +
                                       " WHERE " +
                                        " PCenCos = 'GI' AND TRIM(PInmCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) + " AND " +
                                        " PFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde) + " AND " +
                                        " PFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            // SUM over no matching rows is NULL in SQL; what decimal that becomes depends on
            // ExecuteDecimal.
            return objTransaccion.ExecuteDecimal(sQuery);
        }
        /// <summary>
        /// Lists, one row per entry, the same PARTRA rows that CuentaExplotacionInvolizadoCosto
        /// sums, in a fixed column layout. TIPO is always 'P.TRABAJO' and REPCON 'PERSONAL', and
        /// COSTOS is the per-row rounded PHORAS × PHORPREC. UNIDADES and INGRESOS are 0, and
        /// CC_CODIGO is the worker number as text. Summing COSTOS gives the value the other method
        /// returns for the same arguments.
        /// </summary>
        public static DataTable CostosParteTarbajadores(String sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD objTransaccion)
        {
            String sSql;
            DataTable objDtbl;

            // The left join keeps entries whose TRAORDEN has no TRABAJAD row. Oracle treats NULL
            // as empty in ||, so their CC_DESCRIPCION is just the two separating spaces. There is
            // no ORDER BY, so row order is up to the database.
            sSql = " SELECT " +
                                 "  PARTRA.PFECH FECHA, " +
                                 "  'P.TRABAJO' TIPO, " +
                                 "  TRIM(PCOMEN) DESCRIPCION, " +
                                 "  ' ' TARIFA, " +
                                 "  0 UNIDADES, " +
                                 "  Round(PHORAS * PHORPREC,2) COSTOS, " +
                                 "  0 INGRESOS, " +
                                 "  ' ' CC, " +
                                 "  TO_CHAR(PARTRA.TRAORDEN) CC_CODIGO, " +
                                 "  TRIM(TRABAJAD.TRANOM) || ' '  ||  " +
                                 "    TRIM(TRABAJAD.TRAAP1) || ' ' || " +
                                 "    TRIM(TRABAJAD.TRAAP2) CC_DESCRIPCION, " +
                                 "  ' ' DOCUMENTO, " +
                                 "  0 PROV_CODIGO, " +
                                 "  ' ' PROV_NOMBRE, " +
                                 "  'PERSONAL' REPCON " +
                                 " FROM " +
                                 "  PARTRA LEFT JOIN TRABAJAD ON " +
                                 "    (PARTRA.TRAORDEN = TRABAJAD.TRAORDEN) " +
                                 " WHERE " +
                                 "  PCenCos = 'GI' " +
                                 " AND TRIM(PInmCod) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) + " AND " +
                                 " PFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde) + " AND " +
                                 " PFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);


            objDtbl = new DataTable();

            // The filled table is returned on its own, unnamed, not inside a DataSet as
            // ArmarDataSet does.
            objTransaccion.CargarDataTable(objDtbl, sSql);

            return objDtbl;
        }
    }
}
