/*
 * Creates, alters and drops the G7ProCon table for Access, Oracle and SQL Server, and reads and
 * writes its rows. Rows are keyed by ObrCod, PrRCod, EmIBCod and ArtCod. Every statement is built
 * as text with the helpers of the SQL object taken from the BBDD passed in, then run through that
 * same BBDD. The status checks treat a row as moving through stages, each marked when a column
 * passes its non-null check: FePetici, then FeRecepc, then Propuest, then Autoriza, then ContrCod.
 * UpdatePropuesto and UpdateAutorizado keep at most one flagged row in each ObrCod/EmIBCod/ArtCod
 * group. Construir must run before Construir1, and the tables it references must exist first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Every member is static and the class keeps no fields. Each call works only through the BBDD
    /// it receives, so the caller decides which connection or transaction the statement joins.
    /// </summary>
    public class G7ProCon
    {
        /// <summary>
        /// Picks one CREATE TABLE text according to the engine the BBDD reports, then runs it once.
        /// The three branches give the same columns, key and foreign keys, and differ only in type
        /// names. Unidades is the one column declared NOT NULL. The foreign keys mean Obras, RePro
        /// and GArticul must already exist when this runs, or the statement fails.
        /// </summary>
        public static void Construir(BBDD objTransaccion)
        {
            string sCommandText = "";
            try
            {
                // Access branch: text columns are VARCHAR, flags and counts are INTEGER, and every
                // money or rate column is DOUBLE.
                if (objTransaccion.IsAccess())
                {
                    sCommandText = "CREATE TABLE G7ProCon (ObrCod VARCHAR(5)"
                                                       + ", PrRCod INTEGER"
                                                       + ", EmIBCod VARCHAR(10)"
                                                       + ", ArtCod VARCHAR(15)";

                    sCommandText += ", ContrCod INTEGER"
                                 +  ", FePetici DATETIME"
                                 +  ", FeRecepc DATETIME"
                                 +  ", DiasEntr INTEGER"
                                 +  ", FPCod VARCHAR(5)"
                                 +  ", Descuent DOUBLE"
                                 +  ", Iva DOUBLE"
                                 +  ", Retencio DOUBLE"
                                 +  ", Anticipo DOUBLE"
                                 +  ", Unidades DOUBLE CONSTRAINT NNUnidadesG7ProCon NOT NULL"
                                 +  ", Precio DOUBLE"
                                 +  ", Aval DOUBLE"
                                 +  ", AvalAcep INTEGER"
                                 +  ", Propuest INTEGER"
                                 +  ", Autoriza INTEGER"
                                 +  ", PreObser VARCHAR(255)"
                                 +  ", PosObser VARCHAR(255)";

                    // The four-column key allows one row per work, provider, company and article
                    // combination. A second Insert with the same four values is refused by the
                    // database.
                    sCommandText += ", PRIMARY KEY (ObrCod, PrRCod, EmIBCod, ArtCod)";

                    // EmIBCod and ArtCod point at GArticul together, so an article code is only
                    // valid paired with its company code.
                    sCommandText += ", FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod)"
                                 +  ", FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod)"
                                 + ", FOREIGN KEY (EmIBCod, ArtCod) REFERENCES GArticul (EmIBCod, ArtCod)";

                    sCommandText += ")";
                }
                else
                    if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                    {
                        sCommandText = "CREATE TABLE G7ProCon (ObrCod CHAR(5)"
                                                           + ", PrRCod NUMBER(5)"
                                                           + ", EmIBCod CHAR(10)"
                                                           + ", ArtCod CHAR(15)";

                        sCommandText += ", ContrCod NUMBER(10)"
                                     +  ", FePetici DATE"
                                     +  ", FeRecepc DATE"
                                     +  ", DiasEntr NUMBER(3)"
                                     +  ", FPCod CHAR(5)"
                                     +  ", Descuent NUMBER(17,2)"
                                     +  ", Iva NUMBER(2,2)"
                                     +  ", Retencio NUMBER(17,2)"
                                     +  ", Anticipo NUMBER(17,2)"
                                     +  ", Unidades NUMBER(17,2) CONSTRAINT NNUnidadesG7ProCon NOT NULL"
                                     +  ", Precio NUMBER(17,2)"
                                     +  ", Aval NUMBER(17,2)"
                                     +  ", AvalAcep NUMBER(1)"
                                     +  ", Propuest NUMBER(1)"
                                     +  ", Autoriza NUMBER(1)"
                                     +  ", PreObser CHAR(255)"
                                     +  ", PosObser CHAR(255)";

                        sCommandText += ", PRIMARY KEY (ObrCod, PrRCod, EmIBCod, ArtCod)";

                        sCommandText += ", FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod)"
                                     +  ", FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod)"
                                     + ", FOREIGN KEY (EmIBCod, ArtCod) REFERENCES GArticul (EmIBCod, ArtCod)";

                        sCommandText += ")";
                    }
                    else
                        if (objTransaccion.IsSqlServer())
                        {
                            sCommandText = "CREATE TABLE G7ProCon (ObrCod CHAR(5)"
                                                               + ", PrRCod INT"
                                                               + ", EmIBCod CHAR(10)"
                                                               + ", ArtCod CHAR(15)";

                            sCommandText += ", ContrCod INT"
                                         +  ", FePetici DATETIME"
                                         +  ", FeRecepc DATETIME"
                                         +  ", DiasEntr INT"
                                         +  ", FPCod CHAR(5)"
                                         +  ", Descuent FLOAT"
                                         +  ", Iva FLOAT"
                                         +  ", Retencio FLOAT"
                                         +  ", Anticipo FLOAT"
                                         +  ", Unidades FLOAT CONSTRAINT NNUnidadesG7ProCon NOT NULL"
                                         +  ", Precio FLOAT"
                                         +  ", Aval FLOAT"
                                         +  ", AvalAcep INT"
                                         +  ", Propuest INT"
                                         +  ", Autoriza INT"
                                         +  ", PreObser CHAR(255)"
                                         +  ", PosObser CHAR(255)";

                            sCommandText += ", PRIMARY KEY (ObrCod, PrRCod, EmIBCod, ArtCod)";

                            sCommandText += ", FOREIGN KEY (ObrCod) REFERENCES Obras (ObrCod)"
                                         +  ", FOREIGN KEY (PrRCod) REFERENCES RePro (PrRCod)"
                                         +  ", FOREIGN KEY (EmIBCod, ArtCod) REFERENCES GArticul (EmIBCod, ArtCod)";

                            sCommandText += ")";
                        }


                // The statement runs inside the try so that a failure on any engine reaches the
                // logging below.
                objTransaccion.ExecuteNonQuery(sCommandText);
            }
            catch (Exception objException)
            {
                // The built statement text is added to the log entry so the failing DDL can be
                // seen. The exception is then rethrown, and callers still get the failure.
                Log.LogException(objException, "Parámetros extra: Query = " + sCommandText);
                throw objException;
            }
        }

        /// <summary>
        /// Changes the type of the Iva column from numeric to a two-character text column on a
        /// table Construir already made. Oracle and SQL Server run three statements in a fixed
        /// order: empty the column, change its type, then fill it. Access runs only the ALTER.
        /// </summary>
        public static void Construir1(BBDD objTransaccion)
        {
            string sQuery = "";
            string sQuery1 = "";
            string sQuery2 = "";
            try
            {
                // Se cambia la columna IVA de Numeric(2,2) a varchar2(2)
                if (objTransaccion.IsAccess())
                {
                    // Access changes the column type in one statement and has no clearing or
                    // filling step.
                    sQuery1 = "ALTER TABLE G7PROCON ALTER COLUMN IVA VARCHAR(2)";
                }
                else
                    if (objTransaccion.IsOracle() || objTransaccion.IsOracleMS() || objTransaccion.IsOracleOleDB())
                    {
                        // Every Iva value is set to NULL before the type change. Existing numbers
                        // such as 0.16 would otherwise have to be converted into a CHAR(2) column,
                        // and Oracle only allows a datatype change on a column that holds no
                        // values.
                        sQuery = "UPDATE G7PROCON SET IVA = NULL";
                        sQuery1 = "ALTER TABLE G7PROCON MODIFY IVA CHAR(2)";
                        // After the change, every row gets a single space, so the column holds
                        // text rather than NULL.
                        sQuery2 = "UPDATE G7PROCON SET IVA = ' '";
                    }
                    else
                        if (objTransaccion.IsSqlServer())
                        {
                            sQuery = "UPDATE G7PROCON SET IVA = NULL";
                            sQuery1 = "ALTER TABLE G7PROCON ALTER COLUMN IVA CHAR(2)";
                            sQuery2 = "UPDATE G7PROCON SET IVA = ' '";
                        }

                // The clearing UPDATE must run before the ALTER, and the filling UPDATE after it.
                // Reversing them would try to convert the old numbers, or leave the new column
                // NULL.
                if (!objTransaccion.IsAccess())
                {
                    objTransaccion.ExecuteNonQuery(sQuery);
                }

                objTransaccion.ExecuteNonQuery(sQuery1);

                if (!objTransaccion.IsAccess())
                {
                    objTransaccion.ExecuteNonQuery(sQuery2);
                }
            }
            catch (Exception objException)
            {
                // The log entry carries sQuery1, the ALTER text, whichever of the three statements
                // raised the exception.
                Log.LogException(objException, "Parámetros extra: Query = " + sQuery1);
                throw objException;
            }
        }

        /// <summary>
        /// Drops the whole table with its rows, logging the statement text and rethrowing if the
        /// database refuses it.
        /// </summary>
        public static void Destruir(BBDD objTransaccion)
        {
            string sCommandText = "DROP TABLE G7ProCon";

            try
            {
                objTransaccion.ExecuteNonQuery(sCommandText);
            }
            catch (Exception objException)
            {
                Log.LogException(objException, "Parámetros extra: Query = " + sCommandText);
                throw objException;
            }
        }

        /// <summary>
        /// Adds one row from its parameters and returns the value ExecuteNonQuery gives back.
        /// Strings go through TratarCadena, dates through TratarFecha, and every number, decimal or
        /// integer, through TratarNumeroNonQuery.
        /// </summary>
        public static long Insert(string sCodigoObra, long iCodigoProveedor, string sCodigoEmpresa
                                 ,string sCodigoArticulo, long iCodigoContrato, DateTime objDateTimePeticion
                                 ,DateTime objDateTimeRecepcion, long iDiasEntrega, string sCodigoFormaPago
                                 ,decimal decDescuento, decimal decRetencion
                                 ,decimal decAnticipo, decimal decUnidades, decimal decPrecio
                                 ,decimal decAval, long iAvalAceptado, long iPropuesto, long iAutorizado
                                 ,string sPreObservaciones, string sPosObservaciones, BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            // The column list names 20 columns and the VALUES part supplies 20 values in the same
            // order. Adding or moving a column means changing both places together. Iva is not in
            // the list, so Insert never sets it.
            string sQuery = "INSERT INTO G7ProCon"
                         + " (ObrCod, PrRCod, EmIBCod, ArtCod, ContrCod, FePetici, FeRecepc, DiasEntr"
                         + ", FPCod, Descuent, Retencio, Anticipo, Unidades, Precio, Aval, AvalAcep"
                         + ", Propuest, Autoriza, PreObser, PosObser)"
                         + " VALUES ("
                         + sql.TratarCadena(sCodigoObra)
                         + "," + sql.TratarNumeroNonQuery(iCodigoProveedor)
                         + "," + sql.TratarCadena(sCodigoEmpresa)
                         + "," + sql.TratarCadena(sCodigoArticulo)
                         + "," + sql.TratarNumeroNonQuery(iCodigoContrato)
                         + "," + sql.TratarFecha(objDateTimePeticion)
                         + "," + sql.TratarFecha(objDateTimeRecepcion)
                         + "," + sql.TratarNumeroNonQuery(iDiasEntrega)
                         + "," + sql.TratarCadena(sCodigoFormaPago)
                         + "," + sql.TratarNumeroNonQuery(decDescuento)
                         + "," + sql.TratarNumeroNonQuery(decRetencion)
                         + "," + sql.TratarNumeroNonQuery(decAnticipo)
                         + "," + sql.TratarNumeroNonQuery(decUnidades)
                         + "," + sql.TratarNumeroNonQuery(decPrecio)
                         + "," + sql.TratarNumeroNonQuery(decAval)
                         + "," + sql.TratarNumeroNonQuery(iAvalAceptado)
                         + "," + sql.TratarNumeroNonQuery(iPropuesto)
                         + "," + sql.TratarNumeroNonQuery(iAutorizado)
                         + "," + sql.TratarCadena(sPreObservaciones)
                         + "," + sql.TratarCadena(sPosObservaciones)
                         + ")";

            // No try/catch here, so database errors reach the caller unlogged.
            return objTransaccion.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Sets FePetici for one row identified by all four key columns. Once that date passes the
        /// NoNuloFecha check, the row counts in ProveedoresPedidoPrecio and IsPedidoPrecio instead
        /// of ProveedoresSinPedirPrecio.
        /// </summary>
        public static long UpdateFechaPeticion(string sCodigoObra, long iCodigoProveedor
                                              ,string sCodigoEmpresa, string sCodigoArticulo
                                              ,DateTime objDateTimePeticion, BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            string sQuery = "UPDATE G7ProCon"
                         + " SET FePetici =" + sql.TratarFecha(objDateTimePeticion)
                         + "WHERE" + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                         ;

            return objTransaccion.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// The filter has only ObrCod and PrRCod, so every article row of that provider in that
        /// work gets the same Aval. For example, a provider with three articles in one work has all
        /// three rows updated.
        /// </summary>
        public static long UpdateAval(string sCodigoObra, long iCodigoProveedor
                                     ,decimal decAval, BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            string sQuery = "UPDATE G7ProCon"
                         + " SET Aval =" + sql.TratarNumeroNonQuery(decAval)
                         + "WHERE" + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         ;

            return objTransaccion.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// True when the row with all four key values exists. The count can only be 0 or 1 because
        /// those columns form the primary key.
        /// </summary>
        public static bool Existe(string sCodigoObra, long iCodigoProveedor
                                 ,string sCodigoEmpresa, string sCodigoArticulo
                                 ,BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + sql.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            return objBBDD.ExecuteInt64(sQuery) > 0;
        }

        /// <summary>
        /// Builds the full provider list and only checks whether it is empty. Callers that also
        /// need the codes can call ProveedoresAsociados once and use Count themselves.
        /// </summary>
        public static bool ExisteProveedorAsociado(string sCodigoObra
                                              ,string sCodigoEmpresa, string sCodigoArticulo
                                              ,BBDD objBBDD)
        {
            return (ProveedoresAsociados(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD).Count > 0);
        }

        /// <summary>
        /// Looser overload: true when the provider has at least one row in the work for any company
        /// and article.
        /// </summary>
        public static bool Existe(string sCodigoObra, long iCodigoProveedor
                                 ,BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + sql.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor);

            return objBBDD.ExecuteInt64(sQuery) > 0;
        }

        /// <summary>
        /// Returns the PrRCod of every row for one work, company and article, each stored in the
        /// ArrayList as a boxed long. If nothing matches, the list is empty, never null.
        /// </summary>
        public static System.Collections.ArrayList ProveedoresAsociados(string sCodigoObra
                                              ,string sCodigoEmpresa, string sCodigoArticulo
                                              ,BBDD objBBDD)
        {
            System.Collections.ArrayList ProveedoresAsociados = new System.Collections.ArrayList();
            System.Data.DataTable        tabla = new System.Data.DataTable();

            SQL sql = objBBDD.SQL;
            string sQuery = "SELECT PrRCod FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            // CargarDataTable fills the local table from the query. The loop then reads only the
            // PrRCod column.
            objBBDD.CargarDataTable(tabla, sQuery);

            foreach(DataRow datarow in tabla.Rows)
            {
                // PrRCod is part of the primary key, so every row has a value for Convert.ToInt64
                // to convert. Callers must unbox items as long.
                ProveedoresAsociados.Add(System.Convert.ToInt64(datarow["PrRCod"]));                
            }
            return ProveedoresAsociados;
        }

        /// <summary>
        /// True when at least one provider of the work, company and article still has no request
        /// date.
        /// </summary>
        public static bool ExisteProveedorSinPedirPrecio(string sCodigoObra
                                              ,string sCodigoEmpresa, string sCodigoArticulo
                                              ,BBDD objBBDD)
        {
            return (ProveedoresSinPedirPrecio(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD).Count > 0);
        }

        /// <summary>
        /// Same list as ProveedoresAsociados, limited to rows whose FePetici passes the NuloFecha
        /// condition, that is, rows whose price has not been requested.
        /// </summary>
        public static System.Collections.ArrayList ProveedoresSinPedirPrecio(string sCodigoObra
                                              ,string sCodigoEmpresa, string sCodigoArticulo
                                              ,BBDD objBBDD)
        {
            System.Collections.ArrayList ProveedoresSinPedirPrecio = new System.Collections.ArrayList();
            System.Data.DataTable        tabla = new System.Data.DataTable();

            SQL sql = objBBDD.SQL;
            // The NuloFecha fragment is the only difference from ProveedoresAsociados. It is the
            // complement of the NoNuloFecha filter in ProveedoresPedidoPrecio.
            string sQuery = "SELECT PrRCod FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                         + "AND" + sql.NuloFecha("FePetici");

            objBBDD.CargarDataTable(tabla, sQuery);

            foreach(DataRow datarow in tabla.Rows)
            {
                ProveedoresSinPedirPrecio.Add(System.Convert.ToInt64(datarow["PrRCod"]));
            }
            return ProveedoresSinPedirPrecio;
        }

        /// <summary>
        /// True when at least one provider of the group has a request date.
        /// </summary>
        public static bool ExisteProveedorPedidoPrecio(string sCodigoObra
                                                      ,string sCodigoEmpresa, string sCodigoArticulo
                                                      ,BBDD objBBDD)
        {
            return (ProveedoresPedidoPrecio(sCodigoObra, sCodigoEmpresa, sCodigoArticulo, objBBDD).Count > 0);
        }

        /// <summary>
        /// Lists the providers whose FePetici passes NoNuloFecha. Together with
        /// ProveedoresSinPedirPrecio, it splits the associated providers into two lists.
        /// </summary>
        public static System.Collections.ArrayList ProveedoresPedidoPrecio(string sCodigoObra
                                              , string sCodigoEmpresa, string sCodigoArticulo
                                              ,BBDD objBBDD)
        {
            System.Collections.ArrayList ProveedoresPedidoPrecio = new System.Collections.ArrayList();
            System.Data.DataTable        tabla = new System.Data.DataTable();

            SQL sql = objBBDD.SQL;
            // Same filter as ProveedoresAsociados plus the NoNuloFecha condition on FePetici.
            string sQuery = "SELECT PrRCod FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                         + "AND" + sql.NoNuloFecha("FePetici");

            objBBDD.CargarDataTable(tabla, sQuery);

            foreach (DataRow datarow in tabla.Rows)
            {
                ProveedoresPedidoPrecio.Add(System.Convert.ToInt64(datarow["PrRCod"]));
            }
            return ProveedoresPedidoPrecio;
        }

        /// <summary>
        /// Reads the units of one fully keyed row. Unidades is declared NOT NULL, so an existing
        /// row always has a value.
        /// </summary>
        public static decimal Unidades(string sCodigoObra, long iCodigoProveedor
                                      ,string sCodigoEmpresa, string sCodigoArticulo
                                      ,BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery= "SELECT Unidades FROM G7ProCon WHERE"
                        + sql.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            return (decimal) objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Reads the price of one fully keyed row and casts the result of ExecuteDecimal to
        /// decimal.
        /// </summary>
        public static decimal Precio(string sCodigoObra, long iCodigoProveedor
                                    ,string sCodigoEmpresa, string sCodigoArticulo
                                    ,BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            string sQuery = "SELECT Precio FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            return (decimal) objTransaccion.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Reads the Descuent column of one fully keyed row.
        /// </summary>
        public static decimal Descuento(string sCodigoObra, long iCodigoProveedor
                                               ,string sCodigoEmpresa, string sCodigoArticulo
                                               ,BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            string sQuery = "SELECT Descuent FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            return (decimal) objTransaccion.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Returns Iva through ExecuteString, to match the CHAR(2) column that Construir1 leaves in
        /// place of the numeric one.
        /// </summary>
        public static string Iva(string sCodigoObra, long iCodigoProveedor
                                               ,string sCodigoEmpresa, string sCodigoArticulo
                                               ,BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            string sQuery = "SELECT Iva FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            return objTransaccion.ExecuteString(sQuery);
        }

        /// <summary>
        /// Filters on work and provider only, as UpdateAval does. Rows written through UpdateAval
        /// share one value, so any matching row gives the same answer.
        /// </summary>
        public static decimal Aval(string sCodigoObra, long iCodigoProveedor, BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery= "SELECT Aval FROM G7ProCon WHERE"
                        + sql.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor);

            return (decimal) objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Reads PreObser for one fully keyed row. PosObser has no reader in this class.
        /// </summary>
        public static string PreObservaciones(string sCodigoObra, long iCodigoProveedor
                                             ,string sCodigoEmpresa, string sCodigoArticulo
                                             ,BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery = "SELECT PreObser FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            return objBBDD.ExecuteString(sQuery);
        }

        /// <summary>
        /// Matches every provider of the work, company and article, with no PrRCod filter and no
        /// ORDER BY. When several rows match, the query does not fix which row's units come back.
        /// </summary>
        public static decimal UnidadesPrimerProveedorAsociado(string sCodigoObra
                                                             ,string sCodigoEmpresa, string sCodigoArticulo
                                                             ,BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery= "SELECT Unidades FROM G7ProCon WHERE"
                        + sql.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            return (decimal) objBBDD.ExecuteDecimal(sQuery);
        }

        /// <summary>
        /// Filters on work, provider and company but not article. Several article rows of the same
        /// provider can match, and no order is given among them.
        /// </summary>
        public static string FormaPago(string sCodigoObra, long iCodigoProveedor
                                      ,string sCodigoEmpresa
                                      ,BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            string sQuery = "SELECT FPCod FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa);

            return objTransaccion.ExecuteString(sQuery);
        }

        /// <summary>
        /// Writes the contract code onto one fully keyed row. Once ContrCod passes NoNuloNumerico,
        /// IsContratado turns true for that group and IsAutorizado turns false.
        /// </summary>
        public static long AsignarContratoArticulo(string sCodObra, long iCodProveedor
                                              ,string sCodEmpresa, string sCodArticulo
                                              ,long iCodContrato, BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            string sQuery = "UPDATE G7ProCon SET ContrCod ="
                          + sql.TratarNumeroNonQuery(iCodContrato)
                          + "WHERE" + sql.TratarCadena("ObrCod", sCodObra)
                          + "AND" + sql.TratarNumero("PrRCod", iCodProveedor)
                          + "AND" + sql.TratarCadena("EmIBCod", sCodEmpresa)
                          + "AND" + sql.TratarCadena("ArtCod", sCodArticulo);

            return objTransaccion.ExecuteNonQuery(sQuery);
        }

        /// <summary>
        /// Returns a DataTable named "Articulos" holding one row per G7ProCon row carrying the
        /// given contract. Each row carries the article description from GArticul.
        /// </summary>
        public static System.Data.DataTable dtGetArticulosContrato(long iCodContrato, BBDD objBBDD)
        {
            string          sSQL;

            // The inner join uses both EmIBCod and ArtCod, as the foreign key does. A G7ProCon row
            // whose article has no GArticul match would not appear. Rows are sorted by article
            // code.
            sSQL = "SELECT G7ProCon.ArtCod AS ArtCod,"
                 + "GArticul.ArtDes AS ArtDes,"
                 + "Precio,FePetici,FeRecepc,Descuent,Unidades,Precio "
                 + "FROM  G7ProCon "
                 + "INNER JOIN GArticul ON G7ProCon.EmIBCod=GArticul.EmIBCod AND G7ProCon.ArtCod=GArticul.ArtCod "
                 + "WHERE " + objBBDD.SQL.TratarNumero("ContrCod", iCodContrato) + " "
                 + "ORDER BY G7ProCon.ArtCod";
            // The table is created empty and filled by CargarDataTable, so a contract with no
            // articles yields an empty table, not null.
            System.Data.DataTable dtbResultado = new System.Data.DataTable("Articulos");
            objBBDD.CargarDataTable(dtbResultado, sSQL);
            return dtbResultado;
        }

        /// <summary>
        /// True when no row of the group has a request date. This includes a group with no rows at
        /// all, where the count is 0.
        /// </summary>
        public static bool IsNoPedidoPrecio(string sCodigoObra, string sCodigoEmpresa
                                            ,string sCodigoArticulo, BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + sql.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + sql.NoNuloFecha("FePetici");

            return objBBDD.ExecuteInt64(sQuery) == 0;
        }

        /// <summary>
        /// Per-provider form: also true when the fully keyed row does not exist.
        /// </summary>
        public static bool IsNoPedidoPrecio(string sCodigoObra, long iCodigoProveedor
                                            ,string sCodigoEmpresa, string sCodigoArticulo
                                            ,BBDD objBBDD)
        {
            SQL sql = objBBDD.SQL;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + sql.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + sql.NoNuloFecha("FePetici");

            return objBBDD.ExecuteInt64(sQuery) == 0;
        }

        /// <summary>
        /// Group check for the "price requested, not yet received" stage. Two counts are taken over
        /// the same work, company and article: rows with FePetici and rows with FeRecepc.
        /// </summary>
        public static bool IsPedidoPrecio(string sCodigoObra
                                         ,string sCodigoEmpresa, string sCodigoArticulo
                                         ,BBDD objBBDD)
        {
            long iPedidosPrecio;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloFecha("FePetici");

            // For example, three providers where two have FePetici and none has FeRecepc give 2
            // and 0, so the result is true. Once any one gets FeRecepc, the second count is 1 and
            // the result turns false.
            iPedidosPrecio = objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");
            long iRecibidosPrecio=objBBDD.ExecuteInt64(sQuery);
            // Both conditions are needed: no request at all also gives zero receipts, and that
            // case must return false.
            if(iPedidosPrecio!=0 && iRecibidosPrecio==0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Same two counts for one fully keyed row, so each is 0 or 1. The result is true only for
        /// a row with a request date and no reception date.
        /// </summary>
        public static bool IsPedidoPrecio(string sCodigoObra, long iCodigoProveedor
                                         ,string sCodigoEmpresa, string sCodigoArticulo
                                         ,BBDD objBBDD)
        {
            long iPedidosPrecio;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloFecha("FePetici");

            iPedidosPrecio = objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");
            long iRecibidosPrecio=objBBDD.ExecuteInt64(sQuery);
            if(iPedidosPrecio!=0 && iRecibidosPrecio==0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Group check for the "price received, nothing proposed" stage. It counts rows with
        /// FeRecepc, then rows whose Propuest passes NoNuloNumerico.
        /// </summary>
        public static bool IsRecibidoPrecio(string sCodigoObra
                                           ,string sCodigoEmpresa, string sCodigoArticulo
                                           ,BBDD objBBDD)
        {
            long iRecibidosPrecio;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");

            iRecibidosPrecio=objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Propuest");
            
            long iPropuestos=objBBDD.ExecuteInt64(sQuery);
            // For example, 2 received and 0 proposed gives true. A single proposed row in the
            // group makes it false for every provider in the group.
            if(iRecibidosPrecio!=0 && iPropuestos==0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Per-row form of the received stage: true when the row has FeRecepc and its Propuest does
        /// not pass NoNuloNumerico.
        /// </summary>
        public static bool IsRecibidoPrecio(string sCodigoObra, long iCodigoProveedor
                                           ,string sCodigoEmpresa, string sCodigoArticulo
                                           ,BBDD objBBDD)
        {
            long iRecibidosPrecio;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloFecha("FeRecepc");

            iRecibidosPrecio=objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Propuest");
            
            long iPropuestos=objBBDD.ExecuteInt64(sQuery);
            if(iRecibidosPrecio!=0 && iPropuestos==0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Group check for the "proposed, not yet authorised" stage. It counts rows passing
        /// NoNuloNumerico on Propuest, then on Autoriza.
        /// </summary>
        public static bool IsPropuesto(string sCodigoObra
                                      ,string sCodigoEmpresa, string sCodigoArticulo
                                      ,BBDD objBBDD)
        {

            long iPropuestos;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Propuest");

            iPropuestos=objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Autoriza");
            long iAutorizados=objBBDD.ExecuteInt64(sQuery);
            // True only when some row is proposed and no row in the group is authorised. For
            // example, counts 1 and 0 give true, and counts 1 and 1 give false.
            if(iPropuestos!=0 && iAutorizados==0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Per-row form of the proposed stage, over the fully keyed row only.
        /// </summary>
        public static bool IsPropuesto(string sCodigoObra, long iCodigoProveedor
                                      ,string sCodigoEmpresa, string sCodigoArticulo
                                      ,BBDD objBBDD)
        {

            long iPropuestos;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Propuest");

            iPropuestos=objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Autoriza");
            long iAutorizados=objBBDD.ExecuteInt64(sQuery);
            if(iPropuestos!=0 && iAutorizados==0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Group check for the "authorised, not yet contracted" stage. It counts rows passing
        /// NoNuloNumerico on Autoriza, then on ContrCod.
        /// </summary>
        public static bool IsAutorizado(string sCodigoObra
                                       ,string sCodigoEmpresa, string sCodigoArticulo
                                       ,BBDD objBBDD)
        {
            long iAutorizados;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Autoriza");

            iAutorizados=objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("ContrCod");
            
            long iContratados=objBBDD.ExecuteInt64(sQuery);
            // A contract on any row of the group, set through AsignarContratoArticulo, makes this
            // false even when the authorised row is a different one.
            if(iAutorizados!=0 && iContratados==0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Per-row form of the authorised stage, over the fully keyed row only.
        /// </summary>
        public static bool IsAutorizado(string sCodigoObra, long iCodigoProveedor
                                           ,string sCodigoEmpresa, string sCodigoArticulo
                                           ,BBDD objBBDD)
        {
            long iAutorizados;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("Autoriza");

            iAutorizados=objBBDD.ExecuteInt64(sQuery);

            sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("ContrCod");
            
            long iContratados=objBBDD.ExecuteInt64(sQuery);
            if(iAutorizados!=0 && iContratados==0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Last stage: true as soon as any row of the work, company and article passes
        /// NoNuloNumerico on ContrCod. This check has no second count.
        /// </summary>
        public static bool IsContratado(string sCodigoObra
                                       ,string sCodigoEmpresa, string sCodigoArticulo
                                       ,BBDD objBBDD)
        {
            long iContratados;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("ContrCod");

            iContratados = objBBDD.ExecuteInt64(sQuery);
            if(iContratados != 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Per-row form: true when the fully keyed row passes the ContrCod check.
        /// </summary>
        public static bool IsContratado(string sCodigoObra, long iCodigoProveedor
                                       ,string sCodigoEmpresa, string sCodigoArticulo
                                       ,BBDD objBBDD)
        {
            long iContratados;
            string sQuery= "SELECT COUNT(*) FROM G7ProCon WHERE"
                        + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra)
                        + "AND" + objBBDD.SQL.TratarNumero("PrRCod", iCodigoProveedor)
                        + "AND" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa)
                        + "AND" + objBBDD.SQL.TratarCadena("ArtCod", sCodigoArticulo)
                        + "AND" + objBBDD.SQL.NoNuloNumerico("ContrCod");

            iContratados = objBBDD.ExecuteInt64(sQuery);
            if(iContratados != 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// Toggles the proposed flag of one provider while keeping at most one row with Propuest =
        /// 1 in its work, company and article group. The argument order is work, provider, article,
        /// company, with article before company unlike most methods here. It returns the sum of
        /// both UPDATE results.
        /// </summary>
        public static long UpdatePropuesto(string sCodigoObra, long iCodigoProveedor
                                          ,string sCodigoArticulo, string sCodigoEmpresa
                                          ,BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;

            long iPropuestoOld, iPropuestoNew;
            string sQuery = "SELECT Propuest FROM G7ProCon WHERE"
                          + sql.TratarCadena("ObrCod", sCodigoObra)
                          + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                          + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                          + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            // The current flag of the chosen row decides the new value: 0 becomes 1, and any other
            // value becomes 0.
            iPropuestoOld = objTransaccion.ExecuteInt64(sQuery);
            if(iPropuestoOld == 0)
                iPropuestoNew=1;
            else
                iPropuestoNew=0;

            // This UPDATE has no PrRCod filter, so it clears the flag on every row of the group
            // that holds 1, the chosen row included. It must run before the next UPDATE, or it
            // would erase the flag just set.
            sQuery = "UPDATE G7ProCon SET "
                   + sql.TratarNumero("Propuest", 0)
                   + "WHERE" + sql.TratarCadena("ObrCod", sCodigoObra)
                   + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                   + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                   + "AND" + sql.TratarNumero("Propuest", 1);

            long lInt = objTransaccion.ExecuteNonQuery(sQuery);

            // Only now does the chosen provider get its new flag. For example, with provider 7 at
            // 1 and provider 9 at 0, a call for 9 resets 7 to 0 and sets 9 to 1. A second call for
            // 9 clears it, so no provider is proposed.
            sQuery ="UPDATE G7ProCon SET "
                  + sql.TratarNumero("Propuest", iPropuestoNew)
                  + "WHERE" + sql.TratarCadena("ObrCod", sCodigoObra)
                  + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                  + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                  + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor);

            // The result adds the two UPDATE results, 2 in the example above.
            return (lInt + objTransaccion.ExecuteNonQuery(sQuery));
        }

        /// <summary>
        /// Toggles the authorised flag of one provider, with the same argument order as
        /// UpdatePropuesto. It keeps at most one authorised row in the group and makes the proposed
        /// flag follow the authorised one. Three UPDATEs run in a fixed order, and the sum of their
        /// results is returned.
        /// </summary>
        public static long UpdateAutorizado(string sCodigoObra, long iCodigoProveedor
                                          ,string sCodigoArticulo, string sCodigoEmpresa
                                          ,BBDD objTransaccion)
        {
            SQL sql = objTransaccion.SQL;
            long iAutorizadoOld, iAutorizadoNew;
            string sQuery = "SELECT Autoriza FROM G7ProCon WHERE"
                         + sql.TratarCadena("ObrCod", sCodigoObra)
                         + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor)
                         + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                         + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo);

            iAutorizadoOld = objTransaccion.ExecuteInt64(sQuery);
            if(iAutorizadoOld == 0)
                iAutorizadoNew=1;
            else
                iAutorizadoNew=0;

            // It clears Autoriza = 1 on every row of the group, the chosen row included, before
            // the new value is written.
            sQuery = "UPDATE G7ProCon SET "
                   + sql.TratarNumero("Autoriza", 0)
                   + "WHERE" + sql.TratarCadena("ObrCod", sCodigoObra)
                   + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                   + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                   + "AND" + sql.TratarNumero("Autoriza", 1);

            long lInt = objTransaccion.ExecuteNonQuery(sQuery);

            // It also clears Propuest = 1 across the group, so a proposal on another provider does
            // not survive an authorisation change.
            sQuery = "UPDATE G7ProCon SET "
                   + sql.TratarNumero("Propuest", 0)
                   + "WHERE" + sql.TratarCadena("ObrCod", sCodigoObra)
                   + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                   + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                   + "AND" + sql.TratarNumero("Propuest", 1);

            lInt += objTransaccion.ExecuteNonQuery(sQuery);

            // Both Autoriza and Propuest of the chosen row get the new value. For example, with
            // provider 7 at 1/1 and provider 9 at 0/0, a call for 9 sets 7 to 0/0 and 9 to 1/1,
            // and the returned sum is 1 + 1 + 1 = 3.
            sQuery ="UPDATE G7ProCon SET "
                  + sql.TratarNumero("Autoriza", iAutorizadoNew)
                  + "," + sql.TratarNumero("Propuest", iAutorizadoNew)
                  + "WHERE" + sql.TratarCadena("ObrCod", sCodigoObra)
                  + "AND" + sql.TratarCadena("EmIBCod", sCodigoEmpresa)
                  + "AND" + sql.TratarCadena("ArtCod", sCodigoArticulo)
                  + "AND" + sql.TratarNumero("PrRCod", iCodigoProveedor);

            // Turning authorisation off also leaves the row unproposed, because the last UPDATE
            // writes the same 0 to both columns.
            return (lInt + objTransaccion.ExecuteNonQuery(sQuery));
        }

    }
}
