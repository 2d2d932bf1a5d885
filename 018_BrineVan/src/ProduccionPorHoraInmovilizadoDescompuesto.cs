/*
 * Builds a four-level report of production per hour for each Inmovilizado in the chosen families
 * and date range: per Inmovilizado, per Inmovilizado and work (Obra), per Inmovilizado, work and
 * Descompuesto, and the single part lines under each Descompuesto.
 * dsAnalisisIngresosPorHoraInmovilizado fills the four static tables with SQL queries. It then
 * takes each Descompuesto row's share of the certified measurement from ObtenerMedicion and sums
 * hours and production up to works and then to Inmovilizados. InicializarDataTables must run
 * before FinalizarInforme, which puts the new tables in a DataSet and links the levels by
 * relations. dtDevolverFamilias lists the family codes.
 */
using System;
using System.Collections;
using System.Data;

namespace BrineVan
{
	public class ProduccionPorHoraInmovilizadoDescompuesto
	{
		/// <summary>
		/// Top level, one row per Inmovilizado. All four tables live in static fields that
		/// InicializarDataTables replaces on every run.
		/// </summary>
		private static System.Data.DataTable objDataTableEquipos;
		/// <summary>
		/// Second level, one row per Inmovilizado and work, with the certificate dates that bound
		/// the period.
		/// </summary>
		private static System.Data.DataTable objDataTableEquiposObras;
		/// <summary>
		/// Third level, one row per Inmovilizado, work and Descompuesto, with its hours, derived
		/// measurement and production.
		/// </summary>
		private static System.Data.DataTable objDataTableHorasMediciones;
		/// <summary>
		/// Fourth level: the single part lines behind each third-level row.
		/// </summary>
		private static System.Data.DataTable objDataTableHorasDesglosadas;

		/// <summary>
		/// Number of decimal places kept by every decimal.Round in the report.
		/// </summary>
		private static int iPrecision=5;

		public ProduccionPorHoraInmovilizadoDescompuesto()
		{
		}
		
