/*
 * Tells whether a tariff exists for a company by counting GTarifas rows with that company and
 * tariff code; any count above zero gives true.
 */
using Zalvovex.BasesDatos;//SP
using VelvoRia.SQLOrathor;
namespace VelvoRia.SQLOrathor.Tablas
{
	public class GTarifas
	{

		public static bool Existe(string SCodigoEmpresa, long iCodigoTarifa,BBDD objBBDD)
		{
			string sQuery ="SELECT COUNT(*) FROM GTarifas WHERE" +
				objBBDD.SQL.TratarCadena("EMIBCOD", SCodigoEmpresa) +
				"AND" + objBBDD.SQL.TratarNumero("TARCOD",iCodigoTarifa);
			if(objBBDD.ExecuteInt64(sQuery) > 0)
				return true;
			else
				return false;
		}
	}
}
