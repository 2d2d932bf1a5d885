/*
 * Reads the three key columns of ClvKey, each with its own SELECT returned as a string by
 * ExecuteString. Nothing is cached, so every call queries the table.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for ClvKey.
	/// </summary>
	public class ClvKey
	{
		public ClvKey()
		{}

        #region Propiedades

        public static string Clave1(BBDD objBBDD)
        {
            return objBBDD.ExecuteString("SELECT Clave1 FROM ClvKey");
        }
        public static string Clave2(BBDD objBBDD)
        {
            return objBBDD.ExecuteString("SELECT Clave2 FROM ClvKey");
        }
        public static string Clave3(BBDD objBBDD)
        {
            return objBBDD.ExecuteString("SELECT Clave3 FROM ClvKey");
        }

        #endregion
    }
}
