/*
 * Creates the table of viability analyses, builds a SELECT over it and checks whether a given code
 * exists. The existence check first confirms that the code parses as a number, and only then
 * queries the table.
 */
using System;
using System.Windows.Forms;
using BrariTor;
using Zalvovex.BasesDatos;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Net09AnalisisViabilidad.
	/// </summary>
	public class Net09AnalisisViabilidad
	{
		/// <summary>
		/// Only Oracle-style types are used here. PresupuestoMaestro is a CHAR(4) that references
		/// Promocio.
		/// </summary>
		public static void Construir1(BBDD objTransaccion)
		{
			SQL objSql = objTransaccion.SQL;
			try
			{
				string[] sSQL = 
					{ 
						"CREATE TABLE Net09AnalisisViabilidad (Codigo NUMBER(10) CONSTRAINT PKNet09AnalisisViabilidad " +
						"PRIMARY KEY, Descripcion CHAR(40), M2Terreno NUMBER(18,2), IndiceEdificabilidad NUMBER(9,6), " +
						"PrecioM2Terreno NUMBER(9,2), PrecioM2Venta NUMBER(9,2), PrecioM2Construccion NUMBER(9,2), " +
						"PresupuestoMaestro CHAR(4) CONSTRAINT FKNet09AViabilidad_Promocio " +
						"REFERENCES Promocio (PromCod), M2AConstruir NUMBER(18,2), Usuario CHAR(50), Fecha DATE)" 
					};
				for (int i = 0;i<sSQL.Length;i++)
					objTransaccion.ExecuteNonQuery(sSQL[i]);
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al crear Net09AnalisisViabilidad");
				throw e;
			}
		}


		/// <summary>
		/// The listed columns leave out Usuario and Fecha. The string is returned for the caller to
		/// run.
		/// </summary>
		public static string selectGetAnalisisViabilidad()
		{
			string sQuery = "SELECT Codigo, Descripcion, M2Terreno, PrecioM2Terreno, "+
				"PrecioM2Construccion, IndiceEdificabilidad, PrecioM2Venta, "+
				"PresupuestoMaestro, M2AConstruir "+
				"FROM Net09AnalisisViabilidad";
			return sQuery;
		}


		/// <summary>
		/// A code that does not parse as Int64 returns false without touching the database. For
		/// example, " 12 " trims to 12 and is queried, while "A1" raises FormatException and
		/// returns false. Only FormatException is caught, so a null argument or an overflowing
		/// number raises an exception to the caller.
		/// </summary>
		public static bool ExisteAnalisisViabilidad(string sCodigoAnalisisViabilidad, BBDD objBBDD)
		{
			bool bEsta = true;
			try
			{
				Convert.ToInt64(sCodigoAnalisisViabilidad.Trim());
			}
			catch (FormatException)
			{
				bEsta = false;
			}

			if (bEsta == true)
			{
				// The filter passes the original, untrimmed string to TratarCadena, not the parsed
				// number.
				string sQuery = "SELECT COUNT(*) FROM Net09AnalisisViabilidad " + 
					"WHERE" + objBBDD.SQL.TratarCadena("CODIGO",sCodigoAnalisisViabilidad);

				if (objBBDD.ExecuteInt64(sQuery) > 0)
				{
					return true;
				}
				return false;
			}
			return false;
		}
	}
}
