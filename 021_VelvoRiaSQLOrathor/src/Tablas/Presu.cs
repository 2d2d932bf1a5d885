using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Descripción breve de Presu.
    /// </summary>
    public class Presu
    {
        // Métodos
        #region Métodos

        // ************************************************************************************************ //

        // SELECT's

        // Método para comprobar si existe un presupuesto de una promoción
        // por su código
        // Variable sCodigoPresupuesto puede quedarse sin datos (devolverá todos los presupuestos)
        public static bool Existe(string sCodigoPresupuesto, BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si el presupuesto existe
            string sSQL = "SELECT COUNT(*) FROM Presu WHERE" +
                            objSQL.TratarCadena("PreCod", sCodigoPresupuesto);

            // A count above zero means at least one PRESU row matched. The count is not compared
            // with one, so duplicate codes still return true.
            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        }

        // Método para comprobar si existe un presupuesto de una promoción
        // por su código
        // Variables sCodigoPromocion y sCodigoPresupuesto pueden quedarse sin datos 
        // (devolverá todos los presupuestos de todas las promociones)
        public static bool Existe(string sCodigoPromocion, 
                                  string sCodigoPresupuesto, 
                                  BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si el presupuesto existe
            string sSQL = "SELECT COUNT(*) FROM Presu WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto);
            
            // Both conditions must hold for the same row. If the promotion and the budget each
            // exist only in different rows, the result is false.
            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        }

        // Método para comprobar si existe un presupuesto de una promoción por su código
        // Variables sCodigoPromocion y sCodigoPresupuesto pueden quedarse sin datos 
        // (devolverá todos los presupuestos de todas las promociones)
        public static bool Existe(string sCodigoPromocion,
                                  string sCodigoPresupuesto,
                                  BBDD objBBDD,
                                  params TipoGastoIngreso[] aobjTipoGastoIngreso)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si el presupuesto existe
            string sSQL = "SELECT COUNT(*) FROM Presu WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto) +
                          "AND (";

            // The types are joined with OR inside one bracket, so a row counts if its PreTipGI
            // matches any one of them.
            foreach (TipoGastoIngreso objTipoGastoIngreso in aobjTipoGastoIngreso)
            {
                // Each type is compared by its enum member name from ToString(). The values stored
                // in PreTipGI must therefore be spelled exactly like the enum names.
                sSQL = sSQL + objSQL.TratarCadena("PreTipGI", objTipoGastoIngreso.ToString()) + "OR";
            }

            // This drops the trailing "OR" left by the last loop pass and closes the bracket. It
            // relies on at least one type being passed. With an empty array, the last two
            // characters of the fixed "AND (" text would be cut instead.
            sSQL = sSQL.Substring(0, sSQL.Length - 2) + ")";

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        }

        // Obtener la descirpción del presupuesto
        public static string Descripcion(string sCodigoPromocion, 
                                         string sCodigoPresupuesto,
                                         BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para obtener la descripción del presupuesto
            string sSQL = "SELECT PreDes FROM Presu WHERE"  +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto);
            
            // The value comes straight from ExecuteString. No check here covers a missing row or
            // more than one matching row.
            return (objBBDD.ExecuteString(sSQL));
        }

        // Obtener el tipo de gasto/ingreso del presupuesto
        public static string TipoGastoIngreso(string sCodigoPromocion, string sCodigoPresupuesto, BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para obtener el tipo de gasto/ingreso del presupuesto
            string sSQL = "SELECT PreTipGI FROM Presu WHERE" +
                          objSQL.TratarCadena("PromCod", sCodigoPromocion) +
                          "AND" +
                          objSQL.TratarCadena("PreCod", sCodigoPresupuesto);

            // This returns the stored PreTipGI text as it is, not a TipoGastoIngreso value.
            // Callers comparing it with the enum must use its name.
            return (objBBDD.ExecuteString(sSQL));
        }


        /// <summary>
        /// The argument is matched against PromCod, not PreCod, despite its name. Any PRESU row
        /// belonging to that development makes this true.
        /// </summary>
        public static bool ExistePromocion(string sCodigoPresupuesto, BBDD objBBDD)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objBBDD.SQL;

            // SELECT para comprobar si la Promoción existe
            string sSQL = "SELECT COUNT(*) FROM Presu WHERE" +
                            objSQL.TratarCadena("PromCod", sCodigoPresupuesto);

            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            return false;
        }

        // ************************************************************************************************ //

        // DELETE's
        
        /// <summary>
        /// Borrar la información del presupuesto de una promoción procedente de la tabla PRESU
        /// </summary>
        /// <param name="sCodigoPromocion">Código de la promoción.</param>
        /// <param name="objTransaccion">Transacción.</param>
        public static void BorrarPresupuestoPromocion(string sCodigoPromocion, BBDD objTransaccion)
        {
            // Cogemos el SQL de la base de datos
            BasesDatos.SQL objSQL = objTransaccion.SQL;

            // Only the budget headers in PRESU are removed here. Rows in PRESU1 and PRESUSUB are
            // deleted by their own classes on the same transaction.
            try
            {
                // Vector con las sentencias SQL
                string[] asSQL = new string[1];

                // Borrado en Presu
                asSQL[0] = "DELETE FROM PRESU WHERE" +
                                objSQL.TratarCadena("PROMCOD", sCodigoPromocion);

                // Recorremos el vector con las sentencias
                foreach (string sSQL in asSQL)
                {
                    // Every row with this PROMCOD is deleted, whatever its PRECOD. The statement
                    // runs on the caller's transaction, so committing or rolling back is left to
                    // the caller.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al borrar datos de Presu");
                // The exception is logged and then rethrown. Callers still see the failure and can
                // roll back the transaction.
                throw exc;
            }
        }

        // ************************************************************************************************ //

        // INSERT's
        
        /// <summary>
        /// Insertar la información del presupuesto de una promoción en la tabla PRESU.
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

                // Inserción en PRESU
                asSQL[0] = "INSERT INTO PRESU (PROMCOD,PRECOD,PRETIP,PRETIPGI,PREFECI,PREEJE,PREDES,PRETIPPRE) " +
                           "SELECT " + objSQL.TratarCadena(sCodigoPromocionDestino) + 
                           ",PRECOD,PRETIP,PRETIPGI,PREFECI,PREEJE,PREDES,PRETIPPRE FROM PRESU WHERE" +
                           objSQL.TratarCadena("PROMCOD", sCodigoPresupuestoOrigen);

                // Recorremos el vector con las sentencias
                foreach (string sSQL in asSQL)
                {
                    // Rows already present for the destination are not removed here. Whether
                    // copying twice fails or duplicates rows depends on the table's keys.
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception exc)
            {
                // Recogemos la excepción en el log de excepciones y la relanzamos después
                Log.LogException(exc, "Error al insertar datos de Presu");
                throw exc;
            }
        }
        #endregion    
    }
}
