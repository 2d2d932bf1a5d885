#region Using

using System.Data;
using Zalvovex.BasesDatos;

#endregion

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.CRM
{
    /// <summary>
    /// Clase para ejecutar informes del CRM
    /// </summary>
    public class CRM
    {
        /// <summary>
        /// Genera el informe de las gestiones realizadas en el CRM
        /// </summary>
        /// <param name="objBBDD">Conexión a BBDD</param>
        /// <returns>DataSet con el informe</returns>
        public static DataSet dsGestionesCRM(BBDD objBBDD)
        {
            // Priority codes 1, 2 and 3 map to Alta, Media and Baja, and any other value gives
            // null; the to_char and decode calls tie this query to Oracle.
            string sQuery = "SELECT net14clienteslin.clientescodigo AS codcliente,  net14clientescab.clientesnombreempresa AS empresa,  usersg.usernom AS usuario,  to_char(net14clienteslin.clienteslinfecha, 'dd-mm-yyyy') AS fechacomentario,  to_char(net14clienteslin.clienteslinfecha, 'hh24:mi:ss') AS horacomentario,  net14clienteslin.clienteslindescripcion AS comentario,  net14clientescab.clientesfechaproxcontacto  AS proxcontacto,  net14clientescab.usuarioscodigo AS comercial,  net14estados.descripcion AS estado,  net14clientescab.clientesimporte AS importe,  net14clientescab.porcentajeaproximacioncierre AS aproxcierre,  decode(net14clientescab.clientesprioridad,   1,   'Alta',   2,   'Media',   3,   'Baja') AS prioridad  FROM net14clienteslin  LEFT JOIN net14clientescab ON net14clienteslin.clientescodigo = net14clientescab.clientescodigo  LEFT JOIN USERSG ON net14clienteslin.usuarioscodigo = USERSG.USERCOD  LEFT JOIN net14estados ON net14clientescab.clientesestado = net14estados.codigoestado";
            return GenerarListado(sQuery, objBBDD);
        }

        /// <summary>
        /// Ejecuta el SELECT del informe
        /// </summary>
        /// <param name="sQuery">SELECT del informe de CRM</param>
        /// <param name="objBBDD">Conexión a BBDD</param>
        /// <returns>DataSet con el informe</returns>
        public static DataSet GenerarListado(string sQuery, BBDD objBBDD)
        {
            DataSet dsIzquierdaTemporal = new DataSet();
            // The result lands in a table named "Informe", which callers use to read the report.
            objBBDD.CargarDataSet(dsIzquierdaTemporal, sQuery, "Informe");

            return dsIzquierdaTemporal;
        }
    }
}
