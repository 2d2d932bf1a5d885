/*
 * Computes monetary figures for a work (obra) and chapter (capitulo) from production measurements
 * and labour and machine time records, leaving out every decomposition code listed in the Descomp
 * table for that work, chapter and production budget. The ValorMedicion and ValorVentas methods
 * each build one or more aggregate SQL strings for a single measurement date and add up their
 * scalar results. The Periodo methods turn two of those dated figures into a period amount,
 * choosing the case from MedProdu.Existe. The CostoReal methods sum hours times hourly price over
 * an inclusive date range. Every query method calls ObraPres.PresuProduccion with the raw work
 * code first, then escapes the work and chapter codes before putting them into SQL text.
 */
using System;
using System.Data.Odbc;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;
using GarlaVan;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Descomp
    {
       /// <summary>
       /// Escapes text for use inside a single-quoted SQL literal by doubling each quote, so
       /// "O'Neil" becomes "O''Neil" and the literal stays closed. A null input becomes an empty
       /// string, so the query is still built and simply matches rows whose code is empty.
       /// </summary>
       private static string EscaparTextoSQL(string sValor)
       {
           return (sValor ?? string.Empty).Replace("'", "''");
       }

       #region Funciones adicionales para BASURA: VALOR MEDICION

       /// <summary>
       /// Returns the labour ('MAO' unit type) value measured on one date. It adds two queries: one
       /// for decomposition items priced straight from unit resources, and one for items priced
       /// through an auxiliary breakdown.
       /// </summary>
       public static decimal ValorMedicionBasuraMO(string sObraIN,
                                                   string sCapituloIN,
                                                   DateTime objDateTimeMed,
                                                   BBDD objBBDD)
       {
           // The production budget code is fetched with the unescaped work code and is put into
           // the SQL without going through EscaparTextoSQL.
           string sPresuProd = ObraPres.PresuProduccion(sObraIN, objBBDD);
           // These escaped copies are the only forms of the work and chapter codes used inside the
           // SQL strings below.
           string sObra = EscaparTextoSQL(sObraIN);
           string sCapitulo = EscaparTextoSQL(sCapituloIN);

           //DESCOMPOSICIÓN primer nivel
            string sql;
            // First level. Each measured quantity is multiplied by the unit-resource yield and the
            // resource price. For example, MedMeter 10 × ParDUniUni 2 × ParUniPc 5 gives 100. The
            // inner query groups by work, budget, chapter, decomposition, date and unit type, so
            // the outer WHERE can filter on Tipo. Only items with ParDesOPar other than 1 take
            // part. Items whose code is listed in Descomp for the same work, chapter and budget
            // are dropped, while rows with a null code are kept.
            sql = "SELECT SUM(Importe) " +
                  " FROM " +
                  " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                  "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                  "          MedProdu.MedFecha AS Fecha, " +
                  "          ParUnit.ParUniTip AS Tipo, " +
                  "          SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                  "          FROM ((MedProdu INNER JOIN ParDesco " +
                  "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                  "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                  "                    MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                  "                 INNER JOIN ParDesc3 " +
                  "                 ON MedProdu.ObrCod = ParDesc3.ObrCod AND " +
                  "                    MedProdu.TPreCod = ParDesc3.TPreCod AND " +
                  "                    MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                  "                 INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND " +
                  "                 MedProdu.TPreCod = ParUnit.TPreCod AND " +
                  "                 ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                  "          WHERE ParDesOPar <> 1 " +
                  "          GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, " +
                  "                   MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                  " WHERE Obra = '" + sObra + "' AND Capitulo ='"  + sCapitulo +  "' " +
                  "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                  "                                        FROM Descomp " +
                  "                                        WHERE ObrCod ='" + sObra +
                  "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                  "AND Presu = '" + sPresuProd + "' " +
                  "AND Tipo = 'MAO'  " +
                  "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            //DESCOMPOSICIÓN segundo nivel
            string sql2;
            // Second level. The quantity passes through the auxiliary item: MedMeter × ParDAuxUni
            // × ParAuxi3.ParAuxUniU × ParUniPc. For example, 10 × 3 × 0.5 × 4 gives 60. The join
            // to ParAuxil only requires a matching auxiliary record and adds no factor. The outer
            // filters are the same as in the first-level query, so both results cover the same
            // measurements and can be added.
            sql2 = "SELECT SUM(Importe) " +
                  " FROM " +
                  " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                  "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                  "          MedProdu.MedFecha AS Fecha, " +
                  "          ParUnit.ParUniTip AS Tipo, " +
                  "          SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                  "          FROM ((((MedProdu INNER JOIN ParDesco " +
                  "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                  "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                  "                    MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                  "                 INNER JOIN ParDesc2 " +
                  "                 ON MedProdu.ObrCod = ParDesc2.ObrCod AND " +
                  "                    MedProdu.TPreCod = ParDesc2.TPreCod AND " +
                  "                    MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                  "                 INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND " +
                  "                 MedProdu.TPreCod = ParAuxil.TPreCod AND " +
                  "                 ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                  "                 INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND " +
                  "                 MedProdu.TPreCod = ParAuxi3.TPreCod AND " +
                  "                 ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                  "                 INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND " +
                  "                 MedProdu.TPreCod = ParUnit.TPreCod AND " +
                  "                 ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                  "          WHERE ParDesOPar <> 1 " +
                  "          GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, " +
                  "                   MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                  " WHERE Obra = '" + sObra + "' AND Capitulo ='" + sCapitulo + "' " +
                  "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                  "                                        FROM Descomp " +
                  "                                        WHERE ObrCod ='" + sObra +
                  "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                  "AND Presu = '" + sPresuProd + "' " +
                  "AND Tipo = 'MAO'  " +
                  "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            //query
            decimal dValorTotal = objBBDD.ExecuteDecimal(sql);
            // Both queries run against the same connection object, one after the other, and
            // neither depends on the other's result.
            decimal dValorTotal2 = objBBDD.ExecuteDecimal(sql2);
            // The total is the first-level cost plus the second-level cost, so with the figures
            // above the result is 100 + 60 = 160.
            return (dValorTotal + dValorTotal2);
       }
         
       /// <summary>
       /// Returns the machinery ('MAQ' unit type) value measured on one date. It follows the same
       /// two-level pattern as the labour version, and only the Tipo filter differs.
       /// </summary>
       public static decimal ValorMedicionBasuraMAQ(string sObraIN,
                                                    string sCapituloIN,
                                                    DateTime objDateTimeMed,
                                                    BBDD objBBDD)
       {
           string sPresuProd = ObraPres.PresuProduccion(sObraIN, objBBDD);
           string sObra = EscaparTextoSQL(sObraIN);
           string sCapitulo = EscaparTextoSQL(sCapituloIN);
           //DESCOMPOSICIÓN primer nivel
           string sql;
           // First-level machinery cost is quantity × resource yield × resource price, restricted
           // to items with ParDesOPar other than 1 and to codes not listed in Descomp.
           sql = "SELECT SUM(Importe) " +
                 " FROM " +
                 " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                 "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                 "          MedProdu.MedFecha AS Fecha, " +
                 "          ParUnit.ParUniTip AS Tipo, " +
                 "          SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                 "          FROM ((MedProdu INNER JOIN ParDesco " +
                 "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                 "                 INNER JOIN ParDesc3 " +
                 "                 ON MedProdu.ObrCod = ParDesc3.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesc3.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                 "                 INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParUnit.TPreCod AND " +
                 "                 ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                 "          WHERE ParDesOPar <> 1 " +
                 "          GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, " +
                 "                   MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                 " WHERE Obra = '" + sObra + "' AND Capitulo ='" + sCapitulo + "' " +
                 "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                 "                                        FROM Descomp " +
                 "                                        WHERE ObrCod ='" + sObra +
                 "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                 "AND Presu = '" + sPresuProd + "' " +
                 "AND Tipo = 'MAQ'  " +
                 "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
           //DESCOMPOSICIÓN segundo nivel
           string sql2;
           // Second-level machinery cost goes through the auxiliary breakdown, using the same
           // four-factor product and outer filters as the first-level query.
           sql2 = "SELECT SUM(Importe) " +
                 " FROM " +
                 " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                 "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                 "          MedProdu.MedFecha AS Fecha, " +
                 "          ParUnit.ParUniTip AS Tipo, " +
                 "          SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                 "          FROM ((((MedProdu INNER JOIN ParDesco " +
                 "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                 "                 INNER JOIN ParDesc2 " +
                 "                 ON MedProdu.ObrCod = ParDesc2.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesc2.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                 "                 INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParAuxil.TPreCod AND " +
                 "                 ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                 "                 INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParAuxi3.TPreCod AND " +
                 "                 ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                 "                 INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParUnit.TPreCod AND " +
                 "                 ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                 "          WHERE ParDesOPar <> 1 " +
                 "          GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, " +
                 "                   MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                 " WHERE Obra = '" + sObra + "' AND Capitulo ='" + sCapitulo + "' " +
                 "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                 "                                        FROM Descomp " +
                 "                                        WHERE ObrCod ='" + sObra +
                 "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                 "AND Presu = '" + sPresuProd + "' " +
                 "AND Tipo = 'MAQ'  " +
                 "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            //query
            decimal dValorTotal = objBBDD.ExecuteDecimal(sql);
            decimal dValorTotal2 = objBBDD.ExecuteDecimal(sql2);
            // The sum of both levels gives the machinery figure for this chapter on the
            // measurement date.
            return (dValorTotal + dValorTotal2);
       }

       /// <summary>
       /// Returns the material value on one date. Unit types 'MAT' and 'GGE' are both counted here.
       /// A third query adds items flagged with ParDesOPar = 1, which the other two queries leave
       /// out.
       /// </summary>
       public static decimal ValorMedicionBasuraMAT(string sObraIN,
                                                    string sCapituloIN,
                                                    DateTime objDateTimeMed,
                                                    BBDD objBBDD)
       {
           string sPresuProd = ObraPres.PresuProduccion(sObraIN, objBBDD);
           string sObra = EscaparTextoSQL(sObraIN);
           string sCapitulo = EscaparTextoSQL(sCapituloIN);

           //DESCOMPOSICIÓN primer nivel
           string sql;
           // First level for 'MAT' or 'GGE' resources. The parentheses around the OR keep it from
           // escaping the AND conditions on date, budget and chapter.
           sql = "SELECT SUM(Importe) " +
                 " FROM " +
                 " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                 "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                 "          MedProdu.MedFecha AS Fecha, " +
                 "          ParUnit.ParUniTip AS Tipo, " +
                 "          SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                 "          FROM ((MedProdu INNER JOIN ParDesco " +
                 "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                 "                 INNER JOIN ParDesc3 " +
                 "                 ON MedProdu.ObrCod = ParDesc3.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesc3.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                 "                 INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParUnit.TPreCod AND " +
                 "                 ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                 "          WHERE ParDesOPar <> 1 " +
                 "          GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, " +
                 "                   MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                 " WHERE Obra = '" + sObra + "' AND Capitulo ='" + sCapitulo + "' " +
                 "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                 "                                        FROM Descomp " +
                 "                                        WHERE ObrCod ='" + sObra +
                 "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                 "AND Presu = '" + sPresuProd + "' " +
                 "AND (Tipo = 'MAT' OR " + 
                 "Tipo = 'GGE')  " +
                 "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
           //DESCOMPOSICIÓN segundo nivel
           string sql2;
           // Second level for 'MAT' or 'GGE' resources through auxiliary items. As in the first
           // level, the OR is kept inside parentheses so the other filters still apply to it.
           sql2 = "SELECT SUM(Importe) " +
                 " FROM " +
                 " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                 "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                 "          MedProdu.MedFecha AS Fecha, " +
                 "          ParUnit.ParUniTip AS Tipo, " +
                 "          SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                 "          FROM ((((MedProdu INNER JOIN ParDesco " +
                 "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                 "                 INNER JOIN ParDesc2 " +
                 "                 ON MedProdu.ObrCod = ParDesc2.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesc2.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                 "                 INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParAuxil.TPreCod AND " +
                 "                 ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                 "                 INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParAuxi3.TPreCod AND " +
                 "                 ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                 "                 INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND " +
                 "                 MedProdu.TPreCod = ParUnit.TPreCod AND " +
                 "                 ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                 "          WHERE ParDesOPar <> 1 " +
                 "          GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, " +
                 "                   MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +
                 " WHERE Obra = '" + sObra + "' AND Capitulo ='" + sCapitulo + "' " +
                 "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                 "                                        FROM Descomp " +
                 "                                        WHERE ObrCod ='" + sObra +
                 "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                 "AND Presu = '" + sPresuProd + "' " +
                 "AND (Tipo = 'MAT' OR " +
                 "Tipo = 'GGE')  " +
                 "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

           //DESCOMPOSICIÓN <0>
           string sql3;
           // Items with ParDesOPar = 1 are priced straight from the decomposition, as quantity ×
           // ParDesPc2, with no resource join and no unit-type filter. For example, 4 × 25 gives
           // 100. The inner WHERE is the complement of the one in the other two queries, so no
           // measured item is counted by both the breakdown queries and this one.
           sql3 = "SELECT SUM(Importe) " +
                 " FROM " +
                 " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                 "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                 "          MedProdu.MedFecha AS Fecha, " +
                 "  SUM(MedProdu.MedMeter * ParDesPc2) AS Importe  " +
                 "          FROM MedProdu INNER JOIN ParDesco " +
                 "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesco.ParDesCod " +
                 "          WHERE ParDesOPar = 1 " +
                 "          GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.MedDesCod, " +
                 "                   MedProdu.TPreCod, MedProdu.MedFecha) " +
                 " WHERE Obra = '" + sObra + "' AND Capitulo ='" + sCapitulo + "' " +
                 "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                 "                                        FROM Descomp " +
                 "                                        WHERE ObrCod ='" + sObra +
                 "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                 "AND Presu = '" + sPresuProd + "' " +
                 "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

           //query
           decimal dValorTotal = objBBDD.ExecuteDecimal(sql);
           decimal dValorTotal2 = objBBDD.ExecuteDecimal(sql2);
           decimal dValorTotal3 = objBBDD.ExecuteDecimal(sql3);
           // The material figure adds three parts: first-level resources, second-level resources,
           // and the items that are not broken down.
           return (dValorTotal + dValorTotal2 + dValorTotal3);
       }
        
       #endregion

       #region Funciones adicionales para BASURA: PERIODO PRODUCCION

       /// <summary>
       /// Turns two measurement dates into a period amount using ValorMedicionBasura.
       /// MedProdu.Existe is asked about the work and the date only, not the chapter, so a chapter
       /// with no rows on an existing date still goes down the subtraction path.
       /// </summary>
       public static decimal PeriodoProduccionBasura(string sObraIN, string sCapituloIN,
                                                     DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           // Both existence checks run before any value query, and together they choose one of the
           // four cases below.
           bool bExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
           bool bExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);
           // When both dates exist, the period amount is the end figure minus the start figure.
           // For example, 500 at the end and 320 at the start give 180. When only the start date
           // exists, the result is 0.
           if (bExisteInicio)
           {
               if (bExisteFin)
               {
                   //Las 2 existen
                   return ValorMedicionBasura(sObraIN, sCapituloIN,objDateTimeFin, objBBDD) - 
                          ValorMedicionBasura(sObraIN, sCapituloIN,
                                                   objDateTimeInicio, objBBDD);
               }
               else
               {
                   //objDateTimeInicio existe pero no la segunda
                   return 0;               
               }
           }
           else
           {
               // When only the end date exists, the whole end figure is returned, with nothing
               // subtracted.
               if (bExisteFin)
               {
                   //solo existe segunda fecha
                   return ValorMedicionBasura(sObraIN, sCapituloIN,objDateTimeFin, objBBDD);
               }
           }
           // This is reached only when neither date has measurements, so the period amount is 0.
           return 0;
       }

       /// <summary>
       /// Period amount for labour. It uses the same four-case choice as PeriodoProduccionBasura,
       /// but its values come from ValorMedicionBasuraMO.
       /// </summary>
       public static decimal PeriodoProduccionBasuraMO(string sObraIN, string sCapituloIN,
                                                     DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           bool bExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
           bool bExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);
           if (bExisteInicio)
           {
               if (bExisteFin)
               {
                   //Las 2 existen
                   return ValorMedicionBasuraMO(sObraIN, sCapituloIN, objDateTimeFin, objBBDD) -
                          ValorMedicionBasuraMO(sObraIN, sCapituloIN,
                                                   objDateTimeInicio, objBBDD);
               }
               else
               {
                   //objDateTimeInicio existe pero no la segunda
                   return 0;
               }
           }
           else
           {
               if (bExisteFin)
               {
                   //solo existe segunda fecha
                   return ValorMedicionBasuraMO(sObraIN, sCapituloIN, objDateTimeFin, objBBDD);
               }
           }
           return 0;
       }

       /// <summary>
       /// Period amount for machinery. It uses the same four-case logic, with
       /// ValorMedicionBasuraMAQ supplying the dated values.
       /// </summary>
       public static decimal PeriodoProduccionBasuraMAQ(string sObraIN, string sCapituloIN,
                                             DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           bool bExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
           bool bExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);
           if (bExisteInicio)
           {
               if (bExisteFin)
               {
                   //Las 2 existen
                   return ValorMedicionBasuraMAQ(sObraIN, sCapituloIN, objDateTimeFin, objBBDD) -
                          ValorMedicionBasuraMAQ(sObraIN, sCapituloIN,
                                                   objDateTimeInicio, objBBDD);
               }
               else
               {
                   //objDateTimeInicio existe pero no la segunda
                   return 0;
               }
           }
           else
           {
               if (bExisteFin)
               {
                   //solo existe segunda fecha
                   return ValorMedicionBasuraMAQ(sObraIN, sCapituloIN, objDateTimeFin, objBBDD);
               }
           }
           return 0;
       }

       /// <summary>
       /// Period amount for materials. It uses the same four-case logic, with
       /// ValorMedicionBasuraMAT supplying the dated values, which include the items with
       /// ParDesOPar = 1.
       /// </summary>
       public static decimal PeriodoProduccionBasuraMAT(string sObraIN, string sCapituloIN,
                                             DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           bool bExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
           bool bExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);
           if (bExisteInicio)
           {
               if (bExisteFin)
               {
                   //Las 2 existen
                   return ValorMedicionBasuraMAT(sObraIN, sCapituloIN, objDateTimeFin, objBBDD) -
                          ValorMedicionBasuraMAT(sObraIN, sCapituloIN,
                                                   objDateTimeInicio, objBBDD);
               }
               else
               {
                   //objDateTimeInicio existe pero no la segunda
                   return 0;
               }
           }
           else
           {
               if (bExisteFin)
               {
                   //solo existe segunda fecha
                   return ValorMedicionBasuraMAT(sObraIN, sCapituloIN, objDateTimeFin, objBBDD);
               }
           }
           return 0;
       }

       #endregion

       #region Funciones adicionales para BASURA: PERIODO VENTAS Y PERIODO RENDIMIENTO

       /// <summary>
       /// Returns the sales value measured on one date, taken as quantity × ParDesPv2 for every
       /// measured decomposition. Unlike the cost queries, it has no ParDesOPar filter and no
       /// resource joins.
       /// </summary>
       public static decimal ValorVentasBasura(string sObraIN, string sCapituloIN,
                                             DateTime objDateTimeMed, BBDD objBBDD)
       {
           string sPresuProd = ObraPres.PresuProduccion(sObraIN, objBBDD);
           string sObra = EscaparTextoSQL(sObraIN);
           string sCapitulo = EscaparTextoSQL(sCapituloIN);
           string sql;
           // The inner query does not group by unit type, so each decomposition contributes one
           // row per date. For example, MedMeter 8 × ParDesPv2 12.5 gives 100. The Descomp
           // exclusion and the budget filter are the same as in the cost queries.
           sql = "SELECT SUM(Importe) " +
                 " FROM " +
                 " ( SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, " +
                 "          MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, " +
                 "          MedProdu.MedFecha AS Fecha, " +
                 "          SUM(MedProdu.MedMeter * ParDesCo.ParDesPv2) AS Importe " +
                 "          FROM MedProdu INNER JOIN ParDesco " +
                 "                 ON MedProdu.ObrCod = ParDesco.ObrCod AND " +
                 "                    MedProdu.TPreCod = ParDesco.TPreCod AND " +
                 "                    MedProdu.MedDesCod = ParDesco.ParDesCod " +
                 "          GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, " +
                 "                   MedProdu.MedFecha, MedProdu.MedDesCod) " +
                 " WHERE Obra = '" + sObra + "'  AND Capitulo ='" + sCapitulo + "' " +
                 "AND (Descomp IS NULL OR Descomp NOT IN (SELECT DISTINCT ParDesCod " +
                 "                                        FROM Descomp " +
                 "                                        WHERE ObrCod ='" + sObra + 
                 "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "')) " +
                 "AND Presu = '" + sPresuProd+ "' " +
                 "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

           decimal dValorTotal = objBBDD.ExecuteDecimal(sql);

           return (dValorTotal);
       }

       /// <summary>
       /// Period amount for sales. When both dates exist it is the end sales value minus the start
       /// sales value, and when only the end date exists it is the end value. In every other case
       /// it is 0.
       /// </summary>
       public static decimal PeriodoVentasBasura(string sObraIN,
                                  string sCapituloIN,
                                  DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           bool bExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
           bool bExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);
           if (bExisteInicio)
           {
               if (bExisteFin)
               {
                   //Las 2 existen
                   return ValorVentasBasura(sObraIN, sCapituloIN, objDateTimeFin, objBBDD) -
                          ValorVentasBasura(sObraIN, sCapituloIN, objDateTimeInicio, objBBDD);
               }
               else
               {
                   //objDateTimeInicio existe pero no la segunda
                   return 0;
               }
           }
           else
           {
               if (bExisteFin)
               {
                   //solo existe segunda fecha
                   return ValorVentasBasura(sObraIN, sCapituloIN, objDateTimeFin, objBBDD);
               }
           }
           return 0;
       }

       /// <summary>
       /// Total real cost for the date range, made up of labour, machinery and material costs. Each
       /// part is already rounded to two places, and the sum is rounded again.
       /// </summary>
       public static decimal CostoRealBasura(string sObraIN, string sCapituloIN,
                                  DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           decimal dCosteMO = CostoRealBasuraMO(sObraIN, sCapituloIN,
                                           objDateTimeInicio, objDateTimeFin, objBBDD);
           decimal dCosteMAQ = CostoRealBasuraMAQ(sObraIN, sCapituloIN,
                                           objDateTimeInicio, objDateTimeFin, objBBDD);
           decimal dCosteMAT = CostoRealBasuraMAT(sObraIN, sCapituloIN,
                                           objDateTimeInicio, objDateTimeFin, objBBDD);
           decimal dCosteTotal = dCosteMO + dCosteMAQ + dCosteMAT;
           // Decimal.Round defaults to rounding half to even, so 12.345 becomes 12.34 and 12.355
           // becomes 12.36.
           return Decimal.Round(dCosteTotal, 2);
       }

       /// <summary>
       /// Real labour cost from ParTra: hours × hourly price, limited to cost centre 'OB' and to
       /// the chapter. Decomposition codes listed in Descomp are excluded.
       /// </summary>
       public static decimal CostoRealBasuraMO(string sObraIN, string sCapituloIN,
                                  DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           string sPresuProd = ObraPres.PresuProduccion(sObraIN, objBBDD);
           string sObra = EscaparTextoSQL(sObraIN);
           string sCapitulo = EscaparTextoSQL(sCapituloIN);
           // TRIM lets a cost centre stored with padding, such as 'OB  ', still match 'OB'. Rows
           // where either factor is null are filtered out before summing. A null PDes keeps the
           // row.
           string sql = "SELECT SUM(PHoras * PHorPrec) FROM ParTra " +
                "WHERE PObra = '" + sObra + "' " +
                "AND TRIM(PCenCos) = 'OB' " +
                "AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL" +
                " AND PCap = '" + sCapitulo + "' " + 
                        "AND (PDes IS NULL OR PDes NOT IN (SELECT DISTINCT ParDesCod " +
                        "                                        FROM Descomp " +
                        "                                        WHERE ObrCod ='" + sObra +
                        "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "'))";
           // BETWEEN includes both ends, so records dated exactly on the start or the end date are
           // counted. This differs from the Periodo methods, which subtract the start date's
           // figure.
           sql = sql + " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
           decimal dValorTotal = objBBDD.ExecuteDecimal(sql);

           // Rounded to two decimal places. For example, a SUM of 1234.5678 becomes 1234.57.
           return Decimal.Round(dValorTotal, 2);
       }

       /// <summary>
       /// Real machinery cost from PartesI1: hours × hourly price on the chapter, limited to cost
       /// centre 'OB' and to the inclusive date range. Codes listed in Descomp are excluded.
       /// </summary>
       public static decimal CostoRealBasuraMAQ(string sObraIN, string sCapituloIN,
                                  DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
       {
           string sPresuProd = ObraPres.PresuProduccion(sObraIN, objBBDD);
           string sObra = EscaparTextoSQL(sObraIN);
           string sCapitulo = EscaparTextoSQL(sCapituloIN);
           // The query is built in two steps. This first part sets the work, the chapter and the
           // Descomp exclusion, and ends right after the subquery's closing parenthesis.
           string sql = "SELECT SUM(PIHoras * PIHorPrec) FROM PartesI1 " +
                "WHERE PIObra = '" + sObra + "' " +
                "AND PICap = '" + sCapitulo + "' " +
                "AND (PIDes IS NULL OR PIDes NOT IN (SELECT DISTINCT ParDesCod " +
                        "                                        FROM Descomp " +
                        "                                        WHERE ObrCod ='" + sObra +
                        "' AND CapCod = '" + sCapitulo + "' AND TPreCod = '" + sPresuProd + "'))";
           // The cost-centre, date-range and non-null conditions are appended with a leading "
           // AND", which relies on the first part ending without a trailing AND.
           sql = sql + " AND TRIM(PICenCos) = 'OB' " +
                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";
           decimal dValorTotal = objBBDD.ExecuteDecimal(sql);

           // The machinery cost is rounded to two places, just like the labour cost, before
           // CostoRealBasura adds them.
           return Decimal.Round(dValorTotal, 2);
       }


       #endregion


    }

}
