/*
 * Creates and reads the vehicle table. It is keyed by a numeric CodigoMatricula and also
 * identified by MatriculaVehiculo, which is unique and required. Construir needs Inmovili and
 * RePro to exist, because InmCod and PrRCod reference them, and Construir1 later changes Tara to a
 * decimal type. Each read method builds one query, runs it as a scalar through objBBDD and returns
 * the value. Most reads come in two overloads, one filtering by CodigoMatricula and one by plate,
 * and both keys are unique, so each matches at most one row.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net11Matriculas
    {
        /// <summary>
        /// Chooses the CREATE TABLE text by engine. InmCod is unique, so an Inmovili code links to
        /// at most one vehicle, while PrRCod is not, so one RePro row may link to many vehicles.
        /// The Oracle and SQL Server texts use fixed-length CHAR for most text columns, which pads
        /// stored values with spaces up to their length.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            string sSQL = "";

            try
            {
                if (objBBDD.IsAccess())
                {
                    sSQL = "CREATE TABLE Net11Matriculas (" +
                                "CodigoMatricula INTEGER CONSTRAINT PKNet11Matriculas PRIMARY KEY, " +
                                "InmCod VARCHAR(15) REFERENCES Inmovili(InmCod) CONSTRAINT UQNet11MatriculasInmCod UNIQUE, " +
                                "PrRCod INTEGER REFERENCES RePro(PrRCod), " +
                                "MatriculaVehiculo VARCHAR(20) CONSTRAINT UQNet11MatriculasMatriculaVehi UNIQUE NOT NULL, " +
                                "MatriculaSemiremolque VARCHAR(20), " +
                                "Tara INTEGER CONSTRAINT NNNet11MatriculasTara NOT NULL, " +
                                "Propietario VARCHAR(255))";
                }
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    sSQL = "CREATE TABLE Net11Matriculas (" +
                                "CodigoMatricula NUMBER(10) CONSTRAINT PKNet11Matriculas PRIMARY KEY, " +
                                "InmCod CHAR(15) REFERENCES Inmovili(InmCod) CONSTRAINT UQNet11MatriculasInmCod UNIQUE, " +
                                "PrRCod NUMBER(5) REFERENCES RePro(PrRCod), " +
                                "MatriculaVehiculo CHAR(20) CONSTRAINT UQNet11MatriculasMatriculaVehi UNIQUE NOT NULL, " +
                                "MatriculaSemiremolque VARCHAR(20), " +
                                "Tara NUMBER(6) CONSTRAINT NNNet11MatriculasTara NOT NULL, " +
                                "Propietario CHAR(255))";
                }
                else if (objBBDD.IsSqlServer())
                {
                    sSQL = "CREATE TABLE Net11Matriculas (" +
                                "CodigoMatricula INT CONSTRAINT PKNet11Matriculas PRIMARY KEY, " +
                                "InmCod CHAR(15) REFERENCES Inmovili(InmCod) CONSTRAINT UQNet11MatriculasInmCod UNIQUE, " +
                                "PrRCod INT REFERENCES RePro(PrRCod), " +
                                "MatriculaVehiculo CHAR(20) CONSTRAINT UQNet11MatriculasMatriculaVehi UNIQUE NOT NULL, " +
                                "MatriculaSemiremolque CHAR(20), " +
                                "Tara INT CONSTRAINT NNNet11MatriculasTara NOT NULL, " +
                                "Propietario CHAR(255))";
                }


                objBBDD.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        // Metodo Para reestructurar la Tabla de Matriculas
        public static void Construir1(BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            try
            {
                // The statements run in array order, and the first failure stops the rest; it is
                // then logged and rethrown. MODIFY is Oracle syntax. NUMBER(12,6) keeps six
                // decimals and six integer digits, so values go up to 999999.999999.
                string[] arSQL = new string[] {"ALTER TABLE Net11Matriculas MODIFY Tara Number(12,6)"};
                foreach(string sSQL in arSQL)
                {
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla NET11Matriculas");
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the table has at least one row.
        /// </summary>
        public static bool ExistenRegistros(BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net11Matriculas";

            if (objBBDD.ExecuteInt64(sSQL) > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ExisteMatricula(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            if (objBBDD.ExecuteInt64(sSQL) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks existence by plate instead of by code. MatriculaVehiculo is unique, so the count
        /// is 0 or 1.
        /// </summary>
        public static bool ExisteMatricula(String sMatriculaVehiculo, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net11Matriculas WHERE" +
                                objBBDD.SQL.TratarCadena("MatriculaVehiculo", sMatriculaVehiculo);

            if (objBBDD.ExecuteInt64(sSQL) > 0)
            {
                return true;
            }
            return false;
        }

        public static String MatriculaVehiculo(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT MatriculaVehiculo FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteString(sSQL);
        }

        /// <summary>
        /// Inverse of MatriculaVehiculo: it turns a plate into the numeric code.
        /// </summary>
        public static Int64 CodigoMatricula(String sMatriculaVehiculo, BBDD objBBDD)
        {
            string sSQL = "SELECT CodigoMatricula FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarCadena("MatriculaVehiculo", sMatriculaVehiculo);

            return objBBDD.ExecuteInt64(sSQL);
        }

        /// <summary>
        /// The InmCod column has no NOT NULL, so a vehicle may have no Inmovili link.
        /// </summary>
        public static String CodigoInmovilizado(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT InmCod FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteString(sSQL);
        }

        public static String CodigoInmovilizado(String sMatriculaVehiculo, BBDD objBBDD)
        {
            string sSQL = "SELECT InmCod FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarCadena("MatriculaVehiculo", sMatriculaVehiculo);

            return objBBDD.ExecuteString(sSQL);
        }

        /// <summary>
        /// PrRCod is the RePro reference, and its column also allows null.
        /// </summary>
        public static Int64 CodigoProveedor(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT PrRCod FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteInt64(sSQL);
        }

        public static Int64 CodigoProveedor(String sMatriculaVehiculo, BBDD objBBDD)
        {
            string sSQL = "SELECT PrRCod FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarCadena("MatriculaVehiculo", sMatriculaVehiculo);

            return objBBDD.ExecuteInt64(sSQL);
        }

        public static String MatriculaSemiremolque(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT MatriculaSemiremolque FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteString(sSQL);
        }

        public static String MatriculaSemiremolque(String sMatriculaVehiculo, BBDD objBBDD)
        {
            string sSQL = "SELECT MatriculaSemiremolque FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarCadena("MatriculaVehiculo", sMatriculaVehiculo);

            return objBBDD.ExecuteString(sSQL);
        }

        /// <summary>
        /// Tara is read as Decimal, so the fractional digits allowed by Construir1's NUMBER(12,6)
        /// are kept.
        /// </summary>
        public static Decimal Tara(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT Tara FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteDecimal(sSQL);
        }

        public static Decimal Tara(String sMatriculaVehiculo, BBDD objBBDD)
        {
            string sSQL = "SELECT Tara FROM Net11Matriculas WHERE" +
                            objBBDD.SQL.TratarCadena("MatriculaVehiculo", sMatriculaVehiculo);

            return objBBDD.ExecuteDecimal(sSQL);
        }

        public static String Propietario(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT Propietario FROM Net11Matriculas WHERE" +
                                objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteString(sSQL);
        }

        public static String Propietario(String sMatriculaVehiculo, BBDD objBBDD)
        {
            string sSQL = "SELECT Propietario FROM Net11Matriculas WHERE" +
                                objBBDD.SQL.TratarCadena("MatriculaVehiculo", sMatriculaVehiculo);

            return objBBDD.ExecuteString(sSQL);
        }
    }
}
