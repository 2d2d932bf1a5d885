/*
 * Reads client delivery addresses from TeCliDir by client number and delegation code. Each lookup
 * builds one SELECT from objBBDD.SQL condition helpers and returns a single value.
 * DireccionComplemento combines CodigoPostal with the CPostale and Provinci lookups to build a
 * postal line. Construir1 widens the address column.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class TeCliDir
	{
		/// <summary>
		/// Widens CLTDIDIR to 80 characters. A failure is logged and rethrown.
		/// </summary>
		public static void Construir1( BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;
			try
			{
				string[] sQueries = new string[] {
				"ALTER TABLE TECLIDIR MODIFY CLTDIDIR CHAR(80)"
													 };
				foreach (string item in sQueries)
				{
					objBBDD.ExecuteNonQuery(item);
				}
			}
			catch (Exception e)
			{
				Log.LogException(e, "Error al modificar la Tabla TECLIDIR");
				throw e;
			}
		}
		/// <summary>
		/// Matches the delegation code across all clients. The overload below also restricts the
		/// match to one client.
		/// </summary>
		public static bool Existe(string sCodigoDelegacion, BBDD objBBDD)
		{
			string sSQL;

			sSQL = "SELECT COUNT(*) FROM TeCliDir WHERE" + objBBDD.SQL.TratarCadena("CltDiCod",sCodigoDelegacion);

			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;

			return false;
		}

		public static bool Existe(long iCodigoCliente, string sCodigoDelegacion, BBDD objBBDD)
		{
			string sSQL;
			SQL objSQL = objBBDD.SQL;

			sSQL = "SELECT COUNT(*) FROM TeCliDir WHERE" + objSQL.TratarNumero("CltCod",iCodigoCliente) + "AND" + objSQL.TratarCadena("CltDiCod",sCodigoDelegacion);

			if (objBBDD.ExecuteInt64(sSQL) > 0)
				return true;

			return false;
		}

		/// <summary>
		/// Reads the postal code column for one client and delegation. DireccionComplemento treats
		/// 0 as "no postal code".
		/// </summary>
		public static long CodigoPostal(long iCodigoCliente, string sCodigoDelegacion, BBDD objBBDD)
		{
			string sSQL;
			long iCPostal;

			sSQL = "SELECT CltDiCpC FROM TeCliDir WHERE" + objBBDD.SQL.TratarNumero("CltCod",iCodigoCliente) + "AND" + objBBDD.SQL.TratarCadena("CltDiCod",sCodigoDelegacion);
			iCPostal = objBBDD.ExecuteInt64(sSQL);
			return iCPostal;
		}

		public static string Descripcion(long iCodigoCliente, string sCodigoDelegacion, BBDD objBBDD)
		{
			string sSQL, sDescripcion;

			sSQL = "SELECT CltDiDes FROM TeCliDir WHERE" + objBBDD.SQL.TratarNumero("CltCod",iCodigoCliente) + "AND" + objBBDD.SQL.TratarCadena("CltDiCod",sCodigoDelegacion);
			sDescripcion = objBBDD.ExecuteString(sSQL);
			return sDescripcion;
		}

		public static string Direccion(long iCodigoCliente, string sCodigoDelegacion, BBDD objBBDD)
		{
			string sSQL, sDireccion;

			sSQL = "SELECT CltDiDir FROM TeCliDir WHERE" + objBBDD.SQL.TratarNumero("CltCod",iCodigoCliente) + "AND" + objBBDD.SQL.TratarCadena("CltDiCod",sCodigoDelegacion);
			sDireccion = objBBDD.ExecuteString(sSQL);
			return sDireccion;
		}

		/// <summary>
		/// Builds "postal code, town, (province)", leaving out any empty part. For example, code
		/// 28001 with town "X" and province "Y" gives "28001 X (Y)". With an empty town it gives
		/// "28001 (Y)", and a postal code of 0 gives an empty string.
		/// </summary>
		public static string DireccionComplemento(long iCodigoCliente, string sCodigoDelegacion, BBDD objBBDD)
		{
			string sResultado="";
			string sPoblacion,sProvincia;
			long iCodigoPostal;

			iCodigoPostal = TeCliDir.CodigoPostal(iCodigoCliente, sCodigoDelegacion, objBBDD);

			if (iCodigoPostal!=0)
			{
				sPoblacion = CPostale.Poblacion(iCodigoPostal, objBBDD);
				// The province code comes from the postal code record and is then turned into a
				// name with Provinci.Nombre.
				sProvincia = Provinci.Nombre(CPostale.Provincia(iCodigoPostal, objBBDD), objBBDD);
				sResultado = Convert.ToString(iCodigoPostal);
				if (!sPoblacion.Equals(""))
					sResultado = sResultado + " " + sPoblacion;
				if (!sProvincia.Equals(""))
					sResultado = sResultado + " (" + sProvincia + ")";
			}
			return sResultado;
		}
	}
}
