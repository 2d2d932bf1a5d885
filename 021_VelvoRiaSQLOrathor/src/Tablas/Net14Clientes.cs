/*
 * Handles the client master table. It creates NET14CLIENTES, reads one client, loads the client
 * grid, writes back edited client data, switches a client between active and inactive, and lists
 * the clients still pending in a campaign. Only SetBaja changes Estado; ActualizarDatosCliente
 * leaves it alone, as it does CLVal and CodClienteAnt. Client Estado and campaign link state share
 * the Activo and NoActivo names of Enumerados.EstadoClienteCampanya, and the pending list needs
 * both to be Activo.
 */
using System;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Clientes
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL odPAdo = objBBDD.SQL;
            try
            {
                // Apart from the key, CIF is the only required field. CODACTIVIDAD may be null,
                // but a non-null value must exist in NET14ACTIVIDADES, so that table has to be
                // created first.
                string[] sQuerys =
                {
                    "CREATE TABLE NET14CLIENTES "+
                    "( "+
                    "CODCLIENTE NUMBER(10,0), "+
                    "CIF VARCHAR2(20 BYTE) NOT NULL ENABLE, "+
                    "RAZONSOCIAL VARCHAR2(90 BYTE), "+
                    "DIRECCION VARCHAR2(100 BYTE), "+
                    "CP NUMBER(10,0), "+
                    "TFNO VARCHAR2(30 BYTE), "+
                    "EMAIL VARCHAR2(50 BYTE), "+
                    "FAX VARCHAR2(30 BYTE), "+
                    "PERSONACONTACTO VARCHAR2(130 BYTE), "+
                    "CARGOPERSONACONTACTO VARCHAR2(70 BYTE), "+
                    "ESTADO VARCHAR2(50 BYTE), "+
                    "WEB VARCHAR2(50 BYTE), "+
                    "CODACTIVIDAD NUMBER(4,0), "+
                    "MONTODEVENTAS NUMBER(28,2), "+
                    "NUMEMPLEADOS NUMBER(6,0), "+
                    "ERP VARCHAR2(30 BYTE), "+
                    "CLVAL VARCHAR2(50 BYTE), "+
                    "NUMUSUARIOS NUMBER(5,0), "+
                    "OBSERVACIONES VARCHAR2(2000 BYTE), "+
                    "CODCLIENTEANT NUMBER(10,0), "+
                    "CONSTRAINT PKNETCLI PRIMARY KEY (CODCLIENTE) ENABLE, "+
                    "CONSTRAINT FKNETCLIACT FOREIGN KEY (CODACTIVIDAD) "+
                    "REFERENCES NET14ACTIVIDADES (CODACTIVIDAD) ENABLE "+
                    ")"
                };
                foreach (string sQuery in sQuerys)
                    objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                string[] sParam = new string[]{"Error al crear la tabla NET14CLIENTES"};
                Log.LogException(ex, sParam);
                throw ex;
            }
        }

        /// <summary>
        /// CodCliente is the primary key, so the table holds at most one row. All columns come
        /// back, including CodClienteAnt.
        /// </summary>
        public static System.Data.DataTable GetDatosCliente(long iCodCliente, BBDD bd)
        {
            string sQuery = "SELECT * FROM Net14Clientes WHERE " + bd.SQL.TratarNumero("CodCliente", iCodCliente);
            System.Data.DataTable dtblDatosCliente = new System.Data.DataTable("NetCliente");

            bd.CargarDataTable(dtblDatosCliente, sQuery);
            return dtblDatosCliente;
        }


        #region Métodos de construcción de QUERYS DATAGRIDS
        /// <summary>
        /// Lists every column except CodClienteAnt. Ordering by Estado first groups clients by
        /// state, then by code within each state.
        /// </summary>
        public static string GetSQLGridClientes()
        {
            string sQuery;
            sQuery = "SELECT CodCliente,CIF,RazonSocial,Direccion,CP,Tfno,Email,Fax,PersonaContacto,CargoPersonaContacto, " +
                        "Estado,Web,CodActividad,MontoDeVentas," +
                        "NumEmpleados,ERP,CLVal,NumUsuarios,Observaciones "+
                        "FROM Net14Clientes " +
                        "ORDER BY Estado,CodCliente";

            return sQuery;
        }

        /// <summary>
        /// Renames the first table so bindings can refer to it as Net14Clientes. This assumes
        /// CargarDataSet added at least one table; otherwise Tables[0] throws.
        /// </summary>
        public static System.Data.DataSet GridClientes(BBDD objBBDD)
        {
            string sQuery = GetSQLGridClientes();
            System.Data.DataSet dsSalida = new System.Data.DataSet();
            objBBDD.CargarDataSet(dsSalida, sQuery);
            dsSalida.Tables[0].TableName = "Net14Clientes";
            return dsSalida;
        }
        #endregion
        /// <summary>
        /// Overwrites every editable column of the client named by the row's CodCliente with the
        /// row's values. A DBNull value becomes SQL NULL; any other value goes through TratarCadena
        /// or TratarNumeroNonQuery. The row must contain all these columns, because a missing one
        /// makes the DataRow indexer throw before anything is sent. It runs on the caller's BBDD,
        /// so committing is left to the caller.
        /// </summary>
        public static void ActualizarDatosCliente(System.Data.DataRow objDataRowDatosCliente, BBDD objTransaccion)
        {
            long lResCliente = Convert.ToInt64(objDataRowDatosCliente["CodCliente"]);

            SQL pAdo = objTransaccion.SQL;
            string sQuery = "UPDATE Net14Clientes SET ";
            sQuery += "CIF=" + (objDataRowDatosCliente["CIF"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["CIF"])) + ",";
            sQuery += "RazonSocial=" + (objDataRowDatosCliente["RazonSocial"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["RazonSocial"])) + ",";
            sQuery += "Direccion=" + (objDataRowDatosCliente["Direccion"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["Direccion"])) + ",";
            sQuery += "CP=" + (objDataRowDatosCliente["CP"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["CP"])) + ",";
            sQuery += "EMail=" + (objDataRowDatosCliente["EMail"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["EMail"])) + ",";
            sQuery += "Tfno=" + (objDataRowDatosCliente["Tfno"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["Tfno"])) + ",";
            sQuery += "Fax=" + (objDataRowDatosCliente["Fax"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["Fax"])) + ",";

            // These numeric columns are rendered with TratarNumeroNonQuery instead of
            // TratarCadena.
            sQuery += "CodActividad=" + (objDataRowDatosCliente["CodActividad"] == System.DBNull.Value ? "NULL" : pAdo.TratarNumeroNonQuery(objDataRowDatosCliente["CodActividad"])) + ",";
            sQuery += "NumEmpleados=" + (objDataRowDatosCliente["NumEmpleados"] == System.DBNull.Value ? "NULL" : pAdo.TratarNumeroNonQuery(objDataRowDatosCliente["NumEmpleados"])) + ",";
            sQuery += "ERP=" + (objDataRowDatosCliente["ERP"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["ERP"])) + ",";
            sQuery += "NumUsuarios=" + (objDataRowDatosCliente["NumUsuarios"] == System.DBNull.Value ? "NULL" : pAdo.TratarNumeroNonQuery(objDataRowDatosCliente["NumUsuarios"])) + ",";
            sQuery += "MontoDeVentas=" + (objDataRowDatosCliente["MontoDeVentas"] == System.DBNull.Value ? "NULL" : pAdo.TratarNumeroNonQuery(objDataRowDatosCliente["MontoDeVentas"])) + ",";
            sQuery += "Web=" + (objDataRowDatosCliente["Web"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["Web"])) + ",";
            sQuery += "PersonaContacto=" + (objDataRowDatosCliente["PersonaContacto"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["PersonaContacto"])) + ",";
            sQuery += "CargoPersonaContacto=" + (objDataRowDatosCliente["CargoPersonaContacto"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["CargoPersonaContacto"])) + ",";
            // The last assignment has no trailing comma because the WHERE clause follows it.
            sQuery += "Observaciones=" + (objDataRowDatosCliente["Observaciones"] == System.DBNull.Value ? "NULL" : pAdo.TratarCadena(objDataRowDatosCliente["Observaciones"]));

            sQuery += " WHERE " + pAdo.TratarNumero("CodCliente", objDataRowDatosCliente["CodCliente"]);
            objTransaccion.ExecuteNonQuery(sQuery);


        }
        /// <summary>
        /// Builds the SQL only. A client is returned when it is linked to the campaign, its own
        /// Estado is Activo and its link state is still Activo, meaning FinClienteEnCampanya has
        /// not closed the link and SetBaja has not deactivated the client. CodCliente is qualified
        /// because it exists in both tables. CodCampanya and EstadoClienteCampanya exist only in
        /// the link table, so they need no prefix.
        /// </summary>
        public static string SelectClientesNoContactadosEnCampanya(long iCodCampanya,BBDD objBBDD)
        {
            string sQuery =
                "SELECT " +
                "Net14Clientes.CodCliente AS CodCliente,RazonSocial,CIF,Tfno,PersonaContacto,CargoPersonaContacto FROM Net14Clientes " +
                "INNER JOIN Net14ClienteCampanya ON Net14ClienteCampanya.CodCliente=Net14Clientes.CodCliente " +
                    "WHERE " +
                    objBBDD.SQL.TratarNumero("CodCampanya", iCodCampanya) + " AND " +
                    objBBDD.SQL.TratarCadena("Net14Clientes.Estado", Enumerados.EstadoClienteCampanya.Activo.ToString()) + " AND " +
                    objBBDD.SQL.TratarCadena("EstadoClienteCampanya", Enumerados.EstadoClienteCampanya.Activo.ToString()) + " " +
                    "ORDER BY Net14Clientes.CodCliente" ;
            return sQuery ;
        }
        /// <summary>
        /// Loads the pending-client query into a table named Net14Clientes and places it in a new
        /// DataSet, so grids bind to the same table name as in GridClientes.
        /// </summary>
        public static System.Data.DataSet dsClientesNoContactadosEnCampanya(long iCodCampanya,BBDD objBBDD)
        {
            string sQuery = SelectClientesNoContactadosEnCampanya(iCodCampanya, objBBDD);
            System.Data.DataTable dtblClientes = new System.Data.DataTable("Net14Clientes");
            objBBDD.CargarDataTable(dtblClientes, sQuery);
            System.Data.DataSet dsClientes = new System.Data.DataSet();
            dsClientes.Tables.Add(dtblClientes);
            return dsClientes;
        }

        /// <summary>
        /// true sets Estado to NoActivo, and false sets it back to Activo. The method returns the
        /// value ExecuteNonQuery reports. An inactive client is left out of
        /// CrearCampanyaPorDefecto's selection and of the pending list, while its existing campaign
        /// links are not touched.
        /// </summary>
        public static int SetBaja(long iCodCliente, bool bBaja,BBDD objTransaccion)
        {
            string sQuery;
            if (bBaja)
                sQuery = "UPDATE Net14Clientes SET Estado=" +objTransaccion.SQL.TratarCadena(Enumerados.EstadoClienteCampanya.NoActivo.ToString()) +
                        " WHERE " + objTransaccion.SQL.TratarNumero("CodCliente", iCodCliente);
            else
                sQuery = "UPDATE Net14Clientes SET Estado=" + objTransaccion.SQL.TratarCadena(Enumerados.EstadoClienteCampanya.Activo.ToString()) +
                        " WHERE " + objTransaccion.SQL.TratarNumero("CodCliente", iCodCliente);

            return objTransaccion.ExecuteNonQuery(sQuery);
        }
    }
}
