/*
 * Builds and evolves the Oracle table of client header records, and produces the SQL text other
 * code runs against it. Construir creates the table, and Construir1 to Construir3 each alter it,
 * so they only succeed on a table that already exists. Construir2 also needs NET14ORIGENCONTACTO
 * to exist. The query builders read the eleventh element of UserSG.GetUserSgByCode for a user and
 * widen the row filter from it: "T" adds none, "I" keeps that user's own clients, and "C" also
 * adds clients of the users linked to it in UserSg5. The remaining methods run single lookups by
 * client code, user or email.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14ClientesCab
    {
        /// <summary>
        /// Creates NET14CLIENTESCAB in one statement. USERSG must already exist for the foreign key
        /// on USUARIOSCODIGO. CLIENTESEMAIL is unique, so two clients cannot share a non-null
        /// email.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                // Statements run one by one in array order; a failure stops the loop, and anything
                // already run stays applied.
                string[] sSQL;
                sSQL = new string[]
                {
                    "CREATE TABLE NET14CLIENTESCAB " +
                       "( CLIENTESCODIGO NUMBER(10,0), CLIENTESPERCONT1 CHAR(50 BYTE), CLIENTESPERCONT2 CHAR(50 BYTE), CLIENTESPERCONT1MOVIL CHAR(21 BYTE), CLIENTESPERCONT2MOVIL CHAR(21 BYTE), CLIENTESPERCONT1CARGO " +
                       "CHAR(100 BYTE), CLIENTESPERCONT2CARGO CHAR(100 BYTE), CLIENTESPERCONT1EMAIL CHAR(100 BYTE), CLIENTESPERCONT2EMAIL CHAR(100 BYTE), CLIENTESCIF CHAR(15 BYTE), CLIENTESNOMBREEMPRESA CHAR(100 BYTE) " +
                       "NOT NULL ENABLE, CLIENTESPAIS CHAR(50 BYTE), CLIENTESPROVINCIA CHAR(50 BYTE), CLIENTESPOBLACION CHAR(50 BYTE), CLIENTESCODIGOPOSTAL " +
                       "NUMBER(5,0), CLIENTESDIRECCION CHAR(100 BYTE), CLIENTESTELEFONO CHAR(21 BYTE), CLIENTESFAX CHAR(21 BYTE), CLIENTESEMAIL CHAR(50 BYTE), CLIENTESFECHAINICIO DATE, CLIENTESFECHAPROXCONTACTO " +
                       "DATE, CLIENTESPRIORIDAD NUMBER(2,0), CLIENTESOBSERVACIONES LONG, CLIENTESIMPORTE NUMBER(21,0), CLIENTESDESCRIPCIONPRESUPUESTO CHAR(1000 BYTE), USUARIOSCODIGO CHAR(10), " +
                       "PORCENTAJEAPROXIMACIONCIERRE NUMBER(5,2), CLIENTESESTADO NUMBER(2,0), CONSTRAINT PKCLIENTESCODIGOCRM PRIMARY KEY (CLIENTESCODIGO) ENABLE, CONSTRAINT UQCLIENTESEMAILCRM UNIQUE (CLIENTESEMAIL) ENABLE, " +
                       "FOREIGN KEY (USUARIOSCODIGO) REFERENCES USERSG (USERCOD) )"
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                // The error is logged with a context message and rethrown, so the failure still
                // reaches the caller.
                Log.LogException(e, new string[] { "Error al crear la tabla NET14CLIENTESCAB" });
                throw e;
            }
        }

        /// <summary>
        /// Widens CLIENTESCODIGOPOSTAL from NUMBER(5,0) to NUMBER(10,0); raising the precision
        /// keeps the stored values.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                    "ALTER TABLE NET14CLIENTESCAB  MODIFY ( CLIENTESCODIGOPOSTAL NUMBER(10,0) )"
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al Modificar la tabla NET14CLIENTESLIN" });
                throw e;
            }
        }

        /// <summary>
        /// Adds CLIENTESORIGENCONTACTO, CLIENTESMOVIL, CLIENTESFECHAVENTA and CLIENTESDESESTIMADO,
        /// plus a foreign key to NET14ORIGENCONTACTO(CODIGO), which must already exist.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string sSQL2 = "ALTER TABLE NET14CLIENTESCAB ADD CLIENTESORIGENCONTACTO VARCHAR2(20)";
                string sSql3 = "ALTER TABLE NET14CLIENTESCAB ADD CONSTRAINT FK_NET14ORIGENCONTACTO FOREIGN KEY (CLIENTESORIGENCONTACTO) REFERENCES NET14ORIGENCONTACTO (CODIGO)";
                string sSql4 = "ALTER TABLE NET14CLIENTESCAB ADD CLIENTESMOVIL VARCHAR2(21)";
                string sSql5 = "ALTER TABLE NET14CLIENTESCAB ADD CLIENTESFECHAVENTA DATE";
                string sSql6 = "ALTER TABLE NET14CLIENTESCAB ADD CLIENTESDESESTIMADO VARCHAR2(1)";
                // The CHECK is added while CLIENTESDESESTIMADO is still NULL in every row, which
                // Oracle accepts because NULL does not fail a check. The UPDATE after it then sets
                // every existing row to 'N'. Rows inserted later get no default and stay NULL
                // unless the insert sets the value.
                string sSql7 = "ALTER TABLE NET14CLIENTESCAB ADD CONSTRAINT CK_NET14CLIENTESCAB CHECK (CLIENTESDESESTIMADO IN ('S','N'))";
                string sSql8 = "UPDATE NET14CLIENTESCAB SET CLIENTESDESESTIMADO = 'N'";
                string[] sSQL;
                sSQL = new string[]
                {
                    sSQL2,sSql3,sSql4,sSql5,sSql6,sSql7,sSql8
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al crear la tabla NET14ORIGENCONTACTO" });
                throw e;
            }
        }

        /// <summary>
        /// Lengthens CLIENTESEMAIL and then CLIENTESTELEFONO; if the first ALTER fails, the second
        /// is not attempted.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            string Sql2, Sql3;
            Sql2 = "ALTER TABLE NET14CLIENTESCAB MODIFY CLIENTESEMAIL CHAR(100)";
            Sql3 = "ALTER TABLE NET14CLIENTESCAB MODIFY CLIENTESTELEFONO CHAR(50)";
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                   Sql2,Sql3
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al modificar la tabla NET14CLIENTESCAB" });
                throw e;
            }
        }

        /// <summary>
        /// Returns a SELECT of every client column, limited to what sCodigoUsuario may see. Any
        /// profile value other than "T", "C" or "I" falls through the switch, and the method
        /// returns an empty string.
        /// </summary>
        public static string GetSqlClientesPorUsuario(string sCodigoUsuario, BBDD objBBDD)
        {
            string sSQL = "";
            switch (UserSG.GetUserSgByCode(sCodigoUsuario, objBBDD)[10])
            {
                case "T":
                    sSQL = "SELECT ClientesCodigo, ClientesPerCont1, ClientesPerCont2, ClientesPerCont1Movil, ClientesPerCont2Movil, ClientesPerCont1Cargo, " +
                        "ClientesPerCont2Cargo, ClientesPerCont1Email, ClientesPerCont2Email, ClientesCIF, ClientesNombreEmpresa, ClientesPais, ClientesProvincia, " +
                        "ClientesPoblacion, ClientesCodigoPostal, ClientesDireccion, ClientesTelefono, ClientesFax, ClientesEmail, ClientesFechaInicio, ClientesFechaProxContacto, ClientesPrioridad, " +
                        "ClientesObservaciones, ClientesImporte, ClientesEstado, ClientesDescripcionPresupuesto, UsuariosCodigo, PorcentajeAproximacionCierre, ClientesOrigenContacto, ClientesMovil, ClientesFechaVenta, " +
                        "ClientesDesestimado FROM Net14ClientesCab"; 
                    break;
                // A "C" user sees clients it owns plus those owned by any UserCod1 listed under it
                // in UserSg5; both uses of the user code go through TratarCadena.
                case "C":
                    sSQL = "SELECT ClientesCodigo, ClientesPerCont1, ClientesPerCont2, ClientesPerCont1Movil, ClientesPerCont2Movil, ClientesPerCont1Cargo, " +
                        "ClientesPerCont2Cargo, ClientesPerCont1Email, ClientesPerCont2Email, ClientesCIF, ClientesNombreEmpresa, ClientesPais, ClientesProvincia, " +
                        "ClientesPoblacion, ClientesCodigoPostal, ClientesDireccion, ClientesTelefono, ClientesFax, ClientesEmail, ClientesFechaInicio, ClientesFechaProxContacto, ClientesPrioridad, " +
                        "ClientesObservaciones, ClientesImporte, ClientesEstado, ClientesDescripcionPresupuesto, UsuariosCodigo, PorcentajeAproximacionCierre, ClientesOrigenContacto, ClientesMovil, ClientesFechaVenta, " +
                        "ClientesDesestimado FROM Net14ClientesCab where ((UsuariosCodigo = " + objBBDD.SQL.TratarCadena(sCodigoUsuario) + ") or " +
                        "(UsuariosCodigo in (select UserCod1 from UserSg5 where UserCod = " + objBBDD.SQL.TratarCadena(sCodigoUsuario) + ")))"; 
                    break;
                case "I":
                    sSQL = "SELECT ClientesCodigo, ClientesPerCont1, ClientesPerCont2, ClientesPerCont1Movil, ClientesPerCont2Movil, ClientesPerCont1Cargo, " +
                        "ClientesPerCont2Cargo, ClientesPerCont1Email, ClientesPerCont2Email, ClientesCIF, ClientesNombreEmpresa, ClientesPais, ClientesProvincia, " +
                        "ClientesPoblacion, ClientesCodigoPostal, ClientesDireccion, ClientesTelefono, ClientesFax, ClientesEmail, ClientesFechaInicio, ClientesFechaProxContacto, ClientesPrioridad, " +
                        "ClientesObservaciones, ClientesImporte, ClientesEstado, ClientesDescripcionPresupuesto, UsuariosCodigo, PorcentajeAproximacionCierre, ClientesOrigenContacto, ClientesMovil, ClientesFechaVenta, " +
                        "ClientesDesestimado FROM Net14ClientesCab where UsuariosCodigo = " + objBBDD.SQL.TratarCadena(sCodigoUsuario); 
                    break;
            }
            return sSQL;
        }

        /// <summary>
        /// Picks a date-ranged or unfiltered SELECT, then appends the user filter with WHERE or AND
        /// to match. For example, an "I" user with a real range gets "...WHERE
        /// ClientesFechaProxContacto &gt;= x AND ClientesFechaProxContacto &lt;= y and
        /// UsuariosCodigo = u ORDER BY ClientesFechaProxContacto".
        /// </summary>
        public static string GetSQLClientesPendientes(string sUser, DateTime dtFechaInicio, DateTime dtFechaFin, BBDD objBBDD)
        {
            string sSQL = string.Empty;

            // The sentinel bounds the pending screen passes when no date is given; both must match
            // for the date filter to be skipped.
            DateTime p_dtFechaInicio = DateTime.Parse("01/01/0001");
            // This bound has a midnight time, not the time part of DateTime.MaxValue, so a caller
            // passing MaxValue still gets the date filter. The start string reads the same in
            // day-first and month-first cultures.
            DateTime p_dtFechaFin = new DateTime(9999, 12, 31);

            //Si el valor de las variables son las asignadas en el form de consulta se deben devolver todos.
            if (dtFechaInicio == p_dtFechaInicio && dtFechaFin == p_dtFechaFin)
            {
                sSQL = "SELECT ClientesCodigo,ClientesNombreEmpresa,UsuariosCodigo,ClientesFechaProxContacto,ClientesImporte,ClientesEstado,ClientesPrioridad,ClientesPais,ClientesProvincia,PorcentajeAproximacionCierre FROM Net14ClientesCab ";
            }
            else
            {
                sSQL = "SELECT ClientesCodigo,ClientesNombreEmpresa,UsuariosCodigo,ClientesFechaProxContacto,ClientesImporte,ClientesEstado,ClientesPrioridad,ClientesPais,ClientesProvincia,PorcentajeAproximacionCierre " +
                    "FROM Net14ClientesCab WHERE ClientesFechaProxContacto >= " + objBBDD.SQL.TratarFecha(dtFechaInicio) + "AND ClientesFechaProxContacto <= " + objBBDD.SQL.TratarFecha(dtFechaFin);
            }
            
           
            string[] sUsuario = UserSG.GetUserSgByCode(sUser, objBBDD);
            switch (sUsuario[10])
            {
                // "T" appends nothing, so that user sees all clients in the range.
                case "T":                        break;
                case "C":
                   // The same sentinel test picks the joining word. With no WHERE yet, the user
                   // filter starts one; otherwise it is ANDed and wrapped in outer parentheses, so
                   // the OR stays inside the date range.
                   if (dtFechaInicio == p_dtFechaInicio && dtFechaFin == p_dtFechaFin)
                   {
                     sSQL = sSQL + " where (UsuariosCodigo = " + objBBDD.SQL.TratarCadena(sUser) + ") or " +
                         "(UsuariosCodigo in (select UserCod1 from UserSg5 where UserCod = " + objBBDD.SQL.TratarCadena(sUser) + "))";
                   }
                   else
                   {
                       sSQL = sSQL + " and ((UsuariosCodigo = " + objBBDD.SQL.TratarCadena(sUser) + ") or " +
                         "(UsuariosCodigo in (select UserCod1 from UserSg5 where UserCod = " + objBBDD.SQL.TratarCadena(sUser) + ")))";
                   }
                    break;
                case "I":
                   if (dtFechaInicio == p_dtFechaInicio && dtFechaFin == p_dtFechaFin)
                  {
                     sSQL = sSQL + " where UsuariosCodigo = " + objBBDD.SQL.TratarCadena(sUser);
                  }
                   else
                   {
                       sSQL = sSQL + " and UsuariosCodigo = " + objBBDD.SQL.TratarCadena(sUser);
                   }
                   break;
            }
            // ORDER BY is appended last so it follows whichever filter was added.
            sSQL = sSQL + " ORDER BY ClientesFechaProxContacto";
            return sSQL;
        }

        /// <summary>
        /// True when client iCodigoCliente has USUARIOSCODIGO equal to sNombreUsuario. The scalar
        /// is the matching code, and the result is true unless IsNulo reports it as null.
        /// </summary>
        public static bool ClientePerteneceAComercial(string sNombreUsuario, long iCodigoCliente, BBDD objBBDD)
        {
            string sSQL = "SELECT CLIENTESCODIGO FROM Net14ClientesCab WHERE CLIENTESCODIGO = " + System.Convert.ToString(iCodigoCliente) +
                          " AND USUARIOSCODIGO = " + objBBDD.SQL.TratarCadena(sNombreUsuario);
            return !objBBDD.IsNulo(objBBDD.ExecuteScalar(sSQL), typeof(long)) ? true : false;
        }

        /// <summary>
        /// Counts the clients assigned to sNombreUsuario and reports whether there is at least one.
        /// </summary>
        public static bool ExistenClientesComercial(string sNombreUsuario, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM Net14ClientesCab WHERE USUARIOSCODIGO = " + objBBDD.SQL.TratarCadena(sNombreUsuario);
            long lReturn = objBBDD.ExecuteInt(sSQL);
            if (lReturn > 0) 
                return true ;
             else
                return false;           
        }

        /// <summary>
        /// Reports whether a client with this code exists; the condition is written by TratarNumero
        /// from the column name and value.
        /// </summary>
        public static bool IsCodigoCliente(long iCodigoCliente, BBDD objBBDD)
        {
            string sSQL = "SELECT count(*) FROM Net14ClientesCab WHERE " + objBBDD.SQL.TratarNumero("CLIENTESCODIGO", iCodigoCliente);
            long lReturn = objBBDD.ExecuteInt(sSQL);
            if (lReturn > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns country then province as a two-element array. With no such client both stay
        /// empty, and a NULL column also becomes "" because Convert.ToString of DBNull returns
        /// string.Empty.
        /// </summary>
        public static string[] GetPaisYProvincia(long iCodigoCliente, BBDD objBBDD)
        {
            string[] sDatosUserOut = new string[2] { string.Empty, string.Empty };
            DataTable tableClientePaisYProvincia = new DataTable();
            string strSQL = "SELECT ClientesPais, ClientesProvincia FROM Net14ClientesCab WHERE " + objBBDD.SQL.TratarNumero("CLIENTESCODIGO", iCodigoCliente);
            objBBDD.CargarDataTable(tableClientePaisYProvincia, strSQL);
            if (tableClientePaisYProvincia.Rows.Count > 0)
            {
                DataRow dataRow = tableClientePaisYProvincia.Rows[0];
                sDatosUserOut[0] = System.Convert.ToString(dataRow["ClientesPais"]);
                sDatosUserOut[1] = System.Convert.ToString(dataRow["ClientesProvincia"]);
            }
            return sDatosUserOut;
        }

        /// <summary>
        /// Accepts any of several owners. For example, two codes give "ClientesCodigo = n and
        /// (UsuariosCodigo = a or UsuariosCodigo = b)", with " or " placed only between terms.
        /// </summary>
        public static bool ClientePerteneceAComercial(string[] usuarios, long iCodigoCliente, BBDD objBBDD)
        {
            string sSQL = "select ClientesCodigo FROM Net14ClientesCab WHERE ClientesCodigo = " + System.Convert.ToString(iCodigoCliente) + " and (";
            for (int i = 0; i < usuarios.Length; i++)
            {
                sSQL = sSQL + "UsuariosCodigo = " + objBBDD.SQL.TratarCadena(usuarios[i]);
                if (i < usuarios.Length - 1) sSQL = sSQL + " or ";
            }
            sSQL = sSQL + ")";
            return !objBBDD.IsNulo(objBBDD.ExecuteScalar(sSQL), typeof(long)) ? true : false;
        }

        /// <summary>
        /// Reports whether any client already has this email; the condition comes from the
        /// two-argument TratarCadena with the column name.
        /// </summary>
        public static bool existsEmail(string email, BBDD objBBDD)
        {
            string sSQL = "SELECT count(*) FROM Net14ClientesCab WHERE " + objBBDD.SQL.TratarCadena("CLIENTESEMAIL",email);
            long lReturn = objBBDD.ExecuteInt(sSQL);
            if (lReturn > 0)
                return true;
            else
                return false;
        }
    }
}
