/*
 * Computes an average unit price and total quantity for one machinery unit code on one work, over
 * an inclusive date range, from a single SQL query built as text and run through the given BBDD
 * object. Both overloads first look up the work's production budget code, double single quotes in
 * the text values, and then build a UNION ALL of seven sub-sums. Those sub-sums come from time
 * sheets, invoice lines with and without an article, two kinds of CosGiol entries, and both sides
 * of Intart1 records. The first overload accepts any chapter that is blank or defined for the work
 * and budget, while the second restricts every branch to one chapter code.
 */
using System;
using System.Data;
using System.Data.Odbc;
using Zalvovex.BasesDatos;







namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {
        /// <summary>
        /// Returns a table with at most one row holding NumArticulos (total quantity) and
        /// PrecioArticulo (total cost divided by total quantity, rounded to two decimals), or no
        /// rows when the quantities sum to zero or nothing matches. For example, a time sheet
        /// branch giving Numero 10 and Precio 250, an invoice article branch giving 4 and 180, and
        /// an invoice branch without article giving 1 and 90 add up to 15 and 520, so
        /// PrecioArticulo is 520/15 = 34.67.
        /// </summary>
        public static DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN,
                                                 DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {

            // Starts empty and is filled by CargarDataTable once the query text is complete.
            DataTable dt = new DataTable();
           
            // The budget lookup runs before the quote doubling below, so it receives the work code
            // exactly as passed in; the returned code then filters every branch and the CAPITULO,
            // Descomp and ParUnit lookups.
            string odbPres = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
            // Each text value has its single quotes doubled so it stays inside the quoted SQL
            // literal it is pasted into; a null value skips the replace and is concatenated as
            // empty text.
            if (sUnitario != null) sUnitario = sUnitario.Replace("'", "''");
            if (sObraIN != null) sObraIN = sObraIN.Replace("'", "''");
            if (odbPres != null) odbPres = odbPres.Replace("'", "''");
            string sQuery = " SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM(" +
            " (SELECT SUM(PIHoras) AS Numero, SUM(PIHoras * PIHorPrec) AS Precio FROM PartesI1 " +
            " WHERE PIObra = '" + sObraIN + "' AND PIPres = '" + odbPres + "'" +
            " AND PIUniCod = '" + sUnitario + "' AND TRIM(PICenCos) = 'OB'" +
            " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL" +
            " AND PICap NOT LIKE '#%' " +
            " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND (PICap IS NULL OR PICap = ' ' OR PICap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN +
            "' AND Capitulo.TPreCod = '" + odbPres + "'))" +
            " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(PIHoras) <> 0 ) " +
            "UNION ALL " +
            " (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio  FROM CosFaol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB'" +
            " AND ParUniCod = '" + sUnitario + "'" +
            " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND FCGLCap NOT LIKE '#%'" +
            " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
            " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN +
            "' AND Capitulo.TPreCod = '" + odbPres + "'))" +
            " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
            " HAVING SUM(FCGLUni) <> 0 ) " +
            "UNION ALL " +
            " (SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio  FROM CosFaol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB'" +
            " AND ParUniCod = '" + sUnitario + "'" +
            " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND FCGLCap NOT LIKE '#%' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
            " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN +
            "' AND Capitulo.TPreCod = '" + odbPres + "'))" +
            " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(FCGLBasI) <> 0 ) " +
            "UNION ALL " +
            " (SELECT 1 AS Numero, SUM(GILImp) AS Precio  FROM CosGiol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'" +
            " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN +
            "' AND Capitulo.TPreCod = '" + odbPres + "'))" +
            " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(GILImp) <> 0 ) " +
            "UNION ALL " +
            " (SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio  FROM CosGiol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' " +
            " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN +
            "' AND Capitulo.TPreCod = '" + odbPres + "'))" +
            " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(GILImp) <> 0)  " +
           
             "UNION ALL " +
            " (SELECT SUM(LIArtUni) AS Numero, SUM(LIArtPc * LIArtUni) AS Precio  FROM Intart1" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE LIIDObr = '" + sObraIN + "' AND LIIDTPre = '" + odbPres + "' AND LIIDCost = 'OB' AND LIDUCod = '" + sUnitario + "'" +
            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%' " +
            " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN +
            "' AND Capitulo.TPreCod = '" + odbPres + "'))" +
            " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(LIArtUni) <> 0 ) " +
            "UNION ALL " +
            " (SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtPc * LIArtUni * -1) AS Precio  FROM Intart1" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE LIIOObr = '" + sObraIN + "' AND LIIOTPre = '" + odbPres + "' AND LIIOCost = 'OB' AND LIOUCod = '" + sUnitario + "'" +
            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%' " +
            " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN +
            "' AND Capitulo.TPreCod = '" + odbPres + "'))" +
            " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(LIArtUni) <> 0 )" +
            " ) HAVING SUM(Numero) <> 0 ";
            // Runs the finished query and loads its result into dt; nothing is cached, so every
            // call queries the database again.
            objBBDD.CargarDataTable(dt, sQuery);
            // Both overloads give the result the same name, so callers receive the same table
            // shape from either one.
            dt.TableName = "UnidadesPrecio";
            return dt;
        }
        /// <summary>
        /// Same average as the overload without a chapter, except that each branch keeps only rows
        /// whose chapter column equals sCapituloIN exactly. This replaces both the '#' exclusion
        /// and the CAPITULO membership check, so blank or NULL chapters are no longer accepted. The
        /// Descomp check on the decomposition code still applies and is tied to the row's own
        /// chapter, which here is always sCapituloIN.
        /// </summary>
        public static DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN,string sCapituloIN,
                                                  DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {

            DataTable dt = new DataTable();
            // Only the work code decides the budget; the chapter takes no part in choosing it.
            string odbPres = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
            if (sUnitario != null) sUnitario = sUnitario.Replace("'", "''");
            if (sObraIN != null) sObraIN = sObraIN.Replace("'", "''");
            // The chapter code is pasted into all seven branches, so it gets the same quote
            // doubling as the other text values.
            if (sCapituloIN != null) sCapituloIN = sCapituloIN.Replace("'", "''");
            if (odbPres != null) odbPres = odbPres.Replace("'", "''");
            // The branch layout, signs, constant Numero of 1 for invoice lines without an article
            // and for CosGiol rows, the per-branch HAVING filters and the outer HAVING guard
            // against division by zero all match the other overload. Only the chapter conditions
            // differ, so any change to how a source is summed has to be made in both query strings
            // to keep the two results consistent.
            string sQuery = " SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM(" +
            " (SELECT SUM(PIHoras) AS Numero, SUM(PIHoras * PIHorPrec) AS Precio FROM PartesI1 " +
            " WHERE PIObra = '" + sObraIN + "' AND PIPres = '" + odbPres + "'" +
            " AND PIUniCod = '" + sUnitario + "' AND TRIM(PICenCos) = 'OB'" +
            " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL AND PICap = '" + sCapituloIN + "'" +
            " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(PIHoras) <> 0 ) " +
            "UNION ALL " +
            " (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio  FROM CosFaol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB'" +
            " AND ParUniCod = '" + sUnitario + "'" +
            " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND FCGLCap ='" + sCapituloIN + "'" +
            " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
            " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
            " HAVING SUM(FCGLUni) <> 0)  " +
            "UNION ALL " +
            " (SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio  FROM CosFaol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB'" +
            " AND ParUniCod = '" + sUnitario + "'" +
            " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND FCGLCap ='" + sCapituloIN + "'" +
            " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
            " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(FCGLBasI) <> 0) " +
            "UNION ALL " +
            " (SELECT 1 AS Numero, SUM(GILImp) AS Precio  FROM CosGiol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND GILImp IS NOT NULL AND GILCap ='" + sCapituloIN + "' " +
            " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(GILImp) <> 0) " +
            " " +
            "UNION ALL " +
            " (SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio  FROM CosGiol" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "'" +
            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND GILImp IS NOT NULL AND GILCap ='" + sCapituloIN + "' " +
            " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(GILImp) <> 0) " +
             "UNION ALL " +
            " (SELECT SUM(LIArtUni) AS Numero, SUM(LIArtPc * LIArtUni) AS Precio  FROM Intart1" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE LIIDObr = '" + sObraIN + "' AND LIIDTPre = '" + odbPres + "' AND LIIDCost = 'OB' AND LIDUCod = '" + sUnitario + "'" +
            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap ='" + sCapituloIN + "' " +
            " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(LIArtUni) <> 0) " +
            "UNION ALL " +
            " (SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtPc * LIArtUni * -1) AS Precio  FROM Intart1" +
            " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
            " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + odbPres + "')" +
            " WHERE LIIOObr = '" + sObraIN + "' AND LIIOTPre = '" + odbPres + "' AND LIIOCost = 'OB' AND LIOUCod = '" + sUnitario + "'" +
            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap ='" + sCapituloIN + "' " +
            " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in " +
            "(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "'" +
            " AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + odbPres + "'" +
            "))" +
            " HAVING SUM(LIArtUni) <> 0)" +
            " ) HAVING SUM(Numero) <> 0 ";
            // Fills dt with either one row of NumArticulos and PrecioArticulo or no rows when the
            // total quantity is zero.
            objBBDD.CargarDataTable(dt, sQuery);
            // Same table name as the other overload, so code reading either result can treat them
            // alike.
            dt.TableName = "UnidadesPrecio";
            return dt;
        }



    }
}
