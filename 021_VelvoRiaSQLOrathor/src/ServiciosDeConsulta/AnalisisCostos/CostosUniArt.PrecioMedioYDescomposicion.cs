/*
 * Builds SQL text (using DECODE) against a job's (obra) cost and production tables to price and
 * break down unit items (unitarios). Both public methods first get the job's production budget
 * code from Tablas.ObraPres.PresuProduccion. They then pass the caller's codes through EscaparSQL,
 * splice them into the query as literals, and fill a new DataTable through BBDD.CargarDataTable,
 * naming it before returning it. dtUnidadesPrecioMedioMAT collapses many cost sources into one
 * weighted average price. dtDescomposicionUnitarios lists, per chapter and decomposed item, how
 * many units of one unitario were produced between two measurement dates.
 */
using System;
using System.Data;
using System.Data.Odbc;
using Zalvovex.BasesDatos;
namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {
        #region UnitariosArticulos
 
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' literal, e.g. A'B becomes
        /// A''B. Null is returned as null, and C# string concatenation then turns it into an empty
        /// literal ''.
        /// </summary>
        private static string EscaparSQL(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Averages the cost of one unitario for a job, chapter and decomposed item over a date
        /// range. Cost and quantity from invoice lines, charges, returns and production transfers
        /// are pooled into one SQL statement, and the table returned holds at most one row.
        /// </summary>
        public static System.Data.DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();

            // Looked up with the job code as given, before it is escaped. The returned budget code
            // is spliced in without EscaparSQL, quoted in some branches and bare in others.
            string sProduccion = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Each code is escaped once. Every later use in the query reads these reassigned
            // variables.
            sUnitario = EscaparSQL(sUnitario);
            sObraIN = EscaparSQL(sObraIN);
            sCapituloIN = EscaparSQL(sCapituloIN);
            sDescompIN = EscaparSQL(sDescompIN);

            // The outer SELECT sums twelve UNION ALL branches, all filtered by job, chapter,
            // decomposed item, date range, unit code and cost type 'OB'. They come in pairs. One
            // branch joins ParUnit and requires type MAT in the production budget. The other takes
            // unit codes absent from ParUnit for that job and budget, so codes listed there under
            // another type fall in neither. Each branch is an ungrouped aggregate whose HAVING
            // drops it when its total is zero or null. Example: an invoice line of 10 units at
            // 5.00 with 10% discount gives Numero 10 and Precio 50 - 5 = 45. A charge of 20 gives
            // Numero 1 and Precio 20. The average is 65/11, rounded to 5.91.
            string sql = " SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM(" +//Entradas por primavera con materiales
                "(SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio " +
                "FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" +
                sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCodUni = '" + sUnitario + "' AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = " + sProduccion + //Data
                " HAVING SUM(FCGLUni) <> 0) " +
                //Sin Materiales
                "UNION ALL "  +
                "(SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio FROM CosFaol WHERE FCGLObr = '" +
                sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCodUni = '" + sUnitario + "' AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit " +
                "where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sProduccion + "') AND FCGLCosto = 'OB' HAVING SUM(FCGLUni) <> 0) " +
                //Entradas por primavera sin materiales
                "UNION ALL " +
                "(SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" +
                sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = '" + sUnitario + "' AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND ParUnit.ParUniTip = 'MAT' " +
                "AND ParUnit.TPreCod = " + sProduccion + " HAVING SUM(FCGLBasI) <> 0) " +
                //Sin materiales
                "UNION ALL " +
                "(SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio FROM CosFaol WHERE FCGLObr = '" +
                sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = '" + sUnitario + "' AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit " +
                "where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sProduccion +
                "') AND FCGLCosto = 'OB' HAVING SUM(FCGLBasI) <> 0) " +
                //Intervenciones del material en obra
                "UNION ALL " +
                "(SELECT 1 AS Numero, SUM(GILImp) AS Precio FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) " +
                " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILUCod = '" + sUnitario + "' AND GILImp IS NOT NULL AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = " + sProduccion +
                " HAVING SUM(GILImp) <> 0) " +
                //Intervenciones sin materiales
                "UNION ALL " +
                "(SELECT 1 AS Numero, SUM(GILImp) AS Precio FROM CosGiol WHERE GILObr = '" +
                sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILUCod = '" + sUnitario + "' AND GILUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sProduccion +
                "') AND GILTip = 'G' AND GILImp IS NOT NULL AND GILCosto = 'OB' HAVING SUM(GILImp) <> 0) " +
                //Intervenciones de devolución con materiales
                "UNION ALL " +
                "(SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) " +
                " WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILUCod = '" + sUnitario + "' AND GILTip = 'I' AND GILImp IS NOT NULL AND GILCosto = 'OB' AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = " + sProduccion +
                " HAVING SUM(GILImp) <> 0) " +
                "UNION ALL " +//Intervenciones de devolucion sin materiales
                "(SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio FROM CosGiol WHERE GILObr = '" +
                sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILUCod = '" + sUnitario + "' AND GILUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sProduccion +
                "') AND GILTip = 'I' AND GILImp IS NOT NULL AND GILCosto = 'OB' HAVING SUM(GILImp) <> 0) " +
                //Prod entrada con materiales
                "UNION ALL " +
                "(SELECT SUM(LIArtUni) AS Numero, SUM(LIArtUni * LIArtPC) AS Precio FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) " +
                "WHERE LIIDObr = '" + sObraIN + "' AND LIIDTPre = '" + sProduccion + "' AND LIIDCap = '" + sCapituloIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIDUCod = '" + sUnitario + "' AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCost = 'OB' AND ParUnit.ParUniTip = 'MAT' " +
                "AND ParUnit.TPreCod = " + sProduccion +
                " HAVING SUM(LIArtUni) <> 0) " +
                "UNION ALL " +//prod entrada sin materiales
                "(SELECT SUM(LIArtUni) AS Numero, SUM(LIArtUni * LIArtPC) AS Precio FROM IntArt1 WHERE LIIDObr = '" +
                sObraIN + "' AND LIIDTPre = '" + sProduccion + "' AND LIIDCap = '" + sCapituloIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIDUCod = '" + sUnitario + "' AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + sProduccion +
                "') AND LIIDCost = 'OB' HAVING SUM(LIArtUni) <> 0) " +
                //Prod Salida con materiales
                "UNION ALL " +
                "(SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtUni * LIArtPC * (-1)) AS Precio FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) WHERE LIIOObr = '" +
                sObraIN + "' AND LIIOTPre = '" + sProduccion + "' AND LIIOCap = '" + sCapituloIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIOUCod = '" + sUnitario + "' AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCost = 'OB' AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = " + sProduccion +
                " HAVING SUM(LIArtUni) <> 0) " +
                //Prod Salida sin materiales
                "UNION ALL " +
                "(SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtUni * LIArtPC * -1) AS Precio FROM IntArt1 WHERE LIIOObr = '" +
                sObraIN + "' AND LIIOTPre = '" + sProduccion + "' AND LIIOCap = '" + sCapituloIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIOUCod = '" + sUnitario + "' AND LIIOCost = 'OB' AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr" +
                " and ParUnit.TPreCod = '" + sProduccion + "') " +//Data
                " HAVING SUM(LIArtUni) <> 0 ) ) HAVING SUM(Numero) <> 0";//Data

            //Final de Materiales

            objBBDD.CargarDataTable(objDataTable, sql);

            // With the outer HAVING, no row comes back when the summed units cancel to zero, so
            // the division is never reported for a zero total. Otherwise the single row carries
            // NumArticulos and PrecioArticulo.
            objDataTable.TableName = "Materiales";
            return objDataTable;
        }


        /// <summary>
        /// Lists, per unit code, chapter and decomposed item, the net quantity and value of one
        /// unitario of a given type produced between two measurement dates. Rows from up to three
        /// queries go into one table, and the third query runs only for type MAT.
        /// </summary>
        public static System.Data.DataTable dtDescomposicionUnitarios(string  sUnitario ,string sTipo, string sObraIN,DateTime objDesdePrevisto,DateTime objHastaPrevisto, BBDD objBBDD)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();

            // Taken from the unescaped job code. Every MedProdu and ParUnit match below is
            // restricted to this production budget.
            string sProduccion = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);

            // sTipo is escaped before it is compared with "MAT", "MAQ" and "MAO". None of those
            // literals contains a quote, so the comparisons still match.
            sUnitario = EscaparSQL(sUnitario);
            sObraIN = EscaparSQL(sObraIN);
            sTipo = EscaparSQL(sTipo);

            #region ProdNoMateriales

            // Keeps the caller's type because sTipo may be rewritten below. The later choice to
            // run the ParDesOPar = 1 query depends on this copy.
            string sTipoProd = sTipo;
            //Unitarios de material
            string sRelaTiporMAT = "";
            // The type selects a filter requiring the item's subtotal columns for that resource,
            // and the total subtotal columns, to be zero. Any other type leaves sRelaTiporMAT
            // empty and adds no subtotal filter.
            if (sTipo == "MAT")
            {
                // Relies on the surrounding quotes in the later clause (ParUnit.ParUniTip =
                // '...'), which then reads (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip =
                // 'GGE'). Because sTipo now differs from "MAT", the MAQ and MAO checks that follow
                // cannot also fire.
                sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE";
                sRelaTiporMAT = " and (DsSubtMT = 0 AND CsSubtMT = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
            }
            // Reached only when the caller passed "MAQ". The MAO check below likewise applies only
            // to its own literal.
            if (sTipo == "MAQ")
            {
                sRelaTiporMAT = " and (DsSubtMQ = 0 AND CsSubtMQ = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
            }
            if (sTipo == "MAO")
            {
                sRelaTiporMAT = " and (DsSubtMO = 0 AND CsSubtMO = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
            }



            #region EntradaDescom
            // Counts units that a decomposed item uses directly through ParDesc3. Only
            // measurements dated exactly at the start or end date are read. DECODE gives the
            // end-date reading as MedMeter times ParDUniUni and the start-date reading negated, so
            // the grouped SUM is the growth between the two. Example: 120 measured at the end and
            // 80 at the start with 0.5 units each gives 60 - 40 = 20, and Importe = 20 * Precio.
            // Items with ParDesOPar = 1 and chapters whose code starts with # are excluded.
            string sql2 = " SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe  FROM  " +
                                 "(SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario,  ParUnit.ParUniDes AS DesUnitario, DECODE(MedProdu.MedFecha, " +
                                 objBBDD.SQL.TratarFecha2(objHastaPrevisto) + ",  (MedProdu.MedMeter * ParDesc3.ParDUniUni )," +
                                 objBBDD.SQL.TratarFecha2(objDesdePrevisto) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
                                 " FROM ((((MedProdu " +
                                 " INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                 " INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
                                 " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
                                 "  INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                                 "  INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                                 "  WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sProduccion + "' AND ParDesOPar <> 1 " + sRelaTiporMAT +
                                 " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objHastaPrevisto) +
                                 ")AND MedProdu.MedCapCod NOT LIKE '#%' AND (ParUnit.ParUniTip = '" + sTipo + "') AND ParDesc3.ParUniCod = '" + sUnitario + "')" +//Data
                                 "  GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            #endregion



            #region EntradaAuxi
            // Counts the same unitario when it is reached through an auxiliary item. The path runs
            // decomposed item to ParDesc2 (ParDAuxUni auxiliaries) and auxiliary to ParAuxi3
            // (ParAuxUniU units), so each measurement is multiplied by both factors. The sign rule
            // by date and the grouping match sql2. Example: 10 measured at the end, 2 auxiliaries
            // per item and 3 units per auxiliary gives 60.
            string sql3 = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe  FROM (" +
                                 "  SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario, DECODE(MedProdu.MedFecha, " +
                                 objBBDD.SQL.TratarFecha2(objHastaPrevisto) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU )," +
                                 objBBDD.SQL.TratarFecha2(objDesdePrevisto) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio  FROM" +
                                 " ((((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                 " INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
                                 " INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
                                 " INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
                                 " INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
                                 " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                                 "  INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                                 "  WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sProduccion + "' AND ParDesOPar <> 1 " + sRelaTiporMAT +
                                 " AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objHastaPrevisto) +
                                 ")AND MedProdu.MedCapCod NOT LIKE '#%' AND (ParUnit.ParUniTip = '" + sTipo + "') AND ParUnit.ParUniCod = '" + sUnitario + "')" +//Data
                                 "  GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
            #endregion

            #endregion

            // Both queries select the same six column names in the same order, CodUnitario,
            // Capitulo, Descompuesto, Numero, Precio, Importe. Their result sets therefore line up
            // in the one table they are loaded into.
            objBBDD.CargarDataTable(objDataTable, sql2);
            objBBDD.CargarDataTable(objDataTable, sql3);

            #region ProdMateriales

            // Compared against the saved type, since sTipo was rewritten for MAT.
            if (sTipoProd == "MAT")
            {
#region ProduccionPA
                // Handles decomposed items flagged ParDesOPar = 1 whose PA and total subtotal
                // columns are zero. Such an item stands in as the unit itself: its own code is
                // matched against sUnitario and reported as CodUnitario, with ParDesPc2 as price.
                // The query has no DECODE or GROUP BY, so each measurement at either date comes
                // back as its own row with MedMeter unsigned.
                string sql4 = " SELECT  ParDesco.pardescod as CodUnitario, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, MedProdu.MedMeter as Numero, ParDesco.ParDesPc2 as Precio, (MedProdu.MedMeter*ParDesco.ParDesPc2) as Importe   FROM ((MedProdu" +
                                     "  INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
                                     " INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = Descomp.CapCod AND  MedProdu.MedDesCon = Descomp.ParDesCon AND MedProdu.MedDesCod = Descomp.ParDesCod) " +
                                     "  INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod " +
                                     "  WHERE MedProdu.ObrCod = '" + sObraIN + "' AND ParDesOPar = 1 AND (DsSubtPA = 0 AND CsSubtPA = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) " +
                                     " AND MedProdu.TPreCod = '" + sProduccion + "' AND ParDesco.pardescod = '" + sUnitario + "' AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDesdePrevisto) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objHastaPrevisto) +
                                     ") " +//Data
                                     " AND MedProdu.MedCapCod NOT LIKE '#%' ";
#endregion

                // The column aliases match sql2 and sql3, so these rows fit the same table as the
                // earlier results.
                objBBDD.CargarDataTable(objDataTable, sql4);

            }
            #endregion

            // The name is set after all loads, so it holds whether one, two or three queries ran.
            objDataTable.TableName = "Unitarios";

            return objDataTable;
        }

        #endregion 
    }
}
