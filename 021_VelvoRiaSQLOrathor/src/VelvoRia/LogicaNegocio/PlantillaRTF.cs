/*
 * Fills the data source of one shared RTF document generator with named variables and tables, then
 * has it render a template. The document kinds include sales invoices, withholding vouchers,
 * reservations, price requests, supply contracts, orders, promissory notes, subcontracts, worker
 * records and product quotations. Each kind has two overloads. The parameterless one builds and
 * opens an empty base template through CrearPlantillaBase. The one with parameters sets the
 * generator's flags, reads values (mostly through the connection the generator supplies), adds
 * them to OrigenDatos and ends with GenerarDocumento. A static part, VerCamposDeLaPlantilla,
 * builds a DataSet listing the placeholder names each template kind can use, through
 * CrearNuevoElemento and InsertarElemento.
 */
using System;

using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion;


namespace VelvoRia.LogicaNegocio
{
    /// <summary>
    /// Generación de documentos a partir de plantillas RTF
    /// </summary>
    public class PlantillaRTF
    {
        /// <summary>
        /// The one generator that every instance method works on. It is assigned only in the
        /// constructor, which rejects null, so no other method tests it. Each document method sets
        /// ModoPresentacion and the printing and opening flags on it before generating. No method
        /// in this class clears OrigenDatos, so whether entries from an earlier call are still
        /// there is decided by the generator itself.
        /// </summary>
        private BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGenerador;

        /// <summary>
        /// Constructor de la clase. Requiere el generador de documentos para poder generar documentos con plantillas RTF
        /// </summary>
        /// <param name="objGeneradorParam">Instancia del generador previamente creada</param>
        public PlantillaRTF(BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGeneradorParam)
        {
            // A null generator is rejected with a plain Exception, not ArgumentNullException, and
            // the message names the expected type. A caller that catches by exception type must
            // therefore catch Exception itself. Because of this guard, the field can be used
            // without null checks everywhere else in the class.
            if (objGeneradorParam == null)
            {
                throw new Exception ("Se necesita una instancia válida de BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos");
            }//if (objGeneradorParam == null)
            // From here on, every method of this instance reads and changes this same generator.
            // Settings the caller made before passing it in stay in effect until a method here
            // sets them again.
            objGenerador = objGeneradorParam;
        }// public PlantillaRTF ()

        /// <summary>
        /// Shared body of every parameterless overload. It fixes the three flags (no automatic
        /// printing, RTF mode, open after generating), asks the generator for its initial view
        /// without adding any variable or table, and then opens the result. The order matters:
        /// IniciarFichero takes the path of the generated RTF from the generator, so it must run
        /// after GenerarDocumentoVistaInicial.
        /// </summary>
        private void CrearPlantillaBase()
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = false;
            // RTF is the presentation mode set here and in every document method of the class, so
            // all output of this class goes through the generator's RTF path.
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;


            //Generamos la plantilla "virgen"
            objGenerador.GenerarDocumentoVistaInicial();

            //Ejecutamos el fichero
            IniciarFichero();
        }// private void CrearPlantillaBase()

        /// <summary>
        /// Passes the full path returned by RutaCompletaYNombreArchivoRTFGenerado to Process.Start.
        /// CrearPlantillaBase calls it right after generating, so the path then names the file just
        /// produced. Because it is public, it can also be called by itself after a generation step.
        /// </summary>
        public void IniciarFichero()
        {
            System.Diagnostics.Process.Start(objGenerador.RutaCompletaYNombreArchivoRTFGenerado());
        }// public void IniciarFichero()

        /// <summary>
        /// Generar una plantilla en blanco para poder modificar a piacere
        /// </summary>
        public void ComprobanteRetencionIva()
        {
            // Builds only the empty base template through CrearPlantillaBase; nothing is added to
            // OrigenDatos first.
            CrearPlantillaBase();
        }// public void ComprobanteRetencionIva()

