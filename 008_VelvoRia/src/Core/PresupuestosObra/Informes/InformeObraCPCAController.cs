/*
 * Builds the rows of a construction work report that sets budget, production, certification,
 * collections and costs side by side for one or more works. readInformeProduccion and both sheet
 * methods get their figures from InformeProdObra, which walks a budget's decomposed units, totals
 * the budgeted, certified and produced amounts, and splits production into firm or in-process and
 * main or complementary buckets. DefinirFechas turns the requested dates into a period bounded by
 * production measurements. The sheets compare period, year-to-date and from-origin windows,
 * scaling internal amounts by the ratio of measured certification totals to internal certified
 * amounts. The rounding decimals DECCAN, DECPRE and DECCOS are instance state that each
 * InformeProdObra call overwrites from the budget it reads.
 */
namespace VelvoRia.Core.PresupuestosObra.Informes
{
    using VelvoRia.Core.Instances;
    using VelvoRia.Core.PresupuestosObra.Mediciones;
    using VelvoRia.Core.PresupuestosObra.Obras;
    using VelvoRia.Core.PresupuestosObra.Presupuestos;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence.Access;
    using System;
    using System.Collections;
    using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
    using VelvoRia.Core.Estructuras;
    using VelvoRia.Persistence.ImputacionCostos;

    //Clase controladora de informe Obra CPCA
    internal class InformeObraCPCAController : BaseController
    {
        /// <summary>
        /// Number of decimals used to round quantities in InformeProdObra. It starts at 2 and is
        /// reset from the budget's ObrCanDec whenever both budgets are found, so between calls it
        /// keeps the value of the last work processed.
        /// </summary>
        private int DECCAN = 2;
        /// <summary>
        /// Number of decimals used to round unit sale prices in InformeProdObra. It is reset from
        /// ObrPCosDe in the same way as DECCAN.
        /// </summary>
        private int DECPRE = 2;
        /// <summary>
        /// Number of decimals used to round amounts (quantity times price) in InformeProdObra. It
        /// is reset from ObrCosDec in the same way as DECCAN.
        /// </summary>
        private int DECCOS = 2;
        /// <summary>
        /// The four cost type codes MAO, MAQ, MAT and SUB. readInformeHoja2 tests analysis detail
        /// rows against these same literal values.
        /// </summary>
        private string[] tiposCostos = { "MAO", "MAQ", "MAT", "SUB", };

        public InformeObraCPCAController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }

        //Recupera toda la informacion de la produccion y certificacion
        public BusinessContainer<NodoInformeCPCAObra> readInformeProduccion(BusinessContainer<ObraOrathor> obras, DateTime fecha)
        {
            // For each work in obras, builds the production node from origin and then turns it
            // into the "Hoja Final" view. The internal certified total is brought up to the
            // measured certification total, production and unit amounts are scaled by the same
            // ratio, and a closing "Hoja Final" unit carries the differences. The nodes are
            // returned in the same order as obras.
            BusinessContainer<NodoInformeCPCAObra> allNodo = new BusinessContainer<NodoInformeCPCAObra>();
            decimal hojaFinal = new decimal(0);
            decimal certifHF = new decimal(0);
            decimal differenceCertifHF = new decimal(0);
            decimal prodHF = new decimal(0);
            decimal relacionCertifHF = new decimal(0);

            try
            {
                foreach (ObraOrathor ob in obras)
                {
                    NodoAnalisisCostos nObra = new NodoAnalisisCostos();
                    nObra.Obra = ob.Codigo;

                    Presupuesto p = getInstance().readObraPresCertificacion(ob.Codigo);
                    NodoInformeCPCAUnidadObra nUndo = new NodoInformeCPCAUnidadObra();
                    nUndo.DescCapitulo = "Hoja Final";

                    // hojaFinal is the FinIvaBI of the certification budget, or 0 when the work
                    // has none. Later it replaces the node's budget total.
                    hojaFinal = (p != null) ? p.FinIvaBI : 0;

                    p = getInstance().readObraPres(ob.Codigo);
                    nObra.Presupuesto = p.TPreCod;

                    // An origin from-date makes DefinirFechas set FechaDesde to the origin and
                    // FechaHasta to the next production measurement after fecha, or to today when
                    // there is none. The production snapshot and the certification total below
                    // both use this window, so they cover the same span.
                    DateTime fechaFrom = new DateTime(1, 1, 1);
                    DefinirFechas(nObra, fechaFrom, fecha);

                    NodoInformeCPCAObra nPC = InformeProdObra(nObra.FechaHasta, ob);
                    Presupuesto pvta = getInstance().readObraPresCertificacion(ob.Codigo);
                    // certifHF is the measured certification total from origin to the window end.
                    // It is 0 when the work has no certification budget.
                    certifHF = (pvta != null) ? getInstance().getTotalMedicionesCertificacion(ob.Codigo, pvta.TPreCod, nObra.FechaDesde, nObra.FechaHasta) : 0;

                    // This is how far the measured certification is above or below the internal
                    // certified amount. For example, 1050 measured against 1000 internal gives 50.
                    differenceCertifHF = certifHF - nPC.ImpTotalCerti;

                    // relacionCertifHF is reset to 0 for each work and is only reassigned when
                    // the measured certification is non-zero.
                    relacionCertifHF = new decimal(0);
                    if (nPC.ImpTotalCerti != 0)
                        relacionCertifHF = Math.Round((certifHF / nPC.ImpTotalCerti), 6);

                    // prodHF is the change that scaling brings to total production. For example,
                    // 2000 × 1.05 = 2100, so prodHF is 100 and total production becomes 2100.
                    prodHF = Math.Round((nPC.ImpTotalProduc * relacionCertifHF), 2) - nPC.ImpTotalProduc;
                    nPC.ImpTotalProduc += prodHF;

                    //Metodo que calcula los importes de las unidades de obra de Hoja Final Unidades
                    foreach (NodoInformeCPCAUnidadObra nUdo in nPC.UnidadesDeObra)
                    {
                        // Each unit's HF amounts are scaled by the same ratio. ImpCerti 200
                        // becomes 210. With CantCerti 10 the HF sale price is 21. When CantCerti
                        // is 0 the HF price is left untouched, which avoids a division by zero.
                        // The HF stock is the HF production minus the HF certification.
                        nUdo.ImpCertifHF = Math.Round((nUdo.ImpCerti * relacionCertifHF), 2);
                        if (nUdo.CantCerti != 0)
                        {
                            nUdo.PrecioVentaHF = Math.Round((nUdo.ImpCertifHF / nUdo.CantCerti), 2);
                        }
                        nUdo.ImpProducHF = Math.Round((nUdo.ImpProduc * relacionCertifHF), 2);
                        nUdo.ImpStockHF = nUdo.ImpProducHF - nUdo.ImpCertifHF;
                    }

                    // The closing row gets amounts only when a final budget exists. Without one it
                    // is still added, holding only its description and whatever values it was
                    // constructed with.
                    if (hojaFinal != 0)
                    {
                        nUndo.ImpPresup = hojaFinal - nPC.ImpTotalPresup;
                        nUndo.ImpCerti = differenceCertifHF;
                        nUndo.ImpProduc = prodHF;
                    }

                    // The budget total is replaced by hojaFinal even when that is 0. Adding the
                    // difference makes the certified total equal certifHF (1000 + 50 = 1050).
                    // Pending and stock are recalculated afterwards so they use the adjusted
                    // totals.
                    nPC.ImpTotalPresup = hojaFinal;
                    nPC.ImpTotalCerti += differenceCertifHF;
                    // Added after the loop over the units, so "Hoja Final" is always the last unit
                    // row of the work.
                    nPC.UnidadesDeObra.Add(nUndo);

                    nPC.ImpTotalPendCerti = nPC.ImpTotalPresup - nPC.ImpTotalCerti;
                    nPC.ImpTotalAcopio = nPC.ImpTotalProduc - nPC.ImpTotalCerti;

                    allNodo.Add(nPC);
                }
            }
            catch (Exception ex)
            {
                // Any failure while processing any work is rethrown, so no partial list is
                // returned.
                throw ex;
            }

            return allNodo;
        }

