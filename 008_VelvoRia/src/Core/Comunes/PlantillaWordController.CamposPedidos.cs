/*
 * Builds, for several kinds of Word document templates, the list of tokens a user may place in the
 * template, each paired with a readable label, by adding entries to the DataSet the caller passes
 * in. Each method fills that DataSet through two helpers: CrearElementoEncabezado for single
 * header values, and CrearNuevoElemento for values that repeat per line, tagged with a group
 * (table) name string. The two purchase-order methods share one header list through
 * CamposEncabezadoPedidoDeCompra and then each adds its own line group. Tokens come in two styles,
 * names between single backslashes and names inside double angle brackets. The same data is often
 * spelled differently per template (the company name is \NombreEmpresa\, \Empresa\,
 * <<EmpresaNombre>> or \NomEmp\), so each list has to be edited on its own.
 */
#region Namespaces Importados 




    using System.Data;
    using VelvoRia.Core.Util;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Security.Principal;
    using System.Security.AccessControl;
    

#endregion

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Contiene los parámetros de las plantillas Word que puede utilizar el usuario
    /// </summary>
    partial class PlantillaWordController: BaseController
    {
        /// <summary>
        /// Carga los parámetros de la plantilla de subcontratas
        /// </summary>
        private static void VerCamposDeLaPlantillaGeneracionSubcontratas(DataSet objDataSetCampos)
        {

            // The C# literal "\\CodigoContr\\" holds the text \CodigoContr\, because each doubled
            // backslash is one escaped backslash; every backslash token here is written that way.
            // Each call passes the target DataSet, the token text and the label. The subcontract
            // list opens with the contract code and generation date, then moves to the company's
            // own data.
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoContr\\", "Código de subcontrata");
            CrearElementoEncabezado(objDataSetCampos, "\\FechaContrato\\", "Fecha de generación del contrato");
            CrearElementoEncabezado(objDataSetCampos, "\\Denominacion_empresa\\", "Denominación de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\Direccion_de_Empresa\\", "Domicilio de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\Codigo_Postal\\", "Código Postal de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\CIF_Empresa\\", "CIF de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\Telefono_Empresa\\", "Teléfono de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\Fax_Empresa\\", "Fax de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\Email_Empresa\\", "Email de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\PoblacionEmp\\", "Población de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\ProvinciaEmp\\", "Provincia de la Empresa");
            
            // Unlike the order and request templates, the subcontract company block gives country,
            // town and province as separate tokens rather than one combined address complement
            // token.
            CrearElementoEncabezado(objDataSetCampos, "\\Pais_Empresa\\", "País de la Empresa");
            // These "A." tokens are passed to CrearElementoEncabezado with no group name, so they
            // are header values despite the dot prefix. Grouping depends only on the table
            // argument given to CrearNuevoElemento, not on the prefix. "A." is also used as a
            // grouped prefix in the article templates.
            CrearElementoEncabezado(objDataSetCampos, "\\A.NombreApoderadoEmp\\", "Apoderado de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\A.NIFApoderadoEmp\\", "NIF del apoderado de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\A.CargoApoderadoEmp\\", "Cargo del apoderado de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\A.NotarioApoderadoEmp\\", "Notario del apoderado de la empresa");
            // The works (obra) block follows the company and its representative. It covers code,
            // description, address, contact numbers, VAT type and the people in charge of the
            // site.
            CrearElementoEncabezado(objDataSetCampos, "\\Codigo_de_Obra\\", "Código de la Obra");
            
            CrearElementoEncabezado(objDataSetCampos, "\\Descripcion_de_Obra\\", "Descripción de la Obra");
            CrearElementoEncabezado(objDataSetCampos, "\\Direccion_de_Obra\\", "Dirección 0de la Obra");
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoPostal_de_Obra\\", "Código Postal de la obra");

            

            // Phone and fax of the works sit right after its postal code. No town, province or
            // country token is offered for the works in this template.
            CrearElementoEncabezado(objDataSetCampos, "\\Telefono_de_Obra\\", "Teléfono de la Obra");
            CrearElementoEncabezado(objDataSetCampos, "\\Fax_de_Obra\\", "Fax de la Obra");
            CrearElementoEncabezado(objDataSetCampos, "\\TipoIva_de_Obra\\", "Tipo de Iva");
            CrearElementoEncabezado(objDataSetCampos, "\\JefedeOBra_de_Obra\\", "Jefe de Obra");
            CrearElementoEncabezado(objDataSetCampos, "\\JefedeProduccion_de_Obra\\", "Jefe de Producción");
            // The owner client of the works is a single header value, so a document built from
            // this template shows one client.
            CrearElementoEncabezado(objDataSetCampos, "\\ClienteDeObra\\", "Cliente propietario de la obra");
            // The supplier block starts here and runs to the payment terms. It gives the
            // supplier's name split into first name and two surnames, plus a separate company
            // name.
            CrearElementoEncabezado(objDataSetCampos, "\\Codigo_de_Proveedor\\", "Código de Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\Nombre_de_Proveedor\\", "Nombre del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\Apellido1_de_Proveedor\\", "1º Apellido");
            CrearElementoEncabezado(objDataSetCampos, "\\Apellido2_de_Proveedor\\", "2º Apellido");
            CrearElementoEncabezado(objDataSetCampos, "\\Empresa_de_Proveedor\\", "Nombre de la Empresa Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\DNI_de_Proveedor\\", "D.N.I. del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\Direccion_de_Proveedor\\", "Dirección del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoPostal_de_Proveedor\\", "Código Postal del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\PoblacionProv\\", "Población del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\ProvinciaProv\\", "Provincia del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\Telefono_de_Proveedor\\", "Teléfono del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\Fax_de_Proveedor\\", "Fax del Proveedor");
            // The supplier's default VAT and withholding data are offered as code and description
            // pairs, followed by the percentages.
            CrearElementoEncabezado(objDataSetCampos, "\\IVA_de_Proveedor\\", "Iva por Defecto");
            CrearElementoEncabezado(objDataSetCampos, "\\DescIVA_de_Proveedor\\", "Descripicçon del IVA del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoRet_de_Proveedor\\", "Código de retención");
            CrearElementoEncabezado(objDataSetCampos, "\\DescRet_de_Proveedor\\", "Descripción de la Retención");
            // The percent sign inside this token is an ordinary character. A plain C# string gives
            // % no special meaning, so the stored text is \%Ret_de_Proveedor\.
            CrearElementoEncabezado(objDataSetCampos, "\\%Ret_de_Proveedor\\", "Porcentaje de retención defecto");
            CrearElementoEncabezado(objDataSetCampos, "\\ProvinciaRet_de_Proveedor\\", "Código Provincia (Ret)");
            CrearElementoEncabezado(objDataSetCampos, "\\PorcRetFact_de_Proveedor\\", "Porcentaje Retención Factura");
            // The supplier's representative tokens have no "A." prefix and end in Prov, while the
            // company's representative tokens use "A." and end in Emp.
            CrearElementoEncabezado(objDataSetCampos, "\\NombreApoderadoProv\\", "Apoderado del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\CargoApoderadoProv\\", "Cargo del apoderado del Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\NotarioApoderadoProv\\", "Notario del apoderador del Proveedor");
            // The payment terms close the supplier header block.
            CrearElementoEncabezado(objDataSetCampos, "\\FormaPagoProveedor\\", "Forma de pago del Proveedor");

            // This is a single header token whose label describes the subcontracted chapters
            // joined by commas. The per-chapter values are offered separately in the Capitulos
            // group below.
            CrearElementoEncabezado(objDataSetCampos, "\\DescripcionesCapitulos\\", "Lista de los capítulos subcontratados, separados por comas.");

            #region Datos de detalle de obras

            // Group name shared by every chapter-level token that follows. It is given to
            // CrearNuevoElemento as the table argument, so these entries are tagged as line data
            // of that group instead of header values.
            string strTablaCapitulos = "Capitulos";

            // Every "C." token below is passed with strTablaCapitulos. Moving one out of the group
            // means changing the call to CrearElementoEncabezado, not just its prefix.
            CrearNuevoElemento(objDataSetCampos, "\\C.CodCapitulo\\", "Código de Capítulo de la Obra", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.DescCapitulo\\", "Descripción del Capítulo", strTablaCapitulos);
            // The unit tokens cover contracted units and subcontracted units for machinery, labour
            // and material, then their total.
            CrearNuevoElemento(objDataSetCampos, "\\C.UnidContratadasCap\\", "Unidades Subt Capítulo", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.UnidSubtMaq\\", "Unidades Subt de Maquinaria", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.UnidSubtManoObra\\", "Unidades Subt de Mano de Obra", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.UnidSubtMat\\", "Unidades Subt de Material", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.UnidTotSubt\\", "Unidades Totales Subcontratada", strTablaCapitulos);

            // The amount tokens follow the same machinery, material and labour split as the units,
            // ending with the total amount.
            CrearNuevoElemento(objDataSetCampos, "\\C.ImpSubtMaq\\", "Importe Subt Maquinaria", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.ImpSubtMateriales\\", "Importe Subt Material", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.ImpSubtManoObra\\", "Importe Subt Mano de Obra", strTablaCapitulos);
            CrearNuevoElemento(objDataSetCampos, "\\C.ImpSubtImpTotal\\", "Importe Total", strTablaCapitulos);

            // Second line group, the decomposed items (descompuestos), with its own table name and
            // "D." prefix. Keeping each group name in one local means a rename touches one
            // assignment per group.
            string strTablaDescompuestos = "Descompuestos";

            // The budgeted amount is listed before the code and description. The entries are
            // passed in exactly the order written, since nothing here sorts them.
            CrearNuevoElemento(objDataSetCampos, "\\D.ImpPresupuestado\\", "Importe Presupuestado", strTablaDescompuestos);
            CrearNuevoElemento(objDataSetCampos, "\\D.CodDescompuesto\\", "Código de Descompuesto", strTablaDescompuestos);
            CrearNuevoElemento(objDataSetCampos, "\\D.DescDescompuesto\\", "Descripción del Descompuesto", strTablaDescompuestos);
            CrearNuevoElemento(objDataSetCampos, "\\D.UnidPresupuestadas\\", "Unidades Presupuestadas", strTablaDescompuestos);
            CrearNuevoElemento(objDataSetCampos, "\\D.TipoUnidad\\", "Tipo de unidad", strTablaDescompuestos);
            // Family and subfamily codes, plus the subcontracting type, let a template show how
            // each decomposed item is classified.
            CrearNuevoElemento(objDataSetCampos, "\\D.CodFamiliaDescomp\\", "Código de la Familia del Descompuesto", strTablaDescompuestos);
            CrearNuevoElemento(objDataSetCampos, "\\D.CodSubfamiliaDescomp\\", "Código de subfamilia del descompuesto", strTablaDescompuestos);            
            CrearNuevoElemento(objDataSetCampos, "\\D.TipoSubt\\", "Tipo de Subcontratación", strTablaDescompuestos);
            CrearNuevoElemento(objDataSetCampos, "\\D.TotalPresupuestado\\", "Total Presupuestado", strTablaDescompuestos);

            #endregion
        }

        #region Plantillas de peticiones de precios y pedidos

        /// <summary>
        /// Lista los campos disponibles en la plantilla de peticiones de precios de artículos
        /// </summary>
        private static void VerCamposDeLaPlantillaPeticionPrecioArticulos(DataSet objDataSetCampos)
        {
            #region Datos de la empresa

            // The price request for articles uses \NombreEmpresa\ for the company.
            // \DireccionComplemento\ is one token whose label covers postal code, town and
            // province together.
            CrearElementoEncabezado(objDataSetCampos, "\\NombreEmpresa\\", "Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionEmpresa\\", "Dirección empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionComplemento\\", "Código postal, población y provincia empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\Telefono\\", "Teléfono");
            CrearElementoEncabezado(objDataSetCampos, "\\FaxEmpresa\\", "Fax empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\EMailEmpresa\\", "EMail Empresa");

            #endregion
            
            // Recipient block: the contact name, labelled as addressee, plus the supplier's name,
            // fax and e-mail. These token texts are the same in the decomposed price request.
            CrearElementoEncabezado(objDataSetCampos, "\\NombreContacto\\", "Destinatario");
            CrearElementoEncabezado(objDataSetCampos, "\\FaxProveedor\\", "Fax proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\NombreProveedor\\", "Nombre proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\EMailProveedor\\", "E-Mail proveedor");           

            #region Datos de la solicitud

            // Request data is added as header values: the user, the request date, and the works
            // with its address.
            CrearElementoEncabezado(objDataSetCampos, "\\NombreUsuario\\", "Nombre usuario");   
            CrearElementoEncabezado(objDataSetCampos, "\\FechaPeticion\\", "Fecha petición");
            CrearElementoEncabezado(objDataSetCampos, "\\Obra\\", "Obra");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionObra\\", "Dirección obra");

            #endregion

            #region Datos del artículo

            // Aval is a header value for the article request. The decomposed request lists
            // \D.Aval\ inside its line group instead.
            CrearElementoEncabezado(objDataSetCampos, "\\Aval\\", "Aval");

            #endregion

            #region Datos de línea de la solicitud  de precio

            // Group name for the requested article lines. The same \A.Codigo\, \A.Descripcion\ and
            // \A.Unidades\ texts are also used by the article order template, but under the group
            // name "Artículos".
            string strTabla = "Pedidos de Artículos";

            CrearNuevoElemento(objDataSetCampos, "\\A.Codigo\\", "Código de Artículo", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\A.Descripcion\\", "Descripción del Artículo", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\A.Unidades\\", "Cantidad de Unidades", strTabla);

            // The per-line remarks token comes last in the group. The decomposed request has the
            // equivalent \D.PreObservaciones\ in its own group.
            CrearNuevoElemento(objDataSetCampos, "\\A.PreObservaciones\\", "Observaciones o comentarios", strTabla);

            #endregion
        }

        /// <summary>
        /// Fills the fields for the priced purchase order: first the shared header, then five line
        /// tokens in the "Lineas" group. Unlike most methods here it is an instance method, though
        /// its body only uses static helpers and its parameter.
        /// </summary>
        private void VerCamposDeLaPlantillaPedidoCompraConPrecio(DataSet objDataSetCampos)
        {

            // The shared header is added first, so both purchase-order variants list identical
            // header tokens. Editing CamposEncabezadoPedidoDeCompra changes both at once.
            CamposEncabezadoPedidoDeCompra(objDataSetCampos);

            #region Datos de los artículos del pedido

            // Both purchase-order variants use this same group name and the same angle-bracket
            // line tokens. The unpriced list is therefore a subset of this one.
            string strTabla = "Lineas";

            // Angle-bracket tokens need no escaping in C#, so <<LineaConcepto>> is stored exactly
            // as written.
            CrearNuevoElemento(objDataSetCampos, "<<LineaConcepto>>", "Concepto", strTabla);
            // Discount, unit price and amount are what the priced variant adds beyond concept and
            // quantity.
            CrearNuevoElemento(objDataSetCampos, "<<LineaDescuento>>", "Descuento", strTabla);
            CrearNuevoElemento(objDataSetCampos, "<<LineaCantidad>>", "Cantidad", strTabla);
            CrearNuevoElemento(objDataSetCampos, "<<LineaPrecio>>", "Precio unitario", strTabla);
            CrearNuevoElemento(objDataSetCampos, "<<LineaImporte>>", "Importe", strTabla);

            #endregion

        }

        /// <summary>
        /// Fills the fields for the unpriced purchase order: the same header as the priced variant,
        /// but only concept and quantity per line. Because the header is shared,
        /// &lt;&lt;Total&gt;&gt; is still listed for this variant.
        /// </summary>
        private void VerCamposDeLaPlantillaPedidoCompraSinPrecio(DataSet objDataSetCampos)
        {

            // Same shared header call as the priced variant, made before the line tokens.
            CamposEncabezadoPedidoDeCompra(objDataSetCampos);

            #region Datos de los artículos del pedido

            // Same group name as the priced variant, so both templates describe their lines under
            // "Lineas".
            string strTabla = "Lineas";

            // Only these two line tokens are offered here. Discount, price and amount tokens
            // belong to the priced list alone.
            CrearNuevoElemento(objDataSetCampos, "<<LineaConcepto>>", "Concepto", strTabla);
            CrearNuevoElemento(objDataSetCampos, "<<LineaCantidad>>", "Cantidad", strTabla);

            #endregion

        }


        /// <summary>
        /// Header tokens shared by both purchase-order variants, all in angle-bracket form, grouped
        /// as company, works, supplier and then order data. It is static, needs only the DataSet,
        /// and adds no grouped entries, so each caller adds its own line group after it.
        /// </summary>
        private static void CamposEncabezadoPedidoDeCompra(DataSet objDataSetCampos)
        {
            #region Datos de la empresa

            // The company block spells out each address part as its own token, from domicile to
            // country, followed by tax id, phone and fax.
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Domicilio de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código Postal de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Telefono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaFax>>", "Fax de la empresa");

            #endregion

            #region Datos de la obra

            // The works block has no fax token. It ends with the phone, whose label does not name
            // the works.
            CrearElementoEncabezado(objDataSetCampos, "<<ObraCodigo>>", "Código de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraDescripcion>>", "Descripción de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraDireccion>>", "Dirección de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraCP>>", "Código postal de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraPob>>", "Población de la Obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraProv>>", "Provincia de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraPais>>", "Pais de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraTel>>", "Teléfono");

            #endregion

            #region Datos del Provedor

            // The supplier block mirrors the address parts of the company block and ends with the
            // supplier's DNI/CIF.
            CrearElementoEncabezado(objDataSetCampos, "<<ProvNombre>>", "Nombre del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "<<ProvDomicilio>>", "Domicilio del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "<<ProvCP>>", "Código postal del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "<<ProvPob>>", "Población del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "<<ProvProv>>", "Provincia del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "<<ProvPais>>", "Pais del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "<<ProvDNI>>", "DNI/CIF del proveedor");

            #endregion

            // Order-level values: the order number, then <<Tercero>>, labelled as the supplier
            // code.
            CrearElementoEncabezado(objDataSetCampos, "<<PedidoNro>>", "Número de pedido");
            CrearElementoEncabezado(objDataSetCampos, "<<Tercero>>", "Código del proveedor");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaPago>>", "Forma de pago");
            CrearElementoEncabezado(objDataSetCampos, "<<FechaPedido>>", "Fecha del pedido");
            CrearElementoEncabezado(objDataSetCampos, "<<FechaEntrega>>", "Fecha de entrega");
            // The order total and remarks are header values, one per document, not per line.
            CrearElementoEncabezado(objDataSetCampos, "<<Total>>", "Total del pedido");
            CrearElementoEncabezado(objDataSetCampos, "<<Observaciones>>", "Observaciones");
        }

        /// <summary>
        /// Carga los parámetros de la plantilla de descompuestos
        /// utilizada en el módulo "Peticiones de Precios Descompuestos"
        /// </summary>
        private static void VerCamposDeLaPlantillaPeticionPrecioDescompuestos(DataSet objDataSetCampos)
        {
            #region Datos de la empresa

            // The decomposed request uses \Empresa\, \Fax\ and \EMail\ where the article request
            // uses \NombreEmpresa\, \FaxEmpresa\ and \EMailEmpresa\. The address, phone, recipient
            // and request tokens are spelled the same in both.
            CrearElementoEncabezado(objDataSetCampos, "\\Empresa\\", "Descripción de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionEmpresa\\", "Dirección empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionComplemento\\", "Código postal, población y provincia empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\Telefono\\", "Teléfono");
            CrearElementoEncabezado(objDataSetCampos, "\\Fax\\", "Fax empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\EMail\\", "E-Mail empresa"); 

            #endregion

            // The recipient block is identical to the article price request's.
            CrearElementoEncabezado(objDataSetCampos, "\\NombreContacto\\", "Destinatario");
            CrearElementoEncabezado(objDataSetCampos, "\\FaxProveedor\\", "Fax proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\NombreProveedor\\", "Nombre proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\EMailProveedor\\", "E-Mail proveedor"); 

            #region Datos de la solicitud

            // The request data tokens also match the article price request.
            CrearElementoEncabezado(objDataSetCampos, "\\NombreUsuario\\", "Nombre usuario");
            CrearElementoEncabezado(objDataSetCampos, "\\FechaPeticion\\", "Fecha petición");
            CrearElementoEncabezado(objDataSetCampos, "\\Obra\\", "Obra");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionObra\\", "Dirección obra");            

            #endregion

            #region Datos de línea de la solicitud  de precio

            // Group name for the decomposed request lines. Its "D." tokens share the prefix of the
            // subcontract Descompuestos group, but they have their own names and a different
            // group.
            string strTabla = "Petición de precios Descompuestos";

            CrearNuevoElemento(objDataSetCampos, "\\D.Codigo\\", "Código", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\D.Descripcion\\", "Descripción", strTabla);
            // Both the short and the full description are offered, so a template can show either.
            CrearNuevoElemento(objDataSetCampos, "\\D.DescripcionLarga\\", "Descripción completa", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\D.Tipo\\", "Tipo", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\D.Unidades\\", "Unidades", strTabla);
            // Aval is per line here, listed among the grouped tokens.
            CrearNuevoElemento(objDataSetCampos, "\\D.Aval\\", "Aval", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\D.PreObservaciones\\", "Observaciones", strTabla);

            #endregion
        }

        /// <summary>
        /// Carga los parámetros de la plantilla de pedidos de artículos
        /// </summary>
        private static void VerCamposDeLaPlantillaPedidoArticulos(DataSet objDataSetCampos)
        {
            #region Datos de la empresa

            // The article order template spells company tokens with an Empresa suffix, such as
            // \CIFEmpresa\ and \TelefonoEmpresa\. It offers \DireccionComplementoEmpresa\ for
            // postal code, town and province together.
            CrearElementoEncabezado(objDataSetCampos, "\\NombreEmpresa\\", "Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionEmpresa\\", "Dirección empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionComplementoEmpresa\\", "Código postal, población y provincia empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\CIFEmpresa\\", "CIF");
            CrearElementoEncabezado(objDataSetCampos, "\\TelefonoEmpresa\\", "Teléfono");
            CrearElementoEncabezado(objDataSetCampos, "\\FaxEmpresa\\", "Fax empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\EMailEmpresa\\", "E-Mail empresa");

            #endregion

            #region Datos del proveedor

            // The supplier block mirrors the company block with a Proveedor suffix. It starts with
            // \CodigoProveedor\ and includes a combined address complement token.
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoProveedor\\", "Destinatario");
            CrearElementoEncabezado(objDataSetCampos, "\\NombreProveedor\\", "Nombre proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionProveedor\\", "Nombre proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionComplementoProveedor\\", "Nombre proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\CIFProveedor\\", "CIF proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\TelefonoProveedor\\", "Teléfono proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\FaxProveedor\\", "Fax proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\EMailProveedor\\", "E-Mail proveedor");

            #endregion

            #region Datos de la obra

            // The works block gives code, description, address, combined address complement and
            // the site manager (encargado).
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoObra\\", "Código obra");
            CrearElementoEncabezado(objDataSetCampos, "\\DescripcionObra\\", "Descripción obra");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionObra\\", "Direccion obra");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionComplementoObra\\", "Código postal, población y provincia obra");
            CrearElementoEncabezado(objDataSetCampos, "\\EncargadoObra\\", "Encargado obra");

            #endregion

            #region Datos de la cabecera del pedido

            // Order header values: number, payment terms, order date and delivery date. Unlike the
            // purchase-order header, no total token is listed.
            CrearElementoEncabezado(objDataSetCampos, "\\NumeroPedido\\", "Número pedido");
            CrearElementoEncabezado(objDataSetCampos, "\\FormaPago\\", "Forma de pago");
            CrearElementoEncabezado(objDataSetCampos, "\\FechaPedido\\", "Fecha de pedido");
            CrearElementoEncabezado(objDataSetCampos, "\\FechaEntrega\\", "Fecha de entrega");

            #endregion

            #region Datos de los artículos del pedido

            // Group name for the ordered article lines. With discount, price and amount, these
            // tokens cover the same line data as the priced purchase order, but in backslash form.
            string strTabla = "Artículos";

            CrearNuevoElemento(objDataSetCampos, "\\A.Codigo\\", "Código", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\A.Descripcion\\", "Descripcion", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\A.Descuento\\", "Descuento", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\A.Unidades\\", "Unidades", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\A.Precio\\", "Precio", strTabla);
            CrearNuevoElemento(objDataSetCampos, "\\A.Importe\\", "Importe", strTabla);

            #endregion

        }

        #endregion
        
        /// <summary>
        /// Carga los parámetros de la plantilla de retenciones de I.V.A
        /// utilizada en el módulo "Retenciones de I.V.A."
        /// </summary>
        private static void VerCamposDeLaPlantillaRetencionDeIva(DataSet objDataSetCampos)
        {
            // The VAT withholding template uses abbreviated tokens such as \NomEmp\ and \DirEmp\.
            // All its entries go through CrearElementoEncabezado, so it defines no line group at
            // all.
            CrearElementoEncabezado(objDataSetCampos, "\\NomEmp\\", "Nombre Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\DirEmp\\", "Dirección Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\CIFEmpresa\\", "CIF de la Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\TelEmp\\", "Teléfono Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\CPEmp\\", "Código Postal Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\PobEmp\\", "Población Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\ProviEmp\\", "Provincia Empresa");
            CrearElementoEncabezado(objDataSetCampos, "\\PaisEmp\\", "País Empresa");
            // The supplier block repeats the company block's pattern with a Prov suffix: name, tax
            // id, address, phone, postal code, town, province and country.
            CrearElementoEncabezado(objDataSetCampos, "\\NomProv\\", "Nombre Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\CIFProv\\", "CIF Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\DirProv\\", "Dirección Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\TelProv\\", "Teléfono Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\CPProv\\", "Código Postal Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\PobProv\\", "Población Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\ProviProv\\", "Provincia Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\PaisProv\\", "País Proveedor");
            
            // Invoice number and date come first. They are followed by "F." and "I." tokens, which
            // are still header values because no table name is passed.
            CrearElementoEncabezado(objDataSetCampos, "\\NumFac\\", "Número de Factura");
            CrearElementoEncabezado(objDataSetCampos, "\\FecFac\\", "Fecha de Factura");
            // The "F." tokens carry the voucher data: tax support, VAT refund, supplier id type,
            // voucher type, series, sequence, authorisation and dates.
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCSUSTRIB\\", "Sustento Tributario");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCDEVIVA\\", "Devolución Iva");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCTIPOPR\\", "Tipo Id. Proveedor");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCODTC\\", "Tipo Comprobante");
            // The invoice voucher number is split into establishment series, point-of-sale series
            // and sequence, each as its own token.
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCVESTNRO\\", "Numero Serie Establecimiento");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCVPENRO\\", "Numero Serie Punto de Venta");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCVSEC\\", "Secuencial");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCVAUT\\", "Numero Autorización");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCFECREG\\", "Fecha Registro");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCVFEC\\", "Fecha Emisión");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCVFCAD\\", "Fecha Caducidad");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCBICERO\\", "Base Imp. 0%");
            // The same series and sequence split is repeated for the withholding voucher, and then
            // for the credit or debit note (Nota C/D).
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCRENTAEST\\", "Numero Serie Establecimiento Retención");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCRENTANRORET\\", "Numero Serie Punto de Venta Retención");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCRENTASEC\\", "Secuencial Retención");
            
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCOMPRETFE\\", "Fecha Emisión Retención");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCOMPMODTIPO\\", "Tipo Comprobante Nota C/D");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCOMPMODEST\\", "Numero Serie Establecimiento Nota C/D");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCOMPMODNRO\\", "Numero Serie Punto de Venta Nota C/D");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCOMPMODSEC\\", "Secuencial Nota C/D");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCCOMPRETAUT\\", "Número Autorización Comprobante Retención");
            CrearElementoEncabezado(objDataSetCampos, "\\F.RCFECHAEMISION\\", "Fecha Emisión Nota C/D");

            // The "I." tokens start the VAT breakdown with the total taxable base, the rate code,
            // the percentage and the VAT amount.
            CrearElementoEncabezado(objDataSetCampos, "\\I.BaseImpIVATotal\\", "Base Imponible de IVA Total");
            CrearElementoEncabezado(objDataSetCampos, "\\I.CodPorcIVATotal\\", "Código de porcentaje de IVA Total");
            CrearElementoEncabezado(objDataSetCampos, "\\I.PorcIVA\\", "Porcentaje de IVA");
            CrearElementoEncabezado(objDataSetCampos, "\\I.MontoIVATotal\\", "Monto de IVA Total");
            
            // Goods and services each get four tokens in the same order: VAT amount, withholding
            // rate code, withholding percentage and withheld amount.
            CrearElementoEncabezado(objDataSetCampos, "\\I.MontoIVABienes\\", "Monto de IVA Bienes");
            CrearElementoEncabezado(objDataSetCampos, "\\I.CodPorcRetIVABienes\\", "Código de porcentaje de retención de IVA Bienes");
            CrearElementoEncabezado(objDataSetCampos, "\\I.PorcRetIvaBienes\\", "Porcentaje de retención de IVA Bienes");
            CrearElementoEncabezado(objDataSetCampos, "\\I.MontoRetIVABienes\\", "Monto de retención de IVA Bienes");
            
            CrearElementoEncabezado(objDataSetCampos, "\\I.MontoIVAServicios\\", "Monto de IVA Servicios");
            CrearElementoEncabezado(objDataSetCampos, "\\I.CodPorcRetIVAServicios\\", "Código de porcentaje de retención de IVA Servicios");
            CrearElementoEncabezado(objDataSetCampos, "\\I.PorcRetIvaServ\\", "Porcentaje de retención de IVA Servicios");
            CrearElementoEncabezado(objDataSetCampos, "\\I.MontoRetIVAServicios\\", "Monto de retención de IVA Servicios");
            
            // Totals of the VAT withholdings and of all withholdings are unprefixed header tokens
            // placed between the VAT and IRPF blocks.
            CrearElementoEncabezado(objDataSetCampos, "\\MontoRetsIVA\\", "Monto total de retenciones de IVA");
            CrearElementoEncabezado(objDataSetCampos, "\\MontoTotalRetenciones\\", "Monto total de retenciones practicadas");

            // The IRPF block follows the base, code, percentage and amount pattern, and is the
            // last group of tokens listed for this template.
            CrearElementoEncabezado(objDataSetCampos, "\\I.BaseImpIRPF\\", "Base Imponible de IRPF");
            CrearElementoEncabezado(objDataSetCampos, "\\I.CodRetIRPF\\", "Código de retención de IRPF");
            CrearElementoEncabezado(objDataSetCampos, "\\I.PorcRetIRPF\\", "Porcentaje de retención de IRPF");
            CrearElementoEncabezado(objDataSetCampos, "\\I.MontoRetIRPF\\", "Monto de retención de IRPF");


        }        
    }    
}
