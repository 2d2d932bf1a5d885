/*
 * Creates, alters and fills the Net13Informes table, which holds report definitions keyed by the
 * pair (CodInforme, DominioInforme), and maintains the rows of the Orathor domain in it. Every
 * method is static and works only through the BBDD passed in: SQL text is built with the
 * objBBDD.SQL helpers and sent with ExecuteNonQuery or ExecuteInt64, and every catch block logs
 * through Log.LogException and then rethrows. Construir builds the table, and Construir1,
 * Construir2 and ActualizarColumnaQuery alter it afterwards, so they depend on it already
 * existing. RellenarPorDefecto and GenerarInformesNuevos seed fixed report rows, and
 * CrearNuevoInformeOrathor adds one report at the next free Orathor code and returns that code.
 * CorregirInformesExistentes renumbers existing Orathor rows to the codes the seeding uses,
 * matching them by NombreFuncion, and then deletes every Orathor row it could not match.
 */
using System;
using System.Windows.Forms;

using BrariTor;
using Zalvovex.BasesDatos;

using VelvoRia.Data;


namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Clase para codificar la consulta o función asociada
    /// </summary>
    public class Net13Informes
    {

        /// <summary>
        /// Crear la tabla Net13Informes
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            // Declared outside the try block so the catch can write the statement text that was
            // being built or run into the log.
            string sQuery = "";

            // Only engines reported by IsAccess or by one of the three Oracle checks get a CREATE
            // statement; the SQL Server branch and the final else leave sQuery at its starting
            // value.
            try
            {
                // Access form of the table: CodPlantilla and TipoPlantilla may be null here,
                // layouts are OLEOBJECT columns and Query and ParametrosFuncion are MEMO text, so
                // they have no fixed length limit.
                if (objBBDD.IsAccess())
                {
                    // The composite primary key lets the same CodInforme exist once per
                    // DominioInforme. Both foreign keys name other tables, so Net13Conexiones and
                    // Net13Plantillas must already exist with those key columns before this
                    // statement runs. The \t characters inside the literals are tabs and only act
                    // as whitespace between column name and type.
                    sQuery = "CREATE TABLE Net13Informes (" +
                    "CodInforme\tINTEGER, " +
                    "DominioInforme\tVARCHAR(50), " +
                    "CodPlantilla INTEGER, " +
                    "TipoPlantilla VARCHAR(30), " +
                    "CodPlantillaPredefinido INTEGER, " +
                    "CodConexion INTEGER NOT NULL, " +
                    "Nombre\tVARCHAR(255) NOT NULL, " +
                    "PermitirPropiedades VARCHAR(10) NOT NULL, " +
                    "Visualizacion VARCHAR(50) NOT NULL, " +
                    "LayoutGrid\tOLEOBJECT, " +
                    "LayoutRpxProfesional OLEOBJECT, " +
                    "LayoutGridPredefinido OLEOBJECT, " +
                    "LayoutRpxPredefinido OLEOBJECT, " +
                    "Query MEMO, " +
                    "NombreFuncion VARCHAR(255), " +
                    "ParametrosFuncion MEMO, " +
                    "FechaCreacion DATETIME, " +
                    "CONSTRAINT PKInformes " +
                    "PRIMARY KEY (CodInforme, DominioInforme), " +
                    "CONSTRAINT FK_Informes_CodConexion " +
                    "FOREIGN KEY (CodConexion) " +
                    "REFERENCES Net13Conexiones(CodConexion), " +
                    "CONSTRAINT FK_Informes_Plantillas " +
                    "FOREIGN KEY (CodPlantilla,TipoPlantilla) " +
                    "REFERENCES Net13Plantillas(CodPlantilla,TipoPlantilla) " +
                    ")";
                }
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    // Oracle form of the same table. Unlike the Access form, CodPlantilla and
                    // TipoPlantilla are NOT NULL, so every row must reference a template. Query
                    // and ParametrosFuncion are VARCHAR2(1000), which limits them to 1000
                    // characters until ActualizarColumnaQuery widens Query to 4000. NUMBER(4)
                    // bounds CodInforme, CodPlantilla and CodConexion to at most four digits.
                    sQuery = "CREATE TABLE Net13Informes (" +
                    "CodInforme\tNUMBER(4), " +
                    "DominioInforme\tVARCHAR2(50), " +
                    "CodPlantilla NUMBER(4) NOT NULL, " +
                    "TipoPlantilla VARCHAR2(30) NOT NULL, " +
                    "CodPlantillaPredefinido NUMBER(4), " +
                    "CodConexion NUMBER(4) NOT NULL, " +
                    "Nombre\tVARCHAR2(255) NOT NULL, " +
                    "PermitirPropiedades VARCHAR2(10) NOT NULL, " +
                    "Visualizacion VARCHAR2(50)\tNOT NULL, " +
                    "LayoutGrid\tBLOB, " +
                    "LayoutRpxProfesional BLOB, " +
                    "LayoutGridPredefinido BLOB, " +
                    "LayoutRpxPredefinido BLOB, " +
                    "Query VARCHAR2(1000), " +
                    "NombreFuncion VARCHAR2(255), " +
                    "ParametrosFuncion VARCHAR2(1000), " +
                    "FechaCreacion DATE, " +
                    "CONSTRAINT PKInformes " +
                    "PRIMARY KEY (CodInforme, DominioInforme), " +
                    "CONSTRAINT FK_Informes_CodConexion " +
                    "FOREIGN KEY (CodConexion) " +
                    "REFERENCES Net13Conexiones(CodConexion), " +
                    "CONSTRAINT FK_Informes_Plantillas " +
                    "FOREIGN KEY (CodPlantilla,TipoPlantilla) " +
                    "REFERENCES Net13Plantillas(CodPlantilla,TipoPlantilla) " +
                    ")";
                }
                else if (objBBDD.IsSqlServer())
                {
                }
                else
                {
                }

                //No se puede llamar a crear porque esto también lo invoca el instalador y da error porque no existe la tabla
                // pues necesita que se le pase el metodo conexion en el constructor
                objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                // The log entry carries the full CREATE text, so a failure from a missing
                // referenced table or an unsupported type can be traced to the statement.
                Log.LogException(ex, "Parámetros extra: Query = " + sQuery);
                // Rethrown after logging so the caller also sees the failure and does not go on as
                // if the table had been created.
                throw ex;
            }
        } //fin Cretate

        /// <summary>
        /// Modificar la tabla NET13INFORMES
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL;
            objSQL = objBBDD.SQL;

            try
            {
                // The ALTER must run before the UPDATE: Construir declares CodConexion NOT NULL,
                // so setting it to null is only accepted once that constraint has been lifted. The
                // UPDATE then clears the value 1, which is the connection code RellenarPorDefecto
                // and CrearNuevoInformeOrathor write into every row they add. MODIFY ( column null
                // ) is Oracle ALTER syntax.
                string[] sArraySQL ={
                                        "ALTER TABLE NET13INFORMES " +
                                        " MODIFY ( CodConexion null )",

                                        "update NET13INFORMES set CodConexion = null " +
                                        "where CodConexion = 1"

                                    };
                string sSQL;
                // Statements run one by one in array order; an exception from either stops the
                // loop, so if the ALTER fails the UPDATE is never sent.
                foreach (string sElemento in sArraySQL)
                {
                    sSQL = sElemento;
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                // Log and rethrow, so a caller running several schema steps stops at this one.
                Log.LogException(ex, "Error al Modificar la tabla NET13INFORMES");
                throw ex;
            }
        } // fin Construir1


        /// <summary>
        /// Modificar la tabla NET13INFORMES
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL;
            objSQL = objBBDD.SQL;

            try
            {
                // Adds a one-character column with the Oracle type VARCHAR2; rows already present
                // get no value in it from the ALTER itself.
                string sAlter = "ALTER TABLE NET13INFORMES " + 
                                "ADD MODIFICARFILTROS VARCHAR2(1)";

                // Sets 'N' on every row present at this moment, with no WHERE clause. None of the
                // INSERT statements in this class name MODIFICARFILTROS, so rows added after this
                // step get no value from this code.
                string sUpdate = "UPDATE NET13INFORMES " +
                                 "SET MODIFICARFILTROS = 'N'";

                // Kept in this order because the UPDATE refers to a column that exists only after
                // the ALTER has succeeded.
                string[] arraySQL = { sAlter , sUpdate };
                foreach (string sElemento in arraySQL)
                {
                    objBBDD.ExecuteNonQuery(sElemento);
                }
            }
            catch (Exception ex)
            {
                // Same log text as Construir1, so the exception itself is what tells the two steps
                // apart in the log.
                Log.LogException(ex, "Error al Modificar la tabla NET13INFORMES");
                throw ex;
            }
        } // fin Construir2
        
        /// <summary>
        /// Insert por defecto
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void RellenarPorDefecto(BBDD objBBDD)
        {
            // Kept outside the try so the catch logs the INSERT that was last built, which is the
            // one that failed, since each statement is executed immediately after it is assembled.
            string sQuery = "";

            // Each of the seventeen inserts below writes CodPlantilla 1, TipoPlantilla "usuario",
            // CodConexion 1, PermitirPropiedades "true" and grid visualisation, and differs only
            // in code, name and NombreFuncion.
            try
            {
                // Agencias Bancarias
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ComunesAgenciasBancarias.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Agencias Bancarias") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ComunesAgenciasBancarias") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Executed at once, so the first statement that fails stops the method and the
                // ones after it are never sent. Running this method a second time fails on this
                // first insert, because the primary key (CodInforme, DominioInforme) already holds
                // the same pair.
                objBBDD.ExecuteNonQuery(sQuery);

                // Códigos Postales
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ComunesCodigosPostales.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Códigos Postales") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ComunesCodigosPostales") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // TratarCadena is used for every text value, including the accented name, so
                // quoting is left to the SQL helper of the connected engine.
                objBBDD.ExecuteNonQuery(sQuery);

                // Domiciliaciones
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ComunesDomiciliaciones.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Domiciliaciones") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ComunesDomiciliaciones") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // The row's NombreFuncion, here ComunesDomiciliaciones, is the value
                // CorregirInformesExistentes later uses to find this row again and give it its
                // class code.
                objBBDD.ExecuteNonQuery(sQuery);

                // Formas de pago
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ComunesFormasDePago.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Formas De Pago") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ComunesFormasDePago") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Formas De Pago is stored with NombreFuncion ComunesFormasDePago, the same name
                // GenerarInformesNuevos and the renumbering use for this report.
                objBBDD.ExecuteNonQuery(sQuery);

                // Provincias
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ComunesProvincias.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Provincias") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ComunesProvincias") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Provincias follows the same column layout; only CODINFORME, Nombre and
                // NombreFuncion change from the row before.
                objBBDD.ExecuteNonQuery(sQuery);

                // Timbres
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ComunesTimbres.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Timbres") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ComunesTimbres") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Timbres is inserted with the code held by ComunesTimbres.CODINFORME rather than
                // a literal.
                objBBDD.ExecuteNonQuery(sQuery);

                // Tipos de IVA
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ComunesTiposIVA.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Tipos de IVA") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ComunesTiposIVA") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Tipos de IVA is the last of the Comunes reports in this sequence.
                objBBDD.ExecuteNonQuery(sQuery);

                // Extracto Movimientos
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ContabilidadDsExtractoMovimientos.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Extracto Movimientos") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ContabilidadDsExtractoMovimientos") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Extracto Movimientos takes its code from
                // ContabilidadDsExtractoMovimientos.CODINFORME.
                objBBDD.ExecuteNonQuery(sQuery);

                // Listado Diario
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ContabilidadDsListadoDiarioRM.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Listado de Diario") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ContabilidadDsListadoDiarioRM") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // The row is named Listado de Diario while its NombreFuncion keeps the RM suffix
                // of the class it takes its code from.
                objBBDD.ExecuteNonQuery(sQuery);

                // Trabajadores por Empresa
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(ImputacionCostosTrabajadoresPorEmpresas.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Trabajadores Por Empresa") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("ImputacionCostosTrabajadoresPorEmpresas") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Trabajadores Por Empresa uses ImputacionCostosTrabajadoresPorEmpresas.CODINFORME
                // as its code.
                objBBDD.ExecuteNonQuery(sQuery);

                // Pagares por Domiciliación
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(11) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Pagares Por Domiciliación") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("PagaresDsPagaresPorDomiciliacion") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // This row uses the literal code 11 instead of a class constant.
                // AumentarClavesInformesExistentes deletes whatever Orathor row sits at code 11
                // before renumbering, and the later Corregir call for
                // PagaresDsPagaresPorDomiciliacion then only finds this report if another row
                // carries that NombreFuncion.
                objBBDD.ExecuteNonQuery(sQuery);

                // Logs
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(SeguridadLogins.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Logs") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("SeguridadLogins") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Logs is stored with NombreFuncion SeguridadLogins, which is also in the
                // renumbering list.
                objBBDD.ExecuteNonQuery(sQuery);

                // Grupos
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(13) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Grupos") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("SeguridadGrupos") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Grupos is inserted with the literal code 13 and NombreFuncion SeguridadGrupos.
                // That name is not in the CorregirInformesExistentes list, so that method shifts
                // this row above 1000 and then BorrarInformesSinNodoEnArbol deletes it;
                // GenerarInformesNuevos does not recreate it.
                objBBDD.ExecuteNonQuery(sQuery);

                // Usuarios
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(SeguridadUsuarios.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Usuarios") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("SeguridadUsuarios") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Usuarios takes SeguridadUsuarios.CODINFORME as its code.
                objBBDD.ExecuteNonQuery(sQuery);

                // Bancos
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(TercerosBancos.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Bancos") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("TercerosBancos") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Bancos is the first of the three Terceros reports seeded here.
                objBBDD.ExecuteNonQuery(sQuery);

                // Clientes
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(TercerosClientes.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Clientes") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("TercerosClientes") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Clientes takes TercerosClientes.CODINFORME.
                objBBDD.ExecuteNonQuery(sQuery);

                // Proveedores
                sQuery = "INSERT INTO Net13Informes " +
                    "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, CodConexion, " +
                    "Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                    "VALUES (" +
                    objBBDD.SQL.TratarNumeroNonQuery(TercerosProveedores.CODINFORME) + "," +
                    objBBDD.SQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("usuario") + "," +
                    objBBDD.SQL.TratarNumeroNonQuery(1) + "," +
                    objBBDD.SQL.TratarCadena("Proveedores") + "," +
                    objBBDD.SQL.TratarCadena("true") + "," +
                    objBBDD.SQL.TratarCadena(Visualizaciones.GRID) + "," +
                    objBBDD.SQL.TratarCadena("TercerosProveedores") + "," +
                    objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                // Last insert of the sequence; reaching it means all earlier inserts ran without
                // an exception.
                objBBDD.ExecuteNonQuery(sQuery);

            }
            catch (Exception ex)
            {
                // sQuery holds the statement that failed, or the last one if the failure came
                // while building it.
                Log.LogException(ex, "Query:\n" + sQuery);
                // Rethrown after logging so the caller stops its installation or update sequence
                // here.
                throw ex;
            }
        } // fin RellenarPorDefecto

        /// <summary>
        /// Cambiar el tamaño del campo query 
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void ActualizarColumnaQuery(BBDD objBBDD)
        {
            // Only Oracle connections are altered; every other engine returns without any
            // statement, since the Access form already stores Query as MEMO.
            if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
            {
                // Widens Query from the VARCHAR2(1000) given by Construir to 4000 characters;
                // existing values are kept because the column only grows.
                string sSQL = "ALTER TABLE Net13Informes " +
                        "MODIFY Query VARCHAR2(4000)";
                // No try block here, so an error from this ALTER reaches the caller without being
                // logged by this class.
                objBBDD.ExecuteNonQuery(sSQL);
            }
        } // fin ActualizarColumnaQuery

        /// <summary>
        /// Crear un nuevo informe Orathor
        /// </summary>
        /// <param name="iCodPlantilla"></param>
        /// <param name="sTipoPlantilla"></param>
        /// <param name="sNombre"></param>
        /// <param name="bPermitirPropiedades"></param>
        /// <param name="sVisualizacion"></param>
        /// <param name="bDatosProvienenDeQuery"></param>
        /// <param name="sQueryOFuncion">Query o nombre de la función dependendiendo de si iVisualizacion es CONST_VISUALIZACION_DATAGRID o CONST_VISUALIZACION_RPX</param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static long CrearNuevoInformeOrathor(long iCodPlantilla, string sTipoPlantilla, string sNombre,
                                          bool bPermitirPropiedades, string sVisualizacion,
                                          bool bDatosProvienenDeQuery, string sQueryOFuncion,
                                          BBDD objBBDD, params string[] asParametrosFuncion)
        {
            // Reused first for the SELECT that finds the next code and then for the INSERT.
            string sSQL;
            SQL objSQL = objBBDD.SQL;

            // The maximum is taken only over Orathor-domain rows, because the primary key is the
            // pair (CodInforme, DominioInforme) and codes in other domains cannot collide with the
            // new row.
            sSQL = "SELECT MAX(CodInforme) " +
                   "FROM Net13Informes " +
                   "WHERE " + objSQL.TratarCadena("DominioInforme", DominiosInformes.DOMINIO_ORATHOR);

            // The new code is one above the highest existing one; for example, with Orathor rows
            // at 1, 14 and 65 the new report gets 66. Codes freed below the maximum are not
            // reused.
            Int64 iCodInforme = objBBDD.ExecuteInt64(sSQL) + 1;

            // Chooses which source column is filled: Query for query-driven reports, NombreFuncion
            // with ParametrosFuncion for function-driven ones; the other columns are left out of
            // the INSERT.
            if (bDatosProvienenDeQuery)
            {
                // Whatever iCodPlantilla is passed, TipoPlantilla is written as "usuario" and
                // CodConexion as 1. bPermitirPropiedades.ToString() produces "True" or "False",
                // capitalised, while the seeding methods store the lowercase literal "true", so
                // the column can hold both spellings. No NombreFuncion is written, which matters
                // later: CorregirInformesExistentes cannot match such a row by name, so it ends
                // above 1000 and is deleted.
                sSQL = "INSERT INTO Net13Informes " +
                    "(CodInforme,DominioInforme,CodPlantilla,TipoPlantilla,CodConexion,Nombre,PermitirPropiedades,Visualizacion,Query,FechaCreacion) " +
                    "VALUES (" + objSQL.TratarNumeroNonQuery(iCodInforme) + "," + objSQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objSQL.TratarNumeroNonQuery(iCodPlantilla) + "," + objSQL.TratarCadena("usuario") + "," + objSQL.TratarNumeroNonQuery(1) +
                    "," + objSQL.TratarCadena(sNombre) + "," + objSQL.TratarCadena(bPermitirPropiedades.ToString()) + "," + objSQL.TratarCadena(sVisualizacion) +
                    "," + objSQL.TratarCadena(sQueryOFuncion) + "," + objSQL.TratarFecha(System.DateTime.Now) + ")";

                // Only this INSERT runs on this path; the returned code is the one computed above.
                objBBDD.ExecuteNonQuery(sSQL);
            }
            else
            {
                // sQueryOFuncion is stored as NombreFuncion here. The parameters are joined with a
                // semicolon after each one, so {"2024", "A"} becomes "2024;A;" and a single
                // parameter "X" becomes "X;". Array.ConvertAll throws ArgumentNullException if
                // asParametrosFuncion is passed explicitly as null.
                sSQL = "INSERT INTO Net13Informes " +
                    "(CodInforme,DominioInforme,CodPlantilla,TipoPlantilla,CodConexion,Nombre,PermitirPropiedades,Visualizacion,NombreFuncion,ParametrosFuncion,FechaCreacion) " +
                    "VALUES (" + objSQL.TratarNumeroNonQuery(iCodInforme) + "," + objSQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objSQL.TratarNumeroNonQuery(iCodPlantilla) + "," + objSQL.TratarCadena("usuario") + "," + objSQL.TratarNumeroNonQuery(1) +
                    "," + objSQL.TratarCadena(sNombre) + "," + objSQL.TratarCadena(bPermitirPropiedades.ToString()) + "," + objSQL.TratarCadena(sVisualizacion) +
                    "," + objSQL.TratarCadena(sQueryOFuncion) + "," + objSQL.TratarCadena(string.Concat(Array.ConvertAll(asParametrosFuncion, s => s + ";"))) +
                    "," + objSQL.TratarFecha(System.DateTime.Now) + ")";

                // Executed without a local try, so an error propagates straight to the caller, and
                // the computed code is not returned.
                objBBDD.ExecuteNonQuery(sSQL);
            }
            // The caller receives the code the row was inserted with, which together with the
            // Orathor domain identifies it in Net13Informes.
            return iCodInforme;
        } // fin CrearNuevoInformeOrathor

        /// <summary>
        /// Crear un nuevo informe Orathor
        /// </summary>
        /// <param name="iCodPlantilla"></param>
        /// <param name="sTipoPlantilla"></param>
        /// <param name="sNombre"></param>
        /// <param name="sNombreFuncion"></param>
        /// <param name="bPermitirPropiedades"></param>
        /// <param name="sVisualizacion"></param>
        /// <param name="bDatosProvienenDeQuery"></param>
        /// <param name="sQueryOFuncion">Query o nombre de la función dependendiendo de si iVisualizacion es CONST_VISUALIZACION_DATAGRID o CONST_VISUALIZACION_RPX</param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static long CrearNuevoInformeOrathor(long iCodPlantilla, string sTipoPlantilla, string sNombre, string sNombreFuncion,
                                          bool bPermitirPropiedades, string sVisualizacion,
                                          bool bDatosProvienenDeQuery, string sQueryOFuncion,
                                          BBDD objBBDD, params string[] asParametrosFuncion)
        {
            // Unlike the overload above, this one also stores sNombreFuncion alongside the query
            // text.
            string sSQL;
            SQL objSQL = objBBDD.SQL;
            // A report fed by a function is stored as the overload without sNombreFuncion stores it.
            if (!bDatosProvienenDeQuery)
                return CrearNuevoInformeOrathor(iCodPlantilla, sTipoPlantilla, sNombre, bPermitirPropiedades, sVisualizacion, false, sQueryOFuncion, objBBDD, asParametrosFuncion);

            // Same next-code rule as the other overload: the highest Orathor code plus one.
            sSQL = "SELECT MAX(CodInforme) " +
                   "FROM Net13Informes " +
                   "WHERE " + objSQL.TratarCadena("DominioInforme", DominiosInformes.DOMINIO_ORATHOR);

            // Computed only on the query path, since the function path has already returned
            // through the other overload.
            Int64 iCodInforme = objBBDD.ExecuteInt64(sSQL) + 1;

            if (bDatosProvienenDeQuery)
            {
                // Stores both NombreFuncion and Query in the same row, so
                // CorregirInformesExistentes can match this report by name if sNombreFuncion is
                // one of the names in its list; otherwise the row is renumbered above 1000 and
                // deleted there as well.
                sSQL = "INSERT INTO Net13Informes " +
                    "(CodInforme,DominioInforme,CodPlantilla,TipoPlantilla,CodConexion,Nombre,NombreFuncion,PermitirPropiedades,Visualizacion,Query,FechaCreacion) " +
                    "VALUES (" + objSQL.TratarNumeroNonQuery(iCodInforme) + "," + objSQL.TratarCadena(DominiosInformes.DOMINIO_ORATHOR) + "," +
                    objSQL.TratarNumeroNonQuery(iCodPlantilla) + "," + objSQL.TratarCadena("usuario") + "," + objSQL.TratarNumeroNonQuery(1) +
                    "," + objSQL.TratarCadena(sNombre) + "," + objSQL.TratarCadena(sNombreFuncion) + "," + objSQL.TratarCadena(bPermitirPropiedades.ToString()) + 
                    "," + objSQL.TratarCadena(sVisualizacion) + "," + objSQL.TratarCadena(sQueryOFuncion) + "," + objSQL.TratarFecha(System.DateTime.Now) + ")";

                // TipoPlantilla and CodConexion are written as "usuario" and 1, exactly as in the
                // other overload.
                objBBDD.ExecuteNonQuery(sSQL);
            }
            // Returns the code used for the INSERT above.
            return iCodInforme;
        } // fin CrearNuevoInformeOrathor


        /// <summary>
        /// Renumbers the Orathor reports in three steps whose order matters: every code is shifted
        /// by 1000, each known report is then moved down to its class code by NombreFuncion, and
        /// finally every row still above 1000 is deleted. Calling only the last step would delete
        /// genuine rows; skipping the first could make a move collide with a row already at the
        /// target code.
        /// </summary>
        public static void CorregirInformesExistentes(BBDD objBBDD)
        {
            // One try covers all steps, so the first failure stops the sequence; rows already
            // shifted by 1000 stay shifted and are not deleted.
            try
            {
                //Aumentar todas las claves de los informes para dejar espacio a los que se vayan a corregir y evitar errores por duplicidades de clave
                AumentarClavesInformesExistentes(objBBDD);

                // From here each call moves the single shifted row whose NombreFuncion matches the
                // given string to the code from the named class; for example, a
                // ComunesAgenciasBancarias row shifted to 1003 is set back to
                // ComunesAgenciasBancarias.CODINFORME.
                CorregirClavesInformesExistentes(ComunesAgenciasBancarias.CODINFORME, "ComunesAgenciasBancarias", objBBDD);
                CorregirClavesInformesExistentes(ComunesCodigosPostales.CODINFORME, "ComunesCodigosPostales", objBBDD);
                CorregirClavesInformesExistentes(ComunesDomiciliaciones.CODINFORME, "ComunesDomiciliaciones", objBBDD);
                CorregirClavesInformesExistentes(ComunesFormasDePago.CODINFORME, "ComunesFormasDePago", objBBDD);
                CorregirClavesInformesExistentes(ComunesProvincias.CODINFORME, "ComunesProvincias", objBBDD);
                CorregirClavesInformesExistentes(ComunesTimbres.CODINFORME, "ComunesTimbres", objBBDD);
                CorregirClavesInformesExistentes(ComunesTiposIVA.CODINFORME, "ComunesTiposIVA", objBBDD);
                CorregirClavesInformesExistentes(ContabilidadDsExtractoMovimientos.CODINFORME, "ContabilidadDsExtractoMovimientos", objBBDD);
                CorregirClavesInformesExistentes(ContabilidadDsListadoDiarioRM.CODINFORME, "ContabilidadDsListadoDiarioRM", objBBDD);
                CorregirClavesInformesExistentes(ImputacionCostosTrabajadoresPorEmpresas.CODINFORME, "ImputacionCostosTrabajadoresPorEmpresas", objBBDD);
                CorregirClavesInformesExistentes(SeguridadLogins.CODINFORME, "SeguridadLogins", objBBDD);
                // SeguridadRoles is renumbered here, while RellenarPorDefecto seeds no Roles row;
                // GenerarInformesNuevos adds it afterwards if its code is still free.
                CorregirClavesInformesExistentes(SeguridadRoles.CODINFORME, "SeguridadRoles", objBBDD);
                CorregirClavesInformesExistentes(SeguridadUsuarios.CODINFORME, "SeguridadUsuarios", objBBDD);
                CorregirClavesInformesExistentes(TercerosBancos.CODINFORME, "TercerosBancos", objBBDD);
                CorregirClavesInformesExistentes(TercerosClientes.CODINFORME, "TercerosClientes", objBBDD);
                CorregirClavesInformesExistentes(TercerosProveedores.CODINFORME, "TercerosProveedores", objBBDD);
                CorregirClavesInformesExistentes(ImputacionCostosPartesTrabajadores.CODINFORME, "ImputacionCostosPartesTrabajadores", objBBDD);
                CorregirClavesInformesExistentes(ImputacionCostosFacturasDeCompras.CODINFORME, "ImputacionCostosFacturasDeCompras", objBBDD);
                CorregirClavesInformesExistentes(ImputacionCostosStockDeArticulos.CODINFORME, "ImputacionCostosStockDeArticulos", objBBDD);
                CorregirClavesInformesExistentes(PagaresDsPagaresPorDomiciliacion.CODINFORME, "PagaresDsPagaresPorDomiciliacion", objBBDD);
                // The string is matched against the stored NombreFuncion, not the class name, so
                // it must equal what GenerarInformesNuevos writes, here
                // CarteraPagosEfectosPendientesDePago without the Pagos prefix; the next three
                // calls follow the same rule.
                CorregirClavesInformesExistentes(PagosCarteraPagosEfectosPendientesDePago.CODINFORME, "CarteraPagosEfectosPendientesDePago", objBBDD);
                CorregirClavesInformesExistentes(PagosCarteraPagosPendientes.CODINFORME, "CarteraPagosPendientes", objBBDD);
                CorregirClavesInformesExistentes(PagosCarteraDocRemitidosPendientes.CODINFORME, "CarteraDocRemitidosPendientes", objBBDD);
                CorregirClavesInformesExistentes(PagosCarteraCobrosPendientes.CODINFORME, "CarteraCobrosPendientes", objBBDD);
                CorregirClavesInformesExistentes(ReservasAFacturar.CODINFORME, "ReservasAFacturar", objBBDD);
                CorregirClavesInformesExistentes(ReservasANoFacturar.CODINFORME, "ReservasANoFacturar", objBBDD);
                CorregirClavesInformesExistentes(ReservasNoActivas.CODINFORME, "ReservasNoActivas", objBBDD);
                CorregirClavesInformesExistentes(CarteraCobrosFactPendientes.CODINFORME, "CarteraCobrosFactPendientes", objBBDD);
                // Later reports follow the same pattern: class constant for the code, matching
                // NombreFuncion string for the row.
                CorregirClavesInformesExistentes(RelacionPedidosAlbaranes.CODINFORME, "RelacionPedidosAlbaranes", objBBDD);
                CorregirClavesInformesExistentes(ListadoFacturasRecibidas.CODINFORME, "ListadoFacturasRecibidas", objBBDD);
                CorregirClavesInformesExistentes(ListadoFacturasEmitidas.CODINFORME, "ListadoFacturasEmitidas", objBBDD);
                CorregirClavesInformesExistentes(EstadoProductosPromotora.CODINFORME, "EstadoProductosPromotora", objBBDD);
                CorregirClavesInformesExistentes(ImputacionDeCostosEntreEmpresas.CODINFORME, "ImputacionDeCostosEntreEmpresas", objBBDD);
                CorregirClavesInformesExistentes(PedidosDeCompra.CODINFORME, "PedidosDeCompra", objBBDD);
                CorregirClavesInformesExistentes(HistoricoIngresosAlquileres.CODINFORME, "HistoricoIngresosAlquileres", objBBDD);
                CorregirClavesInformesExistentes(IngresosAlquileresProducto.CODINFORME, "IngresosAlquileresProducto", objBBDD);
                CorregirClavesInformesExistentes(ImputacionCostoPartesInMovilizados.CODINFORME, "ImputacionCostoPartesInMovilizados", objBBDD);
                CorregirClavesInformesExistentes(TotalesPresupuestos.CODINFORME, "TotalesPresupuestos", objBBDD);
                // Last renumbering call; any Orathor row whose NombreFuncion did not appear in the
                // calls above is still above 1000 at this point.
                CorregirClavesInformesExistentes(InformaciondeReservas.CODINFORME, "InformaciondeReservas", objBBDD);

                //Borrar todos los informes que no tienen un nodo en el arbol asociado
                BorrarInformesSinNodoEnArbol(objBBDD);

            }
            catch (Exception ex)
            {
                // Logged once for the whole sequence; the inner methods have already logged their
                // own, more specific message before the exception reaches here.
                Log.LogException(ex, "Error al corregir los Informes existentes en el Generador de Informes");
                throw ex;
            }
        }//fin CorregirInformesExistentes

        /// <summary>
        /// First step of CorregirInformesExistentes; it must run before any
        /// CorregirClavesInformesExistentes call.
        /// </summary>
        private static void AumentarClavesInformesExistentes(BBDD objBBDD)
        {
            try
            {
                //Borra el informe que se encuentra entre las claves corrompidas (11) para evitar errores por claves duplicadas al codificar los demas informes
                string sSQL = "DELETE FROM NET13Informes WHERE" + objBBDD.SQL.TratarNumero("CODINFORME", 11) + "AND" + objBBDD.SQL.TratarCadena("DOMINIOINFORME", DominiosInformes.DOMINIO_ORATHOR);
                // Removes at most the rows with code 11 in the Orathor domain, since the primary
                // key allows only one such row.
                objBBDD.ExecuteNonQuery(sSQL);

                // Todos los informes de orathor que se crearon con clave incorrecta en la tabla Net13Informes los correjimos aumentando 1000 para evitar errores
                sSQL = "UPDATE NET13Informes SET CODINFORME = CODINFORME + 1000 WHERE" + objBBDD.SQL.TratarCadena("DOMINIOINFORME", DominiosInformes.DOMINIO_ORATHOR);
                // Every Orathor code rises by exactly 1000, so rows at 3, 12 and 40 become 1003,
                // 1012 and 1040. Target codes below the shifted range are then free, and the
                // primary key cannot reject the moves that follow.
                objBBDD.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al aumentar la clave de un Informe en el Generador de Informes");
                throw ex;
            }
        } //fin AumentarClavesInformesExistentes

        /// <summary>
        /// Moves the Orathor row or rows named sNombreFuncion to iCodInforme.
        /// </summary>
        private static void CorregirClavesInformesExistentes(long iCodInforme, string sNombreFuncion, BBDD objBBDD)
        {
            try
            {
                // Todos los informes de orathor que se crearon con clave incorrecta en la tabla Net13Informes los correjimos
                string sSQL = "UPDATE NET13Informes SET CODINFORME = " + iCodInforme + 
                                            " WHERE" + objBBDD.SQL.TratarCadena("DOMINIOINFORME", DominiosInformes.DOMINIO_ORATHOR) +
                                            "AND" + objBBDD.SQL.TratarCadena("NOMBREFUNCION", sNombreFuncion);
                // A single UPDATE per report; the number of rows it changed is not checked.
                objBBDD.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                // Logged here and again by CorregirInformesExistentes when the exception reaches
                // it.
                Log.LogException(ex, "Error al recodificar un Informe en el Generador de Informes");
                throw ex;
            }
        }//fin CorregirClavesInformesExistentes

        /// <summary>
        /// Last step of CorregirInformesExistentes; the threshold 1000 matches the shift applied by
        /// AumentarClavesInformesExistentes.
        /// </summary>
        private static void BorrarInformesSinNodoEnArbol(BBDD objBBDD)
        {
           try
            {
                //Borra todos los informes que no están en el arbol
                string sSQL = "DELETE FROM NET13Informes WHERE" + objBBDD.SQL.TratarCadena("DOMINIOINFORME", DominiosInformes.DOMINIO_ORATHOR) + "AND CODINFORME > 1000"; 
                // Run after all renumbering calls, so correctly matched rows are already below the
                // threshold.
                objBBDD.ExecuteNonQuery(sSQL);
            }
            catch (Exception ex)
            {
                // Rethrown after logging like the other steps, so CorregirInformesExistentes also
                // logs it.
                Log.LogException(ex, "Error al borrar los Informes sin Nodo asociado en el Generador de Informes");
                throw ex;
            }
         } // fin BorrarInformesSinNodoEnArbol


        /// <summary>
        /// Adds the standard Orathor reports one by one and can be run repeatedly: each insert is
        /// skipped when its code already exists in the Orathor domain, so only missing codes are
        /// filled.
        /// </summary>
        public static void GenerarInformesNuevos(BBDD objBBDD)
        {
            // The first failing insert stops the method; reports listed after it are not added in
            // that run.
            try
            {
                // Every call passes CodPlantilla 1, TipoPlantilla "usuario", PermitirPropiedades
                // "true" and grid visualisation; only the code, display name and NombreFuncion
                // differ.
                InsertarInformeNuevo(ComunesAgenciasBancarias.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Agencias Bancarias",
                                          "true", Visualizaciones.GRID, "ComunesAgenciasBancarias", objBBDD);

                InsertarInformeNuevo(ComunesCodigosPostales.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Códigos Postales",
                                          "true", Visualizaciones.GRID, "ComunesCodigosPostales", objBBDD);

                InsertarInformeNuevo(ComunesDomiciliaciones.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Domiciliaciones",
                                          "true", Visualizaciones.GRID, "ComunesDomiciliaciones", objBBDD);

                InsertarInformeNuevo(ComunesFormasDePago.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Formas De Pago",
                                          "true", Visualizaciones.GRID, "ComunesFormasDePago", objBBDD);

                InsertarInformeNuevo(ComunesProvincias.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Provincias",
                                          "true", Visualizaciones.GRID, "ComunesProvincias", objBBDD);

                InsertarInformeNuevo(ComunesTimbres.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Timbres",
                                          "true", Visualizaciones.GRID, "ComunesTimbres", objBBDD);

                InsertarInformeNuevo(ComunesTiposIVA.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Tipos de IVA",
                                          "true", Visualizaciones.GRID, "ComunesTiposIVA", objBBDD);

                InsertarInformeNuevo(ContabilidadDsExtractoMovimientos.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Extracto Movimientos",
                                          "true", Visualizaciones.GRID, "ContabilidadDsExtractoMovimientos", objBBDD);

                InsertarInformeNuevo(ContabilidadDsListadoDiarioRM.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Listado de Diario",
                                          "true", Visualizaciones.GRID, "ContabilidadDsListadoDiarioRM", objBBDD);

                InsertarInformeNuevo(ImputacionCostosTrabajadoresPorEmpresas.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Trabajadores Por Empresa",
                                          "true", Visualizaciones.GRID, "ImputacionCostosTrabajadoresPorEmpresas", objBBDD);

                InsertarInformeNuevo(SeguridadLogins.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Logs",
                                          "true", Visualizaciones.GRID, "SeguridadLogins", objBBDD);

                // Roles is added here with NombreFuncion SeguridadRoles, which is also a name the
                // renumbering in CorregirInformesExistentes looks for.
                InsertarInformeNuevo(SeguridadRoles.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Roles",
                                          "true", Visualizaciones.GRID, "SeguridadRoles", objBBDD);

                InsertarInformeNuevo(SeguridadUsuarios.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Usuarios",
                                          "true", Visualizaciones.GRID, "SeguridadUsuarios", objBBDD);

                InsertarInformeNuevo(TercerosBancos.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Bancos",
                                          "true", Visualizaciones.GRID, "TercerosBancos", objBBDD);

                InsertarInformeNuevo(TercerosClientes.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Clientes",
                                          "true", Visualizaciones.GRID, "TercerosClientes", objBBDD);

                InsertarInformeNuevo(TercerosProveedores.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Proveedores",
                                          "true", Visualizaciones.GRID, "TercerosProveedores", objBBDD);

                InsertarInformeNuevo(ImputacionCostosPartesTrabajadores.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Partes de Trabajadores",
                                          "true", Visualizaciones.GRID, "ImputacionCostosPartesTrabajadores", objBBDD);

                InsertarInformeNuevo(ImputacionCostosFacturasDeCompras.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Facturas de Compra",
                                          "true", Visualizaciones.GRID, "ImputacionCostosFacturasDeCompras", objBBDD);

                InsertarInformeNuevo(ImputacionCostosStockDeArticulos.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Stock de Artículos",
                                          "true", Visualizaciones.GRID, "ImputacionCostosStockDeArticulos", objBBDD);

                // This report uses the class constant PagaresDsPagaresPorDomiciliacion.CODINFORME,
                // while RellenarPorDefecto wrote the same report with the literal 11.
                InsertarInformeNuevo(PagaresDsPagaresPorDomiciliacion.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Pagarés por Domiciliación",
                                          "true", Visualizaciones.GRID, "PagaresDsPagaresPorDomiciliacion", objBBDD);

                // The NombreFuncion stored here is CarteraPagosEfectosPendientesDePago, the same
                // string CorregirInformesExistentes matches; changing either without the other
                // would make that report's row be deleted by the renumbering.
                InsertarInformeNuevo(PagosCarteraPagosEfectosPendientesDePago.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Efectos Pendientes de Pago",
                                          "true", Visualizaciones.GRID, "CarteraPagosEfectosPendientesDePago", objBBDD);

                InsertarInformeNuevo(PagosCarteraPagosPendientes.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Pagos Pendientes",
                                          "true", Visualizaciones.GRID, "CarteraPagosPendientes", objBBDD);

                InsertarInformeNuevo(PagosCarteraDocRemitidosPendientes.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Documentos Remitidos Pendientes",
                                          "true", Visualizaciones.GRID, "CarteraDocRemitidosPendientes", objBBDD);

                InsertarInformeNuevo(PagosCarteraCobrosPendientes.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Cobros Pendientes",
                                          "true", Visualizaciones.GRID, "CarteraCobrosPendientes", objBBDD);

                InsertarInformeNuevo(ReservasAFacturar.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Reservas Alquiler a Facturar",
                                          "true", Visualizaciones.GRID, "ReservasAFacturar", objBBDD);

                InsertarInformeNuevo(ReservasANoFacturar.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Reservas Alquiler a No Facturar",
                                          "true", Visualizaciones.GRID, "ReservasANoFacturar", objBBDD);

                InsertarInformeNuevo(ReservasNoActivas.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Reservas Alquiler No Activas",
                                          "true", Visualizaciones.GRID, "ReservasNoActivas", objBBDD);

                InsertarInformeNuevo(CarteraCobrosFactPendientes.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Facturas Pendientes",
                                          "true", Visualizaciones.GRID, "CarteraCobrosFactPendientes", objBBDD);

                InsertarInformeNuevo(RelacionPedidosAlbaranes.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Relación Pedidos con Albaranes",
                                          "true", Visualizaciones.GRID, "RelacionPedidosAlbaranes", objBBDD);

                InsertarInformeNuevo(ListadoFacturasRecibidas.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Listado de Facturas Recibidas",
                                          "true", Visualizaciones.GRID, "ListadoFacturasRecibidas", objBBDD);

                InsertarInformeNuevo(ListadoFacturasEmitidas.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Listado de Facturas Emitidas",
                                          "true", Visualizaciones.GRID, "ListadoFacturasEmitidas", objBBDD);

                InsertarInformeNuevo(EstadoProductosPromotora.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Estado Productos Promotora",
                                          "true", Visualizaciones.GRID, "EstadoProductosPromotora", objBBDD);

                InsertarInformeNuevo(ImputacionDeCostosEntreEmpresas.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Imputación de Costos entre Empresas",
                                          "true", Visualizaciones.GRID, "ImputacionDeCostosEntreEmpresas", objBBDD);

                InsertarInformeNuevo(PedidosDeCompra.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Pedidos de Compra",
                                         "true", Visualizaciones.GRID, "PedidosDeCompra", objBBDD);

                // From here some reports use literal codes (45, 47 to 50, 56 to 65) instead of
                // class constants; they are still skipped if that code is already used by any
                // Orathor report, whatever its name.
                InsertarInformeNuevo(45, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Albaranes Pendientes",
                                         "true", Visualizaciones.GRID, "AlbaranesPendientes", objBBDD);

                InsertarInformeNuevo(47, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Gestiones CRM",
                                         "true", Visualizaciones.GRID, "GestionesCRM", objBBDD);

                InsertarInformeNuevo(48, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Flujo de Caja Previsto",
                                         "true", Visualizaciones.GRID, "FlujoCaja", objBBDD);

                InsertarInformeNuevo(49, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Clientes CRM",
                                         "true", Visualizaciones.GRID, "ClientesCRM", objBBDD);

                InsertarInformeNuevo(50, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Documentos Emitidos",
                                         "true", Visualizaciones.GRID, "CarteraPagosDocEmitidos", objBBDD);

                // Back to class constants for these reports, which are also in the renumbering
                // list.
                InsertarInformeNuevo(HistoricoIngresosAlquileres.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Histórico de Ingresos por Alquileres",
                                        "true", Visualizaciones.GRID, "HistoricoIngresosAlquileres", objBBDD);

                InsertarInformeNuevo(IngresosAlquileresProducto.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Ingresos de Alquileres por Producto",
                                        "true", Visualizaciones.GRID, "IngresosAlquileresProducto", objBBDD);

                InsertarInformeNuevo(ImputacionCostoPartesInMovilizados.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Partes de Inmovilizados",
                                        "true", Visualizaciones.GRID, "ImputacionCostoPartesInMovilizados", objBBDD);

                InsertarInformeNuevo(TotalesPresupuestos.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Totales de Presupuestos",
                                        "true", Visualizaciones.GRID, "TotalesPresupuestos", objBBDD);

                InsertarInformeNuevo(InformaciondeReservas.CODINFORME, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Información de Reservas",
                                        "true", Visualizaciones.GRID, "InformaciondeReservas", objBBDD);

                // Codes 56 to 65 are literals; none of these names appears in the
                // CorregirInformesExistentes list, so if they exist when that method runs they are
                // shifted and deleted, and a later call here adds them again.
                InsertarInformeNuevo(56, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Inmovilizados",
                                        "true", Visualizaciones.GRID, "Inmovilizados", objBBDD);

                InsertarInformeNuevo(57, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Productos Anexos",
                                        "true", Visualizaciones.GRID, "ProductosAnexos", objBBDD);

                InsertarInformeNuevo(58, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Plan de Cuentas",
                                        "true", Visualizaciones.GRID, "PlanCuentas", objBBDD);

                InsertarInformeNuevo(59, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Intercambio de Artículos",
                                        "true", Visualizaciones.GRID, "IntercambioArticulos", objBBDD);

                InsertarInformeNuevo(60, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Movimientos de Artículos por Centros de Costos",
                                        "true", Visualizaciones.GRID, "MovimientoArticulosCC", objBBDD);

                InsertarInformeNuevo(61, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Stock de Artículos por Centros de Costos",
                                        "true", Visualizaciones.GRID, "StockArticuloCC", objBBDD);

                InsertarInformeNuevo(62, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Artículos",
                                        "true", Visualizaciones.GRID, "Articulos", objBBDD);

                InsertarInformeNuevo(63, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Tarifas de Inmovilizados",
                                        "true", Visualizaciones.GRID, "InmovilizadoTarifas", objBBDD);

                InsertarInformeNuevo(64, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Albaranes de Venta",
                                       "true", Visualizaciones.GRID, "AlbaranesVenta", objBBDD);


                // Last report added; code 65 is a literal like the block before it.
                InsertarInformeNuevo(65, DominiosInformes.DOMINIO_ORATHOR, 1, "usuario", "Pagos de Facturas de Compra",
                                       "true", Visualizaciones.GRID, "PagosFacturasCompra", objBBDD);
            }
            catch (Exception ex)
            {
                // Rethrown after logging; InsertarInformeNuevo has already logged its own message
                // for the same exception.
                Log.LogException(ex, "Error al generar un Informe en el Generador de Informes");
                throw ex;
            }

        }//fin GenerarInformesNuevos

        /// <summary>
        /// Inserts one report row unless its code already exists in the Orathor domain.
        /// </summary>
        private static void InsertarInformeNuevo(long iCodInforme, string sDominioInforme, long iCodPlantilla, string sTipoPlantilla, string sNombre,
                                          string sPermitirPropiedades, string sVisualizacion, string sNombreFuncion, BBDD objBBDD)
        {
            try
            {
                // The existence check always looks in the Orathor domain; every call shown passes
                // that domain as sDominioInforme, so check and insert target the same key pair.
                // Only the code is compared, so a different report already at that code blocks
                // this one.
                if (!ExisteInformeOrathor(iCodInforme, objBBDD))
                {
                    // CodConexion is not named, so the row gets no value for it; on a table built
                    // by Construir this requires Construir1 to have run first, because Construir
                    // declares the column NOT NULL. Query and ParametrosFuncion are also left
                    // unset.
                    string sInsert = "INSERT INTO Net13Informes " +
                                     "(CodInforme, DominioInforme, CodPlantilla, TipoPlantilla, Nombre, PermitirPropiedades, Visualizacion, NombreFuncion, FechaCreacion) " +
                                      "VALUES (" +
                                      objBBDD.SQL.TratarNumeroNonQuery(iCodInforme) + "," +
                                      objBBDD.SQL.TratarCadena(sDominioInforme) + "," +
                                      objBBDD.SQL.TratarNumeroNonQuery(iCodPlantilla) + "," +
                                      objBBDD.SQL.TratarCadena(sTipoPlantilla) + "," +
                                      objBBDD.SQL.TratarCadena(sNombre) + "," +
                                      objBBDD.SQL.TratarCadena(sPermitirPropiedades) + "," +
                                      objBBDD.SQL.TratarCadena(sVisualizacion) + "," +
                                      objBBDD.SQL.TratarCadena(sNombreFuncion) + "," +
                                      objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")";

                    // Runs only when the count was zero, so calling GenerarInformesNuevos twice
                    // adds nothing the second time.
                    objBBDD.ExecuteNonQuery(sInsert);
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so GenerarInformesNuevos logs the same exception a second
                // time with its own message.
                Log.LogException(ex, "Error al insertar un Informe en el Generador de Informes (Net13Informes)");
                throw ex;
            }
        }//fin InsertarInformeNuevo

        /// <summary>
        /// True when a row with this code exists in the Orathor domain, regardless of its name or
        /// other columns.
        /// </summary>
        private static bool ExisteInformeOrathor(Int64 iCodInforme, BBDD objBBDD)
        {
            // COUNT(*) over the key pair can only be 0 or 1 while the primary key holds.
            string sSQL = "SELECT COUNT(*) FROM NET13Informes WHERE" + objBBDD.SQL.TratarNumero("CODINFORME", iCodInforme) + "AND" + objBBDD.SQL.TratarCadena("DOMINIOINFORME", DominiosInformes.DOMINIO_ORATHOR);
            // Any positive count means present; no try block here, so errors reach
            // InsertarInformeNuevo, which logs them.
            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
        } // fin ExisteInformeOrathor


    }//fin Clase
}
