/*
 * Creates the table of files attached to promotions and reads rows from it, following the same
 * shape as the product-file table. Construir1 runs one fixed DDL statement, logging and rethrowing
 * on failure. SelectGetFicherosAdjuntos returns a SELECT string without running it.
 * GetPrimerFicheroImagen looks up the lowest image code for a promotion, then loads that row.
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
	/// Summary description for Net08PromocionesArchivos.
	/// </summary>
	public class Net08PromocionesArchivos
	{
		/// <summary>
		/// Unlike the product tables, there is no engine switch here. The DDL always uses NUMBER,
		/// VARCHAR2 and BLOB types.
		/// </summary>
		public static void Construir1(BBDD objTransaccion)
		{
			string sQuery = "";
			try
			{
				// PromCod references Promocio with ON DELETE CASCADE, so a promotion's files go
				// when the promotion is deleted. TipoFichero is limited to 'Imagen' or 'Otros'.
				sQuery = "CREATE TABLE NET08PromocionesArchivos " +
					"(" +
					"PromocionArchivoCodigo NUMBER(15)" +
					"CONSTRAINT PKPromocionArchivoCodigo PRIMARY KEY, " +
					"PromCod CHAR(4) " +
					"CONSTRAINT FKPromArchivoPromCod NOT NULL REFERENCES Promocio (PromCod) ON DELETE CASCADE, " +
					"TipoFichero VARCHAR2 (50) " +
					"CONSTRAINT NNPromArchivoTipoFichero NOT NULL, " +
					"NombreFichero VARCHAR2(100), " +
					"Descripcion VARCHAR2(100), " +
					"Fichero BLOB, " +
					"CONSTRAINT DominioTipoFicheroPromocion " +
					"CHECK (TipoFichero in ('Imagen', 'Otros'))" +
					")";
				objTransaccion.ExecuteNonQuery(sQuery);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Parámetros extra: Query = " + sQuery);
				throw e;
			}
		}


		/// <summary>Devuelve un string para obtener la lista de files adjuntos</summary>
		public static string SelectGetFicherosAdjuntos(string sCodPromocion, TipoFichero eTipoFichero, BBDD objBBDD)
		{
			// The filters come from TratarCadena applied to the promotion code and the enum name
			// of eTipoFichero.
			string sSelect = 
				"SELECT " + 
					"PromocionArchivoCodigo, " +
					"PromCod, " +
					"TipoFichero, " +
					"NombreFichero, " +
					"Fichero, " +
					"Descripcion " +
				"FROM NET08PromocionesArchivos WHERE " +
					objBBDD.SQL.TratarCadena("PromCod", sCodPromocion) +
					"AND" +
					objBBDD.SQL.TratarCadena("TipoFichero", eTipoFichero.ToString());
			return sSelect;
		}

		/// <summary>Obtiene el primer fichero asociado del tipo Imagen</summary>
		public static DataTable GetPrimerFicheroImagen(string sCodPromocion, BBDD objBBDD)
		{
			// The type filter uses the name of TipoFicheroPromocion.Imagen, and MIN keeps the
			// lowest matching code.
			string sQuery =
				"SELECT MIN(PromocionArchivoCodigo) FROM NET08PromocionesArchivos " +
				" WHERE " +
				objBBDD.SQL.TratarCadena("PromCod", sCodPromocion) +
				" AND " +
				objBBDD.SQL.TratarCadena("TipoFichero", TipoFicheroPromocion.Imagen.ToString());
			long lPromocionArchivoCodigo = objBBDD.ExecuteInt64(sQuery);

			DataTable	dtDatos = new DataTable();
			// A result of 0 returns an empty DataTable with no columns, and the second query is
			// skipped.
			if (lPromocionArchivoCodigo == 0)
				return dtDatos;
			sQuery =
				"SELECT " + 
				"PromocionArchivoCodigo, " +
				"PromCod, " +
				"TipoFichero, " +
				"NombreFichero, " +
				"Fichero, " +
				"Descripcion " +
				"FROM NET08PromocionesArchivos WHERE " +
				objBBDD.SQL.TratarNumero("PromocionArchivoCodigo", lPromocionArchivoCodigo);
			// This loads the single row whose key equals the code found in the first query.
			objBBDD.CargarDataTable(dtDatos, sQuery);
			return dtDatos;
		}
	}
}
