using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Operacions sobre la taula G7CertU.
	/// </summary>
    public class G7CertU
    {

        #region Métodos Públicos

        /// <summary>
		/// Construye la tabla en la base de datos.
		/// </summary>
		/// <param name="objTransaccion">Base de datos donde se crea la tabla</param>
        public static void Construir(BBDD objTransaccion)
        {
            // Declared outside the try so the catch can log whatever query was built; it stays
            // empty if no engine branch matched.
            string sQuery = "";
            try
            {

                if (objTransaccion.IsAccess()){
                    // The composite key and the foreign key to Munitari mean a unit must exist
                    // before any of its certificate lines can be stored, so Munitari has to be
                    // built first.
                    sQuery = "CREATE TABLE G7CertU (Codigo INTEGER, MaeUniBDat VARCHAR(15), MaeUniCod VARCHAR(15), Descripcio VARCHAR(255) CONSTRAINT NNDescripcioG7CertU NOT NULL, PRIMARY KEY (Codigo, MaeUniBDat, MaeUniCod), FOREIGN KEY (MaeUniBDat, MaeUniCod) REFERENCES Munitari (MaeUniBDat, MaeUniCod))";
                }
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB()){
                    sQuery = "CREATE TABLE G7CertU (Codigo NUMBER(10), MaeUniBDat CHAR(15), MaeUniCod CHAR(15), Descripcio CHAR(255) CONSTRAINT NNDescripcioG7CertU NOT NULL, PRIMARY KEY (Codigo, MaeUniBDat, MaeUniCod), FOREIGN KEY (MaeUniBDat, MaeUniCod) REFERENCES Munitari (MaeUniBDat, MaeUniCod))";
                }
                else if (objTransaccion.IsSqlServer()){
                    sQuery = "CREATE TABLE G7CertU (Codigo INT, MaeUniBDat CHAR(15), MaeUniCod CHAR(15), Descripcio CHAR(255) CONSTRAINT NNDescripcioG7CertU NOT NULL, PRIMARY KEY (Codigo, MaeUniBDat, MaeUniCod), FOREIGN KEY (MaeUniBDat, MaeUniCod) REFERENCES Munitari (MaeUniBDat, MaeUniCod))";
                }
                // If the engine is none of Access, Oracle or SQL Server, sQuery is still empty and
                // that empty text is what gets executed.
                objTransaccion.ExecuteNonQuery(sQuery);
            }
            catch (Exception e){
                Log.LogException(e,"Parámetros extra: Query = " + sQuery);
                // Rethrowing with "throw e" resets the stack trace to this method, so the logged
                // exception is the one that keeps the original trace.
                throw e;
            }
        }

        /// <summary>
        /// Retorna la descripción de un unitario.
        /// </summary>
        /// <param name="iCodigo">El código.</param>
        /// <param name="sCodBaseDatos">El código de la base de datos.</param>
        /// <param name="sCodUnitario">El código.</param>
        /// <param name="objBBDD">La base de datos.</param>
        /// <returns>La descripción del unitario.</returns>
        public static string Descripcion(long iCodigo,string sCodBaseDatos,string sCodUnitario,BBDD objBBDD)
        {
            // All three key columns are filtered, so at most one row can match the primary key.
            return objBBDD.ExecuteString("SELECT Descripcio FROM G7CertU WHERE "
                                        + objBBDD.SQL.TratarNumero("Codigo",iCodigo) + " AND "
                                        + objBBDD.SQL.TratarCadena("MaeUniBDat",sCodBaseDatos) + " AND "
                                        + objBBDD.SQL.TratarCadena("MaeUniCod",sCodUnitario));
        }

        #endregion
    }
}
