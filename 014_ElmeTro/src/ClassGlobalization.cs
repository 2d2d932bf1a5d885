using System;
using System.Resources;
using System.Globalization;

using GarlaVan;

namespace ElmeTro
{
	/// <summary>
	/// Descripción breve de ClassGlobalization.
	/// </summary>
	public class ClassGlobalization
	{
		private static CultureInfo objCultureInfo;
		private static ResourceManager objResourceManager;
		/// <summary>
		/// Constructor de la clase
		/// </summary>
		static ClassGlobalization()
		{
		}
		
		public static void CambiarIdioma(GlobalizationEnumerados.Cultura eCultura)
		{
		}
		/// <summary>
		/// Traduce una clave sansilla
		/// </summary>
		/// <param name="sClave"></param>
		/// <returns></returns>
		public static string TraducirTexto(string sClave)
		{
			return sClave;
		}
		public static string TraducirTextoMinusculas(string sClave)
		{
			return sClave;
		}
		public static string TraducirTextoTitulo(string sClave)
		{
			return sClave;
		}
		private static string ConvertirATitulo(string sFrase)
		{
			// Splitting on single spaces keeps the empty words that runs of spaces produce, so
			// spacing survives: "hola  mundo" gives "Hola  Mundo".
			string[] asPalabras = sFrase.Split(' ');
			string sFraseFinal = "";
			foreach(string s in asPalabras)
			{
				sFraseFinal+=PrimeraMayuscula(s)+" ";
			}
			// Drops the one trailing space added after the last word. An empty phrase becomes " "
			// and then returns "".
			return sFraseFinal.Substring(0,sFraseFinal.Length-1);

		}
		/// <summary>
		/// Traduce una clave y pone en mayúscula la inicial de la frase
		/// </summary>
		/// <param name="sClave"></param>
		/// <returns></returns>
		public static string TraducirTextoFrase(string sClave)
		{
			try
			{
				if(objResourceManager==null)
					return sClave;
				else
				{
					string s = objResourceManager.GetString(sClave,objCultureInfo);
					// An empty or missing resource falls back to the key itself, still with its
					// first letter capitalised.
					if(s=="" || s==null)
						return ConvertirAFrase(sClave);
					else
						return ConvertirAFrase(s);
				}
			}
			catch
			{
				// On any exception the key is returned as it was, without capitalisation.
				return sClave;
			}
		}
		private static string ConvertirAFrase(string sFrase)
		{
			string[] asPalabras = sFrase.Split(' ');
			string sFraseFinal = "";
			// Split always returns at least one element, so index 0 exists even for an empty
			// phrase. Only the first word is capitalised.
			sFraseFinal+=PrimeraMayuscula(asPalabras[0]);
			for(int i=1;i<asPalabras.Length;i++)
			{
				sFraseFinal+=" "+asPalabras[i];
			}
			return sFraseFinal;
		}
		public static string TraducirTextoMayusculas(string sClave)
		{
			return sClave;
		}
		/// <summary>
		/// Dada una palabra, devuelve la palabra con la primera letra en mayúsculas
		/// </summary>
		/// <param name="sPalabra"></param>
		/// <returns></returns>
		private static string PrimeraMayuscula(string sPalabra)
		{
			if(sPalabra=="" || sPalabra==null)
				return "";
			string sPrimera = sPalabra.Substring(0,1);
			string sResto = sPalabra.Substring(1,sPalabra.Length-1);
			// Leading non-letters are kept and skipped by recursion, so "¿qué" becomes "¿Qué" and
			// "123" comes back unchanged.
			if(char.IsLetter(sPrimera,0))
				return sPrimera.ToUpper()+sResto; //MAYÚSCULA
			return sPrimera+PrimeraMayuscula(sResto);
		}

		public static string TraducirTextoFrases(params string[] asFrases)
		{
			string sFinal = "";
			foreach(string s in asFrases)
				sFinal+=TraducirTextoFrase(s)+"\r\n";
			return sFinal;
		}

	}
}
