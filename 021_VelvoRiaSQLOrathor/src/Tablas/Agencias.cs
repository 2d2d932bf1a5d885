/*
 * Reads bank branch rows from Agencias by bank code and branch code, and formats a postal-code
 * line for an address. DireccionComplemento chains lookups: the branch's AgePostalC, then the town
 * and province for that code through CPostale and Provinci. ExisteAgencia takes the bank code
 * first, while Descripcion and CodigoPostal take the branch code first.
 */
using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Agencias.
	/// </summary>
	public class Agencias
	{
		public static bool ExisteAgencia(string sCodigoBanco, string sCodigoAgencia, BBDD objBBDD)
		{
			string sSQL = "SELECT COUNT(*) FROM Agencias WHERE" + objBBDD.SQL.TratarCadena("Bancod", sCodigoBanco) +
						  "AND" + objBBDD.SQL.TratarCadena("AgeCod", sCodigoAgencia);

			if (objBBDD.ExecuteInt64(sSQL) > 0) return true; else return false;
		}

		public static string Descripcion(string sCodigoAgencia, string sCodigoBanco, BBDD objBBDD)
		{
			string sSQL = "SELECT AgeDen FROM Agencias WHERE" + objBBDD.SQL.TratarCadena("Bancod", sCodigoBanco) +
						  "AND" + objBBDD.SQL.TratarCadena("AgeCod", sCodigoAgencia);

			return objBBDD.ExecuteString (sSQL);
		}
        
		public static long CodigoPostal(string sCodigoAgencia, string sCodigoBanco, BBDD objBBDD)
		{
			string sSQL = "SELECT AgePostalC FROM Agencias WHERE" + objBBDD.SQL.TratarCadena("Bancod", sCodigoBanco) +
						  "AND" + objBBDD.SQL.TratarCadena("AgeCod", sCodigoAgencia);

			return objBBDD.ExecuteInt64(sSQL);
		}
        
		public static string DireccionComplemento(string sCodigoAgencia, string sCodigoBanco, BBDD objBBDD)
		{
			// Reads the branch's postal code and formats it; a stored postal code of 0 gives an
			// empty string.
			return DireccionComplemento(CodigoPostal(sCodigoAgencia, sCodigoBanco, objBBDD), objBBDD);
		}
        
		public static string DireccionComplemento(long iCodigoPostal, BBDD objBBDD)
		{
			string sComplemento = "";

			// 0 means no postal code and returns an empty string. Otherwise, with code 12345, town
			// T and province P, the result is "12345 T (P)". An empty town drops " T", and an
			// empty province drops " (P)".
			if(iCodigoPostal != 0)
			{
				string sPoblacion = CPostale.Poblacion(iCodigoPostal, objBBDD);
				string sProvincia = Provinci.Nombre(CPostale.Provincia(iCodigoPostal, objBBDD), objBBDD);

				sComplemento += Convert.ToString(iCodigoPostal);
				if (!sPoblacion.Equals("")) sComplemento = sComplemento + " " + sPoblacion;
				if (!sProvincia.Equals("")) sComplemento = sComplemento + " (" + sProvincia + ")";
			}

			return sComplemento;
		}
        
		public static string DireccionComplemento(long iCodigoPostal, string sCodigoPostalA, BBDD objBBDD)
		{
			string sComplemento = "";

			if(iCodigoPostal != 0)
			{
				string sPoblacion = CPostale.Poblacion(iCodigoPostal, objBBDD);
				string sProvincia = Provinci.Nombre(CPostale.Provincia(iCodigoPostal, objBBDD), objBBDD);
                
				// Prints the caller's text sCodigoPostalA in place of the number, while town and
				// province are still looked up by iCodigoPostal. A zero number returns an empty
				// string even when the text is set.
				sComplemento += sCodigoPostalA;
				if (!sPoblacion.Equals("")) sComplemento = sComplemento + " " + sPoblacion;
				if (!sProvincia.Equals("")) sComplemento = sComplemento + " (" + sProvincia + ")";
			}

			return sComplemento;
		}
	}
}
