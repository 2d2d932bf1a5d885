/*
 * Checks and deletes DEIVAIRP rows of type DeTip = 'I', scoped by company, year (DeEje) and period
 * (DePer). Every method except PeriodoIvaDeclarado takes the company from DatosUserGeneral.Empresa
 * rather than from a parameter. The Existe methods test for rows of the kind that the Borrar
 * methods delete, and the Posterior variants reach forward to later periods and years. The delete
 * methods return the result of ExecuteNonQuery.
 */
using System;
using System.Windows.Forms;

using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Vistas;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	//Clase para la tabla:DEIVAIRP
	public class DeIvaIrp
	{

        /// <summary>
        /// True when the current company has a row for exactly this year and period.
        /// </summary>
        public static bool ExistePeriodo(string sEjercicio, string sPeriodo, BBDD objTransaccion) {
            string sql = "SELECT COUNT(*) FROM DeIvaIrp WHERE" + objTransaccion.SQL.TratarCadena("DeEmp", DatosUserGeneral.Empresa) +
                "AND" + objTransaccion.SQL.TratarCadena("DeEje", sEjercicio)+ 
                "AND DeTip = 'I' AND" + objTransaccion.SQL.TratarCadena("DePer", sPeriodo);
            if (objTransaccion.ExecuteInt64(sql) > 0) {
                return true;
            }
            return false; 
        }

        public static long PeriodoIvaDeclarado(string sEmpresa, string sEjercicio,
            DateTime objDateTimeFechaAsiento, BBDD objTransaccion) {
            // Counts declarations of sEmpresa in the year dated on or after the entry date, so a
            // non-zero result means a declaration already covers or follows that date.
            string sql = "SELECT COUNT(*) FROM DeIvaIrp WHERE" +
                objTransaccion.SQL.TratarCadena("DeEmp", sEmpresa) +
                "AND" + objTransaccion.SQL.TratarCadena("DeEje", sEjercicio) +
                "AND DeTip = 'I' AND DeFec >= " + objTransaccion.SQL.TratarFecha(objDateTimeFechaAsiento);
            return objTransaccion.ExecuteInt64 (sql);
        }
        
        public static bool ExistePeriodoPosterior(string sEjercicio, string sPeriodo, BBDD objTransaccion) {
            // A later row has a greater year, or the same year with a greater period, and sPeriodo
            // itself is excluded: for year 2023 and period 03, rows for 2024 and for 2023 period
            // 04 match, but 2023 period 03 does not.
            string sql = "SELECT COUNT(*) FROM DeIvaIrp WHERE" + objTransaccion.SQL.TratarCadena("DeEmp", DatosUserGeneral.Empresa) +
                "AND DeTip = 'I' AND ((DeEje >" + objTransaccion.SQL.TratarCadena(sEjercicio) +
                ") OR (" + objTransaccion.SQL.TratarCadena("DeEje", sEjercicio) +
                "AND DePer >" + objTransaccion.SQL.TratarCadena(sPeriodo) + "))";
            if (objTransaccion.ExecuteInt64(sql) > 0) {
                return true;
            } else {
                return false;
            }
        }

        public static bool ExisteEjercicioPosterior(string sEjercicio, BBDD objTransaccion) {
            // Only greater years count here; later periods of the same year are ignored.
            string sql = "SELECT COUNT(*) FROM DeIvaIrp WHERE" + objTransaccion.SQL.TratarCadena("DeEmp", DatosUserGeneral.Empresa) +
                "AND DeTip = 'I' AND DeEje >" + objTransaccion.SQL.TratarCadena(sEjercicio);
            if (objTransaccion.ExecuteInt64(sql) > 0) {
                return true;
            } else {
                return false;
            }
        }

        public static long BorrarPeriodo(string sEjercicio, string sPeriodo, BBDD objTransaccion) {
            // Deletes only the rows of this exact year and period for the current company.
            string sql = "DELETE FROM DeIvaIrp WHERE" + objTransaccion.SQL.TratarCadena("DeEmp", DatosUserGeneral.Empresa) +
                "AND" + objTransaccion.SQL.TratarCadena("DeEje", sEjercicio) + 
                "AND DeTip = 'I' AND" + objTransaccion.SQL.TratarCadena("DePer", sPeriodo);
            return objTransaccion.ExecuteNonQuery(sql);
        }

        public static long BorrarEjercicio(string sEjercicio, BBDD objTransaccion) {
            // Deletes every period of the given year for the current company.
            string sql = "DELETE FROM DeIvaIrp WHERE" + objTransaccion.SQL.TratarCadena("DeEmp", DatosUserGeneral.Empresa) +
                "AND" + objTransaccion.SQL.TratarCadena("DeEje", sEjercicio)+
                "AND DeTip = 'I'";
            return objTransaccion.ExecuteNonQuery (sql);
        }

        /// <summary>
        /// Removes sPeriodo together with all later periods of the same year and all later years.
        /// </summary>
        public static long BorrarPeriodoYPosteriores(string sEjercicio, string sPeriodo,BBDD objTransaccion) {
            // Uses >= on DePer, unlike the > in ExistePeriodoPosterior, so the given period is
            // deleted as well.
            string sql = "DELETE FROM DeIvaIrp WHERE" + objTransaccion.SQL.TratarCadena("DeEmp", DatosUserGeneral.Empresa) +
                "AND DeTip = 'I' AND ((DeEje >" + objTransaccion.SQL.TratarCadena(sEjercicio) +
                ") OR (" + objTransaccion.SQL.TratarCadena("DeEje",sEjercicio) +
                "AND DePer >=" + objTransaccion.SQL.TratarCadena(sPeriodo) + "))";
            return objTransaccion.ExecuteNonQuery (sql);
        }

        public static long BorrarEjercicioYPosteriores(string sEjercicio, BBDD objTransaccion) {
            // Deletes the given year and every greater year; the ExecuteNonQuery result is
            // converted with Convert.ToInt64 before it is returned.
            string sql = "DELETE FROM DeIvaIrp WHERE" + objTransaccion.SQL.TratarCadena("DeEmp", DatosUserGeneral.Empresa) +
                "AND DeTip = 'I' AND DeEje >=" + objTransaccion.SQL.TratarCadena(sEjercicio);
            return Convert.ToInt64(objTransaccion.ExecuteNonQuery(sql));
        }
	}
}
