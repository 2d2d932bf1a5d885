/*
 * Maintains RES_F2 rows, which belong to a reservation (RENRO) and a renewal (REREN) within a
 * company (EMIBCOD), and also carry a document series and number. Construir and Construir2 are
 * one-off data and schema steps: the first turns two date columns into text, and the second widens
 * the account column and adds three columns filled with a blank. Renumerar and Anular find rows by
 * company, series and number, and rewrite those two fields. The summing, counting and
 * account-update methods find rows by company, reservation and renewal instead. Every method runs
 * the SQL it builds on the BBDD object it receives.
 */
using System;
using BasesDatos = Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Res_F2
    {
        /// <summary>
        /// Rewrites REF2EFVT and REF2FPRO in place using Oracle's TO_CHAR with 'dd/mm/yy'. This
        /// stores two-digit day, month and year separated by slashes, so the century is not kept in
        /// the stored text.
        /// </summary>
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            //* Transformacion del campo a texto para que pueda       */-
            //* Aceptar valores que no sean fechas                    */-
            //* ------------------------------------------------------*-
            try
            {
                string sQuery1 = "UPDATE RES_F2 SET REF2EFVT = TO_CHAR(REF2EFVT,'dd/mm/yy')";
                string sQuery2 = "UPDATE RES_F2 SET REF2FPRO = TO_CHAR(REF2FPRO,'dd/mm/yy')";

                // The two updates run in sequence, and a failure in the first stops the second
                // from running. The logged message adds ex.Message to the fixed text.
                string[] sQuerys = { sQuery1, sQuery2};
                foreach (string sQuery in sQuerys)
                {
                    objBBDD.ExecuteNonQuery(sQuery);

                }

            }
            catch (Exception ex)
            {
                General.Log.LogException(ex, "Error al modificar los datos de la tabla Res_F2: " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// The ALTER statements must run before the UPDATEs, because the UPDATEs write to the
        /// columns those ALTERs create. Each new column is then set to a single space on every
        /// existing row. Any failure stops the remaining statements, and the error is logged and
        /// rethrown.
        /// </summary>
        public static void Construir2(BasesDatos.BBDD objBBDD)
        {
            BasesDatos.SQL objBBDDCons = objBBDD.SQL;
            try
            {
                string[] sQuerys = {
                                                    "ALTER TABLE RES_F2 MODIFY REF2EFCTA CHAR(20)",
                                                    "ALTER TABLE RES_F2 ADD REF2EFIBP CHAR(2)",
                                                    "ALTER TABLE RES_F2 ADD REF2EFIBD CHAR(2)",
                                                    "ALTER TABLE RES_F2 ADD REF2EFBIC CHAR(11)",
                                                    "UPDATE RES_F2 SET REF2EFIBP = ' '",
                                                    "UPDATE RES_F2 SET REF2EFIBD = ' '",
                                                    "UPDATE RES_F2 SET REF2EFBIC = ' '"
                                                 };
                foreach (string sQuery in sQuerys)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                General.Log.LogException(ex, "Error al modificar la Tabla RES_F2");
                throw ex;
            }
        }


       /// <summary>
       /// Moves every row of one company's document, identified by its old series and number, to
       /// the new series and number. The number is passed as text through TratarCadena. Returns the
       /// count reported by ExecuteNonQuery.
       /// </summary>
       public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie, string sNuevoNum, BasesDatos.BBDD objTransaccion)
        {
            string sqlRenumerar;
            sqlRenumerar = "UPDATE RES_F2 SET ReF2Ser = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + ", ReF2Nro = " + objTransaccion.SQL.TratarCadena(sNuevoNum) + "" +    
                                "WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " and ReF2Ser = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and ReF2Nro = " + objTransaccion.SQL.TratarCadena(sNumDoc);
            return objTransaccion.ExecuteNonQuery(sqlRenumerar);
        }

       /// <summary>
       /// Detaches rows from a document without deleting them: the series becomes one space and the
       /// number becomes 0. The rows are matched the same way as in Renumerar.
       /// </summary>
       public static int Anular(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BasesDatos.BBDD objTransaccion)
       {
           string sqlAnular;
           sqlAnular = "UPDATE RES_F2 SET ReF2Ser = ' ', ReF2Nro = 0 " + 
                               " WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " and ReF2Ser = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and ReF2Nro  = " + objTransaccion.SQL.TratarCadena(sNumDoc);
           return objTransaccion.ExecuteNonQuery(sqlAnular);
       }

        /// <summary>
        /// Sums REF2EFIT for the reservation, counting only rows of type 'R'. The renewal is fixed
        /// at 1 here, while ImporteTotalNeto takes the renewal as a parameter.
        /// </summary>
        public static decimal ImporteTimFaseII(long iCodReserva, string sCodEmpresa, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT SUM(REF2EFIT) FROM RES_F2 WHERE " + 
                                objBBDD.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + " AND " +
                                objBBDD.SQL.TratarNumero("RENRO", iCodReserva) + " AND " +
                                objBBDD.SQL.TratarNumero("REREN", 1) + " AND " +
                                objBBDD.SQL.TratarCadena("REF2TIP", "R");
            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Sums REF2EFIM over all rows of the reservation and renewal, whatever their REF2TIP.
        /// </summary>
        public static decimal ImporteTotalNeto(long iCodReserva, long iCodRenovacion, string sCodEmpresa, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT SUM(REF2EFIM) FROM RES_F2 WHERE " +
                            objBBDD.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + " AND " +
                            objBBDD.SQL.TratarNumero("REREN", iCodRenovacion) + " AND " +
                            objBBDD.SQL.TratarNumero("RENRO", iCodReserva);
            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Counts the rows of the reservation and renewal whose REF2CART is not a single blank.
        /// Under SQL rules, NULL values fail the &lt;&gt; test and are not counted, so 0 means no
        /// row has a non-blank value there.
        /// </summary>
        public static int ValidaCuenta(long iCodReserva, long iCodRenovacion, string sCodEmpresa, BasesDatos.BBDD objBBDD)
        {
            string sQuery;
            sQuery = "SELECT COUNT(*) FROM RES_F2 WHERE " +
                            objBBDD.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + " AND " +
                            objBBDD.SQL.TratarNumero("RENRO", iCodReserva) + " AND " +
                            objBBDD.SQL.TratarNumero("REREN", iCodRenovacion) +
                            " AND REF2CART <> ' '";
            return objBBDD.ExecuteInt(sQuery);
        }

        /// <summary>
        /// Writes the bank, branch, check digits and account number to every row of the reservation
        /// and renewal at once. REF2EFCTA holds up to 20 characters after Construir2.
        /// </summary>
        public static int UpdateCuentaFaseII(string sCodEmpresa, long iCodReserva, long iCodRenovacion, string sCodBanco, string sCodAgencia, string sDC, string sCuenta, BasesDatos.BBDD objTransaccion)
        {
            string sQuery;
            sQuery = "UPDATE RES_F2 SET REF2EFBANC = " + objTransaccion.SQL.TratarCadena(sCodBanco) +
                                       ",REF2EFAGEC = " + objTransaccion.SQL.TratarCadena(sCodAgencia) +
                                       ",REF2EFDC = " + objTransaccion.SQL.TratarCadena(sDC) +
                                       ",REF2EFCTA = " + objTransaccion.SQL.TratarCadena(sCuenta) +
                            " WHERE " + objTransaccion.SQL.TratarCadena("EMIBCOD", sCodEmpresa) + " AND " +
                                        objTransaccion.SQL.TratarCadena("RENRO", iCodReserva) + " AND "+
                                        objTransaccion.SQL.TratarCadena("REREN", iCodRenovacion);
            return objTransaccion.ExecuteNonQuery(sQuery);
        }

    }
}
