/*
 * Manages campaigns: creates the NET14CAMPANYA table, creates a campaign and links a set of
 * clients to it through Net14ClienteCampanya, closes one client's participation, and builds the
 * grid query. CrearCampanyaPorDefecto is the only method here that opens and ends its own
 * transaction. The others run on whatever BBDD they are handed, so a caller that wants atomic
 * changes must open the transaction itself. Campaign and link states are written as the names of
 * Enumerados.EstadoClienteCampanya values.
 */
using System;
using System.Data ;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.LogicaNegocio;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Campanya
    {
        public static void Construir(BBDD objBBDD)
        {
            SQL odPAdo = objBBDD.SQL;
            try
            {
                // Apart from the key, ESTADO is the only NOT NULL column. FECHAFIN may stay empty,
                // and CrearNuevaCampanya never sets it.
                string[] sQuerys =
                {
                    "CREATE TABLE NET14CAMPANYA "+
                    "( "+
                    "CODCAMPANYA NUMBER(10,0), "+
                    "DESCRIPCION VARCHAR2(50 BYTE), "+
                    "FECHAINICIO DATE, "+
                    "FECHAFIN DATE, "+
                    "ESTADO VARCHAR2(50 BYTE) NOT NULL ENABLE, "+
                    "PRIMARY KEY (CODCAMPANYA) ENABLE"+
                    " )"
                };

                foreach (string sQuery in sQuerys)
                    objBBDD.ExecuteNonQuery(sQuery);
            }
            catch (Exception ex)
            {
                string[] sParam = new string[]{"Error al crear la tabla NET14CAMPANYA"};
                Log.LogException(ex, sParam);
                throw ex;
            }
        }
        /// <summary>
        /// Returns the highest campaign code regardless of Estado or dates. A finished campaign
        /// with the largest code is still the one returned.
        /// </summary>
        public static int GetCodigoUltimaCampanyaActiva(BBDD objBBDD)
        {
            int iUltima = objBBDD.ExecuteInt("SELECT MAX(CodCampanya) FROM Net14Campanya") ;
            return iUltima;
        }
        /// <summary>
        /// Inserts the campaign only when its code is not taken. Calling again with an existing
        /// code keeps the original description and start date and only adds the missing client
        /// links. Each row of objDataTableClientes must have a CodCliente column. The result is the
        /// number of rows passed in, not the number inserted: with 3 rows of which 1 is already
        /// linked, 2 links are added and 3 is returned.
        /// </summary>
        public static int CrearNuevaCampanya(long iCodCampanya, string sNombreCampanya, DataTable objDataTableClientes, BBDD bbdd)
        {
            string sQuery;
            int iResultado, iResultado2;
            SQL odPAdo = bbdd.SQL;

            iResultado = bbdd.ExecuteInt("SELECT COUNT(*) FROM Net14Campanya WHERE" +
                        odPAdo.TratarNumero("CodCampanya", iCodCampanya));
            if ( iResultado == 0 )
            {
                // The start date is the current local time, and a new campaign always begins as
                // Activo.
                sQuery =
                    "INSERT INTO Net14Campanya(CodCampanya,Descripcion,FechaInicio,Estado) VALUES (" +
                        odPAdo.TratarNumeroNonQuery(iCodCampanya) + "," +
                        odPAdo.TratarCadena(sNombreCampanya,50) + "," +
                        odPAdo.TratarFecha(DateTime.Now) + "," +
                        odPAdo.TratarCadena(Enumerados.EstadoClienteCampanya.Activo.ToString()) + ")";
                bbdd.ExecuteNonQuery(sQuery);
            }

            foreach (DataRow objDataRow in objDataTableClientes.Rows)
            {
                // The link table's primary key is (CodCampanya, CodCliente). This count check
                // keeps clients already in the campaign from causing a key violation.
                iResultado2 = bbdd.ExecuteInt("SELECT COUNT(*) FROM Net14ClienteCampanya WHERE" +
                        odPAdo.TratarNumero("CodCampanya", iCodCampanya) + "AND" +
                        odPAdo.TratarNumero("CodCliente", objDataRow["CodCliente"]));
                if (iResultado2 == 0)
                {
                    sQuery =
                        "INSERT INTO Net14ClienteCampanya(CodCampanya,CodCliente,EstadoClienteCampanya) VALUES (" +
                            odPAdo.TratarNumeroNonQuery(iCodCampanya) + "," +
                            odPAdo.TratarNumeroNonQuery(objDataRow["CodCliente"]) + "," +
                            odPAdo.TratarCadena(Enumerados.EstadoClienteCampanya.Activo.ToString()) + ")";
                    bbdd.ExecuteNonQuery(sQuery);
                }
            }
            return objDataTableClientes.Rows.Count;
        }

        /// <summary>
        /// Creates campaign 1 with every client whose Estado is Activo, inside one transaction, so
        /// either the campaign and all its links are stored or none are. On failure it rolls back
        /// and only logs; it does not rethrow the exception, so callers get no sign that the
        /// campaign was not created.
        /// </summary>
        public static void CrearCampanyaPorDefecto(BBDD objBBDD)
        {
            try
            {
                objBBDD.beginTransaction();
                DataTable objDataTableClientes = new DataTable();
                string sQuery = "SELECT CodCliente FROM Net14Clientes WHERE " +
                    objBBDD.SQL.TratarCadena("Estado", Enumerados.EstadoClienteCampanya.Activo.ToString());
                objBBDD.CargarDataTable(objDataTableClientes, sQuery);
                CrearNuevaCampanya(1, "Campaña por defecto", objDataTableClientes, objBBDD);
                objBBDD.commitTransaction();
            }
            catch (Exception ex)
            {
                objBBDD.rollbackTransaction();
                Log.LogException(ex) ;
            }
        }


        /// <summary>
        /// Marks one client's link as NoActivo but leaves the row in place. If the client is not in
        /// that campaign, the UPDATE matches nothing.
        /// </summary>
        public static void FinClienteEnCampanya(long iCodCliente, long iCodCampanya, BBDD objTransaccion)
        {
            SQL pAdo = objTransaccion.SQL;
            string sQuery = "UPDATE Net14ClienteCampanya SET EstadoClienteCampanya=" +
                pAdo.TratarCadena(Enumerados.EstadoClienteCampanya.NoActivo.ToString()) +
                " WHERE " + pAdo.TratarNumero("CodCliente", iCodCliente) +
                " AND " + pAdo.TratarNumero("CodCampanya", iCodCampanya);
            objTransaccion.ExecuteNonQuery(sQuery);
        }
        
        #region Métodos de construcción de QUERYS DATAGRIDS


        /// <summary>
        /// Lists campaigns in any state, ordered by code.
        /// </summary>
        public static string GetSQLCampanyas()
        {
            string sQuery;
            sQuery = "SELECT CodCampanya,Descripcion,FechaInicio,FechaFin,Estado " +
                    "FROM Net14Campanya " +
                    "ORDER BY CodCampanya";
            return sQuery;
        }
        #endregion

    }
}
