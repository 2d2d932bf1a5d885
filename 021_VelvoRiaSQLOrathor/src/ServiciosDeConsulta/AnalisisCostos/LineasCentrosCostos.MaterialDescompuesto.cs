/*
 * Collects every material cost line charged with cost code 'OB' to one work, chapter and breakdown
 * within a date range, and returns them in a single DataTable. It runs eighteen SQL queries into
 * the same table: invoice and delivery-note article lines, global invoice lines, expenses,
 * incomes, and inbound and outbound transfers. Each of these six sources is queried three times,
 * split by how the line's unit code relates to ParUnit under the work's production budget type.
 * Once loaded, every row's Descripcion is replaced with the supplier's full name. Transfer rows
 * then get their Concepto replaced by an article description looked up under a company chosen by a
 * fixed order of fallbacks.
 */
namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{ 
    using System;
    using System.Data;
    using System.Linq;
   
    using Zalvovex.BasesDatos;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.SQLOrathor.Vistas;

    public partial class LineasCentrosCostos
    {
        /// <summary>
        /// Devuelve un DataTable con todas las líneas de material de un centro de costes de las
        /// tablas CosFaol, CosGiol e IntArt.
        /// </summary>
        public static DataTable dtLineasMaterial(String sObraIN, String sCapituloIN, String sDescompIN, 
            DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Every query is loaded into this one table, so each SELECT uses the same aliases
            // (Tipo, Proveedor, Descripcion, Fecha, Articulo, Concepto, Factura, NumArt,
            // PrecioArt, Descuento, Importe). The later loops read the columns by those names.
            DataTable resultado = new DataTable();

            // This is the work's production budget type, looked up from the raw work code. It
            // filters ParUnit by TPreCod in every unit-code join and NOT IN subquery, and it
            // filters the transfer rows by LIIDTPre or LIIOTPre.
            String sParametroTipoPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // The escaped work code goes into a separate variable because the raw sObraIN is still
            // needed later: for the IsNulo test and for Obra.Empresa in the transfer loop. The
            // chapter and breakdown codes are only used inside SQL, so they are overwritten in
            // place.
            String sObraSQL = EscaparTexto(sObraIN);
            sCapituloIN = EscaparTexto(sCapituloIN);
            sDescompIN = EscaparTexto(sDescompIN);

            // These are invoice or delivery-note lines that have an article code and no unit code
            // (blank or null). Importe is units times price minus the percentage discount. For
            // example, 10 units at 5 with a discount of 20 gives 50 - (50*20)/100 = 40.
            String sConsulta = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo," +
                " Repro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
                " FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                " FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL +
                "' AND FCGLCap = '" + sCapituloIN +
                "' AND FCGLDes = '" + sDescompIN + "' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL" +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND (FCGLCodUni = ' ' or FCGLCodUni is null)";

            // These are the same article lines, but only those whose unit code joins a ParUnit row
            // for the same work with type 'MAT' and the production budget type.
            String sConsultaUni = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo," +
                " RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
                " FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                " FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sParametroTipoPres + "') " +
                " WHERE FCGLObr = '" + sObraSQL +
                "' AND FCGLCap = '" + sCapituloIN +
                "' AND FCGLDes = '" + sDescompIN +
                "' AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL" +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL" +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";

            // These are article lines whose unit code is not among the ParUnit codes for this work
            // and budget type, whatever their ParUniTip. A unit code that exists in ParUnit with a
            // type other than 'MAT' is therefore picked up by neither this query nor the one
            // above.
            String sConsultaTipoPreDif = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo," +
                " RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
                " FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                " FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL +
                "' AND FCGLCap = '" + sCapituloIN +
                "' AND FCGLDes = '" + sDescompIN + "' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL" +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sParametroTipoPres + "')";

            // These are global invoice lines, meaning lines with a blank or null article code.
            // Each is shown as one unit priced at the taxable base FCGLBasI with no discount. The
            // query still requires FCGLUni and FCGLPrec to be non-null, although neither value is
            // used.
            String sConsultaFG = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
                " FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, " +
                " 0 as Descuento, FCGLBasI as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL +
                "' AND FCGLCap = '" + sCapituloIN +
                "' AND FCGLDes = '" + sDescompIN + "' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND (FCGLCodUni = ' ' or FCGLCodUni is null)";

            // These are global invoice lines whose unit code joins ParUnit as a 'MAT' unit under
            // the production budget type. This is the same split as the article-line query that
            // uses the join.
            String sConsultaUniFG = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
                " FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, " +
                " 0 as Descuento, FCGLBasI as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sParametroTipoPres + "') " +
                " WHERE FCGLObr = '" + sObraSQL +
                "' AND FCGLCap = '" + sCapituloIN +
                "' AND FCGLDes = '" + sDescompIN +
                "' AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL" +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";

            // These are global invoice lines with a unit code that is absent from ParUnit for this
            // work and budget type. This mirrors the NOT IN split used for article lines.
            String sConsultaTipoPreDifFG = " SELECT 'F.Global' as Tipo, RePro.PrRCod as Proveedor, " +
                " decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
                " FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, " +
                " 0 as Descuento, FCGLBasI as Importe " +
                " FROM CosFaol INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
                " WHERE FCGLObr = '" + sObraSQL +
                "' AND FCGLCap = '" + sCapituloIN +
                "' AND FCGLDes = '" + sDescompIN + "' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sParametroTipoPres + "')";

            // These are CosGiol rows of type 'G' with no unit code, shown as expenses. They have
            // no supplier (Proveedor 0) and no invoice number. The amount goes to both PrecioArt
            // and Importe with NumArt 1.
            String sConsultaGastosIngresos = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                " GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe " +
                " FROM CosGiol WHERE GILObr = '" + sObraSQL +
                "' AND GILCap = '" + sCapituloIN +
                "' AND GILDes = '" + sDescompIN +
                "'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                 objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL)";

            // These are expense rows whose GilUCod joins a 'MAT' ParUnit row for the same work and
            // the production budget type.
            String sConsultaGastosIngresosUni = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                " GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe " +
                " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sParametroTipoPres + "') " +
                " WHERE GILObr = '" + sObraSQL +
                "' AND GILCap = '" + sCapituloIN +
                "' AND GILDes = '" + sDescompIN +
                "'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                 objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL";

            // These are expense rows whose unit code is absent from ParUnit for this work and
            // budget type.
            String sConsultaGastosIngresosTipoPreDif = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                " GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe " +
                " FROM CosGiol " +
                " WHERE GILObr = '" + sObraSQL +
                "' AND GILCap = '" + sCapituloIN +
                "' AND GILDes = '" + sDescompIN +
                "'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                 objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
                " and ParUnit.TPreCod = '" + sParametroTipoPres + "')";

            // These are CosGiol rows of type 'I' with no unit code. The sign is inverted so that
            // an income reduces the cost total; for example, GILImp 100 appears as PrecioArt and
            // Importe -100.
            String sConsultaIngresosGastos = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                " GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe " +
                " FROM CosGiol WHERE GILObr = '" + sObraSQL +
                "' AND GILCap = '" + sCapituloIN +
                "' AND GILDes = '" + sDescompIN +
                "'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                 objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL)";

            // These are income rows whose GilUCod joins a 'MAT' ParUnit row for the production
            // budget type. The amount is negated in the same way.
            String sConsultaIngresosGastosUni = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                " GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe " +
                " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sParametroTipoPres + "') " +
                " WHERE GILObr = '" + sObraSQL +
                "' AND GILCap = '" + sCapituloIN +
                "' AND GILDes = '" + sDescompIN +
                "'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                 objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL";

            // These are income rows with a unit code absent from ParUnit for this work and budget
            // type, also with the amount negated.
            String sConsultaIngresosGastosTipoPreDif = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, " +
                " GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe " +
                " FROM CosGiol " +
                " WHERE GILObr = '" + sObraSQL +
                "' AND GILCap = '" + sCapituloIN +
                "' AND GILDes = '" + sDescompIN +
                "'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" +
                 objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
                " and ParUnit.TPreCod = '" + sParametroTipoPres + "')";

            // These are transfers into this work, chapter and breakdown, matched on the
            // destination columns (LIID...) and restricted to the production budget type. The
            // query adds LIOEFIm, LIIntEmp and Contador, which the transfer loop below uses to
            // pick a company. The Concepto selected here is later replaced.
            String sConsultaInter = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                " LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, " +
                " (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                " FROM IntArt1 WHERE LIIDObr = '" + sObraSQL +
                "' AND LIIDCap = '" + sCapituloIN +
                "' AND LIIDDCod = '" + sDescompIN +
                "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIDTPre = '" + sParametroTipoPres + "' " +
                " AND (LIDUCod = ' ' OR LIDUCod IS NULL)";

            // This is the destination transfer split for unit codes that join 'MAT' ParUnit rows.
            // The join requires ParUnit.TPreCod to equal both the row's LIIDTPre and the
            // production budget type.
            String sConsultaInterUni = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                " LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, " +
                " LIOEFIm, LIIntEmp, IntCod AS Contador " +
                " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre " +
                " AND ParUnit.TPreCod = '" + sParametroTipoPres + "') " +
                " WHERE LIIDObr = '" + sObraSQL +
                "' AND LIIDCap = '" + sCapituloIN +
                "' AND LIIDDCod = '" + sDescompIN +
                "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL";

            // These are destination transfers whose unit code is absent from ParUnit for this work
            // and budget type, with LIIDTPre still required to equal that type.
            String sConsultaInterTipoPreDif = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                " LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, " +
                " LIOEFIm, LIIntEmp, IntCod AS Contador " +
                " FROM IntArt1 " +
                " WHERE LIIDObr = '" + sObraSQL +
                "' AND LIIDCap = '" + sCapituloIN +
                "' AND LIIDDCod = '" + sDescompIN +
                "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND LIIDTPre = '" + sParametroTipoPres + "'" +
                " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr " +
                " and ParUnit.TPreCod = '" + sParametroTipoPres + "')";

            // These are transfers out of this work, matched on the origin columns (LIIO...). Units
            // and Importe are negated; for example, 3 units at 4 give NumArt -3 and Importe -12. A
            // transfer whose origin and destination both match these parameters is returned by
            // both the destination and origin queries, and the two rows net to zero.
            String sConsultaInterOR = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                " LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, " +
                " LIOEFIm, LIIntEmp, IntCod AS Contador " +
                " FROM IntArt1 WHERE LIIOObr = '" + sObraSQL +
                "' AND LIIOCap = '" + sCapituloIN +
                "' AND LIIODCod = '" + sDescompIN +
                "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIOTPre = '" + sParametroTipoPres + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL)";

            // This is the origin transfer split for unit codes that join 'MAT' ParUnit rows
            // matching both LIIOTPre and the production budget type.
            String sConsultaInterORUni = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                " LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, " +
                " LIOEFIm, LIIntEmp, IntCod AS Contador " +
                " FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre " +
                " AND ParUnit.TPreCod = '" + sParametroTipoPres + "') " +
                " WHERE LIIOObr = '" + sObraSQL +
                "' AND LIIOCap = '" + sCapituloIN +
                "' AND LIIODCod = '" + sDescompIN +
                "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha (objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL";

            // These are origin transfers whose unit code is absent from ParUnit for this work and
            // budget type.
            String sConsultaInterORTipoPreDif = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, " +
                " LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, " +
                " LIOEFIm, LIIntEmp, IntCod AS Contador " +
                " FROM IntArt1 " +
                " WHERE LIIOObr = '" + sObraSQL +
                "' AND LIIOCap = '" + sCapituloIN +
                "' AND LIIODCod = '" + sDescompIN +
                "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND LIIOTPre = '" + sParametroTipoPres + "'" +
                " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr " +
                " and ParUnit.TPreCod = '" + sParametroTipoPres + "')";

            // The first group loads the six sources for lines without a unit code. Each call loads
            // into the same table, so rows from all eighteen queries accumulate in the order of
            // these calls.
            objBBDD.CargarDataTable(resultado, sConsulta);
            objBBDD.CargarDataTable(resultado, sConsultaFG);
            objBBDD.CargarDataTable(resultado, sConsultaGastosIngresos);
            objBBDD.CargarDataTable(resultado, sConsultaIngresosGastos);
            objBBDD.CargarDataTable(resultado, sConsultaInter);
            objBBDD.CargarDataTable(resultado, sConsultaInterOR);
            
            // The second group loads the lines whose unit code is a 'MAT' unit of the production
            // budget type.
            objBBDD.CargarDataTable(resultado, sConsultaUni);
            objBBDD.CargarDataTable(resultado, sConsultaUniFG);
            objBBDD.CargarDataTable(resultado, sConsultaGastosIngresosUni);
            objBBDD.CargarDataTable(resultado, sConsultaIngresosGastosUni);
            objBBDD.CargarDataTable(resultado, sConsultaInterUni);
            objBBDD.CargarDataTable(resultado, sConsultaInterORUni);
            
            // The third group loads the lines whose unit code is not registered in ParUnit for
            // this work and budget type.
            objBBDD.CargarDataTable(resultado, sConsultaTipoPreDif);
            objBBDD.CargarDataTable(resultado, sConsultaTipoPreDifFG);
            objBBDD.CargarDataTable(resultado, sConsultaGastosIngresosTipoPreDif);
            objBBDD.CargarDataTable(resultado, sConsultaIngresosGastosTipoPreDif);
            objBBDD.CargarDataTable(resultado, sConsultaInterTipoPreDif);
            objBBDD.CargarDataTable(resultado, sConsultaInterORTipoPreDif);
            
            // Every row's Descripcion is overwritten, including the value built by the SQL decode.
            // Expense, income and transfer rows carry Proveedor 0, so the lookup also runs for
            // them with 0. Each row makes one lookup call.
            foreach (DataRow dgvr in resultado.Rows)
            {
                // Proveedor is converted to Int64 here, so every loaded row must have a numeric
                // Proveedor value.
                dgvr["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(dgvr["Proveedor"]), objBBDD);
            }

            // Only transfer rows have the LIOEFIm, LIIntEmp and Contador columns filled. Select
            // returns an array, so writing Concepto inside the loop does not disturb the
            // iteration.
            foreach (DataRow dgvr in resultado.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // Both transfer directions resolve the company in the same order: the work's own
                // company when a work code was given, otherwise LIOEFIm, then LIIntEmp, then the
                // company stored for the transfer counter. A change to that order has to be made
                // in both branches.
                if (Convert.ToString(dgvr["Tipo"]).Equals("InterDestino"))
                {
                    // When a work code was passed in, its company is used for the article
                    // description, and the row's stored companies are not consulted.
                    if (objBBDD.IsNulo(sObraIN, typeof(String)))
                    {
                        // Without a work code, the row's LIOEFIm company takes precedence when it
                        // is present.
                        if (objBBDD.IsNulo(dgvr["LIOEFIm"], typeof(String)))
                        {
                            // When both stored company columns are empty, the company is looked up
                            // by the transfer's counter (Contador, the IntCod column).
                            if (objBBDD.IsNulo(dgvr["LIIntEmp"], typeof(String)))
                            {
                                String sEmpresa = IntArt.Empresa(Convert.ToInt64(dgvr["Contador"]), objBBDD);

                                // A blank company from that lookup means no description can be
                                // found, so a fixed text is written instead of calling the article
                                // lookup.
                                if (!sEmpresa.Trim().Equals(""))
                                {
                                    dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), sEmpresa, objBBDD);
                                }
                                else
                                {
                                    dgvr["Concepto"] = "No existe descripción";
                                }
                            }
                            else
                            {
                                // This uses the LIIntEmp company, which is reached only when
                                // LIOEFIm is empty.
                                dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), Convert.ToString(dgvr["LIIntEmp"]), objBBDD); 
                            }
                        }
                        else
                        {
                            // This uses the LIOEFIm company, which takes precedence over LIIntEmp.
                            dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), Convert.ToString(dgvr["LIOEFIm"]), objBBDD);
                        }
                    }
                    else
                    {
                         // Obra.Empresa is called once for each transfer row rather than once for
                         // the whole table.
                         dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    }
                }
                else
                {
                    // This handles origin transfer rows; the steps below mirror the destination
                    // branch exactly.
                    if (objBBDD.IsNulo(sObraIN, typeof(String)))
                    {
                        if (objBBDD.IsNulo(dgvr["LIOEFIm"],typeof(String)))
                        {
                            if (objBBDD.IsNulo(dgvr["LIIntEmp"], typeof(String)))
                            {
                                String sEmpresa = IntArt.Empresa(Convert.ToInt64(dgvr["Contador"]), objBBDD);

                                if (!sEmpresa.Trim().Equals(""))
                                {
                                    dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), sEmpresa, objBBDD);
                                }
                                else
                                {
                                    dgvr["Concepto"] = "No existe descripción";
                                }
                            }
                            else
                            {
                                dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), Convert.ToString(dgvr["LIIntEmp"]), objBBDD);
                            }
                        }
                        else
                        {
                            dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), Convert.ToString(dgvr["LIOEFIm"]), objBBDD);
                        }
                    }
                    else
                    {
                        dgvr["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(dgvr["Articulo"]), Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    }
                }
            }

            // The table name is set only after all rows have been loaded and patched.
            resultado.TableName = "Materiales";


            // The returned table holds the rows of all eighteen queries with no sorting or
            // deduplication. It is empty when none of the queries match.
            return resultado;
        }
    }
}
