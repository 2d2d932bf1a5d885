/*
 * Computes, for one work, chapter and measurement date, the value of measured production split by
 * unit type: 'MAO', 'MAQ', and 'MAT' or 'GGE', the last also adding items priced directly. Each
 * public method first looks up a budget code through ObraPres.PresuProduccion. It then escapes the
 * three text values with EscaparTextoSQL, builds SQL strings by concatenation, runs each through
 * BBDD.ExecuteDecimal and adds the results. Every query multiplies MedProdu quantities by per-unit
 * quantities and ParUnit prices, keeps only rows whose subtotal flags are zero, and groups before
 * narrowing to the requested work, budget, chapter, type and date. The three methods share one
 * query shape and differ in the flag columns, the unit types and, in ValorMedicionMAT, a third
 * query over items with ParDesOPar = 1.
 */
using System;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Capitulo
    {
        #region VALORES DE MEDICIÓN
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// O'B becomes O''B. Every quoted text value concatenated into the queries below goes
        /// through this first.
        /// </summary>
        private static string EscaparTextoSQL(string sTexto)
        {
            // A null input stays null. Concatenated into a query it becomes nothing, so the test
            // turns into = '' and matches only empty codes.
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Get Val
        /// </summary>
        public static decimal ValorMedicionMO(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            //obtenemos presupuesto de producciion
            string sPresuMEDC = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // Escaping happens after PresuProduccion so that lookup receives the work code as
            // given; moving these lines above it would pass doubled quotes to it.
            sCodigoObra = EscaparTextoSQL(sCodigoObra);
            sCapituloIN = EscaparTextoSQL(sCapituloIN);
            // The budget code comes from the database, yet it is still quoted into the SQL text,
            // so it needs the same escaping as the caller's values.
            sPresuMEDC = EscaparTextoSQL(sPresuMEDC);

            // The condition columns ParDesOPar and the Ds/Cs subtotal flags are unqualified in
            // both queries, so each must exist in exactly one joined table; a new join carrying
            // the same column name would make the SQL ambiguous.
            string SqlStrDedc;
            // Both queries end with a date equality against the literal TratarFecha produces. It
            // is appended without quotes, so that method must supply its own delimiters, and only
            // measurements stored with exactly that value are counted.
            string SqlStrCos;
            // dVal1 receives the ParDesc3 component total and dVal2 the auxiliary total; the zero
            // initialisers are overwritten before use.
            decimal dVal1 = 0, dVal2 = 0;

            // The inner SELECT aggregates every work, budget, chapter, date and unit type, and
            // only the outer WHERE narrows to one of those groups, so with a single Tipo the outer
            // SUM sees at most one row. A measured row counts once per matching ParDesc3
            // component: MedMeter 10, ParDUniUni 2 and ParUniPc 15 give 300. Each join but the
            // last is closed by a bracket matching one opened after FROM, so adding a join needs
            // one more.
            SqlStrDedc = "SELECT SUM(Importe)  FROM "
                        + "( SELECT MedProdu.ObrCod AS Obra, "
                        + "MedProdu.MedCapCod AS Capitulo, "
                        + "MedProdu.TPreCod AS Presu, "
                        + "MedProdu.MedFecha AS Fecha, "
                        + "ParUnit.ParUniTip AS Tipo, "
                        + "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe "

                        + "FROM ((((MedProdu "

                        + "INNER JOIN ParDesco "
                        + " ON MedProdu.ObrCod = ParDesco.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) "

                        + " INNER JOIN ParDesc3 "
                        + "ON MedProdu.ObrCod = ParDesc3.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesc3.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) "

                        + " INNER JOIN ParUnit "
                        + "ON MedProdu.ObrCod = ParUnit.ObrCod "
                        + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                        + "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) "

                        + " INNER JOIN Descomp "
                        + "ON MedProdu.ObrCod = Descomp.ObrCod "
                        + "AND MedProdu.TPreCod = Descomp.TPreCod "
                        + "AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND "
                        + " MedProdu.MedDesCon = Descomp.ParDesCon "
                        + "AND MedProdu.MedDesCod = Descomp.ParDesCod) "

                        + " INNER JOIN Capitulo "
                        + "ON MedProdu.ObrCod = Capitulo.ObrCod "
                        + "AND MedProdu.TPreCod = Capitulo.TPreCod "
                        + "AND MedProdu.MedCapCod = Capitulo.CapCod "
                + " WHERE ParDesOPar <> 1 "
                + "and (DsSubtMO = 0 "
                + "AND CsSubtMO = 0 "
                + "AND DsSubtTot = 0 "
                + "AND CsSubtTot = 0) "
                + " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip) "

                + " WHERE Obra = '" + sCodigoObra + "' "
                + "AND Capitulo ='" + sCapituloIN + "' "
                + "AND Presu = '" + sPresuMEDC + "' "
                + "AND Tipo = 'MAO' "
                + " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            //operaciones auxiliares
            SqlStrCos = "SELECT SUM(Importe) "
                + " FROM("
                + "  SELECT MedProdu.ObrCod AS Obra, "
                + "MedProdu.MedCapCod AS Capitulo, "
                + "MedProdu.TPreCod AS Presu, "
                + "MedProdu.MedFecha AS Fecha, "
                + "ParUnit.ParUniTip AS Tipo, "
                + "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe "

                + "FROM ((((((MedProdu "
                + "INNER JOIN ParDesco "
                + " ON MedProdu.ObrCod = ParDesco.ObrCod "
                + "AND MedProdu.TPreCod = ParDesco.TPreCod "
                + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) "

                + " INNER JOIN ParDesc2 "
                + "ON MedProdu.ObrCod = ParDesc2.ObrCod "
                + "AND MedProdu.TPreCod = ParDesc2.TPreCod "
                + "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) "

                + " INNER JOIN ParAuxil "
                + "ON MedProdu.ObrCod = ParAuxil.ObrCod "
                + "AND MedProdu.TPreCod = ParAuxil.TPreCod "
                + "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) "

                + " INNER JOIN ParAuxi3 "
                + "ON MedProdu.ObrCod = ParAuxi3.ObrCod "
                + "AND MedProdu.TPreCod = ParAuxi3.TPreCod "
                + "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) "

                + " INNER JOIN ParUnit "
                + "ON MedProdu.ObrCod = ParUnit.ObrCod "
                + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                + "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) "

                + " INNER JOIN Descomp "
                + "ON MedProdu.ObrCod = Descomp.ObrCod "
                + "AND MedProdu.TPreCod = Descomp.TPreCod "
                + "AND MedProdu.MedCapCod = Descomp.CapCod "
                + "AND "
                + " MedProdu.MedDesCon = Descomp.ParDesCon "
                + "AND MedProdu.MedDesCod = Descomp.ParDesCod) "

                + " INNER JOIN Capitulo "
                + "ON MedProdu.ObrCod = Capitulo.ObrCod "
                + "AND MedProdu.TPreCod = Capitulo.TPreCod "
                + "AND MedProdu.MedCapCod = Capitulo.CapCod "
        + " WHERE ParDesOPar <> 1 "
        + "and (DsSubtMO = 0 "
        + "AND CsSubtMO = 0 "
        + "AND DsSubtTot = 0 "
        + "AND CsSubtTot = 0) "
        + " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip) "
        + " WHERE Obra = '" + sCodigoObra + "' "
        + "AND Capitulo ='" + sCapituloIN + "' "
        + "AND Presu = '" + sPresuMEDC + "' "
        + "AND Tipo = 'MAO' "
        + " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            

            // SqlStrCos reaches prices in two steps: ParDesc2 links the measured item to auxiliary
            // codes, and ParAuxi3 breaks each auxiliary into units priced by ParUnit. So MedMeter
            // 10 × ParDAuxUni 3 × ParAuxUniU 0.5 × ParUniPc 20 gives 300. ParAuxil supplies no
            // column; its inner join only drops auxiliary codes missing there.
            dVal1 = objBBDD.ExecuteDecimal(SqlStrDedc);
            // The two queries run one after another as separate statements. If no row matches, SUM
            // yields SQL NULL, and the decimal returned then is whatever ExecuteDecimal makes of
            // it.
            dVal2 = objBBDD.ExecuteDecimal(SqlStrCos);

            // With the figures traced in the two queries, 300 from components plus 300 from
            // auxiliaries returns 600.
            return dVal1 + dVal2;
        }

        /// <summary>
        /// Runs the same two queries as ValorMedicionMO, with the MQ subtotal flags in place of MO
        /// and Tipo 'MAQ'. A change to the join shape or the price formula in one method has to be
        /// repeated in the others to keep the results comparable.
        /// </summary>
        public static decimal ValorMedicionMAQ(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            //obtenemos presupuesto de producciion
            string sPresuMEDC = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            sCodigoObra = EscaparTextoSQL(sCodigoObra);
            sCapituloIN = EscaparTextoSQL(sCapituloIN);
            sPresuMEDC = EscaparTextoSQL(sPresuMEDC);

            string SqlStrDedc;
            string SqlStrCos;
            decimal dVal1 = 0, dVal2 = 0;

            // A row is kept only when DsSubtMQ, CsSubtMQ, DsSubtTot and CsSubtTot are all 0. The
            // Tot flags are tested by every query in the three methods, so a non-zero Tot flag
            // removes a row from all of their results.
            SqlStrDedc = "SELECT SUM(Importe)  FROM "
                        + "( SELECT MedProdu.ObrCod AS Obra, "
                        + "MedProdu.MedCapCod AS Capitulo, "
                        + "MedProdu.TPreCod AS Presu, "
                        + "MedProdu.MedFecha AS Fecha, "
                        + "ParUnit.ParUniTip AS Tipo, "
                        + "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe "

                        + "FROM ((((MedProdu "

                        + "INNER JOIN ParDesco "
                        + " ON MedProdu.ObrCod = ParDesco.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) "

                        + " INNER JOIN ParDesc3 "
                        + "ON MedProdu.ObrCod = ParDesc3.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesc3.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) "

                        + " INNER JOIN ParUnit "
                        + "ON MedProdu.ObrCod = ParUnit.ObrCod "
                        + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                        + "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) "

                        + " INNER JOIN Descomp "
                        + "ON MedProdu.ObrCod = Descomp.ObrCod "
                        + "AND MedProdu.TPreCod = Descomp.TPreCod "
                        + "AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND "
                        + " MedProdu.MedDesCon = Descomp.ParDesCon "
                        + "AND MedProdu.MedDesCod = Descomp.ParDesCod) "

                        + " INNER JOIN Capitulo "
                        + "ON MedProdu.ObrCod = Capitulo.ObrCod "
                        + "AND MedProdu.TPreCod = Capitulo.TPreCod "
                        + "AND MedProdu.MedCapCod = Capitulo.CapCod "
                + " WHERE ParDesOPar <> 1 "
                + "and (DsSubtMQ = 0 "
                + "AND CsSubtMQ = 0 "
                + "AND DsSubtTot = 0 "
                + "AND CsSubtTot = 0) "
                + " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip) "
                + " WHERE Obra = '" + sCodigoObra + "' "
                + "AND Capitulo ='" + sCapituloIN + "' "
                + "AND Presu = '" + sPresuMEDC + "' "
                + "AND Tipo = 'MAQ' "
                + " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            //operaciones auxiliares
            SqlStrCos = "SELECT SUM(Importe) "
                + " FROM("
                + "  SELECT MedProdu.ObrCod AS Obra, "
                + "MedProdu.MedCapCod AS Capitulo, "
                + "MedProdu.TPreCod AS Presu, "
                + "MedProdu.MedFecha AS Fecha, "
                + "ParUnit.ParUniTip AS Tipo, "
                + "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe "

                + "FROM ((((((MedProdu "
                + "INNER JOIN ParDesco "
                + " ON MedProdu.ObrCod = ParDesco.ObrCod "
                + "AND MedProdu.TPreCod = ParDesco.TPreCod "
                + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) "

                + " INNER JOIN ParDesc2 "
                + "ON MedProdu.ObrCod = ParDesc2.ObrCod "
                + "AND MedProdu.TPreCod = ParDesc2.TPreCod "
                + "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) "

                + " INNER JOIN ParAuxil "
                + "ON MedProdu.ObrCod = ParAuxil.ObrCod "
                + "AND MedProdu.TPreCod = ParAuxil.TPreCod "
                + "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) "

                + " INNER JOIN ParAuxi3 "
                + "ON MedProdu.ObrCod = ParAuxi3.ObrCod "
                + "AND MedProdu.TPreCod = ParAuxi3.TPreCod "
                + "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) "

                + " INNER JOIN ParUnit "
                + "ON MedProdu.ObrCod = ParUnit.ObrCod "
                + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                + "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) "

                + " INNER JOIN Descomp "
                + "ON MedProdu.ObrCod = Descomp.ObrCod "
                + "AND MedProdu.TPreCod = Descomp.TPreCod "
                + "AND MedProdu.MedCapCod = Descomp.CapCod "
                + "AND "
                + " MedProdu.MedDesCon = Descomp.ParDesCon "
                + "AND MedProdu.MedDesCod = Descomp.ParDesCod) "

                + " INNER JOIN Capitulo "
                + "ON MedProdu.ObrCod = Capitulo.ObrCod "
                + "AND MedProdu.TPreCod = Capitulo.TPreCod "
                + "AND MedProdu.MedCapCod = Capitulo.CapCod "
        + " WHERE ParDesOPar <> 1 "
        + "and (DsSubtMQ = 0 "
        + "AND CsSubtMQ = 0 "
        + "AND DsSubtTot = 0 "
        + "AND CsSubtTot = 0) "
        + " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip) "
        + " WHERE Obra = '" + sCodigoObra + "' "
        + "AND Capitulo ='" + sCapituloIN + "' "
        + "AND Presu = '" + sPresuMEDC + "' "
        + "AND Tipo = 'MAQ' "
        + " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            

            dVal1 = objBBDD.ExecuteDecimal(SqlStrDedc);
            dVal2 = objBBDD.ExecuteDecimal(SqlStrCos);

            // Component plus auxiliary totals for Tipo 'MAQ', added exactly as in ValorMedicionMO.
            return dVal1 + dVal2;
        }

        /// <summary>
        /// Adds a third query to the same pattern. Besides MAT and GGE unit types from components
        /// and auxiliaries, it counts items whose ParDesOPar equals 1. The first two queries
        /// exclude these with ParDesOPar &lt;&gt; 1, so no measured item is counted both there and
        /// in the third.
        /// </summary>
        public static decimal ValorMedicionMAT(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            //obtenemos presupuesto de producciion
            string sPresuMEDC = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // The raw work code again feeds PresuProduccion before escaping; the one budget code
            // it returns is used by all three queries.
            sCodigoObra = EscaparTextoSQL(sCodigoObra);
            sCapituloIN = EscaparTextoSQL(sCapituloIN);
            sPresuMEDC = EscaparTextoSQL(sPresuMEDC);

            string SqlStrDedc;
            string SqlStrCos;
            // SqlStrPartida prices an item directly as MedMeter × ParDesPc2, without ParDesc3,
            // auxiliaries or ParUnit; for example 4 × 25 gives 100. Lacking ParUnit it has no
            // Tipo, so it groups without one and is filtered by the PA subtotal flags instead of
            // MT.
            string SqlStrPartida;
            decimal dVal1 = 0, dVal2 = 0, dVal3 = 0;

            // Tipo accepts 'MAT' or 'GGE', so the outer SUM can add two grouped rows for the same
            // date; for example 120 for MAT and 30 for GGE give 150. The MT and Tot flags decide
            // which rows reach either group.
            SqlStrDedc = "SELECT SUM(Importe)  FROM "
                        + "( SELECT MedProdu.ObrCod AS Obra, "
                        + "MedProdu.MedCapCod AS Capitulo, "
                        + "MedProdu.TPreCod AS Presu, "
                        + "MedProdu.MedFecha AS Fecha, "
                        + "ParUnit.ParUniTip AS Tipo, "
                        + "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe "

                        + "FROM ((((MedProdu "

                        + "INNER JOIN ParDesco "
                        + " ON MedProdu.ObrCod = ParDesco.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesco.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) "

                        + " INNER JOIN ParDesc3 "
                        + "ON MedProdu.ObrCod = ParDesc3.ObrCod "
                        + "AND MedProdu.TPreCod = ParDesc3.TPreCod "
                        + "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) "

                        + " INNER JOIN ParUnit "
                        + "ON MedProdu.ObrCod = ParUnit.ObrCod "
                        + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                        + "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) "

                        + " INNER JOIN Descomp "
                        + "ON MedProdu.ObrCod = Descomp.ObrCod "
                        + "AND MedProdu.TPreCod = Descomp.TPreCod "
                        + "AND MedProdu.MedCapCod = Descomp.CapCod "
                        + "AND "
                        + " MedProdu.MedDesCon = Descomp.ParDesCon "
                        + "AND MedProdu.MedDesCod = Descomp.ParDesCod) "

                        + " INNER JOIN Capitulo "
                        + "ON MedProdu.ObrCod = Capitulo.ObrCod "
                        + "AND MedProdu.TPreCod = Capitulo.TPreCod "
                        + "AND MedProdu.MedCapCod = Capitulo.CapCod "
                + " WHERE ParDesOPar <> 1 "
                + "and (DsSubtMT = 0 "
                + "AND CsSubtMT = 0 "
                + "AND DsSubtTot = 0 "
                + "AND CsSubtTot = 0) "
                + " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip) "
                + " WHERE Obra = '" + sCodigoObra + "' "
                + "AND Capitulo ='" + sCapituloIN + "' "
                + "AND Presu = '" + sPresuMEDC + "' "
                + "AND (Tipo = 'MAT' OR Tipo = 'GGE') " + 
                " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            //operaciones auxiliares
            SqlStrCos = "SELECT SUM(Importe) "
                + " FROM("
                + "  SELECT MedProdu.ObrCod AS Obra, "
                + "MedProdu.MedCapCod AS Capitulo, "
                + "MedProdu.TPreCod AS Presu, "
                + "MedProdu.MedFecha AS Fecha, "
                + "ParUnit.ParUniTip AS Tipo, "
                + "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe "

                + "FROM ((((((MedProdu "
                + "INNER JOIN ParDesco "
                + " ON MedProdu.ObrCod = ParDesco.ObrCod "
                + "AND MedProdu.TPreCod = ParDesco.TPreCod "
                + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) "

                + " INNER JOIN ParDesc2 "
                + "ON MedProdu.ObrCod = ParDesc2.ObrCod "
                + "AND MedProdu.TPreCod = ParDesc2.TPreCod "
                + "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) "

                + " INNER JOIN ParAuxil "
                + "ON MedProdu.ObrCod = ParAuxil.ObrCod "
                + "AND MedProdu.TPreCod = ParAuxil.TPreCod "
                + "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) "

                + " INNER JOIN ParAuxi3 "
                + "ON MedProdu.ObrCod = ParAuxi3.ObrCod "
                + "AND MedProdu.TPreCod = ParAuxi3.TPreCod "
                + "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) "

                + " INNER JOIN ParUnit "
                + "ON MedProdu.ObrCod = ParUnit.ObrCod "
                + "AND MedProdu.TPreCod = ParUnit.TPreCod "
                + "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) "

                + " INNER JOIN Descomp "
                + "ON MedProdu.ObrCod = Descomp.ObrCod "
                + "AND MedProdu.TPreCod = Descomp.TPreCod "
                + "AND MedProdu.MedCapCod = Descomp.CapCod "
                + "AND "
                + " MedProdu.MedDesCon = Descomp.ParDesCon "
                + "AND MedProdu.MedDesCod = Descomp.ParDesCod) "

                + " INNER JOIN Capitulo "
                + "ON MedProdu.ObrCod = Capitulo.ObrCod "
                + "AND MedProdu.TPreCod = Capitulo.TPreCod "
                + "AND MedProdu.MedCapCod = Capitulo.CapCod "
        + " WHERE ParDesOPar <> 1 "
        + "and (DsSubtMT = 0 "
        + "AND CsSubtMT = 0 "
        + "AND DsSubtTot = 0 "
        + "AND CsSubtTot = 0) "
        + " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedFecha, ParUnit.ParUniTip) "
        + " WHERE Obra = '" + sCodigoObra + "' "
        + "AND Capitulo ='" + sCapituloIN + "' "
        + "AND Presu = '" + sPresuMEDC + "' "
        + "AND (Tipo = 'MAT' OR Tipo = 'GGE') "
        + " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            //costes directos de partidas
            SqlStrPartida = "SELECT SUM(Importe) "
                + " FROM "
                + "("
                + " SELECT MedProdu.ObrCod AS Obra, "
                + "MedProdu.MedCapCod AS Capitulo, "
                + "MedProdu.TPreCod AS Presu, "
                + "MedProdu.MedFecha AS Fecha, "

                + "SUM(MedProdu.MedMeter * ParDesPc2) AS Importe "
                + "FROM (( MedProdu"

                + " INNER JOIN ParDesco "
                + " ON MedProdu.ObrCod = ParDesco.ObrCod "
                + "AND MedProdu.TPreCod = ParDesco.TPreCod "
                + "AND MedProdu.MedDesCod = ParDesco.ParDesCod) "

                + " INNER JOIN Descomp "
                + "ON MedProdu.ObrCod = Descomp.ObrCod "
                + "AND MedProdu.TPreCod = Descomp.TPreCod "
                + "AND MedProdu.MedCapCod = Descomp.CapCod "
                + "AND "
                + " MedProdu.MedDesCon = Descomp.ParDesCon "
                + "AND MedProdu.MedDesCod = Descomp.ParDesCod) "

                + " INNER JOIN Capitulo "
                + "ON MedProdu.ObrCod = Capitulo.ObrCod "
                + "AND MedProdu.TPreCod = Capitulo.TPreCod "
                + "AND MedProdu.MedCapCod = Capitulo.CapCod "
         + " WHERE ParDesOPar = 1 "
         + "AND (DsSubtPA = 0 "
         + "AND CsSubtPA = 0 "
         + "AND DsSubtTot = 0 "
         + "AND CsSubtTot = 0) "
         + "GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha) "
         + " WHERE Obra = '" + sCodigoObra + "' "
         + "AND Capitulo ='" + sCapituloIN + "' "
         + "AND Presu = '" + sPresuMEDC + "' "
         + "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);
            
             
            // dVal1 and dVal2 follow the same rules as in ValorMedicionMO, but cover the two unit
            // types MAT and GGE.
            dVal1 = objBBDD.ExecuteDecimal(SqlStrDedc);
            dVal2 = objBBDD.ExecuteDecimal(SqlStrCos);
            // dVal3 is the directly priced item total, which does not depend on any unit type.
            dVal3 = objBBDD.ExecuteDecimal(SqlStrPartida);

            // The three parts are simply added; for example 150 from components, 40 from
            // auxiliaries and 100 from items return 290.
            return dVal1 + dVal2 + dVal3;
        }


        #endregion
    }
}
