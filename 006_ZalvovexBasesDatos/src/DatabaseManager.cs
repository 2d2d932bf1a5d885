using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Collections;

namespace Zalvovex.BasesDatos
{
	/// <summary>
	/// Este interface se usaran las clases que gestionen las
	/// bases de datos haciendo uso de Interop.
	/// </summary>
	interface DatabaseManager
	{
		/// <summary>
		/// Comienza una transaccion de forma obligatoria.
		/// Una transaccion no se puede abrir dentro de otra.
		/// </summary>
		void beginTransaction();

		/// <summary>
		/// Comienza una transaccion de forma obligatoria.
		/// Una transaccion no se puede abrir dentro de otra.
		/// </summary>
		void beginTransaction(bool readingLock);

		/// <summary>
		/// Acepta la transaccion.
		/// </summary>
		void commitTransaction();

		/// <summary>
		/// Cancela la transaccion.
		/// </summary>
		void rollbackTransaction();

		/// <summary>
		/// Retorna la transaccion que se esta 
		/// ejecutando en ese momento.
		/// </summary>
		/// <returns></returns>
		IDbTransaction getTransaction();

		/// <summary>
		/// Retorna la conexion a la base de datos
		/// que se esta usando en ese momento de
		/// forma que se pueda hacer las llamadas
		/// al sistema sin necesidad de hacer
		/// llamadas al objeto DatabaseManager
		/// </summary>
		/// <returns></returns>
		IDbConnection GetConexion();
			
		/// <summary>
		/// Devuelve el siguiente valor de un autonumérico dado.
		/// </summary>
		/// <param name="sNombreAutonumerico"></param>
		/// <returns></returns>
		long AutonumericoValorSiguiente(string sNombreAutonumerico);
		/// <summary>
		/// Reads the current value of the named autonumeric. AutonumericoValorSiguiente is the call
		/// that returns the next one, and both take the same sNombreAutonumerico.
		/// </summary>
		long AutonumericoValorActual(string sNombreAutonumerico);
		
		/// <summary>
		/// Abre la conexión sin realizar la operación BeginTrans
		/// </summary>
		void AbrirConexion();

		/// <summary>
		/// Cierra la coneixón sin darle valor a ningún objeto de 
		/// transacción
		/// </summary>
		void CerrarConexion();
	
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
		/// Ejecuta una consulta cuyos datos resultantes los carga en el dataset indicado
		/// </summary>
		/// <param name="objDataSet">DataSet donde se guardarán las tablas generadas por los
		/// resultados de las consultas</param>
		/// <param name="sConsulta">Consulta a ejecutar</param>
		/// <returns>número de registros de la consulta</returns>
		int CargarDataSet(DataSet objDataSet, string sConsulta);

		/// <summary>
		/// Ejecuta una consulta cuyos datos resultantes los carga en el dataset indicado
		/// </summary>
		/// <param name="objDataSet">DataSet donde se guardarán las tablas generadas por los
		/// resultados de las consultas</param>
		/// <param name="sConsulta">Consulta a ejecutar</param>
		/// <param name="sNombre">Nombre de la tabla dentro del dataset</param>
		/// <returns>número de registros de la consulta</returns>
		int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre);

		/// <summary>
		/// Single-table counterpart of CargarDataSet. The rows of sConsulta go into the given
		/// objDataTable rather than into a table inside a DataSet.
		/// </summary>
		int CargarDataTable(DataTable objDataTable, string sConsulta);
		/// <summary>
		/// Same as the overload above, plus sNombre, matching the CargarDataSet overload where
		/// sNombre is the table name inside the dataset.
		/// </summary>
		int CargarDataTable(DataTable objDataTable, string sConsulta,string sNombre);

		/// <summary>
		/// The result is an untyped ArrayList, so the caller has to cast each element before using
		/// it.
		/// </summary>
		ArrayList NombresTablasMayusculas();

		/// <summary>
		/// Looks up a column by table and column name and returns a .NET Type. Callers can use it
		/// to decide how to format a value for that column before building the query text.
		/// </summary>
		Type TipoDatoColumna(string sNombreTabla, string sNombreColumna);
	}
}
