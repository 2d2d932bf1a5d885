/*
 * Computes production amounts (Importe) from stored measurements for one obra, capitulo and
 * descomp. ValorMedicionSUB and ValorMedicionGEN return the value at a single measurement date.
 * Each first looks up the budget code with ObraPres.PresuProduccion and escapes its text inputs
 * with EscaparComillas. It then builds several aggregate SQL statements, runs each through
 * objBBDD.ExecuteDecimal and adds the results. The PeriodoProduccion methods ask MedProdu.Existe
 * whether measurements exist on a start and an end date, then return the difference of two point
 * values, the end value alone, or zero. No state is kept between calls; everything travels through
 * the parameters and the BBDD object.
 */
using System;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Descomp
    {
        /// <summary>
        /// Doubles every single quote so the text can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b. A null input comes back as null and an empty string comes back
        /// empty.
        /// </summary>
        private static string EscaparComillas(string sTexto)
        {
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Returns the total for one obra, capitulo, descomp and measurement date, made of seven
        /// query results. Three queries price lines directly through ParDesc3, three price them
        /// through the auxiliary chain ParDesc2, ParAuxi3 and ParUnit, and one prices ParDesOPar =
        /// 1 lines with ParDesPc2. Every query also joins Descomp and Capitulo and keeps only rows
        /// whose subtotal flags for the relevant group, or the total flags, are nonzero.
        /// </summary>
        public static decimal ValorMedicionSUB(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // The budget lookup receives the obra code exactly as the caller passed it, before
            // escaping. Its result is escaped below along with the other values.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);
            // Escaping has to happen before any SQL string is built, because each of these four
            // values is later concatenated between single quotes. An unescaped quote would end the
            // literal early.
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sDescompIN = EscaparComillas(sDescompIN);
            sPresu = EscaparComillas(sPresu);
            // Direct path for the MAT and GGE types. Each MedProdu row is joined to ParDesco, to
            // its ParDesc3 lines, to ParUnit through ParUniCod, and to Descomp (matching capitulo,
            // MedDesCon and MedDesCod) and Capitulo. The row is priced as MedMeter × ParDUniUni ×
            // ParUniPc, for example 2 × 3 × 10 = 60. The inner WHERE requires ParDesOPar <> 1 and
            // a nonzero MT or Tot flag. Rows are grouped per obra, capitulo, descomp, budget, date
            // and unit type. The outer SUM adds the MAT and GGE groups left after the outer
            // filters.
            string sSQL1 = "SELECT  SUM(Importe) FROM " +
                                " (SELECT " +
                                " MedProdu.ObrCod AS Obra, " +
                                " MedProdu.MedCapCod AS Capitulo, " +
                                " MedProdu.MedDesCod AS Descomp, " +
                                " MedProdu.TPreCod AS Presu, " +
                                " MedProdu.MedFecha AS Fecha, " +
                                " ParUnit.ParUniTip AS Tipo, " +
                                " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                                " FROM ((((MedProdu " +
                                " INNER JOIN ParDesco " +
                                " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                                " AND MedProdu.TPreCod = ParDesco.TPreCod " +
                                " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                " INNER JOIN ParDesc3 " +
                                " ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                                " AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                                " AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                                " INNER JOIN ParUnit " +
                                " ON MedProdu.ObrCod = ParUnit.ObrCod " +
                                " AND MedProdu.TPreCod = ParUnit.TPreCod " +
                                " AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                                " INNER JOIN Descomp " +
                                " ON MedProdu.ObrCod = Descomp.ObrCod " +
                                " AND MedProdu.TPreCod = Descomp.TPreCod " +
                                " AND MedProdu.MedCapCod = Descomp.CapCod " +
                                " AND " +
                                " MedProdu.MedDesCon = Descomp.ParDesCon " +
                                " AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                                " INNER JOIN Capitulo" +
                                " ON MedProdu.ObrCod = Capitulo.ObrCod" +
                                " AND MedProdu.TPreCod = Capitulo.TPreCod" +
                                " AND MedProdu.MedCapCod = Capitulo.CapCod " +
                                " WHERE " +
                                " ParDesOPar <> 1 and (DsSubtMT <> 0 OR CsSubtMT <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                                " GROUP BY " +
                                " MedProdu.ObrCod, " +
                                " MedProdu.MedCapCod, " +
                                " MedProdu.MedDesCod, " +
                                " MedProdu.TPreCod, " +
                                " MedProdu.MedFecha, " +
                                " ParUnit.ParUniTip " +
                                " ) " +
                            " WHERE Obra = '" + sObraIN +
                            "' AND Presu = '" + sPresu +
                            "' AND (Tipo = 'MAT' OR Tipo = 'GGE') AND " +
                            " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                            " AND Capitulo ='" + sCapituloIN +
                            "' AND Descomp ='" + sDescompIN +
                            "'";


            // Auxiliary path with the same flags and type filter as the direct MAT/GGE query.
            // Prices are reached through ParDesc2, ParAuxil, ParAuxi3 and ParUnit, so the product
            // has four factors: MedMeter × ParDAuxUni × ParAuxUniU × ParUniPc, for example 2 × 0.5
            // × 4 × 10 = 40. ParAuxil adds no column to the product, but as an inner join it still
            // drops lines whose auxiliary code has no ParAuxil row. The date text from TratarFecha
            // is placed with no quotes around it, so it must already be a complete SQL date
            // literal.
            string sSQL2 = "SELECT " +
                            " SUM(Importe) " +
                            " FROM " +
                            " (SELECT " +
                            " MedProdu.ObrCod AS Obra, " +
                            " MedProdu.MedCapCod AS Capitulo, " +
                            " MedProdu.MedDesCod AS Descomp, " +
                            " MedProdu.TPreCod AS Presu, " +
                            " MedProdu.MedFecha AS Fecha, " +
                            " ParUnit.ParUniTip AS Tipo, " +
                            " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe " +
                            " " +
                            " FROM ((((((MedProdu " +
                            " INNER JOIN ParDesco " +
                            " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                            " AND MedProdu.TPreCod = ParDesco.TPreCod " +
                            " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                            " INNER JOIN ParDesc2 " +
                            " ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                            " AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                            " AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                            " INNER JOIN ParAuxil " +
                            " ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                            " AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                            " AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                            " INNER JOIN ParAuxi3 " +
                            " ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                            " AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                            " AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                            " INNER JOIN ParUnit " +
                            " ON MedProdu.ObrCod = ParUnit.ObrCod " +
                            " AND MedProdu.TPreCod = ParUnit.TPreCod " +
                            " AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                            " INNER JOIN Descomp " +
                            " ON MedProdu.ObrCod = Descomp.ObrCod " +
                            " AND MedProdu.TPreCod = Descomp.TPreCod " +
                            " AND MedProdu.MedCapCod = Descomp.CapCod " +
                            " AND " +
                            " MedProdu.MedDesCon = Descomp.ParDesCon " +
                            " AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                            " INNER JOIN Capitulo" +
                            " ON MedProdu.ObrCod = Capitulo.ObrCod" +
                            " AND MedProdu.TPreCod = Capitulo.TPreCod" +
                            " AND MedProdu.MedCapCod = Capitulo.CapCod " +
                            " WHERE " +
                            " ParDesOPar <> 1 and (DsSubtMT <> 0 OR CsSubtMT <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                            " GROUP BY" +
                            " MedProdu.ObrCod," +
                            " MedProdu.MedCapCod," +
                            " MedProdu.MedDesCod," +
                            " MedProdu.TPreCod," +
                            " MedProdu.MedFecha," +
                            " ParUnit.ParUniTip)" +
                            " WHERE" +
                            " Obra = '" + sObraIN + "'" +
                            " AND" +
                            " Presu = '" + sPresu + "'" +
                            " AND" +
                            " (Tipo = 'MAT' OR Tipo = 'GGE')" +
                            " AND" +
                            " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                            "AND" +
                            " Capitulo ='" + sCapituloIN + "'" +
                            " AND Descomp ='" + sDescompIN + "'";


            // Prices only lines with ParDesOPar = 1, using MedMeter × ParDesPc2; the other six
            // queries require ParDesOPar <> 1, so no line is counted twice. There is no ParUnit
            // join, so the inner query does not group by type and the outer query has no Tipo
            // filter. Its flag check uses the PA pair plus the Tot pair.
            string sSQL3 = "SELECT " +
                             " SUM(Importe) " +
                             " FROM " +
                             "   (" +
                            " SELECT " +
                            " MedProdu.ObrCod AS Obra, " +
                            " MedProdu.MedCapCod AS Capitulo, " +
                            " MedProdu.MedDesCod AS Descomp, " +
                            " MedProdu.TPreCod AS Presu, " +
                            " MedProdu.MedFecha AS Fecha, " +
                            " SUM(MedProdu.MedMeter * ParDesPc2) AS Importe " +
                            " FROM " +
                            " ((MedProdu " +
                            " INNER JOIN ParDesco " +
                            " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                            " AND MedProdu.TPreCod = ParDesco.TPreCod " +
                            " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                            " INNER JOIN Descomp " +
                            " ON MedProdu.ObrCod = Descomp.ObrCod " +
                            " AND MedProdu.TPreCod = Descomp.TPreCod " +
                            " AND MedProdu.MedCapCod = Descomp.CapCod " +
                            " AND " +
                            " MedProdu.MedDesCon = Descomp.ParDesCon " +
                            " AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                            " INNER JOIN Capitulo" +
                            " ON MedProdu.ObrCod = Capitulo.ObrCod" +
                            " AND MedProdu.TPreCod = Capitulo.TPreCod" +
                            " AND MedProdu.MedCapCod = Capitulo.CapCod " +
                            " WHERE " +
                            " ParDesOPar = 1 AND (DsSubtPA <> 0 OR CsSubtPA <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0)" +
                            " GROUP BY" +
                            " MedProdu.ObrCod," +
                            " MedProdu.MedCapCod," +
                            " MedProdu.MedDesCod," +
                            " MedProdu.TPreCod," +
                            " MedProdu.MedFecha" +
                             " " +
                             " )" +
                             " WHERE" +
                             " Obra = '" + sObraIN + "'" +
                             " AND" +
                             " Presu = '" + sPresu + "'" +
                             " AND" +
                             " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                             " AND " +
                             " Capitulo ='" + sCapituloIN + "'" +
                             " AND" +
                             " Descomp ='" + sDescompIN + "'";

            // Direct path for machinery. The structure matches the MAT/GGE direct query, but the
            // flag check uses the MQ pair and the outer filter is Tipo = 'MAQ'. Because the Tipo
            // filters do not overlap, a grouped row reaches at most one of the three direct-path
            // queries.
            string sSQL4 = "SELECT " +
                            " SUM(Importe) " +
                            " FROM " +
                            " (SELECT " +
                            " MedProdu.ObrCod AS Obra, " +
                            " MedProdu.MedCapCod AS Capitulo, " +
                            " MedProdu.MedDesCod AS Descomp, " +
                            " MedProdu.TPreCod AS Presu, " +
                            " MedProdu.MedFecha AS Fecha, " +
                            " ParUnit.ParUniTip AS Tipo, " +
                            " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                            " FROM ((((MedProdu " +
                            " INNER JOIN ParDesco " +
                            " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                            " AND MedProdu.TPreCod = ParDesco.TPreCod " +
                            " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                            " INNER JOIN ParDesc3 " +
                            " ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                            " AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                            " AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                            " INNER JOIN ParUnit " +
                            " ON MedProdu.ObrCod = ParUnit.ObrCod " +
                            " AND MedProdu.TPreCod = ParUnit.TPreCod " +
                            " AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                            " INNER JOIN Descomp " +
                            " ON MedProdu.ObrCod = Descomp.ObrCod " +
                            " AND MedProdu.TPreCod = Descomp.TPreCod " +
                            " AND MedProdu.MedCapCod = Descomp.CapCod " +
                            " AND " +
                            " MedProdu.MedDesCon = Descomp.ParDesCon " +
                            " AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                            " INNER JOIN Capitulo" +
                            " ON MedProdu.ObrCod = Capitulo.ObrCod" +
                            " AND MedProdu.TPreCod = Capitulo.TPreCod" +
                            " AND MedProdu.MedCapCod = Capitulo.CapCod " +
                            " WHERE " +
                            " ParDesOPar <> 1 and (DsSubtMQ <> 0 OR CsSubtMQ <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                            " GROUP BY" +
                            " MedProdu.ObrCod," +
                            " MedProdu.MedCapCod," +
                            " MedProdu.MedDesCod," +
                            " MedProdu.TPreCod," +
                            " MedProdu.MedFecha," +
                            " ParUnit.ParUniTip" +
                            " )" +
                            " WHERE" +
                            " Obra = '" + sObraIN + "'" +
                            " AND" +
                            " Presu = '" + sPresu + "'" +
                            " AND" +
                            " Tipo = 'MAQ'" +
                            " AND" +
                            " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                            " AND Capitulo ='" + sCapituloIN + "'" +
                            " AND" +
                            " Descomp ='" + sDescompIN + "'";

            // Auxiliary-path counterpart of the MAQ query. It uses the same four-factor product as
            // the other auxiliary queries, with MQ or Tot flags and Tipo = 'MAQ'.
            string sSQL5 = "SELECT " +
                            " SUM(Importe) " +
                            " FROM " +
                            " (SELECT" +
                            " MedProdu.ObrCod AS Obra," +
                            " MedProdu.MedCapCod AS Capitulo," +
                            " MedProdu.MedDesCod AS Descomp," +
                            " MedProdu.TPreCod AS Presu," +
                            " MedProdu.MedFecha AS Fecha," +
                            " ParUnit.ParUniTip AS Tipo," +
                            " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                            " " +
                            " FROM ((((((MedProdu " +
                            " INNER JOIN ParDesco " +
                            " ON MedProdu.ObrCod = ParDesco.ObrCod" +
                            " AND MedProdu.TPreCod = ParDesco.TPreCod" +
                            " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                            " INNER JOIN ParDesc2" +
                            " ON MedProdu.ObrCod = ParDesc2.ObrCod" +
                            " AND MedProdu.TPreCod = ParDesc2.TPreCod" +
                            " AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                            " INNER JOIN ParAuxil" +
                            " ON MedProdu.ObrCod = ParAuxil.ObrCod" +
                            " AND MedProdu.TPreCod = ParAuxil.TPreCod" +
                            " AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                            " INNER JOIN ParAuxi3" +
                            " ON MedProdu.ObrCod = ParAuxi3.ObrCod" +
                            " AND MedProdu.TPreCod = ParAuxi3.TPreCod" +
                            " AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                            " INNER JOIN ParUnit" +
                            " ON MedProdu.ObrCod = ParUnit.ObrCod" +
                            " AND MedProdu.TPreCod = ParUnit.TPreCod" +
                            " AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                            " INNER JOIN Descomp " +
                            " ON MedProdu.ObrCod = Descomp.ObrCod" +
                            " AND MedProdu.TPreCod = Descomp.TPreCod" +
                            " AND MedProdu.MedCapCod = Descomp.CapCod" +
                            " AND " +
                            " MedProdu.MedDesCon = Descomp.ParDesCon" +
                            " AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                            " INNER JOIN Capitulo" +
                            " ON MedProdu.ObrCod = Capitulo.ObrCod" +
                            " AND MedProdu.TPreCod = Capitulo.TPreCod" +
                            " AND MedProdu.MedCapCod = Capitulo.CapCod" +
                            " WHERE " +
                            " ParDesOPar <> 1 AND (DsSubtMQ <> 0 OR CsSubtMQ <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                            " GROUP BY" +
                            " MedProdu.ObrCod," +
                            " MedProdu.MedCapCod," +
                            " MedProdu.MedDesCod," +
                            " MedProdu.TPreCod," +
                            " MedProdu.MedFecha," +
                            " ParUnit.ParUniTip)" +
                            " WHERE" +
                            " Obra = '" + sObraIN + "'" +
                            " AND" +
                            " Presu = '" + sPresu + "'" +
                            " AND" +
                            " Tipo = 'MAQ'" +
                            " AND" +
                            " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                            "AND" +
                            " Capitulo ='" + sCapituloIN + "'" +
                            " AND" +
                            " Descomp ='" + sDescompIN + "'";

            // Direct path for the MAO type. It uses the MO or Tot flags; otherwise its joins,
            // product and grouping are those of the MAT/GGE direct query.
            string sSQL6 = "SELECT " +
                            " SUM(Importe) " +
                            " FROM" +
                            " (SELECT" +
                            " MedProdu.ObrCod AS Obra," +
                            " MedProdu.MedCapCod AS Capitulo," +
                            " MedProdu.MedDesCod AS Descomp," +
                            " MedProdu.TPreCod AS Presu," +
                            " MedProdu.MedFecha AS Fecha," +
                            " ParUnit.ParUniTip AS Tipo," +
                            " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe" +
                            " FROM ((((MedProdu " +
                            " INNER JOIN ParDesco " +
                            " ON MedProdu.ObrCod = ParDesco.ObrCod" +
                            " AND MedProdu.TPreCod = ParDesco.TPreCod" +
                            " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                            " INNER JOIN ParDesc3" +
                            " ON MedProdu.ObrCod = ParDesc3.ObrCod" +
                            " AND MedProdu.TPreCod = ParDesc3.TPreCod" +
                            " AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                            " INNER JOIN ParUnit" +
                            " ON MedProdu.ObrCod = ParUnit.ObrCod" +
                            " AND MedProdu.TPreCod = ParUnit.TPreCod" +
                            " AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                            " INNER JOIN Descomp" +
                            " ON MedProdu.ObrCod = Descomp.ObrCod" +
                            " AND MedProdu.TPreCod = Descomp.TPreCod" +
                            " AND MedProdu.MedCapCod = Descomp.CapCod" +
                            " AND " +
                            " MedProdu.MedDesCon = Descomp.ParDesCon" +
                            " AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                            " INNER JOIN Capitulo" +
                            " ON MedProdu.ObrCod = Capitulo.ObrCod" +
                            " AND MedProdu.TPreCod = Capitulo.TPreCod" +
                            " AND MedProdu.MedCapCod = Capitulo.CapCod" +
                            " WHERE" +
                            " ParDesOPar <> 1 and (DsSubtMO <> 0 OR CsSubtMO <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0)" +
                            " GROUP BY" +
                            " MedProdu.ObrCod," +
                            " MedProdu.MedCapCod," +
                            " MedProdu.MedDesCod," +
                            " MedProdu.TPreCod," +
                            " MedProdu.MedFecha," +
                            " ParUnit.ParUniTip" +
                            " )" +
                            " WHERE" +
                            " Obra = '" + sObraIN + "'" +
                            " AND" +
                            " Presu = '" + sPresu + "'" +
                            " AND" +
                            " Tipo = 'MAO'" +
                            " AND" +
                            " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                            " AND Capitulo ='" + sCapituloIN + "'" +
                            " AND " +
                            " Descomp ='" + sDescompIN + "'";

            // Auxiliary-path counterpart of the MAO query: four-factor product, MO or Tot flags,
            // and Tipo = 'MAO'.
            string sSQL7 = "SELECT " +
                            " SUM(Importe) " +
                            " FROM " +
                            " (SELECT" +
                            " MedProdu.ObrCod AS Obra," +
                            " MedProdu.MedCapCod AS Capitulo," +
                            " MedProdu.MedDesCod AS Descomp," +
                            " MedProdu.TPreCod AS Presu," +
                            " MedProdu.MedFecha AS Fecha," +
                            " ParUnit.ParUniTip AS Tipo," +
                            " SUM(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * ParUnit.ParUniPc) AS Importe" +
                            " " +
                            " FROM ((((((MedProdu " +
                            " INNER JOIN ParDesco " +
                            " ON MedProdu.ObrCod = ParDesco.ObrCod" +
                            " AND MedProdu.TPreCod = ParDesco.TPreCod" +
                            " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                            " INNER JOIN ParDesc2" +
                            " ON MedProdu.ObrCod = ParDesc2.ObrCod" +
                            " AND MedProdu.TPreCod = ParDesc2.TPreCod" +
                            " AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                            " INNER JOIN ParAuxil" +
                            " ON MedProdu.ObrCod = ParAuxil.ObrCod" +
                            " AND MedProdu.TPreCod = ParAuxil.TPreCod" +
                            " AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                            " INNER JOIN ParAuxi3" +
                            " ON MedProdu.ObrCod = ParAuxi3.ObrCod" +
                            " AND MedProdu.TPreCod = ParAuxi3.TPreCod" +
                            " AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                            " INNER JOIN ParUnit" +
                            " ON MedProdu.ObrCod = ParUnit.ObrCod" +
                            " AND MedProdu.TPreCod = ParUnit.TPreCod" +
                            " AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                            " INNER JOIN Descomp " +
                            " ON MedProdu.ObrCod = Descomp.ObrCod" +
                            " AND MedProdu.TPreCod = Descomp.TPreCod" +
                            " AND MedProdu.MedCapCod = Descomp.CapCod" +
                            " AND " +
                            " MedProdu.MedDesCon = Descomp.ParDesCon" +
                            " AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                            " INNER JOIN Capitulo" +
                            " ON MedProdu.ObrCod = Capitulo.ObrCod" +
                            " AND MedProdu.TPreCod = Capitulo.TPreCod" +
                            " AND MedProdu.MedCapCod = Capitulo.CapCod" +
                            " WHERE " +
                            " ParDesOPar <> 1 AND (DsSubtMO <> 0 OR CsSubtMO <> 0 OR DsSubtTot <> 0 OR CsSubtTot <> 0) " +
                            " GROUP BY" +
                            " MedProdu.ObrCod," +
                            " MedProdu.MedCapCod," +
                            " MedProdu.MedDesCod," +
                            " MedProdu.TPreCod," +
                            " MedProdu.MedFecha," +
                            " ParUnit.ParUniTip)" +
                            " WHERE" +
                            " Obra = '" + sObraIN + "'" +
                            " AND" +
                            " Presu = '" + sPresu + "'" +
                            " AND" +
                            " Tipo = 'MAO'" +
                            " AND" +
                            " Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                            "AND" +
                            " Capitulo ='" + sCapituloIN + "'" +
                            " AND" +
                            " Descomp ='" + sDescompIN + "'";

            decimal decValor;
            decimal decValor1, decValor2, decValor3;

            // Results are collected by pricing path: the three direct-path queries go into
            // decValor1, the three auxiliary-path queries into decValor2, and the ParDesOPar = 1
            // query into decValor3. Each ExecuteDecimal call runs its own statement. The order of
            // the calls does not change the final sum.
            decValor1 = objBBDD.ExecuteDecimal(sSQL1);
            decValor1 = decValor1 + objBBDD.ExecuteDecimal(sSQL4);
            decValor1 = decValor1 + objBBDD.ExecuteDecimal(sSQL6);

            // The auxiliary-path totals for MAT/GGE, MAQ and MAO are accumulated here in the same
            // order as the direct path above.
            decValor2 = objBBDD.ExecuteDecimal(sSQL2);
            decValor2 = decValor2 + objBBDD.ExecuteDecimal(sSQL5);
            decValor2 = decValor2 + objBBDD.ExecuteDecimal(sSQL7);

            // The ParDesOPar = 1 total stands alone because it has no per-type split.
            decValor3 = objBBDD.ExecuteDecimal(sSQL3);

            // Worked example: direct results 60, 25 and 15 give 100; auxiliary results 40, 0 and
            // 10 give 50; the ParDesOPar = 1 query gives 30; so the method returns 180.
            decValor = decValor1 + decValor2 + decValor3;
            return decValor;
        }

        /// <summary>
        /// Returns the same three-part total as ValorMedicionSUB, using only three queries. None of
        /// them joins Descomp or Capitulo, so MedDesCon is not matched and no subtotal flags are
        /// checked. None filters on Tipo, so every unit type is counted. Capitulo and descomp are
        /// matched only against the MedProdu columns in the outer WHERE.
        /// </summary>
        public static decimal ValorMedicionGEN(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            // The budget lookup again uses the unescaped obra code, and all four values are
            // escaped before the SQL text is built.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sDescompIN = EscaparComillas(sDescompIN);
            sPresu = EscaparComillas(sPresu);

            // Direct path over all unit types. MedMeter × ParDUniUni × ParUniPc is grouped by unit
            // type inside, and the outer SUM adds every type group for the requested keys. For
            // example, groups of 60 (MAT), 25 (MAQ) and 15 (MAO) give 100. The inner WHERE only
            // excludes ParDesOPar = 1 lines.
            string sSQL1 = "SELECT SUM(Importe) " +
                            " FROM " +
                            "( SELECT " +
                            " MedProdu.ObrCod AS Obra, " +
                            " MedProdu.MedCapCod AS Capitulo, " +
                            " MedProdu.MedDesCod AS Descomp, " +
                            " MedProdu.TPreCod AS Presu, " +
                            " MedProdu.MedFecha AS Fecha, " +
                            " ParUnit.ParUniTip AS Tipo, " +
                            " SUM(MedProdu.MedMeter * ParDesc3.ParDUniUni * ParUnit.ParUniPc) AS Importe " +
                            " FROM ((" +
                            " MedProdu  " +
                            " INNER JOIN ParDesco " +
                            " ON MedProdu.ObrCod = ParDesco.ObrCod " +
                            " AND MedProdu.TPreCod = ParDesco.TPreCod " +
                            " AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                            " INNER JOIN ParDesc3 " +
                            " ON MedProdu.ObrCod = ParDesc3.ObrCod " +
                            " AND MedProdu.TPreCod = ParDesc3.TPreCod " +
                            " AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                            " INNER JOIN ParUnit " +
                            " ON MedProdu.ObrCod = ParUnit.ObrCod " +
                            " AND MedProdu.TPreCod = ParUnit.TPreCod " +
                            " AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                            " WHERE ParDesOPar <> 1 " +
                            " GROUP BY MedProdu.ObrCod, " +
                            "MedProdu.MedCapCod, " +
                            "MedProdu.MedDesCod, " +
                            "MedProdu.TPreCod, " +
                            "MedProdu.MedFecha, " +
                            "ParUnit.ParUniTip) " +
                            " WHERE Obra = '" + sObraIN + "'" +
                            " AND Capitulo = '" + sCapituloIN + "'" +
                            " AND Descomp = '" + sDescompIN + "'" +
                            " AND Presu = '" + sPresu + "'" +
                            " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Auxiliary path over all unit types. It joins ParDesc2, ParAuxil, ParAuxi3 and
            // ParUnit and multiplies the four factors as in the SUB version, again restricted to
            // ParDesOPar <> 1.
            string sSQL2 = "SELECT SUM(Importe) " +
                            " FROM( " +
                            " SELECT MedProdu.ObrCod AS Obra, " +
                            "MedProdu.MedCapCod AS Capitulo, " +
                            "MedProdu.MedDesCod AS Descomp, " +
                            "MedProdu.TPreCod AS Presu, " +
                            "MedProdu.MedFecha AS Fecha, " +
                            "ParUnit.ParUniTip AS Tipo, " +
                            "SUM(MedProdu.MedMeter*ParDesc2.ParDAuxUni*ParAuxi3.ParAuxUniU*ParUnit.ParUniPc) AS Importe " +
                            "FROM ((((MedProdu  " +
                            "INNER JOIN ParDesco  " +
                            "ON MedProdu.ObrCod = ParDesco.ObrCod  " +
                            "AND MedProdu.TPreCod = ParDesco.TPreCod  " +
                            "AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
                            "INNER JOIN ParDesc2 " +
                            "ON MedProdu.ObrCod = ParDesc2.ObrCod " +
                            "AND MedProdu.TPreCod = ParDesc2.TPreCod " +
                            "AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
                            "INNER JOIN ParAuxil " +
                            "ON MedProdu.ObrCod = ParAuxil.ObrCod " +
                            "AND MedProdu.TPreCod = ParAuxil.TPreCod " +
                            "AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
                            "INNER JOIN ParAuxi3 " +
                            "ON MedProdu.ObrCod = ParAuxi3.ObrCod " +
                            "AND MedProdu.TPreCod = ParAuxi3.TPreCod " +
                            "AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
                            "INNER JOIN ParUnit " +
                            "ON MedProdu.ObrCod = ParUnit.ObrCod " +
                            "AND MedProdu.TPreCod = ParUnit.TPreCod " +
                            "AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
                            " WHERE ParDesOPar <> 1 " +
                            "GROUP BY MedProdu.ObrCod, " +
                            "MedProdu.MedCapCod, " +
                            "MedProdu.MedDesCod, " +
                            "MedProdu.TPreCod, " +
                            "MedProdu.MedFecha, " +
                            "ParUnit.ParUniTip) " +
                            " WHERE Obra = '" + sObraIN + "'" +
                            " AND Capitulo = '" + sCapituloIN + "'" +
                            " AND Descomp = '" + sDescompIN + "'" +
                            " AND Presu = '" + sPresu + "'" +
                            " AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed);

            // Prices ParDesOPar = 1 lines with MedMeter × ParDesPc2, joining only ParDesco. Its
            // filter is the opposite of the other two queries' ParDesOPar <> 1, which keeps the
            // three parts disjoint. The outer criteria are the same keys in a different order,
            // which does not change the result.
            string sSQL3 = "SELECT SUM(Importe) " +
                            "FROM " +
                            "( SELECT MedProdu.ObrCod AS Obra, " +
                            "MedProdu.MedCapCod AS Capitulo, " +
                            "MedProdu.MedDesCod AS Descomp, " +
                            "MedProdu.TPreCod AS Presu, " +
                            "MedProdu.MedFecha AS Fecha, " +
                            "SUM(MedProdu.MedMeter*ParDesPc2) AS Importe " +
                            "FROM MedProdu " +
                            "INNER JOIN ParDesco  " +
                            "ON MedProdu.ObrCod = ParDesco.ObrCod  " +
                            "AND MedProdu.TPreCod = ParDesco.TPreCod  " +
                            "AND MedProdu.MedDesCod = ParDesco.ParDesCod" +
                            " WHERE ParDesOPar = 1 " +
                            "GROUP BY MedProdu.ObrCod, " +
                            "MedProdu.MedCapCod, " +
                            "MedProdu.MedDesCod, " +
                            "MedProdu.TPreCod, " +
                            "MedProdu.MedFecha)" +
                            " WHERE Obra = '" + sObraIN + "' " +
                            "AND Presu = '" + sPresu + "' " +
                            "AND Descomp = '" + sDescompIN + "' " +
                            "AND Fecha = " + objBBDD.SQL.TratarFecha(objDateTimeMed) +
                            "AND Capitulo = '" + sCapituloIN + "'";

            decimal decValor;
            decimal decValor1, decValor2, decValor3;

            // One query runs per pricing path; with no type split there is nothing to accumulate
            // inside a path.
            decValor1 = objBBDD.ExecuteDecimal(sSQL1);
            decValor2 = objBBDD.ExecuteDecimal(sSQL2);
            decValor3 = objBBDD.ExecuteDecimal(sSQL3);

            // For example, results of 100, 50 and 30 return 180.
            decValor = decValor1 + decValor2 + decValor3;
            return decValor;
        }

       

        /// <summary>
        /// Production between two dates, derived from ValorMedicion at each date. MedProdu.Existe
        /// is asked only with the obra and a date. A date therefore counts as present if any
        /// measurement for that obra exists on it, whatever the capitulo or descomp. The four
        /// combinations of the two flags each lead to exactly one return value.
        /// </summary>
        public static decimal PeriodoProduccion(string sObraIN, string sCapituloIN,string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            decimal decProduccion;
            // Both existence checks run before any value query, using the unescaped obra code.
            bool bApareceInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool bApareceFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            // Both dates present: the result is the end value minus the start value, for example
            // 500 − 320 = 180. The difference is not clamped, so it is negative when the start
            // value is larger.
            if (bApareceInicio == true)
            {
                if (bApareceFin == true)
                {
                    decProduccion = ValorMedicion(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) - ValorMedicion(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objBBDD);
                    return decProduccion;
                }
            }
            // Only the start date present: the method returns 0 and runs no value query.
            if (bApareceInicio == true && bApareceFin == false)
            {
                return 0;
            }
            // Only the end date present: the start is treated as contributing nothing, so the full
            // end value is returned, for example 500.
            if (bApareceInicio == false)
            {
                if (bApareceFin == true)
                {
                    decProduccion = ValorMedicion(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD);
                    return decProduccion;
                }
            }
            // Reached only when neither date has measurements for the obra; the method returns 0
            // without querying values.
            return 0;

        }

        /// <summary>
        /// Same date-presence rules as PeriodoProduccion, applied to ValorMedicionMO. Both dates
        /// present gives end minus start; only the end present gives the end value; any other case
        /// gives 0.
        /// </summary>
        public static decimal PeriodoProduccionMO(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            decimal decProduccion;
            bool bApareceInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool bApareceFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (bApareceInicio == true)
            {
                if (bApareceFin == true)
                {
                    // The end-date value is computed first, then the start-date value. Each is a
                    // separate call with its own queries.
                    decProduccion = ValorMedicionMO(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) - ValorMedicionMO(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objBBDD);
                    return decProduccion;
                }
            }
            if (bApareceInicio == true && bApareceFin == false)
            {
                return 0;
            }
            if (bApareceInicio == false)
            {
                if (bApareceFin == true)
                {
                    decProduccion = ValorMedicionMO(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD);
                    return decProduccion;
                }
            }
            return 0;

        }

        /// <summary>
        /// Same date-presence rules as PeriodoProduccion, applied to ValorMedicionMAQ; the
        /// existence checks again ignore capitulo and descomp.
        /// </summary>
        public static decimal PeriodoProduccionMAQ(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            decimal decProduccion;
            bool bApareceInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool bApareceFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (bApareceInicio == true)
            {
                if (bApareceFin == true)
                {
                    decProduccion = ValorMedicionMAQ(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) - ValorMedicionMAQ(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objBBDD);
                    return decProduccion;
                }
            }
            if (bApareceInicio == true && bApareceFin == false)
            {
                return 0;
            }
            if (bApareceInicio == false)
            {
                if (bApareceFin == true)
                {
                    decProduccion = ValorMedicionMAQ(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD);
                    return decProduccion;
                }
            }
            return 0;

        }

        /// <summary>
        /// Same date-presence rules as PeriodoProduccion, applied to ValorMedicionMAT. A missing
        /// end date always yields 0, even when the start date has measurements.
        /// </summary>
        public static decimal PeriodoProduccionMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            decimal decProduccion;
            bool bApareceInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool bApareceFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (bApareceInicio == true)
            {
                if (bApareceFin == true)
                {
                    decProduccion = ValorMedicionMAT(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) - ValorMedicionMAT(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objBBDD);
                    return decProduccion;
                }
            }
            if (bApareceInicio == true && bApareceFin == false)
            {
                return 0;
            }
            if (bApareceInicio == false)
            {
                if (bApareceFin == true)
                {
                    decProduccion = ValorMedicionMAT(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD);
                    return decProduccion;
                }
            }
            return 0;

        }

        /// <summary>
        /// Same date-presence rules as PeriodoProduccion, applied to ValorMedicionSUB. Each
        /// ValorMedicionSUB call makes one budget lookup and seven ExecuteDecimal queries. The
        /// both-dates case therefore runs two lookups and fourteen queries on top of the two
        /// existence checks.
        /// </summary>
        public static decimal PeriodoProduccionSUB(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            decimal decProduccion;
            bool bApareceInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool bApareceFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (bApareceInicio == true)
            {
                if (bApareceFin == true)
                {
                    // For example, a SUB value of 180 at the end date and 120 at the start date
                    // gives 60 for the period.
                    decProduccion = ValorMedicionSUB(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) - ValorMedicionSUB(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objBBDD);
                    return decProduccion;
                }
            }
            if (bApareceInicio == true && bApareceFin == false)
            {
                return 0;
            }
            if (bApareceInicio == false)
            {
                if (bApareceFin == true)
                {
                    // With no measurements on the start date, the whole SUB value at the end date
                    // counts as produced in the period.
                    decProduccion = ValorMedicionSUB(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD);
                    return decProduccion;
                }
            }
            return 0;

        }

        /// <summary>
        /// Same date-presence rules as PeriodoProduccion, applied to ValorMedicionGEN. Each GEN
        /// call runs three queries, so the both-dates case runs six. GEN counts every unit type and
        /// has no subtotal-flag checks, so its period value for the same keys can differ from the
        /// SUB figure.
        /// </summary>
        public static decimal PeriodoProduccionGEN(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            decimal decProduccion;
            bool bApareceInicio = MedProdu.Existe(sObraIN, objDateTimeInicio, objBBDD);
            bool bApareceFin = MedProdu.Existe(sObraIN, objDateTimeFin, objBBDD);

            if (bApareceInicio == true)
            {
                if (bApareceFin == true)
                {
                    // For example, GEN values of 300 at the end and 210 at the start give 90.
                    decProduccion = ValorMedicionGEN(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) - ValorMedicionGEN(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objBBDD);
                    return decProduccion;
                }
            }
            if (bApareceInicio == true && bApareceFin == false)
            {
                return 0;
            }
            if (bApareceInicio == false)
            {
                if (bApareceFin == true)
                {
                    // With only the end date present, the end-date GEN value is returned
                    // unchanged.
                    decProduccion = ValorMedicionGEN(sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD);
                    return decProduccion;
                }
            }
            // The fall-through covers both dates absent; the start-only case has already returned
            // 0 above.
            return 0;

        }

        
    }
}
