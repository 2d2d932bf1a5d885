/*
 * Holds the schema upgrade steps and the queries for the TRABAJAD worker table. Construir through
 * Construir4 each run a fixed list of ALTER or UPDATE statements in array order through
 * ExecuteNonQuery. Each logs any failure with a message about TRABAJAD and then rethrows it, so
 * the caller still receives the error. The lookups build one SELECT filtered on TraOrden, TRACOD
 * or TRADNI and return a single value, and Eliminar checks several dependent tables before it
 * deletes from child tables and then TRABAJAD. Every method is static and keeps no state between
 * calls; each works on the BBDD object it is given.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
namespace VelvoRia.SQLOrathor.Tablas
{
    #region Clase Trabajad
    /// <summary>
    /// Esta clase sirve para modificar la tabla Trabajad.
    /// </summary>
    public class Trabajad
    {
        /// <summary>
        /// Metodo para modificar la tabla
        /// </summary>
        /// <param name="objBBDD">BBDD.</param>
        public static void Construir(BBDD objBBDD)
        {
            // One try covers the whole batch. A failing statement stops the loop, so later
            // statements are not sent, but the ones before it have already been executed.
            try
            {
                string sSQLaddTraDietaEx = "ALTER TABLE TRABAJAD ADD TraDietaEx  Number(17,2)";
                string sSQLCampoTraHijos = "ALTER TABLE TRABAJAD ADD TraHijos Number(2)";
                string sComandoTraSitFa = "ALTER TABLE TRABAJAD ADD TraSitFa   Number(5)";
                string sComandoTraFor = "ALTER TABLE TRABAJAD ADD TraFor  Number(5)";
                // Both foreign keys use the TraSitFa and TraFor columns, so they must come after
                // the ADD statements that create them. The referenced NET07 tables and their
                // Codigo column must already exist.
                string sComandoSelect = "ALTER TABLE TRABAJAD ADD CONSTRAINT FK_TRABAJAD_NET07COMBOSITFAM FOREIGN KEY (TraSitFa) REFERENCES NET07COMBOSITFAMILIAR (Codigo)";
                string sComandoSelect1 = "ALTER TABLE TRABAJAD ADD CONSTRAINT FK_TRABAJAD_NET07COMBOFORMAC FOREIGN KEY (TraFor) REFERENCES NET07COMBOFORMACION (Codigo)";
                // Array order is execution order. Moving the constraints ahead of the column
                // additions would make them refer to columns that do not exist yet.
                string[] arrComando = { sSQLaddTraDietaEx , sSQLCampoTraHijos, sComandoTraSitFa, sComandoTraFor, sComandoSelect, sComandoSelect1 };
                foreach (string sCodigo in arrComando)
                {
                    objBBDD.ExecuteNonQuery(sCodigo);
                }

            }
            catch (Exception exception)
            {
                // The exception is logged first and then thrown again, so the caller must handle
                // it. A partly applied upgrade is not undone here.
                Log.LogException(exception, "Error al modificar la tabla TRABAJAD: " + exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Replaces NULLs with defaults in TRACOD, TRAPUES, TRAULTL1 and TRAULTL2. Each UPDATE only
        /// touches rows that are still null, so running the method again changes nothing more.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            try
            {
                string sConsulta1 = "UPDATE TRABAJAD SET TRACOD = 0 WHERE TRACOD IS NULL";
                // TRAPUES gets a single space rather than an empty string. UpdateTrabajadores uses
                // the same blank value.
                string sConsulta2 = "UPDATE TRABAJAD SET TRAPUES = ' ' WHERE TRAPUES IS NULL";
                string sConsulta3 = "UPDATE TRABAJAD SET TRAULTL1 = 0 WHERE TRAULTL1 IS NULL";
                string sConsulta4 = "UPDATE TRABAJAD SET TRAULTL2 = 0 WHERE TRAULTL2 IS NULL";
                string[] arrComando = { sConsulta1, sConsulta2, sConsulta3, sConsulta4 };
                foreach (string sCodigo in arrComando)
                {
                    objBBDD.ExecuteNonQuery(sCodigo);
                }
            }
            catch (Exception exception)
            {
                BrariTor.Log.LogException(exception, "Error al modificar los datos de la tabla TRABAJAD: " + exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Adds TRANROSS as CHAR(20) and TRAMON as CHAR(5), in that order. If the first ALTER
        /// fails, TRAMON is not added in that run.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sAlterTrabajadNROSS = "ALTER TABLE TRABAJAD ADD TRANROSS CHAR(20)";
            string sAlterTrabajadMon = "ALTER TABLE TRABAJAD ADD TRAMON CHAR(5)";
            try
            {
                string[] arrComando = { sAlterTrabajadNROSS, sAlterTrabajadMon };
                foreach (string sCodigo in arrComando)
                {
                    objBBDD.ExecuteNonQuery(sCodigo);
                }
            }
            catch (Exception exception)
            {
                BrariTor.Log.LogException(exception, "Error al modificar la tabla TRABAJAD");
                throw exception;
            }
        }

        /// <summary>
        /// Construir3 el metodo que modifica las bases de datos agragando campos
        /// </summary>
        /// <param name="objBBDD"> recibe la base de datos en la q va ahacer la modificacion</param>
        public static void Construir3(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sAlterTrabajadmail = "ALTER TABLE TRABAJAD ADD TRAMAIL CHAR(50)";
            try
            {
                // A single-statement array keeps the same loop and error handling shape as the
                // other Construir methods.
                string[] arrComando = { sAlterTrabajadmail};
                foreach (string sCodigo in arrComando)
                {
                    objBBDD.ExecuteNonQuery(sCodigo);
                }
            }
            catch (Exception exception)
            {
                BrariTor.Log.LogException(exception, "Error al modificar la tabla TRABAJAD");
                throw exception;
            }
        }

        /// <summary>
        /// Adds TRAORDENM and then changes TRADOM to CHAR(80) with MODIFY. The MODIFY only runs if
        /// the ADD succeeds.
        /// </summary>
        public static void Construir4(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] arrComando = {  "ALTER TABLE TRABAJAD ADD TRAORDENM CHAR(50)",
                                         "ALTER TABLE TRABAJAD MODIFY TRADOM CHAR(80)"
                                     };
                foreach (string sCodigo in arrComando)
                {
                    objBBDD.ExecuteNonQuery(sCodigo);
                }
            }
            catch (Exception exception)
            {
                BrariTor.Log.LogException(exception, "Error al crear la tabla TRABAJAD");
                throw exception;
            }
        }

        /// <summary>
        /// Metodo para saber si existe
        /// </summary>
        /// <param name="iCodigoTrabajador">Codigo trabajador.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>bool.</returns>
        public static bool Existe(long iCodigoTrabajador, BBDD objBBDD)
        {
            // Counts the rows whose TraOrden equals the value, and any count above zero gives
            // true. For example, a count of 1 or 2 returns true, and 0 returns false.
            string sComando = "SELECT COUNT(*) FROM Trabajad WHERE" +
                objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return true;
            return false;
        }
        /// <summary>
        /// Metodo para saber si existe DNI
        /// </summary>
        /// <param name="sDNI">DNI del Trabajador</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>bool.</returns>
        public static bool Existe(string sDNI, BBDD objBBDD)
        {
            // Same count test as the numeric overload, but on TRADNI through TratarCadena. Several
            // workers sharing one DNI still give true.
            string sComando = "SELECT COUNT(*) FROM Trabajad WHERE" +
                objBBDD.SQL.TratarCadena("TRADNI", sDNI);
            if (objBBDD.ExecuteInt64(sComando) > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Metodo para eliminar un trabajador si no tiene registros asociados
        /// </summary>
        /// <param name="iCodigoTrabajador">Codigo trabajador.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>true si se ha eliminado.</returns>
        public static bool Eliminar(long iCodigoTrabajador, BBDD objBBDD)
        {
            // Returns false without deleting anything as soon as one dependent table references
            // the worker. The checks run in this order: partra, apartra1, partobr1, cosfaol,
            // cosgiol, Intart1, PartesI1, CExpMaq and CExpMaq1. Only when every count is zero does
            // it move on to the deletes.
            string sComando = string.Empty;
            sComando = "SELECT COUNT(*) FROM partra WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            sComando = "SELECT COUNT(*) FROM apartra1 WHERE " + objBBDD.SQL.TratarNumero("APTraOrden", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            sComando = "SELECT COUNT(*) FROM partobr1 WHERE " + objBBDD.SQL.TratarNumero("PTTraOrden", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            sComando = "SELECT COUNT(*) FROM cosfaol WHERE " + objBBDD.SQL.TratarNumero("FCGlGpt", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            sComando = "SELECT COUNT(*) FROM cosgiol WHERE " + objBBDD.SQL.TratarNumero("GILGpt", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            // A match in either the LIOGpt or the LIDGpt column counts as a reference. CExpMaq and
            // CExpMaq1 below are tested the same way on their paired columns.
            sComando = "SELECT COUNT(*) FROM Intart1 WHERE " + objBBDD.SQL.TratarNumero("LIOGpt", iCodigoTrabajador) + " OR "
                + objBBDD.SQL.TratarNumero("LIDGpt", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            sComando = "SELECT COUNT(*) FROM PartesI1 WHERE " + objBBDD.SQL.TratarNumero("PIGpt", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            sComando = "SELECT COUNT(*) FROM CExpMaq WHERE " + objBBDD.SQL.TratarNumero("COGpt", iCodigoTrabajador) + " OR "
                + objBBDD.SQL.TratarNumero("CDGpt", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
            sComando = "SELECT COUNT(*) FROM CExpMaq1 WHERE " + objBBDD.SQL.TratarNumero("CEIOGpt", iCodigoTrabajador) + " OR "
                + objBBDD.SQL.TratarNumero("CEIDGpt", iCodigoTrabajador);
            if (objBBDD.ExecuteInt64(sComando) > 0) return false;
           
            // Rows in the child tables keyed by TraOrden are deleted before the TRABAJAD row
            // itself. This method opens no transaction of its own and catches nothing, so if a
            // delete fails partway, the deletes before it have already been sent.
            sComando = "DELETE FROM Net07TrabajadorArchivos WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            sComando = "DELETE FROM Net07TrabajadorObservaciones WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            sComando = "DELETE FROM Net07TrabajadorTelefonos WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            sComando = "DELETE FROM TRABAJA4 WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            sComando = "DELETE FROM TRABAJA3 WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            sComando = "DELETE FROM TRABAJA2 WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            sComando = "DELETE FROM TRABAJA1 WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            sComando = "DELETE FROM TRABAJAD WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            objBBDD.ExecuteNonQuery(sComando);
            
            // True means the deletes were issued. It is also returned when no TRABAJAD row matched
            // the given value.
            return true;
        }

        /// <summary>
        /// Metodo para obtener el nombre y apellido
        /// </summary>
        /// <param name="iCodigoTrabajador">Codigo trabajador.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>Concatenacion del nombre y apellido.</returns>
        public static string NombreCompleto(long iCodigoTrabajador, BBDD objBBDD)
        {
            // Builds the text "Ap1 Ap2, Nom" in SQL. Each part goes through ConvertirNuloA with an
            // empty string and then RTRIM, joined with the engine's SimboloConcat rather than a
            // fixed operator. For example, TraAp1 'AP1   ', TraAp2 'AP2' and TraNom 'NOM' give
            // "AP1 AP2, NOM".
            string sComando = "SELECT RTRIM(" + objBBDD.SQL.ConvertirNuloA("TraAp1",string.Empty) + ")" + objBBDD.SQL.SimboloConcat() + "' '" + objBBDD.SQL.SimboloConcat()
                + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("TraAp2",string.Empty)+")" + objBBDD.SQL.SimboloConcat() + "', '" 
                + objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("TraNom", string.Empty) 
                +  ") FROM Trabajad WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            return objBBDD.ExecuteString(sComando);
        }
        /// <summary>
        /// Metodo para obtener el domicilio de un trabajador
        /// </summary>
        /// <param name="iCodigoTrabajador">Codigo trabajador.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>domicilio del trabajador.</returns>
        public static string Domicilio(long iCodigoTrabajador, BBDD objBBDD)
        {
            // Returns TraDom for the row whose TraOrden matches. What comes back when no row
            // matches is whatever ExecuteString returns for an empty result.
            string sComando = "SELECT TraDom FROM Trabajad WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            return objBBDD.ExecuteString(sComando);
        }
        /// <summary>
        /// Metodo para obtener la situacion del trabajador
        /// </summary>
        /// <param name="iCodigoTrabajador">Codigo trabajador.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>Situacion del trabajador.</returns>
        public static string Situacion(long iCodigoTrabajador, BBDD objBBDD)
        {
            // Same single-column lookup as Domicilio, reading TraSit. UpdateTrabajadores sets this
            // column to 'A'.
            string sComando = "SELECT TraSit FROM Trabajad WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);
            return objBBDD.ExecuteString(sComando);
        }

        /// <summary>
        /// Metodo para obtener la Consulta general
        /// </summary>
        /// <returns>Consulta.</returns>
        public static string SelectTrabajador()
        {
            // Only returns the SQL text; nothing is executed. There is no WHERE, so the query
            // covers every worker. The list includes TRANROSS, TRAHIJOS, TRADIETAEX, TRASITFA and
            // TRAFOR, which Construir and Construir2 add, so those upgrades must have run before
            // this query is used.
            string sComando = "SELECT TRAORDEN,TRACOD,TRAPUES,TRANOM,TRAAP1,TRAAP2,TRADOM,TRACP,TRATEL,TRANAC,TRADNI,TRANROSS,"
                + "PTRACOD,PTRACAT,TRAKIIMP,TRAOGIMP,TRAMDIMP,TRADIIMP,TRAULTL2,TRAULTL1,TRAHIJOS,TRADIETAEX, TRASITFA, TRAFOR" 
                + " FROM TRABAJAD";

            return sComando;
        }

        /// <summary>
        /// Metodo para obtener el Codigo del trabajador
        /// </summary>
        /// <param name="sDNI">DNI del trabajador.</param>
        /// <param name="objBBDD">BBDD.</param>
        /// <returns>Codigo del trabajador.</returns>
        public static long CodigoTrabajador(string sDNI, BBDD objBBDD)
        {
            // Returns TRACOD for the given DNI, whereas CodigoOrden(string) returns TRAORDEN for
            // the same DNI. The two values are different columns.
            string sComando = "SELECT TRACOD FROM Trabajad WHERE" + objBBDD.SQL.TratarCadena("TRADNI", sDNI);
            return objBBDD.ExecuteInt64(sComando);
        }

        public static long CodigoOrden(string sDNI, BBDD objBBDD)
        {
            string sComando = "SELECT TRAORDEN FROM Trabajad WHERE" + objBBDD.SQL.TratarCadena("TRADNI", sDNI);

            return objBBDD.ExecuteInt64(sComando);
        }

        /// <summary>
        /// This overload is chosen by the long argument and looks up TRAORDEN by TRACOD. The string
        /// overload above looks it up by DNI.
        /// </summary>
        public static long CodigoOrden(long iCodigoTrabajador, BBDD objBBDD)
        {
            string sComando = "SELECT TRAORDEN FROM Trabajad WHERE" + objBBDD.SQL.TratarCadena("TRACOD", iCodigoTrabajador);

            return objBBDD.ExecuteInt64(sComando);
        }

        /// <summary>
        /// True when worker iOrden has a TRABAJA1 period for the company code that
        /// Empresa.CodigoEmpresa returns for sEmpresa. The period must have started on or before
        /// the date and must have either an empty TRAFEBA or one on or after that date. Both ends
        /// are inclusive, so a period ending on the given date still counts.
        /// </summary>
        public static bool ValidarTrabajador(string sEmpresa, DateTime objDateTimeFechaAlta, long iOrden, BBDD objBBDD)
        {
            string sConsulta = "SELECT COUNT(*) FROM TRABAJAD INNER JOIN TRABAJA1 ON TRABAJA1.TRAORDEN = TRABAJAD.TRAORDEN WHERE "
                + objBBDD.SQL.TratarCadena("TRABAJA1.TRAEMP", Empresa.CodigoEmpresa(sEmpresa, objBBDD))
                + " AND TRABAJA1.TRAFEAL <= " + objBBDD.SQL.TratarFecha(objDateTimeFechaAlta) + " AND (" + objBBDD.SQL.NuloFecha("TRABAJA1.TRAFEBA")
                + " OR TRABAJA1.TRAFEBA >= " + objBBDD.SQL.TratarFecha(objDateTimeFechaAlta) + ") AND " + objBBDD.SQL.TratarNumero("TRABAJA1.TRAORDEN", iOrden);
            if (objBBDD.ExecuteInt64(sConsulta) > 0) return true;
            return false;
        }

        /// <summary>
        /// Resets one worker: TRAPUES becomes blank, TRASIT becomes 'A', and TRACOD, TRAULTL1 and
        /// TRAULTL2 become 0. The filter uses TraOrden with the given value. Errors are not caught
        /// and go straight to the caller that owns objTransaccion.
        /// </summary>
        public static void UpdateTrabajadores(long iCodigoTrabajador, BBDD objTransaccion)
        {
            SQL objSQL = objTransaccion.SQL;
            string[] arrSQL = { "UPDATE TRABAJAD SET TRAPUES = ' ',TRASIT = 'A',TRACOD = " + objSQL.TratarNumero(0) + ",TRAULTL1 = "
                + objSQL.TratarNumero(0) + ",TRAULTL2 = " + objSQL.TratarNumero(0) + " WHERE" + objSQL.TratarNumero("TraOrden", iCodigoTrabajador) };
            foreach (string sTabla in arrSQL)
            {
                objTransaccion.ExecuteNonQuery(sTabla);
            }
        }

        /// <summary>
        /// Uses left joins, so a worker without a matching TRABAJA1 period still returns one row,
        /// with null company and EmApo fields. The TRABAJA1 join only takes periods that started by
        /// dFechaAlta and have an empty TRAFEBA, so a worker with several such open periods returns
        /// one row per period.
        /// </summary>
        public static System.Data.DataTable DatosTrabajador(long iCodTrabajador, DateTime dFechaAlta, BBDD objBBDD)
        {
            string sql = @"Select Trabajad.TraOrden, Trabajad.PTraCod, PueTra.PueTraCat, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2, Trabajad.TraNac, Trabajad.TraDom, Trabajad.TraTel, " +
                "Trabajad.TraDNI, Trabajad.TraNroSS, Trabajad.TraCp, Trabaja1.TraEmp, Trabaja1.TraFeAl, EmibDen, EmibCIF, EmibDom, Empresas.CPosCod, EmibTel, EmibFax, EmibApoD, EmaNom, EmaAp1, EmaAp2 from Trabajad" +
                " left join Puetra on (Trabajad.PTraCod = PueTra.PueTraCod) left join Trabaja1 on (Trabajad.TraOrden = Trabaja1.TraOrden and (Trabaja1.TraFeAl <= "
                + objBBDD.SQL.TratarFecha2(dFechaAlta) + ") AND " + objBBDD.SQL.NuloFecha("Trabaja1.TRAFEBA") + ")" + "" +
                " left join Empresas on (Trabaja1.TraEmp = Empresas.EmibCod) left join EmApo on (Empresas.EmibCod = EmApo.EmibCod and Empresas.EmibApoD = EmApo.EmADNI)" +
                " where " + objBBDD.SQL.TratarNumero("Trabajad.TraOrden", iCodTrabajador);
            // The DataTable is named "Trabajador" and is filled by CargarDataTable with the
            // query's columns. It is returned even when no rows matched.
            System.Data.DataTable dataTable = new System.Data.DataTable("Trabajador");
            objBBDD.CargarDataTable(dataTable, sql);
            return dataTable;
        }
    }
    #endregion
}
