/*
 * Reads level-4 rows of Gestru4, each identified by GeCod1 to GeCod4, with no company filter. The
 * single-code Existe tests GeCod4 across all parents. The other Existe overload and the two
 * readers need the full chain of four codes. Each query is built as text with the SQL helpers of
 * the object passed in and run on that same object.
 */
using System.Windows.Forms;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de GEstru4.
	/// </summary>
    public class GEstru4
    {
        #region Métodos Estáticos

        #region Existe

        public static bool Existe(string sCodigoNivel4, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Ignores the three parent codes, so a level-4 code present under any branch gives
            // true.
            string sQuery = "SELECT COUNT(*) FROM Gestru4 WHERE" +
                objBBDD.SQL.TratarCadena("GeCod4", sCodigoNivel4);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }
        public static bool Existe(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // All four codes must match in the same row; any count above zero gives true.
            string sQuery = "SELECT COUNT(*) FROM Gestru4 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) +
                "AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objBBDD.SQL.TratarCadena("GeCod3", sCodigoNivel3) +
                "AND" + objBBDD.SQL.TratarCadena("GeCod4", sCodigoNivel4);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion


        #region LeerDeTabla

        public static string Descripcion(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Returns GeDes4 for the full four-code key, as converted by ExecuteString.
            string sQuery = "SELECT GeDes4 FROM Gestru4 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) +
                "AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objBBDD.SQL.TratarCadena("GeCod3", sCodigoNivel3) +
                "AND" + objBBDD.SQL.TratarCadena("GeCod4", sCodigoNivel4);
            return objBBDD.ExecuteString(sQuery);
        }
        public static string CuentaContable(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Reads GE4Cta for the full four-code key on the object passed as objTransaccion.
            string sQuery = "SELECT GE4Cta FROM Gestru4 WHERE" + objTransaccion.SQL.TratarCadena("GeCod1", sCodigoNivel1) +
                "AND" + objTransaccion.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objTransaccion.SQL.TratarCadena("GeCod3", sCodigoNivel3) +
                "AND" + objTransaccion.SQL.TratarCadena("GeCod4", sCodigoNivel4);
            return objTransaccion.ExecuteString(sQuery);
        }

        #endregion

        #endregion

    }
}
