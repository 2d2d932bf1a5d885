using System;
using Zalvovex.BasesDatos;
using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operaciones sobre la base de datos para la tabla SISMENUCONF
    /// <txtTitle>
    /// Operaciones sobre la tabla SISMENUCONF
    /// </txtTitle>
    /// </summary>  
    public class SisMenuConf
    {
        /// <summary>
        /// Método para crear la tabla SISMENUCONF
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir(BBDD objBBDD)
        {
            // Only Oracle connections get the table; elsewhere the method does nothing.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {
                    // The primary key allows one row per user and module pair. SMC_USUARIO is
                    // CHAR(10), so shorter user codes are stored blank-padded, and SMC_POSICION
                    // holds at most one byte.
                    string sCreate = "CREATE TABLE SISMENUCONF ( " +
                                        "     SMC_USUARIO CHAR(10 BYTE) NOT NULL," + 
                                        "     SMC_MODULO VARCHAR2(60 BYTE) NOT NULL," + 
                                        "     SMC_POSICION VARCHAR2(1 BYTE)," +
                                        "     CONSTRAINT PK_SISMENUCONF PRIMARY KEY (SMC_USUARIO,SMC_MODULO) ) ";                                                    

                    String[] sQuerys = { sCreate };

                    // This is a one-element array run through the same loop as the other builders.
                    // The CREATE fails if the table already exists.
                    foreach (String sQuery in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery);
                    }
                }
                catch (Exception e)
                {
                    Log.LogException(e, "Error al crear la tabla SISMENUCONF");
                    throw e;
                }
            }
        }

    }
}
