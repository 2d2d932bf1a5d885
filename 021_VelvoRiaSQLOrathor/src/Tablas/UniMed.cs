/*
 * Creates the UNIMED units table on Oracle connections and seeds it with four units of measure;
 * any other kind of connection is left unchanged.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{

    /// <summary>
    /// Operaciones sobre la base de datos para la tabla UniMed
    /// </summary>   
    public class UniMed
    {

        /// <summary>
        /// Método para adaptar las tablas UniMed
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir(BBDD objBBDD)
        {
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {                    
                   // The CREATE is first in the array because the four INSERTs need the table.
                   // UMCOD is the primary key, so a second run fails at the CREATE before any
                   // INSERT runs. Two-character codes such as 'm2' are stored blank-padded to fit
                   // CHAR(3).
                   String[] sQuerys = { "CREATE TABLE UNIMED (" +
                                        "   UMCOD CHAR(3) NOT NULL," +
                                        "   UMDES CHAR(40)," +
                                        "   CONSTRAINT PK_UNIMED PRIMARY KEY (UMCOD) )",
                                        "INSERT INTO UNIMED (UMCOD,UMDES) VALUES ('m.','Metro Lineal')",
                                        "INSERT INTO UNIMED (UMCOD,UMDES) VALUES ('m2','Metro Cuadrado')",
                                        "INSERT INTO UNIMED (UMCOD,UMDES) VALUES ('m3','Metro Cúbico')",
                                        "INSERT INTO UNIMED (UMCOD,UMDES) VALUES ('ud','Unidad')"
                                      };

                    // The statements run in array order. A failure leaves the earlier statements
                    // applied and skips the rest.
                    foreach (String sQuery in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery);
                    }
                }
                catch (Exception e)
                {
                    // The error is logged and then rethrown, so the caller sees the failure.
                    Log.LogException(e, "Error al crear la tabla UniMed");
                    throw e;
                }
            }
        }
    }
}
