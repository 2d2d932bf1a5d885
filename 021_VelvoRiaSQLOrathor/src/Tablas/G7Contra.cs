using System;
using BrariTor;
using Zalvovex.BasesDatos;
using System.Data;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Operacions sobre la taula G7Contra. 
    /// </summary>
	public class G7Contra
	{
		#region Métodos Públicos

        /// <summary>
		/// Construye la tabla en la base de datos.
		/// </summary>
		/// <param name="objTransaccion">Base de datos donde se crea la tabla</param>
        public static void Construir(BBDD objTransaccion)
        {
            // Outside the try so the catch can log the query text.
            string sQuery = "";
			try
			{
                
                // G7CerUC references this table, so G7Contra must exist before G7CerUC is built.
                if (objTransaccion.IsAccess())
                    sQuery = "CREATE TABLE G7Contra (ContrCod INTEGER CONSTRAINT PKG7Contra PRIMARY KEY, ObrCod VARCHAR(5) CONSTRAINT NNObrCodG7Contra NOT NULL, PrRCod INTEGER CONSTRAINT NNPrRCodG7Contra NOT NULL, FeContra DATETIME CONSTRAINT NNFeContraG7Contra NOT NULL, Estado VARCHAR(20) CONSTRAINT NNEstadoG7Contra NOT NULL, NomAval VARCHAR(100), FichAval OLEOBJECT)";
                else if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                    sQuery = "CREATE TABLE G7Contra (ContrCod NUMBER(10) CONSTRAINT PKG7Contra PRIMARY KEY, ObrCod CHAR(5) CONSTRAINT NNObrCodG7Contra NOT NULL, PrRCod NUMBER(5) CONSTRAINT NNPrRCodG7Contra NOT NULL, FeContra DATE CONSTRAINT NNFeContraG7Contra NOT NULL, Estado CHAR(20) CONSTRAINT NNEstadoG7Contra NOT NULL, NomAval CHAR(100), FichAval BLOB)";
                else if (objTransaccion.IsSqlServer())
                    sQuery = "CREATE TABLE G7Contra (ContrCod INT CONSTRAINT PKG7Contra PRIMARY KEY, ObrCod CHAR(5) CONSTRAINT NNObrCodG7Contra NOT NULL, PrRCod INT CONSTRAINT NNPrRCodG7Contra NOT NULL, FeContra DATETIME CONSTRAINT NNFeContraG7Contra NOT NULL, Estado CHAR(20) CONSTRAINT NNEstadoG7Contra NOT NULL, NomAval CHAR(100), FichAval BLOB)";
                objTransaccion.ExecuteNonQuery(sQuery);
			}
			catch(Exception e)
			{
                Log.LogException(e,"Parámetros extra: Query = " + sQuery);
				// Logged first because "throw e" resets the stack trace.
				throw e;
			}
        }
        

		/// <summary>
		/// Destroza la tabla en la base de datos.
		/// </summary>
		/// <param name="objTransaccion">Base de datos donde se destruye la tabla</param>
		public static void Destruir(BBDD objTransaccion) 
		{
			// G7CerUC holds a foreign key to this table, so the drop fails while G7CerUC still
			// exists.
			string sQuery = "DROP TABLE G7Contra";
			try
			{
                objTransaccion.ExecuteNonQuery(sQuery);
            }
			catch (Exception e){
                Log.LogException(e, "Parámetros extra: Query = " + sQuery);
				throw e;
			}
        }

        /// <summary>
        /// Crea un nuevo contrato y devuelve el código de este.
        /// </summary>
        /// <param name="sCodObra">Código de la obra.</param>
        /// <param name="iCodProveedor">Código del proveedor.</param>
        /// <param name="objDateTimeFecha">Fecha del contrato.</param>
        /// <param name="objTransaccion">Base de datos que se usa.</param>
        /// <returns>Código del contrato generado.</returns>
        public static long CrearNuevoContrato(string sCodObra,long iCodProveedor,DateTime objDateTimeFecha,BBDD objTransaccion)
        {
            string sQuery;

            // On an empty table MAX returns NULL; the first code then depends on how ExecuteInt64
            // converts that NULL before the +1.
            sQuery = "SELECT MAX(ContrCod) FROM G7Contra";
            // Read-then-insert with no lock, so two callers running at once can compute the same
            // code and the second insert breaks the primary key.
            long iCodContrato = objTransaccion.ExecuteInt64(sQuery)+1; ;

            SQL objSQL = objTransaccion.SQL;
            // Obra is cut to 5 and Estado to 20 characters to fit their columns; a new contract
            // always starts as NoFirmado.
            sQuery = "INSERT INTO G7Contra(ContrCod,ObrCod,PrRCod,FeContra,Estado) VALUES ("
                            + objSQL.TratarNumeroNonQuery(iCodContrato)+ ","
                            +objSQL.TratarCadena(sCodObra,5)+"," + objSQL.TratarNumeroNonQuery(iCodProveedor)+ "," +
                objSQL.TratarFecha(objDateTimeFecha) + "," +
                            objSQL.TratarCadena(EstadoContrato.NoFirmado.ToString(),20) +")";
            objTransaccion.ExecuteNonQuery(sQuery);
            return iCodContrato;
        }

        /// <summary>
        /// Marca en el campo Estado del Contrato que se ha firmado.
        /// </summary>
        /// <param name="iCodContrato">Código del contrato.</param>
        /// <param name="objTransaccion">Base de datos que se usa.</param>
        public static void SetContratoFirmado(long iCodContrato,BBDD objTransaccion)
        {
            // The WHERE uses the primary key, so at most one contract changes; an unknown code
            // updates nothing and raises no error.
            string sQuery = "UPDATE G7Contra SET Estado=" + objTransaccion.SQL.TratarCadena(EstadoContrato.Firmado.ToString()) + " WHERE " + objTransaccion.SQL.TratarNumero("ContrCod", iCodContrato);
            objTransaccion.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Devuelve el query para cargar los contratos que ya están firmados
        /// a través de la obra
        /// </summary>
        /// <param name="sCodObra">Código de la obra sobre la que se trabaja en el momento.</param>
        /// <param name="objBBDD">Base de datos que se usa.</param>
        /// <returns>Query</returns>
        public static string SelectContratosValidados(string sCodObra, BBDD objBBDD)
        {
            //No se pueden hacer join porque en el group by el PrREmpr no puedo poner la concatenacion,
            //ya que he necesitado escribirlo asi 
            string sQuery = "SELECT " +
                "  G7Contra.ContrCod AS ContrCod, " +
                "  TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) AS PrREmpr, " +
                "  G7Contra.FeContra AS FeContra, " +
                "  FPCod, " +
                "  Retencio, " +
                "  G7ProCon.Anticipo AS PorcentajeAnticipo, " +
                "  SUM(G7ProCon.Unidades*G7ProCon.Precio) AS Precio, " +
                "  (SUM(G7ProCon.Unidades*G7ProCon.Precio)*G7ProCon.Anticipo/100) AS ImporteAnticipo, " +
                "  G7ProCon.Aval AS ImporteAval, " +
                "  (CASE WHEN G7Contra.FichAval IS NULL THEN 0 ELSE 1 END)  AS CheckAval, " +
                "  0 AS CheckRegenerar, " +
                "  'Firmado' AS Estado " +
                "FROM " +
                "  (G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod=G7ProCon.ContrCod) " +
                "  INNER JOIN RePro ON G7Contra.PrRCod=RePro.PrRCod " +
                "WHERE " +
                objBBDD.SQL.TratarCadena("G7Contra.ObrCod", sCodObra) + " AND " +
                "( G7Contra.Estado = 'Firmado') " +
                " GROUP BY " +
                "  G7Contra.ContrCod, " +
                "  TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2), " +
                "  G7Contra.FeContra, " +
                "  FPCod, " +
                "  Retencio, " +
                "  G7ProCon.Anticipo, " +
                "  G7ProCon.Aval, " +
                "  (CASE WHEN G7Contra.FichAval IS NULL THEN 0 ELSE 1 END) " +
                " UNION " +
//Aqui empieza el union con los campos iguales en las 2 sentencias
                "SELECT " +
                "  G7Contra.ContrCod AS ContrCod, " +
                "  TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2) AS PrREmpr, " +
                "  G7Contra.FeContra AS FeContra, " +
                "  FPCod, " +
                "  Retencio, " +
                "  G7ContraAnulados.Anticipo AS PorcentajeAnticipo, " +
                "  SUM(G7ContraAnulados.Unidades*G7ContraAnulados.Precio) AS Precio, " +
                "  (SUM(G7ContraAnulados.Unidades*G7ContraAnulados.Precio)*G7ContraAnulados.Anticipo/100) AS ImporteAnticipo, " +
                "  G7ContraAnulados.Aval AS ImporteAval, " +
                "  (CASE WHEN G7Contra.FichAval IS NULL THEN 0 ELSE 1 END)  AS CheckAval, " +
                "  0 AS CheckRegenerar, " +
                "  'Anulado' AS Estado " +
                "FROM " +
                "  (G7Contra INNER JOIN G7ContraAnulados ON G7Contra.ContrCod=G7ContraAnulados.ContrCod) " +
                "  INNER JOIN RePro ON G7Contra.PrRCod=RePro.PrRCod " +
                "WHERE " +
                objBBDD.SQL.TratarCadena("G7Contra.ObrCod", sCodObra) + " AND " +
                "( G7Contra.Estado = 'Anulado' ) " +
                "GROUP BY " +
                "G7Contra.ContrCod, " +
                "TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRNOM) || ' ' || TRIM(REPRO.PRRAPE1) || ' ' || TRIM(REPRO.PRRAPE2), " +
                "G7Contra.FeContra, " +
                "FPCod, " +
                "Retencio, " +
                "G7ContraAnulados.Anticipo, " +
                "G7ContraAnulados.Aval, " +
                "(CASE WHEN G7Contra.FichAval IS NULL THEN 0 ELSE 1 END)" 
                ;
            return sQuery;
        }

        /// <summary>
        /// Obtener el dataset con los contratos ya firmados
        /// (para usar la funcion depende de la obra donde se trabaje)
        /// </summary>
        /// <param name="sCodObra">Código de la obra sobre la que se trabaja en el momento.</param>
        /// <param name="objBBDD">Base de datos que se usa.</param>
        /// <returns>DataSet con el DataTable</returns>
        public static DataSet dsContratosValidados(string sCodObra, BBDD objBBDD)
        {
            string sQuery = SelectContratosValidados(sCodObra,objBBDD);

            // The table is named "Contratos" so callers can find it by name in the DataSet.
            DataTable dtDatos = new DataTable("Contratos");


            objBBDD.CargarDataTable(dtDatos, sQuery);

            DataSet ds = new DataSet();
            ds.Tables.Add(dtDatos);
            return ds;
        }

        /// <summary>
        /// Devuelve la obra del contrato.
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD">Base de datos que se usa.</param>
        /// <returns>Código de la obra.</returns>
        public static string Obra(long iCodContrato,BBDD objBBDD)
        {
            return objBBDD.ExecuteString("SELECT ObrCod FROM G7Contra WHERE " + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato));
        }
        /// <summary>
        /// Devuelve la fecha del contrato.
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD">Base de datos que se usa.</param>
        /// <returns>La fecha del contrato.</returns>
        public static DateTime Fecha(long iCodContrato,BBDD objBBDD)
        {
            // The tab after WHERE is only a separator before the condition.
            return objBBDD.ExecuteDateTime("SELECT FeContra FROM G7Contra WHERE\t" + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato));
        }
        /// <summary>
        /// Devuelve el código del proveedor.
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD">Base de datos que se usa.</param>
        /// <returns>Código del Proveedor</returns>
        public static long Proveedor(long iCodContrato,BBDD objBBDD)
        {
            return objBBDD.ExecuteInt64("SELECT PrRCod FROM G7Contra WHERE " + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato));
        }
        /// <summary>
        /// Obtiene el nombre de un aval. 
        /// </summary>
        /// <param name="iCodContrato"> Código del contraro. </param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns> El nombre del aval. </returns>
        public static string NomAval(long iCodContrato,BBDD objBBDD)
        {
            return objBBDD.ExecuteString("SELECT NomAval FROM G7Contra WHERE " + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato));
        }
        /// <summary>
        /// Obtiene el archivo de un aval.
        /// </summary>
        /// <param name="iCodContrato"> Código del contraro. </param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns> El archivo del aval. </returns>
        public static byte[] FichAval(long iCodContrato,BBDD objBBDD)
        {
            string sQuery = "SELECT FichAval FROM G7Contra WHERE " + objBBDD.SQL.TratarNumero("ContrCod",iCodContrato);

            DataTable dt = new DataTable();
            objBBDD.CargarDataTable(dt,sQuery);

            // Null both when the contract does not exist and when it has no guarantee file.
            if (dt.Rows.Count == 0)
                return null;

            if (dt.Rows[0]["FichAval"] == System.DBNull.Value)
                return null;

            return (byte[])dt.Rows[0]["FichAval"];
        }
        /// <summary>
        /// Obtiene el nombre (Empr) del proveedor del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns> El nombre del proveedor </returns>
        public static string GetNombreProveedor(long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            // There is no space after WHERE here, so the query is valid only if TratarNumero
            // starts its output with a space.
            string sQuery="SELECT PrREmpr FROM G7Contra INNER JOIN RePro ON G7Contra.PrRCod=RePro.PrRCod WHERE"
                            + objSQL.TratarNumero("G7Contra.ContrCod",iCodContrato);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Obtiene la empresa del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns> La empresa del contrato </returns>
        public static string GetEmpresa(long iCodContrato, BBDD objBBDD)
        {
            // DISTINCT leaves a single value when every line of the contract has the same EmIBCod;
            // otherwise ExecuteString receives several rows.
            string sQuery = "SELECT DISTINCT EmIBCod " +
                            "FROM G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod = G7ProCon.ContrCod " +
                            "WHERE " + objBBDD.SQL.TratarNumero("G7Contra.ContrCod", iCodContrato);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Obtiene los dias que se tarda en entregar el contrato.
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns> Los días que se tarda en entregar el contrato </returns>
        public static long GetDiasEntrega(long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            // The join returns one row per G7ProCon line, so the result comes from whatever row
            // ExecuteString or ExecuteInt64 picks when the lines differ.
            string sQuery = "SELECT DiasEntr FROM G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod = G7ProCon.ContrCod " +
                            "WHERE" + objSQL.TratarNumero("G7Contra.ContrCod", iCodContrato);
            return objBBDD.ExecuteInt64(sQuery);
        }

        /// <summary>
        /// Obtiene la forma de pago del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns> La forma de pago </returns>
        public static string GetFormaPago(long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sQuery = "SELECT FPCod FROM G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod = G7ProCon.ContrCod " +
                            "WHERE" + objSQL.TratarNumero("G7Contra.ContrCod", iCodContrato);
            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Obtiene la retención del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns>El porcentaje de retención</returns>
        public static decimal GetRetencion(long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sQuery = "SELECT Retencio FROM G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod=G7ProCon.ContrCod " +
                            "WHERE" + objSQL.TratarNumero("G7Contra.ContrCod", iCodContrato);
            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Obtiene el porcentaje de anticipo del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns>El porcentaje de anticipo</returns>
        public static decimal GetPorcentajeAnticipo(long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sQuery = "SELECT Anticipo FROM G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod = G7ProCon.ContrCod " +
                            "WHERE" + objSQL.TratarNumero("G7Contra.ContrCod", iCodContrato);
            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Obtiene el importe del anticipo del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns>El importe del anticipo</returns>
        public static decimal GetImporteAnticipo(long iCodContrato,  BBDD objBBDD)
        {
            // Two separate queries; with a price of 5000 and Anticipo 20 the advance is 5000 * 20
            // / 100 = 1000.
            decimal fImporte = GetPrecioTotal(iCodContrato, objBBDD);
            decimal fPorcentaje = GetPorcentajeAnticipo(iCodContrato, objBBDD);
            return fImporte * fPorcentaje / (decimal)100.0;
        }

        /// <summary>
        /// Obtiene el importe del aval del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns>El importe del aval</returns>
        public static decimal GetImporteAval(long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sQuery = "SELECT G7ProCon.Aval FROM G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod = G7ProCon.ContrCod " +
                            "WHERE" + objSQL.TratarNumero("G7Contra.ContrCod", iCodContrato);
            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Obtiene el precio total del contrato
        /// </summary>
        /// <param name="iCodContrato">Código del contrato</param>
        /// <param name="objBBDD"> Base de datos. </param>
        /// <returns>Total del precio del contrato</returns>
        public static decimal GetPrecioTotal(long iCodContrato, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            // Sum of Precio*Unidades over all lines; a contract with no lines gives NULL from SUM.
            string sQuery = "SELECT SUM(Precio*Unidades) FROM G7Contra INNER JOIN G7ProCon ON G7Contra.ContrCod = G7ProCon.ContrCod " +
                            "WHERE" + objSQL.TratarNumero("G7Contra.ContrCod", iCodContrato);
            return objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Insertar aval en contrato generado.
        /// </summary>
        /// <param name="iCodContrato">El código del contrato.</param>
        /// <param name="sNombreFichero">El nombre del archivo</param>
        /// <param name="abFichero">El fichero a insertar</param>
        /// <param name="objBBDD">La base de datos.</param>
        public static void InsertarAval(long iCodContrato, string sNombreFichero, byte[] abFichero, BBDD objBBDD)
        {
            try
            {
                // The file and its name are written in one transaction so a contract never keeps
                // one without the other.
                objBBDD.beginTransaction();

                //Insertamos el fichero en el registro del contrato
                System.Collections.ArrayList alCampos = new System.Collections.ArrayList(1);
                // InsertarFichero locates the row by pairing each field name with the condition
                // value at the same position, so both lists must stay in step.
                alCampos.Add("ContrCod");
                System.Collections.ArrayList alCondiciones = new System.Collections.ArrayList(1);
                alCondiciones.Add(iCodContrato);

                objBBDD.InsertarFichero("G7Contra", "FichAval", abFichero, alCampos, alCondiciones);
                            
                string sQuery = "UPDATE G7Contra SET NomAval=" + objBBDD.SQL.TratarCadena(sNombreFichero) + " WHERE " + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato);
                objBBDD.ExecuteNonQuery(sQuery);

                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                Log.LogException(e);
                // The rollback runs before the rethrow so a half-written file or name is not kept.
                objBBDD.rollbackTransaction();
                throw e;
            }
        }

        /// <summary>
        /// Eliminar Aval de contrato generado.
        /// </summary>
        /// <param name="iCodContrato">Contrato codigo.</param>
        /// <param name="objBBDD">La base de datos.</param>
        public static void EliminarAval(long iCodContrato,BBDD objBBDD)
        {
            // Clears the name and the file together, so FichAval returns null and CheckAval
            // becomes 0 afterwards.
            string sQuery = "UPDATE G7Contra SET NomAval=NULL,FichAval=NULL WHERE " + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato);
            objBBDD.ExecuteNonQuery(sQuery);
        }

        #endregion
    }
}
