/*
 * Creates table G7ContraAnulados with a composite key of ContrCod, EmibCod and ArtCod, plus a
 * foreign key requiring each ContrCod to exist in G7Contra. The single statement runs through the
 * same loop used by the other table builders, and any error is logged and rethrown to the caller.
 */
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class G7ContraAnulados
    {
        public static void Construir(BBDD objBBDD)
        {
            // G7Contra must already exist with ContrCod as a key, or the foreign key clause makes
            // the CREATE fail; running this a second time fails because the table already exists.
            string instruccionSql ="CREATE TABLE G7ContraAnulados "+
                                   "( ContrCod  Number(10) not null, " +
                                   "EmibCod   Char(10) not null, " +
                                   "ArtCod    Char(15) not null, " +
                                   "FpCod     Char(5), " +
                                   "Descuent  Number(17,2), " +
                                   "IVA       Char(2), " +
                                   "Retencio  Number(17,2), " +
                                   "Anticipo  Number(17,2), " +
                                   "Unidades  Number(17,2), " +
                                   "Precio    Number(17,2), " +
                                   "Aval      Number(17,2), " +
                                   "PreObrer  Char(255), " +
                                   "PosObser  Char(255), "+
                                   "CONSTRAINT PK_G7ContraAnulados PRIMARY KEY (ContrCod,EmibCod,ArtCod), " +
                                   "CONSTRAINT FK_G7ContraAnulados_G7Contra FOREIGN KEY (ContrCod) REFERENCES G7Contra (ContrCod) ) ";
            #region Ejecutar
            try
            {
                // The one-element array keeps the shape used by builders with several statements;
                // anything added to it runs after the CREATE, in array order.
                foreach (string instrucion in new string[]
                {
                            instruccionSql
                })
                {
                    objBBDD.ExecuteNonQuery(instrucion);
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla G7ContraAnulados (G7ContraAnulados.Construir()");
                throw ex;
            }
            #endregion
        }

    }
}
