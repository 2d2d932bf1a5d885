/*
 * Persists saved chart setups in the Oracle table NETGRAFICOS, where each row is keyed by role,
 * form, grid and a numeric chart id and carries chart options plus four BLOB columns. Construir
 * creates the table with a foreign key to SEGROLES, so that table must already exist. The read
 * methods filter on role, form and grid and return one of three results: id and description, all
 * columns, or the single row of one chart. Saving takes two steps on the same id. First
 * GuardarGrafico or ActualizarGrafico writes the scalar columns through a built SQL statement.
 * Then GuardarLayoutsGrafico reloads the row through an Adaptador and stores the BLOBs.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Holds no state; every member other than the empty constructor is static and receives the
    /// BBDD connection it works on.
    /// </summary>
    public class NetGraficos
    {
        public NetGraficos()
        {
        }

        #region Construccion De Tabla

        /// <summary>
        /// Creates NETGRAFICOS once; a second run fails because the table already exists, and that
        /// error is logged and passed on.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL SQL = objBBDD.SQL;

            try
            {
                // The primary key covers all four id columns, while FK_NETGRAFICOS_SEGROLES
                // requires each IDROL to exist as SG_CODIGO in SEGROLES, so a role must be stored
                // before any chart that uses it.
                string sCreateTable = "CREATE TABLE NETGRAFICOS ( IDROL             VARCHAR2(10 BYTE) NOT NULL, IDFORMULARIO      VARCHAR2(60 BYTE) NOT NULL, IDGRID            VARCHAR2(60 BYTE) NOT NULL, IDGRAFICO         NUMBER(5,0) NOT NULL, DESCRIPCION       VARCHAR2(100 BYTE), LAYOUTGRAFICO     BLOB, LAYOUTGRID        BLOB, DATATABLEGRAFICO  BLOB, TIPOGRAFICO       VARCHAR2(60 BYTE), TITULO            VARCHAR2(30 BYTE), TITULOIZQUIERDA   VARCHAR2(30 BYTE), TITULOINFERIOR    VARCHAR2(30 BYTE), POSICIONLEYENDA   VARCHAR2(20 BYTE), MOSTRARCERO       NUMBER(5,0), MOSTRALEYENDA     NUMBER(5,0), COLUMNASPORFILA   NUMBER(5,0), TEXTURA           NUMBER(5,0), SOMBRA            NUMBER(5,0), TRESD             NUMBER(5,0), PENDIENTE         NUMBER(5,0), INTERVALO         NUMBER(10,2), ROTACIONX         NUMBER(10,2), ROTACIONY         NUMBER(10,2), ROTACIONZ         NUMBER(10,2), DATATABLEGRAFICOORIGEN  BLOB, CONSTRAINT PK_NETGRAFICOS PRIMARY KEY (IDROL, IDFORMULARIO, IDGRID, IDGRAFICO), CONSTRAINT FK_NETGRAFICOS_SEGROLES FOREIGN KEY (IDROL) REFERENCES SEGROLES (SG_CODIGO) )";

                String[] sqlScripts = new string[] { sCreateTable };

                // Statements run in array order and the first failure ends the loop; here the
                // array holds only the CREATE.
                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                // The message names the table so the log shows which construction step failed; the
                // exception then goes on to the caller.
                Log.LogException(ex, "Error al crear la tabla NETGRAFICOS");
                throw ex;
            }

        }	

        #endregion
        #region Grafico

        /// <summary>
        /// Lists IDGRAFICO and DESCRIPCION of every chart saved for one role, form and grid; a
        /// query with no match gives back a table without rows.
        /// </summary>
        public static DataTable dtGraficos(BBDD objBBDD, string sIdRol,string sIdFormulario,string sIdGrid)
        {   DataTable dt = new DataTable();
            // The literal "AND" strings carry no spaces of their own, so the spacing between
            // conditions comes from the fragments that TratarCadena returns for each column and
            // value.
            string sql = "SELECT " +
                         "IDGRAFICO," +
                         "DESCRIPCION " +
                         " FROM " +
                         " NETGRAFICOS WHERE " +
                         objBBDD.SQL.TratarCadena("IDROL", sIdRol) +
                         "AND" +
                         objBBDD.SQL.TratarCadena("IDFORMULARIO", sIdFormulario)+
                         "AND" +
                         objBBDD.SQL.TratarCadena("IDGRID", sIdGrid);
            objBBDD.CargarDataTable(dt, sql);
            return dt;
        }
        /// <summary>
        /// Returns the full row of one chart identified by all four key columns, BLOBs included.
        /// </summary>
        public static DataRow rowGraficos(BBDD objBBDD, string sIdRol,string sIdFormulario,string sIdGrid,int iIdGrafico)
        {   DataTable dt = new DataTable();
            string sql = "SELECT " +
                         "*" +
                         " FROM " +
                         " NETGRAFICOS WHERE " +
                         objBBDD.SQL.TratarCadena("IDROL", sIdRol) +
                         "AND" +
                         objBBDD.SQL.TratarCadena("IDFORMULARIO", sIdFormulario) +
                         "AND" +
                         objBBDD.SQL.TratarCadena("IDGRID", sIdGrid) +
                         "AND" +
                         objBBDD.SQL.TratarNumero("IdGrafico", iIdGrafico);
            objBBDD.CargarDataTable(dt, sql);
            // Rows[0] throws IndexOutOfRangeException when nothing matches, so callers must pass
            // the key of an existing chart.
            return dt.Rows[0];
        }
        /// <summary>
        /// Same filter as dtGraficos but selects every column, so the result includes the layout
        /// and data BLOBs of each chart.
        /// </summary>
        public static DataTable tablaGraficos(BBDD objBBDD, string sIdRol, string sIdFormulario, string sIdGrid)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT " +
                         "*" +
                         " FROM " +
                         " NETGRAFICOS WHERE " +
                         objBBDD.SQL.TratarCadena("IDROL", sIdRol) +
                         "AND" +
                         objBBDD.SQL.TratarCadena("IDFORMULARIO", sIdFormulario) +
                         "AND" +
                         objBBDD.SQL.TratarCadena("IDGRID", sIdGrid); 
            objBBDD.CargarDataTable(dt, sql);
            return dt;
        }
        /// <summary>
        /// Deletes by IDGRAFICO alone, passed as a string through TratarCadena, so every row with
        /// that id is removed whatever its role, form or grid; the connection is the second
        /// argument here, unlike the other methods.
        /// </summary>
        public static void BorrarGraficos(string sIdGrafico, BBDD objBBDD)
        {
            string sql = "DELETE " +
                         " FROM " +
                         "  NETGRAFICOS WHERE " +
                         objBBDD.SQL.TratarCadena("IDGRAFICO",sIdGrafico);
            objBBDD.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// Counts the charts under this role, form and grid that already use the given description;
        /// a result above 0 means the description is taken.
        /// </summary>
        public static int getExisteGrafico(BBDD objBBDD, string sIdRol,string sIdFormulario, string sIdGrid,string sDescripcion)
        {
            int iContRow = 0;
            // Here the single-argument TratarCadena is used, and each condition writes its own
            // column name, equals sign and spaced AND.
            try
            {   string sql = "SELECT " +
                             "count(*)" +
                             " FROM " +
                             " NETGRAFICOS " +
                             " WHERE IDROL=" +objBBDD.SQL.TratarCadena(sIdRol) +
                             " AND IDFORMULARIO=" + objBBDD.SQL.TratarCadena(sIdFormulario) +
                             " AND IDGRID=" + objBBDD.SQL.TratarCadena(sIdGrid) +
                             " AND DESCRIPCION=" + objBBDD.SQL.TratarCadena(sDescripcion);
                iContRow = objBBDD.ExecuteInt(sql);
            }
            catch
            {
                // Any failure, including a broken connection, is swallowed and reported as 0, the
                // same answer as no matching description.
                iContRow = 0;
            }
            return iContRow;
        }
        /// <summary>
        /// Computes the next chart id as the highest IDGRAFICO in the whole table plus one, not per
        /// role, form or grid: with ids 3 and 7 stored it returns 8.
        /// </summary>
        public static int getIdGrafico(BBDD objBBDD)
        {
            int iIdGrafico=0;
            try
            {
                string sql = "SELECT " +
                             "Max(IDGRAFICO)" +
                             " FROM " +
                             " NETGRAFICOS ";
                // On an empty table MAX returns NULL; what ExecuteInt gives back then decides the
                // result, and if it throws, the catch returns 1.
                iIdGrafico = objBBDD.ExecuteInt(sql);
                iIdGrafico++;
            }
            catch
            {
                iIdGrafico = 1;
            }
            return iIdGrafico;
        }
        /// <summary>
        /// Adds a new chart: it takes a fresh id from getIdGrafico, inserts the scalar columns
        /// under that id, then hands the same id to GuardarLayoutsGrafico for the BLOBs. The insert
        /// has to come first, since GuardarLayoutsGrafico only edits a row that already exists.
        /// </summary>
        public static void GuardarGrafico(BBDD objBBDD,string sIdRol,
                                          string sIdFormulario,
                                          string sIdGrid,
                                          string sDescripcion,
                                          byte[] abLayoutGrid,
                                          byte[] abLayoutGrafico,
                                          byte[] abDatatable,
                                          string sTipoGrafico,
                                          string sTitulo,
                                          string sTituloIzquierda,
                                          string sTituloInferior,
                                          string sPosicionLeyenda,
                                          int iMostrarCero,
                                          int iMostraLeyenda,
                                          int iColumnasPorFila,
                                          int iTextura,
                                          int iSombra,
                                          int iTresD,
                                          int iPendiente,
                                          double dIntervalo,
                                          double dRotacionX,
                                          double dRotacionY,
                                          double dRotacionZ,
                                          byte[] abDataTableOrigen)
        {
            try
            {   int iIdGrafico = getIdGrafico(objBBDD);
                // The four BLOB columns are absent from this INSERT, so they stay NULL until
                // GuardarLayoutsGrafico fills them; null byte arrays leave them NULL.
                string sql = 
                              "INSERT INTO NETGRAFICOS (IDROL, IDFORMULARIO, IDGRID, IDGRAFICO, DESCRIPCION,TIPOGRAFICO,TITULO,TITULOIZQUIERDA,TITULOINFERIOR,POSICIONLEYENDA,MOSTRARCERO,MOSTRALEYENDA,COLUMNASPORFILA,TEXTURA,SOMBRA,TRESD,PENDIENTE,INTERVALO,ROTACIONX,ROTACIONY,ROTACIONZ) VALUES (" +
                              objBBDD.SQL.TratarCadena(sIdRol) + "," +
                              objBBDD.SQL.TratarCadena(sIdFormulario) + "," +
                              objBBDD.SQL.TratarCadena(sIdGrid) + "," +
                              objBBDD.SQL.TratarNumero(iIdGrafico) + "," +
                              objBBDD.SQL.TratarCadena(sDescripcion) + "," +
                              objBBDD.SQL.TratarCadena(sTipoGrafico) + "," +
                              objBBDD.SQL.TratarCadena(sTitulo) + "," +
                              objBBDD.SQL.TratarCadena(sTituloIzquierda) + "," +
                              objBBDD.SQL.TratarCadena(sTituloInferior) + "," +
                              objBBDD.SQL.TratarCadena(sPosicionLeyenda) + "," +
                              objBBDD.SQL.TratarNumero(iMostrarCero) + "," +
                              objBBDD.SQL.TratarNumero(iMostraLeyenda) + "," +
                              objBBDD.SQL.TratarNumero(iColumnasPorFila) + "," +
                              objBBDD.SQL.TratarNumero(iTextura) + "," +
                              objBBDD.SQL.TratarNumero(iSombra) + "," +
                              objBBDD.SQL.TratarNumero(iTresD) + "," +
                              objBBDD.SQL.TratarNumero(iPendiente) + "," +
                              objBBDD.SQL.TratarNumero(dIntervalo) + "," +
                              objBBDD.SQL.TratarNumero(dRotacionX) + "," +
                              objBBDD.SQL.TratarNumero(dRotacionY) + "," +
                              objBBDD.SQL.TratarNumero(dRotacionZ) + 
                              ")";
                objBBDD.ExecuteNonQuery(sql);
                GuardarLayoutsGrafico(objBBDD, iIdGrafico, abLayoutGrid, abLayoutGrafico, abDatatable, abDataTableOrigen);
            }
            catch(Exception ex)
            {
                // The bare throw passes the original exception on with its stack trace after it
                // has been logged.
                Log.LogException(ex, "Error al guardar el grafico en NETGRAFICOS");
                throw;
            }
        }
        /// <summary>
        /// Rewrites the scalar columns of one chart, found by its full key, and then its BLOBs.
        /// Errors are logged and thrown again to the caller.
        /// </summary>
        public static void ActualizarGrafico(BBDD objBBDD, string sIdRol,
                                          string sIdFormulario,
                                          string sIdGrid,
                                          string sDescripcion,
                                          byte[] abLayoutGrid,
                                          byte[] abLayoutGrafico,
                                          byte[] abDatatable,
                                          string sTipoGrafico,
                                          string sTitulo,
                                          string sTituloIzquierda,
                                          string sTituloInferior,
                                          string sPosicionLeyenda,
                                          int iMostrarCero,
                                          int iMostraLeyenda,
                                          int iColumnasPorFila,
                                          int iTextura,
                                          int iSombra,
                                          int iTresD,
                                          int iPendiente,
                                          double dIntervalo,
                                          double dRotacionX,
                                          double dRotacionY,
                                          double dRotacionZ,
                                          byte[] abDataTableOrigen,
                                          string IdGrafico)
        {
            try
            {
                // The SET list rewrites the four key columns with the same values used in the
                // WHERE clause, so the key of the row does not change here; IdGrafico arrives as a
                // string and goes through TratarNumero.
                string sql = "UPDATE NETGRAFICOS"+
                             " SET IDROL=" + objBBDD.SQL.TratarCadena(sIdRol)+
                             ",IDFORMULARIO="+objBBDD.SQL.TratarCadena(sIdFormulario)+
                             ",IDGRID="+objBBDD.SQL.TratarCadena(sIdGrid)+
                             ",IDGRAFICO="+objBBDD.SQL.TratarNumero(IdGrafico)+
                             ",DESCRIPCION="+objBBDD.SQL.TratarCadena(sDescripcion)+
                             ",TIPOGRAFICO="+objBBDD.SQL.TratarCadena(sTipoGrafico)+
                             ",TITULO="+objBBDD.SQL.TratarCadena(sTitulo)+
                             ",TITULOIZQUIERDA="+objBBDD.SQL.TratarCadena(sTituloIzquierda)+
                             ",TITULOINFERIOR="+objBBDD.SQL.TratarCadena(sTituloInferior)+
                             ",POSICIONLEYENDA="+objBBDD.SQL.TratarCadena(sPosicionLeyenda)+
                             ",MOSTRARCERO="+objBBDD.SQL.TratarNumero(iMostrarCero)+
                             ",MOSTRALEYENDA="+objBBDD.SQL.TratarNumero(iMostraLeyenda)+
                             ",COLUMNASPORFILA="+objBBDD.SQL.TratarNumero(iColumnasPorFila)+
                             ",TEXTURA="+objBBDD.SQL.TratarNumero(iTextura)+
                             ",SOMBRA="+objBBDD.SQL.TratarNumero(iSombra)+
                             ",TRESD="+objBBDD.SQL.TratarNumero(iTresD)+
                             ",PENDIENTE="+objBBDD.SQL.TratarNumero(iPendiente)+
                             ",INTERVALO="+objBBDD.SQL.TratarNumero(dIntervalo)+
                             ",ROTACIONX="+objBBDD.SQL.TratarNumero(dRotacionX)+
                             ",ROTACIONY="+objBBDD.SQL.TratarNumero(dRotacionY)+
                             ",ROTACIONZ="+objBBDD.SQL.TratarNumero(dRotacionZ)+
                             " WHERE IDROL=" + objBBDD.SQL.TratarCadena(sIdRol)+
                             " AND IDFORMULARIO=" + objBBDD.SQL.TratarCadena(sIdFormulario) +
                             " AND IDGRID=" + objBBDD.SQL.TratarCadena(sIdGrid) +
                             " AND IDGRAFICO=" + objBBDD.SQL.TratarNumero(IdGrafico); 
                objBBDD.ExecuteNonQuery(sql);
                // IdGrafico must be an integer string; if it is not, int.Parse throws and the
                // catch below logs it and throws it again after the scalar update has already been done.
                GuardarLayoutsGrafico(objBBDD, int.Parse(IdGrafico), abLayoutGrid, abLayoutGrafico, abDatatable, abDataTableOrigen);
            }
            catch(Exception ex)
            {
                Log.LogException(ex, "Error al actualizar el grafico en NETGRAFICOS");
                throw;
            }
        }

        /// <summary>
        /// Writes the four BLOB columns of the chart whose IDGRAFICO equals iCodGrafico; a null
        /// array stores DBNull, so passing null clears that column.
        /// </summary>
        public static void GuardarLayoutsGrafico(BBDD objBBDD, int iCodGrafico, byte[] abLayoutGrid, byte[] abLayoutGrafico, byte[] aDataTableGrafico, byte[] abDataTableOrigen)
        {
            try
            {
                // The lookup uses IDGRAFICO only, so role, form and grid are not checked, and when
                // several rows share the id only the first loaded row is changed.
                string sConsultaSql = "SELECT * " +
                                   "FROM NETGRAFICOS " +
                                   "WHERE  " +
                                   "IDGRAFICO = " + iCodGrafico;

                Adaptador objAdaptador = new Adaptador(sConsultaSql, objBBDD);
                DataTable dt = new DataTable();

                // CommandBuilder is called on the adapter before loading, and the edited row is
                // later written back through Update on that same adapter.
                objAdaptador.CommandBuilder();
                objAdaptador.CargarDataTable(dt);

                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    // Names such as "LayoutGrid" are matched against the LAYOUTGRID column from
                    // the query, because DataTable column lookup falls back to a case-insensitive
                    // match.
                    if (abLayoutGrid == null)
                        dr["LayoutGrid"] = DBNull.Value;
                    else
                        dr["LayoutGrid"] = abLayoutGrid;

                    if (abLayoutGrafico == null)
                        dr["LayoutGrafico"] = DBNull.Value;
                    else
                        dr["LayoutGrafico"] = abLayoutGrafico;
                        
                    if (aDataTableGrafico == null)
                        dr["DATATABLEGRAFICO"] = DBNull.Value;
                    else
                        dr["DATATABLEGRAFICO"] = aDataTableGrafico;
                    
                    if (abDataTableOrigen == null)
                        dr["DATATABLEGRAFICOORIGEN"] = DBNull.Value;
                    else
                        dr["DATATABLEGRAFICOORIGEN"] = abDataTableOrigen;

                    objAdaptador.Update(dt);
                }
                else
                {
                    // A missing row is only logged, not thrown, so the caller returns normally
                    // with its scalar write done and no BLOBs stored.
                    Log.LogFormateado("Se intentaron guardar layouts en un informe inexistente");
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al guardar los layouts del grafico en NETGRAFICOS");
                throw;
            }
        }
        #endregion
    }
}
