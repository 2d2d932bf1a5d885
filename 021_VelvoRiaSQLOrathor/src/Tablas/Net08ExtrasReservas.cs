/*
 * Creates the table that records which extras were taken on each reservation, with quantity,
 * price, amount and a flag. Construir runs the single CREATE TABLE through the given connection.
 * It logs any failure and rethrows it.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	#region Documentación

	//==========================================================
	//																		
	//				CLASE:  Net08ExtrasReservas									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 21/05/2007							
	//																		
	//==========================================================

	#endregion

	#region Funciones

	public class Net08ExtrasReservas
	{
		public static void Construir( BBDD objTransaccion )
		{
			SQL objSQL = objTransaccion.SQL;

			try
			{
				// The key is the reservation's three columns plus the extra code, so each extra
				// appears once per reservation. The foreign key needs RESERVAS to exist with that
				// three-column key, and ENESCRITURA only accepts 'S' or 'N'.
				string[] sQueries = {
			   "CREATE TABLE NET08EXTRASRESERVAS (" +
					 "EMIBCOD CHAR(10), " +
					 "RENRO NUMBER(10), " +
					 "REREN NUMBER(3), " +
					 "CODIGOEXTRA NUMBER(5), " +
					 "CANTIDAD NUMBER(9,3), " +
					 "PRECIO NUMBER(17,6), " +
					 "IMPORTE NUMBER(18,2), " +
					 "ENESCRITURA CHAR(1), " +
					 "CONSTRAINT PKNET08EXTRASRESERVAS PRIMARY KEY (EMIBCOD,RENRO,REREN,CODIGOEXTRA), " +
					 "CONSTRAINT FKNET08EXTRASRESERVAS_RESERVAS FOREIGN KEY (EMIBCOD,RENRO,REREN) REFERENCES RESERVAS (EMIBCOD,RENRO,REREN), " +
					 "CONSTRAINT CKEnEscritura CHECK(ENESCRITURA in ('S','N'))" +
					 ")"
				};

				foreach (string sQuery in sQueries)
				{
					objTransaccion.ExecuteNonQuery ( sQuery );
				}
			}
			catch (Exception  objException)
			{
				// This log entry does not include the query text, only the table name.
				Log.LogException ( objException, new string[] {"Error al modificar Net08ExtrasReservas"} );
				throw objException;
			}
		}

	} // FIN class Net08ExtrasReservas


	#endregion

} // FIN namespace VelvoRia.SQLOrathor.Tablas
