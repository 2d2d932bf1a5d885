using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operaciones sobre la base de datos para la tabla Unidades
    /// <txtTitle>
    /// Operaciones sobre la tabla Unidades
    /// </txtTitle>
    /// </summary>
    public class Unidades
    {

        /// <summary>
        /// Método para adaptar las tablas Unidades
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir(BBDD objBBDD)
        {
            // Only Oracle connections are altered; other engines keep their existing column types.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {
                    // NUMBER(14,6) allows 8 integer digits and 6 decimals. For example,
                    // 12345678.123456 fits, but 123456789 does not.
                    string sQuery = "ALTER TABLE UNIDADES MODIFY MEDUNI NUMBER(14,6)";

                    string sQuery2 = "ALTER TABLE UNIDADES MODIFY MEDALT NUMBER(14,6)";

                    string sQuery3 = "ALTER TABLE UNIDADES MODIFY MEDLON NUMBER(14,6)";

                    string sQuery4 = "ALTER TABLE UNIDADES MODIFY MEDLAT NUMBER(14,6)";

                    String[] sQuerys = { sQuery, sQuery2, sQuery3, sQuery4 };
                
                    // The four columns are altered one by one. If one ALTER fails, the columns
                    // already changed stay changed and the remaining ones are skipped.
                    foreach (String sQuery_i in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery_i);
                    }
                }
                catch (Exception e)
                {
                    Log.LogException(e, "Error al modificar o actualizar la tabla Unidades");
                    throw e;
                }
            }
        }

        /// <summary>
        /// Método para adaptar la tablas Unidades
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir1(BBDD objBBDD)
        {
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {

                    // A CHAR column is blank-padded, so every MEDDES value is stored as 200
                    // characters and readers may need to trim it.
                    String[] sQuerys = { "ALTER TABLE UNIDADES MODIFY MEDDES CHAR(200)"};

                    foreach (String sQuery in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery);
                    }
                }
                catch (Exception e)
                {
                    Log.LogException(e, "Error al crear la tabla UNIDADES");
                    throw e;
                }
            }
        }
        
    }
}
