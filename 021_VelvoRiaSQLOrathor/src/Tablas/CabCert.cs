/*
 * Maintains and queries CABCERTI, the table of measurements (MedCerCod) for a work (ObrCod) and
 * budget (TPreCod), together with their invoice series and number (MSerFac, MNroFac). Construir1
 * to Construir4 are schema changes that build on each other. Construir4 renames a column that
 * Construir3 adds, so they must be applied in order. The remaining methods look up existing, last,
 * previous and next measurements and their dates for a work and budget, and rewrite or clear the
 * invoice reference of matching rows. Each method runs its SQL on the BBDD passed in and builds
 * values with its SQL helper.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class CabCert
    {
        public CabCert() {}

        /// <summary>
        /// Adds MSerFac and MNroFac, then copies each row's ObrCod into MSerFac and MedCerCod into
        /// MNroFac, so existing rows start with those values as their invoice reference. The UPDATE
        /// must follow both ALTERs. A failure is logged and rethrown.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;

            try
            {
                string[] aSql = {
                                    "ALTER TABLE CABCERTI ADD MSerFac CHAR(5)",
                                    "ALTER TABLE CABCERTI ADD MNroFac NUMERIC(15)",
                                    "UPDATE CABCERTI SET MSerFac=ObrCod, MNroFac=MedCerCod"
                                };
                foreach (string cSql in aSql)
                {
                    objTransaccion.ExecuteNonQuery(cSql);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la Tabla CABCERTI");
                throw ex;
            }
        }

        public static void Construir2(BBDD objBBDD)
        {

            SQL sql = objBBDD.SQL;
            try
            {
                // The eighteen ALTERs come first and the eighteen UPDATEs after them, one UPDATE
                // per new column. Character columns get a single space and numeric ones 0, so no
                // existing row is left with NULL in any of them. The loop stops at the first
                // failing statement.
                string[] aSql = {
                        "ALTER TABLE CABCERTI ADD FinCerEE CHAR(10)"
                        ,"ALTER TABLE CABCERTI ADD FinCerSE CHAR(5)"
                        ,"ALTER TABLE CABCERTI ADD FinCerNE NUMERIC(15)"
                        ,"ALTER TABLE CABCERTI ADD FinCerER CHAR(10)"
                        ,"ALTER TABLE CABCERTI ADD FinCerSR CHAR(5)"
                        ,"ALTER TABLE CABCERTI ADD FinCerNR NUMERIC(15)"
                        ,"ALTER TABLE CABCERTI ADD FinCerEAE CHAR(10)"
                        ,"ALTER TABLE CABCERTI ADD FinCerEjAE CHAR(2)"
                        ,"ALTER TABLE CABCERTI ADD FinCerNAE NUMERIC(10)"
                        ,"ALTER TABLE CABCERTI ADD FinCerEAR CHAR(10)"
                        ,"ALTER TABLE CABCERTI ADD FinCerEjAR CHAR(2)"
                        ,"ALTER TABLE CABCERTI ADD FinCerNAR NUMERIC(10)"
                        ,"ALTER TABLE CABCERTI ADD FinCeRetTE NUMERIC(17,2)"
                        ,"ALTER TABLE CABCERTI ADD FinCeIvaBE NUMERIC(17,2)"
                        ,"ALTER TABLE CABCERTI ADD FinCeIvaTE NUMERIC(17,2)"
                        ,"ALTER TABLE CABCERTI ADD FinCeRetTR NUMERIC(17,2)"
                        ,"ALTER TABLE CABCERTI ADD FinCeIvaBR NUMERIC(17,2)"
                        ,"ALTER TABLE CABCERTI ADD FinCeIvaTR NUMERIC(17,2)"

                        ,"UPDATE CABCERTI SET FinCerEE = ' '"
                        ,"UPDATE CABCERTI SET FinCerSE = ' '"
                        ,"UPDATE CABCERTI SET FinCerNE = 0"
                        ,"UPDATE CABCERTI SET FinCerER = ' '"
                        ,"UPDATE CABCERTI SET FinCerSR = ' '"
                        ,"UPDATE CABCERTI SET FinCerNR = 0"
                        ,"UPDATE CABCERTI SET FinCerEAE = ' '"
                        ,"UPDATE CABCERTI SET FinCerEjAE = ' '"
                        ,"UPDATE CABCERTI SET FinCerNAE = 0"
                        ,"UPDATE CABCERTI SET FinCerEAR = ' '"
                        ,"UPDATE CABCERTI SET FinCerEjAR = ' '"
                        ,"UPDATE CABCERTI SET FinCerNAR = 0"
                        ,"UPDATE CABCERTI SET FinCeRetTE = 0"
                        ,"UPDATE CABCERTI SET FinCeIvaBE = 0"
                        ,"UPDATE CABCERTI SET FinCeIvaTE = 0"
                        ,"UPDATE CABCERTI SET FinCeRetTR = 0"
                        ,"UPDATE CABCERTI SET FinCeIvaBR = 0"
                        ,"UPDATE CABCERTI SET FinCeIvaTR = 0"
                        };

                foreach (string cSql in aSql)
                {
                    objBBDD.ExecuteNonQuery(cSql);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la Tabla CABCERTI");
                throw ex;
            }
        }


        public static void Construir3(BBDD objBBDD)
        {

            SQL sql = objBBDD.SQL;
            try
            {
                // VARCHAR2 and MODIFY ... NUMBER are Oracle syntax. The two MODIFY statements
                // widen the precision of FINCERIVAB and FINCERIVAT to NUMBER(21,6).
                string[] aSql = {
                        "ALTER TABLE CABCERTI ADD FINCEIVACOD CHAR(2)",
                        "ALTER TABLE CABCERTI ADD FINCEOBS VARCHAR2(4000)",
                        "ALTER TABLE CABCERTI MODIFY FINCERIVAB NUMBER(21,6)",
                        "ALTER TABLE CABCERTI MODIFY FINCERIVAT NUMBER(21,6)"
                        };

                foreach (string cSql in aSql)
                {
                    objBBDD.ExecuteNonQuery(cSql);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la Tabla CABCERTI");
                throw ex;
            }
        }


        public static void Construir4(BBDD objBBDD)
        {

            SQL sql = objBBDD.SQL;
            try
            {
                // Renames the column that Construir3 added, then fills it. Each row takes the IVAS
                // code whose trimmed text equals the trimmed text of its FINCERIVAP. For example,
                // FINCERIVAP 21 matches an IVASCOD of '21'. A row with no match gets NULL from the
                // subquery, which the third statement replaces with a space. If IVAS has two codes
                // with the same trimmed text, Oracle rejects the subquery as returning more than
                // one row.
                string[] aSql = {
                 "ALTER TABLE CABCERTI RENAME COLUMN FINCEIVACOD TO FINCEIVACO"
                ,"UPDATE CABCERTI T1 SET T1.FINCEIVACO = (SELECT IVAS.IVASCOD FROM IVAS WHERE TRIM(TO_CHAR(T1.FINCERIVAP)) = TRIM(IVAS.IVASCOD)) "
                ,"UPDATE CABCERTI SET FINCEIVACO = ' ' WHERE FINCEIVACO IS NULL"
                };

                foreach (string cSql in aSql)
                {
                    objBBDD.ExecuteNonQuery(cSql);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la Tabla CABCERTI");
                throw ex;
            }
        }


        /// <summary>
        /// True when at least one row exists for this work, budget and measurement code.
        /// </summary>
        public static bool ExisteMed(string sCodObra, string sCodPresu, Int64 iCodMed, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            Int32 iCuenta;

            cSql = "SELECT COUNT(*) FROM CABCERTI WHERE" +
                objBBDD.SQL.TratarCadena("ObrCod", sCodObra) +
                "AND" + objBBDD.SQL.TratarCadena("TPreCod", sCodPresu) +
                "AND" + objBBDD.SQL.TratarNumero("MedCerCod", iCodMed);

            iCuenta = objBBDD.ExecuteInt(cSql);

            if (iCuenta > 0)
            {
                return true;
            }
            
            return false;
        }
        /// <summary>
        /// Same test as ExisteMed without the measurement code: true if the work and budget have
        /// any measurement at all.
        /// </summary>
        public static bool ExisteAlgunaMed(string sCodObra, string sCodPresu, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            Int32 iCuenta;

            cSql = "SELECT COUNT (*) FROM CABCERTI WHERE " +
                " ObrCod = " + objBBDD.SQL.TratarCadena(sCodObra) +
                " AND TPreCod = " + objBBDD.SQL.TratarCadena(sCodPresu);

            iCuenta = objBBDD.ExecuteInt(cSql);

            if (iCuenta > 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Sorts the measurement codes in descending order and returns the first, which is the
        /// highest. It returns 0 when the work and budget have none. For codes 1, 3 and 7 the
        /// result is 7.
        /// </summary>
        public static Int64 UltimaMedicion(string sCodObra, string sCodPresu, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            DataTable oDataTable;

            cSql = "SELECT MedCerCod FROM CABCERTI WHERE " +
                " ObrCod = " + objBBDD.SQL.TratarCadena(sCodObra) +
                " AND TPreCod = " + objBBDD.SQL.TratarCadena(sCodPresu) +
                " ORDER BY MedCerCod DESC";

            oDataTable = new DataTable();
            objBBDD.CargarDataTable(oDataTable, cSql);

            if (oDataTable.Rows.Count > 0)
            {
                return Convert.ToInt64(oDataTable.Rows[0]["MedCerCod"]);
            }
            return 0;
        }

        /// <summary>
        /// Returns the largest code below iCodMed, or 0 when none is lower. For stored codes 1, 3
        /// and 7 and iCodMed 5 the result is 3; for iCodMed 1 it is 0. iCodMed does not have to
        /// exist itself.
        /// </summary>
        public static Int64 MedCerCodAnterior(string sCodObra, string sCodPresu, Int64 iCodMed, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            DataTable oDataTable;

            cSql = "SELECT MedCerCod FROM CABCERTI WHERE" +
                objBBDD.SQL.TratarCadena("ObrCod", sCodObra) +
                "AND" + objBBDD.SQL.TratarCadena("TPreCod", sCodPresu) +
                "AND MedCerCod < " + objBBDD.SQL.TratarNumero(iCodMed) +
                " ORDER BY MedCerCod DESC";

            oDataTable = new DataTable();
            objBBDD.CargarDataTable(oDataTable, cSql);

            if (oDataTable.Rows.Count > 0)
            {
                return Convert.ToInt64(oDataTable.Rows[0]["MedCerCod"]);
            }
            return 0;
        }

        /// <summary>
        /// Mirror of MedCerCodAnterior: the smallest code above iCodMed, or 0 when none is higher.
        /// For codes 1, 3 and 7 and iCodMed 5 the result is 7.
        /// </summary>
        public static Int64 MedCerCodSiguiente(string sCodObra, string sCodPresu, Int64 iCodMed, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            DataTable oDataTable;

            cSql = "SELECT MedCerCod FROM CABCERTI WHERE" +
                objBBDD.SQL.TratarCadena("ObrCod", sCodObra) +
                "AND" + objBBDD.SQL.TratarCadena("TPreCod", sCodPresu) +
                "AND MedCerCod > " + objBBDD.SQL.TratarNumero(iCodMed) +
                " ORDER BY MedCerCod ASC";

            oDataTable = new DataTable();
            objBBDD.CargarDataTable(oDataTable, cSql);

            if (oDataTable.Rows.Count > 0)
            {
                return Convert.ToInt64(oDataTable.Rows[0]["MedCerCod"]);
            }
            return 0;
        }

        /// <summary>
        /// Returns the MedCerFech of the same row that MedCerCodAnterior picks: the largest code
        /// below iCodMed.
        /// </summary>
        public static DateTime FechaMedicionAnterior(string sCodObra, string sCodPresu, Int64 iCodMed, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            DataTable oDataTable;
            DateTime dMedCerFech;

            cSql = "SELECT MedCerFech FROM CABCERTI WHERE" +
                objBBDD.SQL.TratarCadena("ObrCod", sCodObra) +
                "AND" + objBBDD.SQL.TratarCadena("TPreCod", sCodPresu) +
                "AND MedCerCod < " + objBBDD.SQL.TratarNumero(iCodMed) +
                " ORDER BY MedCerCod DESC";

            oDataTable = new DataTable();
            objBBDD.CargarDataTable(oDataTable, cSql);

            if (oDataTable.Rows.Count > 0)
            {
                dMedCerFech = Convert.ToDateTime(oDataTable.Rows[0]["MedCerFech"]);
                objBBDD.IsNulo(dMedCerFech, Type.GetType("System.DateTime"));
                return dMedCerFech;
            }
            return Convert.ToDateTime(DBNull.Value);
        }

        /// <summary>
        /// Returns the MedCerFech of the same row that MedCerCodSiguiente picks: the smallest code
        /// above iCodMed.
        /// </summary>
        public static DateTime FechaMedicionSiguiente(string sCodObra, string sCodPresu, Int64 iCodMed, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            DataTable oDataTable;
            DateTime dMedCerFech;

            cSql = "SELECT MedCerFech FROM CABCERTI WHERE" +
                objBBDD.SQL.TratarCadena("ObrCod", sCodObra) +
                "AND" + objBBDD.SQL.TratarCadena("TPreCod", sCodPresu) +
                "AND MedCerCod > " + objBBDD.SQL.TratarNumero(iCodMed) +
                " ORDER BY MedCerCod ASC";

            oDataTable = new DataTable();
            objBBDD.CargarDataTable(oDataTable, cSql);

            if (oDataTable.Rows.Count > 0)
            {
                dMedCerFech = Convert.ToDateTime(oDataTable.Rows[0]["MedCerFech"]);
                objBBDD.IsNulo(dMedCerFech, Type.GetType("System.DateTime"));
                return dMedCerFech;
            }

            return Convert.ToDateTime(DBNull.Value);
        }

        /// <summary>
        /// The row is chosen by highest MedCerCod, not by latest MedCerFech. If an earlier code
        /// carries a later date, that later date is not returned.
        /// </summary>
        public static DateTime UltimaFecha(string sCodObra, string sCodPresu, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;
            DataTable oDataTable;
            DateTime dMedCerFech;

            cSql = "SELECT MedCerFech FROM CABCERTI WHERE " +
                " ObrCod = " + objBBDD.SQL.TratarCadena(sCodObra) +
                " AND TPreCod = " + objBBDD.SQL.TratarCadena(sCodPresu) +
                " ORDER BY MedCerCod DESC";

            oDataTable = new DataTable();
            objBBDD.CargarDataTable(oDataTable, cSql);

            if (oDataTable.Rows.Count > 0)
            {
                dMedCerFech = Convert.ToDateTime(oDataTable.Rows[0]["MedCerFech"]);
                objBBDD.IsNulo(dMedCerFech, Type.GetType("System.DateTime"));
                return dMedCerFech;
            }
            return Convert.ToDateTime(DBNull.Value);
        }

        /// <summary>
        /// Moves every CABCERTI row with the old series and number to the new pair. It returns the
        /// number of rows changed, and 0 when nothing matches.
        /// </summary>
        public static int Renumerar(String sSerie, String sNumero, String sNuevaSerie, 
            String sNuevoNumero, BBDD objTransaccion)
        {

            string cSql;

            cSql = "UPDATE CABCERTI SET MSerFac = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) +
                ", MNroFac = " + objTransaccion.SQL.TratarCadena(sNuevoNumero) +
                " WHERE MSerFac = " + objTransaccion.SQL.TratarCadena(sSerie) +
                " and MNroFac = " + objTransaccion.SQL.TratarCadena(sNumero);

            return objTransaccion.ExecuteNonQuery(cSql);
        }

        /// <summary>
        /// Clears the invoice reference of matching rows by setting the series to a space and the
        /// number to 0. It returns the count of rows updated.
        /// </summary>
        public static int Anular(String sSerie, String sNumero, BBDD objTransaccion)
        {
            string cSql;

            cSql = "UPDATE CABCERTI " +
                " SET MSerFac = ' ', MNroFac = 0 " +
                " WHERE MSerFac = " + objTransaccion.SQL.TratarCadena(sSerie) +
                " and MNroFac = " + objTransaccion.SQL.TratarCadena(sNumero);

            return objTransaccion.ExecuteNonQuery(cSql);
        }

    }
}
