    /*
     * Reads and writes the header rows of GAVCab for the current company. Every row operation
     * either stamps GAVEmp with DatosUserGeneral.Empresa (Insert) or filters on it, and picks a
     * single row by that company plus GAVNro. Construir1 adds four CentroCostosNivel columns.
     * Construir2 then copies them into GAVAD1–GAVAD4 and drops them, which are the columns Insert,
     * Update and the cost-centre readers expect. Each statement is built as text with the
     * objBBDD.SQL formatting helpers and run on objBBDD. The schema and write methods log failures
     * and rethrow them. isIVAoIGI combines the readers here with GDelegac, company and client
     * postal-code lookups to choose between IVA and IGIC.
     */
    using BrariTor;
    namespace VelvoRia.SQLOrathor.Tablas
    {
        /// <summary>
        /// Class con métodos estáticos para leer, grabar, modificar o borrar datos en la tabla GAVCab
        /// </summary>
        public class GAVCab
        {
	        #region Métodos Estáticos

            /// <summary>
            /// Creación de las columnas correspondientes a los niveles 
            /// en caso de que no existan, en caso contrario no hace nada
            /// </summary>
            /// <param name="objBBDD"></param>
	        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
	        {
                // One slot per cost-centre level. The engine branch below fills all four before
                // any statement runs, and the catch block reuses these same slots both for the log
                // text and to derive the rollback statements.
                string[] queries = { "", "", "", "" };
                // Counts the statements that returned without throwing. The statement that fails
                // is not counted, so in the catch block this value is exactly the number of
                // columns that were added and must be dropped again.
                int contQueries = 0;
		        try
		        {
			        // Aquí depende del tipo de motor que se use
			        if (objBBDD.IsAccess())
			        {
				        // Access gets VARCHAR columns while the Oracle and SQL Server branches use
				        // CHAR. The widths 5, 10, 15 and 6 are the same in every branch and match
				        // GAVAD1–GAVAD4 in Construir2, which copies these columns into them.
				        queries[0] = "ALTER TABLE GAVCab ADD CentroCostosNivel1 VARCHAR(5)";
				        queries[1] = "ALTER TABLE GAVCab ADD CentroCostosNivel2 VARCHAR(10)";
				        queries[2] = "ALTER TABLE GAVCab ADD CentroCostosNivel3 VARCHAR(15)";
				        queries[3] = "ALTER TABLE GAVCab ADD CentroCostosNivel4 VARCHAR(6)";
			        }
			        else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
			        {
                        queries[0] = "ALTER TABLE GAVCab ADD CentroCostosNivel1 CHAR(5)";
                        queries[1] = "ALTER TABLE GAVCab ADD CentroCostosNivel2 CHAR(10)";
                        queries[2] = "ALTER TABLE GAVCab ADD CentroCostosNivel3 CHAR(15)";
                        queries[3] = "ALTER TABLE GAVCab ADD CentroCostosNivel4 CHAR(6)";
			        }
			        else if (objBBDD.IsSqlServer())
			        {
                        queries[0] = "ALTER TABLE GAVCab ADD CentroCostosNivel1 CHAR(5)";
                        queries[1] = "ALTER TABLE GAVCab ADD CentroCostosNivel2 CHAR(10)";
                        queries[2] = "ALTER TABLE GAVCab ADD CentroCostosNivel3 CHAR(15)";
                        queries[3] = "ALTER TABLE GAVCab ADD CentroCostosNivel4 CHAR(6)";
			        }

                    // Statements run in array order, level 1 to level 4. contQueries goes up only
                    // after a statement returns, so the count stays aligned with the array index
                    // that the rollback loop uses.
                    foreach (string query in queries)
                    {
                        objBBDD.ExecuteNonQuery(query);
                        
                        contQueries++;
                    }
		        }
		        catch (System.Exception ex)
		        {
                    // All four statements are logged, including any that never ran, so the log
                    // shows the whole intended change rather than only the failing step.
                    string[] p = { "Parámetros extra: Query's =\n" +
                                                                queries[0] + "\n" +
                                                                queries[1] + "\n" +
                                                                queries[2] + "\n" +
                                                                queries[3] };
			        Log.LogException(ex, p);
                    //Revertir las columnas que sí se añadieron y lanzar la excepción
                    if (contQueries < 4)
                    {
                        string query = "";
                        // Drops the columns added before the failure, in the order they were
                        // added. Example: if the level-3 ADD throws, contQueries is 2, so the loop
                        // runs for i = 0 and 1 and drops levels 1 and 2 only.
                        for (int i = 0; i < contQueries; i++)
                        {
                            // Each drop has its own try block, so one failing drop is only logged
                            // and the loop still attempts the remaining ones.
                            try
                            {
                                if (objBBDD.IsAccess())
                                {
                                    // The drop is derived by replacing the text ADD in the
                                    // original statement. On Oracle, for example, the level-2
                                    // statement becomes ALTER TABLE GAVCab DROP COLUMN
                                    // CentroCostosNivel2 CHAR(10).
                                    query = queries[i].Replace("ADD", "DROP");
                                }
                                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                                {
                                    query = queries[i].Replace("ADD", "DROP COLUMN");
                                }
                                else if (objBBDD.IsSqlServer())
                                {
                                    query = queries[i].Replace("ADD", "DROP");
                                }
                                objBBDD.ExecuteNonQuery(query);
                            }
                            catch (System.Exception ex2)
                            {
                                Log.LogException(ex2);
                            }
                        }
                    }
			        // The original exception is rethrown after the rollback attempt. Callers
			        // therefore see the first failure, and any rollback error reaches only the
			        // log.
			        throw ex;
		        }
	        }//fin Construir1

            /// <summary>
            /// Pasa los valores de los centros de costo a las nuevas columnas y borra
            /// las columnas CentroCostosNivel1, CentroCostosNivel2, CentroCostosNivel3 y CentroCostosNivel4
            /// </summary>
            /// <param name="objBBDD"></param>
            public static void Construir2(Zalvovex.BasesDatos.BBDD objBBDD)
            {
                // The widths 5, 10, 15 and 6 equal those of the CentroCostosNivel columns created
                // by Construir1, so values copied in the update step fit their new columns.
                string GAVAD1 = "ALTER TABLE GAVCAB ADD GAVAD1 CHAR(5)";
                string GAVAD2 = "ALTER TABLE GAVCAB ADD GAVAD2 CHAR(10)";
                string GAVAD3 = "ALTER TABLE GAVCAB ADD GAVAD3 CHAR(15)";
                string GAVAD4 = "ALTER TABLE GAVCAB ADD GAVAD4 CHAR(6)";

                // Each update has no WHERE clause, so it copies one old column into its new
                // counterpart for every row of every company.
                string SetCentroCostosNivel1AGAVAD1 = "UPDATE GAVCAB SET GAVAD1 = CENTROCOSTOSNIVEL1";
                string SetCentroCostosNivel2AGAVAD2 = "UPDATE GAVCAB SET GAVAD2 = CENTROCOSTOSNIVEL2";
                string SetCentroCostosNivel3AGAVAD3 = "UPDATE GAVCAB SET GAVAD3 = CENTROCOSTOSNIVEL3";
                string SetCentroCostosNivel4AGAVAD4 = "UPDATE GAVCAB SET GAVAD4 = CENTROCOSTOSNIVEL4";

                // The drops come last in the list because the copy updates still have to read
                // these columns.
                string DropCentroCostosNivel1 = "ALTER TABLE GAVCAB DROP COLUMN CENTROCOSTOSNIVEL1";
                string DropCentroCostosNivel2 = "ALTER TABLE GAVCAB DROP COLUMN CENTROCOSTOSNIVEL2";
                string DropCentroCostosNivel3 = "ALTER TABLE GAVCAB DROP COLUMN CENTROCOSTOSNIVEL3";
                string DropCentroCostosNivel4 = "ALTER TABLE GAVCAB DROP COLUMN CENTROCOSTOSNIVEL4";
                try
                {
                    // The order is fixed: four adds, then four copies, then four drops. Unlike
                    // Construir1, this method undoes none of the steps already run when a later
                    // one throws.
                    string[] querys = {GAVAD1,GAVAD2,GAVAD3,GAVAD4,
                                        SetCentroCostosNivel1AGAVAD1,SetCentroCostosNivel2AGAVAD2,SetCentroCostosNivel3AGAVAD3,SetCentroCostosNivel4AGAVAD4,
                                        DropCentroCostosNivel1,DropCentroCostosNivel2,DropCentroCostosNivel3,DropCentroCostosNivel4};
                    foreach (string query in querys)
                    {
                        objBBDD.ExecuteNonQuery(query);
                    }
                }
                catch (System.Exception ex)
                {
                    // Only a fixed message is logged here, not the statement that failed.
                    Log.LogException(ex, "Error al modificar la tabla GAVCAB");
                    throw ex;
                }
            }

            /// <summary>
	        /// Inserta un registro en la Tabla GAVCab
	        /// </summary>
	        /// <param name="iNumeroAlbaran"></param>
	        /// <param name="objDateTimeFechaAlbaran"></param>
	        /// <param name="sEmpresaDelegacion"></param>
	        /// <param name="iDelegacionEmpresa"></param>
	        /// <param name="iCodigoCliente"></param>
	        /// <param name="sFormaPago"></param>
	        /// <param name="decDescuentoFinanciero"></param>
	        /// <param name="sMoneda"></param>
	        /// <param name="iContadorLineas"></param>
	        /// <param name="sEmpresaFacturacion"></param>
	        /// <param name="iNumeroFacturacion"></param>
	        /// <param name="sSerieFacturacion"></param>
	        /// <param name="sEstadoFacturacion"></param>
	        /// <param name="sDireccionEntrega"></param>
	        /// <param name="iCodigoRepresentante"></param>
	        /// <param name="sCentroCostosNivel1"></param>
	        /// <param name="sCentroCostosNivel2"></param>
	        /// <param name="sCentroCostosNivel3"></param>
	        /// <param name="sCentroCostosNivel4"></param>
	        /// <param name="objBBDD"></param>
	        /// <returns></returns>
	        public static long Insert(long iNumeroAlbaran, System.DateTime objDateTimeFechaAlbaran, string sEmpresaDelegacion, 
                long iDelegacionEmpresa, long iCodigoCliente, string sFormaPago, decimal decDescuentoFinanciero, string sMoneda, 
                long iContadorLineas, string sEmpresaFacturacion, long iNumeroFacturacion, string sSerieFacturacion,
                string sEstadoFacturacion, string sDireccionEntrega, long iCodigoRepresentante, string sCentroCostosNivel1, 
                string sCentroCostosNivel2, string sCentroCostosNivel3, string sCentroCostosNivel4, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        // Declared outside the try block so the catch block can log whatever query text
		        // had been built when the failure happened.
		        string sQuery = "";
		        long lFilasAfectadas = 0;
		        // The VALUES list is positional. It has twenty columns: the company first, then
		        // the nineteen data arguments in declaration order, with iDelegacionEmpresa going
		        // to GAVDelC and sCentroCostosNivel1–4 going to GAVAD1–GAVAD4. Strings go through
		        // TratarCadena, numbers (including the decimal discount) through
		        // TratarNumeroNonQuery and the date through TratarFecha. Adding a column therefore
		        // means extending both lists in step.
		        try
		        {
			        // GAVEmp takes DatosUserGeneral.Empresa and GAVDelE takes the
			        // sEmpresaDelegacion argument.
			        sQuery = "INSERT INTO GAVCab (GAVEmp, GAVNro, GAVFec, GAVDelE, GAVDelC, GAVCliC, GAVFPC, GAVDto, GAVMonC, GAVUltLi, GAVEmpFIM, GAVNroFIM, GAVSerFIM, GAVEstFac, GAVDirC, GAVRep, GAVAD1, GAVAD2, GAVAD3, GAVAD4) VALUES (" + 
									objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + ", " + 
									objBBDD.SQL.TratarNumeroNonQuery(iNumeroAlbaran) + ", " +
									objBBDD.SQL.TratarFecha(objDateTimeFechaAlbaran) + ", " +
									objBBDD.SQL.TratarCadena(sEmpresaDelegacion) + ", " +
									objBBDD.SQL.TratarNumeroNonQuery(iDelegacionEmpresa) + ", " +
									objBBDD.SQL.TratarNumeroNonQuery(iCodigoCliente) + ", " +
									objBBDD.SQL.TratarCadena(sFormaPago) + ", " +
									objBBDD.SQL.TratarNumeroNonQuery(decDescuentoFinanciero) + ", " +
									objBBDD.SQL.TratarCadena(sMoneda) + ", " +
									objBBDD.SQL.TratarNumeroNonQuery(iContadorLineas) + ", " +
									objBBDD.SQL.TratarCadena(sEmpresaFacturacion) + ", " +
									objBBDD.SQL.TratarNumeroNonQuery(iNumeroFacturacion) + ", " +
									objBBDD.SQL.TratarCadena(sSerieFacturacion) + ", " +
									objBBDD.SQL.TratarCadena(sEstadoFacturacion) + ", " +
									objBBDD.SQL.TratarCadena(sDireccionEntrega) + ", " +
									objBBDD.SQL.TratarNumeroNonQuery(iCodigoRepresentante) + ", " +
									objBBDD.SQL.TratarCadena(sCentroCostosNivel1) + ", " +
									objBBDD.SQL.TratarCadena(sCentroCostosNivel2) + ", " +
									objBBDD.SQL.TratarCadena(sCentroCostosNivel3) + ", " +
									objBBDD.SQL.TratarCadena(sCentroCostosNivel4) + ")";			
			        // Returns whatever count ExecuteNonQuery reports. No check for an existing row
			        // with the same company and GAVNro is made here; Existe answers that
			        // separately.
			        lFilasAfectadas = objBBDD.ExecuteNonQuery(sQuery);
		        }
		        catch (System.Exception ex)
		        {
			        // The full statement is logged so the exact values that failed can be seen,
			        // and the exception is then rethrown.
			        Log.LogException(ex, "Parámetros extra: Query = " + sQuery);
			        throw ex;
		        }
		        return lFilasAfectadas;
	        }
            

            /// <summary>
	        /// Actualiza un registro en la Tabla GAVCab
	        /// </summary>
	        /// <param name="iNumeroAlbaran"></param>
	        /// <param name="objDateTimeFechaAlbaran"></param>
	        /// <param name="sEmpresaDelegacion"></param>
	        /// <param name="iDelegacionEmpresa"></param>
	        /// <param name="iCodigoCliente"></param>
	        /// <param name="sFormaPago"></param>
	        /// <param name="decDescuentoFinanciero"></param>
	        /// <param name="sMoneda"></param>
	        /// <param name="iContadorLineas"></param>
	        /// <param name="sEmpresaFacturacion"></param>
	        /// <param name="iNumeroFacturacion"></param>
	        /// <param name="sSerieFacturacion"></param>
	        /// <param name="sEstadoFacturacion"></param>
	        /// <param name="sDireccionEntrega"></param>
	        /// <param name="iCodigoRepresentante"></param>
	        /// <param name="sCentroCostosNivel1"></param>
	        /// <param name="sCentroCostosNivel2"></param>
	        /// <param name="sCentroCostosNivel3"></param>
	        /// <param name="sCentroCostosNivel4"></param>
            /// <param name="objBBDD"></param>
	        /// <returns></returns>
	        public static long Update(long iNumeroAlbaran, System.DateTime objDateTimeFechaAlbaran, string sEmpresaDelegacion, 
                long iDelegacionEmpresa, long iCodigoCliente, string sFormaPago, decimal decDescuentoFinanciero, string sMoneda, 
                long iContadorLineas, string sEmpresaFacturacion, long iNumeroFacturacion, string sSerieFacturacion,
                string sEstadoFacturacion, string sDireccionEntrega, long iCodigoRepresentante, string sCentroCostosNivel1, 
                string sCentroCostosNivel2, string sCentroCostosNivel3, string sCentroCostosNivel4, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        string sQuery = "";
		        long lFilasAfectadas = 0;
		        try
		        {
			        // Every non-key column is overwritten, so callers must pass the current values
			        // for fields they do not intend to change. The row is located by the current
			        // company and GAVNro, and neither of those two columns is modified.
			        sQuery = "UPDATE GAVCab SET GAVFec = " + objBBDD.SQL.TratarFecha(objDateTimeFechaAlbaran) +
				             ", GAVDelE = " + objBBDD.SQL.TratarCadena(sEmpresaDelegacion) +
                             ", GAVDelC = " + objBBDD.SQL.TratarNumeroNonQuery(iDelegacionEmpresa) +
				             ", GAVCliC = " + objBBDD.SQL.TratarNumeroNonQuery(iCodigoCliente) +
				             ", GAVFPC = " + objBBDD.SQL.TratarCadena(sFormaPago) +
				             ", GAVDto = " + objBBDD.SQL.TratarNumeroNonQuery(decDescuentoFinanciero) +
				             ", GAVMonC = " + objBBDD.SQL.TratarCadena(sMoneda) +
				             ", GAVUltLi = " + objBBDD.SQL.TratarNumeroNonQuery(iContadorLineas) +
				             ", GAVEmpFIM = " + objBBDD.SQL.TratarCadena(sEmpresaFacturacion) +
				             ", GAVNroFIM = " + objBBDD.SQL.TratarNumeroNonQuery(iNumeroFacturacion) +
				             ", GAVSerFIM = " + objBBDD.SQL.TratarCadena(sSerieFacturacion) +
				             ", GAVEstFac = " + objBBDD.SQL.TratarCadena(sEstadoFacturacion) +
				             ", GAVDirC = " + objBBDD.SQL.TratarCadena(sDireccionEntrega) +
				             ", GAVRep = " + objBBDD.SQL.TratarNumeroNonQuery(iCodigoRepresentante) +
				             ", GAVAD1 = " + objBBDD.SQL.TratarCadena(sCentroCostosNivel1) +
				             ", GAVAD2 = " + objBBDD.SQL.TratarCadena(sCentroCostosNivel2) +
				             ", GAVAD3 = " + objBBDD.SQL.TratarCadena(sCentroCostosNivel3) +
				             ", GAVAD4 = " + objBBDD.SQL.TratarCadena(sCentroCostosNivel4) +
			                 " WHERE" + objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) + 
			                 "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);	
                    // The count from ExecuteNonQuery is returned to the caller as the only
                    // indication of how many rows matched the company and number.
                    lFilasAfectadas = objBBDD.ExecuteNonQuery(sQuery);
		        }
		        catch (System.Exception ex)
		        {
			        Log.LogException(ex, "Parámetros extra: Query = " + sQuery);
			        throw ex;
		        }
		        return lFilasAfectadas;
	        }

            

            #region Delete

	        /// <summary>
	        /// Borra un registro de la tabla GAVCab
	        /// </summary>
	        /// <param name="iNumeroAlbaran"></param>
	        public static void Delete(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        string sQuery = "";
		        try
		        {
			        // Removes only the row for the current company and this number. The count from
			        // ExecuteNonQuery is discarded, so callers cannot tell from this method
			        // whether a row was actually removed.
			        sQuery = "DELETE FROM GAVCab WHERE" + 
                            objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                        "AND" +	objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
                    objBBDD.ExecuteNonQuery(sQuery);
		        }
		        catch (System.Exception ex)
		        {
                    Log.LogException(ex, "Parámetros extra: Query = " + sQuery);
			        throw ex;
		        }
            }
	        #endregion


	        #region Existe
	        /// <summary>
	        /// Comprobar si existe un registro en la Tabla Gavcab
	        /// </summary>
	        /// <param name="iNumeroAlbaran"></param>
	        /// <returns></returns>
	        public static bool Existe(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        // Counts the rows with the current company and this number. Any count above zero,
		        // including duplicates, gives true.
		        string sQuery = "SELECT COUNT(*) FROM GAVCab WHERE" + 
                    objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                        "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        if (objBBDD.ExecuteInt64(sQuery) > 0)
		        {
			        return true;
		        }
		        return false;
	        }

	        #endregion


	        #region UltimoNumero
	        /// <summary>
	        /// Returns the highest GAVNro within the current company only, as converted by
	        /// ExecuteInt64. Numbers belonging to other companies never affect the result.
	        /// </summary>
	        public static long UltimoNumero(Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        // Query
                string sQuery = "SELECT MAX(GAVNro) FROM GAVCab WHERE" + 
                    objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa);
		        return objBBDD.ExecuteInt64(sQuery);
	        }

	        #endregion


	        #region LeerDeTabla
	        // Se lee el campo desde la tabla en vez de ir a buscar el dato a las tablas relacionadas
	        public static string CentroCostosNivel1(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        // Reads the level-1 cost centre stored in the header for the current company and
		        // number. Levels 2 to 4 below follow the same pattern on GAVAD2–GAVAD4.
		        string sQuery = "SELECT GAVAD1 FROM GAVCab WHERE" + 
                            objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                        "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteString(sQuery);
	        }
	        public static string CentroCostosNivel2(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        string sQuery = "SELECT GAVAD2 FROM GAVCab WHERE" + 
                            objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                        "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteString(sQuery);
	        }
	        public static string CentroCostosNivel3(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        string sQuery = "SELECT GAVAD3 FROM GAVCab WHERE" + 
                            objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                        "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteString(sQuery);
	        }
	        public static string CentroCostosNivel4(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        string sQuery = "SELECT GAVAD4 FROM GAVCab WHERE" + 
                            objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                        "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteString(sQuery);
	        }
	        public static string DelegacionCliente(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
		        // GAVDelE is written from sEmpresaDelegacion in Insert and Update, and it is
		        // read here as the client delegation that picks the client address.
		        string sQuery = "SELECT GAVDelE FROM GAVCab WHERE" + 
                            objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                        "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteString(sQuery);
	        }
	        /// <summary>
	        /// Reads GAVDelC, which Insert and Update fill from iDelegacionEmpresa, through
	        /// ExecuteInt widened to long. isIVAoIGI passes this value to GDelegac.CodigoPostal.
	        /// </summary>
	        public static long DelegacionEmpresa(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
                // Query
                string sQuery = "SELECT GAVDelC FROM GAVCab WHERE" + 
                        objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                         "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteInt(sQuery);
	        }
	        /// <summary>
	        /// Reads GAVCliC, which is written from iCodigoCliente. isIVAoIGI uses it as the key
	        /// for both client postal-code lookups.
	        /// </summary>
	        public static long CodigoCliente(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
                // Query
                string sQuery = "SELECT GAVCliC FROM GAVCab WHERE" + 
                        objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                         "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteInt(sQuery);
	        }
	        /// <summary>
	        /// Reads GAVDirC, which Insert and Update write from sDireccionEntrega.
	        /// </summary>
	        public static string DireccionEntrega(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
                string sQuery = "SELECT GAVDirC FROM GAVCab WHERE" + 
                        objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                         "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteString(sQuery);         
	        }
	        /// <summary>
	        /// Reads GAVFec for the current company and number, as converted by ExecuteDateTime.
	        /// </summary>
	        public static System.DateTime Fecha(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
	        {
                // Query
                string sQuery = "SELECT GAVFec FROM GAVCab WHERE" + 
                        objBBDD.SQL.TratarCadena("GAVEmp", DatosUserGeneral.Empresa) +
			                         "AND" + objBBDD.SQL.TratarNumero("GAVNro", iNumeroAlbaran);
		        return objBBDD.ExecuteDateTime(sQuery);
	        }

	        #endregion

            /// <summary>
            /// Función que indica si se ha de facturar el IVA o el IGIC del albarán:
            /// solo se factura el IGIC si la empresa y el cliente están en Canarias
            /// </summary>
            /// <param name="iNumeroAlbaran"></param>
            /// <param name="objBBDD"></param>
            /// <returns>true si IVA, false si IGIC</returns>
            public static bool isIVAoIGI(long iNumeroAlbaran, Zalvovex.BasesDatos.BBDD objBBDD)
            {
                // Each flag becomes true only when its side resolves to one of the two province
                // codes below. Both start false, so any other code counts as outside the IGIC
                // zone.
                bool igicEmpresa = false;
                bool igicCliente = false;

                // The output of tratarCodigoProvincia is compared to these strings with Equals, so
                // a code must match them character for character.
                string lasPalmas = "35";
                string tenerife = "38";
                // The client code is read once and reused by both client lookups. All four
                // province codes are resolved up front, before any decision, even though each side
                // ends up using only one of its pair. The delegation's code comes from GAVDelC
                // through GDelegac.CodigoPostal, then CPostale.Provincia, then
                // tratarCodigoProvincia.
                long codigoCliente = CodigoCliente(iNumeroAlbaran, objBBDD);
                //Provincia de la delegación de empresa del albarán
                string codigoPostalDelegacion = VelvoRia.LogicaNegocio.FuncionesGenericas.tratarCodigoProvincia(
                                            CPostale.Provincia(GDelegac.CodigoPostal(GAVCab.DelegacionEmpresa(iNumeroAlbaran, objBBDD), objBBDD), objBBDD));
                // The company-wide province is used only when the delegation's code comes back as
                // "00".
                string codigoPostalEmpresa = VelvoRia.LogicaNegocio.FuncionesGenericas.tratarCodigoProvincia(
                                            CPostale.Provincia(Empresa.CodigoPostal(objBBDD), objBBDD));
                //Provincia de la dirección del cliente del albarán
                string codigoPostalClienteDelegacion = VelvoRia.LogicaNegocio.FuncionesGenericas.tratarCodigoProvincia(
                                            CPostale.Provincia(TeCliDir.CodigoPostal(codigoCliente, GAVCab.DelegacionCliente(iNumeroAlbaran, objBBDD), objBBDD), objBBDD));
                // The province of the client record itself is used only when the code for the
                // address chosen by GAVDelE comes back as "00".
                string codigoPostalCliente = VelvoRia.LogicaNegocio.FuncionesGenericas.tratarCodigoProvincia(
                                            CPostale.Provincia(TeCli.CodigoPostal(codigoCliente, objBBDD), objBBDD));

                //Comprobación de delegación de empresa en zona de IGIC
                if (codigoPostalDelegacion != "00")
                {
                    //Si la delegación tiene provincia, se mira solo que sea de Canarias
                    if (codigoPostalDelegacion.Equals(lasPalmas) || codigoPostalDelegacion.Equals(tenerife))
                    {
                        // Any delegation code other than "00" is decisive on its own. For example,
                        // a delegation code of "28" leaves igicEmpresa false even if the company's
                        // code is "35".
                        igicEmpresa = true;
                    }
                }
                else//En otro caso se mira la provincia de la empresa
                {
                    if (codigoPostalEmpresa.Equals(lasPalmas) || codigoPostalEmpresa.Equals(tenerife))
                    {
                        igicEmpresa = true;
                    }
                }

                //Comprobación de dirección de cliente en zona de IGIC
                if (codigoPostalClienteDelegacion != "00")
                {
                    //Si tiene provincia, sólo se mira que sea Canarias
                    if (codigoPostalClienteDelegacion.Equals(lasPalmas) || codigoPostalClienteDelegacion.Equals(tenerife))
                    {
                        // The same rule applies on the client side. An address code other than
                        // "00" decides alone, and the client record is not consulted.
                        igicCliente = true;
                    }
                }
                else//En otro caso se mira la provincia del cliente
                {
                    if (codigoPostalCliente.Equals(lasPalmas) || codigoPostalCliente.Equals(tenerife))
                    {
                        igicCliente = true;
                    }
                }

                // Returns false (IGIC) only when both flags are true; every other combination
                // returns true (IVA). Example: a delegation code of "00" with company "38" and
                // client address "35" sets both flags and returns false. The same case with client
                // address "08" returns true, even if the client record says "35".
                if (igicEmpresa)
                {
                    if (igicCliente)//Si empresa y cliente están en Canarias
                    {
                        return false; //Factura el IGIC
                    }
                }
                return true; //Factura el IVA
            }

            #endregion
        }
    }
