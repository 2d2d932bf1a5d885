/*
 * Keeps free-form charges attached to a product. Construir1 creates the table, and Construir2 then
 * adds company, reservation and extra columns with their foreign keys, so Construir2 must run
 * after Construir1. Total adds up a product's amounts. BorrarImportesLibres deletes one
 * reservation's rows for a product, and InsertImportesLibres adds a row whose concept is taken
 * from NET08EXTRAS, so it needs the columns from Construir2. VARCHAR2 and DECODE are Oracle
 * syntax, and no engine branching is done.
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
	//				CLASE:  Net08ProductoImportesLibres									
	// 			Proyecto: Orathor 2008										
	// 			Fecha Desarrollo: 21/05/2007							
	//																		
	//==========================================================

	#endregion

	#region Funciones

	public class Net08ProductoImportesLibres
	{
		public static void Construir1( BBDD objTransaccion )
		{
			string sQuery = "";

			try
			{
				// The primary key is (ProdCod, ProductoImportesLibresCodigo), so the second column
				// numbers the charges within each product. DevengaComision is limited to 'Si' or
				// 'No'.
				sQuery = "CREATE TABLE Net08ProductoImportesLibres (ProdCod CHAR(10) REFERENCES Producto (ProdCod), ProductoImportesLibresCodigo NUMBER(5), UserCod CHAR(10), " +
					"Concepto VARCHAR2(250) CONSTRAINT NN_Net08Producto_Concepto NOT NULL, Importe NUMBER(17,2) CONSTRAINT NN_Net08Producto_Importe NOT NULL, DevengaComision VARCHAR2(2), " +
					"CONSTRAINT CK_Net08Producto_DC CHECK (DevengaComision in ('Si', 'No')), " +
					"CONSTRAINT PK_Net08Producto_PC PRIMARY KEY (ProdCod, ProductoImportesLibresCodigo), " +
					"CONSTRAINT FK_Net08Producto_FK FOREIGN KEY (UserCod) REFERENCES UserSG (UserCod))";

				objTransaccion.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				Log.LogException ( objException, new string[] {"Parámetros extra: Query = " + sQuery } );
				throw objException;
			}
		}

		public static void Construir2( BBDD objTransaccion )
		{
			SQL objSQL = objTransaccion.SQL;

			try
			{
				// The ADD COLUMN statements come before the constraints that name EMIBCOD and
				// RENRO. Reordering them would make the foreign keys refer to columns that do not
				// exist yet.
				string[] sQueries = {
			//INTEGRIDAD REFERENCIAL
			   "ALTER TABLE NET08PRODUCTOIMPORTESLIBRES ADD EMIBCOD CHAR(10)",
			   "ALTER TABLE NET08PRODUCTOIMPORTESLIBRES ADD RENRO NUMBER(10)",
			   "ALTER TABLE NET08PRODUCTOIMPORTESLIBRES ADD CODIGOEXTRA NUMBER(5)",
			   "ALTER TABLE NET08PRODUCTOIMPORTESLIBRES ADD CONSTRAINT FK_NET08PRODIMPLIB_EMPRESAS FOREIGN KEY (EMIBCOD) REFERENCES EMPRESAS (EMIBCOD)",
			   "ALTER TABLE NET08PRODUCTOIMPORTESLIBRES ADD CONSTRAINT FK_NET08PRODIMPLIB_RES_CABE FOREIGN KEY (EMIBCOD,RENRO) REFERENCES RES_CABE (EMIBCOD,RENRO)"
				};

				foreach (string sQuery in sQueries)
				{
					objTransaccion.ExecuteNonQuery ( sQuery );
				}
			}
			catch (Exception  objException)
			{
				Log.LogException ( objException, new string[] {"Error al modificar Net08ProductoImportesLibres"} );
				throw objException;
			}
		}


		public static decimal Total( string sCodigoProducto, BBDD objBBDD )
		{
			decimal dTotal = 0;
			// The sum covers every row of the product across all reservations, not just one.
			string sQuery = "SELECT SUM(Importe) as total " + 
				"FROM Net08ProductoImportesLibres " +
				" WHERE " + objBBDD.SQL.TratarCadena ( "ProdCod", sCodigoProducto );
			dTotal = objBBDD.ExecuteDecimal ( sQuery );
			return dTotal;
		}

		public static void BorrarImportesLibres( string sCodProducto, string sEmpresa, long iNumReserva, BBDD objTransaccion )
		{
			string sQuery = "";

			try
			{
				// The delete is limited to product, company and reservation number, so other
				// reservations' charges on the same product stay.
				sQuery = "DELETE FROM NET08PRODUCTOIMPORTESLIBRES " +
					" WHERE" +
					objTransaccion.SQL.TratarCadena ( "PRODCOD", sCodProducto ) + " AND " +
					objTransaccion.SQL.TratarCadena ( "EMIBCOD", sEmpresa ) + " AND " +
					objTransaccion.SQL.TratarNumero ( "RENRO", iNumReserva );

				objTransaccion.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				Log.LogException ( objException, new string[] {"Parámetros extra: Query = " + sQuery } );
				throw objException;
			}
		}

		public static void InsertImportesLibres( string sCodProducto, string sEmpresa, string sUsuario, long iNumReserva, string sCodPromocion, int iCodExtra,
		   decimal dImporte,
			BBDD objTransaccion )
		{
			string sQuery = "";

			try
			{
				// The new code is the product's current maximum plus one, with DECODE turning a
				// NULL maximum into 0. A product with no rows gets 1, and one with codes 1, 2 and
				// 5 gets 6.
				sQuery = "INSERT INTO NET08PRODUCTOIMPORTESLIBRES" +
					" ( PRODCOD, PRODUCTOIMPORTESLIBRESCODIGO, USERCOD, CONCEPTO, IMPORTE, DEVENGACOMISION, EMIBCOD, RENRO, CODIGOEXTRA )" +
					" VALUES ( " +
					objTransaccion.SQL.TratarCadena ( sCodProducto ) + "," +
					" (SELECT DECODE(MAX(PRODUCTOIMPORTESLIBRESCODIGO), NULL, 0, MAX(PRODUCTOIMPORTESLIBRESCODIGO)) + 1 " + 
					     "FROM NET08PRODUCTOIMPORTESLIBRES WHERE " + 
					     objTransaccion.SQL.TratarCadena ( "PRODCOD", sCodProducto ) + " ), " +
					objTransaccion.SQL.TratarCadena ( sUsuario ) + "," +
					" (SELECT TRIM(DESCRIPCION) " +
					" || ' [' || " + iNumReserva + " || ']' FROM NET08EXTRAS WHERE " +
					objTransaccion.SQL.TratarCadena ( "PROMCOD", sCodPromocion ) +
					" AND " + objTransaccion.SQL.TratarNumero ( "CODIGOEXTRA", iCodExtra ) + " ), " +
					objTransaccion.SQL.TratarNumero (dImporte)  + ", " +
					objTransaccion.SQL.TratarCadena ( "Si" ) + ", " +
					objTransaccion.SQL.TratarCadena ( sEmpresa ) + ", " +
					objTransaccion.SQL.TratarNumero ( iNumReserva ) + ", " +
					objTransaccion.SQL.TratarNumero ( iCodExtra ) + ") ";

				objTransaccion.ExecuteNonQuery ( sQuery );
			}
			catch ( Exception objException )
			{
				Log.LogException ( objException, new string[] {"Parámetros extra: Query = " + sQuery } );
				throw objException;
			}
		}

	} // FIN class Net08ProductoImportesLibres


	#endregion

} // FIN namespace VelvoRia.SQLOrathor.Tablas
