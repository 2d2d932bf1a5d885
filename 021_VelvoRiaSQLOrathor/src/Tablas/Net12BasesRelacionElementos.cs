/*
 * Reads the nodes of a price base tree by joining the relation rows in net12basesrelacionelementos
 * to their elements in net12baseselementos on element and price base. Each method returns the
 * matching relation rows of one price base in a DataSet. A method returns the root level, the
 * children of a given relation, or every relation sharing the parent of a given relation.
 */
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net12BasesRelacionElementos
    {
        #region Constructor
        public Net12BasesRelacionElementos()
        {
        }
        #endregion

        #region Elementos padre e hijos
        /// <summary>
        /// Devuelve una tabla con los elementos situados en la raiz de la base
        /// </summary>
        public static DataSet RelacionRaiz(long paCodigoBasePrecio, BBDD objBBDD)
        {
            DataSet sReport = new DataSet();
            // The root level is the rows whose parent relation code is 0. bre.* appends every
            // relation column after the listed element columns.
            string strSQL = "SELECT codigo_identificador, codigo_unidad, base_elemento, precio, fecha_precio, tipo_concepto, descripcion, codigo_base_tipo_elemento, bre.* FROM net12basesrelacionelementos bre, net12baseselementos be WHERE bre.codigo_base_elemento = be.codigo_base_elemento AND bre.codigo_base_precio = be.codigo_base_precio AND bre.codigo_base_relacion_padre = 0 AND bre.codigo_base_precio = " +
                          paCodigoBasePrecio.ToString();
            objBBDD.CargarDataSet(sReport, strSQL);
            return sReport;
        }

        /// <summary>
        /// Devuelve una tabla con los elementos hijos
        /// </summary>
        public static DataSet HijosDeRelacion(long paCodigoRelacionPadre, long paCodigoBasePrecio, BBDD objBBDD)
        {
            DataSet sReport = new DataSet();
            // Both codes are longs formatted with ToString, so they enter the SQL as plain numbers
            // without quotes.
            string strSQL = "SELECT codigo_identificador, codigo_unidad, base_elemento, precio, fecha_precio, tipo_concepto, descripcion, codigo_base_tipo_elemento, bre.* FROM net12basesrelacionelementos bre, net12baseselementos be WHERE bre.codigo_base_elemento = be.codigo_base_elemento AND bre.codigo_base_precio = be.codigo_base_precio AND bre.codigo_base_relacion_padre = " + paCodigoRelacionPadre.ToString() +
                            " AND bre.codigo_base_precio = " + paCodigoBasePrecio.ToString();
            objBBDD.CargarDataSet(sReport, strSQL);
            return sReport;
        }

        /// <summary>
        /// Devuelve una tabla con los elementos padre
        /// </summary>
        public static DataSet PadreDeRelacion(long paCodigoRelacion, long paCodigoBasePrecio, BBDD objBBDD)
        {
            DataSet sReport = new DataSet();
            // The result holds the given relation and its siblings, which are the rows sharing its
            // parent, not the parent row itself. For relation 42 with parent 7, every row of that
            // price base with parent 7 comes back, including 42. The subquery is not limited by
            // price base, and a missing relation yields no rows.
            string strSQL = "SELECT codigo_identificador, codigo_unidad, base_elemento, precio, fecha_precio, tipo_concepto, descripcion, codigo_base_tipo_elemento, bre.* FROM net12basesrelacionelementos bre, net12baseselementos be WHERE bre.codigo_base_elemento = be.codigo_base_elemento AND bre.codigo_base_precio = be.codigo_base_precio AND bre.codigo_base_relacion_padre = (SELECT codigo_base_relacion_padre FROM net12basesrelacionelementos WHERE codigo_base_relacion_elemento = " + paCodigoRelacion.ToString() +
                            " ) AND bre.codigo_base_precio = " + paCodigoBasePrecio.ToString();
            objBBDD.CargarDataSet(sReport, strSQL);
            return sReport;
        }
        #endregion
    }
}
