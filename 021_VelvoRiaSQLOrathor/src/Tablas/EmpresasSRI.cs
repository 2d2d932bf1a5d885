/*
 * Creates the EMPRESASSRI table on Oracle connections and reads the active rows of that table for
 * one company and one document type. Construir must run after the Empresas table exists, because
 * the new table's foreign key references Empresas (EmibCod). InformacionFiscalEmpresaSRI then
 * filters on the EmibSRIAct flag, which the CHECK constraint limits to 'S', 'N' or null.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operaciones sobre la base de datos para la tabla EMPRESASSRI
    /// </summary>
    public class EmpresasSRI
    {

        /// <summary>
        ///  Construye la tabla EMPRESASSRI
        /// </summary>
        /// <param name="objBBDD">Conexión a BBDD</param>
        public static void Construir(BBDD objBBDD)
        {
            // Any other kind of database skips the whole body, and the method returns without
            // creating anything.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                try
                {

                    // The key (EmibCod, EmibSRICod) lets one company hold several numbered SRI
                    // rows, and each of them must belong to an existing Empresas row.
                    string sQuery = "Create table EmpresasSRI( " +
                                "EmibCod Char(10) not null, " +
                                "EmibSRICod Number(4) not null, " +
                                "EmibSRITipDoc Char(2), " +
                                "EmibSRISerEst Char(3), " +
                                "EmibSRISerPvt Char(3), " +
                                "EmibSRIFReg Date, " +
                                "EmibSRINAut Char(10), " +
                                "EmibSRIFEmi Date, " +
                                "EmibSRIFCad Char(7), " +
                                "EmibSRIAct Char(1), " +
                                    "CONSTRAINT PK_EmpresasSRI PRIMARY KEY (EmibCod,EmibSRICod), " +
                                    "CONSTRAINT FK_EmpresasSRI_Empresas FOREIGN KEY (EmibCod) REFERENCES Empresas (EmibCod), " +
                                    "CONSTRAINT CK_EmpresasSRI_EmibSRIAct CHECK (EmibSRIAct in ('S','N')))";


                    string[] sQuerys = { sQuery };

                    // The array holds a single statement; any statement added to it runs in array
                    // order on the same connection.
                    foreach (string sQuery_i in sQuerys)
                    {
                        objBBDD.ExecuteNonQuery(sQuery_i);
                    }
                }
                catch (Exception e)
                {
                    // The error is logged and then rethrown, so the caller still sees the failure.
                    Log.LogException(e, "Error al crear la tabla EmpresasSRI");
                    throw e;
                }
            }
        }

        /// <summary>
        /// Metodo para obtener la infomacion fiscal del SRI utilizado en la empresa empresa.
        /// </summary>
        /// <param name="sCodigoEmpresa">Codigo de la empresa</param>
        /// <param name="sTipoComprobante">Tipo de comprobante utilizado en la informacion</param>
        /// <param name="objBBDD">Conexion a BBDD</param>
        public static DataTable InformacionFiscalEmpresaSRI(string sCodigoEmpresa, string sTipoComprobante, BBDD objBBDD)
        {
            DataTable dtRetorno = new DataTable();
            // Only rows flagged 'S' are returned, with columns in the order SerEst, SerPvt, NAut,
            // FReg, FEmi, FCad. The company condition and the document-type condition are each
            // built by TratarCadena from a column name and the given value.
            string sQuery = "SELECT EmibSRISerEst,EmibSRISerPvt,EmibSRINAut"
            + ",EmibSRIFReg,EmibSRIFEmi,EmibSRIFCad FROM EmpresasSRI WHERE EmibSRIAct='S' AND "
            + objBBDD.SQL.TratarCadena("EmibCod", sCodigoEmpresa) + "AND"
            + objBBDD.SQL.TratarCadena("EmibSRITipDoc", sTipoComprobante);
            objBBDD.CargarDataTable(dtRetorno, sQuery);
            return dtRetorno;
        }
        

    }
}
