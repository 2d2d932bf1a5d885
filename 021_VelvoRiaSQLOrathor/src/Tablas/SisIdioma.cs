/*
 * Builds and reads the SISIDIOMA language table. Construir creates the table and seeds the default
 * row 'ESP'. Construir1 then adds an active-flag column and sets it to 'S' on every existing row,
 * so it needs the table to exist first. dtIdioma returns the code and name of each language,
 * sorted by name, for lookups.
 */
using System;

using BrariTor;
using System.Data;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class SisIdioma
    {
        public static void Construir(Zalvovex.BasesDatos.BBDD objBBDD)
        {

            Zalvovex.BasesDatos.SQL objSqlOrathor = objBBDD.SQL;

            try
            {
                // The check constraints allow only a comma or a dot as the decimal and thousands
                // separators. The seed row uses a comma for decimals and a dot for thousands,
                // which satisfies both checks.
                string[] cmd = {"CREATE TABLE SISIDIOMA "
                +"( "
                +"SI_IDIOMA VARCHAR2(10 BYTE) NOT NULL, "
                +"SI_NOMBRE VARCHAR2(60 BYTE), "
                +"SI_DESCRIPCION VARCHAR2(120 BYTE), "
                +"SI_FORMATOFECHA VARCHAR2(60 BYTE), "
                +"SI_PUNTODECIMAL VARCHAR2(1 BYTE), "
                +"SI_PUNTOMILLAR VARCHAR2(1 BYTE), "
                +"CONSTRAINT CK_SI_PUNTODECIMAL CHECK (SI_PUNTODECIMAL in (',', '.')), "
                +"CONSTRAINT CK_SI_PUNTOMILLAR CHECK (SI_PUNTOMILLAR in (',', '.')), "
                +"CONSTRAINT PK_SYSIDIOMA PRIMARY KEY (SI_IDIOMA) "
                +")",
                "INSERT INTO SISIDIOMA (SI_IDIOMA, SI_NOMBRE, SI_DESCRIPCION, SI_FORMATOFECHA, SI_PUNTODECIMAL, SI_PUNTOMILLAR) "
                + "VALUES ('ESP', 'Español', 'Idioma por defecto', 'DDMMAAAA', ',', '.')"
                };

                foreach (string cmdAEjecutar in cmd)
                {
                    objBBDD.ExecuteNonQuery(cmdAEjecutar);
                }
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex, "Error al crear la tabla SisIdioma");
                throw ex;
            }



        }




        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
        {


            Zalvovex.BasesDatos.SQL objSqlOrathor = objBBDD.SQL;

            try
            {
                // The ALTER must come before the UPDATE, which marks every row present at that
                // moment as active, including the seeded default.
                string[] cmd = {"ALTER TABLE SISIDIOMA ADD SI_IDIOMAACTIVO VARCHAR2(1)",
                "UPDATE SISIDIOMA SET SI_IDIOMAACTIVO = 'S'"};

                foreach (string cmdAEjecutar in cmd)
                {
                    objBBDD.ExecuteNonQuery(cmdAEjecutar);
                }
            }
            catch (System.Exception ex)
            {
                BrariTor.Log.LogException(ex, "Error al modificar la Tabla SISIDIOMA");
                throw ex;
            }
        }




        /// <summary>
        /// The returned object is always the DataTable created here, never null, filled with the
        /// two selected columns in name order.
        /// </summary>
        public static DataTable dtIdioma(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objdatatable = new DataTable();

            string sql = "SELECT SI_IDIOMA, SI_NOMBRE FROM  SisIdioma ORDER BY SI_NOMBRE";

            objBBDD.CargarDataTable(objdatatable, sql);

            return objdatatable;
        }


        

    }
}
