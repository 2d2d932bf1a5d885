using System;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.Util;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Informes;
using VelvoRia.Core.Almacenes;
using VelvoRia.Persistence.Almacenes;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Persistence.ImputacionCostos;
using System.Data.OleDb;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    partial class AnalisisDeCostosController : BaseController
    {
        #region private

        /// <summary>
        /// Función que carga una coleccion de NodoAnalisisDetallado a partir de las facturas de compra cuyas líneas
        /// no estan relacionadas con ningún parte operario ni de maquinaria. Para sacar los datos del NodoAnalisisDetallado
        /// se lee el artículo de almacén para sacar la unidad de medida y el nombre.
        /// </summary>
        /// <param name="sObrCod">Obra en la que se estan haciendo los partes.</param>
        /// <param name="sTPreCod">Presupuesto al que pertenece la obra anterior.</param>
        /// <param name="sCapCod">Capitulo del presupuesto anterior.</param>
        /// <param name="sDesCod">Descompuesto del capitulo anterior.</param>
        /// <param name="fecInicio">Fecha a partir de la cual se lee los datos.</param>
        /// <param name="fecFin">Fecha hasta la que se lee los datos.</param>
        /// <param name="eTipo">Tipo de descompuesto del nodo.</param>
        /// <returns>La función devuelve un BusinessContainer de NodoAnalisisDetallado con los datos de las facturas.</returns>
        private BusinessContainer<NodoAnalisisDetallado> ArticulosSueltosCosfaolBC(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            BusinessContainer<NodoAnalisisDetallado> colNodoAnalisisDetallado = new BusinessContainer<NodoAnalisisDetallado>();
            BusinessContainer<FacturaDeCompraLinea> lineasFactura = new BusinessContainer<FacturaDeCompraLinea>();

            lineasFactura = getInstance().readCostoFacturasCompra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);
            FacturaDeCompraLinea linFac;
            NodoAnalisisDetallado nodoAnalDet = null;
            NodoAnalisisDetallado nodoAnalDetCont = null;
            NodoAnalisisDetallado nodoAnalDetArticulo;
            bool anyadirUnidad = false;
            AlmArticulo objArticulo;

            try
            {
                foreach (FacturaDeCompraLinea iteradnFaCompLi in lineasFactura)
                {
                    linFac = iteradnFaCompLi;

                    // Only lines with a blank Unitario are totalled here; every other line is
                    // skipped entirely.
                    if (linFac.Unitario.Trim().Equals(string.Empty))
                    {
                        if (!linFac.IdArticulo.Equals(0L))
                        {
                            anyadirUnidad = false;
                            foreach (NodoAnalisisDetallado contNodoAna in colNodoAnalisisDetallado)
                            {
                                nodoAnalDetCont = contNodoAna;
                                // Every node in the collection is built with these same Obra,
                                // Capitulo and Descompuesto, so this check always holds and items
                                // are in effect matched on IdArticulo alone.
                                if (nodoAnalDetCont.Obra.Equals(sObrCod) && nodoAnalDetCont.Capitulo.Equals(sCapCod) && nodoAnalDetCont.Descompuesto.Equals(sDesCod))
                                {
                                    // Lines for the same item add up into one node, so the
                                    // collection never holds two "Factura" nodes for one
                                    // IdArticulo.
                                    if (nodoAnalDetCont.IdArticulo.Equals(linFac.IdArticulo) && nodoAnalDetCont.Unitario.Equals("Factura"))
                                    {
                                        nodoAnalDetCont.UnidadesReal += linFac.Unidades;
                                        // Descuento is a percentage taken off the gross amount.
                                        // Example: 10 units at 5.00 with Descuento 20 give 50.00 -
                                        // 10.00 = 40.00. A zero discount skips the subtraction but
                                        // gives the same result.
                                        nodoAnalDetCont.ImporteReal += linFac.Descuento == 0 ? linFac.Unidades * linFac.Precio : (linFac.Unidades * linFac.Precio - linFac.Unidades * linFac.Precio * linFac.Descuento / 100);
                                        anyadirUnidad = true;
                                        break;
                                    }
                                }
                            }

                            if (!anyadirUnidad)
                            {
                                nodoAnalDetArticulo = new NodoAnalisisDetallado();
                                nodoAnalDetArticulo.Obra = sObrCod;
                                nodoAnalDetArticulo.Capitulo = sCapCod;
                                nodoAnalDetArticulo.Descompuesto = sDesCod;
                                nodoAnalDetArticulo.Unitario = "Factura";
                                nodoAnalDetArticulo.IdArticulo = linFac.IdArticulo;
                                // If the item is not found the node is still added, but
                                // DescArticulo stays unset.
                                objArticulo = getInstance().readAlmArticulo(linFac.IdArticulo);
                                if (objArticulo != null)
                                    nodoAnalDetArticulo.DescArticulo = objArticulo.Nombre + " " + "[" + objArticulo.Codigo + "]" + " " + "(" + objArticulo.UmCod + ")";
                                nodoAnalDetArticulo.UnidadesReal = linFac.Unidades;
                                // Same discounted amount as the accumulation branch, so the first
                                // line of an item counts the same as later ones.
                                nodoAnalDetArticulo.ImporteReal = linFac.Descuento == 0 ? linFac.Unidades * linFac.Precio : (linFac.Unidades * linFac.Precio - linFac.Unidades * linFac.Precio * linFac.Descuento / 100);
                                colNodoAnalisisDetallado.Add(nodoAnalDetArticulo);
                            }
                        }

                        // Lines without an item are not broken down: they all go into one
                        // "F.Global" node that counts lines and adds up their BaseImponible rather
                        // than units by price.
                        if (linFac.IdArticulo.Equals(0L))
                        {
                            if (nodoAnalDet == null)
                            {
                                nodoAnalDet = new NodoAnalisisDetallado();
                                nodoAnalDet.Obra = sObrCod;
                                nodoAnalDet.Capitulo = sCapCod;
                                nodoAnalDet.Descompuesto = sDesCod;
                                nodoAnalDet.Unitario = "F.Global";
                                nodoAnalDet.Articulo = "Sin articulo";
                                nodoAnalDet.DescArticulo = "Factura sin artículos";
                                // UnidadesReal here is the number of lines without an item, not a
                                // physical quantity.
                                nodoAnalDet.UnidadesReal = 1;
                                nodoAnalDet.ImporteReal = linFac.BaseImponible;
                            }
                            else
                            {
                                nodoAnalDet.UnidadesReal++;
                                nodoAnalDet.ImporteReal += linFac.BaseImponible;
                            }
                        }
                    }
                }
                // The global node is added last and only if at least one line without an item was
                // seen, so it always follows the per-item nodes.
                if (nodoAnalDet != null)
                {
                    colNodoAnalisisDetallado.Add(nodoAnalDet);
                }
                return colNodoAnalisisDetallado;
            }
            catch (Exception e)
            {
                // Any failure, including a null Unitario, is rethrown as OrathorException keeping
                // the original as inner exception.
                throw new OrathorException(e.Message, e);
            }
        }

        private bool TieneCosto(NodoAnalisisCostos objNodo)
        {
            // A node has cost if any of the six amounts is non-zero: real cost, expected cost or
            // sale value, each for the period or from the start.
            if (!(objNodo.CostoRealPer == 0 &&  objNodo.CostoRealOri == 0 && objNodo.CostoPrevistoPer == 0 && objNodo.CostoPrevistoOri == 0 && objNodo.ValorVentaOri == 0 && objNodo.ValorVentaPer == 0))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determina las dos fechas de cálculo para que el usuario pueda observar las diferencias entre precios.
        /// </summary>
        /// <param name="fecInicio">Fecha a partir de la cual hay que calcular.</param>
        /// <param name="fecFin">Fecha hasta la que hay que calcular.</param>
        /// <param name="objNodo">Nodo a partir del cual se calcula.</param>
        private void getFechasAnalisisCosto(DateTime fecInicio, DateTime fecFin, NodoAnalisisCostos objNodo)
        {
            // Both dates start as the zero date, which the lookups below also use to mean no
            // measurement was found.
            DateTime fecDesde0, fecHasta1;
            fecDesde0 = new DateTime();
            fecHasta1 = new DateTime();

            //Si no nos han solicitado fecha de inicio.
            if (fecInicio.Equals(new DateTime(1, 1, 1)))
            {
                fecHasta1 = getInstance().nextMedProdu(objNodo.Obra, objNodo.Presupuesto, fecFin);
                //Si no hay siguiente medición:
                if (fecHasta1.Equals(new DateTime(1, 1, 1)))
                {
                    objNodo.FechaDesde = fecInicio;
                    objNodo.FechaHasta = DateTime.Today;
                    objNodo.CalcularCP = false;
                }
                else
                {
                    objNodo.FechaDesde = fecInicio;
                    objNodo.FechaHasta = fecHasta1;
                }
            }
            //Si nos han solicitado fecha de inicio
            else
            {
                // With a start date, the range is widened back to the production measurement
                // before fecInicio and forward to the one after fecFin.
                fecDesde0 = getInstance().previousMedProdu(objNodo.Obra, objNodo.Presupuesto, fecInicio);
                //Si la fecha de inicio es la primera medicion
                if (fecDesde0.Equals(new DateTime(1, 1, 1)))
                {
                    objNodo.FechaDesde = fecDesde0;
                    objNodo.FechaHasta = DateTime.Today;
                    objNodo.CalcularCP = false;
                }
                else
                {
                    fecHasta1 = getInstance().nextMedProdu(objNodo.Obra, objNodo.Presupuesto, fecFin);

                    // With no measurement after fecFin, the range runs from fecDesde0 to today
                    // and CalcularCP is cleared, as in the branch without a start date.
                    if (fecHasta1.Equals(new DateTime(1, 1, 1)))
                    {
                        objNodo.FechaDesde = fecDesde0;
                        objNodo.FechaHasta = DateTime.Today;
                        objNodo.CalcularCP = false;
                    }
                    // When the previous and next measurements fall on the same date, the start
                    // goes back to the zero date so the two comparison dates never coincide and
                    // the range is never empty.
                    else if (fecDesde0.Equals(fecHasta1))
                    {
                        objNodo.FechaDesde = new DateTime(1, 1, 1);
                        objNodo.FechaHasta = fecHasta1;
                    }
                    else
                    {
                        objNodo.FechaDesde = fecDesde0;
                        objNodo.FechaHasta = fecHasta1;
                    }
                }
            }
        }
        #endregion

        #region public
        /// <summary>
        /// Returns the cost budget code of the given project; any error is rethrown as
        /// OrathorException.
        /// </summary>
        public string getPresupuesto(string obrCod)
        {
            try
            {
                ObraPresDataBase obraPresDB = new ObraPresDataBase(dataBaseAccess);
                return obraPresDB.getPresupuestoCosto(obrCod);
            }
            catch (Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion
    }
}
