using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Clase para traducciones de códigos de texto a varios idiomas
    /// </summary>
    public class Traducciones
    {
        /// <summary>
        /// Función que traduce un texto en concreto
        /// </summary>
        /// <param name="lCodigoTexto">Codigo del texto.</param>
        /// <param name="lCodigoCultura">Codigo de la cultura.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>Texto traducido.</returns>
        public static string Traducir(long lCodigoTexto, long lCodigoCultura, BBDD objBBDD)
        {
            // The text code goes through TratarNumero and the culture code through TratarCadena.
            // The two conditions select a single translation for one text in one culture.
            string sSelect = @"Select Traduccion from Traducciones where CodigoTexto = " + objBBDD.SQL.TratarNumero(lCodigoTexto) + 
                " And CodigoCultura = " + objBBDD.SQL.TratarCadena(lCodigoCultura);
            // The value comes from ExecuteString, so the result when no translation exists depends
            // on that method.
            return objBBDD.ExecuteString(sSelect);
        }
    }
}
