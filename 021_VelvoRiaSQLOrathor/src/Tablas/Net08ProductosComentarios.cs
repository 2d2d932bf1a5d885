/*
 * Creates the table of product comments, each tied to a product and optionally to a Vendedor code.
 * It also builds the text of a SELECT over that table. Construir picks the DDL for the active
 * engine and runs it, logging the query and rethrowing if it fails.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;

using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Net08ProductosComentarios.
	/// </summary>
	public class Net08ProductosComentarios
	{
		/// <summary>
		/// ProdCod is required and references Producto. CoAgeCod may be null and references
		/// Vendedor. Only the Oracle and SQL Server versions cascade deletes from Producto.
		/// </summary>
		public static void Construir(BBDD objBBDD)
		{
			// This is initialised so the catch block always has a value to log. If no engine
			// matches, the empty string is executed.
			string sQuery = "";
			try
			{

				// Access uses DATETIME and VARCHAR and declares no cascade on ProdCod.
				if (objBBDD.IsAccess())
				{
					sQuery = "CREATE TABLE NET08ProductosComentarios (" +
						"ProductoComentarioCodigo INTEGER CONSTRAINT PKProductoComentarioCodigo PRIMARY KEY, " +
						"ProdCod VARCHAR(10) CONSTRAINT NNNet08ProductosComentProdCod NOT NULL REFERENCES Producto (ProdCod), " +
						"CoAgeCod VARCHAR(3) CONSTRAINT NLNet08ProductosComentCoAgeCod REFERENCES Vendedor (CoAgeCod), " +
						"Fecha DATETIME, " +
						"Comentario\tVARCHAR(255) " +
						")";
				}
				else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
				{
					// Oracle stores Fecha as DATE, and the columns are fixed-length CHAR.
					sQuery = "CREATE TABLE NET08ProductosComentarios (" +
						"ProductoComentarioCodigo NUMBER(15) CONSTRAINT PKProductoComentarioCodigo PRIMARY KEY, " +
						"ProdCod CHAR(10) CONSTRAINT NNNet08ProductosComentProdCod NOT NULL REFERENCES Producto (ProdCod) ON DELETE CASCADE, " +
						"CoAgeCod CHAR(3) CONSTRAINT NLNet08ProductosComentCoAgeCod NULL REFERENCES Vendedor (CoAgeCod), " +
						"Fecha DATE, " +
						"Comentario\tCHAR(255) " +
						")";
				}
				else if (objBBDD.IsSqlServer())
				{
					sQuery = "CREATE TABLE NET08ProductosComentarios (" +
						"ProductoComentarioCodigo INT CONSTRAINT PKProductoComentarioCodigo PRIMARY KEY, " +
						"ProdCod CHAR(10) CONSTRAINT NNNet08ProductosComentProdCod NOT NULL REFERENCES Producto (ProdCod) ON DELETE CASCADE, " +
						"CoAgeCod CHAR(3) CONSTRAINT NLNet08ProductosComentCoAgeCod NULL REFERENCES Vendedor (CoAgeCod), " +
						"Fecha DATETIME, " +
						"Comentario\tCHAR(255) " +
						")";
				}

				objBBDD.ExecuteNonQuery(sQuery);
			}
			catch (Exception e)
			{
				// The query text is logged, then the same exception is thrown again.
				Log.LogException(e, "Parámetros extra: Query = " + sQuery);
				throw e;
			}
		}

		/// <summary>Devuelve un string para obtener la lista de comentarios asociados a un producto</summary>
		public static string SelectGetComentarios()
		{
			// The query takes no parameters and has no WHERE clause, so it reads every comment
			// row. Any filtering is left to the caller.
			string sSelect = 
				"SELECT " + 
				"ProductoComentarioCodigo, " +
				"ProdCod, " +
				"CoAgeCod, " +
				"Fecha, " +
				"Comentario " +
				"FROM Net08ProductosComentarios";
			return sSelect;
		}
	}
}
