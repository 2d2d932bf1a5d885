/*
 * Presents sales invoice data in report windows and builds sample invoice data for them.
 * mostrarFacturaAlbaran renders a FacturaAlbaranes report over the FacturaLin table and opens it
 * in a non-modal viewer. imprimirFacturaAlbaran runs the main menu's busy animation and opens a
 * modal FormReporteFacturacionVentas preview; FuncionesFacturacionDeVenta calls it after each
 * generated invoice. dsPruebas returns a four-table DataSet linked by NroFactura and filled with
 * 90 numbered sample invoices. The only state shared between calls is the static animation field,
 * which every imprimirFacturaAlbaran call replaces.
 */
using System;
using System.Drawing.Printing;
using System.Data;
using ORATHOR.ModuloGestionComercial;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;

namespace ORATHOR.ModuloGestionComercial
{
    public class InformeFacturaAlbaran
    {
        #region Atributos
        //Objeto para configurar la impresora.
        private static PrinterSettings objPrinterSettings;
        /// <summary>
        /// Set anew by each imprimirFacturaAlbaran call and read again in its catch and finally
        /// blocks, so those blocks stop the animation started in the same call.
        /// </summary>
        private static Animacion objAnimacion;
        #endregion Atributos

        #region funciones públicas

        public static void mostrarFacturaAlbaran(DataSet objDataSetFactura)
        {
            

            // The report gets the whole DataSet, but DataMember makes FacturaLin the table its
            // detail section repeats over; Run renders it so Document is populated before it is
            // handed to the viewer.
            FacturaAlbaranes objReport = new FacturaAlbaranes();
            objReport.setDataSet(objDataSetFactura);
            objReport.DataMember = "FacturaLin";
            objReport.Run();

            FormVisorReportAlbaran objViewer = new FormVisorReportAlbaran();
            //Asigno el documento fabricado
            objViewer.objViewer.Document = objReport.Document;

            // Show returns at once, leaving the viewer open alongside the caller, and Activate
            // brings it to the front.
            objViewer.Show();
            objViewer.Activate();
            return;
        }

