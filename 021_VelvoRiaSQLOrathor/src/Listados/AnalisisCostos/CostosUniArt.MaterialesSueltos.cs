/*
 * Builds and runs SQL queries that collect cost lines not tied to a unit for one obra within an
 * inclusive date range, optionally narrowed to a capitulo and then to a descomposicion. Each
 * overload family reads one source: invoice lines from CosFaol, expense and income entries from
 * CosGiol (split by GILTip), and article transfers from IntArt1, seen from either the destination
 * or the origin side. Every method returns a DataTable named "CostoReal" whose leading columns
 * share the same aliases and order, with income and origin amounts negated. The transfer methods
 * also select LIOEFIm and LIIntEmp and then rewrite Concepto row by row through
 * GArticul.DescripcionArticulo. Text parameters pass through EscaparTexto before being spliced
 * into the SQL.
 */
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using System;
using System.Data;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    public partial class CostosUniArt
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. A null input returns null, and C# string concatenation turns that into
        /// nothing, so a null parameter produces a comparison against '' in the WHERE clause.
        /// </summary>
        private static string EscaparTexto(string sTexto)
        {
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }
        /// <summary>
        /// Invoice lines for one obra and capitulo. There is no obra-only overload in this family,
        /// unlike the expense, income and transfer families below.
        /// </summary>
        public static DataTable dtGlobalesSueltasMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtGlobales = new DataTable();
            // PrecioArt and Importe both come from FCGLBasI, and NumArt is fixed at 1, so NumArt
            // times PrecioArt still equals Importe. This matches the per-unit shape the transfer
            // queries produce.
            string sSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas ";
            // FCGLCodUni is compared with a single space rather than an empty string. The article
            // filter also accepts NULL, so rows with either a blank or a missing article code
            // qualify.
            sSQL += " FROM CosFaol " +
                    " WHERE FCGLObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND FCGLCap = '" + EscaparTexto(sCapituloIN) + "' " +
                    " AND FCGLCodUni = ' ' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
                    " AND FCGLCosto = 'OB'";
            // The resulting columns and their types come from the aliases in the SELECT. An empty
            // match leaves a table with those columns and no rows.
            objBBDD.CargarDataTable(dtGlobales, sSQL);
            // The name is set after loading, and every method in this file uses the same name,
            // "CostoReal".
            dtGlobales.TableName = "CostoReal";

            return dtGlobales;
        }
        /// <summary>
        /// Same query as the two-filter overload, plus an exact match on FCGLDes for the
        /// descomposicion.
        /// </summary>
        public static DataTable dtGlobalesSueltasMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtGlobales = new DataTable();
            string sSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas ";
            sSQL += " FROM CosFaol " +
                    " WHERE FCGLObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND FCGLCap = '" + EscaparTexto(sCapituloIN) + "' " +
                    " AND FCGLDes = '" + EscaparTexto(sDescompIN) + "' "+                    
                    " AND FCGLCodUni = ' ' " +
                    " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
                    " AND FCGLCosto = 'OB'";
            objBBDD.CargarDataTable(dtGlobales, sSQL);
            dtGlobales.TableName = "CostoReal";

            return dtGlobales;
        }
        /// <summary>
        /// Expense entries for a whole obra. Instead of matching one capitulo, it keeps every
        /// capitulo except those whose code starts with '#'.
        /// </summary>
        public static DataTable dtIndirectosSueltosMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtIndirectos = new DataTable();
            // Proveedor is always 0 and Factura and FAR are blank for these entries. Contador and
            // Lineas come from two different columns, GICont and GILCont.
            string sSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas ";
            sSQL += " FROM CosGiol " +
                    " WHERE GILObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND GILCap NOT LIKE '#%' AND GILUCod = ' ' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'G' " +
                    " AND GILCosto = 'OB'";
            objBBDD.CargarDataTable(dtIndirectos, sSQL);
            dtIndirectos.TableName = "CostoReal";
            return dtIndirectos;
        }
        /// <summary>
        /// Replacing the '#' exclusion with an exact capitulo match means a capitulo code starting
        /// with '#' is returned here if it is passed in explicitly.
        /// </summary>
        public static DataTable dtIndirectosSueltosMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtIndirectos = new DataTable();
            string sSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas ";
            sSQL += " FROM CosGiol " +
                    " WHERE GILObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND GILCap = '" + EscaparTexto(sCapituloIN) + "' " +        
                    " AND GILUCod = ' ' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'G' " +
                    " AND GILCosto = 'OB'";
            objBBDD.CargarDataTable(dtIndirectos, sSQL);
            dtIndirectos.TableName = "CostoReal";
            return dtIndirectos;
        }
        /// <summary>
        /// Adds an exact GILDes match for the descomposicion on top of the capitulo filter. Note
        /// that the spacing before '=' differs from the other clauses but the SQL is the same.
        /// </summary>
        public static DataTable dtIndirectosSueltosMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtIndirectos = new DataTable();
            string sSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas ";
            sSQL += " FROM CosGiol " +
                    " WHERE GILObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND GILCap = '" + EscaparTexto(sCapituloIN) + "' " +
                    " AND GILDes= '" + EscaparTexto(sDescompIN) + "' " +                    
                    " AND GILUCod = ' ' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'G' " +
                    " AND GILCosto = 'OB'";
            objBBDD.CargarDataTable(dtIndirectos, sSQL);
            dtIndirectos.TableName = "CostoReal";
            return dtIndirectos;
        }
        /// <summary>
        /// Income entries (GILTip = 'I') for the whole obra, with the same '#' capitulo exclusion
        /// as the expense query.
        /// </summary>
        public static DataTable dtIngresosSueltosMAT(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtIngresos = new DataTable();
            // Both PrecioArt and Importe are negated, so a GILImp of 250 appears as -250. This
            // gives income the opposite sign to the Gasto rows.
            string sSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas ";
            sSQL += " FROM CosGiol " +
                    " WHERE GILObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND GILCap NOT LIKE '#%' AND GILUCod = ' ' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'I' " +
                    " AND GILCosto = 'OB'";
            objBBDD.CargarDataTable(dtIngresos, sSQL);
            dtIngresos.TableName = "CostoReal";
            return dtIngresos;
        }
        /// <summary>
        /// Income for one exact capitulo, with no '#' exclusion.
        /// </summary>
        public static DataTable dtIngresosSueltosMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtIngresos = new DataTable();
            string sSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas ";
            sSQL += " FROM CosGiol " +
                    " WHERE GILObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND GILCap = '" + EscaparTexto(sCapituloIN) + "' " +
                    " AND GILUCod = ' ' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'I' " +
                    " AND GILCosto = 'OB'";
            objBBDD.CargarDataTable(dtIngresos, sSQL);
            dtIngresos.TableName = "CostoReal";
            return dtIngresos;
        }
        /// <summary>
        /// Income narrowed further by GILDes.
        /// </summary>
        public static DataTable dtIngresosSueltosMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtIngresos = new DataTable();
            string sSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas ";
            sSQL += " FROM CosGiol " +
                    " WHERE GILObr = '" + EscaparTexto(sObraIN) + "' " +
                    " AND GILCap = '" + EscaparTexto(sCapituloIN) + "' " +
                    " AND GILDes= '" + EscaparTexto(sDescompIN) + "' " +                    
                    " AND GILUCod = ' ' " +
                    " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'I' " +
                    " AND GILCosto = 'OB'";
            objBBDD.CargarDataTable(dtIngresos, sSQL);
            dtIngresos.TableName = "CostoReal";
            return dtIngresos;
        }
        /// <summary>
        /// Transfer lines of one article in which the given obra is the destination. It reads the
        /// LIID-prefixed columns of IntArt1.
        /// </summary>
        public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtInterEntrada = new DataTable();
            // Importe is units times unit price, e.g. 4 units at 12.5 give 50. LIOEFIm and
            // LIIntEmp are selected only to feed the description loop, but they stay in the
            // returned table as two extra columns after Lineas.
            string sSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp ";
            sSQL += " FROM IntArt1 " +
                    " WHERE LIIDObr = '" + EscaparTexto(sObraIN) + "' AND LIIDCap NOT LIKE '#%' AND LIDUCod = ' ' " +
                    " AND LiArtCod = '" + EscaparTexto(LiArtCodIN) + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIDCost = 'OB'";
            objBBDD.CargarDataTable(dtInterEntrada, sSQL);

            // Overwrites the Concepto loaded from LIIDDesC. When IsNulo reports LIOEFIm as not
            // null, that value is passed with the article code; otherwise LIIntEmp is passed.
            // DescripcionArticulo is called once per row, and only existing cell values change, so
            // iterating Rows while assigning is allowed.
            foreach (DataRow odrRow in dtInterEntrada.Rows)
                if (!objBBDD.IsNulo(odrRow["LIOEFIm"], typeof(string)))
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIOEFIm"]), objBBDD);
                else
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIIntEmp"]), objBBDD);
                    
            // Named only after the descriptions are filled in, matching every other method here.
            dtInterEntrada.TableName = "CostoReal";
            return dtInterEntrada;
        }
        /// <summary>
        /// Same as the obra-only destination query, but with an exact LIIDCap match in place of the
        /// '#' exclusion.
        /// </summary>
        public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtInterEntrada = new DataTable();
            string sSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp ";
            sSQL += " FROM IntArt1 " +
                    " WHERE LIIDObr = '" + EscaparTexto(sObraIN) + "' AND LIIDCap = '" + EscaparTexto(sCapituloIN) + "' AND LIDUCod = ' ' " +
                    " AND LiArtCod = '" + EscaparTexto(LiArtCodIN) + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIDCost = 'OB'";
            objBBDD.CargarDataTable(dtInterEntrada, sSQL);

            foreach (DataRow odrRow in dtInterEntrada.Rows)
                if (!objBBDD.IsNulo(odrRow["LIOEFIm"], typeof(string)))
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIOEFIm"]), objBBDD);
                else
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIIntEmp"]), objBBDD);

            dtInterEntrada.TableName = "CostoReal";
            return dtInterEntrada;
        }
        /// <summary>
        /// Adds the descomposicion filter on LIIDDCod. The destination-side column names differ
        /// from the origin side's LIIODCod.
        /// </summary>
        public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtInterEntrada = new DataTable();
            string sSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp ";
            sSQL += " FROM IntArt1 " +
                    " WHERE LIIDObr = '" + EscaparTexto(sObraIN) + "' AND LIIDCap = '" + EscaparTexto(sCapituloIN) + "' AND LIIDDCod = '" + EscaparTexto(sDescompIN) + "' AND LIDUCod = ' ' " +
                    " AND LiArtCod = '" + EscaparTexto(LiArtCodIN) + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIDCost = 'OB'";
            objBBDD.CargarDataTable(dtInterEntrada, sSQL);

            foreach (DataRow odrRow in dtInterEntrada.Rows)
                if (!objBBDD.IsNulo(odrRow["LIOEFIm"], typeof(string)))
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIOEFIm"]), objBBDD);
                else
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIIntEmp"]), objBBDD);

            dtInterEntrada.TableName = "CostoReal";
            return dtInterEntrada;
        }
        /// <summary>
        /// Transfer lines of one article in which the given obra is the origin. It reads the
        /// LIIO-prefixed columns and the LIIODesC concept.
        /// </summary>
        public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtInterSalida = new DataTable();
            // NumArt and Importe are negated but PrecioArt is not. For example, 4 units at 12.5
            // give NumArt -4, PrecioArt 12.5 and Importe -50, so NumArt times PrecioArt still
            // equals Importe.
            string sSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp ";
            sSQL += " FROM IntArt1 " +
                    " WHERE LIIOObr = '" + EscaparTexto(sObraIN) + "' AND LIIOCap NOT LIKE '#%' " +
                    " AND LIOUCod = ' ' " +                    
                    " AND LiArtCod = '" + EscaparTexto(LiArtCodIN) + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIOCost = 'OB'";
            // The loaded rows keep LIOEFIm and LIIntEmp, which the loop below needs in order to
            // choose the description source.
            objBBDD.CargarDataTable(dtInterSalida, sSQL);

            // Same rewrite of Concepto as on the destination side, so the origin description from
            // LIIODesC is replaced whenever rows exist.
            foreach (DataRow odrRow in dtInterSalida.Rows)
                if (!objBBDD.IsNulo(odrRow["LIOEFIm"], typeof(string)))
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIOEFIm"]), objBBDD);
                else
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIIntEmp"]), objBBDD);
                    
            dtInterSalida.TableName = "CostoReal";
            return dtInterSalida;
        }
        /// <summary>
        /// Origin-side query restricted to one exact capitulo through LIIOCap.
        /// </summary>
        public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtInterSalida = new DataTable();
            string sSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp ";
            sSQL += " FROM IntArt1 " +
                    " WHERE LIIOObr = '" + EscaparTexto(sObraIN) + "' AND LIIOCap = '" + EscaparTexto(sCapituloIN) + "' " +
                    " AND LIOUCod = ' ' " +
                    " AND LiArtCod = '" + EscaparTexto(LiArtCodIN) + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIOCost = 'OB'";
            objBBDD.CargarDataTable(dtInterSalida, sSQL);

            foreach (DataRow odrRow in dtInterSalida.Rows)
                if (!objBBDD.IsNulo(odrRow["LIOEFIm"], typeof(string)))
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIOEFIm"]), objBBDD);
                else
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIIntEmp"]), objBBDD);

            dtInterSalida.TableName = "CostoReal";
            return dtInterSalida;
        }
        /// <summary>
        /// Origin-side query narrowed by both capitulo and LIIODCod.
        /// </summary>
        public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtInterSalida = new DataTable();
            string sSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp ";
            sSQL += " FROM IntArt1 " +
                    " WHERE LIIOObr = '" + EscaparTexto(sObraIN) + "' AND LIIOCap = '" + EscaparTexto(sCapituloIN) + "' " +
                    " AND LIIODCod = '" + EscaparTexto(sDescompIN) + "' " +    
                    " AND LIOUCod = ' ' " +
                    " AND LiArtCod = '" + EscaparTexto(LiArtCodIN) + "' " +
                    " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIOCost = 'OB'";
            objBBDD.CargarDataTable(dtInterSalida, sSQL);

            // Each row gets its description from DescripcionArticulo, preferring LIOEFIm and
            // falling back to LIIntEmp when IsNulo reports LIOEFIm as null.
            foreach (DataRow odrRow in dtInterSalida.Rows)
                if (!objBBDD.IsNulo(odrRow["LIOEFIm"], typeof(string)))
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIOEFIm"]), objBBDD);
                else
                    odrRow["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(odrRow["Articulo"]), Convert.ToString(odrRow["LIIntEmp"]), objBBDD);

            dtInterSalida.TableName = "CostoReal";
            return dtInterSalida;
        }
    }
}
