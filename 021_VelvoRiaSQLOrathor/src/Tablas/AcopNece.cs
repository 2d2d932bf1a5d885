using System;
using BrariTor;
using Zalvovex.BasesDatos;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Representa la tabla AcopNece que estará compuesta por los campos: ObrCod, ANCont, ANCapCod, ANDesCod, ANDesCon, ANUniCod, ANUnidad y PropAuto.
    /// </summary>
    /// <remarks></remarks>
    public class AcopNece
    {
        /// <summary>
        /// Construye la tabla y los campos.
        /// </summary>
        /// <param name="objTransaccion"></param>
        /// <remarks></remarks>
        public static void Construir1(BBDD objTransaccion)
        {
            string sCreateNonQuery = "";
            string sInsert1NonQuery = "";
            string sInsert2NonQuery = "";
            string sUpdateNonQuery = "";
            string sUpdate2NonQuery = "";
            string sUpdate3NonQuery = "";
            SQL objSQL;

            objSQL = objTransaccion.SQL;

            // The three branches build the same statements. Any other engine leaves the strings
            // empty, and they are still executed.
            try
            {
                #region SENTENCIAS SQL DDL --> CREAR + ALTER + ELIMINAR
                //Access - campos (ANTipUni - ANEmpCod - ANArtCod)
                if (objTransaccion.IsAccess())
                {
                    sCreateNonQuery = "ALTER TABLE ACOPNECE ADD " +
                     "ANTipUni CHAR(3)";
                    sInsert1NonQuery = "ALTER TABLE ACOPNECE ADD " +
                     "ANEmpCod CHAR(10)";
                    sInsert2NonQuery = "ALTER TABLE ACOPNECE ADD " +
                    "ANArtCod CHAR(15)";

                    sUpdateNonQuery = "UPDATE ACOPNECE SET " +
                    "ANTipUni=" + objSQL.TratarCadena(null);
                    sUpdate2NonQuery = "UPDATE ACOPNECE SET " +
                    "ANEmpCod=" + objSQL.TratarCadena(null);
                    sUpdate3NonQuery = "UPDATE ACOPNECE SET " +
                    "ANArtCod=" + objSQL.TratarCadena(null);
                }
                //Oracle - campos (ANTipUni - ANEmpCod - ANArtCod)
                else if (objTransaccion.IsOracle() ||
                    objTransaccion.IsOracleMS() ||
                    objTransaccion.IsOracleOleDB())
                {

                    sCreateNonQuery = "ALTER TABLE ACOPNECE ADD " +
                     "ANTipUni CHAR(3)";
                    sInsert1NonQuery = "ALTER TABLE ACOPNECE ADD " +
                     "ANEmpCod CHAR(10)";
                    sInsert2NonQuery = "ALTER TABLE ACOPNECE ADD " +
                    "ANArtCod CHAR(15)";

                    sUpdateNonQuery = "UPDATE ACOPNECE SET " +
                    "ANTipUni=" + objSQL.TratarCadena(null);
                    sUpdate2NonQuery = "UPDATE ACOPNECE SET " +
                    "ANEmpCod=" + objSQL.TratarCadena(null);
                    sUpdate3NonQuery = "UPDATE ACOPNECE SET " +
                    "ANArtCod=" + objSQL.TratarCadena(null);
                }
                //Sql SERVER - campos (ANTipUni - ANEmpCod - ANArtCod)
                else if (objTransaccion.IsSqlServer())
                {
                    sCreateNonQuery = "ALTER TABLE ACOPNECE ADD " +
                     "ANTipUni CHAR(3)";
                    sInsert1NonQuery = "ALTER TABLE ACOPNECE ADD " +
                     "ANEmpCod CHAR(10)";
                    sInsert2NonQuery = "ALTER TABLE ACOPNECE ADD " +
                    "ANArtCod CHAR(15)";

                    sUpdateNonQuery = "UPDATE ACOPNECE SET " +
                    "ANTipUni=" + objSQL.TratarCadena(null);
                    sUpdate2NonQuery = "UPDATE ACOPNECE SET " +
                    "ANEmpCod=" + objSQL.TratarCadena(null);
                    sUpdate3NonQuery = "UPDATE ACOPNECE SET " +
                    "ANArtCod=" + objSQL.TratarCadena(null);
                }
                #endregion

                #region EJECUTAR SENTENCIAS DDL --> CREAR + ALTER + ELIMINAR

                // The columns must be added before the UPDATE statements that set them. Running
                // this again on a table that already has the columns fails at the first ALTER,
                // which is logged and rethrown.
                objTransaccion.ExecuteNonQuery(sCreateNonQuery);
                objTransaccion.ExecuteNonQuery(sInsert1NonQuery);
                objTransaccion.ExecuteNonQuery(sInsert2NonQuery);
                objTransaccion.ExecuteNonQuery(sUpdateNonQuery);
                objTransaccion.ExecuteNonQuery(sUpdate2NonQuery);
                objTransaccion.ExecuteNonQuery(sUpdate3NonQuery);

                #endregion
            }
            catch (Exception err)
            {
                //registrar excepción
                Log.LogException(err, "Error al crear la tabla ACOPNECE");
                //relanzar excepción
                throw err;
            }
        }

        /// <summary>
        /// Construye la tabla y los campos.
        /// </summary>
        /// <param name="objBBDD"></param>
        /// <remarks></remarks>
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;

            try
            {
                //Construcción de la consulta
                string[] arr = {
                     "ALTER TABLE ACOPNECE MODIFY ANUNIDAD NUMBER(14,6)" }; //#9733

                #region Crear la tabla
                // The MODIFY syntax and the NUMBER type are in Oracle form. This is sent to any
                // engine without checking which one it is.
                foreach (string sInsertNonQuery in arr)
                {
                    objBBDD.ExecuteNonQuery(sInsertNonQuery);
                }
                #endregion
            }

            catch (Exception err)
            {
                //registrar excepción
                Log.LogException(err, "Error al crear la tabla ACOPNECE");
                //relanzar excepción
                throw err;
            }
        }

        #region Insert update delete
        /// <summary>
        /// Función Interna. Inserta un registro en una tabla
        /// </summary>
        /// <param name="sCodigoObra">Código Obra</param>
        /// <param name="iContadorLineas">Contador de línea (0 para calcular el siguiente)</param>
        /// <param name="sCodigoCapitulo">Código del capítulo</param>
        /// <param name="sCodigoDescompuesto">Código del descompuesto</param>
        /// <param name="iCodigoContrato">Código del contrato del descompuesto</param>
        /// <param name="sCodigoUnitario">Código del unitario</param>
        /// <param name="decUnidades">Unidades</param>
        /// <param name="sCodigoEmpresa">Código de la empresa</param>
        /// <param name="sCodigoArticulo">Código del artículo</param>
        /// <param name="eTipoUnitario">Tipo de unitario</param>
        /// <param name="objTransaccion">BBDD DONDE EJECUTAR</param>
        public static long Insert(string sCodigoObra, long iContadorLineas, string sCodigoCapitulo, string sCodigoDescompuesto, long iCodigoContrato, string sCodigoUnitario, decimal decUnidades, string sCodigoEmpresa, string sCodigoArticulo, TipoUnitario eTipoUnitario, BBDD objTransaccion)
        {
            // A value of 0 means the next number is computed per work as the highest current
            // ANCont + 1. Two inserts running at the same time can read the same maximum.
            if (iContadorLineas == 0)
            {
                iContadorLineas = AcopNece.UltimoContador(sCodigoObra, objTransaccion) + 1;
            }
            string sInsertNonQuery = "INSERT INTO AcopNece (ObrCod, ANCont, ANCapCod, ANDesCod, ANDesCon, ANUniCod, ANUnidad, ANEmpCod, ANArtCod, ANTipUni) VALUES ("
                                + objTransaccion.SQL.TratarCadena(sCodigoObra) + ", "
                                + objTransaccion.SQL.TratarNumeroNonQuery(iContadorLineas) + ", "
                                + objTransaccion.SQL.TratarCadena(sCodigoCapitulo) + ", "
                                + objTransaccion.SQL.TratarCadena(sCodigoDescompuesto) + ", "
                                + objTransaccion.SQL.TratarNumeroNonQuery(iCodigoContrato) + ", "
                                + objTransaccion.SQL.TratarCadena(sCodigoUnitario) + ", "
                                + objTransaccion.SQL.TratarNumeroNonQuery(decUnidades) + ", "
                                + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + ", "
                                + objTransaccion.SQL.TratarCadena(sCodigoArticulo) + ", "
                                + objTransaccion.SQL.TratarCadena(eTipoUnitario.ToString()) +")";

            // Returns the result of ExecuteNonQuery, not the assigned counter.
            return objTransaccion.ExecuteNonQuery(sInsertNonQuery);
        }

        /// <summary>
        /// Función Interna. Edita un registro en una tabla
        /// </summary>
        /// <param name="sCodigoObra">Código Obra</param>
        /// <param name="iContadorLineas">Contador de línea</param>
        /// <param name="sCodigoCapitulo">Código del capítulo</param>
        /// <param name="sCodigoDescompuesto">Código del descompuesto</param>
        /// <param name="iCodigoContrato">Código del contrato del descompuesto</param>
        /// <param name="sCodigoUnitario">Código del unitario</param>
        /// <param name="decUnidades">Unidades</param>
        /// <param name="sCodigoEmpresa">Código de la empresa</param>
        /// <param name="sCodigoArticulo">Código del artículo</param>
        /// <param name="eTipoUnitario">Tipo de unitario</param>
        /// <param name="objTransaccion">BBDD DONDE EJECUTAR</param>
        public static long Update(string sCodigoObra, long iContadorLineas, string sCodigoCapitulo, string sCodigoDescompuesto, long iCodigoContrato, string sCodigoUnitario, decimal decUnidades, string sCodigoEmpresa, string sCodigoArticulo, TipoUnitario eTipoUnitario, BBDD objTransaccion)
        {
            // The row is identified by ObrCod and ANCont. Every other column is overwritten,
            // including the ones passed as null.
            string sUpdateNonQuery = "UPDATE AcopNece SET ANCapCod ="
                                    + objTransaccion.SQL.TratarCadena(sCodigoCapitulo) + ", ANDesCod ="
                                    + objTransaccion.SQL.TratarCadena(sCodigoDescompuesto) + ", ANDesCon ="
                                    + objTransaccion.SQL.TratarNumeroNonQuery(iCodigoContrato) + ", ANUniCod ="
                                    + objTransaccion.SQL.TratarCadena(sCodigoUnitario) + ", ANUnidad ="
                                    + objTransaccion.SQL.TratarNumeroNonQuery(decUnidades) + ", ANEmpCod ="
                                    + objTransaccion.SQL.TratarCadena(sCodigoEmpresa) + ", ANArtCod ="
                                    + objTransaccion.SQL.TratarCadena(sCodigoArticulo) + ", ANTipUni ="
                                    + objTransaccion.SQL.TratarCadena(eTipoUnitario.ToString()) +
                                    "WHERE" + objTransaccion.SQL.TratarCadena("ObrCod", sCodigoObra) +
                                    "AND" + objTransaccion.SQL.TratarNumero("ANCont", iContadorLineas);
            return objTransaccion.ExecuteNonQuery(sUpdateNonQuery);
        }

        /// <summary>
        /// Función Interna. Elimina un registro de una tabla
        /// </summary>
        /// <param name="sCodigoObra">Código Obra</param>
        /// <param name="iContadorLineas">Contador de línea</param>
        /// <param name="objTransaccion">BBDD DONDE EJECUTAR</param>
        public static long Delete(string sCodigoObra, long iContadorLineas, BBDD objTransaccion)
        {
            string sDeleteNonQuery = "DELETE FROM AcopNece WHERE" +
                                        objTransaccion.SQL.TratarCadena("ObrCod", sCodigoObra) +
                                        "AND" + objTransaccion.SQL.TratarNumero("ANCont", iContadorLineas);
            return objTransaccion.ExecuteNonQuery(sDeleteNonQuery);
        }


        public static long UpdateArticuloAsociado(string sCodigoObra, string sCodigoUnitario, string sCodigoEmpresa, string sCodigoArticulo, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            SQL SQL = objTransaccion.SQL;

            // Affects only the rows of the unitario that have no chapter and no breakdown item,
            // that is, the rows not yet distributed. It can change several rows at once.
            string sUpdateNonQuery = "UPDATE AcopNece SET ANEmpCod =" + SQL.TratarCadena(sCodigoEmpresa) + ",ANArtCod =" + SQL.TratarCadena(sCodigoArticulo) +
                                    "WHERE" + SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" + SQL.TratarCadena("ANUniCod", sCodigoUnitario) +
                                    "AND" + SQL.NuloCaracter("AnCapCod") + "AND" + SQL.NuloCaracter("AnDesCod");

            return objTransaccion.ExecuteNonQuery(sUpdateNonQuery);
        }
        #endregion

        #region Existe

        /// <summary>
        /// Indica si se ha asociado el unitario con algún proveedor
        /// </summary>
        /// <param name="sCodigoUnitario"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool Existe(string sCodigoUnitario, BBDD objBBDD)
        {
            // Checks across every work, because it does not filter on ObrCod.
            string sSQL = "SELECT COUNT(*) FROM AcopNece WHERE" + objBBDD.SQL.TratarCadena("ANUniCod", sCodigoUnitario);

            if (objBBDD.ExecuteInt64(sSQL) > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Indica si se ha asociado el unitario con algún proveedor
        /// </summary>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool Existe(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, long iCodigoContrato, string sCodigoUnitario, BBDD objBBDD)
        {
            // The join with ParUnit under the production budget means a unitario that is missing
            // from that budget counts as not existing, even when there is an AcopNece row for it.
            string sSQL = "SELECT COUNT(*) FROM AcopNece INNER JOIN ParUnit ON AcopNece.ObrCod = ParUnit.ObrCod AND AcopNece.ANUniCod = ParUnit.ParUniCod WHERE" +
                            objBBDD.SQL.TratarCadena("ParUnit.TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                            objBBDD.SQL.TratarCadena("AcopNece.ObrCod", sCodigoObra) + "AND" +
                            objBBDD.SQL.TratarCadena("AcopNece.ANCapCod", sCodigoCapitulo) + "AND" +
                            objBBDD.SQL.TratarCadena("AcopNece.ANDesCod", sCodigoDescompuesto) + "AND" +
                            objBBDD.SQL.TratarNumero("AcopNece.ANDesCon", iCodigoContrato) + "AND" +
                            objBBDD.SQL.TratarCadena("AcopNece.ANUniCod", sCodigoUnitario);

            if (objBBDD.ExecuteInt64(sSQL) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Ultimo Contador

        /// <summary>
        /// Retorna el último contador de la tabla AcopNece
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="objTransaccion"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static long UltimoContador(string sCodigoObra, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // When the work has no rows, MAX returns NULL. What comes back in that case depends on
            // ExecuteInt64, and Insert adds 1 to it.
            string sSelectString = "SELECT MAX(ANCont) FROM AcopNece WHERE" + objTransaccion.SQL.TratarCadena("ObrCod", sCodigoObra);
            return objTransaccion.ExecuteInt64(sSelectString);
        }

        #endregion

        /// <summary>
        /// Indica si el artículo de la empresa no tiene ningún registro en la obra sin capítulo ni descompuesto
        /// </summary>
        /// <param name="sCodigoObra"></param>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="sCodigoArticulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool IsPendienteDeAsignar(string sCodigoObra, string sCodigoEmpresa, string sCodigoArticulo, BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM AcopNece WHERE" + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) +
                            "AND" + objBBDD.SQL.TratarCadena("AnEmpCod", sCodigoEmpresa) +
                            "AND" + objBBDD.SQL.TratarCadena("AnArtCod", sCodigoArticulo) +
                            "AND" + objBBDD.SQL.NuloCaracter("AnCapCod") +
                            "AND" + objBBDD.SQL.NuloCaracter("AnDesCod");

            // Returns true when there is no unassigned row for that company and article in the
            // work.
            if (objBBDD.ExecuteInt64(sSQL) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Indica para el articulo asociado, el codigo del unitario asociado
        /// </summary>
        /// <param name="sCodobra"></param>
        /// <param name="sCodEmpresa"></param>
        /// <param name="sCodArticulo"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string GetUnitarioCorrespondienteAArticulo(string sCodCobra, string sCodEmpresa, string sCodArticulo, BBDD objBBDD)
        {
            string sSelectNonQuery;
            SQL objSQL = objBBDD.SQL;

            // It can match more than one row. ExecuteString decides which value is returned.
            sSelectNonQuery = "SELECT ANUniCod FROM AcopNece WHERE " + objSQL.TratarCadena("ObrCod", sCodCobra) + " AND " +
                objSQL.TratarCadena("ANEmpCod", sCodEmpresa) + " AND " + objSQL.TratarCadena("AnArtCod", sCodArticulo);

            return objBBDD.ExecuteString(sSelectNonQuery);
        }
    }
}
