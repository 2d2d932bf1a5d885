/*
 * Creates the FACVENANU table and inserts rows into it, both through the BBDD object the caller
 * passes. Construir runs one CREATE TABLE statement, so it has to run before Insert can target the
 * table. Both methods log a failure and rethrow it to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{

    public class FacVenAnu
    {
        #region Métodos

        /// <summary>
        /// Creación de la tabla FACVENANU. Histórico de facturas de venta relativas a recibos borrados
        /// </summary>
        /// <param name="objTransaccion">Base de datos de la aplicación</param>
        public static void Construir(BBDD objTransaccion)
        {
            SQL objBBDD_SQL = objTransaccion.SQL;

            try
            {
                // The primary key is company, series and number, so a second row with the same
                // three values is rejected. EMIBCOD must also exist in Empresas because of the
                // foreign key.
                String[] vQuerys =
                    {
                        "Create table FacVenAnu (EMIBCOD        Char(10) not null, FVASer         Char(5) not null, FVANro" +
                        "         Char(15) not null, FVAFecha       Date, FVACodTC       Char(2), FVAEstNro      Char(3), FVAPENro" +
                        "       Char (3), FVAAut         Char(7), FVAFechaAnulac Date, FVAFechaEnvSRI Date, CONSTRAINT PK_FacVenAnu" +
                        " PRIMARY KEY (EMIBCOD,FVASer,FVANro), CONSTRAINT FK_FacVenAnu_Empresas FOREIGN KEY (EMIBCOD) References Empresas (EMIBCOD))"
                    };

                for (var x = 0; x < vQuerys.Length; x++)
                {
                    objTransaccion.ExecuteNonQuery(vQuerys[x]);
                }
            }
            catch (Exception ex)
            {
                // After logging, the exception is rethrown so the caller sees that the table was
                // not created.
                Log.LogException(ex, new[] {"Error al crear la tabla FACVENANU"});
                throw ex;
            }
        }

        /// <summary>
        /// Inserta un registro en la tabla histórica de facturas de ventas
        /// </summary>
        /// <param name="sEmpresa"></param>
        /// <param name="objTransaccion"></param>
        public static Int64 Insert(String sEmpresa, String sSerie, String sNroFac, DateTime dFechaFac,
            String sTipoComp, String sNroEmision, String sNroAut, DateTime dFechaAnulac, BBDD objTransaccion)
        {
            // Only eight of the ten columns are filled; FVAEstNro and FVAFechaEnvSRI are not
            // listed and keep their default. sNroEmision is written to FVAPENRO. The method
            // returns ExecuteNonQuery's result.
            String sInstruccion = "INSERT INTO FACVENANU ( EMIBCOD, FVASER, FVANRO, "
                                  + "FVAFECHA, FVACODTC, FVAPENRO, FVAAUT, FVAFECHAANULAC ) VALUES ("
                                  + objTransaccion.SQL.TratarCadena(sEmpresa) + ","
                                  + objTransaccion.SQL.TratarCadena(sSerie) + ","
                                  + objTransaccion.SQL.TratarCadena(sNroFac) + ","
                                  + objTransaccion.SQL.TratarFecha(dFechaFac) + ","
                                  + objTransaccion.SQL.TratarCadena(sTipoComp) + ","
                                  + objTransaccion.SQL.TratarCadena(sNroEmision) + ","
                                  + objTransaccion.SQL.TratarCadena(sNroAut) + ","
                                  + objTransaccion.SQL.TratarFecha(dFechaAnulac)

                                  + ")";

            try
            {
                return objTransaccion.ExecuteNonQuery(sInstruccion);
            }
            catch (Exception ex)
            {
                // The log entry includes the full statement, so the values that failed can be read
                // from it.
                Log.LogException(ex, new[] {"Parámetros extra: Query = " + sInstruccion});
                throw ex;
            }
        }

        #endregion
    }
}
