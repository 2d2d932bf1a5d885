/*
 * Keeps a table that links each GAVCab row (keyed by company GAVEmp and number GAVNro) to a
 * CodigoConductor/CodigoMatricula pair plus free-text Observaciones. It creates that table, writes
 * and reads its rows, and walks the linked rows in GAVFec order. Every statement is built as SQL
 * text through objBBDD.SQL and scoped to the company in DatosUserGeneral.Empresa, so all results
 * depend on that shared value at call time. Date navigation and position counting also consult
 * Net11MatriculaIntercambios, so positions span both tables.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net11MatriculaAlbaranes
    {
        /// <summary>
        /// Picks the CREATE TABLE text by database engine: Access, the three Oracle variants, or
        /// SQL Server. Only the column types differ between them. Both foreign keys need GAVCab and
        /// Net11MatriculasConductores to exist first, so this must run after those tables are
        /// created. The composite primary key allows at most one row per GAVEmp/GAVNro pair.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            String Query = "";

            try
            {
                if (objBBDD.IsAccess())
                {
                    Query = "CREATE TABLE Net11MatriculaAlbaranes (GAVEmp VARCHAR(10), GAVNro DOUBLE, CodigoConductor INTEGER CONSTRAINT NNNet11MACodigoConductor NOT NULL, CodigoMatricula INTEGER CONSTRAINT NNNet11MACodigoMatricula NOT NULL, Observaciones MEMO, PRIMARY KEY (GAVEmp, GAVNro), FOREIGN KEY (GAVEmp, GAVNro) REFERENCES GAVCab(GAVEmp, GAVNro), FOREIGN KEY (CodigoConductor, CodigoMatricula) REFERENCES Net11MatriculasConductores(CodigoConductor, CodigoMatricula))";
                }
                else if (objBBDD.IsOracle() ||
                         objBBDD.IsOracleMS() ||
                         objBBDD.IsOracleOleDB())
                {
                    Query = "CREATE TABLE Net11MatriculaAlbaranes (GAVEmp CHAR(10), GAVNro NUMBER(15), CodigoConductor NUMBER(4) CONSTRAINT NNNet11MACodigoConductor NOT NULL, CodigoMatricula NUMBER(10) CONSTRAINT NNNet11MACodigoMatricula NOT NULL, Observaciones LONG, PRIMARY KEY (GAVEmp, GAVNro), FOREIGN KEY (GAVEmp, GAVNro) REFERENCES GAVCab(GAVEmp, GAVNro), FOREIGN KEY (CodigoConductor, CodigoMatricula) REFERENCES Net11MatriculasConductores(CodigoConductor, CodigoMatricula))";
                }
                else if (objBBDD.IsSqlServer())
                {
                    Query = "CREATE TABLE Net11MatriculaAlbaranes (GAVEmp CHAR(10), GAVNro DOUBLE, CodigoConductor INT CONSTRAINT NNNet11MACodigoConductor NOT NULL, CodigoMatricula INT CONSTRAINT NNNet11MACodigoMatricula NOT NULL, Observaciones NTEXT, PRIMARY KEY (GAVEmp, GAVNro), FOREIGN KEY (GAVEmp, GAVNro) REFERENCES GAVCab(GAVEmp, GAVNro), FOREIGN KEY (CodigoConductor, CodigoMatricula) REFERENCES Net11MatriculasConductores(CodigoConductor, CodigoMatricula))";
                }

                // Errors are logged with the query text that was attempted and then rethrown, so
                // callers still see the failure.
                objBBDD.ExecuteNonQuery(Query);
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Parámetros extra: Query = " + Query);
                throw objException;
            }
        }

        /// <summary>
        /// The company half of the key always comes from DatosUserGeneral.Empresa and cannot be
        /// passed in. A second insert for the same iNumeroAlbaran fails on the primary key, and an
        /// insert fails if GAVCab or Net11MatriculasConductores lacks the referenced row. It
        /// returns whatever ExecuteNonQuery reports.
        /// </summary>
        public static Int64 Insert(Int64 iNumeroAlbaran, Int64 iCodigoConductor, Int64 iCodigoMatricula, String sObservaciones, BBDD objBBDD)
        {
            String Query = "";
            Int64 iResultado;

            try
            {
                Query = "INSERT INTO Net11MatriculaAlbaranes (GAVEmp, GAVNro, CodigoConductor, CodigoMatricula, Observaciones) VALUES (" + objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", " + objBBDD.SQL.TratarNumeroNonQuery(iNumeroAlbaran) + ", " + objBBDD.SQL.TratarNumeroNonQuery(iCodigoConductor) + ", " + objBBDD.SQL.TratarNumeroNonQuery(iCodigoMatricula) + ", " + objBBDD.SQL.TratarCadena(sObservaciones) + ")";

                iResultado = objBBDD.ExecuteNonQuery(Query);
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Parámetros extra: Query = " + Query);
                throw objException;
            }

            return iResultado;
        }

        /// <summary>
        /// Rewrites driver, plate and observations for the one row matched by current company and
        /// iNumeroAlbaran. The key itself is never changed. The result is ExecuteNonQuery's value,
        /// which the caller can inspect when no row matched.
        /// </summary>
        public static Int64 Update(Int64 iNumeroAlbaran, Int64 iCodigoConductor, Int64 iCodigoMatricula, String sObservaciones, BBDD objBBDD)
        {
            String Query = "";
            Int64 iResultado;

            try
            {
                Query = "UPDATE Net11MatriculaAlbaranes SET CodigoConductor = " + objBBDD.SQL.TratarNumeroNonQuery(iCodigoConductor) + ", CodigoMatricula = " + objBBDD.SQL.TratarNumeroNonQuery(iCodigoMatricula) + ", Observaciones = " + objBBDD.SQL.TratarCadena(sObservaciones) + " WHERE" + objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);

                iResultado = objBBDD.ExecuteNonQuery(Query);
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Parámetros extra: Query = " + Query);
                throw objException;
            }

            return iResultado;
        }

        /// <summary>
        /// Removes the link for iNumeroAlbaran in the current company. The GAVCab row it points to
        /// is left untouched.
        /// </summary>
        public static void Delete(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query = "";

            try
            {
                Query = "DELETE FROM Net11MatriculaAlbaranes WHERE" + objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);

                objBBDD.ExecuteNonQuery(Query);
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Parámetros extra: Query = " + Query);
                throw objException;
            }
        }

        /// <summary>
        /// The primary key limits the count to 0 or 1 here, so this is a presence test for the
        /// current company.
        /// </summary>
        public static Boolean Existe(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT COUNT(*) FROM Net11MatriculaAlbaranes WHERE" + objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);

            return (objBBDD.ExecuteInt64(Query) > 0);
        }

        /// <summary>
        /// Reads a single column of the row keyed by current company and iNumeroAlbaran. The value
        /// returned when no row exists is whatever ExecuteInt64 yields for an empty result.
        /// </summary>
        public static Int64 CodigoMatricula(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT CodigoMatricula FROM Net11MatriculaAlbaranes WHERE" + objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// Same single-row lookup as CodigoMatricula, reading CodigoConductor instead.
        /// </summary>
        public static Int64 CodigoConductor(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT CodigoConductor FROM Net11MatriculaAlbaranes WHERE" + objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// Same single-row lookup, returning the Observaciones text through ExecuteString.
        /// </summary>
        public static String Observaciones(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT Observaciones FROM Net11MatriculaAlbaranes WHERE" + objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);

            return objBBDD.ExecuteString(Query);
        }

        /// <summary>
        /// The inner query finds the earliest GAVFec among the company's linked rows. The outer
        /// query returns a GAVNro carrying that date. Several rows can share the date and no ORDER
        /// BY is given, so which of them comes back is not fixed.
        /// </summary>
        public static Int64 PrimerNumeroAlbaranRealizado(BBDD objBBDD)
        {
            String Query;

            Query = "SELECT Net11MatriculaAlbaranes.GAVNro FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND GAVFec = (SELECT MIN(GAVFec) FROM GAVCab INNER JOIN Net11MatriculaAlbaranes ON Net11MatriculaAlbaranes.GAVEmp = GAVCab.GAVEmp AND Net11MatriculaAlbaranes.GAVNro = GAVCab.GAVNro WHERE" + objBBDD.SQL.TratarCadena("GAVCab.GAVEmp", DatosUserGeneral.Empresa) + ")";

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// Earliest GAVFec over GAVCab rows that have a link in this table, for the current
        /// company.
        /// </summary>
        public static DateTime PrimeraFechaAlbaranRealizado(BBDD objBBDD)
        {
            String Query;

            Query = "SELECT MIN(GAVFec) FROM GAVCab INNER JOIN Net11MatriculaAlbaranes ON Net11MatriculaAlbaranes.GAVEmp = GAVCab.GAVEmp AND Net11MatriculaAlbaranes.GAVNro = GAVCab.GAVNro WHERE" + objBBDD.SQL.TratarCadena("GAVCab.GAVEmp", DatosUserGeneral.Empresa);

            return objBBDD.ExecuteDateTime(Query);
        }

        /// <summary>
        /// Mirror of PrimerNumeroAlbaranRealizado using MAX(GAVFec). It shares the same tie
        /// behaviour when several rows fall on the latest date.
        /// </summary>
        public static Int64 UltimoNumeroAlbaranRealizado(BBDD objBBDD)
        {
            String Query;

            Query = "SELECT Net11MatriculaAlbaranes.GAVNro FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND GAVFec = (SELECT MAX(GAVFec) FROM GAVCab INNER JOIN Net11MatriculaAlbaranes ON Net11MatriculaAlbaranes.GAVEmp = GAVCab.GAVEmp AND Net11MatriculaAlbaranes.GAVNro = GAVCab.GAVNro WHERE" + objBBDD.SQL.TratarCadena("GAVCab.GAVEmp", DatosUserGeneral.Empresa) + ")";

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// As the overload above, but the CodigoMatricula filter appears in both the subquery and
        /// the outer query. The latest date is therefore found for that plate only, and the number
        /// returned also belongs to that plate.
        /// </summary>
        public static Int64 UltimoNumeroAlbaranRealizado(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT Net11MatriculaAlbaranes.GAVNro FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula) + "AND GAVFec = (SELECT MAX(GAVFec) FROM GAVCab INNER JOIN Net11MatriculaAlbaranes ON Net11MatriculaAlbaranes.GAVEmp = GAVCab.GAVEmp AND Net11MatriculaAlbaranes.GAVNro = GAVCab.GAVNro WHERE" + objBBDD.SQL.TratarCadena("GAVCab.GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula) + ")";

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// Latest GAVFec over the company's linked rows, with no plate filter.
        /// </summary>
        public static DateTime UltimaFechaAlbaranRealizado(BBDD objBBDD)
        {
            String Query;

            Query = "SELECT MAX(GAVFec) FROM GAVCab INNER JOIN Net11MatriculaAlbaranes ON Net11MatriculaAlbaranes.GAVEmp = GAVCab.GAVEmp AND Net11MatriculaAlbaranes.GAVNro = GAVCab.GAVNro WHERE" + objBBDD.SQL.TratarCadena("GAVCab.GAVEmp", DatosUserGeneral.Empresa);

            return objBBDD.ExecuteDateTime(Query);
        }

        /// <summary>
        /// CodigoMatricula exists only in Net11MatriculaAlbaranes, so the unqualified filter
        /// restricts the MAX to that plate's rows.
        /// </summary>
        public static DateTime UltimaFechaAlbaranRealizado(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT MAX(GAVFec) FROM GAVCab INNER JOIN Net11MatriculaAlbaranes ON Net11MatriculaAlbaranes.GAVEmp = GAVCab.GAVEmp AND Net11MatriculaAlbaranes.GAVNro = GAVCab.GAVNro WHERE " + objBBDD.SQL.TratarCadena("GAVCab.GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteDateTime(Query);
        }

        /// <summary>
        /// Two steps: first gets the next date after iNumeroAlbaran's date, then returns a GAVNro
        /// whose GAVFec equals it. Navigation is by date, not by number.
        /// </summary>
        public static Int64 SiguienteNumeroAlbaranRealizado(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query;
            Query = "SELECT Net11MatriculaAlbaranes.GAVNro FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND " + objBBDD.SQL.TratarFecha("GAVFec", SiguienteFechaAlbaranRealizado(iNumeroAlbaran, objBBDD));

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// The starting date comes from this table. If it is null, the date is taken from
        /// Net11MatriculaIntercambios instead, so stepping can start from a number that exists only
        /// there. The result is the smallest linked GAVFec strictly greater than the start. Rows
        /// sharing the start date are skipped. For example, with A and B both on day 1 and C on day
        /// 5, stepping from A gives day 5 and so C, and B is never reached this way.
        /// </summary>
        public static DateTime SiguienteFechaAlbaranRealizado(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            DateTime objDateTimeFecha = Fecha(iNumeroAlbaran, objBBDD);

            if (objBBDD.IsNulo(objDateTimeFecha, Type.GetType("System.DateTime"))) objDateTimeFecha = Net11MatriculaIntercambios.Fecha(iNumeroAlbaran, objBBDD); //Si no estaba en matrículas intentar en intercambios

            String Query = "SELECT MIN(GAVFec) FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND GAVFec >" + objBBDD.SQL.TratarFecha(objDateTimeFecha);

            return objBBDD.ExecuteDateTime(Query);
        }

        /// <summary>
        /// Backward counterpart of SiguienteNumeroAlbaranRealizado: it resolves the previous date,
        /// then returns a GAVNro on that date.
        /// </summary>
        public static Int64 AnteriorNumeroAlbaranRealizado(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT Net11MatriculaAlbaranes.GAVNro FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND " + objBBDD.SQL.TratarFecha("GAVFec", AnteriorFechaAlbaranRealizado(iNumeroAlbaran, objBBDD));

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// Same fallback to Net11MatriculaIntercambios as SiguienteFechaAlbaranRealizado. It takes
        /// the largest linked GAVFec strictly below the start date, so rows with equal dates are
        /// skipped here too.
        /// </summary>
        public static DateTime AnteriorFechaAlbaranRealizado(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            DateTime objDateTimeFecha = Fecha(iNumeroAlbaran, objBBDD);

            if (objBBDD.IsNulo(objDateTimeFecha, Type.GetType("System.DateTime"))) objDateTimeFecha = Net11MatriculaIntercambios.Fecha(iNumeroAlbaran, objBBDD); //Si no estaba en matrículas intentar en intercambios

            String Query = "SELECT MAX(GAVFec) FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND GAVFec <" + objBBDD.SQL.TratarFecha(objDateTimeFecha);

            return objBBDD.ExecuteDateTime(Query);
        }

        /// <summary>
        /// Counts linked rows whose GAVCab row exists, for the current company only.
        /// </summary>
        public static Int64 NumeroRegistros(BBDD objBBDD)
        {
            String Query;

            Query = "SELECT COUNT(*) FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa);

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// Position of iNumeroAlbaran across both tables, counted as rows dated strictly earlier in
        /// each table plus one. For example, 3 earlier rows here and 2 earlier in intercambios give
        /// position 6. Unlike the Siguiente/Anterior methods, the date comes only from this table,
        /// with no fallback to intercambios. Rows on the same date all get the same position.
        /// </summary>
        public static Int64 NumeroRegistroOcupado(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            DateTime objDateTimeFecha = Fecha(iNumeroAlbaran, objBBDD);

            return NumeroRegistrosAnteriores(objDateTimeFecha, objBBDD) + Net11MatriculaIntercambios.NumeroRegistrosAnteriores(objDateTimeFecha, objBBDD) + 1; //Se suman el nº de matrículas ocupadas hasta este albarán más el nº de matrículas intercambiadas hasta la fecha de este albarán
        }

        /// <summary>
        /// Strict less-than, so rows on objDateTimeFecha itself are not counted. This is what lets
        /// NumeroRegistroOcupado add 1 for the current row.
        /// </summary>
        public static Int64 NumeroRegistrosAnteriores(DateTime objDateTimeFecha, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT COUNT(*) FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND GAVFec <" + objBBDD.SQL.TratarFecha(objDateTimeFecha);

            return objBBDD.ExecuteInt64(Query);
        }

        /// <summary>
        /// Looks up GAVFec in GAVCab for iNumeroAlbaran, but only if that number has a row in this
        /// table. Otherwise the result is whatever ExecuteDateTime returns for an empty result,
        /// which callers test with IsNulo.
        /// </summary>
        public static DateTime Fecha(Int64 iNumeroAlbaran, BBDD objBBDD)
        {
            String Query;

            Query = "SELECT GAVFec FROM Net11MatriculaAlbaranes INNER JOIN GAVCab ON GAVCab.GAVEmp = Net11MatriculaAlbaranes.GAVEmp AND GAVCab.GAVNro = Net11MatriculaAlbaranes.GAVNro WHERE" + objBBDD.SQL.TratarCadena("Net11MatriculaAlbaranes.GAVEmp", DatosUserGeneral.Empresa) + "AND" + objBBDD.SQL.TratarNumero("Net11MatriculaAlbaranes.GAVNro", iNumeroAlbaran);

            return objBBDD.ExecuteDateTime(Query);
        }
    }
}
