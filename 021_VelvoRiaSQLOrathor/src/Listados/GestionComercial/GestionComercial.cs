/*
 * Exposes a static listing call that hands the BBDD object to the shared Comunes query service and
 * returns the DataSet it builds.
 */
using System.Data;

using Zalvovex.BasesDatos;



namespace VelvoRia.SQLOrathor.Listados.GestionComercial
{
    public class GestionComercial
    {
        public GestionComercial()
        {
        }

        public static DataSet AlbaranesDeVenta(BBDD objBBDD)
        {
            return ServiciosDeConsulta.Comunes.Comunes.AlbaranesDeVenta(objBBDD);
        }
    }
}
