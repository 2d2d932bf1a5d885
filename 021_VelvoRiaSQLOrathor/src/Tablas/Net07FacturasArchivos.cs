/*
 * Builds and extends NET07FacturasArchivos, a table of stored files (a BLOB) each tied to EmiBCod,
 * FCGAlbFac, PrrCod, FCGNro and FCGFec values. Construir1 creates it with Oracle types. Construir2
 * adds IdTipoArchivo, FechaVencimiento and PorDefecto with their constraints. Construir3 sets
 * every row's IdTipoArchivo to 1, and Construir4 adds SIZE_KB. Each later step needs the one
 * before it, and SelectGetFicherosAdjuntos only returns SQL text for a caller to run.
 */
using System;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net07FacturasArchivos
    {
        public static void Construir1(BBDD objTransaccion)
	    {
          string psSQL = "";

          try
          {
            // The CHECK limits TipoFichero to 'Imagen' or 'Otros'. FacturaArchivoCodigo is the
            // only key, so several files can share the same invoice values.
            psSQL = "Create Table NET07FacturasArchivos " + 
                    "(FacturaArchivoCodigo NUMBER(15), " + 
                    "EmiBCod CHAR(10) NOT NULL, " +   
                    "FCGAlbFac CHAR(1) NOT NULL,\t" +
                    "PrrCod\tNUMBER(15) NOT NULL, " +   
                    "FCGNro\tCHAR(15) NOT NULL, " +
                    "FCGFec\tDATE NOT NULL, " +
                    "TipoFichero CHAR(50) NOT NULL, " +
                    "NombreFichero CHAR(100), " +
                    "Descripcion CHAR(100),\t" +  
                    "Fichero BLOB, " +
                    "CONSTRAINT CKFacturasArchivosTipoFichero CHECK (TipoFichero in ('Imagen', 'Otros')), " +
                    "CONSTRAINT PKFacturasArchivosCodigo PRIMARY KEY (FacturaArchivoCodigo))"; 
            

            objTransaccion.ExecuteNonQuery(psSQL);
          }
          catch (Exception theException)
          {
              Log.LogException(theException, "Parámetros extra: Query = " + psSQL);
              throw theException;
          }   
        }


        public static void Construir2( BBDD objBBDD)
	    {
            SQL psSQL = objBBDD.SQL;

           try
          {
            // Adds the columns before the constraints that reference them. Net02TiposArchivos must
            // already exist for the foreign key.
            string[] queries = {
                "ALTER TABLE NET07FACTURASARCHIVOS ADD IdTipoArchivo Number(5,0)",
                "ALTER TABLE NET07FACTURASARCHIVOS ADD FechaVencimiento  Date",
                "ALTER TABLE NET07FACTURASARCHIVOS ADD PorDefecto Varchar2(1)",
                "ALTER TABLE NET07FACTURASARCHIVOS ADD CONSTRAINT FK_Net07FacArch_Net02TipArchiv Foreign Key (IdTipoArchivo) References Net02TiposArchivos (IdTipoArchivo)",
                "ALTER TABLE NET07FACTURASARCHIVOS ADD CONSTRAINT CK_Net07FacArch_PorDefecto Check (PorDefecto in ('S','N'))"};

            foreach (string psQuery in queries)
            {
              objBBDD.ExecuteNonQuery(psQuery);
            }
          }
          catch (Exception ex)
          {
              Log.LogException(ex, "Error al modificar la tabla NET07FACTURASARCHIVOS");
              throw ex;
          }
        }

        /// <summary>
        /// Needs the column from Construir2. Because of that foreign key, when the table has rows a
        /// Net02TiposArchivos row with IdTipoArchivo 1 must exist, or the UPDATE fails.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
          SQL psSQL = objBBDD.SQL;

          var queries = new[] { "UPDATE NET07FACTURASARCHIVOS SET IDTIPOARCHIVO = 1", };

          try
          {
            foreach (string psQuery in queries)
            {
              objBBDD.ExecuteNonQuery(psQuery);
            }
          }
          catch (Exception ex)
          {
            Log.LogException(ex, "Error al actualizar la tabla NET07FACTURASARCHIVOS");
            throw ex;
          }
        }

        public static void Construir4(BBDD objBBDD)
        {
            SQL psSQL = objBBDD.SQL;

            var queries = new[] { "ALTER TABLE NET07FACTURASARCHIVOS ADD SIZE_KB NUMBER(9,0)" };

            try
            {
                foreach (string psQuery in queries)
                {
                    objBBDD.ExecuteNonQuery(psQuery);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al actualizar la tabla NET07FACTURASARCHIVOS");
                throw ex;
            }
        }
        public static string SelectGetFicherosAdjuntos(string sEmpresa, string sTipoEstado, string sCodProveedor, 
                                        string sNumFactura, string sFecha, 
                                        VelvoRia.LogicaNegocio.Enumerados.TipoFichero eTipoFichero, BBDD objBBDD)
        {
            string sResultado;
            // Reads sFecha in dd/MM/yyyy order as day, month and year. Fewer than three parts
            // throws IndexOutOfRangeException, a non-numeric part throws FormatException, and an
            // impossible date throws ArgumentOutOfRangeException.
            string[] fechas = sFecha.Split('/');
            DateTime fecha = new DateTime(Convert.ToInt32(fechas[2]), Convert.ToInt32(fechas[1]), Convert.ToInt32(fechas[0]));

            // Compares the enum member's name with TipoFichero, which the CHECK in Construir1
            // limits to 'Imagen' and 'Otros'.
            sResultado = "SELECT FacturaArchivoCodigo, EmiBCod, FCGAlbFac, PrrCod, FCGNro, FCGFec, TipoFichero, NombreFichero, Fichero, Descripcion FROM Net07FacturasArchivos WHERE " +
                objBBDD.SQL.TratarCadena("EmiBCod", sEmpresa) + "AND" +
                objBBDD.SQL.TratarCadena("FCGAlbFac", sTipoEstado) + "AND" +
                objBBDD.SQL.TratarNumero("PrrCod", sCodProveedor) + "AND" +
                objBBDD.SQL.TratarCadena("FCGNro", sNumFactura) + "AND" +
                objBBDD.SQL.TratarFecha("FCGFec", fecha) + "AND" +
                objBBDD.SQL.TratarCadena("TipoFichero", eTipoFichero.ToString());


            return sResultado;

        }

    }
}
