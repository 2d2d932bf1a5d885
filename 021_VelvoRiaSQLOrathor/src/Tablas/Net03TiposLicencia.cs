/*
 * Supplies SQL text for NET03TIPOSLICENCIAS and runs two lookups by licence-type code: an
 * existence test and a description read.
 */
using System;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public static class Net03TiposLicencia
    {
        public static string GetSQLCompleto()
        {
            return "SELECT CODIGOTIPOLICENCIA, DESCRIPCIONTIPOLICENCIA FROM NET03TIPOSLICENCIAS ";
        }

        /// <summary>
        /// Selects the same columns as GetSQLCompleto, sorted by code and then by description.
        /// </summary>
        public static string GetSQlCompletoOrdenado()
        {
            return "SELECT CODIGOTIPOLICENCIA, DESCRIPCIONTIPOLICENCIA FROM NET03TIPOSLICENCIAS ORDER BY CODIGOTIPOLICENCIA, DESCRIPCIONTIPOLICENCIA";
        }

        public static  bool Existe(string sCodigoTipoLicencia, BBDD objBBDD)
        {
            bool bExiste = false;
            
            // Counts the code column, so true means at least one row holds that code.
            string psSQL = "Select count (CODIGOTIPOLICENCIA) from Net03TiposLicencias where CODIGOTIPOLICENCIA = " + objBBDD.SQL.TratarCadena(sCodigoTipoLicencia); 


            Int64 iCantidad = objBBDD.ExecuteInt64(psSQL);

            if (iCantidad > 0) bExiste = true;

            return bExiste;

        }

        /// <summary>
        /// Reads the DESCRIPCIONTIPOLICENCIA value for the given code through ExecuteString.
        /// </summary>
        public static string Descripcion(string sCodigoTipoLicencia, BBDD objBBDD)
        {
            string sResultado = "";

            string psSQL = "Select DESCRIPCIONTIPOLICENCIA from  Net03TiposLicencias where CODIGOTIPOLICENCIA = " + objBBDD.SQL.TratarCadena(sCodigoTipoLicencia);

            sResultado = objBBDD.ExecuteString(psSQL);


            return sResultado;
 
        }

    }
}
