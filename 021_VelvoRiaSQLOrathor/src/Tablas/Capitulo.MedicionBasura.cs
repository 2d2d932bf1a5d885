/*
 * Computes money totals from production measurements for one work on one measurement date,
 * counting only rows whose chapter code is null or not among the chapters listed for that work's
 * production budget. Each public method follows the same order: it looks up the production budget
 * code for the work through ObraPres.PresuProduccion, escapes the work and budget codes, builds
 * SQL text, runs each query through objBBDD.ExecuteDecimal and adds the results.
 * ValorMedicionBasuraSUB covers materials with general expenses, machinery, labour and percentage
 * items, gated by subtotal flags. ValorMedicionBasuraMO and ValorMedicionBasuraMAQ cover only
 * labour or only machinery, with no flag test. The methods are static and share no state; every
 * database access goes through the BBDD object passed in.
 */
using System;
using System.Data.SqlClient;
using GarlaVan;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    #region Clase Capitulo

    public partial class Capitulo
    {
        #region
        /// <summary>
        /// Duplica las comillas simples para poder incluir el valor en un literal SQL.
        /// </summary>
        private static string EscaparSQL(string sValor)
        {
            // A null value comes back as null and is not replaced. Otherwise each single quote
            // becomes two, so a code such as O'B becomes O''B and the whole value stays inside one
            // quoted literal. C# string concatenation turns a null into empty text, so a null code
            // ends up as an empty literal in the queries below.
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the sum of seven query results for the work sObraIN on the date objDateTimeMed.
        /// Six of them price unit-based items (ParDesOPar &lt;&gt; 1) through two join paths, one
        /// per resource type group (MAT/GGE, MAQ, MAO). The seventh prices percentage items
        /// (ParDesOPar = 1). Every query requires the measurement's chapter to appear in Capitulo
        /// and Descomp for the same work and budget code. It also requires at least one of the
        /// relevant Ds/Cs subtotal flags, or the total flags, to be non-zero. Rows whose ParDesOPar
        /// is NULL pass neither the &lt;&gt; 1 nor the = 1 test under SQL comparison rules, so they
        /// count nowhere.
        /// </summary>
        public static decimal ValorMedicionBasuraSUB(string sObraIN,DateTime objDateTimeMed, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            //Se recupera la codificación de la produccion
            string sPresuPro = ObraPres.PresuProduccion(sObraIN,objBBDD);

            // The budget lookup above receives the raw work code, and escaping is done only
            // afterwards. Both values are escaped because both are concatenated between quotes in
            // every query below, and an unescaped quote would close the literal early.
            sObraIN = EscaparSQL(sObraIN);
            // The budget code comes from the database, but it is embedded in quotes just like the
            // work code, so it gets the same quote doubling.
            sPresuPro = EscaparSQL(sPresuPro);

            //Sacamos los Subtotales de Materiales y GG
            string sSQLSubt1MAT =   "SELECT SUM(Importe) FROM "+
                                    "(SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu,  MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, "+
                                    "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe  "+
                                    "FROM ((((MedProdu  "+
                                    "INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  "+
                                    "INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  "+
                                    "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)  "+
                                    "INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND "+
                                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)  "+
                                    "INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  "+
                                    "WHERE ParDesOPar <> 1 and (DsSubtMT <> 0 OR CsSubtMT <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) "+
                                    "AND (CapCod IS NULL OR CapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='"+sObraIN+"' AND TPreCod = '"+sPresuPro+"')) "+
                                    "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip ) "+
                                    "WHERE Obra = '" + sObraIN +"' AND Presu = '"+sPresuPro+"' AND (Tipo = 'MAT' OR Tipo = 'GGE') AND Fecha = "+objBBDD.SQL.TratarFecha(objDateTimeMed);
            // This is the path through auxiliary items: measured quantity × auxiliary units per
            // decomposition × units per auxiliary × unit price. For example, 10 × 2 × 0.5 × 4 =
            // 40. Like the direct-path query above, this query accepts both 'MAT' and
            // 'GGE'.
            string sSQLSubt2MAT =   "SELECT SUM(Importe) FROM " +
                                    "(SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu,  MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
                                    "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe  " +
                                    "FROM ((((((MedProdu  " +
                                    "INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                                    "INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                                    "INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                                    "INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                                    "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)  " +
                                    "INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)  " +
                                    "INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " +
                                    "WHERE ParDesOPar <> 1 and (DsSubtMT <> 0 OR CsSubtMT <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                                    "AND (CapCod IS NULL OR CapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sObraIN + "' AND TPreCod = '" + sPresuPro + "')) " +
                                    "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip)" +
                                    "WHERE Obra = '" + sObraIN + "' AND Presu = '" + sPresuPro + "' AND (Tipo = 'MAT' OR Tipo = 'GGE') AND " +
                                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            //Sacamos los Subtotales de Porcentajes
            string sSQLSubt1PA =    "SELECT SUM(Importe) FROM "+
                                    "(SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu,  MedProdu.MedFecha AS Fecha, "+
                                    "SUM(MedProdu.MedMeter * ParDesPc2) AS Importe  "+
                                    "FROM ((MedProdu  "+
                                    "INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) "+
                                    "INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND "+
                                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)  "+
                                    "INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  "+
                                    "WHERE ParDesOPar = 1 "+
                                    "AND (DsSubtPA <> 0 OR CsSubtPA <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) "+
                                    "AND (CapCod IS NULL OR CapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='"+sObraIN+"' AND TPreCod = '"+sPresuPro+"')) "+
                                    "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha ) "+
                                    "WHERE Obra = '" + sObraIN +"' AND Presu = '"+sPresuPro+"' AND " +
                                    " Fecha = "+objBBDD.SQL.TratarFecha(objDateTimeMed);

            //Sacamos los Subtotales de Maquinaria
            string sSQLSubt1MAQ = "SELECT SUM(Importe) FROM " +
                                    "(SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu,  MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
                                    "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe  " +
                                    "FROM ((((MedProdu  " +
                                    "INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                                    "INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
                                    "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)  " +
                                    "INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)  " +
                                    "INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " +
                                    "WHERE ParDesOPar <> 1 and (DsSubtMQ <> 0 OR CsSubtMQ <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                                    "AND (CapCod IS NULL OR CapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sObraIN + "' AND TPreCod = '" + sPresuPro + "')) " +
                                    "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip )" +
                                    "WHERE Obra = '" + sObraIN + "' AND Presu = '" + sPresuPro + "' AND " +
                                    " Tipo = 'MAQ' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            //Sacamos el Subtotal 2 de Maquinaria
            string sSQLSubt2MAQ =   "SELECT SUM(Importe) FROM " +
                                    "(SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu,  MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
                                    "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe  " +
                                    "FROM ((((((MedProdu  " +
                                    "INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                                    "INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                                    "INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                                    "INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                                    "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)  " +
                                    "INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)  " +
                                    "INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " +
                                    "WHERE ParDesOPar <> 1 AND (DsSubtMQ <> 0 OR CsSubtMQ <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                                    "AND (CapCod IS NULL OR CapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sObraIN + "' AND TPreCod = '" + sPresuPro + "')) " +
                                    "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip)" +
                                    "WHERE Obra = '" + sObraIN + "' AND Presu = '" + sPresuPro + "' AND " +
                                    " Tipo = 'MAQ' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            //Sacamos los Subtotales de Mano de Obra
            string sSQLSubt1MO = "SELECT SUM(Importe) FROM " +
                                    "(SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu,  MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
                                    "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe  " +
                                    "FROM ((((MedProdu  " +
                                    "INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                                    "INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
                                    "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)  " +
                                    "INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)  " +
                                    "INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " +
                                    "WHERE ParDesOPar <> 1 and (DsSubtMO <> 0 OR CsSubtMO <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                                    "AND (CapCod IS NULL OR CapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sObraIN + "' AND TPreCod = '" + sPresuPro + "')) " +
                                    "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip )" +
                                    "WHERE Obra = '" + sObraIN + "' AND Presu = '" + sPresuPro + "' AND " +
                                    " Tipo = 'MAO' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            //Sacamos el Subtotal 2 de Mano de Obra
            string sSQLSubt2MO2 = "SELECT SUM(Importe) FROM " +
                                    "(SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu,  MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, " +
                                    "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe  " +
                                    "FROM ((((((MedProdu  " +
                                    "INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                                    "INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                                    "INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                                    "INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                                    "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)  " +
                                    "INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)  " +
                                    "INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " +
                                    "WHERE ParDesOPar <> 1 AND (DsSubtMO <> 0 OR CsSubtMO <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                                    "AND (CapCod IS NULL OR CapCod NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sObraIN + "' AND TPreCod = '" + sPresuPro + "')) " +
                                    "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip)" +
                                    "WHERE Obra = '" + sObraIN + "' AND Presu = '" + sPresuPro + "' AND " +
                                    " Tipo = 'MAO' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Calculamos para materiales, maquinaria y mano de obra
            decimal valorMAT = objBBDD.ExecuteDecimal( sSQLSubt1MAT );
            // The first query prices the direct path: measured quantity × units per decomposition
            // (ParDesc3.ParDUniUni) × unit price (ParUniPc). For example, 10 × 3 × 2.5 = 75. This
            // line adds the auxiliary path to it. The inner query groups by work, chapter, budget,
            // date and type, and the outer query filters on those same columns before summing, so
            // the result equals the sum over all matching measurement rows.
            valorMAT += objBBDD.ExecuteDecimal(sSQLSubt2MAT);

            // The machinery queries differ from the material ones in two ways. They use the
            // DsSubtMQ/CsSubtMQ flags (or the total flags) and keep only Tipo = 'MAQ'. MedFecha
            // must equal the literal that TratarFecha builds from objDateTimeMed, so measurements
            // on any other date are left out.
            decimal valorMAQ = objBBDD.ExecuteDecimal(sSQLSubt1MAQ );
            // Adds the machinery cost that reaches ParUnit through auxiliary items (ParDesc2 →
            // ParAuxi3). An item priced through both a direct and an auxiliary link contributes to
            // both terms.
            valorMAQ += objBBDD.ExecuteDecimal(sSQLSubt2MAQ );

            // The labour queries use the DsSubtMO/CsSubtMO flags (or the total flags) and keep
            // only Tipo = 'MAO'. Otherwise they match the machinery pair.
            decimal valorMO = objBBDD.ExecuteDecimal(sSQLSubt1MO );
            // Adds the labour cost along the auxiliary path. This completes the labour subtotal
            // before the percentage items are added.
            valorMO += objBBDD.ExecuteDecimal(sSQLSubt2MO2);

            // Calculamos de los porcentajes
            decimal valorPO = objBBDD.ExecuteDecimal(sSQLSubt1PA);

            // The percentage query takes only ParDesOPar = 1 items and prices them as measured
            // quantity × ParDesPc2, for example 10 × 1.5 = 15. It does not join ParUnit and does
            // not filter by type, and it is gated by the DsSubtPA/CsSubtPA or total flags. Because
            // the unit queries require ParDesOPar <> 1 and this one requires = 1, no measurement
            // row is priced by both families. With sample subtotals MAT 115, MAQ 20 and MO 30 plus
            // PO 15, the method returns 180.
            return valorMAT+valorMAQ+valorMO+valorPO;
        }

        /// <summary>
        /// Returns the labour (Tipo = 'MAO') cost of measurements for the work on the given date,
        /// as the sum of a direct-path query and an auxiliary-path query. Unlike
        /// ValorMedicionBasuraSUB, it does not join Descomp or Capitulo and does not test any
        /// subtotal flag. The chapter exclusion is applied in the outer WHERE on the grouped
        /// Capitulo column, so measurements count whatever their flags are and even when their
        /// chapter has no Capitulo row.
        /// </summary>
        public static decimal ValorMedicionBasuraMO( string sCodigoObra , DateTime objDateTimeMed ,Zalvovex.BasesDatos.BBDD objBBDD )
        {

            //Se recupera la codificación de la produccion
            string sPresuPro = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // Escaping runs after the budget lookup, for the same reason as in the method above:
            // only the concatenated SQL needs doubled quotes.
            sCodigoObra = EscaparSQL(sCodigoObra);
            // The escaped budget code is used twice per query: in the chapter subquery's TPreCod
            // test and in the Presu filter.
            sPresuPro = EscaparSQL(sPresuPro);

            // Direct path: MedMeter × ParDUniUni × ParUniPc, restricted to non-percentage items
            // (ParDesOPar <> 1). The inner query groups by work, budget, chapter, date and type;
            // the outer WHERE then keeps the requested work, budget, date and 'MAO' type. It also
            // keeps chapters that are null or absent from the work's production-budget chapter
            // list.
            string sSQLMO = "SELECT SUM(Importe)  " +
                            "FROM ( " +
                            "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, "+ 
                            "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                            "FROM ((MedProdu " +
                            "INNER JOIN ParDesco  ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                            "INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
                            "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                            "WHERE ParDesOPar <> 1 " +
                            "GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip)" +
                            "WHERE Obra = '" + sCodigoObra + "' AND (Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sCodigoObra + "' AND TPreCod = '" + sPresuPro + "')) " +
                            "AND Presu = '" + sPresuPro + "' AND Tipo = 'MAO' " +
                            " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Auxiliary path: MedMeter × ParDAuxUni × ParAuxUniU × ParUniPc, for example 10 × 2 ×
            // 0.5 × 4 = 40. ParAuxil adds no column to the product; its inner join only drops
            // measurement rows whose auxiliary code has no ParAuxil entry for the same work and
            // budget.
            string sSQLMO2 = "SELECT SUM(Importe)  " +
                            "FROM( " +
                            "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, "+ 
                            "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                            "FROM ((((MedProdu " +
                            "INNER JOIN ParDesco  ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                            "INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                            "INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                            "INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                            "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                            "WHERE ParDesOPar <> 1 " +
                            "GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip)" +
                            "WHERE Obra = '" + sCodigoObra + "' AND (Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sCodigoObra + "' AND TPreCod = '" + sPresuPro + "')) " +
                            "AND Presu = '" + sPresuPro + "' AND Tipo = 'MAO' " +
                            " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // The two paths run as separate queries and are added in C# rather than combined in
            // SQL. Each one returns a single SUM value.
            decimal ValorMO = objBBDD.ExecuteDecimal(sSQLMO);
            // This query runs on the same connection object as the first, after it.
            decimal ValorMO2 = objBBDD.ExecuteDecimal(sSQLMO2);

            // The labour total is the direct-path cost plus the auxiliary-path cost, for example
            // 75 + 40 = 115.
            return ValorMO + ValorMO2;
        }

        /// <summary>
        /// Returns the machinery (Tipo = 'MAQ') cost of measurements for the work on the given
        /// date. It mirrors ValorMedicionBasuraMO step for step: same joins, same chapter exclusion
        /// in the outer WHERE, and no subtotal-flag test. Only the type literal differs.
        /// </summary>
        public static decimal ValorMedicionBasuraMAQ(string sCodigoObra, DateTime objDateTimeMed, Zalvovex.BasesDatos.BBDD objBBDD)
        {

            //Se recupera la codificación de la produccion
            string sPresuPro = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // Escaped only after the production budget code has been fetched with the raw work
            // code.
            sCodigoObra = EscaparSQL(sCodigoObra);
            // The budget code is concatenated between quotes in the Presu and TPreCod filters, so
            // it is escaped as well.
            sPresuPro = EscaparSQL(sPresuPro);

            // Direct path for machinery: MedMeter × ParDUniUni × ParUniPc for ParDesOPar <> 1
            // items. The result is filtered after grouping by work, budget, date, type 'MAQ' and
            // the chapter exclusion.
            string sSQLMAQ = "SELECT SUM(Importe)  " +
                            "FROM ( " +
                            "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, "+
                            "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                            "FROM ((MedProdu " +
                            "INNER JOIN ParDesco  ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                            "INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
                            "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                            "WHERE ParDesOPar <> 1 " +
                            "GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip)" +
                            "WHERE Obra = '" + sCodigoObra + "' AND (Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sCodigoObra + "' AND TPreCod = '" + sPresuPro + "')) " +
                            "AND Presu = '" + sPresuPro + "' AND Tipo = 'MAQ' " +
                            " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Auxiliary path for machinery through ParDesc2, ParAuxil and ParAuxi3 to ParUnit. The
            // quantity is multiplied by auxiliary units, units per auxiliary and unit price.
            string sSQLMAQ2 = "SELECT SUM(Importe)  " +
                            "FROM( " +
                            "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, "+
                            "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                            "FROM ((((MedProdu " +
                            "INNER JOIN ParDesco  ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                            "INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                            "INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                            "INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                            "INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                            "WHERE ParDesOPar <> 1 " +
                            "GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip)" +
                            "WHERE Obra = '" + sCodigoObra + "' AND (Capitulo IS NULL OR Capitulo NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + sCodigoObra + "' AND TPreCod = '" + sPresuPro + "')) " +
                            "AND Presu = '" + sPresuPro + "' AND Tipo = 'MAQ' " +
                            " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // The direct-path machinery cost for the date.
            decimal ValorMAQ = objBBDD.ExecuteDecimal(sSQLMAQ);
            // The auxiliary-path machinery cost, queried separately from the direct path.
            decimal ValorMAQ2 = objBBDD.ExecuteDecimal(sSQLMAQ2);

            // The machinery total is the sum of both paths, for example 75 + 40 = 115.
            return ValorMAQ + ValorMAQ2;
        }
        #endregion
    }
    #endregion
}