		/// <summary>
		/// Creates the four tables empty with their schemas. Columns the queries don't return
		/// (dates, Medicion, Produccion, ProdHora, totals) are filled in code later. It must run
		/// again before each FinalizarInforme, because a DataTable can belong to only one DataSet.
		/// </summary>
		private static void InicializarDataTables()
		{
			objDataTableEquipos = new System.Data.DataTable("Equipos");
			objDataTableEquipos.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableEquipos.Columns.Add("Familia", typeof(System.String));
			objDataTableEquipos.Columns.Add("Descripcion",typeof(System.String));
			objDataTableEquipos.Columns.Add("TotalHoras",typeof(System.Decimal));
			objDataTableEquipos.Columns.Add("TotalProduccion",typeof(System.Decimal));
			objDataTableEquipos.Columns.Add("ProdHora",typeof(System.Decimal));
			
			objDataTableEquiposObras = new System.Data.DataTable("EquiposObras");
			objDataTableEquiposObras.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableEquiposObras.Columns.Add("Familia", typeof(System.String));
			objDataTableEquiposObras.Columns.Add("Obra",typeof(System.String));
			objDataTableEquiposObras.Columns.Add("Descripcion",typeof(System.String));
			objDataTableEquiposObras.Columns.Add("TotalHoras",typeof(System.Decimal));
			objDataTableEquiposObras.Columns.Add("TotalProduccion",typeof(System.Decimal));
			objDataTableEquiposObras.Columns.Add("ProdHora",typeof(System.Decimal));
			// FechaInicio and FechaFin are certificate dates for the work. FechaInicioPartes is
			// the first part date counted in the period.
			objDataTableEquiposObras.Columns.Add("FechaInicio",System.Type.GetType("System.DateTime"));
			objDataTableEquiposObras.Columns.Add("FechaFin",System.Type.GetType("System.DateTime"));
			objDataTableEquiposObras.Columns.Add("FechaInicioPartes",System.Type.GetType("System.DateTime"));

			objDataTableHorasMediciones = new System.Data.DataTable("HorasMediciones");
			objDataTableHorasMediciones.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableHorasMediciones.Columns.Add("Familia", typeof(System.String));
			objDataTableHorasMediciones.Columns.Add("Obra",typeof(System.String));
			objDataTableHorasMediciones.Columns.Add("Descompuesto",typeof(System.String));
			objDataTableHorasMediciones.Columns.Add("Descripcion",typeof(System.String));
			objDataTableHorasMediciones.Columns.Add("Horas",typeof(System.Decimal));
			objDataTableHorasMediciones.Columns.Add("Medicion",typeof(System.Decimal));
			objDataTableHorasMediciones.Columns.Add("PrecioVenta",typeof(System.Decimal));
			objDataTableHorasMediciones.Columns.Add("Produccion",typeof(System.Decimal));
			objDataTableHorasMediciones.Columns.Add("ProdHora",typeof(System.Decimal));
			objDataTableHorasMediciones.Columns.Add("FechaInicio",System.Type.GetType("System.DateTime"));
			objDataTableHorasMediciones.Columns.Add("FechaFin",System.Type.GetType("System.DateTime"));
			objDataTableHorasMediciones.Columns.Add("FechaInicioPartes",System.Type.GetType("System.DateTime"));

			objDataTableHorasDesglosadas = new System.Data.DataTable("HorasDesglosadas");
			objDataTableHorasDesglosadas.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("Familia", typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("Obra",typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("Descompuesto",typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("CodLin",typeof(System.Int32));
			objDataTableHorasDesglosadas.Columns.Add("Fecha",System.Type.GetType("System.DateTime"));
			objDataTableHorasDesglosadas.Columns.Add("Horas",typeof(System.Decimal));
		}

		/// <summary>
		/// Returns the filled DataSet. The order is works first, then Descompuesto rows and part
		/// lines for each work, then totals per work, then the Inmovilizado rows with totals summed
		/// from their works. Exceptions are logged and thrown again.
		/// </summary>
		public static System.Data.DataSet dsAnalisisIngresosPorHoraInmovilizado(ArrayList objArrayListFamilias, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			InicializarDataTables();

			// With no families, or with either date exactly equal to this DateTime (time
			// included), the report is returned with empty tables but with its relations in place.
			if(objArrayListFamilias.Count==0 || objDateTimeInicio.CompareTo(new DateTime(1753,1,1))==0 || objDateTimeFin.CompareTo(new DateTime(1753,1,1))==0)
				return FinalizarInforme();

			try
			{
				string strFamilia;
				// Distinct Inmovilizado and work pairs that have part lines in the range, with the
				// work's description.
				string objString="SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia,PARTESI1.PIOBRA AS Obra,OBRAS.ObrDes AS Descripcion "+
					" FROM ((PARTESI1 INNER JOIN PARDESCO "+
					"ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD AND PARTESI1.PIDES = PARDESCO.PARDESCOD) "+
					"INNER JOIN INMOVILI  "+
					"ON PARTESI1.INMCOD = INMOVILI.INMCOD) INNER JOIN OBRAS  "+
					"ON PartesI1.PIObra = OBRAS.ObrCod  "+
					"WHERE (";
				foreach(object objFamilia in objArrayListFamilias)
				{
					strFamilia=Convert.ToString(objFamilia);
					objString=objString+" INMOVILI.InFamImoCo = "+Zalvovex.BaseDatos.SQL.TratarCadena(strFamilia)+" OR ";
				}
				// Each family adds " ... = x OR ", so cutting 3 characters drops the last "OR "
				// and leaves a space before ")". Families A and B give "( INMOVILI.InFamImoCo = A
				// OR  INMOVILI.InFamImoCo = B )". The early return makes sure at least one family
				// exists.
				objString=objString.Substring(0,objString.Length-3);
				objString=objString+") AND  PARTESI1.PIFECH BETWEEN "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+" AND "+
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+
					" ORDER BY PartesI1.PIObra";
				
				Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableEquiposObras,objString);		

				foreach(System.Data.DataRow objDataRow in objDataTableEquiposObras.Rows)
				{
					// The period for this work is bounded by the dates MedicionCertiAnterior
					// returns for the report start and for the report end.
					DateTime objDateTipFechaInicio=Zalvovex.FuncionesOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(Convert.ToString(objDataRow["Obra"]),objDateTimeInicio);
					objDataRow["FechaInicio"]=objDateTipFechaInicio;
					objDataRow["FechaFin"]=Zalvovex.FuncionesOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(Convert.ToString(objDataRow["Obra"]),objDateTimeFin);
					// Dates are compared as dd/MM/yy text, so time of day is ignored. If the
					// opening date is the work's start date, part lines on that day count.
					// Otherwise counting starts the next day.
					if(objDateTipFechaInicio.ToString("dd/MM/yy")==Zalvovex.FuncionesOrathor.Tablas.Obra.FechaInicio(Convert.ToString(objDataRow["Obra"])).ToString("dd/MM/yy"))
						objDataRow["FechaInicioPartes"]=objDateTipFechaInicio;
					else
						objDataRow["FechaInicioPartes"]=objDateTipFechaInicio.AddDays(1);

					// Hours summed per Descompuesto for this Inmovilizado and work in
					// FechaInicioPartes..FechaFin, with its PARDESPV2 price. FechaInicio and
					// FechaFin are sent back as literal columns so ObtenerMedicion can read them
					// from each row.
					objString="SELECT PARTESI1.INMCOD AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia, PARTESI1.PIOBRA AS Obra,PARTESI1.PIDES AS Descompuesto, "+
						"PARDESCO.PARDESDES AS Descripcion,SUM(PARTESI1.PIHORAS) AS Horas, PARDESCO.PARDESPV2 AS PrecioVenta, "+
						Zalvovex.BaseDatos.SQL.TratarFecha(objDataRow["FechaInicio"])+" AS FechaInicio,"+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRow["FechaFin"])+" AS FechaFin FROM (PARTESI1 INNER JOIN PARDESCO "+
						"ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD AND PARTESI1.PIDES = PARDESCO.PARDESCOD) "+
						"INNER JOIN INMOVILI "+
						"ON PARTESI1.INMCOD = INMOVILI.INMCOD "+
						"WHERE (";
					foreach(object objFamilia in objArrayListFamilias)
					{
						strFamilia=Convert.ToString(objFamilia);
						objString=objString+" INMOVILI.InFamImoCo = "+Zalvovex.BaseDatos.SQL.TratarCadena(strFamilia)+" OR ";
					}
					objString=objString.Substring(0,objString.Length-3);
					objString=objString+") AND INMOVILI.InmCod = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRow["Inmovilizado"])+
						" AND PARTESI1.PIOBRA = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRow["Obra"])+
						" AND PARTESI1.PIFECH BETWEEN "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRow["FechaInicioPartes"])+" AND "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRow["FechaFin"])+
						" GROUP BY PARTESI1.INMCOD, PARTESI1.PIOBRA, PARTESI1.PIDES, PARDESCO.PARDESDES,PARDESCO.PARDESPV2, INMOVILI.INFAMIMOCO "+
						"ORDER BY PartesI1.PIDes";
					// Every pass loads into the same table. The query returns no
					// FechaInicioPartes, so the rows from this pass come back without it.
					Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableHorasMediciones,objString);		
					// Only empty cells are filled, so rows from earlier works keep their own
					// FechaInicioPartes.
					foreach(System.Data.DataRow objDataRowReg in objDataTableHorasMediciones.Rows)
						if(objDataRowReg.IsNull("FechaInicioPartes"))
							objDataRowReg["FechaInicioPartes"]=objDataRow["FechaInicioPartes"];
				}
				// For each Descompuesto row: measurement share, production = measurement × price,
				// then production per hour.
				foreach(System.Data.DataRow objDataRowReg in objDataTableHorasMediciones.Rows)
				{
					objDataRowReg["Medicion"]=decimal.Round(ObtenerMedicion(objDataRowReg),iPrecision);
					// Example: Medicion 10 and PrecioVenta 25 give Produccion 250. With Horas 8
					// the ProdHora below is 31.25.
					decimal decDif=Convert.ToDecimal(objDataRowReg["Medicion"])*Convert.ToDecimal(objDataRowReg["PrecioVenta"]);
					objDataRowReg["Produccion"]=decimal.Round(decDif,iPrecision);
					decimal decHoras=Convert.ToDecimal(objDataRowReg["Horas"]);
					// Zero hours gives ProdHora 0 rather than a division by zero.
					if(decHoras==0)
						objDataRowReg["ProdHora"]=0;
					else
					{
						decimal decDif2=Convert.ToDecimal(objDataRowReg["Produccion"])/decHoras;
						objDataRowReg["ProdHora"]=decimal.Round(decDif2,iPrecision);
					}
				
					// Part lines behind this Descompuesto row, over the same date window, ordered
					// by PIConLin. They collect in HorasDesglosadas over all passes.
					objString="SELECT PartesI1.InmCod AS Inmovilizado,Inmovili.InFamIMoCo AS Familia,PartesI1.PIObra AS Obra, "+
						"PartesI1.PIDes AS Descompuesto, PartesI1.PIConLin AS CodLin, PartesI1.PIFech AS Fecha, PartesI1.PIHoras AS Horas "+
						"FROM (PARTESI1 INNER JOIN PARDESCO "+
						"ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD AND PARTESI1.PIDES = PARDESCO.PARDESCOD) "+
						"INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD "+
						"WHERE (";
					foreach(object objFamilia in objArrayListFamilias)
					{
						strFamilia=Convert.ToString(objFamilia);
						objString=objString+" INMOVILI.InFamImoCo = "+Zalvovex.BaseDatos.SQL.TratarCadena(strFamilia)+" OR ";
					}
					objString=objString.Substring(0,objString.Length-3);
					objString=objString+") AND INMOVILI.InmCod = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Inmovilizado"])+
						" AND PARTESI1.PIObra = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Obra"])+" " +
						"AND PARTESI1.PIDes = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Descompuesto"])+" "+
						"AND PARTESI1.PIFECH BETWEEN "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRowReg["FechaInicioPartes"])+" AND "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRowReg["FechaFin"])+" "+
						"ORDER BY PARTESI1.PIConLin";
					Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableHorasDesglosadas,objString);		
				}
				decimal decHorasTot;
				decimal decProTot;
				string strInmov;
				string strObra;

				// Totals per Inmovilizado and work, summed from the Descompuesto rows that match
				// on both keys as strings. A work with no matching rows gets zero totals and
				// ProdHora 0.
				foreach(System.Data.DataRow objDataRow in objDataTableEquiposObras.Rows)
				{
					decProTot=0;
					decHorasTot=0;
					strInmov=Convert.ToString(objDataRow["Inmovilizado"]);
					strObra=Convert.ToString(objDataRow["Obra"]);
					foreach(System.Data.DataRow objDataRowReg in objDataTableHorasMediciones.Rows)
					{
						if(strInmov==Convert.ToString(objDataRowReg["Inmovilizado"]) && strObra==Convert.ToString(objDataRowReg["Obra"]))
						{
							decHorasTot=decHorasTot+Convert.ToDecimal(objDataRowReg["Horas"]);
							decProTot=decProTot+Convert.ToDecimal(objDataRowReg["Produccion"]);
						}
					}
					objDataRow["TotalHoras"]=decimal.Round(decHorasTot,iPrecision);
					objDataRow["TotalProduccion"]=decimal.Round(decProTot,iPrecision);
					if(decHorasTot==0)
						objDataRow["ProdHora"]=0;
					else
						objDataRow["ProdHora"]=decimal.Round(decProTot/decHorasTot,iPrecision);
				}
				// One row per Inmovilizado in the families and range. Description here is the
				// family description InFamImoDe, not the work's.
				objString="SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia,"+
					"INMOVILI.InFamImoDe AS Descripcion FROM (PARTESI1 INNER JOIN PARDESCO "+
					"ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD AND PARTESI1.PIDES = PARDESCO.PARDESCOD) "+
					"INNER JOIN INMOVILI  ON PARTESI1.INMCOD = INMOVILI.INMCOD  "+
					"WHERE (";
				foreach(object objFamilia in objArrayListFamilias)
				{
					strFamilia=Convert.ToString(objFamilia);
					objString=objString+" INMOVILI.InFamImoCo = "+Zalvovex.BaseDatos.SQL.TratarCadena(strFamilia)+" OR ";
				}
				objString=objString.Substring(0,objString.Length-3);
				objString=objString+") AND  PARTESI1.PIFECH BETWEEN "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+" AND "+
					Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+
					" ORDER BY PartesI1.INMCOD";
				
				Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableEquipos,objString);		

				foreach(System.Data.DataRow objDataRow in objDataTableEquipos.Rows)
				{
					strInmov=Convert.ToString(objDataRow["Inmovilizado"]);
					decHorasTot=0;
					decProTot=0;
					// Totals are written again on every inner pass, so after the last EquiposObras
					// row they hold the full sum for this Inmovilizado. Example: works with 10
					// h/500 and 30 h/900 give 40 h, 1400, ProdHora 35.
					foreach(System.Data.DataRow objDataRowReg in objDataTableEquiposObras.Rows)
					{
						if(strInmov==Convert.ToString(objDataRowReg["Inmovilizado"]))
						{
							decHorasTot=decHorasTot+Convert.ToDecimal(objDataRowReg["TotalHoras"]);
							decProTot=decProTot+Convert.ToDecimal(objDataRowReg["TotalProduccion"]);
						}
						objDataRow["TotalHoras"]=decimal.Round(decHorasTot,iPrecision);
						objDataRow["TotalProduccion"]=decimal.Round(decProTot,iPrecision);
						if(decHorasTot==0)
							objDataRow["ProdHora"]=0;
						else
							objDataRow["ProdHora"]=decimal.Round(decProTot/decHorasTot,iPrecision);
					}
				}
				return FinalizarInforme();
			}
			catch(Exception x)
			{
				// Logs the message and throws the exception again, so callers still see the
				// failure.
				BrariTor.Log.LogFormateado("Error en el proceso de creación del informe. Excepción producida:",x.Message);
				throw x;
			}
		}

		/// <summary>
		/// Shares out the measurement certified in the period for this row's work and Descompuesto,
		/// in proportion to this Inmovilizado's hours against all hours logged on that Descompuesto
		/// in the same window.
		/// </summary>
		private static decimal ObtenerMedicion(System.Data.DataRow objDataRowReg)
		{
			decimal decMedicionAnterior;
			string strSql;
			// When the opening certificate date is the work's start date there is no earlier
			// measurement, so the earlier amount is 0.
			if(Zalvovex.FuncionesOrathor.Tablas.Obra.FechaInicio(Convert.ToString(objDataRowReg["Obra"])).ToString("dd/MM/yy")==Convert.ToDateTime(objDataRowReg["FechaInicio"]).ToString("dd/MM/yy"))
				decMedicionAnterior=0; //x ser el primeros certificado de la obra
			else
			{
				// Measurement on the certificate dated FechaInicio, for the budget PresuCertifica
				// gives for the work.
				strSql="SELECT MEDCERTI.MedCerMed " +
					"FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) "+
					"INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod " +
					"WHERE MEDCERTI.ObrCod = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Obra"])+
					" AND MEDCERTI.TPRECod = "+Zalvovex.BaseDatos.SQL.TratarCadena(Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"])))+
					" AND MEDCERTI.MedCerDesC = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Descompuesto"])+
					" AND CABCERTI.MedCerFech = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRowReg["FechaInicio"]);
				decMedicionAnterior=Zalvovex.BaseDatos.BBDD.ExecuteDecimal(strSql);
			}
			// Measurement on the certificate dated FechaFin, for the same budget and Descompuesto.
			strSql="SELECT MEDCERTI.MedCerMed " +
				"FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) "+
				"INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod " +
				"WHERE MEDCERTI.ObrCod = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Obra"])+
				" AND MEDCERTI.TPRECod = "+Zalvovex.BaseDatos.SQL.TratarCadena(Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"])))+
				" AND MEDCERTI.MedCerDesC = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Descompuesto"])+
				" AND CABCERTI.MedCerFech = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRowReg["FechaFin"]);
			decimal decMedicionTotal=Zalvovex.BaseDatos.BBDD.ExecuteDecimal(strSql);

			// Measurement for the period alone, for example 150 at FechaFin − 50 at FechaInicio =
			// 100.
			decimal decMedicionPeriodo=decMedicionTotal-decMedicionAnterior;

			// Divisor: hours on this Descompuesto from every Inmovilizado and family, with no
			// family or InmCod filter, on the certifying budget in the same window.
			strSql="SELECT SUM (PartesI1.PIHoras) AS Horas "+
				"FROM (PARTESI1 INNER JOIN PARDESCO ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD "+ 
				" AND PARTESI1.PIDES = PARDESCO.PARDESCOD) "+
				"INNER JOIN INMOVILI ON PARTESI1.InmCod=INMOVILI.InmCod WHERE PARDESCO.ObrCod = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Obra"])+
				" AND PARDESCO.TPRECod = "+Zalvovex.BaseDatos.SQL.TratarCadena(Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"])))+
				" AND PARDESCO.ParDesCod = "+Zalvovex.BaseDatos.SQL.TratarCadena(objDataRowReg["Descompuesto"])+
				" AND PARTESI1.PIFECH BETWEEN "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRowReg["FechaInicioPartes"])+" AND "+Zalvovex.BaseDatos.SQL.TratarFecha(objDataRowReg["FechaFin"]);
			decimal decHorasTotales=Zalvovex.BaseDatos.BBDD.ExecuteDecimal(strSql);

			// Example: period 100, row Horas 8, total hours 40 → 100 × 8 / 40 = 20. Zero total
			// hours gives 0.
			if(decHorasTotales==0)
				return 0;
			else
				return decMedicionPeriodo*Convert.ToDecimal(objDataRowReg["Horas"])/decHorasTotales;
		}

		/// <summary>
		/// Puts the current static tables into a new DataSet and links the levels: Inmovilizado →
		/// work → Descompuesto → part lines. It is used both for the empty early return and for the
		/// filled report.
		/// </summary>
		private static System.Data.DataSet FinalizarInforme()
		{
			System.Data.DataSet objDataSet = new DataSet();
			objDataSet.Tables.Add(objDataTableEquipos);
			objDataSet.Tables.Add(objDataTableEquiposObras);
			objDataSet.Tables.Add(objDataTableHorasMediciones);
			objDataSet.Tables.Add(objDataTableHorasDesglosadas);
			try
			{
				// Relations.Add with these arguments also creates constraints: a unique key on the
				// parent columns and a foreign key on the child. Duplicate parent keys or child
				// keys with no parent throw here.
				objDataSet.Relations.Add("Nivel1ConNivel2",objDataSet.Tables["Equipos"].Columns["Inmovilizado"], objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"]);

				System.Data.DataColumn[] objDataColumnArrayH1= new System.Data.DataColumn[2];
				objDataColumnArrayH1[0]=objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"];
				objDataColumnArrayH1[1]=objDataSet.Tables["EquiposObras"].Columns["Obra"];

				System.Data.DataColumn[] objDataColumnArrayH2= new System.Data.DataColumn[2];
				objDataColumnArrayH2[0]=objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"];
				objDataColumnArrayH2[1]=objDataSet.Tables["HorasMediciones"].Columns["Obra"];
				// Two-column key: each Descompuesto row must match an existing Inmovilizado and
				// work pair.
				objDataSet.Relations.Add("Nivel2ConNivel3",objDataColumnArrayH1, objDataColumnArrayH2);

				objDataColumnArrayH1= new System.Data.DataColumn[3];
				objDataColumnArrayH1[0]=objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"];
				objDataColumnArrayH1[1]=objDataSet.Tables["HorasMediciones"].Columns["Obra"];
				objDataColumnArrayH1[2]=objDataSet.Tables["HorasMediciones"].Columns["Descompuesto"];

				objDataColumnArrayH2= new System.Data.DataColumn[3];
				objDataColumnArrayH2[0]=objDataSet.Tables["HorasDesglosadas"].Columns["Inmovilizado"];
				objDataColumnArrayH2[1]=objDataSet.Tables["HorasDesglosadas"].Columns["Obra"];
				objDataColumnArrayH2[2]=objDataSet.Tables["HorasDesglosadas"].Columns["Descompuesto"];
				// Three-column key joining each part line to its Descompuesto row.
				objDataSet.Relations.Add("Nivel3ConNivel4",objDataColumnArrayH1, objDataColumnArrayH2);

				return objDataSet;
			}
			catch(Exception x)
			{
				// Logs the relation failure and throws it again to the caller.
				BrariTor.Log.LogFormateado("Error en la relación de DataTables. ¿Tablas vacías?","Excepción producida:",x.Message);
				throw x;
			}
		}
 

		/// <summary>
		/// Family codes from FamImo that meet the NoNuloCaracter condition on FamImoCod, sorted by
		/// code, for the caller to pick the families to pass in.
		/// </summary>
		public static System.Data.DataTable dtDevolverFamilias()
		{
			System.Data.DataTable dtFamilias = new System.Data.DataTable("Familias");
			string strSql="SELECT FamImoCod AS Familia FROM FamImo WHERE "+Zalvovex.BaseDatos.SQL.NoNuloCaracter("FamImoCod")+" ORDER BY FamImoCod";
			Zalvovex.BaseDatos.BBDD.CargarDataTable(dtFamilias,strSql);

			return dtFamilias;
		}
	}
}
