/*
 * Gathers the real material costs booked against one unit of a work, within a date range, into a
 * single table named CostoReal. It first looks up the production budget code for the work. It then
 * builds twelve SELECT statements in six pairs: invoice lines with an article, invoice lines
 * without one, expenses, income, and the destination and origin sides of transfers in IntArt1. In
 * each pair the first query joins ParUnit to keep units of type 'MAT' in that budget, and the
 * second keeps units absent from ParUnit for the work and budget, so the two halves of a pair
 * cannot return the same row. All queries alias the same columns and are loaded through objBBDD
 * into one DataTable, after which two passes fill in provider names and transfer article
 * descriptions.
 */
#region

#region USING DIRECTIVES

using System;
using System.Data;
using Zalvovex.BasesDatos;

using VelvoRia.SQLOrathor.Tablas;


#endregion

#endregion

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Clase para agrupar los procedimientos de consulta de costos reales de los unitarios
    /// de materiales dentro de la aplicación.
    /// </summary>
    public partial class CostosUniArt
    {
        /// <summary>
        /// Returns the cost rows for work sObraIN and unit sUnitario dated from objDateTimeInicio
        /// to objDateTimeFin, with both ends included by BETWEEN. Each row has Tipo, Proveedor,
        /// Descripcion, Fecha, Articulo, Concepto, Factura, NumArt, PrecioArt, Descuento, Importe,
        /// FAR, Contador and Lineas, and transfer rows also have LIOEFIm and LIIntEmp. Income and
        /// outgoing transfers come back negative, so summing Importe nets them against the costs.
        /// </summary>
        public static DataTable dtCostosRealesMAT(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {

            // Starts empty with no columns; every one of the twelve queries below is loaded into
            // this same instance.
            DataTable objDataTable = new DataTable();
            // The budget code is fetched with the raw work code, before escaping, so only the text
            // spliced into SQL carries doubled quotes. Every query uses sTPre to pick the ParUnit,
            // CAPITULO and Descomp rows of that budget.
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // From here on these three values are used only inside quoted SQL literals;
            // EscaparComillas doubles each single quote, so a code like A'B becomes A''B and stays
            // within one literal.
            sObraIN = EscaparComillas(sObraIN);
            sUnitario = EscaparComillas(sUnitario);
            sTPre = EscaparComillas(sTPre);

            // Invoice and delivery-note lines with an article code, limited by the join to units
            // of type 'MAT' in budget sTPre. Decode turns FCGALBFAC 'F' into Factura and 'A' into
            // Albarán, and gives NULL for any other value. Importe applies FCGLDto as a
            // percentage: 10 units at 5 with FCGLDto 20 gives 50 - 10*5*20/100 = 40. Descripcion
            // is a one-space placeholder that the provider-name pass fills after loading.
            string sSELECTFTir = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas  FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHERETir = " WHERE FCGLObr = '" + sObraIN + "' ";
            // Keeps only lines whose cost code is 'OB' and whose date falls in the range. The date
            // literals are whatever objBBDD.SQL.TratarFecha renders for this database.
            string sWHEREParUnitTira = " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            // Requires a non-blank article code and non-null units and price, so Importe cannot
            // come out NULL. It also drops lines whose chapter starts with '#'.
            string sWHEREParUnitetTira = " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDef = " AND FCGLCodUni = '" + sUnitario + "' ";
            // A line passes when it has no chapter (NULL or a single space) or when its chapter
            // exists in CAPITULO for this work and budget.
            string sWHEREParUnitTitraCap = " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            // Applies the same rule one level down. The decomposition code must be empty or belong
            // to Descomp under the line's own chapter, correlated through Cosfaol.FCGLCap, in this
            // work and budget.
            string sWHEREParUnitTiraDes = " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPre + "'))";
            // The fragments read as one WHERE only because each one after the first begins with a
            // space and AND; keep that form when adding a filter.
            string sSQLPUTiraT = sSELECTFTir + sWHERETir + sWHEREParUnitTira + sWHEREParUnitetTira + sWHEREParUnitTiraDef +
                sWHEREParUnitTitraCap + sWHEREParUnitTiraDes;

            // Unjoined half of the pair, so the unit type is not checked. Instead, the unit must
            // be missing from ParUnit for the work and budget. Together with the joined query this
            // covers MAT units in the budget plus units not in the budget at all, with no overlap.
            // A unit present in ParUnit with another type is returned by neither query.
            string sSELECTFTir2 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas  FROM CosFaol";
            string sWHERETir2 = " WHERE FCGLObr = '" + sObraIN + "' ";
            string sWHEREParUnitTira2 = " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTira2 = " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDef2 = " AND FCGLCodUni = '" + sUnitario + "' ";

            // Correlated on the row's own work, which the WHERE above has already fixed to
            // sObraIN.
            string sWHEREParUnitTiraDef2NoIn = " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPre + "') ";

            string sWHEREParUnitTitraCap2 = " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDes2 = " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraT2 = sSELECTFTir2 + sWHERETir2 + sWHEREParUnitTira2 + sWHEREParUnitetTira2 + sWHEREParUnitTiraDef2 + sWHEREParUnitTiraDef2NoIn +
                sWHEREParUnitTitraCap2 + sWHEREParUnitTiraDes2;

            // Invoice lines without an article code, which carry only a taxable base. FCGLBasI is
            // reported as both PrecioArt and Importe, with NumArt fixed at 1 and no discount, so a
            // base of 250 shows as 1 x 250 = 250. Concepto comes from FCGLConc instead of the
            // article description.
            string sSELECTFTirGlobal = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas  FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHERETirGlobal = " WHERE FCGLObr = '" + sObraIN + "' ";
            string sWHEREParUnitTiraGlobal = " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitTiraGlobalCod = " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) ";
            // Lines with a zero base are skipped, and units and price must still be non-null even
            // though neither appears in the output.
            string sWHEREParUnitetTiraGlobal = " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLBasI != 0 AND FCGLCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDefGlobal = " AND FCGLCodUni = '" + sUnitario + "' ";
            string sWHEREParUnitTitraCapGlobal = " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesGlobal = " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTGlobal = sSELECTFTirGlobal + sWHERETirGlobal + sWHEREParUnitTiraGlobal + sWHEREParUnitTiraGlobalCod + 
                sWHEREParUnitetTiraGlobal + sWHEREParUnitTiraDefGlobal + sWHEREParUnitTitraCapGlobal + sWHEREParUnitTiraDesGlobal;

            // Unjoined twin of the global-invoice query, restricted to units absent from ParUnit
            // for this budget. Its FCGLBasI != 0 check sits inside the NOT IN fragment further
            // down.
            string sSELECTFTirGlobal2 = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas  FROM CosFaol";
            string sWHERETirGlobal2 = " WHERE FCGLObr = '" + sObraIN + "' ";
            string sWHEREParUnitTiraGlobal2 = " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitTiraGlobalCod2 = " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) ";
            string sWHEREParUnitetTiraGlobal2 = " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDefGlobal2 = " AND FCGLCodUni = '" + sUnitario + "' ";
            string sWHEREParUnitTiraDefGlobal2NoIn = " AND FCGLBasI != 0 AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHEREParUnitTitraCapGlobal2 = " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesGlobal2 = " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTGlobal2 = sSELECTFTirGlobal2 + sWHERETirGlobal2 + sWHEREParUnitTiraGlobal2 + sWHEREParUnitTiraGlobalCod2 +
                sWHEREParUnitetTiraGlobal2 + sWHEREParUnitTiraDefGlobal2 + sWHEREParUnitTiraDefGlobal2NoIn + sWHEREParUnitTitraCapGlobal2 + sWHEREParUnitTiraDesGlobal2;

            // Expense lines from CosGiol with GILTip 'G'. There is no provider, so Proveedor is 0
            // and the name pass skips these rows. GILImp becomes both price and amount with NumArt
            // 1, and Contador and Lineas take GICont and GILCont.
            string sSELECTGasto = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHERETirGasto = " WHERE GILObr = '" + sObraIN + "' ";
            // The type, cost-code and date checks sit together here, while the unjoined twin keeps
            // the type and cost code in its next fragment.
            string sWHEREParUnitTiraGasto = " AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraGasto = " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDefGasto = " AND GilUCod = '" + sUnitario + "' ";
            string sWHEREParUnitTitraCapGasto = " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesGasto = " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTGasto = sSELECTGasto + sWHERETirGasto + sWHEREParUnitTiraGasto + sWHEREParUnitetTiraGasto + sWHEREParUnitTiraDefGasto + 
                sWHEREParUnitTitraCapGasto + sWHEREParUnitTiraDesGasto;

            // Expenses on units absent from ParUnit for this work and budget, with the same type,
            // cost-code and amount checks as the joined query.
            string sSELECTGasto2 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol";
            string sWHERETirGasto2 = " WHERE GILObr = '" + sObraIN + "' ";
            string sWHEREParUnitTiraGasto2 = " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraGasto2 = " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDefGasto2 = " AND GilUCod = '" + sUnitario + "' ";
            // Correlated through CosGiol.GilObr, so the lookup uses the row's own work.
            string sWHEREParUnitTiraDefGasto2NoIn = " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHEREParUnitTitraCapGasto2 = " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesGasto2 = " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTGasto2 = sSELECTGasto2 + sWHERETirGasto2 + sWHEREParUnitTiraGasto2 + sWHEREParUnitetTiraGasto2 + sWHEREParUnitTiraDefGasto2 + sWHEREParUnitTiraDefGasto2NoIn +
                sWHEREParUnitTitraCapGasto2 + sWHEREParUnitTiraDesGasto2;

            // Income lines (GILTip 'I') are negated so they reduce the total: a GILImp of 300 is
            // reported as a price and amount of -300.
            string sSELECTIngreso = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHERETirIngreso = " WHERE GILObr = '" + sObraIN + "' ";
            string sWHEREParUnitTiraIngreso = " AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraIngreso = " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDefIngreso = " AND GilUCod = '" + sUnitario + "' ";
            string sWHEREParUnitTitraCapIngreso = " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesIngreso = " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTIngreso = sSELECTIngreso + sWHERETirIngreso + sWHEREParUnitTiraIngreso + sWHEREParUnitetTiraIngreso + sWHEREParUnitTiraDefIngreso + 
                sWHEREParUnitTitraCapIngreso + sWHEREParUnitTiraDesIngreso;

            // Unjoined twin of the income query, also negated, for units absent from ParUnit in
            // this budget.
            string sSELECTIngreso2 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol";
            string sWHERETirIngreso2 = " WHERE GILObr = '" + sObraIN + "' ";
            string sWHEREParUnitTiraIngreso2 = " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraIngreso2 = " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDefIngreso2 = " AND GilUCod = '" + sUnitario + "' ";
            string sWHEREParUnitTiraDefIngreso2NoIn = " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHEREParUnitTitraCapIngreso2 = " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesIngreso2 = " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTIngreso2 = sSELECTIngreso2 + sWHERETirIngreso2 + sWHEREParUnitTiraIngreso2 + sWHEREParUnitetTiraIngreso2 + sWHEREParUnitTiraDefIngreso2 + sWHEREParUnitTiraDefIngreso2NoIn +
                sWHEREParUnitTitraCapIngreso2 + sWHEREParUnitTiraDesIngreso2;

            // Destination side of a transfer: rows of IntArt1 whose destination work, unit,
            // chapter and decomposition match, with Importe = LIArtUni * LIArtPC, so 4 units at
            // 2.5 gives 10. The join requires ParUnit.TPreCod to equal both the row's LIIDTPre and
            // sTPre, so only transfers into this budget count. LIOEFIm and LIIntEmp are extra
            // columns that the description pass reads.
            string sSELECTD = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHERETirD = " WHERE LIIDObr = '" + sObraIN + "' ";
            // The unit and cost-code filters sit here, not in separate fragments as in the invoice
            // queries. The date tested is the transfer date LIIntFec.
            string sWHEREParUnitTiraD = " AND LIIDCost = 'OB' AND LIDUCod = '" + sUnitario + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraD = " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIDCap NOT LIKE '#%' ";
            string sWHEREParUnitTitraCapD = " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesD = " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTD = sSELECTD + sWHERETirD + sWHEREParUnitTiraD + sWHEREParUnitetTiraD + 
                sWHEREParUnitTitraCapD + sWHEREParUnitTiraDesD;

            // Without the join, the destination budget is checked directly through LIIDTPre in the
            // WHERE, and the unit must be absent from ParUnit.
            string sSELECTD2 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1";
            string sWHERETirD2 = " WHERE LIIDObr = '" + sObraIN + "' AND LIIDTPre = '" + sTPre + "' ";
            string sWHEREParUnitTiraD2 = " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraD2 = " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIDCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDCod2 = " AND LIDUCod = '" + sUnitario + "' ";

            string sWHEREParUnitTiraDCod2NoIn = " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + sTPre + "') ";

            string sWHEREParUnitTitraCapD2 = " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesD2 = " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTD2 = sSELECTD2 + sWHERETirD2 + sWHEREParUnitTiraD2 + sWHEREParUnitetTiraD2 + sWHEREParUnitTiraDCod2 + sWHEREParUnitTiraDCod2NoIn +
                sWHEREParUnitTitraCapD2 + sWHEREParUnitTiraDesD2;

            // Origin side of the same transfers, matched on the origin columns LIIOObr, LIOUCod,
            // LIIOCap and LIIODCod. Units and amount are negated, so the 4 x 2.5 transfer above
            // shows here as NumArt -4 and Importe -10. When both sides fall in this work, budget
            // and unit, the two rows net to zero.
            string sSELECTO = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sTPre + "') ";
            string sWHERETirO = " WHERE LIIOObr = '" + sObraIN + "' ";
            // The cost code is checked on the origin column LIIOCost, not the destination column
            // LIIDCost.
            string sWHEREParUnitTiraO = " AND LIIOCost = 'OB' AND LIOUCod = '" + sUnitario + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraO = " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIOCap NOT LIKE '#%' ";
            string sWHEREParUnitTitraCapO = " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesO = " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTO = sSELECTO + sWHERETirO + sWHEREParUnitTiraO + sWHEREParUnitetTiraO +
                sWHEREParUnitTitraCapO + sWHEREParUnitTiraDesO;

            // Without the join to the units table, the origin budget and unit are checked only
            // in the WHERE clause below.
            string sSELECTO2 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1";
            string sWHERETirO2 = " WHERE LIIOObr = '" + sObraIN + "' AND LIIOTPre = '" + sTPre + "' ";
            string sWHEREParUnitTiraO2 = " AND LIIOCost = 'OB' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
            string sWHEREParUnitetTiraO2 = " AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIOCap NOT LIKE '#%' ";
            string sWHEREParUnitTiraDHT2 = " AND LIOUCod = '" + sUnitario + "' ";

            // The origin unit must be missing from ParUnit for the origin work and this budget.
            string sWHEREParUnitTiraHT2NoIn = " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + sTPre + "') ";

            string sWHEREParUnitTitraCapO2 = " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPre + "')) ";
            string sWHEREParUnitTiraDesO2 = " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPre + "'))";
            string sSQLPUTiraTO2 = sSELECTO2 + sWHERETirO2 + sWHEREParUnitTiraO2 + sWHEREParUnitetTiraO2 + sWHEREParUnitTiraDHT2 + sWHEREParUnitTiraHT2NoIn +
                sWHEREParUnitTitraCapO2 + sWHEREParUnitTiraDesO2;

            // The loads run in this order, so rows come out grouped by query, joined then unjoined
            // for each of the six sources. All twelve are given the same DataTable, and their
            // column aliases match by name, with the transfer queries adding LIOEFIm and LIIntEmp.
            // The passes below expect all these columns on that one table.
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraT);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraT2);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTGlobal);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTGlobal2);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTGasto);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTGasto2);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTIngreso);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTIngreso2);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTD);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTD2);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTO);
            objBBDD.CargarDataTable(objDataTable, sSQLPUTiraTO2);

            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // Only invoice rows carry a real provider code; every other query writes 0, whose
                // text form is "0". The code is converted to Int64 for RePro.NombreCompleto, and
                // Convert.ToInt64 throws if the value is not numeric.
                if (!objDataRow["Proveedor"].ToString().Equals("0"))
                {
                    objDataRow["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(objDataRow["Proveedor"]), objBBDD);
                }
            }
            // DataTable.Select returns an array of the matching rows, so rewriting Concepto inside
            // the loop does not disturb the enumeration. For transfer rows the stored concept text
            // is replaced by the article's description.
            foreach (DataRow objDataRow in objDataTable.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // LIOEFIm takes precedence. LIIntEmp is passed instead only when objBBDD.IsNulo
                // reports LIOEFIm as null, and the article code is passed in either case.
                if (!objBBDD.IsNulo(objDataRow["LIOEFIm"], typeof(string)))
                {
                    objDataRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRow["Articulo"]),Convert.ToString(objDataRow["LIOEFIm"]), objBBDD);
                }
                else
                {
                    objDataRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDataRow["Articulo"]), Convert.ToString(objDataRow["LIIntEmp"]), objBBDD);
                }
            }
            // The name CostoReal is set last, and the table is returned with every loaded row,
            // even when no query matched anything.
            objDataTable.TableName = "CostoReal";
            
            return objDataTable;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, so A'B
        /// becomes A''B. A null value stays null instead of throwing.
        /// </summary>
        private static string EscaparComillas(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }
    }
}
