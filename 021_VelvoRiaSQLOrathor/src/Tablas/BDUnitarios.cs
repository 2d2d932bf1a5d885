/*
 * Creates and queries BDUnitarios, the catalogue of unit items per database with prices, unit,
 * nature and family codes. Construir builds the table once BDMaestro exists, Construir1 widens the
 * description, and Existe and DescripcionUnitario look up one item by database code and item code,
 * a pair UQ_BDUnitarios makes unique.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class BDUnitarios
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                // PrecioCompra Number(17,6) holds up to 11 digits before the point and 6 after,
                // such as 12345678901.123456; PrecioVenta Number(17,3) holds 14 and 3. The check
                // accepts only MAT, MAQ, MAO or GGE in Naturaleza, and a null also passes it.
                foreach (string sentencia in new string[]{
   "Create Table BDUnitarios " 
	 + "(IdBaseDatos       Varchar2(15) not null, "
	 + "IdUnitario        Number(10) not null, "
	 + "Codigo            Varchar2(15) not null, "
   + "Descripcion       Varchar2(40), "
	 + "PrecioCompra      Number(17,6), "
   	 + "PrecioVenta       Number(17,3), "
     	 + "UnidadMedida      Varchar2(3), "
     	 + "Naturaleza        Varchar2(3), "
     	 + "Familia           Varchar2(5), "
     	 + "SubFamilia        Varchar2(5), "
    	 + "DescripcionLarga  Varchar2(4000), "
  	 + "Constraint PK_BDUnitarios Primary Key (IdBaseDatos,IdUnitario), "
  	 + "Constraint FK_BDUnitarios_BDMaestro Foreign Key (IdBaseDatos) "
  	 + "  References BDMaestro (IdBaseDatos), "
  	 + "Constraint UQ_BDUnitarios Unique (IdBaseDatos,Codigo), "
  	 + "Constraint CK_BDUnitarios_Naturaleza Check ("
  	 + "Naturaleza in ('MAT','MAQ','MAO','GGE')))"
  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla BDUnitarios");
                throw e;
            }
        }

        public static void Construir1(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;

            // BYTE sets the limit at 200 bytes, so text with multi-byte characters fits fewer than
            // 200 characters.
            String sSQL = "ALTER TABLE BDUNITARIOS MODIFY DESCRIPCION VARCHAR2(200 BYTE)";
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
                BrariTor.Log.LogException(e, "Error al modificar la tabla BDUNITARIOS");
                throw e;
            }
        }

        public static bool Existe(string sCodigoBDDPrecios, string sCodigoUnitario, BasesDatos.BBDD objBBDD)
        {
            BasesDatos.SQL SQLOrathor = objBBDD.SQL;
            // The conditions from TratarCadena are joined to WHERE and AND with no spaces added
            // here, so spacing comes from that method.
            string sSQL = "SELECT COUNT(*) FROM BDUnitarios WHERE" +
              SQLOrathor.TratarCadena("IdBaseDatos", sCodigoBDDPrecios) +
              "AND" + SQLOrathor.TratarCadena("Codigo", sCodigoUnitario);
            // Codigo is unique per database, so the count is 0 or 1.
            return objBBDD.ExecuteInt64(sSQL) > 0;
        }

        public static string DescripcionUnitario(string sCodigoBDDPrecios, string sCodigoUnitario, BasesDatos.BBDD objBBDD)
        {
            BasesDatos.SQL SQLOrathor = objBBDD.SQL;
            string sSQL = "SELECT Descripcion FROM BDUnitarios WHERE" +
              SQLOrathor.TratarCadena("IdBaseDatos", sCodigoBDDPrecios) +
              "AND" + SQLOrathor.TratarCadena("Codigo", sCodigoUnitario);
            // Returns the description of the single row matched by the same filter as Existe.
            return objBBDD.ExecuteString(sSQL);
        }
    }
}
