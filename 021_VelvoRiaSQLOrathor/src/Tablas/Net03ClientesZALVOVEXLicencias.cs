/*
 * Returns a fixed, unfiltered SELECT of four columns from NET03CLIENTESSHMLICENCIAS; nothing is
 * run here.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Summary description for Net03ClientesZALVOVEXLicencias.
    /// </summary>
    public static class Net03ClientesZALVOVEXLicencias
    {
        public static string GetSQLCompleto()
        {
            return "Select CODCLI, CODIGOTIPOLICENCIA, NUMEROLICENCIAS, MOSTRAR FROM NET03CLIENTESSHMLICENCIAS";
        }
    }
}
