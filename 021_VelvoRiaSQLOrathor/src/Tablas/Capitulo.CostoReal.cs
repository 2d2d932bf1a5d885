/*
 * Computes two kinds of figure for a work code over a date range: a chapter value taken from
 * ValorVentas readings, and real cost totals by chapter. Every call reads the database through the
 * BBDD object passed in. PeriodoVentas chooses its formula from whether MedProdu has records at
 * the start and end dates, then combines one or two ValorVentas readings. The DataTable overload
 * of CostoReal resolves a budget code and sends one large UNION ALL query over several cost
 * tables, returning totals per chapter and type. The decimal overload adds the results of
 * CostoRealMO, CostoRealMAQ and CostoRealMAT and does not reuse that query. All methods are static
 * and keep no state between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex;
using Zalvovex.BasesDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	///  Tabla Capitulo
	/// </summary>
	public partial class Capitulo
	{

        #region ProduVentaPeriodo
		/// <summary>
		/// Obtenemos el Periodo Ventas de un capítulo
		/// </summary>
		/// <param name="sCapituloIN">Codigo Capitulo</param>
		public static decimal PeriodoVentas(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			// Both existence checks run before any value lookup, and the pair of flags alone
			// decides which branch below runs. ValorVentas is therefore queried only when the end
			// date has a MedProdu record.
			bool bMedProduInicio = MedProdu.Existe(sCodigoObra, objDateTimeInicio, objBBDD);
			bool bMedProduFin = MedProdu.Existe(sCodigoObra, objDateTimeFin, objBBDD);

			// Four flag combinations are handled. When both dates have records, the result is the
			// difference of the two readings. Start only gives 0, end only gives the full end
			// reading, and neither falls through to the final return 0. An absent start record
			// therefore acts as a base of zero whenever the end record exists.
			if (bMedProduInicio && bMedProduFin)
			{
				//Valor ventas fecha final
				decimal dValorVentas1 = ValorVentas(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD);

				//Valor ventas fecha inicio
				decimal dValorVentas2 = ValorVentas(sCodigoObra, sCapituloIN, objDateTimeInicio, objBBDD);

				// Worked example: an end reading of 12,500.00 and a start reading of 8,000.00
				// return 4,500.00. No rounding is applied here, and the result is negative when
				// the end reading is the lower of the two.
				return dValorVentas1 - dValorVentas2;
			}
			else if (bMedProduInicio && bMedProduFin == false)
			{
				// With a start record but no end record, the method returns 0 without calling
				// ValorVentas, even though a start reading could be obtained.
				return 0;
			}
			else if (bMedProduInicio == false && bMedProduFin)
			{
				//Valor ventas fecha final
				return ValorVentas(sCodigoObra, sCapituloIN, objDateTimeFin, objBBDD);
			}
			// Reached only when neither date has a MedProdu record, the one combination not
			// matched by the branches above.
			return 0;
		}
        #endregion

		#region CostoReal

		/// <summary>
		/// Carca en un datatable el costo real de la obra
		/// </summary>
		public static DataTable CostoReal(string sCodigoObra, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			// The budget code is looked up with the work code as given, before the quote doubling
			// below changes it. Its value is inserted into every budget filter in the query:
			// PPres, PIPres, LIIDTPre, LIIOTPre, and each TPreCod comparison against Descomp,
			// ParUnit and CAPITULO. If the lookup returns null, string concatenation inserts
			// nothing between the quotes, so those filters compare against an empty literal.
			string sCodigoPresuObra = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			// Each single quote is doubled so the value can sit inside the quoted SQL literals
			// built below; for example, O'BRA becomes O''BRA. A null value stays null, and
			// concatenating a null string in C# adds no text.
			sCodigoObra = sCodigoObra == null ? null : sCodigoObra.Replace("'", "''");
			// The budget code gets the same doubling before it is inserted into the per-table
			// budget columns and into the Descomp, ParUnit and CAPITULO subqueries.
			sCodigoPresuObra = sCodigoPresuObra == null ? null : sCodigoPresuObra.Replace("'", "''");

			// Each inner branch sums one source table for the work, keeping rows dated BETWEEN
			// both dates inclusive. Most branches also require a cost-centre value of 'OB'; the
			// SUBCOFAL branch has no such filter. A row's breakdown code must be null, a single
			// space, or listed in Descomp for the same work, chapter and budget. CosFaol, CosGiol
			// and INTART1 rows take ParUnit.ParUniTip as type when their unit is in ParUnit for
			// the budget, and 'MAT' otherwise. CosGiol rows with GILTip 'I' and rows on the LIIO
			// columns are negated. Discounts are percentages: 10 units at 20.00 with FCGLDto 5
			// give 200 − 10 = 190.
			string sSQL = "SELECT decode(trim(Capitulo), '', 'Sin Capitulo', Capitulo) as Capitulo, Tipo, SUM(Importe) AS Importe " +

						  "FROM ( " +
						  "SELECT PCAP AS Capitulo, 'MAO' AS Tipo, SUM(PHoras * PHorPrec) AS Importe " +
						  "FROM ParTra " +
						  " WHERE PObra = '" + sCodigoObra + "' " +
						  " AND PPres = '" + sCodigoPresuObra + "' " +
						  "AND TRIM(PCenCos) = 'OB' " +
						  " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL " +
						  "AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY PCAP " +
						  "UNION ALL " +
						  " SELECT PICAP AS Capitulo, 'MAQ' AS Tipo, SUM(PIHoras * PIHorPrec) AS Importe " +
						  "FROM PartesI1 " +
						  " WHERE PIObra = '" + sCodigoObra + "' " +
						  "AND PIPres = '" + sCodigoPresuObra + "' " +
						  "AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL " +
						  " AND TRIM(PICenCos) = 'OB' " +
						  "AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY PICAP " +
						  "UNION ALL " +
						  " SELECT FSCAPCOD AS Capitulo, 'SUB' AS Tipo, SUM(FsGlBasi) AS Importe " +
						  "FROM SUBCOFAL " +
						  " WHERE ObrCod = '" + sCodigoObra + "' " + "AND FsGlBasi != 0 " +
						  "AND FsGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (FSPARDESCOD IS NULL OR FSPARDESCOD = ' ' OR FSPARDESCOD in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = SubCofal.FSCAPCOD AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY FSCAPCOD " +
						  "UNION ALL " +
						  " SELECT FCGLCAP AS Capitulo, 'MAT' AS Tipo, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Importe " +
						  "FROM CosFaol WHERE FCGLObr = '" + sCodigoObra + "' " + "AND FCGLCosto = 'OB' " +
						  "AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND (FCGLCodUni = ' ' or FCGLCodUni is null) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
						  "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY FCGLCAP " +
						  "UNION ALL " +
						  " SELECT FCGLCAP AS Capitulo, ParUnit.ParUniTip AS Tipo, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Importe " +
						  "FROM CosFaol " +
						  "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni AND ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "WHERE FCGLObr = '" + sCodigoObra + "' " + "AND FCGLCosto = 'OB' " +
						  "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
						  " AND FCGLCodUni != ' ' " +
						  "AND FCGLCodUni is not null " +
						  "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY FCGLCAP, PARUNITIP " +
						  "UNION ALL " +
						  " SELECT FCGLCAP AS Capitulo, 'MAT' AS Tipo, SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) AS Importe " +
						  " FROM CosFaol WHERE " +
						  " FCGLObr = '" + sCodigoObra + "' " + "AND FCGLCosto = 'OB' " +
						  "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
						  " AND FCGLCodUni <> ' ' " +
						  "AND FCGLCodUni IS NOT NULL " +
						  " AND FCGLCodUni NOT IN (Select  ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY FCGLCAP " +
						  "UNION ALL " +
						  " SELECT FCGLCAP AS Capitulo, 'MAT' AS Tipo, SUM(FCGLBasI) AS Importe " +
						  "FROM CosFaol " +
						  "WHERE FCGLObr = '" + sCodigoObra + "' " + "AND FCGLCosto = 'OB' " +
						  "AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
						  "AND FCGLBasI != 0 AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
						  "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
						  "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY FCGLCAP " +
						  "UNION ALL " +
						  " SELECT FCGLCAP AS Capitulo, ParUnit.ParUniTip AS Tipo, SUM(FCGLBasI) AS Importe " +
						  "FROM CosFaol " +
						  "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni AND ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "WHERE FCGLObr = '" + sCodigoObra + "' " + "AND FCGLCosto = 'OB' " +
						  "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
						  "AND FCGLBasI != 0 AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCodUni != ' ' AND FCGLCodUni is not null " +
						  "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY FCGLCAP, PARUNITIP " +
						  "UNION ALL " +
						  " SELECT FCGLCAP AS Capitulo, 'MAT' AS Tipo, SUM(FCGLBasI) AS Importe " +
						  "FROM CosFaol " +
						  "WHERE FCGLObr = '" + sCodigoObra + "' " + "AND FCGLCosto = 'OB' " +
						  "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
						  "AND FCGLBasI != 0 AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
						  " AND FCGLCodUni != ' ' " +
						  "AND FCGLCodUni IS NOT NULL " +
						  " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY FCGLCAP " +
						  "UNION ALL " +
						  " SELECT GILCAP AS Capitulo, 'MAT' as Tipo, SUM(GILImp) AS Importe " +
						  "FROM CosGiol WHERE GILObr = '" + sCodigoObra + "' " + "AND GILCosto = 'OB' " +
						  "AND GILTip = 'G' AND GILImp IS NOT NULL " +
						  "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (GILUCod = ' ' OR GILUCod IS NULL) " +
						  "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY GILCAP " +
						  " UNION ALL " +
						  " SELECT GILCAP AS Capitulo, PARUNITIP AS Tipo, SUM(GILImp) AS Importe " +
						  "FROM CosGiol " +
						  "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod AND ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "WHERE GILObr = '" + sCodigoObra + "' " + "AND GILTip = 'G' AND GILCosto = 'OB' " +
						  "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND GILUCod != ' ' AND GILUCod IS NOT NULL AND GILImp IS NOT NULL " +
						  "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY GILCAP, PARUNITIP " +
						  "UNION ALL " +
						  " SELECT GILCAP AS Capitulo, 'MAT' AS Tipo, SUM(GILImp) AS Importe " +
						  "FROM CosGiol WHERE GILObr = '" + sCodigoObra + "' " + "AND GILTip = 'G' AND GILCosto = 'OB' " +
						  "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND GILImp IS NOT NULL AND GilUCod != ' ' AND GilUCod IS NOT NULL " +
						  " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr  and ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY GILCAP " +
						  "UNION ALL " +
						  " SELECT GILCAP AS Capitulo, 'MAT' AS Tipo, (SUM(GILImp)*(-1)) AS Importe " +
						  "FROM CosGiol WHERE GILObr = '" + sCodigoObra + "' " + "AND GILCosto = 'OB' " +
						  "AND GILTip = 'I' AND GILImp IS NOT NULL " +
						  " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (GILUCod = ' ' OR GILUCod IS NULL) " +
						  "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY GILCAP " +
						  " UNION ALL " +
						  " SELECT GILCAP AS Capitulo, PARUNITIP AS Tipo, (SUM(GILImp)*(-1)) AS Importe " +
						  "FROM CosGiol " +
						  "INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod AND ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "WHERE GILObr = '" + sCodigoObra + "' " + "AND GILTip = 'I' AND GILCosto = 'OB' " +
						  "AND GILUCod != ' ' AND GILUCod IS NOT NULL AND GILImp IS NOT NULL " +
						  " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY GILCAP, PARUNITIP " +
						  "UNION ALL " +
						  " SELECT GILCAP AS Capitulo, 'MAT' AS Tipo, (SUM(GILImp)*(-1)) AS Importe " +
						  "FROM CosGiol WHERE GILObr = '" + sCodigoObra + "' " + "AND GILTip = 'I' AND GILCosto = 'OB' " +
						  "AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND GILImp IS NOT NULL AND GilUCod != ' ' AND GilUCod IS NOT NULL " +
						  " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr  and ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY GILCAP " +
						  "UNION ALL " +
						  " SELECT LIIDCAP AS Capitulo, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni) AS Importe " +
						  "FROM INTART1 " +
						  " WHERE LIIDObr = '" + sCodigoObra + "' " +
						  "AND LIIDTPre = '" + sCodigoPresuObra + "' " +
						  "AND LIIDCost = 'OB' " +
						  "AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
						  " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
						  " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY LIIDCAP " +
						  "UNION ALL " +
						  " SELECT LIIDCAP AS Capitulo, PARUNITIP AS Tipo, SUM(LIArtPc * LIArtUni) AS Importe " +
						  "FROM Intart1 " +
						  " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod AND ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "WHERE LIIDObr = '" + sCodigoObra + "' " +
						  "AND LIIDTPre = '" + sCodigoPresuObra + "' " +
						  "AND LIIDCost = 'OB' AND LIDUCod != ' ' AND LIDUCod IS NOT NULL " +
						  " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
						  " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY LIIDCAP, PARUNITIP " +
						  "UNION ALL " +
						  " SELECT LIIDCAP AS Capitulo, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni) AS Importe " +
						  "FROM Intart1 " +
						  " WHERE LIIDObr = '" + sCodigoObra + "' " +
						  "AND LIIDTPre = '" + sCodigoPresuObra + "' " +
						  "AND LIIDCost = 'OB' " +
						  "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
						  "AND LIDUCod != ' ' AND LIDUCod IS NOT NULL " +
						  " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr  and ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY LIIDCAP " +
						  "UNION ALL " +
						  " SELECT LIIOCAP AS Capitulo, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni * -1) AS Importe " +
						  "FROM INTART1 " +
						  " WHERE LIIOObr = '" + sCodigoObra + "' " +
						  "AND LIIOTPre = '" + sCodigoPresuObra + "' " +
						  "AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
						  "AND  LIIOCost = 'OB' " +
						  "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
						  " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY LIIOCAP " +
						  "UNION ALL " +
						  " SELECT LIIOCAP AS Capitulo, PARUNITIP AS Tipo, SUM(LIArtPc * LIArtUni * -1) AS Importe " +
						  "FROM Intart1 " +
						  " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod AND ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "WHERE LIIOObr = '" + sCodigoObra + "' " +
						  "AND LIIOTPre = '" + sCodigoPresuObra + "' " +
						  "AND LIIOCost = 'OB' " +
						  "AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
						  " AND LIOUCod != ' ' AND LIOUCod IS NOT NULL " +
						  " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY LIIOCAP, PARUNITIP " +
						  "UNION ALL " +
						  " SELECT LIIOCAP AS Capitulo, 'MAT' AS Tipo, SUM(LIArtPc * LIArtUni * -1) AS Importe " +
						  "FROM Intart1 " +
						  " WHERE LIIOObr = '" + sCodigoObra + "' " + "AND LIIOCost = 'OB'  AND LIIOTPre = '" + sCodigoPresuObra + "' " +
						  "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " +
						  "AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL " +
						  " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr  and ParUnit.TPreCod = '" + sCodigoPresuObra + "') " +
						  "AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sCodigoObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sCodigoPresuObra + "')) " +
						  "GROUP BY LIIOCAP " +
						  ") " +
						  "WHERE (decode(trim(Capitulo), '', 'Sin Capitulo', Capitulo) = 'Sin Capitulo' OR Capitulo in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sCodigoObra + "' AND Capitulo.TPreCod = '" + sCodigoPresuObra + "')) " +
						  " GROUP BY Capitulo, Tipo HAVING SUM(Importe) != 0 " +
						  "ORDER BY Capitulo, Tipo ";
			// The outer query labels chapter codes that trim to empty as 'Sin Capitulo'. It keeps
			// those rows and any chapter listed in CAPITULO for the work and budget, then regroups
			// the branch totals by chapter and type. The HAVING clause drops groups whose Importe
			// sums to exactly zero, so a chapter whose positive and negated rows cancel out does
			// not appear. The result has Capitulo, Tipo and Importe columns, ordered by chapter
			// and then type.
			DataTable objDataTableCoste = new DataTable();
			// The table is filled by running sSQL through objBBDD. Its columns come from the
			// aliases in the outer SELECT, so renaming Capitulo, Tipo or Importe in the query
			// changes the columns that callers read.
			objBBDD.CargarDataTable(objDataTableCoste, sSQL);

			// When nothing matches, or every group sums to zero, the query itself returns no rows
			// for this table.
			return objDataTableCoste;
		}

		/// <summary>
		///   Obtenemos el Coste Real de un capítulo
		/// </summary>
		/// <param name="sCapituloIN">  Codigo Capítulo </param>
		public static decimal CostoReal(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			// The three category totals are fetched one after another with the same work code,
			// chapter and date range. This overload does not run the query built by the DataTable
			// overload.
			decimal dCostoRealMO = CostoRealMO(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, objBBDD);
			decimal dCostoRealMAQ = CostoRealMAQ(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, objBBDD);
			decimal dCostoRealMAT = CostoRealMAT(sCodigoObra, sCapituloIN, objDateTimeInicio, objDateTimeFin, objBBDD);

			// Summing before rounding means rounding happens once, on the total. For example,
			// 100.004 + 50.003 + 0.002 gives 150.009, which is returned as 150.01. Rounding each
			// part first would give 100.00 + 50.00 + 0.00 = 150.00.
			decimal dCostoRealTOTAL = dCostoRealMO + dCostoRealMAQ + dCostoRealMAT;

			// decimal.Round called with only a digit count rounds midpoints to the even neighbour.
			// So 150.125 becomes 150.12, while 150.135 becomes 150.14.
			return decimal.Round(dCostoRealTOTAL, 2);
		}
		#endregion
	}
}
