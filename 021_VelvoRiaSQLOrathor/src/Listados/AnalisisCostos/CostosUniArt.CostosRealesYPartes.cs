/*
 * Builds the real-cost listings for a cost analysis by composing SQL text and loading it through
 * the BBDD object into DataTables, each named "CostoReal". The material methods run six queries
 * into one table: article invoice lines, global invoice lines, expenses, incomes, and article
 * transfers in and out. Each of those queries aliases its columns to the same names in the same
 * order, negates incomes and outgoing transfers, and afterwards has its transfer descriptions
 * rewritten. The labour, machinery and loose-invoice methods each run a single query over rows
 * whose unit code is blank, and their overloads narrow from a whole work to one chapter and then
 * one descomposition. Every string argument goes through Escapar, and the worker number goes
 * through Numero, before it is spliced into the SQL.
 */
using System;
using System.Globalization;
using System.Linq;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    public partial class CostosUniArt
    {
        /// <summary>
        /// Doubles every single quote so a value placed between quotes in the SQL text stays one
        /// literal, e.g. A'B becomes A''B. A null comes back as null, and concatenating it into the
        /// query gives an empty literal ''.
        /// </summary>
        private static string Escapar(string sValor)
        {
            return sValor == null ? sValor : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Normalises numeric text for use unquoted in SQL. The text is parsed as a decimal with
        /// invariant culture and Float style, which allows surrounding white space, a sign, a
        /// decimal point and an exponent but no group separators, and is printed back invariant. So
        /// " 1e3 " becomes "1000" and "12.50" stays "12.50". Text like "1,5" throws FormatException
        /// and null throws ArgumentNullException, before any query runs.
        /// </summary>
        private static string Numero(string sValor)
        {
            return decimal.Parse(sValor, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        //Materiales
        public static System.Data.DataTable dtCostosRealesMAT (string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // All six queries below are loaded into this one table, and the transfer loop further
            // down reads it back after the last load.
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLFacturasAlmacen;
            string sSQLFacturasGlobal;
            string sSQLGastos, sSQLIngresos;
            string sSQLMovOrigen, sSQLMovDestino;
            
            // Article invoice lines. Importe is units times price less a percentage discount: 10
            // units at 5 with FCGLDto 20 gives 50 - 10 = 40. The expression text is passed through
            // objBBDD.SQL.BugDecimal before being spliced in. BETWEEN includes both the start and
            // end dates.
            sSQLFacturasAlmacen = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, " +
                            "FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                            objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)") + " as Importe, " +
                            "FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                                    " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' AND FCGFec BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            // Global invoice lines are those whose FCGLCodArt is blank or null, the opposite of
            // the article filter above, so each invoice line is picked up by one query or the
            // other. They count as one unit, with FCGLBasI as both price and amount, and Articulo
            // is filled with a blank.
            sSQLFacturasGlobal = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, " +
                            "FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, " +
                            "FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                    " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' AND FCGFec BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            // Expenses and incomes both come from CosGiol and differ only in GILTip ('G' or 'I').
            // Constants fill the invoice-only columns (Proveedor 0, blank Factura and FAR) so the
            // SELECT lists line up with the invoice queries column for column.
            sSQLGastos = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
                            "' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, " +
                            "GILCont as Lineas " +
                    " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' AND GILFech BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'G' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            // Incomes are negated in both PrecioArt and Importe, e.g. GILImp 200 becomes -200, so
            // a sum of Importe over the whole table nets them against costs.
            sSQLIngresos = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
                            "' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, " +
                            "GILCont as Lineas " +
                    " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' AND GILFech BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'I' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            // Transfers in are matched on the destination columns (LIID..., LIDUCod) and keep a
            // positive amount LIArtUni * LIArtPC. LIOEFIm and LIIntEmp are extra columns that only
            // the two transfer SELECTs return; the loop below reads them.
            sSQLMovDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, " +
                            "' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, " +
                            "0 as Lineas, LIOEFIm, LIIntEmp " +
                    " FROM IntArt1 WHERE LIIDObr = '" + Escapar(sObraIN) + "' AND LIIDCap = '" + Escapar(sCapituloIN) + "' AND LIIntFec BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIDCost = 'OB' AND LIDUCod = '" + Escapar(sUnitario) + "'";

            // Transfers out match IntArt1 rows from the origin side (LIIO..., LIOUCod), with price
            // and amount negated: 4 units at 3 give -12. A transfer whose origin and destination
            // are the same work, chapter and unit matches both queries, so it appears once each
            // way and nets to zero.
            sSQLMovOrigen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, " +
                            "' ' as Factura, LIArtUni as NumArt, (LIArtPC * -1) as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, " +
                            "0 as Lineas, LIOEFIm, LIIntEmp " +
                    " FROM IntArt1 WHERE LIIOObr = '" + Escapar(sObraIN) + "' AND LIIOCap = '" + Escapar(sCapituloIN) + "' AND LIIntFec BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIOCost = 'OB' AND LIOUCod = '" + Escapar(sUnitario) + "'";

            // Every load targets dt, and the loop that follows only works on the transfer rows,
            // found by the Tipo literals set in the SQL above.
            objBBDD.CargarDataTable(dt, sSQLFacturasAlmacen);
            objBBDD.CargarDataTable(dt, sSQLFacturasGlobal);
            objBBDD.CargarDataTable(dt, sSQLGastos);
            objBBDD.CargarDataTable(dt, sSQLIngresos);
            objBBDD.CargarDataTable(dt, sSQLMovDestino);
            objBBDD.CargarDataTable(dt, sSQLMovOrigen);

            // Each transfer row gets its Concepto replaced by GArticul.DescripcionArticulo, called
            // with the article code. The second argument is LIOEFIm when IsNulo reports it is
            // present, otherwise LIIntEmp. Renaming either Tipo literal in the SQL stops this step
            // from finding those rows.
            foreach (System.Data.DataRow objDR in dt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                if (!objBBDD.IsNulo(objDR["LIOEFIm"], typeof(string)))
                    objDR["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDR["Articulo"]), Convert.ToString(objDR["LIOEFIm"]),objBBDD );
                else
                    objDR["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDR["Articulo"]), Convert.ToString(objDR["LIIntEmp"]),objBBDD);
            }

            // Every method in this class names its result "CostoReal".
            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Same six-part material listing, narrowed further to one descomposition. The matching
        /// column differs per table: FCGLDes on invoices, GILDes on expenses and incomes, LIIDDCod
        /// on transfers in and LIIODCod on transfers out.
        /// </summary>
        public static System.Data.DataTable dtCostosRealesMAT (string sObraIN, string sCapituloIN,string sDescompIN , string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLFacturasAlmacen;
            string sSQLFacturasGlobal;
            string sSQLGastos, sSQLIngresos;
            string sSQLMovOrigen, sSQLMovDestino;
            
            // Same discounted Importe formula as the first overload, with an added FCGLDes match.
            sSQLFacturasAlmacen = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, " +
                            "FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                            objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)") + " as Importe, " +
                            "FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                                    " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' AND FCGLDes = '" + Escapar(sDescompIN) + "' AND FCGFec BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                    " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            sSQLFacturasGlobal = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, " +
                            "FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, " +
                            "FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                    " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' AND FCGLDes = '" + Escapar(sDescompIN) + "' AND FCGFec BETWEEN "
                                                    + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            // Expense and income queries gain a GILDes match, and GILTip still separates them.
            sSQLGastos = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
                            "' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, " +
                            "GILCont as Lineas " +
                    " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' AND GILDes = '" + Escapar(sDescompIN) +
                        "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'G' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            sSQLIngresos = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, " +
                            "' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, " +
                            "GILCont as Lineas " +
                    " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' AND GILDes = '" + Escapar(sDescompIN) +
                        "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'I' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            // Transfers in match the descomposition on the destination side, LIIDDCod.
            sSQLMovDestino = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, " +
                            "' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, " +
                            "0 as Lineas, LIOEFIm, LIIntEmp " +
                    " FROM IntArt1 WHERE LIIDObr = '" + Escapar(sObraIN) + "' AND LIIDCap = '" + Escapar(sCapituloIN) + "' AND LIIDDCod = '" + Escapar(sDescompIN) +
                        "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIDCost = 'OB' AND LIDUCod = '" + Escapar(sUnitario) + "'";

            // Transfers out match it on the origin side, LIIODCod, and stay negated.
            sSQLMovOrigen = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, " +
                            "' ' as Factura, LIArtUni as NumArt, (LIArtPC * -1) as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, " +
                            "0 as Lineas, LIOEFIm, LIIntEmp " +
                    " FROM IntArt1 WHERE LIIOObr = '" + Escapar(sObraIN) + "' AND LIIOCap = '" + Escapar(sCapituloIN) + "' AND LIIODCod = '" + Escapar(sDescompIN) +
                        "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIOCost = 'OB' AND LIOUCod = '" + Escapar(sUnitario) + "'";

            objBBDD.CargarDataTable(dt, sSQLFacturasAlmacen);
            objBBDD.CargarDataTable(dt, sSQLFacturasGlobal);
            objBBDD.CargarDataTable(dt, sSQLGastos);
            objBBDD.CargarDataTable(dt, sSQLIngresos);
            objBBDD.CargarDataTable(dt, sSQLMovDestino);
            objBBDD.CargarDataTable(dt, sSQLMovOrigen);

            // Same description rewrite as the first overload, applied only to the transfer rows.
            foreach (System.Data.DataRow objDR in dt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                if (!objBBDD.IsNulo(objDR["LIOEFIm"], typeof(string)))
                    objDR["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDR["Articulo"]), Convert.ToString(objDR["LIOEFIm"]), objBBDD);
                else
                    objDR["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(objDR["Articulo"]), Convert.ToString(objDR["LIIntEmp"]), objBBDD);
            }

            dt.TableName = "CostoReal";

            return dt;
        }


        //Mano de Obra Presupuesto
        public static System.Data.DataTable dtPartesSueltosMAO (string sTraOrdenIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Lists the labour of one worker on one work. The worker's display name is built
            // inside SQL from trimmed TraNom, TraAp1 and TraAp2 separated by single spaces.
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLPartesMO;
            // The string concatenation operator depends on the engine: " || " by default, " + "
            // when IsAccess reports an Access database. It is used four times in the Nombre
            // expression.
            string objBBDDConcatenar = " || ";
            if (objBBDD.IsAccess()) objBBDDConcatenar = " + ";

            // Keeps rows with a blank PUniCod, PCenCos equal to 'OB' after TRIM, and a chapter
            // that does not start with '#'. The worker number passes through Numero and is written
            // unquoted. Importe is hours times hourly price, e.g. 8 hours at 15 gives 120.
            sSQLPartesMO = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + objBBDDConcatenar + " ' ' " + objBBDDConcatenar + " TRIM(TraAp1) " + objBBDDConcatenar +
                                " ' ' " + objBBDDConcatenar + " TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                " FROM ParTra " + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + Escapar(sObraIN) + "' "
                + " AND PUniCod = ' ' " +
                " AND Partra.TraOrden = " + Numero(sTraOrdenIN) + " AND TRIM(Partra.PCenCos) = 'OB' " +
                " AND PCap NOT LIKE '#%' " +
                " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin);
                
            // Apart from Nombre and Importe, the columns keep their table names, so this table
            // does not share the material listing's column set.
            objBBDD.CargarDataTable(dt, sSQLPartesMO);
            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Same labour query, with the '#' chapter exclusion replaced by an exact PCap match.
        /// </summary>
        public static System.Data.DataTable dtPartesSueltosMAO (string sTraOrdenIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLPartesMO;
            string objBBDDConcatenar = " || ";
            if (objBBDD.IsAccess()) objBBDDConcatenar = " + ";

            sSQLPartesMO = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + objBBDDConcatenar + " ' ' " + objBBDDConcatenar + " TRIM(TraAp1) " + objBBDDConcatenar +
                                " ' ' " + objBBDDConcatenar + " TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                " FROM ParTra " + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                " WHERE PObra = '" + Escapar(sObraIN) + "' " +
                " AND PUniCod = ' ' " +
                " AND Partra.TraOrden = " + Numero(sTraOrdenIN) + " AND TRIM(Partra.PCenCos) = 'OB' " +
                " AND PCap = '" + Escapar(sCapituloIN) + "' " +
                " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin);
     
            objBBDD.CargarDataTable(dt, sSQLPartesMO);
            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Adds a PDes match to the chapter overload. Every other filter is unchanged.
        /// </summary>
        public static System.Data.DataTable dtPartesSueltosMAO (string sTraOrdenIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLPartesMO;
            string objBBDDConcatenar = " || ";
            if (objBBDD.IsAccess()) objBBDDConcatenar = " + ";

            sSQLPartesMO = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + objBBDDConcatenar + " ' ' " + objBBDDConcatenar + " TRIM(TraAp1) " + objBBDDConcatenar +
                                " ' ' " + objBBDDConcatenar + " TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin " +
                " FROM ParTra " + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                " WHERE PObra = '" + Escapar(sObraIN) + "' " +
                " AND PUniCod = ' ' " +
                " AND Partra.TraOrden = " + Numero(sTraOrdenIN) + " AND TRIM(Partra.PCenCos) = 'OB' " +
                " AND PCap = '" + Escapar(sCapituloIN) + "' " +
                " AND PDes = '" + Escapar(sDescompIN) + "' " +
                " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin);
            objBBDD.CargarDataTable(dt, sSQLPartesMO);
            dt.TableName = "CostoReal";

            return dt;
        }

        //Maquinaria Presupuesto
        public static System.Data.DataTable dtPartesSueltosMAQ (string InmCodIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Lists the machine hours of one asset code on one work, joined to Inmovili for its
            // description InmDes. The asset code is quoted text here, unlike the worker number.
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLPartesMAQ;

            // Filters on a blank PIUniCod, PICenCos equal to 'OB' after TRIM, and chapters not
            // starting with '#'. Importe is PIHorPrec * PIHoras, e.g. 3 hours at 40 gives 120.
            sSQLPartesMAQ = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                " FROM PartesI1 " + "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " + " WHERE PIObra = '" + Escapar(sObraIN) + "' " +
                "  AND PIUniCod = ' ' " + "  AND PartesI1.InmCod = '" + Escapar(InmCodIN) + "'" +
                " AND TRIM(PartesI1.PICenCos) = 'OB' " +
                "  AND PICap NOT LIKE '#%' " +
                "  AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin);
            objBBDD.CargarDataTable(dt, sSQLPartesMAQ);
            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Chapter overload: an exact PICap match takes the place of the '#' exclusion.
        /// </summary>
        public static System.Data.DataTable dtPartesSueltosMAQ (string InmCodIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLPartesMAQ;

            sSQLPartesMAQ = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                " FROM PartesI1 " + "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " + " WHERE PIObra = '" + Escapar(sObraIN) + "' " +
                "  AND PICap = '" + Escapar(sCapituloIN) + "' " +
                " AND PIUniCod = ' ' " + "  AND PartesI1.InmCod = '" + Escapar(InmCodIN) + "'" +
                " AND TRIM(PartesI1.PICenCos) = 'OB' " +
                "  AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin);
            objBBDD.CargarDataTable(dt, sSQLPartesMAQ);
            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Adds a PIDes match to the chapter overload.
        /// </summary>
        public static System.Data.DataTable dtPartesSueltosMAQ (string InmCodIN, string sObraIN, string sCapituloIN,string sDescompIN , DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSQLPartesMAQ;

            sSQLPartesMAQ = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin " +
                " FROM PartesI1 " + "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " + " WHERE PIObra = '" + Escapar(sObraIN) + "' " +
                "  AND PICap = '" + Escapar(sCapituloIN) + "' " + " AND PIDes = '" + Escapar(sDescompIN) + "' " +
                " AND PIUniCod = ' ' " + "  AND PartesI1.InmCod = '" + Escapar(InmCodIN) + "'" +
                " AND TRIM(PartesI1.PICenCos) = 'OB' " +
                "  AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin);
            objBBDD.CargarDataTable(dt, sSQLPartesMAQ);
            dt.TableName = "CostoReal";

            return dt;
        }

        
        //Facturas sueltas
        public static System.Data.DataTable dtFacturasSueltasMAT (string FCGLCodArtIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Lists the invoice lines of one article on one work whose FCGLCodUni is blank,
            // whereas dtCostosRealesMAT asks for a given unit code. The columns and the discounted
            // Importe match its Factura query, so rows from both have the same shape.
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSql;

            // Chapters starting with '#' are excluded, and the article code must match exactly.
            sSql = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)") + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                 " FROM CosFaol " +
                " WHERE FCGLObr = '" + Escapar(sObraIN) + "' " +
                " AND FCGLCap NOT LIKE '#%'" +
                " AND FCGLCodUni = ' ' " +
                " AND FCGFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt = '" + Escapar(FCGLCodArtIN) + "'  " +
                " AND FCGLCosto = 'OB' ";

            objBBDD.CargarDataTable(dt, sSql);
            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Chapter overload: exact FCGLCap instead of the '#' exclusion.
        /// </summary>
        public static System.Data.DataTable dtFacturasSueltasMAT (string FCGLCodArtIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSql;

            sSql = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)") + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                 " FROM CosFaol " +
                " WHERE FCGLObr = '" + Escapar(sObraIN) + "' " +
                " AND FCGLCap = '" + Escapar(sCapituloIN) + "' " +
                " AND FCGLCodUni = ' ' " +
                " AND FCGFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt = '" + Escapar(FCGLCodArtIN) + "'  " +
                " AND FCGLCosto = 'OB' ";

            objBBDD.CargarDataTable(dt, sSql);
            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Adds an FCGLDes match to the chapter overload.
        /// </summary>
        public static System.Data.DataTable dtFacturasSueltasMAT (string FCGLCodArtIN, string sObraIN, string sCapituloIN, string sDescompIN , DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSql;

            sSql = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
                objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)") + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas " +
                 " FROM CosFaol " +
                " WHERE FCGLObr = '" + Escapar(sObraIN) + "' " +
                " AND FCGLCap = '" + Escapar(sCapituloIN) + "' " +
                " AND FCGLDes = '" + Escapar(sDescompIN) + "' " +
                " AND FCGLCodUni = ' ' " +
                " AND FCGFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt = '" + Escapar(FCGLCodArtIN) + "'  " +
                " AND FCGLCosto = 'OB' ";

            objBBDD.CargarDataTable(dt, sSql);
            dt.TableName = "CostoReal";

            return dt;
        }


        //Facturas globales sueltas
        public static System.Data.DataTable dtGlobalesSueltasMAT (string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Lists the global invoice lines of one work, meaning lines with a blank or null
            // FCGLCodArt. They must also have a blank FCGLCodUni and a chapter not starting with
            // '#'.
            System.Data.DataTable dt = new System.Data.DataTable();
            string sSql;

            // Uses the same column list as the F.Global query of dtCostosRealesMAT, so its rows
            // can be shown alongside those.
            sSql = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, " +
                    "FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "  +
                    " FROM CosFaol " +
                    " WHERE FCGLObr = '" + Escapar(sObraIN) + "' " +
                    " AND FCGLCap NOT LIKE '#%'" +
                    " AND FCGLCodUni = ' ' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "  + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " + 
                    " AND FCGLCosto = 'OB' ";

            objBBDD.CargarDataTable(dt, sSql);
            dt.TableName = "CostoReal";

            return dt;
        }
    }
}
