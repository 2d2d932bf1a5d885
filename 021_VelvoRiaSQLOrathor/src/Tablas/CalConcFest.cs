/*
 * Maintains the CALCONCFEST catalogue of holiday concepts, each a numeric code with a text
 * description, which the day and company-holiday tables reference by foreign key. Construir
 * creates the table, dtFestivos lists all concepts ordered by code, and Insert either reuses the
 * code of a concept whose description already exists or appends a new one.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas {
	/// <summary>
	/// Summary description for CalConcFest.
	/// </summary>
	public class CalConcFest {
		public static void Construir(BBDD objBBDD) {
			SQL objSQLBuilder = objBBDD.SQL;

            try {
                string[] iCrear = {
			        @"Create table CALCONCFEST
						( CalEDConCod  Number(3) not null,                          
						  CalEDConDescr Char(30),	
						  CONSTRAINT PK_CalConcFest
							  PRIMARY KEY (CalEDConCod) )" };

                foreach (string sTabla in iCrear)
                    objBBDD.ExecuteNonQuery( sTabla);
            }
            catch(Exception ex) {
                Log.LogException(ex, "Error al modificar la tabla CALCONCFEST");
                throw ex;
            }
		}

		#region SELECTs
		public static DataTable dtFestivos(BBDD objBBDD) {
            DataTable dTabla = new DataTable();
            string query1 = @"SELECT CalEDConCod, CalEDConDescr
				FROM CalConcFest
				ORDER BY CalEDConCod";
            objBBDD.CargarDataTable( dTabla, query1);
            return dTabla;
		}

		public static long Existe(string sConcepto, BBDD objBBDD) {
			string query1 = @"SELECT CalEDConCod
				FROM CalConcFest
				WHERE " + objBBDD.SQL.TratarCadena("CalEDConDescr", sConcepto);
			return objBBDD.ExecuteInt64(query1);
		}
		#endregion

		#region INSERTs
		public static long Insert(string sConcepto, BBDD objTransaccion) {
			string query3 = "";
			// Any code of 1 or more from Existe is returned as is, so a repeated description never
			// creates a second row.
			long iResultado = Existe(sConcepto, objTransaccion);
			if (iResultado < 1) {
				// A new code is the current maximum plus one: with codes 1 to 5 stored, the new
				// concept gets 6. A failed insert returns -1.
				string query1 = @"SELECT max(CalEDConCod)  FROM CalConcFest";
				iResultado = objTransaccion.ExecuteInt64(query1) + 1;

				query3 = "INSERT INTO CalConcFest (CalEDConCod, CalEDConDescr) " +
					"VALUES (" + iResultado + "," + objTransaccion.SQL.TratarCadena(sConcepto) + ")";
				if (objTransaccion.ExecuteNonQuery(query3) > 0)
					return iResultado;
				else
					return -1;
			}
			else
				return iResultado;
		}
		#endregion
	}
}
