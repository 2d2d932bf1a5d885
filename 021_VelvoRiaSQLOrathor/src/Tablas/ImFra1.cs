/*
 * Reads and writes invoice lines in IMFRA1, under the same company, series and number key as the
 * IMFRA header. The Construir methods change the IMFRA1 schema, and the remaining methods build
 * SQL strings through the accessor's SQL helper and run them on the object passed in. Both
 * dtLineasDeFactura overloads compute each line's amount as quantity times unit price, but they
 * return differently shaped tables. BaseImponible reads the tax table IMFRA11, not IMFRA1, and
 * Renumerar and BorrarFactura act only on lines, like their namesakes in ImFra and ImFra11.
 */
using System;
using System.Data;
using BasesDatos = Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Define la tabla Imfra1 y sus operaciones
    /// </summary>
    public class ImFra1
    {
        #region Métodos Públicos

        #region Construir
        /// <summary>
        /// Crea o modifica los campos de la tabla Imfra1.
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            try
            {
                // Fifteen ALTERs add the cost and analytic columns, then fifteen UPDATEs fill
                // every existing row with a blank or a zero. The UPDATEs name the new columns, so
                // they only work after the ALTERs, which the array order ensures. Without them,
                // rows that existed before the change would keep NULL in the new columns.
                var sName = "ALTER TABLE IMFRA1 ADD ICosto CHAR(2)";
                var sObra = "ALTER TABLE IMFRA1 ADD IObrCod CHAR(5)";
                var sCap = "ALTER TABLE IMFRA1 ADD ICapCod CHAR(10)";
                var sDes = "ALTER TABLE IMFRA1 ADD IDesCod CHAR(15)";
                var sCon = "ALTER TABLE IMFRA1 ADD IConCod NUMERIC(4)";
                var sUni = "ALTER TABLE IMFRA1 ADD IUniCod CHAR(15)";
                var sAlq = "ALTER TABLE IMFRA1 ADD IAlqPro CHAR(10)";
                var sGE1 = "ALTER TABLE IMFRA1 ADD IGE1 CHAR(5)";
                var sGE2 = "ALTER TABLE IMFRA1 ADD IGE2 CHAR(10)";
                var sGE3 = "ALTER TABLE IMFRA1 ADD IGE3 CHAR(10)";
                var sGE4 = "ALTER TABLE IMFRA1 ADD IGE4 CHAR(10)";
                var sGE5 = "ALTER TABLE IMFRA1 ADD IGE5 CHAR(10)";
                var sGP = "ALTER TABLE IMFRA1 ADD IGP CHAR(10)";
                var sGPT = "ALTER TABLE IMFRA1 ADD IGPT NUMERIC(5)";
                var sCosto = "ALTER TABLE IMFRA1 ADD IDESCOST CHAR(30)";
                var sName2 = "UPDATE IMFRA1 SET ICosto = ' '";
                var sObra2 = "UPDATE IMFRA1 SET IObrCod = ' '";
                var sCap2 = "UPDATE IMFRA1 SET ICapCod = ' '";
                var sDes2 = "UPDATE IMFRA1 SET IDesCod = ' '";
                var sCon2 = "UPDATE IMFRA1 SET IConCod = 0";
                var sUni2 = "UPDATE IMFRA1 SET IUniCod = ' '";
                var sAlq2 = "UPDATE IMFRA1 SET IAlqPro = ' '";
                var sGE12 = "UPDATE IMFRA1 SET IGE1 = ' '";
                var sGE22 = "UPDATE IMFRA1 SET IGE2 = ' '";
                var sGE32 = "UPDATE IMFRA1 SET IGE3 = ' '";
                var sGE42 = "UPDATE IMFRA1 SET IGE4 = ' '";
                var sGE52 = "UPDATE IMFRA1 SET IGE5 = ' '";
                var sGP2 = "UPDATE IMFRA1 SET IGP = ' '";
                var sGPT2 = "UPDATE IMFRA1 SET IGPT = 0";
                var sCosto2 = "UPDATE IMFRA1 SET IDESCOST = ' '";
                //Genero un array con las instrucciones anteriores
                string[] aConsultas = { sName, sObra, sCap, sDes, sCon, sUni, sAlq, sGE1, sGE2, sGE3, sGE4, sGE5, sGP, sGPT, sCosto, sName2, sObra2, sCap2, sDes2, sCon2, sUni2, sAlq2, sGE12, sGE22, sGE32, sGE42, sGE52, sGP2, sGPT2, sCosto2 };
                //Recorro el array
                foreach (string sInstruccion in aConsultas)
                {
                    //Ejecutamos la instruccion SQL
                    objBBDD.ExecuteNonQuery(sInstruccion);
                }

            }
            catch (Exception caught)
            {
                // The first statement that throws ends the loop, so some columns may already be
                // added or filled while later ones are not; the error is logged and thrown again.
                General.Log.LogException(caught, "Error al modificar la tabla IMFRA1");
                throw caught;
            }

        }
        /// <summary>
        /// Crea o modifica campos de tipo money de las tabla Imfra1.
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            var sql = objBBDD.SQL;
            // Adds original and converted taxable-base amounts to each line, the same pairing that
            // ImFra.Construir2 adds to the header as IMPMORIGEN and IMPMCONVERTIDA.
            const string sName1 = "ALTER TABLE IMFRA1 ADD IMPBIMORIGEN Number(17,2)";
            const string sName2 = "ALTER TABLE IMFRA1 ADD IMPBIMCONVERTIDA Number(17,2)";

            try
            {
                //Genero un array con las instrucciones anteriores
                string[] aConsultas = { sName1, sName2 };
                //Recorro el array
                foreach (string sConsulta in aConsultas)
                {
                    //Ejecutamos la instruccion SQL
                    objBBDD.ExecuteNonQuery(sConsulta);
                }

            }
            catch (Exception caught)
            {
                General.Log.LogException(caught, "Error al modificar la tabla IMFRA1");
                throw caught;
            }

        }
        /// <summary>
        /// Cambia el tamaño del campo CONFIM
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(BasesDatos.BBDD objBBDD)
        {
            var sql = objBBDD.SQL;
            // Widens the concept column to 1000 fixed-length characters; CHAR pads shorter values
            // with spaces, so concepts read back may carry trailing blanks.
            const string sName = "ALTER TABLE IMFRA1 MODIFY CONFIM CHAR(1000)";
            try
            {

                //Genero un array con las instrucciones anteriores
                string[] aConsultas = { sName };
                //Recorro el array
                foreach (string sConsulta in aConsultas)
                {
                    //Ejecutamos la instruccion SQL
                    objBBDD.ExecuteNonQuery(sConsulta);
                }

            }
            catch (Exception caught)
            {
                General.Log.LogException(caught, "Error al modificar la Tabla IMFRA1");
                throw caught;
            }
        }
        #endregion

        #region Renumerar
        public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, string sNuevaSerie, string sNuevoNum, BasesDatos.BBDD objTransaccion)
        {
            // Moves every line of the invoice to the new series and number in a single statement
            // and returns how many lines moved, e.g. 3 for a three-line invoice and 0 when none
            // had the old key.
            var consulta = "UPDATE IMFRA1 SET SERFIM = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) + ", NROFIM = " + objTransaccion.SQL.TratarCadena(sNuevoNum) + " WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " and SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            return objTransaccion.ExecuteNonQuery(consulta);
        }
        #endregion

        #region dtLineasDeFactura
        /// <summary>
        /// Método para obtener las líneas de factura.
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerie"></param>
        /// <param name="iNumero"></param>
        /// <returns></returns>
        public static System.Data.DataTable dtLineasDeFactura(string sCodigoEmpresa, string sSerie, long iNumero, BasesDatos.BBDD objBBDD)
        {
            // Importe is computed in SQL as canfim * prefim, e.g. quantity 2 at 15.50 gives 31.00;
            // the number condition uses TratarNumero because iNumero is a long.
            string consulta = "SELECT emibcod as CodEmp, serfim as Serie, nrofim as NroFac, nlinfim as NroLinea, confim as Concepto, tiporfim as TipoRet, canfim as Cantidad, prefim as PVU, ivcfim as TipoIva, (canfim * prefim) as Importe FROM IMFRA1 WHERE " + objBBDD.SQL.TratarCadena("emibcod", sCodigoEmpresa) + " AND " + objBBDD.SQL.TratarCadena("serfim", sSerie) + " AND " + objBBDD.SQL.TratarNumero("nrofim", iNumero);

            // The table named FacturaLin is created here, so it is returned even when the invoice
            // has no lines.
            System.Data.DataTable lineasFactura = new System.Data.DataTable("FacturaLin");
            objBBDD.CargarDataTable(lineasFactura, consulta);

            return lineasFactura;
        }
        #endregion

        #region BaseImponible
        /// <summary>
        /// Obtiene la base imponible de una factura, es decir, la suma de las bases imponibles de cada iva de la factura
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerie"></param>
        /// <param name="iNumero"></param>
        /// <returns></returns>
        public static decimal BaseImponible(string sCodigoEmpresa, string sSerie, long iNumero, BasesDatos.BBDD objBBDD)
        {
            // Sums only BasIIm over the invoice's tax rows in IMFRA11, so the result is the
            // taxable base without VAT, surcharge or IGIC, e.g. bases 100 and 50 give 150.
            var consulta = "SELECT SUM(BasIIm) as baseimponible FROM IMFRA11 WHERE " + objBBDD.SQL.TratarCadena("emibcod", sCodigoEmpresa) + " AND " + objBBDD.SQL.TratarCadena("serfim", sSerie) + " AND " + objBBDD.SQL.TratarNumero("nrofim", iNumero);

            var baseImponible = objBBDD.ExecuteDecimal(consulta);
            return baseImponible;
        }
        #endregion

        #region BorrarFactura
        public static bool BorrarFactura(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, BasesDatos.BBDD objTransaccion)
        {

            var consulta = "DELETE from IMFRA1 WHERE EMIBCOD = " + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + " AND SERFIM = " + objTransaccion.SQL.TratarCadena(sSerieDoc) + " and NROFIM = " + objTransaccion.SQL.TratarCadena(sNumDoc);

            // True when at least one line was deleted, so an invoice that had no lines gives false
            // even though no line remains.
            if (objTransaccion.ExecuteNonQuery(consulta) > 0)
                return true;

            return false;
        }
        #endregion

        #region GenerarLineasDetalleEF
        /// <summary>
        /// Método para obtener las líneas de factura.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sSerie"></param>
        /// <param name="iNumero"></param>
        /// <returns></returns>
        public static DataTable dtLineasDeFactura(string sId, string sCodigoEmpresa, string sSerie, int iNumero, BasesDatos.BBDD objBBDD)
        {
            // sId is quoted as a literal and repeated on every row as Id_Detalle, while
            // Total_Linea is again CANFIM * PREFIM. The columns marked de gestión are constants
            // (0, an empty string or a blank), so only the IMFRA1 columns carry data; iNumero is
            // an int here, unlike the long of the other overload.
            string consulta =
                " select "
                    + objBBDD.SQL.TratarCadena(sId) 
                    + " AS Id_Detalle,"
                    + " NLINFIM as Numero_Linea,"
                    + " CONFIM as Concepto,"
                    + " TIPORFIM as Retencion_Tipo,"
                    + " CANFIM as Cantidad,"
                    + " PREFIM as Precio_Unitario,"
                    + " (CANFIM * PREFIM) "
                    + " as Total_Linea,"
                    + " IVCFIM as Tipo,"
                    + " ASTFIM as Numero_Asiento,"
                    + " MOVFIM as Movimiento_Asiento, "
                    + " 0 as Albarán_Numero, " // de gestión
                    + " '' as Albarán_Fecha, " // de gestión
                    + " 0 as Numero_Linea_Gestion, " // de gestión
                    + " ' ' as Codigo_Articulo, " // de gestión
                    + " 0 as Cantidad_Gestion, " // de gestión
                    + " 0 as Precio_Unitario_Gestion, " // de gestión   
                    + " 0 as Descuento, " // de gestión
                    + " 0 as Total_Linea_Gestion "  // de gestión
                    + " FROM "
                    + " IMFRA1 "
                    + " WHERE "
                + objBBDD.SQL.TratarCadena("EMIBCOD", sCodigoEmpresa) + " AND " + objBBDD.SQL.TratarCadena("SERFIM", sSerie) + " AND " + objBBDD.SQL.TratarNumero("NROFIM", iNumero);

            // The returned table is named Detalle and holds one row per IMFRA1 line of the
            // invoice.
            DataTable datoLineasFactura = new DataTable("Detalle");
            objBBDD.CargarDataTable(datoLineasFactura, consulta);

            return datoLineasFactura;
        }
        #endregion

        #endregion
    }
}
