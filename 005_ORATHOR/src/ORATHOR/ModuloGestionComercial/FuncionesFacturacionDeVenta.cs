/*
 * Turns a batch of pending invoices held in one DataSet into real invoices, one at a time, and
 * shows the report for each one that succeeds. Both methods walk the FacturaCab rows and build a
 * fresh report-shaped DataSet per invoice with FacturacionAlbaranes.dsEstructuraReport. Into it
 * they copy the header and every FacturaLin, DesgloseIVA and Vencimientos row whose NroFactura
 * matches, then hand it with the series to Factura over the main connection. A nonzero answer
 * counts as one generated invoice and leads to InformeFacturaAlbaran.imprimirFacturaAlbaran.
 */
using System;
using System.Data;
using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion;
using VelvoRia.SQLOrathor.EstructuraLogica;
using System.Windows.Forms;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;

namespace ORATHOR.ModuloGestionComercial 
{
    public class FuncionesFacturacionDeVenta 
    {
        #region funciones Públicas

        /// <returns>int = número de Facturas Generadas</returns>
        public static int FacturarPrevistas(DataSet objDataSetFacturas, string sSerie)
        {

            //Integer que almacena número de facturas/abonos generadas
            int iNumFacturas = 0;
            //String que almacena el número de factura
            string sNroFactura;
            //Indicador imprimir

            bool bImprimirReport = true;
            // bImprimirReport is true only for the first invoice sent to the report; bPregunta
            // takes the report call's result and, while true, lets later successful invoices be
            // shown too.
            bool bPregunta = true;
            
            //Data set que se mandará si se ha generado alguna factura.
            DataSet objDataSetParaInfoFra;

            
            //Recorremos el Data set con la información de las cabeceras de la factura/abono
            foreach (DataRow objRowCabecera in objDataSetFacturas.Tables["FacturaCab"].Rows)
            {
                sNroFactura = Convert.ToString(objRowCabecera["NroFactura"]);

                //Generamos el data set para mandarlo a facturar.
                objDataSetParaInfoFra = FacturacionAlbaranes.dsEstructuraReport();
                // Values are copied with ItemArray because a DataRow that already belongs to one
                // table cannot be added to another; the copy is by position, so the target table
                // must have the same column order as the source.
                objDataSetParaInfoFra.Tables["FacturaCab"].Rows.Add(objRowCabecera.ItemArray);

                // Single quotes are doubled so the number is a valid literal in the Select filter:
                // NroFactura A'1 becomes NroFactura = 'A''1'.
                foreach (DataRow objRowLinea in objDataSetFacturas.Tables["FacturaLin"].Select("NroFactura = '" + sNroFactura.Replace("'", "''") + "'"))
                {
                    objDataSetParaInfoFra.Tables["FacturaLin"].Rows.Add(objRowLinea.ItemArray);
                }

                foreach (DataRow objRowDesgloseIVA in objDataSetFacturas.Tables["DesgloseIVA"].Select("NroFactura = '" + sNroFactura.Replace("'", "''") + "'"))
                {
                    objDataSetParaInfoFra.Tables["DesgloseIVA"].Rows.Add(objRowDesgloseIVA.ItemArray);
                }

                foreach (DataRow objRowVencimiento in objDataSetFacturas.Tables["Vencimientos"].Select("NroFactura = '" + sNroFactura.Replace("'", "''") + "'"))
                {
                    objDataSetParaInfoFra.Tables["Vencimientos"].Rows.Add(objRowVencimiento.ItemArray);
                }

                #region Creación PL

                // Each invoice goes out on its own DataSet, so one invoice's rows never reach
                // another's call; any result other than 0 is counted as generated.
                if (Factura.FacturarUnaPrevistaAlbaranes(objDataSetParaInfoFra, sSerie, BBDDOrathor.GetConexionPrincipal()) != 0)
                {
                    iNumFacturas += 1;
                    if (bPregunta)
                    {
                        // The shown imprimirFacturaAlbaran returns true whenever it returns, so
                        // every successful invoice is shown: the first with true as the second
                        // argument and the rest with false.
                        bPregunta = InformeFacturaAlbaran.imprimirFacturaAlbaran(objDataSetParaInfoFra, bImprimirReport);
                        bImprimirReport = false;
                    }
                }

                #endregion Creación PL

            }

            // An empty FacturaCab table gives 0 and shows no report.
            return iNumFacturas;
        }


        /// <summary>
        /// Same per-invoice flow as FacturarPrevistas, but each header goes through
        /// Factura.ReFacturarUnaPrevistaAlbaranes.
        /// </summary>
        public static int ReFacturarPrevistas(DataSet objDataSetFacturas, string sSerie)
        {

            //Integer que almacena número de facturas/abonos generadas
            int iNumFacturas = 0;
            //String que almacena el número de factura
            string sNroFactura;
            //Indicador imprimir
            
            bool bImprimirReport = true;
            bool bPregunta = true;

            //Data set que se mandará si se ha generado alguna factura.
            DataSet objDataSetParaInfoFra;


            //Recorremos el Data set con la información de las cabeceras de la factura/abono
            foreach (DataRow objRowCabecera in objDataSetFacturas.Tables["FacturaCab"].Rows)
            {
                sNroFactura = Convert.ToString(objRowCabecera["NroFactura"]);

                //Generamos el data set para mandarlo a facturar.
                objDataSetParaInfoFra = FacturacionAlbaranes.dsEstructuraReport();
                objDataSetParaInfoFra.Tables["FacturaCab"].Rows.Add(objRowCabecera.ItemArray);

                foreach (DataRow objRowLinea in objDataSetFacturas.Tables["FacturaLin"].Select("NroFactura = '" + sNroFactura.Replace("'", "''") + "'"))
                {
                    objDataSetParaInfoFra.Tables["FacturaLin"].Rows.Add(objRowLinea.ItemArray);
                }

                foreach (DataRow objRowDesgloseIVA in objDataSetFacturas.Tables["DesgloseIVA"].Select("NroFactura = '" + sNroFactura.Replace("'", "''") + "'"))
                {
                    objDataSetParaInfoFra.Tables["DesgloseIVA"].Rows.Add(objRowDesgloseIVA.ItemArray);
                }

                foreach (DataRow objRowVencimiento in objDataSetFacturas.Tables["Vencimientos"].Select("NroFactura = '" + sNroFactura.Replace("'", "''") + "'"))
                {
                    objDataSetParaInfoFra.Tables["Vencimientos"].Rows.Add(objRowVencimiento.ItemArray);
                }

                #region Creación PL

                if (Factura.ReFacturarUnaPrevistaAlbaranes(objDataSetParaInfoFra, sSerie, BBDDOrathor.GetConexionPrincipal()) != 0)
                {
                    iNumFacturas += 1;
                    if (bPregunta)
                    {
                        bPregunta = InformeFacturaAlbaran.imprimirFacturaAlbaran(objDataSetParaInfoFra, bImprimirReport);
                        bImprimirReport = false;
                    }
                }
                else
                {
                    // A 0 result shows this message once per failed invoice and the loop moves on
                    // to the next header, so the returned count covers only the successes.
                    ZalvovexMessageBox.Show("El proceso no se ha finalizado correctamente.");
                }

                #endregion Creación PL
            }

            return iNumFacturas;
        }

        #endregion funciones Públicas
    }
}
