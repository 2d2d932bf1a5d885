/*
 * Keeps the INTWINLA table of rows keyed by date, company and worker: Construir creates it,
 * Construir2 later widens its text columns, and the other methods act on its rows for one company
 * and date range. WLAESTADO drives the row flow: ArmarDataSet sums and EliminarRegistros deletes
 * only rows filtered by the state GENERADO, while MarcarTrabajador sets one worker's rows to
 * PROCESADO. Every method sends its SQL through the BBDD object passed in, and the two schema
 * methods log and rethrow any failure.
 */
using System;

using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;



namespace VelvoRia.SQLOrathor.Tablas
{
      public class Intwinla
      {

            /// <summary>
            /// Creates INTWINLA in one statement; it has to run before Construir2 and before any of
            /// the row methods, since all of them name this table.
            /// </summary>
            public static void Construir(BBDD objBBDD)
            {

                  try
                  {
                        // The key (WLAFECHA, WLAEMIBCOD, WLATRAORD) allows one row per date,
                        // company and worker. WLADIETAS, WLAKILMS and WLACONC1 to WLACONC10 are
                        // each followed by a CHAR(50) text column (DIEFORM, KMFORM, CON1FORM to
                        // CON10FORM); those twelve text columns are the ones Construir2 widens,
                        // and the twelve amounts are what ArmarDataSet sums.
                        string[] sql = { "Create Table INTWINLA ( WLAFECHA         DATE NOT NULL, " +
                                         "WLAEMIBCOD  CHAR(10) NOT NULL, " +
                                         "WLATRAORD     NUMBER(5,0) NOT NULL, " +
                                         "WLAESTADO      CHAR(20), " +
                                         "WLACODERRO  CHAR(20), " +
                                         "WLATRANOM   CHAR(55), " +
                                         "WLADIAS            NUMBER(3,0), " +
                                         "WLATOTHN        NUMBER(17,2), " +
                                         "WLATOTHE         NUMBER(17,2), " +
                                         "WLATOTHF         NUMBER(17,2), " +
                                         " WLATOTHNO    NUMBER(17,2), " +
                                         "WLATOTDI          NUMBER(17,2), " +
                                         "WLATOTMD       NUMBER(17,2), " +
                                         "WLATOTDE         NUMBER(17,2), " +
                                         "WLATOTKI          NUMBER(17,2), " +
                                         "WLATOTOG       NUMBER(17,2), " +
                                         "WLATOTUNI      NUMBER(17,2), " +
                                         "WLADIETAS        NUMBER(17,2), " +
                                         "DIEFORM            CHAR(50), " +
                                         "WLAKILMS         NUMBER(17,2), " +
                                         "KMFORM            CHAR(50), " +
                                         "WLACONC1        NUMBER(17,2), " +
                                         "CON1FORM       CHAR(50), " +
                                         "WLACONC2        NUMBER(17,2), " +
                                         "CON2FORM       CHAR(50), " +
                                         "WLACONC3        NUMBER(17,2), " +
                                         "CON3FORM       CHAR(50), " +
                                         "WLACONC4        NUMBER(17,2), " +
                                         "CON4FORM       CHAR(50), " +
                                         "WLACONC5        NUMBER(17,2), " +
                                         "CON5FORM       CHAR(50), " +
                                         "WLACONC6        NUMBER(17,2), " +
                                         "CON6FORM       CHAR(50), " +
                                         "WLACONC7        NUMBER(17,2), " +
                                         " CON7FORM       CHAR(50), " +
                                         "WLACONC8        NUMBER(17,2), " +
                                         "CON8FORM       CHAR(50), " +
                                         "WLACONC9        NUMBER(17,2), " +
                                         "CON9FORM       CHAR(50), " +
                                         "WLACONC10     NUMBER(17,2), " +
                                         "CON10FORM     CHAR(50), " +
                                         "CONSTRAINT PK_INTWINLAB PRIMARY KEY (WLAFECHA,WLAEMIBCOD,WLATRAORD)) " };

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }
                  }
                  catch (Exception ex)
                  {
                        // The logged message carries the exception text, and the exception is
                        // rethrown after logging.
                        string[] key = { "Error al crear la tabla INTWINLA: " + ex.Message };
                        Log.LogException(ex, key);
                        throw ex;
                  }

            }

