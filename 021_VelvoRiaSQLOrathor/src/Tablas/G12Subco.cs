/*
 * Creates the G12SUBCO subcontract table, adds columns to it, and reads and writes its rows
 * through the BBDD object that every method takes as its last or only argument. The three build
 * methods must run in order: Construir creates the table with its keys to Obras and RePro,
 * Construir1 adds the tolerance margin columns, and Construir2 adds the amount columns that
 * CrearSubcontrata and the amount methods use. A subcontract starts with the NoFirmada state and
 * can later be set to Anulada. Most query methods treat a contract as valid only when its ESTADO
 * is "Firmada", and some also check its end date. Every statement is built as SQL text, with the
 * SQL helper supplied by BBDD formatting the values.
 */
using System;
using BrariTor;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Has only static members, so it holds no state of its own; the table layout and the rows in
    /// the database are all that its methods share.
    /// </summary>
    public class G12Subco
    {
        #region Instanciar tablas
        /// <summary>
        /// Picks the CREATE TABLE dialect from the engine that BBDD reports: Access gets LONG and
        /// DOUBLE columns, and the Oracle drivers and SQL Server get NUMBER columns. SubcoCod is
        /// the primary key, and ObrCod and PrRCod must match rows in Obras and RePro, so those
        /// tables have to exist first.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            // Starts empty and is only filled when one of the engine checks below matches.
            string sConsulta = "";
            try
            {
                if (objTransaccion.IsAccess())
                {
                    sConsulta = "CREATE TABLE G12SUBCO (SubcoCod LONG NOT NULL, ObrCod CHAR(5), PrRCod LONG, FeSubcon DATE, FeFin DATE, Penaliza DOUBLE, PropAjen CHAR(20), ForMedir CHAR(20), Estado CHAR(20), PRIMARY KEY (SubcoCod), FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod), FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod))";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    sConsulta = "CREATE TABLE G12SUBCO (SubcoCod NUMBER(10) NOT NULL, ObrCod CHAR(5), PrRCod NUMBER(5), FeSubcon DATE, FeFin DATE, Penaliza NUMBER(17,2), PropAjen CHAR(20), ForMedir CHAR(20), Estado CHAR(20), PRIMARY KEY (SubcoCod), FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod), FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod))";
                }
                else if (objTransaccion.IsSqlServer())
                {
                    sConsulta = "CREATE TABLE G12SUBCO (SubcoCod NUMBER(10) NOT NULL, ObrCod CHAR(5), PrRCod NUMBER(5), FeSubcon DATE, FeFin DATE, Penaliza NUMBER(17,2), PropAjen CHAR(20), ForMedir CHAR(20), Estado CHAR(20), PRIMARY KEY (SubcoCod), FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod), FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod))";
                }

                objTransaccion.ExecuteNonQuery(sConsulta);
            }
            catch (Exception ex)
            {
                //Loguejem l'excepció
                Log.LogException(ex, "Error al crear la tabla G12SUBCO");

                //Tornem a llençar l'excepció pq l'aplicació es quedi aturada.
                throw ex;
            }
        }

        /// <summary>
        /// Runs after Construir, because each ALTER adds to the existing table: PrRMInc and PrRMDec
        /// hold increase and decrease margins as percentages with up to two decimals, and PrValida
        /// allows only 'S' or 'N'.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
            SQL objSQL = objTransaccion.SQL;

            try
            {
                String[] sConsultas = {
                                          "ALTER TABLE G12SUBCO ADD PrRMInc Number(6,2)"
                                          , "ALTER TABLE G12SUBCO ADD PrRMDec Number(6,2)"
                                          , "ALTER TABLE G12SUBCO ADD PrValida Char(1) check (PrValida in ('S','N'))"
                                      };

                // Runs the statements in array order. If one fails, the statements after it are
                // not run, and those already run are not undone in this method.
                foreach (string sConsulta in sConsultas)
                {
                    objTransaccion.ExecuteNonQuery(sConsulta);
                }
            }
            catch (Exception ex)
            {
                //Loguejem l'excepció
                Log.LogException(ex, "Error al modificar la tabla G12SUBCO");

                //Tornem a llençar l'excepció pq l'aplicació es quedi aturada.
                throw ex;
            }
        }
        /// <summary>
        /// Adds the taxable base, VAT and discount amounts. The INSERT in CrearSubcontrata names
        /// MontoBi and MontoIva, so this method must have run before any subcontract is created.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            try
            {
                String[] sConsultas = {
                                          "ALTER TABLE G12SUBCO ADD MontoBI Number(17,2)"
                                          , "ALTER TABLE G12SUBCO ADD MontoIVA Number(17,2)"
                                          , "ALTER TABLE G12SUBCO ADD Descuento Number(17,2)"
                                      };

                foreach (string sConsulta in sConsultas)
                {
                    objBBDD.ExecuteNonQuery(sConsulta);
                }
            }
            catch (Exception ex)
            {
                //Loguejem l'excepció
                Log.LogException(ex, "Error al modificar la tabla G12SUBCO");

                //Tornem a llençar l'excepció pq l'aplicació es quedi aturada.
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// creaSubcontrata:
        /// Funció per crear una Subcontrata
        /// </summary>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static long CrearSubcontrata(string sCodObra, long iCodProveedor, DateTime objDateTimeFecha, DateTime objDateTimeFechaFin, decimal dBI, decimal dIva, BBDD objTransaccion)
        {
            SQL objSQL;
            // The new code is the current highest SubcoCod plus one: if the highest is 41, the new
            // row gets 42.
            Int64 iCodSubcontrata = 0;
            string sConsulta;

            objSQL = objTransaccion.SQL;

            // Primero obtenemos el maximo de los códigos.
            sConsulta = "SELECT MAX(SubcoCod) FROM G12Subco";

            //Generamos el nuevo numeros que será el maximo+1
            iCodSubcontrata = objTransaccion.ExecuteInt64(sConsulta) + 1;

            // The start and end dates come straight from the arguments. The state is the text name
            // of EstadoSubcontrata.NoFirmada. Descuento, PrRMInc, PrRMDec and PrValida are left
            // unset.
            sConsulta = "INSERT INTO G12Subco (SubcoCod, ObrCod, PrrCod, FeSubcon, FeFin, Estado, MontoBi, MontoIva) VALUES ("
            + objSQL.TratarNumeroNonQuery(iCodSubcontrata)
            + "," + objSQL.TratarCadena(sCodObra)
            + "," + objSQL.TratarNumeroNonQuery(iCodProveedor)
            + "," + objSQL.TratarFecha(objDateTimeFecha)
            + "," + objSQL.TratarFecha(objDateTimeFechaFin)
            + "," + objSQL.TratarCadena(EstadoSubcontrata.NoFirmada.ToString())
            + ", '" + dBI.ToString()
            + "', '" + dIva.ToString()
            + "')";

            objTransaccion.ExecuteNonQuery(sConsulta);
            // Returns the generated code so that the caller can link other rows to this
            // subcontract.
            return iCodSubcontrata;
        }

        /// <summary>
        /// CodigoObra
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static string CodigoObra(long iCodigoContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sCodigoObra;
            string sConsulta;

            // Looks up the contract by SubcoCod and returns the work code stored on it.
            sConsulta = "SELECT ObrCod FROM G12Subco WHERE " + objSQL.TratarNumero("SubcoCod", iCodigoContrato);
            sCodigoObra = objBBDD.ExecuteString(sConsulta);

            return sCodigoObra;
        }

        /// <summary>
        /// ContratoEstado
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static string Estado(long iCodigoContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sEstado;
            string sConsulta;

            // Returns the stored state text. CrearSubcontrata writes the NoFirmada enum name,
            // UpdateAnulacion writes "Anulada", and the other queries compare against "Firmada".
            sConsulta = "SELECT ESTADO FROM G12Subco WHERE " + objSQL.TratarNumero("SubcoCod", iCodigoContrato);
            sEstado = objBBDD.ExecuteString(sConsulta);

            return sEstado;
        }

        /// <summary>
        /// MargenesTolerancia
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool MargenesTolerancia(long iCodigoContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sConsulta;

            // Counts rows with this code whose PrValida is 'S'. Because SubcoCod is the primary
            // key, the count is 0 or 1, so the result is true only when margins are enabled for
            // that contract.
            sConsulta = "SELECT COUNT(*) FROM G12Subco WHERE " + objSQL.TratarNumero("SubcoCod", iCodigoContrato) + " AND " + objSQL.TratarCadena("PrValida", "S");

            if (objBBDD.ExecuteInt64(sConsulta) > 0) { return true; }
            else { return false; }
        }

        /// <summary>
        /// ExisteContrato
        /// </summary>
        /// <param name="iCodigoProveedor"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool ExisteContrato(long iCodigoProveedor, BBDD objBBDD)
        {
            string sConsulta;

            // Looks up by supplier, not by contract. It is true when any signed contract for that
            // supplier ends today or later, or has no end date at all.
            sConsulta = "SELECT COUNT(*) FROM G12Subco WHERE " + objBBDD.SQL.TratarNumero("PRRCOD", iCodigoProveedor)
                + " AND " + objBBDD.SQL.TratarCadena("ESTADO", "Firmada")
                + " AND ((G12SubCo.FEFIN >= " + objBBDD.SQL.TratarFecha(DateTime.Now) + " OR " + objBBDD.SQL.NuloFecha("G12SubCo.FEFIN") + "))  ";

            if (objBBDD.ExecuteInt64(sConsulta) > 0) { return true; }

            else { return false; }
        }

        /// <summary>
        /// PorcentajeIncremento
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PorcentajeIncremento(long iCodigoContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            decimal decimalResultado = 0;
            string sConsulta;

            // DECODE turns a NULL margin into 0 before the division by 100 turns the percentage
            // into a fraction: a stored 12.50 gives 0.125. The PrValida = 'S' filter means that
            // contracts without enabled margins return no row.
            sConsulta = "SELECT DECODE(PrRMInc,NULL,0,PrRMInc)/100 PrRMInc FROM G12Subco WHERE " + objSQL.TratarNumero("SubcoCod", iCodigoContrato) + " AND " + objSQL.TratarCadena("PrValida", "S");

            decimalResultado = objBBDD.ExecuteDecimal(sConsulta);

            return decimalResultado;
        }

        /// <summary>
        /// PorcentajeDecremento
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static decimal PorcentajeDecremento(long iCodigoContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            decimal decimalResultado = 0;
            string sConsulta;

            // Works the same way as PorcentajeIncremento but on the decrease margin: a stored 5
            // gives 0.05.
            sConsulta = "SELECT DECODE(PrRMDec,NULL,0,PrRMDec)/100 PrRMDec FROM G12Subco WHERE " + objSQL.TratarNumero("SubcoCod", iCodigoContrato) + " AND " + objSQL.TratarCadena("PrValida", "S");

            decimalResultado = objBBDD.ExecuteDecimal(sConsulta);

            return decimalResultado;
        }

        /// <summary>
        /// ExistenciaContratoFactura
        /// </summary>
        /// <param name="iCodigoProveedor"></param>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool ContratoFactura(long iCodigoProveedor, long iCodigoContrato, BBDD objBBDD)
        {
            string sConsulta;

            // Requires the contract and the supplier to match on the same row, and the state to be
            // "Firmada". Unlike ExisteContrato and VigenciaSubcontrata, this check has no NULL
            // alternative for FEFIN, so a contract with no end date does not count here: in SQL,
            // comparing a NULL with >= is never true.
            sConsulta = "SELECT COUNT(*) FROM G12SUBCO WHERE " + objBBDD.SQL.TratarNumero("G12SUBCO.SubCoCod", iCodigoContrato)
                            + "AND" + objBBDD.SQL.TratarNumero("G12SUBCO.PrRCod", iCodigoProveedor) + "AND" + objBBDD.SQL.TratarCadena("ESTADO", "Firmada")
                            + " AND G12SubCo.FEFIN >= " + objBBDD.SQL.TratarFecha2(DateTime.Now);
            if (objBBDD.ExecuteInt64(sConsulta) > 0) { return true; }
            else { return false; }
        }

        /// <summary>
        /// Rescata la subcontrata de acuerdo al número SUBCOCOD, valida que esté vigente y firmada
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static bool VigenciaSubcontrata(long iCodigoContrato, BBDD objBBDD)
        {
            string sConsulta;

            // Uses the same test as ExisteContrato, but keyed by contract code instead of
            // supplier: the contract must be signed and have either no end date or an end date
            // today or later. Once UpdateAnulacion has run, the state is no longer "Firmada", so
            // this returns false.
            sConsulta = "SELECT COUNT(*) FROM G12SUBCO WHERE " + objBBDD.SQL.TratarNumero("G12SUBCO.SubCoCod", iCodigoContrato)
                            + "AND" + objBBDD.SQL.TratarCadena("ESTADO", "Firmada")
                            + " AND (" + objBBDD.SQL.NuloFecha("G12SubCo.FEFIN") + " OR G12SubCo.FEFIN >= " + objBBDD.SQL.TratarFecha2(DateTime.Now) + ")";
            if (objBBDD.ExecuteInt64(sConsulta) > 0) { return true; }
            else { return false; }
        }

        /// <summary>
        /// Rescata los montos de la subcontrata y verifica que la variable sea diferente a null
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable MontosContrato(long iCodigoContrato, BBDD objBBDD)
        {
            DataTable dttDatos = new DataTable();
            string sConsulta;

            // Returns at most one row, because SUBCOCOD is the key. Its three columns are the
            // base, discount and VAT amounts, with each NULL replaced by 0. An unknown code gives
            // a query with no row.
            sConsulta = "SELECT DECODE(MONTOBI,NULL,0,MONTOBI) MONTOBI, DECODE(DESCUENTO,NULL,0,DESCUENTO) DESCUENTO, DECODE(MONTOIVA,NULL,0,MONTOIVA) MONTOIVA FROM G12SUBCO WHERE " + objBBDD.SQL.TratarNumero("SUBCOCOD", iCodigoContrato);
            objBBDD.CargarDataTable(dttDatos, sConsulta);

            return dttDatos;
        }

        /// <summary>
        /// Actualiza los montos en la tabla de subcontrata
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="dTotalBI"></param>
        /// <param name="dTotalDto"></param>
        /// <param name="dTotalIva"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static bool UpdateMontosContrato(long iCodigoContrato, decimal dTotalBI, decimal dTotalDto, decimal dTotalIva, BBDD objTransaccion)
        {
            string sConsulta;

            // Overwrites all three amounts at once, so a caller must pass the current discount
            // even when only the base or VAT changes.
            sConsulta = "UPDATE G12SUBCO SET MONTOBI = '" +
                (dTotalBI).ToString() +
                "', DESCUENTO = '" + dTotalDto.ToString() +
                "', MONTOIVA = '" + (dTotalIva).ToString() + "' WHERE SUBCOCOD = " + objTransaccion.SQL.TratarNumero(iCodigoContrato);

            // Returns true when at least one row was updated, which means false when no
            // subcontract has that code.
            if (objTransaccion.ExecuteNonQuery(sConsulta) > 0) return true;
            else return false;
        }

        /// <summary>
        /// Actualiza estado en la tabla de subcontrata cuando la SUBCONTRATA es anulada
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static bool UpdateAnulacion(long iCodigoContrato, BBDD objTransaccion)
        {
            string sConsulta;

            // Sets the end date to today's date with the time part dropped by .Date, so the
            // cancelled contract's end date records the day of cancellation.
            sConsulta = "UPDATE G12SUBCO SET ESTADO = 'Anulada', FEFIN = " + objTransaccion.SQL.TratarFecha(System.DateTime.Now.Date) + " WHERE SUBCOCOD = " + objTransaccion.SQL.TratarNumero(iCodigoContrato);

            if (objTransaccion.ExecuteNonQuery(sConsulta) > 0) return true;
            else return false;
        }

        /// <summary>
        /// Devuelve la fecha de inicio de la subcontrata
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <returns></returns>
        public static DateTime FechaInicio(long iCodigoContrato, BBDD objBBDD)
        {
            string sConsulta;

            // Reads the FESUBCON start date written by CrearSubcontrata from the objDateTimeFecha
            // argument.
            sConsulta = "SELECT FESUBCON FROM G12SUBCO WHERE" + objBBDD.SQL.TratarNumero("SUBCOCOD", iCodigoContrato);

            return objBBDD.ExecuteDateTime(sConsulta);
        }

        /// <summary>
        /// Devuelve la fecha de fin de la subcontrata
        /// </summary>
        /// <param name="iCodigoContrato"></param>
        /// <returns></returns>
        public static DateTime FechaFin(long iCodigoContrato, BBDD objBBDD)
        {
            string sConsulta;

            // Reads FEFIN. The validity queries above treat a NULL in this column as a contract
            // with no end date.
            sConsulta = "SELECT FEFIN FROM G12SUBCO WHERE" + objBBDD.SQL.TratarNumero("SUBCOCOD", iCodigoContrato);

            return objBBDD.ExecuteDateTime(sConsulta);
        }

        /// <summary>
        /// Función que totaliza el anticipo que se le ha cobrado al proveedor, en base imponible y en importe Iva.
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="iCodigoProveedor"></param>
        /// <param name="iCodigoContrato"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable TotalesAnticipo(String sCodigoObra, long iCodigoProveedor, long iCodigoContrato, BBDD objBBDD)
        {
            DataTable dttDatos = new DataTable();
            // Adds up the advance base amounts (SBAImpI) and VAT amounts (SBATOTIVA) across this
            // contract's SUBCOANTICIP rows, with each NULL counted as 0. The contract must also
            // match the given work and supplier. Grouping by contract code gives at most one row,
            // and a contract with no advances has nothing to join, so the result then has no row.
            String sConsulta = "SELECT NVL(SUM(DECODE(SUBCOANTICIP.SBAImpI,NULL,0,SUBCOANTICIP.SBAImpI)),0) TOTAL_ANTICIPO, "
            + "NVL(SUM(DECODE(SUBCOANTICIP.SBATOTIVA,NULL,0,SUBCOANTICIP.SBATOTIVA)),0) IVA_ANTICIPO "
            + "FROM G12SUBCO "
            + "INNER JOIN SUBCOANTICIP ON SUBCOANTICIP.SUBCOCOD = G12SUBCO.SUBCOCOD WHERE "
            + objBBDD.SQL.TratarNumero("G12SUBCO.SUBCOCOD", iCodigoContrato)
            + "AND" + objBBDD.SQL.TratarCadena("G12SUBCO.OBRCOD", sCodigoObra) + "AND" + objBBDD.SQL.TratarNumero("G12SUBCO.PRRCOD", iCodigoProveedor)
            + " GROUP BY SUBCOANTICIP.SUBCOCOD";
            objBBDD.CargarDataTable(dttDatos, sConsulta);

            return dttDatos;
        }

        /// <summary>
        /// Función que devuelve el apoderado de la Empresa para regularizar las certificaciones de la Subcontrata.
        /// </summary>
        /// <param name="iCodSubcontrata"></param>
        /// <returns></returns>
        public static DataTable DatosApoderadoEmpresaSubcontrata(long iCodSubcontrata, BBDD objBBDD)
        {
            // Follows the chain from contract to work (OBRAS.OBRCOD), from work to company
            // (OBREMP), and from company to the representative whose EMADNI equals the company's
            // EMIBAPOD. The name joins the trimmed first name and the two surnames with single
            // spaces, so a contract whose company has no matching representative gives no row.
            String sConsulta = "SELECT TRIM(EMANOM) || ' ' || TRIM(EMAAP1) || ' ' || TRIM(EMAAP2) NombreApoderadoEmp, "
         + "EMADNI NIFApoderadoEmp, "
                         + "EMACA CargoApoderadoEmp, "
                         + "EMANOT NotarioApoderadoEmp "
         + "FROM EMAPO "
         + "INNER JOIN EMPRESAS ON (EMAPO.EMIBCOD = EMPRESAS.EMIBCOD AND EMAPO.EMADNI = EMPRESAS.EMIBAPOD) "
         + "INNER JOIN OBRAS ON (EMPRESAS.EMIBCOD = OBRAS.OBREMP) "
         + "INNER JOIN G12SUBCO ON (OBRAS.OBRCOD = G12SUBCO.OBRCOD) "
                         + "WHERE G12SUBCO.SUBCOCOD = " +
                         objBBDD.SQL.TratarNumero(iCodSubcontrata);

            DataTable dttDatosApoderado = new DataTable();
            objBBDD.CargarDataTable(dttDatosApoderado, sConsulta);

            return dttDatosApoderado;
        }
    }
}
