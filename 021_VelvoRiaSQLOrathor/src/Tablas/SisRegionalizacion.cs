using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operaciones sobre la base de datos para la tabla SISREGIONALIZACION
    /// <txtTitle>
    /// Operaciones sobre la tabla SISREGIONALIZACION
    /// </txtTitle>
    /// </summary>
    public class SisRegionalizacion
    {
        /// <summary>
        /// Método para construir la tabla SISREGIONALIZACION
        /// </summary>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        public static void Construir(BBDD objBBDD)
        {
            // Only Oracle connections get the table; elsewhere the method does nothing.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {
                    // The four-column key allows one text per language, screen, key and owner.
                    // SR_TEXTO is limited to 120 bytes, which can hold fewer than 120 characters
                    // when multibyte characters are used.
                    string sQuery = "CREATE TABLE SISREGIONALIZACION (" + 
                                    "    SR_IDIOMA VARCHAR2(10 BYTE) NOT NULL, SR_SCREENID VARCHAR2(10 BYTE) NOT NULL, SR_CLAVE VARCHAR2(120 BYTE) NOT NULL, SR_PROPIETARIO VARCHAR2(10 BYTE) NOT NULL, SR_TEXTO VARCHAR2(120 BYTE), " + 
                                    "CONSTRAINT PK_SISREGIONALIZACION PRIMARY KEY (SR_IDIOMA,SR_SCREENID,SR_CLAVE,SR_PROPIETARIO) )   ";                                                     

                    String[] sQuerys = { sQuery };

                    foreach (String sQuery_i in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery_i);
                    }
                }
                catch (Exception e)
                {
                    Log.LogException(e, "Error al crear la tabla SISREGIONALIZACION");
                    throw e;
                }
            }
        }

    }
}
