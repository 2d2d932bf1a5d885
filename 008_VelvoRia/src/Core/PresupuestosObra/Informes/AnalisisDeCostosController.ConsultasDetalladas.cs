/*
 * Builds the real-cost side of a detailed cost analysis for a work budget.
 * readAnalisisDeCostosDetalladoBC gathers one NodoAnalisisDetallado per unit code in a Hashtable.
 * The table is first handed to ListaUnitariosDescomp for each descompuesto with nonzero measured
 * units. The NodosUnitarios methods then merge real costs from worker or machinery parts, purchase
 * invoice lines, expenses and income, article exchanges and material transfers. Nodes from the
 * ArticulosSueltos methods are appended afterwards, NodosUnitariosCosfaolBC being the invoice-line
 * merge step, and readDetCostosRealesBC drills down from one node to the individual records behind
 * it. The decimal-place fields DECCAN, DECPRE and DECCOS are set from the work's budget by
 * readAnalisisDeCostosDetalladoBC, and DECCAN and DECPRE are read by later rounding.
 */
namespace VelvoRia.Core.PresupuestosObra.Informes
{
    using VelvoRia.Core.Util;
    using System;
    using System.Collections;

    internal partial class AnalisisDeCostosController : BaseController
    {
        /// <summary>
        /// Returns the individual cost records behind one detailed node, each turned into a
        /// NodoAnalisisGlobal by a CrearNodoGlobal helper. The node's Unitario decides the search.
        /// One of ten fixed labels selects records booked with a blank unit and matched on the
        /// node's article. Any other value is treated as a budget unit code and matched against the
        /// records' unit fields. eTipo is passed to every read, and FechaInicio and FechaFin bound
        /// the period.
        /// </summary>
        public BusinessContainer<NodoAnalisisGlobal> readDetCostosRealesBC(NodoAnalisisDetallado nodoDet, string eTipo, DateTime FechaInicio, DateTime FechaFin)
        {
            // Result list; items are appended in the order the sources below are read, so records
            // from one source stay together.
            BusinessContainer<NodoAnalisisGlobal> container = new BusinessContainer<NodoAnalisisGlobal>();
            string sObrCod = nodoDet.Obra;
            string sCapCod = nodoDet.Capitulo;
            string sDesCod = nodoDet.Descompuesto;
            string sUniCod = nodoDet.Unitario;
            long idArticulo = nodoDet.IdArticulo;
            string articulo = nodoDet.Articulo;
            // Budget type code for the work, used with sObrCod by every read. This call and the
            // field reads above sit outside the try, so a null nodoDet or a failure here reaches
            // the caller as the raw exception rather than an OrathorException.
            string sObrTpre = this.getPresupuesto(nodoDet.Obra);
            try
            {
                BusinessContainer<ParteTrabajadorOrathor> nodoParTra;
                VelvoRia.Core.ImputacionCostos.FacturaDeCompra facturaDeCompra;
                NodoAnalisisGlobal item;
                BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea> container3;
                BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial> container3b;
                VelvoRia.Core.Almacenes.AlmArticulo articuloOrigen;
                BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial> container3c;
                VelvoRia.Core.Almacenes.AlmArticulo articuloDestino;
                BusinessContainer<ParteTrabajadorOrathor> containerPartesTrabajadoras1;
                BusinessContainer<ParteDeMaquinaria> containerPartesItem12;
                VelvoRia.Core.ImputacionCostos.FacturaDeCompra facturaDeCompra1;
                NodoAnalisisGlobal item1;
                BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea> container4;
                Presupuestos.Unitario unitario1;
                BusinessContainer<GastoIngreso> container5;
                Presupuestos.Unitario unitario2;
                BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo> container6;
                Presupuestos.Unitario unitario3;
                BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo> container7;
                Presupuestos.Unitario unitario4;
                BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial> container7b;
                Presupuestos.Unitario unitario5;
                BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial> container7c;
                Presupuestos.Unitario unitario6;
                // These labels are not budget unit codes but markers for costs booked without a
                // unit. The comparisons are exact and case-sensitive, and a null Unitario throws
                // here and is wrapped by the catch below.
                if (sUniCod.Equals("Ingreso") || sUniCod.Equals("Gasto") || sUniCod.Equals("InterO") || sUniCod.Equals("ParTra") || sUniCod.Equals("InterDes") || sUniCod.Equals("F.Global") || sUniCod.Equals("Factura") || sUniCod.Equals("ParInm") || sUniCod.Equals("TraspOri") || sUniCod.Equals("TraspDes"))
                {
                    if (sUniCod.Equals("ParTra"))
                    {
                        nodoParTra = new BusinessContainer<ParteTrabajadorOrathor>();
                        nodoParTra = base.getInstance().readParteTrabajadorOrathorObra(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        // Worker parts for the work, chapter and descompuesto in the period; only
                        // those whose unit code is a single space, meaning no unit, are
                        // considered.
                        foreach (ParteTrabajador trabajador in nodoParTra)
                        {
                            if (trabajador.CodUnitario.Equals(" "))
                            {
                                int num6 = trabajador.CodTrabajador;
                                // The node's Articulo holds the worker code as text, so the
                                // integer code is converted before comparing; a worker code 12
                                // matches only the string "12", not "012".
                                if (num6.ToString().Equals(articulo))
                                {
                                    container.Add(this.CrearNodoGlobalPartra(trabajador, nodoDet.DescripcionObra));
                                }
                            }
                        }
                    }
                    if (sUniCod.Equals("F.Global") || sUniCod.Equals("Factura"))
                    {
                        container3 = new BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea>();
                        container3 = base.getInstance().readCostoFacturasCompra(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        // Factura and F.Global share the same invoice-line read but filter
                        // differently: Factura keeps unit-less lines of the node's article,
                        // F.Global keeps unit-less lines with no article at all (IdArticulo 0).
                        if (sUniCod.Equals("Factura"))
                        {
                            foreach (VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea linea in container3)
                            {
                                // The invoice header is read so its origin currency, exchange rate
                                // and exchange-rate date can be copied onto the item, giving each
                                // listed line the currency context of its whole invoice.
                                facturaDeCompra = base.getInstance().readFacturaDeCompra(linea.Empresa, linea.TipoDocumento, linea.CodProveedor, linea.NroFactura, linea.FechaFactura);
                                if (linea.Unitario.Equals(" "))
                                {
                                    long num5 = linea.IdArticulo;
                                    // Matched on the numeric article id, unlike the worker and
                                    // transfer cases, which compare codes as text.
                                    if (num5.Equals(idArticulo))
                                    {
                                        item = this.CrearNodoGlobalCosfaolBC(linea, eTipo, nodoDet.DescripcionObra);
                                        item.MonedaOrigen = facturaDeCompra.MonedaOrigen;
                                        item.ImporteTCambio = facturaDeCompra.TipoCambio;
                                        item.FechaTCambio = facturaDeCompra.FechaTipoCambio;
                                        container.Add(item);
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea linea2 in container3)
                            {
                                facturaDeCompra = base.getInstance().readFacturaDeCompra(linea2.Empresa, linea2.TipoDocumento, linea2.CodProveedor, linea2.NroFactura, linea2.FechaFactura);
                                // IdArticulo 0 marks a line booked as a plain amount rather than
                                // as an article, which is what the F.Global node groups.
                                if (linea2.Unitario.Equals(" ") && linea2.IdArticulo.Equals(0L))
                                {
                                    item = this.CrearNodoGlobalCosfaolBC(linea2, eTipo, nodoDet.DescripcionObra);
                                    item.MonedaOrigen = facturaDeCompra.MonedaOrigen;
                                    item.ImporteTCambio = facturaDeCompra.TipoCambio;
                                    item.FechaTCambio = facturaDeCompra.FechaTipoCambio;
                                    container.Add(item);
                                }
                            }
                        }
                    }
                    // Transfers where this work is the origin; each one's warehouse article is
                    // looked up so its Codigo can be compared with the node's Articulo text.
                    if (sUniCod.Equals("TraspOri"))
                    {
                        container3b = new BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial>();
                        container3b = base.getInstance().readTraspasosMaterialesProyectoOrigen(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        foreach (VelvoRia.Core.Almacenes.TraspasoDeMaterial material in container3b)
                        {
                            // One readAlmArticulo call per transfer, made before the blank-unit
                            // check; if it returns null, reading Codigo throws and the catch below
                            // wraps it.
                            articuloOrigen = base.getInstance().readAlmArticulo(material.IdArticulo);
                            if (material.ProyectoUnitarioOrigen.Equals(" ") && articuloOrigen.Codigo.Equals(articulo))
                            {
                                container.Add(this.CrearNodoGlobalTraspasosMaterialesOrigen(material, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                    // Same as the origin case, but for transfers into this work, checked against
                    // the destination unit field.
                    if (sUniCod.Equals("TraspDes"))
                    {
                        container3c = new BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial>();
                        container3c = base.getInstance().readTraspasosMaterialesProyectoDestino(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        foreach (VelvoRia.Core.Almacenes.TraspasoDeMaterial material2 in container3c)
                        {
                            articuloDestino = base.getInstance().readAlmArticulo(material2.IdArticulo);
                            if (material2.ProyectoUnitarioDestino.Equals(" ") && articuloDestino.Codigo.Equals(articulo))
                            {
                                container.Add(this.CrearNodoGlobalTraspasosMaterialesDestino(material2, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                }
                else
                {
                    // Any other Unitario is a real unit code. Worker parts are read only for MAO
                    // and machinery parts only for MAQ; the invoice, expense and income, exchange
                    // and transfer sources below run for every eTipo.
                    string str2 = eTipo;
                    if (str2 != null)
                    {
                        if (str2 == "MAO")
                        {
                            containerPartesTrabajadoras1 = new BusinessContainer<ParteTrabajadorOrathor>();
                            containerPartesTrabajadoras1 = base.getInstance().readParteTrabajadorOrathorObra(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                            foreach (ParteTrabajador trabajador in containerPartesTrabajadoras1)
                            {
                                // Exact match on the part's unit code; parts under other units of
                                // the same descompuesto are dropped.
                                if (trabajador.CodUnitario.Equals(sUniCod))
                                {
                                    container.Add(this.CrearNodoGlobalPartra(trabajador, nodoDet.DescripcionObra));
                                }
                            }
                        }
                        else if (str2 == "MAQ")
                        {
                            containerPartesItem12 = new BusinessContainer<ParteDeMaquinaria>();
                            // Machinery parts for the same work, chapter, descompuesto and period,
                            // kept when their Unitario equals the node's unit code.
                            containerPartesItem12 = base.getInstance().readParteDeMaquinariaObra(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                            foreach (ParteDeMaquinaria parte in containerPartesItem12)
                            {
                                if (parte.Unitario.Equals(sUniCod))
                                {
                                    container.Add(this.CrearNodoGlobalPartesI1(parte, nodoDet.DescripcionObra));
                                }
                            }
                        }
                    }
                    // The five sources below share one rule: a record must carry this unit code,
                    // and if the unit exists in the budget its Naturaleza must equal eTipo. If
                    // readUnitario returns null the record is kept only when eTipo is MAT, so
                    // costs on unknown units surface as material.
                    facturaDeCompra1 = null;
                    item1 = null;
                    container4 = new BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea>();
                    container4 = base.getInstance().readCostoFacturasCompra(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea linea in container4)
                    {
                        facturaDeCompra1 = base.getInstance().readFacturaDeCompra(linea.Empresa, linea.TipoDocumento, linea.CodProveedor, linea.NroFactura, linea.FechaFactura);
                        if (linea.Unitario.Equals(sUniCod))
                        {
                            // readUnitario is given the line's unit code, which equals sUniCod at
                            // this point.
                            unitario1 = base.getInstance().readUnitario(sObrCod, sObrTpre, linea.Unitario);
                            if (unitario1 != null)
                            {
                                // Example: for a unit whose Naturaleza is MAQ, a MAO query drops
                                // its invoice lines and a MAQ query keeps them.
                                if (unitario1.Naturaleza.Equals(eTipo))
                                {
                                    item1 = this.CrearNodoGlobalCosfaolBC(linea, eTipo, nodoDet.DescripcionObra);
                                    item1.MonedaOrigen = facturaDeCompra1.MonedaOrigen;
                                    item1.ImporteTCambio = facturaDeCompra1.TipoCambio;
                                    item1.FechaTCambio = facturaDeCompra1.FechaTipoCambio;
                                    container.Add(item1);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                // Unit missing from the budget: kept only for material queries,
                                // with the same header currency fields as above.
                                item1 = this.CrearNodoGlobalCosfaolBC(linea, eTipo, nodoDet.DescripcionObra);
                                item1.MonedaOrigen = facturaDeCompra1.MonedaOrigen;
                                item1.ImporteTCambio = facturaDeCompra1.TipoCambio;
                                item1.FechaTCambio = facturaDeCompra1.FechaTipoCambio;
                                container.Add(item1);
                            }
                        }
                    }
                    // Expense and income records, filtered by the shared rule on their Unitario
                    // field.
                    container5 = new BusinessContainer<GastoIngreso>();
                    container5 = base.getInstance().readCostoGastoIngreso(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (GastoIngreso ingreso in container5)
                    {
                        if (ingreso.Unitario.Equals(sUniCod))
                        {
                            unitario2 = base.getInstance().readUnitario(sObrCod, sObrTpre, ingreso.Unitario);
                            if (unitario2 != null)
                            {
                                if (unitario2.Naturaleza.Equals(eTipo))
                                {
                                    container.Add(this.CrearNodoGlobalCosgiol(ingreso, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                container.Add(this.CrearNodoGlobalCosgiol(ingreso, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                    // Article exchanges where this work gives the article; matched on the origin
                    // unit code.
                    container6 = new BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo>();
                    container6 = base.getInstance().readIntercambioArticuloObraOrigen(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (VelvoRia.Core.Costos.IntercambioArticulo articulo2 in container6)
                    {
                        if (articulo2.CodUnitarioOri.Equals(sUniCod))
                        {
                            unitario3 = base.getInstance().readUnitario(sObrCod, sObrTpre, articulo2.CodUnitarioOri);
                            if (unitario3 != null)
                            {
                                if (unitario3.Naturaleza.Equals(eTipo))
                                {
                                    container.Add(this.CrearNodoGlobalIntart1O(articulo2, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                container.Add(this.CrearNodoGlobalIntart1O(articulo2, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                    // Exchanges where this work receives the article; matched on the destination
                    // unit code.
                    container7 = new BusinessContainer<VelvoRia.Core.Costos.IntercambioArticulo>();
                    container7 = base.getInstance().readIntercambioArticuloObraDestino(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (VelvoRia.Core.Costos.IntercambioArticulo articulo3 in container7)
                    {
                        if (articulo3.CodUnitarioDes.Equals(sUniCod))
                        {
                            unitario4 = base.getInstance().readUnitario(sObrCod, sObrTpre, articulo3.CodUnitarioDes);
                            if (unitario4 != null)
                            {
                                if (unitario4.Naturaleza.Equals(eTipo))
                                {
                                    container.Add(this.CrearNodoGlobalIntart1D(articulo3, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                container.Add(this.CrearNodoGlobalIntart1D(articulo3, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                    // Material transfers out of this work, matched on the origin project unit.
                    container7b = new BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial>();
                    container7b = base.getInstance().readTraspasosMaterialesProyectoOrigen(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (VelvoRia.Core.Almacenes.TraspasoDeMaterial material3 in container7b)
                    {
                        if (material3.ProyectoUnitarioOrigen.Equals(sUniCod))
                        {
                            unitario5 = base.getInstance().readUnitario(sObrCod, sObrTpre, material3.ProyectoUnitarioOrigen);
                            if (unitario5 != null)
                            {
                                if (unitario5.Naturaleza.Equals(eTipo))
                                {
                                    container.Add(this.CrearNodoGlobalTraspasosMaterialesOrigen(material3, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                container.Add(this.CrearNodoGlobalTraspasosMaterialesOrigen(material3, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                    // Material transfers into this work, matched on the destination project unit.
                    container7c = new BusinessContainer<VelvoRia.Core.Almacenes.TraspasoDeMaterial>();
                    container7c = base.getInstance().readTraspasosMaterialesProyectoDestino(sObrCod, sObrTpre, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (VelvoRia.Core.Almacenes.TraspasoDeMaterial material4 in container7c)
                    {
                        if (material4.ProyectoUnitarioDestino.Equals(sUniCod))
                        {
                            unitario6 = base.getInstance().readUnitario(sObrCod, sObrTpre, material4.ProyectoUnitarioDestino);
                            if (unitario6 != null)
                            {
                                if (unitario6.Naturaleza.Equals(eTipo))
                                {
                                    container.Add(this.CrearNodoGlobalTraspasosMaterialesDestino(material4, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                container.Add(this.CrearNodoGlobalTraspasosMaterialesDestino(material4, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                }
                // When no source matches anything the container is returned empty rather than
                // null.
                return container;
            }
            catch (Exception exception)
            {
                // Any failure inside the try is rethrown as an OrathorException keeping the
                // original message and the original exception as the inner one.
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Builds the detailed analysis list for a work, optionally narrowed to a chapter and
        /// descompuesto, for one cost type. Nodes keyed by unit code are merged in a Hashtable so
        /// every source adds into the same node per unit. Nodes from the ArticulosSueltos methods
        /// are appended afterwards without merging. MAO, MAQ and MAT are the only eTipo values that
        /// add real costs; any other value returns just what the table holds after the
        /// ListaUnitariosDescomp calls.
        /// </summary>
        public BusinessContainer<NodoAnalisisDetallado> readAnalisisDeCostosDetalladoBC(string sObrCod, string sCapCod, string sDesCod, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // Unit code to NodoAnalisisDetallado; passed to the helper methods, which look up and
            // add to it by key.
            System.Collections.Hashtable hashTableNodos = new System.Collections.Hashtable();
            BusinessContainer<NodoAnalisisDetallado> container = new BusinessContainer<NodoAnalisisDetallado>();
            BusinessContainer<Presupuestos.Descompuesto> container3 = new BusinessContainer<Presupuestos.Descompuesto>();
            // Start date for the real-cost reads. The default DateTime value means no lower bound
            // and is passed on unchanged. Any other start is moved one day later, so a period
            // starting on day D reads real costs from D plus one day, while UnidadesMedidas below
            // still gets the original fecInicio.
            DateTime time = new DateTime(1, 1, 1);
            if (!fecInicio.Equals(time))
            {
                time = fecInicio.AddDays(1.0);
            }
            string sTPreCod = string.Empty;
            // Budget header for the work, read outside the try. If none is found, sTPreCod stays
            // empty and the DEC fields keep whatever values this controller instance already held.
            Presupuestos.Presupuesto presupuesto = base.getInstance().readObraPres(sObrCod);
            if (presupuesto != null)
            {
                sTPreCod = presupuesto.TPreCod;
                // Decimal places for quantities, expected prices and costs; DECCAN and DECPRE are
                // read by the rounding here and in NodosUnitariosCosfaolBC.
                this.DECCAN = presupuesto.ObrCanDec;
                this.DECPRE = presupuesto.ObrPCosDe;
                this.DECCOS = presupuesto.ObrCosDec;
            }
            try
            {
                decimal num;
                decimal num2;
                // An empty descompuesto code means every descompuesto returned by
                // ListaDeDescompuestos for the work and chapter; a null code throws here and is
                // wrapped by the catch.
                if (sDesCod.Equals(string.Empty))
                {
                    container3 = this.ListaDeDescompuestos(sObrCod, sTPreCod, sCapCod, sDesCod);
                    foreach (Presupuestos.Descompuesto descompuesto in container3)
                    {
                        // Measured units for the period, rounded to DECCAN decimals before the
                        // zero test, so a quantity that rounds to zero, such as 0.004 with two
                        // decimals, is skipped entirely.
                        num = Math.Round(this.UnidadesMedidas(descompuesto, fecInicio, fecFin, sTPreCod), this.DECCAN);
                        if (!num.Equals((decimal)0M))
                        {
                            this.ListaUnitariosDescomp(hashTableNodos, num, descompuesto, eTipo, sCapCod);
                        }
                    }
                }
                else
                {
                    // Single descompuesto case; if it does not exist, nothing is passed to
                    // ListaUnitariosDescomp and only the real-cost steps below add to the table.
                    Presupuestos.Descompuesto descompuesto2 = base.getInstance().readDescompuesto(sObrCod, sTPreCod, sCapCod, sDesCod);
                    if ((descompuesto2 != null))
                    {
                        num2 = Math.Round(this.UnidadesMedidas(descompuesto2, fecInicio, fecFin, sTPreCod), this.DECCAN);
                        if (!num2.Equals((decimal)0M))
                        {
                            this.ListaUnitariosDescomp(hashTableNodos, num2, descompuesto2, eTipo, sCapCod);
                        }
                    }
                }
                BusinessContainer<NodoAnalisisDetallado> nodoDets;
                string strParam;
                // Real costs are merged only for these three types. The type-specific parts step
                // runs first, then invoice lines, expenses and income, article exchanges and
                // material transfers, all using the shifted start date in time.
                if (((strParam = eTipo) != null) && (((strParam == "MAO") || (strParam == "MAQ")) || (strParam == "MAT")))
                {
                    if (strParam == "MAO")
                    {
                        this.NodosUnitariosParTra(hashTableNodos, sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                    }
                    else if (strParam == "MAQ")
                    {
                        this.NodosUnitariosPartesI1(hashTableNodos, sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                    }
                    // Invoice lines are merged by NodosUnitariosCosfaolBC, which adds into nodes
                    // already in the table and creates nodes for units not yet present.
                    this.NodosUnitariosCosfaolBC(hashTableNodos, sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                    this.NodosUnitariosCosgiol(hashTableNodos, sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                    this.NodosUnitariosIntart1(hashTableNodos, sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                    this.NodosUnitariosTraspasosMateriales(hashTableNodos, sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                }

                // Hashtable enumeration order is unspecified, so the unit nodes reach the caller
                // in no particular order; any sorting must be applied by the caller.
                foreach (DictionaryEntry entry in hashTableNodos)
                {
                    NodoAnalisisDetallado detallado = (NodoAnalisisDetallado)entry.Value;
                    container.Add(detallado);
                }

                // Loose-article nodes are added after the unit nodes and are not merged with them
                // or with each other.
                string str = eTipo;
                if (str != null)
                {
                    if (str == "MAO")
                    {
                        nodoDets = this.ArticulosSueltosParTra(sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                        foreach (NodoAnalisisDetallado detallado2 in nodoDets)
                        {
                            container.Add(detallado2);
                        }
                    }
                    else if (str == "MAQ")
                    {
                        nodoDets = this.ArticulosSueltosPartesI1(sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                        foreach (NodoAnalisisDetallado detallado3 in nodoDets)
                        {
                            container.Add(detallado3);
                        }
                    }
                    else if (str == "MAT")
                    {
                        nodoDets = this.ArticulosSueltosCosfaolBC(sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo);
                        foreach (NodoAnalisisDetallado detallado4 in nodoDets)
                        {
                            container.Add(detallado4);
                        }
                        // For MAT the four loose-article sources are appended one after another:
                        // invoice lines, expenses and income, exchanges, then transfers.
                        foreach (NodoAnalisisDetallado detallado5 in this.ArticulosSueltosCosgiol(sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo))
                        {
                            container.Add(detallado5);
                        }
                        foreach (NodoAnalisisDetallado detallado6 in this.ArticulosSueltosIntart1(sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo))
                        {
                            container.Add(detallado6);
                        }
                        foreach (NodoAnalisisDetallado detallado7 in this.ArticulosSueltosTraspasosMateriales(sObrCod, sTPreCod, sCapCod, sDesCod, time, fecFin, eTipo))
                        {
                            container.Add(detallado7);
                        }
                        // Stock nodes are added only for a whole-work query, when both chapter and
                        // descompuesto codes are blank after trimming; they are read up to fecFin
                        // with no start date.
                        if (sCapCod.Trim().Equals(string.Empty) && sDesCod.Trim().Equals(string.Empty))
                        {
                            foreach (NodoAnalisisDetallado detallado8 in this.ArticulosSueltosExistencias(sObrCod, sTPreCod, fecFin))
                            {
                                container.Add(detallado8);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Wraps failures from the try; the budget read above it is outside and propagates
                // unwrapped.
                throw new OrathorException(exception.Message, exception);
            }
            return container;
        }

        /// <summary>
        /// Merges real invoice-line costs into the unit nodes for one cost type. Lines with a blank
        /// unit are left out here. For every other line the unit is looked up in the budget, and
        /// the line counts only when the unit's Naturaleza equals eTipo, or when the unit is
        /// missing and eTipo is MAT.
        /// </summary>
        private void NodosUnitariosCosfaolBC(Hashtable hashTableNodos, string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea> container = new BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea>();
            // The read happens before the try, so its failures are not wrapped in
            // OrathorException.
            container = base.getInstance().readCostoFacturasCompra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
            try
            {
                foreach (VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea linea in container)
                {
                    // Trim means a line with unit " " or any all-space code is skipped here; those
                    // are the lines readDetCostosRealesBC lists for the Factura and F.Global
                    // labels.
                    if (!linea.Unitario.Trim().Equals(string.Empty))
                    {
                        // The key is the untrimmed code, so it must match the table's keys
                        // exactly, trailing spaces included.
                        string key = linea.Unitario;
                        NodoAnalisisDetallado detallado;
                        Presupuestos.Unitario unitario;
                        NodoAnalisisDetallado detallado2;
                        Presupuestos.Unitario unitario2;
                        NodoAnalisisDetallado detallado3;
                        // Existing node: add this line's units and amount to it.
                        if ((hashTableNodos.Contains(key)))
                        {
                            detallado = (NodoAnalisisDetallado)hashTableNodos[key];
                            unitario = base.getInstance().readUnitario(sObrCod, sTPreCod, linea.Unitario);
                            if (unitario != null)
                            {
                                // The double negation reduces to: the unit's Naturaleza equals
                                // eTipo. Lines whose unit belongs to another type fall to the
                                // continue below and add nothing.
                                if (!(!unitario.Naturaleza.Equals(eTipo.ToString())))
                                {
                                    // Article lines add their quantity and a net amount; lines
                                    // with IdArticulo 0 are plain amounts and add one unit and
                                    // their BaseImponible.
                                    if (!linea.IdArticulo.Equals(0L))
                                    {
                                        detallado.UnidadesReal += linea.Unidades;

                                        if (linea.Descuento == 0)
                                        {
                                            detallado.ImporteReal += linea.Unidades * linea.Precio;
                                        }
                                        else
                                        {
                                            // Descuento is applied as a percentage of Unidades
                                            // times Precio; for article lines the amount is not
                                            // taken from BaseImponible.
                                            detallado.ImporteReal += (linea.Unidades * linea.Precio) - (linea.Unidades * linea.Precio * (linea.Descuento / 100));
                                        }
                                        detallado.DescArticulo = "Grupo artículos";
                                    }
                                    else
                                    {
                                        // Example: three amount-only lines of 100, 250 and 50 on
                                        // one unit give UnidadesReal 3 and ImporteReal 400, added
                                        // to whatever the node already held.
                                        detallado.UnidadesReal += 1;
                                        detallado.ImporteReal += linea.BaseImponible;
                                    }
                                    continue;
                                }
                                continue;
                            }
                            // Unit not found in the budget: the line still counts for material
                            // queries only, using the same arithmetic.
                            if (!eTipo.Equals("MAT"))
                            {
                                continue;
                            }
                            if (!linea.IdArticulo.Equals(0L))
                            {
                                detallado.UnidadesReal += linea.Unidades;
                                if (linea.Descuento == 0)
                                {
                                    detallado.ImporteReal += linea.Unidades * linea.Precio;
                                }
                                else
                                {
                                    detallado.ImporteReal += (linea.Unidades * linea.Precio) - (linea.Unidades * linea.Precio * (linea.Descuento / 100));
                                }
                                detallado.DescArticulo = "Grupo artículos";
                            }
                            else
                            {
                                detallado.UnidadesReal += 1;
                                detallado.ImporteReal += linea.BaseImponible;
                            }
                            continue;
                        }

                        // First line for this unit: a node is created and stored so later lines
                        // with the same key take the accumulate path above.
                        unitario2 = base.getInstance().readUnitario(sObrCod, sTPreCod, linea.Unitario);
                        if (unitario2 != null)
                        {
                            if (unitario2.Naturaleza.Equals(eTipo.ToString()))
                            {

                                detallado2 = new NodoAnalisisDetallado();
                                detallado2.Obra = sObrCod;
                                detallado2.Capitulo = sCapCod;
                                detallado2.Descompuesto = sDesCod;
                                detallado2.Unitario = linea.Unitario;
                                detallado2.DescUnitario = unitario2.Descripcion;
                                // Expected price comes from the budget unit's purchase price
                                // rounded to DECPRE, so DECPRE must already be set by
                                // readAnalisisDeCostosDetalladoBC.
                                detallado2.PrecioPrev = Math.Round(unitario2.PrecioCompra, this.DECPRE);
                                detallado2.DescArticulo = "Grupo articulos";
                                if (!linea.IdArticulo.Equals(0L))
                                {
                                    // The new node starts from this line's values, using the same
                                    // article and amount-only split as the accumulate branch.
                                    detallado2.UnidadesReal = linea.Unidades;
                                    if (linea.Descuento == 0)
                                    {
                                        detallado2.ImporteReal = linea.Unidades * linea.Precio;
                                    }
                                    else
                                    {
                                        detallado2.ImporteReal = (linea.Unidades * linea.Precio) - (linea.Unidades * linea.Precio) * (linea.Descuento / 100);
                                    }
                                }
                                else
                                {
                                    detallado2.UnidadesReal = 1;
                                    detallado2.ImporteReal = linea.BaseImponible;
                                }

                                // Add cannot meet a duplicate key here because Contains was
                                // checked for this key above.
                                hashTableNodos.Add(key, detallado2);
                            }
                            continue;
                        }
                        if (!eTipo.Equals("MAT"))
                        {
                            continue;
                        }
                        // Unit unknown and eTipo is MAT: a node is still created so the cost
                        // appears, with a description marking the code as missing from the
                        // database and no expected price set.
                        detallado3 = new NodoAnalisisDetallado();
                        detallado3.Obra = sObrCod;
                        detallado3.Capitulo = sCapCod;
                        detallado3.Descompuesto = sDesCod;
                        detallado3.Unitario = linea.Unitario;
                        detallado3.DescUnitario = "Unitario Erroneo. No existe en BD.";
                        detallado3.DescArticulo = "Grupo articulos";

                        if (!linea.IdArticulo.Equals(0L))
                        {
                            detallado3.UnidadesReal = linea.Unidades;
                            if (linea.Descuento == 0)
                            {
                                detallado3.ImporteReal = linea.Unidades * linea.Precio;
                            }
                            else
                            {
                                detallado3.ImporteReal = (linea.Unidades * linea.Precio) - (linea.Unidades * linea.Precio) * (linea.Descuento / 100);
                            }
                        }
                        else
                        {
                            detallado3.UnidadesReal = 1;
                            detallado3.ImporteReal = linea.BaseImponible;
                        }
                        hashTableNodos.Add(key, detallado3);

                    }
                }
            }
            catch (Exception exception)
            {
                // Failures during the loop, including those from readUnitario, are rethrown as
                // OrathorException with the original as inner exception.
                throw new OrathorException(exception.Message, exception);
            }
        }
    }
}
