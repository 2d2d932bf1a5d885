/*
 * Builds an end-of-work cost estimate for one obra. It reads the obra's presupuesto, then walks
 * every descompuesto of that presupuesto and makes one detail row per unit. Each row holds the
 * planned cost, executed and pending units, real cost split into four kinds, and four projections
 * (AB to AE), each adding a different remaining-cost figure to the real cost. Row values are
 * summed into the header totals as the loop runs. A closing "Sin Descompuesto" row gathers real
 * cost not tied to any unit, and all cost reads run up to the latest measurement date.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Holds no fields of its own; its read method builds a new estimate on each call from the
    /// database access given to BaseController.
    /// </summary>
    class CostoEstimadoAFinDeObraController : BaseController
    {
        public CostoEstimadoAFinDeObraController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        { }


        /// <summary>
        /// Returns an estimate with no rows or totals filled in; readCostoEstimadoAFinDeObra is
        /// what populates one.
        /// </summary>
        public CostoEstimadoAFinDeObra createCostoEstimadoAFinDeObra()
        {
            return new CostoEstimadoAFinDeObra();
        }

        /// <summary>
        /// Returns a filled estimate for ObrCod. If no presupuesto is found, the returned object
        /// has Obra, totals and detail container left unset. The presupuesto's TPreCod scopes every
        /// later read, so nothing is computed without it.
        /// </summary>
        public CostoEstimadoAFinDeObra readCostoEstimadoAFinDeObra(string ObrCod)
        {
            CostoEstimadoAFinDeObra instancia = new CostoEstimadoAFinDeObra();
            BusinessContainer<DetalleCostoEstimadoAFinDeObra> BusinessContainerDetalleCostoEstimadoAFinDeObra = new BusinessContainer<DetalleCostoEstimadoAFinDeObra>();

            // Scratch values reused on each loop pass. The per-unit ones are overwritten before
            // use for each unit, while the Total values accumulate across all units.
            decimal UnidadesEjecutadas = 0;
            decimal TotalPrevisto = 0;
            decimal TotalDetalle = 0;
            decimal PrecioDescomp = 0;
            decimal TotalCostoReal = 0;
            decimal ManoDeObra = 0;
            decimal Maquinaria = 0;
            decimal Material = 0;
            decimal Subcontrata = 0;
            decimal UnidadesPorEjecutar = 0;
            decimal Previsto= 0;
            decimal Contratado = 0;
            decimal UltimaCompra = 0;
            decimal Estimado = 0;
            decimal BasuraMO = 0;
            decimal BasuraMaq = 0;
            decimal BasuraMat = 0;
            decimal TotalBasura = 0;
            decimal BasuraCapMO = 0;
            decimal BasuraCapMaq = 0;
            decimal BasuraCapMat = 0;
            decimal BasuraCapSub = 0;
            decimal TotalAB = 0;
            decimal TotalAC = 0;
            decimal TotalAD = 0;
            decimal TotalAE = 0;
            // Chapters whose unassigned cost is already in TotalBasura, so a chapter holding
            // several units is counted once.
            HashSet<string> capitulosBasura = new HashSet<string>();

            DescompDataBase descompDataBase = new DescompDataBase(dataBaseAccess);
            MedProduDataBase medProduDataBase = new MedProduDataBase(dataBaseAccess);
            ObraPresDataBase obraPresDataBase = new ObraPresDataBase(dataBaseAccess);
            CapituloDataBase capituloDataBase = new CapituloDataBase(dataBaseAccess);
            CapituloDataBaseContainer capituloDataBaseContainer = new CapituloDataBaseContainer(dataBaseAccess);
            

            Presupuesto presupuesto = getInstance().readObraPres(ObrCod);
            if (presupuesto != null)
            {
                // Latest measurement date for this presupuesto. It is the upper bound of every
                // cost read and the date stamped on each row.
                DateTime FechaMed = medProduDataBase.getUltimaFecha(ObrCod, presupuesto.TPreCod);
                instancia.Obra = ObrCod;
                instancia.Descripcion = obraPresDataBase.getObraDescripcion(ObrCod);
                instancia.FechaMedicion = FechaMed;
                // Read once and handed to all four getConf calls of every unit, instead of being
                // reread per unit.
                BusinessContainer<AcopiodeNecesidades> bcAcopio = getInstance().readAcopioNecesidades(ObrCod, presupuesto.TPreCod);
                //Detalle Desc
                foreach (Descompuesto descompuesto in getInstance().readDescompuestos(ObrCod, presupuesto.TPreCod))
                {
                    DetalleCostoEstimadoAFinDeObra DetalleCostoEstimadoAFinDeObra = new DetalleCostoEstimadoAFinDeObra();

                    DetalleCostoEstimadoAFinDeObra.Capitulo = descompuesto.Capitulo;
                    DetalleCostoEstimadoAFinDeObra.Descripcion = capituloDataBase.getCapituloDescripcion(ObrCod, presupuesto.TPreCod, descompuesto.Capitulo);
                    DetalleCostoEstimadoAFinDeObra.Descomp = descompuesto.CodigoUnidadObra;
                    DetalleCostoEstimadoAFinDeObra.DescripcionDescomp = descompuesto.Descripcion;
                    DetalleCostoEstimadoAFinDeObra.Cont = descompuesto.Contrato;
                    DetalleCostoEstimadoAFinDeObra.Fecha = FechaMed;
                    DetalleCostoEstimadoAFinDeObra.UM = descompuesto.TipoDescompuesto;
                    DetalleCostoEstimadoAFinDeObra.Previstas = descompuesto.UnidadesUnidadObra;
                    // Only units with a positive planned quantity get a price lookup; for example,
                    // 10 units at a cost of 25 give CostoPrevisto 250, added to TotalPrevisto.
                    // Other units add nothing to the planned total.
                    if (DetalleCostoEstimadoAFinDeObra.Previstas > 0)
                    {
                        PrecioDescomp = descompDataBase.getDescompCapituloCosto(ObrCod, presupuesto.TPreCod, DetalleCostoEstimadoAFinDeObra.Descomp);
                        DetalleCostoEstimadoAFinDeObra.CostoPrevisto = DetalleCostoEstimadoAFinDeObra.Previstas * PrecioDescomp;
                        TotalPrevisto += DetalleCostoEstimadoAFinDeObra.CostoPrevisto;
                    }

                    // Executed units up to FechaMed for this chapter, contract and unit code; the
                    // contract number is passed as text.
                    UnidadesEjecutadas = medProduDataBase.getDescompUnidadesEjecutadas(ObrCod, presupuesto.TPreCod, FechaMed, descompuesto.Capitulo, Convert.ToString(descompuesto.Contrato), descompuesto.CodigoUnidadObra);
                    DetalleCostoEstimadoAFinDeObra.UnidadesEjecutadas = UnidadesEjecutadas;

                    //calcula Costo Real desglezado
                    BasuraMO = descompDataBase.readCostoRealBasuraMO(ObrCod, descompuesto.Capitulo, Convert.ToDateTime("01/01/0001"), FechaMed);
                    BasuraMaq = descompDataBase.readCostoRealBasuraMAQ(ObrCod, descompuesto.Capitulo, Convert.ToDateTime("01/01/0001"), FechaMed);
                    BasuraMat = descompDataBase.readCostoRealBasuraMAT(ObrCod, descompuesto.Capitulo, Convert.ToDateTime("01/01/0001"), FechaMed);
                    // These reads take the chapter but not the unit code, so their sum is added
                    // once per chapter. It is kept out of the unit's CostoReal and only feeds the
                    // closing "Sin Descompuesto" row.
                    if (capitulosBasura.Add(descompuesto.Capitulo))
                        TotalBasura += BasuraMO + BasuraMaq + BasuraMat;

                    // Real cost of this unit split into labour, machinery, material and
                    // subcontract, each read from the same fixed start date to FechaMed. Their sum
                    // is the row's CostoReal and feeds TotalDetalle.
                    ManoDeObra = descompDataBase.readCostoRealMO(ObrCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), FechaMed);
                    Maquinaria = descompDataBase.readCostoRealMAQ(ObrCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), FechaMed);
                    Material = descompDataBase.readCostoRealMAT(ObrCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), FechaMed);
                    Subcontrata = descompDataBase.readCostoRealSUB(ObrCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToDateTime("01/01/0001"), FechaMed);
                    TotalCostoReal = ManoDeObra + Maquinaria + Material + Subcontrata;
                    DetalleCostoEstimadoAFinDeObra.CostoReal = TotalCostoReal;
                    TotalDetalle += TotalCostoReal;

                    // Pending units are clamped at zero: 10 planned and 12 executed gives -2,
                    // stored as 0.
                    UnidadesPorEjecutar = descompuesto.UnidadesUnidadObra - UnidadesEjecutadas;
                    DetalleCostoEstimadoAFinDeObra.UnidadesPorEjecutar = UnidadesPorEjecutar <= 0 ? 0 : UnidadesPorEjecutar;

                    // Each projection adds a remaining-cost figure to the real cost already
                    // incurred; for example, Previsto 300 with real cost 120 gives CostoAB 420.
                    // AC, AD and AE follow the same pattern with Contratado, UltiCompra and
                    // Estimado.
                    Previsto = getInstance().getConfCostoEstimadoObraCostoPrevisto(bcAcopio, ObrCod, presupuesto.TPreCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToString(descompuesto.Contrato));
                    DetalleCostoEstimadoAFinDeObra.Previsto = Previsto;
                    DetalleCostoEstimadoAFinDeObra.CostoAB = DetalleCostoEstimadoAFinDeObra.Previsto + TotalCostoReal;

                    Contratado = getInstance().getConfCostoEstimadoObraCostoContratado(bcAcopio, ObrCod, presupuesto.TPreCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToString(descompuesto.Contrato));
                    DetalleCostoEstimadoAFinDeObra.Contratado = Contratado;
                    DetalleCostoEstimadoAFinDeObra.CostoAC = DetalleCostoEstimadoAFinDeObra.Contratado + TotalCostoReal;

                    UltimaCompra = getInstance().getConfCostoEstimadoObraCostoUltCompra(bcAcopio, ObrCod, presupuesto.TPreCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToString(descompuesto.Contrato));
                    DetalleCostoEstimadoAFinDeObra.UltiCompra = UltimaCompra;
                    DetalleCostoEstimadoAFinDeObra.CostoAD = DetalleCostoEstimadoAFinDeObra.UltiCompra + TotalCostoReal;

                    Estimado = getInstance().getConfCostoEstimadoObraCostoEstimado(bcAcopio, ObrCod, presupuesto.TPreCod, descompuesto.Capitulo, descompuesto.CodigoUnidadObra, Convert.ToString(descompuesto.Contrato));
                    DetalleCostoEstimadoAFinDeObra.Estimado = Estimado;
                    DetalleCostoEstimadoAFinDeObra.CostoAE = DetalleCostoEstimadoAFinDeObra.Estimado + TotalCostoReal;      

                    // Header projections are plain sums of the row projections; the closing row
                    // below adds nothing to them.
                    TotalAB += DetalleCostoEstimadoAFinDeObra.CostoAB;
                    TotalAC += DetalleCostoEstimadoAFinDeObra.CostoAC;
                    TotalAD += DetalleCostoEstimadoAFinDeObra.CostoAD;
                    TotalAE += DetalleCostoEstimadoAFinDeObra.CostoAE;

                    BusinessContainerDetalleCostoEstimadoAFinDeObra.Add(DetalleCostoEstimadoAFinDeObra);
                }
                instancia.CostoPrevisto = TotalPrevisto;
                instancia.CostoReal = TotalDetalle;
                instancia.CostoAB = TotalAB;
                instancia.CostoAC = TotalAC;
                instancia.CostoAD = TotalAD;
                instancia.CostoAE = TotalAE;
                //calcula basura
                BasuraCapMO = capituloDataBaseContainer.readCostoRealBasuraMO(ObrCod, Convert.ToDateTime("01/01/0001"), FechaMed);
                BasuraCapMaq = capituloDataBaseContainer.readCostoRealBasuraMAQ(ObrCod, Convert.ToDateTime("01/01/0001"), FechaMed);
                BasuraCapMat = capituloDataBaseContainer.readCostoRealBasuraMAT(ObrCod, Convert.ToDateTime("01/01/0001"), FechaMed);
                BasuraCapSub = capituloDataBaseContainer.readCostoRealBasuraSUB(ObrCod, Convert.ToDateTime("01/01/0001"), FechaMed);
               
                // The closing row sets only DescripcionDescomp and CostoReal: the per-chapter
                // amounts gathered in the loop plus the four obra-level amounts read above. It is
                // appended after all unit rows, and its cost stays out of instancia.CostoReal,
                // which was set from TotalDetalle.
                DetalleCostoEstimadoAFinDeObra DetalleCostoEstimadoAFinDeObra1 = new DetalleCostoEstimadoAFinDeObra();

                DetalleCostoEstimadoAFinDeObra1.DescripcionDescomp = "Sin Descompuesto";
                DetalleCostoEstimadoAFinDeObra1.CostoReal = TotalBasura + BasuraCapMO + BasuraCapMaq + BasuraCapMat + BasuraCapSub;
                BusinessContainerDetalleCostoEstimadoAFinDeObra.Add(DetalleCostoEstimadoAFinDeObra1); 
               
                // The detail container is attached only when a presupuesto was found.
                instancia.NodoDetalleCostoEstimadoAFinDeObra = BusinessContainerDetalleCostoEstimadoAFinDeObra;
            }
            return instancia;
        }
    }
}
