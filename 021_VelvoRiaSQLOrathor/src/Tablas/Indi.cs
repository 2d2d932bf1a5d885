using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Funciones relacionadas con la Tabla Indi de la BBDD. Dichas funciones están relacionadas con
	/// sus respectivas tablas homólogas.
	/// @version:	1.0 26/01/2000
	/// Histórico versiones
	/// 1.0 26-01-2000 Versión inicial
	/// 
	/// </summary>
	/// @see SQLOrathor.SQLOrathorProcedures
	public class Indi
	{
		/// <summary>
		/// Le mete datos a la tabla INDI de la BBDD
		/// </summary>
		/// <param name="objTransaccion">Instancia de la transacción sobre la que actuar</param>
		public static void RellenarPorDefecto (BBDD objTransaccion)
		{
			// sQuery keeps the statement that was about to run, so the log shows which insert
			// failed.
			string sQuery = "";
			try
			{
				sQuery= "INSERT INTO INDI (CIndi) VALUES ('G. Estruct.')" ;
				objTransaccion.ExecuteNonQuery( sQuery );
				sQuery= "INSERT INTO INDI (CIndi) VALUES ('G. Finan.')" ;
				objTransaccion.ExecuteNonQuery( sQuery );
				sQuery= "INSERT INTO INDI (CIndi) VALUES ('G.Generales')" ;
				objTransaccion.ExecuteNonQuery( sQuery );			
			}
			catch (Exception e)
			{
				// The exception is only logged, not rethrown. Inserts that ran before the failure
				// stay in the transaction and the caller is not told.
				Log.LogException(e,"Query:\n" + sQuery);
			}
		}
		// RellenarPorDefecto ()

	}
	// Class Indi
}
