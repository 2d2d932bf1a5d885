/*
 * Reads a supplier's contact name and adds extra columns to the ProConta table, running SQL
 * through the BBDD object it is given.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ProConta
    {
        public static string PrimerNombreContacto(long iCodigoProveedor,BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            // The filter on PrRCod comes from the SQL helper's TratarNumero.
            string sSQL="SELECT PrRCNom FROM ProConta WHERE" + objSQL.TratarNumero("PrRCod", iCodigoProveedor);
            return objBBDD.ExecuteString(sSQL);
        }

        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {   
                string[] sSQLStatement = { "Alter Table ProConta ADD PrrCTelM CHAR(15)",
                                           "Alter Table ProConta ADD PrrCFax CHAR(15)",
                                           "Alter Table ProConta ADD PrrCSec CHAR(30)",
                                           "Alter Table ProConta ADD PrrCSecT CHAR(15)",
                                           "Alter Table ProConta ADD PrrCSecE CHAR(50)"};
                // The statements run one at a time in array order, and no transaction is begun
                // here.
                foreach (string sCadaSelect in sSQLStatement)
                {
                    objBBDD.ExecuteNonQuery(sCadaSelect);
                }    
            }
            catch (Exception e)
            {
                // Logs the failure and then rethrows, so the caller still sees the error.
                Log.LogException(e, "Error al modificar la tabla ProConta");
                throw;
            }
        }
    }
}
