/*
 * Builds a flat list of cost entries charged to one works budget for a single cost nature, so a
 * cost analysis can show them line by line. readAnalisisDeCostosGlobal loads the budget and copies
 * three of its settings into the controller's DECCAN, DECPRE and DECCOS fields. It then picks, by
 * the nature code, which Nodos* readers to call, and appends their results in a fixed order. Each
 * reader fetches source records through getInstance() and, where that applies, keeps only records
 * whose budget unit has the requested nature. Each kept record goes to a matching CrearNodoGlobal*
 * builder that fills a NodoAnalisisGlobal with units, price and amount. Exceptions raised inside
 * readAnalisisDeCostosGlobal's try block reach its caller as OrathorException.
 */
using System;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Costos;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    internal partial class AnalisisDeCostosController : BaseController
    {
        /// <summary>
        /// Método que busca los apuntes imputados en cada centro de costo.
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="eTipo"></param>
        /// <param name="fechaInicio"></param>
        /// <param name="fechaFin"></param>
        /// <returns></returns>
        public BusinessContainer<NodoAnalisisGlobal> readAnalisisDeCostosGlobal(NodoAnalisisCostos objNodo, string eTipo, DateTime fechaInicio, DateTime fechaFin)
        {
            // Starts empty, and is returned empty when the budget is not found or when the nature
            // code matches none of the cases below.
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobal = new BusinessContainer<NodoAnalisisGlobal>();
            Presupuesto objObraPres;
            try
            {
                // The budget is looked up by the works and budget codes of the request node; a
                // null result skips every reader instead of failing.
                objObraPres = getInstance().readObraPres(objNodo.Obra, objNodo.Presupuesto);
                if (objObraPres != null)
                {
                    // These controller fields are instance state shared by the whole partial
                    // class; each call overwrites them, so they hold the values of whichever
                    // budget was read last.
                    DECCAN = objObraPres.ObrCanDec;
                    DECPRE = objObraPres.ObrPCosDe;
                    DECCOS = objObraPres.ObrCosDec;
                    // Each case appends reader results in a fixed order, so the list is grouped by
                    // source in that order. The match is exact and case-sensitive, so any code
                    // other than MAO, MAQ, MAT or SUB adds nothing.
                    switch (eTipo)
                    {
                        // Labour reads only the worker time records.
                        case "MAO":
                            foreach (NodoAnalisisGlobal nodo in NodosParTra(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            break;
                        // Machinery reads the machinery time records first, then purchase invoice
                        // lines, expense and income entries, and article exchanges; those last
                        // three keep only records whose budget unit has nature MAQ.
                        case "MAQ":
                            foreach (NodoAnalisisGlobal nodo in NodosPartesI1(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            foreach (NodoAnalisisGlobal nodo in NodosCosfaol(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            foreach (NodoAnalisisGlobal nodo in NodosCosgiol(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            foreach (NodoAnalisisGlobal nodo in NodosIntart1(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            break;
                        // Materials reads the same three filtered sources as machinery; because
                        // eTipo is MAT, records whose budget unit is not found are also kept.
                        case "MAT":
                            foreach (NodoAnalisisGlobal nodo in NodosCosfaol(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            foreach (NodoAnalisisGlobal nodo in NodosCosgiol(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            foreach (NodoAnalisisGlobal nodo in NodosIntart1(objNodo, eTipo, fechaInicio, fechaFin))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            // Stock nodes are added only for a request on the whole budget, that
                            // is when the chapter and breakdown codes are blank after trimming; a
                            // null code throws here and surfaces as OrathorException.
                            if (objNodo.Capitulo.Trim().Equals(string.Empty)
                            && objNodo.Descompuesto.Trim().Equals(string.Empty))
                            {
                                // Stock is read up to the node's own FechaHasta rather than
                                // fechaFin, and no start date is passed.
                                foreach (NodoAnalisisGlobal nodo in NodosExistencias(objNodo.Obra, objNodo.Presupuesto, objNodo.FechaHasta))
                                {
                                    lstNodosGlobal.Add(nodo);
                                }
                            }
                            break;
                        case "SUB":
                            // Subcontracts take their date range from the node's FechaDesde and
                            // FechaHasta and ignore the fechaInicio and fechaFin arguments.
                            foreach (NodoAnalisisGlobal nodo in NodosSubcofal(objNodo))
                            {
                                lstNodosGlobal.Add(nodo);
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The new exception keeps the original message and carries the original as inner
                // exception, so an OrathorException thrown by a reader is wrapped a second time.
                throw new OrathorException(e.Message, e);
            }
            // Nodes are returned in append order, with no sorting or totals.
            return lstNodosGlobal;
        }

        /// <summary>
        /// Método que extrae los datos de los partes de trabajos, ya sean de administración o de trabajo,
        /// agrupados por obra y fecha
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="eTipo"></param>
        /// <param name="fecInicio"></param>
        /// <param name="fecFin"></param>
        /// <returns></returns>
        private BusinessContainer<NodoAnalisisGlobal> NodosParTra(NodoAnalisisCostos objNodo, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // Holds one node per worker record, in the order readParteTrabajadorOrathorObra
            // returns them.
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobal = new BusinessContainer<NodoAnalisisGlobal>();
            try
            {
                BusinessContainer<ParteTrabajadorOrathor> lstPartesTra = new BusinessContainer<ParteTrabajadorOrathor>();
                // The full filter (works, budget, chapter, breakdown, date range and nature) is
                // handed to the data layer, and no further filtering is done here.
                lstPartesTra = getInstance().readParteTrabajadorOrathorObra(objNodo.Obra, objNodo.Presupuesto,
                                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                                        fecInicio, fecFin, eTipo);
                // The typed foreach casts each element to ParteTrabajador; a failed cast throws
                // and is wrapped below.
                foreach (ParteTrabajador item in lstPartesTra)
                {
                    lstNodosGlobal.Add(this.CrearNodoGlobalPartra(item, objNodo.Descripcion));
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lstNodosGlobal;
        }

        /// <summary>
        /// Método que genera un nodo de la clase NodoAnalisisGlobal a partir de un parte de trabajador
        /// </summary>
        /// <param name="item"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private NodoAnalisisGlobal CrearNodoGlobalPartra(ParteTrabajador item, string descripcion)
        {
            // The nature is always MAO here, whatever code the caller passed.
            NodoAnalisisGlobal objNodo = new NodoAnalisisGlobal("MAO");
            objNodo.Obra = item.CodObra;
            objNodo.Descripcion = descripcion;
            objNodo.Presupuesto = item.PresupObra;
            // A code of exactly one space means no code and becomes an empty string; longer blank
            // strings are kept as they are.
            objNodo.Capitulo = item.CodCapitulo.Equals(" ") ? string.Empty : item.CodCapitulo;
            objNodo.Descompuesto = item.CodDescompuesto.Equals(" ") ? string.Empty : item.CodDescompuesto;
            objNodo.Fecha = item.Fecha;
            // A worker code of 0 means no worker, so the code is left empty and no name lookup is
            // made.
            objNodo.CodTrabajador = item.CodTrabajador == 0 ? string.Empty : item.CodTrabajador.ToString();
            if (item.CodTrabajador != 0)
            {
                ImputacionCostos.Ficheros.Trabajador objTrabajador = getInstance().readTrabajador(item.CodTrabajador);
                if (objTrabajador != null)
                {
                    // When the worker is not found, NombTrabajador is not set here.
                    objNodo.NombTrabajador = objTrabajador.NombreCompleto;
                }
            }
            objNodo.Comentario = item.Comentario;
            objNodo.Unidades = item.Horas;
            objNodo.Precio = item.PrecioHoraEmp;
            // The amount is the company hourly price times hours, e.g. 8 hours at 12.5 gives 100.
            objNodo.Importe = objNodo.Precio * objNodo.Unidades;
            objNodo.Contador = item.CodLinea;
            objNodo.MonedaOrigen = item.CodMonedaOrigen;
            // The source-currency amount is hours times the per-hour amount in that currency and
            // does not depend on Precio, e.g. 8 hours at 14 gives 112.
            objNodo.ImporteOrigen = item.Horas * item.ImpMonedaOrigen;
            objNodo.FechaTCambio = item.FechaTipoCambio;
            objNodo.ImporteTCambio = item.ImpTipoCambio;
            return objNodo;
        }

        /// <summary>
        /// Método que extrae los datos de los partes de maquinaria de la obra
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="eTipo"></param>
        /// <param name="fecInicio"></param>
        /// <param name="fecFin"></param>
        /// <returns></returns>
        private BusinessContainer<NodoAnalisisGlobal> NodosPartesI1(NodoAnalisisCostos objNodo, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // Holds one node per machinery record, in the order readParteDeMaquinariaObra returns
            // them.
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobalPartesI1 = new BusinessContainer<NodoAnalisisGlobal>();
            try
            {
                BusinessContainer<ParteDeMaquinaria> lstPartesI1 = new BusinessContainer<ParteDeMaquinaria>();
                lstPartesI1 = getInstance().readParteDeMaquinariaObra(objNodo.Obra, objNodo.Presupuesto,
                                                                                objNodo.Capitulo, objNodo.Descompuesto,
                                                                                fecInicio, fecFin, eTipo);
                foreach (ParteDeMaquinaria item in lstPartesI1)
                {
                    lstNodosGlobalPartesI1.Add(this.CrearNodoGlobalPartesI1(item, objNodo.Descripcion));
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lstNodosGlobalPartesI1;
        }

        /// <summary>
        /// Método que crea un nodo global de maquinaria a partir de un Parte de Maquinaria
        /// </summary>
        /// <param name="item"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private NodoAnalisisGlobal CrearNodoGlobalPartesI1(ParteDeMaquinaria item, string descripcion)
        {
            // The nature is fixed at MAQ.
            NodoAnalisisGlobal objNodo = new NodoAnalisisGlobal("MAQ");
            objNodo.Obra = item.Obra;
            objNodo.Descripcion = descripcion;
            objNodo.Presupuesto = item.PresupuestoObra;
            objNodo.Capitulo = item.Capitulo.Equals(" ") ? string.Empty : item.Capitulo;
            objNodo.Descompuesto = item.Descompuesto.Equals(" ") ? string.Empty : item.Descompuesto;
            objNodo.Fecha = item.Fecha;
            objNodo.CodInmovilizado = item.CodInmovilizadoIngreso;
            // The asset is looked up by its code for every record, with no check for an empty
            // code; when it is not found, DesInmovilizado is not set.
            Inmovilizados.Inmovilizado objInmovilizado = getInstance().readInmovilizado(item.CodInmovilizadoIngreso);
            if (objInmovilizado != null)
            {
                objNodo.DesInmovilizado = objInmovilizado.Descripcion;
            }
            objNodo.Comentario = item.Comentario;
            objNodo.Unidades = item.UnidadesTiempo;
            objNodo.Precio = item.PrecioHora;
            // The amount is the hourly price times the time units, e.g. 6 units at 40 gives 240.
            objNodo.Importe = objNodo.Precio * objNodo.Unidades;
            objNodo.Contador = item.CodLinea;
            return objNodo;
        }

        /// <summary>
        /// Método que extrae los datos de las subcontratas de la obra
        /// </summary>
        /// <param name="objNodo"></param>
        /// <returns></returns>
        private BusinessContainer<NodoAnalisisGlobal> NodosSubcofal(NodoAnalisisCostos objNodo)
        {
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobalSubCofal = new BusinessContainer<NodoAnalisisGlobal>();
            try
            {
                // Holds the position of the current record in lstSubCofal, so the loop can reach
                // the record just before it.
                int i = 0;
                BusinessContainer<SubcontrataDet> lstSubCofal = new BusinessContainer<SubcontrataDet>();
                // The dates come from the request node. The order of the result matters, because
                // each record is compared only with the record immediately before it.
                lstSubCofal = getInstance().readSubcontrataDet(objNodo.Obra, objNodo.Presupuesto,
                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                        objNodo.FechaDesde, objNodo.FechaHasta);
                SubcontrataDet objAnterior = new SubcontrataDet();
                foreach (SubcontrataDet item in lstSubCofal)
                {
                    // Works and description come from the request node; chapter and breakdown come
                    // from the record and are copied without the single-space-to-empty step used
                    // by the other builders. Presupuesto is not set.
                    NodoAnalisisGlobal nodo = new NodoAnalisisGlobal("SUB");
                    nodo.Obra = objNodo.Obra;
                    nodo.Descripcion = objNodo.Descripcion;
                    nodo.Capitulo = item.CodCapitulo;
                    nodo.Descompuesto = item.CodDescompuesto;
                    nodo.Fecha = item.Fecha;
                    nodo.Naturaleza = item.TipoSubc;
                    nodo.CodContrato = item.CodContrato;
                    nodo.CodProveedor = item.CodProveedor;
                    // Any document type other than F is labelled as a delivery note.
                    nodo.TipoDoc = item.TipoDoc == "F" ? "Factura" : "Albaran";
                    nodo.NumeroDoc = item.NroFactura;
                    nodo.Unidades = item.Unidades;
                    // The first record has no predecessor, so all of its units count as new.
                    if (i == 0)
                    {
                        nodo.UnidadesAnterior = 0;
                    }
                    else
                    {
                        // The predecessor is the previous source record, not the previous node.
                        objAnterior = lstSubCofal.getAt(i - 1);
                        // Units are treated as cumulative only when the previous record has the
                        // same contract, supplier, works, chapter, breakdown and subcontract type,
                        // and is not dated later. The works code is compared with the request's
                        // works code.
                        if (objAnterior.CodContrato.Equals(nodo.CodContrato)
                        && objAnterior.CodProveedor.Equals(nodo.CodProveedor)
                        && objAnterior.CodObra.Equals(nodo.Obra)
                        && objAnterior.CodCapitulo.Equals(nodo.Capitulo)
                        && objAnterior.CodDescompuesto.Equals(nodo.Descompuesto)
                        && objAnterior.TipoSubc.Equals(nodo.Naturaleza)
                        && nodo.Fecha >= objAnterior.Fecha)
                        {
                            nodo.UnidadesAnterior = objAnterior.Unidades;
                        }
                        else
                        {
                            nodo.UnidadesAnterior = 0;
                        }
                    }
                    // Only the increase over a matching previous record is charged: previous 30
                    // and current 50 give 20, while with no match all 50 count.
                    nodo.UnidadesFactura = nodo.Unidades - nodo.UnidadesAnterior;
                    nodo.Precio = item.Precio;
                    nodo.Descuento = item.Descuento;
                    // The amount is charged units times price, less a percentage discount: 20
                    // units at 10 with a 5 discount give 200 - 10 = 190. A negative unit
                    // difference gives a negative amount.
                    nodo.Importe = (nodo.UnidadesFactura * nodo.Precio) - (nodo.UnidadesFactura * nodo.Precio * nodo.Descuento / 100);
                    lstNodosGlobalSubCofal.Add(nodo);
                    i++;
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lstNodosGlobalSubCofal;
        }

        /// <summary>
        /// Método que busca los costos de las facturas de compra imputados a la obra
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="eTipo"></param>
        /// <param name="fecInicio"></param>
        /// <param name="fecFin"></param>
        /// <returns></returns>
        private BusinessContainer<NodoAnalisisGlobal> NodosCosfaol(NodoAnalisisCostos objNodo, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            ImputacionCostos.FacturaDeCompra objFaCo = null;
            NodoAnalisisGlobal objNodoGlobal = null;
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobalCosfaol = new BusinessContainer<NodoAnalisisGlobal>();
            BusinessContainer<ImputacionCostos.FacturaDeCompraLinea> lstCosfaol = new BusinessContainer<ImputacionCostos.FacturaDeCompraLinea>();
            // This read is outside the try block, so its exceptions are not wrapped here; they are
            // wrapped once by readAnalisisDeCostosGlobal.
            lstCosfaol = getInstance().readCostoFacturasCompra(objNodo.Obra, objNodo.Presupuesto,
                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                        fecInicio, fecFin, eTipo);
            try
            {
                foreach (ImputacionCostos.FacturaDeCompraLinea item in lstCosfaol)
                {
                    // Obtenemos la factura de compra correspondiente a la línea
                    objFaCo = getInstance().readFacturaDeCompra(item.Empresa, item.TipoDocumento, item.CodProveedor, item.NroFactura, item.FechaFactura);
                    // Buscamos el unitario correspondiente a la línea
                    Unitario unitario = getInstance().readUnitario(objNodo.Obra, objNodo.Presupuesto, item.Unitario);
                    // Si existe dicho unitario y coincide con la naturaleza pasada, generamos el nodo
                    // Si este no existe, lo mostramos siempre y cuando sea de naturaleza MAT
                    if (unitario != null)
                    {
                        // The nature comparison is exact string equality, so a unit whose nature
                        // differs only in case or padding is dropped.
                        if(unitario.Naturaleza.Equals(eTipo))
                        {
                            // Creamos un nodo para el precio
                            objNodoGlobal = this.CrearNodoGlobalCosfaol(item, eTipo, objNodo.Descripcion);
                            // These three values come from the invoice header and replace what the
                            // builder set; MonedaOrigen in particular replaces the line's
                            // MonedaLegal.
                            objNodoGlobal.MonedaOrigen = objFaCo.MonedaOrigen;
                            objNodoGlobal.ImporteTCambio = objFaCo.TipoCambio;
                            objNodoGlobal.FechaTCambio = objFaCo.FechaTipoCambio;
                            lstNodosGlobalCosfaol.Add(objNodoGlobal);
                        }
                    }
                    else if (eTipo.Equals("MAT"))
                    {
                        // Creamos un nodo para el precio
                        objNodoGlobal = this.CrearNodoGlobalCosfaol(item, eTipo, objNodo.Descripcion);
                        // The same header values are applied to lines whose budget unit is not
                        // found; such lines are kept only when eTipo is MAT.
                        objNodoGlobal.MonedaOrigen = objFaCo.MonedaOrigen;
                        objNodoGlobal.ImporteTCambio = objFaCo.TipoCambio;
                        objNodoGlobal.FechaTCambio = objFaCo.FechaTipoCambio;
                        lstNodosGlobalCosfaol.Add(objNodoGlobal);
                    }
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lstNodosGlobalCosfaol;
        }

        /// <summary>
        /// Método que crea un Nodo Global a partir de una línea de factura de compra
        /// </summary>
        /// <param name="item"></param>
        /// <param name="tipoCosto"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private NodoAnalisisGlobal CrearNodoGlobalCosfaol(ImputacionCostos.FacturaDeCompraLinea item, string tipoCosto, string descripcion)
        {
            // Creamos un nodo para el precio
            NodoAnalisisGlobal objNodo = new NodoAnalisisGlobal(tipoCosto);
            // Works, budget and date come from the invoice line rather than from the request node;
            // only the description comes from the request.
            objNodo.Obra = item.Obra;
            objNodo.Descripcion = descripcion;
            objNodo.Presupuesto = item.Presupuesto;
            objNodo.Capitulo = item.Capitulo.Equals(" ") ? string.Empty : item.Capitulo;
            objNodo.Descompuesto = item.Descompuesto.Equals(" ") ? string.Empty : item.Descompuesto;
            objNodo.Fecha = item.FechaFactura;
            objNodo.CodProveedor = item.CodProveedor;
            // The supplier name is filled only when the supplier lookup returns a record.
            Terceros.Proveedor objProveedor = getInstance().readProveedor(item.CodProveedor);
            if (objProveedor != null)
            {
                objNodo.NombProveedor = objProveedor.NombreCompleto;
            }
            // Here CodInmovilizado and DesInmovilizado hold the article code and description, so
            // the same node columns serve both assets and articles.
            objNodo.CodInmovilizado = item.CodArticulo;
            objNodo.DesInmovilizado = item.DescArticulo;
            objNodo.CodEmpresa = item.Empresa;
            objNodo.CodArticulo = item.CodArticulo;
            objNodo.NumeroDoc = item.NroFactura;
            objNodo.FAR = item.TipoDocumento;
            objNodo.Contador = item.CodLinea;
            // A line with a blank article code is treated as a whole-invoice charge: one unit
            // priced at the taxable base, with the source-currency amount taken from
            // BaseImpOrigen.
            if (item.CodArticulo.Trim().Equals(string.Empty))
            {
                objNodo.TipoDoc = "F.Global";
                objNodo.Comentario = item.Concepto;
                objNodo.Unidades = 1;
                objNodo.Precio = item.BaseImponible;
                objNodo.Importe = item.BaseImponible;
                objNodo.ImporteOrigen = item.BaseImpOrigen;
            }
            else
            {
                // For article lines, only F maps to Factura and every other type maps to Albarán.
                objNodo.TipoDoc = item.TipoDocumento == "F" ? "Factura" : "Albarán";
                objNodo.Comentario = item.DescArticulo;
                objNodo.Unidades = item.Unidades;
                objNodo.Precio = item.Precio;
                objNodo.Descuento = item.Descuento;
                // The amount is price times units, less a percentage discount, e.g. 4 at 25 with a
                // 10 discount gives 100 - 10 = 90; with no discount the subtraction is skipped and
                // the plain product is kept.
                objNodo.Importe = item.Descuento == 0 ? item.Precio * item.Unidades : (item.Precio * item.Unidades) - (item.Precio * item.Unidades * item.Descuento / 100);
                // For article lines the source-currency amount is set equal to Importe, with no
                // conversion.
                objNodo.ImporteOrigen = objNodo.Importe;
            }
            // This MonedaOrigen is provisional, because NodosCosfaol overwrites it with the
            // invoice header's currency after the builder returns.
            objNodo.MonedaOrigen = item.MonedaLegal;
            return objNodo;
        }

        /// <summary>
        /// Método que extrae los gastos e ingresos imputados a la obra
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="eTipo"></param>
        /// <param name="fecInicio"></param>
        /// <param name="fecFin"></param>
        /// <returns></returns>
        private BusinessContainer<NodoAnalisisGlobal> NodosCosgiol(NodoAnalisisCostos objNodo, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobalCosgiol = new BusinessContainer<NodoAnalisisGlobal>();
            BusinessContainer<GastoIngreso> lstCosgiol = new BusinessContainer<GastoIngreso>();
            // Read outside the try block like the invoice lines, so its exceptions are wrapped
            // only by readAnalisisDeCostosGlobal.
            lstCosgiol = getInstance().readCostoGastoIngreso(objNodo.Obra, objNodo.Presupuesto,
                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                        fecInicio, fecFin, eTipo);
            try
            {
                foreach (GastoIngreso item in lstCosgiol)
                {
                    // The budget unit is looked up within the request's works and budget. A found
                    // unit must match eTipo exactly, while a missing unit lets the entry through
                    // only for MAT.
                    Unitario unitario = getInstance().readUnitario(objNodo.Obra, objNodo.Presupuesto, item.Unitario);
                    if (unitario != null)
                    {
                        if(unitario.Naturaleza.Equals(eTipo))
                        {
                            lstNodosGlobalCosgiol.Add(this.CrearNodoGlobalCosgiol(item, eTipo, objNodo.Descripcion));
                        }
                    }
                    else if (eTipo.Equals("MAT"))
                    {
                        lstNodosGlobalCosgiol.Add(this.CrearNodoGlobalCosgiol(item, eTipo, objNodo.Descripcion));
                    }
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lstNodosGlobalCosgiol;
        }

        /// <summary>
        /// Método que crea un nodo Global a partir de los apuntes (GASTO INGRESO) de la obra
        /// </summary>
        /// <param name="item"></param>
        /// <param name="tipoCosto"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private NodoAnalisisGlobal CrearNodoGlobalCosgiol(GastoIngreso item, string tipoCosto, string descripcion)
        {
            // Creamos un nodo para el precio
            NodoAnalisisGlobal objNodo = new NodoAnalisisGlobal(tipoCosto);
            objNodo.Obra = item.Obra;
            objNodo.Descripcion = descripcion;
            objNodo.Presupuesto = item.Presupuesto;
            objNodo.Capitulo = item.Capitulo.Equals(" ") ? string.Empty : item.Capitulo;
            objNodo.Descompuesto = item.Descompuesto.Equals(" ") ? string.Empty : item.Descompuesto;
            objNodo.Fecha = item.FechaGastoIngreso;
            // Type G is an expense and any other type counts as income; the same label fills both
            // DesInmovilizado and TipoDoc.
            objNodo.DesInmovilizado = item.Tipo == "G" ? "Gasto" : "Ingreso";
            objNodo.Comentario = item.Concepto;
            objNodo.TipoDoc = item.Tipo == "G" ? "Gasto" : "Ingreso";
            objNodo.Unidades = 1;
            // Income gets a negative price so it lowers the total: income of 500 gives Precio and
            // Importe of -500, and an expense of 500 gives +500.
            objNodo.Precio = item.Tipo == "G" ? item.Importe : item.Importe * -1;
            objNodo.Importe = objNodo.Precio * objNodo.Unidades;
            // The entry's counter and line number are kept in Contador and Lineas.
            objNodo.Contador = item.Contador;
            objNodo.Lineas = item.NroLinea;
            return objNodo;
        }

        /// <summary>
        /// Método que extrae los intercambios de artículos con origen o destino la obra
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="eTipo"></param>
        /// <param name="fecInicio"></param>
        /// <param name="fecFin"></param>
        /// <returns></returns>
        private BusinessContainer<NodoAnalisisGlobal> NodosIntart1(NodoAnalisisCostos objNodo, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // Origin exchanges are added before destination exchanges, so all outgoing items come
            // ahead of incoming ones in the result.
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobalCosfaol = new BusinessContainer<NodoAnalisisGlobal>();
            try
            {
                // Sacamos todos los intercambios de artículos con origen la obra que se está analizando
                BusinessContainer<IntercambioArticulo> lstIntart1 = new BusinessContainer<IntercambioArticulo>();
                lstIntart1 = getInstance().readIntercambioArticuloObraOrigen(objNodo.Obra, objNodo.Presupuesto,
                                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                                        fecInicio, fecFin, eTipo);
                // Origin records find their budget unit by CodUnitarioOri, always within the
                // request's works and budget.
                foreach (IntercambioArticulo item in lstIntart1)
                {
                    // Buscamos el unitario correspondiente a la línea
                    Unitario unitario = getInstance().readUnitario(objNodo.Obra, objNodo.Presupuesto, item.CodUnitarioOri);
                    // Si existe dicho unitario y coincide con la naturaleza pasada, generamos el nodo
                    // Si este no existe, lo mostramos siempre y cuando sea de naturaleza MAT
                    if (unitario != null)
                    {
                        if (unitario.Naturaleza.Equals(eTipo))
                        {
                            lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalIntart1O(item, eTipo, objNodo.Descripcion));
                        }
                    }
                    else if (eTipo.Equals("MAT"))
                    {
                        lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalIntart1O(item, eTipo, objNodo.Descripcion));
                    }
                }
                // Sacamos todos los intercambios de artículos con destino la obra que se está analizando
                BusinessContainer<IntercambioArticulo> lstIntart2 = new BusinessContainer<IntercambioArticulo>();
                lstIntart2 = getInstance().readIntercambioArticuloObraDestino(objNodo.Obra, objNodo.Presupuesto,
                                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                                        fecInicio, fecFin, eTipo);
                // Destination records find their budget unit by CodUnitarioDes within the same
                // works and budget, and are filtered the same way as origin records.
                foreach (IntercambioArticulo item in lstIntart2)
                {
                    // Buscamos el unitario correspondiente a la línea
                    Unitario unitario = getInstance().readUnitario(objNodo.Obra, objNodo.Presupuesto, item.CodUnitarioDes);
                    // Si existe dicho unitario y coincide con la naturaleza pasada, generamos el nodo
                    // Si este no existe, lo mostramos siempre y cuando sea de naturaleza MAT
                    if (unitario != null)
                    {
                        if (unitario.Naturaleza.Equals(eTipo))
                        {
                            lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalIntart1D(item, eTipo, objNodo.Descripcion));
                        }
                    }
                    else if (eTipo.Equals("MAT"))
                    {
                        lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalIntart1D(item, eTipo, objNodo.Descripcion));
                    }
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lstNodosGlobalCosfaol;
        }

        /// <summary>
        /// Método que crea un nodo a partir de los datos de intercambios de material
        /// en obra origen
        /// </summary>
        /// <param name="item"></param>
        /// <param name="tipoCosto"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private NodoAnalisisGlobal CrearNodoGlobalIntart1O(IntercambioArticulo item, string tipoCosto, string descripcion)
        {
            NodoAnalisisGlobal objNodo = new NodoAnalisisGlobal(tipoCosto);
            objNodo.Obra = item.ObraOrigen;
            objNodo.Descripcion = descripcion;
            objNodo.Presupuesto = item.PresupuestoOrigen;
            objNodo.Capitulo = item.CapituloOrigen.Equals(" ") ? string.Empty : item.CapituloOrigen;
            objNodo.Descompuesto = item.DescompuestoOrigen.Equals(" ") ? string.Empty : item.DescompuestoOrigen;
            objNodo.Fecha = item.FechaIntercambio;
            objNodo.CodInmovilizado = item.CodArticulo;
            objNodo.CodArticulo = item.CodArticulo;
            // Obtenemos la descripción en caso de que sea un artículo existente en BBDD
            if (!item.CodArticulo.Trim().Equals(string.Empty)
            && !item.CodEmpresa.Trim().Equals(string.Empty))
            {
                // The article description is fetched only when both the article and company codes
                // are non-blank after trimming; otherwise, or when no article is found, Comentario
                // is not set.
                ImputacionCostos.Ficheros.Articulo objArti = getInstance().readArticuloSinFormula(item.CodEmpresa, item.CodArticulo);
                if (objArti != null)
                {
                    objNodo.Comentario = objArti.Descripcion;
                }
            }
            objNodo.DesInmovilizado = "Origen";
            objNodo.TipoDoc = "InterOrigen";
            objNodo.Unidades = item.UniArticulo;
            // The origin side gives material away, so its cost is negated: 10 units at 3 give
            // Precio -3 and Importe -30.
            objNodo.Precio = item.PrecCostoIntercambio * -1;
            objNodo.Importe = objNodo.Precio * objNodo.Unidades;
            // The exchange counter goes into ContadorInter, and Contador is not set for exchange
            // nodes.
            objNodo.ContadorInter = item.Contador;
            return objNodo;
        }

        /// <summary>
        /// Método que crea un nodo a partir de los datos de intercambios de material
        /// en obra destino
        /// </summary>
        /// <param name="item"></param>
        /// <param name="tipoCosto"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private NodoAnalisisGlobal CrearNodoGlobalIntart1D(IntercambioArticulo item, string tipoCosto, string descripcion)
        {
            NodoAnalisisGlobal objNodo = new NodoAnalisisGlobal(tipoCosto);
            objNodo.Obra = item.ObraDestino;
            objNodo.Descripcion = descripcion;
            objNodo.Presupuesto = item.PresupuestoDestino;
            objNodo.Capitulo = item.CapituloDestino.Equals(" ") ? string.Empty : item.CapituloDestino;
            objNodo.Descompuesto = item.DescompuestoDestino.Equals(" ") ? string.Empty : item.DescompuestoDestino;
            objNodo.Fecha = item.FechaIntercambio;
            objNodo.CodInmovilizado = item.CodArticulo;
            objNodo.CodArticulo = item.CodArticulo;
            // Obtenemos la descripción en caso de que sea un artículo existente en BBDD
            if (!item.CodArticulo.Trim().Equals(string.Empty)
            && !item.CodEmpresa.Trim().Equals(string.Empty))
            {
                // The lookup follows the same rule as for origin nodes: both codes must be
                // non-blank, and Comentario is set only when the article is found.
                ImputacionCostos.Ficheros.Articulo objArti = getInstance().readArticuloSinFormula(item.CodEmpresa, item.CodArticulo);
                if (objArti != null)
                {
                    objNodo.Comentario = objArti.Descripcion;
                }
            }
            objNodo.DesInmovilizado = "Destino";
            objNodo.TipoDoc = "InterDestino";
            objNodo.Unidades = item.UniArticulo;
            // The destination side receives the material at the positive cost, so the same 10
            // units at 3 give +30 here against -30 in the origin node.
            objNodo.Precio = item.PrecCostoIntercambio;
            objNodo.Importe = objNodo.Precio * objNodo.Unidades;
            objNodo.ContadorInter = item.Contador;
            return objNodo;
        }

        /// <summary>
        /// Método que saca los datos del análisis de costos de los movimientos de traspaso de materiales entre proyectos
        /// </summary>
        /// <param name="objNodo"></param>
        /// <param name="eTipo"></param>
        /// <param name="fecInicio"></param>
        /// <param name="fecFin"></param>
        /// <returns></returns>
        private BusinessContainer<NodoAnalisisGlobal> NodosTraspasosMateriales(NodoAnalisisCostos objNodo, string eTipo, DateTime fecInicio, DateTime fecFin)
        {
            // Origin transfers are listed before destination transfers. Each is filtered like the
            // exchanges: an exact nature match for a found budget unit, or eTipo MAT when none is
            // found.
            BusinessContainer<NodoAnalisisGlobal> lstNodosGlobalCosfaol = new BusinessContainer<NodoAnalisisGlobal>();
            try
            {
                // Sacamos todos los traspasos de materiales con origen la obra que se está analizando
                BusinessContainer<Almacenes.TraspasoDeMaterial> lstTraspasosOrigen = new BusinessContainer<Almacenes.TraspasoDeMaterial>();
                lstTraspasosOrigen = getInstance().readTraspasosMaterialesProyectoOrigen(objNodo.Obra, objNodo.Presupuesto,
                                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                                        fecInicio, fecFin, eTipo);
                // Origin transfers find their budget unit by ProyectoUnitarioOrigen within the
                // request's works and budget.
                foreach (Almacenes.TraspasoDeMaterial item in lstTraspasosOrigen)
                {
                    // Buscamos el unitario correspondiente a la línea
                    Unitario unitario = getInstance().readUnitario(objNodo.Obra, objNodo.Presupuesto, item.ProyectoUnitarioOrigen);
                    // Si existe dicho unitario y coincide con la naturaleza pasada, generamos el nodo
                    // Si este no existe, lo mostramos siempre y cuando sea de naturaleza MAT
                    if (unitario != null)
                    {
                        if (unitario.Naturaleza.Equals(eTipo))
                        {
                            lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalTraspasosMaterialesOrigen(item, eTipo, objNodo.Descripcion));
                        }
                    }
                    else if (eTipo.Equals("MAT"))
                    {
                        lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalTraspasosMaterialesOrigen(item, eTipo, objNodo.Descripcion));
                    }
                }
                // Sacamos todos los traspasos de materiales con destino la obra que se está analizando
                BusinessContainer<Almacenes.TraspasoDeMaterial> lstTraspasosDestino = new BusinessContainer<Almacenes.TraspasoDeMaterial>();
                lstTraspasosDestino = getInstance().readTraspasosMaterialesProyectoDestino(objNodo.Obra, objNodo.Presupuesto,
                                                                                        objNodo.Capitulo, objNodo.Descompuesto,
                                                                                        fecInicio, fecFin, eTipo);
                // Destination transfers find their budget unit by ProyectoUnitarioDestino and are
                // turned into nodes by CrearNodoGlobalTraspasosMaterialesDestino.
                foreach (Almacenes.TraspasoDeMaterial item in lstTraspasosDestino)
                {
                    // Buscamos el unitario correspondiente a la línea
                    Unitario unitario = getInstance().readUnitario(objNodo.Obra, objNodo.Presupuesto, item.ProyectoUnitarioDestino);
                    // Si existe dicho unitario y coincide con la naturaleza pasada, generamos el nodo
                    // Si este no existe, lo mostramos siempre y cuando sea de naturaleza MAT
                    if (unitario != null)
                    {
                        if (unitario.Naturaleza.Equals(eTipo))
                        {
                            lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalTraspasosMaterialesDestino(item, eTipo, objNodo.Descripcion));
                        }
                    }
                    else if (eTipo.Equals("MAT"))
                    {
                        lstNodosGlobalCosfaol.Add(this.CrearNodoGlobalTraspasosMaterialesDestino(item, eTipo, objNodo.Descripcion));
                    }
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return lstNodosGlobalCosfaol;
        }

        /// <summary>
        /// Método que crea un nodo a partir de los datos de un traspaso de materiales
        /// en el proyecto origen
        /// </summary>
        /// <param name="item"></param>
        /// <param name="tipoCosto"></param>
        /// <param name="descripcion"></param>
        /// <returns></returns>
        private NodoAnalisisGlobal CrearNodoGlobalTraspasosMaterialesOrigen(Almacenes.TraspasoDeMaterial item, string tipoCosto, string descripcion)
        {
            NodoAnalisisGlobal objNodo = new NodoAnalisisGlobal(tipoCosto);
            objNodo.Obra = item.ProyectoCodigoOrigen;
            objNodo.Descripcion = descripcion;
            objNodo.Presupuesto = item.ProyectoPresupuestoOrigen;
            objNodo.Capitulo = item.ProyectoCapituloOrigen.Equals(" ") ? string.Empty : item.ProyectoCapituloOrigen;
            objNodo.Descompuesto = item.ProyectoUnidadObraOrigen.Equals(" ") ? string.Empty : item.ProyectoUnidadObraOrigen;
            objNodo.Fecha = item.Fecha;
            // The code, name and unit of measure shown on the node come from the warehouse article
            // read by IdArticulo.
            Almacenes.AlmArticulo objArticulo = getInstance().readAlmArticulo(item.IdArticulo);
            objNodo.CodInmovilizado = objArticulo.Codigo;
            objNodo.CodArticulo = objArticulo.Codigo;
            // The comment reads name, code in brackets and unit in parentheses, e.g. Cement [C01]
            // (kg).
            objNodo.Comentario = objArticulo.Nombre + " " + "[" + objArticulo.Codigo + "]" + " " + "(" + objArticulo.UmCod + ")";
            objNodo.TipoDoc = "Traspaso Materiales Origen";
            // An origin transfer removes stock, so the quantity is negated while the price stays
            // positive: 5 units at 20 give Unidades -5, Precio 20 and Importe -100.
            objNodo.Unidades = item.Cantidad * -1;
            objNodo.Precio = item.PrecioOrigenMB;
            objNodo.Importe = item.Cantidad * -1 * item.PrecioOrigenMB;
            // The source-currency amount uses the MO price with the same negated quantity; the
            // currency and exchange rate come from the transfer's origin fields.
            objNodo.ImporteOrigen = item.Cantidad * -1 * item.PrecioOrigenMO;
            objNodo.MonedaOrigen = item.MonedaOrigenMO;
            objNodo.ImporteTCambio = item.TipoCambioOrigen;
            // The transfer id fills both ContadorInter and, as text, NumeroDoc.
            objNodo.ContadorInter = item.IdTraspaso;
            objNodo.NumeroDoc = item.IdTraspaso.ToString();
            return objNodo;
        }
    }
}
