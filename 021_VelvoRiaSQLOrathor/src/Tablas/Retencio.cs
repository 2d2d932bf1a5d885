/*
 * Reads single values from the Retencio table by retention code (RETECOD): its description, the
 * two IRPF account columns, and whether the code or any row exists. Each lookup builds its
 * condition with TratarCadena and returns the scalar result of ExecuteString or ExecuteInt64.
 * Construir1 is a data step that fills the country column RETECPAIS from the companies table. It
 * logs the statement text and rethrows on failure.
 */
using System;
using BasesDatos = Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Retencio
    {
        public static void Construir1(BasesDatos.BBDD objTransaccion)
        {
            string sQuery = "";
            try
            {
                // The update is built only for the three Oracle connection types the BBDD object
                // reports. It sets RETECPAIS on every row to the largest EMIBPAIS found in
                // EMPRESAS, so when companies have different countries, the highest value is used.
                if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    // Copiar el nuevo valor fijo desde la información de la empresa principal
                    sQuery = "UPDATE RETENCIO SET RETECPAIS = " + "(SELECT MAX(EMIBPAIS) FROM EMPRESAS)";                    
                }
                objTransaccion.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                // The statement text is logged so the failing SQL can be seen next to the
                // exception.
                General.Log.LogException(ex, "Error al ejecutar la sentencia " + sQuery);
                throw ex;
            }
        }

        public static string Descripcion(string sCodigoRetencion, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT RETEDES FROM Retencio WHERE " + objBBDD.SQL.TratarCadena("RETECOD", sCodigoRetencion);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Counts the whole table, so it returns true as soon as any retention code is defined.
        /// </summary>
        public static bool ExistenRegistros(BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT COUNT(*) FROM Retencio";
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            { return true; }
            else { return false; }
        }

        /// <summary>
        /// Same logic as Retenci2.ExisteRetencion, but it checks the main Retencio table.
        /// </summary>
        public static bool ExisteRetencion(string sCodigoRetencion, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT COUNT(*) FROM Retencio WHERE " +
                                   objBBDD.SQL.TratarCadena("RETECOD", sCodigoRetencion);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            { return true; }
            else { return false; }
        }

        /// <summary>
        /// Returns the ReteCtaPro account for the code. GetCuentaIRPFCliente differs only in
        /// reading ReteCtaCli.
        /// </summary>
        public static string GetCuentaIRPF(string sCodigoRetencion, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT ReteCtaPro FROM Retencio WHERE " +
                                   objBBDD.SQL.TratarCadena("RETECOD", sCodigoRetencion);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Reads the ReteCtaCli column for the code. The value comes through ExecuteString, like
        /// the other single-value lookups here.
        /// </summary>
        public static string GetCuentaIRPFCliente(string sCodigoRetencion, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT ReteCtaCli FROM Retencio WHERE " +
                                   objBBDD.SQL.TratarCadena("RETECOD", sCodigoRetencion);
            return objBBDD.ExecuteString(sQuery);
        }


    }
}
