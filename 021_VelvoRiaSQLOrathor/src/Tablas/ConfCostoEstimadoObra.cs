/*
 * Manages versioned cost-estimate settings for an obra. Header rows live in CONFCOSTOESTIMADOOBRA
 * and per-unit rows in CONFCOSTOESTIMADOOBRAUNITARIOS, and every query is built as text through
 * the SQL helper of the BBDD object. A version is created with the next free IdVersion, either
 * empty or copied from a base version. ModificarCostoEstimadoObra then stores its four integer
 * choice columns and can make it the single active ('S') version. CrearUnitarios fills its unit
 * rows, and the ActualizarCostoEstimado overloads change their estimated cost. The Obtener*
 * methods read the active version's choice and sum the pending consumption of matching acopio rows
 * multiplied by a unit cost chosen through that choice.
 */
using System;
using System.Globalization;
using Zalvovex.BasesDatos;
using System.Data;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Stateless static helpers; every method receives the obra code and the BBDD connection, and
    /// the methods that write open and commit their own transaction on that connection.
    /// </summary>
    public class ConfCostoEstimadoObra
    {
        /// <summary>
        /// Only builds the query text and does not run it; the caller executes it. Activa comes
        /// back as 1 or 0 instead of 'S'/'N', and every version of the obra is listed, active or
        /// not.
        /// </summary>
        public static string getSQLCostosVersiones(string sObra, BBDD objBDD)
        {
            string sSQL = "SELECT IdVersion, " +
                "case Activa when 'S' then 1 else 0 end as Activa, " +
                "Fecha, Descripcion " +
                "FROM ConfCostoEstimadoObra " +
                "WHERE " + objBDD.SQL.TratarCadena("ObrCod", sObra);

            return sSQL;
        }

        /// <summary>
        /// Returns 0 when the obra has no active version, when the version's COSTOPREVISTO choice
        /// is anything other than 1, or when dtAcopio is empty. Otherwise it filters dtAcopio by
        /// obra, budget, chapter, descompuesto and contract, and adds CONSUMOPEND times the unit's
        /// CostoPrevisto for each match. Unlike the other three Obtener methods, it has no fallback
        /// to other cost columns.
        /// </summary>
        public static decimal ObtenerCostoPrevisto(DataTable dtAcopio, string sObra, string sPresu, string sCapitulo, string sDescompuesto, string sContrato, BBDD objBBDD)
        {
            decimal dCosto = 0;
            DataTable dtTemp = new DataTable();
            SQL oSQL = objBBDD.SQL;

            string sSQL = "SELECT IDVERSION, COSTOPREVISTO FROM CONFCOSTOESTIMADOOBRA WHERE " +
                oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("ACTIVA", "S");
            // If more than one header is marked 'S', only the first row returned is used below.
            objBBDD.CargarDataTable(dtTemp, sSQL);
            if (dtTemp.Rows.Count > 0)
            {
                string iVersion = dtTemp.Rows[0]["IDVERSION"].ToString();
                // The choice column must hold an integer; a null value gives an empty string and
                // int.Parse throws.
                int iEleccion = int.Parse(dtTemp.Rows[0]["COSTOPREVISTO"].ToString());
                if ((iEleccion == 1) && (dtAcopio.Rows.Count > 0))
                {
                    // The same TratarCadena helper that writes SQL conditions builds this
                    // DataTable.Select filter, so its output must also be valid DataColumn
                    // expression syntax with column names that exist in dtAcopio.
                    DataRow[] drResult = dtAcopio.Select(oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                        oSQL.TratarCadena("TPreCod", sPresu) + " AND " + oSQL.TratarCadena("CapCod", sCapitulo) + " AND " +
                        oSQL.TratarCadena("ParDesCod", sDescompuesto) + " AND " + oSQL.TratarCadena("ParDesCon", sContrato));
                    foreach (DataRow item in drResult)
                    {
                        sSQL = "SELECT CostoPrevisto FROM ConfCostoEstimadoObraUnitarios WHERE " +
                            oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("IdVersion", iVersion) +
                            " AND " + oSQL.TratarCadena("IdUniPar", item["IDUNIPAR"].ToString());
                        // One query per matching acopio row; each looks up the unit row by
                        // IDUNIPAR within the active version.
                        decimal dCostoTemp = objBBDD.ExecuteDecimal(sSQL);
                        // Example: CONSUMOPEND 12.5 and a unit cost of 8 add 100 to the total.
                        // decimal.Parse uses the current culture for the CONSUMOPEND text.
                        dCosto += (decimal.Parse(item["CONSUMOPEND"].ToString()) * dCostoTemp);
                    }
                }
            }

            return dCosto;
        }

        /// <summary>
        /// Same flow as ObtenerCostoPrevisto, but any non-zero COSTOCONTRATADO choice enables the
        /// sum. For each matching row, the choice picks the order in which the unit's cost columns
        /// are tried: COSTOCONTRATADO first, then the next non-zero column in the order that case
        /// lists.
        /// </summary>
        public static decimal ObtenerCostoContratado(DataTable dtAcopio, string sObra, string sPresu, string sCapitulo, string sDescompuesto, string sContrato, BBDD objBBDD)
        {
            decimal dCosto = 0;
            DataTable dtTemp = new DataTable();
            SQL oSQL = objBBDD.SQL;
            string sSQL = "";

            sSQL = "SELECT IDVERSION, COSTOCONTRATADO FROM CONFCOSTOESTIMADOOBRA WHERE " +
                oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("ACTIVA", "S");
            objBBDD.CargarDataTable(dtTemp, sSQL);
            if (dtTemp.Rows.Count > 0)
            {
                string iVersion = dtTemp.Rows[0]["IDVERSION"].ToString();
                int iEleccion = int.Parse(dtTemp.Rows[0]["COSTOCONTRATADO"].ToString());
                // A choice of 0 means this cost is not configured for the version, so the method
                // returns 0 without touching dtAcopio.
                if ((iEleccion != 0) && (dtAcopio.Rows.Count > 0))
                {
                    DataRow[] drResult = dtAcopio.Select(oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                        oSQL.TratarCadena("TPreCod", sPresu) + " AND " + oSQL.TratarCadena("CapCod", sCapitulo) + " AND " +
                        oSQL.TratarCadena("ParDesCod", sDescompuesto) + " AND " + oSQL.TratarCadena("ParDesCon", sContrato));
                    foreach (DataRow item in drResult)
                    {
                        // Cases 1–6 are the six orders of the three fallback columns after
                        // COSTOCONTRATADO: 1 ultima-compra, estimado, previsto; 2 ultima-compra,
                        // previsto, estimado; 3 estimado, ultima-compra, previsto; 4 estimado,
                        // previsto, ultima-compra; 5 previsto, ultima-compra, estimado; 6
                        // previsto, estimado, ultima-compra.
                        switch (iEleccion)
                        {
                            case 1:
                                // Example: contratado 0, ultima-compra 0, estimado 7, previsto 9
                                // gives 7. If estimado were also 0 the result would be 9, the last
                                // column, which is returned even when it is 0.
                                sSQL = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOESTIMADO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOCONTRATADO END) AS COSTO";
                                break;
                            case 2:
                                sSQL = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOESTIMADO ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOCONTRATADO END) AS COSTO";
                                break;
                            case 3:
                                sSQL = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOPREVISTO ELSE COSTOULTIMACOMPRA END) ELSE COSTOESTIMADO END) ELSE COSTOCONTRATADO END) AS COSTO";
                                break;
                            case 4:
                                sSQL = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) ELSE COSTOCONTRATADO END) AS COSTO";
                                break;
                            case 5:
                                sSQL = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOESTIMADO ELSE COSTOULTIMACOMPRA END) ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) AS COSTO";
                                break;
                            case 6:
                                sSQL = "SELECT (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOESTIMADO END) ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) AS COSTO";
                                break;
                        }
                        // sSQL is reassigned in the switch on every iteration, so the FROM/WHERE
                        // part is appended once per row and does not accumulate.
                        sSQL = sSQL + " FROM ConfCostoEstimadoObraUnitarios WHERE " +
                            oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("IdVersion", iVersion) +
                            " AND " + oSQL.TratarCadena("IdUniPar", item["IDUNIPAR"].ToString());
                        decimal dCostoTemp = objBBDD.ExecuteDecimal(sSQL);
                        dCosto += (decimal.Parse(item["CONSUMOPEND"].ToString()) * dCostoTemp);
                    }
                }
            }

            return dCosto;
        }

        /// <summary>
        /// Mirror of ObtenerCostoContratado with COSTOULTIMACOMPRA tried first. The active
        /// version's COSTOULTIMACOMPRA choice selects the fallback order, and a choice of 0 yields
        /// 0.
        /// </summary>
        public static decimal ObtenerCostoUltCompra(DataTable dtAcopio, string sObra, string sPresu, string sCapitulo, string sDescompuesto, string sContrato, BBDD objBBDD)
        {
            decimal dCosto = 0;
            DataTable dtTemp = new DataTable();
            SQL oSQL = objBBDD.SQL;
            string sSQL = "";

            sSQL = "SELECT IDVERSION, COSTOULTIMACOMPRA FROM CONFCOSTOESTIMADOOBRA WHERE " +
                oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("ACTIVA", "S");
            objBBDD.CargarDataTable(dtTemp, sSQL);
            if (dtTemp.Rows.Count > 0)
            {
                string iVersion = dtTemp.Rows[0]["IDVERSION"].ToString();
                int iEleccion = int.Parse(dtTemp.Rows[0]["COSTOULTIMACOMPRA"].ToString());
                if ((iEleccion != 0) && (dtAcopio.Rows.Count > 0))
                {
                    DataRow[] drResult = dtAcopio.Select(oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                        oSQL.TratarCadena("TPreCod", sPresu) + " AND " + oSQL.TratarCadena("CapCod", sCapitulo) + " AND " +
                        oSQL.TratarCadena("ParDesCod", sDescompuesto) + " AND " + oSQL.TratarCadena("ParDesCon", sContrato));
                    foreach (DataRow item in drResult)
                    {
                        // Fallback orders after COSTOULTIMACOMPRA: 1 contratado, estimado,
                        // previsto; 2 contratado, previsto, estimado; 3 estimado, contratado,
                        // previsto; 4 estimado, previsto, contratado; 5 previsto, contratado,
                        // estimado; 6 previsto, estimado, contratado.
                        switch (iEleccion)
                        {
                            case 1:
                                // Example: ultima-compra 0, contratado 15 gives 15 no matter what
                                // the other two hold.
                                sSQL = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOESTIMADO END) ELSE COSTOCONTRATADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                                break;
                            case 2:
                                sSQL = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOESTIMADO ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                                break;
                            case 3:
                                sSQL = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOCONTRATADO END) ELSE COSTOESTIMADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                                break;
                            case 4:
                                sSQL = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOCONTRATADO ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                                break;
                            case 5:
                                sSQL = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOESTIMADO ELSE COSTOCONTRATADO END) ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                                break;
                            case 6:
                                sSQL = "SELECT (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOESTIMADO WHEN 0 THEN COSTOCONTRATADO ELSE COSTOESTIMADO END) ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) AS COSTO";
                                break;
                        }
                        sSQL = sSQL + " FROM ConfCostoEstimadoObraUnitarios WHERE " +
                            oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("IdVersion", iVersion) +
                            " AND " + oSQL.TratarCadena("IdUniPar", item["IDUNIPAR"].ToString());
                        decimal dCostoTemp = objBBDD.ExecuteDecimal(sSQL);
                        dCosto += (decimal.Parse(item["CONSUMOPEND"].ToString()) * dCostoTemp);
                    }
                }
            }

            return dCosto;
        }

        /// <summary>
        /// Mirror of ObtenerCostoContratado with COSTOESTIMADO tried first. The choice comes from
        /// the active version's COSTOESTIMADO column, and 0 disables the sum.
        /// </summary>
        public static decimal ObtenerCostoEstimado(DataTable dtAcopio, string sObra, string sPresu, string sCapitulo, string sDescompuesto, string sContrato, BBDD objBBDD)
        {
            decimal dCosto = 0;
            DataTable dtTemp = new DataTable();
            SQL oSQL = objBBDD.SQL;
            string sSQL = "";

            sSQL = "SELECT IDVERSION, COSTOESTIMADO FROM CONFCOSTOESTIMADOOBRA WHERE " +
                oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("ACTIVA", "S");
            objBBDD.CargarDataTable(dtTemp, sSQL);
            if (dtTemp.Rows.Count > 0)
            {
                string iVersion = dtTemp.Rows[0]["IDVERSION"].ToString();
                int iEleccion = int.Parse(dtTemp.Rows[0]["COSTOESTIMADO"].ToString());
                if ((iEleccion != 0) && (dtAcopio.Rows.Count > 0))
                {
                    DataRow[] drResult = dtAcopio.Select(oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                        oSQL.TratarCadena("TPreCod", sPresu) + " AND " + oSQL.TratarCadena("CapCod", sCapitulo) + " AND " +
                        oSQL.TratarCadena("ParDesCod", sDescompuesto) + " AND " + oSQL.TratarCadena("ParDesCon", sContrato));
                    foreach (DataRow item in drResult)
                    {
                        // Fallback orders after COSTOESTIMADO: 1 contratado, ultima-compra,
                        // previsto; 2 contratado, previsto, ultima-compra; 3 ultima-compra,
                        // contratado, previsto; 4 ultima-compra, previsto, contratado; 5 previsto,
                        // contratado, ultima-compra; 6 previsto, ultima-compra, contratado.
                        switch (iEleccion)
                        {
                            case 1:
                                sSQL = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOPREVISTO ELSE COSTOULTIMACOMPRA END) ELSE COSTOCONTRATADO END) ELSE COSTOESTIMADO END) AS COSTO";
                                break;
                            case 2:
                                sSQL = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOPREVISTO END) ELSE COSTOCONTRATADO END) ELSE COSTOESTIMADO END) AS COSTO";
                                break;
                            case 3:
                                sSQL = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOPREVISTO ELSE COSTOCONTRATADO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOESTIMADO END) AS COSTO";
                                break;
                            case 4:
                                sSQL = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN COSTOCONTRATADO ELSE COSTOPREVISTO END) ELSE COSTOULTIMACOMPRA END) ELSE COSTOESTIMADO END) AS COSTO";
                                break;
                            case 5:
                                sSQL = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOCONTRATADO WHEN 0 THEN COSTOULTIMACOMPRA ELSE COSTOCONTRATADO END) ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) AS COSTO";
                                break;
                            case 6:
                                sSQL = "SELECT (CASE COSTOESTIMADO WHEN 0 THEN (CASE COSTOPREVISTO WHEN 0 THEN (CASE COSTOULTIMACOMPRA WHEN 0 THEN COSTOCONTRATADO ELSE COSTOULTIMACOMPRA END) ELSE COSTOPREVISTO END) ELSE COSTOESTIMADO END) AS COSTO";
                                break;
                        }
                        sSQL = sSQL + " FROM ConfCostoEstimadoObraUnitarios WHERE " +
                            oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarCadena("IdVersion", iVersion) +
                            " AND " + oSQL.TratarCadena("IdUniPar", item["IDUNIPAR"].ToString());
                        decimal dCostoTemp = objBBDD.ExecuteDecimal(sSQL);
                        dCosto += (decimal.Parse(item["CONSUMOPEND"].ToString()) * dCostoTemp);
                    }
                }
            }

            return dCosto;
        }

        /// <summary>
        /// Returns the header row of one version, or null when it does not exist. ACTIVA is
        /// returned as the text 'true' or 'false', and the four choice columns are returned as
        /// stored.
        /// </summary>
        public static DataRow ObtenerVersion(string sObra, long iVersion, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;
            DataTable dt = new DataTable();
            string sSQL = "SELECT OBRCOD, IDVERSION, " +
                "case Activa when 'S' then 'true' else 'false' end as ACTIVA, " +
                "FECHA, DESCRIPCION, CREADAPOR, COSTOPREVISTO, COSTOCONTRATADO, COSTOULTIMACOMPRA, COSTOESTIMADO " +
                "FROM CONFCOSTOESTIMADOOBRA " +
                "WHERE " + objBBDD.SQL.TratarCadena("ObrCod", sObra) +
                " AND " + oSQL.TratarNumero("IDVERSION", iVersion);

            objBBDD.CargarDataTable(dt, sSQL);
            if (dt.Rows.Count == 0)
                return null;

            return dt.Rows[0];
        }

        /// <summary>
        /// Creates an empty version numbered MAX(IdVersion)+1 for the obra and returns that number.
        /// It is inactive, dated now, has an empty description, records the current user as
        /// creator, and sets all four choices to 0, so the Obtener* methods ignore it until it is
        /// modified.
        /// </summary>
        public static long InsertarCostoEstimadoObra(string sObra, BBDD objBDD)
        {
            string sUser = General.DatosUserGeneral.Nombre;
            SQL oSQL = objBDD.SQL;

            // The MAX read and the INSERT run inside one transaction so the computed number is
            // written in the same unit of work.
            objBDD.beginTransaction();
            string sSQL = "SELECT MAX(IdVersion) FROM ConfCostoEstimadoObra WHERE " + oSQL.TratarCadena("ObrCod", sObra);
            // Example: versions 1, 2 and 5 exist, so the new version is 6; numbers are not reused
            // after deletions below the maximum.
            long iVersion = objBDD.ExecuteInt64(sSQL) + 1;

            //Insertamos la nueva versión con el valor de versión = al máximo + 1.
            sSQL = "INSERT INTO CONFCOSTOESTIMADOOBRA (OBRCOD, IDVERSION, ACTIVA, FECHA, DESCRIPCION, " +
               "CREADAPOR, COSTOPREVISTO, COSTOCONTRATADO, COSTOULTIMACOMPRA, COSTOESTIMADO)" +
               "VALUES(" + objBDD.SQL.TratarCadena(sObra) + "," + oSQL.TratarNumeroNonQuery(iVersion) +
                    ", 'N', " + objBDD.SQL.TratarFecha(DateTime.Now) + ", '', " + objBDD.SQL.TratarCadena(sUser) + ", 0, 0, 0, 0)";

            objBDD.ExecuteNonQuery(sSQL);
            objBDD.commitTransaction();

            return iVersion;
        }

        /// <summary>
        /// Rewrites every editable header field of one version. CP, CC, CU and CE are the choice
        /// codes later read by ObtenerCostoPrevisto, ObtenerCostoContratado, ObtenerCostoUltCompra
        /// and ObtenerCostoEstimado.
        /// </summary>
        public static void ModificarCostoEstimadoObra(string sObra, long iVersion, bool bActiva, DateTime Fecha,
            string Descripcion, int CP, int CC, int CU, int CE, BBDD objBBDD)
        {
            string sActiva = "N";

            if (bActiva)
            {
                sActiva = "S";
            }

            SQL oSQL = objBBDD.SQL;

            // Both updates share one transaction, so the version change and the clearing of the
            // others are committed together.
            objBBDD.beginTransaction();
            string sSQL = "UPDATE CONFCOSTOESTIMADOOBRA SET " + oSQL.TratarCadena("ACTIVA", sActiva) + ", " + oSQL.TratarFecha("FECHA", Fecha) +
                ", " + oSQL.TratarCadena("DESCRIPCION", Descripcion) + ", " + oSQL.TratarNumero("COSTOPREVISTO", CP) +
                "," + oSQL.TratarNumero("COSTOCONTRATADO", CC) + ", " + oSQL.TratarNumero("COSTOULTIMACOMPRA", CU) +
                ", " + oSQL.TratarNumero("COSTOESTIMADO", CE) +
                " WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion);
            objBBDD.ExecuteNonQuery(sSQL);
            // Other active versions are cleared only when this version is saved as active.
            if (bActiva)
            {
                // This runs after the version itself is saved and excludes its IdVersion, so it
                // stays 'S'. Example: version 3 was active and version 6 is saved active; version
                // 3 becomes 'N' and only 6 remains active.
                sSQL = "UPDATE ConfCostoEstimadoObra SET Activa = 'N' WHERE " + oSQL.TratarCadena("ObrCod", sObra) +
                    " AND " + oSQL.TratarCadena("Activa", "S") + " AND IdVersion <> " + oSQL.TratarNumero(iVersion);
                objBBDD.ExecuteNonQuery(sSQL);
            }
            objBBDD.commitTransaction();
        }

        /// <summary>
        /// Deletes the unit rows before the header so that no unit rows are left for a missing
        /// version. Both deletes commit together. The version arrives as a string and is passed as
        /// given to TratarNumero.
        /// </summary>
        public static void EliminarCostoEstimadoObra(string sObra, string version, BBDD objBDD)
        {
            SQL oSQL = objBDD.SQL;
            objBDD.beginTransaction();
            string sSQL = "DELETE FROM CONFCOSTOESTIMADOOBRAUNITARIOS WHERE " + oSQL.TratarCadena("ObrCod", sObra) +
                " AND " + oSQL.TratarNumero("IDVERSION", version);
            objBDD.ExecuteNonQuery(sSQL);
            sSQL = "DELETE FROM CONFCOSTOESTIMADOOBRA WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                oSQL.TratarNumero("IDVERSION", version);
            objBDD.ExecuteNonQuery(sSQL);
            objBDD.commitTransaction();
        }

        /// <summary>
        /// True when at least one header row matches the obra and version; the COUNT result is
        /// converted through its text form.
        /// </summary>
        public static bool ExisteVersion(string sObra, long iVersion, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;
            string sSQL = "SELECT COUNT(*) FROM CONFCOSTOESTIMADOOBRA WHERE " + oSQL.TratarCadena("ObrCod", sObra) +
                " AND " + oSQL.TratarNumero("IDVERSION", iVersion);
            long iNumRows = long.Parse(objBBDD.ExecuteScalar(sSQL).ToString());
            return iNumRows > 0;
        }

        /// <summary>
        /// Returns the DESCRIPCION of one version as text, converted from the scalar result.
        /// </summary>
        public static string ObtenerDescripcion(string sObra, long iVersion, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;
            string sSQL = "SELECT DESCRIPCION FROM CONFCOSTOESTIMADOOBRA WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                oSQL.TratarNumero("IDVERSION", iVersion);
            string sDesc = objBBDD.ExecuteScalar(sSQL).ToString();
            return sDesc;
        }

        /// <summary>
        /// Creates version MAX+1 as a copy of iVersionBase: description, the four choices and every
        /// unit row are copied. The date, creator and inactive state are fresh. If iVersionBase has
        /// no header, INSERT…SELECT inserts nothing, yet the new number is still returned.
        /// </summary>
        public static long InsertarCostoEstimadoObraConBase(string sObra, long iVersionBase, BBDD objBDD)
        {
            string sUser = General.DatosUserGeneral.Nombre;
            SQL oSQL = objBDD.SQL;

            objBDD.beginTransaction();
            string sSQL = "SELECT MAX(IdVersion) FROM ConfCostoEstimadoObra WHERE " + oSQL.TratarCadena("ObrCod", sObra);
            long iVersion = objBDD.ExecuteInt64(sSQL) + 1;

            //Insertamos la nueva versión con el valor de versión = al máximo + 1.
            sSQL = "INSERT INTO CONFCOSTOESTIMADOOBRA (OBRCOD, IDVERSION, ACTIVA, FECHA, DESCRIPCION, " +
               "CREADAPOR, COSTOPREVISTO, COSTOCONTRATADO, COSTOULTIMACOMPRA, COSTOESTIMADO) " +
               "SELECT " + objBDD.SQL.TratarCadena(sObra) + "," + oSQL.TratarNumeroNonQuery(iVersion) +
                    ", 'N', " + objBDD.SQL.TratarFecha(DateTime.Now) + ", DESCRIPCION,  " + objBDD.SQL.TratarCadena(sUser) +
                    ", COSTOPREVISTO, COSTOCONTRATADO, COSTOULTIMACOMPRA, COSTOESTIMADO " +
                " FROM CONFCOSTOESTIMADOOBRA WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                oSQL.TratarNumero("IDVERSION", iVersionBase);
            // The header must exist before its unit rows are copied; both inserts are in the same
            // transaction as the MAX read.
            objBDD.ExecuteNonQuery(sSQL);

            //INSERTAMOS LOS COSTOS UNITARIOS ASOCIADOS A LA NUEVA VERSIÓN
            sSQL = "INSERT INTO CONFCOSTOESTIMADOOBRAUNITARIOS (OBRCOD, IDVERSION, IDUNIPAR, DESCUNIPAR, TIPOUNIPAR, " +
                "UNIDADES, COSTOPREVISTO, COSTOCONTRATADO, COSTOULTIMACOMPRA, COSTOESTIMADO, TOTALPREVISTO, " +
                "TOTALCONTRATADO, TOTALULTIMACOMPRA, TOTALESTIMADO, COMENTARIO) " +
                "SELECT " + objBDD.SQL.TratarCadena(sObra) + "," + oSQL.TratarNumeroNonQuery(iVersion) +
                    ", IDUNIPAR, DESCUNIPAR, TIPOUNIPAR, UNIDADES, COSTOPREVISTO, COSTOCONTRATADO, " +
                    "COSTOULTIMACOMPRA, COSTOESTIMADO, TOTALPREVISTO, TOTALCONTRATADO, TOTALULTIMACOMPRA, " +
                    "TOTALESTIMADO, COMENTARIO " +
                    " FROM CONFCOSTOESTIMADOOBRAUNITARIOS WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                oSQL.TratarNumero("IDVERSION", iVersionBase);
            // Unit rows are copied with all stored costs, totals and comments, only the IDVERSION
            // changed to the new number.
            objBDD.ExecuteNonQuery(sSQL);
            objBDD.commitTransaction();
            return iVersion;
        }

        /// <summary>
        /// Adds one unit row per summary row that the version does not have yet; existing rows are
        /// left unchanged, so repeated calls do not duplicate. No transaction is opened here, so
        /// each INSERT is run separately.
        /// </summary>
        public static void CrearUnitarios(string sObra, long iVersion, DataTable objDataTableResumen, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;

            foreach (DataRow dr in objDataTableResumen.Rows)
            {
                //Primero miramos si no existe el unitario para esa obra y versión
                string sSQL = string.Empty;
                // A 'PAR' row and a non-'PAR' row with the same IdUniPar are treated as different
                // units, so the existence check separates them by TIPOUNIPAR.
                if (dr["TipoUniPar"].ToString() == "PAR")
                {
                    sSQL = "SELECT COUNT(*) FROM CONFCOSTOESTIMADOOBRAUNITARIOS WHERE " +
                        oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion) +
                        " AND " + oSQL.TratarCadena("IDUNIPAR", dr["IdUniPar"].ToString()) +
                        " AND TIPOUNIPAR = 'PAR'";
                }
                else
                {
                    sSQL = "SELECT COUNT(*) FROM CONFCOSTOESTIMADOOBRAUNITARIOS WHERE " +
                        oSQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion) +
                        " AND " + oSQL.TratarCadena("IDUNIPAR", dr["IdUniPar"].ToString()) +
                        " AND TIPOUNIPAR <> 'PAR'";
                }
                int iNum = objBBDD.ExecuteInt(sSQL);
                if (iNum == 0)
                {
                    string sDescUniPar = string.Empty;
                    string sTipoUniPar = string.Empty;
                    string sUnidades = string.Empty;
                    decimal TotalCP = 0;
                    string sTotalCP = string.Empty;
                    string sConsumoPendiente = string.Empty;
                    //miramos nombre y tipo del pardesp o uniobra y sus unidades
                    string sPresu = ObraPres.PresuProduccion(sObra, objBBDD);
                    if (dr["TipoUniPar"].ToString() == "PAR")
                    {
                        sSQL = "SELECT PARDESDES FROM PARDESCO WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                            oSQL.TratarCadena("TPRECOD", sPresu) + " AND " + oSQL.TratarCadena("PARDESCOD", dr["IdUniPar"].ToString());
                    }
                    else
                    {
                        sSQL = "SELECT PARUNIDES FROM PARUNIT WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                            oSQL.TratarCadena("TPRECOD", sPresu) + " AND " + oSQL.TratarCadena("PARUNICOD", dr["IdUniPar"].ToString());
                    }
                    sDescUniPar = objBBDD.ExecuteString(sSQL);
                    // 'PAR' rows keep 'PAR' as their type; other rows take their real type from
                    // PARUNITIP.
                    if (dr["TipoUniPar"].ToString() == "PAR")
                    {
                        sTipoUniPar = "PAR";
                    }
                    else
                    {
                        sSQL = "SELECT PARUNITIP FROM PARUNIT WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                            oSQL.TratarCadena("TPRECOD", sPresu) + " AND " + oSQL.TratarCadena("PARUNICOD", dr["IdUniPar"].ToString());
                        sTipoUniPar = objBBDD.ExecuteString(sSQL);
                    }
                    if (dr["TipoUniPar"].ToString() == "PAR")
                    {
                        sSQL = "SELECT PARDESPC2 FROM PARDESCO WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                            oSQL.TratarCadena("TPRECOD", sPresu) + " AND " + oSQL.TratarCadena("PARDESCOD", dr["IdUniPar"].ToString());
                    }
                    else
                    {
                        sSQL = "SELECT PARUNIPC FROM PARUNIT WHERE " + oSQL.TratarCadena("ObrCod", sObra) + " AND " +
                            oSQL.TratarCadena("TPRECOD", sPresu) + " AND " + oSQL.TratarCadena("PARUNICOD", dr["IdUniPar"].ToString());
                    }
                    sUnidades = objBBDD.ExecuteString(sSQL);
                    //Para calcular el total CP y el de pendiente CP
                    TotalCP = decimal.Parse(oSQL.TratarNumero(sUnidades)) * decimal.Parse(dr["ConsumoPend"].ToString());

                    // The values are placed directly into the INSERT text as numeric literals, so
                    // a decimal comma is turned into a point. TotalCP.ToString follows the current
                    // culture, which can also produce a comma.
                    sUnidades = sUnidades.Replace(',', '.');
                    sTotalCP = TotalCP.ToString().Replace(',', '.');
                    sConsumoPendiente = dr["ConsumoPend"].ToString().Replace(',', '.');

                    // Column order matters: UNIDADES receives the pending consumption,
                    // COSTOPREVISTO the value read from PARDESPC2 or PARUNIPC, and TOTALPREVISTO
                    // their product. The other costs, totals and COMENTARIO start at 0.
                    sSQL = "INSERT INTO CONFCOSTOESTIMADOOBRAUNITARIOS (OBRCOD, IDVERSION, IDUNIPAR, DESCUNIPAR, TIPOUNIPAR, " +
                    "UNIDADES, COSTOPREVISTO, COSTOCONTRATADO, COSTOULTIMACOMPRA, COSTOESTIMADO, TOTALPREVISTO, " +
                    "TOTALCONTRATADO, TOTALULTIMACOMPRA, TOTALESTIMADO, COMENTARIO) " +
                    "VALUES (" + oSQL.TratarCadena(sObra) + ", " + oSQL.TratarNumero(iVersion) + ", " +
                    oSQL.TratarCadena(dr["IdUniPar"].ToString()) + ", " + oSQL.TratarCadena(sDescUniPar) +
                    ", " + oSQL.TratarCadena(sTipoUniPar) + ", " + sConsumoPendiente + ", " + sUnidades +
                    ", 0, 0, 0, " + sTotalCP + ", 0, 0, 0, 0)";

                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
        }

        /// <summary>
        /// Manual edit of one unit row: stores the comment and an estimated cost, given as text and
        /// formatted by TratarNumero, in one committed statement.
        /// </summary>
        public static void ActualizarCostoEstimado(string sObra, long iVersion, string sIdUniPar, string Descripcion, string CE, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;
            objBBDD.beginTransaction();
            string sSQL = "UPDATE CONFCOSTOESTIMADOOBRAUNITARIOS SET " +
                oSQL.TratarCadena("COMENTARIO", Descripcion) +
                ", " + oSQL.TratarNumero("COSTOESTIMADO", CE) +
                " WHERE " + oSQL.TratarCadena("OBRCOD", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion) +
                 " AND " + oSQL.TratarCadena("IDUNIPAR", sIdUniPar);
            objBBDD.ExecuteNonQuery(sSQL);
            objBBDD.commitTransaction();
        }

        /// <summary>
        /// Sets one unit's estimated cost to its previsto cost adjusted by a percentage, rounded to
        /// 6 decimals. Example: previsto 20 with "5" gives 21, and with "-10" gives 18.
        /// </summary>
        public static void ActualizarCostoEstimado(string sObra, long iVersion, string sIdUniPar, string PorcAjuste, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;
            // The percentage is validated and normalised before it is placed into the SQL text;
            // invalid input throws before the transaction starts.
            string sAjuste = FormatearPorcentaje(PorcAjuste);
            objBBDD.beginTransaction();
            string sSQL = "UPDATE CONFCOSTOESTIMADOOBRAUNITARIOS SET COSTOESTIMADO = Round(COSTOPREVISTO * (1 + (" +
                sAjuste + " /100)), 6) " +
                "WHERE " + oSQL.TratarCadena("OBRCOD", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion) +
                 " AND " + oSQL.TratarCadena("IDUNIPAR", sIdUniPar);
            objBBDD.ExecuteNonQuery(sSQL);
            objBBDD.commitTransaction();
        }

        /// <summary>
        /// Same percentage adjustment as the single-unit overload, applied to every unit row of the
        /// version in one statement.
        /// </summary>
        public static void ActualizarCostoEstimado(string sObra, long iVersion, string PorcAjuste, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;
            string sAjuste = FormatearPorcentaje(PorcAjuste);
            objBBDD.beginTransaction();
            string sSQL = "UPDATE CONFCOSTOESTIMADOOBRAUNITARIOS SET COSTOESTIMADO = Round(COSTOPREVISTO * (1 + (" +
                sAjuste + " /100)), 6) " +
                "WHERE " + oSQL.TratarCadena("OBRCOD", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion);
            objBBDD.ExecuteNonQuery(sSQL);
            objBBDD.commitTransaction();
        }

        /// <summary>
        /// Accepts a comma or a point as the decimal separator and returns invariant text. Example:
        /// " 2,5 " becomes "2.5" and "1e2" becomes "100". Null or unparsable text, such as
        /// "1.000,5", which becomes "1.000.5", throws ArgumentException.
        /// </summary>
        private static string FormatearPorcentaje(string PorcAjuste)
        {
            decimal dAjuste;
            if (PorcAjuste == null || !decimal.TryParse(PorcAjuste.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dAjuste))
            {
                throw new ArgumentException("PorcAjuste");
            }
            return dAjuste.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the unit query text without running it. TotalEstimado is computed as
        /// CostoEstimado × Unidades on each read rather than taken from the stored column; the
        /// other totals are read as stored.
        /// </summary>
        public static string getSQLCostosUnitarios(string sObra, long iVersion, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;

            string sSQL = "SELECT idUniPar, " +
            "DescUniPar, " +
            "TipoUniPar, " +
            "Unidades, " +
            "CostoPrevisto, " +
            "CostoContratado, " +
            "CostoUltimaCompra, " +
            "CostoEstimado, " +
            "TotalPrevisto, " +
            "TotalContratado, " +
            "TotalUltimaCompra, " +
            "(CostoEstimado * Unidades) as  TotalEstimado, " +
            "Comentario, " +
            "ObrCod, " +
            "IdVersion " +
            "from ConfCostoEstimadoObraUnitarios " +
            "WHERE " + objBBDD.SQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion);

            return sSQL;
        }

        /// <summary>
        /// Loads the unit rows of a version into objDS under the table name
        /// ConfCostoEstimadoObraUnitarios. It then replaces CostoContratado and CostoUltimaCompra
        /// in memory with freshly computed prices; the database rows are not updated here.
        /// </summary>
        public static void CostosUnitarios(ref DataSet objDS, string sObra, long iVersion, BBDD objBBDD)
        {
            SQL oSQL = objBBDD.SQL;

            string sSQL = "SELECT idUniPar, " +
            "DescUniPar, " +
            "TipoUniPar, " +
            "Unidades, " +
            "CostoPrevisto, " +
            "CostoContratado, " +
            "CostoUltimaCompra, " +
            "CostoEstimado, " +
            "TotalPrevisto, " +
            "TotalContratado, " +
            "TotalUltimaCompra, " +
            "(CostoEstimado * Unidades) as  TotalEstimado, " +
            "Comentario, " +
            "ObrCod, " +
            "IdVersion " +
            "from ConfCostoEstimadoObraUnitarios " +
            "WHERE " + objBBDD.SQL.TratarCadena("ObrCod", sObra) + " AND " + oSQL.TratarNumero("IDVERSION", iVersion);

            objBBDD.CargarDataSet(objDS, sSQL);
            if (objDS.Tables.Count > 0)
            {
                objDS.Tables[0].TableName = "ConfCostoEstimadoObraUnitarios";
            }

            //REcorremos el dataset cargando los campos que consideremos.
            foreach (DataRow item in objDS.Tables[0].Rows)
            {
                string sIdUniPar = item["idUniPar"].ToString();
                string sTipoUniPar = item["TipoUniPar"].ToString();
                // Two lookup methods run for each loaded row, so the number of queries grows with
                // the number of units.
                decimal dCO = PrecioCompraContratado(sObra, sIdUniPar, sTipoUniPar, objBBDD);
                item["CostoContratado"] = dCO;
                decimal dCU = PrecioUltimaCompra(sObra, sIdUniPar, objBBDD);
                item["CostoUltimaCompra"] = dCU;
            }
        }

        /// <summary>
        /// Finds the company and article tied to the unit at the obra's general level, meaning a
        /// blank chapter, a blank descompuesto and contract 0. It then returns the discounted price
        /// from a signed ('Firmado') contract line for that company and article, or 0 when either
        /// lookup finds nothing.
        /// </summary>
        protected static decimal PrecioCompraContratado(string sObra, string sUnitario, string sTipo, BBDD objBBDD)
        {
            decimal dPrecio = 0;

            string sEmpCod = string.Empty;
            string sArtCod = string.Empty;
            SQL oSQL = objBBDD.SQL;

            //Buscamos empresa y artículo asociados, para IM a la unidad
            DataTable dt = new DataTable();
            string sSQL = "SELECT ANEMPCOD, ANARTCOD FROM ACOPNECE WHERE " + objBBDD.SQL.TratarCadena("ObrCod", sObra) +
                " AND " + objBBDD.SQL.TratarCadena("AnUniCod", sUnitario) + " AND " + objBBDD.SQL.TratarCadena("AnTipUni", sTipo) +
                " AND (ANCAPCOD = ' ' OR ANCAPCOD IS NULL) AND (ANDESCOD = ' ' OR ANDESCOD IS NULL) AND (ANDESCON = 0 OR ANDESCON IS NULL)";
            objBBDD.CargarDataTable(dt, sSQL);

            if (dt.Rows.Count > 0)
            {
                sEmpCod = dt.Rows[0]["AnEmpCod"].ToString();
                sArtCod = dt.Rows[0]["AnArtCod"].ToString();
                // Example: PRECIO 100 and DESCUENT 15 give 85.00. The query has no ORDER BY, so
                // when several contract lines match, the first row the database returns is used.
                sSQL = "SELECT ROUND(G7PROCON.PRECIO * (1 - (G7PROCON.DESCUENT/100)),2) PRECIO" +
                    " FROM G7PROCON INNER JOIN G7CONTRA ON (G7PROCON.CONTRCOD = G7CONTRA.CONTRCOD)" +
                    " WHERE G7CONTRA.ESTADO = 'Firmado' AND " + objBBDD.SQL.TratarCadena("G7PROCON.OBRCOD", sObra) +
                    " AND " + objBBDD.SQL.TratarCadena("G7PROCON.EMIBCOD", sEmpCod) + " AND " + objBBDD.SQL.TratarCadena("G7PROCON.ARTCOD", sArtCod);
                dt = new DataTable();
                objBBDD.CargarDataTable(dt, sSQL);

                if (dt.Rows.Count > 0)
                {
                    dPrecio = decimal.Parse(dt.Rows[0]["Precio"].ToString());
                }
            }

            return dPrecio;
        }

        /// <summary>
        /// Checks four sources in order: COSFAOL, COSGIOL, PARTRA, then PARTESI1. Each yields its
        /// latest-dated entry for the unit, with the highest price when several share that date. A
        /// later source replaces the current price only when its date is strictly newer, and 0 is
        /// returned when all four are empty.
        /// </summary>
        protected static decimal PrecioUltimaCompra(string sObra, string sUnitario, BBDD objBBDD)
        {
            DateTime dFecha = DateTime.MinValue;
            decimal dPrecio = 0;

            // Buscamos si hubo cargos contra acopio que afectaron a la unidad con IMPORTE
            DataTable dt = new DataTable();
            // DECODE uses FCGLBASI when FCGLPREC is 0; otherwise it uses FCGLPREC reduced by
            // FCGLDTO percent and rounded to 2 decimals.
            string sSQL = "SELECT FCGFEC, DECODE(FCGLPREC,0,FCGLBASI,ROUND(FCGLPREC * (1 - (FCGLDTO/100)),2)) PRECIO " +
                        "FROM COSFAOL WHERE FCGLCOSTO = 'OB' AND " + objBBDD.SQL.TratarCadena("FCGLOBR", sObra) +
                        " AND " + objBBDD.SQL.TratarCadena("FCGLCODUNI", sUnitario) + " AND FCGFEC = (" +
                            "SELECT MAX(FCGFEC) FROM COSFAOL WHERE FCGLCOSTO = 'OB' AND " + objBBDD.SQL.TratarCadena("FCGLOBR", sObra) +
                             " AND " + objBBDD.SQL.TratarCadena("FCGLCODUNI", sUnitario) + ") ORDER BY PRECIO DESC";

            objBBDD.CargarDataTable(dt, sSQL);
            if (dt.Rows.Count > 0)
            {
                // dFecha starts at DateTime.MinValue, so any row found in this first source is
                // taken. Dates are parsed from their text form in the current culture.
                if (dFecha < DateTime.Parse(dt.Rows[0]["FCGFEC"].ToString()))
                {
                    dFecha = DateTime.Parse(dt.Rows[0]["FCGFEC"].ToString());
                    dPrecio = decimal.Parse(dt.Rows[0]["PRECIO"].ToString());
                }
            }

            //Si no hubo cargos contra acopio importes o si la fecha de acopios es mayor que la de estos entonces vemos los IMPORTES
            DataTable dt1 = new DataTable();
            sSQL = "SELECT GILFECH, GILIMP FROM COSGIOL" +
                " WHERE GILCOSTO = 'OB' AND " + objBBDD.SQL.TratarCadena("GILOBR", sObra) +
                " AND " + objBBDD.SQL.TratarCadena("GILUCOD", sUnitario) + " AND GILTIP = 'G'" +
                " AND GILFECH = (SELECT MAX(GILFECH) FROM COSGIOL" +
                    " WHERE GILCOSTO = 'OB' AND " + objBBDD.SQL.TratarCadena("GILOBR", sObra) +
                    " AND " + objBBDD.SQL.TratarCadena("GILUCOD", sUnitario) +
                    " AND GILTIP = 'G') ORDER BY GILIMP DESC";
            objBBDD.CargarDataTable(dt1, sSQL);

            if (dt1.Rows.Count > 0)
            {
                // Example: a COSFAOL price of 12 on day 10 and a COSGIOL amount on day 10 keep 12,
                // because equal dates do not replace.
                if (dFecha < DateTime.Parse(dt1.Rows[0]["GILFECH"].ToString()))
                {
                    dFecha = DateTime.Parse(dt1.Rows[0]["GILFECH"].ToString());
                    dPrecio = decimal.Parse(dt1.Rows[0]["GILIMP"].ToString());
                }
            }

            //En el caso de no haber ninguno de los anteriores (que puede pasar) tendremos que mirar los costos de los pardesp o uniobra.
            DataTable dt2 = new DataTable();
            sSQL = "SELECT PFECH, PHORPREC FROM PARTRA WHERE PCENCOS = 'OB' AND "
                + objBBDD.SQL.TratarCadena("POBRA", sObra) + " AND " + objBBDD.SQL.TratarCadena("PUNICOD", sUnitario)
                + " AND PFECH = (SELECT MAX(PFECH) FROM PARTRA WHERE PCENCOS = 'OB' AND "
                + objBBDD.SQL.TratarCadena("POBRA", sObra) + " AND " + objBBDD.SQL.TratarCadena("PUNICOD", sUnitario)
                + ") ORDER BY PHORPREC DESC";
            objBBDD.CargarDataTable(dt2, sSQL);

            if (dt2.Rows.Count > 0)
            {
                // Continuing the example: a PARTRA row on day 15 with PHORPREC 9 replaces it, so 9
                // is returned unless PARTESI1 has a later date.
                if (dFecha < DateTime.Parse(dt2.Rows[0]["PFECH"].ToString()))
                {
                    dFecha = DateTime.Parse(dt2.Rows[0]["PFECH"].ToString());
                    dPrecio = decimal.Parse(dt2.Rows[0]["PHORPREC"].ToString());
                }
            }

            //En el caso de no haber ninguno de los anteriores (que puede pasar) tendremos que mirar las mediciones
            DataTable dt3 = new DataTable();
            sSQL = "SELECT PIFECH, PIHORPREC FROM PARTESI1" +
                " WHERE PICENCOS = 'OB' AND " + objBBDD.SQL.TratarCadena("PIOBRA", sObra) +
                " AND " + objBBDD.SQL.TratarCadena("PIUNICOD", sUnitario) +
                " AND PIFECH = (SELECT MAX(PIFECH) FROM PARTESI1 WHERE PICENCOS = 'OB' AND "
                + objBBDD.SQL.TratarCadena("PIOBRA", sObra) + " AND " + objBBDD.SQL.TratarCadena("PIUNICOD", sUnitario) + ") ORDER BY PIHORPREC DESC";

            objBBDD.CargarDataTable(dt3, sSQL);

            if (dt3.Rows.Count > 0)
            {
                if (dFecha < DateTime.Parse(dt3.Rows[0]["PIFECH"].ToString()))
                {
                    dFecha = DateTime.Parse(dt3.Rows[0]["PIFECH"].ToString());
                    dPrecio = decimal.Parse(dt3.Rows[0]["PIHORPREC"].ToString());
                }
            }

            return dPrecio;
        }
    }
}
