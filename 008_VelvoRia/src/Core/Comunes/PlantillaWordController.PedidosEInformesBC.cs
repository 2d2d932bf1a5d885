/*
 * Builds the ADO.NET tables that fill Word templates: a one-row header for a purchase order, a
 * table with one row per order line, and a generic list report whose rows depend on the report
 * type. For the order, the header gathers company, supplier, site and payment data, and sums the
 * line amounts. The lines table reads the same order lines again on its own to build descriptions
 * and formatted amounts. All data comes through getInstance() lookups, and a null result leaves
 * the matching fields empty. ImprimirInformeBC pairs a header of column captions with a lines
 * table, finds the report's template by name and hands both to ImprimirBC, returning the path that
 * call gives.
 */
using System;
using System.Net.Mail;
using System.Data;
using VelvoRia.Persistence;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.ImputacionCostos.GestionDeCompras;
using VelvoRia.Core.Util;
using VelvoRia.Core.Comunes;


namespace VelvoRia.Core.Comunes
{  
    internal partial class PlantillaWordController : BaseController
    {

        #region "Funciones privadas"
                
        #region / * * * * *  Pedidos de Compra  * * * * * /

        /// <summary>
        /// Obtiene una datatable con los datos para la cabecera del Pedido
        /// </summary>
        private DataTable getEncabezadoPedidoDeCompra(Pedido objPedido)
        {
            // Builds a single-row table of 31 string columns. Rows.Add at the end fills columns by
            // position, so the order of the columns added here must match the order of the values
            // in that call. Adding, removing or moving a column means changing both places
            // together.
            DataTable objTable = new DataTable();
            objTable.Columns.Add(new DataColumn("EmpresaNombre", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaDomicilio", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaPoblacion", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaCodigoPostal", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaProvincia", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaPais", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaTelefono", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaFax", typeof(string)));
            objTable.Columns.Add(new DataColumn("EmpresaCif", typeof(string)));
            objTable.Columns.Add(new DataColumn("ProvNombre", typeof(string)));
            objTable.Columns.Add(new DataColumn("ProvDomicilio", typeof(string)));
            objTable.Columns.Add(new DataColumn("ProvPob", typeof(string)));
            objTable.Columns.Add(new DataColumn("ProvCP", typeof(string)));
            objTable.Columns.Add(new DataColumn("ProvProv", typeof(string)));
            objTable.Columns.Add(new DataColumn("ProvPais", typeof(string)));
            objTable.Columns.Add(new DataColumn("ProvDNI", typeof(string)));
            objTable.Columns.Add(new DataColumn("PedidoNro", typeof(string)));
            objTable.Columns.Add(new DataColumn("Tercero", typeof(string)));
            objTable.Columns.Add(new DataColumn("FormaPago", typeof(string)));
            objTable.Columns.Add(new DataColumn("FechaPedido", typeof(string)));
            objTable.Columns.Add(new DataColumn("FechaEntrega", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraCodigo", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraDescripcion", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraDireccion", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraPob", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraCP", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraProv", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraPais", typeof(string)));
            objTable.Columns.Add(new DataColumn("ObraTel", typeof(string)));
            objTable.Columns.Add(new DataColumn("Total", typeof(string)));
            objTable.Columns.Add(new DataColumn("Observaciones", typeof(string)));


            // Every value starts as an empty string, so a lookup that returns null leaves its
            // column holding "" rather than DBNull. Templates therefore get text in every field.
            string sEmpNombre = string.Empty;
            string sEmpDomicilio = string.Empty;
            string sEmpPoblacion = string.Empty;
            string sEmpCodigoPostal = string.Empty;
            string sEmpProvincia = string.Empty;
            string sEmpPais = string.Empty;
            string sEmpTelefono = string.Empty;
            string sEmpFax = string.Empty;
            string sEmpCif = string.Empty;
            string sTerNombre = string.Empty;
            string sTerDomicilio = string.Empty;
            string sTerPoblacion = string.Empty;
            string sTerCodigoPostal = string.Empty;
            string sTerProvincia = string.Empty;
            string sTerPais = string.Empty;
            string sTerDNI = string.Empty;
            string sPedNro = string.Empty;
            string sPedTercero = string.Empty;
            string sPedFormaPago = string.Empty;
            string sPedFecha = string.Empty;
            string sPedFechaEntrega = string.Empty;
            string sObrDescripcion = string.Empty;
            string sObrDireccion = string.Empty;
            string sObrPob = string.Empty;
            string sObrCP = string.Empty;
            string sObrProv = string.Empty;
            string sObrPais = string.Empty;
            string sObrTel = string.Empty;
            string sDescripcion = string.Empty;

            //1.- Datos de la empresa
            Empresa objEmpresa = this.getInstance().readEmpresa(objPedido.CodEmpresa);
            // The company is read by the order's CodEmpresa. When no company is found, all nine
            // company columns stay empty and the rest of the header is still built.
            if (objEmpresa != null)
            {
                //recuperamos los datos externos de la empresa
                this.ReadDatosExternosEmpresa(objEmpresa);

                // ReadDatosExternosEmpresa runs before these copies, so whatever it loads onto
                // objEmpresa, including the population, province and country names used below, is
                // taken into the header.
                sEmpNombre = objEmpresa.Denominacion;
                sEmpDomicilio = objEmpresa.Domicilio;
                sEmpTelefono = objEmpresa.Telefono;
                sEmpFax = objEmpresa.Fax;
                sEmpCif = objEmpresa.Cif;
                sEmpCodigoPostal = objEmpresa.CodigoPostal;
                sEmpPoblacion = objEmpresa.NomPoblacionEmpresa;
                sEmpProvincia = objEmpresa.NomProvinciaEmpresa;
                sEmpPais = objEmpresa.NomPaisEmpresa;
            }


            //2.- Datos del proveedor
            FormaDePago objForma;

            // The supplier is read by the order's CodProveedor. A missing supplier leaves name,
            // address, DNI and the whole location chain empty.
            ProveedorOrathor objProveedor = this.getInstance().readProveedorOrathor(objPedido.CodProveedor);
            if (objProveedor != null)
            {
                
                sTerNombre = objProveedor.NombreCompleto;
                sTerDomicilio = objProveedor.Direccion;
                sTerDNI = objProveedor.Dni;
                // The location is found by a chain: the postal code gives population and province
                // code, the province gives its name and country code, and the country gives its
                // name. Each level is looked up only when the one before it was found, so a
                // missing postal code leaves four columns empty.
                CodigoPostal objCodigoPostal = this.getInstance().readCodigoPostal(objProveedor.CodPostal);
                if (objCodigoPostal != null)
                {
                    sTerCodigoPostal = objCodigoPostal.CodPos;
                    sTerPoblacion = objCodigoPostal.Poblacion;

                    //Buscamos el nombre de la provincia del proveedor
                    Provincia objProvincia = this.getInstance().readProvincia(objCodigoPostal.Provincia);
                    if (objProvincia != null)
                    {
                        // The province's display name comes from REGIDEN, and PAISCOD is the key
                        // used for the country lookup just below.
                        sTerProvincia = objProvincia.REGIDEN;

                        //Buscamos el nombre del pais del proveedor
                        Pais objPais = this.getInstance().readPais(objProvincia.PAISCOD);
                        if (objPais != null)
                        {
                            sTerPais = objPais.Nombre;
                        }
                    }
                }
            }

            // lEncontrado keeps the site code from the first qualifying line. dImporteTotal adds
            // up the Importe of every line, whether or not it qualifies.
            bool lEncontrado = false;
            decimal dImporteTotal = 0;

            //3.- Datos de la obra
            string sCodigObraAlbaran = string.Empty;
            // These lines are read here only for the total and the site code.
            // getLineasPedidoDeCompra reads the same lines again for its own table.
            BusinessContainer<PedidoLinea> objPedidoLineasBC = this.getInstance().readPedidoLinea(objPedido.CodEmpresa, objPedido.NroPedido);
            foreach (PedidoLinea objPedidoLinea in objPedidoLineasBC)
            {
                //el total se acumula para la cabecera
                dImporteTotal += objPedidoLinea.Importe;

                // Only lines whose Costo is exactly "OB" and whose CodObra is not empty qualify,
                // and only the first one counts. Example: lines (Costo "OB", CodObra ""), (Costo
                // "OB", CodObra "X1"), (Costo "OB", CodObra "X2") give "X1". The loop keeps
                // running after the match because the total still needs every line.
                if (objPedidoLinea.Costo.Equals("OB") && !objPedidoLinea.CodObra.Equals(string.Empty) && !lEncontrado)
                {
                    sCodigObraAlbaran = objPedidoLinea.CodObra;
                    lEncontrado = true;
                }
            }
            // The site is read even when no line qualified, in which case the lookup gets an empty
            // code. If it returns null, all site columns except ObraCodigo stay empty.
            ObraBCtl objObraBCtl = this.getInstance().readObraBCtlBase(sCodigObraAlbaran);
            if (objObraBCtl != null)
            {
                sObrDescripcion = objObraBCtl.Descripcion;
                sObrDireccion = objObraBCtl.Direccion;

                sObrTel = objObraBCtl.Telefono;

                //Buscamos el codigo postal de la obra
                CodigoPostal objCodigoPostal = this.getInstance().readCodigoPostal((long)objObraBCtl.CodigoPostal);
                // Same postal code, province and country chain as for the supplier. Each name is
                // filled only when every level above it was found.
                if (objCodigoPostal != null)
                {
                    sObrCP = objCodigoPostal.CodPos;
                    sObrPob = objCodigoPostal.Poblacion;

                    Provincia objProvincia = this.getInstance().readProvincia(objCodigoPostal.Provincia);
                    if (objProvincia != null)
                    {
                        sObrProv = objProvincia.REGIDEN;

                        //Buscamos el nombre del pais de la obra
                        Pais objPais = this.getInstance().readPais(objProvincia.PAISCOD);
                        if (objPais != null)
                        {
                            sObrPais = objPais.Nombre;
                        }
                    }
                }
            }


            // The order number and the supplier code are written as plain text. PedidoNro and
            // Tercero hold the raw values, not a name.
            sPedNro = objPedido.NroPedido.ToString();
            sPedTercero = objPedido.CodProveedor.ToString();
            // new DateTime(1, 1, 1) equals DateTime.MinValue, the default of an unset DateTime, so
            // an unset date prints as empty. Any other date prints with ToShortDateString in the
            // current culture, for example "05/03/2024" or "3/5/2024".
            sPedFecha = (objPedido.FechaPedido.Equals(new DateTime(1, 1, 1))) ? string.Empty : objPedido.FechaPedido.ToShortDateString();
            sPedFechaEntrega = (objPedido.FechaEntrega.Equals(new DateTime(1, 1, 1))) ? string.Empty : objPedido.FechaEntrega.ToShortDateString(); ;
            // This order description fills the Observaciones column, the last one in the row.
            sDescripcion = this.getInstance().readDescripcionPedido(objPedido.CodEmpresa, objPedido.NroPedido);

            // If the payment code is found, its description is printed. Otherwise the raw code
            // from the order is printed, so FormaPago is empty only when the order itself holds no
            // code.
            objForma = this.getInstance().readFormaDePago(objPedido.FormaPago);
            if (objForma != null)
            {
                sPedFormaPago = objForma.Descripcion;
            }
            else
            {
                sPedFormaPago = objPedido.FormaPago;
            }


            // Values are matched to columns by position. sCodigObraAlbaran fills ObraCodigo, and
            // the total goes out with the "N" format: culture-aware grouping and two decimals.
            // Example: lines of 100 and 250.5 sum to 350.5, which prints as "350.50" in an en-US
            // culture.
            objTable.Rows.Add(new object[] { 
                sEmpNombre
                , sEmpDomicilio
                , sEmpPoblacion
                , sEmpCodigoPostal
                , sEmpProvincia
                , sEmpPais
                , sEmpTelefono
                , sEmpFax
                , sEmpCif
                , sTerNombre
                , sTerDomicilio
                , sTerPoblacion
                , sTerCodigoPostal
                , sTerProvincia
                , sTerPais
                , sTerDNI
                , sPedNro
                , sPedTercero
                , sPedFormaPago
                , sPedFecha
                , sPedFechaEntrega
                , sCodigObraAlbaran
                , sObrDescripcion
                , sObrDireccion
                , sObrPob
                , sObrCP
                , sObrProv
                , sObrPais
                , sObrTel
                , dImporteTotal.ToString("N")
                , sDescripcion 
            });

            return objTable;
        }

        /// <summary>
        /// Obtiene una datatable con los datos de las lineas del pedido.
        /// </summary>
        /// <param name="sTableName">nombre de la table a crear</param>
        private DataTable getLineasPedidoDeCompra(string sTableName, Pedido objPedido)
        {
            // Unlike the header table, this one is named from sTableName. It has five string
            // columns, and they are filled by position in the same order they are added here.
            DataTable objTable = new DataTable(sTableName);
            DataColumn dcLineaConcepto = new DataColumn("LineaConcepto", typeof(string));
            DataColumn dcLineaDescuento = new DataColumn("LineaDescuento", typeof(string));
            DataColumn dcLineaCantidad = new DataColumn("LineaCantidad", typeof(string));
            DataColumn dcLineaPrecio = new DataColumn("LineaPrecio", typeof(string));
            DataColumn dcLineaImporte = new DataColumn("LineaImporte", typeof(string));

            objTable.Columns.Add(dcLineaConcepto);
            objTable.Columns.Add(dcLineaDescuento);
            objTable.Columns.Add(dcLineaCantidad);
            objTable.Columns.Add(dcLineaPrecio);
            objTable.Columns.Add(dcLineaImporte);

            // The article and both description strings are declared outside the loop and
            // reassigned for each line. sDescripLarga is cleared at the end of each pass.
            Articulo objArticulo = new Articulo();
            string sDescripLarga = string.Empty;
            string sDesc = string.Empty;

            // The lines are read again here, apart from the read in getEncabezadoPedidoDeCompra.
            // Each row below is one PedidoLinea, in the order the container yields them.
            BusinessContainer<PedidoLinea> objPedidoLineasBC = this.getInstance().readPedidoLinea(objPedido.CodEmpresa, objPedido.NroPedido);

            foreach (PedidoLinea objLinea in objPedidoLineasBC)
            {
                // The article is read by the line's company and article code. When it is found,
                // the description becomes "code description", for example "A12 Cemento".
                objArticulo = this.getInstance().readArticulo(objLinea.CodEmpresa, objLinea.CodArticulo);

                if (objArticulo != null)
                {
                    sDesc = objLinea.CodArticulo + " " + objArticulo.Descripcion;
                }

                // descripcion larga
                if ((objLinea.DescripLarga == 1) && (objLinea.Costo.Equals("OB")) && ((!objLinea.CodObra.Trim().Equals(string.Empty)) && (!objLinea.CodUnitario.Trim().Equals(string.Empty))))
                {
                    // A long description is looked for only when DescripLarga is 1, Costo is "OB",
                    // and both CodObra and CodUnitario are non-blank after trimming. The site's
                    // budget gives the TPreCod used for the next lookups. Without a budget no long
                    // description is added.
                    Presupuesto objPresupuesto = this.getInstance().readObraPres(objLinea.CodObra);
                    if (objPresupuesto != null)
                    {
                        // The Descompuesto is checked first. When one exists, its long description
                        // is used only if EsPartida is 1, and the Unitario is then not consulted
                        // at all, even if EsPartida is not 1.
                        Descompuesto objDescompuesto = this.getInstance().readDescompuesto(objLinea.CodObra, objPresupuesto.TPreCod, objLinea.CodUnitario);
                        if (objDescompuesto != null)
                        {
                            if (objDescompuesto.EsPartida == 1)
                            {
                                sDescripLarga = this.LimpiarDescripcionLarga(objDescompuesto.DescripcionLarga);
                            }
                        }
                        else
                        {
                            // The Unitario is the fallback, read only when no Descompuesto exists
                            // for the same site, budget type and unit code.
                            Unitario objUnitario = this.getInstance().readUnitario(objLinea.CodObra, objPresupuesto.TPreCod, objLinea.CodUnitario);
                            if (objUnitario != null)
                            {
                                sDescripLarga = this.LimpiarDescripcionLarga(objUnitario.DescripcionLarga);
                            }
                        }
                    }
                }

                // A long description is added after a line break. Example: "A12 Cemento" becomes
                // "A12 Cemento\n" followed by the text that LimpiarDescripcionLarga returned.
                if (!sDescripLarga.Equals(string.Empty))
                {
                    sDesc = sDesc + "\n" + sDescripLarga;
                }

                // Discount, units, price and amount all use the "N" format, so 3 units print as
                // "3.00" in an en-US culture. Every column therefore holds text.
                objTable.Rows.Add(new object[] { 
                    sDesc
                    ,objLinea.Descuento.ToString("N")
                    ,objLinea.Unidades.ToString("N")
                    ,objLinea.Precio.ToString("N")
                    ,objLinea.Importe.ToString("N")
                });

                // This reset is needed: without it, one line's long description would be added to
                // every later line that does not set its own.
                sDescripLarga = string.Empty;
            }

            return objTable;
        }
        
        #endregion


        #endregion

        /// <summary>
        /// Imprime el informe de Business Container.
        /// </summary>
        public string ImprimirInformeBC(string sTipoInforme, string sUsuario, string[] sColumnas, string[] sParam, int iCont, DateTime fechaD, DateTime fechaH)
        {
            try
            {
                // The header table holds a Title column followed by one caption column per entry
                // of sColumnas. The lines table holds one data column per entry, so both tables
                // share the same column count past Title.
                DataTable tableHeader = new DataTable("Header");
                DataTable tableLines = new DataTable("Lines");

                tableHeader.Columns.Add(new DataColumn("Title", typeof(string)));

                //Creamos las columnas
                int i = 1;
                // The columns are named by counting from 1, so three captions give Title,
                // HColumn1, HColumn2 and HColumn3 in the header, and Column1, Column2 and Column3
                // in the lines table. The templates presumably refer to these names.
                foreach (string str in sColumnas)
                {
                    tableHeader.Columns.Add(new DataColumn("HColumn" + i.ToString(), typeof(string)));
                    tableLines.Columns.Add(new DataColumn("Column" + i.ToString(), typeof(string)));
                    i++;
                }
                // sColumnas has one item fewer than the header table has columns (Title comes
                // first), so the captions are placed from the second value on: Title is left
                // null and each caption goes into its own HColumn.
                object[] oCabecera = new object[sColumnas.Length + 1];
                sColumnas.CopyTo(oCabecera, 1);
                tableHeader.Rows.Add(oCabecera);

                string sTipoPlantilla = string.Empty;
                // Each case sets the template name and adds one row per record, filled by
                // position. DataTable.Rows.Add throws ArgumentException when given more values
                // than there are columns, so sColumnas must have at least as many entries as the
                // case adds, for example 12 for Clientes. Fewer values leave the trailing columns
                // empty.
                switch (sTipoInforme)
                {
                    case "Clientes":
                        sTipoPlantilla = "INFClientes";
                        // When sParam is too short, no rows are added, but the template name is
                        // still set, so the report is printed with an empty lines table.
                        if (sParam.Length > 3)
                        {
                            // Every case passes 1 and iCont as the last two arguments of its read.
                            // The number of rows therefore depends on iCont and on that read.
                            BusinessContainer<ClienteTercerosBCtl> objBC = this.getInstance().readClientesBCtlByFiltroAndPagination(sParam[0], sParam[1], sParam[2], sParam[3], sParam[4], 1, iCont);
                            if (objBC != null)
                            {
                                foreach (ClienteTercerosBCtl objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.NombreCompuesto
                                        ,objRegistro.NombreComercial
                                        ,objRegistro.DNI
                                        ,objRegistro.Direccion
                                        ,objRegistro.CodigoPostal
                                        ,objRegistro.Poblacion
                                        ,objRegistro.Provincia_CodigoProvincia
                                        ,objRegistro.Pais_CodigoPais
                                        ,objRegistro.Telefono
                                        ,objRegistro.Fax
                                        ,objRegistro.Mail
                                        ,objRegistro.Telex
                                    });
                                }
                            }
                        }
                        break;
                    case "Proveedores":
                        sTipoPlantilla = "INFProveedores";
                        if (sParam.Length > 3)
                        {
                            // The supplier report fills its 12 columns in the same order as the
                            // client report. It only differs in the property names it reads, such
                            // as Dni and Email.
                            BusinessContainer<ProveedorBCtl>  objBC = this.getInstance().readProveedorBCtlByFiltroAndPagination(sParam[0], sParam[1], sParam[2], sParam[3], sParam[4], 1, iCont);
                            if (objBC != null)
                            {
                                foreach (ProveedorBCtl objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.NombreCompuesto
                                        ,objRegistro.NombreComercial
                                        ,objRegistro.Dni
                                        ,objRegistro.Direccion
                                        ,objRegistro.CodigoPostal
                                        ,objRegistro.Poblacion
                                        ,objRegistro.Provincia_CodigoProvincia
                                        ,objRegistro.Pais_CodigoPais
                                        ,objRegistro.Telefono
                                        ,objRegistro.Fax
                                        ,objRegistro.Email
                                        ,objRegistro.Telex
                                    });
                                }
                            }
                        }
                        break;
                    case "Proyectos":
                        sTipoPlantilla = "INFProyectos";
                        // Proyectos also passes sUsuario to its read, so the result can depend on
                        // the user who asks for the report as well as on the filters.
                        if (sParam.Length > 2)
                        {
                            String fEstado = sParam[2];
                            BusinessContainer<ObraBCtl> objBC = this.getInstance().readProyectosByFiltrosAndPagination(sParam[0], sParam[1], fEstado, sParam[3], sParam[4], sParam[5], sParam[6], sUsuario, 1, iCont);

                            if (objBC != null)
                            {
                                foreach (ObraBCtl objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]
                                                        {
                                                        objRegistro.DescripcionObra_CodigoObra
                                                        , objRegistro.Estado
                                                        , objRegistro.DescripcionEmpresa_CodigoEmpresa
                                                        , objRegistro.NombreCliente_CodigoCliente
                                                        , objRegistro.Pais_CodigoPais
                                                        , objRegistro.Provincia_CodigoProvincia
                                                        , objRegistro.CodigoPoblacion
                                                        , objRegistro.CodigoPostalAlfanumerico
                                                        , objRegistro.Direccion
                                                        , objRegistro.Telefono
                                                        }
                                                        );
                                }
                            }
                        }
                        break;
                    case "Trabajadores":
                        sTipoPlantilla = "INFTrabajadores";
                        // The worker report needs eight filters. Its last value, Hijos, is added
                        // as it is rather than as a ToString form.
                        if (sParam.Length > 7)
                        {
                            BusinessContainer<TrabajadorBCtl> objBC = this.getInstance().readTrabajadorBCtlByFiltroAndPagination(sParam[0], sParam[1], sParam[2], sParam[3], sParam[4], sParam[5], sParam[6], sParam[7], 1, iCont);
                            if (objBC != null)
                            {
                                foreach (TrabajadorBCtl objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.TrabajadorToString
                                        ,objRegistro.CategoriaToString
                                        ,objRegistro.DNI
                                        ,objRegistro.NroSeguridadSocial
                                        ,objRegistro.Empresa
                                        ,objRegistro.FechaNacimientoToString
                                        ,objRegistro.Email
                                        ,objRegistro.Telefono
                                        ,objRegistro.FormacionToString
                                        ,objRegistro.SituacionFamiliarToString
                                        ,objRegistro.Hijos
                                    });
                                }
                            }
                        }
                        break;
                    case "Empresas":
                        sTipoPlantilla = "INFEmpresas";
                        if (sParam.Length > 5)
                        {
                            // The company report fills 12 columns, from CodEmpresa through
                            // MonedaLegal.
                            BusinessContainer<EmpresaBCtl> objBC = this.getInstance().readEmpresaBCtlByFiltroAndExternalAttributesPagination(sParam[0], sParam[1], sParam[2], sParam[3], sParam[4], sParam[5], 1, iCont);
                            if (objBC != null)
                            {
                                foreach (EmpresaBCtl objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.CodEmpresa
                                        ,objRegistro.Denominacion
                                        ,objRegistro.Cif
                                        ,objRegistro.Domicilio
                                        ,objRegistro.CodigoPostal
                                        ,objRegistro.NomPoblacionEmpresa
                                        ,objRegistro.Provincia_CodigoProvincia
                                        ,objRegistro.Pais_CodigoPais
                                        ,objRegistro.Telefono
                                        ,objRegistro.Fax
                                        ,objRegistro.EmpWww
                                        ,objRegistro.MonedaLegal
                                    });
                                }
                            }
                        }
                        break;
                    case "Usuarios":
                        sTipoPlantilla = "INFUsuarios";
                        if (sParam.Length > 2)
                        {
                            // The user report adds only five values, so five captions are enough
                            // for it.
                            BusinessContainer<UsuarioBCtl> objBC = this.getInstance().readUsuariosByFiltroAndPagination(sParam[0], sParam[1], sParam[2], 1, iCont);
                            if (objBC != null)
                            {
                                foreach (UsuarioBCtl objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.Codigo
                                        ,objRegistro.Nombre
                                        ,objRegistro.Suscripcion
                                        ,objRegistro.DescEstado
                                        ,objRegistro.DesIdioma
                                    });
                                }
                            }
                        }
                        break;
                    case "TipoCambio":
                        sTipoPlantilla = "INFTipoCambio";
                        if (sParam.Length > 1)
                        {
                            // The exchange-rate report takes its date range from fechaD and
                            // fechaH, not from sParam, and uses only sParam[0] and sParam[1].
                            BusinessContainer<TipoCambio> objBC = this.getInstance().readTipoCambioByFilterAndPagination(sParam[0], sParam[1], fechaD, fechaH, 1, iCont);

                            if (objBC != null)
                            {
                                foreach (TipoCambio objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.DesCodigoMonedaD
                                        ,objRegistro.DesCodigoMonedaO
                                        ,objRegistro.FechaCotizacionToString
                                        ,objRegistro.TipoConversion
                                        ,objRegistro.Valor
                                        ,objRegistro.Conversion
                                    });
                                }
                            }
                        }
                        break;
                    case "Roles":
                        sTipoPlantilla = "INFRoles";

                        // Roles is the only case with no sParam check. It always reads with an
                        // empty filter and fills just two columns.
                        BusinessContainer<RolBCtl> objBCRol = this.getInstance().readRolBCtlPagination(string.Empty, 1, iCont);
                        if (objBCRol != null)
                        {
                            foreach (RolBCtl objRegistro in objBCRol)
                            {
                                tableLines.Rows.Add(new object[]{
                                        objRegistro.Codigo
                                        ,objRegistro.Denominacion
                                    });
                            }
                        }
                        break;
                    case "Partes":
                        sTipoPlantilla = "INFPartes";
                        if (sParam.Length > 4)
                        {
                            // The timesheet report passes the date range before its five text
                            // filters, unlike the invoice reports, which pass it after theirs.
                            BusinessContainer<ParteTrabajadorBCtl> objBC = this.getInstance().readInformePartesDeTrabajo(fechaD, fechaH, sParam[0], sParam[1], sParam[2], sParam[3], sParam[4], 1, iCont);
                            if (objBC != null)
                            {
                                foreach (ParteTrabajadorBCtl objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.FechaToString
                                        ,objRegistro.NombreCompleto
                                        ,objRegistro.Comentario
                                        ,objRegistro.TipoUnidadDes
                                        ,objRegistro.TipoHoraDes
                                        ,objRegistro.Horas
                                        ,objRegistro.CodMonedaOrigen
                                        ,objRegistro.ImpTrabajador
                                        ,objRegistro.CodMonedaDestino
                                        ,objRegistro.ImpCentroCosto
                                    });
                                }
                            }
                        }
                        break;
                    case "FCompra":
                        sTipoPlantilla = "INFFCompra";
                        if (sParam.Length > 3)
                        {
                            // Purchase invoices send four text filters and the date range. Each
                            // row shows amounts in both the invoice currency and the legal
                            // currency, along with the exchange rate.
                            BusinessContainer<FacturaDeCompra> objBC = this.getInstance().readInfFacturasDeCompra(sParam[0], sParam[1], sParam[2], sParam[3], fechaD, fechaH, 1, iCont);
                            if (objBC != null)
                            {
                                foreach (FacturaDeCompra objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.EmpresaFactura
                                        ,objRegistro.ProveedorNombre
                                        ,objRegistro.NroFactura
                                        ,objRegistro.FechaFacturaToString
                                        ,objRegistro.FormaPagoFactura
                                        ,objRegistro.MonedaFacturaNombre
                                        ,objRegistro.ImporteOrigen
                                        ,objRegistro.MonedaLegalNombre
                                        ,objRegistro.ImporteLegal
                                        ,objRegistro.FechaTipoCambioToString
                                        ,objRegistro.TipoCambio
                                    });
                                }
                            }
                        }
                        break;
                    case "FVenta":
                        sTipoPlantilla = "INFFVenta";
                        if (sParam.Length > 3)
                        {
                            // Sales invoices send five text filters, including sParam[4], and the
                            // date range. Their rows have 12 values.
                            BusinessContainer<FacturaDeVenta> objBC = this.getInstance().readInfFacturasDeVenta(sParam[0], sParam[1], sParam[2], sParam[3], sParam[4], fechaD, fechaH, 1, iCont);
                            if (objBC != null)
                            {
                                foreach (FacturaDeVenta objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.EmpresaFactura
                                        ,objRegistro.ClienteNombre
                                        ,objRegistro.Serie
                                        ,objRegistro.NroFactura
                                        ,objRegistro.FechaFacturaToString
                                        ,objRegistro.FormaPagoFactura
                                        ,objRegistro.MonedaOrigenNombre
                                        ,objRegistro.ImpTotalMOrigen
                                        ,objRegistro.MonedaLegalNombre
                                        ,objRegistro.ImpTotalMConver
                                        ,objRegistro.FechaTipoCambioToString
                                        ,objRegistro.ImpTipoCambio
                                    });
                                }
                            }
                        }
                        break;
                    case "Cobros":
                        sTipoPlantilla = "INFCobros";
                        if (sParam.Length > 3)
                        {
                            // sParam[4] goes through Convert.ToInt32, which gives 0 for null and
                            // throws FormatException for text that is not a number. None of the
                            // catch blocks below handles FormatException, so it reaches the caller
                            // as it is. false is passed as a fixed argument.
                            BusinessContainer<FacturaDeVentaVencimiento> objBC = this.getInstance().readInfFacturaDeVentaVencimientos(fechaD, fechaH, sParam[0], sParam[1], sParam[2], sParam[3], Convert.ToInt32(sParam[4]), false, 1, iCont);

                            if (objBC != null)
                            {
                                foreach (FacturaDeVentaVencimiento objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.EmpresaToString
                                        ,objRegistro.ClienteToString
                                        ,objRegistro.FechaVencimientoToString
                                        ,objRegistro.FormaDePagoToString
                                        ,objRegistro.MonedaOriToString
                                        ,objRegistro.ImpMOrigen
                                        ,objRegistro.Estado
                                        ,objRegistro.FechaCobroToString
                                        ,objRegistro.MonedaBaseToString
                                        ,objRegistro.ImpMConver
                                        ,objRegistro.Serie
                                        ,objRegistro.NroFactura
                                        ,objRegistro.FechaFacturaToString
                                    });
                                }
                            }
                        }
                        break;
                    case "Pagos":
                        sTipoPlantilla = "INFPagos";
                        if (sParam.Length > 3)
                        {
                            // Payments mirror Cobros: the same conversion of sParam[4] and the
                            // same fixed false, with 13 values per row.
                            BusinessContainer<FacturaDeCompraVencimiento> objBC = this.getInstance().readInfFacturaCompraVencimientos(fechaD, fechaH, sParam[0], sParam[1], sParam[2], sParam[3], Convert.ToInt32(sParam[4]), false, 1, iCont);

                            if (objBC != null)
                            {
                                foreach (FacturaDeCompraVencimiento objRegistro in objBC)
                                {
                                    tableLines.Rows.Add(new object[]{
                                        objRegistro.EmpresaToString
                                        ,objRegistro.ProveedorToString
                                        ,objRegistro.FechaVencimientoToString
                                        ,objRegistro.FormaDePagoToString
                                        ,objRegistro.MonedaOriToString
                                        ,objRegistro.ImporteOrigen
                                        ,objRegistro.Estado
                                        ,objRegistro.FechaPagoToString
                                        ,objRegistro.MonedaBaseToString
                                        ,objRegistro.ImporteLegal
                                        ,objRegistro.NroFactura
                                        ,objRegistro.FechaFacturaToString
                                        ,objRegistro.Numero
                                    });
                                }
                            }
                        }
                        break;
                }
                // Only the lines table goes into the DataSet. The header table travels to
                // ImprimirBC as a separate argument.
                DataSet dataWord = new DataSet();
                dataWord.Tables.Add(tableLines);

                string sRuta = string.Empty;
                // The template is found by the report's "INF" name, and only the first match is
                // used. An unknown sTipoInforme leaves sTipoPlantilla empty, and the lookup is made with
                // that empty name.
                BusinessContainer<PlantillaWord> plantillaWordBC = this.readPlantillaWord(sTipoPlantilla, string.Empty, 0);
                // When no template matches, nothing is printed and the method returns an empty
                // string, not an exception, so callers must check for an empty path.
                if (plantillaWordBC != null && plantillaWordBC.Count > 0)
                {
                    // ImprimirBC receives the user, PERSONALIZADA, the report type as given, the
                    // first template found, the header and the data set, and its return value
                    // becomes the result of this method.
                    sRuta = this.ImprimirBC(sUsuario, PERSONALIZADA, sTipoInforme, plantillaWordBC[0], tableHeader, dataWord);
                }
                return sRuta;
            }
            catch (Aspose.Words.UnsupportedFileFormatException ex)
            {
                // A template that Aspose.Words cannot open is reported to the caller as an
                // OrathorException with a fixed message, keeping the original as the inner
                // exception.
                throw new OrathorException("Error en el formato de la plantilla", ex);
            }
            catch (PersistenceException ex)
            {
                // Persistence failures keep their message and are rethrown as OrathorException, so
                // callers only need to catch that one type.
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                // An OrathorException from deeper calls is wrapped again with the same message,
                // and the original becomes InnerException. Exceptions of any other type are not
                // caught here and propagate unchanged.
                throw new OrathorException(ex.Message, ex);
            }
        }
    }

}
