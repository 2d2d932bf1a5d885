/*
 * Creates the Oracle table PLANUNITARIO, with one row per IdUnitario under a given work, budget,
 * version, chapter, CodDescomp and contract, giving a seven-column key. Errors are logged and
 * rethrown.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class PlanUnitario
    {
        /// <summary>
        /// Confeccionar tabla.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            // IdUnitario, not CodUnitario, is part of the key, so CodUnitario may be NULL or
            // repeated under one key prefix; Unidades, Trabajo and Costo use NUMBER(12,3) as in
            // PLANDESCOMP.
            String sCreateTable = "CREATE TABLE PLANUNITARIO ( " +

                            //datos campo - tipo de dato - nulo/no-nulo
							"CodObra VARCHAR2 (5) NOT NULL, " +
							"CodPresupuesto VARCHAR2 (10) NOT NULL, " +
							"IdVersion NUMBER(9) NOT NULL, " +
							"CodCapitulo VARCHAR2 (10) NOT NULL, " +
							"CodDescomp VARCHAR2 (15) NOT NULL, " +
							"CodContrato NUMBER(9) NOT NULL, " +
							"IdUnitario NUMBER(9) NOT NULL, " +
							"CodUnitario VARCHAR2 (15) NULL, " +
							"DescUnitario VARCHAR2 (40) NULL, " +
							"Unidades NUMBER(12,3) NULL, " +
							"Trabajo NUMBER(12,3) NULL, " +
							"Costo NUMBER(12,3) NULL, " +

							"Constraint PK_PLANUNITARIO Primary Key (CodObra,CodPresupuesto,IdVersion,CodCapitulo,CodDescomp,CodContrato,IdUnitario) " +


						") ";

            try
            {
                String[] sqlScripts = new string[] { sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla PLANUNITARIO (PlanUnitario.Construir()");
                throw ex;
            }

        }
    }
}
