/*
 * Seeds the CCOSTOS table with four fixed cost-centre names, running one INSERT per name on the
 * caller's BBDD object. A failure is logged together with the statement that failed, and it is not
 * passed on to the caller.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class CCostos
	{
		public CCostos()
		{}

        #region Métodos Públicos

        public static void RellenarPorDefecto(BBDD objTransaccion)
        {
            // Declared outside the try so the catch can log whichever INSERT was running when the
            // failure happened.
            string sSQL = "";		
            try
            {
                sSQL = "INSERT INTO CCOSTOS (CCosto) VALUES ('Mano de Obra')";
                objTransaccion.ExecuteNonQuery( sSQL );
                sSQL = "INSERT INTO CCOSTOS (CCosto)  VALUES ('Maquinaria')";
                objTransaccion.ExecuteNonQuery( sSQL );
                sSQL = "INSERT INTO CCOSTOS (CCosto) VALUES ('Materiales')";
                objTransaccion.ExecuteNonQuery( sSQL );
                sSQL = "INSERT INTO CCOSTOS (CCosto) VALUES ('Subcontratas')";
                objTransaccion.ExecuteNonQuery( sSQL );
            }
            catch (Exception e)
            {
                Log.LogException (e, "Query:\n" + sSQL);
            }
        }
        #endregion
    }
}
