/*
 * Creates and fills the G12DocPo lookup table and reads it by numeric code. Construir picks the
 * CREATE TABLE text for the database engine, then inserts five fixed rows with codes 1 to 5.
 * Existe and Descripcion query that table by code, so they depend on Construir having run. A
 * failure in Construir is logged with every statement text and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{

    public class G12DocPo
    {
        #region Métodos

        /// <summary>
        /// Construyo la tabla
        /// </summary>
        /// <param name="objTransaccion"></param>
        public static void Construir(BBDD objTransaccion)
        {
            // All statements start empty so the catch block can log them whichever step failed,
            // including ones not yet assigned.
            String sQuery = "";
            String sQuery1 = "";
            String sQuery2 = "";
            String sQuery3 = "";
            String sQuery4 = "";
            String sQuery5 = "";

            try
            {
                // Only the column types differ by engine: INTEGER and MEMO for Access, NUMBER(10)
                // and LONG for the Oracle variants, and INT and NTEXT for SQL Server. If no engine
                // matches, sQuery stays empty and is still executed.
                if (objTransaccion.IsAccess())
                {
                    sQuery = "CREATE TABLE G12DocPo (Codigo INTEGER CONSTRAINT PKG12DocPo PRIMARY KEY, " +
                             "Descripc MEMO NOT NULL)";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    sQuery = "CREATE TABLE G12DocPo (Codigo NUMBER(10) CONSTRAINT PKG12DocPo PRIMARY KEY, " +
                             "Descripc LONG NOT NULL)";
                }
                else if (objTransaccion.IsSqlServer())
                {
                    sQuery = "CREATE TABLE G12DocPo (Codigo INT CONSTRAINT PKG12DocPo PRIMARY KEY, " +
                             "Descripc NTEXT NOT NULL)";
                }

                // Codigo is the primary key, so each of these five codes can be inserted only
                // once.
                sQuery1 = "INSERT INTO G12DocPo (Codigo, Descripc) VALUES (1, 'Seguros sociales')";
                sQuery2 = "INSERT INTO G12DocPo (Codigo, Descripc) VALUES (2, 'Certificado seguridad social')";
                sQuery3 = "INSERT INTO G12DocPo (Codigo, Descripc) VALUES (3, 'Certificado hacienda')";
                sQuery4 = "INSERT INTO G12DocPo (Codigo, Descripc) VALUES (4, 'Relación mensual trabajadores en obra')";
                sQuery5 = "INSERT INTO G12DocPo (Codigo, Descripc) VALUES (5, 'Certificado haberes o nominas')";

                /*Construcción de la tabla G12DocPo*/
                objTransaccion.ExecuteNonQuery(sQuery);

                // The inserts run after the CREATE TABLE statement because they need the table to
                // exist.
                objTransaccion.ExecuteNonQuery(sQuery1);

                objTransaccion.ExecuteNonQuery(sQuery2);

                objTransaccion.ExecuteNonQuery(sQuery3);

                objTransaccion.ExecuteNonQuery(sQuery4);

                objTransaccion.ExecuteNonQuery(sQuery5);
            }
            catch (Exception ex)
            {
                // The log lists every statement text, so the one that failed can be identified.
                Log.LogException(ex,
                                 new[]
                                     {
                                         "Querys:", sQuery, sQuery1, sQuery2, sQuery3, sQuery4, sQuery5
                                     });
                throw ex;
            }
        }

        /// <summary>
        /// Compruebo si un determinado código de documento existe en la tabla
        /// </summary>
        /// <param name="iCodigoDocumento"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Boolean Existe(Int64 iCodigoDocumento, BBDD objBBDD)
        {
            String sQuery = "SELECT COUNT(*) FROM G12DocPo WHERE" + objBBDD.SQL.TratarNumero("Codigo", iCodigoDocumento);

            // True when any row has this code; the key on Codigo allows at most one.
            return objBBDD.ExecuteInt64(sQuery) > 0 ? true : false;
        }

        /// <summary>
        /// Devuelve la descripción de un documento
        /// </summary>
        /// <param name="iCodigoDocumento"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static String Descripcion(Int64 iCodigoDocumento, BBDD objBBDD)
        {
            String sQuery = "SELECT Descripc FROM G12DocPo WHERE" + objBBDD.SQL.TratarNumero("Codigo", iCodigoDocumento);

            // Returns the Descripc text stored for the code; codes 1 to 5 hold the descriptions
            // inserted by Construir.
            return objBBDD.ExecuteString(sQuery);
        }

        #endregion Métodos
    }
}
