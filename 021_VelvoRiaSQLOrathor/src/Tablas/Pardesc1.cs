using System;
using Zalvovex.BasesDatos;
using BrariTor;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{

    /// <summary>
    /// Operaciones sobre la base de datos para la tabla PARDESC1
    /// <txtTitle>
    /// Operaciones sobre la tabla PARDESC1
    /// </txtTitle>
    /// </summary>
    public class Pardesc1
    {     

        /// <summary>
        /// Obtiene la descripción
        /// </summary>
        public static string GetDescripcionLargaDescompuestos(string sCodObraParam, string sCodPresuParam, string sCodDescParam, BBDD objBBDD)
        {
            // The lines are ordered by pardlnum so the fragments join in their stored sequence.
            // The other ORDER BY columns are fixed by the WHERE clause, so they do not change the
            // order.
            string sQuery = "SELECT pardldes FROM pardesc1 WHERE pardescod = " + objBBDD.SQL.TratarCadena(sCodDescParam) + " AND obrcod = " + objBBDD.SQL.TratarCadena(sCodObraParam) + " AND tprecod = " + objBBDD.SQL.TratarCadena(sCodPresuParam) + " ORDER BY obrcod,tprecod,pardescod,pardlnum";

            DataTable dtDatos = new DataTable();

            objBBDD.CargarDataTable(dtDatos, sQuery);

            string sTexto = string.Empty;

            // With no matching rows the loop never runs and the result is an empty string. NULL
            // fragments turn into empty strings through Convert.ToString.
            foreach (DataRow drDatos in dtDatos.Rows)
            {
                sTexto += Convert.ToString(drDatos[0]);
            }

            return sTexto;

        }
        

    }
}
