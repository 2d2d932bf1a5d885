/*
 * Reads supplier order data for one company. UnidadesPedidas adds up one article's ordered units
 * across the orders of a given contract and supplier. PedidosRealizados returns one calendar day's
 * order headers and their lines as a two-table DataSet joined by a relation. Supplier names and
 * article descriptions are filled into placeholder columns after loading.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using GarlaVan;
using Tablas = VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Tablas;


namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    /// <summary>
	///		Esta clase se usa para los procesos Pedidos a Proveedores.
	/// </summary>
    public class Pedidos
    {
        public static decimal UnidadesPedidas(string sCodigoEmpresa, long iCodigoContrato, long iCodigoProveedor, 
                                                string sCodigoArticulo, BBDD objBBDD)
        {
            // Starts at 0, so when the contract and supplier have no orders the result is 0.
            decimal dRetorno = 0;

             //Como solo nos interesan los articulos de los pedidos de, obtengo
            //los distintos pedidos de ese contrato
            System.Collections.ArrayList lPedidos = Tablas.PediLin.PedidosContratoProveedor(  sCodigoEmpresa, iCodigoContrato, 
                                                                            iCodigoProveedor, objBBDD);
            // One PediLin query per order; each order contributes the units it holds for the
            // article.
            foreach(long lPedido in lPedidos)
            {
                dRetorno += Tablas.PediLin.UnidadesArticulo(    sCodigoEmpresa, lPedido, 
                                                                sCodigoArticulo, objBBDD);
            }

            return dRetorno;
        }

        public static DataSet PedidosRealizados(string sCodigoEmpresa, DateTime objDateTimePedido, 
                                                BBDD objBBDD)
        {
            // The headers table goes in first and the lines second; callers can also reach them
            // through the relation added at the end.
            DataSet dsRetorno = new DataSet();
            DataTable dtRetornoPadre = new DataTable();
            DataTable dtRetornoHijo = new DataTable();

            dsRetorno.Tables.Add(dtRetornoPadre);
            dsRetorno.Tables.Add(dtRetornoHijo);

            //Solo queremos la parte relevante de la fecha
            DateTime dtPedido = new DateTime(   objDateTimePedido.Year, objDateTimePedido.Month, 
                                                objDateTimePedido.Day);

            SQL objSQL = objBBDD.SQL;

            // The time of day is dropped, so the filter covers midnight to the next midnight:
            // 14:30 on a day becomes 00:00 of that day, and the upper bound is 00:00 of the
            // following day, exclusive. NombreProveedor is an empty placeholder filled below, and
            // CheckRegeneracion is the constant 1 for every header.
            string sSQL = "SELECT PECont AS NumeroPedido, PEPrRCod, '' AS NombreProveedor, " +
                            "PEFP, PEFecEnt, 1 AS CheckRegeneracion FROM PediCab WHERE" +
                            objSQL.TratarCadena("PEEmp", sCodigoEmpresa) +
                            "AND PEFec >= " + objSQL.TratarFecha(dtPedido) + " AND PEFec < " + 
                                objSQL.TratarFecha(dtPedido.AddDays(1));
            objBBDD.CargarDataTable(dtRetornoPadre, sSQL);


            // Lines are chosen through a subquery with the same company and day filter as the
            // headers, so only lines of the headers just loaded are returned.
            sSQL =  "SELECT PECont AS NumeroPedidoPadre, PELCont, PELCodArt, '' AS DescripcionArticulo, " +
                        "PELPrecio, PELDto, PELIVAC, PELUni, PELImporte FROM PediLin WHERE" +
                        objSQL.TratarCadena("PEEmp", sCodigoEmpresa) +
                        "AND PECont IN (SELECT PECont FROM PediCab WHERE" +
                            objSQL.TratarCadena("PEEmp", sCodigoEmpresa) +
                            "AND PEFec >= " + objSQL.TratarFecha(dtPedido) + " AND PEFec < " +
                            objSQL.TratarFecha(dtPedido.AddDays(1)) + ")";
            objBBDD.CargarDataTable(dtRetornoHijo, sSQL);


            // One supplier lookup per header row and one article lookup per line row, so the
            // number of queries grows with the rows loaded.
            foreach (DataRow row in dtRetornoPadre.Rows)
            {
                row["NombreProveedor"] = RePro.NombreCompleto(System.Convert.ToInt64(row["PEPrRCod"]), objBBDD);
            }

            foreach (DataRow row in dtRetornoHijo.Rows)
            {
                row["DescripcionArticulo"] = GArticul.DescripcionArticulo(System.Convert.ToString(row["PELCodArt"]), objBBDD);
            }

            // Setting the key requires every (NumeroPedidoPadre, PELCont) pair in the loaded lines
            // to be unique; a duplicate pair throws here.
            dtRetornoHijo.PrimaryKey = new DataColumn[] {   dtRetornoHijo.Columns["NumeroPedidoPadre"],
                                                            dtRetornoHijo.Columns["PELCont"] };

            // Adding the relation requires every line's order to be among the day's headers,
            // which holds because the lines are selected through those headers.
            dsRetorno.Relations.Add(new DataRelation( "Nivel1conNivel2",
                                                    new DataColumn[] { dtRetornoPadre.Columns["NumeroPedido"] },//CAMPOS NIVEL 1
                                                    new DataColumn[] { dtRetornoHijo.Columns["NumeroPedidoPadre"] }));//CAMPOS NIVEL 2

            // Both tables are returned unnamed, so callers reach them by position or through the
            // relation.
            return dsRetorno;
        }

        
    }//fin class
}//fin namespace
