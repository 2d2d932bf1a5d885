/*
 * Creates the table that stores files attached to products and reads rows back from it. Construir
 * picks the CREATE TABLE text for the active database engine and runs it, logging the query and
 * rethrowing on failure. SelectGetFicherosAdjuntos only builds and returns a SELECT for the caller
 * to run. GetPrimerFicheroImagen runs two queries: first it finds the lowest image code for a
 * product, then it loads that single row into a new DataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;

using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Net08ProductosArchivos.
	/// </summary>
	public class Net08ProductosArchivos
	{
		/// <summary>
		/// The table definition depends on the engine. On Oracle and SQL Server, deleting a product
		/// cascades to its files, and TipoFichero is checked to be 'Imagen' or 'Otros'.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			// This starts as an empty string so the catch block can log it even when the failure
			// comes before assignment. If no engine test matches, the empty string is what gets
			// executed.
			string sQuery = "";
			try
			{

				// The Access version declares no cascade delete and no TipoFichero check, and
				// stores the file body as OLEOBJECT.
				if (objBBDD.IsAccess())
				{
					sQuery = "CREATE TABLE NET08ProductosArchivos (" +
						"ProductoArchivoCodigo\tINTEGER\t\tCONSTRAINT PKProductosArchivoCodigo PRIMARY KEY, " +
						"ProdCod\t\t\t\tVARCHAR(10)\tCONSTRAINT NNProdArchivoProdCod NOT NULL REFERENCES Producto (ProdCod), " +
						"TipoFichero\t\t\tVARCHAR(50)\tCONSTRAINT NNProdArchivoTipoFichero NOT NULL, " +
						"NombreFichero\t\t\tVARCHAR(100), " +
						"Descripcion\t\t\tVARCHAR(100), " +
						"Fichero\t\t\t\tOLEOBJECT " +
						")";
				}
				else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					sQuery = "CREATE TABLE NET08ProductosArchivos (" +
						"ProductoArchivoCodigo\tNUMBER(15)\tCONSTRAINT PKProductosArchivoCodigo PRIMARY KEY, " +
						"ProdCod\t\t\t\tCHAR(10)\tCONSTRAINT NNProdArchivoProdCod NOT NULL REFERENCES Producto (ProdCod) ON DELETE CASCADE, " +
						"TipoFichero\t\t\tCHAR(50)\tCONSTRAINT NNProdArchivoTipoFichero NOT NULL, " +
						"NombreFichero\t\t\tCHAR(100), " +
						"Descripcion\t\t\tCHAR(100), " +
						"Fichero\t\t\t\tBLOB, " +
						"CONSTRAINT DominioTipoFichero CHECK (TipoFichero in ('Imagen', 'Otros')) " +
						")";
				}
				else if (objBBDD.IsSqlServer())
				{
					sQuery = "CREATE TABLE NET08ProductosArchivos (" +
						"ProductoArchivoCodigo\tINT\t\t\tCONSTRAINT PKProductosArchivoCodigo PRIMARY KEY, " +
						"ProdCod\t\t\t\tCHAR(10)\tCONSTRAINT NNProdArchivoProdCod NOT NULL REFERENCES Producto (ProdCod) ON DELETE CASCADE, " +
						"TipoFichero\t\t\tCHAR(50)\tCONSTRAINT NNProdArchivoTipoFichero NOT NULL, " +
						"NombreFichero\t\t\tCHAR(100), " +
						"Descripcion\t\t\tCHAR(100), " +
						"Fichero\t\t\t\tBLOB, " +
						"CONSTRAINT DominioTipoFichero CHECK (TipoFichero in ('Imagen', 'Otros')) " +
						")";
				}

				objBBDD.ExecuteNonQuery(sQuery);
			}
			catch (Exception e)
			{
				// The failed SQL text is logged before the exception is rethrown to the caller.
				Log.LogException(e, "Parámetros extra: Query = " + sQuery);
				throw e;
			}
		}

		/// <summary>Devuelve un string para obtener la lista de files adjuntos</summary>
		public static string SelectGetFicherosAdjuntos(string sCodProducto, TipoFichero eTipoFichero, BBDD objBBDD)
		{
			// The WHERE fragments come from objBBDD.SQL.TratarCadena for the product code and the
			// type's enum name. The string is returned without being executed.
			string sSelect = 
				"SELECT " + 
					"ProductoArchivoCodigo, " +
					"ProdCod, " +
					"TipoFichero, " +
					"NombreFichero, " +
					"Fichero, " +
					"Descripcion " +
				"FROM NET08ProductosArchivos WHERE " +
					objBBDD.SQL.TratarCadena("ProdCod", sCodProducto) +
					"AND" +
					objBBDD.SQL.TratarCadena("TipoFichero", eTipoFichero.ToString());
			return sSelect;
		}

		/// <summary>Obtiene el primer fichero asociado del tipo Imagen</summary>
		public static DataTable GetPrimerFicheroImagen(string sCodProducto, BBDD objBBDD)
		{
			// The MIN picks the image row with the lowest code. For example, image rows 7 and 12
			// give 7.
			string sQuery =
				"SELECT MIN(ProductoArchivoCodigo) FROM NET08ProductosArchivos " +
				" WHERE " +
				objBBDD.SQL.TratarCadena("ProdCod", sCodProducto) +
				" AND " +
				objBBDD.SQL.TratarCadena("TipoFichero", TipoFichero.Imagen.ToString());
			long lProductoArchivoCodigo = objBBDD.ExecuteInt64(sQuery);

			DataTable	dtDatos = new DataTable();
			// A code of 0 counts as "no image", and the method returns an empty DataTable with no
			// columns and no rows.
			if (lProductoArchivoCodigo == 0)
				return dtDatos;
			// The second query fetches the full row by its numeric key, so at most one row is
			// loaded.
			sQuery =
				"SELECT " + 
				"ProductoArchivoCodigo, " +
				"ProdCod, " +
				"TipoFichero, " +
				"NombreFichero, " +
				"Fichero, " +
				"Descripcion " +
				"FROM NET08ProductosArchivos WHERE " +
				objBBDD.SQL.TratarNumero("ProductoArchivoCodigo", lProductoArchivoCodigo);
			objBBDD.CargarDataTable(dtDatos, sQuery);
			return dtDatos;
		}
	}
}
