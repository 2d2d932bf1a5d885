/*
 * Values the production measurements of one decomposition line, for a given work, chapter and
 * measurement date, split into three kinds: labour (unit type 'MAO'), machinery ('MAQ') and
 * materials ('MAT' plus 'GGE'). Each public method first looks up the production budget code from
 * the work with ObraPres.PresuProduccion. It then builds literal SQL strings that join MedProdu to
 * the decomposition, chapter and unit-price tables, runs each one with BBDD.ExecuteDecimal and
 * adds up the results. Text values pass through TratarTexto before they are put into the SQL, and
 * the date is formatted by the connection's SQL.TratarFecha. The three methods share no state and
 * can be called in any order.
 */
using System;
using System.Runtime.Remoting;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Descomp
    {
        /// <summary>
        /// Prepares a value to be placed between single quotes in the SQL text. A null becomes an
        /// empty string, and each single quote is doubled, so AB'C becomes AB''C and stays one
        /// literal. Every string key, including the looked-up budget code, goes through here before
        /// it is joined into a query.
        /// </summary>
        private static string TratarTexto(string sTexto)
        {
            return sTexto == null ? string.Empty : sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Labour value of the measurements. It adds the cost of labour units attached directly to
        /// the decomposition to the cost of labour units reached through auxiliary items. Both are
        /// limited to the given work, chapter, decomposition, production budget and date.
        /// </summary>
        public static decimal ValorMedicionMO(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // The budget code is not a parameter. It is looked up from the work, so every query
            // filters on the production budget, and it is escaped like the other keys.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);

            string query;
            // Direct-unit query. The inner SELECT joins each measurement row to ParDesco, to the
            // units in ParDesc3 and to their prices in ParUnit. It sums MedMeter × ParDUniUni ×
            // ParUniPc per work, budget, chapter, decomposition, date and unit type; for example
            // 10 × 2 × 15 gives 300. Rows with ParDesOPar = 1 are left out, as are rows with any
            // labour or total subtotal flag set. The outer WHERE then keeps the requested keys and
            // type 'MAO', and the outer SUM adds the matching groups.
            query = "SELECT SUM(Importe)  FROM ( " +
                    "SELECT MedProdu.ObrCod AS Obra, " +
                    "MedProdu.MedCapCod AS Capitulo, " +
                    "MedProdu.MedDesCod AS Descomp, " +
                    "MedProdu.TPreCod AS Presu, " +
                    "MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, " +
                    "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu " +
                    "INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +

                    " WHERE ParDesOPar <> 1 and (DsSubtMO = 0 AND CsSubtMO = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) " +

                    " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +

                    " WHERE Obra = '" + TratarTexto(sObraIN) + "' " +
                    "AND Capitulo ='" + TratarTexto(sCapituloIN) + "' " +
                    "AND Descomp ='" + TratarTexto(sDescompIN) + "' " +
                    "AND Presu = '" + TratarTexto(sPresu) + "' " +
                    "AND Tipo = 'MAO' " +
                    " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            string queryMO;
            // Labour through auxiliary items. It has the same shape as the direct query, but the
            // path runs MedProdu → ParDesc2 → ParAuxil and ParAuxi3 (matched on ParDAuxCod) →
            // ParUnit, which adds one more factor to each row: MedMeter × ParDAuxUni × ParAuxUniU
            // × ParUniPc. For example, 10 × 2 × 3 × 15 gives 900. The exclusions and outer filters
            // are the same as in the direct query.
            queryMO = "SELECT SUM(Importe) " +
                " FROM( " +
                " SELECT MedProdu.ObrCod AS Obra, " +
                "MedProdu.MedCapCod AS Capitulo, " +
                "MedProdu.MedDesCod AS Descomp, " +
                "MedProdu.TPreCod AS Presu, " +
                "MedProdu.MedFecha AS Fecha, " +
                "ParUnit.ParUniTip AS Tipo, " +
                "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                "FROM ((((((MedProdu " +
                "INNER JOIN ParDesco " +
                " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
                "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                " MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +

                " WHERE ParDesOPar <> 1 and (DsSubtMO = 0 AND CsSubtMO = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) " +

                " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +

                " WHERE Obra = '" + TratarTexto(sObraIN) + "' " +
                "AND Capitulo ='" + TratarTexto(sCapituloIN) + "' " +
                "AND Descomp ='" + TratarTexto(sDescompIN) + "' " +
                "AND Presu = '" + TratarTexto(sPresu) + "' " +
                "AND Tipo = 'MAO' " +
                " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);



            // The two queries run one after the other on the same connection. A decomposition that
            // uses labour both directly and through auxiliaries contributes to both results.
            decimal resultTot = objBBDD.ExecuteDecimal(query);
            decimal resultMO = objBBDD.ExecuteDecimal(queryMO);

            // Example: 300 from the direct units plus 900 from the auxiliaries returns 1200.
            return (resultTot + resultMO);
        }

        /// <summary>
        /// Machinery counterpart of ValorMedicionMO. It uses the same joins and cost formulas, but
        /// checks the MQ subtotal flags (DsSubtMQ, CsSubtMQ) together with the total flags, and
        /// keeps only unit type 'MAQ'.
        /// </summary>
        public static decimal ValorMedicionMAQ(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // Same budget lookup as in the labour method, so all three kinds are valued against
            // the same production budget.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);

            string query;
            // Direct-unit machinery query. Its text matches the labour and materials versions
            // except for the flag columns and the type filter, so a change to a join or to the
            // cost formula has to be repeated in each copy to keep the kinds consistent.
            query = "SELECT SUM(Importe)  FROM ( " +
                    "SELECT MedProdu.ObrCod AS Obra, " +
                    "MedProdu.MedCapCod AS Capitulo, " +
                    "MedProdu.MedDesCod AS Descomp, " +
                    "MedProdu.TPreCod AS Presu, " +
                    "MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, " +
                    "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu " +
                    "INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +

                    " WHERE ParDesOPar <> 1 and (DsSubtMQ = 0 AND CsSubtMQ = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) " +

                    " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +

                    " WHERE Obra = '" + TratarTexto(sObraIN) + "' " +
                    "AND Capitulo ='" + TratarTexto(sCapituloIN) + "' " +
                    "AND Descomp ='" + TratarTexto(sDescompIN) + "' " +
                    "AND Presu = '" + TratarTexto(sPresu) + "' " +
                    "AND Tipo = 'MAQ' " +
                    " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            string queryMQ;
            // Machinery through auxiliary items. A row contributes MedMeter × ParDAuxUni ×
            // ParAuxUniU × ParUniPc when the unit reached through ParAuxi3 has type 'MAQ'.
            queryMQ = "SELECT SUM(Importe) " +
                " FROM( " +
                " SELECT MedProdu.ObrCod AS Obra, " +
                "MedProdu.MedCapCod AS Capitulo, " +
                "MedProdu.MedDesCod AS Descomp, " +
                "MedProdu.TPreCod AS Presu, " +
                "MedProdu.MedFecha AS Fecha, " +
                "ParUnit.ParUniTip AS Tipo, " +
                "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                "FROM ((((((MedProdu " +
                "INNER JOIN ParDesco " +
                " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
                "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod " +
                "AND MedProdu.TPreCod = Descomp.TPreCod " +
                "AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                " MedProdu.MedDesCon = Descomp.ParDesCon " +
                "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod " +
                "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                "AND MedProdu.MedCapCod = Capitulo.CapCod " +

                " WHERE ParDesOPar <> 1 and (DsSubtMQ = 0 AND CsSubtMQ = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) " +

                " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +

                " WHERE Obra = '" + TratarTexto(sObraIN) + "' " +
                "AND Capitulo ='" + TratarTexto(sCapituloIN) + "' " +
                "AND Descomp ='" + TratarTexto(sDescompIN) + "' " +
                "AND Presu = '" + TratarTexto(sPresu) + "' " +
                "AND Tipo = 'MAQ' " +
                " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Direct and auxiliary machinery totals are computed separately and then added.
            decimal resultTot = objBBDD.ExecuteDecimal(query);
            decimal resultMQ = objBBDD.ExecuteDecimal(queryMQ);

            return (resultTot + resultMQ);
        }

        /// <summary>
        /// Materials value. It runs the same two unit-based queries as the other kinds, accepting
        /// types 'MAT' and 'GGE' and checking the MT flags. A third query adds decomposition rows
        /// with ParDesOPar = 1, whose value comes from ParDesco's ParDesPc2 rather than from unit
        /// prices.
        /// </summary>
        public static decimal ValorMedicionMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // The budget code found here is used by all three queries in this method.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);

            string query;
            // Direct-unit materials query. Because the inner query groups by unit type, 'MAT' and
            // 'GGE' form separate groups, and both pass the outer filter before being summed. For
            // example, a 'MAT' group of 300 and a 'GGE' group of 50 give 350.
            query = "SELECT SUM(Importe)  FROM ( " +
                    "SELECT MedProdu.ObrCod AS Obra, " +
                    "MedProdu.MedCapCod AS Capitulo, " +
                    "MedProdu.MedDesCod AS Descomp, " +
                    "MedProdu.TPreCod AS Presu, " +
                    "MedProdu.MedFecha AS Fecha, " +
                    "ParUnit.ParUniTip AS Tipo, " +
                    "SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                    "FROM ((((MedProdu " +
                    "INNER JOIN ParDesco " +
                    " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                    " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                    "AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                    "AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                    " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
                    "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                    "AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                    " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod " +
                    "AND MedProdu.TPreCod = Descomp.TPreCod " +
                    "AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                    " MedProdu.MedDesCon = Descomp.ParDesCon " +
                    "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                    " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod " +
                    "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                    "AND MedProdu.MedCapCod = Capitulo.CapCod " +

                    " WHERE ParDesOPar <> 1 and (DsSubtMT = 0 AND CsSubtMT = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) " +

                    " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +

                    " WHERE Obra = '" + TratarTexto(sObraIN) + "' " +
                    "AND Capitulo ='" + TratarTexto(sCapituloIN) + "' " +
                    "AND Descomp ='" + TratarTexto(sDescompIN) + "' " +
                    "AND Presu = '" + TratarTexto(sPresu) + "' " +
                    "AND (Tipo = 'MAT' OR Tipo = 'GGE') " +
                    " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            string queryMAT;
            // Materials through auxiliary items. Same joins and formula as the other auxiliary
            // queries, with the MT flags and the 'MAT'/'GGE' type filter.
            queryMAT = "SELECT SUM(Importe) " +
                        " FROM( " +
                        " SELECT MedProdu.ObrCod AS Obra, " +
                        "MedProdu.MedCapCod AS Capitulo, " +
                        "MedProdu.MedDesCod AS Descomp, " +
                        "MedProdu.TPreCod AS Presu, " +
                        "MedProdu.MedFecha AS Fecha, " +
                        "ParUnit.ParUniTip AS Tipo, " +
                        "SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                        "FROM ((((((MedProdu " +
                        "INNER JOIN ParDesco " +
                        " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                        "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                        "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                        " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                        "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                        "AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                        " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                        "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                        "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                        " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                        "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                        "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                        " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod " +
                        "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                        "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                        " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod " +
                        "AND MedProdu.TPreCod = Descomp.TPreCod " +
                        "AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                        " MedProdu.MedDesCon = Descomp.ParDesCon " +
                        "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                        " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod " +
                        "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                        "AND MedProdu.MedCapCod = Capitulo.CapCod " +

                        " WHERE ParDesOPar <> 1 and (DsSubtMT = 0 AND CsSubtMT = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) " +

                        " GROUP BY MedProdu.ObrCod, MedProdu.TPreCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.MedFecha, ParUnit.ParUniTip) " +

                        " WHERE Obra = '" + TratarTexto(sObraIN) + "' " +
                        "AND Capitulo ='" + TratarTexto(sCapituloIN) + "' " +
                        "AND Descomp ='" + TratarTexto(sDescompIN) + "' " +
                        "AND Presu = '" + TratarTexto(sPresu) + "' " +
                        "AND (Tipo = 'MAT' OR Tipo = 'GGE') " +
                        " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            string queryPA;
            // Whole-price query. It joins only ParDesco, Descomp and Capitulo, so it has no unit
            // type column and no type filter, and it sums MedMeter × ParDesPc2 (4 × 25 gives 100).
            // It keeps only rows with ParDesOPar = 1 and the PA and total subtotal flags at zero.
            // The unit-based queries require ParDesOPar <> 1, so a measurement row is valued by
            // one side or the other, never by both.
            queryPA = "SELECT SUM(Importe)  FROM ( " +
                      "SELECT MedProdu.ObrCod AS Obra, " +
                      "MedProdu.MedCapCod AS Capitulo, " +
                      "MedProdu.MedDesCod AS Descomp, " +
                      "MedProdu.TPreCod AS Presu, " +
                      "MedProdu.MedFecha AS Fecha, " +
                      "SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                      "FROM (( MedProdu " +
                      "INNER JOIN ParDesco " +
                      " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                      "AND MedProdu.TPreCod = ParDesco.TPreCod " +
                      "AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                      " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod " +
                      "AND MedProdu.TPreCod = Descomp.TPreCod " +
                      "AND MedProdu.MedCapCod = Descomp.CapCod AND " +
                      " MedProdu.MedDesCon = Descomp.ParDesCon " +
                      "AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                      " INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod " +
                      "AND MedProdu.TPreCod = Capitulo.TPreCod " +
                      "AND MedProdu.MedCapCod = Capitulo.CapCod " +

                      " WHERE ParDesOPar = 1 AND (DsSubtPA = 0 AND CsSubtPA = 0 AND DsSubtTot = 0 AND CsSubtTot = 0)" +

                      " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.MedDesCod, MedProdu.TPreCod, MedProdu.MedFecha) " +

                      " WHERE Obra = '" + TratarTexto(sObraIN) + "' " +
                      "AND Capitulo ='" + TratarTexto(sCapituloIN) + "' " +
                      "AND Descomp ='" + TratarTexto(sDescompIN) + "' " +
                      "AND Presu = '" + TratarTexto(sPresu) + "' " +
                      "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Three separate round trips, one per query. The whole-price amount goes into the
            // materials value only; the labour and machinery methods do not include it.
            decimal resultTot = objBBDD.ExecuteDecimal(query);
            decimal resultMAT = objBBDD.ExecuteDecimal(queryMAT);
            decimal resultPA = objBBDD.ExecuteDecimal(queryPA);

            // Example: 350 from the direct units, 900 from the auxiliaries and 100 from the whole
            // price return 1350.
            return (resultTot + resultMAT + resultPA);
        }
    }
}
