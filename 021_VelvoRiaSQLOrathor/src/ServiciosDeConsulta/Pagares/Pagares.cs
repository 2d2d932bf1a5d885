/*
 * Builds a three-level DataSet for the current company: domiciliations, the parent CarPago lines
 * charged to each one, and the child lines grouped under those parents. Each level is loaded
 * through objBBDD and then filled in row by row with counts, totals and inherited domiciliation
 * codes from CarPago helper methods. Two DataRelations link the levels, one by domiciliation code
 * and one by a five-column key. Child rows are copied in only after the relations exist, so rows
 * without a matching parent are dropped and logged.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.Pagares
{
    public class Pagares
    {
        /// <summary>
        /// Relation failures are logged rather than thrown, so a caller may receive the tables
        /// without Nivel1conNivel2 or Nivel2conNivel3.
        /// </summary>
        public static DataSet dsPagaresPorDomiciliacion(BBDD objBBDD)
        {
            DataSet dsPagaresDomiciliados = new DataSet("Pagares");
            DataTable dtDomiciliaciones = new DataTable("Domiciliaciones");
            DataTable dtPagaresAgrupadosPadre = new DataTable("PagaresAgrupadoPadre");
            DataTable dtPagaresAgrupadosHijo = new DataTable("PagaresAgrupadosHijo");
            // This staging table is never added to the dataset, so its rows can be edited before
            // any relation constraint applies to them.
            DataTable dtPagaresAgrupadosHijoAuxiliar = new DataTable("PagaresAgrupadosHijoAuxiliar");


            dsPagaresDomiciliados.Tables.Add(dtDomiciliaciones);
            dsPagaresDomiciliados.Tables.Add(dtPagaresAgrupadosPadre);
            dsPagaresDomiciliados.Tables.Add(dtPagaresAgrupadosHijo);

            // Single quotes in the company code are doubled, so A'B is sent as 'A''B'. A null
            // company is sent as ''.
            string sqlDomiciliaciones = "SELECT RTRIM(DomCod) AS CodigoDomiciliacion, " +
                                               "DomDen AS Denominacion " +
                                        "FROM Domicili INNER JOIN TeBDom ON Domicili.DomBTerC = TeBDom.BaRCod AND Domicili.DomBTerDoc = TeBDom.BaRDNro " +
                                        "WHERE BaRDEmC = '" + (DatosUserGeneral.Empresa ?? "").Replace("'", "''") + "'";
            objBBDD.CargarDataTable(dtDomiciliaciones, sqlDomiciliaciones);

            dtDomiciliaciones.Columns.Add("NumeroPagares", typeof(long));
            dtDomiciliaciones.Columns.Add("Importe", typeof(decimal));

            // Each domiciliation costs two more lookups through CarPago helpers, one for the count
            // and one for the amount, both keyed by the trimmed code.
            foreach(DataRow drDomiciliacion in dtDomiciliaciones.Rows)
            {
                drDomiciliacion["NumeroPagares"] = CarPago.NumeroPagaresDeUnaDomiciliacion(Convert.ToString(drDomiciliacion["CodigoDomiciliacion"]), objBBDD);
                drDomiciliacion["Importe"] = CarPago.ImportePagaresDeUnaDomiciliacion(Convert.ToString(drDomiciliacion["CodigoDomiciliacion"]), objBBDD);                 
            }

            // Parent rows are CarPago lines of type 'P' that have a CPDom and no CPRecAgru, joined
            // to their bank account and bank details. The condition TeBDom.BARDEMC =
            // CarPago.EMIBCOD ties the account to the same company as the line. CPostale is a LEFT
            // JOIN, so a missing postal code does not drop the row. The constant columns only
            // create columns with fixed values.
            string sqlPagarePadre = "SELECT CPPro AS Proveedor, " +
                                           "CPRec AS NumeroRecibo, " +
                                           "RTRIM(CPDom) AS CodigoDomiciliacion, " +
                                           "CPFVto AS FechaVencimiento, " +
                                           "CPImp AS Importe, " +
                                           "RTRIM(CPFacNro) AS NumeroFactura, " +
                                           "CPFacFec AS FechaFactura, " +
                                           "CPCtaOri AS CuentaOrigen, " +
                                           "CPObrCod AS CodigoObra, " +
                                           "BanDen AS NombreEntidad, " +
                                           "AgeDir AS DireccionEntidad, " +
                                           "AgePostalC AS CodigoPostalEntidad," +
                                           "CPosACod AS CPAlfaEntidad, " +
                                           "BaRBanC AS Entidad, " +
                                           "BaRAgeC AS Oficina, " +
                                           "BaRDDC AS DCCuentaBancaria, " +
                                           "BaRDCtB AS NumeroCuenta, " +
                                           "'' AS Serie, " +
                                           "0 AS NumeroPagare, " +
                                           "0 AS DCNumeroPagare, " +
                                           "0 AS CodigoIdentificacion, " +
                                           "0 AS DCCodigoIdentificacion, " +
                                           "' ' AS IBAN " +
                                 "FROM (((((CarPago INNER JOIN Domicili ON CarPago.CPDom = Domicili.DomCod) " +
                                                    "INNER JOIN TeBDom ON Domicili.DomBTerC = TeBDom.BaRCod AND Domicili.DomBTerDoc = TeBDom.BaRDNro AND TeBDom.BARDEMC = CarPago.EMIBCOD) " +
                                                    "INNER JOIN TeBan ON TeBan.BaRCod = TeBDom.BaRCod) " +
                                                    "INNER JOIN Agencias ON Agencias.BanCod = TeBan.BaRBanC AND Agencias.AgeCod = TeBan.BaRAgeC) " +
                                                    "LEFT JOIN CPostale ON (Agencias.AgePostalC = CPostale.CPosCod) " +
                                                    "INNER JOIN Bancos ON Bancos.BanCod = TeBan.BaRBanC)" +
                                 " WHERE" + objBBDD.SQL.TratarCadena("BaRDEmC", DatosUserGeneral.Empresa) +
                                 "AND CPTip = 'P' AND"
                               + objBBDD.SQL.NuloFecha("CPFecPag") + "AND" + objBBDD.SQL.NuloCaracter("CPBloqueo")
                               + "AND" + objBBDD.SQL.NoNuloCaracter("CPDom")
                               + "AND" + objBBDD.SQL.NuloCaracter("CPEmpDCP")
                               + "AND" + objBBDD.SQL.NuloNumerico("CPNroDCP")
                               + "AND" + objBBDD.SQL.NuloNumerico("CPRecAgru");


            objBBDD.CargarDataTable(dtPagaresAgrupadosPadre, sqlPagarePadre);

            dtPagaresAgrupadosPadre.Columns.Add("Anonimo", typeof(bool));
            foreach (DataRow drPagareAgrupado in dtPagaresAgrupadosPadre.Rows)
            {
                drPagareAgrupado["Anonimo"] = true;

                // NumeroFactura is part of the parent key of Nivel2conNivel3, and child rows carry
                // "" there. A DBNull would never equal "", so such a parent could not match any
                // child.
                if (drPagareAgrupado["NumeroFactura"] == DBNull.Value)
                {
                    drPagareAgrupado["NumeroFactura"] = "";
                }
            }

            // Child rows are type 'P' lines filtered with NuloCaracter on CPDom and NoNuloNumerico
            // on CPRecAgru. CPRecAgru is read as the parent's recibo number. The Rellena columns
            // keep the raw invoice values, because NumeroFactura and FechaFactura are overwritten
            // in the loop below.
            string sqlPagareHijo = "SELECT 0 AS Autonumerico, " +
                                          "CPPro AS Proveedor, " +
                                          "CPRecAgru AS NumeroReciboPadre, " +
                                          "' ' AS CodigoDomiciliacion, " +
                                          "RTRIM(CPFacNro) AS NumeroFactura, " +
                                          "CPFacFec AS FechaFactura, " +
                                          "CPImp AS Importe, " +
                                          "CPFacNro AS NumeroFacturaRellena, " +
                                          "CPFacFec AS FechaFacturaRellena " +
                                  "FROM CarPago " +
                                  "WHERE EmIBCod = '" + (DatosUserGeneral.Empresa ?? "").Replace("'", "''") + "' AND CPTip = 'P' AND"
                                 + objBBDD.SQL.NuloFecha("CPFecPag") + "AND" + objBBDD.SQL.NuloCaracter("CPBloqueo")
                                 + "AND" + objBBDD.SQL.NuloCaracter("CPDom")
                                 + "AND" + objBBDD.SQL.NuloCaracter("CPEmpDCP")
                                 + "AND" + objBBDD.SQL.NuloNumerico("CPNroDCP")
                                 + "AND" + objBBDD.SQL.NoNuloNumerico("CPRecAgru");
            objBBDD.CargarDataTable(dtPagaresAgrupadosHijoAuxiliar, sqlPagareHijo);


            int autonumerico = 0;
            foreach (DataRow drPagareAgrupadoHijo in dtPagaresAgrupadosHijoAuxiliar.Rows)
            {
                long proveedor = Convert.ToInt64(drPagareAgrupadoHijo["Proveedor"]);
                long numeroReciboPadre = Convert.ToInt64(drPagareAgrupadoHijo["NumeroReciboPadre"]);

                // The counter numbers the rows 1, 2, 3 and so on. This keeps the child primary key
                // unique even when two children share the other five key columns.
                drPagareAgrupadoHijo["Autonumerico"] = ++autonumerico;
                // After blanking, a child matches a parent only if that parent's NumeroFactura is
                // "" and its FechaFactura equals the same NuloFecha() value.
                drPagareAgrupadoHijo["NumeroFactura"] = "";
                drPagareAgrupadoHijo["FechaFactura"] = objBBDD.SQL.NuloFecha();

                // The child takes its domiciliation from its parent, looked up by provider and
                // parent recibo. This becomes the third column of the relation key.
                drPagareAgrupadoHijo["CodigoDomiciliacion"] = CarPago.DomiciliacionPagarePadre(proveedor, numeroReciboPadre, objBBDD);
            }

            // This query has the same select list, in the same order, as the staging query, and
            // the child table takes its columns from this load. Rows.Add(ItemArray) below copies
            // values by position, so the two lists must stay aligned.
            string sqlPagares = "SELECT 0 AS Autonumerico, " +
                                       "CPPro AS Proveedor, " +
                                       "CPRecAgru AS NumeroReciboPadre, " +
                                       "' ' AS CodigoDomiciliacion, " +
                                       "RTRIM(CPFacNro) AS NumeroFactura, " +
                                       "CPFacFec AS FechaFactura, " +
                                       "CPImp AS Importe, " +
                                       "CPFacNro AS NumeroFacturaRellena, " +
                                       "CPFacFec AS FechaFacturaRellena " +
                               "FROM CarPago " +
                               "WHERE" 
                                + objBBDD.SQL.NoNuloNumerico("CPRecAgru") + "AND" + objBBDD.SQL.NuloNumerico("CPRecAgru");

            objBBDD.CargarDataTable(dtPagaresAgrupadosHijo, sqlPagares);

            // Level one links to level two by domiciliation code. Both queries apply RTRIM to it,
            // so codes with trailing padding still compare equal.
            DataColumn[] relacion1conaPadre = new DataColumn[1];
            relacion1conaPadre[0] = dsPagaresDomiciliados.Tables["Domiciliaciones"].Columns["CodigoDomiciliacion"];

            DataColumn[] relacion2conaPadre = new DataColumn[1];
            relacion2conaPadre[0] = dsPagaresDomiciliados.Tables["PagaresAgrupadoPadre"].Columns["CodigoDomiciliacion"];

            // For level two to level three, the parent's NumeroRecibo pairs with the child's
            // NumeroReciboPadre, and the other four columns have the same names on both sides. The
            // columns must match in type pair by pair, or creating the relation throws.
            DataColumn[] claveEnPadre = new DataColumn[5];
            claveEnPadre[0] = dsPagaresDomiciliados.Tables["PagaresAgrupadoPadre"].Columns["Proveedor"];
            claveEnPadre[1] = dsPagaresDomiciliados.Tables["PagaresAgrupadoPadre"].Columns["NumeroRecibo"];
            claveEnPadre[2] = dsPagaresDomiciliados.Tables["PagaresAgrupadoPadre"].Columns["CodigoDomiciliacion"];
            claveEnPadre[3] = dsPagaresDomiciliados.Tables["PagaresAgrupadoPadre"].Columns["NumeroFactura"];
            claveEnPadre[4] = dsPagaresDomiciliados.Tables["PagaresAgrupadoPadre"].Columns["FechaFactura"];

            DataColumn[] claveEnHijo = new DataColumn[5];
            claveEnHijo[0] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["Proveedor"];
            claveEnHijo[1] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["NumeroReciboPadre"];
            claveEnHijo[2] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["CodigoDomiciliacion"];
            claveEnHijo[3] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["NumeroFactura"];
            claveEnHijo[4] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["FechaFactura"];

            DataColumn[] claveAutoNumerica = new DataColumn[6];
            claveAutoNumerica[0] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["Autonumerico"];
            claveAutoNumerica[1] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["Proveedor"];
            claveAutoNumerica[2] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["NumeroReciboPadre"];
            claveAutoNumerica[3] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["CodigoDomiciliacion"];
            claveAutoNumerica[4] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["NumeroFactura"];
            claveAutoNumerica[5] = dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].Columns["FechaFactura"];

            // The primary key is the five relation columns plus Autonumerico. Setting it adds a
            // unique constraint and forbids nulls in all six columns, so a staging row with a null
            // in any of them fails on Add below.
            dsPagaresDomiciliados.Tables["PagaresAgrupadosHijo"].PrimaryKey = claveAutoNumerica;

            try
            {
                // Each relation also adds a unique constraint on its parent columns and a
                // foreign-key constraint on its child columns. A duplicate domiciliation code or a
                // duplicate five-column parent key therefore makes Add throw. If the first
                // relation throws, the second is never attempted.
                dsPagaresDomiciliados.Relations.Add(new DataRelation("Nivel1conNivel2", relacion1conaPadre, relacion2conaPadre));
                dsPagaresDomiciliados.Relations.Add(new DataRelation("Nivel2conNivel3", claveEnPadre, claveEnHijo));
            }
            catch(Exception e)
            {
                Log.LogFormateado("ERROR al añadir relaciones: " + e.Message);
            }

            

            // Because the relations already exist, the foreign-key constraint checks each row as
            // it is added. A child whose key matches no parent is rejected on its own, instead of
            // making the relation fail. If the relations were not created, only the primary key is
            // checked.
            foreach(DataRow drHijo in dtPagaresAgrupadosHijoAuxiliar.Rows)
            {
                try
                {
                    dtPagaresAgrupadosHijo.Rows.Add(drHijo.ItemArray);
                }
                catch(Exception e)
                {
                    // The log records the exception type and message, and the loop then goes on to
                    // the next staging row.
                    string strErrorFormateado = "";

                    strErrorFormateado += e.GetType().ToString() + "\n";
                   
                    strErrorFormateado += e.Message;
                    Log.LogFormateado(strErrorFormateado);
                }
            }

            // Rejected child rows are not in the returned dataset, and the staging table is not
            // returned.
            return dsPagaresDomiciliados;
        }
    }
}
