/*
 * Holds each company's fixed holidays in CALEMPFESTIVOS as a day and month with no year, each
 * optionally linked to a CALCONCFEST concept. Select returns them in the same column layout as
 * CalEmpDelDias.SelectAnio, and Existe reads the concept of one day. Insert and Delete return the
 * affected-row counts, while EliminarFestivosEmpresa discards its count.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas {
	/// <summary>
	/// Summary description for CalEmpFestivos.
	/// </summary>
	public class CalEmpFestivos {
        public static void Construir(BBDD objBBDD) {
            SQL objSQLBuilder = objBBDD.SQL;

            try {
                // Day and month are checked separately and only from above, so any day up to 31 is
                // accepted with any month up to 12. The company must already exist in CALEMPPARAM.
                string[] iCrear = {
			        @"Create table CALEMPFESTIVOS
								( CAlEFesEmp   Char(10) not null,
								  CAlEFesDia   Number(2) not null,
								  CAlEFesMes   Number(2) not null,
								  CAlEFesConCod Number(3),

								CONSTRAINT PK_CalEmpFestivos
									PRIMARY KEY (CAlEFesEmp,CAlEFesDia,CAlEFesMes),

								CONSTRAINT FK_CALEMPFESTIVOS_CALEMPPARAM FOREIGN KEY (CAlEFesEmp) 
									REFERENCES CALEMPPARAM (CalEParEmp),

								CONSTRAINT FK_CALEMPFESTIVOS_CALCONCFEST FOREIGN KEY (CAlEFesConCod)
									REFERENCES CALCONCFEST (CalEDConCod),
								
								CONSTRAINT CK_CALEMPFESTIVOS_CALEFESDIA CHECK (CAlEFesDia <= 31),
								
								CONSTRAINT CK_CALEMPFESTIVOS_CALEFESMES CHECK (CAlEFesMes <= 12) )" };

                foreach (string sTabla in iCrear)
                    objBBDD.ExecuteNonQuery(sTabla);
            }
            catch (Exception ex) {
                Log.LogException(ex, "Error al modificar la tabla CALEMPFESTIVOS");
                throw ex;
            }
        }

		#region  SELECTs
		public static DataTable Select(string sCodEmpresa, BBDD objBBDD) {
            DataTable dTabla = new DataTable();
            // JORNADA is the constant 0 and NOTAS an empty literal, filling the columns a day row
            // would carry. Rows are ordered by month only, so the days within a month come in no
            // guaranteed order.
            string query1 = @"SELECT 	CalEFesMes MES, 
						CalEFesDia DIA, 
						0 JORNADA, 
						CalEFesConCod CONFEST, '' NOTAS
				FROM CalEmpFestivos 
				WHERE CalEFesEmp = " + objBBDD.SQL.TratarCadena(sCodEmpresa) +
                @" ORDER BY CalEFesMes";
            objBBDD.CargarDataTable(dTabla, query1);
            return dTabla;
		}

		/// <summary>
		/// Returns the CalEFesConCod of the matching holiday rather than a flag, so the result is
		/// the concept code itself.
		/// </summary>
		public static long Existe(string sCodEmpresa, long iDia, long iMes, BBDD objBBDD) {
			string query1 = @"SELECT CalEFesConCod 
				FROM CalEmpFestivos 
				WHERE CalEFesEmp = "	+ objBBDD.SQL.TratarCadena(sCodEmpresa) +
					" AND CalEFesDia = " + objBBDD.SQL.TratarNumero(iDia) + 
					" AND CalEFesMes = " + objBBDD.SQL.TratarNumero(iMes);
			return( objBBDD.ExecuteInt64(query1));
		}
		#endregion

		#region INSERTs
		/// <summary>
		/// Returns the affected-row count. Because the primary key covers company, day and month,
		/// inserting a day that already exists fails instead of adding a duplicate.
		/// </summary>
		public static long Insert(string sCodEmpresa, long iDia, long iMes, long iCodigo, BBDD objTransaccion) {
			string query1 =	"INSERT INTO CalEmpFestivos (CalEFesEmp, CalEFesDia, CalEFesMes, CalEFesConCod) VALUES ("	+ 
							objTransaccion.SQL.TratarCadena(sCodEmpresa) + ", " + 
							objTransaccion.SQL.TratarNumero(iDia) + ", "  + 
							objTransaccion.SQL.TratarNumero(iMes) + ", " + 
							objTransaccion.SQL.TratarNumero(iCodigo) + ")";
						return (objTransaccion.ExecuteNonQuery(query1));
		}
		#endregion

		#region DELETes
		public static long Delete(string sCodEmpresa, int iDia, int iMes, BBDD objTransaccion) {
			string query1 = @"DELETE FROM CalEmpFestivos 	WHERE CalEFesEmp = "	+ objTransaccion.SQL.TratarCadena(sCodEmpresa) + 
							" AND CalEFesDia = "	+ objTransaccion.SQL.TratarNumero(iDia) + 
							" AND CalEFesMes = " + objTransaccion.SQL.TratarNumero(iMes);
			return( objTransaccion.ExecuteNonQuery(query1));
		}

		/// <summary>
		/// Deletes all fixed holidays of the company in one statement.
		/// </summary>
		public static void EliminarFestivosEmpresa(string sCodEmpresa, BBDD objTransaccion) {
            string query1 = @"DELETE FROM CalEmpFestivos  WHERE CalEFesEmp = " + objTransaccion.SQL.TratarCadena(sCodEmpresa);
            objTransaccion.ExecuteNonQuery(query1);
		}
		#endregion
	}
}