            /// <summary>
            /// Must run after Construir: it changes the twelve CHAR(50) text columns to
            /// VARCHAR2(500).
            /// </summary>
            public static void Construir2(BBDD objBBDD)
            {
                  var objSql = objBBDD.SQL;

                  try
                  {
                        // Statements run in array order and the first failure ends the loop, so
                        // columns before the failing one are already widened while later ones are
                        // not tried.
                        string[] sql = {
                                             "ALTER TABLE INTWINLA MODIFY CON1FORM VARCHAR2(500)",  
                                             "ALTER TABLE INTWINLA MODIFY CON2FORM VARCHAR2(500)", 
                                             "ALTER TABLE INTWINLA MODIFY CON3FORM VARCHAR2(500)", 
                                             "ALTER TABLE INTWINLA MODIFY CON4FORM VARCHAR2(500)",
                                             "ALTER TABLE INTWINLA MODIFY CON5FORM VARCHAR2(500)",
                                             "ALTER TABLE INTWINLA MODIFY CON6FORM VARCHAR2(500)", 
                                             "ALTER TABLE INTWINLA MODIFY CON7FORM VARCHAR2(500)",
                                             "ALTER TABLE INTWINLA MODIFY CON8FORM VARCHAR2(500)",
                                             "ALTER TABLE INTWINLA MODIFY CON9FORM VARCHAR2(500)", 
                                             "ALTER TABLE INTWINLA MODIFY CON10FORM VARCHAR2(500)", 
                                             "ALTER TABLE INTWINLA MODIFY DIEFORM VARCHAR2(500)",
                                             "ALTER TABLE INTWINLA MODIFY KMFORM VARCHAR2(500)"
                        };

                        foreach (string str in sql)
                        {
                              objBBDD.ExecuteNonQuery(str);
                        }

                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al modificar la tabla Intwinla" };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }

            /// <summary>
            /// Sets WLAESTADO to PROCESADO on one worker's rows for one company whose WLAFECHA lies
            /// between FDesde and FHasta, both ends included. Those rows then fall outside the
            /// GENERADO filter used by ArmarDataSet and EliminarRegistros.
            /// </summary>
            public static void MarcarTrabajador(DateTime FDesde, DateTime FHasta, string IdEmpresa, string IdTrabajador, BBDD objBBDD)
            {
                  string sSql =  "UPDATE INTWINLA SET WLAESTADO = " + objBBDD.SQL.TratarCadena("PROCESADO") + " WHERE " + objBBDD.SQL.TratarCadena("WLAEMIBCOD", IdEmpresa) + "AND " + objBBDD.SQL.TratarCadena("WLATRAORD", IdTrabajador) +"AND WLAFECHA >= " + objBBDD.SQL.TratarFecha(FDesde) + "AND WLAFECHA <= " + objBBDD.SQL.TratarFecha(FHasta);
                  objBBDD.ExecuteNonQuery(sSql);
            }

            /// <summary>
            /// Deletes one company's rows in the inclusive date range that pass the WLAESTADO
            /// filter for GENERADO; rows marked PROCESADO by MarcarTrabajador stay.
            /// </summary>
            public static void EliminarRegistros(DateTime FDesde, DateTime FHasta, string IdEmpresa, BBDD objBBDD)
            {
				  string sSql =  "DELETE FROM INTWINLA " + " WHERE " + objBBDD.SQL.TratarCadena("WLAEMIBCOD", IdEmpresa) + "AND " + objBBDD.SQL.TratarCadena("WLAESTADO", "GENERADO") + "AND WLAFECHA >= " + objBBDD.SQL.TratarFecha(FDesde) + "AND WLAFECHA <= " + objBBDD.SQL.TratarFecha(FHasta);
                  objBBDD.ExecuteNonQuery(sSql);
			   }

            /// <summary>
            /// Builds a DataSet with one table, INTWINLA, holding one row per company and worker
            /// over the GENERADO rows dated from FDesde to FHasta, BETWEEN including both ends.
            /// </summary>
            public static DataSet ArmarDataSet(DateTime FDesde, DateTime FHasta, string IdEmpresa, BBDD objBBDD)
            {

                  DataSet objDs = new DataSet();
                  DataTable objTable = new DataTable("INTWINLA");

                  // The LEFT JOIN keeps rows whose WLATRAORD has no TRABAJAD match, with TRAORDEN
                  // and TRADNI null. HAVING drops groups whose twelve sums are all zero or null:
                  // WLACONC1 of 50 on one day and -50 on another, with every other amount zero,
                  // leaves the worker out, and an all-null group is dropped too since NULL <> 0 is
                  // never true.
                  string sSelect = "SELECT WLAEMIBCOD, WLATRAORD, TRAORDEN, TRIM(TRANOM) || ' ' || TRIM(TRAAP1) || ' ' || TRIM(TRAAP2) NOMBRE, TRADNI, SUM(WLADIETAS) WLADIETAS, SUM(WLAKILMS)  WLAKILMS, SUM(WLACONC1)  WLACONC1, SUM(WLACONC2)  WLACONC2, SUM(WLACONC3)  WLACONC3, SUM(WLACONC4)  WLACONC4, SUM(WLACONC5)  WLACONC5, SUM(WLACONC6)  WLACONC6, SUM(WLACONC7)  WLACONC7, SUM(WLACONC8)  WLACONC8, SUM(WLACONC9)  WLACONC9, SUM(WLACONC10) WLACONC10  FROM " + "INTWINLA LEFT JOIN TRABAJAD ON  (INTWINLA.WLATRAORD = TRABAJAD.TRAORDEN) WHERE " +
                                       objBBDD.SQL.TratarCadena("WLAEMIBCOD", IdEmpresa) + "AND (WLAFECHA BETWEEN " + objBBDD.SQL.TratarFecha(FDesde) + "AND " + objBBDD.SQL.TratarFecha(FHasta) + ")AND " + objBBDD.SQL.TratarCadena("WLAESTADO", "GENERADO") + " GROUP BY " +
                                       " WLAEMIBCOD, WLATRAORD, TRAORDEN, TRIM(TRANOM) || ' ' || TRIM(TRAAP1) || ' ' || TRIM(TRAAP2), TRADNI HAVING SUM(WLADIETAS) <> 0 OR SUM(WLAKILMS)  <> 0 OR SUM(WLACONC1)  <> 0 OR SUM(WLACONC2)  <> 0 OR SUM(WLACONC3)  <> 0 OR SUM(WLACONC4)  <> 0 OR SUM(WLACONC5)  <> 0 OR SUM(WLACONC6)  <> 0 OR SUM(WLACONC7)  <> 0 OR SUM(WLACONC8)  <> 0 OR SUM(WLACONC9)  <> 0 OR SUM(WLACONC10) <> 0 ";


                  objBBDD.CargarDataTable(objTable, sSelect);
                  objDs.Tables.Add(objTable);

                  return objDs;
            }

      }
}
