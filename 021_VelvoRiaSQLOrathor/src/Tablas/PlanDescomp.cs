/*
 * Creates the Oracle table PLANDESCOMP, whose six-column key adds CodDescomp and CodCotrato to the
 * work, budget, version and chapter columns also used by PLANCAPITULO, without a foreign key to
 * it. Errors are logged and rethrown to the caller.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class PlanDescomp
    {
        /// <summary>
        /// Confeccionar tabla.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            // The contract column is spelled CodCotrato here and CodContrato in PLANUNITARIO, so
            // joins must name each as it stands. Predecesora has the same VARCHAR2(15) length as
            // CodDescomp, and NUMBER(12,3) allows 9 integer digits and 3 decimals.
            String sCreateTable = "CREATE TABLE PLANDESCOMP ( " +

                            //datos campo - tipo de dato - nulo/no-nulo
							"CodObra VARCHAR2 (5) NOT NULL, " +
							"CodPresupuesto VARCHAR2 (10) NOT NULL, " +
							"IdVersion NUMBER(9) NOT NULL, " +
							"CodCapitulo VARCHAR2 (10) NOT NULL, " +
							"CodDescomp VARCHAR2 (15) NOT NULL, " +
							"CodCotrato NUMBER(9) NOT NULL, " +
							"DescDescomp VARCHAR2 (40) NULL, " +
							"FechaIniPrevista DATE NULL, " +
							"FechaFinPrevista DATE NULL, " +
							"Duracion NUMBER(9) NULL, " +
							"Predecesora VARCHAR2 (15) NULL, " +
							"TipoRelacionPred NUMBER(9) NULL, " +
							"Demora VARCHAR2 (5) NULL, " +
							"Unidades NUMBER(12,3) NULL, " +
							"Medida VARCHAR2 (5) NULL, " +
							"Porcentaje NUMBER(12,3) NULL, " +
							"Costo NUMBER(12,3) NULL, " +
							"Trabajo NUMBER(12,3) NULL, " +
							"FechaDelim DATE NULL, " +
							"FechaLimite DATE NULL, " +
							"TipoDelim NUMBER(9) NULL, " +
							"TipoFechas NUMBER(9) NULL, " +


							"Constraint PK_PLANDESCOMP Primary Key (CodObra,CodPresupuesto,IdVersion,CodCapitulo,CodDescomp,CodCotrato) " +


						") ";

            try
            {
                String[] sqlScripts = new string[] { sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla PLANDESCOMP (PlanDescomp.Construir()");
                throw ex;
            }

        }
    }
}
