using System;
using System.Data.SqlClient;

namespace VelvoRia.Persistence.Util {
    public class Converter {
    
        /// <summary>
        /// Este método convierte el valor pasado por párametro en un String 
        /// valido para una query, es decir, realiza los cambios oportunos 
        /// sobre el parámetro de entrada para que la query no produzca erroes. 
        /// La cadena de entrada pueda ser nula, pero la de salida no.
        /// </summary>
        /// <returns>cadena</returns>
        /// <param name="value">
        /// cadena introducida por el usuario y que va a introducirse en
        /// la BBDD (aunque no quiere decir que realmente se introduzca en
        /// ella. 
        /// </param>
        public static string fixString(string value) {
            // A null input gives an empty string, never null.
            string result = string.Empty;
            if (Config.Configuration.SqlRepositoryType == "MySQL") {
                if (value != null) {        
                    // For MySQL, backslashes are doubled and a single quote becomes "&quot"
                    // instead of being doubled. The stored text then holds "&quot" where the quote
                    // was.
                    result = value.Replace("\\", "\\\\").Replace("\'", "&quot").Replace("\r", "\n");
                }
                return result;
            }
            if (value != null) {
		        // Carriage returns become line feeds on every engine, so "\r\n" turns into "\n\n".
		        result = value.Replace("\'", "\'\'").Replace("\r", "\n");
            }
		    return result;
	    }
    }
}
