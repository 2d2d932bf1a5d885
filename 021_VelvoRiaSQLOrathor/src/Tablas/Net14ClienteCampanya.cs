/*
 * Creates the Oracle-only NET14CLIENTECAMPANYA table that links campaigns and clients. The
 * composite primary key allows one row per client per campaign. The two foreign keys require
 * NET14CAMPANYA and NET14CLIENTES to be created first. ESTADOCLIENTECAMPANYA may be null. Creation
 * errors are logged with a fixed message and rethrown.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14ClienteCampanya
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL odPAdo = objBBDD.SQL;
            try
            {
                // Oracle constraint names must be unique within a schema, so PKNETCLICAMP,
                // FKNETCCCAMP and FKNETCCCLI must not be reused by other tables.
                string[] sQuerys =
                {
                    "CREATE TABLE NET14CLIENTECAMPANYA "+
                    "( "+
                    "CODCAMPANYA NUMBER(10,0), "+
                    "CODCLIENTE NUMBER(10,0), "+
                    "ESTADOCLIENTECAMPANYA VARCHAR2(50 BYTE), "+
                    "CONSTRAINT PKNETCLICAMP PRIMARY KEY (CODCAMPANYA, CODCLIENTE) ENABLE, "+
                    "CONSTRAINT FKNETCCCAMP FOREIGN KEY (CODCAMPANYA) "+
                    "REFERENCES NET14CAMPANYA (CODCAMPANYA) ENABLE, "+
                    "CONSTRAINT FKNETCCCLI FOREIGN KEY (CODCLIENTE) "+
                    "REFERENCES NET14CLIENTES (CODCLIENTE) ENABLE"+
                    " )"
                };

                foreach (string sQuery in sQuerys)
                    objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                string[] sParam = new string[]{"Error al crear la tabla NET14CLIENTECAMPANYA"};
                Log.LogException(ex, sParam);
                throw ex;
            }
        }
    }
}
