/*
 * Schema change and lookups for GRUPOSV_, keyed by CoGruCod with a status column CoGruEst.
 * Construir1 adds CoGruDsc and CoGruEst and marks every existing group 'A', the value Activo tests
 * for. Existente reads a different table, PromGruV, which pairs a group with a PromCod.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GruposV_
    {
        public static void Construir1(Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            Zalvovex.BasesDatos.SQL objSQL = objTransaccion.SQL;

            // The order matters: CoGruEst and its check, which allows only 'A' or 'I', must exist
            // before the UPDATE sets every row to 'A'. A failure stops the loop and is logged and
            // rethrown.
            string[] aSQL = 
                {	
                    "ALTER TABLE GRUPOSV_ ADD CoGruDsc CHAR(30)",
					"ALTER TABLE GRUPOSV_ ADD CoGruEst CHAR (1) ADD CONSTRAINT CKGrupoVendedoresEstado CHECK (CoGruEst in ('A', 'I'))",
                    "UPDATE GRUPOSV_ SET CoGruEst = 'A'"
				};
      
            try
            {
                foreach (string sSQL in aSQL)
                {
                    objTransaccion.ExecuteNonQuery(sSQL);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar GRUPOSV_");
                throw ex;
            }
        }
        #region Campos

        public static bool Existe(string sCodigoGrupo, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM GruposV_ WHERE" + objBBDD.SQL.TratarCadena("CoGruCod", sCodigoGrupo);
            if (objBBDD.ExecuteInt64(sSQL) > 0L)
                return true;
            return false;
        }

        public static bool Activo(string sCodigoGrupo, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // A group whose CoGruEst is 'I' or NULL counts as inactive. A missing group also gives
            // false, so this method cannot tell an unknown group from an inactive one.
            string sSQL = "SELECT count(*) FROM GruposV_ WHERE cogruest = 'A' AND " + objBBDD.SQL.TratarCadena("CoGruCod", sCodigoGrupo);
            if (objBBDD.ExecuteInt64(sSQL) > 0L)
                return true;
            return false;
        }

        public static bool Existente(string sCodigoGrupo, string sCodigoProm, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Checks PromGruV, not GruposV_: returns true when the group and PromCod appear
            // together in at least one row.
            string sSQL = "SELECT COUNT(*) FROM PromGruV WHERE" + objBBDD.SQL.TratarCadena("PromGruVen", sCodigoGrupo) + " AND "
             + objBBDD.SQL.TratarCadena("PromCod", sCodigoProm);
            if (objBBDD.ExecuteInt64(sSQL) > 0L)
                return true;
            return false;
        }

        public static string Denominacion(string sCodigoGrupo, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Reads CoGruDsc, the column Construir1 adds; rows that existed before that column was
            // added hold NULL in it until set.
            string sSQL = "SELECT CoGruDsc FROM GruposV_ WHERE " + objBBDD.SQL.TratarCadena("CoGruCod", sCodigoGrupo);
            return objBBDD.ExecuteString(sSQL);
        }

        #endregion
    }
}