        /// <summary>
        /// Shows the invoice preview modally while keeping the busy animation in step. It returns
        /// true whenever it returns, because every exception raised in the try block is caught and
        /// dropped.
        /// </summary>
        public static bool imprimirFacturaAlbaran(DataSet objDataSetFactura, bool bMostrarDialogoImpresion)
        {
            try
            {
                // The animation wraps the object that the main menu form reports as its active
                // animation.
                objAnimacion = new Animacion(((ORATHOR.MenuPrincipal.IFormMenuPrincipal)ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                          
                objAnimacion.IniciarAnimacion();
                          
                // Only the first table is checked; with the layout from dsPruebas that is
                // FacturaCab, so a DataSet with no header rows opens no preview and still returns
                // true.
                if (objDataSetFactura.Tables[0].Rows.Count > 0)
                {
                    using (FormReporteFacturacionVentas objPreview = new FormReporteFacturacionVentas(objDataSetFactura, "Reporte de Facturas de Venta"))
                    {
                        
                        // The animation is stopped before ShowDialog because that call blocks
                        // until the user closes the preview; the using block then disposes the
                        // form.
                        objAnimacion.DetenerAnimacion();
                                

                        objPreview.ShowDialog();
                        
                    }
                }
                
            }
            catch (Exception)
            {
                // The animation is stopped here and again in finally, so DetenerAnimacion runs
                // twice on a normal run (before the dialog and in finally) and up to three times
                // when the preview throws after opening; it has to tolerate repeat calls.
                objAnimacion.DetenerAnimacion();
            }
            finally
            {
                objAnimacion.DetenerAnimacion();
            }
            return true;
            
        }


        /// <summary>
        /// Builds the report DataSet by hand and fills it with 90 sample invoices, i from 0 to 89.
        /// Each invoice has exactly one line, one tax breakdown row and one due date, so a
        /// per-NroFactura Select like the one in FuncionesFacturacionDeVenta matches one row in
        /// each detail table.
        /// </summary>
        public static DataSet dsPruebas()
        {
            DataSet objDataSetMostrarFacturas = new DataSet("ReportFacturas");
            objDataSetMostrarFacturas.Tables.Add("FacturaCab");
            objDataSetMostrarFacturas.Tables.Add("FacturaLin");
            objDataSetMostrarFacturas.Tables.Add("DesgloseIVA");
            objDataSetMostrarFacturas.Tables.Add("Vencimientos");

            #region Eliminar
            // FacturaCab columns; the order in which columns are added fixes their positions, and
            // positional copies such as Rows.Add(ItemArray) rely on that order.
            DataColumn objColumn = new DataColumn("NroFactura", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("Cliente", typeof(long));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("Fecha", typeof(DateTime));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("FPago", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("NombreCli", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("DireccionCli", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("CPostalCli", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("PoblacionCli", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("ProvinciaCli", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("DNICli", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("IVAoIGIC", typeof(bool));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("Importe", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("DtoFinanciero", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("BaseImponible", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("TotalIVA", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("TotalFactura", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("DelegacionEmpresa", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("DireccionDelegacion", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("CPDelegacion", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("PoblacionDelegacion", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);

            objColumn = new DataColumn("ProvinciaDelegacion", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaCab"].Columns.Add(objColumn);



            // FacturaLin columns; NroFactura here, as in DesgloseIVA and Vencimientos, is the
            // string that ties each detail row to its header.
            objColumn = new DataColumn("CodAlbaran", typeof(long));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("CodArticulo", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("NroFactura", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("FechaAlbaran", typeof(DateTime));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("Descripcion", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("DescripcionLarga", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("DtoArticulo", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("Unidades", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("PrecioUnitario", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("Importe", typeof(decimal));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);

            objColumn = new DataColumn("TipoIVA", typeof(string));
            objDataSetMostrarFacturas.Tables["FacturaLin"].Columns.Add(objColumn);


            // DesgloseIVA columns: base, percentage and amount for both IVA and recargo, per
            // TipoIVA and invoice.
            objColumn = new DataColumn("TipoIVA", typeof(string));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);

            objColumn = new DataColumn("NroFactura", typeof(string));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);

            objColumn = new DataColumn("BaseImponible", typeof(decimal));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);

            objColumn = new DataColumn("PorcentajeIVA", typeof(decimal));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);

            objColumn = new DataColumn("ValorIVA", typeof(decimal));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);

            objColumn = new DataColumn("PorcentajeRecargo", typeof(decimal));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);

            objColumn = new DataColumn("ValorRecargo", typeof(decimal));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);

            objColumn = new DataColumn("Importe", typeof(decimal));
            objDataSetMostrarFacturas.Tables["DesgloseIVA"].Columns.Add(objColumn);


            // Vencimientos columns: a sequence Numero, the invoice number, a date and an amount.
            objColumn = new DataColumn("Numero", typeof(long));
            objDataSetMostrarFacturas.Tables["Vencimientos"].Columns.Add(objColumn);

            objColumn = new DataColumn("NroFactura", typeof(string));
            objDataSetMostrarFacturas.Tables["Vencimientos"].Columns.Add(objColumn);

            objColumn = new DataColumn("Fecha", typeof(DateTime));
            objDataSetMostrarFacturas.Tables["Vencimientos"].Columns.Add(objColumn);

            objColumn = new DataColumn("Importe", typeof(decimal));
            objDataSetMostrarFacturas.Tables["Vencimientos"].Columns.Add(objColumn);
            #endregion Eliminar



            DataRow objRow = objDataSetMostrarFacturas.Tables["FacturaCab"].NewRow();
            // SE RELLENA EL DATASET DE LA CABECERA:
            for (int i = 0; i < 90; i++)
            {
                // A new header row is created on each pass; NroFactura is "NroFactura " + i, and
                // the same text goes into the matching line, tax and due-date rows below.
                objRow = objDataSetMostrarFacturas.Tables["FacturaCab"].NewRow();
                objRow["NroFactura"] = "NroFactura " + i;
                objRow["Cliente"] = i;
                objRow["Fecha"] = Convert.ToDateTime(DateTime.Now);
                objRow["FPago"] = "FPago " + i;
                objRow["NombreCli"] = "NombreCli " + i;
                objRow["DireccionCli"] = "DireccionCli " + i;
                objRow["CPostalCli"] = "CPostalCli " + i;
                objRow["PoblacionCli"] = "PoblacionCli " + i;
                objRow["ProvinciaCli"] = "ProvinciaCli " + i;
                objRow["DNICli"] = "DNICli " + i;
                // Header amounts scale with i: for i = 3 they are Importe 3000, DtoFinanciero
                // 3150, BaseImponible 3300, TotalIVA 3 and TotalFactura 6300, and for i = 0 all
                // are 0.
                objRow["Importe"] = Convert.ToDecimal(i * 1000);
                objRow["DtoFinanciero"] = Convert.ToDecimal(i * 1050);
                objRow["BaseImponible"] = Convert.ToDecimal(i * 1100);
                objRow["TotalIVA"] = Convert.ToDecimal(i);
                objRow["TotalFactura"] = Convert.ToDecimal(i * 2100);
                objRow["DelegacionEmpresa"] = "DelegacionEmpresa " + i;
                objRow["DireccionDelegacion"] = "DireccionDelegacion " + i;
                objRow["CPDelegacion"] = "CPDelegacion " + i;
                objRow["PoblacionDelegacion"] = Convert.ToDecimal(i * 500);
                objRow["ProvinciaDelegacion"] = Convert.ToDecimal(i * 600);
                objRow["IVAoIGIC"] = Convert.ToBoolean(true);

                objDataSetMostrarFacturas.Tables["FacturaCab"].Rows.Add(objRow);

                objRow = objDataSetMostrarFacturas.Tables["FacturaLin"].NewRow();

                // Line values for i = 3: CodAlbaran 15, Unidades 3, PrecioUnitario 180,
                // DtoArticulo 600 and Importe 1800.
                objRow["CodAlbaran"] = i * 5;
                objRow["CodArticulo"] = "0 Cod Art iculo " + i;
                objRow["NroFactura"] = "NroFactura " + i;
                objRow["FechaAlbaran"] = Convert.ToDateTime(DateTime.Now).ToString("dd/MM/yyyy");
                objRow["Descripcion"] = "Descripcion " + i;
                objRow["DescripcionLarga"] = "DescripcionLarga " + i;
                objRow["DtoArticulo"] = Convert.ToDecimal(i * 200);
                objRow["Unidades"] = Convert.ToDecimal(i);
                objRow["PrecioUnitario"] = Convert.ToDecimal(i * 60);
                objRow["Importe"] = Convert.ToDecimal(i * 600);
                objRow["TipoIVA"] = Convert.ToDecimal(i);

                objDataSetMostrarFacturas.Tables["FacturaLin"].Rows.Add(objRow);

                objRow = objDataSetMostrarFacturas.Tables["DesgloseIVA"].NewRow();

                objRow["TipoIVA"] = "TipoIVA " + i;
                objRow["NroFactura"] = "NroFactura " + i;
                // For i = 3 the tax row has BaseImponible 6, PorcentajeIVA 3, ValorIVA 15, and
                // PorcentajeRecargo, ValorRecargo and Importe all 3.
                objRow["BaseImponible"] = Convert.ToDecimal(i*2);
                objRow["PorcentajeIVA"] = Convert.ToDecimal(i);
                objRow["ValorIVA"] = Convert.ToDecimal(i*5);
                objRow["PorcentajeRecargo"] = Convert.ToDecimal(i);
                objRow["ValorRecargo"] = Convert.ToDecimal(i);
                objRow["Importe"] = Convert.ToDecimal(i);

                objDataSetMostrarFacturas.Tables["DesgloseIVA"].Rows.Add(objRow);

                objRow = objDataSetMostrarFacturas.Tables["Vencimientos"].NewRow();

                objRow["Numero"] = i;
                objRow["NroFactura"] = "NroFactura " + i;
                objRow["Fecha"] = Convert.ToDateTime(DateTime.Now);
                // For i = 3 the due date has Numero 3 and Importe 150; Fecha, like the header
                // Fecha, is the current date and time.
                objRow["Importe"] = Convert.ToDecimal(i * 50);

                objDataSetMostrarFacturas.Tables["Vencimientos"].Rows.Add(objRow);


            }

            // Each row was added to its table as soon as it was filled, so the returned DataSet
            // holds 90 rows in each of the four tables.
            return objDataSetMostrarFacturas;
        }

        #endregion funciones públicas
    }
}
