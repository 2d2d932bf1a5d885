using System;
using System.Collections;
using GarlaVan;

namespace ElmeTro
{
	public class GlobalizationEnumerados
	{
		/// <summary>
		/// The numbers from ToInt and ToCultura(int) and the codes from GetDescriptor and
		/// ToCultura(string) must be kept in step with this list whenever a culture is added.
		/// </summary>
		public enum Cultura
		{
			Espanyol,
			Ingles
		};

		/// <summary>
		/// Dada una cultura devuelve su traducción en un idioma comprensible para el usuario
		/// </summary>
		/// <param name="eCultura"></param>
		/// <returns></returns>
		public static string ToString(Cultura eCultura)
		{
			switch(eCultura)
			{
				case Cultura.Espanyol: return "español";
				case Cultura.Ingles: return "inglés";
				default: throw new BrariTorException(3);
			}
		}
		/// <summary>
		/// Dada una cultura devuelve su traducción en un idioma comprensible para el usuario
		/// </summary>
		/// <param name="eCultura"></param>
		/// <param name="bConIdioma">true si se quiere extraer la traducción del idioma</param>
		/// <returns></returns>
		public static string ToString(Cultura eCultura, bool bConIdioma)
		{
			if(bConIdioma)
			{
				switch(eCultura)
				{
					// The Spanish names are used as translation keys, so they must match the
					// resource keys exactly.
					case Cultura.Espanyol: return ClassGlobalization.TraducirTextoTitulo("español");
					case Cultura.Ingles: return ClassGlobalization.TraducirTextoTitulo("inglés");
					default: throw new BrariTorException(3);
				}
			}
			else
				return ToString(eCultura);
		}
		/// <summary>
		/// Dada la descripción de la cultura (en inglés) devuelve la cultura
		/// </summary>
		/// <param name="sDescriptor"></param>
		/// <returns></returns>
		public static Cultura ToCultura(string sDescriptor)
		{
			// The comparison is ordinal and case-sensitive, so "ES" or "es-ES" throws. A null
			// descriptor throws on the Equals call.
			if(sDescriptor.Equals("es"))
				return Cultura.Espanyol;
			if(sDescriptor.Equals("en"))
				return Cultura.Ingles;
			throw new BrariTorException(3);
		}
		/// <summary>
		/// Obtiene la descripción de la cultura (en inglés: es, en)
		/// </summary>
		/// <param name="eCultura"></param>
		/// <returns></returns>
		public static string GetDescriptor(Cultura eCultura)
		{
			switch(eCultura)
			{
				case Cultura.Espanyol: return "es";
				case Cultura.Ingles: return "en";
				default: throw new BrariTorException(3);
			}
		}
		/// <summary>
		/// Convierte la cultura a su equivalente entero
		/// </summary>
		/// <param name="eCultura"></param>
		/// <returns></returns>
		public static int ToInt(Cultura eCultura)
		{
			// Must stay the exact inverse of ToCultura(int), since stored numbers are converted
			// back through it.
			switch(eCultura)
			{
				case Cultura.Espanyol: return 0;
				case Cultura.Ingles: return 1;
				default: throw new BrariTorException(3);
			}
		}
		/// <summary>
		/// Dado su equivalente entero re cultura, ésta es convertida
		/// </summary>
		/// <param name="iCultura"></param>
		/// <returns></returns>
		public static Cultura ToCultura(int iCultura)
		{
			switch(iCultura)
			{
				case 0: return Cultura.Espanyol;
				case 1: return Cultura.Ingles;
				default: throw new BrariTorException(3);
			}
		}
		/// <summary>
		/// Obtiene un ArrayList de culturas del sistema
		/// </summary>
		/// <returns></returns>
		public static ArrayList ObtenerArrayListCulturas()
		{
			// The capacity given here sets how many cultures are listed, counting from 0. With 2
			// the list holds Espanyol and Ingles in that order. A new culture needs this number
			// raised, or it never appears.
			ArrayList alCulturas = new ArrayList(2);
			for(int i=0;i<alCulturas.Capacity;i++)
				alCulturas.Add(ToCultura(i));
			return alCulturas;
		}
	}
}
