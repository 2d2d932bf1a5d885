using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Client table TECLI, keyed by CLTCOD; the ConstruirN methods are successive schema upgrades,
    /// each adding columns that earlier ones do not create.
    /// </summary>
    public class TeCli
    {
        /// <summary>
        /// Configura la BBDD con las nuevas columnas 
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            string strQuery1 = "Alter Table TeCli Add Observaciones VarChar2(4000)";
            string strQuery2 = "Alter Table TeCli Add FechaAlta Date";
            try
            {   
                string[] arConstruir ={strQuery1, strQuery2};
                
                foreach (string sentencia in arConstruir)
                {
                    // ALTER TABLE ADD fails if the column already exists, so running an upgrade
                    // twice ends in the catch and rethrow.
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al modificar la tabla TeCli");
                throw objException;
            }
        }

        /// <summary>
        /// Configura la BBDD con las nuevas columnas 
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir1(BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            string strQuery1 = "Alter Table TeCli Add CltMonCod Char(5)";
            try
            {
                string[] arConstruir ={strQuery1};
                
                foreach (string sentencia in arConstruir)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al modificar la tabla TeCli");
                throw objException;
            }
        }

        /// <summary>
        /// Modifica la longitud de la columna CLTDIR y añade las columnas CLTNOMCOM y CLTGEN a la tabla TECLI
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            string strQuery1 = "ALTER TABLE TECLI ADD CLTGEN CHAR(1)";
            string strQuery2 = "ALTER TABLE TECLI ADD CLTNOMCOM CHAR(50)";
            string strQuery3 = "ALTER TABLE TECLI MODIFY CLTDIR CHAR(80)";
            try
            {
                string[] arConstruir = { strQuery1,strQuery2,strQuery3 };

                foreach (string sentencia in arConstruir)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al modificar la tabla TeCli");
                throw objException;
            }
        }

        /// <summary>
        /// Añade CLTCODEXT NUMBER(10) a la tabla TECLI para poder relacionar A3ERP y Obramanager
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir3(BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            try
            {
                string[] arConstruir = { "ALTER TABLE TECLI ADD CLTCODEXT NUMBER(10)" };
                
                foreach (string sentencia in arConstruir)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al crear la tabla TeCli");
                throw objException;
            }
        }

        /// <summary>
        /// Añade las columnas CLTCODM, ACTIVO, CODIGOEXTERNO a la tabla TECLI
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir4(BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            try
            {
                string[] arConstruir ={"ALTER TABLE TECLI ADD CLTCODM CHAR(50)",
                                        "ALTER TABLE TECLI ADD ACTIVO CHAR(1)",
                                        "ALTER TABLE TECLI ADD CODIGOEXTERNO VARCHAR2(50)"};
                
                foreach (string sentencia in arConstruir)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al modificar la Tabla TECLI");
                throw objException;
            }
        }
        /// <summary>
        /// Construye el campo CLTDOCTI de la tabla de Clientes
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir5(BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            try
            {
                // Every existing client gets CLTDOCTI = 1 right after the column is added, so no
                // row keeps a null value.
                string[] arConstruir = { "ALTER TABLE TECLI ADD CLTDOCTI NUMBER(1)",
                                        "UPDATE TECLI SET CLTDOCTI = 1"};

                foreach (string sentencia in arConstruir)
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }
            }
            catch (Exception objException)
            {
                BrariTor.Log.LogException(objException, "Error al modificar la Tabla TECLI");
                throw objException;
            }
        }


        #region Existencias

        /// <summary>
        /// Indica si un cliente existe o no
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>true si existe el cliente</returns>
        public static bool Existe(long iCodigoCliente, BBDD objBBDD)
        {
            string strSql = "SELECT COUNT(*) FROM TeCli WHERE" + 
                objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);

            if (objBBDD.ExecuteInt64(strSql) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Indica si existe el Dni o Nif
        /// </summary>
        /// <param name="sDniNif">Cadena que contiene la identificación del cliente</param>
        /// <param name="objBBDD">Trasacción</param>
        /// <returns>true si existe el cliente</returns>
        public static bool ExisteDniNif(string sDniNif, BBDD objBBDD)
        {
            string strSql = "SELECT COUNT(*) FROM TeCli WHERE" + 
                objBBDD.SQL.TratarCadena("ClTDNI", sDniNif);

            if (objBBDD.ExecuteInt64(strSql) > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region Obtención de valores.

        /// <summary>
        /// Obtiene el código del cliente en función del DNI/NIF del mismo
        /// </summary>
        /// <param name="sNIF">Cadena que contiene el DNI/NIF del cliente</param>
        /// <param name="objTransaccion">Transacción</param>
        /// <returns>Código del cliente</returns>
        public static long Codigo(string sNIF, BBDD objTransaccion)
        {
            string strSQL = "SELECT CltCod FROM TeCli WHERE" + 
                objTransaccion.SQL.TratarCadena("ClTDNI", sNIF);
            // ExecuteInt narrows a code that is stored as a long; if several clients share a
            // DNI/NIF, the row that comes back is not chosen by this query.
            return objTransaccion.ExecuteInt(strSQL);
        }

        /// <summary>
        /// Obtiene el código postal del cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Código postal del cliente</returns>
        public static long CodigoPostal(long iCodigoCliente, BBDD objBBDD)
        {
            string strQuery = "SELECT CltCP FROM TeCli WHERE" + 
                objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);
            // The caller DireccionComplemento takes 0 to mean there is no postal code.
            return objBBDD.ExecuteInt(strQuery);
        }

        /// <summary>
        /// Obtiene el DNI/NIF del cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>DNI/NIF</returns>
        public static string DNI(long iCodigoCliente, BBDD objBBDD)
        {
            string strQuery = "SELECT ClTDNI FROM TeCli WHERE" + 
                objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);
            return objBBDD.ExecuteString(strQuery);
        }

        /// <summary>
        /// Obtiene el nombre completo (empresa, razón social o nombre acompañado de los apellidos) relacionado con el código
        /// de cliente pasado como parámetro
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Nombre completo del cliente</returns>
        public static string NombreCompleto(long iCodigoCliente, BBDD objBBDD)
        {
            string strQuery = "SELECT RTRIM(CltEmpr) FROM TeCli WHERE" + 
                objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);
            
            // Trading name first; only when CltEmpr is null is the name built from the surnames
            // and the given name.
            object objEmpresa = objBBDD.ExecuteString(strQuery);

            if (objBBDD.IsNulo(objEmpresa, typeof(string)))
            {
                // ConvertirNuloA turns each null part into an empty string so the concatenation
                // does not turn null; the result has the form "Ape1 Ape2, Nom".
                strQuery = "SELECT RTRIM(" + objBBDD.SQL.ConvertirNuloA("CltApe1", "") + ") " +
                    objBBDD.SQL.SimboloConcat() + " ' ' " + objBBDD.SQL.SimboloConcat() + " RTRIM(" +
                    objBBDD.SQL.ConvertirNuloA("CltApe2", "") + ") " + objBBDD.SQL.SimboloConcat() +
                    " ', ' " + objBBDD.SQL.SimboloConcat() + " RTRIM(" +
                    objBBDD.SQL.ConvertirNuloA("ClTNom", "") + ") FROM TeCli WHERE" +
                    objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);
                return objBBDD.ExecuteString(strQuery);
            }
            else
                return Convert.ToString(objEmpresa);
        }
        /// <summary>
        /// Devuelve el nombre completo del cliente de obra de un contrato de subcontrata
        /// </summary>
        /// <param name="iCodigoSubcontrata">Código del contrato (Código de subcontrata)</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Nombre completo del cliente de obra</returns>
        public static string NombreCompletoClienteObraSubcontrata(long iCodigoSubcontrata, BBDD objBBDD)
        {
            // Uses the Oracle-style || and TRIM directly, not the SimboloConcat helper, so this
            // query is tied to that dialect.
            string strQuery = "SELECT TRIM(TECLI.CLTEMPR) || ' ' || TRIM(TECLI.CLTNOM) || ' ' || TRIM(TECLI.CLTAPE1)" +
            " || ' ' || TRIM(TECLI.CLTAPE2) ClienteObra FROM OBRAS INNER JOIN TECLI ON (OBRAS.OBRCLICOD = TECLI.CLTCOD) INNER" +
            " JOIN G12SUBCO ON (OBRAS.OBRCOD = G12SUBCO.OBRCOD) WHERE G12SUBCO.SUBCOCOD = " + objBBDD.SQL.TratarNumero(iCodigoSubcontrata);

            return objBBDD.ExecuteString(strQuery);
        }
        /// <summary>
        /// Obtiene la dirección de un cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Dirección del cliente</returns>
        public static string Direccion(long iCodigoCliente, BBDD objBBDD)
        {
            string strQuery = "SELECT CltDir FROM TeCli WHERE" + 
                objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);
            return objBBDD.ExecuteString(strQuery);
        }

        /// <summary>
        /// Obtiene el código postal, la población y la provincia a la que pertenece el código postal
        /// de un cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Cadena que contiene los datos anteriores</returns>
        public static string DireccionComplemento(long iCodigoCliente, BBDD objBBDD)
        {
            string sDireccionComp = "";
            // Without a postal code the result is an empty string; otherwise it has the form
            // "28001 Madrid (Madrid)", and each missing part is left out.
            long lCodigoPostal = CodigoPostal(iCodigoCliente, objBBDD);

            if (lCodigoPostal != 0)
            {
                string sMunicipio = CPostale.Poblacion(lCodigoPostal, objBBDD);
                string sProvincia = Provinci.Nombre(CPostale.Provincia(lCodigoPostal, objBBDD), objBBDD);

                sDireccionComp += System.Convert.ToString(lCodigoPostal);
                if (!sMunicipio.Equals(""))
                    sDireccionComp += " " + sMunicipio;
                if (!sProvincia.Equals(""))
                    sDireccionComp += " (" + sProvincia + ")";
            }
            return sDireccionComp;
        }

        /// <summary>
        /// Obtiene el teléfono del cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Telefono del cliente</returns>
        public static string Telefono(long iCodigoCliente, BBDD objBBDD)
        {
            // The code is compared as a quoted string here, not through TratarNumero, so the
            // database has to convert the value to match CltCod.
            string strQuery = "SELECT CltTelPar1 FROM TeCli WHERE CltCod = '" + 
                System.Convert.ToString(iCodigoCliente) + "'";
            return objBBDD.ExecuteString(strQuery);
        }


        /// <summary>
        /// Obtiene el email del cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Email del cliente</returns>
        public static string Email(long iCodigoCliente, BBDD objBBDD)
        {
            string strQuery = "SELECT CltMail FROM TeCli WHERE CltCod = '"+ 
                System.Convert.ToString(iCodigoCliente) + "'";
            return objBBDD.ExecuteString(strQuery);
        }

        /// <summary>
        /// Obtiene el código de moneda asociado a un cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Código de moneda</returns>
        public static string Moneda(long iCodigoCliente, BBDD objBBDD)
        {
            string strQuery = "SELECT MonCod FROM TeCli WHERE" + 
                objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);
            return objBBDD.ExecuteString(strQuery);
        }

        /// <summary>
        /// Obtiene la forma de pago de un cliente
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Forma de pago</returns>
        public static string FormaPago(long iCodigoCliente, BBDD objBBDD)
        {
            string strQuery = "SELECT CltIFPC FROM TeCli WHERE" + 
                objBBDD.SQL.TratarNumero("CltCod", iCodigoCliente);
            return objBBDD.ExecuteString(strQuery);
        }
        #endregion

        #region Borrado de registros

        /// <summary>
        /// Borra todos los registros en las tablas relacionadas con un código de cliente enviado como parámetro
        /// </summary>
        /// <param name="iCodigoCliente">Código del cliente que se eliminará de las tablas</param>
        /// <param name="objBBDD">Transacción</param>
        public static void BorrarClientes(long iCodigoCliente, BBDD objBBDD)
        {
            //Comprobamos si existe en PlanCtas
            string strSql = "SELECT COUNT(*) FROM PLANCTAS WHERE" +
                objBBDD.SQL.TratarNumero("CTATCLI", iCodigoCliente);

            // Deleting is only allowed when no account in PLANCTAS points at the client; otherwise
            // nothing is deleted and only a log line is written.
            if (objBBDD.ExecuteInt64(strSql) == 0)
            {
                string strTeCli = "DELETE FROM TECLI WHERE" + 
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente);
                string strTeCliCta = "DELETE FROM TECLICTA WHERE" + 
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente);
                string strTeCliFi = "DELETE FROM TECLIFI WHERE" +
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente);
                string strTeCliDia = "DELETE FROM TECLIDIA WHERE" + 
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente);
                string strTeCliTar = "DELETE FROM TECLITAR WHERE" + 
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente);
                string strTeCliDir = "DELETE FROM TECLIDIR WHERE" + 
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente); 
                string strTeCliRep = "DELETE FROM TECLIREP WHERE" + 
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente); 
                string strTeCliDel = "DELETE FROM TECLIDEL WHERE" + 
                    objBBDD.SQL.TratarNumero("CLTCOD", iCodigoCliente); 

                try
                {
                    // All eight deletes run in one transaction, so either every related table
                    // loses the client's rows or none does.
                    objBBDD.beginTransaction();
                    objBBDD.ExecuteNonQuery(strTeCli);
                    objBBDD.ExecuteNonQuery(strTeCliCta);
                    objBBDD.ExecuteNonQuery(strTeCliFi);
                    objBBDD.ExecuteNonQuery(strTeCliDia);
                    objBBDD.ExecuteNonQuery(strTeCliTar);
                    objBBDD.ExecuteNonQuery(strTeCliDir);
                    objBBDD.ExecuteNonQuery(strTeCliRep);
                    objBBDD.ExecuteNonQuery(strTeCliDel);
                    objBBDD.commitTransaction();
                }
                catch (Exception)
                {
                    // The exception is swallowed after the rollback, so the caller cannot tell a
                    // failed delete from a successful one.
                    objBBDD.rollbackTransaction();
                }
            }
            else
            {
                BrariTor.Log.LogFormateado("Ya existe un cliente en el plan de cuentas. No se podra eliminar");
            }
        }
        #endregion

        #region Importación/Exportación de clientes
        /// <summary>
        /// Inserta clientes en la tabla de tecli
        /// </summary>
        /// <param name="sDniNif">Dni/Nif</param>
        /// <param name="sTelefono1">Teléfono del cliente potencial</param>
        /// <param name="sTelefono2">Teléfono del cliente potencial</param>
        /// <param name="objTransaccion">Transacción</param>
        public static void InsertClientes(string sDniNif, string sTelefono1, string sTelefono2, BBDD objTransaccion)
        {
            SQL objSQL = objTransaccion.SQL;

            // The new CLTCOD is MAX(CLTCOD) + 1 taken inside the insert, starting at 1 on an empty
            // TECLI. Only one CLIENTES row for the DNI is copied.
            string[] strQuerys ={"INSERT INTO TECLI ( CLTCOD, CLTDNI, CLTNOM, CLTAPE1, "+
                "CLTAPE2, CLTEMPR, CLTDIR , CLTCP, CLTTELPAR1, CLTTELFAX, CLTANO, CLTAA1, " +
                "CLTAA2, CLTADI, CLTACP, CLTACA, CLTANOT, CLTAFPOD, CLTANESC ) SELECT " +
                "(SELECT COALESCE(MAX(CLTCOD), 0) + 1  AS CODIGO FROM TECLI) CODIGO, CLRDNI, CLRNOM, " +
                "CLRAPE1, CLRAPE2, CLREMPR, CLRDIR, CLRCP, CLRTELPAR1, CLRTELFAX, CLRANO, " +
                "CLRAA1, CLRAA2, CLRADI, CLRACP, CLRACA, CLRANOT, CLRAFPOD, CLRESTC FROM CLIENTES WHERE " + 
                objSQL.TratarCadena("CLRDNI", sDniNif) + " AND ROWNUM = 1",
                "UPDATE CLIENTES SET CLRCODTER = (SELECT MAX(CLTCOD) FROM TECLI WHERE " + 
                objSQL.TratarCadena("CLTDNI", sDniNif) + 
                ") WHERE" + objSQL.TratarCadena("CLRDNI", sDniNif),
                "DELETE FROM CLIPOTEN WHERE " + 
                objSQL.TratarCadena("CLITELPAR", sTelefono1) + " OR " + 
                objSQL.TratarCadena("CLITELPAR", sTelefono2)};
            foreach (string strQuery in strQuerys)
            {
                objTransaccion.ExecuteNonQuery(strQuery);
            }
            
        }

        /// <summary>
        /// Modifica clientes en la tabla de tecli
        /// </summary>
        /// <param name="sDniNif">Dni/Nif</param>
        /// <param name="sTelefono1">Teléfono del cliente potencial</param>
        /// <param name="sTelefono2">Teléfono del cliente potencial</param>
        /// <param name="objTransaccion">Transacción</param>
        public static void UpdateClientes(string sDniNif, string sTelefono1, string sTelefono2, BBDD objTransaccion)
        {
            SQL objSQL = objTransaccion.SQL;
            DateTime dFechaAlta;
            System.Data.DataTable objTable = new System.Data.DataTable();
            string sQuery = "SELECT CLRDNI, CLRNOM, CLRAPE1, CLRAPE2, CLREMPR, CLRDIR, CLRCP, CLRTELPAR1, " +
                "CLRTELFAX, CLRANO, CLRAA1, CLRAA2, CLRADI, CLRACP, CLRACA, CLRANOT, CLRAFPOD, CLRESTC FROM CLIENTES WHERE " + 
                objSQL.TratarCadena("CLRDNI", sDniNif);
            // Expects at least one CLIENTES row for the DNI; Rows[0] throws when there is none.
            objTransaccion.CargarDataTable(objTable,sQuery);
            
            // Column 16 is CLRAFPOD; when it is null, DateTime.MinValue (year 1, January 1) is
            // written in its place.
            if(objTable.Rows[0][16] == System.DBNull.Value)
                dFechaAlta = new DateTime(1,1,1);
            else
                dFechaAlta = Convert.ToDateTime(objTable.Rows[0][16]);

            sQuery = "SELECT CLTCOD FROM TECLI WHERE " + 
                objSQL.TratarCadena("CLTDNI", sDniNif);

            long lCltCod = objTransaccion.ExecuteInt64(sQuery);
            // Values are spliced in by hand with quotes doubled; CLTCP and CLTACP are written as
            // NULL when the postal code is null.
            string[] strQuerys = {"UPDATE TECLI SET CLTDNI = '" + 
                System.Convert.ToString(objTable.Rows[0][0]).Trim().Replace("'", "''") +
                                  "',CLTNOM = '" + 
                System.Convert.ToString(objTable.Rows[0][1]).Trim().Replace("'", "''") +
                "',CLTAPE1 = '" + 
                System.Convert.ToString(objTable.Rows[0][2]).Trim().Replace("'", "''") +
                "',CLTAPE2 = '" + 
                System.Convert.ToString(objTable.Rows[0][3]).Trim().Replace("'", "''") +
                "',CLTEMPR = '" + 
                System.Convert.ToString(objTable.Rows[0][4]).Trim().Replace("'", "''") +
                "',CLTDIR  = '" + 
                System.Convert.ToString(objTable.Rows[0][5]).Trim().Replace("'", "''") +
                "',CLTCP = " + 
                NumeroONulo(objTable.Rows[0][6]) + ",CLTTELPAR1 = '" + 
                System.Convert.ToString(objTable.Rows[0][7]).Trim().Replace("'", "''") +
                "',CLTTELFAX = '" + 
                System.Convert.ToString(objTable.Rows[0][8]).Trim().Replace("'", "''") +
                "',CLTANO = '" + 
                System.Convert.ToString(objTable.Rows[0][9]).Trim().Replace("'", "''") +
                "',CLTAA1 = '" + 
                System.Convert.ToString(objTable.Rows[0][10]).Trim().Replace("'", "''") +
                "',CLTAA2 = '" + 
                System.Convert.ToString(objTable.Rows[0][11]).Trim().Replace("'", "''") +
                "',CLTADI = '" + 
                System.Convert.ToString(objTable.Rows[0][12]).Trim().Replace("'", "''") +
                "',CLTACP = " + 
                NumeroONulo(objTable.Rows[0][13]) + ",CLTACA = '" + 
                System.Convert.ToString(objTable.Rows[0][14]).Trim().Replace("'", "''") +
                "',CLTANOT = '" + 
                System.Convert.ToString(objTable.Rows[0][15]).Trim().Replace("'", "''") +
                "',CLTAFPOD = '" + 
                dFechaAlta.ToShortDateString() + "',CLTANESC = '" + 
                System.Convert.ToString(objTable.Rows[0][17]).Trim().Replace("'", "''") +
                "' WHERE" + objSQL.TratarCadena("CLTDNI", sDniNif),
                "UPDATE CLIENTES SET CLRCODTER = " + 
                lCltCod + " WHERE" + objSQL.TratarCadena("CLRDNI", sDniNif),
                "DELETE FROM CLIPOTEN WHERE " + 
                objSQL.TratarCadena("CLITELPAR", sTelefono1) + " OR " + 
                objSQL.TratarCadena("CLITELPAR", sTelefono2)};
            foreach (string strQuery in strQuerys)
            {
                objTransaccion.ExecuteNonQuery(strQuery);
            }
        }

        private static string NumeroONulo(object objValor)
        {
            if (objValor == System.DBNull.Value)
                return "NULL";
            return System.Convert.ToString(System.Convert.ToInt64(objValor));
        }

        #endregion

        /// <summary>
        /// Obtiene el cliente de un subcontrata
        /// </summary>
        /// <param name="iCodSubcontrata"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static string ClienteDeObra(long iCodSubcontrata, BBDD objBBDD)
        {
            // Same query as NombreCompletoClienteObraSubcontrata, but the filter is built with the
            // column-aware TratarNumero.
            string strQuery = "SELECT TRIM(TECLI.CLTEMPR) || ' ' || TRIM(TECLI.CLTNOM) || ' ' || TRIM(TECLI.CLTAPE1)" +
            " || ' ' || TRIM(TECLI.CLTAPE2) ClienteObra FROM OBRAS INNER JOIN TECLI ON (OBRAS.OBRCLICOD = TECLI.CLTCOD) INNER" +
            " JOIN G12SUBCO ON (OBRAS.OBRCOD = G12SUBCO.OBRCOD) WHERE " +
            objBBDD.SQL.TratarNumero("G12SUBCO.SUBCOCOD", iCodSubcontrata);

            return objBBDD.ExecuteString(strQuery);
        }
    }
}
