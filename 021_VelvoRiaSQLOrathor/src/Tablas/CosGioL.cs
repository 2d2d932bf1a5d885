/*
 * Writes, deletes and reads the cost lines of table COSGIOL. InsertLineas turns one employee's
 * payroll totals into two to four expense lines, all attached to the company's highest GICont in
 * COSGIOC. Each line number comes from iSecuencial plus a fixed offset. The INSERT texts are only
 * collected at first and run at the end through the same BBDD object, so every iSecuencial call
 * made while building sees the same maximum. DeleteLineas removes a whole GICont group, and the
 * last two methods read back lines with GILCosto 'GI' for a code and a date range.
 */
using System;
using System.Collections;
using System.Text;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.SQLOrathor;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class CosGioL
    {
        #region Construir
        /// <summary>
        /// Runs each ALTER statement in Sql in order on the given connection. The try wraps the
        /// whole loop, so the first failure stops the rest. It is logged with a table-specific
        /// message and then thrown again to the caller.
        /// </summary>
        static public void Construir(BBDD objBBDD)
        {
            SQL SQL;

            SQL = objBBDD.SQL;

            // The schema changes to apply; a new change is added here as one more string.
            string[] Sql =
            {
     "ALTER TABLE COSGIOL MODIFY GILInt NUMBER(10)",

            };

            try
            {
                foreach (string sentencia in Sql)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla CosGioL");
                throw ex;
            }
        }
        #endregion

        #region Funciones

        #region InsertLineas

        static public void InsertLineas(
              string sEmpresa
            , string sNombre
            , DateTime objFecha
            , string sPeriodo
            , ArrayList ArrayVal
            , string sDNI
            , string sCtaGtosSalario
            , string sCtaGtosSegSocial
            , BBDD objTransaccion
            )
        {
            decimal dTotNomina = 0;
            decimal dTotSegSoci = 0;
            decimal dTotIRPFExtra = 0;
            decimal dTotNominaExtra = 0;

            //Recorrer los valores
            foreach (string sValores in (string[]) ArrayVal.ToArray(typeof (string)))
            {
                // An entry without a ';' makes sTemp[1] throw. An unknown code falls through the
                // switch and is ignored. A repeated code replaces the earlier amount rather than
                // adding to it; for example, "100;N" then "50;N" leaves dTotNomina at 50.
                string[] sTemp = sValores.Split(';');
                switch (sTemp[1])
                {
                    case "N":
                        dTotNomina = Convert.ToDecimal(sTemp[0]);
                        break;
                    case "S":
                        dTotSegSoci = Convert.ToDecimal(sTemp[0]);
                        break;
                    case "I":
                        dTotIRPFExtra = Convert.ToDecimal(sTemp[0]);
                        break;
                    case "P":
                        dTotNominaExtra = Convert.ToDecimal(sTemp[0]);
                        break;
                }
            }

            // lOrden is the worker's order number. It selects the name below and is stored in
            // GILGPT on every line.
            long lOrden = Trabajad.CodigoOrden(sDNI, objTransaccion);
            string sDNIEmpleado = "";

            string sCodigoEmpresa = Empresa.CodigoEmpresa(sEmpresa, objTransaccion);
            // The new lines join the highest GICont already in COSGIOC for this company code, not
            // a newly created number.
            string sSql = "SELECT Max(GICont) FROM COSGIOC WHERE " + objTransaccion.SQL.TratarCadena("GiEmp", sCodigoEmpresa);
            long iUltContador = objTransaccion.ExecuteInt64(sSql);

            // Builds "first name last name1 last name2" from Trabajad. Each part is null-converted
            // and right-trimmed before the parts are joined with single spaces.
            sSql = "SELECT RTRIM(" + objTransaccion.SQL.ConvertirNuloA("TraNom", "") + ")" + objTransaccion.SQL.SimboloConcat() + "' '" + objTransaccion.SQL.SimboloConcat() + "RTRIM(" + objTransaccion.SQL.ConvertirNuloA("TraAp1", "") + ")" + objTransaccion.SQL.SimboloConcat() + "' '" + objTransaccion.SQL.SimboloConcat() + "RTRIM(" + objTransaccion.SQL.ConvertirNuloA("TraAp2", "") + ") FROM Trabajad WHERE" + objTransaccion.SQL.TratarNumero("TraOrden", lOrden);
            string sNombreTrabajador = objTransaccion.ExecuteString(sSql);

            // The text passed as sNombre is appended only when it differs from the stored name, so
            // the same name does not appear twice.
            if (sNombreTrabajador.Equals(sNombre))
                sDNIEmpleado = sDNI + " " + sNombreTrabajador;
            else
                sDNIEmpleado = sDNI + " " + sNombreTrabajador + " " + sNombre;

            // Cuts the description to its first 29 characters. For example, a 35-character result
            // keeps characters 0 to 28.
            if (sDNIEmpleado.Length > 29)
                sDNIEmpleado = sDNIEmpleado.Substring(0, 29);

            // One StringBuilder is reused for every INSERT. CerrarComando empties it after each
            // one, and comandos keeps the finished texts in the order they were built.
            StringBuilder sb = new StringBuilder();
            ArrayList comandos = new ArrayList();
            sb.Append("INSERT INTO COSGIOL ");
            sb.Append("(");
            sb.Append("GIEmp,GICont,GILCont,GILFech,GILCta,GILEmp,GILConce,GILImp,GILTip,");
            sb.Append("GILCon,GILCosto,GILDesCos,GILNFIm,GILInt,GILVUni,GILVPre,GILGPT ");
            sb.Append(") ");
            sb.Append("VALUES ");
            sb.Append("(");
            sb.Append(objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(iUltContador) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(CosGioL.iSecuencial(sCodigoEmpresa,iUltContador,objTransaccion)+1) + ",");
            sb.Append(objTransaccion.SQL.TratarFecha(objFecha) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(sCtaGtosSalario) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(sEmpresa) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena("Remuneración–Período: " + sPeriodo) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(dTotNomina) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena("G") + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena("GP") + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(sDNIEmpleado) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            // The last value has no trailing comma, because CerrarComando appends the closing
            // parenthesis.
            sb.Append(objTransaccion.SQL.TratarNumero(lOrden));
            CerrarComando(sb, comandos);

            sb.Append("INSERT INTO COSGIOL ");
            sb.Append("(");
            sb.Append("GIEmp,GICont,GILCont,GILFech,GILCta,GILEmp,GILConce,GILImp,GILTip,");
            sb.Append("GILCon,GILCosto,GILDesCos,GILNFIm,GILInt,GILVUni,GILVPre,GILGPT ");
            sb.Append(") ");
            sb.Append("VALUES ");
            sb.Append("(");
            sb.Append(objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(iUltContador) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(CosGioL.iSecuencial(sCodigoEmpresa,iUltContador,objTransaccion)+2) + ",");
            sb.Append(objTransaccion.SQL.TratarFecha(objFecha) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(sCtaGtosSegSocial) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(sEmpresa) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena("Seg. Social–Período: " + sPeriodo) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(dTotSegSoci) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena("G") + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarCadena("GP") + ",");
            sb.Append(objTransaccion.SQL.TratarCadena(sDNIEmpleado) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
            sb.Append(objTransaccion.SQL.TratarNumero(lOrden));

            CerrarComando(sb, comandos);

            // The extra-pay line uses offset 3 and is booked on the salary account, like the
            // salary line.
            if (dTotNominaExtra > 0)
            {
                sb.Append("INSERT INTO COSGIOL ");
                sb.Append("(");
                sb.Append("GIEmp,GICont,GILCont,GILFech,GILCta,GILEmp,GILConce,GILImp,GILTip,");
                sb.Append("GILCon,GILCosto,GILDesCos,GILNFIm,GILInt,GILVUni,GILVPre,GILGPT ");
                sb.Append(") ");
                sb.Append("VALUES ");
                sb.Append("(");
                sb.Append(objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(iUltContador) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(CosGioL.iSecuencial(sCodigoEmpresa,iUltContador,objTransaccion)+3) + ",");
                sb.Append(objTransaccion.SQL.TratarFecha(objFecha) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(sCtaGtosSalario) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(sEmpresa) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena("Paga extra – Período: " + sPeriodo) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(dTotNominaExtra) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena("G") + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena("GP") + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(sDNIEmpleado) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(lOrden));

                CerrarComando(sb, comandos);
            }

            // The IRPF line takes offset 3 or 4, depending on whether the extra-pay line above
            // took 3.
            if (dTotIRPFExtra > 0)
            {
                sb.Append("INSERT INTO COSGIOL ");
                sb.Append("(");
                sb.Append("GIEmp,GICont,GILCont,GILFech,GILCta,GILEmp,GILConce,GILImp,GILTip,");
                sb.Append("GILCon,GILCosto,GILDesCos,GILNFIm,GILInt,GILVUni,GILVPre,GILGPT ");
                sb.Append(") ");
                sb.Append("VALUES ");
                sb.Append("(");
                sb.Append(objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(iUltContador) + ",");
                //Se ajusta el contador de Líneas
                if (dTotNominaExtra == 0)
                    sb.Append(objTransaccion.SQL.TratarNumero(CosGioL.iSecuencial(sCodigoEmpresa,iUltContador,objTransaccion)+3) + ",");
                else
                    sb.Append(objTransaccion.SQL.TratarNumero(CosGioL.iSecuencial(sCodigoEmpresa,iUltContador,objTransaccion)+4) + ",");

                sb.Append(objTransaccion.SQL.TratarFecha(objFecha) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(sCtaGtosSalario) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(sEmpresa) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena("IRPF Paga extra – Período: " + sPeriodo) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(dTotIRPFExtra) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena("G") + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarCadena("GP") + ",");
                sb.Append(objTransaccion.SQL.TratarCadena(sDNIEmpleado) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(0) + ",");
                sb.Append(objTransaccion.SQL.TratarNumero(lOrden));

                CerrarComando(sb, comandos);

            }
            // Each insert is kept as its own command and run separately, so the period text and
            // names embedded as literals are never cut apart.
            foreach (string sql in comandos)
            {
                objTransaccion.ExecuteNonQuery(sql);
            }
        }

        /// <summary>
        /// Closes the VALUES list, stores the finished statement, and sets the builder's length to
        /// zero so the next INSERT starts from empty text.
        /// </summary>
        private static void CerrarComando(StringBuilder sb, ArrayList comandos)
        {
            sb.Append(")");
            comandos.Add(sb.ToString());
            sb.Length = 0;
        }
        #endregion

        #region DeleteLineas

        /// <summary>
        /// Deletes every COSGIOL line for the company code and the given GICont, whatever line
        /// numbers they have.
        /// </summary>
        static public void DeleteLineas(
              long sNumCont
            , string sEmpresa
            , BBDD objTransaccion
            )
        {
            string sCodigoEmpresa = Empresa.CodigoEmpresa(sEmpresa, objTransaccion);

            string[] sqlComandos =
            {
                "DELETE FROM COSGIOL WHERE " + objTransaccion.SQL.TratarCadena("GIEmp", sCodigoEmpresa)
                + " AND " + objTransaccion.SQL.TratarNumero("GICont", sNumCont),
            };

            foreach (string sql in sqlComandos)
            {
                objTransaccion.ExecuteNonQuery(sql);
            }
        }

        #endregion




     
             /// <summary>
             /// Unlike the other methods, uses sEmpresa as given: trimmed, with single quotes
             /// doubled, and not turned into a code. Each aNomina entry goes through
             /// Convert.ToInt64, so a non-numeric entry throws. For example, {"12","15"} gives "...
             /// GICont IN (12,15)".
             /// </summary>
             public static string crearSelect(string sEmpresa, string[] aNomina)
        {
            string sSentencia = "SELECT GILCont, GILImp, GILCodG, GILCosto, GILDesCos, GILConce, GILTip FROM COSGIOL WHERE GiEmp = '" + sEmpresa.Trim().Replace("'", "''") + "' AND GICont IN (";
            for (int i = 0; i < aNomina.Length; i++)
            {
                sSentencia += Convert.ToInt64(aNomina[i]) + ",";
            }
            // Drops the comma after the last number. This needs at least one entry in aNomina;
            // otherwise it strips the opening parenthesis instead.
            sSentencia = sSentencia.Substring(0, sSentencia.Length - 1);
            sSentencia += ")";

            return sSentencia;
        }


        /// <summary>
        /// Returns the highest GILCont among the lines of one company and GICont. InsertLineas adds
        /// its own offsets to this value.
        /// </summary>
        public static long iSecuencial(string sCodEmpresa, long iUltContador, BBDD objTransaccion)
        {
            string sSql = "SELECT Max(GILCont) FROM COSGIOL WHERE " + objTransaccion.SQL.TratarCadena("GiEmp", sCodEmpresa) + " AND " + objTransaccion.SQL.TratarNumero("GICont", iUltContador);

            return objTransaccion.ExecuteInt64(sSql);


        }


        /// <summary>
        /// Adds up, for one code and an inclusive date range, GILImp with 'G' lines counted as
        /// positive and 'I' lines as negative. Other GILTip values give null in DECODE, and SUM
        /// skips them. Only GILCosto 'GI' rows count, so the 'GP' lines written by InsertLineas are
        /// not included.
        /// </summary>
        public static decimal CuentaExplotacionInvolizadoCosto(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD objTransaccion)
        {
            // TRIM on GILInmo and Trim on sCodigo let the codes match even when the stored value
            // has padding spaces.
            string sSql = "SELECT SUM(DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1)) COSTO  FROM COSGIOL WHERE GILCosto = 'GI' AND TRIM(GILInmo) = "
                + objTransaccion.SQL.TratarCadena(sCodigo.Trim())
                + " AND  GILFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)
                + " AND  GILFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            return objTransaccion.ExecuteDecimal(sSql);
        }


        /// <summary>
        /// Uses the same filter as CuentaExplotacionInvolizadoCosto, but returns one row per line
        /// instead of a sum. The rows fill a fixed column layout, with constant placeholders in the
        /// columns that do not apply here.
        /// </summary>
        public static DataTable CostosGastosIngresos(string sCodigo, DateTime dtFechaDesde, DateTime dtFechaHasta, BBDD objTransaccion)
        {
            // COSTOS follows the same sign rule as the sum above. REPCON turns 'R' and 'C' into
            // words and gives null for any other value. DOCUMENTO is GICONT as text.
            string sSql = " SELECT   COSGIOL.GILFECH FECHA, "
                + " 'G/I' TIPO, "
                + " COSGIOL.GILCONCE DESCRIPCION, "
                + " ' ' TARIFA, "
                + " 0 UNIDADES, "
                + " DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,  'I',COSGIOL.GILIMP * -1) COSTOS, "
                + " 0 INGRESOS, "
                + " ' ' CC, "
                + " ' ' CC_CODIGO, "
                + " ' ' CC_DESCRIPCION, "
                + " TO_CHAR(GICONT) DOCUMENTO, "
                + " 0 PROV_CODIGO, "
                + " ' ' PROV_NOMBRE "
                + " , DECODE(COSGIOL.GILRECON,'R','REPARACION', 'C','CONSUMO') REPCON "
                + "FROM   COSGIOL "
                + " WHERE  GILCosto = 'GI' AND TRIM(GILInmo) = "
                + objTransaccion.SQL.TratarCadena(sCodigo.Trim())
                + " AND  GILFech >= " + objTransaccion.SQL.TratarFecha(dtFechaDesde)
                + " AND  GILFech <= " + objTransaccion.SQL.TratarFecha(dtFechaHasta);

            // The table is created empty here, and CargarDataTable fills it from the query before
            // it is returned.
            DataTable dtDatos = new DataTable();
            objTransaccion.CargarDataTable(dtDatos, sSql);
            return dtDatos;
        }



        #endregion
    }
}
