/*
 * Looks up a client's sales representative for a company in TeCliRep with one SELECT that filters
 * on both client and company.
 */
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class TeCliRep
	{
		public static long PrimerCodigoRepresentante(long iCodigoCliente, string sCodigoEmpresa, BBDD objBBDD)
		{
			SQL objSQL = objBBDD.SQL;

			// The query has no ORDER BY, so when several rows match it imposes no order on which
			// value is read.
			string sSQL = "SELECT ClCoRep FROM TeCliRep WHERE" + objSQL.TratarNumero("CltCod",iCodigoCliente) + "AND" + objSQL.TratarCadena("ClEmRep",sCodigoEmpresa);
			long iRepresentante = objBBDD.ExecuteInt64(sSQL);

			return iRepresentante;
		}
	}
}
