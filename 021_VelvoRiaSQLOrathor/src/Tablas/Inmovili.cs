/*
 * Reads single columns of the INMOVILI table for one InmCod value and lists the rows of one
 * company. Each lookup builds a one-column SELECT filtered through the two-argument TratarCadena
 * on InmCod and returns what ExecuteString yields. The repair group reads InmCtaRep, InmRepProm,
 * InmRepPre, InmRepPar and InmRepSub. The consumption group reads InmCtaCon, InmConProm,
 * InmConPre, InmConPar and InmConSub. Existe counts matching rows instead, and
 * CuentaExplotacionInmovilado returns codes and descriptions filtered by company and an optional
 * family range.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Funciones de acceso a la base de datos relativas a la tabla INMOVILI.
	///	@version 1.0 07/02/2000
	///	Histórico
	///	1.0 07-02-2000 Versión inicial
	///	
	/// </summary>
	public class Inmovili
	{

		public static bool Existe (string sCodigoInmovilizado, BBDD objBBDD)
		{
			string sQuery = "SELECT COUNT(*) FROM Inmovili WHERE" + 
				objBBDD.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			// ExecuteInt64 reads the COUNT(*). Any count above zero means the code exists,
			// including a count above one when the code repeats.
			if ( objBBDD.ExecuteInt64(sQuery) > 0)
				return true;
			else
				return false;	
		}

		/// <summary>
		/// The value returned for a code with no matching row is whatever ExecuteString gives for
		/// an empty result.
		/// </summary>
		public static string Descripcion (string sCodigoInmovilizado, BBDD objBBDD)
		{
			string sQuery = "SELECT InmDes FROM Inmovili WHERE" + 
								objBBDD.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objBBDD.ExecuteString(sQuery);
		}

		public static string Empresa (string sCodigoInmovilizado, BBDD objBBDD)
		{
			string sQuery = "SELECT InmEmpCod FROM Inmovili WHERE" + 
				objBBDD.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objBBDD.ExecuteString(sQuery);
		}

		/// <summary>
		/// The five repair methods differ only in the column they read, so a change to the filter
		/// has to be repeated in each of them.
		/// </summary>
		public static string CuentaReparaciones( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmCtaRep FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);
		}

		public static string PromocionReparaciones( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmRepProm FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);

		}

		public static string PresupuestoReparaciones( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmRepPre FROM Inmovili WHERE"  + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);

		}

		public static string PartidaReparaciones (string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmRepPar FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);

		}

		public static string SubpartidaReparaciones( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmRepSub FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);
		}



		/// <summary>
		/// The five consumption methods follow the same pattern as the repair group and need the
		/// same care when the filter changes.
		/// </summary>
		public static string CuentaConsumos( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmCtaCon FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);
		}

		public static string PromocionConsumos( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmConProm FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);

		}

		public static string PresupuestoConsumos( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmConPre FROM Inmovili WHERE"  + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);

		}

		public static string PartidaConsumos(string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmConPar FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);

		}

		public static string SubpartidaConsumos( string sCodigoInmovilizado, BBDD objTransaccion)
		{
			string sQuery = "SELECT InmConSub FROM Inmovili WHERE" + 
				objTransaccion.SQL.TratarCadena( "InmCod", sCodigoInmovilizado );
			return objTransaccion.ExecuteString(sQuery);
		}

		/// <summary>
		/// Devuelve un datatable con todo aquello que falta en la cuenta de explotación.
		/// </summary>
		/// <param name="sEmpresa">Código de la empresa a la que van relacionados los inmovilizados</param>
		/// <param name="sFamiliaDesde">Código de la familia límite inferior</param>
		/// <param name="sFamiliaHasta">Código de la familia límite superior</param>
		/// <param name="objBBDD">Instancia de la BBDD que contiene la transacción</param>
		/// <returns></returns>
		public static DataTable CuentaExplotacionInmovilado (string sEmpresa, string sFamiliaDesde,
															string sFamiliaHasta, BBDD objBBDD)
		{
			// Only the company filter is always applied. Each family bound is added only when
			// given and acts as an inclusive limit on INFAMIMOCO.
			string sQuery = "SELECT INMCOD, INMDES FROM INMOVILI WHERE" +
							objBBDD.SQL.TratarCadena( "INMEMPCOD", sEmpresa );
			// A bound that is empty or only spaces is skipped, so passing "" for both bounds lists
			// every row of the company. A null bound throws at Trim.
			if ( ! sFamiliaDesde.Trim().Equals(string.Empty))
			{
				sQuery += " AND INFAMIMOCO >= " + objBBDD.SQL.TratarCadena( sFamiliaDesde );
			}
			if ( ! sFamiliaHasta.Trim().Equals(string.Empty))
			{
				sQuery += " AND INFAMIMOCO <= " + objBBDD.SQL.TratarCadena( sFamiliaHasta );
			}

			// The ORDER BY is appended after both optional conditions, so the rows always come
			// back sorted by INMCOD.
			sQuery += " ORDER BY INMCOD ";

			DataTable dtCuentaExplotacion = new DataTable();

			// The DataTable is created here without a table name and filled directly from the
			// query.
			objBBDD.CargarDataTable( dtCuentaExplotacion, sQuery );

			return dtCuentaExplotacion;
		}
	}

}
