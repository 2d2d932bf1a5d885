using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;


namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Servicios de consulta sobre Costos a nivel de Unidad de obra
    /// </summary>
    public partial class CostosUniArt
    {
        #region Métodos Públicos
        /// <summary>
        /// Datatable de unidades y precios MAO medios de todos los artículos de una unidad de obra
        /// </summary>
        /// <param name="sUnitario">Unidad de obra. input </param>
        ///  <param name="sObraIN">Codigo de obra. input </param>
        /// <param name="sCapituloIN">Código de capítulo. input </param>
        /// <param name="objDateTimeInicio">Fecha inicial del período de consulta. input </param>
        /// <param name="objDateTimeFin">Fecha final del período de consulta. input </param>
        ///  <param name="objBBDD">Objeto BBDD de conexión a BBDD. input </param>
        /// <returns>DataTable de unidades y precios</returns>
        public static DataTable dtUnidadesPrecioMedioMAO
           (string sUnitario, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtAux = new DataTable();

            // The production budget of the project filters every block (PPres, ParUnit.TPreCod,
            // LIIDTPre/LIIOTPre). It is read before escaping because it comes from the database,
            // not from the caller, and it is escaped before it is placed in the SQL.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Every value is put into the SQL as a quoted literal, so any single quote must be
            // doubled before the text is built. A value added later needs the same step.
            sUnitario = EscaparComillasSQL(sUnitario);
            sObraIN = EscaparComillasSQL(sObraIN);
            sCapituloIN = EscaparComillasSQL(sCapituloIN);
            sPresu = EscaparComillasSQL(sPresu);

            // One row averaging the whole cost of the unit of work. Timesheets, priced invoice
            // lines and internal transfers add real quantities; invoice lines without an article,
            // expenses and incomes each add a fixed 1 to Numero, so their amount weighs in the
            // average as one unit. Incomes (GILTip 'I') and outgoing transfers carry a negative
            // sign so they subtract. Each inner HAVING drops a block whose sum is 0, so no zero
            // row enters the UNION. The outer HAVING SUM(Numero) <> 0 keeps the division from
            // running on a zero total, and then no row is returned.
            string strSQL = $@" SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM("
            + $@"(SELECT SUM(PHoras) AS Numero, SUM(PHoras * PHorPrec) AS Precio FROM ParTra WHERE PObra = '{sObraIN}' "
                        + $@"AND PCap = '{sCapituloIN}' AND PPres = '{sPresu}' AND PUniCod = '{sUnitario}' AND TRIM(Partra.PCenCos) = 'OB' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL "
                        + $@"AND PFech BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)}AND{objBBDD.SQL.TratarFecha(objDateTimeFin)}"
                        + $@" AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='{sObraIN}' " // 30/11/2023 . Se vacían de Capítulo y Descompuesto en el Budget
                        + $@"AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '{sPresu}'))"
                        + $@"HAVING SUM(PHoras) <> 0) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio "
                        + $@" FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni "
                        + $@" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '{sPresu}') WHERE FCGLObr = '{sObraIN}' AND FCGLCap ='{sCapituloIN}' "
                        + $@"AND FCGLCosto = 'OB' AND ParUniCod = '{sUnitario}' AND FCGFec BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} "
                        + $@" AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL "
                        + $@" AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " // 30/11/2023 . Se vacían de Capítulo y Descompuesto en el Budget
                        + $@" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='{sObraIN}' "
                        + $@" AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '{sPresu}'))"
                        + $@"HAVING SUM(FCGLUni) <> 0 ) UNION ALL "     // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio "
                        + $@" FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni "
                        + $@" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '{sPresu}') WHERE FCGLObr = '{sObraIN}' AND FCGLCap ='{sCapituloIN}' "
                        + $@" AND FCGLCosto = 'OB' AND ParUniCod = '{sUnitario}' AND FCGFec BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} "
                        + $@" AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)"
                        + $@"  AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL "          // 30/11/2023 . Se vacían de Capítulo y Descompuesto en el Budget
                        + $@" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='{sObraIN}' "
                        + $@" AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '{sPresu}'))"
                        + $@"HAVING SUM(FCGLBasI) <> 0) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT 1 AS Numero, SUM(GILImp) AS Precio "
                        + $@" FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "
                        + $@" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '{sPresu}') WHERE GILObr = '{sObraIN}' AND GILCap ='{sCapituloIN}' AND GILTip = 'G' AND GILCosto = 'OB' "
                        + $@" AND GILFech BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND GILImp IS NOT NULL AND GilUCod = '{sUnitario}'"
                        + $@" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='{sObraIN}' "
                        + $@" AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '{sPresu}'))"
                        + $@"HAVING SUM(GILImp) <> 0) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio "
                        + $@" FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod "
                        + $@" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '{sPresu}') WHERE GILObr = '{sObraIN}' AND GILCap ='{sCapituloIN}' AND GILTip = 'I' AND GILCosto = 'OB' "
                        + $@" AND GILFech BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)}" 
                        + $@" AND GILImp IS NOT NULL AND GilUCod = '{sUnitario}'"
                        + $@" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='{sObraIN}' "
                        + $@" AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '{sPresu}'))"
                        + $@"HAVING SUM(GILImp) <> 0) " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" UNION ALL (SELECT SUM(LIArtUni) AS Numero, SUM(LIArtPc * LIArtUni) AS Precio "
                        + $@" FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod "
                        + $@" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '{sPresu}') "
                        + $@" WHERE LIIDObr = '{sObraIN}' AND LIIDTPre = '{sPresu}' AND LIIDCost = 'OB' AND LIDUCod = '{sUnitario}'  AND LIIntFec "
                        + $@"BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND LIArtPc IS NOT NULL "
                        + $@" AND LIArtUni IS NOT NULL AND LIIDCap ='{sCapituloIN}' " // 30/11/2023 . Se vacían de Capítulo y Descompuesto en el Budget
                        + $@" AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='{sObraIN}' "
                        + $@" AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '{sPresu}'))"
                        + $@"HAVING SUM(LIArtUni) <> 0) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtPc * LIArtUni * -1) AS Precio "
                        + $@" FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod "
                        + $@" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '{sPresu}') "
                        + $@" WHERE LIIOObr = '{sObraIN}' AND LIIOTPre = '{sPresu}' AND LIIOCost = 'OB' AND LIOUCod = '{sUnitario}'  AND LIIntFec "
                        + $@"BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND LIArtPc IS NOT NULL "
                        + $@" AND LIArtUni IS NOT NULL AND LIIOCap ='{sCapituloIN}' " // 30/11/2023 . Se vacían de Capítulo y Descompuesto en el Budget
                        + $@" AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='{sObraIN}' "
                        + $@" AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '{sPresu}'))"
                        + $@"HAVING SUM(LIArtUni) <> 0) ) "// 03/04/2024 Se añade condición para no obtener 0 . 
                + $@"HAVING SUM(Numero) <> 0 ";

            // Lavado y devolución del DataTable
            objBBDD.CargarDataTable(dtAux, strSQL);
            // Callers find the result by this table name; both overloads set the same name.
            dtAux.TableName = "UnidadesPrecio";
            return dtAux;
        }

        /// <summary>
        /// Datatable de unidades y precios MAO medios de todos los artículos de una unidad de obra
        /// </summary>
        /// <param name="sUnitario">Unidad de obra. input </param>
        ///  <param name="sObraIN">Codigo de obra. input </param>
        /// <param name="sCapituloIN">Código de capítulo. input </param>
        /// <param name="sDescompIN">Código de Descompuesto. input </param>
        /// <param name="objDateTimeInicio">Fecha inicial del período de consulta. input </param>
        /// <param name="objDateTimeFin">Fecha final del período de consulta. input </param>
        ///  <param name="objBBDD">Objeto BBDD de conexión a BBDD. input </param>
        /// <returns>DataTable de unidades y precios</returns>
        public static DataTable dtUnidadesPrecioMedioMAO
           (string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            DataTable dtAux = new DataTable();

            // Same production budget lookup as in the overload without a breakdown item; it must
            // come before the escaping below.
            string sPresu = ObraPres.PresuProduccion(sObraIN, objBBDD);

            sUnitario = EscaparComillasSQL(sUnitario);
            sObraIN = EscaparComillasSQL(sObraIN);
            sCapituloIN = EscaparComillasSQL(sCapituloIN);
            // The breakdown item is compared with = in every block, so a NULL here matches no
            // rows.
            sDescompIN = EscaparComillasSQL(sDescompIN);
            sPresu = EscaparComillasSQL(sPresu);

            // Average price is SUM(Precio)/SUM(Numero) over seven blocks rounded to 2 decimals.
            // Example: 10 hours at 20 (200) plus an expense of 50 counted as 1 unit gives 11 units
            // and round(250/11,2) = 22.73. The outer HAVING SUM(Numero) <> 0 stops that division
            // when incoming and outgoing transfers cancel, and the table then comes back with no
            // rows. Unlike the overload without a breakdown item, every block matches the item
            // exactly, so rows with an empty or NULL item are left out here.
            string strSQL = $@" SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM( "
            + $@"(SELECT SUM(PHoras) AS Numero, SUM(PHoras * PHorPrec) AS Precio FROM ParTra WHERE PObra = '{sObraIN}' AND PPres = '{sPresu}' "
                        + $@" AND TRIM(Partra.PCenCos) = 'OB' AND PUniCod = '{sUnitario}' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PCap = '{sCapituloIN}' "
                        + $@" AND PDes = '{sDescompIN}' AND PFech BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)}AND{objBBDD.SQL.TratarFecha(objDateTimeFin)}"
                        + $@" HAVING SUM(PHoras) <> 0 ) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio "
                        + $@" FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) "
                        + $@" WHERE FCGLObr = '{sObraIN}' AND FCGLCosto = 'OB' AND ParUniCod = '{sUnitario}' AND FCGFec BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} "
                        + $@" AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND FCGLCap ='{sCapituloIN}' AND FCGLDes = '{sDescompIN}' "
                        + $@"AND FCGLCodArt <> ' '  AND FCGLCodArt IS NOT NULL "
                        + $@"AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND ParUnit.ParUniTip = 'MAO' "
                        + $@"AND ParUnit.TPreCod = '{sPresu}' HAVING SUM(FCGLUni) <> 0 ) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio "
                        + $@" FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) "
                        + $@" WHERE FCGLObr = '{sObraIN}' AND FCGLCosto = 'OB' AND ParUniCod = '{sUnitario}' AND FCGFec BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} "
                        + $@" AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND FCGLCap ='{sCapituloIN}' AND FCGLDes = '{sDescompIN}' "
                        + $@" AND (FCGLCodArt = ' '  OR FCGLCodArt IS NULL) "
                        + $@"AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND ParUnit.ParUniTip = 'MAO' "
                        + $@"AND ParUnit.TPreCod = '{sPresu}' HAVING SUM(FCGLBasI) <> 0 ) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT 1 AS Numero, SUM(GILImp) AS Precio "
                        + $@" FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) "
                        + $@" WHERE GILObr = '{sObraIN}' AND GilDes = '{sDescompIN}' AND GILTip = 'G'  "
                        + $@" AND GILCosto = 'OB' AND GilUCod = '{sUnitario}' AND GILFech BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} "
                        + $@"AND GILImp IS NOT NULL AND GILCap ='{sCapituloIN}' AND ParUnit.ParUniTip = 'MAO' "
                        + $@"AND ParUnit.TPreCod = '{sPresu}' HAVING SUM(GILImp) <> 0 ) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio "
                        + $@" FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) "
                        + $@" WHERE GILObr = '{sObraIN}' AND GilDes = '{sDescompIN}' AND GILTip = 'I'  "
                        + $@" AND GILCosto = 'OB' AND GilUCod = '{sUnitario}' AND GILFech BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} "
                        + $@"AND GILImp IS NOT NULL AND GILCap ='{sCapituloIN}' AND ParUnit.ParUniTip = 'MAO' "
                        + $@"AND ParUnit.TPreCod = '{sPresu}' HAVING SUM(GILImp) <> 0 ) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT SUM(LIArtUni) AS Numero, SUM(LIArtPc * LIArtUni) AS Precio "
                        + $@" FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) "
                        + $@" WHERE LIIDObr = '{sObraIN}' AND LIIDTPre = '{sPresu}' AND LIIDDCod = '{sDescompIN}' AND LIIDCost = 'OB' "
                        + $@"AND LIDUCod = '{sUnitario}'  AND LIIntFec "
                        + $@"BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND LIArtPc IS NOT NULL "
                        + $@"AND LIArtUni IS NOT NULL AND LIIDCap ='{sCapituloIN}'  AND ParUnit.ParUniTip = 'MAO' "
                        + $@"AND ParUnit.TPreCod = '{sPresu}' HAVING SUM(LIArtUni) <> 0 ) UNION ALL " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@" (SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtPc * LIArtUni * -1) AS Precio "
                        + $@" FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) "
                        + $@" WHERE LIIOObr = '{sObraIN}' AND LIIOTPre = '{sPresu}' AND LIIODCod = '{sDescompIN}' AND LIIOCost = 'OB' "
                        + $@"AND LIOUCod = '{sUnitario}'  AND LIIntFec "
                        + $@"BETWEEN {objBBDD.SQL.TratarFecha(objDateTimeInicio)} AND {objBBDD.SQL.TratarFecha(objDateTimeFin)} AND LIArtPc IS NOT NULL "
                        + $@"AND LIArtUni IS NOT NULL AND LIIOCap ='{sCapituloIN}'  AND ParUnit.ParUniTip = 'MAO' "
                        + $@"AND ParUnit.TPreCod = '{sPresu}' HAVING SUM(LIArtUni) <> 0 ) ) " // 03/04/2024 Se añade condición para no obtener 0 . 
                + $@"HAVING SUM(Numero) <> 0 ";

            // Lavado y devolución del DataTable
            objBBDD.CargarDataTable(dtAux, strSQL);
            // Same table name as in the other overload, so callers can treat both results alike.
            dtAux.TableName = "UnidadesPrecio";
            return dtAux;
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Duplica las comillas simples de un valor que se inserta como literal en una sentencia SQL
        /// </summary>
        /// <param name="sValor">Valor a tratar. input </param>
        /// <returns>Valor con las comillas simples duplicadas</returns>
        private static string EscaparComillasSQL(string sValor)
        {
            // A null value stays null, and the interpolation then writes it as an empty string
            // inside the quotes. Doubling the quote keeps a value that holds a quote inside its
            // own SQL literal.
            return sValor?.Replace("'", "''");
        }
        #endregion

    }
}
