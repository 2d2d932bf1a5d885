/*
 * Creates BDNIVELESUNITARIOS, linking levels to unit items within one database; the three-column
 * key lets a unit item appear at most once per level. Both BDNIVELES and BDUNITARIOS must already
 * exist.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class BDNivelesUnitarios
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                // The two foreign keys share IDBASEDATOS, so a level and a unit item can only be
                // linked when both belong to the same database.
                foreach (string sentencia in new string[]{
   "Create Table BDNIVELESUNITARIOS"
  + "(IDBASEDATOS VARCHAR2(15) not null, "
  + "IDNIVEL NUMBER(10) not null, "
  + "IDUNITARIO NUMBER(10) not null, "
  + "Constraint PK_BDNIVELESUNI Primary Key (IDBASEDATOS,IDNIVEL,IDUNITARIO), "
  + "Constraint FK_BDNIVELESUNI_BDNIVELES Foreign Key (IDBASEDATOS,IDNIVEL) "
  + "References BDNIVELES (IDBASEDATOS,IDNIVEL), "
  + "Constraint FK_BDNIVELESUNI_BDUNITARIOS Foreign Key (IDBASEDATOS,IDUNITARIO) "
  + "References BDUNITARIOS (IDBASEDATOS,IDUNITARIO) "
  + ")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla BDNivelesUnitarios");
                throw e;
            }
        }
    }
}
