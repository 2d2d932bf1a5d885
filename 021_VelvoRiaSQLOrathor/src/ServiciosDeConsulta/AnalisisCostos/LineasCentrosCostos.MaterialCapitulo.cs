/*
 * Builds the material cost lines for one project chapter within a date range. It runs eighteen SQL
 * queries into a single DataTable and then rewrites two text columns row by row. The queries cover
 * six sources: invoice article lines, lump-sum invoice lines, expenses, income, incoming transfers
 * and outgoing transfers. Each source is split three ways by unit code: empty, a 'MAT' unit of the
 * production budget, or a unit not listed for that budget. The production budget code is fetched
 * first because every query embeds it. After loading, each row's Descripcion gets the supplier
 * name, each transfer row's Concepto gets an article description found through a company, and the
 * table is named and returned.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class LineasCentrosCostos
    {
        /// <summary>Obtiene una línea de tipo material del análisis de costos</summary>
        public static DataTable dtLineasMaterial(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Every CargarDataTable call below loads into this one table, and both loops edit its
            // rows in place. The same object is named and returned at the end, so nothing else
            // holds the results in between.
            DataTable objDataTableLineasMaterialOUT = new DataTable();
            // Fetched once and shared by all eighteen queries through its quoted form sPresuSQL,
            // so a change to how the budget is chosen affects every source at the same time.
            string sPresuProduccion;
            // The queries are numbered so that each source owns three in a row. For source k,
            // query 3k-2 takes lines with no unit code, 3k-1 takes lines with a 'MAT' unit and 3k
            // takes lines whose unit is missing from ParUnit. For example, expenses are source 3,
            // so they use queries 7, 8 and 9.
            string sConsulta1;
            string sConsulta2;
            string sConsulta3;
            string sConsulta4;
            string sConsulta5;
            string sConsulta6;
            string sConsulta7;
            string sConsulta8;
            string sConsulta9;
            string sConsulta10;
            string sConsulta11;
            string sConsulta12;
            string sConsulta13;
            string sConsulta14;
            string sConsulta15;
            string sConsulta16;
            string sConsulta17;
            string sConsulta18;
            // Holds the company found through the transfer counter for an incoming transfer. It is
            // filled only in the innermost fallback of the loop, after the project and both
            // company columns gave nothing.
            string sEmpresa;
            // Plays the same role as sEmpresa, for outgoing transfers.
            string sEmpresa2;

            // This is the production budget code of the project. Every ParUnit and Descomp filter
            // below compares against it, so the results depend on which budget it returns.
            sPresuProduccion = ObraPres.PresuProduccion(sObraIN, objBBDD); 

            // Values are placed directly inside SQL literals, so single quotes are doubled first.
            // The dates go through TratarFecha instead.
            string sObraSQL = TextoSQL(sObraIN);
            // Used in the FCGLCap, GILCap, LIIDCap and LIIOCap filters. The Descomp subqueries
            // match the chapter through the row's own chapter column instead of this value. That
            // gives the same result, because the outer WHERE already fixes the chapter.
            string sCapituloSQL = TextoSQL(sCapituloIN);
            // Embedded in every Descomp subquery and in each ParUnit join or NOT IN. The transfer
            // queries also compare it with LIIDTPre or LIIOTPre, so a transfer booked against
            // another budget is left out.
            string sPresuSQL = TextoSQL(sPresuProduccion);

            // This covers article lines from invoices and delivery notes. FCGALBFAC 'F' gives
            // "Factura" and 'A' gives "Albarán". Importe is the units times the price, less the
            // percentage discount. For example, 10 units at 5 with FCGLDto 20 gives 50 -
            // (10*5*20)/100 = 40. A null FCGLDto makes Importe null, because only the units and
            // the price are checked for null.
            sConsulta1 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, Repro.PrRCod as Proveedor,  decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                         " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                         " WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCap = '" + sCapituloSQL + "' AND (FCGLCodUni = ' ' or FCGLCodUni is null) AND FCGFec BETWEEN " +
                         objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND " +
                         " FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes the same article lines as query 1, restricted to lines whose unit code matches
            // a ParUnit row of type 'MAT' for this project and budget. The inner join yields one
            // output row per matching ParUnit row. If a unit code were listed twice under the same
            // keys, the line would appear twice.
            sConsulta2 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, Repro.PrRCod as Proveedor,  decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                         " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                         " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                         " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresuSQL + "') " +
                         " WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCap = '" + sCapituloSQL + "' " +
                         " AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                         " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND " +
                         " FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes article lines whose unit code is set but absent from ParUnit for this project
            // and budget. The NOT IN checks only project and budget, not ParUniTip, so a unit
            // listed with any type keeps the line out of this query.
            sConsulta3 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, Repro.PrRCod as Proveedor,  decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                         " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                         " WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCap = '" + sCapituloSQL + "'" +
                         " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND " +
                         " FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                         " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresuSQL + "') AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // This covers lump-sum invoice lines that have no article code. Each is shown as one
            // unit priced at its taxable base FCGLBasI, with no discount, so Importe equals
            // FCGLBasI.
            sConsulta4 = " SELECT 'F.Global' as Tipo, Repro.PrRCod as Proveedor,  decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe " +
                         " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                         " WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCap = '" + sCapituloSQL + "' AND FCGFec BETWEEN " +
                         objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND (FCGLCodUni = ' ' or FCGLCodUni is null) AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes lump-sum lines whose unit code is a 'MAT' unit of the budget, joined to
            // ParUnit the same way as query 2. FCGLUni and FCGLPrec must still be non-null here,
            // although the output uses only FCGLBasI.
            sConsulta5 = " SELECT 'F.Global' as Tipo, Repro.PrRCod as Proveedor,  decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe " +
                         " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                         " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni" +
                         " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresuSQL + "') " +
                         " WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCap = '" + sCapituloSQL + "'" +
                         " AND FCGLCosto = 'OB'  AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                         " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                         " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes lump-sum lines whose unit code is set but not listed in ParUnit for this
            // budget. This mirrors query 3 for lines with no article code.
            sConsulta6 = " SELECT 'F.Global' as Tipo, Repro.PrRCod as Proveedor,  decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe " +
                         " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                         " WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCap = '" + sCapituloSQL + "'" +
                         " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                         " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
                         " AND FCGLCosto = 'OB'  AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresuSQL + "') AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // This covers expense lines (GILTip 'G'). There is no supplier, so Proveedor is 0, and
            // the amount is taken as one unit at GILImp.
            sConsulta7 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                         " GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe " +
                         " FROM CosGiol WHERE GILObr = '" + sObraSQL + "' AND GILCap = '" + sCapituloSQL + "' " +
                         " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes expense lines whose GilUCod is a 'MAT' unit of the production budget, joined
            // on GilObr and GilUCod. Proveedor stays 0, so the later name lookup runs with 0 for
            // these rows too.
            sConsulta8 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                         " GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe " +
                         " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                         " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresuSQL + "') " +
                         " WHERE GILObr = '" + sObraSQL + "' AND GILCap = '" + sCapituloSQL + "' " +
                         " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes expense lines whose GilUCod is set but not found in ParUnit for this project
            // and budget. Like query 9's siblings, it requires GILTip 'G' and GILCosto 'OB'.
            sConsulta9 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                         " GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe " +
                         " FROM CosGiol  WHERE GILObr = '" + sObraSQL + "' AND GILCap = '" + sCapituloSQL + "' " +
                         " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
                         " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
                         " and ParUnit.TPreCod = '" + sPresuSQL + "') AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // This covers income lines (GILTip 'I'). They are negated so that they reduce the
            // cost. For example, GILImp 100 is shown as -100 in both PrecioArt and Importe.
            sConsulta10 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                          " GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe " +
                          " FROM CosGiol WHERE GILObr = '" + sObraSQL + "' AND GILCap = '" + sCapituloSQL + "' " +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes income lines with a 'MAT' unit. They are negated the same way as query 10, so
            // GILImp 100 contributes -100 to the Importe column.
            sConsulta11 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                          " GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe " +
                          " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                          " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresuSQL + "') " +
                          " WHERE GILObr = '" + sObraSQL + "' AND GILCap = '" + sCapituloSQL + "' " +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes income lines whose unit code is missing from ParUnit, again negated. Together
            // with queries 10 and 11, every income line of the chapter with cost type 'OB' lands
            // in at most one of the three.
            sConsulta12 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                          " GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe " +
                          " FROM CosGiol  WHERE GILObr = '" + sObraSQL + "' AND GILCap = '" + sCapituloSQL + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                          "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
                          " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
                          " and ParUnit.TPreCod = '" + sPresuSQL + "') AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // This covers transfers that arrive at this project and chapter, matched on the
            // destination columns (LIID...). Unlike invoices and expenses, the budget is also
            // filtered on the line itself through LIIDTPre.
            sConsulta13 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                          " LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, " +
                          " (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                          " FROM IntArt1 WHERE LIIDObr = '" + sObraSQL + "' AND LIIDCap = '" + sCapituloSQL + "' AND (LIDUCod = ' ' OR LIDUCod IS NULL) AND LIIntFec BETWEEN " +
                          objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND" +
                          " LIIDTPre = '" + sPresuSQL + "' " +
                          " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // The join requires ParUnit.TPreCod to equal both LIIDTPre and the production budget.
            // That also forces the line's own budget to be the production budget, matching the
            // explicit LIIDTPre filter in queries 13 and 15. Importe is units times price with no
            // discount, so 3 units at 12 gives 36.
            sConsulta14 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                          " LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, " +
                          " (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                          " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresuSQL + "')  WHERE LIIDObr = '" + sObraSQL + "' AND LIIDCap = '" + sCapituloSQL + "' " +
                          " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND" +
                          " LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Uses the destination unit LIDUCod, and ties the NOT IN to ParUnit rows of the
            // destination project LIIDObr. Concepto comes from LIODesG here, as in all transfer
            // queries, and the transfer loop below overwrites it.
            sConsulta15 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                          " LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, " +
                          " (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                          " FROM IntArt1  WHERE LIIDObr = '" + sObraSQL + "' AND LIIDCap = '" + sCapituloSQL + "' " +
                          " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND" +
                          " LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND LIIDTPre = '" + sPresuSQL + "' " +
                          " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr " +
                          " and ParUnit.TPreCod = '" + sPresuSQL + "') AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // This covers transfers that leave this project and chapter, matched on the origin
            // columns (LIIO...). The units are negated, so Importe is negative. For example, 4
            // units at 25 gives NumArt -4 and Importe -100.
            sConsulta16 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                          " LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, " +
                          " (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                          " FROM IntArt1 WHERE LIIOObr = '" + sObraSQL + "' AND LIIOCap = '" + sCapituloSQL + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL) AND LIIntFec BETWEEN " +
                          objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
                          " AND LIIOTPre = '" + sPresuSQL + "'" +
                          " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes outgoing transfers whose origin unit LIOUCod is a 'MAT' unit. The join also
            // ties ParUnit.TPreCod to LIIOTPre, and the values are negated as in query 16.
            sConsulta17 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                          " LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, " +
                          " (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                          " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresuSQL + "')  WHERE LIIOObr = '" + sObraSQL + "' AND LIIOCap = '" + sCapituloSQL + "' " +
                          " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND" +
                          " LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // Takes outgoing transfers whose origin unit is set but missing from ParUnit for the
            // origin project and production budget.
            sConsulta18 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                          " LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, " +
                          " (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                          " FROM IntArt1  WHERE LIIOObr = '" + sObraSQL + "' AND LIIOCap = '" + sCapituloSQL + "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                          "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND" +
                          " LIOUCod <> ' ' AND LIOUCod IS NOT NULL  AND LIIOTPre = '" + sPresuSQL + "'" +
                          " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr " +
                          " and ParUnit.TPreCod = '" + sPresuSQL + "') AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPresuSQL + "'))";

            // The first group takes lines with no unit code (blank or null). Every query in a
            // group uses the same column aliases in the same order, so the rows from the different
            // sources line up in one table. The stock transfer queries add three more columns,
            // LIOEFIm, LIIntEmp and Contador, after Importe. Rows from the other sources leave
            // those columns empty.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta1);
            // Lump-sum lines with no unit code follow the article lines of query 1.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta4);
            // Expense and income rows carry Proveedor 0 and a blank Factura, which keeps their
            // column types in line with the invoice rows.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta7);
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta10);
            // Incoming transfers are the first rows that fill LIOEFIm, LIIntEmp and Contador. The
            // concept loop below reads these columns only for transfer rows.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta13);
            // Outgoing transfers fill the same three extra columns as incoming ones.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta16);

            // The second group takes lines whose unit code is found in ParUnit as a 'MAT' unit of
            // the production budget. It is disjoint from the first group, which requires an empty
            // unit code.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta2);
            // The 'MAT' group runs in the same source order as the first group, with lump-sum
            // lines after article lines.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta5);
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta8);
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta11);
            // Incoming transfers with a 'MAT' destination unit.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta14);
            // Outgoing transfers with a 'MAT' origin unit.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta17);

            // The third group catches lines whose unit code is set but absent from ParUnit for
            // this budget. With the second group, each coded line is counted at most once. Lines
            // whose unit exists in ParUnit with a type other than 'MAT' are in neither group, so
            // they never appear here.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta3);
            // Lump-sum lines whose unit code is not registered for the budget.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta6);
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta9);
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta12);
            // Incoming transfers whose destination unit is not registered for the budget.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta15);
            // This is the last load, and after it the table holds every row the two loops will
            // edit.
            objBBDD.CargarDataTable(objDataTableLineasMaterialOUT, sConsulta18);

            // This overwrites the Descripcion column that the SQL built, for every row. Rows from
            // expenses, income and transfers carry Proveedor 0 into NombreCompleto. A non-numeric
            // or null Proveedor would make Convert.ToInt64 throw.
            foreach (DataRow objDataRowFila in objDataTableLineasMaterialOUT.Rows)
            {
                // RePro.NombreCompleto is called once per row. A table of 200 rows makes 200
                // lookups, including the rows whose Proveedor is the constant 0.
                objDataRowFila["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(objDataRowFila["Proveedor"]), objBBDD);
            }

            // Only transfer rows have their concept replaced, with the article description.
            // Invoice, expense and income rows keep the text stored on the line.
            foreach (DataRow objDataRowFila in objDataTableLineasMaterialOUT.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // DataTable.Select returns an array of the matching rows, so writing Concepto
                // inside the loop does not disturb the iteration. The Tipo test separates incoming
                // from outgoing transfers, but both branches run the same lookup chain.
                if (Convert.ToString(objDataRowFila["Tipo"]).Equals("InterDestino"))
                {
                    // The company is looked up in this order: the project's company when sObraIN
                    // is not null, then LIOEFIm, then LIIntEmp, then IntArt.Empresa. If none of
                    // these yields a company, a fixed text is used.
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                    {
                        // sObraIN is the same for every row. When it is set, this branch runs for
                        // every incoming transfer row, the row's own company columns are never
                        // read, and Obra.Empresa is called again for each row.
                        objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    }
                    else
                    {
                        // LIOEFIm is read first for incoming transfers as well as outgoing ones,
                        // even though the destination columns chose these rows.
                        if (!objBBDD.IsNulo(objDataRowFila["LIOEFIm"], typeof(string)))
                        {
                            // The article code comes from LiArtCod through the Articulo alias, and
                            // the company from LIOEFIm.
                            objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), Convert.ToString(objDataRowFila["LIOEFIm"]), objBBDD);
                        }
                        else
                        {
                            // LIIntEmp is reached only when the project and LIOEFIm are both null.
                            if (!objBBDD.IsNulo(objDataRowFila["LIIntEmp"], typeof(string)))
                            {
                                // Here the company comes from LIIntEmp.
                                objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), Convert.ToString(objDataRowFila["LIIntEmp"]), objBBDD);
                            }
                            else
                            {
                                // The lookup by "Contador" is reached only when the project and
                                // both company columns are null.
                                sEmpresa = IntArt.Empresa(Convert.ToInt64(objDataRowFila["Contador"]), objBBDD);
                                // An empty or blank company counts as no company, and the fixed
                                // text is used.
                                if (!sEmpresa.Trim().Equals(""))
                                {
                                    // Reached only after IntArt.Empresa returned a company that is
                                    // not blank for this Contador.
                                    objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), sEmpresa, objBBDD);
                                }
                                else
                                {
                                    // The fixed text replaces LIODesG, so the concept read by the
                                    // SQL is lost for these rows.
                                    objDataRowFila["Concepto"] = "No existe descripción";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Outgoing transfers follow the same order of company lookup as incoming ones.
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                    {
                        // The outgoing branch takes the same project company as the incoming
                        // branch, so with sObraIN set the direction makes no difference to
                        // Concepto.
                        objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    }
                    else
                    {
                        // The outgoing branch checks LIOEFIm first, as the incoming branch does.
                        if (!objBBDD.IsNulo(objDataRowFila["LIOEFIm"], typeof(string)))
                        {
                            // Here the company comes from LIOEFIm.
                            objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), Convert.ToString(objDataRowFila["LIOEFIm"]), objBBDD);
                        }
                        else
                        {
                            // Reached only when the project and LIOEFIm are null.
                            if (!objBBDD.IsNulo(objDataRowFila["LIIntEmp"], typeof(string)))
                            {
                                // Here the company comes from LIIntEmp.
                                objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), Convert.ToString(objDataRowFila["LIIntEmp"]), objBBDD);
                            }
                            else
                            {
                                // Contador is the IntCod column of IntArt1. A null value would
                                // make Convert.ToInt64 throw before the lookup runs.
                                sEmpresa2 = IntArt.Empresa(Convert.ToInt64(objDataRowFila["Contador"]), objBBDD);
                                // Trimming treats a company made only of spaces as missing, as the
                                // incoming branch does.
                                if (!sEmpresa2.Trim().Equals(""))
                                {
                                    // Here the company comes from IntArt.Empresa.
                                    objDataRowFila["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRowFila["Articulo"]), sEmpresa2, objBBDD);
                                }
                                else
                                {
                                    // This is the same fixed text as in the incoming branch, so
                                    // both directions fall back identically.
                                    objDataRowFila["Concepto"] = "No existe descripción";
                                }                                
                            }
                        }
                    }
                }
            }

            // Callers can tell this table apart by its name.
            objDataTableLineasMaterialOUT.TableName = "Materiales";
            // When no source returns a row, the table comes back with no rows and both loops do
            // nothing.
            return objDataTableLineasMaterialOUT;
        }

        /// <summary>Duplica las comillas simples para incluir el texto en un literal SQL</summary>
        private static string TextoSQL(string sTexto)
        {
            // Doubling each quote keeps the text inside its literal, so L'Hostal becomes L''Hostal
            // and the database reads it back as L'Hostal. A null input returns null instead of
            // throwing from Replace.
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }
    }
}
