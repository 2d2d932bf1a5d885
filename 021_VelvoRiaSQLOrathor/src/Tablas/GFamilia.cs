/*
 * Existence check and description lookup on GFamilia by FamCod. Descripcion calls ExisteFamilia
 * first, so a found code costs two queries and a missing code costs one.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GFamilia
    {
        public GFamilia()
        {
        }

        #region Comprobaciones

        public static bool ExisteFamilia(string sCodigoFamilia, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            if (objBBDD.ExecuteInt("SELECT COUNT(*) FROM GFamilia WHERE FamCod = " + objBBDD.SQL.TratarCadena(sCodigoFamilia)) == 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Campos

        public static string Descripcion(string sCodigoFamilia, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // A missing code returns null without reading FamDes, so callers must handle a null
            // result.
            if ( ExisteFamilia(sCodigoFamilia, objBBDD ) )
            {
                return objBBDD.ExecuteString("SELECT FamDes FROM GFamilia WHERE FamCod = " + objBBDD.SQL.TratarCadena(sCodigoFamilia));
            }
            return null;
        }

        #endregion
    }
}
