using System;
using System.Collections;
using System.Data;
using Zalvovex.BaseDatos;
using Zalvovex.FuncionesOrathor;
using Zalvovex.FuncionesOrathor.EstructuraLogica;
using Zalvovex.FuncionesOrathor.Tablas;
using BrariTor;
using IxraRex;

namespace BrineVan
{
	/// <summary>
	/// Resumen de producción por hora de equipos e inmovilizados.
	/// </summary>
	/// <remarks>
	/// Las pantallas que invocan a la creación del informe pueden filtrar por un conjunto de familias. Una vez están
	/// obtenidos los códigos de los inmovilizados que se desea estudiar comenzará el proceso para crear el DataSet con
	/// el resumen de información.
	/// 
	/// El proceso se basa en la siguiente idea: El precio de la medición va en relación con el tiempo de la máquina.
	///  Ej: Si en 20 horas la máquina produce 20ML y el precio es de 100€, para 10 horas certificará 20€.
	///
	/// Primeramente se crea un DataTable que contendrá cada inmovilizado marcado en el filtro con su identificador,
	/// familia a la que pertenece, descripción, producción y horas trabajadas. Esta último se obtiene simplemente
	/// consultando en la tabla PARTESI1.
	/// 
	/// A continuación se crea otro DataTable que contendrá, por cada inmovilizado, las horas trabajadas en cada capítulo.
	/// Para cada obra se toman dos periodos de medición, un desde la fecha inicial + 1 hasta el certificado anterior, 
	/// y otro periodo desde la fecha final.
	/// 
	/// También está contemplado el caso de que la fecha inicial sea igual a la fecha de inicio de obra, por lo que en ese 
	/// caso no sumará un día, evitando así una medición erronea, o incluso ningún resultado en la consulta. Al finalizar
	/// el proceso con los dos periodos, el segundo deberá ser igual o mayor al primero. Las horas del periodo superior se
	/// restan al inferior.
	/// 
	/// Una vez obtenidas las horas por capítulo de cada obra, se calculará la medición, por último se coge cada capítulo
	/// y se obtienen las horas que han trabajado los equipos en cada uno. 
	/// 
	/// En el ejemplo anterior, imaginemos que la máquina tiene una producción en el capítulo de 1€/h y su total de horas
	/// es de 20. Para 10 horas serán 10€ de producción, además del parámetro del precio de venta que se aplicará a la
	/// medición.
	/// 
	/// El DataTable con las horas de capítulos tendrá un campo donde se guardará la producción sacada en este proceso.
	/// 
	/// Una vez tenemos todos los datos necesarios para cada maquináría crearemos el DataTable con la producción por cada
	/// obra en la que trabaja la máquina, identificando en cuáles se ha producido anteriormente dependiendo de la fecha 
	/// inicial del periodo donde se inicio.  La información se obtiene del DataTable del apartado anterior, se suman las
	/// horas y las producciones de cada capítulo, dando como resultado la producción total de la máquina en la obra.
	/// 
	/// Por último se crea el DataTable con el total de producción y horas trabajadas del inmovilizado. Toda la 
	/// información será obtenida de los DataTables anteriormente mencionados.
	/// </remarks>
	public class ProduccionPorHoraInmovilizadoCapitulo
	{

		/// <summary>
		/// These static tables hold the intermediate results of a single run. They are filled in
		/// order: EquiposObras, HorasMediciones, HorasDesglosadas and finally Equipos. Each later
		/// step reads rows that the earlier steps have already filled.
		/// </summary>
		private static DataTable objDataTableEquipos;
		private static DataTable objDataTableEquiposObras;
		private static DataTable objDataTableHorasMediciones;
		private static DataTable objDataTableHorasDesglosadas;
		/// <summary>
		/// Number of decimal places used whenever hours, production or production per hour are
		/// rounded before they are stored.
		/// </summary>
		private static int iPrecision = 5;


