/*
 * Builds and later alters the Net12ObrasArchivos table, which keeps files attached to each ObrCod,
 * and builds the query that reads them back. Construir creates the table, and Construir1 adds the
 * type, expiry and default columns with their constraints. Construir2 sets IdTipoArchivo to 1 on
 * every existing row, and Construir3 and Construir4 add one column each. The steps depend on
 * order: each needs the table, and Construir2 needs the column Construir1 adds. Every step logs
 * and rethrows its failure.
 */
using Zalvovex.BasesDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;
using Zalvovex.TiposDatos;
using System;


namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Resumen descriptivo de Net12ObrasArchivos.
    /// </summary>
    public class Net12ObrasArchivos
    {
        public static void Construir(BBDD objTransaccion)
        {
            string sQuery = "";
            try
            {
                // Rows are keyed by ObrCod plus IdArchivo. The check limits Tipo to 'Imagen',
                // 'Otros' or null, and the file content itself sits in the Blob column Archivo.
                sQuery = "Create Table Net12ObrasArchivos " 
                                + "(ObrCod      Char(5) not null,"
                                + " IdArchivo   Number(15) not null,"
                                + " Tipo        VarChar2(50),"
                                + " Nombre      VarChar2(100),"
                                + " Descripcion VarChar2(100),"
                                + " Archivo     Blob,"
                                + " Constraint PK_Net12ObrasArchivos Primary Key (ObrCod,IdArchivo),"
                                + " Constraint CK_Net12ObrasArchivos_Tipo Check (Tipo in ('Imagen','Otros')),"
                                + " Constraint FK_Net12ObrasArchivos_Obras Foreign Key (ObrCod) "
                                + "\t\t References Obras (ObrCod) " 
                                +" )";
                objTransaccion.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                // Unlike the other steps, this log carries the full statement text, since sQuery
                // is declared outside the try.
                Log.LogException(ex, "Parámetros extra: Query = " + sQuery);
                throw ex;
            }
        }
    
        public static void Construir1(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // The foreign key needs Net02TiposArchivos and its IdTipoArchivo key to exist
                // first. PorDefecto takes 'S', 'N' or null. The new columns start null on existing
                // rows, which both constraints accept.
                string[] vQuery = new string[]    {
                    "ALTER TABLE NET12OBRASARCHIVOS ADD IdTipoArchivo Number(5,0)", 
                    "ALTER TABLE NET12OBRASARCHIVOS ADD FechaVencimiento  Date", 
                    "ALTER TABLE NET12OBRASARCHIVOS ADD PorDefecto Varchar2(1)", 
                    "ALTER TABLE NET12OBRASARCHIVOS ADD CONSTRAINT FK_Net12ObrArch_Net02TipArchiv Foreign Key (IdTipoArchivo) References Net02TiposArchivos (IdTipoArchivo)",
                    "ALTER TABLE NET12OBRASARCHIVOS ADD CONSTRAINT CK_Net12ObrArch_PorDefecto Check (PorDefecto in ('S','N'))"
                };
                foreach (string sQuery in vQuery)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla Net12ObrasArchivos");
                throw ex;
            }
        }
    
        public static void Construir2(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // The update has no WHERE, so every row gets type 1. It needs the column added by
                // Construir1 and a row with IdTipoArchivo 1 in Net02TiposArchivos, or the foreign
                // key rejects it.
                string[] vQuery = new string[]    {
                    "UPDATE NET12OBRASARCHIVOS SET IDTIPOARCHIVO = 1"
                };
                foreach (string sQuery in vQuery)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla Net12ObrasArchivos");
                throw ex;
            }
        }
    
        public static void Construir3(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sQuery = "ALTER TABLE NET12OBRASARCHIVOS "
                            + "ADD SIZE_KB NUMBER(9,0)";
            try
            {
                string[] vQuery = new string[] { sQuery };
                foreach (string sQueryAux in vQuery)
                {
                    objBBDD.ExecuteNonQuery(sQueryAux);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla NET12OBRASARCHIVOS");
                throw ex;
            }
        }

        public static void Construir4(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] vQuery = new string[]{
                    "ALTER TABLE NET12OBRASARCHIVOS "
                            + "ADD IDEXTERNO VARCHAR2(255)"
                };
                foreach (string sQuery in vQuery)
                {
                    objBBDD.ExecuteNonQuery(sQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla Net12ObrasArchivos");
                throw ex;
            }
        }

        /// <summary>
        /// Returns only the SQL text and does not run it. Tipo is matched against the enum member's
        /// name from ToString(), so because of the table's check only a member named Imagen or
        /// Otros can match stored rows. The aliases rename Tipo, Nombre and Archivo to TipoFichero,
        /// NombreFichero and Fichero for whoever reads the result.
        /// </summary>
        public static string SelectGetFicherosAdjuntos(string sCodObra, TipoFichero eTipoFichero, BBDD objBBDD)
        {
            string sQuery = "SELECT IdArchivo, ObrCod, Tipo as TipoFichero, Nombre as NombreFichero, Archivo as Fichero, Descripcion as Descripcion " +
                "FROM Net12ObrasArchivos " +
                "WHERE " + objBBDD.SQL.TratarCadena("ObrCod", sCodObra) + "AND" + objBBDD.SQL.TratarCadena("Tipo", eTipoFichero.ToString());
            return sQuery;
        }
    }
}
