/*
 * Builds the rows of a cost analysis for one work: global nodes from material transfers, stock
 * snapshots and pending invoices, and detailed nodes that compare budgeted units and amounts per
 * descompuesto and unitario. readAnalisisDeCostosDetallado measures each descompuesto for the
 * period and merges nodes into a Hashtable through ListaUnitariosDescomp and the NodosUnitarios*
 * methods chosen by cost type. It then appends the loose-article rows. readDetCostoUnitario drills
 * into one detailed node through the recursive ListaNodosUnitario. DECCAN, DECPRE and DECCOS are
 * shared rounding precisions; only readAnalisisDeCostosDetallado assigns them, from the work's
 * budget, and the other methods use whatever was last assigned.
 */
using System;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.Util;
using System.Collections;
using VelvoRia;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    internal partial class AnalisisDeCostosController : BaseController
    {
        #region Partes Creados
        /// <summary>
        /// Builds a global node from the destination side of a material transfer. Importe uses the
        /// base-currency price and ImporteOrigen the origin-currency price; for example Cantidad 10
        /// and PrecioDestinoMB 2.5 give Importe 25. CodInmovilizado and CodArticulo both get the
        /// article code, and the transfer id is stored both as a number and as the document number.
        /// </summary>
        private NodoAnalisisGlobal CrearNodoGlobalTraspasosMaterialesDestino(VelvoRia.Core.Almacenes.TraspasoDeMaterial item, String tipoCosto, String descripcion)
        {
            NodoAnalisisGlobal nodo = new NodoAnalisisGlobal(tipoCosto);
            nodo.Obra = item.ProyectoCodigoDestino;
            nodo.Descripcion = descripcion;
            nodo.Presupuesto = item.ProyectoPresupuestoDestino;
            // A chapter or descompuesto code of a single space stands for "none" and is stored as
            // an empty string, so that empty-string checks elsewhere match it.
            nodo.Capitulo = item.ProyectoCapituloDestino.Equals(" ") ? string.Empty : item.ProyectoCapituloDestino;
            nodo.Descompuesto = item.ProyectoUnidadObraDestino.Equals(" ") ? string.Empty : item.ProyectoUnidadObraDestino;
            nodo.Fecha = item.Fecha;
            // The article is read by id for each transfer, and the comment takes the form "Nombre
            // [Codigo] (UmCod)".
            VelvoRia.Core.Almacenes.AlmArticulo articulo = getInstance().readAlmArticulo(item.IdArticulo);
            nodo.CodInmovilizado = articulo.Codigo;
            nodo.CodArticulo = articulo.Codigo;
            nodo.Comentario = articulo.Nombre + " " + "[" + articulo.Codigo + "]" + " (" + articulo.UmCod + ")";
            nodo.TipoDoc = "Traspaso Materiales Destino";
            nodo.Unidades = item.Cantidad;
            nodo.Precio = item.PrecioDestinoMB;
            nodo.Importe = item.Cantidad * item.PrecioDestinoMB;
            nodo.ImporteOrigen = item.Cantidad * item.PrecioDestinoMO;
            nodo.MonedaOrigen = item.MonedaDestinoMO;
            nodo.ImporteTCambio = item.TipoCambioDestino;
            nodo.ContadorInter = item.IdTraspaso;
            nodo.NumeroDoc = item.IdTraspaso.ToString();
            return nodo;
        }
        /// <summary>
        /// Gathers the stock-related "MAT" rows for a work up to fecFin. These are the pending
        /// invoices and stock valued at the production measurement date found from fecFin, plus
        /// stock at the previous measurement date. If no date is found, the list comes back empty.
        /// Any failure is rethrown as OrathorException with the original message and inner
        /// exception.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<NodoAnalisisGlobal> NodosExistencias(String sObrCod, String sTPreCod, DateTime fecFin)
        {
            VelvoRia.Core.BusinessContainer<NodoAnalisisGlobal> l = new VelvoRia.Core.BusinessContainer<NodoAnalisisGlobal>();
            DateTime fecAnterior = new DateTime();
            DateTime fecProdu = new DateTime();
            try
            {
                fecProdu = getInstance().nextMedProdu(sObrCod, sTPreCod, fecFin);
                // DateTime(1,1,1) equals default(DateTime) and is treated here as "no measurement
                // date found", so nothing is read.
                if (!fecProdu.Equals(new DateTime(1, 1, 1)))
                {
                    BusinessContainer<CostoPendientes> listaPend = getInstance().readCostoPendientes(sObrCod, fecProdu);
                    foreach (CostoPendientes item in listaPend)
                    {
                        l.Add(CrearNodoGlobalPendiente(item, "F.Pendientes"));
                    }

                    BusinessContainer<CostoExistencias> listaExisActual = getInstance().readCostoExistencias(sObrCod, fecProdu);
                    foreach (CostoExistencias item in listaExisActual)
                    {
                        l.Add(CrearNodoGlobalExistencia(item, "ExistenciasActuales"));
                    }

                    // The day before fecProdu is passed so that the previous-date lookup is
                    // anchored before the current measurement date rather than at it.
                    fecAnterior = getInstance().previousMedProdu(sObrCod, sTPreCod, fecProdu.AddDays(-1));
                    // When there is no earlier measurement, only current stock and pending rows
                    // are returned, with no opening-stock rows to offset them.
                    if (!fecAnterior.Equals(new DateTime(1, 1, 1)))
                    {
                        BusinessContainer<CostoExistencias> listaExisAnterior = getInstance().readCostoExistencias(sObrCod, fecAnterior);
                        foreach (CostoExistencias item in listaExisAnterior)
                        {
                            l.Add(CrearNodoGlobalExistencia(item, "ExistenciasAnteriores"));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return l;
        }

        /// <summary>
        /// Builds a "MAT" node from a stock snapshot, with no chapter, descompuesto, supplier or
        /// FAR. Current stock is stored with negative price and amount, and previous stock with
        /// positive values, so adding both rows gives previous minus current stock value. For
        /// example, 4 units at 10 give Importe -40 as ExistenciasActuales and +40 as
        /// ExistenciasAnteriores.
        /// </summary>
        private NodoAnalisisGlobal CrearNodoGlobalExistencia(CostoExistencias item, string tipoDoc)
        {
            NodoAnalisisGlobal nodo = new NodoAnalisisGlobal("MAT");
            nodo.Obra = item.CodObra;
            nodo.Capitulo = string.Empty;
            nodo.Descompuesto = string.Empty;
            nodo.TipoDoc = tipoDoc;
            nodo.CodProveedor = 0;
            nodo.NombProveedor = string.Empty;

            nodo.Fecha = item.Fecha;
            nodo.CodArticulo = item.CodArticulo;
            nodo.Comentario = item.Descripcion;
            nodo.FAR = string.Empty;
            nodo.Unidades = (decimal)item.Unidades;
            // Only the exact string "ExistenciasActuales" triggers the sign flip; any other
            // tipoDoc is taken as positive.
            if (tipoDoc.Equals("ExistenciasActuales"))
            {
                nodo.Precio = item.Precio * -1;
                nodo.Importe = (decimal)item.Unidades * item.Precio * -1;
            }
            else
            {
                nodo.Precio = item.Precio;
                nodo.Importe = (decimal)item.Unidades * item.Precio;
            }

            return nodo;
        }

        /// <summary>
        /// Builds a positive "MAT" node from a pending-invoice cost. It has no article code, so
        /// these rows group only by work and type, not by article. Importe is Unidades × Precio;
        /// for example, 3 × 7.5 = 22.5.
        /// </summary>
        private NodoAnalisisGlobal CrearNodoGlobalPendiente(CostoPendientes item, string tipoDoc)
        {
            NodoAnalisisGlobal nodo = new NodoAnalisisGlobal("MAT");
            nodo.Obra = item.CodObra;
            nodo.Capitulo = string.Empty;
            nodo.Descompuesto = string.Empty;
            nodo.TipoDoc = tipoDoc;
            nodo.CodProveedor = 0;
            nodo.NombProveedor = string.Empty;

            nodo.Fecha = item.Fecha;
            nodo.CodArticulo = string.Empty;
            nodo.Comentario = item.Descripcion;
            nodo.FAR = string.Empty;
            nodo.Unidades = (decimal)item.Unidades;
            nodo.Precio = item.Precio;
            nodo.Importe = (decimal)item.Unidades * item.Precio;

            return nodo;
        }
        #endregion Partes Creados
        /// <summary>
        /// devuelve una lista de NodoAnalisisDetallado dependiendo de los parametros dados
        /// </summary>
        public VelvoRia.Core.BusinessContainer<NodoAnalisisDetallado> readAnalisisDeCostosDetallado(String sObrCod, String sCapCod, String sDesCod, String eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // Accumulates detailed nodes by key so that several sources can add to the same node.
            // Enumerating a Hashtable has no defined order, so these nodes reach the result in no
            // stable order.
            Hashtable nodoAnalDet = new Hashtable();
            VelvoRia.Core.BusinessContainer<NodoAnalisisDetallado> l = new VelvoRia.Core.BusinessContainer<NodoAnalisisDetallado>();
            VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto> lisDes = new BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto>();
            // fEnviar is fecInicio plus one day, for example the 10th becomes the 11th. An unset
            // fecInicio of DateTime(1,1,1) is passed unchanged. Only the NodosUnitarios* and
            // ArticulosSueltos* calls receive fEnviar; UnidadesMedidas still receives fecInicio.
            DateTime fEnviar = new DateTime(1, 1, 1);
            if (!fecInicio.Equals(fEnviar))
            {
                fEnviar = fecInicio.AddDays(1);
            }
            String sTipPreCod = string.Empty;
            VelvoRia.Core.PresupuestosObra.Presupuestos.Presupuesto presupuesto = new VelvoRia.Core.PresupuestosObra.Presupuestos.Presupuesto();
            presupuesto = getInstance().readObraPres(sObrCod);
            // Without a budget, sTipPreCod stays empty and the three precision fields keep
            // whatever values they already had.
            if (presupuesto != null)
            {
                sTipPreCod = presupuesto.TPreCod;
                DECCAN = presupuesto.ObrCanDec;
                DECPRE = presupuesto.ObrPCosDe;
                DECCOS = presupuesto.ObrCosDec;
            }
            try
            {
                decimal unidadesMed = 0;
                // An empty sDesCod analyses every descompuesto of the work, type and chapter.
                // Otherwise only the named descompuesto is analysed, and a missing one adds
                // nothing.
                if (sDesCod.Equals(string.Empty))
                {
                    lisDes = ListaDeDescompuestos(sObrCod, sTipPreCod, sCapCod, sDesCod);
                    foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto item in lisDes)
                    {
                        // Measured units are rounded to DECCAN with Math.Round's default midpoint
                        // rule (to even), so 2.345 at two decimals becomes 2.34. Descompuestos
                        // that round to zero contribute no nodes.
                        unidadesMed = Math.Round(UnidadesMedidas(item, fecInicio, fecFin, sTipPreCod), DECCAN);
                        if (unidadesMed != 0)
                        {
                            ListaUnitariosDescomp(nodoAnalDet, unidadesMed, item, eTipo, sCapCod);
                        }
                    }
                }
                else
                {
                    VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descItem = new VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto();
                    descItem = getInstance().readDescompuesto(sObrCod, sTipPreCod, sCapCod, sDesCod);
                    if (descItem != null)
                    {
                        unidadesMed = Math.Round(UnidadesMedidas(descItem, fecInicio, fecFin, sTipPreCod), DECCAN);
                        if (unidadesMed != 0)
                        {
                            ListaUnitariosDescomp(nodoAnalDet, unidadesMed, descItem, eTipo, sCapCod);
                        }
                    }
                }
                NodoAnalisisDetallado nodoDetalle;
                // Actual costs are merged into the same hashtable, so they land on the nodes built
                // from measured units. MAO reads ParTra and MAQ reads PartesI1, and all three
                // types also read Cosfaol, Cosgiol and Intart1. Any other eTipo skips this switch
                // and the next one, leaving only the nodes from ListaUnitariosDescomp.
                switch (eTipo)
                {
                    case "MAO":
                        NodosUnitariosParTra(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosCosfaol(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosCosgiol(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosIntart1(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        break;
                    case "MAQ":
                        NodosUnitariosPartesI1(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosCosfaol(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosCosgiol(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosIntart1(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        break;
                    case "MAT":
                        NodosUnitariosCosfaol(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosCosgiol(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        NodosUnitariosIntart1(nodoAnalDet, sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo);
                        break;
                }
                // The merged nodes are copied out before the loose-article rows, so those rows are
                // never merged with them and appear as separate entries after them.
                foreach (DictionaryEntry item in nodoAnalDet)
                {
                    nodoDetalle = (NodoAnalisisDetallado)item.Value;
                    l.Add(nodoDetalle);
                }
                switch (eTipo)
                {
                    case "MAO":
                        foreach (NodoAnalisisDetallado item in ArticulosSueltosParTra(sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo))
                        {
                            l.Add(item);
                        }
                        break;
                    case "MAQ":
                        foreach (NodoAnalisisDetallado item in ArticulosSueltosPartesI1(sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo))
                        {
                            l.Add(item);
                        }
                        break;
                    case "MAT":
                        foreach (NodoAnalisisDetallado item in ArticulosSueltosCosfaol(sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo))
                        {
                            l.Add(item);
                        }
                        foreach (NodoAnalisisDetallado item in ArticulosSueltosCosgiol(sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo))
                        {
                            l.Add(item);
                        }
                        foreach (NodoAnalisisDetallado item in ArticulosSueltosIntart1(sObrCod, sTipPreCod, sCapCod, sDesCod, fEnviar, fecFin, eTipo))
                        {
                            l.Add(item);
                        }
                        // Stock rows (current, previous and pending) are added only for a
                        // whole-work "MAT" query, with both the chapter and the descompuesto blank
                        // after trimming. A chapter or descompuesto filter leaves them out.
                        if (sCapCod.Trim().Equals(string.Empty) && sDesCod.Trim().Equals(string.Empty))
                        {
                            foreach (NodoAnalisisDetallado item in ArticulosSueltosExistencias(sObrCod, sTipPreCod, fecFin))
                            {
                                l.Add(item);
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Any failure in measuring or reading is rethrown as OrathorException, keeping the
                // message and the inner exception.
                throw new OrathorException(e.Message, e);
            }
            return l;
        }
        /// <summary>
        /// devuelve una lista de NodoAnalisisDetallado dependiendo del nodoDetallado pasado por parametro 
        /// </summary>
        public VelvoRia.Core.BusinessContainer<NodoAnalisisDetallado> readDetCostoUnitario(NodoAnalisisDetallado nodoDet, String eTipo, DateTime FechaInicio, DateTime FechaFin)
        {
            // Drills into one detailed node and returns its budgeted breakdown for the node's
            // unitario. A node whose ImportePrev is zero returns an empty list without reading
            // anything. The method also writes DescCapitulo onto the node passed in.
            Hashtable listaNodos = new Hashtable();
            VelvoRia.Core.BusinessContainer<NodoAnalisisDetallado> l = new VelvoRia.Core.BusinessContainer<NodoAnalisisDetallado>();
            if (nodoDet.ImportePrev != 0)
            {
                // The budget type comes from getPresupuesto here, not from readObraPres as in
                // readAnalisisDeCostosDetallado, and the DEC precision fields are not refreshed.
                String cod_tipopres = getPresupuesto(nodoDet.Obra);
                BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto> lisDesglose = new VelvoRia.Core.BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto>();
                lisDesglose = ListaDeDescompuestos(nodoDet.Obra, cod_tipopres, nodoDet.Capitulo, nodoDet.Descompuesto);
                foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto item in lisDesglose)
                {
                    // Descompuestos without a chapter are skipped. For each one with a chapter,
                    // DescCapitulo on the caller's node is overwritten, so the last chapter
                    // processed wins.
                    if (!item.Capitulo.Equals(String.Empty))
                    {
                        VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo caps = getInstance().readCapitulo(nodoDet.Obra, cod_tipopres, item.Capitulo);
                        if (caps != null)
                        {
                            nodoDet.DescCapitulo = caps.Descripcion + " [" + caps.Codigo + "]";
                        }
                        // This rounding uses AwayFromZero, so 2.345 at two decimals gives 2.35.
                        // readAnalisisDeCostosDetallado would give 2.34 for the same value.
                        decimal UnidadesMedidaPrev = Math.Round(UnidadesMedidas(item, FechaInicio, FechaFin, cod_tipopres), DECCAN, MidpointRounding.AwayFromZero);
                        if (UnidadesMedidaPrev != 0)
                        {
                            // Non-partida descompuestos are always expanded. A partida counts only
                            // for "MAT" when its own code is the node's unitario, and when neither
                            // it nor its chapter is flagged as Partida or SubcontrataTotal.
                            if (item.EsPartida != 1)
                            {
                                ListaNodosUnitario(listaNodos, item, nodoDet.Unitario, UnidadesMedidaPrev);
                            }
                            else if ((caps != null) && eTipo.Equals("MAT"))
                            {
                                if (nodoDet.Unitario.Equals(item.Codigo)
                                    && (caps.Partida == 0) && (caps.SubcontrataTotal == 0)
                                    && (item.Partida == 0) && (item.SubcontrataTotal == 0))
                                {
                                    ListaNodosUnitario(listaNodos, item, nodoDet.Unitario, UnidadesMedidaPrev);
                                }
                            }
                        }
                    }
                }
                // A node tied to a specific descompuesto is also processed directly, so it is
                // handled even when the list above did not return it.
                if (!nodoDet.Descompuesto.Equals(String.Empty))
                {
                    VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descItem = getInstance().readDescompuesto(nodoDet.Obra, cod_tipopres, nodoDet.Descompuesto);
                    VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo caps = getInstance().readCapitulo(nodoDet.Obra, cod_tipopres, nodoDet.Capitulo);
                    if (caps != null)
                    {
                        nodoDet.DescCapitulo = caps.Descripcion + " [" + caps.Codigo + "]";
                    }
                    if (descItem != null)
                    {
                        // The node's chapter is copied onto the descompuesto because
                        // ListaNodosUnitario and the chapter lookup read descomp.Capitulo for the
                        // nodes they build.
                        descItem.Capitulo = nodoDet.Capitulo;
                        decimal UnidadesMedidaPrev = Math.Round(UnidadesMedidas(descItem, FechaInicio, FechaFin, cod_tipopres), DECCAN, MidpointRounding.AwayFromZero);
                        if (UnidadesMedidaPrev != 0)
                        {
                            if (descItem.EsPartida != 1)
                            {
                                ListaNodosUnitario(listaNodos, descItem, nodoDet.Unitario, UnidadesMedidaPrev);
                            }
                            else
                            {
                                if ((caps != null) && eTipo.Equals("MAT"))
                                {
                                    if (nodoDet.Unitario.Equals(descItem.Codigo)
                                        && (caps.Partida == 0) && (caps.SubcontrataTotal == 0)
                                        && (descItem.Partida == 0) && (descItem.SubcontrataTotal == 0))
                                    {
                                        ListaNodosUnitario(listaNodos, descItem, nodoDet.Unitario, UnidadesMedidaPrev);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Hashtable order is unspecified, so the returned rows have no guaranteed order.
            foreach (DictionaryEntry item in listaNodos)
            {
                NodoAnalisisDetallado tempDet = (NodoAnalisisDetallado)item.Value;
                l.Add(tempDet);
            }
            return l;
        }
        /// <summary>
        /// Recursively adds the budgeted nodes for codUnitario from a descompuesto and all of its
        /// sub-descompuestos. Recursive calls pass no eTipo or code filter, so a partida
        /// sub-descompuesto always takes the partida branch. For a non-partida, each matching
        /// unitario goes to CrearNodoDetalleUnitario.
        /// </summary>
        private void ListaNodosUnitario(Hashtable hashTableNodos, VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto descomp, String codUnitario, decimal unidadesMed)
        {
            if (descomp.EsPartida != 1)
            {
                BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario> listaUni = new BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario>();
                listaUni = getInstance().getUnitariosDeDescompuesto(descomp.Obra, descomp.Presupuesto, descomp.Codigo);
                foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Unitario item in listaUni)
                {
                    if (item.Codigo.Equals(codUnitario))
                    {
                        CrearNodoDetalleUnitario(hashTableNodos, unidadesMed, descomp, item);
                    }
                }
            }
            else
            {
                // Partida nodes are keyed by the descompuesto code. A repeat adds its units and
                // recomputes ImportePrev from the stored price rounded to DECCOS with the default
                // to-even rule. The Contains check keeps Hashtable.Add from throwing on a
                // duplicate key.
                String clave = descomp.Codigo;
                if (hashTableNodos.Contains(clave))
                {
                    NodoAnalisisDetallado nodo = (NodoAnalisisDetallado)hashTableNodos[clave];
                    nodo.UnidadesPrev += unidadesMed;
                    nodo.ImportePrev = Math.Round(nodo.PrecioPrev * nodo.UnidadesPrev, DECCOS);
                }
                else
                {
                    NodoAnalisisDetallado nodo = new NodoAnalisisDetallado();
                    nodo.Obra = descomp.Obra;
                    nodo.Capitulo = descomp.Capitulo;
                    VelvoRia.Core.PresupuestosObra.Presupuestos.Capitulo caps = getInstance().readCapitulo(descomp.Obra, descomp.Presupuesto, descomp.Capitulo);
                    if (caps != null)
                    {
                        nodo.DescCapitulo = caps.Descripcion + " [" + caps.Codigo + "]";
                    }
                    nodo.Descompuesto = descomp.Codigo;
                    nodo.DescDescompuesto = descomp.Descripcion + " [" + descomp.Codigo + "]";
                    nodo.Unitario = descomp.CodigoUnidadObra;
                    nodo.DescUnitario = descomp.Descripcion;
                    nodo.UnidadesPrev = unidadesMed;
                    // The price is rounded to DECPRE before being multiplied. For example, a
                    // PrecioCostoPartida of 12.345 with DECPRE 2 gives 12.35, and 3 units give an
                    // ImportePrev of 37.05 at DECCOS 2.
                    nodo.PrecioPrev = decimal.Round(descomp.PrecioCostoPartida, DECPRE, MidpointRounding.AwayFromZero);
                    nodo.ImportePrev = decimal.Round(decimal.Round(descomp.PrecioCostoPartida, DECPRE, MidpointRounding.AwayFromZero) * unidadesMed, DECCOS, MidpointRounding.AwayFromZero);
                    hashTableNodos.Add(clave, nodo);
                }
            }
            // Runs after both branches, so sub-descompuestos are walked whether or not the parent
            // is a partida.
            BusinessContainer<VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto> listaDescomp = getInstance().readDescompuestosDeDescompuesto(descomp);
            foreach (VelvoRia.Core.PresupuestosObra.Presupuestos.Descompuesto item in listaDescomp)
            {
                // Child units are the child's units per parent multiplied by the parent's measured
                // units, rounded to DECCAN away from zero. For example, 0.5 per unit × 4 gives 2.
                decimal unidDescomp = decimal.Round(item.UnidadesSubdescompuesto * unidadesMed, DECCAN, MidpointRounding.AwayFromZero);
                ListaNodosUnitario(hashTableNodos, item, codUnitario, unidDescomp);
            }
        }
    }
}
