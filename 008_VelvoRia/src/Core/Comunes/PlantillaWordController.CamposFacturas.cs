/*
 * Builds the list of fields a Word template can use for four kinds of document: sales invoices,
 * invoices whose lines carry a delivery-note number, reservation documents and pagaré reprints.
 * Each field is a marker written as a verbatim string between backslashes, paired with a Spanish
 * display label. Single header fields go through CrearElementoEncabezado with no group. Fields in
 * a named section go through CrearNuevoElemento, which takes the group name as a fourth argument.
 * The methods are static, keep no state and return nothing, so whatever they produce reaches the
 * caller only through the DataSet or the helpers. Each method makes its calls in source order:
 * header first, then each group in turn.
 */
using System.Data;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.Comunes
{
    internal partial class PlantillaWordController : BaseController
    {
        #region "Métodos de la clase"

        /// <summary>
        /// Fills the DataSet with the sales-invoice catalogue: a header block, then three groups
        /// whose markers carry a one-letter prefix (L., I., V.) matching the group they are filed
        /// under. The prefix is part of the marker text itself. So \L.Serie\ and the header's
        /// \Serie\ are distinct markers, even though both have the label "Serie".
        /// </summary>
        private static void VerCamposDeLaPlantillaFacturasDeVentaFacturas(DataSet objDataSetCampos)
        {
            #region "Encabezado"
            //primer elemento del arbol

            CrearElementoEncabezado(objDataSetCampos, @"\CodigoEmpresa\", "Código de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\Serie\", "Serie");
            CrearElementoEncabezado(objDataSetCampos, @"\Numero\", "Número");
            CrearElementoEncabezado(objDataSetCampos, @"\CIFEmpresa\", "CIF");
            CrearElementoEncabezado(objDataSetCampos, @"\NomEmpresa\", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\DirEmpresa\", "Dirección de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\TelEmpresa\", "Teléfono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\FaxEmpresa\", "Fax de la empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\CPEmpresa\", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\PobEmpresa\", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvEmpresa\", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisEmpresa\", "País de empresa");
            // The delegation code and name sit between the company data and the delivery address,
            // before the document date and the client block.
            CrearElementoEncabezado(objDataSetCampos, @"\CodDelegacion\", "Código de delegación");
            CrearElementoEncabezado(objDataSetCampos, @"\NomDelegacion\", "Nombre de delegación");
            CrearElementoEncabezado(objDataSetCampos, @"\DireccionEntrega\", "Dirección de entrega");
            CrearElementoEncabezado(objDataSetCampos, @"\Fecha\", "Fecha");
            CrearElementoEncabezado(objDataSetCampos, @"\CodCliente\", "Código de cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\NomCliente\", "Nombre de cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\DNICIFCliente\", "DNI o CIF del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\DirCliente\", "Dirección del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\CPCliente\", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\PobCliente\", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvCliente\", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisCliente\", "País del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\TipoFactura\", "Tipo de factura");
            // Retention data comes as both percentages and amounts. \RetencionFacPorc\ and
            // \Retencion\ are both labelled as percentages. \RetBIimporte\ and \RetFactura\,
            // further down, are labelled as amounts.
            CrearElementoEncabezado(objDataSetCampos, @"\RetencionFacPorc\", "Porcentaje de retención en factura");
            CrearElementoEncabezado(objDataSetCampos, @"\RetencionBI\", "Retención sobre base imponible");
            CrearElementoEncabezado(objDataSetCampos, @"\FPRetencion\", "F.P. Retención");
            CrearElementoEncabezado(objDataSetCampos, @"\CodigoRet\", "Código de retenciones");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvinciaRet\", "Provincia retenciones");
            CrearElementoEncabezado(objDataSetCampos, @"\Retencion\", "Porcentaje de retención");
            // The header's \TipoIVA\ is the VAT type to apply. The per-line \L.TipoIVA\ and the
            // summary's \I.TipoIva\ are separate markers in their own groups.
            CrearElementoEncabezado(objDataSetCampos, @"\TipoIVA\", "Tipo de IVA a aplicar");
            CrearElementoEncabezado(objDataSetCampos, @"\FormaPago\", "Forma de pago");
            CrearElementoEncabezado(objDataSetCampos, @"\DescFormaPago\", "Descripción de la forma de pago");
            CrearElementoEncabezado(objDataSetCampos, @"\Descuento\", "Descuento");
            CrearElementoEncabezado(objDataSetCampos, @"\DireccionEntregaDesc\",
                                    "Descripción de la dirección de entrega");
            CrearElementoEncabezado(objDataSetCampos, @"\NroReservaFac\", "Número de reserva de factura");
            // The totals (base, total VAT, retention amounts and invoice total) come last in the
            // header, after the identifying and party data.
            CrearElementoEncabezado(objDataSetCampos, @"\BaseImponible\", "Base Imponible");
            CrearElementoEncabezado(objDataSetCampos, @"\TotalIva\", "Importe total de Iva");
            CrearElementoEncabezado(objDataSetCampos, @"\RetBIimporte\", "Importe de retención");
            // \RetFactura\ is labelled as the retention amount in negative, next to \RetBIimporte\
            // for the plain amount. The sign appears only in the label; nothing here computes
            // either value.
            CrearElementoEncabezado(objDataSetCampos, @"\RetFactura\", "Importe de retención (En negativo)");
            CrearElementoEncabezado(objDataSetCampos, @"\TotalFactura\", "Importe total de la factura");

            #endregion

            #region "Lineas factura"

            //variable que contiene el nombre del nodo
            string gstrNombreNodoLineasFactura = "Lineas de factura";

            // All ten line fields pass the same group string held in the local, so every call
            // names the identical group. The first three markers repeat the header's company,
            // series and invoice number on each line, followed by a per-line number and the line's
            // own data.
            CrearNuevoElemento(objDataSetCampos, @"\L.CodEmp\", "Código de empresa", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.Serie\", "Serie", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.NroFac\", "Número de factura", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.NroLinea\", "Número de línea", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.Concepto\", "Concepto", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.TipoRet\", "Tipo de retención", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.Cantidad\", "Cantidad", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.PVU\", "P.V.U.", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.TipoIVA\", "Tipo de IVA", gstrNombreNodoLineasFactura);
            CrearNuevoElemento(objDataSetCampos, @"\L.Importe\", "Importe", gstrNombreNodoLineasFactura);

            #endregion "Lineas factura"

            #region "Resumen por código de IVA"

            //variable que contiene el nombre del nodo
            string gstrNombreNodoResumenPorCodigoIVA = "Resumen por código de IVA";

            // The VAT summary repeats the same company, series and invoice-number trio as the
            // lines group, then lists one marker per tax component. The I. prefix keeps these
            // apart from same-named fields in the header and lines.
            CrearNuevoElemento(objDataSetCampos, @"\I.CodEmp\", "Código de empresa", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.Serie\", "Serie", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.NroFac\", "Número de factura", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.TipoIva\", "Tipo de IVA", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.DescIva\", "Descripción de IVA",
                               gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.BaseImp\", "Base imponible", gstrNombreNodoResumenPorCodigoIVA);
            // The rates and amounts come in three pairs: % IVA with Importe IVA, % Recargo with
            // Importe Recargo, and % I.G.I.C. with Importe I.G.I.C., six markers in all.
            CrearNuevoElemento(objDataSetCampos, @"\I.PorcIva\", "% IVA", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.ImpIva\", "Importe IVA", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.PorcRec\", "% Recargo", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.ImpRec\", "Importe Recargo", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.PorcIgic\", "% I.G.I.C.", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.ImpIgic\", "Importe I.G.I.C.", gstrNombreNodoResumenPorCodigoIVA);

            #endregion "Resumen por código de IVA"

            #region Vencimientos

            //variable que contiene el nombre del nodo
            string gstrNombreNodoVencimientos = "Vencimientos";

            // The due-date group uses the same key trio, plus \V.NroLinea\, so each due date has a
            // line number of its own, as the invoice lines do.
            CrearNuevoElemento(objDataSetCampos, @"\V.CodEmp\", "Código de empresa", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.Serie\", "Serie", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.NroFac\", "Número de factura", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.NroLinea\", "Número de línea", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.FechaVto\", "Fecha de vencimiento", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.Importe\", "Importe", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.TipoRecibo\", "Tipo de recibo", gstrNombreNodoVencimientos);
            // \V.ReciboRet\ is labelled as an S/N (sí/no) flag. It is the only marker in this
            // group described as two-valued.
            CrearNuevoElemento(objDataSetCampos, @"\V.ReciboRet\", "Recibo retención S/N", gstrNombreNodoVencimientos);

            #endregion Vencimientos
        }

        /// <summary>
        /// Uses the same four-part layout as the invoice catalogue (header, lines, VAT summary, due
        /// dates) but with its own shorter marker names, e.g. \CodEmp\ and \NomCli\ rather than
        /// \CodigoEmpresa\ and \NomCliente\. Only \Serie\, \Numero\ and \Fecha\ are spelled the
        /// same in both headers. The lines group reuses the name "Lineas de factura", but its
        /// markers are upper case. So the two catalogues share group names but not line markers.
        /// </summary>
        private static void VerCamposDeLaPlantillaFacturasDeVentaAlbaranes(DataSet objDataSetCampos)
        {
            #region "Encabezado del documento"
            //primer elemento del arbol

            CrearElementoEncabezado(objDataSetCampos, @"\CodEmp\", "Código de empresa");
            // The company block has seven markers with the Emp suffix. It lacks the phone, fax and
            // CIF that the invoice header offers.
            CrearElementoEncabezado(objDataSetCampos, @"\NomEmp\", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\DirEmp\", "Dirección de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\CPEmp\", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\PobEmp\", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvEmp\", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisEmp\", "País de empresa");

            // Series, number and date keep the invoice header's spelling. \Refer\ has no
            // counterpart there.
            CrearElementoEncabezado(objDataSetCampos, @"\Serie\", "Serie");
            CrearElementoEncabezado(objDataSetCampos, @"\Numero\", "Número");
            CrearElementoEncabezado(objDataSetCampos, @"\Fecha\", "Fecha");
            CrearElementoEncabezado(objDataSetCampos, @"\Refer\", "Referencia");

            // In the client block, \DNICIF\ sits between postcode and town, so the order differs
            // from the company block above.
            CrearElementoEncabezado(objDataSetCampos, @"\CodCli\", "Código de cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\NomCli\", "Nombre de cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\DirCli\", "Dirección del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\CPCli\", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\DNICIF\", "DNI /CIF del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\PobCli\", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvCli\", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisCli\", "País del cliente");

            // After the financial discount, the delivery address is split into street, complement,
            // postcode, town, province and country. The invoice header exposes only
            // \DireccionEntrega\ and \DireccionEntregaDesc\.
            CrearElementoEncabezado(objDataSetCampos, @"\DtoFinan\", "Descuento Financiero");
            CrearElementoEncabezado(objDataSetCampos, @"\DirEnt\", "Dirección de entrega");
            CrearElementoEncabezado(objDataSetCampos, @"\CompDir\", "Complemento dirección de entrega");
            CrearElementoEncabezado(objDataSetCampos, @"\CPEnt\", "Código postal entrega");
            CrearElementoEncabezado(objDataSetCampos, @"\PobEnt\", "Población de entrega");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvEnt\", "Provincia de entrega");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisEnt\", "Pais de entrega");

            CrearElementoEncabezado(objDataSetCampos, @"\CodForPago\", "Código forma de pago");
            CrearElementoEncabezado(objDataSetCampos, @"\DesForPago\", "Descripción forma de pago");
            CrearElementoEncabezado(objDataSetCampos, @"\CodMoneda\", "Moneda");
            CrearElementoEncabezado(objDataSetCampos, @"\TotalImporte\", "Importe total");
            // The verbatim literal keeps the backslashes as typed, and % has no special meaning in
            // a C# string, so \Total%Desc\ is passed exactly as written.
            CrearElementoEncabezado(objDataSetCampos, @"\Total%Desc\", "Descuento total");
            CrearElementoEncabezado(objDataSetCampos, @"\BaseImp\", "Base imponible");
            CrearElementoEncabezado(objDataSetCampos, @"\IVA\", "I.V.A.");
            CrearElementoEncabezado(objDataSetCampos, @"\TotalFact\", "Total");

            #endregion

            #region "Líneas de factura"

            //variable que contiene el nombre del nodo
            string gstrNombreNodoAlbaran = "Lineas de factura";
            // Unlike the invoice catalogue's lines, these line fields carry no company, series or
            // invoice key. Instead, each line names its own delivery note through \L.NROALBARAN\
            // and then gives article code, description, discount, price, units and amount.
            CrearNuevoElemento(objDataSetCampos, @"\L.NROALBARAN\", "Nro. albarán", gstrNombreNodoAlbaran);
            CrearNuevoElemento(objDataSetCampos, @"\L.CODARTICULO\", "Cód. artículo", gstrNombreNodoAlbaran);
            CrearNuevoElemento(objDataSetCampos, @"\L.DESCRIPCION\", "Descrip. artículo", gstrNombreNodoAlbaran);
            CrearNuevoElemento(objDataSetCampos, @"\L.DTOARTICULO\", "Desc. artículo", gstrNombreNodoAlbaran);
            CrearNuevoElemento(objDataSetCampos, @"\L.PRECIOVTA\", "Precio venta", gstrNombreNodoAlbaran);
            CrearNuevoElemento(objDataSetCampos, @"\L.UNIDADES\", "Unidades", gstrNombreNodoAlbaran);
            CrearNuevoElemento(objDataSetCampos, @"\L.IMPORTE\", "Importe", gstrNombreNodoAlbaran);


            #endregion

            #region "Resumen por código de IVA"

            //variable que contiene el nombre del nodo
            string gstrNombreNodoResumenPorCodigoIVA = "Resumen por código de IVA";


            // The VAT summary uses coded upper-case markers. As in the invoice catalogue, they
            // start with the VAT type and base and then come in rate/amount pairs for IVA, recargo
            // and IGIC.
            CrearNuevoElemento(objDataSetCampos, @"\I.GIVAIIM\", "Tipo de IVA", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.GBASIIM\", "Base imponible", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.GPORIIM\", "Porcentaje IVA", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.GIMPIIM\", "Importe IVA", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.GRECIIM\", "Porc. recargo", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.GIMRIIM\", "Importe recargo", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.GIGIIIM\", "Porc. IGIC", gstrNombreNodoResumenPorCodigoIVA);
            CrearNuevoElemento(objDataSetCampos, @"\I.GIMIIIM\", "Importe IGIC", gstrNombreNodoResumenPorCodigoIVA);

            #endregion

            #region "Vencimientos"

            //variable que contiene el nombre del nodo
            string gstrNombreNodoVencimientos = "Vencimientos";

            // There are only three due-date markers: line number, date and amount. The key trio
            // and the receipt fields listed in the invoice catalogue are absent here.
            CrearNuevoElemento(objDataSetCampos, @"\V.NROLINEA\", "Nro. línea", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.FECHAVTO\", "Vencimiento", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\V.IMPORTE\", "Importe", gstrNombreNodoVencimientos);

            #endregion
        }

        /// <summary>
        /// Builds the catalogue for a reservation document: a header covering company, promotion,
        /// reservation and shipping address, then three groups (holders, deposits, annex products).
        /// Unlike the other methods, this one passes group names as string literals at each call
        /// instead of through a local variable. So every call in a group repeats the exact same
        /// text.
        /// </summary>
        private static void VerCamposDeLaPlantillaDocumentoDeReserva(DataSet objDataSetCampos)
        {
            #region "Encabezado del documento"
            //primer elemento del arbol

            CrearElementoEncabezado(objDataSetCampos, @"\NombreEmpresa\", "Nombre Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\DireccionEmpresa\", "Dirección Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\TelefonoEmpresa\", "Teléfono Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\CPEmpresa\", "Código Postal Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\PoblacionEmpresa\", "Población Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvinciaEmpresa\", "Provincia Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisEmpresa\", "País Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\CIFEmpresa\", "CIF Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\FaxEmpresa\", "Fax Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\EMailEmpresa\", "E-Mail Empresa");
            // The promotion block has a code, a name and a full address, followed by the delivery
            // date \FechaEntregaProm\.
            CrearElementoEncabezado(objDataSetCampos, @"\CodigoPromocion\", "Código Promoción");
            CrearElementoEncabezado(objDataSetCampos, @"\NombreProm\", "Nombre Promoción");
            CrearElementoEncabezado(objDataSetCampos, @"\DireccionProm\", "Dirección Promoción");
            CrearElementoEncabezado(objDataSetCampos, @"\CPProm\", "Código Postal Promoción");
            CrearElementoEncabezado(objDataSetCampos, @"\PoblacionProm\", "Población Promoción");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvinciaProm\", "Provincia Promoción");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisProm\", "País Promoción");
            CrearElementoEncabezado(objDataSetCampos, @"\FechaEntregaProm\", "Fecha Entrega");
            // The reservation data comes next: code, renewal code, reservation date and end of
            // validity, then the shipping address, whose postcode marker is \CPREs\ exactly as
            // written.
            CrearElementoEncabezado(objDataSetCampos, @"\CodigoReserva\", "Código de Reserva");
            CrearElementoEncabezado(objDataSetCampos, @"\CodigoRenovacion\", "Código de Renovación");
            CrearElementoEncabezado(objDataSetCampos, @"\FechaReserva\", "Fecha Reserva");
            CrearElementoEncabezado(objDataSetCampos, @"\FechaFinValidez\", "Fecha Fin Validez");
            CrearElementoEncabezado(objDataSetCampos, @"\DireccionEnvio\", "Dirección Envio");
            CrearElementoEncabezado(objDataSetCampos, @"\CPREs\", "Código Postal Reserva");
            CrearElementoEncabezado(objDataSetCampos, @"\PoblacionRes\", "Población Reserva");
            CrearElementoEncabezado(objDataSetCampos, @"\ProvinciaRes\", "Provincia Reserva");
            CrearElementoEncabezado(objDataSetCampos, @"\PaisRes\", "País Reserva");
            CrearElementoEncabezado(objDataSetCampos, @"\ObservacionRes\", "Observación");

            #endregion

            #region "Titulares"

            // Each holder has a code, type and name, plus two percentages: one of purchase and one
            // of usufruct. The purchase label "% de Compra " ends in a space, which is passed as
            // part of the label.
            CrearNuevoElemento(objDataSetCampos, @"\T.CODTITULAR\", "Cod. Titular", "Titulares");
            CrearNuevoElemento(objDataSetCampos, @"\T.TIPOTITULAR\", "Tip. Titular", "Titulares");
            CrearNuevoElemento(objDataSetCampos, @"\T.NOMBRETITULAR\", "Nombre", "Titulares");
            CrearNuevoElemento(objDataSetCampos, @"\T.PORCCOMPRA\", "% de Compra ", "Titulares");
            CrearNuevoElemento(objDataSetCampos, @"\T.PORCUSUFRUCTO\", "% de Usufructo", "Titulares");

            #endregion "Titulares"

            #region "Señales"

            // The deposits group ("Señales") lists date, type and amount, then bank details. A
            // name follows each code where one exists: \S.BANCOSEN\ with \S.NOMBANCOSEN\,
            // \S.AGENCIASEN\ with \S.NOMAGENCIASEN\. Account and check digits close the group.
            CrearNuevoElemento(objDataSetCampos, @"\S.FECHASEN\", "Fecha Señal", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.TIPOSEN\", "Tipo", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.IMPORTESEN\", "Importe Señal", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.BANCOSEN\", "Banco", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.NOMBANCOSEN\", "Nombre Banco", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.AGENCIASEN\", "Agencia", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.NOMAGENCIASEN\", "Nombre Agencia", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.CUENTASEN\", "Cuenta", "Señales");
            CrearNuevoElemento(objDataSetCampos, @"\S.DCSEN\", "D.C.", "Señales");

            #endregion "Señales"

            #region "Productos Anexos"

            // Pricing comes first, in two parallel triples: base sale price, free amounts and
            // final price for the main product, then the same three for the annexes. A base-price
            // total follows them.
            CrearNuevoElemento(objDataSetCampos, @"\P.CODPRODPRINCIPAL\", "Cod. Prod. Principal", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.CODPRODANEXO\", "Cod. Prod. Anexo", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.PRECVTABASEPRINC\", "P. Vta. Base Principal", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.IMPLIBRESPRINC\", "Importes Libres Principal", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.PRECFINPRINC\", "Precio Final Principal", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.PRECVTABASEANEXO\", "Precio de Venta Base Anexos",
                               "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.IMPLIBRESANEXO\", "Importes Libres Anexos", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.PRECFINANEXO\", "Precio Final Anexos", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.PRECVTABASETOT\", "Precio Venta Base Total", "Productos Anexos");
            // The product description follows: type and category, then location (portal, floor,
            // letter, block, zone), mortgage and three surface measures. The label "Tipo de
            // Producto " also ends in a space.
            CrearNuevoElemento(objDataSetCampos, @"\P.TIPOPRODUCTO\", "Tipo de Producto ", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.CATEGPRODUCTO\", "Categoría de Producto", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.PORTAL\", "Portal", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.PLANTA\", "Planta", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.LETRA\", "Letra", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.BLOQUE\", "Bloque", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.ZONA\", "Zona", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.HIPOTECA\", "Hipoteca", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.METROSCONST\", "Metros Construidos", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.METROUTIL\", "Metros Utiles", "Productos Anexos");
            CrearNuevoElemento(objDataSetCampos, @"\P.SUPERFTERRENO\", "Superficie Terreno", "Productos Anexos");
            #endregion
        }

        /// <summary>
        /// Builds the catalogue for reprinting pagarés: one long header and one group listing the
        /// invoices a pagaré settles. Most header markers carry a C. prefix even though they are
        /// header fields. Others, such as \Entidad\, \Oficina\, \DCCuentaBancaria\ and the text and
        /// control markers, have none. So the prefix here does not mark a group, as L., I. and V.
        /// do elsewhere.
        /// </summary>
        private static void VerCamposDeLaPlantillaReimpresionPagares(DataSet objDataSetCampos)
        {
            #region "Encabezado del documento"


            // The supplier block has name, address, postcode, city and province. The issuing
            // company then appears only by name and city.
            CrearElementoEncabezado(objDataSetCampos, @"\C.NombreProveedor\", "Nombre del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, @"\C.DireccionProveedor\", "Dirección del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, @"\C.CodigoPostalProveedor\", "Código postal del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, @"\C.CiudadProveedor\", "Ciudad del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, @"\C.ProvinciaProveedor\", "Provincia del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, @"\C.NombreEmpresa\", "Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\C.CiudadEmpresa\", "Ciudad de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, @"\C.FechaEmision\", "Fecha de emisión del pagaré");
            // The bank details run from entity code and name, through two address lines, office
            // and check digits, to account number and IBAN.
            CrearElementoEncabezado(objDataSetCampos, @"\Entidad\", "Código de Entidad Bancaria");
            CrearElementoEncabezado(objDataSetCampos, @"\C.NombreEntidad\", "Nombre de la Entidad Bancaria");
            CrearElementoEncabezado(objDataSetCampos, @"\C.DireccionEntidad\", "Dirección de la Entidad Bancaria");
            CrearElementoEncabezado(objDataSetCampos, @"\C.DireccionComplementariaEntidad\",
                                    "Dirección complementaria de la Entidad Bancaria");
            CrearElementoEncabezado(objDataSetCampos, @"\Oficina\", "Oficina");
            CrearElementoEncabezado(objDataSetCampos, @"\DCCuentaBancaria\", "DC Cuenta Bancaria");
            CrearElementoEncabezado(objDataSetCampos, @"\C.NumeroCuenta\", "Número de Cuenta Bancaria");
            CrearElementoEncabezado(objDataSetCampos, @"\C.IBAN\", "Código IBAN");
            // The pagaré's number, series and check digits come first. Its identification code
            // follows, whose check-digit marker has no C. prefix.
            CrearElementoEncabezado(objDataSetCampos, @"\C.NumeroPagare\", "Número de pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\C.SeriePagare\", "Serie del pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\C.DCNumeroPagare\", "DC Número Pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\C.CodigoIdentificacion\", "Código de identificación");
            CrearElementoEncabezado(objDataSetCampos, @"\DCCodigoIdentificacion\", "DC Código de identificación");
            // The amount and due date appear here in figures. Their text forms, and that of the
            // issue date, follow further down.
            CrearElementoEncabezado(objDataSetCampos, @"\C.Importe\", "Importe del Pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\C.FechaVencimiento\", "Fecha de vencimiento del Pagaré");
            // The label on the next line is a regular, not verbatim, string, so each \" becomes a
            // plain double quote in the label text. The marker on this line is verbatim and keeps
            // its backslashes.
            CrearElementoEncabezado(objDataSetCampos, @"\FraseComprometoPagar\",
                                    "Frase \"Por este pagaré (a la órden/ no a la órden) me comprometo a pagar...\"");
            // The issue date is split into day, month as text and year, plus the whole date
            // written out. The due date is split the same way into \DiaV\, \MesV\ and \AnioV\.
            CrearElementoEncabezado(objDataSetCampos, @"\DiaELetras\", "Día de emisión del pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\MesE\", "Mes de emisión del pagaré (en texto)");
            CrearElementoEncabezado(objDataSetCampos, @"\AnioE\", "Año de emisión del pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\FechaLetras\", "Fecha completa de emisión del pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\DiaV\", "Día de vencimiento del pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\MesV\", "Mes de vencimiento del pagaré");
            CrearElementoEncabezado(objDataSetCampos, @"\AnioV\", "Año de vencimiento del pagaré");
            // The label for the amount written out ends in a space, as do the labels of the four
            // control blocks below.
            CrearElementoEncabezado(objDataSetCampos, @"\ImporteLetras\", "Importe del pagaré (en texto) ");
            // The four bank control blocks are numbered 1 to 4 only in their labels. The markers
            // themselves carry no number.
            CrearElementoEncabezado(objDataSetCampos, @"\NumPagCodEntiCod\", "Datos de control para el banco (bloque 1) ");
            CrearElementoEncabezado(objDataSetCampos, @"\AgeCod\", "Datos de control para el banco (bloque 2) ");
            CrearElementoEncabezado(objDataSetCampos, @"\NumCtaCod\", "Datos de control para el banco (bloque 3) ");
            CrearElementoEncabezado(objDataSetCampos, @"\CodIdentifCod\", "Datos de control para el banco (bloque 4) ");

            #endregion

            #region "Vencimientos"

            //variable que contiene el nombre del nodo
            string gstrNombreNodoVencimientos = "Vencimientos del pagaré (Facturas) ";
            // The invoices settled by the pagaré use two fixed slots, each with date, number and
            // amount, and with the slot number built into the marker (\D.FechaFactura1\,
            // \D.FechaFactura2\). Adding a slot means adding three more calls. The group name in
            // the local ends in a space, which is passed as part of the name.
            CrearNuevoElemento(objDataSetCampos, @"\D.FechaFactura1\", "Fecha de factura 1", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\D.NumeroFactura1\", "Número de factura 1", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\D.Importe1\", "Importe de factura 1", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\D.FechaFactura2\", "Fecha de factura 2", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\D.NumeroFactura2\", "Número de factura 2", gstrNombreNodoVencimientos);
            CrearNuevoElemento(objDataSetCampos, @"\D.Importe2\", "Importe de factura 2", gstrNombreNodoVencimientos);

            #endregion
        }
        #endregion "Métodos de la clase"
    }
}
