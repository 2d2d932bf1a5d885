/*
 * Creates GAFORMUL, whose rows pair an item with a component item under one company code, along
 * with a quantity.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GaForMul
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
   "Create Table GAFORMUL "
 +"(EMIBCOD CHAR(10) NOT null,"
 +"ARTCOD CHAR(15) NOT null,"
 +"ArtCodF CHAR(15) NOT null,"
 +"ArtCons NUMERIC(11,3),"
 +"Constraint PK_GAFORMUL PRIMARY KEY(EMIBCOD, ARTCOD, ArtCodF))"
})
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla GaForMul");
                throw e;
            }
        }
    }
}
