/*
 * Builds SQL text for the campaign client and action tables and runs it on the BBDD object it is
 * given. The two public GenerarPrimeraAccionCliente overloads each load one client row and pass it
 * to the private overload. That overload creates action 1 for the client and campaign if it is
 * missing, and returns it as a table named "Accion". AccionEnCurso moves both the action and the
 * client-campaign link to the EnCurso state. TraspasoAccionCliente reads the "Cliente" and
 * "Accion" tables of a DataSet and inserts a new header and line pair into Net14ClientesCab and
 * Net14ClientesLin. None of the shown methods opens or commits a transaction.
 */
using System ;
using System.Data ;

using Zalvovex.BasesDatos ;
using BrariTor ;
using static VelvoRia.LogicaNegocio.Enumerados ;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Funciones sobre la tabla Acciones
	/// </summary>
	public class Miscelanea
	{
		#region GenerarPrimeraAccionCliente
		/// <summary>
		/// Genera una Primera Accion de un Cliente Activo en la Campaña
		/// </summary>
		/// <param name="iCodCampanya">Codigo de la Campaña</param>
		/// <param name="objTransaccion">Transaccion activa</param>
		/// <returns></returns>
		public static DataTable GenerarPrimeraAccionCliente(Int64 iCodCampanya, BBDD objTransaccion)
		{
			SQL objSQL = objTransaccion.SQL ;
			DataTable objDataTableClientes = new DataTable() ;
			string sConsultaSQL = 
				"SELECT Net14ClienteCampanya.CodCliente AS CodCliente,PersonaContacto,Tfno,Email FROM "+ 
				" Net14ClienteCampanya INNER JOIN Net14Clientes ON Net14ClienteCampanya.CodCliente=Net14Clientes.CodCliente WHERE "+
				objSQL.TratarCadena( "Net14Clientes.Estado" , EstadoClienteCampanya.Activo.ToString( ) ) + " AND "+
				objSQL.TratarCadena( "EstadoClienteCampanya" , EstadoClienteCampanya.Activo.ToString( ) ) + " AND "+
				objSQL.TratarNumero("Net14ClienteCampanya.CodCampanya",iCodCampanya)+" ORDER BY Net14ClienteCampanya.CodCliente" ;
			objTransaccion.CargarDataTable(objDataTableClientes,sConsultaSQL) ;
			// When the campaign has no active client, the method returns null rather than an empty
			// table, so callers must test for null.
			if ( objDataTableClientes.Rows.Count == 0 )
				return null ;
			
			// Only the first loaded client is processed; the other rows are discarded.
			return GenerarPrimeraAccionCliente( iCodCampanya , objDataTableClientes.Rows[0] , objTransaccion ) ;

		}

		/// <summary>
		/// Genera una Primera Accion del cliente en la Campaña
		/// </summary>
		/// <param name="iCodCampanya">Codigo de la Campaña</param>
		/// <param name="iCodCliente">Codigo del Cliente</param>
		/// <param name="objTransaccion">Transaccion</param>
		/// <returns></returns>
		public static DataTable GenerarPrimeraAccionCliente( Int64 iCodCampanya , 
			Int64 iCodCliente, BBDD objTransaccion )
		{
			string sConsultaSQL = 
				"SELECT CodCliente,PersonaContacto,Tfno,Email FROM Net14Clientes WHERE "+
				objTransaccion.SQL.TratarNumero("CodCliente",iCodCliente) ;
			DataTable objDataTableClientes = new DataTable();
			objTransaccion.CargarDataTable(objDataTableClientes,sConsultaSQL) ;
			// The client code must exist in Net14Clientes, because Rows[0] is read without
			// checking the row count.
			return GenerarPrimeraAccionCliente(iCodCampanya, objDataTableClientes.Rows[0], objTransaccion) ;
		}

		/// <summary>
		/// Generacion de las Primeras Acciones
		/// </summary>
		/// <param name="iCodCampanya">Código de la Campaña</param>
		/// <param name="objDataRowDatosCliente">Datos del Cliente</param>
		/// <param name="objTransaccion">Transaccion</param>
		/// <returns></returns>
		private static DataTable GenerarPrimeraAccionCliente( Int64 iCodCampanya , 
			DataRow objDataRowDatosCliente, BBDD objTransaccion )
		{
			SQL objSQL = objTransaccion.SQL ;
			Int64 iCodCliente = Convert.ToInt64( objDataRowDatosCliente[ "CodCliente" ] ) ;
			
			string sPersonaContacto ;
			if ( objDataRowDatosCliente[ "PersonaContacto" ] == System.DBNull.Value ) 
			{
				sPersonaContacto = "NULL" ;
			}
			else 
			{
				sPersonaContacto = objSQL.TratarCadena( objDataRowDatosCliente[ "PersonaContacto" ] ) ;
			}
			
			string sTelefono ;
			if ( objDataRowDatosCliente[ "Tfno" ] == System.DBNull.Value )
			{
				sTelefono = "NULL" ;
			}
			else
			{
				sTelefono = objSQL.TratarCadena( objDataRowDatosCliente[ "Tfno" ] ) ;
			}

			string sEmail ;
			if ( objDataRowDatosCliente[ "Email" ] == System.DBNull.Value )
			{
				sEmail = "NULL" ;
			}
			else
			{
				sEmail = objSQL.TratarCadena( objDataRowDatosCliente[ "Email" ] ) ;
			}
			
			// The action code is always 1 here, so this count only asks whether the client already
			// has its first action in this campaign.
			string sConsultaSQL = "select count(*) from Net14Acciones" +
				" where CodAccion = " +
				objSQL.TratarNumeroNonQuery( 1 ) + " and " +
				"CodCliente = " + objSQL.TratarNumeroNonQuery( iCodCliente ) + " and " +
				"CodCampanya = " + objSQL.TratarNumeroNonQuery( iCodCampanya ) ;
			
			string sConsultaSQL2 = "";
			
			// The insert runs only when the count is zero, so repeated calls create no duplicate.
			// An existing row keeps its current Resultado and is not reset to Pendiente.
			if ( objTransaccion.ExecuteInt( sConsultaSQL ) == 0 )
			{
				// A new action starts with Resultado set to the Pendiente enum name and Fecha set
				// to the current time.
				sConsultaSQL2 = 
					"INSERT INTO Net14Acciones(" +
					"CodAccion," +
					"CodCliente," +
					"CodCampanya," + 
					"Resultado," +
					"Fecha," + 
					"PersonaContacto," + 
					"Tfno," + 
					"Email" + 
					") VALUES (" + 
					objSQL.TratarNumeroNonQuery( 1 ) + "," + 
					objSQL.TratarNumeroNonQuery( iCodCliente ) + "," + 
					objSQL.TratarNumeroNonQuery( iCodCampanya ) + "," + 
					objSQL.TratarCadena( ResultadoAccion.Pendiente.ToString( ) ) + "," + 
					objSQL.TratarFecha( DateTime.Now ) + "," + 
					sPersonaContacto + "," + 
					sTelefono + "," + 
					sEmail + 
					")" ;
				objTransaccion.ExecuteNonQuery( sConsultaSQL2 ) ;
			}

			// The table is named "Accion", which is the table name TraspasoAccionCliente reads
			// from its DataSet.
			DataTable objDataTableAccion = new DataTable( "Accion" ) ;
			
			// The row is reloaded whether or not it was just inserted, so the caller always
			// receives the stored values.
			sConsultaSQL2 =	"SELECT * FROM Net14Acciones" +
				" WHERE " + objSQL.TratarNumero( "CodAccion" , 1 ) +
				" AND " + objSQL.TratarNumero( "CodCliente" , iCodCliente ) +
				" AND " + objSQL.TratarNumero( "CodCampanya" , iCodCampanya ) ;
			objTransaccion.CargarDataTable( objDataTableAccion , sConsultaSQL2 ) ;

			return objDataTableAccion ;
		}
		#endregion

		#region AccionEnCurso
		/// <summary>
		/// Pone una Accion y un Cliente de la Campaña en Estado En Curso
		/// </summary>
		/// <param name="iCodAccion">Codigo de la Accion</param>
		/// <param name="iCodCliente">Codigo del Cliente</param>
		/// <param name="iCodCampanya">Codigo de la Campaña</param>
		/// <param name="bd">Base de Datos</param>
		public static void AccionEnCurso( Int64 iCodAccion , Int64 iCodCliente , 
			Int64 iCodCampanya, BBDD bd )
		{
			string sConsultaSQL;
			SQL objSQL = bd.SQL ;
			// The action's Resultado is updated first and the client-campaign state second.
			// Neither update checks how many rows it affected, so keys that match nothing change
			// nothing.
			sConsultaSQL = 
				"UPDATE Net14Acciones SET " +
				"Resultado=" + 
				objSQL.TratarCadena( ResultadoAccion.EnCurso.ToString( ) ) + " WHERE " +
				objSQL.TratarNumero( "CodAccion" , iCodAccion ) + " AND " + 
				objSQL.TratarNumero( "CodCliente" , iCodCliente ) + " AND " + 
				objSQL.TratarNumero( "CodCampanya" , iCodCampanya );
			bd.ExecuteNonQuery( sConsultaSQL ) ;
			sConsultaSQL = "UPDATE Net14ClienteCampanya SET " +
				"EstadoClienteCampanya=" +
				objSQL.TratarCadena( EstadoClienteCampanya.EnCurso.ToString( ) ) + " WHERE " + 
				objSQL.TratarNumero( "CodCampanya" , iCodCampanya ) + " AND " + 
				objSQL.TratarNumero( "CodCliente" , iCodCliente );
			bd.ExecuteNonQuery( sConsultaSQL ) ;
		}
		#endregion AccionEnCurso

		#region TraspasoAccionCliente

		/// <summary>
		/// Genera un Cliente Nuevo a Partir de los DataSets de cliente y accion
		/// </summary>
		/// <param name="objDataSetDatos">DataSet de Cliente y Accion</param>
		/// <param name="bd">Base de Datos</param>
		public static void TraspasoAccionCliente( DataSet objDataSetDatos , BBDD bd )
		{
			// Both tables must hold at least one row; only row 0 of each is used.
			DataRow objDataRowCliente = objDataSetDatos.Tables[ "Cliente" ].Rows[0] ;
			DataRow objDataRowAccion = objDataSetDatos.Tables[ "Accion" ].Rows[0] ;

			SQL objSQL = bd.SQL ;

			string sConsultaSQL = "SELECT MAX(ClientesCodigo) FROM Net14ClientesCab" ;
			// The new header code is the current maximum plus one. For example, a maximum of 41
			// gives 42.
			Int64 iClientesCodigo = bd.ExecuteInt64( sConsultaSQL ) + 1;

			Int64 iCodClienteNet14 = Convert.ToInt64( objDataRowCliente[ "CodCliente" ] ) ;

			// The client's comment history for this campaign is stored in ClientesObservaciones at
			// the end of the insert.
			String sHistoricoComentarios = Net14Acciones.GetHistoricoComentarios( iCodClienteNet14 , 
				Convert.ToInt64( objDataRowAccion[ "CodCampanya" ] ) , true, bd ) ;

			DateTime objFechaHoy = DateTime.Now ;

			int iCodigPostal = 0 ;
			String sPais = String.Empty, sProvincia = String.Empty, sMunicipio =  String.Empty ;
			// The postal code is optional. When it is present, country, province and town come
			// from the first row of the lookup. Otherwise those three stay empty and the code is
			// written as 0.
			if ( objDataRowCliente[ "CP" ] != null && objDataRowCliente[ "CP" ] != System.DBNull.Value )
			{
				iCodigPostal = Convert.ToInt32( objDataRowCliente[ "CP" ] ) ;
				DataTable objDataTableProvincias = CPostale.GetPaisProvPob( iCodigPostal, bd ) ;
				if ( objDataTableProvincias.Rows.Count > 0 )
				{
					sPais = objDataTableProvincias.Rows[0][ "PaisNom" ].ToString( ) ; ;
					sProvincia = objDataTableProvincias.Rows[0][ "RegiDen" ].ToString( ) ; ;
					sMunicipio = objDataTableProvincias.Rows[0][ "CPosPob" ].ToString( ) ; 
				}
			}
			
			Int64 iClientesLinCodigo;
			
			sConsultaSQL = 
				"INSERT INTO Net14ClientesCab" + 
				"(ClientesCodigo, ClientesPerCont1,ClientesPerCont1Cargo,ClientesCIF,"+
				"ClientesNombreEmpresa,ClientesPais,ClientesProvincia,ClientesPoblacion,ClientesCodigoPostal,ClientesDireccion,"+
				"ClientesTelefono,ClientesFax,ClientesEmail,ClientesFechaInicio,ClientesFechaProxContacto,ClientesObservaciones"+
				") VALUES (" +
				objSQL.TratarNumero( iClientesCodigo ) + "," +
				objSQL.TratarCadena( objDataRowCliente[ "PersonaContacto" ] , 50 ) + "," + 
				objSQL.TratarCadena( objDataRowCliente[ "CargoPersonaContacto" ] , 50 ) + "," +
				objSQL.TratarCadena( objDataRowCliente[ "CIF" ] , 15 ) + "," +
				objSQL.TratarCadena( objDataRowCliente[ "RazonSocial" ] , 50 ) + "," +
				objSQL.TratarCadena( sPais, 50 ) + "," +
				objSQL.TratarCadena( sProvincia , 50 ) + "," +
				objSQL.TratarCadena( sMunicipio , 50 ) + "," +
				objSQL.TratarNumero( iCodigPostal.ToString( ) ) + "," +
				objSQL.TratarCadena( objDataRowCliente[ "Direccion" ] , 100 ) + "," +
				objSQL.TratarCadena( objDataRowCliente[ "Tfno" ] , 21 ) + "," + 
				objSQL.TratarCadena( objDataRowCliente[ "Fax" ] , 21 ) + "," ;

			// A blank or whitespace-only email is written as an unquoted null. A DBNull email also
			// ends up here, because Convert.ToString returns an empty string for DBNull.
			sConsultaSQL += (
				(
				String.IsNullOrEmpty(( Convert.ToString( objDataRowCliente[ "Email" ] ).Trim( ) ))
				) ? 	"null," :	objSQL.TratarCadena( objDataRowCliente[ "Email" ] , 50 ) + ",")  ;

			sConsultaSQL += objSQL.TratarFecha( objFechaHoy ) + "," +
				objSQL.TratarFecha( objFechaHoy ) + "," +
				objSQL.TratarCadena( sHistoricoComentarios ) + ")" ;

			bd.ExecuteNonQuery( sConsultaSQL ) ;

			// CodClienteAnt links the Net14 client to the new header code, so the header must be
			// inserted before this update.
			sConsultaSQL = "UPDATE Net14Clientes SET " +
				"CodClienteAnt= " + objSQL.TratarNumeroNonQuery( iClientesCodigo ) +
				" WHERE " + objSQL.TratarNumero( "CodCliente" , iCodClienteNet14 ) ;
												   
			bd.ExecuteNonQuery( sConsultaSQL ) ;

			sConsultaSQL = "SELECT MAX(ClientesLinCodigo) FROM Net14ClientesLin" ;
			// Line codes use the same maximum-plus-one rule as header codes, but over
			// Net14ClientesLin.
			iClientesLinCodigo = bd.ExecuteInt64( sConsultaSQL ) + 1;

			sConsultaSQL =	"INSERT INTO Net14ClientesLin" +
				"(ClientesLinCodigo,ClientesCodigo,UsuariosCodigo,ClientesLinFecha,ClientesLinDescripcion) VALUES (" +
				objSQL.TratarNumero( iClientesLinCodigo ) + "," +
				objSQL.TratarNumero( iClientesCodigo ) + "," +
				objSQL.TratarNumeroNonQuery( objDataRowAccion[ "CodUsuario" ] )+ "," +
				objSQL.TratarFecha( objDataRowAccion[ "Fecha" ] )+ "," +
				objSQL.TratarCadena( objDataRowAccion[ "Comentarios" ] ) + ")" ;

			bd.ExecuteNonQuery( sConsultaSQL ) ;
		}
		#endregion TraspasoAccionCliente
	}
}
