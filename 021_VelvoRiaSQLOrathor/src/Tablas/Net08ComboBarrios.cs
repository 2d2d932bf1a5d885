/*
 * Creates the NET08ComboBarrios lookup table of numbered descriptions and loads it, ordered by
 * code, for a combo list.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
/// <summary>
/// Descripción breve de Net08ComboBarrios.
/// </summary>
public class Net08ComboBarrios
{
        /// <summary>
        /// Método para generar la tabla
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
	    {
          string psSQL = "";

          try
          {
            // Uses Oracle types without a provider check. The code has at most five digits, and
            // the description is required and at most 100 characters.
            psSQL = "CREATE TABLE NET08ComboBarrios (Codigo NUMBER(5) CONSTRAINT PKComboBarriosCodigo PRIMARY KEY, Descripcion VARCHAR2(100) CONSTRAINT NNComboBarriosDescripcion NOT NULL)";
    
            objTransaccion.ExecuteNonQuery(psSQL);
            
          }
          catch (Exception theException)
          {
              // Logs the failed statement and then rethrows, so the caller still sees the error.
              Log.LogException(theException, "Parámetros extra: Query = " + psSQL);
              throw theException;
          }   
        }

        public static DataTable dtBarrios(BBDD objBBDD)
        {
          DataTable dt = new DataTable();
          
          string sSQL = "SELECT Codigo, Descripcion FROM Net08ComboBarrios ORDER BY Codigo";
          
          objBBDD.CargarDataTable(dt, sSQL);
          
          return dt;
        }
}
}
