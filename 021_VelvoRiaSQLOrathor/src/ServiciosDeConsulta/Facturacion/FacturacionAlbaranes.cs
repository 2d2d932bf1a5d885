/*
 * Builds invoice report data sets with four tables (header, lines, tax breakdown and due dates),
 * all tied together by a NroFactura string. Two preview builders take a data set of pending
 * delivery notes and group the AlbaranCab rows under each NroFacturas row by five matching keys.
 * They copy the AlbaranLin rows as invoice lines and collect one tax bucket per TipoIVA. They then
 * apply the financial discount, tax and surcharge to each bucket and split the total into due
 * dates. Both start from dsEstructuraReport and add the parent-child relations only after every
 * row is in place. The reprint builder loads issued invoices for a serie and number range through
 * SQL and fills in what the queries leave blank, and two helpers run one query each for a single
 * invoice.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;


namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion
{
    /// <summary>
    /// Holds only static methods with no shared state, so each builder creates and returns its own
    /// DataSet.
    /// </summary>
    public class FacturacionAlbaranes
    {
        /// <summary>
        /// Returns an empty DataSet named ReportFacturas whose four tables each carry a NroFactura
        /// string column. The preview builders fill it and then relate the tables on that column,
        /// so the column names here must match the names those methods write and the relation code
        /// reads.
        /// </summary>
        public static DataSet dsEstructuraReport()
        {
            DataSet dsSalida = new DataSet("ReportFacturas");
            DataColumn dc;

            // The tables are added first so the column blocks below can look them up by name.
            dsSalida.Tables.Add("FacturaCab");
            dsSalida.Tables.Add("FacturaLin");
            dsSalida.Tables.Add("DesgloseIVA");
            dsSalida.Tables.Add("Vencimientos");

            // FacturaCab holds one row per invoice. The five decimal amount columns from Importe
            // to TotalFactura are running totals that the builders set to zero and then add into.
            dc = new DataColumn("NroFactura", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("Cliente", typeof(System.Int64));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("Fecha", typeof(System.DateTime));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("IVAoIGIC", typeof(bool));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("FPago", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("DescripcionFPago", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("NombreCli", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("DireccionCli", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("CPostalCli", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("PoblacionCli", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("ProvinciaCli", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("DNICli", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("Importe", typeof(decimal));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("DtoFinanciero", typeof(decimal));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("BaseImponible", typeof(decimal));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("TotalIVA", typeof(decimal));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("TotalFactura", typeof(decimal));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("DelegacionCliente", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("DireccionDelegacion", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("CPDelegacion", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("PoblacionDelegacion", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);
            dc = new DataColumn("ProvinciaDelegacion", typeof(string));
            dsSalida.Tables["FacturaCab"].Columns.Add(dc);

            // FacturaLin gets one row per delivery note line, and CodAlbaran names the note the
            // line came from.
            dc = new DataColumn("CodAlbaran", typeof(System.Int64));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("CodArticulo", typeof(string));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("NroFactura", typeof(string));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("FechaAlbaran", typeof(System.DateTime));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("Descripcion", typeof(string));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("DescripcionLarga", typeof(string));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("DtoArticulo", typeof(decimal));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("Unidades", typeof(decimal));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("PrecioUnitario", typeof(decimal));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("Importe", typeof(decimal));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);
            dc = new DataColumn("TipoIVA", typeof(string));
            dsSalida.Tables["FacturaLin"].Columns.Add(dc);

            // DesgloseIVA holds one row per TipoIVA code per invoice. BaseImponible starts as the
            // sum of line amounts and is reduced by the financial discount before ValorIVA,
            // ValorRecargo and Importe are derived from it.
            dc = new DataColumn("TipoIVA", typeof(string));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);
            dc = new DataColumn("NroFactura", typeof(string));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);
            dc = new DataColumn("BaseImponible", typeof(decimal));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);
            dc = new DataColumn("PorcentajeIVA", typeof(decimal));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);
            dc = new DataColumn("ValorIVA", typeof(decimal));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);
            dc = new DataColumn("PorcentajeRecargo", typeof(decimal));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);
            dc = new DataColumn("ValorRecargo", typeof(decimal));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);
            dc = new DataColumn("Importe", typeof(decimal));
            dsSalida.Tables["DesgloseIVA"].Columns.Add(dc);

            // Vencimientos holds the due-date schedule, and Numero counts from 1 within each
            // invoice.
            dc = new DataColumn("Numero", typeof(System.Int64));
            dsSalida.Tables["Vencimientos"].Columns.Add(dc);
            dc = new DataColumn("NroFactura", typeof(string));
            dsSalida.Tables["Vencimientos"].Columns.Add(dc);
            dc = new DataColumn("Fecha", typeof(System.DateTime));
            dsSalida.Tables["Vencimientos"].Columns.Add(dc);
            dc = new DataColumn("Importe", typeof(decimal));
            dsSalida.Tables["Vencimientos"].Columns.Add(dc);

            return dsSalida;
        }
        /// <summary>
        /// Builds a preview where each row of the NroFacturas table becomes one invoice numbered
        /// VistraPrevia/1, VistraPrevia/2 and so on, in row order. The input must carry
        /// NroFacturas, AlbaranCab and AlbaranLin tables with the G- and Art- columns read below.
        /// Names, addresses, rates and payment terms are all looked up through objBBDD.
        /// </summary>
        public static DataSet dsVistaPreviaFacturas(DataSet objDataSetAlbaranes, string sSerie, System.DateTime objDateTimeFechaFactura, BBDD objBBDD)
        {
            DataSet dsSalida = dsEstructuraReport();
            DataRow drFacturaNueva, drLineaFactura;
            DataRow[] drBusqueda;
            string sCPFacturacion, sFPago, sDelegacion, sNuevaFactura;
            long lCliente, lCPostal;
            decimal iPorcentajeDescuentoFinanciero, iDescuento, iImporteTotalVencimiento;
            DateTime Fecha;
            // iNroFacturasEnSalida supplies the sequence part of the preview number, so numbering
            // restarts at 1 on every call.
            int iPorcentajeIVA, iPorcentajeRecargo, iNroFacturasEnSalida = 0;
            int contador = 0;

            foreach (DataRow drFactura in objDataSetAlbaranes.Tables["NroFacturas"].Rows)
            {
                iNroFacturasEnSalida++;
                // Preview numbers are unique within one result, which the relations added at the
                // end need because they make NroFactura unique in FacturaCab.
                sNuevaFactura = "VistraPrevia/" + Convert.ToString(iNroFacturasEnSalida);
                // These five values form the grouping key. A delivery note joins this invoice only
                // if its client, payment form, discount percentage, GAVDelC and GAVDirC all equal
                // them.
                lCliente = Convert.ToInt64(drFactura["GAVCliC"]);
                sFPago = Convert.ToString(drFactura["GAVFPC"]);
                iPorcentajeDescuentoFinanciero = Convert.ToDecimal(drFactura["GAVDto"]);
                sDelegacion = Convert.ToString(drFactura["GAVDelC"]);
                sCPFacturacion = Convert.ToString(drFactura["GAVDirC"]);
                // The header row is created detached and is only added after all totals have been
                // collected into it. Rows.Add with its ItemArray copies the values at that moment,
                // so later writes to drFacturaNueva would not reach the table.
                drFacturaNueva = dsSalida.Tables["FacturaCab"].NewRow();
                drFacturaNueva["NroFactura"] = sNuevaFactura;
                drFacturaNueva["Cliente"] = lCliente;
                drFacturaNueva["Fecha"] = objDateTimeFechaFactura;
                drFacturaNueva["FPago"] = sFPago;
                drFacturaNueva["DescripcionFPago"] = FPago.Descripcion(sFPago, objBBDD);
                drFacturaNueva["DNICli"] = TeCli.DNI(lCliente, objBBDD);
                drFacturaNueva["NombreCli"] = TeCli.NombreCompleto(lCliente, objBBDD);
                // The client's postal code key is read once and reused for code, town and
                // province. The province value is converted to int before the name lookup.
                lCPostal = TeCli.CodigoPostal(lCliente, objBBDD);
                drFacturaNueva["CPostalCli"] = CPostale.CodigoPostal(lCPostal, objBBDD);
                drFacturaNueva["DireccionCli"] = TeCli.Direccion(lCliente, objBBDD);
                drFacturaNueva["PoblacionCli"] = CPostale.Poblacion(lCPostal, objBBDD);
                drFacturaNueva["ProvinciaCli"] = Provinci.Nombre(Convert.ToInt32(CPostale.Provincia(lCPostal, objBBDD)), objBBDD);
                drFacturaNueva["DelegacionCliente"] = TeCliDir.Descripcion(lCliente, sCPFacturacion, objBBDD);
                drFacturaNueva["DireccionDelegacion"] = TeCliDir.Direccion(lCliente, sCPFacturacion, objBBDD);
                // The delegation address is resolved from the client plus GAVDirC. lCPostal is
                // reused for the code, while the town and province lookups below call
                // TeCliDir.CodigoPostal again with the same arguments.
                lCPostal = TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD);
                drFacturaNueva["CPDelegacion"] = CPostale.CodigoPostal(lCPostal, objBBDD);
                drFacturaNueva["PoblacionDelegacion"] = CPostale.Poblacion(Convert.ToInt64(TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD)), objBBDD);
                drFacturaNueva["ProvinciaDelegacion"] = Provinci.Nombre(Convert.ToInt32((CPostale.Provincia(TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD), objBBDD))), objBBDD);
                // The totals start at zero so that the Convert.ToDecimal reads in the loops below
                // never see DBNull.
                drFacturaNueva["Importe"] = 0;
                drFacturaNueva["DtoFinanciero"] = 0;
                drFacturaNueva["BaseImponible"] = 0;
                drFacturaNueva["TotalIVA"] = 0;
                drFacturaNueva["TotalFactura"] = 0;
                // Every AlbaranCab row is scanned for each invoice, so the work grows with
                // invoices times delivery notes. A note that matches two NroFacturas rows is
                // copied into both invoices.
                foreach (DataRow drAlb in objDataSetAlbaranes.Tables["AlbaranCab"].Rows)
                {
                    // All five comparisons must hold. GAVDto is compared as a decimal, so 2 and
                    // 2.00 match, while the string keys must be equal exactly.
                    if (Convert.ToInt64(drAlb["GAVCliC"]) == lCliente && Convert.ToString(drAlb["GAVFPC"]) == sFPago && Convert.ToDecimal(drAlb["GAVDto"]) == iPorcentajeDescuentoFinanciero && Convert.ToString(drAlb["GAVDelC"]) == sDelegacion && Convert.ToString(drAlb["GAVDirC"]) == sCPFacturacion)
                    {
                        // This is set from each matching note, so the last match decides IVA
                        // versus IGIC for the whole invoice. If no note matches, the column stays
                        // DBNull, no lines are added and the invoice keeps zero totals.
                        drFacturaNueva["IVAoIGIC"] = GAVCab.isIVAoIGI(Convert.ToInt64(drAlb["GAVNro"]), objBBDD);
                        // The filter is a DataTable expression built from the note number as
                        // unquoted text, so GAVNro must compare as a number in AlbaranLin.
                        foreach (DataRow drLin in objDataSetAlbaranes.Tables["AlbaranLin"].Select("GAVNro = " + Convert.ToString(drAlb["GAVNro"])))
                        {
                            drLineaFactura = dsSalida.Tables["FacturaLin"].NewRow();
                            drLineaFactura["CodAlbaran"] = drAlb["GAVNro"];
                            drLineaFactura["CodArticulo"] = drLin["ArtCod"];
                            drLineaFactura["NroFactura"] = sNuevaFactura;
                            drLineaFactura["FechaAlbaran"] = Convert.ToDateTime(drAlb["GAVFec"]);
                            drLineaFactura["Descripcion"] = drLin["ArtDes"];
                            drLineaFactura["DescripcionLarga"] = drLin["GLAVDDes"];
                            drLineaFactura["DtoArticulo"] = drLin["GLAVDto"];
                            drLineaFactura["Unidades"] = drLin["GLAVUni"];
                            drLineaFactura["PrecioUnitario"] = drLin["GLAVPCMo"];
                            drLineaFactura["Importe"] = drLin["Importe"];
                            drLineaFactura["TipoIVA"] = drLin["ArtTIvC"];
                            // Adds a copy of the row values, which is why drLineaFactura can be
                            // reused for the next line and for the tax rows.
                            dsSalida.Tables["FacturaLin"].Rows.Add(drLineaFactura.ItemArray);
                            // The header Importe is the plain sum of line amounts before any
                            // financial discount.
                            drFacturaNueva["Importe"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["Importe"]), Convert.ToDecimal(drLin["Importe"]));
                            // A true IVAoIGIC picks the IVA rate for the article's TipoIVA code,
                            // and false picks the IGIC rate. The rate is only stored when the
                            // bucket for that code is first created.
                            if (Convert.ToBoolean(drFacturaNueva["IVAoIGIC"]))
                            {
                                iPorcentajeIVA = Ivas.PorcentajeIVA(Convert.ToString(drLin["ArtTIvC"]), objBBDD);
                            }
                            else
                            {
                                iPorcentajeIVA = Ivas.PorcentajeIGI(Convert.ToString(drLin["ArtTIvC"]), objBBDD);
                            }
                            // Looks for this invoice's bucket for the line's TipoIVA. Select
                            // returns attached rows, so writing to drBusqueda[0] changes the table
                            // directly.
                            drBusqueda = dsSalida.Tables["DesgloseIVA"].Select("TipoIVA = '" + Convert.ToString(drLin["ArtTIvC"]) + "' AND NroFactura = '" + sNuevaFactura + "'");
                            // On the first line with this code, a new bucket starts with the line
                            // amount as its base, the rate picked above and the surcharge rate.
                            // ValorIVA, ValorRecargo and Importe stay empty until the loop that
                            // runs after all the notes.
                            if (drBusqueda.Length == 0)
                            {
                                drLineaFactura = dsSalida.Tables["DesgloseIVA"].NewRow();
                                drLineaFactura["TipoIVA"] = drLin["ArtTIvC"];
                                drLineaFactura["NroFactura"] = sNuevaFactura;
                                drLineaFactura["BaseImponible"] = drLin["Importe"];
                                drLineaFactura["PorcentajeIVA"] = iPorcentajeIVA;
                                // The surcharge rate is looked up by TipoIVA alone, whatever the
                                // IVA/IGIC choice.
                                drLineaFactura["PorcentajeRecargo"] = Ivas.PorcentajeRecargo(Convert.ToString(drLin["ArtTIvC"]), objBBDD);
                                dsSalida.Tables["DesgloseIVA"].Rows.Add(drLineaFactura.ItemArray);
                            }
                            else if (drBusqueda.Length == 1)
                            {
                                // Later lines with the same code only add to the base. For
                                // example, amounts 40 and 60 with code A leave a single bucket
                                // with base 100.
                                drBusqueda[0]["BaseImponible"] = Decimal.Add(Convert.ToDecimal(drBusqueda[0]["BaseImponible"]), Convert.ToDecimal(drLin["Importe"]));
                            }
                            else
                            {
                                // This loop never creates two buckets with the same code and
                                // invoice, so finding two stops the whole preview with an
                                // exception.
                                throw new Exception("Error dos tipos de IVA con el mismo codigo");
                            }
                        }
                    }
                }
                // Runs once per invoice after all its lines are in. Example: base 100, discount
                // 2%, IVA 21 and surcharge 4 give a discount of 2, a base of 98, ValorIVA 20.58,
                // ValorRecargo 3.92 and Importe 122.5. The header then gains 2 in DtoFinanciero,
                // 98 in BaseImponible, 24.5 in TotalIVA and 122.5 in TotalFactura.
                foreach (DataRow drBusquedaIVA in dsSalida.Tables["DesgloseIVA"].Select("NroFactura = '" + sNuevaFactura + "'"))
                {
                    iImporteTotalVencimiento = Convert.ToDecimal(drBusquedaIVA["BaseImponible"]);
                    iPorcentajeIVA = Convert.ToInt32(drBusquedaIVA["PorcentajeIVA"]);
                    iPorcentajeRecargo = Convert.ToInt32(drBusquedaIVA["PorcentajeRecargo"]);
                    // The discount is computed per bucket, not once on the header, so the header
                    // DtoFinanciero is the sum of the per-bucket discounts.
                    iDescuento = iImporteTotalVencimiento * iPorcentajeDescuentoFinanciero / 100;
                    drBusquedaIVA["BaseImponible"] = iImporteTotalVencimiento - iDescuento;
                    iImporteTotalVencimiento = Convert.ToDecimal(drBusquedaIVA["BaseImponible"]);
                    // Tax and surcharge are taken on the discounted base written just above, not
                    // on the original line sum.
                    drBusquedaIVA["ValorIVA"] = iImporteTotalVencimiento * iPorcentajeIVA / 100;
                    drBusquedaIVA["ValorRecargo"] = iImporteTotalVencimiento * iPorcentajeRecargo / 100;
                    drBusquedaIVA["Importe"] = (iImporteTotalVencimiento + Convert.ToDecimal(drBusquedaIVA["ValorIVA"]) + Convert.ToDecimal(drBusquedaIVA["ValorRecargo"]));
                    drFacturaNueva["DtoFinanciero"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["DtoFinanciero"]), iDescuento);
                    drFacturaNueva["BaseImponible"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["BaseImponible"]), iImporteTotalVencimiento);
                    // The header TotalIVA adds both the tax and the surcharge of each bucket.
                    drFacturaNueva["TotalIVA"] = Convert.ToDecimal(drFacturaNueva["TotalIVA"]) + Convert.ToDecimal(drBusquedaIVA["ValorIVA"]) + Convert.ToDecimal(drBusquedaIVA["ValorRecargo"]);
                    drFacturaNueva["TotalFactura"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["TotalFactura"]), Convert.ToDecimal(drBusquedaIVA["Importe"]));
                }
                // Splits TotalFactura into due dates. The loop writes rows by percentage, and the
                // row after the loop takes whatever is left. Rounding leftovers therefore land on
                // the last row, and the rows add up exactly to TotalFactura.
                iImporteTotalVencimiento = Convert.ToDecimal(0);
                contador = 1;
                // NumVencimientos is queried again on every pass. If it returns 1 or less, the
                // loop does not run, contador stays 1 and the single row after the loop carries
                // the whole total.
                for (; contador < FPago.NumVencimientos(sFPago, objBBDD); contador++)
                {
                    drLineaFactura = dsSalida.Tables["Vencimientos"].NewRow();
                    drLineaFactura["Numero"] = contador;
                    drLineaFactura["NroFactura"] = sNuevaFactura;
                    // Due date n is the invoice date plus DiasPrimerVto plus (n-1) times
                    // DiasEntreVtos. With 30 and 30, the rows fall 30, 60 and 90 days after the
                    // invoice date.
                    Fecha = objDateTimeFechaFactura.AddDays(Convert.ToDouble(FPago.DiasPrimerVto(sFPago, objBBDD)));
                    Fecha = Fecha.AddDays(Convert.ToDouble(contador - 1) * Convert.ToDouble(FPago.DiasEntreVtos(sFPago, objBBDD)));
                    drLineaFactura["Fecha"] = Fecha;
                    // Each row's share is TotalFactura times that due number's PorcentajePago over
                    // 100, so a total of 121 at 33% gives 39.93.
                    drLineaFactura["Importe"] = Convert.ToDecimal(drFacturaNueva["TotalFactura"]) * FPagoVto.PorcentajePago(sFPago, contador, objBBDD) / 100;
                    iImporteTotalVencimiento += Convert.ToDecimal(drLineaFactura["Importe"]);
                    dsSalida.Tables["Vencimientos"].Rows.Add(drLineaFactura.ItemArray);
                }
                // The final row uses contador as the loop left it, which equals NumVencimientos
                // when that is above 1. With three due dates of 121 at 33%, rows 1 and 2 get 39.93
                // and row 3 gets 121 - 79.86 = 41.14.
                drLineaFactura = dsSalida.Tables["Vencimientos"].NewRow();
                drLineaFactura["Numero"] = contador;
                drLineaFactura["NroFactura"] = sNuevaFactura;
                Fecha = objDateTimeFechaFactura.AddDays(Convert.ToDouble(FPago.DiasPrimerVto(sFPago, objBBDD)));
                Fecha = Fecha.AddDays(Convert.ToDouble(contador - 1) * Convert.ToDouble(FPago.DiasEntreVtos(sFPago, objBBDD)));
                drLineaFactura["Fecha"] = Fecha;
                drLineaFactura["Importe"] = Convert.ToDecimal(drFacturaNueva["TotalFactura"]) - iImporteTotalVencimiento;
                dsSalida.Tables["Vencimientos"].Rows.Add(drLineaFactura.ItemArray);
                // The header joins the table only now, carrying its finished totals.
                dsSalida.Tables["FacturaCab"].Rows.Add(drFacturaNueva.ItemArray);
            }
            // The relations are added after all rows exist. By default, each one puts a unique
            // constraint on FacturaCab.NroFactura and a foreign key on the child column.
            // Relations.Add therefore throws if a header number repeats or a child row has no
            // header.
            dsSalida.Relations.Add(new DataRelation("Facturas", dsSalida.Tables["FacturaCab"].Columns["NroFactura"], dsSalida.Tables["FacturaLin"].Columns["NroFactura"]));
            dsSalida.Relations.Add(new DataRelation("IVA", dsSalida.Tables["FacturaCab"].Columns["NroFactura"], dsSalida.Tables["DesgloseIVA"].Columns["NroFactura"]));
            dsSalida.Relations.Add(new DataRelation("Vencimientos", dsSalida.Tables["FacturaCab"].Columns["NroFactura"], dsSalida.Tables["Vencimientos"].Columns["NroFactura"]));

            return dsSalida;
        }


        /// <summary>
        /// Uses the same grouping, line, tax and due-date logic as dsVistaPreviaFacturas, but each
        /// invoice keeps the NroFactura already on its NroFacturas row instead of a generated
        /// preview number. The input must therefore supply a non-null number per row, and the
        /// relations at the end need those numbers to be unique.
        /// </summary>
        public static DataSet dsVistaPreviaRepetirFacturas(DataSet objDataSetAlbaranes, string sSerie, DateTime objDateTimeFechaFactura, BBDD objBBDD)
        {
            DataSet dsSalida = dsEstructuraReport();
            DataRow drFacturaNueva, drLineaFactura;
            DataRow[] drBusqueda;
            string sNroFactura, sCPFacturacion, sFPago, sDelegacion;
            long lCliente;
            decimal iPorcentajeDescuentoFinanciero, iDescuento, iImporteTotalVencimiento;
            DateTime Fecha;
            int iPorcentajeIVA, iPorcentajeRecargo;
            int contador = 0;

            foreach (DataRow drFactura in objDataSetAlbaranes.Tables["NroFacturas"].Rows)
            {
                // A null number is rejected before anything is built for the row. The exception
                // ends the whole call, and invoices already built for earlier rows are not
                // returned.
                if (drFactura["NroFactura"] == DBNull.Value)
                {
                    throw new Exception("Excepcion en VistaPreviaRepetirFacturas:\nNro de factura nulo, al refacturar se necesita un numero valido");
                }
                // The number is used as text both in the output rows and inside the quoted Select
                // filters below.
                sNroFactura = Convert.ToString(drFactura["NroFactura"]);
                lCliente = Convert.ToInt64(drFactura["GAVCliC"]);
                sFPago = Convert.ToString(drFactura["GAVFPC"]);
                iPorcentajeDescuentoFinanciero = Convert.ToDecimal(drFactura["GAVDto"]);
                sDelegacion = Convert.ToString(drFactura["GAVDelC"]);
                sCPFacturacion = Convert.ToString(drFactura["GAVDirC"]);
                drFacturaNueva = dsSalida.Tables["FacturaCab"].NewRow();
                drFacturaNueva["NroFactura"] = sNroFactura;
                drFacturaNueva["Cliente"] = lCliente;
                drFacturaNueva["Fecha"] = objDateTimeFechaFactura;
                drFacturaNueva["FPago"] = sFPago;
                drFacturaNueva["DescripcionFPago"] = FPago.Descripcion(sFPago, objBBDD);
                drFacturaNueva["DNICli"] = TeCli.DNI(lCliente, objBBDD);
                drFacturaNueva["NombreCli"] = TeCli.NombreCompleto(lCliente, objBBDD);
                // The client fields share this one postal lookup, while the delegation fields
                // below call TeCliDir.CodigoPostal directly each time.
                long lCPostal = TeCli.CodigoPostal(lCliente, objBBDD);
                drFacturaNueva["CPostalCli"] = CPostale.CodigoPostal(lCPostal, objBBDD);
                drFacturaNueva["DireccionCli"] = TeCli.Direccion(lCliente, objBBDD);
                drFacturaNueva["PoblacionCli"] = CPostale.Poblacion(lCPostal, objBBDD);
                drFacturaNueva["ProvinciaCli"] = Provinci.Nombre(Convert.ToInt32((CPostale.Provincia(lCPostal, objBBDD))), objBBDD);
                drFacturaNueva["DelegacionCliente"] = TeCliDir.Descripcion(lCliente, sCPFacturacion, objBBDD);
                drFacturaNueva["DireccionDelegacion"] = TeCliDir.Direccion(lCliente, sCPFacturacion, objBBDD);
                drFacturaNueva["CPDelegacion"] = CPostale.CodigoPostal(TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD), objBBDD);
                drFacturaNueva["PoblacionDelegacion"] = CPostale.Poblacion(Convert.ToInt64(TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD)), objBBDD);
                drFacturaNueva["ProvinciaDelegacion"] = Provinci.Nombre(Convert.ToInt32((CPostale.Provincia(TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD), objBBDD))), objBBDD);
                drFacturaNueva["Importe"] = 0;
                drFacturaNueva["DtoFinanciero"] = 0;
                drFacturaNueva["BaseImponible"] = 0;
                drFacturaNueva["TotalIVA"] = 0;
                drFacturaNueva["TotalFactura"] = 0;
                // Uses the same five-key match as the preview builder, with every AlbaranCab row
                // checked for every invoice.
                foreach (DataRow drAlb in objDataSetAlbaranes.Tables["AlbaranCab"].Rows)
                {
                    if (Convert.ToInt64(drAlb["GAVCliC"]) == lCliente && Convert.ToString(drAlb["GAVFPC"]) == sFPago && Convert.ToDecimal(drAlb["GAVDto"]) == iPorcentajeDescuentoFinanciero && Convert.ToString(drAlb["GAVDelC"]) == sDelegacion && Convert.ToString(drAlb["GAVDirC"]) == sCPFacturacion)
                    {
                        drFacturaNueva["IVAoIGIC"] = GAVCab.isIVAoIGI(Convert.ToInt64(drAlb["GAVNro"]), objBBDD);
                        foreach (DataRow drLin in objDataSetAlbaranes.Tables["AlbaranLin"].Select("GAVNro = " + Convert.ToString(drAlb["GAVNro"])))
                        {
                            drLineaFactura = dsSalida.Tables["FacturaLin"].NewRow();
                            drLineaFactura["CodAlbaran"] = drAlb["GAVNro"];
                            drLineaFactura["CodArticulo"] = drLin["ArtCod"];
                            drLineaFactura["NroFactura"] = sNroFactura;
                            drLineaFactura["FechaAlbaran"] = Convert.ToDateTime(drAlb["GAVFec"]);
                            drLineaFactura["Descripcion"] = drLin["ArtDes"];
                            drLineaFactura["DescripcionLarga"] = drLin["GLAVDDes"];
                            drLineaFactura["DtoArticulo"] = drLin["GLAVDto"];
                            drLineaFactura["Unidades"] = drLin["GLAVUni"];
                            drLineaFactura["PrecioUnitario"] = drLin["GLAVPCMo"];
                            drLineaFactura["Importe"] = drLin["Importe"];
                            drLineaFactura["TipoIVA"] = drLin["ArtTIvC"];
                            dsSalida.Tables["FacturaLin"].Rows.Add(drLineaFactura.ItemArray);
                            drFacturaNueva["Importe"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["Importe"]), Convert.ToDecimal(drLin["Importe"]));
                            if (Convert.ToBoolean(drFacturaNueva["IVAoIGIC"]))
                            {
                                iPorcentajeIVA = Ivas.PorcentajeIVA(Convert.ToString(drLin["ArtTIvC"]), objBBDD);
                            }
                            else
                            {
                                iPorcentajeIVA = Ivas.PorcentajeIGI(Convert.ToString(drLin["ArtTIvC"]), objBBDD);
                            }
                            // Uses the same bucket search as the preview, keyed by TipoIVA and the
                            // supplied invoice number.
                            drBusqueda = dsSalida.Tables["DesgloseIVA"].Select("TipoIVA = '" + Convert.ToString(drLin["ArtTIvC"]) + "' AND NroFactura = '" + sNroFactura + "'");
                            if (drBusqueda.Length == 0)
                            {
                                drLineaFactura = dsSalida.Tables["DesgloseIVA"].NewRow();
                                drLineaFactura["TipoIVA"] = drLin["ArtTIvC"];
                                drLineaFactura["NroFactura"] = sNroFactura;
                                drLineaFactura["BaseImponible"] = drLin["Importe"];
                                drLineaFactura["PorcentajeIVA"] = iPorcentajeIVA;
                                drLineaFactura["PorcentajeRecargo"] = Ivas.PorcentajeRecargo(Convert.ToString(drLin["ArtTIvC"]), objBBDD);
                                dsSalida.Tables["DesgloseIVA"].Rows.Add(drLineaFactura.ItemArray);
                            }
                            else if (drBusqueda.Length == 1)
                            {
                                drBusqueda[0]["BaseImponible"] = Decimal.Add(Convert.ToDecimal(drBusqueda[0]["BaseImponible"]), Convert.ToDecimal(drLin["Importe"]));
                            }
                            else
                            {
                                throw new Exception("Error dos tipos de IVA con el mismo codigo");
                            }
                        }
                    }
                }
                // Discount, tax and totals per bucket follow the preview's arithmetic. For
                // example, base 200 with a 5% discount, 10% tax and no surcharge gives base 190,
                // ValorIVA 19 and Importe 209.
                foreach (DataRow drBusquedaIVA in dsSalida.Tables["DesgloseIVA"].Select("NroFactura = '" + sNroFactura + "'"))
                {
                    iImporteTotalVencimiento = Convert.ToDecimal(drBusquedaIVA["BaseImponible"]);
                    iPorcentajeIVA = Convert.ToInt32(drBusquedaIVA["PorcentajeIVA"]);
                    iPorcentajeRecargo = Convert.ToInt32(drBusquedaIVA["PorcentajeRecargo"]);
                    iDescuento = iImporteTotalVencimiento * iPorcentajeDescuentoFinanciero / 100;
                    drBusquedaIVA["BaseImponible"] = iImporteTotalVencimiento - iDescuento;
                    iImporteTotalVencimiento = Convert.ToDecimal(drBusquedaIVA["BaseImponible"]);
                    drBusquedaIVA["ValorIVA"] = iImporteTotalVencimiento * iPorcentajeIVA / 100;
                    drBusquedaIVA["ValorRecargo"] = iImporteTotalVencimiento * iPorcentajeRecargo / 100;
                    drBusquedaIVA["Importe"] = (iImporteTotalVencimiento + Convert.ToDecimal(drBusquedaIVA["ValorIVA"]) + Convert.ToDecimal(drBusquedaIVA["ValorRecargo"]));
                    drFacturaNueva["DtoFinanciero"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["DtoFinanciero"]), iDescuento);
                    drFacturaNueva["BaseImponible"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["BaseImponible"]), iImporteTotalVencimiento);
                    drFacturaNueva["TotalIVA"] = Convert.ToDecimal(drFacturaNueva["TotalIVA"]) + Convert.ToDecimal(drBusquedaIVA["ValorIVA"]) + Convert.ToDecimal(drBusquedaIVA["ValorRecargo"]);
                    drFacturaNueva["TotalFactura"] = Decimal.Add(Convert.ToDecimal(drFacturaNueva["TotalFactura"]), Convert.ToDecimal(drBusquedaIVA["Importe"]));
                }
                // The due-date split matches the preview: every row but the last by percentage,
                // and the last by difference.
                iImporteTotalVencimiento = Convert.ToDecimal(0);
                contador = 1;
                for (; contador < FPago.NumVencimientos(sFPago, objBBDD); contador++)
                {
                    drLineaFactura = dsSalida.Tables["Vencimientos"].NewRow();
                    drLineaFactura["Numero"] = contador;
                    drLineaFactura["NroFactura"] = sNroFactura;
                    Fecha = objDateTimeFechaFactura.AddDays(Convert.ToDouble(FPago.DiasPrimerVto(sFPago, objBBDD)));
                    Fecha = Fecha.AddDays(Convert.ToDouble(contador - 1) * Convert.ToDouble(FPago.DiasEntreVtos(sFPago, objBBDD)));
                    drLineaFactura["Fecha"] = Fecha;
                    drLineaFactura["Importe"] = Convert.ToDecimal(drFacturaNueva["TotalFactura"]) * FPagoVto.PorcentajePago(sFPago, contador, objBBDD) / 100;
                    iImporteTotalVencimiento += Convert.ToDecimal(drLineaFactura["Importe"]);
                    dsSalida.Tables["Vencimientos"].Rows.Add(drLineaFactura.ItemArray);
                }
                drLineaFactura = dsSalida.Tables["Vencimientos"].NewRow();
                drLineaFactura["Numero"] = contador;
                drLineaFactura["NroFactura"] = sNroFactura;
                Fecha = objDateTimeFechaFactura.AddDays(Convert.ToDouble(FPago.DiasPrimerVto(sFPago, objBBDD)));
                Fecha = Fecha.AddDays(Convert.ToDouble(contador - 1) * Convert.ToDouble(FPago.DiasEntreVtos(sFPago, objBBDD)));
                drLineaFactura["Fecha"] = Fecha;
                drLineaFactura["Importe"] = Convert.ToDecimal(drFacturaNueva["TotalFactura"]) - iImporteTotalVencimiento;
                dsSalida.Tables["Vencimientos"].Rows.Add(drLineaFactura.ItemArray);
                // As in the preview, the header joins the table last with its finished totals.
                dsSalida.Tables["FacturaCab"].Rows.Add(drFacturaNueva.ItemArray);
            }

            // These relations need unique NroFactura values in FacturaCab, which here depends on
            // the numbers in the input rows.
            dsSalida.Relations.Add(new DataRelation("Facturas", dsSalida.Tables["FacturaCab"].Columns["NroFactura"], dsSalida.Tables["FacturaLin"].Columns["NroFactura"]));
            dsSalida.Relations.Add(new DataRelation("IVA", dsSalida.Tables["FacturaCab"].Columns["NroFactura"], dsSalida.Tables["DesgloseIVA"].Columns["NroFactura"]));
            dsSalida.Relations.Add(new DataRelation("Vencimientos", dsSalida.Tables["FacturaCab"].Columns["NroFactura"], dsSalida.Tables["Vencimientos"].Columns["NroFactura"]));

            return dsSalida;
        }

        /// <summary>
        /// Rebuilds report data for invoices already stored for the current company
        /// (BrariTor.DatosUserGeneral.Empresa), serie sSerie and numbers from iDesdeNumeroFactura
        /// to iHastaNumeroFactura inclusive. The four tables are loaded by SQL and then completed
        /// in code. Unlike the preview builders, no DataRelation is added.
        /// </summary>
        public static DataSet dsReimprimirFacturas(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura, BBDD objBBDD)
        {
            // The table names match those of dsEstructuraReport, but here the columns come from
            // the SQL aliases.
            DataSet dsSalida = new DataSet("ReimprimirFacturas");
            DataTable dtCab = new DataTable("FacturaCab");
            DataTable dtLin = new DataTable("FacturaLin");
            DataTable dtIVA = new DataTable("DesgloseIVA");
            DataTable dtVtos = new DataTable("Vencimientos");

            dsSalida.Tables.Add(dtCab);
            dsSalida.Tables.Add(dtLin);
            dsSalida.Tables.Add(dtIVA);
            dsSalida.Tables.Add(dtVtos);

            // The header query yields one group per invoice, joined through its lines to the
            // delivery note lines. NroFactura is the serie, a slash and the number as text, and
            // NroFacturaVerdadero keeps the bare number for later lookups. Importe is the rounded
            // sum of units times price less the line discount percentage, so 10 units at 5.00 with
            // 10% gives 45.00. BaseImponible is that sum minus GDtoFim.
            string sSqlCabecera = "SELECT (GFacVen1.GSerFIm " + objBBDD.SQL.SimboloConcat() + " '/' " + objBBDD.SQL.SimboloConcat() + objBBDD.SQL.ToChar("GFacVen1.GNroFIm") + ") AS NroFactura, GFacVen1.GNroFIm AS NroFacturaVerdadero, GFacVen1.GCliFIm AS Cliente, GFecFIm AS Fecha, GCFPFIm AS FPago, FPDes AS DescripcionFPago, '' AS NombreCli, CltDir AS DireccionCli, '' AS CPostalCli, '' AS PoblacionCli, '' AS ProvinciaCli, ClTDNI AS DNICli, " +
                objBBDD.SQL.Redondear("SUM((GLAVUni * GLAVPCMo) - (((GLAVUni * GLAVPCMo)/100) * GLAVDto))", 2) + " AS Importe, GDtoFim AS DtoFinanciero, " +
                objBBDD.SQL.Redondear("SUM((GLAVUni * GLAVPCMo) - ( GLAVUni * GLAVPCMo / 100 * GLAVDto)) - GDtoFim", 2) + " AS BaseImponible, '' AS DelegacionCliente, '' AS DireccionDelegacion, '' AS CPDelegacion, '' AS PoblacionDelegacion, '' AS ProvinciaDelegacion, 'TRUE' AS IVAoIGIC FROM (((GFacVen1 INNER JOIN TeCli ON GFacVen1.GCliFIm = TeCli.CltCod) INNER JOIN GFacVen2 ON GFacVen2.GEmpFIm = GFacVen1.GEmpFIm AND GFacVen2.GSerFIm = GFacVen1.GSerFIm AND GFacVen2.GNroFIm = GFacVen1.GNroFIm) INNER JOIN GALBVent ON GALBVent.GAVEmp = GFacVen2.GEmpFIm AND GALBVent.GAVNro = GFacVen2.GAVNro) INNER JOIN FPago ON FPago.FPCod = GFacVen1.GCFPFIm WHERE GFacVen1.GEmpFIm = " +
                objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) + " AND GFACVen1.GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GFACVen1.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GFACVen1.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura) + " GROUP BY GFacVen1.GSerFIm, GFacVen1.GNroFIm, GCliFIm, GFecFIm, GCFPFIm, CltDir, CltCP, ClTDNI, GDtoFim, FPDes";


            // The line query returns one row per delivery note line of every invoice in range,
            // with the article description joined for the invoice's company. Importe uses the same
            // rounded formula as the header, and NumeroLinea is kept so the long description can
            // be fetched per line.
            string sSqlLineas = "SELECT (GFacVen2.GSerFIm " + objBBDD.SQL.SimboloConcat() + " '/' " + objBBDD.SQL.SimboloConcat() + objBBDD.SQL.ToChar("GFacVen2.GNroFIm") + ") AS NroFactura, GAVCab.GAVNro AS CodAlbaran, GAVFec AS FechaAlbaran, GLAVNroL AS NumeroLinea, GLAVArtCod AS CodArticulo, ArtDes AS Descripcion, '' AS DescripcionLarga, GLAVDto AS DtoArticulo, GLAVUni AS Unidades, GLAVPCMo AS PrecioUnitario, " +
               objBBDD.SQL.Redondear("(GLAVUni * GLAVPCMo)-(GLAVUni * GLAVPCMo / 100 * GLAVDto)", 2) + " AS Importe, ArtTIvC AS TipoIVA FROM ((GFacVen2 INNER JOIN GAVCab ON GFacVen2.GAVNro = GAVCab.GAVNro) INNER JOIN GALBVent ON GAVCab.GAVNro = GALBVent.GAVNro) INNER JOIN GArticul ON GALBVent.GLAVArtCod = GArticul.ArtCod AND GArticul.EMIBCOD = GFacVen2.GEmpFIm WHERE GFacVen2.GEmpFIm = " +
               objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) + " AND GFACVen2.GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GFACVen2.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GFACVen2.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);

            // Both the IVA and the IGIC rate and amount are loaded. PorcentajeIVA starts at 0 and
            // the loop below fills in one pair or the other. Importe here includes GImpIIm, and
            // the loop recomputes it with GImIIIm when the invoice is IGIC.
            string sSqlIVA = "SELECT (GSerFIm " + objBBDD.SQL.SimboloConcat() + " '/' " + objBBDD.SQL.SimboloConcat() + objBBDD.SQL.ToChar("GNroFIm") + ") AS NroFactura, GIvaIim AS TipoIVA, GBasIim AS BaseImponible, GPorIIm, GImpIIm, GIgiIIm, GImIIIm, 0 AS PorcentajeIVA, GRecIIm AS PorcentajeRecargo, GImRIIm AS ValorRecargo, (GBasIim + GImpIIm + GImRIIm) AS Importe FROM GFaVe11 WHERE GEmpFIm = " +
               objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) + " AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);

            // The due-date query returns the stored schedule rows, building NroFactura in the same
            // serie/number form so the strings match the headers.
            string sSqlVtos = "SELECT GNlinRim AS Numero, (GSerFIm " + objBBDD.SQL.SimboloConcat() + " '/' " + objBBDD.SQL.SimboloConcat() + objBBDD.SQL.ToChar("GNroFIm") + ") AS NroFactura, GFVtoRim AS Fecha, GImpRim AS Importe FROM GFaVe1 WHERE GEmpFIm = " +
               objBBDD.SQL.TratarCadena(BrariTor.DatosUserGeneral.Empresa) + " AND GSerFIm = " + objBBDD.SQL.TratarCadena(sSerie) + " AND GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);

            // All four loads run in sequence on the same objBBDD before any row is completed in
            // code.
            objBBDD.CargarDataTable(dtCab, sSqlCabecera);
            objBBDD.CargarDataTable(dtLin, sSqlLineas);
            objBBDD.CargarDataTable(dtIVA, sSqlIVA);
            objBBDD.CargarDataTable(dtVtos, sSqlVtos);

            // These columns are added after loading, so they start as DBNull. The header loop sets
            // the totals to 0, and the tax loop sets ValorIVA on every tax row.
            dtCab.Columns.Add(new DataColumn("TotalIVA", typeof(decimal)));
            dtCab.Columns.Add(new DataColumn("TotalFactura", typeof(decimal)));
            dtIVA.Columns.Add(new DataColumn("ValorIVA", typeof(decimal)));
            // A primary key on NroFactura lets the tax loop find an invoice's header with
            // Rows.Find. Setting it throws if two header rows share a number.
            DataColumn[] dcPK = new DataColumn[1];
            dcPK[0] = dtCab.Columns["NroFactura"];
            dtCab.PrimaryKey = dcPK;

            foreach (DataRow drCabecera in dtCab.Rows)
            {
                long lCliente = Convert.ToInt64(drCabecera["Cliente"]);

                // The client's postal code key is read once and used for code, town and province.
                long lCPostall = TeCli.CodigoPostal(lCliente, objBBDD);
                drCabecera["CPostalCli"] = CPostale.CodigoPostal(lCPostall, objBBDD);
                drCabecera["NombreCli"] = TeCli.NombreCompleto(lCliente, objBBDD);
                drCabecera["PoblacionCli"] = CPostale.Poblacion(lCPostall, objBBDD);
                drCabecera["ProvinciaCli"] = Provinci.Nombre(CPostale.Provincia(lCPostall, objBBDD), objBBDD);



                // The queries select no delegation address and no IVA/IGIC flag, so both are
                // derived from the delivery note number that PrimerNumeroAlbaran returns for this
                // serie and invoice number.
                long lNFactura = Convert.ToInt64(drCabecera["NroFacturaVerdadero"]);
                long lNumeroPrimerAlb = Tablas.GFacVen2.PrimerNumeroAlbaran(sSerie, lNFactura, objBBDD);
                // sCPFacturacion serves as the key passed with the client to the TeCliDir lookups,
                // the role GAVDirC plays in the preview builders.
                string sCPFacturacion = GAVCab.DireccionEntrega(lNumeroPrimerAlb, objBBDD);

                drCabecera["DelegacionCliente"] = TeCliDir.Descripcion(lCliente, sCPFacturacion, objBBDD);
                drCabecera["DireccionDelegacion"] = TeCliDir.Direccion(lCliente, sCPFacturacion, objBBDD);
                long lCPost = TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD);
                drCabecera["CPDelegacion"] = CPostale.CodigoPostal(lCPost, objBBDD);
                drCabecera["PoblacionDelegacion"] = CPostale.Poblacion(Convert.ToInt64(TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD)), objBBDD);
                drCabecera["ProvinciaDelegacion"] = Tablas.Provinci.Nombre(Convert.ToInt32(CPostale.Provincia(TeCliDir.CodigoPostal(lCliente, sCPFacturacion, objBBDD), objBBDD)), objBBDD);
                drCabecera["IVAoIGIC"] = GAVCab.isIVAoIGI(lNumeroPrimerAlb, objBBDD);

                // The totals start at zero for the summing loop at the end.
                drCabecera["TotalIVA"] = 0;
                drCabecera["TotalFactura"] = 0;
            }
            foreach (DataRow drLinea in dtLin.Rows)
            {
                // DescripcionLarga is fetched with one lookup per line, by delivery note number
                // and line number.
                drLinea["DescripcionLarga"] = GAmDArA.DescripcionEntera(Convert.ToInt64(drLinea["CodAlbaran"]), Convert.ToInt64(drLinea["NumeroLinea"]), objBBDD);
            }
            foreach (DataRow drIVA in dtIVA.Rows)
            {
                // Find relies on every tax row having a header with the same NroFactura string.
                // For IVA, the stored IVA rate and amount are used as loaded. For IGIC, the IGIC
                // pair replaces them and Importe is recomputed, so base 100 with IGIC amount 7 and
                // no surcharge gives 107.
                if (Convert.ToBoolean(dtCab.Rows.Find(drIVA["NroFactura"])["IVAoIGIC"]))
                {
                    drIVA["PorcentajeIVA"] = drIVA["GPorIIm"];
                    drIVA["ValorIVA"] = drIVA["GImpIIm"];
                }
                else
                {
                    drIVA["PorcentajeIVA"] = drIVA["GIgiIIm"];
                    drIVA["ValorIVA"] = drIVA["GImIIIm"];
                    drIVA["Importe"] = Convert.ToDecimal(drIVA["BaseImponible"]) + Convert.ToDecimal(drIVA["GImIIIm"]) + Convert.ToDecimal(drIVA["ValorRecargo"]);
                }
            }
            // TotalIVA adds up ValorIVA and the stored surcharge, and TotalFactura is
            // BaseImponible plus TotalIVA.
            foreach (DataRow drCab in dtCab.Rows)
            {
                string sNroFac = Convert.ToString(drCab["NroFactura"]);
                // Every tax row is scanned for every header, comparing the NroFactura strings
                // exactly.
                foreach (DataRow drIVA in dtIVA.Rows)
                {
                    if (Convert.ToString(drIVA["NroFactura"]).Equals(sNroFac))
                        drCab["TotalIVA"] = Convert.ToDecimal(drCab["TotalIVA"]) + Convert.ToDecimal(drIVA["ValorIVA"]) + Convert.ToDecimal(drIVA["ValorRecargo"]);
                }
                // BaseImponible here is the header value from the SQL query, not the sum of the
                // stored tax bases.
                drCab["TotalFactura"] = Convert.ToDecimal(drCab["BaseImponible"]) + Convert.ToDecimal(drCab["TotalIVA"]);
            }
            return dsSalida;
        }

        /// <summary>
        /// Returns the sum of units times price less the line discount percentage over all delivery
        /// note lines linked to one invoice of company sCodEmpresa and serie sSerie. For example, 3
        /// units at 20 with a 5% discount add 57. Unlike the reprint header query, this sum is not
        /// rounded.
        /// </summary>
        public static decimal TotalImporte(string sCodEmpresa, string sSerie, long iNroFac, BBDD objBBDD)
        {
            string sSql;
            sSql = "SELECT SUM(GALBVENT.GLAVUNI*GALBVENT.GLAVPCMO * (1-(GALBVENT.GLAVDTO/100))) FROM GFACVEN2 INNER JOIN GALBVENT ON (GFACVEN2.GAVEMP = GALBVENT.GAVEMP AND GFACVEN2.GAVNRO = GALBVENT.GAVNRO) WHERE GFACVEN2.GEMPFIM = " +
                objBBDD.SQL.TratarCadena(sCodEmpresa) + " AND       GFACVEN2.GSERFIM = " + objBBDD.SQL.TratarCadena(sSerie) + " AND " + objBBDD.SQL.TratarNumero("GFACVEN2.GNROFIM", iNroFac);
            return objBBDD.ExecuteDecimal(sSql);
        }



        /// <summary>
        /// Returns one invoice's delivery note lines in a new DataTable with upper-case aliases.
        /// IMPORTE is units times price less the line discount percentage, unrounded, so 2 units at
        /// 15 with 10% gives 27. The company filter applies to the delivery note side of the join,
        /// GFACVEN2.GAVEMP.
        /// </summary>
        public static DataTable LineasDeFacturaAlbaran(string sSerie, long lNumeroDoc, string sCodEmpresa, BBDD objBBDD)
        {
            string sSql;
            DataTable dtLineas;
            sSql = "SELECT GALBVENT.GAVNRO AS NROALBARAN, GALBVENT.GLAVARTCOD AS CODARTICULO, GARTICUL.ARTDES AS DESCRIPCION, GALBVENT.GLAVDTO AS DTOARTICULO, GALBVENT.GLAVUNI AS UNIDADES, GALBVENT.GLAVPCMO AS PRECIOVTA, GLAVUNI*(GLAVPCMO * (1-(GLAVDTO/100))) AS IMPORTE FROM GFACVEN2 INNER JOIN GALBVENT ON ( GFACVEN2.GAVEMP = GALBVENT.GAVEMP AND GFACVEN2.GAVNRO = GALBVENT.GAVNRO) INNER JOIN GARTICUL ON ( GALBVENT.GAVEMP = GARTICUL.EMIBCOD AND GALBVENT.GLAVARTCOD = GARTICUL.ARTCOD) WHERE GFACVEN2.GSERFIM = "
            + objBBDD.SQL.TratarCadena(sSerie) + " AND " + objBBDD.SQL.TratarNumero("GFACVEN2.GNROFIM", lNumeroDoc) + " AND GFACVEN2.GAVEMP = " + objBBDD.SQL.TratarCadena(sCodEmpresa);
            dtLineas = new DataTable();
            objBBDD.CargarDataTable(dtLineas, sSql);
            return dtLineas;

        }
    }
}
