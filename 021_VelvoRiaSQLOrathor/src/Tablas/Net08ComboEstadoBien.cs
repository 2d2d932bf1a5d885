/*
 * Creates the NET08ComboEstadoBien lookup table, keyed by ComboEstadoBienCodigo, and loads its
 * rows, sorted by that code, for a combo list.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
/// <summary>
/// Descripción breve de Net08ComboEstadoBien.
/// </summary>
public class Net08ComboEstadoBien
{
        /// <summary>
        /// Método para generar la tabla
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
	    {
          string psSQL = "";

          try
          {
            // Uses Oracle types without a provider check. The code is at most five digits, and the
            // description is required and at most 100 characters.
            psSQL = "CREATE TABLE NET08ComboEstadoBien (ComboEstadoBienCodigo NUMBER(5) CONSTRAINT PKComboEstadoBienCodigo PRIMARY KEY, Descripcion\tVARCHAR2(100) CONSTRAINT NNComboEstadoBienDescripcion NOT NULL)";  
            objTransaccion.ExecuteNonQuery(psSQL);
            
          }
          catch (Exception theException)
          {
              // Logs the failed statement and rethrows, so the caller can stop any dependent
              // steps.
              Log.LogException(theException, "Parámetros extra: Query = " + psSQL);
              throw theException;
          }   
        }

        public static DataTable dtEstadoBien(BBDD objBBDD)
        {
          DataTable dt = new DataTable();
          
          string sSQL = "SELECT ComboEstadoBienCodigo, Descripcion FROM Net08ComboEstadoBien ORDER BY ComboEstadoBienCodigo";
          
          objBBDD.CargarDataTable(dt, sSQL);
          
          return dt;
        }
}
}
