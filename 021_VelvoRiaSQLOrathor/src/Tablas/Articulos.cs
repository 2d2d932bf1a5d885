/*
 * Creates the ARTICULOS table in a single Construir1 step, running its CREATE statement through
 * the BBDD object and logging then rethrowing any error. The table keys rows on IDARTICULO and
 * also rejects a repeated CODIGO.
 */
using System;
using BrariTor;using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class Articulos
	{
		public static void Construir1(BBDD objBBDD)
        {
            //IDArticulo, Codigo, Nombre, Descripcion, UMCOD, 
            //IVASCOD, Stockeable, ControlaStock, IDArticuloFamilia, IDArticuloFamiliaSub, 
            //IDArticuloClase1, IDArticuloClase1SUB, IDClaseGeneral, IDClaseGeneralSub, Activo, 
            //Usuario, FechaAlta
		
			SQL strSQL=objBBDD.SQL;

			// Flag columns such as STOCKEABLE, CONTROLASTOCK and ACTIVO are one-character strings,
			// not booleans. The unique constraint on CODIGO still admits several rows with a null
			// CODIGO, since a unique constraint ignores rows whose key is entirely null.
			string[] strSQLMod= 
				{
						"CREATE TABLE ARTICULOS" +
						"(" +
						"IDARTICULO NUMBER(10) NOT NULL, " +
						"CODIGO VARCHAR2(50), " +
						"NOMBRE VARCHAR2(100), " +
						"DESCRIPCION VARCHAR2(1000), " +
						"UMCOD VARCHAR2(3), " +
						"IVASCOD VARCHAR2(2), " +
						"STOCKEABLE VARCHAR2(1), " +
 						"CONTROLASTOCK VARCHAR2(1), " +
						"IDARTICULOFAMILIA NUMBER(10), " +
						"IDARTICULOFAMILIASUB NUMBER(10), " +
						"IDARTICULOCLASE1 NUMBER(10), " +
						"IDARTICULOCLASE1SUB NUMBER(10), " +
						"IDCLASEGENERAL NUMBER(10), " + 
						"IDCLASEGENERALSUB NUMBER(10), " + 
						"ACTIVO VARCHAR2(1), " +
						"USUARIO VARCHAR2(255), " +
						"FECHAALTA DATE, " +
                        "CONSTRAINT PK_ARTICULOS PRIMARY KEY (IDARTICULO), " +
                        "CONSTRAINT UQ_ARTICULOS UNIQUE (CODIGO) " +
						")"
				};
			try 
			{
                // With one statement the loop runs once; it keeps the same shape as the
                // multi-statement builders.
                foreach(string strConsulta in strSQLMod) 
				{
                    objBBDD.ExecuteNonQuery(strConsulta);
                }
			} 
            catch(Exception e) 
			{
                Log.LogException(e, "Error al modificar la Tabla ARTICULOS");
                throw e;
            }
		}
	}
}