		private static void InicializarDataTables()
		{
			objDataTableEquipos = new DataTable("Equipos");
			objDataTableEquipos.Columns.Add("Inmovilizado", typeof(String));
			objDataTableEquipos.Columns.Add("Familia", typeof(String));
			objDataTableEquipos.Columns.Add("Descripcion", typeof(String));
			objDataTableEquipos.Columns.Add("TotalHoras", typeof(Decimal));
			objDataTableEquipos.Columns.Add("TotalProduccion", typeof(Decimal));
			objDataTableEquipos.Columns.Add("ProdHora", typeof(Decimal));

			objDataTableEquiposObras = new DataTable("EquiposObras");
			objDataTableEquiposObras.Columns.Add("Inmovilizado", typeof(String));
			objDataTableEquiposObras.Columns.Add("Familia", typeof(String));
			objDataTableEquiposObras.Columns.Add("Obra", typeof(String));
			objDataTableEquiposObras.Columns.Add("Descripcion", typeof(String));
			objDataTableEquiposObras.Columns.Add("TotalHoras", typeof(Decimal));
			objDataTableEquiposObras.Columns.Add("TotalProduccion", typeof(Decimal));
			objDataTableEquiposObras.Columns.Add("ProdHora", typeof(Decimal));
			objDataTableEquiposObras.Columns.Add("FechaInicio", Type.GetType("System.DateTime"));		// Fecha de estudio inicial.
			objDataTableEquiposObras.Columns.Add("FechaFin", Type.GetType("System.DateTime"));			// Fecha de estudio final.
			objDataTableEquiposObras.Columns.Add("FechaInicioPartes", Type.GetType("System.DateTime"));	// Igual a FechaInicio más un día
																										// o a FechaInicio si esta última es
																									    // la fecha de inicio de obra.

			objDataTableHorasMediciones = new DataTable("HorasMediciones");
			objDataTableHorasMediciones.Columns.Add("Inmovilizado", typeof(String));
			objDataTableHorasMediciones.Columns.Add("Familia", typeof(String));
			objDataTableHorasMediciones.Columns.Add("Obra", typeof(String));
			objDataTableHorasMediciones.Columns.Add("Capitulo", typeof(String));
			objDataTableHorasMediciones.Columns.Add("Descripcion", typeof(String));
			objDataTableHorasMediciones.Columns.Add("Horas", typeof(Decimal));
			objDataTableHorasMediciones.Columns.Add("Medicion", typeof(Decimal));
			objDataTableHorasMediciones.Columns.Add("PrecioVenta", typeof(Decimal));
			objDataTableHorasMediciones.Columns.Add("Produccion", typeof(Decimal));
			objDataTableHorasMediciones.Columns.Add("ProdHora", typeof(Decimal));
			objDataTableHorasMediciones.Columns.Add("FechaInicio", Type.GetType("System.DateTime"));		// Fecha de estudio inicial.
			objDataTableHorasMediciones.Columns.Add("FechaFin", Type.GetType("System.DateTime"));			// Fecha de estudio final.
			objDataTableHorasMediciones.Columns.Add("FechaInicioPartes", Type.GetType("System.DateTime"));	// Igual a FechaInicio más un día
																											// o a FechaInicio si esta última es
																											// la fecha de inicio de obra.

			objDataTableHorasDesglosadas = new DataTable("HorasDesglosadas");
			objDataTableHorasDesglosadas.Columns.Add("Inmovilizado", typeof(String));
			objDataTableHorasDesglosadas.Columns.Add("Familia", typeof(String));
			objDataTableHorasDesglosadas.Columns.Add("Obra", typeof(String));
			objDataTableHorasDesglosadas.Columns.Add("Descompuesto", typeof(String));
			objDataTableHorasDesglosadas.Columns.Add("CodLin", typeof(Int32));
			objDataTableHorasDesglosadas.Columns.Add("Fecha", Type.GetType("System.DateTime"));
            objDataTableHorasDesglosadas.Columns.Add("Horas", typeof(Decimal));
		}


		public ProduccionPorHoraInmovilizadoCapitulo()
		{
		}


