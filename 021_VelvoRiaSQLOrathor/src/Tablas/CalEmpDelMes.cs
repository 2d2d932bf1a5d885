/*
 * Keeps the monthly working-hours total of a company delegation in CALEMPDELMES, keyed by company,
 * delegation, year and month. Rows depend on the year header in CALEMPDELCAB and are themselves
 * the parent of the day rows in CALEMPDELDIAS, which fixes the order of inserts and deletes.
 * GuardarMes upserts the hours through Existe, InsertMes and UpdateHorasMes, and TotalHorasMes
 * reads them back.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas {
	/// <summary>
	/// Summary description for CalEmpDelMes.
	/// </summary>
	public class CalEmpDelMes {
        public static void Construir(BBDD objBBDD) {
            SQL objSQLBuilder = objBBDD.SQL;

            try {
                // The check limits the month only from above, at 12. The foreign key requires the
                // matching company, delegation and year header to exist first.
                string[] iCrear = {
			        @"Create table CALEMPDELMES
						( CalEDMEmp    Char(10) not null,        
						  CalEDMDelCod Number(3) not null,
						  CalEDMAnio   Number(4) not null,
						  CalEDMMes    Number(2) not null,
						  CalEDMCantHL Number(3),
						  
						CONSTRAINT PK_CalEmpDelMes
							PRIMARY KEY (CalEDMEmp,CalEDMDelCod,CalEDMAnio, CalEDMMes),

						CONSTRAINT FK_CALEMPDELMES_CALEMPDELCAB FOREIGN KEY (CalEDMEmp,CalEDMDelCod,CalEDMAnio) 
							REFERENCES CALEMPDELCAB (CalEDCabEmp, CalEDCabDelCod,CalEDCabAnio),	
						
						CONSTRAINT CK_CALEMPDELMES_CALEDMMES CHECK (CalEDMMes <= 12) )" };

                foreach (string sTabla in iCrear)
                    objBBDD.ExecuteNonQuery(sTabla);
            }
            catch (Exception ex) {
                Log.LogException(ex, "Error al modificar la tabla CALEMPDELMES");
                throw ex;
            }
        }

		#region SELECTs
		/// <summary>
		/// Reads the stored CalEDMCantHL value through ExecuteDecimal and converts it to double,
		/// the same type GuardarMes takes for the hours.
		/// </summary>
		public static double TotalHorasMes(string sCodigoEmpresa, long iDelegacion, long iAnio, long iMes, BBDD objBBDD) {
			string query1 = @"SELECT CALEDMCANTHL FROM CALEMPDELMES WHERE" +
				objBBDD.SQL.TratarCadena("CALEDMEMP", sCodigoEmpresa) + "AND" +
				objBBDD.SQL.TratarNumero("CALEDMDELCOD", iDelegacion) + "AND" +
				objBBDD.SQL.TratarNumero("CALEDMANIO", iAnio) + "AND" +
				objBBDD.SQL.TratarNumero("CALEDMMES", iMes);

			return (Convert.ToDouble(objBBDD.ExecuteDecimal(query1)));
		}
		#endregion

		#region INSERTs
		/// <summary>
		/// Upsert on the full key: an existing month has only its hours replaced, and a new month
		/// is inserted. The result is true when one or more rows were affected.
		/// </summary>
		public static bool GuardarMes(string sCodEmpresa, long iDeleg, long iAnio, long iMes, double iHoras, BBDD objTransaccion) {
			// Si no existe el mes en el calendario
			if (!Existe(sCodEmpresa, iDeleg, iAnio, iMes, objTransaccion))
				return InsertMes(sCodEmpresa, iDeleg, iAnio, iMes, iHoras, objTransaccion);
			else
				return UpdateHorasMes(sCodEmpresa, iDeleg, iAnio, iMes, iHoras, objTransaccion);
		}
		#endregion

		#region DELETes
		/// <summary>
		/// Days are deleted first because CALEMPDELDIAS rows reference the months. Reversing the
		/// two steps would make the month delete break that foreign key while day rows remain.
		/// </summary>
		public static void EliminarMesesEmpresa(string sCodEmp, BBDD objTransaccion) {
			CalEmpDelDias.EliminarDiasEmpresa(sCodEmp, objTransaccion);

			string query1 = "DELETE FROM CALEMPDELMES WHERE" + objTransaccion.SQL.TratarCadena("CalEDMEmp", sCodEmp);
			objTransaccion.ExecuteNonQuery(query1);
		}
		#endregion

		#region UTILIDADES
		/// <summary>
		/// Public, unlike the insert and update helpers; returns true when the count on the full
		/// four-column key is above zero.
		/// </summary>
		public static bool Existe(string sCodEmp, long iDeleg, long iAnio, long iMes, BBDD objBBDD) {
			string query1 = @"SELECT COUNT(*) FROM CALEMPDELMES WHERE"
                               + objBBDD.SQL.TratarCadena("CalEDMEmp", sCodEmp)
                               + "AND" + objBBDD.SQL.TratarNumero("CalEDMDelCod", iDeleg)
                               + "AND" + objBBDD.SQL.TratarNumero("CalEDMAnio", iAnio)
                               + "AND" + objBBDD.SQL.TratarNumero("CalEDMMes", iMes);

			if (objBBDD.ExecuteInt64(query1) > 0)
				return true;
			else
				return false;
		}

		private static bool InsertMes(string sCodEmpresa, long iDeleg, long iAnio, long iMes, double iHoras, BBDD objTransaccion) {
            string query1 = "INSERT INTO CALEMPDELMES (CalEDMEmp, CalEDMDelCod, CalEDMAnio, CalEDMMes, CalEDMCantHL) " +
                " VALUES (" + objTransaccion.SQL.TratarCadena(sCodEmpresa) + "," +
                             objTransaccion.SQL.TratarNumero(iDeleg) + "," + objTransaccion.SQL.TratarNumero(iAnio) + "," +
                             objTransaccion.SQL.TratarNumero(iMes) + "," + objTransaccion.SQL.TratarNumero(iHoras) + ")";

			if (objTransaccion.ExecuteNonQuery(query1) > 0)
				return true;
			else
				return false;
		}

		private static bool UpdateHorasMes(string sCodEmp, long iDeleg, long iAnio, long iMes, double iHoras, BBDD objTransaccion) {
			// Only the hours column changes; the WHERE clause uses the same four key columns that
			// Existe checks.
			string query1 = "UPDATE CALEMPDELMES SET CalEDMCantHL = " + objTransaccion.SQL.TratarNumero(iHoras) + 
				" WHERE "		+ objTransaccion.SQL.TratarCadena("CalEDMEmp", sCodEmp)
						+ "AND"		+ objTransaccion.SQL.TratarNumero("CalEDMDelCod", iDeleg)
						+ "AND"		+ objTransaccion.SQL.TratarNumero("CalEDMAnio", iAnio)
						+ "AND"		+ objTransaccion.SQL.TratarNumero("CalEDMMes", iMes);

			if (objTransaccion.ExecuteNonQuery(query1) > 0)
				return true;
			else
				return false;
		}
		#endregion
	}
}
