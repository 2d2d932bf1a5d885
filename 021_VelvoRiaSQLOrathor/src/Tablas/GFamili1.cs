/*
 * Lookups on GFamili1, where a row is identified by the pair FamCod and FamSCod. Descripcion first
 * confirms the family through GFamilia.ExisteFamilia and only then reads FamSDes.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GFamili1
    {
        public GFamili1()
        {
        }

        #region Comprobaciones

        public static bool ExisteSubFamilia(string sCodigoFamilia, string sCodigoSubFamilia, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Any count above zero means the pair exists, so duplicate rows still give true.
            if (objBBDD.ExecuteInt("SELECT COUNT(*) FROM GFamili1 WHERE FamSCod = " + objBBDD.SQL.TratarCadena(sCodigoSubFamilia) + " AND FamCod = " + objBBDD.SQL.TratarCadena(sCodigoFamilia)) == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Campos

        public static string Descripcion(string sCodigoFamilia, string sCodigoSubFamilia, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Only the family is checked here. An existing family with an unknown subfamily still
            // runs the query, and null is returned only when the family itself is missing.
            if ( GFamilia.ExisteFamilia(sCodigoFamilia, objBBDD ) )
            {
                return objBBDD.ExecuteString("SELECT FamSDes FROM GFamili1 WHERE FamSCod = " + objBBDD.SQL.TratarCadena(sCodigoSubFamilia) + " AND FamCod = " + objBBDD.SQL.TratarCadena(sCodigoFamilia));
            }
            return null;
        }

        #endregion
    }
}
