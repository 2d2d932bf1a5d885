/*
 * Builds a four-level report DataSet of equipment hours, certified production and production per
 * hour, for a list of families and a date range. The main method fills four static tables in a
 * fixed order. First come the equipo/obra pairs (level 2). Next the hours per capitulo (level 3)
 * and the individual partes lines (level 4) are loaded. Level-3 values then roll up into level-2
 * totals, and level-2 totals into the per-equipo rows (level 1). FinalizarInforme puts the four
 * tables into a DataSet and links them with relations. Both steps depend on InicializarDataTables
 * having created fresh tables first.
 */
namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.InformesObra
{
    using System;
    using System.Data;
    using System.Collections;
    using BrariTor;
    using GarlaVan;
	using Zalvovex.BasesDatos;
	using VelvoRia.SQLOrathor.Tablas;

    /// <summary>
    /// Clase que sirve para generar el informe de Producción por Equipo.
    /// </summary>
    ///  
    public class ProduccionPorHoraInmovilizadoObra
    {
        // DataTables

        private static DataTable objDataTableEquipos;
        /// <summary>
        /// Like the other three tables, this is shared by all calls and replaced by
        /// InicializarDataTables each time the report is built. It holds one row per equipo and
        /// obra pair; the totals and ProdHora are computed here, not read from the database.
        /// </summary>
        private static DataTable objDataTableEquiposObras;
        private static DataTable objDataTableHorasMediciones;
        private static DataTable objDataTableHorasDesglosadas;
	
        // Datos Auxiliares necesarios
		static int iPrecision = 5;

		/// <summary>
		/// Creates new, empty tables on every call. This matters because FinalizarInforme adds them
		/// to a new DataSet, and a DataTable that already belongs to another DataSet cannot be
		/// added again. The column names match the aliases used in the SQL queries below.
		/// </summary>
		private static void InicializarDataTables()
		{
			// Nivel 1
			objDataTableEquipos = new DataTable("Equipos");

			objDataTableEquipos.Columns.Add("Inmovilizado", typeof(string));
			objDataTableEquipos.Columns.Add("Familia", typeof(string));
			objDataTableEquipos.Columns.Add("Descripcion", typeof(string));
			objDataTableEquipos.Columns.Add("TotalHoras", typeof(decimal));
			objDataTableEquipos.Columns.Add("TotalProduccion", typeof(decimal));
			objDataTableEquipos.Columns.Add("ProdHora", typeof(decimal));

			// Nivel 2
			objDataTableEquiposObras = new DataTable("EquiposObras");
			objDataTableEquiposObras.Columns.Add("Inmovilizado", typeof(string));
			objDataTableEquiposObras.Columns.Add("Familia", typeof(string));
			objDataTableEquiposObras.Columns.Add("Obra", typeof(string));
			objDataTableEquiposObras.Columns.Add("Descripcion", typeof(string));
			objDataTableEquiposObras.Columns.Add("TotalHoras", typeof(decimal));
			objDataTableEquiposObras.Columns.Add("TotalProduccion", typeof(decimal));
			objDataTableEquiposObras.Columns.Add("ProdHora", typeof(decimal));
			// These three dates are not selected by the level-2 query. They start as DBNull and
			// are filled per row inside the level-2 loop.
			objDataTableEquiposObras.Columns.Add("FechaInicio", Type.GetType("System.DateTime"));
			objDataTableEquiposObras.Columns.Add("FechaFin", Type.GetType("System.DateTime"));
			objDataTableEquiposObras.Columns.Add("FechaInicioPartes", Type.GetType("System.DateTime"));
		
			// Nivel 3
			objDataTableHorasMediciones = new DataTable("HorasMediciones");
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
			objDataTableHorasMediciones.Columns.Add("FechaInicio", Type.GetType("System.DateTime"));
			objDataTableHorasMediciones.Columns.Add("FechaFin", Type.GetType("System.DateTime"));
			objDataTableHorasMediciones.Columns.Add("FechaInicioPartes", Type.GetType("System.DateTime"));

			// Nivel 4
			objDataTableHorasDesglosadas = new DataTable("HorasDesglosadas");
			objDataTableHorasDesglosadas.Columns.Add("Inmovilizado", typeof(string));
			objDataTableHorasDesglosadas.Columns.Add("Familia", typeof(string));
			objDataTableHorasDesglosadas.Columns.Add("Obra", typeof(string));
			objDataTableHorasDesglosadas.Columns.Add("Capitulo", typeof(string));
			objDataTableHorasDesglosadas.Columns.Add("CodLin", typeof(int));
			objDataTableHorasDesglosadas.Columns.Add("Fecha", Type.GetType("System.DateTime"));
			objDataTableHorasDesglosadas.Columns.Add("Horas", typeof(decimal));
		
		}

        /// <summary>
        /// Método principal que devuelve el DataSet para el informe de Producción por Equipo.
        /// </summary>
        /// <param name="objArrayListFamilias">Array de Familias.</param>
        /// <param name="objDateTimeInicio">Fecha de Inicio.</param>
        /// <param name="objDateTimeFin">Fecha de Fin.</param>
        /// <param name="objBBDD">Objeto de Conexión a la Base de Datos.</param>
        /// <returns></returns>
        public static DataSet dsAnalisisIngresosPorHoraInmovilizado(ArrayList objArrayListFamilias, 
            DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {

			// Tables must exist before any early return, because FinalizarInforme always adds all
			// four of them.
			InicializarDataTables();

            // An empty family list, or a start or end date equal to 1 January 1753, returns the
            // four empty tables with their relations. The family check also guarantees that the OR
            // lists below have at least one term to trim.
            if (objArrayListFamilias.Count == 0 || 
                objDateTimeInicio.CompareTo(new DateTime(1753, 1, 1)) == 0 || objDateTimeFin.CompareTo(new DateTime(1753, 1, 1)) == 0)
            {
                return FinalizarInforme();
            }


            string sqlConexion;
            string sqlConexionAux;
            string sqlConexionAux2;
            string sqlConexionAux3;

            string strFamilia;

            string[] objArrayObjects;
            string strInmov;
            string strObra;
            decimal total;
            decimal totalHoras;
            decimal decProduccion;
            decimal decDividendo;
            DateTime dtFechaInicio;

            try
            {
				// Level 2 query: distinct equipo, family, obra and obra description for partes
				// dated within the report range.
				sqlConexion =
					"SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia, PARTESI1.PIOBRA AS Obra,OBRAS.ObrDes AS Descripcion  FROM ((PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI  ON PARTESI1.INMCOD = INMOVILI.INMCOD)  INNER JOIN OBRAS  ON PartesI1.PIObra = OBRAS.ObrCod  WHERE (";


                foreach (object obj in objArrayListFamilias)
                {
                    strFamilia = System.Convert.ToString(obj);

					sqlConexion = sqlConexion + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
                }

				// Cutting the last three characters removes the trailing "OR ", leaving the final
				// condition and a space before the closing parenthesis. For example, "
				// INMOVILI.InFamImoCo = 'A' OR " becomes " INMOVILI.InFamImoCo = 'A' ".
				sqlConexion =  sqlConexion.Substring(0, sqlConexion.Length - 3) + ") AND  PARTESI1.PIFECH BETWEEN " +
					objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" ORDER BY PartesI1.PIObra";

				objBBDD.CargarDataTable(objDataTableEquiposObras, sqlConexion);

                // ***************************
                // Nivel 2
				foreach (DataRow objDataRowEquipo2 in objDataTableEquiposObras.Rows)
                {
                    // FechaInicio and FechaFin are taken from MedicionCertiAnterior for this obra
                    // at the report's start and end dates. These are the dates whose certified
                    // measurements ObtenerMedicion later compares.
                    dtFechaInicio = VelvoRia.SQLOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(System.Convert.ToString(objDataRowEquipo2["Obra"]), objDateTimeInicio, objBBDD);
					objDataRowEquipo2["FechaInicio"] = dtFechaInicio;
					objDataRowEquipo2["FechaFin"] = VelvoRia.SQLOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(System.Convert.ToString(objDataRowEquipo2["Obra"]), objDateTimeFin, objBBDD);

					// Fecha Inicio Partes
					if (dtFechaInicio.ToString("dd/MM/yy") ==
						Obra.FechaInicio(System.Convert.ToString(objDataRowEquipo2["Obra"]), objBBDD).ToString("dd/MM/yy"))
					{
						// Dates are compared as "dd/MM/yy" strings, so only day, month and
						// two-digit year matter. If FechaInicio is the obra's start date, partes
						// are counted from that same day; otherwise counting starts the day after
						// FechaInicio.
						objDataRowEquipo2["FechaInicioPartes"] = dtFechaInicio;
					}
					else
					{
						objDataRowEquipo2["FechaInicioPartes"] = dtFechaInicio.AddDays(1);
					}

					// FechaInicio and FechaFin are selected as literal values, so every level-3
					// row loaded for this pair carries its obra's dates. FechaInicioPartes is not
					// selected and is copied in after loading.
					sqlConexionAux =
                        "SELECT PARTESI1.INMCOD AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia, PARTESI1.PIOBRA AS Obra,PARTESI1.PICAP AS Capitulo, CAPITULO.CAPDES AS Descripcion,SUM(PARTESI1.PIHORAS) AS Horas, CAPITULO.CSPV3 AS PrecioVenta, " +
                        objBBDD.SQL.TratarFecha(objDataRowEquipo2["FechaInicio"]) + " AS FechaInicio," +
                        objBBDD.SQL.TratarFecha(objDataRowEquipo2["FechaFin"]) + " AS FechaFin FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";

					sqlConexionAux2 = sqlConexionAux;
                    
					foreach (object obj in objArrayListFamilias)
                    {
                        strFamilia = System.Convert.ToString(obj);
                        sqlConexionAux2 = sqlConexionAux2 + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
                    }

            
					// Restricts the hours to this equipo and obra, within
					// FechaInicioPartes..FechaFin, summed per capitulo together with its sale
					// price.
					sqlConexionAux2 = sqlConexionAux2.Substring(0, sqlConexionAux2.Length - 3) + 
                        ") AND INMOVILI.InmCod = " + objBBDD.SQL.TratarCadena(objDataRowEquipo2["Inmovilizado"]) + 
						" AND PARTESI1.PIOBRA = " + objBBDD.SQL.TratarCadena(objDataRowEquipo2["Obra"]) +
                        " AND PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDataRowEquipo2["FechaInicioPartes"]) + " AND " +
						objBBDD.SQL.TratarFecha(objDataRowEquipo2["FechaFin"]) +
						" GROUP BY PARTESI1.INMCOD, PARTESI1.PIOBRA, PARTESI1.PICAP, CAPITULO.CAPDES,CAPITULO.CSPV3, INMOVILI.INFAMIMOCO ORDER BY PARTESI1.PICAP";

					// Each pass loads into the same level-3 table. Rows from earlier equipo/obra
					// pairs stay in it, so the table ends up holding the capitulos of every pair.
					objBBDD.CargarDataTable(objDataTableHorasMediciones, sqlConexionAux2);

					// Añadimos la fecha de inicio para utilizarla en los niveles 3 y 4
					foreach (DataRow objDataRowEquipo4 in objDataTableHorasMediciones.Rows)
					{
						// Only rows still without a date receive this pair's FechaInicioPartes.
						// Rows loaded for earlier pairs keep the date they were given.
						if (objDataRowEquipo4["FechaInicioPartes"] == DBNull.Value)
							objDataRowEquipo4["FechaInicioPartes"] = objDataRowEquipo2["FechaInicioPartes"];
					}

				}

				// This loop runs after all level-3 rows are loaded. It computes Medicion,
				// Produccion and ProdHora per capitulo row and loads that row's level-4 detail.
				foreach (DataRow objDataRow2 in objDataTableHorasMediciones.Rows)
				{
					// Every stored amount is rounded to iPrecision (5) decimals with
					// decimal.Round's default to-even rule. For example, 0.000015 becomes 0.00002.
					objDataRow2["Medicion"] = decimal.Round(ObtenerMedicion(objDataRow2, objBBDD), iPrecision);

					// Produccion = Medicion × PrecioVenta. For example, Medicion 16 and
					// PrecioVenta 93.75 give 1500.
					decProduccion = (System.Convert.ToDecimal(objDataRow2["Medicion"]) * System.Convert.ToDecimal(objDataRow2["PrecioVenta"]));
					objDataRow2["Produccion"] = decimal.Round(decProduccion, iPrecision);

					// A zero-hour row gets ProdHora 0 instead of dividing by zero. Otherwise, with
					// Produccion 1500 and Horas 12, ProdHora is 125.
					if (System.Convert.ToDecimal(objDataRow2["Horas"]) == Convert.ToDecimal(0))
					{
						objDataRow2["ProdHora"] = 0;
					}
					else
					{
						decProduccion = System.Convert.ToDecimal(objDataRow2["Produccion"]);
						decDividendo = System.Convert.ToDecimal(objDataRow2["Horas"]);

						objDataRow2["ProdHora"] = decimal.Round(decProduccion / decDividendo, iPrecision);
					}

						// SE AÑADEN LOS DATOS DEL NIVEL 4

						sqlConexionAux3 =
                            "SELECT PartesI1.InmCod AS Inmovilizado,Inmovili.InFamIMoCo AS Familia,PartesI1.PIObra AS Obra, PartesI1.PICAP AS Capitulo, PartesI1.PIConLin AS CodLin, PartesI1.PIFech AS Fecha, PartesI1.PIHoras AS Horas FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";

						foreach (object obj in objArrayListFamilias)
						{
							strFamilia = System.Convert.ToString(obj);
							sqlConexionAux3 = sqlConexionAux3 + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
						}

						// The level-4 rows use the same family filter and date window as their
						// level-3 row, narrowed to one equipo, obra and capitulo and ordered by
						// PIConLin.
						sqlConexionAux3 = sqlConexionAux3.Substring(0, sqlConexionAux3.Length - 3) +
							") AND INMOVILI.InmCod = " + objBBDD.SQL.TratarCadena(objDataRow2["Inmovilizado"]) +
							" AND PARTESI1.PIObra = " + objBBDD.SQL.TratarCadena(objDataRow2["Obra"]) +
							" AND PARTESI1.PICAP = " + objBBDD.SQL.TratarCadena(objDataRow2["Capitulo"]) +
							" AND PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDataRow2["FechaInicioPartes"]) + " AND " +
							objBBDD.SQL.TratarFecha(objDataRow2["FechaFin"]) +
							" ORDER BY PARTESI1.PIConLin";
							// Like level 3, level 4 accumulates in one table across all
							// iterations. The Nivel3ConNivel4 relation later matches each row back
							// to its capitulo.
							objBBDD.CargarDataTable(objDataTableHorasDesglosadas, sqlConexionAux3);
					
                }


				// Level-2 totals are the sums of Horas and Produccion over the level-3 rows with
				// the same Inmovilizado and Obra. ProdHora is their ratio, or 0 when there are no
				// hours.
				foreach (DataRow objDataRow3 in objDataTableEquiposObras.Rows)
				{
					totalHoras = new decimal(0.0);
					total = new decimal(0.0);

					strInmov = System.Convert.ToString(objDataRow3["Inmovilizado"]);
					strObra = System.Convert.ToString(objDataRow3["Obra"]);

                    // This is a full scan of level 3 for each level-2 row, so the cost grows with
                    // the product of the two row counts.
                    foreach (DataRow objDataRow4 in objDataTableHorasMediciones.Rows)
					{
						if (strInmov == System.Convert.ToString(objDataRow4["Inmovilizado"]) &&
							strObra == System.Convert.ToString(objDataRow4["Obra"]))
						{
							totalHoras = totalHoras + System.Convert.ToDecimal(objDataRow4["Horas"]);
							total = total + System.Convert.ToDecimal(objDataRow4["Produccion"]);
						}
					}


					objDataRow3["TotalHoras"] = decimal.Round(totalHoras, iPrecision);
					objDataRow3["TotalProduccion"] = decimal.Round(total, iPrecision);
					if (totalHoras == new decimal(0))
					{
						objDataRow3["ProdHora"] = 0;
					}
					else
					{
						objDataRow3["ProdHora"] = decimal.Round(total / totalHoras, iPrecision);
					}
				}
				//Fin nivel 2

				// ##################################
				// Nivel 1
					


				sqlConexionAux =
					"SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia,INMOVILI.InFamImoDe AS Descripcion FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI  ON PARTESI1.INMCOD = INMOVILI.INMCOD  WHERE (";
				
				foreach (object obj in objArrayListFamilias)
				{
					strFamilia = System.Convert.ToString(obj);

					sqlConexionAux = sqlConexionAux + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
				}

				// Level 1 query: distinct equipo with its family and family description over the
				// whole report range, ordered by equipo.
				sqlConexionAux = sqlConexionAux.Substring(0, sqlConexionAux.Length - 3) + ") AND  PARTESI1.PIFECH BETWEEN " +
				    objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" ORDER BY PartesI1.INMCOD";

				objBBDD.CargarDataTable(objDataTableEquipos, sqlConexionAux);

               // Each equipo's totals are summed from the level-2 TotalHoras and TotalProduccion
               // of rows with the same Inmovilizado. For example, obras with 10 h/500 and 30
               // h/1500 give 40 h, 2000 and ProdHora 50.
               foreach (DataRow objDataRowEquipo2 in objDataTableEquipos.Rows)
				{
					strInmov = System.Convert.ToString(objDataRowEquipo2["Inmovilizado"]);

                    totalHoras = 0;
                    total = 0;

                    foreach (DataRow objDataRow2 in objDataTableEquiposObras.Rows)
					{
						if (strInmov == System.Convert.ToString(objDataRow2["Inmovilizado"]))
						{
							totalHoras = totalHoras + Convert.ToDecimal(objDataRow2["TotalHoras"]);
							total = total + Convert.ToDecimal(objDataRow2["TotalProduccion"]);
                        }

						objDataRowEquipo2["TotalHoras"] = decimal.Round(totalHoras, iPrecision);
						objDataRowEquipo2["TotalProduccion"] = decimal.Round(total, iPrecision);

						if (totalHoras == new decimal(0))
						{
							objDataRowEquipo2["ProdHora"] = 0;
						}
						else
						{
							objDataRowEquipo2["ProdHora"] = decimal.Round(total / totalHoras, iPrecision);
						}
                    }
                }

                // Builds the DataSet only after every level has its computed columns set.
                return FinalizarInforme();
            }
            catch (Exception e)
            {
                // The exception message is logged with a fixed heading and the same exception
                // object is then rethrown to the caller.
                objArrayObjects = new string[2];
                objArrayObjects[0] = "Error en el proceso de creación del informe. Excepción producida:";
                objArrayObjects[1] = e.Message;
				
				Log.LogFormateado(objArrayObjects);
                throw e;
            }
        }
        

        /// <summary>
        /// Método auxiliar que obtiene el valor de la medición para el descompuesto correspondiente.
        /// </summary>
        /// <param name="objDataRowReg"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        private static decimal ObtenerMedicion(DataRow objDataRowReg, BBDD objBBDD)
        {
            decimal decMedicionAnterior;
            string sqlConexionAux;
            decimal decMedicionActual;
            decimal decMedicion;
            decimal decHoras;
            decimal decDivisor;
			// Returns the share of the certified measurement change that belongs to this row's
			// hours. The change is the measurement at FechaFin minus the one at FechaInicio. That
			// change is multiplied by this row's Horas and divided by all partes hours booked
			// against the same descompuesto in the certifying budget.
			DateTime dtFechaInicio = Obra.FechaInicio(System.Convert.ToString(objDataRowReg["Obra"]), objBBDD);

			// When FechaInicio is the obra's start date there is no earlier certification to
			// subtract, so the previous measurement is taken as 0.
			if (dtFechaInicio.ToString("dd/MM/yy") == System.Convert.ToDateTime(objDataRowReg["FechaInicio"]).ToString("dd/MM/yy"))
			{
				decMedicionAnterior = 0;
			}
			else
			{
				sqlConexionAux =
					"SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " +
					objBBDD.SQL.TratarCadena(objDataRowReg["Obra"]) + " AND MEDCERTI.TPRECod = " +
					objBBDD.SQL.TratarCadena(ObraPres.PresuCertifica(System.Convert.ToString(objDataRowReg["Obra"]), objBBDD)) +
					" AND MEDCERTI.MedCerDesC = " + objBBDD.SQL.TratarCadena(objDataRowReg["Descompuesto"]) +
					" AND CABCERTI.MedCerFech = " +
					objBBDD.SQL.TratarFecha(objDataRowReg["FechaInicio"]);
				
				// The query returns the measurement certified on FechaInicio for this obra,
				// certifying budget and descompuesto.
				decMedicionAnterior = objBBDD.ExecuteDecimal(sqlConexionAux);
			}

			sqlConexionAux =
				"SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " +
				objBBDD.SQL.TratarCadena(objDataRowReg["Obra"]) + " AND MEDCERTI.TPRECod = " +
				objBBDD.SQL.TratarCadena(ObraPres.PresuCertifica(System.Convert.ToString(objDataRowReg["Obra"]), objBBDD)) +
				" AND MEDCERTI.MedCerDesC = " + objBBDD.SQL.TratarCadena(objDataRowReg["Descompuesto"]) +
				" AND CABCERTI.MedCerFech = " +
				objBBDD.SQL.TratarFecha(objDataRowReg["FechaFin"]);
			
			decMedicionActual = objBBDD.ExecuteDecimal(sqlConexionAux);
			// The measurement added in the period is actual minus previous. For example, 120 − 80
			// = 40.
			decMedicion = decMedicionActual - decMedicionAnterior;

			// The divisor sums hours from every equipo on this descompuesto in
			// FechaInicioPartes..FechaFin, because the INMOVILI join is not filtered by equipo.
			sqlConexionAux =
				"SELECT SUM (PartesI1.PIHoras) AS Horas FROM (PARTESI1 INNER JOIN PARDESCO ON PARTESI1.PIOBRA = PARDESCO.OBRCOD AND PARTESI1.PIPRES = PARDESCO.TPRECOD  AND PARTESI1.PIDES = PARDESCO.PARDESCOD) INNER JOIN INMOVILI ON PARTESI1.InmCod=INMOVILI.InmCod WHERE PARDESCO.ObrCod = " +
				objBBDD.SQL.TratarCadena(objDataRowReg["Obra"]) + " AND PARDESCO.TPRECod = " +
				objBBDD.SQL.TratarCadena(ObraPres.PresuCertifica(System.Convert.ToString(objDataRowReg["Obra"]), objBBDD)) +
				" AND PARDESCO.ParDesCod = " + objBBDD.SQL.TratarCadena(objDataRowReg["Descompuesto"]) +
				" AND PARTESI1.PIFECH BETWEEN " +
				objBBDD.SQL.TratarFecha(objDataRowReg["FechaInicioPartes"]) + " AND " +
				objBBDD.SQL.TratarFecha(objDataRowReg["FechaFin"]);

			decDivisor = objBBDD.ExecuteDecimal(sqlConexionAux);

			// With no hours to share the measurement over, the result is 0, which also avoids a
			// division by zero.
			if (decDivisor == new decimal(0))
			{
				return new decimal(0);
			}
			else
			{
				decHoras = System.Convert.ToDecimal(objDataRowReg["Horas"]);

				// Worked case: a change of 40, this row's 10 hours and 25 total hours give 40 × 10
				// / 25 = 16.
				return (decMedicion * decHoras) / decDivisor;
			}
        }

        /// <summary>
        /// Método que formatea el DataSet que ha de devolver el informe. Relaciona los DataTables oportunos.
        /// </summary>
        /// <returns></returns>
        private static DataSet FinalizarInforme()
        {
            string[] objArrayObjects;
            // Uses the four tables currently held in the static fields, so InicializarDataTables
            // must have run since the last DataSet was built.
            DataSet objDataSet = new DataSet();

            objDataSet.Tables.Add(objDataTableEquipos);
            objDataSet.Tables.Add(objDataTableEquiposObras);
            objDataSet.Tables.Add(objDataTableHorasMediciones);
            objDataSet.Tables.Add(objDataTableHorasDesglosadas);

            try
            {
                // With default constraints, each relation needs unique parent keys and a parent
                // for every child key. If existing rows break this, Add throws, and the error is
                // logged and rethrown.
                objDataSet.Relations.Add("Nivel1ConNivel2", objDataSet.Tables["Equipos"].Columns["Inmovilizado"], objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"]);
				// Level 3 rows hang under their level-2 row by the pair Inmovilizado and Obra.
				objDataSet.Relations.Add("Nivel2ConNivel3", new DataColumn[] { objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"], 
					objDataSet.Tables["EquiposObras"].Columns["Obra"] }, 
					new DataColumn[] { objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"], 
						objDataSet.Tables["HorasMediciones"].Columns["Obra"] });

				// Level 4 rows hang under their level-3 row by Inmovilizado, Obra and Capitulo.
				objDataSet.Relations.Add("Nivel3ConNivel4", new DataColumn[] { objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"], 
					objDataSet.Tables["HorasMediciones"].Columns["Obra"], objDataSet.Tables["HorasMediciones"].Columns["Capitulo"] }, 
					new DataColumn[] { objDataSet.Tables["HorasDesglosadas"].Columns["Inmovilizado"], 
						objDataSet.Tables["HorasDesglosadas"].Columns["Obra"], objDataSet.Tables["HorasDesglosadas"].Columns["Capitulo"] });
            }
            catch (Exception e)
            {
                // The three logged strings are a heading, a label and the exception message; the
                // exception is then rethrown.
                objArrayObjects = new string[3];
                objArrayObjects[0] = "Error en la relación de DataTables. ¿Tablas vacías?";
                objArrayObjects[1] = "Excepción producida:";
                objArrayObjects[2] = e.Message;

				Log.LogFormateado(objArrayObjects);
                throw e;
            }
            return objDataSet;
        }


		/// <summary>
		/// Método que devuelve un DataTable con las Familias.
		/// </summary>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static DataTable dtDevolverFamilias(BBDD objBBDD)
		{
			DataTable objDataTable = new DataTable("Familias");
			// Returns every family code that passes the NoNuloCaracter condition, sorted by code,
			// in a single Familia column.
			string strSQL = "SELECT FamImoCod AS Familia FROM FamImo WHERE " + objBBDD.SQL.NoNuloCaracter("FamImoCod") +
				" ORDER BY FamImoCod";
			objBBDD.CargarDataTable(objDataTable, strSQL);
			return objDataTable;
		}

    }
}
