using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Read-only queries over price bases.
    /// </summary>
    public class Net12BasesPrecios
    {
        public Net12BasesPrecios()
        {

        }

        /// <summary>
        /// Retorna un DataSet con el Precio Atendiendo a su codigo.
        /// </summary>
        /// <param name="paCodigoBasePrecio">Codigo del Precio</param>
        /// <param name="objBBDD">Coexion a la Base de Datos</param>
        static public DataSet BuscarBasePrecio(Int64 paCodigoBasePrecio, BBDD objBBDD)
        {
            DataSet ds = new DataSet();

            string sSQL =
                "SELECT * FROM Net12BasesPrecios WHERE " +
                "Codigo_Base_Precio = " + paCodigoBasePrecio.ToString();

            objBBDD.CargarDataSet(ds, sSQL);

            return ds;
        }

        /// <summary>
        /// Retorna un DataSet con los Precios
        /// </summary>
        /// <param name="objBBDD">Coexion a la Base de Datos</param>
        static public DataSet BasesPrecios (BBDD objBBDD)
        {
            DataSet ds = new DataSet();

            string sSQL =
                "SELECT * FROM Net12BasesPrecios ORDER BY Codigo_Base_Precio";

            objBBDD.CargarDataSet(ds, sSQL);

            return ds;
        }


    }
}
