using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Funciones de acceso a la tabla INMCOMP (productos de inmovilizado)
	/// </summary>
	public class InmComp
	{
		public static bool EsProductoInmovilizado(string sCodProducto, BBDD objBBDD)
		{
			// Counts only components of this product whose InmComFVen date is null, so a component
			// with that date set does not count.
			string sQuery = "SELECT COUNT(*) FROM InmComp WHERE " + objBBDD.SQL.TratarCadena("InmComProd", sCodProducto) +
								" AND " + objBBDD.SQL.NuloFecha("InmComFVen");

			int iNumReg = objBBDD.ExecuteInt(sQuery);

			if (iNumReg > 0)
				return true;
			else
				return false;
		}

        //InmComL forma parte de la PK, asi que procede que en el where de la select
        //aparezca tb dicho campo.
        public static string Descripcion(string sCodigo, string sCodigoInmovilizado, BBDD objTransaccion)
        {
            string sQuery = "SELECT " +
            "  TRIM(INMCOMDES) || ' ' || INMCOML DESCRIPCION " +
            "FROM " +
            "  INMCOMP " +
            "WHERE " +
            " TRIM(INMCOD) = " + objTransaccion.SQL.TratarCadena(sCodigo.Trim()) +
            " AND " +
            " INMCOML = " + objTransaccion.SQL.TratarCadena(sCodigoInmovilizado);


            return objTransaccion.ExecuteString( sQuery );




        }
	}
}
