/*
 * Stores the per-day working calendar of a company delegation in CALEMPDELDIAS, one row per date
 * with its day-of-week code, hours, optional holiday concept and note. Rows depend on CALEMPDELMES
 * through a foreign key, so the month row for the same company, delegation, year and month must
 * exist before a day is inserted. GuardarDia is the write entry point: it checks the full key with
 * Existe and routes to InsertDia or UpdateDia, which treat a zero holiday concept differently. The
 * selects read back a whole year, a month's distinct hour patterns, or only the days that carry a
 * concept.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas {
	/// <summary>
	/// Summary description for CalEmpDelDias.
	/// </summary>
	public class CalEmpDelDias {
        public static void Construir(BBDD objBBDD) {
            SQL objSQLBuilder = objBBDD.SQL;

            try {
                // Year and month are stored next to the full date because they are part of the
                // composite foreign key to CALEMPDELMES. CalEDDConcFestivo is nullable; when it is
                // set, it must match a CALCONCFEST code.
                string[] iCrear = {
			        @"Create table CALEMPDELDIAS
						(CalEDDEmp    Char(10) not null, 
						CalEDDDelCod Number(3) not null, 
						CalEDDAnio   Number(4) not null, 
						CalEDDMes    Number(2) not null, 
						CalEDDFecha  Date not null, 
						CalEDDDia    Char(3), 
						CalEDDJornada Number(2), 
						CalEDDConcFestivo   Number(3),
						CalEDDNotas  Char(250), 
						
						CONSTRAINT PK_CalEmpDelDias
							PRIMARY KEY (CalEDDEmp,CalEDDDelCod,CalEDDAnio,CalEDDMes,CalEDDFecha),  

						CONSTRAINT FK_CALEMPDELDIAS_CALEMPDELMES FOREIGN KEY (CalEDDEmp,CalEDDDelCod,CalEDDAnio,CalEDDMes)
							REFERENCES CALEMPDELMES (CalEDMEmp,CalEDMDelCod,CalEDMAnio, CalEDMMes),  
													
						CONSTRAINT FK_CALEMPDELDIAS_CALCONCFEST FOREIGN KEY (CalEDDConcFestivo)
							REFERENCES CALCONCFEST (CalEDConCod) )" };

                foreach (string sTabla in iCrear)
                    objBBDD.ExecuteNonQuery(sTabla);
            }
            catch (Exception ex) {
                // The error is logged and then rethrown, so the caller still sees the failure.
                Log.LogException(ex, "Error al modificar la tabla CALEMPDELDIAS");
                throw ex;
            }
        }

		#region SELECTs
		/// <summary>
		/// Returns the CalEDDJornada hours stored for one date within the company, delegation and
		/// year filters.
		/// </summary>
		public static long JornadaLaborable( string sCodigoEmpresa, long iDelegacion, string sAno, DateTime objFecha, BBDD objBBDD) {
			int iMes = objFecha.Month;
			int iDia = objFecha.Day;
			
			string query1 = @"SELECT CalEDDJornada 
				FROM CALEMPDELDIAS WHERE" +
				objBBDD.SQL.TratarCadena("CalEDDEmp", sCodigoEmpresa) + "AND" +
				objBBDD.SQL.TratarNumero("CalEDDDelCod", iDelegacion) + "AND" +
				objBBDD.SQL.TratarCadena("CalEDDAnio", sAno) + "AND" +
				objBBDD.SQL.TratarFecha("CalEDDFecha", objFecha);

			return (objBBDD.ExecuteInt64(query1));
		}

		public static DataTable SelectAnio(string sCodigoEmpresa, long iDelegacion, long iAnio, BBDD objBBDD) {
            DataTable dTabla = new DataTable();
            // The aliases MES, DIA, JORNADA, CONFEST and NOTAS match those of
            // CalEmpFestivos.Select, so both results share one column layout.
            string query1 = @"SELECT CalEDDMes MES, substr(CalEDDFecha,0,2) DIA, 
							CalEDDJornada JORNADA, CalEDDConcFestivo CONFEST, CalEDDNotas NOTAS	
						FROM CALEMPDELDIAS WHERE" +
                objBBDD.SQL.TratarCadena("CalEDDEmp", sCodigoEmpresa) + "AND" +
                objBBDD.SQL.TratarNumero("CalEDDDelCod", iDelegacion) + "AND" +
                objBBDD.SQL.TratarNumero("CalEDDAnio", iAnio);
            objBBDD.CargarDataTable(dTabla, query1);
            return dTabla;
		}

		public static DataTable SelectHorasMes(string sCodigoEmpresa, long iDelegacion, long iAnio, long iMes, BBDD objBBDD) {
            DataTable dTabla = new DataTable();
            // DISTINCT collapses the month to one row per pair of day-of-week code and hours, so
            // five 8-hour Mondays give a single LUN, 8 row. The rows are further limited by the
            // NuloCaracter condition on notes and the NuloNumerico condition on the concept.
            string query1 = @"SELECT distinct CalEDDDia, CalEDDJornada FROM CALEMPDELDIAS WHERE" +
                objBBDD.SQL.TratarCadena("CalEDDEmp", sCodigoEmpresa) + "AND" +
                objBBDD.SQL.TratarNumero("CalEDDDelCod", iDelegacion) + "AND" +
                objBBDD.SQL.TratarNumero("CalEDDAnio", iAnio) + "AND" +
                objBBDD.SQL.TratarNumero("CalEDDMes", iMes) + "AND" +
                objBBDD.SQL.NuloCaracter("CalEDDNotas") + "AND" +
                objBBDD.SQL.NuloNumerico("CalEDDConcFestivo");
            objBBDD.CargarDataTable(dTabla, query1);
            return dTabla;
		}

		public static DataTable SelectFestAnio(string sCodigoEmpresa, long iDelegacion, long iAnio, BBDD objBBDD) {
            DataTable dTabla = new DataTable();
            // In SQL a null compared with != 0 is not true. Rows whose concept InsertDia stored as
            // null are therefore excluded along with any stored 0, leaving only days with a real
            // concept.
            string query1 = @"SELECT CalEDDFecha, CalEDDConcFestivo, CalEDDNotas 
				FROM CALEMPDELDIAS WHERE" +
                objBBDD.SQL.TratarCadena("CalEDDEmp", sCodigoEmpresa) + "AND" +
                objBBDD.SQL.TratarNumero("CalEDDDelCod", iDelegacion) + "AND" +
                objBBDD.SQL.TratarNumero("CalEDDAnio", iAnio) + "AND CalEDDConcFestivo != 0";

            objBBDD.CargarDataTable(dTabla, query1);
            return dTabla;
		}
		#endregion

		#region INSERTs
		/// <param name="iJornada"> Horas de la jornada de ese dia</param>
		public static bool GuardarDia(string sCodEmpresa, long iDeleg, long iAnio, DateTime dtFecha, double iJornada, long iConcFest, string sNota, BBDD objTransaccion) {
			// Si no existe el dia en el calendario
			if (!Existe(sCodEmpresa, iDeleg, iAnio, dtFecha, objTransaccion))
				return InsertDia(sCodEmpresa, iDeleg, iAnio, dtFecha, iJornada, iConcFest, sNota, objTransaccion);
			else
				return UpdateDia(sCodEmpresa, iDeleg, iAnio, dtFecha, iJornada, iConcFest, sNota, objTransaccion);
		}
		#endregion

		#region DELETes
		/// <summary>
		/// Removes every day of the company across all delegations and years.
		/// CalEmpDelMes.EliminarMesesEmpresa calls it before deleting months, because the foreign
		/// key from days to months requires the day rows to go first.
		/// </summary>
		public static void EliminarDiasEmpresa(string sCodEmp, BBDD objTransaccion) {
			string query1 = "DELETE FROM CALEMPDELDIAS WHERE" + objTransaccion.SQL.TratarCadena("CalEDDEmp", sCodEmp);
			objTransaccion.ExecuteNonQuery(query1);
		}

		/// <summary>
		/// Year and month are not in the condition because the date already determines them.
		/// </summary>
		public static void EliminarDia(string sCodEmp, long iDeleg, DateTime dtFecha, BBDD objTransaccion) {
			string query1 = "DELETE FROM CALEMPDELDIAS WHERE " + 
				objTransaccion.SQL.TratarCadena("CalEDDEmp", sCodEmp) + " AND " +
				objTransaccion.SQL.TratarNumero("CalEDDDelCod", iDeleg) + " AND " + 
				objTransaccion.SQL.TratarFecha("CalEDDFecha", dtFecha);
			objTransaccion.ExecuteNonQuery(query1);
		}
		#endregion

		#region UTILIDADES
		/// <summary>
		/// Counts rows on the full primary key, with the month taken from dtFecha.Month; any count
		/// above zero means the day exists.
		/// </summary>
		private static bool Existe(string sCodEmp, long iDeleg, long iAnio, DateTime dtFecha, BBDD objBBDD) {
			string query1 = @"SELECT COUNT(*) FROM CALEMPDELDIAS WHERE"
                                + objBBDD.SQL.TratarCadena("CalEDDEmp", sCodEmp)
                                + "AND" + objBBDD.SQL.TratarNumero("CalEDDDelCod", iDeleg)
                                + "AND" + objBBDD.SQL.TratarNumero("CalEDDAnio", iAnio)
                                + "AND" + objBBDD.SQL.TratarNumero("CALEDDMES", dtFecha.Month)
                                + "AND" + objBBDD.SQL.TratarFecha("CalEDDFecha", dtFecha);

			if (objBBDD.ExecuteInt64(query1) > 0)
				return true;
			else
				return false;
		}

		/// <param name="iJornada"> Horas de la jornada de ese dia</param>
		private static bool InsertDia(string sCodEmpresa, long iDeleg, long iAnio, DateTime dtFecha, double iJornada, long iConcFest, string sNota, BBDD objTransaccion) {
            // The column list and the value order must stay aligned. CalEDDDia comes from TipoDia
            // and CalEDDMes from the date's month, so callers never supply them.
            string query1 = "INSERT INTO CALEMPDELDIAS (CalEDDEmp, CalEDDDelCod, CalEDDAnio, CalEDDMes, CalEDDFecha, CalEDDDia, CalEDDJornada, CalEDDConcFestivo, CalEDDNotas) " +
                " VALUES (" + objTransaccion.SQL.TratarCadena(sCodEmpresa) + "," +
                             objTransaccion.SQL.TratarNumero(iDeleg) + "," + objTransaccion.SQL.TratarNumero(iAnio) + "," +
                             objTransaccion.SQL.TratarNumero(dtFecha.Month) + "," + objTransaccion.SQL.TratarFecha(dtFecha) + "," + objTransaccion.SQL.TratarCadena(TipoDia(dtFecha)) + "," +
                             objTransaccion.SQL.TratarNumero(iJornada);
			
			// iConcFest = 0 FESTIVO PSEUDOLABORAL
			if (iConcFest != 0)				// Insertamos el concepto festivo asociado
				query1 += "," + objTransaccion.SQL.TratarNumero(iConcFest);
			else			// No existe ningún concepto festivo asociado, insert NULL
				query1 += ",null";

			// The note is always written, even when blank, whereas UpdateDia keeps the existing
			// note when the new one is blank.
			query1 += "," + objTransaccion.SQL.TratarCadena(sNota) + ")";

			if (objTransaccion.ExecuteNonQuery(query1) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Maps the date's weekday to the three-letter code stored in CalEDDDia. Every DayOfWeek
		/// value has a case, so a valid date never yields the empty initial value; a Monday, for
		/// example, gives LUN.
		/// </summary>
		private static string TipoDia(DateTime dtFecha) {
			string sDia = string.Empty;
			switch (dtFecha.DayOfWeek) {
				case DayOfWeek.Monday:
					sDia = "LUN";
					break;
				case DayOfWeek.Tuesday:
					sDia = "MAR";
					break;
				case DayOfWeek.Wednesday:
					sDia = "MIE";
					break;
				case DayOfWeek.Thursday:
					sDia = "JUE";
					break;
				case DayOfWeek.Friday:
					sDia = "VIE";
					break;
				case DayOfWeek.Saturday:
					sDia = "SAB";
					break;
				case DayOfWeek.Sunday:
					sDia = "DOM";
					break;
			}
			
			return sDia;
		}

		/// <summary>
		/// Only the hours are always overwritten: a zero concept leaves CalEDDConcFestivo unchanged
		/// and a blank note leaves CalEDDNotas unchanged, so this path cannot clear either column.
		/// sNota must not be null, because Trim is called on it.
		/// </summary>
		private static bool UpdateDia(string sCodEmp, long iDeleg, long iAnio, DateTime dtFecha, double iJornada, long iConcFest, string sNota, BBDD objTransaccion) {
			string query1 = "UPDATE CALEMPDELDIAS SET CalEDDJornada = " + 
							objTransaccion.SQL.TratarNumero(iJornada);

			// iConcFest = 0 FESTIVO PSEUDOLABORAL
			if (iConcFest != 0)				// Insertamos el concepto festivo asociado
				query1 += ",CalEDDConcFestivo = " + objTransaccion.SQL.TratarNumero(iConcFest);
			// else no añadimos el tratamiento de NULOS

			if (!sNota.Trim().Equals(string.Empty)) 
				query1 += ",CalEDDNotas = " + objTransaccion.SQL.TratarCadena(sNota);

			// The WHERE clause repeats the full key that Existe checks, so at most one row is
			// updated, and true means that row was found.
			query1 += " WHERE "		+ objTransaccion.SQL.TratarCadena("CalEDDEmp", sCodEmp)
						+ "AND"		+ objTransaccion.SQL.TratarNumero("CalEDDDelCod", iDeleg)
						+ "AND"		+ objTransaccion.SQL.TratarNumero("CalEDDAnio", iAnio)
						+ "AND"		+ objTransaccion.SQL.TratarNumero("CALEDDMES", dtFecha.Month)
						+ "AND"		+ objTransaccion.SQL.TratarFecha("CalEDDFecha", dtFecha);
			if (objTransaccion.ExecuteNonQuery(query1) > 0)
				return true;
			else
				return false;
		}
		#endregion
	}
}
