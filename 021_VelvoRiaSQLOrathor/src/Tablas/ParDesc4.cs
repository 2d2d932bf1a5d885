/*
 * Holds three schema steps for the Oracle table PARDESC4, each running its statements in array
 * order and logging and rethrowing any error. Construir creates the table with a five-column key
 * and three foreign keys into PARDESCO, so PARDESCO must exist first. Construir1 drops the table,
 * losing its rows, and creates it again without PARDESCOD, leaving a four-column key and two
 * foreign keys. Construir2 widens only PARDESUNIH, so it applies to either layout.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Has only static methods and keeps no state between calls.
    /// </summary>
    public class ParDesc4
    {
        #region Metodos de estructura
        /// <summary>
        /// Creacion de tabla
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL SQL;
            SQL = objBBDD.SQL;

            try
            {
                string sCreateTable;
                // All three foreign keys point at the same PARDESCO key, so PARDESCOD, PARDESCOP
                // and PARDESCOH must each match an existing PARDESCOD of PARDESCO for the same
                // OBRCOD and TPRECOD.
                sCreateTable = "CREATE TABLE PARDESC4 ("+
                               "OBRCOD      CHAR(5) NOT NULL, "+
                               "TPRECOD     CHAR(10) NOT NULL, "+
                               "PARDESCOD   CHAR(15) NOT NULL, "+
                               "PARDESCOP   CHAR(15) NOT NULL, "+
                               "PARDESCOH   CHAR(15) NOT NULL, "+
                               "PARDESUNIH  NUMBER(11,3), "+
                               "PARDESORDEN NUMBER(3), "+
                               "CONSTRAINT PK_PARDESC4 PRIMARY KEY (OBRCOD,TPRECOD,PARDESCOD,PARDESCOP,PARDESCOH), "+
                               "CONSTRAINT FK_PARDESC4_PARDESCO1 FOREIGN KEY (OBRCOD,TPRECOD,PARDESCOD) " +
                               " REFERENCES PARDESCO (OBRCOD,TPRECOD,PARDESCOD), "+
                               "CONSTRAINT FK_PARDESC4_PARDESCO2 FOREIGN KEY (OBRCOD,TPRECOD,PARDESCOP)"+
                               " REFERENCES PARDESCO (OBRCOD,TPRECOD,PARDESCOD), "+
                               "CONSTRAINT FK_PARDESC4_PARDESCO3 FOREIGN KEY (OBRCOD,TPRECOD,PARDESCOH)"+
                               " REFERENCES PARDESCO (OBRCOD,TPRECOD,PARDESCOD) )";
                                   
                String[] sqlScripts = new string[] { sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla ParDesc4");
                throw ex;
            }

        }	
        /// <summary>
        /// Borrar y volver a crear la tabla
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            SQL SQL;
            SQL = objBBDD.SQL;

            try
            {
                string sDropTable;
                sDropTable = "DROP TABLE PARDESC4";
                string sCreateTable;
                sCreateTable = "CREATE TABLE PARDESC4 (" +
                               "OBRCOD      CHAR(5) NOT NULL, " +
                               "TPRECOD     CHAR(10) NOT NULL, " +
                               "PARDESCOP   CHAR(15) NOT NULL, " +
                               "PARDESCOH   CHAR(15) NOT NULL, " +
                               "PARDESUNIH  NUMBER(11,3), " +
                               "PARDESORDEN NUMBER(3), " +
                               "CONSTRAINT PK_PARDESC4 PRIMARY KEY (OBRCOD,TPRECOD,PARDESCOP,PARDESCOH), " +
                               "CONSTRAINT FK_PARDESC4_PARDESCO2 FOREIGN KEY (OBRCOD,TPRECOD,PARDESCOP)" +
                               " REFERENCES PARDESCO (OBRCOD,TPRECOD,PARDESCOD), " +
                               "CONSTRAINT FK_PARDESC4_PARDESCO3 FOREIGN KEY (OBRCOD,TPRECOD,PARDESCOH)" +
                               " REFERENCES PARDESCO (OBRCOD,TPRECOD,PARDESCOD) )";

                // The DROP must precede the CREATE; if the drop fails, for instance because the
                // table does not exist, the loop stops and the CREATE is never run.
                String[] sqlScripts = new string[2] { sDropTable, sCreateTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla ParDesc4");
                throw ex;
            }

        }	
        /// <summary>
        /// Modificar columnas y tipo de datos en tabla PARDESC4
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            SQL SQL;
            SQL = objBBDD.SQL;

            try
            {
                string sAlterTable;
                // NUMBER(11,3) allows 8 integer digits and 3 decimals; NUMBER(14,6) keeps the 8
                // integer digits and raises the decimals to 6, so every stored value still fits.
                sAlterTable = "ALTER TABLE PARDESC4 MODIFY PARDESUNIH NUMBER(14,6)";

                String[] sqlScripts = new string[] { sAlterTable };

                foreach (string sql in sqlScripts)
                    objBBDD.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar o actualizar la tabla ParDesc4");
                throw ex;
            }

        }	
        #endregion
    }
}
