/*
 * Builds a table of the real material costs booked to one chapter of a work for one unit between
 * two dates. It collects six kinds of movement: invoice lines with an article, global invoice
 * lines without one, expenses, income, transfers into the chapter and transfers out of it. It runs
 * each kind twice, once for units that are 'MAT' units of the work's production budget and once
 * for units that are not in that budget, so twelve queries load into one DataTable. Once all rows
 * are loaded, supplier names and article descriptions are filled in on the loaded rows.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {

        /// <summary>
        /// Returns every matching movement as one row of a table named "CostoReal". Each query
        /// supplies Tipo, Proveedor, Descripcion, Fecha, Articulo, Concepto, Factura, NumArt,
        /// PrecioArt, Descuento, Importe, FAR, Contador and Lineas, and transfer rows also carry
        /// LIOEFIm and LIIntEmp for the description lookup.
        /// </summary>
        public static DataTable dtCostosRealesMAT(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Single accumulator: every CargarDataTable call below adds rows to this same table,
            // and the two loops at the end edit those rows in place.
            DataTable dt = new DataTable();

            // The budget type is looked up with the work code as received, before it is quoted for
            // SQL, and every query and subquery below filters on it.
            string sTPre = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Quoting happens after the budget lookup and before any concatenation, so a code such
            // as A'B becomes A''B inside the '...' literals. A null input stays null and
            // concatenates as an empty string, giving ''.
            sObraIN = EscaparLiteral(sObraIN);
            sCapituloIN = EscaparLiteral(sCapituloIN);
            sUnitario = EscaparLiteral(sUnitario);

            // Element 0 keeps invoice lines whose unit is a 'MAT' unit of this budget; element 1
            // keeps lines whose unit is not any unit of this work and budget type. Importe
            // subtracts the discount as a percentage, e.g. 10 units at 5 with discount 20 gives 50
            // - (10*5*20)/100 = 40. Decode maps 'F' and 'A' to their labels and yields null for
            // any other value.
            string[] aFacturas = { " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "')  WHERE FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' ",
                                    " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPre + "') " };

            // BETWEEN includes both dates. Only lines with a non-blank article code and with units
            // and price are kept; the global-invoice filter takes the opposite article condition,
            // so a line falls into at most one of the two.
            String sFacturasex = " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND  FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL ";

            // Shared by both invoice variants: cost kind 'OB', the requested unit, and a
            // decomposition code that is either empty or one of this work's decompositions for the
            // line's own chapter and budget type.
            String sFacturasouni = " AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario +
                                       "' AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
                                       "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap " +
                                       "AND Descomp.TPreCod = '" + sTPre + "')) ";



            // Global lines count as one unit priced at their base amount FCGLBasI, with no
            // discount, so PrecioArt and Importe are equal.
            String[] aFacturasGlobal = { " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "')  WHERE FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' ",
                                               " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, ' ' as Descripcion, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas   FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPre + "') "
                                               };

            // Units and price must still be present here even though these queries report only the
            // base amount.
            String sFacturasGlobalex = " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
            + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
            + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL ";

            // Same unit and decomposition rule as the article invoices, plus FCGLBasI != 0 so
            // zero-amount global lines are dropped.
            String sFacturasGlobalouni =    "AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' " +
                                            "AND FCGLBasI != 0 AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " + 
                                            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap " +
                                            "AND Descomp.TPreCod = '" + sTPre + "')) ";

            

            // Expenses and income both come from CosGiol; Proveedor is the constant 0, which makes
            // the supplier-name loop skip them, and Lineas carries the line counter GILCont.
            String[] aGastos = { " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "')  WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' ",
                                 " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, 0 as Descuento, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol  WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPre + "') "
                                 };

            // GILTip 'G' selects expenses; the income filter uses 'I' on the same table.
            String sGastosex =   " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
            + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
            + " AND GILTip = 'G' " ;

            // Expenses need an amount, the 'OB' cost kind and the requested unit, with the same
            // decomposition rule checked against the row's GILCap.
            String sGastosouni =    "AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod = '" + sUnitario + "' " +
                                 "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap " +
                                 "AND Descomp.TPreCod = '" + sTPre + "')) ";

            // Income amounts are negated, so an income of 300 appears as -300 and lowers the
            // chapter's cost when Importe is summed.
            String[] aIngresos = { " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPre + "')  WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' ",
                                   " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas  FROM CosGiol  WHERE GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPre + "') "
            };

            String sIngresosex =     " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
            + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
            + " AND GILTip = 'I' " ;

            String sIngresosouni =   "AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GilUCod = '" + sUnitario + "' " +
                                 "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap " +
                                 "AND Descomp.TPreCod = '" + sTPre + "')) ";

            // Transfers in are matched on the destination columns. The budget join also requires
            // the row's destination budget type LIIDTPre to equal the production budget, and
            // element 1 checks LIIDTPre directly. Importe is units times cost price with no
            // discount.
            String[] aIntDest = { " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp   FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + sTPre + "')  WHERE LIIDObr = '" + sObraIN + "' AND LIIDCap = '" + sCapituloIN + "' ",
                                         " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp   FROM IntArt1  WHERE LIIDObr = '" + sObraIN + "' AND LIIDCap = '" + sCapituloIN + "' AND LIIDTPre = '" + sTPre + "' AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + sTPre + "') " };

            // The 'OB' cost kind is checked here, in the date part, on the destination cost
            // column.
            String sIntDestex =      " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
            + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
            + " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL ";

            // The decomposition rule for transfers in uses the destination decomposition LIIDDCod
            // and the destination chapter.
            String sIntDestouni =    " AND LIDUCod = '" + sUnitario
                                     + "' AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in " + 
                                     "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap " + 
                                       "AND Descomp.TPreCod = '" + sTPre + "')) ";

            // Transfers out of this work are matched on the origin columns and both units and
            // amount are negated, so goods leaving the chapter lower its cost. The budget join
            // uses the origin work, unit and budget type columns.
            String[] aIntOrig = { " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + sTPre + "')  WHERE LIIOObr = '" + sObraIN + "' AND LIIOCap = '" + sCapituloIN + "' ",
                                        " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp  FROM IntArt1  WHERE LIIOObr = '" + sObraIN + "' AND LIIOCap = '" + sCapituloIN + "' AND LIIOTPre = '" + sTPre + "' AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + sTPre + "') " };


            // The origin side checks its own cost column LIIOCost.
            String sIntOrigex =      " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
            + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
            + " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " ;

            // The decomposition rule for transfers out uses the origin decomposition LIIODCod and
            // the origin chapter.
            String sIntOrigouni =    " AND LIOUCod = '" + sUnitario
                                     + "' AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in " +
                                     "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap " +
                                       "AND Descomp.TPreCod = '" + sTPre + "')) ";

            {
                //Unitarios del presupuesto
                objBBDD.CargarDataTable(dt, aFacturas[0] + sFacturasex + sFacturasouni);
                // Every SELECT string ends inside its WHERE clause, so the date part and the unit
                // part are appended with a leading AND, and both variants of a source share the
                // same two suffixes.
                objBBDD.CargarDataTable(dt, aFacturasGlobal[0] + sFacturasGlobalex + sFacturasGlobalouni);
                objBBDD.CargarDataTable(dt, aGastos[0] + sGastosex + sGastosouni);
                objBBDD.CargarDataTable(dt, aIngresos[0] + sIngresosex + sIngresosouni);
                objBBDD.CargarDataTable(dt, aIntDest[0] + sIntDestex + sIntDestouni);
                objBBDD.CargarDataTable(dt, aIntOrig[0] + sIntOrigex + sIntOrigouni);

                //Unitarios fuera del presupuesto
                objBBDD.CargarDataTable(dt, aFacturas[1] + sFacturasex + sFacturasouni);
                objBBDD.CargarDataTable(dt, aFacturasGlobal[1] + sFacturasGlobalex + sFacturasGlobalouni);
                objBBDD.CargarDataTable(dt, aGastos[1] + sGastosex + sGastosouni);
                objBBDD.CargarDataTable(dt, aIngresos[1] + sIngresosex + sIngresosouni);
                objBBDD.CargarDataTable(dt, aIntDest[1] + sIntDestex + sIntDestouni);
                objBBDD.CargarDataTable(dt, aIntOrig[1] + sIntOrigex + sIntOrigouni);

                //RellenoConceptoProveedor
                foreach (DataRow objDataRow in dt.Rows)
                {
                    // Proveedor is compared as text: expense, income and transfer rows carry 0 and
                    // are skipped. Invoice supplier codes are converted to Int64 for the name
                    // lookup, whose result replaces the ' ' placeholder in Descripcion.
                    if (!objDataRow["Proveedor"].ToString().Equals("0"))
                    {
                        objDataRow["Descripcion"] = VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(Convert.ToInt64(objDataRow["Proveedor"]), objBBDD);
                    }
                }


                // Only transfer rows are revisited, because only their queries select LIOEFIm and
                // LIIntEmp.
                foreach (DataRow objDataRow in dt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
                {
                    // The description from GArticul replaces the LIODesG text the query put in
                    // Concepto; LIOEFIm is used when it is not null, otherwise LIIntEmp, together
                    // with the article code.
                    if (!objBBDD.IsNulo(objDataRow["LIOEFIm"], typeof(String)))
                    {
                        objDataRow["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRow["Articulo"]), Convert.ToString(objDataRow["LIOEFIm"]), objBBDD);
                    }
                    else
                    {
                        objDataRow["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRow["Articulo"]), Convert.ToString(objDataRow["LIIntEmp"]), objBBDD);
                    }
                }
                //Terminación
                dt.TableName = "CostoReal";
            }
            // If no query matches, the table comes back with no rows.
            return dt;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal, e.g. A'B
        /// becomes A''B; null is returned unchanged.
        /// </summary>
        private static string EscaparLiteral(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }


    }
}
