/*
 * Builds the cost-analysis rows for one work. readDetCostosReales lists the individual real cost
 * records behind a detailed row: worker and machinery timesheets, purchase-invoice lines, expenses
 * and incomes, and article transfers out of or into the work, with the sources chosen by the row's
 * unit code and the cost type. ListaUnitariosDescomp walks a decomposed item and its sub-items
 * recursively, multiplying measured quantities down the tree, and passes each unit that fits the
 * cost type and subcontract flags to CrearNodoDetallado, which sums planned units and amounts into
 * a Hashtable keyed by unit code. NodosUnitariosParTra adds real hours and amounts from worker
 * timesheets into a table with the same keying. ArticulosSueltosParTra groups timesheets that have
 * no unit into one row per worker under the pseudo unit "ParTra". All data comes through
 * getInstance() reads, and every public or reading method here rethrows failures as
 * OrathorException wrapping the original.
 */
using System;
using System.Collections;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Costos;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    internal partial class AnalisisDeCostosController : BaseController
    {
        /// <summary>
        /// Returns one global row per real cost record behind the detailed row nodoDet. Records are
        /// limited to its work, chapter and decomposed item, the budget found by getPresupuesto and
        /// the FechaInicio to FechaFin range, and eTipo is passed to every read. An empty container
        /// comes back when nothing matches.
        /// </summary>
        public BusinessContainer<NodoAnalisisGlobal> readDetCostosReales(NodoAnalisisDetallado nodoDet
                                                   , string eTipo
                                                   , DateTime FechaInicio
                                                   , DateTime FechaFin)
        {
            BusinessContainer<NodoAnalisisGlobal> arrayNodos = new BusinessContainer<NodoAnalisisGlobal>();
            string sObrCod = nodoDet.Obra;
            string sCapCod = nodoDet.Capitulo;
            string sDesCod = nodoDet.Descompuesto;
            string eUniCod = nodoDet.Unitario;
            string eArtCod = nodoDet.Articulo;
            // Budget code of the work; every read below and each readUnitario lookup use it.
            string eTPreCod = getPresupuesto(nodoDet.Obra);

            try
            {
                // These eight unit codes are pseudo units for cost records not tied to a budget
                // unit. Records of that kind carry a single space in their unit field, and each
                // branch below keeps only those. Any other code is treated as a real unit in the
                // else branch.
                if (eUniCod.Equals("Ingreso") || eUniCod.Equals("Gasto")  || eUniCod.Equals ("InterO")
                                              || eUniCod.Equals ("ParTra") || eUniCod.Equals ("InterDes")
                                              || eUniCod.Equals("F.Global") || eUniCod.Equals("Factura")
                                              || eUniCod.Equals("ParInm"))
                {
                    if (eUniCod.Equals("ParTra"))
                    {
                        BusinessContainer<ParteTrabajadorOrathor> ListaPartesTrabajador 
                                                                   = new BusinessContainer<ParteTrabajadorOrathor>();
                        ListaPartesTrabajador = getInstance().readParteTrabajadorOrathorObra(sObrCod,
                                                               eTPreCod, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        foreach (ParteTrabajador pTrabajador in ListaPartesTrabajador)
                        {
                            // Only timesheets without a unit are kept, and only for the worker
                            // whose code as text equals the row's article. ArticulosSueltosParTra
                            // builds those rows with the worker code as article, so worker 42
                            // gives article "42".
                            if (pTrabajador.CodUnitario.Equals(" "))
                            {
                                if (pTrabajador.CodTrabajador.ToString().Equals(eArtCod))
                                {
                                    arrayNodos.Add(CrearNodoGlobalPartra(pTrabajador, nodoDet.DescripcionObra));
                                }
                            }
                        }
                    }
                    if (eUniCod.Equals("ParInm"))
                    {
                        BusinessContainer<ParteDeMaquinaria> ListaPartesDeMaquinaria
                                                                   = new BusinessContainer<ParteDeMaquinaria>();
                        ListaPartesDeMaquinaria = getInstance().readParteDeMaquinariaObra(sObrCod,
                                                               eTPreCod, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        foreach (ParteDeMaquinaria parteInm in ListaPartesDeMaquinaria)
                        {
                            // Keeps machinery parts with no unit whose asset code equals the row's
                            // article.
                            if (parteInm.Unitario.Equals(" ") && parteInm.CodInmovilizadoIngreso.Equals(eArtCod))
                            {
                                arrayNodos.Add(CrearNodoGlobalPartesI1(parteInm, nodoDet.DescripcionObra));
                            }
                        }
                    }
                    // Both codes read the same invoice lines. "Factura" keeps lines whose article
                    // matches the row, while "F.Global" keeps lines with no article at all.
                    if (eUniCod.Equals("F.Global") || eUniCod.Equals("Factura"))
                    {
                        FacturaDeCompra facCompra = null;
                        NodoAnalisisGlobal Nodo = null;
                        BusinessContainer<FacturaDeCompraLinea> ListaFactLinea 
                                                        = new BusinessContainer<FacturaDeCompraLinea>();
                        ListaFactLinea = getInstance().readCostoFacturasCompra(sObrCod, 
                                                eTPreCod, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        if (eUniCod.Equals("Factura"))
                        {
                            foreach (FacturaDeCompraLinea linFacCom in ListaFactLinea)
                            {
                                // The invoice header is read for every line, before the filter,
                                // because the row's currency, exchange rate and exchange-rate date
                                // come from the header, not from the line.
                                facCompra = getInstance().readFacturaDeCompra(linFacCom.Empresa, linFacCom.TipoDocumento,
                                                linFacCom.CodProveedor, linFacCom.NroFactura, linFacCom.FechaFactura);
                                if (linFacCom.Unitario.Equals(" ") && linFacCom.CodArticulo.Equals(eArtCod))
                                {
                                    Nodo = CrearNodoGlobalCosfaol(linFacCom, eTipo, nodoDet.DescripcionObra);
                                    Nodo.MonedaOrigen = facCompra.MonedaOrigen;
                                    Nodo.ImporteTCambio = facCompra.TipoCambio;
                                    Nodo.FechaTCambio = facCompra.FechaTipoCambio;
                                    arrayNodos.Add(Nodo);
                                }
                            }
                        }
                        else
                        {
                            foreach (FacturaDeCompraLinea linFacCom in ListaFactLinea)
                            {
                                facCompra = getInstance().readFacturaDeCompra(linFacCom.Empresa, linFacCom.TipoDocumento,
                                                linFacCom.CodProveedor, linFacCom.NroFactura, linFacCom.FechaFactura);
                                // Blank means empty after trimming, so an article code made only
                                // of spaces also counts as no article.
                                if (linFacCom.Unitario.Equals(" ") && linFacCom.CodArticulo.Trim().Equals(string.Empty))
                                {
                                    Nodo = CrearNodoGlobalCosfaol(linFacCom, eTipo, nodoDet.DescripcionObra);
                                    Nodo.MonedaOrigen = facCompra.MonedaOrigen;
                                    Nodo.ImporteTCambio = facCompra.TipoCambio;
                                    Nodo.FechaTCambio = facCompra.FechaTipoCambio;
                                    arrayNodos.Add(Nodo);
                                }
                            }
                        }
                    }
                    if (eUniCod.Equals("Ingreso") || eUniCod.Equals("Gasto"))
                    {
                        BusinessContainer<GastoIngreso> ListaGastoIngreso 
                                                    = new BusinessContainer<GastoIngreso>();
                        ListaGastoIngreso = getInstance().readCostoGastoIngreso(sObrCod, eTPreCod, 
                                                                sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        if (eUniCod.Equals("Ingreso"))
                        {
                            foreach (GastoIngreso gastoIngreso in ListaGastoIngreso)
                            {
                                if (gastoIngreso.Unitario.Equals(" ") && gastoIngreso.Tipo.Equals("I"))
                                {
                                    arrayNodos.Add(CrearNodoGlobalCosgiol(gastoIngreso, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                        }
                        else
                        {
                            foreach (GastoIngreso gastoIngreso in ListaGastoIngreso)
                            {
                                if (gastoIngreso.Unitario.Equals(" ") && gastoIngreso.Tipo.Equals("G"))
                                {
                                    arrayNodos.Add(CrearNodoGlobalCosgiol(gastoIngreso, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                        }
                    }
                    // InterO lists transfers read with this work as origin and matches on the
                    // origin unit. InterDes below reads the destination side and matches on the
                    // destination unit.
                    if (eUniCod.Equals("InterO"))
                    {
                        BusinessContainer<IntercambioArticulo> ListaIntercambioArticulo
                           = new BusinessContainer<IntercambioArticulo>();
                        ListaIntercambioArticulo = getInstance().readIntercambioArticuloObraOrigen(sObrCod, eTPreCod,
                                                                sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        foreach (IntercambioArticulo intercambioArticulo in ListaIntercambioArticulo)
                        {
                            if (intercambioArticulo.CodUnitarioOri.Equals(" ") && intercambioArticulo.CodArticulo.Equals(eArtCod))
                            {
                                arrayNodos.Add(CrearNodoGlobalIntart1O(intercambioArticulo, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                    if (eUniCod.Equals("InterDes"))
                    {
                        BusinessContainer<IntercambioArticulo> ListaIntercambioArticulo
                           = new BusinessContainer<IntercambioArticulo>();
                        ListaIntercambioArticulo = getInstance().readIntercambioArticuloObraDestino(sObrCod, eTPreCod,
                                                                sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                        foreach (IntercambioArticulo intercambioArticulo in ListaIntercambioArticulo)
                        {
                            if (intercambioArticulo.CodUnitarioDes.Equals(" ") && intercambioArticulo.CodArticulo.Equals(eArtCod))
                            {
                                arrayNodos.Add(CrearNodoGlobalIntart1D(intercambioArticulo, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }

                }
                else // Si se trata de un unitario ...
                {
                    // For a real unit, timesheets are read only when eTipo is MAO (worker parts)
                    // or MAQ (machinery parts). Every other type goes straight to the four reads
                    // below, which run for all types.
                    switch (eTipo)
                    {
                        case "MAO":
                            BusinessContainer<ParteTrabajadorOrathor> ListaPartesTrabajador
                                                                    = new BusinessContainer<ParteTrabajadorOrathor>();
                            ListaPartesTrabajador = getInstance().readParteTrabajadorOrathorObra(sObrCod,
                                                                   eTPreCod, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                            foreach (ParteTrabajador pTrabajador in ListaPartesTrabajador)
                            {
                                if (pTrabajador.CodUnitario.Equals(eUniCod))
                                {
                                    arrayNodos.Add(CrearNodoGlobalPartra(pTrabajador, nodoDet.DescripcionObra));
                                }
                            }
                            break;
                        case "MAQ":
                            BusinessContainer<ParteDeMaquinaria> ListaPartesDeMaquinaria
                                                                   = new BusinessContainer<ParteDeMaquinaria>();
                            ListaPartesDeMaquinaria = getInstance().readParteDeMaquinariaObra(sObrCod,
                                                                   eTPreCod, sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                            foreach (ParteDeMaquinaria parteMaq in ListaPartesDeMaquinaria)
                            {
                                if (parteMaq.Unitario.Equals(eUniCod))
                                {
                                    arrayNodos.Add(CrearNodoGlobalPartesI1(parteMaq, nodoDet.DescripcionObra));
                                }
                            }
                            break;
                    }
                    // The invoice, expense and transfer loops share one rule. A record whose unit
                    // equals the row's unit is listed when that unit exists in the budget and its
                    // Naturaleza equals eTipo, or when the unit is not found and eTipo is MAT. For
                    // example, a line on an unknown unit appears only in the MAT analysis.
                    FacturaDeCompra facCompra = null;
                    NodoAnalisisGlobal Nodo = null;
                    BusinessContainer<FacturaDeCompraLinea> ListaFactLinea
                                                       = new BusinessContainer<FacturaDeCompraLinea>();
                    ListaFactLinea = getInstance().readCostoFacturasCompra(sObrCod, eTPreCod,
                                                                sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (FacturaDeCompraLinea linFacCom in ListaFactLinea)
                    {
                        facCompra = getInstance().readFacturaDeCompra(linFacCom.Empresa, linFacCom.TipoDocumento,
                                                linFacCom.CodProveedor, linFacCom.NroFactura, linFacCom.FechaFactura);
                        if (linFacCom.Unitario.Equals(eUniCod))
                        {
                            Unitario unit = null;
                            // The unit is looked up once per matching record, using the record's
                            // own unit code.
                            unit = getInstance().readUnitario(sObrCod, eTPreCod, linFacCom.Unitario);
                            if (unit != null)
                            {
                                if (unit.Naturaleza.Equals(eTipo))
                                {
                                    Nodo = CrearNodoGlobalCosfaol(linFacCom, eTipo, nodoDet.DescripcionObra);
                                    Nodo.MonedaOrigen = facCompra.MonedaOrigen;
                                    Nodo.ImporteTCambio = facCompra.TipoCambio;
                                    Nodo.FechaTCambio = facCompra.FechaTipoCambio;
                                    arrayNodos.Add(Nodo);
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                Nodo = CrearNodoGlobalCosfaol(linFacCom, eTipo, nodoDet.DescripcionObra);
                                Nodo.MonedaOrigen = facCompra.MonedaOrigen;
                                Nodo.ImporteTCambio = facCompra.TipoCambio;
                                Nodo.FechaTCambio = facCompra.FechaTipoCambio;
                                arrayNodos.Add(Nodo);
                            }
                        }
                    }

                    BusinessContainer<GastoIngreso> ListaGastoIngreso
                               = new BusinessContainer<GastoIngreso>();
                    ListaGastoIngreso = getInstance().readCostoGastoIngreso(sObrCod, eTPreCod,
                                                            sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (GastoIngreso gastoIngreso in ListaGastoIngreso)
                    {
                        if (gastoIngreso.Unitario.Equals(eUniCod))
                        {
                            Unitario unit = null;
                            unit = getInstance().readUnitario(sObrCod, eTPreCod, gastoIngreso.Unitario);
                            if (unit != null)
                            {
                                if (unit.Naturaleza.Equals(eTipo))
                                {
                                    arrayNodos.Add(CrearNodoGlobalCosgiol(gastoIngreso, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                arrayNodos.Add(CrearNodoGlobalCosgiol(gastoIngreso, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }

                    BusinessContainer<IntercambioArticulo> ListaIntercambioArticulo
                                                = new BusinessContainer<IntercambioArticulo>();
                    ListaIntercambioArticulo = getInstance().readIntercambioArticuloObraOrigen(sObrCod, eTPreCod,
                                                             sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (IntercambioArticulo intercambioArticulo in ListaIntercambioArticulo)
                    {
                        if (intercambioArticulo.CodUnitarioOri.Equals(eUniCod))
                        {
                            Unitario unit = null;
                            unit = getInstance().readUnitario(sObrCod, eTPreCod, intercambioArticulo.CodUnitarioOri);
                            if (unit != null)
                            {
                                if (unit.Naturaleza.Equals(eTipo))
                                {
                                    arrayNodos.Add(CrearNodoGlobalIntart1O(intercambioArticulo, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                arrayNodos.Add(CrearNodoGlobalIntart1O(intercambioArticulo, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }

                    // The destination-side transfers use their own container and match on
                    // CodUnitarioDes instead of CodUnitarioOri.
                    BusinessContainer<IntercambioArticulo> ListaIntercambioArticulo2
                                               = new BusinessContainer<IntercambioArticulo>();
                    ListaIntercambioArticulo2 = getInstance().readIntercambioArticuloObraDestino(sObrCod, eTPreCod,
                                                            sCapCod, sDesCod, FechaInicio, FechaFin, eTipo);
                    foreach (IntercambioArticulo intercambioArticulo in ListaIntercambioArticulo2)
                    {
                        if (intercambioArticulo.CodUnitarioDes.Equals(eUniCod))
                        {
                            Unitario unit = null;
                            unit = getInstance().readUnitario(sObrCod, eTPreCod, intercambioArticulo.CodUnitarioDes);
                            if (unit != null)
                            {
                                if (unit.Naturaleza.Equals(eTipo))
                                {
                                    arrayNodos.Add(CrearNodoGlobalIntart1D(intercambioArticulo, eTipo, nodoDet.DescripcionObra));
                                }
                            }
                            else if (eTipo.Equals("MAT"))
                            {
                                arrayNodos.Add(CrearNodoGlobalIntart1D(intercambioArticulo, eTipo, nodoDet.DescripcionObra));
                            }
                        }
                    }
                }

                return arrayNodos;
            }
            catch (Exception e)
            {
                // Any failure in the reads or row builders is rethrown as OrathorException, with
                // the same message and the original exception as inner exception.
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Adds one unit's planned quantity and amount to the table, keyed by the unit code alone.
        /// The same unit found in several decomposed items is therefore summed into one row, whose
        /// work, chapter and item texts come from the first item seen. Example with integers:
        /// Unidades 2 per measured unit, unidadesMed 3 and PrecioCompra 10 give UnidadesPrev 6 and
        /// ImportePrev 20 * 3 = 60. A second item with the same figures raises them to 12 and 120.
        /// </summary>
        private void CrearNodoDetallado(Hashtable hashTableNodos, decimal unidadesMed, Descompuesto descomp, Unitario objUnit)
        {
            string key = objUnit.Codigo;
            NodoAnalisisDetallado nodo;

            if (hashTableNodos.Contains(key))
            {
                nodo = (NodoAnalisisDetallado)hashTableNodos[key];
                nodo.UnidadesPrev += Math.Round(objUnit.Unidades * unidadesMed, DECCAN);
                // The partial product is rounded to DECCOS and the quantity to DECCAN before
                // multiplying, and then the result is rounded again, so the totals are sums of
                // already-rounded amounts.
                nodo.ImportePrev += Math.Round(Math.Round(objUnit.PrecioCompra * objUnit.Unidades, DECCOS) * Math.Round(unidadesMed, DECCAN), DECCOS);
            }
            else
            {
                Capitulo objCapitulo = getInstance().readCapitulo(descomp.Obra, descomp.Presupuesto, descomp.Capitulo);
                nodo = new NodoAnalisisDetallado();
                nodo.Obra = descomp.Obra;
                nodo.Capitulo = descomp.Capitulo;
                // If the chapter is not found, DescCapitulo keeps the value it has on a fresh
                // node.
                nodo.DescCapitulo = objCapitulo != null ? objCapitulo.Descripcion + " [" + objCapitulo.Codigo + "]" : nodo.DescCapitulo;
                nodo.Descompuesto = descomp.CodigoUnidadObra;
                nodo.DescDescompuesto = descomp.Descripcion + " [" + descomp.Codigo + "]";
                nodo.Unitario = objUnit.Codigo;
                nodo.DescUnitario = objUnit.Descripcion;
                nodo.UnidadesPrev = Math.Round(objUnit.Unidades * unidadesMed, DECCAN);
                nodo.PrecioPrev = Math.Round(objUnit.PrecioCompra, DECPRE);
                nodo.ImportePrev = Math.Round(Math.Round(objUnit.Unidades * nodo.PrecioPrev, DECCOS) * Math.Round(unidadesMed, DECCAN), DECCOS);
                // Add cannot hit a duplicate key here, since Contains has just returned false for
                // it.
                hashTableNodos.Add(key, nodo);
            }
        }

        /// <summary>
        /// Uses the same calculation as CrearNodoDetallado, but the key joins the decomposed item
        /// code and the unit code with a semicolon. Item D1 and unit U5 give "D1;U5", so a unit
        /// used in two items yields two rows instead of one summed row.
        /// </summary>
        private void CrearNodoDetalleUnitario(Hashtable hashTableNodos, decimal unidadesMed, Descompuesto descomp, Unitario objUnit)
        {
            string key = descomp.Codigo + ";" + objUnit.Codigo;
            NodoAnalisisDetallado nodo;

            if (hashTableNodos.Contains(key))
            {
                nodo = (NodoAnalisisDetallado)hashTableNodos[key];
                nodo.UnidadesPrev += Math.Round(objUnit.Unidades * unidadesMed, DECCAN);
                nodo.ImportePrev += Math.Round(Math.Round(objUnit.PrecioCompra * objUnit.Unidades, DECCOS) * Math.Round(unidadesMed, DECCAN), DECCOS);
            }
            else
            {
                Capitulo objCapitulo = getInstance().readCapitulo(descomp.Obra, descomp.Presupuesto, descomp.Capitulo);
                nodo = new NodoAnalisisDetallado();
                nodo.Obra = descomp.Obra;
                nodo.Capitulo = descomp.Capitulo;
                nodo.DescCapitulo = objCapitulo != null ? objCapitulo.Descripcion + " [" + objCapitulo.Codigo + "]" : nodo.DescCapitulo;
                nodo.Descompuesto = descomp.CodigoUnidadObra;
                nodo.DescDescompuesto = descomp.Descripcion + " [" + descomp.Codigo + "]";
                nodo.Unitario = objUnit.Codigo;
                nodo.DescUnitario = objUnit.Descripcion;
                nodo.UnidadesPrev = Math.Round(objUnit.Unidades * unidadesMed, DECCAN);
                nodo.PrecioPrev = Math.Round(objUnit.PrecioCompra, DECPRE);
                nodo.ImportePrev = Math.Round(Math.Round(objUnit.Unidades * nodo.PrecioPrev, DECCOS) * Math.Round(unidadesMed, DECCAN), DECCOS);
                hashTableNodos.Add(key, nodo);
            }
        }

        /// <summary>
        /// Recursively collects planned rows for one decomposed item measured unidadesMed times. If
        /// its chapter cannot be read, nothing is added and its sub-items are not visited. Items
        /// that are not partidas contribute their units through CrearNodoDetallado, and partidas
        /// contribute one row of their own under the conditions below. In both cases the sub-items
        /// are walked afterwards.
        /// </summary>
        private void ListaUnitariosDescomp(Hashtable hashTableNodos, decimal unidadesMed, Descompuesto descomp, string eTipo, string sNivel)
        {
            Capitulo objCapitulo=getInstance().readCapitulo(descomp.Obra, descomp.Presupuesto, descomp.Capitulo);

            if (objCapitulo != null)
            {
                if (descomp.EsPartida != 1)
                {
                    BusinessContainer<Unitario> ListaUnitarios = new BusinessContainer<Unitario>();
                    ListaUnitarios = getInstance().getUnitariosDeDescompuesto(descomp.Obra, descomp.Presupuesto, descomp.Codigo);

                    foreach (Unitario eUnitario in ListaUnitarios)
                    {
                        // Capitulo must have at least one character, since Substring(0, 1) throws
                        // on an empty string. Chapters whose code starts with '#' follow the else
                        // branch instead.
                        if (!descomp.Capitulo.Substring(0, 1).Equals("#"))
                        {
                            // MAO and MAQ units count under their own type only when no
                            // subcontract flag for that resource, nor the total subcontract flag,
                            // is set on the chapter or on the item.
                            if (eUnitario.Naturaleza.Equals("MAO") && eTipo.Equals("MAO")
                             && objCapitulo.SubcontrataManoObra == 0 && objCapitulo.SubcontrataTotal == 0
                             && descomp.SubcontrataManoObra == 0 && descomp.SubcontrataTotal == 0) { CrearNodoDetallado(hashTableNodos, unidadesMed, descomp, eUnitario); }

                            if (eUnitario.Naturaleza.Equals("MAQ") && eTipo.Equals("MAQ")
                             && objCapitulo.SubcontrataMaquinaria == 0 && objCapitulo.SubcontrataTotal == 0
                             && descomp.SubcontrataMaquinaria == 0 && descomp.SubcontrataTotal == 0) { CrearNodoDetallado(hashTableNodos, unidadesMed, descomp, eUnitario); }

                            // GGE units are counted together with MAT and are checked against the
                            // material subcontract flags.
                            if (eUnitario.Naturaleza.Equals("MAT") || eUnitario.Naturaleza.Equals("GGE"))
                            {
                                if (eTipo.Equals("MAT") && objCapitulo.SubcontrataMaterial == 0 && objCapitulo.SubcontrataTotal == 0
                                  && descomp.SubcontrataMaterial == 0 && descomp.SubcontrataTotal == 0) { CrearNodoDetallado(hashTableNodos, unidadesMed, descomp, eUnitario); }
                            }
                            // SUB takes the opposite case: MAO, MAQ or MAT units whose resource or
                            // total subcontract flag is nonzero on the chapter or on the item. GGE
                            // is not part of this condition, so a subcontracted GGE unit is added
                            // by neither the MAT test nor this one.
                            if (eTipo.Equals("SUB")
                              && ((eUnitario.Naturaleza.Equals("MAO") && ((objCapitulo.SubcontrataManoObra != 0) || (objCapitulo.SubcontrataTotal != 0) || (descomp.SubcontrataManoObra != 0) || (descomp.SubcontrataTotal != 0)))
                              || ((eUnitario.Naturaleza.Equals("MAQ") && ((objCapitulo.SubcontrataMaquinaria != 0) || (objCapitulo.SubcontrataTotal != 0) || (descomp.SubcontrataMaquinaria != 0) || (descomp.SubcontrataTotal != 0)))
                              || ((eUnitario.Naturaleza.Equals("MAT")) && ((objCapitulo.SubcontrataMaterial != 0) || (objCapitulo.SubcontrataTotal != 0) || (descomp.SubcontrataMaterial != 0) || (descomp.SubcontrataTotal != 0))))))
                            { CrearNodoDetallado(hashTableNodos, unidadesMed, descomp, eUnitario); }
                        }
                        else
                        {
                            // In '#' chapters every unit, whatever its nature, is added for MAT,
                            // but only when sNivel is not empty.
                            if (!sNivel.Equals(string.Empty))
                            {
                                if (eTipo.Equals("MAT"))
                                {
                                    CrearNodoDetallado(hashTableNodos, unidadesMed, descomp, eUnitario);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A partida contributes directly only for MAT. It also needs a nonzero cost
                    // price, Partida zero on both the item and the chapter, and no total
                    // subcontract on either.
                    if (eTipo.Equals("MAT") && descomp.EsPartida == 1 && descomp.PrecioCostoPartida != 0 && descomp.Partida == 0
                        && descomp.SubcontrataTotal == 0 && objCapitulo.Partida == 0 && objCapitulo.SubcontrataTotal == 0)
                    {

                        // Keyed by the item code, not by a unit code.
                        string key = descomp.Codigo;
                        NodoAnalisisDetallado nodo;

                        if (hashTableNodos.Contains(key))
                        {
                            nodo = (NodoAnalisisDetallado)hashTableNodos[key];
                            // Quantities are summed without rounding, and the amount is recomputed
                            // from the stored price. Example: PrecioPrev 12.5 with 2 units gives
                            // 25; a further 4 units make 6 units and 75.
                            nodo.UnidadesPrev = nodo.UnidadesPrev + unidadesMed;
                            nodo.ImportePrev = Math.Round(nodo.PrecioPrev * nodo.UnidadesPrev, DECCOS);
                        }
                        else
                        {
                            nodo = new NodoAnalisisDetallado();
                            nodo.Obra = descomp.Obra;
                            nodo.Capitulo = descomp.Capitulo;
                            // Here Descompuesto holds the item code and Unitario the work-unit
                            // code. In CrearNodoDetallado, Descompuesto holds CodigoUnidadObra
                            // instead.
                            nodo.Descompuesto = descomp.Codigo;
                            nodo.Unitario = descomp.CodigoUnidadObra;
                            nodo.DescUnitario = descomp.Descripcion;
                            nodo.UnidadesPrev = unidadesMed;
                            nodo.PrecioPrev = Math.Round(descomp.PrecioCostoPartida, DECPRE);
                            nodo.ImportePrev = Math.Round(Math.Round(descomp.PrecioCostoPartida, DECPRE) * unidadesMed, DECCOS);
                            hashTableNodos.Add(key, nodo);
                        }
                    }
                }

                // Each sub-item is measured as its units per parent times the parent's measured
                // units, rounded to DECCAN: 3 parent units and 2 per parent give 6. The recursion
                // ends at items that have no sub-items.
                BusinessContainer<Descompuesto> subDescompuestos = getInstance().readDescompuestosDeDescompuesto(descomp);
                foreach (Descompuesto subDescomp in subDescompuestos)
                {
                    decimal dUnidadesMed = Math.Round(subDescomp.UnidadesSubdescompuesto * unidadesMed, DECCAN);
                    ListaUnitariosDescomp(hashTableNodos, dUnidadesMed, subDescomp, eTipo, sNivel);
                }

            }
        }

        /// <summary>
        /// Adds real hours and cost from worker timesheets that carry a unit, keyed by unit code
        /// just as CrearNodoDetallado keys its rows. When both fill one table, a unit's planned and
        /// real figures end up in the same row.
        /// </summary>
        private void NodosUnitariosParTra(Hashtable hashTableNodos, string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            try
            {
                BusinessContainer<ParteTrabajadorOrathor> ListaPartesTrabajador = new BusinessContainer<ParteTrabajadorOrathor>();
                ListaPartesTrabajador = getInstance().readParteTrabajadorOrathorObra(sObrCod,sTPreCod,sCapCod,sDesCod, fecInicio, fecFin,eTipo);
                foreach (ParteTrabajador pTrabajador in ListaPartesTrabajador)
                {
                    // Timesheets without a unit are left to ArticulosSueltosParTra.
                    if (!pTrabajador.CodUnitario.Trim().Equals(string.Empty))
                    {
                        string key = pTrabajador.CodUnitario;
                        NodoAnalisisDetallado nodo;

                        if (hashTableNodos.Contains(key))
                        {
                            nodo = (NodoAnalisisDetallado)hashTableNodos[key];
                            nodo.UnidadesReal += pTrabajador.Horas;
                            // The real amount is hours times the employee hourly price, without
                            // rounding: 8 hours at 15 add 8 units and 120.
                            nodo.ImporteReal += pTrabajador.Horas * pTrabajador.PrecioHoraEmp;
                        }
                        else
                        {
                            nodo = new NodoAnalisisDetallado();
                            nodo.Obra = sObrCod;
                            nodo.Capitulo = sCapCod;
                            nodo.Descompuesto = sDesCod;
                            nodo.Unitario = pTrabajador.CodUnitario;
                            // PrecioPrev is set only when the unit exists. Otherwise the code is
                            // tried as a partida item to get its description, and if that also
                            // fails a fixed error text is shown.
                            Unitario uni = getInstance().readUnitario(sObrCod, sTPreCod, pTrabajador.CodUnitario);
                            if (uni != null)
                            {
                                nodo.DescUnitario = uni.Descripcion;
                                nodo.PrecioPrev = Math.Round(uni.PrecioCompra, DECPRE);
                            }
                            else
                            {
                                Descompuesto descomp = getInstance().readDescompuesto(sObrCod, sTPreCod, pTrabajador.CodUnitario);
                                if (descomp != null && descomp.EsPartida == 1)
                                {
                                    nodo.DescUnitario = descomp.Descripcion;
                                }
                                else
                                {
                                    nodo.DescUnitario = "Unitario Erroneo. No existe en BD.";
                                }
                            }
                            nodo.Articulo = string.Empty;
                            nodo.DescArticulo = string.Empty;
                            nodo.UnidadesReal = pTrabajador.Horas;
                            nodo.ImporteReal = pTrabajador.Horas * pTrabajador.PrecioHoraEmp;
                            hashTableNodos.Add(key, nodo);
                        }
                    }

                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds one row per worker from the timesheets that have no unit, under the pseudo unit
        /// "ParTra" and with the worker code as article text; readDetCostosReales matches on these
        /// values when such a row is opened. Rows are kept in a list and searched linearly.
        /// Example: two parts of worker 42, with 3 h and 5 h at 20, give one row with 8 units and
        /// 160.
        /// </summary>
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosParTra(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<NodoAnalisisDetallado> arrayNodos = new BusinessContainer<NodoAnalisisDetallado>();

            bool encontrado = false;

            try
            {
                BusinessContainer<ParteTrabajadorOrathor> ListaPartesTrabajador = new BusinessContainer<ParteTrabajadorOrathor>();
                ListaPartesTrabajador = getInstance().readParteTrabajadorOrathorObra(sObrCod,sTPreCod,sCapCod,sDesCod, fecInicio, fecFin, eTipo);
                foreach (ParteTrabajador pTrabajador in ListaPartesTrabajador)
                {
                    if (pTrabajador.CodUnitario.Trim().Equals(string.Empty))
                    {
                        // Reset for each timesheet, since the inner loop sets it only on a match.
                        encontrado=false;
                        foreach (NodoAnalisisDetallado nodoParcial in arrayNodos)
                        {
                            // Every row in the list was built with these same work, chapter and
                            // item values, so only the worker comparison decides the match.
                            if (nodoParcial.Obra.Equals(sObrCod) && nodoParcial.Capitulo.Equals(sCapCod) && nodoParcial.Descompuesto.Equals(sDesCod))
                            {
                                if (nodoParcial.Articulo.Equals(pTrabajador.CodTrabajador.ToString()))
                                {
                                    nodoParcial.UnidadesReal += pTrabajador.Horas;
                                    nodoParcial.ImporteReal += pTrabajador.Horas * pTrabajador.PrecioHoraEmp;
                                    encontrado = true;
                                    break;
                                }
                            }
                        }
                        if (!encontrado)
                        {
                            NodoAnalisisDetallado nodo = new NodoAnalisisDetallado();
                            nodo.Obra = sObrCod;
                            nodo.Capitulo = sCapCod;
                            nodo.Descompuesto = sDesCod;
                            nodo.Unitario = "ParTra";
                            nodo.Articulo = pTrabajador.CodTrabajador.ToString();
                            // Worker code 0 skips the name lookup and leaves DescArticulo unset; a
                            // worker that cannot be read leaves it unset as well.
                            if (pTrabajador.CodTrabajador != 0)
                            {
                                Trabajador trabaj = getInstance().readTrabajador(pTrabajador.CodTrabajador);
                                if (trabaj != null)
                                {
                                    nodo.DescArticulo = trabaj.NombreCompleto;
                                }
                            }

                            nodo.UnidadesReal = pTrabajador.Horas;
                            nodo.ImporteReal = pTrabajador.Horas * pTrabajador.PrecioHoraEmp;
                            arrayNodos.Add(nodo);
                        }
                    }

                }
                return arrayNodos;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
    }
}
