/*
 * Creates and reads the NatPromocio lookup table. Each row pairs a numeric code of up to two
 * digits with a required description of up to 30 characters.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
public class NatPromocio
{
        /// <summary>
        /// Método para generar la tabla
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
	    {
          string psSQL = "";

          try
          {
            // Uses Oracle types (NUMBER, VARCHAR2) without a provider check.
            psSQL = "CREATE TABLE NatPromocio (CarNatCod NUMBER(2) PRIMARY KEY, CarNatDsc VARCHAR2(30) NOT NULL)";
            objTransaccion.ExecuteNonQuery(psSQL);
            
          }
          catch (Exception theException)
          {
              // Logs the failed statement and then rethrows, so the caller still sees the error.
              Log.LogException(theException, "Parámetros extra: Query = " + psSQL);
              throw theException;
          }   
        }

        public static DataTable dtNaturaleza(BBDD objBBDD)
        {
          DataTable dt = new DataTable();
          
          // Sorts by description rather than by code, so a bound list shows the names in
          // alphabetical order.
          string sSQL = "SELECT CarNatCod, CarNatDsc FROM NatPromocio ORDER BY CarNatDsc";
          
          objBBDD.CargarDataTable(dt, sSQL);
          
          return dt;
        }
}

}
