/*
 * Creates the Oracle table PLANCAPITULO, whose key adds CodCapitulo to a work, budget and version,
 * so one version can hold many chapters. The budget column is named CodPresupuesto here but
 * CodPres in PLANCABEZAL, and no foreign key ties the two tables; errors are logged and rethrown.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class PlanCapitulo
    {
        /// <summary>
        /// Confeccionar tabla.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            String sCreateTable = "CREATE TABLE PLANCAPITULO ( " +

                            //datos campo - tipo de dato - nulo/no-nulo
							"CodObra VARCHAR2 (5) NOT NULL, " +
							"CodPresupuesto VARCHAR2 (10) NOT NULL, " +
							"IdVersion NUMBER(9) NOT NULL, " +
							"CodCapitulo VARCHAR2 (10) NOT NULL, " +
							"DescCapitulo VARCHAR2 (40) NULL, " +


							"Constraint PK_PLANCAPITULO Primary Key (CodObra,CodPresupuesto,IdVersion,CodCapitulo) " +


						") ";

            try
            {
                String[] sqlScripts = new string[] { sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla PLANCAPITULO (PlanCapitulo.Construir()");
                throw ex;
            }

        }
    }
}