		/// <summary>
		/// Método que crea un DataSet para mostrar un informe resumen de producción por hora de cada equipo.
		/// </summary>
		/// <param name="objArrayListFamilias">Familias a estudiar.</param>
		/// <returns>DataSet para crear el informe.</returns>
		public static DataSet dsAnalisisIngresosPorHoraInmovilizado(ArrayList objArrayListFamilias, 
																	DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
			// The tables are built again on every call. A DataTable can belong to only one
			// DataSet, and FinalizarInforme adds these same instances to a new DataSet, so earlier
			// tables cannot be reused.
			InicializarDataTables();

			// 1753-01-01 is the smallest value a SQL Server datetime can hold, and it is treated
			// here as "no date chosen". With no family or no date, the report is still built, with
			// the same four tables and no rows.
			if (objArrayListFamilias.Count == 0 || objDateTimeInicio.CompareTo(new DateTime(1753,1,1)) == 0 ||
				objDateTimeFin.CompareTo(new DateTime(1753,1,1)) == 0) 
			{
				return FinalizarInforme();
			}

			try
			{
				String sFamilia;
				String strSql = "SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia," +
								"PARTESI1.PIOBRA AS Obra,OBRAS.ObrDes AS Descripcion " +
								" FROM ((PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND " +
								"PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) " +
								"INNER JOIN INMOVILI " +
								" ON PARTESI1.INMCOD = INMOVILI.INMCOD) " +
								"INNER JOIN OBRAS " +
								" ON PartesI1.PIObra = OBRAS.ObrCod " +
								" WHERE (";

				// Filtrar por familia.
				foreach (object objItem in objArrayListFamilias)
				{
					sFamilia = Convert.ToString(objItem);
					strSql = strSql + " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
				}
				// Removes the last "OR " (3 characters) left by the loop and keeps the space in
				// front of it. This needs at least one family, which the early return guarantees.
				strSql = strSql.Substring(0, strSql.Length - 3);

				// El rango de fechas.
				strSql = strSql + ") AND "
							+ " PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDateTimeInicio)
							+ " AND " + SQL.TratarFecha(objDateTimeFin)
							+ " ORDER BY PartesI1.PIObra";

				// Carga la consulta en el DataTable de equiposobras.
				BBDD.CargarDataTable(objDataTableEquiposObras, strSql);				
				
				foreach (DataRow objDataRowEquipoObra in objDataTableEquiposObras.Rows)
				{
					// For each machine and site, the study period runs from the certification
					// before the start date to the certification before the end date. This way
					// hours and certified measurements cover the same period.
					DateTime objDateTimeActual = Medicion.MedicionCertiAnterior(
													Convert.ToString(objDataRowEquipoObra["Obra"]), 
													objDateTimeInicio);

					objDataRowEquipoObra["FechaInicio"] = objDateTimeActual;
					objDataRowEquipoObra["FechaFin"] = 
						Medicion.MedicionCertiAnterior(
						Convert.ToString(objDataRowEquipoObra["Obra"]), objDateTimeFin);

					// Comprueba si las horas deben obtenerse de la fecha de inicio o un día después, teniendo en 
					// cuenta si la fecha de inicio es igual a la de ini-cio de obra.
					if (objDateTimeActual.ToString("dd/MM/yy") == 
						Obra.FechaInicio(Convert.ToString(objDataRowEquipoObra["Obra"])).ToString("dd/MM/yy"))
						objDataRowEquipoObra["FechaInicioPartes"] = objDateTimeActual;
					else
						objDataRowEquipoObra["FechaInicioPartes"] = objDateTimeActual.AddDays(1);

					// Sentencia SQL.
					strSql = "SELECT PARTESI1.INMCOD AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia, PARTESI1.PIOBRA AS " +
								"Obra,PARTESI1.PICAP AS Capitulo,CAPITULO.CAPDES AS Descripcion,SUM(PARTESI1.PIHORAS) AS Horas, " +
								SQL.TratarFecha(objDataRowEquipoObra["FechaInicio"]) + " AS FechaInicio," +
								SQL.TratarFecha(objDataRowEquipoObra["FechaFin"]) + " AS FechaFin " + 
								"FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND " +
								"PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) " +
								"INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";

					// Filtrar por familia.
					foreach (object objItem in objArrayListFamilias)
					{
						sFamilia = Convert.ToString(objItem);
						strSql = strSql + " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
					}
					strSql = strSql.Substring(0, strSql.Length - 3);

					// BETWEEN includes both ends, so parts dated exactly FechaFin are counted.
					strSql = strSql
								+ ") AND INMOVILI.InmCod = " + SQL.TratarCadena(objDataRowEquipoObra["Inmovilizado"]) 
								+ " AND PARTESI1.PIOBRA = " + SQL.TratarCadena(objDataRowEquipoObra["Obra"])
								+ " AND PARTESI1.PIFECH BETWEEN " 
								+ SQL.TratarFecha(objDataRowEquipoObra["FechaInicioPartes"])
								+ " AND " + SQL.TratarFecha(objDataRowEquipoObra["FechaFin"])
								+ " GROUP BY PARTESI1.INMCOD, INMOVILI.INFAMIMOCO, PARTESI1.PIOBRA, PARTESI1.PICAP, " +
								"CAPITULO.CAPDES ORDER BY PartesI1.PICap";

					// Consulta en el DataTable de equiposcapitulos.
					BBDD.CargarDataTable(objDataTableHorasMediciones, strSql);

					foreach (DataRow objDataRowCapituloMedicion in objDataTableHorasMediciones.Rows)
					{
						if (objDataRowCapituloMedicion["FechaInicioPartes"] == DBNull.Value)
							objDataRowCapituloMedicion["FechaInicioPartes"] = objDataRowEquipoObra["FechaInicioPartes"];
					}
				}

				// Each row is one machine in one chapter of one site. The chapter's certified
				// production is split among the machines in proportion to the hours each one
				// worked.
				foreach (DataRow objDataRowCapituloMedicion in objDataTableHorasMediciones.Rows)
				{
					// Primero se calcula la producción del capítulo sumando la producción de cada maquinaria.
					Decimal decMedicionCapitulo = CalcularProduccionTotalCapitulo(objDataRowCapituloMedicion);

					// Calcula las horas totales para el factor de producción.
					Decimal decHorasTotales = CalcularTotalHorasCapitulo(objDataRowCapituloMedicion);

					// Calcula el factor que multiplicará la producción para obtener la medición de cada maquinaria.
					Decimal decTiempo;

					// A chapter with no hours in the period would cause a division by zero, so its
					// production is set to 0.
					if (decHorasTotales == 0)
						decTiempo = 0;
					else
						decTiempo = (Convert.ToDecimal(objDataRowCapituloMedicion["Horas"]) * decMedicionCapitulo) / decHorasTotales;

					// Guarda la producción en el datatable.
					objDataRowCapituloMedicion["Produccion"] = Decimal.Round(decTiempo, iPrecision);
					
					// Guarda la producción por hora en el datatable.
					Decimal decProdHora = 0;
					if (Convert.ToDecimal(objDataRowCapituloMedicion["Horas"]) != 0)
						decProdHora = Convert.ToDecimal(objDataRowCapituloMedicion["Produccion"]) / Convert.ToDecimal(
						    objDataRowCapituloMedicion["Horas"]);
					objDataRowCapituloMedicion["ProdHora"] = Decimal.Round(decProdHora, iPrecision);

					// The individual work parts behind each chapter row feed the most detailed
					// level of the report. They use the same period that was used to add up the
					// hours.
					string sHorasDesglosadas = "SELECT PartesI1.InmCod AS Inmovilizado,Inmovili.InFamIMoCo AS Familia," +
						"PartesI1.PIObra AS Obra, PartesI1.PICap AS Capitulo, PartesI1.PIConLin AS CodLin, PartesI1.PIFech " +
						"AS Fecha, PartesI1.PIHoras AS Horas FROM (PARTESI1 INNER JOIN CAPITULO ON " +
						"PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP " +
						"= CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD WHERE (";

					// Filtrar por familia.
					foreach (object objItem in objArrayListFamilias)
					{
						sFamilia = Convert.ToString(objItem);
						sHorasDesglosadas = sHorasDesglosadas + " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
					}
					sHorasDesglosadas = sHorasDesglosadas.Substring(0, sHorasDesglosadas.Length - 3);

					sHorasDesglosadas = sHorasDesglosadas
											+ ") AND INMOVILI.InmCod = " + SQL.TratarCadena(objDataRowCapituloMedicion["Inmovilizado"]) 
											+ " AND PARTESI1.PIObra = " + SQL.TratarCadena(objDataRowCapituloMedicion["Obra"])
											+ " AND PARTESI1.PICap = " + SQL.TratarCadena(objDataRowCapituloMedicion["Capitulo"])
											+ " AND PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDataRowCapituloMedicion["FechaInicioPartes"])
											+ " AND " + SQL.TratarFecha(objDataRowCapituloMedicion["FechaFin"])
											+ " ORDER BY PARTESI1.PIConLin";

					// Carga la sentencia SQL en el DataTable.
					BBDD.CargarDataTable(objDataTableHorasDesglosadas, sHorasDesglosadas);
				}

				// Proceso para obtener la producción por hora de cada equipo en cada obra en la que trabaja.
				foreach (DataRow objDataRowEquipoObra in objDataTableEquiposObras.Rows)
				{
					// The chapter rows for the same machine and site are added together. ProdHora
					// is then worked out again from these totals instead of averaging the chapter
					// ratios. For example, 10 h giving 100 plus 30 h giving 60 results in 160 / 40
					// = 4.
					Decimal decHorasTotales = 0;
					Decimal decMedicionTotal = 0;
					String sInmovilizado = Convert.ToString(objDataRowEquipoObra["Inmovilizado"]);
					String sObra = Convert.ToString(objDataRowEquipoObra["Obra"]);

					foreach (DataRow objDataRowRecorridoCapitulos in objDataTableHorasMediciones.Rows)
					{
						if (sInmovilizado == Convert.ToString(objDataRowRecorridoCapitulos["Inmovilizado"]) &&
							sObra == Convert.ToString(objDataRowRecorridoCapitulos["Obra"]))
						{
							decHorasTotales = decHorasTotales + Convert.ToDecimal(objDataRowRecorridoCapitulos["Horas"]);
							decMedicionTotal = decMedicionTotal + Convert.ToDecimal(
								objDataRowRecorridoCapitulos["Produccion"]);
						}
					}

					objDataRowEquipoObra["TotalHoras"] = Decimal.Round(decHorasTotales, iPrecision);
					objDataRowEquipoObra["TotalProduccion"] = Decimal.Round(decMedicionTotal, iPrecision);
					// A machine with no hours at a site gets a production per hour of 0 instead of
					// a division error.
					if (decHorasTotales == 0)	objDataRowEquipoObra["ProdHora"] = 0;
					else objDataRowEquipoObra["ProdHora"] = Decimal.Round(decMedicionTotal / decHorasTotales, iPrecision);
				}

				// The machine list uses the requested dates and not the certification periods. Its
				// totals come only from the site rows already worked out.
				sFamilia = "";
				strSql = "SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia," +
							"INMOVILI.InFamImoDe AS Descripcion " +
							"FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND " +
							"PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) " +
							"INNER JOIN INMOVILI " +
							" ON PARTESI1.INMCOD = INMOVILI.INMCOD " +
							" WHERE (";

				// Filtrar por familia.
				foreach (object objItem in objArrayListFamilias)
				{
					sFamilia = Convert.ToString(objItem);
					strSql = strSql + " INMOVILI.InFamImoCo = " + SQL.TratarCadena(sFamilia) + " OR ";
				}
				strSql = strSql.Substring(0, strSql.Length - 3);

				// El rango de fechas.
				strSql = strSql + ") AND "
							+ " PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDateTimeInicio)
							+ " AND " + SQL.TratarFecha(objDateTimeFin)
							+ " ORDER BY PartesI1.INMCOD";

				// Carga la consulta en el DataTable de inmovilizados.
				BBDD.CargarDataTable(objDataTableEquipos, strSql);

				// Finaliza el proceso generando los cálculos para los inmovilizados.
				foreach (DataRow objDataRowEquipo in objDataTableEquipos.Rows)
				{
					// These add up every site row of the machine. The result is the machine's
					// overall hours and production.
					Decimal decHorasTotales = 0;
					Decimal decMedicionTotal = 0;
					String sInmovilizado = Convert.ToString(objDataRowEquipo["Inmovilizado"]);

					foreach (DataRow objDataRowRecorridoEquiObras in objDataTableEquiposObras.Rows)
					{
						if (sInmovilizado == Convert.ToString(objDataRowRecorridoEquiObras["Inmovilizado"]))
						{
							decHorasTotales = decHorasTotales + Convert.ToDecimal(objDataRowRecorridoEquiObras["TotalHoras"]);
							decMedicionTotal = decMedicionTotal + Convert.ToDecimal(
								objDataRowRecorridoEquiObras["TotalProduccion"]);
						}

						objDataRowEquipo["TotalHoras"] = Decimal.Round(decHorasTotales, iPrecision);
						objDataRowEquipo["TotalProduccion"] = Decimal.Round(decMedicionTotal, iPrecision);
						if (decHorasTotales == 0) objDataRowEquipo["ProdHora"] = 0;
						else objDataRowEquipo["ProdHora"] = Decimal.Round(decMedicionTotal / decHorasTotales, iPrecision);
					}
				}

				// Devuelve el DataSet.
				return FinalizarInforme();
			}
			catch (Exception objException)
			{
				Log.LogFormateado("Error en el proceso de creación del informe. Excepción producida:",
					objException.Message);
				throw objException;
			}
		}