        //Produccion de la obra del informe CPCA
        private NodoInformeCPCAObra InformeProdObra(DateTime fecha, ObraOrathor obra)
        {
            // Builds the node for one work at fecha. Both the sales budget (readObraPres) and the
            // certification budget (readObraPresCertificacion) are read. Only when both exist are
            // units, certification and production filled in; otherwise the node carries just the
            // code and description. The other methods of this class call it once per snapshot date
            // and compare the totals of the snapshots.
            MedicionCertificacion medCertificacion = new MedicionCertificacion();

            //Recuperamos del presupuesto de venta los datos de la obra ppal
            Presupuesto pres = new Presupuesto();

            //Recuperamos del certificación de la obra
            Presupuesto presCert = new Presupuesto();


            try
            {
                pres = getInstance().readObraPres(obra.Codigo);
                presCert = getInstance().readObraPresCertificacion(obra.Codigo);
                NodoInformeCPCAObra nPC = new NodoInformeCPCAObra();
                nPC.CodObra = obra.Codigo;
                nPC.DescObra = obra.Descripcion;

                if (pres != null && presCert != null)
                {
                    nPC.PresupuestoVenta = presCert.TPreCod;
                    // The code and date of this certification measurement pick which certification
                    // measurement every unit row reads below. The same measurement is used for all
                    // units of the work.
                    medCertificacion = getInstance().getAnteriorMedicionCertificacion(obra.Codigo, presCert.TPreCod, fecha);
                    nPC.FechaMedCerti = medCertificacion.Fecha;
                    nPC.NroMedCerti = medCertificacion.Codigo;

                    nPC.PresupuestoCosto = pres.TPreCod;
                    // When the sales and certification budgets share a code, production quantities
                    // are read directly from production measurements. Otherwise they are
                    // estimated, as a percentage of the budgeted quantity, from the cost budgets
                    // linked to each certification unit.
                    nPC.FechaMedProdu = fecha;

                    //Tenemos que recuperar de las partidas de descompuesto todos los descompuestos, capitulos, o subcapítulos por orden
                    if (pres.TPreCod == presCert.TPreCod)
                    {
                        //El presupuesto de venta y el presupuesto utilizado para certificacion es el mismo
                        DECCAN = pres.ObrCanDec;
                        // Together with DECCAN on the previous line, the precision fields are set
                        // from the shared budget here. Every rounding below, and any later use of
                        // these fields, follows this work's settings.
                        DECPRE = pres.ObrPCosDe;
                        DECCOS = pres.ObrCosDec;

                        // Each decomposed unit of the budget becomes one row, in the order
                        // readDescompuestos returns them.
                        BusinessContainer<Descompuesto> desc = getInstance().readDescompuestos(obra.Codigo, pres.TPreCod);
                        foreach (Descompuesto d in desc)
                        {
                            NodoInformeCPCAUnidadObra nUndo = new NodoInformeCPCAUnidadObra();

                            nUndo.CodCapitulo = d.Capitulo;
                            // The chapter description is read once per unit, so units of the same
                            // chapter repeat the same read.
                            nUndo.DescCapitulo = getInstance().readCapitulo(obra.Codigo, pres.TPreCod, d.Capitulo).Descripcion;
                            nUndo.CodUnidadObra = d.CodigoUnidadObra;
                            nUndo.DescUnidadObra = d.Descripcion;
                            nUndo.UnidadMedida = d.TipoDescompuesto;
                            nUndo.PrecioVenta = Math.Round(d.PrecioVentaPartida, DECPRE);
                            nUndo.CantPresup = Math.Round(d.Unidades, DECCAN);
                            // In this branch ImpPresup rounds the product of the raw units and the
                            // raw price, not of the already rounded CantPresup and PrecioVenta
                            // shown in the row.
                            nUndo.ImpPresup = Math.Round(d.Unidades * d.PrecioVentaPartida, DECCOS);

                            //Recuperamos la medición de certificación
                            MedicionCertificacion m = getInstance().readMedicionCertificacion(obra.Codigo, pres.TPreCod, d.Capitulo,
                                                                d.CodigoUnidadObra, d.Contrato, medCertificacion.Codigo, medCertificacion.Fecha);
                            // The certified quantity comes from the measurement that matches this
                            // unit's chapter, code and contract and the selected measurement code
                            // and date. The amount is the rounded quantity times the rounded
                            // price; for example, 12.5 × 8 = 100.
                            nUndo.CantCerti = Math.Round(m.MedidasCertificadas, DECCAN);
                            nUndo.ImpCerti = Math.Round((nUndo.CantCerti * nUndo.PrecioVenta), DECCOS);
                            //Recuperamos la medición de producción
                            MedicionProduccion mProdu = getInstance().readMedicionProduccion(obra.Codigo, pres.TPreCod, d.Capitulo,
                                                                d.CodigoUnidadObra, d.Contrato, fecha);
                            // Production is read directly here, for the same unit and contract, as
                            // measured at fecha.
                            nUndo.CantProduc = Math.Round(mProdu.MedidasProducidas, DECCAN);
                            nUndo.ImpProduc = Math.Round((nUndo.CantProduc * nUndo.PrecioVenta), DECCOS);

                            // The four tests that follow exclude one another and together cover
                            // every unit. Contrato 1 means main project, any other value means
                            // complementary. Situacion 1 or 4 means firm, any other value means in
                            // process. So each unit's ImpProduc is added to exactly one of the
                            // four production totals.
                            if (d.Contrato == 1)
                            {
                                //En firme
                                if (d.Situacion == 1 || d.Situacion == 4)
                                {
                                    nPC.ImpProdFirmeProy += nUndo.ImpProduc;
                                }
                            }
                            if (d.Contrato != 1)
                            {
                                //Complementarios en firme
                                if (d.Situacion == 1 || d.Situacion == 4)
                                {
                                    nPC.ImpProdFirmeComp += nUndo.ImpProduc;
                                }
                            }
                            if (d.Contrato == 1 && d.Situacion != 1 && d.Situacion != 4)
                            {
                                //En tramite
                                nPC.ImpProdTramProy += nUndo.ImpProduc;
                            }
                            if (d.Contrato != 1 && d.Situacion != 1 && d.Situacion != 4)
                            {
                                //Complementarios tramite
                                nPC.ImpProdTramComp += nUndo.ImpProduc;
                            }

                            //Pendiente de certificar
                            nUndo.CantPendCerti = nUndo.CantPresup - nUndo.CantCerti;
                            // Pending certification is budgeted minus certified. It becomes
                            // negative when more has been certified than budgeted.
                            nUndo.ImpPendCerti = nUndo.ImpPresup - nUndo.ImpCerti;

                            //Stock en acopio
                            nUndo.CantAcopio = nUndo.CantProduc - nUndo.CantCerti;
                            // Stock (acopio) is produced minus certified. It is negative when
                            // certification runs ahead of production.
                            nUndo.ImpAcopio = nUndo.ImpProduc - nUndo.ImpCerti;

                            nPC.UnidadesDeObra.Add(nUndo);

                            //Calculamos el total de la obra
                            nPC.ImpTotalPresup += nUndo.ImpPresup;
                            // The work totals are sums of the already rounded row amounts, so they
                            // match the sum of the rows shown.
                            nPC.ImpTotalCerti += nUndo.ImpCerti;
                            nPC.ImpTotalProduc += nUndo.ImpProduc;
                        }

                        // The work-level pending and stock amounts are worked out once, from the
                        // finished totals, after all units are added.
                        nPC.ImpTotalPendCerti = nPC.ImpTotalPresup - nPC.ImpTotalCerti;
                        //Acopio
                        nPC.ImpTotalAcopio = nPC.ImpTotalProduc - nPC.ImpTotalCerti;
                    }
                    else
                    {
                        //Hay que relacionar las partidas de descomposición
                        DECCAN = presCert.ObrCanDec;
                        // In this branch the precision comes from the certification budget, whose
                        // units are the ones walked below.
                        DECPRE = presCert.ObrPCosDe;
                        DECCOS = presCert.ObrCosDec;

                        BusinessContainer<Descompuesto> desc = getInstance().readDescompuestos(obra.Codigo, presCert.TPreCod);
                        foreach (Descompuesto d in desc)
                        {
                            NodoInformeCPCAUnidadObra nUndo = new NodoInformeCPCAUnidadObra();
                            nUndo.CodCapitulo = d.Capitulo;
                            nUndo.DescCapitulo = getInstance().readCapitulo(obra.Codigo, presCert.TPreCod, d.Capitulo).Descripcion;
                            nUndo.CodUnidadObra = d.CodigoUnidadObra;
                            nUndo.DescUnidadObra = d.Descripcion;
                            nUndo.UnidadMedida = d.TipoDescompuesto;

                            nUndo.PrecioVenta = Math.Round(d.PrecioVentaPartida, DECPRE);
                            nUndo.CantPresup = Math.Round(d.Unidades, DECCAN);
                            // Here ImpPresup is the product of the already rounded quantity and
                            // price. Example: 50 × 8 = 400.
                            nUndo.ImpPresup = Math.Round((nUndo.CantPresup * nUndo.PrecioVenta), DECCOS);

                            //Recuperamos la medición de certificación
                            MedicionCertificacion mCer = getInstance().readMedicionCertificacion(obra.Codigo, presCert.TPreCod, d.Capitulo,
                                                                d.CodigoUnidadObra, d.Contrato, medCertificacion.Codigo, medCertificacion.Fecha);
                            nUndo.CantCerti = Math.Round(mCer.MedidasCertificadas, DECCAN);
                            nUndo.ImpCerti = Math.Round((nUndo.CantCerti * nUndo.PrecioVenta), DECCOS);

                            // readRelacPresupObra returns the share of projected cost already
                            // produced in the linked cost budgets, as a percentage, rounded here
                            // to DECCAN decimals.
                            decimal relaPresupObra = Math.Round(readRelacPresupObra(d, presCert, fecha), DECCAN);
                            // The produced quantity is that percentage of the budgeted quantity.
                            // With CantPresup 50 and a relation of 40 it is 20. At a price of 8
                            // that gives an ImpProduc of 160.
                            nUndo.CantProduc = Math.Round(((nUndo.CantPresup * relaPresupObra) / 100), DECCAN);
                            nUndo.ImpProduc = Math.Round((nUndo.CantProduc * nUndo.PrecioVenta), DECCOS);

                            // This uses the same exclusive four-way classification as in the
                            // shared-budget branch, now applied to the estimated production.
                            if (d.Contrato == 1)
                            {
                                //En firme
                                if (d.Situacion == 1 || d.Situacion == 4)
                                {
                                    nPC.ImpProdFirmeProy += nUndo.ImpProduc;
                                }
                            }
                            if (d.Contrato != 1)
                            {
                                //Complementarios en firme
                                if (d.Situacion == 1 || d.Situacion == 4)
                                {
                                    nPC.ImpProdFirmeComp += nUndo.ImpProduc;
                                }
                            }
                            if (d.Contrato == 1 && d.Situacion != 1 && d.Situacion != 4)
                            {
                                //En tramite
                                nPC.ImpProdTramProy += nUndo.ImpProduc;
                            }
                            if (d.Contrato != 1 && d.Situacion != 1 && d.Situacion != 4)
                            {
                                //Complementarios tramite
                                nPC.ImpProdTramComp += nUndo.ImpProduc;
                            }

                            //Pendiente de certificar
                            nUndo.CantPendCerti = nUndo.CantPresup - nUndo.CantCerti;
                            nUndo.ImpPendCerti = nUndo.ImpPresup - nUndo.ImpCerti;

                            //Stock en acopio
                            nUndo.CantAcopio = nUndo.CantProduc - nUndo.CantCerti;
                            nUndo.ImpAcopio = nUndo.ImpProduc - nUndo.ImpCerti;

                            nPC.UnidadesDeObra.Add(nUndo);

                            //Calculamos el total de la obra
                            nPC.ImpTotalPresup += nUndo.ImpPresup;
                            nPC.ImpTotalCerti += nUndo.ImpCerti;
                            nPC.ImpTotalProduc += nUndo.ImpProduc;
                        }

                        nPC.ImpTotalPendCerti = nPC.ImpTotalPresup - nPC.ImpTotalCerti;
                        nPC.ImpTotalAcopio = nPC.ImpTotalProduc - nPC.ImpTotalCerti;
                    }
                }
                // If either budget is missing, the node is returned with only CodObra and DescObra
                // set.
                return nPC;
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in an OrathorException that keeps the same message and
                // carries the original exception as its inner exception.
                throw new OrathorException(ex.Message, ex);
            }
        }

