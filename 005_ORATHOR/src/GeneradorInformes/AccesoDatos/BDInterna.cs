using System;
using System.Collections;
using System.Data;
using Zalvovex.TiposDatos;
using Zalvovex.BasesDatos;
using GarlaVan;
using BrariTor;
using GeneradorInformes.LogicaNegocio;

namespace GeneradorInformes.AccesoDatos
{
    /// <summary>
    /// Data access over the internal database: saved connections (Net13Conexiones), the report tree
    /// (Net13ArbolInformes), reports (Net13Informes), templates (Net13Plantillas) and cultures
    /// (Net13Culturas). Every query is built as text through the SQL helper of the BBDD object, so
    /// quoting and truncation of values depend on TratarCadena and TratarNumero.
    /// </summary>
    public class BDInterna
    {
        #region Atributos
        /// <summary>
        /// The single BBDD this instance works through. Every method, transactions included, uses
        /// it, so callers sharing one BDInterna share its connection and transaction state.
        /// </summary>
        private BBDD objBBDD;
        #endregion

        #region Constructores

        /// <summary>
        /// Constructor vacío
        /// </summary>
        public BDInterna()
        {
            this.objBBDD = new BBDD();
            // Loads the connection parameters stored under the name "ORATHOR"; the instance is not
            // usable until this has run.
            objBBDD.LeerFicheroConexion("ORATHOR");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="objBBDD">Un objeto BBDD con una conexión ya abierta</param>
        public BDInterna(BBDD objBBDD)
        {
            // The BBDD passed in is kept as is and not copied, so a transaction the caller opened
            // on it also covers the calls made here.
            this.objBBDD = objBBDD;
        }
        #endregion

        #region Métodos de Instancia


        /// <summary>
        /// Writes the built-in connection with CodConexion 1, marked as last active and not
        /// deleted. The column list differs by engine: Access stores the file path, Oracle stores
        /// user and service name.
        /// </summary>
        public void InsertarConexionPorDefecto()
        {
            string sql;
            if (this.objBBDD.IsAccess())
            {
                sql = "INSERT INTO Net13Conexiones(CodConexion,Nombre,CadenaConexion,TipoBD,UltimaActiva,Eliminada,Passwd,RutaFicheroBDD) VALUES ("
                       + this.objBBDD.SQL.TratarNumeroNonQuery(1) + "," + this.objBBDD.SQL.TratarCadena("ORATHOR")
                       + "," + this.objBBDD.SQL.TratarCadena(@"Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=<db-password>;Data Source=S:\GX_DATA.mdb") + ","
                       + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.TipoBD.Access)) + ","
                       + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True)) + ","
                       + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False)) + ","
                       + this.objBBDD.SQL.TratarCadena("<db-password>") + ","
                       + this.objBBDD.SQL.TratarCadena(@"S:\GX_DATA.mdb")
                       + ")";
            }
            else if (this.objBBDD.IsSqlServer())
            {
                // For SQL Server no default row is defined, so an empty statement is handed to
                // ExecuteNonQuery.
                sql = "";
            }
            else
            {
                sql = "INSERT INTO Net13Conexiones(CodConexion,Nombre,CadenaConexion,TipoBD,UltimaActiva,Eliminada,Usuario,Passwd,NombreServicioOracle) VALUES ("
                       + this.objBBDD.SQL.TratarNumeroNonQuery(1) + "," + this.objBBDD.SQL.TratarCadena("ORATHOR")
                       + "," + this.objBBDD.SQL.TratarCadena("Data Source=ORACLENT;User Id=ORATHOR;Password=<db-password>;") + ","
                       + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.TipoBD.Oracle)) + ","
                       + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True)) + ","
                       + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False)) + ","
                                 + this.objBBDD.SQL.TratarCadena("ORATHOR") + ","
                       + this.objBBDD.SQL.TratarCadena("<db-password>") + ","
                       + this.objBBDD.SQL.TratarCadena("ORACLENT")
                       + ")";
            }

            // There is no duplicate check, so calling this when code 1 already exists depends on
            // how the table rejects a repeated key.
            this.objBBDD.ExecuteNonQuery(sql);
        }

        #region Métodos de GestionInformes.aspx
        /// <summary>
        /// Dado un código de nodo, devuelve TRUE si dicho nodo es el nodo raíz,
        /// es decir, si su CodigoPadre es NULL.
        /// </summary>
        /// <param name="iCodNodo">Código del en Net13ArbolInformes del nodo del que se quiere conocer si es raíz</param>
        /// <returns>TRUE si el nodo es el nodo raíz</returns>
        public bool EsNodoRaiz(int iCodNodo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "SELECT CodigoPadre FROM Net13ArbolInformes WHERE "
                        + this.objBBDD.SQL.TratarNumero("Codigo", iCodNodo) + " AND "
                        + this.objBBDD.SQL.TratarCadena("Dominio", eDominioInformeBIR.ToString());
            DataTable objDataTableNodosUltimoNivel = new DataTable();
            this.objBBDD.CargarDataTable(objDataTableNodosUltimoNivel, sql);
            // Rows[0] is read without a count check, so a code that is not in the given domain
            // throws an IndexOutOfRangeException instead of returning false.
            if (objDataTableNodosUltimoNivel.Rows[0]["CodigoPadre"] == DBNull.Value)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Obtiene de la base de datos los nodos raíz del arbol
        /// </summary>
        /// <returns>DataTable con el resultado que, como mucho tendrá un elemento</returns>
        public DataTable CargarNodosRaiz()
        {
            // The placeholder text stays in the log message if the failure happens before the
            // query is assigned.
            string sql = "no ejecutado";

            DataTable objDataTableNodosRaiz = new DataTable();
            try
            {
                // obtener los nodos raiz: los que tienen su CodigoPadre a null
                sql = "SELECT Codigo,Dominio,CodigoPadre,Descripcion FROM Net13ArbolInformes WHERE CodigoPadre IS NULL";
                // Roots are matched on CodigoPadre only, across every domain, so the result holds
                // one root for each domain that has one.
                this.objBBDD.CargarDataTable(objDataTableNodosRaiz, sql);

                return objDataTableNodosRaiz;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                // The original exception is only logged; callers get a general error code and no
                // inner exception.
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <param name="iCodNodo">Código del nodo en el que se quieren averiguar los hijos</param>
        /// <returns>El DaraTable con los nodos hijo del especificado</returns>
        public DataTable CargarNodosHijos(int iCodNodo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";
            DataTable objDataTableNodosHijosUltimoNivel = new DataTable();
            try
            {
                // A child is matched on both CodigoPadre and DominioPadre, because node codes are
                // only unique within a domain.
                sql = "SELECT Codigo,Dominio,CodigoPadre,DominioPadre,Descripcion,TipoNodo FROM Net13ArbolInformes " +
                    " WHERE " + this.objBBDD.SQL.TratarNumero("CodigoPadre", iCodNodo) + " AND " + this.objBBDD.SQL.TratarCadena("DominioPadre", eDominioInformeBIR.ToString());

                this.objBBDD.CargarDataTable(objDataTableNodosHijosUltimoNivel, sql);

                return objDataTableNodosHijosUltimoNivel;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <param name="iCodigo">Código del nodo del que se quiere obtener la información</param>
        /// <returns>El DataRow con la información del nodo o null si no existe</returns>
        public DataRow GetInformacionNodo(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";

            DataTable objDataTableTemp = new DataTable();
            try
            {
                sql = "SELECT * FROM Net13ArbolInformes " +
                    " WHERE " + this.objBBDD.SQL.TratarNumero("Codigo", iCodigo) + " AND " + this.objBBDD.SQL.TratarCadena("Dominio", eDominioInformeBIR);

                this.objBBDD.CargarDataTable(objDataTableTemp, sql);

                // No row means the node does not exist in that domain; this returns null rather
                // than throwing.
                if (objDataTableTemp.Rows.Count == 0)
                {
                    return null;
                }

                return objDataTableTemp.Rows[0];
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Inserta un nuevo nodo (carpeta) en el Arbol de Informes
        /// </summary>
        /// <param name="eDominioInformeBIRPadre">Dominio del Padre</param>
        /// <param name="iCodNodoPadre">Código del nodo Padre</param>
        /// <param name="sDescripcion">Descripción de la carpeta</param>
        /// <returns>Código del nuevo nodo</returns>
        public int InsertarNuevoNodoCarpeta(int iCodNodoPadre, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIRPadre, string sDescripcion)
        {
            string sql = "no ejecutado";
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                // Codes are numbered per domain: next code = MAX(Codigo) + 1 within the parent's
                // domain. For example, a maximum of 41 gives 42. This read and the INSERT below
                // are not atomic, so two concurrent inserts can compute the same code.
                sql = "SELECT MAX(Codigo) FROM Net13ArbolInformes WHERE " + objSQLAyuda.TratarCadena("Dominio", eDominioInformeBIRPadre.ToString());
                // Assumes ExecuteInt returns 0 for a NULL MAX, so the first node of an empty
                // domain gets code 1.
                int iCodNuevoNodoHijo = this.objBBDD.ExecuteInt(sql) + 1;
                // The new node always takes its parent's domain, both as Dominio and as
                // DominioPadre. Visible is set to 1 and the description is cut to 255 characters.
                sql = "INSERT INTO Net13ArbolInformes(Codigo,Dominio,CodigoPadre,DominioPadre,Descripcion,TipoNodo,Visible) "
                        + " VALUES ("
                        + objSQLAyuda.TratarNumeroNonQuery(iCodNuevoNodoHijo) + ","
                        + objSQLAyuda.TratarCadena(eDominioInformeBIRPadre.ToString()) + ","//Dominio
                        + objSQLAyuda.TratarNumeroNonQuery(iCodNodoPadre) + ","//Codigo del Nodo Padre
                        + objSQLAyuda.TratarCadena(eDominioInformeBIRPadre.ToString()) + ","//Dominio del Nodo Padre
                        + objSQLAyuda.TratarCadena(sDescripcion, 255) + ","//Descripcion
                        + objSQLAyuda.TratarCadena(VelvoRia.LogicaNegocio.Enumerados.TipoNodoArbolInformes.Carpeta.ToString())
                        + "," + objSQLAyuda.TratarNumeroNonQuery(1) + ")";
                //Insertar el nodo
                this.objBBDD.ExecuteNonQuery(sql);
                return iCodNuevoNodoHijo;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Only looks in the Otros domain. Any TipoNodo other than "Informe", including an empty or
        /// missing value, counts as a folder.
        /// </summary>
        public bool isFolder(int nodo)
        {
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                string sql = "SELECT TipoNodo FROM Net13ArbolInformes WHERE Codigo = " + objSQLAyuda.TratarNumero(nodo) + " and Dominio = " + objSQLAyuda.TratarCadena(VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Otros.ToString());
                string tipoNodo = this.objBBDD.ExecuteString(sql);
                if (tipoNodo.Equals("Informe"))
                    return false;
                else
                    return true;
            }
            catch (Exception Exc)
            {
                // The query text is not logged here, unlike in the sibling methods.
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Inserta un nuevo nodo (informe) en el Arbol de Informes
        /// </summary>
        /// <param name="eDominioInformeBIRPadre">Dominio del Padre</param>
        /// <param name="iCodNodoPadre">Código del nodo Padre</param>
        /// <param name="sDescripcion">Descripción de la carpeta</param>
        /// <param name="iCodInformeReferencia">Codigo del informe que representa en nodo</param>
        /// /// <returns>Código del nuevo nodo</returns>
        public int InsertarNuevoNodoInforme(int iCodNodoPadre, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIRPadre, string sDescripcion, int iCodInformeReferencia)
        {
            string sql = "no ejecutado";
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                // Same per-domain MAX + 1 numbering as for folders, with the same race between
                // this read and the INSERT.
                sql = "SELECT MAX(Codigo) FROM Net13ArbolInformes WHERE " + objSQLAyuda.TratarCadena("Dominio", eDominioInformeBIRPadre.ToString());
                int iCodNuevoNodoHijo = this.objBBDD.ExecuteInt(sql) + 1;
                // A report node also stores CodInforme, which links it to its row in
                // Net13Informes; GetCodInformeAsociadoANodo reads this link back.
                sql = "INSERT INTO Net13ArbolInformes(Codigo,Dominio,CodigoPadre,DominioPadre,Descripcion,TipoNodo,CodInforme,Visible) "
                        + " VALUES ("
                        + objSQLAyuda.TratarNumeroNonQuery(iCodNuevoNodoHijo) + ","
                        + objSQLAyuda.TratarCadena(eDominioInformeBIRPadre.ToString()) + ","//Dominio
                        + objSQLAyuda.TratarNumeroNonQuery(iCodNodoPadre) + ","//Codigo del Nodo Padre
                        + objSQLAyuda.TratarCadena(eDominioInformeBIRPadre.ToString()) + ","//Dominio del Nodo Padre
                        + objSQLAyuda.TratarCadena(sDescripcion, 255) + ","//Descripcion
                        + objSQLAyuda.TratarCadena(VelvoRia.LogicaNegocio.Enumerados.TipoNodoArbolInformes.Informe.ToString()) + "," //TipoNodo
                        + objSQLAyuda.TratarNumeroNonQuery(iCodInformeReferencia) + "," //Código de informe de referencia
                        + objSQLAyuda.TratarNumeroNonQuery(1) + ")";//Visible          
                
                //Insertar el nodo
                this.objBBDD.ExecuteNonQuery(sql);
                return iCodNuevoNodoHijo;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// obtener el codigo del nodo 
        /// </summary>
        /// <returns>codigo nodo raiz del dominio orathor</returns>
        public int GetCodNodoRaizOrathor()
        { 
            
                try
            {
                // The Orathor root is the node of that domain with both CodigoPadre and
                // DominioPadre NULL.
                string sql = "SELECT Codigo FROM Net13ArbolInformes WHERE " + "CodigoPadre IS NULL AND DominioPadre IS NULL AND " + this.objBBDD.SQL.TratarCadena("Dominio", VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Orathor.ToString());
                int codigo= this.objBBDD.ExecuteInt(sql);
                // A result of 0 is taken to mean "no root". A real root with code 0 would be
                // reported as missing as well.
                if (codigo==0)
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13INodoRaizInexistenteOrathor);
                return codigo;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                // Every failure, including the not-found error thrown just above, is logged and
                // rethrown as the same not-found code.
                throw new ZalvovexBIRException((int)ErroresBIR.Net13INodoRaizInexistenteOrathor);
            }
        }
        /// <summary>
        /// obtener el codigo del nodo 
        /// </summary>
        /// <returns>codigo nodo raiz del dominio otros</returns>
        public int GetCodNodoRaizOtros()
        {

            try
            {
                string sql = "SELECT Codigo FROM Net13ArbolInformes WHERE " + "CodigoPadre IS NULL AND DominioPadre IS NULL AND "
                    +this.objBBDD.SQL.TratarCadena("Dominio", VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Otros.ToString());
                // Same check as for the Orathor root. Note that the Otros error code is the one
                // named for creating that root.
                int codigo= this.objBBDD.ExecuteInt(sql);
                if (codigo==0)
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13ICreacionNodoRaizOtros);
                
                return codigo;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new ZalvovexBIRException((int)ErroresBIR.Net13ICreacionNodoRaizOtros);
            }
        }



        /// <summary>
        /// Dado un código de nodo y su DominioInformeBIR
        /// se obtiene el tipo de nodo en enumerado TipoNodoArbolInformes
        /// </summary>
        /// <param name="iCodigo">Código del nodo</param>
        /// <param name="eDominioInformeBIR">Dominio del nodo</param>
        /// <returns>El tipo de nodo en enumerado</returns>
        public VelvoRia.LogicaNegocio.Enumerados.TipoNodoArbolInformes GetTipoNodo(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "SELECT TipoNodo FROM Net13ArbolInformes WHERE " + this.objBBDD.SQL.TratarNumero("Codigo", iCodigo) + " AND " + this.objBBDD.SQL.TratarCadena("Dominio", eDominioInformeBIR.ToString());
            string sTipoNodo = this.objBBDD.ExecuteString(sql);
            // The stored text is converted to the enum with no fallback in this code, so an
            // unrecognised value behaves as ToTipoNodoArbolInformes decides.
            return VelvoRia.LogicaNegocio.Enumerados.ToTipoNodoArbolInformes(sTipoNodo);
        }

        /// <summary>
        /// A partir del código de nodo y su dominio
        /// obtiene el código del informe asociado siempre y cuando el nodo sea de Tipo Informe
        /// </summary>
        /// <param name="iCodNodo">Código del nodo</param>
        /// <param name="eDominioInformeBIR">DominioInformeBIR del nodo</param>
        /// <returns>El código del informe asociado</returns>
        public int GetCodInformeAsociadoANodo(int iCodNodo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {            
            string sql = "SELECT CodInforme FROM Net13ArbolInformes  WHERE " + this.objBBDD.SQL.TratarNumero("Codigo", iCodNodo) + " AND " + this.objBBDD.SQL.TratarCadena("Dominio", eDominioInformeBIR.ToString());
            int iCodInforme = this.objBBDD.ExecuteInt(sql);
            // A folder has no CodInforme, so a NULL read as 0 (or any code of 0 or less) throws.
            // Call this only on report nodes.
            if (iCodInforme <= 0)
            {
                throw new ZalvovexBIRException((int)ErroresBIR.Net13ICapturarCodInformeDesdeNodoArbol);
            }

            return iCodInforme;
        }

        /// <summary>
        /// Cambia el nombre de un nodo 
        /// </summary>
        /// <param name="iCodigo">Código del nodo a renombrar</param>
        /// <param name="eDominioInformeBIR">Domnio del informe</param>
        /// <param name="sNuevoNombre">El nuevo nombre del nodo</param>
        /// <returns>El numero de filas afectadas</returns>
        public int RenombrarNodoArbol(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR, string sNuevoNombre)
        {
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            string sql = "UPDATE Net13ArbolInformes SET Descripcion = " + objSQLAyuda.TratarCadena(sNuevoNombre)
                + " WHERE " + objSQLAyuda.TratarNumero("Codigo", iCodigo)
                + " AND " + objSQLAyuda.TratarCadena("Dominio", eDominioInformeBIR.ToString());
            // Returns the affected row count: 0 means no node with that code exists in that
            // domain.
            return this.objBBDD.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Elimina un nodo del Arbol de Informes
        /// </summary>
        /// <param name="iCodigo">Código del Nodo</param>
        /// <param name="eDominioInformeBIR">El dominio del informe</param>
        /// <returns>El número de filas afectadas</returns>
        public int EliminarNodo(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            string sql = "DELETE FROM Net13ArbolInformes  WHERE " + objSQLAyuda.TratarNumero("Codigo", iCodigo) + " AND " + objSQLAyuda.TratarCadena("Dominio", eDominioInformeBIR.ToString());
            // Deletes only this node. Its children, and the report it points to in Net13Informes,
            // are left in place.
            return this.objBBDD.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Mueve un nodo de un padre a otro dentro 
        /// del Arbol de informes
        /// </summary>
        /// <param name="iCodigoNodoOrigen">Código del Nodo a mover</param>
        /// <param name="eDominioInformeBIROrigen">Dominio del informe a mover</param>
        /// <param name="iCodigoPadreDestino">Código del nuevo padre</param>
        /// <param name="eDominioInformeBIRDestino">Dominio del nuevo padre</param>
        public void MoverNodoArbolInformes(int iCodigoNodoOrigen, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIROrigen,
                                            int iCodigoPadreDestino, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIRDestino)
        {
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            // The node keeps its own Codigo and Dominio; only the parent link is rewritten. No
            // cycle check is made, so moving a node under its own descendant is not prevented
            // here.
            string sql="UPDATE Net13ArbolInformes SET CodigoPadre=" + objSQLAyuda.TratarNumeroNonQuery(iCodigoPadreDestino)
                        + ",DominioPadre= " + objSQLAyuda.TratarCadena(eDominioInformeBIRDestino.ToString()) 
                        + " WHERE " + objSQLAyuda.TratarNumero("Codigo", iCodigoNodoOrigen)
                        + " AND " + objSQLAyuda.TratarCadena("Dominio", eDominioInformeBIROrigen.ToString());
                        this.objBBDD.ExecuteNonQuery(sql);
        }
        #endregion

        #region Métodos de Conexiones.aspx
        /// <summary>
        /// Obtiene un objeto BBDD del objeto actual.
        /// </summary>
        /// <returns>BBDD</returns>
        public BBDD GetConexion()
        {
            // Returns the shared BBDD itself, so work done on it by the caller affects this
            // instance.
            return this.objBBDD;
        }

        /// <summary>
        /// Obtiene el objeto BBDD que tiene como parámetros de conexión los de la última conexión activa
        /// </summary>
        /// <returns>BBDD</returns>
        public BBDD GetUltimaConexionActiva()
        {
            DataTable objDataTableConexion = new DataTable();
            string sql = "no ejecutado";
            try
            {
                //1.-Obtener datos de la conexión
                sql = "SELECT * FROM Net13Conexiones WHERE UltimaActiva= " + objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True));
                // The query is the only step inside the try; the row reading below it is outside.
                this.objBBDD.CargarDataTable(objDataTableConexion, sql);

            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
            //Obtener la cadena de conexión y el tipo de base de datos
            string sCadenaConexion = Convert.ToString(objDataTableConexion.Rows[0]["CadenaConexion"]);
            GEnumerados.TipoBD eTipoBD = GEnumerados.ToTipoBD(Convert.ToString(objDataTableConexion.Rows[0]["TipoBD"]));
            // A new BBDD is built from the stored string and type; it is not the internal
            // connection.
            BBDD objBBDDRetorno = new BBDD(sCadenaConexion, eTipoBD);
            return objBBDDRetorno;
        }

        /// <summary>
        /// Obtiene el código de la última conexión activa
        /// </summary>
        /// <returns>código de la última conexión activa</returns>
        public int GetCodUltimaConexionActiva()
        {
            string sql = "no ejecutado";
            try
            {
                //1.-Obtener el código de la conexión
                sql = "SELECT CodConexion FROM Net13Conexiones WHERE UltimaActiva= " + objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True));
                // Relies on at most one row being flagged; with several rows, the value ExecuteInt
                // returns decides which one wins.
                return objBBDD.ExecuteInt(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene el código de la última conexión de la BBDD
        /// </summary>
        /// <returns>código de la última conexión de la BBDD</returns>
        public int GetCodUltimaConexion()
        {
            string sql = "no ejecutado";
            try
            {
                //1.-Obtener el código de la conexión
                sql = "SELECT MAX(CodConexion) FROM Net13Conexiones";
                // This is the highest code, not the most recent by time; the create methods add 1
                // to this same value.
                return objBBDD.ExecuteInt(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtener el nombre de una conexión dado su código
        /// </summary>
        /// <param name="iCodigo">Código de la conexión al que se le quiere obtener el nombre</param>
        /// <returns>El nombre de la conexión</returns>
        public string GetNombreConexion(int iCodigo)
        {
            string sql = "no lanzado";
            try
            {
                sql = "SELECT Nombre FROM Net13Conexiones WHERE CodConexion="
                        + this.objBBDD.SQL.TratarNumero(iCodigo);
                return this.objBBDD.ExecuteString(sql);
            }
            catch (Exception Exc)
            {
                // The query is logged without the "SQL: " prefix the other methods add.
                Log.LogException(Exc, sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene el código de conexión dado su nombre.
        /// </summary>
        /// <param name="sNombre">Nombre de la conexión</param>
        /// <returns>Código de la conexión</returns>
        public int GetCodConexion(string sNombre)
        {
            string sql = "no ejecutado";
            try
            {
                // Names are kept unique by the duplicate check in the create methods, so at most
                // one code matches.
                sql = "SELECT CodConexion FROM Net13Conexiones WHERE Nombre = " + this.objBBDD.SQL.TratarCadena(sNombre);
                int iCodConexion = this.objBBDD.ExecuteInt(sql);
                return iCodConexion;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtener la lista de las conexiones previamente guardadas
        /// </summary>
        /// <returns>DataTable con el resultado</returns>
        public DataTable GetListaConexiones()
        {
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT * FROM Net13Conexiones ORDER BY CodConexion";
                DataTable objDataTableConexiones = new DataTable();
                this.objBBDD.CargarDataTable(objDataTableConexiones, sql);
                return objDataTableConexiones;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Dado un código de conexión se marca dicha conexión como última conexión activa
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión</param>
        public void MarcarConexionComoUltimaActiva(int iCodConexion)
        {
            string sql = "No ejecutado";
            try
            {
                // Clearing every flag and then setting one, inside one transaction, keeps exactly
                // one connection marked active. Without the transaction, a failure between the two
                // statements would leave none marked.
                this.objBBDD.beginTransaction();
                sql = "UPDATE Net13Conexiones SET UltimaActiva = " + objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False));
                objBBDD.ExecuteNonQuery(sql);
                sql = "UPDATE Net13Conexiones SET UltimaActiva = " + objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True))
                    + " WHERE CodConexion=" + this.objBBDD.SQL.TratarNumero(iCodConexion);
                objBBDD.ExecuteNonQuery(sql);
                this.objBBDD.commitTransaction();
            }
            catch (Exception Exc)
            {
                // Errors are rolled back and logged but not rethrown, so the caller cannot tell
                // the mark did not happen.
                this.objBBDD.rollbackTransaction();
                Log.LogException(Exc);
            }
        }

        /// <summary>
        /// Guarda una nueva conexión de Access
        /// </summary>
        /// <param name="sNombre">Nombre de la conexión</param>
        /// <param name="sRuta">Ruta del fichero MDB</param>
        /// <param name="sPassword">Password del fichero MDB</param>
        /// <returns>Código de la nueva conexión</returns>
        public int CrearNuevaConexionAccess(string sNombre, string sRuta, string sPassword)
        {
            // This BBDD is only used to build and validate the connection string; it is never
            // opened here.
            BBDD objBBDDEstaticaAccess = new BBDD();
            try
            {
                // A bad path or password fails here, before the transaction is opened.
                objBBDDEstaticaAccess.ConstruirCadenaConexion(GEnumerados.TipoBD.Access, sRuta, sPassword);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                // "throw Exc" resets the stack trace to this line.
                throw Exc;
            }
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                this.objBBDD.beginTransaction();

                // 1.-Comprobar si existe una conexión con el mismo nombre
                string sql = "SELECT COUNT(*) FROM Net13Conexiones WHERE Nombre = " + objSQLAyuda.TratarCadena(sNombre);
                // The name check runs inside the transaction. Names are compared as the database
                // compares text, so whether case matters depends on the engine.
                if (this.objBBDD.ExecuteInt(sql) > 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IConexionNombreRepetido);
                }

                // 2.-Marcar todas las conexiones como no predeterminadas
                sql = "UPDATE Net13Conexiones SET UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False));
                this.objBBDD.ExecuteNonQuery(sql);

                // 3.-Insertar la conexión en el fichero de conexiones
                // Obtener el último código de la conexión
                sql = "SELECT MAX(CodConexion) FROM Net13Conexiones";
                int iCodUltimaConexion = this.objBBDD.ExecuteInt(sql);
                // Same MAX + 1 numbering as the tree nodes. The first connection gets 1 if a NULL
                // MAX reads as 0.
                int iCodConexion = iCodUltimaConexion + 1;
                // With no password the Passwd column is left out, so it keeps the column's
                // default.
                if (sPassword == null || sPassword == "")
                {
                    sql = "INSERT INTO Net13Conexiones(CodConexion,Nombre,TipoBD,CadenaConexion,UltimaActiva,Eliminada,RutaFicheroBDD) VALUES ("
                    + objSQLAyuda.TratarNumeroNonQuery(iCodConexion) + ","
                    + objSQLAyuda.TratarCadena(sNombre,50) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.TipoBD.Access)) + ","
                    + objSQLAyuda.TratarCadena(objBBDDEstaticaAccess.GetCadenaConexion()) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True)) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False)) + ","
                    + objSQLAyuda.TratarCadena(sRuta) + ")";
                }
                else
                {
                    sql = "INSERT INTO Net13Conexiones(CodConexion,Nombre,TipoBD,CadenaConexion,UltimaActiva,Eliminada,RutaFicheroBDD,Passwd) VALUES ("
                    + objSQLAyuda.TratarNumeroNonQuery(iCodConexion) + ","
                    + objSQLAyuda.TratarCadena(sNombre,50) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.TipoBD.Access)) + ","
                    + objSQLAyuda.TratarCadena(objBBDDEstaticaAccess.GetCadenaConexion()) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True)) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False)) + ","
                    + objSQLAyuda.TratarCadena(sRuta) + ","
                    + objSQLAyuda.TratarCadena(sPassword,50) + ")";
                }
                this.objBBDD.ExecuteNonQuery(sql);
                this.objBBDD.commitTransaction();
                return iCodConexion;
            }
            catch (Exception Exc)
            {
                // objBBDD is never reassigned after construction, so this null check cannot fail.
                if (this.objBBDD != null)
                    this.objBBDD.rollbackTransaction();
                // Business errors, such as a repeated name, pass through unchanged. Anything else
                // is wrapped with its message.
                if (Exc is ZalvovexBIRException)
                {
                    throw Exc;
                }
                else
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarConexion, Exc.Message);
                }
            }
        }

        /// <summary>
        /// Actualiza una conexión de Access
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión</param>
        /// <param name="sNombre">Nombre de la conexión</param>
        /// <param name="sRuta">Ruta del fichero MDB</param>
        /// <param name="sPassword">Password del fichero MDB</param>
        public void ActualizarConexionAccess(int iCodConexion, string sNombre, string sRuta, string sPassword)
        {
            BBDD objBBDDEstaticaAccess = new BBDD();
            try
            {
                objBBDDEstaticaAccess.ConstruirCadenaConexion(GEnumerados.TipoBD.Access, sRuta, sPassword);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw Exc;
            }
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                this.objBBDD.beginTransaction();
                // 1.-Marcar todas las conexiones como no predeterminadas
                string sql = "UPDATE Net13Conexiones SET UltimaActiva = " + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False));
                this.objBBDD.ExecuteNonQuery(sql);

                // 2.-Actualizar la conexión en el fichero de conexiones
                if (sPassword == null || sPassword == "")
                {
                    sql = "UPDATE Net13Conexiones SET Nombre = " + objSQLAyuda.TratarCadena(sNombre,50) + ",CadenaConexion = " + objSQLAyuda.TratarCadena(objBBDDEstaticaAccess.GetCadenaConexion())
                    + ",UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True))
                    + ",RutaFicheroBDD = " + objSQLAyuda.TratarCadena(sRuta,255)
                    + " WHERE CodConexion = " + objSQLAyuda.TratarNumero(iCodConexion);
                }
                else
                {
                    sql = "UPDATE Net13Conexiones SET Nombre = " + objSQLAyuda.TratarCadena(sNombre,50) + ",CadenaConexion = " + objSQLAyuda.TratarCadena(objBBDDEstaticaAccess.GetCadenaConexion())
                    + ",UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True))
                    + ",RutaFicheroBDD = " + objSQLAyuda.TratarCadena(sRuta,255) + ",Passwd = " + objSQLAyuda.TratarCadena(sPassword,50)
                    + " WHERE CodConexion = " + objSQLAyuda.TratarNumero(iCodConexion);
                }
                this.objBBDD.ExecuteNonQuery(sql);
                this.objBBDD.commitTransaction();
            }
            catch (Exception Exc)
            {
                if (this.objBBDD != null)
                    this.objBBDD.rollbackTransaction();
                if (Exc is ZalvovexBIRException)
                {
                    throw Exc;
                }
                else
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarConexion, Exc.Message);
                }
            }
        }

        /// <summary>
        /// Guarda una nueva conexión de Oracle
        /// </summary>
        /// <param name="sNombre">Nombre de la conexión</param>
        /// <param name="sUsuario">Usuario de la BBDD</param>
        /// <param name="sPassword">Password del Usuario de la BBDD</param>
        /// <param name="sServicio">Nombre del servicio de Oracle</param>
        /// <param name="eTipoBD">El tipo de BBDD para seleccionar la conexión Oracle específica</param>
        /// <returns>Código de la nueva conexión</returns>
        public int CrearNuevaConexionOracle(string sNombre, string sUsuario, string sPassword, string sServicio, GEnumerados.TipoBD eTipoBD)
        {
            BBDD objBBDDEstaticaOracle = new BBDD();
            try
            {
                // eTipoBD picks which Oracle variant the connection string is built for, and it is
                // stored as TipoBD below.
                objBBDDEstaticaOracle.ConstruirCadenaConexion(eTipoBD, sUsuario, sPassword, sServicio);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw Exc;
            }
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;

            try
            {
                this.objBBDD.beginTransaction();

                // 1.-Comprobar si existe una conexión con el mismo nombre
                string sql = "SELECT COUNT(*) FROM Net13Conexiones WHERE Nombre = " + objSQLAyuda.TratarCadena(sNombre);
                if (this.objBBDD.ExecuteInt(sql) > 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IConexionNombreRepetido);
                }

                // 2.-Marcar todas las conexiones como no predeterminadas
                sql = "UPDATE Net13Conexiones SET UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False));
                this.objBBDD.ExecuteNonQuery(sql);

                // 3.-Insertar la conexión en el fichero de conexiones
                // Obtener el último código de la conexión
                sql = "SELECT MAX(CodConexion) FROM Net13Conexiones";
                int iCodUltimaConexion = this.objBBDD.ExecuteInt(sql);
                int iCodConexion = iCodUltimaConexion + 1;
                sql = "INSERT INTO Net13Conexiones(CodConexion,Nombre,TipoBD,CadenaConexion,UltimaActiva,Eliminada,Usuario,Passwd,NombreServicioOracle) VALUES ("
                    + objSQLAyuda.TratarNumeroNonQuery(iCodConexion) + ","
                    + objSQLAyuda.TratarCadena(sNombre,50) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(eTipoBD)) + ","
                    + objSQLAyuda.TratarCadena(objBBDDEstaticaOracle.GetCadenaConexion()) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True)) + ","
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False)) + ","
                    + objSQLAyuda.TratarCadena(sUsuario) + ","
                    + objSQLAyuda.TratarCadena(sPassword,50) + ","
                    + objSQLAyuda.TratarCadena(sServicio) + ")";
                this.objBBDD.ExecuteNonQuery(sql);
                this.objBBDD.commitTransaction();
                return iCodConexion;
            }
            catch (Exception Exc)
            {
                if (this.objBBDD != null)
                    this.objBBDD.rollbackTransaction();

                if (Exc is ZalvovexBIRException)
                {
                    throw Exc;
                }
                else
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarConexion, "\r\n" + Exc.Message);
                }
            }
        }

        /// <summary>
        /// Actualiza una conexión de Oracle
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión</param>
        /// <param name="sNombre">Nombre de la conexión</param>
        /// <param name="sUsuario">Usuario de la BBDD</param>
        /// <param name="sPassword">Password del Usuario de la BBDD</param>
        /// <param name="sServicio">Nombre del servicio de Oracle</param>
        /// <param name="eTipoBD">El tipo de BBDD para seleccionar la conexión Oracle específica</param>
        public void ActualizarConexionOracle(int iCodConexion, string sNombre, string sUsuario, string sPassword, string sServicio,
                                            GEnumerados.TipoBD eTipoBD)
        {
            BBDD objBBDDEstaticaOracle = new BBDD();
            try
            {
                objBBDDEstaticaOracle.ConstruirCadenaConexion(eTipoBD, sUsuario, sPassword, sServicio);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw Exc;
            }
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                this.objBBDD.beginTransaction();
                // 1.-Marcar todas las conexiones como no predeterminadas
                string sql = "UPDATE Net13Conexiones SET UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False));
                this.objBBDD.ExecuteNonQuery(sql);
                // 2.-Actualizar la conexión en el fichero de conexiones
                sql = "UPDATE Net13Conexiones SET Nombre = " + objSQLAyuda.TratarCadena(sNombre,50) + ",CadenaConexion = " + objSQLAyuda.TratarCadena(objBBDDEstaticaOracle.GetCadenaConexion(),255)
                    + ",UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True))
                    + ",Usuario = " + objSQLAyuda.TratarCadena(sUsuario,50) + ",Passwd = " + objSQLAyuda.TratarCadena(sPassword,50) + ",NombreServicioOracle = " + objSQLAyuda.TratarCadena(sServicio,40)
                    + " WHERE CodConexion = " + iCodConexion;
                this.objBBDD.ExecuteNonQuery(sql);
                this.objBBDD.commitTransaction();
            }
            catch (Exception Exc)
            {
                // No null check here, unlike the sibling methods. objBBDD is still never null
                // after construction.
                this.objBBDD.rollbackTransaction();
                if (Exc is ZalvovexBIRException)
                {
                    throw Exc;
                }
                else
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarConexion, "\r\n" + Exc.Message);
                }
            }
        }

        /// <summary>
        /// Guarda una nueva conexión de SQL Server
        /// </summary>
        /// <param name="sNombre">Nombre de la conexión</param>
        /// <param name="sUsuario">Usuario de la BBDD</param>
        /// <param name="sPassword">Password del Usuario de la BBDD</param>
        /// <param name="sIPServidor">IP del Servidor</param>
        /// <param name="sNombreBDD">Nombre de base de datos</param>
        /// <returns>Código de la nueva conexión</returns>
        public int CrearNuevaConexionSQLServer(string sNombre, string sUsuario, string sPassword, string sIPServidor, string sNombreBDD)
        {
            BBDD objBBDDEstaticaSQLServer = new BBDD();

            try
            {
                objBBDDEstaticaSQLServer.ConstruirCadenaConexion(GEnumerados.TipoBD.SQLServer, sUsuario, sPassword, sIPServidor, sNombreBDD);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw Exc;
            }
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;

            try
            {
                this.objBBDD.beginTransaction();

                // 1.-Comprobar si existe una conexión con el mismo nombre
                string sql = "SELECT COUNT(*) FROM Net13Conexiones WHERE Nombre = " + objSQLAyuda.TratarCadena(sNombre);
                if (this.objBBDD.ExecuteInt(sql) > 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IConexionNombreRepetido);
                }

                // 2.-Marcar todas las conexiones como no predeterminadas
                sql = "UPDATE Net13Conexiones SET UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False));
                this.objBBDD.ExecuteNonQuery(sql);

                // 3.-Insertar la conexión en el fichero de conexiones
                // Obtener el último código de la conexión
                sql = "SELECT MAX(CodConexion) FROM Net13Conexiones";
                int iCodUltimaConexion = this.objBBDD.ExecuteInt(sql);
                int iCodConexion = iCodUltimaConexion + 1;
                // The literal user "windows" selects the branch that stores no password; the match
                // is exact and case-sensitive.
                if (sUsuario.Equals("windows"))
                {
                    sql = "INSERT INTO Net13Conexiones(CodConexion,Nombre,TipoBD,CadenaConexion,UltimaActiva,Eliminada,Usuario,IPServidor,NombreBDD) VALUES ("
                        + objSQLAyuda.TratarNumeroNonQuery(iCodConexion) + ","
                        + objSQLAyuda.TratarCadena(sNombre, 50) + ","
                        + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.TipoBD.SQLServer)) + ","
                        + objSQLAyuda.TratarCadena(objBBDDEstaticaSQLServer.GetCadenaConexion()) + ","
                        + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True)) + ","
                        + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False)) + ","
                        + objSQLAyuda.TratarCadena(sUsuario) + ","
                        + objSQLAyuda.TratarCadena(sIPServidor, 15) + ","
                        + objSQLAyuda.TratarCadena(sNombreBDD, 50) + ")";
                }
                else
                {
                    sql = "INSERT INTO Net13Conexiones(CodConexion,Nombre,TipoBD,CadenaConexion,UltimaActiva,Eliminada,Usuario,Passwd,IPServidor,NombreBDD) VALUES ("
                        + objSQLAyuda.TratarNumeroNonQuery(iCodConexion) + ","
                        + objSQLAyuda.TratarCadena(sNombre, 50) + ","
                        + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.TipoBD.SQLServer)) + ","
                        + objSQLAyuda.TratarCadena(objBBDDEstaticaSQLServer.GetCadenaConexion()) + ","
                        + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True)) + ","
                        + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False)) + ","
                        + objSQLAyuda.TratarCadena(sUsuario) + ","
                        + objSQLAyuda.TratarCadena(sPassword, 30) + ","
                        + objSQLAyuda.TratarCadena(sIPServidor, 15) + ","
                        + objSQLAyuda.TratarCadena(sNombreBDD, 50) + ")";
                }
                this.objBBDD.ExecuteNonQuery(sql);
                this.objBBDD.commitTransaction();
                return iCodConexion;
            }
            catch (Exception Exc)
            {
                if (this.objBBDD != null)
                    this.objBBDD.rollbackTransaction();

                if (Exc is ZalvovexBIRException)
                {
                    throw Exc;
                }
                else
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarConexion, Exc.Message);
                }
            }
        }

        /// <summary>
        /// Actualiza una nueva conexión de SQL Server
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión</param>
        /// <param name="sNombre">Nombre de la conexión</param>
        /// <param name="sUsuario">Usuario de la BBDD</param>
        /// <param name="sPassword">Password del Usuario de la BBDD</param>
        /// <param name="sIPServidor">IP del Servidor</param>
        /// <param name="sNombreBDD">Nombre de base de datos</param>
        public void ActualizarConexionSQLServer(int iCodConexion, string sNombre, string sUsuario, string sPassword, string sIPServidor, string sNombreBDD)
        {
            BBDD objBBDDEstaticaSQLServer = new BBDD();
            try
            {
                objBBDDEstaticaSQLServer.ConstruirCadenaConexion(GEnumerados.TipoBD.SQLServer, sUsuario, sPassword, sIPServidor, sNombreBDD);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw Exc;
            }
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                this.objBBDD.beginTransaction();
                // 1.-Marcar todas las conexiones como no predeterminadas
                string sql = "UPDATE Net13Conexiones SET UltimaActiva = " + this.objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.False));
                this.objBBDD.ExecuteNonQuery(sql);
                // 2.-Actualizar la conexión en el fichero de conexiones

                if (sUsuario.Equals("windows"))
                {
                    sql = "UPDATE Net13Conexiones SET Nombre = " + objSQLAyuda.TratarCadena(sNombre, 50) + ",CadenaConexion = " + objSQLAyuda.TratarCadena(objBBDDEstaticaSQLServer.GetCadenaConexion(), 255) + ",UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True))
                    + ",Usuario = " + objSQLAyuda.TratarCadena(sUsuario, 50) + ",IPServidor = " + objSQLAyuda.TratarCadena(sIPServidor, 15) + ",NombreBDD = " + objSQLAyuda.TratarCadena(sNombreBDD, 50)
                    + " WHERE CodConexion = " + objSQLAyuda.TratarNumero(iCodConexion);
                }
                else
                {
                    sql = "UPDATE Net13Conexiones SET Nombre = " + objSQLAyuda.TratarCadena(sNombre, 50) + ",CadenaConexion = " + objSQLAyuda.TratarCadena(objBBDDEstaticaSQLServer.GetCadenaConexion(), 255) + ",UltimaActiva = " + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True))
                    + ",Usuario = " + objSQLAyuda.TratarCadena(sUsuario, 50) + ",Passwd = " + objSQLAyuda.TratarCadena(sPassword, 50) + ",IPServidor = " + objSQLAyuda.TratarCadena(sIPServidor, 15) + ",NombreBDD = " + objSQLAyuda.TratarCadena(sNombreBDD, 50)
                    + " WHERE CodConexion = " + objSQLAyuda.TratarNumero(iCodConexion);
                }
                this.objBBDD.ExecuteNonQuery(sql);
                this.objBBDD.commitTransaction();
            }
            catch (Exception Exc)
            {
                if (this.objBBDD != null)
                    this.objBBDD.rollbackTransaction();
                if (Exc is ZalvovexBIRException)
                {
                    throw Exc;
                }
                else
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarConexion, Exc.Message);
                }
            }
        }

        /// <summary>
        /// Elimina una conexión de la tabla Net13Conexiones
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión</param>
        public void EliminarConexion(int iCodConexion)
        {
            string sql = "no ejecutado";
            try
            {
                // Eliminar la conexión
                sql = "DELETE FROM Net13Conexiones WHERE CodConexion = "
                    + objBBDD.SQL.TratarNumero(iCodConexion);
                // Reports that reference this code in Net13Informes are not touched;
                // GetInformesAsociadosAConexion finds them.
                objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene la información de la conexión en un DataRow
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión</param>
        public DataRow GetInfoConexion(int iCodConexion)
        {
            string sql = "no ejecutado";
            try
            {
                DataTable objTempo = new DataTable();
                sql = "SELECT * FROM Net13Conexiones WHERE CodConexion = " + objBBDD.SQL.TratarNumero(iCodConexion);
                objBBDD.CargarDataTable(objTempo, sql);
                if (objTempo.Rows.Count == 0)
                {
                    // This not-found error is caught by the general handler just below and comes
                    // out as the generic database error.
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13INoSeEncuentraConexion, "\r\nCod.Conexión:" + iCodConexion);
                }

                return objTempo.Rows[0];
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        #endregion

        #region Métodos de Plantilla.aspx y Plantillas.aspx
        /// <summary>
        /// Obtiene la lista de plantillas de usuario
        /// </summary>
        /// <returns>DataTable con las plantillas</returns>
        public DataTable GetListaPlantillasUsuario()
        {
            string sql = "no ejecutado";
            try
            {
                DataTable objDataTablePlantillas = new DataTable();

                sql = "SELECT * FROM Net13Plantillas WHERE TipoPlantilla="
                    + objBBDD.SQL.TratarCadena(Enumerados.ToString(Enumerados.TipoPlantilla.Usuario))
                    + " ORDER BY CodPlantilla";

                objBBDD.CargarDataTable(objDataTablePlantillas, sql);
                return objDataTablePlantillas;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene un valor booleano indicando si existe una plantilla con
        /// el nombre dado en el parámetro.
        /// </summary>
        /// <param name="sNombre">Nombre de la plantilla</param>
        /// <param name="eTipoPlantilla">El dominio de la plantilla</param>
        /// <returns>True si existe la plantilla, false en caso contrario</returns>
        public bool ExistePlantilla(string sNombre, Enumerados.TipoPlantilla eTipoPlantilla)
        {
            string sql = "No ejecutado";
            try
            {
                sql = "SELECT Count(*) FROM Net13Plantillas WHERE Nombre="
                        + objBBDD.SQL.TratarCadena(sNombre,255) + " AND TipoPlantilla=" + objBBDD.SQL.TratarCadena(Enumerados.ToString(eTipoPlantilla));
                int iNumeroPlantillas = objBBDD.ExecuteInt(sql);
                // Names are unique only within one TipoPlantilla, so the same name can exist under
                // a different type.
                if (iNumeroPlantillas > 0) return true; else return false;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene el código de una plantilla dada por su 
        /// nombre y su dominio
        /// </summary>
        /// <param name="sNombre">Nombre de la plantilla</param>
        /// <param name="eTipoPlantilla">El dominio de la plantilla</param>
        /// <returns>el código de la plantilla</returns>
        public int GetCodigoPlantilla(string sNombre, Enumerados.TipoPlantilla eTipoPlantilla)
        {
            string sql = "No ejecutado";
            try
            {
                sql = "SELECT CodPlantilla FROM Net13Plantillas WHERE Nombre=" + objBBDD.SQL.TratarCadena(sNombre,255) + " AND TipoPlantilla=" + objBBDD.SQL.TratarCadena(Enumerados.ToString(eTipoPlantilla));
                int iNumeroPlantillas = objBBDD.ExecuteInt(sql);
                // A code of 0 is taken as not found. The code is returned under the variable name
                // iNumeroPlantillas.
                if (iNumeroPlantillas == 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13ICapturarCodPlantilla);
                }
                return iNumeroPlantillas;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                // The not-found BIR error is also caught here and replaced by the generic error.
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene las propiedades de la plantilla dado su codigo y su tipo de plantilla
        /// </summary>
        /// <param name="iCodPlantilla">Código de la plantilla</param>
        /// <param name="eTipoPlantilla">El tipo de la plantilla</param>
        /// <returns>El Resultado de la consulta con todos los valores de la plantilla</returns>
        public DataTable GetPropiedadesPlantilla(int iCodPlantilla, Enumerados.TipoPlantilla eTipoPlantilla)
        {
            DataTable objDataTablePlantilla = new DataTable();
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT * FROM Net13Plantillas "
                    + " WHERE CodPlantilla=" + objBBDD.SQL.TratarNumero(iCodPlantilla)
                    + " AND TipoPlantilla=" + objBBDD.SQL.TratarCadena(Enumerados.ToString(eTipoPlantilla))
                    ;
                objBBDD.CargarDataTable(objDataTablePlantilla, sql);
                if (objDataTablePlantilla.Rows.Count == 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IPlantillaNoEncontrada,
                        ". Código de la plantilla:" + iCodPlantilla + "; Tipo:" + Enumerados.ToString(eTipoPlantilla));
                }
                return objDataTablePlantilla;
            }
            catch (ZalvovexBIRException Exc)
            { throw Exc;}
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Crear una nueva plantilla vacía
        /// </summary>
        /// <param name="eTipoPlantilla"></param>
        /// <param name="objDataRowPropiedades"></param>
        /// <returns></returns>
        public int CrearNuevaPlantilla(string sNombre, Enumerados.TipoPlantilla eTipoPlantilla, DataRow objDataRowPropiedades)
        {
            string sql = "No ejecutado SQL";
            try
            {
                Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
                // Template codes are numbered per TipoPlantilla, using MAX + 1.
                sql = "SELECT MAX(CodPlantilla) FROM Net13Plantillas WHERE TipoPlantilla="
                    + objSQLAyuda.TratarCadena(Enumerados.ToString(eTipoPlantilla));

                int iCodNuevaPlantilla = this.objBBDD.ExecuteInt(sql) + 1;
                // The row must supply every column read below. A missing column makes the DataRow
                // indexer throw an ArgumentException before anything is written.
                sql = "INSERT INTO Net13Plantillas(CodPlantilla,TipoPlantilla,Nombre,TipoPapel,Orientacion,MargenIzquierdo,MargenDerecho,"
                + "MargenSuperior,MargenInferior,MostrarCuerpo,LineasDivisionH,LineasDivisionV,TipoLetraEncabezados,ColorEncabezados,"
                + "ColorFondoEncabezados,TipoLetraDatos,ColorDatos,ColorFondoDatos,TipoLetraGroupHeader,ColorGroupHeader,ColorFondoGroupHeader) VALUES ("
                + objSQLAyuda.TratarNumeroNonQuery(iCodNuevaPlantilla) + ","
                + objSQLAyuda.TratarCadena(Enumerados.ToString(eTipoPlantilla), 30) + ","
                + objSQLAyuda.TratarCadena(sNombre,255) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["TipoPapel"]) + ","
                + objSQLAyuda.TratarCadena(objDataRowPropiedades["Orientacion"],20) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenIzquierdo"]) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenDerecho"]) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenSuperior"]) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenInferior"]) + ","
                + objSQLAyuda.TratarCadena(objDataRowPropiedades["MostrarCuerpo"],10) + ","
                + objSQLAyuda.TratarCadena(objDataRowPropiedades["LineasDivisionH"],10) + ","
                + objSQLAyuda.TratarCadena(objDataRowPropiedades["LineasDivisionV"],10) + ","
                + objSQLAyuda.TratarCadena(objDataRowPropiedades["TipoLetraEncabezados"],100) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorEncabezados"]) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorFondoEncabezados"]) + ","
                + objSQLAyuda.TratarCadena(objDataRowPropiedades["TipoLetraDatos"],100) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorDatos"]) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorFondoDatos"]) + ","
                + objSQLAyuda.TratarCadena(objDataRowPropiedades["TipoLetraGroupHeader"],100) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorGroupHeader"]) + ","
                + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorFondoGroupHeader"]) + ")";
                this.objBBDD.ExecuteNonQuery(sql);
                return iCodNuevaPlantilla;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                // Unlike the other methods, the original exception is rethrown here, after
                // logging.
                throw Exc;
            }
        }

        /// <summary>
        /// Actualiza las propiedades de una plantilla
        /// </summary>
        /// <param name="iCodPlantilla">Código de la plantilla</param>
        /// <param name="eTipoPlantilla">Tipo de la plantilla</param>
        /// <param name="objDataRowPropiedades"></param>
        public void ActualizarPlantilla(int iCodPlantilla, Enumerados.TipoPlantilla eTipoPlantilla, DataRow objDataRowPropiedades)
        {
            string sql = "No ejecutado";
            try
            {
                Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
                // 3.-	Actualiza los datos de la tabla NET13Plantillas asociadas a la tabla
                sql = "UPDATE Net13Plantillas SET TipoPapel=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["TipoPapel"])
                    + ",Orientacion=" + objSQLAyuda.TratarCadena(objDataRowPropiedades["Orientacion"],20)
                    + ",MargenIzquierdo=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenIzquierdo"])
                    + ",MargenDerecho=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenDerecho"])
                    + ",MargenSuperior=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenSuperior"])
                    + ",MargenInferior=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["MargenInferior"])
                    + ",MostrarCuerpo=" + objSQLAyuda.TratarCadena(objDataRowPropiedades["MostrarCuerpo"],10)
                    + ",LineasDivisionH=" + objSQLAyuda.TratarCadena(objDataRowPropiedades["LineasDivisionH"],10)
                    + ",LineasDivisionV=" + objSQLAyuda.TratarCadena(objDataRowPropiedades["LineasDivisionV"],10)
                    + ",TipoLetraEncabezados=" + objSQLAyuda.TratarCadena(objDataRowPropiedades["TipoLetraEncabezados"],100)
                    + ",ColorEncabezados=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorEncabezados"])
                    + ",ColorFondoEncabezados=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorFondoEncabezados"])
                    + ",TipoLetraDatos=" + objSQLAyuda.TratarCadena(objDataRowPropiedades["TipoLetraDatos"],100)
                    + ",ColorDatos=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorDatos"])
                    + ",ColorFondoDatos=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorFondoDatos"])
                    + ",TipoLetraGroupHeader=" + objSQLAyuda.TratarCadena(objDataRowPropiedades["TipoLetraGroupHeader"],100)
                    + ",ColorGroupHeader=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorGroupHeader"])
                    + ",ColorFondoGroupHeader=" + objSQLAyuda.TratarNumeroNonQuery(objDataRowPropiedades["ColorFondoGroupHeader"])
                    + " WHERE CodPlantilla=" + objSQLAyuda.TratarNumero(iCodPlantilla)
                    + " AND TipoPlantilla=" + objSQLAyuda.TratarCadena(Enumerados.ToString(eTipoPlantilla))
                    ;
                this.objBBDD.ExecuteNonQuery(sql);

            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Elimina una plantilla dado su codigo y su tipo de plantilla
        /// </summary>
        /// <param name="iCodPlantilla">Código de la plantilla</param>
        /// <param name="eTipoPlantilla">Tipo de la plantilla</param>
        public void EliminarPlantilla(int iCodPlantilla, Enumerados.TipoPlantilla eTipoPlantilla)
        {
            string sql = "No ejecutado";
            try
            {
                sql = "DELETE FROM Net13Plantillas WHERE CodPlantilla = " + this.objBBDD.SQL.TratarNumero(iCodPlantilla)
                    + " AND TipoPlantilla = " + this.objBBDD.SQL.TratarCadena(Enumerados.ToString(eTipoPlantilla));
                this.objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Elimina los graficos de una plantilla
        /// </summary>
        /// <param name="sIdFormulario"></param>
        public void EliminarGraficosPlantilla(string sIdFormulario)
        {
            try
            {
                // Deletes from NETGRAFICOS by form id. It does not touch Net13Plantillas.
                string sql = "DELETE  FROM   NETGRAFICOS WHERE " + objBBDD.SQL.TratarCadena("IDFORMULARIO", sIdFormulario);
                this.objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Comprueba que la plantilla predeterminada está en la base de datos,
        /// si no es asi la vuelve a insertar
        /// </summary>
        public void RevisarPlantillaPorDefecto()
        {
            string sql = "No ejecutada query";
            DataTable objDataTablePlantilla;
            try
            {
                sql = "SELECT * FROM Net13Plantillas WHERE CodPlantilla = " + this.objBBDD.SQL.TratarNumero(1) + " AND TipoPlantilla = "
                        + this.objBBDD.SQL.TratarCadena(Enumerados.ToString(Enumerados.TipoPlantilla.Usuario));
                objDataTablePlantilla = new DataTable();
                this.objBBDD.CargarDataTable(objDataTablePlantilla, sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }

            // The default template must be Usuario code 1 with the name "predeterminada" (compared
            // case-insensitively). If it is missing, or has another name, it is rewritten.
            if (objDataTablePlantilla.Rows.Count == 0
                || Convert.ToString(objDataTablePlantilla.Rows[0]["Nombre"]).ToUpper() != "PREDETERMINADA"
                || Convert.ToString(objDataTablePlantilla.Rows[0]["TipoPlantilla"]) != Enumerados.ToString(Enumerados.TipoPlantilla.Usuario))
            {
                try
                {
                    // The delete and the insert run in one transaction, so a failure never leaves
                    // the template half replaced.
                    this.objBBDD.beginTransaction();
                    // 3.-Reinsertar la plantilla por defecto
                    // 3.1.-Eliminar la plantilla si existe en el Net
                    sql = "DELETE FROM Net13Plantillas WHERE CodPlantilla = " + this.objBBDD.SQL.TratarNumero(1) + " AND TipoPlantilla = "
                        + this.objBBDD.SQL.TratarCadena(Enumerados.ToString(Enumerados.TipoPlantilla.Usuario));
                    this.objBBDD.ExecuteNonQuery(sql);

                    // 3.2.-Insertar la plantilla
                    DataRow objDataRowPlantillaPredeterminada = objDataTablePlantilla.NewRow();
                    this.RellenarPlantillaPorDefecto(ref objDataRowPlantillaPredeterminada);
                    this.objBBDD.InsertarDataRow("Net13Plantillas", objDataRowPlantillaPredeterminada);
                    this.objBBDD.commitTransaction();
                    // This exception is thrown on purpose after the commit, to tell the caller the
                    // default template was restored. It is a signal, not a failure.
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IPlantillaPredeterminadaModificada);
                }
                catch (ZalvovexBIRException Exc)
                {
                    // Only real BIR errors roll back. The signal above has already been committed,
                    // so nothing is rolled back for it.
                    if (Exc.GetCodigo() != (int)ErroresBIR.Net13IPlantillaPredeterminadaModificada)
                    {
                        this.objBBDD.rollbackTransaction();
                    }
                    throw Exc;
                }
                catch (Exception Exc)
                {
                    Log.LogException(Exc);
                    this.objBBDD.rollbackTransaction();
                    throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
                }
            }
        }
        
        /// <summary>
        /// Rellena el DataRow objDataRowPredeterminada con las propiedades de la
        /// plantilla predeterminada. Solo se debe usar en casos especiales.
        /// </summary>
        /// <param name="objDataRowPredeterminada">El DataRow se devuelve relleno. Debe tener todas las columnas de la tabla Net13Plantillas</param>
        public void RellenarPlantillaPorDefecto(ref DataRow objDataRowPredeterminada)
        {
            PropiedadesInforme objPropiedades=new PropiedadesInforme();
            objPropiedades.RellenarDataRowConPropiedades(ref objDataRowPredeterminada);
            // Fixed code 1 and the name "predeterminada" are exactly what
            // RevisarPlantillaPorDefecto checks for.
            objDataRowPredeterminada["CodPlantilla"] = 1;
            objDataRowPredeterminada["Nombre"] = "predeterminada";
            objDataRowPredeterminada["TipoPlantilla"] = GeneradorInformes.LogicaNegocio.Enumerados.ToString(Enumerados.TipoPlantilla.Usuario);
        }

        /// <summary>
        /// Obtiene un DataRow vacío de la tabla Net13Plantillas donde se pueden insertar nuevas filas de forma segura.
        /// </summary>
        /// <returns>Un DataRow vacío</returns>
        public DataRow GetDataRowPlantillaVacia()
        {
            try
            {
                // WHERE 1=2 returns no rows but loads the full column schema, so NewRow gets every
                // column.
                string sql = "SELECT * FROM Net13Plantillas WHERE 1=2";
                DataTable objDataTablePlantilla = new DataTable();
                this.objBBDD.CargarDataTable(objDataTablePlantilla, sql);
                return objDataTablePlantilla.NewRow();
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new ZalvovexBIRException((int)ErroresBIR.Net13IPlantillaNoEncontrada);
            }
        }
        #endregion

        #region Metodos Informes.aspx
        #region Métodos de Cambiar de plantilla
        /// <summary>
        /// Cambia la plantilla de todos los informe que tengan la plantilla 
        /// con el código y tipo de plantilla especificados
        /// </summary>
        /// <param name="iCodPlantillaAntigua">Código de la plantilla antigua</param>
        /// <param name="eTipoPlantillaAntigua">Tipo de la plantilla antigua</param>
        /// <param name="iCodPlantillaNueva">Código de la plantilla nueva</param>
        /// <param name="eTipoPlantillaNueva">Tipo de la plantilla nueva</param>
        public void CambiarPlantillaDeInformes(int iCodPlantillaAntigua, Enumerados.TipoPlantilla eTipoPlantillaAntigua,
                                                int iCodPlantillaNueva, Enumerados.TipoPlantilla eTipoPlantillaNueva)
        {
            string sql = "No ejecutado";
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                // Re-points every report that uses the old template. It does not check that the
                // new template exists.
                sql = "UPDATE Net13Informes SET CodPlantilla = " + objSQLAyuda.TratarNumeroNonQuery(iCodPlantillaNueva) + ",TipoPlantilla = " + objSQLAyuda.TratarCadena(Enumerados.ToString(eTipoPlantillaNueva))
                        + " WHERE CodPlantilla = " + this.objBBDD.SQL.TratarNumero(iCodPlantillaAntigua)
                        + " AND TipoPlantilla = " + this.objBBDD.SQL.TratarCadena(Enumerados.ToString(eTipoPlantillaAntigua));
                this.objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        #endregion

        #region Métodos de GestionInformes.aspx
        /// <summary>
        /// Obtener un informe según su código.
        /// </summary>
        /// <param name="iCodigo">Código del informe</param>
        /// ///<param name="eDominioInformeBIR">Dominio del informe</param>
        /// <returns>DataRow con el resultado.</returns>
        public DataRow GetInforme(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "No ejecutado";
            try
            {
                sql = "SELECT * FROM Net13Informes WHERE " + this.objBBDD.SQL.TratarNumero("CodInforme", iCodigo) + " AND " + this.objBBDD.SQL.TratarCadena("DominioInforme", eDominioInformeBIR.ToString());
                DataTable objTempo = new DataTable();
                this.objBBDD.CargarDataTable(objTempo, sql);
                // The not-found error thrown here is swallowed by the general catch below and
                // comes out as the generic error.
                if (objTempo.Rows.Count == 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13INoExisteInforme, "\r\nCod:" + iCodigo + " ;Dominio: " + eDominioInformeBIR.ToString());
                }

                return objTempo.Rows[0];
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        public DataTable GetInformes(string sQueryInf)
        {
            string sql = string.Empty;
            try
            {
                // The caller has to pass the query already uppercased and stripped of spaces, to
                // match UPPER(REPLACE(query,' ','')). Only reports whose node sits directly under
                // parent code 1 are matched, in any domain.
                sql = "SELECT Nombre FROM Net13Informes  INNER JOIN net13arbolinformes " +
                          " ON net13informes.codinforme = net13arbolinformes.codinforme " +
                          "WHERE  UPPER(REPLACE(query,' ','')) = " + this.objBBDD.SQL.TratarCadena(sQueryInf) +
                          " AND " + this.objBBDD.SQL.TratarNumero("codigopadre",1);
                
                DataTable objTempo = new DataTable();
                this.objBBDD.CargarDataTable(objTempo, sql);

                return objTempo;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene todos los informes desde la tabla Net13Informes
        /// </summary>
        /// <returns>El datatable con el resultad</returns>
        public DataTable GetInformes()
        {
            DataTable objDataTableInforme = new DataTable();
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT * FROM Net13Informes";
                this.objBBDD.CargarDataTable(objDataTableInforme, sql);
                return objDataTableInforme;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtener todos los informes de la base de datos asociados a una conexión
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión</param>
        /// <returns>el resultado</returns>
        public DataTable GetInformesAsociadosAConexion(int iCodConexion)
        {
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT * FROM Net13Informes WHERE CodConexion = " + this.objBBDD.SQL.TratarNumero(iCodConexion);
                DataTable objDataTableInformes = new DataTable();
                this.objBBDD.CargarDataTable(objDataTableInformes, sql);
                return objDataTableInformes;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene el código nuevo que se puede guardar en la tabla Net13Informes Dado el dominio del Informe
        /// </summary>
        /// <param name="eDominioInformeBIR">El dominio del informe</param>
        /// <returns>El código nuevo</returns>
        public int GetCodigoNuevoInforme(VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT MAX(CodInforme) FROM Net13Informes WHERE " + this.objBBDD.SQL.TratarCadena("DominioInforme", eDominioInformeBIR.ToString());
                // Report codes are numbered per domain, using MAX + 1, and nothing is reserved.
                // Two saves that run at once can get the same code.
                int iCodigo = this.objBBDD.ExecuteInt(sql) + 1;
                return iCodigo;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene el código máximo de la tabla Net13ArbolInformes dado el dominio del Informe
        /// </summary>
        /// <param name="eDominioInformeBIR">El dominio del informe</param>
        /// <returns>El código máximo</returns>
        public int GetCodigoArbolInforme(VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT MAX(Codigo) FROM Net13ArbolInformes WHERE " + this.objBBDD.SQL.TratarCadena("Dominio", eDominioInformeBIR.ToString());
                // Returns the current maximum, not the next free code.
                int iCodigo = this.objBBDD.ExecuteInt(sql);
                return iCodigo;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtiene la fecha de un informe en formato DateTime
        /// </summary>
        /// <param name="iCodInforme"></param>
        /// <param name="eDominioInformeBIR"></param>
        /// <returns></returns>
        public DateTime GetFechaInforme(int iCodInforme, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";
            try
            {
                // The date is FechaCreacion and the filter uses the DominioInforme column, like the
                // other report queries.
                sql = "SELECT FechaCreacion FROM Net13Informes WHERE " + this.objBBDD.SQL.TratarNumero("CodInforme", iCodInforme) + " AND " + this.objBBDD.SQL.TratarCadena("DominioInforme", eDominioInformeBIR.ToString());
                DataTable objTempo = new DataTable();
                this.objBBDD.CargarDataTable(objTempo, sql);
                if (objTempo.Rows.Count == 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13ICapturarFechaInforme, "\r\nCódigo:" + iCodInforme + ";Dominio:" + eDominioInformeBIR.ToString());
                }

                return Convert.ToDateTime(objTempo.Rows[0]["FechaCreacion"]);
            }
            catch (ZalvovexException Exc)
            {
                throw Exc;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// guardar la información de un informe en la base de datos
        /// </summary>
        /// <param name="iCodigo">código del informe</param>
        /// <param name="eDominioInformeBIR">dominio del informe</param>
        /// <param name="iCodPlantilla">código de la plantilla asociada</param>
        /// <param name="eTipoPlantilla">tipo de plantilla asociada</param>
        /// <param name="iCodConexion">código de la conexión asociada</param>
        /// <param name="sNombre">nombre del informe</param>
        /// <param name="bPermitirPropiedades">si el informe permite propiedades</param>
        /// <param name="eVisualizacion">la visualización del informe</param>
        /// <param name="abLayoutGrid">layout del grid en array de bytes</param>
        /// <param name="abLayoutRpxProfesional">layout del reportProfesional en array de bytes</param>
        /// <param name="sQuery">query del informe</param>
        /// <param name="sNombreFuncion">nombre de la función asociada al informe</param>
        /// <param name="objArrayListParametrosFuncion">parámetros de la funcion asociada al informe</param>
        /// <param name="objDateTimeCreacion">fecha de creación</param>
        /// <param name="bPermitirFiltros">El informe permite modificar filtros</param>
        public void GuardarInforme(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR, int iCodPlantilla, Enumerados.TipoPlantilla eTipoPlantilla,
                                    int iCodConexion, string sNombre, bool bPermitirPropiedades, Enumerados.Visualizacion eVisualizacion, byte[] abLayoutGrid, byte[] abLayoutRpxProfesional,
                                    string sQuery, string sNombreFuncion, ArrayList objArrayListParametrosFuncion, DateTime objDateTimeCreacion, bool bPermitirFiltros)
        {
            // The default column list includes CodConexion. When the code is -1, the list is
            // replaced by one without it, so the column keeps its default.
            string sql = "INSERT INTO Net13Informes(CodInforme,DominioInforme,CodPlantilla,TipoPlantilla,CodConexion,Nombre,"
                        + "PermitirPropiedades,Visualizacion,Query,NombreFuncion,ParametrosFuncion,FechaCreacion,ModificarFiltros) VALUES (";
            
            if (iCodConexion == -1)
            {
                sql = "INSERT INTO Net13Informes(CodInforme,DominioInforme,CodPlantilla,TipoPlantilla,Nombre,"
                        + "PermitirPropiedades,Visualizacion,Query,NombreFuncion,ParametrosFuncion,FechaCreacion,ModificarFiltros) VALUES (";   
            }
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                // Only checks that the connection is open. Despite the message text, it does not
                // check for an open transaction.
                if (this.objBBDD.GetEstadoConexion() != ConnectionState.Open)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nTransacción no abierta");
                }
                if (iCodigo <= 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nCódigo de informe no válido");
                }
                if (iCodPlantilla <= 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nCódigo de plantilla no válido");
                }
                // Valid codes are above 0; -1 marks a static query with no connection. Zero, and
                // anything below -1, are rejected.
                if ((iCodConexion < -1) || (iCodConexion == 0)) //-1 es query estatica
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nCódigo de conexión no válido");
                }
                if (sNombre == null || sNombre.Equals(""))
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nNombre del informe no válido");
                }
                if (General.EsFechaNula(objDateTimeCreacion))
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nFecha de creación del informe no válida");
                }
                // The values must follow the column order of the chosen INSERT; the CodConexion
                // value is added only when that column is listed.
                sql += objSQLAyuda.TratarNumeroNonQuery(iCodigo) + "," +
                    objSQLAyuda.TratarCadena(eDominioInformeBIR.ToString()) + "," +
                    objSQLAyuda.TratarNumeroNonQuery(iCodPlantilla) + "," +
                    objSQLAyuda.TratarCadena(Enumerados.ToString(eTipoPlantilla))+",";
                
                if (iCodConexion != -1)
                {
                    sql += objSQLAyuda.TratarNumeroNonQuery(iCodConexion) + ",";
                }
                sql+=objSQLAyuda.TratarCadena(sNombre,255) + "," +
                    objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.ToBooleano(bPermitirPropiedades))) + "," +
                    objSQLAyuda.TratarCadena(Enumerados.ToString(eVisualizacion)) + ",";
                if (sQuery == null)
                {
                    sql += "NULL,";
                }
                else
                {
                    // The query text goes through TratarCadenaInsercionQuery, not TratarCadena,
                    // and is not truncated.
                    sql += objSQLAyuda.TratarCadenaInsercionQuery(sQuery) + ",";
                }
                if (sNombreFuncion == null)
                {
                    sql += "NULL,";
                }
                else
                {
                    sql += objSQLAyuda.TratarCadena(sNombreFuncion,255) + ",";
                }
                if (objArrayListParametrosFuncion == null)
                {
                    sql += "NULL,";
                }
                else
                {
                    //Incluir un fichero de este tipo:PARAMETRO1;PARAMETRO2;PARAMETRO3;
                    string sCadena = "";
                    // Parameters are joined with a trailing ';', for example [A, B] gives "A;B;".
                    // An empty list gives "", which is not NULL.
                    for (int i = 0; i < objArrayListParametrosFuncion.Count; i++)
                    {
                        sCadena += Convert.ToString(objArrayListParametrosFuncion[i]) + ";";
                    }
                    sql += objSQLAyuda.TratarCadena(sCadena) + ",";
                }
                sql += objSQLAyuda.TratarFecha(objDateTimeCreacion) + ",";
                if(bPermitirFiltros)
                {
                  // ModificarFiltros is written as a bare 'S' or 'N' literal; ModificarFiltro
                  // reads it back as 'S'.
                  sql += "'S')";
                } 
                else
                {
                  sql+="'N')";
                }
                this.objBBDD.ExecuteNonQuery(sql);
                // Layouts are written with a second statement after the INSERT. They are only
                // atomic together if the caller has a transaction open on this BBDD.
                this.GuardarLayoutsInforme(iCodigo, eDominioInformeBIR, abLayoutGrid, abLayoutRpxProfesional);
            }
            catch (ZalvovexBIRException Exc)
            {
                Log.LogException(Exc, "SQL construido: ", sql);
                throw Exc;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL construido: ", sql);
                throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme);
            }
        }

        /// <summary>
        /// Guardar la información de un informe como 
        /// </summary>
        /// <param name="iCodigo">Código del informe que se quiere guardar como</param>
        /// <param name="sNombre">Nuevo nombre que le quiere poner</param>
        /// <param name="eDominioInformeBIR">Dominio del informe a guardar</param>
        /// <param name="objDateTimeCreacion">Fecha de creacion</param>
        public void GuardarInformeComo(int iCodigo, string sNombre, 
                    VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR,
                    DateTime objDateTimeCreacion)
        {
            string sql = "";
            try
            {
                if (this.objBBDD.GetEstadoConexion() != ConnectionState.Open)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nTransacción no abierta");
                }
                if (iCodigo <= 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nCódigo de informe no válido");
                }
                if (sNombre == null || sNombre.Equals(""))
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nNombre del informe no válido");
                }
                if (General.EsFechaNula(objDateTimeCreacion))
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nFecha de creación del informe no válida");
                }

                //Inicializar los objetos de ayuda
                Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
                // The copy always goes into the Otros domain, with the next Otros code, whatever
                // the source domain.
                int iCodigoInforme = GetCodigoNuevoInforme(VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Otros);
                string sTipoInforme=VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR.Otros.ToString();
                //Inicializar la información de la SQL INSERT
                //los datos de conexion y de plantilla ya de insertaran directamente obtenidos de la
                //_tabla origen

                //Construir SQL
                sql = "INSERT INTO Net13Informes(CodInforme,DominioInforme,CodPlantilla,TipoPlantilla,CodConexion,Nombre,"
                    + "PermitirPropiedades,Visualizacion,LayoutGrid,LayoutRpxProfesional,Query,NombreFuncion,ParametrosFuncion,FechaCreacion,ModificarFiltros) "
                    + "select "
                    + objSQLAyuda.TratarNumero(iCodigoInforme)+ ","
                    +objSQLAyuda.TratarCadena(sTipoInforme)+ ","
                    +"CodPlantilla,TipoPlantilla,CodConexion,"
                    +objSQLAyuda.TratarCadena(sNombre)+ ","
                    +"PermitirPropiedades,Visualizacion,"
                    +"LayoutGrid,LayoutRpxProfesional,Query,NombreFuncion,ParametrosFuncion," +
                    objSQLAyuda.TratarFecha(objDateTimeCreacion) + ",ModificarFiltros" +
                    " from Net13Informes"
                    + " where CodInforme = " + objSQLAyuda.TratarNumero(iCodigo) + " and DominioInforme = " + objSQLAyuda.TratarCadena(eDominioInformeBIR.ToString());
                //Guardar informe con sus características
                this.objBBDD.ExecuteNonQuery(sql);
            }
            catch (ZalvovexBIRException Exc)
            {
                Log.LogException(Exc, "SQL construido: ", sql);
                throw Exc;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL construido: ", sql);
                throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme);
            }
        }

        /// <summary>
        /// Guarda en la tabla Net13Informes los datos
        /// de visualización de los datos
        /// </summary>
        /// <param name="iCodInforme"></param>
        /// <param name="eDominioInformeBIR"></param>
        /// <param name="abLayoutGrid"></param>
        /// <param name="abLayoutRpxProfesional"></param>
        private void GuardarLayoutsInforme(int iCodInforme, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR,
                                            byte[] abLayoutGrid, byte[] abLayoutRpxProfesional)
        {
            try
            {
                // The adapter needs a command builder, so the SELECT must return the table's key
                // columns for Update to produce a valid UPDATE.
                string sql = "SELECT * FROM Net13Informes WHERE " 
                            + " CodInforme = " + iCodInforme + " AND DominioInforme = " + this.objBBDD.SQL.TratarCadena(eDominioInformeBIR.ToString());
                Zalvovex.BasesDatos.Adaptador objAdaptador = new Zalvovex.BasesDatos.Adaptador(sql, this.objBBDD);
                DataTable objDataTableInforme = new DataTable();
                objAdaptador.CommandBuilder();
                objAdaptador.CargarDataTable(objDataTableInforme);
                // No matching row is only logged, not raised, so the save calling this still
                // succeeds with no layouts.
                if (objDataTableInforme.Rows.Count > 0)
                {
                    DataRow objDataRowInforme=objDataTableInforme.Rows[0];
                    //Guardar el layout del grid
                    if (abLayoutGrid == null)
                    {
                        // Null clears the stored layout rather than keeping the old one.
                        objDataRowInforme["LayoutGrid"] = DBNull.Value;
                    }
                    else
                    {
                        objDataRowInforme["LayoutGrid"] = abLayoutGrid;
                    }
                    //Guardar el layout del reportProfesional
                    if (abLayoutRpxProfesional == null)
                    {
                        objDataRowInforme["LayoutRpxProfesional"] = DBNull.Value;
                    }
                    else
                    {
                        objDataRowInforme["LayoutRpxProfesional"] = abLayoutRpxProfesional;
                    }
                    //actualizar
                    objAdaptador.Update(objDataTableInforme);
                }
                else
                {
                    Log.LogFormateado("Se intentaron guardar layouts en un informe inexistente");
                }
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc);
                throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarLayout, "\r\nInforme: " + iCodInforme + " " + eDominioInformeBIR.ToString());
            }
        }

        /// <summary>
        /// Actualiza la información de un informe en la base de datos
        /// </summary>
        /// <param name="iCodigo">código del informe</param>
        /// <param name="eDominioInformeBIR">dominio del informe</param>
        /// <param name="iCodPlantilla">código de plantilla a la que esta asociado el informe</param>
        /// <param name="eTipoPlantilla">valor del enumerado de plantilla o cadenavacia si es una plantilla de usuario</param>
        /// <param name="iCodConexion">código de la conexión a base de datos asociado al informe</param>
        /// <param name="sNombre">nombre del informe</param>
        /// <param name="bPermitirPropiedades">Si el usuario puede cambiar las propiedades del informe o no</param>
        /// <param name="eVisualizacion">modo de visualización del informe</param>
        /// <param name="abLayoutGrid">Array de bytes conteniendo los valores del Grid</param>
        /// <param name="abLayoutRpxProfesional">Array de bytes con el layout del reportProfesional</param>
        /// <param name="sQuery">Query del informe si existe</param>
        /// <param name="sNombreFuncion">Nombre de la funcion que inicializa el informe si existe o vacio</param>
        /// <param name="objArrayListParametrosFuncion">parámetros de ejecución de la función</param>
        /// <param name="objDateTimeCreacion">Fecha de creación del informe</param>
        /// <param name="bModificarFiltros">El usuario puede cambiar los filtros del informe o no</param>
        public void UpdateInforme(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR, int iCodPlantilla, Enumerados.TipoPlantilla eTipoPlantilla,
                                    int iCodConexion, string sNombre, bool bPermitirPropiedades, Enumerados.Visualizacion eVisualizacion,
                                    byte[] abLayoutGrid, byte[] abLayoutRpxProfesional, string sQuery, string sNombreFuncion, ArrayList objArrayListParametrosFuncion,
                                    DateTime objDateTimeCreacion, bool bModificarFiltros)
        {
            string sql = "UPDATE Net13Informes SET ";
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                if (this.objBBDD.GetEstadoConexion() != ConnectionState.Open)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nTransacción no abierta");
                }
                if (iCodigo <= 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nCódigo de informe no válido");
                }
                if (iCodPlantilla <= 0)
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nCódigo de plantilla no válido");
                }
                // Unlike GuardarInforme, 0 passes this check. Only values below -1 are rejected.
                if (iCodConexion < -1) //-1 es query estatica
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nCódigo de conexión no válido");
                }
                if (sNombre == null || sNombre.Equals(""))
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nNombre del informe no válido");
                }
                if (General.EsFechaNula(objDateTimeCreacion))
                {
                    throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme, "\r\nFecha de creación del informe no válida");
                }
                sql += "CodPlantilla = " + objSQLAyuda.TratarNumeroNonQuery(iCodPlantilla) + ",TipoPlantilla = "
                    + objSQLAyuda.TratarCadena(Enumerados.ToString(eTipoPlantilla)) + ",";
                // Here -1 means leave CodConexion unchanged. It does not clear the column.
                if (iCodConexion != -1) //puesto a -1 se queda igual
                {
                    sql += "CodConexion = " + objSQLAyuda.TratarNumeroNonQuery(iCodConexion) + ",";
                }
                sql += "Nombre = " + objSQLAyuda.TratarCadena(sNombre,255) + ",PermitirPropiedades = "
                    + objSQLAyuda.TratarCadena(GEnumerados.ToString(GEnumerados.ToBooleano(bPermitirPropiedades)))
                    + ",Visualizacion = " + objSQLAyuda.TratarCadena(Enumerados.ToString(eVisualizacion)) + ",ModificarFiltros = " + objSQLAyuda.TratarCadena(bModificarFiltros ? "S" : "N") + ",";
                // Null clears the column. An empty string stores an empty value.
                if (sQuery == null)
                {
                    sql += "Query = NULL,";
                }
                else
                {
                    sql += "Query = " + objSQLAyuda.TratarCadenaInsercionQuery(sQuery) + ",";
                }
                if (sNombreFuncion == null)
                {
                    sql += "NombreFuncion = NULL,";
                }
                else
                {
                    sql += "NombreFuncion = " + objSQLAyuda.TratarCadena(sNombreFuncion,255) + ",";
                }
                if (objArrayListParametrosFuncion == null)
                {
                    sql += "ParametrosFuncion = NULL";
                }
                else
                {
                    sql += "ParametrosFuncion = ";
                    //Incluir un fichero de este tipo:PARAMETRO1;PARAMETRO2;PARAMETRO3;
                    string sCadena = "";
                    for (int i = 0; i < objArrayListParametrosFuncion.Count; i++)
                    {
                        sCadena += Convert.ToString(objArrayListParametrosFuncion[i]) + ";";
                    }
                    sql += objSQLAyuda.TratarCadena(sCadena);

                }

                sql += " WHERE " + objSQLAyuda.TratarNumero("CodInforme",iCodigo) + " AND " + objSQLAyuda.TratarCadena("DominioInforme",eDominioInformeBIR.ToString());
                this.objBBDD.ExecuteNonQuery(sql);

                // The layouts are replaced on every update; passing null erases them.
                this.GuardarLayoutsInforme(iCodigo, eDominioInformeBIR, abLayoutGrid, abLayoutRpxProfesional);
            }
            catch (ZalvovexBIRException Exc)
            {
                Log.LogException(Exc, "SQL construido: ", sql);
                throw Exc;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL construido: ", sql);
                throw new ZalvovexBIRException((int)ErroresBIR.Net13IGuardarInforme);
            }
        }

        /// <summary>
        /// Cambia el nombre de un informe
        /// </summary>
        /// <param name="iCodInforme"></param>
        /// <param name="sNuevoNombre"></param>
        public void RenombrarInforme(int iCodInforme, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR, string sNuevoNombre)
        {
            string sql = "no ejecutado";
            try
            {
                sql = "UPDATE Net13Informes SET Nombre = " + this.objBBDD.SQL.TratarCadena(sNuevoNombre, 255)
                        + " WHERE" + this.objBBDD.SQL.TratarNumero("CodInforme", iCodInforme)
                        + " AND " + this.objBBDD.SQL.TratarCadena("DominioInforme",eDominioInformeBIR.ToString());
                this.objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Borrar un informe según su codigo.
        /// </summary>
        /// <param name="iCodigo">Código del informe a borrar</param>
        public void EliminarInforme(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";
            try
            {
                sql = "DELETE FROM Net13Informes WHERE " + this.objBBDD.SQL.TratarNumero("CodInforme", iCodigo) 
                    + " AND " + this.objBBDD.SQL.TratarCadena("DominioInforme", eDominioInformeBIR.ToString());
                // Only the Net13Informes row is deleted. The tree node that points to it is left
                // in place.
                this.objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// A partir del código de un informe, obtiene el Código de la plantilla asociado
        /// De la tabla Net13Informes
        /// </summary>
        /// <returns>El código de la plantilla</returns>
        public int GetCodigoPlantillaInforme(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT CodPlantilla FROM Net13Informes WHERE " + this.objBBDD.SQL.TratarNumero("CodInforme", iCodigo) + " AND " + this.objBBDD.SQL.TratarCadena("DominioInforme", eDominioInformeBIR.ToString());
                // A missing report comes back as whatever ExecuteInt returns for an empty result,
                // not as an error.
                return this.objBBDD.ExecuteInt(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// A partir del código de un informe, obtiene el Tipo de plantilla asociado
        /// De la tabla Net13Informes
        /// </summary>
        /// <returns>El tipo de la plantilla</returns>
        public Enumerados.TipoPlantilla GetTipoPlantillaInforme(int iCodigo, VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR eDominioInformeBIR)
        {
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT TipoPlantilla FROM Net13Informes WHERE " + this.objBBDD.SQL.TratarNumero("CodInforme", iCodigo) + " AND " + this.objBBDD.SQL.TratarCadena("DominioInforme", eDominioInformeBIR.ToString());
                string sTipoPlantilla = this.objBBDD.ExecuteString(sql);
                return Enumerados.ToTipoPlantilla(sTipoPlantilla);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtener todos los informes de la BBDD que están asociados a una plantilla
        /// </summary>
        /// <param name="iCodPlantilla">Código de la plantilla</param>
        /// <param name="eTipoPlantilla">El tipo de la plantilla</param>
        /// <returns>Los Informes que tienen la plantilla</returns>
        public DataTable GetInformesAsociadosConPlantilla(int iCodPlantilla, GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla eTipoPlantilla)
        {
            string sql = "no ejecutado";
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            try
            {
                DataTable objDataTableInformes = new DataTable();
                sql = "SELECT * FROM Net13Informes WHERE " + objSQLAyuda.TratarNumero("CodPlantilla", iCodPlantilla)
                        + " AND " + objSQLAyuda.TratarCadena("TipoPlantilla", eTipoPlantilla.ToString());
                this.objBBDD.CargarDataTable(objDataTableInformes, sql);
                return objDataTableInformes;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtener el campo ModificarFiltro de la tabla Net13Informes
        /// </summary>
        /// <param name="iCodInforme"></param>
        /// <returns></returns>
        public bool ModificarFiltro(int iCodInforme)
        {
            string sql = "no ejecutado";
            Zalvovex.BasesDatos.SQL objSQLAyuda = this.objBBDD.SQL;
            // Only looks at the Otros domain. "WHERE" and "AND" have no spaces around them, so the
            // clause relies on the helper adding spaces.
            sql = "SELECT COUNT(*) FROM NET13Informes WHERE"
                + objSQLAyuda.TratarNumero("CODINFORME", iCodInforme)
                + "AND" + objSQLAyuda.TratarCadena("DOMINIOINFORME", "Otros")
                + "AND" + objSQLAyuda.TratarCadena("MODIFICARFILTROS", "S");
            // There is no try or catch here, so database errors reach the caller unwrapped.
            if (objBBDD.ExecuteInt64(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Métodos de Culturas Aspx

        /// <summary>
        /// Obtener la lista de las culturas
        /// </summary>
        /// <returns>DataTable con el resultado</returns>
        public DataTable GetCulturas()
        {
            string sql = "no ejecutado";
            try
            {
                sql = "SELECT * FROM Net13Culturas ORDER BY CodCultura";
                DataTable objDataTableCultura = new DataTable();
                this.objBBDD.CargarDataTable(objDataTableCultura, sql);
                return objDataTableCultura;
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        /// <summary>
        /// Obtener la localización activa
        /// </summary>
        /// <returns>Código de la localización activa</returns>
        public int GetCodCulturaActiva()
        {
            string sql = "no ejecutado";
            try
            {
                // A tab separates the table name from WHERE; the SQL treats it as whitespace.
                sql = "SELECT CodCultura FROM Net13Culturas"
                        + "\tWHERE Activa=" + objBBDD.SQL.TratarCadena(GEnumerados.ToString(GEnumerados.Booleano.True));
                // Assumes exactly one culture is marked active.
                return objBBDD.ExecuteInt(sql);
            }
            catch (Exception Exc)
            {
                Log.LogException(Exc, "SQL: " + sql);
                throw new BrariTorException((int)ErroresGenerador.IDNet13BasesDatos);
            }
        }

        #endregion
        #endregion
        #endregion

    }
}
