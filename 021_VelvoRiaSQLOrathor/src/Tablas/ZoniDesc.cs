/*
 * Tests whether ZoniDesc has rows, either for a ZonDesCod alone or for a full combination of
 * ObrCod, TpreCod, CapCod, ParDesCod, ParDesCon and ZonDesCod.
 */
using System;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class ZoniDesc
    {
        public static bool Existe(string sCodigoZona, BBDD objBBDD)
        {
            string strSQL = String.Empty;

            strSQL = "SELECT COUNT(*) FROM ZoniDesc WHERE" + objBBDD.SQL.TratarCadena("ZonDesCod", sCodigoZona);

            if (objBBDD.ExecuteInt64(strSQL) > 0)
                return true;
            else
                return false;
        }

        public static bool Existe(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, string sCodigoContrato, string sCodigoZona, BBDD objBBDD)
        {
            string strSQL = String.Empty;

            // TpreCod is not passed in: it is looked up with ObraPres.PresuProduccion for
            // sCodigoObra before the query is run. ParDesCon goes through TratarNumero rather than
            // TratarCadena. The conditions are joined with AND, so all six must match.
            strSQL = "SELECT COUNT(*) FROM ZoniDesc WHERE" +
                     objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
                     objBBDD.SQL.TratarCadena("TpreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND" +
                     objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND" +
                     objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto) + "AND" +
                     objBBDD.SQL.TratarNumero("ParDesCon", sCodigoContrato) + "AND" +
                     objBBDD.SQL.TratarCadena("ZonDesCod", sCodigoZona);

            if (objBBDD.ExecuteInt64(strSQL) > 0)
                return true;
            else
                return false;
        }

    }
}
