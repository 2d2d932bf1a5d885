/*
 * Builds a four-level report of production per hour for equipment in the chosen families over a
 * date range, and returns it as a DataSet of linked tables. dsAnalisisIngresosPorHoraInmovilizado
 * first loads each equipment and obra pair worked in the range and gives it start and end dates
 * drawn from certifications. For each pair it then loads hours per descompuesto, values them
 * through ObtenerMedicion and loads the parte lines behind them. Totals roll up from descompuesto
 * rows to pairs and from pairs to equipment. The four tables are static fields shared by these
 * methods, so InicializarDataTables must run first and FinalizarInforme last, where the tables are
 * linked by DataRelations.
 */
using System;
using System.Data ;
using System.Collections ;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.InformesObra
{
	#region Class ProduccionPorHoraInmovilizadoDescompuesto

	/// <summary>Clase ProduccionPorHoraInmovilizadoDescompuesto para Partes de Trabajo.</summary>
	public class ProduccionPorHoraInmovilizadoDescompuesto
	{
		/// <summary>
		/// Top level of the report: one row per equipment, holding totals summed from
		/// objDataTableEquiposObras.
		/// </summary>
		private static DataTable objDataTableEquipos;
		/// <summary>
		/// Second level: one row per equipment and obra pair, with its certification dates and
		/// totals summed from objDataTableHorasMediciones.
		/// </summary>
		private static DataTable objDataTableEquiposObras;
		/// <summary>
		/// Third level: hours, measurement and production per descompuesto for each equipment and
		/// obra pair.
		/// </summary>
		private static DataTable objDataTableHorasMediciones;
		/// <summary>
		/// Fourth level: the individual parte lines whose hours feed the third level.
		/// </summary>
		private static DataTable objDataTableHorasDesglosadas;
		/// <summary>
		/// Number of decimal places used by every Decimal.Round in the report, so 35.123456 is
		/// stored as 35.12346.
		/// </summary>
		private static int iPrecision=5;

		public ProduccionPorHoraInmovilizadoDescompuesto()
		{}

		#region InicializarDataTables
		/// <summary>InicializarDataTables</summary>
		private static void InicializarDataTables()
		{
			// New DataTable instances are created on every call because DataSet.Tables.Add rejects
			// a table that already belongs to another DataSet, and the previous call's DataSet
			// still holds the old ones. Column names here must match the aliases in the SELECT
			// statements, which is how the loaded data lands in them.
			objDataTableEquipos = new DataTable("Equipos");
			objDataTableEquipos.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableEquipos.Columns.Add("Familia",typeof(System.String));
			objDataTableEquipos.Columns.Add("Descripcion",typeof(System.String));
			objDataTableEquipos.Columns.Add("TotalHoras",typeof(System.Decimal));
			objDataTableEquipos.Columns.Add("TotalProduccion",typeof(System.Decimal));
			objDataTableEquipos.Columns.Add("ProdHora",typeof(System.Decimal));

			objDataTableEquiposObras = new DataTable("EquiposObras");
			objDataTableEquiposObras.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableEquiposObras.Columns.Add("Familia",typeof(System.String));
			objDataTableEquiposObras.Columns.Add("Obra",typeof(System.String));
			objDataTableEquiposObras.Columns.Add("Descripcion",typeof(System.String));
			objDataTableEquiposObras.Columns.Add("TotalHoras",typeof(System.Decimal));
			objDataTableEquiposObras.Columns.Add("TotalProduccion",typeof(System.Decimal));
			objDataTableEquiposObras.Columns.Add("ProdHora",typeof(System.Decimal));
			objDataTableEquiposObras.Columns.Add("FechaInicio",System.Type.GetType("System.DateTime"));
			objDataTableEquiposObras.Columns.Add("FechaFin",System.Type.GetType("System.DateTime"));
			objDataTableEquiposObras.Columns.Add("FechaInicioPartes",System.Type.GetType("System.DateTime"));

			objDataTableHorasMediciones = new DataTable("HorasMediciones");
			objDataTableHorasMediciones.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableHorasMediciones.Columns.Add("Familia",typeof(System.String));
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

			objDataTableHorasDesglosadas = new DataTable("HorasDesglosadas");
			objDataTableHorasDesglosadas.Columns.Add("Inmovilizado",typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("Familia",typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("Obra",typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("Descompuesto",typeof(System.String));
			objDataTableHorasDesglosadas.Columns.Add("CodLin",typeof(System.Int32));
			objDataTableHorasDesglosadas.Columns.Add("Fecha",System.Type.GetType("System.DateTime"));
			objDataTableHorasDesglosadas.Columns.Add("Horas",typeof(System.Decimal));
		}
		#endregion 

		#region dsAnalisisIngresosPorHoraInmovilizado

		/// <summary>dsAnalisisIngresosPorHoraInmovilizado</summary>
		/// <param name="objArrayListFamilias">objArrayListFamilias</param>
		/// <param name="objDateTimeInicio">objDateTimeInicio</param>
		/// <param name="objDateTimeFin">objDateTimeFin</param>
		/// <returns>El informe del análisis de producción por hora de los inmovilizados sin desglosar hora a hora los partes</returns>
		public static DataSet dsAnalisisIngresosPorHoraInmovilizado(ArrayList objArrayListFamilias,
			DateTime objDateTimeInicio, DateTime objDateTimeFin,BBDD objBBDD)
		{
			// Tables are reset before the guard, so the early return still hands back four empty
			// tables with the right columns and relations.
			InicializarDataTables();
			// With no families, or with either date equal to 1 January 1753, no query runs and an
			// empty report is returned. This guard also keeps the family list non-empty, which the
			// OR-clause trimming below depends on.
			if (objArrayListFamilias.Count==0||objDateTimeInicio.CompareTo(new DateTime(1753,1,1))==0||
				objDateTimeFin.CompareTo(new DateTime(1753,1,1))==0)
			{
				return FinalizarInforme();
			}//Se cumplen las condiciones mínimas del informe
			try
			{
				// Lists each distinct equipment, family and obra worked in the range. Joining
				// PARDESCO keeps only parte lines that match a descompuesto of the obra's budget.
				string sSQL="SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia,"+
					"PARTESI1.PIOBRA AS Obra,OBRAS.ObrDes AS Descripcion  FROM ((PARTESI1 INNER JOIN "+
					"PARDESCO ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD "+
					"AND PARTESI1.PIDES = PARDESCO.PARDESCOD) INNER JOIN INMOVILI  ON "+
					"PARTESI1.INMCOD = INMOVILI.INMCOD) INNER JOIN OBRAS  ON PartesI1.PIObra = OBRAS.ObrCod "+
					" WHERE (";
				// Adds one equality test per family, each followed by " OR ", to build the WHERE
				// clause.
				foreach(object o in objArrayListFamilias)
				{
					String sNuevoGrupo=Convert.ToString(o);
					sSQL=sSQL+" INMOVILI.InFamImoCo = "+objBBDD.SQL.TratarCadena(sNuevoGrupo)+" OR ";
				}
				// Cuts the last three characters, "OR ", leaving a trailing space, so two families
				// A and B yield "= 'A' OR  = 'B' " in the SQL.
				sSQL=sSQL.Substring(0,sSQL.Length-3);

				sSQL=sSQL+") AND  PARTESI1.PIFECH BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+
					objBBDD.SQL.TratarFecha(objDateTimeFin)+" ORDER BY PartesI1.PIObra";
		
				// Rows get Inmovilizado, Familia, Obra and Descripcion from the query; the dates
				// and totals stay null until the steps below fill them.
				objBBDD.CargarDataTable(objDataTableEquiposObras,sSQL);
				foreach(System.Data.DataRow objDataRowEquiposObras in objDataTableEquiposObras.Rows)
				{
					// Both dates come from MedicionCertiAnterior for this obra: FechaInicio uses
					// the report start and FechaFin uses the report end. ObtenerMedicion reads the
					// certified measurements at exactly these two dates.
					DateTime dFechaAnterior=VelvoRia.SQLOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(Convert.ToString(objDataRowEquiposObras["Obra"]),
						objDateTimeInicio,objBBDD);
					objDataRowEquiposObras["FechaInicio"]=dFechaAnterior;
					objDataRowEquiposObras["FechaFin"]=VelvoRia.SQLOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(Convert.ToString(objDataRowEquiposObras["Obra"]),
						objDateTimeFin,objBBDD);
					//La fecha de inicio de los partes es una vez comprobado que no se ha certificado en dicha fecha ni hay certificación
					//Anterior.
					if(dFechaAnterior.ToString("dd/MM/yy")==Obra.FechaInicio(Convert.ToString(objDataRowEquiposObras["Obra"]),objBBDD).ToString("dd/MM/yy"))
					{
						//Si se ha certificado en la fecha de inicio de obra, la fecha de inicio de partes es dicha fecha.
						objDataRowEquiposObras["FechaInicioPartes"]=dFechaAnterior;
					}
					else //Si no, sumamos un día.
					{
						// Moving to the next day keeps partes on the earlier certification date
						// out of this period. That way hours are not counted in two consecutive
						// periods.
						objDataRowEquiposObras["FechaInicioPartes"]=dFechaAnterior.AddDays(1);
					}

					// Sums hours per descompuesto for the current equipment and obra. The pair's
					// FechaInicio and FechaFin are written into the SELECT as literal values, so
					// each result row carries them into ObtenerMedicion.
					sSQL="SELECT PARTESI1.INMCOD AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia, "+
						"PARTESI1.PIOBRA AS Obra,PARTESI1.PIDES AS Descompuesto, "+
						"PARDESCO.PARDESDES AS Descripcion,SUM(PARTESI1.PIHORAS) AS Horas, "+
						"PARDESCO.PARDESPV2 AS PrecioVenta, "+
						objBBDD.SQL.TratarFecha(objDataRowEquiposObras["FechaInicio"])+" AS FechaInicio,"+
						objBBDD.SQL.TratarFecha(objDataRowEquiposObras["FechaFin"])+
						" AS FechaFin FROM (PARTESI1 INNER JOIN PARDESCO ON PARTESI1.PIOBRA = PARDESCO.OBRCOD "+
						"AND PARTESI1.PIPRES = PARDESCO.TPRECOD AND PARTESI1.PIDES = PARDESCO.PARDESCOD) "+
						"INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";
					foreach(object o in objArrayListFamilias)
					{
						String sNuevoGrupo=Convert.ToString(o);
						sSQL=sSQL+" INMOVILI.InFamImoCo = "+objBBDD.SQL.TratarCadena(sNuevoGrupo)+" OR ";
					}
					sSQL=sSQL.Substring(0,sSQL.Length-3);

					// Parte hours are limited to the pair's own window, from FechaInicioPartes to
					// FechaFin, not to the dates the user asked for.
					sSQL=sSQL+") AND INMOVILI.InmCod = "+
						objBBDD.SQL.TratarCadena(objDataRowEquiposObras["Inmovilizado"])+" AND PARTESI1.PIOBRA = "+
						objBBDD.SQL.TratarCadena(objDataRowEquiposObras["Obra"])+" AND PARTESI1.PIFECH BETWEEN "+
						objBBDD.SQL.TratarFecha(objDataRowEquiposObras["FechaInicioPartes"])+" AND "+
						objBBDD.SQL.TratarFecha(objDataRowEquiposObras["FechaFin"])+
						" GROUP BY PARTESI1.INMCOD, PARTESI1.PIOBRA, PARTESI1.PIDES, PARDESCO.PARDESDES,"+
						"PARDESCO.PARDESPV2, INMOVILI.INFAMIMOCO ORDER BY PartesI1.PIDes";
					// The same table is loaded once per equipment and obra pair, and every pass
					// adds its rows to those already present.
					objBBDD.CargarDataTable(objDataTableHorasMediciones,sSQL);
					foreach(System.Data.DataRow objDataRowHorasMediciones in objDataTableHorasMediciones.Rows)
					{
						// FechaInicioPartes is not in the query, so a row's value is null until
						// set here. Rows that already hold a date keep it, so each row keeps the
						// date of the pair it was loaded for.
						if(objDataRowHorasMediciones.IsNull("FechaInicioPartes"))
							objDataRowHorasMediciones["FechaInicioPartes"]=objDataRowEquiposObras["FechaInicioPartes"];
					}
				}
				foreach(System.Data.DataRow objDataRowHorasMediciones in objDataTableHorasMediciones.Rows)
				{
					//Calculamos la Producción
					objDataRowHorasMediciones["Medicion"]=System.Decimal.Round(ObtenerMedicion(objDataRowHorasMediciones,objBBDD),iPrecision);
					// Production is measurement times sale price, for example 10 units at 3.5
					// gives 35.
					Decimal dProduccion=System.Convert.ToDecimal(objDataRowHorasMediciones["Medicion"])*
						System.Convert.ToDecimal(objDataRowHorasMediciones["PrecioVenta"]);
					objDataRowHorasMediciones["Produccion"]=System.Decimal.Round(dProduccion,iPrecision);
					Decimal dProdHora=0;
					// With zero hours ProdHora stays 0 rather than dividing by zero. Otherwise 35
					// over 6 hours gives 5.83333 after rounding.
					if (System.Convert.ToDecimal(objDataRowHorasMediciones["Horas"])!=0)
						dProdHora=System.Convert.ToDecimal(objDataRowHorasMediciones["Produccion"])/
							System.Convert.ToDecimal(objDataRowHorasMediciones["Horas"]);
					objDataRowHorasMediciones["ProdHora"]=System.Decimal.Round(dProdHora,iPrecision);

					// Loads the single parte lines behind this descompuesto row, using the same
					// keys and date window, so the fourth level matches the hours summed above.
					sSQL="SELECT PartesI1.InmCod AS Inmovilizado,Inmovili.InFamIMoCo AS Familia,"+
						"PartesI1.PIObra AS Obra, PartesI1.PIDes AS Descompuesto, "+
						"PartesI1.PIConLin AS CodLin, PartesI1.PIFech AS Fecha, "+
						"PartesI1.PIHoras AS Horas FROM (PARTESI1 INNER JOIN PARDESCO ON "+
						"PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD "+
						"AND PARTESI1.PIDES = PARDESCO.PARDESCOD) INNER JOIN INMOVILI ON "+
						"PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";
					foreach(object o in objArrayListFamilias)
					{
						String sNuevoGrupo=Convert.ToString(o);
						sSQL=sSQL+" INMOVILI.InFamImoCo = "+objBBDD.SQL.TratarCadena(sNuevoGrupo)+" OR ";
					}
					sSQL=sSQL.Substring(0,sSQL.Length-3);

					sSQL=sSQL+") AND INMOVILI.InmCod = "+
						objBBDD.SQL.TratarCadena(objDataRowHorasMediciones["Inmovilizado"])+
						" AND PARTESI1.PIObra = "+
						objBBDD.SQL.TratarCadena(objDataRowHorasMediciones["Obra"])+
						" AND PARTESI1.PIDes = "+objBBDD.SQL.TratarCadena(objDataRowHorasMediciones["Descompuesto"])+
						" AND PARTESI1.PIFECH BETWEEN "+
						objBBDD.SQL.TratarFecha(objDataRowHorasMediciones["FechaInicioPartes"])+" AND "+
						objBBDD.SQL.TratarFecha(objDataRowHorasMediciones["FechaFin"])+
						" ORDER BY PARTESI1.PIConLin";
					// Rows from every pass collect in one table; the Nivel3ConNivel4 relation
					// later groups them under their descompuesto row.
					objBBDD.CargarDataTable(objDataTableHorasDesglosadas,sSQL);
				}
				//Actualizamos los DataTables con totales.
				decimal dTotalHoras; decimal dTotalProduccion;
				// Second-level totals: sums the rounded hours and production of the descompuesto
				// rows whose Inmovilizado and Obra both match.
				foreach(System.Data.DataRow objDataRowEquiposObras in objDataTableEquiposObras.Rows)
				{
					dTotalHoras=0.0M; dTotalProduccion=0.0M;
					string sInmovilizado = Convert.ToString(objDataRowEquiposObras["Inmovilizado"]);
					string sObra = Convert.ToString(objDataRowEquiposObras["Obra"]);
					foreach(System.Data.DataRow objDataRowHorasMediciones in objDataTableHorasMediciones.Rows)
					{
						if (sInmovilizado==Convert.ToString(objDataRowHorasMediciones["Inmovilizado"])
							&& sObra==Convert.ToString(objDataRowHorasMediciones["Obra"]))
						{
							dTotalHoras+=Convert.ToDecimal(objDataRowHorasMediciones["Horas"]);
							dTotalProduccion+=Convert.ToDecimal(objDataRowHorasMediciones["Produccion"]);
						}
					}
					objDataRowEquiposObras["TotalHoras"] =System.Decimal.Round(dTotalHoras,iPrecision);
					objDataRowEquiposObras["TotalProduccion"] =System.Decimal.Round(dTotalProduccion,iPrecision);
					// A pair whose matching rows sum to zero hours, or which has no matching rows
					// at all, gets ProdHora 0. Otherwise ProdHora is total production over total
					// hours, for example 70 over 12 gives 5.83333.
					if (dTotalHoras ==0) 
					{
						objDataRowEquiposObras["ProdHora"] = 0;
					}
					else
					{
						objDataRowEquiposObras["ProdHora"] =
							System.Decimal.Round(dTotalProduccion/dTotalHoras,iPrecision);
					}
				}
				// Lists each distinct equipment in the range with its family and the family
				// description from InFamImoDe. Because of DISTINCT on all three columns, each
				// equipment yields one row only if it has one family and one description.
				sSQL="SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia,"+
					"INMOVILI.InFamImoDe AS Descripcion FROM (PARTESI1 INNER JOIN PARDESCO ON "+
					"PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD AND "+
					"PARTESI1.PIDES = PARDESCO.PARDESCOD) INNER JOIN INMOVILI  ON "+
					"PARTESI1.INMCOD = INMOVILI.INMCOD  WHERE (";
				foreach(object o in objArrayListFamilias)
				{
					String sNuevoGrupo=Convert.ToString(o);
					sSQL=sSQL+" INMOVILI.InFamImoCo = "+objBBDD.SQL.TratarCadena(sNuevoGrupo)+" OR ";
				}
				sSQL=sSQL.Substring(0,sSQL.Length-3);

				sSQL=sSQL+") AND  PARTESI1.PIFECH BETWEEN "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" AND "+
					objBBDD.SQL.TratarFecha(objDateTimeFin)+" ORDER BY PartesI1.INMCOD"; 
				// Loaded after the second-level totals are ready, because its totals come from
				// them.
				objBBDD.CargarDataTable(objDataTableEquipos,sSQL);
				foreach(System.Data.DataRow objDataRowEquipos in objDataTableEquipos.Rows)
				{
					string sInmovilizado=Convert.ToString(objDataRowEquipos["Inmovilizado"]);
					dTotalHoras=0.0M; dTotalProduccion=0.0M;
					// Sums TotalHoras and TotalProduccion of every pair for this equipment. The
					// row is rewritten on each pass, so the values left after the last pass are
					// the full sums.
					foreach(System.Data.DataRow objDataRowEquiposObras in objDataTableEquiposObras.Rows)
					{
						if (sInmovilizado==Convert.ToString(objDataRowEquiposObras["Inmovilizado"]))
						{
							dTotalHoras+=Convert.ToDecimal(objDataRowEquiposObras["TotalHoras"]);
							dTotalProduccion+=Convert.ToDecimal(objDataRowEquiposObras["TotalProduccion"]);
						}
						// Stores the running totals for the equipment row.
						objDataRowEquipos["TotalHoras"] =System.Decimal.Round(dTotalHoras,iPrecision);
						objDataRowEquipos["TotalProduccion"] =System.Decimal.Round(dTotalProduccion,iPrecision);
						// Zero hours again gives ProdHora 0 rather than dividing by zero.
						if (dTotalHoras ==0) 
						{
							objDataRowEquipos["ProdHora"] = 0;
						}
						else
						{
							objDataRowEquipos["ProdHora"] =
								System.Decimal.Round(dTotalProduccion/dTotalHoras,iPrecision);
						}
					}
				}
				// The tables now hold all four levels and their totals; FinalizarInforme groups
				// them into the DataSet.
				return FinalizarInforme();
			}
			catch(Exception objExcepcion)
			{
				// Logs the exception message and throws the same exception object again, so the
				// caller gets no partial DataSet.
				Log.LogFormateado("Error en el proceso de creación del informe. "+
					"Excepción producida:",objExcepcion.Message);
				throw objExcepcion;
			}
		}
		#endregion
		#region ObtenerMedicion
		/// <summary>Devolvemos la medición de este descompuesto en el parte</summary>
		/// <param name="objDataRowReg">objDataRowReg</param>
		/// <returns>Devolvemos la medición realizada en el descompuesto durante el parte</returns>
		private static decimal ObtenerMedicion(DataRow objDataRowReg,BBDD objBBDD)
		{
			// dAnterior is the certified measurement at FechaInicio, dActual the one at FechaFin,
			// and dTotalHoras the hours of all equipment on this descompuesto.
			decimal dAnterior=0; decimal dActual=0; decimal dMedicion=0; decimal dTotalHoras=0;
			// When FechaInicio is the obra's start day, nothing was certified before it, so the
			// earlier measurement is taken as zero.
			if(Obra.FechaInicio(Convert.ToString(objDataRowReg["Obra"]),objBBDD).ToString("dd/MM/yy")
				==Convert.ToDateTime(objDataRowReg["FechaInicio"]).ToString("dd/MM/yy"))
			{dAnterior=0;}
			else
			{
				// Reads the measurement certified for this descompuesto, under the budget from
				// ObraPres.PresuCertifica, on the exact day FechaInicio.
				string sSQL="SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI ON "+
					"CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND "+
					"CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON "+
					"MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND "+
					"MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = "+
					objBBDD.SQL.TratarCadena(objDataRowReg["Obra"])+" AND MEDCERTI.TPRECod = "+
					objBBDD.SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"]),objBBDD))
					+" AND MEDCERTI.MedCerDesC = "+
					objBBDD.SQL.TratarCadena(objDataRowReg["Descompuesto"])+" AND CABCERTI.MedCerFech = "+
					objBBDD.SQL.TratarFecha(objDataRowReg["FechaInicio"]);
				// ExecuteDecimal gives one decimal from the query's result.
				dAnterior=objBBDD.ExecuteDecimal(sSQL);
			}
			// Same lookup as above but on FechaFin, giving the measurement certified at the end of
			// the period.
			string sSQL1="SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI ON "+
				"CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND "+
				"CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON "+
				"MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND "+
				"MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = "+
				objBBDD.SQL.TratarCadena(objDataRowReg["Obra"])+" AND MEDCERTI.TPRECod = "+
				objBBDD.SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"]),objBBDD))
				+" AND MEDCERTI.MedCerDesC = "+
				objBBDD.SQL.TratarCadena(objDataRowReg["Descompuesto"])+" AND CABCERTI.MedCerFech = "+
				objBBDD.SQL.TratarFecha(objDataRowReg["FechaFin"]);
			dActual=objBBDD.ExecuteDecimal(sSQL1);
			// Measurement done in the period is the difference of the two certified values, for
			// example 120 minus 80 gives 40.
			dMedicion=dActual-dAnterior;
			// Total hours of this descompuesto in the period for every equipment. There is no
			// InmCod filter, so the sum covers all equipment that worked on it.
			string sSQL2 = "SELECT SUM (PartesI1.PIHoras) AS Horas FROM (PARTESI1 INNER JOIN "+
				"PARDESCO ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD "+
				" AND PARTESI1.PIDES = PARDESCO.PARDESCOD) INNER JOIN INMOVILI ON "+
				"PARTESI1.InmCod=INMOVILI.InmCod WHERE PARDESCO.ObrCod = "+
				objBBDD.SQL.TratarCadena(objDataRowReg["Obra"])+
				" AND PARDESCO.TPRECod = "+
				objBBDD.SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"]),objBBDD))+
				" AND PARDESCO.ParDesCod = "+
				objBBDD.SQL.TratarCadena(objDataRowReg["Descompuesto"])+
				" AND PARTESI1.PIFECH BETWEEN "+
				objBBDD.SQL.TratarFecha(objDataRowReg["FechaInicioPartes"])+" AND "+
				objBBDD.SQL.TratarFecha(objDataRowReg["FechaFin"]);
			dTotalHoras = objBBDD.ExecuteDecimal(sSQL2);
			// With no hours recorded the measurement cannot be shared out, so the result is 0.
			if (dTotalHoras==0) {return 0;}
			// The period's measurement is split in proportion to this equipment's hours. For
			// example, 40 units with 6 of 24 total hours gives 40 × 6 / 24 = 10.
			return dMedicion*System.Convert.ToDecimal(objDataRowReg["Horas"])/dTotalHoras;
		}
		#endregion
		#region FinalizarInforme
		/// <summary>FinalizarInforme</summary>
		/// <returns>DataSetAnalisisIngresosPorHoraInmovilizado</returns>
		private static DataSet FinalizarInforme()
		{
			// A new DataSet takes the four static tables; Tables.Add fails if a table is already
			// in another DataSet.
			DataSet dsAnalisisIngresosPorHoraInmovilizado=new DataSet();
			dsAnalisisIngresosPorHoraInmovilizado.Tables.Add(objDataTableEquipos);
			dsAnalisisIngresosPorHoraInmovilizado.Tables.Add(objDataTableEquiposObras);
			dsAnalisisIngresosPorHoraInmovilizado.Tables.Add(objDataTableHorasMediciones);
			dsAnalisisIngresosPorHoraInmovilizado.Tables.Add(objDataTableHorasDesglosadas);

			try
			{
				// Links each equipment row to its equipment and obra rows by Inmovilizado. With
				// default constraints this needs Inmovilizado to be unique in Equipos and every
				// EquiposObras value to exist there.
				dsAnalisisIngresosPorHoraInmovilizado.Relations.Add(
					"Nivel1ConNivel2",
					dsAnalisisIngresosPorHoraInmovilizado.Tables["Equipos"].Columns["Inmovilizado"],
					dsAnalisisIngresosPorHoraInmovilizado.Tables["EquiposObras"].Columns["Inmovilizado"]);

				// Parent key for the second relation: Inmovilizado and Obra together must be
				// unique in EquiposObras.
				System.Data.DataColumn [] dataColumnNv1Pk=new System.Data.DataColumn[2]
					{
						dsAnalisisIngresosPorHoraInmovilizado.Tables["EquiposObras"].Columns["Inmovilizado"],
						dsAnalisisIngresosPorHoraInmovilizado.Tables["EquiposObras"].Columns["Obra"]
					};
				System.Data.DataColumn [] dataColumnNv2Fk=new System.Data.DataColumn[2]
					{
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasMediciones"].Columns["Inmovilizado"],
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasMediciones"].Columns["Obra"]
					};
				// Links each pair to its descompuesto rows; any HorasMediciones row without a
				// matching pair makes this call throw.
				dsAnalisisIngresosPorHoraInmovilizado.Relations.Add(
					"Nivel2ConNivel3",
					dataColumnNv1Pk,
					dataColumnNv2Fk);

				// The key array is reused with Descompuesto added, making the three-column parent
				// key for the last relation.
				dataColumnNv2Fk=new System.Data.DataColumn[3]
					{
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasMediciones"].Columns["Inmovilizado"],
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasMediciones"].Columns["Obra"],
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasMediciones"].Columns["Descompuesto"]
					};
				System.Data.DataColumn [] dataColumnNv3Fk=new System.Data.DataColumn[3]
					{
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasDesglosadas"].Columns["Inmovilizado"],
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasDesglosadas"].Columns["Obra"],
						dsAnalisisIngresosPorHoraInmovilizado.Tables["HorasDesglosadas"].Columns["Descompuesto"]
					};
				// Links each descompuesto row to its parte lines. The three columns must be unique
				// in HorasMediciones, and every HorasDesglosadas row must find a parent.
				dsAnalisisIngresosPorHoraInmovilizado.Relations.Add(
					"Nivel3ConNivel4",
					dataColumnNv2Fk,
					dataColumnNv3Fk );
				return dsAnalisisIngresosPorHoraInmovilizado;
			}
			catch(Exception objExcepcion)
			{
				// Any relation or constraint failure is logged with its message and thrown again
				// to the caller.
				Log.LogFormateado("Error en la relación de DataTables. ¿Tablas vacías?","Excepción producida:",objExcepcion.Message);
				throw objExcepcion;
			}
		}
		#endregion

		#region dtDevolverFamilias
		/// <summary>dtDevolverFamilias</summary>
		/// <param name="objBBDD">objBBDD</param>
		/// <returns>Las Familias de inmovilizados existentes</returns>
		public static DataTable dtDevolverFamilias(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Family list with a single column named Familia.
			DataTable objDataTableFamilias=new DataTable("Familias");
			// The WHERE condition comes from objBBDD.SQL.NoNuloCaracter applied to FamImoCod, and
			// the result is sorted by code.
			string sqlSelect="SELECT FamImoCod AS Familia FROM FamImo WHERE "+objBBDD.SQL.NoNuloCaracter("FamImoCod")+
				" ORDER BY FamImoCod";
			objBBDD.CargarDataTable(objDataTableFamilias,sqlSelect);
			return objDataTableFamilias;
		}
		#endregion
	}
	#endregion

}
