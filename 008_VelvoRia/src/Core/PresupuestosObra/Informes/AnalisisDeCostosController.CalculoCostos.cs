/*
 * Computes real and forecast costs for one obra and budget type over a date range. The real-cost
 * methods read purchase-invoice lines, expense and income entries, article exchanges and material
 * transfers through getInstance(). They split each amount into buckets by whether the record
 * carries a unitario code, whether that unitario exists, and whether its Naturaleza matches the
 * requested eTipo. The forecast methods walk a list of descompuestos, multiply each per-unit cost
 * by the units from UnidadesMedidas, and go down through sub-descompuestos with
 * CostoPrevSubDescomp, which adds into the caller's running total by ref. Chapters whose code
 * starts with '#' feed only the GGE forecast, and the other forecasts skip them; most methods
 * rethrow failures as OrathorException with the caught exception as inner.
 */
using System;
using VelvoRia.Core.Util;
using System.Web.UI.WebControls;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.Almacenes;
using VelvoRia.Core.Costos;

namespace VelvoRia.Core.PresupuestosObra.Informes
{
    partial class AnalisisDeCostosController : BaseController
    {
        #region Metodos de Cálculo

        /// <summary>
        /// Returns three sums of real purchase-invoice cost, read by position: [0] lines with no
        /// unitario code, [1] lines whose unitario exists and has Naturaleza equal to eTipo, [2]
        /// lines whose unitario code is set but readUnitario returns null. Lines whose unitario
        /// exists with another Naturaleza go into no bucket.
        /// </summary>
        private decimal[] CostoRealCosfaol(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            decimal[] aCostoRealCosfaol = new decimal[3];
            decimal CostoRealCosfaolPACE;
            decimal CostoRealCosfaolUnipro;
            decimal CostoRealCosfaolSinCod;

            CostoRealCosfaolPACE = 0;
            CostoRealCosfaolUnipro = 0;
            CostoRealCosfaolSinCod = 0;

            try
            {
                // With neither chapter nor descompuesto given, the whole-obra total from the
                // decimal overload goes into slot 1 alone, so slots 0 and 2 stay zero. A null
                // sCapCod or sDesCod throws here and leaves as OrathorException.
                if ((sCapCod.Equals(string.Empty)) && (sDesCod.Equals(string.Empty)))
                {
                    CostoRealCosfaolUnipro = getInstance().readCostoFacturasCompra(sObrCod, sTPreCod, fecInicio, fecFin, eTipo);
                }
                else
                {
                    BusinessContainer<FacturaDeCompraLinea> oFactCompLins = new BusinessContainer<FacturaDeCompraLinea>();


                    // The empty container built above is replaced by the overload that filters by
                    // chapter and descompuesto and returns the invoice lines themselves instead of
                    // a total.
                    oFactCompLins = getInstance().readCostoFacturasCompra(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                    foreach (FacturaDeCompraLinea oFactCompLin in oFactCompLins)
                    {
                        // Línea sin precio de presupuesto
                        if (oFactCompLin.Unitario.Trim().Equals(string.Empty))
                        {
                            // An empty article code takes the line's BaseImponible as it stands;
                            // otherwise the cost is rebuilt from units, price and discount.
                            if (oFactCompLin.CodArticulo.Trim().Equals(string.Empty)) // Anticipo out
                            {
                                CostoRealCosfaolPACE += oFactCompLin.BaseImponible;
                            }
                            else // Material ou maquinaria
                            {
                                // Descuento is a percentage: 10 units at 5 with Descuento 20 gives
                                // 50 - 50*20/100 = 40.
                                CostoRealCosfaolPACE += oFactCompLin.Unidades * oFactCompLin.Precio - ((oFactCompLin.Unidades * oFactCompLin.Precio) * oFactCompLin.Descuento) / 100;
                            }

                        }
                        else
                        {
                            // One readUnitario call is made per coded line, so the work grows with
                            // the number of coded lines.
                            Unitario oUnitario = getInstance().readUnitario(sObrCod, sTPreCod, oFactCompLin.Unitario);

                            if (oUnitario != null)
                            {
                                // A unitario that exists but has a different nature drops the line
                                // entirely, instead of moving it to the unknown-code bucket.
                                if (oUnitario.Naturaleza.Equals(eTipo))
                                {
                                    if (oFactCompLin.CodArticulo.Trim().Equals(string.Empty)) // Anticipo out
                                    {
                                        CostoRealCosfaolUnipro += oFactCompLin.BaseImponible;
                                    }
                                    else // Material ou maquinaria
                                    {
                                        CostoRealCosfaolUnipro += oFactCompLin.Unidades * oFactCompLin.Precio - ((oFactCompLin.Unidades * oFactCompLin.Precio) * oFactCompLin.Descuento) / 100;
                                    }
                                }
                            }
                            else
                            {
                                if (oFactCompLin.CodArticulo.Trim().Equals(string.Empty)) // Anticipo out
                                {
                                    CostoRealCosfaolSinCod += oFactCompLin.BaseImponible;
                                }
                                else // Material ou maquinaria
                                {
                                    CostoRealCosfaolSinCod += oFactCompLin.Unidades * oFactCompLin.Precio - ((oFactCompLin.Unidades * oFactCompLin.Precio) * oFactCompLin.Descuento) / 100;
                                }
                            }
                        }

                    }

                }

            }
            catch (Exception Exc)
            {
                // Keeps the original message and attaches the caught exception as inner, so
                // callers see only OrathorException from the loop.
                throw new OrathorException(Exc.Message, Exc);
            }

            aCostoRealCosfaol[0] = CostoRealCosfaolPACE;
            aCostoRealCosfaol[1] = CostoRealCosfaolUnipro;
            aCostoRealCosfaol[2] = CostoRealCosfaolSinCod;

            return aCostoRealCosfaol;

        }

        /// <summary>
        /// Whole-obra purchase-invoice total for the type, with no per-line bucketing; it is the
        /// same call CostoRealCosfaol makes when chapter and descompuesto are both empty.
        /// </summary>
        private decimal CostoRealCosfaolObra(string sObrCod, string sTPreCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {

            try
            {

                return getInstance().readCostoFacturasCompra(sObrCod, sTPreCod, fecInicio, fecFin, eTipo);

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

        }

        /// <summary>
        /// Returns six sums from expense and income entries: slots 0–2 hold Tipo "G" amounts and
        /// slots 3–5 hold Tipo "I" amounts negated, each trio ordered no unitario, matching
        /// unitario, unknown unitario code. Entries with any other Tipo, and those whose unitario
        /// has a different Naturaleza, add nothing.
        /// </summary>
        private decimal[] CostoRealCosgiol(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            decimal[] aCostoRealCosgiol = new decimal[6];
            decimal CostoRealCosgiolPACE;
            decimal CostoRealCosgiolUnipro;
            decimal CostoRealCosgiolSinCod;
            decimal CostoRealCosgiolPACEInv;
            decimal CostoRealCosgiolUniproInv;
            decimal CostoRealCosgiolSinCodInv;



            CostoRealCosgiolPACE = 0;
            CostoRealCosgiolUnipro = 0;
            CostoRealCosgiolSinCod = 0;
            CostoRealCosgiolPACEInv = 0;
            CostoRealCosgiolUniproInv = 0;
            CostoRealCosgiolSinCodInv = 0;

            BusinessContainer<GastoIngreso> oGastoIngresos = new BusinessContainer<GastoIngreso>();
            // This read sits before the try block, so a failure here reaches the caller as thrown,
            // not wrapped in OrathorException.
            oGastoIngresos = getInstance().readCostoGastoIngreso(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);


            try
            {
                foreach (GastoIngreso oGastoIngreso in oGastoIngresos)
                {
                    if (oGastoIngreso.Unitario.Trim().Equals(string.Empty))
                    {
                        // Tipo is trimmed before the comparison, so "G " counts; the comparison is
                        // case-sensitive, so "g" is ignored.
                        if (oGastoIngreso.Tipo.Trim().Equals("G"))
                        {
                            CostoRealCosgiolPACE += oGastoIngreso.Importe;
                        }

                        if (oGastoIngreso.Tipo.Trim().Equals("I"))
                        {
                            // Income is stored with the opposite sign: an "I" entry of 100 adds
                            // -100 to the PACEInv slot.
                            CostoRealCosgiolPACEInv += (oGastoIngreso.Importe) * -1;
                        }

                    }
                    else
                    {
                        Unitario oUnitario = getInstance().readUnitario(sObrCod, sTPreCod, oGastoIngreso.Unitario);

                        if (oUnitario != null)
                        {
                            if (oUnitario.Naturaleza.Equals(eTipo))
                            {
                                if (oGastoIngreso.Tipo.Trim().Equals("G"))
                                {
                                    CostoRealCosgiolUnipro += oGastoIngreso.Importe;
                                }

                                if (oGastoIngreso.Tipo.Trim().Equals("I"))
                                {
                                    CostoRealCosgiolUniproInv += (oGastoIngreso.Importe) * -1;
                                }
                            }
                        }
                        else
                        {
                            if (oGastoIngreso.Tipo.Trim().Equals("G"))
                            {
                                CostoRealCosgiolSinCod += oGastoIngreso.Importe;
                            }

                            if (oGastoIngreso.Tipo.Trim().Equals("I"))
                            {
                                CostoRealCosgiolSinCodInv += (oGastoIngreso.Importe) * -1;
                            }

                        }
                    }

                }
            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

            aCostoRealCosgiol[0] = CostoRealCosgiolPACE;
            aCostoRealCosgiol[1] = CostoRealCosgiolUnipro;
            aCostoRealCosgiol[2] = CostoRealCosgiolSinCod;
            aCostoRealCosgiol[3] = CostoRealCosgiolPACEInv;
            aCostoRealCosgiol[4] = CostoRealCosgiolUniproInv;
            aCostoRealCosgiol[5] = CostoRealCosgiolSinCodInv;

            return aCostoRealCosgiol;
        }

        /// <summary>
        /// Whole-obra expense and income total for the type from a single call, with no bucketing
        /// done here.
        /// </summary>
        private decimal CostoRealCosgiolObra(string sObrCod, string sTPreCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {

            try
            {

                return getInstance().readCostoGastoIngreso(sObrCod, sTPreCod, fecInicio, fecFin, eTipo);

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

        }

        /// <summary>
        /// Returns six sums of moved-material cost: slots 0–2 for stock leaving this obra, negated,
        /// and slots 3–5 for stock arriving, positive, each trio ordered no unitario, matching
        /// unitario, unknown unitario code. Article exchanges and material transfers between
        /// projects feed the same accumulators, so each slot mixes both sources.
        /// </summary>
        private decimal[] CostoRealIntart1(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {
            decimal[] aCostoRealIntart1 = new decimal[6];
            decimal CostoRealIntart1PACE;
            decimal CostoRealIntart1Unipro;
            decimal CostoRealIntart1SinCod;

            decimal CostoRealIntart2PACE;
            decimal CostoRealIntart2Unipro;
            decimal CostoRealIntart2SinCod;

            CostoRealIntart1PACE = 0;
            CostoRealIntart1Unipro = 0;
            CostoRealIntart1SinCod = 0;

            CostoRealIntart2PACE = 0;
            CostoRealIntart2Unipro = 0;
            CostoRealIntart2SinCod = 0;

            try
            {

                BusinessContainer<IntercambioArticulo> oIntercambioArticulos = new BusinessContainer<IntercambioArticulo>();
                oIntercambioArticulos = getInstance().readIntercambioArticuloObraOrigen(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (IntercambioArticulo oIntercambioArticulo in oIntercambioArticulos)
                {
                    // The origin side classifies by CodUnitarioOri, while the destination loop
                    // below uses CodUnitarioDes, so the two sides of one movement can land in
                    // different buckets.
                    if (oIntercambioArticulo.CodUnitarioOri.Trim().Equals(string.Empty))
                    {
                        // 4 units at an exchange cost of 3 add -12 to the origin PACE total; a
                        // destination record with the same values would add +12.
                        CostoRealIntart1PACE += oIntercambioArticulo.PrecCostoIntercambio * oIntercambioArticulo.UniArticulo * -1;
                    }
                    else
                    {
                        Unitario oUnitario = getInstance().readUnitario(sObrCod, sTPreCod, oIntercambioArticulo.CodUnitarioOri);
                        if (oUnitario != null)
                        {
                            if (oUnitario.Naturaleza.Equals(eTipo))
                            {
                                CostoRealIntart1Unipro += oIntercambioArticulo.PrecCostoIntercambio * oIntercambioArticulo.UniArticulo * -1;
                            }
                        }
                        else
                        {
                            CostoRealIntart1SinCod += oIntercambioArticulo.PrecCostoIntercambio * oIntercambioArticulo.UniArticulo * -1;
                        }
                    }

                }

                BusinessContainer<IntercambioArticulo> oIntercambioArticulosDestino = new BusinessContainer<IntercambioArticulo>();
                oIntercambioArticulosDestino = getInstance().readIntercambioArticuloObraDestino(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (IntercambioArticulo oIntercambioArticulo in oIntercambioArticulosDestino)
                {
                    if (oIntercambioArticulo.CodUnitarioDes.Trim().Equals(string.Empty))
                    {
                        CostoRealIntart2PACE += oIntercambioArticulo.PrecCostoIntercambio * oIntercambioArticulo.UniArticulo;
                    }
                    else
                    {
                        Unitario oUnitario = getInstance().readUnitario(sObrCod, sTPreCod, oIntercambioArticulo.CodUnitarioDes);
                        if (oUnitario != null)
                        {
                            if (oUnitario.Naturaleza.Equals(eTipo))
                            {
                                CostoRealIntart2Unipro += oIntercambioArticulo.PrecCostoIntercambio * oIntercambioArticulo.UniArticulo;
                            }
                        }
                        else
                        {
                            CostoRealIntart2SinCod += oIntercambioArticulo.PrecCostoIntercambio * oIntercambioArticulo.UniArticulo;
                        }
                    }

                }

                #region Traspaso Materiales entre Proyectos

                // Transfers reuse the origin and destination accumulators, valued at
                // PrecioOrigenMB × Cantidad going out and PrecioDestinoMB × Cantidad coming in;
                // the two prices are separate fields, so the out and in amounts of a transfer need
                // not cancel.
                BusinessContainer<TraspasoDeMaterial> traspasosOrigen = new BusinessContainer<TraspasoDeMaterial>();
                traspasosOrigen = getInstance().readTraspasosMaterialesProyectoOrigen(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (TraspasoDeMaterial traspaso in traspasosOrigen)
                {
                    if (traspaso.ProyectoUnitarioOrigen.Trim().Equals(string.Empty))
                    {
                        CostoRealIntart1PACE += traspaso.PrecioOrigenMB * traspaso.Cantidad * -1;
                    }
                    else
                    {
                        Unitario oUnitario = getInstance().readUnitario(sObrCod, sTPreCod, traspaso.ProyectoUnitarioOrigen);
                        if (oUnitario != null)
                        {
                            if (oUnitario.Naturaleza.Equals(eTipo))
                            {
                                CostoRealIntart1Unipro += traspaso.PrecioOrigenMB * traspaso.Cantidad * -1;
                            }
                        }
                        else
                        {
                            CostoRealIntart1SinCod += traspaso.PrecioOrigenMB * traspaso.Cantidad * -1;
                        }
                    }

                }

                BusinessContainer<TraspasoDeMaterial> traspasosDestino = new BusinessContainer<TraspasoDeMaterial>();
                traspasosDestino = getInstance().readTraspasosMaterialesProyectoDestino(sObrCod, sTPreCod, sCapCod, sDesCod, fecInicio, fecFin, eTipo);

                foreach (TraspasoDeMaterial traspaso in traspasosDestino)
                {
                    if (traspaso.ProyectoUnitarioDestino.Trim().Equals(string.Empty))
                    {
                        CostoRealIntart2PACE += traspaso.PrecioDestinoMB * traspaso.Cantidad;
                    }
                    else
                    {
                        Unitario oUnitario = getInstance().readUnitario(sObrCod, sTPreCod, traspaso.ProyectoUnitarioDestino);
                        if (oUnitario != null)
                        {
                            if (oUnitario.Naturaleza.Equals(eTipo))
                            {
                                CostoRealIntart2Unipro += traspaso.PrecioDestinoMB * traspaso.Cantidad;
                            }
                        }
                        else
                        {
                            CostoRealIntart2SinCod += traspaso.PrecioDestinoMB * traspaso.Cantidad;
                        }
                    }

                }

                #endregion


            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

            // Fixed slot order: three origin values first, then three destination values.
            aCostoRealIntart1[0] = CostoRealIntart1PACE;
            aCostoRealIntart1[1] = CostoRealIntart1Unipro;
            aCostoRealIntart1[2] = CostoRealIntart1SinCod;

            aCostoRealIntart1[3] = CostoRealIntart2PACE;
            aCostoRealIntart1[4] = CostoRealIntart2Unipro;
            aCostoRealIntart1[5] = CostoRealIntart2SinCod;

            return aCostoRealIntart1;
        }

        private decimal CostoRealIntart1Obra(string sObrCod, string sTPreCod, DateTime fecInicio, DateTime fecFin, string eTipo)
        {

            try
            {

                // Whole-obra exchange total from one call; no origin and destination split or
                // bucketing happens in this method.
                return getInstance().readCostoIntercambiosObra(sObrCod, sTPreCod, fecInicio, fecFin, eTipo);

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

        }

        /// <summary>
        /// Pending costs are read at the measurement date that nextMedProdu returns for fecFin, not
        /// at fecFin itself. No test against the 1/1/1 no-date value is made here, so whatever date
        /// comes back is passed on.
        /// </summary>
        private decimal CostoRealPendientes(string sObrCod, string sTPreCod, DateTime fecFin)
        {
            DateTime nextMedProdu = getInstance().nextMedProdu(sObrCod, sTPreCod, fecFin);
            return getInstance().readCostoPendientesObra(sObrCod, nextMedProdu);
        }

        /// <summary>
        /// Returns the change in stock value between two production-measurement dates: the value at
        /// the measurement before the next one, minus the value at the next one. Example: 300 at
        /// the previous date and 500 at the next gives 300 - 500 = -200.
        /// </summary>
        private decimal CostoRealExistencias(string sObrCod, string sTPreCod, DateTime fecFin)
        {
            DateTime nextMedProdu;
            DateTime previousMedProdu;
            decimal exitentesInicio;
            decimal exitentesFinal;

            nextMedProdu = new DateTime();
            previousMedProdu = new DateTime();

            exitentesInicio = 0;
            exitentesFinal = 0;

            nextMedProdu = getInstance().nextMedProdu(sObrCod, sTPreCod, fecFin);

            // DateTime(1,1,1) is DateTime's default value and stands for "no measurement found";
            // in that case both reads are skipped and the result is 0.
            if (!nextMedProdu.Equals(new DateTime(1, 1, 1)))
            {
                exitentesInicio = getInstance().readCostoExistenciasObra(sObrCod, nextMedProdu);

                // If no earlier date is found, exitentesFinal stays 0 and the result is the
                // negated value at the next date, for example -500.
                previousMedProdu = getInstance().previousMedProdu(sObrCod, sTPreCod, nextMedProdu.AddDays(-1));

                if (!previousMedProdu.Equals(new DateTime(1, 1, 1)))
                {
                    exitentesFinal = getInstance().readCostoExistenciasObra(sObrCod, previousMedProdu);
                }
            }

            return exitentesFinal - exitentesInicio;
        }

        /// <summary>
        /// Forecast labour (MAO) cost for measured work. Each descompuesto that is not a partida,
        /// lies outside '#' chapters and has neither labour nor total subcontracting adds its
        /// per-unit MAO cost times its measured units, plus the same for its nested
        /// sub-descompuestos.
        /// </summary>
        private decimal CostoPrevistoMAO(string sTPreCod, DateTime fecInicio, DateTime fecFin, BusinessContainer<Descompuesto> descompuestos)
        {
            decimal CostoPrevMAO = 0;

            BusinessContainer<Unitario> oUnitarios = new BusinessContainer<Unitario>();

            try
            {
                foreach (Descompuesto oDescomp in descompuestos)
                {
                    // Substring(0,1) throws on an empty Capitulo; the exception leaves this method
                    // as OrathorException.
                    if ((oDescomp.EsPartida != 1) && (!oDescomp.Capitulo.Substring(0, 1).Equals("#")) && (oDescomp.SubcontrataManoObra == 0) && (oDescomp.SubcontrataTotal == 0))
                    {
                        // Units are rounded to DECCAN before the multiplication and each product
                        // is rounded to DECCOS, so the total is a sum of rounded terms.
                        // AwayFromZero turns 2.345 into 2.35 at two places, where banker's
                        // rounding would give 2.34.
                        decimal UnidadesMed = Math.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        // A new data container is built for each descompuesto over the shared
                        // dataBaseAccess.
                        VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer data = new VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer(dataBaseAccess);
                        CostoPrevMAO += Math.Round(data.getCostoTotalDescompuesto(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo, oDescomp.Codigo, "MAO", DECCOS) * UnidadesMed, DECCOS, MidpointRounding.AwayFromZero);
                        // Runs after the item's own cost is added; CostoPrevSubDescomp adds the
                        // nested costs straight into CostoPrevMAO through ref.
                        CostoPrevSubDescomp(ref CostoPrevMAO, oDescomp, UnidadesMed, "MAO");


                    }

                }

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

            return CostoPrevMAO;
        }

        /// <summary>
        /// Adds into costoAcum the eTipo cost of every descompuesto nested under objDescomp, depth
        /// first. Units multiply down the tree: a child with UnidadesSubdescompuesto 2.5 under a
        /// parent measured at 4 gets 10 units, and its own children scale from 10. Recursion stops
        /// only where readDescompuestosDeDescompuesto returns no children, so the tree must hold no
        /// cycles. Nothing is caught here; the callers' try blocks wrap whatever escapes.
        /// </summary>
        private void CostoPrevSubDescomp(ref decimal costoAcum, Descompuesto objDescomp, decimal unidadesMed, string eTipo)
        {

            BusinessContainer<Descompuesto> oDescompSubs = getInstance().readDescompuestosDeDescompuesto(objDescomp);

            foreach (Descompuesto oDescompSub in oDescompSubs)
            {
                // Child units are rounded before use, so each deeper level builds on an already
                // rounded figure.
                decimal UnidadesSubMed = decimal.Round(oDescompSub.UnidadesSubdescompuesto * unidadesMed, DECCAN, MidpointRounding.AwayFromZero);

                if ((oDescompSub.EsPartida != 1) && (!oDescompSub.Capitulo.Substring(0, 1).Equals("#")))
                {


                    // Each of MAO, MAQ and MAT is excluded when its own subcontract flag or the
                    // total subcontract flag is set on the child.
                    if (((eTipo.Equals("MAO")) && (oDescompSub.SubcontrataManoObra == 0) && (oDescompSub.SubcontrataTotal == 0)) ||
                        ((eTipo.Equals("MAQ")) && (oDescompSub.SubcontrataMaquinaria == 0) && (oDescompSub.SubcontrataTotal == 0)) ||
                        ((eTipo.Equals("MAT")) && (oDescompSub.SubcontrataMaterial == 0) && (oDescompSub.SubcontrataTotal == 0)))
                    {


                        VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer data = new VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer(dataBaseAccess);
                        costoAcum += decimal.Round(data.getCostoTotalDescompuesto(oDescompSub.Obra, oDescompSub.Presupuesto, oDescompSub.Capitulo, oDescompSub.Codigo, eTipo, DECCOS) * UnidadesSubMed, DECCOS, MidpointRounding.AwayFromZero);
                        // Recursion happens only under children that passed the filter, so an
                        // excluded child also hides all of its descendants.
                        CostoPrevSubDescomp(ref costoAcum, oDescompSub, UnidadesSubMed, eTipo);

                    }

                }
                else
                {
                    // Reached when the child is a partida or sits in a '#' chapter. Only for MAT
                    // does a partida outside '#' chapters, with Partida 0 and no total
                    // subcontract, add its cost price, and it is not recursed into.
                    if ((eTipo.Equals("MAT")) && (oDescompSub.EsPartida == 1) && (!oDescompSub.Capitulo.Substring(0, 1).Equals("#")) && (oDescompSub.Partida == 0) && (oDescompSub.SubcontrataTotal == 0))
                    {
                        // The price is rounded to DECPRE first, then price × units is rounded to
                        // DECCOS.
                        costoAcum += decimal.Round((decimal.Round(oDescompSub.PrecioCostoPartida, DECPRE, MidpointRounding.AwayFromZero)) * UnidadesSubMed, DECCOS, MidpointRounding.AwayFromZero);

                    }
                }

            }

        }

        /// <summary>
        /// Machinery counterpart of CostoPrevistoMAO, filtered on the machinery subcontract flag
        /// instead of the labour one, with the same rounding and recursion.
        /// </summary>
        private decimal CostoPrevistoMAQ(string sTPreCod, DateTime fecInicio, DateTime fecFin, BusinessContainer<Descompuesto> descompuestos)
        {
            decimal CostoPrevMAQ = 0;
            BusinessContainer<Unitario> oUnitarios = new BusinessContainer<Unitario>();

            try
            {
                foreach (Descompuesto oDescomp in descompuestos)
                {
                    if ((oDescomp.EsPartida != 1) && (!oDescomp.Capitulo.Substring(0, 1).Equals("#")) && (oDescomp.SubcontrataMaquinaria == 0) && (oDescomp.SubcontrataTotal == 0))
                    {
                        decimal UnidadesMed = decimal.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer data = new VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer(dataBaseAccess);
                        CostoPrevMAQ += decimal.Round((data.getCostoTotalDescompuesto(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo, oDescomp.Codigo, "MAQ", DECCOS)) * UnidadesMed, DECCOS, MidpointRounding.AwayFromZero);
                        CostoPrevSubDescomp(ref CostoPrevMAQ, oDescomp, UnidadesMed, "MAQ");


                    }

                }

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

            return CostoPrevMAQ;
        }

        /// <summary>
        /// Material forecast: non-partida items follow the MAO and MAQ pattern with the material
        /// flag, and partida items are priced directly by PrecioCostoPartida.
        /// </summary>
        private decimal CostoPrevistoMAT(string sTPreCod, DateTime fecInicio, DateTime fecFin, BusinessContainer<Descompuesto> descompuestos)
        {
            decimal CostoPrevMAT = 0;
            BusinessContainer<Unitario> oUnitarios = new BusinessContainer<Unitario>();

            decimal UnidadesMedPartidaSub;
            Capitulo objCap;

            try
            {
                foreach (Descompuesto oDescomp in descompuestos)
                {
                    if ((oDescomp.EsPartida != 1) && (!oDescomp.Capitulo.Substring(0, 1).Equals("#")) && (oDescomp.SubcontrataMaterial == 0) && (oDescomp.SubcontrataTotal == 0))
                    {
                        decimal UnidadesMed = decimal.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer data = new VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer(dataBaseAccess);
                        CostoPrevMAT += decimal.Round((data.getCostoTotalDescompuesto(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo, oDescomp.Codigo, "MAT", DECCOS) * UnidadesMed), DECCOS, MidpointRounding.AwayFromZero);
                        CostoPrevSubDescomp(ref CostoPrevMAT, oDescomp, UnidadesMed, "MAT");


                    }

                    // A partida item counts only if its chapter is found and that chapter also has
                    // Partida 0 and no total subcontract; a missing chapter adds nothing. Unlike
                    // the nested case, the price is not rounded to DECPRE first.
                    if ((oDescomp.EsPartida == 1) && (!oDescomp.Capitulo.Substring(0, 1).Equals("#")) && (oDescomp.Partida == 0) && (oDescomp.SubcontrataTotal == 0))
                    {
                        UnidadesMedPartidaSub = decimal.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        objCap = getInstance().readCapitulo(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo);

                        if (objCap != null)
                        {
                            if ((objCap.Partida == 0) && (objCap.SubcontrataTotal == 0))
                            {
                                CostoPrevMAT += decimal.Round((oDescomp.PrecioCostoPartida) * UnidadesMedPartidaSub, DECCOS, MidpointRounding.AwayFromZero);

                            }
                        }

                    }

                }

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

            return CostoPrevMAT;
        }

        /// <summary>
        /// Subcontracted forecast. Non-partida items outside '#' chapters with total subcontracting
        /// set add the subcontract cost of each flagged part; partida items outside '#' chapters
        /// add price × units only when their chapter is not found.
        /// </summary>
        private decimal CostoPrevistoSUB(string sTPreCod, DateTime fecInicio, DateTime fecFin, BusinessContainer<Descompuesto> descompuestos)
        {
            decimal CostoPrevSUB = 0;
            BusinessContainer<Unitario> oUnitarios = new BusinessContainer<Unitario>();

            decimal UnidadesMedPartidaSub;
            Capitulo objCap;

            try
            {
                foreach (Descompuesto oDescomp in descompuestos)
                {
                    if ((oDescomp.EsPartida != 1) && (!oDescomp.Capitulo.Substring(0, 1).Equals("#")) && (oDescomp.SubcontrataTotal != 0))
                    {
                        decimal UnidadesMed = decimal.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer data = new VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer(dataBaseAccess);
                        // Three independent checks, so an item flagged for two parts adds two
                        // terms, each rounded on its own.
                        if (oDescomp.SubcontrataManoObra != 0)
                        {
                            CostoPrevSUB += decimal.Round((data.getCostoTotalDescompuestoSUB(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo, oDescomp.Codigo, "MAO", DECCOS)) * UnidadesMed, DECCOS, MidpointRounding.AwayFromZero);
                        }

                        if (oDescomp.SubcontrataMaquinaria != 0)
                        {
                            CostoPrevSUB += decimal.Round((data.getCostoTotalDescompuestoSUB(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo, oDescomp.Codigo, "MAQ", DECCOS)) * UnidadesMed, DECCOS, MidpointRounding.AwayFromZero);
                        }

                        if (oDescomp.SubcontrataMaterial != 0)
                        {

                            CostoPrevSUB += decimal.Round((data.getCostoTotalDescompuestoSUB(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo, oDescomp.Codigo, "MAT", DECCOS)) * UnidadesMed, DECCOS, MidpointRounding.AwayFromZero);
                        }
                        CostoPrevSubDescomp(ref CostoPrevSUB, oDescomp, UnidadesMed, "SUB");

                    }

                    if ((oDescomp.EsPartida == 1) && (!oDescomp.Capitulo.Substring(0, 1).Equals("#")))
                    {
                        UnidadesMedPartidaSub = decimal.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        objCap = getInstance().readCapitulo(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Capitulo);
                        // This is the reverse of CostoPrevistoMAT, where the chapter must be found
                        // for the partida to count.
                        if (objCap == null)
                        {
                            CostoPrevSUB += decimal.Round((oDescomp.PrecioCostoPartida) * UnidadesMedPartidaSub, DECCOS, MidpointRounding.AwayFromZero);
                        }

                    }

                }

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

            return CostoPrevSUB;
        }

        /// <summary>
        /// General-expense forecast over '#' chapters only. Non-partida items add the cost of all
        /// their unitarios, with no type filter, times measured units, plus one level of
        /// sub-descompuestos; partida items add cost price × units.
        /// </summary>
        private decimal CostoPrevistoGGE(string sTPreCod, DateTime fecInicio, DateTime fecFin, BusinessContainer<Descompuesto> descompuestos)
        {
            decimal CostoPrevGGE = 0;
            BusinessContainer<Unitario> oUnitarios = new BusinessContainer<Unitario>();

            decimal UnidadesMedPartidaSub, UnidadesMed, UnidadesSubMed;

            try
            {
                foreach (Descompuesto oDescomp in descompuestos)
                {
                    if ((oDescomp.EsPartida != 1) && (oDescomp.Capitulo.Substring(0, 1).Equals("#")))
                    {

                        UnidadesMed = decimal.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer data = new VelvoRia.Persistence.PresupuestosObra.Presupuestos.ParUnitDataBaseContainer(dataBaseAccess);
                        CostoPrevGGE += decimal.Round((data.getCostoTotalUnitariosDeDescompuesto(oDescomp.Obra, oDescomp.Presupuesto, oDescomp.Codigo, DECCOS)) * UnidadesMed, DECCOS, MidpointRounding.AwayFromZero);

                        // Only direct children are visited here, not the deeper levels
                        // CostoPrevSubDescomp would reach, and child units scale from the parent's
                        // rounded units.
                        BusinessContainer<Descompuesto> descompSub = getInstance().readDescompuestosDeDescompuesto(oDescomp);

                        foreach (Descompuesto oDescompSub in descompSub)
                        {
                            // Children are kept only outside '#' chapters and without labour or
                            // total subcontracting; the machinery and material flags are not
                            // checked.
                            if ((oDescompSub.EsPartida != 1) && (!oDescompSub.Capitulo.Substring(0, 1).Equals("#")) && ((oDescompSub.SubcontrataManoObra == 0) && (oDescompSub.SubcontrataTotal == 0)))
                            {
                                UnidadesSubMed = decimal.Round((oDescompSub.UnidadesSubdescompuesto * UnidadesMed), DECCAN, MidpointRounding.AwayFromZero);

                                CostoPrevGGE += decimal.Round((data.getCostoTotalUnitariosDeDescompuesto(oDescompSub.Obra, oDescompSub.Presupuesto, oDescompSub.Codigo, DECCOS)) * UnidadesSubMed, DECCOS, MidpointRounding.AwayFromZero);

                            }
                        }

                    }

                    if ((oDescomp.EsPartida == 1) && (oDescomp.Capitulo.Substring(0, 1).Equals("#")))
                    {
                        UnidadesMedPartidaSub = decimal.Round(UnidadesMedidas(oDescomp, fecInicio, fecFin, sTPreCod), DECCAN, MidpointRounding.AwayFromZero);

                        // No chapter lookup is made here, unlike the partida branches of the MAT
                        // and SUB forecasts.
                        CostoPrevGGE += decimal.Round((oDescomp.PrecioCostoPartida) * UnidadesMedPartidaSub, DECCOS, MidpointRounding.AwayFromZero);

                    }

                }

            }
            catch (Exception Exc)
            {
                throw new OrathorException(Exc.Message, Exc);
            }

            return CostoPrevGGE;
        }

        #endregion

    }
}
