/*
 * Creates NET07PEDIDOSARCHIVOS, which stores files as BLOBs with a name, description and type,
 * keyed by PEEMP, PECONT and a file number PEARCHNRO, so one PEEMP and PECONT pair can hold many
 * files. Its type column has the same 'Imagen'/'Otros' check as the invoice file table but no
 * foreign key, and a failure is logged and rethrown.
 */
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net07PedidosArchivos
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL objComandosSql = objBBDD.SQL;
            try
            {
                foreach (string instrucion in new string[]
                {
                    "CREATE TABLE NET07PEDIDOSARCHIVOS "+
			             "(PEEMP       CHAR(10) NOT NULL, "+
			              "PECONT      NUMBER(10) NOT NULL, "+
			              "PEARCHNRO   NUMBER(10) NOT NULL, "+
			              "TIPOFICHERO CHAR(50), "+
			              "PEARCHNOM   CHAR(255), "+
			              "PEARCHDES   CHAR(255), "+
			              "PEARCHIVO   BLOB, "+
			              "CONSTRAINT PK_NET07PEDIDOSARCHIVOS PRIMARY KEY (PEEMP,PECONT,PEARCHNRO), "+
			              "CONSTRAINT CK_NET07PEDIDOSARCHIVOS CHECK (TIPOFICHERO IN ('Imagen','Otros')) )"
                })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla Net07PedidosArchivos");
                throw ex;
            }
        }
    }
}
