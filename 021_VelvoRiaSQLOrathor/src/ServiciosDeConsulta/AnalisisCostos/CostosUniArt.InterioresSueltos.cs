using System;
using System.Data;

using BrariTor;
using Zalvovex.BasesDatos;

using VelvoRia.SQLOrathor.Tablas;


namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Clase que contiene los diferentes procedimientos de análisis de costos por artículo
    /// </summary>
    public partial class CostosUniArt
    {

        #region Origen de los costos basado en IntArt1

        /// <summary>
        /// Detallar en un DataSet, constituido por una serie de registros de artículos y precios de origen interno con su descripción asociada.
        /// </summary>
        /// <param name="LiArtCodIN">codigo de Artículo</param>
        /// <param name="sObraIN">obra a detallar</param>
        /// <param name="sCapituloIN">Capítulo a detallar</param>
        /// <param name="objDateTimeInicio">fecha inicio de exportación de datos</param>
        /// <param name="objDateTimeFin">fecha fin de exportación de datos</param>
        /// <param name="objBBDD">base de datos activa para el método</param>
        /// <returns>Devolver DataSetAnalisisCostos.CostoReal</returns>
        public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, 
                                                         string sCapituloIN, DateTime objDateTimeInicio, 
                                                         DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            //comando sql
            string sComandoSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                                 " LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, " +
                                 " LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, " +
                                 " ' ' as FAR, IntCod as Contador, 0 as Lineas " +
                                 " FROM IntArt1  WHERE LIIDObr = '" + TextoSQL(sObraIN) + "' AND LIIDCap = '" +
                                 TextoSQL(sCapituloIN) + "' AND LIDUCod = ' ' AND LIIDTPre = '" + sTPre + "' AND LiArtCod = '" + TextoSQL(LiArtCodIN) +
                                 "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                                 objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB'  AND (LIIDDCod IS NULL OR " +
                                 " LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE " +
                                 " Descomp.ObrCod ='" + TextoSQL(sObraIN) + "' AND Descomp.CapCod = Intart1.LIIDCap " +
                                 " AND Descomp.TPreCod = '" + sTPre + "'))";

            objBBDD.CargarDataTable(objDataTable, sComandoSQL);

            foreach (DataRow odRow in objDataTable.Rows)
            {
                odRow["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(odRow["Proveedor"]), objBBDD);
            }

            objDataTable.TableName = "CostoReal";

            return objDataTable;
        }

        /// <summary>
        /// Detallar en un DataSet, constituido por una serie de registros de artículos y precios de origen interno con su descripción asociada.
        /// </summary>
        /// <param name="LiArtCodIN">codigo de Artículo</param>
        /// <param name="sObraIN">obra a detallar</param>
        /// <param name="sCapituloIN">Capítulo a detallar</param>
        /// <param name="sDescompIN">Descomposicion a detallar</param>
        /// <param name="objDateTimeInicio">fecha inicio de exportación de datos</param>
        /// <param name="objDateTimeFin">fecha fin de exportación de datos</param>
        /// <param name="objBBDD">base de datos activa para el método</param>
        /// <returns>Devolver DataSetAnalisisCostos.CostoReal</returns>
        public static DataTable dtInterDestinoSueltosMAT(string LiArtCodIN, string sObraIN, 
                                                         string sCapituloIN, string sDescompIN, 
                                                         DateTime objDateTimeInicio, DateTime objDateTimeFin, 
                                                         BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            //comando sql
            string sComandoSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                                 " LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, " +
                                 " LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe, " +
                                 " ' ' as FAR, IntCod as Contador, 0 as Lineas " +
                                 " FROM IntArt1  WHERE LIIDObr = '" + TextoSQL(sObraIN) + "' AND LIIDCap = '" +
                                 TextoSQL(sCapituloIN) + "' AND LIIDDCod = '" + TextoSQL(sDescompIN) + "' " + 
                                 "AND LIDUCod = ' ' AND LIIDTPre = '" + sTPre + "' AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
                                 "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                                 objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB'";
            objBBDD.CargarDataTable(objDataTable, sComandoSQL);

            foreach (DataRow odRow in objDataTable.Rows)
            {
                odRow["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(odRow["Proveedor"]), objBBDD);
            }

            objDataTable.TableName = "CostoReal";

            return objDataTable;
        }
        #endregion

        #region Destino de los costosbasado en IntArt1

        /// <summary>
        /// Detallar en un DataSet, constituido por una serie de registros de artículos y precios de origen interno
        /// de la obra activa
        /// </summary>
        /// <param name="LiArtCodIN">Código de Artículo</param>
        /// <param name="sObraIN">obra a detallar</param>
        /// <param name="objDateTimeInicio">fecha inicio de exportación de datos</param>
        /// <param name="objDateTimeFin">fecha fin de exportación de datos</param>
        /// <param name="objBBDD">base de datos activa para el método</param>
        /// <returns>Devolver DataSetAnalisisCostos.CostoReal</returns>
        public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN,
                                                        DateTime objDateTimeInicio, DateTime objDateTimeFin,
                                                        BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            //comando sql

            string sComandoSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                                 " LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, " +
                                 " (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, " +
                                 " ' ' as FAR, IntCod as Contador, 0 as Lineas " +
                                 " FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) + "' AND LIIOCap NOT LIKE '#%' " + 
                                 " AND LIOUCod = ' ' AND LIIOTPre = '" + sTPre + "' AND LiArtCod = '" + TextoSQL(LiArtCodIN) +
                                 "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                                 objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB' " +
                                 " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE " +
                                 "Capitulo.ObrCod ='" + TextoSQL(sObraIN) + "' AND Capitulo.TPreCod = '" + sTPre + "')) AND " +
                           "(LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN) + "' AND Descomp.CapCod = Intart1.LIIOCap AND " +
                           "Descomp.TPreCod = '" + sTPre + "'))";

            objBBDD.CargarDataTable(objDataTable, sComandoSQL);

            foreach (DataRow odRow in objDataTable.Rows)
            {
                odRow["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(odRow["Proveedor"]), objBBDD);
            }

            objDataTable.TableName = "CostoReal";
            return objDataTable;
            
        }

        /// <summary>
        /// Detallar en un DataSet, constituido por una serie de registros de artículos y precios de origen interno
        /// de la obra activa
        /// </summary>
        /// <param name="LiArtCodIN">Código de Artículo</param>
        /// <param name="objDateTimeInicio">fecha inicio de exportación de datos</param>
        /// <param name="objDateTimeFin">fecha fin de exportación de datos</param>
        /// <param name="objBBDD">base de datos activa para el método</param>
        /// <returns>Devolver DataSetAnalisisCostos.CostoReal</returns>
        public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN,
                                                        string sCapituloIN, DateTime objDateTimeInicio,
                                                        DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            //comando sql
            string sComandoSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                                 " LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, " +
                                 " (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, " +
                                 " ' ' as FAR, IntCod as Contador, 0 as Lineas " +
                                 " FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) + "' AND LIIOCap = '" + TextoSQL(sCapituloIN) + "' " + 
                                 " AND LIOUCod = ' ' AND LIIOTPre = '" + sTPre + "' AND LiArtCod = '" + TextoSQL(LiArtCodIN) +
                                 "'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                                 objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB'  " +
                                 " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in " +
                                 " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN) + "' AND " +
                                 "Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPre + "'))";

            objBBDD.CargarDataTable(objDataTable, sComandoSQL);

            foreach (DataRow odRow in objDataTable.Rows)
            {
                odRow["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(odRow["Proveedor"]), objBBDD);
            }

            objDataTable.TableName = "CostoReal";

            return objDataTable;
        }

        /// <summary>
        /// Detallar en un DataSet, constituido por una serie de registros de artículos y precios de origen interno
        /// de la obra activa
        /// </summary>
        /// <param name="LiArtCodIN">Código de Artículo</param>
        /// <param name="sObraIN">obra a detallar</param>
        /// <param name="sCapituloIN">capítulo a detallar</param>
        /// <param name="sDescompIN">descomposicion a detallar</param>
        /// <param name="objDateTimeInicio">fecha inicio de exportación de datos</param>
        /// <param name="objDateTimeFin">fecha fin de exportación de datos</param>
        /// <param name="objBBDD">base de datos activa para el método</param>
        /// <returns>Devolver DataSetAnalisisCostos.CostoReal</returns>
        public static DataTable dtInterOrigenSueltosMAT(string LiArtCodIN, string sObraIN,
                                                        string sCapituloIN, string sDescompIN,
                                                        DateTime objDateTimeInicio,
                                                        DateTime objDateTimeFin,
                                                        BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            //producción correspondiente a la obra activa
            string sTPre = ObraPres.PresuProduccion(sObraIN, objBBDD);

            //comando sql
            string sComandoSQL = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
                                 " LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, " +
                                 " (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, " +
                                 " ' ' as FAR, IntCod as Contador, 0 as Lineas " +
                                 " FROM IntArt1 WHERE LIIOObr = '" + TextoSQL(sObraIN) + "' AND LIIOCap = '" + TextoSQL(sCapituloIN) + "' " +
                                 " AND LIIODCod = '" + TextoSQL(sDescompIN) + "' " +
                                 " AND LIOUCod = ' ' AND LIIOTPre = '" + sTPre + "' AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' " +
                                 "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                                 objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB'";

            objBBDD.CargarDataTable(objDataTable, sComandoSQL);

            foreach (DataRow odRow in objDataTable.Rows)
            {
                odRow["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(odRow["Proveedor"]), objBBDD);
            }

            objDataTable.TableName = "CostoReal";

            return objDataTable;
        }

        #endregion
    }
}
