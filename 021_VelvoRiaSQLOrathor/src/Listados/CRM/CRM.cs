/*
 * Builds the listings for prospective customers (CRM). There are two static methods, each running
 * one fixed SQL query with no filter through BBDD. The follow-up listing joins each comment line
 * to its customer, user and status and returns the DataSet from Comunes.GenerarListado. The
 * customer listing loads all header columns into a table named "Informe".
 */
using System.Data;

using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;

namespace VelvoRia.SQLOrathor.Listados.CRM
{
    public class CRM
    {
        /// <summary>
        /// Listado seguimientos de clientes potenciales
        /// </summary>
        /// <returns></returns>
        public static DataSet dsGestionesCRM(BBDD objBBDD)
        {
            // Each row is one comment line from net14clienteslin. The LEFT JOINs keep the line
            // even when its customer header, user or status is missing, with those columns left
            // null.
            string strSqlQuery = @"SELECT net14clienteslin.clientescodigo AS codcliente, " +
                            @" net14clientescab.clientesnombreempresa AS empresa, " +
                            @" usersg.usernom AS usuario, " +
                            @" net14clienteslin.clienteslinfecha AS fechacomentario, " +
                            @" to_char(net14clienteslin.clienteslinfecha, 'hh24:mi:ss') AS horacomentario, " +
                            @" net14clienteslin.clienteslindescripcion AS comentario, " +
                            @" net14clientescab.clientesfechaproxcontacto  AS proxcontacto, " +
                            @" net14clientescab.usuarioscodigo AS comercial, " +
                            @" net14estados.descripcion AS estado, " +
                            @" net14clientescab.clientesimporte AS importe, " +
                            @" net14clientescab.porcentajeaproximacioncierre AS aproxcierre, " +
                            @" decode(net14clientescab.clientesprioridad,  " +
                                @" 1,  " +
                                @" 'Alta',  " +
                                @" 2,  " +
                                @" 'Media',  " +
                                @" 3,  " +
                                @" 'Baja') AS prioridad " +
                            @" FROM net14clienteslin " +
                                @" LEFT JOIN net14clientescab ON net14clienteslin.clientescodigo = net14clientescab.clientescodigo " +
                                @" LEFT JOIN USERSG ON net14clienteslin.usuarioscodigo = USERSG.USERCOD " +
                                @" LEFT JOIN net14estados ON net14clientescab.clientesestado = net14estados.codigoestado";

                            
            return  VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(strSqlQuery, objBBDD);
        }

        /// <summary>
        /// Listado de todos los datos de los clientes potenciales
        /// </summary>
        /// <returns></returns>
        public static DataSet dsClientesCRM(BBDD objBBDD)
        {
            // Every row of net14clientescab is read with its columns renamed. ClientesFechaInicio
            // keeps its own name. Sorting uses the Codigo alias.
            string strSqlQuery = @"select ClientesCodigo as Codigo, ClientesPrioridad as Prioridad, ClientesNombreEmpresa as Empresa, ClientesPais as Pais, ClientesProvincia as Provincia, ClientesPoblacion as Poblacion, ClientesDireccion as Direccion, ClientesCodigoPostal as CodPostal,
                ClientesCIF as CIF, ClientesTelefono as Telefono, ClientesEmail as Email, ClientesFax as Fax, ClientesFechaInicio, ClientesFechaProxContacto as ProxContacto,
                ClientesMovil as Movil, ClientesOrigenContacto as OrigenContacto, ClientesFechaVenta as FechaVenta, ClientesDesestimado as Desestimado, ClientesPerCont1 as PerContacto1,
                ClientesPerCont1Movil as PerCont1Movil, ClientesPerCont1Cargo as PerCont1Cargo, ClientesPerCont1Email as PerCont1Email, ClientesPerCont2 as PerContacto2,
                ClientesPerCont2Movil as PerCont2Movil, ClientesPerCont2Cargo as PerCont2Cargo, ClientesPerCont2Email as PerCont2Email, ClientesObservaciones as Observaciones 
                from net14clientescab order by Codigo";


            DataSet objDataSetInforme = new DataSet();
            // The result goes into a table named "Informe" inside a new DataSet.
            objBBDD.CargarDataSet(objDataSetInforme, strSqlQuery, "Informe");

            return objDataSetInforme;
        }
    }
}
