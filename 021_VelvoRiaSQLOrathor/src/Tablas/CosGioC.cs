/*
 * Writes and queries cost headers in COSGIOC for a company. InsertCabecera takes the next header
 * number from the company's EmContGI counter in EMPRESAS, inserts the header and then stores the
 * new counter back. UpdateCabecera rewrites the date, the doubled last-counter value and the
 * communication timestamp of an existing header. ExisteCosto and NumeroCont share one query that
 * finds headers of a given date with GIFECC null whose COSGIOL lines carry remuneration or social
 * security concepts for a period.
 */
using System;
using System.Windows.Forms;

using BrariTor;
using GarlaVan;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;
using System.Runtime.CompilerServices;
using VelvoRia.SQLOrathor.Vistas;

namespace VelvoRia.SQLOrathor.Tablas
{
	//Clase para la tabla:COSGIOC
	public class CosGioC
	{

        //**************************************************************
        //      INSERTAR CABECERA

        public static long InsertCabecera(string sEmpresa, DateTime objFecha,
                                                    long iUltCont, BBDD objTransaccion)
        {            
            // The insert and the counter update both key on the code Empresa.CodigoEmpresa returns
            // for sEmpresa, not on sEmpresa itself.
            string sCodigo = Empresa.CodigoEmpresa(sEmpresa,objTransaccion);

            string sql;
            long iContador;

			//obtener el numero de contador
			sql = "SELECT EmContGI FROM EMPRESAS WHERE " +
                objTransaccion.SQL.TratarCadena("Emibcod", sCodigo);
			// The new header number is the stored counter plus one: if EmContGI holds 41, the
			// header gets 42.
			iContador = objTransaccion.ExecuteInt64 (sql) + 1;

			//realizar el update en la tabla empresa del ultimo contador
			string[] asqlCabecera = new string [] {
                "INSERT INTO COSGIOC (GIEmp, GICont, GIFech, GIUlCont, GIComunica) VALUES(" +
                objTransaccion.SQL.TratarCadena(sCodigo) + "," +
                objTransaccion.SQL.TratarNumero(iContador) + "," +
                objTransaccion.SQL.TratarFecha(objFecha) + "," +
                objTransaccion.SQL.TratarNumero(iUltCont * 2) + "," +
                objTransaccion.SQL.TratarFecha(DateTime.Now) + ")",
				"UPDATE EMPRESAS SET EmContGI = " + iContador + " WHERE " +
				objTransaccion.SQL.TratarCadena("Emibcod",sCodigo)} ;

			//realizar el insert y el update
			foreach (string sqlCabecera in asqlCabecera) 
			{
				// The header insert runs before the counter update; GIUlCont stores iUltCont
				// doubled (5 is written as 10) and GIComunica the current local time.
				objTransaccion.ExecuteNonQuery(sqlCabecera);
			}

			// Returns the number just assigned, which together with the company code identifies
			// the header row.
			return iContador;
		}


        /// <summary>
        /// Finds the header by company code and number sNumCont, applies the same doubling to
        /// iUltCont and resets GIComunica to now; if no row matches, nothing changes and this code
        /// raises no error.
        /// </summary>
        public static void UpdateCabecera(long sNumCont, string sEmpresa, DateTime objFecha,  long iUltCont, BBDD objTransaccion) {
            string sCodigo = Empresa.CodigoEmpresa(sEmpresa, objTransaccion);
            string[] asqlCabecera = new string[] {
                "UPDATE COSGIOC SET GIFech = " + objTransaccion.SQL.TratarFecha(objFecha) +
                ", GIUlCont = " + objTransaccion.SQL.TratarNumero(iUltCont * 2) +
                ", GIComunica = " + objTransaccion.SQL.TratarFecha(DateTime.Now) +
                " WHERE " + objTransaccion.SQL.TratarCadena ("GIEmp", sCodigo) +
                " AND " + objTransaccion.SQL.TratarNumero("GICont", sNumCont ) };

            foreach (string sqlCabecera in asqlCabecera) {
                objTransaccion.ExecuteNonQuery(sqlCabecera);
            }
        }

        public static bool ExisteCosto(string sEmpresa, System.DateTime objDateFecha, String sPeriodo, BBDD objBBDD) {
            // Single quotes in sPeriodo are doubled so the value stays inside the LIKE literal; a
            // null sPeriodo concatenates as empty, leaving '%Período: %', which matches any
            // period.
            string sPeriodoSql = sPeriodo == null ? null : sPeriodo.Replace("'", "''");
            // Here sEmpresa is compared directly with GIEMP, with no CodigoEmpresa conversion; the
            // join to TRABAJAD keeps only lines whose GILGPT matches a TRAORDEN.
            string sqlCosto = "SELECT COUNT(*) FROM COSGIOC INNER JOIN COSGIOL ON COSGIOL.GIEMP = COSGIOC.GIEMP AND COSGIOL.GICONT = COSGIOC.GICONT " +
                "INNER JOIN TRABAJAD ON TRABAJAD.TRAORDEN = COSGIOL.GILGPT WHERE " +
                // - WHERE EMPRESAS (MANTENIMIENTOS CON EL CODIGO)
                objBBDD.SQL.TratarCadena("COSGIOC.GIEMP", sEmpresa) + 
                " AND " + objBBDD.SQL.TratarFecha("COSGIOC.GIFECH",objDateFecha) +
                " AND " + objBBDD.SQL.NuloFecha("COSGIOC.GIFECC") + 
                " AND ((COSGIOL.GILConce LIKE '%Remuneración%' AND COSGIOL.GILConce LIKE '%Período: " + sPeriodoSql + "%') OR " +
                "(COSGIOL.GILConce LIKE '%Seguridad Social%' AND COSGIOL.GILConce LIKE '%Período: " + sPeriodoSql + "%'))";

            if (objBBDD.ExecuteInt64(sqlCosto) > 0) {
                return true;
            }
            return false;
        }

        public static long NumeroCont(string sEmpresa, System.DateTime objDateFecha, String sPeriodo, BBDD objBBDD) {
            string sPeriodoSql = sPeriodo == null ? null : sPeriodo.Replace("'", "''");
            // Uses the same filter as ExisteCosto but selects the header number; DISTINCT folds
            // the several matching lines of one header into a single row, and the method returns
            // the value ExecuteInt64 reads from the result.
            string sqlCosto = "SELECT DISTINCT COSGIOC.GICONT FROM COSGIOC INNER JOIN COSGIOL ON COSGIOL.GIEMP = COSGIOC.GIEMP AND COSGIOL.GICONT = COSGIOC.GICONT " +
                "INNER JOIN TRABAJAD ON TRABAJAD.TRAORDEN = COSGIOL.GILGPT WHERE " +
                // - WHERE EMPRESAS (MANTENIMIENTOS CON EL CODIGO)
                objBBDD.SQL.TratarCadena("COSGIOC.GIEMP", sEmpresa) + 
                " AND " + objBBDD.SQL.TratarFecha("COSGIOC.GIFECH",objDateFecha) +
                " AND " + objBBDD.SQL.NuloFecha("COSGIOC.GIFECC") + 
                " AND ((COSGIOL.GILConce LIKE '%Remuneración%' AND COSGIOL.GILConce LIKE '%Período: " + sPeriodoSql + "%') OR " +
                "(COSGIOL.GILConce LIKE '%Seguridad Social%' AND COSGIOL.GILConce LIKE '%Período: " + sPeriodoSql + "%'))";

            return objBBDD.ExecuteInt64(sqlCosto);
        }
	}
}
