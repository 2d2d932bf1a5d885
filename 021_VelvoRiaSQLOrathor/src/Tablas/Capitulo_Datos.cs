/*
 * Manages the CAPITULO table through static helpers that take the caller's BBDD object. The
 * helpers add, fill and resize columns, update one chapter's subcontracting figures and flags,
 * check whether a chapter exists, read descriptions, and load chapter lists into DataTables. Most
 * row-level helpers find a chapter by work code, chapter code and the budget code that
 * ObraPres.PresuProduccion returns for that work, so they touch only that budget's row. SQL text
 * is built by string concatenation, with values formatted by the SQL helper's Tratar methods or by
 * EscaparLiteral. The schema methods and the bulk update log any exception and then rethrow it.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Capitulo
    {
        #region Estructura tabla

        /// <summary>
        /// CAPITULO 
        /// Constructor que cre las columnas CAPITULO, Subcontratas a la estructura de las tablas
        /// </summary>
        /// <param name="objTransaccion"></param>
        public static void Construir1(BBDD objTransaccion)
        {
            // Each of the six statements is chosen per engine below: three ADD COLUMN statements
            // followed by three UPDATEs that set the new columns to zero.
            string sQuery = "";
            string sQuery1 = "";
            string sQuery2 = "";

            string sQuery3 = "";
            string sQuery4 = "";
            string sQuery5 = "";

            try
            {
                // On Access the flag column is a BYTE and the amount and unit columns are DOUBLE,
                // so the amounts carry no fixed decimal scale there.
                if (objTransaccion.IsAccess())
                {
                    sQuery = "ALTER TABLE CAPITULO ADD CSSubtPA BYTE";
                    sQuery1 = "ALTER TABLE CAPITULO ADD CSSImpPA DOUBLE";
                    sQuery2 = "ALTER TABLE CAPITULO ADD CSSUniPA DOUBLE";

                    sQuery3 = "UPDATE CAPITULO SET CSSubtPA = 0";
                    sQuery4 = "UPDATE CAPITULO SET CSSImpPA = 0";
                    sQuery5 = "UPDATE CAPITULO SET CSSUniPA = 0";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    // Oracle uses fixed-scale numbers: NUMBER(17,2) keeps up to 15 integer digits
                    // and 2 decimals, for example 123456789012345.67. NUMBER(11,3) keeps 8 integer
                    // digits and 3 decimals, for example 12345678.123.
                    sQuery = "ALTER TABLE CAPITULO ADD CSSubtPA NUMBER(1,0)";
                    sQuery1 = "ALTER TABLE CAPITULO ADD CSSImpPA NUMBER(17,2)";
                    sQuery2 = "ALTER TABLE CAPITULO ADD CSSUniPA NUMBER(11,3)";

                    sQuery3 = "UPDATE CAPITULO SET CSSubtPA = 0";
                    sQuery4 = "UPDATE CAPITULO SET CSSImpPA = 0";
                    sQuery5 = "UPDATE CAPITULO SET CSSUniPA = 0";
                }
                else if (objTransaccion.IsSqlServer())
                {
                    // SQL Server gets the same precision and scale as Oracle, written with
                    // NUMERIC.
                    sQuery = "ALTER TABLE CAPITULO ADD CSSubtPA NUMERIC(1,0)";
                    sQuery1 = "ALTER TABLE CAPITULO ADD CSSImpPA NUMERIC(17,2)";
                    sQuery2 = "ALTER TABLE CAPITULO ADD CSSUniPA NUMERIC(11,3)";

                    sQuery3 = "UPDATE CAPITULO SET CSSubtPA = 0";
                    sQuery4 = "UPDATE CAPITULO SET CSSImpPA = 0";
                    sQuery5 = "UPDATE CAPITULO SET CSSUniPA = 0";
                }

                // The ALTERs must run before the UPDATEs, because the UPDATEs reference the
                // columns the ALTERs create. Each statement runs on its own, and this method does
                // nothing to undo the ones that already ran if a later one fails.
                objTransaccion.ExecuteNonQuery(sQuery);
                objTransaccion.ExecuteNonQuery(sQuery1);
                objTransaccion.ExecuteNonQuery(sQuery2);

                // Setting every existing row to 0 means rows that existed before the columns were
                // added hold zero in them instead of NULL.
                objTransaccion.ExecuteNonQuery(sQuery3);
                objTransaccion.ExecuteNonQuery(sQuery4);
                objTransaccion.ExecuteNonQuery(sQuery5);

            }
            catch (Exception objException)
            {
                // The exception is logged with a fixed message and rethrown, so the caller still
                // sees the failure and decides what to do with the surrounding work.
                Log.LogException(objException, "Error al modificar la tabla CAPITULO");

                throw objException;
            }
        }

        /// <summary>
        /// CAPITULO Añade la columna CSSDES CHAR(1) a la tabla CAPITULO
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(BBDD objBBDD)
        {
            // Adds the one-character CSSDES column with the same statement text on every engine,
            // since this method does not branch on the database type.
            SQL objSQL = objBBDD.SQL;

            string sCommand = "ALTER TABLE CAPITULO ADD CSSDES CHAR(1)";

            try
            {
                // The command runs from an array, so more statements can be appended here and will
                // run in order inside the same try block.
                string[] sCommands = new string[] { sCommand };

                foreach (string sQuery in sCommands)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception objException)
            {
                // Logs the failure and rethrows it, so a column that already exists or any other
                // database error still stops the caller.
                Log.LogException(objException, "Error al crear/actualizar la tabla Capitulo");

                throw objException;
            }
        }

        public static void Construir3(BBDD objBBDD)
        {
             // Fills the CCOD column from CAPCOD on the rows where CCOD has no usable value.
             SQL objSQL = objBBDD.SQL;

            try
            {
                // Only rows whose CCOD is NULL or a single space are touched, and values already
                // present are kept. Running the method again changes only rows that still match,
                // which means rows whose CAPCOD was itself NULL or blank.
                string[] sCommands = new string[] { "UPDATE CAPITULO SET CCOD = CAPCOD WHERE (CCOD IS NULL OR CCOD = ' ')" };

                foreach (string sQuery in sCommands)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Error al crear/actualizar la tabla Capitulo");

                throw objException;
            }
        }

        /// <summary>
        /// CAPITULO Modifica el tamaño de la columna CAPDES de la tabla CAPITULO a CHAR(200)
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir4(BBDD objBBDD)
        {
            // Widens CAPDES to CHAR(200), using the same statement on every engine.
            SQL objSQL = objBBDD.SQL;

            // CHAR is fixed length, so after this change stored descriptions are padded to 200
            // characters.
            string sCommand = "ALTER TABLE CAPITULO MODIFY CAPDES CHAR(200)";

            try
            {
                string[] sCommands = new string[] { sCommand };

                foreach (string sQuery in sCommands)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Error al modificar la tabla CAPITULO");

                throw objException;
            }
        }

        #endregion   // Estructura tabla

        #region Metodos de Subcontratas

        /// <summary>
        /// CAPTIULO Modifica los datos del Capitulo de la Tabla capitulo
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="decUnidadesPendientesEjecucion"></param>
        /// <param name="decPrecioPrevistoProyecto"></param>
        /// <param name="decPrecioVenta"></param>
        /// <param name="decUnidadesSubcontratadasManoObra"></param>
        /// <param name="decUnidadesSubcontratadasMaterial"></param>
        /// <param name="decUnidadesSubcontratadasMaquinaria"></param>
        /// <param name="decUnidadesSubcontratadasPartidas"></param>
        /// <param name="decUnidadesSubcontratadasTotales"></param>
        /// <param name="decImporteSubcontratadoManoObra"></param>
        /// <param name="decImporteSubcontratadoMaterial"></param>
        /// <param name="decImporteSubcontratadoMaquinaria"></param>
        /// <param name="decImporteSubcontratadoPartidas"></param>
        /// <param name="decImporteSubcontratadoTotal"></param>
        /// <param name="iSubcontratadoManoObra"></param>
        /// <param name="iSubcontratadoMaterial"></param>
        /// <param name="iSubcontratadoMaquinaria"></param>
        /// <param name="iSubcontratadoPartidas"></param>
        /// <param name="iSubcontratadoTotal"></param>
        /// <param name="sDescripcion"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long UpdateParteSubcontratas(string sCodigoObra, string sCodigoCapitulo,
             decimal decUnidadesPendientesEjecucion, decimal decPrecioPrevistoProyecto, decimal decPrecioVenta,
              decimal decUnidadesSubcontratadasManoObra, decimal decUnidadesSubcontratadasMaterial, 
                  decimal decUnidadesSubcontratadasMaquinaria, decimal decUnidadesSubcontratadasPartidas, 
                         decimal decUnidadesSubcontratadasTotales, decimal decImporteSubcontratadoManoObra, 
                              decimal decImporteSubcontratadoMaterial, decimal decImporteSubcontratadoMaquinaria,
                                   decimal decImporteSubcontratadoPartidas, decimal decImporteSubcontratadoTotal, 
                                  long iSubcontratadoManoObra, long iSubcontratadoMaterial, 
                                  long iSubcontratadoMaquinaria, long iSubcontratadoPartidas,
                                  long iSubcontratadoTotal, string sDescripcion, BBDD objTransaccion)
        {
            // Declared outside the try block so the catch can log whatever part of the query text
            // was built before the failure. It is empty if the failure happened before the
            // assignment completed.
            string sSQL = "";

            SQL objSQL;

            long iFilasInsertadas;

            try
            {
                // The SQL helper that comes with the connection formats each value for the current
                // engine.
                objSQL = objTransaccion.SQL;

                // The SET order differs from the parameter order, so match each parameter to its
                // column by name when editing. The five flag parameters are longs, and they are
                // written to the CSSubt* columns through the same numeric formatter as the
                // amounts.
                sSQL = "UPDATE Capitulo SET CSUniPenEj =" + objSQL.TratarNumeroNonQuery(decUnidadesPendientesEjecucion) +
                        ", CSPrePPro =" + objSQL.TratarNumeroNonQuery(decPrecioPrevistoProyecto) +
                        ", CSPv3 =" + objSQL.TratarNumeroNonQuery(decPrecioVenta) +
                        ", CSSUniMaq =" + objSQL.TratarNumeroNonQuery(decUnidadesSubcontratadasMaquinaria) +
                        ", CSSUniMO =" + objSQL.TratarNumeroNonQuery(decUnidadesSubcontratadasManoObra) +
                        ", CSSUniMT =" + objSQL.TratarNumeroNonQuery(decUnidadesSubcontratadasMaterial) +
                        ", CSSUniPA =" + objSQL.TratarNumeroNonQuery(decUnidadesSubcontratadasPartidas) +
                        ", CSSUniTot =" + objSQL.TratarNumeroNonQuery(decUnidadesSubcontratadasTotales) +
                        ", CSSImpMaq =" + objSQL.TratarNumeroNonQuery(decImporteSubcontratadoMaquinaria) +
                        ", CSSImpMT =" + objSQL.TratarNumeroNonQuery(decImporteSubcontratadoMaterial) +
                        ", CSSImpMO =" + objSQL.TratarNumeroNonQuery(decImporteSubcontratadoManoObra) +
                        ", CSSImpPA =" + objSQL.TratarNumeroNonQuery(decImporteSubcontratadoPartidas) +
                        ", CSSImpTot =" + objSQL.TratarNumeroNonQuery(decImporteSubcontratadoTotal) +
                        ", CSSubtMO =" + objSQL.TratarNumeroNonQuery(iSubcontratadoManoObra) +
                        ", CSSubtMT =" + objSQL.TratarNumeroNonQuery(iSubcontratadoMaterial) +
                        ", CSSubtMQ =" + objSQL.TratarNumeroNonQuery(iSubcontratadoMaquinaria) +
                        ", CSSubtPA =" + objSQL.TratarNumeroNonQuery(iSubcontratadoPartidas) +
                        ", CSSubtTot =" + objSQL.TratarNumeroNonQuery(iSubcontratadoTotal) +
                        ", CapDes =" + objSQL.TratarCadena(sDescripcion) +
                        "WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                             "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                             "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

                // This holds the count that ExecuteNonQuery returns for the UPDATE, which is the
                // rows affected rather than rows inserted. A value of 0 means no chapter matched
                // the work, budget and chapter codes.
                iFilasInsertadas = objTransaccion.ExecuteNonQuery(sSQL);

            }
            catch (Exception objException)
            {
                // The log entry includes the SQL text, so the exact statement can be read back
                // after a failure. The exception is then rethrown, so the caller never gets a
                // count after an error.
                Log.LogException(objException, "Parámetros extra: Query = " + sSQL);

                throw objException;
            }

            return iFilasInsertadas;
        }

        /// <summary>
        /// CAPITULO Marca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long MarcarManoObra(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {

            // Sets the CSSubtMO flag to 1 on the chapter row chosen by work, production budget and
            // chapter code. The result is whatever ExecuteInt64 returns for this statement.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtMO =" + objSQL.TratarNumeroNonQuery(1) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            // There is no try/catch here, so any database error goes straight to the caller and
            // nothing is logged.
            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Desmarca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long DesmarcarManoObra(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // The same as MarcarManoObra, except the CSSubtMO flag is set to 0.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtMO =" + objSQL.TratarNumeroNonQuery(0) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Marca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long MarcarMaterial(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtMT flag to 1 for the chapter row of the work's production budget.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtMT =" + objSQL.TratarNumeroNonQuery(1) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Desmarca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long DesmarcarMaterial(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtMT flag back to 0, using the same row filter as MarcarMaterial.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtMT =" + objSQL.TratarNumeroNonQuery(0) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Marca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long MarcarMaquinaria(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtMQ flag to 1 for the chapter row of the work's production budget.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtMQ =" + objSQL.TratarNumeroNonQuery(1) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Desmarca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long DesmarcarMaquinaria(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtMQ flag back to 0, using the same row filter as MarcarMaquinaria.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtMQ =" + objSQL.TratarNumeroNonQuery(0) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        public static long MarcarPartida(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtPA flag to 1, the flag column that Construir1 adds and zeroes.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtPA =" + objSQL.TratarNumeroNonQuery(1) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Desmarca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long DesmarcarPartida(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtPA flag back to 0, using the same row filter as MarcarPartida.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtPA =" + objSQL.TratarNumeroNonQuery(0) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Marca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long MarcarTotal(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtTot flag to 1 for the chapter row of the work's production budget.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtTot =" + objSQL.TratarNumeroNonQuery(1) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// CAPITULO Desmarca el capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long DesmarcarTotal(string sCodigoObra, string sCodigoCapitulo, BBDD objTransaccion)
        {
            // Sets the CSSubtTot flag back to 0, using the same row filter as MarcarTotal.
            SQL objSQL = objTransaccion.SQL;
            string sSQL = "UPDATE Capitulo SET CSSubtTot =" + objSQL.TratarNumeroNonQuery(0) +
                " WHERE" + objSQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objSQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objTransaccion)) +
                     "AND" + objSQL.TratarCadena("CapCod", sCodigoCapitulo);

            return objTransaccion.ExecuteInt64(sSQL);
        }

        #endregion  // Metodos de Subcontratas

        /// <summary>
        /// CAPITULO Devuelve si existe el capitulo
        /// </summary>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool Existe(string sCodigoCapitulo, BBDD objBBDD)
        {
            // This overload filters on the chapter code alone, so a match in any work or any
            // budget counts. For example, chapter "15" stored under works 086 and 573 gives a
            // count of 2, which still returns true.
            string sQuery = "SELECT COUNT(*) FROM Capitulo WHERE" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            // COUNT(*) always returns one row, so the result is 0 when nothing matches and never
            // empty.
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CAPITULO Devuelve si existe el capitulo
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool Existe(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            // This overload narrows the count to the given work and that work's production budget,
            // so the same chapter code in another budget of the work does not count.
            string sQuery = "SELECT COUNT(*) FROM Capitulo WHERE" +
                objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
                     "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CAPITULO Tre la descripccion de un capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static string Descripcion(string sCodigoObra, string sCodigoCapitulo, BBDD objBBDD)
        {
            // Reads CapDes from the single chapter row that matches the work, its production
            // budget and the chapter code.
            string sQuery = "SELECT CapDes FROM Capitulo WHERE" +
                objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) +
                     "AND" + objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
                     "AND" + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo);

            // After Construir4 the value comes from a CHAR(200) column, so it may be padded with
            // trailing spaces.
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// CAPITULO Tre la descripccion de un capitulo 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="iCodigoProveedor"></param>
        /// <param name="sCodigoCapitulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static string Descripcion(string sCodigoObra, long iCodigoProveedor, string sCodigoCapitulo, BBDD objBBDD)
        {
            // Returns a chapter's description only when g12prosu has a row for this work, supplier
            // and chapter with a real fepetici date. The date must be present and not 01/01/0001.
            string sQuery = "SELECT distinct capitulo.capdes FROM capitulo " +
              "INNER JOIN g12prosu on g12prosu.obrcod = capitulo.obrcod and g12prosu.capcod = capitulo.capcod " +
              "AND fepetici IS not NULL " +
              "AND  fepetici !=  TO_DATE('01/01/0001','DD/MM/YYYY') " +
              "AND g12prosu.obrcod = " + objBBDD.SQL.TratarCadena(sCodigoObra) +
                     " AND g12prosu.prrcod = " + objBBDD.SQL.TratarNumero(iCodigoProveedor) +
                    " AND g12prosu.capcod = " + objBBDD.SQL.TratarCadena(sCodigoCapitulo);

            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// CAPITULO Obtiene una "nueva" tabla con los codigos de obra y de capítulo agrupados en la sección "Obra"
        /// Ejemplo:
        ///             Obra: 086, Capitulo 15
        ///             Obra: 086, Capitulo 2
        ///             Obra: 573, Capitlo 7
        /// 
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable CapitulosObra(string sCodigoObra, BBDD objBBDD)
        {
            // The DataTable starts empty, and CargarDataTable fills it with the query's columns
            // and rows.
            DataTable objDTCapitulosObra = new DataTable();

            // There is no budget filter, so a chapter that exists in several budgets of the work
            // appears once per budget. The work code is escaped by EscaparLiteral, and a null code
            // becomes an empty string.
            string sQuery = "SELECT ObrCod, CapCod FROM CAPITULO WHERE ObrCod ='" + EscaparLiteral(sCodigoObra) + "'";

            objBBDD.CargarDataTable(objDTCapitulosObra, sQuery);

            return objDTCapitulosObra;
        }

        /// <summary>
        /// CAPITULO Obtiene una "nueva" tabla con los codigos de obra y de capítulo agrupados en la sección "Obra" y en la 
        /// uptima version de obra. 
        /// Ejemplo:
        ///             Obra: 086, Capitulo 15
        ///             Obra: 086, Capitulo 2
        ///             Obra: 573, Capitlo 7
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable CapitulosObraProd(string sCodigoObra, BBDD objBBDD)
        {
            // The same as CapitulosObra, but only the chapters of the work's production budget are
            // returned.
            DataTable objDTCapitulosObra = new DataTable();

            // Both the work code and the budget code are escaped before they are placed inside the
            // quoted literals.
            string sQuery = "SELECT ObrCod, CapCod FROM CAPITULO WHERE ObrCod ='" + EscaparLiteral(sCodigoObra) + "' AND TPreCod = '" + EscaparLiteral(ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "'";

            objBBDD.CargarDataTable(objDTCapitulosObra, sQuery);

            return objDTCapitulosObra;
        }

        /// <summary>
        /// Obtiene una "nueva" tabla con Todos los capitulos y los Tipos (MAO, MAT, MAQ y SUB) agrupados en Capitulos.
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable CapitulosTiposObra(string sCodigoObra, BBDD objBBDD)
        {
            // Builds one row for each pair of chapter and type: the four types MAO, MAT, MAQ and
            // SUB paired with 'Sin Capitulo', then paired with every chapter of the production
            // budget.
            DataTable objDTCapitulosTiposObra = new DataTable();

            // The four 'Sin Capitulo' rows are always present because they are read from Oracle's
            // DUAL table, even when the work has no chapters. UNION removes duplicate pairs.
            string sQuery = "select Capitulo, Tipo from ( " +
                "SELECT 'Sin Capitulo' AS Capitulo, 'MAO' AS Tipo from dual union " +
                " SELECT 'Sin Capitulo' AS Capitulo, 'MAT' AS Tipo from dual union " +
                " SELECT 'Sin Capitulo' AS Capitulo, 'MAQ' AS Tipo from dual union " +
                " SELECT 'Sin Capitulo' AS Capitulo, 'SUB' AS Tipo from dual union " +
             " SELECT distinct CapCod as Capitulo, 'MAO' as Tipo FROM CAPITULO WHERE ObrCod ='" + EscaparLiteral(sCodigoObra) +
                "' AND TPreCod = '" + EscaparLiteral(ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
             "' UNION " +
             " SELECT distinct CapCod as Capitulo, 'MAT' as Tipo FROM CAPITULO WHERE ObrCod ='" + EscaparLiteral(sCodigoObra) +
                "' AND TPreCod = '" + EscaparLiteral(ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
             "' UNION " +
             " SELECT distinct CapCod as Capitulo, 'MAQ' as Tipo FROM CAPITULO WHERE ObrCod ='" + EscaparLiteral(sCodigoObra) +
                "' AND TPreCod = '" + EscaparLiteral(ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
             "' UNION " +
             " SELECT distinct CapCod as Capitulo, 'SUB' as Tipo FROM CAPITULO WHERE ObrCod ='" + EscaparLiteral(sCodigoObra) +
                "' AND TPreCod = '" + EscaparLiteral(ObraPres.PresuProduccion(sCodigoObra, objBBDD)) +
                "')  order by 1";

            // The result has exactly two columns, Capitulo and Tipo, named by the aliases in the
            // outer SELECT.
            objBBDD.CargarDataTable(objDTCapitulosTiposObra, sQuery);

            return objDTCapitulosTiposObra;
        }

        /// <summary>
        /// Obtiene el valor de la medición sumando mano de obra, maquinaria y material.
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="objDateTimeMed"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal ValorMedicion(string sCodigoObra, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
        {
            //Declaraciones de variables
            decimal decReturnValue = 0;
            // Only decMAQ gets an initial value here, but all three are assigned below before they
            // are read.
            decimal decMO, decMAT, decMAQ = 0;

            // Each part is queried with the same work, chapter and measurement date, so the three
            // values describe the same cut-off.
            decMO = ValorMedicionMO(sCodigoObra, sCapituloIN, objDateTimeMed, objBBDD);
            decMAQ = ValorMedicionMAQ(sCodigoObra, sCapituloIN, objDateTimeMed, objBBDD);
            decMAT = ValorMedicionMAT(sCodigoObra, sCapituloIN, objDateTimeMed, objBBDD);

            // The total is a plain sum of the three parts. For example, 100.50 for labour, 20.25
            // for machinery and 30 for material give 150.75.
            decReturnValue = decMO + decMAQ + decMAT;

            return decReturnValue;
        }

        /// <summary>
        /// Duplica las comillas simples de un valor que va dentro de un literal SQL.
        /// </summary>
        /// <param name="sValor"></param>
        /// <returns></returns>
        private static string EscaparLiteral(string sValor)
        {
            // A null value becomes an empty string, and every single quote is doubled so the value
            // stays inside its quoted SQL literal. For example, A'B becomes A''B.
            return (sValor ?? "").Replace("'", "''");
        }
    }
}
