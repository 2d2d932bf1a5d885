/*
 * Creates the Oracle-only NET14ARCHIVOS table. Each row stores one file as a BLOB along with its
 * name, date, description and owning client code. The foreign key references NET14CLIENTESCAB, so
 * that table must already exist, or the CREATE fails and the error is logged and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Archivos
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL odPAdo = objBBDD.SQL;
            try
            {
                // The CHECK constraint admits only 'Documento' or 'Mail' in TIPOFICHERO. A null
                // value still passes, because a CHECK rejects only rows where the condition is
                // false. The unquoted TipoFichero resolves to TIPOFICHERO, since Oracle folds
                // unquoted names to upper case.
                string[] sQuerys =
                {
                    "CREATE TABLE NET14ARCHIVOS "+
                    "( "+
                    "ARCHIVOCODIGO NUMBER(15,0), "+
                    "CLIENTESCODIGO NUMBER(5,0) CONSTRAINT NET14ARCHIVOSCLIENTESCODIGO NOT NULL ENABLE, "+
                    "TIPOFICHERO VARCHAR2(50 BYTE), "+
                    "FECHA DATE, "+
                    "NOMBREFICHERO VARCHAR2(100 BYTE), "+
                    "DESCRIPCION VARCHAR2(100 BYTE), "+
                    "FICHERO BLOB, "+
                    "CONSTRAINT NET14DOMINIOTIPOFICHERO CHECK (TipoFichero IN ('Documento', 'Mail')) ENABLE, "+
                    "CONSTRAINT PK_NET14ARCHIVOCODIGO PRIMARY KEY (ARCHIVOCODIGO) ENABLE, "+
                    "FOREIGN KEY (CLIENTESCODIGO) "+
                    "REFERENCES NET14CLIENTESCAB (CLIENTESCODIGO) ENABLE"+
                    " )"
                };

                foreach (string sQuery in sQuerys)
                    objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                string[] sParam = new string[]{"Error al crear la tabla NET14ARCHIVOS"};
                Log.LogException(ex, sParam);
                throw ex;
            }
        }
    }
}
