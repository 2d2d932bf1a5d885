/*
 * Gathers the real machinery cost lines of one unitario within a chapter of a work, for a date
 * range, by building seven SELECT statements over work reports (PartesI1), cost invoice lines
 * (CosFaol), expense and income lines (CosGiol) and article transfers (Intart1), and loading them
 * into one DataTable named "CostoReal". Every query aliases its columns to the same nine names
 * (PIfech, Inmcod, InmDes, PIComen, PIHorPrec, PIHoras, Descuento, Importe, PIConLin), so the rows
 * from all sources can be read as one list. Outside the work reports, rows are kept only when an
 * inner join finds a ParUnit row of type 'MAQ' for the work, unitario and production budget. The
 * first overload accepts rows with a blank decomposition or one listed in Descomp for the work,
 * chapter and budget. The second overload matches one given decomposition exactly.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Clase que recupera costos reales por unitario de Artículos. Incluye maquinaria
    /// </summary>
    public partial class CostosUniArt
    {
        #region CargarDataTables
        /// <summary>
        /// Método que recupera los costos de maquinaria por unitario en base a las facturas contabilizadas de la obra determinadas en las facturasL
        /// </summary>
        /// <param name="sObraIN">Obra por la que se consultará los costos</param>
        /// <param name="sCapituloIN">Capítulo en el que está el unitario a consultar</param>
        /// <param name="sUnitario">Código de unitario a consultar</param>
        /// <param name="objDateTimeInicio">Fecha inicial de la consulta. Solo recupera los datos a partir de esta fecha</param>
        /// <param name="objDateTimeFin">Fecha de fin de la consulta. Recupera datos anteriores a esta fecha</param>
        /// <param name="objBBDD">Conexión contra la que realiza la consulta</param>
        /// <returns></returns>
        public static DataTable dtCostosRealesMAQ(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // The table starts empty, and each of the seven queries below is loaded into this same
            // instance, so the result holds rows from every source in the order the loads run.
            DataTable dt = new DataTable();
            // The production budget code is looked up first, with the work code exactly as the
            // caller passed it, because TextoSQL is only applied to sObraIN on the next lines;
            // every query below then filters on this budget.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Each value is passed through TextoSQL before it is concatenated inside single quotes
            // in the SQL text below; the budget is treated the same way because it is also
            // embedded in quotes.
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            sUnitario = TextoSQL(sUnitario);
            sPresu = TextoSQL(sPresu);

            // Work report hours: Importe is hours price times hours, for example 8 hours at 45
            // gives 360, and Descuento is fixed at 0. The inner join drops reports whose InmCod
            // has no Inmovili row. The cost center is compared after TRIM, so a padded 'OB ' still
            // matches, unlike the other sources, which compare it exactly. The budget is checked
            // on PIPres itself, and a decomposition is accepted when it is null, a single space,
            // or any ParDesCod in Descomp for this work, the report's chapter and the budget.
            // BETWEEN keeps both end dates.
            string sSQLPartes = " SELECT PartesI1.PIfech  as PIfech, PartesI1.Inmcod  as Inmcod, Inmovili.InmDes as InmDes, PartesI1.PIComen as PIComen, PIHorPrec as PIHorPrec, PIHoras as PIHoras, 0 as Descuento, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                                " FROM PartesI1 " +
                                " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                                " WHERE " +
                                " PIObra = '" + sObraIN + "'" +
                                " AND TRIM(PartesI1.PICenCos) = 'OB'" +
                                " AND PICap = '" + sCapituloIN + "'" +
                                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND PartesI1.PIUniCod = '" + sUnitario + "'" +
                                " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL" +
                                " AND PIPres = '" + sPresu + "'" +
                                " AND (PIDES IS NULL OR PIDES = ' '" +
                                " OR PIDES in (Select distinct ParDesCod " +
                                "FROM  Descomp " +
                                "WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap" +
                                " AND Descomp.TPreCod = '" + sPresu + "'))";

            // Delivery note lines that carry an article code ('Albaranes'): the quantity becomes
            // PIHoras and the percentage discount is applied inside Importe. For example, 10 units
            // at 25 with a 20 discount gives 250 - (250 * 20 / 100) = 200. The ParUnit join keeps
            // only lines whose unitario is of type 'MAQ' in this work and budget. Lines with a
            // blank or null article code are left to the next query, so no CosFaol line falls into
            // both.
            string sSQLCosfaol = " SELECT FCGFec as PIfech, FCGLCodArt as Inmcod, FCGLDesArt as InmDes, 'Albaranes' as PIComen, FCGLPrec as PIHorPrec, FCGLUni as PIHoras, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGLCON as PIConLin" +
                " FROM CosFaol" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE FCGLObr = '" + sObraIN + "'" +
                " AND FCGLCosto = 'OB'" +
                " AND FCGLCodUni = '" + sUnitario + "'" +
                " AND FCGFec BETWEEN  " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND FCGLCap = '" + sCapituloIN + "'" +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                " AND (FCGLDES IS NULL OR FCGLDES = ' '" +
                " OR FCGLDES in (Select distinct ParDesCod " +
                "FROM  Descomp " +
                "WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap" +
                " AND Descomp.TPreCod = '" + sPresu + "'))";

            // Invoice lines without an article code ('Facturas'): the taxable base is both the
            // price and the amount, with PIHoras fixed at 1, so Importe equals FCGLBasI. Lines
            // with a zero base are skipped. FCGLUni and FCGLPrec must still be non-null even
            // though they are not selected, so a line missing either one is left out.
            string sSQLCosfaolFactu = " SELECT FCGFec as PIfech, ' ' as Inmcod, 'Facturas' as InmDes, FCGLConc as PIComen, FCGLBasI as PIHorPrec, 1 as PIHoras, 0 as Descuento, FCGLBasI as Importe, FCGLCON as PIConLin" +
                " FROM CosFaol" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE FCGLObr = '" + sObraIN + "'" +
                " AND FCGLCosto = 'OB'" +
                " AND FCGLCodUni = '" + sUnitario + "'" +
                " AND FCGLBasI != 0 " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND FCGLCap = '" + sCapituloIN + "'" +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                " AND (FCGLDES IS NULL OR FCGLDES = ' ' " +
                " OR FCGLDES in (Select distinct ParDesCod " +
                "FROM  Descomp " +
                "WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap" +
                " AND Descomp.TPreCod = '" + sPresu + "'))";


            // General expense lines (GILTip 'G'): the amount is used as a unit price with a
            // quantity of 1 and no discount, so Importe equals GilImp. Only lines whose unitario
            // is a 'MAQ' unitario of this work and budget pass the join.
            string sSQLCosgiol = " SELECT GILFech as PIfech, ' ' as Inmovilizado, 'Gastos' as InmDes, GilConce as PIComen, GilImp as PIHorPrec, 1 as PIHoras, 0 as Descuento, GILImp as Importe, GiCont as PIConLin" +
            " FROM CosGiol " +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "+
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
            " WHERE GILObr = '" + sObraIN + "'" +
            " AND GILTip = 'G'" +
            " AND GILCosto = 'OB'" +
            " AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
            " AND GILImp IS NOT NULL" +
            " AND GILCap = '" + sCapituloIN + "'" +
            " AND (GILDES IS NULL OR GILDES = ' '" +
            " OR GILDES in (Select distinct ParDesCod " +
            "FROM  Descomp " +
            "WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap" +
            " AND Descomp.TPreCod = '" + sPresu + "'))";

            // Income lines (GILTip 'I') are turned into negative cost: an amount of 300 becomes
            // -300 in both PIHorPrec and Importe. This lowers the total when the amounts of all
            // rows are added.
            string sSQLCosgiolIngre = " SELECT GILFech as PIfech, ' ' as Inmcod, 'Ingresos' as InmDes, GilConce as PIComen, (GilImp * -1) as PIHorPrec, 1 as PIHoras, 0 as Descuento, (GILImp * -1) as Importe, GiCont as PIConLin" +
            " FROM CosGiol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "+
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
            " WHERE GILObr = '" + sObraIN + "'" +
            " AND GILTip = 'I'" +
            " AND GILCosto = 'OB'" +
            " AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
            " AND GILImp IS NOT NULL" +
            " AND GILCap = '" + sCapituloIN + "'" +
            " AND (GILDES IS NULL OR GILDES = ' '" +
            " OR GILDES in (Select distinct ParDesCod FROM  Descomp " +
            "WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap" +
            " AND Descomp.TPreCod = '" + sPresu + "'))";

            // Article transfers received by this unitario ('Destino'): Importe is unit price times
            // units. The join requires the ParUnit budget to equal both the transfer's destination
            // budget LIIDTPre and the production budget, so transfers booked against another
            // budget are dropped.
            string sSQLIntArtDestino = "SELECT LIIntFec as PIfech, LIArtCod as Inmcod, LIIDDesc as InmDes, 'Destino' as PIComen, LIArtPc as PIHorPrec, LIArtUni as PIHoras, 0 as Descuento, (LIArtPc * LIArtUni) as Importe, IntCod as PIConLin" +
                " FROM Intart1" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod "+
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE LIIDObr = '" + sObraIN + "'" +
                " AND LIIDCost = 'OB'" +
                " AND LIDUCod = '" + sUnitario + "'" +
                " AND LIIntFec BETWEEN  " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND LIArtPc IS NOT NULL" +
                " AND LIArtUni IS NOT NULL" +
                " AND LIIDCap = '" + sCapituloIN + "'" +
                " AND (LIIDDCod IS NULL OR LIIDDCod = ' '"+
                " OR LIIDDCod in (Select distinct ParDesCod FROM  Descomp " +
                "WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap" +
                " AND Descomp.TPreCod = '" + sPresu + "'))";

            // Article transfers sent out from this unitario ('Origen'): the units are negated, so
            // 5 units at 12 give PIHoras -5 and Importe -60. If a transfer's origin and
            // destination both match this work, chapter and unitario, its Destino row (+60) and
            // Origen row (-60) cancel each other.
            string sSQLIntArtOrigen = "SELECT LIIntFec as PIfech, LIArtCod as Inmcod, LIIODesc as InmDes, 'Origen' as PIComen, LIArtPc as PIHorPrec, (LIArtUni * -1) as PIHoras, 0 as Descuento, (LIArtPc * LIArtUni * -1) as Importe, IntCod as PIConLin" +
                " FROM Intart1" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod "+
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE LIIOObr = '" + sObraIN + "'" +
                " AND LIIOCost = 'OB'" +
                " AND LIOUCod = '" + sUnitario + "'" +
                " AND LIIntFec BETWEEN  " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND LIArtPc IS NOT NULL" +
                " AND LIArtUni IS NOT NULL" +
                " AND LIIOCap = '" + sCapituloIN + "'" +
                " AND (LIIODCod IS NULL OR LIIODCod = ' '"+
                " OR LIIODCod in (Select distinct ParDesCod FROM  Descomp " +
                "WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap" +
                " AND Descomp.TPreCod = '" + sPresu + "'))";

            // The queries run in sequence on the same connection and table: work reports, delivery
            // notes, invoices, expenses, income, received transfers, then sent transfers. Moving a
            // line changes the order of the rows in the result.
            objBBDD.CargarDataTable(dt, sSQLPartes);
            objBBDD.CargarDataTable(dt, sSQLCosfaol);
            objBBDD.CargarDataTable(dt, sSQLCosfaolFactu);
            objBBDD.CargarDataTable(dt, sSQLCosgiol);
            objBBDD.CargarDataTable(dt, sSQLCosgiolIngre);
            objBBDD.CargarDataTable(dt, sSQLIntArtDestino);
            objBBDD.CargarDataTable(dt, sSQLIntArtOrigen);

            // Callers receive the table under this name, whichever overload built it.
            dt.TableName = "CostoReal";
            return dt;
        }

        /// <summary>
        /// Método que recupera los costos de maquinaria por unitario en base a las facturas contabilizadas de la obra determinadas en las facturasL
        /// </summary>
        /// <param name="sObraIN">Obra por la que se consultará los costos</param>
        /// <param name="sCapituloIN">Capítulo en el que está el unitario a consultar</param>
        /// <param name="sDescompIN">Descomposición en la que está el unitario a consultar</param>
        /// <param name="sUnitario">Código de unitario a consultar</param>
        /// <param name="objDateTimeInicio">Fecha inicial de la consulta. Solo recupera los datos a partir de esta fecha</param>
        /// <param name="objDateTimeFin">Fecha de fin de la consulta. Recupera datos anteriores a esta fecha</param>
        /// <param name="objBBDD">Conexión contra la que realiza la consulta</param>
        /// <returns></returns>
        public static DataTable dtCostosRealesMAQ(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same flow as the overload without a decomposition, but every source is also filtered
            // by sDescompIN with a plain equality. This means rows whose decomposition column is
            // NULL never match, and the Descomp subqueries are not used.
            DataTable dt = new DataTable();
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // All four values are embedded inside single quotes in the queries below, so each one
            // goes through TextoSQL after the budget lookup has used the raw work code.
            sObraIN = TextoSQL(sObraIN);
            sCapituloIN = TextoSQL(sCapituloIN);
            sDescompIN = TextoSQL(sDescompIN);
            sUnitario = TextoSQL(sUnitario);
            sPresu = TextoSQL(sPresu);

            // Work report hours for one decomposition: PIDes must equal sDescompIN exactly. The
            // other rules are kept: TRIM on the cost center, the inner join with Inmovili,
            // non-null hours and price, and the budget on PIPres. Importe is still price times
            // hours, with Descuento at 0.
            string sSQLPartes = " SELECT PartesI1.PIfech  as PIfech, PartesI1.Inmcod  as Inmcod, Inmovili.InmDes as InmDes, PartesI1.PIComen as PIComen, PIHorPrec as PIHorPrec, PIHoras as PIHoras, 0 as Descuento, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                                " FROM PartesI1 " +
                                " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                                " WHERE " +
                                " PIObra = '" + sObraIN + "'" +
                                " AND TRIM(PartesI1.PICenCos) = 'OB'" +
                                " AND PICap = '" + sCapituloIN + "'" +
                                " AND PIDes = '" + sDescompIN + "'" +
                                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND PartesI1.PIUniCod = '" + sUnitario + "'" +
                                " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL" +
                                " AND PIPres = '" + sPresu + "'";

            // Delivery note lines with an article code, limited to FCGLDes = sDescompIN. Importe
            // keeps the percentage discount: 4 units at 50 with a 10 discount gives 200 - 20 =
            // 180.
            string sSQLCosfaol = " SELECT FCGFec as PIfech, FCGLCodArt as Inmcod, FCGLDesArt as InmDes, 'Albaranes' as PIComen, FCGLPrec as PIHorPrec, FCGLUni as PIHoras, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGLCON as PIConLin" +
                " FROM CosFaol" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE FCGLObr = '" + sObraIN + "'" +
                " AND FCGLCosto = 'OB'" +
                " AND FCGLCodUni = '" + sUnitario + "'" +
                " AND FCGFec BETWEEN  " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND FCGLCap = '" + sCapituloIN + "'" +
                " AND FCGLDes = '" + sDescompIN + "'" +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";

            // Invoice lines without an article code for the given decomposition, with the base as
            // price and amount and a quantity of 1. Lines with a zero base, or with FCGLUni or
            // FCGLPrec null, are excluded, as in the other overload.
            string sSQLCosfaolFactu = " SELECT FCGFec as PIfech, ' ' as Inmcod, 'Facturas' as InmDes, FCGLConc as PIComen, FCGLBasI as PIHorPrec, 1 as PIHoras, 0 as Descuento, FCGLBasI as Importe, FCGLCON as PIConLin" +
                " FROM CosFaol" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE FCGLObr = '" + sObraIN + "'" +
                " AND FCGLCosto = 'OB'" +
                " AND FCGLCodUni = '" + sUnitario + "'" +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND FCGLCap = '" + sCapituloIN + "'" +
                " AND FCGLDes = '" + sDescompIN + "'" +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
                " AND FCGLBasI != 0";


            // General expenses ('G') for the given decomposition, taken at their amount with a
            // quantity of 1. The decomposition is compared on GilDes, and the date range is
            // inclusive at both ends.
            string sSQLCosgiol = " SELECT GILFech as PIfech, ' ' as Inmovilizado, 'Gastos' as InmDes, GilConce as PIComen, GilImp as PIHorPrec, 1 as PIHoras, 0 as Descuento, GILImp as Importe, GiCont as PIConLin" +
            " FROM CosGiol " +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "+
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
            " WHERE GILObr = '" + sObraIN + "'" +
            " AND GILTip = 'G'" +
            " AND GILCosto = 'OB'" +
            " AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
            " AND GILImp IS NOT NULL" +
            " AND GILCap = '" + sCapituloIN + "'" +
            " AND GilDes = '" + sDescompIN + "'";

            // Income ('I') for the given decomposition, negated, so an income of 150 appears as
            // -150 in price and amount and lowers the summed cost.
            string sSQLCosgiolIngre = " SELECT GILFech as PIfech, ' ' as Inmcod, 'Ingresos' as InmDes, GilConce as PIComen, (GilImp * -1) as PIHorPrec, 1 as PIHoras, 0 as Descuento, (GILImp * -1) as Importe, GiCont as PIConLin" +
            " FROM CosGiol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "+
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sPresu + "')" +
            " WHERE GILObr = '" + sObraIN + "'" +
            " AND GILTip = 'I'" +
            " AND GILCosto = 'OB'" +
            " AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
            " AND GILImp IS NOT NULL" +
            " AND GILCap = '" + sCapituloIN + "'" +
            " AND GilDes = '" + sDescompIN + "'";

            // Transfers received by this unitario in the given decomposition. As before, the
            // ParUnit budget must match both the transfer's destination budget and the production
            // budget, and Importe is price times units.
            string sSQLIntArtDestino = "SELECT LIIntFec as PIfech, LIArtCod as Inmcod, LIIDDesc as InmDes, 'Destino' as PIComen, LIArtPc as PIHorPrec, LIArtUni as PIHoras, 0 as Descuento, (LIArtPc * LIArtUni) as Importe, IntCod as PIConLin" +
                " FROM Intart1" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod "+
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE LIIDObr = '" + sObraIN + "'" +
                " AND LIIDCost = 'OB'" +
                " AND LIDUCod = '" + sUnitario + "'" +
                " AND LIIntFec BETWEEN  " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND LIArtPc IS NOT NULL" +
                " AND LIArtUni IS NOT NULL" +
                " AND LIIDCap = '" + sCapituloIN + "'" +
                " AND LIIDDCod = '" + sDescompIN + "'";

            // Transfers sent from this unitario in the given decomposition, with negated units and
            // amount. The origin columns (LIIOObr, LIOUCod, LIIOCap, LIIODCod, LIIOTPre) are used
            // instead of the destination ones.
            string sSQLIntArtOrigen = "SELECT LIIntFec as PIfech, LIArtCod as Inmcod, LIIODesc as InmDes, 'Origen' as PIComen, LIArtPc as PIHorPrec, (LIArtUni * -1) as PIHoras, 0 as Descuento, (LIArtPc * LIArtUni * -1) as Importe, IntCod as PIConLin" +
                " FROM Intart1" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod "+
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sPresu + "')" +
                " WHERE LIIOObr = '" + sObraIN + "'" +
                " AND LIIOCost = 'OB'" +
                " AND LIOUCod = '" + sUnitario + "'" +
                " AND LIIntFec BETWEEN  " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + //PARA FECHA SISTEMA
                " AND LIArtPc IS NOT NULL" +
                " AND LIArtUni IS NOT NULL" +
                " AND LIIOCap = '" + sCapituloIN + "'" +
                " AND LIIODCod = '" + sDescompIN + "'";


            // The same seven loads, in the same order, fill the single table. Code that reads the
            // rows in order depends on this sequence.
            objBBDD.CargarDataTable(dt, sSQLPartes);
            objBBDD.CargarDataTable(dt, sSQLCosfaol);
            objBBDD.CargarDataTable(dt, sSQLCosfaolFactu);
            objBBDD.CargarDataTable(dt, sSQLCosgiol);
            objBBDD.CargarDataTable(dt, sSQLCosgiolIngre);
            objBBDD.CargarDataTable(dt, sSQLIntArtDestino);
            objBBDD.CargarDataTable(dt, sSQLIntArtOrigen);

            // The name matches the one set by the other overload, so both results can be handled
            // the same way by code that looks the table up by name.
            dt.TableName = "CostoReal";
            return dt;
        }

        #endregion
    }
}
