/*
 * Three ordered schema steps for NET07FACTURASALBARANESARCHIVOS, which stores files (name,
 * description, type and BLOB content) keyed by five document columns plus the file number
 * FALBARCHNRO. Construir creates the table. Construir1 adds the IdTipoArchivo, FechaVencimiento
 * and PorDefecto columns with their constraints. Construir2 sets IdTipoArchivo to 1 on every row.
 * The steps must run in that order, because each one uses what the previous one created, and each
 * logs and rethrows any failure.
 */
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net07FacturasAlbaranesArchivos
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objComandosSql = objBBDD.SQL;
            try
            {
                // TIPOFICHERO accepts only 'Imagen' or 'Otros', or NULL, because the column is
                // nullable and a CHECK passes when it evaluates to unknown.
                foreach (string instrucion in new string[]
                {
                    "CREATE TABLE NET07FACTURASALBARANESARCHIVOS "+
			             "( EMIBCOD     CHAR(10) NOT NULL, "+
			              "FCAlbFac    CHAR(1) NOT NULL, "+
			              "PRRCOD      NUMBER(5) NOT NULL, "+
			              "FNro        CHAR(15) NOT NULL, "+
			              "FFec        DATE NOT NULL, "+
			              "FALBARCHNRO NUMBER(10) NOT NULL, "+
			              "TIPOFICHERO CHAR(50), "+
			              "FALBARCHNOM CHAR(255), "+
			              "FALBARCHDES CHAR(255), "+
			              "FALBARCHIVO BLOB, "+
			              "CONSTRAINT PK_NET07FACALBARANESARCHIVOS PRIMARY KEY (EMIBCOD,FCAlbFac,PRRCOD,FNro,FFec,FALBARCHNRO), "+
			              "CONSTRAINT CK_NET07FACALBARANESARCHIVOS CHECK (TIPOFICHERO IN ('Imagen','Otros')) )"
                })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla Net07FacturasAlbaranesArchivos");
                throw ex;
            }
        }
        public static void Construir1(BBDD objBBDD)
        {
            SQL objComandosSql = objBBDD.SQL;
            try
            {
                // The constraints come after the columns they name. Net02TiposArchivos must
                // already exist with IdTipoArchivo as a key, or the foreign key statement fails,
                // and the loop stops with the columns already added. Existing rows get NULL in all
                // three new columns, and PorDefecto is limited to 'S', 'N' or NULL.
                foreach (string instrucion in new string[]
                {
                    "ALTER TABLE NET07FACTURASALBARANESARCHIVOS ADD IdTipoArchivo Number(5,0)",
                    "ALTER TABLE NET07FACTURASALBARANESARCHIVOS ADD FechaVencimiento  Date",
                    "ALTER TABLE NET07FACTURASALBARANESARCHIVOS ADD PorDefecto Varchar2(1)",
                    "ALTER TABLE NET07FACTURASALBARANESARCHIVOS ADD CONSTRAINT FK_Net07FacAlbAr_Net02TipArchi Foreign Key (IdTipoArchivo) References Net02TiposArchivos (IdTipoArchivo)",
                    "ALTER TABLE NET07FACTURASALBARANESARCHIVOS ADD CONSTRAINT CK_Net07FacAlbArch_PorDefecto Check (PorDefecto in ('S','N'))"
                })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla NET07FACTURASALBARANESARCHIVOS");
                throw ex;
            }
        }
        public static void Construir2(BBDD objBBDD)
        {
            SQL objComandosSql = objBBDD.SQL;
            try
            {
                // This sets every row to type 1, not only the NULL ones, so a type 1 row must
                // exist in Net02TiposArchivos or the foreign key rejects the update whenever the
                // table has rows.
                foreach (string instrucion in new string[]
                {
                    "UPDATE NET07FACTURASALBARANESARCHIVOS SET IDTIPOARCHIVO = 1"
                })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al actualizar la tabla NET07FACTURASALBARANESARCHIVOS");
                throw ex;
            }
        }
    }
}
