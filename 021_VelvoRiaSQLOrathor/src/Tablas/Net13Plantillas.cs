/*
 * Creates the Net13Plantillas table of print templates and seeds it with one default row.
 * Construir picks a CREATE TABLE statement by database engine: an Access dialect (INTEGER, DOUBLE,
 * VARCHAR) or an Oracle dialect shared by the three Oracle connection kinds. RellenarPorDefecto
 * inserts the default row, so it must run after the table exists. Both methods log the failing SQL
 * text together with the exception and then rethrow it, so the caller still sees the error.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Has only static methods and holds no state; every call works through the BBDD connection
    /// passed in.
    /// </summary>
    public class Net13Plantillas
    {
        public static void Construir(BBDD objBBDD)
        {
            // Starts as an empty string so the catch block can log it even when the failure comes
            // before a statement has been chosen.
            string sQuery = "";
            try
            {
                // In both dialects the key spans CodPlantilla and TipoPlantilla, so the same code
                // number may appear once for each template type. Flags such as MostrarCuerpo are
                // stored as text, and the default row writes "true" or "false" into them. The
                // Oracle branch leaves CodPlantilla without NOT NULL, but as part of the primary
                // key it still rejects nulls. Its NUMBER(10) colour columns hold signed values
                // such as -16777216.
                if (objBBDD.IsAccess())
                    sQuery = "CREATE TABLE Net13Plantillas " +
                        "(CodPlantilla INTEGER NOT NULL, " +
                        "TipoPlantilla VARCHAR(30) NOT NULL, " +
                        "Nombre\tVARCHAR(255) NOT NULL, " +
                        "TipoPapel INTEGER NOT NULL, " +
                        "Orientacion VARCHAR(20) NOT NULL, " +
                        "MargenIzquierdo DOUBLE NOT NULL, " +
                        "MargenDerecho DOUBLE NOT NULL, " +
                        "MargenSuperior\tDOUBLE NOT NULL, " +
                        "MargenInferior\tDOUBLE NOT NULL, " +
                        "MostrarCuerpo VARCHAR(10) NOT NULL, " +
                        "LineasDivisionH VARCHAR(10) NOT NULL, " +
                        "LineasDivisionV VARCHAR(10) NOT NULL, " +
                        "TipoLetraEncabezados VARCHAR(100) NOT NULL, " +
                        "ColorEncabezados INTEGER NOT NULL, " +
                        "ColorFondoEncabezados INTEGER NOT NULL, " +
                        "TipoLetraDatos\tVARCHAR(100) NOT NULL, " +
                        "ColorDatos\tINTEGER\tNOT NULL, " +
                        "ColorFondoDatos INTEGER NOT NULL, " +
                        "TipoLetraGroupHeader VARCHAR(100) NOT NULL, " +
                        "ColorGroupHeader INTEGER NOT NULL, " +
                        "ColorFondoGroupHeader INTEGER NOT NULL, " +
                        "CONSTRAINT PKCodPlantilla PRIMARY KEY (CodPlantilla,TipoPlantilla)" +
                        " )";
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                    sQuery = "CREATE TABLE Net13Plantillas " +
                        "(CodPlantilla NUMBER(4), " +
                        "TipoPlantilla VARCHAR2(30)\tNOT NULL, " +
                        "Nombre\tVARCHAR2(255) NOT NULL, " +
                        "TipoPapel NUMBER(4) NOT NULL, " +
                        "Orientacion VARCHAR2(20) NOT NULL,\t " +
                        "MargenIzquierdo NUMBER(15,6) NOT NULL, " +
                        "MargenDerecho NUMBER(15,6) NOT NULL, " +
                        "MargenSuperior\tNUMBER(15,6) NOT NULL, " +
                        "MargenInferior\tNUMBER(15,6) NOT NULL, " +
                        "MostrarCuerpo VARCHAR2(10)\tNOT NULL, " +
                        "LineasDivisionH VARCHAR2(10) NOT NULL, " +
                        "LineasDivisionV VARCHAR2(10) NOT NULL, " +
                        "TipoLetraEncabezados VARCHAR2(100)\tNOT NULL, " +
                        "ColorEncabezados NUMBER(10) NOT NULL, " +
                        "ColorFondoEncabezados NUMBER(10) NOT NULL, " +
                        "TipoLetraDatos\tVARCHAR2(100) NOT NULL, " +
                        "ColorDatos\tNUMBER(10) NOT NULL, " +
                        "ColorFondoDatos NUMBER(10)\tNOT NULL, " +
                        "TipoLetraGroupHeader VARCHAR2(100)\tNOT NULL, " +
                        "ColorGroupHeader NUMBER(10) NOT NULL, " +
                        "ColorFondoGroupHeader NUMBER(10) NOT NULL, " +
                        "CONSTRAINT PKCodPlantilla PRIMARY KEY (CodPlantilla,TipoPlantilla)" +
                        " )";
                else
                    objBBDD.IsSqlServer();

                // Runs the chosen statement. A second run against a table that already exists
                // fails in the engine and lands in the catch.
                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                // Passes the query text as an extra log parameter so the log shows exactly which
                // statement failed.
                string[] sParam = new string[1];
                sParam[0] = "Parámetros extra: Query = " + sQuery;
                Log.LogException(ex, sParam);
                // Rethrows after logging, so a creation error stops the caller's setup instead of
                // being swallowed.
                throw ex;
            }
        }

        /// <summary>
        /// Inserts template 1 of type "usuario" named "predeterminada", portrait, with 0.75 on each
        /// margin. Each value goes through the connection's SQL helper (TratarNumeroNonQuery or
        /// TratarCadena), which renders it as a literal. Because (1, 'usuario') is the primary key,
        /// a second call violates the key, and the error is logged and rethrown.
        /// </summary>
        public static void RellenarPorDefecto(BBDD objBBDD)
        {
            string sQuery = "";
            try
            {
                // Font columns hold text in a name;size;style pattern. For example, "Times New
                // Roman;10pt;" leaves the style part empty. Colours are passed as signed integers.
                sQuery = "INSERT INTO Net13Plantillas " +
                   "(CodPlantilla, TipoPlantilla, Nombre, TipoPapel, Orientacion, MargenIzquierdo, " +
                   "MargenDerecho, MargenSuperior, MargenInferior, MostrarCuerpo, LineasDivisionH," +
                   "LineasDivisionV, TipoLetraEncabezados, ColorEncabezados, ColorFondoEncabezados, " +
                   "TipoLetraDatos, ColorDatos, ColorFondoDatos, TipoLetraGroupHeader, ColorGroupHeader, " +
                   "ColorFondoGroupHeader) VALUES (" +
                   objBBDD.SQL.TratarNumeroNonQuery(1) + "," + //CodPlantilla
                   objBBDD.SQL.TratarCadena("usuario") + "," + //TipoPlantilla
                   objBBDD.SQL.TratarCadena("predeterminada") + "," + //Nombre
                   objBBDD.SQL.TratarNumeroNonQuery(9) + "," + // TipoPapel = Papel A4
                   objBBDD.SQL.TratarCadena("vertical") + "," + // Orientación vertical
                   objBBDD.SQL.TratarNumeroNonQuery(0.75f) + "," + //dMargenIzquierdo
                   objBBDD.SQL.TratarNumeroNonQuery(0.75f) + "," + //dMargenDerecho
                   objBBDD.SQL.TratarNumeroNonQuery(0.75f) + "," + //dMargenSuperior
                   objBBDD.SQL.TratarNumeroNonQuery(0.75f) + "," + //dMargenInferior
                   objBBDD.SQL.TratarCadena("true") + "," + //bMostrarCuerpo
                   objBBDD.SQL.TratarCadena("true") + "," + //bLineasDivisionH
                   objBBDD.SQL.TratarCadena("false") + "," + //bLineasDivisionV
                   objBBDD.SQL.TratarCadena("Bookman Old Style;9,75pt;Bold") + "," + //sTipoLetraEncabezados
                   objBBDD.SQL.TratarNumeroNonQuery(-1) + "," + //iColorEncabezados
                   objBBDD.SQL.TratarNumeroNonQuery(-16777024) + "," + //iColorFondoEncabezados
                   objBBDD.SQL.TratarCadena("Times New Roman;10pt;") + "," + //sTipoLetraDatos
                   objBBDD.SQL.TratarNumeroNonQuery(-16777216) + "," + //iColorDatos
                   objBBDD.SQL.TratarNumeroNonQuery(-2039584) + "," + //iColorFondoDatos
                   objBBDD.SQL.TratarCadena("Times New Roman;12pt;") + "," + //sTipoLetraGroupHeader
                   objBBDD.SQL.TratarNumeroNonQuery(-8388608) + "," + //iColorGroupHeader
                   objBBDD.SQL.TratarNumeroNonQuery(-1) + //iColorFondoGroupHeader
                    ")"; // Final
                // Only one row is inserted, so after this call the table holds exactly the default
                // template unless other rows were added earlier.
                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                string[] sParam = new string[1];
                sParam[0] = "Query:\n" + sQuery;
                Log.LogException(ex, sParam);
                throw ex;
            }
        }
    }
}
