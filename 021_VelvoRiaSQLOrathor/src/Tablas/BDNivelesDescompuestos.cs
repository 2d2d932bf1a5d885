/*
 * Creates BDNivelesDescompuestos, which links a level to a decomposed item within one database,
 * one row per (database, level, item) triple. BDMaestro and BDDescompuestos must exist before
 * Construir runs, since both are referenced by foreign keys.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class BDNivelesDescompuestos
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                // Only the database and the item are checked by foreign keys; IdNivel is
                // constrained just by NOT NULL and its place in the primary key.
                foreach (string sentencia in new string[]{
   "Create Table BDNivelesDescompuestos  " 
  + "(IdBaseDatos     Varchar2(15) not null, "
  + "IdNivel         Number(10) not null, "
  + "IdDescompuesto  Number(10) not null, "
  + "Constraint PK_BDNivelesDescompuestos Primary Key (IdBaseDatos,IdNivel,IdDescompuesto), "
  + "Constraint FK_BDNivelesDesc_BDMaestro Foreign Key (IdBaseDatos) "
  + "  References BDMaestro (IdBaseDatos), "
   + "Constraint FK_BDNivelesDesc_BDDesc Foreign Key (IdBaseDatos,IdDescompuesto) "
   + "  References BDDescompuestos (IdBaseDatos,IdDescompuesto) "
  + ")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla BDNivelesDescompuestos");
                throw e;
            }
        }
    }
}
