/*
 * Collects the real cost lines recorded against one budget unit of one project, within a date
 * range and for cost centre 'OB', and returns them as a single DataTable named "CostoReal". Both
 * methods follow the same path. First they look up the project's section code with
 * ObraPres.PresuProduccion. Then they pass every text value through EscaparTexto and build seven
 * SELECT statements over the source tables ParTra or PartesI1, CosFaol, CosGiol and Intart1.
 * Finally they load each result into one table. Every statement aliases its columns to the same
 * names in the same order, so rows from different sources share one layout. dtCostosRealesMAO
 * narrows to a given chapter and decomposition and to ParUnit type 'MAO'. dtCostosRealesMAQ
 * accepts any chapter and decomposition that the section's budget allows and uses ParUnit type
 * 'MAQ'.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
	public partial class CostosUniArt
	{

		/// <summary>
		/// Requires the chapter (sCapituloIN) and decomposition (sDescompIN) to match exactly in
		/// every query, unlike dtCostosRealesMAQ, which validates them against CAPITULO and Descomp
		/// instead.
		/// </summary>
		public static DataTable dtCostosRealesMAO(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin, BBDD objBBDD)
		{
			DataTable dtCostosRealesolMAO = new DataTable();
			// The section code is resolved before any escaping because PresuProduccion receives
			// the raw project code. Its result is compared with PPres and ParUnit.TPreCod in every
			// query, so only lines from that section's budget are returned.
			string sqlSeccion = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN,objBBDD);
			// Each value is passed through EscaparTexto because it is placed between single quotes
			// inside the SQL text below. The escaped copies replace the parameters, so every later
			// concatenation uses them.
			sqlSeccion = EscaparTexto(sqlSeccion);
			sObraIN = EscaparTexto(sObraIN);
			sCapituloIN = EscaparTexto(sCapituloIN);
			sDescompIN = EscaparTexto(sDescompIN);
			sUnitario = EscaparTexto(sUnitario);
			// Source 1 reads ParTra joined to Trabajad. Nombre is the three trimmed name parts
			// joined by spaces, Descuento is fixed at 0, and Importe is PHorPrec * PHoras, so 8 at
			// 15.5 gives 124. PCenCos is trimmed before the comparison with 'OB', so padded values
			// still match. Rows with null PHoras or PHorPrec are skipped so that Importe is never
			// null.
			string sqlRealesMAO1 = " SELECT Partra.Pfech as Pfech, Partra.TraOrden as TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen as Pcomen, Partra.PHoras as PHoras, Partra.PHorPrec as PHorPrec, 0 as Descuento, (PHorPrec * PHoras) AS Importe, PContLin  FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + 
sObraIN+"' AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '"+sCapituloIN+"' AND PDes ='"+sDescompIN+"' AND PFech BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+
"AND"+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND Partra.PUniCod = '"+sUnitario+"' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PPres = '"+
sqlSeccion+"'";
			
			// Source 2 covers CosFaol lines that have a FCGLCodArt. The inner join with ParUnit
			// keeps only units of type 'MAO' in the same section. Importe applies FCGLDto as a
			// percentage: 10 units at 5 with FCGLDto 20 gives 50 - (50*20/100) = 40. TraOrden is
			// null and Nombre is a single space, so the columns line up with source 1.
			string sqlRealesMAO2 = "SELECT FCGFec as Pfech, null as TraOrden, ' ' as Nombre, FCGLConc as Pcomen, FCGLUni as PHoras, FCGLPrec as PHorPrec, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, FCGLCON as PContLin FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '"+
sqlSeccion+"')  WHERE FCGLObr = '"+sObraIN+"' AND FCGLDes = '"+sDescompIN+"' AND FCGLCosto = 'OB'  AND FCGFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+
" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND FCGLCap = '"+sCapituloIN+"' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
" AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCodUni = '"+sUnitario+"'";

			// Source 3 covers the CosFaol lines without a FCGLCodArt, the complement of source 2's
			// FCGLCodArt condition. These carry only FCGLBasI, so the row is shown as quantity 1
			// at price FCGLBasI with Importe equal to FCGLBasI. Rows where FCGLBasI is 0 are
			// dropped.
			string sqlRealesMAO3 = "SELECT FCGFec as Pfech, null as TraOrden, ' ' as Nombre, FCGLConc as Pcomen, 1 as PHoras, FCGLBasI as PHorPrec, 0 as Descuento, FCGLBasI as Importe, FCGLCON as PContLin " +
" FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '"+
sqlSeccion+"')  WHERE FCGLObr = '"+sObraIN+"' AND FCGLDes = '"+sDescompIN+"' AND FCGLCosto = 'OB' AND FCGLBasI != 0 "+
" AND FCGFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND FCGLCap = '"+
sCapituloIN+"' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)"+" AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +" AND FCGLCodUni = '"+sUnitario+"'";

			// Source 4 takes CosGiol rows of GILTip 'G' at face value. Each one becomes quantity 1
			// priced at GILImp.
			string sqlRealesMAO4 = "SELECT GILFech as Pfech, null as TraOrden, ' ' as Nombre, GilConce as Pcomen, 1 as PHoras, GILImp as PHorPrec, 0 as Descuento, GilImp as Importe," +
" GiCont as PContLin  FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '"+
sqlSeccion+"')  WHERE GILObr = '"+sObraIN+"' AND GilDes = '"+sDescompIN+"' AND GILTip = 'G' AND GILCosto = 'OB' "+
" AND GILFech BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND GILImp IS NOT NULL AND GILCap = '"+
sCapituloIN+"' AND GilUCod = '"+sUnitario+"'";

			// Source 5 takes CosGiol rows of GILTip 'I' and negates both price and Importe, so a
			// GILImp of 200 contributes -200. Summed with source 4, these rows reduce the total.
			string sqlRealesMAO5 = "SELECT GILFech as Pfech, null as TraOrden, ' ' as Nombre, GilConce as Pcomen, 1 as PHoras, (GILImp * -1) as PHorPrec, 0 as Descuento, (GilImp * -1) as Importe, GiCont as PContLin "+
" FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAO'"+
"AND ParUnit.TPreCod = '"+sqlSeccion+"')  WHERE GILObr = '"+sObraIN+"' AND GilDes = '"+sDescompIN+"' AND GILTip = 'I' AND GILCosto = 'OB' " +
" AND GILFech BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND GILImp IS NOT NULL AND GILCap = '"+
sCapituloIN+"' AND GilUCod = '"+sUnitario+"'";

			// Source 6 reads the destination side (LIID* columns) of Intart1. ParUnit.TPreCod must
			// equal both the row's LIIDTPre and the section, so transfers into another section's
			// budget are excluded. Importe is LIArtPc * LIArtUni.
			string sqlRealesMAO6 = "SELECT LIIntFec as Pfech, null as TraOrden, ' ' as Nombre, ' ' as Pcomen, LIArtUni as PHoras, LIArtPc as PHorPrec, 0 as Descuento, " +
"(LIArtPc * LIArtUni) as Importe, IntCod as PContLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '"+sqlSeccion+"')  WHERE LIIDObr = '"+
sObraIN+"' AND LIIDDCod = '"+sDescompIN+"' AND LIIDCap = '"+sCapituloIN+"' " +" AND LIIDCost = 'OB' AND LIDUCod = '"+sUnitario+"'"+
" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIntFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin);

			// Source 7 reads the origin side (LIIO* columns) of the same Intart1 rows with the
			// quantity negated. For example, 4 units at 12.5 give -50. If both sides of one
			// transfer match these filters, sources 6 and 7 cancel to zero.
			string sqlRealesMAO7 = "SELECT LIIntFec as Pfech, null as TraOrden, ' ' as Nombre, ' ' as Pcomen, (LIArtUni * -1) as PHoras, LIArtPc as PHorPrec, 0 as Descuento, " +
"(LIArtPc * LIArtUni * -1) as Importe, IntCod as PContLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
" AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '"+sqlSeccion+"')  WHERE LIIOObr = '"+
sObraIN+"' AND LIIODCod = '"+sDescompIN+"' AND LIIOCap = '"+sCapituloIN+"' " +" AND LIIOCost = 'OB' AND LIOUCod = '"+sUnitario+"'" +
" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIntFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin);

			// The seven results go into the same DataTable in this order. This works only while
			// every query keeps the same aliases and column order, so a column added to one SELECT
			// must be added to all seven.
			objBBDD.CargarDataTable(dtCostosRealesolMAO,sqlRealesMAO1);
			objBBDD.CargarDataTable(dtCostosRealesolMAO,sqlRealesMAO2);
			objBBDD.CargarDataTable(dtCostosRealesolMAO,sqlRealesMAO3);
			objBBDD.CargarDataTable(dtCostosRealesolMAO,sqlRealesMAO4);
			objBBDD.CargarDataTable(dtCostosRealesolMAO,sqlRealesMAO5);
			objBBDD.CargarDataTable(dtCostosRealesolMAO,sqlRealesMAO6);
			objBBDD.CargarDataTable(dtCostosRealesolMAO,sqlRealesMAO7);

			// Both methods give the table the same name, so callers see "CostoReal" whichever kind
			// was loaded.
			dtCostosRealesolMAO.TableName = "CostoReal";
			return dtCostosRealesolMAO;
		}

		/// <summary>
		/// Takes no chapter or decomposition. Each query instead accepts a line whose chapter does
		/// not begin with '#' and is blank or a CapCod of this project and section. It also accepts
		/// a decomposition that is blank or a ParDesCod of that same chapter in Descomp.
		/// </summary>
		public static DataTable dtCostosRealesMAQ(string sObraIN, string sUnitario, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin, BBDD objBBDD)
		{
			DataTable dtCostosRealesMAQ = new DataTable();
			// Same preparation as dtCostosRealesMAO: the section is resolved from the unescaped
			// project code, then the section, the project and the unit code are escaped for use in
			// the quoted literals.
			string sqlSeccion =VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN,objBBDD);
			sqlSeccion = EscaparTexto(sqlSeccion);
			sObraIN = EscaparTexto(sObraIN);
			sUnitario = EscaparTexto(sUnitario);

			// Source 1 reads PartesI1 joined to Inmovili and has no ParUnit join. Its section
			// match is PIPres and its unit match is PIUniCod, so the 'MAQ' type is not checked
			// here. Importe is PIHorPrec * PIHoras. The Descomp subquery is correlated through
			// PartesI1.PICap, so a decomposition is accepted only under the line's own chapter.
			string sqlRealesMAQ1 = " SELECT PartesI1.PIfech as PIfech, PartesI1.Inmcod as Inmcod, Inmovili.InmDes as InmDes, PartesI1.PIComen as PIComen, PIHorPrec as PIHorPrec, PIHoras as PIHoras, 0 as Descuento, (PIHorPrec * PIHoras) AS Importe, PIConLin  FROM PartesI1 " + 
" INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod WHERE PIObra = '"+sObraIN+"'" +
" AND TRIM(PartesI1.PICenCos) = 'OB' AND PartesI1.PIUniCod = '"+sUnitario+"' AND PIFech BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio) +
"AND"+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL AND PIPres = '"+
sqlSeccion+"' AND PICap NOT LIKE '#%' AND (PICap IS NULL OR PICap = ' ' OR PICap in (Select distinct CapCod FROM CAPITULO WHERE " +
"Capitulo.ObrCod ='"+sObraIN+"' AND Capitulo.TPreCod = '"+sqlSeccion+"')) AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct " +
"ParDesCod FROM Descomp WHERE Descomp.ObrCod ='"+sObraIN+"' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '"+sqlSeccion+"'))";
			
			// Source 2 covers CosFaol lines that have a FCGLCodArt. It fills Inmcod and InmDes
			// from the article fields, sets PIComen to the fixed text 'Albaranes ', and applies
			// FCGLDto as a percentage, as in dtCostosRealesMAO. Note the column order here: price
			// comes before quantity, matching source 1.
			string sqlRealesMAQ2 = "SELECT FCGFec as PIfech, FCGLCodArt as Inmcod, FCGLDesArt as InmDes, 'Albaranes ' as PIComen, FCGLPrec as PIHorPrec, " +
"FCGLUni as PIHoras, FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe, " +
"FCGLCON as PIConLin  FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND ParUnit.ParUniTip = 'MAQ' " +
"AND ParUnit.TPreCod = '"+sqlSeccion+"')  WHERE FCGLObr = '"+sObraIN+"' AND FCGLCosto = 'OB' AND FCGLCodUni = '"+sUnitario +
"' AND FCGFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND FCGLCap NOT LIKE '#%' AND FCGLCodArt " +
"<> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE " +
"Capitulo.ObrCod ='"+sObraIN+"' AND Capitulo.TPreCod = '"+sqlSeccion+"')) AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct "+
"ParDesCod FROM Descomp WHERE Descomp.ObrCod ='"+sObraIN+"' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '"+sqlSeccion+"'))";
			
			// Source 3 covers CosFaol lines without a FCGLCodArt and non-zero FCGLBasI. Each is
			// reported as one unit priced at FCGLBasI, labelled 'Facturas' in InmDes.
			string sqlRealesMAQ3 = "SELECT FCGFec as PIfech, ' ' as Inmcod, 'Facturas' as InmDes, FCGLConc as PIComen, FCGLBasI as PIHorPrec, 1 as PIHoras, 0 as Descuento, FCGLBasI as Importe, " +
"FCGLCON as PIConLin  FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni  AND " +
"ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '"+sqlSeccion+"')  " +
"WHERE FCGLObr = '"+sObraIN+"' AND FCGLCosto = 'OB' AND FCGLCodUni = '"+sUnitario+"' AND FCGLBasI != 0 AND FCGFec BETWEEN "+
objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND FCGLCap NOT LIKE '#%' AND " +
"(FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (" +
"Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='"+sObraIN+"' AND Capitulo.TPreCod = '"+sqlSeccion+
"')) AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" +
sObraIN+"' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '"+sqlSeccion+"'))";
			
			// Source 4 takes CosGiol rows of GILTip 'G' with their sign unchanged and labels them
			// 'Gastos'.
			string sqlRealesMAQ4 = "SELECT GILFech as PIfech, ' ' as Inmcod, 'Gastos' as InmDes, GilConce as PIComen, GilImp as PIHorPrec, 1 as PIHoras, "+
"0 as Descuento, GILImp as Importe, GiCont as PIConLin" +
" FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
" AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = '" +sqlSeccion+"') " +
" WHERE GILObr = '"+sObraIN+"' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod = '"+sUnitario+"' AND GILFech BETWEEN "+
objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' " +
"AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='"+sObraIN+
"' AND Capitulo.TPreCod = '"+sqlSeccion+"')) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (" +
"Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='"+sObraIN+"' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '"+
sqlSeccion+"'))";
			
			// Source 5 takes CosGiol rows of GILTip 'I', negates price and Importe, and labels
			// them 'Ingresos'. A GilImp of 75 therefore lowers the total by 75.
			string sqlRealesMAQ5 = "SELECT GILFech as PIfech, ' ' as Inmcod, 'Ingresos' as InmDes, GilConce as PIComen, (GilImp * -1) as PIHorPrec, 1 as PIHoras, 0 as Descuento, " +
"(GILImp * -1) as Importe, GiCont as PIConLin FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod  AND ParUnit.ParUniTip = 'MAQ'" +
" AND ParUnit.TPreCod = '"+sqlSeccion+"') " +
" WHERE GILObr = '"+sObraIN+"' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod = '"+sUnitario+"' AND GILFech BETWEEN "+
objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin)+" AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%' AND " +
"(GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='"+sObraIN+
"' AND Capitulo.TPreCod = '"+sqlSeccion+"')) AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (" +
"Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='"+sObraIN+"' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '"+
sqlSeccion+"'))";

			// Source 6 reads the destination side of Intart1 and labels it 'Destino'.
			// ParUnit.TPreCod must match both LIIDTPre and the section, and the chapter and
			// decomposition checks use the LIID* columns.
			string sqlRealesMAQ6 = "SELECT LIIntFec as PIfech, LIArtCod as Inmcod, LIIDDesc as InmDes, 'Destino' as PIComen, LIArtPc as PIHorPrec, LIArtUni as PIHoras, 0 as Descuento, " +
"(LIArtPc * LIArtUni) as Importe, IntCod as PIConLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
" AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIDTPre AND ParUnit.TPreCod = '"+sqlSeccion+"')  WHERE LIIDObr = '"+
sObraIN+"' AND LIIDCost = 'OB' AND LIDUCod = '"+sUnitario+"' AND LIIntFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio) +" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin) +
" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%' AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in " +
"(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='"+sObraIN+"' AND Capitulo.TPreCod = '"+sqlSeccion+"')) AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in" +
" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='"+sObraIN+"' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '"+sqlSeccion+"'))";
			
			// Source 7 reads the origin side, labelled 'Origen', with the quantity negated, so
			// Importe is negative. The chapter and decomposition checks use the LIIO* columns,
			// independently of the destination side.
			string sqlRealesMAQ7 = "SELECT LIIntFec as PIfech, LIArtCod as Inmcod, LIIODesc as InmDes, 'Origen' as PIComen, LIArtPc as PIHorPrec, (LIArtUni * -1) as PIHoras, 0 as Descuento, " +
"(LIArtPc * LIArtUni * -1) as Importe, IntCod as PIConLin  FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
" AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = Intart1.LIIOTPre AND ParUnit.TPreCod = '" +sqlSeccion +"')  WHERE LIIOObr = '"+
sObraIN+"' AND LIIOCost = 'OB' AND LIOUCod = '"+sUnitario+"' AND LIIntFec BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+objBBDD.SQL.TratarFecha(objDateTimeFin) +
" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%'  AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE " +
"Capitulo.ObrCod ='"+sObraIN+"' AND Capitulo.TPreCod = '"+sqlSeccion+"')) AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp " +
"WHERE Descomp.ObrCod ='"+sObraIN+"' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '"+sqlSeccion+"'))";
			
			// Loaded in the same order as dtCostosRealesMAO. The shared aliases PIfech through
			// PIConLin keep the seven results in one column layout.
			objBBDD.CargarDataTable(dtCostosRealesMAQ, sqlRealesMAQ1);
			objBBDD.CargarDataTable(dtCostosRealesMAQ, sqlRealesMAQ2);
			objBBDD.CargarDataTable(dtCostosRealesMAQ, sqlRealesMAQ3);
			objBBDD.CargarDataTable(dtCostosRealesMAQ, sqlRealesMAQ4);
			objBBDD.CargarDataTable(dtCostosRealesMAQ, sqlRealesMAQ5);
			objBBDD.CargarDataTable(dtCostosRealesMAQ, sqlRealesMAQ6);
			objBBDD.CargarDataTable(dtCostosRealesMAQ, sqlRealesMAQ7);

			// Uses the same table name as dtCostosRealesMAO, so code that reads the result by name
			// handles both kinds alike.
			dtCostosRealesMAQ.TableName = "CostoReal";
			return dtCostosRealesMAQ;
		}
	}
}
