/*
 * Schema changes and lookups for the GMonedas table, keyed by MonCod. Construir adds MONINT,
 * MONFRA and MONINV. Construir1 then widens MONINT and constrains it, so it needs MONINT to exist
 * already. The lookup methods each run one query on the BBDD passed in.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GMonedas
    {
        /// <summary>
        /// The statements run in array order, and the first failure is logged and rethrown, so
        /// later columns are not added.
        /// </summary>
        public static void Construir(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;

            string[] aSQL = 
                {	
					"ALTER TABLE GMONEDAS ADD MONINT NUMBER(2)",
					"ALTER TABLE GMONEDAS ADD MONFRA CHAR(20)",
					"ALTER TABLE GMONEDAS ADD MONINV CHAR(1)"
				};

            try
            {
                foreach (string sSQL in aSQL)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la Tabla GMonedas");
                throw ex;
            }

        }

        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;

            // MONINT is widened from NUMBER(2) to NUMBER(3) before the check limits it to 1
            // through 365. Rows left NULL by Construir pass the check, but any existing MONINT
            // below 1 makes adding the constraint fail.
            string sSQL = "ALTER TABLE GMONEDAS MODIFY MONINT NUMBER(3)";
            string sSQL1 = "ALTER TABLE GMONEDAS ADD CONSTRAINT CK_MONINT CHECK (MONINT BETWEEN 1 AND 365)";

            try
            {
                string[] aSQL = { sSQL, sSQL1 };
                foreach (string sSQ in aSQL)
                {
                    objBBDD.ExecuteNonQuery(sSQ);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla GMONEDAS");
                throw ex;
            }
        }

        #region Campos

        public static bool Existe(string sCodigoMoneda, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // A count above zero means the currency code exists.
            string sSQL = "SELECT COUNT(*) FROM GMonedas WHERE" + objBBDD.SQL.TratarCadena("MonCod", sCodigoMoneda);
            if (objBBDD.ExecuteInt64(sSQL) > 0L)
                return true;
            return false;
        }

        public static string Denominacion(string sCodigoMoneda, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSQL = "SELECT MONDES FROM GMonedas WHERE MonCod = " + objBBDD.SQL.TratarCadena(sCodigoMoneda);
            return objBBDD.ExecuteString(sSQL);
        }

        public static System.Data.DataTable dtMoneda(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // Returns only code and description, sorted by MONDES rather than by code.
            string sSQL = "SELECT MONCOD, MONDES FROM GMonedas ORDER BY MONDES";
            objBBDD.CargarDataTable(dt, sSQL);
            return dt;
        }
        #endregion
    }
}
