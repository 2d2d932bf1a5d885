/*
 * Collects into one DataTable the cost lines of one job and chapter, within a date range, that
 * carry cost type 'OB' and, in most queries, no decomposition code. The lines come from supplier
 * invoice and delivery-note lines (CosFaol), expense and income lines (CosGiol) and transfers
 * between jobs (IntArt1). Each source is read by three queries that split its lines by unit code:
 * lines with no unit, lines whose unit is a 'MAT' unit of the job's production budget, and lines
 * whose unit is not among that budget's units at all. Lines whose unit belongs to the budget with
 * another type fall into none of the three. The job's budget code is fetched first because every
 * unit join and subquery depends on it. All queries return the same leading columns so their rows
 * can be appended to one table, which is then passed over twice to replace the supplier
 * description and, for transfers, the article description.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
               /// <summary>
               /// Returns a table with columns Tipo, Proveedor, Descripcion, Fecha, Articulo,
               /// Concepto, Factura, NumArt, PrecioArt, Descuento and Importe, plus the
               /// transfer-only fields. Importe is positive for costs and negative for incomes and
               /// sent transfers, so a sum over Importe nets them against costs. sCapituloIN must
               /// not be null, since Equals and Replace are called on it. A null sObraIN
               /// concatenates as nothing, so the queries then compare the job code with ''. Both
               /// dates are inclusive because every query uses BETWEEN.
               /// </summary>
               public static DataTable dtLineasMaterialBasura(string sObraIN,
                                                      string sCapituloIN,
                                                      DateTime objDateTimeInicio,
                                                      DateTime objDateTimeFin,
                                                      BBDD objBBDD)
        {
            
            // The rows of all eighteen queries land in this one table in the order they are loaded
            // below, so row order groups them first by unit kind and then by source.
            DataTable dt = new DataTable();
            
            // Code of the job's production budget. It is matched against ParUnit.TPreCod, the TPre
            // fields of IntArt1 and Descomp.TPreCod. It may be null, which the escaping below
            // allows for; a null concatenated into the SQL adds nothing, so those comparisons are
            // then made against ''.
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // The literal "Sin Capitulo" means lines with no chapter; it becomes a single blank so
            // the queries test FCGLCap = ' ' and the matching fields of the other tables. The
            // comparison is case-sensitive, so any other spelling is passed through as a chapter
            // code.
            if (sCapituloIN.Equals("Sin Capitulo"))
            {
                sCapituloIN = " ";
            }

            // Each single quote is doubled so it stays inside the SQL string literal; for example
            // A'B becomes A''B. sObraIN itself keeps its unescaped value because the description
            // loop below tests it and passes it on. The null check is needed because Replace on a
            // null string throws.
            string sObraSQL = (sObraIN == null) ? null : sObraIN.Replace("'", "''");
            sCapituloIN = sCapituloIN.Replace("'", "''");
            if (sTPre != null)
            {
                sTPre = sTPre.Replace("'", "''");
            }

            // Invoice and delivery-note lines with an article but no unit code. The line amount is
            // units times price less the percentage discount. For
            // example, 10 units at 5.00 with 20 discount give 50 - 10 = 40.00. Only lines without
            // a decomposition code (FCGLDes null or blank) are taken.
            string sql8 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, RePro.PrRCod as Proveedor, "
                        + " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Proveedor, "
                        + " ' ' as Descripcion, FCGFec as Fecha,"
                        + " FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                        + " FCGNro as Factura, "
                        + " FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, "
                        + " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe "
                        + " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                        + " WHERE FCGLObr = '" + sObraSQL +
                        "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) "
                        + " AND (FCGLDes IS NULL OR FCGLDes = ' ') AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";

            // Invoice and delivery-note lines whose unit is a material unit ('MAT') of this job's
            // budget. It returns the supplier name under Descripcion so that its columns line up
            // with the other queries appended to the same table.
            string sql9 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, RePro.PrRCod as Proveedor, "
                        + " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, "
                        + " FCGFec as Fecha,"
                        + " FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                        + " FCGNro as Factura, "
                        + " FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, "
                        + " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe "
                        + " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                        + " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "') "
                        + " WHERE FCGLObr = '" + sObraSQL +
                        "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL "
                        + " AND (FCGLDes IS NULL OR FCGLDes = ' ') AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";

            // Article invoice lines whose unit code is set but matches none of this budget's units
            // for the job, whatever their type. Budget units that are not 'MAT' match neither this
            // query nor sql9, so such lines are left out of the result. The amount uses the same
            // formula as sql8.
            string sql10 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, RePro.PrRCod as Proveedor, "
                        + " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, "
                        + " FCGFec as Fecha,"
                        + " FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                        + " FCGNro as Factura, "
                        + " FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, "
                        + " ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe "
                        + " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                        + " WHERE FCGLObr = '" + sObraSQL +
                        "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND (FCGLDes IS NULL OR FCGLDes = ' ') "
                        + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL "
                        + " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL "
                        + " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPre + "')";

            // Invoice lines with no article code and no unit, read as one lump sum. NumArt is 1,
            // and PrecioArt and Importe are both the line base FCGLBasI, with no discount. For
            // example, a base of 250.00 gives 1 × 250.00 = 250.00. Tipo is the fixed 'F.Global'
            // instead of the invoice or delivery-note decode.
            string sql11 = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, "
                        + " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, "
                        + " FCGFec as Fecha,"
                        + " ' ' as Articulo, FCGLConc as Concepto, "
                        + " FCGNro as Factura, "
                        + " 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe "
                        + " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                        + " WHERE FCGLObr = '" + sObraSQL +
                        "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND (FCGLDes IS NULL OR FCGLDes = ' ') AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND (FCGLCodUni = ' ' or FCGLCodUni is null)";

            // Lump-sum invoice lines whose unit is a 'MAT' unit of the budget. The join to ParUnit
            // on job, unit code and budget is the same one sql9 uses for article lines.
            string sql12 = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, "
                        + " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, "
                        + " FCGFec as Fecha,"
                        + " ' ' as Articulo, FCGLConc as Concepto, "
                        + " FCGNro as Factura, "
                        + " 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe "
                        + " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                        + " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni "
                        + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "') "
                        + " WHERE FCGLObr = '" + sObraSQL +
                        "' "
                        + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL AND (FCGLDes IS NULL OR FCGLDes = ' ') AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Lump-sum invoice lines whose unit code is outside this budget's units. The
            // correlated subquery reads the ParUnit rows of the same job (CosFaol.FCGLObr) and
            // budget.
            string sql13 = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, "
                        + " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, "
                        + " FCGFec as Fecha,"
                        + " ' ' as Articulo, FCGLConc as Concepto, "
                        + " FCGNro as Factura, "
                        + " 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe "
                        + " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) "
                        + " WHERE FCGLObr = '" + sObraSQL +
                        "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND (FCGLDes IS NULL OR FCGLDes = ' ') "
                        + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL"
                        + " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL "
                        
                        +" AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPre + "')";

            // Expense lines (GILTip 'G') with no unit code. They have no supplier, article or
            // invoice number, so those columns hold 0 or a blank, and GILImp is both price and
            // amount for a single unit.
            string sql14 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " GILFech as Fecha,"
                        + " ' ' as Articulo, GILConce as Concepto, "
                        + " ' ' as Factura, "
                        + " 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe "
                        + " FROM CosGiol WHERE GILObr = '" + sObraSQL +
                        "' AND GILCap = '" + sCapituloIN + "' AND (GilDes IS NULL OR GilDes = ' ') AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL "
                        + " AND (GILUCod = ' ' OR GILUCod IS NULL)";

            // Expense lines whose unit code is a 'MAT' unit of the budget; the join compares
            // GilUCod with ParUniCod for the same job.
            string sql15 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " GILFech as Fecha,"
                        + " ' ' as Articulo, GILConce as Concepto, "
                        + " ' ' as Factura, "
                        + " 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe "
                        + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "
                        + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre +"') "
                        + " WHERE GILObr = '" + sObraSQL +
                        "' AND GILCap = '" + sCapituloIN + "' AND GilUCod <> ' ' AND GilUCod IS NOT NULL AND (GILDes IS NULL OR GilDes = ' ') AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Expense lines whose unit code is set but belongs to none of this budget's units for
            // the job.
            string sql16 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " GILFech as Fecha,"
                        + " ' ' as Articulo, GILConce as Concepto, "
                        + " ' ' as Factura, "
                        + " 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe "
                        + " FROM CosGiol " 

                        + " WHERE GILObr = '" + sObraSQL +
                        "' AND GILCap = '" + sCapituloIN + "' AND (GILDes IS NULL OR GilDes = ' ') "
                        + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL "
                        + " AND GilUCod <> ' ' AND GilUCod IS NOT NULL "
                        
                        +" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " 
                        +" and ParUnit.TPreCod = '" +sTPre + "')";

            // Income lines (GILTip 'I') with no unit code. The amount is negated so incomes
            // subtract from totals: a stored 80.00 becomes a PrecioArt and Importe of -80.00.
            string sql17 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " GILFech as Fecha,"
                        + " ' ' as Articulo, GILConce as Concepto, "
                        + " ' ' as Factura, "
                        + " 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe "
                        + " FROM CosGiol WHERE GILObr = '" + sObraSQL +
                        "' AND GILCap = '" + sCapituloIN + "'  AND (GilDes IS NULL OR GilDes = ' ') AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL "
                        + " AND (GILUCod = ' ' OR GILUCod IS NULL)";

            // Income lines with a 'MAT' unit of the budget, negated the same way as in sql17.
            string sql18 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " GILFech as Fecha,"
                        + " ' ' as Articulo, GILConce as Concepto, "
                        + " ' ' as Factura, "
                        + " 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe "
                        + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "
                        + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre +"') "
                        + " WHERE GILObr = '" + sObraSQL +
                        "' AND GILCap = '" + sCapituloIN + "' AND GilUCod <> ' ' AND GilUCod IS NOT NULL AND (GILDes IS NULL OR GilDes = ' ') AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Income lines whose unit code is outside the budget's units, negated the same way as
            // in sql17.
            string sql19 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " GILFech as Fecha,"
                        + " ' ' as Articulo, GILConce as Concepto, "
                        + " ' ' as Factura, "
                        + " 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe "
                        + " FROM CosGiol " 

                        + " WHERE GILObr = '" + sObraSQL +
                        "' AND GILCap = '" + sCapituloIN + "' AND (GILDes IS NULL OR GilDes = ' ') "
                        + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL "
                        + " AND GilUCod <> ' ' AND GilUCod IS NOT NULL "
                        
                        +" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " 
                        +" and ParUnit.TPreCod = '" +sTPre + "')";

            // Transfers received by this job (destination fields LIID*). The extra columns LIOEFIm,
            // LIIntEmp and Contador are kept only so the description loop below can pick a company; the
            // other queries do not return them. Importe has no discount. For example, 3 units at
            // 4.00 give 12.00.
            string sql20 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " LIIntFec as Fecha,"
                        + " LiArtCod as Articulo,"
                        + " LIODesG as Concepto,"
                        + " ' ' as Factura, "
                        + " LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, "
                        + " (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " 
                        + " FROM IntArt1 WHERE LIIDObr = '" + sObraSQL +
                        "' AND LIIDCap = '" + sCapituloIN + "' AND (LIIDDCod IS NULL OR LIIDDCod = ' ') AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIDTPre = '" + sTPre +"'"
                        + " AND (LIDUCod = ' ' OR LIDUCod IS NULL)";


            // Received transfers whose destination unit LIDUCod is a 'MAT' unit. The join requires
            // ParUnit.TPreCod to equal both the row's destination budget LIIDTPre and sTPre, so
            // only transfers into this budget are taken. Concepto comes from LIIDDesC here, though
            // the loop below overwrites it.
            string sql21 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " LIIntFec as Fecha,"
                        + " LiArtCod as Articulo, "
                        + " LIIDDesC as Concepto, "
                        + " ' ' as Factura, "
                        + " LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, "
                        + " (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador  "
                        + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod "
                        + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre "
                        + " AND ParUnit.TPreCod = '" +  sTPre + "') "
                        + " WHERE LIIDObr = '" + sObraSQL +
                        "' AND LIIDCap = '" + sCapituloIN + "' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND (LIIDDCod IS NULL OR LIIDDCod = ' ') AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Received transfers whose destination unit is outside the budget's units. Unlike the
            // other queries, this decomposition filter also lets through a destination
            // decomposition code that is absent from the Descomp codes of this job, chapter and
            // budget. A transfer whose decomposition code belongs to this chapter is still left
            // out.
            string sql22 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " LIIntFec as Fecha,"
                        + " LiArtCod as Articulo, LIIDDesC as Concepto, "
                        + " ' ' as Factura, "
                        + " LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador  "

                        + " FROM IntArt1 "

                        + " WHERE LIIDObr = '" + sObraSQL +
                        "' AND LIIDCap = '" + sCapituloIN + "' AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR "
                        + " LIIDDCod NOT IN (SELECT DISTINCT ParDesCod " 
                        + " FROM Descomp WHERE Descomp.ObrCod ='"+sObraSQL+"' AND Descomp.CapCod = '" + sCapituloIN + "' AND Descomp.TPreCod = '"+sTPre+"'))" 
                        + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL "
                        + " AND LIIDTPre = '" + sTPre + "' "
                        
                        + " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr " 
                        +" and ParUnit.TPreCod = '" + sTPre + "')";

            // Sent transfers (origin fields LIIO*) with no origin unit. Units are negated while
            // the price stays positive, so 3 units at 4.00 give NumArt -3 and Importe -12.00,
            // taking the sent material off this job's cost.
            string sql23 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " LIIntFec as Fecha,"
                        + " LiArtCod as Articulo,"
                       + " LIODesG as Concepto, "
                        + " ' ' as Factura, "
                        + " (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, "
                        + " (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador "
                        + " FROM IntArt1 WHERE LIIOObr = '" + sObraSQL +
                        "' AND LIIOCap = '" + sCapituloIN + "' AND (LIIODCod IS NULL OR LIIODCod = ' ') AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIOTPre = '" + sTPre + "'"
                        + " AND (LIOUCod = ' ' OR LIOUCod IS NULL)";


            // Sent transfers tied to a 'MAT' unit. Like the WHERE clause, this join matches on the
            // origin job and origin unit columns.
            string sql24 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " LIIntFec as Fecha,"
                        + " LiArtCod as Articulo, "
                        + " LIIODesC as Concepto, "
                        + " ' ' as Factura, "
                        + " (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, "
                        + " (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador "
                        + " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod "
                        + " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre "
                        + " AND ParUnit.TPreCod = '"+ sTPre + "') "
                        + " WHERE LIIOObr = '" + sObraSQL +
                        "' AND LIIOCap = '" + sCapituloIN + "' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND (LIIODCod IS NULL OR LIIODCod = ' ') AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Sent transfers whose origin unit is outside the budget's units, negated as in sql23.
            // The subquery is correlated on the origin job LIIOObr.
            string sql25 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, "
                        + " ' ' as Descripcion, "
                        + " LIIntFec as Fecha,"
                        + " LiArtCod as Articulo, LIIODesC as Concepto, "
                        + " ' ' as Factura, "
                        + " (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador "

                        + " FROM IntArt1 "

                        + " WHERE LIIOObr = '" + sObraSQL +
                        "' AND LIIOCap = '" + sCapituloIN + "' AND (LIIODCod IS NULL OR LIIODCod = ' ') AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL  AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL "
                        + " AND LIIOTPre = '" + sTPre +"' "
                        
   
                        +" AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr " 
                        +" and ParUnit.TPreCod = '" +sTPre + "')";

            // The no-unit query of each source runs first, one after another, into the same table,
            // so these rows come before the 'MAT' group and the outside-budget group.
            objBBDD.CargarDataTable(dt, sql8);
            objBBDD.CargarDataTable(dt, sql11);
            objBBDD.CargarDataTable(dt, sql14);
            objBBDD.CargarDataTable(dt, sql17);
            objBBDD.CargarDataTable(dt, sql20);
            objBBDD.CargarDataTable(dt, sql23);

            


            // Next come the queries for lines tied to a 'MAT' unit of the budget.
            objBBDD.CargarDataTable(dt, sql9);
            objBBDD.CargarDataTable(dt, sql12);
            objBBDD.CargarDataTable(dt, sql15);
            objBBDD.CargarDataTable(dt, sql18);
            objBBDD.CargarDataTable(dt, sql21);
            objBBDD.CargarDataTable(dt, sql24);

            // Last come the queries for lines whose unit code is outside the budget's units.
            objBBDD.CargarDataTable(dt, sql10);
            objBBDD.CargarDataTable(dt, sql13);
            objBBDD.CargarDataTable(dt, sql16);
            objBBDD.CargarDataTable(dt, sql19);
            objBBDD.CargarDataTable(dt, sql22);
            objBBDD.CargarDataTable(dt, sql25);


            // Each row's Descripcion is overwritten with RePro.NombreCompleto of its Proveedor
            // code, so the supplier name built in the SQL only fills the column until this point.
            // Rows from expenses, incomes and transfers carry Proveedor 0 and receive whatever
            // NombreCompleto returns for 0. Only field values change here, so the row collection
            // being enumerated is not altered.
            foreach(DataRow dr in dt.Rows){
                dr["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(dr["Proveedor"]), objBBDD);
            }

            // dt.Select returns an array of the transfer rows, so writing into those rows does not
            // disturb the enumeration. Each row's Concepto is replaced by an article description
            // looked up for a company, which is picked through a chain of fallbacks.
            foreach (DataRow drInter in dt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'")) {
                // Received and sent transfers go through the same company fallback; the two
                // branches differ only in which Tipo leads into them.
                if (Convert.ToString(drInter["Tipo"]).Equals("InterDestino")) {
                    // First choice is the company of the requested job, used whenever IsNulo
                    // reports sObraIN as present. In that case the row's own company fields are
                    // never consulted.
                    if (!objBBDD.IsNulo(sObraIN, typeof(System.String))) {
                        drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    } else {
                        // Without a job, the row's LIOEFIm company is used if it is set.
                        if (!objBBDD.IsNulo(drInter["LIOEFIm"], typeof(System.String))) {
                            drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), Convert.ToString(drInter["LIOEFIm"]), objBBDD);
                        } else {
                            // The next fallback is the row's LIIntEmp company.
                            if (!objBBDD.IsNulo(drInter["LIIntEmp"], typeof(System.String))) {
                                drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), Convert.ToString(drInter["LIIntEmp"]), objBBDD);
                            } else {
                                // The last source of a company is IntArt.Empresa, looked up by the
                                // transfer's IntCod, which the query returns as Contador.
                                string sEmpresaPorContador = IntArt.Empresa(Convert.ToInt64(drInter["Contador"]), objBBDD);
                                // A company code that is empty or made only of blanks counts as
                                // missing.
                                if (!sEmpresaPorContador.Trim().Equals("")) {
                                    drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), sEmpresaPorContador, objBBDD);
                                } else {
                                    // When no source yields a company, a fixed text is stored
                                    // instead of a description.
                                    drInter["Concepto"] = "No existe descripción";
                                }
                            }
                        }
                    }
                } else { //InterOrigen
                    // Sent transfers use the same order: the job's company, then LIOEFIm, then
                    // LIIntEmp, then the company found through IntCod.
                    if (!objBBDD.IsNulo(sObraIN, typeof(System.String))) {
                        drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    } else {
                        if (!objBBDD.IsNulo(drInter["LIOEFIm"], typeof(System.String))) {
                            drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), Convert.ToString(drInter["LIOEFIm"]), objBBDD);
                        } else {
                            if (!objBBDD.IsNulo(drInter["LIIntEmp"], typeof(System.String))) {
                                drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), Convert.ToString(drInter["LIIntEmp"]), objBBDD);
                            } else {
                                string sEmpresaPorContador = IntArt.Empresa(Convert.ToInt64(drInter["Contador"]), objBBDD);
                                if (!sEmpresaPorContador.Trim().Equals("")) {
                                    drInter["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drInter["Articulo"]), sEmpresaPorContador, objBBDD);
                                } else {
                                    drInter["Concepto"] = "No existe descripción";
                                }
                            }
                        }
                    }
                }
            }





            // Gives the returned table the name "Materiales", which is the key a DataSet holding
            // it would use to index it.
            dt.TableName = "Materiales";

            return dt;
        }
    }
}
