/*
 * Creates the Oracle table PLANCABEZAL, with one row per CodObra, CodPres and IdVersion, which
 * form its primary key. It declares no foreign keys, so it can be created in any order relative to
 * the other PLAN tables. Running it when the table already exists fails, and the error is logged
 * and rethrown.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class PlanCabezal
    {
        /// <summary>
        /// Confeccionar tabla.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            String sCreateTable = "CREATE TABLE PLANCABEZAL ( " +

                            //datos campo - tipo de dato - nulo/no-nulo
							"CodObra VARCHAR2 (5) NOT NULL, " +
							"CodPres VARCHAR2 (10) NOT NULL, " +
							"IdVersion NUMBER(9) NOT NULL, " +
							"DescObra VARCHAR2 (40) NULL, " +
							"Fecha DATE NULL, " +
							"FechaIniPj DATE NULL, " +
							"FechaFinPj DATE NULL, " +
							"LineaBase NUMBER(9) NULL, " +


							"Constraint PK_PLANCABEZAL Primary Key (CodObra,CodPres,IdVersion) " +


						")";

            // The statement is built before the try, so only its execution is inside the logged
            // block.
            try
            {
                String[] sqlScripts = new string[] { sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla PLANCABEZAL (PlanCabezal.Construir()");
                throw ex;
            }

        }
    }
}
