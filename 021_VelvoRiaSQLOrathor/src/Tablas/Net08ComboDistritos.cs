/*
 * Creates the NET08ComboDistritos lookup table of numbered descriptions and reads it back, sorted
 * by code, for a combo list.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
/// <summary>
/// Descripción breve de Net08ComboDistritos.
/// </summary>
public class Net08ComboDistritos
{
        /// <summary>
        /// Método para generar la tabla
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
	    {
          string psSQL = "";

          try
          {
            // Uses Oracle types without a provider check. The code is a number of up to five
            // digits, and the description is required and at most 100 characters.
            psSQL = "CREATE TABLE NET08ComboDistritos (Codigo NUMBER(5) CONSTRAINT PKComboDistritosCodigo PRIMARY KEY, Descripcion VARCHAR2(100) CONSTRAINT NNComboDistritosDescripcion NOT NULL)";
        
            objTransaccion.ExecuteNonQuery(psSQL);
            
          }
          catch (Exception theException)
          {
              // Logs the CREATE text with the exception and then passes the error up.
              Log.LogException(theException, "Parámetros extra: Query = " + psSQL);
              throw theException;
          }   
        }

        public static DataTable dtDistritos(BBDD objBBDD)
        {
          DataTable dt = new DataTable();
          
          string sSQL = "SELECT Codigo, Descripcion FROM Net08ComboDistritos ORDER BY Codigo";
          
          objBBDD.CargarDataTable(dt, sSQL);
          
          return dt;
        }
}
}
