/*
 * Builds the detail of actual labour costs for one obra and unit code between two dates: rows
 * whose unit is typed 'MAO' in ParUnit, or worker hours with cost centre 'OB'. There are two
 * overloads, and the second also limits the rows to one chapter. Each overload first looks up the
 * production budget code, then passes every text value through EscaparValorSQL and builds seven
 * SELECT statements over worker time sheets, CosFaol lines, CosGiol lines and Intart1 transfers.
 * All seven load into one DataTable named "CostoReal". Credit-type sources are negated, so a sum
 * of Importe subtracts them.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    public partial class CostosUniArt
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: A'B becomes
        /// A''B. A null input returns null, and C# concatenation turns that into an empty string,
        /// giving '' in the SQL text.
        /// </summary>
        private static string EscaparValorSQL(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Overload without a chapter filter. Chapters are limited instead to those in CAPITULO for
        /// this obra and budget, and chapter codes starting with '#' are left out.
        /// </summary>
        public static DataTable dtCostosRealesMAO(string sObraIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // The budget lookup receives the raw obra code because escaping only happens after
            // this call. Its result filters every query below, through PPres, TPreCod or
            // ParUnit.TPreCod.
            string strTPres = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
            strTPres = EscaparValorSQL(strTPres);
            sObraIN = EscaparValorSQL(sObraIN);
            sUnitario = EscaparValorSQL(sUnitario);
            DataTable dtResultado = new DataTable();
            string strSQLTReales;
            string strSQLCostosAdicionales;
            string strSQLGastosObra;
            string strSQLIntermediacionObra;
            string strSQLExtraOferta;
            string strSQLPresupuesto;
            string strSQLIntermediacionExtraOferta;

            // Worker hours from ParTra joined to Trabajad. Nombre is built by trimming and joining
            // the three name parts with spaces, Descuento is fixed at 0 and Importe is hours times
            // hourly price.
            strSQLTReales = "SELECT Partra.Pfech as Pfech, Partra.TraOrden as TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre,  Partra.Pcomen as Pcomen, Partra.PHoras as PHoras, Partra.PHorPrec as PHorPrec, 0 as Descuento, (PHorPrec * PHoras) AS Importe, PContLin as PContLin FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' AND TRIM(Partra.PCenCos) = 'OB' AND PPres = '" + strTPres + "' ";
            // BETWEEN includes both end dates. The date literals come from TratarFecha, so their
            // format follows the database behind objBBDD.
            strSQLTReales += " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // Rows with zero hours are dropped. A blank or null chapter is accepted, and so is a
            // blank or null decomposition. A non-blank PDES must exist in Descomp under the same
            // chapter as this ParTra row, tied through Descomp.CapCod = Partra.PCap.
            strSQLTReales += " AND PHoras != 0 AND PHorPrec IS NOT NULL AND Partra.PUniCod = '" + sUnitario + "' AND (PCap IS NULL OR PCap NOT LIKE '#%') AND (PCap IS NULL OR PCap = ' ' OR PCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + strTPres + "')) AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // CosFaol lines linked to a 'MAO' unit of this budget. Importe applies FCGLDto as a
            // percentage: 10 units at 20 with 15 discount gives 200 - (200 * 15 / 100) = 170.
            strSQLCostosAdicionales = "SELECT FCGFec as Pfech, null as TraOrden, ' ' as Nombre, FCGLConc as Pcomen, FCGLUni as PHoras, FCGLPrec as PHorPrec, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGLCON as PContLin  FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "') WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "'  AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // This query requires a non-blank, non-null FCGLCodArt, and the next one requires a
            // blank or null one. A CosFaol line can therefore satisfy at most one of the two
            // queries and is never counted twice.
            strSQLCostosAdicionales += " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + strTPres + "')) AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // CosFaol lines without an article. They are reported as one unit priced at FCGLBasI,
            // so PHoras * PHorPrec still equals Importe. Lines whose FCGLBasI is 0 are skipped.
            strSQLGastosObra = "SELECT FCGFec as Pfech, null as TraOrden, ' ' as Nombre, FCGLConc as Pcomen, 1 as PHoras, FCGLBasI as PHorPrec, 0 as Descuento, FCGLBasI as Importe, FCGLCON as PContLin  FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "') WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' AND FCGLBasI != 0 AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLGastosObra += " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + strTPres + "')) AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // CosGiol lines of type 'G' are added with their amount unchanged, as one unit at
            // GILImp.
            strSQLIntermediacionObra = "SELECT GILFech as Pfech, null as TraOrden, ' ' as Nombre, GilConce as Pcomen, 1 as PHoras, GILImp as PHorPrec, 0 as Descuento, GilImp as Importe, GiCont as PContLin  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "')  WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLIntermediacionObra += " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT LIKE '#%') AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + strTPres + "')) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // CosGiol lines of type 'I' have the same shape as the 'G' query, but price and
            // Importe are multiplied by -1. A GILImp of 50 therefore yields PHorPrec -50 and
            // Importe -50.
            strSQLIntermediacionExtraOferta = "SELECT GILFech as Pfech, null as TraOrden, ' ' as Nombre, GilConce as Pcomen, 1 as PHoras, (GILImp * -1) as PHorPrec, 0 as Descuento, (GilImp * -1) as Importe, GiCont as PContLin  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "')  WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLIntermediacionExtraOferta += " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT LIKE '#%') AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + strTPres + "')) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + strTPres + "'))";

            strSQLPresupuesto = "SELECT LIIntFec as Pfech, null as TraOrden, ' ' as Nombre, ' ' as Pcomen, LIArtUni as PHoras, LIArtPc as PHorPrec, 0 as Descuento, (LIArtPc * LIArtUni) as Importe, IntCod as PContLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod  AND ParUnit.ParUniTip = 'MAO' AND Intart1.LIIDTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + strTPres + "')  WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' AND LIDUCod = '" + sUnitario + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLPresupuesto += " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIDCap IS NULL OR LIIDCap NOT LIKE '#%') AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + strTPres + "')) AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + strTPres + "'))";

            strSQLExtraOferta = "SELECT LIIntFec as Pfech, null as TraOrden, ' ' as Nombre, ' ' as Pcomen, (LIArtUni * -1) as PHoras, LIArtPc as PHorPrec, 0 as Descuento, (LIArtPc * LIArtUni * -1) as Importe, IntCod as PContLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod  AND ParUnit.ParUniTip = 'MAO' AND Intart1.LIIOTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + strTPres + "')  WHERE LIIOObr = '" + sObraIN + "' AND LIIOCost = 'OB' AND LIOUCod = '" + sUnitario + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLExtraOferta += " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIOCap IS NULL OR LIIOCap NOT LIKE '#%') AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + strTPres + "')) AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // Every query loads into the same dtResultado. This is why all seven SELECTs project
            // Pfech, TraOrden, Nombre, Pcomen, PHoras, PHorPrec, Descuento, Importe and PContLin
            // in that order, with the same aliases. Changing one projection means changing all of
            // them, in both overloads.
            objBBDD.CargarDataTable(dtResultado, strSQLTReales);
            objBBDD.CargarDataTable(dtResultado, strSQLCostosAdicionales);
            objBBDD.CargarDataTable(dtResultado, strSQLGastosObra);
            objBBDD.CargarDataTable(dtResultado, strSQLIntermediacionObra);
            objBBDD.CargarDataTable(dtResultado, strSQLIntermediacionExtraOferta);
            objBBDD.CargarDataTable(dtResultado, strSQLPresupuesto);
            objBBDD.CargarDataTable(dtResultado, strSQLExtraOferta);

            // Callers receive the table under the name "CostoReal" from both overloads.
            dtResultado.TableName = "CostoReal";
            return dtResultado;
        }
        /// <summary>
        /// Chapter-specific overload. Each source is filtered by an exact match on its chapter
        /// column, not by the CAPITULO subquery and the '#' exclusion. The decomposition check
        /// against Descomp keeps the same form as in the first overload.
        /// </summary>
        public static DataTable dtCostosRealesMAO(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // As in the first overload, the budget code is looked up before sObraIN is escaped.
            // The chapter code is escaped along with the other inputs.
            string strTPres = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
            strTPres = EscaparValorSQL(strTPres);
            sObraIN = EscaparValorSQL(sObraIN);
            sCapituloIN = EscaparValorSQL(sCapituloIN);
            sUnitario = EscaparValorSQL(sUnitario);
            DataTable dtResultado = new DataTable();
            string strSQLTReales;
            string strSQLCostosAdicionales;
            string strSQLGastosObra;
            string strSQLIntermediacionObra;
            string strSQLExtraOferta;
            string strSQLPresupuesto;
            string strSQLIntermediacionExtraOferta;

            // PCap must equal the requested chapter. Because of that, a ParTra row with a null or
            // blank chapter does not appear here.
            strSQLTReales = " SELECT Partra.Pfech as Pfech, Partra.TraOrden as TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen as Pcomen, Partra.PHoras as PHoras, Partra.PHorPrec as PHorPrec, 0 as Descuento, (PHorPrec * PHoras) AS Importe, PContLin   FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "' AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' ";
            strSQLTReales += " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // This overload requires PHoras IS NOT NULL, whereas the first requires PHoras != 0.
            // Rows with zero hours are therefore returned here, with Importe 0.
            strSQLTReales += " AND Partra.PUniCod = '" + sUnitario + "' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PPres = '" + strTPres + "' AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + strTPres + "'))";

            strSQLCostosAdicionales = "SELECT FCGFec as Pfech, null as TraOrden, ' ' as Nombre, FCGLConc as Pcomen, FCGLUni as PHoras, FCGLPrec  as PHorPrec, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGLCON as PContLin  FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "') WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // The chapter equality replaces the first overload's '#' and CAPITULO conditions. The
            // article split against the following query is kept, so each CosFaol line still lands
            // in at most one of the two.
            strSQLCostosAdicionales += " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL  AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // Same one-unit, FCGLBasI form as the first overload's GastosObra, including skipping
            // lines where FCGLBasI is 0.
            strSQLGastosObra = "SELECT FCGFec as Pfech, null as TraOrden, ' ' as Nombre, FCGLConc as Pcomen, 1 as PHoras, FCGLBasI as PHorPrec, 0 as Descuento, FCGLBasI as Importe, FCGLCON as PContLin   FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "') WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' AND FCGLBasI != 0 AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLGastosObra += " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // The unit code condition for CosGiol is applied in the continuation line, next to the
            // chapter condition.
            strSQLIntermediacionObra = "SELECT GILFech as Pfech, null as TraOrden, ' ' as Nombre, GilConce as Pcomen, 1 as PHoras, GILImp as PHorPrec, 0 as Descuento, GilImp as Importe, GiCont as PContLin  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "') WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLIntermediacionObra += " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND GilUCod = '" + sUnitario + "' AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // Type 'I' lines are negated exactly as in the first overload, restricted to the
            // requested chapter and unit.
            strSQLIntermediacionExtraOferta = "SELECT GILFech as Pfech, null as TraOrden, ' ' as Nombre, GilConce as Pcomen, 1 as PHoras, (GILImp * -1) as PHorPrec, 0 as Descuento, (GilImp * -1) as Importe, GiCont as PContLin  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strTPres + "') WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLIntermediacionExtraOferta += " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND GilUCod = '" + sUnitario + "' AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // Positive Intart1 amounts through the LIID* columns, with the join also matching
            // LIIDTPre against the budget code.
            strSQLPresupuesto = "SELECT LIIntFec as Pfech, null as TraOrden, ' ' as Nombre, ' ' as Pcomen, LIArtUni as PHoras, LIArtPc as PHorPrec, 0 as Descuento, (LIArtPc * LIArtUni) as Importe, IntCod as PContLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '" + strTPres + "') WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' AND LIDUCod = '" + sUnitario + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLPresupuesto += " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "' AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // Negated Intart1 amounts through the LIIO* columns: units and Importe are multiplied
            // by -1, and the price is left as it is.
            strSQLExtraOferta = "SELECT LIIntFec as Pfech, null as TraOrden, ' ' as Nombre, ' ' as Pcomen, (LIArtUni * -1) as PHoras, LIArtPc as PHorPrec, 0 as Descuento, (LIArtPc * LIArtUni * -1) as Importe, IntCod as PContLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" + strTPres + "') WHERE LIIOObr = '" + sObraIN + "' AND LIIOCost = 'OB' AND LIOUCod = '" + sUnitario + "' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            strSQLExtraOferta += " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "' AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + strTPres + "'))";

            // The seven queries load in the same order as in the first overload, so both overloads
            // fill rows in matching sequence.
            objBBDD.CargarDataTable(dtResultado, strSQLTReales);
            objBBDD.CargarDataTable(dtResultado, strSQLCostosAdicionales);
            objBBDD.CargarDataTable(dtResultado, strSQLGastosObra);
            objBBDD.CargarDataTable(dtResultado, strSQLIntermediacionObra);
            objBBDD.CargarDataTable(dtResultado, strSQLIntermediacionExtraOferta);
            objBBDD.CargarDataTable(dtResultado, strSQLPresupuesto);
            objBBDD.CargarDataTable(dtResultado, strSQLExtraOferta);

            dtResultado.TableName = "CostoReal";
            return dtResultado;
        }
    }
}
