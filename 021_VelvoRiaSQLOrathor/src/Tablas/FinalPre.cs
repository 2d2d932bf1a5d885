/*
 * Loads the closing lines of a work's production budget from the FINALPRE table and widens one of
 * that table's columns. dtDatosFinalPre builds a seven-column DataTable, looks up the production
 * budget code for the work through ObraPres, and fills the table with the rows that match both the
 * work code and that budget code. Construir runs a fixed list of ALTER statements against the same
 * connection.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;



namespace VelvoRia.SQLOrathor.Tablas
{
    public class FinalPre
    {

        #region Tratamiento de la tabla FinalPre
        /// <summary>
        /// Metodo que devuelve un datatable con las líneas finales del presupuesto de producción de una obra.
        /// </summary>
        /// <param name="sObrCod"> código de la obra.</param>
        public static DataTable dtDatosFinalPre(string sObrCod, BBDD objBBDD)
        {
            DataTable dtDatatable = new DataTable("FinalPre");

            // The select below aliases each FINALPRE column to one of these seven names.
            dtDatatable.Columns.Add(new DataColumn("Linea", typeof(int)));
            dtDatatable.Columns.Add(new DataColumn("Literal", typeof(string)));
            dtDatatable.Columns.Add(new DataColumn("Operacion", typeof(string)));
            dtDatatable.Columns.Add(new DataColumn("Linea1", typeof(string)));
            dtDatatable.Columns.Add(new DataColumn("Porcentaje", typeof(decimal)));
            dtDatatable.Columns.Add(new DataColumn("Linea2", typeof(string)));
            dtDatatable.Columns.Add(new DataColumn("Total", typeof(decimal)));

            // Both values pass through TratarCadena before they are joined into the SQL text, and
            // the budget code comes from a second lookup using the same work code.
            string sentenciaSql = "select FINLNUM as Linea, FINLIT as Literal, FINOPE as Operacion, FINLIN1 as Linea1,FINPOR as Porcentaje, FINLIN2 as Linea2, FINTOT as Total from FINALPRE WHERE ObrCod = " +
                objBBDD.SQL.TratarCadena(sObrCod) + " AND TPreCod = " +
                objBBDD.SQL.TratarCadena(ObraPres.PresuProduccion(sObrCod, objBBDD));

            objBBDD.CargarDataTable(dtDatatable, sentenciaSql);

            return dtDatatable;
        }
        #endregion


        public static void Construir(BBDD objBBDD)
        {
            SQL iSql = objBBDD.SQL;

            // Allows 21 digits in total, six of them after the decimal point.
            string[] lanzarsqlmodi = { "ALTER TABLE FINALPRE MODIFY FINTOT NUMBER(21,6)" };

            try
            {
                foreach (string sentencia in lanzarsqlmodi)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                Log.LogException(e, "Error al modificar FINALPRE");

                // The error is logged and then passed to the caller, so a failing statement stops
                // the ones after it.
                throw e;
            }
        }
    }
}
