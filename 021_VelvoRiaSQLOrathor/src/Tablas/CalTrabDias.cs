/*
 * Stores one row per worker calendar day in CALTRABDIAS. Each row holds the hours, a weekday code,
 * an optional holiday concept, notes, and insertion and removal dates, and hangs from its month in
 * CALTRABMES. The public readers return one day's hours, a year's days, the distinct weekday and
 * hours pairs of a month, and a year's holiday days. GuardarDia is an upsert: it calls the private
 * Existe, then either UpdateDia or InsertDia on the same object. Delete only stamps the removal
 * date, while EliminarDiasEmpresa physically removes all of a company's days.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Almacena el calendario de trabajador por hora
	/// </summary>
	public class CalTrabDias
	{
		/// <summary>
		/// Crea tabla 
		/// </summary>
		/// <param name="objBBDD">Objeto de conexión a la base de datos</param>
		public static void Construir(global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			global::Zalvovex.BasesDatos.SQL objSql = (global::Zalvovex.BasesDatos.SQL) objBBDD.SQL;

			// Both foreign keys need CALTRABMES and CALCONCFEST to exist before this runs.
			try
			{
				//Lista del SQLs a ejecutar
				string[] sSQLs = new string[]
				{
					"Create table CALTRABDIAS " +
					"( CalTraEmp    Char(10) not null, CalTraDelCod Number(3) not null, CalTraOrden  Number(5) not null, " +
					"CalTraAnio   Number(4) not null, CalTraMes    Number(2) not null, CalTraFecha  Date not null, CalTraDia    Char(3), " +
					"CalTraJornada Number(2), CalTraConcFestivo Number(3), CalTraNotas  Char(250), CalTraFeAl   Date, CalTraFeBa   Date, " +
					"CONSTRAINT PK_CalTrabDias PRIMARY KEY (CalTraEmp,CalTraDelCod,CalTraOrden,CalTraAnio,CalTraMes,CalTraFecha), " +
					"CONSTRAINT FK_CALTRABDIAS_CALTRABMES FOREIGN KEY (CalTraEmp,CalTraDelCod, CalTraOrden,CalTraAnio,CalTraMes) " +
					"REFERENCES CALTRABMES  (CalTraMEmp,CalTraMDel,CalTraMOrden,CalTraMAnio,CalTraMMes), " +
					"CONSTRAINT FK_CALTRABDIAS_CALCONCFEST FOREIGN KEY (CalTraConcFestivo) " +
					"REFERENCES CALCONCFEST (CalEDConCod) )"		
				};
				//Ejecutamos cada uno de ellos
				foreach (string sSql in sSQLs)
					objBBDD.ExecuteNonQuery(sSql);
			}
			catch (Exception ex)
			{
				//Logeamos la excepcion
				Log.LogException(ex, new string[] { "Error al modificar la tabla CALTRABDIAS" });
				//Relanzamos la excepción
				throw (ex);
			}
		}

		/// <summary>
		/// Returns the stored hours for one worker day as a whole number. Month and day are read
		/// from objFecha, and the filter uses company, delegation, worker, year, month and date.
		/// </summary>
		public static long JornadaLaborable(string sCodigoEmpresa, long iDelegacion, long iAnio, long iTrabajador, DateTime objFecha, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// The month filter comes from objFecha; for example, a date in March gives CALTRAMES =
			// 3. CALTRAFECHA is also compared against the full date.
			int iMes = objFecha.Month;
			int iDia = objFecha.Day;


			string sSQL =
			"SELECT CALTRAJORNADA FROM CALTRABDIAS WHERE" +
			objBBDD.SQL.TratarCadena("CALTRAEMP", sCodigoEmpresa) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRADELCOD", iDelegacion) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRAORDEN", iTrabajador) +
			"AND" + objBBDD.SQL.TratarCadena("CALTRAANIO", iAnio) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMES", iMes) +
			"AND" + objBBDD.SQL.TratarFecha("CALTRAFECHA", objFecha);
			
			return objBBDD.ExecuteInt64(sSQL);
		}

		/// <summary>
		/// Returns the year's days under the aliases MES, DIA, JORNADA, CONFEST and NOTAS, keeping
		/// only rows whose CALTRAFEBA satisfies the NuloFecha condition. Delete below writes
		/// today's date into that column.
		/// </summary>
		public static DataTable SelectAnio(string sCodigoEmpresa, long iDelegacion, long iTrabajdor, long iAnio, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable dtResultado = new DataTable();
			// DIA is the first two characters of CALTRAFECHA after Oracle's implicit date-to-text
			// conversion, so it depends on the session date format. Oracle treats a start position
			// of 0 as 1.
			string sSQL =
			"SELECT CALTRAMES MES, SUBSTR(CALTRAFECHA,0,2) DIA, CALTRAJORNADA JORNADA, CALTRACONCFESTIVO CONFEST, " +
			"CALTRANOTAS NOTAS FROM CALTRABDIAS WHERE" +
			objBBDD.SQL.TratarCadena("CALTRAEMP", sCodigoEmpresa) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRADELCOD", iDelegacion) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRAORDEN", iTrabajdor) + 
			"AND" + objBBDD.SQL.TratarCadena("CALTRAANIO", iAnio) +
			"AND" + objBBDD.SQL.NuloFecha("CALTRAFEBA");
			objBBDD.CargarDataTable(dtResultado, sSQL);
			return dtResultado;
		}

		public static DataTable SelectHorasMes(string sCodigoEmpresa, long iDelegacion, long iAnio, long iTrabajador, long iMes,global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable dtResultado = new DataTable();
			// The distinct keyword collapses repeated pairs: if every plain Monday of the month
			// has 8 hours, the result holds a single LUN, 8 row. Days that have notes or a holiday
			// concept are left out.
			string sSQL =
			"SELECT distinct CALTRADIA, CALTRAJORNADA FROM CALTRABDIAS WHERE" +
			objBBDD.SQL.TratarCadena("CALTRAEMP", sCodigoEmpresa) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRADELCOD", iDelegacion) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAANIO", iAnio) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAORDEN", iTrabajador)+
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMES", iMes) +
			"AND" + objBBDD.SQL.NuloCaracter("CALTRANOTAS") +
			"AND" + objBBDD.SQL.NuloNumerico("CALTRACONCFESTIVO");
			objBBDD.CargarDataTable(dtResultado, sSQL);
			return dtResultado;
		}

		public static DataTable SelectFestAnio(string sCodigoEmpresa, long iDelegacion, long iAnio, long iTrabajador, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataTable dtResultado = new DataTable();
			// A null CALTRACONCFESTIVO does not satisfy != 0 in SQL. Days saved without a concept
			// (InsertDia writes null for 0) are therefore excluded, along with any stored 0.
			string sSQL =
			"SELECT CALTRAFECHA, CALTRACONCFESTIVO, CALTRANOTAS FROM CALTRABDIAS WHERE" +
			objBBDD.SQL.TratarCadena("CALTRAEMP", sCodigoEmpresa) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRADELCOD", iDelegacion) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAORDEN", iTrabajador) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAANIO", iAnio) + 
			"AND CALTRACONCFESTIVO != 0";
			objBBDD.CargarDataTable(dtResultado, sSQL);
			return dtResultado;
		}
		/// <summary>
		/// Devuelve true or false
		/// </summary>
		public static bool GuardarDia(string sCodEmpresa, long iDeleg, long iTrabajador, long iAnio, DateTime dtFecha, double iJornada, long iConcFest, string sNota, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// Checks whether the row exists, then writes, on the same transaction object. Returns
			// true when the chosen statement affected a row.
			if (Existe(sCodEmpresa, iDeleg, iTrabajador, iAnio, dtFecha, objTransaccion))
				return UpdateDia(sCodEmpresa, iDeleg, iTrabajador, iAnio, dtFecha, iJornada, iConcFest, sNota, objTransaccion);
			else
				return InsertDia(sCodEmpresa, iDeleg, iTrabajador, iAnio, dtFecha, iJornada, iConcFest, sNota, objTransaccion);
		}

		/// <summary>
		/// Physically deletes all of the company's days. CalTrabMes.EliminarMesesEmpresa calls this
		/// before deleting months, because these rows reference CALTRABMES.
		/// </summary>
		public static void EliminarDiasEmpresa(string sCodEmp, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSQL = 
			"DELETE FROM CALTRABDIAS WHERE" +
			objTransaccion.SQL.TratarCadena("CALTRAEMP", sCodEmp);
			objTransaccion.ExecuteNonQuery(sSQL);
		}

		private static bool Existe(string sCodEmp, long iDeleg, long iTrabajador, long iAnio, DateTime dtFecha, global::Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Month and date both come from dtFecha, so all six key columns are filtered and the
			// count is 0 or 1.
			string sSql =
			"SELECT COUNT(*) FROM CALTRABDIAS WHERE" +
			objBBDD.SQL.TratarCadena("CALTRAEMP", sCodEmp) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRADELCOD", iDeleg) +
			"AND" + objBBDD.SQL.TratarNumero("CALTRAORDEN", iTrabajador) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRAANIO", iAnio) + 
			"AND" + objBBDD.SQL.TratarNumero("CALTRAMES", dtFecha.Month) + 
			"AND" + objBBDD.SQL.TratarFecha("CALTRAFECHA", dtFecha);
			if (objBBDD.ExecuteInt64(sSql) > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// This is a soft delete: the row stays and CALTRAFEBA is set to today's date, with year
		/// and month taken from dtFecha. Returns 0 when no such day was saved.
		/// </summary>
		public static long Delete(string sCodEmp, long iDeleg, long iTrabajador, DateTime dtFecha, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSQL =
			"UPDATE CALTRABDIAS SET CALTRAFEBA = " +
			objTransaccion.SQL.TratarFecha(DateTime.Today.Date) +
			" WHERE CALTRAEMP = " + objTransaccion.SQL.TratarCadena(sCodEmp) +
			" AND CALTRADELCOD = " + objTransaccion.SQL.TratarNumero(iDeleg) +
			" AND CALTRAORDEN = " + objTransaccion.SQL.TratarNumero(iTrabajador) +
			" AND CALTRAANIO = " + objTransaccion.SQL.TratarNumero(dtFecha.Year) +
			" AND CALTRAMES = " + objTransaccion.SQL.TratarNumero(dtFecha.Month) +
			" AND CALTRAFECHA = " + objTransaccion.SQL.TratarFecha(dtFecha);
			return objTransaccion.ExecuteNonQuery(sSQL);
		}

		private static bool InsertDia(string sCodEmpresa, long iDeleg, long iAnio, long iTrabajador, DateTime dtFecha, double iJornada, long iConcFest, string sNota, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// CALTRAFEAL gets the current time and CALTRAFEBA a fixed TO_DATE literal, so a new
			// row does not start with a null removal date.
			string sSql =
			"INSERT INTO CALTRABDIAS " +
			"(CALTRAEMP, CALTRADELCOD, CALTRAANIO, CALTRAORDEN, CALTRAMES, CALTRAFECHA, CALTRADIA, CALTRAFEAL, CALTRAFEBA, CALTRAJORNADA, CALTRACONCFESTIVO, CALTRANOTAS)  " + 
			"VALUES (" +
			objTransaccion.SQL.TratarCadena(sCodEmpresa) + "," +
			objTransaccion.SQL.TratarNumero(iDeleg) + "," +
			objTransaccion.SQL.TratarNumero(iTrabajador) + "," +
			objTransaccion.SQL.TratarNumero(iAnio) + "," +
			objTransaccion.SQL.TratarNumero(dtFecha.Month) + "," +
			objTransaccion.SQL.TratarFecha(dtFecha) + "," +
			objTransaccion.SQL.TratarCadena(TipoDia(dtFecha)) + "," +
			objTransaccion.SQL.TratarFecha(DateTime.Now) + "," +
			"TO_DATE('01/01/0001','DD/MM/YYYY')," +
			objTransaccion.SQL.TratarNumero(iJornada);
			// A concept of 0 is stored as null, because CALTRACONCFESTIVO is a foreign key to
			// CALCONCFEST and a null value skips that check.
			if (iConcFest != 0)
				sSql = sSql + "," + objTransaccion.SQL.TratarNumero(iConcFest);
			else
				sSql = sSql +",null";
			sSql = sSql + "," +
			objTransaccion.SQL.TratarCadena(sNota) + ")";
			if (objTransaccion.ExecuteNonQuery(sSql) > 0)
				return true;
			else
				return false;

		}

		/// <summary>
		/// Produces the three-letter code stored in CALTRADIA. The seven cases cover every
		/// DayOfWeek value; for example, a Friday gives VIE.
		/// </summary>
		private static string TipoDia(DateTime dtFecha)
		{
			string sTipoDia = string.Empty;
			switch (dtFecha.DayOfWeek)
			{
				case DayOfWeek.Monday: 
					sTipoDia = "LUN";
					break;
				case DayOfWeek.Tuesday:
					sTipoDia = "MAR";
					break;
				case DayOfWeek.Wednesday:
					sTipoDia = "MIE";
					break;
				case DayOfWeek.Thursday:
					sTipoDia = "JUE";
					break;
				case DayOfWeek.Friday:
					sTipoDia = "VIE";
					break;
				case DayOfWeek.Saturday:
					sTipoDia = "SAB";
					break;
				case DayOfWeek.Sunday:
					sTipoDia = "DOM";
					break;
			}
			return sTipoDia;
		}

		private static bool UpdateDia(string sCodEmp, long iDeleg, long iTrabajador, long iAnio, DateTime dtFecha, double iJornada, long iConcFest, string sNota, global::Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSQL =
			"UPDATE CALTRABDIAS SET CALTRAJORNADA = " + objTransaccion.SQL.TratarNumero(iJornada);
			// Concept and notes are written only when supplied, so 0 or a blank note keeps the
			// stored value and this path cannot clear them. A null sNota throws, since Trim is
			// called on it.
			if (iConcFest != 0)
				sSQL += ",CALTRACONCFESTIVO = " + objTransaccion.SQL.TratarNumero(iConcFest);
			if(!sNota.Trim().Equals(string.Empty))
				sSQL += ",CALTRANOTAS = " + objTransaccion.SQL.TratarCadena(sNota);
			sSQL += 
			" WHERE " + objTransaccion.SQL.TratarCadena("CALTRAEMP", sCodEmp) +
			"AND" + objTransaccion.SQL.TratarNumero("CALTRADELCOD", iDeleg) +
			"AND" + objTransaccion.SQL.TratarNumero("CALTRAORDEN", iTrabajador) +
			"AND" + objTransaccion.SQL.TratarNumero("CALTRAANIO", iAnio) +
			"AND" + objTransaccion.SQL.TratarFecha("CALTRAFECHA", dtFecha);

			if (objTransaccion.ExecuteNonQuery(sSQL) > 0)
				return true;
			else
				return false;
		}
	}
}
