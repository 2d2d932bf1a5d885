/*
 * Reads and writes the MOVIMIEN movement table through the BBDD wrapper, building each SQL
 * statement as text with its TratarCadena, TratarNumero, TratarFecha and Redondear helpers. The
 * statement and balance queries filter by the company held in DatosUserGeneral.Empresa, while the
 * entry lookups, inserts and export queries take the company as a parameter. Extracto builds an
 * account statement with a running balance that starts from SaldoHasta, and Ejercicio supplies the
 * fiscal-year limits. The Debe, Haber and Saldo overloads sum debits and credits per fiscal year.
 * The three Asientos methods return rows in one shared fixed column layout and classify entries by
 * their movement types; for tax entries they relabel or split the tax-account row using the lines
 * that IvaRep or IvaSop return. Construir adds the MOVEJ347 column and fills it.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;
namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Has only static methods and no fields, so calls share no state here; each one builds its own
    /// SQL and runs it on the BBDD it is given.
    /// </summary>
    public class Movimien
    {
        /// <summary>
        /// Adds the CHAR(2) column MOVEJ347 to MOVIMIEN and sets it to a single space in every
        /// existing row. The statements run in array order because the UPDATE needs the column that
        /// the ALTER creates. If the ALTER fails, for instance because the column already exists,
        /// the loop stops there and the UPDATE is never run. The exception is then logged and
        /// thrown again to the caller.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL objBBDDSql = objBBDD.SQL;
            try
            {
                string[] sSentencia = {
                                          "ALTER TABLE MOVIMIEN ADD MOVEJ347 CHAR(2)",
                                          "UPDATE MOVIMIEN SET MOVEJ347 = ' '"};
				foreach (string sSql in sSentencia)
				{
                    objBBDD.ExecuteNonQuery(sSql);
				} //fin del foreach
            }
			catch (Exception e)
			{
                // The log gets the exception together with a fixed message, and the rethrow after
                // it means the caller still sees the failure.
                Log.LogException(e, new string[] { "Error al modificar o actualizar la tabla Movimien" });
                throw e;
			} //fin del catch
        }//fin del método construir
        /// <summary>
        /// Returns the movements of one account for the company in DatosUserGeneral.Empresa, dated
        /// from objDateTimeFechaDesde to objDateTimeFechaHasta with both ends included by BETWEEN.
        /// The Saldo column comes back filled with a running balance. Saldo is selected as the
        /// constant 0 so that the table already has a column to write into. An empty result is
        /// returned as it is, and the opening-balance query is not run.
        /// </summary>
        public static DataTable Extracto(string sCodigoCuenta, DateTime objDateTimeFechaDesde, DateTime objDateTimeFechaHasta, BBDD objBBDD)
        {
            string sSql;
            DataTable objDataTable;
            decimal dSaldo;
            int iContador;
            // The ORDER BY on date, entry number and movement number fixes the sequence that the
            // running balance follows, so changing it changes every Saldo after the first row.
            sSql = "SELECT MovFAsi, AsiNro, MovNro, MovCon, MovDeb, MovHab, 0 as Saldo, MovTip " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                   "AND"   + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                   "AND MovFAsi BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeFechaDesde) +
                   "AND"                 + objBBDD.SQL.TratarFecha(objDateTimeFechaHasta) +
                   " ORDER BY MovFAsi, AsiNro, MovNro";
            objDataTable = new DataTable();
            objBBDD.CargarDataTable(objDataTable, sSql);
            if (objDataTable.Rows.Count > 0)
            {
                // Opening balance is the balance from the start of the fiscal year of the start
                // date up to the day before it, so the running balance continues from it.
                dSaldo = Movimien.SaldoHasta(sCodigoCuenta, objDateTimeFechaDesde, objBBDD);
                // SaldoHasta sums up to and including objDateTimeFechaDesde, so the movements of
                // that day would be counted twice: once in the opening balance and again as the
                // first rows. This loop takes each of them back out. Example: 100 before the day
                // plus a 30 debit on it gives SaldoHasta 130; subtracting 30 leaves 100, and the
                // first row then shows 130.
                foreach (DataRow objRow in objDataTable.Rows)
                {
                    // Comparing only the Date part ignores any time of day stored in MovFAsi or
                    // passed in.
                    if (Convert.ToDateTime(objRow["MovFAsi"]).Date == objDateTimeFechaDesde.Date)
                        dSaldo -= (objRow["MovDeb"] == DBNull.Value ? 0 : Convert.ToDecimal(objRow["MovDeb"])) - (objRow["MovHab"] == DBNull.Value ? 0 : Convert.ToDecimal(objRow["MovHab"]));
                }
                // Worked case: with an opening balance of 100, a first row with a debit of 50
                // shows 150, and a second row with a credit of 20 shows 130.
                iContador = 0;
                foreach (DataRow objRow in objDataTable.Rows)
                {
                    // The first row starts from the opening balance; each later row adds its debit
                    // minus credit to the previous row's balance, so the rows must stay in the
                    // loaded order. A null debit or credit counts as 0.
                    if (iContador == 0)
                        objRow["Saldo"] = dSaldo + (objRow["MovDeb"] == DBNull.Value ? 0 : Convert.ToDecimal(objRow["MovDeb"])) - (objRow["MovHab"] == DBNull.Value ? 0 : Convert.ToDecimal(objRow["MovHab"]));
                    else
                        objRow["Saldo"] = Convert.ToDecimal(objDataTable.Rows[iContador - 1]["Saldo"]) + 
                            (objRow["MovDeb"] == DBNull.Value ? 0 : Convert.ToDecimal(objRow["MovDeb"])) - (objRow["MovHab"] == DBNull.Value ? 0 : Convert.ToDecimal(objRow["MovHab"]));
                    iContador++;
                }
            }
            return objDataTable;
        }//fin del método Extracto
        /// <summary>
        /// Statement from the given date to the date that Ejercicio.UltimaFechaFinal returns.
        /// Extracto filters by date only and not by AsiEje, so the result can span more than one
        /// fiscal year.
        /// </summary>
        public static DataTable ExtractoDesde(string sCodigoCuenta, DateTime objDateTimeFechaDesde, BBDD objBBDD)
        {
            DateTime objDateTimeFechaHasta;
            objDateTimeFechaHasta = Ejercicio.UltimaFechaFinal(objBBDD);
            return Extracto(sCodigoCuenta, objDateTimeFechaDesde, objDateTimeFechaHasta, objBBDD);
        }//fin del método ExtractoDesde
        /// <summary>
        /// Statement from the first day of the fiscal year that contains objDateTimeFechaHasta up
        /// to that date, so it covers that fiscal year so far.
        /// </summary>
        public static DataTable ExtractoHasta(string sCodigoCuenta, DateTime objDateTimeFechaHasta, BBDD objBBDD)
        {
            DateTime objDateTimeFechaDesde;
            objDateTimeFechaDesde = Ejercicio.FechaInicio(Ejercicio.GetEjercicio(objDateTimeFechaHasta, objBBDD), objBBDD);
            return Extracto(sCodigoCuenta, objDateTimeFechaDesde, objDateTimeFechaHasta, objBBDD);
        }//fin del método ExtractoHasta
        /// <summary>
        /// Sums MovDeb for one account and one fiscal year (AsiEje) of the current company, over
        /// all dates. With no matching rows, SQL SUM yields NULL, and what comes back then depends
        /// on ExecuteDecimal.
        /// </summary>
        public static decimal Debe(string sCodigoCuenta, string sEjercicio, BBDD objBBDD)
        {
            string sSql;            
            sSql = "SELECT SUM(MovDeb) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) + 
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) + 
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio);
            return objBBDD.ExecuteDecimal(sSql);
        }//fin del método Debe
        /// <summary>
        /// Narrows the same sum by dates, using IsNulo to decide which bound is absent. With
        /// neither bound it falls back to the whole-year overload. With only an end date it uses
        /// MovFAsi &lt;= end, with only a start date MovFAsi &gt;= start, and with both it uses
        /// BETWEEN with both ends included. The AsiEje filter stays in every branch, so dates
        /// outside the fiscal year add nothing.
        /// </summary>
        public static decimal Debe(string sCodigoCuenta, string sEjercicio, DateTime objDateTimeFechaDesde, DateTime objDateTimeFechaHasta, BBDD objBBDD)
        {
            string sSql;
            if (objBBDD.IsNulo(objDateTimeFechaDesde, System.Type.GetType("System.DateTime")) && objBBDD.IsNulo(objDateTimeFechaHasta, System.Type.GetType("System.DateTime")))
                return Movimien.Debe(sCodigoCuenta, sEjercicio, objBBDD);
            else if (objBBDD.IsNulo(objDateTimeFechaDesde, System.Type.GetType("System.DateTime")))
                sSql = "SELECT SUM(MovDeb) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio) +
                      "AND MovFAsi <=" + objBBDD.SQL.TratarFecha(objDateTimeFechaHasta);
            else if (objBBDD.IsNulo(objDateTimeFechaHasta, System.Type.GetType("System.DateTime")))
                sSql = "SELECT SUM(MovDeb) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio) +
                      "AND MovFAsi >=" + objBBDD.SQL.TratarFecha(objDateTimeFechaDesde);
            else
                sSql = "SELECT SUM(MovDeb) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio) +
                      "AND MovFAsi BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeFechaDesde) + "AND " + 
                        objBBDD.SQL.TratarFecha(objDateTimeFechaHasta);
            return objBBDD.ExecuteDecimal(sSql);
		}//fin del método Debe
        /// <summary>
        /// Credit counterpart of the first Debe overload: the same filters, summing MovHab.
        /// </summary>
        public static decimal Haber(string sCodigoCuenta, string sEjercicio, BBDD objBBDD)
        {
            string sSql;
            sSql = "SELECT SUM(MovHab) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio);
            return objBBDD.ExecuteDecimal(sSql);
        }//fin del método Haber
        /// <summary>
        /// Picks its date filter with the same four IsNulo cases as the Debe overload. Keep the two
        /// in step, because Saldo subtracts one from the other, and mismatched filters would
        /// produce a balance taken over two different ranges.
        /// </summary>
        public static decimal Haber(string sCodigoCuenta, string sEjercicio, DateTime objDateTimeFechaDesde, DateTime objDateTimeFechaHasta, BBDD objBBDD)
        {
            string sSql;
            if (objBBDD.IsNulo(objDateTimeFechaDesde, System.Type.GetType("System.DateTime")) && objBBDD.IsNulo(objDateTimeFechaHasta, System.Type.GetType("System.DateTime")))
                return Movimien.Haber(sCodigoCuenta, sEjercicio, objBBDD);
            else if (objBBDD.IsNulo(objDateTimeFechaDesde, System.Type.GetType("System.DateTime")))
                sSql = "SELECT SUM(MovHab) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio) +
                      "AND MovFAsi <=" + objBBDD.SQL.TratarFecha(objDateTimeFechaHasta);
            else if (objBBDD.IsNulo(objDateTimeFechaHasta, System.Type.GetType("System.DateTime")))
                sSql = "SELECT SUM(MovHab) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio) +
                      "AND MovFAsi >=" + objBBDD.SQL.TratarFecha(objDateTimeFechaDesde);
            else
                sSql = "SELECT SUM(MovHab) " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                      "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                      "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio) +
                      "AND MovFAsi BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeFechaDesde) + "AND" +
                        objBBDD.SQL.TratarFecha(objDateTimeFechaHasta);
            return objBBDD.ExecuteDecimal(sSql);
        }//fin del método Haber
        /// <summary>
        /// Debit minus credit for the whole fiscal year, computed from two separate queries.
        /// Math.Round on a decimal with two places rounds half to even, so 10.125 becomes 10.12 and
        /// 10.135 becomes 10.14.
        /// </summary>
        public static decimal Saldo(string sCodigoCuenta, string sEjercicio, BBDD objBBDD)
        {
            return Math.Round(Debe(sCodigoCuenta, sEjercicio, objBBDD) - Haber(sCodigoCuenta, sEjercicio, objBBDD), 2);
        }//fin del método Saldo
        /// <summary>
        /// The same balance limited by the optional dates; a positive result means debits exceed
        /// credits. Example: debits of 1250.50 and credits of 300.25 give 950.25.
        /// </summary>
        public static decimal Saldo(string sCodigoCuenta, string sEjercicio, DateTime objDateTimeFechaDesde, DateTime objDateTimeFechaHasta, BBDD objBBDD)
        {
            return Math.Round(Debe(sCodigoCuenta, sEjercicio, objDateTimeFechaDesde, objDateTimeFechaHasta, objBBDD) -
                Haber(sCodigoCuenta, sEjercicio, objDateTimeFechaDesde, objDateTimeFechaHasta, objBBDD), 2);
        }//fin del método Saldo
        /// <summary>
        /// Balance of debits minus credits from the start of the fiscal year that contains
        /// objDateTimeFechaHasta up to and including that date. It is computed and rounded to two
        /// decimals in SQL, in a single query. Unlike Saldo it filters by date only, not by AsiEje.
        /// Extracto relies on the end date being included when it corrects its opening balance.
        /// </summary>
        public static decimal SaldoHasta(string sCodigoCuenta, DateTime objDateTimeFechaHasta, BBDD objBBDD)
		{
            DateTime objDateTimeFechaDesde;
            string sSql;
            objDateTimeFechaDesde = Ejercicio.FechaInicio(Ejercicio.GetEjercicio(objDateTimeFechaHasta, objBBDD), objBBDD);
            // SUM skips NULL amounts. If one of the two sums has no non-null values at all, that
            // sum is NULL and so is the whole difference.
            sSql = "SELECT" + objBBDD.SQL.Redondear("(SUM(MovDeb)-SUM(MovHab))", 2) +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                   "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                   "AND MovFAsi BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeFechaDesde) +
                   "AND" + objBBDD.SQL.TratarFecha(objDateTimeFechaHasta);
            return objBBDD.ExecuteDecimal(sSql);
        }//fin del método SaldoHasta
        /// <summary>
        /// Balance from objDateTimeFechaDesde, inclusive, to the date that
        /// Ejercicio.UltimaFechaFinal returns. There is no fiscal-year filter, so it can add up
        /// movements from several years.
        /// </summary>
        public static decimal SaldoDesde(string sCodigoCuenta, DateTime objDateTimeFechaDesde, BBDD objBBDD)
		{
            DateTime objDateTimeFechaHasta;
            string sSql;
            objDateTimeFechaHasta = Ejercicio.UltimaFechaFinal(objBBDD);
            sSql = "SELECT" + objBBDD.SQL.Redondear("(SUM(MovDeb)-SUM(MovHab))", 2) +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", DatosUserGeneral.Empresa) +
                   "AND" + objBBDD.SQL.TratarCadena("MovCtaC", sCodigoCuenta) +
                   "AND MovFAsi BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeFechaDesde) +
                   "AND" + objBBDD.SQL.TratarFecha(objDateTimeFechaHasta);
            return objBBDD.ExecuteDecimal(sSql);
        }//fin del método SaldoDesde
        /// <summary>
        /// Loads the movement number, account, credit and debit of one entry. The entry is
        /// identified by the company, fiscal year and entry number passed in, not by the session
        /// company. No ORDER BY is given, so callers should not rely on the row order.
        /// </summary>
        public static DataTable Movimientos(string sEmpresa, string sEjercicio, long iNroAsi, BBDD objBBDD)
        {
            DataTable objDataTable;
            string sSql;
            objDataTable = new DataTable();
            sSql = "SELECT MovNro, MovCtaC, MovHab, MovDeb " +
                   "FROM Movimien " +
                   "WHERE" + objBBDD.SQL.TratarCadena("AsiEmp", sEmpresa) +
                   "AND" + objBBDD.SQL.TratarCadena("AsiEje", sEjercicio) +
                   "AND " + objBBDD.SQL.TratarNumero("AsiNro", iNroAsi);
            objBBDD.CargarDataTable(objDataTable, sSql);
            return objDataTable;
        }//fin del método Movimientos
        /// <summary>
        /// Counts the movement rows of one entry; 0 means the entry has none. It runs on the BBDD
        /// passed as objTransaccion, the same object the insert methods below take.
        /// </summary>
        public static Int64 AsientoCFactura(string sEmpresa, string sEjercicio, long iNroAsi, BBDD objTransaccion)
        {
            string sSql;
            sSql = "SELECT COUNT(*) FROM Movimien" +
                " WHERE" + objTransaccion.SQL.TratarCadena("ASIEMP", sEmpresa) +
                " AND " + objTransaccion.SQL.TratarCadena("ASIEJE", sEjercicio) +
                " AND " + objTransaccion.SQL.TratarNumero("ASINRO", iNroAsi);
            return objTransaccion.ExecuteInt64(sSql);
        }//fin del método AsientoCFactura
        /// <summary>
        /// Inserts one movement row and returns true when the database reports at least one row
        /// affected. AsiEmp and MovEmp both get sEmp, and AsiEje and MovEje both get sEje. The
        /// parameters come as dMovHab then dMovDeb, following the column order MovHab, MovDeb, so
        /// swapping them at a call site swaps credit and debit.
        /// </summary>
        public static bool InsertCompRet(string sEmp, string sEje, Int64 iNroAsi, Int64 iNroMov, string sMovCta, decimal dMovHab, decimal dMovDeb, DateTime dAsiFec, string sConcepto, BBDD objTransaccion)
        {
            string sSql;
                       
            // Fixed values: MovDoc is '-', while MovTip and the three MovLI columns are a single
            // space. MovFPun, MovFVal, MovFBan and MovFePRet all get the date 01/01/0001 through
            // TO_DATE; only MovFAsi takes dAsiFec. The two amounts are placed inside single quotes
            // around the TratarNumero text.
            sSql = "INSERT INTO MOVIMIEN (AsiEmp, AsiEje, AsiNro, MovNro, MovEmp, MovEje, MovCtaC, " +
                "MovHab, MovDeb, MovDoc, MovCon, MovTip, MovFPun, MovFVal, MovFBan, MovFAsi, MovFePRet, MovLIPer, MovLIEje, MovLITip) " +
                "VALUES ( " +
                objTransaccion.SQL.TratarCadena(sEmp) + ", " +
                objTransaccion.SQL.TratarCadena(sEje) + ", " +
                objTransaccion.SQL.TratarNumero(iNroAsi) + ", " +
                objTransaccion.SQL.TratarNumero(iNroMov) + ", " +
                objTransaccion.SQL.TratarCadena(sEmp) + ", " +
                objTransaccion.SQL.TratarCadena(sEje) + ", " +
                objTransaccion.SQL.TratarCadena(sMovCta) + ", '" +
                objTransaccion.SQL.TratarNumero(dMovHab) + "', '" +
                objTransaccion.SQL.TratarNumero(dMovDeb) + "', '-', " +
                objTransaccion.SQL.TratarCadena(sConcepto) + 
                ",' ', TO_DATE('01/01/0001', 'DD/MM/YYYY'), TO_DATE('01/01/0001', 'DD/MM/YYYY'), TO_DATE('01/01/0001', 'DD/MM/YYYY'), " +
                objTransaccion.SQL.TratarFecha(dAsiFec) +
                ", TO_DATE('01/01/0001', 'DD/MM/YYYY'), ' ', ' ', ' ' )";
            return (objTransaccion.ExecuteNonQuery(sSql) > 0) ? true : false;
        }//fin del método InsertCompRet
        /// <summary>
        /// Copies every movement of the origin entry into the destination entry with one INSERT ...
        /// SELECT. The copy keeps MovNro, the account, amounts, document, concept, type and every
        /// date. It replaces the entry key and MovEmp/MovEje with the destination values and resets
        /// MovLIPer, MovLIEje and MovLITip to a space. It returns false when the origin entry has
        /// no movements, since no row is inserted then.
        /// </summary>
        public static bool InsertFromSelect(string sEmpDest, string sEjeDest, long iNroAsiDest, string sEmpOrig, string sEjeOrig, long iNroAsiOrig, BBDD objTransaccion)
        {
            string sSql;            
            sSql = "INSERT INTO MOVIMIEN (AsiEmp, AsiEje, AsiNro, MovNro, MovEmp, MovEje, MovCtaC, " +
                "MovHab, MovDeb, MovDoc, MovCon, MovTip, MovFPun, MovFVal, MovFBan, MovFAsi, MovFePRet, MovLIPer, MovLIEje, MovLITip) " +
                "SELECT " + 
                objTransaccion.SQL.TratarCadena(sEmpDest) + ", " +
                objTransaccion.SQL.TratarCadena(sEjeDest) + ", " +
                objTransaccion.SQL.TratarNumero(iNroAsiDest) + ", MovNro, " +
                objTransaccion.SQL.TratarCadena(sEmpDest) + ", " +
                objTransaccion.SQL.TratarCadena(sEjeDest) + ", MovCtaC, MovHab, MovDeb, MovDoc, " +
                "MovCon, MovTip, MovFPun, MovFVal, MovFBan, MovFAsi, MovFePRet, ' ', ' ', ' ' " + 
                "FROM MOVIMIEN WHERE " +
                objTransaccion.SQL.TratarCadena("AsiEmp", sEmpOrig) + " AND " +
                objTransaccion.SQL.TratarCadena("AsiEje", sEjeOrig) + " AND " +
                objTransaccion.SQL.TratarNumero("AsiNro", iNroAsiOrig);
            return (objTransaccion.ExecuteNonQuery(sSql) > 0) ? true : false;            
        }//fin del método InsertFromSelect
        /// <summary>
        /// Returns the MovCtaC account of the one movement addressed by company, fiscal year, entry
        /// number and movement number.
        /// </summary>
        public static string CuentaDeMovimiento(string sEmpresa, string sEjercicio, Int64 iNroAsi, Int64 iMovNro, BBDD objBBDD)
        {
            string sSql;
            sSql = "SELECT movctac FROM movimien WHERE " +
               objBBDD.SQL.TratarCadena("ASIEMP", sEmpresa) + "AND " +
               objBBDD.SQL.TratarCadena("ASIEJE", sEjercicio) + "AND " +
               objBBDD.SQL.TratarNumero("ASINRO", iNroAsi) + "AND " +
               objBBDD.SQL.TratarNumero("MOVNRO", iMovNro);
            return objBBDD.ExecuteString(sSql);
        }//fin del método CuentaDeMovimiento
        /// <summary>
        /// Exports the movements of one company and fiscal year whose entry has no movement of the
        /// types S, PS, R, PR, RV, XV, SV or ZV, in the shared export layout. Afterwards, every row
        /// of an entry that has at least one row on one of the four accounts from Ejercicio
        /// (GetCuentaIRC, GetCuentaIDRC, GetCuentaISC, GetCuentaIDSC) gets Tipo 'C'. Other rows
        /// keep their MovTip.
        /// </summary>
        public static DataTable AsientosSinIva(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSql;
            DataTable objDataTable;
            string sIRC;
            string sIDRC;
            string sISC;
            string sIDSC;
            string sStr;
            DataView objDataView;
            DataRowView[] rowFound;
            // Column derivations: the date becomes a YYYYMMDD string, the account is trimmed and
            // cut to 12 characters, the concept to 25 and the document to 10. PtaDebe and PtaHaber
            // are the amounts multiplied by 166.386 and rounded to whole units, while EuroDebe and
            // EuroHaber carry the stored amounts. Example: MovDeb 100.00 gives PtaDebe 16639.
            // Every other column is a constant placeholder.
            sSql = "SELECT MOV1.MovTip Tipo, MOV1.MovNro Numero, MOV1.AsiNro  Asien, to_char(MOV1.MovFAsi,'YYYYMMDD') Fecha, SubStr(Trim(MOV1.MovCtaC),1,12) SubCta, '' Contra, Round((MOV1.MovDeb * 166.386),0) PtaDebe, SubStr(Trim(MOV1.MovCon),1,25) Concepto, Round((MOV1.MovHab * 166.386),0) PtaHaber, '0' Factura, 0 Baseimpo, " +
                "0 IVA, 0 Recequiv, SubStr(Trim(MOV1.MovDoc),1,10) Documento, '' Departa, '' Clave, '' Estado, 0 Ncasado, 0 Tcasado, 0 Trans, 0 Cambio, 0 DebeME, 0 HaberME, '' Auxiliar, '' Serie, " +
                "'' Sucursal, '' CodDivisa, 0 ImpAuxME, '' MonedaUso, MOV1.MovDeb EuroDebe, MOV1.MovHab EuroHaber, 0 BaseEuro, 'F' NoConv, '' NumeroInv, '' Serie_RT, 0 Factu_RT, 0 BaseImp_RT, 0 BaseImp_RF, 'F' Rectifica, '' Fecha_RT, 'E' NIC, " +
                "'F' Libre1, 0 Libre2, 'F' IINterrump, '' SegActiv, '' SegGeog, 'F' Libre3, '' Fecha_OP " +
                "FROM MOVIMIEN MOV1 WHERE " +                
                objBBDD.SQL.TratarCadena("MOV1.ASIEMP", sEmpresa) + " AND " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEJE", sEjercicio) +
                " AND NOT EXISTS (SELECT 'X' FROM MOVIMIEN MOV2 WHERE MOV2.ASIEMP = MOV1.ASIEMP AND MOV2.ASIEJE = MOV1.ASIEJE AND MOV2.ASINRO = MOV1.ASINRO " +
                "AND MOV2.MOVTIP IN ('S','PS','R','PR','RV','XV','SV','ZV')) ORDER BY MOV1.ASINRO, MOV1.MOVNRO";
            objDataTable = new DataTable();
            objBBDD.CargarDataTable(objDataTable, sSql);
            if (objDataTable.Rows.Count > 0)
            {
                sIRC = Ejercicio.GetCuentaIRC(sEmpresa, sEjercicio, objBBDD);
                sIDRC = Ejercicio.GetCuentaIDRC(sEmpresa, sEjercicio, objBBDD);
                sISC = Ejercicio.GetCuentaISC(sEmpresa, sEjercicio, objBBDD);
                sIDSC = Ejercicio.GetCuentaIDSC(sEmpresa, sEjercicio, objBBDD);
                // The filter compares SubCta, already trimmed and cut to 12 characters, with the
                // accounts exactly as Ejercicio returns them. An account with extra spaces or more
                // than 12 characters therefore never matches.
                sStr = "SubCta='" + sIRC + "' or SubCta='" + sIDRC + "' or SubCta='" +
                    sISC + "' or SubCta='" + sIDSC + "'";
                // The view holds only the rows on those accounts, sorted by Asien so that FindRows
                // can look them up by entry number.
                objDataView = new DataView(objDataTable, sStr, "Asien", DataViewRowState.CurrentRows);
                rowFound = null;
                foreach (DataRow objRow in objDataTable.Rows)
                {
                    // Example: entry 15 has three rows and one of them is on the IRC account.
                    // FindRows returns that row for each of the three rows of entry 15, so all
                    // three become 'C'.
                    rowFound = objDataView.FindRows(objRow["Asien"].ToString());
                    if (rowFound.Length > 0)
                        objRow["Tipo"] = "C";
                }//fin del foreach
            }//fin de if
            return objDataTable;
        }//fin del método AsientosSinIva
        /// <summary>
        /// Exports the movements of every entry that has at least one R, PR, RV or XV movement.
        /// Each such entry's tax-account row is fitted to the lines that IvaRep.IvasDeAsiento
        /// returns for it. Only entries with exactly one such movement and none of type S, PS, SV
        /// or ZV are adjusted; rows of the other entries get Tipo 'I'. The adjusted row either
        /// takes the single line's data in place or is replaced by one row per line, and the
        /// returned table has all changes accepted.
        /// </summary>
        public static DataTable AsientosIvaRepercutido(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSql;
            DataTable objDataTable;
            string sSqlIVA;
            DataTable objDataTable1;
            string sIRC;
            string sIDRC;
            DataTable objWorkTable;
            string sConcepto;
            string sCuenta;
            Int64 iNroIva;
            Int64 iNroAsi;
            string sAsienAux;
            decimal dImporte;
            decimal dImporteDist;
            bool bAsi;
            DataTable objDataTable2;            
            DataView objDataView;
            DataRowView[] rowFind;
            DataRow[] rowFind1;
            int iLenCta;
            Int64 iNumReg;
            Int64 iReg;
            int iLenIva;
            DataRow rowNew;
            // Lists the entries that also have an S, PS, SV or ZV movement; the loop below uses it
            // to leave such mixed entries unadjusted.
            sSql = "SELECT distinct MOV1.AsiNro Asien FROM MOVIMIEN MOV1 WHERE " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEMP", sEmpresa) + " AND " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEJE", sEjercicio) +
                " AND MOV1.MOVTIP IN ('S','PS','SV','ZV') ORDER BY MOV1.ASINRO";
            objDataTable = new DataTable();
            objBBDD.CargarDataTable(objDataTable, sSql);
            // Same layout as in AsientosSinIva, now for all rows of entries with an R-type
            // movement. The ORDER BY keeps each entry's rows together, which the per-entry state
            // in the loop depends on.
            sSqlIVA = "SELECT MOV1.MovTip Tipo, MOV1.MovNro Numero, MOV1.AsiNro Asien, to_char(MOV1.MovFAsi,'YYYYMMDD') Fecha, SubStr(Trim(MOV1.MovCtaC),1,12) SubCta, '' Contra, Round((MOV1.MovDeb * 166.386),0) PtaDebe, SubStr(Trim(MOV1.MovCon),1,25) Concepto, Round((MOV1.MovHab * 166.386),0) PtaHaber, '0' Factura, 0 Baseimpo, " +
                "0 IVA, 0 Recequiv, SubStr(Trim(MOV1.MovDoc),1,10) Documento, '' Departa, '' Clave, '' Estado, 0 Ncasado, 0 Tcasado, 0 Trans, 0 Cambio, 0 DebeME, 0 HaberME, '' Auxiliar, '' Serie, " +
                "'' Sucursal, '' CodDivisa, 0 ImpAuxME, '' MonedaUso, MOV1.MovDeb EuroDebe, MOV1.MovHab EuroHaber, 0 BaseEuro, 'F' NoConv, '' NumeroInv, '' Serie_RT, 0 Factu_RT, 0 BaseImp_RT, 0 BaseImp_RF, 'F' Rectifica, '' Fecha_RT, 'E' NIC, " +
                "'F' Libre1, 0 Libre2, 'F' IINterrump, '' SegActiv, '' SegGeog, 'F' Libre3, '' Fecha_OP " +
                "FROM MOVIMIEN MOV1 WHERE " +                
                objBBDD.SQL.TratarCadena("MOV1.ASIEMP", sEmpresa) + " AND " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEJE", sEjercicio) +
                " AND EXISTS (SELECT 'X' FROM MOVIMIEN MOV2 WHERE MOV2.ASIEMP = MOV1.ASIEMP AND MOV2.ASIEJE = MOV1.ASIEJE AND MOV2.ASINRO = MOV1.ASINRO " +
                "AND MOV2.MOVTIP IN ('R','PR','RV','XV')) ORDER BY MOV1.ASINRO, MOV1.MOVNRO";            
            objDataTable1 = new DataTable();
            objBBDD.CargarDataTable(objDataTable1, sSqlIVA);
            if (objDataTable1.Rows.Count > 0)
            {
                sIRC = Ejercicio.GetCuentaIRC(sEmpresa, sEjercicio, objBBDD);
                sIDRC = Ejercicio.GetCuentaIDRC(sEmpresa, sEjercicio, objBBDD);
                objWorkTable = new DataTable();
                sConcepto = "";
                sCuenta = "";
                iNroIva = 0;
                iNroAsi = 0;
                sAsienAux = "0";
                dImporte = 0;
                dImporteDist = 0;
                bAsi = false;
                // Clone copies only the schema. The split rows are collected here and merged after
                // the loop, so the table being enumerated gets no new rows while the loop runs.
                objDataTable2 = objDataTable1.Clone();
                // View of just the R, PR, RV and XV rows, sorted by Asien so they can be looked up
                // by entry number.
                objDataView = new DataView(objDataTable1, "Tipo='R' or Tipo='PR' or Tipo='RV' or Tipo='XV'", "Asien", DataViewRowState.CurrentRows);
                rowFind = null;                
                foreach (DataRow objRow in objDataTable1.Rows)
                {                    
                    // rowFind and bAsi are worked out once, on the first row of each entry, and
                    // reused for the rest of that entry's rows.
                    if (!(objRow["Asien"].ToString().Trim().Equals(sAsienAux)))
                    {
                        bAsi = false;
                        rowFind = objDataView.FindRows(objRow["Asien"].ToString());
                        sAsienAux = objRow["Asien"].ToString().Trim();
                        if (rowFind.Length == 1)
                        {
                            // A match in the list of S-type entries sets bAsi, which marks the
                            // entry to be left alone.
                            rowFind1 = objDataTable.Select("Asien = " + sAsienAux);
                            if (rowFind1.Length > 0)
                                bAsi = true;
                        }
                    }//fin del if
                    // Rows of entries where the view does not find exactly one R-type row, or that
                    // also have an S-type movement, take the else branch and get Tipo 'I'.
                    if (rowFind.Length == 1 && bAsi == false)
                    {
                        // Only the row on the IRC or IDRC account is changed; the other rows of a
                        // qualifying entry keep their values and their Tipo. The R-type row's
                        // MovNro and entry number select the lines, and its account becomes the
                        // Contra of the adjusted rows.
                        if (objRow["SubCta"].ToString().Equals(sIRC) || objRow["SubCta"].ToString().Equals(sIDRC))
                        {
                            sConcepto = objRow["SubCta"].ToString();
                            iNroIva = Convert.ToInt64(rowFind[0]["Numero"]);
                            iNroAsi = Convert.ToInt64(rowFind[0]["Asien"]);
                            objWorkTable = IvaRep.IvasDeAsiento(sEmpresa, sEjercicio, iNroAsi, iNroIva, objBBDD);
                            if (objWorkTable.Rows.Count > 0)
                            {
                                sCuenta = rowFind[0]["SubCta"].ToString();
                                // With one line the row is changed in place. When the account is
                                // longer than the trimmed IVASPOR value, its trailing characters,
                                // as many as that value has, are replaced by it. Example: account
                                // 47700000 with IVASPOR 16 keeps 477000 and becomes 47700016.
                                if (objWorkTable.Rows.Count == 1)
                                {
                                    iLenCta = objWorkTable.Rows[0]["IVASPOR"].ToString().Trim().Length;
                                    if (objRow["SubCta"].ToString().Trim().Length > iLenCta)
                                        objRow["SubCta"] = sConcepto.Substring(0, objRow["SubCta"].ToString().Trim().Length - iLenCta) + objWorkTable.Rows[0]["IVASPOR"].ToString().Trim();
                                    objRow["Contra"] = sCuenta;
                                    objRow["Factura"] = objWorkTable.Rows[0]["FRNRO"].ToString();
                                    // Baseimpo takes the line's IRBASE times 166.386, rounded to
                                    // whole units, and BaseEuro takes the unconverted IRBASE.
                                    objRow["Baseimpo"] = Math.Round(Convert.ToDecimal(objWorkTable.Rows[0]["IRBASE"]) * Convert.ToDecimal(166.386), 0);
                                    objRow["IVA"] = objWorkTable.Rows[0]["IVASPOR"];
                                    objRow["BaseEuro"] = Convert.ToDecimal(objWorkTable.Rows[0]["IRBASE"]);                                    
                                }
                                else
                                {
                                    // With several lines the row is split: each line becomes a new
                                    // row that carries its IRIVA amount as the credit, and the
                                    // original row is deleted. dImporte keeps the original
                                    // PtaHaber so that any rounding difference can be put back on
                                    // the last new row.
                                    dImporte = Convert.ToDecimal(objRow["PtaHaber"]);
                                    iNumReg = objWorkTable.Rows.Count;
                                    iReg = 0;
                                    foreach (DataRow row1 in objWorkTable.Rows)
                                    {
                                        iLenIva = row1["IVASPOR"].ToString().Trim().Length;
                                        iReg++;
                                        rowNew = objDataTable2.NewRow();
                                        rowNew["Tipo"] = "";
                                        rowNew["Numero"] = objRow["Numero"];
                                        rowNew["Asien"] = objRow["Asien"];
                                        rowNew["Fecha"] = objRow["Fecha"];
                                        // Each new row's account is built as in the single-line
                                        // case, with this line's IVASPOR as the new tail.
                                        rowNew["SubCta"] = sConcepto.Substring(0, objRow["SubCta"].ToString().Trim().Length - iLenIva) + row1["IVASPOR"].ToString().Trim();
                                        rowNew["Contra"] = sCuenta;
                                        rowNew["PtaDebe"] = 0;
                                        rowNew["Concepto"] = objRow["Concepto"];
                                        rowNew["PtaHaber"] = Math.Round(Convert.ToDecimal(row1["IRIVA"]) * Convert.ToDecimal(166.386), 0);
                                        dImporteDist += Math.Round(Convert.ToDecimal(row1["IRIVA"]) * Convert.ToDecimal(166.386), 0);
                                        rowNew["Factura"] = row1["FRNRO"].ToString();
                                        rowNew["Baseimpo"] = Math.Round(Convert.ToDecimal(row1["IRBASE"]) * Convert.ToDecimal(166.386), 0);
                                        rowNew["IVA"] = row1["IVASPOR"];
                                        rowNew["Recequiv"] = 0;
                                        rowNew["Documento"] = objRow["Documento"];
                                        rowNew["Departa"] = "";
                                        rowNew["Clave"] = "";
                                        rowNew["Estado"] = "";
                                        rowNew["Ncasado"] = 0;
                                        rowNew["Tcasado"] = 0;
                                        rowNew["Trans"] = 0;
                                        rowNew["Cambio"] = 0;
                                        rowNew["DebeME"] = 0;
                                        rowNew["HaberME"] = 0;
                                        rowNew["Auxiliar"] = "";
                                        rowNew["Serie"] = "";
                                        rowNew["Sucursal"] = "";
                                        rowNew["CodDivisa"] = "";
                                        rowNew["ImpAuxME"] = 0;
                                        rowNew["MonedaUso"] = "";
                                        rowNew["EuroDebe"] = 0;
                                        rowNew["EuroHaber"] = row1["IRIVA"];
                                        rowNew["BaseEuro"] = Convert.ToDecimal(row1["IRBASE"]);
                                        rowNew["NoConv"] = "F";
                                        rowNew["NumeroInv"] = "";
                                        rowNew["Serie_RT"] = "";
                                        rowNew["Factu_RT"] = 0;
                                        rowNew["BaseImp_RT"] = 0;
                                        rowNew["BaseImp_RF"] = 0;
                                        rowNew["Rectifica"] = "F";
                                        rowNew["Fecha_RT"] = "";
                                        rowNew["NIC"] = "E";
                                        rowNew["Libre1"] = "F";
                                        rowNew["Libre2"] = 0;
                                        rowNew["IINterrump"] = "F";
                                        rowNew["SegActiv"] = "";
                                        rowNew["SegGeog"] = "";
                                        rowNew["Libre3"] = "F";
                                        rowNew["Fecha_OP"] = "";
                                        // On the last line the rounding gap is added, so the new
                                        // rows' PtaHaber values add up exactly to the original.
                                        // Example: an original of 1000 and three lines that each
                                        // round to 333 give 999, so the last row becomes 334.
                                        if (iReg == iNumReg && dImporte != dImporteDist) 
                                            rowNew["PtaHaber"] = Convert.ToDecimal(rowNew["PtaHaber"]) + (dImporte - dImporteDist);      
                                        objDataTable2.Rows.Add(rowNew);
                                    }//fin del foreach
                                    // The original row is removed for good once AcceptChanges runs
                                    // after the loop.
                                    objRow.Delete();                                    
                                }//fin del else                                
                                // Reset here because dImporteDist grows with += and must start
                                // from zero for the next split.
                                dImporte = 0;
                                dImporteDist = 0;
                            }//fin del if
                        }//fin del if
                    }
                    else
                        objRow["Tipo"] = "I";
                }//fin del foreach
                // The schemas match because objDataTable2 is a clone, so MissingSchemaAction.Error
                // does not trigger. AcceptChanges then drops the deleted originals and marks every
                // row unchanged.
                objDataTable1.Merge(objDataTable2, true, MissingSchemaAction.Error);
                objDataTable1.AcceptChanges();
            }//fin del if
            return objDataTable1;
        }//fin del método AsientosIvaRepercutido
        /// <summary>
        /// Mirror of AsientosIvaRepercutido for the other side. It exports entries with an S, PS,
        /// SV or ZV movement, leaves entries that also have an R, PR, RV or XV movement unadjusted,
        /// and matches the ISC and IDSC accounts. It takes its lines from IvaSop.IvasDeAsiento
        /// through the FSNRO, ISBASE and ISIVA columns and splits amounts on the debit side.
        /// </summary>
        public static DataTable AsientosIvaSoportado(string sEmpresa, string sEjercicio, BBDD objBBDD)
        {
            string sSql;
            DataTable objDataTable;
            string sSqlIVA;
            DataTable objDataTable1;
            string sISC;
            string sIDSC;
            DataTable objWorkTable;
            string sConcepto;
            string sCuenta;
            Int64 iNroIva;
            Int64 iNroAsi;
            string sAsienAux;
            decimal dImporte;
            decimal dImporteDist;
            bool bAsi;
            DataTable objDataTable2;
            DataView objDataView;
            DataRowView[] rowFind;
            DataRow[] rowFind1;
            int iLenCta;
            Int64 iNumReg;
            Int64 iReg;
            int iLenIva;
            DataRow rowNew;
            // Lists the entries that also carry an R-type movement; these count as mixed and are
            // not adjusted.
            sSql = "SELECT distinct MOV1.AsiNro Asien FROM MOVIMIEN MOV1 WHERE " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEMP", sEmpresa) + " AND " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEJE", sEjercicio) +
                " AND MOV1.MOVTIP IN ('R','PR','RV','XV') ORDER BY MOV1.ASINRO";
            objDataTable = new DataTable();
            objBBDD.CargarDataTable(objDataTable, sSql);
            // Selects all rows of entries with an S-type movement, ordered by entry and then
            // movement so that each entry's rows arrive together.
            sSqlIVA = "SELECT MOV1.MovTip Tipo, MOV1.MovNro Numero, MOV1.AsiNro  Asien, to_char(MOV1.MovFAsi,'YYYYMMDD') Fecha, SubStr(Trim(MOV1.MovCtaC),1,12) SubCta, '' Contra, Round(MOV1.MovDeb * 166.386,0) PtaDebe, SubStr(Trim(MOV1.MovCon),1,25) Concepto, Round(MOV1.MovHab * 166.386,0) PtaHaber, " +
                "'0' Factura, 0 Baseimpo, 0 IVA, 0 Recequiv, SubStr(Trim(MOV1.MovDoc),1,10) Documento, '' Departa, '' Clave, '' Estado, 0 Ncasado, 0 Tcasado, 0 Trans, 0 Cambio, 0 DebeME, 0 HaberME, '' Auxiliar, '' Serie, '' Sucursal, '' CodDivisa, 0 ImpAuxME, " +
                "'' MonedaUso, MOV1.MovDeb EuroDebe, MOV1.MovHab EuroHaber, 0 BaseEuro, 'F' NoConv, '' NumeroInv, '' Serie_RT, 0 Factu_RT, 0 BaseImp_RT, 0 BaseImp_RF, 'F' Rectifica, '' Fecha_RT, 'E' NIC, 'F' Libre1, 0 Libre2, 'F' IINterrump, '' SegActiv, " +
                "'' SegGeog, 'F' Libre3, '' Fecha_OP FROM MOVIMIEN MOV1 WHERE " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEMP", sEmpresa) + " AND " +
                objBBDD.SQL.TratarCadena("MOV1.ASIEJE", sEjercicio) +
                " AND EXISTS (SELECT 'X' FROM MOVIMIEN MOV2 WHERE MOV2.ASIEMP = MOV1.ASIEMP AND MOV2.ASIEJE = MOV1.ASIEJE AND MOV2.ASINRO = MOV1.ASINRO " +
                "AND MOV2.MOVTIP IN ('S','PS','SV','ZV')) ORDER BY MOV1.ASINRO, MOV1.MOVNRO";
            objDataTable1 = new DataTable();
            objBBDD.CargarDataTable(objDataTable1, sSqlIVA);
            if (objDataTable1.Rows.Count > 0)
            {
                sISC = Ejercicio.GetCuentaISC(sEmpresa, sEjercicio, objBBDD);
                sIDSC = Ejercicio.GetCuentaIDSC(sEmpresa, sEjercicio, objBBDD);
                objWorkTable = new DataTable();
                sConcepto = "";
                sCuenta = "";
                iNroIva = 0;
                iNroAsi = 0;
                sAsienAux = "0";
                dImporte = 0;
                dImporteDist = 0;
                bAsi = false;
                objDataTable2 = objDataTable1.Clone();
                // View of just the S, PS, SV and ZV rows, sorted by Asien for lookup by entry
                // number.
                objDataView = new DataView(objDataTable1, "Tipo='S' or Tipo='PS' or Tipo='SV' or Tipo='ZV'", "Asien", DataViewRowState.CurrentRows);
                rowFind = null;                
                foreach (DataRow objRow in objDataTable1.Rows)
                {                    
                    // The S-type lookup and the mixed-entry flag are computed on an entry's first
                    // row and reused for its later rows.
                    if (!(objRow["Asien"].ToString().Trim().Equals(sAsienAux)))
                    {
                        bAsi = false;
                        rowFind = objDataView.FindRows(objRow["Asien"].ToString());
                        sAsienAux = objRow["Asien"].ToString().Trim();
                        if (rowFind.Length == 1)
                        {
                            rowFind1 = objDataTable.Select("Asien = " + sAsienAux);
                            if (rowFind1.Length > 0)
                                bAsi = true;
                        }
                    }//fin del if
                    if (rowFind.Length == 1 && bAsi == false)
                    {
                        // Only the row on the ISC or IDSC account is adjusted; the S-type row's
                        // MovNro and entry number select the lines from IvaSop.
                        if (objRow["SubCta"].ToString().Equals(sISC) || objRow["SubCta"].ToString().Equals(sIDSC))
                        {
                            sConcepto = objRow["SubCta"].ToString();
                            iNroIva = Convert.ToInt64(rowFind[0]["Numero"]);
                            iNroAsi = Convert.ToInt64(rowFind[0]["Asien"]);
                            objWorkTable = IvaSop.IvasDeAsiento(sEmpresa, sEjercicio, iNroAsi, iNroIva, objBBDD);
                            if (objWorkTable.Rows.Count > 0)
                            {
                                sCuenta = rowFind[0]["SubCta"].ToString();
                                if (objWorkTable.Rows.Count == 1)
                                {
                                    // The single-line case rewrites the account tail with IVASPOR
                                    // and fills Factura from FSNRO and both bases from ISBASE.
                                    iLenCta = objWorkTable.Rows[0]["IVASPOR"].ToString().Trim().Length;
                                    if (objRow["SubCta"].ToString().Trim().Length > iLenCta)
                                        objRow["SubCta"] = sConcepto.Substring(0, objRow["SubCta"].ToString().Trim().Length - iLenCta) + objWorkTable.Rows[0]["IVASPOR"].ToString().Trim();
                                    objRow["Contra"] = sCuenta;
                                    objRow["Factura"] = objWorkTable.Rows[0]["FSNRO"].ToString();
                                    objRow["Baseimpo"] = Math.Round(Convert.ToDecimal(objWorkTable.Rows[0]["ISBASE"]) * Convert.ToDecimal(166.386), 0);
                                    objRow["IVA"] = objWorkTable.Rows[0]["IVASPOR"];
                                    objRow["BaseEuro"] = Convert.ToDecimal(objWorkTable.Rows[0]["ISBASE"]);
                                }
                                else
                                {
                                    // dImporte comes from PtaDebe, the side this method
                                    // distributes across the lines.
                                    dImporte = Convert.ToDecimal(objRow["PtaDebe"]);
                                    iNumReg = objWorkTable.Rows.Count;
                                    iReg = 0;
                                    foreach (DataRow row1 in objWorkTable.Rows)
                                    {
                                        iLenIva = row1["IVASPOR"].ToString().Trim().Length;
                                        iReg++;
                                        rowNew = objDataTable2.NewRow();
                                        rowNew["Tipo"] = "";
                                        rowNew["Numero"] = objRow["Numero"];
                                        rowNew["Asien"] = objRow["Asien"];
                                        rowNew["Fecha"] = objRow["Fecha"];
                                        rowNew["SubCta"] = sConcepto.Substring(0, objRow["SubCta"].ToString().Trim().Length - iLenIva) + row1["IVASPOR"].ToString().Trim();
                                        rowNew["Contra"] = sCuenta;
                                        // Each new row's PtaDebe is its ISIVA times 166.386,
                                        // rounded; EuroDebe holds the unconverted ISIVA, and the
                                        // credit columns are 0.
                                        rowNew["PtaDebe"] = Math.Round(Convert.ToDecimal(row1["ISIVA"]) * Convert.ToDecimal(166.386), 0);
                                        dImporteDist += Math.Round(Convert.ToDecimal(row1["ISIVA"]) * Convert.ToDecimal(166.386), 0);
                                        rowNew["Concepto"] = objRow["Concepto"];
                                        rowNew["PtaHaber"] = 0;
                                        rowNew["Factura"] = row1["FSNRO"].ToString();
                                        rowNew["Baseimpo"] = Math.Round(Convert.ToDecimal(row1["ISBASE"]) * Convert.ToDecimal(166.386), 0);
                                        rowNew["IVA"] = row1["IVASPOR"];
                                        rowNew["Recequiv"] = 0;
                                        rowNew["Documento"] = objRow["Documento"];
                                        rowNew["Departa"] = "";
                                        rowNew["Clave"] = "";
                                        rowNew["Estado"] = "";
                                        rowNew["Ncasado"] = 0;
                                        rowNew["Tcasado"] = 0;
                                        rowNew["Trans"] = 0;
                                        rowNew["Cambio"] = 0;
                                        rowNew["DebeME"] = 0;
                                        rowNew["HaberME"] = 0;
                                        rowNew["Auxiliar"] = "";
                                        rowNew["Serie"] = "";
                                        rowNew["Sucursal"] = "";
                                        rowNew["CodDivisa"] = "";
                                        rowNew["ImpAuxME"] = 0;
                                        rowNew["MonedaUso"] = "";
                                        rowNew["EuroDebe"] = row1["ISIVA"];
                                        rowNew["EuroHaber"] = 0;
                                        rowNew["BaseEuro"] = Convert.ToDecimal(row1["ISBASE"]);
                                        rowNew["NoConv"] = "F";
                                        rowNew["NumeroInv"] = "";
                                        rowNew["Serie_RT"] = "";
                                        rowNew["Factu_RT"] = 0;
                                        rowNew["BaseImp_RT"] = 0;
                                        rowNew["BaseImp_RF"] = 0;
                                        rowNew["Rectifica"] = "F";
                                        rowNew["Fecha_RT"] = "";
                                        rowNew["NIC"] = "E";
                                        rowNew["Libre1"] = "F";
                                        rowNew["Libre2"] = 0;
                                        rowNew["IINterrump"] = "F";
                                        rowNew["SegActiv"] = "";
                                        rowNew["SegGeog"] = "";
                                        rowNew["Libre3"] = "F";
                                        rowNew["Fecha_OP"] = "";
                                        // The last new row absorbs the rounding gap. Example: an
                                        // original of 500 and two lines that round to 249 and 250
                                        // give 499, so the last row becomes 251.
                                        if (iReg == iNumReg && dImporte != dImporteDist)
                                            rowNew["PtaDebe"] = Convert.ToDecimal(rowNew["PtaDebe"]) + (dImporte - dImporteDist);                                        
                                        objDataTable2.Rows.Add(rowNew);                                        
                                    }//fin del foreach
                                    // The split-out original row disappears when AcceptChanges
                                    // runs after the loop.
                                    objRow.Delete();                                    
                                }//fin del else                                
                                // Cleared so that the next split starts its running total from
                                // zero.
                                dImporte = 0;
                                dImporteDist = 0;
                            }//fin del if
                        }//fin del if
                    }
                    else
                        objRow["Tipo"] = "I";
                }//fin del foreach
                // Adds the split rows to the exported table, then AcceptChanges removes the
                // deleted originals.
                objDataTable1.Merge(objDataTable2, true, MissingSchemaAction.Error);
                objDataTable1.AcceptChanges();
            }//fin del if
            return objDataTable1;        
        }//fin del método AsientosIvaSoportado
    }//fin de la clase Movimien
}//fin del namespace VelvoRia.SQLOrathor.Tablas
