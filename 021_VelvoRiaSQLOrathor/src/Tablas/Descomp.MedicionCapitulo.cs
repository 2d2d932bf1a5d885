/*
 * Computes, for one work code, its production budget, one chapter and one measurement date, the
 * measured amount per decomposition line, split by cost type. ValorMedicion looks up the
 * production budget code, escapes the three text values with EscaparComillasSQL, then builds four
 * SQL statements that each return Descomp, Tipo and Importe, and loads them one after another into
 * a single DataTable. Three statements take the lines whose subtotal flags are all zero or null
 * and tag them 'MAO', 'MAQ' or 'MAT'. The fourth takes the lines where any of those flags is set
 * and tags them all 'SUB'. In every branch Importe starts from the measured quantity MedMeter,
 * multiplied through the direct unit breakdown, the auxiliary breakdown or, for lines with
 * ParDesOPar = 1, by ParDesPc2.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.TiposDatos;
using GarlaVan;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Descomp
    {
        #region Public Methods

        /// <summary>
        /// Returns rows of (Descomp, Tipo, Importe) for chapter sCapituloIN of work sCodigoObra,
        /// measured on objDateTimeMed. All fourteen SELECT branches below repeat the same filters:
        /// work code, production budget, chapter and an exact MedFecha match. A change to one
        /// filter must therefore be made in every branch, or the four result sets stop describing
        /// the same measurement. When nothing matches, each GROUP BY query yields zero rows rather
        /// than a zero total, so callers get no row for that Descomp and Tipo.
        /// </summary>
        public static DataTable ValorMedicion(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed,
            BBDD objBBDD)
        {
            // The production budget code is fetched with the work code as received, because the
            // escaping below happens only afterwards. Every branch compares MedProdu.TPreCod and
            // the TPreCod join keys against this value, so measurements stored under any other
            // budget of the same work are left out.
            string       sWCPresuProduccion = ObraPres.PresuProduccion(sCodigoObra, objBBDD);
            // Each of these strings holds one complete statement. The escaped inputs and the
            // formatted date are concatenated in when the string is built, so the escaping has to
            // run before these assignments.
            string       sSQLMO;
            string       sSQLMA;
            string       sSQLMatGGE;
            string       sConsultaMetUni;
            DataTable    dtPres;

            // All three values are embedded between single quotes in the SQL text, so each one is
            // escaped right before the queries are built. For example, a chapter code A'1 becomes
            // A''1 and the literal stays closed. A null value stays null, and C# concatenation
            // turns it into an empty literal ''.
            sCodigoObra = EscaparComillasSQL(sCodigoObra);
            sCapituloIN = EscaparComillasSQL(sCapituloIN);
            sWCPresuProduccion = EscaparComillasSQL(sWCPresuProduccion);

            // Labour query. The inner first branch prices each measured line through ParDesc3 and
            // ParUnit as MedMeter * ParDUniUni * ParUniPc. The second branch goes through
            // ParDesc2, ParAuxil and ParAuxi3 as MedMeter * ParDAuxUni * ParAuxUniU * ParUniPc.
            // Both keep only 'MAO' units, ParDesOPar <> 1 (so a null ParDesOPar is excluded too),
            // and lines whose four flags DsSubtMO, CsSubtMO, DsSubtTot and CsSubtTot are each 0 or
            // null. For example, 10 * 2.5 * 4 = 100 from the first branch plus 10 * 0.5 * 3 * 8 =
            // 120 from the second gives the outer row (X, 'MAO', 220).
            sSQLMO = " SELECT Descomp, Tipo, SUM(Importe) AS Importe FROM ( SELECT MedProdu.MedDesCod AS Descomp, 'MAO' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                        "FROM ((((MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                        "INNER JOIN ParDesc3" +
                        "    ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
                        "INNER JOIN ParUnit" +
                        "    ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)" +
                        "INNER JOIN Descomp" +
                        "    ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        "INNER JOIN Capitulo" +
                        "    ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                        " WHERE ParDesOPar <> 1 and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra +
                        "'  AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN +
                        "' GROUP BY MedProdu.MedDesCod " +
                                "UNION ALL " +
                        " SELECT MedProdu.MedDesCod AS Descomp, 'MAO' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                        " FROM ((((((MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                        "INNER JOIN ParDesc2" +
                        "    ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
                        "INNER JOIN ParAuxil" +
                        "    ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
                        "INNER JOIN ParAuxi3" +
                        "    ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
                        "INNER JOIN ParUnit" +
                        "    ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)" +
                        "INNER JOIN Descomp" +
                        "    ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        "INNER JOIN Capitulo" +
                        "    ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                        " WHERE ParDesOPar <> 1 and ((DsSubtMO = 0 or DsSubtMO is null) AND (CsSubtMO = 0 or CsSubtMO is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra +
                        "'  AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN +
                        "' GROUP BY MedProdu.MedDesCod " +
                                " ) " +
                        " GROUP BY Descomp, Tipo";



            // Machinery query, with the same two-branch shape as the labour query. It tests
            // DsSubtMQ and CsSubtMQ instead of the MO flags, keeps only 'MAQ' units and tags the
            // rows 'MAQ'. UNION ALL matters in every statement here: a plain UNION would merge two
            // branches that produced identical (Descomp, Tipo, Importe) rows, and the outer SUM
            // would then count only one of them.
            sSQLMA = " SELECT Descomp, Tipo, SUM(Importe) AS Importe FROM ( SELECT MedProdu.MedDesCod AS Descomp, 'MAQ' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                        "FROM ((((MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                        "INNER JOIN ParDesc3" +
                        "    ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
                        "INNER JOIN ParUnit" +
                        "    ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)" +
                        "INNER JOIN Descomp" +
                        "    ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        "INNER JOIN Capitulo" +
                        "    ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                        " WHERE ParDesOPar <> 1 and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra +
                        "'  AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN +
                        "' GROUP BY MedProdu.MedDesCod " +
                                " UNION ALL " +
                        " SELECT MedProdu.MedDesCod AS Descomp, 'MAQ' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                        " FROM ((((((MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                        "INNER JOIN ParDesc2" +
                        "    ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
                        "INNER JOIN ParAuxil" +
                        "    ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
                        "INNER JOIN ParAuxi3" +
                        "    ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
                        "INNER JOIN ParUnit" +
                        "    ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)" +
                        "INNER JOIN Descomp" +
                        "    ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        "INNER JOIN Capitulo" +
                        "    ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                        " WHERE ParDesOPar <> 1 and ((DsSubtMQ = 0 or DsSubtMQ is null) AND (CsSubtMQ = 0 or CsSubtMQ is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra +
                        "'  AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN +
                        "' GROUP BY MedProdu.MedDesCod " +
                                " ) " +
                        " GROUP BY Descomp, Tipo";

            // Materials query. Its first two branches mirror the other cost types but accept both
            // 'MAT' and 'GGE' units under the DsSubtMT and CsSubtMT flags, and label both as
            // 'MAT'. The third branch takes lines with ParDesOPar = 1, which join neither ParDesc3
            // nor ParUnit and have no unit type filter. Their amount is MedMeter * ParDesPc2,
            // gated by the DsSubtPA and CsSubtPA flags. Because all three branches share the 'MAT'
            // tag, the outer GROUP BY folds them into one row per Descomp.
            sSQLMatGGE = " SELECT Descomp, Tipo, SUM(Importe) AS Importe FROM ( SELECT MedProdu.MedDesCod AS Descomp, 'MAT' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                        "FROM ((((MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                        "INNER JOIN ParDesc3" +
                        "    ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
                        "INNER JOIN ParUnit" +
                        "    ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)" +
                        "INNER JOIN Descomp" +
                        "    ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        "INNER JOIN Capitulo" +
                        "    ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                        " WHERE ParDesOPar <> 1 and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra +
                        "'  AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN +
                        "' " +
                        " GROUP BY MedProdu.MedDesCod " +
                                " UNION ALL " +
                        " SELECT MedProdu.MedDesCod AS Descomp, 'MAT' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                        " FROM ((((((MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                        "INNER JOIN ParDesc2" +
                        "    ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
                        "INNER JOIN ParAuxil" +
                        "    ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
                        "INNER JOIN ParAuxi3" +
                        "    ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
                        "INNER JOIN ParUnit" +
                        "    ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)" +
                        "INNER JOIN Descomp" +
                        "    ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        "INNER JOIN Capitulo" +
                        "    ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                        " WHERE ParDesOPar <> 1 and ((DsSubtMT = 0 or DsSubtMT is null) AND (CsSubtMT = 0 or CsSubtMT is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra +
                        "'  AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN +
                        "' " +
                        " GROUP BY MedProdu.MedDesCod " +
                                " UNION ALL " +
                        " SELECT MedProdu.MedDesCod AS Descomp, 'MAT' AS Tipo, SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                        " FROM (( MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                        "INNER JOIN Descomp" +
                        "    ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        "INNER JOIN Capitulo" +
                        "    ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                        " WHERE ParDesOPar = 1 AND ((DsSubtPA = 0 or DsSubtPA is null) AND (CsSubtPA = 0 or CsSubtPA is null) AND (DsSubtTot = 0 or DsSubtTot is null) AND (CsSubtTot = 0 or CsSubtTot is null)) AND MedProdu.ObrCod = '" + sCodigoObra +
                        "'  AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN +
                        "' GROUP BY MedProdu.MedDesCod " +
                                " ) " +
                        " GROUP BY Descomp, Tipo";

            // Subtotal query. Each of its seven branches repeats one branch of the three queries
            // above, with the flag test turned around: at least one matching Ds or Cs flag, or
            // DsSubtTot or CsSubtTot, is non-null and non-zero. For each cost type this is the
            // exact negation of the earlier test, so a line with ParDesOPar <> 1 and a 'MAO' unit
            // is counted either under 'MAO' or under 'SUB', never both. Every branch is tagged
            // 'SUB', so the outer GROUP BY adds labour, machinery, materials and lump-sum amounts
            // into a single row per Descomp.
            sConsultaMetUni =
                // PRECIOS DE UNIDÀ
                    " SELECT Descomp, Tipo, SUM(Importe) AS Importe FROM ( " +
                    " SELECT MedProdu.MedDesCod AS Descomp, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe" +
                    " FROM ((((MedProdu" +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                    "           INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
                    "           INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)" +
                    "           INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
                    "                              INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                    " WHERE  ParDesOPar <> 1 and ((DsSubtMT <> 0 and DsSubtMT is not null) OR (CsSubtMT <> 0 and CsSubtMT is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) AND MedProdu.ObrCod = '" + sCodigoObra + "'" +
                    " AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN + "' " + 
                    "GROUP BY MedProdu.MedDesCod " +
                "UNION ALL	" +
                    " SELECT MedProdu.MedDesCod AS Descomp, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                    " FROM ((((((MedProdu " +
                    " INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                    "             INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
                    "             INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
                    "             INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
                    "             INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)" +
                    "             INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
                    "                                INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMT <> 0 and DsSubtMT is not null) OR (CsSubtMT <> 0 and CsSubtMT is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) AND MedProdu.ObrCod = '" + sCodigoObra + "'" +
                    " AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE') AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN + "' " + 
                    "GROUP BY MedProdu.MedDesCod " +
                "UNION ALL" +
		                // PARTIDAS ALZADAS
                    " SELECT MedProdu.MedDesCod AS Descomp, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesPc2) AS Importe" +
                    " FROM ((MedProdu" +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                    "           INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
                    "                              INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                    " WHERE ParDesOPar = 1 AND ((DsSubtPA <> 0 and DsSubtPA is not null) OR (CsSubtPA <> 0 and CsSubtPA is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) AND MedProdu.ObrCod = '" + sCodigoObra + "'" +
                    " AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN + "' " + 
                    "GROUP BY MedProdu.MedDesCod " +
                "UNION ALL " +
		                // COSTES DIRECTOS
                    " SELECT MedProdu.MedDesCod AS Descomp, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe" +
                    " FROM ((((MedProdu" +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                    "           INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
                    "           INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)" +
                    "           INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
                    "                              INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMQ <> 0 and DsSubtMQ is not null) OR (CsSubtMQ <> 0 and CsSubtMQ is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) AND MedProdu.ObrCod = '" + sCodigoObra + "'" +
                    " AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN + "' " + 
                    "GROUP BY MedProdu.MedDesCod " +
                "UNION ALL" +
                    " SELECT MedProdu.MedDesCod AS Descomp, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                    " FROM ((((((MedProdu " +
                    " INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                    "             INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
                    "             INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
                    "             INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
                    "             INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)" +
                    "             INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
                    "                                INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                    " WHERE ParDesOPar <> 1 AND ((DsSubtMQ <> 0 and DsSubtMQ is not null) OR (CsSubtMQ <> 0 and CsSubtMQ is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) AND MedProdu.ObrCod = '" + sCodigoObra + "'" +
                    " AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAQ' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN + "' " + 
                    "GROUP BY MedProdu.MedDesCod " +
                "UNION ALL	" +
                    " SELECT MedProdu.MedDesCod AS Descomp, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe" +
                    " FROM ((((MedProdu" +
                    " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                    "           INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)" +
                    "           INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod)" +
                    "           INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
                    "                              INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                    " WHERE ParDesOPar <> 1 and ((DsSubtMO <> 0 and DsSubtMO is not null) OR (CsSubtMO <> 0 and CsSubtMO is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) AND MedProdu.ObrCod = '" + sCodigoObra + "'" +
                    " AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN + "' " + 
                    "GROUP BY MedProdu.MedDesCod " +
                "UNION ALL" +
                    " SELECT MedProdu.MedDesCod AS Descomp, 'SUB' AS Tipo, SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                    " FROM ((((((MedProdu " +
                    " INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)" +
                    "             INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)" +
                    "             INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)" +
                    "             INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)" +
                    "             INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod)" +
                    "             INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod)" +
                    "                                INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod" +
                    " WHERE ParDesOPar <> 1 AND ((DsSubtMO <> 0 and DsSubtMO is not null) OR (CsSubtMO <> 0 and CsSubtMO is not null) OR (DsSubtTot <> 0 and DsSubtTot is not null) OR (CsSubtTot <> 0 and CsSubtTot is not null)) AND MedProdu.ObrCod = '" + sCodigoObra + "'" +
                    " AND MedProdu.TPreCod = '" + sWCPresuProduccion + "' AND ParUnit.ParUniTip = 'MAO' AND MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) + " AND MedProdu.MedCapCod ='" + sCapituloIN + "' " + 
                    "GROUP BY MedProdu.MedDesCod " +
                    " ) " +
                    " GROUP BY Descomp, Tipo" ;


            // A single DataTable is passed to all four loads. The four statements return the same
            // three columns in the same order, and each one tags its rows with a different Tipo,
            // so a Descomp can appear up to four times, once per type.
            dtPres = new DataTable();
            // The loads run in this order: labour, machinery, materials, then subtotals. Nothing
            // in this method depends on that order beyond which rows come first.
            objBBDD.CargarDataTable(dtPres, sSQLMO);
            objBBDD.CargarDataTable(dtPres, sSQLMA);
            objBBDD.CargarDataTable(dtPres, sSQLMatGGE);
            objBBDD.CargarDataTable(dtPres, sConsultaMetUni);
            // The table comes back without further processing. Importe may be null for a group
            // where every product had a null factor, because SUM skips nulls and returns null when
            // no non-null value remains.
            return dtPres;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal. For example,
        /// O'X becomes O''X. A null input returns null instead of throwing, and an empty string
        /// comes back unchanged.
        /// </summary>
        private static string EscaparComillasSQL(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        #endregion
    }
}
