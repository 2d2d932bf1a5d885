/*
 * Creates BDNiveles, a tree of levels per database in which each row has a numeric id, an optional
 * parent id and a code unique within its database. Its foreign key needs BDMaestro to exist first,
 * and Construir1, which widens the description, only makes sense after Construir.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class BDNiveles
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                // IdNivelPadre is nullable and carries no constraint here; UQ_BDNiveles lets the
                // same Codigo appear in different databases but only once in each.
                foreach (string sentencia in new string[]{
   "CREATE TABLE BDNiveles"
	 + "(IdBaseDatos   Varchar2(15) not null, "
	 + "IdNivel       Number(10) not null,   "
	 + "IdNivelPadre  Number(10), "
   + "Codigo        Varchar2(15) not null, "
   + "Descripcion   Varchar2(40), "
  	+ "Constraint PK_BDNiveles Primary Key (IdBaseDatos,IdNivel), "
  	+ "Constraint FK_BDNiveles_BDMaestro Foreign Key (IdBaseDatos) "
  	+ "  References BDMaestro (IdBaseDatos), "
  	+ "Constraint UQ_BDNiveles Unique (IdBaseDatos,Codigo) "
  	+ ")"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla BDNiveles");
                throw e;
            }
        }

        public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;

            // Widens Descripcion from 40 to 200 characters; widening keeps the values already
            // stored.
            String sSQL = "ALTER TABLE BDNIVELES MODIFY DESCRIPCION VARCHAR2(200)";
            try
            {
                foreach (string sentencia in new string[]{
	sSQL
  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al modificar la tabla BDNIVELES");
                throw e;
            }
        }
    }
}
