/*
 * Upgrades the existing FINALCER table by running an ordered list of statements on the caller's
 * BBDD connection. Construir adds four NUMERIC(17,2) columns and then sets them to 0 on every
 * existing row, and Construir1 widens FINCERTOT to NUMBER(21,6). A failing statement is logged and
 * rethrown, and the statements after it do not run.
 */
using System;

using System.Data.SqlClient;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class FinalCer
    {
        #region construir

        /// <summary>
        /// Construir
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            SQL objColumnas = objBBDD.SQL;
            
            string sSQL1 = "ALTER TABLE FINALCER ADD FinCerTotE NUMERIC(17,2)";
            string sSQL2 = "ALTER TABLE FINALCER ADD FinRetTotE NUMERIC(17,2)";
            string sSQL3 = "ALTER TABLE FINALCER ADD FinCerTotR NUMERIC(17,2)";
            string sSQL4 = "ALTER TABLE FINALCER ADD FinRetTotR NUMERIC(17,2)";
            
            // The updates must follow the ALTERs because they need the new columns; without them,
            // existing rows would hold NULL in those columns.
            string sSQLAux1 = "UPDATE FINALCER SET FinCerTotE = 0";
            string sSQLAux2 = "UPDATE FINALCER SET FinRetTotE = 0";
            string sSQLAux3 = "UPDATE FINALCER SET FinCerTotR = 0";
            string sSQLAux4 = "UPDATE FINALCER SET FinRetTotR = 0";

            try
            {
                string[] sSQL = new string[] {                  
                    sSQL1, 
                    sSQL2, 
                    sSQL3, 
                    sSQL4,
                    sSQLAux1,
                    sSQLAux2,
                    sSQLAux3,
                    sSQLAux4
                };

                // If the third ALTER fails, the first two have already run and none of the UPDATEs
                // runs.
                foreach (string sNuevaOrden in sSQL)
                {
                    objBBDD.ExecuteNonQuery(sNuevaOrden);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex,
                    "Error al modificar FINALCER");
                throw ex;
            }
        }
        #endregion

        #region construir1

        /// <summary>
        /// Construir
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir1(BBDD objBBDD)
        {
            SQL objColumnas = objBBDD.SQL;

            // MODIFY with NUMBER is Oracle syntax; a precision of 21 with a scale of 6 leaves 15
            // digits before the decimal point.
            string sSQL1 = "ALTER TABLE FINALCER MODIFY FINCERTOT NUMBER(21,6)";

            try
            {
                string[] sSQL = new string[] {                  
                    sSQL1 
                };

                foreach (string sNuevaOrden in sSQL)
                {
                    objBBDD.ExecuteNonQuery(sNuevaOrden);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex,
                    "Error al modificar FINALCER");
                throw ex;
            }
        }
        #endregion
    }
}
