/*
 * Builds a three-level DataSet of pending payable notes grouped by domiciliation for the current
 * company. The top table holds domiciliations with a note count and amount per row, the middle
 * table holds pending notes, and the bottom table holds grouped child notes; two DataRelations
 * link the levels. Child rows are first loaded into a staging table, numbered and completed, and
 * only copied into the DataSet's child table once its primary key and the relations exist. That
 * order means each copied row is checked against them. The company value is passed through Escapar
 * before it goes into the queries.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zalvovex;
using Zalvovex.BaseDatos;
using BrariTor;
using Zalvovex.FuncionesOrathor.Tablas;

namespace BrineVan
{
    public class Pagares
    {
        #region Métodos Públicos

        public static DataSet dsPagaresPorDomiciliacion()
        {
            DataSet ds = new DataSet("Pagares");
            DataTable dtDomiciliaciones = new DataTable("Domiciliaciones");
            DataTable dtPagaresAgrupadoPadre = new DataTable("PagaresAgrupadoPadre");
            DataTable dtPagaresAgrupadosHijo = new DataTable("PagaresAgrupadosHijo");
            ds.Tables.Add(dtDomiciliaciones);
            ds.Tables.Add(dtPagaresAgrupadoPadre);
            ds.Tables.Add(dtPagaresAgrupadosHijo);
            // The staging table is never added to the DataSet, so it does not appear in the
            // returned result.
            DataTable dtPagaresAgrupadosHijoAuxiliar = new DataTable("PagaresAgrupadosHijoAuxiliar");

            // The domiciliation code is trimmed here and in the note queries, so the code has one
            // form on both sides of the relation built later.
            string sQuery = "SELECT RTRIM(DomCod) AS CodigoDomiciliacion, DomDen AS Denominacion " +
                            "FROM Domicili INNER JOIN TeBDom ON Domicili.DomBTerC = TeBDom.BaRCod " +
                                                              "AND Domicili.DomBTerDoc = TeBDom.BaRDNro " +
                            "WHERE BaRDEmC = '" + Escapar(DatosUserGeneral.Empresa) + "'";
            BBDD.CargarDataTable(dtDomiciliaciones, sQuery);
            // These two columns are added after loading and filled row by row, which costs two
            // CarPago lookups per domiciliation, keyed by its code.
            dtDomiciliaciones.Columns.Add("NumeroPagares", typeof(Int64));
            dtDomiciliaciones.Columns.Add("Importe", typeof(decimal));
            foreach (DataRow drFilaActual in dtDomiciliaciones.Rows)
            {
                drFilaActual["NumeroPagares"] = CarPago.NumeroPagaresDeUnaDomiciliacion(Convert.ToString(drFilaActual["CodigoDomiciliacion"]));
                drFilaActual["Importe"] = CarPago.ImportePagaresDeUnaDomiciliacion(Convert.ToString(drFilaActual["CodigoDomiciliacion"]));
            }

            // The helper conditions are joined by bare "AND" texts, so the query is only valid if
            // each fragment brings its own surrounding spaces. The constant columns give every row
            // fixed Serie, NumeroPagare, check-digit and IBAN values.
            sQuery = "SELECT CPPro AS Proveedor, CPRec AS NumeroRecibo, RTRIM(CPDom) AS CodigoDomiciliacion, CPFVto AS FechaVencimiento, CPImp AS Importe, " +
                            "RTRIM(CPFacNro) AS NumeroFactura, CPFacFec AS FechaFactura, CPCtaOri AS CuentaOrigen, CPObrCod AS CodigoObra, " +
                            "BaRBanC AS Entidad, BaRAgeC AS Oficina, BaRDDC AS DCCuentaBancaria, BaRDCtB AS NumeroCuenta, " +
                            "'' AS Serie, 0 AS NumeroPagare, 0 AS DCNumeroPagare, 0 AS CodigoIdentificacion, 0 AS DCCodigoIdentificacion, ' ' AS IBAN " +
                     "FROM ((CarPago INNER JOIN Domicili ON CarPago.CPDom = Domicili.DomCod) INNER JOIN " +
                                    "TeBDom ON Domicili.DomBTerC = TeBDom.BaRCod AND Domicili.DomBTerDoc = TeBDom.BaRDNro) INNER JOIN " +
                                    "TeBan ON TeBan.BaRCod = TeBDom.BaRCod " +
                     "WHERE BaRDEmC = '" + Escapar(DatosUserGeneral.Empresa) + "' AND CPTip = 'P' AND" +
                           SQL.NuloFecha("CPFecPag") + "AND" +
                           SQL.NuloCaracter("CPBloqueo") + "AND" +
                           SQL.NoNuloCaracter("CPDom") + "AND" +
                           SQL.NuloCaracter("CPEmpDCP") + "AND" +
                           SQL.NuloNumerico("CPNroDCP") + "AND" +
                           SQL.NuloNumerico("CPRecAgru");

            BBDD.CargarDataTable(dtPagaresAgrupadoPadre, sQuery);
            // A null invoice number becomes "", the same value the child rows receive, because the
            // invoice number is one of the five columns the second relation matches on.
            foreach (DataRow myRow in dtPagaresAgrupadoPadre.Rows)
                if (myRow["NumeroFactura"] == DBNull.Value) myRow["NumeroFactura"] = "";

            // These rows are filtered on EmIBCod, not on the bank-account company column. The
            // domiciliation starts as a blank that the loop below replaces.
            sQuery = "SELECT 0 AS Autonumerico, " +
                            "CPPro AS Proveedor, " +
                            "CPRecAgru AS NumeroReciboPadre, " +
                            "' ' AS CodigoDomiciliacion, " +
                            "RTRIM(CPFacNro) AS NumeroFactura, CPFacFec AS FechaFactura, CPImp AS Importe, " +
                            "CPFacNro AS NumeroFacturaRellena, CPFacFec AS FechaFacturaRellena " +
                     "FROM CarPago " +
                     "WHERE EmIBCod = '" + Escapar(DatosUserGeneral.Empresa) + "' AND CPTip = 'P' AND" +
                           SQL.NuloFecha("CPFecPag") + "AND" +
                           SQL.NuloCaracter("CPBloqueo") + "AND" +
                           SQL.NuloCaracter("CPDom") + "AND" +
                           SQL.NuloCaracter("CPEmpDCP") + "AND" +
                           SQL.NuloNumerico("CPNroDCP") + "AND" +
                           SQL.NoNuloNumerico("CPRecAgru");

            BBDD.CargarDataTable(dtPagaresAgrupadosHijoAuxiliar, sQuery);
            // Numbering starts at 1 and rises by one per row, which keeps the six-column key
            // unique even when rows agree on every other key column. For example, two rows for
            // supplier 7 and parent receipt 120 get 1 and 2.
            int iAutonumerico = 0;
            foreach (DataRow drFilaActual in dtPagaresAgrupadosHijoAuxiliar.Rows)
            {
                Int64 iCodigoProveedor = Convert.ToInt64(drFilaActual["Proveedor"]);
                Int64 iNumeroReciboPadre = Convert.ToInt64(drFilaActual["NumeroReciboPadre"]);
                drFilaActual["Autonumerico"] = iAutonumerico += 1;
                drFilaActual["NumeroFactura"] = "";
                // Invoice number and date are reset so the child's relation columns can line up
                // with its parent's. The domiciliation comes from the parent note through CarPago.
                drFilaActual["FechaFactura"] = SQL.NuloFecha();
                drFilaActual["CodigoDomiciliacion"] = CarPago.DomiciliacionPagarePadre(iCodigoProveedor, iNumeroReciboPadre);
            }

            // This load gives the child table its columns, with the same list and order as the
            // staging query, so the ItemArray copies below line up by position.
            sQuery = "SELECT 0 AS Autonumerico, " +
                            "CPPro AS Proveedor, " +
                            "CPRecAgru AS NumeroReciboPadre, " +
                            "' ' AS CodigoDomiciliacion, " +
                            "RTRIM(CPFacNro) AS NumeroFactura, CPFacFec AS FechaFactura, CPImp AS Importe, " +
                            "CPFacNro AS NumeroFacturaRellena, CPFacFec AS FechaFacturaRellena " +
                     "FROM CarPago " +
                     "WHERE" + SQL.NoNuloNumerico("CPRecAgru") + "AND" + SQL.NuloNumerico("CPRecAgru");

            BBDD.CargarDataTable(dtPagaresAgrupadosHijo, sQuery);

            DataColumn[] F1C1 = new DataColumn[1];
            F1C1[0] = ds.Tables["Domiciliaciones"].Columns["CodigoDomiciliacion"];

            DataColumn[] F2C1 = new DataColumn[1];
            F2C1[0] = ds.Tables["PagaresAgrupadoPadre"].Columns["CodigoDomiciliacion"];

            // Parent and child arrays pair up by position: Proveedor with Proveedor, NumeroRecibo
            // with NumeroReciboPadre, then domiciliation, invoice number and invoice date. Both
            // arrays must keep five entries in the same order with compatible types.
            DataColumn[] F2C1F2C2 = new DataColumn[5];
            F2C1F2C2[0] = ds.Tables["PagaresAgrupadoPadre"].Columns["Proveedor"];
            F2C1F2C2[1] = ds.Tables["PagaresAgrupadoPadre"].Columns["NumeroRecibo"];
            F2C1F2C2[2] = ds.Tables["PagaresAgrupadoPadre"].Columns["CodigoDomiciliacion"];
            F2C1F2C2[3] = ds.Tables["PagaresAgrupadoPadre"].Columns["NumeroFactura"];
            F2C1F2C2[4] = ds.Tables["PagaresAgrupadoPadre"].Columns["FechaFactura"];

            DataColumn[] F3C1 = new DataColumn[5];
            F3C1[0] = ds.Tables["PagaresAgrupadosHijo"].Columns["Proveedor"];
            F3C1[1] = ds.Tables["PagaresAgrupadosHijo"].Columns["NumeroReciboPadre"];
            F3C1[2] = ds.Tables["PagaresAgrupadosHijo"].Columns["CodigoDomiciliacion"];
            F3C1[3] = ds.Tables["PagaresAgrupadosHijo"].Columns["NumeroFactura"];
            F3C1[4] = ds.Tables["PagaresAgrupadosHijo"].Columns["FechaFactura"];

            DataColumn[] F3C1F3C2 = new DataColumn[6];
            F3C1F3C2[0] = ds.Tables["PagaresAgrupadosHijo"].Columns["Autonumerico"];
            F3C1F3C2[1] = ds.Tables["PagaresAgrupadosHijo"].Columns["Proveedor"];
            F3C1F3C2[2] = ds.Tables["PagaresAgrupadosHijo"].Columns["NumeroReciboPadre"];
            F3C1F3C2[3] = ds.Tables["PagaresAgrupadosHijo"].Columns["CodigoDomiciliacion"];
            F3C1F3C2[4] = ds.Tables["PagaresAgrupadosHijo"].Columns["NumeroFactura"];
            F3C1F3C2[5] = ds.Tables["PagaresAgrupadosHijo"].Columns["FechaFactura"];

            // Because the key includes Autonumerico, it rejects only a row that repeats a number
            // already in the table.
            ds.Tables["PagaresAgrupadosHijo"].PrimaryKey = F3C1F3C2;

            try
            {
                // Relations built this way also create unique and foreign-key constraints, so
                // adding one fails if parent values repeat or existing child rows lack a parent.
                // Both adds share one try: if the first throws, the second is not attempted.
                ds.Relations.Add(new DataRelation("Nivel1conNivel2", F1C1, F2C1));
                ds.Relations.Add(new DataRelation("Nivel2conNivel3", F2C1F2C2, F3C1));
            }
            catch (Exception eError)
            {
                Log.LogFormateado("ERROR al añadir relaciones: " + eError.Message);
            }

            // Copying after the relations means each row is checked against the key and, when the
            // relations were added, against its parent. A row that fails is logged and left out,
            // and the remaining rows are still copied.
            foreach (DataRow drFilaActual in dtPagaresAgrupadosHijoAuxiliar.Rows)
            {
                try { dtPagaresAgrupadosHijo.Rows.Add(drFilaActual.ItemArray); }
                catch (Exception exc) { Log.LogFormateado(exc.GetType().ToString() + "\n" + exc.Message); }
            }

            // The returned DataSet holds only the three added tables.
            return ds;
        }

        #endregion

        #region Métodos No Públicos

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal, e.g. O'Neil
        /// becomes O''Neil. A null passes through, and concatenating null into the query yields an
        /// empty literal.
        /// </summary>
        private static string Escapar(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        #endregion
    }
}
