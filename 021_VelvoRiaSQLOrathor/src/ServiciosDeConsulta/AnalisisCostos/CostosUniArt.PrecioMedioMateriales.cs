/*
 * Computes, for one unitario of an obra, the total quantity and the average unit price of its
 * machinery (MAQ) or material (MAT) costs between two dates, each through one SQL statement run on
 * the given BBDD object. Both methods first look up the obra's production budget id with
 * ObraPres.PresuProduccion. They then pass the text values through TextoSQL and splice them, with
 * dates formatted by TratarFecha, into a UNION ALL of single-row aggregates over PartesI1,
 * CosFaol, CosGiol and IntArt1. Each branch adds a quantity and a cost, and the outer select
 * divides the summed cost by the summed quantity. The MAQ method filters by one capítulo and
 * descompuesto, while the MAT method accepts any capítulo and descompuesto that exist in the
 * budget.
 */
using System;
using System.Data;
using VelvoRia.SQLOrathor.Tablas;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
	public partial class CostosUniArt
	{

        //Este método devuelve el número de artículos y el precio medio de las máquinas de un unitario, capítulo y descompuesto entre dos fechas.
        public static DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BasesDatos.BBDD objBBDD)
		{
			// Starts empty and is filled by CargarDataTable; its columns NumArticulos and
			// PrecioArticulo come from the aliases of the outer SELECT.
			DataTable objDataTable = new DataTable();
            // The budget id is looked up with sObraIN before TextoSQL touches it, so the lookup
            // receives the value exactly as the caller passed it. The id then filters every branch
            // of the query: PIPres in PartesI1, ParUnit.TPreCod in the joined branches, and
            // LIIDTPre or LIIOTPre in IntArt1.
            string sTPreID = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Every value that is placed between quotes in the SQL text goes through TextoSQL
            // first, including the budget id read from the database above; any value added to the
            // query later needs the same step before it is concatenated.
            sUnitario = TextoSQL(sUnitario);
            sObraIN = TextoSQL(sObraIN);
            // Capítulo and descompuesto are compared with plain equality in all seven branches, so
            // rows where those columns are null never match. None of the values is trimmed; only
            // the PartesI1 cost centre goes through TRIM before it is compared with OB.
            sCapituloIN = TextoSQL(sCapituloIN);
            sDescompIN = TextoSQL(sDescompIN);
            sTPreID = TextoSQL(sTPreID);

            // A UNION ALL of seven aggregates without GROUP BY. Each one yields a single row, and
            // its HAVING drops that row when the source has no matching lines or sums to zero, so
            // empty sources add nothing rather than a null row. PartesI1 adds its hours and hours
            // times hourly price; the other six join ParUnit and keep only MAQ units of the
            // budget. Example: 10 hours costing 200, 5 articles costing 100 and a G amount of 36
            // give NumArticulos 16 and PrecioArticulo round(336/16,2) = 21.
            string sInstruccionSQL =
                //Las horas de PartesI1 del unitario, capítulo y descompuesto
                " SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM(" +
                " (SELECT SUM(PIHoras) AS Numero, SUM(PIHoras * PIHorPrec) AS Precio FROM PartesI1 " +
                " WHERE PIObra = '" + sObraIN + "' AND PIPres = '" + sTPreID + "' AND PIUniCod = '" + sUnitario + "' " +
                " AND TRIM(PICenCos) = 'OB' AND PICap ='" + sCapituloIN + "' AND PIDes = '" + sDescompIN + "' AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL " +
                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " HAVING SUM(PIHoras) <> 0 ) " +
                " UNION ALL " +
                //Todos los artículos que son en CosFaol con artículo
                " (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio " +
                " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) " +
                " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND ParUniCod = '" + sUnitario + "' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCap ='" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' " +
                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                " AND ParUnit.ParUniTip = 'MAQ' " +
                " AND ParUnit.TPreCod = '" + sTPreID + "' " +
                " HAVING SUM(FCGLUni) <> 0 ) " +
                " UNION ALL " +
                //Todos los importes que son en CosFaol sin artículo
                " (SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio " +
                " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) " +
                " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' AND ParUniCod = '" + sUnitario + "' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCap ='" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' " +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTPreID + "' " +
                " HAVING SUM(FCGLBasI) <> 0 ) " +
                " UNION ALL " +
                //Todos los importes que son en CosGiol, donde el tipo es G.
                " (SELECT 1 AS Numero, SUM(GILImp) AS Precio " +
                " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) " +
                " WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "' " + 
                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILImp IS NOT NULL AND GILCap ='" + sCapituloIN + "' " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTPreID + "' " +
                " HAVING SUM(GILImp) <> 0 ) " +
                " UNION ALL " +
                //Todos los importes que son en CosGiol, donde el tipo es I. Son negativos.
                " (SELECT 1 AS Numero, SUM(GILImp * -1) AS Precio " +
                " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) " +
                " WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod = '" + sUnitario + "' " + 
                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILImp IS NOT NULL AND GILCap ='" + sCapituloIN + "' " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTPreID + "' " +
                " HAVING SUM(GILImp) <> 0 ) " +
                " UNION ALL " +
                //Todos los articulos que son en IntArt1 con la obra como destino
                " (SELECT SUM(LIArtUni) AS Numero, SUM(LIArtPc * LIArtUni) AS Precio " +
                " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) " +
                " WHERE LIIDObr = '" + sObraIN + "' AND LIIDTPre = '" + sTPreID + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB' AND LIDUCod = '" + sUnitario + "' " +
                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap ='" + sCapituloIN + "' " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTPreID + "' " +
                " HAVING SUM(LIArtUni) <> 0 ) " +
                " UNION ALL " +
                //Todos los articulos que son en IntArt1 con la obra como origen. Son negativos.
                " (SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtPc * LIArtUni * -1) AS Precio " +
                " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) " +
                " WHERE LIIOObr = '" + sObraIN + "' AND LIIOTPre = '" + sTPreID + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCost = 'OB' AND LIOUCod = '" + sUnitario + "' " +
                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap ='" + sCapituloIN + "' " +
                " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" + sTPreID + "' " +
                " HAVING SUM(LIArtUni) <> 0 ) " +
                ") HAVING SUM(Numero) <> 0 ";

			objBBDD.CargarDataTable(objDataTable, sInstruccionSQL);

			// Named UnidadesPrecio, while the MAT method names its table Materiales, so the two
			// results can be told apart by name.
			objDataTable.TableName = "UnidadesPrecio";

			// Holds one row when the summed Numero is not zero. If no branch produced a row,
			// SUM(Numero) is null and the outer HAVING drops the group. A total that cancels to
			// zero is dropped the same way, so callers get an empty table rather than a null or
			// infinite price.
			return objDataTable;
		}
		
	    //Este método devuelve el número de artículos y el precio medio de los materiales de un unitario entre dos fechas.
	    public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BasesDatos.BBDD objBBDD)
		{
			// Filled by CargarDataTable with the same two columns, NumArticulos and
			// PrecioArticulo, as the MAQ result.
			DataTable objDataTable = new DataTable();
			// Looked up before sObraIN goes through TextoSQL, as in the MAQ method. This method
			// takes no capítulo or descompuesto, so the budget id is also what limits those codes,
			// through the CAPITULO and Descomp subqueries.
			string sTPreID = ObraPres.PresuProduccion(sObraIN, objBBDD);

			// Only these three values are placed between quotes in the SQL text, so only they go
			// through TextoSQL. sObraIN also feeds every CAPITULO and Descomp subquery, so all of
			// them see the same processed value.
			sUnitario = TextoSQL(sUnitario);
			sObraIN = TextoSQL(sObraIN);
			sTPreID = TextoSQL(sTPreID);
			
	      // Twelve branches, in pairs over six sources: CosFaol lines with and without an article,
	      // CosGiol amounts of type G and of type I, and IntArt1 lines with the obra as
	      // destination and as origin. The first branch of each pair joins ParUnit on type MAT and
	      // the budget. The second keeps units with no ParUnit entry for the obra and budget, so
	      // unregistered units also count as materials. A row passing the join fails the NOT IN,
	      // so no row is counted twice. PartesI1 is not read here.
	      string sInstruccionSQL =
                " SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM( " +
	            //Todos los artículos que son en CosFaol con artículo y unidad de tipo MAT
	            " (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio " +
	            " FROM CosFaol " +
	            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreID + "') " +
	            " WHERE " +
	            "  FCGLObr = '" + sObraIN +"' AND FCGLCodUni = '" + sUnitario + "' AND FCGLCosto = 'OB' " + 
	            " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
	            " AND FCGLCap NOT LIKE '#%' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
	            " AND FCGLUni IS NOT NULL " +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "'))"+
                " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreID + "')) "+
	            " AND FCGLPrec IS NOT NULL " +
	            " HAVING SUM(FCGLUni)<> 0 ) " +
	            " UNION ALL " +
	            //Todos los artículos que son en CosFaol con artículo y cuya unidad no está en ParUnit
	            " (SELECT SUM(FCGLUni) AS Numero, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Precio " +
	            " FROM CosFaol  " +
	            " WHERE " +
	            "  FCGLObr = '" + sObraIN +"' AND FCGLCosto = 'OB' " + 
	            " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
	            " AND FCGLCap NOT LIKE '#%' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
	            " AND FCGLUni IS NOT NULL " +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "'))" +
                " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
	            " AND FCGLPrec IS NOT NULL " +
	            " AND FCGLCodUni = '" + sUnitario + "' " +
                " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '"+  sTPreID + "') "+
		        " HAVING SUM(FCGLUni)<> 0 ) " +
	            " UNION ALL " +
	            //Todos los importes que son en CosFaol sin artículo y con unidad de tipo MAT
	            " (SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio " +
	            " FROM CosFaol " +
	            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreID + "') " +
	            " WHERE " +
	            "  FCGLObr = '" + sObraIN +"' AND FCGLCosto = 'OB' AND FCGLCodUni = '" + sUnitario + "' "+
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
	            " AND FCGLCap NOT LIKE '#%' " +
	            " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
	            " AND FCGLUni IS NOT NULL " +
                " AND FCGLPrec IS NOT NULL " +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "'))" +
                " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
		        " HAVING SUM(FCGLBasI)<> 0) " +
	            " UNION ALL " +
	            //Todos los importes que son en CosFaol sin artículo y cuya unidad no está en ParUnit
	            " (SELECT 1 AS Numero, SUM(FCGLBasI) AS Precio " +
	            " FROM CosFaol  " +
	            " WHERE " +
	            "  FCGLObr = '" + sObraIN +"' AND FCGLCosto = 'OB' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
	            " AND FCGLCap NOT LIKE '#%' " +
	            " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL " +
	            " AND FCGLPrec IS NOT NULL " +
                " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
	            " AND FCGLCodUni = '" + sUnitario + "' " +
                " AND FCGLCodUni NOT IN ( Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '"+  sTPreID + "') "+
		        " HAVING SUM(FCGLBasI)<> 0) " +
	            " UNION ALL " +
	            //Todos los importes que son en CosGiol con GILTip G y unidad de tipo MAT
	            " (SELECT 1 AS Numero, SUM(GILImp) AS Precio  " +
	            " FROM CosGiol " +
	            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreID + "') " +
	            " WHERE " +
	            "  GILObr = '" + sObraIN +"' AND GILTip = 'G' AND GILCosto = 'OB' AND GILUCod = '" + sUnitario + "' " +
 	            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "'))" +
                " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreID + "'))" +
                " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' " +
	            " HAVING SUM(GILImp)<> 0) " +
	            " UNION ALL " +
	            //Todos los importes que son en CosGiol con GILTip G y cuya unidad no está en ParUnit
	            " (SELECT 1 AS Numero, SUM(GILImp) AS Precio " +
	            " FROM CosGiol " +
	            " WHERE " +
	            "  GILObr = '" + sObraIN +"' AND GILTip = 'G' AND GILCosto = 'OB' AND GILUCod = '" + sUnitario + "' " +
 	            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' AND GILUCod <> ' ' AND GILUCod IS NOT NULL " +
                " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreID + "'))" +
                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPreID + "') " +
		        " HAVING SUM(GILImp)<> 0) " +
	            " UNION ALL " +
	            //Todos los importes que son en CosGiol con GILTip I y unidad de tipo MAT. Son negativos.
	            " (SELECT 1 AS Numero, SUM(GILImp) * -1 AS Precio " +
	            " FROM CosGiol " +
	            " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreID + "') " +
	            " WHERE " +
	            "  GILObr = '" + sObraIN +"' AND GILTip = 'I' AND GILCosto = 'OB' AND GILUCod = '" + sUnitario + "' " +
 	            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
	            " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' " +
		        " HAVING SUM(GILImp)<> 0 ) " +
	            " UNION ALL " +
	            //Todos los importes que son en CosGiol con GILTip I y cuya unidad no está en ParUnit. Son negativos.
	            " (SELECT 1 AS Numero, SUM(GILImp) * -1 AS Precio " +
	            " FROM CosGiol " +
	            " WHERE " +
	            "  GILObr = '" + sObraIN +"' AND GILTip = 'I' AND GILCosto = 'OB' AND GILUCod = '" + sUnitario + "' " +
 	            " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' AND GILUCod <> ' ' AND GILUCod IS NOT NULL " +
                " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sTPreID + "') " +
		        " HAVING SUM(GILImp)<> 0) " +
	            " UNION ALL " +
	            //Todos los artículos que son en IntArt1 con la obra como destino y unidad de tipo MAT
	            " (SELECT SUM(LIArtUni) AS Numero, SUM(LIArtUni * LIArtPC) AS Precio " +
	            " FROM IntArt1 " +
 	            " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreID + "') " +
	            " WHERE " +
	            " LIIDObr = '" + sObraIN + "' " +
	            " AND LIIDCost = 'OB' " +
                " AND LIIDTPre = '" + sTPreID + "' " +
	            " AND LIDUCod = '" + sUnitario + "' " +
	            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
	            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
	            " AND LIIDCap NOT LIKE '#%' " +
	            " HAVING SUM(LIArtUni)<> 0) " +
	            " UNION ALL " +
	            //Todos los artículos que son en IntArt1 con la obra como destino y cuya unidad no está en ParUnit
	            " (SELECT SUM(LIArtUni) AS Numero, SUM(LIArtUni * LIArtPC) AS Precio " +
	            " FROM IntArt1 " +
	            " WHERE " +
	            " LIIDObr = '" + sObraIN + "' " +
	            " AND LIIDCost = 'OB' " +
                " AND LIIDTPre = '" + sTPreID + "' " +
	            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
	            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%' AND LIDUCod = '" + sUnitario + "' " +
                " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
                " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + sTPreID + "') " +
                " HAVING SUM(LIArtUni)<> 0) " +
	            " UNION ALL " +
	            //Todos los artículos que son en IntArt1 con la obra como origen y unidad de tipo MAT. Son negativos.
	            " (SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtUni * LIArtPC * (-1)) AS Precio " +
	            " FROM IntArt1 " +
 	            " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreID + "') " +
	            " WHERE " +
	            " LIIOObr = '" + sObraIN + "' " +
	            " AND LIIOCost = 'OB' " +
                " AND LIIOTPre = '" + sTPreID + "' " +
	            " AND LIOUCod = '" + sUnitario + "' " +
	            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
	            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
	            " AND LIIOCap NOT LIKE '#%' " +
		        " HAVING SUM(LIArtUni)<> 0) " +
	            " UNION ALL " +
	            //Todos los artículos que son en IntArt1 con la obra como origen y cuya unidad no está en ParUnit. Son negativos.
	            " (SELECT SUM(LIArtUni * -1) AS Numero, SUM(LIArtUni * LIArtPC * (-1)) AS Precio " +
	            " FROM IntArt1  " +
	            " WHERE " +
	            " LIIOObr = '" + sObraIN + "' " +
	            " AND LIIOCost = 'OB' " +
                " AND LIIOTPre = '" + sTPreID + "' " +
	            " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
	            " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%' AND LIOUCod = '" + sUnitario + "' " +
                " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in " +
                " (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sTPreID + "')) " +
                " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod IN " +
                " (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreID + "')) " +
                " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + sTPreID + "') " +
	            " HAVING SUM(LIArtUni)<> 0)  "+
                ") HAVING SUM(Numero) <> 0 ";

			objBBDD.CargarDataTable(objDataTable, sInstruccionSQL);

			// Named Materiales, which keeps it distinct from the UnidadesPrecio name of the MAQ
			// result.
			objDataTable.TableName = "Materiales";

			// Same shape as the MAQ result: one row with NumArticulos and the total cost divided
			// by the total quantity, rounded to two decimals, or no row when quantities cancel out
			// or nothing matched. Example: 8 units costing 40 arriving with the obra as
			// destination and 3 costing 15 leaving with it as origin give 5 units, cost 25 and
			// price 5.
			return objDataTable;
		}
	}
}
