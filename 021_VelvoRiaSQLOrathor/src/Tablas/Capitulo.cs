/*
 * Computes, for one obra and one measurement date, the measured amount of each chapter split into
 * four categories: MAO, MAQ, MAT and SUB. ValorMedicion first resolves the obra's production
 * budget type through ObraPres.PresuProduccion. It then builds four SQL aggregate strings that all
 * filter on that obra, that budget type and that date. Each string unions several branch sums per
 * chapter and regroups them by Capitulo and Tipo, and all four strings are loaded into one
 * DataTable. The subcontract flags split measurement lines between the three direct categories and
 * SUB: a direct query needs every flag it checks to be zero or null, while SUB needs at least one
 * of them set.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
    #region usings

    using System;
    using System.Data;
    using Zalvovex.BasesDatos;

    #endregion usings

    #region Capitulo

    public partial class Capitulo
    {
        #region Estados CER por capitulo

        /// <summary>
        /// Returns rows of Capitulo, Tipo and Importe for the measurements of sCodigoObra dated
        /// objDateTimeMed within the obra's production budget. Importe is the measured quantity
        /// multiplied by consumption and price factors; for example, a line with MedMeter 10,
        /// ParDUniUni 2 and ParUniPc 6 contributes 120. MedFecha is compared by equality with the
        /// literal that objBBDD.SQL.TratarFecha builds, so only measurements recorded at exactly
        /// that value count, not a date range. objBBDD is used for the budget lookup, for date
        /// formatting and for loading, so it must not be null.
        /// </summary>
        public static DataTable ValorMedicion(string sCodigoObra, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // The budget type is resolved from the unescaped obra code, so this call must stay
            // ahead of the quote doubling below; moved after it, PresuProduccion would receive a
            // code whose apostrophes are doubled. Every branch of every query filters
            // MedProdu.TPreCod on this value, so measurements of the obra under any other budget
            // type never count.
            string sCodigoTipoPresupuesto = ObraPres.PresuProduccion(sCodigoObra, objBBDD);
            // Each apostrophe is doubled so the code stays inside the quoted SQL literal it is
            // spliced into; for example, O'B becomes O''B. A null code passes through unchanged
            // instead of throwing on Replace.
            sCodigoObra = sCodigoObra == null ? null : sCodigoObra.Replace("'", "''");
            // Applies the same quote doubling to the budget type, which is spliced as a literal
            // into the TPreCod filter of every branch. A null result from the lookup also passes
            // through without throwing.
            sCodigoTipoPresupuesto = sCodigoTipoPresupuesto == null ? null : sCodigoTipoPresupuesto.Replace("'", "''");

            // Two branches with Tipo MAO. The first prices units attached directly to the
            // breakdown as MedMeter × ParDesc3.ParDUniUni × ParUnit.ParUniPc. The second goes
            // through an auxiliary breakdown as MedMeter × ParDesc2.ParDAuxUni ×
            // ParAuxi3.ParAuxUniU × ParUnit.ParUniPc; for instance, 10 × 0.5 × 3 × 2 = 30. Both
            // branches keep only rows with ParDesOPar <> 1 and ParUniTip 'MAO' whose DsSubtMO,
            // CsSubtMO, DsSubtTot and CsSubtTot are all zero or null. The outer GROUP BY merges
            // the two branches, so chapter sums of 120 and 30 become a single row of 150.
            string MAO = " SELECT Capitulo, Tipo, SUM(Importe) AS Importe " +
            "FROM " +
            "(SELECT MedProdu.MedCapCod AS Capitulo, 'MAO' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
            "FROM ((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'MAO' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
            " FROM ((((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
            " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
            " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " ) " +
            "GROUP BY Capitulo, Tipo HAVING SUM(Importe) != 0";

            // Same two-branch shape as MAO, but with ParUniTip 'MAQ' and the flags DsSubtMQ and
            // CsSubtMQ plus the two Tot flags. UNION ALL matters here: if both branches gave one
            // chapter the same amount, say 40 and 40, plain UNION would keep a single row and the
            // outer sum would be 40 instead of 80. Every join is inner, so a line drops out if it
            // has no matching ParDesco, Descomp or Capitulo row for the same obra, budget type and
            // codes. ParAuxil supplies no column, but it still removes auxiliary lines that have
            // no ParAuxil row.
            string MAQ = " SELECT Capitulo, Tipo, SUM(Importe) AS Importe " +
            "FROM " +
            "(SELECT MedProdu.MedCapCod AS Capitulo, 'MAQ' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
            "FROM ((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'MAQ' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
            " FROM ((((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
            " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
            " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND" +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " ) " +
            "GROUP BY Capitulo, Tipo HAVING SUM(Importe) != 0";


            // Three branches with Tipo MAT. The first two use MAO's formulas but accept ParUniTip
            // 'MAT' or 'GGE' and check the MT flags, so GGE units are reported under MAT. The
            // third covers breakdowns with ParDesOPar = 1, which every other direct branch
            // excludes. It skips the unit tables, multiplies MedMeter by ParDesPc2 and checks the
            // PA flags instead; for example, MedMeter 4 and ParDesPc2 25 add 100 to the chapter's
            // MAT total. HAVING SUM(Importe) != 0 then drops any chapter whose branches net to
            // zero, such as 100 and -100.
            string MAT = " SELECT Capitulo, Tipo, SUM(Importe) AS Importe " +
            "FROM " +
            "(SELECT MedProdu.MedCapCod AS Capitulo, 'MAT' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
            "FROM ((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'MAT' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
            " FROM ((((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
            " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
            " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'MAT' AS Tipo, SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
            " FROM (( MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
            " WHERE ParDesOPar = 1 AND ((DsSubtPA = 0 or DsSubtPA is null) AND (CsSubtPA = 0 or CsSubtPA is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod" +
            " ) " +
            "GROUP BY Capitulo, Tipo HAVING SUM(Importe) != 0";

            // Seven branches, one mirroring each direct branch of MAT, MAQ and MAO, with the flag
            // test inverted. Instead of every flag being zero or null, at least one flag must be
            // non-zero and not null. That is the exact logical complement under SQL null handling.
            // So among lines passing the same joins, unit type and ParDesOPar filter, a line
            // counts either in its direct category or here, never in both and never in neither.
            // Example: a MAQ line with DsSubtMQ 0, CsSubtMQ null, DsSubtTot 0 and CsSubtTot 1
            // leaves MAQ and lands in SUB. All seven branches carry Tipo 'SUB', so the outer
            // grouping yields one SUB row per chapter.
            string SubContratas = " SELECT Capitulo, Tipo, SUM(Importe) AS Importe " +
            "FROM " +
            "(SELECT MedProdu.MedCapCod AS Capitulo, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
            "FROM ((((MedProdu INNER JOIN ParDesco" +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
            " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)" +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
            " WHERE " +
            " ParDesOPar <> 1 and ((DsSubtMT <> 0 and DsSubtMT is not null) OR (CsSubtMT <> 0 and CsSubtMT is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
            " AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
            "  FROM ((((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
            " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
            " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 AND ((DsSubtMT <> 0 and DsSubtMT is not null) OR (CsSubtMT <> 0 and CsSubtMT is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
            " AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
            "  FROM ((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
            " WHERE ParDesOPar = 1 AND ((DsSubtPA <> 0 and DsSubtPA is not null) OR (CsSubtPA <> 0 and CsSubtPA is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
            " AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
            "FROM ((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 AND " +
            " ((DsSubtMQ <> 0 and DsSubtMQ is not null) OR (CsSubtMQ <> 0 and CsSubtMQ is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
            " AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
            " FROM ((((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
            " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
            " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 AND ((DsSubtMQ <> 0 and DsSubtMQ is not null) OR (CsSubtMQ <> 0 and CsSubtMQ is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
            " AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL" +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
            "FROM ((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 and ((DsSubtMO <> 0 and DsSubtMO is not null) OR (CsSubtMO <> 0 and CsSubtMO is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
            " AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " UNION ALL " +
            " SELECT MedProdu.MedCapCod AS Capitulo, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
            " FROM ((((((MedProdu INNER JOIN ParDesco " +
            " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
            " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
            " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
            " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
            " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
            " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
            " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
            " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
            " WHERE ParDesOPar <> 1 AND ((DsSubtMO <> 0 and DsSubtMO is not null) OR (CsSubtMO <> 0 and CsSubtMO is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) " +
            " AND MedProdu.ObrCod = '" + sCodigoObra + "' " +
            " AND MedProdu.TPreCod = '" + sCodigoTipoPresupuesto + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
            " GROUP BY MedProdu.MedCapCod " +
            " ) " +
            "GROUP BY Capitulo, Tipo HAVING SUM(Importe) != 0";

            // One table instance receives all four loads, which is why every query projects the
            // same three columns, Capitulo, Tipo and Importe, under matching aliases.
            DataTable objDataTable = new DataTable();
            // The four queries are independent of each other: none reads another's result, and all
            // share the obra, budget type and date values prepared above.
            objBBDD.CargarDataTable(objDataTable, MAO);
            objBBDD.CargarDataTable(objDataTable, MAQ);
            // The MAT load also carries GGE units and breakdowns with ParDesOPar = 1, which no
            // other direct load covers.
            objBBDD.CargarDataTable(objDataTable, MAT);
            // SUB rows complement the three direct loads above. Together the four Importe values
            // of a chapter cover every joined measurement line on the date whose unit type is MAO,
            // MAQ, MAT or GGE, or whose ParDesOPar is 1.
            objBBDD.CargarDataTable(objDataTable, SubContratas);        

            // A chapter with no measurements on the date, or whose totals for a type net to zero,
            // yields no row for that type. A missing Capitulo/Tipo pair therefore stands for zero,
            // and no row ever holds an Importe of zero.
            return objDataTable;
        }
        #endregion Estados CER por capitulo
    }
    #endregion Capitulo
}
