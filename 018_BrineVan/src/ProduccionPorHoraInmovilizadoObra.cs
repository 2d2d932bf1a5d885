/*
 * Builds a report of production per hour for fixed assets (Inmovilizado) in the chosen families
 * over a date range, as four linked tables. dsAnalisisIngresosPorHoraInmovilizado first recreates
 * the shared static tables. It then loads asset/site pairs from part lines, and for each pair
 * loads the chapter hour sums. ObtenerMedicion turns each chapter row into a certified quantity,
 * and the method also loads that chapter's single part lines. Totals roll up to each asset/site
 * pair and then to each asset. FinalizarInforme puts the four tables into a DataSet linked asset →
 * asset/site → chapter → part line, so every call must run InicializarDataTables before
 * FinalizarInforme.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;

using Zalvovex.BaseDatos;
using BrariTor;
using Zalvovex.FuncionesOrathor.EstructuraLogica;
using Zalvovex.FuncionesOrathor.Tablas;

namespace BrineVan
{
	/// <summary>
	/// Listado que muestra la produccion por hora desglosada por inmovilizados y obras
	/// </summary>
	public class ProduccionPorHoraInmovilizadoObra
	{
		/// <summary>
		/// Decimal places that decimal.Round keeps for Medicion, Produccion, ProdHora and every
		/// total; e.g. 1.234567 is stored as 1.23457.
		/// </summary>
		static int iPrecision=5;

		// Metodo auxiliar para inicializar todos los DataTable con sus columas.
		private static void InicializarDataTables()
		{
			// DataTable para guardar los Equipos
			objDataTableEquipos = new DataTable("Equipos");
			// Top level of the report: one row per asset, with TotalHoras and TotalProduccion
			// summed from its asset/site rows in step 6.2, and ProdHora as their quotient.
			objDataTableEquipos.Columns.Add("Inmovilizado", typeof(string));
			objDataTableEquipos.Columns.Add("Familia", typeof(string));
			objDataTableEquipos.Columns.Add("Descripcion", typeof(string));
			objDataTableEquipos.Columns.Add("TotalHoras", typeof(decimal));
			objDataTableEquipos.Columns.Add("TotalProduccion", typeof(decimal));
			objDataTableEquipos.Columns.Add("ProdHora", typeof(decimal));

			// DataTable para guardar los Equipos y Obras (para hacer resumenes por obra)
			objDataTableEquiposObras = new DataTable("EquiposObras");
			// Second level: one row per asset and site. FechaInicio and FechaFin hold the
			// certification dates found for the site at the range start and end. FechaInicioPartes
			// is the first day of part lines counted for that site.
			objDataTableEquiposObras.Columns.Add("Inmovilizado", typeof(string));
			objDataTableEquiposObras.Columns.Add("Familia", typeof(string));
			objDataTableEquiposObras.Columns.Add("Obra", typeof(string));
			objDataTableEquiposObras.Columns.Add("Descripcion", typeof(string));
			objDataTableEquiposObras.Columns.Add("TotalHoras", typeof(decimal));
			objDataTableEquiposObras.Columns.Add("TotalProduccion", typeof(decimal));
			objDataTableEquiposObras.Columns.Add("ProdHora", typeof(decimal));
			objDataTableEquiposObras.Columns.Add("FechaInicio", System.Type.GetType("System.DateTime"));
			objDataTableEquiposObras.Columns.Add("FechaFin", System.Type.GetType("System.DateTime"));
            objDataTableEquiposObras.Columns.Add("FechaInicioPartes", System.Type.GetType("System.DateTime"));

			// DataTable para guardar los equipos, obras y certificaciones.
			objDataTableHorasMediciones = new DataTable("HorasMediciones");
			// Third level: one row per asset, site and chapter, with summed Horas and sale price
			// from the step 2 query. Medicion, Produccion and ProdHora are filled later in step 3.
			objDataTableHorasMediciones.Columns.Add("Inmovilizado", typeof(string));
			objDataTableHorasMediciones.Columns.Add("Familia", typeof(string));
            objDataTableHorasMediciones.Columns.Add("Obra", typeof(string));	
			objDataTableHorasMediciones.Columns.Add("Capitulo", typeof(string));
			objDataTableHorasMediciones.Columns.Add("Descripcion", typeof(string));		
			objDataTableHorasMediciones.Columns.Add("Horas", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("Medicion", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("PrecioVenta", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("Produccion", typeof(decimal));
			objDataTableHorasMediciones.Columns.Add("ProdHora", typeof(decimal));
			objDataTableHorasMediciones.Columns.Add("FechaInicio", System.Type.GetType("System.DateTime"));
			objDataTableHorasMediciones.Columns.Add("FechaFin", System.Type.GetType("System.DateTime"));
            objDataTableHorasMediciones.Columns.Add("FechaInicioPartes", System.Type.GetType("System.DateTime"));

            // DataTable para guardar las HorasDesglosadas
            objDataTableHorasDesglosadas = new DataTable("HorasDesglosadas");
            // Fourth level: one row per part line, keyed by asset, site and chapter so it can hang
            // under a HorasMediciones row.
            objDataTableHorasDesglosadas.Columns.Add("Inmovilizado", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("Familia", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("Obra", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("Capitulo", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("CodLin", typeof(int));
            objDataTableHorasDesglosadas.Columns.Add("Fecha", System.Type.GetType("System.DateTime"));
            objDataTableHorasDesglosadas.Columns.Add("Horas", typeof(decimal));
		}

		/// <summary>
		/// Static fields shared by all methods and replaced on every call to InicializarDataTables.
		/// A DataTable can belong to only one DataSet, so FinalizarInforme can only add these
		/// instances after they have been freshly created.
		/// </summary>
		private static DataTable objDataTableEquipos;
		private static DataTable objDataTableEquiposObras;
		private static DataTable objDataTableHorasMediciones;
        private static DataTable objDataTableHorasDesglosadas;


		/// <summary>
		/// Returns the four-table DataSet for the given families and range. If the family list is
		/// empty, or either date equals 1 Jan 1753, it returns the empty tables with their
		/// relations and runs no query.
		/// </summary>
		public static DataSet dsAnalisisIngresosPorHoraInmovilizado(ArrayList objArrayListFamilias, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			// Inicializar las DataTables
			InicializarDataTables();

			// Comprobar posible no ejecucion de la respuesta
			if(objArrayListFamilias.Count==0 || 
				objDateTimeInicio.CompareTo(new DateTime(1753,1,1))==0 ||
				objDateTimeFin.CompareTo(new DateTime(1753,1,1))==0) return FinalizarInforme();

			// Any exception from the queries or calculations is logged with its message and thrown
			// again to the caller.
			try
			{
				string sFamilia;

				// 1.- Obtener Inmovilizado, Obra, Familia del Inmovilizado, Descripcion
				//     A través de Inmovili, PartesI1, Capitulo, Obras.
				string strSelectSql="SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, " +
									"INMOVILI.INFAMIMOCO AS Familia, " +
									"PARTESI1.PIOBRA AS Obra," +
									"OBRAS.ObrDes AS Descripcion " +
									" FROM ((PARTESI1 INNER JOIN CAPITULO " +
									" ON PARTESI1.PIOBRA = CAPITULO.OBRCOD " +
									" AND PARTESI1.PIPRES = CAPITULO.TPRECOD " +
									" AND PARTESI1.PICAP = CAPITULO.CAPCOD)" +
									" INNER JOIN INMOVILI " +
									" ON PARTESI1.INMCOD = INMOVILI.INMCOD) " +
									" INNER JOIN OBRAS " +
									" ON PartesI1.PIObra = OBRAS.ObrCod " + 
									" WHERE (";

				// Appends one "InFamImoCo = family OR " term per family, and the Substring then
				// drops the last 3 characters ("OR "). With two families, the parenthesis holds
				// two equality tests joined by a single OR. The earlier empty-list return
				// guarantees at least one term exists to trim.
				foreach(object objeto in objArrayListFamilias)
				{
					sFamilia=System.Convert.ToString(objeto);
					strSelectSql += " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
				}

				// Quito el ultimo OR
				strSelectSql=strSelectSql.Substring(0, strSelectSql.Length-3);

				// Anyado el resto
				strSelectSql += ") AND " +
								" PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
								" ORDER BY PartesI1.PIObra";

				// Ejecutamos la SQL
                BBDD.CargarDataTable(objDataTableEquiposObras, strSelectSql);

				// 2.- Obtener datos de #horas y #obra para cada obra.
                foreach (DataRow objDataRowReg in objDataTableEquiposObras.Rows)
                {
                    // For each asset/site pair, the previous-certification date of the site is
                    // looked up at the range start and at the range end. These dates bound the
                    // quantities that ObtenerMedicion compares.
                    DateTime FechaInicioCertificacionAnterior = Medicion.MedicionCertiAnterior(Convert.ToString(objDataRowReg["Obra"]), objDateTimeInicio);
                    objDataRowReg["FechaInicio"] = FechaInicioCertificacionAnterior;
                    objDataRowReg["FechaFin"] = Medicion.MedicionCertiAnterior(Convert.ToString(objDataRowReg["Obra"]), objDateTimeFin);
                    // The dates are compared as day/month/year text only. If the start
                    // certification date is the site's own start date, parts count from that day.
                    // Otherwise they count from the next day, so lines dated on the certification
                    // day are left out; e.g. FechaInicio 31/03 gives FechaInicioPartes 01/04.
                    if (FechaInicioCertificacionAnterior.ToString("dd/MM/yy") == Obra.FechaInicio(Convert.ToString(objDataRowReg["Obra"])).ToString("dd/MM/yy")) objDataRowReg["FechaInicioPartes"] = FechaInicioCertificacionAnterior;
                    else objDataRowReg["FechaInicioPartes"] = FechaInicioCertificacionAnterior.AddDays(1);

                    // Sums the hours per chapter for this one asset and site between
                    // FechaInicioPartes and FechaFin. The two certification dates are selected as
                    // literal columns, so every loaded row carries them into ObtenerMedicion.
                    string strSelectSqlHoras = "SELECT PARTESI1.INMCOD AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia, " +
                        "PARTESI1.PIOBRA AS Obra,PARTESI1.PICAP AS Capitulo, " +
                        "CAPITULO.CAPDES AS Descripcion," +
                        "SUM(PARTESI1.PIHORAS) AS Horas, CAPITULO.CSPV3 AS PrecioVenta, " +
                        SQL.TratarFecha(objDataRowReg["FechaInicio"]) + " AS FechaInicio," + 
                        SQL.TratarFecha(objDataRowReg["FechaFin"]) + " AS FechaFin" +
                        " FROM (PARTESI1 INNER JOIN CAPITULO " +
                        " ON PARTESI1.PIOBRA = CAPITULO.OBRCOD " +
                        " AND PARTESI1.PIPRES = CAPITULO.TPRECOD " +
                        " AND PARTESI1.PICAP = CAPITULO.CAPCOD) " +
                        " INNER JOIN INMOVILI " +
                        " ON PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";

                    // Same OR construction and trailing-"OR " trim as in step 1, here for the
                    // per-pair hours query.
                    foreach (object objeto in objArrayListFamilias)
                    {
                        sFamilia = System.Convert.ToString(objeto);
                        strSelectSqlHoras += " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
                    }

                    // Quito el ultimo OR
                    strSelectSqlHoras = strSelectSqlHoras.Substring(0, strSelectSqlHoras.Length - 3);

                    // Anyado el resto
                    strSelectSqlHoras += ") AND INMOVILI.InmCod = " + SQL.TratarCadena(objDataRowReg["Inmovilizado"]) +
                                      " AND PARTESI1.PIOBRA = " + SQL.TratarCadena(objDataRowReg["Obra"]) +
                                      " AND PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDataRowReg["FechaInicioPartes"]) + " AND " + SQL.TratarFecha(objDataRowReg["FechaFin"]) +
                                      " GROUP BY PARTESI1.INMCOD, PARTESI1.PIOBRA, PARTESI1.PICAP, CAPITULO.CAPDES,CAPITULO.CSPV3, INMOVILI.INFAMIMOCO" +
                                      " ORDER BY PARTESI1.PICAP";

                    // Ejecutamos la SQL
                    BBDD.CargarDataTable(objDataTableHorasMediciones, strSelectSqlHoras);
                    // This sets FechaInicioPartes only on the rows just loaded for this site, which
                    // are the ones still empty, because the table accumulates across the loop.
                    // ObtenerMedicion also counts its hour divisor from this column.
                    foreach (DataRow objDataRowRegCap in objDataTableHorasMediciones.Rows) if (objDataRowRegCap["FechaInicioPartes"] == DBNull.Value) objDataRowRegCap["FechaInicioPartes"] = objDataRowReg["FechaInicioPartes"];
                }

                //3.- Obtener Mediciones para Horas y Capitulo
                foreach (DataRow objDataRowReg in objDataTableHorasMediciones.Rows)
                {
                    // ObtenerMedicion gives this chapter row's share of the certified quantity.
                    // The rounded value is stored first, and Produccion is computed from that
                    // stored value.
                    objDataRowReg["Medicion"] = decimal.Round(ObtenerMedicion(objDataRowReg), iPrecision);

                    // Production is quantity times sale price; e.g. Medicion 12.5 and PrecioVenta
                    // 8 give 100.
                    decimal dProduccion = Convert.ToDecimal(objDataRowReg["Medicion"]) * Convert.ToDecimal(objDataRowReg["PrecioVenta"]);
                    objDataRowReg["Produccion"] = decimal.Round(dProduccion, iPrecision);

                    // Horas comes from SUM over the grouped part lines. A row whose hours sum to
                    // zero gets ProdHora 0, like the totals in 6.1 and 6.2.
                    decimal dProdHora = (Convert.ToDecimal(objDataRowReg["Horas"]) == 0) ? 0 : Convert.ToDecimal(objDataRowReg["Produccion"]) / Convert.ToDecimal(objDataRowReg["Horas"]);
                    // With Produccion 100 over 40 hours, ProdHora is stored as 2.5.
                    objDataRowReg["ProdHora"] = decimal.Round(dProdHora, iPrecision);

                    //5.1- Obtener las horas de cada día
                    string strSelectSqlHorasDesglosadas = "SELECT PartesI1.InmCod AS Inmovilizado," +
                                                        " Inmovili.InFamIMoCo AS Familia," +
                                                        " PartesI1.PIObra AS Obra, PartesI1.PICAP AS Capitulo, PartesI1.PIConLin AS CodLin, PartesI1.PIFech AS Fecha, PartesI1.PIHoras AS Horas" + 
                                                        " FROM (PARTESI1 INNER JOIN CAPITULO" +
                                                        " ON PARTESI1.PIOBRA = CAPITULO.OBRCOD" +
                                                        " AND PARTESI1.PIPRES = CAPITULO.TPRECOD" +
                                                        " AND PARTESI1.PICAP = CAPITULO.CAPCOD)" +
                                                        " INNER JOIN INMOVILI" +
                                                        " ON PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";
                    
                    // Builds the query for the single part lines of this row's asset, site and
                    // chapter over the same FechaInicioPartes–FechaFin window, ordered by line
                    // number. Each run appends its rows to HorasDesglosadas.
                    foreach (object objeto in objArrayListFamilias)
                    {
                        sFamilia = System.Convert.ToString(objeto);
                        strSelectSqlHorasDesglosadas += " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
                    }

                    // Quito el ultimo OR
                    strSelectSqlHorasDesglosadas = strSelectSqlHorasDesglosadas.Substring(0, strSelectSqlHorasDesglosadas.Length - 3);

                    // Anyado el resto
                    strSelectSqlHorasDesglosadas += ") AND INMOVILI.InmCod = " + SQL.TratarCadena(objDataRowReg["Inmovilizado"]) +
                                                    " AND PARTESI1.PIObra = " + SQL.TratarCadena(objDataRowReg["Obra"]) +
                                                    " AND PARTESI1.PICAP = " + SQL.TratarCadena(objDataRowReg["Capitulo"]) +
                                                    " AND PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDataRowReg["FechaInicioPartes"]) + " AND " + SQL.TratarFecha(objDataRowReg["FechaFin"]) +
                                                    " ORDER BY PARTESI1.PIConLin";

                    // Ejecutamos la SQL
                    BBDD.CargarDataTable(objDataTableHorasDesglosadas, strSelectSqlHorasDesglosadas);
                }

				// 6.1- Obtener Totales para los registros de Equipo y Obra
				decimal objTotalHoras, objTotalProduccion;
				string InmovilizadoAux,  ObraAux;
				// For each asset/site row, adds up Horas and Produccion of every HorasMediciones
				// row with the same asset and site. For example, chapters with 10 and 30 hours and
				// 50 and 150 of production give TotalHoras 40, TotalProduccion 200 and ProdHora 5.
				foreach(DataRow objDataRowRegOE in objDataTableEquiposObras.Rows)
				{
					objTotalProduccion=0;
					objTotalHoras=0;
					InmovilizadoAux = Convert.ToString(objDataRowRegOE["Inmovilizado"]);
					ObraAux = Convert.ToString(objDataRowRegOE["Obra"]);

					// Acumular valores de horas y produccion indicados
					foreach(DataRow objDataRowRegHM in objDataTableHorasMediciones.Rows)
					if(InmovilizadoAux==Convert.ToString(objDataRowRegHM["Inmovilizado"]) &&
						ObraAux==Convert.ToString(objDataRowRegHM["Obra"]))
					{
						objTotalHoras+=Convert.ToDecimal(objDataRowRegHM["Horas"]);
						objTotalProduccion+=Convert.ToDecimal(objDataRowRegHM["Produccion"]);
					}

					// Colocar los valores totales en el DataRowRegOE
					objDataRowRegOE["TotalHoras"]=decimal.Round(objTotalHoras,iPrecision);
					objDataRowRegOE["TotalProduccion"]=decimal.Round(objTotalProduccion,iPrecision);
					// A pair whose chapters sum to zero hours gets ProdHora 0 instead of a
					// division by zero.
					if(objTotalHoras==0) objDataRowRegOE["ProdHora"]=0;
					else objDataRowRegOE["ProdHora"]=decimal.Round(objTotalProduccion/objTotalHoras,iPrecision);
				}

				// 6.2 - Obtener Totales por equipo a partir de los Totales por equipo obra
				// Datos obtenidos
				// 1.- Inmovilizado
				// 2.- Attributos
				// 3.- Descripcion

				string sSQLEquipos="SELECT DISTINCT ";
				// Lists each distinct asset with its family and InFamImoDe description. It filters
				// on the original report range, not the per-site certification dates used for the
				// hours.
				sSQLEquipos+="PartesI1.InmCod AS Inmovilizado,";
				sSQLEquipos+="INMOVILI.INFAMIMOCO AS Familia,";
				sSQLEquipos+="INMOVILI.InFamImoDe AS Descripcion";
				sSQLEquipos += " FROM (PARTESI1 INNER JOIN CAPITULO " +
								" ON PARTESI1.PIOBRA = CAPITULO.OBRCOD " +
								" AND PARTESI1.PIPRES = CAPITULO.TPRECOD " +
								" AND PARTESI1.PICAP = CAPITULO.CAPCOD)" +
								" INNER JOIN INMOVILI " +
								" ON PARTESI1.INMCOD = INMOVILI.INMCOD " +
								" WHERE (";

				// Agrupar por Inmovilizado
				foreach(object objeto in objArrayListFamilias)
				{
					sFamilia=System.Convert.ToString(objeto);
					sSQLEquipos += " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
				}

				// Quito el ultimo OR
				sSQLEquipos=sSQLEquipos.Substring(0, sSQLEquipos.Length-3);

				// Anyado el resto
				sSQLEquipos += ") AND " +
								" PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) +
								" ORDER BY PartesI1.INMCOD";

				// Ejecutamos la SQL
				BBDD.CargarDataTable(objDataTableEquipos,sSQLEquipos);

				// Asset totals are built from the already rounded TotalHoras and TotalProduccion
				// of step 6.1, not from the chapter rows.
				foreach(DataRow objDataRowRegEquipo in objDataTableEquipos.Rows)
				{
					InmovilizadoAux = Convert.ToString(objDataRowRegEquipo["Inmovilizado"]);
					objTotalHoras=0;
					objTotalProduccion=0;

					foreach(DataRow objDataRowRegTmp in objDataTableEquiposObras.Rows)
					{
						// Only rows of the same asset add to the running sums. Rows of other
						// assets leave the sums as they are.
						if(InmovilizadoAux==Convert.ToString(objDataRowRegTmp["Inmovilizado"]))						
						{
							objTotalHoras+=Convert.ToDecimal(objDataRowRegTmp["TotalHoras"]);
							objTotalProduccion+=Convert.ToDecimal(objDataRowRegTmp["TotalProduccion"]);
						}
						// The totals and ProdHora are rewritten on every pass of the inner loop,
						// so the values left after the last EquiposObras row are the full sums for
						// the asset. If EquiposObras has no rows, these columns stay DBNull.
						objDataRowRegEquipo["TotalHoras"]=decimal.Round(objTotalHoras,iPrecision);
						objDataRowRegEquipo["TotalProduccion"]=decimal.Round(objTotalProduccion,iPrecision);
						if(objTotalHoras==0) objDataRowRegEquipo["ProdHora"]=0;
						else objDataRowRegEquipo["ProdHora"]=decimal.Round(objTotalProduccion/objTotalHoras,iPrecision);
					}
				}

				// Finalizar
				return FinalizarInforme();
			}
			catch(Exception exc)
			{
				 // Logs the exception message with a fixed heading, then throws the same exception
				 // object again.
				 Log.LogFormateado("Error en el proceso de creación del informe. Excepción producida:",exc.Message);
				 throw exc;
			}
		}

		/// <summary>
		/// Returns the quantity attributed to one chapter row. This is the certified measure at
		/// FechaFin minus the one at FechaInicio, scaled by this row's Horas over all hours booked
		/// on the same item in the window. For example, 50 − 20 = 30, times 10 / 40 hours, gives
		/// 7.5.
		/// </summary>
		private static decimal ObtenerMedicion(DataRow objDataRowReg)
		{
			// Obtener Medicion Anterior
			string strSelectSqlMedicionAnterior;
			// When the start certification date is the site's own start date, the earlier measure
			// is taken as 0 and no query runs.
			decimal dMedicionAnterior;

			
			// Medicion Anterior
			if(Obra.FechaInicio(Convert.ToString(objDataRowReg["Obra"])).ToString("dd/MM/yy")==Convert.ToDateTime(objDataRowReg["FechaInicio"]).ToString("dd/MM/yy"))
				dMedicionAnterior=0;
			else
			{
				// Reads MedCerMed for the site, the budget returned by ObraPres.PresuCertifica,
				// the item in the row's Descompuesto column, and the certification header dated
				// FechaInicio.
				strSelectSqlMedicionAnterior = "SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " + SQL.TratarCadena(objDataRowReg["Obra"]) +
					" AND MEDCERTI.TPRECod = " + SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"]))) +
					" AND MEDCERTI.MedCerDesC = " + SQL.TratarCadena(objDataRowReg["Descompuesto"]) +
					" AND CABCERTI.MedCerFech = " + SQL.TratarFecha(objDataRowReg["FechaInicio"]);
				// Whatever ExecuteDecimal returns here becomes the subtrahend of the interval
				// quantity.
				dMedicionAnterior = BBDD.ExecuteDecimal(strSelectSqlMedicionAnterior);
			}
			// Obtener Medicion Posterior
			string strSelectSqlMedicionPosterior;
			decimal dMedicionPosterior;
			decimal dMedicion;

			// Medicion Posterior
			strSelectSqlMedicionPosterior = "SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " + SQL.TratarCadena(objDataRowReg["Obra"]) +
				" AND MEDCERTI.TPRECod = " + SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"]))) +
				" AND MEDCERTI.MedCerDesC = " + SQL.TratarCadena(objDataRowReg["Descompuesto"]) +
				" AND CABCERTI.MedCerFech = " + SQL.TratarFecha(objDataRowReg["FechaFin"]);
			// Same lookup as the earlier measure, but for the certification header dated FechaFin.
			dMedicionPosterior = BBDD.ExecuteDecimal(strSelectSqlMedicionPosterior);

			// Medicion Real para ese intervalo
			dMedicion = dMedicionPosterior - dMedicionAnterior;

			// The divisor counts part hours on the same site, certifying budget and item between
			// FechaInicioPartes and FechaFin, with no asset or family filter. So it covers every
			// asset that booked hours on that item.
			string strSelectSqlMedicionTotal ="SELECT SUM (PartesI1.PIHoras) AS Horas" +
				" FROM (PARTESI1 INNER JOIN PARDESCO ON PARTESI1.PIOBRA = PARDESCO.OBRCOD" +
				" AND PARTESI1.PIPRES = PARDESCO.TPRECOD" +
				" AND PARTESI1.PIDES = PARDESCO.PARDESCOD) INNER JOIN INMOVILI ON PARTESI1.InmCod=INMOVILI.InmCod WHERE PARDESCO.ObrCod = " + SQL.TratarCadena(objDataRowReg["Obra"]) +
				" AND PARDESCO.TPRECod = " + SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowReg["Obra"]))) +
				" AND PARDESCO.ParDesCod = " + SQL.TratarCadena(objDataRowReg["Descompuesto"]) +
				" AND PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDataRowReg["FechaInicioPartes"]) + " AND " + SQL.TratarFecha(objDataRowReg["FechaFin"]);

			decimal dHorasTotales=BBDD.ExecuteDecimal(strSelectSqlMedicionTotal);

            // A zero hour total returns 0, so no division by zero reaches the caller.
            return ((dHorasTotales == 0) ? 0 : dMedicion * Convert.ToDecimal(objDataRowReg["Horas"]) / dHorasTotales);
		}

		/// <summary>
		/// Wraps the four static tables in a new DataSet and links them in three levels. Both the
		/// normal path and the early return of dsAnalisisIngresosPorHoraInmovilizado end here.
		/// </summary>
		private static DataSet FinalizarInforme()
		{
			// Unir los DataTable
			DataSet objDataSet= new DataSet();
			// These are the same instances held in the static fields, so the tables are now owned
			// by this DataSet.
			objDataSet.Tables.Add(objDataTableEquipos);
			objDataSet.Tables.Add(objDataTableEquiposObras);
			objDataSet.Tables.Add(objDataTableHorasMediciones);
            objDataSet.Tables.Add(objDataTableHorasDesglosadas);

			try
			{
				// Relations.Add with these arguments also creates constraints. Parent Inmovilizado
				// values in Equipos must be unique, and every child value in EquiposObras must
				// exist in the parent. Otherwise Add throws into the catch below. Empty tables
				// meet both rules.
				objDataSet.Relations.Add("Nivel1ConNivel2",
					objDataSet.Tables["Equipos"].Columns["Inmovilizado"],
					objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"]);

				// Asset and site together form the parent key of the second relation, so each
				// chapter row hangs under exactly one asset/site row.
				DataColumn[] objDataColumnPadre = new DataColumn[2];
				objDataColumnPadre[0]=objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"];
				objDataColumnPadre[1]=objDataSet.Tables["EquiposObras"].Columns["Obra"];

				DataColumn[] objDataColumnHijo = new DataColumn[2];
				objDataColumnHijo[0]=objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"];
				objDataColumnHijo[1]=objDataSet.Tables["HorasMediciones"].Columns["Obra"];

				objDataSet.Relations.Add("Nivel2ConNivel3", 
					objDataColumnPadre,
					objDataColumnHijo);

                // The third relation uses asset, site and chapter as the parent key in
                // HorasMediciones. The same key columns in HorasDesglosadas form the child side.
                objDataColumnHijo = new DataColumn[3];
                objDataColumnHijo[0] = objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"];
                objDataColumnHijo[1] = objDataSet.Tables["HorasMediciones"].Columns["Obra"];
                objDataColumnHijo[2] = objDataSet.Tables["HorasMediciones"].Columns["Capitulo"];

                DataColumn[] objDataColumnHijoTmp = new DataColumn[3];
                objDataColumnHijoTmp[0] = objDataSet.Tables["HorasDesglosadas"].Columns["Inmovilizado"];
                objDataColumnHijoTmp[1] = objDataSet.Tables["HorasDesglosadas"].Columns["Obra"];
                objDataColumnHijoTmp[2] = objDataSet.Tables["HorasDesglosadas"].Columns["Capitulo"];
                objDataSet.Relations.Add("Nivel3ConNivel4",
                    objDataColumnHijo,
                    objDataColumnHijoTmp);
				
				return objDataSet;
				
			}
			catch(Exception exc)
			{
				// A failing relation, for example from a duplicate parent key or an orphan child
				// row, is logged under a heading that asks about empty tables and is thrown again.
				Log.LogFormateado("Error en la relación de DataTables. ¿Tablas vacías?","Excepción producida:",exc.Message);
				throw exc;
			}
		}

		// Metodo auxiliar que devuelve un DataTable con todas las familias
		public static DataTable dtDevolverFamilias()
		{
			// Returns the family codes from FamImo that satisfy the SQL.NoNuloCaracter condition,
			// sorted by code. It does not touch the shared report tables.
			DataTable objDataTableFamilias= new DataTable("Familias");

			// Seleccionar todas las familias que no tienen un valor nulo en FamImoCod.
			string strSelectSqlFamilias="SELECT FamImoCod AS Familia FROM FamImo WHERE " + SQL.NoNuloCaracter("FamImoCod") + " ORDER BY FamImoCod";
			BBDD.CargarDataTable(objDataTableFamilias,strSelectSqlFamilias);

			return objDataTableFamilias;
		}
	}
}
