/*
 * Computes sales and real-cost figures for one obra and capítulo as members of the partial class
 * Descomp. Each method builds SQL text, runs it through the BBDD object and returns a decimal or a
 * DataTable. The query methods first look up the production presupuesto with
 * ObraPres.PresuProduccion. They pass every text value through EscaparComillas and render dates
 * with objBBDD.SQL.TratarFecha. ValorVentas values one descompuesto's measurements on a single
 * date, and PeriodoVentas combines two of those values depending on what MedProdu.Existe reports
 * for each end date. The decimal CostoReal adds three cost parts and rounds; the DataTable
 * CostoReal gathers every cost source of a capítulo into one row per descompuesto and cost type.
 */
using System;
using System.Data;
using GarlaVan;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	

	public partial class Descomp
	{	
		/// <summary>
		/// The inner query joins MedProdu to ParDesco and sums MedMeter times ParDesPv2, grouped by
		/// obra, capítulo, presupuesto, date and descompuesto. The outer WHERE fixes all five
		/// grouping keys, so at most one group survives, and the outer SUM returns its Importe.
		/// Only measurements dated exactly objDateTimeMed count. Example: two lines on that date
		/// with MedMeter 10 and 5 and a ParDesPv2 of 3 give 30 + 15 = 45.
		/// </summary>
		public static decimal ValorVentas ( string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeMed,   BBDD objBBDD )
		{
            // The presupuesto is looked up with the raw obra code before escaping, and the result
            // is then escaped itself because it is embedded in the query like the other values.
            string sPresupuesto = ObraPres.PresuProduccion (sObraIN, objBBDD);
            string sSQL;
            decimal dec; 

            // Escaping has to happen before the concatenation below, since every one of these
            // values is placed inside single quotes in the query text.
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sDescompIN = EscaparComillas(sDescompIN);
            sPresupuesto = EscaparComillas(sPresupuesto);

		    // The join does not match on capítulo. Each MedProdu row is multiplied by the
		    // ParDesPv2 of every ParDesco row with the same obra, presupuesto and code, and the
		    // capítulo only acts through the grouping and the outer filter.
		    sSQL = "SELECT SUM(Importe)  " +
                   " FROM ( " +
		           "SELECT MedProdu.ObrCod AS Obra, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descomp, MedProdu.TPreCod AS Presu, MedProdu.MedFecha AS Fecha, SUM(MedProdu.MedMeter * ParDesCo.ParDesPv2) AS Importe " +
		           "FROM MedProdu " +
				   "INNER JOIN ParDesco  ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod " +
		           " GROUP BY MedProdu.ObrCod, MedProdu.MedCapCod, MedProdu.TPreCod, MedProdu.MedFecha, MedProdu.MedDesCod) " +
			       " WHERE Obra = '" + sObraIN + "' " +
				   " AND Capitulo ='" + sCapituloIN + "'"+
				   " AND Descomp ='" + sDescompIN + "'"+
				   " AND Presu = '" + sPresupuesto + "' AND Fecha = " + objBBDD.SQL.TratarFecha( objDateTimeMed ) ;
		
			// The single summed value read by ExecuteDecimal is the method's result.
			dec = objBBDD.ExecuteDecimal (sSQL);
			return dec;
		}	

		/// <summary>
		/// Gives the sales value of a descompuesto between two dates by calling ValorVentas at one
		/// or both ends, chosen by which dates MedProdu.Existe reports.
		/// </summary>
		public static decimal PeriodoVentas ( string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin,   BBDD objBBDD )
		{
		    bool existeFechaInicio;
		    bool existeFechaFin;

		    // Existe receives only the obra code and a date, so the branch taken below depends on
		    // the obra as a whole on each date, not on this capítulo or descompuesto.
		    existeFechaInicio = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe( sObraIN, objDateTimeInicio, objBBDD);
		    existeFechaFin = VelvoRia.SQLOrathor.Tablas.MedProdu.Existe( sObraIN, objDateTimeFin, objBBDD);

			if( existeFechaInicio == true)
			{
				if( existeFechaFin == true)
				{
					// Both dates found: the result is the value at the end date minus the value at
					// the start date. For example, 1,200 at the end and 800 at the start give 400.
					return ( ValorVentas( sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) 
						- ValorVentas(sObraIN, sCapituloIN, sDescompIN, objDateTimeInicio, objBBDD) );
				}
			}	
 
			// Start found but end not found gives zero rather than a partial figure.
			if ( existeFechaInicio== true && existeFechaFin== false)
			{
			    return 0;
			}

			// Start not found but end found: the whole value at the end date is returned, as if
			// the start value were zero.
			if (existeFechaInicio== false)
			{
				if( existeFechaFin == true)
				{	
				    return ValorVentas( sObraIN, sCapituloIN, sDescompIN, objDateTimeFin, objBBDD) ;
				}
			}
			// Reached only when neither date is found, so the result is zero.
			return 0;
		}

        /// <summary>
        /// Obtiene el costo real del descompuesto
        /// </summary>
        /// <param name="sObraIN">codigo de obra</param>
        /// <param name="sCapituloIN">capitulo</param>
        /// <param name="sDescompIN">descompuesto</param>
        /// <param name="objDateTimeInicio">fecha inicio</param>
        /// <param name="objDateTimeFin">fecha fin</param>
        /// <param name="objBBDD">conexion de la base de datos</param>
        public static decimal CostoReal(string sObraIN, string sCapituloIN,
            string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Adds the parts returned by CostoRealMO, CostoRealMAQ and CostoRealMAT for the same
            // obra, capítulo, descompuesto and date range.
            decimal decCostoRealMO;
            decimal decCostoRealMAQ;
            decimal decCostoRealMAT;
            decimal decCostoReal;

            decCostoRealMO = CostoRealMO(sObraIN, sCapituloIN, sDescompIN, 
                objDateTimeInicio, objDateTimeFin, objBBDD);
            decCostoRealMAQ = CostoRealMAQ(sObraIN, sCapituloIN, sDescompIN, 
                objDateTimeInicio, objDateTimeFin, objBBDD);
            decCostoRealMAT = CostoRealMAT(sObraIN, sCapituloIN, sDescompIN, 
                objDateTimeInicio, objDateTimeFin, objBBDD);

            // The parts are added at full precision, so rounding happens once, on the total. Parts
            // of 10.004, 5.004 and 0.004 give 15.012, which rounds to 15.01.
            decCostoReal = decCostoRealMAT + decCostoRealMAQ + decCostoRealMO;
            // decimal.Round with two places uses banker's rounding by default, so 10.125 becomes
            // 10.12 and 10.135 becomes 10.14.
            return decimal.Round(decCostoReal,2);
        }


        /// <summary>
        /// Obtiene el costo real de la obra de seleccionada desde la fecha inicial hasta la fecha final
        /// </summary>
        public static DataTable CostoReal(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, 
            DateTime objDateTimeFin, BBDD objBBDD)
        {

           // Builds one UNION ALL query over the labour, machinery, subcontract and material
           // sources of the capítulo between the two dates, inclusive, and totals it per
           // descompuesto and type. The returned table has the columns Descomp, Tipo and Importe.
           string sPresupuesto = ObraPres.PresuProduccion (sCodigoObra, objBBDD);
          
            // Each branch yields Descomp, Tipo and Importe. ParTra gives 'MAO' and PartesI1 gives
            // 'MAQ', each as hours times hourly price, and SUBCOFAL gives 'SUB' from nonzero
            // FsGlBasi without any presupuesto or cost-centre filter. CosGiol rows with GILTip 'G'
            // add their GILImp, and those with 'I' are negated. INTART1 adds LIArtPc times
            // LIArtUni on its LIID side and negates it on its LIIO side. Only ParTra, PartesI1 and
            // INTART1 filter their own rows by presupuesto; for CosFaol and CosGiol it only
            // selects ParUnit rows.
            string sSQLCostoReal; //obtiene el costo real de la obra
           
            DataTable dt;
            
            // These values appear inside quoted literals many times in the query, so they are
            // escaped once here, before the text is built.
            sCodigoObra = EscaparComillas(sCodigoObra);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sPresupuesto = EscaparComillas(sPresupuesto);

            
            // CosFaol, CosGiol and INTART1 are each split three ways on their unit code. A blank
            // or null code is typed 'MAT', a code found in ParUnit for this obra and presupuesto
            // takes that row's ParUniTip as Tipo, and a code not found there falls back to 'MAT'.
            // CosFaol lines with an article code are valued as units times price less FCGLDto
            // percent, so 10 × 4.00 with 5 gives 40 − 2 = 38. CosFaol lines without an article
            // code use nonzero FCGLBasI instead.
            sSQLCostoReal = "SELECT decode(trim(Descomp), '', 'Sin Descompuesto', Descomp) as Descomp, Tipo, SUM(Importe) AS Importe FROM ( " +
                "SELECT PDES " + 
                "AS Descomp, 'MAO' AS Tipo, SUM(PHoras * PHorPrec) AS Importe FROM ParTra " +
                "WHERE PObra = '" + sCodigoObra + "' AND TRIM(PCenCos) = 'OB' AND PHoras IS NOT NULL " +
                " AND PPres = '" + sPresupuesto + "' AND PCap = '" + sCapituloIN + "' " + 
                "AND PHorPrec IS NOT NULL AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
                + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " GROUP BY PDES UNION ALL " +
                " SELECT PIDES AS Descomp, 'MAQ' AS Tipo, SUM(PIHoras * PIHorPrec) AS Importe FROM PartesI1 " +
                " WHERE PIObra = '" + sCodigoObra + "' AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL " +
                " AND TRIM(PICenCos) = 'OB' AND PICap = '" + sCapituloIN + "' AND " +
                " PIPres = '" + sPresupuesto + "' " +
                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + " GROUP BY PIDES UNION ALL " +
                " SELECT FSPARDESCOD AS Descomp, 'SUB' AS Tipo, SUM(FsGlBasi) AS Importe " +
                "FROM SUBCOFAL " + 
                "WHERE ObrCod = '" + sCodigoObra + "' " +
                "AND FsGlBasi != 0 AND FsCapCod = '" + sCapituloIN + "' " +
                "AND FsGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                " GROUP BY FSPARDESCOD UNION ALL " +
                " SELECT FCGLDES AS Descomp, 'MAT' AS Tipo, " +
                " SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Importe " +
                " FROM CosFaol WHERE FCGLObr = '" + sCodigoObra + "' AND FCGLCosto = 'OB' " +
                " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
                " GROUP BY FCGLDES UNION ALL " +
                " SELECT FCGLDES AS Descomp, ParUnit.ParUniTip AS Tipo, " +
                " SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Importe " +
                 "FROM CosFaol " +
                 "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr " +
                 "AND ParUnit.ParUniCod = CosFaol.FCGLCodUni AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
                 " WHERE  FCGLObr = '" + sCodigoObra +  "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' " +
                 "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                 objBBDD.SQL.TratarFecha(objDateTimeFin) +
                 " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
                 "AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL AND FCGLCodUni != ' ' AND FCGLCodUni is not null " +
                 "GROUP BY FCGLDES, PARUNITIP " +
                 "UNION ALL SELECT FCGLDES AS Descomp, 'MAT' AS Tipo, " +
				" SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Importe " +
				" FROM CosFaol" +
				" WHERE  FCGLObr = '" + sCodigoObra + "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' " +
				" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                 objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL " +
				" AND FCGLPrec IS NOT NULL" +
				" AND FCGLCodUni != ' ' AND FCGLCodUni IS NOT NULL " +
				" AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + 
				sPresupuesto + "') " +
				" GROUP BY FCGLDES UNION ALL " +
        
				 "SELECT FCGLDES AS Descomp, 'MAT' AS Tipo, " +
				" SUM(FCGLBasI) AS Importe FROM CosFaol " +
				" WHERE FCGLObr = '" + sCodigoObra + "' AND FCGLCosto = 'OB' " +
				" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
				" AND FCGLBasI != 0 AND FCGLCap = '" + sCapituloIN + "' " +
				" AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
				" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + 
                " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 	" AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
				" GROUP BY FCGLDES " +
				"UNION ALL SELECT FCGLDES AS Descomp, ParUnit.ParUniTip AS Tipo, " +
				" SUM(FCGLBasI) AS Importe FROM CosFaol " +
				" INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni AND ParUnit.TPreCod = '" + 
				sPresupuesto + "') " +
				" WHERE FCGLObr = '" + sCodigoObra + "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' " +
				" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                 objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND  FCGLBasI != 0 AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
				" AND FCGLCodUni != ' ' AND FCGLCodUni is not null GROUP BY FCGLDES, PARUNITIP " +
				"UNION ALL SELECT FCGLDES AS Descomp, 'MAT' AS Tipo, SUM(FCGLBasI) AS Importe " +
				" FROM CosFaol " +
				" WHERE FCGLObr = '" + sCodigoObra + "' AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodUni != ' ' " +
				" AND FCGLCodUni IS NOT NULL " +
				" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                 objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND  FCGLBasI != 0 AND FCGLUni IS NOT NULL " +
				" AND FCGLPrec IS NOT NULL" +
				" AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr " +
				" and ParUnit.TPreCod = '" + sPresupuesto + "') GROUP BY FCGLDES UNION ALL " +
        
				 "SELECT GILDES AS Descomp, 'MAT' as Tipo, SUM(GILImp) AS Importe FROM CosGiol " +
				" WHERE GILObr = '" + sCodigoObra + "' AND GILCosto = 'OB' AND GILTip = 'G' AND GILCap = '" + sCapituloIN + "' " +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) +
				" AND (GILUCod = ' ' OR GILUCod IS NULL) AND GILImp IS NOT NULL GROUP BY GILDES " +
				" UNION ALL SELECT GILDES AS Descomp, PARUNITIP AS Tipo, SUM(GILImp) AS Importe FROM CosGiol " +
				" INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod AND ParUnit.TPreCod = '" + 
				sPresupuesto + "') " +
				" WHERE GILObr = '" + sCodigoObra + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "' " +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND GILImp IS NOT NULL AND GilUCod != ' ' AND GilUCod IS NOT NULL GROUP BY GILDES, PARUNITIP UNION ALL " +
				" SELECT GILDES AS Descomp, 'MAT' AS Tipo, SUM(GILImp) AS Importe FROM CosGiol " +
				" WHERE GILObr = '" + sCodigoObra + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "' " +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND GILImp IS NOT NULL AND GilUCod != ' ' AND GilUCod IS NOT NULL " +
				" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
				" and ParUnit.TPreCod = '" + sPresupuesto + "') GROUP BY GILDES " +
        
				 "UNION ALL SELECT GILDES AS Descomp, 'MAT' AS Tipo, (SUM(GILImp)*(-1)) AS Importe FROM CosGiol " +
				" WHERE GILObr = '" + sCodigoObra + "' AND GILCosto = 'OB' AND GILTip = 'I' AND GILCap = '" + sCapituloIN + "' " +
				" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND (GILUCod = ' ' OR GILUCod IS NULL) AND GILImp IS NOT NULL GROUP BY GILDES " +
				" UNION ALL SELECT GILDES AS Descomp, PARUNITIP AS Tipo, (SUM(GILImp)*(-1)) AS Importe FROM CosGiol " +
				" INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod AND ParUnit.TPreCod = '" + 
				sPresupuesto + "') " +
				" WHERE GILObr = '" + sCodigoObra + "' AND GILTip = 'I' AND GILCosto = 'OB' " +
				" AND GILCap = '" + sCapituloIN + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND GILImp IS NOT NULL AND GilUCod != ' ' AND GilUCod IS NOT NULL GROUP BY GILDES, PARUNITIP " +
				" UNION ALL SELECT GILDES AS Descomp, 'MAT' AS Tipo, (SUM(GILImp)*(-1)) AS Importe FROM CosGiol " +
				" WHERE GILObr = '" + sCodigoObra + "' AND GILTip = 'I' AND GILCosto = 'OB'" +
				" AND GILCap = '" + sCapituloIN + "' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND GILImp IS NOT NULL AND GilUCod != ' ' AND GilUCod IS NOT NULL " +
				" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
				" and ParUnit.TPreCod = '" + sPresupuesto + "') GROUP BY GILDES " +
        
				"UNION ALL SELECT LIIDDCod AS Descomp, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni) AS Importe FROM INTART1 " +
				" WHERE LIIDObr = '" + sCodigoObra + "' AND LIIDTPre = '" + sPresupuesto + "' AND LIIDCost = 'OB' AND LIIDCap = '" + sCapituloIN + "' " +
				"AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
				" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL GROUP BY LIIDDCod " +
				" UNION ALL SELECT LIIDDCod AS Descomp, PARUNITIP AS Tipo, SUM(LIArtPc * LIArtUni) AS Importe FROM Intart1 " +
				" INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
				" AND Intart1.LIIDTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
				" WHERE LIIDObr = '" + sCodigoObra + "' AND LIIDCost = 'OB' AND LIIDCap = '" + sCapituloIN + "' AND LIIntFec BETWEEN " + 
				objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
				" AND LIDUCod != ' ' AND LIDUCod IS NOT NULL GROUP BY LIIDDCod, PARUNITIP " +
				" UNION ALL SELECT LIIDDCod AS Descomp, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni) AS Importe FROM Intart1 " +
				" WHERE LIIDObr = '" + sCodigoObra + "' AND LIIDTPre = '" + sPresupuesto + "' AND LIIDCost = 'OB' " +
				" AND LIIDCap = '" + sCapituloIN + "' " +
				"AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
				" AND LIDUCod != ' ' AND LIDUCod IS NOT NULL AND LIDUCod NOT IN (Select ParUniCod " +
				" from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr AND Intart1.LIIDTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + 
				sPresupuesto + "') GROUP BY LIIDDCod " +
        
				"UNION ALL SELECT LIIODCod AS Descomp, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni * -1) AS Importe FROM INTART1 " +
				" WHERE LIIOObr = '" + sCodigoObra + "' AND LIIOTPre = '" + sPresupuesto + "' AND LIIOCap = '" + sCapituloIN + "' AND " +
				" LIIOCost = 'OB' " +
				"AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
				" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL GROUP BY LIIODCod " +
				" UNION ALL SELECT LIIODCod AS Descomp, PARUNITIP AS Tipo, SUM(LIArtPc * LIArtUni * -1) AS Importe FROM Intart1 " +
				" INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
				" AND Intart1.LIIOTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '"  + sPresupuesto +
				"') WHERE LIIOObr = '" + sCodigoObra +  "' AND LIIOCap = '" + sCapituloIN + "' AND LIIOCost = 'OB' AND LIArtPc IS NOT NULL " +
				" AND LIArtUni IS NOT NULL AND LIOUCod != ' ' AND LIOUCod IS NOT NULL " +
				" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + 
                objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				"  GROUP BY LIIODCod, PARUNITIP UNION ALL " +
				"SELECT LIIODCod AS Descomp, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni * -1) AS Importe FROM Intart1 " +
				"WHERE LIIOObr = '" + sCodigoObra + "' AND LIIOTPre = '" + sPresupuesto + "' " +
				" AND LIIOCost = 'OB' AND LIIOCap = '" + sCapituloIN + "' AND LIIntFec BETWEEN " + 
				objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
				" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIOUCod != ' ' AND LIOUCod IS NOT NULL " +
				" AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr " +
				"AND Intart1.LIIOTPre = ParUnit.TPreCod AND ParUnit.TPreCod = '" + sPresupuesto + "') " +
				" GROUP BY LIIODCod ) "  +
                "WHERE (decode(trim(Descomp), '', 'Sin Descompuesto', Descomp) = 'Sin Descompuesto' OR " + 
                " Descomp IN (SELECT DISTINCT ParDesCod " +
                " FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = '" + sCapituloIN + "' " +
                " AND Descomp.TPreCod = '" + sPresupuesto + "'))  " +
				"GROUP BY Descomp, Tipo HAVING SUM(Importe) != 0 " +  
				"ORDER BY Descomp, Tipo " ;
  
		
			
			//executado la sql
			dt = new DataTable();
			// The outer query relabels blank or null codes as 'Sin Descompuesto' with Oracle's
			// DECODE, where a trimmed all-blank string is null and DECODE matches null to null. It
			// keeps those rows plus rows whose code is a ParDesCod in Descomp for this obra,
			// capítulo and presupuesto, totals per Descomp and Tipo, drops zero totals and orders
			// by Descomp then Tipo. Example: 'G' lines of 500 and 'I' lines of 120 on one code and
			// type leave a single row of 380.
			objBBDD.CargarDataTable(dt, sSQLCostoReal);
			return dt;
           
        }

	}
}
