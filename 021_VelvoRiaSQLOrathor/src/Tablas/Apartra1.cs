#region Using

using System;
using Zalvovex.BasesDatos;
using _Log = BrariTor.Log;
using _Types = Zalvovex.TiposDatos;

#endregion

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Clase APARTRA1 que se encarga de gestionar las distintas partidas/recursos que intervienen en un deseable.
    /// </summary>
    public class Apartra1
    {
        #region Constructor de la tabla

        /// <summary>
        /// Construye nuevas estructuras dentro de la tabla APARTRA1
        /// </summary>
        /// <param name="objBBDD"></param>
        public static void Construir(BBDD objBBDD)
        {
            // Each ALTER runs on its own; if a column already exists the error stops the loop, so
            // the columns after it are not added.
            try
            {
                //Campos de la cabecera de la partida utilizada en la planificación
                string sQueryApHorPrecT = "ALTER TABLE APARTRA1 ADD APHorPrecT  NUMERIC(17,2)";
                // Adds the date column APLiquidad to APARTRA1.
                string sQueryApLiquidad = "ALTER TABLE APARTRA1 ADD APLiquidad   DATE";

                string[] sQueryArray =
                new string[]{sQueryApHorPrecT
                ,sQueryApLiquidad};

                foreach (string sQuery in sQueryArray)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                _Log.LogException(ex, "Error al modificar la tabla APARTRA1: " + ex.Message);
                // Rethrowing with throw ex resets the stack trace to this method.
                throw ex;
            }
        }
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;                    

            // Widens the APInt column to NUMBER(10); this uses Oracle syntax.
            string sQueryApHorPrecT = "ALTER TABLE APARTRA1 MODIFY APInt NUMBER(10)";

            try
            {
                string[] sQueryArray =
                new string[]{sQueryApHorPrecT
                };

                foreach (string sQuery in sQueryArray)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                _Log.LogException(ex, "Error al modificar la tabla APARTRA1");
                throw ex;
            }
        }
        #endregion
    }
}
