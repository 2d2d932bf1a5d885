/*
 * Builds the list of placeholder fields that each Word template type accepts, as rows in the first
 * table of a DataSet the caller passes in. One listing method per template type calls small
 * wrappers in a fixed sequence. Each wrapper sets a group label, called Tipo, and hands the field
 * on to InsertarElemento, which appends one row with Tipo, Campo and Descripcion columns. The
 * DataSet is the only shared state, and nothing here clears it, so rows pile up across calls. The
 * first table must already exist with those three columns before any listing method runs.
 */
namespace VelvoRia.Core.Comunes
{
    using System.Data;
    using VelvoRia.Core.Util;

    /// <summary>
    /// Métodos para el guardado de parámetros de la plantilla word
    /// </summary>
    internal partial class PlantillaWordController : BaseController
    {
        #region Métodos público

        /// <summary>
        /// Appends the 36 field rows for certification templates, in the order they are written
        /// below. The order of calls is the order of the rows, so moving a call moves where that
        /// field appears in the table. Company, customer, document, total and tax fields go into
        /// the header group. Chapter columns, final-sheet columns and the Vencimientos table
        /// columns each get their own group.
        /// </summary>
        internal void VerCamposDeLaPlantillaCertificacion(System.Data.DataSet objDataSetCampos)
        {
            // This template's company block has seven fields. Unlike the other four templates, it
            // has no phone, fax or e-mail placeholders.
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");

            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre de cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Dirección del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "País del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI /CIF del cliente");

            CrearElementoEncabezado(objDataSetCampos, "<<Serie>>", "Serie");
            CrearElementoEncabezado(objDataSetCampos, "<<Numero>>", "Número");
            CrearElementoEncabezado(objDataSetCampos, "<<Referencia>>", "Referencia");
            CrearElementoEncabezado(objDataSetCampos, "<<ContratoObra>>", "Contrato de la Obra");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaCobro>>", "Descripción forma de cobro");
            CrearElementoEncabezado(objDataSetCampos, "<<FechaFactura>>", "Fecha de la factura");

            // The three chapter columns get the "02" group label, not the header label, so they
            // are listed apart from the single-value fields around them.
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloCodigo>>", "Código del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloDescripcion>>", "Descripción del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloImporte>>", "Total de venta a origen");

            // These two totals appear after the chapter rows but use the header group, so they are
            // listed as single values, not as table columns.
            CrearElementoEncabezado(objDataSetCampos, "<<TotalGeneral>>", "Suma de totales a origen");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalAnterior>>", "Total de certificación anterior");

            // These go into the "05" final-sheet group. <<Importe>> also appears again later under
            // the Vencimientos table, and the two rows differ only in Tipo.
            CrearElementoHojaFinal(objDataSetCampos, "<<Titulo>>", "Descripción");
            CrearElementoHojaFinal(objDataSetCampos, "<<Importe>>", "Importe");

            CrearElementoEncabezado(objDataSetCampos, "<<NroMedicionAnterior>>", "Número de medición anterior");

            // The five tax and total fields use the header group. This template has no BI table,
            // unlike the manual, cost centre, bill and rental templates.
            CrearElementoEncabezado(objDataSetCampos, "<<LiteralIva>>", "Tipo de IVA");
            CrearElementoEncabezado(objDataSetCampos, "<<BaseImponible>>", "Base imponible");
            CrearElementoEncabezado(objDataSetCampos, "<<CodIva>>", "Porcentaje IVA");
            CrearElementoEncabezado(objDataSetCampos, "<<ImporteIva>>", "Importe IVA");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalCertif>>", "Total de la factura");

            // The group label is built from this name, so the rows get Tipo "Sustitución de
            // columnas de la tabla Vencimientos". Changing the string changes the label each of
            // these rows carries.
            string sTablaVencimientos = "Vencimientos";
            // <<Numero>> was already added to the header group above. Both rows stay in the table
            // because InsertarElemento never checks for duplicates, and only Tipo tells them
            // apart.
            CrearNuevoElemento(objDataSetCampos, "<<Numero>>", "Nro. línea", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Fecha>>", "Vencimiento", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Importe>>", "Importe", sTablaVencimientos);
        }

