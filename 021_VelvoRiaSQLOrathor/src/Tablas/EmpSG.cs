/*
 * Looks up EstaEmpIB in EmpSG for the current machine, session and user taken from
 * DatosUserGeneral, and returns whatever ExecuteString yields for that query.
 */
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class EmpSG
	{
        public static string EmpresaInmobiliaria(BBDD objBBDD)
        {
            string sSQL = "SELECT EstaEmpIB FROM EmpSG WHERE Estacion = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.NombreMaquina)
                + " AND IDUsuario = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.NombreSesion)
                + " AND Usuario = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Nombre);

            return objBBDD.ExecuteString(sSQL);
        }
	}
}
