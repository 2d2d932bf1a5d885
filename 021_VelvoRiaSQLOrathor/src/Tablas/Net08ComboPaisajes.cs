/*
 * Creates the NET08ComboPaisajes lookup table for Access, Oracle or SQL Server and fills it with
 * three fixed entries, coded 1 to 3. Destruir drops the table, and dtPaisajes loads every row for
 * a combo list.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de Net08ComboPaisajes.
    /// </summary>
    public class Net08ComboPaisajes
    {
        /// <summary>
        /// Método para generar la tabla
        /// </summary>
        public static void Construir(BBDD objBBDD)
	    {

          string psSQL = "";

          try
          {
            // Only the column types change by provider. The code is INTEGER, NUMBER(5) or INT, and
            // the description is VARCHAR(100) in Access and CHAR(100) elsewhere.
            if (objBBDD.IsAccess())
            {
              psSQL = "CREATE TABLE NET08ComboPaisajes (Codigo\t\tINTEGER\t\t\tCONSTRAINT PKComboPaisajesCodigo PRIMARY KEY, Descripcion\t\t\tVARCHAR(100)\tCONSTRAINT NNComboPaisajesDescripcion NOT NULL )";
            }
            else if (objBBDD.IsOracle() ||
                objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {    
              psSQL = "CREATE TABLE NET08ComboPaisajes (Codigo\t\tNUMBER(5)\tCONSTRAINT PKComboPaisajesCodigo PRIMARY KEY, Descripcion\t\t\tCHAR(100)\tCONSTRAINT NNComboPaisajesDescripcion NOT NULL )";
            }
            else if (objBBDD.IsSqlServer())
            {
              psSQL = "CREATE TABLE NET08ComboPaisajes (Codigo\t\tINT\t\t\tCONSTRAINT PKComboPaisajesCodigo PRIMARY KEY, Descripcion\t\t\tCHAR(100)\tCONSTRAINT NNComboPaisajesDescripcion NOT NULL )";
            }

            objBBDD.ExecuteNonQuery(psSQL);

            // The inserts run after the CREATE inside the same try. If an insert fails, the table
            // is left with only the earlier rows, and psSQL holds the failing statement for the
            // log.
            SQL Sql = objBBDD.SQL;
            
            psSQL = "INSERT INTO NET08ComboPaisajes (Codigo,Descripcion) VALUES (" +  Sql.TratarNumeroNonQuery(1) + "," + Sql.TratarCadena("Interiores") + ")";                        
            objBBDD.ExecuteNonQuery(psSQL);

            psSQL = "INSERT INTO NET08ComboPaisajes (Codigo,Descripcion) VALUES (" + Sql.TratarNumeroNonQuery(2) + "," + Sql.TratarCadena("Vistas al mar") + ")";            
            objBBDD.ExecuteNonQuery(psSQL);

            psSQL = "INSERT INTO NET08ComboPaisajes (Codigo,Descripcion) VALUES (" + Sql.TratarNumeroNonQuery(3) + "," + Sql.TratarCadena("Vistas a la montaña") + ")"; 
            objBBDD.ExecuteNonQuery(psSQL);

          }
          catch (Exception theException)
          {
              Log.LogException(theException, "Parámetros extra: SQL = " + psSQL);
              throw theException;
          }   
        }

        /// <summary>
        /// Not wrapped in a try, so a failure here is not logged. Construir can create the table
        /// again only after this drop.
        /// </summary>
        public static void Destruir(BBDD objBBDD)
        {
          objBBDD.ExecuteNonQuery("DROP TABLE NET08ComboPaisajes");
        }
        
        public static DataTable dtPaisajes(BBDD objBBDD)
        {
          DataTable dt = new DataTable();
          
          // Has no ORDER BY, unlike the other combo readers, so the row order is whatever the
          // database returns.
          string sSQL = "SELECT Codigo, Descripcion FROM Net08ComboPaisajes";
          
          objBBDD.CargarDataTable(dt, sSQL);
          
          return dt;
        }
    }
}
