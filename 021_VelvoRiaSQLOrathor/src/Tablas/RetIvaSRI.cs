/*
 * Creates and reads the Oracle table RETIVASRI of dated IVA retention rates. The key is code plus
 * start date, so one code can carry several periods with different percentages.
 * DatosComboTipoIvaSRI returns the code, a readable description and the percentage of each rate in
 * force on a given date, shaped for a combo.
 */
using System;

using Zalvovex.BasesDatos;
using System.Data;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class RetIvaSRI
    {
        #region Metodos de estructura
        /// <summary>
        /// Crea la tabla RETIVASRI en la base de datos. 
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL SQL;
            SQL = objBBDD.SQL;

            try
            {
                // A tab separates DefIVASRI from its type; Oracle accepts it as ordinary
                // whitespace.
                string sCreateTable = "Create table RETIVASRI ( "+
                                      "CodIVASRI Number(5) not null, "+
                                      "IniIVASRI Date not null, "+
                                      "DesIVASRI Char(255), "+
                                      "PorIVASRI Number(5,2), "+
                                      "FinIVASRI Date, "+
                                      "DefIVASRI\tChar(1), "+
                                      "CONSTRAINT PK_RETIVASRI PRIMARY KEY (CodIVASRI,IniIVASRI))";

                String[] sqlScripts = new string[] { sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla RetIvaSRI");
                throw ex;
            }


        }
        #endregion

        #region Metodos de captura de datos
        /// <summary>
        /// Obtencion de los datos del combo de tipos de retencion de IVA vigentes
        /// en la fecha del documento.
        /// </summary>
        public static DataTable DatosComboTipoIvaSRI(DateTime objFechaDocumento, BBDD objBBDD)
        {
            DataTable oDataTable = new DataTable();
            String sSQL;
            // A rate qualifies when the date lies between its start and end, or when it has
            // started and its end equals the value NuloFecha returns, which the query treats as
            // having no end. A rate of 30 starting 01/01/2020 with end 01/01/0001 is described as
            // "30% 01/01/2020-vacio". ORDER BY DEFIVASRI DESC places NULL values first under
            // Oracle's default ordering.
            sSQL = "SELECT CODIVASRI AS CODIGO, " +
                   "PORIVASRI || '% ' ||  to_char(INIIVASRI, 'DD/MM/YYYY') ||'-'|| " +
                   "decode(to_char(FINIVASRI, 'DD/MM/YYYY'), '01/01/0001', 'vacio', to_char(FINIVASRI, 'DD/MM/YYYY')) AS DESCRIPCION, " +
                   "PORIVASRI AS VALOR FROM RETIVASRI "+
                   "WHERE (INIIVASRI <=" + objBBDD.SQL.TratarFecha(objFechaDocumento) +
                   " AND FINIVASRI >=" + objBBDD.SQL.TratarFecha(objFechaDocumento) +
                   ") OR (INIIVASRI <=" + objBBDD.SQL.TratarFecha(objFechaDocumento) +
                   " AND FINIVASRI=TO_DATE('" + objBBDD.SQL.NuloFecha() + "','" +
                   "DD/MM/YYYY HH24:MI:SS')) " +
                   "ORDER BY DEFIVASRI DESC";

            objBBDD.CargarDataTable(oDataTable, sSQL);
            return oDataTable;
        }
        #endregion
    }
}
