using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Relations form a tree within each price base, and codigo_base_relacion_padre = 0 marks a
    /// root.
    /// </summary>
    public class Net12BasesRelacionesElementos
    {
        public Net12BasesRelacionesElementos()
        {

        }

        /// <summary>
        /// Retorna un DataSet con la estructura Raiz de Elementos atendiendo a un Precio
        /// </summary>
        /// <param name="paCodigoBasePrecio">Codigo del Precio</param>
        /// <param name="objBBDD">Coexion a la Base de Datos</param>
        static public DataSet RelacionRaiz(Int64 paCodigoBasePrecio, BBDD objBBDD)
        {
            DataSet ds = new DataSet();

            string sSQL =
                "SELECT codigo_identificador, codigo_unidad, base_elemento, precio, fecha_precio, tipo_concepto, descripcion, codigo_base_tipo_elemento, bre.* " +
                "FROM Net12BasesRelacionesElementos bre, net12baseselementos be " +
                "WHERE " + 
                    "bre.codigo_base_elemento = be.codigo_base_elemento AND " +
                    "bre.codigo_base_precio = be.codigo_base_precio AND " +
                    "bre.codigo_base_relacion_padre = 0 AND " +
                    "bre.codigo_base_precio = " + paCodigoBasePrecio.ToString();

            objBBDD.CargarDataSet(ds, sSQL);

            return ds;
        }

        /// <summary>
        /// Retorna un DataSet con los Hijos de Relaciones en base a los Padres.
        /// </summary>
        /// <param name="paCodigoRelacionPadre">Codigo de Relacion Padre</param>
        /// <param name="paCodigoBasePrecio">Codigo del Precio</param>
        /// <param name="objBBDD">Coexion a la Base de Datos</param>
        static public DataSet HijosDeRelacion(Int64 paCodigoRelacionPadre, Int64 paCodigoBasePrecio, BBDD objBBDD)
        {
            DataSet ds = new DataSet();

            string sSQL =
                "SELECT codigo_identificador, codigo_unidad, base_elemento, precio, fecha_precio, tipo_concepto, descripcion, codigo_base_tipo_elemento, bre.* " +
                "FROM Net12BasesRelacionesElementos bre, net12baseselementos be " +
                "WHERE " +
                    "bre.codigo_base_elemento = be.codigo_base_elemento AND " +
                    "bre.codigo_base_precio = be.codigo_base_precio AND " +
                    "bre.codigo_base_relacion_padre = " + paCodigoRelacionPadre.ToString() + " AND " +
                    "bre.codigo_base_precio = "+ paCodigoBasePrecio.ToString();

            objBBDD.CargarDataSet(ds, sSQL);

            return ds;
        }

        /// <summary>
        /// Retorna un DataSet con el Padre de una Relacion en base a una Relacion.
        /// </summary>
        /// <param name="paCodigoRelacion">Codigo de Relacion</param>
        /// <param name="paCodigoBasePrecio">Codigo del Precio</param>
        /// <param name="objBBDD">Coexion a la Base de Datos</param>
        static public DataSet PadreDeRelacion(Int64 paCodigoRelacion, Int64 paCodigoBasePrecio, BBDD objBBDD)
        {
            DataSet ds = new DataSet();

            string sSQL =
                "SELECT codigo_identificador, codigo_unidad, base_elemento, precio, fecha_precio, tipo_concepto, descripcion, codigo_base_tipo_elemento, bre.* " +
                "FROM Net12BasesRelacionesElementos bre, net12baseselementos be " +
                "WHERE " +
                    "bre.codigo_base_elemento = be.codigo_base_elemento AND " +
                    "bre.codigo_base_precio = be.codigo_base_precio AND " +
                    "bre.codigo_base_relacion_padre = " +
                        "(SELECT codigo_base_relacion_padre FROM Net12BasesRelacionesElementos " +
                            "WHERE codigo_base_relacion_elemento = " +  paCodigoRelacion.ToString() + " ) AND " +
                    "bre.codigo_base_precio = "+ paCodigoBasePrecio.ToString();

            objBBDD.CargarDataSet(ds, sSQL);

            return ds;
        }
    }
}
