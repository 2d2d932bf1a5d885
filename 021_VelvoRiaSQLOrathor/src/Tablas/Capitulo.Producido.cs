/*
 * Computes money totals of production for one chapter (capítulo) of one work (obra) at a
 * measurement date. It builds SQL aggregate queries over MedProdu measurement rows joined to
 * decomposition and unit price tables, runs each through BBDD.ExecuteDecimal and adds the results.
 * Every query built here takes its budget code from ObraPres.PresuProduccion, filters on obra,
 * chapter, budget and an exact MedFecha match, and passes text values through TextoSQL before
 * concatenating them. ValorMedicionSUB, ValorMedicionGEN and ValorVentas return a total at one
 * date; the PeriodoProduccion methods call MedProdu.Existe for two dates and subtract or return
 * totals at those dates. All methods are static and share no state between calls, depending only
 * on their arguments and the database.
 */
using System;
using System.Data.SqlClient;
using Zalvovex.BasesDatos;
namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Capitulo.
    /// </summary>
    public partial class Capitulo
    {

        #region Metodos estáticos

        /// <summary>
        /// Duplica las comillas simples de un texto que se inserta en una sentencia SQL.
        /// </summary>
        private static string TextoSQL(string sTexto)
        {
            // Doubling each apostrophe turns a code such as A'B into A''B, so the value stays one
            // string literal inside the quoted comparisons the queries below build. A null input
            // returns null; string concatenation then inserts nothing, and the query compares
            // against an empty literal instead of failing.
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }

        #region Medición

        #region Sub-Producido hasta la fecha indicada
        /// <summary>
        /// ValorMedicionSUB.
        /// </summary>
        public static decimal ValorMedicionSUB(string sObraIN, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // The total is built from three accumulators. decSUBMatMO gets the direct unit lines
            // reached through ParDesc3. decSUBMAQPA gets lines reached through auxiliary items via
            // ParDesc2 and ParAuxi3. decMed gets decompositions whose ParDesOPar is 1, priced by a
            // single ParDesPc2 factor. Every query here inner-joins Descomp on obra, budget,
            // chapter, MedDesCon and MedDesCod, so a measurement row with no matching Descomp
            // entry in that chapter contributes nothing. Each query also keeps only rows where at
            // least one of its subtotal flag columns or the Tot flags is nonzero.
            string sPresu;
            string SQL_Mat, SQL_MatAux, SQL_Maq, SQL_MaqAux, SQL_MO, SQL_MOAux, SQL_Med;
            decimal decSUBMatMO, decSUBMAQPA, decMed;

            // The budget code fetched here limits all seven queries to one budget through the
            // Presu column, so it has to be resolved before any SQL string is built.
            sPresu = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);

            // The inner query groups by ParUniTip so that the outer filter can select unit types
            // after summing. Here both MAT and GGE units are kept, as in the auxiliary material
            // query.
            SQL_Mat =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM " +
                    " (" +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, " +
                    " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    " FROM ((((MedProdu " +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE " +
                    " ParDesOPar <> 1 and (DsSubtMT <> 0 OR CsSubtMT <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha, " +
                    " ParUnit.ParUniTip " +
                    " ) " +
                    " WHERE Obra = '" + TextoSQL(sObraIN) + "'" +
                    " AND Presu = '" + TextoSQL(sPresu) + "'" +
                    " AND (Tipo = 'MAT' OR Tipo = 'GGE') AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + 
                    " AND Capitulo ='" + TextoSQL(sCapituloIN) + "'";

            // Has the same shape and outer filter as SQL_Mat, but the amount goes one level
            // deeper. It is the measured quantity times the auxiliary quantity in ParDesc2, times
            // the auxiliary item's unit quantity in ParAuxi3, times the unit price. For example,
            // 10 × 0.5 × 4 × 2 = 40. ParAuxil adds no factor, but as an inner join it drops any
            // line whose auxiliary code has no ParAuxil row.
            SQL_MatAux =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM " +
                    " (" +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, " +
                    " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    " FROM " +
                    " ((((((MedProdu" +
                    " INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE " +
                    " ParDesOPar <> 1 and (DsSubtMT <> 0 OR CsSubtMT <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha, " +
                    " ParUnit.ParUniTip " +
                    " ) " +
                    " WHERE " +
                    " Obra = '" + TextoSQL(sObraIN) + "' AND " +
                    " Presu = '" + TextoSQL(sPresu) + "' AND " +
                    " (Tipo = 'MAT' OR Tipo = 'GGE') AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                    "AND " +
                    " Capitulo ='" + TextoSQL(sCapituloIN) + "'";

            // Covers only decompositions with ParDesOPar = 1, which the other six queries exclude
            // with ParDesOPar <> 1, so no measurement row is counted both here and there. The
            // amount is quantity times ParDesPc2 directly, for example 8 × 25 = 200. Because
            // nothing is split by unit type, the inner query has no Tipo column and the outer
            // query no Tipo filter. Its flag test uses the PA and Tot columns.
            SQL_Med =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM " +
                    " ( " +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                    " FROM ((MedProdu " +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE " +
                    " ParDesOPar = 1 AND (DsSubtPA <> 0 OR CsSubtPA <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0)" +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha " +
                    " ) " +
                    " WHERE " +
                    " Obra = '" + TextoSQL(sObraIN) + "' AND " +
                    " Presu = '" + TextoSQL(sPresu) + "' AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND " +
                    " Capitulo ='" + TextoSQL(sCapituloIN) + "'";

            // The joins and the amount formula are the same as in SQL_Mat. Only the flag columns
            // (MQ instead of MT) and the outer Tipo filter ('MAQ') differ. Each grouped row
            // carries a single Tipo, and the Tipo sets of SQL_Mat, SQL_Maq and SQL_MO do not
            // overlap, so a grouped row lands in at most one of these three sums.
            SQL_Maq =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM " +
                    " (" +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, " +
                    " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    " FROM ((((MedProdu " +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE " +
                    " ParDesOPar <> 1 and (DsSubtMQ <> 0 OR CsSubtMQ <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha, " +
                    " ParUnit.ParUniTip " +
                    " ) " +
                    " WHERE " +
                    " Obra = '" + TextoSQL(sObraIN) + "' AND " +
                    " Presu = '" + TextoSQL(sPresu) + "' AND " +
                    " (Tipo = 'MAQ') AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + 
                    " AND " +
                    " Capitulo ='" + TextoSQL(sCapituloIN) + "'";

            // Auxiliary counterpart of SQL_Maq. It uses the four-factor amount of SQL_MatAux,
            // limited to rows with the MQ or Tot flags set and to Tipo 'MAQ'.
            SQL_MaqAux =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM " +
                    " ( " +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, " +
                    " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    " FROM " +
                    " ((((((MedProdu " +
                    " INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE " +
                    " ParDesOPar <> 1 AND (DsSubtMQ <> 0 OR CsSubtMQ <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha, " +
                    " ParUnit.ParUniTip " +
                    " ) " +
                    " WHERE " +
                    " Obra = '" + TextoSQL(sObraIN) + "' AND " +
                    " Presu = '" + TextoSQL(sPresu) + "' AND " +
                    " Tipo = 'MAQ' AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                    "AND " +
                    " Capitulo ='" + TextoSQL(sCapituloIN) + "'";

            // Direct-line query for Tipo 'MAO'. Apart from testing the MO and Tot flags, it
            // matches SQL_Mat.
            SQL_MO =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM " +
                    " (" +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, " +
                    " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    " FROM ((((MedProdu " +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE " +
                    " ParDesOPar <> 1 and (DsSubtMO <> 0 OR CsSubtMO <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha, " +
                    " ParUnit.ParUniTip " +
                    " ) " +
                    " WHERE " +
                    " Obra = '" + TextoSQL(sObraIN) + "' AND " +
                    " Presu = '" + TextoSQL(sPresu) + "' AND " +
                    " (Tipo = 'MAO') AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                    " AND " +
                    " Capitulo ='" + TextoSQL(sCapituloIN) + "'";


            // Auxiliary counterpart of SQL_MO, with the four-factor amount through ParDesc2 and
            // ParAuxi3 and the outer filter Tipo 'MAO'.
            SQL_MOAux =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM " +
                    " (" +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " ParUnit.ParUniTip AS Tipo, " +
                    " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    " FROM " +
                    " ((((((MedProdu " +
                    " INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                    " WHERE " +
                    " ParDesOPar <> 1 AND (DsSubtMO <> 0 OR CsSubtMO <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha, " +
                    " ParUnit.ParUniTip " +
                    " ) " +
                    " WHERE " +
                    " Obra = '" + TextoSQL(sObraIN) + "' AND " +
                    " Presu = '" + TextoSQL(sPresu) + "' AND " +
                    " Tipo = 'MAO' AND " +
                    " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                    "AND " +
                    " Capitulo ='" + TextoSQL(sCapituloIN) + "'";

            // The seven queries run one after another on objBBDD, one round trip each, and their
            // order does not change the sum. The direct-line results for MAT/GGE, MAQ and MAO
            // accumulate here.
            decSUBMatMO = objBBDD.ExecuteDecimal(SQL_Mat);
            decSUBMatMO += objBBDD.ExecuteDecimal(SQL_Maq);
            decSUBMatMO += objBBDD.ExecuteDecimal(SQL_MO);
            // The auxiliary-path results for the same three type groups accumulate separately in
            // decSUBMAQPA.
            decSUBMAQPA = objBBDD.ExecuteDecimal(SQL_MatAux);
            decSUBMAQPA += objBBDD.ExecuteDecimal(SQL_MaqAux);
            decSUBMAQPA += objBBDD.ExecuteDecimal(SQL_MOAux);
            // The ParDesOPar = 1 part is kept apart because it comes from a different price column
            // and has no unit-type split.
            decMed = objBBDD.ExecuteDecimal(SQL_Med);

            // With direct lines of 70 + 40 + 30 = 140, an auxiliary part of 60 and a ParDesOPar =
            // 1 part of 200, the result is 400.
            return decSUBMatMO + decSUBMAQPA + decMed;
        }
        #endregion

        #region GENERAL
        /// <summary>
        /// ValorMedicionGEN.
        /// </summary>
        public static decimal ValorMedicionGEN(string sObraIN, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // Covers more than ValorMedicionSUB. None of these three queries joins Descomp or
            // Capitulo, tests subtotal flags or filters on Tipo, so every unit type of every
            // matching measurement row is included. ValorMedicionSUB splits this work across six
            // queries; here it takes two.
            string sPresu;
            string SQL_Mat, SQL_MOMaqPA, SQL_Med;
            decimal decMat, decMOMaqPA, decMed;

            // The budget code restricts all three queries through Presu, as in ValorMedicionSUB.
            sPresu = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);

            // The inner query also groups by MedDesCod, giving one row per decomposition and unit
            // type. The outer query sums all those rows with no Tipo filter, so the extra grouping
            // does not change the total. Each line contributes quantity × ParDUniUni × ParUniPc,
            // for example 10 × 2 × 3.5 = 70.
            SQL_Mat =
                    "SELECT SUM(Importe) " +
                    " FROM ( " +
                    " SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    " FROM ((MedProdu " +
                    " INNER JOIN ParDesco  ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                    " WHERE ParDesOPar <> 1 " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip " +
                    ") " +
                    " WHERE Obra = '" + TextoSQL(sObraIN) + 
                    "' AND Capitulo = '" + TextoSQL(sCapituloIN) + 
                    "' AND Presu = '" + TextoSQL(sPresu) +
                    "' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            
            // Uses the same per-decomposition grouping over the auxiliary path. Each line
            // contributes quantity × ParDAuxUni × ParAuxUniU × ParUniPc, for example 10 × 0.5 × 4
            // × 2 = 40. ParAuxil only acts as a filter through its inner join.
            SQL_MOMaqPA =
                    "SELECT SUM(Importe) " +
                    " FROM( " +
                    " SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, ParUnit.ParUniTip AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                    " FROM ((((MedProdu " +
                    " INNER JOIN ParDesco  ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                    " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                    " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
                    " WHERE ParDesOPar <> 1 " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.TPreCod, MedProdu.MedFecha, ParUnit.ParUniTip" +
                    ") " +
                    " WHERE Obra = '" + TextoSQL(sObraIN) + 
                    "' AND Capitulo = '" + TextoSQL(sCapituloIN) + 
                    "' AND Presu = '" + TextoSQL(sPresu) +
                    "' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Picks up the ParDesOPar = 1 rows, priced by ParDesPc2 alone and joined only to
            // ParDesco. The two queries above exclude these rows, so they are added exactly once.
            SQL_Med =
                    " SELECT SUM(Importe) " +
                    " FROM ( " +
                    " SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, SUM(MedProdu.MedMeter * ParDesPc2) AS Importe  " +
                    " FROM MedProdu  " +
                    " INNER JOIN ParDesco  " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod " +
                    " WHERE ParDesOPar = 1 " +
                    " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha" +
                    ") " +
                    " WHERE Obra = '" + TextoSQL(sObraIN) +
                    "' AND Presu = '" + TextoSQL(sPresu) +
                    "' AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                    "AND Capitulo = '" + TextoSQL(sCapituloIN) + "'";

            // Each query returns one aggregate. The three are read in sequence and simply added.
            decMat = objBBDD.ExecuteDecimal(SQL_Mat);
            decMOMaqPA = objBBDD.ExecuteDecimal(SQL_MOMaqPA);
            decMed = objBBDD.ExecuteDecimal(SQL_Med);
            

            // With a material part of 70, an auxiliary part of 40 and a ParDesOPar = 1 part of
            // 200, the result is 310.
            return (decMat + decMOMaqPA + decMed);
        }
        #endregion

        #region Metodos para la gestión del modo económico

        #region Producido restringido por un periodo
        /// <summary>
        /// PeriodoProduccion.
        /// </summary>
        public static decimal PeriodoProduccion(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // The six PeriodoProduccion methods share this decision table and differ only in which
            // ValorMedicion method they call. Existe receives only the obra and a date, not the
            // chapter, so the chapter plays no part in choosing a branch. Since each total matches
            // its date exactly, a period value is the difference between two dated totals, not a
            // sum over the days between them.
            bool boolExisteInicio, boolExisteFin;

            // Both checks run before any total is computed, so no value query is sent unless the
            // branch needs it.
            boolExisteInicio = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            boolExisteFin = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            // When both dates have measurements, the result is the end-date total minus the
            // start-date total: 1500 − 900 = 600. If the start total is the larger, the result is
            // negative.
            if (boolExisteInicio == true && boolExisteFin == true)
            {
                // The end date is evaluated first, but the two calls are independent; only the
                // subtraction order matters.
                return (ValorMedicion(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD) - ValorMedicion(sCodigoObra, sCapituloIN, objDateTimeInicio, objBBDD));
            }
            else if (boolExisteInicio == true && boolExisteFin == false )
            {
                // The start date has measurements but the end date has none, so the result is 0
                // rather than a partial value.
                return 0;
            }
            else if (boolExisteInicio == false && boolExisteFin == true)
            {
                // Only the end date has measurements, so the whole end-date total is returned, as
                // if the start total were 0. With an end total of 1500, the result is 1500.
                return ValorMedicion(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD);
            }
            else
            {
                // Neither date has measurements, so the result is 0 and no value query runs.
                return 0;
            }
            
        }
        #endregion
        #region Mano de Obra producida restringido por un periodo
        /// <summary>
        /// PeriodoProduccionMO.
        /// </summary>
        public static decimal PeriodoProduccionMO(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same decision table as PeriodoProduccion, built on ValorMedicionMO.
            bool boolExisteInicio, boolExisteFin;

            boolExisteInicio = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            boolExisteFin = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (boolExisteInicio == true && boolExisteFin == true)
            {
                // End-date value minus start-date value, for example 800 − 300 = 500.
                return (ValorMedicionMO(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD) - ValorMedicionMO(sCodigoObra, sCapituloIN, objDateTimeInicio, objBBDD));
            }
            else if (boolExisteInicio == true && boolExisteFin == false)
            {
                return 0;
            }
            else if (boolExisteInicio == false && boolExisteFin == true)
            {
                // Without start-date measurements, the end-date value stands for the whole period.
                return ValorMedicionMO(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD);
            }
            else
            {
                return 0;
            }

        }
        #endregion
        #region Maquinaria producida restringido por un periodo
        /// <summary>
            /// PeriodoProduccionMAQ.
            /// </summary>
            public static decimal PeriodoProduccionMAQ(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same decision table as PeriodoProduccion, built on ValorMedicionMAQ.
            bool boolExisteInicio, boolExisteFin;

            boolExisteInicio = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            boolExisteFin = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (boolExisteInicio == true && boolExisteFin == true)
            {
                // End-date value minus start-date value, for example 420 − 120 = 300.
                return (ValorMedicionMAQ(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD) - ValorMedicionMAQ(sCodigoObra, sCapituloIN, objDateTimeInicio, objBBDD));
            }
            else if (boolExisteInicio == true && boolExisteFin == false)
            {
                return 0;
            }
            else if (boolExisteInicio == false && boolExisteFin == true)
            {
                // Without start-date measurements, the end-date value is returned unchanged.
                return ValorMedicionMAQ(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD);
            }
            else
            {
                return 0;
            }

        }
        #endregion
        #region Material producido restringido por un periodo
        /// <summary>
        /// PeriodoProduccionMAT.
        /// </summary>
        public static decimal PeriodoProduccionMAT(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same decision table as PeriodoProduccion, built on ValorMedicionMAT.
            bool boolExisteInicio, boolExisteFin;

            boolExisteInicio = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
            boolExisteFin = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

            if (boolExisteInicio == true && boolExisteFin == true)
            {
                // End-date value minus start-date value, for example 2000 − 1250 = 750.
                return (ValorMedicionMAT(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD) - ValorMedicionMAT(sCodigoObra, sCapituloIN, objDateTimeInicio, objBBDD));
            }
            else if (boolExisteInicio == true && boolExisteFin == false)
            {
                return 0;
            }
            else if (boolExisteInicio == false && boolExisteFin == true)
            {
                // Without start-date measurements, the end-date value is returned unchanged.
                return ValorMedicionMAT(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD);
            }
            else
            {
                return 0;
            }
            

        }
        #endregion
        #region Subcontrato producido restringido por un periodo
        /// <summary>
        /// PeriodoProduccionSUB.
        /// </summary>
        public static decimal PeriodoProduccionSUB(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same decision table, built on ValorMedicionSUB. Each call to that method runs seven
            // queries, so the branch where both dates exist sends fourteen.
            bool boolExisteInicio, boolExisteFin;

            boolExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            boolExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (boolExisteInicio == true && boolExisteFin == true)
            {
                // End-date subcontract total minus start-date subtotal, for example 400 − 150 =
                // 250.
                return (ValorMedicionSUB(sObraIN, sCapituloIN, objDateTimeFin, objBBDD) - ValorMedicionSUB(sObraIN, sCapituloIN, objDateTimeInicio, objBBDD));
            }
            else if (boolExisteInicio == true && boolExisteFin == false)
            {
                return 0;
            }
            else if (boolExisteInicio == false && boolExisteFin == true)
            {
                // Without start-date measurements, the end-date subcontract total is returned
                // unchanged.
                return ValorMedicionSUB(sObraIN, sCapituloIN, objDateTimeFin, objBBDD);
            }
            else
            {
                return 0;
            }
        }
        #endregion
        #region General producido restringido por un periodo
        /// <summary>
        /// PeriodoProduccionGEN.
        /// </summary>
        public static decimal PeriodoProduccionGEN(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same decision table, built on ValorMedicionGEN. Each call to that method runs three
            // queries.
            bool boolExisteInicio, boolExisteFin;

            boolExisteInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            boolExisteFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (boolExisteInicio == true && boolExisteFin == true)
            {
                // End-date value minus start-date value, for example 310 − 110 = 200.
                return (ValorMedicionGEN(sObraIN, sCapituloIN, objDateTimeFin, objBBDD) - ValorMedicionGEN(sObraIN, sCapituloIN, objDateTimeInicio, objBBDD));
            }
            else if (boolExisteInicio == true && boolExisteFin == false)
            {
                return 0;
            }
            else if (boolExisteInicio == false && boolExisteFin == true)
            {
                // Without start-date measurements, the end-date value is returned unchanged.
                return ValorMedicionGEN(sObraIN, sCapituloIN, objDateTimeFin, objBBDD);
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region Producido en ventas (PVP) hasta una fecha indicada
        /// <summary>
        /// Uses a single query in which each measurement row contributes quantity ×
        /// ParDesco.ParDesPv2, for example 10 × 12.5 = 125. Unlike the cost queries, it has no
        /// ParDesOPar filter, so decompositions of both kinds are included. It joins only ParDesco,
        /// so rows are not dropped for lacking Descomp, Capitulo or unit entries.
        /// </summary>
        public static decimal ValorVentas(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            string sPresu;
            string SQL_Mat;
            decimal decMat;

            // The budget code limits the sum to one budget through Presu, as in the cost methods.
            sPresu = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // The inner query groups by obra, chapter, budget and date without filtering. The
            // outer WHERE then keeps the single group that matches all four values, so at most one
            // row reaches SUM.
            SQL_Mat =
                    " SELECT " +
                    " SUM(Importe) " +
                    " FROM ( " +
                    " SELECT " +
                    " MedProdu.ObrCod AS Obra, " +
                    " MedProdu.MedCapCod AS Capitulo, " +
                    " MedProdu.TPreCod AS Presu, " +
                    " MedProdu.MedFecha AS Fecha, " +
                    " SUM(MedProdu.MedMeter * ParDesCo.ParDesPv2) AS Importe " +
                    " FROM MedProdu " +
                    " INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod " +
                    " GROUP BY " +
                    " MedProdu.ObrCod, " +
                    " MedProdu.MedCapCod, " +
                    " MedProdu.TPreCod, " +
                    " MedProdu.MedFecha " +
                    " ) " +
                    " WHERE " +
                    " Obra = '" + TextoSQL(sCodigoObra) + "' " +
                    " AND Capitulo ='" + TextoSQL(sCapituloIN) + "'" +
                    " AND Presu = '" + TextoSQL(sPresu) + "'" +
                    " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // The aggregate comes back as-is, with no further adjustment before it is returned.
            decMat = objBBDD.ExecuteDecimal(SQL_Mat);

            return decMat;
        }
        #endregion

        #endregion

        #endregion

        #endregion

   
    }
}
