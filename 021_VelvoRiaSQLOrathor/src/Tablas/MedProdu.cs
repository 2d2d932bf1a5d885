using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Tabla de Medociones de Produccion
	/// </summary>
	public class MedProdu
	{
		/// <summary>
		/// Construccion de la Tabla MedProdu
		/// <para>
		/// Debe pertenecer a la conexion de Nuevo
		/// </para> 
		/// </summary>
		/// <param name="objBBDD">Base de Datos</param>
		public static void Construir( BBDD objBBDD )
		{
			// Construir runs the whole schema update as one batch: column widenings first, then
			// the new MEDPORC column, then the UPDATE that sets every existing row to zero so old
			// measurements hold a value rather than NULL.
			string sConsultaSQL ;
			SQL objSQL = objBBDD.SQL ;
			try
			{
				// The statements run in array order, and the UPDATE must stay after the ADD that
				// creates MEDPORC. The first failure stops the batch, so the steps before it stay
				// applied.
				foreach ( string s in new string[] {
				"ALTER TABLE MEDPRODU MODIFY MEDMETER NUMBER(14,6)",
				"ALTER TABLE UNIMEDPR MODIFY MEDPROUNI NUMBER(14,6)",
				"ALTER TABLE UNIMEDPR MODIFY MEDPROALT NUMBER(14,6)",
				"ALTER TABLE UNIMEDPR MODIFY MEDPROLAT NUMBER(14,6)",
				"ALTER TABLE UNIMEDPR MODIFY MEDPROLON NUMBER(14,6)" ,
				"ALTER TABLE MEDPRODU ADD MEDPORC NUMBER(6,2)" ,
				"UPDATE MEDPRODU SET MEDPORC = 0" 
				})
				
				objBBDD.ExecuteNonQuery( s ) ;
			}
			catch ( Exception objException )
			{
				// The error is logged here and then rethrown, so the caller still has to handle
				// it. Running the batch a second time can fail at the ADD if MEDPORC already
				// exists.
				Log.LogException( objException, "Error al crear/actualizar la tabla MedProdu" ) ;
				throw objException ;
			}
		}
		
		/// <summary>
		/// Construccion de la Tabla MedProdu
		/// <para>
		/// Debe pertenecer a la conexion de Nuevo
		/// </para> 
		/// </summary>
		/// <param name="objBBDD">Base de Datos</param>
		public static void Construir1( BBDD objBBDD )
		{
			string sConsultaSQL ;
			SQL objSQL = objBBDD.SQL ;
			
			// Construir1 widens MEDPORC from NUMBER(6,2) to NUMBER(10,2), so it needs Construir to
			// have added the column first. With precision 6 and scale 2 the largest value is
			// 9999.99; with 10 it grows to 99999999.99.
			sConsultaSQL = "ALTER TABLE MEDPRODU MODIFY MEDPORC NUMBER(10,2)" ;
			
			try
			{
				foreach ( string s in new string[] {sConsultaSQL } )
				
				objBBDD.ExecuteNonQuery( s ) ;
			}
			catch ( Exception objException )
			{
				Log.LogException( objException, "Error al modificar la tabla MEDPRODU" ) ;
				throw objException ;
			}
		}
		
		
		/// <summary>
		/// Construccion de la Tabla MedProdu
		/// <para>
		/// Debe pertenecer a la conexion de Nuevo
		/// </para> 
		/// </summary>
		/// <param name="objBBDD">Base de Datos</param>
		public static void Construir2( BBDD objBBDD )
		{
			string sConsultaSQL ;
			SQL objSQL = objBBDD.SQL ;
			try
			{
				// Construir2 only changes the column type of MEDPRODES in UNIMEDPR; it creates
				// nothing, whatever the log text says.
				foreach ( string s in new string[] {"ALTER TABLE UNIMEDPR MODIFY MEDPRODES CHAR(200)"} )
				
				objBBDD.ExecuteNonQuery( s ) ;
			}
			catch ( Exception objException )
			{
				Log.LogException( objException, "Error al crear la tabla UNIMEDPR" ) ;
				throw objException ;
			}
		}						

		/// <summary>
		///	Si existe una medicion de la obra para la ditribucion de presupuestos de produccion
		/// en esa fecha devuelve true
		/// </summary>
		/// <param name="sCodigoObra">Código De la Obra</param>
		/// <param name="objDateTimeMedicion">Fecha de la medición</param>
		/// <param name="objBBDD">Base de Datos</param>
		/// <returns>true si existe la medición</returns>
		public static bool Existe( string sCodigoObra , DateTime objDateTimeMedicion, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL ;
			string sConsultaSQL  ;

			// A measurement is keyed by job, production budget and date. The budget code comes
			// from ObraPres.PresuProduccion, so every lookup in this class only sees rows of the
			// job's production budget.
			sConsultaSQL = "SELECT COUNT(*) FROM MedProdu WHERE" +
				objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
				"AND" +
				objSQL.TratarCadena( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra, objBBDD ) ) + "AND" +
				objSQL.TratarFecha( "MedFecha" , objDateTimeMedicion ) ;
						
			// Any count above zero counts as existing, so several rows on the same date (one per
			// chapter and item) still give true.
			return ( (Int64)objBBDD.ExecuteInt64( sConsultaSQL ) > 0 ) ; 
		}

		/// <summary>
		/// Obtiene la última medición antes de la fecha que se proporciona.
		/// </summary>
		/// <param name="sCodigoObra">código de la obra</param>
		/// <param name="objDateTimeMedicion">Fecha</param>
		/// <param name="objBBDD">Base de Datos</param>
		/// <returns></returns>
		public static DateTime MedicionAnterior( string sCodigoObra , DateTime objDateTimeMedicion, BBDD objBBDD )
		{
			DateTime objFechaResultado ;
			SQL objSQL = objBBDD.SQL ;
			string sPresupuesto = ObraPres.PresuProduccion( sCodigoObra, objBBDD ) ;
			// This returns the latest date strictly before the given one. ExecuteDateTime takes
			// the first row, so the DESC order is what makes it the closest earlier date.
			string sConsultaSQL = "SELECT MedFecha FROM MedProdu WHERE" +
				objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
				"AND" +
				objSQL.TratarCadena( "TPreCod" , sPresupuesto ) +
				"AND MedFecha <" + objSQL.TratarFecha( objDateTimeMedicion ) +
				"ORDER BY MedFecha DESC" ;

			objFechaResultado = objBBDD.ExecuteDateTime( sConsultaSQL ) ;
			// When there is no earlier measurement it falls back to the first date on or after the
			// given one. The result is the null date only if the job has no measurements in this
			// budget at all.
			if ( objBBDD.IsNulo( objFechaResultado, Type.GetType( "System.DateTime" ) ) )
			{
				sConsultaSQL = "SELECT MedFecha FROM MedProdu WHERE" +
					objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
					"AND" +
					objSQL.TratarCadena( "TPreCod" , sPresupuesto ) +
					"AND MedFecha >=" + objBBDD.SQL.TratarFecha( objDateTimeMedicion ) +
					"ORDER BY MedFecha ASC" ;
				objFechaResultado = objBBDD.ExecuteDateTime( sConsultaSQL ) ;
			}

			return objFechaResultado ;
		}

		/// <summary>
		/// Obtiene la siguiente medición a partir de la fecha que se proporciona.
		/// </summary>
		/// <param name="sCodigoObra">código de la obra</param>
		/// <param name="objDateTimeMedicion">Fecha</param>
		/// <param name="objBBDD">Base de Datos</param>
		/// <returns></returns>
		public static DateTime MedicionSiguiente( string sCodigoObra , DateTime objDateTimeMedicion, BBDD objBBDD )
		{
			DateTime objFechaResultado ;
			SQL objSQL = objBBDD.SQL ;
			string sPresupuesto = ObraPres.PresuProduccion( sCodigoObra, objBBDD ) ;
			// The search includes the given date itself (>=), so a measurement on that exact day
			// counts as the next one.
			string sConsultaSQL = "SELECT MedFecha FROM MedProdu WHERE" +
				objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
				"AND" +
				objSQL.TratarCadena( "TPreCod" , sPresupuesto ) +
				"AND MedFecha >=" + objSQL.TratarFecha( objDateTimeMedicion ) +
				"ORDER BY MedFecha ASC" ;

			objFechaResultado = objBBDD.ExecuteDateTime( sConsultaSQL ) ;
			// If nothing is found from the date onward, this falls back to the closest date on or
			// before it. The caller can get an earlier date and should not assume the result is
			// ahead of the input.
			if ( objBBDD.IsNulo( objFechaResultado, Type.GetType( "System.DateTime" ) ) )
			{
				sConsultaSQL = "SELECT MedFecha FROM MedProdu WHERE" +
					objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
					"AND" +
					objSQL.TratarCadena( "TPreCod" , sPresupuesto ) +
					"AND MedFecha <=" + objBBDD.SQL.TratarFecha( objDateTimeMedicion ) +
					"ORDER BY MedFecha DESC" ;
				objFechaResultado = objBBDD.ExecuteDateTime( sConsultaSQL ) ;
			}

			return objFechaResultado ;
		}


		/// <summary>
		/// Ultima Medición de Produccion de la Obra
		/// </summary>
		/// <param name="objBBDD">Base de Datos</param>
		/// <param name="sCodigoObra">Código De la Obra</param>
		/// <returns></returns>
		public static DateTime UltimaMedicion( String sCodigoObra , BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL ;
			// MAX returns a single row holding NULL when there are no rows, so what comes back is
			// whatever ExecuteDateTime gives for NULL.
			string sConsultaSQL = "SELECT MAX(MedFecha) FROM MedProdu WHERE" +
				objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
				"AND" +
				objSQL.TratarCadena( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra, objBBDD ) ) ;
			return objBBDD.ExecuteDateTime( sConsultaSQL ) ;
		}

		/// <summary>
		/// Ultima Medición de Produccion de la Obra
		/// </summary>
		/// <param name="objBBDD">Base de Datos</param>
		/// <param name="sCodigoObra">Código De la Obra</param>
		/// <param name="objDateTimeFecha">Fecha</param>
		/// <returns></returns>
		public static DateTime FechaUltima( String sCodigoObra , DateTime objDateTimeFecha, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL ;
			// Unlike MedicionAnterior, this one includes the given date (<=) and never looks
			// forward; with no match it returns NuloFecha.
			string sConsultaSQL = "SELECT MedFecha FROM MedProdu WHERE" +
				objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
				"AND" +
				objSQL.TratarCadena( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra, objBBDD ) )
				+ "AND MedFecha <= " + objSQL.TratarFecha( objDateTimeFecha )
				+ " ORDER BY MedFecha DESC " ;
			
			// The rows are loaded into a DataTable so the empty case can be told apart, and
			// NuloFecha is returned instead of a converted DBNull.
			DataTable objDataTable = new DataTable() ;
			objBBDD.CargarDataTable( objDataTable, sConsultaSQL ) ;
			if( objDataTable.Rows.Count > 0 )
			{
				DateTime objFechaRetorno = Convert.ToDateTime( objDataTable.Rows[0][ "MedFecha" ] ) ;
				if( objBBDD.IsNulo( objFechaRetorno , Type.GetType( "System.DateTime" ) ) )
				{
					objFechaRetorno = objBBDD.SQL.NuloFecha() ;
				}
				return objFechaRetorno ;
			}
			return objBBDD.SQL.NuloFecha() ;
		}

		
		/// <summary>
		/// Valor de la medicion de produccion  de la obra
		/// </summary>
		/// <param name="sCodigoObra">Código de la Obra</param>
		/// <param name="objFechaMed">Fecha de Medicion</param>
		/// <param name="sCapitulo">Capitulo de la distribucion de presupuesto</param>
		/// <param name="sDescompuesto">Descompuesto de la distribucion de presupuesto</param>
		/// <param name="objBBDD">Base de Datos</param>
		/// <returns></returns>
		public static decimal ValorActual( string sCodigoObra , DateTime objFechaMed , 
			string sCapitulo , string sDescompuesto, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL ;
			
			// This filters by job, budget, exact date, chapter and item code; the first MedMeter
			// found is returned.
			string sConsultaSQL = "SELECT MedMeter FROM MedProdu WHERE" +
				objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
				"AND" +
				objSQL.TratarCadena( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra, objBBDD ) ) + "AND" +
				objBBDD.SQL.TratarFecha( "MedFecha" , objFechaMed ) + "AND" +
				objSQL.TratarCadena( "MedCapCod" , sCapitulo ) + "AND" +
				objSQL.TratarCadena( "MedDesCod" , sDescompuesto ) ;
			
			return (decimal)objBBDD.ExecuteDecimal( sConsultaSQL ) ;
		}


		/// <summary>
		/// Valor de la medicion de produccion  de la obra
		/// </summary>
		/// <param name="sCodigoObra">Código de la Obra</param>
		/// <param name="objFechaMed">Fecha de Medicion</param>
		/// <param name="sCapitulo">Capitulo de la distribucion de presupuesto</param>
		/// <param name="sContrato">Contrato de la distribucion de presupuesto</param>
		/// <param name="sDescompuesto">Descompuesto de la distribucion de presupuesto</param>
		/// <param name="objBBDD">Base de Datos</param>
		/// <returns></returns>
		public static decimal UnidadesEjecutadas( string sCodigoObra , DateTime objFechaMed , 
			string sCapitulo , string sContrato,
			string sDescompuesto, BBDD objBBDD )
		{
			SQL objSQL = objBBDD.SQL ;
			
			// Same as ValorActual but also filtered by MedDesCon, which is passed through
			// TratarNumero even though it arrives as a string.
			string sConsultaSQL = "SELECT MedMeter FROM MedProdu WHERE" +
				objSQL.TratarCadena( "ObrCod" , sCodigoObra ) +
				"AND" +
				objSQL.TratarCadena( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra, objBBDD ) ) + "AND" +
				objBBDD.SQL.TratarFecha( "MedFecha" , objFechaMed ) + "AND" +
				objSQL.TratarCadena( "MedCapCod" , sCapitulo ) + "AND" +
				objSQL.TratarNumero( "MedDesCon" , sContrato ) + "AND" +
				objSQL.TratarCadena( "MedDesCod" , sDescompuesto ) ;
			
			return (decimal)objBBDD.ExecuteDecimal( sConsultaSQL ) ;
		}
	}
}
