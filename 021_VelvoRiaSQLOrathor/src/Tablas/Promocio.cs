/*
 * Gathers the Promocio table's schema changes, lookups by promotion code, area totals, an
 * availability search and guarded deletion as static methods that use the connection or
 * transaction the caller passes in. Schema methods run a fixed array of DDL statements in order,
 * log any failure with a set message and rethrow it. Lookups build SQL by concatenation, taking
 * the promotion-code condition from SQL.TratarCadena, and return a single value, a DataTable or
 * only the SQL text. Deletion first counts references in five other tables and only then removes
 * child rows and the promotion inside one transaction.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;



namespace VelvoRia.SQLOrathor.Tablas
{ 
	public class Promocio
	{
        /// <summary>
        /// Adds the creation-date column and three combo code columns to PROMOCIO, each combo
        /// column with a foreign key to its Net08 combo table, so those tables must exist first.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
            try
            {              
                // The statements are sent one at a time in array order. If one fails, the loop
                // stops and the earlier ones have already been sent. A second run fails because
                // the columns already exist, and that exception is logged and rethrown.
                string[] aSentencias = { "ALTER TABLE PROMOCIO ADD PromFecCre Date",
                                           "ALTER TABLE PROMOCIO ADD ComboDistritoCodigo NUMBER(5) CONSTRAINT NLPromocioComboDistritoCodigo REFERENCES Net08ComboDistritos (Codigo)",
                                           "ALTER TABLE PROMOCIO ADD ComboBarrioCodigo NUMBER(5) CONSTRAINT NLPromocioComboBarrioCodigo REFERENCES Net08ComboBarrios (Codigo)",
                                           "ALTER TABLE PROMOCIO ADD ComboPlusvaliaCodigo NUMBER(5) CONSTRAINT NLPromocioComboPlusvaliaCodigo REFERENCES Net08ComboPlusvalias (Codigo)"
                                       };

                foreach (string sTransaccion in aSentencias)
                {
                    objTransaccion.ExecuteNonQuery(sTransaccion);
                }

            }
            catch (Exception excep)
            {
                Log.LogException(excep, "Error al definir el Control de Integridad referencial en Promociones");
                throw (excep);
            }
        }

        /// <summary>
        /// Adds the PROMMULDE column as NUMBER(5,2), which holds values up to 999.99 with two
        /// decimals, and then sets it to 0 on every existing row so that no row keeps NULL.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sSentencia1 = "ALTER TABLE PROMOCIO ADD PROMMULDE NUMBER(5,2)";
            string sSentencia2 = "UPDATE PROMOCIO SET PROMMULDE = 0";

            try
            {
                // The UPDATE has to run after the ALTER, because the column does not exist until
                // the ALTER has run.
                string[] aSentencias = { sSentencia1, sSentencia2 };

                foreach (string sTransaccion in aSentencias)
                {
                    objBBDD.ExecuteNonQuery(sTransaccion);
                }
            }
            catch (Exception excep)
            {
                Log.LogException(excep, "Error al modificar la tabla PROMOCIO");
                throw (excep);
            }

        }

     
		/// <summary>
		/// Crea la restricción de claves ajenas entre las diferentes tablas de GXOrding y las tablas del Zalvovex del módulo de EDIFICIOS.
		/// </summary>
		/// <param name="objTransaccion">Transacción de BBDD activa</param>
        public static void ControlIntegridadReferencialGeneXus(BBDD objTransaccion)
        {
            try
            {             
                // ENABLE NOVALIDATE makes Oracle enforce each constraint on rows inserted or
                // changed from now on without checking existing rows, so existing orphan codes do
                // not block creation. Every statement points a code column of another table at
                // PROMOCIO.PromCod, which must therefore be a primary or unique key.
                string[] aSentencias = { 
                                           "ALTER TABLE USERSG2 ADD CONSTRAINT FK_USERSG2_PROMOCIO FOREIGN KEY (UsPromCod) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE TETABNOZ ADD CONSTRAINT FK_TETABNOZ_PROMOCIO FOREIGN KEY (ClRCTPr) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE PRODUCTO ADD CONSTRAINT FK_PRODUCTO_PROMOCIO FOREIGN KEY (ProdPmC) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE ACC_CE ADD CONSTRAINT FK_ACC_CE_PROMOCIO FOREIGN KEY (EmIBAcPr) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE PROMGRUV ADD CONSTRAINT FK_PROMGRUV_PROMOCIO FOREIGN KEY (PromCod) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE PROMPORN ADD CONSTRAINT FK_PROMPORN_PROMOCIO FOREIGN KEY (PromCod) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE PRODSC ADD CONSTRAINT FK_PRODSC_PROMOCIO FOREIGN KEY (PromCod) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE PRESU ADD CONSTRAINT FK_PRESU_PROMOCIO FOREIGN KEY (PromCod) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE FECENTRP ADD CONSTRAINT FK_FECENTRP_PROMOCIO FOREIGN KEY (PromCod) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE EMPMPRI1 ADD CONSTRAINT FK_EMPMPRI1_PROMOCIO FOREIGN KEY (PromCod) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE",
                                           "ALTER TABLE GRUPOSV_ ADD CONSTRAINT FK_GRUPOSV__PROMOCIO FOREIGN KEY (CoGruPmC) REFERENCES PROMOCIO (PromCod) ENABLE NOVALIDATE"};
               
                // A constraint name that already exists makes its ALTER fail. That stops the loop,
                // leaves the earlier constraints in place, and logs and rethrows the exception.
                foreach (string sTransaccion in aSentencias)
                {
                    objTransaccion.ExecuteNonQuery(sTransaccion);
                }

            }
            catch (Exception excep)
            {
                Log.LogException(excep, "Error al definir el Control de Integridad referencial en Promociones");
                throw (excep);
            }
        }

        /// <summary>
        /// Counts the rows with this code. Any count above zero means the promotion exists.
        /// </summary>
        public static bool Existe(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSql = "SELECT COUNT(*) FROM Promocio WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            if (objBBDD.ExecuteInt64(sSql) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Uses IAccesorSQL rather than BBDD, so it works with any accessor that exposes SQL and
        /// ExecuteString.
        /// </summary>
        public static string Descripcion(string sCodigoPromocion, IAccesorSQL objIAccesorSQL)
        {
            string sSql = "SELECT PromDen FROM Promocio WHERE" + objIAccesorSQL.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objIAccesorSQL.ExecuteString (sSql);
        }

        public static string Empresa(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSql = "SELECT PromEmIBC FROM Promocio WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objBBDD.ExecuteString(sSql);
        }

        /// <summary>
        /// Returns PromCPCod as a long. DireccionComplemento treats 0 as meaning the promotion has
        /// no postal code.
        /// </summary>
        public static long CodigoPostal(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSql = "SELECT PromCPCod FROM Promocio WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objBBDD.ExecuteInt64(sSql);
        }

        public static string Direccion(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSql = "SELECT PromDir FROM Promocio WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objBBDD.ExecuteString(sSql);
        }

        /// <summary>
        /// Builds the postal line of the address from the promotion's postal code. For example,
        /// code 28001 with population Madrid and province Madrid gives "28001 Madrid (Madrid)", and
        /// with an empty population it gives "28001 (Madrid)".
        /// </summary>
        public static string DireccionComplemento(string sCodigoPromocion, BBDD objBBDD)
        {
            string sDir = "";
            long lCodPos = CodigoPostal(sCodigoPromocion, objBBDD);
            // A zero postal code skips every lookup and returns the empty string.
            if (lCodPos != 0)
            {
                string sPoblacion;
                string sProvincia;
                string sCodPostal = CPostale.CodigoPostal(lCodPos, objBBDD);
                sPoblacion = CPostale.Poblacion(lCodPos,objBBDD);
                // Gets the province name in two steps: first the province code linked to the
                // postal code, then that code's name from Provinci.
                sProvincia = Provinci.Nombre(CPostale.Provincia(lCodPos, objBBDD),objBBDD);
                sDir += sCodPostal;
                // An empty population or province name is left out, together with its separating
                // space and, for the province, its parentheses.
                if (!sPoblacion.Equals("")) sDir = sDir + " " + sPoblacion;
                if (!sProvincia.Equals("")) sDir = sDir + " (" + sProvincia + ")";
            }
            return sDir;
        }

        public static string GetBanco(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSql = "SELECT PromBanCod FROM Promocio WHERE " + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objBBDD.ExecuteString(sSql);
        }

        public static string GetAgencia(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSql = "SELECT PromAgeCod FROM Promocio WHERE " + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objBBDD.ExecuteString(sSql);
        }

        public static string GetNumPrestamo(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSql = "SELECT PromNPres FROM Promocio WHERE " + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            return objBBDD.ExecuteString (sSql);
        }

        /// <summary>
        /// Returns the SQL text without running it. An empty user returns all promotions with every
        /// listed column. Otherwise only promotions assigned to that user in USERSG2 are returned.
        /// </summary>
        public static string SelectPromocion(string sUser)
        {
            string sSql = 
                "SELECT PromCod, PromDen, PromDir, PromCPCod, PromTlf, PromEmIBC, " +
                "ZonCod, FasCod, PromFec, PromBanCod, PromAgeCod, PromNPres, PromInt, " +
                "PromSeg, PromPol, PromFecEn, PromTip, PromPveG, PromPveT, PromFLOb, " +
                "PromFCPr, PromNExCP, PromFFinO, PromDRON, PromLL80, PromParc, PromSist, " +
                "PromPer1, PromPer2, PromLog, PromConNom, PromConDir, PromEPNom, PromEPCP, " +
                "PromEPFec, PromEPNPro, PromPobJu, PNotNom, PNotPer, PNotDir, PNotCPC, " +
                "PNotTlf, PNotDomC, PromFecCre, ComboDistritoCodigo, ComboBarrioCodigo, ComboPlusvaliaCodigo, PromMulDe  " +
                "FROM Promocio ";
            // Single quotes in the user code are doubled so that they stay inside the literal, so
            // A'B becomes 'A''B'.
            if (!sUser.Equals(string.Empty))
            {
                sSql = sSql + "WHERE PROMCOD IN " +
                    "( SELECT USPROMCOD FROM USERSG2 WHERE UserCod = '" + sUser.Replace("'", "''") + "' )";
            }
            return sSql;
        }

		/// <summary>
		/// Returns one row per matching promotion with five totals. Each total adds the Sot, Baj,
		/// Ele and Cub columns of one product type, for example 10 + 20 + 5 + 0 = 35 for TVivienda.
		/// </summary>
		public static System.Data.DataTable dtTotalFilas(string sCodigoPromocion, 
                                                         BBDD objBBDD)
		{       
			System.Data.DataTable objDataTable = new System.Data.DataTable();
			string sSql; 

            // In SQL, if any of the four columns in a sum is NULL, that whole total is NULL.
            sSql = "SELECT SCVPSot+SCVPBaj+SCVPEle+SCVPCub AS TVivienda, " + 
				"SCLPSot+SCLPBaj+SCLPEle+SCLPCub AS TLocales, " + 
				"SCOPSot+SCOPBaj+SCOPEle+SCOPCub AS TOficinas, "+ 
				"SCGPSot+SCGPBaj+SCGPEle+SCGPCub AS TGarajes, "+  
				"SCTPSot+SCTPBaj+SCTPEle+SCTPCub AS TTrasteros "+   
				"FROM PROMOCIO WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            objBBDD.CargarDataTable(objDataTable, sSql);
            return objDataTable;
		}

		/// <summary>
		/// Adds all twenty area columns into a single TTotal value, which equals the sum of the
		/// five totals returned by dtTotalFilas.
		/// </summary>
		public static System.Data.DataTable dtTotalGeneral(string sCodigoPromocion, 
                                                           BBDD objBBDD)                                                
		{	
			System.Data.DataTable objDataTable = new System.Data.DataTable();
			string sSql = "SELECT SCVPSot+SCVPBaj+SCVPEle+SCVPCub+" + 
                		   "SCLPSot+SCLPBaj+SCLPEle+SCLPCub+"+ 
			               "SCOPSot+SCOPBaj+SCOPEle+SCOPCub+"+ 
			               "SCGPSot+SCGPBaj+SCGPEle+SCGPCub+"+  
			               "SCTPSot+SCTPBaj+SCTPEle+SCTPCub AS TTotal "+   
			               "FROM PROMOCIO WHERE" + objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            objBBDD.CargarDataTable(objDataTable, sSql);
            return objDataTable;	
		}

        /// <summary>
        /// Overwrites all twenty area columns that dtTotalFilas and dtTotalGeneral add up, for the
        /// single promotion code given. The values are formatted by TratarNumeroNonQuery.
        /// </summary>
        public static long UpdateAtributosPromocion(string sCodPromocion, decimal dSCVPSot, decimal dSCLPSot, decimal dSCOPSot,
            decimal dSCGPSot, decimal dSCTPSot, decimal dSCVPBaj, decimal dSCLPBaj, decimal dSCOPBaj,
            decimal dSCGPBaj, decimal dSCTPBaj, decimal dSCVPEle, decimal dSCLPEle,
            decimal dSCOPEle, decimal dSCGPEle, decimal dSCTPEle, decimal dSCVPCub,
            decimal dSCLPCub, decimal dSCOPCub, decimal dSCGPCub, decimal dSCTPCub,
            BBDD objTransaccion)
        {
            SQL objSQL = objTransaccion.SQL;
            string sSql;

            sSql = "UPDATE PROMOCIO SET " +
                " SCVPSot =" + objSQL.TratarNumeroNonQuery(dSCVPSot) +
                ", SCLPSot =" + objSQL.TratarNumeroNonQuery(dSCLPSot) +
                ", SCOPSot =" + objSQL.TratarNumeroNonQuery(dSCOPSot) +
                ", SCGPSot =" + objSQL.TratarNumeroNonQuery(dSCGPSot) +
                ", SCTPSot =" + objSQL.TratarNumeroNonQuery(dSCTPSot) +
                ", SCVPBaj =" + objSQL.TratarNumeroNonQuery(dSCVPBaj) +
                ", SCLPBaj =" + objSQL.TratarNumeroNonQuery(dSCLPBaj) +
                ", SCOPBaj =" + objSQL.TratarNumeroNonQuery(dSCOPBaj) +
                ", SCGPBaj =" + objSQL.TratarNumeroNonQuery(dSCGPBaj) +
                ", SCTPBaj =" + objSQL.TratarNumeroNonQuery(dSCTPBaj) +
                ", SCVPEle =" + objSQL.TratarNumeroNonQuery(dSCVPEle) +
                ", SCLPEle =" + objSQL.TratarNumeroNonQuery(dSCLPEle) +
                ", SCOPEle =" + objSQL.TratarNumeroNonQuery(dSCOPEle) +
                ", SCGPEle =" + objSQL.TratarNumeroNonQuery(dSCGPEle) +
                ", SCTPEle =" + objSQL.TratarNumeroNonQuery(dSCTPEle) +
                ", SCVPCub =" + objSQL.TratarNumeroNonQuery(dSCVPCub) +
                ", SCLPCub =" + objSQL.TratarNumeroNonQuery(dSCLPCub) +
                ", SCOPCub =" + objSQL.TratarNumeroNonQuery(dSCOPCub) +
                ", SCGPCub =" + objSQL.TratarNumeroNonQuery(dSCGPCub) +
                ", SCTPCub =" + objSQL.TratarNumeroNonQuery(dSCTPCub) + " WHERE" + objSQL.TratarCadena("PromCod", sCodPromocion);

            // Returns whatever count ExecuteNonQuery reports for the UPDATE.
            return objTransaccion.ExecuteNonQuery(sSql);

        }

        /// <summary>
        /// Searches the DISPONIBILIDAD_PRODUCTOS view for the products the user may see. The result
        /// is a DataSet holding one table named "Promociones".
        /// </summary>
        public static DataSet dsDisponibiliadesPromocion(string sCodigoPromocion, string sTipoPromocion, long iCodigoPostal,
            string sZona, string sTipoProducto, string sUsuario, decimal dValVentaMin, decimal dValVentaMax,
            string sModalidad, decimal dValAlquilerMin, decimal dValAlquilerMax, BBDD objBBDD)
        {
            DataSet objDataSet = new DataSet();
            string sSql;
            DataTable objDataTable = new DataTable("Promociones");

            // The base query limits results to promotions that belong, through PROMGRUV, to active
            // sales groups (COGRUEST = 'A') whose agency code matches the agency of the user's
            // VENDEDOR row.
            sSql = "SELECT * FROM DISPONIBILIDAD_PRODUCTOS WHERE PROMCOD IN "
            + "( SELECT PROMCOD FROM PROMGRUV WHERE "
            + "PROMGRUVEN IN" + " ( "
            + "SELECT GRUPV_L.COGRUCOD "
            + "FROM GRUPV_L INNER JOIN GRUPOSV_ ON (GRUPV_L.COGRUCOD = GRUPOSV_.COGRUCOD) "
            + "WHERE GRUPOSV_.COGRUEST = 'A' AND COGRUAGC = "
            + "( SELECT COAGECOD FROM VENDEDOR WHERE" + objBBDD.SQL.TratarCadena("USERCOD", sUsuario) + " ) ) )";
            // Each filter is appended with AND after the closing parentheses of the subquery, so
            // it applies to the view's own columns. An empty string or a zero value adds no
            // filter.
            if (!sCodigoPromocion.Equals(""))
            {
                sSql = sSql + " AND" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
            }
            if (!sTipoPromocion.Equals(""))
            {
                sSql = sSql + " AND" + objBBDD.SQL.TratarCadena("PROMTIP", sTipoPromocion);
            }
            if (Convert.ToInt64(iCodigoPostal) != 0)
            {
                sSql = sSql + " AND" + objBBDD.SQL.TratarNumero("PROMCPCOD", iCodigoPostal);
            }
            if (!sZona.Equals(""))
            {
                sSql = sSql + " AND" + objBBDD.SQL.TratarCadena("PRODZONCOD", sZona);
            }
            if (!sTipoProducto.Equals(""))
            {
                sSql = sSql + " AND" + objBBDD.SQL.TratarCadena("PRODTIP", sTipoProducto);
            }
            // The sale-price range works like this. When both bounds are non-zero it becomes
            // BETWEEN, when only the maximum is set it becomes <=, and when only the minimum is
            // set it becomes >=. For example, min 100000 with max 0 gives PRODPVP >= 100000, and
            // both at zero give no price filter.
            if (Convert.ToDecimal(dValVentaMin) != 0 & Convert.ToDecimal(dValVentaMax) != 0)
            {
                sSql = sSql + " AND PRODPVP BETWEEN " + objBBDD.SQL.TratarNumeroNonQuery(dValVentaMin);
                sSql = sSql + " AND" + objBBDD.SQL.TratarNumeroNonQuery(dValVentaMax);
            }
            if (Convert.ToDecimal(dValVentaMin) == 0 & Convert.ToDecimal(dValVentaMax) != 0)
            {
                sSql = sSql + " AND PRODPVP <= " + objBBDD.SQL.TratarNumeroNonQuery(dValVentaMax);
            }
            if (Convert.ToDecimal(dValVentaMin) != 0 & Convert.ToDecimal(dValVentaMax) == 0)
            {
                sSql = sSql + " AND PRODPVP >= " + objBBDD.SQL.TratarNumeroNonQuery(dValVentaMin);
            }
            if (!sModalidad.Equals(""))
            {
                sSql = sSql + " AND" + objBBDD.SQL.TratarCadena("MODALIDAD", sModalidad);
            }
            // The rent range on PRODPVALQ follows the same rules as the sale-price range.
            if (Convert.ToDecimal(dValAlquilerMin) != 0 & Convert.ToDecimal(dValAlquilerMax) != 0)
            {
                sSql = sSql + " AND PRODPVALQ BETWEEN " + objBBDD.SQL.TratarNumeroNonQuery(dValAlquilerMin);
                sSql = sSql + " AND" + objBBDD.SQL.TratarNumeroNonQuery(dValAlquilerMax);
            }
            if (Convert.ToDecimal(dValAlquilerMin) == 0 & Convert.ToDecimal(dValAlquilerMax) != 0)
            {
                sSql = sSql + " AND PRODPVALQ <= " + objBBDD.SQL.TratarNumeroNonQuery(dValAlquilerMax);
            }
            if (Convert.ToDecimal(dValAlquilerMin) != 0 & Convert.ToDecimal(dValAlquilerMax) == 0)
            {
                sSql = sSql + " AND PRODPVALQ >= " + objBBDD.SQL.TratarNumeroNonQuery(dValAlquilerMin);
            }

            // Loads the rows into the named table before it is added to the DataSet that is
            // returned.
            objBBDD.CargarDataTable(objDataTable, sSql);
            objDataSet.Tables.Add(objDataTable);

            return objDataSet;
        }

        /// <summary>
        /// Returns SQL text only. LIKE with "##%" matches promotion codes that start with the two
        /// characters "##".
        /// </summary>
        public static string SelectPresupuestosMaestros(BBDD objBBDD)
        {
            return "SELECT PROMCOD, PROMDEN FROM PROMOCIO WHERE PROMCOD LIKE " + objBBDD.SQL.TratarCadena("##%");
        }

        /// <summary>
        /// Any exception thrown while reading PROMFECEN is swallowed, and FechaNula is returned
        /// instead. Callers should compare the result with FechaNula to detect a missing date.
        /// </summary>
        public static DateTime FechaEntrega(string sCodPromocion, BBDD objBBDD)
        {
            DateTime dFechaEntrega;
            string sSql = "SELECT PROMFECEN FROM PROMOCIO WHERE " + objBBDD.SQL.TratarCadena("PromCod", sCodPromocion);
            try
            {
                dFechaEntrega = objBBDD.ExecuteDateTime(sSql);
            }
            catch
            {
                // The exception itself is discarded without being logged.
                dFechaEntrega = Promocio.FechaNula();
            }
            return dFechaEntrega;
        }

        /// <summary>
        /// Returns the same value as DateTime.MinValue and serves as the marker for a missing date.
        /// </summary>
        public static DateTime FechaNula()
        {
            return new DateTime(1, 1, 1);
        }

        /// <summary>
        /// Returns true only when the promotion exists and is assigned to the user in USERSG2.
        /// Single quotes are doubled in both values. A null argument is concatenated as an empty
        /// string, so the query compares against ''.
        /// </summary>
        public static bool ExistePromo(string sPromocion, string sCodUser, BBDD objBBDD)
        {
            string sSql = "SELECT COUNT(*) FROM PROMOCIO WHERE PROMCOD = '" + 
                          (sPromocion == null ? null : sPromocion.Replace("'", "''")) + "' AND PROMCOD IN ( SELECT USPROMCOD FROM USERSG2 WHERE UserCod = '" + (sCodUser == null ? null : sCodUser.Replace("'", "''")) + "' )";
            if (objBBDD.ExecuteInt(sSql) == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Deletes a promotion and its dependent rows, but only when no product, budget, COSFAOL
        /// row or planning report row refers to it.
        /// </summary>
        public static void BorrarPromocion(string sCodigoPromocion, BBDD objBBDD)
        {
            string sSqlPromo, sSqlEmpresaPrincipal, sSqlFechaRespuLlaves;
            string sSqlFechaEntregaPromo, sSqlEmpresaPrincipal1, sSqlPorcentajeVenderNegocio;
            string sSqlSupProComercial, sSqlTiposPorcentajes, sSqlTerminaciones, sSqlExtras;
            string sSqlImportesTerminaciones, sSqlCaracteristicas, sSqlRelacionPromoGru;

            // These five counts run outside any transaction, before any delete.
            string sSqlPromocionEnPlanCuentas = "SELECT COUNT(*) FROM PRODUCTO WHERE" + objBBDD.SQL.TratarCadena("PRODPMC", sCodigoPromocion);
            string sSqlPromocionEnPresupuestos = "SELECT COUNT(*) FROM PRESU WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
            string sSqlPromocionEnACOCheMa = "SELECT COUNT(*) FROM COSFAOL WHERE" + objBBDD.SQL.TratarCadena("FCGLPROM", sCodigoPromocion);
            string sSqlPromocionEnInformePlanificacion = "SELECT COUNT(*) FROM IMFRA WHERE" + objBBDD.SQL.TratarCadena("PROMFIM", sCodigoPromocion);
            string sSqlPromocionEnInformePlanificacion1 = "SELECT COUNT(*) FROM IMFRA1 WHERE" + objBBDD.SQL.TratarCadena("PFIM", sCodigoPromocion);

            // The && operator stops at the first non-zero count, so later tables are not queried
            // once a reference is found.
            if (objBBDD.ExecuteInt64(sSqlPromocionEnPlanCuentas) == 0 &&
                objBBDD.ExecuteInt64(sSqlPromocionEnPresupuestos) == 0 &&
                objBBDD.ExecuteInt64(sSqlPromocionEnACOCheMa) == 0 &&
                objBBDD.ExecuteInt64(sSqlPromocionEnInformePlanificacion) == 0 &&
                objBBDD.ExecuteInt64(sSqlPromocionEnInformePlanificacion1) == 0)
            {
                sSqlPromo = "DELETE FROM PROMOCIO WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlEmpresaPrincipal = "DELETE FROM EmPmPri WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlFechaRespuLlaves = "DELETE FROM PROMRESP WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlFechaEntregaPromo = "DELETE FROM FecEntrP WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlEmpresaPrincipal1 = "DELETE FROM EmPmPri1 WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlPorcentajeVenderNegocio = "DELETE FROM PromPorN WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlSupProComercial = "DELETE FROM PromSupC WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlTiposPorcentajes = "DELETE FROM ProdSC WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlTerminaciones = "DELETE FROM Net08Terminaciones WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlExtras = "DELETE FROM Net08Extras WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlImportesTerminaciones = "DELETE FROM Net08TerminacionesComponentes WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlCaracteristicas = "DELETE FROM CarPromocio WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                sSqlRelacionPromoGru = "DELETE FROM PromGruV WHERE" + objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPromocion);
                try
                {
                    // Child tables are cleared before PROMOCIO, so foreign keys such as those
                    // created by ControlIntegridadReferencialGeneXus on FECENTRP, PROMPORN,
                    // PRODSC, PROMGRUV and EMPMPRI1 do not block deleting the parent row.
                    objBBDD.beginTransaction();
                    objBBDD.ExecuteNonQuery(sSqlEmpresaPrincipal);
                    objBBDD.ExecuteNonQuery(sSqlFechaRespuLlaves);
                    objBBDD.ExecuteNonQuery(sSqlFechaEntregaPromo);
                    objBBDD.ExecuteNonQuery(sSqlEmpresaPrincipal1);
                    objBBDD.ExecuteNonQuery(sSqlPorcentajeVenderNegocio);
                    objBBDD.ExecuteNonQuery(sSqlSupProComercial);
                    objBBDD.ExecuteNonQuery(sSqlTiposPorcentajes);
                    objBBDD.ExecuteNonQuery(sSqlTerminaciones);
                    objBBDD.ExecuteNonQuery(sSqlExtras);
                    objBBDD.ExecuteNonQuery(sSqlImportesTerminaciones);
                    objBBDD.ExecuteNonQuery(sSqlCaracteristicas);
                    objBBDD.ExecuteNonQuery(sSqlRelacionPromoGru);
                    // The promotion row itself is deleted last, and the commit makes every delete
                    // take effect together.
                    objBBDD.ExecuteNonQuery(sSqlPromo);
                    objBBDD.commitTransaction();
                }
                catch (Exception e)
                {
                    // Any failed delete undoes every delete made so far in this transaction, and
                    // the original exception is then rethrown.
                    objBBDD.rollbackTransaction();
                    throw (e);
                }
            }
            else
            {
                // All five kinds of reference raise this same message, so the caller cannot tell
                // which table held the promotion.
                throw new Exception("PLAN_CUENTAS");
            }
        }
    }      
}