		/// <summary>
		/// Certified production of a chapter in the period. For every breakdown item of the
		/// chapter, this is (measurement at FechaFin − measurement at FechaInicio) × sale price,
		/// and the results are added.
		/// </summary>
		private static Decimal CalcularProduccionTotalCapitulo(DataRow objDataRowCapitulo)
		{
			
			// Obtiene las horas totales empleadas en el capítulo.
			string sHorasCapitulo = "SELECT SUM(PartesI1.PIHoras) FROM PartesI1 " +
										" WHERE PartesI1.PIObra = " +
										SQL.TratarCadena(objDataRowCapitulo["Obra"])
										+ " AND PartesI1.PICap = " +
										SQL.TratarCadena(objDataRowCapitulo["Capitulo"])
										+ " AND PartesI1.PIFech BETWEEN " +
										SQL.TratarFecha(objDataRowCapitulo["FechaInicio"])
										+ " AND " + 
										SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
			
			Decimal decHorasCapitulo = BBDD.ExecuteDecimal(sHorasCapitulo);

			
			// Obtiene el precio almacenado en descompuestos, para cada uno mirará la última medición
			// anterior a la inicial para restarla a la medición de la fecha final.			
			Decimal decTodasLasMediciones = 0;
			
			string sDescompuestos = "SELECT DESCOMP.ParDesCod AS Descompuesto,PARDESCO.ParDesPv2 AS PrecioVenta" +
										" FROM DESCOMP INNER JOIN PARDESCO " +
										" ON DESCOMP.ObrCod=PARDESCO.ObrCod AND DESCOMP.TPreCod=PARDESCO.TPreCod AND " +
										"DESCOMP.ParDesCod=PARDESCO.ParDesCod WHERE DESCOMP.ObrCod = " +
										SQL.TratarCadena(objDataRowCapitulo["Obra"])
										+ " AND DESCOMP.CapCod = " +
										SQL.TratarCadena(objDataRowCapitulo["Capitulo"]);
										
			DataTable objDataTableDescompuestos = new DataTable();
			BBDD.CargarDataTable(objDataTableDescompuestos, sDescompuestos);

			foreach (DataRow objDataRowDescompuestos in objDataTableDescompuestos.Rows)
			{
				// Medición inicial
                decimal decMedicionInicial;
				// When the period starts on the site's start date, there is no earlier
				// certification to subtract, so the starting measurement is 0.
				if (Obra.FechaInicio(Convert.ToString(objDataRowCapitulo["Obra"])).ToString("dd/MM/yy") ==
					Convert.ToDateTime(objDataRowCapitulo["FechaInicio"]).ToString("dd/MM/yy"))
					decMedicionInicial = 0;
				else
				{
					// This reads the measurement of the certification dated exactly FechaInicio,
					// for the budget that certifies this site.
					sDescompuestos = "SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI " +
										"ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND " +
										"CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO " +
										"ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND " +
										"MEDCERTI.MedCerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " +
										SQL.TratarCadena(objDataRowCapitulo["Obra"])
										+ " AND MEDCERTI.TPRECod = " +
										SQL.TratarCadena(ObraPres.PresuCertifica(
										Convert.ToString(objDataRowCapitulo["Obra"])))
										+ " AND MEDCERTI.MedCerDesC = " + 
										SQL.TratarCadena(objDataRowDescompuestos["Descompuesto"])
										+ " AND CABCERTI.MedCerFech = " + 
										SQL.TratarFecha(objDataRowCapitulo["FechaInicio"]);
														
					decMedicionInicial = BBDD.ExecuteDecimal(sDescompuestos);
				}
					
				// Medición final
				sDescompuestos = "SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI " +
									"ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND " +
									"CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO " +
									"ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND " +
									"MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " +
									SQL.TratarCadena(objDataRowCapitulo["Obra"])
									+ " AND MEDCERTI.TPRECod = " +
									SQL.TratarCadena(ObraPres.PresuCertifica(
									Convert.ToString(objDataRowCapitulo["Obra"])))
									+ " AND MEDCERTI.MedCerDesC = " + 
									SQL.TratarCadena(objDataRowDescompuestos["Descompuesto"])
									+ " AND CABCERTI.MedCerFech = " + 
									SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
													
				Decimal decMedicionFinal = BBDD.ExecuteDecimal(sDescompuestos);
					
				// Cálculo
				Decimal decMedicionResult = decMedicionFinal - decMedicionInicial;
				Decimal decPrecioVenta = Convert.ToDecimal(objDataRowDescompuestos["PrecioVenta"]);
				decTodasLasMediciones = decTodasLasMediciones + (decMedicionResult * decPrecioVenta);
			}


			// Devuelve la producción total del capítulo.
			return decTodasLasMediciones;
		}


