/*
 * Reads level-3 rows of Gestru3, each identified by the three codes GeCod1, GeCod2 and GeCod3,
 * with no company filter. Existe has a short overload on the level-3 code alone and a full one on
 * all three codes. Descripcion and CuentaContable require all three codes and read GeDes3 and
 * GE3Cta from the object passed in.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for GEstru3.
	/// </summary>
    public class GEstru3
    {
        #region Métodos Estáticos

        #region Existe

        public static bool Existe(string sCodigoNivel3, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Returns true if the level-3 code appears under any parent pair, so it cannot confirm
            // that the code belongs to a given branch.
            string sQuery = "SELECT COUNT(*) FROM Gestru3 WHERE" +
                objBBDD.SQL.TratarCadena("GeCod3", sCodigoNivel3);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }

        public static bool Existe(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // All three codes must match the same row; any count above zero gives true.
            string sQuery = "SELECT COUNT(*) FROM Gestru3 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) +
                "AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objBBDD.SQL.TratarCadena("GeCod3", sCodigoNivel3);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion


        #region LeerDeTabla

        public static string Descripcion(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sQuery = "SELECT GeDes3 FROM Gestru3 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) +
                "AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objBBDD.SQL.TratarCadena("GeCod3", sCodigoNivel3);
            return objBBDD.ExecuteString(sQuery);
        }
        public static string CuentaContable(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Runs on whatever BBDD object is passed as objTransaccion, the same type the other
            // methods take.
            string sQuery = "SELECT GE3Cta FROM Gestru3 WHERE" + objTransaccion.SQL.TratarCadena("GeCod1", sCodigoNivel1) +
                "AND" + objTransaccion.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objTransaccion.SQL.TratarCadena("GeCod3", sCodigoNivel3);
            return objTransaccion.ExecuteString(sQuery);
        }

        #endregion

        #endregion

    }
}
