using System;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Interfaz utilizada comunmente que tiene las acciones mas genericas en las bases de datos
	/// utilizada para crear las clases de acceso a base de datos.
	/// </summary>
	public interface IAccesorSQL
	{
		/// <summary>
		/// Ejecuta un query de acción, en concreto un query que no devuelve ningún registro
		/// sino que modifica, inserta o elimina algún dato de alguna de las tablas de la base
		/// de datos.
		/// </summary>
		/// <param name="sConsulta"></param>
		/// <returns></returns>
		int ExecuteNonQuery (string sConsulta);
		
		/// <summary>
		/// Ejecuta un query cuyo valor devuelto por la sentencia sea un el valor de la primera
		/// columna de la primera fila del resultado de la consulta. Aquellas otras columnas
		/// o filas que pudieran venir como resultado son ignoradas
		/// </summary>
		/// <param name="sConsulta"></param>
		/// <returns></returns>
		object ExecuteScalar(string sConsulta);

		/// <summary>
		/// Funciona como execute scalar pero la consulta debe retornar un número
		/// de tipo entero.
		/// </summary>
		/// <param name="sConsulta"></param>
		/// <returns></returns>
		int ExecuteInt(string sConsulta);

		/// <summary>
		/// Funciona como execute scalar pero la consulta debe retornar un número
		/// de tipo Int64.
		/// </summary>
		/// <param name="sConsulta"></param>
		/// <returns></returns>
		long ExecuteInt64(string sConsulta);

		/// <summary>
		/// Funciona como execute scalar pero la consulta debe retornar un número
		/// de tipo decimal.
		/// </summary>
		/// <param name="sConsulta"></param>
		/// <returns></returns>
		decimal ExecuteDecimal(string sConsulta);

		/// <summary>
		/// Funciona como execute scalar pero la consulta debe retornar un string
		/// </summary>
		/// <param name="sConsulta"></param>
		/// <returns></returns>
		string ExecuteString(string sConsulta);

		/// <summary>
		/// Funciona como execute scalar pero la consulta debe retornar un datetime
		/// de .net
		/// </summary>
		/// <param name="sConsulta"></param>
		/// <returns></returns>
		DateTime ExecuteDateTime(string sConsulta);

		/// <summary>
		/// Devuelve la propiedad que tiene los métodos que sirven para realizar 
		/// consultas num-text-datos depcidas en formado SQL. 
		/// </summary>
		SQL SQL
		{
			// Gives access to the SQL helper. It builds query fragments whose syntax depends on
			// the TipoBD it was created with: null checks, quoting, dates and string functions.
			// Callers building sConsulta for the Execute methods above can take their fragments
			// from here, so one place decides the engine-specific syntax.
			get;
		}

	}
}
