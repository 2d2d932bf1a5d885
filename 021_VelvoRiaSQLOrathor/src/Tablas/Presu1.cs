using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de Presu1. Se llama Presu1, por el error al acceder a los datos por el JET
    /// </summary>
    public class Presu1
    {
        // Métodos
        #region Métodos

        // ************************************************************************************************ //

        // CREATE's
        public static void Construir1(BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] asSQL = new string[3];

                // Alteración de la tabla
                asSQL[0] = "ALTER TABLE PRESU1 ADD PARCALTIP Char(13) ADD CONSTRAINT CKPRESU1PARCALTIP  CHECK (PARCALTIP in ('sCosto', " +
                           "'sVenta', 'sConstruccion', 'sTerreno', 'ImporteFijo', 'Ninguno'))";
                // PARCALVAL holds either a percentage (for the s-prefixed types) or a fixed amount
                // (for ImporteFijo), with up to 18 digits and 2 decimals.
                asSQL[1] = "ALTER TABLE PRESU1 ADD PARCALVAL Number(18,2)";
                

                // Actualizar la base de datos - PARCALTIP
                asSQL[2] = "UPDATE PRESU1 SET PARCALTIP = 'Ninguno' WHERE PROMCOD LIKE '##%'";

                // Recorremos el vector con las sentencias
                foreach (string sSQL in asSQL)
                {
                    // The statements run in array order. If one fails, the later ones are skipped
                    // and the exception is rethrown after logging.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al modificar PRESU1");
                throw exc;
            }
        }

        /// <summary>
        /// This replaces the CHECK constraint so that a single blank ' ' becomes an accepted
        /// PARCALTIP value alongside the six earlier ones.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // The old constraint is dropped first because the new one reuses the name
            // CKPRESU1PARCALTIP.
            string sSQLa = "ALTER TABLE PRESU1 DROP CONSTRAINT CKPRESU1PARCALTIP";
            string sSQLb = "ALTER TABLE PRESU1 ADD CONSTRAINT CKPRESU1PARCALTIP " +
                           "CHECK (PARCALTIP in ('sCosto', 'sVenta', 'sConstruccion', 'sTerreno', 'ImporteFijo', 'Ninguno', ' '))";
            
            try
            {
                // Vector con las sentencias SQL
                string[] asSQL = new string[2];

                // Alteración de la tabla 
                asSQL[0] = sSQLa;
                // If the drop fails, the add is never attempted. If the add fails, the table is
                // left with no CHECK on PARCALTIP.
                asSQL[1] = sSQLb;

                // Recorremos el vector con las sentencias
                foreach (string sSQL in asSQL)
                {
                    // This runs on objBBDD rather than a named transaction object. These are
                    // schema changes, not row writes.
                    objBBDD.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al modificar PRESU1");
                throw exc;
            }
        }
        /// <summary>
        /// Comprobar si existe la partida del presupuesto con el código
        /// </summary>
        /// <param name="sCodigoPartida">Código de la Partida.</param>
        /// <param name="objBBDD">Base de datos.</param>
        /// <returns></returns>
        public static bool Existe(string sCodigoPartida, BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si la partida existe
            string sSQL = "SELECT COUNT(*) FROM Presu1 WHERE" +
                            objSQL.TratarCadena("ParCod", sCodigoPartida);

            // Any PRESU1 row with this ParCod counts, in any development or budget.
            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        }

        // Método para comprobar si existe la partida del presupuesto por el código
        public static bool Existe(string sCodigoPromocion, 
                                  string sCodigoPresupuesto,
                                  string sCodigoPartida,
                                  BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si la partida existe
            string sSQL = "SELECT COUNT(*) FROM Presu1 WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto) +
                          "AND" +
                          objSQL.TratarCadena("ParCod", sCodigoPartida);
            
            // All three keys must match on the same PRESU1 row.
            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        }

        // Obtener la descirpción de la partida del presupuesto
        public static string Descripcion(string sCodigoPromocion,
                                         string sCodigoPresupuesto,
                                         string sCodigoPartida,
                                         BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para obtener la descripción de la partida
            string sSQL = "SELECT ParDes FROM Presu1 WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto) +
                          "AND" +
                          objSQL.TratarCadena("ParCod", sCodigoPartida);
            
            // The value is returned exactly as ExecuteString gives it, with no handling here for a
            // missing item.
            return (objBBDD.ExecuteString(sSQL));
        }

        // Obtener el código contable de la partida 
        public static string CuentaContable(string sCodigoPromocion,
                                            string sCodigoPresupuesto,
                                            string sCodigoPartida,
                                            BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objTransaccion.SQL;

            // Montamos la sentencia SQL
            string sSQL = "SELECT ParCta FROM Presu1 WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto) +
                          "AND" +
                          objSQL.TratarCadena("ParCod", sCodigoPartida);

            // ParCta is the item's accounting code. This query runs on the transaction passed in,
            // so it can see rows that transaction has not yet committed.
            return (objTransaccion.ExecuteString(sSQL));
        }


        public static string SelectPresupuestosPromociones(BBDD objBBDD)
        {
            // This only builds the SQL text and never executes it. The objBBDD argument is not
            // used in this overload.
            string sSQL = "SELECT PROMCOD, PRECOD, PARCOD, PARDES, PARCALTIP, PARCALVAL FROM PRESU1";
            
            return sSQL;
        }

        public static string SelectPresupuestosPromociones(string sCodigoPromocion, BBDD objBBDD)
        {
            // This is the same column list as the overload above, restricted to a single
            // development. The caller runs the query.
            string sSQL = "SELECT PROMCOD, PRECOD, PARCOD, PARDES, PARCALTIP, PARCALVAL FROM PRESU1 WHERE" +
                           objBBDD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            
            return sSQL;
        }

        // ************************************************************************************************ //

        // DELETE's

        /// <summary>
        /// Borrar la información del presupuesto de una promoción procedente de la tabla PRESU1.
        /// </summary>
        /// <param name="sCodigoPromocion">Código de la promoción.</param>
        /// <param name="objTransaccion">Transacción.</param>
        public static void BorrarPresupuestoPromocion(string sCodigoPromocion, BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] asSQL = new string[1];

                // Borrado en Presu1
                asSQL[0] = "DELETE FROM PRESU1 WHERE" +
                                objSQL.TratarCadena("PROMCOD", sCodigoPromocion);

                // Recorremos el vector con las sentencias
                foreach (string sSQL in asSQL)
                {
                    // All PRESU1 items for the development are removed, across all of its budgets.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al borrar datos de Presu1");
                throw exc;
            }
        }

        // ************************************************************************************************ //

        // INSERT's

        /// <summary>
        /// Insertar la información del presupuesto de una promoción en la tabla PRESU1.
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="decValorTerreno">Valor del terreno de la promoción.</param>
        /// <param name="decValorConstruccion">Valor de la construcción de la promoción.</param>
        /// <param name="decValorVenta">Valor de venta de la promoción.</param>
        /// <param name="objTransaccion">Transacción.</param>
        public static void InsertarPresupuestoPromocion(string sCodigoPromocionDestino,
                                                        string sCodigoPresupuestoOrigen,
                                                        decimal decValorTerreno,
                                                        decimal decValorConstruccion,
                                                        decimal decValorVenta,
                                                        BBDD objTransaccion)
        {
            // Insertamos los elementos s/Costo
            InsertarPresupuestoPromocionSCosto(sCodigoPromocionDestino, sCodigoPresupuestoOrigen,
                                               decValorTerreno + decValorConstruccion, objTransaccion);

            // Insertamos los elementos s/Construcción
            InsertarPresupuestoPromocionSCostoConstruccion(sCodigoPromocionDestino, sCodigoPresupuestoOrigen,
                                               decValorConstruccion, objTransaccion);
            
            // Insertamos los elementos s/Terreno
            InsertarPresupuestoPromocionSCostoTerreno(sCodigoPromocionDestino, sCodigoPresupuestoOrigen,
                                               decValorTerreno, objTransaccion);
            
            // Insertamos los elementos s/Venta
            InsertarPresupuestoPromocionSVenta(sCodigoPromocionDestino, sCodigoPresupuestoOrigen,
                                               decValorVenta, objTransaccion);

            // Insertamos los elementos de importe del presupuesto
            InsertarPresupuestoPromocionImportesFijos(sCodigoPromocionDestino, sCodigoPresupuestoOrigen, objTransaccion);
            
            // Insertamos el resto de elementos de los que no hay cálculo
            InsertarPresupuestoPromocionResto(sCodigoPromocionDestino, sCodigoPresupuestoOrigen, objTransaccion);
        
        }

        /// <summary>
        /// Insertar los datos en la tabla PRESU1, apartado s/Costo
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="decValorCosto">Valor del costo de la promoción.</param>
        /// <param name="objTransaccion">Transacción.</param>
        private static void InsertarPresupuestoPromocionSCosto(string sCodigoPromocionDestino,
                                                               string sCodigoPresupuestoOrigen,
                                                               decimal decValorCosto,
                                                               BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] astrSQL = new string[1];

                // Montamos la sentencia SQL
                astrSQL[0] = "INSERT INTO PRESU1 (PROMCOD,PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE," +
                             "PARCTA,PARIVAT,PARIMP,PARCALTIP,PARCALVAL) SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) + 
                             ",PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE,PARCTA,PARIVAT,ROUND((PARCALVAL/100) * '" 
                             + decValorCosto + "',2),PARCALTIP,PARCALVAL FROM PRESU1 WHERE"  +
                             objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" + objSQL.TratarCadena("PARCALTIP" , "sCosto");
                
                // Recorremos el vector con las sentencias
                foreach (string sSQL in astrSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar en Presu1 - s/Costo");
                throw exc;
            }
        }

        /// <summary>
        /// Insertar los datos en la tabla PRESU1, apartado s/Construcción
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="decValorCostoConstruccion">Valor de la construcción de la promoción.</param>
        /// <param name="objTransaccion">Transcción.</param>
        private static void InsertarPresupuestoPromocionSCostoConstruccion(string sCodigoPromocionDestino,
                                                                           string sCodigoPresupuestoOrigen,
                                                                           decimal decValorCostoConstruccion,
                                                                           BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] astrSQL = new string[1];

                // Montamos la sentencia SQL
                astrSQL[0] = "INSERT INTO PRESU1 (PROMCOD,PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE," +
                             "PARCTA,PARIVAT,PARIMP,PARCALTIP,PARCALVAL) SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) + 
                             ",PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE,PARCTA,PARIVAT,ROUND((PARCALVAL/100) * '" 
                             + decValorCostoConstruccion + "',2),PARCALTIP,PARCALVAL FROM PRESU1 WHERE"  +
                             objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" + objSQL.TratarCadena("PARCALTIP" , "sConstruccion");

                
                 // Recorremos el vector con las sentencias
                foreach (string sSQL in astrSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
             }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar datos en Presu1 - s/Construccion");
                throw exc;
            }
        }

        /// <summary>
        /// Insertar los datos en la tabla PRESU1, apartado s/Terreno
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="decValorCostoTerreno">Costo del terreno de la promoción.</param>
        /// <param name="objTransaccion">Transacción.</param>
        private static void InsertarPresupuestoPromocionSCostoTerreno(string sCodigoPromocionDestino,
                                                                      string sCodigoPresupuestoOrigen,
                                                                      decimal decValorCostoTerreno,
                                                                      BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] astrSQL = new string[1];

                // Montamos la sentencia SQL
                astrSQL[0] = "INSERT INTO PRESU1 (PROMCOD,PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE," +
                             "PARCTA,PARIVAT,PARIMP,PARCALTIP,PARCALVAL) SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) +
                             ",PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE,PARCTA,PARIVAT,ROUND((PARCALVAL/100) * '" 
                             + decValorCostoTerreno + "',2),PARCALTIP,PARCALVAL FROM PRESU1 WHERE"  +
                             objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" + objSQL.TratarCadena("PARCALTIP" , "sTerreno");
                

                // Recorremos el vector con las sentencias
                foreach (string sSQL in astrSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar datos en Presu1 - s/Terreno");
                throw exc;
            }
        }

