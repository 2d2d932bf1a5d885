/*
 * Creates and queries a table that ties one IntArt record, by its IntCod, to a driver and vehicle
 * pair, with free-text remarks. Every SQL statement is built as a string for whichever engine the
 * BBDD object reports. Construir must run after IntArt, Net11Matriculas and
 * Net11MatriculasConductores exist, because this table's keys point at them. Write methods log the
 * failing query and rethrow. The date-based methods join IntArt to order exchanges by IntFec, and
 * the next, previous and position methods also call Net11MatriculaAlbaranes for a date or a count.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net11MatriculaIntercambios
    {
        /// <summary>
        /// Picks one CREATE TABLE text by engine: Access, the three Oracle providers, or SQL
        /// Server. IntCod is both the primary key and a reference into IntArt, so each exchange
        /// shares its code with one IntArt row and no two exchanges share a code. The composite
        /// foreign key requires the driver and plate pair to be registered in
        /// Net11MatriculasConductores already.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            string sSQL = "";

            try
            {
                if (objTransaccion.IsAccess())
                {
                    sSQL = "CREATE TABLE Net11MatriculaIntercambios (" +
                               "IntCod INTEGER CONSTRAINT PKNet11MI PRIMARY KEY REFERENCES IntArt(IntCod), " +
                               "CodigoConductor INTEGER CONSTRAINT NNNet11MICodigoConductor NOT NULL, " +
                               "CodigoMatricula INTEGER CONSTRAINT NNNet11MICodigoMatricula NOT NULL, " +
                               "Observaciones MEMO, " +
                               "FOREIGN KEY (CodigoConductor, CodigoMatricula) REFERENCES Net11MatriculasConductores(CodigoConductor, CodigoMatricula))";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    // Unlike the Access text, this one and the SQL Server text also give
                    // CodigoMatricula its own reference to Net11Matriculas. The sizes bound the
                    // values: NUMBER(5) caps IntCod at 99999 and NUMBER(4) caps CodigoConductor at
                    // 9999.
                    sSQL = "CREATE TABLE Net11MatriculaIntercambios (" +
                               "IntCod NUMBER(5) CONSTRAINT PKNet11MI PRIMARY KEY REFERENCES IntArt(IntCod), " +
                               "CodigoConductor NUMBER(4) CONSTRAINT NNNet11MICodigoConductor NOT NULL, " +
                               "CodigoMatricula NUMBER(10) CONSTRAINT NNNet11MICodigoMatricula NOT NULL REFERENCES Net11Matriculas(CodigoMatricula), " +
                               "Observaciones LONG, " +
                               "FOREIGN KEY (CodigoConductor, CodigoMatricula) REFERENCES Net11MatriculasConductores(CodigoConductor, CodigoMatricula))";
                }
                else if (objTransaccion.IsSqlServer())
                {
                    sSQL = "CREATE TABLE Net11MatriculaIntercambios (" +
                               "IntCod INT CONSTRAINT PKNet11MI PRIMARY KEY REFERENCES IntArt(IntCod), " +
                               "CodigoConductor INT CONSTRAINT NNNet11MICodigoConductor NOT NULL, " +
                               "CodigoMatricula INT CONSTRAINT NNNet11MICodigoMatricula NOT NULL REFERENCES Net11Matriculas(CodigoMatricula), " +
                               "Observaciones NTEXT, " +
                               "FOREIGN KEY (CodigoConductor, CodigoMatricula) REFERENCES Net11MatriculasConductores(CodigoConductor, CodigoMatricula))";
                }

                objTransaccion.ExecuteNonQuery(sSQL);

            }
            catch (Exception ex)
            {
                // The query text goes into the log so the failing statement can be seen. sSQL
                // starts empty so this line still has a value if the failure came before it was
                // assigned; the exception then goes back to the caller.
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one exchange, formatting each value through the objTransaccion.SQL helpers before
        /// concatenation. The database rejects the row if the IntCod has no IntArt row or is
        /// already used, or if the driver and plate pair is missing from
        /// Net11MatriculasConductores. Returns the affected-row count from ExecuteNonQuery.
        /// </summary>
        public static long Insert(Int64 iCodigoIntercambio, Int64 iCodigoConductor, Int64 iCodigoMatricula, string sObservaciones, BBDD objTransaccion)
        {
            string sSQL = "";
            long iFilasAfectadas = 0L;

            try
            {

                sSQL = "INSERT INTO Net11MatriculaIntercambios (IntCod, CodigoConductor, CodigoMatricula, Observaciones) VALUES (" +
                            objTransaccion.SQL.TratarNumeroNonQuery(iCodigoIntercambio) + ", " +
                            objTransaccion.SQL.TratarNumeroNonQuery(iCodigoConductor) + ", " +
                            objTransaccion.SQL.TratarNumeroNonQuery(iCodigoMatricula) + ", " +
                            objTransaccion.SQL.TratarCadena(sObservaciones) + ")";

                iFilasAfectadas = objTransaccion.ExecuteNonQuery(sSQL);

            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
            return iFilasAfectadas;
        }

        /// <summary>
        /// Rewrites driver, plate and remarks of the row whose IntCod matches, and never changes
        /// the key itself. The new pair must still exist in Net11MatriculasConductores. The
        /// returned count comes straight from ExecuteNonQuery.
        /// </summary>
        public static long Update(Int64 iCodigoIntercambio, Int64 iCodigoConductor, Int64 iCodigoMatricula, string sObservaciones, BBDD objTransaccion)
        {
            string sSQL = "";
            long iFilasAfectadas = 0L;

            try
            {
                sSQL = "UPDATE Net11MatriculaIntercambios SET " +
                                "CodigoConductor = " + objTransaccion.SQL.TratarNumeroNonQuery(iCodigoConductor) + ", " +
                                "CodigoMatricula = " + objTransaccion.SQL.TratarNumeroNonQuery(iCodigoMatricula) + ", " +
                                "Observaciones = " + objTransaccion.SQL.TratarCadena(sObservaciones) + " " +
                        "WHERE" + objTransaccion.SQL.TratarNumero("IntCod", iCodigoIntercambio);

                iFilasAfectadas = objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
            return iFilasAfectadas;
        }

        /// <summary>
        /// Removes the row by IntCod and discards the affected count, so the caller is not told
        /// about a missing code. Only this table is touched, and the IntArt row stays.
        /// </summary>
        public static void Delete(Int64 iCodigoIntercambio, BBDD objTransaccion)
        {
            string sSQL = "";
            
            try
            {

                sSQL = "DELETE FROM Net11MatriculaIntercambios WHERE" + 
                            objTransaccion.SQL.TratarNumero("IntCod", iCodigoIntercambio);
                objTransaccion.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        /// <summary>
        /// IntCod is the primary key, so the count is 0 or 1.
        /// </summary>
        public static bool Existe(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net11MatriculaIntercambios WHERE" + 
                            objBBDD.SQL.TratarNumero("IntCod", iCodigoIntercambio);

            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reads one column by primary key. CodigoConductor and Observaciones below follow the same
        /// pattern, and Observaciones uses ExecuteString.
        /// </summary>
        public static Int64 CodigoMatricula(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            string sSQL = "SELECT CodigoMatricula FROM Net11MatriculaIntercambios WHERE" +
                            objBBDD.SQL.TratarNumero("IntCod", iCodigoIntercambio);

            return objBBDD.ExecuteInt64(sSQL);
        }

        public static Int64 CodigoConductor(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            string sSQL = "SELECT CodigoConductor FROM Net11MatriculaIntercambios WHERE" +
                            objBBDD.SQL.TratarNumero("IntCod", iCodigoIntercambio);

            return objBBDD.ExecuteInt64(sSQL);
        }

        public static string Observaciones(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            string sSQL = "SELECT Observaciones FROM Net11MatriculaIntercambios WHERE" +
                            objBBDD.SQL.TratarNumero("IntCod", iCodigoIntercambio);

            return objBBDD.ExecuteString(sSQL);
        }

        /// <summary>
        /// The subquery finds the earliest IntFec among IntArt rows that have an exchange, and the
        /// outer query returns the IntCod of the exchange on that date. Both parts join IntArt, so
        /// IntArt rows without an exchange never set the minimum.
        /// </summary>
        public static Int64 PrimerNumeroIntercambioRealizado(BBDD objBBDD)
        {
            string sSQL = "SELECT Net11MatriculaIntercambios.IntCod FROM Net11MatriculaIntercambios " +
                                "INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                        "WHERE IntFec = (SELECT MIN(IntFec) FROM IntArt " +
                                "INNER JOIN Net11MatriculaIntercambios ON Net11MatriculaIntercambios.IntCod = IntArt.IntCod)";

            return objBBDD.ExecuteInt64(sSQL);
        }

        public static DateTime PrimeraFechaIntercambioRealizado(BBDD objBBDD)
        {
            string sSQL = "SELECT MIN(IntFec) FROM IntArt INNER JOIN Net11MatriculaIntercambios ON Net11MatriculaIntercambios.IntCod = IntArt.IntCod";

            return objBBDD.ExecuteDateTime(sSQL);
        }

        /// <summary>
        /// Mirrors PrimerNumeroIntercambioRealizado, using MAX(IntFec) in place of MIN.
        /// </summary>
        public static Int64 UltimoNumeroIntercambioRealizado(BBDD objBBDD)
        {
            string sSQL = "SELECT Net11MatriculaIntercambios.IntCod FROM Net11MatriculaIntercambios " +
                                "INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                        "WHERE IntFec = (SELECT MAX(IntFec) FROM IntArt " +
                                "INNER JOIN Net11MatriculaIntercambios ON Net11MatriculaIntercambios.IntCod = IntArt.IntCod)";

            return objBBDD.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// The plate filter appears twice. In the subquery it makes the latest date that vehicle's
        /// own, and in the outer query it makes the returned IntCod belong to that vehicle rather
        /// than to another exchange on the same date.
        /// </summary>
        public static Int64 UltimoNumeroIntercambioRealizado(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT Net11MatriculaIntercambios.IntCod FROM Net11MatriculaIntercambios " +
                                "INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                        "WHERE" + objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula) +
                                "AND IntFec = (SELECT MAX(IntFec) FROM IntArt " +
                                                "INNER JOIN Net11MatriculaIntercambios ON Net11MatriculaIntercambios.IntCod = IntArt.IntCod " +
                                        "WHERE" + objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula) + ")";

            return objBBDD.ExecuteInt64(sSQL);
        }

        public static DateTime UltimaFechaIntercambioRealizado(BBDD objBBDD)
        {
            string sSQL = "SELECT MAX(IntFec) FROM IntArt INNER JOIN Net11MatriculaIntercambios ON Net11MatriculaIntercambios.IntCod = IntArt.IntCod";

            return objBBDD.ExecuteDateTime(sSQL);
        }

        public static DateTime UltimaFechaIntercambioRealizado(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT MAX(IntFec) FROM IntArt INNER JOIN Net11MatriculaIntercambios ON Net11MatriculaIntercambios.IntCod = IntArt.IntCod " +
                            "WHERE" + objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteDateTime(sSQL);
        }

        /// <summary>
        /// First finds the next date with SiguienteFechaIntercambioRealizado, then looks up the
        /// exchange whose IntFec equals it.
        /// </summary>
        public static Int64 SiguienteNumeroIntercambioRealizado(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            string sSQL = "SELECT Net11MatriculaIntercambios.IntCod FROM Net11MatriculaIntercambios " +
                                "INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                        "WHERE" + objBBDD.SQL.TratarFecha("IntFec", SiguienteFechaIntercambioRealizado(iCodigoIntercambio, objBBDD));

            return objBBDD.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// The starting code may belong to this table. When Fecha finds no date here, as judged by
        /// objBBDD.IsNulo, Net11MatriculaAlbaranes.Fecha supplies the date instead. The comparison
        /// is strict: with exchanges at 09:00, 10:00 and 12:00 and a start at 10:00, the result is
        /// 12:00, and a second exchange at exactly 10:00 would be skipped.
        /// </summary>
        public static DateTime SiguienteFechaIntercambioRealizado(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            DateTime sFechaIntercambio = Fecha(iCodigoIntercambio, objBBDD);
            if(objBBDD.IsNulo(sFechaIntercambio, typeof(DateTime)))
            {
                sFechaIntercambio = Net11MatriculaAlbaranes.Fecha(iCodigoIntercambio, objBBDD);
            }

            string sSQL = "SELECT MIN(IntFec) FROM Net11MatriculaIntercambios " +
                                "INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                            "WHERE IntFec >" + objBBDD.SQL.TratarFecha(sFechaIntercambio);

            return objBBDD.ExecuteDateTime(sSQL);
        }

        public static Int64 AnteriorNumeroIntercambioRealizado(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            string sSQL = "SELECT Net11MatriculaIntercambios.IntCod FROM Net11MatriculaIntercambios " +
                                "INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                        "WHERE" + objBBDD.SQL.TratarFecha("IntFec", AnteriorFechaIntercambioRealizado(iCodigoIntercambio, objBBDD));

            return objBBDD.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// Same as the next-date lookup but with MAX and &lt;. A start at 10:00 among exchanges at
        /// 09:00 and 12:00 yields 09:00.
        /// </summary>
        public static DateTime AnteriorFechaIntercambioRealizado(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            DateTime sFechaIntercambio = Fecha(iCodigoIntercambio, objBBDD);
            if (objBBDD.IsNulo(sFechaIntercambio, typeof(DateTime)))
            {
                sFechaIntercambio = Net11MatriculaAlbaranes.Fecha(iCodigoIntercambio, objBBDD);
            }

            string sSQL = "SELECT MAX(IntFec) FROM Net11MatriculaIntercambios " +
                                "INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                            "WHERE IntFec <" + objBBDD.SQL.TratarFecha(sFechaIntercambio);

            return objBBDD.ExecuteDateTime(sSQL);
        }

        /// <summary>
        /// The inner join means only exchanges with a matching IntArt row are counted.
        /// </summary>
        public static Int64 NumeroRegistros(BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net11MatriculaIntercambios INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod";

            return objBBDD.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// Gives a 1-based position in date order. It adds the earlier exchanges here, the figure
        /// from Net11MatriculaAlbaranes.NumeroRegistrosAnteriores for the same date, and one. With
        /// 3 earlier exchanges and 2 from that call, the result is 6. The date comes from Fecha
        /// alone, without the albarán fallback used by the next and previous lookups.
        /// </summary>
        public static Int64 NumeroRegistroOcupado(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            DateTime sFechaIntercambio = Fecha(iCodigoIntercambio, objBBDD);

            return NumeroRegistrosAnteriores(sFechaIntercambio, objBBDD) +
                    Net11MatriculaAlbaranes.NumeroRegistrosAnteriores(sFechaIntercambio, objBBDD) + 1L;
        }

        /// <summary>
        /// The comparison is strict, so rows dated exactly objDateTimeFecha are not counted.
        /// </summary>
        public static Int64 NumeroRegistrosAnteriores(DateTime objDateTimeFecha, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net11MatriculaIntercambios INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                            "WHERE IntFec <" + objBBDD.SQL.TratarFecha(objDateTimeFecha);

            return objBBDD.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// IntCod is qualified with the table name because both joined tables have an IntCod
        /// column.
        /// </summary>
        public static DateTime Fecha(Int64 iCodigoIntercambio, BBDD objBBDD)
        {
            string sSQL = "SELECT IntFec FROM Net11MatriculaIntercambios INNER JOIN IntArt ON IntArt.IntCod = Net11MatriculaIntercambios.IntCod " +
                            "WHERE" + objBBDD.SQL.TratarNumero("Net11MatriculaIntercambios.IntCod", iCodigoIntercambio);

            return objBBDD.ExecuteDateTime(sSQL);
        }
    }
}
