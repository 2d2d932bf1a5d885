using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de PresuSub.
    /// </summary>
    public class PresuSub
    {
        // Métodos
        #region Métodos

        // ************************************************************************************************ //

        // SELECT's

        // Método para comprobar si existe el concepto de la subpartida 
        public static bool Existe(string sCodigoSubPartida, BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si la subpartida existe
            string sSQL = "SELECT COUNT(*) FROM PresuSub WHERE"+
                            objSQL.TratarCadena("ContPar", sCodigoSubPartida);

            // Any PresuSub row with this ContPar counts, in any development, budget or item.
            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        }

        // Método para comprobar si existe el concepto de la subpartida
        public static bool Existe(string sCodigoPromocion, string sCodigoPresupuesto, 
                                  string sCodigoPartida,
                                  string sCodigoSubPartida, 
                                  BBDD objBBDD)
        {
             // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si la subpartida existe
            string sSQL = "SELECT COUNT(*) FROM PresuSub WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto) +
                          "AND" +
                          objSQL.TratarCadena("ParCod", sCodigoPartida) +
                          "AND" +
                          objSQL.TratarCadena("ContPar", sCodigoSubPartida);


            // All four keys must match on the same PresuSub row.
            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        
        }

        // Obtener la descirpción de la subpartida del presupuesto
        public static string Descripcion(string sCodigoPromocion,
                                         string sCodigoPresupuesto,
                                         string sCodigoPartida,
                                         string sCodigoSubPartida,
                                         BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para obtener la descripción de la subpartida
            string sSQL = "SELECT ParDesSub FROM PresuSub WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto) +
                          "AND" +
                          objSQL.TratarCadena("ParCod", sCodigoPartida) +
                          "AND" +
                          objSQL.TratarCadena("ContPar", sCodigoSubPartida);
            
            // ParDesSub is returned as ExecuteString gives it. No check here covers the case where
            // no sub-item matches.
            return (objBBDD.ExecuteString(sSQL));
        }

        // Obtener el código contable de la subpartida 
        public static string CuentaSubpartida(string sCodigoPromocion,
                                              string sCodigoPresupuesto,
                                              string sCodigoPartida,
                                              string sCodigoSubPartida,
                                              BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // Montamos la sentencia SQL
            string sSQL = "SELECT SParCta FROM PresuSub WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto) +
                          "AND" +
                          objSQL.TratarCadena("ParCod", sCodigoPartida) +
                          "AND" +
                          objSQL.TratarCadena("ContPar", sCodigoSubPartida);

            // SParCta is the sub-item's own accounting code, separate from the item's ParCta in
            // PRESU1.
            return (objBBDD.ExecuteString(sSQL));
        }



        // ************************************************************************************************ //

        // DELETE's

        /// <summary>
        /// Borrar la información del presupuesto de una promoción procedente de la tabla PresuSub.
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

                // Borrado en PresuSub
                asSQL[0] = "DELETE FROM PRESUSUB WHERE" +
                                objSQL.TratarCadena("PROMCOD", sCodigoPromocion);

                // Recorremos el vector con las sentencias
                foreach (string sSQL in asSQL)
                {
                    // All sub-items of the development are deleted, whatever their budget or item.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al borrar datos de PresuSub");
                throw exc;
            }
        }

        // ************************************************************************************************ //

        // INSERT's

        /// <summary>
        /// Insertar la información del presupuesto de una promoción en la tabla PRESUSUB.
        /// </summary>
        /// <param name="sCodigoPromocionDestino">Codigo de la promoción que se quiere insertar.</param>
        /// <param name="sCodigoPresupuestoOrigen">Código del presupuesto que se quiere extraer.</param>
        /// <param name="objTransaccion">Transacción.</param>
        public static void InsertarPresupuestoPromocion(string sCodigoPromocionDestino,
                                                        string sCodigoPresupuestoOrigen,
                                                        BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objTransaccion.SQL;

            try
            {
                // Vector con las sentencias SQL
                string[] asSQL = new string[1];

                // Inserción en PRESUSUB
                asSQL[0] = "INSERT INTO PRESUSUB (PROMCOD,PRECOD,PARCOD,CONTPAR,PARDESSUB,SPARFECI,SPARFECF," +
                           "SPARUNI,SPARPRE,SPARCTEMP,SPARCTEJE,SPARCTA,SPARIVAT) " +
                           "SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) + 
                           ",PRECOD,PARCOD,CONTPAR,PARDESSUB,SPARFECI,SPARFECF,0,0," +
                           "SPARCTEMP,SPARCTEJE,SPARCTA,SPARIVAT FROM PRESUSUB WHERE" +
                           objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen);

                // Recorremos el vector con las sentencias
                foreach (string sSQL in asSQL)
                {
                    // This runs on the caller's transaction together with the PRESU and PRESU1
                    // copies, so one rollback can undo the whole budget copy.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar datos en PresuSub");
                throw exc;
            }
        }
        #endregion    
    }
}
