/*
 * Manages the DESCOMP table: schema upgrades that add or resize columns, writes of subcontracting
 * quantities, amounts and flags for one row, and lookups of its codes. Schema steps pick their SQL
 * by the database engine the BBDD object reports, then run each statement in sequence and log and
 * rethrow on the first failure. Every update and most lookups for a work filter by works code,
 * chapter code, row code and the budget code that ObraPres.PresuProduccion returns for that work.
 * Work is done on the caller's BBDD, which supplies the SQL helper objects and runs each query.
 */
using System;
using System.Collections;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public partial class Descomp
	{
		/// <summary>
		/// Adds the three partidas-subcontracting columns and then sets each to zero, with a type
		/// chosen per engine. The three ALTERs must run before the three UPDATEs, because the
		/// UPDATEs name columns that exist only after the ADD. The UPDATEs give rows that existed
		/// before the ADD a zero instead of an empty value. The order is fixed, and the first
		/// failing statement stops the rest.
		/// </summary>
		public static void Construir1( BBDD objTransaccion )
		{
			// Left empty until a branch matches. If the engine is neither Access, one of the three
			// Oracle kinds nor SQL Server, all six strings stay empty and the six calls below
			// still run with empty text.
			string strCadenaEjecucion		= "";
			string strCadena1				= "";
			string strCadena2				= "";
			string strCadena3				= "";
			string strCadena4				= "";
			string strCadena5				= "";		
			try
			{ 
				if ( objTransaccion.IsAccess() )
				{
					strCadenaEjecucion	= "ALTER TABLE DESCOMP ADD DSSUniPA DOUBLE";
					strCadena1			= "ALTER TABLE DESCOMP ADD DSSImpPA DOUBLE";
					strCadena2			= "ALTER TABLE DESCOMP ADD DSSubtPA BYTE";
					strCadena3			= "UPDATE DESCOMP SET DSSubtPA = 0" ;
					strCadena4			= "UPDATE DESCOMP SET DSSImpPA = 0" ;
					strCadena5			= "UPDATE DESCOMP SET DSSUniPA = 0" ;
				}
				else if ( objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB() )
				{
					// The Oracle precision and scale pairs, (11,3) for units, (17,6) for amounts
					// and (1,0) for the flag, match the NUMERIC sizes used for SQL Server below.
					strCadenaEjecucion  = "ALTER TABLE DESCOMP ADD DSSUniPA NUMBER(11,3)";   
					strCadena1 			= "ALTER TABLE DESCOMP ADD DSSImpPA NUMBER(17,6)";   
					strCadena2			= "ALTER TABLE DESCOMP ADD DSSubtPA NUMBER(1,0)";   
					strCadena3			= "UPDATE DESCOMP SET DSSubtPA = 0" ;
					strCadena4 			= "UPDATE DESCOMP SET DSSImpPA = 0" ;
					strCadena5			= "UPDATE DESCOMP SET DSSUniPA = 0" ;
				}
				else if ( objTransaccion.IsSqlServer() )
				{
					strCadenaEjecucion	= "ALTER TABLE DESCOMP ADD DSSUniPA NUMERIC(11,3)";
					strCadena1 			= "ALTER TABLE DESCOMP ADD DSSImpPA NUMERIC(17,6)";
					strCadena2 			= "ALTER TABLE DESCOMP ADD DSSubtPA NUMERIC(1,0)" ;
					strCadena3 			= "UPDATE DESCOMP SET DSSubtPA = 0" ;
					strCadena4 			= "UPDATE DESCOMP SET DSSImpPA = 0" ;       
					strCadena5			= "UPDATE DESCOMP SET DSSUniPA = 0" ;
				}
				// Runs the statements strictly in order: unit, amount and flag columns are added,
				// then the flag, amount and unit columns are zeroed.
				objTransaccion.ExecuteNonQuery( strCadenaEjecucion );
				objTransaccion.ExecuteNonQuery( strCadena1 );
				objTransaccion.ExecuteNonQuery( strCadena2 );
				objTransaccion.ExecuteNonQuery( strCadena3 ); 
				objTransaccion.ExecuteNonQuery( strCadena4 );
				objTransaccion.ExecuteNonQuery( strCadena5 );       
			}
			catch ( Exception exc )
			{		
				// Logs with a fixed message, then rethrows so the caller sees the failure and can
				// handle its transaction.
				Log.LogException ( exc , "Error al modificar la tabla DESCOMP" );         
				throw exc;
			}
		}

		/// <summary>
		/// Widens the PARDESUNI, PARDESCOST and PARDESVENT columns with MODIFY and NUMBER types.
		/// Unlike Construir1 it does not branch by engine, so the same three statements go to
		/// whatever database the BBDD object points at.
		/// </summary>
		public static void Construir2( BBDD objTransaccion )
		{
			SQL objSQL	= objTransaccion.SQL;
			try
			{
				string[] strCadenas = {
										  "ALTER TABLE DESCOMP MODIFY PARDESUNI NUMBER(14,6)",
										  "ALTER TABLE DESCOMP MODIFY PARDESCOST NUMBER(20,6)",
										  "ALTER TABLE DESCOMP MODIFY PARDESVENT NUMBER(20,6)"
									  };
				// Runs the statements in array order. An exception on one skips the ones after it
				// and goes to the catch below.
				foreach ( string strCadena in strCadenas )
				{
					objTransaccion.ExecuteNonQuery( strCadena );
				}
			}
			catch ( Exception exc )
			{
				Log.LogException ( exc , "Error al modificar la tabla DESCOMP" );         
				throw exc;
			}
		}

		/// <summary>
		/// Adds the single DSSCAP column as CHAR(1). Unlike Construir1, it runs no follow-up
		/// UPDATE, so rows that existed before get no value set here.
		/// </summary>
		public static void Construir3( BBDD objBBDD )
		{
			SQL objSQL	= objBBDD.SQL;
			
			try
			{
				string[] strCadenas = 
								{
									"ALTER TABLE DESCOMP ADD DSSCAP CHAR(1)"
								};
				foreach ( string strCadena in strCadenas )
				{
					objBBDD.ExecuteNonQuery( strCadena );
				}
			}
			catch ( Exception exc )
			{
				Log.LogException ( exc , "Error al crear/actualizar la tabla Descomp" );         
				throw exc;
			}
		}

		/// <summary>
		/// Modifica el parte de subcontrataciones
		/// </summary>
		/// <param name="sCodigoObra"></param> Código de la obra
		/// <param name="sCodigoCapitulo"></param> Código del capítulo
		/// <param name="sCodigoDescompuesto"></param> Código del descompuesto
		/// <param name="decUnidadesContratadas"></param> Unidades contratadas
		/// <param name="decUnidadesPendientesEjecucion"></param> Unidades pendientes de ejecutar
		/// <param name="decPrecioPrevistoProyecto"></param> Precio que está en el proyecto
		/// <param name="decPrecioVenta"></param> Precio de venta. El decenario lo tiene que calcular previamente el programador
		/// <param name="decUnidadesSubcontratadasManoObra"></param> Número de unidades subcontratadas de mano de obra
		/// <param name="decUnidadesSubcontratadasMaterial"></param> Número de unidades subcontratadas de material
		/// <param name="decUnidadesSubcontratadasMaquinaria"></param> Número de unidades subcontratadas de maquinaria
		/// <param name="decUnidadesSubcontratadasPartidas"></param> Número de unidades subcontratadas de partidas alzadas
		/// <param name="decUnidadesSubcontratadasTotales"></param> Total de unidades subcontratadas
		/// <param name="decImporteSubcontratadoManoObra"></param> Importe subcontratado de mano de obra
		/// <param name="decImporteSubcontratadoMaterial"></param> Importe subcontratado de material
		/// <param name="decImporteSubcontratadoMaquinaria"></param> Importe subcontratado de maquinaria
		/// <param name="decImporteSubcontratadoPartidas"></param> Importe subcontratado de partidas alzadas
		/// <param name="decImporteSubcontratadoTotal"></param> Importe subcontratado total
		/// <param name="iSubcontratadoManoObra"></param> Indica si está subcontratada la mano de obra
		/// <param name="iSubcontratadoMaterial"></param> Indica si está subcontratado el material
		/// <param name="iSubcontratadoMaquinaria"></param> Indica si está subcontratada la maquinaria
		/// <param name="iSubcontratadoPartidas"></param> Indica si está subcontratadas las partidas alzadas
		/// <param name="iSubcontratadoTotal"></param> Indica si está subcontratado el total
		/// <param name="sDescripcion"></param> Descripcion
		/// <param name="objTransaccion"></param> Transacción
		/// <returns></returns>
		public static long UpdateParteSubcontratas ( 
													 string sCodigoObra , 
													 string sCodigoCapitulo , 
													 string sCodigoDescompuesto , 
													 decimal decUnidadesContratadas , 
													 decimal decUnidadesPendientesEjecucion , 
													 decimal decPrecioPrevistoProyecto , 
													 decimal decPrecioVenta , 
													 decimal decUnidadesSubcontratadasManoObra , 
													 decimal decUnidadesSubcontratadasMaterial , 
													 decimal decUnidadesSubcontratadasMaquinaria , 
													 decimal decUnidadesSubcontratadasPartidas , 
													 decimal decUnidadesSubcontratadasTotales , 
													 decimal decImporteSubcontratadoManoObra , 
													 decimal decImporteSubcontratadoMaterial , 
													 decimal decImporteSubcontratadoMaquinaria , 
													 decimal decImporteSubcontratadoPartidas , 
													 decimal decImporteSubcontratadoTotal , 
													 long iSubcontratadoManoObra , 
													 long iSubcontratadoMaterial , 
													 long iSubcontratadoMaquinaria , 
													 long iSubcontratadoPartidas , 
													 long iSubcontratadoTotal , 
													 string sDescripcion , 
													 BBDD objTransaccion )
		{
			// Kept outside the try so the catch can log it. If the failure happens while the query
			// is being built, for example in PresuProduccion or a Tratar call, the log shows an
			// empty query.
			string strQuery	= "";
			SQL	objSQL		= null;
			long lResultado;

			try
			{
				objSQL		= objTransaccion.SQL;
				// Overwrites all nineteen value columns of the matching row in one statement.
				// Parameters are bound by column name, so the SET order (machinery before labour
				// and material) does not have to follow the parameter order. decPrecioVenta goes
				// to DSPv3 as given, with no rounding here.
				strQuery	= 
					"UPDATE Descomp SET " + 
					"DSUniCon =" + objSQL.TratarNumeroNonQuery (decUnidadesContratadas) +
					", DSUniPenEj =" + objSQL.TratarNumeroNonQuery (decUnidadesPendientesEjecucion) +
					", DSPrePPro =" + objSQL.TratarNumeroNonQuery (decPrecioPrevistoProyecto) + 
					", DSPv3 =" + objSQL.TratarNumeroNonQuery (decPrecioVenta) +
					", DSSUniMaq =" + objSQL.TratarNumeroNonQuery (decUnidadesSubcontratadasMaquinaria) + 
					", DSSUniMO =" + objSQL.TratarNumeroNonQuery (decUnidadesSubcontratadasManoObra) +
					", DSSUniMT =" + objSQL.TratarNumeroNonQuery (decUnidadesSubcontratadasMaterial) + 
					", DSSUniPA =" + objSQL.TratarNumeroNonQuery (decUnidadesSubcontratadasPartidas) +
					", DSSUniTot =" + objSQL.TratarNumeroNonQuery (decUnidadesSubcontratadasTotales) + 
					", DSSImpMaq =" + objSQL.TratarNumeroNonQuery (decImporteSubcontratadoMaquinaria) +
					", DSSImpMT =" + objSQL.TratarNumeroNonQuery (decImporteSubcontratadoMaterial) + 
					", DSSImpMO =" + objSQL.TratarNumeroNonQuery (decImporteSubcontratadoManoObra) +
					", DSSImpPA =" + objSQL.TratarNumeroNonQuery (decImporteSubcontratadoPartidas) + 
					", DSSImpTot =" + objSQL.TratarNumeroNonQuery (decImporteSubcontratadoTotal) +
					", DSSubtMO =" + objSQL.TratarNumeroNonQuery (iSubcontratadoManoObra) + 
					", DSSubtMT =" + objSQL.TratarNumeroNonQuery (iSubcontratadoMaterial) +
					", DSSubtMQ =" + objSQL.TratarNumeroNonQuery (iSubcontratadoMaquinaria) + 
					", DSSubtPA =" + objSQL.TratarNumeroNonQuery (iSubcontratadoPartidas) +
					", DSSubtTot =" + objSQL.TratarNumeroNonQuery (iSubcontratadoTotal) +
					"WHERE" +
					objSQL.TratarCadena ("ObrCod" , sCodigoObra) +
					"AND" + objSQL.TratarCadena ("TPreCod" , ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
					"AND" + objSQL.TratarCadena ("CapCod" , sCodigoCapitulo) +
					"AND" + objSQL.TratarCadena ("ParDesCod" , sCodigoDescompuesto);

				// The value returned is whatever ExecuteNonQuery reports for the UPDATE. A zero
				// means no row matched the four keys.
				lResultado = objTransaccion.ExecuteNonQuery (strQuery);
			}
			catch ( Exception exc )
			{
				// Logs the full query text with the exception before rethrowing, so the failing
				// statement can be reproduced. The return below is reached only after a successful
				// execute, because this catch always rethrows.
				Log.LogException (exc , "Parámetros extra: Query = " + strQuery);
				throw exc;
			}
			return lResultado;
		}

		/// <summary>
		/// Sets the labour flag DSSubtMO to 1 on the row matched by works, budget, chapter and row
		/// code, and leaves every other column as it is. Its return is the value from ExecuteInt64
		/// for that UPDATE. The other Marcar and Desmarcar methods below differ only in which flag
		/// column they set and whether they write 1 or 0.
		/// </summary>
		public static long MarcarManoObra ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			// The literal " WHERE" carries a leading space, but it and each "AND" are joined
			// directly to the TratarCadena fragments with no space added in this method.
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtMO =" + objSQL.TratarNumeroNonQuery ( 1 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Clears the labour flag by writing 0, using the same four-key match as MarcarManoObra.
		/// </summary>
		public static long DesmarcarManoObra ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtMO =" + objSQL.TratarNumeroNonQuery ( 0 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Sets the material flag DSSubtMT to 1 for the matched row.
		/// </summary>
		public static long MarcarMaterial ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtMT =" + objSQL.TratarNumeroNonQuery ( 1 ) + 
									" WHERE" + 
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra , objTransaccion) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );

			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Writes 0 to the material flag DSSubtMT for the matched row.
		/// </summary>
		public static long DesmarcarMaterial ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtMT =" + objSQL.TratarNumeroNonQuery ( 0 ) + 
									" WHERE" + 
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra , objTransaccion) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );

			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Sets the machinery flag DSSubtMQ to 1 for the matched row.
		/// </summary>
		public static long MarcarMaquinaria ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtMQ =" + objSQL.TratarNumeroNonQuery ( 1 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Writes 0 to the machinery flag DSSubtMQ for the matched row.
		/// </summary>
		public static long DesmarcarMaquinaria ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtMQ =" + objSQL.TratarNumeroNonQuery ( 0 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Sets the partidas flag DSSubtPA to 1 for the matched row. DSSubtPA is one of the columns
		/// that Construir1 adds.
		/// </summary>
		public static long MarcarPartida ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtPA =" + objSQL.TratarNumeroNonQuery ( 1 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Writes 0 to the partidas flag DSSubtPA for the matched row.
		/// </summary>
		public static long DesmarcarPartida ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtPA =" + objSQL.TratarNumeroNonQuery ( 0 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Sets the total flag DSSubtTot to 1 for the matched row.
		/// </summary>
		public static long MarcarTotal ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtTot =" + objSQL.TratarNumeroNonQuery ( 1 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery );
		}

		/// <summary>
		/// Writes 0 to the total flag DSSubtTot for the matched row.
		/// </summary>
		public static long DesmarcarTotal ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto, BBDD objTransaccion )
		{
			SQL	objSQL		= objTransaccion.SQL;
			string strQuery		=  "UPDATE Descomp SET "+
									"DSSubtTot =" + objSQL.TratarNumeroNonQuery ( 0 ) + 
									" WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion ( sCodigoObra , objTransaccion ) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objSQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			return objTransaccion.ExecuteInt64( strQuery ); 
		}

		/// <summary>
		/// Checks for the row code across the whole table, with no works, chapter or budget filter.
		/// It is true if any work anywhere has a row with this code.
		/// </summary>
		public static bool Existe ( string sCodigoDescompuesto , BBDD objBBDD )
		{
			string strQuery		= "SELECT COUNT(*) FROM Descomp WHERE" +
									objBBDD.SQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );

			if ( objBBDD.ExecuteInt64( strQuery ) > 0 ) 
				return true;
			return false; 
		}

		/// <summary>
		/// Scoped version that counts matches only within the given work's budget from
		/// PresuProduccion and the given chapter. Any count above zero gives true.
		/// </summary>
		public static bool Existe ( string sCodigoObra , string sCodigoCapitulo , string sCodigoDescompuesto , BBDD objBBDD )
		{
			string strQuery		= "SELECT COUNT(*) FROM Descomp WHERE" +
									objBBDD.SQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objBBDD.SQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra , objBBDD) ) +
									"AND" + objBBDD.SQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
									"AND" + objBBDD.SQL.TratarCadena ( "ParDesCod" , sCodigoDescompuesto );
			if ( objBBDD.ExecuteInt64( strQuery ) > 0 ) 
				return true;
			return false;
		}

		/// <summary>
		/// Indica si existe algún total a marcar para la obra/capítulo pasados
		/// </summary>
		/// <param name="sCodigoObra"></param> Código de la obra
		/// <param name="sCodigoCapitulo"></param> Código del capítulo
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static bool ExisteAlgunDescompuestoMarcado ( string sCodigoObra , string sCodigoCapitulo, BBDD objBBDD )
		{
			// A row counts when any one of the five flag columns passes the NoNuloNumerico test.
			// The OR terms sit inside parentheses so they combine as a whole with the three AND
			// key filters.
			SQL objSQL			= objBBDD.SQL;
			string strQuery		= "SELECT COUNT(*) FROM Descomp WHERE" +
				objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
				"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra , objBBDD) ) +
				"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo ) +
				"AND (" + objSQL.NoNuloNumerico ( "DSSubtMO" ) +
				"OR" + objSQL.NoNuloNumerico ( "DSSubtMT" ) +
				"OR" + objSQL.NoNuloNumerico ( "DSSubtMQ" ) +
				"OR" + objSQL.NoNuloNumerico ( "DSSubtPA" ) +
				"OR" + objSQL.NoNuloNumerico ( "DSSubtTOT" ) + ")";

			return objBBDD.ExecuteInt64( strQuery ) > 0;
		}

		/// <summary>
		/// Descompuestos de un capítulo de una obra
		/// </summary>
		/// <param name="sObraIN"></param> Código de la obra
		/// <param name="sCapituloIN"></param> Código del capítulo
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static DataTable DescompCapitulo( string sObraIN , string sCapituloIN, BBDD objBBDD )
		{
			// Quotes the works and chapter codes inline after EscaparCadena doubles any single
			// quotes in them. It returns one row per distinct ObrCod, CapCod and ParDesCod
			// combination, and an empty table when the chapter has no rows.
			DataTable objDatatable	= new DataTable ();
			string strQuery			= "SELECT DISTINCT ObrCod, CapCod, ParDesCod " +
									  " FROM Descomp WHERE ObrCod ='" + EscaparCadena ( sObraIN ) + "' AND CapCod = '" + EscaparCadena ( sCapituloIN ) +
									  "' AND TPreCod = '" + ObraPres.PresuProduccion ( sObraIN , objBBDD ) + "'";
			objBBDD.CargarDataTable ( objDatatable , strQuery );
			return objDatatable;
		}

		/// <summary>
		/// Muestra todos los descompuestos que tiene un capítulo
		/// </summary>
		/// <param name="sCodigoObra"></param>
		/// <param name="sCapituloIN"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static DataTable DescompTiposObra ( string sCodigoObra , string sCapituloIN, BBDD objBBDD )
		{
			// Escapes both codes once up front, because they are pasted into four separate
			// subqueries below.
			DataTable objDatatable	= new DataTable ();
			string strObra			= EscaparCadena ( sCodigoObra );
			string strCapitulo		= EscaparCadena ( sCapituloIN );
			// Builds a list that pairs every type (MAO, MAT, MAQ, SUB) with a fixed 'Sin
			// Descompuesto' placeholder from dual and with each distinct row code of the chapter.
			// UNION removes duplicate pairs. For example, a chapter with codes A and B gives 4
			// placeholder rows plus 2 times 4 code rows, which is 12 rows. ORDER BY 1 sorts only
			// by the Descomp text, so the placeholders fall among the codes by string order.
			string strQuery			= "select Descomp, Tipo from ( " +
									  "SELECT 'Sin Descompuesto' AS Descomp, 'MAO' AS Tipo from dual union  " +
									  "SELECT 'Sin Descompuesto' AS Descomp, 'MAT' AS Tipo from dual union  " +
									  "SELECT 'Sin Descompuesto' AS Descomp, 'MAQ' AS Tipo from dual union  " +
									  "SELECT 'Sin Descompuesto' AS Descomp, 'SUB' AS Tipo from dual union  " +
									  "SELECT distinct ParDesCod as Descomp, 'MAO' as Tipo FROM Descomp WHERE ObrCod ='" + strObra + "' AND CapCod = '" + strCapitulo + 
									  "' AND TPreCod = '" + ObraPres.PresuProduccion ( sCodigoObra , objBBDD ) + "' " +
									  "UNION  " +
									  "SELECT distinct ParDesCod as Descomp, 'MAT' as Tipo FROM Descomp WHERE ObrCod ='" + strObra + "' AND CapCod = '" + strCapitulo +
									  "' AND TPreCod = '" + ObraPres.PresuProduccion ( sCodigoObra , objBBDD ) + "' " +
									  "UNION  " +
									  "SELECT distinct ParDesCod as Descomp, 'MAQ' as Tipo FROM Descomp WHERE ObrCod ='" + strObra + "' AND CapCod = '" + strCapitulo +
									  "' AND TPreCod = '" + ObraPres.PresuProduccion ( sCodigoObra , objBBDD ) + "' " +
									  "UNION  " +
									  "SELECT distinct ParDesCod as Descomp, 'SUB' as Tipo FROM Descomp WHERE ObrCod ='" + strObra + "' AND CapCod = '" + strCapitulo + 
									  "' AND TPreCod = '" + ObraPres.PresuProduccion ( sCodigoObra , objBBDD ) + "') " +
									  " order by 1";
			objBBDD.CargarDataTable ( objDatatable , strQuery );
			return objDatatable;
		}

		/// <summary>
		/// Coge todos los descompuestos que tiene un capítulo y los devuelve numa array list
		/// </summary>
		/// <param name="sCodigoObra"></param>
		/// <param name="sCodigoCapitulo"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static ArrayList DescompuestosDeUnCapitulo ( string sCodigoObra , string sCodigoCapitulo, BBDD objBBDD )
		{
			ArrayList alDescompuestos	= new ArrayList ();
			SQL objSQL					= objBBDD.SQL;
			DataTable objDataTable		= new DataTable ();
			// DISTINCT means a code that appears in several rows of the chapter is listed once.
			string strQuery				= "SELECT DISTINCT ParDesCod FROM Descomp WHERE" +
											objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
											"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra , objBBDD) ) +
											"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo );

			objBBDD.CargarDataTable ( objDataTable , strQuery );
			// Each code is stored as a string. Convert.ToString turns a database null into an
			// empty string, and an empty result gives an empty list rather than null.
			foreach ( DataRow drDesc in objDataTable.Rows )
			{
				alDescompuestos.Add( Convert.ToString ( drDesc ["ParDesCod"] ) );
			}
			return alDescompuestos;
		}
		/// <summary>
		/// Coge el primer descompuestos que tiene un capítulo
		/// </summary>
		/// <param name="sCodigoObra"></param>
		/// <param name="sCodigoCapitulo"></param>
		/// <param name="objBBDD"></param>
		/// <returns></returns>
		public static String PrimerDescompuestoDeUnCapitulo ( string sCodigoObra , string sCodigoCapitulo , BBDD objBBDD )
		{
			SQL objSQL			= objBBDD.SQL;
			// Has no ORDER BY, so the code returned as "first" depends on the row order the
			// database hands back. The choice among several rows is left to ExecuteString.
			string strQuery		= "SELECT ParDesCod FROM Descomp WHERE" +
									objSQL.TratarCadena ( "ObrCod" , sCodigoObra ) +
									"AND" + objSQL.TratarCadena ( "TPreCod" , ObraPres.PresuProduccion( sCodigoObra , objBBDD) ) +
									"AND" + objSQL.TratarCadena ( "CapCod" , sCodigoCapitulo );
			return objBBDD.ExecuteString( strQuery );
		}

		/// <summary>
		/// Adds the labour, machinery and material measurement values for one row code and date.
		/// Each part is a separate call with the same arguments, so this runs three independent
		/// lookups.
		/// </summary>
		public static decimal ValorMedicion( string sObraIN , string sCapituloIN, string sDescompIN, DateTime objDateTimeMed, BBDD objBBDD )
		{			
			return ValorMedicionMO ( sObraIN , sCapituloIN, sDescompIN, objDateTimeMed, objBBDD ) +
					ValorMedicionMAQ ( sObraIN , sCapituloIN, sDescompIN, objDateTimeMed, objBBDD ) +
					ValorMedicionMAT ( sObraIN , sCapituloIN, sDescompIN, objDateTimeMed, objBBDD );
		}

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal. For
		/// example, d'a becomes d''a. A null input returns null, which string concatenation then
		/// treats as empty, so the literal becomes ''.
		/// </summary>
		private static string EscaparCadena ( string sValor )
		{
			return sValor == null ? null : sValor.Replace ( "'" , "''" );
		}

	}
}
