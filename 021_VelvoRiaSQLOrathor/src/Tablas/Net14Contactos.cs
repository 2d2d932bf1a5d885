/*
 * Creates NET14CONTACTOS, holding values keyed by client and a contact number, in one statement
 * that is logged and rethrown on failure. NET14CLIENTES and NET14TIPOCONTACTO must exist first
 * because of the two foreign keys. CODCONTACTO allows at most three digits, which caps the numbers
 * available per client.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Contactos
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                    "CREATE TABLE NET14CONTACTOS " +
                       "( CODCLIENTE NUMBER(10,0), CODCONTACTO NUMBER(3,0), CODTIPOCONTACTO " +
                       "VARCHAR2(4 BYTE), VALOR VARCHAR2(100 BYTE), CONSTRAINT PKNETCONT PRIMARY KEY " +
                       "(CODCLIENTE,CODCONTACTO) ENABLE, CONSTRAINT FKNETCONTCLI FOREIGN KEY " +
                       "(CODCLIENTE) REFERENCES NET14CLIENTES (CODCLIENTE) ENABLE, " +
                       "CONSTRAINT FKNETCONTTC FOREIGN KEY (CODTIPOCONTACTO) " +
                       "REFERENCES NET14TIPOCONTACTO (CODTIPOCONTACTO) ENABLE )"
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al crear la tabla NET14CONTACTOS" });
                throw e;
            }
        }        
    }
}
