/*
 * Creates the table of terminaciones keyed by promotion and terminación number, and answers two
 * lookups on it: the description and whether a pair exists. Construir runs its DDL statements in
 * order, logging and rethrowing on failure.
 */
using System;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Net08Terminaciones.
	/// </summary>
	public class Net08Terminaciones
	{
		/// <summary>
		/// The primary key is the pair (PROMCOD, CODIGOTERMINACION), and PROMCOD references
		/// PROMOCIO. The statements sit in an array and run one by one inside the given BBDD.
		/// </summary>
		public static void Construir(BBDD objTransaccion)
		{
			SQL objSql = objTransaccion.SQL;
			try
			{
				string[] sSQL = 
					{ 
						"CREATE TABLE NET08TERMINACIONES (" +
						"PROMCOD CHAR(4), " +
						"CODIGOTERMINACION NUMBER(5), " +
						"DESCRIPCION CHAR(100), " +
						"CONSTRAINT PKNET08TERMINACIONES PRIMARY KEY (PROMCOD,CODIGOTERMINACION), " +
						"CONSTRAINT FKNET08TERMINACIONES_PROMOCIO FOREIGN KEY (PROMCOD) REFERENCES PROMOCIO (PROMCOD))" 
					};
				for (int i = 0;i<sSQL.Length;i++)
					objTransaccion.ExecuteNonQuery(sSQL[i]);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar Net08Terminaciones");
				throw e;
			}
		}

	    /// <summary>
	    /// This returns whatever ExecuteString gives for the DESCRIPCION of the one row matching
	    /// both key parts.
	    /// </summary>
	    public static string Descripcion(string sCodigoPromocion, int  iCodigoTerminacion, BBDD objBBDD)

		{
			string sQuery = "SELECT DESCRIPCION FROM NET08TERMINACIONES " +
				"WHERE " +
				objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion) +
				" AND " +
				objBBDD.SQL.TratarNumero("CODIGOTERMINACION", iCodigoTerminacion);

			return objBBDD.ExecuteString(sQuery);
		}


		/// <summary>
		/// Existence is decided by COUNT(*) on the full composite key, so the count can only be 0
		/// or 1. Any count above 0 returns true.
		/// </summary>
		public static bool Existe(string sCodigoPromocion, int iCodigoTerminacion, BBDD objBBDD)
		{
			string sQuery = "SELECT COUNT(*) FROM NET08TERMINACIONES " +
				"WHERE " +
				objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion)+ 
				" AND " +
				objBBDD.SQL.TratarNumero("CODIGOTERMINACION", iCodigoTerminacion);

			if (objBBDD.ExecuteInt64(sQuery) > 0)
			{
				return true;
			}
			return false;
		}
	}
}
