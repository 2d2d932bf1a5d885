/*
 * Builds the lists of merge tokens that Word templates of several kinds can use, by filling a
 * caller-supplied DataSet with pairs of a placeholder token and a readable description. Each
 * VerCamposDeLaPlantilla… method stands for one template kind and composes shared groups (company
 * and client header, chapter, work unit, measurement line) with the extra tokens of its variant.
 * The groups go through six helpers by level: CrearElementoEncabezado for header-level tokens,
 * CrearElementoCapitulo, CrearElementoUnidObra, CrearElementoLinMed and CrearElementoHojaFinal for
 * the nested levels, and CrearNuevoElemento for tokens bound to a named table. None of these
 * methods creates or clears the DataSet, so the caller owns it and each builder only issues its
 * calls on whatever it already holds. Worker and quotation tokens are written as \Name\, while
 * budget, production measurement and certification tokens are written as <<Name>>.
 */
namespace VelvoRia.Core.Comunes
{
    using VelvoRia.Core.Util;
    using System.Data;


    internal partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Worker template list, in two parts: header-level tokens for the worker, the active
        /// company and its legal representative, then three groups of row-level tokens, each tied
        /// by name to its own table. It is static and uses no instance state, unlike the budget and
        /// measurement builders below.
        /// </summary>
        private static void VerCamposDeLaPlantillaDatosDeTrabajadores(DataSet objDataSetCampos)
        {
            // In C# the literal "\\TrabajadorCodigo\\" is the string \TrabajadorCodigo\, so every
            // token in this method is wrapped in single backslashes rather than the << >> pair
            // used further down. Each token name is used exactly as written, including its
            // spelling.
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorCodigo\\", "Código de Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\CategoriaCodigo\\", "Código de Categoría");
            CrearElementoEncabezado(objDataSetCampos, "\\CategoriaNombre\\", "Nombre de Categoría");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorNombre\\", "Nombre del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorApellido1\\", "Apellido 1 del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorApellido2\\", "Apellido 2 del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorFNacimiento\\", "Fecha de Nacimiento del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorDomicilio\\", "Domicilio del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorCodigoPostal\\", "Código Postal del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorPoblacion\\", "Población del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorProvinicia\\", "Provincia del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorPais\\", "País del Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorTelefono\\", "Teléfono Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorDNI\\", "DNI Trabajador");
            CrearElementoEncabezado(objDataSetCampos, "\\TrabajadorSeguridadSocial\\", "Número de la Seguridad Social");
            // Company tokens are described as belonging to the "active" company, so they stand for
            // a single company per document rather than one per row.
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaCodigo\\", "Código de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaFechaAlta\\", "Fecha de Alta en Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaNombre\\", "Nombre de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaCIF\\", "CIF de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaDomicilio\\", "Domicilio de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaCodigoPostal\\", "Código Postal de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaPoblacion\\", "Población de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaProvincia\\", "Provincia de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaPais\\", "País de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaTelefono\\", "Teléfono de Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\EmpresaFax\\", "Fax de Empresa activa");
            // Representative tokens are still header-level, which gives them one value per
            // document like the company fields above.
            CrearElementoEncabezado(objDataSetCampos, "\\ApoderadoDNI\\", "DNI del Apoderado de la Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\ApoderadoNombre\\", "Nombre del Apoderado de la Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\ApoderadoApellido1\\", "Apellido 1 del Apoderado de la Empresa activa");
            CrearElementoEncabezado(objDataSetCampos, "\\ApoderadoApellido2\\", "Apellido 2 del Apoderado de la Empresa activa");

            // One local holds the table name for all three row groups and is reassigned before
            // each group. A new group added here must reassign it before its first
            // CrearNuevoElemento call, otherwise its tokens are passed with the previous group's
            // table name.
            string nombreTabla = "DetalleTrabajadores";
            // Tokens for the DetalleTrabajadores table carry a "D." prefix after the opening
            // backslash, for example \D.IntercambioFecha\, which keeps them apart from the
            // header-level tokens.
            CrearNuevoElemento(objDataSetCampos, "\\D.IntercambioFecha\\", "Fecha del intercambio (EPI)", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\D.IntercambioCodigo\\", "Código del artículo del Intercambio (EPI)", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\D.IntercambioDescripcion\\", "Descripción del artículo del Intercambio (EPI)", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\D.IntercambioCantidad\\", "Cantidad de artículos (EPI)", nombreTabla);

            // Course rows use the "C." prefix, matching the first letter of CursosTrabajadores, in
            // the same way that "D." and "R." match the other two tables.
            nombreTabla = "CursosTrabajadores";
            CrearNuevoElemento(objDataSetCampos, "\\C.CursoFecha\\", "Fecha del Curso", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\C.CursoCodigo\\", "Código del Curso", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\C.CursoDescripcion\\", "Descripción del Curso", nombreTabla);
            // The next-course date and code sit on the same row as the course they follow, so each
            // course row carries two dates and two codes.
            CrearNuevoElemento(objDataSetCampos, "\\C.CursoProxFecha\\", "Fecha del siguiente curso", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\C.CursoProxCodigo\\", "Código del siguiente curso", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\C.CursoObservaciones\\", "Observaciones", nombreTabla);

            // Medical check-up rows use the "R." prefix and form the last table group, so
            // nombreTabla keeps the value ReconocimientosMedicos once this method ends.
            nombreTabla = "ReconocimientosMedicos";
            CrearNuevoElemento(objDataSetCampos, "\\R.FechaReconocimiento\\", "Fecha del Reconocimiento", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\R.ProveedorCodigo\\", "Código del Proveedor", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\R.ProveedorNombre\\", "Nombre del Proveedor", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\R.FechaProximaRevision\\", "Fecha de la Próxima Revisión", nombreTabla);
            CrearNuevoElemento(objDataSetCampos, "\\R.Revision\\", "Revisión", nombreTabla);
        }

        /// <summary>
        /// Product quotation list, made up only of header-level tokens with no chapter, unit or
        /// table groups, so every token fills a single value per document. Like the worker list it
        /// is static.
        /// </summary>
        private static void VerCamposDeLaPlantillaCotizacionProducto(DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoPromocion\\", "Código Promoción");
            CrearElementoEncabezado(objDataSetCampos, "\\NombreProm\\", "Nombre Promoción");
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoProducto\\", "Código Producto");
            CrearElementoEncabezado(objDataSetCampos, "\\TipoProducto\\", "Tipo de Producto");
            CrearElementoEncabezado(objDataSetCampos, "\\PoblacionProm\\", "Población Promoción");
            CrearElementoEncabezado(objDataSetCampos, "\\ProvinciaProm\\", "Provincia Promoción");
            CrearElementoEncabezado(objDataSetCampos, "\\PaisProm\\", "País Promoción");
            CrearElementoEncabezado(objDataSetCampos, "\\DistritoProm\\", "Distrito Promoción");
            CrearElementoEncabezado(objDataSetCampos, "\\BarrioProm\\", "Barrio Promoción");
            // The monetary tokens from the item value down to the mortgage and interest rate each
            // name a separate amount. This list only names the tokens, so any arithmetic between
            // them happens elsewhere.
            CrearElementoEncabezado(objDataSetCampos, "\\ValorBien\\", "Valor del Bien del Producto");
            CrearElementoEncabezado(objDataSetCampos, "\\ValorReserva\\", "Valor de la Reserva");
            CrearElementoEncabezado(objDataSetCampos, "\\ValorSenal\\", "Valor de la Señal");
            CrearElementoEncabezado(objDataSetCampos, "\\ValorEntregaContado\\", "Valor de la Entrega Contado");
            CrearElementoEncabezado(objDataSetCampos, "\\ValorEntrada\\", "Valor de la Entrada");
            CrearElementoEncabezado(objDataSetCampos, "\\NumeroCuotas\\", "Número de Cuotas de la Entrada");
            CrearElementoEncabezado(objDataSetCampos, "\\ValorCuotaEntrada\\", "Valor de las cuotas de la Entrada");
            CrearElementoEncabezado(objDataSetCampos, "\\ValorHipoteca\\", "Valor de la Hipoteca del Producto");
            CrearElementoEncabezado(objDataSetCampos, "\\TasaInteres\\", "Valor de la tasa de interés del Producto");
            // The "ClienteP" suffix marks the prospective client and keeps these tokens apart from
            // the <<ClienteNombre>> family used by the budget lists.
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoClienteP\\", "Código del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\ApellidosClienteP\\", "Apellidos del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\NombresClienteP\\", "Nombres del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\DNIClienteP\\", "D.N.I. del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\DireccionClienteP\\", "Dirección del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\CiudadClienteP\\", "Ciudad del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\ProvinciaClienteP\\", "Provincia del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\PaisClienteP\\", "País del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoPostalClienteP\\", "Codigo Postal del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\TelParticularClienteP\\", "Teléfono Particular del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\TelTrabajoClienteP\\", "Teléfono Trabajo del Cliente Potencial");
            CrearElementoEncabezado(objDataSetCampos, "\\EMailClienteP\\", "Email del Cliente Potencial");
            // Seller tokens close the list. The description of \EMailVendedor\ ends with a
            // trailing space, which is passed on as written.
            CrearElementoEncabezado(objDataSetCampos, "\\CodigoVendedor\\", "Código del Vendedor");
            CrearElementoEncabezado(objDataSetCampos, "\\NombreVendedor\\", "Nombre del Vendedor");
            CrearElementoEncabezado(objDataSetCampos, "\\TelefonoVendedor\\", "Teléfono del Vendedor");
            CrearElementoEncabezado(objDataSetCampos, "\\EMailVendedor\\", "E-Mail del Vendedor ");
        }

        /// <summary>
        /// Basic budget (PO) variant, which holds only the shared PO tokens. The other three PO
        /// variants start from the same call and append to it.
        /// </summary>
        private void VerCamposDeLaPlantillaBasicaPO(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaPO(objDataSetCampos);
        }

        /// <summary>
        /// Adds the long description of a work unit on top of the basic PO set. It is issued after
        /// the shared unit fields, so it comes last in the call order.
        /// </summary>
        private void VerCamposDeLaPlantillaConDescripcionesPO(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaPO(objDataSetCampos);
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescLarga>>", "Descripción larga");
        }

        /// <summary>
        /// Adds the measurement-line level under each work unit on top of the basic PO set, without
        /// the long description.
        /// </summary>
        private void VerCamposDeLaPlantillaConLineasMedicionPO(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaPO(objDataSetCampos);
            CamposLineasMedicion(objDataSetCampos);
        }

        /// <summary>
        /// The complete variant joins both extensions in a fixed order: shared set, then the long
        /// description, then the measurement lines. The ...MP and ...MC complete variants follow
        /// the same order.
        /// </summary>
        private void VerCamposDeLaPlantillaCompletaPO(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaPO(objDataSetCampos);
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescLarga>>", "Descripción larga");
            CamposLineasMedicion(objDataSetCampos);
        }

        /// <summary>
        /// Closing sheet of a budget. It reuses the budget header and then adds tax and total
        /// tokens, a chapter summary and a final level made of title and amount pairs.
        /// </summary>
        private void VerCamposDeLaPlantillaHojaFinalPresupuestos(DataSet objDataSetCampos)
        {
            CamposEncabezadoPresupuestos(objDataSetCampos);
            // Tax group: tax concept, taxable base, tax code, tax amount and the budget total.
            // <<TotalPresup>> is a separate token from the <<TotalGeneral>> already issued by the
            // header call above.
            CrearElementoEncabezado(objDataSetCampos, "<<LiteralIva>>", "Concepto de Iva");
            CrearElementoEncabezado(objDataSetCampos, "<<BaseImponible>>", "Base imponible");
            CrearElementoEncabezado(objDataSetCampos, "<<CodIva>>", "Código de iva");
            CrearElementoEncabezado(objDataSetCampos, "<<ImporteIva>>", "Importe de iva");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalPresup>>", "Total del presupuesto");
            // Unlike the shared PO set, the chapter level here also includes
            // <<CapituloPorcentaje>>, the chapter's share of the sales total.
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloCodigo>>", "Código de capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloDescripcion>>", "Descripción del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloImporte>>", "Importe del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloPorcentaje>>", "Porcentaje sobre total venta");
            // CrearElementoHojaFinal receives only two generic tokens, <<Titulo>> and <<Importe>>,
            // one for a concept and one for its amount.
            CrearElementoHojaFinal(objDataSetCampos, "<<Titulo>>", "Concepto");
            CrearElementoHojaFinal(objDataSetCampos, "<<Importe>>", "Importe");
        }

        /// <summary>
        /// Shared core of the four PO variants: the budget header, then chapter tokens, then
        /// work-unit tokens, issued from the outer level inwards.
        /// </summary>
        private void CamposComunesPlantillaPO(DataSet objDataSetCampos)
        {
            CamposEncabezadoPresupuestos(objDataSetCampos);
            // The PO chapter level has code, description and amount only. The percentage token
            // appears just on the two closing sheets and in the certification set.
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloCodigo>>", "Código de capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloDescripcion>>", "Descripción del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloImporte>>", "Importe del capítulo");
            // Budget work units use <<UnidadObraCodigo>> together with quantity, unit price and
            // amount. The measurement and certification sets use <<UnidadObraCodigoContrato>> and
            // different value fields.
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraCodigo>>", "Código de Unidad de Obra");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescripcion>>", "Descripción de Unidad de Obra");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraUnidadMedida>>", "Unidad de medida");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraUnidades>>", "Cantidad de unidades");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraPrecio>>", "Precio unitario");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraImporte>>", "Importe");
        }

        /// <summary>
        /// Budget header tokens. The method is internal, so other code in the assembly can call it
        /// directly. It is reused by the shared PO set and by the closing budget sheet.
        /// </summary>
        internal void CamposEncabezadoPresupuestos(DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código postal de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Telefono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Domicilio del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "Pais del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraCodigo>>", "Código de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraDescripcion>>", "Descripción de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<PresupuestoCodigo>>", "Código de presupuesto");
            CrearElementoEncabezado(objDataSetCampos, "<<PresupuestoDescripcion>>", "Descripción del presupuesto");
            // The budget header has a presentation date, where the two measurement headers use
            // <<FechaMedicion>>. Apart from the date and the order of the groups, the budget,
            // production and certification headers hold largely the same tokens.
            CrearElementoEncabezado(objDataSetCampos, "<<FechaPresentacion>>", "Fecha de presentación");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalGeneral>>", "Total general");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaDePagoCodigo>>", "Código de forma de pago");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaDePagoDescripcion>>", "Descripción de forma de pago");
        }

        /// <summary>
        /// Measurement-line tokens, shared by the PO, MP and MC variants with lines, which all pass
        /// the same token names. A change here reaches all three families.
        /// </summary>
        private void CamposLineasMedicion(DataSet objDataSetCampos)
        {
            CrearElementoLinMed(objDataSetCampos, "<<LineaMedicionDescripcion>>", "Descripción de línea de medición");
            CrearElementoLinMed(objDataSetCampos, "<<LineaMedicionUnidades>>", "Unidades");
            // Longitude, latitude and height are separate dimension tokens, followed by a quantity
            // and a subtotal for each line.
            CrearElementoLinMed(objDataSetCampos, "<<LineaMedicionLongitud>>", "Longitud");
            CrearElementoLinMed(objDataSetCampos, "<<LineaMedicionLatitud>>", "Latitud");
            CrearElementoLinMed(objDataSetCampos, "<<LineaMedicionAltura>>", "Altura");
            CrearElementoLinMed(objDataSetCampos, "<<LineaMedicionCantidad>>", "Cantidad");
            CrearElementoLinMed(objDataSetCampos, "<<LineaMedicionSubTotal>>", "SubTotal");
        }

        /// <summary>
        /// Production measurement (MP) variants follow the PO pattern: basic, with long
        /// descriptions, with lines, and complete, each built on CamposComunesPlantillaMP.
        /// </summary>
        private void VerCamposDeLaPlantillaBasicaMP(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMP(objDataSetCampos);            
        }

        private void VerCamposDeLaPlantillaConDescripcionesMP(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMP(objDataSetCampos);            
            // The long description is appended after the shared MP unit fields, as in the PO and
            // MC variants.
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescLarga>>", "Descripción larga");
        }

        private void VerCamposDeLaPlantillaConLineasMedicionMP(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMP(objDataSetCampos);
            CamposLineasMedicion(objDataSetCampos);
        }

        /// <summary>
        /// Complete MP variant: shared MP set, then the long description, then the measurement
        /// lines.
        /// </summary>
        private void VerCamposDeLaPlantillaCompletaMP(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMP(objDataSetCampos);
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescLarga>>", "Descripción larga");
            CamposLineasMedicion(objDataSetCampos);
        }
        
        /// <summary>
        /// Shared MP set, with the header written out here instead of being taken from
        /// CamposEncabezadoPresupuestos or CamposEncabezadoCertificacion. A header change made in
        /// one of those methods does not carry over to this list. It is internal like the two
        /// header methods.
        /// </summary>
        internal void CamposComunesPlantillaMP(DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código postal de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Telefono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");    
            CrearElementoEncabezado(objDataSetCampos, "<<ObraCodigo>>", "Código de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraDescripcion>>", "Descripción de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<PresupuestoCodigo>>", "Código de presupuesto");
            CrearElementoEncabezado(objDataSetCampos, "<<PresupuestoDescripcion>>", "Descripción del presupuesto");
            // Uses the measurement date in place of the budget presentation date and, unlike the
            // certification header, has no <<NroMedicion>>.
            CrearElementoEncabezado(objDataSetCampos, "<<FechaMedicion>>", "Fecha de la medición");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalGeneral>>", "Total general");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Domicilio del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "Pais del cliente");            
            CrearElementoEncabezado(objDataSetCampos, "<<FormaDePagoCodigo>>", "Código de forma de pago");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaDePagoDescripcion>>", "Descripción de forma de pago");
            // The MP chapter level leaves out <<CapituloPorcentaje>>, like the PO set.
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloCodigo>>", "Código de capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloDescripcion>>", "Descripción del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloImporte>>", "Importe del capítulo");
            // MP work units start with the contract code token <<UnidadObraCodigoContrato>>, the
            // same token the MC set uses.
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraCodigoContrato>>", "Código de Unidad de Obra");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescripcion>>", "Descripción de Unidad de Obra");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraUnidadMedida>>", "Unidad de medida");
            // The execution percentage token here is <<UnidadObraPorcentaje>>, while the MC set
            // spells the same description as <<UnidadObraPorcent>>. The two token names differ, so
            // each stays tied to its own list.
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraPorcentaje>>", "Porcentaje de ejecución");
            // Production, project and pending measurements are three separate quantities, ending
            // with the total cost token.
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraProduccion>>", "Medición Producción");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraProyecto>>", "Medición Proyecto");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraPendiente>>", "Medicion Pendiente de Ejecutar");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraCostoTotal>>", "CostoTotal");
        }

        /// <summary>
        /// Certification (MC) variants, with the same four-way pattern as PO and MP, built on
        /// CamposComunesPlantillaMC.
        /// </summary>
        private void VerCamposDeLaPlantillaBasicaMC(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMC(objDataSetCampos);
        }

        private void VerCamposDeLaPlantillaConDescripcionesMC(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMC(objDataSetCampos); 
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescLarga>>", "Descripción larga");
        }

        /// <summary>
        /// Appends the measurement lines with the same token names the PO and MP line variants use.
        /// </summary>
        private void VerCamposDeLaPlantillaConLineasMedicionMC(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMC(objDataSetCampos);
            CamposLineasMedicion(objDataSetCampos);
        }

        /// <summary>
        /// Complete MC variant: shared MC set, then the long description, then the measurement
        /// lines.
        /// </summary>
        private void VerCamposDeLaPlantillaCompletaMC(DataSet objDataSetCampos)
        {
            CamposComunesPlantillaMC(objDataSetCampos);
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescLarga>>", "Descripción larga");
            CamposLineasMedicion(objDataSetCampos);
        }

        /// <summary>
        /// Closing sheet of a certification. It takes the certification header and then adds the
        /// previous-certification tokens, the tax group, a chapter summary with percentage and the
        /// title and amount level.
        /// </summary>
        private void VerCamposDeLaPlantillaHojaFinalCertificacion(DataSet objDataSetCampos)
        {
            CamposEncabezadoCertificacion(objDataSetCampos);
            // The previous measurement number and previous total refer to an earlier certification
            // and stand next to the current <<NroMedicion>> taken from the header.
            CrearElementoEncabezado(objDataSetCampos, "<<NroMedicionAnterior>>", "Número de medición anterior");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalGeneral>>", "Total general");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalAnterior>>", "Total de la certificación anterior");
            CrearElementoEncabezado(objDataSetCampos, "<<LiteralIva>>", "Concepto de Iva");
            CrearElementoEncabezado(objDataSetCampos, "<<BaseImponible>>", "Base imponible");
            CrearElementoEncabezado(objDataSetCampos, "<<CodIva>>", "Código de iva");
            CrearElementoEncabezado(objDataSetCampos, "<<ImporteIva>>", "Importe de iva");
            // The closing certification total uses <<TotalCertif>>, where the budget closing sheet
            // uses <<TotalPresup>>.
            CrearElementoEncabezado(objDataSetCampos, "<<TotalCertif>>", "Total");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloCodigo>>", "Código de capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloDescripcion>>", "Descripción del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloImporte>>", "Importe del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloPorcentaje>>", "Porcentaje sobre total venta");
            // The same two generic final-level tokens as the budget closing sheet.
            CrearElementoHojaFinal(objDataSetCampos, "<<Titulo>>", "Concepto");
            CrearElementoHojaFinal(objDataSetCampos, "<<Importe>>", "Importe");
        }

        /// <summary>
        /// Shared MC core: the certification header, then chapter tokens including the percentage,
        /// then the certification work-unit fields.
        /// </summary>
        private void CamposComunesPlantillaMC(DataSet objDataSetCampos)
        {
            CamposEncabezadoCertificacion(objDataSetCampos);
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloCodigo>>", "Código de capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloDescripcion>>", "Descripción del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloImporte>>", "Importe del capítulo");
            CrearElementoCapitulo(objDataSetCampos, "<<CapituloPorcentaje>>", "Porcentaje sobre total venta");
            // Certification work units carry the certified measurement, the sales price and the
            // total to date, in place of the budget's quantity, unit price and amount.
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraCodigoContrato>>", "Código de Unidad de Obra");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraDescripcion>>", "Descripción de Unidad de Obra");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraUnidadMedida>>", "Unidad de medida");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraPorcent>>", "Porcentaje de ejecución");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraCertificacion>>", "Medición Certificación");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraPrecioVenta>>", "Precio de Venta");
            CrearElementoUnidObra(objDataSetCampos, "<<UnidadObraTotal>>", "Total a origen");
        }

        /// <summary>
        /// Certification header, internal like CamposEncabezadoPresupuestos. It matches the MP
        /// header except for the added &lt;&lt;NroMedicion&gt;&gt; after the measurement date.
        /// </summary>
        internal void CamposEncabezadoCertificacion(DataSet objDataSetCampos)
        {
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaNombre>>", "Nombre de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaDomicilio>>", "Dirección de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCodigoPostal>>", "Código postal de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPoblacion>>", "Población de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaProvincia>>", "Provincia de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaPais>>", "País de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaTelefono>>", "Telefono de la empresa");
            CrearElementoEncabezado(objDataSetCampos, "<<EmpresaCif>>", "Identificador fiscal");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraCodigo>>", "Código de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<ObraDescripcion>>", "Descripción de la obra");
            CrearElementoEncabezado(objDataSetCampos, "<<PresupuestoCodigo>>", "Código de presupuesto");
            CrearElementoEncabezado(objDataSetCampos, "<<PresupuestoDescripcion>>", "Descripción del presupuesto");
            CrearElementoEncabezado(objDataSetCampos, "<<FechaMedicion>>", "Fecha de la medición");
            // This token is described as the measurement code and is the current number, which the
            // closing sheet sets beside <<NroMedicionAnterior>>.
            CrearElementoEncabezado(objDataSetCampos, "<<NroMedicion>>", "Código de la medición");
            CrearElementoEncabezado(objDataSetCampos, "<<TotalGeneral>>", "Total general");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteNombre>>", "Nombre del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDNI>>", "DNI del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteDomicilio>>", "Domicilio del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteCodigoPostal>>", "Código postal del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePoblacion>>", "Población del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClienteProvincia>>", "Provincia del cliente");
            CrearElementoEncabezado(objDataSetCampos, "<<ClientePais>>", "Pais del cliente");
            // Payment method tokens close every header list in this class, budget, production and
            // certification alike.
            CrearElementoEncabezado(objDataSetCampos, "<<FormaDePagoCodigo>>", "Código de forma de pago");
            CrearElementoEncabezado(objDataSetCampos, "<<FormaDePagoDescripcion>>", "Descripción de forma de pago");
        }

    }
}
