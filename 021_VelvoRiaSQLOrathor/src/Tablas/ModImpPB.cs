using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Tabla de Modelos de Impresoras
	/// </summary>
	public class ModImpPB
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ModImpPB()
		{
		}


		/// <summary>
		/// Devuelve true si el modelo de impresora existe.
		/// </summary>
		/// <param name="sCodModImpPB">Código del modelo de impresora.</param>
		/// <param name="objBBDD">Base de Datos</param>
		/// <returns></returns>
		public static bool ExisteModImpPB( int sCodModImpPB, BBDD objBBDD )
		{
			string sConsultaSQL ;

			// The integer code is cast to object and quoted as a string, so the comparison with
			// DOMMODICOD relies on the database converting types.
			sConsultaSQL = "SELECT COUNT(*) FROM MODIMPPB WHERE DOMMODICOD = " +objBBDD.SQL.TratarCadena( (object)sCodModImpPB ) ;

			if( objBBDD.ExecuteInt( sConsultaSQL ) == 0 )
			{
				return false ;
			}
			return true ;
		}


	}
}
