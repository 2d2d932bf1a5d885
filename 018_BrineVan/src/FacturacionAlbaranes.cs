/*
 * Builds invoice report data from delivery notes (albaranes) as a DataSet with four tables:
 * invoice headers, invoice lines, a per-tax-type breakdown and payment due dates.
 * dsEstructuraReport defines the empty schema. The two preview methods fill it in memory from
 * caller-supplied albaran tables. Each one groups albaranes into invoices, accumulates line
 * amounts into tax rows, applies the financial discount and tax, then splits the total into
 * due-date instalments. dsReimprimirFacturas instead loads stored invoices of a series and number
 * range through SQL queries, then fills in names, delegation data and totals with lookup helpers.
 */
using System;
using System.Data;

namespace BrineVan
{
	/// <summary>
	/// Stateless holder of static builders; nothing is shared between calls except the lookup
	/// helpers each method calls.
	/// </summary>
	public class FacturacionAlbaranes
	{

        /// <summary>
        /// Returns a fresh DataSet with the four report tables and their typed columns but no rows
        /// and no relations. The preview methods fill it, and only then add the relations, because
        /// adding them creates constraints that the rows must satisfy.
        /// </summary>
        public static DataSet dsEstructuraReport()
        {
            // Tables are later reached by these exact names, so renaming one here means renaming
            // every string lookup in the preview methods.
            DataSet dtsRet = new DataSet("ReportFacturas");
            dtsRet.Tables.Add("FacturaCab");
            dtsRet.Tables.Add("FacturaLin");
            dtsRet.Tables.Add("DesgloseIVA");
            dtsRet.Tables.Add("Vencimientos");

            // One DataColumn variable is reused for every column; each assignment creates a new
            // instance before it is added, so no column object is shared between tables.
            DataColumn objDBColuFormulario;
            // NroFactura exists as a string column in all four tables and is the only link the
            // relations use between a header and its lines, tax rows and due dates.
            objDBColuFormulario = new DataColumn("NroFactura", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Cliente", System.Type.GetType("System.Int64"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Fecha", System.Type.GetType("System.DateTime"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            // Boolean that decides, line by line, whether the IVA or the IGI percentage lookup
            // supplies a line's rate; the preview methods set it from the albaran header.
            objDBColuFormulario = new DataColumn("IVAoIGIC", System.Type.GetType("System.Boolean"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("FPago", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DescripcionFPago", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("NombreCli", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DireccionCli", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("CPostalCli", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("PoblacionCli", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("ProvinciaCli", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DNICli", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            // Header money columns hold different stages. Importe is the sum of line amounts.
            // DtoFinanciero is the discount taken off them. BaseImponible is what remains.
            // TotalIVA adds tax and surcharge together. TotalFactura is the grand total.
            objDBColuFormulario = new DataColumn("Importe", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DtoFinanciero", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("BaseImponible", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("TotalIVA", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("TotalFactura", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DelegacionCliente", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DireccionDelegacion", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            // The delegation postal code is typed Int64, while the client postal code above is a
            // string and is converted to a number whenever it is used for lookups.
            objDBColuFormulario = new DataColumn("CPDelegacion", System.Type.GetType("System.Int64"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("PoblacionDelegacion", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("ProvinciaDelegacion", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaCab"].Columns.Add(objDBColuFormulario);


            // One row per albaran line copied into an invoice; CodAlbaran keeps the source albaran
            // number so the printed line can be traced back.
            objDBColuFormulario = new DataColumn("CodAlbaran", System.Type.GetType("System.Int64"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("CodArticulo", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("NroFactura", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("FechaAlbaran", System.Type.GetType("System.DateTime"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Descripcion", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DescripcionLarga", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("DtoArticulo", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Unidades", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("PrecioUnitario", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Importe", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);

            // The tax type code on each line is the same value used as the grouping key of
            // DesgloseIVA rows.
            objDBColuFormulario = new DataColumn("TipoIVA", System.Type.GetType("System.String"));
            dtsRet.Tables["FacturaLin"].Columns.Add(objDBColuFormulario);


            // DesgloseIVA holds one row per tax type per invoice, keyed by TipoIVA plus
            // NroFactura, carrying the discounted base, both percentages, both computed amounts
            // and their sum.
            objDBColuFormulario = new DataColumn("TipoIVA", System.Type.GetType("System.String"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("NroFactura", System.Type.GetType("System.String"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("BaseImponible", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("PorcentajeIVA", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("ValorIVA", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("PorcentajeRecargo", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("ValorRecargo", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Importe", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["DesgloseIVA"].Columns.Add(objDBColuFormulario);


            // Vencimientos holds one row per payment instalment; Numero counts from 1 within each
            // invoice.
            objDBColuFormulario = new DataColumn("Numero", System.Type.GetType("System.Int64"));
            dtsRet.Tables["Vencimientos"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("NroFactura", System.Type.GetType("System.String"));
            dtsRet.Tables["Vencimientos"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Fecha", System.Type.GetType("System.DateTime"));
            dtsRet.Tables["Vencimientos"].Columns.Add(objDBColuFormulario);

            objDBColuFormulario = new DataColumn("Importe", System.Type.GetType("System.Decimal"));
            dtsRet.Tables["Vencimientos"].Columns.Add(objDBColuFormulario);



            // No relations yet: adding them here would make each child row added later need an
            // existing parent, and the headers are only added after their children.
            return dtsRet;
        }

        /// <summary>
        /// Builds preview invoices with provisional numbers from three caller tables. NroFacturas
        /// holds one row per invoice to produce, carrying the five grouping fields. AlbaranCab
        /// holds albaran headers, and AlbaranLin holds their lines, with an Importe column per
        /// line. Every AlbaranCab row that matches all five fields of an invoice row goes into that
        /// invoice. An empty NroFacturas table yields empty tables with relations.
        /// </summary>
        public static DataSet dsVistaPreviaFacturas(DataSet objDataSetAlbaranes, string sSerie, DateTime objDateTimeFechaFactura)
        {

            // Start from the shared empty schema so the preview has the same tables and columns as
            // the report expects.
            DataSet dtsRet = dsEstructuraReport();


            //Tratar nro de facturas:
            DataRow objDataRowNewAlbaranCab;
            DataRow objDataRowNewAlbaranLin;
            DataRow[] objDataRowIVAs;

            string sNroFactura;
            string sNombreCliente;
            string sDireccionCliente;
            string sFPago;
            long lCliente;
            decimal dIVA;
            decimal dPorcentajeDescuentoFinanciero;
            decimal dDescuentoFinanciero;
            decimal dTotalVenciminetos;
            DateTime dtDateTime;
            // Counts processed invoice rows to number provisional invoices 1, 2, 3 in input order.
            int nIndice = 0;
            int nIndice1 = 0;
            int nPorcentaje;
            int nPorcentajeRecargo;


            // Each pass produces one header, its lines, its tax rows and its due dates. Nothing
            // from one pass is carried to the next except the counter and the rows already added
            // to dtsRet.
            foreach (DataRow objDataRowObservada in objDataSetAlbaranes.Tables["NroFacturas"].Rows)
            {

                // Incremented before use, so the first invoice gets suffix 1 rather than 0.
                nIndice++;

                //Crear codigo de factura provisional:
                sNroFactura = "VistraPrevia/" + Convert.ToString(nIndice);

                //Datos del Cliente:
                lCliente = Convert.ToInt64(objDataRowObservada["GAVCliC"]);
                // These five values are the grouping key: client, payment form, financial discount
                // percentage and the two delegation fields. They are compared below with every
                // albaran header.
                sFPago = Convert.ToString(objDataRowObservada["GAVFPC"]);
                dPorcentajeDescuentoFinanciero = Convert.ToDecimal(objDataRowObservada["GAVDto"]);
                sNombreCliente = Convert.ToString(objDataRowObservada["GAVDelC"]);
                sDireccionCliente = Convert.ToString(objDataRowObservada["GAVDelE"]);

                //Preparar la Cabecera de la nueva factura:
                objDataRowNewAlbaranCab = dtsRet.Tables["FacturaCab"].NewRow();
                objDataRowNewAlbaranCab["NroFactura"] = sNroFactura;
                objDataRowNewAlbaranCab["Cliente"] = lCliente;
                objDataRowNewAlbaranCab["Fecha"] = objDateTimeFechaFactura;
                objDataRowNewAlbaranCab["FPago"] = sFPago;
                objDataRowNewAlbaranCab["DescripcionFPago"] = Zalvovex.FuncionesOrathor.Tablas.FPago.Descripcion(sFPago);
                objDataRowNewAlbaranCab["DNICli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.DNI(lCliente);
                objDataRowNewAlbaranCab["NombreCli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.NombreCompleto(lCliente);
                objDataRowNewAlbaranCab["CPostalCli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.CodigoPostal(lCliente);
                objDataRowNewAlbaranCab["DireccionCli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.Direccion(lCliente);
                // Town and province are derived from the client's postal code in two steps: postal
                // code to town, and postal code to province number to province name.
                objDataRowNewAlbaranCab["PoblacionCli"] = Zalvovex.FuncionesOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objDataRowNewAlbaranCab["CPostalCli"]));
                objDataRowNewAlbaranCab["ProvinciaCli"] = Zalvovex.FuncionesOrathor.Tablas.Provinci.Nombre(Convert.ToInt32(Zalvovex.FuncionesOrathor.Tablas.CPostale.Provincia(Convert.ToInt64(objDataRowNewAlbaranCab["CPostalCli"]))));


                // Delegation data is looked up by client plus the GAVDelE value of the grouping
                // key, not taken from the albaran rows.
                objDataRowNewAlbaranCab["DelegacionCliente"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.Descripcion(lCliente, sDireccionCliente);
                objDataRowNewAlbaranCab["DireccionDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.Direccion(lCliente, sDireccionCliente);
                objDataRowNewAlbaranCab["CPDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.CodigoPostal(lCliente, sDireccionCliente);
                objDataRowNewAlbaranCab["PoblacionDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(Zalvovex.FuncionesOrathor.Tablas.TeCliDir.CodigoPostal(lCliente, sDireccionCliente)));
                objDataRowNewAlbaranCab["ProvinciaDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.Provinci.Nombre(Convert.ToInt32(Zalvovex.FuncionesOrathor.Tablas.CPostale.Provincia(Zalvovex.FuncionesOrathor.Tablas.TeCliDir.CodigoPostal(lCliente, sDireccionCliente))));

                // Totals start at zero because every later update reads the current value back
                // with Convert.ToDecimal and adds to it.
                objDataRowNewAlbaranCab["Importe"] = 0;
                objDataRowNewAlbaranCab["DtoFinanciero"] = 0;
                objDataRowNewAlbaranCab["BaseImponible"] = 0;
                objDataRowNewAlbaranCab["TotalIVA"] = 0;
                objDataRowNewAlbaranCab["TotalFactura"] = 0;

                //Recorrer lineas de albaran seleccionadas para este cliente:
                foreach (DataRow objDataRowAlbaranCab in objDataSetAlbaranes.Tables["AlbaranCab"].Rows)
                {

                    // An albaran joins this invoice only if all five key fields are equal; an
                    // albaran matching no NroFacturas row is never invoiced by this method.
                    if ((Convert.ToInt64(objDataRowAlbaranCab["GAVCliC"]) == lCliente) &&
                        (Convert.ToString(objDataRowAlbaranCab["GAVFPC"]) == sFPago) &&
                        (Convert.ToDecimal(objDataRowAlbaranCab["GAVDto"]) == dPorcentajeDescuentoFinanciero) &&
                        (Convert.ToString(objDataRowAlbaranCab["GAVDelC"]) == sNombreCliente) &&
                        (Convert.ToString(objDataRowAlbaranCab["GAVDelE"]) == sDireccionCliente))
                    {

                        // Set again for every matching albaran, so the flag reflects the last one
                        // seen so far when each of its lines picks a rate. The header keeps the
                        // last albaran's value. With no matching albaran it stays unset.
                        objDataRowNewAlbaranCab["IVAoIGIC"] = Zalvovex.FuncionesOrathor.Tablas.GAVCab.isIVAoIGI(Convert.ToInt64(objDataRowAlbaranCab["GAVNro"]));

                        //Recorrer lineas de albaran:
                        foreach (DataRow objDataRowAlbaranLin in objDataSetAlbaranes.Tables["AlbaranLin"].Select("GAVNro = " + Convert.ToString(objDataRowAlbaranCab["GAVNro"])))
                        {

                            // Crear linea de la factura:
                            objDataRowNewAlbaranLin = dtsRet.Tables["FacturaLin"].NewRow();
                            objDataRowNewAlbaranLin["CodAlbaran"] = objDataRowAlbaranCab["GAVNro"];
                            objDataRowNewAlbaranLin["CodArticulo"] = objDataRowAlbaranLin["ArtCod"];
                            objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;
                            objDataRowNewAlbaranLin["FechaAlbaran"] = Convert.ToDateTime(objDataRowAlbaranCab["GAVFec"]);
                            objDataRowNewAlbaranLin["Descripcion"] = objDataRowAlbaranLin["ArtDes"];
                            objDataRowNewAlbaranLin["DescripcionLarga"] = objDataRowAlbaranLin["GLAVDDes"];
                            objDataRowNewAlbaranLin["DtoArticulo"] = objDataRowAlbaranLin["GLAVDto"];
                            objDataRowNewAlbaranLin["Unidades"] = objDataRowAlbaranLin["GLAVUni"];
                            objDataRowNewAlbaranLin["PrecioUnitario"] = objDataRowAlbaranLin["GLAVPCMo"];
                            objDataRowNewAlbaranLin["Importe"] = objDataRowAlbaranLin["Importe"];
                            objDataRowNewAlbaranLin["TipoIVA"] = objDataRowAlbaranLin["ArtTIvC"];
                            
                            // Adding ItemArray inserts a new row with copied values; the scratch
                            // row stays detached and is overwritten on the next line.
                            dtsRet.Tables["FacturaLin"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);

                            // Header Importe grows by each line amount as given by the caller,
                            // before financial discount and tax.
                            objDataRowNewAlbaranCab["Importe"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["Importe"]), Convert.ToDecimal(objDataRowAlbaranLin["Importe"])); ;

                            //Ver el porcentaje de IVA:
                            if (Convert.ToBoolean(objDataRowNewAlbaranCab["IVAoIGIC"]))
                                nPorcentaje = Zalvovex.FuncionesOrathor.Tablas.Ivas.PorcentajeIVA(Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]));
                            else nPorcentaje = Zalvovex.FuncionesOrathor.Tablas.Ivas.PorcentajeIGI(Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]));
                            
                            //Tratar porcentajes y aplicar descuentos:
                            objDataRowIVAs = dtsRet.Tables["DesgloseIVA"].Select("TipoIVA = '" + Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]) + "' AND NroFactura = '" + sNroFactura + "'");
                            // Tax rows are grouped by tax type within this invoice. No existing
                            // row creates one, with the line amount as its starting base. One
                            // existing row adds the amount to its base. More than one aborts the
                            // whole build. The percentages stored are those found for the first
                            // line of that type.
                            if (objDataRowIVAs.Length == 0)
                            {
                                objDataRowNewAlbaranLin = dtsRet.Tables["DesgloseIVA"].NewRow();
                                objDataRowNewAlbaranLin["TipoIVA"] = objDataRowAlbaranLin["ArtTIvC"];
                                objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;
                                objDataRowNewAlbaranLin["BaseImponible"] = objDataRowAlbaranLin["Importe"];
                                objDataRowNewAlbaranLin["PorcentajeIVA"] = nPorcentaje;
                                objDataRowNewAlbaranLin["PorcentajeRecargo"] = Zalvovex.FuncionesOrathor.Tablas.Ivas.PorcentajeRecargo(Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]));
                                dtsRet.Tables["DesgloseIVA"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);
                            }
                            else if (objDataRowIVAs.Length == 1)
                                objDataRowIVAs[0]["BaseImponible"] = decimal.Add(Convert.ToDecimal(objDataRowIVAs[0]["BaseImponible"]), Convert.ToDecimal(objDataRowAlbaranLin["Importe"]));
                            else throw new Exception("Error dos tipos de IVA con el mismo codigo");

                        }
                    }
                }

                // Second pass over this invoice's tax rows, which are live table rows and so are
                // edited in place. Example with 2% discount, base 200, IVA 21 and surcharge 5: the
                // discount is 4 and the base becomes 196. IVA is 41.16, surcharge 9.8, and Importe
                // is 246.96.
                foreach (DataRow objDataRowIVA in dtsRet.Tables["DesgloseIVA"].Select("NroFactura = '" + sNroFactura + "'"))
                {

                    dIVA = Convert.ToDecimal(objDataRowIVA["BaseImponible"]);
                    nPorcentaje = Convert.ToInt32(objDataRowIVA["PorcentajeIVA"]);
                    nPorcentajeRecargo = Convert.ToInt32(objDataRowIVA["PorcentajeRecargo"]);

                    // Discount is taken per tax row on its accumulated base, so the header
                    // discount is the sum of these per-type amounts.
                    dDescuentoFinanciero = dIVA * dPorcentajeDescuentoFinanciero / 100;
                    objDataRowIVA["BaseImponible"] = dIVA - dDescuentoFinanciero;

                    dIVA = Convert.ToDecimal(objDataRowIVA["BaseImponible"]);

                    // Both percentages are read back through Convert.ToInt32, so they act as whole
                    // numbers here.
                    objDataRowIVA["ValorIVA"] = dIVA * nPorcentaje / 100;
                    objDataRowIVA["ValorRecargo"] = dIVA * nPorcentajeRecargo / 100;
                    objDataRowIVA["Importe"] = dIVA + Convert.ToDecimal(objDataRowIVA["ValorIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorRecargo"]);


                    // Header totals are accumulated from the tax rows. In the example,
                    // DtoFinanciero gains 4, BaseImponible 196, TotalIVA 50.96 (tax plus
                    // surcharge) and TotalFactura 246.96.
                    objDataRowNewAlbaranCab["DtoFinanciero"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["DtoFinanciero"]), dDescuentoFinanciero);
                    objDataRowNewAlbaranCab["BaseImponible"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["BaseImponible"]), dIVA);
                    objDataRowNewAlbaranCab["TotalIVA"] = Convert.ToDecimal(objDataRowNewAlbaranCab["TotalIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorRecargo"]);
                    objDataRowNewAlbaranCab["TotalFactura"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["TotalFactura"]), Convert.ToDecimal(objDataRowIVA["Importe"]));
                }


                // Instalments 1 to NumVencimientos minus one are computed as percentages of the
                // total, and the last one takes whatever remains. If NumVencimientos is 0 or 1 the
                // loop does not run and a single instalment numbered 1 carries the full total.
                dTotalVenciminetos = 0;
                //Vencimientos del pago del cliente:
                for (nIndice1 = 1; nIndice1 < Zalvovex.FuncionesOrathor.Tablas.FPago.NumVencimientos(sFPago); nIndice1++)
                {

                    // The same scratch variable is reused for due-date rows; each is added by
                    // copying ItemArray.
                    objDataRowNewAlbaranLin = dtsRet.Tables["Vencimientos"].NewRow();
                    objDataRowNewAlbaranLin["Numero"] = nIndice1;
                    objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;

                    // Due date is invoice date plus the first-due days plus (n − 1) times the days
                    // between dues. Example: with 30 and 30, instalments 1, 2 and 3 fall 30, 60
                    // and 90 days after the invoice date.
                    dtDateTime = objDateTimeFechaFactura.AddDays(Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasPrimerVto(sFPago)));
                    dtDateTime = dtDateTime.AddDays(Convert.ToDouble(nIndice1 - 1) * Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasEntreVtos(sFPago)));
                    objDataRowNewAlbaranLin["Fecha"] = dtDateTime;

                    // Each non-final instalment is the total times that instalment's percentage
                    // over 100. Example: total 300 at 33% gives 99.
                    objDataRowNewAlbaranLin["Importe"] = Convert.ToDecimal(objDataRowNewAlbaranCab["TotalFactura"]) * Zalvovex.FuncionesOrathor.Tablas.FPagoVto.PorcentajePago(sFPago, nIndice1) / 100;
                    dTotalVenciminetos += Convert.ToDecimal(objDataRowNewAlbaranLin["Importe"]);

                    dtsRet.Tables["Vencimientos"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);

                }

                //Computar el ultimo vencimiento basado en la diferencia del total con la suma de los anteriores:
                objDataRowNewAlbaranLin = dtsRet.Tables["Vencimientos"].NewRow();
                // After the loop, nIndice1 equals the instalment count (or 1), so the final row
                // gets the next number and a date computed by the same formula.
                objDataRowNewAlbaranLin["Numero"] = nIndice1;
                objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;

                dtDateTime = objDateTimeFechaFactura.AddDays(Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasPrimerVto(sFPago)));
                dtDateTime = dtDateTime.AddDays(Convert.ToDouble(nIndice1 - 1) * Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasEntreVtos(sFPago)));
                objDataRowNewAlbaranLin["Fecha"] = dtDateTime;

                // Remainder instalment. Example: total 300 with two 99 instalments leaves 102, so
                // the rows always add up exactly to TotalFactura whatever the percentages are.
                objDataRowNewAlbaranLin["Importe"] = Convert.ToDecimal(objDataRowNewAlbaranCab["TotalFactura"]) - dTotalVenciminetos;

                dtsRet.Tables["Vencimientos"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);



                // The header is copied in last, after the tax pass has finished updating its
                // totals; copying earlier would freeze zero totals into the table.
                dtsRet.Tables["FacturaCab"].Rows.Add(objDataRowNewAlbaranCab.ItemArray);

            }

            //Crear relaciones:
            dtsRet.Relations.Add(new DataRelation("Facturas", dtsRet.Tables["FacturaCab"].Columns["NroFactura"], dtsRet.Tables["FacturaLin"].Columns["NroFactura"]));
            // These relations use default constraint creation, which requires NroFactura to be
            // unique among headers and every child NroFactura to exist as a header. Here the
            // provisional numbers guarantee the first and the loop guarantees the second.
            dtsRet.Relations.Add(new DataRelation("IVA", dtsRet.Tables["FacturaCab"].Columns["NroFactura"], dtsRet.Tables["DesgloseIVA"].Columns["NroFactura"]));
            dtsRet.Relations.Add(new DataRelation("Vencimientos", dtsRet.Tables["FacturaCab"].Columns["NroFactura"], dtsRet.Tables["Vencimientos"].Columns["NroFactura"]));

            // The returned DataSet holds all four tables linked by the relations Facturas, IVA and
            // Vencimientos.
            return dtsRet;
        }


        /// <summary>
        /// Same computation as dsVistaPreviaFacturas, but each invoice keeps the number given in
        /// the input row instead of a provisional one. Input rows must therefore carry a non-null
        /// NroFactura, unique across the input. A null number throws before anything is built for
        /// that row. Duplicates would merge tax rows and make adding the relations fail.
        /// </summary>
        public static DataSet dsVistaPreviaRepetirFacturas(DataSet objDataSetAlbaranes, string sSerie, DateTime objDateTimeFechaFactura)
        {

            DataSet dtsRet = dsEstructuraReport();


            //Tratar nro de facturas:
            DataRow objDataRowNewAlbaranCab;
            DataRow objDataRowNewAlbaranLin;
            DataRow[] objDataRowIVAs;

            string sNroFactura;
            string sNombreCliente;
            string sDireccionCliente;
            string sFPago;
            long lCliente;
            decimal dIVA;
            decimal dPorcentajeDescuentoFinanciero;
            decimal dDescuentoFinanciero;
            decimal dTotalVenciminetos;
            DateTime dtDateTime;
            int nIndice1;
            int nPorcentaje;
            int nPorcentajeRecargo;


            foreach (DataRow objDataRowObservada in objDataSetAlbaranes.Tables["NroFacturas"].Rows)
            {

                //Crear codigo de factura provisional:
                if (objDataRowObservada["NroFactura"] == System.DBNull.Value) throw new Exception("Excepcion en VistaPreviaRepetirFacturas:\nNro de factura nulo, al refacturar se necesita un numero valido");
                // The stored number becomes the key for lines, tax rows, due dates and the
                // relations.
                sNroFactura = Convert.ToString(objDataRowObservada["NroFactura"]);



                //Datos del Cliente:
                lCliente = Convert.ToInt64(objDataRowObservada["GAVCliC"]);
                sFPago = Convert.ToString(objDataRowObservada["GAVFPC"]);
                dPorcentajeDescuentoFinanciero = Convert.ToDecimal(objDataRowObservada["GAVDto"]);
                sNombreCliente = Convert.ToString(objDataRowObservada["GAVDelC"]);
                sDireccionCliente = Convert.ToString(objDataRowObservada["GAVDelE"]);

                //Preparar la Cabecera de la nueva factura:
                objDataRowNewAlbaranCab = dtsRet.Tables["FacturaCab"].NewRow();
                // The header is filled exactly as in the preview: client data by client code,
                // delegation data by client plus GAVDelE, and totals zeroed for accumulation.
                objDataRowNewAlbaranCab["NroFactura"] = sNroFactura;
                objDataRowNewAlbaranCab["Cliente"] = lCliente;
                objDataRowNewAlbaranCab["Fecha"] = objDateTimeFechaFactura;
                objDataRowNewAlbaranCab["FPago"] = sFPago;
                objDataRowNewAlbaranCab["DescripcionFPago"] = Zalvovex.FuncionesOrathor.Tablas.FPago.Descripcion(sFPago);
                objDataRowNewAlbaranCab["DNICli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.DNI(lCliente);
                objDataRowNewAlbaranCab["NombreCli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.NombreCompleto(lCliente);
                objDataRowNewAlbaranCab["CPostalCli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.CodigoPostal(lCliente);
                objDataRowNewAlbaranCab["DireccionCli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.Direccion(lCliente);
                objDataRowNewAlbaranCab["PoblacionCli"] = Zalvovex.FuncionesOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(objDataRowNewAlbaranCab["CPostalCli"]));
                objDataRowNewAlbaranCab["ProvinciaCli"] = Zalvovex.FuncionesOrathor.Tablas.Provinci.Nombre(Convert.ToInt32(Zalvovex.FuncionesOrathor.Tablas.CPostale.Provincia(Convert.ToInt64(objDataRowNewAlbaranCab["CPostalCli"]))));


                objDataRowNewAlbaranCab["DelegacionCliente"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.Descripcion(lCliente, sDireccionCliente);
                objDataRowNewAlbaranCab["DireccionDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.Direccion(lCliente, sDireccionCliente);
                objDataRowNewAlbaranCab["CPDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.CodigoPostal(lCliente, sDireccionCliente);
                objDataRowNewAlbaranCab["PoblacionDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.CPostale.Poblacion(Convert.ToInt64(Zalvovex.FuncionesOrathor.Tablas.TeCliDir.CodigoPostal(lCliente, sDireccionCliente)));
                objDataRowNewAlbaranCab["ProvinciaDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.Provinci.Nombre(Convert.ToInt32(Zalvovex.FuncionesOrathor.Tablas.CPostale.Provincia(Zalvovex.FuncionesOrathor.Tablas.TeCliDir.CodigoPostal(lCliente, sDireccionCliente))));

                objDataRowNewAlbaranCab["Importe"] = 0;
                objDataRowNewAlbaranCab["DtoFinanciero"] = 0;
                objDataRowNewAlbaranCab["BaseImponible"] = 0;
                objDataRowNewAlbaranCab["TotalIVA"] = 0;
                objDataRowNewAlbaranCab["TotalFactura"] = 0;

                //Recorrer lineas de albaran seleccionadas para este cliente:
                foreach (DataRow objDataRowAlbaranCab in objDataSetAlbaranes.Tables["AlbaranCab"].Rows)
                {

                    if ((Convert.ToInt64(objDataRowAlbaranCab["GAVCliC"]) == lCliente) &&
                        (Convert.ToString(objDataRowAlbaranCab["GAVFPC"]) == sFPago) &&
                        (Convert.ToDecimal(objDataRowAlbaranCab["GAVDto"]) == dPorcentajeDescuentoFinanciero) &&
                        (Convert.ToString(objDataRowAlbaranCab["GAVDelC"]) == sNombreCliente) &&
                        (Convert.ToString(objDataRowAlbaranCab["GAVDelE"]) == sDireccionCliente))
                    {

                        // Last matching albaran wins, as in the preview; lines read the current
                        // value when choosing a rate.
                        objDataRowNewAlbaranCab["IVAoIGIC"] = Zalvovex.FuncionesOrathor.Tablas.GAVCab.isIVAoIGI(Convert.ToInt64(objDataRowAlbaranCab["GAVNro"]));

                        //Recorrer lineas de albaran:
                        foreach (DataRow objDataRowAlbaranLin in objDataSetAlbaranes.Tables["AlbaranLin"].Select("GAVNro = " + Convert.ToString(objDataRowAlbaranCab["GAVNro"])))
                        {

                            // Crear linea de la factura:
                            objDataRowNewAlbaranLin = dtsRet.Tables["FacturaLin"].NewRow();
                            objDataRowNewAlbaranLin["CodAlbaran"] = objDataRowAlbaranCab["GAVNro"];
                            objDataRowNewAlbaranLin["CodArticulo"] = objDataRowAlbaranLin["ArtCod"];
                            objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;
                            objDataRowNewAlbaranLin["FechaAlbaran"] = Convert.ToDateTime(objDataRowAlbaranCab["GAVFec"]);
                            objDataRowNewAlbaranLin["Descripcion"] = objDataRowAlbaranLin["ArtDes"];
                            objDataRowNewAlbaranLin["DescripcionLarga"] = objDataRowAlbaranLin["GLAVDDes"];
                            objDataRowNewAlbaranLin["DtoArticulo"] = objDataRowAlbaranLin["GLAVDto"];
                            objDataRowNewAlbaranLin["Unidades"] = objDataRowAlbaranLin["GLAVUni"];
                            objDataRowNewAlbaranLin["PrecioUnitario"] = objDataRowAlbaranLin["GLAVPCMo"];
                            objDataRowNewAlbaranLin["Importe"] = objDataRowAlbaranLin["Importe"];
                            objDataRowNewAlbaranLin["TipoIVA"] = objDataRowAlbaranLin["ArtTIvC"];

                            dtsRet.Tables["FacturaLin"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);

                            objDataRowNewAlbaranCab["Importe"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["Importe"]), Convert.ToDecimal(objDataRowAlbaranLin["Importe"])); ;

                            //Ver el porcentaje de IVA:
                            if (Convert.ToBoolean(objDataRowNewAlbaranCab["IVAoIGIC"]))
                                nPorcentaje = Zalvovex.FuncionesOrathor.Tablas.Ivas.PorcentajeIVA(Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]));
                            else nPorcentaje = Zalvovex.FuncionesOrathor.Tablas.Ivas.PorcentajeIGI(Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]));

                            //Tratar porcentajes y aplicar descuentos:
                            objDataRowIVAs = dtsRet.Tables["DesgloseIVA"].Select("TipoIVA = '" + Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]) + "' AND NroFactura = '" + sNroFactura + "'");
                            // Same grouping rule: create, accumulate or throw when two rows share
                            // a tax type for this invoice number.
                            if (objDataRowIVAs.Length == 0)
                            {
                                objDataRowNewAlbaranLin = dtsRet.Tables["DesgloseIVA"].NewRow();
                                objDataRowNewAlbaranLin["TipoIVA"] = objDataRowAlbaranLin["ArtTIvC"];
                                objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;
                                objDataRowNewAlbaranLin["BaseImponible"] = objDataRowAlbaranLin["Importe"];
                                objDataRowNewAlbaranLin["PorcentajeIVA"] = nPorcentaje;
                                objDataRowNewAlbaranLin["PorcentajeRecargo"] = Zalvovex.FuncionesOrathor.Tablas.Ivas.PorcentajeRecargo(Convert.ToString(objDataRowAlbaranLin["ArtTIvC"]));
                                dtsRet.Tables["DesgloseIVA"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);
                            }
                            else if (objDataRowIVAs.Length == 1)
                                objDataRowIVAs[0]["BaseImponible"] = decimal.Add(Convert.ToDecimal(objDataRowIVAs[0]["BaseImponible"]), Convert.ToDecimal(objDataRowAlbaranLin["Importe"]));
                            else throw new Exception("Error dos tipos de IVA con el mismo codigo");

                        }
                    }
                }

                // Same discount, tax and surcharge arithmetic as the preview, applied in place to
                // this invoice's tax rows and summed into the header.
                foreach (DataRow objDataRowIVA in dtsRet.Tables["DesgloseIVA"].Select("NroFactura = '" + sNroFactura + "'"))
                {

                    dIVA = Convert.ToDecimal(objDataRowIVA["BaseImponible"]);
                    nPorcentaje = Convert.ToInt32(objDataRowIVA["PorcentajeIVA"]);
                    nPorcentajeRecargo = Convert.ToInt32(objDataRowIVA["PorcentajeRecargo"]);

                    dDescuentoFinanciero = dIVA * dPorcentajeDescuentoFinanciero / 100;
                    objDataRowIVA["BaseImponible"] = dIVA - dDescuentoFinanciero;

                    dIVA = Convert.ToDecimal(objDataRowIVA["BaseImponible"]);

                    objDataRowIVA["ValorIVA"] = dIVA * nPorcentaje / 100;
                    objDataRowIVA["ValorRecargo"] = dIVA * nPorcentajeRecargo / 100;
                    objDataRowIVA["Importe"] = dIVA + Convert.ToDecimal(objDataRowIVA["ValorIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorRecargo"]); ;


                    objDataRowNewAlbaranCab["DtoFinanciero"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["DtoFinanciero"]), dDescuentoFinanciero);
                    objDataRowNewAlbaranCab["BaseImponible"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["BaseImponible"]), dIVA);
                    objDataRowNewAlbaranCab["TotalIVA"] = Convert.ToDecimal(objDataRowNewAlbaranCab["TotalIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorRecargo"]);
                    objDataRowNewAlbaranCab["TotalFactura"] = decimal.Add(Convert.ToDecimal(objDataRowNewAlbaranCab["TotalFactura"]), Convert.ToDecimal(objDataRowIVA["Importe"]));
                }


                // Instalments follow the preview rule: percentage-based rows for all but the last,
                // then a remainder row.
                dTotalVenciminetos = 0;

                //Vencimientos del pago del cliente:
                for (nIndice1 = 1; nIndice1 < Zalvovex.FuncionesOrathor.Tablas.FPago.NumVencimientos(sFPago); nIndice1++)
                {

                    objDataRowNewAlbaranLin = dtsRet.Tables["Vencimientos"].NewRow();
                    objDataRowNewAlbaranLin["Numero"] = nIndice1;
                    objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;

                    dtDateTime = objDateTimeFechaFactura.AddDays(Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasPrimerVto(sFPago)));
                    dtDateTime = dtDateTime.AddDays(Convert.ToDouble(nIndice1 - 1) * Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasEntreVtos(sFPago)));
                    objDataRowNewAlbaranLin["Fecha"] = dtDateTime;

                    objDataRowNewAlbaranLin["Importe"] = Convert.ToDecimal(objDataRowNewAlbaranCab["TotalFactura"]) * Zalvovex.FuncionesOrathor.Tablas.FPagoVto.PorcentajePago(sFPago, nIndice1) / 100;
                    dTotalVenciminetos += Convert.ToDecimal(objDataRowNewAlbaranLin["Importe"]);

                    dtsRet.Tables["Vencimientos"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);

                }

                //Computar el ultimo vencimiento basado en la diferencia del total con la suma de los anteriores:
                objDataRowNewAlbaranLin = dtsRet.Tables["Vencimientos"].NewRow();
                // Final instalment number equals the instalment count, or 1 when the payment form
                // has at most one.
                objDataRowNewAlbaranLin["Numero"] = nIndice1;
                objDataRowNewAlbaranLin["NroFactura"] = sNroFactura;

                dtDateTime = objDateTimeFechaFactura.AddDays(Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasPrimerVto(sFPago)));
                dtDateTime = dtDateTime.AddDays(Convert.ToDouble(nIndice1 - 1) * Convert.ToDouble(Zalvovex.FuncionesOrathor.Tablas.FPago.DiasEntreVtos(sFPago)));
                objDataRowNewAlbaranLin["Fecha"] = dtDateTime;

                objDataRowNewAlbaranLin["Importe"] = Convert.ToDecimal(objDataRowNewAlbaranCab["TotalFactura"]) - dTotalVenciminetos;

                dtsRet.Tables["Vencimientos"].Rows.Add(objDataRowNewAlbaranLin.ItemArray);



                // Copied only after all totals are final, for the same reason as in the preview.
                dtsRet.Tables["FacturaCab"].Rows.Add(objDataRowNewAlbaranCab.ItemArray);

            }

            //Crear relaciones:
            dtsRet.Relations.Add(new DataRelation("Facturas", dtsRet.Tables["FacturaCab"].Columns["NroFactura"], dtsRet.Tables["FacturaLin"].Columns["NroFactura"]));
            // Adding these fails if two input rows share a NroFactura, since the header column
            // must be unique for the relation's constraint.
            dtsRet.Relations.Add(new DataRelation("IVA", dtsRet.Tables["FacturaCab"].Columns["NroFactura"], dtsRet.Tables["DesgloseIVA"].Columns["NroFactura"]));
            dtsRet.Relations.Add(new DataRelation("Vencimientos", dtsRet.Tables["FacturaCab"].Columns["NroFactura"], dtsRet.Tables["Vencimientos"].Columns["NroFactura"]));

            return dtsRet;
        }

        /// <summary>
        /// Doubles single quotes so a value fits inside a quoted SQL literal, for example O'Neil
        /// becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string EscaparSQL(string sValor)
        {
            return sValor == null ? sValor : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds stored invoices of one series with numbers from iDesdeNumeroFactura to
        /// iHastaNumeroFactura, both inclusive, for the current user's company. Four queries fill
        /// the tables, then lookups complete names and delegation data, the tax rows are reconciled
        /// with the IVA/IGI flag, and header totals are derived. No relations are added. Tables
        /// carry extra query columns such as NroFacturaVerdadero, NumeroLinea and the raw tax
        /// fields.
        /// </summary>
        public static DataSet dsReimprimirFacturas(string sSerie, long iDesdeNumeroFactura, long iHastaNumeroFactura)
        {
            // Tables are created empty and named like the preview schema so that consumers find
            // the same table names.
            DataSet objDataSetRet = new DataSet("ReimprimirFacturas");
            DataTable objDataTableFacturaCab = new DataTable("FacturaCab");
            DataTable objDataTableFacturaLin = new DataTable("FacturaLin");
            DataTable objDataTableDesgloseIVA = new DataTable("DesgloseIVA");
            DataTable objDataTableVencimientos = new DataTable("Vencimientos");
            objDataSetRet.Tables.Add(objDataTableFacturaCab);
            objDataSetRet.Tables.Add(objDataTableFacturaLin);
            objDataSetRet.Tables.Add(objDataTableDesgloseIVA);
            objDataSetRet.Tables.Add(objDataTableVencimientos);

            string sQueryCabecera;
            string sQueryLineas;
            string sQueryIVA;
            string sQueryVencimientos;
            // Both text values are embedded in quotes in every query, so both are escaped first;
            // the range bounds are longs and go in unquoted.
            string sSerieSQL = EscaparSQL(sSerie);
            string sEmpresaSQL = EscaparSQL(BrariTor.DatosUserGeneral.Empresa);

            // Header query. NroFactura is built as series, slash and number, using the SQL
            // helpers, and matches the key built in the other three queries. Importe is the
            // rounded sum of discounted line amounts. Example: 10 units at 5.00 with 10% discount
            // gives 50 − 5 = 45. BaseImponible subtracts GDtoFim from that sum. Blank literals
            // reserve columns that the loop below fills.
            sQueryCabecera =
                "SELECT (GFacVen1.GSerFIm " + Zalvovex.BaseDatos.SQL.SimboloConcat() + " '/' " + Zalvovex.BaseDatos.SQL.SimboloConcat() + Zalvovex.BaseDatos.SQL.ToChar("GFacVen1.GNroFIm") +
                ") AS NroFactura, GFacVen1.GNroFIm AS NroFacturaVerdadero, GFacVen1.GCliFIm AS Cliente, GFecFIm AS Fecha, GCFPFIm AS FPago, " +
                "FPDes AS DescripcionFPago, '' AS NombreCli, CltDir AS DireccionCli, CltCP AS CPostalCli, '' AS PoblacionCli, '' AS ProvinciaCli, " +
                "ClTDNI AS DNICli, " +
                Zalvovex.BaseDatos.SQL.Redondear("SUM((GLAVUni * GLAVPCMo) - (((GLAVUni * GLAVPCMo)/100) * GLAVDto))",2) + " AS Importe, GDtoFim AS DtoFinanciero, " +
                Zalvovex.BaseDatos.SQL.Redondear("SUM((GLAVUni * GLAVPCMo) - (((GLAVUni * GLAVPCMo)/100) * GLAVDto)) - GDtoFim",2) + " AS BaseImponible, " +
                "'' AS DelegacionCliente, '' AS DireccionDelegacion, '' AS CPDelegacion, '' AS PoblacionDelegacion, '' AS ProvinciaDelegacion, 'TRUE' AS IVAoIGIC " +
                "FROM (((GFacVen1 INNER JOIN TeCli ON GFacVen1.GCliFIm = TeCli.CltCod) INNER JOIN GFacVen2 ON GFacVen2.GEmpFIm = GFacVen1.GEmpFIm AND GFacVen2.GSerFIm = GFacVen1.GSerFIm AND GFacVen2.GNroFIm = GFacVen1.GNroFIm) INNER JOIN " +
                "GALBVent ON GALBVent.GAVEmp = GFacVen2.GEmpFIm AND GALBVent.GAVNro = GFacVen2.GAVNro) INNER JOIN FPago ON FPago.FPCod = GFacVen1.GCFPFIm " +
                "WHERE GFacVen1.GEmpFIm = '" + sEmpresaSQL + "' AND " +
                "GFACVen1.GSerFIm = '" + sSerieSQL + "' AND GFACVen1.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GFACVen1.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura) + " " +
                "GROUP BY GFacVen1.GSerFIm, GFacVen1.GNroFIm, GCliFIm, GFecFIm, GCFPFIm, CltDir, CltCP, ClTDNI, GDtoFim, FPDes";

            // Line query: one row per albaran line of each invoice in range. The Importe here is
            // units times price rounded to two decimals, without the line discount, and
            // NumeroLinea is kept for the long-description lookup.
            sQueryLineas =
                "SELECT (GFacVen2.GSerFIm " + Zalvovex.BaseDatos.SQL.SimboloConcat() + " '/' " + Zalvovex.BaseDatos.SQL.SimboloConcat() + Zalvovex.BaseDatos.SQL.ToChar("GFacVen2.GNroFIm") + 
                ") AS NroFactura, GAVCab.GAVNro AS CodAlbaran, GAVFec AS FechaAlbaran, GLAVNroL AS NumeroLinea, GLAVArtCod AS CodArticulo, " +
                "ArtDes AS Descripcion, '' AS DescripcionLarga, GLAVDto AS DtoArticulo, GLAVUni AS Unidades, GLAVPCMo AS PrecioUnitario, " +
                 Zalvovex.BaseDatos.SQL.Redondear("(GLAVUni * GLAVPCMo)",2) + " AS Importe, ArtTIvC AS TipoIVA FROM " +
                "((GFacVen2 INNER JOIN GAVCab ON GFacVen2.GAVNro = GAVCab.GAVNro) INNER JOIN GALBVent ON GAVCab.GAVNro = GALBVent.GAVNro) INNER JOIN " +
                "GArticul ON GALBVent.GLAVArtCod = GArticul.ArtCod AND GArticul.EMIBCOD = GFacVen2.GEmpFIm " +
                "WHERE GFacVen2.GEmpFIm = '" + sEmpresaSQL + "' AND " +
                "GFACVen2.GSerFIm = '" + sSerieSQL + "' AND GFACVen2.GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GFACVen2.GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);

            // Tax rows come straight from stored values. Both the IVA and IGI fields are selected,
            // PorcentajeIVA is a 0 placeholder, and the loaded Importe is base plus the stored IVA
            // amount plus the surcharge amount.
            sQueryIVA =
                "SELECT (GSerFIm " + Zalvovex.BaseDatos.SQL.SimboloConcat() + " '/' " + Zalvovex.BaseDatos.SQL.SimboloConcat() + Zalvovex.BaseDatos.SQL.ToChar("GNroFIm") +
                ") AS NroFactura, GIvaIim AS TipoIVA, GBasIim AS BaseImponible, GPorIIm, GImpIIm, GIgiIIm, GImIIIm, 0 AS PorcentajeIVA, " +
                "GRecIIm AS PorcentajeRecargo, GImRIIm AS ValorRecargo, (GBasIim + GImpIIm + GImRIIm) AS Importe FROM GFaVe11 " +
                "WHERE GEmpFIm = '" + sEmpresaSQL + "' AND " +
                "GSerFIm = '" + sSerieSQL + "' AND GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);

            // Due dates are read as stored, one row per instalment, with the same composite
            // invoice key.
            sQueryVencimientos =
                "SELECT GNlinRim AS Numero, (GSerFIm " + Zalvovex.BaseDatos.SQL.SimboloConcat() + " '/' " + Zalvovex.BaseDatos.SQL.SimboloConcat() + Zalvovex.BaseDatos.SQL.ToChar("GNroFIm") +
                ") AS NroFactura, GFVtoRim AS Fecha, GImpRim AS Importe FROM GFaVe1 " +
                "WHERE GEmpFIm = '" + sEmpresaSQL + "' AND " +
                "GSerFIm = '" + sSerieSQL + "' AND GNroFIm >= " + Convert.ToString(iDesdeNumeroFactura) + " AND GNroFIm <= " + Convert.ToString(iHastaNumeroFactura);


            // Each table is filled by its query; the column sets and types come from the query
            // results, not from dsEstructuraReport.
            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableFacturaCab, sQueryCabecera);
            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableFacturaLin, sQueryLineas);
            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableDesgloseIVA, sQueryIVA);
            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableVencimientos, sQueryVencimientos);

            // These columns are not returned by any query and are computed below, so they are
            // added after loading.
            objDataTableFacturaCab.Columns.Add(new DataColumn("TotalIVA", typeof(decimal)));
            objDataTableFacturaCab.Columns.Add(new DataColumn("TotalFactura", typeof(decimal)));
            objDataTableDesgloseIVA.Columns.Add(new DataColumn("ValorIVA", typeof(decimal)));

            // A primary key on the composite invoice number lets the tax loop find its header with
            // Rows.Find; setting it requires that value to be unique, which grouping by series and
            // number provides.
            DataColumn[] dcKeys = new DataColumn[1]; 
            dcKeys[0] = objDataTableFacturaCab.Columns["NroFactura"]; 
            objDataTableFacturaCab.PrimaryKey = dcKeys;

            long lCliente;
            long lNroFacturaVerdadero;
            long lPrimerAlbaran;
            long lCPostalDelegacion;
            long lCPostalCliente;
            string sPrimeraDelegacion;
            string sNroFactura;

            // Completes each header with lookups the query could not do, and zeroes the two totals
            // before they are summed.
            foreach (DataRow objDataRow in objDataTableFacturaCab.Rows)
            {
                lCliente = Convert.ToInt64(objDataRow["Cliente"]);
                // A header whose client postal code is null falls back to 0 for the town and
                // province lookups.
                lCPostalCliente = 0;

                if (objDataRow["CPostalCli"] != System.DBNull.Value)
                    lCPostalCliente = Convert.ToInt64(objDataRow["CPostalCli"]);

                // Client name comes from the client lookup, replacing the blank placeholder from
                // the query.
                objDataRow["NombreCli"] = Zalvovex.FuncionesOrathor.Tablas.TeCli.NombreCompleto(lCliente);
                objDataRow["PoblacionCli"] = Zalvovex.FuncionesOrathor.Tablas.CPostale.Poblacion(lCPostalCliente);
                objDataRow["ProvinciaCli"] = Zalvovex.FuncionesOrathor.Tablas.Provinci.Nombre(Zalvovex.FuncionesOrathor.Tablas.CPostale.Provincia(lCPostalCliente));

                //Todos los albaranes tienen la misma delegacion_de_factura por definicion, se agarra el primero para sacar sus datos
                lNroFacturaVerdadero = Convert.ToInt64(objDataRow["NroFacturaVerdadero"]);
                lPrimerAlbaran = Zalvovex.FuncionesOrathor.Tablas.GFacVen2.PrimerNumeroAlbaran(sSerie, lNroFacturaVerdadero);
                sPrimeraDelegacion = Zalvovex.FuncionesOrathor.Tablas.GAVCab.DelegacionCliente(lPrimerAlbaran);
                objDataRow["DelegacionCliente"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.Descripcion(lCliente, sPrimeraDelegacion);
                objDataRow["DireccionDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.Direccion(lCliente, sPrimeraDelegacion);
                lCPostalDelegacion = Zalvovex.FuncionesOrathor.Tablas.TeCliDir.CodigoPostal(lCliente, sPrimeraDelegacion);                
                objDataRow["CPDelegacion"] = lCPostalDelegacion;
                objDataRow["PoblacionDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.CPostale.Poblacion(lCPostalDelegacion);
                objDataRow["ProvinciaDelegacion"] = Zalvovex.FuncionesOrathor.Tablas.Provinci.Nombre(Zalvovex.FuncionesOrathor.Tablas.CPostale.Provincia(lCPostalDelegacion));
                // The tax system flag also comes from the first albaran and replaces the
                // placeholder text from the query; the tax loop relies on it.
                objDataRow["IVAoIGIC"] = Zalvovex.FuncionesOrathor.Tablas.GAVCab.isIVAoIGI(lPrimerAlbaran);
                // Zeroed here so the summing loop below can add to them with Convert.ToDecimal.
                objDataRow["TotalIVA"] = 0;
                objDataRow["TotalFactura"] = 0;
            }

            // Long description is fetched per line by albaran number and line number, replacing
            // the blank from the query.
            foreach (DataRow objDataRow in objDataTableFacturaLin.Rows)
                objDataRow["DescripcionLarga"] = Zalvovex.FuncionesOrathor.Tablas.GAmDArA.DescripcionEntera(Convert.ToInt64(objDataRow["CodAlbaran"]), Convert.ToInt64(objDataRow["NumeroLinea"]));

            // Each tax row's header must exist, since Rows.Find returns null for an unknown key.
            // If the flag is true, the stored IVA percentage and amount are used and the loaded
            // Importe is kept. Otherwise the IGI fields are used and Importe is recomputed as base
            // plus IGI amount plus surcharge.
            foreach (DataRow objDataRow in objDataTableDesgloseIVA.Rows)
                if (Convert.ToBoolean(objDataTableFacturaCab.Rows.Find(objDataRow["NroFactura"])["IVAoIGIC"]))
                {
                    objDataRow["PorcentajeIVA"] = objDataRow["GPorIIm"];
                    objDataRow["ValorIVA"] = objDataRow["GImpIIm"];
                }
                else
                {
                    objDataRow["PorcentajeIVA"] = objDataRow["GIgiIIm"];
                    objDataRow["ValorIVA"] = objDataRow["GImIIIm"];
                    // Recomputed because the loaded Importe was built from the IVA amount column.
                    objDataRow["Importe"] = Convert.ToDecimal(objDataRow["BaseImponible"]) + Convert.ToDecimal(objDataRow["GImIIIm"]) + Convert.ToDecimal(objDataRow["ValorRecargo"]);
                }

            // TotalIVA is the sum of ValorIVA and ValorRecargo over this invoice's tax rows, and
            // TotalFactura is BaseImponible plus TotalIVA.
            foreach (DataRow objDataRow in objDataTableFacturaCab.Rows)
            {
                // Every header scans all tax rows and matches on the composite key by string
                // comparison, so the cost grows with headers times tax rows.
                sNroFactura = Convert.ToString(objDataRow["NroFactura"]);
                foreach (DataRow objDataRowIVA in objDataTableDesgloseIVA.Rows)
                    if (Convert.ToString(objDataRowIVA["NroFactura"]).Equals(sNroFactura))
                        objDataRow["TotalIVA"] = Convert.ToDecimal(objDataRow["TotalIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorIVA"]) + Convert.ToDecimal(objDataRowIVA["ValorRecargo"]);

                // Example: BaseImponible 196 with tax rows totalling 41.16 IVA and 9.8 surcharge
                // gives TotalIVA 50.96 and TotalFactura 246.96, the same convention the preview
                // methods use.
                objDataRow["TotalFactura"] = Convert.ToDecimal(objDataRow["BaseImponible"]) + Convert.ToDecimal(objDataRow["TotalIVA"]);
 
            }

            // The returned DataSet has no DataRelations, unlike the preview results; the tables
            // are linked only by their shared NroFactura values.
            return objDataSetRet;
        }


	}
}
