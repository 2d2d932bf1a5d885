/*
 * Creates BDDescompuestosUnitarios, which records how many units of each unitario a descompuesto
 * uses, per database. BDMaestro and BDUnitarios must already exist for the foreign keys. Failures
 * are logged and rethrown.
 */
using System;
using System.Data;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class BDDescompuestosUnitarios
	{
		public static void Construir(BBDD objBBDD)
        {
            SQL strSQL=objBBDD.SQL;

            // IdDescompuesto is part of the key but carries no foreign key here, so the database
            // does not check it against BDDescompuestos. IdUnitario is checked against BDUnitarios
            // within the same IdBaseDatos.
            string[] strSQLCreate = {
                                    "Create Table BDDescompuestosUnitarios " +
                                    "(" +
                                        "IdBaseDatos     Varchar2(15) not null, " +
                                        "IdDescompuesto  Number(10) not null, " +
				                        "IdUnitario      Number(10) not null, " +
                                        "Unidades        Number(17,6), " +
				
				                        "Constraint PK_BDNivelesUnitarios Primary Key (IdBaseDatos,IdDescompuesto,IdUnitario), " +
				                        "Constraint FK_BDNivelesUnit_BDMaestro Foreign Key (IdBaseDatos)   References BDMaestro (IdBaseDatos), " +
				                        "Constraint FK_BDNivelesUnit_BDUnit Foreign Key (IdBaseDatos,IdUnitario)   References BDUnitarios (IdBaseDatos,IdUnitario) " +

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
                Log.LogException(e, "Error al crear la tabla BDDescompuestosUnitarios");
                throw e;
            }
			
		}
	}
}
