/*
 * Creates and queries the link table that records which drivers go with which vehicles, one row
 * per CodigoConductor and CodigoMatricula pair. Construir needs Net11Conductores and
 * Net11Matriculas to exist. Net11MatriculaIntercambios references this table's pair, so this table
 * must be created before it. The reads check one pair, fetch a driver code for a plate, or load
 * all drivers of a plate with a display name into a DataTable.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net11MatriculasConductores
    {
        /// <summary>
        /// The composite primary key stops the same driver being linked twice to one plate. Each
        /// column also references its own parent table.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            string sSQL = "";

            try
            {
                if (objBBDD.IsAccess())
                {
                    sSQL = "CREATE TABLE Net11MatriculasConductores (" +
                                "CodigoConductor INTEGER, " +
                                "CodigoMatricula INTEGER, " +
                        "PRIMARY KEY (CodigoConductor, CodigoMatricula), " +
                                "FOREIGN KEY (CodigoConductor) REFERENCES Net11Conductores(CodigoConductor), " +
                                "FOREIGN KEY (CodigoMatricula) REFERENCES Net11Matriculas(CodigoMatricula))";
                }
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    sSQL = "CREATE TABLE Net11MatriculasConductores (" +
                                "CodigoConductor NUMBER(4), " +
                                "CodigoMatricula NUMBER(10), " +
                        "PRIMARY KEY (CodigoConductor, CodigoMatricula), " +
                                "FOREIGN KEY (CodigoConductor) REFERENCES Net11Conductores(CodigoConductor), " +
                                "FOREIGN KEY (CodigoMatricula) REFERENCES Net11Matriculas(CodigoMatricula))";
                }
                else if (objBBDD.IsSqlServer())
                {
                    sSQL = "CREATE TABLE Net11MatriculasConductores (" +
                                "CodigoConductor INT, " +
                                "CodigoMatricula INT, " +
                        "PRIMARY KEY (CodigoConductor, CodigoMatricula), " +
                                "FOREIGN KEY (CodigoConductor) REFERENCES Net11Conductores(CodigoConductor), " +
                                "FOREIGN KEY (CodigoMatricula) REFERENCES Net11Matriculas(CodigoMatricula))";
                }


                objBBDD.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Parámetros extra: Query = " + sSQL);
                throw ex;
            }
        }

        /// <summary>
        /// Counts rows for the exact pair, and the composite key keeps the count at 0 or 1.
        /// </summary>
        public static bool Existe(Int64 iCodigoConductor, Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net11MatriculasConductores WHERE" + 
                            objBBDD.SQL.TratarNumero("CodigoConductor", iCodigoConductor) + "AND" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The query has no ORDER BY, so when a plate has several drivers, the query does not fix
        /// which one comes back.
        /// </summary>
        public static Int64 PrimerConductorAsociado(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            string sSQL = "SELECT CodigoConductor FROM Net11MatriculasConductores WHERE" +
                            objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            return objBBDD.ExecuteInt64(sSQL);
        }

        public static DataTable dtConductoresAsociados(Int64 iCodigoMatricula, BBDD objBBDD)
        {
            DataTable dt = new DataTable();

            // Builds "Apellido1 Apellido2, Nombre" in the database. ConvertirNuloA replaces null
            // surnames, RTRIM removes trailing padding, and SimboloConcat supplies the engine's
            // concatenation operator. For 'AA', 'BB' and 'NN', the Nombre column reads 'AA BB,
            // NN', and Codigo carries the driver code.
            string sSQL = "SELECT Net11Conductores.codigoconductor as Codigo, RTRIM(" + objBBDD.SQL.ConvertirNuloA("Apellido1", "") + ")" + objBBDD.SQL.SimboloConcat() + "' '" + 
                                objBBDD.SQL.SimboloConcat() + "RTRIM(" + objBBDD.SQL.ConvertirNuloA("Apellido2", "") + ")" + objBBDD.SQL.SimboloConcat() +
                                "', '" + objBBDD.SQL.SimboloConcat() + 
                                "RTRIM(Nombre) as Nombre FROM Net11Conductores, Net11MatriculasConductores " +
                                "WHERE Net11Conductores.codigoconductor = Net11MatriculasConductores.codigoconductor AND " + objBBDD.SQL.TratarNumero("CodigoMatricula", iCodigoMatricula);

            // CargarDataTable fills the new dt, which goes back with the columns Codigo and
            // Nombre.
            objBBDD.CargarDataTable(dt, sSQL);

            return dt;
        }
    }
}