/// <summary>
        /// Insertar los datos en la tabla PRESU1, apartado s/Venta
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="decValorVenta">Valor de venta de la promoción.</param>
        /// <param name="objTransaccion">Transacción.</param>
        private static void InsertarPresupuestoPromocionSVenta(string sCodigoPromocionDestino,
                                                               string sCodigoPresupuestoOrigen,                                                                
                                                               decimal decValorVenta,
                                                               BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] astrSQL = new string[1];

                // Montamos la sentencia SQL
                astrSQL[0] = "INSERT INTO PRESU1 (PROMCOD,PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE," +
                             "PARCTA,PARIVAT,PARIMP,PARCALTIP,PARCALVAL) SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) +
                             ",PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE,PARCTA,PARIVAT,ROUND((PARCALVAL/100) * '" 
                             + decValorVenta + "',2),PARCALTIP,PARCALVAL FROM PRESU1 WHERE"  +
                             objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" + objSQL.TratarCadena("PARCALTIP" , "sVenta");
                
                // Recorremos el vector con las sentencias
                foreach (string sSQL in astrSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar datos en Presu1 - s/Venta");
                throw exc;
            }
        }

        /// <summary>
        /// Instertar los datos de los elementos con opción de importe fijo
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="objTransaccion">Transacción.</param>
        private static void InsertarPresupuestoPromocionImportesFijos(string sCodigoPromocionDestino,
                                                                      string sCodigoPresupuestoOrigen,
                                                                      BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] astrSQL = new string[1];

                // Montamos la sentencia SQL
                astrSQL[0] = "INSERT INTO PRESU1 (PROMCOD,PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE," +
                             "PARCTA,PARIVAT,PARIMP,PARCALTIP,PARCALVAL) SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) +
                             ",PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE,PARCTA,PARIVAT,PARCALVAL,PARCALTIP,PARCALVAL FROM PRESU1 WHERE" +
                            objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" + objSQL.TratarCadena("PARCALTIP" , "ImporteFijo");
                
                // Recorremos el vector con las sentencias
                foreach (string sSQL in astrSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar datos en Presu1 - Importes Fijos");
                throw exc;
            }
        }

        /// <summary>
        /// Insertar el resto de datos no afectados por los datos de la promoción
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="objTransaccion">Transacción.</param>
        private static void InsertarPresupuestoPromocionResto(string sCodigoPromocionDestino,
                                                               string sCodigoPresupuestoOrigen,
                                                               BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] astrSQL = new string[1];

                // Montamos la sentencia SQL
                astrSQL[0] = "INSERT INTO PRESU1 (PROMCOD,PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE," +
                             "PARCTA,PARIVAT,PARIMP,PARCALTIP,PARCALVAL) SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) +
                             ",PRECOD,PARCOD,PARDES,PARPER,PARACT,PARNVTO,PARDIA,PARFECI,PARCTEMP,PARCTAEJE,PARCTA,PARIVAT,0,PARCALTIP,PARCALVAL FROM PRESU1 WHERE"  +
                             objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) +
                             "AND PARCALTIP NOT IN ('sCosto','sConstruccion','sTerreno','sVenta','ImporteFijo')";
                
                // Recorremos el vector con las sentencias
                foreach (string sSQL in astrSQL)
                {
                    // PARIMP is fixed at 0 for these items, because there is no base to compute
                    // from.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar datoe en Presu1 - Sin Cálculo");
                throw exc;
            }
        }

        // ************************************************************************************************ //

        // Utilidades para el cálculo del presupuesto de la promoción

        /// <summary>
        /// Calcular la suma de los resto de gastos del presupuesto maestro
        /// </summary>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="decValorVenta">Valor de venta de la promoción.</param>
        /// <param name="decValorTerreno">Valor del terreno de la promoción.</param>
        /// <param name="decValorConstruccion">Valor de la construcción de la promoción.</param>
        /// <param name="objBBDD">Base de datos.</param>
        /// <returns>Importe de suma de todos los elementos</returns>
        public static decimal decRestoDeGastosPresupuestoMaestro(string sCodigoPresupuestoOrigen,
                                                                  decimal decValorVenta,
                                                                  decimal decValorTerreno,
                                                                  decimal decValorConstruccion,
                                                                  BBDD objBBDD)
        {
            
            // Variables
            decimal decSCosto = 0, decSVenta = 0, decSConstruccion = 0, decSTerreno = 0, decSImporteFijo = 0;

        
            // SELECT para obtener la suma del costo
            string sSQL = "SELECT SUM(ROUND(('" + decValorTerreno + "' + '" + decValorConstruccion +"') * (PARCALVAL/100),2)) FROM PRESU1 WHERE" +
                             objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" +
                             objBBDD.SQL.TratarCadena("PARCALTIP" , "sCosto");
            
            // The cost base here is land plus building, the same as in
            // InsertarPresupuestoPromocion. For example, 100000 + 400000 at 2.5 percent gives
            // 12500.00.
            decSCosto = objBBDD.ExecuteDecimal(sSQL);

            // SELECT para obtener la suma de venta
            sSQL = "SELECT SUM(ROUND(('" + decValorVenta + "') * (PARCALVAL/100),2)) FROM PRESU1 WHERE" +
                             objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" +
                             objBBDD.SQL.TratarCadena("PARCALTIP" , "sVenta");

            decSVenta = objBBDD.ExecuteDecimal(sSQL);

            // SELECT para obtener la suma de construcción
            sSQL = "SELECT SUM(ROUND(('" + decValorConstruccion + "') * (PARCALVAL/100),2)) FROM PRESU1 WHERE" +
                             objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" +
                             objBBDD.SQL.TratarCadena("PARCALTIP" , "sConstruccion");
            
            decSConstruccion = objBBDD.ExecuteDecimal(sSQL);

            // SELECT para obtener la suma de terreno
            sSQL = "SELECT SUM(ROUND(('" + decValorTerreno + "') * (PARCALVAL/100),2)) FROM PRESU1 WHERE" +
                             objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" +
                             objBBDD.SQL.TratarCadena("PARCALTIP" , "sTerreno");
            
            decSTerreno = objBBDD.ExecuteDecimal(sSQL);

            // SELECT para obtener la suma de los elementos de importe fijo
            sSQL = "SELECT SUM(PARCALVAL) FROM PRESU1 WHERE" +
                   objBBDD.SQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen) + "AND" +
                   objBBDD.SQL.TratarCadena("PARCALTIP" , "ImporteFijo");
            
            // Fixed amounts are added as stored, without applying a percentage.
            decSImporteFijo = objBBDD.ExecuteDecimal(sSQL);

           
            // Retornamos la suma total
            return (decSCosto + decSVenta + decSConstruccion + decSTerreno + decSImporteFijo);
        }
        #endregion    
    }
}
