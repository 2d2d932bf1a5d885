/*
 * Builds SQL against the COSFAOL table and runs it on the caller's BBDD object. The Construir
 * methods add or retype columns, and they log and rethrow on failure. Renumerar and Anular rewrite
 * the series and number stored in FCGLSFIm and FCGLNFIm for one company. The two cost queries
 * filter on FCGLCosto 'GI', a trimmed FCGLInmo code and an inclusive FCGFec range; one returns the
 * summed FCGLBASI and the other a DataTable of detail rows joined to REPRO. Several statements use
 * Oracle-only functions such as DECODE, TO_DATE and ||.
 */
using System;
using System.Data;
using Zalvovex; 
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for COSFAOL.
	/// </summary>
	public class Cosfaol
	{
		public Cosfaol()
		{}

        /// <summary>
        /// Adds FCGLObAlm, then fills it on every row with the text TratarCadena(null) produces.
        /// The ALTER must run first because the UPDATE names the new column. Both statements are
        /// identical in every provider branch.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
            string sSQL = "";
            string sComando = "";
            SQL cSQL = objTransaccion.SQL;

            try
            {
                if (objTransaccion.IsAccess())
                {
                    sSQL = "ALTER TABLE COSFAOL ADD FCGLObAlm CHAR(5)";
                    sComando = "UPDATE COSFAOL SET FCGLObAlm=" + cSQL.TratarCadena(null);
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                {
                    sSQL = "ALTER TABLE COSFAOL ADD FCGLObAlm CHAR(5)";
                    sComando = "UPDATE COSFAOL SET FCGLObAlm=" + cSQL.TratarCadena(null);
                }
                else if (objTransaccion.IsSqlServer())
                {
                    sSQL = "ALTER TABLE COSFAOL ADD FCGLObAlm CHAR(5)";
                    sComando = "UPDATE COSFAOL SET FCGLObAlm=" + cSQL.TratarCadena(null);
           }

                objTransaccion.ExecuteNonQuery(sSQL);
                objTransaccion.ExecuteNonQuery(sComando);
            }
            catch (Exception e) 
            {
                Log.LogException (e, "Error al modificar la tabla COSFAOL");
                throw e;
            }
        }

        /// <summary>
        /// Adds three columns in order. If one already exists, its ALTER fails, the error is logged
        /// and rethrown, and the columns after it are not added.
        /// </summary>
        public static void Construir2(BBDD objTransaccion)
        {
            SQL cSQL = objTransaccion.SQL;
            try
            {
                string[] comandos = new string[3];
                comandos[0] = "ALTER TABLE COSFAOL ADD FCGLCtaAlb CHAR(15)";
                comandos[1] = "ALTER TABLE COSFAOL ADD FCGLAAst NUMERIC(10)";
                comandos[2] = "ALTER TABLE COSFAOL ADD FCGLAMov NUMERIC(5)";
                foreach (string comando in comandos)
                {
                    objTransaccion.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {
                Log.LogException (e, "Error al modificar la Tabla COSFAOL");
                throw e;
            }
        }

        /// <summary>
        /// Retypes FCGLInt to NUMBER(10) using Oracle's MODIFY syntax.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            SQL cSQL = objBBDD.SQL;
            string sComando;

            try
            {
                sComando = "ALTER TABLE COSFAOL MODIFY FCGLInt NUMBER(10)";
                string[] comandos = new string [1];
                comandos[0] = sComando;
                foreach (string comando in comandos)
                {
                    objBBDD.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {

                Log.LogException (e, "Error al modificar la tabla Cosfaol");
                throw e;
            }
        }

        /// <summary>
        /// Adds IDARTICULO and FCGLPRECO; NUMBER(17,6) holds up to 11 integer digits and 6
        /// decimals.
        /// </summary>
        public static void Construir4(BBDD objBBDD)
        {
            SQL cSQL = objBBDD.SQL;
            try
            {
                string[] comandos = new string [2];
                comandos[0] = "ALTER TABLE COSFAOL ADD IDARTICULO NUMBER(10)";
                comandos[1] = "ALTER TABLE COSFAOL ADD FCGLPRECO NUMBER(17,6)";
                foreach (string comando in comandos)
                {
                    objBBDD.ExecuteNonQuery(comando);
                }
            }
            catch (Exception e)
            {
                Log.LogException (e, "Error al modificar la Tabla COSFAOL");
                throw e;
            }
        }

        /// <summary>
        /// Renumerar
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="sNuevaSerie"></param>
        /// <param name="sNuevoNum"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie, string sNuevoNum, BBDD objTransaccion)
        {
            string sSQL;

            // Moves every line of the given company whose series and number equal sSerieDoc and
            // sNumDoc to sNuevaSerie and sNuevoNum. Values in both SET and WHERE are quoted with
            // TratarCadena. There is no try/catch, and the int from ExecuteNonQuery is returned.
            sSQL = "UPDATE COSFAOL SET FCGLSFIm = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) 
                    + ", FCGLNFIm = " + objTransaccion.SQL.TratarCadena(sNuevoNum) 
                    + " WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) 
                    + " and FCGLSFIm = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                    + " and FCGLNFIm = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(sSQL);
        }

        /// <summary>
        /// Anular
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerieDoc"></param>
        /// <param name="sNumDoc"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static int Anular(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BBDD objTransaccion)
        {
            string sSQL;

            // Sets the series to a single space and the number to 0 on the matching lines of that
            // company, so those lines no longer match the old series and number.
            sSQL = "UPDATE COSFAOL SET FCGLSFIm = ' ', FCGLNFIm = 0 " 
                    + " WHERE EmibCod = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) 
                    + " and FCGLSFIm = " + objTransaccion.SQL.TratarCadena(sSerieDoc)
                    + " and FCGLNFIm = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(sSQL);
        }

        /// <summary>
        /// CuentaExplotacionInvolizadoCosto
        /// </summary>
        /// <param name="sCodigo"></param>
        /// <param name="dtFechaDesde"></param>
        /// <param name="dtFechaHasta"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static decimal CuentaExplotacionInvolizadoCosto(string sCodigo, 
                                                            DateTime dtFechaDesde, 
                                                            DateTime dtFechaHasta, 
                                                            BBDD objTransaccion)
        {
            string sSQL;

            // A row counts when FCGLCosto is 'GI', its trimmed FCGLInmo equals the trimmed
            // sCodigo, and FCGFec lies between the two dates with both ends included. A null
            // sCodigo throws on Trim before any SQL runs. When no rows qualify, SUM yields NULL
            // and the result depends on ExecuteDecimal.
            sSQL = "SELECT " + 
                   "  SUM(FCGLBASI) COSTO " +
                   "  FROM " + 
                   "  COSFAOL WHERE " +
                   "  FCGLCosto = 'GI' AND TRIM(FCGLInmo) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +
                   " AND  FCGFec >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde) +
                   " AND   FCGFec <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            return objTransaccion.ExecuteDecimal(sSQL);
        }

        /// <summary>
        /// CostosFacturasAlbaranes
        /// </summary>
        /// <param name="sCodigo"></param>
        /// <param name="dtFechaDesde"></param>
        /// <param name="dtFechaHasta"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        public static DataTable CostosFacturasAlbaranes(string sCodigo, 
                                                            DateTime dtFechaDesde, 
                                                            DateTime dtFechaHasta, 
                                                            BBDD objTransaccion)
        {
            DataTable dtDatos;
            string sSQL;

            // Shapes each cost line into a fixed column set: TIPO 'COMPRA', zero UNIDADES and
            // INGRESOS, blank TARIFA and cost-centre columns, and FCGLBASI reported as COSTOS.
            sSQL = "  SELECT   COSFAOL.FCGFEC FECHA," +
                   "                                 'COMPRA' TIPO," +
                   "                                       TRIM(COSFAOL.FCGLCONC) || ' ' || TRIM(FCGLCODART) DESCRIPCION," +
                   "    ' ' TARIFA," +
                   "                                          0 UNIDADES," +
                   "                                          COSFAOL.FCGLBASI COSTOS," +
                   "                              0 INGRESOS," +
                   "                                        ' ' CC," +
                   "                                              ' ' CC_CODIGO," +
                   "                                       ' ' CC_DESCRIPCION," +
                   "                                  COSFAOL.FCGNRO DOCUMENTO," +
                   "                            COSFAOL.PRRCOD PROV_CODIGO," +
                   "                           TRIM(REPRO.PRREMPR)" +
                   "     || TRIM(REPRO.PRRNOM)" +
                   "     || ' ' || TRIM(REPRO.PRRAPE1)" +
                   "     || ' ' || TRIM(REPRO.PRRAPE2) PROV_NOMBRE," +
                   "         DECODE(COSFAOL.FCGLRECON,'R','REPARACION'," +
                   "         'C','CONSUMO') REPCON FROM" +
                   "   COSFAOL LEFT JOIN REPRO ON" +
                   "     (COSFAOL.PRRCOD = REPRO.PRRCOD)  WHERE" +
                   "    FCGLCosto = 'GI'" +
                   "  AND TRIM(FCGLInmo) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +
                   " AND  FCGFec >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde) +
                   " AND  FCGFec <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            // Uses the same filter as CuentaExplotacionInvolizadoCosto; the caller gets a new
            // DataTable that CargarDataTable has filled.
            dtDatos = new DataTable();
            objTransaccion.CargarDataTable(dtDatos, sSQL);

            return dtDatos;
        }
    }
}