		/// <summary>
		/// Hours of every machine in the chapter during the period, not only machines in the chosen
		/// families. This is the divisor used to split the production.
		/// </summary>
		private static Decimal CalcularTotalHorasCapitulo(DataRow objDataRowCapitulo)
		{
			// Only hours entered under the budget that certifies the site are counted, matching
			// the measurements taken from that budget.
			string sSql = "SELECT SUM (PartesI1.PIHoras) AS Horas " +
				"FROM (PARTESI1 INNER JOIN CAPITULO ON " +
				"PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD " +
				" AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON " +
				"PARTESI1.InmCod=INMOVILI.InmCod " +
				"WHERE CAPITULO.ObrCod = " +
 				SQL.TratarCadena(objDataRowCapitulo["Obra"])
				+ " AND CAPITULO.TPRECod = " +
				SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"])))
				+ " AND CAPITULO.CapCod = " +
				SQL.TratarCadena(objDataRowCapitulo["Capitulo"]) 
				+ " AND PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDataRowCapitulo["FechaInicioPartes"]) 
				+ " AND " + SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);

			return BBDD.ExecuteDecimal(sSql);
		}


		/// <summary>
		/// Like CalcularProduccionTotalCapitulo, but it adds up the raw measurement without a sale
		/// price. It then gives the row's share in proportion to its Horas against the chapter's
		/// total hours.
		/// </summary>
		private static Decimal ObtenerMedicionCapitulo(DataRow objDataRowCapitulo)
		{
			String strSql;

			// Obtiene las sentencias
			DataTable objDataTableDescompuestos = new DataTable();
			strSql = "SELECT ParDesCod AS Descompuesto FROM DESCOMP WHERE ObrCod = " +
				SQL.TratarCadena(objDataRowCapitulo["Obra"]) + " AND CapCod = " +
				SQL.TratarCadena(objDataRowCapitulo["Capitulo"]);

			BBDD.CargarDataTable(objDataTableDescompuestos, strSql);

			// Para cada sentencia, ejecuta y obtiene las mediciones.
			decimal decVolumen = 0;
            
			foreach (DataRow objDataRowDescompuestos in objDataTableDescompuestos.Rows)
			{
				// Medición inicial
				decimal decMedicionInicial;

				if (Obra.FechaInicio(Convert.ToString(objDataRowCapitulo["Obra"])).ToString("dd/MM/yy") ==
					Convert.ToDateTime(objDataRowCapitulo["FechaInicio"]).ToString("dd/MM/yy"))
					decMedicionInicial = 0;
				else
				{
					strSql = "SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI " +
						"ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND " +
						"CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO " +
						"ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND " +
						"MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " +
						SQL.TratarCadena(objDataRowCapitulo["Obra"])
						+ " AND MEDCERTI.TPRECod = " +
						SQL.TratarCadena(ObraPres.PresuCertifica(
						Convert.ToString(objDataRowCapitulo["Obra"])))
						+ " AND MEDCERTI.MedCerDesC = " + 
						SQL.TratarCadena(objDataRowDescompuestos["Descompuesto"])
						+ " AND CABCERTI.MedCerFech = " + 
						SQL.TratarFecha(objDataRowCapitulo["FechaInicio"]);
								
					decMedicionInicial = BBDD.ExecuteDecimal(strSql);
				}

				// Medición final
				strSql = "SELECT MEDCERTI.MedCerMed FROM (CABCERTI INNER JOIN MEDCERTI " +
					"ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND " +
					"CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO " +
					"ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND " +
					"MEDCERTI.MedcerDesC=PARDESCO.ParDesCod WHERE MEDCERTI.ObrCod = " +
					SQL.TratarCadena(objDataRowCapitulo["Obra"])
					+ " AND MEDCERTI.TPRECod = " +
					SQL.TratarCadena(ObraPres.PresuCertifica(
					Convert.ToString(objDataRowCapitulo["Obra"])))
					+ " AND MEDCERTI.MedCerDesC = " + 
					SQL.TratarCadena(objDataRowDescompuestos["Descompuesto"])
					+ " AND CABCERTI.MedCerFech = " + 
                    SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
									
				Decimal decMedicionFinal = BBDD.ExecuteDecimal(strSql);
                				
				// Cálculo
				decVolumen = decVolumen + (decMedicionFinal - decMedicionInicial);
			}

			// Obtiene la producción total del capítulo.
			string sHorasCapitulo = "SELECT SUM (PartesI1.PIHoras) AS Horas " +
				"FROM (PARTESI1 INNER JOIN CAPITULO ON " +
				"PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD " +
				" AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON " +
				"PARTESI1.InmCod=INMOVILI.InmCod " +
				"WHERE CAPITULO.ObrCod = " +
				SQL.TratarCadena(objDataRowCapitulo["Obra"])
				+ " AND CAPITULO.TPRECod = " +
				SQL.TratarCadena(ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"])))
				+ " AND CAPITULO.CapCod = " +
				SQL.TratarCadena(objDataRowCapitulo["Capitulo"]) 
				+ " AND PARTESI1.PIFECH BETWEEN " + SQL.TratarFecha(objDataRowCapitulo["FechaInicio"]) 
				+ " AND " + SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);

			Decimal decProdTotal = BBDD.ExecuteDecimal(sHorasCapitulo);

			// If the chapter has no hours there is no share to hand out, so 0 is returned.
			if (decProdTotal == 0) return 0;
			else return (decVolumen * Convert.ToDecimal(objDataRowCapitulo["Horas"])) / decProdTotal;
		}


