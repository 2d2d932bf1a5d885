/*
 * Creates BDDescompuestosSubDescomp, which links a parent descompuesto to the child descompuestos
 * it contains, with a quantity per link. Both parent and child must be rows of BDDescompuestos
 * within the same IdBaseDatos. BDMaestro and BDDescompuestos must therefore exist before this
 * runs. Any failure is logged and rethrown.
 */
using System;
using System.Data;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class BDDescompuestosSubDescomp
	{
		public static void Construir(BBDD objBBDD)
        {
            SQL strSQL=objBBDD.SQL;

            // The key lets a given child appear only once under each parent, while the same child
            // can sit under many parents. Unidades is optional and keeps six decimals.
            string[] strSQLCreate = {
                                    "Create Table BDDescompuestosSubDescomp " +
                                    "(" +
                                        "IdBaseDatos         Varchar2(15) not null, " +
                                        "IdDescompuestoPadre Number(10) not null, " +        //Padre
				                        "IdDescompuesto      Number(10) not null, " +        //Hijo
                                        "Unidades            Number(17,6), " +
				
				                        "Constraint PK_BDDescSubDescom Primary Key (IdBaseDatos,IdDescompuestoPadre,IdDescompuesto), " +
				                        "Constraint FK_BDDescSubD_BDMaestro Foreign Key (IdBaseDatos)   References BDMaestro (IdBaseDatos), " +
				                        "Constraint FK_BDDescSubD_BDDesc_1 Foreign Key (IdBaseDatos,IdDescompuestoPadre)   References BDDescompuestos (IdBaseDatos,IdDescompuesto), " +
				                        "Constraint FK_BDDescSubD_BDDesc_2 Foreign Key (IdBaseDatos,IdDescompuesto)   References BDDescompuestos (IdBaseDatos,IdDescompuesto) " +
				                    ")"
				
									}; 
            try 
			{
                foreach(string strConsulta in strSQLCreate) {
                    objBBDD.ExecuteNonQuery(strConsulta);
                }
			} 
            catch(Exception e) 
			{
                Log.LogException(e, "Error al crear la tabla BDDescompuestosSubDescomp");
                throw e;
            }
			
		}
	}
}
