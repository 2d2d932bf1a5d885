/*
 * Creates and queries the CONCWLA1 table, which stores one path of up to 250 characters for each
 * pair of CONCEMIBCO and CONCEMPRES values, the pair being its composite primary key. Construir
 * must run before the other methods can work. Each of those methods builds a single SQL statement
 * from values passed through objBBDD.SQL.TratarCadena and runs it on the caller's BBDD connection,
 * and no state is kept between calls.
 */
using System;

using System.Data.SqlClient;

using Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Concwla1
    {
        #region Métodos

        #region Construir

        /// <summary>
        /// Construir
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            try
            {
                // The composite primary key allows each (CONCEMIBCO, CONCEMPRES) pair only once,
                // so a later insert of an existing pair fails in the database.
                string[] sSQL = new string[] {
					"Create Table CONCWLA1 ( " +
					"CONCEMIBCO   CHAR(10) NOT NULL, " +
                    "CONCEMPRES   CHAR(30) NOT NULL, " +
                    "CONCPATHWL  CHAR(250), " +					
                    "CONSTRAINT PK_ConcWLA1 PRIMARY KEY " +
                    "(CONCEMIBCO,CONCEMPRES) " +
					")"};

                foreach (string sNuevaOrden in sSQL)
                {
                    objBBDD.ExecuteNonQuery(sNuevaOrden);
                }
            }
            catch (Exception ex)
            {
                General.Log.LogException(ex,
                    "Error al modificar la tabla CONCWLA1: " + ex.Message);
                // The failure is logged with the table name and message, then rethrown so the
                // caller learns the table was not created.
                throw ex;
            }
        }
        #endregion

        #region ExisteInConcwla1

        /// <summary>
        /// ExisteInConcwla1
        /// </summary>
        /// <param name="sIdEmpresa">identificador propio en PRISMA de la empresa segun listado de EMPRESASINFO </param>
        /// <param name="sCodigoWlab">codigo de empresa en WinLab</param>
        /// <param name="objBBDD"></param>
        public static bool ExisteInConcwla1(string sConcnombre,
            string sIdEmpresa, string sCodigoWlab, BBDD objBBDD)
        {

            // Both key columns are matched, so the count is 0 or 1, and any positive count gives
            // true.
            string sQuery = "SELECT COUNT(*) FROM CONCWLA1 WHERE " +
                            objBBDD.SQL.TratarCadena("CONCEMIBCO", sIdEmpresa) +
                            "AND " +
                            objBBDD.SQL.TratarCadena("CONCEMPRES", sCodigoWlab);

            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region GetRuta

        /// <summary>
        /// GetRuta
        /// </summary>
        /// <param name="sCodigoEmpresa">codigo de empresa en PRISMA</param>
        /// <param name="objBBDD"></param>
        public static string GetRuta(string sCodigoEmpresa, 
            string sCodigoWlab, BBDD objBBDD)
        {
            string sQuery = "";
            // Reads the path for the exact key pair; the result when no row matches is whatever
            // BBDD.ExecuteString returns for an empty result.
            sQuery = "SELECT CONCPATHWL FROM CONCWLA1 WHERE " +
                        objBBDD.SQL.TratarCadena("CONCEMIBCO", sCodigoEmpresa) +
                        "AND " +
                        objBBDD.SQL.TratarCadena("CONCEMPRES",sCodigoWlab);

            return objBBDD.ExecuteString(sQuery);
        }
        #endregion

        #region InsertarInConcwla1
        /// <summary>
        /// InsertarInConcwla1
        /// </summary>
        /// <param name="sIdEmpresa">identificador propio en PRISMA de la empresa segun listado de EMPRESASINFO</param>
        /// <param name="sCodigoWlab">codigo de empresa en WinLab</param>
        /// <param name="objBBDD"></param>
        public static bool InsertarInConcwla1(string sIdEmpresa,
            string sCodigoWlab, string sRuta, BBDD objBBDD)
        {
            string sQuery = "";
            try
            {
                // Values follow the table's column order, and each TratarCadena result is trimmed
                // before it is joined.
                sQuery = "INSERT INTO CONCWLA1 ( CONCEMIBCO, CONCEMPRES, CONCPATHWL ) VALUES (" +
                    objBBDD.SQL.TratarCadena(sIdEmpresa).Trim() + ", " +
                    objBBDD.SQL.TratarCadena(sCodigoWlab).Trim() + ", " +
                    objBBDD.SQL.TratarCadena(sRuta).Trim() + ")";

                // Gives true when at least one row is reported affected; a duplicate key pair
                // raises an exception rather than returning false.
                if (objBBDD.ExecuteNonQuery(sQuery) > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // The built query is logged with the exception, and it is empty if the failure
                // happened before it was assigned; the error is then rethrown.
                General.Log.LogException(ex,
                    "Parámetros extra: Query = " + sQuery);
                throw ex;
            }
        }
        #endregion

        #endregion
    }
}
