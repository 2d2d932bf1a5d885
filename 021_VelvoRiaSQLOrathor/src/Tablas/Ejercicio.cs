/*
 * Reads and updates EJERCICI rows, each keyed by company (EmIBCod) and ejercicio code (EjCod) with
 * a range EjFIni to EjFFin and a closing date EjFCie. Methods without a company argument use
 * DatosUserGeneral.Empresa, so they depend on the current user's company. Lookups either put
 * values escaped by EscaparComillas inside quoted literals or let SQL.TratarCadena and TratarFecha
 * build each condition. Construir1 and Construir2 add columns, and GetNroAsiento hands out the
 * next entry number by reading and then writing the EjN_Asi counter.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Objeto que representa a los datos de la clase de Orathor
	/// </summary>
	public class Ejercicio
	{
        /// <summary>
        /// Doubles each single quote so the value can be placed inside a '...' literal. Null comes
        /// back as null and concatenates as empty.
        /// </summary>
        private static string EscaparComillas(string sValor)
        {
            if (sValor == null)
                return null;
            return sValor.Replace("'", "''");
        }

        /// <summary>
        /// Counts rows for the current user's company and the given code; any count above zero
        /// means the ejercicio exists.
        /// </summary>
        public static bool Existe(string sEjercicio, BBDD objBBDD)
        {
            string sConsulta;

            sConsulta = "SELECT COUNT(*) FROM " + "Ejercici" +
                        " WHERE" + objBBDD.SQL.TratarCadena("EmIbCod", DatosUserGeneral.Empresa) + 
                        "AND" + objBBDD.SQL.TratarCadena("EjCod", sEjercicio);
            if (objBBDD.ExecuteInt64(sConsulta) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Takes an explicit company and optional dates. A date equal to DateTime.MinValue adds no
        /// condition. Each date that is given must lie between EjFIni and EjFFin of the same row,
        /// so a hasta later than EjFFin makes the count zero.
        /// </summary>
        public static bool Existe(String sEjercicio, String sEmpresa, DateTime objDateTimeFDesde, DateTime objDateTimeFHasta, BBDD objBBDD)
        {
            String sConsulta;

            sConsulta = "SELECT COUNT(*) FROM Ejercici" +
                        " WHERE" + objBBDD.SQL.TratarCadena("EmIbCod", sEmpresa) + 
                        "AND" + objBBDD.SQL.TratarCadena("EjCod", sEjercicio);
            if (!objDateTimeFDesde.Equals(DateTime.MinValue) && !objDateTimeFHasta.Equals(DateTime.MinValue))
                sConsulta +=  " AND " + objBBDD.SQL.TratarFecha(objDateTimeFDesde) + " BETWEEN EjFIni AND EjFFin" +
                             " AND" + objBBDD.SQL.TratarFecha(objDateTimeFHasta) + " BETWEEN EjFIni AND EjFFin";
            else if (!objDateTimeFDesde.Equals(DateTime.MinValue))
                sConsulta += " AND " + objBBDD.SQL.TratarFecha(objDateTimeFDesde) + " BETWEEN EjFIni AND EjFFin";
            if (!objDateTimeFHasta.Equals(DateTime.MinValue))
                sConsulta += " AND " + objBBDD.SQL.TratarFecha(objDateTimeFHasta) + " BETWEEN EjFIni AND EjFFin";

            if (objBBDD.ExecuteInt64(sConsulta) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Start date for the current user's company; FechaFinal below runs the same query on
        /// EjFFin.
        /// </summary>
        public static DateTime FechaInicio(string sCodigo, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            string sConsulta;

            // Both values are escaped and placed inside quoted literals, unlike Existe, which lets
            // TratarCadena build the conditions.
            sConsulta = "SELECT EjFIni FROM Ejercici WHERE EmIBCod ='" + EscaparComillas(DatosUserGeneral.Empresa) + "' AND EjCod = '" + EscaparComillas(sCodigo) + "'";

            return objBBDD.ExecuteDateTime(sConsulta);
        }

        public static DateTime FechaFinal(string sCodigo, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            string sConsulta;

            sConsulta = "SELECT EjFFin FROM Ejercici WHERE EmIBCod ='" + EscaparComillas(DatosUserGeneral.Empresa) + "' AND EjCod = '" + EscaparComillas(sCodigo) + "'";

            return objBBDD.ExecuteDateTime(sConsulta);
        }

		/// <summary>
		/// Unlike FechaInicio and FechaFinal, the company comes from the caller, so this works for
		/// any company.
		/// </summary>
		public static DateTime FechaCierre(string sEmpresa, string sCodigo, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			string sConsulta;

            sConsulta = "SELECT EjFCie FROM Ejercici WHERE EmIBCod ='" + EscaparComillas(sEmpresa) + "' AND EjCod = '" + EscaparComillas(sCodigo) + "'";

			return objBBDD.ExecuteDateTime(sConsulta);
		}


        /// <summary>
        /// Latest EjFFin among all ejercicios of the current user's company, whatever their codes.
        /// </summary>
        public static DateTime UltimaFechaFinal(BBDD objBBDD)
        {
            string sConsulta;

            sConsulta = "SELECT MAX(EjFFin) FROM Ejercici WHERE EmIBCod ='" + EscaparComillas(DatosUserGeneral.Empresa) + "'";

            return objBBDD.ExecuteDateTime(sConsulta);
        }

        public static DateTime PrimeraFechaEmpresa(BBDD objBBDD)
        {
            string sConsulta;

            // Takes the minimum of the start dates.
            sConsulta = "SELECT MIN(EjFIni) FROM Ejercici WHERE EmIBCod ='" + EscaparComillas(DatosUserGeneral.Empresa) + "'";

            return objBBDD.ExecuteDateTime(sConsulta);
        }

        /// <summary>
        /// Finds the ejercicio whose EjFIni to EjFFin range contains dFecha. BETWEEN includes both
        /// ends, so a date equal to EjFFin still matches that ejercicio.
        /// </summary>
        public static string GetEjercicio(string sCodigoEmpresa, DateTime dFecha, BBDD objBBDD)
        {
            string sSQL;
            string sEjercicio;

            sSQL = "select EjCod from ejercici where EmIBCod = '" + EscaparComillas(sCodigoEmpresa) +
                    "' and " + objBBDD.SQL.TratarFecha(dFecha) + " between EjFIni and EjFFin ";

            sEjercicio = objBBDD.ExecuteString(sSQL);

            return sEjercicio;
        }


        /// <summary>
        /// Same lookup as the overload above, but for the current user's company.
        /// </summary>
        public static string GetEjercicio(DateTime dFecha, BBDD objBBDD)
        {
            string sSQL;
            string sEjercicio;

            sSQL = "select EjCod from ejercici where EmIBCod = '" + EscaparComillas(DatosUserGeneral.Empresa) +
                                        "' and " + objBBDD.SQL.TratarFecha(dFecha) + " between EjFIni and EjFFin ";

            sEjercicio = objBBDD.ExecuteString(sSQL);

            return sEjercicio;
        }

        /// <summary>
        ///      ALTER TABLE EJERCICI ADD CtaEjIRS CHAR(2);
        ///ALTER TABLE EJERCICI ADD CtaEmIRS CHAR(10);
        ///ALTER TABLE EJERCICI ADD CtaEjIRR CHAR(2);
        ///ALTER TABLE EJERCICI ADD CtaEmIRR CHAR(10);
        ///ALTER TABLE EJERCICI ADD CtaIRS CHAR(15);
        ///ALTER TABLE EJERCICI ADD CtaIRR CHAR(15);
        ///
        ///UPDATE EJERCICI SET CtaIRR=null;
        ///UPDATE EJERCICI SET CtaIRS=null;
        ///UPDATE EJERCICI SET CtaEmIRR=null;
        ///UPDATE EJERCICI SET CtaEjIRR=null;
        ///UPDATE EJERCICI SET CtaEmIRS=null;
        ///UPDATE EJERCICI SET CtaEjIRS=null;
        ///
        ///CREATE INDEX IEJERCI8 ON EJERCICI (CtaEmIRR,CtaEjIRR,CtaIRR);
        ///CREATE INDEX IEJERCI9 ON EJERCICI (CtaEmIRS,CtaEjIRS,CtaIRS);
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            // All fourteen statements start empty and are filled by the branch for the detected
            // engine; the Access, Oracle and SQL Server branches build identical text.
            string sSQL1 = "";
            string sSQL2 = "";
            string sSQL3 = "";
            string sSQL4 = "";
            string sSQL5 = "";
            string sSQL6 = "";
            string sSQL7 = "";
            string sSQL8 = "";
            string sSQL9 = "";
            string sSQL10 = "";
            string sSQL11 = "";
            string sSQL12 = "";
            string sSQL13 = "";
            string sSQL14 = "";

            try
            {
                if (objBBDD.IsAccess())
                {
                    sSQL1 = "ALTER TABLE EJERCICI ADD CtaEjIRS CHAR(2)";
                    sSQL2 = "ALTER TABLE EJERCICI ADD CtaEmIRS CHAR(10)";
                    sSQL3 = "ALTER TABLE EJERCICI ADD CtaEjIRR CHAR(2)";
                    sSQL4 = "ALTER TABLE EJERCICI ADD CtaEmIRR CHAR(10)";
                    sSQL5 = "ALTER TABLE EJERCICI ADD CtaIRS CHAR(15)";
                    sSQL6 = "ALTER TABLE EJERCICI ADD CtaIRR CHAR(15)";

                    // These UPDATEs set each new column, in every row, to whatever
                    // objSQL.TratarCadena renders for a null string.
                    sSQL7 = "UPDATE EJERCICI SET CtaIRR=" + objSQL.TratarCadena(null);
                    sSQL8 = "UPDATE EJERCICI SET CtaIRS=" + objSQL.TratarCadena(null);
                    sSQL9 = "UPDATE EJERCICI SET CtaEmIRR=" + objSQL.TratarCadena(null);
                    sSQL10 = "UPDATE EJERCICI SET CtaEjIRR=" + objSQL.TratarCadena(null);
                    sSQL11 = "UPDATE EJERCICI SET CtaEmIRS=" + objSQL.TratarCadena(null);
                    sSQL12 = "UPDATE EJERCICI SET CtaEjIRS=" + objSQL.TratarCadena(null);

                    sSQL13 = "CREATE INDEX IEJERCI8 ON EJERCICI (CtaEmIRR,CtaEjIRR,CtaIRR)";
                    sSQL14 = "CREATE INDEX IEJERCI9 ON EJERCICI (CtaEmIRS,CtaEjIRS,CtaIRS)";
                }
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    sSQL1 = "ALTER TABLE EJERCICI ADD CtaEjIRS CHAR(2)";
                    sSQL2 = "ALTER TABLE EJERCICI ADD CtaEmIRS CHAR(10)";
                    sSQL3 = "ALTER TABLE EJERCICI ADD CtaEjIRR CHAR(2)";
                    sSQL4 = "ALTER TABLE EJERCICI ADD CtaEmIRR CHAR(10)";
                    sSQL5 = "ALTER TABLE EJERCICI ADD CtaIRS CHAR(15)";
                    sSQL6 = "ALTER TABLE EJERCICI ADD CtaIRR CHAR(15)";

                    sSQL7 = "UPDATE EJERCICI SET CtaIRR=" + objSQL.TratarCadena(null);
                    sSQL8 = "UPDATE EJERCICI SET CtaIRS=" + objSQL.TratarCadena(null);
                    sSQL9 = "UPDATE EJERCICI SET CtaEmIRR=" + objSQL.TratarCadena(null);
                    sSQL10 = "UPDATE EJERCICI SET CtaEjIRR=" + objSQL.TratarCadena(null);
                    sSQL11 = "UPDATE EJERCICI SET CtaEmIRS=" + objSQL.TratarCadena(null);
                    sSQL12 = "UPDATE EJERCICI SET CtaEjIRS=" + objSQL.TratarCadena(null);

                    sSQL13 = "CREATE INDEX IEJERCI8 ON EJERCICI (CtaEmIRR,CtaEjIRR,CtaIRR)";
                    sSQL14 = "CREATE INDEX IEJERCI9 ON EJERCICI (CtaEmIRS,CtaEjIRS,CtaIRS)";
                }
                else if (objBBDD.IsSqlServer())
                {
                    sSQL1 = "ALTER TABLE EJERCICI ADD CtaEjIRS CHAR(2)";
                    sSQL2 = "ALTER TABLE EJERCICI ADD CtaEmIRS CHAR(10)";
                    sSQL3 = "ALTER TABLE EJERCICI ADD CtaEjIRR CHAR(2)";
                    sSQL4 = "ALTER TABLE EJERCICI ADD CtaEmIRR CHAR(10)";
                    sSQL5 = "ALTER TABLE EJERCICI ADD CtaIRS CHAR(15)";
                    sSQL6 = "ALTER TABLE EJERCICI ADD CtaIRR CHAR(15)";

                    sSQL7 = "UPDATE EJERCICI SET CtaIRR=" + objSQL.TratarCadena(null);
                    sSQL8 = "UPDATE EJERCICI SET CtaIRS=" + objSQL.TratarCadena(null);
                    sSQL9 = "UPDATE EJERCICI SET CtaEmIRR=" + objSQL.TratarCadena(null);
                    sSQL10 = "UPDATE EJERCICI SET CtaEjIRR=" + objSQL.TratarCadena(null);
                    sSQL11 = "UPDATE EJERCICI SET CtaEmIRS=" + objSQL.TratarCadena(null);
                    sSQL12 = "UPDATE EJERCICI SET CtaEjIRS=" + objSQL.TratarCadena(null);

                    sSQL13 = "CREATE INDEX IEJERCI8 ON EJERCICI (CtaEmIRR,CtaEjIRR,CtaIRR)";
                    sSQL14 = "CREATE INDEX IEJERCI9 ON EJERCICI (CtaEmIRS,CtaEjIRS,CtaIRS)";
                }

                // Order matters. The six ALTERs create the columns that the UPDATEs and both
                // indexes use. The first failing statement jumps to the catch, so later ones do
                // not run, and statements already executed are not undone here.
                objBBDD.ExecuteNonQuery(sSQL1);
                objBBDD.ExecuteNonQuery(sSQL2);
                objBBDD.ExecuteNonQuery(sSQL3);
                objBBDD.ExecuteNonQuery(sSQL4);
                objBBDD.ExecuteNonQuery(sSQL5);
                objBBDD.ExecuteNonQuery(sSQL6);
                objBBDD.ExecuteNonQuery(sSQL7);
                objBBDD.ExecuteNonQuery(sSQL8);
                objBBDD.ExecuteNonQuery(sSQL9);
                objBBDD.ExecuteNonQuery(sSQL10);
                objBBDD.ExecuteNonQuery(sSQL11);
                objBBDD.ExecuteNonQuery(sSQL12);
                objBBDD.ExecuteNonQuery(sSQL13);
                objBBDD.ExecuteNonQuery(sSQL14);

            }
            catch (Exception ex)
            {
                // The error is logged with a table message and rethrown, so the caller still sees
                // it.
                Log.LogException(ex, "Error al modificar la tabla EJERCICI");
                throw ex;
            }
        }

        /// <summary>
        /// ALTER TABLE EJERCICI ADD EJCTARES CHAR(15)
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string[] sSQLs;

            try
            {
                sSQLs = new string[1];
                // Adds EJCTARES as a 15-character column; a failure is logged and rethrown like
                // Construir1.
                sSQLs[0] = "ALTER TABLE EJERCICI ADD EJCTARES CHAR(15)";

                foreach (string sSQL in sSQLs)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla EJERCICI");
                throw ex;
            }
        }

        /// <summary>
        /// Proporciona al asiento correspondiente un número correlativo dentro del ejercicio y empresa
        /// NOTA: Este método solo se puede llamar dentro de una transacción
        /// </summary>
        /// <param name="sEmpresa">Empresa</param>
        /// <param name="sEjercicio">Ejercicio</param>
        /// <returns>El siguiente Nro. de Asiento correlativo</returns>
        public static long GetNroAsiento(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            String sSQL = "";
            long lNasi = 0;

            try
            {
                // Reads the stored counter plus one. Example: EjN_Asi 41 gives 42.
                sSQL = "SELECT EjN_Asi + 1 FROM Ejercici WHERE " + objBBDD.SQL.TratarCadena("EmibCod", sEmpresa) + "AND " + objBBDD.SQL.TratarCadena("EjCod", sEjercicio);

                lNasi = objBBDD.ExecuteInt64(sSQL);

                // Writes the new value back, so the next call would read 42 and return 43. The
                // read and this write are separate statements, and the transaction the summary
                // requires must span both.
                sSQL = "UPDATE Ejercici SET " + objBBDD.SQL.TratarNumero("EjN_Asi", lNasi)
                        + "WHERE " + objBBDD.SQL.TratarCadena("EmibCod", sEmpresa) + "AND " + objBBDD.SQL.TratarCadena("EjCod", sEjercicio);

                // Returns 0 when the UPDATE matched no row for the company and ejercicio, meaning
                // no number was assigned.
                if (objBBDD.ExecuteNonQuery(sSQL) > 0)
                {
                    return (lNasi);
                }
                else
                    return (0);
            }
            catch (Exception ex)
            {
                // The query that was being built or run is added to the log before rethrowing.
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        /// <summary>
        /// Each GetCuenta method reads one account column for an explicit company and ejercicio,
        /// quoting both values with EscaparComillas. CtaIRS is one of the columns Construir1 adds.
        /// </summary>
        public static string GetCuentaIRS(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSQL;
            string sCuenta;

            sSQL = "select CtaIRS from ejercici where EmIBCod = '" + EscaparComillas(sEmpresa) +
                    "' and EjCod = '" + EscaparComillas(sEjercicio) + "'";

              sCuenta = objBBDD.ExecuteString(sSQL);

              return sCuenta;
        }

        /// <summary>
        /// Same lookup on CtaISC.
        /// </summary>
        public static string GetCuentaISC(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSQL;
            string sCuenta;

            sSQL = "select CtaISC from ejercici where EmIBCod = '" + EscaparComillas(sEmpresa) +
                    "' and EjCod = '" + EscaparComillas(sEjercicio) + "'";

            sCuenta = objBBDD.ExecuteString(sSQL);

            return sCuenta;
        }

        /// <summary>
        /// Same lookup on CtaIDSC.
        /// </summary>
        public static string GetCuentaIDSC(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSQL;
            string sCuenta;

            sSQL = "select CtaIDSC from ejercici where EmIBCod = '" + EscaparComillas(sEmpresa) +
                    "' and EjCod = '" + EscaparComillas(sEjercicio) + "'";

            sCuenta = objBBDD.ExecuteString(sSQL);

            return sCuenta;
        }

        /// <summary>
        /// Same lookup on CtaIRR, the other account column Construir1 adds.
        /// </summary>
        public static string GetCuentaIRR(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSQL;
            string sCuenta;

            sSQL = "select CtaIRR from ejercici where EmIBCod = '" + EscaparComillas(sEmpresa) +
                    "' and EjCod = '" + EscaparComillas(sEjercicio) + "'";

            sCuenta = objBBDD.ExecuteString(sSQL);

            return sCuenta;
        }

        /// <summary>
        /// Same lookup on CtaIRC.
        /// </summary>
        public static string GetCuentaIRC(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSQL;
            string sCuenta;

            sSQL = "select CtaIRC from ejercici where EmIBCod = '" + EscaparComillas(sEmpresa) +
                    "' and EjCod = '" + EscaparComillas(sEjercicio) + "'";

            sCuenta = objBBDD.ExecuteString(sSQL);

            return sCuenta;
        }

        /// <summary>
        /// Same lookup on CtaIDRC.
        /// </summary>
        public static string GetCuentaIDRC(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSQL;
            string sCuenta;

            sSQL = "select CtaIDRC from ejercici where EmIBCod = '" + EscaparComillas(sEmpresa) +
                    "' and EjCod = '" + EscaparComillas(sEjercicio) + "'";

            sCuenta = objBBDD.ExecuteString(sSQL);

            return sCuenta;
        }


	}
}
