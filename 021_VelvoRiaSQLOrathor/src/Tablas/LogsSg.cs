using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Writes user session entries to LogsSg. Each text value is passed with a length, presumably
	/// the size of its column.
	/// </summary>
	public class LogsSg
	{
		/// <summary>
		/// Permite insertar un registro de transacción que se esta efectuando.
		/// </summary>
		/// <param name="objTransaccion"></param>
		/// <param name="objDateTimeFechaLogin"></param>
		/// <param name="sHoraLogin"></param>
		/// <param name="sCodigoUsuario"></param>
		/// <param name="sDescripcionLog15"></param>
		/// <param name="sDescripcionLog5"></param>
		public static void InsertarRegistroTransaccion(BBDD objTransaccion, DateTime objDateTimeFechaLogin, string sHoraLogin, string sCodigoUsuario,
			string sDescripcionLog15, string sDescripcionLog5)
		{
			string sSQL;
			sSQL = "INSERT INTO LogsSg (LogsFec, LogsHor, UserCod, ProgCod, LogsEmp) VALUES (" + objTransaccion.SQL.TratarFecha(objDateTimeFechaLogin);
			sSQL = sSQL + "," + objTransaccion.SQL.TratarCadena(sHoraLogin, 10) + "," + objTransaccion.SQL.TratarCadena(sCodigoUsuario, 10) + "," + objTransaccion.SQL.TratarCadena(sDescripcionLog15, 15);
			sSQL = sSQL + "," + objTransaccion.SQL.TratarCadena(sDescripcionLog5, 5) + ")";
			objTransaccion.ExecuteNonQuery(sSQL);
		}
		/// <summary>
		/// Permite insertar un registro de transacción que se esta efectuando,
		/// no hace delfacto la transaccion. sino que se le envia la BBDD.
		/// </summary>
		/// <param name="objDateTimeFechaLogin"></param>
		/// <param name="sHoraLogin"></param>
		/// <param name="sCodigoUsuario"></param>
		/// <param name="sDescripcionLog15"></param>
		/// <param name="sDescripcionLog5"></param>
		/// <param name="objBBDD"></param>
		public static void InsertarRegistroWithoutTransaccion(DateTime objDateTimeFechaLogin, string sHoraLogin, string sCodigoUsuario,
			string sDescripcionLog15, string sDescripcionLog5, BBDD objBBDD)
		{
			string sSQL;
			sSQL = "INSERT INTO LogsSg (LogsFec, LogsHor, UserCod, ProgCod, LogsEmp) VALUES (";
			sSQL = sSQL + objBBDD.SQL.TratarFecha(objDateTimeFechaLogin);
			sSQL = sSQL + "," + objBBDD.SQL.TratarCadena(sHoraLogin, 10);
			sSQL = sSQL + "," + objBBDD.SQL.TratarCadena(sCodigoUsuario, 10);
			sSQL = sSQL + "," + objBBDD.SQL.TratarCadena(sDescripcionLog15, 15);
			sSQL = sSQL + "," + objBBDD.SQL.TratarCadena(sDescripcionLog5, 5);
			sSQL = sSQL + ")";
			objBBDD.ExecuteNonQuery(sSQL);
		}
	}
}
