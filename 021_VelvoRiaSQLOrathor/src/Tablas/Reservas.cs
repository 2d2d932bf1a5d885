/*
 * Static helpers that read and change the RESERVAS table and its related tables through a Zalvovex
 * database accessor supplied by the caller. They fall into schema changes (Construir1 to
 * Construir3), existence checks, single-value lookups, document renumbering and annulment, a
 * full-row insert, null backfill, bank-data updates and cancellation. Every method builds SQL text
 * by joining fragments from the accessor's SQL helper and runs it on that same accessor, so any
 * transaction belongs to the caller. The class keeps no state between calls. Construir1 and
 * Construir3 add columns that InsertReservas and UpdateReservasFaseII/IV write, so those schema
 * steps must already be applied before the writes can succeed.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Holds only static members. Each call depends solely on its arguments and the database it is
	/// given.
	/// </summary>
	public class Reservas
	{
		/// <summary>
		/// Adds the ReGruVen column to RESERVAS and links it to GRUPOSV_.CoGruCod in a single
		/// statement. A second run fails because the column already exists; that error is logged
		/// and then rethrown to the caller.
		/// </summary>
		public static void Construir1(Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			SQL objSQL = objTransaccion.SQL; 	

			try
			{
				// After this statement, every non-null ReGruVen must match an existing GRUPOSV_
				// CoGruCod. InsertReservas writes sCodGrupo into this column, so a group code
				// missing from GRUPOSV_ makes that insert fail.
				string [] sSql = {"ALTER TABLE RESERVAS ADD ReGruVen Char(6) ADD CONSTRAINT FKReservasGruposVendedores FOREIGN KEY (ReGruVen) REFERENCES GRUPOSV_ (CoGruCod)"};
				foreach ( string sQuery in sSql )
				{
					// Statements run one at a time on the caller's accessor. If one fails, the
					// loop stops and the later statements never run.
					objTransaccion.ExecuteNonQuery ( sQuery );
				}
			}
			catch (Exception Ex)
			{
				// The failure is logged under a fixed message and then rethrown, so the caller
				// still receives the exception.
				Log.LogException (Ex, "Error al modificar Reservas");
				throw (Ex);
			}
		}

		/// <summary>
		/// Adds the CODIGOTERMINACION column, which holds up to five digits (at most 99999).
		/// InsertReservas does not list this column, so rows it inserts leave CODIGOTERMINACION
		/// unset.
		/// </summary>
		public static void Construir2(Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			SQL objSQL = objTransaccion.SQL; 	

			try
			{
				string [] sSql = {"ALTER TABLE RESERVAS ADD CODIGOTERMINACION NUMBER(5)"};                                     

				foreach ( string sQuery in sSql )
				{
					objTransaccion.ExecuteNonQuery ( sQuery );
				}
			}
			catch (Exception Ex)
			{
				Log.LogException (Ex, "Error al modificar Reservas");
				throw (Ex);
			}
		}
		/// <summary>
		/// Widens the three account columns (REF2CTA, REF4CTA, REALCTA) to 20 characters. For each
		/// of the REF2, REF4 and REAL prefixes it also adds a 2, 2 and 11 character trio, which for
		/// REF2 and REF4 are the columns UpdateReservasFaseII/IV fill from sIbanPais, sIbanDC and
		/// sBic. It then fills existing rows so none of them are left with nulls there.
		/// </summary>
		public static void Construir3(Zalvovex.BasesDatos.BBDD objBBDD) 
		{
			SQL objSQL = objBBDD.SQL; 	
			try 
			{
				// Order matters here: every ALTER must run before the UPDATE statements that name
				// the new columns. The new columns get a single blank in every row. The bank-code
				// columns are only blanked where they are still null, so existing bank codes are
				// kept.
				string[] sSql ={"ALTER TABLE RESERVAS MODIFY REF2CTA CHAR(20)",
                                "ALTER TABLE RESERVAS ADD REF2IBPA CHAR(2)",
                                "ALTER TABLE RESERVAS ADD REF2IBDC CHAR(2)",
                                "ALTER TABLE RESERVAS ADD REF2BIC CHAR(11)",
                                "ALTER TABLE RESERVAS MODIFY REF4CTA CHAR(20)",
                                "ALTER TABLE RESERVAS ADD REF4IBPA CHAR(2)",
                                "ALTER TABLE RESERVAS ADD REF4IBDC CHAR(2)",
                                "ALTER TABLE RESERVAS ADD REF4BIC CHAR(11)",
                                "ALTER TABLE RESERVAS MODIFY REALCTA CHAR(20)",
                                "ALTER TABLE RESERVAS ADD REALIBPA CHAR(2)",
                                "ALTER TABLE RESERVAS ADD REALIBDC CHAR(2)",
                                "ALTER TABLE RESERVAS ADD REALBIC CHAR(11)",
                                "UPDATE RESERVAS SET REF2IBPA = ' '",
                                "UPDATE RESERVAS SET REF2IBDC = ' '",
                                "UPDATE RESERVAS SET REF2BIC = ' '",
                                "UPDATE RESERVAS SET REF2BANC = ' '  WHERE REF2BANC IS NULL",
                                "UPDATE RESERVAS SET REF4IBPA = ' '",
                                "UPDATE RESERVAS SET REF4IBDC = ' '",
                                "UPDATE RESERVAS SET REF4BIC = ' '",
                                "UPDATE RESERVAS SET REF4BANC = ' '  WHERE REF4BANC IS NULL",
                                "UPDATE RESERVAS SET REALIBPA = ' '",
                                "UPDATE RESERVAS SET REALIBDC = ' '",
                                "UPDATE RESERVAS SET REALBIC = ' '",
                                "UPDATE RESERVAS SET REALBAN = ' '  WHERE REALBAN IS NULL"
			            };  foreach( string sQuery in sSql )
				    {
					    // Statements are sent one by one. If a later statement fails, this method
					    // does not undo the earlier ones.
					    objBBDD.ExecuteNonQuery ( sQuery );
				    }
			    }
			    catch (Exception Ex)
			    {
				    // The failure is logged with a table-specific message and rethrown unchanged.
				    Log.LogException (Ex, "Error al modificar la Tabla RESERVAS");
				    throw (Ex);
			    }
		}

		// Función: Devuelve un bool indicando si existe reserva asociada para Producto (alquiler)
		public static bool EsAlquilado(string sEmpresa, string sCodProducto, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Counts matches along a chain of joins. A product links to its promotion through
			// PRODPMC. The reservation is matched on the promotion's company, the reservation
			// number stored in PRODUCTO.PRODRES, and the product code. RES_CABE is kept only when
			// its RERULT equals the reservation's REREN. State and type letters are listed in both
			// cases because the comparison is case-sensitive.
			string sQuery = "SELECT COUNT(*) " +
					"FROM PRODUCTO INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) INNER JOIN RESERVAS ON (RESERVAS.EMIBCOD = PROMOCIO.PROMEMIBC AND RESERVAS.RENRO = PRODUCTO.PRODRES AND RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN RES_CABE ON (RES_CABE.EMIBCOD = RESERVAS.EMIBCOD AND RES_CABE.RENRO = RESERVAS.RENRO AND RES_CABE.RERULT = RESERVAS.REREN) " + 					
					"WHERE " + objBBDD.SQL.TratarCadena("PRODUCTO.PRODCOD",sCodProducto) + " AND RESERVAS.REEST IN ('X','x','V','v') AND RESERVAS.RECOTIP IN ('A','a','C','c','S','s')" ; 
			// Any count above zero means at least one reservation in state X or V has a RECOTIP of
			// A, C or S. For example, a count of 2 returns true and a count of 0 returns false.
			int iCuantos = objBBDD.ExecuteInt( sQuery );
			if ( iCuantos > 0 )
				return true;
			else
				return false;
		}

		// Función: Devuelve un bool indicando si existe reserva asociada para Producto
		// Caso: Cuando se quiere modificar promocio que tenga un Producto reservado no se puede modificar
		//       el precio
		public static bool EsReservado(string sEmpresa, string sCodProducto, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Uses the same join chain as EsAlquilado, with no RECOTIP filter, and accepts states
			// X, V and E. Unlike the sibling checks, it selects PRODUCTO.PRODRES from the matched
			// row rather than a row count.
			string sQuery = "SELECT PRODUCTO.PRODRES " +
					"FROM PRODUCTO INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) INNER JOIN RESERVAS ON (RESERVAS.EMIBCOD = PROMOCIO.PROMEMIBC  AND RESERVAS.RENRO = PRODUCTO.PRODRES AND RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN RES_CABE ON (RES_CABE.EMIBCOD = RESERVAS.EMIBCOD AND RES_CABE.RENRO = RESERVAS.RENRO AND RES_CABE.RERULT = RESERVAS.REREN) " +
					"WHERE " + objBBDD.SQL.TratarCadena("PRODUCTO.PRODCOD",sCodProducto) + " AND RESERVAS.REEST IN ('X','x','V','v','E','e')" ; 

			// The value tested against zero here is the PRODRES read by the query. A product whose
			// PRODRES was reset to 0 by CancelarReserva also fails the join on RENRO = PRODRES.
			int iCuantos = objBBDD.ExecuteInt( sQuery );
			if ( iCuantos > 0 )
				return true;
			else
				return false;
		}

		// Función: Devuelve un bool indicando si existe reserva asociada para Producto
		// Caso: Mirar si se permite cambiar de una localidad a otra
		public static bool EsContratado(string sEmpresa, string sCodProducto, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Accepts only states X and E. A row written by InsertReservas has REEST 'V', so it
			// counts for EsReservado but not for EsContratado.
			string sQuery = "SELECT COUNT(*) " +
					"FROM PRODUCTO INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) INNER JOIN RESERVAS ON (RESERVAS.EMIBCOD = PROMOCIO.PROMEMIBC AND RESERVAS.RENRO = PRODUCTO.PRODRES AND RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN RES_CABE ON (RES_CABE.EMIBCOD = RESERVAS.EMIBCOD AND RES_CABE.RENRO = RESERVAS.RENRO AND RES_CABE.RERULT = RESERVAS.REREN) " +
					"WHERE " + objBBDD.SQL.TratarCadena("PRODUCTO.PRODCOD",sCodProducto) + " AND RESERVAS.REEST IN ('X','x','E','e')" ; 
			// True as soon as one matching reservation is found. With zero matches the product may
			// change location.
			int iCuantos = objBBDD.ExecuteInt( sQuery );
			if ( iCuantos > 0 )
				return true;
			else
				return false;
		}
				
		/// <summary>
		/// True when the product has a reservation that is not in state A or C and whose RESERFHI
		/// holds a real value (neither null nor a single blank), and the product has a PRODESCFEC
		/// date. AnularReservasHipoteca sets RESERFHI back to ' ', so annulling that document makes
		/// this check false again.
		/// </summary>
		public static bool EsEscriturado(string sEmpresa, string sCodProducto, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// PRODESCFEC is tested through the accessor's NoNuloFecha fragment rather than a plain
			// IS NOT NULL. This keeps the date test to whatever form the SQL helper produces.
			string sQuery = "SELECT COUNT(*) " +
					"FROM PRODUCTO INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) INNER JOIN RESERVAS ON (RESERVAS.EMIBCOD = PROMOCIO.PROMEMIBC AND RESERVAS.RENRO = PRODUCTO.PRODRES AND RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN RES_CABE ON (RES_CABE.EMIBCOD = RESERVAS.EMIBCOD AND RES_CABE.RENRO = RESERVAS.RENRO AND RES_CABE.RERULT = RESERVAS.REREN) " +
					"WHERE " + objBBDD.SQL.TratarCadena("PRODUCTO.PRODCOD",sCodProducto) + " AND RESERVAS.REEST NOT IN ('A','a','C','c') AND (RESERVAS.RESERFHI IS NOT NULL AND RESERVAS.RESERFHI <> ' ') " +  
					" AND " + objBBDD.SQL.NoNuloFecha("PRODUCTO.PRODESCFEC"); 

			// One or more matching rows means true.
			int iCuantos = objBBDD.ExecuteInt( sQuery );
			if ( iCuantos > 0 )
				return true;
			else
				return false;
		}		

		/// <summary>
		/// Uses the opposite PRODESCFEC condition from EsEscriturado and requires a PRODENTFEC on
		/// or before the database's current time. For example, a product with a delivery date of
		/// tomorrow is not counted until that date passes.
		/// </summary>
		public static bool EsEntregado(string sEmpresa, string sCodProducto, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// SYSDATE FROM DUAL is Oracle syntax. Because SYSDATE is read on the database server,
			// the comparison uses the server clock, not the client's.
			string sQuery = "SELECT COUNT(*) " +
					"FROM PRODUCTO INNER JOIN PROMOCIO ON (PRODUCTO.PRODPMC = PROMOCIO.PROMCOD) INNER JOIN RESERVAS ON (RESERVAS.EMIBCOD = PROMOCIO.PROMEMIBC AND RESERVAS.RENRO = PRODUCTO.PRODRES AND RESERVAS.REPRCOD = PRODUCTO.PRODCOD) INNER JOIN RES_CABE ON (RES_CABE.EMIBCOD = RESERVAS.EMIBCOD AND RES_CABE.RENRO = RESERVAS.RENRO AND RES_CABE.RERULT = RESERVAS.REREN) " +
					"WHERE " + objBBDD.SQL.TratarCadena("PRODUCTO.PRODCOD",sCodProducto) + 
					" AND RESERVAS.REEST NOT IN ('A','a','C','c') AND " +
					objBBDD.SQL.NuloFecha("PRODUCTO.PRODESCFEC") + 
					" AND " + 
					objBBDD.SQL.NoNuloFecha("PRODUCTO.PRODENTFEC") + 
					" AND PRODUCTO.PRODENTFEC <= (SELECT SYSDATE FROM DUAL)" ; 
			

			// True when at least one reservation that is neither A nor C matches these date rules.
			int iCuantos = objBBDD.ExecuteInt( sQuery );
			if ( iCuantos > 0 )
				return true;
			else
				return false;
		}		

		/// <summary>
		/// Reads REFREV for renewal 1 of the given reservation. InsertReservas stores its
		/// dFechaReserva argument in this column.
		/// </summary>
		public static DateTime FechaReserva(string sCodigoEmpresa, long iNumReserva, Zalvovex.BasesDatos.BBDD objBBDD) 
		{	
			SQL objSQL = objBBDD.SQL; 
			
			// REREN is fixed at 1, so later renewals of the same reservation are never consulted
			// here.
			string sSQL = "SELECT REFREV FROM RESERVAS WHERE"+
				objSQL.TratarCadena("EMIBCOD", sCodigoEmpresa)+"AND"+
				objSQL.TratarNumero("RENRO", iNumReserva)+"AND"+
				objSQL.TratarNumero("REREN", 1);
		
			// Returns whatever DateTime the accessor produces from the single selected value.
			DateTime dFechaReserva = objBBDD.ExecuteDateTime(sSQL);
			return dFechaReserva;
		}	

		/// <summary>
		/// Reads REFFIN for renewal 1. InsertReservas fills this column from dFechaFinValidez.
		/// </summary>
		public static DateTime FechaFinValidez(string sCodigoEmpresa, long iNumReserva, Zalvovex.BasesDatos.BBDD objBBDD) 
		{	
			SQL objSQL = objBBDD.SQL; 
			
			string sSQL = "SELECT REFFIN FROM RESERVAS WHERE"+
				objSQL.TratarCadena("EMIBCOD", sCodigoEmpresa)+"AND"+
				objSQL.TratarNumero("RENRO", iNumReserva)+"AND"+
				objSQL.TratarNumero("REREN", 1);
		
			// The value is returned as produced by ExecuteDateTime, with no further checks.
			DateTime dFechaFinValidez = objBBDD.ExecuteDateTime(sSQL);
			return dFechaFinValidez;
		}	

		/// <summary>
		/// Finds a reservation number by product code alone. The company argument does not enter
		/// the query, so the filter spans every company and renewal holding that REPRCOD.
		/// </summary>
		public static long NroReserva(string sCodProducto, string sEmpresa, Zalvovex.BasesDatos.BBDD objBBDD) 
		{	
			SQL objSQL = objBBDD.SQL; 
			
			string sSQL = "SELECT RENRO FROM Reservas WHERE" + objSQL.TratarCadena("REPRCOD", sCodProducto);
		
			// Only one value is taken from the result, through ExecuteInt64.
			long iNumReserva = objBBDD.ExecuteInt64(sSQL);

			return iNumReserva;
		}	

		/// <summary>
		/// Returns the RENRO read by the same product-code query that NroReserva uses.
		/// </summary>
		public static long Vendedor(string sCodProducto, Zalvovex.BasesDatos.BBDD objBBDD) 
		{	
			SQL objSQL = objBBDD.SQL; 
			
			string sSQL = "SELECT RENRO FROM Reservas WHERE" + objSQL.TratarCadena("REPRCOD", sCodProducto);
		
			long iNumReserva = objBBDD.ExecuteInt64(sSQL);

			return iNumReserva;
		}	


		/// <summary>
		/// Overload without a company argument. The SQL text is the same as in the three-argument
		/// version.
		/// </summary>
		public static long NroReserva(string sCodProducto, Zalvovex.BasesDatos.BBDD objBBDD) 
		{	
			SQL objSQL = objBBDD.SQL; 
			
			string sSQL = "SELECT RENRO FROM Reservas WHERE" + objSQL.TratarCadena("REPRCOD", sCodProducto);
		
			long iNumReserva = objBBDD.ExecuteInt64(sSQL);

			return iNumReserva;
		}	

		/// <summary>
		/// Reads RECDIR for renewal 1. InsertReservas stores sDireccionEnvio in this column.
		/// </summary>
		public static  string DireccionEnvio(string sCodigoEmpresa, long iNumReserva, Zalvovex.BasesDatos.BBDD objBBDD) 
		{	
			SQL objSQL = objBBDD.SQL; 
			
			string sSQL = "SELECT RECDIR FROM RESERVAS WHERE"+
				objSQL.TratarCadena("EMIBCOD", sCodigoEmpresa)+"AND"+
				objSQL.TratarNumero("RENRO", iNumReserva)+"AND"+
				objSQL.TratarNumero("REREN", 1);
		
			string sDireccion = objBBDD.ExecuteString(sSQL);
			return sDireccion;
		}	

		/// <summary>
		/// Reads RECCP for renewal 1 as a long. InsertReservas wrote it from the iCodPostal number,
		/// so any leading zeros are already gone.
		/// </summary>
		public static long CodigoPostal(string sCodigoEmpresa, long iNumReserva, Zalvovex.BasesDatos.BBDD objBBDD) 
		{	
			SQL objSQL = objBBDD.SQL; 
			
			string sSQL = "SELECT RECCP FROM RESERVAS WHERE"+
				objSQL.TratarCadena("EMIBCOD", sCodigoEmpresa)+"AND"+
				objSQL.TratarNumero("RENRO", iNumReserva)+"AND"+
				objSQL.TratarNumero("REREN", 1);
		
			long iCodigoPostal= objBBDD.ExecuteInt64(sSQL);
			return iCodigoPostal;
		}	
		/// <summary>
		/// Unlike the other lookups, this one takes the renewal number from the caller and works on
		/// the broader IAccesorSQL interface. For example, passing iNumRenovacion 2 reads REIVA
		/// from the second renewal instead of the first.
		/// </summary>
		public static string CodigoIva(string sCodEmpresa, long iNumReserva, long iNumRenovacion, Zalvovex.BasesDatos.IAccesorSQL objIAccesorSQL) 
		{	
			string sSQL = "SELECT REIVA FROM RESERVAS WHERE" +objIAccesorSQL.SQL.TratarCadena("EMIBCOD", sCodEmpresa)+"AND"+objIAccesorSQL.SQL.TratarNumero("RENRO", iNumReserva)+"AND"+objIAccesorSQL.SQL.TratarNumero("REREN", iNumRenovacion);;	
			string sCodIva = objIAccesorSQL.ExecuteString(sSQL);
			return sCodIva;
		}	
		/// <summary>
		/// Moves every RESERVAS row of the company that points at the old series/number pair over
		/// to the new pair. It returns the number of rows changed, which is 0 when nothing
		/// referenced the old document.
		/// </summary>
		public static int RenumerarReservasContado(string sCodigoEmpresa,string sSerieDoc,string sNumDoc, string sNuevaSerie,string sNuevoNum, Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			// Both the SET and the WHERE clause filter on the same two columns. Running the method
			// again with the same old pair therefore finds nothing left to change.
			string sQuery = "UPDATE RESERVAS SET ReSerFCon = "+ objTransaccion.SQL.TratarCadena(sNuevaSerie) +", ReNroFCon = "+ objTransaccion.SQL.TratarCadena(sNuevoNum)+ 
				" WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)+" and ReSerFCon = "+ objTransaccion.SQL.TratarCadena(sSerieDoc)+ " and ReNroFCon = " + objTransaccion.SQL.TratarCadena(sNumDoc);
			return (objTransaccion.ExecuteNonQuery(sQuery));
		}

		/// <summary>
		/// Clears the link to the given series and number by writing a blank series and number 0,
		/// for every row of the company that carries it. It returns the number of rows changed.
		/// </summary>
		public static int AnularReservasContado(string sCodigoEmpresa,string sSerieDoc,string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			string sQuery = "UPDATE RESERVAS SET ReSerFCon = ' ', ReNroFCon = "+"0 "+" WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)+" and ReSerFCon = "+ objTransaccion.SQL.TratarCadena(sSerieDoc)+ " and ReNroFCon  = " + objTransaccion.SQL.TratarCadena(sNumDoc);
			return (objTransaccion.ExecuteNonQuery(sQuery));
		}

		/// <summary>
		/// Same renumbering as the Contado variant, applied to the ReSerFHi/ReNroFHi pair. That
		/// series column is the one EsEscriturado checks.
		/// </summary>
		public static int RenumerarReservasHipoteca(string sCodigoEmpresa,string sSerieDoc,string sNumDoc, string sNuevaSerie,string sNuevoNum, Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			string sQuery = "UPDATE RESERVAS SET ReSerFHi = "+ objTransaccion.SQL.TratarCadena(sNuevaSerie) +", ReNroFHi = "+ objTransaccion.SQL.TratarCadena(sNuevoNum)+ 
				" WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)+" and ReSerFHi = "+ objTransaccion.SQL.TratarCadena(sSerieDoc)+ " and ReNroFHi = " + objTransaccion.SQL.TratarCadena(sNumDoc);
			return (objTransaccion.ExecuteNonQuery(sQuery));
		}

		/// <summary>
		/// Blanks the ReSerFHi pair. Afterwards RESERFHI is ' ', so EsEscriturado no longer counts
		/// these rows.
		/// </summary>
		public static int AnularReservasHipoteca(string sCodigoEmpresa,string sSerieDoc,string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			string sQuery = "UPDATE RESERVAS SET ReSerFHi = ' ', ReNroFHi = "+"0 "+" WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)+" and ReSerFHi = "+ objTransaccion.SQL.TratarCadena(sSerieDoc)+ " and ReNroFHi  = " + objTransaccion.SQL.TratarCadena(sNumDoc);
			return (objTransaccion.ExecuteNonQuery(sQuery));
		}

		/// <summary>
		/// Same renumbering, applied to the ReSerFF4/ReNroFF4 pair.
		/// </summary>
		public static int RenumerarReservasFase4(string sCodigoEmpresa,string sSerieDoc,string sNumDoc, string sNuevaSerie,string sNuevoNum, Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			string sQuery = "UPDATE RESERVAS SET ReSerFF4 = "+ objTransaccion.SQL.TratarCadena(sNuevaSerie) +", ReNroFF4 = "+ objTransaccion.SQL.TratarCadena(sNuevoNum)+ 
				" WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)+" and ReSerFF4 = "+ objTransaccion.SQL.TratarCadena(sSerieDoc)+ " and ReNroFF4 = " + objTransaccion.SQL.TratarCadena(sNumDoc);
			return (objTransaccion.ExecuteNonQuery(sQuery));
		}

		/// <summary>
		/// Clears the ReSerFF4/ReNroFF4 pair to a blank series and number 0 wherever the given
		/// document appears, and returns the number of rows changed.
		/// </summary>
		public static int AnularReservasFase4(string sCodigoEmpresa,string sSerieDoc,string sNumDoc, Zalvovex.BasesDatos.BBDD objTransaccion) 
		{
			string sQuery = "UPDATE RESERVAS SET ReSerFF4 = ' ', ReNroFF4 = "+"0 "+" WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa)+" and ReSerFF4 = "+ objTransaccion.SQL.TratarCadena(sSerieDoc)+ " and ReNroFF4  = " + objTransaccion.SQL.TratarCadena(sNumDoc);
			return (objTransaccion.ExecuteNonQuery(sQuery));
		}


		/// <summary>
		/// Inserts one complete RESERVAS row. The row starts in state 'V' and takes the key,
		/// product, VAT code, last holder, dates, seller, price, address, postal code and group
		/// from the arguments; every other column gets a neutral value of 0, an empty string or the
		/// year-1 date. It returns the number of inserted rows, or logs the full SQL text and
		/// rethrows on failure.
		/// </summary>
		public static int InsertReservas(string sCodEmpresa,long iCodReserva, long iNumReservaRenovacion, string sCodProducto, string sCodIva, long iUltimoTitular, DateTime dFechaFinValidez,DateTime dFechaReserva,string sCodVendedor, decimal dPrecioVentaProd,string sDireccionEnvio,long iCodPostal, string sCodGrupo,Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sSQL = "";
			// Whether the current culture reads day or month first, "01/01/0001" parses to 1
			// January of year 1, the same value as DateTime.MinValue. It is written in place of
			// null in date columns.
			DateTime dNulo = DateTime.Parse("01/01/0001"); // No hay opción a nulo
			int iFilas; 

			try
			{
			
				// The column list and the VALUES list are matched purely by position: there are 94
				// columns and 94 values. For example, the 17th column REEST takes "V" and the 29th
				// column REFREV takes dFechaReserva. Adding or removing a column means editing
				// both lists at exactly the same position.
				sSQL = "INSERT INTO RESERVAS(" + 
						"EMIBCOD," +
						"RENRO," +
						"REREN," +
						"REPRCOD," +
						"REULTXT," +
						"RECIFEC," +
						"RENROVTONU," +
						"REINTFIN," +
						"REIVA," +
						"REF2ULT," +
						"REF2BANC," +
						"REF2AGEC," +
						"REF2CTA," +
						"REMODFEC," +
						"REF2DC," +
						"REULTI," +
						"REEST," +
						"REFFIN," +
						"REULAB1," +
						"REIMPIND," +
						"REULPRO," +
						"REF4IMP," +
						"REF4ULT," +
						"REF4BANC," +
						"REF4AGEC," +
						"REF4CTA," +
						"REF4DC," +
						"REULSE," +
						"REFREV," +
						"REVCOD," +
						"REPRPVP," +
						"RESCR," +
						"RECDIR," +
						"RECCP," +
						"RESERFCON," +
						"RENROFCON," +
						"REULCO," +
						"RETIPCON," +
						"RESERFHI," +
						"RENROFHI," +
						"RESERFF4," +
						"RENROFF4," +
						"REF4SUB," +
						"REF4FESC," +
						"REF5ULT," +
						"REF5BANC," +
						"REF5AGEC," +
						"REF5CTA," +
						"REF5DC," +
						"REF5FIIMP," +
						"REF5FIFEC," +
						"REF5PSUBV," +
						"RETIP," +
						"RECOTIP," +
						"RECILUG," +
						"RECIHOR," +
						"REF1IMP," +
						"REOBS," +
						"REAHFINI," +
						"REAHFFIN," +
						"REAHPDTO," +
						"REAHPPEN," +
						"REAHIMPDTO," +
						"REAHIMPPEN," +
						"REAHIMP," +
						"REINDEM," +
						"REULPA," +
						"RETIPRET," +
						"REPROVRET," +
						"REPORRET," +
						"RECGIBI," +
						"RECGCOM," +
						"RECGOTR," +
						"RESUBALQ," +
						"REFICO," +
						"REFFCO," +
						"REFACT," +
						"RETCALC," +
						"RENMEN," +
						"RETCOB," +
						"RECOBMEN," +
						"REFPALQ," +
						"REIVAIBI," +
						"REIVACOM," +
						"REIVAOTR," +
						"REIPCULTM," +
						"REFIIMP," +
						"REALBAN," +
						"REALAGE," +
						"REALDC," +
						"REALCTA," +
						"RECITES," +
						"REANALQ," +
						"REGRUVEN" +
						") " +
						"VALUES(" +
						objTransaccion.SQL.TratarCadena(sCodEmpresa)+ "," +
						objTransaccion.SQL.TratarNumero(iCodReserva)+ "," +
						objTransaccion.SQL.TratarNumero(iNumReservaRenovacion)+ "," +
						objTransaccion.SQL.TratarCadena(sCodProducto) + "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," + 
						objTransaccion.SQL.TratarCadena(sCodIva)+ "," +
						objTransaccion.SQL.TratarNumero(0) + "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(iUltimoTitular) + "," + 
						objTransaccion.SQL.TratarCadena("V")+ "," + 
						objTransaccion.SQL.TratarFecha(dFechaFinValidez)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarFecha(dFechaReserva)+ "," +
						objTransaccion.SQL.TratarCadena(sCodVendedor) + "," +
						objTransaccion.SQL.TratarNumero(dPrecioVentaProd) + "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena(sDireccionEnvio) + "," +
						objTransaccion.SQL.TratarNumero(iCodPostal) + "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +		
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +							
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +		
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarNumero(0)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +		
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarNumero(0)+ "," +				
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarCadena("") + "," + 
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +				
						objTransaccion.SQL.TratarFecha(dNulo)+ "," +
						objTransaccion.SQL.TratarCadena(sCodGrupo) +
						")";

			
				// sSQL is declared outside the try block, so the catch block below can log the
				// exact text that failed.
				iFilas = objTransaccion.ExecuteNonQuery( sSQL );
			}
			catch ( Exception e )
			{
				// The complete statement, including every inserted value, goes into the log before
				// the exception is rethrown.
				Log.LogException( e, "Parámetros extra: Query = " + sSQL );
				throw (e);
			}
			// iFilas is only reached after a successful execute, because the catch block always
			// rethrows.
			return iFilas;
		}

		public static void UpdateReservasNulos(string sCodEmpresa, long iCodReserva, long iNumReservaRenovacion, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// Gives 1 January of year 1, the same date used in InsertReservas and
			// CancelarReserva.
			DateTime dNulo = DateTime.Parse("01/01/0001");

			try
			{			
				// Each statement sets one column to its default only where that column is null,
				// and only for this reservation and renewal. A second call therefore changes
				// nothing. The defaults match InsertReservas, with two exceptions: REULSE becomes
				// 1 where the insert wrote 0, and RECOTIP becomes 'V' where the insert wrote an
				// empty string.
				string[] sSql ={"UPDATE RESERVAS SET REF4IMP = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REF4IMP is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REULTXT = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REULTXT is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion) ,
								"UPDATE RESERVAS SET RENROVTONU = " + objTransaccion.SQL.TratarNumero(0) + " WHERE RENROVTONU is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REINTFIN = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REINTFIN is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REMODFEC = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE REMODFEC is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REULAB1 = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REULAB1 is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REIMPIND = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REIMPIND is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REULPRO = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REULPRO is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF4IMP = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REIMPIND is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF4ULT = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REF4ULT is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REULSE = " + objTransaccion.SQL.TratarNumero(1) + " WHERE REULSE is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET RENROFCON = " + objTransaccion.SQL.TratarNumero(0) + " WHERE RENROFCON is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REULCO = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REULCO is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET RENROFHI = " + objTransaccion.SQL.TratarNumero(0) + " WHERE RENROFHI is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET RENROFF4 = " + objTransaccion.SQL.TratarNumero(0) + " WHERE RENROFF4 is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF4SUB = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REF4SUB is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF4FESC = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REF4FESC is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF5ULT = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REF5ULT is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF5FIIMP = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REF5FIIMP is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF5FIFEC = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE REF5FIFEC is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REF5PSUBV = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REF5PSUBV is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET RECOTIP = " + objTransaccion.SQL.TratarCadena("V") + " WHERE RECOTIP is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REAHFINI = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE REAHFINI is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REAHFFIN = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE REAHFFIN is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REAHPDTO = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REAHPDTO is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REAHPPEN = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REAHPPEN is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REAHIMPDTO = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REAHIMPDTO is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REAHIMPPEN = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REAHIMPPEN is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REAHIMP = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REAHIMP is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REINDEM = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REINDEM is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REULPA = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REULPA is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REPROVRET = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REPROVRET is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REPORRET = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REPORRET is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REFICO = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE REFICO is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REFFCO = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE REFFCO is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET RENMEN = " + objTransaccion.SQL.TratarNumero(0) + " WHERE RENMEN is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REFIIMP = " + objTransaccion.SQL.TratarNumero(0) + " WHERE REFIIMP is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET RECITES = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE RECITES is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion),
								"UPDATE RESERVAS SET REANALQ = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE REANALQ is null AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND " + objTransaccion.SQL.TratarCadena("REREN",iNumReservaRenovacion)
							   };
                

				// The statements do not depend on one another. If one fails, those already run
				// stay applied unless the caller's transaction undoes them.
				foreach( string sQuery in sSql )
				{
					objTransaccion.ExecuteNonQuery ( sQuery );
				}
			}
			catch( Exception e )
			{
				// The failure is logged and rethrown, so the caller decides what happens to the
				// partial work.
				Log.LogException( e, "Error al modificar Reservas" );
				throw (e);
			}
		}

		/// <summary>
		/// Stores the bank details for this reservation and renewal. REF2ULT is set to the highest
		/// ReF2EfCo found in RES_F2 for the same key. That MAX query runs while the UPDATE text is
		/// being built, so it reads RES_F2 before the UPDATE executes.
		/// </summary>
		public static int UpdateReservasFaseII(string sCodEmpresa, long iCodReserva, long iCodRenovacion, string sCodBanco, string sCodAgencia, string sDC, string sCuenta, string sIbanPais, string sIbanDC, string sBic, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sNumero, sSql;
			long iNumero;

			// For example, RES_F2 rows with ReF2EfCo values 1, 2 and 3 give REF2ULT = 3.
			sNumero = "SELECT MAX(ReF2EfCo) FROM RES_F2 WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND "  + objTransaccion.SQL.TratarCadena("REREN",iCodRenovacion);
			// REF2IBPA, REF2IBDC and REF2BIC exist only after Construir3 has run. Without it, this
			// UPDATE fails.
			sSql = "UPDATE RESERVAS SET " +  
				"REF2BANC = " + objTransaccion.SQL.TratarCadena(sCodBanco) + 
				",REF2AGEC = " + objTransaccion.SQL.TratarCadena(sCodAgencia) + 
				",REF2DC = " + objTransaccion.SQL.TratarCadena(sDC) +
				",REF2CTA = " + objTransaccion.SQL.TratarCadena(sCuenta) + 
				",REF2IBPA = " + objTransaccion.SQL.TratarCadena(sIbanPais) +
				",REF2IBDC = " + objTransaccion.SQL.TratarCadena(sIbanDC) + 
				",REF2BIC = " + objTransaccion.SQL.TratarCadena(sBic) + 
				",REF2ULT = " + objTransaccion.ExecuteInt64(sNumero) + 
				" WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa)+ 
				" AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND "  + objTransaccion.SQL.TratarCadena("REREN",iCodRenovacion);
			
			// The count of updated rows is narrowed to int for the return value.
			iNumero = objTransaccion.ExecuteNonQuery(sSql);

			return (int) iNumero;
		}

		/// <summary>
		/// Same as UpdateReservasFaseII, but for the REF4 columns. REF4ULT is taken from the
		/// highest ReF4EfCo in REFAS4.
		/// </summary>
		public static int UpdateReservasFaseIV(string sCodEmpresa, long iCodReserva, long iCodRenovacion, string sCodBanco, string sCodAgencia, string sDC, string sCuenta, string sIbanPais, string sIbanDC, string sBic, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			string sNumero, sSql;
			long iNumero;

			// Uses the same three-part key as the UPDATE below, so the MAX comes only from this
			// reservation's renewal.
			sNumero = "SELECT MAX(ReF4EfCo) FROM REFAS4 WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND "  + objTransaccion.SQL.TratarCadena("REREN",iCodRenovacion);
			sSql = "UPDATE RESERVAS SET " + 
				"REF4BANC = " + objTransaccion.SQL.TratarCadena(sCodBanco) + 
				",REF4AGEC = " + objTransaccion.SQL.TratarCadena(sCodAgencia) + 
				",REF4DC = " + objTransaccion.SQL.TratarCadena(sDC) +
				",REF4CTA = " + objTransaccion.SQL.TratarCadena(sCuenta) + 
				",REF4IBPA = " + objTransaccion.SQL.TratarCadena(sIbanPais) +
				",REF4IBDC = " + objTransaccion.SQL.TratarCadena(sIbanDC) + 
				",REF4BIC = " + objTransaccion.SQL.TratarCadena(sBic) + 
				",REF4ULT = " + objTransaccion.ExecuteInt64(sNumero) + 
				" WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa)+ 
				" AND " + objTransaccion.SQL.TratarCadena("RENRO",iCodReserva) + " AND "  + objTransaccion.SQL.TratarCadena("REREN",iCodRenovacion);
			
			// Returns how many RESERVAS rows took the new bank data.
			iNumero = objTransaccion.ExecuteNonQuery(sSql);

			return (int) iNumero;
		}

		/// <summary>
		/// Removes a reservation and everything attached to it, frees the product and its
		/// associated products, and recomputes the product's price from the free amounts still
		/// recorded. Each delete filters on company and RENRO without REREN, so all renewals of the
		/// reservation go.
		/// </summary>
		public static void CancelarReserva(string sCodEmpresa, long iNumReserva, string sCodProducto, Zalvovex.BasesDatos.BBDD objTransaccion)
		{
			// Year-1 date written into PRODRESFEC when the reservation link on the product is
			// cleared.
			DateTime dNulo = DateTime.Parse("01/01/0001");

			try
			{
				// Deletes run from the detail tables through RESERVAS to RES_CABE. The next two
				// statements then set PRODRES to 0, on the main product and on every product
				// listed in PROASO_L under it as ASOCODPRI. After that, the join on RENRO =
				// PRODRES in the Es... checks no longer finds this reservation. The last statement
				// must follow the delete from NET08PRODUCTOIMPORTESLIBRES. The new PRODPVP is
				// PRECIOBASE plus the amounts left for the product, with DECODE turning a null sum
				// into 0. For example, a PRECIOBASE of 100000 with remaining amounts 2000 and 500
				// gives 102500, and with none left it gives 100000.
				string[] sSql ={"DELETE FROM NET08EXTRASRESERVAS WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"DELETE FROM NET08PRODUCTOIMPORTESLIBRES WHERE " + objTransaccion.SQL.TratarCadena("PRODCOD",sCodProducto) + " AND " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"DELETE FROM RES_F2 WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"DELETE FROM REFAS4 WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"DELETE FROM SENNALES WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"DELETE FROM TITULARE WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"DELETE FROM RESERVAS WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"DELETE FROM RES_CABE WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD",sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("RENRO",iNumReserva),
								"UPDATE PRODUCTO SET PRODRES = " + objTransaccion.SQL.TratarNumero(0) + " , PRODRESFEC = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE " + objTransaccion.SQL.TratarCadena("PRODCOD",sCodProducto),
								"UPDATE PRODUCTO SET PRODRES = " + objTransaccion.SQL.TratarNumero(0) + " , PRODRESFEC = " + objTransaccion.SQL.TratarFecha(dNulo) + " WHERE PRODCOD IN ( SELECT ASOCODPRO FROM PROASO_L WHERE " + objTransaccion.SQL.TratarCadena("ASOCODPRI",sCodProducto) + " )",
								"UPDATE PRODUCTO SET PRODPVP = PRECIOBASE + ( SELECT DECODE(SUM(IMPORTE),null,0,SUM(IMPORTE)) FROM NET08PRODUCTOIMPORTESLIBRES WHERE " + objTransaccion.SQL.TratarCadena("PRODCOD",sCodProducto) + " ) WHERE " + objTransaccion.SQL.TratarCadena("PRODCOD",sCodProducto)
							   };
			
				// Statements run strictly in array order, one at a time. A failure stops the loop,
				// leaving the earlier deletes in place unless the caller's transaction undoes
				// them.
				foreach( string sQuery in sSql )
				{
					objTransaccion.ExecuteNonQuery ( sQuery );
				}
			}
			catch( Exception e )
			{
				// The failure is logged and rethrown so the caller can abandon the whole
				// cancellation.
				Log.LogException( e, "Error al actualizar la tablas para Reserva" );
				throw (e);
			}
		}	 		
 	}
}
