/*
 * Supplies fixed format strings: a date pattern of two-digit day, two-digit month and four-digit
 * year, and a decimals format made of a single space.
 */
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for ConversionesFormatos.
	/// </summary>
	public class ConversionesFormatos
	{
		public ConversionesFormatos()
		{}

        public static string getFormatoFecha()
        {
            return "dd/MM/yyyy";
        }

        public static string getFormatoDecimales()
        {
            return " ";
        }
    }
}
