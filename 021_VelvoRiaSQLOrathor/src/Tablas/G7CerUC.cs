using System;
using BrariTor;
using Zalvovex.BasesDatos;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Operacions sobre la taula G7CerUC.
	/// </summary>
	public class G7CerUC
	{
        #region Métodos Públicos

        /// <summary>
		/// Construye la tabla en la base de datos.
		/// </summary>
		/// <param name="objTransaccion">Base de datos donde se crea la tabla</param>
        public static void Construir(BBDD objTransaccion)
        {
            // Kept outside the try so the catch can log the query text.
            string sQuery = "";
            try
                {
                   if (objTransaccion.IsAccess()){
                        // The foreign keys need G7CertU and G7Contra to exist already, so this
                        // table must be built after both.
                        sQuery = "CREATE TABLE G7CerUC (Codigo INTEGER, MaeUniBDat VARCHAR(15), MaeUniCod VARCHAR(15), ContrCod INTEGER, NomFichero VARCHAR(100), Fichero OLEOBJECT, PRIMARY KEY (Codigo, MaeUniBDat, MaeUniCod, ContrCod), FOREIGN KEY (Codigo, MaeUniBDat, MaeUniCod) REFERENCES G7CertU (Codigo, MaeUniBDat, MaeUniCod), FOREIGN KEY (ContrCod) REFERENCES G7Contra (ContrCod))";
                    }
                   else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB()){
                       sQuery = "CREATE TABLE G7CerUC (Codigo NUMBER(10), MaeUniBDat CHAR(15), MaeUniCod CHAR(15), ContrCod NUMBER(10), NomFichero CHAR(100), Fichero BLOB, PRIMARY KEY (Codigo, MaeUniBDat, MaeUniCod, ContrCod), FOREIGN KEY (Codigo, MaeUniBDat, MaeUniCod) REFERENCES G7CertU (Codigo, MaeUniBDat, MaeUniCod), FOREIGN KEY (ContrCod) REFERENCES G7Contra (ContrCod))";
                    }
                   else if (objTransaccion.IsSqlServer()){
                       sQuery = "CREATE TABLE G7CerUC (Codigo INT, MaeUniBDat CHAR(15), MaeUniCod CHAR(15), ContrCod INT, NomFichero CHAR(100), Fichero BLOB, PRIMARY KEY (Codigo, MaeUniBDat, MaeUniCod, ContrCod), FOREIGN KEY (Codigo, MaeUniBDat, MaeUniCod) REFERENCES G7CertU (Codigo, MaeUniBDat, MaeUniCod), FOREIGN KEY (ContrCod) REFERENCES G7Contra (ContrCod))";
                    }
                   // An unrecognised engine leaves sQuery empty, and the empty text is executed.
                   objTransaccion.ExecuteNonQuery(sQuery);
                }
            catch (Exception e){
                Log.LogException(e,"Parámetros extra: Query = " + sQuery);
                // Logged before rethrowing because "throw e" replaces the stack trace.
                throw e;
            }
        }


        /// <summary>
        /// Inserta en la G7CerUC un registro por cada registro de la tabla G7CertU
        /// del unitario, asociándolo al contrato.
        /// </summary>
        /// <param name="sCodBaseDatos">Base de datos del unitario.</param>
        /// <param name="iCodContrato">Código del contrato.</param> 
        /// <param name="sCodUnitario">Unitario.</param>
        /// <param name="objTransaccion">Base de datos que se usa.</param>
        /// <returns>Número de registros asociados al unitario.</returns>
        public static int InsertarRegistrosCertificado(string sCodBaseDatos,long iCodContrato,string sCodUnitario,BBDD objTransaccion)
        {
            //Sacamos el codigo de G7CertU
            SQL objSQL = objTransaccion.SQL;
            // Every certificate line of the unit is copied, whatever its code, so a unit with
            // three G7CertU rows yields three G7CerUC rows for the contract.
            string sQuery = "SELECT Codigo FROM G7CertU WHERE "
                            + objSQL.TratarCadena("MaeUniBDat", sCodBaseDatos) + " AND "
                            + objSQL.TratarCadena("MaeUniCod", sCodUnitario);

            DataTable dt = new DataTable();
            objTransaccion.CargarDataTable(dt,sQuery);

            // The unit and contract literals are the same in every insert, so they are formatted
            // once outside the loop.
            string sCod = objSQL.TratarCadena(sCodBaseDatos);
            string sUni = objSQL.TratarCadena(sCodUnitario);
            string sContrato = objSQL.TratarNumeroNonQuery(iCodContrato);

            // Running this twice for the same unit and contract repeats the same key (Codigo,
            // MaeUniBDat, MaeUniCod, ContrCod), so the second pass fails on the primary key after
            // inserting nothing new.
            foreach (DataRow dr in dt.Rows){
                sQuery = "INSERT INTO G7CerUC (Codigo,MaeUniBDat,MaeUniCod,ContrCod) VALUES (" 
                        + objSQL.TratarNumeroNonQuery(dr["Codigo"]) + "," + sCod + "," + sUni + "," + sContrato + ")";
                // No transaction is opened here, so rows inserted before a failure stay unless the
                // caller's transaction rolls them back.
                objTransaccion.ExecuteNonQuery(sQuery);
            }
            // Zero when the unit has no G7CertU rows, in which case nothing is inserted.
            return dt.Rows.Count;
        }

        /// <summary>
        /// Devuelve el Select para obtener los registros de G7CerUC.
        /// </summary>
        /// <param name="sCodBaseDatos">Base de datos del unitario.</param>
        /// <param name="iCodContrato">Código del contrato.</param>
        /// <param name="sCodUnitario">Unitario.</param>
        /// <param name="objBBDD">Base de datos que se usa.</param>
        /// <returns>Consulta.</returns>
        public static string SelectGetCertificados(string sCodBaseDatos, long iCodContrato, string sCodUnitario, BBDD objBBDD)
        {
            // Ordered by Codigo so the certificate lines appear in the same order as in G7CertU.
            string sQuery = "SELECT Codigo,MaeUniBDat,MaeUniCod,ContrCod,NomFichero,Fichero FROM G7CerUC WHERE "
                   + objBBDD.SQL.TratarCadena("MaeUniBDat", sCodBaseDatos) + " AND "
                   + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato) + " AND "
                   + objBBDD.SQL.TratarCadena("MaeUniCod", sCodUnitario) + " ORDER BY Codigo";

            return sQuery;
        }

        /// <summary>
        /// Obtiene los datos de unitario.
        /// </summary>
        /// <param name="sCodBaseDatos">Base de datos del unitario.</param>
        /// <param name="iCodContrato">Código del contrato.</param>
        /// <param name="sCodUnitario">Unitario.</param>
        /// <param name="objBBDD">Base de datos que se usa.</param>
        /// <returns>DataSet con un DataTable "Certificados" dentro.</returns>
        public static DataSet dsGetCertificadosUnitario(string sCodBaseDatos, long iCodContrato, string sCodUnitario, BBDD objBBDD)
        {
            // The query text comes from SelectGetCertificados so both return the same rows.
            string sQuery=SelectGetCertificados(sCodBaseDatos,iCodContrato, sCodUnitario,objBBDD);

            DataSet ds = new DataSet();
            // The table is named "Certificados" so callers can find it by name in the DataSet.
            DataTable dtDatos = new DataTable("Certificados");
            objBBDD.CargarDataTable(dtDatos, sQuery);
            ds.Tables.Add(dtDatos);
            return ds;
        }

        /// <summary>
        /// Obtiene los datos de todos los certificados de un contrato.
        /// </summary>
        /// <param name="sCodBaseDatos">Base de datos.</param>
        /// <param name="iCodContrato">Código del contrato.</param>
        /// <param name="objBBDD">Base de datos.</param>
        /// <returns>Datatable con Codigo, MaeUniBDat, MaeUniCod y NomFichero.</returns>
        public static DataTable dtGetCertificadosContrato(string sCodBaseDatos, long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL; 
            // The inner join with MUnitari drops certificate rows whose unit no longer exists
            // there.
            string sQuery = "SELECT G7CerUC.Codigo AS Codigo,G7CerUC.MaeUniBDat AS MaeUniBDat,G7CerUC.MaeUniCod AS MaeUniCod,G7CerUC.NomFichero AS NomFichero "+
                                "FROM  G7CerUC INNER JOIN MUnitari ON G7CerUC.MaeUniBDat=MUnitari.MaeUniBDat AND G7CerUC.MaeUniCod=MUnitari.MaeUniCod "+
                                "WHERE "+objSQL.TratarCadena("G7CerUC.MaeUniBDat",sCodBaseDatos) + " AND "+objSQL.TratarNumero("ContrCod",iCodContrato);

            DataTable dtDatos = new DataTable();
            objBBDD.CargarDataTable(dtDatos, sQuery);

            return dtDatos;
        }
        #endregion
    }
}
