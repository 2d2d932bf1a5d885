/*
 * Returns one project's measurement dates in ascending order, up to and including a cutoff date,
 * for the budget type that OBRAPRES flags with OBRTPRECOS = 'S'.
 */
using Zalvovex.BasesDatos;
using System;
using System.Data;


namespace VelvoRia.SQLOrathor.Tablas
{
    public static class CabMedPr
    {       

        public static DataTable FechasMedicionesObra(string sCodObraParam, DateTime objFechaHastaParam, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            // The subquery must yield at most one row. If several OBRAPRES rows for the project
            // carry the flag, the database raises an error, and if none does, nothing matches and
            // the table comes back empty.
            string sQuery = "SELECT MEDFECHA AS FechaMedicion"
                        + " FROM CABMEDPR"
                        + " WHERE " + objSQL.TratarCadena("OBRCOD", sCodObraParam)
                        + " AND MEDFECHA <= " + objSQL.TratarFecha(objFechaHastaParam)
                        + " AND TPRECOD = (SELECT TPRECOD FROM OBRAPRES WHERE"
                                      + objSQL.TratarCadena("OBRCOD", sCodObraParam)
                                      + " AND " + objSQL.TratarCadena("OBRTPRECOS", "S") + ")"
                        + " ORDER BY MEDFECHA";

            DataTable objDTMediciones = new DataTable();
            objBBDD.CargarDataTable(objDTMediciones, sQuery);

            return objDTMediciones;
        }

    }
}
