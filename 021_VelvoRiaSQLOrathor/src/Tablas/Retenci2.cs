/*
 * Looks up retention codes in Retenci2, which links a code to provinces and rates. The queries
 * either count matches or load joined rows into a new DataTable through CargarDataTable.
 */
using BasesDatos = Zalvovex.BasesDatos;
namespace VelvoRia.SQLOrathor.Tablas
{
    public class Retenci2
    {
        /// <summary>
        /// Returns true when at least one Retenci2 row has the code. Retencio has a method with the
        /// same name that checks its own table instead.
        /// </summary>
        public static bool ExisteRetencion(string sCodigoRetencion, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT COUNT(*) FROM Retenci2 WHERE " +
                                   objBBDD.SQL.TratarCadena("RETECOD", sCodigoRetencion);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            { return true; }
            else { return false;}
        }

        /// <summary>
        /// The inner joins drop any row without a matching Retencio code or Provinci region. A code
        /// that exists in Retenci2 can therefore still return an empty table.
        /// </summary>
        public static System.Data.DataTable GetDatosRetencion(string sCodigoRetencion, BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            string sQuery;
            sQuery = "SELECT Retenci2.ReteCod, ReteDes, RetePor, ReteProv, RegiDen FROM Retenci2 " +
                     "INNER JOIN Retencio ON Retenci2.ReteCod = Retencio.ReteCod "+ 
                     "INNER JOIN Provinci ON Retenci2.ReteProv = Provinci.RegiCod "+
                     "WHERE Retenci2.ReteCod = " + objBBDD.SQL.TratarCadena(sCodigoRetencion);
           objBBDD.CargarDataTable(objDataTable,sQuery);
           return objDataTable;
        }

        /// <summary>
        /// Filters on the province through Provinci.RegiACod, not on Retenci2.ReteProv. It also
        /// adds the helper's null-date condition on ReteFeCf.
        /// </summary>
        public static System.Data.DataTable GetDatosProvinciaRet(string sCodigoRetencion, string sCodProvincia, BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            string sQuery;
            sQuery =
                "SELECT Retenci2.ReteProv, Provinci.RegiDen, Retenci2.RetePor FROM Retenci2 " +
                "INNER JOIN Provinci ON Retenci2.ReteProv = Provinci.RegiCod " +
                "WHERE Retenci2.ReteCod = " + objBBDD.SQL.TratarCadena(sCodigoRetencion) + " AND Provinci.RegiACod = " + objBBDD.SQL.TratarCadena(sCodProvincia) +
                " AND " + objBBDD.SQL.NuloFecha("Retenci2.ReteFeCf");
            objBBDD.CargarDataTable(objDataTable, sQuery);
            return objDataTable;
        }
    }
}