        //Recupera el porcentaje de la produccion de la obra en cada uno de los descompuestos
        public decimal readRelacPresupObra(Descompuesto descomp, Presupuesto presupVta, DateTime fechaMedProdu)
        {
            // Works out the percentage of projected cost already produced, across every
            // cost-budget unit linked to descomp. costoObra adds produced quantity × real cost
            // price. totalCostoDet adds projected quantity × real cost price. Each linked unit is
            // rounded with the decimals of its own budget.
            decimal costoObra = new decimal(0);
            decimal totalCostoDet = new decimal(0);

            try
            {
                //Recuperamos las unidades de obra completas
                RPtoObrDataBaseContainer rPresupObra = new RPtoObrDataBaseContainer(dataBaseAccess);
                // The linked rows are looked up by the unit's work, chapter, code and contract,
                // under the code of the budget passed in as presupVta.
                rPresupObra.readUnidadesObra(descomp.Obra, presupVta.TPreCod, descomp.Capitulo,
                                             descomp.CodigoUnidadObra, descomp.Contrato);

                IEnumerator objDatos = rPresupObra.GetEnumerator();
                while (objDatos.MoveNext())
                {
                    RPtoObrDataBase rPObra = (RPtoObrDataBase)objDatos.Current;

                    // Each linked row names its own budget. That budget's ObrCanDec, ObrPCosDe and
                    // ObrCosDec govern the rounding of this row only.
                    Presupuesto presObra = getInstance().readObraPres(descomp.Obra, rPObra.getRCPCOD());
                    MedicionProduccion mProdu = getInstance().readMedicionProduccion(descomp.Obra, rPObra.getRCPCOD(),
                                                                        rPObra.getRCCCOD(), rPObra.getRCDCOD(), rPObra.getRCCCON(), fechaMedProdu);
                    decimal medProdu = Math.Round(mProdu.MedidasProducidas, presObra.ObrCanDec);

                    //Recuperamos la partida
                    Descompuesto partida = getInstance().readDescompuesto(descomp.Obra, rPObra.getRCPCOD(),
                                                        rPObra.getRCCCOD(), rPObra.getRCCCON(), rPObra.getRCDCOD());
                    // The real cost price comes from the linked unit, read with the codes of the
                    // row. The same price is used for both the produced and the projected sums.
                    decimal precioCostReal = Math.Round(partida.PrecioCostoReal, presObra.ObrPCosDe);

                    //Coste de la obra
                    costoObra += Math.Round((medProdu * precioCostReal), presObra.ObrCosDec);

                    //Coste Detallado
                    decimal medProyec = Math.Round(mProdu.MedidasProyectadas, presObra.ObrCanDec);
                    totalCostoDet += Math.Round((medProyec * precioCostReal), presObra.ObrCosDec);

                }
                //Realizar relación Coste Detallado y Coste de Obra
                if (totalCostoDet != 0)
                {
                    // Example: produced 30 × 10 = 300 and projected 100 × 10 = 1000 give 30
                    // (percent). The result is not rounded here; the caller rounds it. With no
                    // linked rows, or a projected cost of 0, the method returns 0.
                    return (costoObra / totalCostoDet * 100);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped in an OrathorException with the same message and the
                // original exception as inner.
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region Informe de producción certificación cobros
        //Recuperamos toda la información de producción certificación cobro de la obra
        public BusinessContainer<NodoProdCertifCobro> readInformeHoja1(ObraOrathor obra, DateTime fechaFrom, DateTime fechaTo)
        {
            // Builds the production, certification and collections sheet for one work. Each amount
            // row holds three values: the current period, the time since the start of the year,
            // and origin, plus a percentage of the origin value over totProdActual. isMedMayor
            // stays true only when the production measurement that opens the year window falls
            // inside that year. While it is true the year-start snapshot and the year
            // certification total are used.
            bool isMedMayor = true;

            // nAnalisis holds the requested period, bounded by production measurements.
            NodoAnalisisCostos nAnalisis = new NodoAnalisisCostos();
            //Obtener las mediciones anterior en la misma cert año, si no la hay hay la correspondiente
            NodoAnalisisCostos nAnalisisAnt = new NodoAnalisisCostos();
            // Stays a freshly constructed node unless isMedMayor holds, in which case it becomes
            // the year-start snapshot.
            NodoInformeCPCAObra objCerProdAntAño = new NodoInformeCPCAObra();
            DateTime fromAnio = new DateTime(1, 1, 1);

            //Colocamos los datos ppales
            nAnalisis.Obra = obra.Codigo;
            nAnalisis.Capitulo = String.Empty;
            nAnalisis.Descompuesto = String.Empty;
            // The sales budget code goes into nAnalisis.Presupuesto before DefinirFechas is
            // called, because DefinirFechas reads Obra and Presupuesto from the node.
            Presupuesto ventaPresup = getInstance().readObraPres(obra.Codigo);
            nAnalisis.Presupuesto = ventaPresup.TPreCod;

            //Cargamos las fechas
            DefinirFechas(nAnalisis, fechaFrom, fechaTo);
            int anio = nAnalisis.FechaHasta.Year;
            // January 1 of the year in which the period ends; it is used as the from-date of the
            // year window.
            DateTime fromYear = new DateTime(anio, 1, 1);

            //Cargamos las fechas correspondientes
            nAnalisisAnt.Copy(nAnalisis);
            // nAnalisisAnt is filled from nAnalisis, then given dates that run from the
            // measurement found for January 1 up to the same fechaTo.
            DefinirFechas(nAnalisisAnt, fromYear, fechaTo);

            // If the bounding measurement belongs to an earlier year, or is the origin because
            // none exists, the year window is forced to start on January 1. The year-start
            // snapshot and year certification total are then skipped.
            if (nAnalisisAnt.FechaDesde.Year != anio)
            {
                nAnalisisAnt.FechaDesde = fromYear;
                isMedMayor = false;
            }

            //Calculo de la producción
            NodoInformeCPCAObra objCerProd = InformeProdObra(nAnalisis.FechaHasta, obra);
            NodoInformeCPCAObra objCerProdAnt = InformeProdObra(nAnalisis.FechaDesde, obra);
            if (isMedMayor)
            {
                // A third snapshot is taken at the start of the year window, but only when that
                // start is a real measurement inside the year.
                objCerProdAntAño = InformeProdObra(nAnalisisAnt.FechaDesde, obra);
            }

            //Relaciones de certificación/producción
            decimal txIvaCP = new decimal(0);
            decimal totalCertiActu = new decimal(0);
            decimal differenceCertiProdActu = new decimal(0);
            decimal totalCertiAnt = new decimal(0);
            decimal differenceCertiProdAnt = new decimal(0);
            decimal totalCertiAnt1 = new decimal(0);
            decimal differenceCertiProdAnt1 = new decimal(0);

            Presupuesto pVenta = getInstance().readObraPresCertificacion(obra.Codigo);
            if (pVenta != null)
            {
                // The IVA rate is read from the header of the certification measurement used by
                // the period-end snapshot. For example, 21 becomes 0.21. It stays 0 when there is
                // no certification budget or no header.
                MedicionCertificacion medCer = getInstance().readMedicionCertificacionCabecera(obra.Codigo, pVenta.TPreCod, objCerProd.NroMedCerti);
                if (medCer != null)
                {
                    txIvaCP = (medCer.PorcentajeIVA / 100);
                }

                // The measured certification totals are taken for three windows: the period, the
                // year (only when isMedMayor holds), and origin up to the period end. All stay 0
                // without a certification budget.
                totalCertiActu = getInstance().getTotalMedicionesCertificacion(obra.Codigo, pVenta.TPreCod, nAnalisis.FechaDesde, nAnalisis.FechaHasta);
                if (isMedMayor)
                {
                    totalCertiAnt = getInstance().getTotalMedicionesCertificacion(obra.Codigo, pVenta.TPreCod, nAnalisisAnt.FechaDesde, nAnalisisAnt.FechaHasta);
                }
                totalCertiAnt1 = getInstance().getTotalMedicionesCertificacion(obra.Codigo, pVenta.TPreCod, fromAnio, nAnalisis.FechaHasta);

            }

            //Relación certificación/producción Actual
            differenceCertiProdActu = new decimal(0);

            // Period ratio: measured total over the internal certified change in the period. For
            // example, 1100 / 1000 = 1.1. The certified amount shown becomes the measured total.
            // When the internal change is 0, both the ratio and the amount stay 0.
            decimal produccionActu = objCerProd.ImpTotalCerti - objCerProdAnt.ImpTotalCerti;
            if (produccionActu != 0)
            {
                differenceCertiProdActu = Math.Round((totalCertiActu / produccionActu), 6);
                produccionActu = totalCertiActu;
            }

            decimal produccionActuIVA = new decimal(0);
            if (txIvaCP != 0)
            {
                // IVA on the period's certified amount. For example, 1100 × 0.21 = 231.
                produccionActuIVA = produccionActu * txIvaCP;
            }

            //Relación certificación/producción Anterior
            differenceCertiProdAnt = new decimal(0);

            decimal produccionAnt = objCerProd.ImpTotalCerti;
            if (produccionAnt != 0)
            {
                // From-origin ratio: measured total from origin over the internal certified total
                // at period end.
                differenceCertiProdAnt = Math.Round((totalCertiAnt1 / produccionAnt), 6);
                produccionAnt = totalCertiAnt1;
            }

            decimal produccionAntIVA = new decimal(0);
            if (txIvaCP != 0)
            {
                produccionAntIVA = produccionAnt * txIvaCP;
            }

            //Relación certificación/producción Anual
            differenceCertiProdAnt1 = new decimal(0);

            decimal produccionAnual = objCerProd.ImpTotalCerti - objCerProdAntAño.ImpTotalCerti;
            if (produccionAnual != 0)
            {
                // Year ratio. When isMedMayor is false, totalCertiAnt stays 0, so both this ratio
                // and the year certified amount end up 0.
                differenceCertiProdAnt1 = Math.Round((totalCertiAnt / produccionAnual), 6);
                produccionAnual = totalCertiAnt;
            }

            decimal produccionAnualIVA = new decimal(0);
            if (txIvaCP != 0)
            {
                produccionAnualIVA = produccionAnual * txIvaCP;
            }

            //Richero de los datos para la Producción en Firme
            decimal totProdAnterior = Math.Round(((objCerProd.ImpProdFirmeProy + objCerProd.ImpProdFirmeComp +
                                    objCerProd.ImpProdTramProy + objCerProd.ImpProdTramComp) -
                                    (objCerProdAnt.ImpProdFirmeProy + objCerProdAnt.ImpProdFirmeComp +
                                    objCerProdAnt.ImpProdTramProy + objCerProdAnt.ImpProdTramComp)) * differenceCertiProdActu, 2);

            // Like totProdAnterior above (the period change of all four buckets × period ratio),
            // totProdAnterior1 is the change since the year-start snapshot × year ratio, and
            // totProdActual is the whole from-origin production × origin ratio. totProdActual is
            // the base for every percentage in the sheet.
            decimal totProdAnterior1 = Math.Round(((objCerProd.ImpProdFirmeProy + objCerProd.ImpProdFirmeComp +
                                    objCerProd.ImpProdTramProy + objCerProd.ImpProdTramComp) -
                                    (objCerProdAntAño.ImpProdFirmeProy + objCerProdAntAño.ImpProdFirmeComp +
                                    objCerProdAntAño.ImpProdTramProy + objCerProdAntAño.ImpProdTramComp)) * differenceCertiProdAnt1, 2);

            decimal totProdActual = Math.Round((objCerProd.ImpProdFirmeProy + objCerProd.ImpProdFirmeComp +
                                    objCerProd.ImpProdTramProy + objCerProd.ImpProdTramComp) * differenceCertiProdAnt, 2);

            //Contenedor de los datos
            BusinessContainer<NodoProdCertifCobro> nodos = new BusinessContainer<NodoProdCertifCobro>();

            #region Producción en Firme
            // Every row takes a code, a label, the period, year and origin amounts, and a
            // percentage. Rows with an empty code are headings or blank spacers, and all their
            // values are 0.
            nodos.Add(new NodoProdCertifCobro("", "Producción en Firme", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            // Example: firm main-project production rising from 5000 to 6500 with a period ratio
            // of 1.1 gives 1650 in the period column. The percentage is the origin value over
            // totProdActual.
            nodos.Add(new NodoProdCertifCobro("1.1", "Proyecto Principal", Math.Round((objCerProd.ImpProdFirmeProy - objCerProdAnt.ImpProdFirmeProy) * differenceCertiProdActu, 2),
                                    Math.Round((objCerProd.ImpProdFirmeProy - objCerProdAntAño.ImpProdFirmeProy) * differenceCertiProdAnt1, 2), Math.Round(objCerProd.ImpProdFirmeProy * differenceCertiProdAnt, 2),
                                    PorcentProduc(Math.Round(objCerProd.ImpProdFirmeProy * differenceCertiProdAnt, 2), totProdActual)));
            nodos.Add(new NodoProdCertifCobro("1.2", "Complementarios", Math.Round((objCerProd.ImpProdFirmeComp - objCerProdAnt.ImpProdFirmeComp) * differenceCertiProdActu, 2),
                                    Math.Round((objCerProd.ImpProdFirmeComp - objCerProdAntAño.ImpProdFirmeComp) * differenceCertiProdAnt1, 2), Math.Round(objCerProd.ImpProdFirmeComp * differenceCertiProdAnt, 2),
                                     PorcentProduc(Math.Round(objCerProd.ImpProdFirmeComp * differenceCertiProdAnt, 2), totProdActual)));
            // Modificaciones Técnicas and the rows after it carry fixed zeros in every column.
            nodos.Add(new NodoProdCertifCobro("1.3", "Modificaciones Técnicas", new decimal(0), new decimal(0),
                                                        new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("1.4", "Trabajos a Terceros", new decimal(0), new decimal(0),
                                                        new decimal(0), new decimal(0)));

            nodos.Add(new NodoProdCertifCobro("1.5", "Otros Conceptos", new decimal(0), new decimal(0),
                                                        new decimal(0), new decimal(0)));

            // Each section total adds the separately rounded component values, so it equals the
            // sum of the rows shown above it.
            nodos.Add(new NodoProdCertifCobro("1.6", "Total producción en firme", Math.Round((objCerProd.ImpProdFirmeProy - objCerProdAnt.ImpProdFirmeProy) * differenceCertiProdActu, 2) +
                                    Math.Round((objCerProd.ImpProdFirmeComp - objCerProdAnt.ImpProdFirmeComp) * differenceCertiProdActu, 2),
                                    Math.Round((objCerProd.ImpProdFirmeProy - objCerProdAntAño.ImpProdFirmeProy) * differenceCertiProdAnt1, 2) +
                                    Math.Round((objCerProd.ImpProdFirmeComp - objCerProdAntAño.ImpProdFirmeComp) * differenceCertiProdAnt1, 2),
                                    Math.Round(objCerProd.ImpProdFirmeProy * differenceCertiProdAnt, 2) + Math.Round(objCerProd.ImpProdFirmeComp * differenceCertiProdAnt, 2),
                                    PorcentProduc(Math.Round(objCerProd.ImpProdFirmeProy * differenceCertiProdAnt, 2) + Math.Round(objCerProd.ImpProdFirmeComp * differenceCertiProdAnt, 2)
                                     , totProdActual)));
            #endregion

            #region Producción en Trámite
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("", "Producción en Trámite", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("1.7", "Proyecto Principal", Math.Round((objCerProd.ImpProdTramProy - objCerProdAnt.ImpProdTramProy) * differenceCertiProdActu, 2),
                                    Math.Round((objCerProd.ImpProdTramProy - objCerProdAntAño.ImpProdTramProy) * differenceCertiProdAnt1, 2), Math.Round(objCerProd.ImpProdTramProy * differenceCertiProdAnt, 2),
                                    PorcentProduc(Math.Round(objCerProd.ImpProdTramProy * differenceCertiProdAnt, 2), totProdActual)));
            nodos.Add(new NodoProdCertifCobro("1.8", "Complementarios", Math.Round((objCerProd.ImpProdTramComp - objCerProdAnt.ImpProdTramComp) * differenceCertiProdActu, 2),
                                    Math.Round((objCerProd.ImpProdTramComp - objCerProdAntAño.ImpProdTramComp) * differenceCertiProdAnt1, 2), Math.Round(objCerProd.ImpProdTramComp * differenceCertiProdAnt, 2),
                                    PorcentProduc(Math.Round(objCerProd.ImpProdTramComp * differenceCertiProdAnt, 2), totProdActual)));
            nodos.Add(new NodoProdCertifCobro("1.9", "Trabajos a Terceros", new decimal(0), new decimal(0),
                                                        new decimal(0), new decimal(0)));

            nodos.Add(new NodoProdCertifCobro("1.10", "Otros Conceptos", new decimal(0), new decimal(0),
                                                        new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("1.11", "Total producción en trámite", Math.Round((objCerProd.ImpProdTramProy - objCerProdAnt.ImpProdTramProy) * differenceCertiProdActu, 2) +
                                    Math.Round((objCerProd.ImpProdTramComp - objCerProdAnt.ImpProdTramComp) * differenceCertiProdActu, 2),
                                    Math.Round((objCerProd.ImpProdTramProy - objCerProdAntAño.ImpProdTramProy) * differenceCertiProdAnt1, 2) +
                                    Math.Round((objCerProd.ImpProdTramComp - objCerProdAntAño.ImpProdTramComp) * differenceCertiProdAnt1, 2),
                                    Math.Round(objCerProd.ImpProdTramProy * differenceCertiProdAnt, 2) + Math.Round(objCerProd.ImpProdTramComp * differenceCertiProdAnt, 2),
                                    PorcentProduc(Math.Round(objCerProd.ImpProdTramProy * differenceCertiProdAnt, 2) + Math.Round(objCerProd.ImpProdTramComp * differenceCertiProdAnt, 2)
                                     , totProdActual)));
            #endregion

            #region Producción total
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            // The total production row gives the three totals and a fixed percentage of 0.
            nodos.Add(new NodoProdCertifCobro("1", "PRODUCCION TOTAL", totProdAnterior,
                    totProdAnterior1, totProdActual,
                    new decimal(0)));
            #endregion

            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("", "Producción Certificada", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            // Ordinary certified production uses the measured certification amounts worked out
            // above, in period, year and origin order.
            nodos.Add(new NodoProdCertifCobro("2.1", "Ordinaria", produccionActu,
                     produccionAnual, produccionAnt,
                     PorcentProduc(produccionAnt, totProdActual)));
            nodos.Add(new NodoProdCertifCobro("2.2", "Instalaciones y Acopios", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("2.3", "Trabajos a Terceros", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("2.4", "Otros Conceptos", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("2", "TOTAL PRODUCCION CERTIFICADA", produccionActu,
                     produccionAnual, produccionAnt,
                     PorcentProduc(produccionAnt, totProdActual)));

            // Pending certification is production minus certified for each column. It becomes
            // negative when the measured certification is above the scaled production.
            decimal pendienteCertAct = totProdAnterior - produccionActu;
            decimal pendienteCertAnt = totProdActual - produccionAnt;
            decimal pendienteCertAnt1 = totProdAnterior1 - produccionAnual;
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("3", "PRODUCCION PENDIENTE DE CERTIFICAR", pendienteCertAct,
                     pendienteCertAnt1, pendienteCertAnt,
                     PorcentProduc(pendienteCertAnt, totProdActual)));
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            // Certification with IVA adds the IVA to each certified amount. For example, 1100 +
            // 231 = 1331.
            nodos.Add(new NodoProdCertifCobro("4", "CERTIFICACION/FACTURACION CON IVA", produccionActu + produccionActuIVA,
                     produccionAnual + produccionAnualIVA, produccionAnt + produccionAntIVA,
                     PorcentProduc(produccionAnt + produccionAntIVA, totProdActual)));
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("5", "IVA", produccionActuIVA,
                     produccionAnualIVA, produccionAntIVA,
                     PorcentProduc(produccionAntIVA, totProdActual)));
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("", "Cobros", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));

            //Recupera los cobros de la obra de la fecha dada
            decimal cobroActuImp = TotalCobros(nAnalisis.Codigo, nAnalisis.FechaDesde, nAnalisis.FechaHasta);
            decimal cobroAnt1Imp = TotalCobros(nAnalisis.Codigo, nAnalisisAnt.FechaDesde, nAnalisisAnt.FechaHasta);
            decimal cobroAnualImp = TotalCobros(nAnalisis.Codigo, fromAnio, nAnalisis.FechaHasta);

            nodos.Add(new NodoProdCertifCobro("6.1", "Cobrado", cobroActuImp,
                     cobroAnt1Imp, cobroAnualImp, PorcentProduc(cobroAnualImp, totProdActual)));

            // Pending effects are summed over the same three windows.
            decimal pendienteCobrar = TotalCobrosPendientes(nAnalisis.Codigo, nAnalisis.FechaDesde, nAnalisis.FechaHasta);
            decimal pendienteCobrarAnt = TotalCobrosPendientes(nAnalisis.Codigo, nAnalisisAnt.FechaDesde, nAnalisisAnt.FechaHasta);
            decimal pendienteCobrarAnual = TotalCobrosPendientes(nAnalisis.Codigo, fromAnio, nAnalisis.FechaHasta);

            nodos.Add(new NodoProdCertifCobro("6.2", "Efectos emitidos pendientes", pendienteCobrar,
                     pendienteCobrarAnt, pendienteCobrarAnual, PorcentProduc(pendienteCobrarAnual, totProdActual)));
            // Total collections add collected and pending effects column by column.
            nodos.Add(new NodoProdCertifCobro("6", "TOTAL COBROS", cobroActuImp + pendienteCobrar,
                    cobroAnt1Imp + pendienteCobrarAnt, cobroAnualImp + pendienteCobrarAnual,
                     PorcentProduc(cobroAnualImp + pendienteCobrarAnual, totProdActual)));
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            // This row carries fixed zeros in every column.
            nodos.Add(new NodoProdCertifCobro("7", "CERTIFICACION PENDIENTE DE COBRO", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));

            //Retenciones
            decimal retencionesActImp = TotalRetenciones(nAnalisis.Codigo, nAnalisis.FechaDesde, nAnalisis.FechaHasta);
            decimal retencionAnt1Imp = TotalRetenciones(nAnalisis.Codigo, nAnalisisAnt.FechaDesde, nAnalisisAnt.FechaHasta);
            decimal retencioneAnualImp = TotalRetenciones(nAnalisis.Codigo, fromAnio, nAnalisis.FechaHasta);

            nodos.Add(new NodoProdCertifCobro("8", "RETENCIONES PENDIENTES", retencionesActImp,
                    retencionAnt1Imp, retencioneAnualImp, PorcentProduc(retencioneAnualImp, totProdActual)));
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));

            return nodos;
        }

        //Recupera el porcentaje de la obra/prod
        private decimal PorcentProduc(decimal dOrigen, decimal dProduccion)
        {
            // The quotient is rounded to 2 decimals before it is multiplied by 100, so results are
            // whole percentages. For example, 1 / 3 gives 0.33 and then 33, and 250 / 1000 gives
            // 25. A zero base returns 0. A negative origin value gives a negative percentage.
            if (dProduccion != 0)
            {
                return (Math.Round(dOrigen / dProduccion, 2)) * 100;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region Informe de costes
        //Recuperamos toda la información de Análisis de obra proyectada de la obra
        public BusinessContainer<NodoProdCertifCobro> readInformeHoja2(ObraOrathor obra, DateTime fechaFrom, DateTime fechaTo)
        {
            // Builds the cost sheet for one work. Production uses the same three windows and ratio
            // scaling as readInformeHoja1. Then come direct costs by type, indirect and structure
            // costs by subchapter of the chapter whose code starts with "##", total costs and the
            // result. Columns are period, year and origin, with the origin value as a percentage
            // of prodAnual.
            bool isMedMayor = true;
            decimal certManoObraAct = new decimal(0);
            decimal certManoObraAnt = new decimal(0);
            decimal certManoObraAnt1 = new decimal(0);
            decimal certMaterialAct = new decimal(0);
            decimal certMaterialAnt = new decimal(0);
            decimal certMaterialAnt1 = new decimal(0);
            decimal certEquipoAct = new decimal(0);
            decimal certEquipoAnt = new decimal(0);
            decimal certEquipoAnt1 = new decimal(0);
            decimal certSubContAct = new decimal(0);
            decimal certSubContAnt = new decimal(0);
            decimal certSubContAnt1 = new decimal(0);


            NodoAnalisisCostos nAnalisis = new NodoAnalisisCostos();
            //Obtener las mediciones anterior en la misma cert año, si no la hay hay la correspondiente
            NodoAnalisisCostos nAnalisisAnt = new NodoAnalisisCostos();

            //Colocamos los datos ppales
            nAnalisis.Obra = obra.Codigo;
            nAnalisis.Capitulo = String.Empty;
            nAnalisis.Descompuesto = String.Empty;
            Presupuesto ventaPresup = getInstance().readObraPres(obra.Codigo);
            // The sales budget code goes into nAnalisis before DefinirFechas, which reads it. The
            // same code is later used to find the "##" chapter.
            nAnalisis.Presupuesto = ventaPresup.TPreCod;

            //Cargamos las fechas
            DefinirFechas(nAnalisis, fechaFrom, fechaTo);
            int anio = nAnalisis.FechaHasta.Year;
            DateTime fromYear = new DateTime(anio, 1, 1);

            //Cargamos las fechas correspondientes
            nAnalisisAnt.Copy(nAnalisis);
            DefinirFechas(nAnalisisAnt, fromYear, fechaTo);

            // This uses the same year-window rule as readInformeHoja1. When the bounding
            // measurement lies outside the year, the window starts on January 1 and the year
            // column stays at 0.
            if (nAnalisisAnt.FechaDesde.Year != anio)
            {
                nAnalisisAnt.FechaDesde = fromYear;
                isMedMayor = false;
            }

            //-----------------------------------------------------------
            //Recuperamos los análisis desde la fecha filtro y actual
            //-----------------------------------------------------------
            NodoAnalisisCostos objAnaActual = new NodoAnalisisCostos();
            // Detail rows are matched by type. CostoRealPer fills the period column and
            // CostoRealOri the origin column. Types not present stay 0. If a type appears more
            // than once, the last row wins.
            objAnaActual = getInstance().readAnalisisDeCostosObra(nAnalisis, String.Empty, String.Empty);
            foreach (NodoAnalisisCostosDetalle nAnaD in objAnaActual.NodosDetalleAnalisisCostos)
            {
                if (nAnaD.Tipo.Equals("MAO"))
                {
                    certManoObraAct = nAnaD.CostoRealPer;
                    certManoObraAnt = nAnaD.CostoRealOri;
                }
                if (nAnaD.Tipo.Equals("MAQ"))
                {
                    certEquipoAct = nAnaD.CostoRealPer;
                    certEquipoAnt = nAnaD.CostoRealOri;
                }
                if (nAnaD.Tipo.Equals("MAT"))
                {
                    certMaterialAct = nAnaD.CostoRealPer;
                    certMaterialAnt = nAnaD.CostoRealOri;
                }
                if (nAnaD.Tipo.Equals("SUB"))
                {
                    certSubContAct = nAnaD.CostoRealPer;
                    certSubContAnt = nAnaD.CostoRealOri;
                }
            }
            //-----------------------------------------------------------

            //Calculo de la producción
            NodoInformeCPCAObra objCerProd = InformeProdObra(objAnaActual.FechaHasta, obra);
            // The snapshots are taken at the dates of the node returned by the analysis read, not
            // directly at nAnalisis's dates.
            NodoInformeCPCAObra objCerProdAnt = InformeProdObra(objAnaActual.FechaDesde, obra);
            NodoInformeCPCAObra objCerProdAnt1 = new NodoInformeCPCAObra();

            //-----------------------------------------------------------
            //Recuperar los costes correspondientes a los anteriores meses
            if (isMedMayor)
            {
                // The year-window analysis replaces objAnaActual. Its CostoRealPer values fill the
                // year column, and the year-start snapshot is taken at its FechaDesde. Without
                // isMedMayor, the year costs stay 0 and objCerProdAnt1 stays freshly constructed.
                objAnaActual = getInstance().readAnalisisDeCostosObra(nAnalisisAnt, String.Empty, String.Empty);
                foreach (NodoAnalisisCostosDetalle nAnaD in objAnaActual.NodosDetalleAnalisisCostos)
                {
                    if (nAnaD.Tipo.Equals("MAO"))
                    {
                        certManoObraAnt1 = nAnaD.CostoRealPer;
                    }
                    if (nAnaD.Tipo.Equals("MAQ"))
                    {
                        certEquipoAnt1 = nAnaD.CostoRealPer;
                    }
                    if (nAnaD.Tipo.Equals("MAT"))
                    {
                        certMaterialAnt1 = nAnaD.CostoRealPer;
                    }
                    if (nAnaD.Tipo.Equals("SUB"))
                    {
                        certSubContAnt1 = nAnaD.CostoRealPer;
                    }
                }

                objCerProdAnt1 = InformeProdObra(objAnaActual.FechaDesde, obra);
            }
            //-----------------------------------------------------------

            //Relación certificación/producción

            decimal totalCertiActu = new decimal(0);
            decimal totalCertiAnt1 = new decimal(0);
            decimal totalCertiOrigen = new decimal(0);
            DateTime fromDate = new DateTime(1, 1, 1);

            Presupuesto pVenta = getInstance().readObraPresCertificacion(obra.Codigo);
            if (pVenta != null)
            {
                // The measured certification totals are taken for the period, the year (only when
                // isMedMayor holds) and origin up to period end. All stay 0 without a
                // certification budget.
                totalCertiActu = getInstance().getTotalMedicionesCertificacion(obra.Codigo, pVenta.TPreCod, nAnalisis.FechaDesde, nAnalisis.FechaHasta);
                if (isMedMayor)
                {
                    totalCertiAnt1 = getInstance().getTotalMedicionesCertificacion(obra.Codigo, pVenta.TPreCod, nAnalisisAnt.FechaDesde, nAnalisisAnt.FechaHasta);
                }
                totalCertiOrigen = getInstance().getTotalMedicionesCertificacion(obra.Codigo, pVenta.TPreCod, fromDate, nAnalisis.FechaHasta);
            }

            //Calcular totales
            //Certificación actual
            decimal certProduccionAct = new decimal(0);
            if ((objCerProd.ImpTotalCerti - objCerProdAnt.ImpTotalCerti) != 0)
            {
                // Example: a measured total of 1100 over an internal certified change of 1000
                // gives 1.1. A zero change leaves the ratio at 0, so that column's production
                // becomes 0.
                certProduccionAct = Math.Round((totalCertiActu / (objCerProd.ImpTotalCerti - objCerProdAnt.ImpTotalCerti)), 6);
            }
            //Certificación anterior
            decimal certProduccionAnt = new decimal(0);
            if ((objCerProd.ImpTotalCerti - objCerProdAnt1.ImpTotalCerti) != 0)
            {
                certProduccionAnt = Math.Round((totalCertiAnt1 / (objCerProd.ImpTotalCerti - objCerProdAnt1.ImpTotalCerti)), 6);
            }
            //Certificación anual
            decimal certProduccionAnual = new decimal(0);
            if (objCerProd.ImpTotalCerti != 0)
            {
                // The origin ratio uses the whole internal certified total at period end.
                certProduccionAnual = Math.Round((totalCertiOrigen / objCerProd.ImpTotalCerti), 6);
            }

            //Produccion
            decimal prodActual = Math.Round((objCerProd.ImpProdFirmeProy + objCerProd.ImpProdFirmeComp + objCerProd.ImpProdTramComp +
                                objCerProd.ImpProdTramProy - objCerProdAnt.ImpProdFirmeProy - objCerProdAnt.ImpProdFirmeComp -
                                objCerProdAnt.ImpProdTramComp - objCerProdAnt.ImpProdTramProy) * certProduccionAct, 2);
            decimal prodAnterior = Math.Round((objCerProd.ImpProdFirmeProy + objCerProd.ImpProdFirmeComp + objCerProd.ImpProdTramComp +
                                objCerProd.ImpProdTramProy - objCerProdAnt1.ImpProdFirmeProy - objCerProdAnt1.ImpProdFirmeComp -
                                objCerProdAnt1.ImpProdTramComp - objCerProdAnt1.ImpProdTramProy) * certProduccionAnt, 2);
            // prodAnual is the from-origin production and is the base of every percentage in this
            // sheet.
            decimal prodAnual = Math.Round(((objCerProd.ImpProdFirmeProy + objCerProd.ImpProdFirmeComp + objCerProd.ImpProdTramComp + objCerProd.ImpProdTramProy)
                                * certProduccionAnual), 2);

            //Contenedor
            BusinessContainer<NodoProdCertifCobro> nodos = new BusinessContainer<NodoProdCertifCobro>();

            #region Producción en el mes
            // The production row gives period, year and origin production, and a fixed percentage
            // of 0.
            nodos.Add(new NodoProdCertifCobro("1", "PRODUCCION", prodActual,
                        prodAnterior, prodAnual, new decimal(0)));
            #endregion

            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            // The direct cost rows use the same column order as PRODUCCION, taken from the type
            // totals gathered above. The origin value is given as a percentage of prodAnual.
            nodos.Add(new NodoProdCertifCobro("", "Costo Directo", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));

            //RECUPERAR DATOS DE MANO OBRA, EQUIPO, SUBCONTRATAS Y MATERIALES
            nodos.Add(new NodoProdCertifCobro("2.1", "Mano de obra", certManoObraAct,
                     certManoObraAnt1, certManoObraAnt,
                     PorcentProduc(certManoObraAnt, prodAnual)));
            nodos.Add(new NodoProdCertifCobro("2.2", "Materiales", certMaterialAct,
                     certMaterialAnt1, certMaterialAnt,
                     PorcentProduc(certMaterialAnt, prodAnual)));
            nodos.Add(new NodoProdCertifCobro("2.3", "Maquinaria propia", certEquipoAct,
                     certEquipoAnt1, certEquipoAnt,
                     PorcentProduc(certEquipoAnt, prodAnual)));
            nodos.Add(new NodoProdCertifCobro("2.4", "Subcontrata", certSubContAct,
                     certSubContAnt1, certSubContAnt,
                     PorcentProduc(certSubContAnt, prodAnual)));

            //Total Directo
            nodos.Add(new NodoProdCertifCobro("2", "TOTAL COSTO DIRECTO", certManoObraAct + certMaterialAct +
                    certEquipoAct + certSubContAct,
                    certManoObraAnt1 + certMaterialAnt1 + certEquipoAnt1 + certSubContAnt1,
                    certManoObraAnt + certMaterialAnt + certEquipoAnt + certSubContAnt,
                    PorcentProduc(certManoObraAnt + certMaterialAnt + certEquipoAnt + certSubContAnt, prodAnual)));

            //Calculo de indirectos de cada capítulo
            decimal totCostIndActu = new decimal(0);
            decimal totCostIndAnt = new decimal(0);
            decimal totCostIndAnt1 = new decimal(0);
            string capitulo = String.Empty;
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("", "Costo Indirecto", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));

            //Recupero el capítulo que empieza por ##
            BusinessContainer<Capitulo> allCap = getInstance().readCapitulos(obra.Codigo, ventaPresup.TPreCod);
            // Picks the chapter whose code is longer than two characters and starts with "##", for
            // example "##01". If several match, the last one wins. If none match, capitulo stays
            // empty.
            foreach (Capitulo c in allCap)
            {
                if (c.Codigo.Length > 2 && c.Codigo.Substring(0, 2).Equals("##"))
                {
                    capitulo = c.Codigo;
                }
            }

            //Recuperamos los capítulos
            BusinessContainer<NodoAnalisisCostos> capCosDirecto = new BusinessContainer<NodoAnalisisCostos>();
            BusinessContainer<NodoAnalisisCostos> capCostEstrca = new BusinessContainer<NodoAnalisisCostos>();
            // The subchapters of that chapter are read. Each one gets its own period analysis
            // through readAnalisisDeCostosObra.
            BusinessContainer<Capitulo> allSubCap = getInstance().readSubCapitulos(obra.Codigo, ventaPresup.TPreCod, capitulo);
            foreach (Capitulo c in allSubCap)
            {
                NodoAnalisisCostos objCapitulo = new NodoAnalisisCostos();
                objCapitulo = getInstance().readAnalisisDeCostosObra(nAnalisis, c.Codigo, String.Empty);
                // The character right after the chapter code decides the group. With capitulo
                // "##01", "##01&A" goes to structure costs and "##01B" goes to the list used for
                // the indirect cost rows.
                if (c.Codigo.Substring(capitulo.Length, 1).Equals("&"))
                {
                    capCostEstrca.Add(objCapitulo);
                }
                else
                {
                    capCosDirecto.Add(objCapitulo);
                }
            }

            #region Producción costos Directos
            //RECUPERAMOS LOS COSTOS INDIRECTOS
            int contCap = 0;
            // Each subchapter becomes a row coded 3.1, 3.2, and so on, in read order. The period
            // and origin values come from the period analysis. The year value comes from a second
            // read over the year window.
            foreach (NodoAnalisisCostos nCphijo in capCosDirecto)
            {
                contCap++;
                string lCap = "3." + contCap.ToString();
                totCostIndActu += nCphijo.CostoRealPer;
                totCostIndAnt1 += nCphijo.CostoRealOri;
                NodoAnalisisCostos objCapitulo = new NodoAnalisisCostos();
                // The year-window read is made for every subchapter. Its result is shown and added
                // to the total only when isMedMayor holds; otherwise the year column is 0.
                objCapitulo = getInstance().readAnalisisDeCostosObra(nAnalisisAnt, nCphijo.Capitulo, String.Empty);
                if (isMedMayor)
                {
                    totCostIndAnt += objCapitulo.CostoRealPer;
                    nodos.Add(new NodoProdCertifCobro(lCap, nCphijo.Descripcion, nCphijo.CostoRealPer,
                            objCapitulo.CostoRealPer, nCphijo.CostoRealOri, PorcentProduc(nCphijo.CostoRealOri, prodAnual)));
                }
                else
                {

                    nodos.Add(new NodoProdCertifCobro(lCap, nCphijo.Descripcion, nCphijo.CostoRealPer,
                            new decimal(0), nCphijo.CostoRealOri, PorcentProduc(nCphijo.CostoRealOri, prodAnual)));
                }
            }

            // The indirect cost total gives period, year and origin sums, with the origin sum as a
            // percentage of prodAnual.
            nodos.Add(new NodoProdCertifCobro("3", "TOTAL COSTO INDIRECTO", totCostIndActu, totCostIndAnt, totCostIndAnt1,
                    PorcentProduc(totCostIndAnt1, prodAnual)));
            #endregion

            #region Producción costos Estrcuturales
            //RECUPERAMOS LOS COSTOS DE ESTRUTCURAS
            decimal totCostEstrAct = new decimal(0);
            decimal totCostEstrAnt = new decimal(0);
            decimal totCostEstrAnt1 = new decimal(0);
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            nodos.Add(new NodoProdCertifCobro("", "Costo de Estructura", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            contCap = 0;
            // Structure subchapters follow the same pattern as the indirect ones, with rows coded
            // 4.1, 4.2, and so on, and their own totals.
            foreach (NodoAnalisisCostos nCphijo in capCostEstrca)
            {
                contCap++;
                string lCap = "4." + contCap.ToString();
                totCostEstrAct += nCphijo.CostoRealPer;
                totCostEstrAnt1 += nCphijo.CostoRealOri;
                NodoAnalisisCostos objCapitulo = new NodoAnalisisCostos();
                objCapitulo = getInstance().readAnalisisDeCostosObra(nAnalisisAnt, nCphijo.Capitulo, String.Empty);
                if (isMedMayor)
                {
                    totCostEstrAnt += objCapitulo.CostoRealPer;
                    nodos.Add(new NodoProdCertifCobro(lCap, nCphijo.Descripcion, nCphijo.CostoRealPer,
                            objCapitulo.CostoRealPer, nCphijo.CostoRealOri, PorcentProduc(nCphijo.CostoRealOri, prodAnual)));
                }
                else
                {
                    nodos.Add(new NodoProdCertifCobro(lCap, nCphijo.Descripcion, nCphijo.CostoRealPer,
                            new decimal(0), nCphijo.CostoRealOri, PorcentProduc(nCphijo.CostoRealOri, prodAnual)));
                }
            }

            nodos.Add(new NodoProdCertifCobro("4", "TOTAL COSTO DE ESTRUCTURA", totCostEstrAct, totCostEstrAnt, totCostEstrAnt1,
                    PorcentProduc(totCostEstrAnt1, prodAnual)));

            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            #endregion

            #region Producción costos Totales
            // Total costs add the structure, indirect and the four direct type totals, separately
            // for the period, year and origin columns.
            decimal totCostActu = totCostEstrAct + totCostIndActu + certManoObraAct +
                                certMaterialAct + certEquipoAct + certSubContAct;
            decimal totCostAnt = totCostEstrAnt + totCostIndAnt + certManoObraAnt1 +
                                certMaterialAnt1 + certEquipoAnt1 + certSubContAnt1;
            decimal totCostAnt1 = totCostEstrAnt1 + totCostIndAnt1 + certManoObraAnt +
                                certMaterialAnt + certEquipoAnt + certSubContAnt;
            nodos.Add(new NodoProdCertifCobro("5", "TOTAL COSTOS", totCostActu, totCostAnt, totCostAnt1,
                    PorcentProduc(totCostAnt1, prodAnual)));

            // After this spacer, RESULTADO is production minus total cost for each column. For
            // example, 10000 − 8000 = 2000 in the origin column, which is 20 percent of prodAnual.
            nodos.Add(new NodoProdCertifCobro("", "", new decimal(0), new decimal(0), new decimal(0), new decimal(0)));
            #endregion

            //Contenedor, cálculo de la producción/difereciaCertiProd/costos
            nodos.Add(new NodoProdCertifCobro("6", "RESULTADO", prodActual - totCostActu,
                    prodAnterior - totCostAnt, prodAnual - totCostAnt1,
                    PorcentProduc(prodAnual - totCostAnt1, prodAnual)));

            return nodos;
        }
        #endregion

        #region Hoja de albaranes con costes
        //Recupera los albaranes con los costes que no se han generado su pedido
        public BusinessContainer<NodoAlbaranCostes> readAlbaranesCostes(string codObra, DateTime fecha)
        {
            // Lists the delivery notes of a work that have no order, as of fecha. Each record
            // returned by the persistence layer becomes one node.
            try
            {
                //Recupera los albaranes de la obra sin pedido a la fecha dada
                BusinessContainer<NodoAlbaranCostes> cNodoAlbCost = new BusinessContainer<NodoAlbaranCostes>();
                NodoAlbaranCostes objAlbCost = null;
                CosfaolDataBaseContainer objCosfaolDb = new CosfaolDataBaseContainer(this.dataBaseAccess);

                // Each record is a string array. Positions 0 to 4 hold the supplier code, the CIF,
                // the name, the date of the last delivery note and the total amount.
                ArrayList objDatos = objCosfaolDb.readAlbaranesSinPedido(codObra, fecha);

                foreach (string[] objRegistro in objDatos)
                {
                    objAlbCost = new NodoAlbaranCostes();
                    objAlbCost.CodProveedor = objRegistro[0];
                    objAlbCost.CifProveedor = objRegistro[1];
                    objAlbCost.NombreProv = objRegistro[2];
                    // The date and the amount are parsed from text with Convert, so they follow
                    // the current culture's formats. A parse failure ends up in the general
                    // handler below.
                    objAlbCost.FechaUltAlb = Convert.ToDateTime(objRegistro[3]);
                    objAlbCost.ImporteTotal = Convert.ToDecimal(objRegistro[4]);
                    cNodoAlbCost.Add(objAlbCost);
                }

                return cNodoAlbCost;

            }
            catch (Persistence.PersistenceException ex)
            {
                // Persistence failures and any other failure are wrapped the same way, in an
                // OrathorException with the original exception as inner.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        #endregion

        #region Funciones comunes para los dos informes

        //Lo que tienen en común todos es el nodo principal de análisis de costes
        private void DefinirFechas(NodoAnalisisCostos objNodo, DateTime fechaFrom, DateTime fechaTo)
        {
            // Sets FechaDesde and FechaHasta on objNodo from production measurements of
            // objNodo.Obra and objNodo.Presupuesto, so the caller must fill in those two values
            // first. CalcularCP is only ever set to false here. When measurements are found on
            // both sides, CalcularCP keeps whatever value it had.
            DateTime dtSig = new DateTime();
            DateTime dtAnt = new DateTime();

            // A from date of DateTime(1,1,1) means "from the origin": the period then runs from
            // the origin to the next production measurement after fechaTo. If there is none, the
            // period becomes origin..today and CalcularCP is set to false.
            if (fechaFrom.Equals(new DateTime(1, 1, 1)))
            {
                dtSig = getInstance().nextMedProdu(objNodo.Obra, objNodo.Presupuesto, fechaTo);
                if (dtSig.Equals(new DateTime(1, 1, 1)))
                {
                    objNodo.FechaDesde = fechaFrom;
                    objNodo.FechaHasta = DateTime.Today;
                    objNodo.CalcularCP = false;
                }
                else
                {
                    objNodo.FechaDesde = fechaFrom;
                    objNodo.FechaHasta = dtSig;
                }
            }
            else
            {
                // When a from-date is given, the window starts at the production measurement
                // returned by previousMedProdu for that date. If there is none, the window runs
                // from the origin to today and CalcularCP is set to false.
                dtAnt = getInstance().previousMedProdu(objNodo.Obra, objNodo.Presupuesto, fechaFrom);
                if (dtAnt.Equals(new DateTime(1, 1, 1)))
                {
                    objNodo.FechaDesde = dtAnt;
                    objNodo.FechaHasta = DateTime.Today;
                    objNodo.CalcularCP = false;
                }
                else
                {
                    dtSig = getInstance().nextMedProdu(objNodo.Obra, objNodo.Presupuesto, fechaTo);
                    // No production measurement follows fechaTo, so the period runs from dtAnt to
                    // today and CalcularCP is set to false.
                    if (dtSig.Equals(new DateTime(1, 1, 1)))
                    {
                        objNodo.FechaDesde = dtAnt;
                        objNodo.FechaHasta = DateTime.Today;
                        objNodo.CalcularCP = false;
                    }
                    else if (dtAnt.Equals(dtSig))
                    {
                        // When the same measurement bounds both ends, the window is widened to
                        // start at the origin, so it never collapses to a single day.
                        objNodo.FechaDesde = new DateTime(1, 1, 1);
                        objNodo.FechaHasta = dtSig;
                    }
                    else
                    {
                        // Normal case: the window runs from the measurement found for fechaFrom to
                        // the one found for fechaTo.
                        objNodo.FechaDesde = dtAnt;
                        objNodo.FechaHasta = dtSig;
                    }
                }

            }
        }

        //Recupera los cobros de factura y de documentos de la obra en estudio
        private decimal TotalCobros(string obra, DateTime fechaDesde, DateTime fechaHasta)
        {
            // Collections for the window are the sum of collections on sales invoices and
            // collections on documents.
            decimal acumulado = new decimal(0);
            acumulado += getInstance().importeCobrosFacturasVenta(obra, fechaDesde, fechaHasta);
            acumulado += getInstance().importeCobrosDocumentos(obra, fechaDesde, fechaHasta);
            return acumulado;
        }

        //Recupera los cobros pendientes de factura y de documentos de la obra en estudio
        private decimal TotalCobrosPendientes(string obra, DateTime fechaDesde, DateTime fechaHasta)
        {
            // Pending effects for the window are the sum of effects from sales invoices and
            // generated effects.
            decimal acumulado = new decimal(0);
            acumulado += getInstance().importeEfectosFacturasVenta(obra, fechaDesde, fechaHasta);
            acumulado += getInstance().importeEfectosGenerados(obra, fechaDesde, fechaHasta);
            return acumulado;
        }

        //Recupera todas las retenciones de la obra
        private decimal TotalRetenciones(string obra, DateTime fechaDesde, DateTime fechaHasta)
        {
            // Retentions for the window are the sum of retentions on sales invoices and generated
            // retentions.
            decimal acumulado = new decimal(0);
            acumulado += getInstance().importeRetencionesFacturasVenta(obra, fechaDesde, fechaHasta);
            acumulado += getInstance().importeRetencionesGenerados(obra, fechaDesde, fechaHasta);
            return acumulado;
        }

        //Recupera la suma importe de todos los gastos
        private decimal GastosDeEstructura(GastosEstructuraN2 gasto, DateTime fechaFrom, DateTime fechaTo)
        {
            // Adds the amount of a second-level structure expense, identified by its first- and
            // second-level codes, from five sources over the date range: purchase invoices,
            // expense and income entries, work reports, machine reports and exchanges.
            decimal tAcumulado = new decimal(0);
            tAcumulado += getInstance().getGastoEstructN2FacturasCompra(gasto.CodPrimerNivel, gasto.CodSegundoNivel,
                        fechaFrom, fechaTo);
            tAcumulado += getInstance().getGastoEstructN2GastoIngreso(gasto.CodPrimerNivel, gasto.CodSegundoNivel,
                        fechaFrom, fechaTo);
            tAcumulado += getInstance().getGastoEstructN2PartesTrab(gasto.CodPrimerNivel, gasto.CodSegundoNivel,
                        fechaFrom, fechaTo);
            tAcumulado += getInstance().getGastoEstructN2PartesMaq(gasto.CodPrimerNivel, gasto.CodSegundoNivel,
                        fechaFrom, fechaTo);
            tAcumulado += getInstance().getGastoEstructN2Intercambios(gasto.CodPrimerNivel, gasto.CodSegundoNivel,
                        fechaFrom, fechaTo);
            return tAcumulado;
        }
        #endregion
    }
}
