/*
 * Creates the TIPOSDOCUMENTOSCARTERA table, whose TIPOFIJO column a CHECK constraint limits to a
 * fixed list of three-letter codes, and logs the exact SQL if creation fails.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operaciones sobre la base de datos para la tabla TiposDocumentosCartera
    /// </summary>
    public class TiposDocumentosCartera
    {
        /// <summary>
        /// Construye la tabla TiposDocumentosCartera 
        /// </summary>
        /// <param name="objTransaccion"></param>    
        public static void Construir(BBDD objTransaccion)
        {
            // The variable is declared outside the try so that the catch block can log the
            // statement text.
            string sQuery = "";
            try
            {
                sQuery = "CREATE TABLE TIPOSDOCUMENTOSCARTERA (IDTIPODOCUMENTO NUMBER(10) NOT NULL, DESCRIPCION     VARCHAR2(50),TIPOFIJO        VARCHAR2(3), CONSTRAINT PK_TIPOSDOCUMENTOSCARTERA PRIMARY KEY (IDTIPODOCUMENTO), CONSTRAINT CK_TIPOFIJO CHECK (TIPOFIJO IN ('EFE','CHE','TRA','PAG','REC','CON','PDO','REC','OTR')) )";
                // There is no dialect check: the Oracle types NUMBER and VARCHAR2 are sent to
                // whatever connection is passed in.
                objTransaccion.ExecuteNonQuery(sQuery);
            }
            catch (Exception e)
            {
                Log.LogException(e, "Parámetros extra: Query = " + sQuery);
                throw e;
            }
        }  
    }
}
