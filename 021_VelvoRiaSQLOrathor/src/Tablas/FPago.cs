using System;
using System.Data;
using Zalvovex.BasesDatos;
using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de Fpago.
    /// </summary>
    public class FPago
    {
        #region Métodos

        /// <summary>
        /// Schema upgrade that adds FPDES1 to FPAGO and FPDTIP to FPAGOVTO; running it a second
        /// time fails because the columns already exist, and the exception is logged and rethrown.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string[] vQuerys;

            try
            {
                String sQuery = "ALTER TABLE FPAGO ADD FPDES1 CHAR(100)";
                String sQuery2 = "ALTER TABLE FPAGOVTO ADD FPDTIP CHAR(1)";

                // The statements run in order, so if the second fails the first column has already
                // been added.
                vQuerys = new[] {sQuery,sQuery2};
                for (Int32 i = 0; i < vQuerys.Length; i++)
                {
                    objBBDD.ExecuteNonQuery(vQuerys[i]);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, new[] {"Error al modificar o actualizar la tabla FPago"});
                throw ex;
            }
        }


        /// <summary>
        /// Añade la columna IDTIPODOCUMENTO a las tablas FPAGO y FPAGOVTO.
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string[] vQuerys;

            try
            {
                String sQuery = "ALTER TABLE FPAGO ADD IDTIPODOCUMENTO NUMBER(10)";
                String sQuery2 = "ALTER TABLE FPAGOVTO ADD IDTIPODOCUMENTO NUMBER(10)";

                vQuerys = new[] {sQuery,sQuery2};
                for (Int32 i = 0; i < vQuerys.Length; i++)
                {
                    objBBDD.ExecuteNonQuery(vQuerys[i]);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, new[] {"Error al modificar la tabla FPago"});
                throw ex;
            }
        }




        /// <summary>
        /// Compruebo si una forma de pago existe en la tabla FPAGO
        /// </summary>
        /// <param name="sFPCod">Forma de pago</param>
        /// <param name="objBBDD">Base de datos</param>
        /// <returns>Boolean, true si existe ese código de Forma de Pago en la BD, false si no</returns>
        public static Boolean isFormaPagoEnBBDD(String sFPCod, BBDD objBBDD)
        {
            String sQuery = "SELECT FPCod FROM Fpago WHERE FPCod = " + objBBDD.SQL.TratarCadena(sFPCod);

            String sFormaPago = objBBDD.ExecuteString(sQuery);

            // Treats an empty result as missing, so a code stored with an empty value would count
            // as not existing.
            if (sFormaPago.Equals(""))
                return false;

            return true;
        }

        /// <summary>
        /// Obtengo el número de vencimientos de la tabla FPago dado un cod. de FPago
        /// </summary>
        /// <param name="sFPCod"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Int32 NumVencimientos(String sFPCod, BBDD objBBDD)
        {
            // Number of instalments the payment method splits into; callers pair it with the
            // instalment lines in FPagoVto.
            String sQuery = "SELECT FPNvtos FROM Fpago WHERE FPCod = " + objBBDD.SQL.TratarCadena(sFPCod);

            return objBBDD.ExecuteInt(sQuery);
        }

        /// <summary>
        /// Obtengo los Días del 1er vencimiento de la tabla FPago dado un cod. de FPago
        /// </summary>
        /// <param name="sFPCod"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Int32 DiasPrimerVto(String sFPCod, BBDD objBBDD)
        {
            // FPDPVto gives the days until the first due date and FPDEVto the days between later
            // due dates; for example 30 and 30 with three instalments put them at 30, 60 and 90
            // days.
            String sQuery = "SELECT FPDPVto FROM Fpago WHERE FPCod = " + objBBDD.SQL.TratarCadena(sFPCod);

            return objBBDD.ExecuteInt(sQuery);
        }

        /// <summary>
        /// Obtengo los días entre vencimientos de la tabla FPago dado un cod. de FPago
        /// </summary>
        /// <param name="sFPCod"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Int32 DiasEntreVtos(String sFPCod, BBDD objBBDD)
        {
            String sQuery = "SELECT FPDEVto FROM Fpago WHERE FPCod = " + objBBDD.SQL.TratarCadena(sFPCod);

            return objBBDD.ExecuteInt(sQuery);
        }

        /// <summary>
        /// Obtengo la descripción de la tabla FPago dado un cod. de FPago
        /// </summary>
        /// <param name="sFPCod"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static String Descripcion(String sFPCod, BBDD objBBDD)
        {
            String sQuery = "SELECT FPDes FROM Fpago WHERE FPCod = " + objBBDD.SQL.TratarCadena(sFPCod);

            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Obtengo el Tipo de Recibo de la tabla FPago dado un cod. de FPago
        /// </summary>
        /// <param name="sFPCod"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static String TipoRecibo(String sFPCod, BBDD objBBDD)
        {
            String sQuery = "SELECT FPTip FROM Fpago WHERE FPCod = " + objBBDD.SQL.TratarCadena(sFPCod);

            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Extrae la informacion de las formas de pago
        /// </summary>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtFPago(BBDD objBBDD)
        {
            DataTable dt = new DataTable();

            // Ordered by description for display in lists.
            String sQuery = "SELECT FPCOD, FPDES FROM FPago ORDER BY FPDES";

            objBBDD.CargarDataTable(dt, sQuery);

            return dt;
        }

        /// <summary>
        /// Compruebo si una forma de pago existe
        /// </summary>
        /// <param name="sCodigoRetencion"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Boolean ExisteFPago(String sCodigoRetencion, BBDD objBBDD)
        {
            String sInstruccion = "SELECT COUNT(*) FROM FPago WHERE" + objBBDD.SQL.TratarCadena("FPCOD", sCodigoRetencion);

            if (objBBDD.ExecuteInt64(sInstruccion) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// compruebo si exist a una forma de pago en particular
        /// </summary>
        /// <param name="sFormaPago"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static Boolean Existe(String sFormaPago, BBDD objBBDD)
        {
            String sInstruccion = "SELECT COUNT(*) FROM FPago WHERE" + objBBDD.SQL.TratarCadena("FPCOD", sFormaPago);

            if (objBBDD.ExecuteInt64(sInstruccion) > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Obtiene la forma de pago de la última orden de subcontratación del subcontratista
        /// </summary>
        /// <param name="iCodSubcontrata"></param>
        /// <param name="objBBDD"></param>
        public static String FormaPagoDeSubcontrata(Int64 iCodSubcontrata, BBDD objBBDD)
        {
            // When a subcontractor has several orders, MAX picks the highest payment method code
            // among them; with no orders the subquery yields null and no row is found.
            String sQuery = "SELECT FPDES FormaPagoProveedor FROM FPAGO WHERE FPCOD = " +
                            "(  SELECT MAX(G12PROSU.FPCOD)" +
                            "  FROM  G12SUBCO INNER JOIN G12SUBPR ON" +
                            "  (G12SUBCO.SUBCOCOD = G12SUBPR.SUBCOCOD)" +
                            "  INNER JOIN G12PROSU ON" +
                            "  (G12SUBPR.OBRCOD = G12PROSU.OBRCOD AND" +
                            "  G12SUBPR.PRRCOD = G12PROSU.PRRCOD AND" +
                            "  G12SUBPR.CAPCOD = G12PROSU.CAPCOD AND" +
                            "  G12SUBPR.PARDESCOD = G12PROSU.PARDESCOD AND" +
                            "  G12SUBPR.TIPOSUBC = G12PROSU.TIPOSUBC)" +
                            "  WHERE  G12SUBCO.SUBCOCOD = " + objBBDD.SQL.TratarNumero(iCodSubcontrata) + " )";

            return objBBDD.ExecuteString(sQuery);
        }

        #endregion Métodos
    }
}