        /// <summary>
        /// Ejecutar la plantilla que imprime los datos del Comprobante de retencion.
        /// </summary>
        /// <param name="sEmpresa">Codigo de la empresa</param>
        /// <param name="iCodigoProveedor">Codigo del proveedor</param>
        /// <param name="sNumero">Numero de Factura</param>
        /// <param name="objDateTimeFecha">Fecha de la factura</param>
        /// <param name="sOrden">Numero de orden del documento de retencion</param>
        /// <param name="bImprimirAutomaticamente">Si se quiere o no imprimir el documento cuando se abra</param>
        public void ComprobanteRetencionIva(string sEmpresa, long iCodigoProveedor, string sNumero, DateTime objDateTimeFecha, string sOrden, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = false;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            // Every lookup in this method goes through the connection the generator hands out. The
            // Empresa lookups below take only this connection and no company code, so the company
            // they describe is settled inside those methods. sEmpresa is passed only to
            // DatosRetenciones.
            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas
            objGenerador.OrigenDatos.AgregarVariable("NomEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objBBDD));
            // Each variable name must match a placeholder written as \Name\ in the template and in
            // VerCamposDeLaPlantillaRetencionDeIva; for example, NomEmp pairs with \NomEmp\.
            // Renaming only one side breaks the match.
            objGenerador.OrigenDatos.AgregarVariable("DirEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CIFEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.CIF(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TelEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(objBBDD));
            // The company postal code goes through Convert.ToString, so this variable holds text
            // like its neighbours. The other company values are passed exactly as the lookups
            // return them.
            objGenerador.OrigenDatos.AgregarVariable("CPEmp", Convert.ToString(VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPostal(objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PobEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Poblacion(objBBDD));

            // Province and country use Empresa.ProvinciaDesc and Empresa.PaisDescripcion, the same
            // lookups the albaranes and contract documents use for the company.
            objGenerador.OrigenDatos.AgregarVariable("ProviEmp", VelvoRia.SQLOrathor.Tablas.Empresa.ProvinciaDesc(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PaisEmp", VelvoRia.SQLOrathor.Tablas.Empresa.PaisDescripcion(objBBDD));

            // Supplier values are all keyed on iCodigoProveedor through RePro. The supplier code
            // itself is not added as a variable in this document.
            objGenerador.OrigenDatos.AgregarVariable("NomProv", VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CIFProv", VelvoRia.SQLOrathor.Tablas.RePro.DNI(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DirProv", VelvoRia.SQLOrathor.Tablas.RePro.Direccion(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TelProv", VelvoRia.SQLOrathor.Tablas.RePro.Telefono(iCodigoProveedor, objBBDD));
            // As for the company, the supplier postal code is converted with Convert.ToString
            // before it is added.
            objGenerador.OrigenDatos.AgregarVariable("CPProv", Convert.ToString(VelvoRia.SQLOrathor.Tablas.RePro.CodigoPostal(iCodigoProveedor, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PobProv", VelvoRia.SQLOrathor.Tablas.RePro.Ciudad(iCodigoProveedor, objBBDD));

            objGenerador.OrigenDatos.AgregarVariable("ProviProv", VelvoRia.SQLOrathor.Tablas.RePro.Provincia(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PaisProv", VelvoRia.SQLOrathor.Tablas.RePro.Pais(iCodigoProveedor, objBBDD));

            // The invoice number and date come straight from the caller, not from the database.
            objGenerador.OrigenDatos.AgregarVariable("NumFac", sNumero);
            // ToShortDateString uses the current culture's short date pattern, so the same date
            // prints differently under different regional settings.
            objGenerador.OrigenDatos.AgregarVariable("FecFac", objDateTimeFecha.ToShortDateString());

            DataTable objFactura = new DataTable();
            // The header rows for alias F are selected by BrariTor.DatosUserGeneral.Empresa, the
            // order number and the invoice date. sOrden is converted with Convert.ToInt64, so an
            // order text that is not numeric throws FormatException before any document is made. A
            // null string converts to 0.
            objFactura = VelvoRia.SQLOrathor.Tablas.RetSop.Select(BrariTor.DatosUserGeneral.Empresa, Convert.ToInt64 (sOrden), objDateTimeFecha, objBBDD);
            // The one-letter alias given to AgregararTabla is the prefix of the table
            // placeholders. This table therefore feeds the \F.…\ entries in
            // VerCamposDeLaPlantillaRetencionDeIva, and changing the alias means changing every
            // such placeholder.
            objGenerador.OrigenDatos.AgregararTabla(objFactura, "F");

            // Retention amounts come from DatosRetenciones, which receives sEmpresa and sOrden as
            // text together with the date. The same rows are exposed to the template under alias
            // I, matching the \I.…\ entries.
            DataTable objRetenciones = VelvoRia.SQLOrathor.Tablas.RetSop.DatosRetenciones(sEmpresa, sOrden, objDateTimeFecha, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objRetenciones, "I");

            // Both totals are doubles despite their i prefix. They start at 0, so the two
            // variables below still exist, with value 0, when no retention row is found.
            double iMontoRetsIVA = 0;
            double iMontoTotalRetenciones = 0; 

            // Only the first retention row feeds the totals. Any further rows stay available to
            // the template through table I.
            if (objRetenciones.Rows.Count > 0)
            {
                iMontoRetsIVA = Convert.ToDouble(objRetenciones.Rows[0]["MontoRetIVABienes"].ToString()) + Convert.ToDouble(objRetenciones.Rows[0]["MontoRetIVAServicios"].ToString());
                // The grand total adds the IRPF retention to the VAT retentions. With the 20 above
                // and an IRPF amount of 10, MontoTotalRetenciones is 30.
                iMontoTotalRetenciones = iMontoRetsIVA + Convert.ToDouble(objRetenciones.Rows[0]["MontoRetIRPF"].ToString());
            }//if (objRetenciones.Rows.Count>0)
            // These two values are added as doubles rather than strings, unlike most variables
            // here. They pair with \MontoRetsIVA\ and \MontoTotalRetenciones\ in the field list.
            objGenerador.OrigenDatos.AgregarVariable("MontoRetsIVA", iMontoRetsIVA);
            objGenerador.OrigenDatos.AgregarVariable("MontoTotalRetenciones", iMontoTotalRetenciones);

            try
            {
                // Generation runs last, once every variable and both tables are in OrigenDatos. An
                // exception raised by it reaches the caller.
                objGenerador.GenerarDocumento();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }// public void ComprobanteRetencionIva(string sEmpresa, long iCodigoProveedor, string sNumero, DateTime objDateTimeFecha, string sOrden, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre las facturas de venta (con el formato de facturas)
        /// </summary>
        public void FacturasDeVentaFacturas()
        {
            // Follows the same path as every other parameterless overload: fixed flags,
            // GenerarDocumentoVistaInicial, then opening the file. No invoice is read.
            CrearPlantillaBase();
        }// public void FacturasDeVentaFacturas()

        /// <summary>
        /// Mostrar una escena con la salida.
        /// </summary>
        /// <param name="sCodEmpresa">Código de la empresa</param>
        /// <param name="iNumeroFac">Número de factura</param>
        /// <param name="sSerie">Serie de la factura</param>
        /// <param name="bImprimirAutomaticamente">Para ver si se quiere o no imprimir directamente</param>
        public void FacturasDeVentaFacturas(string sCodEmpresa, long iNumeroFac, string sSerie, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            // The generated file is always opened afterwards; only automatic printing follows the
            // caller's bImprimirAutomaticamente.
            objGenerador.AbrirDocumentoGenerado = true;

            // Every lookup in this method receives sCodEmpresa explicitly, so all company data
            // follows the company code the caller gives.
            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas
            objGenerador.OrigenDatos.AgregarVariable("CodigoEmpresa", sCodEmpresa);
            objGenerador.OrigenDatos.AgregarVariable("Serie", sSerie);
            // Numero is added as the long itself, whereas the albaranes variant converts it to
            // text first.
            objGenerador.OrigenDatos.AgregarVariable("Numero", iNumeroFac);

            // The company postal code is read once and used twice. It is the CPEmpresa value, and
            // it is also the key for the country lookup in CPostale, instead of asking Empresa for
            // its country.
            long iCPEmpresa = VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPostal(sCodEmpresa, objBBDD);

            objGenerador.OrigenDatos.AgregarVariable("CIFEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.CIF(sCodEmpresa, objBBDD));
            // Trim is called directly on these results, so Descripcion, Direccion, Poblacion and
            // ProvinciaDesc must return a non-null string here. CIF, Telefono and Fax are passed
            // without trimming.
            objGenerador.OrigenDatos.AgregarVariable("NomEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(sCodEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("DirEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(sCodEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("CPEmpresa", iCPEmpresa);
            objGenerador.OrigenDatos.AgregarVariable("TelEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(sCodEmpresa, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FaxEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Fax(sCodEmpresa, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PobEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Poblacion(sCodEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("ProvEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.ProvinciaDesc(sCodEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("PaisEmpresa", VelvoRia.SQLOrathor.Tablas.CPostale.Pais(iCPEmpresa, objBBDD));

            // DatosFactura returns the invoice header. Only its first row is read below, and the
            // column names used (DelCFim, CliFIm, PRetFIm, CFPFIm and the rest) form the contract
            // with that query.
            DataTable objDatosFactura = VelvoRia.SQLOrathor.Tablas.ImFra.DatosFactura(sCodEmpresa, sSerie, iNumeroFac, objBBDD);

            long iCodDelegacion;
            long iCodCliente;
            long iClientesCPostale;
            string sFormaPago;
            // Only the retention percentage needs a starting value, because it is the only one
            // used after the if/else. It stays 0 when there is no header row or PRetFIm is DBNull,
            // and then both retention amounts below come out as 0.
            decimal dPorcRetencionFac = 0;

            // When DatosFactura finds the invoice, its first row fills the header variables.
            // Otherwise the else branch adds header variables holding empty or "0" text, so the
            // template still receives values for them.
            if (objDatosFactura.Rows.Count>0)
            {

                // Convert.ToInt64 accepts any numeric column type, but a DBNull in DelCFim throws
                // InvalidCastException. A found header must therefore carry a delegation code.
                iCodDelegacion = Convert.ToInt64(objDatosFactura.Rows[0]["DelCFim"]);
                objGenerador.OrigenDatos.AgregarVariable("CodDelegacion", iCodDelegacion);
                // The delegation name is looked up with both the company code and the delegation
                // code, and Trim requires GDelegac.Nombre to return a string.
                objGenerador.OrigenDatos.AgregarVariable("NomDelegacion", VelvoRia.SQLOrathor.Tablas.GDelegac.Nombre(sCodEmpresa, iCodDelegacion, objBBDD).Trim());
                // Convert.ToString turns a DBNull cell into an empty string, so Trim on these
                // header texts works on an empty value instead of failing.
                objGenerador.OrigenDatos.AgregarVariable("DireccionEntrega", Convert.ToString(objDatosFactura.Rows[0]["CliDEFIm"]).Trim());
                objGenerador.OrigenDatos.AgregarVariable("Fecha", Convert.ToString(objDatosFactura.Rows[0]["FecFIm"]));

                // The client code drives every TeCli lookup below. As with DelCFim, it must not be
                // DBNull or Convert.ToInt64 throws.
                iCodCliente = Convert.ToInt64(objDatosFactura.Rows[0]["CliFIm"]);
                objGenerador.OrigenDatos.AgregarVariable("CodCliente", iCodCliente);
                objGenerador.OrigenDatos.AgregarVariable("DNICIFCliente", VelvoRia.SQLOrathor.Tablas.TeCli.DNI(iCodCliente, objBBDD));
                objGenerador.OrigenDatos.AgregarVariable("NomCliente", VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(iCodCliente, objBBDD).Trim());
                objGenerador.OrigenDatos.AgregarVariable("DirCliente", VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(iCodCliente, objBBDD).Trim());

                // The client's postal code is read from TeCli and then used as the key for
                // population, province and country in CPostale. Those three follow the postal code
                // table, not the client record.
                iClientesCPostale = VelvoRia.SQLOrathor.Tablas.TeCli.CodigoPostal(iCodCliente, objBBDD);
                objGenerador.OrigenDatos.AgregarVariable("CPCliente", Convert.ToString(iClientesCPostale));
                objGenerador.OrigenDatos.AgregarVariable("PobCliente", VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(iClientesCPostale, objBBDD).Trim());
                objGenerador.OrigenDatos.AgregarVariable("ProvCliente", VelvoRia.SQLOrathor.Tablas.CPostale.ProvinciaDesc(iClientesCPostale, objBBDD).Trim());
                objGenerador.OrigenDatos.AgregarVariable("PaisCliente", VelvoRia.SQLOrathor.Tablas.CPostale.Pais(iClientesCPostale, objBBDD).Trim());

                // Header codes such as TipFIm, ReteCod, ReteProv, RetePor and TipIVAFIm are passed
                // as text exactly as stored, with no lookup of descriptions.
                objGenerador.OrigenDatos.AgregarVariable("TipoFactura", Convert.ToString(objDatosFactura.Rows[0]["TipFIm"]));
                // RetencionFacPorc shows the stored text, while the next line keeps a numeric copy
                // for the amount calculation, with DBNull treated as 0.
                objGenerador.OrigenDatos.AgregarVariable("RetencionFacPorc", Convert.ToString(objDatosFactura.Rows[0]["PRetFIm"]));
                dPorcRetencionFac = objDatosFactura.Rows[0]["PRetFIm"] == DBNull.Value ? 0 : Convert.ToDecimal(objDatosFactura.Rows[0]["PRetFIm"]);
                objGenerador.OrigenDatos.AgregarVariable("RetencionBI", Convert.ToString(objDatosFactura.Rows[0]["RetSFIm"]));
                // Of the retention fields, only FPRetencion is trimmed.
                objGenerador.OrigenDatos.AgregarVariable("FPRetencion", Convert.ToString(objDatosFactura.Rows[0]["FPRetFIm"]).Trim());
                objGenerador.OrigenDatos.AgregarVariable("CodigoRet", Convert.ToString(objDatosFactura.Rows[0]["ReteCod"]));
                objGenerador.OrigenDatos.AgregarVariable("ProvinciaRet", Convert.ToString(objDatosFactura.Rows[0]["ReteProv"]));
                objGenerador.OrigenDatos.AgregarVariable("Retencion", Convert.ToString(objDatosFactura.Rows[0]["RetePor"]));
                objGenerador.OrigenDatos.AgregarVariable("TipoIVA", Convert.ToString(objDatosFactura.Rows[0]["TipIVAFIm"]));

                // The payment code is kept so it can be shown as FormaPago and also used as the
                // key for its description in FPago.
                sFormaPago = Convert.ToString(objDatosFactura.Rows[0]["CFPFIm"]);
                objGenerador.OrigenDatos.AgregarVariable("FormaPago", sFormaPago);
                objGenerador.OrigenDatos.AgregarVariable("DescFormaPago", VelvoRia.SQLOrathor.Tablas.FPago.Descripcion(sFormaPago, objBBDD));

                // Descuento is only shown as text here. Unlike the albaranes document, no total in
                // this method is reduced by it.
                objGenerador.OrigenDatos.AgregarVariable("Descuento", Convert.ToString(objDatosFactura.Rows[0]["DtoFIm"]));
                objGenerador.OrigenDatos.AgregarVariable("DireccionEntregaDesc", Convert.ToString(objDatosFactura.Rows[0]["CliDeDFIm"]).Trim());

                // The reservation number is passed through as text and feeds \NroReservaFac\.
                objGenerador.OrigenDatos.AgregarVariable("NroReservaFac", Convert.ToString(objDatosFactura.Rows[0]["ResFIm"]));


            }//if(objDatosFactura.Rows.Count>0)
            else
            {
                //Declaraciones preliminares para evitar errores de variables por referencia
                objGenerador.OrigenDatos.AgregarVariable("CodDelegacion", "0");
                // These defaults are strings even where the found branch adds numbers:
                // CodDelegacion and CodCliente are longs there. In this case the template receives
                // "0" as text.
                objGenerador.OrigenDatos.AgregarVariable("NomDelegacion", "");
                objGenerador.OrigenDatos.AgregarVariable("DireccionEntrega", "");
                objGenerador.OrigenDatos.AgregarVariable("Fecha", "");

                objGenerador.OrigenDatos.AgregarVariable("CodCliente", "0");
                objGenerador.OrigenDatos.AgregarVariable("NomCliente", "");
                objGenerador.OrigenDatos.AgregarVariable("DirCliente", "");
                objGenerador.OrigenDatos.AgregarVariable("CPCliente", "0");
                objGenerador.OrigenDatos.AgregarVariable("PobCliente", "");
                objGenerador.OrigenDatos.AgregarVariable("ProvCliente", "");
                objGenerador.OrigenDatos.AgregarVariable("PaisCliente", "");

                objGenerador.OrigenDatos.AgregarVariable("TipoFactura", "");
                // Numeric-looking fields default to "0" and text fields to an empty string, and
                // the retention percentage used in the calculation stays at its starting value of
                // 0.
                objGenerador.OrigenDatos.AgregarVariable("RetencionFacPorc", "0");
                objGenerador.OrigenDatos.AgregarVariable("RetencionBI", "");
                objGenerador.OrigenDatos.AgregarVariable("FPRetencion", "");
                objGenerador.OrigenDatos.AgregarVariable("CodigoRet", "");
                objGenerador.OrigenDatos.AgregarVariable("ProvinciaRet", "0");
                objGenerador.OrigenDatos.AgregarVariable("Retencion", "0");
                objGenerador.OrigenDatos.AgregarVariable("TipoIVA", "");
                objGenerador.OrigenDatos.AgregarVariable("FormaPago", "");
                objGenerador.OrigenDatos.AgregarVariable("DescFormaPago", "");
                objGenerador.OrigenDatos.AgregarVariable("Descuento", "0");
                objGenerador.OrigenDatos.AgregarVariable("DireccionEntregaDesc", "");
                objGenerador.OrigenDatos.AgregarVariable("NroReservaFac", "0");


            }//if(objDatosFactura.Rows.Count>0)else

            // The taxable base comes from ImFra1.BaseImponible, keyed by company, series and
            // number. It is read even when no header row was found.
            decimal dBaseImponible = VelvoRia.SQLOrathor.Tablas.ImFra1.BaseImponible (sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            objGenerador.OrigenDatos.AgregarVariable("BaseImponible", Convert.ToString (dBaseImponible));

            // Retention amount = base / 100 × percentage, in decimal arithmetic. Example: base
            // 1000 with PRetFIm 15 gives 1000 / 100 = 10, then 10 × 15 = 150. With base 333.33 and
            // 7 the result is 3.3333 × 7 = 23.3331; nothing is rounded before the value is turned
            // into text.
            decimal dRetBIimporte = dBaseImponible / 100 * dPorcRetencionFac;

            // The amount is added both as is and negated, so the example above gives RetBIimporte
            // "150" and RetFactura "-150". Both go through Convert.ToString under the current
            // culture.
            objGenerador.OrigenDatos.AgregarVariable("RetBIimporte", Convert.ToString (dRetBIimporte));
            objGenerador.OrigenDatos.AgregarVariable("RetFactura", Convert.ToString(dRetBIimporte * -1));





            // The VAT total comes from ImFra11, using the same company, series and number keys as
            // the base.
            decimal dTotalIVAFacturas = VelvoRia.SQLOrathor.Tablas.ImFra11.TotalIva(sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            objGenerador.OrigenDatos.AgregarVariable("TotalIva", Convert.ToString(dTotalIVAFacturas));


            // The invoice total is base plus VAT only: base 1000 with VAT 210 gives 1210. The
            // retention is not subtracted here; the template receives it separately through
            // RetFactura.
            decimal dTotalFactura = dBaseImponible + dTotalIVAFacturas;
            objGenerador.OrigenDatos.AgregarVariable("TotalFactura", Convert.ToString(dTotalFactura));

            //Otras tablas que se necesitan
            DataTable objDataTableLineasFactura = VelvoRia.SQLOrathor.Tablas.ImFra1.dtLineasDeFactura (sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objDataTableLineasFactura, "L");

            DataTable objDataTableIVAFactura = VelvoRia.SQLOrathor.Tablas.ImFra11.dtIvaDeFactura (sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla (objDataTableIVAFactura, "I");


            DataTable objDataTableVencimientos = VelvoRia.SQLOrathor.Tablas.ImFra2.dtVencimientosDeFactura (sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objDataTableVencimientos, "V");

            // Generation comes only after every variable and all three tables have been added.
            objGenerador.GenerarDocumento();



        }// public void FacturasDeVentaFacturas(string sCodEmpresa, long iNumeroFac, string sSerie, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre las facturas de venta (con el formato de albaranes)
        /// </summary>
        public void FacturasDeVentaAlbaranes()
        {
            // Delegates entirely to CrearPlantillaBase; no invoice or client data is read.
            CrearPlantillaBase();
        }// public void FacturasDeVentaAlbaranes()

        /// <param name="sCodEmpresa">Código de la empresa</param>
        /// <param name="iNumeroFac">Número de factura</param>
        /// <param name="sSerie">Serie de la factura</param>
        /// <param name="bImprimirAutomaticamente">Para ver si se quiere o no imprimir directamente</param>
        public void FacturasDeVentaAlbaranes(string sCodEmpresa, long iNumeroFac, string sSerie, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            // As in the other document methods, the generated file is opened afterwards, while
            // printing follows the caller's flag.
            objGenerador.AbrirDocumentoGenerado = true;

            // Company data is looked up with the caller's sCodEmpresa. Every text result except
            // the postal code is trimmed.
            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas
            objGenerador.OrigenDatos.AgregarVariable("CodEmp", sCodEmpresa);
            objGenerador.OrigenDatos.AgregarVariable("Serie", sSerie);
            // Numero is converted to text here, whereas the facturas variant adds the long
            // directly.
            objGenerador.OrigenDatos.AgregarVariable("Numero", Convert.ToString(iNumeroFac));

            objGenerador.OrigenDatos.AgregarVariable("NomEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(sCodEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("DirEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(sCodEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("CPEmp", Convert.ToString(VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPostal(sCodEmpresa, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PobEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Poblacion(sCodEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("ProvEmp", VelvoRia.SQLOrathor.Tablas.Empresa.ProvinciaDesc(sCodEmpresa, objBBDD).Trim());
            // The country comes from Empresa.PaisDescripcion, not from the postal code table as in
            // FacturasDeVentaFacturas.
            objGenerador.OrigenDatos.AgregarVariable("PaisEmp", VelvoRia.SQLOrathor.Tablas.Empresa.PaisDescripcion(sCodEmpresa, objBBDD).Trim());

            // Datos del encabezado de la factura
            string sFecha = String.Empty;
            // The header values start empty or at zero. When DatosAlbaran returns no row, the
            // lookups below still run with client 0 and an empty delivery-address key, and the
            // discount used in the totals is 0.
            string sRefer = String.Empty;
            long lCliente = 0;
            decimal dPorDto1Fin = 0;
            string sDesDto = String.Empty;
            string sForPago = String.Empty;
            string sMoneda = String.Empty;
            string sDirEnt = String.Empty;

            // Header data for this document kind comes from GFACVen1.DatosAlbaran. The G-prefixed
            // column names read below are the contract with that query.
            DataTable objDatosAlbaran = VelvoRia.SQLOrathor.Tablas.GFACVen1.DatosAlbaran(sCodEmpresa, sSerie, iNumeroFac, objBBDD);

            // Only the first row is read; any extra rows are ignored.
            if (objDatosAlbaran.Rows.Count > 0)
            {
                sFecha = Convert.ToString(objDatosAlbaran.Rows[0]["GFecFIm"]);
                sRefer = Convert.ToString(objDatosAlbaran.Rows[0]["GRefFIm"]);
                // A DBNull client or discount makes Convert.ToInt64 or Convert.ToDecimal throw
                // InvalidCastException, so a found header must carry both.
                lCliente = Convert.ToInt64(objDatosAlbaran.Rows[0]["GCliFIm"]);
                dPorDto1Fin = Convert.ToDecimal(objDatosAlbaran.Rows[0]["GDtoFIm"]);
                // The discount text is the decimal's own ToString under the current culture. For
                // example, 5.50 shows as "5.50" or "5,50" depending on regional settings.
                sDesDto = Convert.ToString(dPorDto1Fin);
                sForPago = Convert.ToString(objDatosAlbaran.Rows[0]["GCFPFIm"]);
                sMoneda = Convert.ToString(objDatosAlbaran.Rows[0]["GMonFIm"]);
                // The delivery address code is kept only to look up the delivery address in
                // TeCliDir below.
                sDirEnt = Convert.ToString(objDatosAlbaran.Rows[0]["GDIRCFIM"]);
            }//if(objDatosAlbaran.Rows.Count>0)
            // The client lookups run unconditionally, including with client 0 when no header row
            // was found. Name and address are trimmed, but the DNI is not.
            objGenerador.OrigenDatos.AgregarVariable("CodCli", Convert.ToString(lCliente));
            objGenerador.OrigenDatos.AgregarVariable("NomCli", VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(lCliente, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("DirCli", VelvoRia.SQLOrathor.Tablas.TeCli.Direccion(lCliente, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("DNICIF", VelvoRia.SQLOrathor.Tablas.TeCli.DNI(lCliente, objBBDD));

            // As in the facturas variant, population, province and country follow the client's
            // postal code through CPostale.
            long iClientesCPostale = VelvoRia.SQLOrathor.Tablas.TeCli.CodigoPostal(lCliente, objBBDD);
            objGenerador.OrigenDatos.AgregarVariable("CPCli", Convert.ToString(iClientesCPostale));
            objGenerador.OrigenDatos.AgregarVariable("PobCli", VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(iClientesCPostale, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("ProvCli", VelvoRia.SQLOrathor.Tablas.CPostale.ProvinciaDesc(iClientesCPostale, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("PaisCli", VelvoRia.SQLOrathor.Tablas.CPostale.Pais(iClientesCPostale, objBBDD).Trim());

            objGenerador.OrigenDatos.AgregarVariable("Fecha", sFecha);
            objGenerador.OrigenDatos.AgregarVariable("Refer", sRefer);
            // DtoFinan is the discount percentage as text. It is the same value that scales the
            // footer totals below.
            objGenerador.OrigenDatos.AgregarVariable("DtoFinan", sDesDto);

            // Datos adicionales si los hay
            long iCodPostalAdic = VelvoRia.SQLOrathor.Tablas.TeCliDir.CodigoPostal((Convert.ToInt64(lCliente)), sDirEnt, objBBDD);

            // The delivery address is looked up by client and by the address code from the header.
            // Its postal code, iCodPostalAdic, fetched just above, keys the CPostale lookups for
            // the delivery place.
            objGenerador.OrigenDatos.AgregarVariable("DirEnt", VelvoRia.SQLOrathor.Tablas.TeCliDir.Direccion(lCliente, sDirEnt, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CompDir", VelvoRia.SQLOrathor.Tablas.TeCliDir.DireccionComplemento(lCliente, sDirEnt, objBBDD));
            // CPEnt receives the result of CPostale.CodigoPostal as it is returned. ProvEnt
            // converts Provincia to text, and none of the delivery values is trimmed.
            objGenerador.OrigenDatos.AgregarVariable("CPEnt", VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(iCodPostalAdic, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PobEnt", VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(iCodPostalAdic, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("ProvEnt", Convert.ToString(VelvoRia.SQLOrathor.Tablas.CPostale.Provincia(iCodPostalAdic, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PaisEnt", VelvoRia.SQLOrathor.Tablas.CPostale.Pais(iCodPostalAdic, objBBDD));

            objGenerador.OrigenDatos.AgregarVariable("CodForPago", sForPago);
            // The payment code is shown as CodForPago and is also the FPago key for DesForPago.
            // The currency code is shown without any lookup.
            objGenerador.OrigenDatos.AgregarVariable("DesForPago", VelvoRia.SQLOrathor.Tablas.FPago.Descripcion(sForPago, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CodMoneda", sMoneda);

            // Datos del pie de la factura

            decimal iTotalImporte = VelvoRia.SQLOrathor.Tablas.GFACVen1.TotalImporte(sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            // The footer is derived from the line total and the header discount: discount = total
            // × (percentage / 100), base = total − discount, final = base + VAT. Example: total
            // 200 with GDtoFIm 5 gives 200 × 0.05 = 10, so the base is 190; with VAT 39.90 the
            // total is 229.90.
            decimal iTotalDesc = iTotalImporte * (dPorDto1Fin / 100);
            decimal iBaseImp = iTotalImporte - iTotalDesc;
            // VAT comes from GFAVe11.IVAFactura. It is taken as returned and not recomputed from
            // the discounted base.
            decimal iTotalIVA = VelvoRia.SQLOrathor.Tablas.GFAVe11.IVAFactura(sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            decimal iTotalFact = iBaseImp + iTotalIVA;

            objGenerador.OrigenDatos.AgregarVariable("TotalImporte", Convert.ToString(iTotalImporte));
            // The variable name contains a percent sign, and the placeholder \Total%Desc\ in the
            // field list uses the same spelling.
            objGenerador.OrigenDatos.AgregarVariable("Total%Desc", Convert.ToString(iTotalDesc));
            objGenerador.OrigenDatos.AgregarVariable("BaseImp", Convert.ToString(iBaseImp));
            objGenerador.OrigenDatos.AgregarVariable("IVA", Convert.ToString(iTotalIVA));
            objGenerador.OrigenDatos.AgregarVariable("TotalFact", Convert.ToString(iTotalFact));

            //Otras tablas que se necesitan
            DataTable objDataTableLineasFactura = FacturacionAlbaranes.LineasDeFacturaAlbaran(sSerie, iNumeroFac, sCodEmpresa, objBBDD);
            // FacturacionAlbaranes comes from the ServiciosDeConsulta.Facturacion namespace
            // imported at the top. It takes series, number and then company, an argument order
            // that differs from the table lookups around it. Its columns feed the \L.…\
            // placeholders.
            objGenerador.OrigenDatos.AgregararTabla(objDataTableLineasFactura, "L");

            DataTable objDataTableIVAFactura = VelvoRia.SQLOrathor.Tablas.GFAVe11.ResumenPorCodigoIVA (sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objDataTableIVAFactura,"I");

            DataTable objDataTableVencimientos = VelvoRia.SQLOrathor.Tablas.GFAVe1.Vencimientos (sCodEmpresa, sSerie, iNumeroFac, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objDataTableVencimientos,"V");

            objGenerador.GenerarDocumento();
        }//public void FacturasDeVentaAlbaranes(string sCodEmpresa, long iNumeroFac, string sSerie, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre reservas con el formato del Documento de reserva
        /// </summary>
        public void DocumentoDeReserva()
        {
            // No reservation data is needed here; the base template is generated and opened as it
            // is.
            CrearPlantillaBase();
        }// public void DocumentoDeReserva()

        /// <param name="sEmpresa">Código de la empresa</param>
        /// <param name="sCodigoPromocion">Código de la promoción</param>
        /// <param name="iCodigoReserva">Código de la reserva</param>
        /// <param name="iNumRenovacion">Número de renovación</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        public void DocumentoDeReserva(String sEmpresa, string sCodigoPromocion, long iCodigoReserva, long iNumRenovacion, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            // The connection serves the Empresa lookups, which take no company code. Reservation
            // data uses sEmpresa, and the promotion uses sCodigoPromocion.
            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas Empresa y Promoción
            objGenerador.OrigenDatos.AgregarVariable("NombreEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objBBDD));
            // DireccionEmpresa is filled from Empresa.DireccionComplemento, not from
            // Empresa.Direccion.
            objGenerador.OrigenDatos.AgregarVariable("DireccionEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CIFEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.CIF(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TelefonoEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PoblacionEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Poblacion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PaisEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.PaisDescripcion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FaxEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Fax(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("EMailEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Email(objBBDD));

            // The promotion's postal code is fetched once. It is then the key for postal code,
            // population, province and country in CPostale.
            long iCPPromocion = VelvoRia.SQLOrathor.Tablas.Promocio.CodigoPostal(sCodigoPromocion, objBBDD);
            objGenerador.OrigenDatos.AgregarVariable("CodigoPromocion", sCodigoPromocion);
            objGenerador.OrigenDatos.AgregarVariable("NombreProm", VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(sCodigoPromocion, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionProm", VelvoRia.SQLOrathor.Tablas.Promocio.Direccion(sCodigoPromocion, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CPProm", VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(iCPPromocion, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PoblacionProm", VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(iCPPromocion, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaProm", VelvoRia.SQLOrathor.Tablas.CPostale.ProvinciaDesc(iCPPromocion, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PaisProm", VelvoRia.SQLOrathor.Tablas.CPostale.Pais(iCPPromocion, objBBDD));
            // The custom pattern dd/MM/yyyy HH:mm:ss still depends on the culture: in .NET, the /
            // and : in a custom format stand for the current culture's date and time separators.
            objGenerador.OrigenDatos.AgregarVariable("FechaEntregaProm", VelvoRia.SQLOrathor.Tablas.Promocio.FechaEntrega(sCodigoPromocion, objBBDD).ToString("dd/MM/yyyy HH:mm:ss"));

            //Insertamos los datos en la tabla principal de Reservas de Venta
            long iCPReserva = VelvoRia.SQLOrathor.Tablas.Reservas.CodigoPostal(sEmpresa, iCodigoReserva, objBBDD);
            // The reservation code and renewal number are converted to text. The renewal number is
            // only displayed; no lookup uses it.
            objGenerador.OrigenDatos.AgregarVariable("CodigoReserva", Convert.ToString(iCodigoReserva));
            objGenerador.OrigenDatos.AgregarVariable("CodigoRenovacion", Convert.ToString(iNumRenovacion));

            // The reservation dates use the same pattern as the promotion delivery date, so they
            // include a time part too.
            objGenerador.OrigenDatos.AgregarVariable("FechaReserva", VelvoRia.SQLOrathor.Tablas.Reservas.FechaReserva(sEmpresa, iCodigoReserva, objBBDD).ToString("dd/MM/yyyy HH:mm:ss"));
            objGenerador.OrigenDatos.AgregarVariable("FechaFinValidez", VelvoRia.SQLOrathor.Tablas.Reservas.FechaFinValidez(sEmpresa, iCodigoReserva, objBBDD).ToString("dd/MM/yyyy HH:mm:ss"));
            objGenerador.OrigenDatos.AgregarVariable("DireccionEnvio", VelvoRia.SQLOrathor.Tablas.Reservas.DireccionEnvio(sEmpresa, iCodigoReserva, objBBDD));
            // The reservation's own postal code, read just before, keys the CPostale lookups for
            // the shipping place.
            objGenerador.OrigenDatos.AgregarVariable("CPREs", VelvoRia.SQLOrathor.Tablas.CPostale.CodigoPostal(iCPReserva, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PoblacionRes", VelvoRia.SQLOrathor.Tablas.CPostale.Poblacion(iCPReserva, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaRes", VelvoRia.SQLOrathor.Tablas.CPostale.ProvinciaDesc(iCPReserva, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PaisRes", VelvoRia.SQLOrathor.Tablas.CPostale.Pais(iCPReserva, objBBDD));
            // Observations are read from ReObs with the same company and reservation keys.
            objGenerador.OrigenDatos.AgregarVariable("ObservacionRes", VelvoRia.SQLOrathor.Tablas.ReObs.Observaciones(sEmpresa, iCodigoReserva, objBBDD));

            //Insertamos los datos en las Tablas relacionadas
            DataTable objTablaTitulares = VelvoRia.SQLOrathor.Tablas.Titulare.dtGetDatosTitulare(sEmpresa, iCodigoReserva, objBBDD);
            // Holders and deposits become tables T and S, matching the \T.…\ and \S.…\ entries of
            // VerCamposDeLaPlantillaDocumentoDeReserva.
            objGenerador.OrigenDatos.AgregararTabla(objTablaTitulares, "T");
			
			DataTable objTablaSenales = VelvoRia.SQLOrathor.Tablas.Sennales.dtGetDatoSennales(sEmpresa,iCodigoReserva, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objTablaSenales, "S");

            objGenerador.GenerarDocumento();
        }// public void DocumentoDeReserva(String sEmpresa, string sCodigoPromocion, long iCodigoReserva, long iNumRenovacion, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre peticiones de precio de artículos con el formato de petición de precio de artículo
        /// </summary>
        public void PeticionPrecioArticulos()
        {
            // Calls CrearPlantillaBase only, which also forces automatic printing off whatever the
            // generator held before.
            CrearPlantillaBase();
        }// public void PeticionPrecioArticulos()

        /// <param name="sCodigoObra">Código de la obra a la que pertenece la petición de precios</param>
        /// <param name="iCodigoProveedor">Código del proveedor al que se le hace la petición de precios</param>
        /// <param name="objDateTimePeticion">Fecha de la petición de precios</param>
        /// <param name="objDataTableArticulos">Tabla que contiene los artículos (codigo, descripción y unidades)</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        public void PeticionPrecioArticulos(string sCodigoObra, long iCodigoProveedor, DateTime objDateTimePeticion, DataTable objDataTableArticulos, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            // Company lookups take only the connection; the obra and the supplier come from the
            // codes the caller passes.
            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas Empresa, Obra y Proveedor
            objGenerador.OrigenDatos.AgregarVariable("NombreEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(objBBDD));
            // The company address and its complement are separate variables here, while the obra
            // address below is joined into one text.
            objGenerador.OrigenDatos.AgregarVariable("DireccionComplemento", VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TelefonoEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FaxEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Fax(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("EMailEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Email(objBBDD));

            // The contact shown is ProConta.PrimerNombreContacto for the supplier; fax, name and
            // e-mail come from RePro.
            objGenerador.OrigenDatos.AgregarVariable("NombreContacto", VelvoRia.SQLOrathor.Tablas.ProConta.PrimerNombreContacto(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FaxProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Fax(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("NombreProveedor", VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("EMailProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, objBBDD));

            // The requesting user's name comes from the static BrariTor.DatosUserGeneral.Nombre,
            // not from a parameter.
            objGenerador.OrigenDatos.AgregarVariable("NombreUsuario", BrariTor.DatosUserGeneral.Nombre);
            // The request date comes from the caller and uses the culture-dependent dd/MM/yyyy
            // HH:mm:ss pattern, with the time included.
            objGenerador.OrigenDatos.AgregarVariable("FechaPeticion", objDateTimePeticion.ToString("dd/MM/yyyy HH:mm:ss"));

            // Obra is the code and the description joined by one space. For example, code "105"
            // with description "Nave" gives "105 Nave".
            objGenerador.OrigenDatos.AgregarVariable("Obra", sCodigoObra + " " + VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sCodigoObra, objBBDD));
            // The obra address is Direccion and DireccionComplemento joined by a space. String
            // concatenation treats a null part as empty, so in that case only the separating space
            // is left from it.
            objGenerador.OrigenDatos.AgregarVariable("DireccionObra", VelvoRia.SQLOrathor.Tablas.Obra.Direccion(sCodigoObra, objBBDD) + " " +
                                                 VelvoRia.SQLOrathor.Tablas.Obra.DireccionComplemento(sCodigoObra, objBBDD));

            // The guarantee for this obra and supplier is turned into text with the current
            // culture's number format and followed by the euro sign. For example, 1500 becomes
            // "1500€".
            objGenerador.OrigenDatos.AgregarVariable("Aval", Convert.ToString(VelvoRia.SQLOrathor.Tablas.G7ProCon.Aval(sCodigoObra, iCodigoProveedor, objBBDD)) + "€");

            //Insertamos los datos en la tabla de artículos
            objGenerador.OrigenDatos.AgregararTabla(objDataTableArticulos, "A");

            // The caller's article table is already in OrigenDatos under alias A. Its column names
            // must therefore be the ones used by the \A.…\ placeholders.
            objGenerador.GenerarDocumento();
        }// public void PeticionPrecioArticulos(string sCodigoObra, long iCodigoProveedor, DateTime objDateTimePeticion, DataTable objDataTableArticulos, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre peticiones de precio de artículos con el formato de Contrato de suministro de artículos
        /// </summary>
        public void ContratoSuministroArticulos()
        {
            // Base template only; the contract overload below performs all the lookups.
            CrearPlantillaBase();
        }// public void ContratoSuministroArticulos()

        /// <param name="iCodContrato">Código de contrato</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        public void ContratoSuministroArticulos(long iCodContrato, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            string sApoderado;
            // The company comes from BrariTor.DatosUserGeneral.Empresa, and the obra and supplier
            // are read from the contract itself, so the caller only supplies the contract code.
            string sEmpresa = BrariTor.DatosUserGeneral.Empresa;
            string sObra = VelvoRia.SQLOrathor.Tablas.G7Contra.Obra(iCodContrato, objBBDD);
            long iProveedor = VelvoRia.SQLOrathor.Tablas.G7Contra.Proveedor(iCodContrato, objBBDD);

            //Presolución del problema del apoderado
            DataTable objDataTableApoderados = VelvoRia.SQLOrathor.Tablas.EmApo.dtDNIsApoderadosEmpresa(sEmpresa, objBBDD);

            // Only the first DNI returned for the company is used. With none, the empty string is
            // kept and still passed as the key to EmApo.Cargo and EmApo.Notario below.
            if (objDataTableApoderados.Rows.Count > 0)
            {
                sApoderado = Convert.ToString(objDataTableApoderados.Rows[0]["EmADNI"]).Trim();
            }
            else
            {
                sApoderado = "";
            }//if(objDataTableApoderados.Rows.Count)

            //Inicializamos variables
            objGenerador.OrigenDatos.AgregarVariable("CodigoContr", iCodContrato);

            // PoblacionEmp is added here and again further down with the same value. The field
            // list likewise names \PoblacionEmp\ twice.
            objGenerador.OrigenDatos.AgregarVariable("PoblacionEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Poblacion(sEmpresa, objBBDD).Trim());

            // Format "D" is the current culture's long date pattern, so the month may appear as a
            // word in the user's language.
            objGenerador.OrigenDatos.AgregarVariable("FechaContrato", VelvoRia.SQLOrathor.Tablas.G7Contra.Fecha(iCodContrato, objBBDD).ToString("D"));
            objGenerador.OrigenDatos.AgregarVariable("NombreEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(sEmpresa, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(sEmpresa, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TelefonoEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(sEmpresa, objBBDD).Trim());
            // Only the postal codes go through Convert.ToString; the company text values are
            // trimmed, apart from name and address.
            objGenerador.OrigenDatos.AgregarVariable("CPEmp", Convert.ToString(VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPostal(sEmpresa, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PoblacionEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Poblacion(sEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaEmp", VelvoRia.SQLOrathor.Tablas.Empresa.ProvinciaDesc(sEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("PaisEmp", VelvoRia.SQLOrathor.Tablas.Empresa.PaisDescripcion(sEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("CIFEmp", VelvoRia.SQLOrathor.Tablas.Empresa.CIF(sEmpresa, objBBDD).Trim());
            // The representative's name comes from Empresa.Apoderado, while the NIF, position and
            // notary come from the first EmApo row picked above.
            objGenerador.OrigenDatos.AgregarVariable("NombreApoderadoEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Apoderado(sEmpresa, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("NIFApoderadoEmp", sApoderado);
            objGenerador.OrigenDatos.AgregarVariable("CargoApoderadoEmp", VelvoRia.SQLOrathor.Tablas.EmApo.Cargo(sEmpresa, sApoderado, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("NotarioApoderadoEmp", VelvoRia.SQLOrathor.Tablas.EmApo.Notario(sEmpresa, sApoderado, objBBDD).Trim());

            // Supplier fields all come from RePro, keyed by the supplier stored on the contract,
            // and the text values are trimmed.
            objGenerador.OrigenDatos.AgregarVariable("NombreProv", VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("DireccionProv", VelvoRia.SQLOrathor.Tablas.RePro.Direccion(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("CPProv", Convert.ToString(VelvoRia.SQLOrathor.Tablas.RePro.CodigoPostal(iProveedor, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PoblacionProv", VelvoRia.SQLOrathor.Tablas.RePro.Ciudad(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaProv", VelvoRia.SQLOrathor.Tablas.RePro.Provincia(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("PaisProv", VelvoRia.SQLOrathor.Tablas.RePro.Pais(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("NIFProv", VelvoRia.SQLOrathor.Tablas.RePro.DNI(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("NombreApoderadoProv", VelvoRia.SQLOrathor.Tablas.RePro.NombreApoderado(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("CargoApoderadoProv", VelvoRia.SQLOrathor.Tablas.RePro.CargoApoderado(iProveedor, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("NotarioApoderadoProv", VelvoRia.SQLOrathor.Tablas.RePro.NotarioApoderado(iProveedor, objBBDD).Trim());

            // Delivery days, guarantee, advance amount and advance percentage are all read from
            // G7Contra by contract code. They are converted to text under the current culture.
            objGenerador.OrigenDatos.AgregarVariable("DiasEntrega", Convert.ToString(VelvoRia.SQLOrathor.Tablas.G7Contra.GetDiasEntrega(iCodContrato, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("ImporteAval", Convert.ToString(VelvoRia.SQLOrathor.Tablas.G7Contra.GetImporteAval(iCodContrato, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("ImporteAnticipo", Convert.ToString(VelvoRia.SQLOrathor.Tablas.G7Contra.GetImporteAnticipo(iCodContrato, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PorcentajeAnticipo", Convert.ToString(VelvoRia.SQLOrathor.Tablas.G7Contra.GetPorcentajeAnticipo(iCodContrato, objBBDD)));

            // The payment code is trimmed before it is used as the FPago key. The FormaPago
            // variable then holds the description, not the code, unlike in the invoice documents.
            string sFormaPago = VelvoRia.SQLOrathor.Tablas.G7Contra.GetFormaPago(iCodContrato, objBBDD).Trim();

            objGenerador.OrigenDatos.AgregarVariable("FormaPago", VelvoRia.SQLOrathor.Tablas.FPago.Descripcion(sFormaPago, objBBDD));
            // Obra data is keyed by the obra stored on the contract; the postal code is converted
            // to text, and the text values are trimmed.
            objGenerador.OrigenDatos.AgregarVariable("NombreObra", VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sObra, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("DireccionObra", VelvoRia.SQLOrathor.Tablas.Obra.Direccion(sObra, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("CPObra", Convert.ToString(VelvoRia.SQLOrathor.Tablas.Obra.CodigoPostal(sObra, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("PoblacionObra", VelvoRia.SQLOrathor.Tablas.Obra.Poblacion(sObra, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaObra", VelvoRia.SQLOrathor.Tablas.Obra.ProvinciaDesc(sObra, objBBDD).Trim());



            //Insertamos los datos en la tabla de artículos
            DataTable objDataTableArticulos = VelvoRia.SQLOrathor.Tablas.G7ProCon.dtGetArticulosContrato(iCodContrato, objBBDD);
            // Contract articles from G7ProCon are exposed under alias A for the \A.…\
            // placeholders.
            objGenerador.OrigenDatos.AgregararTabla(objDataTableArticulos, "A");

            objGenerador.GenerarDocumento();
        }// public void ContratoSuministroArticulos(long iCodContrato, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre pedidos de artículos con el formato de Pedido de artículos
        /// </summary>
        public void PedidoArticulos()
        {
            // Generates and opens the base template with the flags CrearPlantillaBase fixes.
            CrearPlantillaBase();
        }// public void PedidoArticulos()

        /// <param name="iNumeroPedido">Número de pedido</param>
        /// <param name="sCodigoObra">Código de la obra a la que pertenece el pedido</param>
        /// <param name="iCodigoProveedor">Código del proveedor al que se le efectúa el pedido</param>
        /// <param name="objDateTimePedido">Fecha del pedido</param>
        /// <param name="objDataTableArticulos">Tabla que contiene los artículos (codigo, descripción y unidades)</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        public void PedidoArticulos(long iNumeroPedido, string sCodigoObra, long iCodigoProveedor, DateTime objDateTimePedido, DataTable objDataTableArticulos, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            // Company lookups take only the connection; supplier, obra, order number and order
            // date come from the caller.
            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas Empresa, Obra y Proveedor y Pedido
            objGenerador.OrigenDatos.AgregarVariable("NombreEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionComplementoEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CIFEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.CIF(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TelefonoEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FaxEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Fax(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("EMailEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Email(objBBDD));

            // The supplier code is shown as text, and every supplier field below comes from RePro
            // with that same code.
            objGenerador.OrigenDatos.AgregarVariable("CodigoProveedor", Convert.ToString(iCodigoProveedor));
            objGenerador.OrigenDatos.AgregarVariable("NombreProveedor", VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Direccion(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionComplementoProveedor", VelvoRia.SQLOrathor.Tablas.RePro.DireccionComplemento(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CIFProveedor", VelvoRia.SQLOrathor.Tablas.RePro.DNI(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TelefonoProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Telefono(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FaxProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Fax(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("EMailProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, objBBDD));

            objGenerador.OrigenDatos.AgregarVariable("CodigoObra", sCodigoObra);
            objGenerador.OrigenDatos.AgregarVariable("DescripcionObra", VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sCodigoObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionObra", VelvoRia.SQLOrathor.Tablas.Obra.Direccion(sCodigoObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionComplementoObra", VelvoRia.SQLOrathor.Tablas.Obra.DireccionComplemento(sCodigoObra, objBBDD));
            // EncargadoObra is filled from Obra.JefeProduccion.
            objGenerador.OrigenDatos.AgregarVariable("EncargadoObra", VelvoRia.SQLOrathor.Tablas.Obra.JefeProduccion(sCodigoObra, objBBDD));

            objGenerador.OrigenDatos.AgregarVariable("NumeroPedido", Convert.ToString(iNumeroPedido));
            // Payment method and delivery date are read from PediCab using the company in
            // BrariTor.DatosUserGeneral.Empresa and the order number. The order date itself comes
            // from the caller.
            objGenerador.OrigenDatos.AgregarVariable("FormaPago", VelvoRia.SQLOrathor.Tablas.PediCab.FormaPago(BrariTor.DatosUserGeneral.Empresa, iNumeroPedido, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FechaPedido", objDateTimePedido.ToString("dd/MM/yyyy HH:mm:ss"));
            // FechaEntrega uses the same culture-dependent dd/MM/yyyy HH:mm:ss pattern as
            // FechaPedido.
            objGenerador.OrigenDatos.AgregarVariable("FechaEntrega", VelvoRia.SQLOrathor.Tablas.PediCab.FechaEntrega(BrariTor.DatosUserGeneral.Empresa, iNumeroPedido, objBBDD).ToString("dd/MM/yyyy HH:mm:ss"));

            //Insertamos los datos en la tabla de artículos
            objGenerador.OrigenDatos.AgregararTabla(objDataTableArticulos, "A");

            // The caller's article table is in OrigenDatos under alias A by now, so its column
            // names must be the ones the \A.…\ placeholders use.
            objGenerador.GenerarDocumento();
        }// public void PedidoArticulos(long iNumeroPedido, string sCodigoObra, long iCodigoProveedor, DateTime objDateTimePedido, DataTable objDataTableArticulos, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre peticiones de precio de descompuestos con el formato de petición de precio de descompuesto
        /// </summary>
        public void PeticionPrecioDescompuestos()
        {
            // Only the base template path; no table of descompuestos is added.
            CrearPlantillaBase();
        }// public void PeticionPrecioDescompuestos()

        /// <param name="sCodigoObra">Código de la obra a la que pertenece la petición de precios</param>
        /// <param name="iCodigoProveedor">Código del proveedor al que se le hace la petición de precios</param>
        /// <param name="objDateTimePeticion">Fecha de la petición de precios</param>
        /// <param name="objDataTableDescompuestos">Tabla que contiene los descompuestos (codigo, descripción y unidades)</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        public void PeticionPrecioDescompuestos(string sCodigoObra, long iCodigoProveedor, DateTime objDateTimePeticion, DataTable objDataTableDescompuestos, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas Empresa, Obra y Proveedor
            objGenerador.OrigenDatos.AgregarVariable("Empresa", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objBBDD));
            // Variable names here differ from the article request: Empresa, Telefono, Fax and
            // EMail replace NombreEmpresa, TelefonoEmpresa, FaxEmpresa and EMailEmpresa. They must
            // match the entries in VerCamposDeLaPlantillaPeticionPrecioDescompuestos.
            objGenerador.OrigenDatos.AgregarVariable("DireccionEmpresa", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionComplemento", VelvoRia.SQLOrathor.Tablas.Empresa.DireccionComplemento(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Telefono", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Fax", VelvoRia.SQLOrathor.Tablas.Empresa.Fax(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("EMail", VelvoRia.SQLOrathor.Tablas.Empresa.Email(objBBDD));

            // Contact, fax, name and e-mail of the supplier use the same lookups as the article
            // request.
            objGenerador.OrigenDatos.AgregarVariable("NombreContacto", VelvoRia.SQLOrathor.Tablas.ProConta.PrimerNombreContacto(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("FaxProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Fax(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("NombreProveedor", VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("EMailProveedor", VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, objBBDD));

            // The user name and the request date follow the same rules as in
            // PeticionPrecioArticulos.
            objGenerador.OrigenDatos.AgregarVariable("NombreUsuario", BrariTor.DatosUserGeneral.Nombre);
            objGenerador.OrigenDatos.AgregarVariable("FechaPeticion", objDateTimePeticion.ToString("dd/MM/yyyy HH:mm:ss"));

            // Obra and its address are built as in PeticionPrecioArticulos: code, space,
            // description; and address, space, complement.
            objGenerador.OrigenDatos.AgregarVariable("Obra", sCodigoObra + " " + VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sCodigoObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DireccionObra", VelvoRia.SQLOrathor.Tablas.Obra.Direccion(sCodigoObra, objBBDD) + " " +
                                                 VelvoRia.SQLOrathor.Tablas.Obra.DireccionComplemento(sCodigoObra, objBBDD));

            //Insertamos los datos en la tabla de descompuestos
            objGenerador.OrigenDatos.AgregararTabla(objDataTableDescompuestos, "D");

            // The caller's table of descompuestos is in OrigenDatos under alias D by now. No Aval
            // variable is added in this variant.
            objGenerador.GenerarDocumento();

        }// public void PeticionPrecioDescompuestos (string sCodigoObra, long iCodigoProveedor, DateTime objDateTimePeticion, DataTable objDataTableDescompuestos, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre pagarés con el formato de Reimpresión de pagarés
        /// </summary>
        public void ReimpresionDePagares()
        {
            // Base template only; no pagaré DataSet is involved.
            CrearPlantillaBase();
        }// public void ReimpresionDePagares()

        /// <param name="objDataSetPagare">DataSet con las tablas "Cabecera" y "PagaresAgrupadosHijo" del pagaré</param>
        /// <param name="bALaOrden">Si el pagaré es a la orden o no</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        public void ReimpresionDePagares(DataSet objDataSetPagare, bool bALaOrden, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            // This document uses no database: every value comes from the caller's DataSet or is
            // derived here, so no connection is requested.
            objGenerador.AbrirDocumentoGenerado = true;

            //Insertamos la cabecera del pagaré
            DataTable objDataTableCabecera = objDataSetPagare.Tables["Cabecera"];
            // The header table goes in whole under alias C, which feeds the \C.…\ placeholders.
            // The values below are derived from its first row.
            objGenerador.OrigenDatos.AgregararTabla(objDataTableCabecera, "C");

            // The header needs at least one row, or Rows[0] throws IndexOutOfRangeException. If
            // the DataSet has no "Cabecera" table, objDataTableCabecera is null and reading Rows
            // from it throws NullReferenceException.
            DataRow objDataRowCabecera = objDataTableCabecera.Rows[0];
            // Each bank field is left-padded with zeros to a fixed width. A pagaré number 123
            // becomes "0000123" and an entity 49 becomes "0049". PadLeft never shortens, so a
            // longer value keeps all its digits.
            string sNumeroPagare = Convert.ToString(objDataRowCabecera["NumeroPagare"]).PadLeft(7, '0');
            string sEntidad = Convert.ToString(objDataRowCabecera["Entidad"]).PadLeft(4, '0');
            string sOficina = Convert.ToString(objDataRowCabecera["Oficina"]).PadLeft(4, '0');
            string sDCCuentaBancaria = Convert.ToString(objDataRowCabecera["DCCuentaBancaria"]).PadLeft(4, '0');
            // The account number is padded to ten characters: 12345 becomes "0000012345". A DBNull
            // cell converts to an empty string and so becomes ten zeros.
            string sNumeroCuenta = Convert.ToString(objDataRowCabecera["NumeroCuenta"]).PadLeft(10, '0');
            string sDCCodigoIdentificacion = Convert.ToString(objDataRowCabecera["DCCodigoIdentificacion"]).PadLeft(4, '0');

            // These placeholders carry the padded text. The field list names \Entidad\, \Oficina\
            // and the two check-digit fields without the C. prefix accordingly.
            objGenerador.OrigenDatos.AgregarVariable("Entidad", sEntidad);
            objGenerador.OrigenDatos.AgregarVariable("Oficina", sOficina);
            objGenerador.OrigenDatos.AgregarVariable("DCCodigoIdentificacion", sDCCodigoIdentificacion);
            objGenerador.OrigenDatos.AgregarVariable("DCCuentaBancaria", sDCCuentaBancaria);
            objGenerador.OrigenDatos.AgregarVariable("NumeroCuenta", sNumeroCuenta);

            //Insertamos los vencimientos (facturas) del pagaré
            if (objDataSetPagare.Tables["PagaresAgrupadosHijo"].Rows.Count == 0)
            {
                //Sin facturas se añade una única fila vacía
                DataTable objDataTableDetalle = new DataTable();
                // The placeholder table has the same six text columns, in the same order, as the
                // table depurarTable returns, so the \D.…\ placeholders find their columns in both
                // branches.
                objDataTableDetalle.Columns.Add("FechaFactura1", typeof(string));
                objDataTableDetalle.Columns.Add("NumeroFactura1", typeof(string));
                objDataTableDetalle.Columns.Add("Importe1", typeof(string));
                objDataTableDetalle.Columns.Add("FechaFactura2", typeof(string));
                objDataTableDetalle.Columns.Add("NumeroFactura2", typeof(string));
                objDataTableDetalle.Columns.Add("Importe2", typeof(string));

                DataRow objDataRowDetalle = objDataTableDetalle.NewRow();
                // Every cell of the single row is set to an empty string rather than left as
                // DBNull.
                foreach (DataColumn objDataColumn in objDataTableDetalle.Columns)
                {
                    objDataRowDetalle[objDataColumn] = String.Empty;
                }//foreach (DataColumn objDataColumn in objDataTableDetalle.Columns)
                // With exactly one empty row, table D is not empty even when the pagaré has no
                // invoices.
                objDataTableDetalle.Rows.Add(objDataRowDetalle);

                objGenerador.OrigenDatos.AgregararTabla(objDataTableDetalle, "D");
            }
            else
            {
                // When invoices are present, depurarTable copies them into the six-column layout
                // and drops any row whose first six cells are all empty.
                objGenerador.OrigenDatos.AgregararTabla(depurarTable(objDataSetPagare.Tables["PagaresAgrupadosHijo"]), "D");
            }//if (objDataSetPagare.Tables["PagaresAgrupadosHijo"].Rows.Count == 0)

            string sFraseComprometoPagar;
            // The two sentences differ only in the words NO A LA ORDEN, and either one goes into
            // the same variable, so the template needs a single placeholder for both cases.
            if (bALaOrden)
            {
                sFraseComprometoPagar = "POR ESTE PAGARÉ ME COMPROMETO A PAGAR EL DÍA DEL VENCIMIENTO INDICADO";
            }
            else
            {
                sFraseComprometoPagar = "POR ESTE PAGARÉ NO A LA ORDEN ME COMPROMETO A PAGAR EL DÍA DEL VENCIMIENTO INDICADO";
            }//if (bALaOrden)
            objGenerador.OrigenDatos.AgregarVariable("FraseComprometoPagar", sFraseComprometoPagar);

            //Fecha de emisión
            DateTime objDateTimeEmision = Convert.ToDateTime(objDataRowCabecera["FechaEmision"]);
            // The day has two digits and the month is the full month name in the current culture.
            // The year is the plain number, without padding.
            string sDiaEmision = objDateTimeEmision.ToString("dd");
            string sMesEmision = objDateTimeEmision.ToString("MMMM");
            string sAnioEmision = objDateTimeEmision.Year.ToString();

            objGenerador.OrigenDatos.AgregarVariable("DiaELetras", sDiaEmision);
            objGenerador.OrigenDatos.AgregarVariable("MesE", sMesEmision);
            objGenerador.OrigenDatos.AgregarVariable("AnioE", sAnioEmision);
            // FechaLetras joins day, month name and year with a space and " de ", so a day "07"
            // gives text shaped like "07 <month> de <year>".
            objGenerador.OrigenDatos.AgregarVariable("FechaLetras", sDiaEmision + " " + sMesEmision + " de " + sAnioEmision);

            //Fecha de vencimiento
            DateTime objDateTimeVencimiento = Convert.ToDateTime(objDataRowCabecera["FechaVencimiento"]);
            // The due-date parts use the same formats as the issue date, but they are not combined
            // into one text.
            objGenerador.OrigenDatos.AgregarVariable("DiaV", objDateTimeVencimiento.ToString("dd"));
            objGenerador.OrigenDatos.AgregarVariable("MesV", objDateTimeVencimiento.ToString("MMMM"));
            objGenerador.OrigenDatos.AgregarVariable("AnioV", objDateTimeVencimiento.Year.ToString());

            //Importe en letras
            decimal dImporte = Convert.ToDecimal(objDataRowCabecera["Importe"]);
            // ImporteLetras comes from BrariTor.General.ConvertirImporteALetra applied to the
            // header's Importe. A DBNull amount makes Convert.ToDecimal throw InvalidCastException
            // before that call.
            objGenerador.OrigenDatos.AgregarVariable("ImporteLetras", BrariTor.General.ConvertirImporteALetra(dImporte, true));

            //Datos de control para el banco
            objGenerador.OrigenDatos.AgregarVariable("NumPagCodEntiCod", "!" + sNumeroPagare + "}" + sEntidad + "!");
            objGenerador.OrigenDatos.AgregarVariable("AgeCod", sOficina + "}");
            objGenerador.OrigenDatos.AgregarVariable("NumCtaCod", sDCCuentaBancaria + "}");
            // The fourth block is the ten-character account number followed by "[". The padded
            // check-digit identification value is not part of any block.
            objGenerador.OrigenDatos.AgregarVariable("CodIdentifCod", sNumeroCuenta + "[");

            objGenerador.GenerarDocumento();
        }// public void ReimpresionDePagares(DataSet objDataSetPagare, bool bALaOrden, bool bImprimirAutomaticamente)

        /// <summary>
        /// Devuelve una tabla con las seis columnas de vencimientos del pagaré, descartando las filas completamente vacías
        /// </summary>
        /// <param name="tableInicial">Tabla de origen con los vencimientos</param>
        /// <returns>Tabla depurada</returns>
        private DataTable depurarTable(DataTable tableInicial)
        {
            // Builds a new table with six fixed text columns, independent of the column names in
            // the source table.
            DataTable objDataTableDepurada = new DataTable();
            objDataTableDepurada.Columns.Add("FechaFactura1", typeof(string));
            objDataTableDepurada.Columns.Add("NumeroFactura1", typeof(string));
            objDataTableDepurada.Columns.Add("Importe1", typeof(string));
            objDataTableDepurada.Columns.Add("FechaFactura2", typeof(string));
            objDataTableDepurada.Columns.Add("NumeroFactura2", typeof(string));
            objDataTableDepurada.Columns.Add("Importe2", typeof(string));

            foreach (DataRow objDataRowInicial in tableInicial.Rows)
            {
                // A row is kept if any of its first six cells has non-empty text.
                // DBNull.ToString() is empty, so a row made only of nulls is dropped, while a cell
                // holding only spaces counts as data.
                bool bTieneDatos = false;
                // Columns are read by position 0 to 5, so the source needs at least six columns,
                // or the indexer throws IndexOutOfRangeException. Columns after the sixth are
                // ignored.
                for (int iColumna = 0; iColumna < 6; iColumna++)
                {
                    if (objDataRowInicial[iColumna].ToString() != String.Empty)
                    {
                        bTieneDatos = true;
                    }
                }//for (int iColumna = 0; iColumna < 6; iColumna++)

                if (bTieneDatos)
                {
                    DataRow objDataRowDepurada = objDataTableDepurada.NewRow();
                    // Values are copied by position and stored as text, so source column k fills
                    // the k-th of FechaFactura1…Importe2, whatever its name. A date or number
                    // keeps its current-culture ToString form.
                    for (int iColumna = 0; iColumna < 6; iColumna++)
                    {
                        objDataRowDepurada[iColumna] = objDataRowInicial[iColumna].ToString();
                    }
                    objDataTableDepurada.Rows.Add(objDataRowDepurada);
                }//if (bTieneDatos)
            }//foreach (DataRow objDataRowInicial in tableInicial.Rows)

            // The result can be empty when every row is blank; in that case no placeholder row is
            // added here.
            return objDataTableDepurada;
        }// private DataTable depurarTable(DataTable tableInicial)

        /// <summary>
        /// Genera una plantilla base para el caso de generar documentación sobre peticiones de precio de artículos con el formato de Generación de subcontratas
        /// </summary>
        public void GeneracionSubcontratas()
        {
            // Runs CrearPlantillaBase alone; no subcontract, obra or supplier is read.
            CrearPlantillaBase();
        }// public void GeneracionSubcontratas()

        /// <param name="iCodSubcontrata">Código de la subcontrata, se utiliza el número de subcontrata a generar por el contrato que se envía en la llamada a la tabla GSubco</param>
        /// <param name="sCodObra">Código de la obra a la que pertenece el contrato de subcontrata</param>
        /// <param name="iCodProveedor">Código del proveedor al que se le redacta el contrato de subcontrata</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        /// <param name="eEstadoSubcontrata">Estado de la subcontrata</param>
        public void GeneracionSubcontratas(long iCodSubcontrata, string sCodObra, long iCodProveedor, bool bImprimirAutomaticamente, Enumerados.EstadoSubcontrata eEstadoSubcontrata)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Insertamos los datos en las tablas Empresa, Obra y Proveedor y Pedido
            objGenerador.OrigenDatos.AgregarVariable("CodigoContr", iCodSubcontrata);
            // FechaContrato is the moment of generation (DateTime.Now), not a date stored with the
            // subcontract, so generating again on another day changes it. The / in the pattern is
            // the culture's date separator.
            objGenerador.OrigenDatos.AgregarVariable("FechaContrato", DateTime.Now.ToString ("dd/MM/yyyy"));

            // The company name is looked up with the subcontract code. Every other company field
            // uses the overload that takes only the connection.
            objGenerador.OrigenDatos.AgregarVariable("Denominacion_empresa", VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(iCodSubcontrata, objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("Direccion_de_Empresa", VelvoRia.SQLOrathor.Tablas.Empresa.Direccion(objBBDD).Trim());
            objGenerador.OrigenDatos.AgregarVariable("Codigo_Postal", Convert.ToString (VelvoRia.SQLOrathor.Tablas.Empresa.CodigoPostal(objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("CIF_Empresa", VelvoRia.SQLOrathor.Tablas.Empresa.CIF(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Telefono_Empresa", VelvoRia.SQLOrathor.Tablas.Empresa.Telefono(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Fax_Empresa", VelvoRia.SQLOrathor.Tablas.Empresa.Fax(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Email_Empresa", VelvoRia.SQLOrathor.Tablas.Empresa.Email(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Pais_Empresa", VelvoRia.SQLOrathor.Tablas.Empresa.PaisDescripcion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("PoblacionEmp", VelvoRia.SQLOrathor.Tablas.Empresa.Poblacion(objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaEmp", VelvoRia.SQLOrathor.Tablas.Empresa.ProvinciaDesc(objBBDD));

            // Representative data comes as a table under alias A, keyed by the subcontract. Its
            // placeholders are therefore written \A.…\ here, not as plain variables as in the
            // supply contract.
            DataTable objDataTableApoderado = VelvoRia.SQLOrathor.Tablas.G12Subco.DatosApoderadoEmpresaSubcontrata(iCodSubcontrata, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objDataTableApoderado,"A");

            objGenerador.OrigenDatos.AgregarVariable("Codigo_de_Obra",sCodObra);
            // Obra fields are all keyed by sCodObra. Direccion_de_Obra takes DireccionComplemento,
            // and the postal code is converted to text.
            objGenerador.OrigenDatos.AgregarVariable("Descripcion_de_Obra",VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(sCodObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Direccion_de_Obra",VelvoRia.SQLOrathor.Tablas.Obra.DireccionComplemento(sCodObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CodigoPostal_de_Obra",Convert.ToString (VelvoRia.SQLOrathor.Tablas.Obra.CodigoPostal(sCodObra, objBBDD)));
            objGenerador.OrigenDatos.AgregarVariable("Telefono_de_Obra",VelvoRia.SQLOrathor.Tablas.Obra.Telefono(sCodObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Fax_de_Obra",VelvoRia.SQLOrathor.Tablas.Obra.Fax(sCodObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("TipoIva_de_Obra", VelvoRia.SQLOrathor.Tablas.Obra.TipoIva(sCodObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("JefedeOBra_de_Obra", VelvoRia.SQLOrathor.Tablas.Obra.JefeObra(sCodObra, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("JefedeProduccion_de_Obra", VelvoRia.SQLOrathor.Tablas.Obra.JefeProduccion(sCodObra, objBBDD));
			//Hay que coger el cliente de obra de la tabla subcontrata
			VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompletoClienteObraSubcontrata (iCodSubcontrata, objBBDD);
			// The obra's client is read by subcontract code through TeCli.ClienteDeObra.
			objGenerador.OrigenDatos.AgregarVariable("ClienteDeObra", VelvoRia.SQLOrathor.Tablas.TeCli.ClienteDeObra(iCodSubcontrata,objBBDD)); 

            objGenerador.OrigenDatos.AgregarVariable("Codigo_de_Proveedor", iCodProveedor.ToString());
            // Supplier name parts, company, DNI and contact data come from RePro with
            // iCodProveedor. The postal code uses ToString directly.
            objGenerador.OrigenDatos.AgregarVariable("Nombre_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.Nombre(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Apellido1_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.Apellido1(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Apellido2_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.Apellido2(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Empresa_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.NombreEmpresa(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DNI_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.DNI(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Direccion_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.Direccion(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CodigoPostal_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.CodigoPostal(iCodProveedor, objBBDD).ToString());
            objGenerador.OrigenDatos.AgregarVariable("Telefono_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.Telefono(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("Fax_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.Fax(iCodProveedor, objBBDD));
            // The supplier's VAT comes from RePro.IvaProveedor, while its description variable is
            // always the fixed text "0".
            objGenerador.OrigenDatos.AgregarVariable("IVA_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.IvaProveedor(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("DescIVA_de_Proveedor", "0");
            // The retention code is kept so it can be shown and also used as the key for its
            // description in Retencio.
            string sClaveRetencion = VelvoRia.SQLOrathor.Tablas.RePro.CodigoRetencion(iCodProveedor, objBBDD);
            objGenerador.OrigenDatos.AgregarVariable("CodigoRet_de_Proveedor", sClaveRetencion);
            objGenerador.OrigenDatos.AgregarVariable("DescRet_de_Proveedor", VelvoRia.SQLOrathor.Tablas.Retencio.Descripcion(sClaveRetencion, objBBDD));
            // The placeholder name starts with a percent sign, so the template and the field list
            // must both spell it %Ret_de_Proveedor.
            objGenerador.OrigenDatos.AgregarVariable("%Ret_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.PorcRetencion(iCodProveedor, objBBDD).ToString());
            //Retención sobre BI y provincia relacionadas con la factura para la retención
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaRet_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.Provincia(iCodProveedor, objBBDD));
            // ProvinciaRet_de_Proveedor and ProvinciaProv below both come from RePro.Provincia, so
            // they always carry the same value.
            objGenerador.OrigenDatos.AgregarVariable("PorcRetFact_de_Proveedor", VelvoRia.SQLOrathor.Tablas.RePro.PorcRetencionFact(iCodProveedor, objBBDD).ToString());
            objGenerador.OrigenDatos.AgregarVariable("PoblacionProv", VelvoRia.SQLOrathor.Tablas.RePro.Ciudad(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaProv", VelvoRia.SQLOrathor.Tablas.RePro.Provincia(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("NombreApoderadoProv", VelvoRia.SQLOrathor.Tablas.RePro.NombreApoderado(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("CargoApoderadoProv", VelvoRia.SQLOrathor.Tablas.RePro.CargoApoderado(iCodProveedor, objBBDD));
            objGenerador.OrigenDatos.AgregarVariable("NotarioApoderadoProv", VelvoRia.SQLOrathor.Tablas.RePro.NotarioApoderado(iCodProveedor, objBBDD));

            // The payment method is read from FPago by subcontract code and shown as returned,
            // without a separate code and description pair.
            string sFormaPago = VelvoRia.SQLOrathor.Tablas.FPago.FormaPagoDeSubcontrata (iCodSubcontrata, objBBDD);
            objGenerador.OrigenDatos.AgregarVariable("FormaPagoProveedor", sFormaPago);

            //Tabla CAPITULOS PARA LA FACTURA
            DataTable objDataTableCapitulos = VelvoRia.SQLOrathor.Tablas.Capitulo.CapitulosSubcontrata (sCodObra, iCodProveedor, eEstadoSubcontrata, objBBDD);

            // Chapters go into table C and are also flattened into a single text below.
            objGenerador.OrigenDatos.AgregararTabla(objDataTableCapitulos, "C");

            //Campo para los capitulos
            string sDescripcionCapitulos="";
            // Each trimmed chapter description is followed by " ,", so chapters A and B give "A ,B
            // ,".
            foreach(DataRow objDataRowCapitulos in objDataTableCapitulos.Rows)
            {
                sDescripcionCapitulos=sDescripcionCapitulos+Convert.ToString(objDataRowCapitulos["DescCapitulo"]).Trim()+" ,";
            }//foreach
            // The last comma is removed together with the space before it by Remove(iPosicion - 1,
            // 2). In "A ,B ," the last comma is at index 5, so characters 4 and 5 are removed and
            // "A ,B" is left. With no chapters the text is empty, LastIndexOf returns -1 and
            // nothing is removed.
            int iPosicion=sDescripcionCapitulos.LastIndexOf(",");
            // A comma can never be at index 0, because a space always comes before it, so this
            // test only skips the empty case.
            if (iPosicion > 0)
            {
                sDescripcionCapitulos=sDescripcionCapitulos.Remove(iPosicion-1,2);
            }//if (iPosicion > 0)

            objGenerador.OrigenDatos.AgregarVariable("DescripcionesCapitulos",sDescripcionCapitulos);

            //Tabla DESCOMPUESTOS PARA LA FACTURA
            DataTable objDataTableDescompuestos = VelvoRia.SQLOrathor.Tablas.Descomp.DescompSubcontrata (sCodObra, iCodProveedor, eEstadoSubcontrata, objBBDD);
            // The two extra columns are added to the table returned by DescompSubcontrata.
            // Columns.Add throws DuplicateNameException if that table already has a column with
            // either name.
            objDataTableDescompuestos.Columns.Add("DescripcionLarga", typeof(string));
            objDataTableDescompuestos.Columns.Add("TotalPresupuestado", typeof(string));

            //Completamos la descripción larga y el total presupuestado de cada descompuesto
            string sPresupuestoProduccion = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sCodObra, objBBDD);
            // Each descompuesto gets its long description from Pardesc1, keyed by the obra, by the
            // production budget code read once before the loop, and by its own code.
            foreach (DataRow objDataRowDescompuesto in objDataTableDescompuestos.Rows)
            {
                string sCodDescompuesto = Convert.ToString(objDataRowDescompuesto["CodDescompuesto"]);
                string sDescripcionLarga = VelvoRia.SQLOrathor.Tablas.Pardesc1.GetDescripcionLargaDescompuestos(sCodObra, sPresupuestoProduccion, sCodDescompuesto, objBBDD);
                // Total budgeted = units × (unit amount − discount). Example: 10 units at 25.50
                // with a discount of 1.50 give 10 × 24.00 = 240.00. A DBNull in any of the three
                // columns makes Convert.ToDecimal throw InvalidCastException.
                decimal dTotalPresupuestado = Convert.ToDecimal(objDataRowDescompuesto["UnidPresupuestadas"]) *
                                              (Convert.ToDecimal(objDataRowDescompuesto["ImpPresupuestado"]) - Convert.ToDecimal(objDataRowDescompuesto["DescPresupuestado"]));
                objDataRowDescompuesto["DescripcionLarga"] = sDescripcionLarga;
                // The total is stored as text in the new string column, formatted under the
                // current culture.
                objDataRowDescompuesto["TotalPresupuestado"] = dTotalPresupuestado.ToString();
            }//foreach (DataRow objDataRowDescompuesto in objDataTableDescompuestos.Rows)

            objGenerador.OrigenDatos.AgregararTabla(objDataTableDescompuestos, "D");

            objGenerador.GenerarDocumento();

        }// public void GeneracionSubcontratas(long iCodSubcontrata, string sCodObra, long iCodProveedor, bool bImprimirAutomaticamente, Enumerados.EstadoSubcontrata eEstadoSubcontrata)

        /// <summary>
        /// Genera una plantilla base para imprimir los datos de un trabajador
        /// </summary>
        public void DatosDeTrabajadores()
        {
            // Base template only; no worker data is read.
            CrearPlantillaBase();
        }// public void DatosDeTrabajadores()

        /// <param name="iCodigoTrabajador">Código del trabajador del que se desea imprimir los datos</param>
        /// <param name="objDateTimeFechaActual">Fecha sobre la que se desea obtener los datos</param>
        /// <param name="objDateTimeFechaFiltro">Fecha desde la que se desea obtener los datos para los intercambios de artículos</param>
        /// <param name="bImprimirAutomaticamente">Flag para imprimir directamente o no</param>
        public void DatosDeTrabajadores(long iCodigoTrabajador, DateTime objDateTimeFechaActual, DateTime objDateTimeFechaFiltro, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = true;

            Zalvovex.BasesDatos.BBDD objBBDD = objGenerador.GetConexion();

            //Obtenemos los datos del trabajador de la empresa activa
            DataTable objDataTableTrabajador = VelvoRia.SQLOrathor.Tablas.Trabajad.DatosTrabajador(iCodigoTrabajador, objDateTimeFechaActual, objBBDD);
            // Starts as null and is reused for both postal lookups. The null check before the
            // second lookup matters only when the worker has no postal code.
            DataTable objDataTableDatosGenerales = null;

            // The worker table is read by column position 0 to 23, so the column order returned by
            // DatosTrabajador is the contract. It must have at least one row, or Rows[0] throws
            // IndexOutOfRangeException.
            objGenerador.OrigenDatos.AgregarVariable("TrabajadorCodigo", objDataTableTrabajador.Rows[0][0].ToString());
            objGenerador.OrigenDatos.AgregarVariable("CategoriaCodigo", objDataTableTrabajador.Rows[0][1].ToString());
            objGenerador.OrigenDatos.AgregarVariable("CategoriaNombre", objDataTableTrabajador.Rows[0][2].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TrabajadorNombre", objDataTableTrabajador.Rows[0][3].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TrabajadorApellido1", objDataTableTrabajador.Rows[0][4].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TrabajadorApellido2", objDataTableTrabajador.Rows[0][5].ToString());

            //Debemos comprobar que la fecha de nacimiento no sea null
            if (!objDataTableTrabajador.Rows[0][6].ToString().Equals(String.Empty))
            {
                // A DBNull birth date converts to an empty string, which selects the else branch.
                // Otherwise the cell's text is parsed back with DateTime.Parse under the same
                // culture and reduced to the short date pattern, which drops the time.
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorFNacimiento", DateTime.Parse(objDataTableTrabajador.Rows[0][6].ToString()).ToShortDateString());
            }
            else
            {
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorFNacimiento", String.Empty);
            }//if (!objDataTableTrabajador.Rows[0][6].ToString().Equals(String.Empty))

            objGenerador.OrigenDatos.AgregarVariable("TrabajadorDomicilio", objDataTableTrabajador.Rows[0][7].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TrabajadorTelefono", objDataTableTrabajador.Rows[0][8].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TrabajadorDNI", objDataTableTrabajador.Rows[0][9].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TrabajadorSeguridadSocial", objDataTableTrabajador.Rows[0][10].ToString()); 

            // Declared once and reused for both the worker's postal code and the company's.
            int iCodigoPostal;

            //Debemos comprobar que el código postal no sea null
            if (!objDataTableTrabajador.Rows[0][11].ToString().Equals(String.Empty))
            {
                // The postal code must fit an int; Convert.ToInt32 throws OverflowException for
                // larger values.
                iCodigoPostal = Convert.ToInt32(objDataTableTrabajador.Rows[0][11]);
                // GetPaisProvPob's columns are read as 0 country, 1 province, 2 population and 3
                // postal code, as the assignments below show. It must return at least one row.
                objDataTableDatosGenerales = VelvoRia.SQLOrathor.Tablas.CPostale.GetPaisProvPob(iCodigoPostal, objBBDD);

                objGenerador.OrigenDatos.AgregarVariable("TrabajadorCodigoPostal", objDataTableDatosGenerales.Rows[0][3].ToString());
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorPoblacion", objDataTableDatosGenerales.Rows[0][2].ToString());
                // The variable name TrabajadorProvinicia is spelled this way both here and in the
                // field list, and the two spellings must stay identical.
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorProvinicia", objDataTableDatosGenerales.Rows[0][1].ToString());
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorPais", objDataTableDatosGenerales.Rows[0][0].ToString());
            }
            else
            {
                // Without a postal code, all four location variables are still added, as empty
                // strings.
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorCodigoPostal", String.Empty);
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorPoblacion", String.Empty);
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorProvinicia", String.Empty);
                objGenerador.OrigenDatos.AgregarVariable("TrabajadorPais", String.Empty);
            }//if (!objDataTableTrabajador.Rows[0][11].ToString().Equals(String.Empty))

                       
            objGenerador.OrigenDatos.AgregarVariable("EmpresaCodigo", objDataTableTrabajador.Rows[0][12].ToString());

            //Debemos comprobar que la fecha de alta no sea null
            if (!objDataTableTrabajador.Rows[0][13].ToString().Equals(String.Empty))
            {
                // The company's registration date follows the same rule as the birth date: empty
                // text for DBNull, otherwise parsed and shortened.
                objGenerador.OrigenDatos.AgregarVariable("EmpresaFechaAlta", DateTime.Parse(objDataTableTrabajador.Rows[0][13].ToString()).ToShortDateString());
            }
            else
            {
                objGenerador.OrigenDatos.AgregarVariable("EmpresaFechaAlta", String.Empty);
            }//if (!objDataTableTrabajador.Rows[0][13].ToString().Equals(String.Empty))

            objGenerador.OrigenDatos.AgregarVariable("EmpresaNombre", objDataTableTrabajador.Rows[0][14].ToString());
            objGenerador.OrigenDatos.AgregarVariable("EmpresaCIF", objDataTableTrabajador.Rows[0][15].ToString());
            objGenerador.OrigenDatos.AgregarVariable("EmpresaDomicilio", objDataTableTrabajador.Rows[0][16].ToString());

            //Debemos comprobar que el código postal no sea null
            if (!objDataTableTrabajador.Rows[0][17].ToString().Equals(String.Empty))
            {
                // The second postal code, the company's, goes through the same lookup as the
                // worker's.
                iCodigoPostal = Convert.ToInt32(objDataTableTrabajador.Rows[0][17]);

                if (objDataTableDatosGenerales != null)
                {
                    // Clear empties the rows of the table from the first lookup before the
                    // reference is replaced by the new result.
                    objDataTableDatosGenerales.Clear();
                }
                objDataTableDatosGenerales = VelvoRia.SQLOrathor.Tablas.CPostale.GetPaisProvPob(iCodigoPostal, objBBDD);

                objGenerador.OrigenDatos.AgregarVariable("EmpresaCodigoPostal", objDataTableDatosGenerales.Rows[0][3].ToString());
                objGenerador.OrigenDatos.AgregarVariable("EmpresaPoblacion", objDataTableDatosGenerales.Rows[0][2].ToString());
                objGenerador.OrigenDatos.AgregarVariable("EmpresaProvincia", objDataTableDatosGenerales.Rows[0][1].ToString());
                objGenerador.OrigenDatos.AgregarVariable("EmpresaPais", objDataTableDatosGenerales.Rows[0][0].ToString());
            }
            else
            {
                objGenerador.OrigenDatos.AgregarVariable("EmpresaCodigoPostal", String.Empty);
                objGenerador.OrigenDatos.AgregarVariable("EmpresaPoblacion", String.Empty);
                objGenerador.OrigenDatos.AgregarVariable("EmpresaProvincia", String.Empty);
                objGenerador.OrigenDatos.AgregarVariable("EmpresaPais", String.Empty);
            }//if (!objDataTableTrabajador.Rows[0][17].ToString().Equals(String.Empty))
            
            objGenerador.OrigenDatos.AgregarVariable("EmpresaTelefono", objDataTableTrabajador.Rows[0][18].ToString());
            objGenerador.OrigenDatos.AgregarVariable("EmpresaFax", objDataTableTrabajador.Rows[0][19].ToString());
            // The representative's DNI and names are columns 20 to 23 of the same worker row.
            objGenerador.OrigenDatos.AgregarVariable("ApoderadoDNI", objDataTableTrabajador.Rows[0][20].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ApoderadoNombre", objDataTableTrabajador.Rows[0][21].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ApoderadoApellido1", objDataTableTrabajador.Rows[0][22].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ApoderadoApellido2", objDataTableTrabajador.Rows[0][23].ToString());

            //Insertamos los datos en la tabla de Intercambios de Artículos (EPI´s)
            DataTable objDataTableIntercambios = VelvoRia.SQLOrathor.Tablas.IntArt1.GetInterCambioTrabajador(iCodigoTrabajador, objDateTimeFechaFiltro, objBBDD);
            // Article exchanges filtered by objDateTimeFechaFiltro form table D, courses form
            // table C and medical checks form table R.
            objGenerador.OrigenDatos.AgregararTabla(objDataTableIntercambios, "D");

            //Insertamos los datos en la tabla de Cursos del trabajador
            DataTable objDataTableCursos = VelvoRia.SQLOrathor.Tablas.Trabaja4.GetCursoTrabajador(iCodigoTrabajador, objBBDD);
            objGenerador.OrigenDatos.AgregararTabla(objDataTableCursos, "C");

            //Insertamos los datos en la tabla de Reconocimientos médicos del trabajador
            DataTable objDataTableReconocimientos = VelvoRia.SQLOrathor.Tablas.Trabaja3.GetRenocimientosMedicos(iCodigoTrabajador, objBBDD);
            // Both day and month are 01, so the usual day/month orders parse this text to
            // DateTime.MinValue.
            DateTime objDateTimeDateTimePicker = DateTime.Parse("01/01/0001");

            //Nullable los datos de la columna Fecha Próxima Revisión cuando sea DateTimePicker minimo
            foreach (DataRow objRow in objDataTableReconocimientos.Rows)
            {
                // The check compares text. A DateTime cell's ToString() uses the general "G"
                // pattern of the current culture, so it equals MinValue formatted with "G" exactly
                // when the cell holds that minimum. Such cells are replaced with DBNull before the
                // table is added.
                if (objRow["FechaProximaRevision"].ToString().Equals(objDateTimeDateTimePicker.ToString("G")))
                {
                    objRow["FechaProximaRevision"] = DBNull.Value;
                }//if (objRow["FechaProximaRevision"].ToString().Equals(objDateTimeDateTimePicker.ToString("G")))
            }//foreach (DataRow objRow in objDataTableReconocimientos.Rows)
            objGenerador.OrigenDatos.AgregararTabla(objDataTableReconocimientos, "R");

            objGenerador.GenerarDocumento();

        }// public void DatosDeTrabajadores (long iCodigoTrabajador, DateTime objDateTimeFechaActual, DateTime objDateTimeFechaFiltro, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera una plantilla base para imprimir la cotización de un producto
        /// </summary>
        public void CotizacionDeProducto()
        {
            // Base template only; the quotation overload needs a filled table instead.
            CrearPlantillaBase();
        }// public void CotizacionDeProducto()

        /// <summary>
        /// Fills a quotation purely from the caller's table, with no database access. Row 0,
        /// columns 0 to 33, are read by position into fixed variable names, so the table needs at
        /// least one row and 34 columns. Unlike the other document methods, the caller decides
        /// through bAbrirDocumentoGenerado whether the generated file is opened.
        /// </summary>
        public void CotizacionDeProducto(DataTable cotizacion, bool bAbrirDocumentoGenerado, bool bImprimirAutomaticamente)
        {
            //Inicializamos variables
            objGenerador.ImprimirAutomaticamente = bImprimirAutomaticamente;
            objGenerador.ModoPresentacion = BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos.eModoPresentacionDocumento.RTF;
            objGenerador.AbrirDocumentoGenerado = bAbrirDocumentoGenerado;

            // Each cell goes through ToString(), so a DBNull becomes an empty string, and numbers
            // and dates keep their current-culture text.
            objGenerador.OrigenDatos.AgregarVariable("CodigoPromocion", cotizacion.Rows[0][0].ToString());
            objGenerador.OrigenDatos.AgregarVariable("NombreProm", cotizacion.Rows[0][1].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TipoProducto", cotizacion.Rows[0][2].ToString());
            objGenerador.OrigenDatos.AgregarVariable("PoblacionProm", cotizacion.Rows[0][3].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaProm", cotizacion.Rows[0][4].ToString());
            objGenerador.OrigenDatos.AgregarVariable("PaisProm", cotizacion.Rows[0][5].ToString());
            objGenerador.OrigenDatos.AgregarVariable("DistritoProm", cotizacion.Rows[0][6].ToString());
            objGenerador.OrigenDatos.AgregarVariable("BarrioProm", cotizacion.Rows[0][7].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ValorBien", cotizacion.Rows[0][8].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ValorReserva", cotizacion.Rows[0][9].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ValorSenal", cotizacion.Rows[0][10].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ValorEntregaContado", cotizacion.Rows[0][11].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ValorEntrada", cotizacion.Rows[0][12].ToString());
            objGenerador.OrigenDatos.AgregarVariable("NumeroCuotas", cotizacion.Rows[0][13].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ValorCuotaEntrada", cotizacion.Rows[0][14].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ValorHipoteca", cotizacion.Rows[0][15].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TasaInteres", cotizacion.Rows[0][16].ToString());
            objGenerador.OrigenDatos.AgregarVariable("CodigoClienteP", cotizacion.Rows[0][17].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ApellidosClienteP", cotizacion.Rows[0][18].ToString());
            objGenerador.OrigenDatos.AgregarVariable("NombresClienteP", cotizacion.Rows[0][19].ToString());
            objGenerador.OrigenDatos.AgregarVariable("DNIClienteP", cotizacion.Rows[0][20].ToString());
            objGenerador.OrigenDatos.AgregarVariable("DireccionClienteP", cotizacion.Rows[0][21].ToString());
            objGenerador.OrigenDatos.AgregarVariable("CiudadClienteP", cotizacion.Rows[0][22].ToString());
            objGenerador.OrigenDatos.AgregarVariable("ProvinciaClienteP", cotizacion.Rows[0][23].ToString());
            objGenerador.OrigenDatos.AgregarVariable("PaisClienteP", cotizacion.Rows[0][24].ToString());
            objGenerador.OrigenDatos.AgregarVariable("CodigoPostalClienteP", cotizacion.Rows[0][25].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TelParticularClienteP", cotizacion.Rows[0][26].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TelTrabajoClienteP", cotizacion.Rows[0][27].ToString());
            objGenerador.OrigenDatos.AgregarVariable("EMailClienteP", cotizacion.Rows[0][28].ToString());
            objGenerador.OrigenDatos.AgregarVariable("CodigoVendedor", cotizacion.Rows[0][29].ToString());
            objGenerador.OrigenDatos.AgregarVariable("NombreVendedor", cotizacion.Rows[0][30].ToString());
            objGenerador.OrigenDatos.AgregarVariable("TelefonoVendedor", cotizacion.Rows[0][31].ToString());
            objGenerador.OrigenDatos.AgregarVariable("EMailVendedor", cotizacion.Rows[0][32].ToString());
            // CodigoProducto is the last column, 33, although its placeholder is listed third in
            // VerCamposDeLaPlantillaCotizacionProducto. The order of the listing has no link to
            // the column order.
            objGenerador.OrigenDatos.AgregarVariable("CodigoProducto", cotizacion.Rows[0][33].ToString());
            objGenerador.GenerarDocumento();
        }// public void CotizacionDeProducto(DataTable cotizacion, bool bAbrirDocumentoGenerado, bool bImprimirAutomaticamente)

        /// <summary>
        /// Genera un DataSet con los nombres de columna que se utilizarán en las plantillas de RTF con las sustituciones.
        /// </summary>
        /// <param name="eTipoPlantilla">Tipo de plantilla de la que se quieren saber</param>
        /// <returns>DataSet lleno con las columnas</returns>
        public static DataSet VerCamposDeLaPlantilla 
                                (
                                    Enumerados.TipoPlantilla eTipoPlantilla
                                )

        {
            //Creamos el dataset
            DataSet objDataSetCampos = new DataSet ("CamposDePlantilla");
            // The DataSet and its only table share the name CamposDePlantilla. InsertarElemento
            // writes to Tables[0], so this table must be the first one added.
            DataTable objDataTableCampos = new DataTable("CamposDePlantilla");

            //Creamos las columnas
            objDataTableCampos.Columns.Add("Tipo", typeof (string));
            // Each row holds Tipo (header text or table columns), Campo (the placeholder including
            // its backslashes) and Descripcion.
            objDataTableCampos.Columns.Add("Campo", typeof (string));
            objDataTableCampos.Columns.Add("Descripcion", typeof (string));

            //Añadimos la tabla a la coleccion
            objDataSetCampos.Tables.Add (objDataTableCampos);

            //Vemos que se trata de hacer y lo llenamos en consecuencia
            switch (eTipoPlantilla)
            {
                // Each enum value is routed to the list that mirrors one document method:
                // SuministroArticulos to ContratoSuministroArticulos, RetencionDeIVA to
                // ComprobanteRetencionIva and Pagares to ReimpresionDePagares. A value with no
                // case here returns the DataSet with an empty table.
                case Enumerados.TipoPlantilla.GeneracionSubcontratas:
                    VerCamposDeLaPlantillaGeneracionSubcontratas(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.PedidoArticulos:
                    VerCamposDeLaPlantillaPedidoArticulos(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.PeticionPrecioArticulos:
                    VerCamposDeLaPlantillaPeticionPrecioArticulos (ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.PeticionPrecioDescompuestos:
                    VerCamposDeLaPlantillaPeticionPrecioDescompuestos(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.SuministroArticulos:
                    VerCamposDeLaPlantillaSuministroArticulos(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.RetencionDeIVA:
                    VerCamposDeLaPlantillaRetencionDeIva(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.FacturasDeVentaFacturas:
                    VerCamposDeLaPlantillaFacturasDeVentaFacturas(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.FacturasDeVentaAlbaranes:
                    VerCamposDeLaPlantillaFacturasDeVentaAlbaranes(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.DocumentoDeReserva:
                    VerCamposDeLaPlantillaDocumentoDeReserva(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.Pagares:
                    VerCamposDeLaPlantillaReimpresionPagares(ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.DatosDeTrabajadores:
                    VerCamposDeLaPlantillaDatosDeTrabajadores (ref objDataSetCampos);
                    break;
                case Enumerados.TipoPlantilla.CotizacionProducto:
                    VerCamposDeLaPlantillaCotizacionProducto(ref objDataSetCampos);
                    break;
            }//switch(eTipoPlantilla)

            //Devolvemos el dataset lleno
            return objDataSetCampos;
        }// public static DataSet VerCamposDeLaPlantilla(Enumerados.TipoPlantilla eTipoPlantilla)

        /// <summary>
        /// Lists the names filled by ContratoSuministroArticulos. \PoblacionEmp\ appears twice, and
        /// InsertarElemento does no duplicate check, so the result holds two rows for it.
        /// </summary>
        private static void VerCamposDeLaPlantillaSuministroArticulos (ref DataSet objDataSetCampos)
        {

            CrearNuevoElemento (ref objDataSetCampos, @"\CodigoContr\", "Código de contrato");
            CrearNuevoElemento (ref objDataSetCampos, @"\PoblacionEmp\", "Población Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\FechaContrato\", "Fecha Contrato");

            // Company entries pair with the Empresa lookups made with
            // BrariTor.DatosUserGeneral.Empresa. The representative entries pair with the first
            // EmApo row and with Empresa.Apoderado.
            CrearNuevoElemento (ref objDataSetCampos, @"\NombreEmp\", "Nombre Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\DireccionEmp\", "Dirección Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\TelefonoEmp\", "Teléfono de la empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\CPEmp\", "Código Postal Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\PoblacionEmp\", "Población Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\ProvinciaEmp\", "Provincia Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\PaisEmp\", "País Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\CIFEmp\", "CIF Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\NombreApoderadoEmp\", "Apoderado Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\NIFApoderadoEmp\", "NIF Apoderado Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\CargoApoderadoEmp\", "Cargo Apoderado Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\NotarioApoderadoEmp\", "Notario Apoderado Empresa");

            // Supplier entries pair with the RePro lookups keyed by the supplier stored on the
            // contract.
            CrearNuevoElemento (ref objDataSetCampos, @"\NombreProv\", "Nombre Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\DireccionProv\", "Dirección Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\CPProv\", "Código Postal Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\PoblacionProv\", "Población Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\ProvinciaProv\", "Provincia Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\PaisProv\", "Pais del proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\NIFProv\", "NIF/CIF Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\NombreApoderadoProv\", "Nombre Apoderado Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\CargoApoderadoProv\", "Cargo Apoderado Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\NotarioApoderadoProv\", "Notario Apoderado Proveedor");
            // These four pair with the G7Contra values converted to text, and \FormaPago\ holds
            // the FPago description.
            CrearNuevoElemento (ref objDataSetCampos, @"\DiasEntrega\", "Días entrega");
            CrearNuevoElemento (ref objDataSetCampos, @"\ImporteAval\", "Aval");
            CrearNuevoElemento (ref objDataSetCampos, @"\ImporteAnticipo\", "Importe Anticipo");
            CrearNuevoElemento (ref objDataSetCampos, @"\PorcentajeAnticipo\", "Porcentaje Anticipo");
            CrearNuevoElemento (ref objDataSetCampos, @"\FormaPago\", "Forma Pago");
            CrearNuevoElemento (ref objDataSetCampos, @"\NombreObra\", "Nombre Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\DireccionObra\", "Dirección Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\CPObra\", "Código Postal Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\PoblacionObra\", "Población Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\ProvinciaObra\", "Provincia Obra");

            // sTabla is only descriptive text for the Tipo column. The link to the data is the A.
            // prefix, which must equal the alias passed to AgregararTabla.
            string sTabla = "Artículos";
            CrearNuevoElemento (ref objDataSetCampos, @"\A.ArtCod\", "Código Artículo", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\A.ArtDes\", "Nombre Artículo", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\A.Precio\", "Precio Artículo", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\A.FePetici\", "Fecha Petición", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\A.FeRecepc\", "Fecha Recepción", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\A.Descuent\", "Descuento", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\A.Unidades\", "Unidades", sTabla);
        }//private static void VerCamposDeLaPlantillaSuministroArticulos ()

        /// <summary>
        /// Lists the names filled by GeneracionSubcontratas, including the representative columns
        /// of table A and the chapter and descompuesto tables C and D.
        /// </summary>
        private static void VerCamposDeLaPlantillaGeneracionSubcontratas (ref DataSet objDataSetCampos)
        {
            CrearNuevoElemento (ref objDataSetCampos, (@"\CodigoContr\"), "Código de subcontrata");
            CrearNuevoElemento (ref objDataSetCampos, (@"\FechaContrato\"), "Fecha de generación del contrato");

            // Only \Denominacion_empresa\ is looked up with the subcontract code; the other
            // company entries use the lookups that take only the connection.
            CrearNuevoElemento (ref objDataSetCampos, @"\Denominacion_empresa\", "Denominación de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\Direccion_de_Empresa\", "Domicilio de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\Codigo_Postal\", "Código Postal de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\CIF_Empresa\", "CIF de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\Telefono_Empresa\", "Teléfono de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\Fax_Empresa\", "Fax de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\Email_Empresa\", "Email de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\PoblacionEmp\", "Población de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\ProvinciaEmp\", "Provincia de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\Pais_Empresa\", "País de la Empresa");

            // These four are columns of the representative table, not variables, hence their A.
            // prefix.
            CrearNuevoElemento (ref objDataSetCampos, @"\A.NombreApoderadoEmp\", "Apoderado de la Empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\A.NIFApoderadoEmp\", "NIF del apoderado de la empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\A.CargoApoderadoEmp\", "Cargo del apoderado de la empresa");
            CrearNuevoElemento (ref objDataSetCampos, @"\A.NotarioApoderadoEmp\", "Notario del apoderado de la empresa");

            CrearNuevoElemento (ref objDataSetCampos, @"\Codigo_de_Obra\", "Código de la Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\Descripcion_de_Obra\", "Descripción de la Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\Direccion_de_Obra\", "Dirección 0de la Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\CodigoPostal_de_Obra\", "Código Postal de la obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\Telefono_de_Obra\", "Teléfono de la Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\Fax_de_Obra\", "Fax de la Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\TipoIva_de_Obra\", "Tipo de Iva");
            CrearNuevoElemento (ref objDataSetCampos, @"\JefedeOBra_de_Obra\", "Jefe de Obra");
            CrearNuevoElemento (ref objDataSetCampos, @"\JefedeProduccion_de_Obra\", "Jefe de Producción");
            CrearNuevoElemento (ref objDataSetCampos, @"\ClienteDeObra\", "Cliente propietario de la obra");

            // Supplier entries pair with the RePro lookups keyed by iCodProveedor in
            // GeneracionSubcontratas.
            CrearNuevoElemento (ref objDataSetCampos, @"\Codigo_de_Proveedor\", "Código de Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\Nombre_de_Proveedor\", "Nombre del proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\Apellido1_de_Proveedor\", "1º Apellido");
            CrearNuevoElemento (ref objDataSetCampos, @"\Apellido2_de_Proveedor\", "2º Apellido");
            CrearNuevoElemento (ref objDataSetCampos, @"\Empresa_de_Proveedor\", "Nombre de la Empresa Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\DNI_de_Proveedor\", "D.N.I. del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\Direccion_de_Proveedor\", "Dirección del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\CodigoPostal_de_Proveedor\", "Código Postal del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\PoblacionProv\", "Población del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\ProvinciaProv\", "Provincia del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\Telefono_de_Proveedor\", "Teléfono del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\Fax_de_Proveedor\", "Fax del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\IVA_de_Proveedor\", "Iva por Defecto");
            CrearNuevoElemento (ref objDataSetCampos, @"\DescIVA_de_Proveedor\", "Descripicçon del IVA del proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\CodigoRet_de_Proveedor\", "Código de retención");
            CrearNuevoElemento (ref objDataSetCampos, @"\DescRet_de_Proveedor\", "Descripción de la Retención");
            CrearNuevoElemento (ref objDataSetCampos, @"\%Ret_de_Proveedor\", "Porcentaje de retención defecto");
            CrearNuevoElemento (ref objDataSetCampos, @"\ProvinciaRet_de_Proveedor\", "Código Provincia (Ret)");
            CrearNuevoElemento (ref objDataSetCampos, @"\PorcRetFact_de_Proveedor\", "Porcentaje Retención Factura");
            CrearNuevoElemento (ref objDataSetCampos, @"\NombreApoderadoProv\", "Apoderado del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\CargoApoderadoProv\", "Cargo del apoderado del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\NotarioApoderadoProv\", "Notario del apoderador del Proveedor");
            CrearNuevoElemento (ref objDataSetCampos, @"\FormaPagoProveedor\", "Forma de pago del Proveedor");
            // \DescripcionesCapitulos\ is the comma-joined chapter text built in
            // GeneracionSubcontratas.
            CrearNuevoElemento (ref objDataSetCampos, @"\DescripcionesCapitulos\", "Lista de los capítulos subcontratados, separados por comas.");

            string sTabla = "Capitulos";
            CrearNuevoElemento (ref objDataSetCampos, @"\C.CodCapitulo\", "Código de Capítulo de la Obra", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.DescCapitulo\", "Descripción del Capítulo", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.UnidContratadasCap\", "Unidades Subt Capítulo", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.UnidSubtMaq\", "Unidades Subt de Maquinaria", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.UnidSubtManoObra\", "Unidades Subt de Mano de Obra", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.UnidSubtMat\", "Unidades Subt de Material", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.UnidTotSubt\", "Unidades Totales Subcontratada", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.ImpSubtMaq\", "Importe Subt Maquinaria", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.ImpSubtMateriales\", "Importe Subt Material", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.ImpSubtManoObra\", "Importe Subt Mano de Obra", sTabla);
            CrearNuevoElemento (ref objDataSetCampos, @"\C.ImpSubtImpTotal\", "Importe Total", sTabla);

            sTabla = "Descompuestos";
            CrearNuevoElemento(ref objDataSetCampos, @"\D.ImpPresupuestado\", "Importe Presupuestado", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.CodDescompuesto\", "Código de Descompuesto", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.DescDescompuesto\", "Descripción del Descompuesto", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.UnidPresupuestadas\", "Unidades Presupuestadas", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.TipoUnidad\", "Tipo de unidad", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.CodFamiliaDescomp\", "Código de la Familia del Descompuesto", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.CodSubfamiliaDescomp\", "Código de subfamilia del descompuesto", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.TipoSubt\", "Tipo de Subcontratación", sTabla);
            // \D.TotalPresupuestado\ is the column computed in GeneracionSubcontratas as units ×
            // (amount − discount), not a column of the original query.
            CrearNuevoElemento(ref objDataSetCampos, @"\D.TotalPresupuestado\", "Total Presupuestado", sTabla);
        }//private static void VerCamposDeLaPlantillaGeneracionSubcontratas()

        /// <summary>
        /// Lists the names for PeticionPrecioArticulos, where table A is supplied by the caller.
        /// </summary>
        private static void VerCamposDeLaPlantillaPeticionPrecioArticulos (ref DataSet objDataSetCampos)
        {
            //Crearemos la lista de columnas de la que dispondremos
            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreEmpresa\"), "Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionEmpresa\"), "Dirección empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionComplemento\"), "Código postal, población y provincia empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Telefono\"), "Teléfono");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FaxEmpresa\"), "Fax empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\EMailEmpresa\"), "EMail Empresa");

            // The recipient entry pairs with ProConta.PrimerNombreContacto; the other supplier
            // entries pair with RePro.
            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreContacto\"), "Destinatario");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FaxProveedor\"), "Fax proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreProveedor\"), "Nombre proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\EMailProveedor\"), "E-Mail proveedor");

            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreUsuario\"), "Nombre usuario");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FechaPeticion\"), "Fecha petición");

            CrearNuevoElemento(ref objDataSetCampos, (@"\Obra\"), "Obra");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionObra\"), "Dirección obra");
            // \Aval\ is the guarantee text that ends in the euro sign.
            CrearNuevoElemento(ref objDataSetCampos, (@"\Aval\"), "Aval");
            string sTabla = "Pedidos de Artículos";
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Codigo\"), "Código de Artículo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Descripcion\"), "Descripción del Artículo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Unidades\"), "Cantidad de Unidades", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.PreObservaciones\"), "Observaciones o comentarios", sTabla);
        }// private static void VerCamposDeLaPlantillaPeticionPrecioArticulos (ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for PeticionPrecioDescompuestos; the D columns describe the caller's
        /// table.
        /// </summary>
        private static void VerCamposDeLaPlantillaPeticionPrecioDescompuestos (ref DataSet objDataSetCampos)
        {
            //Crearemos la lista de columnas de la que dispondremos
            CrearNuevoElemento(ref objDataSetCampos, (@"\Empresa\"), "Descripción de la empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionEmpresa\"), "Dirección empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionComplemento\"), "Código postal, población y provincia empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Telefono\"), "Teléfono");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Fax\"), "Fax empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\EMail\"), "E-Mail empresa");

            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreContacto\"), "Destinatario");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FaxProveedor\"), "Fax proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreProveedor\"), "Nombre proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\EMailProveedor\"), "E-Mail proveedor");

            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreUsuario\"), "Nombre usuario");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FechaPeticion\"), "Fecha petición");

            CrearNuevoElemento(ref objDataSetCampos, (@"\Obra\"), "Obra");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionObra\"), "Dirección obra");

            string sTabla = @"Petición de precios Descompuestos";
            CrearNuevoElemento(ref objDataSetCampos, (@"\D.Codigo\"), "Código", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\D.Descripcion\"), "Descripción", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\D.DescripcionLarga\"), "Descripción completa", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\D.Tipo\"), "Tipo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\D.Unidades\"), "Unidades", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\D.Aval\"), "Aval", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\D.PreObservaciones\"), "Observaciones", sTabla);
        }//private static void VerCamposDeLaPlantillaPeticionPrecioDescompuestos (ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for PedidoArticulos, whose article table A also comes from the caller.
        /// </summary>
        private static void VerCamposDeLaPlantillaPedidoArticulos (ref DataSet objDataSetCampos)
        {
            //Crearemos la lista de columnas de la que dispondremos
            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreEmpresa\"), "Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionEmpresa\"), "Dirección empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionComplementoEmpresa\"), "Código postal, población y provincia empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CIFEmpresa\"), "CIF");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TelefonoEmpresa\"), "Teléfono");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FaxEmpresa\"), "Fax empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\EMailEmpresa\"), "E-Mail empresa");

            // The supplier entries pair with RePro lookups made with the caller's supplier code.
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodigoProveedor\"), "Destinatario");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NombreProveedor\"), "Nombre proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionProveedor\"), "Nombre proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionComplementoProveedor\"), "Nombre proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CIFProveedor\"), "CIF proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TelefonoProveedor\"), "Teléfono proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FaxProveedor\"), "Fax proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\EMailProveedor\"), "E-Mail proveedor");

            CrearNuevoElemento(ref objDataSetCampos, (@"\CodigoObra\"), "Código obra");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DescripcionObra\"), "Descripción obra");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionObra\"), "Direccion obra");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionComplementoObra\"), "Código postal, población y provincia obra");
            CrearNuevoElemento(ref objDataSetCampos, (@"\EncargadoObra\"), "Encargado obra");

            // \FormaPago\ and \FechaEntrega\ pair with the PediCab lookups, while the order number
            // and order date come from the caller.
            CrearNuevoElemento(ref objDataSetCampos, (@"\NumeroPedido\"), "Número pedido");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FormaPago\"), "Forma de pago");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FechaPedido\"), "Fecha de pedido");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FechaEntrega\"), "Fecha de entrega");

            //Añadimos la tabla con los artículos
            string sTabla = "Artículos";
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Codigo\"), "Código", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Descripcion\"), "Descripcion", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Descuento\"), "Descuento", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Unidades\"), "Unidades", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Precio\"), "Precio", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\A.Importe\"), "Importe", sTabla);

        }// private static void VerCamposDeLaPlantillaPedidoArticulos (ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for ComprobanteRetencionIva.
        /// </summary>
        private static void VerCamposDeLaPlantillaRetencionDeIva (ref DataSet objDataSetCampos)
        {
            CrearNuevoElemento(ref objDataSetCampos, (@"\NomEmp\"), "Nombre Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DirEmp\"), "Dirección Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CIFEmpresa\"), "CIF de la Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TelEmp\"), "Teléfono Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CPEmp\"), "Código Postal Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PobEmp\"), "Población Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProviEmp\"), "Provincia Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PaisEmp\"), "País Empresa");

            CrearNuevoElemento(ref objDataSetCampos, (@"\NomProv\"), "Nombre Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CIFProv\"), "CIF Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DirProv\"), "Dirección Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TelProv\"), "Teléfono Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CPProv\"), "Código Postal Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PobProv\"), "Población Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProviProv\"), "Provincia Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PaisProv\"), "País Proveedor");

            CrearNuevoElemento(ref objDataSetCampos, (@"\NumFac\"), "Número de Factura");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FecFac\"), "Fecha de Factura"); 

            // The F. and I. entries here use the overload without a table name, so their Tipo
            // reads as header substitution even though the names carry a table prefix.
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCSUSTRIB\"), "Sustento Tributario");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCDEVIVA\"), "Devolución Iva");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCTIPOPR\"), "Tipo Id. Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCODTC\"), "Tipo Comprobante");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCVESTNRO\"), "Numero Serie Establecimiento");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCVPENRO\"), "Numero Serie Punto de Venta");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCVSEC\"), "Secuencial");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCVAUT\"), "Numero Autorización");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCFECREG\"), "Fecha Registro");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCVFEC\"), "Fecha Emisión");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCVFCAD\"), "Fecha Caducidad");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCBICERO\"), "Base Imp. 0%");

            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCRENTAEST\"), "Numero Serie Establecimiento Retención");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCRENTANRORET\"), "Numero Serie Punto de Venta Retención");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCRENTASEC\"), "Secuencial Retención");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCOMPRETFE\"), "Fecha Emisión Retención");

            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCOMPMODTIPO\"), "Tipo Comprobante Nota C/D");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCOMPMODEST\"), "Numero Serie Establecimiento Nota C/D");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCOMPMODNRO\"), "Numero Serie Punto de Venta Nota C/D");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCOMPMODSEC\"), "Secuencial Nota C/D");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCCOMPRETAUT\"), "Número Autorización Comprobante Retención");
            CrearNuevoElemento(ref objDataSetCampos, (@"\F.RCFECHAEMISION\"), "Fecha Emisión Nota C/D");

            CrearNuevoElemento(ref objDataSetCampos, (@"\I.BaseImpIVATotal\"), "Base Imponible de IVA Total");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.CodPorcIVATotal\"), "Código de porcentaje de IVA Total");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.PorcIVA\"), "Porcentaje de IVA");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.MontoIVATotal\"), "Monto de IVA Total");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.MontoIVABienes\"), "Monto de IVA Bienes");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.CodPorcRetIVABienes\"), "Código de porcentaje de retención de IVA Bienes");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.PorcRetIvaBienes\"), "Porcentaje de retención de IVA Bienes");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.MontoRetIVABienes\"), "Monto de retención de IVA Bienes");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.MontoIVAServicios\"), "Monto de IVA Servicios");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.CodPorcRetIVAServicios\"), "Código de porcentaje de retención de IVA Servicios");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.PorcRetIvaServ\"), "Porcentaje de retención de IVA Servicios");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.MontoRetIVAServicios\"), "Monto de retención de IVA Servicios");
            // These two are the totals ComprobanteRetencionIva computes from the first retention
            // row.
            CrearNuevoElemento(ref objDataSetCampos, (@"\MontoRetsIVA\"), "Monto total de retenciones de IVA");
            CrearNuevoElemento(ref objDataSetCampos, (@"\MontoTotalRetenciones\"), "Monto total de retenciones practicadas");

            CrearNuevoElemento(ref objDataSetCampos, (@"\I.BaseImpIRPF\"), "Base Imponible de IRPF");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.CodRetIRPF\"), "Código de retención de IRPF");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.PorcRetIRPF\"), "Porcentaje de retención de IRPF");
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.MontoRetIRPF\"), "Monto de retención de IRPF");

        }// private static void VerCamposDeLaPlantillaRetencionDeIva(ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for FacturasDeVentaFacturas.
        /// </summary>
        private static void VerCamposDeLaPlantillaFacturasDeVentaFacturas (ref DataSet objDataSetCampos)
        {
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodigoEmpresa\"), "Código de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Serie\"), "Serie");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Numero\"), "Número");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CIFEmpresa\"), "CIF");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NomEmpresa\"), "Nombre de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DirEmpresa\"), "Dirección de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TelEmpresa\"), "Teléfono de la empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FaxEmpresa\"), "Fax de la empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CPEmpresa\"), "Código Postal de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PobEmpresa\"), "Población de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProvEmpresa\"), "Provincia de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PaisEmpresa\"), "País de empresa");

            // These header entries receive either the first header row's values or the text
            // defaults of the else branch.
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodDelegacion\"), "Código de delegación");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NomDelegacion\"), "Nombre de delegación");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionEntrega\"), "Dirección de entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Fecha\"), "Fecha");

            CrearNuevoElemento(ref objDataSetCampos, (@"\CodCliente\"), "Código de cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NomCliente\"), "Nombre de cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DNICIFCliente\"), "DNI o CIF del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DirCliente\"), "Dirección del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CPCliente\"), "Código postal del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PobCliente\"), "Población del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProvCliente\"), "Provincia del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PaisCliente\"), "País del cliente");

            CrearNuevoElemento(ref objDataSetCampos, (@"\TipoFactura\"), "Tipo de factura");
            CrearNuevoElemento(ref objDataSetCampos, (@"\RetencionFacPorc\"), "Porcentaje de retención en factura");
            CrearNuevoElemento(ref objDataSetCampos, (@"\RetencionBI\"), "Retención sobre base imponible");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FPRetencion\"), "F.P. Retención");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodigoRet\"), "Código de retenciones");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProvinciaRet\"), "Provincia retenciones");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Retencion\"), "Porcentaje de retención");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TipoIVA\"), "Tipo de IVA a aplicar");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FormaPago\"), "Forma de pago");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DescFormaPago\"), "Descripción de la forma de pago");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Descuento\"), "Descuento");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DireccionEntregaDesc\"), "Descripción de la dirección de entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NroReservaFac\"), "Número de reserva de factura");

            // These five are the amounts computed in FacturasDeVentaFacturas: base, VAT,
            // retention, its negative, and base plus VAT.
            CrearNuevoElemento(ref objDataSetCampos, (@"\BaseImponible\"), "Base Imponible");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TotalIva\"), "Importe total de Iva");
            CrearNuevoElemento(ref objDataSetCampos, (@"\RetBIimporte\"), "Importe de retención");
            CrearNuevoElemento(ref objDataSetCampos, (@"\RetFactura\"), "Importe de retención (En negativo)");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TotalFactura\"), "Importe total de la factura");

            //Para la tabla de líneas de factura
            string sTabla = "Lineas de factura";
            // The L., I. and V. entries pair with the three tables added under those aliases from
            // ImFra1, ImFra11 and ImFra2.
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.CodEmp\"), "Código de empresa", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.Serie\"), "Serie", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.NroFac\"), "Número de factura", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.NroLinea\"), "Número de línea", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.Concepto\"), "Concepto", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.TipoRet\"), "Tipo de retención", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.Cantidad\"), "Cantidad", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.PVU\"), "P.V.U.", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.TipoIVA\"), "Tipo de IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.Importe\"), "Importe", sTabla);

            //Para la tabla de resumen de códigos de IVA
            sTabla = "Resumen por código de IVA";
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.CodEmp\"), "Código de empresa", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.Serie\"), "Serie", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.NroFac\"), "Número de factura", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.TipoIva\"), "Tipo de IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.DescIva\"), "Descripción de IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.BaseImp\"), "Base imponible", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.PorcIva\"), "% IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.ImpIva\"), "Importe IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.PorcRec\"), "% Recargo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.ImpRec\"), "Importe Recargo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.PorcIgic\"), "% I.G.I.C.", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.ImpIgic\"), "Importe I.G.I.C.", sTabla);

            //Para la tabla de Vencimientos
            sTabla = "Vencimientos";
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.CodEmp\"), "Código de empresa", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.Serie\"), "Serie", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.NroFac\"), "Número de factura", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.NroLinea\"), "Número de línea", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.FechaVto\"), "Fecha de vencimiento", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.Importe\"), "Importe", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.TipoRecibo\"), "Tipo de recibo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.ReciboRet\"), "Recibo retención S/N", sTabla);
        }// private static void VerCamposDeLaPlantillaFacturasDeVentaFacturas(ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for FacturasDeVentaAlbaranes. The L., I. and V. columns come from
        /// FacturacionAlbaranes, GFAVe11 and GFAVe1.
        /// </summary>
        private static void VerCamposDeLaPlantillaFacturasDeVentaAlbaranes(ref DataSet objDataSetCampos)
        {
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodEmp\"), "Código de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NomEmp\"), "Nombre de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DirEmp\"), "Dirección de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CPEmp\"), "Código Postal de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PobEmp\"), "Población de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProvEmp\"), "Provincia de empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PaisEmp\"), "País de empresa");

            CrearNuevoElemento(ref objDataSetCampos, (@"\Serie\"), "Serie");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Numero\"), "Número");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Fecha\"), "Fecha");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Refer\"), "Referencia");

            CrearNuevoElemento(ref objDataSetCampos, (@"\CodCli\"), "Código de cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NomCli\"), "Nombre de cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DirCli\"), "Dirección del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CPCli\"), "Código postal del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DNICIF\"), "DNI /CIF del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PobCli\"), "Población del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProvCli\"), "Provincia del cliente");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PaisCli\"), "País del cliente");

            // The delivery entries pair with the TeCliDir and CPostale lookups keyed by the
            // header's delivery address code.
            CrearNuevoElemento(ref objDataSetCampos, (@"\DtoFinan\"), "Descuento Financiero");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DirEnt\"), "Dirección de entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CompDir\"), "Complemento dirección de entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CPEnt\"), "Código postal entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PobEnt\"), "Población de entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ProvEnt\"), "Provincia de entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\PaisEnt\"), "Pais de entrega");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodForPago\"), "Código forma de pago");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DesForPago\"), "Descripción forma de pago");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodMoneda\"), "Moneda");

            CrearNuevoElemento(ref objDataSetCampos, (@"\TotalImporte\"), "Importe total");
            // \Total%Desc\ matches the variable name, percent sign included.
            CrearNuevoElemento(ref objDataSetCampos, (@"\Total%Desc\"), "Descuento total");
            CrearNuevoElemento(ref objDataSetCampos, (@"\BaseImp\"), "Base imponible");
            CrearNuevoElemento(ref objDataSetCampos, (@"\IVA\"), "I.V.A.");
            CrearNuevoElemento(ref objDataSetCampos, (@"\TotalFact\"), "Total");

            //Para la tabla de líneas de factura
            string sTabla = "Lineas de factura";
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.NROALBARAN\"), "Nro. albarán", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.CODARTICULO\"), "Cód. artículo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.DESCRIPCION\"), "Descrip. artículo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.DTOARTICULO\"), "Desc. artículo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.PRECIOVTA\"), "Precio venta", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.UNIDADES\"), "Unidades", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\L.IMPORTE\"), "Importe", sTabla);

            //Para la tabla de resumen de códigos de IVA
            sTabla = "Resumen por código de IVA";
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GIVAIIM\"), "Tipo de IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GBASIIM\"), "Base imponible", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GPORIIM\"), "Porcentaje IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GIMPIIM\"), "Importe IVA", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GRECIIM\"), "Porc. recargo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GIMRIIM\"), "Importe recargo", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GIGIIIM\"), "Porc. IGIC", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\I.GIMIIIM\"), "Importe IGIC", sTabla);

            //Para la tabla de Vencimientos
            sTabla = "Vencimientos";
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.NROLINEA\"), "Nro. línea", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.FECHAVTO\"), "Vencimiento", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, (@"\V.IMPORTE\"), "Importe", sTabla);
        }// private static void VerCamposDeLaPlantillaFacturasDeVentaAlbaranes(ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for DocumentoDeReserva; here the table names are passed as literals
        /// rather than through a variable.
        /// </summary>
        private static void VerCamposDeLaPlantillaDocumentoDeReserva (ref DataSet objDataSetCampos)
        {
            CrearNuevoElemento(ref objDataSetCampos, @"\NombreEmpresa\", "Nombre Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\DireccionEmpresa\", "Dirección Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\TelefonoEmpresa\", "Teléfono Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\CPEmpresa\", "Código Postal Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\PoblacionEmpresa\", "Población Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\ProvinciaEmpresa\", "Provincia Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\PaisEmpresa\", "País Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\CIFEmpresa\", "CIF Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\FaxEmpresa\", "Fax Empresa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EMailEmpresa\", "E-Mail Empresa");

            // Promotion entries pair with the Promocio lookups and with the CPostale lookups keyed
            // by the promotion's postal code.
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoPromocion\", "Código Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\NombreProm\", "Nombre Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\DireccionProm\", "Dirección Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\CPProm\", "Código Postal Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\PoblacionProm\", "Población Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\ProvinciaProm\", "Provincia Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\PaisProm\", "País Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\FechaEntregaProm\", "Fecha Entrega");

            // Reservation entries pair with the Reservas and ReObs lookups keyed by company and
            // reservation code.
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoReserva\", "Código de Reserva");
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoRenovacion\", "Código de Renovación");
            CrearNuevoElemento(ref objDataSetCampos, @"\FechaReserva\", "Fecha Reserva");
            CrearNuevoElemento(ref objDataSetCampos, @"\FechaFinValidez\", "Fecha Fin Validez");
            CrearNuevoElemento(ref objDataSetCampos, @"\DireccionEnvio\", "Dirección Envio");
            CrearNuevoElemento(ref objDataSetCampos, @"\CPREs\", "Código Postal Reserva");
            CrearNuevoElemento(ref objDataSetCampos, @"\PoblacionRes\", "Población Reserva");
            CrearNuevoElemento(ref objDataSetCampos, @"\ProvinciaRes\", "Provincia Reserva");
            CrearNuevoElemento(ref objDataSetCampos, @"\PaisRes\", "País Reserva");
            CrearNuevoElemento(ref objDataSetCampos, @"\ObservacionRes\", "Observación");

            //Tabla de relacionados
            CrearNuevoElemento(ref objDataSetCampos, @"\T.CODTITULAR\", "Cod. Titular", "Titulares");
            // The T. entries describe the holders table added under alias T.
            CrearNuevoElemento(ref objDataSetCampos, @"\T.TIPOTITULAR\", "Tip. Titular", "Titulares");
            CrearNuevoElemento(ref objDataSetCampos, @"\T.NOMBRETITULAR\", "Nombre", "Titulares");
            CrearNuevoElemento(ref objDataSetCampos, @"\T.PORCCOMPRA\", "% de Compra ", "Titulares");
            CrearNuevoElemento(ref objDataSetCampos, @"\T.PORCUSUFRUCTO\", "% de Usufructo", "Titulares");
            
            //Tabla de señales
            CrearNuevoElemento(ref objDataSetCampos, @"\S.FECHASEN\", "Fecha Señal", "Señales");
            // The S. entries describe the deposits table added under alias S.
            CrearNuevoElemento(ref objDataSetCampos, @"\S.TIPOSEN\", "Tipo", "Señales");
            CrearNuevoElemento(ref objDataSetCampos, @"\S.IMPORTESEN\", "Importe Señal", "Señales");
            CrearNuevoElemento(ref objDataSetCampos, @"\S.BANCOSEN\", "Banco", "Señales");
            CrearNuevoElemento(ref objDataSetCampos, @"\S.NOMBANCOSEN\", "Nombre Banco", "Señales");
            CrearNuevoElemento(ref objDataSetCampos, @"\S.AGENCIASEN\", "Agencia", "Señales");
            CrearNuevoElemento(ref objDataSetCampos, @"\S.NOMAGENCIASEN\", "Nombre Agencia", "Señales");
            CrearNuevoElemento(ref objDataSetCampos, @"\S.CUENTASEN\", "Cuenta", "Señales");
            CrearNuevoElemento(ref objDataSetCampos, @"\S.DCSEN\", "D.C.", "Señales");

            //Tabla de Productos Anexos
            CrearNuevoElemento(ref objDataSetCampos, @"\P.CODPRODPRINCIPAL\", "Cod. Prod. Principal", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.CODPRODANEXO\", "Cod. Prod. Anexo", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.PRECVTABASEPRINC\", "P. Vta. Base Principal", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.IMPLIBRESPRINC\", "Importes Libres Principal", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.PRECFINPRINC\", "Precio Final Principal", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.PRECVTABASEANEXO\", "Precio de Venta Base Anexos", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.IMPLIBRESANEXO\", "Importes Libres Anexos", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.PRECFINANEXO\", "Precio Final Anexos", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.PRECVTABASETOT\", "Precio Venta Base Total", "Productos Anexos");


            CrearNuevoElemento(ref objDataSetCampos, @"\P.TIPOPRODUCTO\", "Tipo de Producto ", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.CATEGPRODUCTO\", "Categoría de Producto", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.PORTAL\", "Portal", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.PLANTA\", "Planta", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.LETRA\", "Letra", "Productos Anexos");

            CrearNuevoElemento(ref objDataSetCampos, @"\P.BLOQUE\", "Bloque", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.ZONA\", "Zona", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.HIPOTECA\", "Hipoteca", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.METROSCONST\", "Metros Construidos", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.METROUTIL\", "Metros Utiles", "Productos Anexos");
            CrearNuevoElemento(ref objDataSetCampos, @"\P.SUPERFTERRENO\", "Superficie Terreno", "Productos Anexos");

        }// private static void VerCamposDeLaPlantillaDocumentoDeReserva(ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for ReimpresionDePagares: C. entries are columns of the header table,
        /// and the unprefixed ones are variables built in that method.
        /// </summary>
        private static void VerCamposDeLaPlantillaReimpresionPagares (ref DataSet objDataSetCampos)
        {
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.NombreProveedor\"), "Nombre del Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.DireccionProveedor\"), "Dirección del Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.CodigoPostalProveedor\"), "Código postal del Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.CiudadProveedor\"), "Ciudad del Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.ProvinciaProveedor\"), "Provincia del Proveedor");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.NombreEmpresa\"), "Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.CiudadEmpresa\"), "Ciudad de la Empresa");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.FechaEmision\"), "Fecha de emisión del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Entidad\"), "Código de Entidad Bancaria");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.NombreEntidad\"), "Nombre de la Entidad Bancaria");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.DireccionEntidad\"), "Dirección de la Entidad Bancaria");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.DireccionComplementariaEntidad\"), "Dirección complementaria de la Entidad Bancaria");
            CrearNuevoElemento(ref objDataSetCampos, (@"\Oficina\"), "Oficina");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DCCuentaBancaria\"), "DC Cuenta Bancaria");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.NumeroCuenta\"), "Número de Cuenta Bancaria");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.IBAN\"), "Código IBAN"); 
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.NumeroPagare\"), "Número de pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.SeriePagare\"), "Serie del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.DCNumeroPagare\"), "DC Número Pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.CodigoIdentificacion\"), "Código de identificación");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DCCodigoIdentificacion\"), "DC Código de identificación");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.Importe\"), "Importe del Pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\C.FechaVencimiento\"), "Fecha de vencimiento del Pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FraseComprometoPagar\"), "Frase \"Por este pagaré (a la órden/ no a la órden) me comprometo a pagar...\"");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DiaELetras\"), "Día de emisión del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\MesE\"), "Mes de emisión del pagaré (en texto)");
            CrearNuevoElemento(ref objDataSetCampos, (@"\AnioE\"), "Año de emisión del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\FechaLetras\"), "Fecha completa de emisión del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\DiaV\"), "Día de vencimiento del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\MesV\"), "Mes de vencimiento del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\AnioV\"), "Año de vencimiento del pagaré");
            CrearNuevoElemento(ref objDataSetCampos, (@"\ImporteLetras\"), "Importe del pagaré (en texto) ");
            // The four control blocks are the padded values wrapped in marker characters, built in
            // ReimpresionDePagares.
            CrearNuevoElemento(ref objDataSetCampos, (@"\NumPagCodEntiCod\"), "Datos de control para el banco (bloque 1) ");
            CrearNuevoElemento(ref objDataSetCampos, (@"\AgeCod\"), "Datos de control para el banco (bloque 2) ");
            CrearNuevoElemento(ref objDataSetCampos, (@"\NumCtaCod\"), "Datos de control para el banco (bloque 3) ");
            CrearNuevoElemento(ref objDataSetCampos, (@"\CodIdentifCod\"), "Datos de control para el banco (bloque 4) ");
            

            //Añadimos la tabla con los detalles de los vencimientos de los pagarés
            string sTabla = "Vencimientos del pagaré (Facturas) ";
            // The six D. columns are the fixed layout produced either by depurarTable or by the
            // single empty row.
            CrearNuevoElemento(ref objDataSetCampos, @"\D.FechaFactura1\", "Fecha de factura 1", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.NumeroFactura1\", "Número de factura 1", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.Importe1\", "Importe de factura 1", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.FechaFactura2\", "Fecha de factura 2", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.NumeroFactura2\", "Número de factura 2", sTabla);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.Importe2\", "Importe de factura 2", sTabla);
        }// private static void VerCamposDeLaPlantillaReimpresionPagares(ref DataSet objDataSetCampos)

        /// <summary>
        /// Lists the names for DatosDeTrabajadores.
        /// </summary>
        private static void VerCamposDeLaPlantillaDatosDeTrabajadores (ref DataSet objDataSetCampos)
        {
            //Columnas de la tabla de trabajadores/DataTableFiltro
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorCodigo\", "Código de Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\CategoriaCodigo\", "Código de Categoría");
            CrearNuevoElemento(ref objDataSetCampos, @"\CategoriaNombre\", "Nombre de Categoría");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorNombre\", "Nombre del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorApellido1\", "Apellido 1 del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorApellido2\", "Apellido 2 del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorFNacimiento\", "Fecha de Nacimiento del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorDomicilio\", "Domicilio del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorCodigoPostal\", "Código Postal del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorPoblacion\", "Población del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorProvinicia\", "Provincia del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorPais\", "País del Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorTelefono\", "Teléfono Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorDNI\", "DNI Trabajador");
            CrearNuevoElemento(ref objDataSetCampos, @"\TrabajadorSeguridadSocial\", "Número de la Seguridad Social");
            // Company entries pair with columns 12 to 19 of the worker row and with the second
            // postal lookup.
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaCodigo\", "Código de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaFechaAlta\", "Fecha de Alta en Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaNombre\", "Nombre de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaCIF\", "CIF de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaDomicilio\", "Domicilio de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaCodigoPostal\", "Código Postal de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaPoblacion\", "Población de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaProvincia\", "Provincia de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaPais\", "País de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaTelefono\", "Teléfono de Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\EmpresaFax\", "Fax de Empresa activa");
            // The representative entries pair with columns 20 to 23 of the worker row.
            CrearNuevoElemento(ref objDataSetCampos, @"\ApoderadoDNI\", "DNI del Apoderado de la Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\ApoderadoNombre\", "Nombre del Apoderado de la Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\ApoderadoApellido1\", "Apellido 1 del Apoderado de la Empresa activa");
            CrearNuevoElemento(ref objDataSetCampos, @"\ApoderadoApellido2\", "Apellido 2 del Apoderado de la Empresa activa");


            //Columnas de la tabla de intercambios/DataTable2
            string sTablaIntercambios = "DetalleTrabajadores";

            // Tables D, C and R are the exchanges, courses and medical checks added in
            // DatosDeTrabajadores.
            CrearNuevoElemento(ref objDataSetCampos, @"\D.IntercambioFecha\", "Fecha del intercambio (EPI)", sTablaIntercambios);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.IntercambioCodigo\", "Código del artículo del Intercambio (EPI)", sTablaIntercambios);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.IntercambioDescripcion\", "Descripción del artículo del Intercambio (EPI)", sTablaIntercambios);
            CrearNuevoElemento(ref objDataSetCampos, @"\D.IntercambioCantidad\", "Cantidad de artículos (EPI)", sTablaIntercambios);
            
            
            //Columnas de la tabla de cursos /DataTable3
            string sTablaCursos = "CursosTrabajadores";
            CrearNuevoElemento(ref objDataSetCampos, @"\C.CursoFecha\", "Fecha del Curso", sTablaCursos);
            CrearNuevoElemento(ref objDataSetCampos, @"\C.CursoCodigo\", "Código del Curso", sTablaCursos);
            CrearNuevoElemento(ref objDataSetCampos, @"\C.CursoDescripcion\", "Descripción del Curso", sTablaCursos);
            CrearNuevoElemento(ref objDataSetCampos, @"\C.CursoProxFecha\", "Fecha del siguiente curso", sTablaCursos);
            CrearNuevoElemento(ref objDataSetCampos, @"\C.CursoProxCodigo\", "Código del siguiente curso", sTablaCursos);
            CrearNuevoElemento(ref objDataSetCampos, @"\C.CursoObservaciones\", "Observaciones", sTablaCursos);

            //Columnas de la tabla de Reconocimientos Médicos /DataTable4
            string sTablaReconocimientos = "ReconocimientosMedicos";
            CrearNuevoElemento(ref objDataSetCampos, @"\R.FechaReconocimiento\", "Fecha del Reconocimiento", sTablaReconocimientos);
            CrearNuevoElemento(ref objDataSetCampos, @"\R.ProveedorCodigo\", "Código del Proveedor", sTablaReconocimientos);
            CrearNuevoElemento(ref objDataSetCampos, @"\R.ProveedorNombre\", "Nombre del Proveedor", sTablaReconocimientos);
            // \R.FechaProximaRevision\ is the column whose minimum dates are replaced with DBNull
            // before the table is added.
            CrearNuevoElemento(ref objDataSetCampos, @"\R.FechaProximaRevision\", "Fecha de la Próxima Revisión", sTablaReconocimientos);
            CrearNuevoElemento(ref objDataSetCampos, @"\R.Revision\", "Revisión", sTablaReconocimientos);

        }// private static void VerCamposDeLaPlantillaDatosDeTrabajadores(ref DataSet objDataSetCampos) 

        /// <summary>
        /// Lists the names for CotizacionDeProducto, all of them plain variables read from the
        /// caller's table.
        /// </summary>
        private static void VerCamposDeLaPlantillaCotizacionProducto(ref DataSet objDataSetCampos)
        {
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoPromocion\", "Código Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\NombreProm\", "Nombre Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoProducto\", "Código Producto");
            CrearNuevoElemento(ref objDataSetCampos, @"\TipoProducto\", "Tipo de Producto");
            CrearNuevoElemento(ref objDataSetCampos, @"\PoblacionProm\", "Población Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\ProvinciaProm\", "Provincia Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\PaisProm\", "País Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\DistritoProm\", "Distrito Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\BarrioProm\", "Barrio Promoción");
            CrearNuevoElemento(ref objDataSetCampos, @"\ValorBien\", "Valor del Bien del Producto");
            CrearNuevoElemento(ref objDataSetCampos, @"\ValorReserva\", "Valor de la Reserva");
            CrearNuevoElemento(ref objDataSetCampos, @"\ValorSenal\", "Valor de la Señal");
            CrearNuevoElemento(ref objDataSetCampos, @"\ValorEntregaContado\", "Valor de la Entrega Contado");
            CrearNuevoElemento(ref objDataSetCampos, @"\ValorEntrada\", "Valor de la Entrada");
            CrearNuevoElemento(ref objDataSetCampos, @"\NumeroCuotas\", "Número de Cuotas de la Entrada");
            CrearNuevoElemento(ref objDataSetCampos, @"\ValorCuotaEntrada\", "Valor de las cuotas de la Entrada");
            CrearNuevoElemento(ref objDataSetCampos, @"\ValorHipoteca\", "Valor de la Hipoteca del Producto");
            CrearNuevoElemento(ref objDataSetCampos, @"\TasaInteres\", "Valor de la tasa de interés del Producto");
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoClienteP\", "Código del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\ApellidosClienteP\", "Apellidos del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\NombresClienteP\", "Nombres del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\DNIClienteP\", "D.N.I. del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\DireccionClienteP\", "Dirección del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\CiudadClienteP\", "Ciudad del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\ProvinciaClienteP\", "Provincia del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\PaisClienteP\", "País del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoPostalClienteP\", "Codigo Postal del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\TelParticularClienteP\", "Teléfono Particular del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\TelTrabajoClienteP\", "Teléfono Trabajo del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\EMailClienteP\", "Email del Cliente Potencial");
            CrearNuevoElemento(ref objDataSetCampos, @"\CodigoVendedor\", "Código del Vendedor");
            CrearNuevoElemento(ref objDataSetCampos, @"\NombreVendedor\", "Nombre del Vendedor");
            CrearNuevoElemento(ref objDataSetCampos, @"\TelefonoVendedor\", "Teléfono del Vendedor");
            CrearNuevoElemento(ref objDataSetCampos, @"\EMailVendedor\", "E-Mail del Vendedor ");

        }// private static void VerCamposDeLaPlantillaCotizacionProducto(ref DataSet objDataSetCampos)

        /// <summary>
        /// Table overload: Tipo becomes "Sustitución de columnas de la tabla " followed by the
        /// table name, so sTabla "Artículos" gives "Sustitución de columnas de la tabla Artículos".
        /// </summary>
        private static void CrearNuevoElemento (ref DataSet objDataSetCampos, string sCampo, string sDescripcion, string sNomTabla)
        {
            InsertarElemento(ref objDataSetCampos, "Sustitución de columnas de la tabla " + sNomTabla, sCampo, sDescripcion);
        }//private static void CrearNuevoElemento()

        /// <summary>
        /// Header overload: every entry created through it gets the same fixed Tipo text.
        /// </summary>
        private static void CrearNuevoElemento (ref DataSet objDataSetCampos, string sCampo, string sDescripcion)
        {
            InsertarElemento(ref objDataSetCampos, "Sustitución de texto en encabezado", sCampo, sDescripcion);
        }//private static void CrearNuevoElemento()

        /// <summary>
        /// Appends one row to the first table of the DataSet, which must have Tipo, Campo and
        /// Descripcion columns as created in VerCamposDeLaPlantilla. Rows keep the order of the
        /// calls, duplicates are not checked, and the DataSet passed in is changed in place.
        /// </summary>
        private static void InsertarElemento (ref DataSet objDataSetCampos, string sTipo, string sCampo, string sDescripcion)
        {
            DataRow objDataRow = objDataSetCampos.Tables[0].NewRow();
            objDataRow["Tipo"] = sTipo;
            objDataRow["Campo"] = sCampo;
            objDataRow["Descripcion"] = sDescripcion;
            objDataSetCampos.Tables[0].Rows.Add(objDataRow);
        }//private static void InsertarElemento()

    }//public class PlantillaRTF
}//namespace
