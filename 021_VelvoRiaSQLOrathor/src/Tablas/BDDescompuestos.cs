/*
 * Builds the BDDescompuestos table and later widens its Descripcion column, each step through its
 * own method. Construir must run first, and BDMaestro must already exist because of the foreign
 * key. Construir1 assumes the table exists. Both methods log a failure and rethrow it to the
 * caller.
 */
using System;
using System.Data;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class BDDescompuestos 
	{
		public static void Construir(BBDD objBBDD)
        {
			SQL strSQL=objBBDD.SQL;

            // Rows are keyed per database by IdBaseDatos plus IdDescompuesto, and Codigo is unique
            // within each IdBaseDatos, so two databases may reuse the same code. PrecioCompra
            // keeps six decimals and PrecioVenta three.
            string[] strSQLCreate ={
                                       "CREATE TABLE BDDescompuestos" +
                                        "(" +
                                            "IdBaseDatos       Varchar2(15) not null, " +
                                            "IdDescompuesto    Number(10) not null, " +
                                            "Codigo            Varchar2(15) not null, " + 
                                            "Descripcion       Varchar2(40), "+
                                            "PrecioCompra      Number(17,6), " +
                                            "PrecioVenta       Number(17,3), " +
				                            "UnidadMedida      Varchar2(3), " +
				                            "Partida           Number(1), " +
                                            "ProduccionDiaria  Number(11,3), " +
                                            "DescripcionLarga  Varchar2(4000), " +
				
				                            "Constraint PK_BDDescompuestos Primary Key (IdBaseDatos,IdDescompuesto), " +
				                            "Constraint FK_BDDescompuestos_BDMaestro Foreign Key (IdBaseDatos)   References BDMaestro (IdBaseDatos), " +
				                            "Constraint UQ_BDDescompuestos Unique (IdBaseDatos,Codigo) " +
				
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
                Log.LogException(e, "Error al crear la tabla BDDescompuestos");
                throw e;
            }
			
		}

        /// <summary>
        /// Widens Descripcion from the 40 characters set in Construir to 200. It runs against a
        /// table Construir has already created.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
   
            SQL strSQL=objBBDD.SQL;

			// The BYTE qualifier sizes the column in bytes, so multi-byte characters count as more
			// than one toward the 200.
			string strSQLMod= @"ALTER TABLE BDDESCOMPUESTOS MODIFY DESCRIPCION VARCHAR2(200 BYTE)";
	
            try 
			{
                string[] strSQLArray=new string[1];
                strSQLArray[0]=strSQLMod;
                foreach(string strConsulta in strSQLArray) 
				{
                    objBBDD.ExecuteNonQuery(strConsulta);
                }
			} 
            catch(Exception e) 
			{
                Log.LogException(e, "Error al modificar la tabla BDDESCOMPUESTOS");
                throw e;
            }

        }
	}
}