		/// <summary>
		/// This builds the DataSet with the four levels: machine, machine by site, machine by
		/// chapter and individual parts. The levels are linked through DataRelations.
		/// </summary>
		private static DataSet FinalizarInforme()
		{
			// Crea el dataset que traerá la información relacionada.
			DataSet ds = new DataSet();
			ds.Tables.Add(objDataTableEquipos);
			ds.Tables.Add(objDataTableEquiposObras);
			ds.Tables.Add(objDataTableHorasMediciones);
			ds.Tables.Add(objDataTableHorasDesglosadas);
			
			try
			{
				// Each relation is added only when its parent table has rows. By default a
				// relation also adds a constraint, and that constraint fails for child rows that
				// have no parent.
				if (ds.Tables["Equipos"].Rows.Count>0)
					ds.Relations.Add("Nivel1ConNivel2", ds.Tables["Equipos"].Columns["Inmovilizado"], 
						ds.Tables["EquiposObras"].Columns["Inmovilizado"]);
				
				DataColumn[] objDataColumn1  = new DataColumn[2];
				objDataColumn1[0] = ds.Tables["EquiposObras"].Columns["Inmovilizado"]; 
				objDataColumn1[1] = ds.Tables["EquiposObras"].Columns["Obra"];
				DataColumn[] objDataColumn2  = new DataColumn[2];
				objDataColumn2[0] = ds.Tables["HorasMediciones"].Columns["Inmovilizado"]; 
				objDataColumn2[1] = ds.Tables["HorasMediciones"].Columns["Obra"];

				// Machine by site is linked to chapter rows through the pair Inmovilizado and
				// Obra, because a machine can appear at several sites.
				if (ds.Tables["EquiposObras"].Rows.Count>0)
					ds.Relations.Add("Nivel2ConNivel3", objDataColumn1, objDataColumn2);
				
				// Chapter rows are linked to individual parts through Inmovilizado, Obra and
				// Capitulo.
				objDataColumn2 = new DataColumn[3];
				objDataColumn2[0] = ds.Tables["HorasMediciones"].Columns["Inmovilizado"];
				objDataColumn2[1] = ds.Tables["HorasMediciones"].Columns["Obra"];
				objDataColumn2[2] = ds.Tables["HorasMediciones"].Columns["Capitulo"];
				DataColumn[] objDataColumn3  = new DataColumn[3];
				objDataColumn3[0] = ds.Tables["HorasDesglosadas"].Columns["Inmovilizado"];
				objDataColumn3[1] = ds.Tables["HorasDesglosadas"].Columns["Obra"];
				objDataColumn3[2] = ds.Tables["HorasDesglosadas"].Columns["Capitulo"];

				if (ds.Tables["HorasMediciones"].Rows.Count>0)
					ds.Relations.Add("Nivel3ConNivel4", objDataColumn2, objDataColumn3);

                // Devuelve el DataSet.
				return ds;
			}
			catch (Exception objException)
			{
				// The error is logged and thrown again, so the caller gets no DataSet.
				Log.LogFormateado("Error en la relación de DataTables. ¿Tablas vacías?",
					"Excepción producida:", objException.Message);
				throw objException;
			}
		}


		/// <summary>
		/// Devuelve un DataTable con las familias de inmovilizado.
		/// </summary>
		public static DataTable dtDevolverFamilias()
		{
			// This lists every family code that is not empty, sorted, for use in the filter
			// screen.
			DataTable objDataTableFamilias = new DataTable("Familias");
			string strSql = "SELECT FamImoCod AS Familia FROM FamImo " +
				"WHERE " + SQL.NoNuloCaracter("FamImoCod") + " ORDER BY FamImoCod";

			Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableFamilias, strSql);
			return objDataTableFamilias;
		}
	}
}
