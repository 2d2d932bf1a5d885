/*
 * Builds a breakdown of one unit code (sUnitario) for the work sObraIN and its production budget,
 * grouped by chapter and descompuesto, and returns a DataTable named "Unitarios". Each overload
 * runs two grouped queries and loads both results into the same table. One query reaches the unit
 * directly through ParDesc3; the other reaches it through auxiliary items via ParDesc2, ParAuxil
 * and ParAuxi3. Measurements on the end date count positive and those on the start date count
 * negative, so each summed Numero is the change over the period. objBBDD.IsAccess() chooses the
 * SQL dialect, and sEscapar quotes the string inputs.
 */
using System;
using System.Data;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    public partial class CostosUniArt
    {

        /// <summary>
        /// Prepares a value to sit between single quotes in the concatenated SQL by doubling each
        /// quote, so O'Neil becomes O''Neil and the literal does not end early. Every string input
        /// in both overloads goes through it, including the budget code looked up from the
        /// database.
        /// </summary>
        private static System.String sEscapar(System.String sValor)
        {
            // A null input comes back as null. C# string concatenation then treats it as empty, so
            // the SQL gets '' and that filter matches only empty codes.
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Covers every chapter of the work except those whose code starts with '#'. The start
        /// date's rows are subtracted from the end date's rows, so pass the earlier date as
        /// objDateTimeInicio. Both result sets go into one table, and their columns and grouping
        /// keys are the same.
        /// </summary>
        public static DataTable dtDescomposicionUnitarios(System.String sUnitario, System.String sObraIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // The one table that both CargarDataTable calls load into. It is the table that is
            // returned.
            DataTable dtRetorno = new DataTable();
            // The budget code used as the MedProdu.TPreCod filter in all four queries. Every join
            // also matches on TPreCod, so each joined table is read for this same budget.
            System.String sProduccion = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
            System.String sSQL;

            // Access syntax uses IIF. The other branch uses DECODE and the TratarFecha2 date form
            // in the value expression, while both branches use TratarFecha in the WHERE clause.
            if (objBBDD.IsAccess())
            {
                // Direct path: each measured quantity MedMeter is multiplied by the unit's
                // quantity per descompuesto, ParDUniUni. For example, MedMeter is 10 on the end
                // date and 6 on the start date, with ParDUniUni 2, so Numero = 20 - 12 = 8. With a
                // Precio of 3.5, Importe = 28. The IIF negates any row not on the end date. Only
                // start-date rows reach it, because the WHERE clause keeps just the two dates. If
                // both dates are equal, every row counts positive.
                sSQL = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                        " FROM (" +
                        " SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
                        " IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," +
                                                   " (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, " +
                                                   "ParUnit.ParUniPc  AS Precio" +
                        " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                               " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                               " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                        " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                        " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                        " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                        "AND MedProdu.MedCapCod NOT LIKE '#%' " +
                        "AND ParDesc3.ParUniCod = '" + sEscapar(sUnitario) + "')" +
                        " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            else
            {
                // Same query in DECODE form. A row is positive when it matches the end date and
                // negative when it matches the start date. The end date is tested first, so equal
                // dates give positive quantities, just as the IIF version does. The inner join on
                // ParDesco adds no columns, but it keeps only measurements whose descompuesto has
                // a ParDesco row for the same work and budget.
                sSQL = " SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                       " FROM (SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
                                " DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," +
                                                             objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, " +
                                                             "ParUnit.ParUniPc  AS Precio" +
                       " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                              " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                              " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                       " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                       " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                       " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                       "AND MedProdu.MedCapCod NOT LIKE '#%' " +
                       "AND ParDesc3.ParUniCod = '" + sEscapar(sUnitario) + "')" +
                       " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            // Loads the direct-path rows. The auxiliary-path query below then loads into this same
            // table.
            objBBDD.CargarDataTable(dtRetorno, sSQL);

            // The dialect is tested again because the second query has its own Access and DECODE
            // versions.
            if (objBBDD.IsAccess())
            {
                // Auxiliary path: the measured quantity is multiplied by the auxiliary item's
                // quantity in the descompuesto (ParDAuxUni) and by the unit's quantity in that
                // auxiliary (ParAuxUniU). For example, 10 × 2 × 0.5 gives 10 for an end-date row,
                // and 6 × 2 × 0.5 gives -6 for a start-date row, so Numero is 4. The unit is
                // filtered on ParUnit.ParUniCod, which the join sets equal to ParAuxi3.ParUniCod.
                sSQL = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                     " FROM (" +
                     "SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario," +
                     "IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                     " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                     " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                     " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                     " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                     " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
                     " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                     " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                     " AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                     "AND MedProdu.MedCapCod NOT LIKE '#%'" +
                     "AND ParUnit.ParUniCod = '" + sEscapar(sUnitario) + "')" +
                     " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            else
            {
                // DECODE form of the auxiliary-path query, with the same end-date-first sign rule.
                // Because GROUP BY includes Precio, rows for one chapter and descompuesto would
                // stay separate if their unit prices differed.
                sSQL = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                     " FROM (" +
                     "SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario," +
                     "DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), " + objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                     " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                     " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                     " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                     " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                     " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
                     " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                     " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                     " AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                     "AND MedProdu.MedCapCod NOT LIKE '#%'" +
                     "AND ParUnit.ParUniCod = '" + sEscapar(sUnitario) + "')" +
                     " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            // Loads the auxiliary-path rows into dtRetorno. A unit reached both directly and
            // through an auxiliary can therefore show up in two rows with the same CodUnitario,
            // Capitulo and Descompuesto, one from each load.
            objBBDD.CargarDataTable(dtRetorno, sSQL);
            // The name is set after both loads, so the returned table always carries "Unitarios".
            dtRetorno.TableName = "Unitarios";

            return dtRetorno;
        }




        /// <summary>
        /// Same breakdown limited to the single chapter sCapituloIN, matched by equality on
        /// MedProdu.MedCapCod. The queries match the overload above except for the added chapter
        /// filter.
        /// </summary>
        public static DataTable dtDescomposicionUnitarios(System.String sUnitario, System.String sObraIN, System.String sCapituloIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable dtRetorno = new DataTable();
            System.String sProduccion = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
            System.String sSQL;

            // In the direct-path queries of this overload, the chapter equality filter replaces
            // the '#' exclusion. The auxiliary-path queries keep the exclusion as well, so a
            // chapter code starting with '#' returns only direct-path rows.
            if (objBBDD.IsAccess())
            {
                // Access direct path with the chapter filter. Numero is still MedMeter ×
                // ParDUniUni, positive on the end date and negative otherwise, and Importe is the
                // grouped sum times Precio.
                sSQL = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                        " FROM (" +
                        " SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
                        " IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," +
                                                   " (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, " +
                                                   "ParUnit.ParUniPc  AS Precio" +
                        " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                               " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                               " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                        " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                        " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                        " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                        " AND ParDesc3.ParUniCod = '" + sEscapar(sUnitario) + "'" +
                        " AND MedProdu.MedCapCod ='" + sEscapar(sCapituloIN) + "') " +
                        " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            else
            {
                // DECODE direct path with the chapter filter. Its date handling is the same as in
                // the first overload: TratarFecha2 inside DECODE and TratarFecha in the WHERE
                // clause.
                sSQL = " SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                       " FROM (SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
                                " DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," +
                                                                objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, " +
                                                                "ParUnit.ParUniPc  AS Precio" +
                       " FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                              " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                              " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
                       " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                       " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                       " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                       " AND ParDesc3.ParUniCod = '" + sEscapar(sUnitario) + "'" +
                       " AND MedProdu.MedCapCod ='" + sEscapar(sCapituloIN) + "') " +
                       " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            // Loads the direct-path rows for the chapter before the auxiliary-path query runs.
            objBBDD.CargarDataTable(dtRetorno, sSQL);

            if (objBBDD.IsAccess())
            {
                // Access auxiliary path for one chapter. It applies both MedCapCod NOT LIKE '#%'
                // and MedCapCod = sCapituloIN, so for chapter codes beginning with '#' this query
                // returns no rows.
                sSQL = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                     " FROM (" +
                     "SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario," +
                     "IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                     " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                     " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                     " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                     " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                     " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
                     " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                     " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                     " AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                     "AND MedProdu.MedCapCod NOT LIKE '#%'" +
                     " AND ParUnit.ParUniCod = '" + sEscapar(sUnitario) + "'" +
                     " AND MedProdu.MedCapCod ='" + sEscapar(sCapituloIN) + "') " +
                     " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            else
            {
                // DECODE auxiliary path for one chapter, with the same three-factor quantity, the
                // same sign rule by date and the same two chapter conditions.
                sSQL = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
                     " FROM (" +
                     "SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario," +
                     "DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), " + objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                     " FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                     " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                     " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                     " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                     " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod" +
                     " WHERE MedProdu.ObrCod = '" + sEscapar(sObraIN) + "' " +
                     " AND MedProdu.TPreCod = '" + sEscapar(sProduccion) + "' " +
                     " AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
                     "AND MedProdu.MedCapCod NOT LIKE '#%'" +
                     " AND ParUnit.ParUniCod = '" + sEscapar(sUnitario) + "'" +
                     " AND MedProdu.MedCapCod ='" + sEscapar(sCapituloIN) + "') " +
                     " GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            }
            // Loads the auxiliary-path rows for the chapter into the same dtRetorno.
            objBBDD.CargarDataTable(dtRetorno, sSQL);
            // Gives the returned table the same name as the first overload.
            dtRetorno.TableName = "Unitarios";

            return dtRetorno;
        }
    }
}