        /// <summary>
        /// Appends the 37 field rows for manual invoice templates. These are the header fields plus
        /// the Lineas, BI and Vencimientos table groups. The sequence matches
        /// VerCamposDeLaPlantillaCentroDeCostos field for field, so a change made in one would have
        /// to be copied to the other to keep them alike.
        /// </summary>
        internal void VerCamposDeLaPlantillaManuales(System.Data.DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de empresa");
            // The manual template adds phone, fax and e-mail to the company block, so it has ten
            // company fields instead of the certification template's seven.
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Teléfono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaFax>>", "Fax de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCorreo>>", "Correo electrónico");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");

            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre de cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Dirección del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "País del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI /CIF del cliente");

            CrearElementoEncabezado(objDataSetCampos, "<<Serie>>", "Serie");
            CrearElementoEncabezado(objDataSetCampos, "<<Numero>>", "Número");
            CrearElementoEncabezado(objDataSetCampos, "<<Referencia>>", "Referencia");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaCobro>>", "Descripción forma de cobro");
            CrearElementoEncabezado(objDataSetCampos, "<<FechaFactura>>", "Fecha de la factura");

            // These five invoice-line columns get Tipo "Sustitución de columnas de la tabla
            // Lineas", built by CrearNuevoElemento.
            string sTablaLineas = "Lineas";
            CrearNuevoElemento(objDataSetCampos, "<<LineaConcepto>>", "Concepto", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaRetencion>>", "Retención", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaCantidad>>", "Cantidad", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaPrecio>>", "Precio unitario", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaImporte>>", "Importe", sTablaLineas);

            // The tax-base table's six columns are grouped under "BI". This yields Tipo
            // "Sustitución de columnas de la tabla BI".
            string sTablaBI = "BI";
            CrearNuevoElemento(objDataSetCampos, "<<BILiteral>>", "Descripción", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImporte>>", "Importe de BI", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BILitIva>>", "Tipo de IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIPorcIva>>", "Porcentaje de Iva", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImpIva>>", "Importe IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BITotal>>", "Importe Total", sTablaBI);

            // The invoice total sits between the BI and Vencimientos table rows in the table, but
            // it is labelled as a header field.
            CrearElementoEncabezado(objDataSetCampos, "<<Total>>", "Total Factura");

            // The Vencimientos columns here repeat those of the certification template. <<Numero>>
            // and <<Importe>> again share names with other rows and are told apart only by Tipo.
            string sTablaVencimientos = "Vencimientos";
            CrearNuevoElemento(objDataSetCampos, "<<Numero>>", "Nro. línea", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Fecha>>", "Vencimiento", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Importe>>", "Importe", sTablaVencimientos);
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Appends the same 37 rows, in the same order, as VerCamposDeLaPlantillaManuales: ten
        /// company fields, seven customer fields, five document fields, then the Lineas, BI and
        /// total rows, and the Vencimientos rows. It is static and private, so only code inside
        /// this class can call it.
        /// </summary>
        private static void VerCamposDeLaPlantillaCentroDeCostos(System.Data.DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Teléfono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaFax>>", "Fax de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCorreo>>", "Correo electrónico");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");

            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre de cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Dirección del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "País del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI /CIF del cliente");

            CrearElementoEncabezado(objDataSetCampos, "<<Serie>>", "Serie");
            CrearElementoEncabezado(objDataSetCampos, "<<Numero>>", "Número");
            CrearElementoEncabezado(objDataSetCampos, "<<Referencia>>", "Referencia");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaCobro>>", "Descripción forma de cobro");
            CrearElementoEncabezado(objDataSetCampos, "<<FechaFactura>>", "Fecha de la factura");

            string sTablaLineas = "Lineas";
            CrearNuevoElemento(objDataSetCampos, "<<LineaConcepto>>", "Concepto", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaRetencion>>", "Retención", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaCantidad>>", "Cantidad", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaPrecio>>", "Precio unitario", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaImporte>>", "Importe", sTablaLineas);

            string sTablaBI = "BI";
            CrearNuevoElemento(objDataSetCampos, "<<BILiteral>>", "Descripción", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImporte>>", "Importe de BI", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BILitIva>>", "Tipo de IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIPorcIva>>", "Porcentaje de Iva", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImpIva>>", "Importe IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BITotal>>", "Importe Total", sTablaBI);

            CrearElementoEncabezado(objDataSetCampos, "<<Total>>", "Total Factura");

            string sTablaVencimientos = "Vencimientos";
            CrearNuevoElemento(objDataSetCampos, "<<Numero>>", "Nro. línea", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Fecha>>", "Vencimiento", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Importe>>", "Importe", sTablaVencimientos);
        }

        /// <summary>
        /// Appends 33 rows for bill templates. It keeps the manual template's company, customer,
        /// Lineas and BI fields but has no payment-method placeholder and no Vencimientos table, so
        /// the total is the last row added.
        /// </summary>
        private static void VerCamposDeLaPlantillaLetras(System.Data.DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Teléfono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaFax>>", "Fax de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCorreo>>", "Correo electrónico");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");

            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre de cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Dirección del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "País del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI /CIF del cliente");

            CrearElementoEncabezado(objDataSetCampos, "<<Serie>>", "Serie");
            CrearElementoEncabezado(objDataSetCampos, "<<Numero>>", "Número");
            CrearElementoEncabezado(objDataSetCampos, "<<Referencia>>", "Referencia");
            // With <<FormaCobro>> absent, the document block here is Serie, Numero, Referencia and
            // FechaFactura only.
            CrearElementoEncabezado(objDataSetCampos, "<<FechaFactura>>", "Fecha de la factura");

            string sTablaLineas = "Lineas";
            CrearNuevoElemento(objDataSetCampos, "<<LineaConcepto>>", "Concepto", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaRetencion>>", "Retención", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaCantidad>>", "Cantidad", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaPrecio>>", "Precio unitario", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaImporte>>", "Importe", sTablaLineas);

            string sTablaBI = "BI";
            CrearNuevoElemento(objDataSetCampos, "<<BILiteral>>", "Descripción", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImporte>>", "Importe de BI", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BILitIva>>", "Tipo de IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIPorcIva>>", "Porcentaje de Iva", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImpIva>>", "Importe IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BITotal>>", "Importe Total", sTablaBI);

            CrearElementoEncabezado(objDataSetCampos, "<<Total>>", "Total Factura");
        }

        /// <summary>
        /// Appends 44 rows for rental templates. This is the bill template's list plus eight
        /// retention header fields, placed between the Lineas and BI groups, and the three
        /// Vencimientos columns at the end.
        /// </summary>
        private static void VerCamposDeLaPlantillaAlquileres(System.Data.DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Teléfono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaFax>>", "Fax de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCorreo>>", "Correo electrónico");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");

            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre de cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Dirección del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "País del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI /CIF del cliente");

            CrearElementoEncabezado(objDataSetCampos, "<<Serie>>", "Serie");
            CrearElementoEncabezado(objDataSetCampos, "<<Numero>>", "Número");
            CrearElementoEncabezado(objDataSetCampos, "<<Referencia>>", "Referencia");
            CrearElementoEncabezado(objDataSetCampos, "<<FechaFactura>>", "Fecha de la factura");

            string sTablaLineas = "Lineas";
            CrearNuevoElemento(objDataSetCampos, "<<LineaConcepto>>", "Concepto", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaRetencion>>", "Retención", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaCantidad>>", "Cantidad", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaPrecio>>", "Precio unitario", sTablaLineas);
            CrearNuevoElemento(objDataSetCampos, "<<LineaImporte>>", "Importe", sTablaLineas);

            // These four retention placeholders are single header values, not table columns. Two
            // amounts are listed: one described as applied to the sum of the tax bases and one on
            // a tax base.
            CrearElementoEncabezado(objDataSetCampos, "<<LiteralRet>>", "Tipo de retención");
            CrearElementoEncabezado(objDataSetCampos, "<<PorcRet>>", "Porcentaje de retención");
            CrearElementoEncabezado(objDataSetCampos, "<<Retencion1>>", "Retención aplicada a la suma de BI");
            CrearElementoEncabezado(objDataSetCampos, "<<Retencion2>>", "Retencion sobre BI");

            // The IRPF block mirrors the retention block above: a type label, a percentage and two
            // amounts, all in the header group.
            CrearElementoEncabezado(objDataSetCampos, "<<LiteralIRPF>>", "Tipo de retención IRPF");
            CrearElementoEncabezado(objDataSetCampos, "<<PorcIRPF>>", "Porcentaje de retención");
            CrearElementoEncabezado(objDataSetCampos, "<<RetIRPF1>>", "Retención IRPF sobre suma de BI");
            CrearElementoEncabezado(objDataSetCampos, "<<RetIRPF2>>", "Retencion IRPF sobre BI");

            // The BI group follows the retention rows, so in the resulting table the tax-base
            // columns are listed after all eight retention fields.
            string sTablaBI = "BI";
            CrearNuevoElemento(objDataSetCampos, "<<BILiteral>>", "Descripción", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImporte>>", "Importe de BI", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BILitIva>>", "Tipo de IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIPorcIva>>", "Porcentaje de Iva", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BIImpIva>>", "Importe IVA", sTablaBI);
            CrearNuevoElemento(objDataSetCampos, "<<BITotal>>", "Importe Total", sTablaBI);

            CrearElementoEncabezado(objDataSetCampos, "<<Total>>", "Total Factura");

            string sTablaVencimientos = "Vencimientos";
            CrearNuevoElemento(objDataSetCampos, "<<Numero>>", "Nro. línea", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Fecha>>", "Vencimiento", sTablaVencimientos);
            CrearNuevoElemento(objDataSetCampos, "<<Importe>>", "Importe", sTablaVencimientos);
        }

        /// <summary>
        /// Tags a field as a single-value header placeholder with the "01" group label, then
        /// delegates the row creation to InsertarElemento.
        /// </summary>
        private static void CrearElementoEncabezado(System.Data.DataSet objDataSetCampos, string sCampo, string sDescripcion)
        {
            InsertarElemento(objDataSetCampos, "01 Sustitución de texto de encabezado", sCampo, sDescripcion);
        }

        /// <summary>
        /// Tags a field as a column of the chapter table, group "02". Only the certification
        /// listing uses this label.
        /// </summary>
        private static void CrearElementoCapitulo(System.Data.DataSet objDataSetCampos, string sCampo, string sDescripcion)
        {
            InsertarElemento(objDataSetCampos, "02 Sustitución de columnas de la tabla capítulos", sCampo, sDescripcion);
        }

        /// <summary>
        /// Tags a field with the "03" group label, for columns of the work-unit table, and
        /// otherwise behaves like the other wrappers.
        /// </summary>
        private static void CrearElementoUnidObra(System.Data.DataSet objDataSetCampos, string sCampo, string sDescripcion)
        {
            InsertarElemento(objDataSetCampos, "03 Sustitución de columnas de la tabla unidades de obra", sCampo, sDescripcion);
        }

        /// <summary>
        /// Tags a field with the "04" group label, for columns of the measurement-line table.
        /// </summary>
        private static void CrearElementoLinMed(System.Data.DataSet objDataSetCampos, string sCampo, string sDescripcion)
        {
            InsertarElemento(objDataSetCampos, "04 Sustitución de columnas de la tabla líneas de medición", sCampo, sDescripcion);
        }

        /// <summary>
        /// Tags a field with the "05" group label, for columns of the final-sheet table. With the
        /// other four, the two-digit prefixes make these labels sort as text in the order 01 to 05.
        /// </summary>
        private static void CrearElementoHojaFinal(System.Data.DataSet objDataSetCampos, string sCampo, string sDescripcion)
        {
            InsertarElemento(objDataSetCampos, "05 Sustituación de columnas de la tabla hoja final", sCampo, sDescripcion);
        }

        /// <summary>
        /// Builds the group label from a table name, so new tables need no wrapper of their own.
        /// The label has no numeric prefix, so in an ordinal text sort it comes after the "01" to
        /// "05" labels. For example, "Lineas" yields "Sustitución de columnas de la tabla Lineas".
        /// </summary>
        private static void CrearNuevoElemento(System.Data.DataSet objDataSetCampos, string sCampo, string sDescripcion, string sNomTabla)
        {
            // Plain concatenation with no separator check. The table name must be non-empty to
            // tell groups apart, since an empty name would leave the bare prefix as Tipo.
            InsertarElemento(objDataSetCampos, "Sustitución de columnas de la tabla " + sNomTabla, sCampo, sDescripcion);
        }

        /// <summary>
        /// Método para insertar las filas en el dataset
        /// </summary>
        private static void InsertarElemento(System.Data.DataSet objDataSetCampos, string sTipo, string sCampo, string sDescripcion)
        {
            // Always writes to the first table of the DataSet. If the DataSet has no tables, the
            // indexer throws. If the DataSet itself is null, the call fails before any row is
            // created.
            System.Data.DataRow objNuevaFila = objDataSetCampos.Tables[0].NewRow();
            // The string column lookups throw if the table lacks a Tipo, Campo or Descripcion
            // column. Any other columns keep their defaults in the new row.
            objNuevaFila["Tipo"] = sTipo;
            objNuevaFila["Campo"] = sCampo;
            objNuevaFila["Descripcion"] = sDescripcion;

            // NewRow only creates a detached row that uses the table's schema; the row becomes
            // part of the table only here. Rows are appended at the end, which is why each listing
            // method's call order becomes the row order. No check is made for an existing row with
            // the same values, so calling a listing method twice duplicates every row.
            objDataSetCampos.Tables[0].Rows.Add(objNuevaFila);
        }

        #endregion
    }
}
