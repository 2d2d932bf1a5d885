using System;
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de ReFas4.
	/// </summary>
	public class ReFas4
	{

		/// <summary>
		/// Devuelve el importe de los T.I.M
		/// </summary>
		public static decimal ImporteTimFaseIV(long iCodReserva, string sCodEmpresa, BBDD objBBDD)
		{
            // Sums the T.I.M. amount for renewal 1 and type R; it returns whatever ExecuteDecimal
            // gives when no row matches.
            SQL sql = objBBDD.SQL;
            string sQuery;
            sQuery = "SELECT SUM(REF4EFIT) FROM REFAS4" +
					" WHERE " + sql.TratarCadena("EMIBCOD", sCodEmpresa) +
                    " AND " + sql.TratarNumero("RENRO", iCodReserva) +
                    " AND " + sql.TratarNumero("REREN", 1) +
                    " AND " + sql.TratarCadena("REF4TIP", "R");

            return objBBDD.ExecuteDecimal(sQuery);

		}



		/// <summary>
		/// Importe de iva de la cuenta, es la Suma de lo Neto de Fase IV por el porcentaje de Iva.
		/// </summary>
		/// <returns>Devuelve el importe del IVA de lo Neto de la cuenta</returns>
		public static decimal ImporteIvaFaseIV(long iCodReserva,long iPorcIva, string sCodEmpresa, BBDD objBBDD)
		{
			string sQuery;
			// The percentage goes into the SQL as integer/100, e.g. 21/100; whether that gives
			// 0.21 or 0 depends on how the engine divides.
			sQuery = "SELECT SUM(REF4EFIM) * (" + iPorcIva +"/100) FROM REFAS4" +
					" WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + 
					" AND " + objBBDD.SQL.TratarNumero("RENRO", iCodReserva) +
					" AND " + objBBDD.SQL.TratarNumero("REREN", 1) +
					" AND " + objBBDD.SQL.TratarCadena("REF4EST ", "A");

			return objBBDD.ExecuteDecimal(sQuery);
		}
		
		
		/// <summary>
		/// Total Neto de Fase IV
		/// </summary>
		/// <param name="iCodReserva">integher. La reserva para la que recuperamos los datos.</param>
		/// <param name="objBBDD">Interface. BBDD.</param>
		/// <returns>Devuelve el importe del total Neto de factura</returns>
		public static decimal ImporteTotalNeto(long iCodReserva,string sCodEmpresa, BBDD objBBDD)
		{
			string sQuery;
			sQuery = "SELECT SUM(REF4EFIM) FROM REFAS4" +
					" WHERE " + objBBDD.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + 
					" AND " + objBBDD.SQL.TratarNumero("RENRO", iCodReserva) +
					" AND " + objBBDD.SQL.TratarNumero("REREN", 1);

			return objBBDD.ExecuteDecimal(sQuery);
		}


		#region Valida Cuenta
		/// <summary>
		/// Indica el numero de cuentas en REFAS4 que tienen CUENTA BANCARIA distinta de Blancos o Nulos.
		/// </summary>
		/// <param name="iCodReserva">Codigo reserca</param>
		/// <param name="iCodRenovacion">Codigo de la renovacion</param>
		/// <param name="sCodEmpresa">Codigo de empresa</param>
		/// <param name="objBBDD">Objeto de conexión a la BBDD</param>
		public static int ValidaCuenta(long iCodReserva, long iCodRenovacion, 
										string sCodEmpresa, BBDD objBBDD)
		{
			SQL sql = objBBDD.SQL;
			string sSql = "";
						
			// Counts the rows whose REF4CART is not a single blank; a null REF4CART fails the
			// comparison and is not counted.
			sSql = "SELECT COUNT(*) FROM ReFas4 WHERE " +
				sql.TratarCadena("EMIBCOD", sCodEmpresa) + " AND " +
				sql.TratarNumero("RENRO", iCodReserva) + " AND " +
				sql.TratarNumero("REREN", iCodRenovacion) +
				" AND REF4CART <> ' '";


			return objBBDD.ExecuteInt(sSql);
		}
		#endregion


		#region UpdateCuentaFaseIV
		/// <summary>
		/// Actualiza los datos de la cuenta de fase iv que se estan modificando en
		/// frmprefact
		/// </summary>
		/// <param name="sCodEmpresa">valor obligatorio</param>
		/// <param name="iCodReserva">valor obligatorio</param>
		/// <param name="iCodRenovacion">valor obligatorio</param>
		/// <param name="sCodBanco">valor obligatorio</param>
		/// <param name="sCodAgencia">valor obligatorio</param>
		/// <param name="sDC">valor obligatorio</param>
		/// <param name="sCuenta">opcional</param>
		/// <returns>
		/// numero de registros actualiados (1, normalmente)
		/// </returns>
		public static int UpdateCuentaFaseIV(string sCodEmpresa, long iCodReserva, 
			long iCodRenovacion, string sCodBanco, string sCodAgencia, string sDC, 
			string sCuenta, BBDD  objTransaccion)
		{
		  String sSquery;

			// Updates every row for the company, reservation and renewal, not only one row.
			sSquery = "UPDATE REFAS4 SET REF4EFBANC = " +objTransaccion.SQL.TratarCadena(sCodBanco) + 
				",REF4EFAGEC = " + objTransaccion.SQL.TratarCadena(sCodAgencia) + 
				",REF4EFDC = " + objTransaccion.SQL.TratarCadena(sDC) +
				",REF4EFCTA = " + objTransaccion.SQL.TratarCadena(sCuenta) +
				" WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sCodEmpresa) +
				" AND " + objTransaccion.SQL.TratarCadena("RENRO", iCodReserva) +
				" AND " + objTransaccion.SQL.TratarCadena("REREN", iCodRenovacion);
		  return objTransaccion.ExecuteNonQuery(sSquery);
		}
		#endregion

		#region Construir NumCta Anterior 
		/// <summary>
		/// Widens the account field to 20 chars, adds the IBAN and BIC columns, then fills them
		/// with blanks so they do not hold nulls.
		/// </summary>
		public static void Construir1(BBDD objBBDD)
		{
			SQL sql = objBBDD.SQL;

			try
			{
				string[] sSql= new string[] {
											 "ALTER TABLE REFAS4 MODIFY REF4EFCTA CHAR(20)",
											 "ALTER TABLE REFAS4 ADD REF4EFIBP CHAR(2)",
											 "ALTER TABLE REFAS4 ADD REF4EFIBD CHAR(2)",
											 "ALTER TABLE REFAS4 ADD REF4EFBIC CHAR(11)",
											 "UPDATE REFAS4 SET REF4EFIBP = ' '",
											 "UPDATE REFAS4 SET REF4EFIBD = ' '",
											 "UPDATE REFAS4 SET REF4EFBIC = ' '"};

				foreach(string s in sSql)
					objBBDD.ExecuteNonQuery(s);

			}
			catch(Exception oEx)
			{
				Log.LogException (oEx, "Error al modificar la Tabla REFAS4");
				throw oEx;
			}
		}
		#endregion


	}
}
