/*
 * Defines and fills the BDMaestro table, which holds one row per database code and its
 * description, and answers whether a code is present. Construir creates the table, Construir1
 * copies codes from BASESDAT into it, and Construir2 adds a currency column tied to GMONEDAS, so
 * they are meant to run in that order on one connection. Each of the three build steps sends its
 * statements through ExecuteNonQuery, logs any failure and rethrows it.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class BDMaestro
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                // Statements run one after another; if one throws, those after it are skipped and
                // the ones before it are not undone here.
                foreach (string sentencia in new string[]{
                    "CREATE TABLE BDMaestro"
                     + "(IdBaseDatos Varchar2(15) not null, "
                     + "Descripcion Varchar2(60), "
                     + "Constraint PK_BBDDMaestro Primary Key (IdBaseDatos) "
                     + ")"
                     })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                // Logs and then rethrows, so the caller still sees the failure and can stop the
                // build.
                BrariTor.Log.LogException(e, "Error al crear la tabla BDMaestro");
                throw e;
            }
        }

        public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                // Both sides are trimmed, so 'A1   ' in BASESDAT matches 'A1' already in BDMaestro
                // and is skipped; this lets the copy run again without adding codes it already
                // copied. Two BASESDAT rows with the same trimmed code both pass the filter, and
                // the primary key then rejects the statement.
                foreach (string sentencia in new string[]{
                    "INSERT INTO BDMAESTRO (IDBASEDATOS, DESCRIPCION) "
                    + "SELECT TRIM(MAEUNIBDAT), TRIM(MAEUNIBDDE) "
                    + "FROM BASESDAT WHERE TRIM(MAEUNIBDAT) NOT IN (SELECT TRIM(IDBASEDATOS) FROM BDMAESTRO)"
                     })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla BDMaestro");
                throw e;
            }
        }

        public static void Construir2(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
  "ALTER TABLE BDMAESTRO ADD MONEDA CHAR(5)",
  "ALTER TABLE BDMAESTRO ADD CONSTRAINT K_BDMAESTRO_GMONEDAS FOREIGN KEY (MONEDA) REFERENCES GMONEDAS (MONCOD)"
 })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla BDMaestro");
                throw e;
            }
        }

        public static bool Existe(string sCodigo, BasesDatos.BBDD objBBDD)
        {
            // The condition text from TratarCadena is appended right after WHERE with no space
            // added here, so its spacing comes from that method.
            String sSQL = "SELECT COUNT(*) FROM BDMaestro WHERE" +
              objBBDD.SQL.TratarCadena("IdBaseDatos", sCodigo);
            // True for any count above zero; the primary key keeps the count at 0 or 1.
            if (objBBDD.ExecuteInt64(sSQL) > 0) return true;
            else return false;
        }
    }
}
